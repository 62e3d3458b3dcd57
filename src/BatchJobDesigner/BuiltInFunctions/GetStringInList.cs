/*
 * Returns the string at a zero-based index in a string list; an index outside the list throws
 * ArgumentOutOfRangeException.
 */
using System.Collections.Generic;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class GetStringInList : FuncTwoArg
    {
        public override object ExecuteCode()
        {
            List<string> arr = (List<string>)FirstArg;
            int nr = (int)SecondArg;
            return arr[nr];
        }
    }
}
