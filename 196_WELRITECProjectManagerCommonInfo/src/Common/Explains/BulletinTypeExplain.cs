/*
 * Returns bulletin-type codes as read-only static strings. Purchase and BiddingDocumentsMoreInfo
 * both yield "02", so a stored "02" cannot by itself tell which of the two was meant; the caller's
 * context must decide. Tender and BiddingMoreInfo hold the remaining values.
 */
namespace WELRITEC.ProjectManagerCommonInfo.Common.Explains
{
    /// <summary>
    /// 公告类型
    /// </summary>
    public class BulletinTypeExplain
    {
        /// <summary>
        /// 资格预审公告
        /// </summary>
        public static string Qualifition
        {
            get
            {
                return "21";
            }
        }
        /// <summary>
        /// 招投标公告(招标公告、变更公告、延期公告、中止公告、恢复公告、废标公告)
        /// </summary>
        public static string Tender
        {
            get
            {
                return "01";
            }
        }
        /// <summary>
        /// 采购项目公告
        /// </summary>
        public static string Purchase
        {
            get
            {
                return "02";
            }
        }
        /// <summary>
        /// 招标备注信息
        /// </summary>
        public static string BiddingMoreInfo
        {
            get
            {
                return "00";
            }
        }
        /// <summary>
        /// 开标信息备注信息
        /// </summary>
        public static string BiddingDocumentsMoreInfo
        {
            get
            {
                return "02";
            }
        }
    }
}
