/*
 * Request body with a file qualification type, a tender number and paging values. PageNo and
 * PageSize are strings, so they go out as JSON strings rather than numbers.
 */
using Newtonsoft.Json;

namespace WELRITEC.BiddingService.Model
{
    public class GetToolUserDepartByUserIdsRoleIdsDto
    {
        [JsonProperty("fileQualificationType")]
        public string FileQualificationType { get; set; }
        [JsonProperty("pageNo")]
        public string PageNo { get; set; }
        [JsonProperty("pageSize")]
        public string PageSize { get; set; }
        [JsonProperty("tenderNoNumber")]
        public string TenderNoNumber { get; set; }

    }
}
