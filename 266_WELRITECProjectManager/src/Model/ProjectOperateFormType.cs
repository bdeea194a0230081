/*
 * Plain enumeration, not flags, whose members take implicit sequential values from zero, from
 * BiddingInfo as 0 to BidCashDeposit as 16.
 */
namespace WELRITEC.ProjectManager.Model
{
    public enum ProjectOperateFormType
    {
        /// <summary>
        /// Being zero, BiddingInfo is also the value of any uninitialized field of this type, and
        /// inserting members anywhere renumbers those after it.
        /// </summary>
        BiddingInfo,
        PrequalificationFile,
        PrequalificationFilePay,
        PrequalificationResponse,
        PrequalificationBidOpeningResponse,
        PrequalificationBidOpeningGuarantee,
        PreBidResultResponse,
        BiddingFile,
        AfterQualificationPay,
        BiddingFilePay,
        BidResponse,
        BidOpeningResponse,
        BidOpeningGuarantee,
        BidResultResponse,
        BidObjectionClarify,
        SecondBidPrice,
        BidCashDeposit
    }
}
