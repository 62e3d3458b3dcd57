/*
 * Runs a named block of steps with error handling. The name comes from argument zero each time the
 * function starts, the steps from DoArg and the failure steps from OnFailArg. ExecuteCode runs
 * every step in order and passes any exception to ExecuteFail, which runs the failure steps.
 * Auto-logging is on by default, so headlines mark the start of the segment and then either its
 * end or its crash.
 */
using System;
using Pelrivex.BatchJobDesigner.Interfaces;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class ProgramSegment : Function
    {
        private string segment;
        protected FunctionArgument DoArg, OnFailArg;
        bool crashed;
        protected override void InitializeFunction()
        {
            // Function.Execute calls this before LogBeforeAction, so the start headline always
            // shows the name as it is evaluated on this run.
            segment = Args[0].First.Execute<string>();
        }
        protected override bool DefaultAutLog()
        {
            return true;
        }
        public override bool CanAutoLog
        {
            get { return true; }
        }
        protected override void LogBeforeAction()
        {
            logHeadline("Starting segment: " + segment);
        }
        protected override void LogAfterAction()
        {
            // crashed is set only by ExecuteFail and is cleared again at the start of the next
            // ExecuteProg.
            if (!crashed)
                logHeadline("Ending segment: " + segment);
            else
                logHeadline("Segment: " + segment + " stopped with unexpected error");
        }
        /// <summary>
        /// Subclasses that take more arguments override this to read the steps from later
        /// positions.
        /// </summary>
        protected override void OnLoad()
        {
            DoArg = Args[1];
            OnFailArg = Args[2];
        }
        public void ExecuteProg()
        {
            crashed = false;
            // A step that throws stops the steps after it, and the exception leaves this method
            // for the caller to handle.
            foreach (var ret in DoArg.ReturnableList)
                ret.Execute();
        }
        /// <summary>
        /// A thread abort is not handled as a failure. The error is on the Errors stack only while
        /// the failure steps run, also when one of them throws.
        /// </summary>
        public void ExecuteFail(Exception e)
        {
            if (e is System.Threading.ThreadAbortException)
                return;
            crashed = true;
            Enviroment.Errors.Push(e);
            try
            {
                foreach (var ret in OnFailArg.ReturnableList)
                    ret.Execute();
            }
            finally
            {
                Enviroment.Errors.Pop();
            }
        }
        public override object ExecuteCode()
        {
            try
            {
                ExecuteProg();
            }
            catch (Exception e)
            {
                ExecuteFail(e);
            }
            return null;
        }
    }
}
