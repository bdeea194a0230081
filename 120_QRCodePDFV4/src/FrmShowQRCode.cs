using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using WELRITEC.SweepCodeServiceV4;
using WELRITEC.SweepCodeServiceV4.Model;

namespace QRCodePDF.V4
{
    /// <summary>
    /// 扫码授权删除签章：显示二维码，手机App扫码并通过身份认证后授权
    /// </summary>
    public class FrmShowQRCode : Form
    {
        private const string SignQRCodeType = "13";

        private readonly ISweepCodeServiceV4 _sweepCodeService;
        private readonly string _userName;
        private readonly string _password;
        private readonly string _accessToken;
        private readonly string _TId;
        private readonly DateTime _expireTime = DateTime.Now.AddMinutes(3);
        private bool _isScaned;
        private bool _isRequesting;

        private PictureBox picQRCode;
        private Label lblInfo;
        private Button btnCancel;
        private System.Windows.Forms.Timer timerOfGetQRCodeIsScaned;

        /// <summary>
        /// 扫码授权删除签章
        /// </summary>
        /// <param name="isCreateQRCode">true - 本地生成二维码（任务号为TId），false - 从扫码服务取二维码</param>
        /// <param name="TId">本地生成二维码时的任务号</param>
        /// <param name="certSN">要删除的签章的证书序列号</param>
        /// <returns>授权的任务号；未授权时为空</returns>
        public static string ExecShowRevokeSignQRCode(bool isCreateQRCode, string userName, string password, string accessToken, string orgCode, string serviceUrl,
            string TId, string certSN, string unifiedTransactionCode, string personalTransactionCode, string userType, string plateformCode)
        {
            ISweepCodeServiceV4 sweepCodeService = SweepCodeServiceFactory.GetSweepCodeServiceV4();
            sweepCodeService.SetServiceUrl(serviceUrl);
            string lInfo = "";
            QRCodeInfo qrCodeInfo;
            if (isCreateQRCode)
            {
                string content = string.Format("QRCodeType={0};TId={1};actionType=revoke;certSN={2};unifiedTransactionCode={3};personalTransactionCode={4};userType={5};plateformCode={6}",
                    SignQRCodeType, TId, certSN, unifiedTransactionCode, personalTransactionCode, userType, plateformCode);
                qrCodeInfo = new QRCodeInfo { TId = TId, QRCodeImageBase64Str = CreateQRCode(content) };
            }
            else
            {
                qrCodeInfo = sweepCodeService.GetQRCodeContent(userName, password, accessToken, SignQRCodeType, orgCode, out lInfo, "", "", "", "", certSN, "");
            }
            if (qrCodeInfo == null || string.IsNullOrEmpty(qrCodeInfo.QRCodeImageBase64Str))
            {
                MessageBox.Show("获取二维码失败：" + lInfo);
                return "";
            }
            using (FrmShowQRCode frm = new FrmShowQRCode(sweepCodeService, userName, password, accessToken, qrCodeInfo))
            {
                return frm.ShowDialog() == DialogResult.OK ? qrCodeInfo.TId : "";
            }
        }

        private FrmShowQRCode(ISweepCodeServiceV4 sweepCodeService, string userName, string password, string accessToken, QRCodeInfo qrCodeInfo)
        {
            InitializeComponent();
            _sweepCodeService = sweepCodeService;
            _userName = userName;
            _password = password;
            _accessToken = accessToken;
            _TId = qrCodeInfo.TId;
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
            using (Bitmap bitmap = writer.Write(Convert.ToBase64String(Encoding.UTF8.GetBytes(content))))
            using (MemoryStream ms = new MemoryStream())
            {
                bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        private void timerOfGetQRCodeIsScaned_Tick(object sender, EventArgs e)
        {
            if (_isRequesting) return;
            if (DateTime.Now > _expireTime)
            {
                timerOfGetQRCodeIsScaned.Enabled = false;
                lblInfo.Text = "二维码已失效，请关闭后重试";
                return;
            }
            _isRequesting = true;
            Thread thread = new Thread(() =>
            {
                string lInfo;
                // 先等扫码，扫码后等身份认证结果
                IsScanedStatus scaned = _isScaned ? IsScanedStatus.IsScaned : _sweepCodeService.GetQRCodeIsScaned(_TId, SignQRCodeType, out lInfo);
                AuthenticationStatus status = scaned == IsScanedStatus.IsScaned
                    ? _sweepCodeService.GetAuthenticationStatus(_userName, _password, _accessToken, _TId, out lInfo)
                    : AuthenticationStatus.UnAuthenticationStatus;
                if (IsDisposed || !IsHandleCreated) return;
                BeginInvoke(new MethodInvoker(() =>
                {
                    _isRequesting = false;
                    _isScaned = scaned == IsScanedStatus.IsScaned;
                    if (_isScaned) lblInfo.Text = "已扫码，请在手机App上完成身份认证";
                    if (status == AuthenticationStatus.UnAuthenticationStatus) return;
                    timerOfGetQRCodeIsScaned.Enabled = false;
                    if (status == AuthenticationStatus.AuthenticationStatusSuccess)
                    {
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    else
                    {
                        lblInfo.Text = "身份认证失败";
                    }
                }));
            }) { IsBackground = true };
            thread.Start();
        }

        private void InitializeComponent()
        {
            this.picQRCode = new PictureBox();
            this.lblInfo = new Label();
            this.btnCancel = new Button();
            this.timerOfGetQRCodeIsScaned = new System.Windows.Forms.Timer();

            this.picQRCode.Location = new Point(65, 15);
            this.picQRCode.Name = "picQRCode";
            this.picQRCode.Size = new Size(250, 250);
            this.picQRCode.SizeMode = PictureBoxSizeMode.StretchImage;

            this.lblInfo.Location = new Point(10, 275);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(360, 24);
            this.lblInfo.Text = "请使用手机App扫码确认删除签章";
            this.lblInfo.TextAlign = ContentAlignment.MiddleCenter;

            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(146, 308);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(88, 30);
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;

            this.timerOfGetQRCodeIsScaned.Interval = 2000;
            this.timerOfGetQRCodeIsScaned.Enabled = true;
            this.timerOfGetQRCodeIsScaned.Tick += new EventHandler(this.timerOfGetQRCodeIsScaned_Tick);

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
            this.Text = "删除签章授权";
            this.FormClosed += (sender, e) => this.timerOfGetQRCodeIsScaned.Enabled = false;
        }
    }
}
