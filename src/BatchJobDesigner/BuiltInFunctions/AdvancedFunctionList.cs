using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Data.Odbc;
using BytesRoad.Net.Ftp;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class ConcatenateThree : BaseFunctions.FuncSameThreeArg<string>
    {
        public override object ExecuteCode()
        {
            return FirstArg + SecondArg + ThirdArg;
        }
    }

    public class GetFileNameExt : BaseFunctions.FuncSameOneArg<string>
    {
        public override object ExecuteCode()
        {
            string ext = Path.GetExtension(FirstArg);
            // Strips the leading dot; no extension gives an empty string.
            if (string.IsNullOrEmpty(ext))
                return string.Empty;
            return ext.Substring(1);
        }
    }

    public class FileReadNextLine : BaseFunctions.FuncSameOneArg<StreamReader>
    {
        public override object ExecuteCode()
        {
            StreamReader reader = FirstArg;
            // Waits while the reader is at its end, checking every 100 ms with no limit, so a file
            // that never grows blocks the job.
            while (Pelrivex.BatchJobDesignerLib.ReverseReader.HasReachedEnd(reader))
            {
                System.Threading.Thread.Sleep(100);
            }
            string strLine = reader.ReadLine();
            return strLine;
        }
    }

    public class EmptyFolder : BaseFunctions.FuncSameOneArg<string>
    {
        string folder;

        protected override void InitializeFunction()
        {
            folder = FirstArg;
        }

        protected override bool DefaultAutLog()
        {
            return true;
        }

        public override bool CanAutoLog
        {
            get { return true; } 
        }

        protected override void LogBeforeAction()
        {
            logHeadline("Attempting to delete files in folder:");
            logEntry("Folder: " + folder);
        }

        protected override void LogAfterAction()
        {
            logHeadline("Successfully deleted files");
        }

        public override object ExecuteCode()
        {
            // Only files at the top level are deleted; subfolders and their contents stay.
            IEnumerable<string> files = Directory.EnumerateFiles(folder, "*.*", SearchOption.TopDirectoryOnly);
            foreach (string FoundFile in files)
            {
                File.Delete(FoundFile);
            }
            return null;
        }
    }

    public class AddDateYears : BaseFunctions.FuncTwoArg
    {
        public override object ExecuteCode()
        {
            int years = (int)FirstArg;
            DateTime date = (DateTime)SecondArg;
            return date.AddYears(years);
        }
    }

    public class AddDateMonths : BaseFunctions.FuncTwoArg
    {
        public override object ExecuteCode()
        {
            // The value is a count of months; a day past the new month's end is clamped to its
            // last day.
            int months = (int)FirstArg;
            DateTime date = (DateTime)SecondArg;
            return date.AddMonths(months);
        }
    }
}
