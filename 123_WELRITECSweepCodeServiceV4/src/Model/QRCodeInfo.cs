/*
 * Carries the result of GetQRCodeContent: the QR code image as a Base64 string, plus the TId and
 * PId that later service calls take as keys. Each field has matching XML and JSON names.
 */
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace WELRITEC.SweepCodeServiceV4.Model
{
    public class QRCodeInfo
    {
        /// <summary>
        /// 二维码图片的Base64串
        /// </summary>
        [XmlElement("QRCodeImageBase64Str")]
        [JsonProperty("QRCodeImageBase64Str")]
        public string QRCodeImageBase64Str { get; set; }
        /// <summary>
        /// 任务的唯一ID
        /// </summary>
        [XmlElement("TId")]
        [JsonProperty("TId")]
        public string TId { get; set; }
        /// <summary>
        /// 任务的唯一ID
        /// </summary>
        [XmlElement("PId")]
        [JsonProperty("PId")]
        public string PId { get; set; }


    }
}
