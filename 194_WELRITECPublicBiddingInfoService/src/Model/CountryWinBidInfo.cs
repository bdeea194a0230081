/*
 * Models one winning bidder for a bid section, covering its price and currency details, project
 * manager, contract terms and, for unions, a list of member records of type
 * CountryWinBidUnionInfo. CountryWinBidInfo has no XmlType, so XmlSerializer uses the class name
 * as its element name, while the union record declares countryWinBidUnionInfo. WinPriceWidthUint
 * derives a display string from WinPrice and is not stored.
 */
using Comm.Library.XML;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.PublicBiddingInfoService.Model
{
    //中标公示数据模型
    public class CountryWinBidInfo
    {
        [XmlElement("bidSectionCode")]
        [JsonProperty("bidSectionCode")]
        public string BidSectionCode { get; set; } //标段（包）编号

        /// <summary>
        /// 0.6添加标段（包）名称
        /// </summary>
        public string BidSectionName { get; set; }

        [XmlElement("bidderCodeType")]
        [JsonProperty("bidderCodeType")]
        public string BidderCodeType { get; set; } //投标人代码类型
        [XmlElement("bidderCode")]
        [JsonProperty("bidderCode")]
        public string BidderCode { get; set; } //投标人代码
        [XmlElement("bidderName")]
        [JsonProperty("bidderName")]
        public string BidderName { get; set; } //投标人名称
        [XmlElement("bidderVersion")]
        [JsonProperty("bidderVersion")]
        public string BidderVersion { get; set; }//投标人数据版本
        /// <summary>
        /// The price is kept as text, and WinPriceWidthUint appends a fixed unit to it without
        /// parsing or converting.
        /// </summary>
        [XmlElement("winPrice")]
        [JsonProperty("winPrice")]
        public string WinPrice { get; set; } //中标价
        [XmlElement("currencyCode")]
        [JsonProperty("currencyCode")]
        public string CurrencyCode { get; set; } //价格货币类型代码
        [XmlElement("priceUnit")]
        [JsonProperty("priceUnit")]
        public string PriceUnit { get; set; } //价格单位
        /// <summary>
        /// The rate is stored as a string, and nothing here applies it to WinPrice.
        /// </summary>
        [XmlElement("rate")]
        [JsonProperty("rate")]
        public string Rate { get; set; }//货币兑换人民币汇率
        [XmlElement("actualOffer")]
        [JsonProperty("actualOffer")]
        public string ActualOffer { get; set; } //实质性响应文件报价 
        [XmlElement("otherWinPrice")]
        [JsonProperty("otherWinPrice")]
        public string OtherWinPrice { get; set; } //其他中标价
        [XmlElement("isUnion")]
        [JsonProperty("isUnion")]
        public string IsUnion { get; set; } //0不是，1是
        /// <summary>
        /// The C# name CountryWinBidUnionInfoList differs from the serialized name
        /// winBidUnionInfoList.
        /// </summary>
        [XmlArray("winBidUnionInfoList")]
        [JsonProperty("winBidUnionInfoList")]
        public List<CountryWinBidUnionInfo> CountryWinBidUnionInfoList { get; set; }//中标联合体信息
        /// <summary>
        /// The property is get-only, so XmlSerializer ignores it, but Json.NET still emits it by
        /// default.
        /// </summary>
        public string WinPriceWidthUint
        {
            get
            {
                // Null or "" gives "0（万元）", but whitespace such as " " is not caught and gives "
                // （万元）".
                if (string.IsNullOrEmpty(WinPrice))
                {
                    return "0（万元）";
                }
                else
                {
                    // The value is used as is: "123.45" becomes "123.45（万元）", with no rounding and
                    // no validation.
                    return WinPrice + "（万元）";
                }
            }
        }
        [XmlElement("contractDuration")]
        [JsonProperty("contractDuration")]
        public string ContractDuration { get; set; }//合同工期
        [XmlElement("scopeContract")]
        [JsonProperty("scopeContract")]
        public string ScopeContract{ get; set; }//承包范围
        [XmlElement("pmName")]
        [JsonProperty("pmName")]
        public string PmName { get; set; }//项目经理姓名
        [XmlElement("pmCodeType")]
        [JsonProperty("pmCodeType")]
        public string PmCodeType { get; set; }//项目经理证件类型
        [XmlElement("pmCode")]
        [JsonProperty("pmCode")]
        public string PmCode { get; set; }//项目经理证件号码
        /// <summary>
        /// The project manager's certificates are held as CData, not as a plain string, like the
        /// notice content elsewhere.
        /// </summary>
        [XmlElement("pmCertificates")]
        [JsonProperty("pmCertificates")]
        public CData PmCertificates { get; set; }//项目经理执业证书信息
        /// <summary>
        /// The pass flag is free text, and no values are enforced here.
        /// </summary>
        [XmlElement("responseResult")]
        [JsonProperty("responseResult")]
        public string ResponseResult { get; set; }//是否通过
        [XmlElement("businessType")]
        [JsonProperty("businessType")]
        public string BusinessType { get; set; }//业务类型
        [XmlElement("winnerNationality")]
        [JsonProperty("winnerNationality")]
        public string WinnerNationality { get; set; }//中标人国籍
        [XmlElement("winnerAddress")]
        [JsonProperty("winnerAddress")]
        public string WinnerAddress { get; set; }//中标人经营地址
        [XmlElement("performanceBond")]
        [JsonProperty("performanceBond")]
        public string PerformanceBond { get; set; }//履约保证金
    }
    //中标联合体信息
    [XmlType("countryWinBidUnionInfo")]
    [Serializable]
    public class CountryWinBidUnionInfo
    {
        /// <summary>
        /// Each union record repeats a BidderCode next to its own unionCode and member name.
        /// </summary>
        [XmlElement("bidderCode")]
        [JsonProperty("bidderCode")]
        public string BidderCode { get; set; }    //投标人代码
        [XmlElement("unionCode")]
        [JsonProperty("unionCode")]
        public string UnionCode { get; set; }    //联合体代码
        [XmlElement("unionName")]
        [JsonProperty("unionName")]
        public string UnionName { get; set; } //联合体成员名称
    }
}
