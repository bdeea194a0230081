/*
 * A single match rule, read from the plugin config XML as a condition element. ModelName names a
 * BidFileIndexItem property, and CompareWay is one of Equal, UnEqual, StartsWith or UnStartsWith.
 * Value is compared with the property value after both are lower-cased.
 */
using System.Xml.Serialization;

namespace WELRITEC.EditorHelper.Model
{
    [XmlType("condition")]
    public class Condition
    {
        /// <summary>
        /// 用于匹配的字段名
        /// </summary>
        [XmlAttribute("modelName")]
        public string ModelName { get; set; }

        /// <summary>
        /// 对比方式
        /// </summary>
        [XmlAttribute("compareWay")]
        public string CompareWay  { get; set; }

        /// <summary>
        /// 对比的值
        /// </summary>
        [XmlAttribute("value")]
        public string Value { get; set; }
        }
}
