/*
 * Represents one tender document row: ids for the tender, pack, stage and file component, the
 * price, the sale method, titles, and the use and audit codes, all as strings. AuditStatusValue
 * derives the review label from AuditStatus alone and ignores UseStatus, so a voided row still
 * shows its audit label. TenderDocPackage.UseStatusValue checks UseStatus first instead.
 */
using Newtonsoft.Json;

namespace WELRITEC.ProjectManageService.Model
{
    public class TenderDoc
    {
        /// <summary>
        /// Order has no JsonProperty attribute and stays 0 until assigned.
        /// </summary>
        public int Order { get; set; }

        /// <summary>
        /// 审核状态(0:待审核1:审核通过2:审核不通过)
        /// </summary>
        [JsonProperty("auditStatus")]
        public string AuditStatus { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty("createTime")]
        public string CreateTime { get; set; }

        /// <summary>
        /// 招标文件金额
        /// </summary>
        [JsonProperty("documentPrice")]
        public string DocumentPrice { get; set; }

        /// <summary>
        /// 文件资格类型(GG,SG,FSG)
        /// </summary>
        [JsonProperty("fileQualificationType")]
        public string FileQualificationType { get; set; }

        /// <summary>
        /// 文件id
        /// </summary>
        [JsonProperty("packId")]
        public string PackId { get; set; }

        /// <summary>
        /// 标段编号
        /// </summary>
        [JsonProperty("packNos")]
        public string PackNos { get; set; }

        /// <summary>
        /// 组件id
        /// </summary>
        [JsonProperty("procfileId")]
        public string ProcfileId { get; set; }

        /// <summary>
        /// 阶段Id
        /// </summary>
        [JsonProperty("stageId")]
        public string StageId { get; set; }

        /// <summary>
        /// 标书领取方式
        /// </summary>
        [JsonProperty("tenderDocumentSaleMethod")]
        public string TenderDocumentSaleMethod { get; set; }

        /// <summary>
        /// 标段Id
        /// </summary>
        [JsonProperty("tenderId")]
        public string TenderId { get; set; }

        /// <summary>
        /// 标段名称
        /// </summary>
        [JsonProperty("tenderName")]
        public string TenderName { get; set; }

        /// <summary>
        /// 标段编号
        /// </summary>
        [JsonProperty("tenderNo")]
        public string TenderNo { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        [JsonProperty("title")]
        public string Title { get; set; }

        /// <summary>
        /// 使用状态(00-草稿；01-已提交；02-作废)
        /// </summary>
        [JsonProperty("useStatus")]
        public string UseStatus { get; set; }

        public string AuditStatusValue
        {
            get
            {
                // Codes are two-digit strings: 00 maps to pending review, 01 to approved and 02 to
                // rejected; for example, AuditStatus "02" yields 审核不通过.
                switch (AuditStatus)
                {
                    //草稿，待审核，审核通过，审核不通过
                    case "00":
                        return "待审核";
                    case "01":
                        return "审核通过";
                    case "02":
                        return "审核不通过";
                    default:
                        // Draft has no code of its own: any unmatched value, null or empty
                        // included, lands here.
                        return "草稿";
                }
            }
        }
    }

}
