using Newtonsoft.Json;

namespace WELRITEC.SweepCodeServiceV4.Model
{
    /// <summary>
    /// Hash值信息模型
    /// </summary>
    public class hashCodeInfo
    {
        /// <summary>
        /// 唯一的Key
        /// </summary>
        [JsonProperty("signKey")]
        public string SignKey { get; set; }
        /// <summary>
        /// 被签名验签的原文串(Base64)
        /// </summary>
        [JsonProperty("signOriVal")]
        public string SignOriVal { get; set; }
        /// <summary>
        /// 签名值(Base64)(前置机填写)
        /// </summary>
        [JsonProperty("signatureValue")]
        public string SignatureValue { get; set; }
        
    }
}
