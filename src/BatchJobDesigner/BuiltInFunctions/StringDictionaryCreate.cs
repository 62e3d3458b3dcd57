/*
 * Returns a new, empty string-keyed dictionary of objects on every call, ready to be filled by
 * SetValueOnStringDictionary.
 */
using System.Collections.Generic;
using Pelrivex.BatchJobDesigner.Interfaces;
using Pelrivex.BatchJob.Language;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class StringDictionaryCreate : Function
    {
        public override object ExecuteCode()
        {
            return new Dictionary<string, object>();

        }
    }
}
