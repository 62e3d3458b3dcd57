/*
 * Script functions that work on an XML data document that knows its own file name. XmlDataSave
 * writes the document back to that file and logs before and after by default. XmlDataGet returns
 * the text of a named child of the document's datafile element, or an empty string when there is
 * no such child.
 */
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;
using Pelrivex.BatchJobDesigner.Lib;
using Pelrivex.BatchJobDesignerLib;
using System.ComponentModel.Design;
namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{    
    public class XmlDataSave : FuncTwoArg
    {
        private NamedXmlDocument doc;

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
            doc = (NamedXmlDocument)FirstArg;
        }

        protected override void LogBeforeAction()
        {            
            logHeadline("Saving xml data file:");
            logEntry("File: " + doc.ToString());            
        }
        protected override void LogAfterAction()
        {
            logHeadline("File has properly saved");
        }

        public override object ExecuteCode()
        {
            // Writes to the file name given when the document was made, replacing that file.
            doc.Save();
            return null;            
        }
    }

    public class XmlDataGet : FuncTwoArg
    {
        private NamedXmlDocument doc;
        private string var;

        protected override void InitializeFunction()
        {
            doc = (NamedXmlDocument)FirstArg;
            var = (string)SecondArg;            
        }

        public override object ExecuteCode()
        {
            // A missing entry yields an empty string rather than null; a document without a
            // datafile element makes doc["datafile"] null, and the second indexer then throws.
            if (doc["datafile"][var] != null)
            {
                // InnerText joins every text node under the element and leaves out comments, so
                // values added as texts "ab" and "cd" come back as "abcd".
                string value = doc["datafile"][var].InnerText;
                logAutoHeadline("Loading xml entry: \"" + value +"\"");
                return value;
            }
            return string.Empty;
        }
    }
    
}
