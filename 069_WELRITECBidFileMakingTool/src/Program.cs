/*
 * Starts the bid document making tool as a single instance. It takes a named mutex first, and if
 * another process holds it, it shows a notice, brings a running process with the same name to the
 * front and returns. Otherwise it sets up logging and unhandled-exception handlers, applies the
 * skin and shows the data-preparation form. It then checks the start arguments, stores them in
 * Consts.StartArgs and uses them to initialise the maker before running the main form. Any
 * exception during startup is logged and reported through FrmDataPrepare.ShowError.
 */
using WELRITEC.FrmMessageBox;
using WELRITEC.Res;
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using WELRITEC.BidFileBaseData;
using WELRITEC.BidFileBaseData.Common;
using WELRITEC.BidFileMakingTool.Controller;
using WELRITEC.BidFileMakingTool.Common;
using Comm.Library.Log;
using SkinForm.FormUI;

namespace WELRITEC.BidFileMakingTool
{
    static class Program
    {
        /// <summary>
        /// 将指定进程的指定窗口激活，并切换到前台，同时还原处于最小化状态的窗口。
        /// </summary>
        /// <param name="hWnd">需要切换到前台的窗口句柄</param>
        /// <param name="fAltTab"> 指定是否处理 alt + tab组合键</param>
        [DllImport("user32.dll", EntryPoint = "SwitchToThisWindow")]public static extern void SwitchToThisWindow(IntPtr hWnd, bool fAltTab);
        [DllImport("User32.dll", EntryPoint = "SetForegroundWindow")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);
        [DllImport("user32.dll", EntryPoint = "ShowWindow")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
        [DllImport("User32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);
        private const int SW_RESTORE = 9;
        private const int WS_SHOWNORMAL = 1;
        /// <summary>
        /// Held in a static field so the named mutex stays reachable for as long as Main runs.
        /// </summary>
        private static Mutex mutex;

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                //查看当前系统中是否已经启动该程序
                mutex = new Mutex(true, "WELRITEC.BidFileMakingTool.exe");
                IntPtr hWnd;

                // A newly created mutex is already owned by this thread, so the wait succeeds at
                // once; it fails after 100 ms only when another process owns it.
                if (!mutex.WaitOne(100, false))
                {
                    Process[] processes = Process.GetProcesses();
                    int currentProcessId = Process.GetCurrentProcess().Id;
                    foreach (Process process in processes)
                    {
                        // ProcessName has no ".exe" extension and is compared case-sensitively; if
                        // no other match is found, startup simply continues.
                        if (process.ProcessName.ToString() == "WELRITEC.BidFileMakingTool")
                        {
                            if (process.Id != currentProcessId)
                            {
                                MessageBox.Show("您当前已经打开了投标文档制作工具编制投标文档。如果要切换编辑其他内容，请先保存当前内容后关闭，重新启动。", "系统提示");
                                hWnd = process.MainWindowHandle;
                                // The value 1 is passed as the show command, so the other window
                                // is shown normally before it is made foreground.
                                ShowWindowAsync(hWnd, WS_SHOWNORMAL);//显示
                                SetForegroundWindow(hWnd);
                                return;
                            }
                        }
                    }
                }

                if (args.Length == 0)
                {
                    string[] args2 = new string[] { };
                    args = args2;
                }

                LogHelper.InitLog();
                Application.ThreadException += LogHelper.AppThreadException;
                AppDomain.CurrentDomain.UnhandledException += LogHelper.AppDomainUnhandledException;

                InitFormStyle();

                //显示投标数据初始化窗体
                FrmDataPrepare.StartShow();

                // Empty arguments mean the tool was started without launch parameters, so error
                // BMS001 is shown and the process exits with code 0.
                if (args == null || (args != null && args.Length == 0))
                {
                    LogHelper.WriteLog("启动参数为空！");
                    FrmErrorMessage.ShowStartErrorModal("BMS001");
                    Environment.Exit(0);
                }

                Consts.StartArgs = args;

                if (!StartUpController.AnalysisStartParse(args))
                {
                    FrmErrorMessage.ShowStartErrorModal("BMS002");
                    Environment.Exit(0);
                }

                // No error dialog is shown here on failure; Main just returns.
                if (!StartUpController.InitBidFileMaker(args))
                {
                    return;
                }

                // The font is installed into the Windows font folder (windir) through gdi32/user32/kernel32.
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    FontHelper.RegisterFont();

                // Blocks until the main form closes.
                Application.Run(FrmMain.Instance);
            }
            catch(Exception e)
            {
                LogHelper.WriteLog("程序异常！", e);
                // Runs the skin setup again because the exception may have happened before it ran;
                // its own try/catch absorbs a repeated failure.
                InitFormStyle();
                FrmDataPrepare.ShowError(EnumHelper.StartError.AppMakeErr);
            }

        }

        /// <summary>
        /// 初始化控件皮肤
        /// </summary>
        private static void InitFormStyle()
        {
            try
            {
                LogHelper.WriteLog("InitFormStyle——Start");
                Application.EnableVisualStyles();
                // This throws if a window already exists, for example on the second call from
                // Main's catch, and the exception is logged below.
                Application.SetCompatibleTextRenderingDefault(false);
                //初始化皮肤控件
                FrmSkin skin = new FrmSkin();
                // The skin form is only constructed and disposed, and FrmSkin's static colours are
                // read afterwards.
                skin.Dispose();

                GlobalColors.NaviActiveBackColor = FrmSkin.StaticSkinPrimaryColor;
                GlobalColors.NaviActiveForeColor = FrmSkin.StaticSkinPrimaryForeColor;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("初始化皮肤控件异常：" + e.ToString());
            }
            LogHelper.WriteLog("InitFormStyle——End");
        }
    }

}
