/*
 * Exposes the user32 AnimateWindow call behind a platform check, along with the flag values it
 * accepts.
 */
using System;

namespace WELRITEC.BiddingFileMaker.BusinessLogic.FileHelper
{
    public class Win32
    {
        /// <summary>
        /// Flag bits for AnimateWindow's dwflag argument; callers combine them with bitwise OR, for
        /// example AW_SLIDE | AW_HOR_POSITIVE.
        /// </summary>
        public const Int32 AW_HOR_POSITIVE = 0x00000001;
        public const Int32 AW_HOR_NEGATIVE = 0x00000002;
        public const Int32 AW_VER_POSITIVE = 0x00000004;
        public const Int32 AW_VER_NEGATIVE = 0x00000008;
        public const Int32 AW_CENTER = 0x00000010;
        public const Int32 AW_HIDE = 0x00010000;
        public const Int32 AW_ACTIVATE = 0x00020000;
        public const Int32 AW_SLIDE = 0x00040000;
        public const Int32 AW_BLEND = 0x00080000;

        /// <summary>
        /// Only Windows has this function; elsewhere nothing is animated and false is returned.
        /// </summary>
        public static bool AnimateWindow(IntPtr whnd, Int32 dwtime, Int32 dwflag)
        {
            // Any platform ID other than Win32NT returns false without loading user32.dll, so the
            // call cannot fail with a missing-library error there.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return false;
            return NativeAnimateWindow(whnd, dwtime, dwflag);
        }

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "AnimateWindow")]
        private static extern bool NativeAnimateWindow(
            IntPtr whnd,
            Int32 dwtime,
            Int32 dwflag
            );
    }
}
