/*
 * Shared base for adapters that build and edit SourceGrid tables of price data. Derived classes
 * implement CreateGrid and may override CreateSummationGrid, which does nothing here. Cells are
 * built through the CreateCell overloads, which give each cell the same font, grey border, word
 * wrap and string text-box editor. InserRow and InserPriceItemRow both go through the private
 * InsertRow, which fills the new row and stretches merged cells the insert splits. DeleteRow
 * removes the selected rows after moving merged cells that start on them, while RowTitle and Tag
 * are left for derived classes and callers to set.
 */
using System;
using System.Drawing;
using WELRITEC.BaseModel;
using WELRITEC.BidPriceLibrary.Model;
using SourceGrid;
using SourceGrid.Cells;
using Comm.Library;
using SourceGrid.Cells.Editors;

namespace WELRITEC.BidPriceLibrary.FileHelper
{
    /// <summary>
    /// 对SourceGRID中组件的公共方法
    /// </summary>
    public abstract class SourceGridConductBase:ISourceGridConduct 
    {
        #region Properity
        /// <summary>
        /// 标题行
        /// </summary>
        protected SourceGridRow RowTitle { get; set; }

        /// <summary>
        /// 标记适配器需要临时存储的数据
        /// </summary>
        public object Tag { get; set; }

        #endregion

        #region Method

        /// <summary>
        /// 创建SourceGrid
        /// </summary>
        /// <param name="sourceGrid">创建sourceGrid的源Table(主要用于区分此SourceGrid对应的Table)</param>
        /// <param name="sourceGridTable">sourceGrid数据源表(包含sourceGrid的数据源)</param>
        /// <param name="afterCellDealFunc">创建Cell后的处理方法</param>
        /// <param name="afterRowFunc">创建完成后处理行操作</param>
        /// <param name="afterGridDealFunc">创建完成后整个SourceGrid操作(拷贝表格内容)</param>
        public abstract void CreateGrid(Grid sourceGrid,
                                                SourceGridTable sourceGridTable,
                                                Func<Point, SourceGridTable, Cell, Cell> afterCellDealFunc,
                                                Func<SourceGridRow, SourceGridTable, Grid, Grid> afterRowFunc,
                                                Func<SourceGridTable, Grid, Grid> afterGridDealFunc);

        /// <summary>
        /// 创建汇总明细表的方法
        /// </summary>
        /// <param name="sourceGrid">创建sourceGrid的源Table(主要用于区分此SourceGrid对应的Table)</param>
        /// <param name="sourceGridTable">sourceGrid数据源表(包含sourceGrid的数据源)</param>
        /// <param name="afterCellDealFunc">创建Cell后的处理方法</param>
        /// <param name="afterRowFunc">创建完成后处理行操作</param>
        /// <param name="afterGridDealFunc">创建完成后整个SourceGrid操作(拷贝表格内容)</param>
        public virtual void CreateSummationGrid(Grid sourceGrid,
                                                SourceGridTable sourceGridTable,
                                                Func<Point, SourceGridTable, Cell, Cell> afterCellDealFunc,
                                                Func<SourceGridRow, SourceGridTable, Grid, Grid> afterRowFunc,
                                                Func<SourceGridTable, Grid, Grid> afterGridDealFunc)
        {            
        }

