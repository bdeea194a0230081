/*
 * Holds document-fee payment details from JSON and exposes the raw codes as display labels through
 * read-only properties.
 */
using Newtonsoft.Json;

namespace WELRITEC.ProjectManageService.Model
{
    /// <summary>
    /// 招标文件订单支付信息
    /// </summary>
    public class QueryPayDetailVo
    {
        /// <summary>
        /// 是否过邮
        /// </summary>
        [JsonProperty("isPostInvoice")]
        private string isPostInvoice;

        /// <summary>
        /// 是否过邮
        /// </summary>
        public string IsPostInvoice
        {
            get
            {
                // The private field still receives the "isPostInvoice" value because its
                // JsonProperty attribute opts it in. Only "01" gives 是; any other value, null
                // included, gives 否.
                if (isPostInvoice == "01")
                    return "是";
                else
                    return "否";
            }
        }

        /// <summary>
        /// 支付方式 00 易宝支付  01 支付宝 02中金 04 微信支付
        /// </summary>
        [JsonProperty("payMode")]
        public string payMode { get; set; }

        /// <summary>
        /// 支付方式 00 易宝支付  01 支付宝 02中金 04 微信支付
        /// </summary>
        public string PayMode
        {
            get
            {
                // Four codes have labels and there is no "03" case, so "03", like any unknown or
                // null code, returns an empty string.
                switch (payMode)
                {
                    case "00":
                        return "易宝支付";
                    case "01":
                        return "支付宝";
                    case "02":
                        return "中金";
                    case "04":
                        return "微信支付";
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// 支付金额
        /// </summary>
        [JsonProperty("payPrice")]
        public string PayPrice { get; set; }
    }
}
