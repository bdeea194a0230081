/*
 * Carries one tender bulletin as flat JSON through Newtonsoft.Json. Each property binds to the key
 * named in its JsonProperty attribute, so C# member names, including the lower-case ones, can
 * change without touching the wire format, but the attribute strings cannot. Every field is a
 * string, so times, prices and yes/no flags arrive unparsed and unvalidated, and a key absent from
 * the JSON leaves its property null. The one computed member, TenderMethodDesc, reads TenderMethod
 * and turns its two-digit code into a Chinese label for display.
 */
namespace WELRITEC.GeneralFileService.Model
{
    /// <summary>
    /// Relies on its implicit parameterless constructor and public setters, which is what
    /// Newtonsoft.Json needs to create and fill an instance.
    /// </summary>
    public class QueryAllBulletinInfo
    {

        /// <summary>
        /// Like every time field in this class, this is raw text with no format enforced, so
        /// anything that compares or formats times must parse it first.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("acceptAnsweringQuestionsEndTime")]
        public string AcceptAnsweringQuestionsEndTime { get; set; }


        [Newtonsoft.Json.JsonProperty("agentCode")]
        public string AgentCode { get; set; }


        [Newtonsoft.Json.JsonProperty("agentId")]
        public string AgentId { get; set; }


        [Newtonsoft.Json.JsonProperty("agentLinkerAddress")]
        public string AgentLinkerAddress { get; set; }


        [Newtonsoft.Json.JsonProperty("agentLinkerEmail")]
        public string AgentLinkerEmail { get; set; }


        [Newtonsoft.Json.JsonProperty("agentLinkerName")]
        public string AgentLinkerName { get; set; }


        [Newtonsoft.Json.JsonProperty("agentLinkerTel")]
        public string AgentLinkerTel { get; set; }


        [Newtonsoft.Json.JsonProperty("agentName")]
        public string AgentName { get; set; }


        /// <summary>
        /// Amounts such as this one and DocumentPrice are strings too, so arithmetic on them needs
        /// an explicit parse that can fail on empty or malformed text.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("bailPrice")]
        public string BailPrice { get; set; }


        [Newtonsoft.Json.JsonProperty("bailPriceReceiveChannel")]
        public string BailPriceReceiveChannel { get; set; }


        [Newtonsoft.Json.JsonProperty("bidDocumentDecryptionMethod")]
        public string BidDocumentDecryptionMethod { get; set; }


        /// <summary>
        /// The lower-case member name has no effect on JSON because the attribute fixes the key; it
        /// matters only to C# code and to anything that reflects on member names.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("bidDocumentSubmitAddress")]
        public string bidDocumentSubmitAddress { get; set; }


        [Newtonsoft.Json.JsonProperty("bidDocumentSubmitChannel")]
        public string BidDocumentSubmitChannel { get; set; }


        [Newtonsoft.Json.JsonProperty("bidDocumentSubmitDetailAddress")]
        public string BidDocumentSubmitDetailAddress { get; set; }


        [Newtonsoft.Json.JsonProperty("buildAddress")]
        public string BuildAddress { get; set; }


        [Newtonsoft.Json.JsonProperty("buildAddressCode")]
        public string BuildAddressCode { get; set; }


        [Newtonsoft.Json.JsonProperty("buildDetailAddress")]
        public string BuildDetailAddress { get; set; }


        [Newtonsoft.Json.JsonProperty("bulletinId")]
        public string BulletinId { get; set; }


        [Newtonsoft.Json.JsonProperty("bulletinPublishMethod")]
        public string BulletinPublishMethod { get; set; }


        [Newtonsoft.Json.JsonProperty("bulletinPublishTime")]
        public string BulletinPublishTime { get; set; }


        [Newtonsoft.Json.JsonProperty("bulletinType")]
        public string BulletinType { get; set; }


        [Newtonsoft.Json.JsonProperty("buyersCode")]
        public string BuyersCode { get; set; }


        [Newtonsoft.Json.JsonProperty("buyersId")]
        public string BuyersId { get; set; }


        [Newtonsoft.Json.JsonProperty("buyersLinkerAddress")]
        public string BuyersLinkerAddress { get; set; }


        [Newtonsoft.Json.JsonProperty("buyersLinkerEmail")]
        public string BuyersLinkerEmail { get; set; }


        [Newtonsoft.Json.JsonProperty("buyersLinkerName")]
        public string BuyersLinkerName { get; set; }


        [Newtonsoft.Json.JsonProperty("buyersLinkerTel")]
        public string BuyersLinkerTel { get; set; }


