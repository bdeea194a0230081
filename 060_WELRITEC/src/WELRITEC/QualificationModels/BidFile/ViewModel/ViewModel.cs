/*
 * Defines the XML-mapped objects that a formInfo.xml file is read into. FormInfos is the root, and
 * each of its lists holds one kind of page setup: grid columns, input controls with their checks
 * and drop-down items, ObjectListView columns, print headers, table relations and print tables.
 * These classes carry data and serialization attributes only. The one computed member,
 * OlvColumn.IsThisMainClm, turns the string flag IsMainClm into a bool. OlvColumn is also mapped
 * for JSON through Newtonsoft attributes with the same names it uses in XML.
 */
using System;
using System.Resources;
using System.Xml.Serialization;
using System.Collections.Generic;
using Newtonsoft.Json;
using WELRITEC.QualificationModels.BidStructModel.ViewHelperModel;

namespace WELRITEC.QualificationModels.BidFile.ViewModel
{
    /// <summary>
    /// 资格文件生成器formInfo.xml文件的对象
    /// </summary>
    [XmlType("formInfos")]
    public class FormInfos
    {
        /// <summary>
        /// 页面循环显示的grid内容
        /// </summary>
        [XmlArray("grid")]
        public List<TableColumn> ColumnList { get; set; }

        /// <summary>
        /// 页面上文本框，图片等控件对象的组合
        /// </summary>
        [XmlArray("controls")]
        public List<FrmControl> FrmControllist { get; set; }

        /// <summary>
        /// 页面选择种类列表
        /// </summary>
        [XmlArray("card")]
        public List<CardControl> CardControllist { get; set; }

        /// <summary>
        /// The XML array is named "olvColumnList", and each entry is an OlvColumn written under its
        /// XmlType name "clvColumn". Both names must match the file for the columns to load.
        /// </summary>
        [XmlArray("olvColumnList")]
        public List<OlvColumn> OlvColumnlist { get; set; }

        [XmlArray("printTitle")]
        public List<TitleColumn> TitleColumnlist { get; set; }

        /// <summary>
        /// CollectTitleColumnlist holds LTitleColumn entries, the header cells with row, column and
        /// merge positions, under "printListTitle". TitleColumnlist above uses a separate element,
        /// "printTitle".
        /// </summary>
        [XmlArray("printListTitle")]
        public List<LTitleColumn> CollectTitleColumnlist { get; set; }

        /// <summary>
        /// TableInfo links each table name to a class name and to the RelevancyData entries that
        /// describe which fields of other forms follow it.
        /// </summary>
        [XmlArray("tableInfo")]
        public List<Table> TableInfo { get; set; }

        [XmlArray("printTables")]
        public List<PrintTable> PrintTables { get; set; }
    }

    /// <summary>
    /// 界面单条记录
    /// </summary>
    [XmlType("cardControl")]
    [Serializable]
    public class CardControl
    {
        /// <summary>
        /// This backing field is what LabText gets and sets. The property adds no check, so null or
        /// empty text is stored as given.
        /// </summary>
        string labText;
        /// <summary>
        /// 标签文本
        /// </summary>
        [XmlElement("labText")]
        public string LabText
        {
            get
            {
                return labText;
            }

            set
            {
                labText = value;
            }
        }

        string modelName;
        /// <summary>
        /// 界面实例类名称
        /// </summary>
        [XmlElement("modelName")]
        public string ModelName
        {
            get
            {
                return modelName;
            }

            set
            {
                modelName = value;
            }
        }
        /// <summary>
        /// IsTitle defaults to false when the element is absent from the XML, so a card counts as a
        /// title only when isTitle is written as true.
        /// </summary>
        bool isTitle;
        /// <summary>
        /// 是否为表头
        /// </summary>
        [XmlElement("isTitle")]
        public bool IsTitle
        {
            get
            {
                return isTitle;
            }

            set
            {
                isTitle = value;
            }
        }

    }

    /// <summary>
    /// 页面控件的具体内容
    /// </summary>
    [XmlType("frmControl")]
    [Serializable]
    public class FrmControl
    {
        /// <summary>
        /// 标签文本
        /// </summary>
        [XmlElement("labText")]
        public string LabText { get; set; }

