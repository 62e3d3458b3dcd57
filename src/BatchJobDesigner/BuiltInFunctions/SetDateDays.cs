/*
 * Replaces the day of month of the date in the second argument with the integer in the first,
 * keeping the year, month, hour, minute and second.
 */
using System;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    [Serializable]
    public class SetDateDays: FuncTwoArg
    {
        public override object ExecuteCode()
        {
            int day = (int)FirstArg;
            DateTime date = (DateTime)SecondArg;
            // A day that does not exist in that month, such as 31 with an April date, makes the
            // constructor throw ArgumentOutOfRangeException.
            return new DateTime(date.Year, date.Month, day, date.Hour, date.Minute, date.Second);
        }

    }
}
