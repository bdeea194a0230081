/*
 * Runs a QR-code login by polling services until each step succeeds. The static factory picks one
 * of two implementations from the configured CA id. On the chosen object, GetQrCodeIsScaned polls
 * until the code is reported scanned, then calls GetQrCodeLoginInfo on the same thread, which
 * polls for the login result. Progress reaches callers only through the events raised by the On*
 * helpers, so a handler attached after a raise misses it. TId must be set before polling starts,
 * because every service call in both implementations is keyed on it.
 */
using System;
using WELRITEC.BaseModel.User;
using System.Threading;
using WELRITEC.BaseLibrary;
using WELRITEC.SweepCodeService;
using Newtonsoft.Json.Linq;
using Comm.Library;

namespace WELRITEC.Membership.Controls.QRCodeLogin
{
    /// <summary>
    /// 二维码登录
    /// </summary>
    public abstract class QrCodeLogin
    {
        /// <summary>
        /// Each instance creates its own SweepCodeService, and both implementations poll it for the
        /// scan status.
        /// </summary>
        public ISweepCodeService _sweepCodeService = new SweepCodeService();

        /// <summary>
        /// 获取与设置 QR Code ID
        /// </summary>
        public string TId { get; set; }

        /// <summary>
        /// 获取与设置 平台类型
        /// </summary>
        public string PlatformCode { get; set; }

        /// <summary>
        /// 获取与设置 CA厂商编码
        /// </summary>
        public string CaOrgType { get; set; }

        /// <summary>
        /// 获取与设置 QR Code 登录类型
        /// </summary>
        public string QrCodeType { get; set; }

        /// <summary>
        /// 外部传入的源数据
        /// </summary>
        public string SignOriVal { get; set; }

        /// <summary>
        /// 时延
        /// </summary>
        public Int32 TimeSpan
        {
            // Fixed at 5000, this is the millisecond pause that Thread.Sleep takes between polling
            // attempts in every loop below.
            get
            {
                return 5000;
            }
        }

        /// <summary>
        /// 线程
        /// </summary>
        public Thread _thread { get; set; }

        /// <summary>
        /// 已经创建QR Code 事件
        /// </summary>
        public event Action<string, string> QrCodeCreated;

        /// <summary>
        /// 创建QR Code
        /// </summary>
        public abstract void CreateQrCode();

        /// <summary>
        /// 返回登录信息事件
        /// </summary>
        public event Action<bool, string> LoginInfoReturned;

        /// <summary>
        /// 获取与授母的登录信息
        /// </summary>
        public abstract void GetQrCodeLoginInfo();

        /// <summary>
        /// 返回是否已经登录到平台事件
        /// </summary>
        public event Action<bool, string> LoginToPlatformReturned;

        /// <summary>
        /// 获取QR Code是否已经被扫描
        /// </summary>
        public abstract void GetQrCodeIsScaned();

        /// <summary>
        /// QR Code已经被扫描事件
        /// </summary>
        public event Action<bool, string> QrCodeScaned;

        /// <summary>
        /// 共享登录信息事件
        /// </summary>
        public event Action ShareLoginInfoEvent;

        /// <summary>
        /// Each On* helper raises its event only when a handler is attached, so calling it with no
        /// subscribers does nothing.
        /// </summary>
        public void OnShareLoginInfoEvent()
        {
            if (ShareLoginInfoEvent != null)
            {

                ShareLoginInfoEvent();
            }

        }

        public void OnQrCodeCreated(string TId, string qrCodeStr)
        {
            if (QrCodeCreated != null)
            {
                QrCodeCreated(TId, qrCodeStr);
            }

        }

        public void OnLoginInfoReturned(bool isLogin, string linfo)
        {
            if (LoginInfoReturned != null)
            {
                LoginInfoReturned(isLogin, linfo);
            }
        }

        public void OnLoginToPlatformReturned(bool isReturned, string lInfo)
        {
            if (LoginToPlatformReturned != null)
            {
                LoginToPlatformReturned(isReturned, lInfo);
            }

        }

        /// <summary>
        /// Unlike the other raisers, this one is protected virtual, so a subclass can override how
        /// scan results are published.
        /// </summary>
        protected virtual void OnQrCodeScaned(bool isScaned, string lInfo)
        {
            if (QrCodeScaned != null)
                QrCodeScaned(isScaned, lInfo);
        }

        /// <summary>
        /// Picks the implementation from the configured CA id, compared without regard to case;
        /// MINETIA and any other unmatched id both get QrCode1.
        /// </summary>
        public static QrCodeLogin CreateQrCodeLogin()
        {
            string caId = ServicesConfig.ServicesConfigManager().GetSelectedCAId();
            if (caId.Equals("QRCodeCA.NORLERIA", StringComparison.OrdinalIgnoreCase))
            {
                return new QrCodeNORLERIA();
            }
            else if (caId.Equals("QRCodeCA.MINETIA", StringComparison.OrdinalIgnoreCase))
            {
                return new QrCode1();
            }
            else
                return new QrCode1();
        }
    }

