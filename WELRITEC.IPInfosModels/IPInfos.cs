using Newtonsoft.Json;

namespace WELRITEC.IPInfosModels
{
    /// <summary>
    /// 登录时查询到的本机IP信息（IP查询服务返回的data）
    /// </summary>
    public class IPInfos
    {
        /// <summary>
        /// IP地址
        /// </summary>
        [JsonProperty("ip")]
        public string Ip { get; set; }

        /// <summary>
        /// IP所在地
        /// </summary>
        [JsonProperty("location")]
        public string Location { get; set; }

        /// <summary>
        /// The name the bid-file tool's identification file reads (147).
        /// </summary>
        [JsonIgnore]
        public string IP { get { return Ip; } set { Ip = value; } }
    }
}
