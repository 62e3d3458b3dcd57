/*
 * Exposes the combo-box Change notification as a .NET event, which the event provider implements.
 */
namespace Microsoft.Office.Core
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [CompilerGenerated, TypeLibType((short) 0x1010)]
    public interface _CommandBarComboBoxEvents_Event
    {
        event _CommandBarComboBoxEvents_ChangeEventHandler Change;
    }
}
