/*
 * Holds one 清单项目 row of the total-price measure table. Its sequence number, code, name, amount,
 * rate and labour, material and machinery costs are strings written as XML attributes. Its
 * TotalDEBill rows are written as nested 定额子目 elements. Nothing here checks that the row amount
 * matches its sub-rows.
 */
using System.Collections.Generic;

namespace WELRITEC.BillForm.ExcelModel
{
    /// <summary>
    /// 清单属性
    /// </summary>
    public class TotalMeasureBill
    {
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
        /// MoneyAmount and Rate are independent strings. No code here derives the amount from the
        /// rate or from the labour, material and machinery costs.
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
        /// This Rate field is declared private explicitly, while the one in TotalDEBill gets
        /// private access by default. Both map to 费率.
        /// </summary>
        private string rate;

        /// <summary>
        /// 费率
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

        /// <summary>
        /// Each TotalDEBill is written as a 定额子目 element directly under this row, in list order. A
        /// null list gives a row with attributes only.
        /// </summary>
        private List<TotalDEBill> totalDEList;

        /// <summary>
        /// 定额清单
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("定额子目")]
        public List<TotalDEBill> TotalDEList
        {
            get { return totalDEList; }
            set { totalDEList = value; }
        }
    }
}
