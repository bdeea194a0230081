/*
 * One deviation band inside a CdeviateItemList. It holds the direction relative to the average
 * price, a starting point, a unit, a step direction, a step value and a score, all kept as strings
 * that default to "". Nothing here converts them, so IsHighDeviate holds whatever text the XML
 * supplies, not a bool.
 */
namespace WELRITEC.BaseModel.EvaluationFactors
{
    public class CdeviateItem
    {
        private string _isHighDeviate = "";
        /// <summary>
        /// 是否高于均价 true 高于均价 false 低于均价        
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "isHighDeviate")]
        public string IsHighDeviate
        {
            get { return _isHighDeviate; }
            set { _isHighDeviate = value; }
        }

        private string _deviateRateStart = "";
        /// <summary>
        /// 偏离幅度开始点
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "deviateRateStart")]
        public string DeviateRateStart
        {
            get { return _deviateRateStart; }
            set { _deviateRateStart = value; }
        }

        private string _deviatePercentUnit = "";
        /// <summary>
        /// 偏离比率单位
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "deviatePercentUnit")]
        public string DeviatePercentUnit
        {
            get { return _deviatePercentUnit; }
            set { _deviatePercentUnit = value; }
        }

        /// <summary>
        /// Uses the single-digit codes 0 and 1, unlike the two-digit codes such as "00" in other
        /// classes of this model.
        /// </summary>
        private string _addOrReduceType = "";
        /// <summary>
        /// 递增类型 0 递增 1 递减
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "addOrReduceType")]
        public string AddOrReduceType
        {
            get { return _addOrReduceType; }
            set { _addOrReduceType = value; }
        }

        /// <summary>
        /// The property is named DdeviatePercentValue while the XML element is deviatePercentValue.
        /// Code must use the property name, and XML must use the element name.
        /// </summary>
        private string _deviatePercentValue = "";
        /// <summary>
        /// 偏离比率值
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "deviatePercentValue")]
        public string DdeviatePercentValue
        {
            get { return _deviatePercentValue; }
            set { _deviatePercentValue = value; }
        }

        private string _defaultScore = "";
        /// <summary>
        /// 默认分数 什么情况下得多少分
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "defaultScore")]
        public string DefaultScore
        {
            get { return _defaultScore; }
            set { _defaultScore = value; }
        }
    }
}
