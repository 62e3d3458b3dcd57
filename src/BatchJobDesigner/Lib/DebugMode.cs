/*
 * Lists the debug choices: never stop, always stop, or stop on functions.
 */
namespace Pelrivex.BatchJobDesigner.Lib
{
    public enum DebugMode
    {
        NeverBreak = 0,
        AlwaysBreak = 1,
        BreakOnFunction = 2
    }
}
