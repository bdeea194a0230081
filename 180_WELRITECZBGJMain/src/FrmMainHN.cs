/*
 * Main window of the desktop launcher. It reads tool entries from an XML file, lays them out as
 * clickable tiles, and starts each tool as a separate process with the current user name, password
 * and token on its command line. Account state flows through one IMemberShip object:
 * InitAccountInfo seeds it with a guest account and then tries to replace that by auto-login, and
 * it is published to _membership, Consts.MembershipApp and mainFrmControl. Most login paths end by
 * redrawing the header controls, setting the offline flag and broadcasting to plugins. Slow work
 * goes to an AsynchLoader whose worker and completion callbacks dispatch on LoaderPool, while
 * plugins and other processes reach the form through host broadcasts and WM_COPYDATA.
 */
using System;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using WELRITEC.AppFrame;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.Membership;
using WELRITEC.BaseModel.User;
using WELRITEC.ZBGJMain.Common;
using WELRITEC.ZBGJMain.Controls;
using WELRITEC.MainV3;
using WELRITEC.FrmMessageBox;
using WELRITEC.InvoiceManager.View;


using Comm.Library;
using Comm.Library.Asynchronous;


using Comm.Controls;
using Comm.Controls.VCL;

using SkinForm;
using SkinForm.FormUI;
using SkinForm.BaseClass;
using SkinForm.ParentControl;
using SkinForm.Controls;
using WELRITEC.ZBGJMain.Properties;
using WELRITEC.Res;
using Application = WELRITEC.BaseLibrary.Application;
namespace WELRITEC.ZBGJMain
{
    public partial class FrmMainHN : FrmSkin
    {
        /// <summary>
        /// Remembered close behaviour. Until Initialize or FormMain_FormClosing finds a config
        /// value naming a CloseAction member, it holds the enum's default value, and
        /// FormMain_FormClosing compares it like any other.
        /// </summary>
        private CloseAction closingAction;
        /// <summary>
        /// Runs AsyncLoadData on a worker thread and then AsynchLoadDataComplete. It must exist
        /// before InitAccountInfo runs, because the auto-login path can queue an avatar download
        /// through it.
        /// </summary>
        private AsynchLoader _asynchLoader;

        /// <summary>
        /// Shared across the process. Initialize hands it this form, pnlMain and the membership
        /// object, so that OpenPlugin and the option, update and about dialogs work against them.
        /// </summary>
        public static MainFrmControl mainFrmControl = new MainFrmControl();

        /// <summary>
        /// Password put on the placeholder guest account that InitAccountInfo installs whenever no
        /// real user is logged in.
        /// </summary>
        private const string _defaultGuestPwd = "123456";

        //用户头像
        private Bitmap _userPhoto;
        /// <summary>
        /// Path of the picture chosen in ctrlPhotoClick; AsynchSetUserImage passes this path to
        /// SetUserLogo.
        /// </summary>
        private string ImageFilePath;
        //更新进程执行信息
        private static Process AppUpdateProcess = null;
        /// <summary>
        /// Thread that launches the updater from MainForm1_Load. It only starts the process and
        /// then ends, so the load event never waits on process creation.
        /// </summary>
        private static Thread AppUpdateThread = null;
        /// <summary>
        /// Filled by LoadTools from the tool XML file and read by LayoutPluginUI. It is static and
        /// is cleared on each successful load, so it reflects only the latest read.
        /// </summary>
        internal static List<ZBGJToolModel> toolList = new List<ZBGJToolModel>();
        //防火墙消息过滤标志
        public enum ChangeWindowMessageFilterFlags : uint
        {
            /// <summary>
            /// Values passed as the action argument of ChangeWindowMessageFilter.
            /// </summary>
            Add = 1u,
            Remove = 2u,
        }
        /// <summary>
        /// Win32 imports: ReleaseCapture and the int SendMessage overload serve myPanel1_MouseDown,
        /// and the IntPtr overload serves ShowIconImg.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        [DllImport("user32", EntryPoint = "ChangeWindowMessageFilter")]
        public static extern bool ChangeWindowMessageFilter(uint msg, ChangeWindowMessageFilterFlags flags);
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        //系统托盘控件
        private NotifyIcon systemNotifyIcon;
        //系统托盘菜单
        private ContextMenuStrip systemNotifyMenuStrip;
        private ToolStripMenuItem sysNotifyMenu_ShowMainForm;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem sysNotifyMenu_Exit;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem sysNotifyMenu_Options;
        private ToolStripMenuItem sysNotifyMenu_About;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem sysNotifyMenu_CheckUpdate;
        private ToolTip toolTip1;
        private PanelEx pnlCtlMain;
        private PanelEx pnlMain;
        private ToolStripMenuItem sysMenuOption;
        private ToolStripMenuItem sysMenuCheckUpdate;
        private ToolStripMenuItem sysMenuHelp;
        private ToolStripMenuItem sysMenuAbout;
        private ContextMenuStrip systemMainMenuStrip;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem sysMenuChangeUser;
        //系统退出标识
        private bool isExitFromNotify = false;
        //用户反馈
        private ToolStripMenuItem sysmenuFeedback;
        //membership
        private IMemberShip _membership = null;

        private ToolStripMenuItem sysMenuModifyPwd;
        private MyPanel myPanel1;
        /// <summary>
        /// Containers that own the custom-drawn header controls. ctrlP draws into myPanel1, and its
        /// ListBt is searched for Ctrl_Button entries by ctrlHeaderClick and ctrlimgMessage_Click.
        /// </summary>
        private CtrlParent ctrlP = null;
        private CtrlParent ctrlPMain = null;
        private ToolStripSeparator toolStripSeparator5;
        /// <summary>
        /// Header label that shows either the login prompt or the account name.
        /// ctrlToolsItem_ToolsItemMouseClick tests its Text against the login prompt to decide
        /// whether a login is needed first.
        /// </summary>
        private Ctrl_Label ctrllblName = null;
        private ToolStripSeparator toolStripMenuItem4;
        private MyPanel myPanel2;
        private Label lblTitle;
        private Label lblExplain;
        /// <summary>
        /// Register link. While no real user is shown, its Rect is the anchor that the name label
        /// and avatar are placed against.
        /// </summary>
        private Ctrl_Label ctrlRegister = null;
        private Ctrl_Image ctrlimgHeader = null;
        private Ctrl_Image ctrlimgMessage = null;
        private Label lblCopyrightDeclaration;
        private Label label2;
        private Label lblUserName;
        /// <summary>
        /// Logout link. It stays hidden until a real account is shown, and then takes the register
        /// link's position.
        /// </summary>
        private Ctrl_Label ctrlExit = null;
        /// <summary>
        /// Credentials of the shown account, taken from the membership object or the login history.
        /// ctrlToolsItem_ToolsItemMouseClick puts both on the tool command line, and
        /// InitAccountInfo clears them.
        /// </summary>
        private string PassWord = "";
        private string AccessToken = "";
        /// <summary>
        /// Last embedded plugin opened. The login handlers reopen it after a successful login, and
        /// ctrlimgMessage_Click skips reopening it when it is already current.
        /// </summary>
        private ISmartPlugin lastPluginObject = null;
        /// <summary>
        /// Lets ctrlHeaderClick tell the first message-center jump, which only opens the plugin,
        /// from later jumps, which also ask it to refresh.
        /// </summary>
        private bool isFirstLaunchMessageCenter = true;

        /// <summary>
        /// Construction order matters. InitializeComponent creates the panels, and InitTopPanel
        /// builds the header controls that InitAccountInfo writes to. The loader must exist before
        /// InitAccountInfo, because auto-login may queue an avatar load, and Initialize needs the
        /// membership object that InitAccountInfo stores.
        /// </summary>
        public FrmMainHN() : base()
        {
            InitializeComponent();
            // This title is replaced by Application.GetApplicationTitle inside Initialize.
            string appTitle = Application.ApplicationName;
            this.Text = appTitle;
            systemNotifyIcon.Text = appTitle;
            // A branded icon from ImageRes takes precedence; the embedded AppIcon resource is used
            // only when ImageRes returns null.
            Icon icon = ImageRes.GetMainLogoIconRes();
            if (icon != null)
            {
                this.Icon = icon;
                this.systemNotifyIcon.Icon = icon;
            }
            else
            {
                this.Icon = Resources.AppIcon;
                this.systemNotifyIcon.Icon = Resources.AppIcon;
            }
            InitTopPanel();
            _asynchLoader = new AsynchLoader();
            _asynchLoader.InvokeParameterizedMethod += new AsynchLoader.ParameterizedThreadHandler(AsyncLoadData);
            _asynchLoader.InvokeParameterizedMethodCompleted += new AsynchLoader.ParameterizedThreadHandler(AsynchLoadDataComplete);
            _asynchLoader.ParentControl = this;
            InitAccountInfo();
            // Consts.isOffLine is process-wide. It is seeded here from the saved setting, and each
            // login path later sets it again from the same setting.
            if (SettingConfig.SystemConfigManager().GetIsOffLine())
            {
                //离线状态
                Consts.isOffLine = true;
            }
            else
            {
                Consts.isOffLine = false;
            }
            //加载各个工具
            Initialize();
            // Centers the form on the primary screen's working area when either coordinate is
            // zero. For example, a 1920x1040 working area and the fixed 800x540 size give (560,
            // 250).
            int iWidth = Screen.PrimaryScreen.WorkingArea.Width;
            int iHeight = Screen.PrimaryScreen.WorkingArea.Height;
            int iX, iY;
            iX = (iWidth - this.Width) / 2;
            iY = (iHeight - this.Height) / 2;
            if (this.Location.X == 0 || this.Location.Y == 0)
            {
                this.Location = new Point(iX, iY);
            }
        }

