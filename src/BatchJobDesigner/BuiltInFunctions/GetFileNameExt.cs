/*
 * Returns a path's extension without its dot, so "a.tar.gz" gives "gz", and gives an empty string
 * when there is none.
 */
using System.IO;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class GetFileNameExt : BaseFunctions.FuncSameOneArg<string>
    {
        public override object ExecuteCode()
        {
            string ext = Path.GetExtension(FirstArg);
            if (string.IsNullOrEmpty(ext))
                return string.Empty;
            return ext.Substring(1);
        }
    }
}
