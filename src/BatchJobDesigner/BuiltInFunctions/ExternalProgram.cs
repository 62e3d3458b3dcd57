using System;
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJob.Language;
using Pelrivex.BatchJobDesigner.Events;
using Pelrivex.BatchJobDesigner.Exceptions;
using Pelrivex.BatchJobDesigner.Interfaces;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    /// <summary>
    /// Loads another job script and runs its statements as this function's Args[1].
    /// </summary>
    public class ExternalProgram : Function
    {
        String program;

        bool crashed = false;

        Stack<DeclaredVariable> vars = new Stack<DeclaredVariable>();
        protected override void InitializeFunction()
        {
            // Cleared on each run, so variables from an earlier run are not removed again.
            this.vars.Clear();
            program = (String)Args[0].First.Execute();
        }

        public override object ExecuteCode()
        {
            try
            {
                // Existing variables are write protected while the loaded program runs.
                Enviroment.WriteProtectCurrentVariables = true;
                // Handlers are attached only around OverLoad, however it ends, so only the
                // statements and variables from this load are captured.
                Enviroment.VariableCreated += Enviroment_VariableCreated;
                Enviroment.Added += Enviroment_Added;
                try
                {
                    Enviroment.OverLoad(this.program);
                }
                finally
                {
                    Enviroment.VariableCreated -= Enviroment_VariableCreated;
                    Enviroment.Added -= Enviroment_Added;
                }
                // Statements run in the order Enviroment_Added placed them.
                foreach (IReturnable ret in this.Args[1].ReturnableList)
                {
                    ret.Execute();
                }
            }
            finally
            {
                // However the run ends, our variables are cleared and the write protection lifted.
                while (vars.Count != 0) Enviroment.RemoveVariable(vars.Pop());
                Enviroment.WriteProtectCurrentVariables = false;
                // Runs even on failure, disposing and removing every captured statement so the
                // next run starts empty.
                while (Args[1].First != null)
                {
                    Args[1].First.Dispose();
                    Args[1].Remove(Args[1].First);
                }
            }
            return null;
        }

        void Enviroment_Added(object sender, IReturnableAddedEventArgs e)
        {
            // Each statement the load adds to the environment is moved into Args[1] instead,
            // keeping its first or last position.
            Enviroment.Remove(e.InsertedVal);
            if (e.AddFirstOrLast)
            {
                Args[1].AddFirst(e.InsertedVal);
            }
            else
            {
                Args[1].AddLast(e.InsertedVal);
            }
        }

        /// <summary>
        /// Pipe variables into us for cleanup. Happens if the user define a variable
        /// in the external program.
        /// </summary>
        /// <param name="e"></param>
        void Enviroment_VariableCreated(object sender, DeclaredVariableEventArgs e)
        {
            // A stack, so variables are removed in reverse order of creation.
            vars.Push(e.Var);
        }
    }
}
