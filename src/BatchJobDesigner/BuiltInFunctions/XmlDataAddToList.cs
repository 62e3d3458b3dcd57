using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;
using Pelrivex.BatchJobDesigner.Lib;
using Pelrivex.BatchJobDesignerLib;
using System.ComponentModel.Design;
namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    /// <summary>
    /// Appends a text node to the child element named by the second argument under the "datafile"
    /// element; nothing happens when that child is absent.
    /// </summary>
    public class XmlDataAddToList : FuncThreeArg
    {
        private NamedXmlDocument doc;
        private string var;
        private string val;


        protected override void InitializeFunction()
        {
            doc = (NamedXmlDocument)FirstArg;
            var = (string)SecondArg;
            val = (string)ThirdArg;
        }

        public override object ExecuteCode()
        {
            if (doc["datafile"][var] != null)
            {
                // The existing text is kept and the new value is added after it, so repeated calls
                // build up a list of text nodes; an empty comment keeps each apart from the text
                // before it, as XmlDataAddList does.
                doc["datafile"][var].AppendChild(doc.CreateComment(""));
                doc["datafile"][var].AppendChild(doc.CreateTextNode(val));
            }
            return null;
        }
    }
}
