/*
 * Returns the first argument with every occurrence of the second replaced by the third, using
 * String.Replace's ordinal, case-sensitive matching.
 */
using System;
using System.Linq;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    [Serializable]
    public class StringReplace : FuncThreeArg
    {

        public override object ExecuteCode()
        {
            string text =  (String)this.FirstArg;
            string from =  (String)this.SecondArg;
            string to = (String)this.ThirdArg;
      

            return (text.Replace(from, to));
        }
    }

}
