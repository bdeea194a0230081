/*
 * Holds two JSON shapes. One is a supplier's confirmation of the opening result, whose
 * ConfirmStatus code is turned into a label on each read. The other is an uploaded attachment
 * record carrying file id, path, upload mode and status.
 */
using Newtonsoft.Json;


namespace WELRITEC.BidOpeningService.Model
{
    public class QueryBidOpeningResultOfConfirmSupplierVo
    {
        /// <summary>
        /// 确认状态
        /// 00 未确认
        /// 01 确认
        /// 02 质疑
        /// 03 超时未确认
        /// </summary>
        [JsonProperty("confirmStatus")]
        public string ConfirmStatus { get; set; }

        /// <summary>
        /// Label for ConfirmStatus: "00" 未确认, "01" 确认, "02" 质疑, "03" 超时未确认; null or an unknown code
        /// gives an empty string. It has no setter, so JSON never fills it.
        /// </summary>
        public string ConfirmStatusDesc
        {
            get
            {
                switch (this.ConfirmStatus)
                {
                    case "00":
                        return "未确认";
                    case "01":
                        return "确认";
                    case "02":
                        return "质疑";
                    case "03":
                        return "超时未确认";
                    default:
                        return "";
                }
            }
        }
        /// <summary>
        /// 确认时间
        /// </summary>
        [JsonProperty("confirmTime")]
        public string ConfirmTime { get; set; }
        /// <summary>
        /// 组织机构名称
        /// </summary>
        [JsonProperty("organizationName")]
        public string OrganizationName { get; set; }
        /// <summary>
        /// 供应商ID
        /// </summary>
        [JsonProperty("organizationId")]
        public string OrganizationId { get; set; }
    }

    /// <summary>
    /// One uploaded file; every field, including Path, Mode, Status and CreateTime, comes from the
    /// service as a plain string with no conversion.
    /// </summary>
    public class Attachments
    {
        /// <summary>
        /// 文件ID
        /// </summary>
        [JsonProperty("fileId")]
        public string FileId { get; set; }
        /// <summary>
        /// 材料盒名称
        /// </summary>
        [JsonProperty("title")]
        public string Title { get; set; }
        /// <summary>
        /// 文件扩展名
        /// </summary>
        [JsonProperty("extend")]
        public string Extend { get; set; }
        /// <summary>
        /// 文件类型
        /// </summary>
        [JsonProperty("fileType")]
        public string FileType { get; set; }
        /// <summary>
        /// 业务ID
        /// </summary>
        [JsonProperty("bizId")]
        public string BizId { get; set; }
        /// <summary>
        /// 上传时间
        /// </summary>
        [JsonProperty("createTime")]
        public string CreateTime { get; set; }
        /// <summary>
        /// 文件路径
        /// </summary>
        [JsonProperty("path")]
        public string Path { get; set; }
        /// <summary>
        /// 文件上传方式（随机码）
        /// </summary>
        [JsonProperty("mode")]
        public string Mode { get; set; }
        /// <summary>
        /// 文件上传的状态
        /// </summary>
        [JsonProperty("status")]
        public string Status { get; set; }
        /// <summary>
        /// The only member here without a JsonProperty name; Newtonsoft maps it as LocalFileName,
        /// so a payload that lacks it leaves it null.
        /// </summary>
        public string LocalFileName { get; set; }

    }
}
