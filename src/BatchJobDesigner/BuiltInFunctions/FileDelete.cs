/*
 * Deletes the file named by its single string argument, with automatic logging on by default. The
 * path is read once in InitializeFunction, so the log lines and the delete use the same value.
 */
using System;
using System.IO;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class FileDelete : FuncSameOneArg<string>
    {
        String file; 

        protected override void InitializeFunction()
        {
            file = this.FirstArg;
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
            logHeadline("Attempting to delete file:");
            logEntry("File: " + file);
        }

        protected override void LogAfterAction()
        {
            logHeadline("Successfully deleted file");
        }

        public override object ExecuteCode()
        {
            // File.Delete does not throw when the file is already absent.
            File.Delete(file);
            return null;
        }
    }
}
