/*
 * Writes each key/value pair produced by the returnables of the second argument into the
 * dictionary given first, then returns null.
 */
using System.Collections.Generic;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
  public class SetManyValuesOnStringDictionary : FuncOneArg
  {
    public override object ExecuteCode()
    {
      var dict= (Dictionary<string, object>) FirstArg;
      foreach (var item in Args[1].ReturnableList)
      {        
        KeyValuePair<string, object> a = item.Execute<KeyValuePair<string, object>>();
        // The indexer overwrites an existing key instead of throwing, so the last pair for a key
        // wins.
        dict[a.Key] = a.Value;
      }
      return null;
    }
  }
}
