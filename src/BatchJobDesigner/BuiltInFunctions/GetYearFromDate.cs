/*
 * Returns the year component of its date argument as an int.
 */
using System;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class GetYearFromDate : FuncSameOneArg<DateTime>
    {
        public override object ExecuteCode()
        {
            return FirstArg.Year;
        }
    }
}
