/*
 * Brief summary of a tender document: creation time, pack numbers, file component id and title,
 * passed through from JSON as strings with no derived values.
 */
using Newtonsoft.Json;

namespace WELRITEC.ProjectManageService.Model
{
    public class TenderDocInfo
    {
        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty("createTime")]
        public string CreateTime { get; set; }

        /// <summary>
        /// 标段编号
        /// </summary>
        [JsonProperty("packNos")]
        public string PackNos { get; set; }

        /// <summary>
        /// 文件组件id
        /// </summary>
        [JsonProperty("procfileId")]
        public string ProcfileId { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        [JsonProperty("title")]
        public string Title { get; set; }
    }
}
