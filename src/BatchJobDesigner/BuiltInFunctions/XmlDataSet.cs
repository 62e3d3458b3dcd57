/*
 * Sets a text value in an XML data document. InitializeFunction unpacks the document, the element
 * name and the text, and ExecuteCode writes the text into the child of "datafile" that has that
 * name, creating the child when it is missing.
 */
using Pelrivex.BatchJobDesigner.Lib;
using System.Xml;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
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
            // Without a "datafile" element the indexer gives null, and this line throws
            // NullReferenceException.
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
}
