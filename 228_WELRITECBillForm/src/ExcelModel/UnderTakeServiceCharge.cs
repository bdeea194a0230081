/*
 * Describes the general-contractor service charge block. Its sequence number, unit, amount and
 * remark are string attributes, and its sub-items are kept in a list of
 * UnderTakeServiceChargeBill. No total is computed from the sub-items.
 */
using System.Collections.Generic;

namespace WELRITEC.BillForm.ExcelModel
{
    /// <summary>
    /// 总承包服务费
    /// </summary>
    public class UnderTakeServiceCharge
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

        /// <summary>
        /// Unit maps to 计量单位. This level has no Code or Name attribute, so OrderNumber is its only
        /// identifying value.
        /// </summary>
        private string unit;

        /// <summary>
        /// 计量单位
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("计量单位")]
        public string Unit
        {
            get { return unit; }
            set { unit = value; }
        }

        /// <summary>
        /// MoneyAmount is stored as assigned. It is not summed from the sub-item amounts.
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

        private string remark;

        /// <summary>
        /// 备注
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("备注")]
        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }

        /// <summary>
        /// Unlike every other member of this class, this property is internal, so only code in the
        /// same assembly can read or set it.
        /// </summary>
        private List<UnderTakeServiceChargeBill> underTakeServiceChargeBill;

        /// <summary>
        /// 总承包服务费子目
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("总承包服务费子目")]
        internal List<UnderTakeServiceChargeBill> UnderTakeServiceChargeBill
        {
            get { return underTakeServiceChargeBill; }
            set { underTakeServiceChargeBill = value; }
        }
    }
}
