/*
 * Builds and runs the borderless main window of a desktop helper that lives in the system tray.
 * The constructor runs setup in a fixed order: it reads the configured display name, builds the
 * designer controls, decrypts a UI-control profile into a shared static, appends the version to
 * the title label, registers the executable with the firewall, loads the startup user control into
 * parent_panel, subscribes to the QR-sign image event, patches the window style and checks TLS
 * registry settings. The tray icon's menu drives update checks, About, show, hide and exit. The
 * 30-pixel top row acts as a custom title bar that the mouse handlers let the user drag.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using PriveDor;
using PriveDor.Utils;
using TalreRex.Controls;
using TalreRex.Entities;
using TalreRex.Utils;
using WxUtil = TalreRex.Utils.WxUtil;

namespace TalreRex
{
    /// <summary>
    /// 基础框架
    /// 用于其他定义以及主体框架搭建.
    /// </summary>
    public class UTC_MainForm : Form
    {
        /// <summary>
        /// Static display name used in the exit prompt, the About dialog and log lines; ReadEXEName
        /// replaces this default when a non-empty DaemonName is configured.
        /// </summary>
        public static string UTCName = "优泰电子签章辅助控件";
        /// <summary>
        /// Gates ExitTalreRex and the display methods; the constructor sets it true before any of
        /// them can run.
        /// </summary>
        private bool LaunchDaemon;

        /// <summary>
        /// Static handle to the tray icon: the field starts as a fresh NotifyIcon, and the
        /// constructor swaps in the designer-built Mini_NotifyIcon.
        /// </summary>
        internal static NotifyIcon mini_noti = new NotifyIcon();
        public delegate void ChangePic(string imgdata);
        public event ChangePic changePic_event;

        /// <summary>
        /// Key passed to Rc4Decrypt in MyUIList.
        /// </summary>
        private string Rc4Key = "RC4_KEY_PLACEHOLDER";

        /// <summary>
        /// ReadEXEName runs before InitializeComponent, and NetFW runs after it so the form's Text
        /// is already set; SetForm reads this.Handle, so it must follow InitializeComponent.
        /// </summary>
        public UTC_MainForm()
        {
            ReadEXEName();//更改exe名字
            InitializeComponent();
            LaunchDaemon = true;
            mini_noti = Mini_NotifyIcon;

            MyUIList();
            DispalyVersion();
            NetFW();

            parent_panel.Controls.Clear();
            UC_CHKeyInfos uc_startup = new UC_CHKeyInfos();
            parent_panel.Controls.Add(uc_startup);
            UC_inter_QRSign.myClickImgDis += MyLoginWX;

            SetForm();
            CheckTLS();
        }

        /// <summary>
        /// 产品过期时（试用期满）对每个请求弹出的提示
        /// </summary>
        internal static void PopOutTime()
        {
            // Modal and static, so it can be called without a form instance; the using block
            // disposes the popup once ShowDialog returns.
            using (UTCTIP.UTCCodePop pop = new UTCTIP.UTCCodePop())
            {
                pop.label1.Text = "提示";
                pop.label3.Text = "您的产品已经过期\r\n请联系服务QQ100000000进行升级签章工具";
                pop.ShowDialog();
            }
        }

        private void CheckTLS()
        {
            // The restart prompt appears only when WriteTlsReg reports true; a false result is
            // silent.
            if (TalreRex.Utils.MainForm_Utils.WriteTlsReg())
            {
                MessageBox.Show("您的电脑修改了必要项，请重启您的计算机以不影响后续使用");
            }
        }

        /// <summary>
        /// 使无边框窗体支持从任务栏最小化
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetWindowLong", CharSet = CharSet.Auto)]
        public static extern int GetWindowLong(HandleRef hWnd, int nIndex);

        /// <summary>
        /// Paired with GetWindowLong: SetForm reads the GWL_STYLE bits, ORs in flags, and writes
        /// them back.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetWindowLong", CharSet = CharSet.Auto)]
        public static extern IntPtr SetWindowLong(HandleRef hWnd, int nIndex, int dwNewLong);

        /// <summary>
        /// ORs the new flags into the existing style instead of replacing it, so every bit the
        /// window already has is kept; the two flags give the borderless form a system menu and
        /// taskbar minimize.
        /// </summary>
        public void SetForm()
        {
            const int GWL_STYLE = -16;
            const int WS_SYSMENU = 0X80000;   //系统菜单
            const int WS_MINIMIZEBOX = 0X20000;   //最小化按钮

            // user32 is Windows only: elsewhere the window keeps the style CreateParams gives it.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                return;
            }
            int style = GetWindowLong(new HandleRef(this, this.Handle), GWL_STYLE);
            SetWindowLong(new HandleRef(this, this.Handle), GWL_STYLE, style | WS_SYSMENU | WS_MINIMIZEBOX);
        }
        /// <summary>
        /// 允许点击任务栏图标最小化
        /// </summary>
        protected override CreateParams CreateParams
        {
            // Adds the minimize-box bit at window creation; SetForm adds it again on the live
            // handle, together with WS_SYSMENU.
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style |= 0x20000;  // WS_MINIMIZEBOX
                return cp;
            }
        }

        /// <summary>
        /// If reading the setting throws, the error is logged and the default UTCName stays; an
        /// empty value also leaves the default.
        /// </summary>
        private void ReadEXEName()
        {
            string ExeName = string.Empty;
            try
            {
                ExeName = PriveDor.PriveDor.Default.DaemonName;
            }
            catch (Exception ex)
            {
                Globals.logger.Error("读取配置：" + ex);
            }

            if (!string.IsNullOrEmpty(ExeName))
            {
                UTCName = ExeName;
            }
        }

        /// <summary>
        /// Runs the login only when ISWXLogin reports false, then loads the avatar only if OAuth
        /// holds a user with a non-empty head image URL.
        /// </summary>
        private void Login_ByWX()
        {
            if (!WxUtil.WXlogin.ISWXLogin())
            {
                WxUtil.WXlogin.LoginBpc(null);
                if (TalreRex.Utils.WxUtil.OAuth.L_AuthUser != null && TalreRex.Utils.WxUtil.OAuth.L_AuthUser.headimgurl != null && !string.IsNullOrEmpty(TalreRex.Utils.WxUtil.OAuth.L_AuthUser.headimgurl))
                {
                    UserLogIn_PicBox.Image = HttpRequest.CreatePostHttpResponse(TalreRex.Utils.WxUtil.OAuth.L_AuthUser.headimgurl);
                }
            }
        }

        /// <summary>
        /// 退出系统方法
        /// </summary>
        private void ExitTalreRex()
        {
            // When LaunchDaemon is false, no prompt is shown and TopMost is not touched.
            if (!LaunchDaemon)
            {
                return;
            }
            try
            {
                // Button2 (Cancel) is the default, so pressing Enter does not quit.
                DialogResult dr = MessageBox.Show("你确定要退出" + UTCName + "吗？", "退出", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.ServiceNotification);
                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    // The icon is hidden before Dispose so it does not linger in the tray, then
                    // the form closes and Application.Exit ends the message loop.
                    if (Mini_NotifyIcon.Visible == true)
                    {
                        Mini_NotifyIcon.Visible = false;
                    }
                    Mini_NotifyIcon.Dispose();
                    Close();
                    this.Dispose();
                    Application.Exit();
                    Globals.logger.Info(UTCName + "已经退出");
                }
            }
            catch (Exception ex)
            {
                Globals.logger.Error(ex.ToString());
            }
            // Runs whenever the guard passes, whether the user confirmed, cancelled or the try
            // block threw.
            TopMost = true;
        }

        private void Update_Daemon_Click(object sender, EventArgs e)
        {
            this.Chk_UTCUpdate();
        }

        /// <summary>
        /// Two independent try blocks: a failure while stopping or starting the updater is only
        /// logged, and the version comparison still runs.
        /// </summary>
        private void Chk_UTCUpdate()
        {
            UTChkUpdate chk = new UTChkUpdate();
            try
            {
                string restr = chk.killPRIDEVIOUpdate();
                Globals.logger.Error("结束进程:" + restr);
                // A result of "-2" skips startUpdate; any other string starts it.
                if (!restr.Equals("-2"))
                {
                    chk.startUpdate();
                }
            }
            catch (Exception ex)
            {
                Globals.logger.Error(ex);
            }
            try
            {
                
                 string xmlContent = chk.GetXmlContents();
                 UC_CHKey_Utils uc_util = new UC_CHKey_Utils();
                 string keyXml = uc_util.xmlUpdate();

                 string returnFunStr = string.Empty;
                 string versionStr = string.Empty;
                 // Compares the fetched XML with the locally built key XML; only a false result
                 // shows the already-up-to-date message, and a true result shows nothing here.
                 if (!chk.CanUpdate(xmlContent, keyXml, out returnFunStr, out versionStr))
                 {
                 MessageBox.Show("当前已经是最新版本");
                 }
                
            }
            catch (Exception ex)
            {
                Globals.logger.Error("升级：" + ex);
                MessageBox.Show("检测升级失败！");
            }
        }

        private void UTC_MainForm_Shown(object sender, EventArgs e)
        {
        }

        private void UTC_MainForm_Load(object sender, System.EventArgs e)
        {
        }


        /// <summary>
        /// 加入防火墙管理
        /// </summary>
        private void NetFW()
        {
            // Registers the current executable's path under the form's title; any failure is
            // logged and startup continues.
            try
            {
                Process thisProc = Process.GetCurrentProcess();
                FireWall.NetFwManager.NetFwAddApps(Text, thisProc.MainModule.FileName);
            }
            catch (Exception ex)
            {
                Globals.logger.Error("防火墙设置：" + ex);
            }
        }
        private void MyUIList()
        {
            try
            {

                // Takes the first value of the verInfo/UIList profile entry, RC4-decrypts it with
                // Rc4Key and deserializes the JSON into the shared static uc_ctrl; on failure the
                // error is logged and uc_ctrl keeps whatever it held before.
                Pridevio.Entities.UC_CtrlUI.uc_ctrl = Pridevio.Utils.JsonUtil.Deserialize<Pridevio.Entities.PRIDEVIO_UIControl>(Pridevio.Utils.EnDeUtil.Rc4Decrypt(TorbeRio.UTCEnDe.readProfile("verInfo", "UIList")[0], Rc4Key));
            }
            catch (Exception ex)
            {
                Globals.logger.Error(ex);
            }
        }

        /// <summary>
        /// Attached in the constructor to the static myClickImgDis event, so QR sign-in actions
        /// refresh this form's avatar.
        /// </summary>
        public void MyLoginWX(object sender, EventArgs e)
        {
            Login_WX();
        }

        private void Login_WX()
        {
            try
            {
                // Leaves the default avatar in place when no user or image URL is present;
                // download errors are logged.
                if (WxUtil.OAuth.L_AuthUser != null && WxUtil.OAuth.L_AuthUser.headimgurl != null && !string.IsNullOrEmpty(WxUtil.OAuth.L_AuthUser.headimgurl))
                {
                    UserLogIn_PicBox.Image = HttpRequest.CreatePostHttpResponse(WxUtil.OAuth.L_AuthUser.headimgurl);
                }
            }
            catch (Exception ex)
            {
                Globals.logger.Error(ex);
            }

        }

        /// <summary>
        /// Appends the control version and OS type to the title label; with version "2.1" and
        /// OsType "64" the text gains "(2.1_64位)", and a failed profile read leaves osStr empty,
        /// giving "(2.1_位)".
        /// </summary>
        void DispalyVersion()
        {
            string osStr = string.Empty;
            try
            {
                osStr = TorbeRio.UTCEnDe.readProfile("verInfo", "OsType")[0];
            }
            catch (Exception ex)
            {
                Globals.logger.Error("读取文件错误：" + ex);
                osStr = "";
            }
            try
            {
                this.label1.Text = this.label1.Text + "(" + Pridevio.Utils.UTCFn.GetAuxCtlVer() + "_" + osStr + "位)";
                Globals.logger.Error(label1.Text);
            }
            catch (Exception ex)
            {
                Globals.logger.Error("获取文件版本失败：" + ex);
            }
        }

        private void pictureBox5_Click(object sender, EventArgs e)
        {
            MiniHide();
        }

        private void MiniClose_Click(object sender, EventArgs e)
        {
            MiniHide();
        }

        /// <summary>
        /// Hides the window and removes its taskbar button, leaving only the tray icon.
        /// </summary>
        void MiniHide()
        {
            this.Hide();
            this.ShowInTaskbar = false;
        }

        /// <summary>
        /// 退出菜单.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Exit_daemon_Click(object sender, EventArgs e)
        {
            ExitTalreRex();
        }

        private void About_daemon_Click(object sender, EventArgs e)
        {
            // The dialog receives UTCName and the client version string.
            string VerStr = "客户端版本：" + Pridevio.Utils.UTCFn.GetAuxCtlVer();
            string VerFileStr = "文件版本号：" + UTCInfo.GetFileVer();
            string VerAssemblyStr = "程序集版本号：" + UTCInfo.GetAssemblyVer();
            Forms.UK_About UKAbout_Dialog = new Forms.UK_About(UTC_MainForm.UTCName, "版本信息：" + VerStr, "版权所有© ：示例软件有限公司（Sample Soft）", "www.sample-soft.example");
            UKAbout_Dialog.ShowDialog();
        }

        /// <summary>
        /// 主窗口--显示
        /// </summary>
        private void Display_daemon_Click(object sender, EventArgs e)
        {
            display1();
        }

        /// <summary>
        ///显示主窗体
        /// </summary>
        private void display1()
        {
            try
            {
                if (!LaunchDaemon)
                {
                    return;
                }
                this.Show();
                this.WindowState = FormWindowState.Normal;
                this.Activate();
            }
            catch (Exception ex)
            {
                Globals.logger.Error(ex.ToString());
            }

        }

        /// <summary>
        ///显示主窗体
        /// </summary>
        private void display()
        {
            // Same as display1, but first resets Opacity to 1 so a faded window becomes fully
            // visible.
            try
            {
                if (!LaunchDaemon)
                {
                    return;
                }
                this.Opacity = 1;
                this.Show();
                this.WindowState = FormWindowState.Normal;
                this.Activate();
            }
            catch (Exception ex)
            {
                Globals.logger.Error(ex.ToString());
            }

        }

        /// <summary>
        /// Wired to the tray Hide item and to both title-bar buttons MiniClose and pictureBox5, so
        /// the close button hides the window rather than exiting.
        /// </summary>
        private void Hide_daemon_Click(object sender, EventArgs e)
        {
            try
            {
                this.Hide();
            }
            catch (Exception ex)
            {
                Globals.logger.Error(ex.ToString());
            }
        }

        /// <summary>
        /// The designer wires the tray icon's DoubleClick to Display_daemon_Click, which also ends
        /// in display1.
        /// </summary>
        private void Mini_NotifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            display1();
        }

        /// <summary>
        /// 移动窗口
        /// </summary>
        private Point mouseOff;//鼠标移动位置变量
        /// <summary>
        /// Set only while a left-button drag is in progress, so MouseMove ignores movement after
        /// release.
        /// </summary>
        private bool leftFlag;//标签是否为左键
        private void tableLayoutPanel2_MouseDown(object sender, MouseEventArgs e)
        {
            // The offset is the negated grab point inside the title panel, which sits at the
            // client origin of the borderless form.
            if (e.Button == MouseButtons.Left)
            {
                mouseOff = new Point(-e.X, -e.Y); //得到变量的值
                leftFlag = true;                  //点击左键按下时标注为true;
            }
        }

        private void tableLayoutPanel2_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                // Example: grabbing at (100, 10) and moving the mouse to screen point (500, 300)
                // puts the form at (400, 290), keeping the grab point under the cursor.
                Point mouseSet = Control.MousePosition;
                mouseSet.Offset(mouseOff.X, mouseOff.Y);  //设置移动后的位置
                Location = mouseSet;
            }
        }

        /// <summary>
        /// Refresh repaints once the drag ends.
        /// </summary>
        private void tableLayoutPanel2_MouseUp(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                leftFlag = false;//释放鼠标后标注为false;
                this.Refresh();
            }
        }

        /// <summary>
        /// Left click opens the user menu at the cursor; right click already opens it through the
        /// box's ContextMenuStrip. The designer sets the box Enabled = false, so it gets no clicks
        /// until enabled.
        /// </summary>
        private void UserLogIn_PicBox_MouseClick(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Left == e.Button)
            {
                User_ContextMenuStrip.Show(Cursor.Position);
            }
        }

        private void ChangeAcc_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clears the stored account, restores the default avatar resource and sets the shared
        /// UserLogined flag to "1".
        /// </summary>
        private void Exit_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TalreRex.Utils.WxUtil.OAuth.ClearAccount();
            UserLogIn_PicBox.Image = Properties.Resources.avater;
            UC_Daemon_Info.UserLogined = "1";
        }

        private void Mini_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        /// <summary>
        /// Shown modally, so the main window waits until the dialog closes.
        /// </summary>
        private void BindDevToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TalreRex.Forms.BindDevice bd = new Forms.BindDevice();
            bd.ShowDialog();
        }

        private void Setting_pictureBox_Click(object sender, EventArgs e)
        {
            //设置对话框
            TalreRex.Forms.UserSetting userSetting_dialog = new Forms.UserSetting();
            userSetting_dialog.ShowDialog();
        }

        /// <summary>
        /// Hover shows OrangeRed, press shows Red, and leaving restores the title-bar gray
        /// 80,80,80.
        /// </summary>
        private void pictureBox5_MouseDown(object sender, MouseEventArgs e)
        {
            pictureBox5.BackColor = Color.Red;
        }

        private void pictureBox5_MouseEnter(object sender, EventArgs e)
        {
            pictureBox5.BackColor = Color.OrangeRed;
        }

        private void pictureBox5_MouseLeave(object sender, EventArgs e)
        {
            pictureBox5.BackColor = Color.FromArgb(80, 80, 80);
        }

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the tray icon and both context menus, since they were created with
            // this container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Lays out a 900x600 form: a 30-pixel title row of six columns (icon, stretching title
        /// label, avatar, settings, minimize, close) above parent_panel, which fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UTC_MainForm));
            this.parent_tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.UserLogIn_PicBox = new System.Windows.Forms.PictureBox();
            this.User_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.User_Info_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BindDevToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ChangeAcc_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Exit_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Setting_pictureBox = new System.Windows.Forms.PictureBox();
            this.MiniClose = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.parent_panel = new System.Windows.Forms.Panel();
            this.Mini_NotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.Mini_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Update_Daemon = new System.Windows.Forms.ToolStripMenuItem();
            this.About_daemon = new System.Windows.Forms.ToolStripMenuItem();
            this.Display_daemon = new System.Windows.Forms.ToolStripMenuItem();
            this.Hide_daemon = new System.Windows.Forms.ToolStripMenuItem();
            this.Exit_daemon = new System.Windows.Forms.ToolStripMenuItem();
            this.parent_tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserLogIn_PicBox)).BeginInit();
            this.User_ContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Setting_pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MiniClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.Mini_ContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // parent_tableLayoutPanel1
            // 
            this.parent_tableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.parent_tableLayoutPanel1.ColumnCount = 1;
            this.parent_tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.parent_tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.parent_tableLayoutPanel1.Controls.Add(this.parent_panel, 0, 1);
            this.parent_tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.parent_tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.parent_tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.parent_tableLayoutPanel1.Name = "parent_tableLayoutPanel1";
            this.parent_tableLayoutPanel1.RowCount = 2;
            this.parent_tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.parent_tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.parent_tableLayoutPanel1.Size = new System.Drawing.Size(900, 600);
            this.parent_tableLayoutPanel1.TabIndex = 2;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.tableLayoutPanel2.ColumnCount = 6;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.Controls.Add(this.pictureBox1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.label1, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.UserLogIn_PicBox, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.Setting_pictureBox, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.MiniClose, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.pictureBox5, 5, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(900, 30);
            this.tableLayoutPanel2.TabIndex = 0;
            this.tableLayoutPanel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tableLayoutPanel2_MouseDown);
            this.tableLayoutPanel2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tableLayoutPanel2_MouseMove);
            this.tableLayoutPanel2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tableLayoutPanel2_MouseUp);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::TalreRex.Properties.Resources.左上角图标;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(30, 30);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(31, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(157, 30);
            this.label1.TabIndex = 1;
            this.label1.Text = "优泰电子签章辅助控件";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UserLogIn_PicBox
            // 
            this.UserLogIn_PicBox.ContextMenuStrip = this.User_ContextMenuStrip;
            this.UserLogIn_PicBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UserLogIn_PicBox.Enabled = false;
            this.UserLogIn_PicBox.Image = global::TalreRex.Properties.Resources.avater;
            this.UserLogIn_PicBox.Location = new System.Drawing.Point(783, 3);
            this.UserLogIn_PicBox.Name = "UserLogIn_PicBox";
            this.UserLogIn_PicBox.Size = new System.Drawing.Size(24, 24);
            this.UserLogIn_PicBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.UserLogIn_PicBox.TabIndex = 2;
            this.UserLogIn_PicBox.TabStop = false;
            this.UserLogIn_PicBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.UserLogIn_PicBox_MouseClick);
            // 
            // User_ContextMenuStrip
            // 
            this.User_ContextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.User_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.User_Info_ToolStripMenuItem,
            this.BindDevToolStripMenuItem,
            this.ChangeAcc_ToolStripMenuItem,
            this.Exit_ToolStripMenuItem});
            this.User_ContextMenuStrip.Name = "User_ContextMenuStrip";
            this.User_ContextMenuStrip.Size = new System.Drawing.Size(173, 86);
            // 
            // User_Info_ToolStripMenuItem
            // 
            this.User_Info_ToolStripMenuItem.AutoSize = false;
            this.User_Info_ToolStripMenuItem.Font = new System.Drawing.Font("Microsoft YaHei UI", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.User_Info_ToolStripMenuItem.Name = "User_Info_ToolStripMenuItem";
            this.User_Info_ToolStripMenuItem.Size = new System.Drawing.Size(150, 20);
            this.User_Info_ToolStripMenuItem.Text = "会员信息";
            // 
            // BindDevToolStripMenuItem
            // 
            this.BindDevToolStripMenuItem.Name = "BindDevToolStripMenuItem";
            this.BindDevToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.BindDevToolStripMenuItem.Text = "我要绑定硬件设备";
            this.BindDevToolStripMenuItem.Click += new System.EventHandler(this.BindDevToolStripMenuItem_Click);
            // 
            // ChangeAcc_ToolStripMenuItem
            // 
            this.ChangeAcc_ToolStripMenuItem.AutoSize = false;
            this.ChangeAcc_ToolStripMenuItem.Font = new System.Drawing.Font("Microsoft YaHei UI", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ChangeAcc_ToolStripMenuItem.Name = "ChangeAcc_ToolStripMenuItem";
            this.ChangeAcc_ToolStripMenuItem.Size = new System.Drawing.Size(150, 20);
            this.ChangeAcc_ToolStripMenuItem.Text = "切换账号";
            this.ChangeAcc_ToolStripMenuItem.Click += new System.EventHandler(this.ChangeAcc_ToolStripMenuItem_Click);
            // 
            // Exit_ToolStripMenuItem
            // 
            this.Exit_ToolStripMenuItem.AutoSize = false;
            this.Exit_ToolStripMenuItem.Font = new System.Drawing.Font("Microsoft YaHei UI", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Exit_ToolStripMenuItem.Name = "Exit_ToolStripMenuItem";
            this.Exit_ToolStripMenuItem.Size = new System.Drawing.Size(150, 20);
            this.Exit_ToolStripMenuItem.Text = "退出";
            this.Exit_ToolStripMenuItem.Click += new System.EventHandler(this.Exit_ToolStripMenuItem_Click);
            // 
            // Setting_pictureBox
            // 
            this.Setting_pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Setting_pictureBox.Image = global::TalreRex.Properties.Resources.menu;
            this.Setting_pictureBox.Location = new System.Drawing.Point(810, 0);
            this.Setting_pictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.Setting_pictureBox.Name = "Setting_pictureBox";
            this.Setting_pictureBox.Size = new System.Drawing.Size(30, 30);
            this.Setting_pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.Setting_pictureBox.TabIndex = 3;
            this.Setting_pictureBox.TabStop = false;
            this.Setting_pictureBox.Click += new System.EventHandler(this.Setting_pictureBox_Click);
            // 
            // MiniClose
            // 
            this.MiniClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MiniClose.Image = global::TalreRex.Properties.Resources.min_a;
            this.MiniClose.Location = new System.Drawing.Point(840, 0);
            this.MiniClose.Margin = new System.Windows.Forms.Padding(0);
            this.MiniClose.Name = "MiniClose";
            this.MiniClose.Size = new System.Drawing.Size(30, 30);
            this.MiniClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.MiniClose.TabIndex = 4;
            this.MiniClose.TabStop = false;
            this.MiniClose.Click += new System.EventHandler(this.Hide_daemon_Click);
            // 
            // pictureBox5
            // 
            this.pictureBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox5.Image = global::TalreRex.Properties.Resources.close;
            this.pictureBox5.Location = new System.Drawing.Point(870, 0);
            this.pictureBox5.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(30, 30);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox5.TabIndex = 5;
            this.pictureBox5.TabStop = false;
            this.pictureBox5.Click += new System.EventHandler(this.Hide_daemon_Click);
            this.pictureBox5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox5_MouseDown);
            this.pictureBox5.MouseEnter += new System.EventHandler(this.pictureBox5_MouseEnter);
            this.pictureBox5.MouseLeave += new System.EventHandler(this.pictureBox5_MouseLeave);
            // 
            // parent_panel
            // 
            this.parent_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.parent_panel.Location = new System.Drawing.Point(0, 30);
            this.parent_panel.Margin = new System.Windows.Forms.Padding(0);
            this.parent_panel.Name = "parent_panel";
            this.parent_panel.Size = new System.Drawing.Size(900, 570);
            this.parent_panel.TabIndex = 1;
            // 
            // Mini_NotifyIcon
            // 
            this.Mini_NotifyIcon.ContextMenuStrip = this.Mini_ContextMenuStrip;
            this.Mini_NotifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("Mini_NotifyIcon.Icon")));
            this.Mini_NotifyIcon.Text = "优泰电子签章辅助控件";
            this.Mini_NotifyIcon.Visible = true;
            this.Mini_NotifyIcon.DoubleClick += new System.EventHandler(this.Display_daemon_Click);
            // 
            // Mini_ContextMenuStrip
            // 
            this.Mini_ContextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.Mini_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Update_Daemon,
            this.About_daemon,
            this.Display_daemon,
            this.Hide_daemon,
            this.Exit_daemon});
            this.Mini_ContextMenuStrip.Name = "Mini_ContextMenuStrip";
            this.Mini_ContextMenuStrip.Size = new System.Drawing.Size(129, 134);
            this.Mini_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.Mini_ContextMenuStrip_Opening);
            // 
            // Update_Daemon
            // 
            this.Update_Daemon.Image = global::TalreRex.Properties.Resources.update;
            this.Update_Daemon.Name = "Update_Daemon";
            this.Update_Daemon.Size = new System.Drawing.Size(128, 26);
            this.Update_Daemon.Text = "检测更新";
            this.Update_Daemon.Click += new System.EventHandler(this.Update_Daemon_Click);
            // 
            // About_daemon
            // 
            this.About_daemon.Image = global::TalreRex.Properties.Resources.关于;
            this.About_daemon.Name = "About_daemon";
            this.About_daemon.Size = new System.Drawing.Size(128, 26);
            this.About_daemon.Text = "关于";
            this.About_daemon.Click += new System.EventHandler(this.About_daemon_Click);
            // 
            // Display_daemon
            // 
            this.Display_daemon.Image = global::TalreRex.Properties.Resources.显示;
            this.Display_daemon.Name = "Display_daemon";
            this.Display_daemon.Size = new System.Drawing.Size(128, 26);
            this.Display_daemon.Text = "显示";
            this.Display_daemon.Click += new System.EventHandler(this.Display_daemon_Click);
            // 
            // Hide_daemon
            // 
            this.Hide_daemon.Image = global::TalreRex.Properties.Resources.隐藏;
            this.Hide_daemon.Name = "Hide_daemon";
            this.Hide_daemon.Size = new System.Drawing.Size(128, 26);
            this.Hide_daemon.Text = "隐藏";
            this.Hide_daemon.Click += new System.EventHandler(this.Hide_daemon_Click);
            // 
            // Exit_daemon
            // 
            this.Exit_daemon.Image = global::TalreRex.Properties.Resources.退出;
            this.Exit_daemon.Name = "Exit_daemon";
            this.Exit_daemon.Size = new System.Drawing.Size(128, 26);
            this.Exit_daemon.Text = "退出";
            this.Exit_daemon.Click += new System.EventHandler(this.Exit_daemon_Click);
            // 
            // UTC_MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(5F, 10F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.parent_tableLayoutPanel1);
            this.Font = new System.Drawing.Font("黑体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.MaximizeBox = false;
            this.Name = "UTC_MainForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "优泰电子签章辅助控件";
            this.Load += new System.EventHandler(this.UTC_MainForm_Load);
            this.Shown += new System.EventHandler(this.UTC_MainForm_Shown);
            this.parent_tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserLogIn_PicBox)).EndInit();
            this.User_ContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Setting_pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MiniClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.Mini_ContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel parent_tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox Setting_pictureBox;
        private System.Windows.Forms.PictureBox MiniClose;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.NotifyIcon Mini_NotifyIcon;
        private System.Windows.Forms.ContextMenuStrip Mini_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem About_daemon;
        private System.Windows.Forms.ToolStripMenuItem Display_daemon;
        private System.Windows.Forms.ToolStripMenuItem Hide_daemon;
        private System.Windows.Forms.ToolStripMenuItem Exit_daemon;
        private System.Windows.Forms.Panel parent_panel;
        private System.Windows.Forms.ToolStripMenuItem Update_Daemon;
        private System.Windows.Forms.ContextMenuStrip User_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem User_Info_ToolStripMenuItem;
        /// <summary>
        /// Internal, so code elsewhere in the assembly can replace the avatar image.
        /// </summary>
        internal System.Windows.Forms.PictureBox UserLogIn_PicBox;
        private System.Windows.Forms.ToolStripMenuItem ChangeAcc_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Exit_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem BindDevToolStripMenuItem;
    }
}
