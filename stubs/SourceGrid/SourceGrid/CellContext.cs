// Stand-in for the grid library (SourceGrid): the cell, position and grid that every controller
// call and custom event receives. Written from the callers.
using System.Drawing;
using SourceGrid.Cells;

namespace SourceGrid
{
    /// <summary>
    /// 单元格上下文：表格、位置和单元格
    /// </summary>
    public struct CellContext
    {
        public CellContext(Grid grid, Position position, ICell cell)
        {
            Grid = grid;
            Position = position;
            Cell = cell;
        }

        public CellContext(Grid grid, Position position) : this(grid, position, grid[position.Row, position.Column])
        {
        }

        public Grid Grid { get; }

        public Position Position { get; }

        public ICell Cell { get; }

        /// <summary>
        /// 单元格占的区域（含跨行跨列）
        /// </summary>
        public Range CellRange
        {
            get { return Cell == null ? new Range(Position) : Cell.Range; }
        }

        /// <summary>
        /// 单元格的值；设置时引发值改变事件
        /// </summary>
        public object Value
        {
            get { return Cell == null ? null : Cell.Value; }
            set
            {
                if (Cell != null)
                    Cell.Value = value;
            }
        }

        public string DisplayText
        {
            get { return Cell == null ? string.Empty : Cell.DisplayText; }
        }

        /// <summary>
        /// 按单元格外观计算内容需要的大小；maxLayoutArea 的宽或高为 0 表示不限
        /// </summary>
        public Size Measure(Size maxLayoutArea)
        {
            if (Cell == null || Cell.View == null)
                return Size.Empty;
            return Cell.View.Measure(this, maxLayoutArea);
        }
    }
}
