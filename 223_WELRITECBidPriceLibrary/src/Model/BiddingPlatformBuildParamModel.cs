/*
 * Defines the plain data models for bid price tables. ComboboxValueModel binds the value/label
 * JSON items of a drop-down list. SourceGridTable, SourceGridRow and SourceGridCloumn map
 * one-to-one onto nested table, tr and td XML elements for XmlSerializer, and nearly every setting
 * is kept as its raw attribute string. Cell text travels as a CDATA section through CDataContent.
 * The XmlIgnore members either turn those strings into booleans or hold objects attached at run
 * time, and they are never written back to XML.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace WELRITEC.BidPriceLibrary.Model
{
    /// <summary>
    /// 下拉选择框Json 时使用
    /// </summary>
    public class ComboboxValueModel
    {
        /// <summary>
        /// The JSON keys are lowercase "value" and "label", so an item such as
        /// {"value":"A","label":"Option A"} fills ItemValue with "A" and ItemLabel with "Option A".
        /// </summary>
        [JsonProperty("value")]
        public string ItemValue { get; set; }

        [JsonProperty("label")]
        public string ItemLabel { get; set; }//值的标签
    }
    /// <summary>
    /// 存储报价表格格式化后行列中内容的属性
    /// </summary>
    public class GridHeaderAttribute
    {
        /// <summary>
        /// 是否可编辑
        /// </summary>
        public string IsEdit { get; set; }
        /// <summary>
        /// All flags here are kept as unparsed strings, mirroring the like-named attributes of
        /// SourceGridCloumn; nothing in this class turns them into booleans.
        /// </summary>
        public string IsNeedFill { get; set; }
        public string Type { get; set; }
        public string IsMust { get; set; }
        public string ColType { get; set; }
        public string ColHeaderAlignment { get; set; }
        public string ContentAlignment { get; set; }
        public string IsCount { get; set; }
        /// <summary>
        /// 是否绘制输入新行按钮
        /// </summary>
        public string IsCanEditRow { get; set; }
        public string SubjectTableID { get; set; }
        /// <summary>
        /// 是否可见
        /// </summary>
        public string IsVisible { get; set; }

        public string IsCumulative { get; set; }
        public string CanEval { get; set; }
        public string BaseFormula { get; set; }
        public string FormulaExpress { get; set; }
        public string SelectJson { get; set; }
    }
    /// <summary>
    /// Each instance is one td element, and every XmlAttribute property below becomes an attribute
    /// of it; the cell text is not an attribute and goes through CDataContent instead.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlType("td")]
    public class SourceGridCloumn
    {
        #region [XML属性-Begin

        [System.Xml.Serialization.XmlAttribute("code")]
        public string CloumnCode
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute("isTitle")]
        public string IsTitle
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute("width")]
        public string Width
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute("colHeaderAlignment")]
        public string ColHeaderAlignment
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute("contentAlignment")]
        public string ContentAlignment
        {
            get;
            set;
        }

        /// <summary>
        /// ContentValue holds the cell text in memory, and XmlIgnore keeps the serializer from
        /// writing it a second time beside the CDATA node that CDataContent builds from it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string ContentValue
        {
            get;
            set;
        }

        /// <summary>
        /// XmlText on an XmlNode array makes XmlSerializer write the returned node as the element's
        /// inner content, so the text is emitted as a CDATA section and characters such as &lt; or
        /// &amp; need no escaping; on reading, the serializer passes the element's text nodes to
        /// the setter.
        /// </summary>
        [System.Xml.Serialization.XmlText]
        public System.Xml.XmlNode[] CDataContent
        {
            get
            {
                // A fresh XmlDocument is made on each read only to act as a node factory; the
                // CDATA node is never attached to it.
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                return new System.Xml.XmlNode[1] { doc.CreateCDataSection(this.ContentValue) };
            }
            set
            {
                // A null array clears the text rather than throwing, so a td with no content reads
                // back with ContentValue null.
                if (value == null)
                {
                    this.ContentValue = null;
                    return;
                }

                // Exactly one node is accepted; content that reaches the setter as two or more
                // nodes raises InvalidOperationException with the count in its message.
                if (value.Length != 1)
                {
                    throw new System.InvalidOperationException(
                        string.Format("Invalid array length {0}", value.Length));
                }

                System.Xml.XmlNode node = value[0];
                // InnerText of a CDATA or text node is its raw content, so the string read back
                // matches the one written, with no escaping left in it.
                string content = node.InnerText;
                this.ContentValue = content;
            }
        }

        [System.Xml.Serialization.XmlAttribute("style")]
        public string Style
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute("isNeedFill")]
        public string IsNeedFill
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute("type")]
        public string Type
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute("rowspan")]
        public string Rowspan
        {
            get;
            set;
        }


        [System.Xml.Serialization.XmlAttribute("colspan")]
        public string Colspan
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute("colType")]
        public string ColType
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute("quotePriceMethodCode")]
        public string QuotePriceMethodCode
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute("isMust")]
        public string IsMust
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool IsMustFillCell
        {
            get
            {
                // A missing or empty isMust counts as false; otherwise the comparison ignores
                // case, so "True" gives true and "yes" or "1" gives false.
                if (string.IsNullOrEmpty(IsMust))
                {
                    return false;
                }

                return (IsMust.ToLower() == "true");
            }
        }

        [System.Xml.Serialization.XmlAttribute("isVisible")]
        public string IsVisible
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute("cellType")]
        public string CellType
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute("cellId")]
        public string CellId
        {
            get;
            set;
        }

        /// <summary>
        /// 真实的列，即就算在增行里面写了SingleRow也会计算进总价的行。比如税收了，那么数量和单价计算总价时以下增的单行为准。
        /// [isCount="True"]
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("realCol")]
        public string RealCol { get; set; }

        [System.Xml.Serialization.XmlAttribute("isEdit")]
        public string IsEdit
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute("isAttachClm")]
        public string IsAttachClmStr
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute("isCumulative")]
        public string IsCumulative
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute("canEval")]
        public string CanEval
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute("baseFormula")]
        public string BaseFormula
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute("formulaExpress")]
        public string FormulaExpress
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute("selectJson")]
        public string SelectJson
        {
            get;
            set;
        }

        /// <summary>
        /// 列是否要累加到总价中
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool IsAddToSinglePrice
        {
            get
            {
                // Same rule as IsMustFillCell, applied to isCumulative: null or empty is false,
                // and only a case-insensitive "true" is true.
                if (string.IsNullOrEmpty(IsCumulative))
                {
                    return false;
                }
                return (IsCumulative.ToLower() == "true");
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool IsAttachClm
        {
            get
            {
                // Convert.ToBoolean accepts "true" or "false" in any case with surrounding spaces,
                // but throws FormatException on other non-empty text such as "1" or "yes"; the
                // checks on isMust and isCumulative simply return false for such text.
                return (!string.IsNullOrEmpty(IsAttachClmStr) && System.Convert.ToBoolean(this.IsAttachClmStr));
            }
        }

        /// <summary>
        /// A run-time slot for any object tied to the column; XmlIgnore keeps it out of the saved
        /// XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public object ColTag
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute("selectedValue")]
        public string SelectedValue { get; set; }
        #endregion
    }

    /// <summary>
    /// Each instance is one tr element, and its cells are the td children listed in
    /// SourceGridColumns.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlType("tr")]
    public class SourceGridRow
    {
        #region [属性]
        /// <summary>
        /// ID
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("id")]
        public string Id
        {
            get;
            set;
        }

        /// <summary>
        /// height
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("height")]
        public string Height
        {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttribute("isTitle")]
        public string IsTitle
        {
            get;
            set;
        }
        /// <summary>
        /// 是否表格中只有【填写价格】且才要去拿出来写入数据库， 数据项系统行
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("rowType")]
        public string RowType { get; set; }
        /// <summary>
        /// 这一行是否能添加投标行
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("isCanFillRow")]
        public string IsCanFillRow { get; set; }
        [System.Xml.Serialization.XmlAttribute("cellId")]
        public string CellId { get; set; }

        [System.Xml.Serialization.XmlAttribute("buildRowType")]
        public string BuildRowType { get; set; }
        [System.Xml.Serialization.XmlAttribute("isBidPrice")]
        public string IsBidPrice { get; set; }
        [System.Xml.Serialization.XmlAttribute("code")]
        public string Code { get; set; }
        /// <summary>
        /// The public field carries XmlIgnore so the serializer does not write it as an extra
        /// element next to the Level attribute; when the level attribute is absent, Level keeps the
        /// default "1".
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string level = "1";//层级

        [System.Xml.Serialization.XmlAttribute("level")]
        public string Level
        {
            get
            {
                return level;
            }
            set
            {
                level = value;
            }
        }

        #region 小计行的属性
        /// <summary>
        /// 是否是小计行或汇总行
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("isCalcRow")]
        public string IsSubTotalRow
        {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttribute("isSubTotalCalc")]
        public string SubTotalCalcType
        {
            get;
            set;
        }
        /// <summary>
        /// XmlElement on the list writes each cell as a direct td child with no wrapper element;
        /// when the list is null, no td elements are written.
        /// </summary>
        [System.Xml.Serialization.XmlElement("td")]
        public List<SourceGridCloumn> SourceGridColumns;

        /// <summary>
        /// 是否计入输入投标行个数
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("isCount")]
        public string IsCount
        {
            get;
            set;
        }

        #region 报价汇总表特有属性

        [System.Xml.Serialization.XmlAttribute("subjectTableID")]
        public string SubjectTableID//报价汇总里必须的特有属性，对应的二级报价表题头ID
        {
            get;
            set;
        }

        /// <summary>
        /// Unlike the string flags, this is a bool attribute, so XmlSerializer reads it by XML
        /// Schema rules: only "true", "false", "1" or "0" are accepted, and a value such as "True"
        /// makes deserialization fail.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("isSummary")]
        public bool IsSummary//报价汇总里必须的特有属性，这行是否是小计行
        {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttribute("isJoinTotal")]
        public bool IsJoinTotal//小计是否需要加入合计
        {
            get;
            set;
        }

        #endregion

        #region [xml属性 - End

        /// <summary>
        /// 行缓存 为控制汇总行的计算
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public object RowTag
        {
            get;
            set;
        }
        /// <summary>
        /// A run-time flag only; XmlIgnore means it is lost when the row is saved and read back.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        //项目行中标记是否是项目行属性框架项，如果是则表格中右键新增增加的行如果是单属性则直接是项目行，以保持到报价汇总表时，描述里也能生成项目行
        public bool IsPriceItem
        {
            get;
            set;
        }

        #endregion

        #endregion

        #endregion
        /// <summary>
        /// 是否是标题行
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool IsTitleRow
        {
            get
            {
                // Uses Convert.ToBoolean like IsAttachClm, so a missing isTitle is false but
                // non-empty text other than true or false throws.
                return (!string.IsNullOrEmpty(IsTitle) && Convert.ToBoolean(IsTitle));
            }
        }

        /// <summary>
        /// 是否是汇总行目录，如果是表格在刷新时，汇总表中也可以重画行
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool IsSummaryRow
        {
            get
            {
                // Both conditions are required: a row with isSummary="true" and an empty
                // subjectTableID gives false.
                return (IsSummary && !string.IsNullOrEmpty(SubjectTableID));
            }
        }
        
    }
    /// <summary>
    /// The root of the model: a table element whose tr children fill SourceGridRows, each row
    /// holding its own td cells.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlType("table")]
    public class SourceGridTable
    {
        [System.Xml.Serialization.XmlAttribute("code")]
        public string TableCode
        {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttribute("style")]
        public string Style
        {
            get;
            set;
        }
        /// <summary>
        /// As with the cells, rows are written as direct tr children with no wrapper element.
        /// </summary>
        [System.Xml.Serialization.XmlElement("tr")]
        public List<SourceGridRow> SourceGridRows;

        /// <summary>
        /// The count and width attributes are typed int, so non-numeric text in rowCount,
        /// columnCount or width makes deserialization fail; nothing here checks rowCount or
        /// columnCount against the lists.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("rowCount")]
        public int RowCount
        {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttribute("columnCount")]
        public int ColumnCount
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute("width")]
        public int Width
        {
            get;
            set;
        }
        [System.Xml.Serialization.XmlAttribute("forbidAddNewRow")]
        public string ForbidAddNewRow
        {
            get;
            set;
        }

        /// <summary>
        /// 表格类型（148 的表格编辑中选择）
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("tableType")]
        public string TableType
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool IsForbidAddNewRow
        {
            get
            {
                // TryParse ignores case and never throws, so "TRUE" gives true, while "yes" or a
                // missing attribute gives false.
                bool isForbidAddNewRow = false;
                if (!string.IsNullOrEmpty(ForbidAddNewRow))
                {
                    bool.TryParse(ForbidAddNewRow, out isForbidAddNewRow);
                    return isForbidAddNewRow;
                }
                return isForbidAddNewRow;
            }
        }

        /// <summary>
        /// The codes are kept as a raw string and are not parsed or range-checked here.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("multiHasCalcType")]
        public string MultiHasCalcType
        {
            get;
            set;
        }//如果一行包括多种【需要计算价格】的类型在：0，代表需要新增几行，1代表这行直接展开，2是报价汇总中的二级报价表旁没有额外的展开

        /// <summary>
        /// A run-time slot for any object tied to the table; it is not saved to XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public object TableTag
        {
            get;
            set;
        }
    }
}
