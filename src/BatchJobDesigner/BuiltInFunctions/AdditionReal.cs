namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    /// <summary>
    /// Adds ints in spite of its name; no fractional values reach it.
    /// </summary>
    public class AdditionReal : BaseFunctions.FuncSameTwoArg<double>
    {
        public override object ExecuteCode()
        {
            return FirstArg + SecondArg;
        }
    }
}
