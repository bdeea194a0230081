using System.Xml.Serialization;

namespace CA.Interface
{
    /// <summary>
    /// Element names must match CASetting.xml exactly, or deserialization leaves properties null.
    /// </summary>
    [XmlType("caSetting")]
    public class CASetting
    {
        /// <summary>
        /// Only the value "01" changes behavior; anything else keeps the default path.
        /// </summary>
        [XmlElement("referencePathType")]
        public string ReferencePathType { get; set; }
    }
}
