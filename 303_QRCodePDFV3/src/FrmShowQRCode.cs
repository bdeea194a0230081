using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using WELRITEC.CommonMessage;
using WELRITEC.SweepCodeServiceV3;
using WELRITEC.SweepCodeServiceV3.Model;

namespace QRCodePDF.V3
{
    /// <summary>
    /// 扫码签名：显示签名二维码（扫码服务生成，或本地按交易码生成），手机App扫码签名后从扫码服务取回签名值
    /// </summary>
    public class FrmShowQRCode : Form
    {
        private const string SignQRCodeType = "13";

        private readonly ISweepCodeServiceV3 _sweepCodeService;
        private readonly string _accessToken;
        private readonly string _TId;
        private readonly bool _isRevoke;
        private readonly DateTime _expireTime = DateTime.Now.AddMinutes(3);
        private string _result = "";
        private bool _isRequesting;

        private PictureBox picQRCode;
        private Label lblInfo;
        private Button btnCancel;
        private System.Windows.Forms.Timer timerOfGetSignInfo;

        /// <summary>
        /// 扫码对摘要签名
        /// </summary>
        /// <returns>签名值；取消或失败时为空</returns>
        public static string ExecShowQRCode(string appDownUrl, bool isCreateQRCode, string userName, string password, string accessToken, string signUserId, string serviceUrl,
            string sealBelong, string hashCode, string unifiedTransactionCode, string personalTransactionCode, string sealImageType, string userType, string plateformCode,
            out string baimingdanId, out string baimingdanField)
        {
            baimingdanId = "";
            baimingdanField = "";
            string content = "actionType=sign;sealBelong=" + sealBelong + ";hashCode=" + hashCode + ";sealImageType=" + sealImageType + ";signUserId=" + signUserId;
            return Exec(appDownUrl, isCreateQRCode, accessToken, plateformCode + Guid.NewGuid().ToString("N"), content, sealBelong, hashCode, signUserId, "",
                unifiedTransactionCode, personalTransactionCode, userType, false);
        }

        /// <summary>
        /// 扫码授权删除签章
        /// </summary>
        /// <returns>授权时为任务号，否则为空</returns>
        public static string ExecShowRevokeSignQRCode(string appDownUrl, bool isCreateQRCode, string userName, string password, string accessToken, string serviceUrl,
            string TId, string certSN, string unifiedTransactionCode, string personalTransactionCode, string userType, string plateformCode)
        {
            return Exec(appDownUrl, isCreateQRCode, accessToken, TId, "actionType=revoke;certSN=" + certSN, "", "", "", certSN,
                unifiedTransactionCode, personalTransactionCode, userType, true);
        }

        private static string Exec(string appDownUrl, bool isCreateQRCode, string accessToken, string tid, string content, string sealBelong, string hashCode,
            string signUserId, string certSN, string unifiedTransactionCode, string personalTransactionCode, string userType, bool isRevoke)
        {
            ISweepCodeServiceV3 sweepCodeService = SweepCodeServiceFactory.GetSweepCodeServiceV3();
            string lInfo = "";
            QRCodeInfo qrCodeInfo;
            if (isCreateQRCode)
            {
                string text = string.Format("QRCodeType={0};TId={1};unifiedTransactionCode={2};personalTransactionCode={3};userType={4};{5}",
                    SignQRCodeType, tid, unifiedTransactionCode, personalTransactionCode, userType, content);
                text = Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
                qrCodeInfo = new QRCodeInfo { TId = tid, QRCodeImageBase64Str = CreateQRCode(string.IsNullOrEmpty(appDownUrl) ? text : appDownUrl + "?" + text) };
            }
            else
            {
                MessageInfo messageInfo;
                qrCodeInfo = sweepCodeService.GetQRCodeContent(accessToken, SignQRCodeType, out lInfo, out messageInfo, sealBelong, hashCode, "", signUserId, certSN,
                    userType, unifiedTransactionCode, personalTransactionCode);
            }
            if (qrCodeInfo == null || string.IsNullOrEmpty(qrCodeInfo.QRCodeImageBase64Str))
            {
                MessageBox.Show("获取二维码失败：" + lInfo);
                return "";
            }
            using (FrmShowQRCode frm = new FrmShowQRCode(sweepCodeService, accessToken, qrCodeInfo, isRevoke))
            {
                return frm.ShowDialog() == DialogResult.OK ? frm._result : "";
            }
        }

