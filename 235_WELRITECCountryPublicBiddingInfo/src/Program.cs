/*
 * Starts a single-instance Windows Forms application and runs it until the main window closes.
 * Main installs global exception handlers and takes a mutex named after the product, so a second
 * copy exits. It then shows the environment-check and default-platform dialogs when their saved
 * settings are missing, and loads the Aspose.Words license. Finally it opens the main form,
 * passing the first command-line argument when one is given. AutoLogin runs the main form, then
 * tries a silent login with the saved credentials of the last-used account.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;
using Aspose.Words;
using Comm.Library;
using WELRITEC.Membership;
using WELRITEC.PublicBiddingInfoService;
using EnvironmentalMonitoringTool;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.User;

namespace WELRITEC.CountryPublicBiddingInfo
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.ThreadException += new ThreadExceptionEventHandler(LogHelper.AppThreadException); //Windows窗体应用程序中未处理异常的全局异常处理
            Application.DoEvents();
            // This handler receives exceptions thrown on any thread, including ones that
            // ThreadException does not cover.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(LogHelper.AppDomainUnhandledException);//非Windows窗体应用
            bool runone = true;
            bool iscreated;
            // With initiallyOwned true, iscreated comes back false when another process already
            // created a mutex with this name, and this instance then ends without showing a
            // window.
            Mutex mutex = new Mutex(runone, Application.ProductName, out iscreated);
            if (iscreated == false)
                Application.Exit();
            else
            {
                SettingConfig.SystemConfigManager();
                GlobalTimer.GlobalTimer.StartServerTime();

                // The check dialog appears only until a successful run is saved, and the flag is
                // stored only on an OK result, so a cancelled check shows again on the next
                // launch.
                if (!SettingConfig.SystemConfigManager().GetAppSettingsEnviromentIsChecked())
                {
                    FrmMainNew frmcheckenviroment = new FrmMainNew();
                    frmcheckenviroment.SuccessAutoOkClose = true;
                    if (frmcheckenviroment.ShowDialog() == DialogResult.OK)
                    {
                        SettingConfig.SystemConfigManager().SetAppSettingsEnviromentIsChecked(true);
                    }
                    else
                    {
                        Application.Exit();
                        return;
                    }
                }
                //判断是否设置了默认平台
                if (!SettingConfig.SystemConfigManager().GetIsSettingDefaultPlatform())
                {
                    WELRITEC.CountryPublicBiddingInfo.Views.MainForm.FrmSetPlatform frmsetplatform = new Views.MainForm.FrmSetPlatform();
                    // Any result other than OK, such as closing the dialog, ends startup here.
                    if (!(frmsetplatform.ShowDialog() == DialogResult.OK))//未设置订单平台则直接退出
                    {
                        Application.Exit();
                        return;
                    }
                }

                Aspose.Words.License license = new Aspose.Words.License();
                // The license is applied only when Aspose.Words is not already licensed.
                if (license.IsLicensed == false) license.SetLicense("Aspose.Words.lic");

                WELRITEC.CountryPublicBiddingInfo.Views.MainForm.FrmMain FrmMain = null;
                // Only args[0] is used; any further arguments are ignored.
                if (args!=null && args.Length!=0)
                {
                    FrmMain = new Views.MainForm.FrmMain(args[0]);//双击系统文件启动软件
                }
                else
                {
                    FrmMain = new Views.MainForm.FrmMain();
                }
                FrmMain.StartPosition = FormStartPosition.CenterScreen;
                Application.Run(FrmMain);
                // Keeping the mutex reachable until Run returns stops it from being collected and
                // its name freed while the window is still open.
                GC.KeepAlive(mutex);
            }
        }

        //登录状态检测
        static void AutoLogin(IMemberShip membership)
        {
            // Application.Run blocks, so the login history is read only after this first main form
            // has closed.
            WELRITEC.CountryPublicBiddingInfo.Views.MainForm.FrmMain FrmMain = new Views.MainForm.FrmMain();
            FrmMain.StartPosition = FormStartPosition.CenterScreen;
            System.Windows.Forms.Application.Run(FrmMain);
            List<UserInfo> listResult = null;
            UserInfo objUserInfo = null;
            listResult = WELRITEC.Membership.Membership.MembershipProvider.GetHistoryLoginUserList();
            // A null or empty history means there is no account to log in, so nothing more
            // happens.
            if (listResult == null || listResult.Count == 0)
            {
                return;
            }
            else
            {
                foreach (UserInfo item in listResult)
                {
                    // Only the first entry marked as the last-login account is used; the break
                    // below ends the loop after it, even when auto-login is off or the login
                    // fails.
                    if (item.IsLastLoginAccount != null && item.IsLastLoginAccount.Equals("true"))
                    {
                        objUserInfo = item;
                        if (objUserInfo.IsAutoLogin != null && objUserInfo.IsAutoLogin.Equals("true"))
                        {
                            // The saved password is passed to NoFormLogin with the "enc:" prefix
                            // added in front.
                            string encpassword = @"enc:" + objUserInfo.LoginAccountPassword;
                            if (membership.NoFormLogin(objUserInfo.LoginAccount, encpassword))
                            {
                                // After a successful login a fresh main form is created and run,
                                // and it blocks again until it is closed.
                                FrmMain = new Views.MainForm.FrmMain();
                                FrmMain.StartPosition = FormStartPosition.CenterScreen;
                                System.Windows.Forms.Application.Run(FrmMain);
                                return;
                            }
                        }
                        break;
                    }
                }
            }
        }
    }
}
