/*
 * Writes the second argument's text, without a timestamp, to the BatchLogger given as the first
 * argument. Any exception, a failed cast included, is swallowed, and the result is always null.
 */
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;
using Pelrivex.BatchJobDesignerLib;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class LogMessage : FuncTwoArg
    {
        public override object ExecuteCode()
        {
            try
            {
                ((BatchLogger)FirstArg).logMessageWithoutTimeStamp((string)SecondArg);
            }
            catch { }
            return null;
        }
    }
}
