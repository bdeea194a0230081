using Newtonsoft.Json;

namespace WELRITEC.ProjectManageService.Model
{
    /// <summary>
    /// The JSON field supplierName is bound to CreateUser, not to a property of its own name. Keep
    /// that mapping if either side is renamed.
    /// </summary>
    public class TenderRecordDetail
    {
        /// <summary>
        /// 序号
        /// </summary>
        [JsonProperty("order")]
        public int Order { get; set; }

        /// <summary>
        /// 供应商名称
        /// </summary>
        [JsonProperty("supplierName")]
        public string CreateUser { get; set; }

        /// <summary>
        /// 业主项目详情
        /// </summary>
        [JsonProperty("detailId")]
        public string DetailId { get; set; }

        /// <summary>
        /// 下载时间
        /// </summary>
        [JsonProperty("downloadTime")]
        public string DownloadTime { get; set; }

        /// <summary>
        /// 邮箱渠道商编码
        /// </summary>
        [JsonProperty("emailCode")]
        public string EmailCode { get; set; }

        /// <summary>
        /// 账单详情
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// 联系人
        /// </summary>
        [JsonProperty("linker")]
        public string Linker { get; set; }

        /// <summary>
        /// 联系人邮箱
        /// </summary>
        [JsonProperty("linkerEmail")]
        public string LinkerEmail { get; set; }

        /// <summary>
        /// 联系人电话
        /// </summary>
        [JsonProperty("linkerTel")]
        public string LinkerTel { get; set; }

        /// <summary>
        /// 支付状态 00 支付中 01 支付成功 02 支付失败
        /// </summary>
        [JsonProperty("payStatus")]
        public string payStatus { get; set; }

        /// <summary>
        /// 支付状态 00 支付中 01 支付成功 02 支付失败
        /// </summary>
        public string PayStatus
        {
            // Display-only. The raw status arrives in payStatus and this value is derived from it
            // on every read.
            get
            {
                // Only "00", "01" and "02" are mapped. Null, empty or an unknown code gives
                // string.Empty, so callers cannot tell a missing status from an unknown one.
                switch (payStatus)
                {
                    case "00":
                        return "支付中";
                    case "01":
                        return "支付成功";
                    case "02":
                        return "支付失败";
                    default:
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// 收件地址
        /// </summary>
        [JsonProperty("postLinkerAddress")]
        public string PostLinkerAddress { get; set; }

        /// <summary>
        /// 阶段Id
        /// </summary>
        [JsonProperty("stageId")]
        public string StageId { get; set; }

        /// <summary>
        /// 供应商Id
        /// </summary>
        [JsonProperty("supplierId")]
        public string SupplierId { get; set; }
    }
}
