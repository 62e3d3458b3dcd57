/*
 * Lists the subfolder paths of the first argument. The second argument is a SearchOption that
 * chooses the top level only or all levels.
 */
using System.Collections.Generic;
using Pelrivex.BatchJobDesigner.Interfaces;
using System.IO;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class ListOfFolderNames : BaseFunctions.FuncTwoArg
    {
        public override object ExecuteCode()
        {
            return new List<string>(Directory.GetDirectories((string)FirstArg, "*", (SearchOption)SecondArg));
        }
    }
}
