/*
 * Adds an untyped third argument to the two-argument base; each read executes the first returnable
 * in slot 2 again.
 */
using System.Linq;
using Pelrivex.BatchJobDesigner.Interfaces;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions
{
    public abstract class FuncThreeArg : FuncTwoArg
    {
        protected object ThirdArg
        {
            get { return Args[2].First.Execute(); }
        }
    }
}
