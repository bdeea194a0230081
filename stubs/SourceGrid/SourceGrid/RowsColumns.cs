// Stand-in for the grid library (SourceGrid): the rows and columns of a Grid. Each row holds the
// cells that start in it; inserting, removing or moving a row carries its cells along. Written
// from the callers.
using System;
using System.Collections;
using System.Collections.Generic;
using SourceGrid.Cells;

namespace SourceGrid
{
    /// <summary>
    /// 行信息
    /// </summary>
    public class RowInfo
    {
        private int mHeight;

        internal RowInfo(Grid grid, int height)
        {
            Grid = grid;
            mHeight = height;
        }

        internal Grid Grid { get; set; }

        /// <summary>
        /// 行号
        /// </summary>
        public int Index { get; internal set; }

        public int Height
        {
            get { return mHeight; }
            set
            {
                if (mHeight == value)
                    return;
                mHeight = Math.Max(0, value);
                if (Grid != null)
                    Grid.OnLayoutChanged();
            }
        }

        public object Tag { get; set; }
    }

    /// <summary>
    /// Grid 的行：保存从这一行开始的单元格
    /// </summary>
    public class GridRow : RowInfo
    {
        internal readonly List<ICell> Cells = new List<ICell>();

        internal GridRow(Grid grid, int height, int columns) : base(grid, height)
        {
            for (int i = 0; i < columns; i++)
                Cells.Add(null);
        }
    }

    /// <summary>
    /// 列信息
    /// </summary>
    public class ColumnInfo
    {
        private int mWidth;
        private bool mVisible = true;

        internal ColumnInfo(Grid grid, int width)
        {
            Grid = grid;
            mWidth = width;
        }

        internal Grid Grid { get; set; }

        /// <summary>
        /// 列号
        /// </summary>
        public int Index { get; internal set; }

        public int Width
        {
            get { return mWidth; }
            set
            {
                if (mWidth == value)
                    return;
                mWidth = Math.Max(0, value);
                if (Grid != null)
                    Grid.OnLayoutChanged();
            }
        }

        /// <summary>
        /// 拉伸或自动调整时的最小宽度
        /// </summary>
        public int MinimalWidth { get; set; } = 5;

        /// <summary>
        /// 拉伸或自动调整时的最大宽度
        /// </summary>
        public int MaximalWidth { get; set; } = int.MaxValue;

        public AutoSizeMode AutoSizeMode { get; set; } = AutoSizeMode.Default;

        public bool Visible
        {
            get { return mVisible; }
            set
            {
                if (mVisible == value)
                    return;
                mVisible = value;
                if (Grid != null)
                    Grid.OnLayoutChanged();
            }
        }

        public object Tag { get; set; }
    }

    /// <summary>
    /// Grid 的列
    /// </summary>
    public class GridColumn : ColumnInfo
    {
        internal GridColumn(Grid grid, int width) : base(grid, width)
        {
        }
    }

    /// <summary>
    /// Grid 的行集合
    /// </summary>
    public class GridRows : IEnumerable<GridRow>
    {
        private readonly Grid mGrid;
        internal readonly List<GridRow> List = new List<GridRow>();

        internal GridRows(Grid grid)
        {
            mGrid = grid;
        }

        public int Count { get { return List.Count; } }

        public GridRow this[int index] { get { return List[index]; } }

        public int GetHeight(int index) { return List[index].Height; }

        /// <summary>
        /// 在 index 处插入一个空行；下面的行连同单元格下移，跨行单元格的起点和跨度不变
        /// </summary>
        public void Insert(int index)
        {
            mGrid.EndEditing(true);
            List.Insert(index, new GridRow(mGrid, mGrid.DefaultHeight, mGrid.ColumnsCount));
            Reindex(index);
            mGrid.OnRowsChanged();
        }

        /// <summary>
        /// 删除 index 行及从这一行开始的单元格
        /// </summary>
        public void Remove(int index)
        {
            RemoveRange(index, 1);
        }

        public void RemoveRange(int index, int count)
        {
            if (count <= 0)
                return;
            mGrid.EndEditing(true);
            for (int i = index; i < index + count; i++)
            {
                foreach (ICell cell in List[i].Cells)
                    mGrid.Detach(cell);
            }
            List.RemoveRange(index, count);
            Reindex(index);
            mGrid.OnRowsChanged();
        }

        public void Clear()
        {
            RemoveRange(0, List.Count);
        }

        /// <summary>
        /// 把 from 行（连同单元格）移到 to 处
        /// </summary>
        public void Move(int from, int to)
        {
            mGrid.EndEditing(true);
            GridRow row = List[from];
            List.RemoveAt(from);
            List.Insert(to, row);
            Reindex(Math.Min(from, to));
            mGrid.OnRowsChanged();
        }

        internal void SetCount(int count)
        {
            if (count < List.Count)
            {
                RemoveRange(count, List.Count - count);
                return;
            }
            int start = List.Count;
            while (List.Count < count)
                List.Add(new GridRow(mGrid, mGrid.DefaultHeight, mGrid.ColumnsCount));
            Reindex(start);
            mGrid.OnRowsChanged();
        }

        private void Reindex(int from)
        {
            for (int i = Math.Max(0, from); i < List.Count; i++)
                List[i].Index = i;
        }

        public IEnumerator<GridRow> GetEnumerator() { return List.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return List.GetEnumerator(); }
    }

    /// <summary>
    /// Grid 的列集合
    /// </summary>
    public class GridColumns : IEnumerable<GridColumn>
    {
        private readonly Grid mGrid;
        internal readonly List<GridColumn> List = new List<GridColumn>();

        internal GridColumns(Grid grid)
        {
            mGrid = grid;
        }

        public int Count { get { return List.Count; } }

        public GridColumn this[int index] { get { return List[index]; } }

        /// <summary>
        /// 在 index 处插入一个空列；右边的列连同单元格右移
        /// </summary>
        public void Insert(int index)
        {
            mGrid.EndEditing(true);
            List.Insert(index, new GridColumn(mGrid, mGrid.DefaultWidth));
            foreach (GridRow row in mGrid.Rows.List)
                row.Cells.Insert(index, null);
            Reindex(index);
            mGrid.OnRowsChanged();
        }

        /// <summary>
        /// 删除 index 列及从这一列开始的单元格
        /// </summary>
        public void Remove(int index)
        {
            RemoveRange(index, 1);
        }

        internal void RemoveRange(int index, int count)
        {
            if (count <= 0)
                return;
            mGrid.EndEditing(true);
            foreach (GridRow row in mGrid.Rows.List)
            {
                for (int i = index; i < index + count; i++)
                    mGrid.Detach(row.Cells[i]);
                row.Cells.RemoveRange(index, count);
            }
            List.RemoveRange(index, count);
            Reindex(index);
            mGrid.OnRowsChanged();
        }

        internal void SetCount(int count)
        {
            if (count < List.Count)
            {
                RemoveRange(count, List.Count - count);
                return;
            }
            int start = List.Count;
            while (List.Count < count)
            {
                List.Add(new GridColumn(mGrid, mGrid.DefaultWidth));
                foreach (GridRow row in mGrid.Rows.List)
                    row.Cells.Add(null);
            }
            Reindex(start);
            mGrid.OnRowsChanged();
        }

        private void Reindex(int from)
        {
            for (int i = Math.Max(0, from); i < List.Count; i++)
                List[i].Index = i;
        }

        public IEnumerator<GridColumn> GetEnumerator() { return List.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return List.GetEnumerator(); }
    }
}
