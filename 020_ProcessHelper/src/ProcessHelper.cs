/*
 * Finds, launches and foregrounds desktop programs through the Process class and two user32 calls.
 * With reuseRunning, StartProcess asks HasProcess for a process by that name and, if one is found,
 * switches to its main window and returns true without launching. Otherwise it checks that the
 * file exists and starts it. Failures come back as text in errMsg or info, not as exceptions.
 */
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
             SwitchToThisWindow(process.MainWindowHandle, true);
         }
        public static int ShowWindowMax(Process process)
        {
            return ShowWindow(process.MainWindowHandle, 3);
        }

        /// <summary>
        /// Returns the first match from GetProcessesByName, or null when none is running or the
        /// lookup throws; only a throw writes info.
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

        /// <summary>
        /// Starts the program at path with its arguments. With reuseRunning, a process of that name
        /// already running is brought to the front instead. False with the reason in errMsg when
        /// the program is missing or does not start.
        /// </summary>
        public static bool StartProcess(string processName, string path, string arguments, bool reuseRunning, out string errMsg)
        {
            errMsg = "";
            try
            {
                if (reuseRunning)
                {
                    // A failed lookup sets errMsg here; if the launch then succeeds, true is
                    // returned with that text still in errMsg.
                    Process running = HasProcess(processName, ref errMsg);
                    if (running != null)
                    {
                        BringWindowToFront(running);
                        return true;
                    }
                }
                if (!System.IO.File.Exists(path))
                {
                    errMsg = "未找到程序：" + path;
                    return false;
                }
                // With UseShellExecute false, the file is run directly rather than through the
                // shell; start errors reach the catch below.
                Process.Start(new ProcessStartInfo(path, arguments) { UseShellExecute = false });
                return true;
            }
            catch (Exception ex)
            {
                errMsg = "启动程序失败" + ex.Message;
                return false;
            }
        }
    }
}
