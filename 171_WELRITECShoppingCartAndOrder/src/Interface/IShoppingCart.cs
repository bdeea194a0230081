/*
 * Declares the events and form-loading entry points that the cart and order screens expose. The
 * events cover a change in goods count, a callback naming an app and two payment results. The
 * methods open the cart form, the order-building form and the payment form.
 */
using WELRITEC.ShoppingCarAndOrderService.Model;
using WELRITEC.InvoiceService;

namespace WELRITEC.ShoppingCartAndOrder.Interface
{
    /// <summary>
    /// 购物车商品数量变化
    /// </summary>
    public delegate void ShoppingCartGoodsChanged(int count);

    public delegate void CallbackMessageHandle(string appName);

    /// <summary>
    /// ServiceFeePayResultHandle and PlatformServicePayResultHandle have the same signature but are
    /// separate delegate types, so a delegate instance of one type cannot be added to the event of
    /// the other.
    /// </summary>
    public delegate void ServiceFeePayResultHandle(bool result);

    public delegate void PlatformServicePayResultHandle(bool result);

    /// <summary>
    /// 购物车界面提供的接口
    /// </summary>
    public interface IShoppingCartOrder
    {
        /// <summary>
        /// 当购物车商品发生变化时，触发该事件
        /// </summary>
        event ShoppingCartGoodsChanged ShoppingCartGoodsChanged;

        event CallbackMessageHandle CallbackMessage;

        event ServiceFeePayResultHandle ServiceFeePayResult;

        event PlatformServicePayResultHandle PlatformServicePayResult;
        /// <summary>
        /// 加载购物车订单页面
        /// </summary>
        void LoadShoppingCartOrderFrm();

        /// <summary>
        /// 加载订单信息页面,构建订单
        /// </summary>
        void LoadOrderInfoFrm(string feeType, string appName="");

        /// <summary>
        /// 加载支付订单页面
        /// </summary>
        void LoadPayInfoFrm(string tenderNoNumber, string tenderId, string stageIds, string saleMethod, string goodsType, string appName, string accountId = "", string isNeedPayDocumentPrice = "");
    }
}
