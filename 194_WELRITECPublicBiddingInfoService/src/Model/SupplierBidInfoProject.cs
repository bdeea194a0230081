/*
 * Describes one supplier's bid on a pack as read from JSON, and provides display forms of the
 * submit type, bid status, file size and bid time. The status code and bid time arrive through
 * private members marked JsonProperty, which Newtonsoft.Json still fills. Callers therefore see
 * them only through the BidStatus and BidTime labels. The supplier name uses the capitalised key
 * SupplierName, unlike the other keys.
 */
using System;
using Newtonsoft.Json;
namespace WELRITEC.PublicBiddingInfoService.Model
{
    /// <summary>
    /// 供应商投标情况
    /// </summary>
    public class SupplierBidInfoProject
    {
        /// <summary>排序</summary>
        public int Order { get; set; }
        /// <summary>招标编号</summary>
        [JsonProperty("tenderNo")]
        public string TenderNo { get; set; }
        /// <summary>包编码</summary>
        [JsonProperty("packCode")]
        public string PackCode { get; set; }
        /// <summary> 说明：00申请投标；01确认投标；02撤标； </summary>
        [JsonProperty("isFinished")]
        private string IsFinished { get; set; }
        [JsonProperty("fileId")]
        private string FileId { get; set; }
        /// <summary>文件大小 </summary>
        [JsonProperty("fileSize")]
        public string fileSize { get; set; }
        /// <summary> 供应商名称</summary>
        [JsonProperty("SupplierName")]
        public string SupplierName { get; set; }
        /// <summary>投标文件编号 </summary>
        [JsonProperty("bidId")]
        public string BidId { get; set; }
        /// <summary>
        /// 投标时间
        /// </summary>
        [JsonProperty("bidTime")]
        private string bidTime { get; set; }
        /// <summary>
        /// 投标提交方式
        /// 01：网上投标，02：纸质投标
        /// </summary>
        [JsonProperty("bidSubmitType")]
        public string bidSubmitType { get; set; }

        /// <summary>
        /// 投标提交方式
        /// </summary>
        public string BidSubmitType
        {
            get
            {
                // Only "01" maps to 网上投标. Every other value, including "02" and null, returns an
                // empty string.
                if (bidSubmitType == "01")
                    return "网上投标";
                else
                    return "";
            }
        }
        public string BidStatus
        {
            get
            {
                // Reads the private code from isFinished. "00" gives 申请投标, "01" gives 确认投标 and
                // "02" gives 撤标. Anything else, null included, gives an empty string.
                if (IsFinished == "01")
                    return "确认投标";
                else if (IsFinished == "00")
                    return "申请投标";
                else if (IsFinished == "02")
                    return "撤标";
                else
                    return "";
            }
        }
        public string FileSize
        {
            get
            {
                // Null or empty text is shown as "0.00". Any other text, such as "1.5", is
                // returned exactly as received, without reformatting.
                if (string.IsNullOrEmpty(fileSize))
                    return "0.00";
                else
                    return fileSize;
            }
        }
        public string BidTime
        {
            get
            {
                // Parses the stored text with Convert.ToDateTime under the current culture and
                // rewrites it with a four-digit year and 24-hour time including seconds. Text that
                // cannot be parsed throws FormatException instead of returning an empty string.
                if (!string.IsNullOrEmpty(bidTime))
                    return Convert.ToDateTime(bidTime).ToString("yyyy-MM-dd HH:mm:ss");
                else
                    return "";
            }
        }
    }
}
