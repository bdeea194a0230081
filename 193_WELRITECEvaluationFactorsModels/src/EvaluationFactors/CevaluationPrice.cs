/*
 * Evaluation base-price settings. The class inherits the public _basePricePoint field from
 * CBasePrice and adds BasePriceCategory, a string code that defaults to "" and is written as a
 * basePriceCategory element.
 */
namespace WELRITEC.BaseModel.EvaluationFactors
{
    /// <summary>
    /// 评标基准价
    /// 与类CBasePrice不同，本类该额外增加一个basePriceCategory类型
    /// </summary>
    public class CevaluationPrice : CBasePrice
    {

        private string _basePriceCategory = "";
        /// <summary>
        /// 基准价类型
        /// 当为"00"时，意味着计算工具就是采用其他框架页面的值
        /// 当为"01"时，意味着因为没有价格信息，采用回标解析工具的第一、二基准价计算方法
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "basePriceCategory")]
        public string BasePriceCategory
        {
            get { return _basePriceCategory; }
            set { _basePriceCategory = value; }
        }
    }
}
