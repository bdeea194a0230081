/*
 * Maps one row of the exception list from JSON through Newtonsoft JsonProperty names and adds two
 * read-only labels that are computed from the stored codes on each read. AuditStatusDesc turns the
 * audit status code into its Chinese label, and NewProcurementMethodDesc does the same for the new
 * procurement method. Neither stores anything, so a change to AuditStatus or NewProcurementMethod
 * changes its label at once. Order has no JsonProperty attribute, so it keeps its own name.
 */
using WELRITEC.JsonHelper;
using Newtonsoft.Json;

namespace WELRITEC.ProjectManageService.Model
{
    /// <summary>
    /// 异常列表实体类
    /// </summary>
    public class GetExceptionListVo
    {
        /// <summary>
        /// 序号
        /// </summary>
        public int Order { get; set; }

        /// <summary>
        /// 审核状态
        /// ProBid_ArtificialAuditstatus  "00":待审核 "01":审核通过 "02":审核不通过
        /// </summary>
        [JsonProperty("auditStatus")]
        public string AuditStatus { get; set; }

        /// <summary>
        /// Falls back to "草稿" (draft) rather than an empty string, so a null AuditStatus or any
        /// code outside "00" to "02", such as "03", is shown as a draft.
        /// </summary>
        public string AuditStatusDesc
        {
            get
            {
                switch (AuditStatus)
                {
                    case "00":
                        return "待审核";
                    case "01":
                        return "审核通过";
                    case "02":
                        return "审核不通过";
                    default:
                        return "草稿";
                }
            }
        }

        /// <summary>
        /// 保存时间
        /// </summary>
        [JsonProperty("createTime")]
        public string CreateTime { get; set; }

        /// <summary>
        /// 异常ID
        /// </summary>
        [JsonProperty("exceptionId")]
        public string ExceptionId { get; set; }

        /// <summary>
        /// 新采购方式
        /// ProBid_BiddingType: "02":竞争性谈判 "04":单一来源
        /// </summary>
        [JsonProperty("newProcurementMethod")]
        public string NewProcurementMethod { get; set; }

        /// <summary>
        /// Only "02" and "04" get a label; any other code, for example "01", and null give an empty
        /// string.
        /// </summary>
        public string NewProcurementMethodDesc
        {
            get
            {
                switch (NewProcurementMethod)
                {
                    case "02":
                        return "竞争性谈判";
                    case "04":
                        return "单一来源";
                    default:
                        return string.Empty;
                }

            }
        }

        /// <summary>
        /// 标段工程名称
        /// </summary>
        [JsonProperty("packName")]
        public string PackName { get; set; }

        /// <summary>
        /// 标段编号
        /// </summary>
        [JsonProperty("packNo")]
        public string PackNo { get; set; }

        /// <summary>
        /// 使用状态
        /// ProBid_Usestatus: "00":草稿 "01":有效 "02":作废
        /// </summary>
        [JsonProperty("useStatus")]
        public string UseStatus { get; set; }
    }

   
}