        [Newtonsoft.Json.JsonProperty("buyersName")]
        public string BuyersName { get; set; }


        [Newtonsoft.Json.JsonProperty("createTime")]
        public string CreateTime { get; set; }


        [Newtonsoft.Json.JsonProperty("createUser")]
        public string CreateUser { get; set; }


        [Newtonsoft.Json.JsonProperty("deliveryAddress")]
        public string DeliveryAddress { get; set; }


        [Newtonsoft.Json.JsonProperty("deliveryAddressCode")]
        public string DeliveryAddressCode { get; set; }


        [Newtonsoft.Json.JsonProperty("deliveryDetailAddress")]
        public string DeliveryDetailAddress { get; set; }


        [Newtonsoft.Json.JsonProperty("deliveryTime")]
        public string DeliveryTime { get; set; }


        [Newtonsoft.Json.JsonProperty("documentPrice")]
        public string DocumentPrice { get; set; }


        [Newtonsoft.Json.JsonProperty("economicOpenBidStartTime")]
        public string EconomicOpenBidStartTime { get; set; }


        /// <summary>
        /// The is-prefixed flags are strings, not bools, so a true/false test must compare against
        /// whatever code the JSON sends; this class attaches no meaning to those codes.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("isPermitConsortiumBid")]
        public string IsPermitConsortiumBid { get; set; }


        [Newtonsoft.Json.JsonProperty("isPermitNaturalPersonBid")]
        public string IsPermitNaturalPersonBid { get; set; }


        [Newtonsoft.Json.JsonProperty("isPublishTenderScale")]
        public string IsPublishTenderScale { get; set; }


        [Newtonsoft.Json.JsonProperty("isReceiveTenderBailPrice")]
        public string IsReceiveTenderBailPrice { get; set; }


        [Newtonsoft.Json.JsonProperty("isReceiveTenderDocumentPrice")]
        public string IsReceiveTenderDocumentPrice { get; set; }


        [Newtonsoft.Json.JsonProperty("isSubmitBidPrice")]
        public string IsSubmitBidPrice { get; set; }


        [Newtonsoft.Json.JsonProperty("isTwoBidOpening")]
        public string IsTwoBidOpening { get; set; }


        [Newtonsoft.Json.JsonProperty("mediaPartners")]
        public string MediaPartners { get; set; }


        [Newtonsoft.Json.JsonProperty("openBidAddress")]
        public string OpenBidAddress { get; set; }


        [Newtonsoft.Json.JsonProperty("openBidDetailAddress")]
        public string OpenBidDetailAddress { get; set; }


        [Newtonsoft.Json.JsonProperty("openBidStartTime")]
        public string OpenBidStartTime { get; set; }


        /// <summary>
        /// Several pack ids share this single string, and StageIds works the same way; any
        /// splitting into separate ids happens outside this class.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("packIds")]
        public string PackIds { get; set; }


        [Newtonsoft.Json.JsonProperty("planConstructionPeriod")]
        public string PlanConstructionPeriod { get; set; }


        /// <summary>
        /// The plan start and completion dates are declared in this class but not in
        /// QueryAllBulletinInfoVo, so they are lost when values are carried from this class into
        /// that one.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("planStartDate")]
        public string planStartDate { get; set; }


        [Newtonsoft.Json.JsonProperty("planCompletionDate")]
        public string planCompletionDate { get; set; }


        [Newtonsoft.Json.JsonProperty("projectMoney")]
        public string ProjectMoney { get; set; }


        [Newtonsoft.Json.JsonProperty("publishStatus")]
        public string PublishStatus { get; set; }


        [Newtonsoft.Json.JsonProperty("qualificationMethod")]
        public string QualificationMethod { get; set; }


        [Newtonsoft.Json.JsonProperty("qualityRequirement")]
        public string QualityRequirement { get; set; }


        [Newtonsoft.Json.JsonProperty("receiveBailPriceMethod")]
        public string ReceiveBailPriceMethod { get; set; }


        [Newtonsoft.Json.JsonProperty("remark")]
        public string Remark { get; set; }


        [Newtonsoft.Json.JsonProperty("stageIds")]
        public string StageIds { get; set; }


        [Newtonsoft.Json.JsonProperty("submitEndTime")]
        public string SubmitEndTime { get; set; }


        [Newtonsoft.Json.JsonProperty("technicalOpenBidStartTime")]
        public string TechnicalOpenBidStartTime { get; set; }