        private FrmShowQRCode(ISweepCodeServiceV3 sweepCodeService, string accessToken, QRCodeInfo qrCodeInfo, bool isRevoke)
        {
            InitializeComponent();
            _sweepCodeService = sweepCodeService;
            _accessToken = accessToken;
            _TId = qrCodeInfo.TId;
            _isRevoke = isRevoke;
            if (isRevoke) this.Text = "删除签章授权";
            using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(qrCodeInfo.QRCodeImageBase64Str)))
            {
                picQRCode.Image = new Bitmap(Image.FromStream(ms));
            }
        }

        /// <summary>
        /// 生成二维码图片（Base64的PNG）
        /// </summary>
        private static string CreateQRCode(string content)
        {
            ZXing.BarcodeWriter writer = new ZXing.BarcodeWriter
            {
                Format = ZXing.BarcodeFormat.QR_CODE,
                Options = new ZXing.QrCode.QrCodeEncodingOptions { DisableECI = true, CharacterSet = "UTF-8", Width = 250, Height = 250, Margin = 1 }
            };
            using (Bitmap bitmap = writer.Write(content))
            using (MemoryStream ms = new MemoryStream())
            {
                bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        private void timerOfGetSignInfo_Tick(object sender, EventArgs e)
        {
            if (_isRequesting) return;
            if (DateTime.Now > _expireTime)
            {
                timerOfGetSignInfo.Enabled = false;
                lblInfo.Text = "二维码已失效，请关闭后重试";
                return;
            }
            _isRequesting = true;
            Thread thread = new Thread(() =>
            {
                string lInfo, unified, personal, newAccessToken;
                string result = "";
                if (_isRevoke)
                {
                    // 删除签章：手机App通过身份认证即授权
                    if (_sweepCodeService.GetAuthenticationStatus(_accessToken, _TId, out unified, out personal, out newAccessToken, out lInfo) == AuthenticationStatus.AuthenticationStatusSuccess)
                        result = _TId;
                }
                else
                {
                    QRCodeSignInfo signInfo = _sweepCodeService.GetQRCodeSignInfo(_accessToken, _TId, out lInfo);
                    if (signInfo != null) result = signInfo.SignatureValue;
                }
                if (IsDisposed || !IsHandleCreated) return;
                BeginInvoke(new MethodInvoker(() =>
                {
                    _isRequesting = false;
                    if (string.IsNullOrEmpty(result)) return;
                    timerOfGetSignInfo.Enabled = false;
                    _result = result;
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }));
            }) { IsBackground = true };
            thread.Start();
        }

        private void InitializeComponent()
        {
            this.picQRCode = new PictureBox();
            this.lblInfo = new Label();
            this.btnCancel = new Button();
            this.timerOfGetSignInfo = new System.Windows.Forms.Timer();

            this.picQRCode.Location = new Point(65, 15);
            this.picQRCode.Name = "picQRCode";
            this.picQRCode.Size = new Size(250, 250);
            this.picQRCode.SizeMode = PictureBoxSizeMode.StretchImage;

            this.lblInfo.Location = new Point(10, 275);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(360, 24);
            this.lblInfo.Text = "请使用手机App扫码";
            this.lblInfo.TextAlign = ContentAlignment.MiddleCenter;

            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(146, 308);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(88, 30);
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;

            this.timerOfGetSignInfo.Interval = 2000;
            this.timerOfGetSignInfo.Enabled = true;
            this.timerOfGetSignInfo.Tick += new EventHandler(this.timerOfGetSignInfo_Tick);

            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(380, 350);
            this.Controls.Add(this.picQRCode);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.btnCancel);
            this.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmShowQRCode";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "扫码签章";
            this.FormClosed += (sender, e) => this.timerOfGetSignInfo.Enabled = false;
        }
    }
}
