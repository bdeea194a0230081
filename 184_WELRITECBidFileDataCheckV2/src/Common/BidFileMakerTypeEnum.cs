namespace WELRITEC.BidFileDataCheckV2.Common
{
    /// <summary>
    /// Codes are two-digit strings, combined by joining them, e.g. "0102"; callers match a single
    /// part with Contains.
    /// </summary>
    public class BidFileMakerTypeEnum
    {
        /// <summary>
        /// 商务标
        /// </summary>
        public static string BUSINESS = "01";
        /// <summary>
        /// 技术标
        /// </summary>
        public static string TECHNOLOGY = "02";
        /// <summary>
        /// 经济标
        /// </summary>
        public static string ECONOMICS = "03";
        /// <summary>
        /// 商务及技术标
        /// </summary>
        public static string BUSINESS_TECHNOLOGY = "0102";
        /// <summary>
        /// 商务、技术及经济标
        /// </summary>
        public static string BUSINESS_TECHNOLOGY_ECONOMICS = "010203";
    }
}
