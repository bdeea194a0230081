/*
 * Holds the order number and web payment address of a created fee payment order, filled from
 * either JSON or XML through the attributes on each property, under the element names orderNo and
 * webPayUrl.
 */
namespace WELRITEC.PlatformTransactionServiceFee.Model
{
    using System.Xml.Serialization;
    using Newtonsoft.Json;

    /// <summary>
    /// 支付订单信息
    /// </summary>
    internal class PayInfo
    {
        /// <summary>
        /// 订单号
        /// </summary>
        [JsonProperty("orderNo")]
        [XmlElement("orderNo")]
        public string OrderNo
        {
            get;
            set;
        }

        /// <summary>
        /// 网页支付地址
        /// </summary>
        [JsonProperty("webPayUrl")]
        [XmlElement("webPayUrl")]
        public string WebPayUrl
        {
            get;
            set;
        }
    }
}
