/*
 * Holds one device entry as mapped to XML: its device name, device type and list of model
 * configuration items, each under a fixed element name.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace WELRITEC.QualificationAutoReference.Model
{
    /// <summary>
    /// The element name autoReferenceItem is also used by SaveAutoReferenceItem, so both map the
    /// same tag.
    /// </summary>
    [XmlType("autoReferenceItem")]
    public class AutoReferenceItem
    {
        /// <summary>
        /// 设备名称
        /// </summary>
        [XmlElement("eqName")]
        public string EqName { get; set; }

        /// <summary>
        /// 设备型号
        /// </summary>
        [XmlElement("eqType")]
        public string EqType { get; set; }

        /// <summary>
        /// 设备模型配置项
        /// </summary>
        [XmlArray("modelConfigItems")]
        public List<ModelConfigItem> ModelConfigItems { get; set; }

    }
}
