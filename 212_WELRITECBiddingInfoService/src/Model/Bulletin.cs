/*
 * Defines the bulletin record that the service methods fill from JSON. Each property maps to the
 * same camelCase name for both Json.NET and XmlSerializer. One derived display field presents the
 * release time in a shorter form.
 */
using System;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace WELRITEC.BiddingInfoService.Model
{
    
    /// <summary>
    /// 公告信息类
    /// </summary>
    public class Bulletin
    {
        /// <summary>
        /// 招标编号
        /// </summary>
        [XmlElement("tenderNo")]
        [JsonProperty("tenderNo")]
        public string TenderNo { get; set; }

        /// <summary>
        /// 项目名称
        /// </summary>
        [XmlElement("tenderName")]
        [JsonProperty("tenderName")]
        public string TenderName { get; set; }

        /// <summary>
        /// 公告Id
        /// </summary>
        [XmlElement("bulletinId")]
        [JsonProperty("bulletinId")]
        public string BulletinId { get; set; }

        /// <summary>
        /// 公告名称
        /// </summary>
        [XmlElement("bulletinName")]
        [JsonProperty("bulletinName")]
        public string BulletinName { get; set; }

        /// <summary>
        /// 公告类型
        /// </summary>
        [XmlElement("bulletinType")]
        [JsonProperty("bulletinType")]
        public string BulletinType { get; set; }

        /// <summary>
        /// 招标类型
        /// </summary>
        [XmlElement("tenderType")]
        [JsonProperty("tenderType")]
        public string TenderType { get; set; }

        /// <summary>
        /// 采购分类
        /// </summary>
        [XmlElement("purcategoryNames")]
        [JsonProperty("purcategoryNames")]
        public string PurcategoryNames { get; set; }

        /// <summary>
        /// 项目地区
        /// </summary>
        [XmlElement("projectAreaName")]
        [JsonProperty("projectAreaName")]
        public string ProjectAreaName { get; set; }

        /// <summary>
        /// 发布时间
        /// </summary>
        [XmlElement("realTime")]
        [JsonProperty("realTime")]
        public string RealTime { get; set; }

        /// <summary>
        /// The attribute keeps this computed field out of XML serialization. Json.NET does not read
        /// XmlIgnore, so serializing a Bulletin to JSON would still write ShortRealTime under its
        /// property name; on deserialization the getter-only property is not set.
        /// </summary>
        [XmlIgnore]
        public string ShortRealTime
        {
            get
            {
                DateTime dt;
                // The TryParse result is ignored. An unparseable or null RealTime leaves dt at
                // DateTime.MinValue, so the property shows "0001-01-01 00:00" instead of throwing.
                // Parsing follows the current culture.
                DateTime.TryParse(RealTime, out dt);
                // Seconds and fractions are dropped, and HH uses a 24-hour clock, so a time of
                // 2:07:33 PM is shown as 14:07.
                return dt.ToString("yyyy-MM-dd HH:mm");
            }

        }

        /// <summary>
        /// 公告类型
        /// </summary>
        [XmlElement("noticeType")]
        [JsonProperty("noticeType")]
        public string NoticeType { get; set; }


        /// <summary>
        /// 匿名
        /// </summary>
        [XmlElement("isAnonymous")]
        [JsonProperty("isAnonymous")]
        public string IsAnonymous { get; set; }
    }
}
