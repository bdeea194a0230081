using System;
using Comm.Library.Log;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Comm.Library.AsposeHelper
{
    public class EmptyMemory
    {
        [DllImport("psapi.dll")]
        private static extern int EmptyWorkingSet(IntPtr hwProc);
        /// <summary>
        /// 释放内存
        /// </summary>
        public static void ClearMemory()
        {
            // Forces a collection and waits for finalizers before any working set is trimmed.
            GC.Collect(); GC.WaitForPendingFinalizers();
            Process[] processes = System.Diagnostics.Process.GetProcesses();
            int currentId;
            using (Process current = Process.GetCurrentProcess())
                currentId = current.Id;
            try
            {
            for (int i = 0; i < processes.Length; i++)
            {
                // Only another process with exactly this name is trimmed, never the current one.
                // The loop returns after the first successful call. Mono reads a process's name
                // only when asked, which throws for one that has exited since the list was taken:
                // such a process is skipped.
                string name;
                try { name = processes[i].ProcessName; } catch (InvalidOperationException) { continue; }
                if (name == "WELRITEC.BidFileMakingTool.exe" && processes[i].Id != currentId)
                {
                    try
                    {
                        // Only exceptions thrown by the call are caught; the integer result of
                        // EmptyWorkingSet is ignored.
                        EmptyWorkingSet(processes[i].Handle);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("释放内存失败", ex);
                        continue;
                    }
                    return;
                }
            }
            }
            finally
            {
                foreach (Process p in processes)
                    p.Dispose();
            }
        }
    }
}
