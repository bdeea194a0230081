/*
 * Holds the band list. Each CdeviateItem is written as a repeated deviateItem element directly
 * inside the parent, and the list starts null.
 */
using System.Collections.Generic;
namespace WELRITEC.BaseModel.EvaluationFactors
{
    /// <summary>
    /// 评价计算方法
    /// </summary>
    public class CdeviateItemList
    {
        private List<CdeviateItem> _deviateItem = null;
        /// <summary>
        /// 评价计算方法的集合
        /// </summary>        
        [System.Xml.Serialization.XmlElement(ElementName = "deviateItem")]
        public List<CdeviateItem> DeviateItem
        {
            get { return _deviateItem; }
            set { _deviateItem = value; }
        }
    }
}
