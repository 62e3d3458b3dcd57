/*
 * Evaluates a list of conditions, then runs either the then-list or the else-list, and returns
 * null. OnLoad must run before ExecuteCode because it binds the three arguments by position.
 * Conditions are evaluated in order and stop at the first false one. Each condition must return a
 * Boolean or the cast throws. An empty condition list leaves the flag false, so the else-list
 * runs.
 */
using System;
using Pelrivex.BatchJobDesigner.Interfaces;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class If:Function
    {
        FunctionArgument ConditionsArg;
        FunctionArgument ThenArg;
        FunctionArgument ElseArg;

        protected override void OnLoad()
        {
            ConditionsArg = Args[0];
            ThenArg = Args[1];
            ElseArg = Args[2];
        }
        public override object ExecuteCode()
        {
            bool allConditionsTrue=false;
            foreach (IReturnable a in ConditionsArg.ReturnableList)
            {
                allConditionsTrue = (Boolean)a.Execute();
                if (!allConditionsTrue) break;
            }

            if (allConditionsTrue)
                foreach (IReturnable a in ThenArg.ReturnableList)
                    a.Execute();
            else
                foreach (IReturnable a in  ElseArg.ReturnableList)
                    a.Execute();

            return null;
        }
    }
}
