/*
 * Represents one 总承包服务费子目 entry: name, calculation base, project value, service content, rate,
 * amount and type. All are strings mapped to Chinese XML attributes. No value is computed here, so
 * MoneyAmount is not derived from ProjectCost and Rate; any such product must be worked out and
 * formatted before it is assigned.
 */
namespace WELRITEC.BillForm.ExcelModel
{
    /// <summary>
    /// 总承包服务费子目
    /// </summary>
    public class UnderTakeServiceChargeBill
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
        /// CalculateBase (计算基础) is stored separately from ProjectCost (项目价值). The class does not
        /// link the two.
        /// </summary>
        private string calculateBase;

        /// <summary>
        /// 计算基础
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("计算基础")]
        public string CalculateBase
        {
            get { return calculateBase; }
            set { calculateBase = value; }
        }

        private string projectCost;

        /// <summary>
        /// 项目价值
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("项目价值")]
        public string ProjectCost
        {
            get { return projectCost; }
            set { projectCost = value; }
        }

        private string serviceContent;

        /// <summary>
        /// 服务内容
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("服务内容")]
        public string ServiceContent
        {
            get { return serviceContent; }
            set { serviceContent = value; }
        }

        /// <summary>
        /// Rate is free text, so a percentage and a decimal fraction would both be accepted and
        /// written unchanged.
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
        /// ServiceStyle maps to 类型. Any string is accepted, because there is no enum or check
        /// behind it.
        /// </summary>
        private string serviceStyle;

        /// <summary>
        /// 类型
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("类型")]
        public string ServiceStyle
        {
            get { return serviceStyle; }
            set { serviceStyle = value; }
        }
    }
}
