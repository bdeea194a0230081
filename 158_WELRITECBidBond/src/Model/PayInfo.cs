/*
 * Holds the response of the pay-order call in CreateBailFeePayOrder: a bank order number and a web
 * payment URL, mapped to orderNo and webPayUrl in both JSON and XML.
 */
namespace WELRITEC.BidBond.Model
{
    using Newtonsoft.Json;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// 支付信息
    /// </summary>
    internal class PayInfo
    {
        /// <summary>
        /// 银行平台业务流水号
        /// </summary>
        [JsonProperty("orderNo")]
        [XmlElement("orderNo")]
        public string OrderNo { get; set; }

        [JsonProperty("webPayUrl")]
        [XmlElement("webPayUrl")]
        public string WebPayUrl { get; set; }
    }
}
