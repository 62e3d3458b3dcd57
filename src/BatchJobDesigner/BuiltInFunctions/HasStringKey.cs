/*
 * Returns whether the dictionary given as second argument has the string key given first; a null
 * key makes ContainsKey throw.
 */
using System.Collections.Generic;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class HasStringKey : BaseFunctions.FuncTwoArg
    {
        public override object ExecuteCode()
        {
            Dictionary<string,object> dic = (Dictionary<string,object>)SecondArg;
            string key = (string)FirstArg;

            return dic.ContainsKey(key);
        }
    }
}
