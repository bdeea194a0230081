/*
 * Wraps shell32 and user32 calls that open a file with its registered program or read its type
 * name, icon and system image list index. Each query fills a SHFILEINFO struct through
 * SHGetFileInfo, using flags built from the constants below. A zero return counts as failure and
 * yields an empty string, null or -1. Icons are copied into managed objects so that the native
 * handle can be freed at once.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

namespace WELRITEC.GeneralFileMaker.Common
{
    /// <summary>
    /// Shell调用帮助类（执行文件、获取文件类型及图标）
    /// </summary>
    public static class ShellUtilities
    {
        /// <summary>
        /// These values are passed to SHGetFileInfo in uFlags and are combined with bitwise or.
        /// SHGFI_LARGEICON is zero, so leaving out SHGFI_SMALLICON yields the large icon.
        /// </summary>
        private const int SHGFI_ICON = 0x00100;
        private const int SHGFI_DISPLAYNAME = 0x00200;
        private const int SHGFI_TYPENAME = 0x00400;
        private const int SHGFI_ATTRIBUTES = 0x00800;
        private const int SHGFI_ICONLOCATION = 0x01000;
        private const int SHGFI_EXETYPE = 0x02000;
        private const int SHGFI_SYSICONINDEX = 0x04000;
        private const int SHGFI_LINKOVERLAY = 0x08000;
        private const int SHGFI_SELECTED = 0x10000;
        private const int SHGFI_ATTR_SPECIFIED = 0x20000;
        private const int SHGFI_LARGEICON = 0x00000;
        private const int SHGFI_SMALLICON = 0x00001;
        private const int SHGFI_OPENICON = 0x00002;
        private const int SHGFI_SHELLICONSIZE = 0x00004;
        private const int SHGFI_PIDL = 0x00008;
        private const int SHGFI_USEFILEATTRIBUTES = 0x00010;
        private const int SHGFI_ADDOVERLAYS = 0x00020;
        private const int SHGFI_OVERLAYINDEX = 0x00040;

        /// <summary>
        /// Used only together with SHGFI_USEFILEATTRIBUTES, where the shell takes these attributes
        /// in place of reading the file.
        /// </summary>
        private const int FILE_ATTRIBUTE_NORMAL = 0x80;
        private const int FILE_ATTRIBUTE_DIRECTORY = 0x10;

        private const int MAX_PATH = 260;

        private const int SW_SHOWNORMAL = 1;

        /// <summary>
        /// CharSet.Auto selects the same character width here as in the SHFILEINFO string
        /// marshalling, so the text buffers line up.
        /// </summary>
        [DllImport("shell32.dll", EntryPoint = "ShellExecute", CharSet = CharSet.Auto)]
        private static extern IntPtr ShellExecute(int hwnd, string lpOperation, string lpFile, string lpParameters, string lpDirectory, int nShowCmd);

        [DllImport("shell32.dll", EntryPoint = "SHGetFileInfo", CharSet = CharSet.Auto)]
        private static extern IntPtr SHGetFileInfo(string pszPath, int dwFileAttributes, out SHFILEINFO psfi, int cbFileInfo, int uFlags);

        [DllImport("user32.dll", EntryPoint = "DestroyIcon")]
        private static extern bool DestroyIcon(IntPtr hIcon);

        /// <summary>
        /// 以默认方式执行文件
        /// </summary>
        public static int Execute(string path)
        {
            return Execute(path, "");
        }

        /// <summary>
        /// 以指定操作执行文件
        /// </summary>
        public static int Execute(string path, string operation)
        {
            // No window handle, parameters or working directory are passed. The returned value is
            // an instance handle code: greater than 32 means success, and 32 or less is an error
            // code.
            IntPtr result = ShellExecute(0, operation, path, "", "", SW_SHOWNORMAL);
            return result.ToInt32();
        }

        /// <summary>
        /// 获取文件类型名称
        /// </summary>
        public static string GetFileType(string path)
        {
            SHFILEINFO shfi = new SHFILEINFO();
            int flags = SHGFI_TYPENAME;
            // Only the type name is requested; a zero return means failure and maps to an empty
            // string.
            IntPtr result = SHGetFileInfo(path, 0, out shfi, Marshal.SizeOf(shfi), flags);
            if (result.ToInt32() == 0)
            {
                return string.Empty;
            }
            return shfi.szTypeName;
        }

        /// <summary>
        /// 获取文件图标
        /// </summary>
        public static Icon GetFileIcon(string path, bool isSmallImage, bool useFileType)
        {
            int flags = SHGFI_ICON;
            if (isSmallImage)
            {
                flags |= SHGFI_SMALLICON;
            }

            int fileAttributes = 0;
            if (useFileType)
            {
                // With this flag the path need not exist. An existing directory gets the folder
                // attribute and anything else the normal file attribute, so a name such as "x.pdf"
                // returns the generic icon for .pdf files.
                flags |= SHGFI_USEFILEATTRIBUTES;
                if (Directory.Exists(path))
                {
                    fileAttributes = FILE_ATTRIBUTE_DIRECTORY;
                }
                else
                {
                    fileAttributes = FILE_ATTRIBUTE_NORMAL;
                }
            }

            SHFILEINFO shfi = new SHFILEINFO();
            IntPtr result = SHGetFileInfo(path, fileAttributes, out shfi, Marshal.SizeOf(shfi), flags);
            if (result.ToInt32() == 0)
            {
                return null;
            }
            // The returned Icon is a copy that owns its own handle; the shell's handle is released here.
            Icon icon = (Icon)Icon.FromHandle(shfi.hIcon).Clone();
            DestroyIcon(shfi.hIcon);
            return icon;
        }

        /// <summary>
        /// 获取系统图标列表中的索引
        /// </summary>
        public static int GetSysImageIndex(string path)
        {
            SHFILEINFO shfi = new SHFILEINFO();
            int flags = SHGFI_SYSICONINDEX;
            // With SHGFI_SYSICONINDEX the call returns the system image list handle rather than a
            // success flag. Zero still means failure and gives -1.
            IntPtr result = SHGetFileInfo(path, 0, out shfi, Marshal.SizeOf(shfi), flags);
            if (result.ToInt32() == 0)
            {
                return -1;
            }
            return shfi.iIcon;
        }

        /// <summary>
        /// Field order and the fixed buffer sizes, 260 and 80 characters, must match the native
        /// SHFILEINFO, because Marshal.SizeOf of this struct is passed as its size.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct SHFILEINFO
        {
            public IntPtr hIcon;
            public int iIcon;
            public int dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_PATH)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        }
    }
}
