namespace Pelrivex.BatchJobDesigner.Interfaces
{
    /// <summary>
    /// Marks a container of steps that runs as a program: the main program or a custom function.
    /// </summary>
    public interface IProgram
    {
    }
}
