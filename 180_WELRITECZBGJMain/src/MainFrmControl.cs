using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using WELRITEC.AppFrame;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.User;
using WELRITEC.Membership;
using WELRITEC.PublicBiddingInfoService;
using WELRITEC.PublicBiddingInfoService.Model;
using WELRITEC.ProjectManage.FrmMarkBasic;
using WELRITEC.ProjectManageService.Model;
using WELRITEC.Res.Navigation;
using WELRITEC.UserService;
using WELRITEC.ZBGJMain.Common.Consts;
using WELRITEC.ProjectManage;
using WELRITEC.ProjectManageService;
using ZBGJ_MASTER;
using EnvironmentalMonitoringTool;
using WELRITEC.BaseService;
using WELRITEC.BaseService.Model;

namespace WELRITEC.ZBGJMain
{
    /// <summary>
    /// 主框架控件
    /// </summary>
    public class MainFrmControl
    {
        #region 属性
        private System.Windows.Forms.Form mainForm;
        private Panel mainPanel;
        private ToolStrip mainToolStrip;
        private ToolStripMenuItem mainMenuStrip;
        

        /// <summary>
        /// 主窗体
        /// </summary>
        public Form MainForm
        {
            get { return mainForm; }
            set { mainForm = value; }
        }

        /// <summary>
        /// 主面板
        /// </summary>
        public Panel MainPanel
        {
            get { return mainPanel; }
            set { mainPanel = value; }
        }

        /// <summary>
        /// 当前登录的总账户
        /// </summary>
        public IMemberShip MainMemberShip
        {
            get { return _membership; }
            set { _membership = value; }
        }
        #endregion

        #region 字段
        /// <summary>
        /// 当前登录的总账户
        /// </summary>
        private IMemberShip _membership = null;

        /// <summary>
        /// 用户接口
        /// </summary>
        private IUserService _userService = UserServiceFactory.GetUserService();
        private IProjectManageService _projectManageService = ProjectManageServiceFactory.GetProjectService();
       private IPublicBiddingInfoService _projectService;
        #endregion

        #region 方法
        #region refresh
        /// <summary>
        /// 刷新菜单列表树信息
        /// </summary>
        public void Refresh()
        {
            //刷新菜单插件
            string pluginsPath = WELRITEC.BaseLibrary.Application.GetApplicationResPluginsPath();
            SmartPluginLoader.PluginsBaseDirectory = pluginsPath;
            SmartPluginLoader.Refresh();
        }

        #endregion

        #region 系统设置
        /// <summary>
        /// 系统设置
        /// </summary>
        public void OpenOption()
        {
            // ShowDialog blocks until the options form closes. Owning it by mainForm keeps it
            // above the main window, and it gets no taskbar button.
            FrmOption frmOption = new FrmOption(MainMemberShip);
            frmOption.ShowInTaskbar = false;
            frmOption.ShowDialog(mainForm);
        }

        /// <summary>
        /// 系统设置
        /// </summary>
        public void OpenOptionWithoutOwner()
        {
            FrmOption frmOption = new FrmOption(MainMemberShip);
            frmOption.ShowInTaskbar = false;
            frmOption.ShowDialog(mainForm);
        }
        #endregion

        #region 检查升级
        /// <summary>
        /// 检查更新菜单按钮
        /// </summary>
        public void OpenCheckUpdate()
        {
            try
            {
                // False also comes back when the check itself fails, because errors are logged
                // inside. The "already latest" message below is shown in that case too.
                bool putComplete = CheckUpdateFromRENTENO();
                if (putComplete)
                {
                    //运行更新
                    ProcessStartInfo updateprocess = new ProcessStartInfo("NetUpgrade.exe");
                    //启动应用程序的初始目录。
                    updateprocess.WorkingDirectory = Path.GetDirectoryName("NetUpgrade.exe");
                    //从应用程序启动参数
                    updateprocess.Arguments = "  /launchstart /2";
                    // Process.Start returns once the updater has been launched. This method
                    // neither waits for it nor closes the shell.
                    Process.Start(updateprocess);
                }
                else
                {
                    FrmMessage.Show("恭喜，您的招标管家已经是最新版本！", "在线升级", FrmMessageType.Info);
                }
            }
            catch (Exception updateErr)
            {
                // Only a failure to start the updater or to show the message reaches here.
                // Failures of the version check are handled inside CheckUpdateFromRENTENO.
                Comm.Library.LogHelper.WriteLog("异常", updateErr);
            }
        }

