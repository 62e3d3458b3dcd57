/*
 * Deletes the folder named by its string argument together with everything inside it, logging
 * before and after the deletion.
 */
using Pelrivex.BatchJobDesigner.Interfaces;
using System.IO;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class FolderDelete : BaseFunctions.FuncSameOneArg<string>
    {
        string folder;

        protected override void InitializeFunction()
        {
            folder = FirstArg;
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
            logHeadline("Attempting to delete folder:");
            logEntry("folder: " + folder);
        }

        protected override void LogAfterAction()
        {
            logHeadline("Successfully deleted folder");
        }

        public override object ExecuteCode()
        {
            // The true flag makes the delete recursive; without it, a folder with contents would
            // throw IOException. A missing folder throws DirectoryNotFoundException.
            Directory.Delete(folder, true);
            return null;
        }
    }
}
