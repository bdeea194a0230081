/*
 * JSON model of a tender bulletin: agent and buyer contacts, addresses, deadlines, fees,
 * bid-opening arrangements and the tender's identifiers. Every serialized member is a string, so
 * times, prices and yes/no flags arrive as raw text and nothing here parses or validates them. The
 * only computed member is TenderMethodDesc, which turns the TenderMethod code into a display
 * label. Several concepts appear under two different keys, such as the submit end time or the
 * bid-opening address, and each key is stored independently with no syncing between them.
 */
using Newtonsoft.Json;
namespace WELRITEC.BiddingService.Model
{
    public class QueryAllBulletinInfo
    {
        [JsonProperty("acceptAnsweringQuestionsEndTime")]
        public string AcceptAnsweringQuestionsEndTime { get; set; }
        [JsonProperty("agentCode")]
        public string AgentCode
        {
            get; set;
        }
        [JsonProperty("agentId")]
        public string AgentId {get;set;}
        [JsonProperty("agentLinkerAddress")]
        public string AgentLinkerAddress{get;set;}
        [JsonProperty("agentLinkerEmail")]
        public string AgentLinkerEmail { get; set; }
        [JsonProperty("agentLinkerName")]
        public string AgentLinkerName { get; set; }
        [JsonProperty("agentLinkerTel")]
        public string AgentLinkerTel { get; set; }
        [JsonProperty("agentName")]
        public string AgentName { get; set; }
        /// <summary>
        /// BailPrice and DocumentPrice are strings, so any sum or comparison must parse them first.
        /// A missing key leaves the property null.
        /// </summary>
        [JsonProperty("bailPrice")]
        public string BailPrice { get; set; }
        [JsonProperty("bailPriceReceiveChannel")]
        public string BailPriceReceiveChannel { get; set; }
        [JsonProperty("bidDocumentDecryptionMethod")]
        public string BidDocumentDecryptionMethod { get; set; }
        /// <summary>
        /// This has a lower-case C# name, unlike its neighbours. The JsonProperty attribute fixes
        /// the JSON key, so renaming the property does not change the wire format.
        /// </summary>
        [JsonProperty("bidDocumentSubmitAddress")]
        public string bidDocumentSubmitAddress { get; set; }
        [JsonProperty("bidDocumentSubmitChannel")]
        public string BidDocumentSubmitChannel { get; set; }
        [JsonProperty("bidDocumentSubmitDetailAddress")]
        public string BidDocumentSubmitDetailAddress { get; set; }

        [JsonProperty("buildAddress")]
        public string BuildAddress { get; set; }
        [JsonProperty("buildAddressCode")]
        public string BuildAddressCode { get; set; }
        [JsonProperty("buildDetailAddress")]
        public string BuildDetailAddress { get; set; }
        [JsonProperty("bulletinId")]
        public string BulletinId { get; set; }
        [JsonProperty("bulletinPublishMethod")]
        public string BulletinPublishMethod { get; set; }
        /// <summary>
        /// Times such as this one follow no enforced format here, so callers must parse them before
        /// comparing deadlines.
        /// </summary>
        [JsonProperty("bulletinPublishTime")]
        public string BulletinPublishTime { get; set; }
        [JsonProperty("bulletinType")]
        public string BulletinType { get; set; }
        [JsonProperty("buyersCode")]
        public string BuyersCode { get; set; }
        [JsonProperty("buyersId")]
        public string BuyersId { get; set; }
        [JsonProperty("buyersLinkerAddress")]
        public string BuyersLinkerAddress { get; set; }
        [JsonProperty("buyersLinkerEmail")]
        public string BuyersLinkerEmail { get; set; }
        [JsonProperty("buyersLinkerName")]
        public string BuyersLinkerName { get; set; }

