/*
 * Gives functions a FirstArg value, computed by running the first returnable of argument zero
 * again on every read.
 */
using System;
using Pelrivex.BatchJobDesigner.Interfaces;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions
{
    [Serializable]
    public abstract class FuncOneArg : Function
    {
        protected object FirstArg { get{ return Args[0].First.Execute(); } }
    }
}
