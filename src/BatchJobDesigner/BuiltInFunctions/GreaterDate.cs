/*
 * Returns true only when the first date is strictly later than the second.
 */
using System;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class GreaterDate : BaseFunctions.FuncSameTwoArg<DateTime>
    {
        public override object ExecuteCode()
        {
            return DateTime.Compare(FirstArg, SecondArg) > 0;
        }
    }
}