        /// <summary>
        /// 控件类型
        /// </summary>
        [XmlElement("controlType")]
        public string ControlType { get; set; }

        /// <summary>
        /// 控件名称
        /// </summary>
        [XmlElement("controlName")]
        public string ControlName { get; set; }

        /// <summary>
        /// 同一个类中，等于ControName的值
        /// </summary>
        [XmlElement("isHasCheckBox")]
        public bool IsHasCheckBox { get; set; }

        /// <summary>
        /// IsShowYear is the flag that IsCheckFillAndLoginConsistency relies on to tell the
        /// combined date-and-year control apart from other formatted inputs.
        /// </summary>
        [XmlElement("isShowYear")]
        public bool IsShowYear { get; set; }

        /// <summary>
        /// 暂不放出，对文本框控件进行限制输入的字数，但也可由其它条件控制
        /// </summary>
        [XmlElement("maxLength")]
        public string TxtMaxLength { get; set; }

        /// <summary>
        /// 是否检查同一个界面下，相同数据的控件
        /// </summary>
        [XmlElement("isCheckExists")]
        public bool IsCheckExists { get; set; }

        /// <summary>
        /// 是否检查表单是否为空，构造相应CS文件，判断是否按数据检查报错
        /// </summary>
        [XmlElement("isCheckEmptyOrNull")]
        public bool IsCheckEmptyOrNull { get; set; }

        /// <summary>
        /// 是否检查填入内容与所给的格式相同
        /// 日期和年的组合控件属于该情况，通过IsShowYear 判断
        /// 日期的类型 2012年08月，2012年08-04等各种格式，下拉列电的提示格式，输入内容必须与该值相同
        /// 日期控制点默认相同格式，电话等一并归到这里
        /// </summary>
        [XmlElement("isCheckFillAndLoginConsistency")]
        public bool IsCheckFillAndLoginConsistency { get; set; }

        /// <summary>
        /// Several FrmControl entries may share one modelName, and that shared name is what groups
        /// them.
        /// </summary>
        string modelName;
        /// <summary>
        /// 目前用于控件的组合，判断那个控件为同一个实例类，只要选择其中任意一个后，其它控件通过反射设置值
        /// </summary>
        [XmlElement("modelName")]
        public string ModelName
        {
            get
            {
                return modelName;
            }

            set
            {
                modelName = value;
            }
        }

        /// <summary>
        /// 界面控件输入类型
        /// </summary>
        [XmlElement("inputType")]
        public string InputType
        {
            get;
            set;
        }
        /// <summary>
        /// MaxLineNum, like TxtMaxLength, is kept as a string. Any numeric use has to parse it, and
        /// an empty or missing element gives null or empty, not zero.
        /// </summary>
        [XmlElement("maxLineNum")]
        public string MaxLineNum
        {
            get;
            set;
        }

        /// <summary>
        /// The list starts empty, so a newly created FrmControl returns an empty Itemlist instead
        /// of null until the setter replaces it.
        /// </summary>
        private List<ComboBoxItem> itemList = new List<ComboBoxItem>();
        /// <summary>
        /// Combox控件的下拉内容
        /// </summary>
        [XmlArray("items")]
        public List<ComboBoxItem> Itemlist
        {
            get
            {
                return itemList;
            }
            set
            {
                itemList = value;
            }
        }

        /// <summary>
        /// txt控件正则表达式，校验数据是否符合预期
        /// </summary>
        [XmlElement("regular")]
        public string Regular { get; set; }

    }

    /// <summary>
    /// 界面上Combox框的各种条目类型
    /// </summary>
    [XmlType("item")]
    public class ComboBoxItem
    {

        string item;
        /// <summary>
        /// 选择条目
        /// </summary>
        [XmlElement("itemText")]
        public string ItemText
        {
            get
            {
                return item;
            }

            set
            {
                item = value;
            }
        }
    }

    /// <summary>
    /// ObejectListview 控件显示列的设置
    /// </summary>
    [XmlType("clvColumn")]
    [Serializable]
    public class OlvColumn
    {
        /// <summary>
        /// The JSON and XML names are the same, so one column setup can be written in either format
        /// with matching keys.
        /// </summary>
        [JsonProperty("displayIndex")]
        [XmlElement("displayIndex")]
        /// <summary>
        /// 显示列顺序
        /// </summary>
        public int DisplayIndex { get; set; }

