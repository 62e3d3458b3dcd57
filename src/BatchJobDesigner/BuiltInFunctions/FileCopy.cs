/*
 * Copies the file named by the first argument to the path in the second, overwriting any file
 * already there, and logs before and after by default. InitializeFunction reads both paths once,
 * so the log lines and the copy use the same values.
 */
using System;
using System.Linq;
using System.IO;
using Pelrivex.BatchJobDesigner.Lib;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class FileCopy : FuncThreeArg
    {
        String from;
        String to;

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
            from = (string)this.FirstArg;
            to = (string)this.SecondArg;
        }

        protected override void LogBeforeAction()
        {
            logHeadline("Copying file");
            logEntry("From: " + from);
            logEntry("To: " + to);
        }

        protected override void LogAfterAction()
        {
            logHeadline("File copy successfully completed");
        }

        public override object ExecuteCode()
        {
            //First recursively create necessary directories

            String newTo = to;
            // Called with the target path as given, before any file name is appended to it.
            DirectoryExtra.CreateMissingDir(to);

            // A target with no extension is treated as a directory, so the source file name is
            // appended: copying C:\a\x.txt to C:\out gives C:\out\x.txt.
            if (System.IO.Path.GetExtension(to).Equals(""))
            {
                //Check if we are going to copy into a directory otherwize the file in to will get overwritten
                newTo += "\\" + System.IO.Path.GetFileName(from);
            }
            // Passing true lets the copy replace an existing file at the destination.
            File.Copy(from, newTo, true);
            return null;
        }
    }
}
