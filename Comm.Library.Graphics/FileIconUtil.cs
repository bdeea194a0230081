using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Comm.Library.Graphics
{
    /// <summary>
    /// 取文件类型的系统图标
    /// </summary>
    public static class FileIconUtil
    {
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct SHFILEINFO
        {
            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        }

        private const uint SHGFI_ICON = 0x100, SHGFI_LARGEICON = 0x0, SHGFI_SMALLICON = 0x1, SHGFI_LINKOVERLAY = 0x8000, SHGFI_USEFILEATTRIBUTES = 0x10;

        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbFileInfo, uint uFlags);

        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);

        /// <summary>
        /// 按扩展名取图标；系统不提供时给出应用程序图标
        /// </summary>
        public static Icon GetIconForFileExtension(string extension, bool large, bool linkOverlay)
        {
            if (extension != null && !extension.StartsWith("."))
            {
                extension = "." + extension;
            }
            try
            {
                SHFILEINFO info = new SHFILEINFO();
                uint flags = SHGFI_ICON | SHGFI_USEFILEATTRIBUTES | (large ? SHGFI_LARGEICON : SHGFI_SMALLICON) | (linkOverlay ? SHGFI_LINKOVERLAY : 0);
                SHGetFileInfo(extension, 0x80, ref info, (uint)Marshal.SizeOf(info), flags);
                if (info.hIcon != IntPtr.Zero)
                {
                    Icon icon = (Icon)Icon.FromHandle(info.hIcon).Clone();
                    DestroyIcon(info.hIcon);
                    return icon;
                }
            }
            catch (DllNotFoundException)
            {
            }
            catch (EntryPointNotFoundException)
            {
            }
            return new Icon(SystemIcons.Application, large ? new Size(32, 32) : new Size(16, 16));
        }
    }
}
