/*
 * Holds dispersion scoring settings as four XML string elements, each defaulting to "" so that a
 * missing element reads as empty. The supplier count and the two percentage values are stored as
 * written, without parsing, so a value such as "50" or "50%" is kept verbatim.
 */
using System.Xml.Serialization;

namespace WELRITEC.BaseModel.EvaluationFactors
{
  public class Cdispersion
    {
        /// <summary>
        /// 供应商数量
        /// </summary>
        private string _supplierNum = "";
        /// <summary>
        /// 最高的前一半供应商占比
        /// </summary>
        private string _higherSecondPercent = "";
        /// <summary>
        /// 不足两家供应商
        /// </summary>
        private string _lessThanSecondPercent = "";
        /// <summary>
        /// 分值
        /// </summary>
        private string _score = "";

        /// <summary>
        /// 供应商数量
        /// </summary>
        [XmlElement(ElementName = "supplierNum")]
        public string SupplierNum
        {
            get { return _supplierNum; }
            set { _supplierNum = value; }
        }

        /// <summary>
        /// 最高的前一半供应商占比
        /// </summary>
        [XmlElement(ElementName = "higherSecondPercent")]
        public string HigherSecondPercent
        {
            get { return _higherSecondPercent; }
            set { _higherSecondPercent = value; }
        }

        /// <summary>
        /// 不足两家供应商
        /// </summary>
        [XmlElement(ElementName = "lessThanSecondPercent")]
        public string LessThanSecondPercent
        {
            // LessThanSecondPercent is a separate setting from HigherSecondPercent; this class
            // keeps no rule linking the two.
            get { return _lessThanSecondPercent; }
            set { _lessThanSecondPercent = value; }
        }

        /// <summary>
        /// 分值
        /// </summary>
        [XmlElement(ElementName = "score")]
        public string Score
        {
            get { return _score; }
            set { _score = value; }
        }
    }
}
