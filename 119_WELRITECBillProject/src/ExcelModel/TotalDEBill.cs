/*
 * Holds one 定额子目 row as used by TotalMeasureBill: order number, code, name, amount, rate and the
 * labour, material and machine cost parts, all as strings mapped to XML attributes.
 * TotalMeasureBill collects these rows in TotalDEList, written as 定额子目 children. No value is
 * parsed or derived, and MoneyAmount is stored as given rather than computed from Rate.
 */
using System.Xml.Serialization;

namespace WELRITEC.BillProject.ExcelModel
{
    public class TotalDEBill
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
        /// Unlike PriceDEBill, this row has 金额 and 费率 in place of quantity and unit price, and it
        /// has no 管理费, 暂估价, 其它费 or 利润 attributes.
        /// </summary>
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
    }
}
