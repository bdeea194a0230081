/*
 * Declares COM interop types for two dispatch-only event interfaces that report USB key changes,
 * plus matching delegates that .NET code can use as handlers. A COM source invokes these events
 * through IDispatch and picks each method by its DispId number.
 */
namespace XTXAppCOMLib
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// InterfaceType 2 declares a dispatch-only (IDispatch) interface, so calls are bound by DispId
    /// rather than vtable order.
    /// </summary>
    [Guid("27D955FD-E864-4369-8DA6-5105DCD94FC5"), ComImport, TypeLibType((short) 0x1000), InterfaceType((short) 2)]
    public interface _IBJCASACEvents
    {
        /// <summary>
        /// The DispId is how the caller selects this method, so changing it would break delivery of
        /// this event.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(1)]
        void OnUsbkeyChange();
    }

    /// <summary>
    /// ComVisible(false) keeps this delegate out of any exported COM type library.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IBJCASACEvents_OnUsbkeyChangeEventHandler();

    [TypeLibType((short) 0x1000), Guid("5EFAF5BA-42CD-4E85-B298-BB550208ADC0"), ComImport, InterfaceType((short) 2)]
    public interface _IXTXAppEvents
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(1)]
        void OnUsbkeyChange();
        /// <summary>
        /// DispIds 1–3 each map to a separate event and must stay distinct.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void OnUsbkeyInsert();
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void OnUsbkeyRemove();
    }

    [ComVisible(false)]
    public delegate void _IXTXAppEvents_OnUsbkeyChangeEventHandler();

    [ComVisible(false)]
    public delegate void _IXTXAppEvents_OnUsbkeyInsertEventHandler();

    [ComVisible(false)]
    public delegate void _IXTXAppEvents_OnUsbkeyRemoveEventHandler();
}
