/*
 * Declares the contract for a shopping cart and order service: adding packs to a cart, listing and
 * removing cart goods, looking up project goods and payment modes, creating or continuing order
 * payment, and querying, listing, cancelling and detailing orders. Every member takes a user name
 * and access token. Every member also returns message text through lInfo, by reference in most
 * members and as an out value for order creation.
 */
using System.Collections.Generic;
using WELRITEC.BaseModel;
using WELRITEC.ShoppingCarAndOrderService.Model;

namespace WELRITEC.ShoppingCartAndOrderService
{
    public interface IShoppingCartAndOrderService
    {

        /// <summary>
        /// 加入套包到购物车
        /// </summary>
        bool AddShoppingCartByPack(string userName, string accessToken, string tenderNoNumber, string packInfoListVo,string goodsType , ref string lInfo);

        /// <summary>
        /// 获取购物车列表
        /// </summary>
        List<ShoppingCartGoods> GetShoppingCartList(string userName, string accessToken, ref string lInfo);

        /// <summary>
        /// 删除购物车中的某物资
        /// </summary>
        bool DeleteShoppingCartGoods(string userName, string accessToken, string goodsId, ref string lInfo);

        /// <summary>
        /// 删除失效物资
        /// </summary>
        bool DeleteShoppingCartInvalidGoods(string userName, string accessToken, ref string lInfo);

        //根据aid获取项目在物资平台上的物资
        List<ShoppingCartGoods> GetProjectGoodsInfoList(string userName, string accessToken, string tenderId, string stageIds, string goodsType, ref string lInfo);
        /// <summary>
        /// Returns payment mode entries filtered by the given stage ids and fee type, alongside the
        /// lInfo message.
        /// </summary>
        List<PayModeInfo> GetPayModeInfoList(string userName, string accessToken, string stageIds, string feeType,ref string lInfo);

        /// <summary>
        /// 创建订单或者继续支付
        /// </summary>
        bool CreateOrderOrContinuePay(string userName, string accessToken,
            string linker, string linkerTel, string payMode, string invoiceId, string invoiceType,string postLinker, string postLinkerTel,string postLinkerAddress, string linkerEmail,
            string orderGoodsInfoList, string orderNo, string payType, string goodsType,
            out string newOrderNo, out string orderId, out string orderDescribe,string payConfigId, ref string webPayUrl,out string lInfo,string payWay,string isPrivateEnterprise);

        /// <summary>
        /// The order is identified by its order number; the bool result reports the lookup outcome,
        /// with message text in lInfo.
        /// </summary>
        bool GetOrderStatusByOrderNo(string userName, string accessToken, string orderNo, ref string lInfo);

        /// <summary>
        /// 订单列表分页查询
        /// </summary>
        List<OrderInfo> GetOrderList(string userName, string accessToken,string orderType, string startTime, string endTime,ref  PageInfo pageInfo,ref string lInfo);


        /// <summary>
        /// Identifies the order by number, as the status and detail lookups do.
        /// </summary>
        bool CancelPayOrder(string userName, string accessToken, string orderNo, ref string lInfo);

        /// <summary>
        /// Returns an OrderDetail object instead of a bool, so lInfo is the only channel for
        /// message text.
        /// </summary>
        OrderDetail GetOrderDetail(string userName, string accessToken, string orderNo,ref string lInfo);

    }
}
