/*
 * Holds one 定额子目 row of a priced bill item as plain strings and maps each string to a named XML
 * attribute for System.Xml.Serialization. Every property passes straight through to its backing
 * field, so no value is parsed, checked or computed. Whatever text is set, including an empty
 * string, is written out unchanged, and a null value leaves its attribute out. When a
 * PriceMeasureBill is serialized, each entry of its PriceDEList is written as one of these under
 * the element name 定额子目.
 */
using System.Xml.Serialization;

namespace WELRITEC.BillProject.ExcelModel
{
    /// <summary>
    /// No constructor is declared, so the implicit public parameterless one is what lets
    /// XmlSerializer create instances when reading XML; every field starts as null.
    /// </summary>
    public class PriceDEBill
    {
        /// <summary>
		/// 序号
		/// </summary>
		private string orderNumber;

        /// <summary>
        /// 项目编码
        /// </summary>
		private string code;

        /// <summary>
        /// 项目名称
        /// </summary>
		private string name;

        /// <summary>
        /// 内容
        /// </summary>
		private string content;
        /// <summary>
        /// 项目特征
        /// </summary>
        private string feature;

        /// <summary>
        /// 项目单位
        /// </summary>
        private string unit;

        /// <summary>
        /// 工程量
        /// </summary>
        private string quantity;

        /// <summary>
        /// 单价
        /// </summary>
        private string price;

        /// <summary>
        /// 合价
        /// </summary>
        private string total;
        /// <summary>
        /// 人工费
        /// </summary>
        private string labour;

        /// <summary>
        /// 材料费
        /// </summary>
        private string material;

        /// <summary>
        /// 机械费
        /// </summary>
        private string equiment;

        /// <summary>
        /// 管理费
        /// </summary>
        private string manage;

        /// <summary>
        /// 暂估价
        /// </summary>
        private string estimate;

        /// <summary>
        /// 其它费
        /// </summary>
        private string other;

        /// <summary>
        /// 利润
        /// </summary>
        private string profit;

        /// <summary>
        /// The string in each XmlAttribute is the attribute name in the XML. Renaming the C#
        /// property keeps the format, but editing the string changes it; e.g. OrderNumber = "3" is
        /// written as 序号="3". The names must stay unique within the class, because XmlSerializer
        /// rejects a type that maps two members to the same attribute name.
        /// </summary>
        [XmlAttribute("序号")]
        public string OrderNumber
        {
            get { return orderNumber; }
            set { orderNumber = value; }
        }
        [XmlAttribute("编码")]
        public string Code
        {
            get { return code; }
            set { code = value; }
        }
        [XmlAttribute("名称")]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// Some XML names differ from the field comments: Content is written as 工作内容, Price as 综合单价
        /// and Total as 综合合价, so match existing XML by these strings, not by the comments.
        /// </summary>
        [XmlAttribute("工作内容")]
        public string Content
        {
            get { return content; }
            set { content = value; }
        }
        [XmlAttribute("项目特征")]
        public string Feature
        {
            get { return feature; }
            set { feature = value; }
        }
        [XmlAttribute("计量单位")]
        public string Unit
        {
            get { return unit; }
            set { unit = value; }
        }
        [XmlAttribute("工程量")]
        public string Quantity
        {
            get { return quantity; }
            set { quantity = value; }
        }
        /// <summary>
        /// Price and Total are separate stored strings, and nothing here derives Total from Price
        /// and Quantity, so whoever fills the row must set both.
        /// </summary>
        [XmlAttribute("综合单价")]
        public string Price
        {
            get { return price; }
            set { price = value; }
        }
        [XmlAttribute("综合合价")]
        public string Total
        {
            get { return total; }
            set { total = value; }
        }
        [XmlAttribute("人工费")]
        public string Labour
        {
            get { return labour; }
            set { labour = value; }
        }
        [XmlAttribute("材料费")]
        public string Material
        {
            get { return material; }
            set { material = value; }
        }
        [XmlAttribute("机械费")]
        public string Equiment
        {
            get { return equiment; }
            set { equiment = value; }
        }
        [XmlAttribute("管理费")]
        public string Manage
        {
            get { return manage; }
            set { manage = value; }
        }
        [XmlAttribute("暂估价")]
        public string Estimate
        {
            get { return estimate; }
            set { estimate = value; }
        }
        [XmlAttribute("其它费")]
        public string Other
        {
            get { return other; }
            set { other = value; }
        }
        [XmlAttribute("利润")]
        public string Profit
        {
            get { return profit; }
            set { profit = value; }
        }
    }
}
