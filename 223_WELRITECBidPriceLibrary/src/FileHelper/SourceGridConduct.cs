/*
 * Builds a SourceGrid control from a SourceGridTable model and supplies a hand-cursor cell
 * controller. CreateGrid sizes the grid from the table's counts. It then walks each row's columns
 * and creates header cells for title rows and plain cells otherwise. It also applies tags, row
 * heights, percentage column widths and a price icon. Optional callbacks run after each cell,
 * after each row and once at the end, and any exception is logged and rethrown to the caller.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SourceGrid;
using SourceGrid.Cells;
using WELRITEC.BidPriceLibrary.Model;
using Comm.Library;
using SourceGrid.Cells.Controllers;

namespace WELRITEC.BidPriceLibrary.FileHelper
{
    /// <summary>
    /// Cell controller preset with the Windows Forms hand cursor.
    /// </summary>
    public class CellCursor : MouseCursor
    {
        public CellCursor()
            : base(System.Windows.Forms.Cursors.Hand, true)
        {
        }
    }
    public class SourceGridConduct : SourceGridConductBase
    {
        public override void CreateGrid(Grid sourceGrid, SourceGridTable sourceGridTable,
            Func<Point, SourceGridTable, Cell, Cell> afterCellDealFunc = null,
            Func<SourceGridRow, SourceGridTable, Grid, Grid> afterRowFunc = null,
            Func<SourceGridTable, Grid, Grid> afterGridDealFunc = null)
        {
            try
            {
                // A grid created here is local to this call, and callers only reach it through the
                // callbacks.
                if (sourceGrid == null)
                {
                    sourceGrid = new SourceGrid.Grid();
                }

                //创建大小
                sourceGrid.Redim(sourceGridTable.RowCount, sourceGridTable.ColumnCount);
                sourceGrid.EnableSort = false;
                #region 创建行和列


                // Cells are written by index after Redim, so RowCount and ColumnCount must cover
                // every listed row and column.
                if (sourceGridTable.SourceGridRows != null)
                {
                    for (int i = 0; i < sourceGridTable.SourceGridRows.Count; i++)
                    {
                        var row = sourceGridTable.SourceGridRows[i];

                        //添加行属性
                        if (row.RowTag != null)
                        {
                            sourceGrid.Rows[i].Tag = row.RowTag;
                        }
                        if (row.SourceGridColumns != null)
                        {
                            for (int j = 0; j < row.SourceGridColumns.Count; j++)
                            {
                                // Title rows are found by comparing with "true" in any case, and
                                // RowTitle keeps the last title row seen.
                                if (row.IsTitle != null && row.IsTitle.ToLower() == "true")
                                {
                                    RowTitle = row;
                                    row.SourceGridColumns[j].IsTitle = row.IsTitle;
                                    sourceGrid[i, j] = this.CreateCell<ColumnHeader>(row.SourceGridColumns[j]);

                                }
                                else
                                {
                                    sourceGrid[i, j] = this.CreateCell<Cell>(row.SourceGridColumns[j]);
                                }

                                // The Point holds the row in X and the column in Y. The callback's
                                // return replaces the cell and may be null, which skips the sizing
                                // steps below.
                                if (afterCellDealFunc != null)
                                {
                                    sourceGrid[i, j] = afterCellDealFunc(new Point(i, j), sourceGridTable, sourceGrid[i, j] as Cell);
                                }

                                if (sourceGrid[i, j] != null)
                                {
                                    //设置行的高度
                                    int height;
                                    // A missing or non-numeric Height falls back to 30, and the
                                    // same height is set again for each cell of the row.
                                    if (!int.TryParse(row.Height, out height))
                                    {
                                        height = 30;
                                    }
                                    sourceGrid[i, j].Row.Height = height;

                                    if (row.SourceGridColumns[j].ColTag != null)
                                    {
                                        sourceGrid[i, j].Tag = row.SourceGridColumns[j].ColTag;
                                    }

                                    //重置列宽
                                    if (i < 1)
                                    {
                                        // Only row 0 sets widths. The Width text is a percentage
                                        // of the grid's current width, so "25%" on an 800-wide
                                        // grid gives 200. A null or non-numeric Width throws.
                                        double colWidth = Convert.ToDouble(row.SourceGridColumns[j].Width.Replace("%", ""));
                                        sourceGrid[i, j].Column.Width = (int)(sourceGrid.Width * (colWidth / 100));

                                    }

                                }

                                //设置是否有价格
                                if (row.IsPriceItem)
                                {
                                    // The icon always goes on column 0 of a price row, and this
                                    // step requires that cell to exist.
                                    sourceGrid[i, 0].Image = (Bitmap)WELRITEC.BidPriceLibrary.Properties.Resources.price;
                                }
                            }
                        }

                        if (afterRowFunc != null)
                        {
                            // Each callback may return a different grid, which later rows and
                            // callbacks then use.
                            sourceGrid = afterRowFunc(row, sourceGridTable, sourceGrid);
                        }
                    }
                }
                #endregion

                if (afterGridDealFunc != null)
                {
                    sourceGrid = afterGridDealFunc(sourceGridTable, sourceGrid);
                }
            }
            catch (Exception ex)
            {
                // Logged and rethrown, so callers see build failures.
                LogHelper.WriteLog(ex.Message);
                throw;
            }
        }
    }
}
