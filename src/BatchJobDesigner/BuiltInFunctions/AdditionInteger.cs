/*
 * Returns the sum of its two integer arguments, FirstArg plus SecondArg.
 */
namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class AdditionInteger : BaseFunctions.FuncSameTwoArg<int>
    {
        public override object ExecuteCode()
        {
            return FirstArg + SecondArg;
        }
    }
}
