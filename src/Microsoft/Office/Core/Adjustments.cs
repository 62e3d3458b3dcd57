/*
 * Exposes an Office COM collection of float values that is read and written by int index and sized
 * by Count, along with its Application, Parent and Creator.
 */
namespace Microsoft.Office.Core
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("000C0310-0000-0000-C000-000000000046"), TypeLibType((short) 0x1010), ComVisible(true)]
    public interface Adjustments : _IMsoDispObj
    {
        /// <summary>
        /// Application and Parent come back as IDispatch pointers marshaled to object, so callers
        /// must cast or late-bind them.
        /// </summary>
        [DispId(0x60020000)]
        object Application
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        /// <summary>
        /// DispId 0 makes this indexer the default member, and both accessors forward to COM
        /// through InternalCall rather than running managed code.
        /// </summary>
        [DispId(0)]
        float this[[In] int Index]
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
            [param: In]
            set;
        }
        [DispId(1)]
        object Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        [DispId(2)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
            get;
        }
        [DispId(0x60020001)]
        int Creator
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)]
            get;
        }
    }
}
