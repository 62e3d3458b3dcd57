/*
 * Script functions for files: one reads a file's size, and the other copies a file to a target
 * path, renaming the copy when overwrite is off. In FileCopyAdv, InitializeFunction unpacks the
 * arguments into fields, and ExecuteCode stores the target names it chose in fields.
 * LogAfterAction reads tofile and newto, so its message is only meaningful after ExecuteCode has
 * run.
 */
using System;
using System.Linq;
using System.IO;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;
using Pelrivex.BatchJobDesigner.Lib;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    /// <summary>
    /// Only the first argument is used, and the length is returned as an integer in bytes.
    /// </summary>
    public class GetFileLength : FuncTwoArg
    {
        private FileInfo file;

        protected override void InitializeFunction()
        {
            // The path is taken from the first argument when the function is initialized; the size
            // is read only in ExecuteCode.
            file = new FileInfo((string)FirstArg);
        }

        /// <summary>
        /// Convert.ToInt32 throws OverflowException for a file of 2 GiB or more.
        /// </summary>
        public override object ExecuteCode()
        {
            // Throws FileNotFoundException when the file does not exist; an integer, as the
            // skeleton says.
            return Convert.ToInt32(file.Length);
        }

    }
    public class FileCopyAdv : FuncThreeArg
    {        
        /// <summary>
        /// Target path after a folder target has been extended with the source file name.
        /// </summary>
        private string tofile;
        private string from;
        private string to;
        private bool overwrite;
        /// <summary>
        /// Path actually written; it differs from tofile only when overwrite is off and the
        /// free-name search returned another name.
        /// </summary>
        private string newto;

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
            from = (string)FirstArg;
            to = (string)SecondArg;
            // The third argument must be a boolean; any other type makes the cast throw.
            overwrite = (bool)ThirdArg;
        }

        protected override void LogBeforeAction()
        {   
            logHeadline("Copying file");
            logEntry("From: " + from);
            logEntry("To: " + to);
        }
        protected override void LogAfterAction()
        {
            // A differing newto means the copy went to another name than asked for, so the rename
            // is logged.
            if (!string.Equals(newto, tofile))
            {
                logAutoEntry(tofile+" already exists!, renaming to " + newto);
            }
            logHeadline("File copy successfully completed");
        }

        public override object ExecuteCode()
        {            
            tofile = to;
            DirectoryExtra.CreateMissingDir(to);
            // A target without an extension is treated as a folder, and the source file name is
            // joined on with a backslash, e.g. from C:\in\a.txt to C:\out gives C:\out\a.txt.
            if( Path.GetExtension(to).Equals("")){
                tofile += "\\" + Path.GetFileName(from);
            }
            
            newto = tofile;
            if (!overwrite)
            {
                newto = DirectoryExtra.FindFreeFileName(newto);
            }
            // With overwrite true an existing target is replaced; with false, File.Copy throws
            // IOException if newto still exists.
            File.Copy(from, newto, overwrite);
            return null;
            
        }
    }
}
