/*
 * An entry of the multi-detail price item file, written as a fileItem element. Every field is
 * typed as CData from Comm.Library.XML. The constants give the file's root element name, its file
 * name and a type tag.
 */
using Comm.Library.XML;
using System.Xml.Serialization;

namespace WELRITEC.PriceModels
{
    [XmlType("fileItem")]
    public class MulPriceFileItem
    {
        /// <summary>
        /// 报价对照表根节点名
        /// </summary>
        public const string MulPriceItemFileRootName = "MulPriceItemFile";
        /// <summary>
        /// MulPriceItemFileName and MulPriceFileType are constants held with the root name. None of
        /// the three is read by the members of this class.
        /// </summary>
        public const string MulPriceItemFileName = "MulPriceItemFile.xml";
        public const string MulPriceFileType = "MulPrice";

        /// <summary>
        /// Plain backing fields for the properties below. The setters only store the value and have
        /// no side effects.
        /// </summary>
        private CData name;
        private CData title;
        private CData titleValue;
        private CData unit;
        private CData instruction;

        /// <summary>
        /// Each property maps to a lower-case element name, so renaming a property does not change
        /// the XML it reads or writes, but changing an attribute does.
        /// </summary>
        [XmlElement("name")]
        public CData Name
        {
            get { return name; }
            set { name = value; }
        }

        [XmlElement("title")]
        public CData Title
        {
            get { return title; }
            set
            {
                this.title = value;
            }
        }

        [XmlElement("titleValue")]
        public CData TitleValue
        {
            get { return this.titleValue; }
            set
            {
                this.titleValue = value;
            }
        }
        [XmlElement("unit")]
        public CData Unit
        {
            get { return unit; }
            set
            {
                unit = value;
            }
        }


        /// <summary>
        /// 货币单位
        /// </summary>
        [XmlElement("currencyName")]
        public CData CurrencyName { get; set; }

        /// <summary>
        /// 货币编码
        /// </summary>
        [XmlElement("currencyCode")]
        public CData CurrencyCode { get; set; }

        /// <summary>
        /// 货币计量单位
        /// </summary>
        [XmlElement("currencyUnit")]
        public CData CurrencyUnit { get; set; }

        /// <summary>
        /// 单位转化率
        /// </summary>
        [XmlElement("unitConversionRate")]
        public CData UnitConversionRate { get; set; }

        /// <summary>
        /// 单位类型（00 费率，01 货币）
        /// </summary>
        [XmlElement("priceUnitType")]
        public CData PriceUnitType { get; set; }

        /// <summary>
        /// Instruction is mapped last, but XmlSerializer places each element by its member order in
        /// the class, not by where the getter and setter are written.
        /// </summary>
        [XmlElement("instruction")]
        public CData Instruction
        {
            get { return instruction; }
            set
            {
                this.instruction = value;
            }
        }
    }
}
