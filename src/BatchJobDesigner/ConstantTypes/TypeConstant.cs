/*
 * Script constant whose value is a type. It shows and saves the type under the language's display
 * name, and it counts as default while it holds void, which shows as "Action".
 */
using System;
using Pelrivex.BatchJobDesigner.Interfaces;
using System.Xml;

namespace Pelrivex.BatchJobDesigner.ConstantTypes
{
    [Serializable]
    public class TypeConstant : Constant
    {
        private static Type DefaultValue = typeof(void);
        private Type p;

        public Type Value { get { return p; } }

        public TypeConstant() : base()
        {
            p = DefaultValue;
        }

        public TypeConstant(Type p)
            : base()
        {
            this.p = p;
        }

        public override object GetValue()
        {
            return p;
        }

        public override string FullDesignMsg
        {
            // Names come from Language.GetTypeName, so Double shows as "Real" and an unmapped type
            // shows as its lowercased CLR name.
            get { return Language.GetTypeName(p); }
        }

        public override string StrppedDesignMsg
        {
            get { return Language.GetTypeName(p); }
        }

        public override Type ReturnType
        {
            get { return typeof(Type); }
        }

        public override bool Default
        {
            get { return p == DefaultValue; }
        }

        public override object Execute() { return p; }

        public override XmlNode Save(XmlDocument doc) {
            // The saved text is the display name with its spaces and capitals kept, e.g. "String
            // Dictionary", not the form "string_dictionary" that Language.XmlName gives.
            return doc.CreateTextNode(Language.GetTypeName(p));
        }
    }
}
