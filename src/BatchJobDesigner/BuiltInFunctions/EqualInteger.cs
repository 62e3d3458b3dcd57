/*
 * Returns, as a boxed bool, whether the two integer arguments are equal.
 */
using Pelrivex.BatchJobDesigner.Interfaces;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class EqualInteger : BaseFunctions.FuncSameTwoArg<int>
    {
        public override object ExecuteCode()
        {
            return FirstArg == SecondArg;
        }
    }
}