        [JsonProperty("buyersLinkerTel")]
        public string BuyersLinkerTel { get; set; }
        [JsonProperty("buyersName")]
        public string BuyersName { get; set; }
        [JsonProperty("createTime")]
        public string CreateTime { get; set; }
        [JsonProperty("createUser")]
        public string CreateUser { get; set; }
        /// <summary>
        /// Like the build, open-bid and document-receive locations, the delivery location comes as
        /// a text address, a code and a detail line. Nothing here checks that the three agree.
        /// </summary>
        [JsonProperty("deliveryAddress")]
        public string DeliveryAddress { get; set; }
        [JsonProperty("deliveryAddressCode")]
        public string DeliveryAddressCode { get; set; }
        [JsonProperty("deliveryDetailAddress")]
        public string DeliveryDetailAddress { get; set; }
        [JsonProperty("deliveryTime")]
        public string DeliveryTime { get; set; }
        [JsonProperty("documentPrice")]
        public string DocumentPrice { get; set; }
        [JsonProperty("economicOpenBidStartTime")]
        public string EconomicOpenBidStartTime { get; set; }
        /// <summary>
        /// The Is... flags are strings, not bools. Their values come straight from the JSON and are
        /// never mapped to true or false here.
        /// </summary>
        [JsonProperty("isPermitConsortiumBid")]
        public string IsPermitConsortiumBid { get; set; }
        [JsonProperty("isPermitNaturalPersonBid")]
        public string IsPermitNaturalPersonBid { get; set; }
        [JsonProperty("isPublishTenderScale")]
        public string IsPublishTenderScale { get; set; }
        [JsonProperty("isReceiveTenderBailPrice")]
        public string IsReceiveTenderBailPrice { get; set; }
        [JsonProperty("isReceiveTenderDocumentPrice")]
        public string IsReceiveTenderDocumentPrice { get; set; }
        [JsonProperty("isSubmitBidPrice")]
        public string IsSubmitBidPrice { get; set; }
        /// <summary>
        /// This is stored independently of TwoBidOpeningMethod and the technical and economic
        /// opening times, and nothing here keeps them consistent.
        /// </summary>
        [JsonProperty("isTwoBidOpening")]
        public string IsTwoBidOpening { get; set; }
        [JsonProperty("mediaPartners")]
        public string MediaPartners { get; set; }
        [JsonProperty("openBidAddress")]
        public string OpenBidAddress { get; set; }
        [JsonProperty("openBidDetailAddress")]
        public string OpenBidDetailAddress { get; set; }
        [JsonProperty("openBidStartTime")]
        public string OpenBidStartTime { get; set; }
        /// <summary>
        /// PackIds and StageIds are single strings. If they hold several ids, splitting them is
        /// left to callers.
        /// </summary>
        [JsonProperty("packIds")]
        public string PackIds { get; set; }
        [JsonProperty("planConstructionPeriod")]
        public string PlanConstructionPeriod { get; set; }
        [JsonProperty("projectMoney")]
        public string ProjectMoney { get; set; }
        [JsonProperty("publishStatus")]
        public string PublishStatus { get; set; }
        [JsonProperty("qualificationMethod")]
        public string QualificationMethod { get; set; }
        [JsonProperty("qualityRequirement")]
        public string QualityRequirement { get; set; }
        [JsonProperty("receiveBailPriceMethod")]
        public string ReceiveBailPriceMethod { get; set; }
        [JsonProperty("remark")]
        public string Remark { get; set; }
        [JsonProperty("stageIds")]
        public string StageIds { get; set; }
        [JsonProperty("submitEndTime")]
        public string SubmitEndTime { get; set; }
        [JsonProperty("technicalOpenBidStartTime")]
        public string TechnicalOpenBidStartTime { get; set; }
        [JsonProperty("tenderDocumentReceiveAddress")]
        public string TenderDocumentReceiveAddress { get; set; }
        [JsonProperty("tenderDocumentReceiveDetailAddress")]
        public string TenderDocumentReceiveDetailAddress { get; set; }
        [JsonProperty("tenderDocumentReceiveEndTime")]
        public string TenderDocumentReceiveEndTime { get; set; }
        [JsonProperty("tenderDocumentReceiveMethod")]
        public string TenderDocumentReceiveMethod { get; set; }

        [JsonProperty("tenderDocumentReceiveStartTime")]
        public string TenderDocumentReceiveStartTime { get; set; }
        [JsonProperty("tenderDocumentSaleMethod")]
        public string TenderDocumentSaleMethod { get; set; }

        [JsonProperty("tenderId")]
        public string TenderId { get; set; }

        /// <summary>
        /// This is the raw code read from JSON; TenderMethodDesc below derives a label from it.
        /// </summary>
        [JsonProperty("tenderMethod")]
        public string TenderMethod { get; set; }
        /// <summary>
        /// The label is recomputed on every read. It has no setter and no JsonProperty attribute,
        /// so with default Newtonsoft settings it is written out under its C# name but ignored when
        /// reading JSON back.
        /// </summary>
        public string TenderMethodDesc
        {
            get
            {
                // Matching is exact and case-sensitive: "03" gives "询价", while "3", " 03" or a
                // null TenderMethod all fall to the default branch.
                switch (TenderMethod)
                {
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
                    // This covers every code outside "00" to "04", including null and empty
                    // values.
                    default:
                        return "未知";
                }

            }
        }
        [JsonProperty("tenderMonitorDepName")]
        public string TenderMonitorDepName { get; set; }
        [JsonProperty("tenderName")]
        public string TenderName { get; set; }
        [JsonProperty("tenderNo")]
        public string TenderNo { get; set; }
        /// <summary>
        /// TenderNo and TenderNoNumber are separate keys, and neither is derived from the other.
        /// </summary>
        [JsonProperty("tenderNoNumber")]
        public string TenderNoNumber { get; set; }
        [JsonProperty("tenderScale")]
        public string TenderScale { get; set; }
        [JsonProperty("tenderSurvey")]
        public string TenderSurvey { get; set; }
        [JsonProperty("tenderType")]
        public string TenderType { get; set; }
        [JsonProperty("tenderingArea")]
        public string TenderingArea { get; set; }
        [JsonProperty("title")]
        public string Title { get; set; }
        [JsonProperty("twoBidOpeningMethod")]
        public string TwoBidOpeningMethod { get; set; }

        /// <summary>
        /// 新增加，为适应现有开标决标流程与旧开标决标流程之间的兼容
        /// </summary>
        [JsonProperty("docDownloadStartTime")]
        public string docDownloadStartTime { get; set; }

        /// <summary>
        /// Like docDownloadStartTime, this is independent of TenderDocumentReceiveStartTime and
        /// TenderDocumentReceiveEndTime, and the two sets are not synced.
        /// </summary>
        [JsonProperty("docDownloadEndTime")]
        public string docDownloadEndTime { get; set; }

        [JsonProperty("docSalePlace")]
        public string docSalePlace { get; set; }

        /// <summary>
        /// This is a separate key from SubmitEndTime, so a payload may fill either one and the
        /// other stays null.
        /// </summary>
        [JsonProperty("submitEndDate")]
        public string submitEndDate { get; set; }

        /// <summary>
        /// This is independent of OpenBidAddress and OpenBidDetailAddress, and nothing copies
        /// between them.
        /// </summary>
        [JsonProperty("bidOpenAddr")]
        public string bidOpenAddr { get; set; }

    }
}