        /// <summary>
        /// Resets the session to a guest. The header reverts to the login and register labels, the
        /// stored credentials are cleared, and a new membership object gets a guest account with
        /// status Loged, which SetAccountInfoUI treats as not logged in. Unless isExitFlag is set
        /// (the logout path), AutoLogin then tries the last remembered account. The object is
        /// published to _membership and Consts.MembershipApp only at the end, so AutoLogin works on
        /// the parameter rather than on those fields.
        /// </summary>
        private void InitAccountInfo(bool isExitFlag = false)
        {
            ((BaseCtrlClass)ctrllblName).Text = "登录";
            ((BaseCtrlClass)ctrlRegister).Text = "注册";

            PassWord = "";
            AccessToken = "";
            setUserUI(false);
            IMemberShip ms = null;
            // Loaded by type name through the plugin loader; ms is dereferenced right away, so
            // this load has to return an object.
            ms = SmartPluginLoader.GetMembership(@"WELRITEC.Membership.Membership, WELRITEC.Membership");
            WELRITEC.BaseModel.User.UserInfo account = new WELRITEC.BaseModel.User.UserInfo();
            account.LoginAccount = "guest";
            account.LoginAccountPassword = _defaultGuestPwd;
            account.LoginAccountType = "Supplier";
            ms.MembershipAccountInfo = new WELRITEC.BaseModel.User.UserInfo();
            ms.MembershipAccountInfo = account;
            // The host's master account starts as the guest, so plugins see an account even before
            // any login.
            PluginHostContext.API.MasterAccountInfo = account;
            PluginHostContext.API.MasterAccountInfo = ms.MembershipAccountInfo;
            PluginHostContext.API.AccountStatus = SmartPluginLoginStatus.Loged;
            if (!isExitFlag) AutoLogin(ms);
            _membership = ms;
            Consts.MembershipApp = ms;
        }
        /// <summary>
        /// The message icon is hidden in both states; only the change-user and change-password menu
        /// entries follow isShow.
        /// </summary>
        private void setUserUI(bool isShow)
        {
            ((BaseCtrlClass)ctrlimgMessage).Visible = false;
            this.sysMenuModifyPwd.Enabled = isShow;
            this.sysMenuChangeUser.Enabled = isShow;
        }
        /// <summary>
        /// Worker-thread variant of AutoLogin, dispatched through the AsyncDefaultLogin pool. The
        /// stored password is decrypted here with DecryptDES and passed in plain form to
        /// NoFormLogin, whereas AutoLogin passes it with an "enc:" prefix. No UI or field is
        /// touched; AsynchLoadDataComplete sets the status and redraws the header afterwards.
        /// </summary>
        private void AsyncDefaultLogin(object obj)
        {
            IMemberShip ms = (IMemberShip)obj;
            List<UserInfo> loginUserCollection = null;
            loginUserCollection = Membership.Membership.MembershipProvider.GetHistoryLoginUserList();
            UserInfo _account = null;
            if (loginUserCollection != null && loginUserCollection.Count != 0)
            {
                // Only the first entry flagged IsLastLoginAccount "true" is considered. The break
                // ends the scan whether or not that entry has auto-login enabled, and both flags
                // are compared as exact lowercase strings.
                foreach (UserInfo hisUser in loginUserCollection)
                {
                    if (hisUser.IsLastLoginAccount != null && hisUser.IsLastLoginAccount.Equals("true"))
                    {
                        _account = hisUser;
                        if (_account.IsAutoLogin != null && _account.IsAutoLogin.Equals("true"))
                        {
                            string pwd = WELRITEC.BaseLibrary.Encryption.DecryptDES(_account.LoginAccountPassword);
                            if (ms.NoFormLogin(_account.LoginAccount, pwd))
                            {
                                PluginHostContext.API.MasterAccountInfo = ms.MembershipAccountInfo;
                                LoggedOnBroadcast();
                            }
                        }
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Tries the remembered last account without showing a form, then decides from
        /// membership.LoginAccount whether a real user is now logged in. It uses the same history
        /// scan as AsyncDefaultLogin: the first entry with IsLastLoginAccount "true" ends the loop.
        /// </summary>
        private void AutoLogin(IMemberShip membership)
        {
            List<UserInfo> loginUserCollection = null;
            loginUserCollection = Membership.Membership.MembershipProvider.GetHistoryLoginUserList();
            UserInfo _account = null;
            if (loginUserCollection != null && loginUserCollection.Count != 0)
            {
                foreach (UserInfo hisUser in loginUserCollection)
                {
                    if (hisUser.IsLastLoginAccount != null && hisUser.IsLastLoginAccount.Equals("true"))
                    {
                        _account = hisUser;
                        if (_account.IsAutoLogin != null && _account.IsAutoLogin.Equals("true"))
                        {
                            // The stored password is passed still encrypted, marked with the
                            // "enc:" prefix, for NoFormLogin to handle.
                            string pwd = "enc:" + _account.LoginAccountPassword;
                            if (membership.NoFormLogin(_account.LoginAccount, pwd))
                            {
                                PluginHostContext.API.MasterAccountInfo = membership.MembershipAccountInfo;
                                LoggedOnBroadcast();
                            }
                            // These two values are copied from history even when NoFormLogin
                            // fails. The block below overwrites them only when a non-guest account
                            // ended up logged in.
                            PassWord = _account.LoginAccountPassword;
                            AccessToken = _account.AccessToken == null ? "" : _account.AccessToken;
                        }
                        break;
                    }
                }
            }
            // Guest is matched case-insensitively here. A null LoginAccount or a null name leaves
            // the status at Loged, and the header keeps the guest layout.
            if (membership.LoginAccount != null && membership.LoginAccount.LoginAccount != null &&
                 !membership.LoginAccount.LoginAccount.Equals("guest", StringComparison.CurrentCultureIgnoreCase))
            {
                PluginHostContext.API.AccountStatus = SmartPluginLoginStatus.LoginTo;
                // The account logged in at the start is the one the header shows (InitAccountInfo put the guest there).
                membership.MembershipAccountInfo = membership.LoginAccount;
                PassWord = membership.MembershipAccountInfo.LoginAccountPassword;
                AccessToken = membership.MembershipAccountInfo.AccessToken == null ? "" : membership.MembershipAccountInfo.AccessToken;
            }
            SetAccountInfoUI(membership);
        }
        /// <summary>
        /// Draws the header for the given membership. Before the form has a window handle it does
        /// nothing, so calls made from the constructor leave InitAccountInfo's labels in place.
        /// Status Loged, or no account, shows login and register. Otherwise the name label is sized
        /// from the hidden auto-sized lblUserName, which serves as a text measurer, and the row is
        /// laid out right to left.
        /// </summary>
        private void SetAccountInfoUI(IMemberShip memship)
        {
            if (!IsHandleCreated)
            {
                return;
            }
            if (PluginHostContext.API.AccountStatus == SmartPluginLoginStatus.Loged
                || memship.MembershipAccountInfo == null)
            {
                ((BaseCtrlClass)ctrllblName).Text = "登录";
                ((BaseCtrlClass)ctrlRegister).Text = "注册";
                setUserUI(false);
            }
            else
            {
                if (memship.MembershipAccountInfo != null)
                {
                    ((BaseCtrlClass)ctrllblName).Text = memship.MembershipAccountInfo.LoginAccount;
                    lblUserName.Text = memship.MembershipAccountInfo.LoginAccount;
                    ((BaseCtrlClass)ctrllblName).Width = lblUserName.Width;
                    ((BaseCtrlClass)ctrllblName).Cursor = System.Windows.Forms.Cursors.Default;
                    // Placement runs only while the register link is still visible, that is, on
                    // the first switch away from the guest. With myPanel1 798 wide and a name 78
                    // wide, the exit link lands at x 748, the name at 670 and the 60-wide avatar
                    // at 610.
                    if (((BaseCtrlClass)ctrlRegister).Visible)
                    {
                        ((BaseCtrlClass)ctrlRegister).Visible = false;
                        ((BaseCtrlClass)ctrlExit).Visible = true;
                        ((BaseCtrlClass)ctrlExit).Location = new System.Drawing.Point(myPanel1.Width - 50, 68);
                        ((BaseCtrlClass)ctrllblName).Location = new System.Drawing.Point(((BaseCtrlClass)ctrlExit).Rect.Left - ((BaseCtrlClass)ctrllblName).Rect.Width, 68);
                        ((BaseCtrlClass)ctrlimgHeader).Location = new System.Drawing.Point(((BaseCtrlClass)ctrllblName).Rect.Left - ((BaseCtrlClass)ctrlimgHeader).Rect.Width, 50);
                    }
                }
                setUserUI(true);
                // AsynchGetUserImage returns at once when offline, so in that case the default
                // avatar set by setOffLineUI stays.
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
            try
            {
                //加载插件

                mainFrmControl.MainForm = this;
                mainFrmControl.MainPanel = pnlMain;
                mainFrmControl.MainMemberShip = _membership;
                string appTitle = Application.GetApplicationTitle();
                this.Text = appTitle;
                systemNotifyIcon.Text = this.Text;
                PluginHostContext.API.LoggedOn += LoggedOn;
                PluginHostContext.API.LoggedOff += LoggedOff;
                PluginHostContext.API.PluginsChanged += API_PluginsChanged;
                PluginHostContext.API.PluginSubMenuChanged += API_PluginSubMenuChanged;
                // API_BroadcaseEvent is where plugin requests such as login, jump and run arrive.
                PluginHostContext.API.BroadcaseEvent += API_BroadcaseEvent;
                //恢复上次退出窗口时选中的操作
                string closeActionDesc = SettingConfig.SystemConfigManager().GetAppSettingsCloseAction();
                // Enum.IsDefined is case-sensitive, so the stored name must match a CloseAction
                // member exactly even though Parse ignores case. An unknown or empty value leaves
                // closingAction unchanged.
                if (Enum.IsDefined(typeof(CloseAction), closeActionDesc))
                {
                    closingAction = (CloseAction)Enum.Parse(typeof(CloseAction), closeActionDesc, true);
                }

                String Copyright = SettingConfig.SystemConfigManager().GetAppSettingsKeyValue("CopyrightDeclaration");

                if (!string.IsNullOrEmpty(Copyright))
                {
                    // A leading space is put before the trimmed text; an empty or missing setting
                    // hides the label instead.
                    this.lblCopyrightDeclaration.Text = string.Format(" {0}", Copyright.Trim());
                    this.lblCopyrightDeclaration.Visible = true;
                }
                else
                {
                    this.lblCopyrightDeclaration.Text = "";
                    this.lblCopyrightDeclaration.Visible = false;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("Initialize方法异常：" + ex.Message, ex);
            }
        }
        /// <summary>
        /// Creates the custom-drawn header controls inside myPanel1 and places them right to left
        /// from the panel's right edge. With myPanel1 798 wide, the register link sits at x 748,
        /// the 37-wide name label at 711 and the 60-wide avatar at 651 (y 50). The message icon
        /// sits at x 85, just below the name label, and starts hidden.
        /// </summary>
        private void InitTopPanel()
        {
            ctrlP = new CtrlParent(myPanel1);
            ctrlPMain = new CtrlParent(myPanel2);
            // 创建对象
            ctrlRegister = new Ctrl_Label();
            // 设置属性
            ((BaseCtrlClass)ctrlRegister).Location = new System.Drawing.Point(myPanel1.Width - 50, 68);
            ((BaseCtrlClass)ctrlRegister).Width = 37;
            ((BaseCtrlClass)ctrlRegister).Height = 20;
            ((BaseCtrlClass)ctrlRegister).TextAlign = TextAlign.Center;
            ((BaseCtrlClass)ctrlRegister).FontText = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            ((BaseCtrlClass)ctrlRegister).ForeColor = System.Drawing.Color.White;
            ((BaseCtrlClass)ctrlRegister).Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            ((BaseCtrlClass)ctrlRegister).Cursor = System.Windows.Forms.Cursors.Hand;
            // 添加事件
            ((BaseCtrlClass)ctrlRegister).Click += new EventHandler(ctrlRegister_Click);
            // 退出登录--------------
            ctrlExit = new Ctrl_Label();
            // 设置属性
            ((BaseCtrlClass)ctrlExit).Location = new System.Drawing.Point(myPanel1.Width - 50, 68);
            ((BaseCtrlClass)ctrlExit).Width = 37;
            ((BaseCtrlClass)ctrlExit).Height = 20;
            ((BaseCtrlClass)ctrlExit).TextAlign = TextAlign.Center;
            ((BaseCtrlClass)ctrlExit).FontText = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            ((BaseCtrlClass)ctrlExit).ForeColor = System.Drawing.Color.White;
            ((BaseCtrlClass)ctrlExit).Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            ((BaseCtrlClass)ctrlExit).Cursor = System.Windows.Forms.Cursors.Hand;
            ((BaseCtrlClass)ctrlExit).Visible = false;
            // 添加事件
            ((BaseCtrlClass)ctrlExit).Click += new EventHandler(ctrlExit_Click);
            ((BaseCtrlClass)ctrlExit).Text = "退出";
            // 添加到面板
            ctrlP.AddControl((BaseCtrlClass)ctrlExit);
            //---------------
            // 创建对象
            ctrllblName = new Ctrl_Label();
            // 设置属性
            ((BaseCtrlClass)ctrllblName).Width = 37;
            ((BaseCtrlClass)ctrllblName).Height = 20;
            ((BaseCtrlClass)ctrllblName).Location = new System.Drawing.Point(((BaseCtrlClass)ctrlRegister).Rect.Left - ((BaseCtrlClass)ctrllblName).Width, 68);
            ((BaseCtrlClass)ctrllblName).TextAlign = TextAlign.Center;
            ((BaseCtrlClass)ctrllblName).FontText = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            ((BaseCtrlClass)ctrllblName).ForeColor = System.Drawing.Color.White;
            ((BaseCtrlClass)ctrllblName).Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            ((BaseCtrlClass)ctrllblName).Cursor = System.Windows.Forms.Cursors.Hand;
            // 添加事件
            ((BaseCtrlClass)ctrllblName).Click += new EventHandler(ctrllblName_Click);
            // 添加到面板
            ctrlP.AddControl((BaseCtrlClass)ctrllblName);
            //-------------
            ctrlimgHeader = new Ctrl_Image();
            // 设置属性
            ((BaseCtrlClass)ctrlimgHeader).Width = 60;
            ((BaseCtrlClass)ctrlimgHeader).Height = 60;
            ((BaseCtrlClass)ctrlimgHeader).Location = new System.Drawing.Point(((BaseCtrlClass)ctrllblName).Rect.Left - ((BaseCtrlClass)ctrlimgHeader).Width, 50);
            ((BaseCtrlClass)ctrlimgHeader).Cursor = System.Windows.Forms.Cursors.Hand;
            ((BaseCtrlClass)ctrlimgHeader).Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            // BorderImg switches between the normal and hot frames on mouse enter and leave. body2
            // is the default avatar, which is also restored on logout and in offline mode.
            ctrlimgHeader.BorderImg = Properties.Resources.Padding4Normal;
            ctrlimgHeader.Image = Properties.Resources.body2;
            // 添加事件
            ((BaseCtrlClass)ctrlimgHeader).MouseEnter += new EventHandler(ctrlimgHeader_MouseEnter);
            ((BaseCtrlClass)ctrlimgHeader).MouseLeave += new EventHandler(ctrlimgHeader_MouseLeave);
            ((BaseCtrlClass)ctrlimgHeader).Click += new EventHandler(ctrlimgHeader_Click);
            // 添加到面板
            ctrlP.AddControl((BaseCtrlClass)ctrlimgHeader);
            //-------------
            // 创建对象
            ctrlimgMessage = new Ctrl_Image();
            ((BaseCtrlClass)ctrlimgMessage).Location = new System.Drawing.Point(85, ((BaseCtrlClass)ctrllblName).Rect.Bottom);
            ((BaseCtrlClass)ctrlimgMessage).Width = 16;
            ((BaseCtrlClass)ctrlimgMessage).Height = 16;
            ((BaseCtrlClass)ctrlimgMessage).Cursor = System.Windows.Forms.Cursors.Hand;
            ((BaseCtrlClass)ctrlimgMessage).Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            ctrlimgMessage.Image = Properties.Resources.message;
            ((BaseCtrlClass)ctrlimgMessage).Visible = false;
            // 添加事件
            ((BaseCtrlClass)ctrlimgMessage).Click += new EventHandler(ctrlimgMessage_Click);
            // 添加到面板
            ctrlP.AddControl((BaseCtrlClass)ctrlimgMessage);
        }
        /// <summary>
        /// 退出登录
        /// </summary>
        private void ExitLogon()
        {
            // Turns off auto-login for the current account in the login history, so the next start
            // does not log it in again. An entry must match both the account name and the
            // IsLastLoginAccount value of Consts.MembershipApp; only the first match is saved, and
            // errors are only logged.
            try
            {
                List<UserInfo> loginUserCollection = null;

                loginUserCollection = Membership.Membership.MembershipProvider.GetHistoryLoginUserList();
                if (loginUserCollection != null && loginUserCollection.Count != 0)
                {
                    foreach (UserInfo hisUser in loginUserCollection)
                    {
                        if (hisUser.LoginAccount == Consts.MembershipApp.MembershipAccountInfo.LoginAccount
                            && hisUser.IsLastLoginAccount == Consts.MembershipApp.MembershipAccountInfo.IsLastLoginAccount)
                        {
                            //设置IsAutologin为false,表示切换用户为非自动登录
                            Membership.Membership.MembershipProvider.SaveHistoryLoginUser(hisUser, false, false);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }
        /// <summary>
        /// Returns true, after telling the user, when any of four external tool processes is
        /// running; logout and closing are blocked in that case. The checks stop at the first hit.
        /// If process enumeration throws, the method logs and returns false, which lets the caller
        /// go ahead.
        /// </summary>
        private bool IsFileMakerRunning()
        {
            try
            {
                //文件生成工具
                Process[] myProcess1 = Process.GetProcessesByName(Consts.CONST_WELRITEC_MATERIALSMANAGER_FILE);
                if (myProcess1.Length > 0)
                {
                    FrmMessage.Show("有文件制作工具正在运行，请先关闭工具");
                    return true;
                }
                //资料工具
                Process[] myProcess4 = Process.GetProcessesByName(Consts.CONST_WELRITEC_MATERIALSMANAGER);
                if (myProcess4.Length > 0)
                {
                    FrmMessage.Show("有文件制作工具正在运行，请先关闭工具");
                    return true;
                }
                //文件制作工具
                Process[] myProcess = Process.GetProcessesByName(Consts.CONST_WELRITEC_BIDDINGFILEMAKER);
                if (myProcess.Length > 0)
                {
                    FrmMessage.Show("有文件制作工具正在运行，请先关闭工具");
                    return true;
                }
                //文件制做模板3.0
                Process[] myProcess3 = Process.GetProcessesByName(Consts.CONST_WELRITEC_BIDDINGTEMPLATEMAKER);
                if (myProcess3.Length > 0)
                {
                    FrmMessage.Show("有文件制作工具正在运行，请先关闭工具");
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return false;
            }

        }
        /// <summary>
        /// Logout. It is refused while a tool is running. Otherwise auto-login is cleared,
        /// InitAccountInfo(true) reinstalls the guest without trying auto-login, and the header
        /// returns to the register, name and avatar layout with the 37-wide name label.
        /// </summary>
        private void ctrlExit_Click(object sender, EventArgs e)
        {
            try
            {
                if (IsFileMakerRunning()) return;
                ExitLogon();
                InitAccountInfo(true);
                ((BaseCtrlClass)ctrllblName).Width = 37;
                ((BaseCtrlClass)ctrlRegister).Visible = true;
                ((BaseCtrlClass)ctrlExit).Visible = false;
                ((BaseCtrlClass)ctrllblName).Location = new System.Drawing.Point(((BaseCtrlClass)ctrlRegister).Rect.Left - ((BaseCtrlClass)ctrllblName).Rect.Width, 68);
                ((BaseCtrlClass)ctrllblName).Cursor = System.Windows.Forms.Cursors.Hand;
                ((BaseCtrlClass)ctrlimgHeader).Location = new System.Drawing.Point(((BaseCtrlClass)ctrllblName).Rect.Left - ((BaseCtrlClass)ctrlimgHeader).Rect.Width, 50);
                ctrlimgHeader.Image = Properties.Resources.body2;

                this.Refresh();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        //注册
        private void ctrlRegister_Click(object sender, EventArgs e)
        {
            try
            {
                // RegisterAddress is read from the application config and opened through the
                // shell. A missing key makes ToString throw on null, and that exception is only
                // logged.
                string url = System.Configuration.ConfigurationManager.AppSettings["RegisterAddress"].ToString();
                Process.Start(url);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }
        private void ctrlimgHeader_Click(object sender, EventArgs e)
        {
            ctrlPhotoClick();
        }
        /// <summary>
        /// Handler for the message icon. The plugin comes from the icon's Tag, and header buttons
        /// are reset to their normal look. The plugin is opened only when it differs from
        /// lastPluginObject, and only embedded plugins are remembered, so a non-embedded one opens
        /// again on every click.
        /// </summary>
        private void ctrlimgMessage_Click(object sender, EventArgs e)
        {
            Ctrl_Image ctrl = (Ctrl_Image)sender;
            ISmartPlugin obj = ((BaseCtrlClass)ctrl).Tag as ISmartPlugin;
            //去掉头部toolbar按钮的点击样式
            foreach (BaseCtrlClass ctrltemp in ctrlP.ListBt)
            {
                if (ctrltemp is Ctrl_Button)
                {
                    ctrltemp.BackImage = null;
                    ctrltemp.State = ControlState.Normal;
                }
            }
            if (lastPluginObject != obj)
            {
                mainFrmControl.OpenPlugin(obj, _membership);
            }
            if (obj != null && obj.IsEmbed)
            {
                lastPluginObject = obj;
            }
            pnlMain.Focus();
        }
        /// <summary>
        /// Hover feedback: the avatar frame switches to the hot image on enter and back to the
        /// normal one on leave.
        /// </summary>
        void ctrlimgHeader_MouseLeave(object sender, EventArgs e)
        {
            ctrlimgHeader.BorderImg = Properties.Resources.Padding4Normal;
        }
        void ctrlimgHeader_MouseEnter(object sender, EventArgs e)
        {
            ctrlimgHeader.BorderImg = Properties.Resources.Padding4Hot;
        }
        private void ctrllblName_Click(object sender, EventArgs e)
        {
            ctrlNameClick();
        }

        /// <summary>
        /// Dispatches plugin broadcasts on the exact lowercase Action string; any other action is
        /// ignored.
        /// </summary>
        void API_BroadcaseEvent(object sender, BroadcastEventArgs e)
        {
            switch (e.SpecifiedBroadcast.Action)
            {
                case "login"://登录操作
                    LoginFromPlugin(e.SpecifiedBroadcast.SenderName, e.SpecifiedBroadcast.Data);
                    break;
                case "loginfinish"://登录完成界面改变
                    SetLoginUI();
                    break;
                case "jump"://进行主界面的导航 跳转到其它应用程序界面
                    ctrlHeaderClick(e.SpecifiedBroadcast.Data);
                    break;
                case "run"://打开其它应用（exe文件）
                    // Data has the form "code|name". For example, "abc|Tool A" gives plugincode
                    // "abc" and pluginname "Tool A", and a value with no bar leaves the name
                    // empty. Extras is passed on to RunSoft as the argument string.
                    string[] runArray = e.SpecifiedBroadcast.Data.Split(new char[] { '|' });
                    string plugincode = "";
                    string pluginname = "";
                    if (runArray.Length >= 1) plugincode = runArray[0];
                    if (runArray.Length >= 2) pluginname = runArray[1];
                    RunSoft(plugincode, e.SpecifiedBroadcast.Extras, pluginname);
                    break;
                case "showhint"://显示心得框提示
                    ShowInformation(e.SpecifiedBroadcast.Data, e.SpecifiedBroadcast.ObjectData);
                    break;
            }
        }
        /// <summary>
        /// 登录操作
        /// </summary>
        /// <param name="appName">子系统名称</param>
        /// <param name="appData">登录数据</param>
        private void LoginFromPlugin(string appName, string appData)
        {
            // Shows the login form on behalf of the plugin named appName. If a real account
            // results, only the plugin whose AppId equals appName exactly receives the
            // "loginFinsh" reply carrying the original data.
            LoginAndSetUI(appName);
            if (Consts.MembershipApp.MembershipAccountInfo.LoginAccount != null && Consts.MembershipApp.MembershipAccountInfo.LoginAccount != "guest")
            {
                for (int i = 0; i < SmartPluginLoader.PluginCount; i++)
                {
                    ISmartPlugin plugin = SmartPluginLoader.PluginList[i];
                    if (plugin.AppId.Equals(appName))
                    {
                        BroadcastMsg msg = new BroadcastMsg();
                        msg.SenderName = appName;
                        msg.Action = "loginFinsh";
                        msg.Data = appData;
                        plugin.ReceiveBroadcast(msg);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// 弹出消息提示
        /// </summary>
        /// <param name="info"></param>
        /// <param name="img"></param>
        private void ShowInformation(string info, object img)
        {
            // BeginInvoke queues the message box on the UI thread and returns at once, so
            // broadcasts raised on other threads can call this.
            this.BeginInvoke(new MethodInvoker(() =>
            {
                FrmMessage.Show(info);
            }));
        }
        /// <summary>
        /// 启动自定义的外部应用程序
        /// </summary>
        /// <param name="plugincode">插件路径</param>
        /// <param name="args">参数</param>
        /// <param name="pluginname">插件名</param>
        private void RunSoft(string plugincode, string args, string pluginname)
        {
            // Finds the plugin by AppId and starts its executable with args as one quoted
            // argument. plugincode is lowercased before an exact comparison, so only plugins with
            // a lowercase AppId can match. Inner quotes get a backslash: a "b" becomes "a \"b\"",
            // and null becomes an empty quoted argument.
            LogHelper.WriteLog(string.Format("plugincode:{0},args:{1},pluginname:{2}", plugincode, args, pluginname));
            bool isfind = false;
            for (int i = 0; i < SmartPluginLoader.PluginCount; i++)
            {
                ISmartPlugin plugin = SmartPluginLoader.PluginList[i];
                if (plugincode.ToLower().Equals(plugin.AppId))
                {
                    isfind = true;
                    string sFileName = plugin.Path;
                    Process.Start(sFileName, "\"" + (args ?? "").Replace("\"", "\\\"") + "\"");
                    break;
                }
            }
            // A missing plugin is reported with its display name, not its code.
            if (isfind == false)
            {
                string message = "没有找到功能模块'" + pluginname + "'!";
                FrmMessage.Show(message, FrmMessageType.Error);
            }
        }

        #region 窗体事件函数

        /// <summary>
        /// Load-time sequence. The updater is launched on its own thread, and then the tool tiles
        /// are built; a layout failure is rethrown out of this handler and skips the rest. Last, a
        /// "start" activity is logged asynchronously.
        /// </summary>
        private void MainForm1_Load(object sender, EventArgs e)
        {
            StartUpdateThread();//启动自动更新程序
            LoadPluginInfo();
            //启动日志记录服务
            StartAsyncAppActivityLog("start");
        }

        /// <summary>
        /// Static, so the thread and the updater process are tracked per process rather than per
        /// form.
        /// </summary>
        private static void StartUpdateThread()
        {
            AppUpdateThread = new Thread(new ThreadStart(StartAndWaitUpdateProcess));
            AppUpdateThread.Start();
        }

        /// <summary>
        /// Launches the updater unless the one started earlier is still running; in that case it
        /// reports success without launching again. It returns false only when starting throws, and
        /// that exception is logged.
        /// </summary>
        private static bool StartUpdateProcess(string args)
        {
            bool bRet = false;
            if (AppUpdateProcess != null)
            {
                if (!AppUpdateProcess.HasExited)
                {
                    bRet = true;
                    return bRet;
                }
            }
            try
            {
                ProcessStartInfo psInfo = new ProcessStartInfo("NetUpgrade.exe");
                // GetDirectoryName of a bare file name returns an empty string, so no working
                // directory is set and the child inherits the current one.
                psInfo.WorkingDirectory = Path.GetDirectoryName("NetUpgrade.exe");
                psInfo.UseShellExecute = false;
                // A non-blank args adds a second switch: "2" gives " /launchstart /2".
                if (args.Trim().Length > 0)
                {
                    psInfo.Arguments = " /launchstart /" + args;
                }
                else
                {
                    psInfo.Arguments = " /launchstart";
                }

                AppUpdateProcess = Process.Start(psInfo);
                bRet = true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// Thread body for StartUpdateThread. It passes "2" and returns once the process has
        /// started, without waiting for it to exit.
        /// </summary>
        private static void StartAndWaitUpdateProcess()
        {
            bool bRet = StartUpdateProcess("2");
        }

        /// <summary>
        /// Decides whether a close request exits, minimizes or asks, and any running tool cancels
        /// it. The close action is re-read from settings each time. A tray Exit or a stored Exit
        /// lets the close proceed after hiding the tray icon. A stored Minimize cancels the close
        /// and minimizes. Anything else shows FrmCloseOption.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (IsFileMakerRunning()) { e.Cancel = true; return; }
            // Set before the decision below, so it stays true even when this close is then
            // cancelled.
            MainFrmControl.IsMainClose = true;
            string strCloseAction = SettingConfig.SystemConfigManager().GetAppSettingsCloseAction();
            if (Enum.IsDefined(typeof(CloseAction), strCloseAction))
            {
                closingAction = (CloseAction)Enum.Parse(typeof(CloseAction), strCloseAction, true);
            }
            //程序准备退出
            if (isExitFromNotify || closingAction == CloseAction.Exit)
            {
                //程序马上退出
                systemNotifyIcon.Visible = false;
            }
            else if (closingAction == CloseAction.Minimize)
            {
                //最小化至任务栏
                e.Cancel = true;
                this.WindowState = FormWindowState.Minimized;
            }
            else
            {
                //显示退出提示框
                FrmCloseOption cf = new FrmCloseOption();
                cf.StartPosition = FormStartPosition.CenterParent;
                // The window is restored first, so the dialog has a visible owner to center on.
                this.WindowState = FormWindowState.Normal;
                DialogResult result = cf.ShowDialog(this);
                //退出请求被取消
                if (result != DialogResult.OK) { e.Cancel = true; }
                //请求立即执行
                else
                {
                    // With IsRecord, the choice is saved as the CloseAction name, and the next
                    // close reads it back without asking.
                    if (cf.IsRecord)
                    {
                        //持久保存关闭选项
                        if (cf.IsExit) { closingAction = CloseAction.Exit; }
                        //退出时最小化
                        else { e.Cancel = true; closingAction = CloseAction.Minimize; this.WindowState = FormWindowState.Minimized; }
                        SettingConfig.SystemConfigManager().SetAppSettingsCloseAction(closingAction.ToString());
                    }
                    else
                    {
                        //退出时最小化
                        if (!cf.IsExit) { e.Cancel = true; this.WindowState = FormWindowState.Minimized; }
                    }
                }
                // Only this dialog path aborts the loader threads and logs "quit"; the exit and
                // minimize branches above end without doing either.
                if (!e.Cancel)
                {
                    //退出应用
                    AbortAllThread();
                }
                if (e.Cancel) return;
                //记录退出操作
                StartAsyncAppActivityLog("quit");
                Dispose();
                Close();
            }
        }

        /// <summary>
        /// Stops the loader's worker threads; FormMain_FormClosing calls it before exiting through
        /// the dialog.
        /// </summary>
        public void AbortAllThread()
        {
            _asynchLoader.AbortAllThread();
        }

        /// <summary>
        /// Pushes the current skin color to the host API and notifies plugins; API_SkinChange then
        /// writes the same color again.
        /// </summary>
        private void FormMain_SkinChanged(object sender, EventArgs e)
        {
            PluginHostContext.API.PrimaryColor = base.SkinPrimaryColor;
            PluginHostContext.API.OnSkinChange(new EventArgs());
            this.API_SkinChange(this, new EventArgs());
        }

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            StartAsyncAppActivityLog("quit");
            Dispose();
            Close();
        }
        /// <summary>
        /// Click on the name label. For placeholder accounts (exactly "Anonymous" or "guest", or
        /// any name starting with "guest_"), it shows the login dialog. On Yes it rebuilds the
        /// header, applies the online or offline look from settings, reopens the last plugin and
        /// broadcasts the login. A click while a real account is shown does nothing.
        /// </summary>
        private void ctrlNameClick()
        {
            if (Consts.MembershipApp.MembershipAccountInfo == null) return;
            if (Consts.MembershipApp.MembershipAccountInfo.LoginAccount == "Anonymous" || Consts.MembershipApp.MembershipAccountInfo.LoginAccount == "guest"
                || Consts.MembershipApp.MembershipAccountInfo.LoginAccount.StartsWith("guest_"))
            {
                FrmLoginToGALVOBEX frmLogin = new FrmLoginToGALVOBEX(DisplayModel.SmallModel);
                if (frmLogin.ShowDialog() == DialogResult.Yes)
                {
                    PassWord = Consts.MembershipApp.MembershipAccountInfo.LoginAccountPassword;
                    AccessToken = Consts.MembershipApp.MembershipAccountInfo.AccessToken == null ? "" : Consts.MembershipApp.MembershipAccountInfo.AccessToken;
                    ((BaseCtrlClass)ctrllblName).Text = Consts.MembershipApp.MembershipAccountInfo.LoginAccount;
                    lblUserName.Text = Consts.MembershipApp.MembershipAccountInfo.LoginAccount;
                    ((BaseCtrlClass)ctrllblName).Width = lblUserName.Width;
                    // Same right-to-left placement as in SetAccountInfoUI, applied only on the
                    // first switch away from the register link.
                    if (((BaseCtrlClass)ctrlRegister).Visible)
                    {
                        ((BaseCtrlClass)ctrlRegister).Visible = false;
                        ((BaseCtrlClass)ctrlExit).Visible = true;
                        ((BaseCtrlClass)ctrlExit).Location = new System.Drawing.Point(myPanel1.Width - 50, 68);
                        ((BaseCtrlClass)ctrllblName).Location = new System.Drawing.Point(((BaseCtrlClass)ctrlExit).Rect.Left - ((BaseCtrlClass)ctrllblName).Rect.Width, 68);
                        ((BaseCtrlClass)ctrlimgHeader).Location = new System.Drawing.Point(((BaseCtrlClass)ctrllblName).Rect.Left - ((BaseCtrlClass)ctrlimgHeader).Rect.Width, 50);
                    }
                    setUserUI(true);
                    ((BaseCtrlClass)ctrllblName).Cursor = System.Windows.Forms.Cursors.Default;
                    // The offline setting is read again here rather than taken from
                    // Consts.isOffLine, and the avatar is fetched only when online.
                    if (!SettingConfig.SystemConfigManager().GetIsOffLine())
                    {
                        //设置当前应用程序为非离线状态
                        Consts.isOffLine = false;
                        setOnLineUI();
                        //异步加载用户头像
                        StartAsynchGetUserImage();
                    }
                    else
                    {
                        Consts.isOffLine = true;
                        setOffLineUI();
                    }
                    mainFrmControl.OpenPlugin(lastPluginObject, _membership);
                    pnlMain.Focus();
                    LoggedOnBroadcast();

                }
            }
        }
        /// <summary>
        /// Click on the avatar. A placeholder account logs in exactly as in ctrlNameClick, with the
        /// name label 5 pixels further right. For a real account, the user picks a new avatar file
        /// instead.
        /// </summary>
        private void ctrlPhotoClick()
        {
            if (Consts.MembershipApp.MembershipAccountInfo == null) return;
            if (Consts.MembershipApp.MembershipAccountInfo.LoginAccount == "Anonymous" || Consts.MembershipApp.MembershipAccountInfo.LoginAccount == "guest"
                || Consts.MembershipApp.MembershipAccountInfo.LoginAccount.StartsWith("guest_"))
            {
                FrmLoginToGALVOBEX frmLogin = new FrmLoginToGALVOBEX(DisplayModel.SmallModel);
                if (frmLogin.ShowDialog() == DialogResult.Yes)
                {
                    PassWord = Consts.MembershipApp.MembershipAccountInfo.LoginAccountPassword;
                    AccessToken = Consts.MembershipApp.MembershipAccountInfo.AccessToken == null ? "" : Consts.MembershipApp.MembershipAccountInfo.AccessToken;
                    ((BaseCtrlClass)ctrllblName).Text = Consts.MembershipApp.MembershipAccountInfo.LoginAccount;
                    lblUserName.Text = Consts.MembershipApp.MembershipAccountInfo.LoginAccount;
                    ((BaseCtrlClass)ctrllblName).Width = lblUserName.Width;
                    if (((BaseCtrlClass)ctrlRegister).Visible)
                    {
                        ((BaseCtrlClass)ctrlRegister).Visible = false;
                        ((BaseCtrlClass)ctrlExit).Visible = true;
                        ((BaseCtrlClass)ctrlExit).Location = new System.Drawing.Point(myPanel1.Width - 50, 68);
                        ((BaseCtrlClass)ctrllblName).Location = new System.Drawing.Point(((BaseCtrlClass)ctrlExit).Rect.Left - ((BaseCtrlClass)ctrllblName).Rect.Width + 5, 68);
                        ((BaseCtrlClass)ctrlimgHeader).Location = new System.Drawing.Point(((BaseCtrlClass)ctrllblName).Rect.Left - ((BaseCtrlClass)ctrlimgHeader).Rect.Width, 50);
                    }
                    setUserUI(true);
                    if (!SettingConfig.SystemConfigManager().GetIsOffLine())
                    {
                        //设置当前应用程序为非离线状态
                        Consts.isOffLine = false;
                        //修改界面元素显示状态

                        setOnLineUI();
                        //异步加载用户头像
                        StartAsynchGetUserImage();
                    }
                    else
                    {
                        Consts.isOffLine = true;
                        setOffLineUI();
                    }
                    mainFrmControl.OpenPlugin(lastPluginObject, _membership);
                    pnlMain.Focus();
                    LoggedOnBroadcast();
                }
            }
            else
            {
                //弹出文件对话框
                OpenFileDialog of = new OpenFileDialog();
                of.Filter = "图象文件(*.bmp;*jpg;;*jpeg;*.png)|*.bmp;*jpg;*jpeg;*.png";
                of.Title = "请选择正方形的头像（例：100*100像素），大小不要超过200K";
                if (of.ShowDialog() == DialogResult.OK)
                {
                    //文件大小超过2M不能保存
                    FileInfo file = new FileInfo(of.FileName);
                    long fileLength = file.Length;
                    // 2048000 bytes is the cap; larger files are refused before they are opened.
                    if (fileLength > 2048000)
                    {
                        FrmMessage.Show("图片大小必须在2M以内！");
                        return;
                    }
                    //判断文件类型
                    try
                    {
                        // The picture is copied into a new Bitmap and the loaded Image is
                        // disposed, so the file is not held open. A file that Image cannot decode
                        // lands in the catch.
                        using (Image img = Image.FromFile(of.FileName))
                            _userPhoto = new Bitmap(img);
                        ImageFilePath = of.FileName;
                        // The upload runs off the UI thread; the new picture appears only when
                        // AsynchSetUserImageComplete sees a true result.
                        StartAsynchSetUserImage();
                    }
                    catch
                    {
                        FrmMessage.Show("无法读取，图片已经损坏！");
                    }
                }
            }
        }
        /// <summary>
        /// Each loaded plugin, in load order, receives an "action_loggedOn" message addressed to
        /// its own AppId.
        /// </summary>
        private static void LoggedOnBroadcast()
        {
            //登录操作成功时通知各模块
            for (int i = 0; i < SmartPluginLoader.PluginCount; i++)
            {
                ISmartPlugin plugin = SmartPluginLoader.PluginList[i];
                BroadcastMsg msg = new BroadcastMsg();
                msg.AccepterName = plugin.AppId;
                msg.Action = "action_loggedOn";
                plugin.ReceiveBroadcast(msg);
            }
        }
        /// <summary>
        /// The feedback form gets empty credentials for the exact name "guest", and the real name
        /// and password otherwise.
        /// </summary>
        private void sysmenuFeedback_Click(object sender, EventArgs e)
        {
            if (_membership.MembershipAccountInfo.LoginAccount.Equals("guest"))
            {
                //无登陆账户时调用用户反馈界面
                FrmFeedBackToRENTENO frmf = new FrmFeedBackToRENTENO("", "");
                frmf.ShowDialog();
            }
            else
            {
                //有登陆账户时调用用户反馈界面
                FrmFeedBackToRENTENO frmf = new FrmFeedBackToRENTENO(_membership.MembershipAccountInfo.LoginAccount, _membership.MembershipAccountInfo.LoginAccountPassword);
                frmf.ShowDialog();
            }
        }
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
        }
        #endregion 

        #region 系统托盘控件事件函数
        /// <summary>
        /// Tray menu item; it has no effect unless the window is minimized.
        /// </summary>
        protected void Show_MainForm_Click(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
                this.ShowInTaskbar = true;
            }
        }
        /// <summary>
        /// Setting isExitFromNotify before Close makes FormMain_FormClosing take the immediate-exit
        /// branch, whatever close action is stored.
        /// </summary>
        protected void Exit_Application_Click(object sender, EventArgs e)
        {
            isExitFromNotify = true;
            systemNotifyIcon.Visible = false;
            Close();
        }
        protected void Options_Application_Click(object sender, EventArgs e)
        {
            mainFrmControl.OpenOptionWithoutOwner();
        }

        protected void CheckUpdate_Application_Click(object sender, EventArgs e)
        {
            mainFrmControl.OpenCheckUpdate();
        }

        /// <summary>
        /// Help currently only shows a fixed message.
        /// </summary>
        protected void Help_Application_Click(object sender, EventArgs e)
        {
            FrmMessage.Show("即时关闭！");
        }
        protected void About_Application_Click(object sender, EventArgs e)
        {
            mainFrmControl.OpenAbout();
        }

        /// <summary>
        /// Handler for the skin form's tools button. The sender is cast to the button's Rectangle,
        /// so the event must be raised with a boxed Rectangle. The menu opens 2 pixels below it in
        /// screen coordinates: Left 100, Top 50 and a rectangle at (700, 5, 20, 20) give (800, 77).
        /// </summary>
        private void FormMain_OptionButtonClick(object sender, EventArgs e)
        {
            int y = 2;
            Rectangle dtip = (Rectangle)sender;
            systemMainMenuStrip.Show(Left + dtip.Left, dtip.Y + Top + dtip.Height + y);
        }
        /// <summary>
        /// A left click restores and activates a minimized window. The NotifyIcon itself shows
        /// systemNotifyMenuStrip on a right click.
        /// </summary>
        private void systemNotifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            switch (e.Button)
            {
                case MouseButtons.Left:
                    if (WindowState == FormWindowState.Minimized)
                    {
                        WindowState = FormWindowState.Normal;
                        Activate();
                        ShowInTaskbar = true;
                    }
                    break;
                case MouseButtons.Right:
                    break;
                case MouseButtons.Middle:
                    break;
                case MouseButtons.None:
                    break;
            }
        }
        /// <summary>
        /// Builds a two-item menu, swaps it into the tray icon and pops it up by invoking
        /// NotifyIcon's non-public ShowContextMenu through reflection. It then puts the regular
        /// tray menu back.
        /// </summary>
        private void ShowSystemNotifyIconLeftMenu()
        {
            ContextMenuStrip systemNotifyMiddleMenuStrip = new ContextMenuStrip();
            ToolStripMenuItem sysMenuList_ShowMainForm = new ToolStripMenuItem();
            ToolStripMenuItem sysMenuList_Options = new ToolStripMenuItem();
            ToolStripSeparator toolStripSeparator = new ToolStripSeparator();

            sysMenuList_ShowMainForm.Name = "显示主界面";
            sysMenuList_ShowMainForm.Size = new System.Drawing.Size(148, 22);
            sysMenuList_ShowMainForm.Text = "L显示主界面(&M)";
            sysMenuList_ShowMainForm.Click += new System.EventHandler(Show_MainForm_Click);

            sysMenuList_Options.Name = "选项设置";
            sysMenuList_Options.Size = new System.Drawing.Size(148, 22);
            sysMenuList_Options.Text = "L选项设置(&O)";
            sysMenuList_Options.Click += new System.EventHandler(Options_Application_Click);

            systemNotifyMiddleMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { sysMenuList_ShowMainForm, toolStripSeparator, sysMenuList_Options });
            systemNotifyMiddleMenuStrip.Name = "systemNotifyMiddleMenuStrip";
            systemNotifyMiddleMenuStrip.RenderMode = ToolStripRenderMode.System;
            systemNotifyMiddleMenuStrip.Size = new System.Drawing.Size(149, 82);

            //显示菜单           
            Type t = typeof(NotifyIcon);
            systemNotifyIcon.ContextMenuStrip = systemNotifyMiddleMenuStrip;
            MethodInfo mi = t.GetMethod("ShowContextMenu",
                BindingFlags.Instance | BindingFlags.NonPublic);
            mi.Invoke(this.systemNotifyIcon, null);

            systemNotifyIcon.ContextMenuStrip = systemNotifyMenuStrip;
        }

        #endregion

        #region 动态生成UI
        /// <summary>
        /// 加载工具信息
        /// </summary>
        private void LoadPluginInfo()
        {
            // Tiles are built first, and then FormMain_SkinChanged pushes the current skin color
            // to the host and the plugins.
            LayoutPluginUI();
            //需要事先调用
            FormMain_SkinChanged(this, new EventArgs());
        }
        //布局各组件界面
        private void LayoutPluginUI()
        {
            // Reloads the tool list from disk and adds one CtrlToolsItem tile per entry to
            // myPanel2. Any failure is logged and rethrown to the caller.
            try
            {
                LoadTools();
                for (int i = 0; i < toolList.Count; i++)
                {
                    ZBGJToolModel pluginInfo = toolList[i];
                    CtrlToolsItem _ctrlToolsItem = new CtrlToolsItem(pluginInfo);
                    _ctrlToolsItem.Tag = pluginInfo;
                    // Four columns 200 apart from x 30, and rows 140 apart. Tiles 0 to 3 sit at y
                    // 0 with x 30, 230, 430 and 630. Tile 4 matches neither branch and keeps the
                    // defaults (30, 140), tile 5 goes to (230, 140) and tile 8 to (30, 280).
                    int x = 30;
                    int y = 140;
                    if (i < 4)
                    {
                        x = x + i % 4 * 200;
                        y = 0;
                    }
                    else if (i > 4)
                    {
                        x = x + i % 4 * 200;
                        y = y * (i / 4);
                    }
                    _ctrlToolsItem.Location = new System.Drawing.Point(x, y);
                    _ctrlToolsItem.Name = pluginInfo.ToolName;
                    _ctrlToolsItem.ForeColor = Color.Black;
                    _ctrlToolsItem.Cursor = Cursors.Hand;
                    _ctrlToolsItem.ToolsItemMouseClick += ctrlToolsItem_ToolsItemMouseClick;
                    myPanel2.Controls.Add(_ctrlToolsItem);
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("加载工具出错！", ex);
                throw;
            }
            pnlMain.Focus();
            this.Refresh();
        }
        /// <summary>
        /// Launches the clicked tool. While the header still shows the login prompt, a placeholder
        /// account must log in first, and cancelling the dialog aborts the launch. The executable
        /// is then started from the application folder, with arguments that depend on the tool
        /// kind. Errors, including a missing executable, are logged and not shown.
        /// </summary>
        private void ctrlToolsItem_ToolsItemMouseClick(object sender, MouseEventArgs e)
        {
            CtrlToolsItem ctrl = (CtrlToolsItem)sender;
            ZBGJToolModel pluginInfo = ctrl.Tag as ZBGJToolModel;
            try
            {
                // The login prompt text on the name label is the logged-out marker; a
                // non-placeholder account showing that text goes straight on to the launch.
                if (((BaseCtrlClass)ctrllblName).Text == "登录")
                {
                    if (Consts.MembershipApp.MembershipAccountInfo == null) return;
                    if (Consts.MembershipApp.MembershipAccountInfo.LoginAccount == "Anonymous" || Consts.MembershipApp.MembershipAccountInfo.LoginAccount == "guest"
                        || Consts.MembershipApp.MembershipAccountInfo.LoginAccount.StartsWith("guest_"))
                    {
                        FrmLoginToGALVOBEX frmLogin = new FrmLoginToGALVOBEX(DisplayModel.SmallModel);
                        if (frmLogin.ShowDialog() == DialogResult.Yes)
                        {
                            PassWord = Consts.MembershipApp.MembershipAccountInfo.LoginAccountPassword;
                            AccessToken = Consts.MembershipApp.MembershipAccountInfo.AccessToken == null ? "" : Consts.MembershipApp.MembershipAccountInfo.AccessToken;
                            ((BaseCtrlClass)ctrllblName).Text = Consts.MembershipApp.MembershipAccountInfo.LoginAccount;
                            lblUserName.Text = Consts.MembershipApp.MembershipAccountInfo.LoginAccount;
                            ((BaseCtrlClass)ctrllblName).Width = lblUserName.Width;
                            if (((BaseCtrlClass)ctrlRegister).Visible)
                            {
                                ((BaseCtrlClass)ctrlRegister).Visible = false;
                                ((BaseCtrlClass)ctrlExit).Visible = true;
                                ((BaseCtrlClass)ctrlExit).Location = new System.Drawing.Point(myPanel1.Width - 50, 78);
                                ((BaseCtrlClass)ctrllblName).Location = new System.Drawing.Point(((BaseCtrlClass)ctrlExit).Rect.Left - ((BaseCtrlClass)ctrllblName).Rect.Width + 5, 78);
                                ((BaseCtrlClass)ctrlimgHeader).Location = new System.Drawing.Point(((BaseCtrlClass)ctrllblName).Rect.Left - ((BaseCtrlClass)ctrlimgHeader).Rect.Width, 60);
                            }
                            setUserUI(true);
                            ((BaseCtrlClass)ctrllblName).Cursor = System.Windows.Forms.Cursors.Default;
                            if (!SettingConfig.SystemConfigManager().GetIsOffLine())
                            {
                                //设置当前应用程序为非离线状态
                                Consts.isOffLine = false;
                                setOnLineUI();
                                //异步加载用户头像
                                StartAsynchGetUserImage();
                            }
                            else
                            {
                                Consts.isOffLine = true;
                                setOffLineUI();
                            }
                            pnlMain.Focus();
                            LoggedOnBroadcast();
                        }
                        else
                            return;
                    }
                }
                string startPath = Application.GetApplicationStarupPath();
                char type = Path.DirectorySeparatorChar;
                string plugincode = "";//启动程序名
                string param = "";//启动参数
                // For example, startup path C:\App, ToolPath "tools" and ToolFile "a.exe" give
                // C:\App\tools\a.exe, and an empty ToolPath gives C:\App\a.exe.
                plugincode = startPath + type.ToString() + Path.Combine(pluginInfo.ToolPath, pluginInfo.ToolFile);
                param = "";
                // ToolFile is already lowercase from LoadTools, so the constant must be lowercase
                // to match. The multi variant is picked when the appId contains the lowercased
                // multi constant.
                if (pluginInfo.ToolFile.ToLower().Contains(Consts.CONST_WELRITEC_MATERIALSMANAGER))//18-4-10
                {
                    if (pluginInfo.ToolAppld.Contains(Consts.CONST_WELRITEC_MATERIALSMANAGER_MULTI.ToLower()))
                    {
                        // Arguments in query-string form: the type, then the name label's text as
                        // user name, the stored password and the token.
                        param = "type=" + Consts.CONST_WELRITEC_MATERIALSMANAGER_MULTI + "&userName=" + ((BaseCtrlClass)ctrllblName).Text + "&passWord=" + PassWord + "&accessToken=" + AccessToken;
                        Process.Start(plugincode, param);
                    }
                    else
                    {
                        param = "type=" + Consts.CONST_WELRITEC_MATERIALSMANAGER_SINGLE + "&userName=" + ((BaseCtrlClass)ctrllblName).Text + "&passWord=" + PassWord + "&accessToken=" + AccessToken;
                        Process.Start(plugincode, param);
                    }
                    //先让工具启动起来
                    System.Threading.Thread.Sleep(3000);
                    // The sleep blocks the UI thread for 3 seconds before the launcher minimizes
                    // itself.
                    this.WindowState = FormWindowState.Minimized;
                    LogHelper.WriteLog(plugincode);
                    return;
                }
                if (pluginInfo.ToolFile.ToLower().Contains(Consts.CONST_WELRITEC_BIDDINGFILEMAKER))//18-4-10
                {
                    // This branch also passes the configured service URL and isToolStart=true. The
                    // project and stage values depend on which substring the appId contains,
                    // checked in this order, so the first match wins.
                    string url = SettingConfig.SystemConfigManager().GetServiceUrl();
                    param = "serviceUrl=" + url + "&userName=" + ((BaseCtrlClass)ctrllblName).Text + "&passWord=" + PassWord + "&accessToken=" + AccessToken + "&isToolStart=true";
                    if (pluginInfo.ToolAppld.Contains(Consts.CONST_WELRITEC_BIDDINGFILEMAKER_Qualification.ToLower()))
                    {
                        Process.Start(plugincode, param + "&tenderProjectType=01&StageType=00");
                    }
                    else if(pluginInfo.ToolAppld.Contains("bidding"))
                    {
                        Process.Start(plugincode, param + "&tenderProjectType=01&StageType=01");
                    }
                    else if (pluginInfo.ToolAppld.Contains("procurement"))
                    {
                        // An appId matching none of the three starts nothing, but the method still
                        // sleeps and minimizes.
                        Process.Start(plugincode, param + "&tenderProjectType=02");
                    }
                    System.Threading.Thread.Sleep(3000);
                    this.WindowState = FormWindowState.Minimized;
                    LogHelper.WriteLog(plugincode);
                    return;
                }
                // Any other tool is started with no arguments.
                Process.Start(plugincode);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message,ex);
            }
        }

        // <summary>
        // 读取ToolInfo.xml文件中的工具信息并初始化
        // </summary>
        internal static void LoadTools()
        {
            //文件制作工具信息
            string startPath = Application.GetApplicationStarupPath();
            // Reads Consts.ToolsFileName from the startup folder. A missing or malformed file
            // throws out of XmlDocument.Load, and LayoutPluginUI logs and rethrows it.
            string filepath = Path.Combine(startPath, Consts.ToolsFileName);
            XmlDocument xmlInfo = new XmlDocument();
            xmlInfo.Load(filepath);
            XmlNodeList nodes = xmlInfo.SelectNodes("//Tool");
            // Cleared only after the file has loaded, so a failed load leaves the previous list in
            // place.
            toolList.Clear();
            foreach (XmlNode node in nodes)
            {
                // An entry is skipped only when a visible attribute exists and is not "true" in
                // any letter case; without the attribute, the tool is shown.
                if (node.Attributes["visible"] != null ? node.Attributes["visible"].Value.ToLower().Equals("true") : true)
                {
                    // Most attributes are lowercased and default to empty. isShowButton keeps its
                    // case, and icon and url keep their case and default to "all".
                    ZBGJToolModel toolInfo = new ZBGJToolModel();
                    //工具Appld                   
                    toolInfo.ToolAppld = node.Attributes["appId"] != null ? node.Attributes["appId"].Value.ToLower() : String.Empty;
                    //工具名称
                    toolInfo.ToolName = node.Attributes["name"] != null ? node.Attributes["name"].Value.ToLower() : String.Empty;
                    //工具路径
                    toolInfo.ToolPath = node.Attributes["path"] != null ? node.Attributes["path"].Value.ToLower() : String.Empty;
                    //工具版本
                    toolInfo.ToolVersion = node.Attributes["version"] != null ? node.Attributes["version"].Value.ToLower() : String.Empty;
                    //工具介绍
                    toolInfo.ToolIntro = node.Attributes["description"] != null ? node.Attributes["description"].Value.ToLower() : String.Empty;
                    //工具启动程序
                    toolInfo.ToolFile = node.Attributes["file"] != null ? node.Attributes["file"].Value.ToLower() : String.Empty;
                    //模块类型
                    toolInfo.ToolType = node.Attributes["type"] != null ? node.Attributes["type"].Value.ToLower() : String.Empty;
                    //是否显示按钮
                    toolInfo.IsShowButton = node.Attributes["isShowButton"] != null ? node.Attributes["isShowButton"].Value : String.Empty;
                    //图标
                    toolInfo.ToolIcon = node.Attributes["icon"] != null ? node.Attributes["icon"].Value : "all";
                    //地址URL
                    toolInfo.ToolUrl = node.Attributes["url"] != null ? node.Attributes["url"].Value : "all";
                    toolList.Add(toolInfo);
                }
            }
        }
        /// <summary>
        /// Combines ToolPath and ToolFile without the startup-folder prefix that
        /// ctrlToolsItem_ToolsItemMouseClick adds.
        /// </summary>
        private void ctrlBtnNew_Click(object sender, EventArgs e)
        {
            Ctrl_Button ctrl = (Ctrl_Button)sender;
            ZBGJToolModel pluginInfo = ((BaseCtrlClass)ctrl).Tag as ZBGJToolModel;
            string fullPathName = Path.Combine(pluginInfo.ToolPath, pluginInfo.ToolFile);
            Process.Start(fullPathName);
            pnlMain.Focus();
        }

        /// <summary>
        /// On leave, a pressed button keeps the click image; otherwise the hover image is removed.
        /// </summary>
        private void ctrlBtnNew_MouseLeave(object sender, EventArgs e)
        {
            Ctrl_Button ctrl = (Ctrl_Button)sender;
            if (((BaseCtrlClass)ctrl).State == ControlState.MouseDown)
                ((BaseCtrlClass)ctrl).BackImage = Resources.btnclick;
            else
                ((BaseCtrlClass)ctrl).BackImage = null;
        }

        private void ctrlBtnNew_MouseEnter(object sender, EventArgs e)
        {
            Ctrl_Button ctrl = (Ctrl_Button)sender;
            ((BaseCtrlClass)ctrl).BackImage = Resources.btnmove;
        }


        /// <summary>
        /// Navigates to a plugin by AppId. For the message center, the first request only clicks
        /// the message icon and then falls through to the button search below. Later requests click
        /// the icon, send "action_refreshData" to the message-center plugin and return. For other
        /// names, the first header button whose plugin AppId, trimmed, equals plugintext exactly is
        /// clicked.
        /// </summary>
        public void ctrlHeaderClick(string plugintext)
        {
            if (plugintext.Equals(Consts.MessageCenterName))
            {
                if (isFirstLaunchMessageCenter)
                {
                    isFirstLaunchMessageCenter = false;
                    ((BaseCtrlClass)ctrlimgMessage).OnClick();
                }
                else
                {
                    ((BaseCtrlClass)ctrlimgMessage).OnClick();
                    for (int i = 0; i < SmartPluginLoader.PluginCount; i++)
                    {
                        ISmartPlugin plugin = SmartPluginLoader.PluginList[i];
                        if (plugin.AppId.Equals(Consts.MessageCenterName))
                        {
                            BroadcastMsg msg = new BroadcastMsg();
                            msg.AccepterName = plugin.AppId;
                            msg.Action = "action_refreshData";
                            plugin.ReceiveBroadcast(msg);
                        }
                    }
                    return;
                }
            }
            foreach (BaseCtrlClass ctrl in ctrlP.ListBt)
            {
                if (ctrl is Ctrl_Button)
                {
                    Ctrl_Button ctrlBtn = (Ctrl_Button)ctrl;
                    ISmartPlugin obj = (ISmartPlugin)((BaseCtrlClass)ctrlBtn).Tag;
                    if (obj != null && obj.AppId.Trim().Equals(plugintext))
                    {
                        ((BaseCtrlClass)ctrlBtn).OnClick();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Shows the large login form owned by this window. On success, the name label is widened
        /// to 100, plus the register link's 37 while that link is still visible (137 in total), and
        /// the online or offline look is applied. The plugin whose AppId equals appName then
        /// becomes lastPluginObject and is opened; without a match, the previously remembered
        /// plugin is opened.
        /// </summary>
        private void LoginAndSetUI(string appName)
        {
            if (Consts.MembershipApp.MainLoginToRENTENO(this.Handle, DisplayModel.LargerModel))
            {
                PassWord = Consts.MembershipApp.MembershipAccountInfo.LoginAccountPassword;
                AccessToken = Consts.MembershipApp.MembershipAccountInfo.AccessToken == null ? "" : Consts.MembershipApp.MembershipAccountInfo.AccessToken;
                ((BaseCtrlClass)ctrllblName).Width = 100;
                ((BaseCtrlClass)ctrllblName).Text = Consts.MembershipApp.MembershipAccountInfo.LoginAccount;
                if (((BaseCtrlClass)ctrlRegister).Visible)
                {
                    ((BaseCtrlClass)ctrlRegister).Visible = false;
                    ((BaseCtrlClass)ctrllblName).Width += ((BaseCtrlClass)ctrlRegister).Width;
                }
                setUserUI(true);
                if (!SettingConfig.SystemConfigManager().GetIsOffLine())
                {
                    //设置当前应用程序为非离线状态
                    Consts.isOffLine = false;
                    setOnLineUI();
                    //异步加载用户头像
                    StartAsynchGetUserImage();
                }
                else
                {
                    Consts.isOffLine = true;
                    setOffLineUI();
                }
                // There is no break, so with duplicate AppIds the last match in the list wins.
                for (int i = 0; i < SmartPluginLoader.PluginCount; i++)
                {
                    ISmartPlugin plugin = SmartPluginLoader.PluginList[i];
                    if (plugin.AppId.Equals(appName))
                    {
                        lastPluginObject = plugin;
                    }
                }
                mainFrmControl.OpenPlugin(lastPluginObject, _membership);
                pnlMain.Focus();
                LoggedOnBroadcast();
            }
        }

        /// <summary>
        /// Header update after a plugin reports that login finished. Unlike LoginAndSetUI it shows
        /// no form and opens no plugin, but it still broadcasts the login to every plugin.
        /// </summary>
        private void SetLoginUI()
        {
            ((BaseCtrlClass)ctrllblName).Width = 100;
            ((BaseCtrlClass)ctrllblName).Text = Consts.MembershipApp.MembershipAccountInfo.LoginAccount;
            if (((BaseCtrlClass)ctrlRegister).Visible)
            {
                ((BaseCtrlClass)ctrlRegister).Visible = false;
                ((BaseCtrlClass)ctrllblName).Width += ((BaseCtrlClass)ctrlRegister).Width;
            }
            setUserUI(true);
            if (!SettingConfig.SystemConfigManager().GetIsOffLine())
            {
                //设置当前应用程序为非离线状态
                Consts.isOffLine = false;
                setOnLineUI();
                //异步加载用户头像
                StartAsynchGetUserImage();
            }
            else
            {
                Consts.isOffLine = true;
                setOffLineUI();
            }
            LoggedOnBroadcast();
        }
        /// <summary>
        /// The online look only recolors the name; the avatar is left to the async download.
        /// </summary>
        private void setOnLineUI()
        {
            ((BaseCtrlClass)ctrllblName).ForeColor = System.Drawing.Color.White;
        }
        /// <summary>
        /// Offline look: real accounts get a gray name, placeholder accounts keep theirs, and the
        /// avatar returns to the default. _membership and Consts.MembershipApp both hold the object
        /// stored by InitAccountInfo, so the two tests read one account.
        /// </summary>
        private void setOffLineUI()
        {
            if (_membership.MembershipAccountInfo == null)
                return;
            if (!_membership.MembershipAccountInfo.LoginAccount.Equals("guest")
                && !Consts.MembershipApp.MembershipAccountInfo.LoginAccount.StartsWith("guest_"))
                ((BaseCtrlClass)ctrllblName).ForeColor = System.Drawing.Color.Gray;
            //头像显示为隐士头像
            this.ctrlimgHeader.Image = Properties.Resources.body2;

        }
        #endregion

        #region API_EventHandler

        /// <summary>
        /// When the plugin set changes, the tiles are rebuilt from the XML file and the skin color
        /// is pushed again.
        /// </summary>
        private void API_PluginsChanged(object sender, EventArgs e)
        {
            //重布局主框架内容
            LayoutPluginUI();
            FormMain_SkinChanged(this, new EventArgs());
        }

        private void API_PluginSubMenuChanged(object sender, EventArgs e)
        {
            //更改某个插件的子菜单
            ISmartPlugin plugin = (ISmartPlugin)sender;
        }

        private void API_SkinChange(object sender, EventArgs e)
        {
            PluginHostContext.API.PrimaryColor = base.SkinPrimaryColor;
        }

        /// <summary>
        /// Takes the offline flag from the saved settings and applies the matching look.
        /// </summary>
        private void API_LoginStatusChangeByPlugin(object sender, EventArgs e)
        {
            Consts.isOffLine = SettingConfig.SystemConfigManager().GetIsOffLine();
            if (!Consts.isOffLine)
            {
                setOnLineUI();
            }
            else
            {
                //离线状态
                setOffLineUI();
            }
        }

        private void LoggedOn(object sender, EventArgs e)
        {
        }

        private void LoggedOff(object sender, EventArgs e)
        {
        }

        #endregion
        //切换用户
        private void ReLogin()
        {
            // Change-user action. It shows the large login form and, on success, rebuilds the
            // header as LoginAndSetUI does, but reopens lastPluginObject unchanged. A cancelled
            // login leaves the current user and header as they were.
            UserInfo p = Consts.MembershipApp.MembershipAccountInfo;
            bool flag = false;
            flag = Consts.MembershipApp.MainLoginToRENTENO(this.Handle, WELRITEC.BaseModel.DisplayModel.LargerModel);
            if (flag)
            {
                PassWord = Consts.MembershipApp.MembershipAccountInfo.LoginAccountPassword;
                AccessToken = Consts.MembershipApp.MembershipAccountInfo.AccessToken == null ? "" : Consts.MembershipApp.MembershipAccountInfo.AccessToken;
                ((BaseCtrlClass)ctrllblName).Width = 100;
                ((BaseCtrlClass)ctrllblName).Text = Consts.MembershipApp.MembershipAccountInfo.LoginAccount;
                if (((BaseCtrlClass)ctrlRegister).Visible)
                {
                    ((BaseCtrlClass)ctrlRegister).Visible = false;
                    ((BaseCtrlClass)ctrllblName).Width += ((BaseCtrlClass)ctrlRegister).Width;
                }
                setUserUI(true);
                if (!SettingConfig.SystemConfigManager().GetIsOffLine())
                {
                    //设置当前应用程序为非离线状态
                    Consts.isOffLine = false;

                    setOnLineUI();
                    //异步加载用户头像
                    StartAsynchGetUserImage();
                }
                else
                {
                    Consts.isOffLine = true;
                    setOffLineUI();
                }

                mainFrmControl.OpenPlugin(lastPluginObject, _membership);
                pnlMain.Focus();
                LoggedOnBroadcast();
            }
        }

        /// <summary>
        /// Kills every process named NetUpgrade, then ends the whole process with the current exit
        /// code. Environment.Exit does not return when it succeeds, so the catch only sees a failed
        /// exit.
        /// </summary>
        private static void CloseMainProcess()
        {
            Process[] myProcess = Process.GetProcessesByName("NetUpgrade");
            foreach (Process p in myProcess)
            {
                p.Kill();
            }
            //更新退出应用程序
            try
            {
                Environment.Exit(Environment.ExitCode);
            }
            catch (Exception exc1)
            {
                LogHelper.WriteLog("异常", exc1);
            }
        }
        /// <summary>
        /// 显示小图标
        /// </summary>
        void ShowIconImg()
        {
            // Sends message 0x80 to this window twice: first with wParam 0 and the icon handle of
            // a blank bitmap, then with wParam 1 and the form's icon handle.
            IntPtr hWnd = this.Handle;
            Bitmap b = new Bitmap(SystemInformation.SmallIconSize.Width, SystemInformation.SmallIconSize.Height);
            SendMessage(hWnd, 0x80, new IntPtr(0), b.GetHicon());
            SendMessage(hWnd, 0x80, new IntPtr(1), this.Icon.Handle);
        }

        #region 异步UI
        /// <summary>
        /// 异步加载启动业务
        /// </summary>
        /// <param name="loaderObject">Thread loader object.</param>
        private void AsyncLoadData(ref LoaderObject loaderObject)
        {
            // Runs on the loader's worker thread and picks the job by Pool. Anything put in Data
            // reaches AsynchLoadDataComplete, which handles the SetUserImage and AsyncDefaultLogin
            // pools.
            switch (loaderObject.Pool)
            {
                case LoaderPool.LoadUserImage:
                    loaderObject.Data = this.AsynchGetUserImage();
                    break;
                case LoaderPool.SetUserImage:
                    loaderObject.Data = this.AsynchSetUserImage();
                    break;
                case LoaderPool.AsyncDefaultLogin:
                    AsyncDefaultLogin(loaderObject.Obj);
                    break;
                case LoaderPool.AppActivityLog:
                    AsyncAppActivityLog(loaderObject.Obj);
                    break;
            }
        }
        /// <summary>
        /// 异步记录日志
        /// </summary>
        /// <param name="obj"></param>
        private void AsyncAppActivityLog(object obj)
        {
            // Sends the activity name, such as "start" or "quit", to the membership service. It is
            // skipped when offline or when no name is given, and failures are only logged.
            try
            {
                //设置当前应用程序离线状态则不调用记录日志服务
                if (Consts.isOffLine) return;
                if (obj == null) return;
                string s = "";
                Membership.Membership.MembershipProvider.AppActivityLog(obj.ToString(), "", ref s);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
            }
        }
        /// <summary>
        /// Queues one AppActivityLog job whose Obj carries the activity name.
        /// </summary>
        private void StartAsyncAppActivityLog(string activity)
        {
            LoaderObject p = new LoaderObject();
            p.Pool = LoaderPool.AppActivityLog;
            p.Obj = activity;
            this._asynchLoader.Start(p);
        }

        /// <summary>
        /// Downloads the avatar of the provider's logged-in account on the worker thread and
        /// assigns it directly, falling back to the default image when none comes back. Offline
        /// mode skips the request, and the returned string is always empty.
        /// </summary>
        private string AsynchGetUserImage()
        {
            try
            {
                if (Consts.isOffLine)
                {
                    return "";
                }
                string s = "";
                Image img = Membership.Membership.MembershipProvider.GetUserLogo(Membership.Membership.MembershipProvider.LoginAccount.LoginAccount,
                    Membership.Membership.MembershipProvider.LoginAccount.LoginAccountPassword,
                    Membership.Membership.MembershipProvider.LoginAccount.AccessToken, ref s);
                if (img != null)
                {
                    this.ctrlimgHeader.Image = new Bitmap(img);
                }
                else
                {
                    this.ctrlimgHeader.Image = Properties.Resources.body2;
                }
                return "";
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return "";
            }
        }
        /// <summary>
        /// Uploads the avatar by passing ImageFilePath from ctrlPhotoClick to SetUserLogo. The
        /// boolean result becomes the job's Data for AsynchSetUserImageComplete.
        /// </summary>
        private bool AsynchSetUserImage()
        {
            string s = "";
            bool reVal = false;
            //保存图象到服务器-------------------
            Bitmap bitmap = (Bitmap)this.ctrlimgHeader.Image;

            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
            byte[] fillBytes = ms.GetBuffer();
            ms.Close();
            reVal = Membership.Membership.MembershipProvider.SetUserLogo(Membership.Membership.MembershipProvider.LoginAccount.LoginAccount, Membership.Membership.MembershipProvider.LoginAccount.LoginAccountPassword, Membership.Membership.MembershipProvider.LoginAccount.AccessToken, ImageFilePath, ref s);
            return reVal;
        }

        /// <summary>
        /// Completion step on the UI side; LoadUserImage and AppActivityLog have none. For the
        /// default-login job, a non-guest account (matched case-insensitively) switches the status
        /// to LoginTo before SetAccountInfoUI redraws the header.
        /// </summary>
        private void AsynchLoadDataComplete(ref LoaderObject loaderObject)
        {
            switch (loaderObject.Pool)
            {
                case LoaderPool.SetUserImage:
                    AsynchSetUserImageComplete(ref loaderObject);
                    break;
                case LoaderPool.AsyncDefaultLogin:
                    IMemberShip ms = (IMemberShip)loaderObject.Obj;
                    if (ms.LoginAccount != null && ms.LoginAccount.LoginAccount != null &&
                        !ms.LoginAccount.LoginAccount.Equals("guest", StringComparison.CurrentCultureIgnoreCase))
                    {
                        PluginHostContext.API.AccountStatus = SmartPluginLoginStatus.LoginTo;
                    }
                    SetAccountInfoUI((IMemberShip)loaderObject.Obj);
                    break;

            }
        }

        /// <summary>
        /// Shows the picked picture only when the upload reported true; otherwise the header keeps
        /// its current image.
        /// </summary>
        private void AsynchSetUserImageComplete(ref LoaderObject loaderObject)
        {
            try
            {
                if (loaderObject == null) return;
                if (Convert.ToBoolean(loaderObject.Data) == true) this.ctrlimgHeader.Image = _userPhoto;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
            }
        }

        /// <summary>
        /// 开启异步加载用户头像
        /// </summary>
        private void StartAsynchGetUserImage()
        {
            LoaderObject p = new LoaderObject();
            p.Pool = LoaderPool.LoadUserImage;
            this._asynchLoader.Start(p);
        }
        /// <summary>
        /// 开启异步设置用户头像
        /// </summary>
        private void StartAsynchSetUserImage()
        {
            LoaderObject p = new LoaderObject();
            p.Pool = LoaderPool.SetUserImage;
            this._asynchLoader.Start(p);
        }

        /// <summary>
        /// 切换用户
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ReLogin();
        }
        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysMenuModifyPwd_Click(object sender, EventArgs e)
        {
            // The change-password dialog gets the form's membership object and is shown modally.
            FrmModifyPwdToRENTENO frmModifypwd = new FrmModifyPwdToRENTENO(_membership);
            frmModifypwd.ShowDialog();
        }

        #endregion

        /// <summary>
        /// Raised by the skin form when the skin changes; it does the same work as
        /// FormMain_SkinChanged.
        /// </summary>
        private void FormMain_SkinChangedEvent(AbstructSkinImage skinInfo)
        {
            PluginHostContext.API.PrimaryColor = base.SkinPrimaryColor;
            //更改主界面的主题 无边框形窗体的换肤功能
            PluginHostContext.API.OnSkinChange(new EventArgs());
            this.API_SkinChange(this, new EventArgs());
        }

        #region 防火墙问题---消息被拦截的处理
        /// <summary>
        /// Receives commands from other processes as WM_COPYDATA. Only wParam 0 is handled: lParam
        /// is marshalled into WindowsMessageItem, and its lpData is split on '|' into code, args,
        /// name and flag. For example, "abc|x|Tool|runsoft" runs plugin abc with args x, and the
        /// same text ending in "sendmessage" sends x to that plugin as an action. Other wParam
        /// values and other messages go to the base procedure, and any exception is logged.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            const int WM_COPYDATA = 0X4A;
            const int WParam_RUN = 0;
            switch (m.Msg)
            {
                case WM_COPYDATA:
                    try
                    {
                        int viewType = m.WParam.ToInt32();
                        switch (viewType)
                        {
                            case WParam_RUN:
                                WindowsMessageItem wmItem = new WindowsMessageItem();
                                Type mytype = wmItem.GetType();
                                wmItem = (WindowsMessageItem)m.GetLParam(mytype);
                                string datas = wmItem.lpData;
                                string[] datasTemp = datas.Split(new char[] { '|' });
                                string plugincode = "";
                                string args = "";
                                string pluginName = "";
                                string strFlag = "";
                                if (datasTemp.Length >= 1) plugincode = datasTemp[0];
                                if (datasTemp.Length >= 2) args = datasTemp[1];
                                if (datasTemp.Length >= 3) pluginName = datasTemp[2];
                                if (datasTemp.Length >= 4) strFlag = datasTemp[3];
                                // The flags are trimmed and compared exactly; an unknown flag or a
                                // blank plugin code does nothing.
                                if (strFlag.Trim().Equals("runsoft"))
                                {
                                    if (!plugincode.Trim().Equals(string.Empty)) RunSoft(plugincode, args, pluginName);
                                }
                                else if (strFlag.Trim().Equals("sendmessage"))
                                {
                                    if (!plugincode.Trim().Equals(string.Empty)) SendMessageToPlugin(plugincode, args, pluginName);
                                }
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
                    break;
                default:
                    base.DefWndProc(ref m);
                    break;
            }
        }
        /// <summary>
        /// Uses the same AppId lookup as RunSoft, but the message id becomes the Action of a
        /// broadcast to the matched plugin instead of starting a process.
        /// </summary>
        private void SendMessageToPlugin(string plugincode, string messageId, string pluginName)
        {
            LogHelper.WriteLog(string.Format("plugincode:{0},args:{1},pluginname:{2}", plugincode, messageId, pluginName));
            bool isfind = false;
            for (int i = 0; i < SmartPluginLoader.PluginCount; i++)
            {
                ISmartPlugin plugin = SmartPluginLoader.PluginList[i];
                if (plugincode.ToLower().Equals(plugin.AppId))
                {
                    isfind = true;

                    BroadcastMsg msg = new BroadcastMsg();
                    msg.AccepterName = plugin.AppId;
                    msg.Action = messageId;
                    plugin.ReceiveBroadcast(msg);
                    break;
                }
            }
            if (isfind == false)
            {
                string message = "没有找到功能模块'" + pluginName + "'!";
                FrmMessage.Show(message, FrmMessageType.Error);
            }
        }
        #endregion
        //发票购买
        private void sysMenuInvoice_Click(object sender, EventArgs e)
        {
            // The invoice dialog receives the membership object's LoginAccount.
            FrmChoiceInvoice frmInvoice = new FrmChoiceInvoice(_membership.LoginAccount);
            frmInvoice.ShowDialog();
        }

        /// <summary>
        /// After ReleaseCapture, the form sends itself WM_SYSCOMMAND (0x0112) with wParam 0xF012.
        /// </summary>
        private void myPanel1_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, 0x0112, 0xF012, 0);
        }

        /// <summary>
        /// WM_SYSCOMMAND messages whose wParam is 0xF063 or 0xF093 are dropped before base
        /// processing; every other message passes through.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x0112)
            {
                if (m.WParam.ToInt32() == 0xF063 || m.WParam.ToInt32() == 0xF093)
                    return;
            }
            base.WndProc(ref m);

        }

        /// <summary>
        /// Fires every 1,800,000 ms, which is 30 minutes, per the designer setting. The token
        /// refresh runs on a background thread, so it neither blocks the UI nor keeps the process
        /// alive at exit. dateInfor is filled through the out parameter and logged only when the
        /// refresh reports failure.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            string dateInfor = string.Empty;
            Thread t= new Thread(()=> {
                if (!MainFrmControl.Manager.RefreshAccessToken(out dateInfor))
                {
                    LogHelper.WriteLog("获取系统时间异常，" + dateInfor);
                }
            });
            t.IsBackground = true;
            t.Start();
        }
    }
}
