/*
 * Returns a List of the full paths of every file under the argument folder, searching all
 * subfolders. Files with the Hidden attribute set are dropped.
 */
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJobDesigner.Interfaces;
using System.IO;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class ListOfFileNames : BaseFunctions.FuncSameOneArg<string>
    {
        public override object ExecuteCode()
        {
            return (from f in Directory.GetFiles(FirstArg, "*.*", SearchOption.AllDirectories) where (File.GetAttributes(f) & FileAttributes.Hidden) == 0 select f).ToList();
        }
    }
}
