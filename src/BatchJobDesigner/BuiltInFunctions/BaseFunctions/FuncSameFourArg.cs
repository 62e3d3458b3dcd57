/*
 * Adds a fourth argument, run and typed as T, to the three-argument base.
 */
namespace Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions
{
  public abstract class FuncSameFourArg<T> : FuncSameThreeArg<T>
  {
    protected T FourthArg
    {
      get { return Args[3].First.Execute<T>(); }
    }
  }
}
