// Stand-in for the grid library (SourceGrid): the Grid control. It keeps rows, columns and cells,
// paints them itself (fixed rows and columns stay in place while the rest scrolls), turns mouse
// and keyboard input into focus, selection, editing and controller calls, and shows an editor's
// control over the cell being edited. Written from the callers; it runs on System.Windows.Forms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Editors;
using SourceGrid.BaseToolTips;
using SourceGrid.Brushes;
using SourceGrid.Cells.Models;
using SourceGrid.Cells.Real;
using SourceGrid.Conditions;
using SourceGrid.Interface;
using SourceGrid.Selection;

namespace SourceGrid
{
    /// <summary>
    /// 表格控件的基类
    /// </summary>
    public abstract class GridVirtual : Control
    {
        /// <summary>
        /// 单击列标题排序的开关；此替代品不排序（调用方都把它关掉）
        /// </summary>
        public bool EnableSort { get; set; }
    }

    /// <summary>
    /// 表格控件
    /// </summary>
    public class Grid : GridVirtual, IEditHost
    {
        private readonly GridRows mRows;
        private readonly GridColumns mColumns;
        private readonly SpanIndex mSpanned = new SpanIndex();
        private readonly VScrollBar mVScroll = new VScrollBar { Visible = false };
        private readonly HScrollBar mHScroll = new HScrollBar { Visible = false };
        private readonly GridToolTip mToolTip;
        private int[] mColX;
        private int[] mRowY;
        private Position mMouseCell = Position.Empty;
        private Position mMouseDownCell = Position.Empty;
        private EditorBase mEditor;
        private bool mEndingEdit;
        private BorderStyle mBorderStyle = BorderStyle.None;
        private TBorderRenderStyle mBorderRenderStyle;
        private bool mScrollDirty = true;
        private bool mStretchColumns;
        private bool mStretchRows;
        private int mFixedRows;
        private int mFixedColumns;

        public Grid()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            TabStop = true;
            BackColor = SystemColors.Window;
            mRows = new GridRows(this);
            mColumns = new GridColumns(this);
            Selection = new SelectionBase(this);
            Controller = new GridController();
            mToolTip = new GridToolTip(this);
            mVScroll.ValueChanged += OnScroll;
            mHScroll.ValueChanged += OnScroll;
            Controls.Add(mVScroll);
            Controls.Add(mHScroll);
        }

        private void OnScroll(object sender, EventArgs e)
        {
            EndEditing(false);
            Invalidate();
        }

        internal int DefaultHeight { get { return 20; } }

        internal int DefaultWidth { get { return 50; } }

        #region 行、列和单元格

        public GridRows Rows { get { return mRows; } }

        public GridColumns Columns { get { return mColumns; } }

        public int RowsCount
        {
            get { return mRows.Count; }
            set { mRows.SetCount(value); }
        }

        public int ColumnsCount
        {
            get { return mColumns.Count; }
            set { mColumns.SetCount(value); }
        }

        /// <summary>
        /// 设置行数和列数；已有的单元格保留
        /// </summary>
        public void Redim(int rowsCount, int columnsCount)
        {
            ColumnsCount = columnsCount;
            RowsCount = rowsCount;
        }

        /// <summary>
        /// 不随滚动的顶部行数
        /// </summary>
        public int FixedRows
        {
            get { return mFixedRows; }
            set { mFixedRows = Math.Max(0, value); OnLayoutChanged(); }
        }

        /// <summary>
        /// 不随滚动的左侧列数
        /// </summary>
        public int FixedColumns
        {
            get { return mFixedColumns; }
            set { mFixedColumns = Math.Max(0, value); OnLayoutChanged(); }
        }

