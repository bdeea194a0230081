/*
 * Drives a borderless sign-by-scan dialog: it shows a QR code, polls a sweep-code service until
 * the code is scanned, then polls for the signer's certificate and closes with OK once it arrives.
 * The code comes either from the service or is built locally from transaction codes and rendered
 * with ZXing. Network calls run on worker threads, and every UI change is marshalled back with
 * Invoke. Windows Forms timers sequence the stages: each poll timer is one-shot per request and is
 * re-armed only while its governing timeout timer is still enabled. Callers use ExecShowQRCode,
 * which sets all inputs before the form loads.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Comm.Library.Log;
using WELRITEC.SweepCodeServiceV4.Model;
using WELRITEC.SweepCodeServiceV4;

namespace QRCodePDF.V4
{
    public partial class FrmShowContinueSignQRCode : Form
    {
        #region ApiIMP

        /// <summary>
        /// 拖动窗口
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        #endregion

        /// <summary>
        /// Passed as the QR type to both service calls and written into locally built QR content,
        /// so all three must agree.
        /// </summary>
        private string SignQRCodeType = "13";
        private const string DefUserName = "signatureGuest";

        private Thread _getSignValueThread = null;

        private Thread _getQRCodeIsSweepedThread = null;

        /// <summary>
        /// The QR-fetch worker. It is kept so that a refresh can end a fetch that is still running
        /// before starting another.
        /// </summary>
        private Thread _thread;

        /// <summary>
        /// Chooses the source of the code in GetQRCodeInfo: false asks the service, true builds a
        /// continue-signature code locally.
        /// </summary>
        private bool ISCreateQRCode = false;

        public string SealBelong = "02";

        private ISweepCodeServiceV4 _sweepCodeService = null;

        /// <summary>
        /// 返回签章的Tid
        /// </summary>
        public string _TId;

        /// <summary>
        /// Filled only by StartGetSignCertInfo when the service returns a non-null result.
        /// ExecShowQRCode reads it after an OK close.
        /// </summary>
        public SignCertInfo SignCertInfo = null;
        public string CertId = "";

        private string _serviceUrl;
        private string _userName;
        public string AccessToken;
        public string Password;

        public string SignUserId;
        public string UnifiedTransactionCode;
        public string PersonalTransactionCode;
        public string SealIamgeType;
        public string UserType;
        public string PlateformCode;

        /// <summary>
        /// Written on the fetch worker thread and read by the pollers and by ExecShowQRCode. A
        /// refresh replaces it, so later polls use the new TId.
        /// </summary>
        private QRCodeInfo _qrCodeInfo = null;

        /// <summary>
        /// Builds the form, copies every input into it and shows it modally through the mask.
        /// Outputs default to empty strings and null, and are filled only when the form closes with
        /// OK; any other result is reported as Cancel.
        /// </summary>
        public static DialogResult ExecShowQRCode(bool isCreateQRCode, string userName, string password, string accessToken, string signUserId, string serviceUrl, string sealBelong, string unifiedTransactionCode, string personalTransactionCode, string sealIamgeType, string userType, string plateformCode, out string Pid, out string tid, out SignCertInfo signCertInfo)
        {
            FrmShowContinueSignQRCode frm = new FrmShowContinueSignQRCode();

            frm.ServiceUrl = serviceUrl;
            frm.AccessToken = accessToken;
            frm.Password = password;
            frm.UserName = userName;
            frm.SealBelong = sealBelong;
            frm.SignUserId = signUserId;
            frm.ISCreateQRCode = isCreateQRCode;

            frm.UnifiedTransactionCode = unifiedTransactionCode;
            frm.PersonalTransactionCode = personalTransactionCode;
            frm.SealIamgeType = sealIamgeType;
            frm.UserType = userType;
            frm.PlateformCode = plateformCode;

            signCertInfo = null;
            Pid = "";
            tid = "";
            // The call blocks here until the dialog closes, so the DialogResult read next is
            // final.
            using (FrmMask mask = new FrmMask(frm))
            {
                mask.ShowDialog();
            }

            // Only StartGetSignCertInfo sets OK, and it does so after _qrCodeInfo was set by a
            // successful fetch, so this branch can read PId and TId.
            if (frm.DialogResult == DialogResult.OK)
            {
                Pid = frm._qrCodeInfo.PId;
                signCertInfo = frm.SignCertInfo;
                tid = frm._qrCodeInfo.TId;
                frm.Dispose();
                return DialogResult.OK;
            }
            else
            {
                frm.Dispose();
                return DialogResult.Cancel;
            }
        }

        public string ServiceUrl
        {
            get { return _serviceUrl; }
            // Forwards the URL to the service at once. This relies on the constructor having
            // created _sweepCodeService before any caller assigns the property.
            set
            {
                _serviceUrl = value;
                _sweepCodeService.SetServiceUrl(_serviceUrl);
            }
        }

        /// <summary>
        /// A null or empty name falls back to DefUserName, so service calls always receive a user
        /// name.
        /// </summary>
        public string UserName
        {
            get
            {
                if (string.IsNullOrEmpty(_userName))
                {
                    return DefUserName;
                }

                return _userName;
            }
            set { _userName = value; }
        }

        /// <summary>
        /// InitializeComponent must run first because lblSweepApp is created there. The service is
        /// created before the property setters in ExecShowQRCode use it.
        /// </summary>
        public FrmShowContinueSignQRCode()
        {
            InitializeComponent();
            string appName = GetappNameInSettingConfig();
            if (!string.IsNullOrEmpty(appName))
            {
                lblSweepApp.Text = appName;
            }
            _sweepCodeService = SweepCodeServiceFactory.GetSweepCodeServiceV4();
        }

        /// <summary>
        /// 异步获取数字人证、二维码信息;
        /// </summary>
        private void AsynGetQRCodeInfo()
        {
            // Ends an earlier fetch that is still alive. The new thread is a background thread, so
            // it does not keep the process running after the UI exits.
            if (_thread != null && _thread.IsAlive)
                _thread.Abort();
            _thread = new Thread(GetQRCodeInfo)
            {
                IsBackground = true
            };
            _thread.Start();
        }

        /// <summary>
        /// 获取二维码信息
        /// </summary>
        private void GetQRCodeInfo()
        {
            // Shows the loading spinner in place of the QR image while the request runs.
            MethodInvoker mi = () =>
            {
                picLoading.Visible = true;
                picQRCode.Visible = false;
                picLoading.Visible = true;
            };
            Invoke(mi);

            string resultMessage = "";

            // Both branches leave resultMessage set and return null on failure; the message is not
            // shown.
            if (!ISCreateQRCode)
            {
                _qrCodeInfo = _sweepCodeService.GetQRCodeContent(UserName, Password, AccessToken,
                    SignQRCodeType, "", out resultMessage, SealBelong, "", "", SignUserId, CertId, SealIamgeType);
            }
            else
            {
                _qrCodeInfo = CreateContinueSignatureQRCode(UnifiedTransactionCode, PersonalTransactionCode, SealBelong, SealIamgeType, UserType, PlateformCode, out resultMessage);
            }
            // On failure the expired/refresh panel is reused with a failure message. No poll
            // timers are started, so the refresh button is the only way forward.
            if (_qrCodeInfo == null)
            {
                MethodInvoker mi1 = () =>
                {
                    picLoading.Visible = false;
                    pnlSX.Visible = true;
                    picScaned.Visible = false;
                    btnSX.Visible = true;
                    timerSX.Enabled = false;
                    picLoading.Visible = false;
                    lblSX.Text = "获取二维码失败";
                    return;
                };
                Invoke(mi1);
                return;
            }

            MethodInvoker mi2 = () =>
            {
                // The service or CreateQRCode returns a PNG encoded as base64.
                byte[] bytePic = Convert.FromBase64String(_qrCodeInfo.QRCodeImageBase64Str);
                using (MemoryStream ms = new MemoryStream(bytePic))
                {
                    Bitmap bMap;
                    using (Bitmap src = new Bitmap(ms))
                    {
                        // Copies the decoded image so that the stream can be disposed; a GDI+
                        // Bitmap built straight from a stream needs that stream to stay open.
                        bMap = new Bitmap(src);
                    }
                    picQRCode.Image = bMap;
                    picQRCode.SizeMode = PictureBoxSizeMode.StretchImage;
                }
                picQRCode.Visible = true;
                pnlSX.Visible = false;
                picLoading.Visible = false;
                // Starts both the 180000 ms expiry timer and the 5000 ms scan poll. The poll
                // re-arms itself only while the expiry timer still runs.
                timerSX.Enabled = true;
                timerOfGetQRCodeIsSweep.Enabled = true;

            };
            Invoke(mi2);
        }

        private void StartAsyncGetQRCodeIsScaned()
        {
            // Started from the 5000 ms poll tick, which has already disabled its timer, so only
            // one scan check is in flight at a time.
            _getQRCodeIsSweepedThread = new Thread(StartGetQRCodeIsScaned);
            _getQRCodeIsSweepedThread.Start();
        }

        private void StartGetQRCodeIsScaned()
        {
            try
            {
                string resultMessage = "";
                // If this call throws, the exception is logged and the poll timer is re-enabled
                // while the code has not expired.
                var isScaned = _sweepCodeService.GetQRCodeIsScaned(_qrCodeInfo.TId, SignQRCodeType, out resultMessage);

                Invoke(new MethodInvoker(() =>
                {
                    // Once scanned, the expiry and scan timers stop and the stage moves to
                    // certificate polling every 4000 ms, bounded by the 180000 ms overtime timer.
                    if (isScaned == IsScanedStatus.IsScaned)
                    {
                        picQRCode.Visible = false;
                        pnlSX.Visible = false;
                        picScaned.Visible = true;
                        lblSX.Visible = false;
                        btnSX.Visible = false;
                        timerSX.Enabled = false;
                        timerOfGetQRCodeIsSweep.Enabled = false;
                        pnlScaned.Visible = true;
                        picScaned.Visible = true;

                        timerOfGetSignCertInfo.Enabled = true;
                        timerGetSignCertOvertime.Enabled = true;
                        return;

                    }
                    else if (isScaned == IsScanedStatus.CancelScaned)
                    {
                        // A cancel from the phone ends polling and shows the refresh panel with a
                        // cancelled message.
                        picLoading.Visible = false;
                        pnlSX.Visible = true;
                        picScaned.Visible = false;
                        btnSX.Visible = true;
                        timerSX.Enabled = false;
                        pnlScaned.Visible = false;
                        picScaned.Visible = false;
                        lblSX.Text = "已取消";
                        timerOfGetQRCodeIsSweep.Enabled = false;
                        return;
                    }
                    else
                    {
                        // Not scanned yet: poll again only if the code has not expired, so an
                        // expiry tick during the request stops further polls.
                        if (timerSX.Enabled)
                            timerOfGetQRCodeIsSweep.Enabled = true;
                    }

                }));
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message, e);
                // A separate try is used because BeginInvoke throws InvalidOperationException once
                // the form's handle is gone, for example after it was closed. That case is
                // dropped.
                try
                {
                    BeginInvoke(new MethodInvoker(() =>
                    {
                        if (timerSX.Enabled)
                            timerOfGetQRCodeIsSweep.Enabled = true;
                    }));
                }
                catch (InvalidOperationException)
                {
                }
            }
        }


        private void StartAsyncGetSignCert()
        {
            _getSignValueThread = new Thread(StartGetSignCertInfo);
            _getSignValueThread.Start();
        }

        private void StartGetSignCertInfo()
        {
            try
            {
                string resultMessage = "";
                // Uses the TId of the current QR code. Each call is one request; repeating is left
                // to the timer.
                SignCertInfo signCertinfo = _sweepCodeService.GetSignCertInfo(UserName, Password, AccessToken, _qrCodeInfo.TId, out resultMessage);

                Invoke(new MethodInvoker(() =>
                {

                    // A non-null result completes the dialog. Closing here sets the DialogResult
                    // that ExecShowQRCode returns.
                    if (signCertinfo != null)
                    {
                        SignCertInfo = signCertinfo;
                        timerGetSignCertOvertime.Enabled = false;
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                        return;

                    }
                    // A null result means the certificate is not ready yet. Polling continues only
                    // while the overtime timer is running, which bounds the wait to 180000 ms.
                    if (timerGetSignCertOvertime.Enabled)
                    {
                        // CA端还没有完成查询证书请求
                        timerOfGetSignCertInfo.Enabled = true;
                    }
                }));
            }
            catch (Exception e)
            {
                // An exception is only logged, and the certificate poll timer stays disabled.
                LogHelper.WriteLog(e.Message, e);
            }
        }

        /// <summary>
        ///关闭窗口
        /// </summary>
        private void picClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void FrmShowQRCode_Load(object sender, EventArgs e)
        {
            AsynGetQRCodeInfo();
        }


        private void timerOfGetQRCodeIsSweep_Tick(object sender, EventArgs e)
        {
            // Disabled before the worker starts, so ticks cannot stack up behind a slow request;
            // the worker re-enables it.
            timerOfGetQRCodeIsSweep.Enabled = false;
            //检测二维码是否已被扫描
            StartAsyncGetQRCodeIsScaned();

        }

        private void timerOfGetSignCert_Tick(object sender, EventArgs e)
        {
            timerOfGetSignCertInfo.Enabled = false;
            //开始获取证书信息
            StartAsyncGetSignCert();
        }

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            // Sends WM_SYSCOMMAND with a caption-move command after releasing mouse capture, so
            // dragging the title panel moves the borderless form.
            SendMessage(this.Handle, 0x112, 0xF012, 0);
        }

        /// <summary>
        /// 窗口关闭的时候，终止定时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmShowQRCode_FormClosed(object sender, FormClosedEventArgs e)
        {
            //清除定时器
            timerOfGetQRCodeIsSweep.Enabled = false;
            timerOfGetSignCertInfo.Enabled = false;
            timerSX.Enabled = false;
        }


        /// <summary>
        /// Fires 180000 ms after the code is shown. It replaces the code with the expired panel and
        /// stops the scan poll; the refresh button starts a new fetch.
        /// </summary>
        private void timerSX_Tick(object sender, EventArgs e)
        {
            picQRCode.Visible = false;
            pnlScaned.Visible = false;
            picScaned.Visible = false;
            pnlSX.Visible = true;
            picScaned.Visible = false;
            lblSX.Visible = true;
            btnSX.Visible = true;
            string msg = "二维码已失效";
            lblSX.Text = msg;
            pnlSX.Focus();
            timerSX.Enabled = false;
            timerOfGetQRCodeIsSweep.Enabled = false;
        }

        private void btnSX_Click(object sender, EventArgs e)
        {
            InitializationQRCode();
        }

        private void btnSX_MouseDown(object sender, MouseEventArgs e)
        {
        }


        /// <summary>
        ///请求数字证书超时
        /// </summary>
        private void timerGetSignCertOvertime_Tick(object sender, EventArgs e)
        {
            // Stops all four timers, so no stage keeps polling after the timeout. A certificate
            // request already in flight can still close the form with OK if it returns a result.
            timerSX.Enabled = false;
            timerOfGetQRCodeIsSweep.Enabled = false;
            timerGetSignCertOvertime.Enabled = false;
            timerOfGetSignCertInfo.Enabled = false;

            picQRCode.Visible = false;
            pnlSX.Visible = true;
            picScaned.Visible = false;
            lblSX.Visible = true;
            btnSX.Visible = true;
            string msg = "请求证书数据超时";
            lblSX.Text = msg;
        }

        /// <summary>
        /// 刷新二维码
        /// </summary>
        private void InitializationQRCode()
        {
            // The QR box is shown here but hidden again by GetQRCodeInfo while the new code loads.
            picQRCode.Visible = true;
            picScaned.Visible = false;
            pnlScaned.Visible = false;
            picScaned.Visible = false;

            pnlSX.Visible = false;
            AsynGetQRCodeInfo();

        }

        private void SetControlLanguage()
        {
            try
            {
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog("转换多语言是出错：", exp);
            }
        }


        /// <summary>
        /// Validates inputs in order and returns null at the first failure, with resultMessage
        /// saying which one. A user type of "02" requires the unified code and "01" requires the
        /// personal code; any other non-empty type skips both checks.
        /// </summary>
        public QRCodeInfo CreateContinueSignatureQRCode(string unifiedTransactionCode, string personalTransactionCode, string sealBelong, string sealIamgeType, string userType, string plateformCode, out string resultMessage)
        {
            // 判断传入的用户类型
            if (string.IsNullOrEmpty(userType))
            {
                resultMessage = "用户类型userType不能为空";
                return null;
            }

            // 企业用户走企业用户交易码
            if (userType == "02" && string.IsNullOrEmpty(unifiedTransactionCode))
            {
                resultMessage = "机构用户，机构交易码为空";
                return null;
            }

            // 个人用户走个人交易码
            if (userType == "01" && string.IsNullOrEmpty(personalTransactionCode))
            {
                resultMessage = "个人用户，个人交易码为空";
                return null;
            }
            if (string.IsNullOrEmpty(sealBelong))
            {
                resultMessage = "sealBelong不能为空";
                return null;
            }
            if (string.IsNullOrEmpty(sealIamgeType))
            {
                resultMessage = "sealIamgeType不能为空";
                return null;
            }
            if (string.IsNullOrEmpty(plateformCode))
            {
                resultMessage = "平台编码为空";
                return null;
            }

            // The "N" format gives 32 hex digits with no dashes, so plateformCode "P1" yields a
            // 34-character TId. This TId is what the service is later polled with.
            string TId = plateformCode + Guid.NewGuid().ToString("N");

            // Semicolon-separated key=value pairs. The codes are inserted raw, so a value
            // containing ';' or '=' changes how the pairs split.
            string content = string.Format("QRCodeType={0};TId={1};unifiedTransactionCode={2};personalTransactionCode={3};sealBelong={4};sealIamgeType={5};userType={6}",
                this.SignQRCodeType, TId, unifiedTransactionCode, personalTransactionCode, sealBelong, sealIamgeType, userType);

            // Set before the image is rendered, so if CreateQRCode throws, the message is never
            // returned.
            resultMessage = "二维码签章生成成功";
            var imgQRCodeBase64Str = CreateQRCode(content);

            QRCodeInfo qrCodeInfo = new QRCodeInfo();
            qrCodeInfo.QRCodeImageBase64Str = imgQRCodeBase64Str;
            qrCodeInfo.TId = TId;
            return qrCodeInfo;
        }

        private string GetAppIntroduceUrl()
        {
            string path = Application.StartupPath;
            int index = path.IndexOf("utils");
            if (index > 0)
            {
                path = path.Substring(0, index);
            }
            // Under a CA or CALibs folder, the folder path itself is returned instead of a
            // configured URL.
            if (path.EndsWith("CA") || path.EndsWith("CALibs"))
            {
                return path + Path.DirectorySeparatorChar;
            }
            // Otherwise the URL comes from Config\Setting.config, and the built-in default is used
            // when the file or the node is missing.
            var file = Path.Combine(path, "Config\\Setting.config");
            if (File.Exists(file))
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(file);
                var node = doc.SelectSingleNode("/configuration/services/service/httpWebRequest/appIntroduceUrl");
                if (node != null)
                {
                    return node.InnerText;
                }
            }
            return "http://service.example/app/app.html";
        }

        //生成二维码（调用ZXing进行生成）
        private string CreateQRCode(string QRCodeStr)
        {
            // Renders a 250x250 QR image with a 1-module margin and medium error correction, and
            // returns it as base64 PNG for GetQRCodeInfo to decode.
            ZXing.BarcodeWriter writer = new ZXing.BarcodeWriter();
            writer.Format = ZXing.BarcodeFormat.QR_CODE;
            ZXing.Common.EncodingOptions encodingOptions = new ZXing.QrCode.QrCodeEncodingOptions
            {
                DisableECI = true,
                CharacterSet = "UTF-8",
                Width = 250,
                Height = 250,
                Margin = 1,
                ErrorCorrection = ZXing.QrCode.Internal.ErrorCorrectionLevel.M,
                PureBarcode = false
            };
            writer.Options = encodingOptions;
            string test = GetAppIntroduceUrl();
            // Encoding.Default is the system ANSI code page, so whoever decodes the base64 must
            // use the same code page for non-ASCII values.
            byte[] b = Encoding.Default.GetBytes(QRCodeStr);
            string oldStr = Convert.ToBase64String(b);
            string newStr = oldStr;
            // When the configured URL node is present but empty, the QR code holds only the bare
            // base64 payload.
            if (!string.IsNullOrEmpty(test))
            {
                newStr = test + "?" + oldStr;
            }
            using (Bitmap bitmap = writer.Write(newStr))
            using (MemoryStream ms = new MemoryStream())
            {
                bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        private string GetappNameInSettingConfig()
        {
            string path = Application.StartupPath;
            int index = path.IndexOf("utils");
            if (index > 0)
            {
                path = path.Substring(0, index);
            }
            // Uses the same path rules as GetAppIntroduceUrl, except that a CA or CALibs folder
            // gets a trailing separator and is still searched for the config file.
            if (path.EndsWith("CA") || path.EndsWith("CALibs"))
            {
                path = path + Path.DirectorySeparatorChar;
            }
            var file = Path.Combine(path, "Config\\Setting.config");
            if (File.Exists(file))
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(file);
                string key = "QRCodeAppName";
                // Looks up the appSettings entry whose key is QRCodeAppName and returns its value
                // attribute.
                var node = doc.SelectSingleNode("/configuration/appSettings/add[@key='" + key + "']");
                if (node != null)
                {
                    return node.Attributes["value"].Value;
                }
            }
            // The default matches the designer text of lblSweepApp, so the label is unchanged when
            // no name is configured.
            return "示例签章App";

        }

        private void lblSweepApp_Click(object sender, EventArgs e)
        {

            // Opens whatever GetAppIntroduceUrl returns through the shell: a web address from the
            // config or default, or a folder path when running under CA or CALibs.
            string test = GetAppIntroduceUrl();
            Process.Start(test);
        }
    }
}
