using System;
using System.Linq;
using System.Xml;
using Pelrivex.BatchJobDesigner.Interfaces;
using System.Text.RegularExpressions;

namespace Pelrivex.BatchJobDesigner
{
    /// <summary>
    /// Either a constant, <code>DeclaredVariable</code> or <code>ExternalVariable</code>
    /// </summary>
    [Serializable]
    public abstract class Constant : IReturnable, Executable, Debugable, ICloneable, IDisposable
    {
        /// <summary>
        /// Not serialized, so BelongTo is null after deserialization until it is set again.
        /// </summary>
        [NonSerialized]
        IHaveMultipleReturnables belongTo;

        // Default value of the constant
        public abstract bool Default
        {
            get;
        }

        public abstract object Execute();
        public abstract string FullDesignMsg { get; }
        public abstract string StrppedDesignMsg { get; }
        public abstract Type ReturnType { get; }
        public abstract XmlNode Save(XmlDocument doc);
        public abstract object GetValue();

        /// <summary>
        /// Determine if a node can be parsed a sa constant. If it can, output an <code>IReturnable</code>.
        /// </summary>
        /// <param name="n"></param>
        /// <param name="ParsedNode"></param>
        /// <returns></returns>
        internal static bool TryParse(XmlNode n, out IReturnable ParsedNode)
        {
            ParsedNode = null;

            // The order of the tests decides the type: quoted string, then DateTime, Boolean, int
            // and finally double. Dates and numbers are read in the form the constants save, in
            // any culture.
            string InnerValue = n.InnerText;

            // Match "<value>" for strings
            if (Regex.IsMatch(InnerValue, "\"(.|\r|\n)*\""))
            {
                // The pattern is unanchored and the content lies between the first and the last
                // quote, so x"a"b"y yields a"b. Inner quotes written by Save therefore read back
                // intact.
                int start = InnerValue.IndexOf('"') + 1;
                int len = InnerValue.LastIndexOf('"') - start;
                ParsedNode = new ConstantTypes.StringConstant(InnerValue.Substring(start, len));
                return true;
            }

            DateTime dt;
            if (DateTime.TryParseExact(InnerValue, "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dt))
            {
                ParsedNode = new ConstantTypes.DateTimeConstant(dt);
                return true;
            }

            bool bol;
            if (Boolean.TryParse(InnerValue, out bol))
            {
                ParsedNode = new ConstantTypes.BooleanConstant(bol);
                return true;
            }

            int integer;
            // Int is tried before double, so "42" becomes an IntegerConstant. "3000000000"
            // overflows Int32 and becomes a RealConstant.
            if (int.TryParse(InnerValue, out integer))
            {
                ParsedNode = new ConstantTypes.IntegerConstant(integer);
                return true;
            }

            double realNum;
            if (double.TryParse(InnerValue, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out realNum))
            {
                ParsedNode = new ConstantTypes.RealConstant(realNum);
                return true;
            }

            // Return false if it's not an constant type expression
            return false;
        }

        /// <summary>
        /// Create the appropriate Constant type from a value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static Constant Create(object value)
        {
            // Null maps to an ObjectConstant of typeof(void).
            if (value == null)
            {
                return new ConstantTypes.ObjectConstant(typeof(void));
            }
            
            // Only Int32 and Double get numeric constants. Values such as 5L fall to
            // ObjectConstant(typeof(long)), which keeps the type but not the value.
            switch (Type.GetTypeCode(value.GetType()))
            {
                case TypeCode.Boolean:
                    return new ConstantTypes.BooleanConstant((bool)value);
                case TypeCode.DateTime:
                    return new ConstantTypes.DateTimeConstant((DateTime)value);
                case TypeCode.Int32:
                    return new ConstantTypes.IntegerConstant((int)value);
                case TypeCode.Double:
                    return new ConstantTypes.RealConstant((double)value);
                case TypeCode.String:
                    return new ConstantTypes.StringConstant((String)value);
                default:
                    
                    // The type has no default constant, so try their object constant
                    if (value is Type)
                    {
                        return new ConstantTypes.TypeConstant((Type)value);
                    }

                    return new ConstantTypes.ObjectConstant(value.GetType());
            }
        }

        /// <summary>
        /// Uses the same type mapping as Create with the parameterless constructors. A null type
        /// gives TypeCode.Empty and so an ObjectConstant.
        /// </summary>
        public static Constant CreateDefaultConstant(Type type)
        {
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Boolean:
                    return new ConstantTypes.BooleanConstant();
                case TypeCode.DateTime:
                    return new ConstantTypes.DateTimeConstant();
                case TypeCode.Int32:
                    return new ConstantTypes.IntegerConstant();
                case TypeCode.Double:
                    return new ConstantTypes.RealConstant();
                case TypeCode.String:
                    return new ConstantTypes.StringConstant();
                default:
                    return new ConstantTypes.ObjectConstant(type);
            }
        }

        /// <summary>
        /// Constants take no arguments. A new empty array is returned on each call.
        /// </summary>
        public FunctionArgument[] GetArguments()
        {
            return new FunctionArgument[] { };
        }

        /// <summary>
        /// Gets or sets what this constant belongs to.
        /// </summary>
        public IHaveMultipleReturnables BelongTo
        {
            get { return belongTo; }
            set { belongTo = value; }
        }

        /// <summary>
        /// Execute code with explicit cast performed
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public T Execute<T>()
        {
            // Cast return value as T
            return (T)Execute();
        }

        /// <summary>
        /// Call before and after debug
        /// </summary>
        public object Debug()
        {
            // If Execute throws, AfterDebug is not raised.
            if (BeforeDebug != null)
            {
                BeforeDebug(this, new EventArgs());
            }

            // Execute
            object x = Execute();

            if (AfterDebug != null)
            {
                AfterDebug(this, new EventArgs());
            }
            return x;
        }

        /// <summary>
        /// Called before a <code>Debug</code>
        /// </summary>
        public void OnBeforeDebug()
        {
            if (BeforeDebug != null)
            {
                BeforeDebug(this, new EventArgs());
            }
        }

        /// <summary>
        /// Called after a <code>Debug</code>
        /// </summary>
        public void OnAfterDebug()
        {
            if (AfterDebug != null)
            {
                AfterDebug(this, new EventArgs());
            }
        }

        /// <summary>
        /// Raised just after a debug
        /// </summary>
        public event AfterDebugEventHandler AfterDebug;
        /// <summary>
        /// Raised just before a debug
        /// </summary>
        public event BeforeDebugEventHandler BeforeDebug;

        #region ICloneable Members

        public object Clone()
        {
            // Goes through Create, so the clone follows the runtime value; an ObjectConstant's
            // value is a Type, so it is cloned as an ObjectConstant of that type. The clone keeps
            // the enabled state, with no BelongTo and no handlers.
            Constant clone = this is ConstantTypes.ObjectConstant ? new ConstantTypes.ObjectConstant((Type)GetValue()) : Create(GetValue());
            clone.Enabled = Enabled;
            return clone;
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            
        }

        #endregion

        #region IReturnable Members

        public event EventHandler EnabledChanged;
        private bool enabled = true;
        public bool Enabled
        {
            get { return enabled; }
            set
            {
                bool old = enabled;
                enabled = value;
                // Raised only when the value actually changes.
                if (old != enabled && EnabledChanged != null)
                    EnabledChanged(this, new EventArgs());
            }
        }

        #endregion
    }
}

namespace Pelrivex.BatchJobDesigner.ConstantTypes
{
    /// <summary>
    /// Constant of type String
    /// </summary>
    [Serializable]
    public class StringConstant : Constant
    {

