/*
 * Borderless dialog that shows a QR code for confirming a person's identity, then polls services
 * on a background thread until the code is scanned and the scanner's user info comes back. On
 * Load, the labels are translated and CreateQRCode runs on its own thread. It makes a new _TId,
 * draws the code, starts the poll thread and starts the expiry timer. The poll thread loops until
 * the scan is seen, then switches the timers and loops again until user info arrives. On success
 * it updates MembershipProvider.OtherLoginAccountList, sets PersonalScanUserInfo and DialogResult
 * OK. Every UI change made from worker threads goes through Invoke.
 */
using WELRITEC.Membership.Common;
using WELRITEC.SweepCodeService;
using WELRITEC.BaseLibrary;
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using WELRITEC.BaseModel.User;
using WELRITEC.BaseModel;
using System.Collections.Generic;
using Comm.Library;
using WELRITEC.CreateQRCode;
using WELRITEC.UserService;
using Newtonsoft.Json;
namespace WELRITEC.Membership.AuthenticationMethod
{
    /// <summary>
    /// 个人扫码确认身份
    /// </summary>
    public partial class FrmAuthenticationPersonalScan : Form
    {
        /// <summary>
        /// Wait in milliseconds between service calls in both poll loops, so each loop calls once
        /// every 5 s.
        /// </summary>
        private const int TimeSpan = 5000;
        private string _caOrgType;
        private string _platformCode;//平台标记
        private string _unifiedTransactionCode;
        private ISweepCodeService _sweepCodeService = SweepCodeServiceFactory.GetSweepCodeService();

        /// <summary>
        /// Set anew each time a code is made. The poll thread reads it, so it must be assigned
        /// before that thread starts.
        /// </summary>
        public string _TId;//唯一id
        public string _decryptStr;//解密后的扫码数据
        public WELRITEC.BaseModel.User.UserInfo PersonalScanUserInfo = null;//扫码者的身份扫码信息
        /// <summary>
        /// Replaced on each code generation. Closing and both timers abort whichever thread is
        /// stored here.
        /// </summary>
        public Thread _threadScaned;
        private Thread _threadGetBidEnvelope;
        private string _QRCodeCaType = "QRCodeCA1";//QRCodeCA1
        private string _QRCodePdfType = "QRCodePDF1";//QRCodePDF1
        /// <summary>
        /// Goes into the QRCodeType field of the code's payload.
        /// </summary>
        private string _QRCodeType = "08";//08确认个人身份标记
        private WELRITEC.UserService.IUserService userService = null;
        public FrmAuthenticationPersonalScan()
        {
            InitializeComponent();

            userService = new WELRITEC.UserService.UserService();

            if (Membership.MembershipProvider.OtherLoginAccountList != null)
            {
                Membership.MembershipProvider.OtherLoginAccountList = new List<UserInfo>();
            }
        }

        /// <summary>
        /// Each default text is passed by ref and shown on the control unless the language lookup
        /// replaces it.
        /// </summary>
        private void Translate()
        {
            string title = "个人扫码确认身份";
            Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "FrmSelectAuthenticationMethod", "lblTitle"), ref title);
            lblTitle.Text = title;

