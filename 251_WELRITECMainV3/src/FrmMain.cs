/*
 * Runs the main shell window of a plugin-based desktop client. It signs the user in, or keeps a
 * guest account, builds a top bar of plugin buttons from SmartPluginLoader.PluginList, and opens
 * or launches plugins through the shared static mainFrmControl. Plugins and other processes reach
 * it through PluginHostContext.API broadcasts (API_BroadcaseEvent) and WM_COPYDATA messages
 * (DefWndProc); both dispatch on an action string. Background work goes through one AsynchLoader,
 * whose LoaderObject.Pool value selects the work in AsyncLoadData and the follow-up in
 * AsynchLoadDataComplete. FormMain_FormClosing checks for running helper tools, applies the saved
 * close action and logs out, and a config-driven menu copies dated log files into a folder the
 * user picks.
 */
using Comm.Controls.VCL;
using Comm.Library.Asynchronous;
using Comm.Library.Controls;
using Comm.Library.FileTransferV3;
using Comm.Library.Log;
using WELRITEC.BaseLibrary;
using WELRITEC.BiddingProject.BLL;
using WELRITEC.CommonMessage;
using WELRITEC.ExportLog.Controller;
using WELRITEC.ExportLog.Model;
using WELRITEC.FormBase;
using WELRITEC.FormBase.Common;
using WELRITEC.FormBase.Controls;
using WELRITEC.FrmMessageBox;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.InvoiceManager.View;
using WELRITEC.JsonHelper;
using WELRITEC.MainV3.Common;
using WELRITEC.MainV3.Controller;
using WELRITEC.MainV3.Properties;
using WELRITEC.Membership;
using WELRITEC.Membership.Common;
using WELRITEC.Membership.Controller;
using WELRITEC.Membership.Interface;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using WELRITEC.ShoppingCartAndOrder;
using WELRITEC.ShoppingCartAndOrder.Interface;
using WELRITEC.TransferCenterContext.Common;
using Microsoft.Win32;
using Microsoft.VisualBasic.FileIO;
using ProcessHelper;
using SkinForm;
using SkinForm.BaseClass;
using SkinForm.Controls;
using SkinForm.FormUI;
using SkinForm.ParentControl;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using WELRITEC.AppFrame;
using WELRITEC.BaseLibrary.Common;
using WELRITEC.BaseModel;
using WELRITEC.Res;
using WELRITEC.AD;
using WELRITEC.BaseModel.User;
using Comm.Library.XML;
using WELRITEC.BaseService;
using WELRITEC.ServiceProxy;
using WELRITEC.BaseService.Model;
using Comm.Library;
using WELRITEC.CommonService.Model;
using System.Configuration;
using Consts = WELRITEC.MainV3.Common.Consts;
using LogHelper = Comm.Library.Log.LogHelper;
using Application = System.Windows.Forms.Application;

namespace WELRITEC.MainV3
{
    public partial class FrmMain : FrmSkin
    {

        /// <summary>
        /// user32 import that adds a message to the window's message filter, so the message can
        /// arrive from processes running at a lower privilege level; MainForm1_Load uses it for
        /// WM_COPYDATA so other processes can reach DefWndProc.
        /// </summary>
        [DllImport("user32")]
        public static extern bool ChangeWindowMessageFilter(uint msg, ChangeWindowMessageFilterFlags flags);

        /// <summary>
        /// Flag values for ChangeWindowMessageFilter: Add (1) lets the message through and Remove
        /// (2) blocks it again; the one call in this class passes Add.
        /// </summary>
        public enum ChangeWindowMessageFilterFlags : uint
        {
            Add = 1,
            Remove = 2
        }
        /// <summary>
        /// 是否是由通知区域退出程序
        /// </summary>
        private bool isExitFromNotify = false;

        /// <summary>
        /// Membership object that InitAccountInfo creates and signs in. It is null until
        /// InitAccountInfo returns, so Initialize, which runs later in the constructor, hands the
        /// signed-in instance to mainFrmControl, and OpenPlugin calls pass this same instance.
        /// </summary>
        private IMemberShip _membership = null;

        /// <summary>
        /// Owner-drawn container inside myPanel1 for the user area and the plugin buttons. ListBt
        /// enumerates every control added with AddControl, and the indexer is used with a plugin
        /// name and may return null.
        /// </summary>
        private CtrlParent ctrlP = null;
        /// <summary>
        /// Name label: shows the localized login text while logged out and the account name, at
        /// most 100 px wide, while logged in. Clicking it either opens the login window or the user
        /// menu (ctrlNameClick).
        /// </summary>
        private Ctrl_Label ctrllblName = null;
        /// <summary>
        /// Drop-down arrow beside the name label; setUserActionUI shows it only for a logged-in
        /// account and moves it to the label's right edge every time the label width changes.
        /// </summary>
        private Ctrl_Image ctrllblNameExpandPic = null;
        /// <summary>
        /// Register link. It is visible only while logged out and only when configuration allows
        /// registration; clicking it opens the membership window in register mode.
        /// </summary>
        private Ctrl_Label ctrlRegister = null;
        /// <summary>
        /// Avatar image. It holds a placeholder, an initials image drawn by InitStrToImg, or the
        /// uploaded photo once the server accepts it.
        /// </summary>
        private Ctrl_Image ctrlimgHeader = null;
        /// <summary>
        /// Message icon. Its Tag receives the message-centre plugin in LayoutPluginUI, and
        /// setUserActionUI shows it only when an account is logged in and Tag is set.
        /// </summary>
        private Ctrl_Image ctrlimgMessage = null;
        /// <summary>
        /// Instance used for the instance method GetAppSettingsHasShoppingCart; the other Consts
        /// members used here are static.
        /// </summary>
        private Consts consts = new Consts();
        /// <summary>
        /// Plugin currently shown in pnlMain. Click handlers compare against it so that clicking
        /// the active plugin's button does not open it again, and login paths reopen it so it sees
        /// the new account. Only embedded plugins are stored here from button clicks.
        /// </summary>
        ISmartPlugin lastPluginObject = null;
        /// <summary>
        /// Cart item count drawn as a badge by picShopping_Paint; it is written inside delegates
        /// run through Invoke, so it changes on the UI thread.
        /// </summary>
        private int goodsCount = 0;

        /// <summary>
        /// Close behaviour read from settings. Exit closes, Minimize hides to the taskbar, and any
        /// other value makes FormMain_FormClosing ask the user; it keeps its previous value when
        /// the setting is not a defined enum name.
        /// </summary>
        private CloseAction closingAction;
        /// <summary>
        /// Thread started by StartAD to run HomePageAD; it is kept in a field so HomePageAD's catch
        /// block can reach it.
        /// </summary>
        private Thread threadShowAD;
        private static Mutex mutex;

        /// <summary>
        /// True from the start of a tool download until it finishes or fails; StartZBTool refuses
        /// to start a second download while it is set.
        /// </summary>
        private bool isDownloadingFZTool = false;
        /// <summary>
        /// Filled by GetUpdateInfo from version.client together with updateUrl; DownloadZBTool
        /// stops with a warning when either is still empty.
        /// </summary>
        private string serviceId = "";
        private string updateUrl = "";
        /// <summary>
        /// Button whose hover shows the download progress tip; DownloadZBTool attaches its hover
        /// handlers and the finish and error handlers detach them.
        /// </summary>
        private Ctrl_Button currentDownload = null;

        /// <summary>
        /// Localized folder names resolved once per form. The export methods create the four tool
        /// folders inside the client-log folder, and ExportLog deletes and recreates those four
        /// when the user agrees to overwrite.
        /// </summary>
        private readonly string kehuduanrizhi = Consts.GetLangHelperInstance().GetValueByKey("kehuduanrizhi", "客户端日志");
        private readonly string toubiaoguanjialiuchengrizhi = Consts.GetLangHelperInstance().GetValueByKey("toubiaoguanjialiuchengrizhi", "投标管家流程日志");
        private readonly string toubiaoguanjiayichangrizhi = Consts.GetLangHelperInstance().GetValueByKey("toubiaoguanjiayichangrizhi", "投标管家异常日志");
        private readonly string toubiaogongjurizhi = Consts.GetLangHelperInstance().GetValueByKey("toubiaogongjurizhi", "投标工具日志");
        private readonly string toubiaowenjianzhizuogongjurizhi = Consts.GetLangHelperInstance().GetValueByKey("toubiaowenjianzhizuogongjurizhi", "投标文件制作工具日志");

        /// <summary>
        /// Static, so every FrmMain and the static methods such as UserLogin share one controller;
        /// Initialize points it at this form, pnlMain and the membership object.
        /// </summary>
        public static MainFrmControl mainFrmControl = new MainFrmControl() ;
        /// <summary>
        /// Static token-refresh timer shared by all instances: MainForm1_Load creates it only while
        /// it is null, and LoginRest disposes it when the application exits.
        /// </summary>
        private static System.Threading.Timer setTokenValidTimer =  null;

        /// <summary>
        /// 
        /// </summary>
        public FrmMain()
        {
            isExitFromNotify = false;
            _membership = null;
            // InitializeComponent must run first because every following step reads or changes
            // designer controls.
            InitializeComponent();

            WELRITEC.FormBase.Common.LoadHelper.ParentForm = this;

            InitializeUIResContext();
            // Chooses the cart or the order-centre picture. The Tag written here ("order" or
            // "shopping") is read later by picShopping_Click to decide which window to open.
            if (!consts.GetAppSettingsHasShoppingCart())
            {
                picShopping.Image = Properties.Resources.DDZZ;
                picShopping.Tag = "order";
                toolTip1.SetToolTip(picShopping, Consts.GetLangHelperInstance().GetValueByKey("dingdanzhongxin", "订单中心"));
            }
            else
            {
                picShopping.Image = Properties.Resources.GWC;
                picShopping.Tag = "shopping";
                toolTip1.SetToolTip(picShopping, Consts.GetLangHelperInstance().GetValueByKey("dingdanzhongxin", "购物车"));

            }

            string appName = ApplicationConsts.ApplicationName;
            // The ref overload replaces appName with the translation for "AppName" when one exists
            // and otherwise leaves the application name in place; the result becomes both the
            // window title and the tray tooltip.
            appName = Consts.GetLangHelperInstance().GetValueByKey("AppName", ref appName);
            this.Text = appName;
            systemNotifyIcon.Text = appName;
            // InitTopPanel must come before InitAccountInfo, because setUserActionUI dereferences
            // ctrlimgMessage, ctrllblName, ctrlRegister and the other controls created there.
            InitTopPanel();


            // The loader is created once here and never replaced. Start calls elsewhere pass a
            // LoaderObject whose Pool picks the work in AsyncLoadData, and AsynchLoadDataComplete
            // handles the result afterwards.
            _asynchLoader = new AsynchLoader();
            _asynchLoader.InvokeParameterizedMethod +=
                new AsynchLoader.ParameterizedThreadHandler(AsyncLoadData);
            _asynchLoader.InvokeParameterizedMethodCompleted +=
                new AsynchLoader.ParameterizedThreadHandler(AsynchLoadDataComplete);
            _asynchLoader.ParentControl = this;
            // Runs the stored-credential login synchronously in the constructor, before the window
            // has a handle; SetAccountInfoUI therefore leaves the UI unchanged on this path and
            // MainForm1_Load finishes the login display.
            InitAccountInfo();
            // Copies the offline setting into the static Consts.isOffLine, which
            // AsynchGetUserImage and the online/offline display choices read.
            if (!SettingConfig.SystemConfigManager().GetIsOffLine())
            {
                Consts.isOffLine = false;
            }
            else
            {
                Consts.isOffLine = true;
            }
            // Runs after InitAccountInfo so mainFrmControl.MainMemberShip receives the non-null
            // _membership.
            Initialize();
            this.WindowState = FormWindowState.Maximized;
        }
        /// <summary>
        /// 定义MainForm的操作菜单
        /// </summary>
        private void InitializeUIResContext()
        {
            // Uses the logo icon from the resource library when it provides one, and the built-in
            // AppIcon otherwise; the same icon goes to the window and the tray.
            Icon oicon = ImageRes.GetMainLogoIconRes();
            if (oicon != null)
            {
                this.Icon = oicon;
                systemNotifyIcon.Icon = oicon;
            }
            else
            {
                this.Icon = Properties.Resources.AppIcon;
                systemNotifyIcon.Icon = Properties.Resources.AppIcon;

            }
            string hintText = "";
            // Two lookup forms are used below: the overload with a default returns the text, while
            // the ref overload overwrites hintText in place, so hintText must be set to the
            // default before each ref call.
            sysMenuOption.Text = Consts.GetLangHelperInstance().GetValueByKey("FrmMain_Options", "选项(&O)");
            sysMenuCheckUpdate.Text = Consts.GetLangHelperInstance().GetValueByKey("FrmMain_Update", "检查更新"); ;
            sysMenuAbout.Text = Consts.GetLangHelperInstance().GetValueByKey("FrmMain_About", "关于");
            hintText="设置头像";
            Consts.GetLangHelperInstance().GetValueByKey("FrmMain_SetUserLogo",ref hintText);
            miSetUserLogo.Text = hintText;
            hintText = "切换用户";
            Consts.GetLangHelperInstance().GetValueByKey("FrmMain_SwitchUser", ref hintText);
            // The switch-user text is shared by the user menu and the options menu so both stay
            // identical after translation.
            miLoginAnother.Text = hintText;
            sysMenuChangeUser.Text = hintText;

            hintText = "发票信息";
            Consts.GetLangHelperInstance().GetValueByKey("FrmMain_Invoice", ref hintText);
            sysMenuInvoice.Text = hintText;
            hintText = "投标管家指引";
            Consts.GetLangHelperInstance().GetValueByKey("FrmMain_FastGuide", ref hintText);
            sysmenuBidManagerGuide.Text = hintText;
            hintText = "问题反馈";
            Consts.GetLangHelperInstance().GetValueByKey("FrmMain_FeedBack", ref hintText);
            sysmenuFeedback.Text = hintText;

            string isShowFeddBack = SettingConfig.SystemConfigManager().GetAppSettingsHasFeedBackQuestion();
            // The setting is compared with the exact lowercase string "true"; "True" or "1" does
            // not count.
            if (isShowFeddBack == "true")
            {
                sysmenuFeedback.Visible = true;
            }

            hintText = "帮助";
            Consts.GetLangHelperInstance().GetValueByKey("FrmMain_Help", ref hintText);
            sysMenuHelp.Text = hintText;
            // The invoice entry in the user menu is hidden by the designer and appears only when
            // this setting is exactly "true".
            string isCreateInvoiceFile = SettingConfig.SystemConfigManager().GetAppSettingsIsCanCreateInvoiceFile();
            if (isCreateInvoiceFile == "true")
            {
                miLoginInvoice.Visible = true;
            }

           
        }
        /// <summary>
        /// Shows the logged-out bar, seeds a guest account as both the membership and host master
        /// account with status Logining, then tries AutoLogin; if no stored auto-login succeeds,
        /// the guest values stay in place.
        /// </summary>
        private void InitAccountInfo()
        {
            setUserActionUI(false);
            // Loads the membership implementation by its assembly-qualified type name.
            WELRITEC.Membership.IMemberShip memship = SmartPluginLoader.GetMembership("WELRITEC.Membership.Membership, WELRITEC.Membership");

            UserInfo userInfo = new UserInfo();
            userInfo.LoginAccount = "guest";
            userInfo.LoginAccountPassword =_defaultGuestPwd;
            userInfo.LoginAccountType = "Supplier";
            memship.MembershipAccountInfo = new UserInfo();
            memship.MembershipAccountInfo = userInfo;
            // The host's master account is set to the same guest object the membership holds, so
            // plugins see the guest until a real login replaces it.
            PluginHostContext.API.MasterAccountInfo = userInfo;
            PluginHostContext.API.MasterAccountInfo = memship.MembershipAccountInfo;
            // Logining is treated as logged out by SetAccountInfoUI; AutoLogin moves the status to
            // LoggedOn only for a non-guest account.
            PluginHostContext.API.AccountStatus = SmartPluginLoginStatus.Logining;

            AutoLogin(memship);
            _membership = memship;
        }

