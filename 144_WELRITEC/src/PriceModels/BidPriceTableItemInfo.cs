/*
 * Describes one price table entry from the price table index: its package identity, type codes,
 * option flags and nested sub-items. Most of the file names used elsewhere are derived from PackId
 * and PriceTableType. Several flags are stored as string codes and read back through XmlIgnore
 * bool properties.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.PriceModels
{
    [Serializable]
    [XmlType("bidPriceTableItemInfo")]
    public class BidPriceTableItemInfo
    {
        /// <summary>
        /// 报价表索引文件名
        /// </summary>
        public const string BidPriceTableIndexFileName = "BidPriceTableIndex.xml";

        /// <summary>
        /// 报价表信息文件根节点名
        /// </summary>
        public const string XMlListRootName = "BidPriceTableInfoList";

        #region 属性
        /// <summary>
        /// 表名称
        /// </summary>
        private string name;
        [XmlElement("name")]
        public string Name
        {
            get
            {
                // An empty or null stored name falls back to PackName, so Name can return PackName
                // even though nothing was assigned to name.
                if (string.IsNullOrEmpty(name))
                {
                    return this.PackName;
                }
                else
                    return name;
            }
            set 
            {
                name = value;
            }
        }
        /// <summary>
        /// 招标包ID,固定
        /// </summary>
        [XmlElement("packId")]
        public string PackId { get; set; }
        /// <summary>
        /// 招标包编号
        /// </summary>
        [XmlElement("packCode")]
        public string PackCode { get; set; }

        /// <summary>
        /// 投标包名称
        /// </summary>
        [XmlElement("packName")]
        public string PackName { get; set; }

        /// <summary>
        /// 投标表名称
        /// </summary>
        [XmlElement("tableName")]
        public string TableName { get; set; }

        /// <summary>
        /// 表格报价类型
        /// </summary>
        private string priceTableType;
        [XmlElement("priceTableType")]
        public string PriceTableType 
        {
            get 
            {
                // An unset type reads as "01", so code that checks for "01" treats a missing type
                // as a single price table.
                if (string.IsNullOrEmpty(priceTableType)) return "01";
                return priceTableType;
            }
            set 
            {
                priceTableType = value;
            }
        }

        /// <summary>
        /// 当类型为报价表时，标识是否需要加载数据
        /// 默认加载
        /// </summary>
        private string hasLoadingData = "";
        [XmlElement("hasLoadingData")]
        public string HasLoadingData 
        {
            get { return hasLoadingData; }
            set
            {
                hasLoadingData = value;
            }
        }
        [XmlIgnore]
        public bool IsHasLoadingData
        {
            get 
            {
                if (!string.IsNullOrEmpty(this.HasLoadingData))
                {
                    // Only the exact code "01" means the data should be loaded. Any other
                    // non-empty code means it should not. An empty value defaults to loading.
                    return this.HasLoadingData == "01";
                }
                return true;
            }
        }

        /// <summary>
        /// 基础文件名（后缀名前的名字，如：BidPrice_123）
        /// </summary>
        public string PriceTableBaseFileName
        {
            get
            {
                // The type is trimmed before it is compared, so " 02 " counts as multi-detail.
                // With PackId "123", type "02" or "03" gives "MulPrice_123", and any other type
                // gives "BidPrice_123".
                if (!string.IsNullOrEmpty(PriceTableType) && (PriceTableType.Trim().Equals("02") || PriceTableType.Trim().Equals("03")))
                {
                    return "MulPrice_" + PackId;
                }
                return "BidPrice_" + PackId;
            }
        }

        /// <summary>
        /// 报价表的HTML格式文件名称
        /// </summary>
        public string PriceTableHtmlFileName
        {
            // Follows PriceTableBaseFileName, so a multi-detail table yields
            // "MulPrice_{PackId}.htm".
            get { return this.PriceTableBaseFileName + ".htm"; }
        }

        /// <summary>
        /// 报价表的XML格式文件名称
        /// </summary>
        public string PriceTableXMLFileName
        {
            get
            {
                // For multi-detail types the XML name is the detail grid file,
                // "MulPriceGrid_123.xml", not "MulPrice_123.xml". The .htm and .doc names above do
                // keep the "MulPrice_" base.
                if (!string.IsNullOrEmpty(PriceTableType) && (PriceTableType.Trim().Equals("02") || PriceTableType.Trim().Equals("03")))
                {
                    return "MulPriceGrid_" + PackId + ".xml";
                }
                return this.PriceTableBaseFileName + ".xml";
            }
        }

        /// <summary>
        /// 报价表的Doc格式文件名称
        /// </summary>
        public string PriceTableDocFileName
        {
            get { return this.PriceTableBaseFileName + ".doc"; }
        }


        /// <summary>
        /// 报价项XML对应操作数据
        /// </summary>
        public string PriceItemXmlFileName
        {
            // These names depend only on PackId, not on the table type.
            get { return "BidPriceFileItem_" + PackId + ".xml"; }
        }

        /// <summary>
        /// （不含明细报价内容）多明细 Html格式文件名称
        /// </summary>
        public string MulPriceGridHtmlFileName
        {
            get { return "MulPriceGrid_" + PackId + ".htm"; }
        }

        /// <summary>
        /// （明细报价项）多明细 xml格式文件名称
        /// </summary>
        public string MulPriceGridXMLFileName
        {
            get { return "MulPriceGrid_" + PackId + ".xml"; }
        }

        /// <summary>
        /// （汇总报价项）多明细 xml格式文件名称
        /// </summary>
        public string MulTotalPriceGridXMLFileName
        {
            get { return "MulTotalPriceGrid_" + PackId + ".xml"; }
        }


        /// <summary>
        /// （含明细报价内容）多明细 doc格式文件名称
        /// </summary>
        public string MulPriceGridDocFileName
        {
            get { return "MulPriceGrid_" + PackId + ".doc"; }
        }

        /// <summary>
        /// 报价项XML对应操作数据
        /// </summary>
        public string MulPriceItemXmlFileName
        {
            get { return "MulPriceFileItem_" + PackId + ".xml"; }
        }

        /// <summary>
        /// 子项报价类型
        /// </summary>
        private string subjectPriceTableType = "00";
        [XmlElement("subjectPriceTableType")]
        public string SubjectPriceTableType
        {
            get { return subjectPriceTableType; }
            set
            {
                subjectPriceTableType = value;
            }
        }
        /// <summary>
        /// 子项，报价项里面报价类型
        /// </summary>
        private string subjectItemPriceTableType = "00";
        [XmlElement("subjectItemPriceTableType")]
        public string SubjectItemPriceTableType
        {
            get { return subjectItemPriceTableType; }
            set
            {
                subjectItemPriceTableType = value;
            }
        }

        [XmlElement("isContainsTotal")]
        public string IsContainsTotal { get; set; }

        /// <summary>
        /// 控制报价类型
        /// 01：团报
        /// </summary>
        [XmlElement("templateType")]
        public string TemplateType { get; set; }

        [XmlIgnore]
        public bool IsGroupBuyTemplate
        {
            get
            {
                // Only the exact code "01" marks a group template. Null or empty gives false.
                if (string.IsNullOrEmpty(TemplateType))
                {
                    return false;
                }
                return TemplateType == "01";
            }
        }

        /// <summary>
        /// 是否包含汇总表
        /// </summary>
        [XmlIgnore]
        public bool IsHaveTotalXml
        {
            get
            {
                if (string.IsNullOrEmpty(IsContainsTotal))
                {
                    return false;
                }
                // Empty text means no total table. Otherwise Convert.ToBoolean expects "true" or
                // "false" and throws a FormatException for any other text, such as "1".
                return Convert.ToBoolean(IsContainsTotal);
            }
        }

        /// <summary>
        /// 子项
        /// </summary>
        private List<BidPriceTableItemInfo> subjectSubItem = new List<BidPriceTableItemInfo>();
        /// <summary>
        /// The list starts empty, so it is never null unless a caller or the XML data assigns null.
        /// </summary>
        [XmlArray("subjectSubItemList")]
        public List<BidPriceTableItemInfo> SubjectSubItem
        {
            get { return subjectSubItem; }
            set { subjectSubItem = value; }
        }

        /// <summary>
        /// 是否存储过
        /// </summary>
        public bool IsSuccessConvertBidPrice { get; set; }

        /// <summary>
        /// 是否复合评审
        /// </summary>
        [XmlElement("isCompound")]
        public string IsCompound { get; set; }

        /// <summary>
        /// 是否验算
        /// </summary>
        [XmlElement("isVerify")]
        public string IsVerify { get; set; }

        /// <summary>
        /// 计算方式
        /// </summary>
        [XmlElement("calPriceMethod")]
        public string CalPriceMethod = "00";
        #endregion
    }
}
