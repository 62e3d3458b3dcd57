/*
 * Parses the string argument as an Int32; null gives 0, and non-numeric or out-of-range text
 * throws.
 */
using System;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
  public class StringToInteger : FuncSameOneArg<string>
  {
    public override object ExecuteCode()
    {
      return Convert.ToInt32(FirstArg);
    }
  }
}
