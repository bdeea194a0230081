/*
 * Renders a SourceGridTable into a SourceGrid Grid. Rows are placed by their position in the
 * table's row list, title rows as column headers and the rest as plain cells. Each row's RowTag
 * and each column's ColTag are copied onto the grid's rows and cells. Column widths come from the
 * first row only, read as percentages of the grid control's width.
 */
using WELRITEC.BidPriceLibrary.Model;
using Comm.Library.Log;
using SourceGrid;
using SourceGrid.Cells;
using System;
using System.Drawing;
using System.Windows.Forms;
using ColumnHeader = SourceGrid.Cells.ColumnHeader;

namespace WELRITEC.BidPriceLibrary.FileHelper
{
    /// <summary>
    /// 底层渲染 
    /// </summary>
    public class Conduct : ConductBase
    {
        public override void CreateGrid(Grid sourceGrid, SourceGridTable sourceGridTable, Func<Point, SourceGridTable, Cell, Cell> afterCellDealFunc = null, Func<SourceGridRow, SourceGridTable, Grid, Grid> afterRowFunc = null, Func<SourceGridTable, Grid, Grid> afterGridDealFunc = null)
        {
            try
            {
                if (sourceGrid == null)
                {
                    // The new grid exists only inside this call, so a caller that passes null gets
                    // nothing back.
                    sourceGrid = new Grid();
                }
                // Sizes the grid from the declared RowCount and ColumnCount, not from the row
                // list. A row or column index past those counts throws, and the catch below logs
                // it and passes it on.
                sourceGrid.Redim(sourceGridTable.RowCount, sourceGridTable.ColumnCount);
                sourceGrid.EnableSort = false;
                if (sourceGridTable.SourceGridRows == null)
                {
                    // A table with no row list leaves the grid sized but empty.
                    return;
                }

                // 单价表需要获取标题行
                for (int r = 0; r < sourceGridTable.SourceGridRows.Count; r++)
                {
                    var row = sourceGridTable.SourceGridRows[r];
                    // 行的标识信息
                    if (row.RowTag != null)
                    {
                        sourceGrid.Rows[r].Tag = row.RowTag;
                    }
                    if (row.SourceGridColumns == null)
                    {
                        continue;
                    }
                    for (int cIndex = 0; cIndex < row.SourceGridColumns.Count; cIndex++)
                    {
                        // The row's own IsTitle decides, compared case-insensitively with "true".
                        // The flag is copied onto each of its columns, and the row becomes
                        // RowTitle for the rows after it.
                        if (row.IsTitle != null && row.IsTitle.ToLower() == "true")
                        {
                            // 标记为标题的行作为单价表的标题行
                            RowTitle = row;
                            row.SourceGridColumns[cIndex].IsTitle = row.IsTitle;
                            sourceGrid[r, cIndex] = CreateCell<ColumnHeader>(row.SourceGridColumns[cIndex]);
                        }
                        else
                        {
                            // Each later plain cell takes the content alignment of the same column
                            // in the most recent title row, so that row needs at least as many
                            // columns.
                            if (RowTitle != null)
                            {
                                // 设置了标题行
                                row.SourceGridColumns[cIndex].ContentAlignment = RowTitle.SourceGridColumns[cIndex].ContentAlignment;
                            }
                            sourceGrid[r, cIndex] = CreateCell<Cell>(row.SourceGridColumns[cIndex]);
                        }
                        var currentCell = sourceGrid[r, cIndex];
                        if (currentCell != null)
                        {
                            // Row height is fixed at 30 here for every row that is filled.
                            currentCell.Row.Height = 30;
                            // 列的标识信息
                            if (row.SourceGridColumns[cIndex].ColTag != null)
                            {
                                currentCell.Tag = row.SourceGridColumns[cIndex].ColTag;
                            }
                            if (r < 1)
                            {
                                // Width may carry a % sign: "25%" on a grid 800 pixels wide gives
                                // 200. It is parsed with the current culture, and cells outside
                                // row 0 leave their column widths alone.
                                var ft = Convert.ToDouble(row.SourceGridColumns[cIndex].Width.Replace("%", ""));

                                //计算出绝对宽度，ft是列宽的百分比
                                currentCell.Column.Width = (int)(sourceGrid.Width * (ft / 100));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure stops the build part way; it is logged and passed on to the caller.
                LogHelper.WriteLog(ex.Message);
                throw;
            }
        }

    }
}
