/*
 * Returns the local last-write time of the file named by the first argument, cut down to whole
 * seconds. The second argument is not read.
 */
using System;
using Pelrivex.BatchJobDesigner.Interfaces;
using System.IO;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class GetFileWriteDate : BaseFunctions.FuncTwoArg
    {
        FileInfo file;

        protected override void InitializeFunction()
        {
            file = new FileInfo((string)FirstArg);
        }

        public override object ExecuteCode()
        {
            // Remove milliseconds
            DateTime t = file.LastWriteTime;
            return new DateTime(t.Year, t.Month, t.Day, t.Hour, t.Minute, t.Second);
        }
    }
}
