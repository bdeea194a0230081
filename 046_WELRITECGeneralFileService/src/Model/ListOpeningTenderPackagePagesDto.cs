/*
 * Carries the query conditions for paging through bid-package opening records, serialized by
 * Newtonsoft under the camelCase names set in each JsonProperty attribute.
 */
using Newtonsoft.Json;

namespace WELRITEC.GeneralFileService.Model
{
    /// <summary>
    /// 获取开标确认信息Dto
    /// </summary>
    public class ListOpeningTenderPackagePagesDto
    {
        /// <summary>
        /// 标包开标对象列表模糊查询条件
        /// </summary>
        [JsonProperty("isSatisfyThreeBidder")]
        public string IsSatisfyThreeBidder { get; set; }

        /// <summary>
        /// 标包开标对象列表模糊查询条件
        /// </summary>
        [JsonProperty("openBidStartTime")]
        public string OpenBidStartTime { get; set; }

        /// <summary>
        /// 标包开标对象列表模糊查询条件
        /// </summary>
        [JsonProperty("openStageType")]
        public string OpenStageType { get; set; }

        /// <summary>
        /// Requested page number. As an int it is 0 when never set, not null like the string
        /// fields.
        /// </summary>
        [JsonProperty("pageNo")]
        public int PageNo { get; set; }

        /// <summary>
        /// Rows per page. Like PageNo, it defaults to 0 if the caller does not set it.
        /// </summary>
        [JsonProperty("pageSize")]
        public int PageSize { get; set; }

        /// <summary>
        /// 标包开标对象列表模糊查询条件
        /// </summary>
        [JsonProperty("stageIds")]
        public string StageIds { get; set; }

        /// <summary>
        /// 标包开标对象列表模糊查询条件
        /// </summary>
        [JsonProperty("bidDocumentDecryptionMethod")]
        public string BidDocumentDecryptionMethod { get; set; }
    }
}
