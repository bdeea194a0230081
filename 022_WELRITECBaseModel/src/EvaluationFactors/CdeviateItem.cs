/*
 * Describes one deviation scoring item, a row in CdeviateItemList, with all six values kept as
 * strings that default to "". The fields give whether the deviation is high, its start point, its
 * unit, the add-or-reduce type, the range value and a default score. None of them is parsed or
 * checked here.
 */
using System.Xml.Serialization;

namespace WELRITEC.BaseModel.EvaluationFactors
{
  public class CdeviateItem
    {
        /// <summary>
        /// 是否高偏离
        /// </summary>
        private string _isHighDeviate = "";
        /// <summary>
        /// 偏离起始度
        /// </summary>
        private string _deviateRateStart = "";
        /// <summary>
        /// 偏离比例单位
        /// </summary>
        private string _deviatePercentUnit = "";
        /// <summary>
        /// 加减
        /// </summary>
        private string _addOrReduceType = "";
        /// <summary>
        /// 偏离范围
        /// </summary>
        private string _deviatePercentValue = "";
        /// <summary>
        /// 缺省分值
        /// </summary>
        private string _defaultScore = "";

        /// <summary>
        /// 是否高偏离
        /// </summary>
        [XmlElement(ElementName = "isHighDeviate")]
        public string IsHighDeviate
        {
            get { return _isHighDeviate; }
            set { _isHighDeviate = value; }
        }

        /// <summary>
        /// 偏离起始度
        /// </summary>
        [XmlElement(ElementName = "deviateRateStart")]
        public string DeviateRateStart
        {
            get { return _deviateRateStart; }
            set { _deviateRateStart = value; }
        }

        /// <summary>
        /// 偏离比例单位
        /// </summary>
        [XmlElement(ElementName = "deviatePercentUnit")]
        public string DeviatePercentUnit
        {
            get { return _deviatePercentUnit; }
            set { _deviatePercentUnit = value; }
        }

        /// <summary>
        /// 加减
        /// </summary>
        [XmlElement(ElementName = "addOrReduceType")]
        public string AddOrReduceType
        {
            get { return _addOrReduceType; }
            set { _addOrReduceType = value; }
        }

        /// <summary>
        /// 偏离范围
        /// </summary>
        [XmlElement(ElementName = "deviatePercentValue")]
        public string DdeviatePercentValue
        {
            get { return _deviatePercentValue; }
            set { _deviatePercentValue = value; }
        }

        /// <summary>
        /// 缺省分值
        /// </summary>
        [XmlElement(ElementName = "defaultScore")]
        public string DefaultScore
        {
            get { return _defaultScore; }
            set { _defaultScore = value; }
        }
    }
}
