using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CA.Helper;
using Comm.Library.Log;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.User;
using WELRITEC.CommonMessage;
using WELRITEC.FrmMessageBox;
using WELRITEC.SweepCodeServiceV3;
using WELRITEC.SweepCodeServiceV3.Model;

namespace WELRITEC.Membership.AuthenticationMethod
{
    /// <summary>
    /// 验证身份：手机App扫身份认证二维码（QRCodeType 11），或用CA证书验证（isIncludeCA时）。
    /// 通过后记下验证结果（AuthenticationHelper）并选用对应的CA、PDF类型，返回DialogResult.OK；用户关闭返回DialogResult.No。
    /// </summary>
    public class FrmSelectAuthenticationMethodV3 : Form
    {
        private const string AuthenticationQRCodeType = "11";

        private readonly ISweepCodeServiceV3 _sweepCodeService = SweepCodeServiceFactory.GetSweepCodeServiceV3();
        private readonly UserInfo _userInfo;
        private readonly bool _isIncludeScan;
        private readonly DateTime _expireTime = DateTime.Now.AddMinutes(3);
        private string _TId;
        private bool _isRequesting;

        private readonly Label lblTitle = new Label();
        private readonly PictureBox picQRCode = new PictureBox();
        private readonly Label lblInfo = new Label();
        private readonly Button btnCA = new Button();
        private readonly Button btnClose = new Button();
        private readonly System.Windows.Forms.Timer timerOfAuthentication = new System.Windows.Forms.Timer();

        public FrmSelectAuthenticationMethodV3(bool isIncludeCA, bool isIncludeScan, string title)
            : this(isIncludeCA, isIncludeScan, Membership.MembershipProvider.LoginAccount, title)
        {
        }

        public FrmSelectAuthenticationMethodV3(bool isIncludeCA, bool isIncludeScan, UserInfo userInfo, string title)
        {
            _userInfo = userInfo ?? new UserInfo();
            _isIncludeScan = isIncludeScan;
            Text = "身份验证";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(380, 390);
            Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            lblTitle.SetBounds(10, 10, 360, 24);
            lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            lblTitle.Text = string.IsNullOrEmpty(title) ? "请验证您的身份" : title;
            picQRCode.SetBounds(65, 40, 250, 250);
            picQRCode.SizeMode = PictureBoxSizeMode.StretchImage;
            picQRCode.Visible = isIncludeScan;
            lblInfo.SetBounds(10, 298, 360, 24);
            lblInfo.TextAlign = ContentAlignment.MiddleCenter;
            lblInfo.Text = isIncludeScan ? "请使用" + SettingConfig.SystemConfigManager().GetAppSettingsQRCodeAppName() + "扫码验证身份" : "";
            btnCA.SetBounds(90, 340, 110, 32);
            btnCA.Text = "CA证书验证";
            btnCA.Visible = isIncludeCA;
            btnCA.Click += BtnCA_Click;
            btnClose.SetBounds(210, 340, 80, 32);
            btnClose.Text = "关闭";
            btnClose.DialogResult = DialogResult.No;
            CancelButton = btnClose;
            Controls.AddRange(new Control[] { lblTitle, picQRCode, lblInfo, btnCA, btnClose });
            timerOfAuthentication.Interval = 2000;
            timerOfAuthentication.Tick += TimerOfAuthentication_Tick;
            Load += (sender, e) => CreateQRCode();
            FormClosed += (sender, e) => timerOfAuthentication.Enabled = false;
        }

        /// <summary>
        /// 取身份认证二维码
        /// </summary>
        private void CreateQRCode()
        {
            if (!_isIncludeScan) return;
            string lInfo;
            MessageInfo messageInfo;
            string userType = string.IsNullOrEmpty(_userInfo.LoginUserType) ? "02" : _userInfo.LoginUserType;
            QRCodeInfo qrCodeInfo = _sweepCodeService.GetQRCodeContent(_userInfo.AccessToken, AuthenticationQRCodeType, out lInfo, out messageInfo,
                userType: userType, unifiedTransactionCode: _userInfo.UnifiedTransactionCode, personalTransactionCode: _userInfo.PersonalTransactionCode,
                orgCode: _userInfo.OrgCode, idCard: _userInfo.IdNumber);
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
            timerOfAuthentication.Enabled = true;
        }

