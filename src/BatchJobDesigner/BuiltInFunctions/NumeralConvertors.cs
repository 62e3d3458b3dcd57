/*
 * Script functions that turn a real into an integer or into a string.
 */
using System;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class RealToInteger : FuncSameOneArg<Double>
    {
        public override object ExecuteCode()
        {
            // Convert.ToInt32 rounds half to even, so 2.5 gives 2 and 3.5 gives 4; values outside
            // the int range throw OverflowException.
            return Convert.ToInt32(FirstArg)  ;
        }           
    }

    public class RealToString : FuncSameOneArg<Double>
    {
        public override object ExecuteCode()
        {
            // Uses the current culture, so 1.5 may come out as "1,5".
            return Convert.ToString(FirstArg);
        }
    }
}
