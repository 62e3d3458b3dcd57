/*
 * Adds FirstArg years to the SecondArg date. AddYears turns a leap day into the 28th in other
 * years.
 */
using System;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class AddDateYears : BaseFunctions.FuncTwoArg
    {
        public override object ExecuteCode()
        {
            int years = (int)FirstArg;
            DateTime date = (DateTime)SecondArg;
            return date.AddYears(years);
        }
    }
}
