using Newtonsoft.Json;

namespace WELRITEC.ProjectManageService.Model
{
    /// <summary>
    /// 标书递交渠道
    /// </summary>
    public class BidDocumentSubmitChannel
    {
        /// <summary>
        /// 渠道 00 现场 01 邮寄
        /// </summary>
        [JsonProperty("bidDocumentSubmitChannel")]
        public string SubmitChannel { get; set; }

        /// <summary>
        /// 业务项目主键
        /// </summary>
        [JsonProperty("bizId")]
        public string BulletinId { get; set; }
    }
}
