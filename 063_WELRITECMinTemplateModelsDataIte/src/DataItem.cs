/*
 * Describes one template data item for XmlSerializer: each public property marked XmlElement
 * becomes a child element of "dataItem", and most of them hold CData wrappers. IsSelected,
 * IsMustFill and the child list DataItemList are XmlIgnore, so they are never written or read and
 * must be set or computed in code. IsMustFill turns the stored isMust text into a bool. Clone
 * gives a shallow copy that has its own child list.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using Comm.Library.XML;
using System.Collections.Generic;


namespace WELRITEC.MinTemplateModels.DataItems
{
    /// <summary>
    /// XmlType sets the serialized element name to "dataItem". Properties marked XmlElement map to
    /// child elements of the given names, and XmlIgnore members are skipped when writing and when
    /// reading.
    /// </summary>
    [Serializable, XmlType("dataItem")]
    public class DataItem
    {
        /// <summary>
        /// 已选中（134 的评审点关联数据项时的选择态，不存入文件）
        /// </summary>
        [XmlIgnore]
        public bool IsSelected { get; set; }

        /// <summary>
        /// 单数据ID
        /// </summary>
        [XmlElement("id")]
        public CData DataItemId { get; set; }

        /// <summary>
        /// 平台编号（平台的数据项编号，有则代替 DataItemId）
        /// </summary>
        [XmlElement("idPlatform")]
        public string DataItemIdPlatform { get; set; }

        /// <summary>
        /// 信息来源（项目数据或公告接口，181 按它决定取不到值时是否解锁清空）
        /// </summary>
        [XmlElement("infoSource")]
        public WELRITEC.BaseModel.DataItems.InfoSourceEnum InfoSource { get; set; }

        /// <summary>
        ///  单数名称
        /// </summary>
        [XmlElement("name")]
        public CData DataItemName { get; set; }

        /// <summary>
        /// 单数据值(如果是计量单位值为单位的名称，如：cm,mi……;计二进制时是bin)
        /// </summary>
        [XmlElement("value")]
        public CData DataItemValue { get; set; }

        /// <summary>
        /// 单数据类型
        /// </summary>
        [XmlElement("type")]
        public CData DataItemType { get; set; }

        /// <summary>
        /// 是否只读
        /// </summary>
        [XmlElement("readOnly")]
        public CData DataItemReadOnly { get; set; }


        /// <summary>
        /// 是否必填
        /// </summary>
        [XmlElement("isMust")]
        public CData DataItemIsMust { get; set; }

        /// <summary>
        /// This property has no setter and is XmlIgnore, so its value is worked out from
        /// DataItemIsMust on every get and is never persisted.
        /// </summary>
        [XmlIgnore]
        public bool IsMustFill
        {
            get
            {
                // A missing isMust element leaves DataItemIsMust null, which counts as false. The
                // value is lowercased before the comparison, so "True" or "TRUE" give true, while
                // "1" or "yes" give false.
                if (DataItemIsMust != null)
                    return (DataItemIsMust).ToLower().Equals("true");
                else
                    return false;

            }
        }


        /// <summary>
        /// 是否可见
        /// </summary>
        [XmlElement("isVisible")]
        public CData DataItemIsVisible { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [XmlElement("remark")]
        public CData DataItemRemark { get; set; }

        /// <summary>
        /// 数据类型
        /// </summary>
        [XmlElement("dataType")]
        public CData DataType { get; set; }

        /// <summary>
        ///  编辑类型
        /// </summary>
        [XmlElement("editType")]
        public CData EditType { get; set; }

        /// <summary>
        /// 数据最大长度
        /// </summary>
        [XmlElement("maxLength")]
        public CData MaxLength { get; set; }

        /// <summary>
        /// 数据类型为日期格式时必须，代表数据的
        /// </summary>
        [XmlElement("formatString")]
        public CData FormatString { get; set; }

        /// <summary>
        /// 是为了配合下拉名列表方便创建时临时维护的数据格式
        /// </summary>
        [XmlElement("dataOptions")]
        public CData DataOptions { get; set; }


        /// <summary>
        /// 是否允许为空，如果XML中没有此属性
        /// </summary>
        [XmlElement("allowDefault")]
        public CData AllowDefault { get; set; }

        /// <summary>
        /// 数据默认值,是必须
        /// </summary>
        [XmlElement("defaultValue")]
        public CData DefaultValue { get; set; }

        /// <summary>
        /// 数据验证正则表达式
        /// </summary>
        [XmlElement("regularExpressions")]
        public CData RegularExpressions { get; set; }

        /// <summary>
        /// 数据验证正则表达式说明
        /// </summary>
        [XmlElement("regularExpressionsTip")]
        public CData RegularExpressionsTip { get; set; }

        /// <summary>
        /// 数据验证字典数据项选项值
        /// </summary>
        [XmlElement("dataOptionsCodes")]
        public CData DataOptionsCodes { get; set; }

        /// <summary>
        /// 专家辅助可选参数，是否参数调用显示[用于指标Y02和指标X170]
        /// </summary>
        [XmlElement("isVisible ")]
        public CData IsVisible { get; set; }
        /// <summary>
        /// 是否系统数据，是：不允许编辑
        /// </summary>
        [XmlElement("isSystem")]
        public CData DataItemSystem { get; set; }


        /// <summary>
        /// The field starts as an empty list, so a newly constructed item never returns null from
        /// DataItemList. The property is also XmlIgnore, so children are not carried in the XML and
        /// must be filled by code.
        /// </summary>
        [XmlIgnore]
        private List<DataItem> dataItemList = new List<DataItem>();
        /// <summary>
        /// 集合数据子集
        /// </summary>
        [XmlIgnore]
        public List<DataItem> DataItemList
        {
            get
            {
                return dataItemList;
            }
            // The setter stores the reference it is given. The item then shares that list with the
            // caller instead of copying it.
            set
            {
                dataItemList = value;
            }
        }
        private string _dataItemUnit = "";
        /// <summary>
        /// 单数据单位，如kg：kg是单位，是无量纲值；如果用作不含量纲说明是以量纲值出现，
        /// 如果有ID和value,dataItemValue表示初始量纲；当DataItemValue:是单位是，表示修改后量纲
        /// </summary>
        [XmlElement("unit")]
        public CData DataItemUnit
        {
            get;
            set;
        }



        /// <summary>
        /// bool elements have no null state. XmlSerializer writes this value on every save. When
        /// the element is absent on load, the field keeps its default of false. Text values follow
        /// xs:boolean, such as "true" or "false".
        /// </summary>
        private bool isBlankMark = false;
        /// <summary>
        /// 集合外是否为空
        /// </summary>
        [XmlElement("isBlankMark")]
        public bool IsBlankMark
        {
            get { return isBlankMark; }
            set { isBlankMark = value; }
        }

        /// <summary>
        /// Follows the same rules as isBlankMark: it defaults to false, is always written, and is
        /// parsed as xs:boolean.
        /// </summary>
        private bool isGeneralTableMark = false;
        /// <summary>
        /// 是否中部表格，与删除该类型有关
        /// </summary>
        [XmlElement("isGeneralTableMark")]
        public bool IsGeneralTableMark
        {
            get { return isGeneralTableMark; }
            set { isGeneralTableMark = value; }
        }

        /// <summary>
        /// 复制数据项（子集为新的列表，其中的子项不复制）
        /// </summary>
        public DataItem Clone()
        {
            // MemberwiseClone copies each field value. The clone therefore points to the same
            // CData objects as the original, and value fields such as IsSelected and the two marks
            // are copied as they stand.
            DataItem item = (DataItem)MemberwiseClone();
            // The clone gets a new list holding the same child references. Adding or removing
            // children on the copy leaves the original's list untouched, but editing a child
            // object is seen by both.
            item.dataItemList = new List<DataItem>(dataItemList);
            return item;
        }

    }
}