        /// <summary>
        /// (row, column) 处的单元格；被跨行跨列单元格覆盖的位置返回那个单元格，空位置返回 null。
        /// 设置 null 删除从这里开始的单元格
        /// </summary>
        public ICell this[int row, int column]
        {
            get
            {
                ICell cell = mRows[row].Cells[column];
                if (cell != null)
                    return cell;
                return mSpanned.Find(new Position(row, column));
            }
            set
            {
                GridRow gridRow = mRows[row];
                ICell old = gridRow.Cells[column];
                if (old == value)
                    return;
                if (old != null)
                {
                    if (mEditor != null && mEditor.EditCellContext.Cell == old)
                        EndEditing(true);
                    Detach(old);
                }
                gridRow.Cells[column] = null;
                if (value != null)
                {
                    var cell = value as Cell;
                    if (cell == null)
                        throw new ArgumentException("The cell must derive from SourceGrid.Cells.Cell");
                    if (cell.Grid != null)
                        cell.Grid[cell.Row.Index, cell.Column.Index] = null;
                    gridRow.Cells[column] = cell;
                    cell.Grid = this;
                    cell.Row = gridRow;
                    cell.Column = mColumns[column];
                    mSpanned.Update(cell);
                }
                Invalidate();
            }
        }

        internal void Detach(ICell value)
        {
            var cell = value as Cell;
            if (cell == null)
                return;
            mSpanned.Remove(cell);
            cell.Grid = null;
            cell.Row = null;
            cell.Column = null;
        }

        internal void OnSpanChanged(Cell cell)
        {
            mSpanned.Update(cell);
            Invalidate();
        }

        internal void OnRowsChanged()
        {
            Selection.OnRowsChanged();
            if (mMouseCell.Row >= RowsCount || mMouseCell.Column >= ColumnsCount)
                mMouseCell = Position.Empty;
            OnLayoutChanged();
        }

        /// <summary>
        /// 行高、列宽、行列数或大小变了：下次用到布局时重新计算（并调整滚动条）
        /// </summary>
        internal void OnLayoutChanged()
        {
            mColX = null;
            mRowY = null;
            mScrollDirty = true;
            Invalidate();
        }

        /// <summary>
        /// 设置单元格的值，值有变化时引发 OnValueChanging 和 OnValueChanged
        /// </summary>
        internal void SetCellValue(Cell cell, object value)
        {
            ValueModel.SetValue(this, cell, value);
        }

        #endregion

        #region 外观属性

        public SelectionBase Selection { get; private set; }

        public GridSelectionMode SelectionMode { get; set; }

        /// <summary>
        /// 表格级控制器：接收所有单元格的事件
        /// </summary>
        public GridController Controller { get; private set; }

        public ClipboardMode ClipboardMode { get; set; }

        public CellOptimizeMode OptimizeMode { get; set; }

        /// <summary>
        /// 列宽总和小于表格宽度时拉伸可拉伸的列
        /// </summary>
        public bool AutoStretchColumnsToFitWidth
        {
            get { return mStretchColumns; }
            set { mStretchColumns = value; OnLayoutChanged(); }
        }

        /// <summary>
        /// 行高总和小于表格高度时拉伸各行
        /// </summary>
        public bool AutoStretchRowsToFitHeight
        {
            get { return mStretchRows; }
            set { mStretchRows = value; OnLayoutChanged(); }
        }

        public BorderStyle BorderStyle
        {
            get { return mBorderStyle; }
            set { mBorderStyle = value; OnLayoutChanged(); }
        }

        /// <summary>
        /// 表格外框线
        /// </summary>
        public TBorderRenderStyle BorderRenderStyle
        {
            get { return mBorderRenderStyle; }
            set { mBorderRenderStyle = value; OnLayoutChanged(); }
        }

        /// <summary>
        /// 鼠标停在表格上时的提示
        /// </summary>
        public string ToolTipText
        {
            get { return mToolTip.Text; }
            set { mToolTip.Text = value; }
        }

        /// <summary>
        /// 鼠标下的单元格位置，不在单元格上时为 Position.Empty
        /// </summary>
        public Position MouseCellPosition { get { return mMouseCell; } }

        public void InvalidateCell(ICell cell)
        {
            if (cell != null && cell.Grid == this)
                InvalidateRange(cell.Range);
        }

