/*
 * Runs each returnable in the second argument for a string and collects the results into a new
 * list, which becomes the current value of the variable given first; returns null.
 */
using System.Collections.Generic;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class CreateStringListVariable : FuncTwoArg
    {
        public override object ExecuteCode()
        {
            // The first argument is cast as the variable itself, not run for its value.
            var variable = ((Variable) Args[0].First);
            var lst = new List<string>();
            foreach (var a in Args[1].ReturnableList)
            {
                lst.Add(a.Execute<string>());
            }
            variable.CurrentValue = lst;
            return null;
        }
    }
}
