using Newtonsoft.Json;

namespace WELRITEC.ProjectService.Model
{
    /// <summary>
    /// 投标文件澄清要求
    /// </summary>
    public class TenderBidClarifyInfo
    {
        /// <summary>
        /// ID
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// 澄清编号
        /// </summary>
        [JsonProperty("code")]
        public string Code { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        [JsonProperty("title")]
        public string Title { get; set; }

        /// <summary>
        /// 内容
        /// </summary>
        [JsonProperty("content")]
        public string Content { get; set; }

        /// <summary>
        /// 分标编号
        /// </summary>
        [JsonProperty("packCode")]
        public string PackCode { get; set; }

        /// <summary>
        /// 澄清类型 00/01
        /// </summary>
        [JsonProperty("clarifyType")]
        public string ClarifyType { get; set; }

        /// <summary>
        /// 发出时间
        /// </summary>
        [JsonProperty("creationTime")]
        public string CreationTime { get; set; }

        /// <summary>
        /// 回复截止时间 yyyy-MM-dd HH:mm:ss
        /// </summary>
        [JsonProperty("lastAnswerTime")]
        public string LastAnswerTime { get; set; }

        /// <summary>
        /// 附件名称
        /// </summary>
        [JsonProperty("attachmentName")]
        public string AttachmentName { get; set; }

        /// <summary>
        /// 附件地址
        /// </summary>
        [JsonProperty("attachmentUrl")]
        public string AttachmentUrl { get; set; }

        /// <summary>
        /// 回复状态 00：未回复
        /// </summary>
        [JsonProperty("recoveryStatus")]
        public string RecoveryStatus { get; set; }

        /// <summary>
        /// 回复附件名称
        /// </summary>
        [JsonProperty("recoveryAttachmentName")]
        public string RecoveryAttachmentName { get; set; }

        /// <summary>
        /// 回复附件地址
        /// </summary>
        [JsonProperty("recoveryAttachmentUrl")]
        public string RecoveryAttachmentUrl { get; set; }
    }
}
