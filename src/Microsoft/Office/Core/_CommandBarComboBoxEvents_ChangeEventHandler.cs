/*
 * Declares the handler signature for Change, which receives the combo box as a COM interface.
 */
namespace Microsoft.Office.Core
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    public delegate void _CommandBarComboBoxEvents_ChangeEventHandler([In, MarshalAs(UnmanagedType.Interface)] CommandBarComboBox Ctrl);

}
