/*
 * Returns the product of two integers; in the default unchecked context overflow wraps, e.g. 65536
 * * 65536 gives 0.
 */
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
  public class MultiplicationInteger : FuncSameTwoArg<int>
  {
    public override object ExecuteCode()
    {
      return FirstArg * SecondArg;
    }
  }
}
