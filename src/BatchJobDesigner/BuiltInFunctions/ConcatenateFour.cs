/*
 * Joins the four string arguments in order and returns the result; a null argument adds nothing.
 */
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
  public class ConcatenateFour : FuncSameFourArg<string>
  {
    public override object ExecuteCode()
    {
      return FirstArg + SecondArg + ThirdArg + FourthArg;
    }
  }
}
