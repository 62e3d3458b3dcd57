/*
 * Moves one file as a job step, from a source path to a destination, with an overwrite flag as its
 * three arguments. InitializeFunction unpacks the arguments, ExecuteCode works out the final path
 * and moves the file, and the two log hooks write before and after the move. LogAfterAction
 * compares tofile and newto, which only ExecuteCode sets, so it relies on running after it.
 */
using System.IO;
using Pelrivex.BatchJobDesigner.Lib;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class FileMoveAdv : FuncThreeArg
    {
        string tofile;
        string from;
        string to;
        bool overwrite;
        string newto;

        protected override bool DefaultAutLog()
        {
            return true;
        }

        public override bool CanAutoLog
        {
            get { return true; }
        }

        protected override void InitializeFunction()
        {
            from = (string)FirstArg;
            to = (string)SecondArg;
            overwrite = (bool)ThirdArg;
        }

        protected override void LogBeforeAction()
        {
            logHeadline("Moving file");
            logEntry("From: " + from);
            logEntry("To: " + to);
        }

        protected override void LogAfterAction()
        {
            if (!string.Equals(newto, tofile))
            {
                logAutoEntry(tofile + " already exists!, renaming to " + newto);
            }
            logHeadline("File move successfully completed");
        }

        public override object ExecuteCode()
        {
            string destination = to;
            DirectoryExtra.CreateMissingDir(to);
            // A destination with no extension is taken as a folder. For source "C:\in\a.txt",
            // destination "C:\out" becomes "C:\out\a.txt", while "C:\out\b.txt" is used as the
            // file name itself.
            bool isFolder = Path.GetExtension(to).Equals("");
            if (isFolder)
            {
                destination += "\\" + Path.GetFileName(from);
            }
            this.tofile = destination;
            this.newto = destination;
            // Without overwrite, newto may get another name from FindFreeFileName, and
            // LogAfterAction then reports the rename because it differs from tofile.
            if (!overwrite)
            {
                this.newto = DirectoryExtra.FindFreeFileName(this.newto);
            }
            DirectoryExtra.FileMove(from, this.newto);
            return null;
        }
    }
}
