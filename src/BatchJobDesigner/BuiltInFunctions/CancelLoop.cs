/*
 * A function that, when executed, sets the Enviroment's BreakNext flag and returns null. Loading
 * it does nothing.
 */
using Pelrivex.BatchJobDesigner.Interfaces;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class CancelLoop : Function
    {
        protected override void OnLoad()
        {
        }
        public override object ExecuteCode()
        {
            Enviroment.BreakNext = true;

            return null;
        }
    }
}
