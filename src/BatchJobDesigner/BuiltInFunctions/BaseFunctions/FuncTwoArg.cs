/*
 * Adds SecondArg, which runs argument one's first returnable again on every read, to the FirstArg
 * of the base.
 */
using Pelrivex.BatchJobDesigner.Interfaces;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions
{
    public abstract class FuncTwoArg : FuncOneArg
    {
        protected object SecondArg { get { return Args[1].First.Execute(); } }
    }
}
