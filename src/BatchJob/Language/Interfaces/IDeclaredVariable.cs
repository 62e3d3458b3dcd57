namespace Pelrivex.BatchJob.Language.Interfaces
{
    /// <summary>
    /// A variable declaration, as made by CREATE_FUNCTION_VARIABLE and listed by FUNCTION_VARIABLES.
    /// </summary>
    public interface IDeclaredVariable
    {
    }
}
