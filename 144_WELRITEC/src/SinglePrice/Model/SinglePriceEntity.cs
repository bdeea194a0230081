/*
 * Base model for the entries of a single price table. Each string field is hidden from
 * XmlSerializer with XmlIgnore and written through an XmlNode[] property that wraps the text in a
 * CDATA section and reads the text back from the first node. Value and HasCapitalprice both keep
 * CapitalPrice in step through GetCapitalStr, which uses a shared RMBConvert. OtherItem adds two
 * total flags, and priceItem adds nothing to the base.
 */
namespace WELRITEC.SinglePrice.Model
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    using Comm.Library;
    using Comm.Library.XML;

    [Serializable]
    public class ItemBase
    {
        /// <summary>
        /// One converter instance is shared by every item, because GetCapitalStr is static.
        /// </summary>
        private static readonly RMBConvert rmbConvert = new RMBConvert();
        private string priValue, priHasCapitalprice;

        /// <summary>
        /// ValueAlign, UnitConversionRate, IsMust, Memo and HasCapitalprice have no CDATA proxy and
        /// are written as plain elements.
        /// </summary>
        public string ValueAlign { get; set; }

        [XmlIgnore]
        public string Id { get; set; }

        /// <summary>
        /// The getter makes a new throwaway XmlDocument on each call, used only to create the CDATA
        /// node. The setter reads the text of the first node: a null array leaves Id unchanged, and
        /// a null first node sets an empty string. The other CData properties below follow this
        /// same pattern.
        /// </summary>
        [XmlElement("id")]
        public XmlNode[] CDataId
        {
            get
            {
                var dummy = new XmlDocument();
                return new XmlNode[] { dummy.CreateCDataSection(this.Id) };
            }
            set
            {
                if (value == null)
                {
                }
                else
                {
                    this.Id = value[0] != null ? value[0].Value : string.Empty;
                }
            }
        }

        [XmlIgnore]
        public string IsPriceItem { get; set; }

        [XmlElement("isPriceItem")]
        public XmlNode[] CDataIsPriceItem
        {
            get
            {
                var dummy = new XmlDocument();
                return new XmlNode[] { dummy.CreateCDataSection(this.IsPriceItem) };
            }
            set
            {
                if (value == null)
                {
                }
                else
                {
                    // The text is stored exactly as read. IsItemIsPriceItem later compares it with
                    // "01".
                    this.IsPriceItem = value[0] != null ? value[0].Value : string.Empty;
                }
            }
        }

        [XmlIgnore]
        public string PriceType { get; set; }

        [XmlElement("priceType")]
        public XmlNode[] CDataPriceType
        {
            get
            {
                var dummy = new XmlDocument();
                return new XmlNode[] { dummy.CreateCDataSection(this.PriceType) };
            }
            set
            {
                if (value == null)
                {
                }
                else
                {
                    this.PriceType = value[0] != null ? value[0].Value : string.Empty;
                }
            }
        }

        [XmlIgnore]
        public string name { get; set; }

        [XmlElement("name")]
        public XmlNode[] CDataName
        {
            get
            {
                var dummy = new XmlDocument();
                return new XmlNode[] { dummy.CreateCDataSection(this.name) };
            }
            set
            {
                if (value == null)
                {
                }
                else
                {
                    // The property is spelled name in lower case and is written under the element
                    // "name".
                    this.name = value[0] != null ? value[0].Value : string.Empty;
                }
            }
        }

        [XmlIgnore]
        public string Unit { get; set; }

        [XmlElement("unit")]
        public XmlNode[] CDataUnit
        {
            get
            {
                var dummy = new XmlDocument();
                return new XmlNode[] { dummy.CreateCDataSection(this.Unit) };
            }
            set
            {
                if (value == null)
                {
                }
                else
                {
                    this.Unit = value[0] != null ? value[0].Value : string.Empty;
                }
            }
        }

        [XmlIgnore]
        public string CurrencyCode { get; set; }

        [XmlElement("currencyCode")]
        public XmlNode[] CDataCurrencyCode
        {
            get
            {
                var dummy = new XmlDocument();
                return new XmlNode[] { dummy.CreateCDataSection(this.CurrencyCode) };
            }
            set
            {
                if (value == null)
                {
                }
                else
                {
                    this.CurrencyCode = value[0] != null ? value[0].Value : string.Empty;
                }
            }
        }

        [XmlIgnore]
        public string CurrencyName { get; set; }

        [XmlElement("currencyName")]
        public XmlNode[] CDataCurrencyName
        {
            get
            {
                var dummy = new XmlDocument();
                return new XmlNode[] { dummy.CreateCDataSection(this.CurrencyName) };
            }
            set
            {
                if (value == null)
                {
                }
                else
                {
                    this.CurrencyName = value[0] != null ? value[0].Value : string.Empty;
                }
            }
        }

        /// <summary>
        /// Setting Value recomputes CapitalPrice, and setting HasCapitalprice does the same from
        /// the current Value. Because of this, CapitalPrice ends up consistent whichever of the two
        /// XML elements is read last.
        /// </summary>
        [XmlIgnore]
        public string Value
        {
            get { return priValue; }
            set
            {
                priValue = value;
                // An empty flag, or any text other than "true" or "false" in any letter case, is
                // taken as off and leaves the words cleared.
                if (IsHasCapital)
                {
                    // GetCapitalStr turns null or text that is not a number into the zero-amount
                    // text, so CapitalPrice is never left null on this path.
                    this.CapitalPrice = GetCapitalStr(priValue);
                }
                else
                {
                    CapitalPrice = string.Empty;
                }
            }
        }

        [XmlElement("value")]
        public XmlNode[] CDataValue
        {
            get
            {
                var dummy = new XmlDocument();
                return new XmlNode[] { dummy.CreateCDataSection(this.Value) };
            }
            set
            {
                if (value == null)
                {
                }
                else
                {
                    // The setter goes through Value, not the field, so the CapitalPrice text is
                    // refreshed while reading XML.
                    this.Value = value[0] != null ? value[0].Value : string.Empty;
                }
            }
        }

        /// <summary>
        /// 单位转化率
        /// </summary>
        [XmlElement("unitConversionRate")]
        public int UnitConversionRate { get; set; }

        [XmlIgnore]
        public string ValueType { get; set; }

        [XmlElement("valueType")]
        public XmlNode[] CDataValueType
        {
            get
            {
                var dummy = new XmlDocument();
                return new XmlNode[] { dummy.CreateCDataSection(this.ValueType) };
            }
            set
            {
                if (value == null)
                {
                }
                else
                {
                    this.ValueType = value[0] != null ? value[0].Value : string.Empty;
                }
            }
        }

        

        [XmlIgnore]
        public string EditType { get; set; }

        [XmlElement("editType")]
        public XmlNode[] CDataEditType
        {
            get
            {
                var dummy = new XmlDocument();
                return new XmlNode[] { dummy.CreateCDataSection(this.EditType) };
            }
            set
            {
                if (value == null)
                {
                }
                else
                {
                    this.EditType = value[0] != null ? value[0].Value : string.Empty;
                }
            }
        }

        [XmlIgnore]
        public string ValueFormat { get; set; }

        [XmlElement("valueFormat")]
        public XmlNode[] CDataValueFormat
        {
            get
            {
                var dummy = new XmlDocument();
                return new XmlNode[] { dummy.CreateCDataSection(this.ValueFormat) };
            }
            set
            {
                if (value == null)
                {
                }
                else
                {
                    this.ValueFormat = value[0] != null ? value[0].Value : string.Empty;
                }
            }
        }

        [XmlIgnore]
        public string ValueOption { get; set; }

        [XmlElement("valueOptions")]
        public XmlNode[] CDataValueOption
        {
            get
            {
                var dummy = new XmlDocument();
                return new XmlNode[] { dummy.CreateCDataSection(this.ValueOption) };
            }
            set
            {
                if (value == null)
                {
                }
                else
                {
                    this.ValueOption = value[0] != null ? value[0].Value : string.Empty;
                }
            }
        }

        [XmlIgnore]
        public string contentValue { get; set; }

        [XmlElement("contentValue")]
        public XmlNode[] CDataContentValue
        {
            get
            {
                var dummy = new XmlDocument();
                return new XmlNode[] { dummy.CreateCDataSection(this.contentValue) };
            }
            set
            {
                if (value == null)
                {
                }
                else
                {
                    this.contentValue = value[0] != null ? value[0].Value : string.Empty;
                }
            }
        }
        [XmlElement("hasCapitalprice")]
        public string HasCapitalprice
        {
            get
            {
                return priHasCapitalprice;
            }
            set
            {
                priHasCapitalprice = value;
                // When Value is still null, for example if hasCapitalprice is read before value,
                // the words are cleared and set later by the Value setter.
                if (IsHasCapital && Value != null)
                {
                    this.CapitalPrice = GetCapitalStr(Value);
                }
                else 
                {
                    CapitalPrice = string.Empty;
                }
            }
        }

        [XmlIgnore]
        public bool IsHasCapital
        {
            get
            {
                bool hasCapital;
                // bool.TryParse ignores letter case, so "True" and "TRUE" turn the flag on, while
                // "yes" or "1" turn it off.
                return bool.TryParse(priHasCapitalprice, out hasCapital) && hasCapital;
            }
        }

        [XmlIgnore]
        public string Code { get; set; }

        [XmlElement("code")]
        public XmlNode[] CDataCode
        {
            get
            {
                var dummy = new XmlDocument();
                return new XmlNode[] { dummy.CreateCDataSection(this.Code) };
            }
            set
            {
                if (value == null)
                {
                }
                else
                {
                    this.Code = value[0] != null ? value[0].Value : string.Empty;
                }
            }
        }

        /// <summary>
        /// IsMust and Memo are written under their property names, because they have no element
        /// attributes.
        /// </summary>
        public string IsMust { get; set; }

        public bool GetIsMust()
        {
            // Only the exact lower-case "true" counts; "True" gives false, unlike the
            // checks used for HasCapitalprice.
            return !string.IsNullOrEmpty(IsMust) && IsMust.Equals("true");
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Memo { get; set; }

        [XmlIgnore]
        public string SortNo { get; set; }
        [XmlElement("sortNo")]
        public XmlNode[] CDataSortNo
        {
            get
            {
                XmlDocument dummy = new XmlDocument();
                // An empty sort number is written as "0", so after saving and reading back, SortNo
                // is "0" rather than empty.
                return new XmlNode[] { dummy.CreateCDataSection(string.IsNullOrEmpty(SortNo) ? "0" : SortNo) };
            }
            set
            {
                if (value == null)
                {

                }
                else
                {
                    this.SortNo = value[0] != null ? value[0].Value : string.Empty;
                }
            }
        }

        [XmlIgnore]
        public string CapitalPrice { get; set; }

        /// <summary>
        /// A failed parse leaves the amount at 0. With isTenThousand the amount is multiplied by
        /// 10000, so "1.5" becomes 15000 before conversion. An overflow in that multiplication, or
        /// an exception from RMBMoney, is caught and returns an empty string.
        /// </summary>
        public static string GetCapitalStr(string lowerAmount, bool isTenThousand = false)
        {
            try
            {
                decimal dm;
                decimal.TryParse(lowerAmount, out dm);
                if (isTenThousand)
                {
                    dm = dm * 10000m;
                }
                // A zero amount returns fixed text and never reaches RMBConvert.
                if (dm == decimal.Zero)
                {
                    return "零元整";
                }
                return rmbConvert.RMBMoney(dm);
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 是否为容差项
        /// priceType="01"  或者  valueType="money"  ===》 容差项
        /// </summary>
        [XmlIgnore]
        public bool IsItemIsPriceItem
        {
            // The check reads IsPriceItem, not PriceType. The item counts when IsPriceItem is
            // exactly "01" or when ValueType is "money" in any letter case.
            get
            {
                return (IsPriceItem != null && IsPriceItem.Equals("01"))
                    || (ValueType != null && ValueType.ToLower().Equals("money"));
            }
        }
    }

    /// <summary>
    /// 其他项，不参与报价编制
    /// </summary>
    public class OtherItem : ItemBase
    {
        /// <summary>
        /// Both flags are plain strings without CDATA wrapping. No member of this class reads them.
        /// </summary>
        [XmlElement("joinTotal")]
        public string JoinTotal { get; set; }

        [XmlElement("sumTotal")]
        public string SumTotal { get; set; }
    }

    /// <summary>
    /// 报价项，需要参与报价编制
    /// </summary>
    public class priceItem : ItemBase
    {
    }
}