        [JsonProperty("headerTextAlign")]
        [XmlElement("headerTextAlign")]
        /// <summary>
        /// 表头文本显示位置
        /// </summary>
        public int HeaderTextAlign { get; set; }

        [JsonProperty("textAlign")]
        [XmlElement("textAlign")]
        /// <summary>
        /// 文本显示位置
        /// </summary>
        public int TextAlign { get; set; }

        [JsonProperty("aspectName")]
        [XmlElement("aspectName")]
        /// <summary>
        /// 属性名
        /// </summary>
        public string AspectName { get; set; }

        [JsonProperty("text")]
        [XmlElement("text")]
        /// <summary>
        /// 显示文本
        /// </summary>
        public string Text { get; set; }

        [JsonProperty("fillsFreeSpace")]
        [XmlElement("fillsFreeSpace")]
        /// <summary>
        /// 是否自适应
        /// </summary>
        public bool FillsFreeSpace { get; set; }

        [JsonProperty("minimumWidth")]
        [XmlElement("minimumWidth")]
        /// <summary>
        /// 表头最小宽度
        /// </summary>
        public int MinimumWidth { get; set; }

        /// <summary>
        /// Width and MinimumWidth are plain integers; nothing in this class keeps Width at or above
        /// MinimumWidth.
        /// </summary>
        [JsonProperty("width")]
        [XmlElement("width")]
        /// <summary>
        /// 表头宽度
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// 是否为主表列
        /// </summary>
        [JsonProperty("isMainClm")]
        [XmlElement("isMainClm")]
        public string IsMainClm { get; set; }

        /// <summary>
        /// 是否为主表列
        /// </summary>
        [JsonIgnore]
        [XmlIgnore]
        public bool IsThisMainClm
        {
            // Only the exact string "01" counts. "01" gives true, while "1", " 01", "" and null
            // give false. The property is ignored by both serializers, so it is always derived
            // from IsMainClm and never stored.
            get
            {
                return !string.IsNullOrEmpty(IsMainClm) && IsMainClm.Equals("01");
            }
        }
    }

    /// <summary>
    /// ObjectListview 显示对象为InnerList类型时的属性名
    /// </summary>
    [XmlType("tableColumn")]
    public class TableColumn
    {
        /// <summary>
        /// TableColumn maps a grid column title to ClmAspectName, the property name whose value
        /// fills that column.
        /// </summary>
        string clmText;

        /// <summary>
        /// Grid列显示的文本
        /// </summary>
        [XmlElement("clmText")]
        public string ClmText
        {
            get
            {
                return clmText;
            }

            set
            {
                clmText = value;
            }
        }

        /// <summary>
        /// ClmAspectName must match a property name exactly, because it names the property whose
        /// value the column shows.
        /// </summary>
        string clmAspectName;

        /// <summary>
        /// 与控件或实例类中属性名一致
        /// </summary>
        [XmlElement("clmAspectName")]
        public string ClmAspectName
        {
            get
            {
                return clmAspectName;
            }

            set
            {
                clmAspectName = value;
            }
        }
    }

    /// <summary>
    /// 页面右边的表格一级表头
    /// </summary>
    [XmlType("ltitleColumn")]
    [Serializable]
    public class LTitleColumn
    {
        string titleText;

        /// <summary>
        /// 标题文本
        /// </summary>
        [XmlElement("titleText")]
        public string TitleText
        {
            get
            {
                return titleText;
            }

            set
            {
                titleText = value;
            }
        }

        /// <summary>
        /// The same ModelName doubles as the control's ID, so two entries with the same name would
        /// refer to the same control.
        /// </summary>
        string modelName;

        /// <summary>
        /// 映射实例类名
        /// 也作为控件的ID
        /// </summary>
        [XmlElement("modelName")]
        public string ModelName
        {
            get
            {
                return modelName;
            }

            set
            {
                modelName = value;
            }
        }

        string headerStyle;

