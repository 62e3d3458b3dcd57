/*
 * Returns true only when the first double is strictly greater than the second; any NaN gives
 * false.
 */
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
  public class GreaterReal : FuncSameTwoArg<double>
  {
    public override object ExecuteCode()
    {
      return FirstArg > SecondArg ? true : false;      
    }
  }
}
