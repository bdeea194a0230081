using Newtonsoft.Json;

namespace WELRITEC.ToolService.Model
{
    /// <summary>
    /// 订阅信息（工具服务的应答；成员随调用方补充）
    /// </summary>
    public class SubscribeInfo
    {
        /// <summary>
        /// 订阅关键词
        /// </summary>
        [JsonProperty("keywords")]
        public string Keywords { get; set; }

        /// <summary>
        /// 订阅地区
        /// </summary>
        [JsonProperty("regions")]
        public string Regions { get; set; }

        /// <summary>
        /// 订阅行业
        /// </summary>
        [JsonProperty("industryTypes")]
        public string IndustryTypes { get; set; }
    }
}
