/*
 * Joins the three string arguments in order. C# concatenation treats any null argument as empty.
 */
namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class ConcatenateThree : BaseFunctions.FuncSameThreeArg<string>
    {
        public override object ExecuteCode()
        {
            return FirstArg + SecondArg + ThirdArg;
        }
    }
}
