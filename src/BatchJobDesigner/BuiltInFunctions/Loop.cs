/*
 * Script function that keeps repeating the statements in its first argument until one of them sets
 * the environment's BreakNext flag; if none sets it, the loop never returns.
 */
using Oracle.DataAccess.Client;
using Pelrivex.BatchJob.Language.Interfaces;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class Loop : Function
    {        
        private FunctionArgument DoArg;

        protected override void OnLoad()
        {
            // The body is taken from the first argument once, at load time.
            DoArg = Args[0];
        }

        public override object ExecuteCode()
        {
            bool exit = false;
            // A CANCEL_LOOP left over from outside this loop does not stop it.
            Enviroment.BreakNext = false;
            while (!exit)
            {
                foreach (Interfaces.Executable e in DoArg.ReturnableList)
                {
                    e.Execute();
                    // The flag is checked after each statement, so the rest of the current pass is
                    // skipped as soon as a statement sets it.
                    if (Enviroment.BreakNext)
                    {
                        exit = true;
                        break;
                    }
                }
            }                                 
            return null;
        }

    }
}
