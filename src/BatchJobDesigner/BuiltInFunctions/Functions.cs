using System;
using System.Collections.Generic;
using System.Linq;
using BytesRoad.Net.Ftp;
using Pelrivex.BatchJob.Language;
using Pelrivex.BatchJobDesigner.Interfaces;
using System.IO;
using Pelrivex.BatchJobDesigner.Lib;
using System.Xml;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;
using Pelrivex.BatchJobDesignerLib;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class LastErrorMessage : Function
    {
        protected override void OnLoad()
        {
        }

        public override object ExecuteCode()
        {
            // Reports the most recent error on the stack without removing it; no error gives an
            // empty string.
            if (Enviroment.Errors.Count > 0)
                return Enviroment.Errors.Peek().Message;
            return "";
        }
    }


    public class GetStringInList : FuncTwoArg
    {
        public override object ExecuteCode()
        {
            List<string> arr = (List<string>)FirstArg;
            int nr = (int)SecondArg;
            // The index must be within the list or an out of range exception is thrown.
            return arr[nr];
        }
    }

    public class LogMessageWithTimeStamp : FuncTwoArg
    {
        public override object ExecuteCode()
        {
            // Any logging failure, including a wrong argument type, is ignored so the job goes on.
            try
            {
                ((BatchLogger)FirstArg).logMessage((string)SecondArg);
            }
            catch { }
            return null;
        }
    }

    public class Or : FuncSameTwoArg<bool>
    {
        public override object ExecuteCode()
        {
            return FirstArg || SecondArg;
        }
    }

    public class FtpUpload : Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions.FuncFourArg
    {
        public override object ExecuteCode()
        {
            // Only the first three of the four arguments are used.
            FtpClient client = (FtpClient)FirstArg;
            string from = (string)SecondArg;
            string to = (string)ThirdArg;
            logHeadline("Ftp - Upload");
            logEntry("From: " + from);
            logEntry("To: " + to);
            // The client takes a timeout of 200000 first, then remote target, then local source.
            client.PutFile(200000, to, from);
            logHeadline("Ftp - Upload completed");
            return null;
        }
    }

    public class FileReadAll : FuncSameOneArg<string>
    {
        public override object ExecuteCode()
        {
            return File.ReadAllText(FirstArg);
        }
    }

    public class GetFileNameWithoutExt : FuncSameOneArg<string>
    {
        public override object ExecuteCode()
        {
            return Path.GetFileNameWithoutExtension(FirstArg);
        }
    }


    public class FileMoveAdv : FuncThreeArg
    {
        string tofile;
        string from;
        string to;
        bool overwrite;
        string newto;

        protected override bool DefaultAutLog()
        {
            return true;
        }

        public override bool CanAutoLog
        {
            get { return true; }
        }

        protected override void InitializeFunction()
        {
            from = (string)FirstArg;
            to = (string)SecondArg;
            overwrite = (bool)ThirdArg;
        }

        protected override void LogBeforeAction()
        {
            logHeadline("Moving file");
            logEntry("From: " + from);
            logEntry("To: " + to);
        }

        protected override void LogAfterAction()
        {
            // Differs only when a free name was chosen because overwrite was off and the target
            // existed.
            if (!string.Equals(newto, tofile))
            {
                logAutoEntry(tofile + " already exists!, renaming to " + newto);
            }
            logHeadline("File move successfully completed");
        }

        public override object ExecuteCode()
        {
            string destination = to;
            DirectoryExtra.CreateMissingDir(to);
            // No extension means the target is a folder and the source file name is appended.
            bool isFolder = Path.GetExtension(to).Equals("");
            if (isFolder)
            {
                destination += "\\" + Path.GetFileName(from);
            }
            this.tofile = destination;
            this.newto = destination;
            if (!overwrite)
            {
                // Without overwrite a numbered free name is used; with overwrite an existing
                // target is deleted first.
                this.newto = DirectoryExtra.FindFreeFileName(this.newto);
            }
            DirectoryExtra.FileMove(from, this.newto);
            return null;
        }
    }

    public class XmlDataSet : FuncThreeArg
    {
        NamedXmlDocument doc;
        string var;
        string val;

        protected override void InitializeFunction()
        {
            doc = (NamedXmlDocument)FirstArg;
            var = (string)SecondArg;
            val = (string)ThirdArg;
        }

        public override object ExecuteCode()
        {
            XmlElement newVariable;
            // The document must have a datafile element, or this throws; the value is added once
            // and updated after that.
            if (doc["datafile"][var] == null)
            {
                newVariable = doc.CreateElement(var);
                doc["datafile"].AppendChild(newVariable);
            }
            else
            {
                newVariable = doc["datafile"][var];
            }
            newVariable.InnerText = val;
            return null;
        }
    }

    public class DateToString : FuncTwoArg
    {
        public override object ExecuteCode()
        {
            string format = (string)SecondArg;
            DateTime inputdate = (DateTime)FirstArg;
            // A null format falls back to the current culture's default date form.
            if (format != null)
            {
                return inputdate.ToString(format);
            }
            else
            {
                return inputdate.ToString();
            }
        }
    }
}
