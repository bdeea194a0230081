/*
 * Shows a borderless modal login window that switches between a login panel, a registration panel
 * and a password-recovery panel inside one form. Callers use ExecLogin or ExecCALogin, which build
 * the form for a DisplayModel, show it modally over a native window handle and return true only
 * when the dialog ends with DialogResult.Yes. SetDisplayModel is the one switch that decides which
 * panel is visible and docked, and the child controls' events call it again to move between
 * panels. During Load, label texts come from the language helper, and a configuration flag picks
 * between the QR-code advert and the three feature rows. Closing calls StopThread on each child
 * control that has not reported success.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BaseService;
using WELRITEC.FrmMessageBox;
using WELRITEC.Membership.Common;
using WELRITEC.Membership.Controls;
using WELRITEC.Membership.Properties;
using WELRITEC.Res;
using ImageRes = WELRITEC.Res.ImageRes;
using SettingConfig = WELRITEC.BaseLibrary.SettingConfig;

namespace WELRITEC.Membership
{
    public class FrmLoginToRENTENO : Form
    {
        #region dll消息转发

        /// <summary>
        /// Win32 values used by the drag handlers: SC_MOVE plus HTCAPTION gives 0xF012, which the
        /// system treats as a move started from the caption.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;

        /// <summary>
        /// Only this message is checked in DefWndProc; the DBT values below are not read anywhere
        /// in this form.
        /// </summary>
        private const int WM_DEVICECHANGE = 0x0219;
        private const int DBT_DEVICEARRVIAL = 0x8000; //Some Device has been inserted and is available.
        private const int DBT_DEVICEMOVECOMPLETE = 0x8004;//  A device or piece of media 

        /// <summary>
        /// Releases the mouse capture that the control got on MouseDown, so the system move loop
        /// can take over the mouse.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Posts the system-command message synchronously to this form's handle to start the drag.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Device-change messages are consumed here: they refresh the login control's list through
        /// InitialezeCaList and do not reach the default handler. Every other message falls through
        /// to base.DefWndProc.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            int msg = m.Msg;

            if (msg == WM_DEVICECHANGE)
            {
                ctrLogin.InitialezeCaList();
            }
            else
            {
                base.DefWndProc(ref m);
            }
        }
        #endregion dll消息转发

        /// <summary>
        /// Mode the form was opened in; the password-recovery back button returns to it, and going
        /// back from registration overwrites it with BidManager.
        /// </summary>
        private WELRITEC.BaseModel.DisplayModel _displayModel;
        /// <summary>
        /// Set only by ExecLogin before the dialog is shown; Load reads it to decide whether to
        /// start a login for the current account.
        /// </summary>
        private bool _allowAutoLogin;
        private System.ComponentModel.IContainer components = null;

        private Panel PanTitle;
        private Comm.Controls.VCL.PanelEx PanLogin;
        private Comm.Controls.VCL.PanelEx PanRegister;
        private CtrRegisterRENTENO ctrRegister;
        private PictureBox PbLogo;
        private Label LabTitle;
        private PictureBox PbOnlyForYou;
        private Button btnClose;
        private Comm.Controls.VCL.PanelEx PanForgetPassword;
        private CtrFindPasswordRENTENO ctrFindPasswordRENTENO1;
        private CtrLogin_V2 ctrLogin;
        private Label lblQRCodeAD2;
        private Label lblQRCodeAD;
        private Label lblLoginInformation3;
        private Label lblLoginInformation2;
        private Label lblLoginInformation1;
        private PictureBox PbAnswer;
        private PictureBox PbBook;
        private PictureBox PbInformation;

        /// <summary>
        /// InitializeComponent must run first because it creates the child controls whose events
        /// are subscribed below. The mode is stored here but applied later, in Load.
        /// </summary>
        public FrmLoginToRENTENO(WELRITEC.BaseModel.DisplayModel displayModel)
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
		/// Runs when the dialog is first shown, after ExecLogin has already called SetDisplayModel
		/// once. The mode is applied again here before any auto-login, so ctrLogin is in its final
		/// layout when CurrAccountLogin runs.
		/// </summary>
		private void FrmLoginToRENTENO_Load(object sender, EventArgs e)
        {
            string languageType = WELRITEC.Res.ResSystemConfig.SystemConfigManager().GetLanguage();

            // The "only for you" header image is hidden for English; every other language keeps
            // it.
            if (languageType == "en-US")
            {
                PbOnlyForYou.Visible = false;
            }

            SetDisplayModel(_displayModel);
            if (_allowAutoLogin)
                ctrLogin.CurrAccountLogin();
            // Each Chinese literal is the fallback passed by ref, and the language helper may
            // replace it. The key is the form name plus the control name, e.g.
            // "FrmLoginToRENTENO_lblQRCodeAD".
            string resLoginQRCodeAD1 = "来不及办理数字证书？            一个App搞定！";
            Consts.GetLangHelperInstance().GetValueByKey(String.Format("{0}_{1}", nameof(FrmLoginToRENTENO), nameof(lblQRCodeAD)), ref resLoginQRCodeAD1);
            lblQRCodeAD.Text = resLoginQRCodeAD1;
            string resLoginQRCodeAD2 = "扫码登录 / 扫码签章 / 扫码加密 / 扫码解密";
            Consts.GetLangHelperInstance().GetValueByKey(String.Format("{0}_{1}", nameof(FrmLoginToRENTENO), nameof(lblQRCodeAD2)), ref resLoginQRCodeAD2);
            lblQRCodeAD2.Text = resLoginQRCodeAD2;

            string resLabInformation1 = "及时获取最新招标信息";
            Consts.GetLangHelperInstance().GetValueByKey(String.Format("{0}_{1}", nameof(FrmLoginToRENTENO), nameof(lblLoginInformation1)), ref resLabInformation1);
            lblLoginInformation1.Text = resLabInformation1;
            string resLabInformation2 = "在线报名、购买标书";
            Consts.GetLangHelperInstance().GetValueByKey(String.Format("{0}_{1}", nameof(FrmLoginToRENTENO), nameof(lblLoginInformation2)), ref resLabInformation2);
            lblLoginInformation2.Text = resLabInformation2;
            string resLabInformation3 = "在线答疑、投标";
            Consts.GetLangHelperInstance().GetValueByKey(String.Format("{0}_{1}", nameof(FrmLoginToRENTENO), nameof(lblLoginInformation3)), ref resLabInformation3);
            lblLoginInformation3.Text = resLabInformation3;
            // True shows the QR advert labels over the loginbg background; false clears the
            // background and shows the three icon-and-label feature rows instead. Exactly one of
            // the two groups is visible after this block.
            bool isShowQRCodeLogin = SettingConfig.SystemConfigManager().GetAppSettingsShowQRCodeLogin();
            if (isShowQRCodeLogin)
            {
                this.PanLogin.BackgroundImage = Resources.loginbg;
                lblQRCodeAD.Visible = true;
                lblQRCodeAD2.Visible = true;
                PbInformation.Visible = false;
                lblLoginInformation1.Visible = false;
                PbBook.Visible = false;
                lblLoginInformation2.Visible = false;
                PbAnswer.Visible = false;
                lblLoginInformation3.Visible = false;
            }
            else
            {
                this.PanLogin.BackgroundImage = null;
                lblQRCodeAD.Visible = false;
                lblQRCodeAD2.Visible = false;
                PbInformation.Visible = true;
                lblLoginInformation1.Visible = true;
                PbBook.Visible = true;
                lblLoginInformation2.Visible = true;
                PbAnswer.Visible = true;
                lblLoginInformation3.Visible = true;
            }
        }
        /// <summary>
        /// 静态弹出登录框
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="displayModel"></param>
        /// <param name="allowAutoLogin"></param>
        /// <returns></returns>
        public static bool ExecLogin(IntPtr handle, WELRITEC.BaseModel.DisplayModel displayModel, bool allowAutoLogin)
        {
            FrmLoginToRENTENO frm = new FrmLoginToRENTENO(displayModel);
            frm._allowAutoLogin = allowAutoLogin;
            frm.SetDisplayModel(displayModel);
            WindowWrapper win = new WindowWrapper(handle);
            DialogResult res = frm.ShowDialog(win);
            frm.Dispose();

            return res == DialogResult.Yes;
        }

        /// <summary>
        /// Same flow as ExecLogin, but _allowAutoLogin stays false, so no automatic login is
        /// attempted.
        /// </summary>
        public static bool ExecCALogin(IntPtr handle, WELRITEC.BaseModel.DisplayModel displayModel)
        {
            FrmLoginToRENTENO frm = new FrmLoginToRENTENO(displayModel);
            
            WindowWrapper win = new WindowWrapper(handle);
            DialogResult res = frm.ShowDialog(win);
            frm.Dispose();
            
            if (res == DialogResult.Yes)
            {
                return true;
            }
            return false;
        }

        private void InitializeContext(WELRITEC.BaseModel.DisplayModel displayModel)
        {
            _displayModel = displayModel;
        }

        /// <summary>
        /// Shows and docks one panel per mode and sets the title. BidManager looks up the localized
        /// title and stores it in the static LangRes.DefBidManagerTitle, and later calls read that
        /// shared value. For example, after BidManager has run once, ClientService shows the same
        /// localized title. PublishService keeps all three panels visible, calls SetLoginUI(false)
        /// and shows the form in the taskbar. SweepCode and unknown modes change only the title.
        /// </summary>
        private void SetDisplayModel(WELRITEC.BaseModel.DisplayModel displayModel)
        {
            switch (displayModel)
            {
                case WELRITEC.BaseModel.DisplayModel.BidManager:
                    PanRegister.Visible = false;
                    PanForgetPassword.Visible = false;
                    PanLogin.Visible = true;
                    PanLogin.Dock = DockStyle.Fill;
                    string resPanLoginTitle1 = "投标管家";
                    Consts.GetLangHelperInstance().GetValueByKey(String.Format("{0}_{1}", nameof(FrmLoginToRENTENO), nameof(LabTitle)), ref resPanLoginTitle1);
                    LangRes.DefBidManagerTitle =resPanLoginTitle1;
                    LabTitle.Text = LangRes.Instance().GetAppTitle(LangRes.DefBidManagerTitle);
                    break;
                case WELRITEC.BaseModel.DisplayModel.ClientService:
                    PanRegister.Visible = false;
                    PanForgetPassword.Visible = false;
                    PanLogin.Visible = true;
                    PanLogin.Dock = DockStyle.Fill;
                    LabTitle.Text = LangRes.Instance().GetAppTitle(LangRes.DefBidManagerTitle);
                    break;
                case WELRITEC.BaseModel.DisplayModel.PublishService:
                    PanRegister.Visible = true;
                    PanForgetPassword.Visible = true;
                    PanLogin.Visible = true;
                    PanLogin.Dock = DockStyle.Fill;
                    ctrLogin.SetLoginUI(false);
                    LabTitle.Text = LangRes.Instance().GetAppTitle(LangRes.DefBidManagerTitle);
                    this.ShowInTaskbar = true;
                    this.Text = "公告发布";
                    break;
                case WELRITEC.BaseModel.DisplayModel.Register:
                    PanLogin.Visible = false;
                    PanForgetPassword.Visible = false;
                    PanRegister.Visible = true;
                    PanRegister.Dock = DockStyle.Fill;
                    ctrRegister.Select();

                    string resLabTitle2 = "注册新账号";
                    Consts.GetLangHelperInstance().GetValueByKey(String.Format("{0}_{1}", nameof(FrmLoginToRENTENO), "LabTitleRegister"), ref resLabTitle2);
                    LabTitle.Text = resLabTitle2;
                    break;
                case WELRITEC.BaseModel.DisplayModel.ForgetPassword:
                    PanLogin.Visible = false;
                    PanRegister.Visible = false;
                    PanForgetPassword.Visible = true;
                    PanForgetPassword.Dock = DockStyle.Fill;
                    LabTitle.Text = "找回密码";
                    break;
                case WELRITEC.BaseModel.DisplayModel.SweepCode:
                    LabTitle.Text = LangRes.Instance().GetAppTitle(LangRes.DefBidManagerTitle);
                    break;
                default:
                    LabTitle.Text = LangRes.Instance().GetAppTitle(LangRes.DefBidManagerTitle);
                    break;
            }
        }

        /// <summary>
        /// With FormBorderStyle.None there is no caption bar. Releasing capture and sending
        /// WM_SYSCOMMAND with 0xF012 makes a press on the blue title panel drag the whole window.
        /// </summary>
        private void PanTitle_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        /// <summary>
        /// The logo, title label and header image sit on top of PanTitle and would swallow its
        /// MouseDown, so each repeats the same drag call.
        /// </summary>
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
        /// Draws the one-pixel gray frame that a borderless window lacks. For a borderless
        /// top-level form, PointToClient of its own screen location gives (0,0). Width-1 and
        /// Height-1 keep the right and bottom edges inside the client area: 800×540 gives a
        /// rectangle ending at pixels 799 and 539.
        /// </summary>
        private void FrmLoginToRENTENO_Paint(object sender, PaintEventArgs e)
        {
            Point pp = this.PointToClient(this.Location);

            Rectangle rect = new Rectangle(pp.X, pp.Y, this.Width - 1, this.Height - 1);
            e.Graphics.DrawRectangle(Pens.Gray, rect);
        }

        private void ctrLogin_ForgetPwdEvent(object sender, EventArgs e)
        {
            this.SetDisplayModel(DisplayModel.ForgetPassword);
        }

        private void ctrLogin_RegisterEvent(object sender, EventArgs e)
        {
            this.SetDisplayModel(DisplayModel.Register);
        }

        /// <summary>
        /// The only place that sets DialogResult.Yes, which is what makes ExecLogin and ExecCALogin
        /// return true.
        /// </summary>
        private void ctrLogin_CloseEvent(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Yes;
            Close();
        }

        /// <summary>
        /// A user name is added to the login list only when it is non-empty and registration
        /// succeeded. The form then always returns to the BidManager login view, whatever mode it
        /// was opened in.
        /// </summary>
        private void ctrRegister_BackToLoginEvent(object sender, EventArgs e)
        {
            if (ctrRegister.userName != "" && ctrRegister.IsRegisterSuccess == true)
                ctrLogin.AddUserAccount(ctrRegister.userName);
            _displayModel = WELRITEC.BaseModel.DisplayModel.BidManager;
            this.SetDisplayModel(_displayModel);
        }

        private void ctrFindPasswordRENTENO_BackToLoginEvent(object sender, EventArgs e)
        {
            this.SetDisplayModel(_displayModel);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// While the registration control is visible and being edited, the user must confirm;
        /// choosing Cancel keeps the form open. On every close that proceeds, StopThread runs only
        /// on controls whose success flag is false, so a completed login or registration is left
        /// alone.
        /// </summary>
        private void FrmLoginToRENTENO_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (ctrRegister.Visible && ctrRegister.IsEditing)
            {
                string SureExitTitle = "您确定要退出当前页吗？";
                Consts.GetLangHelperInstance().GetValueByKey(String.Format("{0}_{1}", nameof(FrmLoginToRENTENO), "msgExitCurrentPage"), ref SureExitTitle);
                string message =SureExitTitle;
                if (FrmMessage.Instance.ShowMessageBox(message, FrmMessageType.OkCancelType) == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
                else
                {
                    if (!ctrLogin.IsLoginSuccess)
                        ctrLogin.StopThread();
                    if (!ctrRegister.IsRegisterSuccess)
                        ctrRegister.StopThread();
                }
            }
            else
            {
                if (!ctrLogin.IsLoginSuccess)
                    ctrLogin.StopThread();
                if (!ctrRegister.IsRegisterSuccess)
                    ctrRegister.StopThread();
            }
        }

        private void LabBook_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The logo is replaced only when the resource lookup returns an image; otherwise the
        /// designer image stays. Any exception from GetControls is discarded, so the form still
        /// constructs.
        /// </summary>
        private void InitializeUIResContext()
        {
            Image img = ImageRes.GetMainLogoWhite70Res();
            if (img != null)
                this.PbLogo.Image = img;
            
                LabTitle.Text = LangRes.Instance().GetAppTitle(LangRes.DefBidManagerTitle);
            
            this.PanTitle.BackColor = GlobalColors.NaviActiveBackColor;
            try
            {
                Consts.GetLangHelperInstance().GetControls(this);
            }
            catch (Exception)
            {
            }
        }

        private void ctrLogin_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Disposes the designer component container, then lets Form release the child controls and
        /// the window handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out an 800×540 client area. PanTitle is docked Top at 90 px and PanLogin fills the
        /// remaining 800×450. PanTitle is added last, so its Top dock is laid out before the Fill
        /// panels. PanRegister and PanForgetPassword get fixed bounds here and fill the client area
        /// only when SetDisplayModel docks them.
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLoginToRENTENO));
            this.PanTitle = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.PbOnlyForYou = new System.Windows.Forms.PictureBox();
            this.LabTitle = new System.Windows.Forms.Label();
            this.PbLogo = new System.Windows.Forms.PictureBox();
            this.PanRegister = new Comm.Controls.VCL.PanelEx();
            this.ctrRegister = new WELRITEC.Membership.Controls.CtrRegisterRENTENO();
            this.PanForgetPassword = new Comm.Controls.VCL.PanelEx();
            this.ctrFindPasswordRENTENO1 = new WELRITEC.Membership.Controls.CtrFindPasswordRENTENO();
            this.PanLogin = new Comm.Controls.VCL.PanelEx();
            this.lblLoginInformation3 = new System.Windows.Forms.Label();
            this.lblLoginInformation2 = new System.Windows.Forms.Label();
            this.lblLoginInformation1 = new System.Windows.Forms.Label();
            this.PbAnswer = new System.Windows.Forms.PictureBox();
            this.PbBook = new System.Windows.Forms.PictureBox();
            this.PbInformation = new System.Windows.Forms.PictureBox();
            this.lblQRCodeAD2 = new System.Windows.Forms.Label();
            this.lblQRCodeAD = new System.Windows.Forms.Label();
            this.ctrLogin = new WELRITEC.Membership.Controls.CtrLogin_V2();
            this.PanTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbOnlyForYou)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbLogo)).BeginInit();
            this.PanRegister.SuspendLayout();
            this.PanForgetPassword.SuspendLayout();
            this.PanLogin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbAnswer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbBook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbInformation)).BeginInit();
            this.SuspendLayout();
            // 
            // PanTitle
            // 
            this.PanTitle.BackColor = System.Drawing.Color.FromArgb(17, 108, 201);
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
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.BackgroundImage = WELRITEC.Membership.Properties.Resources.login_close;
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
            this.PbOnlyForYou.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.PbOnlyForYou.BackColor = System.Drawing.Color.Transparent;
            this.PbOnlyForYou.Image = WELRITEC.Membership.Properties.Resources.login_onlyforyou;
            this.PbOnlyForYou.Location = new System.Drawing.Point(610, 22);
            this.PbOnlyForYou.Name = "PbOnlyForYou";
            this.PbOnlyForYou.Size = new System.Drawing.Size(160, 59);
            this.PbOnlyForYou.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PbOnlyForYou.TabIndex = 6;
            this.PbOnlyForYou.TabStop = false;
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
            this.PbLogo.Image = WELRITEC.Membership.Properties.Resources.login_logo_white;
            this.PbLogo.Location = new System.Drawing.Point(25, 15);
            this.PbLogo.Name = "PbLogo";
            this.PbLogo.Size = new System.Drawing.Size(55, 55);
            this.PbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PbLogo.TabIndex = 4;
            this.PbLogo.TabStop = false;
            this.PbLogo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PbLogo_MouseDown);
            // 
            // PanRegister
            // 
            this.PanRegister.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineWidth = 1F;
            this.PanRegister.BorderRenderStyle = tBorderRenderStyle1;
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
            tBorderRenderStyle2.LineWidth = 1F;
            this.PanForgetPassword.BorderRenderStyle = tBorderRenderStyle2;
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
            // PanLogin
            // 
            this.PanLogin.BackColor = System.Drawing.Color.White;
            this.PanLogin.BackgroundImage = WELRITEC.Membership.Properties.Resources.loginbg;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowTopLine = false;
            this.PanLogin.BorderRenderStyle = tBorderRenderStyle3;
            this.PanLogin.Controls.Add(this.lblLoginInformation3);
            this.PanLogin.Controls.Add(this.lblLoginInformation2);
            this.PanLogin.Controls.Add(this.lblLoginInformation1);
            this.PanLogin.Controls.Add(this.PbAnswer);
            this.PanLogin.Controls.Add(this.PbBook);
            this.PanLogin.Controls.Add(this.PbInformation);
            this.PanLogin.Controls.Add(this.lblQRCodeAD2);
            this.PanLogin.Controls.Add(this.lblQRCodeAD);
            this.PanLogin.Controls.Add(this.ctrLogin);
            this.PanLogin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanLogin.Location = new System.Drawing.Point(0, 90);
            this.PanLogin.Name = "PanLogin";
            this.PanLogin.Size = new System.Drawing.Size(800, 450);
            this.PanLogin.TabIndex = 1;
            // 
            // lblLoginInformation3
            // 
            this.lblLoginInformation3.AutoSize = true;
            this.lblLoginInformation3.BackColor = System.Drawing.Color.Transparent;
            this.lblLoginInformation3.Font = new System.Drawing.Font("Microsoft YaHei", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLoginInformation3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblLoginInformation3.Location = new System.Drawing.Point(165, 281);
            this.lblLoginInformation3.Name = "lblLoginInformation3";
            this.lblLoginInformation3.Size = new System.Drawing.Size(136, 24);
            this.lblLoginInformation3.TabIndex = 22;
            this.lblLoginInformation3.Text = "在线答疑、投标";
            // 
            // lblLoginInformation2
            // 
            this.lblLoginInformation2.AutoSize = true;
            this.lblLoginInformation2.BackColor = System.Drawing.Color.Transparent;
            this.lblLoginInformation2.Font = new System.Drawing.Font("Microsoft YaHei", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLoginInformation2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblLoginInformation2.Location = new System.Drawing.Point(165, 184);
            this.lblLoginInformation2.Name = "lblLoginInformation2";
            this.lblLoginInformation2.Size = new System.Drawing.Size(172, 24);
            this.lblLoginInformation2.TabIndex = 21;
            this.lblLoginInformation2.Text = "在线报名、购买标书";
            // 
            // lblLoginInformation1
            // 
            this.lblLoginInformation1.AutoSize = true;
            this.lblLoginInformation1.BackColor = System.Drawing.Color.Transparent;
            this.lblLoginInformation1.Font = new System.Drawing.Font("Microsoft YaHei", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLoginInformation1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblLoginInformation1.Location = new System.Drawing.Point(165, 88);
            this.lblLoginInformation1.Name = "lblLoginInformation1";
            this.lblLoginInformation1.Size = new System.Drawing.Size(190, 24);
            this.lblLoginInformation1.TabIndex = 20;
            this.lblLoginInformation1.Text = "即时获取最新招标信息";
            // 
            // PbAnswer
            // 
            this.PbAnswer.BackColor = System.Drawing.Color.Transparent;
            this.PbAnswer.Image = WELRITEC.Membership.Properties.Resources.login_tender;
            this.PbAnswer.Location = new System.Drawing.Point(89, 263);
            this.PbAnswer.Name = "PbAnswer";
            this.PbAnswer.Size = new System.Drawing.Size(60, 60);
            this.PbAnswer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PbAnswer.TabIndex = 19;
            this.PbAnswer.TabStop = false;
            // 
            // PbBook
            // 
            this.PbBook.BackColor = System.Drawing.Color.Transparent;
            this.PbBook.Image = WELRITEC.Membership.Properties.Resources.login_signup;
            this.PbBook.Location = new System.Drawing.Point(89, 166);
            this.PbBook.Name = "PbBook";
            this.PbBook.Size = new System.Drawing.Size(60, 60);
            this.PbBook.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PbBook.TabIndex = 18;
            this.PbBook.TabStop = false;
            // 
            // PbInformation
            // 
            this.PbInformation.BackColor = System.Drawing.Color.Transparent;
            this.PbInformation.Image = WELRITEC.Membership.Properties.Resources.login_biddinginfo;
            this.PbInformation.Location = new System.Drawing.Point(89, 70);
            this.PbInformation.Name = "PbInformation";
            this.PbInformation.Size = new System.Drawing.Size(60, 60);
            this.PbInformation.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PbInformation.TabIndex = 17;
            this.PbInformation.TabStop = false;
            // 
            // lblQRCodeAD2
            // 
            this.lblQRCodeAD2.BackColor = System.Drawing.Color.Transparent;
            this.lblQRCodeAD2.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblQRCodeAD2.ForeColor = System.Drawing.Color.DimGray;
            this.lblQRCodeAD2.Location = new System.Drawing.Point(15, 162);
            this.lblQRCodeAD2.Name = "lblQRCodeAD2";
            this.lblQRCodeAD2.Size = new System.Drawing.Size(392, 25);
            this.lblQRCodeAD2.TabIndex = 12;
            this.lblQRCodeAD2.Text = "扫码登录 / 扫码签章 / 扫码加密 / 扫码解密";
            this.lblQRCodeAD2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblQRCodeAD
            // 
            this.lblQRCodeAD.BackColor = System.Drawing.Color.Transparent;
            this.lblQRCodeAD.Font = new System.Drawing.Font("Microsoft YaHei", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblQRCodeAD.Location = new System.Drawing.Point(83, 45);
            this.lblQRCodeAD.Name = "lblQRCodeAD";
            this.lblQRCodeAD.Size = new System.Drawing.Size(329, 64);
            this.lblQRCodeAD.TabIndex = 11;
            this.lblQRCodeAD.Text = "来不及办理数字证书？            一个App搞定！";
            this.lblQRCodeAD.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // ctrLogin
            // 
            this.ctrLogin.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.ctrLogin.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrLogin.Location = new System.Drawing.Point(427, 45);
            this.ctrLogin.Margin = new System.Windows.Forms.Padding(1);
            this.ctrLogin.Name = "ctrLogin";
            this.ctrLogin.Size = new System.Drawing.Size(330, 367);
            this.ctrLogin.TabIndex = 10;
            this.ctrLogin.Load += new System.EventHandler(this.ctrLogin_Load);
            // 
            // FrmLoginToRENTENO
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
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
            this.PanRegister.ResumeLayout(false);
            this.PanForgetPassword.ResumeLayout(false);
            this.PanLogin.ResumeLayout(false);
            this.PanLogin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbAnswer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbBook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbInformation)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
