/*
 * Returns FirstArg plus SecondArg as a double boxed into object, e.g. 1.5 and 2 give 3.5.
 */
namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    /// <summary>
    /// Adds two reals.
    /// </summary>
    public class AdditionReal : BaseFunctions.FuncSameTwoArg<double>
    {
        public override object ExecuteCode()
        {
            return FirstArg + SecondArg;
        }
    }
}
