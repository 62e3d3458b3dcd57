/*
 * Closes the BatchLogger passed as its only argument and returns null, because the step yields no
 * value.
 */
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;
using Pelrivex.BatchJobDesignerLib;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class LogClose : FuncSameOneArg<BatchLogger>
    {
        public override object ExecuteCode()
        {
            FirstArg.close();
            return null;
        }
    }
}