        public void InvalidateRange(Range range)
        {
            if (range.IsEmpty() || !IsHandleCreated)
                return;
            Invalidate(Rectangle.Inflate(GetScreenRectangle(range), 2, 2));
        }

        #endregion

        #region 布局

        private Rectangle InnerArea
        {
            get
            {
                Rectangle area = ClientRectangle;
                int border = BorderWidth();
                int top = (mBorderRenderStyle != null && !mBorderRenderStyle.ShowTopLine ? 0 : border) + Padding.Top;
                int left = border + Padding.Left;
                int right = border + Padding.Right;
                int bottom = border + Padding.Bottom;
                area = new Rectangle(area.X + left, area.Y + top, Math.Max(0, area.Width - left - right), Math.Max(0, area.Height - top - bottom));
                if (mVScroll.Visible)
                    area.Width = Math.Max(0, area.Width - mVScroll.Width);
                if (mHScroll.Visible)
                    area.Height = Math.Max(0, area.Height - mHScroll.Height);
                return area;
            }
        }

        private int BorderWidth()
        {
            if (mBorderRenderStyle != null)
                return (int)Math.Ceiling(mBorderRenderStyle.LineWidth);
            return mBorderStyle == BorderStyle.None ? 0 : 1;
        }

        private void EnsureLayout()
        {
            if (mScrollDirty && IsHandleCreated)
            {
                mScrollDirty = false;
                UpdateScrollBars();
            }
            if (mColX == null || mRowY == null)
                ComputeLayout();
        }

        private void ComputeLayout()
        {
            Rectangle inner = InnerArea;
            int[] widths = new int[mColumns.Count];
            int total = 0;
            for (int i = 0; i < widths.Length; i++)
            {
                widths[i] = mColumns[i].Visible ? mColumns[i].Width : 0;
                total += widths[i];
            }
            if (mStretchColumns && total < inner.Width)
                Stretch(widths, inner.Width - total, i => mColumns[i].Visible && (mColumns[i].AutoSizeMode & AutoSizeMode.EnableStretch) != 0, i => mColumns[i].MaximalWidth);
            int[] heights = new int[mRows.Count];
            total = 0;
            for (int i = 0; i < heights.Length; i++)
            {
                heights[i] = mRows[i].Height;
                total += heights[i];
            }
            if (mStretchRows && total < inner.Height)
                Stretch(heights, inner.Height - total, i => true, i => int.MaxValue);
            mColX = Offsets(widths);
            mRowY = Offsets(heights);
        }

        private static void Stretch(int[] sizes, int extra, Func<int, bool> canStretch, Func<int, int> max)
        {
            var list = new List<int>();
            for (int i = 0; i < sizes.Length; i++)
            {
                if (canStretch(i))
                    list.Add(i);
            }
            while (extra > 0 && list.Count > 0)
            {
                int share = Math.Max(1, extra / list.Count);
                foreach (int i in list.ToArray())
                {
                    int add = Math.Min(Math.Min(share, extra), max(i) - sizes[i]);
                    sizes[i] += add;
                    extra -= add;
                    if (sizes[i] >= max(i))
                        list.Remove(i);
                    if (extra <= 0)
                        break;
                }
            }
        }

        private static int[] Offsets(int[] sizes)
        {
            int[] offsets = new int[sizes.Length + 1];
            for (int i = 0; i < sizes.Length; i++)
                offsets[i + 1] = offsets[i] + sizes[i];
            return offsets;
        }

        private int FixedWidth { get { EnsureLayout(); return mColX[Math.Min(mFixedColumns, mColumns.Count)]; } }

        private int FixedHeight { get { EnsureLayout(); return mRowY[Math.Min(mFixedRows, mRows.Count)]; } }

