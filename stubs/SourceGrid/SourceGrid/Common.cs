// Stand-in for the grid library (SourceGrid): positions, ranges, the modes the callers set on a
// grid and its editors, and the event arguments the controllers receive. Written from the callers.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace SourceGrid
{
    /// <summary>
    /// 开始编辑单元格的方式
    /// </summary>
    [Flags]
    public enum EditableMode
    {
        /// <summary>不可编辑</summary>
        None = 0,
        /// <summary>单元格获得焦点时</summary>
        Focus = 1,
        /// <summary>单击时</summary>
        SingleClick = 2,
        /// <summary>双击时</summary>
        DoubleClick = 4,
        /// <summary>按下任意字符键时</summary>
        AnyKey = 8,
        /// <summary>按 F2 时</summary>
        F2Key = 16,
        /// <summary>双击、F2 或任意字符键</summary>
        Default = DoubleClick | F2Key | AnyKey,
        /// <summary>除获得焦点以外的所有方式</summary>
        Any = SingleClick | DoubleClick | AnyKey | F2Key,
        /// <summary>可编辑，但获得焦点时不自动开始编辑</summary>
        NoFocus = Any
    }

    /// <summary>
    /// 选择单元格还是整行
    /// </summary>
    public enum GridSelectionMode
    {
        Cell,
        Row
    }

    /// <summary>
    /// 剪贴板操作（调用方只用 None）
    /// </summary>
    public enum ClipboardMode
    {
        None
    }

    /// <summary>
    /// 绘制优化方式
    /// </summary>
    public enum CellOptimizeMode
    {
        ForRows,
        ForColumns,
        ForCellsWithAutoSizeOrWordWrap
    }

    /// <summary>
    /// 行、列的自动大小方式
    /// </summary>
    [Flags]
    public enum AutoSizeMode
    {
        None = 0,
        /// <summary>按内容自动调整</summary>
        EnableAutoSize = 1,
        /// <summary>表格有空余时拉伸</summary>
        EnableStretch = 2,
        Default = EnableAutoSize | EnableStretch
    }

    /// <summary>
    /// 单元格位置（行、列）
    /// </summary>
    public struct Position : IEquatable<Position>
    {
        public static readonly Position Empty = new Position(-1, -1);

        private readonly int mRow;
        private readonly int mColumn;

        public Position(int row, int column)
        {
            mRow = row;
            mColumn = column;
        }

        public int Row { get { return mRow; } }

        public int Column { get { return mColumn; } }

        internal bool IsEmpty() { return mRow < 0 || mColumn < 0; }

        public bool Equals(Position other) { return mRow == other.mRow && mColumn == other.mColumn; }

        public override bool Equals(object obj) { return obj is Position && Equals((Position)obj); }

        public override int GetHashCode() { return mRow * 397 ^ mColumn; }

        public static bool operator ==(Position a, Position b) { return a.Equals(b); }

        public static bool operator !=(Position a, Position b) { return !a.Equals(b); }

        public override string ToString() { return "(" + mRow + ", " + mColumn + ")"; }
    }

    /// <summary>
    /// 矩形单元格区域，Start 为左上角，End 为右下角（都包含在内）
    /// </summary>
    public struct Range
    {
        public static readonly Range Empty = new Range(Position.Empty, Position.Empty);

        private readonly Position mStart;
        private readonly Position mEnd;

        public Range(Position start, Position end)
        {
            mStart = new Position(Math.Min(start.Row, end.Row), Math.Min(start.Column, end.Column));
            mEnd = new Position(Math.Max(start.Row, end.Row), Math.Max(start.Column, end.Column));
        }

        public Range(int startRow, int startColumn, int endRow, int endColumn)
            : this(new Position(startRow, startColumn), new Position(endRow, endColumn))
        {
        }

        internal Range(Position position) : this(position, position)
        {
        }

        public Position Start { get { return mStart; } }

        public Position End { get { return mEnd; } }

        public int RowsCount { get { return IsEmpty() ? 0 : mEnd.Row - mStart.Row + 1; } }

        public int ColumnsCount { get { return IsEmpty() ? 0 : mEnd.Column - mStart.Column + 1; } }

        internal bool IsEmpty() { return mStart.IsEmpty() || mEnd.IsEmpty(); }

        internal bool Contains(Position position)
        {
            return !IsEmpty() && position.Row >= mStart.Row && position.Row <= mEnd.Row
                && position.Column >= mStart.Column && position.Column <= mEnd.Column;
        }

        public override string ToString() { return mStart + " - " + mEnd; }
    }

    /// <summary>
    /// 区域列表
    /// </summary>
    public class RangeCollection : List<Range>
    {
    }

    /// <summary>
    /// 由多个区域组成的选择范围
    /// </summary>
    public class RangeRegion
    {
        /// <summary>
        /// 区域列表（调用方直接读取）
        /// </summary>
        public RangeCollection m_RangeCollection = new RangeCollection();

        public RangeRegion()
        {
        }

        public RangeRegion(Range range)
        {
            if (!range.IsEmpty())
                m_RangeCollection.Add(range);
        }

        public RangeCollection GetRanges() { return m_RangeCollection; }

        public int GetRangesCount() { return m_RangeCollection.Count; }

        public Range GetRange(int index) { return m_RangeCollection[index]; }
    }

    /// <summary>
    /// 单元格值改变前的参数
    /// </summary>
    public class ValueChangeEventArgs : EventArgs
    {
        public ValueChangeEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; private set; }

        public object NewValue { get; set; }
    }

    /// <summary>
    /// 列相关事件的参数
    /// </summary>
    public class ColumnInfoEventArgs : EventArgs
    {
        internal ColumnInfoEventArgs(ColumnInfo column)
        {
            Column = column;
        }

        public ColumnInfo Column { get; private set; }
    }

    /// <summary>
    /// 表格外框线的样式
    /// </summary>
    public class TBorderRenderStyle
    {
        public Color LineColor { get; set; } = Color.LightGray;

        public float LineWidth { get; set; } = 1F;

        /// <summary>
        /// 为 false 时不画上边线（表格紧贴上方的控件）
        /// </summary>
        public bool ShowTopLine { get; set; } = true;
    }
}
