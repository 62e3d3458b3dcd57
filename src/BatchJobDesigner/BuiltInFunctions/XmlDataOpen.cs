/*
 * Returns an XmlDocument for the path in the first argument. An existing file is loaded; otherwise
 * a new document with an XML declaration and an empty datafile root is built in memory. The second
 * argument is not read.
 */
using Pelrivex.BatchJobDesigner.Interfaces;
using System.Xml;
using Pelrivex.BatchJobDesigner.Lib;
using Pelrivex.BatchJobDesignerLib;
using System.IO;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class XmlDataOpen : BaseFunctions.FuncTwoArg
    {
        string file;

        protected override bool DefaultAutLog()
        {
            return true;
        }

        public override bool CanAutoLog
        {
            get
            {
                return true;
            }
        }

        protected override void InitializeFunction()
        {
            file = (string)FirstArg;
        }

        protected override void LogBeforeAction()
        {
            logHeadline("Creating xml data file:");
            logEntry("File: " + file);
        }

        protected override void LogAfterAction()
        {
            logHeadline("File creation successfully completed");
        }

        public override object ExecuteCode()
        {
            // NamedXmlDocument receives the path at construction, whether or not the file exists
            // yet.
            XmlDocument xmlDataFile = new NamedXmlDocument(file);
            if (File.Exists(file))
                xmlDataFile.Load(file);
            else
            {
                // Nothing is written to disk here, so a new file stays absent until the document
                // is saved.
                xmlDataFile.AppendChild(xmlDataFile.CreateXmlDeclaration("1.0", null, null));
                xmlDataFile.AppendChild(xmlDataFile.CreateElement("datafile"));
            }
            return xmlDataFile;
        }
    }
}