        private void UpdateScrollBars()
        {
            for (int pass = 0; pass < 2; pass++)
            {
                ComputeLayout();
                Rectangle inner = InnerArea;
                bool needV = mRowY[mRows.Count] > inner.Height && inner.Height > 0;
                bool needH = mColX[mColumns.Count] > inner.Width && inner.Width > 0;
                mVScroll.Visible = needV;
                mHScroll.Visible = needH;
            }
            ComputeLayout();
            Rectangle area = InnerArea;
            if (mVScroll.Visible)
            {
                mVScroll.SetBounds(area.Right, area.Top, mVScroll.Width, area.Height);
                int page = Math.Max(1, area.Height - FixedHeight);
                mVScroll.Maximum = Math.Max(0, mRowY[mRows.Count] - FixedHeight);
                mVScroll.LargeChange = page;
                mVScroll.SmallChange = DefaultHeight;
                mVScroll.Value = Math.Max(0, Math.Min(mVScroll.Value, mVScroll.Maximum - page + 1));
            }
            else
                mVScroll.Value = 0;
            if (mHScroll.Visible)
            {
                mHScroll.SetBounds(area.Left, area.Bottom, area.Width, mHScroll.Height);
                int page = Math.Max(1, area.Width - FixedWidth);
                mHScroll.Maximum = Math.Max(0, mColX[mColumns.Count] - FixedWidth);
                mHScroll.LargeChange = page;
                mHScroll.SmallChange = DefaultWidth;
                mHScroll.Value = Math.Max(0, Math.Min(mHScroll.Value, mHScroll.Maximum - page + 1));
            }
            else
                mHScroll.Value = 0;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            OnLayoutChanged();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            OnLayoutChanged();
        }

        protected override void OnPaddingChanged(EventArgs e)
        {
            base.OnPaddingChanged(e);
            OnLayoutChanged();
        }

        /// <summary>
        /// range 在控件上的矩形（已按滚动位置移动）
        /// </summary>
        internal Rectangle GetScreenRectangle(Range range)
        {
            EnsureLayout();
            Rectangle inner = InnerArea;
            int endRow = Math.Min(range.End.Row, mRows.Count - 1);
            int endColumn = Math.Min(range.End.Column, mColumns.Count - 1);
            int x = mColX[range.Start.Column];
            int y = mRowY[range.Start.Row];
            int width = mColX[endColumn + 1] - x;
            int height = mRowY[endRow + 1] - y;
            if (range.Start.Column >= mFixedColumns)
                x -= mHScroll.Value;
            if (range.Start.Row >= mFixedRows)
                y -= mVScroll.Value;
            return new Rectangle(inner.X + x, inner.Y + y, width, height);
        }

        /// <summary>
        /// 编辑控件的位置：单元格在可见区域内的部分
        /// </summary>
        Rectangle IEditHost.GetEditorBounds(Range range)
        {
            Rectangle rect = GetScreenRectangle(range);
            rect.Intersect(InnerArea);
            return rect;
        }

        /// <summary>
        /// 控件上一点所在的单元格位置，不在单元格上时为 Position.Empty
        /// </summary>
        internal Position PositionAtPoint(Point point)
        {
            EnsureLayout();
            Rectangle inner = InnerArea;
            if (!inner.Contains(point))
                return Position.Empty;
            int x = point.X - inner.X;
            int y = point.Y - inner.Y;
            int column = Find(mColX, x < FixedWidth ? x : x + mHScroll.Value);
            int row = Find(mRowY, y < FixedHeight ? y : y + mVScroll.Value);
            if (row < 0 || column < 0)
                return Position.Empty;
            return new Position(row, column);
        }

