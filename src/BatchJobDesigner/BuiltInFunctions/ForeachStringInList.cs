/*
 * Loop built-in that assigns each string of the list argument, in order, to the Variable taken
 * unevaluated from the first argument. For each string it then runs the steps in the third
 * argument's ReturnableList. An empty list runs no step.
 */
using System.Collections.Generic;
using Pelrivex.BatchJobDesigner.Interfaces;
using Pelrivex.BatchJob.Language;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class ForeachStringInList : FuncTwoArg
    {
        public override object ExecuteCode()
        {
            Variable var = (Variable)this.Args[0].First;
            List<string> lst = (List<string>)this.SecondArg;
            // A CANCEL_LOOP left over from outside this loop does not stop it.
            Enviroment.BreakNext = false;

            foreach (string s in lst)
            {
                var.CurrentValue = s;
                foreach (IReturnable ret in this.Args[2].ReturnableList)
                {
                    ret.Execute();
                    // Checked after every step, so a break skips the rest of the current pass and
                    // all remaining strings.
                    if (Enviroment.BreakNext)
                        return null;
                }
            }
            return null;
        }

    }
}
