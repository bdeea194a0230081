/*
 * Holds one measure line described by amount and rate, together with its TotalDEBill sub-rows, for
 * XmlSerializer. Its own attributes match TotalDEBill's exactly, and TotalDEList is written as
 * repeated 定额子目 children. Unlike PriceMeasureBill it has no XmlType, so as a serialization root or
 * an unnamed list item it takes the class name TotalMeasureBill.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.BillProject.ExcelModel
{
    public class TotalMeasureBill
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
        /// 金额
        /// </summary>
        private string moneyAmount;
        /// <summary>
        /// 费率
        /// </summary>
        private string rate;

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
        /// 定额子目
        /// </summary>
        private List<TotalDEBill> totalDEList;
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
        [XmlAttribute("金额")]
        public string MoneyAmount
        {
            get { return moneyAmount; }
            set { moneyAmount = value; }
        }
        [XmlAttribute("费率")]
        public string Rate
        {
            get { return rate; }
            set { rate = value; }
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
        /// <summary>
        /// This uses the same 定额子目 element name as PriceMeasureBill but holds TotalDEBill rows, so
        /// how a row is read depends on which class is being deserialized, not on the element name.
        /// A null list writes no children.
        /// </summary>
        [XmlElement("定额子目")]
        public List<TotalDEBill> TotalDEList
        {
            get { return totalDEList; }
            set { totalDEList = value; }
        }
    }
}
