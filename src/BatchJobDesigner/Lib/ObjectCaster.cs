/*
 * A one-argument built-in function that returns its argument unchanged.
 */
namespace Pelrivex.BatchJobDesigner.Lib
{
    public class ObjectCaster : BuiltInFunctions.BaseFunctions.FuncOneArg
    {
        public override object ExecuteCode()
        {
            return FirstArg;
        }
    }
}
