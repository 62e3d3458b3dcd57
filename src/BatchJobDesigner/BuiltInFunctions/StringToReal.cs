/*
 * Parses a string as a double using the invariant culture, so the decimal separator is a dot and
 * "2.5" gives 2.5 on any system locale.
 */
using System;
using Pelrivex.BatchJobDesigner.Interfaces;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class StringToReal : FuncSameOneArg<String>
    {
        public override object ExecuteCode()
        {
            return Convert.ToDouble(FirstArg,System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
