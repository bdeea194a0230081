namespace WELRITEC.BidFileDataCheckV2.Common
{
    /// <summary>
    /// These are constants rather than an enum because statuses arrive as two-digit strings. Only
    /// "01" and "02" pass the fee check.
    /// </summary>
    public class BidServiceFeeStatusEnum
    {
        /// <summary>
        /// 未缴纳
        /// </summary>
        public const string Unpaid = "00";
        /// <summary>
        /// 已缴纳
        /// </summary>
        public const string HavePaid = "01";
        /// <summary>
        /// 审核通过
        /// </summary>
        public const string PassAudit = "02";
        /// <summary>
        /// 审核未通过
        /// </summary>
        public const string UnPassAudit = "03";
        /// <summary>
        /// 待审核
        /// </summary>
        public const string UnAudit = "04";
    }
}
