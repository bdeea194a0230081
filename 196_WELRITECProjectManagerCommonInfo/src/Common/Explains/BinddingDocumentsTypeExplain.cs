/*
 * Fixed two-character status codes for bidding documents, plus sale-method codes, each returned as
 * the same literal on every read. Values repeat across groups: NotPay and PackSaleMethod are both
 * "00", and CartNotOrder and TenderSaleMethod are both "01". Compare a code only against members
 * of the group it belongs to.
 */
namespace WELRITEC.ProjectManagerCommonInfo.Common.Explains
{
    public class BinddingDocumentsTypeExplain
    {
        /// <summary>
        /// 经济标未下载
        /// </summary>
        public static string NotPay
        {
            get
            {
                return "00";
            }
        }
        /// <summary>
        /// 经济标已加入购物车
        /// </summary>
        public static string CartNotOrder
        {
            get
            {
                return "01";
            }
        }
        /// <summary>
        /// 经济标已下载
        /// </summary>
        public static string OrderNotPay
        {
            get
            {
                return "02";
            }
        }
        public static string PaySuccess
        {
            get
            {
                return "03";
            }
        }
        public static string TenderSaleMethod
        {
            get
            {
                return "01";
            }
        }
        public static string PackSaleMethod
        {
            get
            {
                return "00";
            }
        }
    }
}