    /// <summary>
    /// QRCode 登录
    /// </summary>
    public partial class QrCode1 : QrCodeLogin
    {
        /// <summary>
        /// Set only after binding info has been fetched. The registration-status check below reads
        /// the organisation code, phone number and id card from it.
        /// </summary>
        public UserInfo _userInfo = null;
        /// <summary>
        /// 获取QR Code的登录信息（用来获取登录后的AccessToken）
        /// </summary>
        public override void GetQrCodeLoginInfo()
        {
            // A 500 ms pause comes before the first poll. The loop then exits only when
            // GetBindingSignInfo returns true, and ui holds the out value from that successful
            // call.
            Thread.Sleep(500);
            string errMsg;
            UserInfo  ui = new UserInfo ();
            while (true)
            {
                errMsg = "";
                //获取二维码登录信息
                var isLogin = Membership.MembershipProvider.GetBindingSignInfo(TId, out ui, out errMsg);
                if (isLogin)
                {
                    break;
                }

                Thread.Sleep(TimeSpan);
            }

            _userInfo = ui;
            //扫描成功后，如果AccessToken为空，需要重新登录。
            if (string.IsNullOrEmpty(ui.TradingPlatformAccessToken))
            {
                if (ui.LoginUserType == "02")
                {
                    //检查认证是否已通过，如果已认证通过，则可以直接登录，否则提示进行企业认证
                    var status = Membership.MembershipProvider.GetOrgRegisterStatus(_userInfo.OrgCode, _userInfo.TelephoneNum, _userInfo.IdCard, out errMsg);
                    if (!string.IsNullOrEmpty(status) && status == "00")
                    {
                        OnShareLoginInfoEvent();
                    }
                    else
                    {
                        errMsg = "请使用用户名密码登录，进行身份认证后，再进行扫码登录。";
                        OnLoginInfoReturned(false, errMsg);
                    }
                }
                else
                {
                    errMsg = "请使用用户名密码登录，进行身份认证后，再进行扫码登录。";
                    OnLoginInfoReturned(false, errMsg);
                }

            }
            else
            {
                // The trading-platform token is copied only when AccessToken is empty, so an
                // AccessToken that is already present is kept.
                if (string.IsNullOrEmpty(ui.AccessToken))
                {
                    ui.AccessToken = ui.TradingPlatformAccessToken;
                }
                // The caller-supplied source data travels with the user info into the platform
                // login.
                ui.SignOriVal = SignOriVal;
                var isSuccess = Membership.MembershipProvider.LoginToTradingPlatform(ui, out errMsg);
                // The platform login result is raised whether it succeeded or not. The QR-code
                // status update that follows runs only on success.
                OnLoginToPlatformReturned (isSuccess, errMsg);
                //设置QR Code为已经登录。
                if (isSuccess)
                {
                    // Marks the code with status "01", the current time as a string, CaOrgType and
                    // the app-service token from LoginAccount. Its outcome is only logged and
                    // raises no event.
                    var isSuccess1 = Membership.MembershipProvider.SetQrCodeLoginStatus(TId, "01", DateTime.Now.ToString(), CaOrgType, Membership.MembershipProvider.LoginAccount.AccessToken_AppService, out errMsg);
                    LogHelper.WriteLog("设置状态" + (isSuccess1 ? "成功：" : "失败：") + errMsg);
                }

            }
        }

        /// <summary>
        /// 获取QR Code是否已经被扫描
        /// </summary>
        public override void GetQrCodeIsScaned()
        {
            // After an initial 3000 ms wait, every check result, including not scanned, is raised
            // through OnQrCodeScaned. Checks then repeat every TimeSpan until one reports scanned.
            Thread.Sleep(3000);
            string msg;
            while (true)
            {
                var isScaned = _sweepCodeService.GetQRCodeIsScanedMINETIA(TId, out msg);
                OnQrCodeScaned(isScaned, msg);
                if (isScaned)
                {
                    break;
                }

                Thread.Sleep(TimeSpan);
            }

            // Continues into login polling on the same thread, so one call to GetQrCodeIsScaned
            // drives the whole flow through to the platform result.
            GetQrCodeLoginInfo();
        }
    }

    /// <summary>
    /// QRCode 登录
    /// </summary>
    public partial class QrCodeNORLERIA : QrCodeLogin
    {
        /// <summary>
        /// 获取QR Code的登录信息（用来获取登录后的AccessToken）
        /// </summary>
        public override void GetQrCodeLoginInfo()
        {
            // Unlike QrCode1, this loop raises LoginInfoReturned for every poll, including
            // unsuccessful ones, and not only for the final result.
            Thread.Sleep(500);
            string errMsg;
            while (true)
            {
                errMsg = "";
                //获取二维码登录信息
                var isLogin = Membership.MembershipProvider.GetQRCodeLoginInfo(TId, out errMsg);
                OnLoginInfoReturned(isLogin, errMsg);
                if (isLogin)
                {
                    break;
                }

                Thread.Sleep(TimeSpan);
            }

            // After the loop, it raises LoginToPlatformReturned with true and the message from the
            // successful poll. No separate platform login call is made here.
            OnLoginToPlatformReturned(true, errMsg);
        }
        /// <summary>
        /// 获取QR Code是否已经被扫描
        /// </summary>
        public override void GetQrCodeIsScaned()
        {
            Thread.Sleep(3000);
            while (true)
            {
                string errMsg;
                // The first five arguments are passed as empty strings, so only TId and QrCodeType
                // vary between calls.
                var isScaned = _sweepCodeService.GetQRCodeIsScaned("", "", "", "", "", TId, QrCodeType, out errMsg);
                OnQrCodeScaned(isScaned, errMsg);
                if (isScaned)
                {
                    break;
                }

                Thread.Sleep(TimeSpan);
            }

            GetQrCodeLoginInfo();
        }
    }
}
