/*
 * Gives host applications a singleton front for cart changes. Adding goods, removing invalid goods
 * and removing one item each hand off to the controller from
 * ShoppingCartController.GetMainController(). Each returns that controller's bool, with details
 * left in the MessageInfo passed by reference.
 */
using WELRITEC.CommonMessage;

namespace WELRITEC.ShoppingCartAndOrder.Interface
{
    /// <summary>
    /// 购物车
    /// </summary>
    public class ShoppingCart : IShoppingCart
    {
        private static readonly object _obj = new object();
        private static ShoppingCart instance = null;
        public static ShoppingCart Instance
        {
            get
            {
                // Created on a read that finds the field null, and later reads return that object.
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new ShoppingCart();
                    }
                }
                return instance;
            }
        }
        /// <summary>
        /// 添加最终要加入到购物车的商品。投标人的做法是，先根据标包或标段id，访问服务平台的GetTenderPackageInfo接口，获取标包或标段实体列表，投标人选择标包或标段传过来，医疗的做法是传标的编号。
        /// </summary>
        /// <param name="tenderNoNumber">业务唯一编号</param>
        /// <param name="goodsType">商品类型。00购买标书 01 采购页面 02 应用市场（该商品是服务商的商品，商品中包含采购y应用）04：质疑 05:年会员</param>
        public bool AddShoppingCart(string tenderNoNumber, string packInfoListJson,string goodsType,  ref MessageInfo messageInfo)
        {
            // packInfoListJson is forwarded as the raw string, and this class does not parse or
            // check it.
            return ShoppingCartController.GetMainController().AddShoppingCar(tenderNoNumber, packInfoListJson, goodsType, ref messageInfo);
        }

        /// <summary>
        /// 删除购物车失效的商品
        /// </summary>
        public bool DeleteInvalidGoods(ref MessageInfo messageInfo)
        {
            bool flag = ShoppingCartController.GetMainController().DeleteShoppingCartInvalidGoods(ref messageInfo);
            return flag;
        }
        /// <summary>
        /// 删除购物车商品
        /// </summary>
        /// <param name="goodsId">产品id</param>
        public bool DeleteGoods(string goodsId, ref MessageInfo messageInfo)
        {
            bool flag = ShoppingCartController.GetMainController().DelGoodsFromShoppingCar(goodsId, ref messageInfo);
            return flag;
        }
    }
}
