/*
 * Describes a tender bulletin together with its packs, as Newtonsoft.Json reads it from a nested
 * JSON document. The flat fields match QueryAllBulletinInfo, except that the plan start and
 * completion dates are absent. On top of them sit two lists of QueryAllBulletinPackInfoVo, and
 * each pack in turn holds BidtBulletinTenderQualificationEntityVo entries. All scalar values stay
 * strings, and TenderMethodDesc derives a display label from the TenderMethod code on each read.
 * The using directive serves only the List properties.
 */
using System.Collections.Generic;

namespace WELRITEC.GeneralFileService.Model
{
    /// <summary>
    /// Newtonsoft.Json creates and fills this class through its implicit parameterless constructor
    /// and public setters. Keys absent from the input leave properties null, the lists included.
    /// </summary>
    public class QueryAllBulletinInfoVo
    {

        /// <summary>
        /// Time values here are unparsed strings, and no format is checked on assignment; code that
        /// compares deadlines must parse them and handle empty or malformed text.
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
        /// This deposit amount and DocumentPrice are text. Each pack in QueryAllBulletinPackInfoVo
        /// carries its own BailPrice and DocumentPrice, and nothing here relates the two levels.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("bailPrice")]
        public string BailPrice { get; set; }


        [Newtonsoft.Json.JsonProperty("bailPriceReceiveChannel")]
        public string BailPriceReceiveChannel { get; set; }


        [Newtonsoft.Json.JsonProperty("bidDocumentDecryptionMethod")]
        public string BidDocumentDecryptionMethod { get; set; }


        /// <summary>
        /// Serialization uses the attribute's key, so this lower-case member name can be renamed in
        /// C# without changing the JSON it reads.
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
        /// Yes/no flags arrive as codes inside strings. This class gives them no meaning, so their
        /// values must be interpreted where they are used.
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
        /// Holds the bulletin's pack ids as one string, separate from the pack list below. The two
        /// are filled from different keys and are never checked against each other.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("packIds")]
        public string PackIds { get; set; }


        /// <summary>
        /// The plan start and completion dates that QueryAllBulletinInfo binds are not declared
        /// here, so with default settings Newtonsoft.Json skips those keys when reading into this
        /// class.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("planConstructionPeriod")]
        public string PlanConstructionPeriod { get; set; }


        [Newtonsoft.Json.JsonProperty("projectMoney")]
        public string ProjectMoney { get; set; }


        [Newtonsoft.Json.JsonProperty("publishStatus")]
        public string PublishStatus { get; set; }


        [Newtonsoft.Json.JsonProperty("qualificationMethod")]
        public string QualificationMethod { get; set; }


        [Newtonsoft.Json.JsonProperty("qualityRequirement")]
        public string QualityRequirement { get; set; }

        /// <summary>
        /// Holds the bulletin's packs. The same JSON key is reused inside each pack for its
        /// qualification list, so one payload nests queryAllBulletinPackInfoVos twice, with a
        /// different element shape at each depth.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("queryAllBulletinPackInfoVos")]
        public List<QueryAllBulletinPackInfoVo> QueryAllBulletinPackInfoVoList { get; set; }

        /// <summary>
        /// The JSON key here is queryAllInvitationPackInfoVoList, not the C# property name, and the
        /// elements are packs rather than qualification entries. Renaming the property is harmless,
        /// but changing the attribute string stops it binding to existing payloads.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("queryAllInvitationPackInfoVoList")]
        public List<QueryAllBulletinPackInfoVo> QueryAllInvitationQualificationInfoVoList { get; set; }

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
        /// TenderMethodDesc reads this code and needs exact two-character values to give a known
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
            // Getter only and recomputed on each access. Newtonsoft.Json skips it on input because
            // there is no setter, and writes it on output under its C# name because it carries no
            // attribute.
            get
            {
                // Matches the code exactly, so null, empty or differently padded values all reach
                // the default. Example: TenderMethod "04" yields the single-source label, while
                // "4" yields unknown.
                switch (TenderMethod)
                {
                    // Codes 00 to 04 give, in order, public tendering, invitational tendering,
                    // competitive negotiation, inquiry and single source.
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
                    // Everything else reads as unknown. This switch duplicates the one in
                    // QueryAllBulletinInfo, so any label or code change must be made in both to
                    // keep them consistent.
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
        /// The doc-prefixed keys, submitEndDate and bidOpenAddr bind separately from the
        /// tenderDocumentReceive*, submitEndTime and openBidAddress keys. A payload may fill either
        /// set, and this class does not reconcile them.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("docDownloadStartTime")]
        public string docDownloadStartTime { get; set; }

        [Newtonsoft.Json.JsonProperty("docDownloadEndTime")]
        public string docDownloadEndTime { get; set; }

        [Newtonsoft.Json.JsonProperty("docSalePlace")]
        public string docSalePlace { get; set; }

        [Newtonsoft.Json.JsonProperty("submitEndDate")]
        public string submitEndDate { get; set; }

        [Newtonsoft.Json.JsonProperty("bidOpenAddr")]
        public string bidOpenAddr { get; set; }

    }
}
