// Stand-in for the grid library (SourceGrid.Selection): the focused cell and the selected ranges
// of a Grid. Moving the focus ends the edit in progress and raises the focus events; an editor
// that opens on focus starts editing. Written from the callers.
using System.Collections.Generic;
using System.ComponentModel;
using SourceGrid.Cells;

namespace SourceGrid.Selection
{
    /// <summary>
    /// 表格的焦点单元格和选中区域
    /// </summary>
    public class SelectionBase
    {
        private readonly Grid mGrid;
        private readonly RangeCollection mRanges = new RangeCollection();
        private Position mActivePosition = Position.Empty;

        internal SelectionBase(Grid grid)
        {
            mGrid = grid;
        }

        /// <summary>
        /// 焦点单元格（跨行跨列单元格为其起点），没有时为 Position.Empty
        /// </summary>
        public Position ActivePosition { get { return mActivePosition; } }

        /// <summary>
        /// 选中区域的副本
        /// </summary>
        public RangeRegion GetSelectionRegion()
        {
            var region = new RangeRegion();
            region.m_RangeCollection.AddRange(mRanges);
            return region;
        }

        /// <summary>
        /// 把焦点移到 position。resetSelection 为 true 时选中区域只剩这个单元格（整行选择时为整行）。
        /// 焦点不能移动时返回 false
        /// </summary>
        public bool Focus(Position position, bool resetSelection)
        {
            if (!position.IsEmpty() && (position.Row >= mGrid.RowsCount || position.Column >= mGrid.ColumnsCount))
                return false;
            ICell cell = position.IsEmpty() ? null : mGrid[position.Row, position.Column];
            if (cell != null)
                position = cell.Range.Start;

            if (position != mActivePosition)
            {
                if (!mGrid.EndEditing(false))
                    return false;
                if (!mActivePosition.IsEmpty() && mActivePosition.Row < mGrid.RowsCount && mActivePosition.Column < mGrid.ColumnsCount)
                {
                    var old = new CellContext(mGrid, mActivePosition);
                    var leaving = new CancelEventArgs();
                    mGrid.Raise(old, c => c.OnFocusLeaving(old, leaving));
                    if (leaving.Cancel)
                        return false;
                    mActivePosition = Position.Empty;
                    mGrid.Raise(old, c => c.OnFocusLeft(old, System.EventArgs.Empty));
                }
                mActivePosition = Position.Empty;
            }

            if (resetSelection)
                mRanges.Clear();

            if (cell == null)
            {
                if (!position.IsEmpty())
                {
                    mActivePosition = position;
                    AddRange(SelectionRange(new Range(position)));
                }
                mGrid.Invalidate();
                return true;
            }

            var context = new CellContext(mGrid, position, cell);
            bool canFocus = true;
            mGrid.Raise(context, c => canFocus &= c.CanReceiveFocus(context, System.EventArgs.Empty));
            if (!canFocus)
                return false;
            if (position != mActivePosition)
            {
                var entering = new CancelEventArgs();
                mGrid.Raise(context, c => c.OnFocusEntering(context, entering));
                if (entering.Cancel)
                    return false;
                mActivePosition = position;
                AddRange(SelectionRange(cell.Range));
                mGrid.EnsureVisible(cell.Range);
                mGrid.Raise(context, c => c.OnFocusEntered(context, System.EventArgs.Empty));
                mGrid.Invalidate();
                if (mGrid.CanFocus && !mGrid.ContainsFocus)
                    mGrid.Focus();
                mGrid.StartEdit(position, EditableMode.Focus, null);
            }
            else
            {
                AddRange(SelectionRange(cell.Range));
                mGrid.Invalidate();
            }
            return true;
        }

        /// <summary>
        /// 把焦点移到 row 行的第一列
        /// </summary>
        public bool FocusRow(int row)
        {
            if (row < 0 || row >= mGrid.RowsCount || mGrid.ColumnsCount == 0)
                return false;
            return Focus(new Position(row, 0), true);
        }

        /// <summary>
        /// 选中或取消选中一整行
        /// </summary>
        public void SelectRow(int row, bool select)
        {
            if (row < 0 || row >= mGrid.RowsCount || mGrid.ColumnsCount == 0)
                return;
            var range = new Range(row, 0, row, mGrid.ColumnsCount - 1);
            if (select)
                AddRange(range);
            else
                RemoveRows(row);
            mGrid.Invalidate();
        }

        /// <summary>
        /// 选中一个区域（按住 Shift 单击时）
        /// </summary>
        internal void SelectRange(Range range)
        {
            mRanges.Clear();
            AddRange(SelectionRange(range));
            mGrid.Invalidate();
        }

        internal bool IsSelected(Range range)
        {
            foreach (Range selected in mRanges)
            {
                if (selected.Start.Row <= range.End.Row && selected.End.Row >= range.Start.Row
                    && selected.Start.Column <= range.End.Column && selected.End.Column >= range.Start.Column)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 行、列变化后去掉越界的焦点和选中区域
        /// </summary>
        internal void OnRowsChanged()
        {
            if (!mActivePosition.IsEmpty() && (mActivePosition.Row >= mGrid.RowsCount || mActivePosition.Column >= mGrid.ColumnsCount))
                mActivePosition = Position.Empty;
            mRanges.RemoveAll(r => r.End.Row >= mGrid.RowsCount || r.End.Column >= mGrid.ColumnsCount);
        }

        private Range SelectionRange(Range range)
        {
            if (mGrid.SelectionMode == GridSelectionMode.Row && mGrid.ColumnsCount > 0)
                return new Range(range.Start.Row, 0, range.End.Row, mGrid.ColumnsCount - 1);
            return range;
        }

        private void AddRange(Range range)
        {
            if (!mRanges.Contains(range))
                mRanges.Add(range);
        }

        private void RemoveRows(int row)
        {
            var kept = new List<Range>();
            foreach (Range range in mRanges)
            {
                if (row < range.Start.Row || row > range.End.Row)
                {
                    kept.Add(range);
                    continue;
                }
                if (row > range.Start.Row)
                    kept.Add(new Range(range.Start.Row, range.Start.Column, row - 1, range.End.Column));
                if (row < range.End.Row)
                    kept.Add(new Range(row + 1, range.Start.Column, range.End.Row, range.End.Column));
            }
            mRanges.Clear();
            mRanges.AddRange(kept);
        }
    }
}
