/*
 * Returns the first match of the pattern (second argument) in the text (first argument), or an
 * empty string when nothing matches.
 */
using System.Text.RegularExpressions;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
  public class GetRegexMatch : FuncSameTwoArg<string>
  {
    public override object ExecuteCode()
    {            
      var match = Regex.Match(FirstArg, SecondArg);
      return match.Value;
    }
  }
}
