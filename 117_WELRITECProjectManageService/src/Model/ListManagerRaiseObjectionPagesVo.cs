/*
 * Models one row of a manager's paged objection list. Every JSON field arrives as a string. Four
 * read-only properties reformat fields for display: the creation time is reparsed to minute
 * precision, and the mode, receipt and status codes become Chinese labels. Each derived value is
 * recomputed from the current raw field on every read, so changing the raw field changes its label
 * at once.
 */
using Newtonsoft.Json;
using System;

namespace WELRITEC.ProjectManageService.Model
{
    public class ListManagerRaiseObjectionPagesVo
    {
        /// <summary>
        /// Order has no JsonProperty attribute and nothing here sets it; it stays 0 until assigned.
        /// </summary>
        public int Order { get; set; }

        /// <summary>
        /// 异议ID
        /// </summary>
        [JsonProperty("objectionId")]
        public string ObjectionId { get; set; }

        /// <summary>
        /// 项目编号
        /// </summary>
        [JsonProperty("tenderNo")]
        public string TenderNo { get; set; }

        /// <summary>
        /// 项目名称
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
                // A null or empty CreateTime returns null, not an empty string, and parsing is
                // skipped.
                if (string.IsNullOrEmpty(this.CreateTime))
                {
                    return null;
                }
                // Convert.ToDateTime parses with the current culture and throws FormatException on
                // text it cannot read. The yyyy-MM-dd HH:mm pattern drops seconds, so a time of
                // 09:05:59 prints as 09:05.
                return Convert.ToDateTime(this.CreateTime).ToString("yyyy-MM-dd HH:mm");
            }
        }

        /// <summary>
        /// 被授权联系人电话
        /// </summary>
        [JsonProperty("grantauthPersonPhone")]
        public string GrantauthPersonPhone { get; set; }

        /// <summary>
        /// 提出异议方式
        /// </summary>
        [JsonProperty("objectionMode")]
        public string ObjectionMode { get; set; }

        /// <summary>
        /// 提出异议方式
        /// </summary>
        public string ObjectionModeDesc
        {
            get
            {
                // Only 00, an objection, and 01, a complaint, are recognised; any other value
                // gives an empty string.
                switch (this.ObjectionMode)
                {
                    case "00": return "异议";
                    case "01": return "投诉";
                    default: return String.Empty;
                }
            }
        }

        /// <summary>
        /// 异议/投诉书编号
        /// </summary>
        [JsonProperty("objectionNo")]
        public string ObjectionNo { get; set; }

        /// <summary>
        /// 异议/投诉问题类型
        /// </summary>
        [JsonProperty("objectionType")]
        public string ObjectionType { get; set; }

        /// <summary>
        /// 文件包名称s
        /// </summary>
        [JsonProperty("packNames")]
        public string PackNames { get; set; }

        /// <summary>
        /// 文件包编号s
        /// </summary>
        [JsonProperty("packNos")]
        public string PackNos { get; set; }

        /// <summary>
        /// 供应商接受处理意见/附件(受理，不受理)
        /// </summary>
        [JsonProperty("receiptStatus")]
        public string ReceiptStatus { get; set; }

        /// <summary>
        /// 供应商接受处理意见/附件(受理，不受理)
        /// </summary>
        public string ReceiptStatusDesc
        {
            get
            {
                // Receipt codes start at 01: 01 is accepted and 02 not accepted. 00, null or any
                // other value gives an empty string.
                switch (this.ReceiptStatus)
                {
                    case "01": return "受理";
                    case "02": return "不受理";
                    default: return String.Empty;
                }
            }
        }

        /// <summary>
        /// 供应商名称
        /// </summary>
        [JsonProperty("supplierName")]
        public string SupplierName { get; set; }

        /// <summary>
        /// 状态(0.待受理 1.已受理待审核 2.受理待审核未通过 3.已审核待回复 4.已回复 5.已结束)
        /// </summary>
        [JsonProperty("useStatus")]
        public string UseStatus { get; set; }

        /// <summary>
        /// 状态(0.待受理 1.已受理待审核 2.受理待审核未通过 3.已审核待回复 4.已回复 5.已结束)
        /// </summary>
        public string UseStatusDesc
        {
            get
            {
                // Maps 00 to 05 to six processing states, worded as approval steps: pending
                // acceptance, accepted awaiting approval, approval failed, approved awaiting
                // reply, replied and closed. Any other value, null included, yields an empty
                // string.
                switch (this.UseStatus)
                {
                    case "00": return "待受理";
                    case "01": return "已受理待审批";
                    case "02": return "审批未通过";
                    case "03": return "已审批待回复";
                    case "04": return "已回复";
                    case "05": return "已结束";
                    default: return String.Empty;
                }
            }
        }
    }
}
