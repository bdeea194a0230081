using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.CommonMessage;
using WELRITEC.SweepCodeServiceV3;
using WELRITEC.SweepCodeServiceV3.Model;

namespace WELRITEC.Membership.AuthenticationMethod
{
    /// <summary>
    /// 他人扫码确认身份：签署人用手机App扫个人二维码（QRCodeType 08），取回扫码人（Suser），返回DialogResult.OK
    /// </summary>
    public class FrmAuthenticationPersonalScanV3 : Form
    {
        private const string PersonalQRCodeType = "08";

        private readonly ISweepCodeServiceV3 _sweepCodeService = SweepCodeServiceFactory.GetSweepCodeServiceV3();
        private readonly string _accessToken;
        private readonly DateTime _expireTime = DateTime.Now.AddMinutes(3);
        private string _TId;
        private bool _isRequesting;

        private readonly PictureBox picQRCode = new PictureBox();
        private readonly Label lblInfo = new Label();
        private readonly Button btnCancel = new Button();
        private readonly System.Windows.Forms.Timer timerScaned = new System.Windows.Forms.Timer();

        /// <summary>
        /// 扫码人
        /// </summary>
        public ScanUserInfo Suser { get; private set; }

        public FrmAuthenticationPersonalScanV3(string accessToken)
        {
            _accessToken = accessToken;
            Text = "个人扫码确认身份";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(380, 350);
            Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            picQRCode.SetBounds(65, 15, 250, 250);
            picQRCode.SizeMode = PictureBoxSizeMode.StretchImage;
            lblInfo.SetBounds(10, 275, 360, 24);
            lblInfo.TextAlign = ContentAlignment.MiddleCenter;
            lblInfo.Text = "请签署人使用" + SettingConfig.SystemConfigManager().GetAppSettingsQRCodeAppName() + "扫码";
            btnCancel.SetBounds(146, 308, 88, 30);
            btnCancel.Text = "取消";
            btnCancel.DialogResult = DialogResult.Cancel;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { picQRCode, lblInfo, btnCancel });
            timerScaned.Interval = 2000;
            timerScaned.Tick += TimerScaned_Tick;
            Load += (sender, e) => CreateQRCode();
            FormClosed += (sender, e) => timerScaned.Enabled = false;
        }

        private void CreateQRCode()
        {
            string lInfo;
            MessageInfo messageInfo;
            QRCodeInfo qrCodeInfo = _sweepCodeService.GetQRCodeContent(_accessToken, PersonalQRCodeType, out lInfo, out messageInfo);
            if (qrCodeInfo == null || string.IsNullOrEmpty(qrCodeInfo.QRCodeImageBase64Str))
            {
                lblInfo.Text = "获取二维码失败：" + lInfo;
                return;
            }
            _TId = qrCodeInfo.TId;
            using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(qrCodeInfo.QRCodeImageBase64Str)))
            {
                picQRCode.Image = new Bitmap(Image.FromStream(ms));
            }
            timerScaned.Enabled = true;
        }

        /// <summary>
        /// 查询扫码人身份
        /// </summary>
        private void TimerScaned_Tick(object sender, EventArgs e)
        {
            if (_isRequesting) return;
            if (DateTime.Now > _expireTime)
            {
                timerScaned.Enabled = false;
                lblInfo.Text = "二维码已失效，请关闭后重试";
                return;
            }
            _isRequesting = true;
            Thread thread = new Thread(() =>
            {
                string signUserId, personName, lInfo;
                bool isScaned = _sweepCodeService.GetSignUserIdentityInfo("", "", _accessToken, _TId, out signUserId, out personName, out lInfo);
                if (IsDisposed || !IsHandleCreated) return;
                BeginInvoke(new MethodInvoker(() =>
                {
                    _isRequesting = false;
                    if (!isScaned || string.IsNullOrEmpty(signUserId)) return;
                    timerScaned.Enabled = false;
                    Suser = new ScanUserInfo { SignUserId = signUserId };
                    DialogResult = DialogResult.OK;
                }));
            }) { IsBackground = true };
            thread.Start();
        }
    }
}
