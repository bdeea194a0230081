/*
 * Carries the identifiers that describe the client that produced a file: the bid manager's
 * version, serials for disk, mainboard, network card and CPU, the machine UUID, the file's author,
 * an IP address and an internal network IP. Each value is a string serialized as a child element
 * under its camel-case name. Nothing here reads hardware or checks formats; whatever fills the
 * object supplies the values, and the backing-field properties and the auto-properties serialize
 * the same way.
 */
using System.Xml.Serialization;

namespace WELRITEC.BaseModel
{
    /// <summary>
    /// 标识信息，里面包含的信息确定了客户端
    /// </summary>
    public class IdentificationInfo
    {
        private string bidManagerVersion;
        /// <summary>
        /// 标文管理器的版本
        /// </summary>
        [XmlElement("bidManagerVersion")]
        public string BidManagerVersion
        {
            get
            {
                return bidManagerVersion;
            }
            set
            {
                bidManagerVersion = value;
            }
        }

        /// <summary>
        /// Like every member here it starts null, so an element missing from the XML leaves it null
        /// after deserialization.
        /// </summary>
        private string harddiskId;
        /// <summary>
        /// 硬盘序列号
        /// </summary>
        [XmlElement("harddiskId")]
        public string HarddiskId
        {
            get
            {
                return harddiskId;
            }
            set
            {
                harddiskId = value;
            }
        }

        private string mainboardId;
        /// <summary>
        /// 主板序列号
        /// </summary>
        [XmlElement("mainboardId")]
        public string MainboardId
        {
            get
            {
                return mainboardId;
            }
            set
            {
                mainboardId = value;
            }
        }

        private string networkCardId;
        /// <summary>
        /// 网卡标识。包括品牌、型号等信息
        /// </summary>
        [XmlElement("networkCardId")]
        public string NetworkCardId
        {
            get
            {
                return networkCardId;
            }
            set
            {
                networkCardId = value;
            }
        }

        private string cpuId;
        /// <summary>
        /// CPU Id
        /// </summary>
        [XmlElement("cpuId")]
        public string CpuId
        {
            get
            {
                return cpuId;
            }
            set
            {
                cpuId = value;
            }
        }

        /// <summary>
        /// 计算机UUID
        /// </summary>
        [XmlElement("computerUUID")]
        public string ComputerUUID { get; set; }

        /// <summary>
        /// 投标文件作者
        /// </summary>
        [XmlElement("fileAuthor")]
        public string FileAuthor { get; set; }

        /// <summary>
        /// IP地址
        /// </summary>
        [XmlElement("ipAddress")]
        public string IpAddress { get; set; }

        /// <summary>
        /// 内网IP
        /// </summary>
        [XmlElement("networkIP")]
        public string NetworkIP { get; set; }
    }
}
