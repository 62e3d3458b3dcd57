/*
 * Appends the second string argument to the file named by the first. A StreamWriter opened with
 * append set to true creates the file when it is missing.
 */
using Pelrivex.BatchJobDesigner.Interfaces;
using System.IO;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class FileWrite : BaseFunctions.FuncSameTwoArg<string>
    {
        public override object ExecuteCode()
        {
            StreamWriter sw = new StreamWriter(FirstArg, true);
            sw.Write(SecondArg);
            sw.Close();
            sw.Dispose();
            return null;
        }
    }
}
