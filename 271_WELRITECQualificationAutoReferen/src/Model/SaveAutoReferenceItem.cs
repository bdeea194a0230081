/*
 * Mirrors AutoReferenceItem with the same autoReferenceItem, eqName, eqType and modelConfigItems
 * names, but its items are SaveModelConfigItem.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows.Forms;
using Comm.Library.XML;

namespace WELRITEC.QualificationAutoReference.Model
{
    /// <summary>
    /// Only the item type differs from AutoReferenceItem, so the XML keeps the same outer shape.
    /// </summary>
    [XmlType("autoReferenceItem")]
    public class SaveAutoReferenceItem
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
        public List<SaveModelConfigItem> ModelConfigItems { get; set; }

    }
}
