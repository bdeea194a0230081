using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.BidFileDataCheckV2.Model
{
    /// <summary>
    /// 数据检查项配置（Config\BidFileDataCheck.xml）：检查类型、序号和显示条件
    /// </summary>
    [XmlType("dataCheckItem")]
    public class DataCheckItem
    {
        [XmlAttribute("serialNumber")]
        public int SerialNumber { get; set; }

        /// <summary>
        /// 检查类型，对应检查控件的CheckType
        /// </summary>
        [XmlAttribute("checkType")]
        public string CheckType { get; set; }

        /// <summary>
        /// 显示条件组：任一组的条件全部满足时显示
        /// </summary>
        [XmlArray("displayConditionList")]
        public List<DataCheckDisplayCondition> DisplayConditionList { get; set; }
    }

    [XmlType("displayCondition")]
    public class DataCheckDisplayCondition
    {
        [XmlArray("conditions")]
        public List<DataCheckCondition> Conditions { get; set; }
    }

    [XmlType("condition")]
    public class DataCheckCondition
    {
        [XmlAttribute("id")]
        public string Id { get; set; }

        [XmlAttribute("value")]
        public string Value { get; set; }
    }
}
