// Stand-in for the grid library (SourceGrid.Cells.Editors): the editors that change a cell's value.
// An editor with a control shows it over the cell while editing, turns the control's text into a
// value of its type and hands it to the grid, which stores it and raises the value events.
// Written from the callers.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevAge.ComponentModel.Validator;
using DevAge.Windows.Forms;
using SourceGrid.Interface;

namespace SourceGrid.Cells.Editors
{
    /// <summary>
    /// 编辑器：开始编辑的方式和值的转换
    /// </summary>
    public class EditorBase : ValidatorTypeConverter
    {
        internal CellContext EditCellContext;
        private bool mEditing;

        public EditorBase(Type type) : base(type)
        {
        }

        /// <summary>
        /// 按值类型生成默认编辑器：日期用日期控件，其他用文本框
        /// </summary>
        internal static EditorBase Create(Type type)
        {
            if (type == typeof(DateTime))
                return new DateTimePicker();
            return new TextBox(type);
        }

        public EditableMode EditableMode { get; set; } = EditableMode.Default;

        /// <summary>
        /// 为 false 时不能编辑
        /// </summary>
        public bool EnableEdit { get; set; } = true;

        /// <summary>
        /// 正在编辑的表格，未编辑时为 null
        /// </summary>
        public Grid Grid { get { return mEditing ? EditCellContext.Grid : null; } }

        /// <summary>
        /// 正在编辑的位置，未编辑时为 Position.Empty
        /// </summary>
        public Position EditPosition { get { return mEditing ? EditCellContext.Position : Position.Empty; } }

        internal bool IsEditing { get { return mEditing; } }

        /// <summary>
        /// 编辑中的值（已转换成 ValueType）；不能转换时抛出异常
        /// </summary>
        public virtual object GetEditedValue()
        {
            return EditCellContext.Value;
        }

        /// <summary>
        /// 把编辑中的值写入单元格；未在编辑或值不能转换时返回 false
        /// </summary>
        public bool ApplyEdit()
        {
            if (!mEditing)
                return false;
            object value;
            try
            {
                value = GetEditedValue();
            }
            catch (Exception)
            {
                return false;
            }
            EditCellContext.Value = value;
            return true;
        }

        internal virtual bool HasControl { get { return false; } }

        internal virtual void BeginEdit(CellContext context, char? firstChar)
        {
            EditCellContext = context;
            mEditing = true;
        }

        internal virtual void EndEdit()
        {
            mEditing = false;
        }
    }

    /// <summary>
    /// 在单元格上显示控件的编辑器
    /// </summary>
    public abstract class EditorControlBase : EditorBase
    {
        private Control mControl;

        protected EditorControlBase(Type type) : base(type)
        {
        }

        /// <summary>
        /// 编辑控件（第一次读取时创建）
        /// </summary>
        public Control Control
        {
            get
            {
                if (mControl == null)
                {
                    mControl = CreateControl();
                    mControl.Visible = false;
                    mControl.KeyPress += (sender, e) =>
                    {
                        if (KeyPress != null)
                            KeyPress(this, e);
                    };
                    mControl.KeyDown += Control_KeyDown;
                    mControl.Leave += (sender, e) =>
                    {
                        if (IsEditing && EditCellContext.Grid != null)
                            ((IEditHost)EditCellContext.Grid).EndEditing(false);
                    };
                }
                return mControl;
            }
        }

        /// <summary>
        /// 编辑控件的按键，sender 为编辑器
        /// </summary>
        public event KeyPressEventHandler KeyPress;

        protected abstract Control CreateControl();

        /// <summary>
        /// 把单元格的值放进控件
        /// </summary>
        protected abstract void SetEditValue(object value);

        internal override bool HasControl { get { return true; } }

