/**
 * 描述：评分类投票信息
 * 
 * 基本格式为：
 * <voteModel>
 *     <option>反对</option>
 *     <memo></memo>
 * </voteModel>
 * 
 **/

namespace WELRITEC.EvaluationFactorsModels
{
    /// <summary>
    /// Option holds the chosen vote text as a free string. Nothing restricts it to a fixed set of
    /// values.
    /// </summary>
    [System.Xml.Serialization.XmlType("voteModel")]
    public class EvalVoteModel
    {
        /// <summary>
        /// 条件类型
        /// </summary>
        [System.Xml.Serialization.XmlElement("option")]
        public string Option { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [System.Xml.Serialization.XmlElement("memo")]
        public string Memo { get; set; }
    }

}
