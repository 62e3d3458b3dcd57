using System;
using Pelrivex.BatchJobDesigner.Interfaces;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    /// <summary>
    /// Returns a copy of the date with the year replaced; milliseconds are dropped.
    /// </summary>
    public class SetDateYears : BaseFunctions.FuncTwoArg
    {
        public override object ExecuteCode()
        {
            // Get the first and second values
            int year = (int)FirstArg;
            DateTime t = (DateTime)SecondArg;

            // Transfer the data to the new data
            return new DateTime(year, t.Month, t.Day, t.Hour, t.Minute, t.Second);
        }
    }
}
