/*
 * Returns the second argument's date moved by the first argument's whole number of days; a
 * negative count moves it back.
 */
using System;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    [Serializable]
    public class AddDateDays : FuncTwoArg
    {
        public override object ExecuteCode()
        {
            int days =  (int)this.FirstArg;
            DateTime date = (DateTime)this.SecondArg;

            return date.AddDays(days);
        }
    }
}
