using Newtonsoft.Json;

namespace WELRITEC.GeneralFileService.Model
{
    /// <summary>
    /// 变更公告新增Dto
    /// </summary>
    public class ChangeBulletinInfoOfBiddingManagerVo
    {
        /// <summary>
        /// 变更书ID
        /// </summary>
        [JsonProperty("changeBulletinId")]
        public string ChangeBulletinId { get; set; }

        /// <summary>
        /// 是否变更时间
        /// </summary>
        [JsonProperty("isChangeTime")]
        public string IsChangeTime { get; set; }

        /// <summary>
        /// 变更内容
        /// </summary>
        [JsonProperty("changeContent")]
        public string ChangeContent { get; set; }

        /// <summary>
        /// 变更后的截止时间
        /// </summary>
        [JsonProperty("newAcceptAnsweringQuestionsEndTime")]
        public string NewAcceptAnsweringQuestionsEndTime { get; set; }

        /// <summary>
        /// 变更前经济标开启时间
        /// </summary>
        [JsonProperty("oldEconomicOpenBidStartTime")]
        public string OldEconomicOpenBidStartTime { get; set; }

        /// <summary>
        /// 变更后经济标开启时间
        /// </summary>
        [JsonProperty("newEconomicOpenBidStartTime")]
        public string NewEconomicOpenBidStartTime { get; set; }

        /// <summary>
        /// 变更前开标时间
        /// </summary>
        [JsonProperty("oldOpenBidStartTime")]
        public string OldOpenBidStartTime { get; set; }

        /// <summary>
        /// 变更后开标时间
        /// </summary>
        [JsonProperty("newOpenBidStartTime")]
        public string NewOpenBidStartTime { get; set; }

        /// <summary>
        /// 变更前技术标开启时间
        /// </summary>
        [JsonProperty("oldTechnicalOpenBidStartTime")]
        public string OldTechnicalOpenBidStartTime { get; set; }

        /// <summary>
        /// 变更后技术标开启时间
        /// </summary>
        [JsonProperty("newTechnicalOpenBidStartTime")]
        public string NewTechnicalOpenBidStartTime { get; set; }

        /// <summary>
        /// 变更前截止日期
        /// </summary>
        [JsonProperty("oldTenderDocumentReceiveEndTime")]
        public string OldTenderDocumentReceiveEndTime { get; set; }

        /// <summary>
        /// 变更后开始日期
        /// </summary>
        [JsonProperty("newTenderDocumentReceiveStartTime")]
        public string NewTenderDocumentReceiveStartTime { get; set; }

        /// <summary>
        /// 变更后截止日期
        /// </summary>
        [JsonProperty("newTenderDocumentReceiveEndTime")]
        public string NewTenderDocumentReceiveEndTime { get; set; }

        /// <summary>
        /// 变更前截止时间
        /// </summary>
        [JsonProperty("oldAcceptAnsweringQuestionsEndTime")]
        public string OldAcceptAnsweringQuestionsEndTime { get; set; }

        /// <summary>
        /// 当前时间
        /// </summary>
        [JsonProperty("relDate")]
        public string RelDate { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        [JsonProperty("bulletinTitle")]
        public string BulletinTitle { get; set; }
    }
}
