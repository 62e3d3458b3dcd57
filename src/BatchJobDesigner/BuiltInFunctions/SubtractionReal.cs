using Pelrivex.BatchJobDesigner.Interfaces;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class SubtractionReal : FuncSameTwoArg<int>
    {
        public override object ExecuteCode()
        {
            // Integer subtraction that can wrap around on overflow, even though the class is named
            // Real.
            return FirstArg - SecondArg;
        }
    }

}
