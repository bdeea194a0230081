/*
 * Describes a QR code the service hands back: the image as Base64 text plus the ids used to poll
 * or continue the interaction. GetQRCodeContent, GetLoginQrcode and the other QR-code getters
 * return it. Two image fields exist under different wire names, QRCodeImageBase64Str and
 * qrcodeImageBase64, so a caller must check which one a reply filled.
 */
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace WELRITEC.SweepCodeServiceV3.Model
{
    /// <summary>
    /// 扫码信息
    /// </summary>
    public  class QRCodeInfo
    {
        /// <summary>
        /// 临时二维码流水号
        /// </summary>
        [XmlElement("QRCodeImageBase64Str")]
        [JsonProperty("QRCodeImageBase64Str")]
        public string QRCodeImageBase64Str
        {
            set;
            get;
        }

        /// <summary>
        /// 交互id
        /// </summary>
        [XmlElement("TId")]
        [JsonProperty("TId")]
        public string TId
        {
            get;
            set;
        }

        /// <summary>
        /// 交互类型（步骤）0：签名|1：认证|2：解密
        /// </summary>
        public string QRCodeType
        {
            // Has no XmlElement or JsonProperty attribute, so both serializers use the name
            // QRCodeType.
            set;

            get;
        }

        /// <summary>
        /// 交互信息
        /// </summary>
        [XmlElement("qrcodeImageBase64")]
        [JsonProperty("qrcodeImageBase64")]
        public string QRCodeImageBase64
        {
            get;
            set;
        }

        /// <summary>
        /// 去继续点此图片交互id
        /// </summary>
        [XmlElement("continueId")]
        [JsonProperty("continueId")]
        public string ContinueId
        {
            get;
            set;
        }

        /// <summary>
        /// 跳转的动作类型
        /// </summary>
        [XmlElement("actionType")]
        [JsonProperty("actionType")]
        public string ActionType
        {
            get;
            set;
        }


        /// <summary>
        /// 跳转的对应Id
        /// </summary>
        [XmlElement("actionId")]
        [JsonProperty("actionId")]
        public string ActionId
        {
            // ActionId and ActionType form the pair taken as actionId and actionType by
            // GetScanStatus, GetEncryptCert and GetDecryptUser.
            get;
            set;
        }
    }
}
