using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.BaseModel
{
    /// <summary>
    /// 结构化自动取值（StuctAutoValue.xml）：资质章节为评审指标自动填写的值
    /// </summary>
    [XmlRoot("stuctAutoValues")]
    public class StuctAutoValues
    {
        /// <summary>
        /// 取值有变更，评议项尚未按新值保存
        /// </summary>
        public bool IsChange { get; set; }

        [XmlElement("stuctAutoValue")]
        public List<StuctAutoValue> StuctAutoValueList { get; set; } = new List<StuctAutoValue>();
    }

    /// <summary>
    /// 一个章节类型（RelChapterType）为一个单位（CompanyName）取到的值
    /// </summary>
    public class StuctAutoValue
    {
        public string RelChapterType { get; set; }

        public string CompanyName { get; set; }

        public int Count { get; set; }

        public string DataValue { get; set; }
    }
}
