/*
 * Returns the second argument's date with its month set to the first, dropping milliseconds; 31
 * March set to month 4 throws, since 31 April does not exist.
 */
using System;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class SetDateMonths : FuncTwoArg
    {
        public override object ExecuteCode()
        {
            int month = (int)this.FirstArg;
            DateTime date = (DateTime)this.SecondArg;
            return new DateTime(date.Year, month, date.Day, date.Hour, date.Minute, date.Second);
        }
    }
}
