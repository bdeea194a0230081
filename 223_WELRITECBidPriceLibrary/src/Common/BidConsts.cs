/*
 * String keys that the grid builders share for row kinds and column roles.
 */
namespace WELRITEC.BidPriceLibrary.Common
{
    public class BidConsts
    {
        public const string BUILD_BY_ONESELF_ROW = "buildByOneselfRow";

        public const string TOTAL_PRICE_TYPE_STR = "totalPrice";

        /// <summary>
        /// CreateSummationGrid gives row 0 this row type, and every other row DATA_TYPE_STR, when
        /// the row's own RowType is null or empty.
        /// </summary>
        public const string HEADER_TYPE_STR = "header";

        public const string DATA_TYPE_STR = "data";

        //col type
        public const string NAME_STR = "name";

        public const string NUMBER_COL_STR = "number";

        public const string TAX_RATE_COL_STR = "taxRate";

        public const string SINGLE_PRICE_COL_STR = "singlePrice";

        public const string PRICE_COL_STR = "price";

        public const string NO_TAX_SINGLE_PRICE_COL_STR = "noTaxSinglePrice";

        public const string NO_TAX_PRICE_COL_STR = "noTaxPrice";
    }
}