        /// <summary>
        /// Builds a cell of type T with its own view, and SourceGridHelper.GetTextAlignment turns
        /// textAlign into an alignment. The default editMode starts editing on focus, a single
        /// click or any key. Any exception is logged and null is returned.
        /// </summary>
        public T CreateCell<T>(string text, Color color, string textAlign, EditableMode editMode = EditableMode.Focus | EditableMode.SingleClick | EditableMode.AnyKey) where T : Cell, new()
        {
            try
            {
                T cell = new T();

                // Each cell gets a new view, so changing one cell's look does not change the
                // others.
                SourceGrid.Cells.Views.Cell viewCel = new SourceGrid.Cells.Views.Cell { Font = new Font("微软雅黑", 10) };

                // One BorderLine, with colour 169,169,169 and width 1, is passed as both arguments
                // of RectangleBorder.
                var borderLine = new DevAge.Drawing.BorderLine(Color.FromArgb(169, 169, 169), 1);
                viewCel.Border = new DevAge.Drawing.RectangleBorder(borderLine, borderLine);

                viewCel.TextAlignment = SourceGridHelper.GetTextAlignment(textAlign);
                viewCel.WordWrap = true;
                viewCel.BackColor = color;
                // Every cell gets a string TextBox editor whatever T is, so typed values are
                // stored as strings.
                cell.Editor = new TextBox(typeof(string));
                cell.Editor.EditableMode = editMode;
                cell.View = viewCel;
                cell.Value = text;
                return cell;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("创建单元格失败：" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 在sourceGrid表格中插入新行
        /// </summary>
        /// <param name="grid">插入的目标表格</param>
        /// <param name="rowCount">插入目标位置的行下标</param>
        /// <param name="rowTag">新添加行的标记信息</param>
        public void InserRow(Grid grid, int rowCount, object rowTag, int rowHeight = 30)
        {
            // Passes isPriceRow as false, so rowTag is only stored on the row and every new cell
            // is empty.
            InsertRow(grid, rowCount, rowTag, false, rowHeight);
        }

        /// <summary>
        /// 在sourceGrid表格中插入新价格行
        /// </summary>
        /// <param name="grid">插入的目标表格</param>
        /// <param name="rowCount">插入目标位置的行下标</param>
        /// <param name="rowTag">新添加行的的价格项信息</param>
        public void InserPriceItemRow(Grid grid, int rowCount, object rowTag, int rowHeight = 30)
        {
            // Passes isPriceRow as true, so rowTag must be a PriceItem. Its Name fills the first
            // column, and HasCapitalPrice chooses the two-line text in the other columns.
            InsertRow(grid, rowCount, rowTag, true, rowHeight);
        }

        /// <summary>
        /// 删除行
        /// </summary>
        /// <param name="gridPrice">需要删除行的Gird</param>
        public void DeleteRow(Grid gridPrice)
        {
            try
            {
                // Returns without change when there is no selection or the selected region is
                // empty.
                if(gridPrice.Selection == null)
                    return;
                // Only the first range of a multi-range selection is handled; its start row and
                // row count drive both the cell moves and the removal.
                RangeRegion region = gridPrice.Selection.GetSelectionRegion();//选中区域
                //无选中则退出
                if (region.m_RangeCollection.Count == 0)
                    return;
                //选中区域的开始行
                int selectRowIndex = region.m_RangeCollection[0].Start.Row;
                //需要删除的总行数
                int deleteRowsCount = region.m_RangeCollection[0].RowsCount;
                #region
                // Before rows are removed, each merged cell that starts on the first deleted row
                // and spans past them is moved below them with its row span reduced by their
                // number. Example: a cell over rows 3–5 with row 3 deleted becomes a new cell at
                // row 4 spanning 4–5. Its text is carried over.
                int columnIndex = 0;
                while (columnIndex < gridPrice.Columns.Count)
                {
                    // Empty positions in the first deleted row are skipped.
                    if (gridPrice[selectRowIndex, columnIndex] == null)
                    {
                        ++columnIndex;
                        continue;
                    }
                    int rowSpan = gridPrice[selectRowIndex, columnIndex].RowSpan;
                    // A cell whose row span is no larger than the deleted count ends within the
                    // deleted rows and disappears with them.
                    if (rowSpan <= deleteRowsCount)
                    {
                        ++columnIndex;
                        continue;
                    }
                    // Cells that start above the selection are skipped; only cells whose top row
                    // is the first deleted row are moved.
                    if (gridPrice[selectRowIndex, columnIndex].Range.Start.Row != selectRowIndex)
                    {
                        ++columnIndex;
                        continue;
                    }
                    int columnSpan = gridPrice[selectRowIndex, columnIndex].ColumnSpan;
                    object cellValue = gridPrice[selectRowIndex, columnIndex].Value;
                    // The old cell is cleared before the new one is placed so the two ranges never
                    // overlap.
                    gridPrice[selectRowIndex, columnIndex] = null;
                    // The replacement keeps only the value and the column span; the old view,
                    // colour and border give way to a default centred view.
                    gridPrice[selectRowIndex + deleteRowsCount, columnIndex] = new Cell(cellValue) { ColumnSpan = columnSpan, RowSpan = rowSpan - deleteRowsCount, View = new SourceGrid.Cells.Views.Cell() { TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter }, Editor = new TextBox(typeof(string)) };
                    gridPrice.InvalidateRange(region.m_RangeCollection[0]);

                    ++columnIndex;
                    continue;
                }
                #endregion
                // Each Remove at the same index deletes the row that moved up into that index, so
                // deleteRowsCount calls remove the whole selected block.
                for (int i = 0; i < deleteRowsCount; i++)
                {
                    gridPrice.Rows.Remove(selectRowIndex);
                }
            }
            catch (Exception ex)
            {
                // The full exception text is logged and not rethrown, so a failure part way leaves
                // the grid partly changed.
                LogHelper.WriteLog("删除单元格失败：" + ex);
            }
        }

        #endregion

        #region private

        /// <summary>
        /// 创建行内容单元格
        /// </summary>
        /// <typeparam name="T">泛型类型</typeparam>
        /// <param name="column">内容值</param>
        /// <returns>返回泛型cell</returns>
        protected T CreateCell<T>(SourceGridCloumn column) where T : Cell, new()
        {
            // A null ContentValue becomes an empty string, and every content cell gets the shared
            // edit colour.
            var val = column.ContentValue ?? string.Empty;
            return CreateCell<T>(val, SourceGridHelper.EditCellColor, column.ContentAlignment);
        }

        /// <summary>
        /// 创建单元格并指定背景色
        /// </summary>
        /// <typeparam name="T">泛型类型</typeparam>
        /// <param name="text">文本值</param>
        /// <param name="color">背景色</param>
        /// <returns>返回泛型cell</returns>
        private T CreateCell<T>(string text, Color color) where T : Cell, new()
        {
            return CreateCell<T>(text, color, string.Empty);
        }

        /// <summary>
        /// 插入一行
        /// </summary>
        /// <param name="grid">插入的目标表格</param>
        /// <param name="rowCount">插入目标位置的行下标</param>
        /// <param name="rowTag">新添加行的的价格项信息</param>
        /// <param name="isPriceRow">是否是价格行，true:价格行 false:非价格行</param>
        private void InsertRow(Grid grid, int rowCount, object rowTag, bool isPriceRow, int rowHeight = 30)
        {
            //插入行
            grid.Rows.Insert(rowCount);
            //设置行高
            grid.Rows[rowCount].Height = rowHeight;
            //设置标记为价格项信息
            grid.Rows[rowCount].Tag = rowTag;
            //为每列添加内容
            for (int i = 0; i < grid.ColumnsCount; i++)
            {
                // These defaults are used where no cell covers the new position: the new cell goes
                // at (rowCount, i) with a 1 by 1 span.
                int columnSpan = 1;
                int rowSpan = 1;
                //单元格的行、列标
                int originalRow = rowCount, originalColumn = i;
                //原单元格是否合并
                if (grid[rowCount, i] != null)
                {
                    // After Rows.Insert, a cell found here is a merged cell that reaches across
                    // the inserted row, so its top-left position is used instead.
                    originalRow = grid[rowCount, i].Range.Start.Row;    //获得当前单元格的行标
                    originalColumn = grid[rowCount, i].Range.Start.Column;  //获得当前单元格的列标
                    columnSpan = grid[originalRow, originalColumn].ColumnSpan;  //获得当前单元格的列宽
                    int rowEnd = grid[originalRow, originalColumn].Range.End.Row;   //获得当前单元格的最后一行的行标
                    //判断插入的下一行对应的单元格是否存在，如果不存在，说明是行插在了上一行的中间，则行高需要+1，否则保持原行高
                    if (rowEnd + 1 < grid.RowsCount && grid[rowEnd + 1, originalColumn] == null)   //排除最后一行，防止越界
                        rowSpan = grid[originalRow, originalColumn].RowSpan + 1;    //获得合并后的新行高
                    else rowSpan = grid[originalRow, originalColumn].RowSpan;   //获得原单元格
                    // The old merged cell is removed and replaced below by a new empty cell at its
                    // top-left position with the computed span, so its former value is not kept.
                    grid[originalRow, originalColumn] = null;
                }
                //创建名称列单元格
                Cell cell;
                //如果是第一列
                if (i == 0)
                {
                    // The first column uses a ColumnHeader cell; rowTag is cast to PriceItem only
                    // when isPriceRow is true.
                    cell = CreateCell<ColumnHeader>(isPriceRow ? ((PriceItem)rowTag).Name.ToString() : string.Empty, Color.White);
                }
                else
                {
                    //创建内容列单元格
                    cell = CreateCell<Cell>(isPriceRow && ((PriceItem)rowTag).HasCapitalPrice ? "(小写)\r\n(大写)" : string.Empty, Color.White);
                }
                grid[originalRow, originalColumn] = cell;    //插入Cell
                // The span is set after the cell is placed, so the cell covers rowSpan rows and
                // columnSpan columns from its top-left position.
                cell.SetSpan(rowSpan, columnSpan);
            }
        }

        #endregion
    }
}