            string btnSXtxt = "刷新";
            Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "FrmSelectAuthenticationMethod", "btnSX"), ref btnSXtxt);
            this.btnSX.Text = btnSXtxt;
        }

        /// <summary>
        /// 拖动窗口
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            // Releases mouse capture and then sends the message to the form's own handle, so
            // pressing on the title panel moves the borderless form.
            SendMessage(this.Handle, 0x112, 0xf012, 0);
        }

        /// <summary>
        /// 关闭按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel1_Click(object sender, EventArgs e)
        {
            // Aborting the poll thread also stops the user-info loop, because GetPersonalScanInfo
            // runs on that same thread.
            if (_threadScaned != null)
                _threadScaned.Abort();
            this.Close();
        }

        private void AsynCreateQRCode()
        {
            // Runs on a worker thread so Load and the refresh click return at once. CreateQRCode
            // marshals its UI work back through Invoke.
            Thread td = new Thread(CreateQRCode);
            td.Start();
        }

        /// <summary>
        /// 生成二维码
        /// </summary>
        private void CreateQRCode()
        {
            MethodInvoker mCreateQRCodeShow = delegate
            {
                this.picLoading.Visible = true;
                this.picQRCode.Visible = false;
            };

            // Invoke is synchronous, so the loading image is showing before the config is read.
            this.Invoke(mCreateQRCodeShow);

            string isNeedCert = SettingConfig.SystemConfigManager().GetIsCertAuthentication();
            // An empty setting becomes "00", which is sent as requiredCACert.
            if (string.IsNullOrEmpty(isNeedCert)) isNeedCert = "00";

            MethodInvoker mInvoker = delegate
            {
                // The same id fills both TId and signOriVal. Example payload:
                // QRCodeType=08;TId=<32 hex digits>;signOriVal=<same 32
                // digits>;platformCode=<selected code>;requiredCACert=00.
                _TId = System.Guid.NewGuid().ToString("N");
                string QRCode = "";
                QRCode = string.Format("QRCodeType={0};TId={1};signOriVal={2};platformCode={3};requiredCACert={4}"
                    , _QRCodeType, _TId, _TId, ServicesConfig.ServicesConfigManager().GetSelectedPlatformCode(), isNeedCert);

                Comm.Library.LogHelper.WriteLog("生成确认个人身份二维码：" + QRCode);

                // The bitmap is made at the picture box's size (180×180) and stretched into it.
                System.Drawing.Bitmap qrCodeBitmap = QRCodeCreator.CreateQRCode(QRCode, this.picQRCode.Size);
                this.picQRCode.Visible = true;
                this.picQRCode.Image = qrCodeBitmap;
                this.picQRCode.SizeMode = PictureBoxSizeMode.StretchImage;

                this.lblSweepApp.Visible = true;
                this.pnlSX.Visible = false;

                this.lblSweepApp.Text = "请使用" + WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsQRCodeAppName() + "扫码";

                // Started only after _TId is set, so polling uses the new id. Marked as background
                // so it won't keep the process alive.
                _threadScaned = new Thread(GetQRCodeIsScaned);
                _threadScaned.IsBackground = true;
                _threadScaned.Start();

                // Starts the 180000 ms (3 minute) expiry countdown. If no scan is seen by then,
                // timerSX_Tick marks the code expired.
                this.timerSX.Enabled = true;

                this.picLoading.Visible = false;
            };
            this.Invoke(mInvoker);
        }

        #region 线程方法

        /// <summary>
        /// 获取二维码是否已扫码
        /// </summary>
        private void GetQRCodeIsScaned()
        {
            string _errorMsg = default(string);
            // No retry limit. The loop ends only on a true result or when the thread is aborted by
            // closing or a timer.
            while (true)
            {
                bool result = _sweepCodeService.GetQRCodeIsScanedMINETIA(_TId, out _errorMsg);
                if (result)
                {
                    break;
                }
                Comm.Library.LogHelper.WriteLog("确认个人身份--获取是否已扫码：未扫码。" + _errorMsg);
                Thread.Sleep(TimeSpan);
            }

            // Without a window handle the UI update is skipped, but fetching the user info still
            // goes ahead.
            if (this.IsHandleCreated)
            {
                MethodInvoker mDecodeScanned = delegate
                {
                    string tip = "已扫码，正在获取扫码信息...";
                    Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "FrmSelectAuthenticationMethod", "lblSweepApp"), ref tip);
                    this.lblSweepApp.Text = tip;
                    this.pnlSX.Visible = true;
                    this.picScaned.Visible = true;
                    this.lblSX.Visible = false;
                    this.btnSX.Visible = false;
                    // Swaps the expiry timer for the overtime timer. User info must then arrive
                    // within another 3 minutes.
                    this.timerSX.Enabled = false;
                    this.timerOverTime.Enabled = true;
                };
                this.Invoke(mDecodeScanned);
            }
            GetPersonalScanInfo();
        }

        /// <summary>
        /// 获取个人扫码验证信息
        /// </summary>
        private void GetPersonalScanInfo()
        {
            // Short pause after the scan is detected, before the first user-info request.
            Thread.Sleep(500);
            UserInfo userInfo = null;
            string linfo = "";
            while (true)
            {
                linfo = "";
                // Success needs both a true result and a non-null userInfo. Otherwise the error
                // text is logged and the call repeats after 5 s.
                if (userService.GetPersonalScanInfo(_TId, out userInfo, out linfo) && userInfo != null)
                {
                    break;
                }
                Comm.Library.LogHelper.WriteLog("确认个人身份--获取用户信息失败:" + linfo);
                Thread.Sleep(TimeSpan);
            }

            MethodInvoker mLoginSuccess = delegate
            {
                timerOverTime.Enabled = false;

                Comm.Library.LogHelper.WriteLog("扫码确认个人身份认证成功：" + linfo);

                if (Membership.MembershipProvider.OtherLoginAccountList == null)
                    Membership.MembershipProvider.OtherLoginAccountList = new List<UserInfo>();

                // Scans from the end and removes at most one entry with the same TelephoneNum. The
                // new info is then appended, so a re-scanned person ends up last.
                for (int i = Membership.MembershipProvider.OtherLoginAccountList.Count - 1; i >= 0; i--)
                {
                    if (Membership.MembershipProvider.OtherLoginAccountList[i].TelephoneNum == userInfo.TelephoneNum)
                    {
                        Membership.MembershipProvider.OtherLoginAccountList.RemoveAt(i);
                        break;
                    }
                }

                Membership.MembershipProvider.OtherLoginAccountList.Add(userInfo);

                this.timerSX.Enabled = false;
                this.timerOverTime.Enabled = false;

                string tip7 = "扫码身份验证成功！";
                Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "FrmSelectAuthenticationMethod", "tip7"), ref tip7);
                // The modal message shows before DialogResult is set. Setting DialogResult OK then
                // closes the form when it was shown as a dialog.
                FrmMessage.ShowModal(tip7);

                // Callers read this after getting DialogResult OK.
                PersonalScanUserInfo = userInfo;
                this.DialogResult = DialogResult.OK;
            };
            this.Invoke(mLoginSuccess);
        }
        #endregion

        /// <summary>
        /// Fires only if no scan is seen within 3 minutes, since the scan handler disables this
        /// timer. It shows the expired panel and stops polling.
        /// </summary>
        private void timerSX_Tick(object sender, EventArgs e)
        {
            this.picQRCode.Visible = false;
            this.pnlSX.Visible = true;
            this.picScaned.Visible = false;
            this.lblSX.Visible = true;
            this.btnSX.Visible = true;

            string tip5 = "二维码已失效";
            Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "FrmSelectAuthenticationMethod", "lblSX"), ref tip5);
            this.lblSX.Text = tip5;
            this.pnlSX.Focus();
            this.timerSX.Enabled = false;

            if (_threadScaned != null)
                _threadScaned.Abort();
        }

        /// <summary>
        /// Fires when a scan was seen but no user info came within 3 minutes. It shows the timeout
        /// text with a refresh button.
        /// </summary>
        private void timerOverTime_Tick(object sender, EventArgs e)
        {
            this.timerOverTime.Enabled = false;
            this.picQRCode.Visible = false;
            this.pnlSX.Visible = true;
            this.picScaned.Visible = false;
            this.lblSX.Visible = true;
            this.btnSX.Visible = true;

            string tip6 = "超时，请重新扫码";
            Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "FrmSelectAuthenticationMethod", "lblSX2"), ref tip6);
            this.lblSX.Text = tip6;
            this.timerSX.Enabled = false;

            if (_threadScaned != null)
                _threadScaned.Abort();
        }

        private void btnSX_Click(object sender, EventArgs e)
        {
            this.picQRCode.Visible = true;
            this.pnlSX.Visible = false;
            // Makes a new code with a new _TId. The earlier id is no longer polled.
            AsynCreateQRCode();
        }

        private void FrmSelectAuthenticationMethod_Load(object sender, EventArgs e)
        {
            // Runs before the code is made. CreateQRCode later replaces lblSweepApp's text with
            // the configured app name.
            Translate();
            AsynCreateQRCode();
        }
    }
}
