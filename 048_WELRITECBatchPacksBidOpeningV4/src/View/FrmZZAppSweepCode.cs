using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.BatchPacksBidOpeningV4.Common;
using WELRITEC.CommonMessage;
using WELRITEC.SweepCodeServiceV3;
using WELRITEC.SweepCodeServiceV3.Model;

namespace WELRITEC.BatchPacksBidOpeningV4.View
{
    /// <summary>
    /// Decryption by phone: shows the decryption QR code (type 02) of a new scan-code task; once
    /// the bidder's app has scanned it, hands the chosen packs and volumes to that task
    /// (setDecPackInfo) and closes with OK. The app then decrypts the envelopes and the server
    /// reports the result in the opening status. Declared by no part; written from
    /// SweepCodeDecryptController, which opens it with the opening's stage values.
    /// </summary>
    public class FrmZZAppSweepCode : Form
    {
        private const string DecryptQRCodeType = "02";

        private readonly ISweepCodeServiceV3 _sweepCodeService = SweepCodeServiceFactory.GetSweepCodeServiceV3();
        private readonly string _stageType, _stageIdsAndBidTypes, _tenderNo, _tenderNoNumber, _openStageType;
        private readonly DateTime _expireTime = DateTime.Now.AddMinutes(3);
        private string _TId;
        private bool _isRequesting;

        private readonly PictureBox picQRCode = new PictureBox();
        private readonly Label lblInfo = new Label();
        private readonly Button btnCancel = new Button();
        private readonly System.Windows.Forms.Timer timerScaned = new System.Windows.Forms.Timer();

        public FrmZZAppSweepCode(string stageType, string stageIdsAndBidTypes, string tenderNo, string tenderNoNumber, string openStageType,
            bool isWhoScanWhoEnc, bool isEZETEnc, string encOrgCode, string currentUserType, string idNumberMd5, string loginUserType, string idCardMD5)
        {
            _stageType = stageType;
            _stageIdsAndBidTypes = stageIdsAndBidTypes;
            _tenderNo = tenderNo;
            _tenderNoNumber = tenderNoNumber;
            _openStageType = openStageType;
            Text = "扫码解密";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(380, 350);
            Font = new Font("Microsoft YaHei", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            picQRCode.SetBounds(65, 15, 250, 250);
            picQRCode.SizeMode = PictureBoxSizeMode.StretchImage;
            lblInfo.SetBounds(10, 275, 360, 24);
            lblInfo.TextAlign = ContentAlignment.MiddleCenter;
            lblInfo.Text = "请使用" + SettingConfig.SystemConfigManager().GetAppSettingsQRCodeAppName() + "扫码解密";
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
            QRCodeInfo qrCodeInfo = _sweepCodeService.GetQRCodeContent(Consts.UserInfo.AccessToken, DecryptQRCodeType, out lInfo, out messageInfo);
            if (qrCodeInfo == null || string.IsNullOrEmpty(qrCodeInfo.QRCodeImageBase64Str))
            {
                lblInfo.Text = "获取二维码失败：" + lInfo;
                return;
            }
            _TId = qrCodeInfo.TId;
            Consts.DecryptTId = _TId;
            using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(qrCodeInfo.QRCodeImageBase64Str)))
            {
                picQRCode.Image = new Bitmap(Image.FromStream(ms));
            }
            timerScaned.Enabled = true;
        }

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
                string lInfo;
                bool isSet = false;
                IsScanedStatus status = _sweepCodeService.GetQRCodeIsScaned(_TId, DecryptQRCodeType, out lInfo);
                if (status == IsScanedStatus.IsScaned)
                {
                    isSet = _sweepCodeService.SetDecPackInfoV3(Consts.UserInfo.AccessToken, _TId, _stageType, _stageIdsAndBidTypes, _tenderNo, _tenderNoNumber, _openStageType, out lInfo);
                }
                if (IsDisposed || !IsHandleCreated) return;
                BeginInvoke(new MethodInvoker(() =>
                {
                    _isRequesting = false;
                    if (status != IsScanedStatus.IsScaned) return;
                    timerScaned.Enabled = false;
                    if (isSet)
                    {
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        lblInfo.Text = "设置解密信息失败：" + lInfo;
                    }
                }));
            }) { IsBackground = true };
            thread.Start();
        }
    }
}
