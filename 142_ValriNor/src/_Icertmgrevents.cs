/*
 * Declares an imported COM event interface, reached only through IDispatch, whose one method
 * signals a device change and takes no arguments.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ValriNor
{
    [Guid("59B3BFD5-6CC5-4FFA-90E8-C1E5AFCB42E8")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface _ICertMgrEvents
    {
        /// <summary>
        /// IDispatch calls select this method by dispatch id 1.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeviceChangeEvent();
    }
}
