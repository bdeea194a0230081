/*
 * Runs the main window: it builds the top bar (logo, title, navigation tabs read from
 * Navigations.xml, and the user name, avatar and exit link), embeds the page for the chosen tab
 * into pnlMain through MainFrmControl.Manager, and handles signing in and out through
 * Common.Consts.MembershipApp. The constructor builds the fixed header widgets and wires the
 * AsynchLoader callbacks. FrmMaster_Load then starts loader pool 1 (navigation tabs), signs in the
 * stored account, starts pool 2 (home page), and launches the updater on its own thread. Tab
 * selection is kept in _toolId and _lastCtrlNavigation, which every navigation method reads and
 * updates. A designer timer refreshes the access token every 1,800,000 ms (30 minutes).
 */
using WELRITEC.ZBGJMain.Controls;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Comm.Controls.VCL;
using Comm.Library;
using Comm.Library.Asynchronous;
using Comm.Library.XML;
using WELRITEC.AppFrame;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.User;
using WELRITEC.Membership;
using WELRITEC.ProjectManage.Views;
using WELRITEC.MainV3;
using WELRITEC.ZBGJMain.Common;
using WELRITEC.ZBGJMain.Model;
using WELRITEC.ZBGJMain.Properties;
using SkinForm;
using SkinForm.FormUI;

namespace WELRITEC.ZBGJMain.Views
{
    public partial class FrmMaster : FrmSkin
    {
        #region Fields

        /// <summary>
        /// Title label beside the logo; InitializeNavigation places the first tab 50 px to the
        /// right of this label's right edge.
        /// </summary>
        Label LblToolName = new Label();
        /// <summary>
        /// Id of the module whose tab is selected; a click on the tab with this id does not change
        /// the selection again.
        /// </summary>
        string _toolId;
        /// <summary>
        /// Tabs found by id while the navigation is built, so the home page and project forms can
        /// highlight them directly.
        /// </summary>
        CtrlNavigation _prjManageModule = null;
        CtrlNavigation _homePageModule = null;
        /// <summary>
        /// Tab shown as selected; its style is reset when another tab takes over.
        /// </summary>
        CtrlNavigation _lastCtrlNavigation;
        AsynchLoader _asynchLoader;
        /// <summary>
        /// Plugin handed to MainFrmControl.OpenPlugin after a successful login.
        /// </summary>
        ISmartPlugin lastPluginObject = null;
        IMemberShip _membership = null;
        private string _imageFilePath;
        private Bitmap _userPhoto;
        private FrmProjectMain _frmProjectMain;
        private FrmHomePage _frmHomePage;
        private FrmToolCenter _frmToolCenter;
        private FrmHelpCenter _frmHelpCenter;

        /// <summary>
        /// Set from the app settings in Initialize only when the stored text names a CloseAction
        /// member.
        /// </summary>
        private CloseAction closingAction;
        public PanelEx pnlMain;

        /// <summary>
        /// Static, so every FrmMaster instance shares this object and the header widgets below.
        /// </summary>
        public static MainFrmControl mainFrmControl = new MainFrmControl();
        static Label LblUserName = new Label();
        static LinkLabel LlbExit = new LinkLabel();
        static PictureBox CtrlImgHeader = new PictureBox();
        static Label LblLoginName = new Label();

        /// <summary>
        /// Kept so StartUpdateProcess can tell whether the updater it started earlier is still
        /// running.
        /// </summary>
        private static Process AppUpdateProcess;
        private static Thread AppUpdateThread;

        #endregion

        public FrmMaster()
        {
            // The designer controls must exist first, because the icon and user-info code add
            // children to pnlTop and read its height.
            InitializeComponent();
            InitializeIcon();
            InitializeUserInfo();

            // Load starts work items through this loader; the Completed handler builds the tabs
            // and home page, so the handlers must be attached before Load runs.
            _asynchLoader = new AsynchLoader();
            _asynchLoader.InvokeParameterizedMethod += AsyncLoadData;
            _asynchLoader.InvokeParameterizedMethodCompleted += AsynchLoadDataComplete;
            _asynchLoader.ParentControl = this;
            //设置窗体的最小大小
            this.MinimumSize = new Size(1280, 800);

            this.WindowState = FormWindowState.Maximized;
        }

