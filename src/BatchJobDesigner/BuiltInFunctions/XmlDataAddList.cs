/*
 * Writes a string list into the child element, named by the second argument, of the document's
 * datafile element, creating that element when missing and replacing its old content.
 * InitializeFunction reads the arguments into fields that ExecuteCode uses.
 */
using System.Collections.Generic;
using System.Xml;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;
using Pelrivex.BatchJobDesigner.Lib;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
  public class XmlDataAddList : FuncThreeArg
  {
    private NamedXmlDocument doc;
    private string var;
    private List<string> val;
    protected override void InitializeFunction()
    {
      doc = (NamedXmlDocument) FirstArg;
      var = (string) SecondArg;
      val = (List<string>) ThirdArg;
    }

    public override object ExecuteCode()
    {
      XmlElement listElement;
      // The datafile element must exist; indexing it by name gives its first child element with
      // that name, or null.
      if (doc["datafile"][var] == null)
      {
        listElement = doc.CreateElement(var);
        doc["datafile"].AppendChild(listElement);        
      }
      else
      {
        listElement = doc["datafile"][var];
      }
      // RemoveAll drops old children and attributes, so no earlier item survives a rewrite.
      listElement.RemoveAll();
      foreach (var a in val)
      {
        listElement.AppendChild(doc.CreateTextNode(a));
        // The empty comment keeps adjacent items apart when saved, e.g. ["a","b"] becomes
        // a<!---->b<!---->.
        listElement.AppendChild(doc.CreateComment(""));
      }
      return null;
    }
  }
}