        private static int Find(int[] offsets, int value)
        {
            for (int i = 0; i < offsets.Length - 1; i++)
            {
                if (value >= offsets[i] && value < offsets[i + 1])
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// 滚动到 range 可见
        /// </summary>
        internal void EnsureVisible(Range range)
        {
            if (!IsHandleCreated || range.IsEmpty())
                return;
            EnsureLayout();
            Rectangle inner = InnerArea;
            if (mVScroll.Visible && range.Start.Row >= mFixedRows)
            {
                int top = mRowY[range.Start.Row] - FixedHeight;
                int bottom = mRowY[Math.Min(range.End.Row, mRows.Count - 1) + 1] - FixedHeight;
                int page = inner.Height - FixedHeight;
                if (top < mVScroll.Value)
                    mVScroll.Value = Math.Max(0, top);
                else if (bottom > mVScroll.Value + page)
                    mVScroll.Value = Math.Max(0, Math.Min(top, bottom - page));
            }
            if (mHScroll.Visible && range.Start.Column >= mFixedColumns)
            {
                int left = mColX[range.Start.Column] - FixedWidth;
                int right = mColX[Math.Min(range.End.Column, mColumns.Count - 1) + 1] - FixedWidth;
                int page = inner.Width - FixedWidth;
                if (left < mHScroll.Value)
                    mHScroll.Value = Math.Max(0, left);
                else if (right > mHScroll.Value + page)
                    mHScroll.Value = Math.Max(0, Math.Min(left, right - page));
            }
        }

        #endregion

        #region 绘制

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics graphics = e.Graphics;
            graphics.Clear(BackColor);
            EnsureLayout();
            Rectangle inner = InnerArea;
            int fixedWidth = FixedWidth;
            int fixedHeight = FixedHeight;
            int fixedRows = Math.Min(mFixedRows, mRows.Count);
            int fixedColumns = Math.Min(mFixedColumns, mColumns.Count);
            var scrollArea = new Rectangle(inner.X + fixedWidth, inner.Y + fixedHeight, Math.Max(0, inner.Width - fixedWidth), Math.Max(0, inner.Height - fixedHeight));
            PaintBand(graphics, e.ClipRectangle, scrollArea, fixedRows, mRows.Count, fixedColumns, mColumns.Count);
            PaintBand(graphics, e.ClipRectangle, new Rectangle(inner.X, scrollArea.Y, fixedWidth, scrollArea.Height), fixedRows, mRows.Count, 0, fixedColumns);
            PaintBand(graphics, e.ClipRectangle, new Rectangle(scrollArea.X, inner.Y, scrollArea.Width, fixedHeight), 0, fixedRows, fixedColumns, mColumns.Count);
            PaintBand(graphics, e.ClipRectangle, new Rectangle(inner.X, inner.Y, fixedWidth, fixedHeight), 0, fixedRows, 0, fixedColumns);
            graphics.ResetClip();
            PaintBorder(graphics);
        }

        private void PaintBand(Graphics graphics, Rectangle clip, Rectangle band, int rowFrom, int rowTo, int columnFrom, int columnTo)
        {
            band.Intersect(clip);
            if (band.Width <= 0 || band.Height <= 0)
                return;
            graphics.SetClip(band);
            Position focus = Selection.ActivePosition;
            for (int row = rowFrom; row < rowTo; row++)
            {
                List<ICell> cells = mRows[row].Cells;
                for (int column = columnFrom; column < columnTo; column++)
                {
                    ICell cell = cells[column];
                    if (cell == null || cell.View == null)
                        continue;
                    Range range = cell.Range;
                    Rectangle rect = GetScreenRectangle(range);
                    if (rect.Width <= 0 || rect.Height <= 0 || !rect.IntersectsWith(band))
                        continue;
                    var context = new CellContext(this, range.Start, cell);
                    cell.View.DrawCell(context, graphics, rect);
                    if (Selection.IsSelected(range))
                        SelectionBrushes.FillSelected(graphics, rect);
                    if (range.Start == focus && (mEditor == null || !mEditor.IsEditing))
                        SelectionBrushes.DrawFocus(graphics, rect);
                }
            }
        }

        private void PaintBorder(Graphics graphics)
        {
            Rectangle area = ClientRectangle;
            if (mBorderRenderStyle != null)
            {
                float width = mBorderRenderStyle.LineWidth;
                if (width <= 0)
                    return;
                using (var pen = new Pen(mBorderRenderStyle.LineColor, width))
                {
                    float half = width / 2;
                    float right = area.Right - half;
                    float bottom = area.Bottom - half;
                    if (mBorderRenderStyle.ShowTopLine)
                        graphics.DrawLine(pen, area.Left, half, area.Right, half);
                    graphics.DrawLine(pen, area.Left, bottom, area.Right, bottom);
                    graphics.DrawLine(pen, half, area.Top, half, area.Bottom);
                    graphics.DrawLine(pen, right, area.Top, right, area.Bottom);
                }
            }
            else if (mBorderStyle != BorderStyle.None)
            {
                ControlPaint.DrawBorder(graphics, area, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            }
        }

        #endregion

        #region 事件分发

        /// <summary>
        /// 依次调用单元格自己的控制器和表格级控制器
        /// </summary>
        internal void Raise(CellContext context, Action<IController> action)
        {
            var controllers = new List<IController>();
            var cell = context.Cell as Cell;
            if (cell != null)
                controllers.AddRange(cell.Controllers);
            controllers.AddRange(Controller.Controllers);
            foreach (IController controller in controllers)
                action(controller);
        }

        private bool TryGetContext(Position position, out CellContext context)
        {
            context = default(CellContext);
            if (position.IsEmpty() || position.Row >= RowsCount || position.Column >= ColumnsCount)
                return false;
            ICell cell = this[position.Row, position.Column];
            if (cell == null)
                return false;
            context = new CellContext(this, cell.Range.Start, cell);
            return true;
        }

        #endregion

        #region 编辑

        /// <summary>
        /// 按 mode 开始编辑 position 处的单元格；编辑器不允许这种方式时返回 false
        /// </summary>
        internal bool StartEdit(Position position, EditableMode mode, char? firstChar)
        {
            CellContext context;
            if (!TryGetContext(position, out context))
                return false;
            EditorBase editor = context.Cell.Editor;
            if (!EditCondition.CanStart(editor, mode))
                return false;
            if (mEditor != null && mEditor.IsEditing)
            {
                if (mEditor.EditCellContext.Cell == context.Cell)
                    return true;
                EndEditing(false);
            }
            var starting = new CancelEventArgs();
            Raise(context, c => c.OnEditStarting(context, starting));
            if (starting.Cancel)
                return false;
            EnsureVisible(context.CellRange);
            mEditor = editor;
            editor.BeginEdit(context, firstChar);
            Invalidate();
            Raise(context, c => c.OnEditStarted(context, EventArgs.Empty));
            return true;
        }

        /// <summary>
        /// 结束正在进行的编辑。cancel 为 false 时把编辑的值写入单元格（值不能转换时保留原值）
        /// </summary>
        bool IEditHost.EndEditing(bool cancel)
        {
            return EndEditing(cancel);
        }

        internal bool EndEditing(bool cancel)
        {
            if (mEditor == null || !mEditor.IsEditing || mEndingEdit)
                return true;
            mEndingEdit = true;
            try
            {
                EditorBase editor = mEditor;
                CellContext context = editor.EditCellContext;
                if (!cancel)
                    editor.ApplyEdit();
                mEditor = null;
                editor.EndEdit();
                Invalidate();
                Raise(context, c => c.OnEditEnded(context, EventArgs.Empty));
            }
            finally
            {
                mEndingEdit = false;
            }
            return true;
        }

        #endregion

        #region 鼠标和键盘

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!ContainsFocus && CanFocus)
                Focus();
            Position position = PositionAtPoint(e.Location);
            CellContext context;
            if (!TryGetContext(position, out context))
            {
                mMouseDownCell = Position.Empty;
                EndEditing(false);
                return;
            }
            mMouseDownCell = context.Position;
            MouseSelection.Default.OnMouseDown(context, e);
            Raise(context, c => c.OnMouseDown(context, e));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            CellContext context;
            if (TryGetContext(PositionAtPoint(e.Location), out context))
                Raise(context, c => c.OnMouseUp(context, e));
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            CellContext context;
            if (!TryGetContext(PositionAtPoint(e.Location), out context) || context.Position != mMouseDownCell)
                return;
            Raise(context, c => c.OnClick(context, e));
            if (e.Button == MouseButtons.Left && Selection.ActivePosition == context.Position)
                StartEdit(context.Position, EditableMode.SingleClick, null);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            CellContext context;
            if (!TryGetContext(PositionAtPoint(e.Location), out context))
                return;
            Raise(context, c => c.OnDoubleClick(context, e));
            if (e.Button == MouseButtons.Left)
                StartEdit(context.Position, EditableMode.DoubleClick, null);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Position position = PositionAtPoint(e.Location);
            CellContext context;
            bool onCell = TryGetContext(position, out context);
            Position cellPosition = onCell ? context.Position : Position.Empty;
            if (cellPosition != mMouseCell)
            {
                LeaveMouseCell();
                mMouseCell = cellPosition;
                if (onCell)
                    Raise(context, c => c.OnMouseEnter(context, EventArgs.Empty));
            }
            if (onCell)
                Raise(context, c => c.OnMouseMove(context, e));
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            LeaveMouseCell();
            mMouseCell = Position.Empty;
        }

