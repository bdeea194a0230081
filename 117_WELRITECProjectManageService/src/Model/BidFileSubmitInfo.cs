using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace WELRITEC.ProjectManageService.Model
{
    /// <summary>
    /// 投标文件递交公共实体类
    /// </summary>
    public class BidFileSubmitInfo
    {
        /// <summary>
        /// 招标项目主键
        /// </summary>
        [JsonProperty("tenderId")]
        public string TenderId { get; set; }

        /// <summary>
        /// 业务项目主键
        /// </summary>
        [JsonProperty("bizId")]
        public string BulletinId { get; set; }

        /// <summary>
        /// 渠道 00 现场 01 邮寄
        /// </summary>
        [JsonProperty("bidDocumentSubmitChannel")]
        public string BidDocumentSubmitChannel { get; set; }

        /// <summary>
        /// 接收答疑截至时间（过滤用）
        /// </summary>
        [JsonProperty("acceptAnsweringQuestionsEndTime")]
        public string AcceptAnsweringQuestionsEndTime { get; set; }

        /// <summary>
        /// 例外情况截至时间（递交截至时间）（过滤用）
        /// </summary>
        [JsonProperty("submitEndTime")]
        public string SubmitEndTime { get; set; }

        /// <summary>
        /// 标书递交地点Code
        /// </summary>
        [JsonProperty("bidDocumentSubmitAddressCode")]
        public string BidDocumentSubmitAddressCode { get; set; }

        /// <summary>
        /// 标书递交地点
        /// </summary>
        [JsonProperty("bidDocumentSubmitAddress")]
        public string BidDocumentSubmitAddress { get; set; }

        /// <summary>
        /// 标书递交详细地点
        /// </summary>
        [JsonProperty("bidDocumentSubmitDetailAddress")]
        public string BidDocumentSubmitDetailAddress { get; set; }

        /// <summary>
        /// 请求来源
        /// </summary>
        [JsonProperty("requestSource")]
        public string RequestSource { get; set; }
    }
}
