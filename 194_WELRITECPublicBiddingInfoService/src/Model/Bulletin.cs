/*
 * Holds one bulletin entry as strings: tender section code and name, bulletin ID and name, type
 * codes, product categories, industry name, issue time and notice type. XmlSerializer and Json.NET
 * read and write every stored value under the same camelCase name. ShortRealTime is the only
 * derived value; it reparses RealTime for a shorter display form.
 */
using Newtonsoft.Json;
using System;
using System.Xml.Serialization;

namespace WELRITEC.PublicBiddingInfoService.Model
{
    public class Bulletin
    {
        /// <summary>
        /// 标段编码
        /// </summary>
        [XmlElement("tenderNo")]
        [JsonProperty("tenderNo")]
        public string TenderNo { set; get; }

        /// <summary>
        /// 标段名称
        /// </summary>
        [XmlElement("tenderName")]
        [JsonProperty("tenderName")]
        public string TenderName { set; get; }

        /// <summary>
        /// 信息ID
        /// 企业发布信息时的ID，SPEL平台根据此ID判断公告是否已上传
        /// </summary>
        [XmlElement("bulletinId")]
        [JsonProperty("bulletinId")]
        public string BulletinId { set; get; }

        /// <summary>
        /// 信息名称
        /// </summary>
        [XmlElement("bulletinName")]
        [JsonProperty("bulletinName")]
        public string BulletinName { set; get; }

        /// <summary>
        /// 信息类型
        /// 由SPEL平台根据企业发布的公告类型自动识别（开标第一天作为限定条件）（招标-3；资格预审-4；中标候选人-6；中标结果-7；变更公告：资格预审-2，招标-3）
        /// </summary>
        [XmlElement("bulletinType")]
        [JsonProperty("bulletinType")]
        public string BulletinType { set; get; }

        /// <summary>
        /// 项目类型
        /// 由SPEL平台根据公告的招标类型自动识别ss
        /// </summary>
        [XmlElement("tenderType")]
        [JsonProperty("tenderType")]
        public string TenderType { set; get; }

        /// <summary>
        /// 招标产品类
        /// 存储招标产品的多选项
        /// </summary>
        [XmlElement("purcategoryNames")]
        [JsonProperty("purcategoryNames")]
        public string PurcategoryNames { set; get; }

        /// <summary>
        /// 行业名称
        /// </summary>
        [XmlElement("projectAreaName")]
        [JsonProperty("projectAreaName")]
        public string ProjectAreaName { set; get; }

        /// <summary>
        /// 下发时间
        /// </summary>
        [XmlElement("realTime")]
        [JsonProperty("realTime")]
        public string RealTime { set; get; }

        /// <summary>
        /// Only XML skips this property. It has no JsonIgnore, so Json.NET still writes it under
        /// the name ShortRealTime whenever a Bulletin becomes JSON.
        /// </summary>
        [XmlIgnore]
        public string ShortRealTime
        {
            get
            {
                DateTime dtTemp;
                // The parse result is not checked. If RealTime is null or not text the current
                // culture reads as a date, dtTemp stays DateTime.MinValue and that value is
                // formatted instead of throwing. A parsed time loses its seconds, and HH keeps a
                // 24-hour clock, so half past two in the afternoon shows as 14:30.
                DateTime.TryParse(RealTime, out dtTemp);
                return dtTemp.ToString("yyyy-MM-dd HH:mm");

            }
        }

        [XmlElement("noticeType")]
        [JsonProperty("noticeType")]
        public string NoticeType { get; set; }
    }
}
