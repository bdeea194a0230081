/*
 * Models a tree of form data items that XmlSerializer reads and writes: DataItem holds mostly
 * string settings plus a source enum, and DataItemList carries the items as repeated dataItem
 * elements. Items are found by linear scans over ItemList, by exact id, by id and name, or by a
 * regular expression on the id. DataItem.Clone and DataItem.Equal work on the same seventeen
 * string fields, and DataItemList builds its deep copy and its comparison on top of them. Because
 * of that shared field set, a list's clone compares equal to the list it came from.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using System.Text.RegularExpressions;

namespace BookMarkManager
{
    /// <summary>
    /// 数据项
    /// </summary>
    [XmlType("dataItem")]
    public class DataItem
    {
        /// <summary>
        /// String fields start as "" rather than null, so an item built in code writes empty
        /// elements. A missing element on load also leaves "", and Equal then compares "" with "".
        /// </summary>
        private string _dataItemId = "";
        private string _dataItemIdPlatform = "";
        /// <summary>
        /// Clone and Equal both skip this field, so a clone always starts back at
        /// InfoSourceEnum.Null whatever the source item holds.
        /// </summary>
        private InfoSourceEnum _infoSource = InfoSourceEnum.Null;
        private string _dataItemName = "";
        private string _dataItemValue = "";
        private string _dataItemType = "";
        private string _dataItemReadOnly = "";
        private string _dataItemIsMust = "";
        private string _dataItemIsVisible = "";
        private string _dataItemRemark = "";
        private string _dataType = "";
        private string _editType = "";
        private string _maxLength = "";
        private string _formatString = "";
        private string _dataOptions = "";
        private string _allowDefault = "";
        private string _defaultValue = "";
        private string _regularExpressions = "";
        private string _dataOptionsCodes = "";       
        /// <summary>
        /// Children start as an empty list. They are never serialized, because of XmlIgnore below,
        /// and Clone does not copy them.
        /// </summary>
        private List<DataItem> dataItemList = new List<DataItem>();

        /// <summary>
        /// 编号
        /// </summary>
        [XmlElement("id")]
        public string DataItemId
        {
            get { return _dataItemId; }
            set { _dataItemId = value; }
        }

        /// <summary>
        /// 平台编号
        /// </summary>
        [XmlElement("idPlatform")]
        public string DataItemIdPlatform
        {
            get { return _dataItemIdPlatform; }
            set { _dataItemIdPlatform = value; }
        }

        /// <summary>
        /// 信息来源
        /// </summary>
        [XmlElement("infoSource")]
        public InfoSourceEnum InfoSource
        {
            get { return _infoSource; }
            set { _infoSource = value; }
        }

        /// <summary>
        /// 名称
        /// </summary>
        [XmlElement("name")]
        public string DataItemName
        {
            // DataItemName and name share _dataItemName, so both the name and showName elements
            // are written with the same text.
            get { return _dataItemName; }
            set { _dataItemName = value; }
        }

        /// <summary>
        /// 名称
        /// </summary>
        [XmlElement("showName")]
        public string name
        {
            // On load, whichever of the name and showName elements is read last sets the shared
            // field.
            get { return _dataItemName; }
            set { _dataItemName = value; }
        }

        /// <summary>
        /// 值
        /// </summary>
        [XmlElement("value")]
        public string DataItemValue
        {
            get { return _dataItemValue; }
            set { _dataItemValue = value; }
        }

        /// <summary>
        /// 类型
        /// </summary>
        [XmlElement("type")]
        public string DataItemType
        {
            get { return _dataItemType; }
            set { _dataItemType = value; }
        }

        /// <summary>
        /// 只读
        /// </summary>
        [XmlElement("readOnly")]
        public string DataItemReadOnly
        {
            get { return _dataItemReadOnly; }
            set { _dataItemReadOnly = value; }
        }

        /// <summary>
        /// 是否必填
        /// </summary>
        [XmlElement("isMust")]
        public string DataItemIsMust
        {
            get { return _dataItemIsMust; }
            set { _dataItemIsMust = value; }
        }

        /// <summary>
        /// 是否可见
        /// </summary>
        [XmlElement("isVisible")]
        public string DataItemIsVisible
        {
            get { return _dataItemIsVisible; }
            set { _dataItemIsVisible = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        [XmlElement("remark")]
        public string DataItemRemark
        {
            get { return _dataItemRemark; }
            set { _dataItemRemark = value; }
        }

        /// <summary>
        /// 数据类型
        /// </summary>
        [XmlElement("dataType")]
        public string DataType
        {
            get { return _dataType; }
            set { _dataType = value; }
        }

        /// <summary>
        /// 编辑类型
        /// </summary>
        [XmlElement("editType")]
        public string EditType
        {
            get { return _editType; }
            set { _editType = value; }
        }

        /// <summary>
        /// 最大长度
        /// </summary>
        [XmlElement("maxLength")]
        public string MaxLength
        {
            get { return _maxLength; }
            set { _maxLength = value; }
        }

        /// <summary>
        /// 格式化字符串
        /// </summary>
        [XmlElement("formatString")]
        public string FormatString
        {
            get { return _formatString; }
            set { _formatString = value; }
        }

        /// <summary>
        /// 数据选项
        /// </summary>
        [XmlElement("dataOptions")]
        public string DataOptions
        {
            get { return _dataOptions; }
            set { _dataOptions = value; }
        }

        /// <summary>
        /// 允许默认值
        /// </summary>
        [XmlElement("allowDefault")]
        public string AllowDefault
        {
            get { return _allowDefault; }
            set { _allowDefault = value; }
        }

        /// <summary>
        /// 默认值
        /// </summary>
        [XmlElement("defaultValue")]
        public string DefaultValue
        {
            get { return _defaultValue; }
            set { _defaultValue = value; }
        }

        /// <summary>
        /// 正规表达式
        /// </summary>
        [XmlElement("regularExpressions")]
        public string RegularExpressions
        {
            get { return _regularExpressions; }
            set { _regularExpressions = value; }
        }

        /// <summary>
        /// 数据选项代码
        /// </summary>
        [XmlElement("dataOptionsCodes")]
        public string DataOptionsCodes
        {
            get { return _dataOptionsCodes; }
            set { _dataOptionsCodes = value; }
        }


        /// <summary>
        /// 子项列表
        /// </summary>
        [XmlIgnore()]
        public List<DataItem> DataItemList
        {
            get { return dataItemList; }
            set { dataItemList = value; }
        }

        /// <summary>
        /// This property is separate from DataItemIsVisible and has its own element name. Clone and
        /// Equal skip it.
        /// </summary>
        [XmlElement("isVisible ")]
        public string IsVisible
        {
            // Auto-properties like this one start as null, unlike the fields above, and Clone
            // leaves them unset.
            get;
            set;
        }

        /// <summary>
        /// 是否系统
        /// </summary>
        [XmlElement("isSystem")]
        public string DataItemSystem
        {
            get;
            set;
        }

        /// <summary>
        /// Selection is in-memory state only. XmlIgnore keeps it out of the XML, and a clone starts
        /// unselected.
        /// </summary>
        [XmlIgnore()]
        public bool IsSelected
        {
            get;
            set;
        }

        /// <summary>
        /// 克隆
        /// </summary>
        public DataItem Clone()
        {
            // Copies the seventeen string fields one by one; strings are immutable, so sharing the
            // references is enough. The platform id, InfoSource, children, IsVisible,
            // DataItemSystem and IsSelected keep their defaults in the copy.
            DataItem result = new DataItem();
            result._allowDefault = _allowDefault;
            result._dataItemId = _dataItemId;
            result._dataItemIsMust = _dataItemIsMust;
            result._dataItemIsVisible = _dataItemIsVisible;
            result._dataItemName = _dataItemName;
            result._dataItemReadOnly = _dataItemReadOnly;
            result._dataItemRemark = _dataItemRemark;
            result._dataItemType = _dataItemType;
            result._dataItemValue = _dataItemValue;
            result._dataOptions = _dataOptions;
            result._dataOptionsCodes = _dataOptionsCodes;
            result._dataType = _dataType;
            result._defaultValue = _defaultValue;
            result._editType = _editType;
            result._formatString = _formatString;
            result._maxLength = _maxLength;
            result._regularExpressions = _regularExpressions;
            return result;
        }

        /// <summary>
        /// 两个节点值是否一致
        /// </summary>
        public bool Equal(DataItem item)
        {
            // Uses ordinal string == on the same seventeen fields Clone copies, so
            // item.Clone().Equal(item) is true. A null argument throws NullReferenceException on
            // the first field access.
            return item._dataItemValue == _dataItemValue &&
                item._allowDefault == _allowDefault &&
                    item._dataItemId == _dataItemId &&
                        item._dataItemIsMust == _dataItemIsMust &&
                            item._dataItemIsVisible == _dataItemIsVisible &&
                                item._dataItemName == _dataItemName &&
                                    item._dataItemReadOnly == _dataItemReadOnly &&
                                        item._dataItemRemark == _dataItemRemark &&
                                            item._dataItemType == _dataItemType &&
                                                item._dataOptions == _dataOptions &&
                                                    item._dataOptionsCodes == _dataOptionsCodes &&
                                                        item._dataType == _dataType &&
                                                            item._defaultValue == _defaultValue &&
                                                                item._editType == _editType &&
                                                                    item._formatString == _formatString &&
                                                                        item._maxLength == _maxLength &&
                                                                            item._regularExpressions == _regularExpressions;
        }       
    }

    /// <summary>
    /// 数据项列表
    /// </summary>
    [XmlType("dataItemList")]
    public class DataItemList
    {
        private List<DataItem> dataItemList = new List<DataItem>();

        /// <summary>
        /// XmlElement on a list writes each item as a dataItem element directly inside
        /// dataItemList, with no extra wrapper element.
        /// </summary>
        [XmlElement("dataItem")]
        public List<DataItem> ItemList
        {
            get { return dataItemList; }
            set { dataItemList = value; }
        }

        /// <summary>
        /// 获得某个项目
        /// </summary>
        public DataItem this[string id]
        {
            get
            {
                // Returns the first item whose id matches exactly, so later duplicates are never
                // reached; gives null when none matches.
                foreach (DataItem d in ItemList)
                {
                    if (d.DataItemId == id)
                    {
                        return d;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// 获取相似ID
        /// </summary>
        public List<DataItem> SimilarID(string pattern)
        {
            List<DataItem> result = new List<DataItem>();
            // The pattern is compiled on every call, and a malformed pattern throws
            // ArgumentException. IsMatch finds the pattern anywhere in the id unless it is
            // anchored: "A1" matches "A10" and "BA1", while "^A1$" matches only "A1".
            Regex tRegex = new Regex(pattern);
            foreach (DataItem dataItem in ItemList)
            {
                // A null DataItemId would make IsMatch throw ArgumentNullException; ids only start
                // as "" when they are not set.
                if (tRegex.IsMatch(dataItem.DataItemId))
                {
                    result.Add(dataItem);
                }
            }
            return result;
        }

        /// <summary>
        /// 获取数据项通过ID
        /// </summary>
        public DataItem GetDataItemByID(string id, string dataItemName)
        {
            // Both id and name must match exactly. The first such item wins, so two items sharing
            // an id can still be told apart by name.
            foreach (DataItem d in ItemList)
            {
                if (d.DataItemId == id && d.DataItemName == dataItemName)
                {
                    return d;
                }
            }
            return null;
        }

        /// <summary>
        /// 获取数据项通过ID
        /// </summary>
        public DataItem GetDataItemByID(string id)
        {
            // Behaves like the string indexer: first exact id match, or null.
            foreach (DataItem d in ItemList)
            {
                if (d.DataItemId == id)
                {
                    return d;
                }
            }
            return null;
        }

        /// <summary>
        /// 克隆
        /// </summary>
        public DataItemList Clone()
        {
            DataItemList result = new DataItemList();
            // Every item is cloned, so editing the copy's items leaves the originals alone. The
            // copy still loses the fields DataItem.Clone skips, such as children and InfoSource.
            foreach (DataItem dataItem in dataItemList)
            {
                result.dataItemList.Add(dataItem.Clone());
            }
            return result;
        }

        /// <summary>
        /// 判断两个数据源是否相等
        /// </summary>
        public bool Equal(DataItemList aDataItemList)
        {
            // A null list or a different count returns false before any lookup is done.
            if (aDataItemList == null ||
                    aDataItemList.dataItemList.Count != dataItemList.Count)
            {
                return false;
            }
            foreach (DataItem dataItem in aDataItemList.dataItemList)
            {
                // Each item of the other list is looked up in this list by id and name, so item
                // order does not matter. Only this direction is checked: if this list holds (1,x)
                // and (2,y) and the other holds (1,x) twice, the counts match and every lookup
                // succeeds.
                DataItem tDataItem = GetDataItemByID(dataItem.DataItemId,dataItem.DataItemName);
                if (tDataItem == null)
                {
                    return false;
                }
                // The lookup only matches the key; this step compares all seventeen value fields
                // of the two items.
                if (!dataItem.Equal(tDataItem))
                {
                    return false;
                }
            }
            // Reached only when every item of the other list found an equal partner here.
            return true;
        }
    }
}
