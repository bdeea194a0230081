/*
 * Flat XML record for one evaluation-content entry. Every value, including the sort number, is
 * kept as a string, and no property has a default. Unset values are therefore null, and
 * XmlSerializer leaves their elements out. Because Order is text, sorting it as a string puts "10"
 * before "9".
 */
namespace WELRITEC.EvaluationFactorsModels
{
    /// <summary>
    /// XML element names are case-sensitive. The sort number maps to an element named Order with a
    /// capital O, and the scoring-factor property keeps the lowercase name evalPointName.
    /// </summary>
    [System.Xml.Serialization.XmlType("evaluationContent")]
    public class EvaluationContent
    {

        /// <summary>
        /// 合同章节路径
        /// </summary>
        [System.Xml.Serialization.XmlElement("treePath")]
        public string TreePath { get; set; }

        /// <summary>
        /// 章节类型
        /// </summary>
        [System.Xml.Serialization.XmlElement("relChapterType")]
        public string RelChapterType { get; set; }

        /// <summary>
        /// 评审内容大类
        /// </summary>
        [System.Xml.Serialization.XmlElement("dataCategory")]
        public string DataCategory { get; set; }

        /// <summary>
        /// 评审内容编码
        /// </summary>
        [System.Xml.Serialization.XmlElement("dataCode")]
        public string DataCode { get; set; }

        /// <summary>
        /// 评审规则
        /// </summary>
        [System.Xml.Serialization.XmlElement("evalRule")]
        public string EvalRule { get; set; }

        /// <summary>
        /// 投标文件结构
        /// </summary>
        [System.Xml.Serialization.XmlElement("tenderStructName")]
        public string TenderStructName { get; set; }

        /// <summary>
        /// 评分因素
        /// </summary>
        [System.Xml.Serialization.XmlElement("evalPointName")]
        public string evalPointName { get; set; }
        /// <summary>
        /// 评审内容排序号
        /// </summary>
        [System.Xml.Serialization.XmlElement("Order")]
        public string Order { get; set; }

    }
}
