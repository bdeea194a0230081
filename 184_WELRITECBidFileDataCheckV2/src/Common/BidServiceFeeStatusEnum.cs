namespace WELRITEC.BidFileDataCheckV2.Common
{
    /// <summary>
    /// Status codes are two-digit strings; only "01" and "02" let IsPayBidServiceFee pass.
    /// </summary>
    public class BidServiceFeeStatusEnum
    {
        /// <summary>
        ///未缴费
        /// </summary>
        public const string Unpaid = "00";

        /// <summary>
        ///已缴费
        /// </summary>
        public const string HavePaid = "01";
        /// <summary>
        ///审核通过
        /// </summary>
        public const string PassAudit = "02";
        /// <summary>
        ///审核不通过
        /// </summary>
        public const string UnPassAudit = "03";
        /// <summary>
        ///待审核
        /// </summary>
        public const string UnAudit = "04";
    }
}
