/*
 * Creates the folder named by the first argument and logs before and after, with automatic logging
 * on by default.
 */
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;
using System.IO;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class FolderCreate : FuncTwoArg
    {
        private string folder;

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
            folder = (string)FirstArg;
        }

        protected override void LogBeforeAction()
        {
            logHeadline("Creating folder:");
            logEntry("Folder: " + folder);
        }

        protected override void LogAfterAction()
        {
            logHeadline("Folder creation successfully completed");
        }

        public override object ExecuteCode()
        {
            // CreateDirectory also creates any missing parent folders and does nothing if the
            // folder already exists, so repeated runs succeed.
            Directory.CreateDirectory(folder);
            return null;
        }
    }
}