        /// <summary>
        /// 基础服务接口
        /// </summary>
        static IBaseService _baseService = BaseServiceFactory.GetBaseService();
        /// <summary>
        /// Returns true only when the server reports a version newer than the one in
        /// version.client. A null VersionInfo gives false. Any exception, including a malformed
        /// version string, is logged and also gives false.
        /// </summary>
        public static bool CheckUpdateFromRENTENO()
        {
            bool updateFlag = false;
            XmlDocument clientXmldoc = new XmlDocument();
            try
            {
                //1：获取客户端的版本对应好
                string localVersion = GetLocalVersion();
                Comm.Library.LogHelper.WriteLog(localVersion);
                string clientversion= localVersion;
                //2：获取服务端版本信息 
                string serverDesc = null;
                WELRITEC.BaseService.Model.VersionInfo versionInfo = _baseService.GetToolUpdateVersionInfo("");
                if (versionInfo != null)
                {
                    //版本描述
                    string Describe = versionInfo.Describe;
                    //版本标注
                    string version = versionInfo.NewVersion;
                    //发布时间
                    string UpdateTime = versionInfo.NewVersion;
                    //3：对比服务器上面的版本
                    if (IsServerVersionNewer(localVersion, version))
                    {
                        updateFlag = true;
                    }
                    else
                    {
                        updateFlag = false;
                    }
                }
            }
            catch (WebException wex)
            {
                Comm.Library.LogHelper.WriteLog("异常", wex);
                updateFlag = false;
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog("异常", ex);
                updateFlag = false;
            }
            //4：返回是否存在升级的标注
            return updateFlag;
        }

