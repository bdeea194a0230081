/*
 * Holds one tender section's bidding-document data as a flat set of mostly string properties. Each
 * property is mapped to a camelCase name for XML through XmlSerializer and for JSON through
 * Json.NET, so the same object can be read or written in either format. No member parses or checks
 * its value, and the one computed member turns the Platform code into a display name.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Xml.Serialization;
using WELRITEC.AttachmentModels;
using WELRITEC.ProjectService.Model;

namespace WELRITEC.BiddingDocumentsService.Model
{
    /// <summary>
    /// Serializable is needed only by runtime serializers that require it; XmlSerializer and
    /// Json.NET work without it.
    /// </summary>
    [Serializable()]
    public class BiddingDocument
    {
   

        //电子买标书
        /// <summary>
        /// 标段ID号
        /// </summary>
        [XmlElement("tenderId")]
        [JsonProperty("tenderId")]
        public string TenderId { get; set; }
        /// <summary>
        /// 标段编号
        /// </summary>
        [XmlElement("tenderNo")]
        [JsonProperty("tenderNo")]
        public string TenderNo { get; set; }
        /// <summary>
        /// 标段名称
        /// </summary>
        [XmlElement("tenderName")]
        [JsonProperty("tenderName")]
        public string TenderName { get; set; }
        /// <summary>
        /// 标段编号
        /// </summary>
        [XmlElement("tenderNoNumber")]
        [JsonProperty("tenderNoNumber")]
        public string TenderNoNumber { get; set; }
      
        /// <summary>
        /// 项目ID
        /// </summary>
        [XmlElement("procfileId")]
        [JsonProperty("procfileId")]
        public string ProcfileId { get; set; }
        /// <summary>
        /// 文件类型
        /// </summary>
        [XmlElement("fileType")]
        [JsonProperty("fileType")]
        public string FileType { get; set; }
        [XmlElement("title")]
        [JsonProperty("title")]
        public string Title { get; set; }
        /// <summary>
        /// The flags hasReceive, hasChange and isPack are strings, so whoever fills them decides
        /// their accepted spellings, not this class.
        /// </summary>
        [XmlElement("hasReceive")]
        [JsonProperty("hasReceive")]
        public string HasReceive { get; set; }
        [XmlElement("hasChange")]
        [JsonProperty("hasChange")]
        public string HasChange { get; set; }
        [XmlElement("isPack")]
        [JsonProperty("isPack")]
        public string IsPack { get; set; }
        [XmlElement("documentPrice")]
        [JsonProperty("documentPrice")]
        public string DocumentPrice { get; set; }
        /// <summary>
        /// With no XmlElement attribute, XmlSerializer still writes this public property, but under
        /// the name BidPriceUnit instead of the camelCase JSON name; the same holds for
        /// CurrencyName, CurrencyCode, AttachmentList and PackList.
        /// </summary>
        [JsonProperty("bidPriceUnit")]
        public string BidPriceUnit { get; set; }
        [JsonProperty("currencyName")]
        public string CurrencyName { get; set; }
        [JsonProperty("currencyCode")]
        public string CurrencyCode { get; set; }
        /// <summary>
        /// Times here and below are kept as raw strings with no enforced format, so any comparison
        /// or ordering must first parse them elsewhere.
        /// </summary>
        [XmlElement("openBidStartTime")]
        [JsonProperty("openBidStartTime")]
        public string OpenBidStartTime { get; set; }
        [XmlElement("tenderDocumentReceiveStartTime")]
        [JsonProperty("tenderDocumentReceiveStartTime")]
        public string TenderDocumentReceiveStartTime { get; set; }
        [XmlElement("tenderDocumentReceiveEndTime")]
        [JsonProperty("tenderDocumentReceiveEndTime")]

        public string TenderDocumentReceiveEndTime { get; set; }
        [XmlElement("submitEndTime")]
        [JsonProperty("submitEndTime")]
        public string SubmitEndTime { get; set; }
        [XmlElement("tenderDocumentSaleMethod")]
        [JsonProperty("tenderDocumentSaleMethod")]
        public string TenderDocumentSaleMethod { get; set; }
        [XmlElement("downloadUrl")]
        [JsonProperty("downloadUrl")]
        public string DownloadUrl { get; set; }
        /// <summary>
        /// No constructor or initializer creates this list, so it stays null until it is set or
        /// deserialized; check for null before iterating.
        /// </summary>
        [JsonProperty("attachmentList")]
        public List<AttachmentFile> AttachmentList { get; set; }

        [XmlElement("objectionEndTime")]
        [JsonProperty("objectionEndTime")]
        public string ObjectionEndTime { get; set; }
        [JsonProperty("packList")]
        public List<PackInfo> PackList { get; set; }

        /// <summary>
        /// 阶段类型
        /// </summary>
        [XmlElement("stageType")]
        [JsonProperty("stageType")]
        public string StageType { get; set; }
        [XmlElement("qualificationMethod")]
        [JsonProperty("qualificationMethod")]
        public string QualificationMethod { get; set; }
        [XmlElement("fileQualificationType")]
        [JsonProperty("fileQualificationType")]
        public string FileQualificationType { get; set; }
        [XmlElement("isCanForward")]
        [JsonProperty("isCanForward")]
        public string IsCanForward { get; set; }
        [XmlElement("tenderMethod")]
        [JsonProperty("tenderMethod")]
        public string TenderMethod { get; set; }
        [XmlElement("freeDocumentPricePayStatus")]
        [JsonProperty("freeDocumentPricePayStatus")]
        public string FreeDocumentPricePayStatus { get; set; }

        [XmlElement("checkedBlackSupplierStatus")]
        [JsonProperty("checkedBlackSupplierStatus")]
        public string CheckedBlackSupplierStatus { get; set; }

        [XmlElement("blackReason")]
        [JsonProperty("blackReason")]
        public string BlackReason { get; set; }

        [XmlElement("documentPriceMsg")]
        [JsonProperty("documentPriceMsg")]
        public string DocumentPriceMsg { get; set; }


        [XmlElement("isRejected")]
        [JsonProperty("isRejected")]
        public string IsRejected { get; set; }


        [XmlElement("platform")]
        [JsonProperty("platform")]
        public string Platform { get; set; }

        /// <summary>
        /// PlatformStr is kept exactly as received and is separate from PlatformString, which reads
        /// only Platform.
        /// </summary>
        [XmlElement("platformStr")]
        [JsonProperty("platformStr")]
        public string PlatformStr { get; set; }

        /// <summary>
        /// The property is get-only, so XmlSerializer skips it. With default settings, Json.NET
        /// still writes it under the name PlatformString, because it has no JsonProperty attribute.
        /// </summary>
        public string PlatformString
        {
            get {
                // String == compares ordinally and is case-sensitive, so "ZXQY" or a null Platform
                // matches neither code and falls through to the empty string.
                if (Platform == "zxqy")
                {
                    return "全国大中小企业融通电商招采平台";
                }
                else if(Platform == "bjs")
                {
                    return "北京产权交易所电子采购平台";
                }
                else {
                    // Unknown, null and empty codes all give an empty string rather than null, so
                    // the result can be shown directly.
                    return "";
                }
            }
      
        
        }

    }
}
