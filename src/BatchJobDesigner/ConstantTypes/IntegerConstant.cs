/*
 * A designer constant holding an int, returned unchanged by Execute and GetValue. The static
 * DefaultValue is never assigned, so it stays 0. A parameterless instance therefore holds 0, and
 * Default is true only for 0.
 */
using System;
using System.Xml;

namespace Pelrivex.BatchJobDesigner.ConstantTypes
{
    [Serializable]
    public class IntegerConstant : Constant
    {
        static int DefaultValue;

        private int p;

        public IntegerConstant()
        {
            p = DefaultValue;
        }

        public IntegerConstant(int p)
        {
            this.p = p;
        }

        public override string FullDesignMsg 
        {
            get { return p.ToString(); }
        }

        public override string StrppedDesignMsg
        {
            get { return p.ToString(); }
        }

        public override Type ReturnType
        {
            get { return typeof(int); }
        }

        public override bool Default
        {
            get { return p == DefaultValue; }
        }

        public int Value
        {
            get { return p; }
        }

        public override object GetValue()
        {
            return p;
        }

        public override object Execute()
        {
            return p;
        }

        public override XmlNode Save(XmlDocument doc)
        {
            // Saved as the number's text, such as "42".
            return doc.CreateTextNode(p.ToString());
        }
    }
}
