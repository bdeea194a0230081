/*
 * XML model of the price-table index. BidPriceTableInfoList holds a list of BidPriceTableItemInfo
 * entries, and each entry describes one price table of a pack (section) and may hold nested
 * sub-items. Several properties return defaults when unset: Name falls back to PackName,
 * PriceTableType and PriceUnit fall back to "01", and both contract categories start as "00". The
 * file names for a table's XML, HTML and DOC files are built from PackId and the price table type,
 * so each pack gets its own set. Clone on both classes copies the lists and clones each item
 * recursively.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.BidPriceLibrary.Model
{
    /// <summary>
    /// 报价表Item的Xml文档实体类
    /// </summary>
    [XmlType("BidPriceTableInfoList")]
    public class BidPriceTableInfoList :ICloneable 
    {
        public const string BidPriceTableIndexFileName = "BidPriceTableIndex.xml";
        public const string BidPriceTableInfoList_RootName = "bidPriceTableItemInfo";

        /// <summary>
        /// Starts as an empty list. Deserialisation or the setter can replace it, and the setter
        /// also accepts null.
        /// </summary>
        private List<BidPriceTableItemInfo> bidPriceTableInfoList = new List<BidPriceTableItemInfo>();

        /// <summary>
        /// XmlElement on a list writes each item as a repeated bidPriceTableItemInfo element
        /// directly under the root, with no wrapper element.
        /// </summary>
        [XmlElement("bidPriceTableItemInfo")]
        public List<BidPriceTableItemInfo> ItemList
        {
            get { return bidPriceTableInfoList; }
            set { bidPriceTableInfoList = value; }
        }        

        public object Clone()
        {
            // MemberwiseClone alone would share the list, so a new list of cloned items replaces
            // it; a null list stays null in the copy.
            BidPriceTableInfoList btInfoList = (BidPriceTableInfoList)this.MemberwiseClone();
            if (this.ItemList != null)
            {
                List<BidPriceTableItemInfo> newItemList = new List<BidPriceTableItemInfo>();
                foreach (BidPriceTableItemInfo item in this.ItemList)
                {
                    BidPriceTableItemInfo btItemInfo = (BidPriceTableItemInfo)item.Clone();
                    newItemList.Add(btItemInfo);
                }

                btInfoList.ItemList = newItemList;
            }
            return btInfoList;
        }
    }

    /// <summary>
    /// 报价表Item的Xml文档实体类
    /// </summary>
    [XmlType("bidPriceTableItemInfo")]
    public class BidPriceTableItemInfo :ICloneable 
    {
        /// <summary>
        /// 清单报价 清单清单报价索引Xml文件名
        /// </summary>
        public const string BidPriceTableIndexFileName = "BidPriceTableIndex.xml";

        /// <summary>
        /// 报价
        /// </summary>
        public const string XMlListRootName = "BidPriceTableInfoList";

        /// <summary>
        /// 名称
        /// </summary>
        [XmlElement("name")]
        public string Name
        {
            get
            {
                // Null and empty both count as unset, so Name reads back as PackName even after it
                // is set to an empty string. Serialisation reads this getter, so an unset name is
                // written with the PackName value.
                if (string.IsNullOrEmpty(name))
                {
                    return PackName;
                }
                return name;
            }
            set
            {
                name = value;
            }
        }

        /// <summary>
        /// 标查包（段）ID
        /// </summary>
        [XmlElement("packId")]
        public string PackId { get; set; }
        /// <summary>
        /// 标查包（段）编码
        /// </summary>
        [XmlElement("packCode")]
        public string PackCode { get; set; }
        /// <summary>
        /// 标查包（段）名称
        /// </summary>
        [XmlElement("packName")]
        public string PackName { get; set; }
        /// <summary>
        /// 报价表名称
        /// </summary>
        [XmlElement("tableName")]
        public string TableName { get; set; }
        /// <summary>
        /// 报价表类型: 0：非总价类报价表；1：总价类报价表
        /// </summary>
        [XmlElement("priceTableType")]
        public string PriceTableType
        {
            get
            {
                // An unset type reads as 01, which takes the BidPrice_ branch of the file-name
                // properties below.
                if (string.IsNullOrEmpty(priceTableType))
                    return "01";
                return priceTableType;
            }
            set { priceTableType = value; }
        }
        /// <summary>
        /// 报价表价格的单位 （0：元;1：千元;2：万元）默认为"01"
        /// </summary>
        [XmlElement("priceUnit")]
        public string PriceUnit
        {
            get
            {
                // Null or empty reads as 01, the same fallback as PriceTableType.
                if (string.IsNullOrEmpty(priceUnit))
                    return "01";
                return priceUnit;
            }
            set
            {
                priceUnit = value;
            }
        }
        /// <summary>
        /// 报价表中是否有合计题头：“0”：无、“1”：有
        /// </summary>
        [XmlElement("isContainsTotal")]
        public string IsContainsTotal
        {
            get { return isContainsTotal; }
            set { isContainsTotal = value; }
        }
        /// <summary>
        /// 报价表隐藏;0:显示;1:隐藏
        /// </summary>
        [XmlElement("isVerify")]
        public string IsVerify { get; set; }
        /// <summary>
        /// 标查包（段）编码和名称
        /// </summary>
        public string PackCodeAndPackName
        {
            get
            {
                // For example, PackCode A01 and PackName Road give [A01]Road; a null part adds
                // nothing.
                return "[" + PackCode + "]" + PackName;
            }
        }

        /// <summary>
        /// 单个报价表xml、doc、htm文件名。(17.01.09增加多种价格类型报价表后修改)
        /// </summary>
        public string PriceTableBaseFileName
        {
            get
            {
                // Types 02 and 03, with surrounding spaces ignored, give MulPrice_ names, and any
                // other value, including the 01 default, gives BidPrice_. For example, PackId 12
                // with type 02 gives MulPrice_12.
                if (!string.IsNullOrEmpty(PriceTableType)
                    && (PriceTableType.Trim().Equals("02") || PriceTableType.Trim().Equals("03")))
                {
                    return "MulPrice_" + PackId;
                }
                else
                {
                    return "BidPrice_" + PackId;
                }
            }
        }

        /// <summary>
        /// 单个报价表html文件名
        /// </summary>
        public string PriceTableHtmlFileName
        {
            // This property and the other derived file-name properties have no setter, so
            // XmlSerializer does not write them.
            get { return this.PriceTableBaseFileName + ".htm"; }
        }

        /// <summary>
        /// 投标文件报价表xml文件名(17.01.09增加多种价格类型报价表后修改)
        /// </summary>
        public string PriceTableXMLFileName
        {
            get
            {
                // For types 02 and 03 this name equals MulPriceGridXMLFileName; otherwise it is
                // BidPrice_ plus PackId plus .xml.
                if (!string.IsNullOrEmpty(PriceTableType)
                    && (PriceTableType.Trim().Equals("02") || PriceTableType.Trim().Equals("03")))
                {
                    return "MulPriceGrid_" + PackId + ".xml";
                }
                else
                {
                    return this.PriceTableBaseFileName + ".xml";
                }
            }
        }
        /// <summary>
        /// 投标文件报价表doc文件名
        /// </summary>
        public string PriceTableDocFileName
        {
            get { return this.PriceTableBaseFileName + ".doc"; }
        }
        /// <summary>
        /// 投标文件item explorer的xml文件名(17.01.09增加多种价格类型报价表后修改)
        /// </summary>
        public string PriceItemXmlFileName
        {
            get
            {
                return "BidPriceFileItem_" + PackId + ".xml";
            }
        }
        /// <summary>
        /// 报价表格html文件名(17.01.09增加多种价格类型报价表后新增)
        /// </summary>
        public string MulPriceGridHtmlFileName
        {
            get
            {
                return "MulPriceGrid_" + PackId + ".htm";
            }
        }
        /// <summary>
        /// 报价表格xml文件名(17.01.09增加多种价格类型报价表后新增)
        /// </summary>
        public string MulPriceGridXMLFileName
        {
            get
            {
                return "MulPriceGrid_" + PackId + ".xml";
            }
        }
        /// <summary>
        /// 总计报价表格xml文件名(17.02.10新增总计报价表)
        /// </summary>
        public string MulTotalPriceGridXMLFileName
        {
            get
            {
                // BidPriceTable takes its TotalFileName from this property.
                return "MulTotalPriceGrid_" + PackId + ".xml";
            }
        }
        /// <summary>
        /// 报价表doc文件名(17.01.09增加多种价格类型报价表后新增)
        /// </summary>
        public string MulPriceGridDocFileName
        {
            get
            {
                return "MulPriceGrid_" + PackId + ".doc";
            }
        }
        /// <summary>
        /// 报价表item说明文件的xml文件名(17.01.09增加多种价格类型报价表后新增)
        /// </summary>
        public string MulPriceItemXmlFileName
        {
            get
            {
                return "MulPriceFileItem_" + PackId + ".xml";
            }
        }

        /// <summary>
        /// 标段子目类别：01：单价合同;02：总价合同;00：无此分类
        /// </summary>
        [XmlElement("subjectPriceTableType")]
        public string SubjectPriceTableType
        {
            get { return subjectPriceTableType; }
            set { subjectPriceTableType = value; }
        }

        /// <summary>
        /// 标段子目子目类别：01：单价合同;02：总价合同;00：无此分类，如果原父标段子大类是“01：单价合同”或是“00：无此分类”则该属性取值为同一值；
        /// 父标段子大类是“02：总价合同”子目类别可以是“01：单价合同”或“02：总价合同”，自动与标段子目类别分开
        /// </summary>
        [XmlElement("subjectItemPriceTableType")]
        public string SubjectItemPriceTableType
        {
            get { return subjectItemPriceTableType; }
            set { subjectItemPriceTableType = value; }
        }

        /// <summary>
        /// 在"总计价格表"中要合计的定额子目类型列表
        /// </summary>
        [XmlArray("subjectSubItemList")]
        public List<BidPriceTableItemInfo> SubjectSubItem
        {
            get { return subjectSubItem; }
            set { subjectSubItem = value; }
        }

        /// <summary>
        /// 是否加载了数据至DataBase;00:未加载;01:已加载
        /// </summary>
        [XmlElement("hasLoadingData")]
        public string HasLoadingData = "00";

        /// <summary>
        /// 标段子目类别：01：单价合同;02：总价合同;00：无此分类
        /// </summary>
        private string subjectPriceTableType = "00";

        /// <summary>
        /// 标段子目子目类别：01：单价合同;02：总价合同;00：无此分类，如果原父标段子大类是“01：单价合同”或是“00：无此分类”则该属性取值为同一值；
        /// 父标段子大类是“02：总价合同”子目类别可以是“01：单价合同”或“02：总价合同”，自动与标段子目类别分开
        /// </summary>
        private string subjectItemPriceTableType = "00";

        /// <summary>
        /// 在"总计价格表"中要合计的定额子目类型列表
        /// </summary>
        private List<BidPriceTableItemInfo> subjectSubItem = new List<BidPriceTableItemInfo>();

        /// <summary>
        /// These backing fields start as null, and the Name, PriceTableType and PriceUnit getters
        /// turn that null into their defaults.
        /// </summary>
        private string name;
        private string priceTableType;
        private string priceUnit;
        private string isContainsTotal;

        public object Clone()
        {
            // MemberwiseClone copies the strings and shares SubjectSubItem. The list is replaced
            // below when it is not null.
            BidPriceTableItemInfo btInfoItem = (BidPriceTableItemInfo)this.MemberwiseClone();
            if (SubjectSubItem != null)
            {
                btInfoItem.SubjectSubItem = new List<BidPriceTableItemInfo>();
                foreach (BidPriceTableItemInfo btInfoItem2 in SubjectSubItem)
                {
                    // Each sub-item is cloned through this same method, so nested levels are
                    // copied to any depth.
                    BidPriceTableItemInfo btInfoItemCloned = (BidPriceTableItemInfo)btInfoItem2.Clone();
                    btInfoItem.SubjectSubItem.Add(btInfoItemCloned);                    
                }
            }
            return btInfoItem;
        }        
    }
}
