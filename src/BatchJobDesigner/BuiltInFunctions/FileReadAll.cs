/*
 * Returns the whole text of the file named by its single string argument, read with
 * File.ReadAllText.
 */
using System.IO;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class FileReadAll : FuncSameOneArg<string>
    {
        public override object ExecuteCode()
        {
            return File.ReadAllText(FirstArg);
        }
    }
}
