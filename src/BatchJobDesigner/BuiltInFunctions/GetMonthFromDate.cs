/*
 * Returns the month number, 1 to 12, of its date argument.
 */
using System;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class GetMonthFromDate : FuncSameOneArg<DateTime>
    {
        public override object ExecuteCode()
        {
            return FirstArg.Month;
        }
    }
}
