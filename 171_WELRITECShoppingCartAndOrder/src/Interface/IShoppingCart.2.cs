/*
 * Declares cart operations: adding packs given as JSON for a tender, removing invalid goods and
 * removing one goods item by id. Each reports success as a bool and returns messages through ref
 * MessageInfo.
 */
using WELRITEC.ShoppingCarAndOrderService.Model;
using WELRITEC.InvoiceService;
using WELRITEC.CommonMessage;

namespace WELRITEC.ShoppingCartAndOrder.Interface
{
    /// <summary>
    /// 购物车服务
    /// </summary>
    public interface IShoppingCart
    {
        /// <summary>
        /// 加入购物车
        /// </summary>
        bool AddShoppingCart(string tenderNoNumber, string packInfoListJson, string goodsType, ref MessageInfo messageInfo);

        bool DeleteInvalidGoods(ref MessageInfo messageInfo);
        bool DeleteGoods(string goodsId, ref MessageInfo messageInfo);
    }
}
