using System.Collections.Generic;
using System.Xml.Serialization;

namespace Comm.Library.AsposeHelper.Model
{
    /// <summary>
    /// 表的行定义
    /// </summary>
    [XmlType("tr")]
    public class TableRow
    {
        /// <summary>
        /// 表格行的单元格集合
        /// </summary>
        [XmlElement("td")]
        public List<TableCell> TableCells;

        /// <summary>
        /// 行编码
        /// </summary>
        [XmlAttribute("code")]
        public string RowCode { get; set; }

        /// <summary>
        /// 行高 
        /// </summary>
        [XmlAttribute("height")]
        public string Height { get; set; }

        /// <summary>
        /// 是否为标题行
        /// </summary>
        [XmlAttribute("isTitle")]
        public string IsTitle { get; set; }

        /// <summary>
        /// 行类型
        /// -1小计行
        /// 0 标题
        /// 1 项
        /// 2 节
        /// 3 红色项
        /// 4 单元 
        /// </summary>
        [XmlAttribute("rowType")]
        public string RowType { get; set; }

        /// <summary>
        /// 该行可否填写
        /// </summary>
        [XmlAttribute("isCanFillRow")]
        public string IsCanFillRow { get; set; }

        /// <summary>
        /// 是否为合计行
        /// </summary>
        [XmlAttribute("isCalcRow")]
        public string IsSubTotalRow { get; set; }

        /// <summary>
        /// CellID
        /// </summary>
        [XmlAttribute("cellId")]
        public string CellId { get; set; }

        /// <summary>
        /// 创建行类型
        /// BO_ENGINEERING_FEES_ITEM   工程费用行
        /// BO_OTHER_COST              其他费用行
        /// BO_CATEGORY                类别节点
        /// BO_COLLECT                 后期汇总行
        /// </summary>
        [XmlAttribute("buildRowType")]
        public string BuildRowType { get; set; }

        /// <summary>
        /// 是否为报价行
        /// </summary>
        [XmlAttribute("isBidPrice")]
        public string IsBidPrice { get; set; }

        /// <summary>
        /// Excluded from XML. Whatever object is stored here is lost when the row is written out
        /// and read back.
        /// </summary>
        [XmlIgnore]
        public object RowTag
        { set; get; }

        /// <summary>
        /// IsPriceItem is never serialized, so it is false after reading XML until code sets it.
        /// Only the IsBidPrice attribute survives a round trip.
        /// </summary>
        [XmlIgnore]
        private bool isPriceItem = false;
        /// <summary>
        /// 是否为报价行
        /// </summary>
        [XmlIgnore]
        public bool IsPriceItem
        {
            get { return isPriceItem; }
            set { isPriceItem = value; }
        }

        /// <summary>
        /// 标段表格ID
        /// </summary>
        [XmlAttribute("subjectTableID")]
        public string SubjectTableId { get; set; }
    }
}
