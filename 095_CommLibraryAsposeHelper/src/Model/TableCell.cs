using System;
using System.Xml.Serialization;

namespace Comm.Library.AsposeHelper.Model
{
    /// <summary>
    /// 表格单元格的实体。
    /// </summary>
    [XmlType("td")]
    public class TableCell
    {
        /// <summary>
        /// Every attribute is kept as a string, so numeric values such as Width, Rowspan and
        /// Colspan must be parsed by the caller. An attribute that is missing from the XML leaves
        /// its property null.
        /// </summary>
        private string cloumnCode;
        /// <summary>
        /// 表格单元对应的字段代码
        /// </summary>
        [XmlAttribute("code")]
        public string CloumnCode
        {
            get { return cloumnCode; }
            set { cloumnCode = value; }
        }

        /// <summary>
        /// 表格单元格为列头单元格时为：1，为内容单元格时为：0
        /// </summary>
        [XmlAttribute("isTitle")]
        public string IsTitle { get; set; }

        /// <summary>
        /// 单元格宽度，单位为font
        /// </summary>
        [XmlAttribute("width")]
        public string Width { get; set; }

        /// <summary>
        /// 列头单元的对齐方式
        /// </summary>
        [XmlAttribute("colHeaderAlignment")]
        public string ColHeaderAlignment { get; set; }

        /// <summary>
        /// 内容单元格的对齐方式
        /// </summary>
        [XmlAttribute("contentAlignment")]
        public string ContentAlignment { get; set; }

        /// <summary>
        /// Starts as an empty string, so a newly created cell returns "" from ContentValue rather
        /// than null until a value is assigned. The value is written as the element's text, not as
        /// an attribute.
        /// </summary>
        private string contentValue = "";
        /// <summary>
        /// 表格单元格值对象。
        /// </summary>
        [XmlText]
        public string ContentValue
        {
            get
            {
                return contentValue;
            }
            set
            {
                contentValue = value;
            }
        }

        /// <summary>
        /// 表格单元格在Word表格中的样式
        /// </summary>
        [Obsolete]
        [XmlAttribute("style")]
        public string Style { get; set; }

        /// <summary>
        /// 表格单元格是否回填
        /// </summary>
        [XmlAttribute("isNeedFill")]
        public string IsNeedFill { get; set; }

        /// <summary>
        /// 表格单元格对应变量的类型
        /// </summary> 
        [XmlAttribute("type")]
        public string Type { get; set; }

        /// <summary>
        /// 单元格的行合并数
        /// </summary>
        [XmlAttribute("rowspan")]
        public string Rowspan { get; set; }

        /// <summary>
        /// 单元格的列合并数
        /// </summary>
        [XmlAttribute("colspan")]
        public string Colspan { get; set; }

        /// <summary>
        /// 调价参照列
        /// GCP,单价,合价
        /// type-1 合价【*price_qty*】
        /// type0 工程量【*price_qty*】
        /// type1 单价【*price_qty*】
        /// 
        /// 
        /// type-2 合价
        /// type-3 数值
        /// type-4
        /// type2 标题
        /// type3 文本
        /// type4 金额
        /// type5 数量
        /// </summary>
        [XmlAttribute("colType")]
        public string ColType { get; set; }

        /// <summary>
        /// 是否为必须列
        /// </summary>
        [XmlAttribute("isMust")]
        public string IsMust { get; set; }

        /// <summary>
        /// 是否可见
        /// </summary>
        [XmlAttribute("isVisible")]
        public string IsVisible { get; set; }

        /// <summary>
        /// cellType
        /// </summary>
        [XmlAttribute("cellType")]
        public string CellType { get; set; }

        /// <summary>
        /// cellId
        /// </summary>
        [XmlAttribute("cellId")]
        public string CellId { get; set; }

        /// <summary>
        /// Written as the realCol attribute. Like the other attributes, it is a string and is null
        /// when absent.
        /// </summary>
        [XmlAttribute("realCol")]
        public string RealCol { get; set; }

        /// <summary>
        /// 是否可编辑
        /// </summary>
        [XmlAttribute("isEdit")]
        public string IsEdit { get; set; }

        /// <summary>
        /// Excluded from XML. Whatever object is stored here is lost when the cell is written out
        /// and read back.
        /// </summary>
        [XmlIgnore]
        public object ColTag
        { set; get; }
    }
}
