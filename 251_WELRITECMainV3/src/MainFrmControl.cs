/*
 * Links the main window to the rest of the application. It holds the main form, the panel that
 * hosts embedded plugins and the signed-in member, and it carries out the menu actions: options,
 * about, feedback, update check, plugin launch, network check and login activity logging. The
 * update path reads the local version from version.client, asks the base service for the server
 * version, compares the two with IsServerVersionNewer, and starts the upgrader executable when the
 * server version is newer. The two static service instances are created once, the first time the
 * class is used, and every instance shares them. MainForm and MainPanel must be set before dialogs
 * are given an owner or plugins are embedded.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using WELRITEC.AppFrame;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseService;
using WELRITEC.BaseService.Model;
using WELRITEC.MainV3.SettingMenu;
using WELRITEC.FrmMessageBox;
using EnvironmentalMonitoringTool;
using License;
using ProblemFeedback;
using WELRITEC.Membership;
using SettingConfig = WELRITEC.BaseLibrary.SettingConfig;
using Application = WELRITEC.BaseLibrary.Application;

namespace WELRITEC.MainV3
{
    /// <summary>
    /// The version helpers are static and need no instance. Every other member depends on the form,
    /// panel and member that the caller assigns.
    /// </summary>
    public class MainFrmControl
    {

        #region 业务变量

        /// <summary>
        /// 基础业务接口实例
        /// </summary>
        static IBaseService _baseService = BaseServiceFactory.GetBaseService();

        /// <summary>
        /// 工具业务接口实例
        /// </summary>
        static ToolService.IToolService _toolService = ToolService.ToolServiceFactory.GetToolService();

        /// <summary>
        /// 是否关闭程序
        /// </summary>
        public static bool IsMainClose = false;
        #endregion

        #region UI

        #region 属性
        /// <summary>
        /// 主窗体
        /// </summary>
        private Form mainForm;
        /// <summary>
        /// 主窗体
        /// </summary>
        public Form MainForm
        {
            get
            {
                return mainForm;
            }
            set
            {
                mainForm = value;
            }
        }
        /// <summary>
        /// 主界面的面板
        /// </summary>
        private Panel mainPanel;

        /// <summary>
        /// 主界面的面板
        /// </summary>
        public Panel MainPanel
        {
            get
            {
                return mainPanel;
            }
            set
            {
                mainPanel = value;
            }
        }

        //菜单及工具条
        private ToolStrip mainToolStrip;
        private ToolStripMenuItem mainMenuStrip;

        /// <summary>
        /// 用户成员的信息
        /// </summary>
        public IMemberShip MainMemberShip
        {
            get
            {
                return _membership;
            }
            set
            {
                _membership = value;
            }
        }
        /// <summary>
        /// This stays null until the caller assigns it, and OpenOption passes it to FrmOption as it
        /// is.
        /// </summary>
        private IMemberShip _membership = null;
         
        #endregion

        #region 实现方法

        /// <summary>
        /// 刷新加载的插件
        /// </summary>
        public void Refresh()
        {
            // The directory is assigned to the loader before Refresh, so the reload scans the
            // current plugins path.
            string path = Application.GetApplicationResPluginsPath();//获取插拨目录路径
            SmartPluginLoader.PluginsBaseDirectory = path;

            //重新加载所有的插件
            SmartPluginLoader.Refresh();
        }

        /// <summary>
        /// 终端监测工具 - 选项
        /// </summary>
        public void OpenOption()
        {
            // ShowDialog blocks until the option window closes. Passing mainForm makes it the
            // owner, and ShowInTaskbar false keeps the dialog off the taskbar.
            FrmOption opt = new FrmOption(MainMemberShip);
            opt.ShowInTaskbar = false;
            opt.ShowDialog(mainForm);
        }


        /// <summary>
        /// 终端监测工具 - 选项（不带模块所有者）
        /// </summary>
        public void OpenOptionWithoutOwner()
        {
            FrmOption opt = new FrmOption(MainMemberShip);
            opt.ShowInTaskbar = false;
            opt.ShowDialog(mainForm);
        }

        /// <summary>
        /// 终端监测工具 -检测升级
        /// </summary>
        public void OpenCheckUpdate()
        {
            try
            {

                // CheckUpdateFromRENTENO returns false both when the versions match and when the
                // check throws, so either case leads to the "already up to date" message.
                if (CheckUpdateFromRENTENO())
                {
                    // The upgrader is looked for in the application startup root, and its working
                    // directory is then set to that same folder.
                    string fileName = Path.Combine(Application.GetApplicationStartupRootPath(), "NetUpgrade.exe");

                    if (System.IO.File.Exists(fileName))
                    {
                        System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo(fileName);
                        psi.WorkingDirectory = System.IO.Path.GetDirectoryName(fileName);
                        //给NetUpgrade.exe传参数
                        psi.Arguments = "  /launchstart /2";
                        // Process.Start returns without waiting, so the main program keeps running
                        // while the upgrader starts.
                        System.Diagnostics.Process.Start(psi);  //打开NetUpgrade.exe
                    }
                    else
                    {
                        FrmMessage.ShowModal("没有找到功能模块!升级模块\n请您卸载投标管家后重新安装.");
                    }
                }
                else
                {
                    FrmMessage.Show("恭喜，您的投标管家已经是最新版本！", "在线升级");
                }
            }
            catch (Exception ex)
            {
                // Any exception from the check or from starting the process is only logged; the
                // user sees nothing.
                Comm.Library.LogHelper.WriteLog("异常", ex);
            }
        }

        /// <summary>
        /// 检查是否有程序升级
        /// </summary>
        /// <returns>是否有程序升级</returns>
        public static bool CheckUpdateFromRENTENO()
        {
            bool flag = false;

            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            try
            {
                // This is an empty string when version.client is missing or unreadable. An empty
                // client version has no "V", so the comparison below then falls to the plain or SP
                // rules.
                string localVersion = GetLocalVersion();
                Comm.Library.LogHelper.WriteLog(localVersion);
                string localVersionNumber = localVersion;

                //从服务获取版本信息
                VersionInfo versionInfo = _baseService.GetToolUpdateVersionInfo("");
                Comm.Library.LogHelper.WriteLog(versionInfo.NewVersion);
                if (versionInfo != null)
                {
                    //从服务获取信息
                    string updateIteam = versionInfo.Describe; //更新点
                    string serverVersion =versionInfo.NewVersion;//服务器版本
                    string serverVersionNumber = versionInfo.NewVersion;

                    // The flag is true only when IsServerVersionNewer decides the server version
                    // is higher.
                    if (IsServerVersionNewer(localVersion, serverVersion))
                        flag = true;
                    else
                        flag = false;
                }
            }
            catch (System.Net.WebException ex)
            {
                // A WebException from the service call is handled exactly like the general case
                // below: it is logged and the result is false.
                Comm.Library.LogHelper.WriteLog("异常", ex);
                flag = false;
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog("异常", ex);
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// 获取本地版本
        /// </summary>
        private static string GetLocalVersion()
        {
            string localVersion = string.Empty;
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            try
            {
                // version.client is read as XML, and the inner text of its Version/Local node is
                // the version string.
                string filePath = System.IO.Path.Combine(Application.GetApplicationStartupRootPath(), "version.client");
                xmlDoc.Load(filePath);
                if (!string.IsNullOrEmpty(xmlDoc.InnerXml))
                {
                    System.Xml.XmlNode xmlUpdateNode = xmlDoc.SelectSingleNode("//Version/Local");
                    // If the node is absent, SelectSingleNode returns null and this line throws.
                    // The catch below turns that into an empty version.
                    localVersion = xmlUpdateNode.InnerXml;
                    System.Xml.XmlNode xmlNodeAppName = xmlDoc.SelectSingleNode("//Version/Application/Name");

                }
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog("异常", ex);
                localVersion = string.Empty;
            }
            return localVersion;
        }

        /// <summary>
        /// 检查服务器是否有新版本可供升级
        /// </summary>
        /// <param name="clientVersion">客户端版本</param>
        /// <param name="serverVersion">服务器版本</param>
        /// <returns>服务器是否有新版本</returns>
        public static bool IsServerVersionNewer(string clientVersion, string serverVersion)
        {
            // The letter "V" (case-sensitive) picks the scheme. If both versions have it, they are
            // split into master and SP parts. If only the server has it, the result is true. If
            // only the client has it, the result is false. If neither has it, both are compared as
            // System.Version.
            string cMasterVersion = "";
            string sMasterVersion = "";
            string cMinorVersion = "";
            string sMinorVersion = "";
            if (serverVersion.Contains("V"))
            {
                if (clientVersion.Contains("V"))
                {
                    GetMasterAndMinorVersion(clientVersion, ref cMasterVersion, ref cMinorVersion);
                    GetMasterAndMinorVersion(serverVersion, ref sMasterVersion, ref sMinorVersion);
                    // With equal masters only the SP numbers decide, e.g. "V1.0SP5" vs "V1.0SP7"
                    // gives true; a missing server SP gives false, a missing client SP alone gives true.
                    if (cMasterVersion.Trim().Equals(sMasterVersion.Trim()))
                    {
                        // With equal masters, only the SP numbers decide. For example, "V1.0SP5"
                        // against "V1.0SP7" gives true.
                        if (sMinorVersion.Equals(string.Empty)) return false;
                        else if (cMinorVersion.Equals(string.Empty)) return true;
                        else
                            return CompareVersionsNewMethod(cMinorVersion.Trim(), sMinorVersion.Trim());
                    }
                    else
                    {
                        // With different masters, the SP parts are ignored. For example, "V1.0SP9"
                        // against "V1.1" compares "1.0" with "1.1" and gives true.
                        if (cMasterVersion.Equals(string.Empty) || sMasterVersion.Equals(string.Empty)) return false;
                        else return CompareVersionsOldMethod(cMasterVersion, sMasterVersion);
                    }
                }
                else
                {
                    return true;
                }
            }
            else
            {
                if (clientVersion.Contains("V"))
                {
                    return false;
                }
                else
                {
                    return CompareVersionsOldMethod(clientVersion, serverVersion);
                }
            }
        }

        /// <summary>
        /// 拆分版本号
        /// </summary>
        /// <param name="clientVersion">客户端版本号</param>
        /// <param name="cMasterVersion">主系列号</param>
        /// <param name="cMinorVersion">子系列号</param>      
        private static void GetMasterAndMinorVersion(string clientVersion, ref string cMasterVersion, ref string cMinorVersion)
        {
            // The first character is dropped, on the assumption that it is the V, and the rest is
            // split at the first "SP" or "sp". For example, "V1.0SP5" gives master "1.0" and minor
            // "5".
            if (clientVersion.IndexOf("SP") > -1 || clientVersion.IndexOf("sp") > -1)
            {
                // Uppercase is checked first, so "SP" decides when both spellings occur.
                if (clientVersion.IndexOf("SP") > -1)
                {
                    cMasterVersion = clientVersion.Substring(1, clientVersion.IndexOf("SP") - 1).Trim();
                    cMinorVersion = clientVersion.Substring(clientVersion.IndexOf("SP") + 2).Trim();
                }
                else
                {
                    cMasterVersion = clientVersion.Substring(1, clientVersion.IndexOf("sp") - 1).Trim();
                    cMinorVersion = clientVersion.Substring(clientVersion.IndexOf("sp") + 2).Trim();
                }
            }
            else
            {
                // With no SP part, the minor value stays as the caller passed it, which is the
                // empty string in IsServerVersionNewer.
                cMasterVersion = clientVersion.Substring(1).Trim();
            }
        }

        /// <summary>
        /// 比较程序版本（旧方法 - 类型：V1.0.0.0）
        /// </summary>
        /// <param name="clientVersion">客户端程序版本</param>
        /// <param name="serverVersion">服务器端程序版本</param>
        private static bool CompareVersionsOldMethod(string clientVersion, string serverVersion)
        {
            // Version needs two to four numeric parts, so a lone "1" throws. A part that is not
            // given counts as lower than zero: server "1.0.0" against client "1.0" gives true.
            Version sVersion = new Version(serverVersion);
            Version cVersion = new Version(clientVersion);
            if (sVersion > cVersion)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 比较程序版本（新方法 - 类型：V1.0：60693）
        /// </summary>
        /// <param name="clientVersion">客户端程序次系列版本</param>
        /// <param name="serverVersion">服务器端程序次系列版本</param>
        private static bool CompareVersionsNewMethod(string clientVersion, string serverVersion)
        {
            // Both parts are compared as integers, so "10" beats "9". Text with anything other
            // than digits, such as "5a", makes int.Parse throw a FormatException.
            int sVersion = int.Parse(serverVersion);
            int cVersion = int.Parse(clientVersion);
            if (sVersion > cVersion)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        ///  问题反馈
        /// </summary>
        public void ProblemFeedback()
        {
            // The using block disposes the feedback form once ShowDialog returns. No owner is
            // passed to it.
            using (ProblemFeedback.FrmMain frm = new ProblemFeedback.FrmMain())
                frm.ShowDialog();
        }

        /// <summary>
        /// 打开关于窗口
        /// </summary>
        public void OpenAbout()
        {
            // The About box is centered on the screen, not on the main form, and it is disposed
            // once it closes.
            using (FrmAbout frm = new FrmAbout())
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// 打开插件入口
        /// </summary>
        /// <param name="entry">插件入口</param>
        /// <param name="membership">身份信息</param>
        public void OpenPlugin(ISmartPlugin entry, IMemberShip membership)
        {


            // A null entry does nothing. Otherwise Mount receives the host API and the membership,
            // and the plugin is launched only when Mount returns true.
            bool result = false;


            if (entry == null)
            {
            }
            else
            {

                // 挂接
                if (entry != null)
                {
                    result = entry.Mount(PluginHostContext.API, membership);
                }

                // 加载
                if (result)
                {
                    // AsForm plugins show themselves when launched. AsUserControl plugins have
                    // MainControl placed in mainPanel before Launch runs.
                    switch (entry.LaunchMode)
                    {
                        case SmartPluginLaunchMode.AsForm:
                            entry.Launch();
                            break;
                        case SmartPluginLaunchMode.AsUserControl:
                            EmbedControl(entry.MainControl, mainPanel);
                            entry.Launch();
                            break;
                        default:
                            MessageBox.Show("无法识别的插件");
                            break;
                    }
                }
                else
                {
                    // A failed mount shows a warning that includes the plugin's own name.
                    string message = string.Format("启动插件{0}失败", entry.GetPluginName());
                    MessageBox.Show(message, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// 挂载插件
        /// </summary>
        /// <param name="entry">插件入口</param>
        /// <param name="membership">身份信息</param>
        public void MountPlugin(ISmartPlugin entry, IMemberShip membership)
        {
            // The plugin is mounted but not launched, and the result of Mount leads to no further
            // action.
            bool result = false;
            if (entry == null)
            {

            }
            else
            {
                if (entry != null)
                {
                    result = entry.Mount(PluginHostContext.API, membership);
                }
            }

        }

        /// <summary>
        /// 用于检测网络环境
        /// </summary>
        public bool CheckIsNetWorking()
        {
            PingReply pingReply;
            // Ping.Send needs a host name or IP address. A name that cannot be resolved makes Send
            // throw a PingException instead of returning a failed status.
            string url = SettingConfig.SystemConfigManager().GetServiceUrl();
            using (Ping ping = new Ping())//定义一个ping对象用来检测网络
                pingReply = ping.Send(url); //测试服务地址的ping
            if (pingReply.Status != IPStatus.Success)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion

        #region 内部方法

        /// <summary>
        /// 内嵌窗体到指定的控件
        /// </summary>
        /// <param name="control">要内嵌的控件</param>
        /// <param name="parentControl">目标控件</param>
        private void EmbedControl(Control control, Control parentControl)
        {
            // A Form must stop being top-level before it can be given a parent control; WinForms
            // rejects adding a top-level control as a child.
            if (control is Form)
            {
                ((Form)control).TopLevel = false;
                ((Form)control).FormBorderStyle = FormBorderStyle.None;
            }
            // Only one embedded view shows at a time. The others stay in the panel, hidden: Mono destroys
            // the windows of a control taken out of its parent (Windows keeps them), and a page whose
            // windows are made again loses the stacking order of its children and raises Load again.
            foreach (Control shown in parentControl.Controls)
            {
                // This also hides the control being embedded if it is already in the panel; the
                // steps below make it visible again.
                shown.Visible = false;
            }
            // Docking to Fill after setting the parent makes the view take up the whole panel.
            control.Parent = parentControl;
            control.Dock = DockStyle.Fill;
            control.Visible = true;
        }

        /// <summary>
        /// Shows a control without blocking, and only when it is a Form; other controls are
        /// ignored. Errors are logged, and a message box is then shown.
        /// </summary>
        private void PopupControl(Control control)
        {
            try
            {
                if (control is Form)
                {
                    ((Form)control).Show();
                }
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog("", ex);
                MessageBox.Show("Test");
            }
        }
        #endregion

        #endregion

        #region 数据库的接口

        /// <summary>
        /// 记录用户的登入、登出状态
        /// </summary>
        /// <param name="activityType">活动类型：0.登录 1.退出 2. 启动 3. 在线升级</param>
        public void UserLoginOrLogout(string activityType)
        {

            //获取本地的硬盘ID进行编码存储，处理掉失败的情况
            string BaseBoardDisklicensecode = Comm.Library.SystemUtils.SystemInfo.GetBaseBoardDiskId();
            // If any hardware query throws, the value set above, which holds the board ID only, is
            // kept.
            try
            {
                BaseBoardDisklicensecode = Comm.Library.SystemUtils.SystemInfo.GetBaseBoardDiskId() + Comm.Library.SystemUtils.SystemInfo.GetMACId() + Comm.Library.SystemUtils.SystemInfo.GetMainHardDiskId();
            }
            catch { }
            // Only this MD5 hash of the combined IDs is sent to the service, never the raw IDs.
            BaseBoardDisklicensecode = LicenseHelper.StrToMD5(BaseBoardDisklicensecode);

            string loginAccount = null;
            string orgCode = null;
            string companyName = null;
            string departmentCode = null;
            string depName = null;


            //获取用户账号、用户的机构编号
            if (WELRITEC.MainV3.Common.Consts.MembershipApp.LoginAccount != null)
            {
                // The account, organization and company are filled only when a login account
                // exists; otherwise they are sent as null, as the department fields always are.
                loginAccount = WELRITEC.MainV3.Common.Consts.MembershipApp.LoginAccount.LoginAccount;
                orgCode = WELRITEC.MainV3.Common.Consts.MembershipApp.LoginAccount.OrgCode;
                companyName = WELRITEC.MainV3.Common.Consts.MembershipApp.LoginAccount.CompanyName;
            }
            string platFormType = SettingConfig.SystemConfigManager().GetAppSettingsPlatformType();
            string appName = "TBGJwin";
            // This is the same version.client value the update check uses, and it is empty when
            // that file cannot be read.
            string versionNo = GetLocalVersion();
            string osVersion = Environment.OSVersion.VersionString;

            string desc = "";

            // desc starts empty and is passed by ref so the service can write a description into
            // it.
            _toolService.UserLoginOrLogout(BaseBoardDisklicensecode, loginAccount, platFormType, appName, versionNo, osVersion, activityType, orgCode, companyName, departmentCode, depName, ref desc);
        }
        #endregion
    }
}
