/*
 * Frees memory by first forcing a garbage collection and running pending finalizers in this
 * process. It then scans the running processes and calls the Windows psapi EmptyWorkingSet on the
 * first one whose name matches and whose ID differs from the current process ID. Every Process
 * object fetched is disposed in the finally block, whichever way the method exits.
 */
using System.Runtime.InteropServices;
using System.Diagnostics;
using System;
using Comm.Library.Log;

namespace WELRITEC.QueryClarifyForPM.Model
{
    /// <summary>
    /// Frees the working set of one other running "WELRITEC.BidFileMaker" process, never this
    /// process.
    /// </summary>
    public class EmptyMemory
    {
        /// <summary>
        /// The integer result is not checked, so a failed call that does not throw counts as done.
        /// </summary>
        [DllImport("psapi.dll")]
        private static extern int EmptyWorkingSet(IntPtr hwProc);
        /// <summary>
        /// 释放内存（解决系统缓存比较大的问题）
        /// </summary>
        public static void ClearMemory()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Process[] myProcesses = Process.GetProcesses();
            int currentId;
            // Only the ID is kept, so this Process object is disposed at once.
            using (Process currentProcess = Process.GetCurrentProcess())
            {
                currentId = currentProcess.Id;
            }
            try
            {
            for (int i = 0; i < myProcesses.Length; i++)
            {
                // ProcessName holds the executable name without its ".exe" extension.
                if (myProcesses[i].ProcessName.ToString() == "WELRITEC.BidFileMaker" && myProcesses[i].Id != currentId)
                {
                    try
                    {
                        // Reading Handle is inside the try, so a process that cannot be opened is
                        // logged and skipped rather than ending the method.
                        EmptyWorkingSet(myProcesses[i].Handle);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("释放内存失败", ex);
                        continue;
                    }
                    // Stops after the first matching process handled without an exception; later
                    // matches are left alone.
                    return;
                }
            }
            }
            finally
            {
                foreach (Process process in myProcesses)
                {
                    process.Dispose();
                }
            }
        }
    }
}
