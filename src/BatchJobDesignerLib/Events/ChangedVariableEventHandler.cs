/*
 * Declares the handler type for a variable-changed event carrying ChangedVariableEventArgs.
 */
namespace Pelrivex.BatchJobDesignerLib.Events
{
    public delegate void ChangedVariableEventHandler(object sender, ChangedVariableEventArgs e);
}
