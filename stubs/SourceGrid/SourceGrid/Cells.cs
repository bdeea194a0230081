// Stand-in for the grid library (SourceGrid.Cells): the cells a Grid holds. A cell keeps its value,
// the editor that changes it, the view that draws it, its controllers and its span. Written from
// the callers.
using System;
using System.Collections.Generic;
using System.Drawing;
using SourceGrid.Cells.Controllers;
using SourceGrid.Converter;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Views;
using SourceGrid.Cells.Virtual;

namespace SourceGrid.Cells.Virtual
{
    /// <summary>
    /// 单元格的编辑器、外观和控制器
    /// </summary>
    public interface ICellVirtual
    {
        EditorBase Editor { get; set; }

        IView View { get; set; }

        void AddController(IController controller);

        void RemoveController(IController controller);
    }

    /// <summary>
    /// 单元格的编辑器、外观和控制器
    /// </summary>
    public class CellVirtual : ICellVirtual
    {
        internal readonly List<IController> Controllers = new List<IController>();
        private EditorBase mEditor;
        private IView mView;

        public EditorBase Editor
        {
            get { return mEditor; }
            set
            {
                mEditor = value;
                OnAppearanceChanged();
            }
        }

        public IView View
        {
            get { return mView; }
            set
            {
                mView = value;
                OnAppearanceChanged();
            }
        }

        public void AddController(IController controller)
        {
            if (controller != null && !Controllers.Contains(controller))
                Controllers.Add(controller);
        }

        public void RemoveController(IController controller)
        {
            Controllers.Remove(controller);
        }

        internal virtual void OnAppearanceChanged()
        {
        }
    }
}

namespace SourceGrid.Cells
{
    /// <summary>
    /// Grid 中的单元格
    /// </summary>
    public interface ICell : ICellVirtual
    {
        object Value { get; set; }

        /// <summary>
        /// 显示的文本
        /// </summary>
        string DisplayText { get; }

        Grid Grid { get; }

        GridRow Row { get; }

        GridColumn Column { get; }

        /// <summary>
        /// 单元格（含跨行跨列）占的区域
        /// </summary>
        Range Range { get; }

        int RowSpan { get; set; }

        int ColumnSpan { get; set; }

        void SetSpan(int rowSpan, int columnSpan);

        Image Image { get; set; }

        object Tag { get; set; }
    }

    /// <summary>
    /// 普通单元格
    /// </summary>
    public class Cell : CellVirtual, ICell
    {
        internal object mValue;
        private int mRowSpan = 1;
        private int mColumnSpan = 1;
        private Image mImage;

        public Cell() : this(null, (EditorBase)null)
        {
        }

        public Cell(object value) : this(value, (EditorBase)null)
        {
        }

        /// <summary>
        /// 创建单元格，编辑器按值的类型生成（字符串、数字用文本框，日期用日期控件）
        /// </summary>
        public Cell(object value, Type valueType) : this(value, EditorBase.Create(valueType))
        {
        }

        public Cell(object value, EditorBase editor)
        {
            mValue = value;
            Editor = editor;
            View = new Views.Cell();
        }

        public Grid Grid { get; internal set; }

        public GridRow Row { get; internal set; }

        public GridColumn Column { get; internal set; }

        public object Value
        {
            get { return mValue; }
            set
            {
                if (Grid != null)
                    Grid.SetCellValue(this, value);
                else
                    mValue = value;
            }
        }

        public virtual string DisplayText
        {
            get
            {
                return DisplayConverter.ToDisplayString(mValue, Editor);
            }
        }

        public Range Range
        {
            get
            {
                if (Row == null || Column == null)
                    return Range.Empty;
                return new Range(Row.Index, Column.Index, Row.Index + mRowSpan - 1, Column.Index + mColumnSpan - 1);
            }
        }

        public int RowSpan
        {
            get { return mRowSpan; }
            set { SetSpan(value, mColumnSpan); }
        }

        public int ColumnSpan
        {
            get { return mColumnSpan; }
            set { SetSpan(mRowSpan, value); }
        }

        /// <summary>
        /// 设置跨行、跨列数（至少为 1）
        /// </summary>
        public void SetSpan(int rowSpan, int columnSpan)
        {
            mRowSpan = Math.Max(1, rowSpan);
            mColumnSpan = Math.Max(1, columnSpan);
            if (Grid != null)
                Grid.OnSpanChanged(this);
        }

        public Image Image
        {
            get { return mImage; }
            set
            {
                mImage = value;
                OnAppearanceChanged();
            }
        }

        public object Tag { get; set; }

        /// <summary>
        /// 单元格类型标记（按钮、合计等），由调用方解释
        /// </summary>
        public string CellType { get; set; }

        /// <summary>
        /// 所在行的类型标记（表头、数据、合计等），由调用方解释
        /// </summary>
        public string RowType { get; set; }

        internal override void OnAppearanceChanged()
        {
            if (Grid != null)
                Grid.InvalidateCell(this);
        }
    }

    /// <summary>
    /// 列标题单元格
    /// </summary>
    public class ColumnHeader : Cell
    {
        public ColumnHeader() : this(null)
        {
        }

        public ColumnHeader(object value) : base(value)
        {
            View = Views.Cell.CreateHeaderView();
        }
    }

    /// <summary>
    /// 复选框单元格：值为 bool，单击切换
    /// </summary>
    public class CheckBox : Cell
    {
        public CheckBox(string caption, bool checkValue) : base(checkValue, new EditorBase(typeof(bool)) { EditableMode = EditableMode.SingleClick })
        {
            Caption = caption;
            View = new Views.CheckBoxView();
            AddController(CheckBoxController.Default);
        }

        /// <summary>
        /// 复选框右边的文字
        /// </summary>
        internal string Caption { get; private set; }

        public override string DisplayText { get { return Caption ?? string.Empty; } }
    }

    /// <summary>
    /// RTF 文本单元格
    /// </summary>
    public class RichTextBox : Cell
    {
        public RichTextBox(DevAge.Windows.Forms.RichText value) : base(value, new EditorBase(typeof(DevAge.Windows.Forms.RichText)))
        {
            View = new Views.RichTextBox();
        }

        public override string DisplayText { get { return mValue == null ? string.Empty : mValue.ToString(); } }
    }
}
