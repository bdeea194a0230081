/*
 * Singleton facade over the main ShoppingCartController for cart changes: adding goods from a JSON
 * pack list, removing one item by id and removing invalid items. Each method returns the
 * controller's bool and leaves error details in the ref MessageInfo.
 */
using WELRITEC.CommonMessage;
using WELRITEC.ShoppingCartAndOrder.Controller;

namespace WELRITEC.ShoppingCartAndOrder.Interface
{
    public class ShoppingCart : IShoppingCart
    {
        private static readonly object _obj = new object();
        private static ShoppingCart instance = null;

        public static ShoppingCart Instance
        {
            get
            {
                // Built on first access of Instance; later reads get the same object.
                if (ShoppingCart.instance == null)
                {
                    lock (ShoppingCart._obj)
                    {
                        ShoppingCart.instance = new ShoppingCart();
                    }
                }
                return ShoppingCart.instance;
            }
        }

        /// <summary>
        /// 加入购物车
        /// </summary>
        /// <param name="tenderNoNumber"></param>
        /// <param name="packInfoListJson"></param>
        /// <param name="goodsType"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public bool AddShoppingCart(string tenderNoNumber, string packInfoListJson, string goodsType, ref MessageInfo messageInfo)
        {
            // packInfoListJson is forwarded as a string; this class does not parse it.
            return ShoppingCartController.GetMainController().AddShoppingCar(tenderNoNumber, packInfoListJson, goodsType, ref messageInfo);
        }


        /// <summary>
        /// 删除购物车失效商品
        /// </summary>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public bool DeleteInvalidGoods(ref MessageInfo messageInfo)
        {
            // Takes no filter, so which goods count as invalid rests with the controller.
            bool isOk = ShoppingCartController.GetMainController().DeleteShoppingCartInvalidGoods(ref messageInfo);
            return isOk;
        }

        /// <summary>
        /// 删除购物车单个商品
        /// </summary>
        /// <param name="goodsId"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public bool DeleteGoods(string goodsId, ref MessageInfo messageInfo)
        {
           // goodsId is forwarded without checks, so empty or unknown ids are handled only by the
           // controller.
           bool isOk= ShoppingCartController.GetMainController().DelGoodsFromShoppingCar(goodsId, ref messageInfo);
            return isOk;
        }
    }
}