        private const string _defaultGuestPwd = "123456";
        /// <summary>
        /// Switches the top bar between logged out (login and register texts) and logged in
        /// (account name, arrow, avatar, message icon). The logged-out branch also runs when
        /// hasLogin is true but the membership has no account info.
        /// </summary>
        private void setUserActionUI(bool hasLogin)
        {

            // Hidden first so the logged-out branch never shows it; the logged-in branch shows it
            // again only when LayoutPluginUI stored the message-centre plugin in its Tag.
            ctrlimgMessage.Visible = false;

            //编辑，删除菜单变灰
            sysMenuChangeUser.Enabled = hasLogin;
            // Switching user and invoice entries are usable only while logged in.
            sysMenuInvoice.Enabled = hasLogin;

            if (!hasLogin || Consts.MembershipApp.MembershipAccountInfo == null)
            {
                string hintText = "登录";
                Consts.GetLangHelperInstance().GetValueByKey("FrmMain_Login", ref hintText);
                ctrllblName.Text = hintText;
                ctrllblNameExpandPic.Visible = false;
                hintText = "注册";
                Consts.GetLangHelperInstance().GetValueByKey("FrmMain_SignUp", ref hintText);
                ctrlRegister.Text = hintText;

                // Here the register link can only be made visible; hiding it when registration is
                // disallowed is done in InitTopPanel.
                bool isAllowRegister = SettingConfig.SystemConfigManager().GetAppSettingsIsAllowRegister();
                if (isAllowRegister)
                {
                    ctrlRegister.Visible = true;
                }

                // Gives the name label the register label's width (60 px as set in InitTopPanel)
                // so the two labels line up.
                ctrllblName.Width = ctrlRegister.Width;
            }
            else
            {
                // After login the window title becomes the application title from
                // ApplicationConsts.
                string title = ApplicationConsts.GetApplicationTitle();
                this.Text = title;
                
                ctrllblName.Text = Consts.MembershipApp.MembershipAccountInfo.LoginAccount;
                // Measures the account name in the label's font and caps the width at 100 px: a
                // name measuring 140 px gets a 100 px label, one measuring 64 px gets 64 px.
                Size size = TextRenderer.MeasureText(ctrllblName.Text, ctrllblName.FontText);
                if (size.Width > 100)
                {
                    ctrllblName.Width = 100;
                }
                else
                {
                    ctrllblName.Width = size.Width;
                }

                ctrllblNameExpandPic.Visible = true;

                ctrlimgHeader.Visible = true;
                // Logged in, the message icon shows when the message centre is among the plugins.
                ctrlimgMessage.Visible = ctrlimgMessage.Tag != null;
                // Must follow the width calculation: the arrow sits at the label's new right edge,
                // 5 px lower than the label.
                ctrllblNameExpandPic.Location = new System.Drawing.Point(ctrllblName.Location.X + ctrllblName.Width, ctrllblName.Location.Y + 5);
                string hintText = "注册";
                Consts.GetLangHelperInstance().GetValueByKey("FrmMain_SignUp", ref hintText);
                ctrlRegister.Text = hintText;
                // Logged in, the register link is hidden but its text is still refreshed for the
                // next logout.
                ctrlRegister.Visible = false;
            }
        }

        
        /// <summary>
        /// 采购知错检查是否有登录信息，如果有登录信息，则自己去登录
        /// </summary>
        /// <param name="obj"></param>
        private void AsyncDefaultLogin(Object obj)
        {
            // Runs on an AsynchLoader thread for Pool PluginInitFline, with obj holding the
            // membership. It matches AutoLogin except that the stored password is decrypted with
            // DecryptDES before NoFormLogin, and AsynchLoadDataComplete later sets the status and
            // UI.
            WELRITEC.Membership.IMemberShip _memberShip = (WELRITEC.Membership.IMemberShip)obj;
            List<UserInfo> accoutList = null;

            UserInfo lastAccount = null;

            #region 尝试获取上次用户登录的账号
            //尝试获取上次用户登录的账号
            accoutList = Membership.Membership.MembershipProvider.GetHistoryLoginUserList();
            // A null or empty history list skips auto-login entirely.
            if (accoutList != null && accoutList.Count != 0)
            {
                foreach (var item in accoutList)
                {
                    // Both flags are strings compared case-sensitively with "true"; only the first
                    // entry flagged as last login is used, and the loop stops there whether or not
                    // auto-login succeeds.
                    if (item.IsLastLoginAccount != null && item.IsLastLoginAccount.Equals("true"))
                    {
                        lastAccount = item;
                        //进行自动登录判断
                        if (lastAccount.IsAutoLogin != null && lastAccount.IsAutoLogin.Equals("true"))
                        {
                            string encryptPassword =
                                WELRITEC.BaseLibrary.Encryption.DecryptDES(
                                    lastAccount.LoginAccountPassword);
                            // On success the account is published to the host, plugins are told,
                            // the cart count is refreshed and ads start, all from the loader
                            // thread.
                            if (_memberShip.NoFormLogin(lastAccount.LoginAccount, encryptPassword))
                            {
                                PluginHostContext.API.MasterAccountInfo = _memberShip.MembershipAccountInfo;
                                LoggedOnBroadcast();
                                AsynRefreashGoodCartCount();
                                StartAD();
                            }
                        }
                        break;
                    }
                }
            }

            #endregion
        }
        /// <summary>
        /// 检查是否有登录信息，如果有登录信息，则自己去登录
        /// </summary>
        /// <param name="membership"></param>
        private void AutoLogin(IMemberShip membership)
        {
            // Searches the login history for the entry marked as last login and, if it is also
            // marked for auto-login, signs in without a window. Afterwards the status becomes
            // LoggedOn for any non-guest account and SetAccountInfoUI refreshes the bar.
            List<UserInfo> accoutList = null;
            UserInfo lastAccount = null;
            #region 尝试获取上次用户登录的账号
            //尝试获取上次用户登录的账号
            accoutList = Membership.Membership.MembershipProvider.GetHistoryLoginUserList();
            if (accoutList != null && accoutList.Count != 0)
            {
                foreach (var item in accoutList)
                {
                    if (item.IsLastLoginAccount != null && item.IsLastLoginAccount.Equals("true"))
                    {
                        lastAccount = item;
                        //格式: enc:DFASADADA
                        //进行自动登录判断
                        if (lastAccount.IsAutoLogin != null && lastAccount.IsAutoLogin.Equals("true"))
                        {
                            // The stored password is passed on still encrypted, marked by the
                            // prefix, instead of being decrypted here.
                            string encryptPassword = "enc:" +
                                lastAccount.LoginAccountPassword;
                            if (membership.NoFormLogin(lastAccount.LoginAccount, encryptPassword))
                            {
                                PluginHostContext.API.MasterAccountInfo = membership.MembershipAccountInfo;
                                LoggedOnBroadcast();
                                AsynRefreashGoodCartCount();
                                StartAD();
                            }
                        }
                        // Stops at the first last-login entry even when its auto-login flag is off
                        // or the login fails.
                        break;
                    }
                }
            }
            #endregion

            // This guest test ignores case and matches only "guest"; the other guest tests in this
            // class compare case-sensitively and also treat "Anonymous" and names starting with
            // "guest_" as guests.
            if (membership.LoginAccount != null &&
                  membership.LoginAccount.LoginAccount != null &&
                  !membership.LoginAccount.LoginAccount.Equals("guest",
                StringComparison.CurrentCultureIgnoreCase))
            {
                PluginHostContext.API.AccountStatus = SmartPluginLoginStatus.LoggedOn;
            }

            SetAccountInfoUI(membership);

        }
        /// <summary>
        /// Each call starts a new background thread and HomePageAD instance when home-page ads are
        /// enabled. HomePageAD immediately Invokes back to the UI thread, so the thread only posts
        /// the work. The questionnaire runs synchronously when GetAppSettingsIsNotShowQuestionnaire
        /// returns true.
        /// </summary>
        private void StartAD()
        {
            bool isShowHasHomePage = SettingConfig.SystemConfigManager().GetAppSettingsIsShowHomePageAD();
            if (isShowHasHomePage)
            {
                threadShowAD = new Thread(HomePageAD);
                threadShowAD.IsBackground = true;
                threadShowAD.Start();
            }

            bool isNotShowHasHomeQuestionnaire = SettingConfig.SystemConfigManager().GetAppSettingsIsNotShowQuestionnaire();
            if (isNotShowHasHomeQuestionnaire)
            {
                HomeQuestionnaire();
            }
        }
        /// <summary>
        /// Updates the bar only once the window handle exists; before that it returns without
        /// changes. Status Logining or missing account info gives the logged-out bar; otherwise the
        /// avatar is loaded in the background and the name colour follows Consts.isOffLine.
        /// </summary>
        private void SetAccountInfoUI(IMemberShip memship)
        {
            if (!this.IsHandleCreated)
            {
                return;
            }
            // 未登录/ 注销后重新登录 
            if (PluginHostContext.API.AccountStatus == SmartPluginLoginStatus.Logining ||
             memship.MembershipAccountInfo == null)
            {
                setUserActionUI(false);

            }
            else
            {
                setUserActionUI(true);

                StartAsynchGetUserImage();

                if (Consts.isOffLine)
                {
                    setOffLineUI();
                }
                else
                {
                    setOnLineUI();
                }
            }
        }
        private void Initialize()
        {
            // Points the shared controller at this form, pnlMain and the membership before any
            // plugin is opened, then subscribes to the host events that plugins raise.
            mainFrmControl.MainForm = this;
            mainFrmControl.MainPanel = this.pnlMain;
            mainFrmControl.MainMemberShip = _membership;
            this.Text = ApplicationConsts.GetApplicationTitle();
            systemNotifyIcon.Text = this.Text;
            //消息传递

            PluginHostContext.API.LoggedOn += new EventHandler(LoggedOn);
            PluginHostContext.API.LoggedOff += new EventHandler(LoggedOff);
            PluginHostContext.API.PluginsChanged += new EventHandler(API_PluginsChanged);
            PluginHostContext.API.PluginSubMenuChanged += new EventHandler(API_PluginSubMenuChanged);
            PluginHostContext.API.BroadcaseEvent += new EventHandler<BroadcastEventArgs>(API_BroadcaseEvent);
            // Enum.IsDefined compares names case-sensitively while Enum.Parse ignores case, so
            // only an exact enum name is accepted; any other value leaves closingAction unchanged.
            string closeAction = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsCloseAction();
            if (Enum.IsDefined(typeof(CloseAction), closeAction))
            {
                closingAction = (CloseAction)Enum.Parse(typeof(CloseAction), closeAction, true);
            }
        }

        /// <summary>
        /// Creates the owner-drawn user area in myPanel1: avatar at (16,10) sized 56x56, name label
        /// at (75,28), register label beside it and message icon below it. All of these must exist
        /// before setUserActionUI runs.
        /// </summary>
        private void InitTopPanel()
        {
            ctrlP = new CtrlParent(this.myPanel1);
            //头像
            ctrlimgHeader = new Ctrl_Image();
            ctrlimgHeader.Location = new System.Drawing.Point(16, 10);
            ctrlimgHeader.Width = 56;
            ctrlimgHeader.Height = 56;
            ctrlimgHeader.Cursor = Cursors.Hand;
            ctrlimgHeader.Anchor = AnchorStyles.Left;
            ctrlimgHeader.BorderImg = Resources.Padding4Normal;
            ctrlimgHeader.Image = Resources.body2;
            ctrlimgHeader.MouseEnter += new EventHandler(ctrlimgHeader_MouseEnter);
            ctrlimgHeader.MouseLeave += new EventHandler(ctrlimgHeader_MouseLeave);
            ctrlimgHeader.Visible = true;
            ctrlimgHeader.Click += new EventHandler(ctrlimgHeader_Click);
            ctrlP.AddControl(ctrlimgHeader);


            //名称和注册
            ctrllblName = new Ctrl_Label();
            ctrllblName.Location = new System.Drawing.Point(75, 28);
            ctrllblName.Width = 50;
            ctrllblName.Height = 20;
            ctrllblName.TextAlign = TextAlign.M;
            ctrllblName.FontText = new System.Drawing.Font("微软雅黑", 13, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 134);
            ctrllblName.ForeColor = Color.White;
            ctrllblName.Anchor = AnchorStyles.Left;
            ctrllblName.Cursor = Cursors.Hand;
            ctrllblName.Visible = true;
            ctrllblName.Click += new EventHandler(ctrllblName_Click);
            ctrlP.AddControl(ctrllblName);

            ctrllblNameExpandPic = new Ctrl_Image();
            // Temporary position; setUserActionUI moves the arrow to the name label's right edge
            // once the account name is known.
            ctrllblNameExpandPic.Location = new System.Drawing.Point(16, 10);
            ctrllblNameExpandPic.Width = 12;
            ctrllblNameExpandPic.Height = 12;
            ctrllblNameExpandPic.Cursor = Cursors.Hand;
            ctrllblNameExpandPic.Anchor = AnchorStyles.Left;
            ctrllblNameExpandPic.Image = Resources.ExpandMore_16_white;
            ctrllblNameExpandPic.Visible = false;
            ctrllblNameExpandPic.Click += new EventHandler(ctrllblNameExpandPic_Click);
            ctrlP.AddControl(ctrllblNameExpandPic);

            ctrlRegister = new Ctrl_Label();
            // Placed 2 px right of the name label's rectangle as it is now; later width changes of
            // the name label do not move it.
            ctrlRegister.Location = new System.Drawing.Point(ctrllblName.Rect.Right + 2, 28);
            ctrlRegister.Width = 60;
            ctrlRegister.Height = 20;
            ctrlRegister.TextAlign = TextAlign.M;
            ctrlRegister.FontText = new System.Drawing.Font("微软雅黑", 13, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 134);
            ctrlRegister.ForeColor = Color.White;
            ctrlRegister.Anchor = AnchorStyles.Left;
            ctrlRegister.Cursor = Cursors.Hand;
            ctrlRegister.Visible = true;
            ctrlRegister.Click += new EventHandler(ctrlRegister_Click);
            ctrlP.AddControl(ctrlRegister);

            // Registration disallowed in configuration hides the link from the start.
            if (!SettingConfig.SystemConfigManager().GetAppSettingsIsAllowRegister())
            {
                ctrlRegister.Visible = false;
            }



            ctrlimgMessage = new Ctrl_Image();
            // Sits below the name label at x 95; it stays hidden until a logged-in state and a
            // message-centre plugin are both present.
            ctrlimgMessage.Location = new System.Drawing.Point(95, ctrllblName.Rect.Bottom);
            ctrlimgMessage.Width = 16;
            ctrlimgMessage.Height = 16;
            ctrlimgMessage.Cursor = Cursors.Hand;
            ctrlimgMessage.Anchor = AnchorStyles.Left;
            ctrlimgMessage.Image = Resources.message;
            ctrlimgMessage.Visible = false;
            ctrlimgMessage.Click += new EventHandler(ctrlimgMessage_Click);
            ctrlP.AddControl(ctrlimgMessage);
        }

        private void ctrllblNameExpandPic_Click(object sender, EventArgs e)
        {
            // The arrow opens the same user menu as clicking a logged-in name.
            PopUserContentMenuTrip();
        }
        /// <summary>
        /// 弹出用户菜单
        /// </summary>
        /// <param name="p"></param>
        private void PopUserContentMenuTrip(Point p)
        {
            // Shows cmsUser at a point given in screen coordinates.
            ContextMenuDecorate.PopContextMenu(p, cmsUser);
        }


        /// <summary>
        /// 弹出用户菜单
        /// </summary>
        private void PopUserContentMenuTrip()
        {
            // Converts the name label's bottom-left corner from myPanel1 coordinates to screen
            // coordinates so the menu opens directly under the label.
            Point p = myPanel1.PointToScreen(
              new Point(ctrllblName.Location.X, ctrllblName.Location.Y + ctrllblName.Height));
            PopUserContentMenuTrip(p);
        }
        /// <summary>
        /// Opens the membership window in register mode. On success it runs the same post-login
        /// sequence as the other login paths: logged-in bar, online or offline display, reopen the
        /// last plugin, broadcast the login, refresh the cart and start ads.
        /// </summary>
        private void ctrlRegister_Click(object sender, EventArgs e)
        {
            bool bResult = Consts.MembershipApp.MainLoginToRENTENO(this.Handle, DisplayModel.Register);
            if (bResult == true)
            {
                setUserActionUI(true);

                if (!SettingConfig.SystemConfigManager().GetIsOffLine())
                {
                    Consts.isOffLine = false;
                    setOnLineUI();
                    StartAsynchGetUserImage();
                }
                else
                {
                    Consts.isOffLine = true;
                    setOffLineUI();
                }

                // The last plugin is reopened with the membership so it picks up the newly
                // registered account.
                mainFrmControl.OpenPlugin(lastPluginObject, _membership);
                this.pnlMain.Focus();
                LoggedOnBroadcast();
                AsynRefreashGoodCartCount();
                StartAD();
            }
        }

        private void ctrlimgHeader_Click(object sender, EventArgs e)
        {
            ctrlPhotoClick();
        }

        /// <summary>
        /// Opens the plugin stored in the icon's Tag. Every top bar button is first reset to its
        /// unselected look, because the message centre has no button of its own to show as active.
        /// </summary>
        private void ctrlimgMessage_Click(object sender, EventArgs e)
        {
            Ctrl_Image img = (Ctrl_Image)sender;
            ISmartPlugin p = img.Tag as ISmartPlugin;
            foreach (BaseCtrlClass item in ctrlP.ListBt)
            {
                if (item is Ctrl_Button)
                {
                    item.BackImage = null;
                    item.State = ControlState.Norml;
                }
            }
            // Skips reopening when the target is already the current plugin.
            if (lastPluginObject != p)
            {
                mainFrmControl.OpenPlugin(p, _membership);
            }

            // Only an embedded plugin becomes the current plugin; a plugin that opens in its own
            // window leaves the current one in place.
            if (p != null && p.IsEmbed)
            {
                lastPluginObject = p;
            }

            this.pnlMain.Focus();
        }

