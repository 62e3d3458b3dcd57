/*
 * Turns the integer first argument into text, using the second argument as a .NET numeric format
 * string.
 */
using System;
using Pelrivex.BatchJobDesigner.Interfaces;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class IntegerToString : BaseFunctions.FuncTwoArg
    {
        public override object ExecuteCode()
        {
            // Get the first value
            int num = (int)FirstArg;
            string format = (string)SecondArg;
            // An empty format gives the plain conversion. Example: 42 with "D4" gives "0042".
            if (format.Equals(""))
            {
                return Convert.ToString(num);
            }
            else
            {
                return num.ToString(format);
            }
        }
    }
}
