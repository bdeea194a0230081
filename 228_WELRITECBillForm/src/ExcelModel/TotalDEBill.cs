/*
 * Represents one 定额子目 row under a TotalMeasureBill. Its sequence number, code, name, amount, rate
 * and labour, material and machinery costs are all strings written as XML attributes. It has the
 * same attributes as its parent row but no child list, so it is a leaf of that tree.
 */
namespace WELRITEC.BillForm.ExcelModel
{
    /// <summary>
    /// 定额子目属性
    /// </summary>
    public class TotalDEBill
    {

        #region 清单属性

        /// <summary>
        /// OrderNumber is a string, so any comparison of it is textual unless the caller parses it:
        /// "10" orders before "9".
        /// </summary>
        private string orderNumber;

        /// <summary>
        /// 序号
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("序号")]
        public string OrderNumber
        {
            get { return orderNumber; }
            set { orderNumber = value; }
        }

        private string code;

        /// <summary>
        /// 编码
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("编码")]
        public string Code
        {
            get { return code; }
            set { code = value; }
        }

        private string name;

        /// <summary>
        /// 名称
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("名称")]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// MoneyAmount is not derived from Rate or from the three cost parts. Each is set
        /// independently.
        /// </summary>
        private string moneyAmount;

        /// <summary>
        /// 金额
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("金额")]
        public string MoneyAmount
        {
            get { return moneyAmount; }
            set { moneyAmount = value; }
        }

        /// <summary>
        /// 费率
        /// </summary>
        string rate;
        /// <summary>
        /// Here the summary sits above the field and the XmlAttribute above the property. The
        /// attribute still sets the XML name 费率, and the field, having no modifier, is private.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("费率")]
        public string Rate
        {
            get { return rate; }
            set { rate = value; }
        }

        private string labour;

        /// <summary>
        /// 人工费
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("人工费")]
        public string Labour
        {
            get { return labour; }
            set { labour = value; }
        }

        private string material;

        /// <summary>
        /// 材料费
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("材料费")]
        public string Material
        {
            get { return material; }
            set { material = value; }
        }

        /// <summary>
        /// Equiment carries the 机械费 attribute. Because the attribute fixes the XML name, renaming
        /// the property would not change the file format.
        /// </summary>
        private string equiment;

        /// <summary>
        /// 机械费
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("机械费")]
        public string Equiment
        {
            get { return equiment; }
            set { equiment = value; }
        }

        #endregion

    }
}