        private void ctrlimgHeader_MouseLeave(object sender, EventArgs e)
        {
            ctrlimgHeader.BorderImg = Resources.Padding4Normal;
        }

        private void ctrlimgHeader_MouseEnter(object sender, EventArgs e)
        {
            // Hover swaps in the highlighted border; MouseLeave restores the normal one.
            ctrlimgHeader.BorderImg = Resources.Padding4Hot;
        }

        private void ctrllblName_Click(object sender, EventArgs e)
        {
            // Same behaviour as clicking the main panel: login window for guests, user menu
            // otherwise.
            ctrlNameClick();
        }


        /// <summary>
        /// Central handler for plugin broadcasts. It ignores a null event or a missing
        /// SpecifiedBroadcast, switches on the case-sensitive Action string and ignores unknown
        /// actions.
        /// </summary>
        void API_BroadcaseEvent(object sender, BroadcastEventArgs e)
        {
            if (e == null || e.SpecifiedBroadcast == null)
            {
                return;
            }
            switch (e.SpecifiedBroadcast.Action)
            {
                case "login":
                    // A plugin asks for login; SenderName names the plugin to reopen and to notify
                    // when login completes.
                    LoginFromPlugin(e.SpecifiedBroadcast.SenderName, e.SpecifiedBroadcast.Data);
                    break;
                case "loginfinish":
                    // Login already happened elsewhere, so only the bar and the post-login
                    // broadcasts are refreshed, without a login window.
                    SetLoginUI();
                    break;
                case "jump":
                    // Data carries the AppId of the plugin to switch to.
                    ctrlHeaderClick(e.SpecifiedBroadcast);
                    break;
                case "run":
                    // Data must be non-null and holds "code|name": "abc|Tool" gives plugin code
                    // "abc" and name "Tool". Without "|" the whole Data is the code and the name
                    // stays empty, because Split always returns at least one element.
                    string[] arryData = e.SpecifiedBroadcast.Data.Split('|');
                    string plugincode = "";
                    string pluginnameForErrInfo = "";
                    if (arryData.Length >= 1) plugincode = arryData[0];
                    if (arryData.Length >= 2) pluginnameForErrInfo = arryData[1];
                    RunSoft(plugincode, e.SpecifiedBroadcast.Extras, pluginnameForErrInfo);
                    break;
                case "startupload":
                    // An upload started, so the transfer icon switches to its active picture.
                    picTransfer.Image = Resources.up;
                    break;
                case "showhint":
                    ShowInformation(e.SpecifiedBroadcast.Data, e.SpecifiedBroadcast.ObjectData);
                    break;
                // 进入投标管家
                case "enterbidmaker":
                    // Same parsing and launch as "run".
                    string[] arryData2 = e.SpecifiedBroadcast.Data.Split('|');
                    string plugincode2 = "";
                    string pluginnameForErrInfo2 = "";
                    if (arryData2.Length >= 1) plugincode2 = arryData2[0];
                    if (arryData2.Length >= 2) pluginnameForErrInfo2 = arryData2[1];
                    RunSoft(plugincode2, e.SpecifiedBroadcast.Extras, pluginnameForErrInfo2);
                    break;
                // 从首页跳转：
                case "enterDetail":
                case "enterbiddingdocument":
                    // Both actions forward the details to the plugin named in AccepterName.
                    SetDetailsToForm(e.SpecifiedBroadcast);
                    break;
                // 详情数据返回
                case "detailBackTo":
                    // Returns to the home plugin and asks it to refresh.
                    ShowMainForm(e.SpecifiedBroadcast);
                    break;
                //采购文件管理返回项目信息
                case "getnewtenderprojectpacksinfo":
                    // Reloads the tender pack info into the static ProjectInfo.TenderProjectPacks,
                    // using Extras as the tender number; a null result shows a network warning
                    // with the service message, or a default text when the service gave none.
                    WELRITEC.CommonMessage.MessageInfo messageInfo = new MessageInfo();
                    WELRITEC.ProjectManagerCommonInfo.Common.ProjectInfo.TenderProjectPacks
                        = Controller.TenderInfoController.Instance.GetProjectInfoByTenderNoNumber(e.SpecifiedBroadcast.Extras,
                  ref messageInfo);
                    if (WELRITEC.ProjectManagerCommonInfo.Common.ProjectInfo.TenderProjectPacks == null)
                    {
                        if (String.IsNullOrEmpty(messageInfo.MessageDesc))
                        {
                            messageInfo.MessageDesc = "获取项目信息失败，请重试！";
                        }
                        CtrlNetWarn.NewInstance(this, messageInfo, false, null);
                        LogHelper.WriteLog("刷新项目信息失败！");
                    }
                    break;
                case "finishtransfer":
                    // The icon shows active while any transfer item is still in process, before
                    // the controller completes the finished transfer.
                    if (WELRITEC.TransferCenterContext.Common.TransferCenterContext.HasItemOnProcess())
                    {
                        picTransfer.Image = Resources.up;
                    }
                    else
                    {
                        picTransfer.Image = Resources.up1;
                    }
                    FileTransferController.Instance.FinishTransfer(e.SpecifiedBroadcast);
                    break;
                // 路径过长打开选项
                case "PathTooLong":
                    // A path that is too long is handled by opening the options window without an
                    // owner.
                    mainFrmControl.OpenOptionWithoutOwner();
                    break;
                default:
                    break;
            }
        }

        private void ShowMainForm(BroadcastMsg msg)
        {
            // Does nothing without a membership. Otherwise it opens the home plugin, sends it a
            // "Refresh" broadcast and makes it the current plugin; if no home plugin is loaded,
            // nothing happens.
            if (_membership == null)
            {
                return;
            }
            //获取当前插件列表
            foreach (var item in SmartPluginLoader.PluginList)
            {
                if (item.AppId.Equals("welritec_homepage"))
                {
                    mainFrmControl.OpenPlugin(item, _membership);
                    BroadcastMsg data = new BroadcastMsg();
                    data.Action = "Refresh";
                    item.ReceiveBroadcast(data);
                    lastPluginObject = item;
                    this.pnlMain.Focus();
                    break;
                }
            }
        }

        /// <summary>
        ///将详情数据赋给其他插件
        /// </summary>
        private void SetDetailsToForm(BroadcastMsg broadacstMsg)
        {
            // Only forwards while an account is signed in. It opens the first plugin whose AppId
            // equals AccepterName and sends it a copy whose fields move: Extras becomes Data and
            // Flags becomes Extras, while Action, SenderName and ObjectData are kept.
            if (Consts.MembershipApp.MembershipAccountInfo == null)
            {
                return;
            }
            for (int i = 0; i < SmartPluginLoader.PluginCount; i++)
            {
                ISmartPlugin app = SmartPluginLoader.PluginList[i];
                BroadcastMsg broadcastMsg = new BroadcastMsg();
                if (!string.IsNullOrEmpty(app.AppId) && app.AppId.Equals(broadacstMsg.AccepterName))
                {
                    mainFrmControl.OpenPlugin(app, _membership);
                    broadcastMsg.Action = broadacstMsg.Action;
                    broadcastMsg.Data = broadacstMsg.Extras;
                    broadcastMsg.SenderName = broadacstMsg.SenderName;
                    broadcastMsg.Extras = broadacstMsg.Flags;
                    broadcastMsg.ObjectData = broadacstMsg.ObjectData;
                    app.ReceiveBroadcast(broadcastMsg);
                    lastPluginObject = app;
                    this.pnlMain.Focus();
                    break;
                }
            }
        }

        /// <summary>
        /// Runs the login window and makes the requesting plugin current. If the account is then
        /// anything other than exactly "guest", the plugin receives a "loginFinsh" broadcast,
        /// spelled as it stands, carrying the original Data.
        /// </summary>
        private void LoginFromPlugin(string appName, string appData)
        {

            LoginAndSetUI(appName);
            // MembershipAccountInfo must be non-null here; accounts starting with "guest_" pass
            // this test and are notified.
            if (Consts.MembershipApp.MembershipAccountInfo.LoginAccount != null
                && Consts.MembershipApp.MembershipAccountInfo.LoginAccount != "guest")
            {
                for (int i = 0; i < SmartPluginLoader.PluginCount; i++)
                {
                    ISmartPlugin app = SmartPluginLoader.PluginList[i];
                    if (app.AppId.Equals(appName))
                    {
                        BroadcastMsg broadcastMsg = new BroadcastMsg();
                        broadcastMsg.SenderName = appName;
                        broadcastMsg.Action = "loginFinsh";
                        broadcastMsg.Data = appData;
                        app.ReceiveBroadcast(broadcastMsg);
                        break;
                    }
                }
            }
        }


        private void ShowInformation(string info, object img)
        {
            // BeginInvoke posts the message box to the UI thread and returns at once, so a
            // broadcast sent from another thread does not wait for the user.
            BeginInvoke(new MethodInvoker(() =>
            {
                FrmMessage.Show(info);
            }));
        }

        /// <summary>
        /// 执行其他软件
        /// </summary>
        /// <param name="plugincode">软件标识</param>
        /// <param name="args"></param>
        /// <param name="pluginname">"软件名称</param>
        private void RunSoft(string plugincode, string args, string pluginname)
        {
            // Finds the plugin whose AppId equals the lowercased code, so AppIds must be stored in
            // lowercase to match. On platforms other than "02" the project-manager plugin receives
            // an upload broadcast instead of being launched; otherwise the plugin's executable is
            // started with the arguments.
            LogHelper.WriteLog(
                $"plugincode:{plugincode},args:{args},pluginname:{pluginname}");
            bool bFound = false;
            for (int i = 0; i < SmartPluginLoader.PluginCount; i++)
            {
                ISmartPlugin app1 = SmartPluginLoader.PluginList[i];
                if (plugincode.ToLower().Equals(app1.AppId))
                {
                    if (PlatFormInfo.PlatFormType != "02")
                    {
                        if (app1.AppId == "welritec_projectmanager")
                        {
                            StartUpload(args, app1);
                            return; 
                        }
                    }
                

                    bFound = true;
                    string strPath = Path.Combine(
                        ApplicationConsts.GetApplicationStartupRootPath(),
                        app1.Path);
                    // The path is resolved against the startup root, and args are wrapped in
                    // double quotes so the whole string arrives as one argument: "a b" becomes
                    // "\"a b\"".
                    Process.Start(strPath, $"\"{args}\"");
                    break;
                }
            }
            // No match shows the localized "module not found" text with pluginname in place of
            // {0}; that part is empty when the caller sent no name.
            if (!bFound)
            {
                string hintText = "没有找到功能模块!{0}\n请您卸载投标管家后重新安装.";
                Consts.GetLangHelperInstance().GetValueByKey("msg_NoFoundModule", ref hintText);
                string msg = string.Format(hintText, pluginname);
                FrmMessage.Show(msg);
            }
        }

        /// <summary>
        /// Mounts the plugin with the host API and membership before broadcasting, so it can take
        /// the upload request even if it was never opened; the arguments travel in Extras.
        /// </summary>
        private static void StartUpload(string args, ISmartPlugin p)
        {
            BroadcastMsg startSyncBroadcastMsg = new BroadcastMsg();
            startSyncBroadcastMsg.Action = "startupload";
            startSyncBroadcastMsg.Data = "startupload";
            startSyncBroadcastMsg.Extras = args;

            p.Mount(PluginHostContext.API, Consts.MembershipApp);
            p.ReceiveBroadcast(startSyncBroadcastMsg);
        }

