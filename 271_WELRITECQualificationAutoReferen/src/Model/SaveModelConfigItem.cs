/*
 * Variant of ModelConfigItem that keeps the name, tag text, value and control type, but replaces
 * the conditions and options lists with a single condition element.
 */
using System.Xml.Serialization;
using System.Windows.Forms;
using Comm.Library.XML;

namespace WELRITEC.QualificationAutoReference.Model
{
    /// <summary>
    /// A null Condition is left out of the serialized XML, because XmlSerializer writes no element
    /// for a null reference property by default.
    /// </summary>
    [XmlType("modelConfigItem")]
    public class SaveModelConfigItem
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
        [XmlElement("condition")]
        public Condition Condition { get; set; }
    }
}
