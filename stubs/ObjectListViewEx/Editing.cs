// Stand-in for the list-view library (ObjectListViewEx), which no registry serves: editing a
// cell in place and writing the value back to the model, written from the parts that use it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace ObjectListViewEx
{
    public partial class ObjectListView
    {
        private CellEditEventArgs cellEditArgs;

        /// <summary>单元格编辑的触发方式</summary>
        public CellEditActivateMode CellEditActivation { get; set; }
        public bool CellEditUseWholeCell { get; set; }
        public bool CellEditEnterChangesRows { get; set; }
        public bool CellEditTabChangesRows { get; set; }

        /// <summary>编辑时各键的行为</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CellEditKeyEngine CellEditKeyEngine { get; set; }

        /// <summary>是否正在编辑单元格</summary>
        [Browsable(false)]
        public bool IsCellEditing
        {
            get { return this.cellEditArgs != null; }
        }

        /// <summary>编辑一个单元格（列须可编辑）</summary>
        public void EditSubItem(OLVListItem item, int subItemIndex)
        {
            OLVColumn column = this.GetColumn(subItemIndex);
            if (item != null && column != null && column.IsEditable)
                this.StartCellEdit(item, subItemIndex);
        }

        /// <summary>在单元格上放编辑控件，发 CellEditStarting（可取消或换控件）</summary>
        public virtual void StartCellEdit(ListViewItem listViewItem, int subItemIndex)
        {
            OLVListItem item = listViewItem as OLVListItem;
            if (item == null || subItemIndex < 0 || subItemIndex >= this.Columns.Count)
                return;
            this.FinishCellEdit();
            OLVColumn column = this.GetColumn(subItemIndex);
            item.EnsureVisible();
            Rectangle bounds = this.GetCellBounds(item, subItemIndex);
            object value = column.GetValue(item.RowObject);
            Control editor = EditorRegistry.GetEditor(item.RowObject, column, value) ?? this.MakeTextEditor(column, value);
            SetControlValue(editor, value, column.ValueToString(value));
            editor.Font = this.Font;

            CellEditEventArgs args = new CellEditEventArgs(column, editor, bounds, item, subItemIndex);
            if (this.CellEditStarting != null)
                this.CellEditStarting(this, args);
            if (args.Cancel)
            {
                if (args.Control != null && args.AutoDispose) args.Control.Dispose();
                return;
            }
            this.cellEditArgs = args;
            Control control = args.Control;
            control.Bounds = args.CellBounds;
            this.Controls.Add(control);
            control.KeyDown += this.CellEditor_KeyDown;
            control.Leave += this.CellEditor_Leave;
            control.Select();
            control.Focus();
        }

        private Control MakeTextEditor(OLVColumn column, object value)
        {
            TextBox box = new TextBox { BorderStyle = BorderStyle.FixedSingle };
            if (column.AutoCompleteEditor)
            {
                AutoCompleteStringCollection values = new AutoCompleteStringCollection();
                HashSet<string> seen = new HashSet<string>();
                foreach (ListViewItem lvi in this.Items)
                {
                    string s = column.GetStringValue(((OLVListItem)lvi).RowObject);
                    if (!string.IsNullOrEmpty(s) && seen.Add(s)) values.Add(s);
                }
                box.AutoCompleteCustomSource = values;
                box.AutoCompleteSource = AutoCompleteSource.CustomSource;
                box.AutoCompleteMode = column.AutoCompleteEditorMode;
            }
            return box;
        }

        private void CellEditor_Leave(object sender, EventArgs e)
        {
            this.FinishCellEdit();
        }

        private void CellEditor_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.CellEditKeyEngine != null && this.CellEditKeyEngine.HandleKey(e.KeyData))
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>取编辑值，发 CellEditValidating、CellEditFinishing，未取消时写回模型</summary>
        public virtual void FinishCellEdit()
        {
            CellEditEventArgs args = this.cellEditArgs;
            if (args == null)
                return;
            args.NewValue = GetControlValue(args.Control);
            if (this.CellEditValidating != null)
            {
                this.CellEditValidating(this, args);
                if (args.Cancel)
                {
                    args.Cancel = false;
                    args.Control.Focus();
                    return;
                }
            }
            if (this.CellEditFinishing != null)
                this.CellEditFinishing(this, args);
            if (!args.Cancel && args.Column != null)
            {
                args.Column.PutValue(args.RowObject, args.NewValue);
                this.RefreshItem(args.ListViewItem);
            }
            this.EndCellEdit(args);
        }

        /// <summary>放弃编辑：CellEditFinishing 带 Cancel = true</summary>
        public virtual void CancelCellEdit()
        {
            CellEditEventArgs args = this.cellEditArgs;
            if (args == null)
                return;
            args.NewValue = GetControlValue(args.Control);
            args.Cancel = true;
            if (this.CellEditFinishing != null)
                this.CellEditFinishing(this, args);
            this.EndCellEdit(args);
        }

        private void EndCellEdit(CellEditEventArgs args)
        {
            this.cellEditArgs = null;
            Control control = args.Control;
            control.KeyDown -= this.CellEditor_KeyDown;
            control.Leave -= this.CellEditor_Leave;
            this.Controls.Remove(control);
            if (this.CellEditFinished != null)
                this.CellEditFinished(this, args);
            if (args.AutoDispose)
                control.Dispose();
            this.Focus();
        }

        /// <summary>编辑完转到相邻行或列的同一单元格</summary>
        internal void MoveCellEdit(int rowDelta, int columnDelta)
        {
            CellEditEventArgs args = this.cellEditArgs;
            if (args == null)
                return;
            int row = args.ListViewItem.Index + rowDelta;
            int column = args.SubItemIndex + columnDelta;
            this.FinishCellEdit();
            if (this.cellEditArgs != null)
                return;
            if (row < 0 || row >= this.Items.Count || column < 0 || column >= this.Columns.Count)
                return;
            OLVListItem next = this.GetItem(row);
            this.SelectedItem = next;
            this.EditSubItem(next, column);
        }

        internal int EditingRow
        {
            get { return this.cellEditArgs == null ? -1 : this.cellEditArgs.ListViewItem.Index; }
        }

        internal int EditingColumn
        {
            get { return this.cellEditArgs == null ? -1 : this.cellEditArgs.SubItemIndex; }
        }

        /// <summary>把值放进编辑控件</summary>
        internal static void SetControlValue(Control control, object value, string text)
        {
            try
            {
                if (control is CheckBox) { ((CheckBox)control).Checked = ToCheckState(value) == CheckState.Checked; return; }
                if (control is DateTimePicker) { if (value is DateTime) ((DateTimePicker)control).Value = (DateTime)value; return; }
                if (control is NumericUpDown)
                {
                    NumericUpDown nud = (NumericUpDown)control;
                    decimal d;
                    if (value != null && decimal.TryParse(Convert.ToString(value), out d))
                        nud.Value = Math.Max(nud.Minimum, Math.Min(nud.Maximum, d));
                    return;
                }
                if (control is ComboBox)
                {
                    ComboBox cb = (ComboBox)control;
                    if (cb.DropDownStyle == ComboBoxStyle.DropDownList) cb.SelectedItem = value;
                    else cb.Text = text;
                    return;
                }
                PropertyInfo pi = control.GetType().GetProperty("Value", BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                    ?? control.GetType().GetProperty("Value");
                if (pi != null && pi.CanWrite && (value == null || pi.PropertyType.IsInstanceOfType(value)))
                {
                    pi.SetValue(control, value, null);
                    return;
                }
            }
            catch (ArgumentException)
            {
            }
            control.Text = text;
        }

        /// <summary>从编辑控件取值</summary>
        internal static object GetControlValue(Control control)
        {
            if (control is CheckBox) return ((CheckBox)control).Checked;
            if (control is DateTimePicker) return ((DateTimePicker)control).Value;
            if (control is ComboBox)
            {
                ComboBox cb = (ComboBox)control;
                return cb.DropDownStyle == ComboBoxStyle.DropDownList ? cb.SelectedItem : cb.Text;
            }
            PropertyInfo pi = control.GetType().GetProperty("Value", BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                ?? control.GetType().GetProperty("Value");
            if (pi != null && pi.CanRead && pi.GetIndexParameters().Length == 0)
                return pi.GetValue(control, null);
            return control.Text;
        }
    }

    /// <summary>
    /// 按值类型选单元格编辑控件；RegisterFirstChance 的委托先问
    /// </summary>
    public class EditorRegistry
    {
        private readonly List<EditorCreatorDelegate> firstChance = new List<EditorCreatorDelegate>();
        private readonly Dictionary<Type, EditorCreatorDelegate> byType = new Dictionary<Type, EditorCreatorDelegate>();

        public EditorRegistry()
        {
            this.Register(typeof(bool), (m, c, v) => new CheckBox { CheckAlign = ContentAlignment.MiddleCenter });
            this.Register(typeof(DateTime), (m, c, v) => new DateTimePicker { Format = DateTimePickerFormat.Short });
            foreach (Type t in new[] { typeof(int), typeof(short), typeof(long), typeof(byte) })
                this.Register(t, (m, c, v) => new NumericUpDown { Minimum = int.MinValue, Maximum = int.MaxValue });
            foreach (Type t in new[] { typeof(float), typeof(double), typeof(decimal) })
                this.Register(t, (m, c, v) => new FloatCellEditor());
        }

        /// <summary>值为 type 时用 controlType 的新实例</summary>
        public void Register(Type type, Type controlType)
        {
            this.Register(type, (m, c, v) => (Control)Activator.CreateInstance(controlType));
        }

        public void Register(Type type, EditorCreatorDelegate creator)
        {
            this.byType[type] = creator;
        }

        /// <summary>先于按类型查找的创建委托</summary>
        public void RegisterFirstChance(EditorCreatorDelegate creator)
        {
            this.firstChance.Insert(0, creator);
        }

        /// <summary>为单元格选编辑控件；找不到时为 null</summary>
        public Control GetEditor(object model, OLVColumn column, object value)
        {
            foreach (EditorCreatorDelegate creator in this.firstChance)
            {
                Control c = creator(model, column, value);
                if (c != null)
                    return c;
            }
            if (value == null)
                return null;
            Type type = Nullable.GetUnderlyingType(value.GetType()) ?? value.GetType();
            EditorCreatorDelegate byValue;
            if (this.byType.TryGetValue(type, out byValue))
                return byValue(model, column, value);
            return null;
        }
    }

    /// <summary>
    /// 编辑时各键的行为
    /// </summary>
    public class CellEditKeyEngine
    {
        private readonly ObjectListView listView;
        private readonly Dictionary<Keys, CellEditCharacterBehaviour> characterBehaviour = new Dictionary<Keys, CellEditCharacterBehaviour>();
        private readonly Dictionary<Keys, CellEditAtEdgeBehaviour> edgeBehaviour = new Dictionary<Keys, CellEditAtEdgeBehaviour>();

        public CellEditKeyEngine(ObjectListView listView)
        {
            this.listView = listView;
            this.SetKeyBehaviour(Keys.Escape, CellEditCharacterBehaviour.CancelEdit, CellEditAtEdgeBehaviour.EndEdit);
            this.SetKeyBehaviour(Keys.Return, CellEditCharacterBehaviour.EndEdit, CellEditAtEdgeBehaviour.EndEdit);
            this.SetKeyBehaviour(Keys.Tab, CellEditCharacterBehaviour.ChangeColumnRight, CellEditAtEdgeBehaviour.EndEdit);
            this.SetKeyBehaviour(Keys.Tab | Keys.Shift, CellEditCharacterBehaviour.ChangeColumnLeft, CellEditAtEdgeBehaviour.EndEdit);
        }

        /// <summary>设某键在编辑时的行为，及到达边缘时的行为</summary>
        public void SetKeyBehaviour(Keys key, CellEditCharacterBehaviour normalBehaviour, CellEditAtEdgeBehaviour atEdgeBehaviour)
        {
            this.characterBehaviour[key] = normalBehaviour;
            this.edgeBehaviour[key] = atEdgeBehaviour;
        }

        /// <summary>处理编辑控件上的按键；已处理时返回 true</summary>
        internal bool HandleKey(Keys keyData)
        {
            CellEditCharacterBehaviour behaviour;
            if (!this.characterBehaviour.TryGetValue(keyData, out behaviour))
                return false;
            if (keyData == Keys.Return && this.listView.CellEditEnterChangesRows && behaviour == CellEditCharacterBehaviour.EndEdit)
                behaviour = CellEditCharacterBehaviour.ChangeRowDown;
            if ((keyData & Keys.KeyCode) == Keys.Tab && this.listView.CellEditTabChangesRows)
                behaviour = (keyData & Keys.Shift) == Keys.Shift ? CellEditCharacterBehaviour.ChangeRowUp : CellEditCharacterBehaviour.ChangeRowDown;

            int row = this.listView.EditingRow, column = this.listView.EditingColumn;
            int rowDelta = 0, columnDelta = 0;
            switch (behaviour)
            {
                case CellEditCharacterBehaviour.Ignore:
                    return false;
                case CellEditCharacterBehaviour.CancelEdit:
                    this.listView.CancelCellEdit();
                    return true;
                case CellEditCharacterBehaviour.EndEdit:
                    this.listView.FinishCellEdit();
                    return true;
                case CellEditCharacterBehaviour.ChangeRowDown: rowDelta = 1; break;
                case CellEditCharacterBehaviour.ChangeRowUp: rowDelta = -1; break;
                case CellEditCharacterBehaviour.ChangeColumnRight: columnDelta = 1; break;
                case CellEditCharacterBehaviour.ChangeColumnLeft: columnDelta = -1; break;
            }
            bool atEdge = row + rowDelta < 0 || row + rowDelta >= this.listView.GetItemCount()
                || column + columnDelta < 0 || column + columnDelta >= this.listView.Columns.Count;
            if (atEdge)
            {
                CellEditAtEdgeBehaviour edge;
                this.edgeBehaviour.TryGetValue(keyData, out edge);
                if (edge == CellEditAtEdgeBehaviour.Ignore)
                    return true;
                if (edge == CellEditAtEdgeBehaviour.ChangeRow && columnDelta != 0)
                {
                    rowDelta = columnDelta;
                    columnDelta = columnDelta > 0 ? -column : this.listView.Columns.Count - 1 - column;
                }
                else
                {
                    this.listView.FinishCellEdit();
                    return true;
                }
            }
            this.listView.MoveCellEdit(rowDelta, columnDelta);
            return true;
        }
    }

    /// <summary>
    /// 浮点数编辑控件
    /// </summary>
    public class FloatCellEditor : NumericUpDown
    {
        public FloatCellEditor()
        {
            this.DecimalPlaces = 2;
            this.Minimum = -9999999;
            this.Maximum = 9999999;
        }

        public new double Value
        {
            get { return Convert.ToDouble(base.Value); }
            set { base.Value = Convert.ToDecimal(value); }
        }
    }
}
