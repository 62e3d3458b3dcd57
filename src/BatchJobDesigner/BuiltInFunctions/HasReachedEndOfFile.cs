/*
 * Reports whether the reader argument has nothing left to read. It delegates to
 * ReverseReader.HasReachedEnd, so a reverse reader counts the start of its file as its end.
 */
using Pelrivex.BatchJobDesigner.Interfaces;
using System.IO;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class HasReachedEndOfFile : BaseFunctions.FuncSameOneArg<StreamReader>
    {
        public override object ExecuteCode()
        {
            return Pelrivex.BatchJobDesignerLib.ReverseReader.HasReachedEnd(FirstArg);
        }
    }
}
