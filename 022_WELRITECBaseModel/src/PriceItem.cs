/*
 * Describes one normalized quotation entry: an id, name, unit and value plus metadata on how the
 * value is typed, aligned, required, sorted and priced in which currency. Most text members are
 * CData wrappers serialized as child elements of priceItem, and the code assigns and compares them
 * through string conversions. ValueType drives the VT* check and set pairs, and Clone returns a
 * shallow copy.
 */
using System.Drawing;
using System.Xml.Serialization;
using Comm.Library.XML;

namespace WELRITEC.BaseModel
{
    /// <summary>
    /// 归一化报价数据类
    /// </summary>
    [XmlType("priceItem")]
    public class PriceItem : System.ICloneable
    {
        /// <summary>
        /// 值的对齐方式
        /// </summary>
        [XmlElement("valueAlign")]
        public ContentAlignment ValueAlign = ContentAlignment.MiddleLeft;

        public object Clone()
        {
            // MemberwiseClone copies each field as it stands, so any member of reference type is
            // shared between the original and the clone until one of them is reassigned.
            PriceItem item = (PriceItem)this.MemberwiseClone();
            return item;
        }
        #region Fields

        private CData id;
        /// <summary>
        /// 序号
        /// </summary>
        [XmlElement("id")]
        public CData Id { get { return id; } set { id = value; } }

        private CData name;
        /// <summary>
        /// 名称 
        /// </summary>
        [XmlElement("name")]
        public CData Name { get { return name; } set { name = value; } }

        private CData unit;
        /// <summary>
        /// 单位
        /// </summary>
        [XmlElement("unit")]
        public CData Unit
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
        /// 当前单位是否用人民币的元相关
        /// </summary>
        /// <returns></returns>
        public bool IsCNYByUnit()
        {
            // Exact, case-sensitive comparison of the unit text with the two yuan units;
            // surrounding spaces or any other unit give false.
            return ((string)Unit == "元" || (string)Unit == "万元");
        }

        private CData value;
        /// <summary>
        /// 内容值
        /// </summary>
        [XmlElement("value")]
        public CData Value { get { return value; } set { this.value = value; } }

        private CData contentValue;
        /// <summary>
        /// 内容值
        /// </summary>
        [XmlElement("contentValue")]
        public CData ContentValue { get { return contentValue; } set { this.contentValue = value; } }

        private CData valueType;
        /// <summary>
        /// 值类型：string、number、money
        /// </summary>
        [XmlElement("valueType")]
        public CData ValueType { get { return valueType; } set { valueType = value; } }

        private CData priceType;
        /// <summary>
        /// 报价类型
        /// </summary>
        [XmlElement("priceType")]
        public CData PriceType { get { return priceType; } set { priceType = value; } }

        private CData currencyName;
        /// <summary>
        /// 货币名称
        /// </summary>
        [XmlElement("currencyName")]
        public CData CurrencyName { get { return currencyName; } set { currencyName = value; } }


        private CData dataType;
        /// <summary>
        /// 数据类型，国标或者行标
        /// </summary>
        [XmlElement("dataType")]
        public CData DataType { get { return dataType; } set { dataType = value; } }

        private CData currencyCode;
        /// <summary>
        /// 货币代码
        /// </summary>
        [XmlElement("currencyCode")]
        public CData CurrencyCode { get { return currencyCode; } set { currencyCode = value; } }

        private CData currencyUnit;
        /// <summary>
        /// 货币单位
        /// </summary>
        [XmlElement("currencyUnit")]
        public CData CurrencyUnit { get { return currencyUnit; } set { currencyUnit = value; } }

        /// <summary>
        /// 当前值是否字符串
        /// </summary>
        /// <returns></returns>
        public bool VTIsString()
        {
            // An unset or empty ValueType counts as a string, so a freshly constructed item, whose
            // ValueType stays null, reports string. Matching is exact and case-sensitive, so
            // "String" gives false here and in VTIsNumber and VTIsMoney, which both treat an empty
            // ValueType as false.
            return System.String.IsNullOrEmpty((string)this.ValueType) || this.ValueType.Value.Equals("string");
        }

        /// <summary>
        /// 设置当前值为字符串
        /// </summary>
        public void SetVTIsString()
        {
            // Assigns a plain string through the implicit conversion to CData, replacing the
            // ValueType reference rather than editing its Value.
            ValueType = "string";
        }


        /// <summary>
        /// 当前值是否数值
        /// </summary>
        /// <returns></returns>
        public bool VTIsNumber()
        {
            return !System.String.IsNullOrEmpty((string)this.ValueType) && this.ValueType.Value.Equals("number");
        }

        /// <summary>
        /// 设置当前值为数值
        /// </summary>
        public void SetVTIsNumber()
        {
            ValueType = "number";
        }

        /// <summary>
        /// 当前值是否金额
        /// </summary>
        /// <returns></returns>
        public bool VTIsMoney()
        {
            return !System.String.IsNullOrEmpty((string)this.ValueType) && this.ValueType.Value.Equals("money");
        }

        /// <summary>
        /// 设置当前值为金额
        /// </summary>
        public void SetVTIsMoney()
        {
            ValueType = "money";
        }

        private CData valueOptions;
        /// <summary>
        /// 选项
        /// </summary>
        [XmlElement("valueOptions")]
        public CData ValueOptions { get { return valueOptions; } set { valueOptions = value; } }

        private bool hasCapitalPrice;
        /// <summary>
        /// 是否需要大写
        /// </summary>
        [XmlElement("hasCapitalprice")]
        public bool HasCapitalPrice { get { return hasCapitalPrice; } set { hasCapitalPrice = value; } }

        private string isMust;
        /// <summary>
        /// 是否必填
        /// </summary>
        [XmlElement("isMust")]
        public string IsMust { get { return isMust; } set { isMust = value; } }

        /// <summary>
        /// 获取是否必填
        /// </summary>
        /// <returns></returns>
        public bool GetIsMust()
        {
            // Only the exact lowercase "true" counts; "True" or "1" give false, and null or empty
            // means not required.
            return !string.IsNullOrEmpty(IsMust) && IsMust.Equals("true");
        }

        private int sortNo;
        /// <summary>
        /// 排序号
        /// </summary>
        [XmlElement("sortNo")]
        public int SortNo { get { return sortNo; } set { sortNo = value; } }

        #endregion

        public PriceItem()
        {
            // Only these five text fields start as empty values; ValueType, the currency fields,
            // options and the rest stay null, and ValueAlign keeps its MiddleLeft default.
            Id = "";
            Name = "";
            Unit = "";
            Value = "";
            ContentValue = "";
            SortNo = 0;
        }

        public void SetToDefPriceUnit()
        {
            // Sets code and unit only; CurrencyName is left as it was.
            CurrencyCode = "CNY";
            CurrencyUnit = "元";
        }
    }
}
