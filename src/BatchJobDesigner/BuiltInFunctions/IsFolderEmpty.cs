/*
 * Returns true when the folder named by the argument has no files or subfolders. Any stops at the
 * first entry, so a large folder is not listed in full.
 */
using System.Linq;
using Pelrivex.BatchJobDesigner.Interfaces;
using System.IO;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class IsFolderEmpty : BaseFunctions.FuncOneArg
    {
        string folder;

        protected override void InitializeFunction()
        {
            folder = (string)FirstArg;
        }

        public override object ExecuteCode()
        {
            return !Directory.EnumerateFileSystemEntries(folder).Any();
        }
    }
}
