/*
 * Holds one tender record detail row, filled by Newtonsoft.Json from camelCase keys, and adds
 * read-only display properties that reformat the raw download time and turn the raw pay status
 * code into text.
 */
using Newtonsoft.Json;

namespace WELRITEC.BidService.Model
{
    /// <summary>
    /// The supplier name from the JSON key supplierName lands in CreateUser, not in a property
    /// named after the supplier.
    /// </summary>
    public class TenderRecordDetail
    {
        /// <summary>
        /// 序号
        /// </summary>
        [JsonProperty("order")]
        public int Order { get; set; }
        /// <summary>
        /// 供应商
        /// </summary>
        [JsonProperty("supplierName")]
        public string CreateUser { get; set; }
        /// <summary>
        /// id主键
        /// </summary>
        [JsonProperty("detailId")]
        public string DetailId { get; set; }

        /// <summary>
        /// Raw download time text as received; DownloadTime parses it with Convert.ToDateTime and
        /// shows it to the minute, dropping seconds, in 24-hour form, returns null when it is null
        /// or empty, and throws when the text cannot be parsed.
        /// </summary>
        [JsonProperty("downloadTime")]
        public string downloadTime { get; set; }
        /// <summary>
        /// 下载时间
        /// </summary>
        public string DownloadTime { get { if (!string.IsNullOrEmpty(downloadTime)) { return System.Convert.ToDateTime(downloadTime).ToString("yyyy-MM-dd HH:mm"); } else return null; } }

        /// <summary>
        /// 投标人邮箱code
        /// </summary>
        [JsonProperty("emailCode")]
        public string EmailCode { get; set; }
        /// <summary>
        /// 投标人Id
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }
        /// <summary>
        /// 联系人
        /// </summary>
        [JsonProperty("linker")]
        public string Linker { get; set; }
        /// <summary>
        /// 联系邮箱
        /// </summary>
        [JsonProperty("linkerEmail")]
        public string LinkerEmail { get; set; }
        /// <summary>
        /// 联系电话
        /// </summary>
        [JsonProperty("linkerTel")]
        public string LinkerTel { get; set; }
        /// <summary>
        /// 支付状态
        /// </summary>
        [JsonProperty("payStatus")]
        public string payStatus { get; set; }
        /// <summary>
        /// Display text for the raw payStatus code, which must match exactly: 00 is in progress, 01
        /// is success and 02 is failure.
        /// </summary>
        public string PayStatus
        {
            get
            {
                switch (payStatus)
                {
                    case "00":
                        return "支付中";
                    case "01":
                        return "支付成功";
                    case "02":
                        return "支付失败";
                    // Any other code, null included, gives an empty string rather than null.
                    default: return string.Empty;
                }
            }
        }
        /// <summary>
        /// 邮寄地址
        /// </summary>
        [JsonProperty("postLinkerAddress")]
        public string PostLinkerAddress { get; set; }
        /// <summary>
        /// 标段Id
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
