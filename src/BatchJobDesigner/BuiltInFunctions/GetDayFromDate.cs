/*
 * Returns the day of the month, 1 to 31, of its date argument.
 */
using System;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class GetDayFromDate : BaseFunctions.FuncSameOneArg<DateTime>
    {
        public override object ExecuteCode()
        {
            return FirstArg.Day;
        }
    }
}
