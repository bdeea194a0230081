using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.OCRHelper
{
    /// <summary>
    /// Root of controlInfo.xml, deserialized under the root name "controlInfo"; each entry maps one
    /// main control to the child fields it fills.
    /// </summary>
    public class ControlInfo
    {
        /// <summary>
        /// 源控件集合
        /// </summary>
        [XmlArray("sourceControlList")]
        public List<SourceControl> SourceControlList { get; set; }
    }

    /// <summary>
    /// 源控件
    /// </summary>
    [XmlType("sourceControl")]
    public class SourceControl
    {
        /// <summary>
        /// 主控件Id
        /// </summary>
        [XmlElement("mainControl")]
        public string MainControl { get; set; }

        /// <summary>
        /// 子控件集合
        /// </summary>
        [XmlArray("childControlList")]
        public List<ChildControl> ChildControlList { get; set; }
    }

    /// <summary>
    /// 子控件
    /// </summary>
    [XmlType("childControl")]
    public class ChildControl
    {
        /// <summary>
        /// 子控件Id
        /// </summary>
        [XmlElement("childControlId")]
        public string ChildControlId { get; set; }

        /// <summary>
        /// 模型属性Id
        /// </summary>
        [XmlElement("modelId")]
        public string ModelId { get; set; }
    }
}
