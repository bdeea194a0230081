/*
 * XML-serialisable index entry for a bid price table. It holds the table's name, its contract
 * category and the file names of its detail and total grids, plus an optional list of child
 * entries. The constructor copies these fields from a BidPriceTableItemInfo and builds one child
 * for each SubjectSubItem, taking the file names from that item's MulPriceGridXMLFileName and
 * MulTotalPriceGridXMLFileName.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.BidPriceLibrary.Model
{
    /// <summary>
    /// 清单报价表索引的Xml文档实体类
    /// </summary>
    [XmlType("bidPriceTable")]
    public class BidPriceTable
    {
        /// <summary>
        /// 清单报价表索引Xml文件名
        /// </summary>
        public const string BidPriceTableDetailIndexFileName = "BidPriceTableDetailIndex.xml";

        /// <summary>
        /// XmlSerializer needs a parameterless constructor; this one leaves every property null.
        /// </summary>
        public BidPriceTable()
        {
        }

        /// <summary>
        /// 构造函数，通过包（报价表）构造
        /// </summary>
        /// <param name="btInfo"></param>
        public BidPriceTable(BidPriceTableItemInfo btInfo)
        {
            // SubjectTableID is left unset on the top-level entry; only children get it, from
            // their PackId.
            Name = btInfo.TableName;
            SubjectPriceTableType = btInfo.SubjectPriceTableType;
            DetailFileName = btInfo.MulPriceGridXMLFileName;
            TotalFileName = btInfo.MulTotalPriceGridXMLFileName;
            // With no sub-items the list stays null, so XmlSerializer leaves the
            // subBidPriceTableList element out.
            if (btInfo.SubjectSubItem != null && btInfo.SubjectSubItem.Count > 0)
            {
                SubBidPriceTableList = new List<BidPriceTable>();
                foreach (BidPriceTableItemInfo t in btInfo.SubjectSubItem)
                {
                    // Children are built one level deep; t.SubjectSubItem is not read, so
                    // grandchildren are not copied.
                    BidPriceTable subBidPriceTable = new BidPriceTable();
                    subBidPriceTable.Name = t.TableName;
                    subBidPriceTable.SubjectPriceTableType = t.SubjectPriceTableType;
                    subBidPriceTable.DetailFileName = t.MulPriceGridXMLFileName;
                    subBidPriceTable.TotalFileName = t.MulTotalPriceGridXMLFileName;
                    subBidPriceTable.SubjectTableID = t.PackId;
                    SubBidPriceTableList.Add(subBidPriceTable);
                }
            }
        }

        /// <summary>
        /// 定额子目包ID
        /// </summary>
        [XmlElement("subjectTableID")]
        public string SubjectTableID { get; set; }

        /// <summary>
        /// 报价表名称
        /// </summary>
        [XmlElement("name")]
        public string Name { get; set; }

        /// <summary>
        /// 标段子目类别：01：单价合同;02：总价合同;00：无此分类
        /// </summary>
        [XmlElement("subjectPriceTableType")]
        public string SubjectPriceTableType { get; set; }

        /// <summary>
        /// 一级详细报价表文件名称
        /// </summary>
        [XmlElement("detailFileName")]
        public string DetailFileName { get; set; }

        /// <summary>
        /// 一级详细总计报价表文件名称
        /// </summary>
        [XmlElement("totalFileName")]
        public string TotalFileName { get; set; }

        /// <summary>
        /// 在"总计价格表"中要合计的定额子目类型列表
        /// </summary>
        [XmlArray("subBidPriceTableList")]
        public List<BidPriceTable> SubBidPriceTableList { get; set; }
    }
}
