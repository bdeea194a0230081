using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace SkinForm.BaseClass
{
    /// <summary>
    /// 皮肤窗体处理的窗口消息、命中测试值和窗口样式
    /// </summary>
    public static class NativeMethods
    {
        public const int WM_WINDOWPOSCHANGED = 0x0047;
        public const int WM_GETMINMAXINFO = 0x0024;
        public const int WM_NCCALCSIZE = 0x0083;
        public const int WM_NCHITTEST = 0x0084;
        public const int WM_NCPAINT = 0x0085;
        public const int WM_NCACTIVATE = 0x0086;

        public const int HTCLIENT = 1;
        public const int HTCAPTION = 2;
        public const int HTSYSMENU = 3;
        public const int HTLEFT = 10;
        public const int HTRIGHT = 11;
        public const int HTTOP = 12;
        public const int HTTOPLEFT = 13;
        public const int HTTOPRIGHT = 14;
        public const int HTBOTTOM = 15;
        public const int HTBOTTOMLEFT = 16;
        public const int HTBOTTOMRIGHT = 17;

        public const int WS_MAXIMIZEBOX = 0x00010000;
        public const int WS_MINIMIZEBOX = 0x00020000;
        public const int WS_SIZEFRAME = 0x00040000;
        public const int WS_SYSMENU = 0x00080000;

        public static readonly IntPtr TRUE = new IntPtr(1);

        /// <summary>
        /// 低 16 位（有符号，多显示器时坐标可为负）
        /// </summary>
        public static int LOWORD(int value)
        {
            return (short)(value & 0xFFFF);
        }

        /// <summary>
        /// 高 16 位（有符号）
        /// </summary>
        public static int HIWORD(int value)
        {
            return (short)((value >> 16) & 0xFFFF);
        }

        /// <summary>
        /// WM_GETMINMAXINFO 的参数
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct MINMAXINFO
        {
            public Point reserved;
            public Size maxSize;
            public Point maxPosition;
            public Size minTrackSize;
            public Size maxTrackSize;
        }
    }

    /// <summary>
    /// 窗口动画
    /// </summary>
    public static class Win32
    {
        /// <summary>
        /// 以动画方式显示或隐藏窗口；只有 Windows 有此函数，其他平台直接返回
        /// </summary>
        public static bool AnimateWindow(IntPtr hwnd, int dwTime, int dwFlags)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return false;
            return NativeAnimateWindow(hwnd, dwTime, dwFlags);
        }

        [DllImport("user32.dll", EntryPoint = "AnimateWindow")]
        private static extern bool NativeAnimateWindow(IntPtr hwnd, int dwTime, int dwFlags);
    }
}
