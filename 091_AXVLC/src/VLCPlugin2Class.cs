/*
 * Exposes a COM control class to managed code; the runtime forwards calls to the COM object and
 * surfaces its events through the DVLCEvents source interface.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AXVLC
{
    [ComImport]
    [Guid("9BE31822-FDAD-461B-AD51-BE1D1C159921")]
    [ComSourceInterfaces("AXVLC.DVLCEvents\0\0")]
    [TypeLibType(TypeLibTypeFlags.FControl | TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class VLCPlugin2Class : IVLCControl2, VLCPlugin2, DVLCEvents_Event
    {
        #region Methods

        /// <summary>
        /// The returned BSTR is marshaled into a managed string.
        /// </summary>
        [DispId(1610743819), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public extern virtual string getVersionInfo();
        #endregion
    }
}
