namespace WELRITEC.BillProject.DataModel
{
    /// <summary>
    /// Every total here is carried as a string element inside a feeItem, so parsing and number
    /// formatting are left to the caller. jxse has no XmlElement attribute and is written under its
    /// property name.
    /// </summary>
    [System.Xml.Serialization.XmlType("feeItem")]
    public class FeeModel
    {
        /// <summary>
        /// 实体
        /// </summary>
        [System.Xml.Serialization.XmlElement("shiti")]
        public string Shiti { get; set; }
        /// <summary>
        /// 措施
        /// </summary>
        [System.Xml.Serialization.XmlElement("cuoshi")]
        public string Cuoshi { get; set; }
        /// <summary>
        /// 其它费用
        /// </summary>
        [System.Xml.Serialization.XmlElement("qita")]
        public string Qita { get; set; }
        /// <summary>
        /// 规费
        /// </summary>
        [System.Xml.Serialization.XmlElement("guifei")]
        public string Guifei { get; set; }
        /// <summary>
        /// 税金
        /// </summary>
        [System.Xml.Serialization.XmlElement("shuijin")]
        public string Shuijin { get; set; }
        /// <summary>
        /// 总供价
        /// </summary>
        [System.Xml.Serialization.XmlElement("zgj")]
        public string Zgj { get; set; }
        /// <summary>
        /// 单价
        /// </summary>
        [System.Xml.Serialization.XmlElement("danjia")]
        public string Danjia { get; set; }
        /// <summary>
        /// 总价
        /// </summary>
        [System.Xml.Serialization.XmlElement("zongjia")]
        public string Zongjia { get; set; }
        /// <summary>
        /// 设备费
        /// </summary>
        [System.Xml.Serialization.XmlElement("shebei")]
        public string Shebei { get; set; }
        /// <summary>
        /// 安全文明施工费
        /// </summary>
        [System.Xml.Serialization.XmlElement("anquan")]
        public string Anquan { get; set; }
        /// <summary>
        /// 专用工程作业费
        /// </summary>
        [System.Xml.Serialization.XmlElement("Zygczgj")]
        public string Zygczgj { get; set; }
        /// <summary>
        /// 专利金
        /// </summary>
        [System.Xml.Serialization.XmlElement("zlj")]
        public string Zlj { get; set; }
        /// <summary>
        /// 进项税额
        /// </summary>
        public string jxse { get; set; }
        /// <summary>
        /// 合计
        /// </summary>
        [System.Xml.Serialization.XmlElement("hejia")]
        public string Hejia { get; set; }

    }
}
