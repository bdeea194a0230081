/*
 * Describes one configurable model of a device for XML mapping. It holds the model name, its tag
 * text, a value, the kind of control to show, and two lists of Condition entries: one for
 * conditions and one for selectable options.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows.Forms;
using Comm.Library.XML;

namespace WELRITEC.QualificationAutoReference.Model
{
    /// <summary>
    /// Conditions and Options share the Condition type but sit under separate conditions and
    /// options wrapper elements. Value is held as CData rather than as a plain string.
    /// </summary>
    [XmlType("modelConfigItem")]
    public class ModelConfigItem
    {
        /// <summary>
        /// 模型名称
        /// </summary>
        [XmlElement("modelName")]
        public string ModelName { get; set; }

        /// <summary>
        ///位号（如：H1.1.TOD1.1.AI01）模型名称
        /// </summary>
        [XmlElement("modelText")]
        public string ModelText { get; set; }

        /// <summary>
        /// 模型值
        /// </summary>
        [XmlElement("value")]
        public CData Value { get; set; }

        /// <summary>
        /// 控件类型
        /// </summary>
        [XmlElement("controlType")]
        public string ControlType { get; set; }

        /// <summary>
        /// 条件项
        /// </summary>
        [XmlArray("conditions")]
        public List<Condition> Conditions { get; set; }

        /// <summary>
        /// 选项
        /// </summary>
        [XmlArray("options")]
        public List<Condition> Options { get; set; }
    }
}
