using Newtonsoft.Json;

namespace WELRITEC.BidOpeningService.Model
{
    /// <summary>
    /// 查询系统配置返回对象 
    /// </summary>
    public class CommonToolsSystemConfigListVo
    {
        /// <summary>
        /// 配置描述
        /// </summary>
        [JsonProperty("configDesc")]
        public string ConfigDesc { get; set; }

        /// <summary>
        /// 配置类型
        /// </summary>
        [JsonProperty("configType")]
        public string ConfigType { get; set; }

        /// <summary>
        /// 配置内容
        /// </summary>
        [JsonProperty("configValue")]
        public string ConfigValue { get; set; }

        /// <summary>
        /// 主键
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// 使用状态00-草稿01-有效02-作废
        /// </summary>
        [JsonProperty("useStatus")]
        public string UseStatus { get; set; }
    }
}
