using Newtonsoft.Json;

namespace WELRITEC.ProjectManageService.Model
{
    /// <summary>
    /// 招标文件递交渠道初始化信息Vo
    /// </summary>
    public class BidDocumentSubmitChannelInitInfo
    {
        /// <summary>
        /// 标书递交详细地点
        /// </summary>
        [JsonProperty("bidDocumentSubmitDetailAddress")]
        public string BidDocumentSubmitDetailAddress { get; set; }

        /// <summary>
        /// 获取方式
        /// </summary>
        [JsonProperty("receiveMethod")]
        public ReceiveMethod ReceiveMethod { get; set; }

        /// <summary>
        /// 招标文件递交渠道枚举
        /// </summary>
        [JsonProperty("bidFileSubmitMethod")]
        public ReceiveMethod BidFileSubmitMethod { get; set; }

    }
}
