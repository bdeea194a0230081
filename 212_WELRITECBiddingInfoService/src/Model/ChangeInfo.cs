using Comm.Library;
using Newtonsoft.Json;

namespace WELRITEC.BiddingInfoService.Model
{
    /// <summary>
    /// 公告的一次变更（变更公告或澄清函）：公告详情 changeInfoList 的一项，带变更后的时间
    /// </summary>
    public class ChangeInfo
    {
        /// <summary>
        /// 变更公告（澄清函）的公告ID
        /// </summary>
        [JsonProperty("changedBulletinId")]
        public string ChangedBulletinId { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }

        /// <summary>
        /// 11 变更公告，01 澄清函
        /// </summary>
        [JsonProperty("contentType")]
        public string ContentType { get; set; }

        /// <summary>
        /// 是否变更了公告内容（01 是）
        /// </summary>
        [JsonProperty("hasContentChange")]
        public string HasContentChange { get; set; }

        [JsonProperty("changeBulletinPublishTime")]
        public string ChangeBulletinPublishTime { get; set; }

        [JsonProperty("tenderDocumentReceiveEndTime")]
        public string TenderDocumentReceiveEndTime { get; set; }

        [JsonProperty("submitEndTime")]
        public string SubmitEndTime { get; set; }

        [JsonProperty("openBidStartTime")]
        public string OpenBidStartTime { get; set; }

        [JsonProperty("priceBidOpeningTime")]
        public string PriceBidOpeningTime { get; set; }

        [JsonIgnore]
        public string TenderDocumentReceiveEndTimeWithoutSecond { get { return DateTimeConvert.ToMinutes(TenderDocumentReceiveEndTime); } }

        [JsonIgnore]
        public string SubmitEndTimeWithoutSecond { get { return DateTimeConvert.ToMinutes(SubmitEndTime); } }

        [JsonIgnore]
        public string OpenBidStartTimeWithoutSecond { get { return DateTimeConvert.ToMinutes(OpenBidStartTime); } }

        [JsonIgnore]
        public string PriceBidOpeningTimeWithoutSecond { get { return DateTimeConvert.ToMinutes(PriceBidOpeningTime); } }
    }
}
