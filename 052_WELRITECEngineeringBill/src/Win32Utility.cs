using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace WELRITEC.EngineeringBill
{
    /// <summary>
    /// 控件的提示文字（下拉框为空时显示的灰字）
    /// </summary>
    internal static class Win32Utility
    {
        private const int CB_SETCUEBANNER = 0x1703;

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, string lParam);

        public static void SetCueText(ComboBox comboBox, string cueText)
        {
            // user32 is there on Windows only (Mono has no such window message)
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                SendMessage(comboBox.Handle, CB_SETCUEBANNER, IntPtr.Zero, cueText);
            }
        }
    }
}
