using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
namespace ProcessHelper
{
    public class ProcessHelper
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool SwitchToThisWindow(IntPtr hWnd, bool fAltTab);
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int ShowWindow(IntPtr hwnd, int nCmdShow);

        public static  void BringWindowToFront(Process process)
        {
             // fAltTab true makes the switch behave like an Alt+Tab selection.
             SwitchToThisWindow(process.MainWindowHandle, true);
         }
        public static int ShowWindowMax(Process process)
        {
            // Command 3 asks ShowWindow to maximise; the return is whether the window was visible
            // before, not success.
            int rer = ShowWindow(process.MainWindowHandle, 3);
            return rer;
        }

        /// <summary>
        /// Returns the first match when several processes share the name, and null when none runs.
        /// The info string is written only when the lookup throws, so it keeps its incoming value
        /// on a plain miss.
        /// </summary>
        public static Process HasProcess(string processName, ref string info)
        {
            try
            {
                Process[] pRunning = Process.GetProcessesByName(processName);

                if (pRunning != null && pRunning.Length > 0)
                {
                    return pRunning[0];
                }
            }
            catch (Exception ex)
            {
                info = "查找进行失败" + ex.Message;
            }
            return null;
        }
    }
}
