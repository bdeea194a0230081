/*
 * Describes one bidder's purchase of tender documents as read from JSON: payer unit and
 * department, amount, payment time and method, and attached files. The raw renderTime and payType
 * strings keep their JSON keys, while RenderTime and PayType expose display forms of them.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using WELRITEC.BaseModel;

namespace WELRITEC.PublicBiddingInfoService.Model
{
    public class BidDocPayInfo
    {
        public int Order { get; set; }
        /// <summary>
        /// 购买文件ID
        /// </summary>
        [JsonProperty("payId")]
        public string PayId { get; set; }
        /// <summary>
        /// 投标单位
        /// </summary>
        [JsonProperty("tendername")]
        public string Tendername { get; set; }
        /// <summary>
        /// 投标单位部门
        /// </summary>
        [JsonProperty("departname")]
        public string Departname { get; set; }
        /// <summary>
        /// 缴纳金额
        /// </summary>
        [JsonProperty("amount")]
        public string Amount { get; set; }
        /// <summary>
        /// 缴纳时间（已缴费时返回）
        /// </summary>
        [JsonProperty("renderTime")]
        public string renderTime { get; set; }
        /// <summary>
        /// 投标文件购买时间
        /// </summary>
        public string RenderTime {
            // Null or empty gives an empty string. Otherwise Convert.ToDateTime parses the value
            // with the current culture and reformats it to year-month-day with 24-hour time and
            // seconds. A non-empty value it cannot parse throws FormatException.
            get {
                return string.IsNullOrEmpty(renderTime)? "":Convert.ToDateTime(renderTime).ToString("yyyy-MM-dd HH:mm:ss");
            }
        }
        /// <summary>
        /// 电子缴费方式（05-线下缴费，06-线上缴费）
        /// </summary>
        [JsonProperty("payType")]
        public string payType { get; set; }
        /// <summary>
        /// 投标文件购买方式
        /// </summary>
        public string PayType {
            // Replaces "05" or "06" in payType with its label and returns it, as ApplyInfo.PayType
            // does; any other value is returned as is.
            get {
                switch (payType) {
                    case "05":
                        payType = "缴纳凭证";
                        break;
                    case "06":
                        payType = "在线支付";
                        break;
                }
                return payType;
            }
        }
        [JsonProperty("attachmentFileList")]
        public List<AttachmentFile> AttachmentFileList { get; set;}
    }
}
