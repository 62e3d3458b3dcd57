/*
 * Looks up the second argument as a key in the dictionary passed first, such as the column map
 * SqlQuery returns. A missing key throws KeyNotFoundException.
 */
using System.Collections.Generic;
using Pelrivex.BatchJobDesigner.Interfaces;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class GetStringDictionaryFromKey : BaseFunctions.FuncTwoArg
    {
        public override object ExecuteCode()
        {
            Dictionary<string, object> a = (Dictionary<string, object>)FirstArg;
            string key = (string)SecondArg;

            return a[key];
        }
    }
}
