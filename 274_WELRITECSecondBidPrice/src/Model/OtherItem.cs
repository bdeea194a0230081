/*
 * Maps one item element of a bid price, a quote line other than the main price, to XML. The text
 * fields use the CData type so SaveSecondPriceXML can write them as CDATA sections.
 * HasCapitalPrice is a plain bool element, and SortNo is kept as text.
 */
using System.Xml.Serialization;
using Comm.Library.XML;

namespace WELRITEC.SecondBidPrice.Model
{
    /// <summary>
    /// 非单价报价子项
    /// </summary>
    [XmlType("item")]
    public class OtherItem
    {
        private CData id;
        /// <summary>
        /// 子项标识
        /// </summary>
        [XmlElement("id")]
        public CData Id
        {
            get { return id; }
            set { id = value; }
        }

        private CData name;
        /// <summary>
        /// 子项名称
        /// </summary>
        [XmlElement("name")]
        public CData Name
        {
            get { return name; }
            set { name = value; }
        }

        private CData unit;
        /// <summary>
        /// 单位（项目单位）
        /// </summary>
        [XmlElement("unit")]
        public CData Unit
        {
            get { return unit; }
            set { unit = value; }
        }

        /// <summary>
        /// The field shares its name with the setter keyword, so the setter assigns through
        /// this.value.
        /// </summary>
        private CData value;
        /// <summary>
        /// 数值（可能是num_put,或金额）
        /// </summary>
        [XmlElement("value")]
        public CData Value
        {
            get { return value; }
            set { this.value = value; }
        }

        private CData contentValue;
        /// <summary>
        /// 报价值，如果hasCapitalprice是True，则表示大小写金额中文说明，否则表示报价文本内容
        /// </summary>
        [XmlElement("contentValue")]
        public CData ContentValue
        {
            get { return contentValue; }
            set { contentValue = value; }
        }

        /// <summary>
        /// Defaults to false when the element is absent.
        /// </summary>
        private bool hasCapitalPrice = false;
        /// <summary>
        /// 是否为需要大小写的金额
        /// </summary>
        [XmlElement("hasCapitalprice")]
        public bool HasCapitalPrice
        {
            get { return hasCapitalPrice; }
            set { hasCapitalPrice = value; }
        }
        /// <summary>
        /// Kept as a string, so a missing value stays null and SaveSecondPriceXML then writes an
        /// empty sortNo element.
        /// </summary>
        private string sortNo;
        /// <summary>
        /// 排序号
        /// </summary>
        [XmlElement("sortNo")]
        public string SortNo
        {
            get { return sortNo; }
            set { sortNo = value; }
        }

    }
}
