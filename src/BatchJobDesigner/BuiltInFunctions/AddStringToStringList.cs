/*
 * Appends the first argument, cast to string, to the List<string> given as the second argument,
 * changing that list in place and returning null.
 */
using System.Collections.Generic;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class AddStringToStringList : FuncTwoArg
    {
        public override object ExecuteCode()
        {
            var list = (List<string>) SecondArg;
            var arg = (string)FirstArg;
            list.Add(arg);
            return null;
        }
    }
}