        string p;
        public StringConstant()
        {
            p = DefaultValue;
            
        }

        public StringConstant(String p)
        {
            this.p = p;
        }
        
        public override string FullDesignMsg
        {
            get { return StrppedDesignMsg; }
        }

        public override string StrppedDesignMsg
        {
            get 
            {
                // An empty text is shown as "<empty>" in the designer.
                return (p == "" ? "<empty>" : p);
            }
        }

        public override Type ReturnType
        {
            get { return typeof(String); }
        }

        public string Text
        {
            get { return p; }
        }

        static String DefaultValue = "";

        public override bool Default
        {
            get
            {
                // Default is true only when the text equals DefaultValue.
                return DefaultValue.Equals(p);
            }
        }

        public override object Execute()
        {
            return p;
        }

        public override XmlNode Save(XmlDocument doc)
        {
            // Quotes are added so TryParse reads the value back as a string. Text 42 saves as "42"
            // and loads as a StringConstant, not an IntegerConstant.
            return doc.CreateTextNode("\"" + p + "\"");
        }

        public override object GetValue()
        {
            return p;
        }
    }

    /// <summary>
    /// An object constant is a constant to which no default implementation exists.
    /// </summary>
    [Serializable]
    public class ObjectConstant : Constant
    {
        /// <summary>
        /// Holds only a Type. Execute and GetValue return that Type, not an instance.
        /// </summary>
        Type p;

        public ObjectConstant(Type p)
        {
            this.p = p;
        }

        public override object GetValue()
        {
            return p;
        }

        public override string FullDesignMsg
        {
            get { return "No Object"; }
        }

        public override string StrppedDesignMsg
        {
            get { return FullDesignMsg; }
        }

        public override Type ReturnType
        {
            get { return p; }
        }

        public override bool Default
        {
            // Always reports the default.
            get { return true; }
        }

        public override object Execute()
        {
            return p;
        }

        public override XmlNode Save(XmlDocument doc)
        {
            // There is no XML form, so callers receive null.
            return null;
        }
    }
}
