/*
 * Collects a user name and password the first time an external QR code is scanned, checks them
 * against the membership provider, then binds the resulting account to the scan's transaction,
 * platform and token data. A click on Confirm runs a two-stage chain through one AsynchLoader. The
 * login job stores the user in _userInfo. Only a successful login completion starts the binding
 * job, which reads that user's id and org code. Each job returns a string, and the completion
 * handlers count it as success only when it contains the marker "验证成功". After binding, a success
 * panel counts down and the dialog returns Yes; the close icon aborts the current job and returns
 * No.
 */
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.User;
using WELRITEC.UserService;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace WELRITEC.Membership.AuthenticationMethod
{
    public class FrmAccountVerifyIdentity : Form
    {
        /// <summary>
        /// Id of the most recently started loader job. The binding job overwrites the login job's
        /// id, so StopThread aborts whichever stage is current.
        /// </summary>
        private int asynchId = 0;
        private Comm.Library.Asynchronous.AsynchLoader _asynchLoader;
        private string _TId = string.Empty;
        private string _unifiedTransactionCode = string.Empty;  //统一交易码
        private string _platformCode = string.Empty;            // 扫外部二维码平台标识
        private string _appAccessToken = string.Empty;          // 扫外部二维码token
        /// <summary>
        /// Both QR code settings are read from SystemConfigManager during field initialization,
        /// before the constructor body runs.
        /// </summary>
        private string _QRCodeCaType = new SystemConfigManager().GetQRCodeCaType();            // 验证外部二维码ca类型
        private string _QRCodePdfType = new SystemConfigManager().GetQRCodePDFType();           // 验证外部二维码ca的pdf类型

        private IUserService userService = null;
        /// <summary>
        /// Set as a side effect of AsynchLogin and null after a failed login. Binding dereferences
        /// it, so binding must start only after a successful login.
        /// </summary>
        private UserInfo _userInfo = null;
        /// <summary>
        /// Trimmed copies of the inputs taken on click, so the background job reads these fields
        /// rather than the controls.
        /// </summary>
        private string userName = "";
        private string password = "";

        /// <summary>
        /// Countdown seconds shown in lblDJS; see timer1_Tick.
        /// </summary>
        int i = 3;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.PictureBox picClose;
        private Comm.Controls.VCL.PanelEx PnlPasswordBackGrouond;
        private System.Windows.Forms.TextBox TbPassword;
        private System.Windows.Forms.PictureBox PbPassword;
        private Comm.Controls.VCL.PanelEx PnlAccountBackground;
        private System.Windows.Forms.ComboBox CbAccount;
        private System.Windows.Forms.PictureBox PbAccount;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.Label lblTopTip;
        private System.Windows.Forms.Label lblLoginError;
        private System.Windows.Forms.PictureBox PbLoggining;
        private System.Windows.Forms.Label lblSuccess;
        private System.Windows.Forms.Panel pnlSuccess;
        private System.Windows.Forms.Label lblSecond;
        private System.Windows.Forms.Label lblDJS;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.PictureBox picTitle;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.PictureBox pictureBox1;

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Wires the loader so both its work and completion callbacks dispatch on
        /// LoaderObject.Pool, with this form as ParentControl. Each visible text starts as a
        /// built-in default passed by ref to the language helper under the key
        /// "FrmAccountVerifyIdentity_&lt;control name&gt;", which can replace it.
        /// </summary>
        public FrmAccountVerifyIdentity(string TId, string unifiedTransactionCode, string platformCode, string accessToken, string orgName)
        {
            InitializeComponent();

            _asynchLoader = new Comm.Library.Asynchronous.AsynchLoader();
            _asynchLoader.InvokeParameterizedMethod += new Comm.Library.Asynchronous.AsynchLoader.ParameterizedThreadHandler(AsynchLoadData);
            _asynchLoader.InvokeParameterizedMethodCompleted += new Comm.Library.Asynchronous.AsynchLoader.ParameterizedThreadHandler(AsynchLoadDataComplete);
            _asynchLoader.ParentControl = this;
            userService = new UserService.UserService();

            _TId = TId;
            _unifiedTransactionCode = unifiedTransactionCode;
            _platformCode = platformCode;
            _appAccessToken = accessToken;
            string tip = "";
            // Both branches look up the same lblTopTip key; only the default differs by including
            // orgName. The else branch also moves the title icon down to y=20.
            if (!string.IsNullOrEmpty(orgName))
            {
                tip = "首次扫码登录，请使用 “" + orgName + "” 的用户名密码完成身份验证";
                Common.Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "FrmAccountVerifyIdentity", "lblTopTip"), ref tip);
                lblTopTip.Text = tip;
            }
            else
            {
                tip = "首次扫码登录，请使用用户名密码完成身份验证";
                Common.Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "FrmAccountVerifyIdentity", "lblTopTip"), ref tip);
                lblTopTip.Text = tip;
                picTitle.Location = new Point(picTitle.Location.X, 20);
            }
            var title = "身份认证";
            Common.Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "FrmAccountVerifyIdentity", "lblTitle"), ref title);
            lblTitle.Text = title;
            var btnconfirm = "确认";
            Common.Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "FrmAccountVerifyIdentity", "btnConfirm"), ref btnconfirm);
            btnConfirm.Text = btnconfirm;
            var lblsucess = "身份验证成功，下次直接扫码登录";
            Common.Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "FrmAccountVerifyIdentity", "lblSuccess"), ref lblsucess);
            lblSuccess.Text = lblsucess;
            var lbldh = "秒后关闭";
            Common.Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "FrmAccountVerifyIdentity", "lblSecond"), ref lbldh);
            lblSecond.Text = lbldh;
        }

        /// <summary>
        /// Stops if Validate() returns false. Otherwise it trims both fields, so leading or
        /// trailing spaces in the password are never sent.
        /// </summary>
        private void btnLogin()
        {
            if (this.Validate() == false)
            {
                return;
            }
            this.userName = this.CbAccount.Text.Trim();
            this.password = this.TbPassword.Text.Trim();

            StartAsynchLogin();
        }

        /// <summary>
        /// 执行异步验证
        /// </summary>
        public void StartAsynchLogin()
        {
            // Shows the progress image, hides the error and disables Confirm, so a second click
            // cannot start another job while this one runs.
            SetLoginingStatus(true);

            Comm.Library.Asynchronous.LoaderObject loaderObject = new Comm.Library.Asynchronous.LoaderObject();
            loaderObject.Pool = Comm.Library.Asynchronous.LoaderPool.Login;
            asynchId = _asynchLoader.Start(loaderObject);
        }

        /// <summary>
        /// 执行绑定登录信息
        /// </summary>
        public void StartAsynchBindingLoginInfo()
        {
            // No busy-state change here, because the form is still in the logining state set by
            // StartAsynchLogin.
            Comm.Library.Asynchronous.LoaderObject loaderObject = new Comm.Library.Asynchronous.LoaderObject();
            loaderObject.Pool = Comm.Library.Asynchronous.LoaderPool.BingdingLoginInfo;
            asynchId = _asynchLoader.Start(loaderObject);
        }

        /// <summary>
        /// Runs the job for the pool and stores its result string in Data, which the matching
        /// completion handler reads back. An unknown pool leaves Data untouched.
        /// </summary>
        private void AsynchLoadData(ref Comm.Library.Asynchronous.LoaderObject loaderObject)
        {

            switch (loaderObject.Pool)
            {
                case Comm.Library.Asynchronous.LoaderPool.Login:
                    loaderObject.Data = AsynchLogin();
                    break;
                case Comm.Library.Asynchronous.LoaderPool.BingdingLoginInfo:
                    loaderObject.Data = AsynchBingdingLoginInfo();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Routed by the same Pool value, so each Start pairs one work method with one completion
        /// method.
        /// </summary>
        private void AsynchLoadDataComplete(ref Comm.Library.Asynchronous.LoaderObject loaderObject)
        {
            switch (loaderObject.Pool)
            {
                case Comm.Library.Asynchronous.LoaderPool.Login:
                    AsynchLoginComplete(ref loaderObject);
                    break;
                case Comm.Library.Asynchronous.LoaderPool.BingdingLoginInfo:
                    AsynchBingdingLoginInfoComplete(ref loaderObject);
                    break;
                default:
                    break;
            }
        }

        public void StopThread()
        {
            _asynchLoader.AbortThread(asynchId);     //异步终止
        }

        /// <summary>
        /// 异步登录
        /// </summary>
        public string AsynchLogin()
        {
            string msg = "";
            // A null result means failure, with the reason in msg. The prefix added below is what
            // the completion check looks for.
            _userInfo = MembershipProvider.LoginToRENTENO(this.userName, this.password, out msg);
            if (_userInfo != null)
            {
                return "验证成功：" + msg;
            }
            else
            {
                return "验证失败：" + msg;
            }
        }


        public string AsynchBingdingLoginInfo()
        {
            string ret = "";
            // Needs _userInfo from a successful login. The success string has no colon after the
            // marker, unlike the failure string; both still work with the Contains check.
            if (MembershipProvider.SetBindingInfoToAppService(_TId, _unifiedTransactionCode, _platformCode, _userInfo.UserId, _userInfo.OrgCode, _appAccessToken, out ret))
            {
                return "验证成功" + ret;
            }
            else
            {
                return "验证失败：" + ret;
            }

        }

        /// <summary>
        /// 登录结束
        /// </summary>
        /// <param name="loaderObject"></param>
        public void AsynchLoginComplete(ref Comm.Library.Asynchronous.LoaderObject loaderObject)
        {
            string ret = (string)loaderObject.Data;
            var loginSuccess = "验证成功";
            Common.Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "CtrLoginRENTENO", "loginSuccessfully"), ref loginSuccess);
            // Requires both a user and the marker. For example, a result "验证失败：" plus the
            // provider's reason fails the Contains test and is shown as is, prefix included.
            if (_userInfo != null && ret.Contains("验证成功"))
            {
                // Publishes the verified user as the shared login account before binding, and
                // stores the scan's token and transaction code on it. Later steps read these back
                // from MembershipProvider.LoginAccount.
                MembershipProvider.LoginAccount = _userInfo;
                Membership._userInfo = _userInfo;
                MembershipProvider.LoginAccount.LoginAccountType = "Supplier";
                MembershipProvider.LoginAccount.UserLoginMode = UserLoginMode.Normal;//此处默认为普通登录
                MembershipProvider.LoginAccount.AccessToken_AppService = _appAccessToken;
                MembershipProvider.LoginAccount.UnifiedTransactionCode = _unifiedTransactionCode;
                LogHelper.WriteLog(string.Format("用户名密码登录成功，开始绑定用户信息"));
                StartAsynchBindingLoginInfo();
            }
            else
            {
                string errorMessage = string.Format("{0}", ret);// errormessage用来控制验证结果的展示
                SetLoginingStatus(false);
                lblLoginError.Visible = true;
                lblLoginError.Text = errorMessage;
            }
        }

        public void AsynchBingdingLoginInfoComplete(ref Comm.Library.Asynchronous.LoaderObject loaderObject)
        {
            string ret = (string)loaderObject.Data;
            var loginSuccess = "验证成功";
            if (ret.Contains(loginSuccess))
            {
                LogHelper.WriteLog(string.Format("绑定用户信息成功，设置绑定信息到交易平台服务端。"));
                string msg = "";

                // Runs synchronously inside the completion handler, using the account just
                // published.
                bool boo = this.userService.SetBindingInfoToTradingPlatformService(
                     MembershipProvider.LoginAccount.LoginAccount,
                     MembershipProvider.LoginAccount.LoginAccountPassword,
                     MembershipProvider.LoginAccount.AccessToken,
                     this._unifiedTransactionCode,
                     out msg);
                //界面原地展示绑定成功即可。
                if (!boo)
                {
                    // A failed trading-platform binding is only logged; the form still shows
                    // success below.
                    LogHelper.WriteLog(string.Format("设置绑定信息到交易平台服务端失败:" + msg));
                }
                // Success state: Confirm stays disabled so the flow cannot run twice, and the
                // timer drives the close.
                PbLoggining.Visible = false;
                lblLoginError.Visible = false;
                btnConfirm.Enabled = false;
                pnlSuccess.Visible = true;
                timer1.Enabled = true;
            }
            else
            {
                string errorMessage = string.Format("{0}", ret);// errormessage用来控制验证结果的展示
                SetLoginingStatus(false);
                lblLoginError.Visible = true;
                lblLoginError.Text = errorMessage;
            }
        }

        /// <summary>
        /// The false branch shows lblLoginError; callers set its text right after.
        /// </summary>
        private void SetLoginingStatus(bool isLogining)
        {
            if (isLogining)
            {
                PbLoggining.Visible = true;
                lblLoginError.Visible = false;
                this.btnConfirm.Enabled = false;
            }
            else
            {
                PbLoggining.Visible = false;
                lblLoginError.Visible = true;
                this.btnConfirm.Enabled = true;
            }
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void picClose_Click(object sender, EventArgs e)
        {
            // Aborts whichever job asynchId refers to before returning No. Setting DialogResult on
            // a modal form closes it.
            StopThread();
            this.DialogResult = DialogResult.No;
        }

        private void BtnLogin_Click(object sender, EventArgs e)
        {
            btnLogin();
        }

        private void FrmAccountVerifyIdentity_Load(object sender, EventArgs e)
        {
            CbAccount.Focus();
        }

        /// <summary>
        /// The form has no border (FormBorderStyle.None), so mouse-down is handled on the blue top
        /// panel. It releases capture and sends a system message to the form's own handle.
        /// </summary>
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, 274, 0xF010 + 2, 0);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Shows the value before decrementing. With i starting at 3, the ticks show 3, 2 and
            // 1, and on the third tick i reaches 0. At the 1000 ms interval the dialog returns Yes
            // after about three seconds.
            lblDJS.Text = (i--).ToString();
            if (i <= 0)
            {
                timer1.Enabled = false;
                this.DialogResult = DialogResult.Yes;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns timer1, so disposing it also disposes the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the borderless 438x326 layout. AcceptButton is btnConfirm, so Enter starts
        /// verification. The password box masks with '*' and accepts at most 50 characters. The
        /// progress image, error label and success panel all start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle passwordBorderStyle = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle accountBorderStyle = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAccountVerifyIdentity));
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.PnlPasswordBackGrouond = new Comm.Controls.VCL.PanelEx();
            this.TbPassword = new System.Windows.Forms.TextBox();
            this.PnlAccountBackground = new Comm.Controls.VCL.PanelEx();
            this.CbAccount = new System.Windows.Forms.ComboBox();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.lblTopTip = new System.Windows.Forms.Label();
            this.lblLoginError = new System.Windows.Forms.Label();
            this.lblSuccess = new System.Windows.Forms.Label();
            this.pnlSuccess = new System.Windows.Forms.Panel();
            this.lblSecond = new System.Windows.Forms.Label();
            this.lblDJS = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.picTitle = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.PbLoggining = new System.Windows.Forms.PictureBox();
            this.PbPassword = new System.Windows.Forms.PictureBox();
            this.PbAccount = new System.Windows.Forms.PictureBox();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            this.PnlPasswordBackGrouond.SuspendLayout();
            this.PnlAccountBackground.SuspendLayout();
            this.pnlSuccess.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbLoggining)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(12, 84, 195);
            this.panel1.Controls.Add(this.picClose);
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(438, 36);
            this.panel1.TabIndex = 5;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(10, 10);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(56, 17);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "身份认证";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.LightGray;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 325);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(438, 1);
            this.panel2.TabIndex = 93;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.LightGray;
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(437, 36);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1, 289);
            this.panel3.TabIndex = 91;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.LightGray;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(0, 36);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1, 289);
            this.panel4.TabIndex = 91;
            // 
            // PnlPasswordBackGrouond
            // 
            this.PnlPasswordBackGrouond.BackColor = System.Drawing.Color.White;
            passwordBorderStyle.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            passwordBorderStyle.LineWidth = 1F;
            this.PnlPasswordBackGrouond.BorderRenderStyle = passwordBorderStyle;
            this.PnlPasswordBackGrouond.Controls.Add(this.TbPassword);
            this.PnlPasswordBackGrouond.Controls.Add(this.PbPassword);
            this.PnlPasswordBackGrouond.Location = new System.Drawing.Point(82, 174);
            this.PnlPasswordBackGrouond.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.PnlPasswordBackGrouond.Name = "PnlPasswordBackGrouond";
            this.PnlPasswordBackGrouond.Size = new System.Drawing.Size(280, 36);
            this.PnlPasswordBackGrouond.TabIndex = 109;
            // 
            // TbPassword
            // 
            this.TbPassword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TbPassword.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.TbPassword.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.TbPassword.Location = new System.Drawing.Point(43, 9);
            this.TbPassword.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.TbPassword.MaxLength = 50;
            this.TbPassword.Name = "TbPassword";
            this.TbPassword.PasswordChar = '*';
            this.TbPassword.Size = new System.Drawing.Size(233, 19);
            this.TbPassword.TabIndex = 2;
            // 
            // PnlAccountBackground
            // 
            this.PnlAccountBackground.BackColor = System.Drawing.Color.White;
            accountBorderStyle.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            accountBorderStyle.LineWidth = 1F;
            this.PnlAccountBackground.BorderRenderStyle = accountBorderStyle;
            this.PnlAccountBackground.Controls.Add(this.CbAccount);
            this.PnlAccountBackground.Controls.Add(this.PbAccount);
            this.PnlAccountBackground.Location = new System.Drawing.Point(82, 119);
            this.PnlAccountBackground.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.PnlAccountBackground.Name = "PnlAccountBackground";
            this.PnlAccountBackground.Size = new System.Drawing.Size(280, 36);
            this.PnlAccountBackground.TabIndex = 108;
            // 
            // CbAccount
            // 
            this.CbAccount.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.CbAccount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CbAccount.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.CbAccount.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.CbAccount.FormattingEnabled = true;
            this.CbAccount.ItemHeight = 20;
            this.CbAccount.Location = new System.Drawing.Point(40, 4);
            this.CbAccount.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.CbAccount.Name = "CbAccount";
            this.CbAccount.Size = new System.Drawing.Size(237, 26);
            this.CbAccount.TabIndex = 1;
            // 
            // btnConfirm
            // 
            this.btnConfirm.BackColor = System.Drawing.Color.FromArgb(17, 108, 201);
            this.btnConfirm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConfirm.FlatAppearance.BorderSize = 0;
            this.btnConfirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfirm.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnConfirm.ForeColor = System.Drawing.Color.White;
            this.btnConfirm.Location = new System.Drawing.Point(181, 254);
            this.btnConfirm.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(80, 30);
            this.btnConfirm.TabIndex = 107;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnConfirm.UseVisualStyleBackColor = false;
            this.btnConfirm.Click += new System.EventHandler(this.BtnLogin_Click);
            // 
            // lblTopTip
            // 
            this.lblTopTip.AutoEllipsis = true;
            this.lblTopTip.BackColor = System.Drawing.Color.Transparent;
            this.lblTopTip.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTopTip.ForeColor = System.Drawing.Color.OrangeRed;
            this.lblTopTip.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lblTopTip.Location = new System.Drawing.Point(34, 6);
            this.lblTopTip.Name = "lblTopTip";
            this.lblTopTip.Size = new System.Drawing.Size(399, 45);
            this.lblTopTip.TabIndex = 110;
            this.lblTopTip.Text = "首次扫码登录，请使用用户名密码完成身份验证";
            this.lblTopTip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLoginError
            // 
            this.lblLoginError.AutoSize = true;
            this.lblLoginError.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLoginError.ForeColor = System.Drawing.Color.Red;
            this.lblLoginError.Location = new System.Drawing.Point(95, 229);
            this.lblLoginError.Name = "lblLoginError";
            this.lblLoginError.Size = new System.Drawing.Size(0, 16);
            this.lblLoginError.TabIndex = 111;
            this.lblLoginError.Visible = false;
            // 
            // lblSuccess
            // 
            this.lblSuccess.AutoSize = true;
            this.lblSuccess.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSuccess.ForeColor = System.Drawing.Color.Green;
            this.lblSuccess.Location = new System.Drawing.Point(98, 4);
            this.lblSuccess.Name = "lblSuccess";
            this.lblSuccess.Size = new System.Drawing.Size(188, 17);
            this.lblSuccess.TabIndex = 113;
            this.lblSuccess.Text = "身份验证成功，下次直接扫码登录";
            // 
            // pnlSuccess
            // 
            this.pnlSuccess.Controls.Add(this.pictureBox1);
            this.pnlSuccess.Controls.Add(this.lblSecond);
            this.pnlSuccess.Controls.Add(this.lblDJS);
            this.pnlSuccess.Controls.Add(this.lblSuccess);
            this.pnlSuccess.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSuccess.Location = new System.Drawing.Point(1, 292);
            this.pnlSuccess.Name = "pnlSuccess";
            this.pnlSuccess.Size = new System.Drawing.Size(436, 33);
            this.pnlSuccess.TabIndex = 114;
            this.pnlSuccess.Visible = false;
            // 
            // lblSecond
            // 
            this.lblSecond.AutoSize = true;
            this.lblSecond.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSecond.ForeColor = System.Drawing.Color.Green;
            this.lblSecond.Location = new System.Drawing.Point(308, 4);
            this.lblSecond.Name = "lblSecond";
            this.lblSecond.Size = new System.Drawing.Size(56, 17);
            this.lblSecond.TabIndex = 114;
            this.lblSecond.Text = "秒后关闭";
            // 
            // lblDJS
            // 
            this.lblDJS.AutoSize = true;
            this.lblDJS.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDJS.ForeColor = System.Drawing.Color.Green;
            this.lblDJS.Location = new System.Drawing.Point(295, 4);
            this.lblDJS.Name = "lblDJS";
            this.lblDJS.Size = new System.Drawing.Size(17, 16);
            this.lblDJS.TabIndex = 113;
            this.lblDJS.Text = "3";
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(253, 245, 229);
            this.panel5.Controls.Add(this.picTitle);
            this.panel5.Controls.Add(this.lblTopTip);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(1, 36);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(436, 62);
            this.panel5.TabIndex = 115;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // picTitle
            // 
            this.picTitle.Image = global::WELRITEC.Membership.Properties.Resources.title;
            this.picTitle.Location = new System.Drawing.Point(19, 11);
            this.picTitle.Name = "picTitle";
            this.picTitle.Size = new System.Drawing.Size(16, 16);
            this.picTitle.TabIndex = 111;
            this.picTitle.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WELRITEC.Membership.Properties.Resources.finishL;
            this.pictureBox1.Location = new System.Drawing.Point(77, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 115;
            this.pictureBox1.TabStop = false;
            // 
            // PbLoggining
            // 
            this.PbLoggining.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.PbLoggining.Image = ((System.Drawing.Image)(resources.GetObject("PbLoggining.Image")));
            this.PbLoggining.Location = new System.Drawing.Point(82, 228);
            this.PbLoggining.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.PbLoggining.Name = "PbLoggining";
            this.PbLoggining.Size = new System.Drawing.Size(280, 17);
            this.PbLoggining.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PbLoggining.TabIndex = 112;
            this.PbLoggining.TabStop = false;
            this.PbLoggining.Visible = false;
            // 
            // PbPassword
            // 
            this.PbPassword.Image = ((System.Drawing.Image)(resources.GetObject("PbPassword.Image")));
            this.PbPassword.Location = new System.Drawing.Point(6, 6);
            this.PbPassword.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.PbPassword.Name = "PbPassword";
            this.PbPassword.Size = new System.Drawing.Size(24, 24);
            this.PbPassword.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PbPassword.TabIndex = 10;
            this.PbPassword.TabStop = false;
            // 
            // PbAccount
            // 
            this.PbAccount.Image = ((System.Drawing.Image)(resources.GetObject("PbAccount.Image")));
            this.PbAccount.Location = new System.Drawing.Point(6, 6);
            this.PbAccount.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.PbAccount.Name = "PbAccount";
            this.PbAccount.Size = new System.Drawing.Size(24, 24);
            this.PbAccount.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PbAccount.TabIndex = 8;
            this.PbAccount.TabStop = false;
            // 
            // picClose
            // 
            this.picClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picClose.Image = global::WELRITEC.Membership.Properties.Resources.close_01;
            this.picClose.Location = new System.Drawing.Point(409, 6);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(25, 24);
            this.picClose.TabIndex = 7;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // FrmAccountVerifyIdentity
            // 
            this.AcceptButton = this.btnConfirm;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(438, 326);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.pnlSuccess);
            this.Controls.Add(this.PbLoggining);
            this.Controls.Add(this.lblLoginError);
            this.Controls.Add(this.PnlPasswordBackGrouond);
            this.Controls.Add(this.PnlAccountBackground);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmAccountVerifyIdentity";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "身份认证";
            this.Load += new System.EventHandler(this.FrmAccountVerifyIdentity_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.PnlPasswordBackGrouond.ResumeLayout(false);
            this.PnlPasswordBackGrouond.PerformLayout();
            this.PnlAccountBackground.ResumeLayout(false);
            this.pnlSuccess.ResumeLayout(false);
            this.pnlSuccess.PerformLayout();
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbLoggining)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
