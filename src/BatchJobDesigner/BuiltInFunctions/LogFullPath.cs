/*
 * Returns the log file path of the BatchLogger given as the only argument; any other argument type
 * makes the cast throw.
 */
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;
using Pelrivex.BatchJobDesignerLib;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
  public class LogFullPath : FuncOneArg
  {
    public override object ExecuteCode()
    {
      var logger = (BatchLogger) FirstArg;
      return logger.Logpath;
    }
  }
}
