/*
 * Reads a list of strings from a named XML document: the second argument names an element under
 * "datafile". The inner text of each non-comment child of that element becomes one list entry.
 * InitializeFunction stores the document and the name that ExecuteCode reads. Auto-logging is on
 * by default and logs each entry numbered from 1.
 */
using System.Collections.Generic;
using Pelrivex.BatchJobDesigner.Interfaces;
using Pelrivex.BatchJob.Language;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;
using Pelrivex.BatchJobDesigner.Lib;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class XmlDataGetList : FuncTwoArg
    {
        NamedXmlDocument doc;
        string var;
        public override bool CanAutoLog
        {
            get
            {
                return true;
            }
        }
        protected override bool DefaultAutLog()
        {
            return true;
        }
        protected override void InitializeFunction()
        {
            doc = (NamedXmlDocument)this.FirstArg;
            var = (string)this.SecondArg;
 
        }
        public override object ExecuteCode()
        {
            
            // If the named element is missing, the result is an empty list and nothing is logged.
            if (doc["datafile"][var] != null)
            {
                
                logAutoHeadline("Begining load of xml data list");
                List<string> dataList = new List<string>();
                int x = 1;
                foreach (System.Xml.XmlNode node in doc["datafile"][var].ChildNodes)
                {
                    // Comment nodes are skipped and do not advance x; for children comment, "a",
                    // "b" the log shows 1: "a" and 2: "b".
                    if (node is System.Xml.XmlComment == false)
                    {
                        dataList.Add(node.InnerText);
                        logAutoEntry(x + ": \"" + node.InnerText + "\"");
                        x++;

                    }

                }
                logAutoHeadline("Loading completed");
                return dataList;
            }
            return new List<string>();
        }
    }
}
