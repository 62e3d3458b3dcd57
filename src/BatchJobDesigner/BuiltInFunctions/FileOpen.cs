/*
 * Opens an existing file read-only while other processes may still read and write it. The boolean
 * second argument picks the reader: true gives a StreamReader, false a ReverseReader over the same
 * kind of stream.
 */
using Pelrivex.BatchJobDesigner.Interfaces;
using Pelrivex.BatchJob.Language;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;
using Pelrivex.BatchJobDesignerLib;
using System.IO;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class FileOpen : FuncTwoArg
    {

        public override object ExecuteCode()
        {
            if ((bool)this.SecondArg)
            {
                return new StreamReader(File.Open((string)this.FirstArg, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
            }
            return new ReverseReader(File.Open((string)this.FirstArg, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
        }
    }
}
