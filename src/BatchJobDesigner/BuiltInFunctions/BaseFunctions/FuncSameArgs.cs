/*
 * Extends the typed one-argument base with a second and a third argument, each executed and cast
 * to the same type T on every read.
 */
namespace Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions
{
    public abstract class FuncSameTwoArg<T> : FuncSameOneArg<T>
    {
        protected T SecondArg
        {
            get { return Args[1].First.Execute<T>(); }
        }
    }

    public abstract class FuncSameThreeArg<T> : FuncSameTwoArg<T>
    {
        protected T ThirdArg
        {
            get { return Args[2].First.Execute<T>(); }
        }
    }
}
