/*
 * Runs an external program named by the first argument with the second as its command line, blocks
 * until it exits and returns its exit code. InitializeFunction copies both arguments into fields,
 * which the logging hooks and ExecuteCode read. Automatic logging is on by default.
 */
using System;
using Pelrivex.BatchJob.Language;
using Pelrivex.BatchJobDesigner.Interfaces;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;
using System.Diagnostics;
using Pelrivex.BatchJobDesigner.Lib;


namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class ExecuteProgram : FuncSameTwoArg<string>
    {
        private string file;
        private string ProgramArgs;

        protected override void InitializeFunction()
        {
            file = FirstArg;
            ProgramArgs = SecondArg;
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
            logHeadline("Executing program");
            logEntry(file);
            logEntry("Arguments: " + ProgramArgs);
        }

        protected override void LogAfterAction()
        {
            logHeadline("Program stopped executing");
        }

        public override object ExecuteCode()
        {
            Process proc;
            try
            {
                proc = new Process();
                proc.StartInfo.FileName = file;
                // A space is put before the arguments, so "-v" is passed as " -v".
                proc.StartInfo.Arguments = " " + ProgramArgs;
                // With UseShellExecute false, the file is started directly as an executable rather
                // than opened through shell file associations.
                proc.StartInfo.UseShellExecute = false;
                proc.Start();
                proc.WaitForExit();
            }
            catch (Exception ex)
            {
                // A failure while starting or waiting becomes a plain Exception whose message
                // names the file and quotes the original message.
                throw new Exception("Program: " + file + ", failed to run with the following error: \"" + ex.Message + "\"");
            }
            // The exit code is read before Close, since a closed Process no longer holds it.
            int exitCode = proc.ExitCode;
            proc.Close();
            return exitCode;
        }

    }
}
