using Pelrivex.BatchJobDesigner.Interfaces;
using System.IO;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    /// <summary>
    /// Returns true once the reader has no more data to read.
    /// </summary>
    public class HasReachedEndOfFile : BaseFunctions.FuncSameOneArg<StreamReader>
    {
        public override object ExecuteCode()
        {
            // A ReverseReader reads towards the start of its file.
            if (FirstArg is Pelrivex.BatchJobDesignerLib.ReverseReader)
                return FirstArg.BaseStream.Position == 0;
            return FirstArg.EndOfStream;
        }
    }
}
