/*
 * Moves one file from the path in the first argument to the second, logging both paths before the
 * move and a headline after. A destination with no extension is treated as a folder, and the
 * source file name is appended to it.
 */
using System;
using System.Linq;
using Pelrivex.BatchJobDesigner.Interfaces;
using System.IO;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class FileMove : BaseFunctions.FuncSameTwoArg<string>
    {
        string from;
        string to;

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
            from = FirstArg;
            to = SecondArg;
        }

        protected override void LogBeforeAction()
        {
            logHeadline("Moving file");
            logEntry("From: " + from);
            logEntry("To: " + to);
        }

        protected override void LogAfterAction()
        {
            logHeadline("File move successfully completed");
        }

        public override object ExecuteCode()
        {
            string Destination = to;
            // Called with the raw second argument before the extension check, whether that
            // argument names a folder or a file.
            Lib.DirectoryExtra.CreateMissingDir(to);
            // Example: moving C:\in\a.txt to C:\out gives the target C:\out\a.txt, while a target
            // of C:\out\b.csv is used as given.
            if (Path.GetExtension(to).Equals(""))
            {
                Destination += @"\" + Path.GetFileName(from);
            }

            Lib.DirectoryExtra.FileMove(from, Destination);
            return null;
        }
    }
}
