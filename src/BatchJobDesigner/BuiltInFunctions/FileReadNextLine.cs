/*
 * Reads the next line from a StreamReader argument, sleeping 100 ms at a time while
 * ReverseReader.HasReachedEnd is true, so the call waits with no time limit.
 */
using System.IO;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class FileReadNextLine : BaseFunctions.FuncSameOneArg<StreamReader>
    {
        public override object ExecuteCode()
        {
            StreamReader reader = FirstArg;
            while (Pelrivex.BatchJobDesignerLib.ReverseReader.HasReachedEnd(reader))
            {
                System.Threading.Thread.Sleep(100);
            }
            string strLine = reader.ReadLine();
            return strLine;
        }
    }
}
