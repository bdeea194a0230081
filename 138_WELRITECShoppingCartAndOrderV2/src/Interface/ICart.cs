/*
 * Declares the cart contract as pairs of operations: a direct call returning bool, and an "Async"
 * form taking a callback. Most operations exist in two forms, one keyed by a ShoppingCartGoods and
 * one by a cart id string.
 */
namespace WELRITEC.ShoppingCartAndOrderV2.Interface
{
    using WELRITEC.CommonMessage;
    using WELRITEC.ShoppingCartAndOrderService;
    using System;

    public interface ICart
    {
        bool AddToCartAsync(ShoppingCartGoods shoppingCartGoods, Func<bool> callBack);
        bool AddToCart(string tenderNoNumber, string packInfoListVo, string v, ShoppingCartGoods shoppingCartGoods);
        /// <summary>
        /// CartController implements this overload; its return value is always true, and the actual
        /// outcome arrives through callBack.
        /// </summary>
        bool AddToCart(string tenderNoNumber, string packInfoListVo, string goodsType, Action<bool, MessageInfo> callBack);
        bool RemoveFromCartAsync(ShoppingCartGoods shoppingCartGoods, Func<bool> callBack);
        bool RemoveFromCart(ShoppingCartGoods shoppingCartGoods);
        bool RemoveFromCartAsync(string cartId, Func<bool> callBack);
        bool RemoveFromCart(string cartId);
        bool ClearCartAsync(Func<bool> callBack);
        bool ClearCart();
        bool IsExistsAsync(ShoppingCartGoods shoppingCartGoods, Func<bool> callBack);
        bool IsExists(ShoppingCartGoods shoppingCartGoods);
        bool IsExistsAsync(string cartId, Func<bool> callBack);
        bool IsExists(string cartId);
    }
}
