/*
 * Script function that returns the number of entries in a string-keyed dictionary; a null
 * dictionary throws NullReferenceException.
 */
using System.Collections.Generic;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class SizeOfDictionary : FuncSameOneArg<Dictionary<string, object>>
    {
        public override object ExecuteCode()
        {
            return FirstArg.Count;
        }
    }
}
