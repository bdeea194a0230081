/*
 * Starts the desktop client: it first lets the Chromium embedded runtime either run this process
 * as one of its child processes or initialise itself, then prepares Windows Forms, skin colours
 * and exception logging. It then makes sure the dsoframer.ocx control is registered and uses a
 * named mutex so that only one instance continues. Depending on configuration it runs a licence
 * check and a one-time environment check, resets the offline flag and loads the membership plugin.
 * AutoLogon then either signs in the last remembered account or shows the login dialog, and runs
 * the main form on this thread. SingleCheck and OpenFileBeforeCheck give a process-list way to
 * handle a second running instance.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.AppFrame;
using WELRITEC.Membership;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseService;
using System.Threading;
using License;
using WELRITEC.BaseModel.User;
using Comm.Library;
using SkinForm.FormUI;
using Xilium.CefGlue;
using WELRITEC.Res;
using Comm.Controls.Office;

using System.Runtime.InteropServices;
using Comm.Controls;
using WELRITEC.ZBGJMain;
using WELRITEC.ZBGJMain.Common;
using EnvironmentalMonitoringTool;
using WELRITEC.BaseModel;
using Application = System.Windows.Forms.Application;
using Consts = WELRITEC.ZBGJMain.Common.Consts;

namespace WELRITEC.ZBGJMain
{
    static class Program
    {
        /// <summary>
        /// Native user32 call that brings another process's window to the foreground; SingleCheck
        /// passes true for fAltTab.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern void SwitchToThisWindow(IntPtr hWnd, bool fAltTab);
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>

        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                // The same command-line arguments must reach both ExecuteProcess and Initialize,
                // because child processes are told their role through them.
                var mainArgs = new CefMainArgs(args);
                var app = new Xilium.CefGlue.Client.DemoApp();

                // ..and execute: it will returns only after 
                // browser application is closed, or immediatly in case if 
                // this executable instance is one of the child processes 
                var exitcode = CefRuntime.ExecuteProcess(mainArgs, app);
                // -1 means this is the main browser process. Any other value means a child process
                // has already finished its work, so Main returns without building any UI.
                if (exitcode != -1) return;

                var settings = new CefSettings();
                // With a multi-threaded message loop, CEF pumps its own messages on a separate
                // thread, so Application.Run later keeps ownership of this STA thread.
                settings.MultiThreadedMessageLoop = true;

                settings.LogSeverity = CefLogSeverity.Disable;
                settings.LogFile = "CefGlue.log";

                CefRuntime.Initialize(mainArgs, settings, app);
            }
            catch (Exception e)
            {
                // A CEF setup failure is only logged; startup goes on without the embedded browser
                // being initialised.
                LogHelper.WriteLog(e.ToString());
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            //初始化皮肤颜色
            FrmSkin _frmSkin = new FrmSkin();
            // The instance is created and disposed before the static skin colours are read; those
            // colours are copied into the NaviActive globals.
            _frmSkin.Dispose();
            GlobalColors.NaviActiveBackColor = FrmSkin.StaticSkinPrimaryColor;
            GlobalColors.NaviActiveForeColor = FrmSkin.StaticSkinPrimaryForeColor;

            // ThreadException covers exceptions raised on the Windows Forms UI thread, while the
            // AppDomain handler below catches unhandled exceptions from any other thread.
            Application.ThreadException += new ThreadExceptionEventHandler(LogHelper.AppThreadException);

            //防止异常关闭客户端托管exe进程没有关闭
            Application.DoEvents();
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(LogHelper.AppDomainUnhandledException);

            //检查是否注册 
            var isRegistered = DsoframerRegisterHelper.IsRegistered();
            if (!isRegistered)
            {
                // Registration is tried only when the check reports the control as missing. If it
                // fails, a message box is shown and Main returns before the mutex is ever created.
                var isregister = DsoframerRegisterHelper.Register("dsoframer.ocx");
                if (!isregister)
                {
                    MessageBox.Show("自动注册dsoframer.ocx组件失败，请您到安装目录手动注册", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            //进程检测
            bool bCreateNew = true;
            bool bFirst;
            // The mutex is named after ProductName and owned at creation; bFirst is false when
            // another running instance already created a mutex with that name.
            Mutex myMutex = new Mutex(bCreateNew, Application.ProductName, out bFirst);
            if (false == bFirst)
            {
                // No message loop is running yet, so the return that follows is what actually ends
                // this second instance.
                Application.Exit();
                return;
            }
            else
            {
                //license验证
                if (SettingConfig.SystemConfigManager().GetAppSettingsIsCheckLicense())
                {
                    String strMsg = string.Empty;
                    // Only a result of DialogResult.No from the licence form stops startup; any
                    // other dialog result lets it carry on.
                    bool result = LicenseHelper.JugeIsHaveEffectiveLicense("TBGJ", ref strMsg);
                    if (result == false)
                    {
                        License.FrmLicense frm = new License.FrmLicense("TBGJ");
                        if (frm.ShowDialog() == DialogResult.No)
                        {
                            return;
                        }
                    }
                }


                SettingConfig.SystemConfigManager();
                if (!SettingConfig.SystemConfigManager().GetAppSettingsEnviromentIsChecked())
                {
                    // This check runs only until it has passed once. An OK result stores the flag
                    // so later starts skip it, and any other result exits.
                    FrmMainNew frmMainNew = new EnvironmentalMonitoringTool.FrmMainNew();
                    frmMainNew.SuccessAutoOkClose = true;
                    if (frmMainNew.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        SettingConfig.SystemConfigManager().SetAppSettingsEnviromentIsChecked(true);
                    }
                    else
                    {
                        Application.Exit();
                        return;
                    }
                }

                //有网没网都要填1
                SettingConfig.SystemConfigManager().SaveIsOffLine(false);

                IMemberShip membership = null;
                // The membership implementation is loaded from its assembly-qualified type name
                // and kept in Consts.MembershipApp so other code can use the same instance.
                membership = SmartPluginLoader.GetMembership("WELRITEC.Membership.Membership, WELRITEC.Membership");
                Consts.MembershipApp = membership;

                AutoLogon(membership);
                // Keeps the mutex reachable until AutoLogon returns, that is, until the main form
                // closes. Without it the mutex could be collected while the app runs, and a second
                // instance would then get bFirst true.
                GC.KeepAlive(myMutex);
            }

        }


        /// <summary>
        /// Tries remembered-account sign-in first and falls back to the login dialog. Both paths
        /// run FrmMainHN through Application.Run, so this call blocks until the main form closes,
        /// and any exception is only logged.
        /// </summary>
        private static void AutoLogon(IMemberShip membership)
        {
            try
            {
              
                List<WELRITEC.BaseModel.User.UserInfo> userlist = new List<BaseModel.User.UserInfo>();
                userlist = Membership.Membership.MembershipProvider.GetHistoryLoginUserList();
                if (userlist.Count > 0)
                {
                    // Only a user flagged both as the last login and for auto login, with the
                    // literal string "true" in each, is attempted. The first such user whose login
                    // succeeds wins.
                    foreach (WELRITEC.BaseModel.User.UserInfo user in userlist)
                    {
                        if (!string.IsNullOrEmpty(user.IsLastLoginAccount)
                            && user.IsLastLoginAccount == "true")
                        {
                            if (!string.IsNullOrEmpty(user.IsAutoLogin)
                                && user.IsAutoLogin == "true")
                            {
                                // The stored password gets an "enc:" prefix, so a stored "abc" is
                                // passed as "enc:abc".
                                string encryptpassword = "enc:" + user.LoginAccountPassword;

                                if (membership.NoFormLogin(user.LoginAccount, encryptpassword))
                                {
                                    var error = string.Empty;
                                    // The default organisation and role are switched to the role
                                    // named "代理机构". If no role has that name, Find returns null,
                                    // the Id access throws, and the outer catch logs it without
                                    // opening a main form.
                                    bool istrue = Membership.Membership.MembershipProvider.ChangeDefaultOrgOrRolRest(
                                   membership.LoginAccount.AccessToken,
                                           membership.LoginDetails.Tuser.UserName,
                                           membership.LoginAccount.LoginAccountPassword,
                                           membership.LoginDetails.Torganization.Id,
                                           membership.LoginDetails.TRoleList.Find(p => p.RoleName == "代理机构").Id,
                                           ref error);
                                    // The return stops the loop, so no other remembered user is
                                    // tried after a successful auto login.
                                    Application.Run(new FrmMainHN());
                                    return;
                                }
                            }
                        }
                    }
                }

                // Reached when no history entry qualifies or every auto-login attempt failed.
                FrmLoginToGALVOBEX loginDialog = new Membership.FrmLoginToGALVOBEX(BaseModel.DisplayModel.Logon);
                if (loginDialog.ShowDialog() == DialogResult.Yes)
                {
                    if (membership.LoginDetails.TRoleList != null)
                    {
                        if (membership.LoginDetails.TRoleList.Count > 0)
                        {
                            var error = string.Empty;
                            // If no role has RoleCode "11", roleId stays empty and the role-change
                            // call still runs with it.
                            var trole = membership.LoginDetails.TRoleList.FirstOrDefault(x => x.RoleCode == "11");

                            var roleId = string.Empty;
                            if (trole != null)
                                roleId = trole.Id;

                            bool istrue = Membership.Membership.MembershipProvider.ChangeDefaultOrgOrRolRest(
                               membership.LoginAccount.AccessToken,
                                       membership.LoginDetails.Tuser.UserName,
                                       membership.LoginAccount.LoginAccountPassword,
                                       membership.LoginDetails.Torganization.Id,
                                       roleId,
                                       ref error);
                        }
                    }
                    // The main form runs after any Yes result from the dialog, whether or not the
                    // role list was present.
                    Application.Run(new FrmMainHN());

                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.ToString());
            }
        }


        /// <summary>
        /// Counts running processes whose name equals ProductName, so a count of 2 or more means at
        /// least one other copy besides this one. Yes kills one other copy and continues, while No
        /// brings the other copies' windows forward and exits.
        /// </summary>
        private static void SingleCheck()
        {
            List<Process> listProcess = new List<Process>(Process.GetProcesses());
            var plist = listProcess.FindAll(x => x.ProcessName.Equals(Application.ProductName));
            if (plist.Count >= 2)
            {
                DialogResult isClosePlatformProcess = MessageBox.Show(string.Format("招标管家已经在运行,是否关闭重新启动"), "提示", MessageBoxButtons.YesNo);
                if (isClosePlatformProcess == DialogResult.Yes)
                {
                    OpenFileBeforeCheck();
                }
                else
                {
                    try
                    {
                        //跳转已打开暨平台进程
                        Process[] processs = Process.GetProcesses();
                        Process cp = Process.GetCurrentProcess();
                        foreach (var p in processs)
                        {
                            if (p.ProcessName.Equals(Application.ProductName))
                            {
                                if (p.Id != cp.Id)
                                {
                                    // MainWindowHandle is zero for a process with no visible main
                                    // window; the handle is passed on without being checked.
                                    SwitchToThisWindow(p.MainWindowHandle, true);
                                }
                            }
                        }
                    }
                    catch (Exception e1)
                    {
                        string t = e1.Message;
                    }

                    // Exits with code 0 even when switching windows threw, since that exception is
                    // swallowed above.
                    Environment.Exit(0);
                }

            }
        }

        //打开文件之前检查
        private static void OpenFileBeforeCheck()
        {
            try
            {
                //检查程序进程是否已经打开
                //查询项目进程
                Process[] processs = Process.GetProcesses();
                Process cp = Process.GetCurrentProcess();


                foreach (var p in processs)
                {
                    if (p.ProcessName.Equals(Application.ProductName))
                    {
                        if (p.Id != cp.Id)
                        {
                            // The break means only the first other matching process found is
                            // killed, even if several are running.
                            p.Kill();
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures such as access being denied while killing a process are swallowed here,
                // and the caller carries on.
                string str = ex.Message;
            }




        }

    }
}
