/*
 * Removes the key given as second argument from the dictionary given first; a missing key leaves
 * it unchanged, and null is returned.
 */
using System.Collections.Generic;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class RemoveKeyValue : BaseFunctions.FuncTwoArg
    {
        public override object ExecuteCode()
        {
            Dictionary<string, object> dic = ((Dictionary<string, object>)FirstArg);
            string key = (string)SecondArg;
            dic.Remove(key);

            return null;
        }
    }
}
