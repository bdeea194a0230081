/*
 * Holds one tax entry as four strings (code, rate, type, description) that map to XML elements,
 * plus a read-only label that joins them for display.
 */
using System.Xml.Serialization;
namespace WELRITEC.GoodsPrice
{
    [XmlType("taxForSapModel")]
    public class TaxForSapModel
    {
        /// <summary>
        /// 显示的内容为整个对象的完整信息
        /// </summary>
        [XmlElement("showValue")]
        public string ShowValue
        {
            get
            {
                // The placeholder is returned only when all four values are null or empty. If any
                // one of them is set, the joined form is used instead.
                if (string.IsNullOrEmpty(this.TaxNumberValue) && string.IsNullOrEmpty(this.TaxRateValue) && string.IsNullOrEmpty(this.TaxTypeValue) && string.IsNullOrEmpty(this.TaxDescValue))
                {
                    return "请选择税率税码";
                }
                else
                {
                    // Null or empty parts still keep their separators. For example, a rate of "13"
                    // alone gives "-13--".
                    return this.TaxNumberValue + "-" + this.TaxRateValue + "-" + this.TaxTypeValue + "-" + this.TaxDescValue;
                }
            }
        }

        /// <summary>
        /// 对应SAP的税码
        /// </summary>
        [XmlElement("taxNumberValue")]
        public string TaxNumberValue { get; set; }

        /// <summary>
        /// 对应SAP税率
        /// </summary>
        [XmlElement("taxRateValue")]
        public string TaxRateValue { get; set; }

        /// <summary>
        /// 对应SAP税种
        /// </summary>
        [XmlElement("taxTypeValue")]
        public string TaxTypeValue { get; set; }

        /// <summary>
        /// 对应SAP描述
        /// </summary>
        [XmlElement("taxDescValue")]
        public string TaxDescValue { get; set; }
    }
}
