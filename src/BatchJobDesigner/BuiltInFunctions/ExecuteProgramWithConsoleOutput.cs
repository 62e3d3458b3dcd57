/*
 * Runs a program with the given arguments, waits for it to end and returns its exit code, storing
 * all it wrote to standard output in the Variable given as third argument.
 */
using System;
using System.Diagnostics;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class ExecuteProgramWithConsoleOutput : BaseFunctions.FuncThreeArg
    {
        string file;
        string ProgramArgs;
        Variable var;

        protected override void InitializeFunction()
        {
            file = (string)FirstArg;
            ProgramArgs = (string)SecondArg;
            // The third argument is taken as the Variable object itself, not executed, so the
            // output can be written into it.
            var = (Variable)Args[2].First;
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
            logHeadline("Program execution completed");
        }

        public override object ExecuteCode()
        {
            Process p;

            try
            {
                p = new Process();
                p.StartInfo.FileName = file;
                // A leading space is always added, so empty arguments become a single space.
                p.StartInfo.Arguments = " " + ProgramArgs;
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.RedirectStandardOutput = true;
                p.Start();
                // Reading to the end before WaitForExit keeps a child that fills the redirected
                // pipe from blocking while this thread waits for it to exit.
                var.CurrentValue = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
            }
            catch (Exception e)
            {
                throw new Exception("Program: " + file + ", failed to run with the following error: \"" + e.Message + "\"");
            }

            int exitCode = p.ExitCode;
            p.Close();
            return exitCode;
        }
    }
}
