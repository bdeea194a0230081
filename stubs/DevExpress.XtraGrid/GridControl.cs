// Stand-in for DevExpress.XtraGrid (the control suite's grid can't be had): a GridControl over a WinForms
// DataGridView that shows its DataSource (any sequence of objects) through the GridColumns of its main GridView:
// each column shows the property or field its FieldName names; a column whose ColumnEdit is a
// RepositoryItemButtonEdit shows a button whose click raises the editor's Click. Only the members 167 uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : DataGridView
    {
        /// <summary>
        /// The row handle of no row.
        /// </summary>
        public const int InvalidRowHandle = int.MinValue;

        private BaseView _mainView;
        private object _dataSource;
        private readonly List<object> _rows = new List<object>();

        public GridControl()
        {
            this.AutoGenerateColumns = false;
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.ReadOnly = true;
            this.RowHeadersVisible = false;
            this.MultiSelect = false;
            this.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.MainView = new GridView();
        }

        /// <summary>
        /// The view that shows the data (its columns).
        /// </summary>
        public BaseView MainView
        {
            get { return _mainView; }
            set
            {
                _mainView = value;
                if (_mainView != null)
                {
                    _mainView.GridControl = this;
                }
                RefreshDataView();
            }
        }

        /// <summary>
        /// The rows: any sequence of objects (a list, or a query, which is read once when set).
        /// </summary>
        public new object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                _rows.Clear();
                if (value is IEnumerable items && !(value is string))
                {
                    _rows.AddRange(items.Cast<object>());
                }
                RefreshDataView();
            }
        }

        internal IList<GridColumn> ShownColumns()
        {
            var view = _mainView as ColumnView;
            if (view == null)
            {
                return new List<GridColumn>();
            }
            // A column with no VisibleIndex keeps its place among the columns.
            return view.Columns.Where(c => c.Visible)
                .Select((c, i) => new { c, order = c.VisibleIndex >= 0 ? c.VisibleIndex : i })
                .OrderBy(x => x.order).Select(x => x.c).ToList();
        }

        /// <summary>
        /// Shows the rows again through the current columns (after a change of the data, a column or its field).
        /// </summary>
        internal void RefreshDataView()
        {
            int focused = this.CurrentCell != null ? this.CurrentCell.RowIndex : -1;
            this.Rows.Clear();
            this.Columns.Clear();
            var columns = ShownColumns();
            foreach (GridColumn column in columns)
            {
                DataGridViewColumn shown;
                if (column.ColumnEdit is RepositoryItemButtonEdit buttonEdit)
                {
                    // A button with a caption shows it on every row, else the row's value of the field.
                    string caption = buttonEdit.Buttons.Select(b => b.Caption).FirstOrDefault(c => !string.IsNullOrEmpty(c));
                    shown = new DataGridViewButtonColumn { Text = caption, UseColumnTextForButtonValue = caption != null };
                }
                else
                {
                    shown = new DataGridViewTextBoxColumn();
                }
                shown.HeaderText = column.Caption ?? column.FieldName;
                shown.Name = column.Name ?? column.FieldName;
                if (column.Width > 0)
                {
                    shown.FillWeight = column.Width;
                }
                this.Columns.Add(shown);
            }
            if (columns.Count == 0)
            {
                return;
            }
            foreach (object row in _rows)
            {
                this.Rows.Add(columns.Select(c => GetFieldValue(row, c.FieldName)).ToArray());
            }
            if (focused >= 0 && focused < this.Rows.Count)
            {
                this.CurrentCell = this.Rows[focused].Cells[0];
            }
        }

        /// <summary>
        /// The value of a row's property or field of that name (null when it has none).
        /// </summary>
        internal static object GetFieldValue(object row, string fieldName)
        {
            if (row == null || string.IsNullOrEmpty(fieldName))
            {
                return null;
            }
            PropertyDescriptor property = TypeDescriptor.GetProperties(row).Find(fieldName, false);
            if (property != null)
            {
                return property.GetValue(row);
            }
            FieldInfo field = row.GetType().GetField(fieldName, BindingFlags.Public | BindingFlags.Instance);
            return field != null ? field.GetValue(row) : null;
        }

        protected override void OnCellContentClick(DataGridViewCellEventArgs e)
        {
            base.OnCellContentClick(e);
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            var columns = ShownColumns();
            if (e.ColumnIndex < columns.Count && columns[e.ColumnIndex].ColumnEdit is RepositoryItemButtonEdit edit)
            {
                // The row of the clicked button is the focused one when the handler asks.
                this.CurrentCell = this.Rows[e.RowIndex].Cells[e.ColumnIndex];
                edit.RaiseClick(this);
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component
    {
        /// <summary>
        /// The grid that shows this view.
        /// </summary>
        public GridControl GridControl { get; internal set; }
    }

    public class ColumnView : BaseView
    {
        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
        }

        public GridColumnCollection Columns { get; }

        /// <summary>
        /// The index of the focused row, GridControl.InvalidRowHandle when none.
        /// </summary>
        public int FocusedRowHandle
        {
            get
            {
                var grid = GridControl;
                return grid != null && grid.CurrentCell != null ? grid.CurrentCell.RowIndex : GridControl.InvalidRowHandle;
            }
            set
            {
                var grid = GridControl;
                if (grid != null && value >= 0 && value < grid.Rows.Count && grid.Columns.Count > 0)
                {
                    grid.CurrentCell = grid.Rows[value].Cells[0];
                }
            }
        }

        internal void ColumnsChanged()
        {
            GridControl?.RefreshDataView();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : ColumnView
    {
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn : Component
    {
        private string _fieldName;
        private bool _visible = true;

        public string Name { get; set; }

        public string Caption { get; set; }

        /// <summary>
        /// The property or field of the row objects that the column shows; a change shows the rows again.
        /// </summary>
        public string FieldName
        {
            get { return _fieldName; }
            set { _fieldName = value; View?.ColumnsChanged(); }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; View?.ColumnsChanged(); }
        }

        public int VisibleIndex { get; set; } = -1;

        public int Width { get; set; }

        /// <summary>
        /// The in-place editor of the column's cells (a button editor shows a button).
        /// </summary>
        public RepositoryItemButtonEdit ColumnEdit { get; set; }

        public ColumnView View { get; internal set; }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly ColumnView _view;

        internal GridColumnCollection(ColumnView view)
        {
            _view = view;
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn column in columns)
            {
                Add(column);
            }
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            item.View = _view;
            base.InsertItem(index, item);
            _view.ColumnsChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].View = null;
            base.RemoveItem(index);
            _view.ColumnsChanged();
        }
    }
}
