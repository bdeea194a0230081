/*
 * Holds one tender-document sale record for a pack, bound from JSON as strings: fees, the receive
 * window, receive and sale method codes, and the receive address. The one derived value is the
 * receive end time, which is reformatted for display from the raw string each time it is read.
 */
using Newtonsoft.Json;
using System;

namespace WELRITEC.ProjectManageService.Model
{
    public class TenderRecord
    {
        /// <summary>
        /// 业务标段主键
        /// </summary>
        [JsonProperty("bizId")]
        public string BizId { get; set; }

        /// <summary>
        /// 标书Id
        /// </summary>
        [JsonProperty("documentPriceId")]
        public string DocumentPriceId { get; set; }

        /// <summary>
        /// 标包编号
        /// </summary>
        [JsonProperty("packNo")]
        public string PackNo { get; set; }

        /// <summary>
        /// 标包名称
        /// </summary>
        [JsonProperty("packName")]
        public string PackName { get; set; }

        /// <summary>
        /// 招标文件费用
        /// </summary>
        [JsonProperty("totalPay")]
        public string TotalPay { get; set; }

        /// <summary>
        /// 总共费用
        /// </summary>
        [JsonProperty("totalPrice")]
        public string TotalPrice { get; set; }

        /// <summary>
        /// 领取开始时间
        /// </summary>
        [JsonProperty("tenderDocumentReceiveStartTime")]
        public string TenderDocumentReceiveStartTime { get; set; }

        /// <summary>
        /// 领取结束时间
        /// </summary>
        [JsonProperty("tenderDocumentReceiveEndTime")]
        public string tenderDocumentReceiveEndTime { get; set; }

        /// <summary>
        /// 领取结束时间
        /// </summary>
        public string TenderDocumentReceiveEndTime
        {
            // This getter has no setter, so incoming JSON fills only the raw lowercase property
            // above it.
            get
            {
                // Null or empty gives an empty string without parsing. Otherwise
                // Convert.ToDateTime parses the value with the current culture, and the result is
                // written as year-month-day plus 24-hour hours and minutes. Any seconds are
                // dropped, so a time like 21:05:59 comes out as 21:05. A non-empty string that
                // cannot be parsed makes Convert.ToDateTime throw a FormatException on read.
                if (!string.IsNullOrEmpty(tenderDocumentReceiveEndTime))
                    return Convert.ToDateTime(tenderDocumentReceiveEndTime).ToString("yyyy-MM-dd HH:mm");
                else
                    return string.Empty;
            }
        }

        /// <summary>
        /// 获取方式//获取地点二 00 网上 01 现场 02 邮寄
        /// </summary>
        [JsonProperty("tenderDocumentReceiveMethod")]
        public string TenderDocumentReceiveMethod { get; set; }

        /// <summary>
        /// 投标客户是否已领取招标文件
        /// </summary>
        [JsonProperty("isReceiveTenderDocumentPrice")]
        public string IsReceiveTenderDocumentPrice { get; set; }

        /// <summary>
        /// 出售方式
        /// </summary>
        [JsonProperty("tenderDocumentSaleMethod")]
        public string TenderDocumentSaleMethod { get; set; }

        /// <summary>
        /// 出售方式
        /// </summary>
        [JsonProperty("tenderDocumentSaleMethodChange")]
        public string TenderDocumentSaleMethodChange { get; set; }

        /// <summary>
        /// 领取地点Code
        /// </summary>
        [JsonProperty("tenderDocumentReceiveAddressCode")]
        public string TenderDocumentReceiveAddressCode { get; set; }

        /// <summary>
        /// 领取地点
        /// </summary>
        [JsonProperty("tenderDocumentReceiveAddress")]
        public string TenderDocumentReceiveAddress { get; set; }

        /// <summary>
        /// 领取详细地点
        /// </summary>
        [JsonProperty("tenderDocumentReceiveDetailAddress")]
        public string TenderDocumentReceiveDetailAddress { get; set; }

        /// <summary>
        /// This is read as a plain string under this key; this class parses no structure from it.
        /// </summary>
        [JsonProperty("tenderDocumentPriceInfoVo")]
        public string TenderDocumentPriceInfoVo { get; set; }

        /// <summary>
        /// This is also kept as an unparsed string, separate from TotalPay and TotalPrice.
        /// </summary>
        [JsonProperty("documentPrice")]
        public string DocumentPrice { get; set; }
    }
}
