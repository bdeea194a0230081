/*
 * Holds one CA type entry, read from or written to XML under the element name ca, with its name,
 * id, file name, class type, certificate update URL and driver name.
 */
using System.Xml.Serialization;

namespace CA.Helper.Model
{
    // CA类型配置信息
    [XmlType("ca")]
    public class CATypeInfo
    {
        [XmlElement("name")]
        public string Name { get; set; }

        [XmlElement("id")]
        public string Id { get; set; }

        [XmlElement("fileName")]
        public string FileName { get; set; }

        [XmlElement("classType")]
        public string ClassType { get; set; }

        [XmlElement("updateCertUrl")]
        public string UpdateCertUrl { get; set; }

        [XmlElement("driverName")]
        public string DriverName { get; set; }
    }
}
