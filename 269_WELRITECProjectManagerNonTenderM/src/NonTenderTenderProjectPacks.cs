/*
 * Describes one tender project row exchanged with a remote service, read from either JSON
 * (Newtonsoft) or XML. Every wire field is a string, including codes, times and flags, so nothing
 * is parsed or checked when a row is loaded. A few get-only properties turn those codes into
 * display text or a combined label. A few settable properties carry no serializer attributes, so
 * both serializers key them by their C# property names. PackInfoList nests the tender's pack
 * records.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Xml.Serialization;
using WELRITEC.ProjectService.Model;

namespace WELRITEC.ProjectManager.NonTender.Models
{
    /// <summary>
    /// XmlType fixes the XML type name of this class; the JSON side relies only on the JsonProperty
    /// name given on each property.
    /// </summary>
    [XmlType("tenderProjectPacks")]
    public class NonTenderTenderProjectPacks
    {

        [XmlElement("tenderId")]
        [JsonProperty("tenderId")]
        public string TenderId { get; set; }

        [XmlElement("tenderNo")]
        [JsonProperty("tenderNo")]
        public string TenderNo { get; set; }

        [XmlElement("tenderNoNumber")]
        [JsonProperty("tenderNoNumber")]
        public string TenderNoNumber { get; set; }

        [XmlElement("tenderName")]
        [JsonProperty("tenderName")]
        public string TenderName { get; set; }


        /// <summary>
        /// Prefixes the tender number in square brackets: TenderNo "A1" and TenderName "Pump" give
        /// "[A1]Pump". A null or empty TenderNo returns TenderName alone, which may itself be null.
        /// </summary>
        public string TenderNoAndTenderName
        {
            get
            {
                if (string.IsNullOrEmpty(TenderNo))
                    return TenderName;
                else
                    return string.Format("[{0}]{1}", TenderNo, TenderName);
            }
        }

        [XmlElement("tenderType")]
        [JsonProperty("tenderType")]
        public string TenderType { get; set; }

        [XmlElement("signUpStartTime")]
        [JsonProperty("signUpStartTime")]
        public string SignUpStartTime { get; set; }

        [XmlElement("signUpEndTime")]
        [JsonProperty("signUpEndTime")]
        public string SignUpEndTime { get; set; }

        [XmlElement("tenderStatus")]
        [JsonProperty("tenderStatus")]
        public string TenderStatus { get; set; }

        [XmlElement("currentProcess")]
        [JsonProperty("currentProcess")]
        public string CurrentProcess { get; set; }
        /// <summary>
        /// 采购方式
        /// </summary>
        [XmlElement("tenderMethod")]
        [JsonProperty("tenderMethod")]
        public string TenderMethod { get; set; }
        /// <summary>
        /// 开标方式
        /// </summary>
        [XmlElement("bidOpenType")]
        [JsonProperty("bidOpenType")]
        public string BidOpenType { get; set; }

        /// <summary>
        /// Maps the raw BidOpenType code to display text: "1" gives 传统招标 and "2" gives 电子开标. Any
        /// other value, null included, gives an empty string, so an unknown code shows as blank.
        /// </summary>
        public string BidOpenTypeStr
        {
            get
            {
                if (BidOpenType == "1")
                    return "传统招标";
                else if (BidOpenType == "2")
                    return "电子开标";
                else
                    return "";
            }
        }

        [XmlElement("bizId")]
        [JsonProperty("bizId")]
        public string BizId { get; set; }

        [XmlElement("isCanOperate")]
        [JsonProperty("isCanOperate")]
        public string IsCanOperate { get; set; }

        [XmlElement("negRecordCode")]
        [JsonProperty("negRecordCode")]
        public string NegRecordCode { get; set; }

        [XmlElement("isFee")]
        [JsonProperty("isFee")]
        public string IsFee { get; set; }
        /// <summary>
        /// 是否为最后一轮
        /// </summary>
        [XmlElement("isLast")]
        [JsonProperty("isLast")]
        public string IsLast { get; set; }
        /// <summary>
        /// offerStatus:01 已报价,02 已推荐,03中标,04废标
        /// </summary>
        [XmlElement("offerStatus")]
        [JsonProperty("offerStatus")]
        public string OfferStatus { get; set; }
        /// <summary>
        /// 传字段未报价时为空
        /// </summary>
        [XmlElement("offerStatusStr")]
        [JsonProperty("offerStatusStr")]
        public string OfferStatusStr { get; set; }

        [XmlElement("packId")]
        [JsonProperty("packId")]
        public string PackId { get; set; }
        /// <summary>
        /// XmlElement on a list makes XmlSerializer write each PackInfo as its own repeated
        /// packInfoList element, with no wrapping element around the group; in JSON it is an
        /// ordinary array under the same name.
        /// </summary>
        [XmlElement("packInfoList")]
        [JsonProperty("packInfoList")]
        public List<PackInfo> PackInfoList { get; set; }

        [XmlElement("projectBuyersName")]
        [JsonProperty("projectBuyersName")]
        public string ProjectBuyersName { get; set; }

        [XmlElement("buyerExecutorName")]
        [JsonProperty("buyerExecutorName")]
        public string BuyerExecutorName { get; set; }
        /// <summary>
        /// 报价:01,未报价:02
        /// </summary>
        [XmlElement("purchaseSupplierStatus")]
        [JsonProperty("purchaseSupplierStatus")]
        public string PurchaseSupplierStatus { get; set; }
        /// <summary>
        /// 报价截止时间
        /// </summary>
        [XmlElement("quoteEndTime")]
        [JsonProperty("quoteEndTime")]
        public string QuoteEndTime { get; set; }

        [XmlElement("stageNo")]
        [JsonProperty("stageNo")]
        public string StageNo { get; set; }
        /// <summary>
        /// 招标组织方式
        /// </summary>
        [XmlElement("tenderOrgMethod")]
        [JsonProperty("tenderOrgMethod")]
        public string TenderOrgMethod { get; set; }
        /// <summary>
        /// 代理费率
        /// </summary>
        [XmlElement("agentFeeRate")]
        [JsonProperty("agentFeeRate")]
        public string AgentFeeRate { get; set; }
        /// <summary>
        /// 代理费描述
        /// </summary>
        [XmlElement("feeDescription")]
        [JsonProperty("feeDescription")]
        public string FeeDescription { get; set; }
        /// <summary>
        /// 收费费率
        /// </summary>
        [XmlElement("feeRate")]
        [JsonProperty("feeRate")]
        public string FeeRate { get; set; }
        /// <summary>
        /// 供应商是否中标
        /// </summary>
        [XmlElement("resultStatus")]
        [JsonProperty("resultStatus")]
        public string ResultStatus { get; set; }

        /// <summary>
        /// Only "00" and "01" are recognised. Any other code, null included, shows as an empty
        /// string rather than as a yes or no answer.
        /// </summary>
        public string ResultStatusStr
        {
            get
            {
                if (ResultStatus == "00")
                    return "否";
                if (ResultStatus == "01")
                    return "是";
                return "";
            }
        }
        /// <summary>
        /// 是否是标准版本
        /// </summary>
        [XmlElement("isFlowStandard")]
        [JsonProperty("isFlowStandard")]
        public string IsFlowStandard { get; set; }

        /// <summary>
        /// A constant label; the getter reads no field of the instance, so every row returns the
        /// same text.
        /// </summary>
        public string BuyerMemo { get { return "采购人"; } }

        public string CategoryType { get; set; }
        public string ShowModifyOffer { get; set; }
        /// <summary>
        /// 查看报价按钮
        /// </summary>
        public string ShowSeeOffer { get ; set ; }
        /// <summary>
        /// 开始报价按钮
        /// </summary>
        public string ShowStartOffer { get; set; }

        public string SignUpId { get; set; }
        /// <summary>
        /// 是否为询价相关
        /// </summary>
        public bool IsInquiry
        {
            get
            {
                // True only for TenderMethod "10" or "11". A null, empty or any other code gives
                // false.
                return TenderMethod == "11" || TenderMethod == "10";
            }
        }
    }

}
