/*
 * Declares part of the payment-information user control: two shared static fields and four
 * delegate types taking a goods type, a payment result flag, or a cart-or-order string.
 */
using System.Windows.Forms;
using WELRITEC.ShoppingCarAndOrderService.Model;
using WELRITEC.CommonService.Model;
using WELRITEC.InvoiceService;

namespace WELRITEC.ShoppingCartAndOrder
{
    public partial class CtrlPayInfo : UserControl
    {
        private static readonly object _obj = new object();

        /// <summary>
        /// Static, so this one slot is shared by every CtrlPayInfo and starts null.
        /// </summary>
        private static CtrlPayInfo instance = null;

        public delegate void GoMyOrderHandle(string goodsType);

        public delegate void ServiceFeePayResultHandle(bool b);

        public delegate void PlatformServicePayResultHandle(bool b);

        public delegate void ReturnOrderOrShoppingCartHandle(string shoppingCartOrder);
    }
}
