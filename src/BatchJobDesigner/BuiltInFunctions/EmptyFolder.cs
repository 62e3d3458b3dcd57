/*
 * Deletes every file directly inside the given folder and returns null, leaving subfolders and
 * their contents in place. InitializeFunction copies the path into folder, which the log methods
 * and ExecuteCode then read. Auto logging defaults to on.
 */
using System.Collections.Generic;
using System.IO;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class EmptyFolder : BaseFunctions.FuncSameOneArg<string>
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
            get { return true; } 
        }

        protected override void LogBeforeAction()
        {
            logHeadline("Attempting to delete files in folder:");
            logEntry("Folder: " + folder);
        }

        protected override void LogAfterAction()
        {
            logHeadline("Successfully deleted files");
        }

        public override object ExecuteCode()
        {
            // The "*.*" pattern matches all files, including ones with no extension. A missing
            // folder makes the enumeration throw before anything is deleted.
            IEnumerable<string> files = Directory.EnumerateFiles(folder, "*.*", SearchOption.TopDirectoryOnly);
            foreach (string FoundFile in files)
            {
                File.Delete(FoundFile);
            }
            return null;
        }
    }
}
