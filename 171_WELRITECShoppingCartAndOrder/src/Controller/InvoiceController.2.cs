/*
 * Submits a payment-voucher application for an order through the submitInvoiceApply service. A
 * lazily created singleton builds one service proxy in its constructor. ApplyInvoice sends the
 * member's access token with the order number and returns the service call's boolean result.
 */
using Comm.Net.Base;
using Comm.Library.Log;
using WELRITEC.CommonMessage;
using WELRITEC.Membership;
using WELRITEC.ServiceProxy;
using WELRITEC.BaseModel;
using WELRITEC.ShoppingCarAndOrderService.Model;
using WELRITEC.CommonService;
using WELRITEC.BaseLibrary;

namespace WELRITEC.ShoppingCartAndOrder.Controller
{
    /// <summary>
    /// 支付凭证申请管理控制类
    /// </summary>
    internal class InvoiceController
    {
        private static readonly object _obj = new object();
        private static InvoiceController instance = null;

        /// <summary>
        /// Double-checked locking: at most one thread builds the instance, and later calls skip the
        /// lock.
        /// </summary>
        public static InvoiceController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new InvoiceController();
                        }
                    }
                }
                return instance;
            }
        }

        private readonly ICommonServiceNormal commonServiceNormal;
        private InvoiceController()
        {
            commonServiceNormal = ServiceProxyFactory.Create();
        }


        #region 服务请求相关
        /// <summary>
        /// 支付凭证申请
        /// </summary>
        /// <param name="orderDetail">订单信息</param>
        /// <param name="messageInfo">消息参数</param>
        /// <returns></returns>
        internal bool ApplyInvoice(OrderDetail orderDetail, ref MessageInfo messageInfo)
        {
            string serviceUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetApplyInvoiceUrl(), "submitInvoiceApply");
            // Only OrderNo is read from orderDetail; the token comes from the current member, not
            // from the order.
            string parameter = string.Format("&accessToken={0}&orderNo={1}", WELRITEC.Membership.Membership.GetIMemberShip().LoginAccount.AccessToken, orderDetail.OrderNo);
            return this.commonServiceNormal.GetResult(serviceUrl, parameter, ref messageInfo);
        }
        #endregion
    }
}
