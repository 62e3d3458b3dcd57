/*
 * Script function that joins the string results of the items in its third argument into one text
 * and stores it in the variable given as the first argument, putting CRLF line breaks between the
 * items when the second argument is true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;
using Oracle.DataAccess.Client;
using Pelrivex.BatchJobDesigner.Interfaces;


namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class SetMultilineStringVariable : FuncTwoArg
    {

        public override object ExecuteCode()
        {
            bool skipline = (bool)SecondArg;
            // The first argument's item must be a Variable; any other kind makes the cast throw.
            Variable var = (Variable)Args[0].First;            
            String spacer="";
            
            
            if (skipline)
            {
                spacer = "\r\n";
            }                                    
            StringBuilder sb = new StringBuilder();
            foreach (IReturnable str in Args[2].ReturnableList)
            {
                sb.Append(str.Execute<String>());
                sb.Append(spacer);
            }
            // Removes the CRLF added after the last item, so items a and b give "a\r\nb"; the
            // length check keeps an empty list from failing.
            if (skipline && sb.Length >= 2)
            {
                sb.Remove(sb.Length - 2, 2);
            }
            var.CurrentValue = sb.ToString();
            return null;            
        }

    }
}
