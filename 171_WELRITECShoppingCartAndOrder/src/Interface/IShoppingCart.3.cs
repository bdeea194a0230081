using WELRITEC.CommonMessage;

namespace WELRITEC.ShoppingCartAndOrder.Interface
{
    /// <summary>
    /// Cart operations; each reports success as a bool and passes server messages back through
    /// messageInfo.
    /// </summary>
    public interface IShoppingCart
    {
        /// <summary>
        /// 添加商品到购物车
        /// </summary>
        /// <param name="tenderNoNumber">项目编号</param>
        /// <param name="packInfoListJson">阶段包信息列表(json)</param>
        /// <param name="goodsType">商品类型</param>
        /// <param name="messageInfo">消息信息</param>
        /// <returns>成功返回True,失败返回False</returns>
        bool AddShoppingCart(string tenderNoNumber, string packInfoListJson, string goodsType, ref MessageInfo messageInfo);

        /// <summary>
        /// 删除无效的商品
        /// </summary>
        /// <param name="messageInfo">消息信息</param>
        /// <returns>成功返回True,失败返回False</returns>
        bool DeleteInvalidGoods(ref MessageInfo messageInfo);

        /// <summary>
        /// 删除商品
        /// </summary>
        /// <param name="messageInfo">消息信息</param>
        /// <returns>成功返回True,失败返回False</returns>
        bool DeleteGoods(string goodsId, ref MessageInfo messageInfo);
    }
}