        private void MainForm1_Load(object sender, EventArgs e)
        {
            // Load order: hide the window, allow WM_COPYDATA, lay out plugins, report online
            // status, start the token timer, show the guide on first run and check the clock. Then
            // it either takes a saved login or prompts for one.
            CtrlNetWarn.Instance.PForm = this;

            // The window stays hidden during setup; it becomes visible only on a login path, and
            // ctrlNameClick exits the application when login is refused.
            this.Visible = false;
            #region 判断是不是Win7操作系统
            // Matches only version 6 with a minor version of at least 1: 6.1 and 6.3 pass, while
            // 6.0 and 10.0 do not.
            if ((Environment.OSVersion.Platform == PlatformID.Win32NT)
                && (Environment.OSVersion.Version.Major == 6)
                && (Environment.OSVersion.Version.Minor >= 1))
            {
                ChangeWindowMessageFilter(WM_COPYDATA, ChangeWindowMessageFilterFlags.Add);
            }
            #endregion
            // Runs before any login path, since it selects the first plugin as the current plugin
            // that those paths reopen.
            LoadPluginInfo();
            // The online report runs on a background thread so a slow service call does not delay
            // startup.
            Thread trdUserOnLine = new Thread(UserOnLine);
            trdUserOnLine.IsBackground = true;
            trdUserOnLine.Start();
            //记录登录信息
            LogHelper.WriteLog("设置token有效线程1");
            
            // Only the first FrmMain creates the static timer. It fires 10 ms after start and then
            // every 30 * 60 * 1000 = 1,800,000 ms (30 minutes), calling SetTokenValid on a
            // thread-pool thread.
            if (setTokenValidTimer == null)
            {
                LogHelper.WriteLog("设置token有效线程2");

                setTokenValidTimer = new System.Threading.Timer(new System.Threading.TimerCallback(TokenInfoController.Instance.SetTokenValid));
                setTokenValidTimer.Change(10, 30 * 60 * 1000);
                LogHelper.WriteLog("设置token有效线程3");

            }
            LogHelper.WriteLog("设置token有效线程4");

            // The guide opens automatically once; when the guide file is missing, the menu entry
            // is hidden instead.
            string bidManagerGuide = Application.StartupPath + "\\bidManagerGuide\\index.html";
            if (File.Exists(bidManagerGuide))
            {
                bool isShowed = SettingConfig.SystemConfigManager().GetAppSettingsIsShowedBidManagerZN();
                //首次启动，打开指引文件
                if (!isShowed)
                {
                    try
                    {
                        if (File.Exists(bidManagerGuide))
                        {
                            Process.Start(bidManagerGuide);
                            // The shown flag is saved only after Process.Start succeeds, so a
                            // failed start retries on the next launch.
                            SettingConfig.SystemConfigManager().SetAppSettingsBidManagerGuideShowed();
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog(ex.Message);
                    }
                }
            }
            else
            {
                sysmenuBidManagerGuide.Visible = false;
            }


            //检查时间
            DateTime serverTime = DateTime.Now;
            // Server time is fetched only with a logged-in account and token; otherwise serverTime
            // stays local time and the difference is zero.
            if (Consts.MembershipApp.LoginAccount != null && !string.IsNullOrEmpty(Consts.MembershipApp.LoginAccount.AccessToken))
            {
                serverTime = BaseServiceFactory.GetBaseService().GetServerTime(Consts.MembershipApp.LoginAccount.AccessToken);
            }
            // Positive when the local clock is ahead: local 10:00 and server 07:30 give 2.5 h, and
            // with a threshold of 2 the tips dialog opens. The absolute value catches clocks
            // behind as well.
            TimeSpan sp = DateTime.Now - serverTime;
            double checkTimeValue = SettingConfig.SystemConfigManager().GetAppSettingsTimeTipsValue();
            if (Math.Abs(sp.TotalHours) > checkTimeValue)
            {
                FrmChangeTimeTips frmChangeTimeTips = new FrmChangeTimeTips(sp);
                frmChangeTimeTips.ShowDialog(this);
            }
            // The transfer icon is shown only for bid tool version "01".
            picTransfer.Visible = GetTransferCenterVisible();
            // Non-null saved login info is treated as logged in: the window is shown and the full
            // post-login sequence runs.
            WELRITEC.Membership.IMemberShip imembership = MainV3.Controller.LoginInfoController.Instance.GetLoginInfo();
            if (imembership != null)
            {
                //登录信息
                this.Visible = true;
                setUserActionUI(true);
                if (!SettingConfig.SystemConfigManager().GetIsOffLine())
                {
                    Consts.isOffLine = false;
                    setOnLineUI();
                    StartAsynchGetUserImage();
                }
                else
                {
                    Consts.isOffLine = true;
                    setOffLineUI();
                }
                mainFrmControl.OpenPlugin(lastPluginObject, _membership);
                this.pnlMain.Focus();
                LoggedOnBroadcast();
                AsynRefreashGoodCartCount();
                StartAD();
            }
            else
            {
                // Otherwise the login window opens for a guest account; refusing it exits the
                // application.
                ctrlNameClick();
                // The export-log submenu is filled only on this branch.
                CreateContextMenu();
            }
        }

        private bool GetTransferCenterVisible()
        {
            if (PlatFormInfo.BidToolVersion == "01")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 启动线程显示AD
        /// </summary>
        private void HomePageAD()
        {
            // Invoke runs the work on the UI thread while the ad thread waits. The ad takes the
            // rightmost 250 px of myPanel1, and the cart icon moves 320 px from the right edge: a
            // 1198 px panel puts the ad at x 948 and the cart at x 878.
            Invoke(new MethodInvoker(() =>
            {
                try
                {
                    UserInfo loginUser = null;
                    if (Consts.MembershipApp.LoginAccount != null)
                    {
                        loginUser = Consts.MembershipApp.LoginAccount;
                    }
                    WELRITEC.AD.HomePageAD hpAD = new WELRITEC.AD.HomePageAD(
               this.myPanel1.Width-250, 0, 250, this.myPanel1.Height, this.myPanel1, "homePage");

                    picShopping.Location = new Point(myPanel1.Width - 320, this.picShopping.Location.Y);
                }
                catch (Exception)
                {
                    threadShowAD.Abort();
                }
            }));
        }

        /// <summary>
        /// 启动线程显示问卷调查
        /// </summary>
        private void HomeQuestionnaire()
        {
            // Questionnaire failures are only logged, so they never interrupt the login path that
            // calls StartAD.
            try
            {
                ADEntrance adEntrance = new ADEntrance();
                adEntrance.GetImgSource("HomeQuestionnaire", this);

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }

        }

        /// <summary>
        /// 启动线程显示在线
        /// </summary>
        private void UserOnLine()
        {
            // Reports ONLINE activity; MainForm1_Load runs it on a background thread.
            AppActivityController.Instance.SetAppActivity(AppActivityType.ONLINE);
        }

        /// <summary>
        /// Asks about each running helper tool in turn, and any answer other than Yes cancels the
        /// close, resets IsMainClose and brings the tool window forward. It then kills payment
        /// browser processes, re-reads the close setting and exits, minimizes or asks.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Set first so other code can see the shell is closing; every cancel path in the tool
            // checks sets it back to false.
            MainFrmControl.IsMainClose = true;
            //投标工具
            bool IsTbAppFindOut = false;
            // If any process with this name exists, its first process's main window is the one
            // restored when the user keeps the application open.
            Process[] ptoTbs = Process.GetProcessesByName("WELRITEC.DeliveryBidFileV3");
            if (ptoTbs.Length > 0)
            {
                IsTbAppFindOut = true;
                string warnMsg = String.Format("投标工具正在运行中，退出投标管家，将无法正常投标，是否继续退出？");
                DialogResult diaR = CtrlNetWarn.MessageShow(this, warnMsg, MessageBoxButtons.YesNo);
                if (diaR != DialogResult.Yes)
                {
                    // ShowWindowAsync with WS_SHOWNORMAL (1) restores the tool window, then
                    // SetForegroundWindow puts it in front.
                    ShowWindowAsync(ptoTbs[0].MainWindowHandle, WS_SHOWNORMAL);
                    SetForegroundWindow(ptoTbs[0].MainWindowHandle);
                    e.Cancel = true;
                    MainFrmControl.IsMainClose = false;
                    // The application keeps running, so the tray icon stays visible.
                    systemNotifyIcon.Visible = true;
                    return;
                }
            }
            //文件传输工具
            if (WELRITEC.TransferCenterContext.Common.TransferCenterContext.HasItemOnProcess())
            {
                string warnMsg = String.Format("文件传输工具正在运行中，退出投标管家，将无法正常投标，是否继续退出？");
                DialogResult diaR = CtrlNetWarn.MessageShow(this, warnMsg, MessageBoxButtons.YesNo);
                if (diaR != DialogResult.Yes)
                {
                    e.Cancel = true;
                    MainFrmControl.IsMainClose = false;
                    systemNotifyIcon.Visible = true;
                    return;
                }
            }
            //投标文件制作工具
            if (!IsTbAppFindOut)
            {
                // Checked only when the bid tool was not found, so the user is asked at most once
                // about these two tools.
                Process[] ptoTbWjzzs = Process.GetProcessesByName("WELRITEC.BidFileMakingTool");
                if (ptoTbWjzzs.Length > 0)
                {
                    string warnMsg = String.Format("投标文件制作工具正在运行中，退出投标管家，将无法正常投标，是否继续退出？");
                    DialogResult diaR = CtrlNetWarn.MessageShow(this, warnMsg, MessageBoxButtons.YesNo);
                    if (diaR != DialogResult.Yes)
                    {
                        ShowWindowAsync(ptoTbWjzzs[0].MainWindowHandle, WS_SHOWNORMAL);
                        SetForegroundWindow(ptoTbWjzzs[0].MainWindowHandle);
                        e.Cancel = true;
                        MainFrmControl.IsMainClose = false;
                        systemNotifyIcon.Visible = true;
                        return;
                    }
                }
            }
            #region 关闭支付工具

            // Payment browser processes are killed without asking; Win32Exception (access denied)
            // and InvalidOperationException (process already exited) are ignored.
            Process[] ptoCfs = Process.GetProcessesByName("WELRITEC.Pay.Browser.Cf");
            if (ptoCfs.Length > 0)
            {
                foreach (Process ptoCf in ptoCfs)
                {
                    try
                    {
                        ptoCf.Kill();
                    }
                    catch (System.ComponentModel.Win32Exception)
                    {
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }
            }

            #endregion
            // Read again so a close preference changed in the options since startup takes effect
            // now.
            string closeAction = SettingConfig.SystemConfigManager().GetAppSettingsCloseAction();
            if (Enum.IsDefined(typeof(CloseAction), closeAction))
            {
                closingAction = (CloseAction)Enum.Parse(typeof(CloseAction), closeAction, true);
            }

            // Exit path, taken after tray Exit or with a saved Exit preference: hide the tray
            // icon, log out with a wait of up to 3 s, stop loader threads and reset the login.
            if (isExitFromNotify || closingAction == CloseAction.Exit)
            {
                systemNotifyIcon.Visible = false;
                OffLineWaitCallback();

                if (!e.Cancel)
                {
                    AbortAllThread();
                }
                LoginRest();
                
            }
            else if (closingAction == CloseAction.Minimize)
            {
                // Minimize preference: the close is cancelled and the window is minimized instead.
                e.Cancel = true;
                this.WindowState = FormWindowState.Minimized;
            }
            else
            {
                // No saved preference: the dialog asks. A result other than OK cancels; IsExit
                // picks exit or minimize; IsRecord also saves that choice so later closes skip the
                // dialog.
                FrmCloseOption frmClose = new FrmCloseOption();
                frmClose.StartPosition = FormStartPosition.CenterParent;
                // The window is restored to Normal first so the dialog has a visible parent to
                // centre on.
                this.WindowState = FormWindowState.Normal;
                DialogResult dResult = frmClose.ShowDialog(this);
                if (dResult != DialogResult.OK)
                {
                    e.Cancel = true;
                }
                else
                {
                    if (frmClose.IsRecord)
                    {
                        if (!frmClose.IsExit)
                        {
                            e.Cancel = true;
                            closingAction = CloseAction.Minimize;
                            this.WindowState = FormWindowState.Minimized;
                        }
                        else
                        {
                            closingAction = CloseAction.Exit;
                        }
                        SettingConfig.SystemConfigManager().SetAppSettingsCloseAction(closingAction.ToString());
                    }
                    else
                    {
                        if (!frmClose.IsExit)
                        {
                            e.Cancel = true;
                            this.WindowState = FormWindowState.Minimized;
                        }
                    }
                }
                // Cleanup runs only when the close actually proceeds.
                if (!e.Cancel)
                {
                    OffLineWaitCallback();
                    AbortAllThread();
                    LoginRest();
                }
            }
        }

        /// <summary>
        /// Logs out through FormCloseController, where failure is only logged, disposes the static
        /// token timer and closes app-centre apps, logging any exception.
        /// </summary>
        private static void LoginRest()
        {
            bool loginRest = FormCloseController.Instance.LoginRest();
            if (!loginRest)
            {
                LogHelper.WriteLog("注销账号失败");
            }

            if (setTokenValidTimer != null)
            {
                setTokenValidTimer.Dispose();
            }

            try
            {
                AppCenterController.Instance.CloseApp();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("关闭应用中心应用失败", ex);
            }

        }

        //离线,线程操作
        private void OffLineWaitCallback()
        {
            // Hides the window, queues the logout on the thread pool and waits at most 3 seconds;
            // after a timeout, closing continues while the logout call may still be running.
            Visible = false;
            AutoResetEvent autoEvent = new AutoResetEvent(false);
            ThreadPool.QueueUserWorkItem(OffLineAsyn, autoEvent);
            if (autoEvent.WaitOne(new TimeSpan(0, 0, 3), false))
            {
                return;
            }
        }
        /// <summary>
        /// 离线
        /// </summary>
        /// <param name="o"></param>
        private void OffLineAsyn(object o)
        {
            // Set is reached only after OffLine returns; if OffLine throws, the waiting caller
            // uses its full 3 seconds.
            OffLine();
            ((AutoResetEvent)o).Set();
        }
        private void OffLine()
        {
            AppActivityController.Instance.SetAppActivity(AppActivityType.LOGOUT);
        }

        public void AbortAllThread()
        {
            // Stops the AsynchLoader worker threads so background avatar or login work does not
            // outlive the form.
            _asynchLoader.AbortAllThread();
        }

        private void FormMain_SkinChanged(object sender, EventArgs e)
        {
            // Pushes the skin's primary colour to the host API and raises its skin-change event so
            // plugins restyle.
            PluginHostContext.API.PrimaryColor = this.SkinPrimaryColor;
            PluginHostContext.API.OnSkinChange(new System.EventArgs());
            API_SkinChange(this, new System.EventArgs());
        }

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The authentication file is deleted whenever the main window has closed.
            AuthenticationHelper.DelAuthenticationFile();
            this.Dispose();
            this.Close();
        }

        /// <summary>
        /// Wired to pnlMain.Click, so clicking the empty main panel as a guest opens the login
        /// window, and refusing it exits the application.
        /// </summary>
        private void lblName_Click(object sender, EventArgs e)
        {
            ctrlNameClick();
        }
        /// <summary>
        /// No account info does nothing. Guest-like accounts ("Anonymous", "guest" or a "guest_"
        /// prefix, compared case-sensitively) get the login window; any other account gets the user
        /// menu under the name label.
        /// </summary>
        private void ctrlNameClick()
        {
            if (Consts.MembershipApp.MembershipAccountInfo == null)
            {
                return;
            }
            else
            {
                if (Consts.MembershipApp.MembershipAccountInfo.LoginAccount == "Anonymous"
                    || Consts.MembershipApp.MembershipAccountInfo.LoginAccount == "guest"
                    || Consts.MembershipApp.MembershipAccountInfo.LoginAccount.StartsWith("guest_"))
                {
                    //先登录,合并于一个窗口中
                    bool bResult = Consts.MembershipApp.MainLoginToRENTENO(this.Handle, DisplayModel.Login);
                    if (bResult == true)
                    {
                        // Login also makes the window visible, which matters on the startup path
                        // where MainForm1_Load hid it.
                        this.Visible = true;
                        setUserActionUI(true);

                        if (!SettingConfig.SystemConfigManager().GetIsOffLine())
                        {
                            Consts.isOffLine = false;
                            setOnLineUI();
                            StartAsynchGetUserImage();
                        }
                        else
                        {
                            Consts.isOffLine = true;
                            setOffLineUI();
                        }
                        mainFrmControl.OpenPlugin(lastPluginObject, _membership);
                        this.pnlMain.Focus();
                        LoggedOnBroadcast();
                        AsynRefreashGoodCartCount();
                        StartAD();
                    }
                    else
                    {
                        // Refusing or failing the login ends the whole application; this holds for
                        // every caller, including the cart icon and the main panel.
                        System.Windows.Forms.Application.Exit();
                    }
                }
                else
                {
                    PopUserContentMenuTrip();
                }
            }
        }

        /// <summary>
        /// 对头像的点击
        /// </summary>
        /// <returns></returns>
        private void ctrlPhotoClick()
        {

            // Like ctrlNameClick, but a refused login only leaves the state unchanged, and for a
            // real account the user menu opens under the avatar.
            if (Consts.MembershipApp.MembershipAccountInfo == null)
            {
                return;
            }

            if (Consts.MembershipApp.MembershipAccountInfo.LoginAccount == "Anonymous"
                || Consts.MembershipApp.MembershipAccountInfo.LoginAccount == "guest"
                || Consts.MembershipApp.MembershipAccountInfo.LoginAccount.StartsWith("guest_"))
            {

                //先登录,合并于一个窗口中
                bool bResult = Consts.MembershipApp.MainLoginToRENTENO(this.Handle, DisplayModel.Login);
                if (bResult == true)
                {
                    setUserActionUI(true);

                    if (!SettingConfig.SystemConfigManager().GetIsOffLine())
                    {
                        Consts.isOffLine = false;
                        setOnLineUI();
                        StartAsynchGetUserImage();
                    }
                    else
                    {
                        Consts.isOffLine = true;
                        setOffLineUI();
                    }
                    mainFrmControl.OpenPlugin(lastPluginObject, _membership);
                    this.pnlMain.Focus();
                    LoggedOnBroadcast();
                    AsynRefreashGoodCartCount();

                    StartAD();
                }
            }
            else
            {
                Point p = myPanel1.PointToScreen(
                    new Point(ctrlimgHeader.Location.X, ctrlimgHeader.Location.Y + ctrlimgHeader.Height));
                PopUserContentMenuTrip(p);
            }
        }

        private void SetUserPhoto()
        {

            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "图象文件(*.bmp;*jpg;;*jpeg;*.png)|*.bmp;*jpg;*jpeg;*.png";
            dialog.Title = "请选择正方形的头像（例：100*100像素），大小不要超过200K";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(dialog.FileName);
                long fileSize = fileInfo.Length;
                // The limit is 2 * 1024 * 1000 = 2,048,000 bytes: a 2,100,000-byte file is
                // rejected with a localized message and nothing is uploaded.
                if (fileSize > 2 * 1024 * 1000)
                {
                    string hintText = "图片大小必须在2M以内！";
                    Consts.GetLangHelperInstance().GetValueByKey("msg_LogoSizeLimitHint", ref hintText);
                    FrmMessageBox.FrmMessage.Show(hintText);
                    return;
                }
                else
                {
                    try
                    {
                        // The loaded image is copied into a new Bitmap and disposed, which
                        // releases the file lock that Image.FromFile holds.
                        using (Image im = Image.FromFile(dialog.FileName))
                            _userPhoto = new Bitmap(im);
                        ImageFilePath = dialog.FileName;
                        // The avatar changes only after the server accepts the upload, in
                        // AsynchSetUserImageComplete.
                        StartAsynchSetUserImage();
                    }
                    catch
                    {
                        string t2 = "无法读取，图片已经损坏！";
                        Consts.GetLangHelperInstance().GetValueByKey("msg_ReadLogoFailed", ref t2);
                         FrmMessageBox.FrmMessage.Show(t2);
                        
                    }
                }
            }


        }

        private static void UserLogin()
        {
            // Records LOGIN activity and tells the shared controller about the login with code
            // "02"; LoggedOnBroadcast runs this on a background thread.
            AppActivityController.Instance.SetAppActivity(AppActivityType.LOGIN);
            mainFrmControl.UserLoginOrLogout("02");
        }

        /// <summary>
        /// 登录后广播
        /// </summary>
        private static void LoggedOnBroadcast()
        {
            // The login activity goes to a background thread, while every plugin receives
            // "action_loggedOn" synchronously on the caller's thread, each message addressed by
            // AccepterName; the token parameters are saved last.
            Thread userLoginThread = new Thread(UserLogin);
            userLoginThread.IsBackground = true;
            userLoginThread.Start();

            for (int i = 0; i < SmartPluginLoader.PluginCount; i++)
            {
                ISmartPlugin app = SmartPluginLoader.PluginList[i];
                BroadcastMsg bMsg = new BroadcastMsg();
                bMsg.AccepterName = app.AppId;
                bMsg.Action = "action_loggedOn";
                app.ReceiveBroadcast(bMsg);
            }
            //记录登录信息
            SaveLoginParam();
        }

