using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using WELRITEC.SweepCodeSignService.Package;

namespace QRCodePDF1
{
    /// <summary>
    /// 扫码签名：显示签名任务的二维码（任务号TId、交易码、摘要等），手机App扫码签名后，
    /// 按TId从签章服务取回签名值
    /// </summary>
    public class FrmShowQRCode : Form
    {
        private readonly ISweepCodeSignService _sweepCodeSignService;
        private readonly string _accessToken;
        private readonly string _unifiedTransactionCode;
        private readonly string _idCard;
        private readonly string _tid;
        private readonly DateTime _expireTime = DateTime.Now.AddMinutes(3);
        private string _signatureValue = "";
        private string _caOrgType = "";
        private bool _isRequesting;

        private PictureBox picQRCode;
        private Label lblInfo;
        private Button btnCancel;
        private Timer timerOfGetSignatureValue;

        /// <summary>
        /// 扫码对摘要签名
        /// </summary>
        /// <param name="hashCode">要签名的摘要（Base64）</param>
        /// <param name="tid">签名任务号</param>
        /// <param name="caOrgTypeReturned">签名的CA机构类型</param>
        /// <returns>签名值；取消或失败时为空</returns>
        public static string ExecShowQRCode(string serviceUrl, string unifiedTransactionCode, string accessToken, string caOrgType, string platformCode,
            string sealBelong, string hashCode, string sealImageType, string idCard, string userType, out string tid, out string caOrgTypeReturned)
        {
            tid = platformCode + Guid.NewGuid().ToString("N");
            string content = string.Format("actionType=sign;TId={0};unifiedTransactionCode={1};caOrgType={2};platformCode={3};sealBelong={4};hashCode={5};sealImageType={6};idCard={7};userType={8}",
                tid, unifiedTransactionCode, caOrgType, platformCode, sealBelong, hashCode, sealImageType, idCard, userType);
            using (FrmShowQRCode frm = new FrmShowQRCode(serviceUrl, accessToken, unifiedTransactionCode, idCard, tid, content, "请使用手机App扫码签章"))
            {
                frm.ShowDialog();
                caOrgTypeReturned = frm._caOrgType;
                return frm.DialogResult == DialogResult.OK ? frm._signatureValue : "";
            }
        }

        /// <summary>
        /// 扫码授权删除签章
        /// </summary>
        /// <param name="tid">授权任务号</param>
        /// <param name="certSN">要删除的签章的证书序列号</param>
        /// <returns>授权的签名值；未授权时为空</returns>
        public static string ExecShowRevokeSignQRCode(string serviceUrl, string unifiedTransactionCode, string accessToken, string caOrgType, string platformCode,
            string tid, string certSN, string sealBelong, string idCard, string userType)
        {
            string content = string.Format("actionType=revoke;TId={0};unifiedTransactionCode={1};caOrgType={2};platformCode={3};certSN={4};sealBelong={5};idCard={6};userType={7}",
                tid, unifiedTransactionCode, caOrgType, platformCode, certSN, sealBelong, idCard, userType);
            using (FrmShowQRCode frm = new FrmShowQRCode(serviceUrl, accessToken, unifiedTransactionCode, idCard, tid, content, "请使用手机App扫码确认删除签章"))
            {
                frm.ShowDialog();
                return frm.DialogResult == DialogResult.OK ? frm._signatureValue : "";
            }
        }

        private FrmShowQRCode(string serviceUrl, string accessToken, string unifiedTransactionCode, string idCard, string tid, string content, string title)
        {
            InitializeComponent();
            this.Text = title;
            _accessToken = accessToken;
            _unifiedTransactionCode = unifiedTransactionCode;
            _idCard = idCard;
            _tid = tid;
            _sweepCodeSignService = Factory.SweepCodeSignService();
            _sweepCodeSignService.SetServiceUrl(serviceUrl);
            this.picQRCode.Image = CreateQRCode(content);
        }

        /// <summary>
        /// 生成二维码图片（内容按UTF-8编码后Base64，手机App扫码后解码）
        /// </summary>
        private static Bitmap CreateQRCode(string content)
        {
            ZXing.BarcodeWriter writer = new ZXing.BarcodeWriter
            {
                Format = ZXing.BarcodeFormat.QR_CODE,
                Options = new ZXing.QrCode.QrCodeEncodingOptions
                {
                    DisableECI = true,
                    CharacterSet = "UTF-8",
                    Width = 250,
                    Height = 250,
                    Margin = 1,
                    ErrorCorrection = ZXing.QrCode.Internal.ErrorCorrectionLevel.M
                }
            };
            return writer.Write(Convert.ToBase64String(Encoding.UTF8.GetBytes(content)));
        }

        private void timerOfGetSignatureValue_Tick(object sender, EventArgs e)
        {
            if (_isRequesting) return;
            if (DateTime.Now > _expireTime)
            {
                timerOfGetSignatureValue.Enabled = false;
                lblInfo.Text = "二维码已失效，请关闭后重新签章";
                return;
            }
            // 签章服务按任务号返回手机App的签名值，还没有签名时返回false
            _isRequesting = true;
            string signatureValue = "", allReturn, caOrgType = "", lInfo = "";
            bool isSigned = false;
            System.Threading.Thread thread = new System.Threading.Thread(() =>
            {
                isSigned = _sweepCodeSignService.GetSignatureValue1(_accessToken, _tid, _unifiedTransactionCode, _idCard, out signatureValue, out allReturn, out caOrgType, out lInfo);
                if (!IsDisposed && IsHandleCreated)
                {
                    BeginInvoke(new MethodInvoker(() =>
                    {
                        _isRequesting = false;
                        if (!isSigned) return;
                        timerOfGetSignatureValue.Enabled = false;
                        _signatureValue = signatureValue;
                        _caOrgType = caOrgType;
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }));
                }
            }) { IsBackground = true };
            thread.Start();
        }

        private void FrmShowQRCode_FormClosed(object sender, FormClosedEventArgs e)
        {
            timerOfGetSignatureValue.Enabled = false;
        }

        private void InitializeComponent()
        {
            this.picQRCode = new PictureBox();
            this.lblInfo = new Label();
            this.btnCancel = new Button();
            this.timerOfGetSignatureValue = new Timer();

            this.picQRCode.Location = new Point(65, 15);
            this.picQRCode.Name = "picQRCode";
            this.picQRCode.Size = new Size(250, 250);
            this.picQRCode.SizeMode = PictureBoxSizeMode.StretchImage;

            this.lblInfo.Location = new Point(10, 275);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(360, 24);
            this.lblInfo.Text = "等待手机App扫码签名...";
            this.lblInfo.TextAlign = ContentAlignment.MiddleCenter;

            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(146, 308);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(88, 30);
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;

            this.timerOfGetSignatureValue.Interval = 2000;
            this.timerOfGetSignatureValue.Enabled = true;
            this.timerOfGetSignatureValue.Tick += new EventHandler(this.timerOfGetSignatureValue_Tick);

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
            this.FormClosed += new FormClosedEventHandler(this.FrmShowQRCode_FormClosed);
        }
    }
}
