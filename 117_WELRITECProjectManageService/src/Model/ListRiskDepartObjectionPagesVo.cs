/*
 * Models one row of the risk department's paged objection list. It has nearly the same raw fields
 * as the manager list, but carries a title instead of supplier, phone, receipt and document-number
 * fields. Three read-only properties derive display text: the creation time at minute precision,
 * the objection mode label and the status label. The status labels come from a different table
 * than the manager list uses.
 */
using Newtonsoft.Json;
using System;

namespace WELRITEC.ProjectManageService.Model
{
    public class ListRiskDepartObjectionPagesVo
    {
        public int Order { get; set; }

        /// <summary>
        /// 异议Id
        /// </summary>
        [JsonProperty("objectionId")]
        public string ObjectionId { get; set; }

        /// <summary>
        /// 项目编号
        /// </summary>
        [JsonProperty("tenderNo")]
        public string TenderNo { get; set; }

        /// <summary>
        /// 项目名字
        /// </summary>
        [JsonProperty("tenderName")]
        public string TenderName { get; set; }

        /// <summary>
        /// 投诉类型
        /// </summary>
        [JsonProperty("complaintType")]
        public string ComplaintType { get; set; }

        /// <summary>
        /// 创建日期
        /// </summary>
        [JsonProperty("createTime")]
        public string CreateTime { get; set; }

        /// <summary>
        /// 创建日期
        /// </summary>
        public string CreateTimeFormat
        {
            get
            {
                // A null or empty CreateTime returns null without parsing.
                if (string.IsNullOrEmpty(this.CreateTime))
                {
                    return null;
                }
                // Any other text goes through Convert.ToDateTime under the current culture and
                // throws FormatException when it cannot be read. Seconds are dropped from the
                // output.
                return Convert.ToDateTime(this.CreateTime).ToString("yyyy-MM-dd HH:mm");
            }
        }

        /// <summary>
        /// 提出异议方式
        /// </summary>
        [JsonProperty("objectionMode")]
        public string ObjectionMode { get; set; }

        public string ObjectionModeDesc
        {
            get
            {
                // 00 gives objection and 01 complaint; every other value gives an empty string.
                switch (this.ObjectionMode)
                {
                    case "00": return "异议";
                    case "01": return "投诉";
                    default: return String.Empty;
                }
            }
        }

        /// <summary>
        /// 异议/投诉问题类型
        /// </summary>
        [JsonProperty("objectionType")]
        public string ObjectionType { get; set; }

        /// <summary>
        /// 文件包名称
        /// </summary>
        [JsonProperty("packNames")]
        public string PackNames { get; set; }

        /// <summary>
        /// 文件包编号
        /// </summary>
        [JsonProperty("packNos")]
        public string PackNos { get; set; }

        /// <summary>
        /// 异议/投诉书标题
        /// </summary>
        [JsonProperty("title")]
        public string Title { get; set; }

        /// <summary>
        /// 状态(0.待受理 1.已受理待审核 2.受理待审核未通过 3.已审核待回复 4.已回复 5.已结束)
        /// </summary>
        [JsonProperty("useStatus")]
        public string UseStatus { get; set; }

        /// <summary>
        /// 状态(0.保存 1.已提交 2.撤销 3.已回复 4.已结束 5.待审核)
        /// </summary>
        public string UseStatusDesc
        {
            get
            {
                // This table differs from the manager list: 00 saved, 01 submitted, 02 withdrawn,
                // 03 replied, 04 closed, 05 pending review. So the same UseStatus code reads
                // differently in the two list types, and unknown codes give an empty string.
                switch (this.UseStatus)
                {
                    case "00": return "保存";
                    case "01": return "已提交";
                    case "02": return "撤销";
                    case "03": return "已回复";
                    case "04": return "已结束";
                    case "05": return "待审核 ";
                    default: return String.Empty;
                }
            }
        }
    }
}
