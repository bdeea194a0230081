/*
 * Models one priced bill line with its cost breakdown as string attributes, plus a list of
 * PriceDEBill sub-rows. Its attribute set repeats PriceDEBill's and adds Remark (备注). The two
 * classes share no base type, so a new cost column has to be added to each by hand. Values are
 * only stored and serialized; no amount is parsed or recomputed.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.BillProject.ExcelModel
{
    /// <summary>
    /// XmlType gives the class the XML type name 清单项目, which XmlSerializer uses as the element name
    /// when this class is the serialization root or an item in a collection that has no element
    /// name of its own. Changing it means XML using 清单项目 no longer matches on reading.
    /// </summary>
    [XmlType("清单项目")]
    public class PriceMeasureBill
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
        /// 定额子目
        /// </summary>
        private List<PriceDEBill> priceDEList;

        /// <summary>
        /// Each string is copied in and out as is; no total is recomputed from quantity and unit
        /// price, so Total stays whatever the caller set.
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
        /// <summary>
        /// Remark is an auto-property with no named backing field, unlike the rest, but it
        /// serializes the same way; it is null until set, so 备注 is omitted by default.
        /// </summary>
        [XmlAttribute("备注")]
        public string Remark
        {
            get;
            set;
        }
        [XmlAttribute("利润")]
        public string Profit
        {
            get { return profit; }
            set { profit = value; }
        }
        /// <summary>
        /// XmlElement on a list writes each PriceDEBill as a direct 定额子目 child with no wrapping
        /// element; e.g. two entries give two sibling 定额子目 elements inside this item, and a null
        /// list writes none.
        /// </summary>
        [XmlElement("定额子目")]
        public List<PriceDEBill> PriceDEList
        {
            // The getter returns the stored list itself, so once a list is set, callers can add
            // sub-rows to it in place.
            get { return priceDEList; }
            set { priceDEList = value; }
        }
    }
}
