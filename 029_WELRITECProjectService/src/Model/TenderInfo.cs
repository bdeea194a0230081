/*
 * Carries a tender's identifiers, stage and round markers, schedule times, fees and flags, all as
 * plain strings. The properties have no serialization attributes, so serializers map them by
 * property name, which is already lower camel case here. Because the class is internal, only its
 * own assembly can use it.
 */
using Newtonsoft.Json;

namespace WELRITEC.ProjectService.Model
{
    internal class TenderInfo
    {
        public string tenderId { get; set; }
        public string tenderNo { get; set; }
        public string tenderNoNumber { get; set; }
        public string tenderName { get; set; }
        public string tenderMethod { get; set; }
        public string tenderType { get; set; }
        public string purcategoryNames { get; set; }
        public string industryName { get; set; }
        public string projectAreaName { get; set; }
        public string buyersName { get; set; }
        public string agenciesName { get; set; }
        /// <summary>
        /// Flags such as this one are strings, not bool, so whatever encoding the source uses
        /// arrives unparsed and callers must interpret it.
        /// </summary>
        public string isPack { get; set; }
        public string tenderProcessType { get; set; }
        public string qualificationMethod { get; set; }
        public string createTime { get; set; }
        public string stageId { get; set; }
        public string preStageId { get; set; }
        public string stageType { get; set; }
        public string platCode { get; set; }
        public string isIncludeNotPublicBid { get; set; }
        public string isAddNewRound { get; set; }
        /// <summary>
        /// Money amounts such as this one, bidBond and limitPrice stay as text, so deserialization
        /// applies no numeric rounding or culture-specific parsing.
        /// </summary>
        public string biddingBudget { get; set; }
        public string runningStatus { get; set; }
        /// <summary>
        /// Times are held as strings with no format enforced here, so comparing or ordering them
        /// means the caller has to parse them first.
        /// </summary>
        public string preSignUpStartTime { get; set; }
        public string preSignUpEndTime { get; set; }
        public string preBidStartTime { get; set; }
        public string preBidEndTime { get; set; }
        public string preOpenBidStartTime { get; set; }
        public string signUpStartTime { get; set; }
        public string signUpEndTime { get; set; }
        public string bidStartTime { get; set; }
        public string bidEndTime { get; set; }
        public string openBidStartTime { get; set; }
        public string bidBond { get; set; }
        public string isRemoteOpening { get; set; }
        /// <summary>
        /// This is a single string rather than a collection, so any list content must arrive as
        /// text and be parsed by the caller.
        /// </summary>
        public string packInfoList { get; set; }
        public string isSaleDocfee { get; set; }
        public string preIsSaleDocfee { get; set; }
        public string isHaveBidDoc { get; set; }
        public string preIsHaveBidDoc { get; set; }
        public string isSaleBidServicefee { get; set; }
        public string preIsSaleBidServicefee { get; set; }
        public string isTwoBidOpening { get; set; }
        public string openBidUnPriceStartTime { get; set; }
        public string preDocSaleStartTime { get; set; }
        public string preDocSaleEndTime { get; set; }
        public string docSaleStartTime { get; set; }
        public string docSaleEndTime { get; set; }
        public string limitPrice { get; set; }
        public string isAnonymous { get; set; }
        public string tenderStatus { get; set; }
        public string currentRound { get; set; }
        public string preBidFileDecryptionMethod { get; set; }
        public string bidFileDecryptionMethod { get; set; }
        public string isHasSecondBidPrice { get; set; }
    }
}
