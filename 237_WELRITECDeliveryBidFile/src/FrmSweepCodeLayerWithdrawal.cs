/*
 * Shows a QR code for a scan-to-withdraw request over the supplied bitmap and closes with OK once
 * the scan service returns a signature value. CreateQRCode builds a fresh transaction id, renders
 * it with the other request fields into the QR image, starts a background polling thread and arms
 * the expiry timer. The thread first polls every 3 seconds until the code is reported scanned,
 * then swaps timers and polls for the signature, sending UI changes back through Invoke. Either
 * timer, Cancel or closing the form ends the wait; the refresh button restarts the cycle with a
 * new id.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using Comm.Library;
using WELRITEC.CreateQRCode;
using WELRITEC.DeliveryBidFile.Common;
using WELRITEC.SweepCodeService;
using Timer = System.Windows.Forms.Timer;

namespace WELRITEC.DeliveryBidFile
{
    public partial class FrmSweepCodeLayerWithdrawal : Form
    {
        /// <summary>
        /// 扫码方式
        /// </summary>
        private string _QRCodeType = null;
        private string _userName;
        private string _accessToken;
        private string _orgCode;
        private string _IdNumber;
        private string _password;
        public string _TId;
        public string _signVal;
        public string _encert;
        public string _caOrgType;
        public String _platformCode;
        public string _encType;
        public string _unifiedTransactionCode;
        public string _loginUserType;
        public Thread _threadScaned;
        /// <summary>
        /// Delay in milliseconds between service calls in both loops, and before the final OK.
        /// </summary>
        const int TimeSpan = 3000;
        private string _signOriVal;
        private Thread _threadGetBidEnvelope;
        private Form _pFrm = null;
        private int _x = 0;
        private int _y = 0;
        /// <summary>
        /// Taken once per form from the factory; both polling loops call this same instance.
        /// </summary>
        private ISweepCodeService _sweepCodeService = SweepCodeServiceFactory.GetSweepCodeService();

        public FrmSweepCodeLayerWithdrawal(Form pFrm, int x, int y, Bitmap bit, string qRCodeType, string caOrgType, string platformCode, string unifiedTransactionCode, string loginUserType)
        {
            InitializeComponent();
            SetControlLanguage();
            _QRCodeType = qRCodeType;
            _caOrgType = caOrgType;
            _platformCode = platformCode;
            _unifiedTransactionCode = unifiedTransactionCode;
            _loginUserType = loginUserType;
            _pFrm = pFrm;
            this.Size = new Size(pFrm.Width, pFrm.Height-30-148);
            _x = x;
            _y = y;
            this.BackgroundImage = bit;
            // Closing the form aborts the polling thread if it is still running.
            this.FormClosed += new FormClosedEventHandler(this.FrmSweepCodeLayerWithdrawal_FormClosed);
            // Polling starts here in the constructor, before the form is shown; until the handle
            // exists, the IsHandleCreated checks make the thread skip its UI updates.
            CreateQRCode();
            
        }

        private void SetControlLanguage()
        {
            try
            {
                // A failure is only logged, so the controls keep their designer texts.
                Consts.GetLangHelperInstance().GetControls("FrmSweepCodeLayerWithdrawal", this);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("多语言转换时出错", ex);
            }
        }
        //生成扫码二维码
        private void CreateQRCode()
        {
            // Format "N" gives 32 hex digits without hyphens; the same value is both the
            // transaction id that is polled and the signature original text.
            _TId = Guid.NewGuid().ToString("N");
            _signOriVal = _TId;
            string userType = _loginUserType;
            // An empty or null login user type falls back to "02".
            if (string.IsNullOrEmpty(userType)) userType = "02";
            // The payload is key=value pairs joined by semicolons, for example
            // "QRCodeType=...;TId=...;...;userType=02"; a null field becomes an empty value
            // through string concatenation.
            String appSign = "QRCodeType=" + _QRCodeType
                                   + ";TId=" + _TId
                                   + ";signOriVal=" + _signOriVal
                                   + ";caOrgType=" + _caOrgType
                                   + ";platformCode=" + _platformCode
                                   + ";unifiedTransactionCode=" + _unifiedTransactionCode
                                   + ";userType=" + userType;
            LogHelper.WriteLog("生成撤标二维码：" + appSign);
            var bitmap = QRCodeCreator.CreateQRCode(appSign, this.picQRCode.Size);
            // The previous bitmap is disposed after the swap, so repeated refreshes do not pile up
            // images.
            var oldImage = picQRCode.Image;
            picQRCode.Image = bitmap;
            oldImage?.Dispose();
            picQRCode.SizeMode = PictureBoxSizeMode.StretchImage;
            lblSweepApp.Visible = true;
            lblLoading.Visible = true;
            lblLoading.Text = Consts.GetLangHelperInstance().GetValueByKey("FrmSweepCodeLayerWithdrawal_getScanInfo", "正在获取扫码信息...");
            //新设的二维码名称
            lblSweepApp.Text = SettingConfig.SystemConfigManager().GetAppSettingsQRCodeAppName()+Consts.GetLangHelperInstance().GetValueByKey("FrmSweepCodeLayerWithdrawal_scanCode", "扫码");
            // Each call starts a new thread and overwrites _threadScaned; on refresh the earlier
            // thread has already been aborted by the timer that showed the refresh button.
            _threadScaned = new Thread(GetQRCodeIsScaned) { IsBackground = true };
            _threadScaned.Start();
            // Starts the 180000 ms (three-minute) expiry countdown set in the designer.
            timerSX.Enabled = true;
        }

        private void GetQRCodeIsScaned()
        {
            String callBackMsg = default;
            // Has no exit other than a positive answer from the service. Only the Thread.Abort in
            // either timer handler or on closing the form stops it.
            while (true)
            {
                //是否已扫码
                var result = _sweepCodeService.GetQRCodeIsScanedMINETIA(this._TId, out callBackMsg);
                if (result)
                {
                    break;
                }
                else
                {
                    LogHelper.WriteLog("扫码撤标--获取是否已扫码：未扫码。" + callBackMsg);
                }
                Thread.Sleep(TimeSpan);
            }


            // Without a handle the UI switch is skipped, but the thread still goes on to fetch the
            // signature.
            if (IsHandleCreated)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    timerSX.Enabled = false;
                    // The QR expiry stops and a second 180000 ms limit begins for the signature
                    // step.
                    timerOverTime.Enabled = true;
                    pnlSX.Visible = true;
                    lblSX.Visible = false;
                    btnSX.Visible = false;
                    picScaned.Visible = true;
                    LogHelper.WriteLog("扫码撤标--获取是否已扫码：已扫码");
                    lblLoading.Visible = true;
                    lblLoading.Text = Consts.GetLangHelperInstance().GetValueByKey("FrmSweepCodeLayerWithdrawal_getSianatureValue", "已扫码，正在获取签名值...");
                }));
            }

            // Runs on this same thread, so aborting _threadScaned also stops the signature
            // polling.
            GetSignatureValue();

        }

        //获取订单签名原文和订单签名值
        private void GetSignatureValue()
        {
            String result = default;
            String errorMsg = default;
            string mTime = default;
            while (true)
            {
                // Uses the shared application access token; the time and result outputs are not
                // kept by this form.
                var isSuccess = _sweepCodeService.GetSignatureValue(Consts.AccessToken_AppService, this._TId, out mTime, out result, out errorMsg);
                if (isSuccess)
                {
                    break;
                }
                else
                {
                    LogHelper.WriteLog("扫码撤标--获取签名值失败:" + errorMsg);
                }
                Thread.Sleep(TimeSpan);
            }

            if (IsHandleCreated)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    // Once the signature has arrived, Cancel is disabled, leaving OK as the only
                    // result.
                    btnCancel.Enabled = false;
                    LogHelper.WriteLog("扫码撤标--获取签名值成功，开始撤标");
                    lblLoading.Visible = true;
                    lblLoading.Text = Consts.GetLangHelperInstance().GetValueByKey("FrmSweepCodeLayerWithdrawal_startWithdraw", "扫码成功，即将开始撤标...");
                }));
                // The 3-second pause keeps the message on screen before the dialog closes.
                Thread.Sleep(TimeSpan);
                if (IsHandleCreated)
                {
                    this.Invoke((MethodInvoker)(() =>
                    {
                        // Setting DialogResult on a modal form closes it and hands OK back to the
                        // caller.
                        DialogResult = DialogResult.OK;
                    }));
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the dialog with Cancel; the FormClosed handler then aborts the polling
            // thread.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Fires after 180 seconds without a scan. It hides the code, shows the expired panel with
        /// its refresh button, stops itself and aborts polling.
        /// </summary>
        private void timerSX_Tick(object sender, EventArgs e)
        {
            picQRCode.Visible = false;
            lblLoading.Visible = false;
            pnlSX.Visible = true;
            lblSX.Visible = true;
            btnSX.Visible = true;
            picScaned.Visible = false;
            lblSX.Text = Consts.GetLangHelperInstance().GetValueByKey("FrmSweepCodeLayerWithdrawal_codeExpired", "二维码已失效");
            pnlSX.Focus();
            timerSX.Enabled = false;
            if (_threadScaned != null)
            {
                _threadScaned.Abort();
            }
        }

        /// <summary>
        /// Fires 180 seconds after a scan if no signature has come back. It aborts the same thread,
        /// which is by then in the signature loop, and asks for a new scan.
        /// </summary>
        private void timerOverTime_Tick(object sender, EventArgs e)
        {
            timerOverTime.Enabled = false;
            picQRCode.Visible = false;
            lblLoading.Visible = false;
            pnlSX.Visible = true;
            lblSX.Visible = true;
            btnSX.Visible = true;
            picScaned.Visible = false;
            lblSX.Text = Consts.GetLangHelperInstance().GetValueByKey("FrmSweepCodeLayerWithdrawal_notEnterPassowrd", "输入密码超时，请重新扫码");
            timerSX.Enabled = false;
            if (_threadScaned != null)
            {
                _threadScaned.Abort();
            }
        }

        private void btnSX_Click(object sender, EventArgs e)
        {
            picQRCode.Visible = true;
            pnlSX.Visible = false;
            // Builds a new id, so the service is polled for a new transaction rather than the
            // expired one.
            this.CreateQRCode();
        }

        private void FrmSweepCodeLayerWithdrawal_Load(object sender, EventArgs e)
        {
            // Position comes from the x and y given to the constructor.
            this.Left = this._x;
            this.Top = this._y;
            pnlSX.Focus();
        }

        private void FrmSweepCodeLayerWithdrawal_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The IsAlive check skips threads that have already finished, such as one that ended
            // after delivering the signature.
            if (_threadScaned != null && _threadScaned.IsAlive)
            {
                _threadScaned.Abort();
            }
        }
    }
}
