/*
 * Bulletin is a flat summary record for one tender bulletin. XmlSerializer and Json.NET both bind
 * it to the same camelCase names, so either format can fill the same instance. Every source value
 * stays a raw string, including times, counts and flags, and nothing is checked when it is set.
 * Logic runs only on read. BulletinName falls back to TenderName and then to a fixed placeholder.
 * Three get-only members parse stored time text into a DateTime or a short display string, and
 * they yield DateTime.MinValue when the text cannot be parsed.
 */
using System;
using System.Xml;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace WELRITEC.WinBidResultService.Model
{
    /// <summary>
    /// 招标公告信息类
    /// </summary>
    public class Bulletin
    {
        /// <summary>
        /// Backing field for BulletinName that holds exactly what was assigned, including null or
        /// empty; the getter supplies any fallback.
        /// </summary>
        private string bulletinName;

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
        /// 发布时间
        /// </summary>
        [XmlElement("publishTime")]
        [JsonProperty("publishTime")]
        public string PublishTime { get; set; }

        /// <summary>
        /// 采购人名称
        /// </summary>
        [XmlElement("buyersName")]
        [JsonProperty("buyersName")]
        public string BuyersName { get; set; }

        /// <summary>
        /// 公告ID
        /// </summary>
        [XmlElement("bulletinId")]
        [JsonProperty("bulletinId")]
        public string BulletinId { get; set; }

        /// <summary>
        /// 公告名称
        /// </summary>
        [XmlElement("bulletinName")]
        [JsonProperty("bulletinName")]
        public string BulletinName
        {
            // The name is worked out on every read and never stored, so it follows later changes
            // to TenderName.
            get
            {
                // An empty string counts the same as null here, so a bulletinName of "" in the
                // input still gets the fallback.
                if (string.IsNullOrEmpty(bulletinName))
                {
                    if (!string.IsNullOrEmpty(TenderName))
                    {
                        // Example: with bulletinName unset and TenderName set, the displayed name
                        // is the tender name.
                        return TenderName;
                    }
                    // When both values are null or empty, this fixed placeholder is returned, so a
                    // read never yields null or empty. Serializers read through this getter, so
                    // they write the placeholder too.
                    return "暂无公告标题";
                }
                else return bulletinName;
            }
            set
            {
                // The value is stored unchanged, so setting null or empty turns the fallback back
                // on for the next read.
                bulletinName = value;
            }
        }

        /// <summary>
        /// 公告类型
        /// </summary>
        [XmlElement("bulletinType")]
        [JsonProperty("bulletinType")]
        public string BulletinType { get; set; }

        /// <summary>
        /// 获取标书开始时间
        /// </summary>
        [XmlElement("getBiddingDocumentStartTime")]
        [JsonProperty("getBiddingDocumentStartTime")]
        public string GetBiddingDocumentStartTime { get; set; }

        /// <summary>
        /// 获取标书结束时间
        /// </summary>
        [XmlElement("getBiddingDocumentEndTime")]
        [JsonProperty("getBiddingDocumentEndTime")]
        public string GetBiddingDocumentEndTime { get; set; }

        /// <summary>
        /// 招标类型
        /// </summary>
        [XmlElement("tenderType")]
        [JsonProperty("tenderType")]
        public string TenderType { get; set; }

        /// <summary>
        /// 采购目录
        /// </summary>
        [XmlElement("purcategoryNames")]
        [JsonProperty("purcategoryNames")]
        public string PurcategoryNames { get; set; }

        /// <summary>
        /// 项目所在地
        /// </summary>
        [XmlElement("projectAreaName")]
        [JsonProperty("projectAreaName")]
        public string ProjectAreaName { get; set; }

        /// <summary>
        /// 公告发布实际时间
        /// </summary>
        [XmlElement("realTime")]
        [JsonProperty("realTime")]
        public string RealTime { get; set; }

        /// <summary>
        /// This attribute keeps the property out of XML output only. It has no Json.NET attribute,
        /// so Json.NET still writes it under its own property name, as it does any public readable
        /// property.
        /// </summary>
        [XmlIgnore]
        public string ShortRealTime
        {
            // Recomputed from RealTime on every read and trimmed to minute precision on a 24-hour
            // clock. For example, a time of 14:07:33 is shown as 14:07.
            get
            {
                // If parsing fails, result keeps default(DateTime), which equals
                // DateTime.MinValue.
                DateTime result;
                // The success flag from TryParse is ignored. A null, empty or unreadable RealTime
                // therefore returns the minimum date formatted with this pattern instead of
                // throwing. Parsing follows the current culture's date rules.
                DateTime.TryParse(RealTime, out result);
                return result.ToString("yyyy-MM-dd HH:mm");
            }
        }

        /// <summary>
        /// 公告类型
        /// </summary>
        [XmlElement("noticeType")]
        [JsonProperty("noticeType")]
        public string NoticeType { get; set; }

        /// <summary>
        /// 是否匿名
        /// </summary>
        [XmlElement("isAnonymous")]
        [JsonProperty("isAnonymous")]
        public string IsAnonymous { get; set; }

        /// <summary>
        /// 公告来源ID
        /// </summary>
        [XmlElement("bulletinSourceId")]
        [JsonProperty("bulletinSourceId")]
        public string BulletinSourceId { get; set; }

        /// <summary>
        /// 采购平台编码
        /// </summary>
        [XmlElement("platformCode")]
        [JsonProperty("platformCode")]
        public string PlatformCode { get; set; }

        /// <summary>
        /// 采购平台名称
        /// </summary>
        [XmlElement("platformName")]
        [JsonProperty("platformName")]
        public string PlatformName { get; set; }

        /// <summary>
        /// 投标截止时间
        /// </summary>
        [XmlElement("signUpEndTime")]
        [JsonProperty("signUpEndTime")]
        public string SignUpEndTime { get; set; }

        /// <summary>
        /// 投标截止时间转换成时间
        /// </summary>
        public DateTime SignUpEndTimeDateTime
        {
            // SignUpEndTime is parsed again on every read. DateTime.MinValue stands for "no usable
            // time", so a comparison against this value should treat MinValue as missing rather
            // than as a real deadline.
            get
            {
                // Starting from MinValue gives the result when SignUpEndTime is null or empty and
                // TryParse is never called.
                var dataNow = DateTime.MinValue;
                if (!string.IsNullOrEmpty(SignUpEndTime))
                {
                    // A failed parse makes TryParse write default(DateTime), which is also
                    // MinValue. Empty and malformed input therefore end in the same value, and the
                    // returned flag is not needed.
                    DateTime.TryParse(SignUpEndTime, out dataNow);
                }
                return dataNow;
            }
        }

        /// <summary>
        /// 投标开始时间
        /// </summary>
        [XmlElement("openBidStartTime")]
        [JsonProperty("openBidStartTime")]
        public string OpenBidStartTime { get; set; }

        /// <summary>
        /// 投标开始时间转换成时间
        /// </summary>
        public DateTime OpenBidStartTimeDateTime
        {
            // Follows the same rules as SignUpEndTimeDateTime, applied to OpenBidStartTime. Null,
            // empty or unparseable text gives MinValue, and any other text is parsed with the
            // current culture.
            get
            {
                var dataNow = DateTime.MinValue;
                if (!string.IsNullOrEmpty(OpenBidStartTime))
                {
                    // As above, a failed parse overwrites dataNow with default(DateTime), which
                    // equals its MinValue starting value.
                    DateTime.TryParse(OpenBidStartTime, out dataNow);
                }
                return dataNow;
            }
        }

        /// <summary>
        /// 异议截止时间
        /// </summary>
        [XmlElement("objectionEndTime")]
        [JsonProperty("objectionEndTime")]
        public string ObjectionEndTime { get; set; }

        /// <summary>
        /// 行业
        /// </summary>
        [XmlElement("industry")]
        [JsonProperty("industry")]
        public string Industry { get; set; }

        /// <summary>
        /// 关注数
        /// </summary>
        [XmlElement("concernCount")]
        [JsonProperty("concernCount")]
        public string ConcernCount { get; set; }

        /// <summary>
        /// 资格审查文件获取开始时间
        /// </summary>
        [XmlElement("getFileStartTime")]
        [JsonProperty("getFileStartTime")]
        public string GetFileStartTime { get; set; }

        /// <summary>
        /// 资格审查文件获取结束时间
        /// </summary>
        [XmlElement("getFileEndTime")]
        [JsonProperty("getFileEndTime")]
        public string GetFileEndTime { get; set; }

        /// <summary>
        /// 提交投标文件开始时间
        /// </summary>
        [XmlElement("bidStartTime")]
        [JsonProperty("bidStartTime")]
        public string BidStartTime { get; set; }

        /// <summary>
        /// 提交投标文件结束时间
        /// </summary>
        [XmlElement("bidEndTime")]
        [JsonProperty("bidEndTime")]
        public string BidEndTime { get; set; }

        /// <summary>
        /// 项目编号
        /// </summary>
        [XmlElement("tenderNoNumber")]
        [JsonProperty("tenderNoNumber")]
        public string TenderNoNumber { get; set; }
    }

}
