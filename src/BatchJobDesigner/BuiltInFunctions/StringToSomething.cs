/*
 * Script functions that parse a string into a boolean or into a date.
 */
using System;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;
using Oracle.DataAccess.Client;
using System.Globalization;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class StringToBoolean : FuncSameOneArg<String>
    {

        public override object ExecuteCode()
        {
            // Accepts only "True" or "False", ignoring case and surrounding white space; any other
            // text throws FormatException, and null gives false.
            return Convert.ToBoolean(FirstArg);
        }            
    }

    public class StringToDate : FuncSameTwoArg<String>
    {
        public override object ExecuteCode()
        {
            String format = SecondArg;
            
            // The literal "no format" selects free parsing with French culture rules, where the
            // day comes before the month; any other text is used as an exact pattern read with US
            // culture rules, e.g. "dd/MM/yyyy".
            if (format.Equals("no format"))
            {
                return DateTime.Parse(FirstArg,new CultureInfo("fr-FR", false));
            }

            return DateTime.ParseExact(
                    FirstArg,
                    format,
                    new CultureInfo("en-US", false));

        }
    }
}
