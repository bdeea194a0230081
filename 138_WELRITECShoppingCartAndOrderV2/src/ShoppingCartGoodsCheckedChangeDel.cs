/*
 * Delegate type carrying a single bool for checked-state changes.
 */
namespace WELRITEC.ShoppingCartAndOrderV2
{
    public delegate void ShoppingCartGoodsCheckedChangeDel(bool b);
}
