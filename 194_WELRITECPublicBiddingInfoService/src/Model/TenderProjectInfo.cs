/*
 * Maps one tender project record onto both XML and JSON, so the same object can be filled by
 * XmlSerializer or Json.NET. Most properties carry matching XmlElement and JsonProperty names, but
 * a few exist in only one format: MoneySource is XML-only, while BuyersName, the MoneySources and
 * contractFile lists and the trailing status and URL fields are JSON-only. Every scalar is a
 * string, so amounts, flags and statuses pass through as text without parsing or checks. A
 * property missing from the input stays null, and that includes both lists, which have no
 * initializer.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace WELRITEC.PublicBiddingInfoService.Model
{
    /// <summary>
    /// XmlType gives the type the name tenderProject for XmlSerializer. Both serializers create the
    /// object through its implicit public parameterless constructor.
    /// </summary>
    [Serializable]
    [XmlType("tenderProject")]
    public class TenderProjectInfo
    {
        /// <summary>
        /// Wire names come from the attributes, not from the C# property names. A property can be
        /// renamed without breaking input or output only if its XmlElement and JsonProperty strings
        /// stay the same.
        /// </summary>
        [XmlElement("tenderNo")]
        [JsonProperty("tenderNo")]
        public string TenderNo { get; set; }

        [XmlElement("tenderName")]
        [JsonProperty("tenderName")]
        public string TenderName { get; set; }

        [XmlElement("tenderContent")]
        [JsonProperty("tenderContent")]
        public string TenderContent { get; set; }

        /// <summary>
        /// TenderType, TenderMethod and TenderOrgMethod keep whatever the source sends, because no
        /// set of allowed values is enforced here.
        /// </summary>
        [XmlElement("tenderType")]
        [JsonProperty("tenderType")]
        public string TenderType { get; set; }

        [XmlElement("industryName")]
        [JsonProperty("industryName")]
        public string IndustryName { get; set; }

        [XmlElement("tenderMethod")]
        [JsonProperty("tenderMethod")]
        public string TenderMethod { get; set; }


        [XmlElement("tenderOrgMethod")]
        [JsonProperty("tenderOrgMethod")]
        public string TenderOrgMethod { get; set; }

        /// <summary>
        /// PurchaserName is present in both formats, while BuyersName below is read and written
        /// only through JSON.
        /// </summary>
        [XmlElement("purchaserName")]
        [JsonProperty("purchaserName")]
        public string PurchaserName { get; set; }
        /// <summary>
        /// XmlIgnore keeps this out of XML output and leaves it null after XML deserialization.
        /// </summary>
        [XmlIgnore]
        [JsonProperty("buyersName")]
        public string BuyersName { get; set; }

        [XmlElement("managerName")]
        [JsonProperty("managerName")]
        public string ManagerName { get; set; }

        [XmlElement("userId")]
        [JsonProperty("userId")]
        public string UserId { get; set; }

        /// <summary>
        /// Room ids are plain strings, so an empty element and a missing one differ: the first
        /// deserializes to "", the second leaves null.
        /// </summary>
        [XmlElement("bidOpeningRoomId")]
        [JsonProperty("bidOpeningRoomId")]
        public string BidOpeningRoomId { get; set; }

        [XmlElement("evaluationRoomId")]
        [JsonProperty("evaluationRoomId")]
        public string EvaluationRoomId { get; set; }

        /// <summary>
        /// The budget total is not parsed, so a value like "1200000.00" stays text, and any sum or
        /// comparison needs an explicit culture-aware conversion by the caller.
        /// </summary>
        [XmlElement("tenderBudgetTotalMoney")]
        [JsonProperty("tenderBudgetTotalMoney")]
        public string TenderBudgetTotalMoney { get; set; }

        [XmlElement("projectManager")]
        [JsonProperty("projectManager")]
        public string ProjectManager { get; set; }

        [XmlElement("expertLibraryWS")]
        [JsonProperty("expertLibraryWS")]
        public string ExpertLibraryWS { get; set; }

        [XmlElement("stageId")]
        [JsonProperty("stageId")]
        public string StageId { get; set; }

        /// <summary>
        /// The status fields from here on are opaque strings. This type sets no defaults, so an
        /// absent status deserializes as null rather than as any initial state.
        /// </summary>
        [XmlElement("useStatus")]
        [JsonProperty("useStatus")]
        public string UseStatus { get; set; }

        [XmlElement("createUserId")]
        [JsonProperty("createUserId")]
        public string CreateUserId { get; set; }

        [XmlElement("modifyUserId")]
        [JsonProperty("modifyUserId")]
        public string ModifyUserId { get; set; }

        [XmlElement("remoteStatus")]
        [JsonProperty("remoteStatus")]
        public string RemoteStatus { get; set; }

        [XmlElement("startBidOpening")]
        [JsonProperty("startBidOpening")]
        public string StartBidOpening { get; set; }

        [XmlElement("uploadOpeningResultStatus")]
        [JsonProperty("uploadOpeningResultStatus")]
        public string UploadOpeningResultStatus { get; set; }

        [XmlElement("uploadEvaluationResultStatus")]
        [JsonProperty("uploadEvaluationResultStatus")]
        public string UploadEvaluationResultStatus { get; set; }

        [XmlElement("bidOpeningStatus")]
        [JsonProperty("bidOpeningStatus")]
        public string BidOpeningStatus { get; set; }

        /// <summary>
        /// Opinion and memo fields may hold free text. XmlSerializer escapes markup characters on
        /// output and Json.NET escapes quotes, so no manual encoding is needed before assigning
        /// them.
        /// </summary>
        [XmlElement("bidOpeningOpinion")]
        [JsonProperty("bidOpeningOpinion")]
        public string BidOpeningOpinion { get; set; }

        [XmlElement("effectiveType")]
        [JsonProperty("effectiveType")]
        public string EffectiveType { get; set; }

        [XmlElement("effectiveMemo")]
        [JsonProperty("effectiveMemo")]
        public string EffectiveMemo { get; set; }

        [XmlElement("evaluationOpinion")]
        [JsonProperty("evaluationOpinion")]
        public string EvaluationOpinion { get; set; }

        [XmlElement("modifySortReason")]
        [JsonProperty("modifySortReason")]
        public string ModifySortReason { get; set; }

        [XmlElement("complateStatus")]
        [JsonProperty("complateStatus")]
        public string ComplateStatus { get; set; }

        [XmlElement("evaluationStatus")]
        [JsonProperty("evaluationStatus")]
        public string EvaluationStatus { get; set; }

        [XmlElement("uploadDecryptFileStatus")]
        [JsonProperty("uploadDecryptFileStatus")]
        public string UploadDecryptFileStatus { get; set; }

        [XmlElement("tenderNoNumber")]
        [JsonProperty("tenderNoNumber")]
        public string TenderNoNumber { get; set; }

        [XmlElement("stageType")]
        [JsonProperty("stageType")]
        public string StageType { get; set; }

        /// <summary>
        /// The wire key is spelled exactly palceAddress in both formats, and changing that
        /// attribute text would stop existing input from matching this property.
        /// </summary>
        [XmlElement("palceAddress")]
        [JsonProperty("palceAddress")]
        public string PalceAddress { get; set; }

        [XmlElement("projectAreaName")]
        [JsonProperty("projectAreaName")]
        public string ProjectAreaName { get; set; }

        /// <summary>
        /// Area and industry come as code and name pairs. Each half is set independently, so one
        /// may be null while the other is filled.
        /// </summary>
        [XmlElement("projectAreaCode")]
        [JsonProperty("projectAreaCode")]
        public string ProjectAreaCode { get; set; }

        [XmlElement("projectIndustryCode")]
        [JsonProperty("projectIndustryCode")]
        public string ProjectIndustryCode { get; set; }

        [XmlElement("projectIndustryName")]
        [JsonProperty("projectIndustryName")]
        public string ProjectIndustryName { get; set; }

        [XmlElement("contractCode")]
        [JsonProperty("contractCode")]
        public string ContractCode { get; set; }

        [XmlElement("contractName")]
        [JsonProperty("contractName")]
        public string ContractName { get; set; }

        [XmlElement("contractFileId")]
        [JsonProperty("contractFileId")]
        public string ContractFileId { get; set; }

        [XmlElement("purchaserCode")]
        [JsonProperty("purchaserCode")]
        public string PurchaserCode { get; set; }

        [XmlElement("purchaserLinkerName")]
        [JsonProperty("purchaserLinkerName")]
        public string PurchaserLinkerName { get; set; }

        [XmlElement("purchaserLinkerTel")]
        [JsonProperty("purchaserLinkerTel")]
        public string PurchaserLinkerTel { get; set; }

        [XmlElement("purchaserLinkerEmail")]
        [JsonProperty("purchaserLinkerEmail")]
        public string PurchaserLinkerEmail { get; set; }

        [XmlElement("purchaserLinkerAddress")]
        [JsonProperty("purchaserLinkerAddress")]
        public string PurchaserLinkerAddress { get; set; }

        [XmlElement("agentName")]
        [JsonProperty("agentName")]
        public string AgentName { get; set; }

        [XmlElement("agentCode")]
        [JsonProperty("agentCode")]
        public string AgentCode { get; set; }

        [XmlElement("agentLinkerName")]
        [JsonProperty("agentLinkerName")]
        public string AgentLinkerName { get; set; }

        [XmlElement("agentLinkerTel")]
        [JsonProperty("agentLinkerTel")]
        public string AgentLinkerTel { get; set; }

        [XmlElement("agentLinkerEmail")]
        [JsonProperty("agentLinkerEmail")]
        public string AgentLinkerEmail { get; set; }

        [XmlElement("agentLinkerAddress")]
        [JsonProperty("agentLinkerAddress")]
        public string AgentLinkerAddress { get; set; }

        [XmlElement("supervisoryDepName")]
        [JsonProperty("supervisoryDepName")]
        public string SupervisoryDepName { get; set; }

        [XmlElement("supervisoryDepCode")]
        [JsonProperty("supervisoryDepCode")]
        public string SupervisoryDepCode { get; set; }

        /// <summary>
        /// PurcategoryNames and PurcategoryIds are each a single string, and nothing here splits
        /// them or pairs one with the other.
        /// </summary>
        [XmlElement("purcategoryNames")]
        [JsonProperty("purcategoryNames")]
        public string PurcategoryNames { get; set; }

        [XmlElement("purcategoryIds")]
        [JsonProperty("purcategoryIds")]
        public string PurcategoryIds { get; set; }

        [XmlElement("tradingCode")]
        [JsonProperty("tradingCode")]
        public string TradingCode { get; set; }

        [XmlElement("tradingName")]
        [JsonProperty("tradingName")]
        public string TradingName { get; set; }

        [XmlElement("tradingId")]
        [JsonProperty("tradingId")]
        public string TradingId { get; set; }

        [XmlElement("tradingArea")]
        [JsonProperty("tradingArea")]
        public string TradingArea { get; set; }

        [XmlElement("tradingPlace")]
        [JsonProperty("tradingPlace")]
        public string TradingPlace { get; set; }

        [XmlElement("tradingBelong")]
        [JsonProperty("tradingBelong")]
        public string TradingBelong { get; set; }

        /// <summary>
        /// These fields are strings, so any value such as "1" or "true" passes through unchanged,
        /// and callers decide how to read it.
        /// </summary>
        [XmlElement("isEntryProject")]
        [JsonProperty("isEntryProject")]
        public string IsEntryProject { get; set; }

        [XmlElement("tradingPlaceType")]
        [JsonProperty("tradingPlaceType")]
        public string TradingPlaceType { get; set; }

        [XmlElement("needSignup")]
        [JsonProperty("needSignup")]
        public string NeedSignup { get; set; }

        [XmlElement("needAudit")]
        [JsonProperty("needAudit")]
        public string NeedAudit { get; set; }

        /// <summary>
        /// ProjectTime is text, not DateTime, so no date format is parsed or enforced in either
        /// format.
        /// </summary>
        [XmlElement("projectTime")]
        [JsonProperty("projectTime")]
        public string ProjectTime { get; set; }
        /// <summary>
        /// This property has an XmlElement but no JsonProperty, so Json.NET still handles it, under
        /// the key MoneySource. In XML it becomes a nested moneySource element holding the code
        /// fields.
        /// </summary>
        [XmlElement("moneySource")]
        public MoneySource MoneySource { get; set; }

        /// <summary>
        /// This JSON list of MoneySources objects is the JSON counterpart of the XML-only
        /// MoneySource above. XmlSerializer skips it, and it stays null unless the JSON supplies
        /// the array.
        /// </summary>
        [XmlIgnore]
        [JsonProperty("moneySources")]
        public List<MoneySources> MoneySources { get; set; }

        /// <summary>
        /// The property name is lower-case, but the JSON key comes from the attribute. An empty
        /// array gives an empty list and an absent key leaves null, so check for both before
        /// iterating.
        /// </summary>
        [XmlIgnore]
        [JsonProperty("contractFile")]
        public List<ContractFile> contractFile { get; set; }

        [XmlIgnore]
        [JsonProperty("budgetMoney")]
        public string BudgetMoney { get; set; }
        /// <summary>
        /// This field and the remaining fields are JSON-only, so an object written out to XML and
        /// read back loses them.
        /// </summary>
        [XmlIgnore]
        [JsonProperty("confirmWinningBidderStatus")]
        public string ConfirmWinningBidderStatus { get; set; }
        /// <summary>
        /// ContractFileURL is a single string beside the per-file DownloadUrl values in
        /// contractFile, and neither is derived from the other.
        /// </summary>
        [XmlIgnore]
        [JsonProperty("contractFileURL")]
        public string ContractFileURL { get; set; }
        [XmlIgnore]
        [JsonProperty("uploadConfirmWinningBidderStatus")]
        public string UploadConfirmWinningBidderStatus { get; set; }
        [XmlIgnore]
        [JsonProperty("isPack")]
        public string IsPack { get; set; }
    }
}
