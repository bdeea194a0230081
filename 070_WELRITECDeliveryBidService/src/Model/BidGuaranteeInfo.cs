/*
 * Carries guarantee data from BidService.BidApply, which starts HasBidGuarantee at "00" and sets
 * both values only when the reply has a non-empty hasBidGuarantee.
 */
namespace WELRITEC.DeliveryBidService.Model
{
    /// <summary>
    /// 保证金类型
    /// </summary>
    public class BidGuaranteeInfo
    {
        private string _hasBidGuarantee;
        private string _bidGuaranteeToDate;

        /// <summary>
        /// 保证金类型
        /// </summary>
        public string HasBidGuarantee { set { _hasBidGuarantee = value; } get { return _hasBidGuarantee; } }
        /// <summary>
        /// 保证金截至日期
        /// </summary>
        public string BidGuaranteeToDate { set { _bidGuaranteeToDate = value; } get { return _bidGuaranteeToDate; } }
    }
}
