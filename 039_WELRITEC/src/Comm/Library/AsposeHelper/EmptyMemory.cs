/*
 * Forces a garbage collection, waits for finalizers, then asks Windows to trim working sets. It
 * trims first the current process, then at most one other process whose name matches. Failures are
 * logged and never rethrown, and every Process object that was obtained is disposed in the finally
 * block.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Comm.Library.AsposeHelper
{
    /// <summary>
    /// 处理Aspose组件内存泄露的类
    /// </summary>
    public class EmptyMemory
    {
        /// <summary>
        /// Win32 call from psapi.dll that trims a process's working set; its int result is not
        /// examined here.
        /// </summary>
        [DllImport("psapi.dll")]
        private static extern int EmptyWorkingSet(IntPtr hwProc);

        /// <summary>
        /// 释放内存
        /// </summary>
        public static void ClearMemory()
        {
            // 1清理垃圾
            GC.Collect();

            // 2挂起当前线程，直到处理终结器队列的线程清空该队列为止
            GC.WaitForPendingFinalizers();

            // 3清空当前进程及同名其他进程的工作集
            System.Diagnostics.Process[] MyProcess = System.Diagnostics.Process.GetProcesses();
            // A separate Process object for this process; its Id is used to skip this process
            // while scanning the list.
            System.Diagnostics.Process myCurProcess = System.Diagnostics.Process.GetCurrentProcess();
            int currentProcessId = myCurProcess.Id;

            try
            {
            try
            {
                EmptyWorkingSet(myCurProcess.Handle);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("释放内存失败", ex);
            }

            for (int i = 0; i < MyProcess.Length; i++)
            {
                // Opening a handle to another process can throw, for example when access is
                // denied. Such a failure is logged and the scan continues, while the first
                // successful trim ends the loop through the break.
                if (MyProcess[i].ProcessName.ToString() == myCurProcess.ProcessName && MyProcess[i].Id != currentProcessId)
                {
                    try
                    {
                        EmptyWorkingSet(MyProcess[i].Handle);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("释放内存失败", ex);
                        continue;
                    }
                    break;
                }

            }
            }
            finally
            {
                // Both the current-process object and every object in the list are disposed, even
                // when the trimming throws.
                myCurProcess.Dispose();
                foreach (System.Diagnostics.Process p in MyProcess)
                    p.Dispose();
            }
        }
    }
}
