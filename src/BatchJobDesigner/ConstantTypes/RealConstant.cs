/*
 * Script constant holding a double. It reports Double as its type, shows its value with invariant
 * culture rules, and saves it as an XML text node in round-trip form.
 */
using System;
using Pelrivex.BatchJobDesigner.Interfaces;
using System.Xml;
using System.Globalization;

namespace Pelrivex.BatchJobDesigner.ConstantTypes
{
    [Serializable]
    public class RealConstant : Constant
    {
        double p;        
        /// <summary>
        /// Not assigned anywhere, so it stays 0.0; a constant made without an argument holds 0, and
        /// Default is true for 0 and for -0.
        /// </summary>
        private static double DefaultValue;
        public double Value { get { return p; } set { p = value; } }
        
        public override Object GetValue()
        {
            return p;
        }

        public RealConstant()
            : base()
        {
            p = DefaultValue;
        }

        public RealConstant(double p)
            : base()
        {
            this.p = p;
        }

        #region Constant Members

        public override Type ReturnType
        {
            get
            {
                return typeof(Double);
            }
        }

        public override bool Default
        {
            get
            {
                // Exact comparison, so 1E-300 is not the default and NaN never is.
                return p == DefaultValue;
            }
        }

        
        #endregion

        #region IReturnable<double> Members

        public override object Execute()
        {
            return p;
        }

        #endregion

        #region DesignObject Members

        public override string FullDesignMsg
        {
            get
            {
                // Invariant culture always uses a dot, e.g. 1.5 shows as "1.5" on any machine.
                return Convert.ToString(p, CultureInfo.InvariantCulture);
            }
        }

        public override string StrppedDesignMsg
        {
            get
            {
                return FullDesignMsg;
            }
        }

        #endregion

        #region Xml Savable Members

        public override XmlNode Save(XmlDocument doc)
        {
            // Every digit, in the invariant form that Constant.TryParse reads; a whole number keeps
            // ".0" so it does not read back as an integer.
            string text = p.ToString("R", CultureInfo.InvariantCulture);
            // E.g. 3 gives "3.0", 2.5 stays "2.5", 1E+20 keeps its exponent without ".0", and
            // infinity, for which p % 1 is NaN, stays "Infinity".
            return doc.CreateTextNode(p % 1 == 0 && !text.Contains("E") ? text + ".0" : text);
        }

        #endregion
    }
}