        [Newtonsoft.Json.JsonProperty("tenderDocumentReceiveAddress")]
        public string TenderDocumentReceiveAddress { get; set; }


        [Newtonsoft.Json.JsonProperty("tenderDocumentReceiveDetailAddress")]
        public string TenderDocumentReceiveDetailAddress { get; set; }


        [Newtonsoft.Json.JsonProperty("tenderDocumentReceiveEndTime")]
        public string TenderDocumentReceiveEndTime { get; set; }


        [Newtonsoft.Json.JsonProperty("tenderDocumentReceiveMethod")]
        public string TenderDocumentReceiveMethod { get; set; }


        [Newtonsoft.Json.JsonProperty("tenderDocumentReceiveStartTime")]
        public string TenderDocumentReceiveStartTime { get; set; }


        [Newtonsoft.Json.JsonProperty("tenderDocumentSaleMethod")]
        public string TenderDocumentSaleMethod { get; set; }


        [Newtonsoft.Json.JsonProperty("tenderId")]
        public string TenderId { get; set; }


        /// <summary>
        /// This is the raw tender method code. TenderMethodDesc depends on it matching the exact
        /// two-character codes, so a producer that sends "0" or a padded value gets the unknown
        /// label.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("tenderMethod")]
        public string TenderMethod
        {
            get;
            set;
        }
        /// <summary>
        /// 招标方式描述
        /// </summary>
        public string TenderMethodDesc
        {
            // Computed on every read and never stored. It has no setter and no JsonProperty
            // attribute, so Newtonsoft.Json ignores it when reading and by default writes it under
            // the key TenderMethodDesc when serializing.
            get
            {
                // Exact, case-sensitive string match on the code. A null or empty TenderMethod
                // matches no case and falls to the default, so it shows as unknown rather than
                // throwing. Example: "02" returns the competitive negotiation label, while "2"
                // returns unknown.
                switch (TenderMethod)
                {
                    // Labels, in order: 00 open tendering, 01 invitation tendering, 02 competitive
                    // negotiation, 03 inquiry, 04 single source.
                    case "00":
                        return "公开招标";
                    case "01":
                        return "邀请招标";
                    case "02":
                        return "竞争性谈判";
                    case "03":
                        return "询价";
                    case "04":
                        return "单一来源";
                    // Any other value lands here and reads as unknown. Adding a tender method
                    // means adding a case both here and in the identical switch of
                    // QueryAllBulletinInfoVo, or the two classes will label it differently.
                    default:
                        return "未知";
                }
            }
        }

        [Newtonsoft.Json.JsonProperty("tenderMonitorDepName")]
        public string TenderMonitorDepName { get; set; }


        [Newtonsoft.Json.JsonProperty("tenderName")]
        public string TenderName { get; set; }


        [Newtonsoft.Json.JsonProperty("tenderNo")]
        public string TenderNo { get; set; }


        [Newtonsoft.Json.JsonProperty("tenderNoNumber")]
        public string TenderNoNumber { get; set; }


        [Newtonsoft.Json.JsonProperty("tenderScale")]
        public string TenderScale { get; set; }


        [Newtonsoft.Json.JsonProperty("tenderSurvey")]
        public string TenderSurvey { get; set; }


        [Newtonsoft.Json.JsonProperty("tenderType")]
        public string TenderType { get; set; }


        [Newtonsoft.Json.JsonProperty("tenderingArea")]
        public string TenderingArea { get; set; }


        [Newtonsoft.Json.JsonProperty("title")]
        public string Title { get; set; }


        [Newtonsoft.Json.JsonProperty("twoBidOpeningMethod")]
        public string TwoBidOpeningMethod { get; set; }

        /// <summary>
        /// The doc-prefixed keys bind separately from the tenderDocumentReceive* keys above, so one
        /// payload can fill both sets independently and neither is copied into the other.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("docDownloadStartTime")]
        public string docDownloadStartTime { get; set; }
        
        [Newtonsoft.Json.JsonProperty("docDownloadEndTime")]
        public string docDownloadEndTime { get; set; }

        [Newtonsoft.Json.JsonProperty("docSalePlace")]
        public string docSalePlace { get; set; }

        /// <summary>
        /// submitEndDate and SubmitEndTime are separate properties bound to different keys, and
        /// nothing here keeps them in step.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("submitEndDate")]
        public string submitEndDate { get; set; }

        /// <summary>
        /// bidOpenAddr is independent of OpenBidAddress; a consumer must pick which one it reads.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("bidOpenAddr")]
        public string bidOpenAddr { get; set; }

    }
}
