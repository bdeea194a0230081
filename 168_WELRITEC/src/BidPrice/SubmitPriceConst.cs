/*
 * Holds the identifiers that tell horizontal bid price tables apart from vertical ones.
 */
namespace WELRITEC.BidPrice
{
    public static class SubmitPriceConst
    {
        public const string HORIZONTAL_TABLE = "gxebdItem_price_Horizontal_Table";          //横向
        public const string VERTICAL_TABLE = "gxebdItem_price_Vertical_Table";              //纵向
    }
}
