/*
 * Converts its single integer argument to a double, so 7 becomes 7.0.
 */
using System;
using Pelrivex.BatchJobDesigner.Interfaces;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class IntegerToReal : FuncSameOneArg<int>
    {
        public override object ExecuteCode()
        {
            return Convert.ToDouble(FirstArg);
        }
    }
}
