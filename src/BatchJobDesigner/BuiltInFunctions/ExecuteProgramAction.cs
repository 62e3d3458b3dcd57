/*
 * Runs an external program and blocks until it exits. InitializeFunction copies the two string
 * arguments into file and ProgramArgs. The logging hooks and ExecuteCode then read those fields,
 * so it has to run before either. Automatic logging is on by default: a headline with the path and
 * arguments before the run, and a stop headline after it.
 */
using Pelrivex.BatchJobDesigner.Interfaces;
using Pelrivex.BatchJob.Language;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;
using Pelrivex.BatchJobDesignerLib;
using System.Diagnostics;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class ExecuteProgramAction : FuncSameTwoArg<string>
    {
        string file;
        string ProgramArgs;
        protected override void InitializeFunction()
        {

            this.file = this.FirstArg;

            this.ProgramArgs = this.SecondArg;

        }
        protected override bool DefaultAutLog()
        {
            return true;
        }
        public override bool CanAutoLog
        {
            get
            {
                return true;
            }
        }
        protected override void LogBeforeAction()
        {
            this.logHeadline("Executing program");
            this.logEntry(this.file);
            this.logEntry("Arguments: " + ProgramArgs);
        }

        protected override void LogAfterAction()
        {
            this.logHeadline("Program stopped executing");
        }
        public override object ExecuteCode()
        {
            Process p = new Process();
            p.StartInfo.FileName = file;
            // A space is put in front of the argument string, so an empty ProgramArgs gives the
            // process a single space.
            p.StartInfo.Arguments = " " + ProgramArgs;
            // With UseShellExecute false, FileName is started directly as an executable, not
            // opened through the shell.
            p.StartInfo.UseShellExecute = false;
            p.Start();
            // The batch job waits here until the child exits; the exit code is not read, and the
            // result is always null.
            p.WaitForExit();
            p.Close();
            return null;
        }
    }
}
