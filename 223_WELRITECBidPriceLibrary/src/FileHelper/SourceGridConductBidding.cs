/*
 * Builds SourceGrid controls from a SourceGridTable model in two layouts: an editable price table
 * and a price summation table. Both size the grid from the table's counts and walk every row's
 * columns, creating header or editable cells through the inherited CreateCell. Both take column
 * widths from row 0's percentage widths and run optional callbacks per cell, per row and once for
 * the grid. The price table reads each data cell's alignment from the last title row held in
 * RowTitle, so title rows must come first. Exceptions are logged and swallowed, and the caller
 * gets no signal of a partly built grid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SourceGrid;
using SourceGrid.Cells;
using WELRITEC.BidPriceLibrary.Common;
using WELRITEC.BidPriceLibrary.Model;
using Comm.Library;

namespace WELRITEC.BidPriceLibrary.FileHelper
{
    /// <summary>
    /// 价格表建模
    /// </summary>
    public class SourceGridConductBidding : SourceGridConductBase
    {

        /// <summary>
        /// 创建表格
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="sourceGridTable"></param>
        /// <param name="afterCellDealFunc">相应的单元格创建后执行的函数</param>
        public override void CreateGrid(SourceGrid.Grid grid, SourceGridTable sourceGridTable,
            Func<Point, SourceGridTable, Cell, Cell> afterCellDealFunc,
            Func<SourceGridRow, SourceGridTable, Grid, Grid> afterRowFunc,
            Func<SourceGridTable, Grid, Grid> afterGridDealFunc)
        {
            try
            {
                // A grid created here is local to this call, and the caller only reaches it
                // through the callbacks.
                if (grid == null)
                {
                    grid = new SourceGrid.Grid();
                }

                //创建大小
                grid.Redim(sourceGridTable.RowCount, sourceGridTable.ColumnCount);
                grid.EnableSort = false;
                #region 创建行和列

                if (sourceGridTable.SourceGridRows != null)
                {
                    for (int i = 0; i < sourceGridTable.SourceGridRows.Count; i++)
                    {
                        var row = sourceGridTable.SourceGridRows[i];
                        // The grid row carries the whole row model here, while the summation
                        // layout stores only RowTag.
                        grid.Rows[i].Tag = sourceGridTable.SourceGridRows[i];

                        if (row.SourceGridColumns != null)
                        {
                            bool isHeader = false;
                            // Text other than true or false throws a FormatException, which ends
                            // the build in the catch below.
                            if (row.IsTitle != null && Convert.ToBoolean(row.IsTitle))
                            {
                                isHeader = true;
                                // RowTitle persists on the instance, so later data rows, and later
                                // calls, read alignment from it.
                                this.RowTitle = row;
                            }
                            int height = 0;
                            // Each row gets one height, parsed from Height, or 30 when Height is
                            // missing or not a number.
                            grid.Rows[i].Height = int.TryParse(row.Height, out height) ? height : 30;

                            for (int j = 0; j < row.SourceGridColumns.Count; j++)
                            {
                                var col = row.SourceGridColumns[j];
                                // Data cells borrow alignment from the same column of the last
                                // title row. This throws if no title row came earlier or if the
                                // title row has fewer columns.
                                string contentAlignMent = RowTitle.SourceGridColumns[j].ContentAlignment ?? string.Empty;
                                Cell cell;
                                if (isHeader)
                                {
                                    // Header cells are read-only and carry no content alignment.
                                    cell = this.CreateCell<ColumnHeader>(col.ContentValue,
                                        SourceGridHelper.EditCellColor, string.Empty, EditableMode.None);
                                }
                                else
                                {
                                    // Data cells start editing on focus, on a single click or on
                                    // any key.
                                    cell = this.CreateCell<Cell>(col.ContentValue, SourceGridHelper.EditCellColor, contentAlignMent,
                                        EditableMode.Focus | EditableMode.SingleClick | EditableMode.AnyKey);
                                }
                                //添加标签

                                cell.Tag = row.SourceGridColumns[j];

                                // Row 0 replaces the column-model tag with header attributes and
                                // fills gaps with defaults: fill needed "True", type "string",
                                // required "False", column type "normal" and centered alignment.
                                if (i == 0)
                                {
                                    //添加列属性
                                    cell.Tag = new GridHeaderAttribute()
                                     {
                                         IsNeedFill = col.IsNeedFill ?? true.ToString(),
                                         Type = col.Type ?? "string",
                                         IsMust = col.IsMust ?? false.ToString(),
                                         ColType = col.ColType ?? "normal",
                                         ColHeaderAlignment = col.ColHeaderAlignment ?? "alignmentCenter",
                                         ContentAlignment = col.ContentAlignment ?? "alignmentCenter",
                                     };
                                }

                                // The cell is placed now so that grid[i, j].Column can be reached
                                // for the width step, and it is stored again after the callback.
                                grid[i, j] = cell;

                                //重置列宽
                                if (i == 0)
                                {
                                    // The Width text is a percentage of the grid's current width:
                                    // "12.5%" on a 640-wide grid gives 80. Null or non-numeric
                                    // text throws.
                                    double colWidth = Convert.ToDouble(col.Width.Replace("%", ""));
                                    grid[i, j].Column.Width = (int)(grid.Width * (colWidth / 100));

                                }



                                if (afterCellDealFunc != null)
                                {
                                    // The callback may swap the cell, and returning null makes the
                                    // CellType step throw.
                                    cell = afterCellDealFunc(new Point(i, j), sourceGridTable, cell);
                                }

                                // CellType is copied after the callback, so it overrides any value
                                // the callback set.
                                cell.CellType = col.CellType;
                                grid[i, j] = cell;
                            }
                            // Runs only for rows that have columns, and the grid it returns is
                            // used from then on.
                            if (afterRowFunc != null)
                            {
                                grid = afterRowFunc(row, sourceGridTable, grid);
                            }
                        }
                    }
                    // Runs once after all rows, and only when the table has a row list.
                    if (afterGridDealFunc != null)
                    {
                        grid = afterGridDealFunc(sourceGridTable, grid);
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Errors are swallowed, and the grid keeps the cells built so far.
                LogHelper.WriteLog(ex.Message);
            }

        }

        /// <summary>
        /// Builds the summation layout. Unlike CreateGrid, it chooses headers per cell from each
        /// column's IsTitle, makes every row 40 high, takes alignment from the cell's own column
        /// and gives each cell a row type.
        /// </summary>
        public override void CreateSummationGrid(Grid sourceGrid, SourceGridTable sourceGridTable,
            Func<Point, SourceGridTable, Cell, Cell> afterCellDealFunc,
            Func<SourceGridRow, SourceGridTable, Grid, Grid> afterRowFunc,
            Func<SourceGridTable, Grid, Grid> afterGridDealFunc)
        {
            try
            {
                #region 创建价格汇总表
                if (sourceGrid == null)
                {
                    sourceGrid = new SourceGrid.Grid();
                }

                //创建大小
                sourceGrid.Redim(sourceGridTable.RowCount, sourceGridTable.ColumnCount);
                sourceGrid.EnableSort = false;
                #region 创建行和列

                if (sourceGridTable.SourceGridRows != null)
                {
                    for (int i = 0; i < sourceGridTable.SourceGridRows.Count; i++)
                    {
                        var row = sourceGridTable.SourceGridRows[i];

                        //添加行属性
                        if (row.RowTag != null)
                        {
                            // Only the row's RowTag is stored, not the row model itself.
                            sourceGrid.Rows[i].Tag = row.RowTag;
                        }

                        //设置行的高度
                        sourceGrid.Rows[i].Height = 40;

                        if (row.SourceGridColumns != null)
                        {
                            for (int j = 0; j < row.SourceGridColumns.Count; j++)
                            {
                                Cell cell = null;
                                string contentAlignMent = row.SourceGridColumns[j].ContentAlignment ?? string.Empty;
                                // Text other than true or false in IsTitle throws and ends the
                                // build.
                                bool isHeader = row.SourceGridColumns[j].IsTitle != null && Convert.ToBoolean(row.SourceGridColumns[j].IsTitle);
                                if (isHeader)
                                {
                                    // Header cells here keep their column's alignment, unlike in
                                    // the price table, and they are read-only.
                                    cell = this.CreateCell<ColumnHeader>(row.SourceGridColumns[j].ContentValue,
                                        SourceGridHelper.EditCellColor, contentAlignMent, EditableMode.None);
                                }
                                else
                                {
                                    cell = this.CreateCell<Cell>(row.SourceGridColumns[j].ContentValue, SourceGridHelper.EditCellColor, contentAlignMent,
                                        EditableMode.Focus | EditableMode.SingleClick | EditableMode.AnyKey);
                                }
                                //添加标签

                                sourceGrid[i, j] = cell;
                                if (sourceGrid[i, j] != null)
                                {
                                    if (row.SourceGridColumns[j].ColTag != null)
                                    {
                                        sourceGrid[i, j].Tag = row.SourceGridColumns[j].ColTag;
                                    }

                                    //重置列宽
                                    if (i == 0)
                                    {
                                        // Row 0 sets each column to its percentage of the grid's
                                        // current width, as CreateGrid does.
                                        double colWidth = Convert.ToDouble(row.SourceGridColumns[j].Width.Replace("%", ""));
                                        sourceGrid[i, j].Column.Width = (int)(sourceGrid.Width * (colWidth / 100));

                                    }

                                    if (afterCellDealFunc != null)
                                    {
                                        // The callback's cell stays in the local variable and is
                                        // written to the grid only after its row type is set
                                        // below.
                                        cell = afterCellDealFunc(new Point(i, j), sourceGridTable, cell);
                                    }
                                }

                                //设置行类别
                                string rowType = row.RowType ?? string.Empty;
                                // With no RowType, row 0 is the header and other rows are data.
                                // For example, row 3 with a null RowType gets "data", while a
                                // RowType of "totalPrice" is kept as given.
                                if (string.IsNullOrEmpty(rowType))
                                {
                                    cell.RowType = (i == 0 ? BidConsts.HEADER_TYPE_STR : BidConsts.DATA_TYPE_STR);
                                }
                                else
                                {
                                    cell.RowType = rowType;
                                }
                                sourceGrid[i, j] = cell;
                            }
                            if (afterRowFunc != null)
                            {
                                sourceGrid = afterRowFunc(row, sourceGridTable, sourceGrid);
                            }
                        }
                    }
                    if (afterGridDealFunc != null)
                    {
                        sourceGrid = afterGridDealFunc(sourceGridTable, sourceGrid);
                    }
                }
                #endregion
                #endregion
            }
            catch (Exception ex)
            {
                // The error is only logged, so callers get no exception and may hold a partly
                // filled grid.
                LogHelper.WriteLog(ex.Message);
            }
        }
    }
}
