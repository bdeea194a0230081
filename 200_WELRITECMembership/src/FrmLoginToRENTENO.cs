/*
 * Shows a borderless modal dialog with three panels: login, registration and password recovery.
 * SetDisplayModel chooses which panel fills the form and which title and taglines appear. The
 * static ExecLogin and ExecCALogin methods open the dialog over a native window handle and dispose
 * it when it closes. They return true only when the login control raises CloseEvent. Panel
 * switches between the controls go through the stored _displayModel, and hardware device-change
 * messages make the login control reload its CA list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WELRITEC.BaseModel;
using WELRITEC.Membership.Controls;
using WELRITEC.Res;
using Comm.Controls.VCL;
using System.Resources;

using WELRITEC.BaseService;
using WELRITEC.BaseLibrary;
using WELRITEC.Membership.Properties;
using WELRITEC.CreateQRCode;

namespace WELRITEC.Membership
{
    public class FrmLoginToRENTENO : Form
    {
        /// <summary>
        /// Used together by the drag handlers: wParam SC_MOVE + HTCAPTION is 0xF010 + 0x0002 =
        /// 0xF012.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        /// <summary>
        /// Mode the dialog was opened with; the find-password control's back event returns to it,
        /// and after a registration round-trip it holds Login.
        /// </summary>
        private DisplayModel _displayModel;
        /// <summary>
        /// Set by ExecLogin before ShowDialog and read in Load, so assigning it after the form is
        /// shown has no effect.
        /// </summary>
        private bool _allowAutoLogin = false;
        /// <summary>
        /// Handled in DefWndProc to refresh the login control's CA list when hardware is attached
        /// or removed.
        /// </summary>
        private const int WM_DEVICECHANGE = 0x0219;
        private const int DBT_DEVICEARRVIAL = 0x8000;
        private const int DBT_DEVICEMOVECOMPLETE = 0x8004;
        private System.ComponentModel.IContainer components = null;
        #region 初始化窗体

        /// <summary>
        /// InitializeComponent must run first, because InitializeUIResContext and the event hookups
        /// use the controls it creates.
        /// </summary>
        public FrmLoginToRENTENO(DisplayModel displayModel)
        {
            InitializeComponent();
            InitializeUIResContext();
            _displayModel = displayModel;
            ctrLogin.RegisterEvent += new EventHandler(ctrLogin_RegisterEvent);
            ctrLogin.ForgetPwdEvent += new EventHandler(ctrLogin_ForgetPwdEvent);
            ctrLogin.CloseEvent += new EventHandler(ctrLogin_CloseEvent);
            ctrRegister.BackToLoginEvent += new EventHandler(ctrRegister_BackToLoginEvent);
            ctrFindPasswordRENTENO1.BackToLoginEvent += new EventHandler(ctrFindPasswordRENTENO_BackToLoginEvent);
        }

        /// <summary>
        /// Applies the display mode once the form is about to appear, then starts an automatic
        /// login for the current account if the caller allowed it.
        /// </summary>
        private void FrmLoginToRENTENO_Load(object sender, EventArgs e)
        {
            SetDisplayModel(_displayModel);
            if (_allowAutoLogin)
                ctrLogin.CurrAccountLogin();
        }

        /// <summary>
        /// 允许自动登录
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="displayModel"></param>
        /// <param name="allowAutoLogin"></param>
        /// <returns></returns>
        public static bool ExecLogin(IntPtr handle, DisplayModel displayModel, bool allowAutoLogin)
        {
            FrmLoginToRENTENO frmLogin = new FrmLoginToRENTENO(displayModel);
            // Must be assigned before ShowDialog, since Load reads it.
            frmLogin._allowAutoLogin = allowAutoLogin;
            frmLogin.SetDisplayModel(displayModel);
            // Blocks until the dialog closes; WindowWrapper presents the native handle as the
            // owner window.
            DialogResult result = frmLogin.ShowDialog(new WindowWrapper(handle));
            // A form shown with ShowDialog is hidden, not disposed, when it closes, so it is
            // disposed here.
            frmLogin.Dispose();
            // Yes is set only by ctrLogin_CloseEvent; btnClose carries DialogResult.Cancel, so
            // closing through it returns false.
            return (result == DialogResult.Yes);
        }

        /// <summary>
        /// CA登录
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="displayModel"></param>
        /// <returns></returns>
        public static bool ExecCALogin(IntPtr handle, DisplayModel displayModel)
        {
            // Auto-login stays false here, and the display mode is applied only by the Load
            // handler.
            FrmLoginToRENTENO frmLoginCA = new FrmLoginToRENTENO(displayModel);

            DialogResult result = frmLoginCA.ShowDialog(new WindowWrapper(handle));
            frmLoginCA.Dispose();
            return (result == DialogResult.Yes);
        }
        #endregion

        /// <summary>
        /// 根据窗口功能显示类型初始化窗体界面
        /// </summary>
        /// <param name="displayModel"></param>
        private void InitializeContext(DisplayModel displayModel)
        {
            _displayModel = displayModel;
        }

        /// <summary>
        /// 设置显示模式
        /// </summary>
        /// <param name="displayModel"></param>
        private void SetDisplayModel(DisplayModel displayModel)
        {
            // Login-type modes dock PanLogin to fill the form. A tagline label gets the literal
            // text only when GetKeyRes returns false for it. LoginForASPProcess and unknown values
            // change only the title and leave panel visibility unchanged.
            switch (displayModel)
            {
                case DisplayModel.Login:
                    PanRegister.Visible = false;
                    PanForgetPassword.Visible = false;
                    PanLogin.Visible = true;
                    PanLogin.Dock = DockStyle.Fill;
                    LabTitle.Text = LangRes.Instance().GetAppTitle(LangRes.DefBidManagerTitle);
                    break;
                case DisplayModel.LoginForJoinTender:
                    PanRegister.Visible = false;
                    PanForgetPassword.Visible = false;
                    PanLogin.Visible = true;
                    PanLogin.Dock = DockStyle.Fill;
                    LabTitle.Text = LangRes.Instance().GetAppTitle(LangRes.DefBidManagerTitle);
                    if (!LangRes.Instance().GetKeyRes(lblLoginInformation1)) lblLoginInformation1.Text = "海量招标范本共享";
                    if (!LangRes.Instance().GetKeyRes(lblLoginInformation2)) lblLoginInformation2.Text = "便捷制作招标文件";
                    if (!LangRes.Instance().GetKeyRes(lblLoginInformation3)) lblLoginInformation3.Text = "便捷制作过程文件";
                    break;
                case DisplayModel.LoginForPublishBidding:
                    PanRegister.Visible = true;
                    PanForgetPassword.Visible = true;
                    PanLogin.Visible = true;
                    PanLogin.Dock = DockStyle.Fill;
                    // Unlike the other modes, this one leaves the register and password panels
                    // visible behind the filled login panel.
                    this.ctrLogin.SetLoginUI(false);
                    LabTitle.Text = LangRes.Instance().GetAppTitle(LangRes.DefBidManagerTitle);
                    if (!LangRes.Instance().GetKeyRes(lblLoginInformation1)) lblLoginInformation1.Text = "项目云端管理";
                    if (!LangRes.Instance().GetKeyRes(lblLoginInformation2)) lblLoginInformation2.Text = "快速建立公告";
                    if (!LangRes.Instance().GetKeyRes(lblLoginInformation3)) lblLoginInformation3.Text = "一键发布公告";
                    // The designer hides this dialog from the taskbar; only the publish mode shows
                    // it there and renames the window.
                    this.ShowInTaskbar = true;
                    this.Text = "公告发布";
                    break;
                case DisplayModel.Register:
                    PanLogin.Visible = false;
                    PanForgetPassword.Visible = false;
                    PanRegister.Visible = true;
                    PanRegister.Dock = DockStyle.Fill;
                    // Gives keyboard focus to the registration control as soon as its panel
                    // appears.
                    ctrRegister.Select();
                    LabTitle.Text = "注册新账号";
                    break;
                case DisplayModel.ForgetPassword:
                    PanLogin.Visible = false;
                    PanRegister.Visible = false;
                    PanForgetPassword.Visible = true;
                    PanForgetPassword.Dock = DockStyle.Fill;
                    LabTitle.Text = "找回密码";
                    break;
                case DisplayModel.LoginForASPProcess:
                    LabTitle.Text = LangRes.Instance().GetAppTitle(LangRes.DefBidManagerTitle);
                    break;

                default:
                    LabTitle.Text = LangRes.Instance().GetAppTitle(LangRes.DefBidManagerTitle);
                    break;
            }
        }

        /// <summary>
        /// ReleaseCapture ends the control's mouse capture so Windows can run its own move loop for
        /// WM_SYSCOMMAND 0xF012, letting the borderless form be dragged; the three handlers below
        /// do the same for the logo, title and banner image.
        /// </summary>
        private void PanTitle_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        private void PbLogo_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        private void LabTitle_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        private void PbOnlyForYou_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        /// <summary>
        /// The form has no border, so a gray frame is drawn by hand. Because the client origin
        /// equals Location, p is (0,0). With ClientSize 800x540 the rectangle is 0,0,799,539,
        /// keeping the right and bottom edges inside the drawable area.
        /// </summary>
        private void FrmLoginToRENTENO_Paint(object sender, PaintEventArgs e)
        {
            //画出矩形边框
            Point p = this.PointToClient(this.Location);
            Rectangle rect = new Rectangle(p.X, p.Y, this.Width - 1, this.Height - 1);
            e.Graphics.DrawRectangle(Pens.Gray, rect);
        }

        private void ctrLogin_ForgetPwdEvent(object sender, EventArgs e)
        {
            SetDisplayModel(DisplayModel.ForgetPassword);
        }

        private void ctrLogin_RegisterEvent(object sender, EventArgs e)
        {
            SetDisplayModel(DisplayModel.Register);
        }

        /// <summary>
        /// This is the only place DialogResult becomes Yes, which makes ExecLogin and ExecCALogin
        /// return true.
        /// </summary>
        private void ctrLogin_CloseEvent(object sender, EventArgs e)
        {
            //关闭时登陆成功
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        /// <summary>
        /// A newly registered account is added to the login control's list only when registration
        /// succeeded and the name is non-empty. The stored mode is reset to Login, so later returns
        /// from password recovery land on the login panel.
        /// </summary>
        private void ctrRegister_BackToLoginEvent(object sender, EventArgs e)
        {
            if (ctrRegister.userName != "" && ctrRegister.IsRegisterSuccess)
                ctrLogin.AddUserAccount(ctrRegister.userName);
            _displayModel = DisplayModel.Login;
            SetDisplayModel(_displayModel);
        }

        /// <summary>
        /// Switching to ForgetPassword never changes _displayModel, so this restores the mode that
        /// was active before.
        /// </summary>
        private void ctrFindPasswordRENTENO_BackToLoginEvent(object sender, EventArgs e)
        {
            SetDisplayModel(_displayModel);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Asks for confirmation only while the register panel is visible with edits in progress;
        /// the Cancel answer keeps the form open.
        /// </summary>
        private void FrmLoginToRENTENO_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.ctrRegister.Visible && ctrRegister.IsEditing)
            {
                string msg = "您确定要退出当前页吗？";
                if (FrmMessage.Instance.ShowMessageBox(msg, FrmMessageType.YesNo) == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
                else
                {
                    // Background work is stopped only for controls whose login or registration did
                    // not succeed.
                    if (!ctrLogin.IsLoginSuccess) ctrLogin.StopThread();
                    if (!ctrRegister.IsRegisterSuccess) ctrRegister.StopThread();
                }
            }
            else
            {
                // Same cleanup when no confirmation is needed.
                if (!ctrLogin.IsLoginSuccess) ctrLogin.StopThread();
                if (!ctrRegister.IsRegisterSuccess) ctrRegister.StopThread();
            }

        }

        private void LabBook_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 初始化窗体资源
        /// </summary>
        private void InitializeUIResContext()
        {
            // The designer's logo remains if no resource image is returned.
            Image img = ImageRes.GetMainLogoWhite70Res();
            if (img != null)
                PbLogo.Image = img;
            LabTitle.Text = LangRes.Instance().GetAppTitle(LangRes.DefBidManagerTitle);
            PanTitle.BackColor = GlobalColors.NaviActiveBackColor;
        }

        /// <summary>
        /// Device-change messages are consumed here and not passed to base; every other message
        /// goes to the default handler.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            switch (m.Msg)//监控来自操作系统的消息
            {
                /* 检测到某个设备在设备阵列或介质中，被添加或者被移除。
                 * wParam总是WM_DEVICECHANGE ，而 lParam包含一个指向 DEV_BROADCAST_HDR结构的指针。*/
                case WM_DEVICECHANGE:
                    // Re-reads the CA list so attached or removed devices show up in the login
                    // control.
                    this.ctrLogin.InitialezeCaList();
                    break;

                default:
                    base.DefWndProc(ref m);//把消息移交给系统缺省的消息处理程序
                    break;
            }

        }

        /// <summary>
        /// Releases the designer's component container before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLoginToRENTENO));
            this.PanTitle = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.PbOnlyForYou = new System.Windows.Forms.PictureBox();
            this.LabTitle = new System.Windows.Forms.Label();
            this.PbLogo = new System.Windows.Forms.PictureBox();
            this.PanLogin = new Comm.Controls.VCL.PanelEx();
            this.ctrLogin = new WELRITEC.Membership.Controls.CtrLoginRENTENO();
            this.lblLoginInformation3 = new System.Windows.Forms.Label();
            this.lblLoginInformation2 = new System.Windows.Forms.Label();
            this.lblLoginInformation1 = new System.Windows.Forms.Label();
            this.PbAnswer = new System.Windows.Forms.PictureBox();
            this.PbBook = new System.Windows.Forms.PictureBox();
            this.PbInformation = new System.Windows.Forms.PictureBox();
            this.PanRegister = new Comm.Controls.VCL.PanelEx();
            this.ctrRegister = new WELRITEC.Membership.Controls.CtrRegisterRENTENO();
            this.PanForgetPassword = new Comm.Controls.VCL.PanelEx();
            this.ctrFindPasswordRENTENO1 = new WELRITEC.Membership.Controls.CtrFindPasswordRENTENO();
            this.PanTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbOnlyForYou)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbLogo)).BeginInit();
            this.PanLogin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbAnswer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbBook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbInformation)).BeginInit();
            this.PanRegister.SuspendLayout();
            this.PanForgetPassword.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanTitle
            // 
            this.PanTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(108)))), ((int)(((byte)(201)))));
            this.PanTitle.Controls.Add(this.btnClose);
            this.PanTitle.Controls.Add(this.PbOnlyForYou);
            this.PanTitle.Controls.Add(this.LabTitle);
            this.PanTitle.Controls.Add(this.PbLogo);
            this.PanTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanTitle.Location = new System.Drawing.Point(0, 0);
            this.PanTitle.Name = "PanTitle";
            this.PanTitle.Size = new System.Drawing.Size(800, 90);
            this.PanTitle.TabIndex = 0;
            this.PanTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PanTitle_MouseDown);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackgroundImage = global::WELRITEC.Membership.Properties.Resources.login_close;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(761, -2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(39, 20);
            this.btnClose.TabIndex = 7;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // PbOnlyForYou
            // 
            this.PbOnlyForYou.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PbOnlyForYou.BackColor = System.Drawing.Color.Transparent;
            this.PbOnlyForYou.Image = global::WELRITEC.Membership.Properties.Resources.login_onlyforyou;
            this.PbOnlyForYou.Location = new System.Drawing.Point(610, 22);
            this.PbOnlyForYou.Name = "PbOnlyForYou";
            this.PbOnlyForYou.Size = new System.Drawing.Size(160, 59);
            this.PbOnlyForYou.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PbOnlyForYou.TabIndex = 6;
            this.PbOnlyForYou.TabStop = false;
            this.PbOnlyForYou.Visible = false;
            this.PbOnlyForYou.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PbOnlyForYou_MouseDown);
            // 
            // LabTitle
            // 
            this.LabTitle.AutoSize = true;
            this.LabTitle.Font = new System.Drawing.Font("Microsoft YaHei", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.LabTitle.ForeColor = System.Drawing.Color.White;
            this.LabTitle.Location = new System.Drawing.Point(90, 24);
            this.LabTitle.Name = "LabTitle";
            this.LabTitle.Size = new System.Drawing.Size(129, 37);
            this.LabTitle.TabIndex = 5;
            this.LabTitle.Text = "投标管家";
            this.LabTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LabTitle_MouseDown);
            // 
            // PbLogo
            // 
            this.PbLogo.BackColor = System.Drawing.Color.Transparent;
            this.PbLogo.Image = global::WELRITEC.Membership.Properties.Resources.login_logo_white;
            this.PbLogo.Location = new System.Drawing.Point(25, 15);
            this.PbLogo.Name = "PbLogo";
            this.PbLogo.Size = new System.Drawing.Size(55, 55);
            this.PbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PbLogo.TabIndex = 4;
            this.PbLogo.TabStop = false;
            this.PbLogo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PbLogo_MouseDown);
            // 
            // PanLogin
            // 
            this.PanLogin.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowTopLine = false;
            this.PanLogin.BorderRenderStyle = tBorderRenderStyle1;
            this.PanLogin.Controls.Add(this.ctrLogin);
            this.PanLogin.Controls.Add(this.lblLoginInformation3);
            this.PanLogin.Controls.Add(this.lblLoginInformation2);
            this.PanLogin.Controls.Add(this.lblLoginInformation1);
            this.PanLogin.Controls.Add(this.PbAnswer);
            this.PanLogin.Controls.Add(this.PbBook);
            this.PanLogin.Controls.Add(this.PbInformation);
            this.PanLogin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanLogin.Location = new System.Drawing.Point(0, 90);
            this.PanLogin.Name = "PanLogin";
            this.PanLogin.Size = new System.Drawing.Size(800, 450);
            this.PanLogin.TabIndex = 1;
            // 
            // ctrLogin
            // 
            this.ctrLogin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.ctrLogin.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrLogin.Location = new System.Drawing.Point(405, 45);
            this.ctrLogin.Margin = new System.Windows.Forms.Padding(1);
            this.ctrLogin.Name = "ctrLogin";
            this.ctrLogin.Size = new System.Drawing.Size(330, 367);
            this.ctrLogin.TabIndex = 10;
            // 
            // lblLoginInformation3
            // 
            this.lblLoginInformation3.AutoSize = true;
            this.lblLoginInformation3.BackColor = System.Drawing.Color.Transparent;
            this.lblLoginInformation3.Font = new System.Drawing.Font("Microsoft YaHei", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLoginInformation3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblLoginInformation3.Location = new System.Drawing.Point(132, 274);
            this.lblLoginInformation3.Name = "lblLoginInformation3";
            this.lblLoginInformation3.Size = new System.Drawing.Size(136, 24);
            this.lblLoginInformation3.TabIndex = 7;
            this.lblLoginInformation3.Text = "在线答疑、投标";
            // 
            // lblLoginInformation2
            // 
            this.lblLoginInformation2.AutoSize = true;
            this.lblLoginInformation2.BackColor = System.Drawing.Color.Transparent;
            this.lblLoginInformation2.Font = new System.Drawing.Font("Microsoft YaHei", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLoginInformation2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblLoginInformation2.Location = new System.Drawing.Point(132, 188);
            this.lblLoginInformation2.Name = "lblLoginInformation2";
            this.lblLoginInformation2.Size = new System.Drawing.Size(172, 24);
            this.lblLoginInformation2.TabIndex = 6;
            this.lblLoginInformation2.Text = "在线报名、购买标书";
            this.lblLoginInformation2.Click += new System.EventHandler(this.LabBook_Click);
            // 
            // lblLoginInformation1
            // 
            this.lblLoginInformation1.AutoSize = true;
            this.lblLoginInformation1.BackColor = System.Drawing.Color.Transparent;
            this.lblLoginInformation1.Font = new System.Drawing.Font("Microsoft YaHei", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLoginInformation1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblLoginInformation1.Location = new System.Drawing.Point(132, 102);
            this.lblLoginInformation1.Name = "lblLoginInformation1";
            this.lblLoginInformation1.Size = new System.Drawing.Size(190, 24);
            this.lblLoginInformation1.TabIndex = 5;
            this.lblLoginInformation1.Text = "即时获取最新招标信息";
            // 
            // PbAnswer
            // 
            this.PbAnswer.BackColor = System.Drawing.Color.Transparent;
            this.PbAnswer.Image = global::WELRITEC.Membership.Properties.Resources.login_tender;
            this.PbAnswer.Location = new System.Drawing.Point(52, 256);
            this.PbAnswer.Name = "PbAnswer";
            this.PbAnswer.Size = new System.Drawing.Size(60, 60);
            this.PbAnswer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PbAnswer.TabIndex = 3;
            this.PbAnswer.TabStop = false;
            // 
            // PbBook
            // 
            this.PbBook.BackColor = System.Drawing.Color.Transparent;
            this.PbBook.Image = global::WELRITEC.Membership.Properties.Resources.login_signup;
            this.PbBook.Location = new System.Drawing.Point(52, 170);
            this.PbBook.Name = "PbBook";
            this.PbBook.Size = new System.Drawing.Size(60, 60);
            this.PbBook.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PbBook.TabIndex = 2;
            this.PbBook.TabStop = false;
            // 
            // PbInformation
            // 
            this.PbInformation.BackColor = System.Drawing.Color.Transparent;
            this.PbInformation.Image = global::WELRITEC.Membership.Properties.Resources.login_biddinginfo;
            this.PbInformation.Location = new System.Drawing.Point(52, 84);
            this.PbInformation.Name = "PbInformation";
            this.PbInformation.Size = new System.Drawing.Size(60, 60);
            this.PbInformation.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PbInformation.TabIndex = 1;
            this.PbInformation.TabStop = false;
            // 
            // PanRegister
            // 
            this.PanRegister.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineWidth = 1F;
            this.PanRegister.BorderRenderStyle = tBorderRenderStyle2;
            this.PanRegister.Controls.Add(this.ctrRegister);
            this.PanRegister.Location = new System.Drawing.Point(25, 135);
            this.PanRegister.Name = "PanRegister";
            this.PanRegister.Size = new System.Drawing.Size(222, 330);
            this.PanRegister.TabIndex = 2;
            // 
            // ctrRegister
            // 
            this.ctrRegister.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrRegister.Location = new System.Drawing.Point(0, 0);
            this.ctrRegister.Name = "ctrRegister";
            this.ctrRegister.Size = new System.Drawing.Size(222, 330);
            this.ctrRegister.TabIndex = 0;
            // 
            // PanForgetPassword
            // 
            tBorderRenderStyle3.LineWidth = 1F;
            this.PanForgetPassword.BorderRenderStyle = tBorderRenderStyle3;
            this.PanForgetPassword.Controls.Add(this.ctrFindPasswordRENTENO1);
            this.PanForgetPassword.Location = new System.Drawing.Point(280, 114);
            this.PanForgetPassword.Name = "PanForgetPassword";
            this.PanForgetPassword.Size = new System.Drawing.Size(47, 330);
            this.PanForgetPassword.TabIndex = 3;
            // 
            // ctrFindPasswordRENTENO1
            // 
            this.ctrFindPasswordRENTENO1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrFindPasswordRENTENO1.Location = new System.Drawing.Point(3, 12);
            this.ctrFindPasswordRENTENO1.Name = "ctrFindPasswordRENTENO1";
            this.ctrFindPasswordRENTENO1.Size = new System.Drawing.Size(658, 353);
            this.ctrFindPasswordRENTENO1.TabIndex = 0;
            // 
            // FrmLoginToRENTENO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(800, 540);
            this.ControlBox = false;
            this.Controls.Add(this.PanLogin);
            this.Controls.Add(this.PanForgetPassword);
            this.Controls.Add(this.PanRegister);
            this.Controls.Add(this.PanTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmLoginToRENTENO";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmLoginToRENTENO_FormClosing);
            this.Load += new System.EventHandler(this.FrmLoginToRENTENO_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmLoginToRENTENO_Paint);
            this.PanTitle.ResumeLayout(false);
            this.PanTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbOnlyForYou)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbLogo)).EndInit();
            this.PanLogin.ResumeLayout(false);
            this.PanLogin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbAnswer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbBook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbInformation)).EndInit();
            this.PanRegister.ResumeLayout(false);
            this.PanForgetPassword.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// PanLogin, PanRegister and PanForgetPassword are the three panels whose Visible and Dock
        /// values SetDisplayModel switches.
        /// </summary>
        private Panel PanTitle;
        private PanelEx  PanLogin;
        private PictureBox PbAnswer;
        private PictureBox PbBook;
        private PictureBox PbInformation;
        private Label lblLoginInformation3;
        private Label lblLoginInformation2;
        private Label lblLoginInformation1;
        private PanelEx  PanRegister;
        private CtrRegisterRENTENO ctrRegister;
        private PictureBox PbLogo;
        private Label LabTitle;
        private PictureBox PbOnlyForYou;
        private Button btnClose;
        private PanelEx  PanForgetPassword;
        private CtrFindPasswordRENTENO ctrFindPasswordRENTENO1;
        private CtrLoginRENTENO ctrLogin;
    }
}