        #region 广播事件的实现

        /// <summary>
        /// Subscribes to the plugin host's login, plugin, submenu and broadcast events, then reads
        /// the close action from the app settings.
        /// </summary>
        private void Initialize()
        {
            PluginHostContext.API.LoggedOn += LoggedOn;
            PluginHostContext.API.LoggedOff += LoggedOff;
            PluginHostContext.API.PluginsChanged += API_PluginsChanged;
            PluginHostContext.API.PluginSubMenuChanged += API_PluginSubMenuChanged;
            PluginHostContext.API.BroadcaseEvent += API_BroadcaseEvent;
            string appSettingsValue = SettingConfig.SystemConfigManager().GetAppSettingsCloseAction();
            // Enum.IsDefined with a string matches member names exactly, so text that differs only
            // in case is rejected here even though Parse is called with ignoreCase set to true.
            if (Enum.IsDefined(typeof(CloseAction), appSettingsValue))
            {
                closingAction = (CloseAction)Enum.Parse(typeof(CloseAction), appSettingsValue, true);
            }
        }

        private void LoggedOn(Object sender, EventArgs e)
        {

        }

        private void LoggedOff(Object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A change in the plugin set re-sends the current skin colour, so newly loaded plugins
        /// pick it up.
        /// </summary>
        void API_PluginsChanged(Object sender, EventArgs e)
        {
            this.FormMain_SkinChanged(this, new EventArgs());
        }

        /// <summary>
        /// Copies the skin's primary colour to the host API, raises the host's skin-change event
        /// for the plugins, then runs the local handler, which sets the colour once more.
        /// </summary>
        private void FormMain_SkinChanged(Object sender, EventArgs e)
        {
            PluginHostContext.API.PrimaryColor = this.SkinPrimaryColor;
            PluginHostContext.API.OnSkinChange(new EventArgs());
            this.API_SkinChange(this, new EventArgs());
        }

        private void API_SkinChange(Object sender, EventArgs e)
        {
            PluginHostContext.API.PrimaryColor = this.SkinPrimaryColor;
        }

        private void API_PluginSubMenuChanged(Object sender, EventArgs e)
        {
            ISmartPlugin line = (ISmartPlugin)sender;
        }

        /// <summary>
        /// Sends an "action_loggedOn" message to every loaded plugin, one at a time, with
        /// AccepterName set to that plugin's AppId.
        /// </summary>
        private static void LoggedOnBroadcast()
        {
            //发送，登录消息
            for (int i = 0; i < SmartPluginLoader.PluginCount; i++)
            {
                ISmartPlugin plugin = SmartPluginLoader.PluginList[i];
                BroadcastMsg broadcastMsg = new BroadcastMsg();
                broadcastMsg.AccepterName = plugin.AppId;
                broadcastMsg.Action = "action_loggedOn";
                plugin.ReceiveBroadcast(broadcastMsg);
            }
        }

        /// <summary>
        /// Shows the membership login dialog centred on the screen; only on success does it open
        /// lastPluginObject, focus the work panel and broadcast the login to all plugins.
        /// </summary>
        private void LoginAndSetUI(string appName)
        {
            bool loginRet = Common.Consts.MembershipApp.MainLoginToRENTENO(Handle, DisplayModel.CenterScreen);
            if (loginRet)
            {
                mainFrmControl.OpenPlugin(lastPluginObject, _membership);
                pnlMain.Focus(); //登录成功后，让工作面版自动获取焦点
                //发送登录消息：此消息是，登录完成后，系统发送的通知，谁监控了这个事件，谁则会收到消息
                LoggedOnBroadcast();
            }
        }

        /// <summary>
        /// Handles a plugin's request to log in. The follow-up message is sent whether or not the
        /// dialog succeeded, as long as the current account is non-null and not exactly "guest".
        /// </summary>
        private void LoginFromPlugin(string appName, string appData)
        {
            LoginAndSetUI(appName);

            //登录完成后，发送一个登录完成消息送
            if (Common.Consts.MembershipApp.MembershipAccountInfo.LoginAccount != null && Common.Consts.MembershipApp.MembershipAccountInfo.LoginAccount != "guest")
            {
                // Only the first plugin whose AppId equals the requesting name gets the
                // "loginFinsh" message carrying the request's Data; the loop stops there.
                for (int i = 0; i < SmartPluginLoader.PluginCount; i++)
                {
                    ISmartPlugin plugin = SmartPluginLoader.PluginList[i];
                    if (plugin.AppId.Equals(appName))
                    {
                        BroadcastMsg broadcastMsg = new BroadcastMsg();
                        broadcastMsg.SenderName = appName;
                        //登录完成后的动作
                        broadcastMsg.Action = "loginFinsh";
                        broadcastMsg.Data = appData;
                        plugin.ReceiveBroadcast(broadcastMsg);
                        break;
                    }
                }
            }
        }


        /// <summary>
        /// Handles plugin broadcasts; only the "login" action is acted on, and any other action is
        /// ignored.
        /// </summary>
        void API_BroadcaseEvent(Object sender, BroadcastEventArgs e)
        {
            switch (e.SpecifiedBroadcast.Action)
            {
                case "login":
                    LoginFromPlugin(e.SpecifiedBroadcast.SenderName, e.SpecifiedBroadcast.Data);
                    break;
            }
        }

        #endregion

        private void FrmMaster_Load(object sender, EventArgs e)
        {
            //初始化菜单
            LoaderObject loaderObj = new LoaderObject();
            // Pool 1 carries no background work; its completion callback builds the navigation
            // tabs on the UI side.
            loaderObj.Pool = LoaderPool.Pool_ModuleNo_1;
            _asynchLoader.Start(loaderObj);

            // Runs on the UI thread between the two loader starts, so Common.Consts.MembershipApp
            // is set before the home page is built.
            InitAccountInfo();

            LoaderObject loaderObj2 = new LoaderObject();
            // Pool 2's completion builds the home page. That step only highlights the home tab if
            // pool 1 has already added the tabs to pnlTop.
            loaderObj2.Pool = LoaderPool.Pool_ModuleNo_2;
            _asynchLoader.Start(loaderObj2);

            StartUpdateThread();
        }

        /// <summary>
        /// Starts the updater on a separate thread so that starting the process does not hold up
        /// Load.
        /// </summary>
        private static void StartUpdateThread()
        {
            AppUpdateThread = new Thread(StartAndWaitUpdateProcess);
            AppUpdateThread.Start();
        }

        /// <summary>
        /// Returns true when the updater this class started earlier is still running, or when a new
        /// one starts. If Process.Start throws, the error is logged and the result is false.
        /// </summary>
        private static bool StartUpdateProcess(string args)
        {
            bool flag = false;
            if ((AppUpdateProcess != null) && !AppUpdateProcess.HasExited)
            {
                flag = true;
            }
            else
            {
                try
                {
                    // The executable is named by a relative path, so it is resolved against the
                    // process's current directory.
                    ProcessStartInfo info = new ProcessStartInfo("NetUpgrade.exe");
                    info.WorkingDirectory = Path.GetDirectoryName("NetUpgrade.exe");
                    info.UseShellExecute = false;
                    // For example, args "2" gives the arguments " /launchstart /2", while blank or
                    // whitespace-only args give just " /launchstart".
                    if (args.Trim().Length > 0)
                    {
                        info.Arguments = " /launchstart /" + args;
                    }
                    else
                    {
                        info.Arguments = " /launchstart";
                    }
                    AppUpdateProcess = Process.Start(info);
                    flag = true;
                }
                catch (Exception exception)
                {
                    LogHelper.WriteLog("异常", exception);
                    flag = false;
                }
            }
            return flag;
        }

        /// <summary>
        /// Thread entry point; it always asks the updater to start with the argument "2".
        /// </summary>
        private static void StartAndWaitUpdateProcess()
        {
            bool isStart = StartUpdateProcess("2");
        }

        /// <summary>
        /// Adds the logo and the title label to pnlTop. Any exception is swallowed, leaving the
        /// header without them.
        /// </summary>
        private void InitializeIcon()
        {
            try
            {
                PictureBox pictureBoxx = new PictureBox();
                pictureBoxx.SizeMode = PictureBoxSizeMode.StretchImage;
                pictureBoxx.Size = new Size(45, 45);
                // Places the logo one third of the way down the free height: with the 80 px panel
                // and the 45 px image, (80 - 45) / 3 = 11.
                pictureBoxx.Location = new Point(30, (pnlTop.Height - pictureBoxx.Height) / 3);
                pictureBoxx.Image = Resources.Ico;

                pnlTop.Controls.Add(pictureBoxx);

                LblToolName.Text = "招标管家";
                LblToolName.AutoSize = true;
                LblToolName.ForeColor = Color.WhiteSmoke;
                LblToolName.Font = new Font("Microsoft Yahei", 21F, GraphicsUnit.Pixel);

                // The title starts right where the logo ends. For example, 30 + 45 = 75 px.
                LblToolName.Location = new Point(pictureBoxx.Location.X + pictureBoxx.Width, (pnlTop.Height - LblToolName.Height) / 3);
                pnlTop.Controls.Add(LblToolName);


            }
            catch (Exception)
            {
            }


        }

        /// <summary>
        /// Reads the module list from Navigations.xml in the resource config folder and adds one
        /// CtrlNavigation per module to pnlTop, left to right, in file order. A read or parse
        /// failure is logged and leaves the bar without tabs.
        /// </summary>
        private void InitializeNavigation()
        {
            try
            {
                string modules = Path.Combine(WELRITEC.BaseLibrary.Application.GetApplicationResConfigPath(), "Navigations.xml");
                List<Module> ModuleList = XmlSerializerHelper.DeserializerFromFile<List<Module>>(modules, "Modules");

                for (int i = 0; i < ModuleList.Count; i++)
                {
                    Module item = ModuleList[i];
                    CtrlNavigation ctrlNavigation = new CtrlNavigation(item);
                    // The Module is stored in Tag; the click and selection code gets the id back
                    // from there.
                    ctrlNavigation.Tag = item;

                    int xLocation = LblToolName.Location.X + LblToolName.Width + 50;
                    // For example, if the title ends at x = 200 and each tab is 100 px wide, tab i
                    // = 2 is placed at 200 + 50 + 2 * 100 = 450.
                    xLocation += i * ctrlNavigation.Width;
                    ctrlNavigation.Location = new Point(xLocation, 0);
                    ctrlNavigation.NavigationItemMouseClick += NavigationItem_MouseClick;
                    pnlTop.Controls.Add(ctrlNavigation);
                    // Only these two ids are kept as fields; the other tabs are reached through
                    // the click handler's sender.
                    switch (item.Id)
                    {
                        case "Navi_ProjectManage":
                            _prjManageModule = ctrlNavigation;
                            break;
                        case "Navi_HomePage":
                            _homePageModule = ctrlNavigation;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("初始化加载导航列表异常，", ex);
            }
        }

        /// <summary>
        /// 切换导航
        /// </summary>
        public void NavigationItem_MouseClick(Object sender, MouseEventArgs e)
        {
            try
            {
                // The sender is expected to be a CtrlNavigation tagged with its Module, as
                // InitializeNavigation sets up.
                CtrlNavigation ctrl = sender as CtrlNavigation;
                Module module = ctrl.Tag as Module;
                if (module.Id != _toolId)
                {
                    // _lastCtrlNavigation may still be null if no tab has been selected yet; in
                    // that case only the clicked tab is marked.
                    if (_lastCtrlNavigation != null)
                    {
                        _lastCtrlNavigation._isSelected = false;
                        _lastCtrlNavigation.ResetControlStyle();
                    }
                    ctrl._isSelected = true;
                    _toolId = module.Id;
                    _lastCtrlNavigation = ctrl;
                }
                // The project panel is hidden on every tab click, including clicks on the tab that
                // is already selected.
                pnlPrjManage.Visible = false;
                // Only the help and tool-centre tabs embed a page here. These forms are created on
                // first use and then reused, while other ids only change the selection.
                switch (module.Id)
                {
                    case "Navi_Help"://帮助中心
                        {
                            if (_frmHelpCenter == null)
                            {
                                _frmHelpCenter = new FrmHelpCenter();
                            }
                            MainFrmControl.Manager.EmbedControl(_frmHelpCenter, pnlMain);
                        }
                        break;
                    case "Navi_ToolCenter"://工具箱
                        {
                            if (_frmToolCenter == null)
                            {
                                _frmToolCenter = new FrmToolCenter();
                            }
                            MainFrmControl.Manager.EmbedControl(_frmToolCenter, pnlMain);


                        }
                        break;
                }

            }
            catch (Exception er)
            {
                LogHelper.WriteLog("打开模块异常，", er);
                // Besides logging, the error text is shown to the user in a message box.
                FrmMessage.Show(er.Message);
            }
        }

        /// <summary>
        /// Called from the home page; it highlights the project tab and embeds a new FrmProjectMain
        /// each time. This call passes false, true as the last two arguments, the reverse of
        /// OnEnterTaskTodoForm.
        /// </summary>
        private void OnEnterProjectManageForm(object sender, EventArgs e)
        {
            try
            {
                SetPrjManageNavigationControlSelectedStyle();
                _frmProjectMain = new FrmProjectMain(Common.Consts.MembershipApp, pnlPrjManage, false, true);

                MainFrmControl.Manager.EmbedControl(_frmProjectMain, pnlMain);
            }
            catch (Exception ex)
            {
                // Errors are only logged, so the tab highlight may already have changed when
                // embedding fails.
                Comm.Library.LogHelper.WriteLog(ex.ToString());//记录请求日志
            }
        }

        private void OnEnterTaskTodoForm(Object sender, EventArgs e)
        {
            try
            {
                SetPrjManageNavigationControlSelectedStyle();
                _frmProjectMain = new FrmProjectMain(Common.Consts.MembershipApp, pnlPrjManage, true, false);

                MainFrmControl.Manager.EmbedControl(_frmProjectMain, pnlMain);
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.ToString());//记录请求日志
            }
        }

        /// <summary>
        /// Moves the highlight from the current tab to the project tab and records its id. It
        /// expects _lastCtrlNavigation and _prjManageModule to be set already, which
        /// InitializeNavigation and InitializeHomePageNavigation do.
        /// </summary>
        private void SetPrjManageNavigationControlSelectedStyle()
        {
            _lastCtrlNavigation._isSelected = false;
            _lastCtrlNavigation.ResetControlStyle();
            _prjManageModule._isSelected = true;
            _prjManageModule.SetControlStyle();
            _toolId = (_prjManageModule.Tag as Module).Id;
            _lastCtrlNavigation = _prjManageModule;
        }

        /// <summary>
        /// Same steps as the project version, but it targets the home page tab.
        /// </summary>
        private void SetHomePageNavigationControlSelectedStyle()
        {
            _lastCtrlNavigation._isSelected = false;
            _lastCtrlNavigation.ResetControlStyle();
            _homePageModule._isSelected = true;
            _homePageModule.SetControlStyle();
            _toolId = (_homePageModule.Tag as Module).Id;
            _lastCtrlNavigation = _homePageModule;
        }

        #region 用户信息栏

        /// <summary>
        /// Builds the exit link, user name label, avatar and hidden measuring label in pnlTop. All
        /// four are anchored right so they stay at the right edge when the form is resized.
        /// </summary>
        private void InitializeUserInfo()
        {
            //退出按钮
            LlbExit.Text = "退出";
            LlbExit.Font = new Font("Microsoft Yahei", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));

            LlbExit.AutoSize = true;
            LlbExit.LinkColor = Color.White;
            LlbExit.Cursor = Cursors.Hand;
            LlbExit.Anchor = AnchorStyles.Right;
            LlbExit.LinkBehavior = LinkBehavior.HoverUnderline;
            LlbExit.Size = new Size(50, 20);
            LlbExit.MouseClick += Logout_Click;
            LlbExit.Tag = "Exit";
            pnlTop.Controls.Add(LlbExit);

            //用户名字
            LblUserName.Font = new Font("Microsoft Yahei", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            LblUserName.AutoSize = true;

            LblUserName.ForeColor = Color.White;
            LblUserName.Cursor = Cursors.Hand;
            LblUserName.Anchor = AnchorStyles.Right;
            LblUserName.Size = new Size(80, 20);
            LblUserName.Tag = "Login";
            pnlTop.Controls.Add(LblUserName);

            CtrlImgHeader.SizeMode = PictureBoxSizeMode.StretchImage;
            CtrlImgHeader.Size = new Size(42, 42);
            // Vertical offset is one third of the free height: (80 - 42) / 3 = 12 px.
            CtrlImgHeader.Location = new Point(LblUserName.Location.X - CtrlImgHeader.Width, (pnlTop.Height - CtrlImgHeader.Height) / 3);
            CtrlImgHeader.Image = Resources.LoginHead;
            CtrlImgHeader.Anchor = AnchorStyles.Right;
            CtrlImgHeader.Tag = "Img";
            pnlTop.Controls.Add(CtrlImgHeader);



            // The exit link sits 30 px in from the form's right edge and is centred on the
            // avatar's height. The user name is then placed directly to its left.
            LlbExit.Location = new Point(this.Width - LlbExit.Width - 30, CtrlImgHeader.Location.Y + (CtrlImgHeader.Height - LblUserName.Height) / 2);
            LblUserName.Location = new Point(LlbExit.Location.X - LblUserName.Width, LlbExit.Location.Y);

            LblLoginName.Font = new Font("Microsoft Yahei", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            // This label stays hidden; SetLoginInfo puts the account text in it and copies its
            // size to the visible name label.
            LblLoginName.Visible = false;
            pnlTop.Controls.Add(LblLoginName);
        }

        /// <summary>
        /// Opens the login dialog only on a left click, and only when the current account is
        /// "Anonymous", "guest" or starts with "guest_". A successful login refreshes the header
        /// and shows a new home page.
        /// </summary>
        private void Login_Click(Object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            if (Common.Consts.MembershipApp.MembershipAccountInfo == null)
                return;
            if (Common.Consts.MembershipApp.MembershipAccountInfo.LoginAccount == "Anonymous" ||
                Common.Consts.MembershipApp.MembershipAccountInfo.LoginAccount == "guest" || Common.Consts.MembershipApp.MembershipAccountInfo.LoginAccount.StartsWith("guest_"))
            {
                bool loginResult = Common.Consts.MembershipApp.MainLoginToRENTENO(this.Handle, DisplayModel.CenterParent);
                if (loginResult)
                {
                    SetLoginInfo(Common.Consts.MembershipApp);

                    Common.Consts.PnlContainer = pnlMain;
                    MainFrmControl.Manager.EmbedControl(new FrmHomePage(), pnlMain);
                    // Only the id is updated here; the tab highlight is left as it was.
                    _toolId = "Navi_HomePage";
                }
            }
        }

        #endregion

        /// <summary>
        /// On a left click and user confirmation, marks the current account's history entry as
        /// logged out, then closes the window.
        /// </summary>
        private void Logout_Click(Object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;

            string messageInfo = "确定要退出招标管家？";

            DialogResult ret = FrmMessage.Show(messageInfo, "提示", FrmMessageType.FrmMessageTypeConfirm);
            if (ret == DialogResult.OK)
            {
                try
                {
                    //加载数据是先后数据库检查用户之前登录过的账户
                    List<UserInfo> historyLoginUserList = null;
                    // The history is read from the membership provider and compared with the
                    // current account.
                    historyLoginUserList = WELRITEC.Membership.Membership.MembershipProvider.GetHistoryLoginUserList();
                    if (historyLoginUserList != null && historyLoginUserList.Count > 0)
                    {
                        foreach (UserInfo item in historyLoginUserList)
                        {
                            // An entry must match both the account and its last-login flag. The
                            // window closes whether or not such an entry is found.
                            if (item.LoginAccount == Common.Consts.MembershipApp.MembershipAccountInfo.LoginAccount
                                && item.IsLastLoginAccount == Common.Consts.MembershipApp.MembershipAccountInfo.IsLastLoginAccount)
                            {
                                //记录退出系统日志
                                WELRITEC.Membership.Membership.MembershipProvider.SaveHistoryLoginUser(item, false, false);
                                break;
                            }
                        }
                    }
                    // Any exception before this point is logged, and the window then stays open.
                    this.Close();
                }
                catch (Exception es)
                {
                    LogHelper.WriteLog(es.ToString());
                }
            }
        }
        #region 异步加载数据

        /// <summary>
        /// 开启线程异步加载数据
        /// </summary>
        /// <param name="loaderObject">自定义异步加载类</param>
        private void AsyncLoadData(ref LoaderObject loaderObject)
        {
            // No pool does any background work here; the pool value only chooses the completion
            // step in AsynchLoadDataComplete.
            LoaderPool loaderPool = loaderObject.Pool;
            switch (loaderPool)
            {

                default:
                    break;
            }
        }
        /// <summary>
        /// 线程（异步加载数据）执行完毕后，执行此逻辑
        /// </summary>
        /// <param name="loaderObject">自定义异步加载类</param>
        private void AsynchLoadDataComplete(ref LoaderObject loaderObject)
        {
            // Runs after each loader job finishes and sends pool 1 to the tab builder and pool 2
            // to the home page builder; any other pool does nothing.
            switch (loaderObject.Pool)
            {
                case LoaderPool.Pool_ModuleNo_1:
                    InitializeNavigation();
                    break;
                case LoaderPool.Pool_ModuleNo_2:
                    InitializeHomePageNavigation();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Highlights the home page tab, embeds a new FrmHomePage in pnlMain, and sets
        /// Common.Consts.PnlContainer to that panel.
        /// </summary>
        private void InitializeHomePageNavigation()
        {
            //清除之前点亮的菜单样式
            if (_lastCtrlNavigation != null && (_lastCtrlNavigation.Tag as Module).Id != "Navi_HomePage")
            {
                _lastCtrlNavigation._isSelected = false;
                _lastCtrlNavigation.ResetControlStyle();
            }
            // Searches the tabs in pnlTop for the home page id; if no tab matches,
            // _lastCtrlNavigation is left unchanged.
            foreach (Control ctrl in pnlTop.Controls)
            {
                if (ctrl is CtrlNavigation)
                {
                    CtrlNavigation control = ctrl as CtrlNavigation;
                    Module module = control.Tag as Module;
                    if (module.Id == "Navi_HomePage")
                    {
                        control._isSelected = true;
                        control.SetControlStyle();
                        _lastCtrlNavigation = control;
                        break;
                    }
                }
            }

            //加载目标页
            FrmHomePage frmHomePage = new FrmHomePage();
            // The home page's shortcuts to the project and task forms are routed to the handlers
            // above.
            frmHomePage.OnEnterProjectManageForm += OnEnterProjectManageForm;
            frmHomePage.OnEnterTaskTodoForm += OnEnterTaskTodoForm;
            // These delegates let MainFrmControl.Manager change the tab highlight from outside
            // this form. Each call adds the handler again.
            MainFrmControl.Manager.SetPrjManageNavigationControlSelectedStyle += SetPrjManageNavigationControlSelectedStyle;
            MainFrmControl.Manager.SetHomePageNavigationControlSelectedStyle += SetHomePageNavigationControlSelectedStyle;
            WELRITEC.ZBGJMain.Common.Consts.PnlContainer = pnlMain;
            MainFrmControl.Manager.EmbedControl(frmHomePage, pnlMain);
            _toolId = "Navi_HomePage";
        }

        /// <summary>
        /// Loads the membership plugin by type name, publishes its account to the host with status
        /// Logging, optionally auto-logs in, and only then stores it in
        /// Common.Consts.MembershipApp. Passing true skips the auto-login and header refresh.
        /// </summary>
        private void InitAccountInfo(bool isExitFlag = false)
        {
            //进行账户自动登录       
            IMemberShip seeker = null;
            seeker = SmartPluginLoader.GetMembership("WELRITEC.Membership.Membership, WELRITEC.Membership");
            PluginHostContext.API.MasterAccountInfo = seeker.MembershipAccountInfo;
            PluginHostContext.API.AccountStatus = SmartPluginLoginStatus.Logging;
            if (!isExitFlag)
                AutoLogin(seeker);

            Common.Consts.MembershipApp = seeker;
        }

        /// <summary>
        /// Sets the host status to LoggedOn only for a non-empty account other than "guest",
        /// compared without regard to case. Otherwise the status stays Logging, and the header is
        /// refreshed either way.
        /// </summary>
        private void AutoLogin(IMemberShip membership)
        {
            //为空或以guest登录时不做自动登录
            if ((membership.LoginAccount != null && !String.IsNullOrEmpty(membership.LoginAccount.LoginAccount)
                && !membership.LoginAccount.LoginAccount.Equals("guest", StringComparison.CurrentCultureIgnoreCase)))
            {
                PluginHostContext.API.AccountStatus = SmartPluginLoginStatus.LoggedOn;
            }
            SetAccountInfoUI(membership);
        }

        /// <summary>
        /// （UI线程）对账者信息的UI进行刷新
        /// </summary>
        /// <param name="memship"></param>
        private void SetAccountInfoUI(IMemberShip memship)
        {
            // Skipped until the window handle exists. When called from Load, the handle is already
            // created.
            if (!IsHandleCreated)
                return;

            if (memship.MembershipAccountInfo != null)
            {
                SetLoginInfo(memship);
            }
        }

        /// <summary>
        /// 设置登录用户的状态信息
        /// </summary>
        public void SetLoginInfo(IMemberShip memship)
        {
            // The account name, password and token are copied to Common.Consts for other code to
            // read; a null token is stored as an empty string.
            Common.Consts.LoginName = memship.MembershipAccountInfo.LoginAccount;
            Common.Consts.LoginPassWord = memship.MembershipAccountInfo.LoginAccountPassword;
            Common.Consts.LoginAccessToken = (memship.MembershipAccountInfo.AccessToken == null ? "" : memship.MembershipAccountInfo.AccessToken);

            LblLoginName.Text = memship.MembershipAccountInfo.LoginAccount;
            LblUserName.Size = LblLoginName.Size;
            LblUserName.Text = memship.MembershipAccountInfo.LoginAccount;

            Graphics g = LblUserName.CreateGraphics();
            // The name's width is measured in the label's font and capped at 80 px. For example, a
            // name measuring 120 px gets an 80 px label, while one of 60 px keeps 60.
            int drawWidth = Convert.ToInt32(g.MeasureString(LblUserName.Text, LblUserName.Font).Width);
            g.Dispose();
            drawWidth = drawWidth > 80 ? 80 : drawWidth;
            LblUserName.Size = new System.Drawing.Size(drawWidth, LblUserName.Height);

            // The name is right-aligned against the exit link and the avatar against the name, so
            // a shorter name moves both closer to the link.
            LblUserName.Location = new Point(LlbExit.Location.X - LblUserName.Width, LblUserName.Location.Y);

            LblUserName.Cursor = Cursors.Default;
            CtrlImgHeader.Location = new Point(LblUserName.Location.X - CtrlImgHeader.Width, CtrlImgHeader.Location.Y);
        }

        #endregion

        private void FrmMaster_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the loader's threads when the window closes; the updater thread and process
            // are not touched.
            _asynchLoader.AbortAllThread();
        }

        //定时器刷新获取AccessToken
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The lambda writes the refresh result's message into this local variable, and the
            // same thread logs it when the refresh fails.
            string lInfo = string.Empty;
            Thread refreshThread = new Thread(() =>
            {
                //page页刷新AccessToken
                bool refreshLogonFlag = MainFrmControl.Manager.RefreshAccessToken(out lInfo);
                if (!refreshLogonFlag)
                {
                    LogHelper.WriteLog("获取系统时间异常，" + lInfo);
                }
            });
            // A background thread keeps the UI responsive during the refresh and does not keep the
            // process alive after the window closes.
            refreshThread.IsBackground = true;
            refreshThread.Start();
        }
    }
}
