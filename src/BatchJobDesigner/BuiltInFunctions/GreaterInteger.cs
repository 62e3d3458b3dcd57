/*
 * Returns true only when the first integer is strictly greater than the second; equal values give
 * false.
 */
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
  public class GreaterInteger : FuncSameTwoArg<int>
  {
    public override object ExecuteCode()
    {
      return FirstArg > SecondArg ? true : false;
    }
  }
}
