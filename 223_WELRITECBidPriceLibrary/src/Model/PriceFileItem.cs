/*
 * XML model for the descriptive part of a price table. PriceFileItem holds a name, an instruction
 * text and six header and footer slots, one left, centre and right of each, and SaveXML writes the
 * whole object to a file through XmlSerializerHelper. Each slot is a PriceFileHeaderItem, which
 * adds to PriceItem the value format, the value options, the unit conversion rate and the edit
 * flag.
 */
using System.Xml.Serialization;
using WELRITEC.BaseModel;
using Comm.Library.XML;

namespace WELRITEC.BidPriceLibrary.Model
{
    /// <summary>
    /// Has no XmlType attribute of its own, so each instance is written under the element name
    /// given by the property that holds it, such as leftHeader, together with the members it
    /// inherits from PriceItem.
    /// </summary>
    public class PriceFileHeaderItem : PriceItem
    {
        /// <summary>
        /// 值的格式
        /// </summary>
        private CData valueFormat;
        /// <summary>
        /// 值的选择项
        /// </summary>
        private CData valueOption;
        /// <summary>
        /// 单位换算率
        /// </summary>
        private CData unitConversionRate;
        /// <summary>
        /// 是能编辑
        /// </summary>
        private CData isCanEdit;

        /// <summary>
        /// 值的格式
        /// </summary>
        [XmlElement("valueFormat")]
        public CData ValueFormat
        {
            get { return valueFormat; }
            set { valueFormat = value; }
        }
        /// <summary>
        /// 值的选择项
        /// </summary>
        [XmlElement("valueOption")]
        public CData ValueOption
        {
            get { return valueOption; }
            set { valueOption = value; }
        }
        /// <summary>
        /// 单位换算率
        /// </summary>
        [XmlElement("unitConversionRate")]
        public CData UnitConversionRate
        {
            get { return unitConversionRate; }
            set { unitConversionRate = value; }
        }
        /// <summary>
        /// 是能编辑
        /// </summary>
        [XmlElement("isCanEdit")]
        public CData IsCanEdit
        {
            get { return isCanEdit; }
            set { isCanEdit = value; }
        }
    }

    /// <summary>
    /// 报价表项说明的实体类
    /// </summary>
    [XmlType("fileItem")]
    public class PriceFileItem
    {
        /// <summary>
        /// 报价表名称
        /// </summary>
        private CData name;
        /// <summary>
        /// 说明
        /// </summary>
        private CData instruction;
        /// <summary>
        /// 左侧题头
        /// </summary>
        private PriceFileHeaderItem leftHeader;
        /// <summary>
        /// 中间题头
        /// </summary>
        private PriceFileHeaderItem centerHeader;
        /// <summary>
        /// 右侧题头
        /// </summary>
        private PriceFileHeaderItem rightHeader;
        /// <summary>
        /// 左侧脚注
        /// </summary>
        private PriceFileHeaderItem leftFooter;
        /// <summary>
        /// 中间脚注
        /// </summary>
        private PriceFileHeaderItem centerfooter;
        /// <summary>
        /// 右侧脚注
        /// </summary>
        private PriceFileHeaderItem rightFooter;

        /// <summary>
        /// 报价表名称
        /// </summary>
        [XmlElement("name")]
        public CData Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// 说明
        /// </summary>
        [XmlElement("instruction")]
        public CData Instruction
        {
            get { return instruction; }
            set { instruction = value; }
        }
        /// <summary>
        /// 左侧题头
        /// </summary>
        [XmlElement("leftHeader")]
        public PriceFileHeaderItem LeftHeader
        {
            // Each header and footer slot stays null until it is set; deserialising a file that
            // lacks the element leaves it null.
            get { return leftHeader; }
            set { leftHeader = value; }
        }
        /// <summary>
        /// 中间题头
        /// </summary>
        [XmlElement("centerHeader")]
        public PriceFileHeaderItem CenterHeader
        {
            get { return centerHeader; }
            set { centerHeader = value; }
        }
        /// <summary>
        /// 右侧题头
        /// </summary>
        [XmlElement("rightHeader")]
        public PriceFileHeaderItem RightHeader
        {
            get { return rightHeader; }
            set { rightHeader = value; }
        }
        /// <summary>
        /// 左侧脚注
        /// </summary>
        [XmlElement("leftFooter")]
        public PriceFileHeaderItem LeftFooter
        {
            get { return leftFooter; }
            set { leftFooter = value; }
        }
        /// <summary>
        /// 中间脚注
        /// </summary>
        [XmlElement("centerFooter")]
        public PriceFileHeaderItem Centerfooter
        {
            // The property is named Centerfooter, but the XML element is centerFooter, and the
            // element name is what saved files contain.
            get { return centerfooter; }
            set { centerfooter = value; }
        }
        /// <summary>
        /// 右侧脚注
        /// </summary>
        [XmlElement("rightFooter")]
        public PriceFileHeaderItem RightFooter
        {
            get { return rightFooter; }
            set { rightFooter = value; }
        }
        /// <summary>
        /// 保存说明项xml文件
        /// </summary>
        /// <param name="strPriceItemXmlFullPath">项xml文件的完整路径</param>
        public void SaveXML(string strPriceItemXmlFullPath)
        {
            // Null header and footer slots are left out of the written file; slots that are set
            // are written with their nested values.
            XmlSerializerHelper.SerializerToFile<PriceFileItem>(this, strPriceItemXmlFullPath);
        }
    }
}
