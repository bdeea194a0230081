/*
 * A borderless overlay form that gets a QR code from the sweep-code service, shows it, and waits
 * for a phone to scan it and return a signature. Load starts a background thread that fetches the
 * code image; on success a second thread polls the scan status every 3 seconds while timerSX
 * limits how long the code stays valid. After a scan, the same thread polls for a signature value
 * while timerOverTime limits the wait, and a non-empty signature sets DialogResult to OK. Expiry,
 * timeout and closing the form abort the worker threads, and every control update is marshalled to
 * the UI thread with Invoke.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.CommonMessage;
using WELRITEC.DeliveryBidFileV3.Common;
using WELRITEC.DeliveryBidFileV3.Properties;
using WELRITEC.FormBase.Controls;
using WELRITEC.FormBase;
using WELRITEC.SweepCodeServiceV3;
using WELRITEC.SweepCodeServiceV3.Model;
using Comm.Library.Log;

namespace WELRITEC.DeliveryBidFileV3
{
    public class FrmSweepCodeLayerWithdrawal : Form
    {
        /// <summary>
        /// Pause in milliseconds between service polls: 3000 means one request every 3 seconds.
        /// This name hides System.TimeSpan inside this class.
        /// </summary>
        private const int TimeSpan = 3000;
        public string _signVal;
        public string _encert;
        public string _caOrgType;
        public string _platformCode;
        public string _encType;
        public Thread _threadScaned;
        /// <summary>
        /// Only read in the constructor, to size the overlay.
        /// </summary>
        private readonly Form _pFrm = null;
        private int _x = 0;
        private int _y = 0;
        private ISweepCodeServiceV3 _sweepCodeService = SweepCodeServiceFactory.GetSweepCodeServiceV3();
        private string _signOriVal;
        private Thread _thread;
        /// <summary>
        /// Passed as the QR code type argument of GetQRCodeContent.
        /// </summary>
        private string _QRCodeType = "09";
        /// <summary>
        /// Written by the fetch thread and read by the polling thread, which needs its TId and
        /// QRCodeType. It is always set before that thread starts.
        /// </summary>
        private QRCodeInfo _qrCodeInfo = null;
        private IContainer components = null;
        private Panel panelConfirm;
        private PictureBox picQRCode;
        private Panel panel1;
        private PictureBox picClose;
        private Label lblTitle;
        private Button btnCancel;
        private Label lblSweepApp;
        private Panel pnlSX;
        private Label lblSX;
        private Button btnSX;
        private System.Windows.Forms.Timer timerSX;
        private System.Windows.Forms.Timer timerOverTime;
        private PictureBox picScaned;
        private PictureBox picLoading;
        private Label lblScanedDes;

        /// <summary>
        /// The form takes the parent's width and its height minus 178 (30 + 148). A 1000x800 parent
        /// gives a 1000x622 overlay. The x and y values are stored here and applied as Left and Top
        /// in Load.
        /// </summary>
        public FrmSweepCodeLayerWithdrawal(Form pFrm, int x, int y, Bitmap bit)
        {
            InitializeComponent();
            SetControlLanguage();
            _pFrm = pFrm;
            Size = new Size(pFrm.Width, pFrm.Height - 30 - 148);
            _x = x;
            _y = y;
            BackgroundImage = bit;
        }
        
        private void SetControlLanguage()
        {
            try
            {
                Consts.GetLangHelperInstance().GetControls("FrmSweepCodeLayerWithdrawal", this);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("多语言转换时出错", ex);
            }
        }
        
        /// <summary>
        /// Called from Load and from the refresh button. Aborting any fetch still running ensures
        /// only one thread writes _qrCodeInfo at a time.
        /// </summary>
        private void AsynGetQRCodeInfo()
        {
            if (_thread != null && _thread.IsAlive)
                _thread.Abort();
            _thread = new Thread(CreateQRCode) { IsBackground = true };
            _thread.Start();
        }

        /// <summary>
        /// Runs on the background thread. The blocking service call stays off the UI thread, and
        /// each UI change goes through Invoke.
        /// </summary>
        private void CreateQRCode()
        {
            MethodInvoker mi = delegate
            {
                picLoading.Visible = true;
            };
            Invoke(mi);
            MessageInfo messageInfo = null;
            string errMsg = "";
            // A null result means the fetch failed. messageInfo then tells whether the cause was a
            // network error.
            _qrCodeInfo = _sweepCodeService.GetQRCodeContent(Consts.AccessToken, _QRCodeType, out errMsg, out messageInfo,
                "", "", "", "", "", "", "", "", "", "", "", "", "", "");
            MethodInvoker mi2 = delegate
            {
                picLoading.Visible = false;
                if (_qrCodeInfo != null)
                {
                    var bytes = Convert.FromBase64String(_qrCodeInfo.QRCodeImageBase64Str);
                    // The stream stays open for the bitmap's lifetime, as GDI+ reads from it when painting.
                    MemoryStream ms = new MemoryStream(bytes);
                    {
                        Bitmap bitmap = new Bitmap(ms);
                        // The new bitmap is assigned before the old image is disposed, so the
                        // PictureBox never paints a disposed image.
                        Image oldImage = picQRCode.Image;
                        picQRCode.Image = bitmap;
                        oldImage?.Dispose();
                        picQRCode.SizeMode = PictureBoxSizeMode.StretchImage;
                    }
                    lblSweepApp.Visible = true;
                    lblSweepApp.Text =
                        $@"请使用{SettingConfig.SystemConfigManager().GetAppSettingsQRCodeAppName()}" +
                        Consts.GetLangHelperInstance().GetValueByKey("FrmSweepCodeLayerWithdrawal_scanCode", "扫描二维码");
                    // The poller is started only here because it reads _qrCodeInfo.TId. Enabling
                    // timerSX starts the 180000 ms (3 minute) validity window.
                    _threadScaned = new Thread(GetQRCodeIsScaned) {IsBackground = true};
                    _threadScaned.Start();
                    timerSX.Enabled = true;
                    lblScanedDes.Visible = false;
                }
                else
                {
                    // On failure the expired panel is shown with its refresh button. lblSX keeps
                    // whatever text it last had.
                    pnlSX.Visible = true;
                    picScaned.Visible = false;
                    btnSX.Visible = true;
                    timerSX.Enabled = false;
                    picLoading.Visible = false;
                    lblScanedDes.Visible = false;
                    if (messageInfo != null && messageInfo.MessageCode == MessageCodeStatus.NetError)
                    {
                        Invoke((MethodInvoker) (() => { FrmNetErrorHint.ShowLocalNetErrorModal(""); }));
                    }
                }
            };
            // The form may be closed or disposed while the service call blocks. In that case
            // Invoke throws, and the exception is swallowed so the thread ends quietly.
            try
            {
                Invoke(mi2);
            }
            catch (ObjectDisposedException)
            {
            }
            catch (InvalidOperationException) when (!IsHandleCreated)
            {
            }
        }

        /// <summary>
        /// Loops until the service reports IsScaned. After that it continues into GetSignatureValue
        /// on this same thread.
        /// </summary>
        private void GetQRCodeIsScaned()
        {
            string errMsg = null;
            // Exits only once the code is scanned. Otherwise it runs until a timer tick or the
            // closing of the form aborts this thread.
            while (true)
            {
                var iScSt = _sweepCodeService.GetQRCodeIsScaned(_qrCodeInfo.TId, _qrCodeInfo.QRCodeType, out errMsg);
                if (iScSt == IsScanedStatus.IsScaned)
                {
                    // Skips the UI update when the form has no handle, but signature polling still
                    // proceeds.
                    if (IsHandleCreated)
                    {
                        Invoke((MethodInvoker)(() =>
                        {
                            // Swaps timers after the scan: the expiry timer stops and a new 3
                            // minute window starts for finishing the operation on the phone.
                            timerSX.Enabled = false;
                            timerOverTime.Enabled = true;

                            pnlSX.Visible = true;
                            lblSX.Visible = false;
                            btnSX.Visible = false;
                            picScaned.Visible = true;

                            LogHelper.WriteLog("扫码撤标--获取是否已扫码：已扫码");
                            lblScanedDes.Visible = true;
                        }));
                    }
                    GetSignatureValue();
                    break;
                }
                LogHelper.WriteLog("扫码撤标--获取是否已扫码：未扫码。" + errMsg);
                Thread.Sleep(TimeSpan);
            }
        }

        /// <summary>
        /// Polls every 3 seconds until the service returns a non-null result with a non-empty
        /// SignatureValue. It uses the membership login account's access token, not
        /// Consts.AccessToken. Nothing stops this loop except aborting _threadScaned.
        /// </summary>
        private void GetSignatureValue()
        {
            string errMsg = null;
            while (true)
            {
                //获取签名值
                var signatureInfo = _sweepCodeService.GetQRCodeSignInfo(WELRITEC.Membership.Membership.MembershipProvider.LoginAccount.AccessToken, _qrCodeInfo.TId,
                    out errMsg);
                if (signatureInfo != null && !string.IsNullOrEmpty(signatureInfo.SignatureValue))
                {
                    break;
                }
                LogHelper.WriteLog("扫码撤标--获取签名值失败:" + errMsg);
                Thread.Sleep(TimeSpan);
            }
            if (IsHandleCreated)
            {
                Invoke((MethodInvoker) (() =>
                {
                    btnCancel.Enabled = false;
                    LogHelper.WriteLog("扫码撤标--获取签名值成功，开始撤标");
                    // Setting DialogResult on a modally shown form closes it, which in turn runs
                    // FormClosed.
                    DialogResult = DialogResult.OK;
                }));
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing leads to FormClosed, which aborts any running threads.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Fires on the UI thread 3 minutes after a code is shown without a scan. It shows the
        /// expired message and stops the scan poller.
        /// </summary>
        private void timerSX_Tick(object sender, EventArgs e)
        {
            picQRCode.Visible = false;
            lblScanedDes.Visible = false;
            pnlSX.Visible = true;
            lblSX.Visible = true;
            btnSX.Visible = true;
            picScaned.Visible = false;
            lblSX.Text = Consts.GetLangHelperInstance().GetValueByKey("FrmSweepCodeLayerWithdrawal_codeExpired",
                "二维码已失效");
            pnlSX.Focus();
            timerSX.Enabled = false;
            if (_threadScaned != null)
                _threadScaned.Abort();
        }

        /// <summary>
        /// Fires if the signature has not arrived 3 minutes after the scan. _threadScaned is by
        /// then inside GetSignatureValue, so aborting it ends the signature polling.
        /// </summary>
        private void timerOverTime_Tick(object sender, EventArgs e)
        {
            timerOverTime.Enabled = false;
            picQRCode.Visible = false;
            lblScanedDes.Visible = false;
            pnlSX.Visible = true;
            lblSX.Visible = true;
            btnSX.Visible = true;
            picScaned.Visible = false;
            lblSX.Text = Consts.GetLangHelperInstance().GetValueByKey("FrmSweepCodeLayerWithdrawal_notEnterPassowrd",
                "输入密码超时，请重新扫码");
            timerSX.Enabled = false;
            if (_threadScaned != null)
                _threadScaned.Abort();
        }

        /// <summary>
        /// Hides the expired panel and fetches a fresh code. The new fetch restarts the poller and
        /// timerSX.
        /// </summary>
        private void btnSX_Click(object sender, EventArgs e)
        {
            picQRCode.Visible = true;
            pnlSX.Visible = false;
            AsynGetQRCodeInfo();
        }

        /// <summary>
        /// Applies the position passed to the constructor, then starts the first fetch.
        /// </summary>
        private void FrmSweepCodeLayerWithdrawal_Load(object sender, EventArgs e)
        {
            Left = _x;
            Top = _y;
            pnlSX.Focus();
            AsynGetQRCodeInfo();
        }

        /// <summary>
        /// Aborts both worker threads so that no poll outlives the form or calls Invoke on it.
        /// </summary>
        private void FrmSweepCodeLayerWithdrawal_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_thread != null && _thread.IsAlive)
                _thread.Abort();
            if (_threadScaned != null && _threadScaned.IsAlive)
                _threadScaned.Abort();
        }

        private void lblSweepApp_Click(object sender, EventArgs e)
        {

        }

        private void lblSX_Click(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a 360x360 white panel is centred on a dim background. Both timers use
        /// an interval of 180000 ms.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmSweepCodeLayerWithdrawal));
            panelConfirm = new Panel();
            lblScanedDes = new Label();
            picLoading = new PictureBox();
            pnlSX = new Panel();
            picScaned = new PictureBox();
            lblSX = new Label();
            btnSX = new Button();
            lblSweepApp = new Label();
            btnCancel = new Button();
            picQRCode = new PictureBox();
            panel1 = new Panel();
            picClose = new PictureBox();
            lblTitle = new Label();
            timerSX = new System.Windows.Forms.Timer(components);
            timerOverTime = new System.Windows.Forms.Timer(components);
            panelConfirm.SuspendLayout();
            ((ISupportInitialize)picLoading).BeginInit();
            pnlSX.SuspendLayout();
            ((ISupportInitialize)picScaned).BeginInit();
            ((ISupportInitialize)picQRCode).BeginInit();
            panel1.SuspendLayout();
            ((ISupportInitialize)picClose).BeginInit();
            SuspendLayout();
            // 
            // panelConfirm
            // 
            panelConfirm.Anchor = AnchorStyles.None;
            panelConfirm.BackColor = Color.White;
            panelConfirm.Controls.Add(lblScanedDes);
            panelConfirm.Controls.Add(picLoading);
            panelConfirm.Controls.Add(pnlSX);
            panelConfirm.Controls.Add(lblSweepApp);
            panelConfirm.Controls.Add(btnCancel);
            panelConfirm.Controls.Add(picQRCode);
            panelConfirm.Controls.Add(panel1);
            panelConfirm.Location = new Point(226, 12);
            panelConfirm.Name = "panelConfirm";
            panelConfirm.Size = new Size(360, 360);
            panelConfirm.TabIndex = 78;
            // 
            // lblScanedDes
            // 
            lblScanedDes.BackColor = Color.Transparent;
            lblScanedDes.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            lblScanedDes.ForeColor = Color.FromArgb(82, 82, 82);
            lblScanedDes.Location = new Point(10, 310);
            lblScanedDes.Name = "lblScanedDes";
            lblScanedDes.Size = new Size(340, 40);
            lblScanedDes.TabIndex = 136;
            lblScanedDes.Text = "请在手机上根据提示，继续完成操作！";
            lblScanedDes.TextAlign = ContentAlignment.MiddleCenter;
            lblScanedDes.Visible = false;
            // 
            // picLoading
            // 
            picLoading.Anchor = AnchorStyles.None;
            picLoading.BackColor = Color.Transparent;
            picLoading.Image = (Image)resources.GetObject("picLoading.Image");
            picLoading.Location = new Point(165, 156);
            picLoading.Margin = new Padding(3, 2, 3, 2);
            picLoading.Name = "picLoading";
            picLoading.Size = new Size(32, 32);
            picLoading.TabIndex = 134;
            picLoading.TabStop = false;
            picLoading.Visible = false;
            // 
            // pnlSX
            // 
            pnlSX.BackgroundImage = Resources.sx2;
            pnlSX.BackgroundImageLayout = ImageLayout.Stretch;
            pnlSX.Controls.Add(picScaned);
            pnlSX.Controls.Add(lblSX);
            pnlSX.Controls.Add(btnSX);
            pnlSX.Location = new Point(92, 83);
            pnlSX.Name = "pnlSX";
            pnlSX.Size = new Size(180, 180);
            pnlSX.TabIndex = 93;
            pnlSX.Visible = false;
            // 
            // picScaned
            // 
            picScaned.BackColor = Color.Transparent;
            picScaned.Image = Resources.finishL;
            picScaned.Location = new Point(59, 58);
            picScaned.Name = "picScaned";
            picScaned.Size = new Size(62, 65);
            picScaned.SizeMode = PictureBoxSizeMode.CenterImage;
            picScaned.TabIndex = 131;
            picScaned.TabStop = false;
            // 
            // lblSX
            // 
            lblSX.BackColor = Color.Transparent;
            lblSX.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Point, 134);
            lblSX.ForeColor = Color.White;
            lblSX.Location = new Point(21, 8);
            lblSX.Name = "lblSX";
            lblSX.Size = new Size(142, 73);
            lblSX.TabIndex = 129;
            lblSX.Text = "二维码已失效";
            lblSX.TextAlign = ContentAlignment.MiddleCenter;
            lblSX.Click += lblSX_Click;
            // 
            // btnSX
            // 
            btnSX.BackColor = Color.FromArgb(228, 57, 60);
            btnSX.Cursor = Cursors.Hand;
            btnSX.FlatAppearance.BorderSize = 0;
            btnSX.FlatStyle = FlatStyle.Flat;
            btnSX.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            btnSX.ForeColor = Color.White;
            btnSX.Location = new Point(55, 93);
            btnSX.Margin = new Padding(3, 5, 3, 5);
            btnSX.Name = "btnSX";
            btnSX.Size = new Size(70, 29);
            btnSX.TabIndex = 130;
            btnSX.Text = "刷新";
            btnSX.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnSX.UseVisualStyleBackColor = false;
            btnSX.Click += btnSX_Click;
            // 
            // lblSweepApp
            // 
            lblSweepApp.AutoEllipsis = true;
            lblSweepApp.BackColor = Color.White;
            lblSweepApp.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            lblSweepApp.ForeColor = Color.Black;
            lblSweepApp.Location = new Point(10, 290);
            lblSweepApp.Name = "lblSweepApp";
            lblSweepApp.Size = new Size(340, 22);
            lblSweepApp.TabIndex = 86;
            lblSweepApp.Text = "请使用示例App扫描二维码";
            lblSweepApp.TextAlign = ContentAlignment.MiddleCenter;
            lblSweepApp.Click += lblSweepApp_Click;
            // 
            // btnCancel
            // 
            btnCancel.BackColor = Color.White;
            btnCancel.Cursor = Cursors.Hand;
            btnCancel.FlatAppearance.BorderColor = Color.FromArgb(52, 133, 249);
            btnCancel.FlatStyle = FlatStyle.Flat;
            btnCancel.ForeColor = Color.FromArgb(52, 133, 249);
            btnCancel.Location = new Point(249, 316);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(88, 30);
            btnCancel.TabIndex = 89;
            btnCancel.Text = "取消";
            btnCancel.UseVisualStyleBackColor = false;
            btnCancel.Click += btnCancel_Click;
            // 
            // picQRCode
            // 
            picQRCode.Anchor = AnchorStyles.None;
            picQRCode.Cursor = Cursors.Hand;
            picQRCode.Location = new Point(92, 82);
            picQRCode.Name = "picQRCode";
            picQRCode.Size = new Size(180, 180);
            picQRCode.SizeMode = PictureBoxSizeMode.StretchImage;
            picQRCode.TabIndex = 75;
            picQRCode.TabStop = false;
            // 
            // panel1
            // 
            panel1.BackColor = Color.FromArgb(12, 84, 195);
            panel1.Controls.Add(picClose);
            panel1.Controls.Add(lblTitle);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(360, 40);
            panel1.TabIndex = 1;
            // 
            // picClose
            // 
            picClose.Anchor = AnchorStyles.None;
            picClose.Cursor = Cursors.Hand;
            picClose.Location = new Point(329, 8);
            picClose.Name = "picClose";
            picClose.Size = new Size(25, 24);
            picClose.TabIndex = 4;
            picClose.TabStop = false;
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = true;
            lblTitle.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            lblTitle.ForeColor = Color.White;
            lblTitle.Location = new Point(10, 11);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(61, 19);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "扫码撤标";
            // 
            // timerSX
            // 
            timerSX.Interval = 180000;
            timerSX.Tick += timerSX_Tick;
            // 
            // timerOverTime
            // 
            timerOverTime.Interval = 180000;
            timerOverTime.Tick += timerOverTime_Tick;
            // 
            // FrmSweepCodeLayerWithdrawal
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.DimGray;
            ClientSize = new Size(760, 518);
            Controls.Add(panelConfirm);
            ForeColor = Color.Black;
            FormBorderStyle = FormBorderStyle.None;
            Name = "FrmSweepCodeLayerWithdrawal";
            Text = "FrmLayer";
            TransparencyKey = Color.LightGray;
            Load += FrmSweepCodeLayerWithdrawal_Load;
            FormClosed += FrmSweepCodeLayerWithdrawal_FormClosed;
            panelConfirm.ResumeLayout(false);
            ((ISupportInitialize)picLoading).EndInit();
            pnlSX.ResumeLayout(false);
            ((ISupportInitialize)picScaned).EndInit();
            ((ISupportInitialize)picQRCode).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((ISupportInitialize)picClose).EndInit();
            ResumeLayout(false);
        }
    }
}
