using System;
using System.Linq;
using Pelrivex.BatchJobDesigner.Interfaces;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class ConditionalProgramSegment : ProgramSegment
    {
        protected FunctionArgument ConditionsArg;
        protected override void OnLoad()
        {
            ConditionsArg = Args[1];
            DoArg = Args[2];
            OnFailArg = Args[3];
        }

        /// <summary>
        /// Stops at the first false condition; an empty list gives false, so the segment does not
        /// run.
        /// </summary>
        protected bool CheckConditions()
        {
            bool allConditionsTrue = false;
            foreach (var condition in ConditionsArg.ReturnableList)
            {
                allConditionsTrue = (bool)condition.Execute();
                if (!allConditionsTrue)
                    break;
            }
            return allConditionsTrue;
        }
        public override object ExecuteCode()
        {
            if (CheckConditions())
                base.ExecuteCode();
            return null;
        }
    }

    /// <summary>
    /// Arguments 4 and 5 are the check period in seconds and whether to check the conditions before
    /// starting.
    /// </summary>
    public class AdvConditionalProgramSegment : ConditionalProgramSegment
    {
        int CheckPeriod;
        bool failed;
        bool CheckBeforeStart;
        bool closingThread;
        Exception e;
        System.Threading.Thread Worker;
        public override object ExecuteCode()
        {
            failed = false;
            closingThread = false;
            CheckPeriod = Args[4].First.Execute<int>();
            CheckBeforeStart = Args[5].First.Execute<bool>();
            if (CheckBeforeStart && !CheckConditions()) return null;
            System.Threading.Timer timer = new System.Threading.Timer(new System.Threading.TimerCallback(OnTimeout));
            Worker = new System.Threading.Thread(ThreadedScript);
            Worker.Start();
            // The timer starts only after the worker thread exists, so OnTimeout always finds
            // Worker set. A period of 0 turns the timer off, since Change with 0 fires once at
            // once and never repeats.
            timer.Change(CheckPeriod * 1000, CheckPeriod * 1000);
            Worker.Join();
            timer.Dispose();
            if (failed)
                ExecuteFail(e);
            return null;
        }
        /// <summary>
        /// Locks on this so setting closingThread and recording an error from the worker cannot
        /// interleave. The worker is aborted after the lock is released: an abort waits for a
        /// worker in its catch block, which may be waiting for this lock.
        /// </summary>
        private void OnTimeout(object state)
        {
            bool abort = false;
            lock (this)
            {
                if (!closingThread && !CheckConditions())
                {
                    closingThread = true;
                    abort = true;
                }
            }
            if (abort)
                Worker.Abort();
        }
        private void ThreadedScript()
        {
            try
            {
                ExecuteProg();
            }
            catch (Exception _e)
            {
                lock (this)
                {
                    // An exception caused by the timeout's abort is not recorded as a failure.
                    if (!closingThread)
                    {
                        failed = true;
                        e = _e;
                    }
                }
            }
        }
    }
}
