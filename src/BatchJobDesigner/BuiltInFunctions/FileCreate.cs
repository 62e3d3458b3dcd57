/*
 * Creates an empty file at the path in the first argument, logging before and after. The second
 * argument, cast to bool, decides whether an existing file may be replaced.
 */
using Pelrivex.BatchJobDesigner.Interfaces;
using System.IO;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class FileCreate : BaseFunctions.FuncTwoArg
    {
        string file;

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

        protected override void InitializeFunction()
        {
            file = (string)FirstArg;
        }

        protected override void LogBeforeAction()
        {
            logHeadline("Creating file:");
            logEntry("File: " + file);
        }

        protected override void LogAfterAction()
        {
            logHeadline("File creation successfully completed");
        }

        public override object ExecuteCode()
        {
            // True uses FileMode.Create, which truncates an existing file to zero length. False
            // uses CreateNew, which throws IOException if the file exists. Either stream is closed
            // at once, so no handle stays open.
            if ((bool)SecondArg)
                File.Open(file, FileMode.Create).Close();
            else
                File.Open(file, FileMode.CreateNew).Close();

            return null;
        }
    }
}