        private void sysmenuFeedback_Click(object sender, EventArgs e)
        {
            try
            {
                // Starts the feedback program from the startup folder; a missing file or failed
                // start is only logged.
                string filePath = Path.Combine(Application.StartupPath, "WELRITEC.ProblemFeedback.exe");
                Process.Start(filePath);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("启动反馈工具失败",ex);
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
        }
        #region Windows消息
        const int SW_RESTORE = 9;
        /// <summary>
        /// Value of SW_SHOWNORMAL for ShowWindowAsync, used to restore a helper tool's window.
        /// </summary>
        const int WS_SHOWNORMAL = 1;
        public const int WM_PARENTNOTIFY = 528;
        /// <summary>
        /// Windows message number of WM_COPYDATA (0x4A), the message DefWndProc decodes.
        /// </summary>
        private const int WM_COPYDATA = 74;
        /// <summary>
        /// DefWndProc processes copied data only when wParam is 0.
        /// </summary>
        private const int WParam_RUN = 0;
        [DllImport("User32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);
        [DllImport("User32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);

        /// <summary>
        /// 定义回到程序页面
        /// </summary>
        protected void Show_MainForm_Click(object sender, EventArgs e)
        {

            // Restores the window only when it is minimized and a login account exists; it is put
            // back in the taskbar either way.
            if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized)
            {
                if (Consts.MembershipApp != null
                    && Consts.MembershipApp.LoginAccount != null)
                {
                    this.WindowState = System.Windows.Forms.FormWindowState.Normal;
                }
                this.ShowInTaskbar = true;
            }
        }
        /// <summary> 
        /// 定义强制退出按钮
        /// </summary>
        protected void Exit_Application_Click(object sender, EventArgs e)
        {
            // Marks the close as coming from the tray so FormMain_FormClosing takes the exit path
            // without asking; the running-tool checks still come first.
            isExitFromNotify = true;
            systemNotifyIcon.Visible = false;
            this.Close();
        }

        /// <summary> 
        /// 定义选项按钮
        /// </summary>
        protected void Options_Application_Click(object sender, EventArgs e)
        {
            mainFrmControl.OpenOptionWithoutOwner();
        }

        /// <summary> 
        /// 定义更新按钮
        /// </summary>
        protected void CheckUpdate_Application_Click(object sender, EventArgs e)
        {
            mainFrmControl.OpenCheckUpdate();
        }

        /// <summary> 
        /// 定义帮助按钮
        /// </summary>
        protected void Help_Application_Click(object sender, EventArgs e)
        {
            // Shows a localized notice instead of opening help content.
            string hintText = "即时关闭！";
            Consts.GetLangHelperInstance().GetValueByKey("msg_AutoClose", ref hintText);
            FrmMessageBox.FrmMessage.Show(hintText);
        }

        /// <summary> 
        /// 定义关于按钮
        /// </summary>
        protected void About_Application_Click(object sender, EventArgs e)
        {
            // Opens the About window through the shared controller.
            mainFrmControl.OpenAbout();
        }
        #endregion

        #region NotifyIcon 右击事件和单击事件
        private void FormMain_OptionButtonClick(object sender, EventArgs e)
        {
            // sender is the boxed rectangle of the skin's options button in form coordinates; the
            // menu opens below it, offset by the form position plus 2 px. A form at (100,50) with
            // a rectangle (1100,5,30,24) shows the menu at (1200,81).
            int padding = 2;
            Rectangle r = (Rectangle)(sender);
            systemMainMenuStrip.Show(this.Left + r.Left, r.Y + this.Top + r.Height + padding);
        }
        private void systemNotifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            switch (e.Button)
            {
                case MouseButtons.Left:
                    // A left click restores a minimized window when a login account exists; other
                    // buttons do nothing here, and the right-click menu comes from the icon's
                    // ContextMenuStrip.
                    if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized)
                    {
                        if (Consts.MembershipApp != null
                            && Consts.MembershipApp.LoginAccount != null)
                        {
                            this.WindowState = System.Windows.Forms.FormWindowState.Normal;
                            this.Activate();
                        }
                        this.ShowInTaskbar = true;
                    }
                    break;
                case MouseButtons.Right: break;
                case MouseButtons.Middle: break;
                case MouseButtons.None: break;
            }


        }
        #endregion

        #region 添加按钮加载插件方法
        /// <summary>
        /// 加载插件，显示插件功能
        /// </summary>
        private void LoadPluginInfo()
        {
            // Refreshes the plugin list, hides the cart icon when the setting is "00", builds the
            // buttons and applies the skin colour so newly shown plugins match the theme.
            mainFrmControl.Refresh();
            //设置是否显示Cart地址
            string isShowCartUrl =
                SettingConfig.SystemConfigManager().GetIsShowCartUrl();
            if (isShowCartUrl == "00")
            {
                picShopping.Visible = false;
            }

            LayoutPluginUI();
            FormMain_SkinChanged(this, new System.EventArgs());
        }

        private Bitmap GetPluginLogo(string logoFilePath)
        {
            // Returns null when the file is missing. The file is read into memory and the bitmap
            // cloned before the stream is closed, so neither the file nor the stream stays in use;
            // a file that is not an image throws from the Bitmap constructor and is not caught
            // here.
            Bitmap bitmap = null;
            if (File.Exists(logoFilePath))
            {
                byte[] fileContents = System.IO.File.ReadAllBytes(logoFilePath);
                MemoryStream ms = new MemoryStream();
                ms.Write(fileContents, 0, fileContents.Length);
                Bitmap bmp = new Bitmap(ms);
                bitmap = (Bitmap)bmp.Clone();
                bmp.Dispose();
                ms.Close();
                ms.Dispose();
            }
            return bitmap;
        }

        private void LayoutPluginUI()
        {
            // Counts the tab buttons placed so far, starting at 1; each button's left edge is 200
            // + (x - 1) * 87, so the first sits at 200 and the third at 374.
            int x = 1;//加载插件序列
            for (int i = 0; i < SmartPluginLoader.PluginCount; i++)
            {
                ISmartPlugin app = SmartPluginLoader.PluginList[i];
                // Project-manager tools get no button and are not checked for the message centre.
                if (PlatFormInfo.IsProjectManagerTool(app.AppId))
                {
                    continue;
                }
                if ((app is SmartPluginMain))
                {
                    SmartPluginMain sp = app as SmartPluginMain;
                    // A separately launched plugin that wants a button gets one with the same size
                    // and style as the tab buttons.
                    if (sp.LaunchMode == SmartPluginLaunchMode.Separate && sp.IsShowButtonBool())
                    {
                        Ctrl_Button ctrlBtnNew = new Ctrl_Button();
                        string itemText = sp.PluginName;
                        // The caption is looked up with the AppId as key and the plugin name as
                        // default.
                        Consts.GetLangHelperInstance().GetValueByKey(sp.AppId, ref itemText);
                        ctrlBtnNew.Text = itemText;
                        ctrlBtnNew.Tag = sp;
                        int pxNew = 200;//插件右边开始位置
                        int pyNew = 7;
                        ctrlBtnNew.Location = new Point(pxNew + ((x - 1) * 87), pyNew);
                        ctrlBtnNew.Width = 73;
                        ctrlBtnNew.Height = 68;
                        ctrlBtnNew.Name = sp.GetPluginName();
                        ctrlBtnNew.IsHasSelectState = true;
                        ctrlBtnNew.FontText = new System.Drawing.Font("微软雅黑", 13, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 134);
                        ctrlBtnNew.ForeColor = Color.White;
                        ctrlBtnNew.ImageAlign = ImageAlign.Right;
                        ctrlBtnNew.Cursor = Cursors.Hand;
                        string logFilePath = Path.Combine(Application.StartupPath, sp.Path);
                        logFilePath = Path.Combine(Path.GetDirectoryName(logFilePath), sp.AppId + ".png");

                        Bitmap bp = GetPluginLogo(logFilePath);
                        if (bp != null)
                            ctrlBtnNew.Image = bp;
                        ctrlBtnNew.SizeMode = ImageSizeMode.Center;
                        ctrlBtnNew.ImgHeight = 42;
                        ctrlBtnNew.TextAlign = TextAlign.B;
                        ctrlBtnNew.MouseEnter += new EventHandler(ctrlBtnNew_MouseEnter);
                        ctrlBtnNew.MouseLeave += new EventHandler(ctrlBtnNew_MouseLeave);
                        ctrlBtnNew.Click += new EventHandler(ctrlBtnNew_Click);
                        ctrlP.AddControl(ctrlBtnNew);
                        // Lets the plugin report a login-mode change so the name colour follows
                        // the offline setting.
                        sp.LoginStatusChangedByPlugin += new EventHandler(API_LoginStatusChangeByPlugin);
                        continue;
                    }
                }

                // The message-centre plugin is mounted without being opened, and its reference
                // goes into the message icon's Tag; it can still get a button below.
                if (app.AppId.Trim().Equals(Consts.MessageCenterName))
                {
                    mainFrmControl.MountPlugin(app, _membership);
                    // The message icon in the user area opens the message centre (ctrlimgMessage_Click).
                    ctrlimgMessage.Tag = app;
                }

                /*如果为Local方式且不是内嵌的*/
                if (!app.IsEmbed && app.MainControl == null
                    && (app.LaunchMode == SmartPluginLaunchMode.Separate))
                {
                    // Plugins that open in their own window, are not embedded and have no main
                    // control get no button.
                    continue;
                }

                // At most nine tab buttons (x from 1 to 9); the break also skips all remaining
                // plugins, including message-centre detection for them.
                if (x >= 10) break;

                if (string.IsNullOrEmpty(app.PluginName))
                {
                    // An empty name is filled from the plugin itself so the button has a caption.
                    app.PluginName = app.GetPluginName();
                }
                Ctrl_Button ctrlBtn = new Ctrl_Button();
                string text = app.PluginName;
                Consts.GetLangHelperInstance().GetValueByKey(app.AppId, ref text);
                ctrlBtn.Text = text;
                ctrlBtn.Tag = app;
                int px = 200;//插件右边开始位置
                int py = 7;
                ctrlBtn.Location = new Point(px + ((x - 1) * 87), py);
                ctrlBtn.Width = 73;
                ctrlBtn.Height = 68;
                ctrlBtn.Name = app.GetPluginName();
                ctrlBtn.IsHasSelectState = true;
                ctrlBtn.FontText = new System.Drawing.Font("微软雅黑", 13, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 134);
                ctrlBtn.ForeColor = Color.White;
                ctrlBtn.ImageAlign = ImageAlign.Right;
                ctrlBtn.Cursor = Cursors.Hand;
                // Web-app icons are loaded from a path relative to the executable's folder.
                if (app.Type != null && app.Type.Equals("webapp"))
                {
                    SmartPluginWebApp webApp = (SmartPluginWebApp)app;

                    string currDir = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
                    string pluginLogoPath = currDir + "\\" + webApp.PluginIcon;
                    Bitmap bitmap1 = GetPluginLogo(pluginLogoPath);
                    if (bitmap1 != null)
                        ctrlBtn.Image = bitmap1;

                }
                else
                {
                    // Embedded plugins use utils\AppId\AppId.png and fall back to the plugin's own
                    // icon; other non-web plugins get no image.
                    if (app.IsEmbed)
                    {
                        string logFilePath = System.Windows.Forms.Application.StartupPath + "\\utils\\" + app.AppId + "\\" + app.AppId + ".png";
                        Bitmap bitmap = GetPluginLogo(logFilePath);

                        if (bitmap == null)
                            bitmap = new Bitmap(app.GetPluginIcon());
                        if (bitmap != null)
                            ctrlBtn.Image = new Bitmap(bitmap);

                    }
                }
                ctrlBtn.SizeMode = ImageSizeMode.Center;
                ctrlBtn.ImgHeight = 42;
                ctrlBtn.TextAlign = TextAlign.B;
                ctrlBtn.MouseEnter += new EventHandler(ctrlBtnNew_MouseEnter);
                ctrlBtn.MouseLeave += new EventHandler(ctrlBtnNew_MouseLeave);
                ctrlBtn.Click += new EventHandler(ctrlBtnNew_Click);
                ctrlP.AddControl(ctrlBtn);
                app.LoginStatusChangedByPlugin += new EventHandler(API_LoginStatusChangeByPlugin);

                // Only buttons created in this part advance the position counter.
                x++;
            }

            // With any plugins loaded, the first plugin in the list is selected by clicking its
            // button, found by name; the null-conditional skips the click when no such button
            // exists, but the plugin still becomes the current one.
            ISmartPlugin app2 = null;
            if (SmartPluginLoader.PluginCount > 0)
            {
                app2 = SmartPluginLoader.PluginList[0];
                // A project-manager tool has no button of its own (it opens from other plugins).
                ctrlP[app2.GetPluginName()]?.OnClick();
                lastPluginObject = app2;
            }
            this.pnlMain.Focus();
            base.Refresh();
        }

        private void ctrlBtnNew_Click(object sender, EventArgs e)
        {
            // Separate-launch plugins run outside pnlMain: one AppId goes through StartZBTool,
            // another opens through OpenPlugin, and the rest start as a process if the executable
            // exists. The button is reset to the normal look because these do not take the tab
            // selection.
            Ctrl_Button ctrlBtn = (Ctrl_Button)sender;
            ISmartPlugin smartPlugin = ctrlBtn.Tag as ISmartPlugin;

            if (smartPlugin.LaunchMode == SmartPluginLaunchMode.Separate)
            {
                if (smartPlugin.AppId == "welritec_zbcg")
                {
                    StartZBTool(ctrlBtn);
                }
                else
                {
                    string strPath = Path.Combine(System.Windows.Forms.Application.StartupPath, smartPlugin.Path);
                    ctrlBtn.BackImage = null;
                    ctrlBtn.State = ControlState.Norml;
                    if (System.IO.File.Exists(strPath))
                    {
                        if (smartPlugin.AppId == "welritec_zxkf")
                        {
                            mainFrmControl.OpenPlugin(smartPlugin, _membership);
                        }
                        else
                        {
                            System.Diagnostics.Process.Start(strPath);
                        }
                    }
                    else
                    {
                        FrmMessageBox.FrmMessage.ShowModal(
                            "没有找到功能模块!在线客服\n请您卸载投标管家后重新安装.");
                    }
                }
            }
            else
            {
                // For tab plugins every button is repainted: buttons whose State is Click get the
                // pressed background and all others none.
                foreach (BaseCtrlClass item in ctrlP.ListBt)
                {
                    if (item is Ctrl_Button)
                    {
                        if (item.State == ControlState.Click)
                        {
                            item.BackImage = Resources.btnclick;
                        }
                        else
                        {
                            item.BackImage = null;
                        }
                    }
                }
                // Opens the plugin only when it is not already the current one.
                if (lastPluginObject != smartPlugin)
                {
                    mainFrmControl.OpenPlugin(smartPlugin, _membership);
                }
                if (smartPlugin.IsEmbed)
                {
                    lastPluginObject = smartPlugin;
                }
                this.pnlMain.Focus();
            }
        }

        private void ctrlBtnNew_MouseLeave(object sender, EventArgs e)
        {
            Ctrl_Button ctrlBtn = (Ctrl_Button)sender;
            // Leaving keeps the pressed picture on the selected button and clears the hover
            // picture on the others.
            if (ctrlBtn.State == ControlState.Click)
            {
                ctrlBtn.BackImage = Resources.btnclick;
            }
            else
            {
                ctrlBtn.BackImage = null;
            }
        }

        private void ctrlBtnNew_MouseEnter(object sender, EventArgs e)
        {
            Ctrl_Button ctrlBtn = (Ctrl_Button)sender;
            // Hover picture; MouseLeave decides what replaces it.
            ctrlBtn.BackImage = Resources.btnmove;
        }
        #endregion

        /// <summary>
        /// 跳转到指定插件
        /// </summary>
        public void ctrlHeaderClick(BroadcastMsg broadcastMsg)
        {
            // Data holds the target AppId. The message centre is opened through its icon; then the
            // first button whose plugin AppId (trimmed) equals Data is clicked, and that plugin
            // receives a "jump" broadcast carrying Data, Extras and Flags.
            if (broadcastMsg.Data.Equals(Consts.MessageCenterName))
            {
                ctrlimgMessage.OnClick();
            }
            foreach (BaseCtrlClass item in ctrlP.ListBt)
            {
                if (item is Ctrl_Button)
                {
                    Ctrl_Button ctrlBtn = (Ctrl_Button)item;
                    ISmartPlugin plugin = (ISmartPlugin)ctrlBtn.Tag;
                    if (plugin != null && plugin.AppId.Trim().Equals(broadcastMsg.Data))
                    {
                        ctrlBtn.OnClick();
                        BroadcastMsg jumpMsg = new BroadcastMsg();
                        jumpMsg.AccepterName = plugin.AppId;
                        jumpMsg.Action = "jump";
                        jumpMsg.Data = broadcastMsg.Data;
                        jumpMsg.Extras = broadcastMsg.Extras;
                        jumpMsg.Flags = broadcastMsg.Flags;
                        plugin.ReceiveBroadcast(jumpMsg);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Runs the login window. On success it runs the post-login sequence with the current
        /// plugin set to the plugin whose AppId equals appName; the loop has no break, so the last
        /// match wins, and without a match the previous plugin is reopened.
        /// </summary>
        private void LoginAndSetUI(string appName)
        {
            bool bResult = Consts.MembershipApp.MainLoginToRENTENO(this.Handle, DisplayModel.Login);
            if (bResult == true)
            {
                setUserActionUI(true);
                if (!SettingConfig.SystemConfigManager().GetIsOffLine())
                {
                    Consts.isOffLine = false;
                    setOnLineUI();
                    StartAsynchGetUserImage();
                }
                else
                {
                    Consts.isOffLine = true;
                    setOffLineUI();
                }
                for (int i = 0; i < SmartPluginLoader.PluginCount; i++)
                {
                    ISmartPlugin app = SmartPluginLoader.PluginList[i];
                    if (app.AppId.Equals(appName))
                    {
                        lastPluginObject = app;
                    }
                }
                mainFrmControl.OpenPlugin(lastPluginObject, _membership);
                this.pnlMain.Focus();
                LoggedOnBroadcast();
                AsynRefreashGoodCartCount();
                StartAD();
            }
        }

        /// <summary>
        /// Post-login sequence without a login window and without reopening a plugin, for logins
        /// completed elsewhere.
        /// </summary>
        private void SetLoginUI()
        {
            setUserActionUI(true);
            if (!SettingConfig.SystemConfigManager().GetIsOffLine())
            {
                Consts.isOffLine = false;
                setOnLineUI();
                StartAsynchGetUserImage();
            }
            else
            {
                Consts.isOffLine = true;
                setOffLineUI();
            }
            LoggedOnBroadcast();
            AsynRefreashGoodCartCount();
            StartAD();
        }

        private void setOnLineUI()
        {
            // Online: the name is drawn in white.
            ctrllblName.ForeColor = Color.White;
        }

        private void setOffLineUI()
        {
            // Offline: real accounts get a grey name and the avatar goes back to the placeholder;
            // without account info nothing changes.
            if (_membership.MembershipAccountInfo == null)
            {
                return;
            }
            if (!_membership.MembershipAccountInfo.LoginAccount.Equals("guest")
                && !Consts.MembershipApp.MembershipAccountInfo.LoginAccount.StartsWith("guest_"))
            {
                ctrllblName.ForeColor = Color.Gray;
            }
            ctrlimgHeader.Image = Resources.body2;
        }

        private void API_PluginsChanged(object sender, EventArgs e)
        {
            // Rebuilds the plugin buttons and re-applies the skin colour when the host's plugin
            // list changes.
            LayoutPluginUI();
            FormMain_SkinChanged(this, new System.EventArgs());
        }

        private void API_PluginSubMenuChanged(object sender, EventArgs e)
        {
            ISmartPlugin app = (ISmartPlugin)sender;
        }

        private void API_SkinChange(object sender, EventArgs e)
        {
            PluginHostContext.API.PrimaryColor = SkinPrimaryColor;
        }
        /// <summary>
        /// 通过插件改变了登录方式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void API_LoginStatusChangeByPlugin(object sender, EventArgs e)
        {
            // Re-reads the offline setting, because a plugin may have switched modes, and
            // recolours the name.
            Consts.isOffLine = SettingConfig.SystemConfigManager().GetIsOffLine();
            if (!Consts.isOffLine)
            {
                setOnLineUI();
            }
            else
            {
                setOffLineUI();
            }
        }
        private void LoggedOn(object sender, EventArgs e)
        {

        }

        private void LoggedOff(object sender, EventArgs e)
        {

        }

        private void ReLogin()
        {
            // FormCloseController first tries to close related programs. If that fails and it
            // names programs still running, a warning lists them and nothing else happens;
            // otherwise the user confirms and the application restarts.
            string closeProgramNames = "";
            string warnMsg = "你确定要退出，更换其他账号登录吗？";
            bool isOperationSuccess = FormCloseController.Instance.CloseForm(ref closeProgramNames);
            if (!isOperationSuccess)
            {
                if (!String.IsNullOrEmpty(closeProgramNames))
                {
                    warnMsg = "以下程序正在运行中，切换账号将影响程序的正常运行，请关闭后再继续？" +
                              Environment.NewLine + "[" + closeProgramNames + "]";
                    CtrlNetWarn.MessageShow(this, warnMsg, MessageBoxButtons.YesNo);
                    return;
                }
            }
            if (DialogResult.OK ==
                CtrlNetWarn.MessageShow(this, warnMsg,
                MessageBoxButtons.OKCancel))
            {
                try
                {
                    string workPath = SettingConfig.SystemConfigManager().GetWorkPath();
                    string collectLoginUserInfoPath = workPath + Path.DirectorySeparatorChar +
                   "currentLoginUserInfo.xml";
                    // The saved current-login file in the work path is deleted before restarting;
                    // a failure is logged and the restart continues.
                    if (File.Exists(collectLoginUserInfoPath))
                    {
                        File.Delete(collectLoginUserInfoPath);
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("删除采购登录信息失败", ex);
                }
                // Application.Restart starts a new instance and begins closing this one; Kill then
                // ends the current process even if a closing handler cancelled that shutdown.
                Application.Restart();
                Process processs = Process.GetCurrentProcess();
                processs?.Kill();
            }
        }

        private void AsyncLoadData(ref LoaderObject loaderObject)
        {
            // Runs on the loader thread: UserInit draws the avatar, SetUserImage uploads the photo
            // and returns success, and PluginInitFline performs the background default login; Data
            // carries the result to the completion handler.
            switch (loaderObject.Pool)
            {
                case LoaderPool.UserInit:
                    loaderObject.Data = AsynchGetUserImage();
                    break;
                case LoaderPool.SetUserImage:
                    loaderObject.Data = AsynchSetUserImage();
                    break;
                case LoaderPool.PluginInitFline:
                    AsyncDefaultLogin(loaderObject.Obj);
                    break;
            }
        }

        /// <summary>
        /// Offline does nothing. Otherwise an initials avatar is drawn from the real name on a blue
        /// square with white text; an empty or null name throws inside the try, so the error is
        /// logged and the avatar stays as it was. The return value is always empty.
        /// </summary>
        private string AsynchGetUserImage()
        {
            try
            {
                if (Consts.isOffLine)
                {
                    return "";
                }
                string errorText = "";
                Brush brushColor = Brushes.DodgerBlue;
                Brush fontColor = Brushes.White;
                string tempUserName = Consts.MembershipApp.MembershipAccountInfo.RealName;
                Image img = InitStrToImg(tempUserName, brushColor, fontColor, 14, tempUserName.Substring(tempUserName.Length - 1, 1));
                if (img != null)
                {
                    ctrlimgHeader.Image = new Bitmap(img);
                }
                else
                {
                    ctrlimgHeader.Image = Resources.body2;
                }

                return "";
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("生成头像失败！", ex);
                return "";
            }
        }

        /// <summary>
        /// Uploads the file at ImageFilePath with the current account's credentials and token; the
        /// returned flag decides in AsynchSetUserImageComplete whether the avatar changes.
        /// </summary>
        private bool AsynchSetUserImage()
        {
            string outErrorMsg = "";
            bool isSet = false;
            var pic = ctrlimgHeader.Image;
            byte[] imgbyte;
            using (MemoryStream ms = new MemoryStream())
            {
                pic.Save(ms, ImageFormat.Bmp);
                imgbyte = ms.GetBuffer();
            }
            isSet = WELRITEC.Membership.Membership.MembershipProvider.SetUserLogo(
                WELRITEC.Membership.Membership.MembershipProvider.LoginAccount.LoginAccount,
                WELRITEC.Membership.Membership.MembershipProvider.LoginAccount.LoginAccountPassword,
                WELRITEC.Membership.Membership.MembershipProvider.LoginAccount.AccessToken, ImageFilePath, ref outErrorMsg
            );

            return isSet;
        }

        /// <summary>
        /// Draws the last two characters of username centred on a 56x56 square in bold in the
        /// form's font family. "ABCD" shows "CD"; a text measuring 30x20 is drawn at (13,18). An
        /// empty name, or a one-character name whose Substring throws, returns the placeholder
        /// image.
        /// </summary>
        public Bitmap InitStrToImg(string username, Brush backgroundcolor, Brush fontColor, int fontsize, string fontname)
        {
            Bitmap throwimage = new Bitmap(Properties.Resources.None);
            try
            {
                if (!String.IsNullOrEmpty(username))
                {
                    string showname = username.Substring(username.Length - 2, 2);
                    Rectangle rectTitle = new Rectangle(0, 0, 56, 56);
                    // A screen Graphics is used only to give the new bitmap the screen's
                    // resolution, and is disposed at once.
                    Graphics gtTempo = this.CreateGraphics();
                    Bitmap imageBackground = new Bitmap(56, 56, gtTempo);
                    gtTempo.Dispose();
                    Graphics gt = Graphics.FromImage(imageBackground);

                    gt.FillRectangle(backgroundcolor, rectTitle);
                    Font fontFirstTitle = new Font(fontname, fontsize);
                    fontFirstTitle.Dispose();
                    fontFirstTitle = new Font(this.Font.FontFamily, fontsize, FontStyle.Bold);
                    Brush brushFirstTitle = fontColor;
                    SizeF titleFirstSize = gt.MeasureString(showname, fontFirstTitle);
                    gt.DrawString(showname, fontFirstTitle, brushFirstTitle,
                        (56 - (int)titleFirstSize.Width) / 2, (56 - (int)titleFirstSize.Height) / 2);
                    fontFirstTitle.Dispose();
                    gt.Dispose();


                    return imageBackground;

                }
                else
                    LogHelper.WriteLog("用户名字为空");
                return throwimage;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("绘制图像时出错", ex);
                return throwimage;
            }

        }

        /// <summary>
        /// Completion on the loader's side: SetUserImage swaps in the new photo, and
        /// PluginInitFline marks non-guest accounts (case ignored) as LoggedOn and refreshes the
        /// bar; UserInit needs nothing more.
        /// </summary>
        private void AsynchLoadDataComplete(ref LoaderObject loaderObject)
        {
            switch (loaderObject.Pool)
            {
                case LoaderPool.SetUserImage:
                    AsynchSetUserImageComplete(ref loaderObject);
                    break;
                case LoaderPool.PluginInitFline:
                    IMemberShip member = (IMemberShip)loaderObject.Obj;
                    if (member.LoginAccount != null
                    &&
                     member.LoginAccount.LoginAccount != null
       &&
                    !member.LoginAccount.LoginAccount.Equals("guest",
                        StringComparison.CurrentCultureIgnoreCase))
                    {
                        PluginHostContext.API.AccountStatus = SmartPluginLoginStatus.LoggedOn;
                    }
                    SetAccountInfoUI((IMemberShip)loaderObject.Obj);
                    break;
            }
        }

        private void AsynchSetUserImageComplete(ref LoaderObject loaderObject)
        {
            try
            {

                if (loaderObject == null) return;
                // Data holds the upload result; the avatar changes only when it converts to true.
                bool set = Convert.ToBoolean(loaderObject.Data);
                if (set)
                {
                    ctrlimgHeader.Image = _userPhoto;//修改了图片资源
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
            }
        }
        /// <summary>
		/// 异步获取用户头像
		/// </summary>
        private void StartAsynchGetUserImage()
        {
            // Queues the avatar drawing; AsyncLoadData does the work.
            LoaderObject loaderObject = new LoaderObject();
            loaderObject.Pool = LoaderPool.UserInit;
            _asynchLoader.Start(loaderObject);
        }

        /// <summary>
        /// 异步设置用户头像
        /// </summary>
        private void StartAsynchSetUserImage()
        {
            // Queues the photo upload; AsynchSetUserImageComplete applies the result.
            LoaderObject loaderObject = new LoaderObject();
            loaderObject.Pool = LoaderPool.SetUserImage;
            _asynchLoader.Start(loaderObject);
        }

        private AsynchLoader _asynchLoader;

        /// <summary>
        /// Copy of the chosen photo from SetUserPhoto; it becomes the avatar only after the server
        /// accepts the upload.
        /// </summary>
        private Bitmap _userPhoto;

        /// <summary>
        /// Path of the chosen photo file, passed to SetUserLogo.
        /// </summary>
        private string ImageFilePath;
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Both switch-user menu entries route here.
            ReLogin();
        }

        void FormMain_SkinChangedEvent(AbstructSkinImage skinInfo)
        {
            // Same steps as FormMain_SkinChanged, run when the skin changes at run time.
            PluginHostContext.API.PrimaryColor = this.SkinPrimaryColor;
            PluginHostContext.API.OnSkinChange(new System.EventArgs());
            API_SkinChange(this, new System.EventArgs());
        }

        /// <summary>
        /// Handles WM_COPYDATA from other processes. With wParam 0 the copied string has the form
        /// "appCode|openType|pluginName|msgType", optionally followed by "!" and tool parameters;
        /// other wParam values and other messages go to the base class. Exceptions are logged, not
        /// rethrown.
        /// </summary>
        protected override void DefWndProc(ref System.Windows.Forms.Message m)
        {

            switch (m.Msg)
            {
                case WM_COPYDATA:
                    {
                        try
                        {
                            int iWParam = m.WParam.ToInt32();
                            switch (iWParam)
                            {
                                case WParam_RUN:
                                    {
                                        #region 消息传递
                                        //从管道获取传输参数
                                        WindowsMessageItem msgData = new WindowsMessageItem();
                                        Type msgtype = msgData.GetType();
                                        // Marshals the COPYDATA structure that lParam points to
                                        // into a WindowsMessageItem; lpData holds the sent string.
                                        msgData = (WindowsMessageItem)m.GetLParam(msgtype);
                                        string AccessToken = msgData.lpData;

                                        //解析数据
                                        string[] arrClientSrcData = null;
                                        string toolParams = "";
                                        // Only the first two "!" parts are used: "a|b!c!d" gives
                                        // fields "a|b" and tool parameters "c".
                                        if (AccessToken.Contains("!"))
                                        {
                                            arrClientSrcData = AccessToken.Split('!')[0].Split('|');
                                            toolParams = AccessToken.Split('!')[1];
                                        }
                                        else
                                        {
                                            arrClientSrcData = AccessToken.Split('|');
                                        }

                                        string appCode = "";
                                        string openType = "";
                                        string pluginName = "";
                                        string msgType = "";
                                        // Missing fields stay empty: "abc|upload|Tool|startupload"
                                        // fills all four, while "abc" leaves msgType empty so no
                                        // branch runs.
                                        if (arrClientSrcData.Length >= 1) appCode = arrClientSrcData[0];
                                        if (arrClientSrcData.Length >= 2) openType = arrClientSrcData[1];
                                        if (arrClientSrcData.Length >= 3) pluginName = arrClientSrcData[2];
                                        if (arrClientSrcData.Length >= 4) msgType = arrClientSrcData[3];

                                        // "runsoft" launches the plugin with openType as its
                                        // arguments.
                                        if (msgType.Trim().Equals("runsoft"))
                                        {
                                            if (!appCode.Trim().Equals(string.Empty))
                                                RunSoft(appCode, openType, pluginName);
                                        }
                                        else if (msgType.Trim().Equals("startupload"))
                                        {
                                            //传输按钮
                                            ISmartPlugin pluginK = SmartPluginLoader.PluginList
                                           .Find(x => x.AppId == appCode.ToLower());

                                            // "startupload" forwards openType in Extras to the
                                            // plugin whose AppId equals the lowercased code; an
                                            // unknown code is ignored.
                                            if (pluginK != null)
                                            {
                                                BroadcastMsg startSyncBroadcastMsg = new BroadcastMsg();
                                                startSyncBroadcastMsg.Action = "startupload";
                                                startSyncBroadcastMsg.Data = "startupload";
                                                startSyncBroadcastMsg.Extras = openType;
                                                pluginK.ReceiveBroadcast(startSyncBroadcastMsg);
                                            }
                                        }
                                        else if (msgType.Trim().Equals("sendmessage"))
                                        {
                                            // 各个插件信号传输
                                            if (!appCode.Trim().Equals(string.Empty))
                                                SendMessageToPlugin(appCode, openType, pluginName, toolParams);
                                        }
                                        else if (msgType.Trim().Equals("notice_AuthenticationSuccess"))
                                        {
                                            //初始化数据
                                            InitializeAuthenticationData();
                                        }
                                        else if (msgType.Trim().Equals("logininvalid"))
                                        {
                                            // "logininvalid": a tip offers restart or exit, with a
                                            // longer message when the bid-file tool is running.
                                            // The process ends either way, after restarting when
                                            // the user chose restart.
                                            string confirmMsg = "登录失效，是否重新启动？";

                                            string toolNames = "";
                                            if (ProcessController.HasBidMakerTool(ref toolNames))
                                            {
                                                confirmMsg = "登录失效，请先保存当前正在制作的标书数据，然后关闭" + Environment.NewLine
                                                    + Consts.GetLangHelperInstance().GetValueByKey("tbwjzz", "投标文件制作工具(进程名称：WELRITEC.BidFileMakingTool)" + Environment.NewLine + "后点击重新登录或退出");
                                            }
                                            #region 退出系统
                                            FrmMsgTip.ShowTip(this, Consts.GetLangHelperInstance().GetValueByKey("loginvalid", confirmMsg)
                                                , (Action)null, false, true, Consts.GetLangHelperInstance().GetValueByKey("restart", "重新登录"),
                                                Consts.GetLangHelperInstance().GetValueByKey("exit", "退出"), true);
                                            // Unhooking FormMain_FormClosing lets the restart and
                                            // kill skip the tool questions and the close
                                            // preference.
                                            this.FormClosing -=
new FormClosingEventHandler(FormMain_FormClosing);
                                            if (FrmMsgTip.Instance.DialogResult==DialogResult.OK)
                                            {
                                                Application.Restart();
                                            }
                                            System.Diagnostics.Process processs = Process.GetCurrentProcess();
                                            processs?.Kill();
                                            return;
                                            #endregion
                                        }

                                    }
                                    #endregion
                                    break;
                                default:
                                    base.DefWndProc(ref m);
                                    break;
                            }
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog("异常", ex);
                        }

                    }
                    break;
                default:
                    base.DefWndProc(ref m);
                    break;
            }


        }
        /// <summary>
        /// After an external authentication notice, the service configuration is reset, the flag is
        /// marked authenticated, and the non-empty transaction codes from the saved authentication
        /// info are copied into the account; any exception here is logged by DefWndProc.
        /// </summary>
        private void InitializeAuthenticationData()
        {
            //重置
            ServicesConfig.ResetSystemServiceConfigInstance();
            AuthenticationHelper.SetIsAuthenticated(true);
            AuthenticationInfo auth = AuthenticationHelper.GetAuthenticationInfoInfo();
            //重新赋值
            if (!string.IsNullOrEmpty(auth.UnifiedTransactionCode))
            {
                Consts.MembershipApp.MembershipAccountInfo.UnifiedTransactionCode = auth.UnifiedTransactionCode;
            }
            if (!string.IsNullOrEmpty(auth.PersonalTransactionCode))
            {
                Consts.MembershipApp.MembershipAccountInfo.PersonalTransactionCode = auth.PersonalTransactionCode;
            }
        }

        /// <summary>
        /// Looks up the plugin by lowercased code. If found, one message with Action = args,
        /// addressed by AccepterName and with optional Extras, is queued to every loaded plugin on
        /// the thread pool, each failure logged; otherwise the "module not found" text is shown.
        /// </summary>
        private void SendMessageToPlugin(string plugincode, string args, string pluginname, string extraParam = "")
        {
            LogHelper.WriteLog(
                $"plugincode:{plugincode},args:{args},pluginname:{pluginname}");
            ISmartPlugin pluginK = SmartPluginLoader.PluginList
                .Find(x => x.AppId == plugincode.ToLower());
            if(pluginK != null)
            {
                BroadcastMsg tmpMsg = new BroadcastMsg();
                tmpMsg.AccepterName = pluginK.AppId;
                tmpMsg.Action = args;
                if (!String.IsNullOrEmpty(extraParam))
                {
                    tmpMsg.Extras = extraParam;
                }
                // The same message object is shared by all plugins and delivered on pool threads,
                // so delivery order is not fixed and the caller does not wait.
                SmartPluginLoader.PluginList.ForEach(x =>
                {
                    try
                    {
                        ThreadPool.QueueUserWorkItem(y =>
                        {
                            try
                            {
                                x.ReceiveBroadcast(tmpMsg);
                            }
                            catch (Exception ex)
                            {
                                LogHelper.WriteLog("发送消息主插件失败", ex);
                            }
                        });                       
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("发送消息主插件失败", ex);
                    }
                });

                return;
            }
           
            {
                // Reached only when no plugin matched.
                string t = "没有找到功能模块!{0}\n请您卸载投标管家后重新安装.";
                Consts.GetLangHelperInstance().GetValueByKey("msg_NoFoundModule", ref t);
                string msg = string.Format(t,
                     pluginname);
                FrmMessageBox.FrmMessage.ShowModal(msg);
            }
        }

        private void 设置头像ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetUserPhoto();
        }

        private void sysmenuBidManagerGuide_Click(object sender, EventArgs e)
        {
            // Opens the guide page from the startup folder; a missing file shows a localized
            // message, and a failed start is logged.
            string bidManagerGuide = Application.StartupPath + "\\bidManagerGuide\\index.html";
            if (File.Exists(bidManagerGuide))
            {
                try
                {
                    if (File.Exists(bidManagerGuide))
                    {
                        Process.Start(bidManagerGuide);
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message);
                }
            }
            else
            {
                string t = "指引文件不存在或已被删除！";
                Consts.GetLangHelperInstance().GetValueByKey("msg_NoFoundGuidFile", ref t);
                FrmMessageBox.FrmMessage.ShowModal(t);
            }
        }

        private void systemNotifyIcon_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void picShopping_Paint(object sender, PaintEventArgs e)
        {
            // The badge is drawn only for a positive count: an orange 18 px circle at (28,2) with
            // the count in white. One digit sits at x 32, two digits at x 29, and 100 or more
            // shows a bold "..." instead: 7 at (32,3), 45 at (29,3).
            if (goodsCount > 0)
            {
                Graphics g = e.Graphics;
                Brush b = new SolidBrush(Color.FromArgb(255, 102, 0));
                int ellipse = 18;
                int numberx = 28;
                g.FillEllipse(b, numberx + 0, 2, ellipse, ellipse);
                b.Dispose();


                Graphics g2 = this.CreateGraphics();
                g2.Dispose();

                // 创建一个字体
                Font f = new Font("Microsoft YaHei", 8, FontStyle.Regular, GraphicsUnit.Point, 134);
                // 创建一个画刷
                Brush bs = new SolidBrush(Color.White);

                if (goodsCount < 10)
                {
                    g.DrawString(goodsCount + "", f, bs, 32, 3);
                }
                else if (goodsCount >= 10 && goodsCount < 100)
                {
                    g.DrawString(goodsCount + "", f, bs, 29, 3);
                }
                else
                {
                    f.Dispose();
                    f = new Font("Microsoft YaHei", 8, FontStyle.Bold, GraphicsUnit.Point, 134);
                    g.DrawString("...", f, bs, 31, 1);
                }
                f.Dispose();
                bs.Dispose();

            }
        }
        private void picShopping_Click(object sender, EventArgs e)
        {


            // Guests are sent to the login window first; the same test is repeated after
            // ctrlNameClick, so the cart opens only when a real account is now signed in.
            if (Consts.MembershipApp.MembershipAccountInfo == null ||
                    Consts.MembershipApp.MembershipAccountInfo.LoginAccount == "Anonymous"
                    || Consts.MembershipApp.MembershipAccountInfo.LoginAccount == "guest"
                    || Consts.MembershipApp.MembershipAccountInfo.LoginAccount.StartsWith("guest_"))
            {
                ctrlNameClick();

                if (Consts.MembershipApp.MembershipAccountInfo == null ||
                    Consts.MembershipApp.MembershipAccountInfo.LoginAccount == "Anonymous"
                    || Consts.MembershipApp.MembershipAccountInfo.LoginAccount == "guest"
                    || Consts.MembershipApp.MembershipAccountInfo.LoginAccount.StartsWith("guest_"))
                {
                    return;
                }
            }


            ShoppingCartAndOrder.FrmMain.Instance.FormBorderStyle = FormBorderStyle.None;
            ShoppingCartAndOrder.FrmMain.Instance.TopLevel = true;

            // Removing the handler before adding it keeps exactly one subscription however often
            // the icon is clicked.
            ShoppingCartController.GetMainController().ShoppingCartGoodsChangedEvent -= FrmMain_ShoppingCarGoodsChangedEvent;
            ShoppingCartController.GetMainController().ShoppingCartGoodsChangedEvent += FrmMain_ShoppingCarGoodsChangedEvent;

            // The Tag chosen in the constructor decides between the order centre and the cart
            // window.
            if (picShopping.Tag != null && picShopping.Tag.ToString() == "order")
            {
                ShoppingCartOrder.Instance.LoadOrderInfoFrm("00", "");
            }
            else
            {
                ShoppingCartOrder.Instance.LoadShoppingCartOrderFrm();
            }
        }

        private void FrmMain_ShoppingCarGoodsChangedEvent(int count)
        {
            // Cart changes can arrive on other threads, so the count and repaint run through
            // Invoke on the UI thread.
            MethodInvoker invoker = new MethodInvoker(() =>
            {
                goodsCount = count;
                this.picShopping.Refresh();
            });
            this.Invoke(invoker);
        }

        public void AsynRefreashGoodCartCount()
        {
            // Same single-subscription idiom; the count is then fetched on a background thread
            // only when the cart feature is enabled.
            ShoppingCartController.GetMainController().ShoppingCartGoodsChangedEvent -= FrmMain_ShoppingCarGoodsChangedEvent;
            ShoppingCartController.GetMainController().ShoppingCartGoodsChangedEvent += FrmMain_ShoppingCarGoodsChangedEvent;

            if (consts.GetAppSettingsHasShoppingCart())
            {
                Thread threadGetShoppingGoodsCount = new Thread(GetShoppingGoodsCount);
                threadGetShoppingGoodsCount.IsBackground = true;
                threadGetShoppingGoodsCount.Start();
            }
        }

        private void GetShoppingGoodsCount()
        {
            int count=ShoppingCartController.GetMainController().GetShoppingCartGoodsCount();
            // Only a positive count updates the badge; a count of zero leaves goodsCount as it
            // was.
            if (count > 0)
            {
                MethodInvoker invoker = new MethodInvoker(() =>
                {
                    goodsCount = count;
                    this.picShopping.Refresh();
                });
                this.Invoke(invoker);
            }
        }

        private void pnlMain_SizeChanged(object sender, EventArgs e)
        {
            // Centres the loading panel on pnlMain's size: 1198x661 with a 205x48 panel gives
            // (496,306), since integer division drops the halves.
            pnlFormLoading.Location = new Point((pnlMain.Width - pnlFormLoading.Width) / 2, (pnlMain.Height - pnlFormLoading.Height) / 2);
        }

        private void miLoginInvoice_Click(object sender, EventArgs e)
        {
            // Opens the invoice selection for the current account as a modal dialog.
            FrmChoiceInvoice frmChoiceInvoice = new FrmChoiceInvoice(Consts.MembershipApp.MembershipAccountInfo);
            frmChoiceInvoice.InitUser();
            frmChoiceInvoice.ShowDialog(this);
        }
        /// <summary>
        /// 登录成功之后保存用户Token
        /// </summary>
        private static void SaveLoginParam()
        {
            // When the login load type contains "S" (upper-cased before the test), the password
            // and scan-code parameters are saved; an exception while saving returns without
            // touching the authentication flag. Otherwise only the flag is reset.
            if (Membership.Common.Consts.Instance.ShowLoginLoadType().ToString().ToUpper().Contains("S"))
            {
                if (Consts.MembershipApp != null
                       && Consts.MembershipApp.MembershipAccountInfo != null)
                {
                    try
                    {
                        AuthenticationHelper.SavePasswordLoginParam(Consts.MembershipApp.MembershipAccountInfo);
                        //再次设置扫码签名的参数
                        AuthenticationHelper.SaveScanCodeParams(Consts.MembershipApp.LoginAccount);


                    }
                    catch
                    {
                        return;
                    }
                    if (Consts.MembershipApp.MembershipAccountInfo.UserLoginMode == UserLoginMode.Password)
                    {
                        AuthenticationHelper.SetIsAuthenticated(false);
                    }
                    else
                        AuthenticationHelper.SetIsAuthenticated(false);
                }
            }
            else
            {
                if (Consts.MembershipApp != null
                       && Consts.MembershipApp.MembershipAccountInfo != null)
                {
                    AuthenticationHelper.SetIsAuthenticated(false);
                }
            }
        }

        private void FrmMain_Activated(object sender, EventArgs e)
        {
            // A stored scan token that differs from the account's token replaces it after the
            // service configuration is reset, so later calls use the new token.
            AuthenticationInfo authenticationInfo = AuthenticationHelper.GetAuthenticationInfoInfo();
            if (authenticationInfo != null
                && !String.IsNullOrEmpty(authenticationInfo.ScanAccessToken)
                && authenticationInfo.ScanAccessToken != Consts.MembershipApp.MembershipAccountInfo.AccessToken)
            {
                ServicesConfig.ResetSystemServiceConfigInstance();
                Consts.MembershipApp.MembershipAccountInfo.AccessToken = authenticationInfo.ScanAccessToken;
            }

            if (ShoppingCartAndOrder.FrmMain.Instance.Visible)
            {
                // Setting TopMost on and off lifts the cart window above other windows without
                // leaving it always on top.
                ShoppingCartAndOrder.FrmMain.Instance.TopMost = true;
                ShoppingCartAndOrder.FrmMain.Instance.TopMost = false;
            }

        }

        /// <summary>
        /// 启动招标平台的工具
        /// </summary>
        private void StartZBTool(Ctrl_Button ctrlBtn)
        {
            // Only one download at a time. An existing process with the checked name is brought
            // forward and maximized; otherwise the registry install location decides between
            // downloading and starting the installed executable, each after a confirmation.
            if (isDownloadingFZTool)
            {
                FrmMessageBox.FrmMessage.ShowAutoHideMessageBox("正在下载工具中，请稍等！");
                return;
            }

            Process currentProcess = ProcessController.Instance.HasProcess("WELRITEC.Main");
            if (currentProcess != null)
            {
                ProcessHelper.ProcessHelper.BringWindowToFront(currentProcess);
                int result = ProcessHelper.ProcessHelper.ShowWindowMax(currentProcess);
            }
            else
            {
                // GetVersion returns the registry install location or an empty string; an empty
                // path fails Directory.Exists and leads to the download question.
                string zbPath = GetVersion();
                if (!System.IO.Directory.Exists(zbPath))
                {
                    DialogResult diaR1 = CtrlNetWarn.MessageShow(this,
                        "将要下载招标平台的管家，是否继续?", MessageBoxButtons.OKCancel);
                    if (diaR1 != DialogResult.OK)
                    {
                        return;
                    }
                    DownloadZBTool(ctrlBtn);
                }
                else
                {
                    string exePath = GetExePath(zbPath);
                    if (File.Exists(exePath))
                    {
                        DialogResult diaR1 = CtrlNetWarn.MessageShow(this,
                            "将要打开招标平台的投标管家，是否继续?", MessageBoxButtons.YesNo);
                        if (diaR1 != DialogResult.Yes)
                        {
                            return;
                        }
                        //登录信息保存
                        LoginInfoController.Instance.SaveLoginInfo(WELRITEC.Membership.Membership.GetIMemberShip());
                        ProcessStartInfo startInfo = new ProcessStartInfo();
                        startInfo.FileName = exePath;
                        Process.Start(startInfo);
                    }
                    else
                    {
                        DialogResult diaR2 = CtrlNetWarn.MessageShow(this,
                            "将要下载招标平台的投标管家，是否继续?", MessageBoxButtons.YesNo);
                        if (diaR2 != DialogResult.Yes)
                        {
                            return;
                        }
                        DownloadZBTool(ctrlBtn);
                    }
                }
            }

        }
        /// <summary>
        /// 启动下载
        /// </summary>
        private void DownloadZBTool(Ctrl_Button ctrlBtn)
        {
            // Reads the update address and service id from version.client and stops with a warning
            // if either is missing. It then asks the service for version info, downloads the setup
            // file into StartupPath\NewVersion and tracks progress on the clicked button.
            this.currentDownload = ctrlBtn;
            GetUpdateInfo();

            if (string.IsNullOrEmpty(serviceId) || string.IsNullOrEmpty(updateUrl))
            {
                CtrlNetWarn.MessageShow(this, "下载工具失败，请重新安装投标管家后再试"
                    + Environment.NewLine + "(关闭360电脑管家以及其他杀毒软件）", MessageBoxButtons.YesNo);
                return;
            }
            // The setup file name includes the "identification" appSetting; a missing setting
            // formats as an empty suffix.
            string setUpName = String.Format("WELRITECSetup{0}.exe", ConfigurationManager.AppSettings["identification"]);
            string messageInfo = "";
            WELRITEC.BaseService.Model.VersionInfo welritecVersionInfo = GetTBGJVersionFromRENTENO(updateUrl, ref messageInfo);
            if (welritecVersionInfo == null)
            {
                CtrlNetWarn.MessageShow(this, "下载工具失败，获取工具下载信息失败", MessageBoxButtons.YesNo);
                return;
            }
            string nowPath = System.Windows.Forms.Application.StartupPath;
            // Downloads go into a folder named after the new version under the startup folder,
            // created if absent.
            string savepath = nowPath +
                                                Path.DirectorySeparatorChar +
                                                 welritecVersionInfo.NewVersion;
            string downurl = welritecVersionInfo.DownUrl;

            if (!Directory.Exists(savepath))
            {
                Directory.CreateDirectory(savepath);
            }
            string pack = Path.Combine(savepath, setUpName);
            LogHelper.WriteLog(downurl);
            if (!string.IsNullOrEmpty(downurl))
            {
                try
                {
                    IDownloadFile dow = GetDownloadBiddingFileInf(downurl, pack);

                    // Each handler is removed before being added so repeated downloads do not
                    // attach it twice.
                    dow.ProgressChanged -= new ProgressChangedEventHandler(fileDownload_FileProgress);
                    dow.FileTranOver -= new FileTranOver(fileDownload_FileTranOver);
                    dow.FileTransferException -= new FileTransferException(fileDownload_FileTransferException);
                    dow.OnTimeChanged -= new OnTimeChangedEventHandler(fileDownload_OnTimeChanged);

                    dow.ProgressChanged += new ProgressChangedEventHandler(fileDownload_FileProgress);
                    dow.FileTranOver += new FileTranOver(fileDownload_FileTranOver);
                    dow.FileTransferException += new FileTransferException(fileDownload_FileTransferException);
                    dow.OnTimeChanged += new OnTimeChangedEventHandler(fileDownload_OnTimeChanged);
                    dow.commonFunctions.FileTransIsNewVersion = false;
                    isDownloadingFZTool = true;
                    // While the download runs, hovering the button shows the progress tip and
                    // leaving it removes the tip.
                    this.currentDownload.MouseEnter += CtrlBtn_MouseEnter;
                    this.currentDownload.MouseLeave += CurrentDownload_MouseLeave;
                    dow.DownFile();
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("下载文件失败", ex);
                }
            }


        }
        private void CtrlBtn_MouseEnter(object sender, EventArgs e)
        {
            // Shows the current progress text next to the downloading button.
            CtrlTip.Instance.SetTip(this,currentDownload,progressInfo);
        }

        private void CtrlBtn_MouseMove(object sender, MouseEventArgs e)
        {
         
        }

        /// <summary>
        /// 获取下载的文件相关信息
        /// </summary>
        private void GetUpdateInfo()
        {

            // Reads two nodes from the XML file version.client in the startup folder: the download
            // base address, to which the version-info endpoint is appended, and the service id. A
            // missing node throws, the error is logged, and both fields keep their previous
            // values.
            XmlDocument doc = new XmlDocument();
            try
            {
                string nowPath = System.Windows.Forms.Application.StartupPath;
                string clientVersionFile = System.IO.Path.Combine(nowPath + Path.DirectorySeparatorChar, "version.client");
                doc.Load(clientVersionFile);
                if (!string.IsNullOrEmpty(doc.InnerXml))
                {
                    XmlNode node = doc.SelectSingleNode("//Version/TenderToolDownloadUrl");
                    updateUrl = node.InnerXml+ "baseHS.do?getToolUpdateVersionInfo";

                    XmlNode serviceNode = doc.SelectSingleNode("//Version/TenderServiceId");
                    serviceId = serviceNode.InnerXml;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("启动采购平台获取采购工具升级信息失败", ex);
            }

        }
        /// <summary>
        /// Tip text for the download button; fileDownload_FileProgress replaces it with the current
        /// percentage.
        /// </summary>
        string progressInfo = "正在下载中，请稍后...";
        private void fileDownload_OnTimeChanged(object sender, double totalBytes,
         double transBytes, double speed)
        {
            Invoke(new MethodInvoker(() =>
            {
            }));
        }
        private void fileDownload_FileTransferException(object sender,
            Exception exception, ref bool abort)
        {
            // On failure the hover handlers are detached, the busy flag cleared, the error shown,
            // and abort set to stop the transfer.
            this.currentDownload.MouseEnter -= CtrlBtn_MouseEnter;
            this.currentDownload.MouseLeave -= CurrentDownload_MouseLeave;
            isDownloadingFZTool = false;
            LogHelper.WriteLog("下载文件失败");
            LogHelper.WriteLog("异常", exception);

            FormBase.Controls.CtrlNetWarn.MessageShow(this, "下载失败！\r\n" +exception.Message, MessageBoxButtons.YesNo);
            abort = true;
        }
        private void fileDownload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            // On completion the busy flag and hover handlers are cleared, the tip removed and the
            // downloaded installer started.
            isDownloadingFZTool = false;
            this.currentDownload.MouseEnter -= CtrlBtn_MouseEnter;
            this.currentDownload.MouseLeave -= CurrentDownload_MouseLeave;

            this.Controls.Remove(CtrlTip.Instance);
            Process.Start(fileName);

        }

        private void CurrentDownload_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the button removes the progress tip.
            this.Controls.Remove(CtrlTip.Instance);
        }
        /// <summary>
        /// 下载工具进度条
        /// </summary>
        private void fileDownload_FileProgress(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            // Runs on the UI thread through Invoke. A zero total shows 0; otherwise the percentage
            // is rounded by Convert.ToInt32 to the nearest integer, with halves going to the even
            // number: 67.6 shows 68, 42.5 shows 42.
            Invoke(new MethodInvoker(() =>
            {
                if (totalBytes == 0)
                    mpUpdate.Value = 0;
                else
                {
                    int progress = Convert.ToInt32(progressPercentage);
                    mpUpdate.Value = progress;
                    progressInfo = "已下载:" + progress.ToString() + "%";
                    CtrlTip.Instance.SetText(progressInfo);
                }
            }));
        }
        /// <summary>
        /// 采购工具下载方法
        /// </summary>
        /// <returns>采购文件下载对象</returns>
        public static IDownloadFile GetDownloadBiddingFileInf(string downloadUrl,
            string savePath)
        {
            // Downloads with a 5-second read timeout and up to 99 retries; an existing file at the
            // target path is deleted so the download starts from scratch.
            int readTimeOutSeconds = 5;
            int maxRetryTimes = 99;
            IDownloadFile downFile = FileTransferFactory.GetDownloadFileIntf(
                     savePath, downloadUrl, readTimeOutSeconds, maxRetryTimes);
            if (File.Exists(savePath))
            {
                File.Delete(savePath);
            }
            return downFile;
        }

        /// <summary>
        /// 获取采购平台更新信息
        /// </summary>
        /// <param name="requestUrl">获取服务器工具</param>
        /// <param name="lInfo">获取信息</param>
        /// <returns></returns>
        public WELRITEC.BaseService.Model.VersionInfo GetTBGJVersionFromRENTENO(
            string requestUrl, ref string lInfo)
        {
            LogHelper.WriteLog(requestUrl);
            // The query sends a fixed tool type, an empty version and serviceId as platformId.
            string styleStr = string.Format("&toolType={0}&version={1}&platformId={2}", "TBGJwin", "",serviceId);
            LogHelper.WriteLog(styleStr);
            string dataStr;
            string errMsg;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl, styleStr, out dataStr, out errMsg))
            {
                try
                {
                    #region 返回响应
                    // A successful reply yields the "versionInfo" object and the service message;
                    // a service error or a parse exception returns null, and a failed request
                    // returns null with the transport error in lInfo.
                    if (JsonResultPack.GetInstance(dataStr).RetIsOk())
                    {
                        string datainfo = JsonResultPack.GetInstance(dataStr).GetDataKeyValue("versionInfo");
                        WELRITEC.BaseService.Model.VersionInfo tbVersionInfo = JsonResolveTool.Deserialize<WELRITEC.BaseService.Model.VersionInfo>(datainfo);
                        lInfo = JsonResultPack.GetInstance(dataStr).Msg;
                        return tbVersionInfo;

                    }
                    else
                    {
                        LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        LogHelper.WriteLog(dataStr);
                        lInfo = JsonResultPack.GetInstance(dataStr).Msg;
                        return null;
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            else
            {
                lInfo = errMsg;
                //返回空
                return null;
            }
        }

        private string GetExePath(string installPath)
        {
            // Scans only the top-level files of the install folder for an exact, case-sensitive
            // file name and returns "" when none matches.
            string[] fileNames = System.IO.Directory.GetFiles(installPath);
            foreach (string fileName in fileNames)
            {
                if (System.IO.Path.GetFileName(fileName) == "WELRITEC.Main.exe")
                {
                    return fileName;
                }
            }
            return "";
        }
        private static string GetVersion()
        {
            // Opens the subkey named by the "regLocation" appSetting under HKEY_LOCAL_MACHINE and
            // returns its InstallLocation value, or an empty string when the key or value is
            // missing.
            string regPath = ConfigurationManager.AppSettings["regLocation"];
            string version = string.Empty;
            RegistryKey pathKey = Registry.LocalMachine.OpenSubKey(regPath);
            if (pathKey != null)
            {
                object v = pathKey.GetValue("InstallLocation");
                if (v != null)
                {
                    version = v.ToString();
                }
            }
            else
                Console.WriteLine("No value");
            return version;
        }

        private void picTransfer_Click(object sender, EventArgs e)
        {
            // Opens the transfer centre window.
            bool result= FileTransferController.Instance.ShowTransferCenter();
        }

        private void picTransfer_MouseEnter(object sender, EventArgs e)
        {
            // Hovering refreshes the icon to show whether a transfer is still in process.
            if (WELRITEC.TransferCenterContext.Common.TransferCenterContext.HasItemOnProcess())
            {
                picTransfer.Image = Resources.up;
            }
            else
            {
                picTransfer.Image = Resources.up1;
            }
        }

        private void sysExportLog_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Export entries loaded by CreateContextMenu; MenuErrorClicked uses them to map a clicked
        /// menu text to a day count.
        /// </summary>
        List<MExport> mExports = new List<MExport>();
        public void CreateContextMenu()
        {
            try
            {
                // The config path is relative to the current directory, not the startup folder.
                // Each entry becomes an item under the export-log menu with its localized text; a
                // failure is logged and leaves the menu partly or entirely empty.
                string configPath = Path.Combine(
                       Environment.CurrentDirectory, "Config\\Main.config");
                mExports = Comm.Library.XML.XmlSerializerHelper.
                    DeserializerFromFile<List<MExport>>(configPath, "configuration");
                foreach (var item in mExports)
                {
                    AddContextMenu(Consts.GetLangHelperInstance().GetValueByKey(item.MultiLanguage,item.Text), sysExportLog.DropDownItems, MenuErrorClicked);

                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("创建菜单异常:", ex);
            }
        }
        private ToolStripMenuItem AddContextMenu(string text, ToolStripItemCollection cms,
          EventHandler callback)
        {
            // Empty text adds no item and returns null; otherwise the text is also stored in Tag.
            if (!string.IsNullOrEmpty(text))
            {
                ToolStripMenuItem menuItem = new ToolStripMenuItem(text);
                menuItem.Tag= text;
                if (callback != null)
                    menuItem.Click += callback;
                cms.Add(menuItem);
                return menuItem;
            }
            return null;
        }

        private void MenuErrorClicked(object sender, EventArgs e)
        {
            // The clicked item's text is matched against the loaded entries to find a day count; a
            // non-numeric result shows a warning asking to check the config file.
            string selectMenuitem = (sender as ToolStripMenuItem).Text;
            string day = ExportLogController.Instance.FindDay(selectMenuitem, mExports);
            if (!ExportLogController.Instance.IsNumber(day))
            {
                MessageBox.Show(Consts.GetLangHelperInstance().GetValueByKey("qingjianchapeizhiwenjian", "请检查配置文件！"),
                    Consts.GetLangHelperInstance().GetValueByKey("tishi", "提示"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            ExportLog(day);
            LogHelper.WriteLog("导出" + selectMenuitem + "日志");
        }

        #region 导出各类日志
        private void ExportAlllog(int exportDay, string foldPath)
        {
            // Exports the four log groups into their own subfolders under the chosen folder.
            ProcessLog(exportDay, foldPath);
            AbnormalLog(exportDay, foldPath);
            BiddingToolLog(exportDay, foldPath);
            BidDocumentMakingToolLog(exportDay, foldPath);
        }

        private void ProcessLog(int exportDay, string foldPath)
        {
            Directory.CreateDirectory(foldPath + "\\" + kehuduanrizhi + "\\" + toubiaoguanjialiuchengrizhi);
            // Copies one dated file per day, counting back from today: exportDay 3 copies today,
            // yesterday and the day before (i = 0, -1, -2). Zero or negative copies nothing, but
            // the folder is still created.
            for (int i = 0; i > -exportDay; i--)//复制前天到今天的文件
            {
                ExportLogController.Instance.CopyToFile(Environment.CurrentDirectory + "\\Log\\loginfo\\" +
                          DateTime.Now.AddDays(i).ToString("yyyyMMdd") + ".log",
                          foldPath + "\\" + kehuduanrizhi + "\\" + toubiaoguanjialiuchengrizhi);
            }
        }
        private void AbnormalLog(int exportDay, string foldPath)
        {
            Directory.CreateDirectory(foldPath + "\\" + kehuduanrizhi + "\\" + toubiaoguanjiayichangrizhi);
            // Same day loop over the error log folder.
            for (int i = 0; i > -exportDay; i--)//复制前天到今天的文件
            {
                ExportLogController.Instance.CopyToFile(Environment.CurrentDirectory + "\\Log\\logerror\\" +
                          DateTime.Now.AddDays(i).ToString("yyyyMMdd") + ".log",
                          foldPath + "\\" + kehuduanrizhi + "\\" + toubiaoguanjiayichangrizhi);
            }
        }
        private void BiddingToolLog(int exportDay, string foldPath)
        {
            Directory.CreateDirectory(foldPath + "\\" + kehuduanrizhi + "\\" + toubiaogongjurizhi);
            // Same day loop over the bid tool's own log folder.
            for (int i = 0; i > -exportDay; i--)//复制前天到今天的文件
            {
                ExportLogController.Instance.CopyToFile(Environment.CurrentDirectory + "\\utils\\welritec_tbtoolV3" + "\\Log\\" +
                          DateTime.Now.AddDays(i).ToString("yyyyMMdd") + ".log",
                          foldPath + "\\" + kehuduanrizhi + "\\" + toubiaogongjurizhi);
            }
        }
        private void BidDocumentMakingToolLog(int exportDay, string foldPath)
        {
            Directory.CreateDirectory(foldPath + "\\" + kehuduanrizhi + "\\" + toubiaowenjianzhizuogongjurizhi);
            // Same day loop over the bid-file tool's log folder.
            for (int i = 0; i > -exportDay; i--)//复制前天到今天的文件
            {
                ExportLogController.Instance.CopyToFile(Environment.CurrentDirectory + "\\utils\\welritec_tbwjzzV2" + "\\Log\\" +
                          DateTime.Now.AddDays(i).ToString("yyyyMMdd") + ".log",
                          foldPath + "\\" + kehuduanrizhi + "\\" + toubiaowenjianzhizuogongjurizhi);
            }
        }
        #endregion
        /// <summary>
        /// 导出日志方法
        /// </summary>
        /// <param name="day">导出天数</param>
        private void ExportLog(string day)
        {
            try
            {
                FolderBrowserDialog dialog = new FolderBrowserDialog();
                // A non-numeric day throws here and is reported by the catch below. A new
                // client-log folder is created and filled; an existing one is overwritten only
                // after the user agrees, and then the user may open the result in Explorer.
                int exportDay = Int32.Parse(day);
                #region 导出日志

                dialog.Description = Consts.GetLangHelperInstance().GetValueByKey("qingxuanzedaochurizhilujing", "请选择导出日志路径");
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    string foldPath = dialog.SelectedPath;
                    if (!Directory.Exists(foldPath + "\\" + kehuduanrizhi)) { Directory.CreateDirectory(foldPath + "\\" + kehuduanrizhi); ExportAlllog(exportDay, foldPath); }
                    else
                    {
                        if (MessageBox.Show(Consts.GetLangHelperInstance().GetValueByKey("yiyougaiwenjianjiashifoujinxingfugai", "已有该文件夹，是否进行覆盖？"),
                          Consts.GetLangHelperInstance().GetValueByKey("tishi", "提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            if (Directory.Exists(foldPath + "\\" + kehuduanrizhi + "\\" + toubiaoguanjialiuchengrizhi))
                            {
                                // FileSystem.DeleteDirectory sends the old subfolder to the
                                // Recycle Bin and shows UI only on errors; other files in the
                                // client-log folder are kept.
                                FileSystem.DeleteDirectory(foldPath + "\\" + kehuduanrizhi + "\\" + toubiaoguanjialiuchengrizhi,
                                    UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
                            }
                            if (Directory.Exists(foldPath + "\\" + kehuduanrizhi + "\\" + toubiaoguanjiayichangrizhi))
                            {
                                FileSystem.DeleteDirectory(foldPath + "\\" + kehuduanrizhi + "\\" + toubiaoguanjiayichangrizhi,
                                    UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
                            }
                            if (Directory.Exists(foldPath + "\\" + kehuduanrizhi + "\\" + toubiaogongjurizhi))
                            {
                                FileSystem.DeleteDirectory(foldPath + "\\" + kehuduanrizhi + "\\" + toubiaogongjurizhi,
                                    UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
                            }
                            if (Directory.Exists(foldPath + "\\" + kehuduanrizhi + "\\" + toubiaowenjianzhizuogongjurizhi))
                            {
                                FileSystem.DeleteDirectory(foldPath + "\\" + kehuduanrizhi + "\\" + toubiaowenjianzhizuogongjurizhi,
                                    UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
                            }
                            ExportAlllog(exportDay, foldPath);
                        }
                        else
                        {
                            return;
                        }

                    }
                    if (MessageBox.Show(Consts.GetLangHelperInstance().GetValueByKey("daochuwenben", "已经成功为您导出了日志，是否打开目录查看？"),
                               Consts.GetLangHelperInstance().GetValueByKey("daochubiaoti", "导出文件成功"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Opens the client-log folder in Explorer.
                        Process.Start("Explorer.exe", foldPath + "\\" + kehuduanrizhi);
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Any export error is shown to the user and logged.
                CtrlNetWarn.MessageShowOK(this, "导出日志异常！" + ex.Message);
                LogHelper.WriteLog("导出日志异常:", ex);
            }
        }

        #region 快捷键导出日志
        private void FrmMain_KeyDown(object sender, KeyEventArgs e)
        {
            //快捷键逻辑
            if (e.KeyCode == Keys.E && e.Modifiers == Keys.Control)
            {
                // KeyPreview in the designer lets the form see the key before the focused control;
                // only Ctrl+E with no other modifier asks, and confirming exports today's logs
                // (day count 1).
                if (MessageBox.Show(Consts.GetLangHelperInstance().GetValueByKey("shifouyaodaochudangtiantizhi","是否要导出当天日志？"),
                               Consts.GetLangHelperInstance().GetValueByKey("tishi", "提示"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    ExportLog("1");
                    LogHelper.WriteLog("快捷键导出日志");
                }
            }
        }

        #endregion
    }
}
