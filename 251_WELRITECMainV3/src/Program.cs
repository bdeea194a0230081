/*
 * Starts the desktop client: it sets up logging and exception handlers, keeps one instance per
 * product name through a named mutex, and launches an upgrade helper on a background thread. It
 * then shows license, environment and work-folder checks as modal dialogs before the main form
 * runs. Each of these checks can end startup early by returning from Main. The upgrade helper's
 * process is kept in a static field so that a later call can see whether it is still running.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using WELRITEC.BaseLibrary;
using License;
using EnvironmentalMonitoringTool;
using Comm.Library.Log;
using System.Diagnostics;
using WELRITEC.FrmMessageBox;
using System.IO;
using Application = System.Windows.Forms.Application;

namespace WELRITEC.MainV3
{
    /// <summary>
    /// 应用程序的主入口点。
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Set only by StartUpdateProcess; while it is non-null and not exited, no second helper is
        /// started.
        /// </summary>
        static Process AppUpdateProcess;
        static Thread AppUpdateThread;

        [STAThread]
        static void Main(string[] args)
        {
            // Only this thread gets a synchronization context: Mono's WinForms gives one to every thread that makes a
            // control, also to the pool threads the pages' loaders make controls on, and a web request whose work goes
            // on there posts back to this thread while this thread waits for the request (until its timeout).
            WindowsFormsSynchronizationContext.AutoInstall = false;
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            LogHelper.InitLog();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            //添加应用异常处理
            Application.ThreadException += new ThreadExceptionEventHandler(LogHelper.AppThreadException);
            Application.DoEvents();

            //添加框架异常处理
            AppDomain.CurrentDomain.UnhandledException += LogHelper.AppDomainUnhandledException;

            string mutexName = Application.ProductName;
            bool createdNew = true;
            //防止客户端多开
            Mutex instance = new Mutex(createdNew, mutexName, out createdNew);
            // A second launch looks for processes with the same name and brings them forward. If
            // no such process is found, startup goes on even though the mutex already exists.
            if (!createdNew)
            {
                Process[] processList = Process.GetProcesses();
                int currentPID = Process.GetCurrentProcess().Id;
                Process[] instanceList = Process.GetProcessesByName(Application.ProductName);
                bool hasDead = false;
                if (instanceList != null && instanceList.Length > 0) {
                    foreach (Process instance2 in instanceList) {
                        // GetProcessesByName includes the current process, so it is skipped to
                        // avoid acting on itself.
                        if (instance2.Id == currentPID) {
                            continue;
                        }
                        ProcessHelper.ProcessHelper.BringWindowToFront(instance2);
                        int r = ProcessHelper.ProcessHelper.ShowWindowMax(instance2);
                        // A result of zero or less from ShowWindowMax is treated as an unusable
                        // instance, and that process is killed.
                        if (r <= 0) {
                            instance2.Kill();
                            hasDead = true;
                        }
                    }
                    // After killing a stale instance, Restart launches a fresh copy and this
                    // process kills itself, so only the new copy goes on. When nothing was killed,
                    // the new launch simply returns.
                    if (hasDead) {
                        Application.Restart();
                        Process.GetCurrentProcess()?.Kill();
                    }
                    return;
                }
            }


            SettingConfig.SystemConfigManager();

            StartUpdateThread();
                
            // A No from the license dialog ends startup. Any other result lets startup continue.
            if (SettingConfig.SystemConfigManager().GetAppSettingsIsCheckLicense())
            {
                string exMessage = "";
                bool haveEffectiveLicense = LicenseHelper.JugeIsHaveEffectiveLicense("TBGJ", ref exMessage);
                if (!haveEffectiveLicense)
                {
                    FrmLicense frm = new FrmLicense("TBGJ");
                    DialogResult result = frm.ShowDialog();
                    if (result == DialogResult.No)
                    {
                        return;
                    }
                }
            }

            //获取产品启动前的运行环境监测
            if (!SettingConfig.SystemConfigManager().GetAppSettingsEnviromentIsChecked())
            {
                FrmMainNew frm=new FrmMainNew();
                frm.SuccessAutoOkClose = true;
                // When the dialog returns OK, the flag is saved so this check is skipped on later
                // starts. Any other result exits.
                if (frm.ShowDialog()==DialogResult.OK)
                {
                    SettingConfig.SystemConfigManager().SetAppSettingsEnviromentIsChecked(true);
                }
                else
                {
                    Application.Exit();
                    return;
                }
            }

            //启动之前需要选择工作目录
            if (!SettingConfig.SystemConfigManager().GetWorkPathIsSelected())
            {
                //获取所有历史工作目录
                List<string> allPath=SettingConfig.SystemConfigManager().GetAllWorkPathList();
                // The selection dialog appears only with two or more saved paths. With zero or
                // one, startup continues without asking.
                if (allPath.Count>1)
                {
                    WELRITEC.MainV3.SettingMenu.FrmSelectWorkPath frm = new WELRITEC.MainV3.SettingMenu.FrmSelectWorkPath(allPath);
                    if (frm.ShowDialog()==DialogResult.Cancel)
                    {
                        Application.Exit();
                        return;
                    }
                }
            }
            Application.Run(new WELRITEC.MainV3.FrmMain());
            // Keeps the mutex referenced until Application.Run returns, so it is not collected and
            // released while the main form is open.
            GC.KeepAlive(instance);
        }

        #region updateapp
        /// <summary>
        /// If NetUpgrade.exe is missing, the user sees a message and no thread starts, but startup
        /// still continues.
        /// </summary>
        static void StartUpdateThread()
        {
            string updateAppPath = Path.Combine(ApplicationConsts.GetApplicationStartupRootPath(), @"NetUpgrade.exe");
            if (!  File.Exists(updateAppPath))
            {
                FrmMessage.ShowModal("没有找到功能模块 升级模块，\n请您卸载投标管家后重新安装.");
                return;
            }
            AppUpdateThread = new Thread(new ThreadStart(StartAndWaitUpdateProcess));
            AppUpdateThread.IsBackground = true;
            AppUpdateThread.Start();
        }
        /// <summary>
        /// Returns true when a helper from this process is still running or a new one was started.
        /// Returns false when the exe is missing or the start throws; a null args also throws at
        /// Trim and ends up there.
        /// </summary>
        static bool StartUpdateProcess(string args)
        {
            bool r = false;
            if (AppUpdateProcess != null)
            {
                if (!AppUpdateProcess.HasExited)
                {
                    r = true;
                    return r; 
                }
            }
            try
            {
                string appPath = Path.Combine(ApplicationConsts.GetApplicationStartupRootPath(), @"NetUpgrade.exe");
                if (File.Exists(appPath))
                {
                    ProcessStartInfo p = new ProcessStartInfo(appPath);
                    p.WorkingDirectory = Path.GetDirectoryName(appPath);
                    p.UseShellExecute = false;
                    // For example, args "2" gives " /launchstart /2", and a blank or
                    // whitespace-only args gives " /launchstart".
                    if (args.Trim().Length > 0)
                    {
                        p.Arguments = " /launchstart /" + args;
                    }
                    else
                    {
                        p.Arguments = " /launchstart";
                    }
                    AppUpdateProcess = Process.Start(p);
                    
                    r = true;
                }
                else
                {
                    LogHelper.WriteLog("升级NetUpgrade.exe未找到"+appPath);
                    r = false;
                }
                 
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常",ex);
                r = false;
            }
            return r;
        }
        /// <summary>
        /// Runs on the background thread and discards the result. It returns once the process has
        /// started and does not wait for the helper to exit.
        /// </summary>
        static void  StartAndWaitUpdateProcess()
        {
            //检查是否因为更新工具第一次缺少运行导致监听未启动，如果有则尝试启动监听
            Boolean bRet = StartUpdateProcess("2");

        }
        #endregion
    }
}
