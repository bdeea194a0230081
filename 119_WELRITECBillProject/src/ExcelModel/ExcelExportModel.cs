/*
 * Defines three XML export containers: a unit summary, a material table and a special-fee table.
 * Each holds a list of line items that the serializer writes as repeated "子目" elements directly
 * under the container, with no wrapping list element.
 */
using System.Collections.Generic;

namespace WELRITEC.BillProject.ExcelModel
{
    /// <summary>
    /// 单位工程汇总表
    /// </summary>
    public class UnitSumary
    {
        /// <summary>
        /// Starts null until a caller assigns a list, so fill it before export.
        /// </summary>
        private List<UnitSumaryBill> unitSumList;
        /// <summary>
        /// 子目对象集合
        /// </summary>
        [System.Xml.Serialization.XmlElement("子目")]
        public List<UnitSumaryBill> UnitSumList
        {
            get { return unitSumList; }
            set { unitSumList = value; }
        }
    }
    /// <summary>
    /// 材料表实体类
    /// </summary>
    public class ZBR
    {
        /// <summary>
        /// Starts null like the summary list, and its items are written with the same "子目" element
        /// name.
        /// </summary>
        private List<ZBRbill> materialList;
        /// <summary>
        /// 子目对象集合
        /// </summary>
        [System.Xml.Serialization.XmlElement("子目")]
        public List<ZBRbill> MaterialList
        {
            get { return materialList; }
            set { materialList = value; }
        }
    }
    /// <summary>
    /// 专项费用表
    /// </summary>
    public class ZLMoneyForOther
    {
        /// <summary>
        /// The four string fields below are written as XML attributes of the fee-table element.
        /// Because they are strings, the amount is written exactly as given, with no number
        /// formatting.
        /// </summary>
        private string orderNumber;
        /// <summary>
        /// 序号
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("序号")]
        public string OrderNumber
        {
            get { return orderNumber; }
            set { orderNumber = value; }
        }
        private string unit;
        /// <summary>
        /// 计量单位
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("计量单位")]
        public string Unit
        {
            get { return unit; }
            set { unit = value; }
        }
        private string moneyAmount;
        /// <summary>
        /// 金额
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("金额")]
        public string MoneyAmount
        {
            get { return moneyAmount; }
            set { moneyAmount = value; }
        }
        private string remark;
        /// <summary>
        /// 备注
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("备注")]
        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }
        /// <summary>
        /// Its items follow the four attributes as child "子目" elements.
        /// </summary>
        private List<ZLMoneyBill> projectForZLList;
        /// <summary>
        /// 子目对象集合
        /// </summary>
        [System.Xml.Serialization.XmlElement("子目")]
        public List<ZLMoneyBill> ProjectForZLList
        {
            get { return projectForZLList; }
            set { projectForZLList = value; }
        }
    }
}
