/*
 * Declares interop for the PKCS#11 library in ngp11v211.dll, its auxiliary function table for
 * reading PIN counters, and a set of static string settings. The struct layouts follow the PKCS#11
 * C structures, with CK_ULONG mapped to the 4-byte uint. This lets them be passed by ref into the
 * native calls and filled in place. Under the standard, C_Initialize must succeed before any slot
 * or token query, and C_Finalize ends the session. E_GetAuxFunctionList exposes a table of native
 * function pointers, which the GETPININFO delegate can wrap. StructToBytes turns any of these
 * structures into its unmanaged byte image.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TorbeRio
{
    /// <summary>
    /// All members are static, so instances carry no data; the CSP names are read from application
    /// settings when the type is first used. The two URL fields start with a slash and carry no
    /// scheme or host.
    /// </summary>
    public struct UTCKEYTAG
    {
        internal static string utckey = "KEY_PLACEHOLDER_24_CHARS";
        internal static string authUrl = "/utcbpc/project/platformcontainsproject";
        internal static string addStatisUrl = "/utcbpc/statis/addStatisDetail";
        internal static string feitianCsp = global::PriveDor.PriveDor.Default.CSP_1_FT3000;
        internal static string YTCsp = global::PriveDor.PriveDor.Default.CSP_2_YTFT;
        internal static string longmaiCsp = global::PriveDor.PriveDor.Default.CSP_3_LMStd3000;
        internal static string longmaicfcaCsp = global::PriveDor.PriveDor.Default.CSP_4_LMCFCA3000;
        internal static string longmaiYTCsp = global::PriveDor.PriveDor.Default.CSP_5_YTGM3000;
        internal static string norleriaCsp = global::PriveDor.PriveDor.Default.CSP_6_NORLERIAStd;
        internal static string hzyhCsp = global::PriveDor.PriveDor.Default.CSP_7_HZYH;
        internal static string jinkeCsp = global::PriveDor.PriveDor.Default.CSP_8_JKSGCC;
        internal static string csptool = global::PriveDor.PriveDor.Default.CSP_9_UL40;
        internal static string ulancfca = global::PriveDor.PriveDor.Default.CSP_A_UL50;
        internal static string UltraSec = global::PriveDor.PriveDor.Default.UltraSec;
        internal static string microsoftCsp = global::PriveDor.PriveDor.Default.CSP_B_MicrosoftEnhance;
    }
    /// <summary>
    /// A stateless interop container; the order of initialise, query and finalise calls is left
    /// entirely to the caller.
    /// </summary>
    public class GetPinCount
    {
        #region Structure

        /// <summary>
        /// With Pack = 1 there is no padding: the four counters take offsets 0 to 3 and pinflags
        /// takes 4 to 7, 8 bytes in all.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct AUX_PIN_INFO
        {
            public byte bSOPinMaxRetries;
            public byte bSOPinCurCounter;
            public byte bUserPinMaxRetries;
            public byte bUserPinCurCounter;
            public uint pinflags;
        }

        /// <summary>
        /// Pack = 4 caps alignment: version takes 2 bytes, padded to 4 before ulFuncCount, so the
        /// pointers start at offset 8. The struct is 8 + 20×4 = 88 bytes in a 32-bit process and 8
        /// + 20×8 = 168 in a 64-bit one.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct AUX_FUNC_LIST
        {
            public CK_VERSION version;
            public uint ulFuncCount;
            /// <summary>
            /// Each entry is a raw native function pointer; to call one, wrap it with
            /// Marshal.GetDelegateForFunctionPointer using a matching delegate such as GETPININFO.
            /// </summary>
            public IntPtr pFunc0;
            public IntPtr pFunc1;
            public IntPtr pFunc2;
            public IntPtr pFunc3;
            public IntPtr pFunc4;
            public IntPtr pFunc5;
            public IntPtr pFunc6;
            public IntPtr pFunc7;
            public IntPtr pFunc8;
            public IntPtr pFunc9;
            public IntPtr pFunc10;
            public IntPtr pFunc11;
            public IntPtr pFunc12;
            public IntPtr pFunc13;
            public IntPtr pFunc14;
            public IntPtr pFunc15;
            public IntPtr pFunc16;
            public IntPtr pFunc17;
            public IntPtr pFunc18;
            public IntPtr pFunc19;
        }

        public struct CK_VERSION
        {
            public byte major;
            public byte minor;
        }
        /// <summary>
        /// Without a CharSet on the struct, ByValTStr fields marshal as ANSI, one byte per
        /// character, giving 64 + 32 + 4 + 2 + 2 = 104 bytes. PKCS#11 pads these strings with
        /// blanks, so values can carry trailing spaces.
        /// </summary>
        public struct CK_SLOT_INFO
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string slotDescription;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string manufacturerID;
            public UInt32 flags;
            public CK_VERSION hardwareVersion;
            public CK_VERSION firmwareVersion;
        }

        /// <summary>
        /// The layout is 96 bytes of text (32 + 32 + 16 + 16), then eleven uint counters (44
        /// bytes), two versions (4 bytes) and a 16-byte time string: 160 bytes overall.
        /// </summary>
        public struct CK_TOKEN_INFO
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string label;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string manufacturerID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string model;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string serialNumber;
            public uint flags;
            public uint ulMaxSessionCount;
            public uint ulSessionCount;
            public uint ulMaxRwSessionCount;
            public uint ulRwSessionCount;
            public uint ulMaxPinLen;
            public uint ulMinPinLen;
            public uint ulTotalPublicMemory;
            public uint ulFreePublicMemory;
            public uint ulTotalPrivateMemory;
            public uint ulFreePrivateMemory;
            public CK_VERSION hardwareVersion;
            public CK_VERSION firmwareVersion;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string utcTime;
        }

        #endregion

        #region DLL导入

        /// <summary>
        /// Passing 0 for pInitArgs is the NULL argument, which requests default initialisation.
        /// Return codes are PKCS#11 CKR values, where 0 means success.
        /// </summary>
        [DllImport("ngp11v211.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto,
            CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        [STAThread]
        public static extern UInt32 C_Initialize(UInt32 pInitArgs);

        /// <summary>
        /// pReserved must be 0; this call belongs after all slot and token work.
        /// </summary>
        [DllImport("ngp11v211.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto,
            CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern UInt32 C_Finalize(UInt32 pReserved);

        /// <summary>
        /// pSlotList is a pointer passed as a number; with 0, the library only writes the slot
        /// count into pulCount. tokenPresent set to 1 limits the list to slots with a token
        /// inserted.
        /// </summary>
        [DllImport("ngp11v211.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto,
            CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern UInt32 C_GetSlotList(Byte tokenPresent, UInt32 pSlotList, ref UInt32 pulCount);

        /// <summary>
        /// Same native entry point, but the list is a single ref UInt32, so pulCount must be 1 on
        /// input. Under the standard, with more matching slots the call returns
        /// CKR_BUFFER_TOO_SMALL and updates only the count.
        /// </summary>
        [DllImport("ngp11v211.dll", EntryPoint = "C_GetSlotList", CharSet = System.Runtime.InteropServices.CharSet.Auto,
            CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern UInt32 C_GetSlotList2(Byte tokenPresent, ref UInt32 pSlotList, ref UInt32 pulCount);

        /// <summary>
        /// slotID is a value obtained from the slot list; si is filled in place.
        /// </summary>
        [DllImport("ngp11v211.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto,
            CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern UInt32 C_GetSlotInfo(UInt32 slotID, ref CK_SLOT_INFO si);

        [DllImport("ngp11v211.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto,
            CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern UInt32 C_GetTokenInfo(UInt32 slotID, ref CK_TOKEN_INFO si);

        /// <summary>
        /// The library writes a pointer to an AUX_FUNC_LIST into auxfunlist; reading through it
        /// needs an unsafe context.
        /// </summary>
        [DllImport("ngp11v211.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto,
            CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern unsafe UInt32 E_GetAuxFunctionList(ref AUX_FUNC_LIST* auxfunlist);

        /// <summary>
        /// Cdecl matches the DLL imports; the native function fills PinInfo with the counters for
        /// slotID.
        /// </summary>
        [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public delegate UInt32 GETPININFO(UInt32 slotID, ref AUX_PIN_INFO PinInfo);

        #endregion

        /// <summary>
        /// Marshal.SizeOf gives the unmanaged size, e.g. 8 for AUX_PIN_INFO and 104 for
        /// CK_SLOT_INFO. The argument arrives boxed, and a class without declared layout makes
        /// SizeOf throw.
        /// </summary>
        public static byte[] StructToBytes(object structure)
        {

            int size = Marshal.SizeOf(structure);
            IntPtr buffer = Marshal.AllocHGlobal(size);
            try
            {
                // fDeleteOld is false because the buffer is freshly allocated and holds no earlier
                // structure to release.
                Marshal.StructureToPtr(structure, buffer, false);
                byte[] bytes = new byte[size];
                Marshal.Copy(buffer, bytes, 0, size);
                return bytes;
            }
            finally
            {
                // The finally frees the unmanaged buffer even when marshalling throws, so no
                // allocation outlives the call.
                Marshal.FreeHGlobal(buffer);
            }
        }
    }
}
