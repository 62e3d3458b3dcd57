/*
 * A designer constant holding a bool, returned unchanged by Execute and GetValue and saved as a
 * text node. The static DefaultValue is never assigned, so it stays false. A parameterless
 * instance therefore holds false, and Default is true exactly when the value is false.
 */
using System;
using System.Xml;

namespace Pelrivex.BatchJobDesigner.ConstantTypes
{
    [Serializable]
    public class BooleanConstant : Constant
    {
        static bool DefaultValue;

        public bool Value
        {
            get { return p; }
        }

        private bool p;

        public BooleanConstant()
        {
            p = DefaultValue;
        }

        public BooleanConstant(bool p)
        {
            this.p = p;
        }

        public override object GetValue()
        {
            return p;
        }

        public override string FullDesignMsg
        {
            get { return p.ToString(); }
        }

        public override string StrppedDesignMsg 
        { 
            get 
            { 
                return p.ToString(); 
            }
        }

        public override Type ReturnType
        {
            get
            {
                return typeof(Boolean);
            }
        }

        public override bool Default 
        {
            get { return p == DefaultValue;}
        }

        public override object Execute()
        {
            return p;
        }

        public override XmlNode Save(XmlDocument doc)
        {
            // Boolean.ToString gives "True" or "False", so that is the saved text.
            return doc.CreateTextNode(p.ToString());
        }
    }
}
