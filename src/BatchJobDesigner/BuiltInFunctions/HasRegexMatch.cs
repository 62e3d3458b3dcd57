/*
 * Returns whether the pattern given as second argument matches anywhere in the first string.
 */
using System.Text.RegularExpressions;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class HasRegexMatch : BaseFunctions.FuncSameTwoArg<string>
    {
        public override object ExecuteCode()
        {
            return Regex.IsMatch(FirstArg, SecondArg);
        }
    }
}