        internal override void BeginEdit(CellContext context, char? firstChar)
        {
            base.BeginEdit(context, firstChar);
            Control control = Control;
            if (control.Parent != context.Grid)
                context.Grid.Controls.Add(control);
            Views.IView view = context.Cell.View;
            control.Font = view != null && view.Font != null ? view.Font : context.Grid.Font;
            if (view != null && view.BackColor.A == 255)
                control.BackColor = view.BackColor;
            Rectangle bounds = ((IEditHost)context.Grid).GetEditorBounds(context.CellRange);
            control.Bounds = bounds;
            if (control.Height < bounds.Height)
                control.Top = bounds.Y + (bounds.Height - control.Height) / 2;
            SetEditValue(context.Value);
            control.Visible = true;
            control.BringToFront();
            control.Focus();
            if (firstChar.HasValue)
                SendChar(firstChar.Value);
        }

        /// <summary>
        /// 把开始编辑的那个键交给控件（经过 KeyPress 的过滤）
        /// </summary>
        internal virtual void SendChar(char key)
        {
        }

        internal override void EndEdit()
        {
            base.EndEdit();
            if (mControl == null)
                return;
            bool focused = mControl.ContainsFocus;
            mControl.Visible = false;
            if (focused && EditCellContext.Grid != null && EditCellContext.Grid.CanFocus)
                EditCellContext.Grid.Focus();
        }

        private void Control_KeyDown(object sender, KeyEventArgs e)
        {
            Grid grid = IsEditing ? EditCellContext.Grid : null;
            if (grid == null || e.Handled)
                return;
            if (e.KeyCode == Keys.Escape)
            {
                ((IEditHost)grid).EndEditing(true);
                grid.Focus();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
            {
                if (((IEditHost)grid).EndEditing(false))
                    grid.Focus();
                e.Handled = true;
            }
        }
    }

    /// <summary>
    /// 文本框编辑器
    /// </summary>
    public class TextBox : EditorControlBase
    {
        public TextBox() : this(typeof(string))
        {
        }

        public TextBox(Type type) : base(type)
        {
        }

        public new DevAgeTextBox Control { get { return (DevAgeTextBox)base.Control; } }

        protected override Control CreateControl()
        {
            return new DevAgeTextBox { Validator = this, BorderStyle = BorderStyle.None, AutoSize = false };
        }

        protected override void SetEditValue(object value)
        {
            Control.Text = ValueToString(value);
            Control.SelectAll();
        }

        public override object GetEditedValue()
        {
            return ObjectToValue(Control.Text);
        }

        internal override void SendChar(char key)
        {
            var e = new KeyPressEventArgs(key);
            Control.RaiseKeyPress(e);
            Control.Text = e.Handled ? string.Empty : key.ToString();
            Control.SelectionStart = Control.Text.Length;
        }
    }

    /// <summary>
    /// 带下拉按钮的文本框编辑器（日期等可由文本转换的类型）
    /// </summary>
    public class TextBoxUITypeEditor : TextBox
    {
        public TextBoxUITypeEditor(Type type) : base(type)
        {
        }
    }

    /// <summary>
    /// 下拉框编辑器，列表为 StandardValues
    /// </summary>
    public class ComboBox : EditorControlBase
    {
        public ComboBox(Type type) : base(type)
        {
        }

        public new DevAgeComboBox Control { get { return (DevAgeComboBox)base.Control; } }

        protected override Control CreateControl()
        {
            return new DevAgeComboBox();
        }

        protected override void SetEditValue(object value)
        {
            Control.Validator = this;
            Control.Value = value;
        }

        public override object GetEditedValue()
        {
            return ObjectToValue(Control.Value);
        }
    }

    /// <summary>
    /// 日期编辑器
    /// </summary>
    public class DateTimePicker : EditorControlBase
    {
        public DateTimePicker() : base(typeof(DateTime))
        {
        }

        public new System.Windows.Forms.DateTimePicker Control { get { return (System.Windows.Forms.DateTimePicker)base.Control; } }

        protected override Control CreateControl()
        {
            return new System.Windows.Forms.DateTimePicker();
        }

        protected override void SetEditValue(object value)
        {
            DateTime date;
            if (value is DateTime)
                Control.Value = (DateTime)value;
            else if (value != null && DateTime.TryParse(value.ToString(), out date))
                Control.Value = date;
            else
                Control.Value = DateTime.Today;
        }

        public override object GetEditedValue()
        {
            return Control.Value;
        }
    }
}
