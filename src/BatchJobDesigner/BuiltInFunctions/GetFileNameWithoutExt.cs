/*
 * Returns the file name of its path argument without its directory and last extension, so
 * "c:\x\a.b.txt" gives "a.b".
 */
using System.IO;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class GetFileNameWithoutExt : FuncSameOneArg<string>
    {
        public override object ExecuteCode()
        {
            return Path.GetFileNameWithoutExtension(FirstArg);
        }
    }
}