        private void LeaveMouseCell()
        {
            CellContext old;
            if (TryGetContext(mMouseCell, out old))
                Raise(old, c => c.OnMouseLeave(old, EventArgs.Empty));
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!mVScroll.Visible)
                return;
            int value = mVScroll.Value - e.Delta / 120 * 3 * DefaultHeight;
            mVScroll.Value = Math.Max(0, Math.Min(value, mVScroll.Maximum - mVScroll.LargeChange + 1));
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            CellContext context;
            if (e.Handled || !TryGetContext(Selection.ActivePosition, out context))
                return;
            Raise(context, c => c.OnKeyDown(context, e));
            if (e.Handled)
                return;
            Range range = context.CellRange;
            switch (e.KeyCode)
            {
                case Keys.F2:
                    e.Handled = StartEdit(context.Position, EditableMode.F2Key, null);
                    break;
                case Keys.Up:
                    e.Handled = MoveFocus(range.Start.Row - 1, range.Start.Column, -1, 0);
                    break;
                case Keys.Down:
                    e.Handled = MoveFocus(range.End.Row + 1, range.Start.Column, 1, 0);
                    break;
                case Keys.Left:
                    e.Handled = MoveFocus(range.Start.Row, range.Start.Column - 1, 0, -1);
                    break;
                case Keys.Right:
                    e.Handled = MoveFocus(range.Start.Row, range.End.Column + 1, 0, 1);
                    break;
            }
        }

        private bool MoveFocus(int row, int column, int rowStep, int columnStep)
        {
            while (row >= 0 && column >= 0 && row < RowsCount && column < ColumnsCount)
            {
                if (this[row, column] != null)
                    return Selection.Focus(new Position(row, column), true);
                row += rowStep;
                column += columnStep;
            }
            return false;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            CellContext context;
            if (e.Handled || !TryGetContext(Selection.ActivePosition, out context))
                return;
            Raise(context, c => c.OnKeyPress(context, e));
            if (!e.Handled && !char.IsControl(e.KeyChar))
                e.Handled = StartEdit(context.Position, EditableMode.AnyKey, e.KeyChar);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            CellContext context;
            if (TryGetContext(Selection.ActivePosition, out context))
                Raise(context, c => c.OnKeyUp(context, e));
        }

        #endregion
    }

    /// <summary>
    /// 表格级控制器列表
    /// </summary>
    public class GridController
    {
        internal readonly List<IController> Controllers = new List<IController>();

        public void AddController(IController controller)
        {
            if (controller != null && !Controllers.Contains(controller))
                Controllers.Add(controller);
        }

        public void RemoveController(IController controller)
        {
            Controllers.Remove(controller);
        }
    }
}
