/*
 * Defines XML-serializable models for the bid price table index. BidPriceTableInfoList wraps the
 * entries, and each BidPriceTableItemInfo entry describes one package's price table. Derived
 * properties build display text and the file names of the related HTML, XML and DOC files from
 * PackId and the table type.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.InvalidClause.Models
{
    /// <summary>
    /// 报价表集合
    /// </summary>
    [XmlType("BidPriceTableInfoList")]
    public class BidPriceTableInfoList
    {
        /// <summary>
        /// Root-name constant, matching the element name used for ItemList.
        /// </summary>
        public const string BidPriceTableInfoList_RootName = "bidPriceTableItemInfo";

        /// <summary>
        /// File name of the index, used by BaseController.SaveBidPriceTableIndex.
        /// </summary>
        public const string BidPriceTableIndexFileName = "BidPriceTableIndex.xml";

        /// <summary>
        /// 集合实体
        /// </summary>
        [XmlElement("bidPriceTableItemInfo")]
        public List<BidPriceTableItemInfo> ItemList
        {
            // Each entry is serialized as a repeated bidPriceTableItemInfo element, with no
            // wrapping list element.
            get { return bidPriceTableInfoList; }
            set { bidPriceTableInfoList = value; }
        }


        /// <summary>
        /// Starts as an empty list, so a new instance serializes with no entries and does not need
        /// a null check.
        /// </summary>
        private List<BidPriceTableItemInfo> bidPriceTableInfoList = new List<BidPriceTableItemInfo>();
    }

    /// <summary>
    /// 报价表、分项报价表条目
    /// </summary>
    [XmlType("bidPriceTableItemInfo")]
    public class BidPriceTableItemInfo
    {
        /// <summary>
        /// This value equals the XmlType name of the list class.
        /// </summary>
        public const string XMlListRootName = "BidPriceTableInfoList";

        /// <summary>
        /// 报价表Index文件名
        /// </summary>
        public const string BidPriceTableIndexFileName = "BidPriceTableIndex.xml";

        /// <summary>
        /// 报价表名称
        /// </summary>
        private string name;
        /// <summary>
        /// 报价表名称
        /// </summary>
        [XmlElement("name")]
        public string Name
        {
            // An empty or null name falls back to PackName. A blank stored name therefore reads
            // back as the package name.
            get
            {
                if (string.IsNullOrEmpty(name))
                {
                    return PackName;
                }
                return name;
            }
            set { name = value; }
        }

        /// <summary>
        /// 包编号 ID
        /// </summary>
        [XmlElement("packId")]
        public string PackId { get; set; }

        /// <summary>
        /// 包编号 Code
        /// </summary>
        [XmlElement("packCode")]
        public string PackCode { get; set; }

        [XmlElement("packName")]
        public string PackName { get; set; }

        /// <summary>
        /// 报价表类型
        /// </summary>
        [XmlElement("priceTableType")]
        public string PriceTableType { get; set; }

        /// <summary>
        /// 组合输出到列表显示
        /// </summary>
        public string PackCodeAndPackName
        {
            // For example, code P1 and name Lot gives "[P1]Lot".
            get { return "[" + PackCode + "]" + PackName; }
        }

        /// <summary>
        /// 生成报价表名称
        /// </summary>
        public string PriceTableBaseFileName
        {
            get
            {
                // Type "02", even with surrounding spaces, gives "MulPrice_" plus PackId. Any
                // other value, or none, gives "BidPrice_" plus PackId. For example, PackId 7 with
                // type 01 gives "BidPrice_7".
                if (!string.IsNullOrEmpty(PriceTableType) && PriceTableType.Trim().Equals("02"))
                {
                    return "MulPrice_" + PackId; //分项报价表
                }
                else
                    return "BidPrice_" + PackId;
            }
        }

        /// <summary>
        /// 生成Html的报价表名称
        /// </summary>
        public string PriceTableHtmlFileName
        {
            // The extension is added to the base name, for example "MulPrice_7.htm".
            get { return PriceTableBaseFileName + ".htm"; }
        }

        /// <summary>
        ///  生成XML的报价表名称
        /// </summary>
        public string PriceTableXMLFileName
        {
            get { return PriceTableBaseFileName + ".xml"; }
        }

        /// <summary>
        /// 生成DOC的报价表名称
        /// </summary>
        public string PriceTableDocFileName
        {
            get { return PriceTableBaseFileName + ".doc"; }
        }


        /// <summary>
        /// 报价清单Html的文件名
        /// </summary>
        public string MulPriceGridHtmlFileName
        {
            // Price grid names always use the MulPriceGrid_ prefix, whatever the table type.
            get { return "MulPriceGrid_" + PackId + ".htm"; }
        }

        /// <summary>
        /// 报价清单XMl的文件名
        /// </summary>
        public string MulPriceGridXMLFileName
        {
            get { return "MulPriceGrid_" + PackId + ".xml"; }
        }

        /// <summary>
        /// 分项报价表的Doc文件名
        /// </summary>
        public string MulPriceGridDocFileName
        {
            get { return "MulPriceGrid_" + PackId + ".doc"; }
        }

        /// <summary>
        ///  分项报价Item文件名
        /// </summary>
        public string MulPriceItemXmlFileName
        {
            get { return "MulPriceFileItem_" + PackId + ".xml"; }
        }
    }
}
