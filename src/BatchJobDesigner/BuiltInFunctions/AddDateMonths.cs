/*
 * Adds FirstArg months to the SecondArg date. AddMonths moves a day past the month's end to its
 * last day.
 */
using System;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class AddDateMonths : BaseFunctions.FuncTwoArg
    {
        public override object ExecuteCode()
        {
            int months = (int)FirstArg;
            DateTime date = (DateTime)SecondArg;
            return date.AddMonths(months);
        }
    }
}
