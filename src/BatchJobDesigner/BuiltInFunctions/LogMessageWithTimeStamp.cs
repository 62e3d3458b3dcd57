/*
 * Writes a message to the BatchLogger in the first argument. Any exception, from a wrong argument
 * type or a failing write, is swallowed, so this step does not throw.
 */
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;
using Pelrivex.BatchJobDesignerLib;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class LogMessageWithTimeStamp : FuncTwoArg
    {
        public override object ExecuteCode()
        {
            try
            {
                ((BatchLogger)FirstArg).logMessage((string)SecondArg);
            }
            catch { }
            return null;
        }
    }
}
