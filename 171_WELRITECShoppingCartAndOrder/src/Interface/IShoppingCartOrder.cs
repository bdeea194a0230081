namespace WELRITEC.ShoppingCartAndOrder.Interface
{
    /// <summary>
    /// 购物车接口
    /// </summary>
    public interface IShoppingCartOrder
    {
        /// <summary>
        /// 回传消息事件
        /// </summary>
        event CallbackMessageHandle CallbackMessage;

        /// <summary>
        /// 服务费支付结果事件
        /// </summary>
        event ServiceFeePayResultHandle ServiceFeePayResult;

        /// <summary>
        /// 平台使用服务费支付
        /// </summary>
        event PlatformServicePayResultHandle PlatformServicePayResult;

        /// <summary>
        /// 初始化加载购物车-订单Fram
        /// </summary>
        void LoadShoppingCartOrderFrm();

        /// <summary>
        /// 初始化加载订单支付Fram
        /// </summary>
        void LoadOrderInfoFrm(string feeType,string appName="");

        /// <summary>
        /// 初始化加载支付Fram
        /// </summary>

        void LoadPayInfoFrm(string tenderNoNumber, string tenderId, string stageIds, string saleMethod, string goodsType, string appName, string accountId = "",string isNeedPayDocumentPrice="");
    }

    /// <summary>
    /// 回传消息事件
    /// </summary>
    /// <param name="appName">应用名字</param>
    public delegate void CallbackMessageHandle(string appName);


    /// <summary>
    /// 服务费支付结果事件
    /// </summary>
    /// <param name="b">true:成功 ; false:失败</param>
    public delegate void ServiceFeePayResultHandle(bool b);

    /// <summary>
    /// 平台使用服务费支付结果事件
    /// </summary>
    /// <param name="b">true:成功 ; false:失败</param>
    public delegate void PlatformServicePayResultHandle(bool b);

    /// <summary>
    /// 商品购物车数量变化代理 
    ///<para>int:商品种类数量</para>
    /// </summary>
    /// <param name="count">商品种类数量</param>
    public delegate void ShoppingCartGoodsChanged(int count);
}
