/*
 * Reuses every field of the rebidding record view as the save payload and adds the isSubmit flag.
 */
using Newtonsoft.Json;

namespace WELRITEC.ProjectManageService.Model
{
    public class SaveRebiddingRecordDto : GetRebiddingRecordInfoByRebiddingRecordIdVo
    {

        /// <summary>
        /// 是否提交（0提交1保存）
        /// </summary>
        [JsonProperty("isSubmit")]
        public string IsSubmit { get; set; }
    }
}
