using System.Collections.Generic;
using System.Xml.Serialization;
namespace WELRITEC.DeliveryBidFileV3
{
    /// <summary>
    /// 电子标书报价数据
    /// </summary>
    [XmlType("bidPriceTable")]
    public class BidPriceTable
    {
        /// <summary>
        /// 报价表明细数据索引文件
        /// </summary>
        public const string BidPriceTableDetailIndexFileName = "BidPriceTableDetailIndex.xml";

        /// <summary>
        /// 科目报价表ID
        /// </summary>
        [XmlElement("subjectTableID")]
        public string SubjectTableID { get; set; }

        /// <summary>
        /// 科目报价表名称
        /// </summary>
        [XmlElement("name")]
        public string Name { get; set; }

        /// <summary>
        /// 科目报价表类型
        /// </summary>
        [XmlElement("subjectPriceTableType")]
        public string SubjectPriceTableType { get; set; }

        /// <summary>
        /// 明细数据文件名称
        /// </summary>
        [XmlElement("detailFileName")]
        public string DetailFileName { get; set; }


        /// <summary>
        /// 总表数据文件名称
        /// </summary>
        [XmlElement("totalFileName")]
        public string TotalFileName { get; set; }

        /// <summary>
        /// 子报价表列表
        /// </summary>
        [XmlArray("subBidPriceTableList")]
        public List<BidPriceTable> SubBidPriceTableList { get; set; }
    }
}
