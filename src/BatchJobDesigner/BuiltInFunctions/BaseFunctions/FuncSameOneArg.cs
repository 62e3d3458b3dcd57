/*
 * Base for functions whose arguments share one type T; the first argument is executed again and
 * cast to T each time it is read.
 */
using System;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions
{
    [Serializable]
    public abstract class FuncSameOneArg<T> : Function
    {
        protected T FirstArg
        {
            get { return Args[0].First.Execute<T>(); }
        }
    }
}
