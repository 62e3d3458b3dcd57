using Pelrivex.BatchJobDesigner.Interfaces;
using Pelrivex.BatchJob.Language;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;
using Pelrivex.BatchJobDesigner.Lib;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    /// <summary>
    /// Repeats the body while the condition evaluates to false, so the loop ends once it becomes
    /// true.
    /// </summary>
    public class While : Function
    {
        FunctionArgument ConditionArg;
        FunctionArgument DoArg;
        protected override void OnLoad()
        {
            this.ConditionArg = this.Args[0];
            this.DoArg = this.Args[1];
        }
        public override object ExecuteCode()
        {
            // A CANCEL_LOOP left over from outside this loop does not stop it. The condition is
            // evaluated again before every pass.
            Enviroment.BreakNext = false;
            while (!this.ConditionArg.First.Execute<bool>())
            {
                foreach (IReturnable ret in this.DoArg.ReturnableList)
                {
                    ret.Execute();
                    // BreakNext ends the loop, skipping the rest of this pass's steps.
                    if (Enviroment.BreakNext)
                    {
                        return null;
                    }
                }

            }
            return null;
        }
    }
}
