using System.Xml.Serialization;

using Newtonsoft.Json;

namespace WELRITEC.QRCodeService.Model
{
    /// <summary>
    /// 用户设备
    /// </summary>
    public class UserDevice
    {
        /// <summary>
        /// 设备更新时间
        /// </summary>
        [XmlElement("date")]
        [JsonProperty("date")]
        public string Date { get; set; }

        /// <summary>
        /// 设备名称
        /// </summary>
        [XmlElement("deviceName")]
        [JsonProperty("deviceName")]
        public string DeviceName { get; set; }

        /// <summary>
        /// 设备状态
        /// </summary>
        [XmlElement("deviceStatus")]
        [JsonProperty("deviceStatus")]
        public string DeviceStatus { get; set; }

        /// <summary>
        /// 设备id
        /// </summary>
        [XmlElement("id")]
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// 设备服务器的账号
        /// </summary>
        [XmlElement("msspId")]
        [JsonProperty("msspId")]
        public string MsspId { get; set; }

        /// <summary>
        /// 设备新的pin
        /// </summary>
        [XmlElement("newEncPin")]
        [JsonProperty("newEncPin")]
        public string NewEncPin { get; set; }

        /// <summary>
        /// 设备原始的pin
        /// </summary>
        [XmlElement("oldEncPin")]
        [JsonProperty("oldEncPin")]
        public string OldEncPin { get; set; }
    }
}
