/*
 * Returns the first real argument minus the second, so 5.0 and 1.5 give 3.5.
 */
using Pelrivex.BatchJobDesigner.Interfaces;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class SubtractionReal : FuncSameTwoArg<double>
    {
        public override object ExecuteCode()
        {
            return FirstArg - SecondArg;
        }
    }

}
