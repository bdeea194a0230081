/*
 * Maps the general contracting service charge to one XML element whose number, unit, amount and
 * remark are attributes; the class also holds a list of item rows. All scalar values are strings
 * read and written unchanged, and both the strings and the list start null until set.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.BillProject.ExcelModel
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
        [XmlAttribute("序号")]
        public string OrderNumber
        {
            get
            {
                return orderNumber;
            }
            set
            {
                orderNumber = value;
            }
        }
        private string unit;
        /// <summary>
        /// 计量单位
        /// </summary>
        [XmlAttribute("计量单位")]
        public string Unit
        {
            get
            {
                return unit;
            }
            set
            {
                unit = value;
            }
        }

        /// <summary>
        /// The amount is text as it appears in the XML and is not computed from the item rows in
        /// this class, so the two can disagree if one is edited alone.
        /// </summary>
        private string moneyAmount;
        /// <summary>
        /// 金额
        /// </summary>
        [XmlAttribute("金额")]
        public string MoneyAmount
        {
            get
            {
                return moneyAmount;
            }
            set
            {
                moneyAmount = value;
            }
        }

        private string remark;
        /// <summary>
        /// 备注
        /// </summary>
        [XmlAttribute("备注")]
        public string Remark
        {
            get
            {
                return remark;
            }
            set
            {
                remark = value;
            }
        }
        /// <summary>
        /// The list field has no initialiser, so code reading it must allow for null.
        /// </summary>
        private List<UnderTakeServiceChargeBill> underTakeServiceChargeBill;
        /// <summary>
        /// 总承包服务费子目列表
        /// </summary>
        [XmlElement("总承包服务费子目")]
        internal List<UnderTakeServiceChargeBill> UnderTakeServiceChargeBill
        {
            get
            {
                return underTakeServiceChargeBill;
            }
            set
            {
                underTakeServiceChargeBill = value;
            }
        }
    }
}
