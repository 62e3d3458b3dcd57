/*
 * Adds a FourthArg property that evaluates the first value of the fourth argument again on every
 * read.
 */
using Pelrivex.BatchJobDesigner.Interfaces;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions
{
    public abstract class FuncFourArg : FuncThreeArg
    {
        protected object FourthArg { get { return Args[3].First.Execute(); } }
    }
}
