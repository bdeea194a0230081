/*
 * Hosts the application's main skinned window: a top bar holding the account area and plugin
 * buttons, a central panel where embedded plugins are shown through the shared MainFrmControl, and
 * a tray icon with its menus. Construction builds the menus and top bar, signs in as a placeholder
 * guest and then tries an automatic login from the saved login history. The Load handler lays out
 * plugin buttons, starts background work (update check, online notice, ad panel) and prompts a
 * guest to log in. Plugins and other processes drive the form through host broadcast events and
 * WM_COPYDATA messages, which open plugins, start plugin executables or forward messages. Account
 * state lives in the static Consts.MembershipApp and PluginHostContext.API, and every successful
 * login path updates the account UI, chooses online or offline styling and broadcasts the
 * logged-on event to all plugins.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Comm.Controls;
using Comm.Controls.VCL;
using Comm.Library;
using Comm.Library.Asynchronous;
using Comm.Library.Controls;
using WELRITEC.AD;
using WELRITEC.AppFrame;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.User;
using WELRITEC.Main.Common;
using WELRITEC.Main.Properties;
using WELRITEC.MainV3;
using WELRITEC.Membership;
using WELRITEC.Res;
using SkinForm;
using SkinForm.BaseClass;
using SkinForm.Controls;
using SkinForm.FormUI;
using SkinForm.ParentControl;
using Application = WELRITEC.BaseLibrary.Application;

namespace WELRITEC.Main
{
    public class FrmMain : FrmSkin
    {
        #region property

        /// <summary>
        /// Set only by the tray Exit item; when true, FormClosing takes the full exit path whatever
        /// close action is stored in settings.
        /// </summary>
        private bool isExitFromNotify = false; 

        /// <summary>
        /// Close behaviour parsed from the CloseAction setting in Initialize and again at each
        /// FormClosing; a FrmCloseOption choice marked to be remembered overwrites it and is saved
        /// back to settings.
        /// </summary>
        private CloseAction closingAction;
        /// <summary>
        /// Single background loader for all asynchronous jobs; AsyncLoadData picks the work from
        /// LoaderObject.Pool and AsynchLoadDataComplete handles results, so each Start call must
        /// set Pool to one of the four handled values.
        /// </summary>
        private AsynchLoader _asynchLoader;
        private const string _defaultGuestPwd = "123456";  //游客账号的默认密码
        /// <summary>
        /// Membership object created in InitAccountInfo; used for opening plugins and for the
        /// feedback, password and invoice dialogs, while Consts.MembershipApp holds the instance
        /// the login dialogs use.
        /// </summary>
        private Membership.IMemberShip _membership = null;
        /// <summary>
        /// Decoded copy of the picture chosen in SetUserPhoto; it replaces the header image only
        /// after the upload job reports success.
        /// </summary>
        private Bitmap _userPhoto = null;
        /// <summary>
        /// Owner of the custom-drawn controls on myPanel1; its ListBt is scanned to reset or
        /// highlight plugin buttons, and its name indexer finds the default plugin button.
        /// </summary>
        private CtrlParent ctrlP = null;

        private ContextMenuDecorate cmsUserCMD;
        private string ImageFilePath;
        private Thread threadShowAD;

        private Ctrl_Label ctrllblName = null;
        private Ctrl_Image ctrllblNameExpandPic = null;
        private Ctrl_Label ctrlRegister = null;
        private Ctrl_Image ctrlimgHeader = null;
        private Ctrl_Image ctrlimgMessage = null;

        /// <summary>
        /// Embedded plugin currently shown in pnlMain; clicking the same plugin's button skips
        /// reopening it, and login paths reopen it after the account changes.
        /// </summary>
        private ISmartPlugin lastPluginObject = null;
        /// <summary>
        /// Lets the first message-center jump only click the message icon; later jumps also ask the
        /// plugin to refresh its data.
        /// </summary>
        private bool isFirstLaunchMessageCenter = true;

        /// <summary>
        /// Last started NetUpgrade.exe process; StartUpdateProcess does not start a second one
        /// while this one has not exited.
        /// </summary>
        static Process AppUpdateProcess;
        private static Thread AppUpdateThread;

        /// <summary>
        /// Static so the static methods below can use it; Initialize binds it to this form, its
        /// main panel and the membership before plugins are opened through it.
        /// </summary>
        public static MainFrmControl mainFrmControl = new MainFrmControl();
        #endregion

        #region internal property
        private IContainer components = null;
        private NotifyIcon systemNotifyIcon; 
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
        PanelEx pnlCtlMain;
        PanelEx pnlMain;
        ToolStripMenuItem sysMenuOption;
        ToolStripMenuItem sysMenuCheckUpdate; 
        ToolStripMenuItem sysMenuHelp;
        ToolStripMenuItem sysMenuAbout;
        private ContextMenuStrip systemMainMenuStrip;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem sysMenuChangeUser;
        private ToolStripMenuItem sysmenuFeedback;
        private ToolStripMenuItem sysMenuModifyPwd;
        private MyPanel myPanel1;
        
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem sysMenuInvoice;
        private ContextMenuStrip cmsUser;
        private ToolStripMenuItem miLoginAnother;
        private ToolStripMenuItem miLoginout;
        private ToolStripMenuItem miSetUserLogo;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem sysmenuBidManagerGuide;
        private ToolStripMenuItem tsmfeedBack;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem ToolStripMenfeedback;
        #endregion

        #region public method

        /// <summary>
        /// Sets the window and tray icon from the resource library, falling back to the embedded
        /// AppIcon when none is returned, then localizes menu texts: each literal is the default
        /// passed by ref to the language lookup, and one looked-up text is reused for the matching
        /// tray item and main menu item.
        /// </summary>
        private void InitializeUIResContext()
        {
            Icon iconRes = ImageRes.GetMainLogoIconRes();
            if (iconRes != null)
            {
                Icon = iconRes;
                systemNotifyIcon.Icon = iconRes;
            }
            else
            {
                Icon = Resources.AppIcon;
                systemNotifyIcon.Icon = Resources.AppIcon;
            }
            //右下角通知图示菜单
            string name = "显示主界面(&M)";
            Consts.GetLangHelperInstance().GetValueByKey("FrmMain_ShowMainWindow", ref name);
            sysNotifyMenu_ShowMainForm.Text = name;
            
            name = "选项(&O)";
            Consts.GetLangHelperInstance().GetValueByKey("FrmMain_Options", ref name);
            sysNotifyMenu_Options.Text = name;
            sysMenuOption.Text = name;
            
            name = "检查更新(&K)";
            Consts.GetLangHelperInstance().GetValueByKey("FrmMain_Update", ref name);
            sysNotifyMenu_CheckUpdate.Text = name;
            sysMenuCheckUpdate.Text = name;
            
            name = "关于(A)";
            Consts.GetLangHelperInstance().GetValueByKey("FrmMain_About", ref name);
            sysNotifyMenu_About.Text = name;
            sysMenuAbout.Text = name;
            
            name = "退出(&X)";
            Consts.GetLangHelperInstance().GetValueByKey("FrmMain_Exit", ref name);
            sysNotifyMenu_Exit.Text = name;

            //UserPohto左键菜单   
            name = "设置头像";
            Consts.GetLangHelperInstance().GetValueByKey("FrmMain_SetUserLogo", ref name);
            miSetUserLogo.Text = name;
            name = "切换用户";
            Consts.GetLangHelperInstance().GetValueByKey("FrmMain_SwitchUser", ref name);
            miLoginAnother.Text = name;
            sysMenuChangeUser.Text = name;
            name = "注销";
            Consts.GetLangHelperInstance().GetValueByKey("FrmMain_Logout", ref name);
            miLoginout.Text = name;
            name = "修改密码(&M)";
            Consts.GetLangHelperInstance().GetValueByKey("FrmMain_ChangePassword", ref name);
            sysMenuModifyPwd.Text = name;

            name = "发票信息";
            Consts.GetLangHelperInstance().GetValueByKey("FrmMain_Invoice", ref name);
            sysMenuInvoice.Text = name;
            name="投标管家指引";
            Consts.GetLangHelperInstance().GetValueByKey("FrmMain_FastGuide", ref name);
            sysmenuBidManagerGuide.Text = name;
            name = "用户反馈";
            Consts.GetLangHelperInstance().GetValueByKey("FrmMain_FeedBack", ref name);
            sysmenuFeedback.Text = name;
            name = "帮助";
            Consts.GetLangHelperInstance().GetValueByKey("FrmMain_Help", ref name);
            sysMenuHelp.Text = name;

        }

        #endregion

        #region private method

        /// <summary>
        /// 初始化账户信息，先以游客身份设置，再尝试自动登录
        /// </summary>
        private void InitAccountInfo()
        {
            // Called with false first: the short-circuit in setUserActionUI then never reads
            // Consts.MembershipApp, which is only assigned at the end of this method.
            setUserActionUI(false);
            Membership.IMemberShip membership = SmartPluginLoader.GetMembership("WELRITEC.Membership.Membership, WELRITEC.Membership");
            // The guest account is installed before AutoLogin so the membership and the host
            // always hold an account even when no saved login succeeds.
            UserInfo guestUser = new UserInfo();
            guestUser.LoginAccount = "guest";
            guestUser.LoginAccountPassword = _defaultGuestPwd;
            guestUser.LoginAccountType = "Supplier";
            membership.MembershipAccountInfo = new UserInfo();
            membership.MembershipAccountInfo = guestUser;
            PluginHostContext.API.MasterAccountInfo = guestUser;
            // The host's master account ends up as whatever the membership reports after the guest
            // assignment, and RequestToLoginRenteno marks the session as not logged in until a
            // login changes it.
            PluginHostContext.API.MasterAccountInfo = membership.MembershipAccountInfo;
            PluginHostContext.API.AccountStatus = SmartPluginLoginStatus.RequestToLoginRenteno;
            // AutoLogin runs synchronously inside the constructor; if the window handle does not
            // exist yet, its SetAccountInfoUI call returns early, and MainForm1_Load repeats that
            // call.
            AutoLogin(membership);
            // Assigned after AutoLogin, so Initialize, which runs later in the constructor, hands
            // this same membership to mainFrmControl.
            _membership = membership;
            Consts.MembershipApp = membership;
        }

        /// <summary>
        /// Switches the top bar between the logged-out look (Login text, Register link when
        /// allowed, no arrow) and the logged-in look (account name with drop-down arrow); the
        /// password, switch-user and invoice menu items are enabled only when hasLogin is true, and
        /// the message icon is hidden in both cases.
        /// </summary>
        private void setUserActionUI(bool hasLogin)
        {
            
            this.ctrlimgMessage.Visible = false;
            sysMenuModifyPwd.Enabled = hasLogin;
            sysMenuChangeUser.Enabled = hasLogin;
            sysMenuInvoice.Enabled = hasLogin;

            // A null account info also forces the logged-out look, even when hasLogin is true.
            if (!hasLogin || (Consts.MembershipApp.MembershipAccountInfo == null))
            {
                string text = "登录";
                Consts.GetLangHelperInstance().GetValueByKey("FrmMain_Login", ref text);
                this.ctrllblName.Text = text;
                
                this.ctrllblNameExpandPic.Visible = false;
                text = "注册";
                Consts.GetLangHelperInstance().GetValueByKey("FrmMain_SignUp", ref text);
                this.ctrlRegister.Text = text;
                // The Register link is only ever made visible here, never hidden, so a disallowing
                // setting relies on InitTopPanel having hidden it.
                if (SettingConfig.SystemConfigManager().GetAppSettingsIsAllowRegister())
                {
                    this.ctrlRegister.Visible = true;
                }
                
                // In the logged-out state the name label takes the register label's width, 60
                // pixels as set in InitTopPanel.
                this.ctrllblName.Width = this.ctrlRegister.Width;
            }
            else
            {
                string title = Application.GetApplicationTitle();
                this.Text = title;
                this.ctrllblName.Text = Consts.MembershipApp.MembershipAccountInfo.LoginAccount;
                // The label is sized to the measured name text but capped at 100 pixels: a name
                // measuring 130 gets 100, one measuring 80 gets 80.
                Size sz = TextRenderer.MeasureText(this.ctrllblName.Text, this.ctrllblName.FontText);
                if (sz.Width > 100)
                {
                    this.ctrllblName.Width = 100;
                }
                else
                {
                    this.ctrllblName.Width = sz.Width;
                }
                this.ctrllblNameExpandPic.Visible = true;
                // The arrow sits right after the label and 5 pixels lower; with the label at X 75
                // and width 80 the arrow lands at X 155.
                this.ctrllblNameExpandPic.Location = new Point(this.ctrllblName.Location.X + this.ctrllblName.Width, this.ctrllblName.Location.Y + 5);
                string text = "注册";
                Consts.GetLangHelperInstance().GetValueByKey("FrmMain_SignUp", ref text);
                this.ctrlRegister.Text = text;
                this.ctrlRegister.Visible = false;


            }
        }

        /// <summary>
        /// 此方法用于线程异步初始化Membership
        /// </summary>
        /// <param name="obj"></param>
        private void AsyncDefaultLogin(object obj)
        {
            // Runs on a loader thread as the Pool3 job; the membership arrives in
            // LoaderObject.Obj, and AsynchLoadDataComplete casts the same object back for the UI
            // update.
            Membership.IMemberShip memebership = (Membership.IMemberShip)obj;

            #region 自动登录
            List<UserInfo> loginHistoryUserList = null;UserInfo loginHistoryUser=null;
            // Only the history entry flagged IsLastLoginAccount is considered; the loop stops at
            // the first one found, whether or not that entry allows automatic login.
            loginHistoryUserList = Membership.Membership.MembershipProvider.GetHistoryLoginUserList();
            if (loginHistoryUserList != null && loginHistoryUserList.Count != 0)
            {
                foreach (UserInfo userinfo in loginHistoryUserList)
                {
                    if (userinfo.IsLastLoginAccount != null && userinfo.IsLastLoginAccount.Equals("true"))
                    {
                        loginHistoryUser = userinfo; 
                        if (loginHistoryUser.IsAutoLogin != null && loginHistoryUser.IsAutoLogin.Equals("true"))
                        {
                            // Here the stored password is decrypted before the silent login,
                            // unlike AutoLogin, which passes it on with an enc: prefix.
                            string pwdChar = Encryption.DecryptDES(loginHistoryUser.LoginAccountPassword);
                            if (memebership.NoFormLogin(loginHistoryUser.LoginAccount, pwdChar))
                            {
                                PluginHostContext.API.MasterAccountInfo = memebership.MembershipAccountInfo;

                                LoggedOnBroadcast();
                            }
                        }

                        break;
                    }
                }
            }

            #endregion           
        }


        /// <summary>
        /// Synchronous counterpart of AsyncDefaultLogin used during construction: it tries a silent
        /// login for the last-used history entry when marked for auto login, marks the host status
        /// as logged in when the membership's account is not guest (compared case-insensitively),
        /// and refreshes the account UI.
        /// </summary>
        private void AutoLogin(WELRITEC.Membership.IMemberShip membership)
        {
             
            List<UserInfo> loginHistoryUserList = null; UserInfo loginHistoryUser = null;
            loginHistoryUserList = Membership.Membership.MembershipProvider.GetHistoryLoginUserList();
            if (loginHistoryUserList != null && loginHistoryUserList.Count != 0)
            {
                foreach (UserInfo userinfo in loginHistoryUserList)
                {
                    if (userinfo.IsLastLoginAccount != null && userinfo.IsLastLoginAccount.Equals("true"))
                    {
                        loginHistoryUser = userinfo;
                        if (loginHistoryUser.IsAutoLogin != null && loginHistoryUser.IsAutoLogin.Equals("true"))
                        {
                            // The stored value is not decrypted here; it is handed to NoFormLogin
                            // with an enc: prefix.
                            string pwdChar = "enc:" + loginHistoryUser.LoginAccountPassword;
                            if (membership.NoFormLogin(loginHistoryUser.LoginAccount, pwdChar))
                            {
                                PluginHostContext.API.MasterAccountInfo = membership.MembershipAccountInfo;
                                // The membership becomes the shared instance before
                                // LoggedOnBroadcast, because SaveLoginParam reads
                                // Consts.MembershipApp.
                                Consts.MembershipApp = membership;
                                
                                LoggedOnBroadcast();
                            }
                        }

                        break;
                    }
                }
            }

                //非游客账号则标记为已登录
                if (membership.LoginAccount != null && 
                    membership.LoginAccount.LoginAccount != null &&
                    !membership.LoginAccount.LoginAccount.Equals("guest", StringComparison.CurrentCultureIgnoreCase)) 
                {
                    PluginHostContext.API.AccountStatus = SmartPluginLoginStatus.LoginedToRenteno;
                }
                // Always runs, so the account area reflects either the guest state or the restored
                // login.
                SetAccountInfoUI(membership);
        }

        /// <summary>
        /// 设置界面上显示的用户图片和登录按钮。默认隐藏登录按钮
        /// </summary>
        /// <param name="memship"></param>
        private void SetAccountInfoUI(Membership.IMemberShip memship)
        {
            // Without a handle the controls cannot be updated yet, so calls made before the window
            // exists have no effect; MainForm1_Load calls this again once it does.
            if (!this.IsHandleCreated)
                return;

            //如果账户是游客
            if (PluginHostContext.API.AccountStatus == SmartPluginLoginStatus.RequestToLoginRenteno
               || memship.MembershipAccountInfo == null)
            {
                setUserActionUI(false);
            }
            else
            {
                // For a real account the membership is published globally, the logged-in look
                // applied, the photo fetched in the background and the name coloured by the
                // offline flag.
                Consts.MembershipApp = memship;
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
        
        #endregion

        /// <summary>
        /// 初始化主界面设置。主要与插件进行交互。若不嵌入，可不使用
        /// </summary>
        private void Initialize()
        {

            // Binds the shared controller to this form before any plugin is opened; it depends on
            // _membership already being set by InitAccountInfo.
            mainFrmControl.MainForm = this;
            mainFrmControl.MainPanel = pnlMain;
            mainFrmControl.MainMemberShip = _membership;
            string title = Application.GetApplicationTitle();
            this.Text = title;
            systemNotifyIcon.Text = Text;
            //插件强制登录事件
            PluginHostContext.API.LoggedOn += new EventHandler(LoggedOn);
            //插件强制注销事件
            PluginHostContext.API.LoggedOff += new EventHandler(LoggedOff);
            //插件加载改变，插件增删
            PluginHostContext.API.PluginsChanged += new EventHandler(API_PluginsChanged);
            PluginHostContext.API.PluginSubMenuChanged += new EventHandler(API_PluginSubMenuChanged);
            //插件广播事件
            PluginHostContext.API.BroadcaseEvent += new EventHandler<BroadcastEventArgs>(API_BroadcaseEvent);

            // Enum.IsDefined is case-sensitive while Enum.Parse is asked to ignore case, so only a
            // setting spelled exactly like a CloseAction member is applied; any other value keeps
            // the current closingAction.
            string closedActionStr = SettingConfig.SystemConfigManager().GetAppSettingsCloseAction();
            if (Enum.IsDefined(typeof(CloseAction), closedActionStr))
            {
                closingAction = (CloseAction)Enum.Parse(typeof(CloseAction), closedActionStr, true);
            }
        }


        /// <summary>
        /// 初始化主界面顶部控件
        /// </summary>
        private void InitTopPanel()
        {
            // Builds the custom-drawn account controls on myPanel1: the 56x56 avatar at (16,10),
            // the name label at (75,28), the drop-down arrow, the Register link 2 pixels right of
            // the name label and the message icon below the label. Each is registered with ctrlP,
            // which paints them and dispatches their clicks.
            this.ctrlP = new CtrlParent(myPanel1);

            this.ctrlimgHeader = new Ctrl_Image();
            this.ctrlimgHeader.Location = new Point(16, 10);
            this.ctrlimgHeader.Width = 56;
            this.ctrlimgHeader.Height = 56;
            this.ctrlimgHeader.Cursor = Cursors.Hand;
            this.ctrlimgHeader.Anchor = AnchorStyles.Left;
            (this.ctrlimgHeader as Ctrl_Image).BorderImg = Resources.Padding4Normal;
            (this.ctrlimgHeader as Ctrl_Image).Image = Resources.body2;
            this.ctrlimgHeader.MouseEnter += new EventHandler(this.ctrlimgHeader_MouseEnter);
            this.ctrlimgHeader.MouseLeave += new EventHandler(this.ctrlimgHeader_MouseLeave);

            this.ctrlimgHeader.Visible = true;
            this.ctrlimgHeader.Click += new EventHandler(this.ctrlimgHeader_Click);
            ctrlP.AddControl(this.ctrlimgHeader);

            this.ctrllblName = new Ctrl_Label();
            this.ctrllblName.Location = new Point(75, 10 + 18);
            this.ctrllblName.Width = 50;
            this.ctrllblName.Height = 20;
            this.ctrllblName.TextAlign = TextAlign.MiddleLeft;
            this.ctrllblName.FontText = new Font("微软雅黑", 13f, FontStyle.Regular, GraphicsUnit.Pixel, (byte)134);
            this.ctrllblName.ForeColor = Color.White;
            this.ctrllblName.Anchor = AnchorStyles.Left;
            this.ctrllblName.Cursor = Cursors.Hand;
            this.ctrllblName.Visible = true;

            this.ctrllblName.Click += new EventHandler(this.ctrllblName_Click);
            ctrlP.AddControl(this.ctrllblName);

            this.ctrllblNameExpandPic = new Ctrl_Image();
            // Placeholder position; setUserActionUI moves the arrow next to the name label when a
            // user is logged in.
            this.ctrllblNameExpandPic.Location = new Point(16, 10);
            this.ctrllblNameExpandPic.Width = 12;
            this.ctrllblNameExpandPic.Height = 12;
            this.ctrllblNameExpandPic.Cursor = Cursors.Hand;
            this.ctrllblNameExpandPic.Anchor = AnchorStyles.Left;
            (this.ctrllblNameExpandPic as Ctrl_Image).Image = Resources.ExpandMore_16_white;
            this.ctrllblNameExpandPic.Visible = false;
            
            this.ctrllblNameExpandPic.Click += new EventHandler(this.ctrllblNameExpandPic_Click);
            ctrlP.AddControl(this.ctrllblNameExpandPic);


            this.ctrlRegister = new Ctrl_Label();
            this.ctrlRegister.Location = new Point(ctrllblName.Rect.Right+2, 10 + 18);
            this.ctrlRegister.Width = 60;
            this.ctrlRegister.Height = 20;
            this.ctrlRegister.TextAlign = TextAlign.MiddleLeft;
            this.ctrlRegister.FontText = new Font("微软雅黑", 13f, FontStyle.Regular, GraphicsUnit.Pixel, (byte)134);
            this.ctrlRegister.ForeColor = Color.White;
            this.ctrlRegister.Anchor = AnchorStyles.Left;
            this.ctrlRegister.Cursor = Cursors.Hand;
            this.ctrlRegister.Visible = true;

            this.ctrlRegister.Click += new EventHandler(this.ctrlRegister_Click);
            ctrlP.AddControl(this.ctrlRegister);
            
            // Register stays visible only when the configuration allows self-registration.
            if (!SettingConfig.SystemConfigManager().GetAppSettingsIsAllowRegister())
            {
                this.ctrlRegister.Visible= false;
            }

            this.ctrlimgMessage = new Ctrl_Image();
            // The icon starts hidden and setUserActionUI keeps it hidden; ctrlHeaderClick still
            // fires its click handler programmatically.
            this.ctrlimgMessage.Location = new Point(95, ctrllblName.Rect.Bottom);
            this.ctrlimgMessage.Width = 16;
            this.ctrlimgMessage.Height = 16;
            this.ctrlimgMessage.Cursor = Cursors.Hand;
            this.ctrlimgMessage.Anchor = AnchorStyles.Left;
            (this.ctrlimgMessage as Ctrl_Image).Image = Resources.message;
            this.ctrlimgMessage.Visible = false;
            

            this.ctrlimgMessage.Click += new EventHandler(this.ctrlimgMessage_Click);
            ctrlP.AddControl(this.ctrlimgMessage);


            this.cmsUserCMD = new ContextMenuDecorate(cmsUser);


        }

        #region 事件
        private void ctrllblNameExpandPic_Click(object sender, EventArgs e)
        {
            PopUserContentMenuTrip();
        }
        /// <summary>
        /// Both overloads end here; the parameterless one anchors the menu under the name label,
        /// and ctrlPhotoClick anchors it under the avatar.
        /// </summary>
        private void PopUserContentMenuTrip(Point p)
        {
            ContextMenuDecorate.PopContextMenu(p, cmsUser);
             
        }

        private void PopUserContentMenuTrip()
        {
            // Converts the bottom-left corner of the name label from myPanel1 coordinates to
            // screen coordinates so the menu opens just below the label.
            Point sp = this.myPanel1.PointToScreen(new Point(this.ctrllblName.Location.X, this.ctrllblName.Location.Y + this.ctrllblName.Height));

            PopUserContentMenuTrip(sp);

        }

        /// <summary>
        /// 点击注册，弹出注册界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctrlRegister_Click(object sender, EventArgs e)
        {
            // Opens the membership dialog in register mode, owned by this window; the rest runs
            // only when it reports success.
            bool result = Consts.MembershipApp.MainLoginToRENTENO(this.Handle, DisplayModel.Resolution640x480_Register); //Call renteno instance to show the login form.
            if (result)
            {
                setUserActionUI(true);

                // The offline setting decides the styling: online also starts the avatar download,
                // while offline greys the name and resets the avatar.
                if (!SettingConfig.SystemConfigManager().GetIsOffLine())
                {
                    Consts.isOffLine = false;
                    setOnLineUI();
                    StartAsynchGetUserImage();
                }
                else// 每次运行投标管家时，把上一次登录状态的页面加载出来 
                {
                    Consts.isOffLine = true;
                    setOffLineUI();
                }
                // Reopens the previously shown plugin so it picks up the new account, then
                // LoggedOnBroadcast notifies the server and the plugins.
                mainFrmControl.OpenPlugin(lastPluginObject, _membership);
                pnlMain.Focus();

                LoggedOnBroadcast();
            }

        }



        private void ctrlimgHeader_Click(object sender, EventArgs e)
        {
            this.ctrlPhotoClick();
        }

        private void ctrlimgMessage_Click(object sender, EventArgs e)
        {
            // The plugin to open is read from the icon's Tag; every top button is first reset to
            // normal so none stays highlighted while the message view is shown.
            Ctrl_Image ctrl = (Ctrl_Image)sender;
            ISmartPlugin plugin = ctrl.Tag as ISmartPlugin;
            foreach (BaseCtrlClass btmp in ctrlP.ListBt)
            {
                if (btmp is Ctrl_Button)
                {
                    btmp.BackImage = null;
                    btmp.State = ControlState.ControlNormal;
                }
            }
            // Reopening is skipped when the same plugin is already shown; only embedded plugins
            // become the remembered current plugin.
            if (this.lastPluginObject != plugin)
            {
                mainFrmControl.OpenPlugin(plugin, _membership);
            }
            if (plugin != null && plugin.IsEmbed)
            {
                this.lastPluginObject = plugin;

            }

            this.pnlMain.Focus();

        }


        private void ctrlimgHeader_MouseLeave(object sender, EventArgs e)
        {
            this.ctrlimgHeader.BorderImg = Resources.Padding4Normal;
        }

        private void ctrlimgHeader_MouseEnter(object sender, EventArgs e)
        {
            this.ctrlimgHeader.BorderImg  = Resources.Padding4Hot;
        }
        #endregion

        #region Events

        private void ctrllblName_Click(object sender, EventArgs e)
        {
            ctrlNameClick();
        }

        private void API_BroadcaseEvent(object sender, BroadcastEventArgs e)
        {
            // Dispatches on the broadcast Action with exact, case-sensitive matches; any other
            // action is ignored.
            switch (e.SpecifiedBroadcast.Action)
            {
                case "login":
                    LoginFromPlugin(e.SpecifiedBroadcast.SenderName, e.SpecifiedBroadcast.Data);
                    break;
                case "loginfinish":
                    SetLoginUI();
                    break;
                case "jump":
                    ctrlHeaderClick(e.SpecifiedBroadcast);
                    break;
                case "run":
                    // Data carries code|name: for example abc|Tool gives code abc and display name
                    // Tool, while the command-line arguments come from Extras; missing parts stay
                    // empty.
                    string[] param = e.SpecifiedBroadcast.Data.Split('|');
                    string run_plugincode = "";
                    string run_plugin_name = "";
                    if (param.Length >= 1) run_plugincode = param[0];
                    if (param.Length >= 2) run_plugin_name = param[1];
                    RunSoft(run_plugincode, e.SpecifiedBroadcast.Extras, run_plugin_name);
                    break;
                case "showhint":
                    ShowInformation(e.SpecifiedBroadcast.Data, e.SpecifiedBroadcast.ObjectData);
                    break;
            }
        }

        /// <summary>
        /// 从插件中登陆
        /// </summary>
        /// <param name="appName"></param>
        /// <param name="appData"></param>
        private void LoginFromPlugin(string appName, string appData)
        {
            // Shows the login dialog first; the follow-up reply is sent only when the resulting
            // account name is not null and not exactly guest.
            LoginAndSetUI(appName);

            if (Consts.MembershipApp.MembershipAccountInfo.LoginAccount != null && Consts.MembershipApp.MembershipAccountInfo.LoginAccount != "guest")
            {
                for (int i = 0; i < SmartPluginLoader.PluginCount; i++)
                {
                    ISmartPlugin plugin = SmartPluginLoader.PluginList[i];
                    if (plugin.AppId.Equals(appName))
                    {
                        BroadcastMsg broadcastMsg = new BroadcastMsg();
                        broadcastMsg.SenderName = appName;
                        // The reply action is spelled loginFinsh, which receiving plugins must
                        // match; it differs from the loginfinish action this form itself receives.
                        broadcastMsg.Action = "loginFinsh";
                        broadcastMsg.Data = appData;
                        plugin.ReceiveBroadcast(broadcastMsg);
                        break;
                    }
                }
            }
            
        }

        private void ShowInformation(string info, object img)
        {
            // BeginInvoke queues the message box on the UI thread and returns at once, so the
            // broadcasting caller is not blocked.
            this.BeginInvoke(new MethodInvoker(delegate
            {
                FrmMessage.Show (info);
            }));
        }

        /// <summary>
        /// 启动软件菜单
        /// </summary>
        /// <param name="plugincode"></param>
        /// <param name="args"></param>
        /// <param name="pluginname"></param>
        private void RunSoft(string plugincode, string args, string pluginname)
        {
            // Looks up the plugin whose AppId equals the lower-cased code, starts its executable
            // from the application root with args quoted as one argument, and tells the user when
            // no plugin matches.
            LogHelper.WriteLog(string.Format("plugincode:{0},args:{1},pluginname:{2}", plugincode, args, pluginname));

            bool correctPlug = false;
            for (int i = 0; i < SmartPluginLoader.PluginCount; i++)
            {
                ISmartPlugin plugin = SmartPluginLoader.PluginList[i];
                // Only the code is lower-cased, so a plugin matches only when its AppId is itself
                // stored in lower case.
                if (plugincode.ToLower().Equals(plugin.AppId))
                {
                    correctPlug = true;
                    string exePath = Path.Combine(Application.GetApplicationStartupRootPath(), plugin.Path);
                    // Null args become an empty string, which QuoteArgument turns into an empty
                    // quoted argument.
                    Process.Start(exePath, QuoteArgument(args ?? ""));
                    break;
                }
            }
            if (!correctPlug)
            {
                string name = "没有找到功能模块!{0}\n请您卸载投标管家后重新安装.";
                Consts.GetLangHelperInstance().GetValueByKey("msg_NoFoundModule", ref name);
                // The display name fills the {0} slot of the localized message.
                string tip = string.Format(name, pluginname);
                FrmMessage.Show(tip, FrmMessageType.Info);
            }
        }

        /// <summary>
        /// 将字符串按 Windows 命令行规则转义为单个参数
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        private static string QuoteArgument(string arg)
        {
            // Applies the Windows command-line quoting rule: backslashes are literal except before
            // a quote, and the whole value is wrapped in quotes so spaces stay inside one
            // argument.
            StringBuilder sb = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char c in arg)
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                if (c == '"')
                {
                    // For a quote preceded by n backslashes, 2n+1 are written: one backslash
                    // before a quote gives three, so a\"b becomes "a\\\"b".
                    sb.Append('\\', backslashes * 2 + 1);
                }
                else
                {
                    // Backslashes not followed by a quote are copied unchanged, so C:\dir keeps
                    // its single backslash.
                    sb.Append('\\', backslashes);
                }
                backslashes = 0;
                sb.Append(c);
            }
            // Trailing backslashes precede the closing quote and so are doubled: C:\dir\ becomes
            // "C:\dir\\", and an empty input gives just two quotes.
            sb.Append('\\', backslashes * 2);
            sb.Append('"');
            return sb.ToString();
        }

        /// <summary>
        /// 窗体载入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm1_Load(object sender, EventArgs e)
        {
            // Repeats the account UI update that may have been skipped during construction for
            // lack of a window handle.
            SetAccountInfoUI(_membership);
            //允许低权限进程向本进程发送 WM_COPYDATA 消息（UIPI）
            if ((Environment.OSVersion.Version.Major == 6) && (Environment.OSVersion.Version.Minor >= 1))
                ChangeWindowMessageFilter(WM_COPYDATA, ChangeWindowMessageFilterFlags.Add);


            // Plugin buttons are laid out before the ctrlNameClick at the end, because its login
            // success path reopens lastPluginObject, which LayoutPluginUI sets to the first
            // plugin.
            LoadPluginInfo();


            // Activity records go through the loader's Pool4 job and are skipped when offline.
            StartAsyncAppActivityLog("start");

            // Starts NetUpgrade.exe on its own thread; if the executable is missing, a modal
            // message is shown on this thread before Load continues.
            StartUpdateThread();

            // The online notice and the ad panel each run on a separate thread so Load does not
            // wait for them.
            Thread thdSendOnLine = new Thread(UserOnLine);
            thdSendOnLine.Start();
            threadShowAD = new Thread(ShowAD);
            threadShowAD.Start();
            string helpFilePath = System.Windows.Forms.Application.StartupPath + "\\bidManagerGuide\\index.html";
            if (File.Exists(helpFilePath))
            {
                // The guide opens automatically only once: after a successful start the setting is
                // marked as shown. When the guide file is absent, its menu entry is hidden
                // instead.
                bool isShowed = SettingConfig.SystemConfigManager().GetAppSettingsIsShowedBidManagerZN();
                if (!isShowed)
                {
                    try
                    {
                        if (File.Exists(helpFilePath))
                        {
                            System.Diagnostics.Process.Start(helpFilePath);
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
                this.sysmenuBidManagerGuide.Visible = false;
            }
            // Ends Load as if the name were clicked: a guest gets the login dialog at once, a
            // logged-in user gets the user menu.
            ctrlNameClick();

        }

        private void ShowAD()
        {
            // Waits three seconds off the UI thread, then creates the ad view on the UI thread in
            // the right-most 250 pixels of the top panel at full panel height; an exception while
            // creating it aborts the ad thread.
            Thread.Sleep(3000);
            this.Invoke(new MethodInvoker(delegate()
            {
                try
                {
                    ViewAD viewAD = new ViewAD(myPanel1.Width - 250, 0, 250, myPanel1.Height, myPanel1, false);
                }
                catch (Exception)
                {
                    this.threadShowAD.Abort();
                }

            }));
        }



        /// <summary>
        /// 上线通知
        /// </summary>
        private void UserOnLine()
        {
            // Status code 01 is sent here on start, 02 after a login and 00 on exit, all through
            // UserLoginOrLogout.
            mainFrmControl.UserLoginOrLogout("01");
        }

        /// <summary>
        /// 启动更新线程
        /// </summary>
        static void StartUpdateThread()
        {
            //在指定的目录下更新升级程序
            string upgradeAppPath = Path.Combine(Application.GetApplicationStartupRootPath(), "NetUpgrade.exe");
            // Checked up front so a missing updater is reported to the user; StartUpdateProcess
            // checks again and then only logs the absence.
            if (!File.Exists(upgradeAppPath))
            {
                FrmMessage.ShowModal("没有找到功能模块 升级模块，\n请您卸载投标管家后重新安装.");
                return;
            }
            // 开启一个线程，在线程中启动NetUpgrade.exe
            AppUpdateThread = new System.Threading.Thread(StartAndWaitUpdateProcess);
            AppUpdateThread.Start();
        }

        /// <summary>
        /// 开始更新
        /// 1代表手动，2代表自动
        /// </summary>
        /// <param name="args">参数</param>
        /// <returns>启动更新NetUpgrade.exe进程</returns>
        static bool StartUpdateProcess(string args)
        {
            bool result = false;
            // Returns true without starting another process while a previous updater is still
            // running.
            if (AppUpdateProcess != null)
            {
                if (!AppUpdateProcess.HasExited)
                {
                    result = true;
                    return result;//正在更新中
                }
            }

            try
            {
                string upgradeAppPath = Path.Combine(Application.GetApplicationStartupRootPath(), "NetUpgrade.exe");
                if (File.Exists(upgradeAppPath))
                {
                    ProcessStartInfo startInfo1 = new ProcessStartInfo(upgradeAppPath);
                    startInfo1.WorkingDirectory = Path.GetDirectoryName(upgradeAppPath);
                    // UseShellExecute is false so the updater is started directly, with its own
                    // folder as working directory.
                    startInfo1.UseShellExecute = false;
                    // Arguments are /launchstart followed by /args when args is non-blank: 2 gives
                    // " /launchstart /2", a blank string gives " /launchstart"; a null args throws
                    // inside the try and yields false after logging.
                    if (args.Trim().Length > 0)
                    {
                        startInfo1.Arguments = " /launchstart /" + args;
                    }
                    else
                    {
                        startInfo1.Arguments = " /launchstart";
                    }
                    AppUpdateProcess = Process.Start(startInfo1);
                    result = true;
                }
                else
                {
                    LogHelper.WriteLog("升级NetUpgrade.exe未找到" + upgradeAppPath);
                    result = false;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 启动应用程序检查更新
        /// </summary>
        private static void StartAndWaitUpdateProcess()
        {

            // Runs on AppUpdateThread; the result is discarded, so failures show only in the log.
            bool result = StartUpdateProcess("2");//自动触发更新程序
        }

        /// <summary>
        /// 窗体关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {

            //做一个标识端, 当非用户正确关闭方式时，如 windows 关机，注销，插件强制关闭主程序，采取指定系统关闭默认行为
            MainFrmControl.IsMainClose = true;

            //判断投标文件递交工具是否在运行
            bool isDeliveryBidFileWorking = false;
            // When the bid-file delivery tool is running, the bid-maker warning is skipped and
            // closing continues.
            Process[] deliveryBidFiles = Process.GetProcessesByName("WELRITEC.DeliveryBidFile");
            if (deliveryBidFiles.Length != 0)
            {
                isDeliveryBidFileWorking = true;
            }
            if (!isDeliveryBidFileWorking)
            {
                // If the bid-file maker is open the user must confirm; declining cancels the
                // close, clears IsMainClose again and keeps the tray icon visible.
                Process[] welritecCreateBidProcess = Process.GetProcessesByName("WELRITEC.BidFileMaker");
                if (welritecCreateBidProcess.Length != 0)
                {
                    string message = $"投标文件制作工具已打开，退出投标管家，将无法正常投标，是否继续退出？";
                    DialogResult result = MessageBox.Show(message, "退出提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    { }
                    else
                    {
                        e.Cancel = true;
                        MainFrmControl.IsMainClose = false;
                        systemNotifyIcon.Visible = true;
                        return;
                    }
                }
            }

            //get close action from setting.
            string closedActionStr = SettingConfig.SystemConfigManager().GetAppSettingsCloseAction();
            // Re-read on every close so changes made in the options dialog apply without
            // restarting.
            if (Enum.IsDefined(typeof(CloseAction), closedActionStr))
            {
                closingAction = (CloseAction)Enum.Parse(typeof(CloseAction), closedActionStr, true);
            }

            // Exit path, also taken for the tray Exit item: hide the tray icon, send the offline
            // notice within its three-second limit, then stop the loader threads.
            if (isExitFromNotify || closingAction == CloseAction.Exit)
            {
                systemNotifyIcon.Visible = false;

                OffLineWaitCallback();
                if (!e.Cancel)
                {
                    AbortAllThread();
                }
            }
            else if (closingAction == CloseAction.Minimize)
            {
                // Minimize path: the close is cancelled and the window minimized, leaving the
                // process and tray icon running.
                e.Cancel = true;
                WindowState = FormWindowState.Minimized;
            }
            else
            {
                //弹出询问窗口
                FrmCloseOption frmC = new FrmCloseOption();
                frmC.StartPosition = FormStartPosition.CenterParent;
                // The window is restored first so the centred dialog has a visible owner.
                this.WindowState = FormWindowState.Normal;
                DialogResult result = frmC.ShowDialog(this);
                if (result != DialogResult.OK)
                {
                    e.Cancel = true;
                }
                else
                {
                    // IsRecord saves the choice as the new close action; without it the choice
                    // applies to this close only. In both cases IsExit false means cancel and
                    // minimize.
                    if (frmC.IsRecord)
                    {
                        if (!frmC.IsExit)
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
                        if (!frmC.IsExit)
                        {
                            e.Cancel = true;
                            this.WindowState = FormWindowState.Minimized;
                        }
                    }
                }


                // The offline notice and thread shutdown run only when the dialog outcome lets the
                // close proceed.
                if (!e.Cancel)
                {
                    OffLineWaitCallback();
                    AbortAllThread();
                }
            }
        }

        /// <summary>
        /// 下线并最多等待3秒，超时则中止下线线程
        /// </summary>
        private void OffLineWaitCallback()
        {
            // Hides the window at once so the user does not see the wait while the offline notice
            // is sent.
            this.Visible = false;

            AutoResetEvent ev = new AutoResetEvent(false);
            ThreadPool.QueueUserWorkItem(new WaitCallback(this.OffLineAsyn), (object)ev);
            // OffLineAsyn sets the event after its worker thread finishes; if that takes longer
            // than three seconds, the worker in th is aborted and closing continues.
            if (ev.WaitOne(new TimeSpan(0, 0, 3), false))
            {
            }
            else
            {
                Thread t = th;
                if (t != null && t.IsAlive)
                {
                    t.Abort();
                }
            }
        }

        /// <summary>
        /// Worker thread of the latest offline notice; written by OffLineAsyn on a thread-pool
        /// thread and read by OffLineWaitCallback after a timeout.
        /// </summary>
        Thread th;
        private void OffLineAsyn(object o)
        {
            // The notice runs on a dedicated thread rather than on the pool thread itself, so
            // OffLineWaitCallback can abort it by reference.
            Thread t = new Thread(OffLine);
            th = t;
            t.Start();
            t.Join();
            ((AutoResetEvent)o).Set();
        }

        private void OffLine()
        {
            //注销自己
            mainFrmControl.UserLoginOrLogout("00");
        }

        /// <summary>
        /// 中止所有线程
        /// </summary>
        public void AbortAllThread()
        {
            _asynchLoader.AbortAllThread();
        }

        private void FormMain_SkinChanged(object sender, EventArgs e)
        {
            // Pushes the skin's primary colour to the plugin host and raises its skin-change event
            // so hosted plugins can restyle.
            PluginHostContext.API.PrimaryColor = this.SkinPrimaryColor;
            PluginHostContext.API.OnSkinChange(new EventArgs());
            API_SkinChange(this, new EventArgs());
        }

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Queues the quit activity record before the form is disposed.
            StartAsyncAppActivityLog("quit");
            this.Dispose();

            this.Close();
        }

        /// <summary>
        /// Wired to clicks on the central panel pnlMain, so clicking there also triggers the login
        /// or user-menu behaviour.
        /// </summary>
        private void lblName_Click(object sender, EventArgs e)
        {
            ctrlNameClick();
        }

        /// <summary>
        /// Guests are recognised by the exact names Anonymous or guest or a guest_ prefix, compared
        /// case-sensitively; they get the login dialog, other users get the user menu under the
        /// name label, and nothing happens while there is no account info.
        /// </summary>
        private void ctrlNameClick()
        {
            if (Consts.MembershipApp.MembershipAccountInfo == null)
                return;

            //如果账户是游客
            if (Consts.MembershipApp.MembershipAccountInfo.LoginAccount == "Anonymous" ||
                   Consts.MembershipApp.MembershipAccountInfo.LoginAccount == "guest" ||
                   Consts.MembershipApp.MembershipAccountInfo.LoginAccount.StartsWith("guest_"))
            {
                bool result = Consts.MembershipApp.MainLoginToRENTENO(this.Handle, DisplayModel.Resolution640x480_Login); //Call renteno instance to show the login form.
                if (result)
                {
                    setUserActionUI(true);

                    if (!SettingConfig.SystemConfigManager().GetIsOffLine())
                    {
                        Consts.isOffLine = false;
                        setOnLineUI();
                        StartAsynchGetUserImage();
                    }
                    else// 每次运行投标管家时，把上一次登录状态的页面加载出来 
                    {
                        Consts.isOffLine = true;
                        setOffLineUI();
                    }
                    // After a successful login the last shown plugin is reopened with the new
                    // account and pnlMain takes focus before the broadcast.
                    mainFrmControl.OpenPlugin(lastPluginObject, _membership);
                    pnlMain.Focus();

                    LoggedOnBroadcast();
                }
            }
            else
            {
                PopUserContentMenuTrip();
            }

        }
        /// <summary>
        /// 点击头像：游客弹出登录框，否则弹出用户菜单
        /// </summary>
        private void ctrlPhotoClick()
        {
            // Same guest test and login path as ctrlNameClick; only the menu anchor differs,
            // placed under the avatar.
            if (Consts.MembershipApp.MembershipAccountInfo == null)
                return;

            //如果账户是游客
            if (Consts.MembershipApp.MembershipAccountInfo.LoginAccount == "Anonymous" ||
                   Consts.MembershipApp.MembershipAccountInfo.LoginAccount == "guest" ||
                   Consts.MembershipApp.MembershipAccountInfo.LoginAccount.StartsWith("guest_"))
            {
                bool result = Consts.MembershipApp.MainLoginToRENTENO(this.Handle, DisplayModel.Resolution640x480_Login);
                if (result)
                {
                    setUserActionUI(true);
                    if (!SettingConfig.SystemConfigManager().GetIsOffLine())
                    {
                        Consts.isOffLine = false;
                        setOnLineUI();
                        StartAsynchGetUserImage();
                    }
                    else// 每次运行投标管家时，把上一次登录状态的页面加载出来 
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
                Point sp = this.myPanel1.PointToScreen(new Point(this.ctrlimgHeader.Location.X, this.ctrlimgHeader.Location.Y + this.ctrlimgHeader.Height));
                PopUserContentMenuTrip(sp);
            }
        }

        /// <summary>
        /// 设置用户图片
        /// </summary>
        private void SetUserPhoto()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "图象文件(*.bmp;*jpg;;*jpeg;*.png)|*.bmp;*jpg;*jpeg;*.png";
            dialog.Title = "请选择正方形的头像（例：100*100像素），大小不要超过200K";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                FileInfo fi = new FileInfo(dialog.FileName);
                long length = fi.Length;
                // The limit is 2 * 1024 * 1000 = 2,048,000 bytes; larger files are rejected before
                // any decoding.
                if (length > 2 * 1024 * 1000)
                {
                    string name = "图片大小必须在2M以内！";
                    Consts.GetLangHelperInstance().GetValueByKey("msg_LogoSizeLimitHint", ref name);
                    FrmMessage.Show(name);
                    return;
                }

                try
                {
                    // The file image is copied into a new Bitmap and then disposed, so the file is
                    // released once decoding ends; a corrupt or unsupported file falls into the
                    // catch.
                    using (Image img = Image.FromFile(dialog.FileName))
                    {
                        _userPhoto = new Bitmap(img);
                    }
                    // The path is kept because the upload job sends the chosen file path to the
                    // server.
                    ImageFilePath = dialog.FileName;
                    StartAsynchSetUserImage();
                }
                catch
                {
                    string name = "无法读取，图片已经损坏！";
                    Consts.GetLangHelperInstance().GetValueByKey("msg_ReadLogoFailed", ref name);
                    FrmMessage.Show(name);
                }
            }
        }

        /// <summary>
        /// 通知登录成功
        /// </summary>
        static void UserLogin()
        {
            mainFrmControl.UserLoginOrLogout("02");
        }

        /// <summary>
        /// 广播登录成功信息
        /// </summary>
        static void LoggedOnBroadcast()
        {
            // Sends the login notice on its own thread, tells every loaded plugin action_loggedOn,
            // then stores the login parameters.
            Thread thdUserLogin = new Thread(UserLogin);
            thdUserLogin.Start();

            for (int i = 0; i < SmartPluginLoader.PluginCount; i++)
            {
                ISmartPlugin plugin = SmartPluginLoader.PluginList[i];
                BroadcastMsg broadcastMsg = new BroadcastMsg();
                broadcastMsg.AccepterName = plugin.AppId;
                broadcastMsg.Action = "action_loggedOn";
                plugin.ReceiveBroadcast(broadcastMsg);
            }
            SaveLoginParam();
        }

        /// <summary>
        /// 问题反馈
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysmenuFeedback_Click(object sender, EventArgs e)
        {

            // Only the exact name guest opens feedback without credentials; every other account
            // passes its login name and stored password.
            if (_membership.MembershipAccountInfo.LoginAccount.Equals("guest"))
            {
                FrmFeedBackToRENTENO frmFeedBackToRENTENO = new FrmFeedBackToRENTENO("", "");
                frmFeedBackToRENTENO.ShowDialog();
            }
            else
            {
                FrmFeedBackToRENTENO frmFeedBackToRENTENO = new FrmFeedBackToRENTENO(_membership.MembershipAccountInfo.LoginAccount, _membership.MembershipAccountInfo.LoginAccountPassword);
                frmFeedBackToRENTENO.ShowDialog();
            }

        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
        }
        protected void Show_MainForm_Click(object sender, EventArgs e)
        {
            // Only a minimized window is restored; a window that is already normal or maximized is
            // left as it is.
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
                this.ShowInTaskbar = true;

            }
        }

        protected void Exit_Application_Click(object sender, EventArgs e)
        {
            // The flag makes FormClosing skip the configured close action and exit.
            isExitFromNotify = true;
            systemNotifyIcon.Visible = false;
            this.Close();
        }

        protected void Options_Application_Click(object sender, EventArgs e)
        {
            mainFrmControl.OpenOptionWithoutOwner();

        }

        protected void CheckUpdate_Application_Click(object sender, EventArgs e)
        {
            mainFrmControl.OpenCheckUpdate();
        }

        protected void Help_Application_Click(object sender, EventArgs e)
        {
            string name = "即时关闭！";
            Consts.GetLangHelperInstance().GetValueByKey("msg_AutoClose", ref name);
            FrmMessage.Show(name);
        }

        protected void About_Application_Click(object sender, EventArgs e)
        {
            mainFrmControl.OpenAbout();
        }

        private void tsmfeedBack_Click(object sender, EventArgs e)
        {
            mainFrmControl.ProblemFeedback();
        }

        private void FormMain_OptionButtonClick(object sender, EventArgs e)
        {


            // The sender carries the tools button rectangle in form coordinates; the menu opens 2
            // pixels below it, so with the form at (100,50) and a 20x20 rectangle at (900,5) the
            // menu appears at screen (1000,77).
            int menuBarHeightOffSet = 2;
            Rectangle tempRect = (Rectangle)sender;
            this.systemMainMenuStrip.Show(this.Left + tempRect.Left, tempRect.Y + this.Top + tempRect.Height + menuBarHeightOffSet);
        }

        private void systemNotifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            switch (e.Button)
            {
                case MouseButtons.Left:
                    // Left click restores and activates only a minimized window; other buttons do
                    // nothing here, since the right-click menu comes from the icon's
                    // ContextMenuStrip.
                    if (WindowState == FormWindowState.Minimized)
                    {
                        WindowState = FormWindowState.Normal;
                        this.Activate();
                        this.ShowInTaskbar = true;
                    }
                    break;
                case MouseButtons.Right:
                    break;
                case MouseButtons.Middle:
                    break;
                case MouseButtons.None:
                    break;
                default:
                    break;
            }
        }

        private void ShowSystemNotifyIconLeftMenu()
        {
            // Builds a temporary two-item menu, swaps it into the tray icon, opens it through
            // NotifyIcon's non-public ShowContextMenu by reflection, then puts the normal tray
            // menu back; the L-prefixed literals are the defaults when the language lookup finds
            // no entry.
            ContextMenuStrip newContextMenuStrip = new ContextMenuStrip();
            ToolStripMenuItem newToolStripMenuItem = new ToolStripMenuItem();
            ToolStripMenuItem newToolStripMenuItem1 = new ToolStripMenuItem();
            ToolStripSeparator newToolStripSeparator = new ToolStripSeparator();

            newToolStripMenuItem.Name = "显示主界面";
            newToolStripMenuItem.Size = new Size(148, 22);
            string name = "L显示主界面(&M)";
            Consts.GetLangHelperInstance().GetValueByKey("FrmMain_ShowMainWindow", ref name);
            newToolStripMenuItem.Text = name;
            newToolStripMenuItem.Click += new EventHandler(Show_MainForm_Click);

            newToolStripMenuItem1.Name = "选项设置";
            newToolStripMenuItem1.Size = new Size(148, 22);
            name = "L选项设置(&O)";
            Consts.GetLangHelperInstance().GetValueByKey("FrmMain_Options", ref name);
            newToolStripMenuItem1.Text = name;
            newToolStripMenuItem1.Click += new EventHandler(Options_Application_Click);

            newContextMenuStrip.Items.AddRange(new ToolStripItem[] { newToolStripMenuItem, newToolStripSeparator, newToolStripMenuItem1});
            newContextMenuStrip.Name = "systemNotifyMiddleMenuStrip";
            newContextMenuStrip.RenderMode = ToolStripRenderMode.System;
            newContextMenuStrip.Size = new Size(149, 82);
            Type type = typeof(NotifyIcon);
            systemNotifyIcon.ContextMenuStrip = newContextMenuStrip;

            MethodInfo mi = type.GetMethod("ShowContextMenu", BindingFlags.Instance | BindingFlags.NonPublic);
            mi.Invoke(systemNotifyIcon, null);

            systemNotifyIcon.ContextMenuStrip = systemNotifyMenuStrip;


        }

        #endregion

        /// <summary>
        /// 初始化主界面插件信息 
        /// </summary>
        private void LoadPluginInfo()
        {
            // Refreshes the controller, rebuilds the plugin buttons, then reapplies the skin
            // colour so newly shown plugins get it.
            mainFrmControl.Refresh();
            LayoutPluginUI();
            FormMain_SkinChanged(this, new EventArgs());
        }

        /// <summary>
        /// 获取logo
        /// </summary>
        /// <param name="logoFilePath"></param>
        /// <returns></returns>
        private Bitmap GetPluginLogo(string logoFilePath)
        {

            // Returns null when the file does not exist. The bytes are read into memory first so
            // the file is not held open, and a clone of the decoded bitmap is returned after the
            // original and its stream are disposed.
            Bitmap bitmap = null;
            if (File.Exists(logoFilePath))
            {
                byte[] imageContent = File.ReadAllBytes(logoFilePath);
                MemoryStream ms = new MemoryStream();
                ms.Write(imageContent, 0, imageContent.Length);

                Bitmap curBitmap = new Bitmap(ms);
                bitmap = (Bitmap)curBitmap.Clone();
                curBitmap.Dispose();
                ms.Close();
                ms.Dispose();
            }
            return bitmap;
        }

        /// <summary>
        /// 加载非托管插件
        /// </summary>
        /// <param name="p"></param>
        private void LoadNondotnetPlugin(ISmartPlugin p)
        {
        }

        /// <summary>
        /// 为顶部的插件功能按钮布局
        /// </summary>
        private void LayoutPluginUI()
        {
            // Button n, counting from 1, is placed at X = 200 + (n - 1) * 87, Y 7, size 73x68, so
            // the first three land at 200, 287 and 374 with 14 pixels between them.
            int ctrlIndex = 1;

            for (int i = 0; i < SmartPluginLoader.PluginCount; i++)
            {
                ISmartPlugin p = SmartPluginLoader.PluginList[i];

                // Main plugins launched as separate windows and marked to show a button get one
                // here, with the icon AppId.png taken from the folder of the plugin's Path; they
                // skip all checks below, including the button limit.
                if (p is SmartPluginMain)
                {
                    var mp = p as SmartPluginMain;
                    if (mp.LaunchMode == SmartPluginLaunchMode.SingleWindow && mp.IsShowButtonBool())
                    {
                        Ctrl_Button btn = new Ctrl_Button();
                        string pluginName = mp.PluginName;
                        Consts.GetLangHelperInstance().GetValueByKey(mp.AppId, ref pluginName);
                        btn.Text = pluginName;
                        btn.Tag = mp;
                        int Left = 200 + (ctrlIndex - 1) * 87;
                        int Top = 7;
                        btn.Location = new Point(Left, Top);
                        btn.Width = 73;
                        btn.Height = 68;

                        btn.Name = mp.GetPluginName();
                        btn.IsHasSelectState = true;
                        btn.FontText = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
                        btn.ForeColor = Color.White;
                        btn.ImageAlign = ImageAlign.TopCenter;
                        btn.Cursor = Cursors.Hand;

                        string imgPath = Path.Combine(System.Windows.Forms.Application.StartupPath, mp.Path);
                        imgPath = Path.Combine(Path.GetDirectoryName(imgPath), mp.AppId + ".png");
                        Bitmap img = GetPluginLogo(imgPath);
                        if (img != null)
                            btn.Image = img;

                        btn.SizeMode = ImageSizeMode.CenterImage;
                        btn.ImgHeight = 42;
                        btn.TextAlign = TextAlign.BottomCenter;
                        btn.MouseEnter += new EventHandler(this.ctrlBtnNew_MouseEnter);
                        btn.MouseLeave += new EventHandler(this.ctrlBtnNew_MouseLeave);
                        btn.Click += new EventHandler(this.ctrlBtnNew_Click);
                        this.ctrlP.AddControl(btn);
                        p.LoginStatusChangedByPlugin += new EventHandler(API_LoginStatusChangeByPlugin);
                        ctrlIndex++;
                        continue;
                    }
                }

                // The message-center plugin is mounted into the controller and then continues
                // through the normal checks, so it can also get a button.
                if (p.AppId.Trim().Equals(Consts.MessageCenterName))
                {
                    mainFrmControl.MountPlugin(p, _membership);
                }

                // Plugins that are not embedded, have no main control and run in a single window
                // get no button.
                if (!p.IsEmbed && p.MainControl == null && p.LaunchMode == SmartPluginLaunchMode.SingleWindow)
                {
                    continue;
                }
                //加载界面

                if (ctrlIndex >= 10)
                {
                    // Reaching index 10 means nine buttons are placed; break ends the whole loop,
                    // so later plugins are neither mounted nor given buttons.
                    break;
                }
                // An empty PluginName is filled from GetPluginName before it serves as the default
                // label text.
                if (string.IsNullOrEmpty(p.PluginName))
                {
                    p.PluginName = p.GetPluginName();
                }
                Ctrl_Button btnNew = new Ctrl_Button();

                string pluginName2 = p.PluginName;
                // The AppId is the language key, so a translation entry per plugin can replace the
                // displayed name.
                Consts.GetLangHelperInstance().GetValueByKey(p.AppId, ref pluginName2);
                btnNew.Text = pluginName2;
                btnNew.Tag = p;
                int Left2 = 200 + (ctrlIndex - 1) * 87;
                int Top2 = 7;
                btnNew.Location = new Point(Left2, Top2);
                btnNew.Width = 73;
                btnNew.Height = 68;

                btnNew.Name = p.GetPluginName();
                btnNew.IsHasSelectState = true;
                btnNew.FontText = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
                btnNew.ForeColor = Color.White;
                btnNew.ImageAlign = ImageAlign.TopCenter;
                btnNew.Cursor = Cursors.Hand;

                // Web-app plugins take their icon from PluginIcon relative to the executable's
                // folder; other plugins use utils\AppId\AppId.png under the startup folder and
                // fall back to a copy of the plugin's built-in icon.
                if (p.Type != null && p.Type.Equals("webapp"))
                {
                    SmartPluginWebApp sp = (SmartPluginWebApp)p;
                    var dir = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
                    var combine = dir + Path.DirectorySeparatorChar + sp.PluginIcon;
                    var bitmap = GetPluginLogo(combine);
                    if (bitmap != null)
                        btnNew.Image = bitmap;
                }
                else
                {
                    string imgPath2 = System.Windows.Forms.Application.StartupPath + @"\utils\" + p.AppId + @"\" + p.AppId + ".png";
                    Bitmap img = GetPluginLogo(imgPath2);
                    if (img == null)
                        img = new Bitmap(p.GetPluginIcon());
                    if (img != null)
                        btnNew.Image = new Bitmap(img);
                }

                btnNew.SizeMode = ImageSizeMode.CenterImage;
                btnNew.ImgHeight = 42;
                btnNew.TextAlign = TextAlign.BottomCenter;
                btnNew.MouseEnter += new EventHandler(this.ctrlBtnNew_MouseEnter);
                btnNew.MouseLeave += new EventHandler(this.ctrlBtnNew_MouseLeave);
                btnNew.Click += new EventHandler(this.ctrlBtnNew_Click);
                this.ctrlP.AddControl(btnNew);
                p.LoginStatusChangedByPlugin += new EventHandler(API_LoginStatusChangeByPlugin);
                ctrlIndex++;
            }
            ISmartPlugin defaultPlugin = null;

            // The first loaded plugin is selected by programmatically clicking its button, found
            // by plugin name in ctrlP, and becomes the current plugin.
            if (SmartPluginLoader.PluginCount > 0)
            {
                defaultPlugin = SmartPluginLoader.PluginList[0];
                this.ctrlP[defaultPlugin.GetPluginName()].OnClick();
                this.lastPluginObject = defaultPlugin;
            }

            this.pnlMain.Focus();
            this.Refresh();
        }

        /// <summary>
        /// 底部功能按钮橘色事件按下
        /// </summary> 
        private void ctrlBtnNew_Click1(object sender, EventArgs e)
        {
            // Variant of ctrlBtnNew_Click: main plugins in single-window mode are started as
            // processes without a file check, and the plugin with AppId welritec_zxkf is always
            // reopened, never becomes the current plugin and leaves button highlights untouched.
            Ctrl_Button ctrl = (Ctrl_Button)sender;
            if (ctrl.Tag is SmartPluginMain)
            {
                SmartPluginMain tPlugin = ctrl.Tag as SmartPluginMain;
                if (tPlugin.LaunchMode == SmartPluginLaunchMode.SingleWindow)
                {
                    string exePath = Path.Combine(System.Windows.Forms.Application.StartupPath, tPlugin.Path);
                    ctrl.BackImage = null;
                    ctrl.State = ControlState.ControlNormal;
                    Process.Start(exePath);
                }
            }
            else
            {
                ISmartPlugin plugin = ctrl.Tag as ISmartPlugin;
                if (plugin.AppId != "welritec_zxkf")
                {
                    foreach (BaseCtrlClass btmp in ctrlP.ListBt)
                    {
                        if (btmp is Ctrl_Button)
                        {
                            if (btmp.State == ControlState.ControlDown)
                            {
                                btmp.BackImage = Resources.btnclick;
                            }
                            else
                            {
                                btmp.BackImage = null;
                            }
                        }
                    }
                }
                if (this.lastPluginObject != plugin || plugin.AppId == "welritec_zxkf")
                {
                    mainFrmControl.OpenPlugin(plugin, _membership);
                }
                if (plugin.IsEmbed && plugin.AppId != "welritec_zxkf")
                {
                    this.lastPluginObject = plugin;
                }

                this.pnlMain.Focus();
            }
        }

        private void ctrlBtnNew_Click(object sender, EventArgs e)
        {
            Ctrl_Button ctrl = (Ctrl_Button)sender;
            ISmartPlugin plugin = ctrl.Tag as ISmartPlugin;

            // Single-window plugins are started as separate processes after their button is reset
            // to normal, except welritec_zxkf, which opens through the controller; a missing
            // executable shows a message instead.
            if (plugin.LaunchMode == SmartPluginLaunchMode.SingleWindow)
            {
                string exePath = Path.Combine(System.Windows.Forms.Application.StartupPath, plugin.Path);
                ctrl.BackImage = null;
                ctrl.State = ControlState.ControlNormal;
                if (File.Exists(exePath))
                {
                    if (plugin.AppId == "welritec_zxkf")
                    {
                        mainFrmControl.OpenPlugin(plugin, _membership);
                        return;
                    }
                    else
                    {
                        Process.Start(exePath);
                    }
                }
                else
                {
                    FrmMessage.ShowModal("没有找到功能模块!在线客服\n请您卸载投标管家后重新安装.");
                }
            }
            else
            {
                // For other plugins the pressed button keeps the clicked background and every
                // other button loses it before the plugin is opened.
                foreach (BaseCtrlClass btmp in ctrlP.ListBt)
                {
                    if (btmp is Ctrl_Button)
                    {
                        if (btmp.State == ControlState.ControlDown)
                        {
                            btmp.BackImage = Resources.btnclick;
                        }
                        else
                        {
                            btmp.BackImage = null;
                        }
                    }
                }
                // Clicking the button of the plugin already shown only refreshes highlights; only
                // embedded plugins are remembered as current.
                if (this.lastPluginObject != plugin)
                {
                    mainFrmControl.OpenPlugin(plugin, _membership);
                }

                if (plugin.IsEmbed)
                {
                    this.lastPluginObject = plugin;
                }

                this.pnlMain.Focus();
            }
        }

        /// <summary>
        /// 按钮-鼠标_mouseleave
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctrlBtnNew_MouseLeave(object sender, EventArgs e)
        {
            Ctrl_Button ctrl = (Ctrl_Button)sender;
            // On leave a pressed button returns to the clicked background and any other to none,
            // undoing the hover image set on enter.
            if (ctrl.State == ControlState.ControlDown)
                ctrl.BackImage = Resources.btnclick;
            else
                ctrl.BackImage = null;
        }

        private void ctrlBtnNew_MouseEnter(object sender, EventArgs e)
        {
            Ctrl_Button ctrl = (Ctrl_Button)sender;
            ctrl.BackImage = Resources.btnmove;
        }

        /// <summary>
        /// 根据接收到的广播消息，动态获取按钮，响应click事件
        /// </summary>
        /// <param name="broadcastMsg"></param>
        public void ctrlHeaderClick(BroadcastMsg broadcastMsg)
        {
            // Data names the target plugin. For the message center, the first jump only clicks the
            // message icon and then falls through to the button search below; later jumps click
            // the icon, send action_refreshData to the message-center plugin and return.
            if (broadcastMsg.Data.Equals(Consts.MessageCenterName))
            {
                if (isFirstLaunchMessageCenter)
                {
                    isFirstLaunchMessageCenter = false;
                    this.ctrlimgMessage.OnClick();
                }
                else
                {
                    this.ctrlimgMessage.OnClick();
                    for (int i = 0; i < SmartPluginLoader.PluginCount; i++)
                    {
                        ISmartPlugin plugin = SmartPluginLoader.PluginList[i];
                        if (plugin.AppId.Equals(Consts.MessageCenterName))
                        {
                            BroadcastMsg tempMsg = new BroadcastMsg();
                            tempMsg.AccepterName = plugin.AppId;
                            tempMsg.Action = "action_refreshData";
                            plugin.ReceiveBroadcast(tempMsg);
                        }
                    }
                    return;
                }
            }

            // Otherwise the first top button whose plugin AppId, trimmed, equals Data is clicked
            // and the jump, with Data and Extras, is forwarded to that plugin.
            foreach (BaseCtrlClass baseCt in ctrlP.ListBt)
            {
                if (baseCt is Ctrl_Button)
                {
                    Ctrl_Button tempCtrl = (Ctrl_Button)baseCt;
                    ISmartPlugin onePlugin = (ISmartPlugin)tempCtrl.Tag;
                    if (onePlugin != null && onePlugin.AppId.Trim().Equals(broadcastMsg.Data))
                    {
                        tempCtrl.OnClick();
                        BroadcastMsg pluginMsg = new BroadcastMsg();
                        pluginMsg.AccepterName = onePlugin.AppId;
                        pluginMsg.Action = "jump";
                        pluginMsg.Data = broadcastMsg.Data;
                        pluginMsg.Extras = broadcastMsg.Extras;
                        onePlugin.ReceiveBroadcast(pluginMsg);
                        break;
                    }
                }
            }

        }

        private void LoginAndSetUI(string appName)
        {
            // Login path for plugin-requested logins: on success the current plugin becomes the
            // plugin whose AppId equals appName, the last one if several match, and it is opened.
            bool result = Consts.MembershipApp.MainLoginToRENTENO(this.Handle, DisplayModel.Resolution640x480_Login);

            if (result)
            {
                setUserActionUI(true);
                if (!SettingConfig.SystemConfigManager().GetIsOffLine())
                {
                    Consts.isOffLine = false;
                    setOnLineUI();
                    StartAsynchGetUserImage();
                }
                else// 每次运行投标管家时，把上一次登录状态的页面加载出来 
                {
                    Consts.isOffLine = true;
                    setOffLineUI();
                }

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
        /// Applies the logged-in UI without a dialog, for a login already completed elsewhere, and
        /// broadcasts it; the current plugin is not reopened.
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
            else// 每次运行投标管家时，把上一次登录状态的页面加载出来 
            {
                Consts.isOffLine = true;
                setOffLineUI();
            }

            LoggedOnBroadcast();
        }

        private void setOnLineUI()
        {
            this.ctrllblName.ForeColor = Color.White;
        }

        private void setOffLineUI()
        {
            // Offline styling greys the name only for non-guest accounts and always resets the
            // avatar to the default picture, since no photo is fetched offline.
            if (_membership.MembershipAccountInfo == null)
                return;

            if (!_membership.MembershipAccountInfo.LoginAccount.Equals("guest") &&
                !Consts.MembershipApp.MembershipAccountInfo.LoginAccount.StartsWith("guest_"))
                this.ctrllblName.ForeColor = Color.Gray;
            this.ctrlimgHeader.Image = Resources.body2;
        }

        /// <summary>
        /// 插件个数发生改变，插件被禁用或被删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void API_PluginsChanged(object sender, EventArgs e)
        {
            // A change in the plugin set rebuilds the buttons and reapplies the skin colour.
            LayoutPluginUI();
            FormMain_SkinChanged(this, new EventArgs());
        }

        void API_PluginSubMenuChanged(object sender, EventArgs e)
        {
            ISmartPlugin plugin = (ISmartPlugin)sender;
        }

        void API_SkinChange(object sender, System.EventArgs e)
        {
            PluginHostContext.API.PrimaryColor = this.SkinPrimaryColor;
        }

        /// <summary>
        /// 改变界面上登录按钮的状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void API_LoginStatusChangeByPlugin(object sender, EventArgs e)
        {
            // Rereads the offline setting, updates the shared flag and recolours the name to
            // match.
            Consts.isOffLine = SettingConfig.SystemConfigManager().GetIsOffLine();
            if (!Consts.isOffLine)
            {
                this.setOnLineUI();
            }
            else
            {
                this.setOffLineUI();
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
            BaseModel.User.UserInfo oldAccountInfo = Consts.MembershipApp.MembershipAccountInfo;

            bool result = false;
            // Switch-user path: shows the login dialog and, on success, updates the account UI,
            // reopens the current plugin and broadcasts the login.
            result = Consts.MembershipApp.MainLoginToRENTENO(this.Handle, DisplayModel.Resolution640x480_Login);
            if (result)
            {
                setUserActionUI(true);
                if (!SettingConfig.SystemConfigManager().GetIsOffLine())
                {
                    Consts.isOffLine = false;
                    setOnLineUI();
                    StartAsynchGetUserImage();
                }
                else// 每次运行投标管家时，把上一次登录状态的页面加载出来 
                {
                    Consts.isOffLine = true;
                    setOffLineUI();
                }
                mainFrmControl.OpenPlugin(lastPluginObject, _membership);

                pnlMain.Focus();

                LoggedOnBroadcast();
            }
        }

        private const int WM_COPYDATA = 0x4A;//扩展数据通道消息
        private const int WParam_RUN = 0;//启动软件
        [DllImport("user32", EntryPoint = "ChangeWindowMessageFilter")]
        public static extern bool ChangeWindowMessageFilter(uint msg, ChangeWindowMessageFilterFlags flags);

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Values 1 and 2 are passed to ChangeWindowMessageFilter to add a message to, or remove it
        /// from, the allowed list.
        /// </summary>
        public enum ChangeWindowMessageFilterFlags : uint
        {
            Add = 1,
            Remove = 2
        }

        #region private method


        private static void CloseMainProcess()
        {
            // Kills every running NetUpgrade process before terminating this process with its
            // current exit code.
            Process[] upgradeProcess = Process.GetProcessesByName("NetUpgrade");
            foreach (Process p in upgradeProcess)
            {
                p.Kill();
            }

            //退出本程序
            try
            {
                Environment.Exit(Environment.ExitCode);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
            }
        }

        private void ShowIconImg()
        {
            // Sends message 0x80 to this window twice: first with wParam 0 and a blank icon of the
            // system small-icon size, then with wParam 1 and the form's icon.
            Bitmap emptyIcon = new Bitmap(SystemInformation.SmallIconSize.Width, SystemInformation.SmallIconSize.Height);
            SendMessage(this.Handle, 0x80, IntPtr.Zero, emptyIcon.GetHicon());
            SendMessage(this.Handle, 0x80, new IntPtr(1), this.Icon.Handle);
        }

        #endregion

        #region 异步加载

        private void AsyncLoadData(ref LoaderObject loaderObject)
        {
            // Runs on a loader thread: Pool1 downloads the avatar, Pool2 uploads the chosen photo,
            // Pool3 runs the history-based login and Pool4 records an activity; any other pool
            // does nothing.
            switch (loaderObject.Pool)
            {
                case LoaderPool.Pool1:
                    loaderObject.Data = AsynchGetUserImage();
                    break;
                case LoaderPool.Pool2:
                    loaderObject.Data = AsynchSetUserImage();
                    break;
                case LoaderPool.Pool3:
                    AsyncDefaultLogin(loaderObject.Obj);
                    break;
                case LoaderPool.Pool4:
                    AsyncAppActivityLog(loaderObject.Obj);
                    break;
            }
        }

        /// <summary>
        /// 记录程序启动、退出等活动
        /// </summary>
        /// <param name="obj"></param>
        private void AsyncAppActivityLog(object obj)
        {
            try
            {
                // Nothing is recorded offline or when no activity name is given; failures are
                // logged and never reach the caller.
                if (Consts.isOffLine)
                    return;
                if (obj == null)
                    return;
                string msg = "";
                Membership.Membership.MembershipProvider.AppActivityLog(obj.ToString(), "", ref msg);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
            }
        }

        /// <summary>
        /// The activity name travels in Obj and is read back by AsyncAppActivityLog.
        /// </summary>
        private void StartAsyncAppActivityLog(string activity)
        {
            LoaderObject loaderObject = new LoaderObject();
            loaderObject.Pool = LoaderPool.Pool4;
            loaderObject.Obj = activity;
            _asynchLoader.Start(loaderObject);
        }

        /// <summary>
        /// 获取用户头像
        /// </summary>
        /// <returns></returns>
        private string AsynchGetUserImage()
        {
            // Offline, nothing is fetched and the avatar is left as is; online, the logo is
            // requested with the provider's current login name, password and access token, and a
            // null result shows the default picture.
            if (Consts.isOffLine)
            {
                return "";
            }
            else
            {
                string msg = "";
                Image logo = Membership.Membership.MembershipProvider.GetUserLogo(Membership.Membership.MembershipProvider.LoginAccount.LoginAccount, Membership.Membership.MembershipProvider.LoginAccount.LoginAccountPassword, Membership.Membership.MembershipProvider.LoginAccount.AccessToken, ref msg);
                if (logo != null)
                {
                    ctrlimgHeader.Image = new Bitmap(logo);
                }
                else
                {
                    ctrlimgHeader.Image = Resources.body2;
                }
                return "";
            }
        }

        /// <summary>
        /// 上传用户头像
        /// </summary>
        /// <returns></returns>
        private bool AsynchSetUserImage()
        {
            string msg = "";
            bool result = false;
            Bitmap photo = (Bitmap)ctrlimgHeader.Image;
            MemoryStream ms = new MemoryStream();
            photo.Save(ms, ImageFormat.Bmp);
            byte[] buffer = ms.GetBuffer();
            ms.Close();
            // SetUserLogo receives the file path kept by SetUserPhoto; its result flag becomes the
            // job's Data for AsynchSetUserImageComplete.
            result = Membership.Membership.MembershipProvider.SetUserLogo(Membership.Membership.MembershipProvider.LoginAccount.LoginAccount, Membership.Membership.MembershipProvider.LoginAccount.LoginAccountPassword, Membership.Membership.MembershipProvider.LoginAccount.AccessToken, ImageFilePath, ref msg);
            return result;
        }

        private void AsynchLoadDataComplete(ref LoaderObject loaderObject)
        {
            // Only Pool2 and Pool3 have completion steps: a successful upload shows the new photo,
            // and a finished history login sets the logged-in status for non-guest accounts,
            // compared case-insensitively, before updating the account UI.
            switch (loaderObject.Pool)
            {
                case LoaderPool.Pool2:
                    AsynchSetUserImageComplete(ref loaderObject);
                    break;
                case LoaderPool.Pool3:
                    Membership.IMemberShip membership = (Membership.IMemberShip)loaderObject.Obj;
                    if (membership.LoginAccount != null &&
                        membership.LoginAccount.LoginAccount != null &&
                        !membership.LoginAccount.LoginAccount.Equals("guest", StringComparison.CurrentCultureIgnoreCase))
                    {
                        PluginHostContext.API.AccountStatus = SmartPluginLoginStatus.LoginedToRenteno;
                    }
                    SetAccountInfoUI((Membership.IMemberShip)loaderObject.Obj);
                    break;
            }
        }

        private void AsynchSetUserImageComplete(ref LoaderObject loaderObject)
        {
            try
            {
                if (loaderObject == null)
                    return;
                // Data holds the upload result; the new photo replaces the header image only when
                // it is true, and conversion errors are logged.
                bool result = Convert.ToBoolean(loaderObject.Data);
                if (result)
                {
                    ctrlimgHeader.Image = _userPhoto;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
            }
        }

        private void StartAsynchGetUserImage()
        {
            // Pool1 needs no Obj; the download reads its credentials from the membership provider.
            LoaderObject loaderObject = new LoaderObject();
            loaderObject.Pool = LoaderPool.Pool1;
            _asynchLoader.Start(loaderObject);
        }

        private void StartAsynchSetUserImage()
        {
            LoaderObject loaderObject = new LoaderObject();
            loaderObject.Pool = LoaderPool.Pool2;
            _asynchLoader.Start(loaderObject);
        }

        #endregion

        #region 菜单事件

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ReLogin();
        }

        private void sysMenuModifyPwd_Click(object sender, EventArgs e)
        {
            FrmModifyPwdToRENTENO frmModifyPwd = new FrmModifyPwdToRENTENO(_membership);
            frmModifyPwd.ShowDialog();
        }

        private void FormMain_SkinChangedEvent(AbstructSkinImage skinInfo)
        {
            PluginHostContext.API.PrimaryColor = this.SkinPrimaryColor;
            PluginHostContext.API.OnSkinChange(new EventArgs());
            API_SkinChange(this, new EventArgs());
        }

        /// <summary>
        /// 接收其他进程通过 WM_COPYDATA 发送的启动软件或插件消息
        /// </summary>
        /// <param name="m"></param>
        protected override void DefWndProc(ref System.Windows.Forms.Message m)
        {
            // Handles WM_COPYDATA sent by other processes; any other message, and WM_COPYDATA with
            // a wParam other than WParam_RUN, goes to the base handler.
            switch (m.Msg)
            {
                case WM_COPYDATA:
                    try
                    {
                        switch (m.WParam.ToInt32())
                        {
                            case WParam_RUN:
                                WindowsMessageItem msgItem = new WindowsMessageItem();
                                Type type = msgItem.GetType();
                                // The lParam points to a structure marshalled into
                                // WindowsMessageItem; its lpData string carries
                                // code|args|name|action.
                                msgItem = (WindowsMessageItem)m.GetLParam(type);
                                string data = msgItem.lpData;
                                string[] param = data.Split('|');
                                string plugincode = "";
                                string args = "";
                                string pluginname = "";
                                string action = "";
                                if (param.Length >= 1) plugincode = param[0];
                                if (param.Length >= 2) args = param[1];
                                if (param.Length >= 3) pluginname = param[2];
                                if (param.Length >= 4) action = param[3];
                                // Example: abc|--x|Tool|runsoft starts plugin abc with --x, while
                                // abc|refresh|Tool|sendmessage sends refresh as a broadcast action
                                // to abc; a blank code or any other action does nothing.
                                if (action.Trim().Equals("runsoft"))
                                {
                                    if (!plugincode.Trim().Equals(string.Empty))
                                        RunSoft(plugincode, args, pluginname);
                                }
                                else if (action.Trim().Equals("sendmessage"))
                                {
                                    if (!plugincode.Trim().Equals(string.Empty))
                                        SendMessageToPlugin(plugincode, args, pluginname);
                                }
                                break;
                            default:
                                base.DefWndProc(ref m);
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors from a malformed message are logged, and the message is treated
                        // as handled.
                        LogHelper.WriteLog("异常", ex);
                    }
                    break;
                default:
                    base.DefWndProc(ref m);
                    break;
            }
        }

        /// <summary>
        /// 向指定插件发送消息
        /// </summary>
        /// <param name="plugincode"></param>
        /// <param name="args"></param>
        /// <param name="pluginname"></param>
        private void SendMessageToPlugin(string plugincode, string args, string pluginname)
        {
            LogHelper.WriteLog(string.Format("plugincode:{0},args:{1},pluginname:{2}", plugincode, args, pluginname));

            bool correctPlug = false;
            for (int i = 0; i < SmartPluginLoader.PluginCount; i++)
            {
                ISmartPlugin plugin = SmartPluginLoader.PluginList[i];
                // Matching works as in RunSoft, the lower-cased code against AppId with the first
                // match only; args becomes the broadcast Action.
                if (plugincode.ToLower().Equals(plugin.AppId))
                {
                    correctPlug = true;
                    BroadcastMsg broadcastMsg = new BroadcastMsg();
                    broadcastMsg.AccepterName = plugin.AppId;
                    broadcastMsg.Action = args;
                    plugin.ReceiveBroadcast(broadcastMsg);
                    break;
                }
            }
            if (!correctPlug)
            {
                string name = "没有找到功能模块!{0}\n请您卸载投标管家后重新安装.";
                Consts.GetLangHelperInstance().GetValueByKey("msg_NoFoundModule", ref name);
                string tip = string.Format(name, pluginname);
                FrmMessage.ShowModal(tip);
            }
        }

        private void sysMenuInvoice_Click(object sender, EventArgs e)
        {
            // Opens the invoice dialog for the membership's LoginAccount; the menu item is enabled
            // only after login and starts hidden.
            FrmUserInvoice frmUserInvoice = new FrmUserInvoice(_membership.LoginAccount);
            frmUserInvoice.ShowDialog();
        }

        private void systemMainMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Re-evaluated each time the menu opens, so a changed setting shows or hides the
            // password item without restarting.
            sysMenuModifyPwd.Visible = SettingConfig.SystemConfigManager().GetAppSettingsIsAllowModiPwd();
        }

        private void miLoginout_Click(object sender, EventArgs e)
        {
        }

        private void 设置头像ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetUserPhoto();
        }

        private void sysmenuBidManagerGuide_Click(object sender, EventArgs e)
        {
            // Unlike the first-run prompt in Load, this opens the guide on demand and shows a
            // message when the file is missing.
            string helpFilePath = System.Windows.Forms.Application.StartupPath + "\\bidManagerGuide\\index.html";
            if (File.Exists(helpFilePath))
            {
                try
                {
                    if (File.Exists(helpFilePath))
                    {
                        Process.Start(helpFilePath);
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message);
                }
            }
            else
            {
                string name = "指引文件不存在或已被删除！";
                Consts.GetLangHelperInstance().GetValueByKey("msg_NoFoundGuidFile", ref name);
                FrmMessage.ShowModal(name);
            }
        }

        /// <summary>
        /// 保存登录参数
        /// </summary>
        private static void SaveLoginParam()
        {
            // With QR login enabled, a non-password login marks the session authenticated, while a
            // password login saves its parameters and marks it not authenticated; with QR login
            // disabled any present account marks it authenticated. Nothing happens without account
            // info.
            bool isUseQRCode = SettingConfig.SystemConfigManager().GetIsUserQRCode();
            if (isUseQRCode)
            {
                if (Consts.MembershipApp != null && Consts.MembershipApp.MembershipAccountInfo != null)
                {
                    if (Consts.MembershipApp.MembershipAccountInfo.UserLoginMode != UserLoginMode.Password)
                    {
                        AuthenticationHelper.SetIsAuthenticated(true);
                    }
                    else
                    {
                        AuthenticationHelper.SavePasswordLoginParam(Consts.MembershipApp.MembershipAccountInfo);
                        AuthenticationHelper.SetIsAuthenticated(false);
                    }
                }
            }
            else
            {
                if (Consts.MembershipApp != null && Consts.MembershipApp.MembershipAccountInfo != null)
                {
                    AuthenticationHelper.SetIsAuthenticated(true);
                }
            }
        }

        #endregion

        #region .ctor

        public FrmMain()
        {
            // Order matters: the menus must exist before texts are localized, the top-bar controls
            // before InitAccountInfo touches them, and the loader before any asynchronous job;
            // Initialize follows InitAccountInfo so the controller receives the membership.
            InitializeComponent();
            InitializeUIResContext();
            string appName = "投标管家";
            Consts.GetLangHelperInstance().GetValueByKey("AppName", ref appName);
            Application.ApplicationName = appName;
            string title = Application.ApplicationName;
            this.Text = title;
            systemNotifyIcon.Text = title;
            InitTopPanel();
            _asynchLoader = new AsynchLoader();
            _asynchLoader.InvokeParameterizedMethod += new AsynchLoader.ParameterizedThreadHandler(AsyncLoadData);
            _asynchLoader.InvokeParameterizedMethodCompleted += new AsynchLoader.ParameterizedThreadHandler(AsynchLoadDataComplete);
            _asynchLoader.ParentControl = this;
            InitAccountInfo();
            // The shared offline flag is set from settings only after InitAccountInfo, so
            // AutoLogin saw whatever value it held before.
            if (!SettingConfig.SystemConfigManager().GetIsOffLine())
            {
                Consts.isOffLine = false;
            }
            else
            {
                Consts.isOffLine = true;
            }
            Initialize();
            this.WindowState = FormWindowState.Maximized;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The tray icon is hidden before disposal so it is removed from the notification
                // area rather than lingering until the pointer passes over it.
                systemNotifyIcon.Visible = false;
                systemNotifyIcon.Dispose();
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region InitializeComponent

        /// <summary>
        /// Creates the tray icon and the three context menus, the top panel and the filling panel
        /// that hosts pnlMain, and wires the form events; several tray and main menu items start
        /// hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.myPanel1 = new SkinForm.MyPanel();
            this.systemNotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.systemNotifyMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.sysNotifyMenu_ShowMainForm = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.sysNotifyMenu_Options = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmfeedBack = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.sysNotifyMenu_CheckUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.sysNotifyMenu_About = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.sysNotifyMenu_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.sysMenuOption = new System.Windows.Forms.ToolStripMenuItem();
            this.sysMenuCheckUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.sysMenuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.sysMenuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.systemMainMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.sysMenuChangeUser = new System.Windows.Forms.ToolStripMenuItem();
            this.sysMenuModifyPwd = new System.Windows.Forms.ToolStripMenuItem();
            this.sysMenuInvoice = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.sysmenuBidManagerGuide = new System.Windows.Forms.ToolStripMenuItem();
            this.sysmenuFeedback = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlCtlMain = new Comm.Controls.VCL.PanelEx();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.cmsUser = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miSetUserLogo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.miLoginAnother = new System.Windows.Forms.ToolStripMenuItem();
            this.miLoginout = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenfeedback = new System.Windows.Forms.ToolStripMenuItem();
            this.systemNotifyMenuStrip.SuspendLayout();
            this.systemMainMenuStrip.SuspendLayout();
            this.pnlCtlMain.SuspendLayout();
            this.cmsUser.SuspendLayout();
            this.SuspendLayout();
            // 
            // myPanel1
            // 
            this.myPanel1.BackColor = System.Drawing.Color.Transparent;
            this.myPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.myPanel1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myPanel1.Location = new System.Drawing.Point(1, 30);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(1198, 75);
            this.myPanel1.TabIndex = 33;
            // 
            // systemNotifyIcon
            // 
            this.systemNotifyIcon.ContextMenuStrip = this.systemNotifyMenuStrip;
            this.systemNotifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("systemNotifyIcon.Icon")));
            this.systemNotifyIcon.Visible = true;
            this.systemNotifyIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.systemNotifyIcon_MouseClick);
            // 
            // systemNotifyMenuStrip
            // 
            this.systemNotifyMenuStrip.BackColor = System.Drawing.SystemColors.Control;
            this.systemNotifyMenuStrip.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.systemNotifyMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sysNotifyMenu_ShowMainForm,
            this.toolStripSeparator2,
            this.sysNotifyMenu_Options,
            this.toolStripSeparator1,
            this.tsmfeedBack,
            this.sysNotifyMenu_CheckUpdate,
            this.toolStripMenuItem2,
            this.sysNotifyMenu_About,
            this.toolStripSeparator4,
            this.sysNotifyMenu_Exit});
            this.systemNotifyMenuStrip.Name = "systemNotifyMenuStrip";
            this.systemNotifyMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.systemNotifyMenuStrip.Size = new System.Drawing.Size(157, 160);
            // 
            // sysNotifyMenu_ShowMainForm
            // 
            this.sysNotifyMenu_ShowMainForm.Name = "sysNotifyMenu_ShowMainForm";
            this.sysNotifyMenu_ShowMainForm.Size = new System.Drawing.Size(156, 22);
            this.sysNotifyMenu_ShowMainForm.Text = "显示主界面(&M)";
            this.sysNotifyMenu_ShowMainForm.Click += new System.EventHandler(this.Show_MainForm_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(153, 6);
            this.toolStripSeparator2.Visible = false;
            // 
            // sysNotifyMenu_Options
            // 
            this.sysNotifyMenu_Options.Name = "sysNotifyMenu_Options";
            this.sysNotifyMenu_Options.Size = new System.Drawing.Size(156, 22);
            this.sysNotifyMenu_Options.Text = "选项(&O)";
            this.sysNotifyMenu_Options.Visible = false;
            this.sysNotifyMenu_Options.Click += new System.EventHandler(this.Options_Application_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(153, 6);
            this.toolStripSeparator1.Visible = false;
            // 
            // tsmfeedBack
            // 
            this.tsmfeedBack.Name = "tsmfeedBack";
            this.tsmfeedBack.Size = new System.Drawing.Size(156, 22);
            this.tsmfeedBack.Text = "问题反馈";
            this.tsmfeedBack.Click += new System.EventHandler(this.tsmfeedBack_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(153, 6);
            // 
            // sysNotifyMenu_CheckUpdate
            // 
            this.sysNotifyMenu_CheckUpdate.Name = "sysNotifyMenu_CheckUpdate";
            this.sysNotifyMenu_CheckUpdate.Size = new System.Drawing.Size(156, 22);
            this.sysNotifyMenu_CheckUpdate.Text = "检查更新(&K)";
            this.sysNotifyMenu_CheckUpdate.Visible = false;
            this.sysNotifyMenu_CheckUpdate.Click += new System.EventHandler(this.CheckUpdate_Application_Click);
            // 
            // sysNotifyMenu_About
            // 
            this.sysNotifyMenu_About.Name = "sysNotifyMenu_About";
            this.sysNotifyMenu_About.Size = new System.Drawing.Size(156, 22);
            this.sysNotifyMenu_About.Text = "关于(A)";
            this.sysNotifyMenu_About.Visible = false;
            this.sysNotifyMenu_About.Click += new System.EventHandler(this.About_Application_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(153, 6);
            // 
            // sysNotifyMenu_Exit
            // 
            this.sysNotifyMenu_Exit.Name = "sysNotifyMenu_Exit";
            this.sysNotifyMenu_Exit.Size = new System.Drawing.Size(156, 22);
            this.sysNotifyMenu_Exit.Text = "退出(&X)";
            this.sysNotifyMenu_Exit.Click += new System.EventHandler(this.Exit_Application_Click);
            // 
            // sysMenuOption
            // 
            this.sysMenuOption.Name = "sysMenuOption";
            this.sysMenuOption.Size = new System.Drawing.Size(152, 22);
            this.sysMenuOption.Text = "选项(&O)";
            this.sysMenuOption.Click += new System.EventHandler(this.Options_Application_Click);
            // 
            // sysMenuCheckUpdate
            // 
            this.sysMenuCheckUpdate.Name = "sysMenuCheckUpdate";
            this.sysMenuCheckUpdate.Size = new System.Drawing.Size(152, 22);
            this.sysMenuCheckUpdate.Text = "检查更新(&K)";
            this.sysMenuCheckUpdate.Click += new System.EventHandler(this.CheckUpdate_Application_Click);
            // 
            // sysMenuHelp
            // 
            this.sysMenuHelp.Name = "sysMenuHelp";
            this.sysMenuHelp.Size = new System.Drawing.Size(152, 22);
            this.sysMenuHelp.Text = "帮助(&H)";
            this.sysMenuHelp.Visible = false;
            this.sysMenuHelp.Click += new System.EventHandler(this.Help_Application_Click);
            // 
            // sysMenuAbout
            // 
            this.sysMenuAbout.Name = "sysMenuAbout";
            this.sysMenuAbout.Size = new System.Drawing.Size(152, 22);
            this.sysMenuAbout.Text = "关于(&A)";
            this.sysMenuAbout.Click += new System.EventHandler(this.About_Application_Click);
            // 
            // systemMainMenuStrip
            // 
            this.systemMainMenuStrip.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.systemMainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sysMenuOption,
            this.toolStripSeparator3,
            this.sysMenuChangeUser,
            this.sysMenuModifyPwd,
            this.sysMenuInvoice,
            this.toolStripSeparator5,
            this.sysMenuCheckUpdate,
            this.toolStripMenuItem4,
            this.sysmenuBidManagerGuide,
            this.ToolStripMenfeedback,
            this.sysmenuFeedback,
            this.sysMenuHelp,
            this.sysMenuAbout});
            this.systemMainMenuStrip.Name = "systemNotifyMenuStrip";
            this.systemMainMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.systemMainMenuStrip.Size = new System.Drawing.Size(149, 242);
            this.systemMainMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.systemMainMenuStrip_Opening);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(149, 6);
            // 
            // sysMenuChangeUser
            // 
            this.sysMenuChangeUser.Name = "sysMenuChangeUser";
            this.sysMenuChangeUser.Size = new System.Drawing.Size(152, 22);
            this.sysMenuChangeUser.Text = "切换用户(&C)";
            this.sysMenuChangeUser.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // sysMenuModifyPwd
            // 
            this.sysMenuModifyPwd.Name = "sysMenuModifyPwd";
            this.sysMenuModifyPwd.Size = new System.Drawing.Size(152, 22);
            this.sysMenuModifyPwd.Text = "修改密码(&M)";
            this.sysMenuModifyPwd.Click += new System.EventHandler(this.sysMenuModifyPwd_Click);
            // 
            // sysMenuInvoice
            // 
            this.sysMenuInvoice.Name = "sysMenuInvoice";
            this.sysMenuInvoice.Size = new System.Drawing.Size(152, 22);
            this.sysMenuInvoice.Text = "发票信息";
            this.sysMenuInvoice.Visible = false;
            this.sysMenuInvoice.Click += new System.EventHandler(this.sysMenuInvoice_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(149, 6);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(149, 6);
            // 
            // sysmenuBidManagerGuide
            // 
            this.sysmenuBidManagerGuide.Name = "sysmenuBidManagerGuide";
            this.sysmenuBidManagerGuide.Size = new System.Drawing.Size(152, 22);
            this.sysmenuBidManagerGuide.Text = "投标管家指引";
            this.sysmenuBidManagerGuide.Click += new System.EventHandler(this.sysmenuBidManagerGuide_Click);
            // 
            // sysmenuFeedback
            // 
            this.sysmenuFeedback.Name = "sysmenuFeedback";
            this.sysmenuFeedback.Size = new System.Drawing.Size(152, 22);
            this.sysmenuFeedback.Text = "用户反馈";
            this.sysmenuFeedback.Visible = false;
            this.sysmenuFeedback.Click += new System.EventHandler(this.sysmenuFeedback_Click);
            // 
            // pnlCtlMain
            // 
            tBorderRenderStyle1.LineColor = System.Drawing.Color.Black;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlCtlMain.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlCtlMain.Controls.Add(this.pnlMain);
            this.pnlCtlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCtlMain.Location = new System.Drawing.Point(1, 105);
            this.pnlCtlMain.Name = "pnlCtlMain";
            this.pnlCtlMain.Size = new System.Drawing.Size(1198, 553);
            this.pnlCtlMain.TabIndex = 5;
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.SystemColors.ControlLight;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.ForeColor = System.Drawing.Color.Black;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1198, 553);
            this.pnlMain.TabIndex = 5;
            this.pnlMain.Click += new System.EventHandler(this.lblName_Click);
            // 
            // cmsUser
            // 
            this.cmsUser.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmsUser.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miSetUserLogo,
            this.toolStripMenuItem1,
            this.miLoginAnother,
            this.miLoginout});
            this.cmsUser.Name = "cmsUser";
            this.cmsUser.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.cmsUser.Size = new System.Drawing.Size(125, 76);
            // 
            // miSetUserLogo
            // 
            this.miSetUserLogo.Name = "miSetUserLogo";
            this.miSetUserLogo.Size = new System.Drawing.Size(124, 22);
            this.miSetUserLogo.Text = "设置头像";
            this.miSetUserLogo.Click += new System.EventHandler(this.设置头像ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(121, 6);
            // 
            // miLoginAnother
            // 
            this.miLoginAnother.Name = "miLoginAnother";
            this.miLoginAnother.Size = new System.Drawing.Size(124, 22);
            this.miLoginAnother.Text = "切换用户";
            this.miLoginAnother.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // miLoginout
            // 
            this.miLoginout.Name = "miLoginout";
            this.miLoginout.Size = new System.Drawing.Size(124, 22);
            this.miLoginout.Text = "注销";
            this.miLoginout.Visible = false;
            this.miLoginout.Click += new System.EventHandler(this.miLoginout_Click);
            // 
            // ToolStripMenfeedback
            // 
            this.ToolStripMenfeedback.Name = "ToolStripMenfeedback";
            this.ToolStripMenfeedback.Size = new System.Drawing.Size(148, 22);
            this.ToolStripMenfeedback.Text = "问题反馈";
            this.ToolStripMenfeedback.Click += new System.EventHandler(this.tsmfeedBack_Click);
            // 
            // FrmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1200, 660);
            this.Controls.Add(this.pnlCtlMain);
            this.Controls.Add(this.myPanel1);
            this.ForeColor = System.Drawing.Color.Transparent;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.MinimumSize = new System.Drawing.Size(900, 600);
            this.Name = "FrmMain";
            this.RoundStyle = SkinForm.BaseClass.RoundStyle.None;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.SkinChangedEvent += new SkinForm.FormUI.FrmSkin.DelSkinChanged(this.FormMain_SkinChangedEvent);
            this.ToolsClick += new System.EventHandler(this.FormMain_OptionButtonClick);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new System.EventHandler(this.MainForm1_Load);
            this.systemNotifyMenuStrip.ResumeLayout(false);
            this.systemMainMenuStrip.ResumeLayout(false);
            this.pnlCtlMain.ResumeLayout(false);
            this.cmsUser.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
