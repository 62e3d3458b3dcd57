/*
 * Formats the FirstArg date with the SecondArg format string. A null format falls back to
 * DateTime.ToString(), which uses the current culture's default pattern.
 */
using System;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class DateToString : FuncTwoArg
    {
        public override object ExecuteCode()
        {
            string format = (string)SecondArg;
            DateTime inputdate = (DateTime)FirstArg;
            if (format != null)
            {
                return inputdate.ToString(format);
            }
            else
            {
                return inputdate.ToString();
            }
        }
    }
}
