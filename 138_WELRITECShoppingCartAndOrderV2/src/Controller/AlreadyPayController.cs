/*
 * Asks the remote payment-info service whether an order has been paid, through a lazily created
 * singleton. Instance uses double-checked locking, so concurrent first reads build only one
 * controller. The private constructor fills the static commonService proxy, so QueryIsAlreadyPay
 * depends on Instance having been read first.
 */
namespace WELRITEC.ShoppingCartAndOrderV2.Controller
{
    internal class AlreadyPayController
    {
        private static readonly object _obj = new object();
        private static AlreadyPayController instance = null;
        private static WELRITEC.CommonService.ICommonServiceNormal commonService = null;

        public static AlreadyPayController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new AlreadyPayController();
                        }
                    }
                }
                return instance;
            }
        }

        private AlreadyPayController()
        {
            commonService = WELRITEC.ServiceProxy.ServiceProxyFactory.Create();
        }

        internal bool QueryIsAlreadyPay(string orderNo, WELRITEC.CommonMessage.MessageInfo messageInfo)
        {
            string requestUrl = Comm.Net.Base.URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetBidtDocfeePayInfoUrl(), "getPayStateInfo");
            // The query fragment starts with '&' and sends the caller's order number with the
            // access token held in Consts._userInfo.
            string parameter = string.Format("&accessToken={0}&orderNo={1}", Consts._userInfo.AccessToken, orderNo);
            string tags = "";
            // The boolean result is whatever the service proxy reports. The tags output is
            // ignored.
            return commonService.GetResult(requestUrl, parameter, out tags, ref messageInfo);
        }
    }
}
