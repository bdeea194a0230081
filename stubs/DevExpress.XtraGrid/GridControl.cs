// Stand-in for DevExpress.XtraGrid (the control suite's grid can't be had): a GridControl over a WinForms
// DataGridView that shows its DataSource (any sequence of objects) through the GridColumns of its main GridView:
// each column shows the property or field its FieldName names; a column whose ColumnEdit is a
// RepositoryItemButtonEdit shows a button whose click raises the editor's Click; a view's CustomColumnDisplayText
// gives a cell its shown text, its CustomDrawColumnHeader may paint a column header. Only the members 140 and 167 use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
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
        /// The view whose row is focused (the main view).
        /// </summary>
        public BaseView FocusedView
        {
            get { return _mainView; }
        }

        /// <summary>
        /// The row object shown at that index, null when there is none.
        /// </summary>
        internal object GetRowObject(int index)
        {
            return index >= 0 && index < _rows.Count ? _rows[index] : null;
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
            var view = _mainView as ColumnView;
            for (int i = 0; i < _rows.Count; i++)
            {
                object row = _rows[i];
                this.Rows.Add(columns.Select(c => view.GetDisplayValue(c, GetFieldValue(row, c.FieldName), i)).ToArray());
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

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            (_mainView as GridView)?.RaiseMouseMove(e);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            var view = _mainView as GridView;
            if (view == null)
            {
                return;
            }
            view.RaiseClick(e);
            // The appearances of the selected row and the focused cell (set in Click) take effect.
            if (!view.Appearance.SelectedRow.BackColor.IsEmpty)
            {
                this.DefaultCellStyle.SelectionBackColor = view.Appearance.SelectedRow.BackColor;
            }
            if (!view.Appearance.FocusedCell.ForeColor.IsEmpty)
            {
                this.DefaultCellStyle.SelectionForeColor = view.Appearance.FocusedCell.ForeColor;
            }
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            var view = _mainView as GridView;
            var columns = ShownColumns();
            if (view == null || e.RowIndex != -1 || e.ColumnIndex < 0 || e.ColumnIndex >= columns.Count)
            {
                return;
            }
            // A column header: the view's handler may paint it (its caption in the bounds less the glyph's room).
            var args = new ColumnHeaderCustomDrawEventArgs(new GraphicsCache(e.Graphics), columns[e.ColumnIndex], e.CellBounds);
            view.RaiseCustomDrawColumnHeader(args);
            e.Handled = args.Handled;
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
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;

    public abstract class BaseView : Component
    {
        /// <summary>
        /// The grid that shows this view.
        /// </summary>
        public GridControl GridControl { get; internal set; }

        /// <summary>
        /// Ends the editing of a cell (the grid's cells are read-only: nothing is pending).
        /// </summary>
        public void CloseEditor()
        {
            GridControl?.EndEdit();
        }

        /// <summary>
        /// Shows the view again after a change of its layout.
        /// </summary>
        public void LayoutChanged()
        {
            GridControl?.Invalidate();
        }

        public BaseViewInfo GetViewInfo()
        {
            return new GridViewInfo(GridControl);
        }
    }

    /// <summary>
    /// The shown text of a cell: DisplayText starts as the value's text; a handler may change it.
    /// </summary>
    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, object value, int listSourceRowIndex)
        {
            Column = column;
            Value = value;
            ListSourceRowIndex = listSourceRowIndex;
            DisplayText = value == null ? "" : value.ToString();
        }

        public GridColumn Column { get; }
        public object Value { get; }
        public int ListSourceRowIndex { get; }
        public string DisplayText { get; set; }
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class BaseViewInfo
    {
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

        /// <summary>
        /// The row object at that row handle, null when there is none.
        /// </summary>
        public object GetRow(int rowHandle)
        {
            return GridControl?.GetRowObject(rowHandle);
        }

        /// <summary>
        /// Gives a cell its shown text.
        /// </summary>
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;

        internal object GetDisplayValue(GridColumn column, object value, int rowIndex)
        {
            if (CustomColumnDisplayText == null)
            {
                return value;
            }
            var args = new CustomColumnDisplayTextEventArgs(column, value, rowIndex);
            CustomColumnDisplayText(this, args);
            return args.DisplayText;
        }

        internal void ColumnsChanged()
        {
            GridControl?.RefreshDataView();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;

    public class GridView : ColumnView
    {
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();

        /// <summary>
        /// The height of a row.
        /// </summary>
        public int RowHeight
        {
            get { return GridControl != null ? GridControl.RowTemplate.Height : 0; }
        }

        /// <summary>
        /// The height of the column headers.
        /// </summary>
        public int ColumnPanelRowHeight
        {
            get { return GridControl != null ? GridControl.ColumnHeadersHeight : 0; }
        }

        public event MouseEventHandler MouseMove;

        public event EventHandler Click;

        public event ColumnHeaderCustomDrawEventHandler CustomDrawColumnHeader;

        internal void RaiseMouseMove(MouseEventArgs e)
        {
            MouseMove?.Invoke(this, e);
        }

        internal void RaiseClick(EventArgs e)
        {
            Click?.Invoke(this, e);
        }

        internal void RaiseCustomDrawColumnHeader(ColumnHeaderCustomDrawEventArgs e)
        {
            CustomDrawColumnHeader?.Invoke(this, e);
        }

        /// <summary>
        /// What lies at a point of the grid: a row's cell (its column) or not.
        /// </summary>
        public GridHitInfo CalcHitInfo(Point point)
        {
            var hit = new GridHitInfo();
            var grid = GridControl;
            if (grid == null)
            {
                return hit;
            }
            DataGridView.HitTestInfo test = grid.HitTest(point.X, point.Y);
            var columns = grid.ShownColumns();
            if (test.Type == DataGridViewHitTestType.Cell && test.ColumnIndex >= 0 && test.ColumnIndex < columns.Count)
            {
                hit.InRowCell = true;
                hit.Column = columns[test.ColumnIndex];
                hit.RowHandle = test.RowIndex;
            }
            return hit;
        }
    }

    public class GridViewAppearances
    {
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
    }

    /// <summary>
    /// A column header to paint: Handled keeps the grid's own painting away.
    /// </summary>
    public class ColumnHeaderCustomDrawEventArgs : EventArgs
    {
        public ColumnHeaderCustomDrawEventArgs(GraphicsCache cache, GridColumn column, Rectangle bounds)
        {
            Cache = cache;
            Column = column;
            Bounds = bounds;
            Appearance = new AppearanceObject { ForeColor = Color.Black };
            Info = new DevExpress.XtraGrid.Drawing.GridColumnInfoArgs
            {
                Caption = column.Caption ?? column.FieldName,
                CaptionRect = new Rectangle(bounds.X + 4, bounds.Y + (bounds.Height - 14) / 2, bounds.Width - 8, 16)
            };
        }

        public GraphicsCache Cache { get; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public GridColumn Column { get; }
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public DevExpress.XtraGrid.Drawing.GridColumnInfoArgs Info { get; }
        public bool Handled { get; set; }
    }

    public delegate void ColumnHeaderCustomDrawEventHandler(object sender, ColumnHeaderCustomDrawEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        public bool InRowCell { get; internal set; }
        public GridColumn Column { get; internal set; }
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
    }

    /// <summary>
    /// The places of the view's parts: the column headers' band.
    /// </summary>
    public class GridViewInfo : BaseViewInfo
    {
        public GridViewInfo(GridControl grid)
        {
            ViewRects = new GridViewRects
            {
                ColumnPanel = grid == null ? Rectangle.Empty : new Rectangle(0, 0, grid.ClientSize.Width, grid.ColumnHeadersHeight)
            };
        }

        public GridViewRects ViewRects { get; }
    }

    public class GridViewRects
    {
        public Rectangle ColumnPanel { get; set; }
    }
}

namespace DevExpress.XtraGrid.Drawing
{
    /// <summary>
    /// A column header's caption, where it goes, and its inner glyphs (none here).
    /// </summary>
    public class GridColumnInfoArgs : ObjectInfoArgs
    {
        public string Caption { get; set; }
        public Rectangle CaptionRect { get; set; }
        public DrawElementInfoCollection InnerElements { get; } = new DrawElementInfoCollection();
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

        public object Tag { get; set; }

        /// <summary>
        /// The header's colours (a header with a back colour is drawn by the view's CustomDrawColumnHeader).
        /// </summary>
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();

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
