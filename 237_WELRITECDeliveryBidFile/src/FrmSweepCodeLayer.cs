/*
 * Shows a borderless overlay with a QR code that an app scans to supply certificate data, and
 * reports the outcome through DialogResult. The constructor picks a QR helper from the configured
 * CA id, copies the login and transaction values onto it and asks it to create a code. The helper
 * then raises created, scanned and certificate-info events, which the handlers handle on the UI
 * thread. Two 180000 ms (3 minute) timers bound the flow: one runs while the code waits for a
 * scan, the other from the scan until certificate data arrives. Either expiry clears the
 * certificate fields and offers a refresh. Success copies the certificate values into public
 * fields and sets OK, while Cancel sets isActiveCancel and sets Cancel.
 */
using WELRITEC.DeliveryBidFile.Common;
using WELRITEC.DeliveryBidFile.QrCodeEncrypt;
using WELRITEC.SweepCodeService;
using WELRITEC.SweepCodeService.Model;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace WELRITEC.DeliveryBidFile
{
    /// <summary>
    /// The overlay takes the parent's width and stands at the coordinates given to the constructor.
    /// </summary>
    public class FrmSweepCodeLayer : Form
    {
        private Form _pFrm = null;
        /// <summary>
        /// Screen position applied in FrmLayer_Load; the parameterless constructor leaves both at
        /// 0.
        /// </summary>
        private int _x = 0;

        private int _y = 0;

        private ISweepCodeService _sweepCodeService = SweepCodeServiceFactory.GetSweepCodeService();

        private string _QRCodeType;
        private string _userName;
        private string _accessToken;
        private string _orgCode;
        private string _IdNumber;
        private string _password;
        /// <summary>
        /// Transaction id from the most recent QrCodeCreated event; it is overwritten on each
        /// refresh.
        /// </summary>
        public string _TId;
        /// <summary>
        /// The certificate fields _signCerSn, _signVal, _encCertSn and _encert are filled only by a
        /// successful GetEncBaseInfo event and reset to empty strings by either timer's expiry.
        /// </summary>
        public string _signCerSn;
        public string _signVal;
        public string _encCertSn;
        public string _encert;
        public string _caOrgType;
        public string _platformCode;
        public string _encType;
        public string _unifiedTransactionCode;
        public string _caOrgType_selected;
        public string _loginUserType;
        private string _signOriVal;
        private QrCodeEncrypt.QrCodeEncrypt _qrCodeEncrypt;
        /// <summary>
        /// Configured CA id that, when it equals the selected CA id, makes CreateQrCodeInstance use
        /// QrCode1.
        /// </summary>
        private string _QRCodeCaType = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetQRCodeCaType();
        /// <summary>
        /// Set only by btnCancel_Click, so a Cancel result can be told apart from other ways the
        /// form ends.
        /// </summary>
        public bool isActiveCancel = false;

        private IContainer components = null;
        private Panel panelConfirm;
        private PictureBox picQRCode;
        private Panel panel1;
        private PictureBox picClose;
        private Label lblTitle;
        private Button btnCancel;
        private Label lblSweepApp;
        private Label lblLoading;
        private Timer timerQRCodeCycle;
        private Panel pnlSX;
        private Label lblSX;
        private Button btnSX;
        private PictureBox picScaned;
        private Timer timerOverTime;

        public FrmSweepCodeLayer()
        {
            InitializeComponent();
            SetControlLanguage();
        }

        public FrmSweepCodeLayer(Form pFrm, int x, int y, Bitmap bit, string QRCodeType, string userName, string accessToken, string orgCode, string signOriVal, string IdNumber, string pwd, string caOrgType, string platformCode, string unifiedTransactionCode, string loginUserType)
        {
            InitializeComponent();
            SetControlLanguage();
            this._QRCodeType = QRCodeType;
            _userName = userName;
            _accessToken = accessToken;
            _orgCode = orgCode;
            _signOriVal = signOriVal;
            _IdNumber = IdNumber;
            _password = pwd;
            _loginUserType = loginUserType;
            _pFrm = pFrm;
            _caOrgType = caOrgType;
            _platformCode = platformCode;
            _unifiedTransactionCode = unifiedTransactionCode;
            // Example: a 1000x800 parent gives a 1000x622 overlay (800 - 30 - 148).
            this.Size = new Size(pFrm.Width, pFrm.Height - 30 - 148);
            _x = x;
            _y = y;
            this.BackgroundImage = bit;

            // Label text is the configured app name followed by a localized suffix, with a
            // built-in fallback if the key is missing.
            lblSweepApp.Text = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsQRCodeAppName() + Consts.GetLangHelperInstance().GetValueByKey("FrmSweepCodeLayer_scanCode", "扫码");
            // Must run before CreateQrCode1, which subscribes to and configures the _qrCodeEncrypt
            // instance this call assigns.
            CreateQrCodeInstance();
            CreateQrCode1();
        }

        private void SetControlLanguage()
        {
            try
            {
                Consts.GetLangHelperInstance().GetControls("FrmSweepCodeLayerk", this);
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog("多语言转换时出错", ex);
            }
        }

        /// <summary>
        /// Also runs from the refresh button, so the handlers are removed before being added;
        /// without the -= each refresh would add another subscription and every event would run its
        /// handler once more.
        /// </summary>
        private void CreateQrCode1()
        {
            _qrCodeEncrypt.QrCodeScaned -= _qrCodeEncrypt_QrCodeScaned;
            _qrCodeEncrypt.QrCodeScaned += _qrCodeEncrypt_QrCodeScaned;
            _qrCodeEncrypt.QrCodeCreated -= _qrCodeEncrypt_QrCodeCreated;
            _qrCodeEncrypt.QrCodeCreated += _qrCodeEncrypt_QrCodeCreated;
            _qrCodeEncrypt.GetEncBaseInfo -= _qrCodeEncrypt_GetEncBaseInfo;
            _qrCodeEncrypt.GetEncBaseInfo += _qrCodeEncrypt_GetEncBaseInfo;
            _qrCodeEncrypt.CaOrgType = _caOrgType;
            _qrCodeEncrypt.PlatformCode = _platformCode;
            _qrCodeEncrypt.QrCodeType = _QRCodeType;
            _qrCodeEncrypt.UnifiedTransactionCode = _unifiedTransactionCode;
            _qrCodeEncrypt.UserName = _userName;
            _qrCodeEncrypt.OrgCode = _orgCode;
            _qrCodeEncrypt.IdNumber = _IdNumber;
            _qrCodeEncrypt.SignOriVal = _signOriVal;
            _qrCodeEncrypt.AccessToken = _accessToken;
            _qrCodeEncrypt.LoginUserType = _loginUserType;
            // All properties are set before CreateQrCode; the code is then marked valid and the
            // 180-second expiry window starts.
            _qrCodeEncrypt.CreateQrCode();
            _qrCodeEncrypt.IsEffectiveQRCode = true;
            timerQRCodeCycle.Enabled = true;
        }

        /// <summary>
        /// Raised by the helper, possibly from its worker thread. Invoke needs a window handle, so
        /// without one the helper's thread is aborted and nothing else happens.
        /// </summary>
        private void _qrCodeEncrypt_GetEncBaseInfo(bool isSucceed, EncBaseDataInfo arg2)
        {
            if (!this.IsHandleCreated)
            {
                if (_qrCodeEncrypt != null) _qrCodeEncrypt._thread.Abort();
                return;
            }
            this.Invoke(new MethodInvoker(() =>
            {
                if (isSucceed)
                {
                    _signVal = arg2.SignVal;
                    _encert = arg2.EncPubCert;
                    _signCerSn = arg2.SignCertSn;
                    _encCertSn = arg2.EncCertSn;
                    _caOrgType_selected = arg2.CaOrgType;
                    // Refresh repaints the status now, because the following Sleep runs on the UI
                    // thread and no paint message is handled for those 3 seconds.
                    lblLoading.Text = Consts.GetLangHelperInstance().GetValueByKey("FrmSweepCodeLayer_certGetSuccessfully", "公钥证书信息获取成功，此窗口将关闭，继续投标加密操作");
                    lblLoading.Refresh();
                    System.Threading.Thread.Sleep(3000);
                    // Stops both expiry ticks so neither can clear the certificate fields after
                    // success.
                    timerQRCodeCycle.Enabled = false;
                    timerOverTime.Enabled = false;
                    // Setting DialogResult on a modal form closes it. A failed result changes
                    // nothing, so the running timer can still expire the code.
                    this.DialogResult = DialogResult.OK;
                }
            }));
        }

        private void _qrCodeEncrypt_GetBaseInfo(bool isSucceed, string signVal, string encert, string lInfo)
        {
        }

        /// <summary>
        /// A failed scan check is only logged and leaves the current code and timers as they are.
        /// </summary>
        private void _qrCodeEncrypt_QrCodeScaned(bool isSucceed, string lInfo)
        {
            if (!this.IsHandleCreated)
            {
                if (_qrCodeEncrypt != null) _qrCodeEncrypt._thread.Abort();
                return;
            }
            this.Invoke(new MethodInvoker(() =>
            {
                if (isSucceed)
                {
                    Comm.Library.LogHelper.WriteLog("获取是否已扫码成功：" + lInfo);
                    if (this.IsHandleCreated)
                    {
                        MethodInvoker method = new MethodInvoker(() =>
                        {
                            // Switches from the scan window to the post-scan window: the cycle
                            // timer stops and the overtime timer gives another 180 seconds for
                            // certificate data.
                            timerQRCodeCycle.Enabled = false;
                            timerOverTime.Enabled = true;
                            lblLoading.Text = Consts.GetLangHelperInstance().GetValueByKey("FrmSweepCodeLayer_scannedEncrypt", "已扫码，正在加密...");
                            lblLoading.Refresh();
                            // pnlSX covers picQRCode exactly (both 150x150 at 86,77), so showing
                            // it with only the check image hides the code.
                            pnlSX.Visible = true;
                            picScaned.Visible = true;
                            lblSX.Visible = false;
                            btnSX.Visible = false;
                        });
                        this.Invoke(method);
                    }
                }
                else
                {
                    Comm.Library.LogHelper.WriteLog("获取是否已扫码失败：" + lInfo);
                }
            }));
        }

        private void _qrCodeEncrypt_QrCodeCreated(string tId, string qrCode)
        {
            Comm.Library.LogHelper.WriteLog("登录二维码TId：" + tId);
            Comm.Library.LogHelper.WriteLog("登录二维码Code：" + qrCode);

            _TId = tId;
            //QrCode 转化为图片
            Bitmap bit = WELRITEC.CreateQRCode.QRCodeCreator.CreateQRCode(qrCode, picQRCode.Size);
            // The new image is assigned before the old one is disposed, so the PictureBox never
            // holds a disposed bitmap.
            Image oldImage = this.picQRCode.Image;
            this.picQRCode.Image = bit;
            oldImage?.Dispose();
            this.picQRCode.SizeMode = PictureBoxSizeMode.StretchImage;
            lblLoading.Text = Consts.GetLangHelperInstance().GetValueByKey("FrmSweepCodeLayer_getScanInfo", "正在获取扫码信息...");
            lblLoading.Refresh();
        }

        /// <summary>
        /// Ids are compared without regard to case. If no id matches, the field keeps its previous
        /// value, which is null on the first call.
        /// </summary>
        private QrCodeEncrypt.QrCodeEncrypt CreateQrCodeInstance()
        {
            string qrCodeSelectCA = WELRITEC.BaseLibrary.ServicesConfig.ServicesConfigManager().GetSelectedCAId();
            if (qrCodeSelectCA.Equals("QRCodeCA.NORLERIA", StringComparison.OrdinalIgnoreCase))
            {
                _qrCodeEncrypt = new QrCodeNORLERIA();
            }
            else if (qrCodeSelectCA.Equals("QRCodeCA.MINETIA", StringComparison.OrdinalIgnoreCase))
            {
                _qrCodeEncrypt = new QrCodeMINETIA();
            }

            // This check runs after the NORLERIA and MINETIA checks, so a match with the configured QR
            // code CA type replaces either instance.
            if (qrCodeSelectCA.Equals(_QRCodeCaType, StringComparison.OrdinalIgnoreCase))
            {
                _qrCodeEncrypt = new QrCode1();
            }
            return _qrCodeEncrypt;
        }

        private void FrmLayer_Load(object sender, EventArgs e)
        {
            this.Left = _x;
            this.Top = _y;
            pnlSX.Focus();
        }

        /// <summary>
        /// One-shot expiry of an unscanned code: it disables itself, clears the certificate fields,
        /// disposes the image and shows the expired overlay with the refresh button.
        /// </summary>
        private void timerQRCodeCycle_Tick(object sender, EventArgs e)
        {
            _signVal = "";
            _encert = "";
            _encCertSn = "";
            _signCerSn = "";
            _qrCodeEncrypt.IsEffectiveQRCode = false;
            timerQRCodeCycle.Enabled = false;
            Image expiredImage = picQRCode.Image;
            picQRCode.Image = null;
            expiredImage?.Dispose();
            pnlSX.Visible = true;
            lblSX.Visible = true;
            btnSX.Visible = true;
            picScaned.Visible = false;
            lblLoading.Visible = false;
            lblSX.Text = Consts.GetLangHelperInstance().GetValueByKey("FrmSweepCodeLayer_codeExpired", "二维码已失效");
            pnlSX.Focus();
            _qrCodeEncrypt.IsEffectiveQRCode = false;
            // The thread is checked for null first because it may not exist yet.
            if (_qrCodeEncrypt._thread != null)
            {
                _qrCodeEncrypt._thread.Abort();
            }
        }

        private void lblReCreateQRCode_Click(object sender, EventArgs e)
        {
            CreateQrCode1();
        }

        /// <summary>
        /// Stops the helper's worker thread first so it raises no more events after the form
        /// closes.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (_qrCodeEncrypt._thread != null)
            {
                _qrCodeEncrypt._thread.Abort();
            }

            isActiveCancel = true;
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnSX_Click(object sender, EventArgs e)
        {
            // Undoes the expiry state and restarts the cycle timer before a new code is requested.
            pnlSX.Visible = false;
            picQRCode.Visible = true;
            timerQRCodeCycle.Enabled = true;
            lblLoading.Visible = true;
            CreateQrCode1();
            pnlSX.Focus();
        }

        /// <summary>
        /// Expiry of the post-scan window. The QR image is kept, but the overlay shown here covers
        /// it, and only the refresh button leads on.
        /// </summary>
        private void timerOverTime_Tick(object sender, EventArgs e)
        {
            _signVal = "";
            _encert = "";
            _encCertSn = "";
            _signCerSn = "";
            _qrCodeEncrypt.IsEffectiveQRCode = false;
            timerOverTime.Enabled = false;
            pnlSX.Visible = true;
            lblSX.Visible = true;
            btnSX.Visible = true;
            picScaned.Visible = false;
            lblLoading.Visible = false;
            lblSX.Text = Consts.GetLangHelperInstance().GetValueByKey("FrmSweepCodeLayer_notEnterPassowrd", "输入密码超时，请重新扫码");
            pnlSX.Focus();
            _qrCodeEncrypt.IsEffectiveQRCode = false;
            if (_qrCodeEncrypt._thread != null)
            {
                _qrCodeEncrypt._thread.Abort();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns both timers, so disposing it also stops them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout for the dialog: panelConfirm has no anchors, so it keeps its place relative to
        /// the centre as the form is resized, and both timers use 180000 ms intervals.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.panelConfirm = new Panel();
            this.lblLoading = new Label();
            this.lblSweepApp = new Label();
            this.btnCancel = new Button();
            this.panel1 = new Panel();
            this.lblTitle = new Label();
            this.timerQRCodeCycle = new Timer(this.components);
            this.pnlSX = new Panel();
            this.picScaned = new PictureBox();
            this.lblSX = new Label();
            this.btnSX = new Button();
            this.picQRCode = new PictureBox();
            this.picClose = new PictureBox();
            this.timerOverTime = new Timer(this.components);
            this.panelConfirm.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlSX.SuspendLayout();
            ((ISupportInitialize)(this.picScaned)).BeginInit();
            ((ISupportInitialize)(this.picQRCode)).BeginInit();
            ((ISupportInitialize)(this.picClose)).BeginInit();
            this.SuspendLayout();
            // 
            // panelConfirm
            // 
            this.panelConfirm.Anchor = AnchorStyles.None;
            this.panelConfirm.BackColor = Color.White;
            this.panelConfirm.Controls.Add(this.pnlSX);
            this.panelConfirm.Controls.Add(this.lblLoading);
            this.panelConfirm.Controls.Add(this.lblSweepApp);
            this.panelConfirm.Controls.Add(this.btnCancel);
            this.panelConfirm.Controls.Add(this.picQRCode);
            this.panelConfirm.Controls.Add(this.panel1);
            this.panelConfirm.Location = new Point(226, 12);
            this.panelConfirm.Name = "panelConfirm";
            this.panelConfirm.Size = new Size(319, 321);
            this.panelConfirm.TabIndex = 78;
            // 
            // lblLoading
            // 
            this.lblLoading.Anchor = AnchorStyles.None;
            this.lblLoading.AutoEllipsis = true;
            this.lblLoading.BackColor = Color.White;
            this.lblLoading.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblLoading.ForeColor = Color.Black;
            this.lblLoading.Location = new Point(9, 267);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new Size(206, 42);
            this.lblLoading.TabIndex = 86;
            this.lblLoading.Text = "正在获取扫码状态...";
            this.lblLoading.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblSweepApp
            // 
            this.lblSweepApp.AutoEllipsis = true;
            this.lblSweepApp.BackColor = Color.White;
            this.lblSweepApp.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblSweepApp.ForeColor = Color.Black;
            this.lblSweepApp.Location = new Point(40, 231);
            this.lblSweepApp.Name = "lblSweepApp";
            this.lblSweepApp.Size = new Size(245, 20);
            this.lblSweepApp.TabIndex = 86;
            this.lblSweepApp.Text = "扫码加密";
            this.lblSweepApp.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.White;
            this.btnCancel.Cursor = Cursors.Hand;
            this.btnCancel.FlatAppearance.BorderColor = Color.FromArgb(52, 133, 249);
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.ForeColor = Color.FromArgb(52, 133, 249);
            this.btnCancel.Location = new Point(221, 275);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(88, 30);
            this.btnCancel.TabIndex = 89;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(12, 84, 195);
            this.panel1.Controls.Add(this.picClose);
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(319, 36);
            this.panel1.TabIndex = 1;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = Color.White;
            this.lblTitle.Location = new Point(10, 10);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(56, 17);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "扫码加密";
            // 
            // timerQRCodeCycle
            // 
            this.timerQRCodeCycle.Interval = 180000;
            this.timerQRCodeCycle.Tick += new EventHandler(this.timerQRCodeCycle_Tick);
            // 
            // pnlSX
            // 
            this.pnlSX.BackgroundImage = WELRITEC.DeliveryBidFile.Properties.Resources.sx2;
            this.pnlSX.BackgroundImageLayout = ImageLayout.Stretch;
            this.pnlSX.Controls.Add(this.picScaned);
            this.pnlSX.Controls.Add(this.lblSX);
            this.pnlSX.Controls.Add(this.btnSX);
            this.pnlSX.Location = new Point(86, 77);
            this.pnlSX.Name = "pnlSX";
            this.pnlSX.Size = new Size(150, 150);
            this.pnlSX.TabIndex = 93;
            this.pnlSX.Visible = false;
            // 
            // picScaned
            // 
            this.picScaned.BackColor = Color.Transparent;
            this.picScaned.Image = WELRITEC.DeliveryBidFile.Properties.Resources.finishL;
            this.picScaned.Location = new Point(44, 43);
            this.picScaned.Name = "picScaned";
            this.picScaned.Size = new Size(62, 65);
            this.picScaned.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picScaned.TabIndex = 79;
            this.picScaned.TabStop = false;
            // 
            // lblSX
            // 
            this.lblSX.BackColor = Color.Transparent;
            this.lblSX.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblSX.ForeColor = Color.White;
            this.lblSX.Location = new Point(4, 24);
            this.lblSX.Name = "lblSX";
            this.lblSX.Size = new Size(142, 50);
            this.lblSX.TabIndex = 129;
            this.lblSX.Text = "二维码已失效";
            this.lblSX.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnSX
            // 
            this.btnSX.BackColor = Color.FromArgb(228, 57, 60);
            this.btnSX.Cursor = Cursors.Hand;
            this.btnSX.FlatAppearance.BorderSize = 0;
            this.btnSX.FlatStyle = FlatStyle.Flat;
            this.btnSX.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnSX.ForeColor = Color.White;
            this.btnSX.Location = new Point(40, 78);
            this.btnSX.Margin = new Padding(3, 5, 3, 5);
            this.btnSX.Name = "btnSX";
            this.btnSX.Size = new Size(70, 29);
            this.btnSX.TabIndex = 130;
            this.btnSX.Text = "刷新";
            this.btnSX.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnSX.UseVisualStyleBackColor = false;
            this.btnSX.Click += new EventHandler(this.btnSX_Click);
            // 
            // picQRCode
            // 
            this.picQRCode.Anchor = AnchorStyles.None;
            this.picQRCode.Cursor = Cursors.Hand;
            this.picQRCode.Location = new Point(86, 77);
            this.picQRCode.Name = "picQRCode";
            this.picQRCode.Size = new Size(150, 150);
            this.picQRCode.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picQRCode.TabIndex = 75;
            this.picQRCode.TabStop = false;
            // 
            // picClose
            // 
            this.picClose.Anchor = AnchorStyles.None;
            this.picClose.Cursor = Cursors.Hand;
            this.picClose.Location = new Point(288, 9);
            this.picClose.Name = "picClose";
            this.picClose.Size = new Size(25, 24);
            this.picClose.TabIndex = 4;
            this.picClose.TabStop = false;
            // 
            // timerOverTime
            // 
            this.timerOverTime.Interval = 180000;
            this.timerOverTime.Tick += new EventHandler(this.timerOverTime_Tick);
            // 
            // FrmSweepCodeLayer
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.DimGray;
            this.ClientSize = new Size(760, 518);
            this.Controls.Add(this.panelConfirm);
            this.ForeColor = Color.Black;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmSweepCodeLayer";
            this.Text = "FrmLayer";
            this.TransparencyKey = Color.LightGray;
            this.Load += new EventHandler(this.FrmLayer_Load);
            this.panelConfirm.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlSX.ResumeLayout(false);
            ((ISupportInitialize)(this.picScaned)).EndInit();
            ((ISupportInitialize)(this.picQRCode)).EndInit();
            ((ISupportInitialize)(this.picClose)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
