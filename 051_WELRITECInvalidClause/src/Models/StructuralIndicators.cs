/*
 * Defines the XML models for rejection conditions: a bidRegulations list of item elements, each
 * with a name and a content. Index and id are not serialized, so they must be set after loading,
 * for example by the controller's renumbering.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.InvalidClause.Models
{
    /// <summary>
    /// 废标条件XmlItem
    /// </summary>
    [XmlType("item")]
    public class AbandonedConditionInfo
    {
        /// <summary>
        /// 条件序号
        /// </summary>
        [XmlIgnore]
        public int Index { get; set; }

        /// <summary>
        /// Excluded from serialization, so it is not read from or written to the XML.
        /// </summary>
        [XmlIgnore]
        public string id { get; set; }

        [XmlElement("name")]
        public string Name { get; set; }

        [XmlElement("content")]
        public string Content { get; set; }

        /// <summary>
        /// 名称与内容组合
        /// </summary>
        public string FullContent
        {
            // For example, name A with content B gives "[A]B". A null part adds nothing.
            get { return "[" + Name + "]" + Content; }
        }
    }

    /// <summary>
    /// 废标条件List
    /// </summary>
    [XmlType("bidRegulations")]
    public class AbandonedConditionInfoList
    {
        public const string XMlListRootName = "bidRegulations";

        /// <summary>
        /// Items are serialized as repeated item elements directly under the root.
        /// </summary>
        [XmlElement("item")]
        public List<AbandonedConditionInfo> ItemList
        {
            get { return _abandonedConditionInfoList; }
            set { _abandonedConditionInfoList = value; }
        }

        private List<AbandonedConditionInfo> _abandonedConditionInfoList = new List<AbandonedConditionInfo>();

        /// <summary>
        /// Static field, not a constant, so its value can be changed at run time.
        /// </summary>
        public static string AbandonedConditionFileName = "AbandonedCondition.xml";
    }
}
