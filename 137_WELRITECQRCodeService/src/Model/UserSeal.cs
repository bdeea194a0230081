/*
 * Holds one seal from the seal-list reply. GetSealList deserializes the userSealList array into a
 * list of these objects. The XmlElement and JsonProperty attributes map each property to a
 * lowercase key, so a JSON item with "caid" fills CaId. The explicit backing fields and the
 * auto-properties behave the same way.
 */
using System.Xml.Serialization;

using Newtonsoft.Json;

namespace WELRITEC.QRCodeService.Model
{
    /// <summary>
    /// 用户印章
    /// </summary>
    public class UserSeal
    {
        /// <summary>
        /// 印章名称
        /// </summary>
        [XmlElement("sealName")]
        [JsonProperty("sealName")]
        public string SealName
        {
            get { return _sealName; }
            set { _sealName = value; }
        }

        /// <summary>
        /// 印章缩略图
        /// </summary>
        [XmlElement("sealImg")]
        [JsonProperty("sealImg")]
        public string SealImg
        {
            get { return _sealImg; }
            set { _sealImg = value; }
        }

        /// <summary>
        /// 其他图片
        /// </summary>
        [XmlElement("sealBelong")]
        [JsonProperty("sealBelong")]
        public string SealBelong
        {
            get { return _sealBelong; }
            set { _sealBelong = value; }
        }

        /// <summary>
        /// These fields back SealName, SealImg and SealBelong. They hold whatever the setters or
        /// the deserializer assign.
        /// </summary>
        private string _sealName;
        private string _sealImg;
        private string _sealBelong;

        /// <summary>
        /// 印章持有人ID
        /// </summary>
        [XmlElement("userId")]
        [JsonProperty("userId")]
        public string UserId { get; set; }

        /// <summary>
        /// 印章关联的caid
        /// </summary>
        [XmlElement("caid")]
        [JsonProperty("caid")]
        public string CaId { get; set; }
    }
}
