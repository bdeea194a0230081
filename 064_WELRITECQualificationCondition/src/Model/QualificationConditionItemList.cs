using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.QualificationCondition.Model
{
    /// <summary>
    /// 资格条件列表：素材或范本目录下的 QualificationCondition.xml（根元素 conditions）。
    /// </summary>
    [XmlRoot("conditions")]
    public class QualificationConditionItemList
    {
        public const string FileName = "QualificationCondition.xml";

        private List<QualificationConditionItem> itemList = new List<QualificationConditionItem>();

        [XmlElement("condition")]
        public List<QualificationConditionItem> ItemList
        {
            get { return itemList; }
            set { itemList = value; }
        }
    }

    /// <summary>
    /// 一条资格条件：内容与资格类型（"00" 通用资格条件，其它为专用资格条件）。
    /// </summary>
    [XmlType("condition")]
    public class QualificationConditionItem
    {
        [XmlElement("id")]
        public string Id { get; set; }

        /// <summary>
        /// 序号：列表中的位置，打开列表时重新编排，不保存。
        /// </summary>
        [XmlIgnore]
        public int Index { get; set; }

        [XmlElement("content")]
        public string Content { get; set; }

        [XmlElement("qualificationType")]
        public string QualificationType { get; set; }

        /// <summary>
        /// 本次新增的条件项（未保存过）。
        /// </summary>
        [XmlIgnore]
        public bool IsNew { get; set; }
    }
}
