/*
 * Returns true when either of its two bool arguments is true.
 */
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class Or : FuncSameTwoArg<bool>
    {
        public override object ExecuteCode()
        {
            return FirstArg || SecondArg;
        }
    }
}
