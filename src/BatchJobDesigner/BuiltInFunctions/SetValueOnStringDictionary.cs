/*
 * Stores the third argument under the string key in the dictionary given as first argument,
 * replacing any value already there for that key, and returns null.
 */
using System.Collections.Generic;
using Pelrivex.BatchJobDesigner.Interfaces;
using Pelrivex.BatchJob.Language;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class SetValueOnStringDictionary : FuncThreeArg
    {
        public override object ExecuteCode()
        {
            Dictionary<string, object> dic = (Dictionary<string, object>)this.FirstArg;
            string key = (string)this.SecondArg;
            object value = this.ThirdArg;

            // A null key makes Dictionary throw ArgumentNullException.
            dic[key] = value;
            return null;
        }
    }
}
