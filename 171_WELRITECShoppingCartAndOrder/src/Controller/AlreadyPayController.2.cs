/*
 * Asks a remote service whether an order has been paid, through a lazily created singleton that
 * holds one service proxy. The pay mode from Consts picks the endpoint. The request carries the
 * member's access token and the order number. The raw reply goes back through the out parameter,
 * and exceptions are logged.
 */
using System;
using Comm.Library.Log;
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using WELRITEC.BaseLibrary;
using Comm.Net.Base;

namespace WELRITEC.ShoppingCartAndOrder.Controller
{
    /// <summary>
    /// 处理订单相关
    /// </summary>
    internal class AlreadyPayController
    {
        private static readonly object _obj = new object();
        private static AlreadyPayController instance = null;
        /// <summary>
        /// Double-checked locking: the outer test skips the lock once the instance exists, and the
        /// inner test stops two threads that both saw null from each building one.
        /// </summary>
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
        private static ICommonServiceNormal commonService = null;
        private AlreadyPayController()
        {
            // The proxy sits in a static field but is set here, so it is created once, with the
            // single instance.
            commonService = WELRITEC.ServiceProxy.ServiceProxyFactory.Create();
        }

        /// <summary>
        /// 查询订单状态，是否已经支付
        /// </summary>
        /// <param name="orderNo">订单号</param>
        /// <returns>1成功：0失败</returns>
        internal bool QueryIsAlreadyPay(string orderNo, MessageInfo messageInfo, out string requestResult)
        {
            try
            {
                // Pay mode "01" queries getDocOrderAccountPayStatus under the order-info URL; any
                // other value queries getPayStateInfo under the document-fee pay-info URL.
                string serviceUrl;
               //根据支付方式 确定支付接口的url
               if (Consts.Instance.NeedCorporateTransferPayMode() == "01")
                    serviceUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetOrderInfoUrl(), "getDocOrderAccountPayStatus");
               else
                    serviceUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBidtDocfeePayInfoUrl(), "getPayStateInfo");

                string parameterStr = string.Format("&accessToken={0}&orderNo={1}", Consts.MeberShip.MembershipAccountInfo.AccessToken, orderNo);
                requestResult = commonService.GetResultString(serviceUrl, parameterStr, ref messageInfo);

                // False only when the reply is empty and the message has a description; an empty
                // reply with no description still returns true.
                return !(string.IsNullOrEmpty(requestResult) && !string.IsNullOrEmpty(messageInfo.MessageDesc));
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("我已付款发生错误", ex);
            }
            // Reached only after a logged exception: the out value is cleared and false is
            // returned.
            requestResult = "";
            return false;
        }
    }
}
