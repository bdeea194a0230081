/*
 * Models one tender document in preparation for a pack. It combines production, use and audit
 * codes with pack, stage and file ids, and BulletinId is read from the bizId key. UseStatusValue
 * derives a single status label by checking UseStatus first and consulting AuditStatus only for
 * submitted rows. BiddingFileName builds a file name from the first bidding attachment.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace WELRITEC.ProjectManageService.Model
{
    /// <summary>
    /// 招标文件制作
    /// </summary>
    public class TenderDocPackage
    {
        /// <summary>
        /// 制作状态
        /// </summary>
        [JsonProperty("makeStatus")]
        public string MakeStatus { get; set; }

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
        /// 标段编号
        /// </summary>
        [JsonProperty("packNos")]
        public string PackNos { get; set; }

        /// <summary>
        /// 组件ID
        /// </summary>
        [JsonProperty("procfileId")]
        public string ProcfileId { get; set; }

        /// <summary>
        /// 阶段Id
        /// </summary>
        [JsonProperty("stageIds")]
        public string StageIds { get; set; }

        /// <summary>
        /// 标段Id
        /// </summary>
        [JsonProperty("tenderId")]
        public string TenderId { get; set; }

        /// <summary>
        /// 使用状态(00-草稿；01-已提交；02-作废)
        /// </summary>
        [JsonProperty("useStatus")]
        public string UseStatus { get; set; }


        /// <summary>
        /// 公示Id
        /// </summary>
        [JsonProperty("bizId")]
        public string BulletinId { get; set; }

        /// <summary>
        /// 文件包Id
        /// </summary>
        [JsonProperty("packId")]
        public string PackId { get; set; }

        /// <summary>
        /// 文件包名称
        /// </summary>
        [JsonProperty("packName")]
        public string PackName { get; set; }

        /// <summary>
        /// 文件包编号
        /// </summary>
        [JsonProperty("packNo")]
        public string PackNo { get; set; }

        [JsonProperty("stageId")]
        public string StageId { get; set; }

        /// <summary>
        /// Order has no JsonProperty attribute and is not derived here.
        /// </summary>
        public int Order { get; set; }

        public string UseStatusValue
        {
            get
            {
                // UseStatus decides first: 00 is draft whatever the audit code, and 02 is void.
                // Only 01 looks at AuditStatus.
                if (this.UseStatus == "00")
                {
                    return "草稿";
                }
                else if (this.UseStatus == "01")
                {
                    // For a submitted row, 00 gives pending review, 01 approved and 02 rejected;
                    // UseStatus "01" with AuditStatus "02" yields 审核不通过.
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
                            // An unrecognised audit code returns null here, whereas an
                            // unrecognised UseStatus falls through to an empty string below.
                            return null;
                    }
                }
                else if (this.UseStatus == "02")
                {
                    return "作废";
                }
                else
                    return "";
            }
        }

        /// <summary>
        /// Neither attachment list has a JsonProperty attribute or an initializer, so both are null
        /// until assigned.
        /// </summary>
        public List<Attachments> AttachmentList { get; set; }

        public List<Attachments> BiddingFileList { get; set; }

        public string BiddingFileName
        {
            get
            {
                // A null list and an empty list both yield an empty string, and the check also
                // keeps the [0] access below from running on them.
                if (this.BiddingFileList != null && this.BiddingFileList.Count > 0)
                {
                    // Only the first attachment counts. Title "spec" with Extend "pdf" gives
                    // spec.pdf, and a null Extend prints as empty, giving "spec.".
                    return string.Format(@"{0}.{1}", this.BiddingFileList[0].Title, this.BiddingFileList[0].Extend);
                }
                else
                    return "";
            }
        }

    }
}
