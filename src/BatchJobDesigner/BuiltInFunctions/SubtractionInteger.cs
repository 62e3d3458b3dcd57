/*
 * Returns FirstArg minus SecondArg, e.g. 7 and 3 give 4.
 */
namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class SubtractionInteger : BaseFunctions.FuncSameTwoArg<int>
    {
        public override object ExecuteCode()
        {
            return FirstArg - SecondArg;
        }
    }
}
