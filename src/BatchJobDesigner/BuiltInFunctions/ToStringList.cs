/*
 * Runs the first argument, casts the result to a string-keyed dictionary and returns a new list of
 * its keys.
 */
using System.Collections.Generic;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
  public class ToStringList : Function
  {
    public override object ExecuteCode()
    {
      var a = (Dictionary<string, object>)Args[0].First.Execute();
      return new List<string>(a.Keys);
    }
  }
}
