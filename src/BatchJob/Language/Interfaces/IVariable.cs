/*
 * Declares a variable whose CurrentValue can be read and replaced as any object.
 */
namespace Pelrivex.BatchJob.Language.Interfaces
{
    public interface IVariable
    {
        object CurrentValue { get; set; }
    }
}
