/*
 * Submits an invoice application for an order through the submitInvoiceApply method of the
 * configured apply-invoice service, using one lazily created controller with its own service
 * proxy.
 */
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using WELRITEC.Membership;
using WELRITEC.ServiceProxy;
using WELRITEC.ShoppingCarAndOrderService.Model;

namespace WELRITEC.ShoppingCartAndOrder.Controller
{
    internal class InvoiceController
    {
        private readonly ICommonServiceNormal commonServiceNormal;

        private static readonly object _obj = new object();

        private static InvoiceController instance = null;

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

        private InvoiceController()
        {
            commonServiceNormal = ServiceProxyFactory.Create();
        }

        /// <summary>
        /// 为我的订单活动申请发票
        /// </summary>
        /// <param name="orderDetail"></param>
        /// <returns></returns>
        internal bool ApplyInvoice(OrderDetail orderDetail, ref MessageInfo messageInfo)
        {
            string strUrl = Comm.Net.Base.URIUtils.CombineUrlAndMethodPath(
                WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetApplyInvoiceUrl(),
                "submitInvoiceApply");
            // Only the logged-in member's access token and orderDetail.OrderNo are sent; no other
            // OrderDetail field plays a part in the request.
            string strUrl1 = string.Format("&accessToken={0}&orderNo={1}", Membership.Membership.GetIMemberShip().LoginAccount.AccessToken, orderDetail.OrderNo);
            // Returns the service's success flag directly; there is no try/catch here, unlike the
            // bank-flow and payment-state calls, so a thrown error reaches the caller.
            var result = commonServiceNormal.GetResult(strUrl, strUrl1, ref messageInfo);
            return result;
        }
    }
}
