/*
 * Shared base for the QR code signing flows. Subclasses build the code text in CreateQrCode, poll
 * the sweep-code service for a scan, then poll for the signed and encrypted data, and report every
 * step through the events declared here. Callers set the properties and IsEffectiveQRCode before
 * calling CreateQrCode, subscribe to the events, and clear IsEffectiveQRCode to end polling.
 * Handlers run on the polling thread, not on the caller's thread.
 */
using WELRITEC.SweepCodeService;
using WELRITEC.SweepCodeService.Model;
using System;
using System.Threading;

namespace WELRITEC.DeliveryBidFile.QrCodeEncrypt
{
    public abstract class QrCodeEncrypt
    {
        /// <summary>
        /// 二维码标识
        /// </summary>
        public string TId { get; set; }
        /// <summary>
        /// 平台代码
        /// </summary>
        public string PlatformCode { get; set; }
        /// <summary>
        /// CA机构类型
        /// </summary>
        public string CaOrgType { get; set; }
        /// <summary>
        /// 二维码类型
        /// </summary>
        public string QrCodeType { get; set; }
        /// <summary>
        /// 待加密签名的源信息
        /// </summary>
        public string SignOriVal { get; set; }
        public string AccessToken { get; set; }
        /// <summary>
        /// 身份证号
        /// </summary>
        public string IdNumber { get; set; }
        /// <summary>
        /// 证件编码,公司就是营业执照号
        /// </summary>
        public string OrgCode { get; set; }
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 用户密码
        /// </summary>
        public string Password { get; set; }
        public string LoginUserType { get; set; }
        public string UnifiedTransactionCode { get; set; }
        /// <summary>
        /// Poll interval in milliseconds between failed attempts, fixed at 5000.
        /// </summary>
        public int TimeSpan { get {return 5000; } }
        /// <summary>
        /// Defaults to false, so a poll that starts without this set to true ends on its first
        /// check with an expiry message.
        /// </summary>
        public bool IsEffectiveQRCode { get; set; }

        protected QrCodeEncrypt()
        {
        }

        public event Action<string, string> QrCodeCreated;
        public event Action<bool, string, string, string> GetBaseInfo;
        public event Action<bool, EncBaseDataInfo> GetEncBaseInfo;
        public event Action<bool, string> QrCodeScaned;

        protected virtual void OnQrCodeCreated(string arg1, string arg2)
        {
            // Copying the delegate first means a handler removed by another thread between the
            // null check and the call cannot cause a null reference.
            var handler = QrCodeCreated;
            if (handler != null) handler(arg1, arg2);
        }
        protected virtual void OnGetBaseInfo(bool arg1, string arg2, string arg3, string arg4)
        {
            var handler = GetBaseInfo;
            if (handler != null) handler(arg1, arg2, arg3, arg4);
        }
        protected virtual void OnGetBaseInfo(bool arg1, EncBaseDataInfo baseDataInfo)
        {
            var handler = GetEncBaseInfo;
            if (handler != null) handler(arg1, baseDataInfo);
        }
        protected virtual void OnQrCodeScaned(bool arg1, string arg2)
        {
            var handler = QrCodeScaned;
            if (handler != null) handler(arg1, arg2);
        }
        /// <summary>
        /// Each instance gets its own service object from the factory when it is constructed.
        /// </summary>
        public ISweepCodeService _sweepCodeService = SweepCodeServiceFactory.GetSweepCodeService();
        public Thread _thread { get; set; }
        public abstract void CreateQrCode();
        public abstract void GetQrCodeIsScaned();
        public abstract void GetSweepCodeEncryptBaseInfo();
    }
}