        /// <summary>
        /// 表头单元格样式
        /// </summary>
        [XmlElement("headerStyle")]
        public string HeaderStyle
        {
            get
            {
                return headerStyle;
            }

            set
            {
                headerStyle = value;
            }
        }

        string cellStyle;

        /// <summary>
        /// 单元格样式
        /// </summary>
        [XmlElement("cellStyle")]
        public string CellStyle
        {
            get
            {
                return cellStyle;
            }

            set
            {
                cellStyle = value;
            }
        }

        /// <summary>
        /// 单元格宽度百分比
        /// </summary>
        [XmlElement("cellWidthPercent")]
        public string CellWidthPercent
        {
            // CellWidthPercent is a string, so a value such as "20" or "20%" is stored as written,
            // and any use must parse it.
            get;
            set;
        }

        /// <summary>
        /// RowIndex, together with ColIndex and the two merge counts below, stores the position and
        /// span of a header cell as plain integers. Nothing in this class checks them against each
        /// other.
        /// </summary>
        [XmlElement("rowIndex")]
        public int RowIndex
        {
            get;
            set;
        }

        /// <summary>
        /// 开始一列
        /// </summary>
        [XmlElement("colIndex")]
        public int ColIndex
        {
            get;
            set;
        }

        /// <summary>
        /// 表头纵向合并
        /// </summary>
        [XmlElement("mergeColCount")]
        public int MergeColCount
        {
            get;
            set;
        }

        /// <summary>
        /// 表头横向合并
        /// </summary>
        [XmlElement("mergeRowCount")]
        public int MergeRowCount
        {
            get;
            set;
        }

        /// <summary>
        /// 是否显示在Grid中
        /// </summary>
        [XmlElement("isShowOnGrid")]
        public bool IsShowOnGrid
        {
            get;
            set;
        }

    }




    /// <summary>
    /// Table is the entry type of FormInfos.TableInfo. It pairs a table name with a class name and
    /// the RelevancyData list that marks which controls of other forms take data from it.
    /// </summary>
    [XmlType("table")]
    [Serializable]
    public class Table
    {
        /// <summary>
        /// 表名
        /// </summary>
        [XmlElement("tableName")]
        public string TableName { get; set; }
        /// <summary>
        /// 类名
        /// </summary>
        [XmlElement("className")]
        public string ClassName { get; set; }
        /// <summary>
        /// 与其它表中关联的数据集
        /// </summary>
        [XmlArray("relevancyDataList")]
        public List<RelevancyData> RelevancyDataList { get; set; }
    }

    /// <summary>
    /// 关联数据
    /// formInfos.xml中设定关系后，其他关联表将联动，其它关联表中还会包含关联表的数据列表（也可以不设置那么多层）
    /// </summary>
    [XmlType("relevancyData")]
    [Serializable]
    public class RelevancyData
    {
        /// <summary>
        /// 联动的表单中CS文件中生成Grid的列名
        /// </summary>
        [XmlElement("labText")]
        public string LabText { get; set; }
        /// <summary>
        /// 联动的表单名
        /// </summary>
        [XmlElement("modelName")]
        public string ModelName { get; set; }
        /// <summary>
        /// 联动的控件名
        /// </summary>
        [XmlElement("controlName")]
        public string ControlName { get; set; }
        /// <summary>
        /// 引用的数据类型
        /// </summary>
        [XmlElement("syncData")]
        public SyncData Sync { get; set; }
        /// <summary>
        /// 引用数据后计算公式类型
        /// </summary>
        [XmlElement("calculate")]
        public Calculate Calc { get; set; }
    }

    /// <summary>
    /// 关联的类到关联的类具体数据
    /// </summary>
    [XmlType("syncData")]
    [Serializable]
    public class SyncData
    {
        /// <summary>
        /// 联动的表单中CS文件中生成Grid的列名
        /// </summary>
        [XmlElement("labText")]
        public string LabText { get; set; }
        /// <summary>
        /// 联动的表单中数据类名
        /// </summary>
        [XmlElement("modelName")]
        public string ModelName { get; set; }
        /// <summary>
        /// 联动的表单中数据类名中属性名
        /// </summary>
        [XmlElement("controlName")]
        public string ControlName { get; set; }
    }
}
