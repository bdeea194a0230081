/*
 * Declares static fields and delegate types for the partial CtrlPayInfo user control; the
 * delegates carry a goods type, an order-or-cart string, or a boolean pay result.
 */
namespace WELRITEC.ShoppingCartAndOrder
{
    using System.Windows.Forms;

    public partial class CtrlPayInfo : UserControl
    {
        #region 全局变量

        private static readonly object _obj = new object();
        /// <summary>
        /// Static, so one CtrlPayInfo reference is shared by every caller; it stays null until
        /// assigned.
        /// </summary>
        private static CtrlPayInfo instance = null;

        #endregion

        #region 委托定义

        public delegate void GoMyOrderHandle(string goodsType);
        public delegate void PlatformServicePayResultHandle(bool b);
        public delegate void ReturnOrderOrShoppingCartHandle(string shoppingCartOrder);
        public delegate void ServiceFeePayResultHandle(bool b);

        #endregion
    }
}
