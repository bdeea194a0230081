/*
 * Checks by process name whether the companion bid tools are running, and raises a process window
 * through two user32 calls. The three static checks each look for one tool. If it is found they
 * write its Chinese display name into mes, and otherwise they leave mes as it was. HasProcessInUse
 * treats the tools differently: the bid-file making tool is returned with a request to close it,
 * while running delivery and bid-opening tools are killed without prompting.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Comm.Library.Log;
using WELRITEC.ProjectManagerCommonInfo.Common;

namespace WELRITEC.ProjectManagerCommonInfo.Controller
{
    public class ProcessController
    {
        /// <summary>
        /// The value 1 is the Win32 SW_SHOWNORMAL command for ShowWindowAsync, which restores a
        /// minimized or maximized window.
        /// </summary>
        private const int WS_SHOWNORMAL = 1;

        [DllImport("User32.dll")]
        static extern bool SetForegroundWindow(IntPtr hWnd);
        [DllImport("User32.dll")]
        static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);

        private static readonly object _obj = new object();
        private static ProcessController instance = null;

        public static ProcessController Instance
        {
            get
            {

                if (instance == null)
                {
                    lock (_obj)
                    {
                        // The instance is created on first access; the private constructor forces
                        // use of Instance.
                        instance = new ProcessController();
                    }
                }

                return instance;
            }
        }

        private ProcessController()
        {

        }

        /// <summary>
        /// 判断进程是否存在
        /// </summary>
        /// <param name="mes">存在时的工具名称</param>
        public static bool HasDeliveryTool(ref string mes)
        {
            // Any running process with this name counts, however many copies exist.
            Process[] arrayProcess = Process.GetProcessesByName("WELRITEC.DeliveryBidFileV3");
            if (arrayProcess.Length != 0)
            {
                mes = "标书投递工具";
                return true;
            }
            return false;
        }

        public static bool HasBidMakerTool(ref string mes)
        {
            Process[] arrayProcess = Process.GetProcessesByName("WELRITEC.BidFileMakingTool");
            if (arrayProcess.Length != 0)
            {
                mes = "投标文件制作工具";
                return true;
            }
            return false;
        }
        public static bool HasBidOpeningTool(ref string mes)
        {
            Process[] arrayProcess = Process.GetProcessesByName("WELRITEC.BatchPacksBidOpeningV4");
            if (arrayProcess.Length != 0)
            {
                mes = "开标工具";
                return true;
            }
            return false;
        }

        /// <summary>
        /// 根据进程名查找是否存在进程
        /// </summary>
        /// <param name="processName"></param>
        /// <returns></returns>
        public Process HasProcess(string processName)
        {
            try
            {
                // If several processes share the name, only the first one returned is given back.
                // Errors are logged and give null.
                Process[] proces = Process.GetProcessesByName(processName);
                if (proces != null && proces.Length > 0)
                {
                    return proces[0];
                }
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog("查询是否存在进程失败", exp);
            }

            return null;
        }

        /// <summary>
        /// 响应菜单【文件投递】按钮
        /// </summary>
        /// <returns></returns>
        public Process HasProcessInUse(ref string mes)
        {
            Process process = null;
            //Task 3292 【文件投递】标书投递工具错误提示，专供投递工具、制作工具、开标工具时
            Process[] arrayBidFileMakingProcess = Process.GetProcessesByName("WELRITEC.BidFileMakingTool");
            Process[] arrayProcess = Process.GetProcessesByName("WELRITEC.DeliveryBidFileV3");
            Process[] arrayOpenBidProcess= Process.GetProcessesByName("WELRITEC.BatchPacksBidOpeningV4");
            // Only the making tool is reported to the caller. Its text is added to whatever mes
            // already holds and comes from the language helper, with a built-in default.
            if (arrayBidFileMakingProcess != null && arrayBidFileMakingProcess.Length != 0)
            {
                process = arrayBidFileMakingProcess[0];
                mes = mes + "请关闭以下工具后继续:" + Environment.NewLine + Consts.GetLangHelperInstance().GetValueByKey("tbwjzz", "投标文件制作工具(WELRITEC.BidFileMakingTool)");
            }
            if (arrayProcess != null && arrayProcess.Length != 0)
            {
                // Delivery and opening tool processes are ended straight away, and the return
                // value does not show that this happened.
                foreach (var item in arrayProcess)
                {
                    item.Kill();
                }
            }
            if (arrayOpenBidProcess != null && arrayOpenBidProcess.Length != 0)
            {
                foreach (var item in arrayOpenBidProcess)
                {
                    item.Kill();
                }
            }
            // Null means the making tool is not running, even if other tools were just killed.
            return process;
        }

        /// <summary>
        /// 置顶进程窗口
        /// </summary>
        /// <param name="process">要置顶的进程</param>
        public void BringProcessToFrant(Process process)
        {
            // The window is restored before it is brought forward, so a minimized window becomes
            // visible when it takes the foreground.
            ShowWindowAsync(process.MainWindowHandle, WS_SHOWNORMAL);
           
         
            SetForegroundWindow(process.MainWindowHandle);
           
        }
    }
}
