/*
 * Pauses the current thread for the given number of whole seconds and returns null. For example, 5
 * becomes a 5000 ms sleep.
 */
using Pelrivex.BatchJobDesigner.Interfaces;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class SleepProgram : FuncSameOneArg<int>
    {
        public override object ExecuteCode()
        {
            System.Threading.Thread.Sleep(FirstArg*1000);
            return null;
        }
    }
}
