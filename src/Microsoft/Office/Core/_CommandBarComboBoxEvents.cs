/*
 * Declares the Change callback of the command-bar combo-box events as an IDispatch-only interface
 * (InterfaceType 2), called with DispId 1 and passed the combo box control.
 */
namespace Microsoft.Office.Core
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [InterfaceType((short) 2), Guid("000C0354-0000-0000-C000-000000000046"), CompilerGenerated]
    internal interface _CommandBarComboBoxEvents
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 1)]
        void Change([In, MarshalAs(UnmanagedType.Interface)] CommandBarComboBox Ctrl);
    }
}
