using System.Xml.Serialization;
using Comm.Library.XML;

namespace WELRITEC.QualificationAutoReference.Model
{
    /// <summary>
    /// 引用条件：一个模型配置项的一个选项（autoReferenceItems.xml 的 options/conditions），
    /// 选中后即保存的条件（saveAutoReferenceItems.xml 的 condition）。
    /// ReferCondition 是比较方式（=、!=、&gt;、&lt;、&gt;=、&lt;=、"-" 区间、"||" 多选、"Top"、"NO" 不限），
    /// Value 是比较的值，DisplayText 是显示的文字，ControlType 是选项自己的控件（Interval、UcNumber）。
    /// </summary>
    [XmlType("condition")]
    public class Condition
    {
        [XmlElement("displayText")]
        public string DisplayText { get; set; }

        [XmlElement("referCondition")]
        public CData ReferCondition { get; set; }

        [XmlElement("value")]
        public CData Value { get; set; }

        [XmlElement("controlType")]
        public string ControlType { get; set; }
    }
}
