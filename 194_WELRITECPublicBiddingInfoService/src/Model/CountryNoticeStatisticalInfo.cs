/*
 * Holds one row of notice counts for a single notice type: the type code and name, the total, and
 * how many await review or failed review. Every count is a string, so it must be parsed before
 * summing or comparing. A missing count arrives as null.
 */
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace WELRITEC.PublicBiddingInfoService.Model
{
    /// <summary>
    /// No property has a default, so an unset count is left out of XML and written as null in JSON.
    /// </summary>
    public class CountryNoticeStatisticalInfo
    {
        /// <summary>
        /// 公告类型
        /// 详见公告类型列表
        /// </summary>
        [XmlElement("noticeType")]
        [JsonProperty("noticeType")]
        public string NoticeType { set; get; }

        /// <summary>
        /// 公告类型名称
        /// </summary>
        [XmlElement("noticeTypeName")]
        [JsonProperty("noticeTypeName")]
        public string NoticeTypeName { set; get; }

        /// <summary>
        /// 数量
        /// </summary>
        [XmlElement("noticeNumber")]
        [JsonProperty("noticeNumber")]
        public string NoticeNumber { set; get; }

        /// <summary>
        /// 待审核数量
        /// </summary>
        [XmlElement("unauditedNumber")]
        [JsonProperty("unauditedNumber")]
        public string UnauditedNumber { set; get; }


        /// <summary>
        /// 审核不通过数量
        /// </summary>
        [XmlElement("failNumber")]
        [JsonProperty("failNumber")]
        public string FailNumber { set; get; }


    }
}
