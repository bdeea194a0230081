using Comm.Library.XML;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace WELRITEC.PublicBiddingInfoService.Model
{
    /// <summary>
    /// 标段(包)信息(全国)
    /// </summary>
    public class CountryBidSectionInfo
    {
        /// <summary>
        /// 关联项目编号
        /// </summary>
        [XmlElement("tenderProjectCode")]
        [JsonProperty("tenderProjectCode")]
        public string TenderProjectCode { get; set; }

        /// <summary>
        /// 标段(包)序号
        /// </summary>
        [XmlElement("bidSectionCode")]
        [JsonProperty("bidSectionCode")]
        public string BidSectionCode { get; set; }

        /// <summary>
        /// 标段(包)名称
        /// </summary>
        [XmlElement("bidSectionName")]
        [JsonProperty("bidSectionName")]
        public string BidSectionName { get; set; }

        /// <summary>
        /// 平台分配的标段(包)编号
        /// </summary>
        [XmlElement("tradePlatBidSectionCode")]
        [JsonProperty("tradePlatBidSectionCode")]
        public string TradePlatBidSectionCode { get; set; }
        /// <summary>
        /// 源平台标段编号
        /// </summary>
        [XmlElement("sourcePlatBidSectionCode")]
        [JsonProperty("sourcePlatBidSectionCode")]
        public string SourcePlatBidSectionCode { get; set; }
        /// <summary>
        /// 建设内容
        /// </summary>
        [XmlElement("bidSectionContent")]
        [JsonProperty("bidSectionContent")]
        public CData BidSectionContent { get; set; }

        /// <summary>
        /// 所属行业类型代码
        /// </summary>
        [XmlElement("bidSectionIndustriesType")]
        [JsonProperty("bidSectionIndustriesType")]
        public string BidSectionIndustriesType { get; set; }
       
        /// <summary>
        /// 所属行业类型名称
        /// </summary>
        [XmlElement("bidSectionIndustriesName")]
        [JsonProperty("bidSectionIndustriesName")]
        public string BidSectionIndustriesName { get; set; }

        /// <summary>
        /// 标段(包)所属地区代码
        /// </summary>
        [XmlElement("regionCode")]
        [JsonProperty("regionCode")]
        public string RegionCode { get; set; }

        /// <summary>
        ///标段(包)所属地区名称
        /// </summary>
        [XmlElement("regionName")]
        [JsonProperty("regionName")]
        public string RegionName { get; set; }

        /// <summary>
        /// 当前标段招标方式代码
        /// </summary>
        [XmlElement("tenderMode")]
        [JsonProperty("tenderMode")]
        public string TenderMode { get; set; }

        /// <summary>
        /// 当前标段招标方式名称
        /// </summary>
        [XmlElement("tenderModeName")]
        [JsonProperty("tenderModeName")]
        public string TenderModeName { get; set; }

        /// <summary>
        /// 合同估算价
        /// </summary>
        [XmlElement("contractReckonPrice")]
        [JsonProperty("contractReckonPrice")]
        public string ContractReckonPrice { get; set; }

        /// <summary>
        /// 币种代码
        /// </summary>
        [XmlElement("currencyCode")]
        [JsonProperty("currencyCode")]
        public string CurrencyCode { get; set; }

        /// <summary>
        /// 价格单位
        /// </summary>
        [XmlElement("priceUnit")]
        [JsonProperty("priceUnit")]
        public string PriceUnit { get; set; }

        /// <summary>
        /// 创建时间（2015-04-12 18:12）
        /// </summary>
        [XmlElement("createTime")]
        [JsonProperty("createTime")]
        public string CreateTime { get; set; }

        /// <summary>
        /// 提交时间戳
        /// </summary>
        [XmlElement("submitTimestamp")]
        [JsonProperty("submitTimestamp")]
        public string SubmitTimestamp { get; set; }

        /// <summary>
        /// 投标人资格
        /// </summary>
        [XmlElement("tenderQualification")]
        [JsonProperty("tenderQualification")]
        public CData TenderQualification { get; set; }

        /// <summary>
        /// 投标人资质
        /// </summary>
        [XmlElement("tenderCompetency")]
        [JsonProperty("tenderCompetency")]
        public CData TenderCompetency { get; set; }

        /// <summary>
        /// 标段（包）是否选中
        /// </summary>
        public bool IsSelected { get; set; }

        /// <summary>
        /// 是否在本中心发布过
        /// </summary>
        [XmlElement("canPost")]
        [JsonProperty("canPost")]
        public string CanPost { get; set; }
    }
}