        /// <summary>
        /// 查询扫码认证结果
        /// </summary>
        private void TimerOfAuthentication_Tick(object sender, EventArgs e)
        {
            if (_isRequesting) return;
            if (DateTime.Now > _expireTime)
            {
                timerOfAuthentication.Enabled = false;
                lblInfo.Text = "二维码已失效，请关闭后重试";
                return;
            }
            _isRequesting = true;
            Thread thread = new Thread(() =>
            {
                string unified, personal, newAccessToken, lInfo;
                AuthenticationStatus status = _sweepCodeService.GetAuthenticationStatus(_userInfo.AccessToken, _TId, out unified, out personal, out newAccessToken, out lInfo);
                if (IsDisposed || !IsHandleCreated) return;
                BeginInvoke(new MethodInvoker(() =>
                {
                    _isRequesting = false;
                    if (status == AuthenticationStatus.AuthenticationStatusSuccess)
                    {
                        timerOfAuthentication.Enabled = false;
                        ScanAuthenticated(unified, personal, newAccessToken);
                    }
                    else if (status == AuthenticationStatus.AuthenticationStatusFail)
                    {
                        timerOfAuthentication.Enabled = false;
                        lblInfo.Text = "身份验证未通过";
                    }
                }));
            }) { IsBackground = true };
            thread.Start();
        }

        private void ScanAuthenticated(string unifiedTransactionCode, string personalTransactionCode, string newAccessToken)
        {
            UserInfo loginAccount = Membership.MembershipProvider.LoginAccount ?? _userInfo;
            if (!string.IsNullOrEmpty(newAccessToken)) loginAccount.AccessToken = newAccessToken;
            if (!string.IsNullOrEmpty(unifiedTransactionCode)) loginAccount.UnifiedTransactionCode = unifiedTransactionCode;
            if (!string.IsNullOrEmpty(personalTransactionCode)) loginAccount.PersonalTransactionCode = personalTransactionCode;
            if (string.IsNullOrEmpty(loginAccount.LoginUserType)) loginAccount.LoginUserType = "02";
            Membership.MembershipProvider.LoginAccount = loginAccount;
            AuthenticationHelper.SaveScanAuthentication(loginAccount);
            ServicesConfig.ServicesConfigManager().SetCATypeAndPDFType(SettingConfig.SystemConfigManager().GetQRCodeCaType(), SettingConfig.SystemConfigManager().GetQRCodePDFType());
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// CA证书验证：证书在、未过期、能签名，且证书的单位名称含当前用户的单位名称
        /// </summary>
        private void BtnCA_Click(object sender, EventArgs e)
        {
            try
            {
                CAHelper caHelper = new CAHelper(SettingConfig.SystemConfigManager().GetPlatformCaType());
                if (!caHelper.CAComObjInitSuccess)
                {
                    FrmMessage.ShowModal("初始化CA库失败，请安装CA或修复CA驱动！");
                    return;
                }
                if (!caHelper.HasCertId()) caHelper.GetCertID();
                if (string.IsNullOrEmpty(caHelper.GetCurrentCertID()) || caHelper.CheckCertExpire() == -1 || string.IsNullOrEmpty(caHelper.SignData("123")))
                {
                    lblInfo.Text = "CA证书验证失败";
                    return;
                }
                if (!caHelper.GetOrgName().Contains(_userInfo.OrganizationName ?? ""))
                {
                    FrmMessage.ShowModal("身份验证失败，CA证书机构名称与当前用户机构名称不一致！");
                    return;
                }
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog("CA证书验证失败，无法继续！", exp);
                FrmMessage.ShowModal("CA证书验证失败，无法继续！\r\n" + exp.Message);
                return;
            }
            AuthenticationHelper.SetIsAuthenticated(true);
            ServicesConfig.ServicesConfigManager().SetCATypeAndPDFType(SettingConfig.SystemConfigManager().GetPlatformCaType(), SettingConfig.SystemConfigManager().GetPlatformPDFType());
            DialogResult = DialogResult.OK;
        }
    }
}
