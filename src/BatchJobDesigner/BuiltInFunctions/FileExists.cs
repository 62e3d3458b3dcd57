/*
 * Returns File.Exists for the string argument, which gives false rather than throwing on null,
 * invalid or inaccessible paths.
 */
using Pelrivex.BatchJobDesigner.Interfaces;
using System.IO;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class FileExists : BaseFunctions.FuncSameOneArg<string>
    {
        public override object ExecuteCode()
        {
            return File.Exists(FirstArg);
        }
    }
}
