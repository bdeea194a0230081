/*
 * An XML mapping of one price table, and one level of its sub-tables, built from a
 * BidPriceTableItemInfo. It records the table's name, its type and the file names of its detail
 * and total grids.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.PriceModels
{
    [XmlType("bidPriceTable")]
    public class BidPriceTable
    {
        /// <summary>
        /// XmlSerializer needs this parameterless constructor to rebuild the type when reading.
        /// </summary>
        public BidPriceTable()
        {

        }

        /// <summary>
        /// 传入表信息BidPriceTableItemInfo，生成映射表
        /// </summary>
        /// <param name="btInfo"></param>
        public BidPriceTable(BidPriceTableItemInfo btInfo)
        {
            // The top-level entry copies only the name, the type and the two file names.
            // SubjectTableID and IsHaveTotalXml are set only on the sub-table entries below.
            this.Name = btInfo.TableName;
            this.SubjectPriceTableType = btInfo.SubjectPriceTableType;
            this.DetailFileName = btInfo.MulPriceGridXMLFileName;
            this.TotalFileName = btInfo.MulTotalPriceGridXMLFileName;
            // With no sub-items the list stays null, and XmlSerializer then writes no
            // subBidPriceTableList element. Each sub-item's own SubjectSubItem is not read, so
            // nesting stops at one level.
            if (btInfo.SubjectSubItem != null && btInfo.SubjectSubItem.Count > 0)
            {
                this.SubBidPriceTableList = new List<BidPriceTable>();
                foreach (var subItem in btInfo.SubjectSubItem)
                {
                    this.SubBidPriceTableList.Add(new BidPriceTable()
                    {
                        Name = subItem.TableName,
                        SubjectPriceTableType = subItem.SubjectPriceTableType,
                        DetailFileName = subItem.MulPriceGridXMLFileName,
                        TotalFileName = subItem.MulTotalPriceGridXMLFileName,
                        SubjectTableID = subItem.PackId,
                        IsHaveTotalXml = subItem.IsHaveTotalXml
                    });
                }
            }
        }

        /// <summary>
        /// 类别id--PackId
        /// </summary>
        [XmlElement("subjectTableID")]
        public string SubjectTableID { get; set; }
        /// <summary>
        /// 类别名称
        /// </summary>
        [XmlElement("name")]
        public string Name { get; set; }
        /// <summary>
        /// 表类型 BidPriceTableItemInfo
        /// </summary>
        [XmlElement("subjectPriceTableType")]
        public string SubjectPriceTableType { get; set; }

        /// <summary>
        /// A file name held as a constant. It is not used by the shown members of this class.
        /// </summary>
        public const string BID_PRICE_TABLE_DETAIL_INDEX_FILE_NAME = "BidPriceTableDetailIndex.xml";
        /// <summary>
        /// 明细表文件
        /// </summary>
        [XmlElement("detailFileName")]
        public string DetailFileName { get; set; }
        /// <summary>
        /// 是否包含汇总表
        /// </summary>
        [XmlElement("isHaveTotalXml")]
        public bool IsHaveTotalXml { get; set; }
        /// <summary>
        /// 汇总表
        /// </summary>
        [XmlElement("totalFileName")]
        public string TotalFileName { get; set; }

        /// <summary>
        /// 子分类list
        /// </summary>
        [XmlArray("subBidPriceTableList")]
        public List<BidPriceTable> SubBidPriceTableList { get; set; }
    }
}
