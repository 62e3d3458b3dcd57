using System.Collections.Generic;
using System.Xml;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;
using Pelrivex.BatchJobDesigner.Lib;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
  /// <summary>
  /// Replaces the contents of the element named by the second argument under the datafile root with
  /// the given strings.
  /// </summary>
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
      XmlElement jobInstaller;
      // Throws if the document has no datafile root element.
      if (doc["datafile"][var] == null)
      {
        jobInstaller = doc.CreateElement(var);
        doc["datafile"].AppendChild(jobInstaller);        
      }
      else
      {
        jobInstaller = doc["datafile"][var];
      }
      // Clears old children and attributes so repeated runs do not pile up entries.
      jobInstaller.RemoveAll();
      foreach (var a in val)
      {
        jobInstaller.AppendChild(doc.CreateTextNode(a));
        // An empty comment after each text node keeps adjacent strings as separate nodes, so they
        // stay apart in the saved XML.
        jobInstaller.AppendChild(doc.CreateComment(""));
      }
      return null;
    }
  }
}
