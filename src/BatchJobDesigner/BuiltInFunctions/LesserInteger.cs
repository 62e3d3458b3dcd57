/*
 * Script function that yields true only when the first integer is strictly smaller than the
 * second, e.g. 3 and 3 give false.
 */
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{    
    public class LesserInteger : FuncSameTwoArg<int>
    {
        public override object ExecuteCode()
        {
            return FirstArg < SecondArg;
        }

    }
}
