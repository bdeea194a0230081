/*
 * Asks the fee-payment service whether an order has been paid, through one lazily created
 * controller that holds a shared service proxy. QueryIsAlreadyPay sends the current access token
 * and the order number to the getPayStateInfo method and hands back the raw reply string along
 * with a success flag.
 */
using Comm.Library.Log;
using Comm.Net.Base;
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using WELRITEC.ServiceProxy;
using System;

namespace WELRITEC.ShoppingCartAndOrder.Controller
{
    class AlreadyPayController
    {
        /// <summary>
        /// Lock object for the first creation of instance, so that racing threads build only one
        /// controller.
        /// </summary>
        private static readonly object _obj = new object();

        private static AlreadyPayController instance = null;
        private static ICommonServiceNormal commonService = null;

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
            // Assigns the static proxy that QueryIsAlreadyPay uses; it is set once, when Instance
            // first builds the controller.
            commonService = ServiceProxyFactory.Create();
        }
        
        /// <summary>
        /// 查询是否已付款
        /// </summary>
        /// <param name="orderNo"></param>
        /// <param name="messageInfo"></param>
        /// <param name="requestResult"></param>
        internal bool QueryIsAlreadyPay(string orderNo, MessageInfo messageInfo, out string requestResult)
        {
            try
            {
                //目标地址
                string strUrl = URIUtils.CombineUrlAndMethodPath(
                WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetBidtDocfeePayInfoUrl(),
                "getPayStateInfo");
                //请求参数
                string strUrl1 = string.Format("&accessToken={0}&orderNo={1}", Consts.MeberShip.MembershipAccountInfo.AccessToken, orderNo);

                requestResult = commonService.GetResultString(strUrl, strUrl1, ref messageInfo);
                // An empty reply counts as failure only when the service call left a message
                // description; an empty reply with no description still returns true.
                if (string.IsNullOrEmpty(requestResult) && !string.IsNullOrEmpty(messageInfo.MessageDesc))
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("我已付款发生错误", ex);
                // The out parameter must be assigned before returning, so a thrown error is logged
                // and then yields an empty reply and false.
                requestResult = "";
                return false;
            }
        }
    }
}
