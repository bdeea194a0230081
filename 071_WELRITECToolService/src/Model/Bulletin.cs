using System;
using Newtonsoft.Json;

namespace WELRITEC.ToolService.Model
{
    /// <summary>
    /// 公告（工具服务的应答；成员随调用方补充）
    /// </summary>
    public class Bulletin
    {
        [JsonProperty("bulletinId")]
        public string BulletinId { get; set; }

        [JsonProperty("bulletinName")]
        public string BulletinName { get; set; }

        /// <summary>
        /// 公告来源（站点）ID
        /// </summary>
        [JsonProperty("bulletinSourceId")]
        public string BulletinSourceId { get; set; }

        /// <summary>
        /// 发布时间
        /// </summary>
        [JsonProperty("realTime")]
        public string RealTime { get; set; }

        [JsonProperty("signUpEndTime")]
        public string SignUpEndTime { get; set; }

        [JsonProperty("openBidStartTime")]
        public string OpenBidStartTime { get; set; }

        /// <summary>
        /// 发布时间到分钟（列表的副标题）
        /// </summary>
        [JsonIgnore]
        public string ShortRealTime
        {
            get { return ToDateTime(RealTime).ToString("yyyy-MM-dd HH:mm"); }
        }

        /// <summary>
        /// 报名截止时间；没有或无法解析时为 DateTime.MinValue
        /// </summary>
        [JsonIgnore]
        public DateTime SignUpEndTimeDateTime
        {
            get { return ToDateTime(SignUpEndTime); }
        }

        /// <summary>
        /// 开标时间；没有或无法解析时为 DateTime.MinValue
        /// </summary>
        [JsonIgnore]
        public DateTime OpenBidStartTimeDateTime
        {
            get { return ToDateTime(OpenBidStartTime); }
        }

        private static DateTime ToDateTime(string value)
        {
            DateTime dt;
            DateTime.TryParse(value, out dt);
            return dt;
        }
    }
}