        /// <summary>
        /// Reads //Version/Local from version.client in the process's current directory, which need
        /// not be the executable's folder. A missing file, bad XML or a missing node throws inside
        /// and becomes an empty string.
        /// </summary>
        private static string GetLocalVersion()
        {
            string localVersion = string.Empty;
            XmlDocument clientXmldoc = new XmlDocument();
            try
            {
                string clientConfigUrl = Environment.CurrentDirectory + Path.DirectorySeparatorChar + "version.client";
                clientXmldoc.Load(clientConfigUrl);
                if (!string.IsNullOrEmpty(clientXmldoc.InnerXml))
                {
                    XmlNode vnode = clientXmldoc.SelectSingleNode("//Version/Local");
                    localVersion = vnode.InnerXml;
                    XmlNode vns = clientXmldoc.SelectSingleNode("//Version/Application/Name");
                }
                else
                {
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
        /// 判断是否存在升级补丁
        /// </summary>
        /// <param name="clientVersion">客户端版本号</param>
        /// <param name="serverVersion">服务端版本号</param>
        /// <returns>存在补丁true,不存在false</returns>
        public static bool IsServerVersionNewer(string clientVersion, string serverVersion)
        {
            // Two formats are accepted. A "V" form such as "V2.1SP3" splits into master "2.1" and
            // service-pack number "3". Plain forms such as "2.1.0" go straight to System.Version.
            // The "V" test is case-sensitive.
            string clientMasterVersion = "";
            string serverMasterVersion = "";
            string clientMinorVersion = "";
            string serverMinorVersion = "";

            // If the server is in V form and the client is not, there is always an update. If the
            // client is in V form and the server is not, there never is one.
            if (serverVersion.Contains("V"))
            {
                if (clientVersion.Contains("V"))
                {
                    GetMasterAndMinorVersion(clientVersion, ref clientMasterVersion, ref clientMinorVersion);
                    GetMasterAndMinorVersion(serverVersion, ref serverMasterVersion, ref serverMinorVersion);

                    // With the same master, only the service-pack numbers decide: V2.1SP3 against
                    // V2.1SP5 gives true. If either side has no SP part its minor stays empty and
                    // the result is false, so V2.1 against V2.1SP1 gives false.
                    if (clientMasterVersion.Trim().Equals(serverMasterVersion.Trim()))
                    {
                        if (clientMinorVersion.Equals(string.Empty) || serverMinorVersion.Equals(string.Empty))
                            return false;
                        else
                            return CompareVersionsNewMethod(clientMinorVersion.Trim(), serverMinorVersion.Trim());
                    }
                    else
                    {
                        // With different masters the service packs are ignored and the masters
                        // compare as System.Version. Client V2.1SP9 against server V2.2 gives
                        // true.
                        if (clientMasterVersion.Equals(string.Empty) || serverMasterVersion.Equals(string.Empty))
                            return false;
                        else
                            return CompareVersionsOldMethod(clientMasterVersion, serverMasterVersion);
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
                    // System.Version compares numerically component by component, so 1.2.10 is
                    // newer than 1.2.9. It throws for an empty string or a single number such as
                    // "2". The caller turns that into "no update", which also covers an empty
                    // local version here.
                    return CompareVersionsOldMethod(clientVersion, serverVersion);
                }
            }
        }

        /// <summary>
        /// Drops the first character as the "V" prefix. Text before "SP" becomes the master and
        /// text after it the minor; upper-case "SP" is checked before lower-case "sp". For example,
        /// "V2.1 SP3" gives "2.1" and "3". Without a marker the minor is left untouched, so callers
        /// pass it in empty.
        /// </summary>
        private static void GetMasterAndMinorVersion(string clientVersion, ref string cMasterVersion, ref string cMinorVersion)
        {
            if (clientVersion.IndexOf("SP") > -1 || clientVersion.IndexOf("sp") > -1)
            {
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
                cMasterVersion = clientVersion.Substring(1).Trim();
            }
        }

        /// <summary>
        /// 传统方式：比较版本
        /// </summary>
        /// <param name="clientVersion">客户端版本号</param>
        /// <param name="serverVersion">服务端版本号</param>
        /// <returns>客户端版本号小于服务端版本号，返回True</returns>
        private static bool CompareVersionsOldMethod(string clientVersion, string serverVersion)
        {
            // Despite the names, vOldXML holds the server version and vNewXML the client version.
            // True means the server is greater.
            var vOldXML = new Version(serverVersion);
            var vNewXML = new Version(clientVersion);

            if (vOldXML > vNewXML)
            {
                return true; //如果服务器版本舍零 版本号大于旧版本号
            }
            else
            {
                return false;
            }
        }

        private static bool CompareVersionsNewMethod(string clientVersion, string serverVersion)
        {
            // Service-pack numbers must be plain integers, and int.Parse throws FormatException
            // otherwise. The comparison is numeric, so SP10 is newer than SP9.
            var nServerVersion = int.Parse(serverVersion);
            var nClientVersion = int.Parse(clientVersion);

            if (nServerVersion > nClientVersion)
            {
                return true; //如果服务器版本舍零 版本号大于旧版本号
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region 关于
        /// <summary>
        /// 关于菜单按钮
        /// </summary>
        public void OpenAbout()
        {
            SettingMenu.FrmAbout frmAbout = new SettingMenu.FrmAbout();
            frmAbout.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            frmAbout.ShowDialog();
        }
        #endregion

        #region 插件相关
        /// <summary>
        /// 主动变色
        /// 关键字菜单变色
        /// </summary>
        public delegate void SetControlStyle();
        public SetControlStyle SetPrjManageNavigationControlSelectedStyle;
        public SetControlStyle SetHomePageNavigationControlSelectedStyle;

        /// <summary>
        /// 打开插件
        /// </summary>
        /// <param name="entry">插件对象</param>
        public void OpenPlugin(ISmartPlugin entry, IMemberShip membership)
        {
            // A null entry does nothing. Mount runs against the shared PluginHostContext.API and
            // must return true before any launch. A failed mount shows a warning naming the
            // plugin.
            bool pluginMountFlag = false;
            if (entry == null) { }
            else
            {
                if (entry != null)
                {
                    pluginMountFlag = entry.Mount(PluginHostContext.API, membership);
                }

                if (pluginMountFlag)
                {
                    switch (entry.LaunchMode)
                    {
                        case SmartPluginLaunchMode.WindowLaunch:
                            entry.Launch();
                            break;
                        case SmartPluginLaunchMode.EmbedLaunch:
                            // Embedded plugins have their MainControl placed in mainPanel before
                            // Launch runs. This replaces whatever the panel held.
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
                    //加入菜单事件的处理
                    string message = string.Format("启动插件{0}失败", entry.GetPluginName());
                    MessageBox.Show(message, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// 打开插件
        /// </summary>
        /// <param name="entry">插件对象</param>
        public void MountPlugin(ISmartPlugin entry, IMemberShip membership)
        {
            // Mounts without launching. The mount result is not reported to the caller.
            bool pluginMountFlag = false;
            if (entry == null) { }
            else if (entry != null)
            {
                pluginMountFlag = entry.Mount(PluginHostContext.API, membership);
            }
        }
        #endregion

        #region 检查联网状态
        /// <summary>
        /// 检查联网
        /// </summary>
        /// <returns></returns>
        public bool CheckIsNetWorking()
        {
            // Ping.Send throws PingException, rather than returning a failed status, when the host
            // cannot be resolved. That exception propagates to the caller.
            System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();
            System.Net.NetworkInformation.PingReply pingReply;
            string baiduURL = SettingConfig.SystemConfigManager().GetServiceUrl();
            pingReply = ping.Send(baiduURL);
            if (pingReply.Status != System.Net.NetworkInformation.IPStatus.Success)
            {
                return false;
            }
            return true;
        }

        #endregion

        #region 内嵌控件到指定父控件中去(不清除之前内嵌内容)
        /// <summary>
        /// 内嵌控件到指定父控件中去(不清除之前内嵌内容)
        /// </summary>
        /// <param name="control">内嵌的控件名称</param>
        /// <param name="parentControl">父控件</param>
        public void EmbedControl(Control control, Control parentControl)
        {
            // A Form must have TopLevel set to false before it can be given a parent control, or
            // WinForms throws.
            if (control is Form)
            {
                ((Form)control).TopLevel = false;
                ((Form)control).FormBorderStyle = FormBorderStyle.None;
            }

            // Removes every existing child, so the parent holds only this control afterwards.
            // Controls.Clear does not dispose the removed controls.
            parentControl.Controls.Clear();

            control.Parent = parentControl;
            control.Dock = DockStyle.Fill;
            control.Visible = true;
            control.BringToFront();
        }

        /// <summary>
        /// 内嵌控件到指定父控件中去(不清除之前内嵌内容/提前不隐藏要添加内容)
        /// </summary>
        /// <param name="control">内嵌的控件名称</param>
        /// <param name="parentControl">父控件</param>
        public void EmbedControlNoClear(Control control, Control parentControl)
        {
            if (control is Form)
            {
                ((Form)control).TopLevel = false;
                ((Form)control).FormBorderStyle = FormBorderStyle.None;
                // Kept hidden while it is re-parented and docked, then shown below.
                control.Visible = false;
            }
            control.BringToFront();
            // Existing children of the parent stay in place, and the new control is added
            // alongside them.
            parentControl.Controls.Add(control);
            control.Dock = DockStyle.Fill;
            control.Visible = true;
        }
        #endregion

        #endregion

        #region 实例
        public static bool IsMainClose = false;

        private static MainFrmControl _instance = null;

        /// <summary>
        /// Created lazily on first access. Later accesses return the same instance.
        /// </summary>
        public static MainFrmControl Manager
        {
            get
            {
                if (_instance == null)
                    _instance = new MainFrmControl();

                return _instance;
            }
        }


        #endregion

        #region 我参与的投标项目
        /// <summary>
        /// Page number and size are sent as decimal strings, and the identity argument is always
        /// empty. The service's error text is not passed back, so callers see only the list and
        /// totalNum.
        /// </summary>
        public List<TenderProjectP> GetMyProjectList(int _currentPageNumber, int _pageSize
           , string searchKey, out string totalNum)
        {

            // A service is fetched from the factory on every call.
            _projectService = PublicBiddingInfoServiceFactory.GetProjectService();
            string strError = string.Empty;


            string acessToken = MembershipAccountInfo.LoginAccount;
               string uniqueFlag = MembershipAccountInfo.LoginAccountPassword;
            string iden = string.Empty;

            List<TenderProjectP> listLugu = _projectService.GetMyProjectList(acessToken,
                  iden, uniqueFlag, _currentPageNumber.ToString(), _pageSize.ToString(), searchKey, out totalNum, out strError);
            return listLugu;
        }
#endregion
        #region 我的待办项目数量
        /// <summary>
        /// Same calling pattern as GetMyProjectList. roleType and projectType are forwarded
        /// unchanged, and the error text is not returned.
        /// </summary>
        public List<TodoProjectInfo> GetMyTodoProjectList(int _currentPageNumber, int _pageSize, string roleType
           , string projectType, out  string totalCount)
        {
            _projectService = PublicBiddingInfoServiceFactory.GetProjectService();
            string strError = string.Empty;


            string acessToken = MembershipAccountInfo.LoginAccount;
              string uniqueFlag = MembershipAccountInfo.LoginAccountPassword;
            string iden = string.Empty;

            List<TodoProjectInfo> listLugu = _projectService.GetMyTodoProjectList(acessToken,
                  iden, uniqueFlag, _currentPageNumber.ToString(), _pageSize.ToString(),
                  roleType, projectType, out totalCount, out strError);
            return listLugu;
        }
        #endregion
        /// <summary>
        /// 通知服务端重新刷新token信息
        /// </summary>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool RefreshAccessToken(out string lInfo)
        {
            lInfo = string.Empty;
            // Without an access token there is nothing to refresh. It returns false without
            // calling the service and leaves lInfo empty.
            if (MembershipAccountInfo == null || MembershipAccountInfo.LoginAccount == null || string.IsNullOrEmpty(MembershipAccountInfo.LoginAccount.AccessToken))
            {
                return false;

            }
            return _userService.RefreshAccessToken(MembershipAccountInfo.LoginAccount.AccessToken, out lInfo);
        }
        #region 标书制作待办
        /// <summary>
        /// 获取标书制作待办的任务列表
        /// </summary>
        /// <param name="tenderNo">投标项目编号(可为空)</param>
        /// <param name="tenderName">投标项目名称(可为空)</param>
        /// <param name="processName">任务名称（可为空）</param>
        /// <param name="pageNo">页数</param>
        /// <param name="pageSize">每页返回数</param>
        /// <param name="totalCount">总数量</param>
        /// <returns></returns>
        public List<RuTask> GetBidTodoList(string tenderNo, string tenderName,
            string processName, int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            // errorMessage is passed on as out, so any value the caller put in it is replaced.
            // Requires LoginAccount to be set, since its AccessToken is read directly.
            return _projectManageService.GetBidTodoList(MembershipAccountInfo.LoginAccount.AccessToken, tenderNo,
                tenderName, processName, pageNo, pageSize, out totalCount, out errorMessage);
        }

        /// <summary>
        ///  统计自己开标查询
        /// </summary>
        /// <param name="currentDate">格式：yyyy--MM</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        public List<GetCertainMonthOpeningListVo> GetCertainMonthOpeningList(
            string currentDate, ref string errorMessage)
        {
            return _projectManageService.GetCertainMonthOpeningList(MembershipAccountInfo.LoginAccount.AccessToken, currentDate, out errorMessage);
        }

        #region 基础查询
        /// <summary>
        /// 查询基础标准投标项目详情接口
        /// </summary>
        /// <param name="tenderId"></param>
        /// <returns></returns>
        public TenderProjectInfo QueryBaseTenderProjectInfo(string tenderId, ref string lInfo)
        {
            return _projectManageService.QueryBaseTenderProjectInfo(MembershipAccountInfo.LoginAccount.AccessToken, tenderId, out lInfo);
        }
        #endregion 基础查询
        #endregion 标书制作待办

     
    }
}
