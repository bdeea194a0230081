/*
 * Describes one winning candidate for a bid section, including its ranking, prices, currency,
 * quality and schedule, the rejection or non-recommendation details, and its project manager.
 * Text-heavy fields use the CData type. BidPriceWidthUnit derives a display string from BidPrice,
 * and the class has no XmlType, so the XML element name defaults to the class name.
 */
using Comm.Library.XML;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace WELRITEC.PublicBiddingInfoService.Model
{
    /// <summary>
    /// 中标候选人信息
    /// </summary>
    public class CountryWinCandidateInfo
    {
        [XmlElement("bidSectionCode")]
        [JsonProperty("bidSectionCode")]
        public string BidSectionCode { get; set; }//标段（包）编号

        /// <summary>
        /// 0.6添加标段（包）名称
        /// </summary>
        public string BidSectionName { get; set; }
        [XmlElement("winCandidateCodeType")]
        [JsonProperty("winCandidateCodeType")]
        public string WinCandidateCodeType { get; set; }//中标候选人代码类型
        [XmlElement("winCandidateCode")]
        [JsonProperty("winCandidateCode")]
        public string WinCandidateCode { get; set; }//中标候选人代码
        [XmlElement("winCandidateName")]
        [JsonProperty("winCandidateName")]
        public string WinCandidateName { get; set; }//中标候选人名称
        [XmlElement("winCandidateVersion")]
        [JsonProperty("winCandidateVersion")]
        public string WinCandidateVersion { get; set; }//中标候选人数据版本
        /// <summary>
        /// The ranking is a string, so any ordering by it compares text, and "10" would sort before
        /// "2".
        /// </summary>
        [XmlElement("winCandidateOrder")]
        [JsonProperty("winCandidateOrder")]
        public string WinCandidateOrder { get; set; }//中标候选人排名
        /// <summary>
        /// BidPrice feeds BidPriceWidthUnit, while ActualOffer and BidEvaluationPrice are separate
        /// figures that are never combined here.
        /// </summary>
        [XmlElement("bidPrice")]
        [JsonProperty("bidPrice")]
        public string BidPrice { get; set; }//投标报价
        [XmlElement("actualOffer")]
        [JsonProperty("actualOffer")]
        public string ActualOffer { get; set; }//实质性响应文件报价
        [XmlElement("bidEvaluationPrice")]
        [JsonProperty("bidEvaluationPrice")]
        public string BidEvaluationPrice { get; set; }//评标价
        [XmlElement("refusalReason")]
        [JsonProperty("refusalReason")]
        public string RefusalReason { get; set; } //不推荐理由
        [XmlElement("priceCurrency")]
        [JsonProperty("priceCurrency")]
        public string PriceCurrency { get; set; }//价格货币类型
        [XmlElement("rate")]
        [JsonProperty("rate")]
        public string Rate { get; set; }//货币兑换人民币汇率
        [XmlElement("otherBidPrice")]
        [JsonProperty("otherBidPrice")]
        public string OtherBidPrice { get; set; } //其他投标报价
        [XmlElement("quality")]
        [JsonProperty("quality")]
        public string Quality { get; set; }//质量
        [XmlElement("timeLimit")]
        [JsonProperty("timeLimit")]
        public string TimeLimit { get; set; }//工期
        /// <summary>
        /// The name evaluationStatus carries the rejection reason, held as CData.
        /// </summary>
        [XmlElement("evaluationStatus")]
        [JsonProperty("evaluationStatus")]
        public CData EvaluationStatus { get; set; }//被否决原因
        [XmlElement("winCandidateQualification")]
        [JsonProperty("winCandidateQualification")]
        public CData WinCandidateQualification { get; set; } //中标候选人资质
        [XmlElement("pmName")]
        [JsonProperty("pmName")]
        public string PmName { get; set; }//项目经理姓名
        [XmlElement("pmCodeType")]
        [JsonProperty("pmCodeType")]
        public string PmCodeType { get; set; }//项目经理证件类型
        [XmlElement("pmCode")]
        [JsonProperty("pmCode")]
        public string PmCode { get; set; }//项目经理证件号码
        [XmlElement("pmCertificates")]
        [JsonProperty("pmCertificates")]
        public CData PmCertificates { get; set; }//项目经理执业证书信息

        //带单位的投标报价
        public string BidPriceWidthUnit
        {
            get
            {
                // Null or "" yields "0（万元）", and a whitespace-only price passes through unchanged.
                if (string.IsNullOrEmpty(BidPrice))
                {
                    return "0（万元）";
                }
                else
                {
                    // The unit is appended to the raw text: "88" becomes "88（万元）", with no numeric
                    // check.
                    return BidPrice + "（万元）";
                }
            }
        }
    }
}
