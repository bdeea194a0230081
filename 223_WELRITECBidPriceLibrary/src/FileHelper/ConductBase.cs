/*
 * Base class for grid builders that turn a SourceGridTable model into a SourceGrid grid. Derived
 * classes supply CreateGrid, while the base provides a shared cell factory and row insert and
 * delete editing. Cells are built through CreateCell, which picks an editor from a cell-type
 * string and applies a common bordered, word-wrapped view. Row insertion keeps the SourceGridTable
 * stored in grid.Tag and the grid rows in step. Both insertion and deletion rebuild merged cells
 * so their spans stay continuous. Summation and autosize grids and the Excel import and export
 * methods are empty hooks for derived classes to override.
 */
using WELRITEC.BidPriceLibrary.Enums;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.Res;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Comm.Library.Log;
using DevAge.Drawing;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Views;
using SourceCell = SourceGrid.Cells.Cell;

namespace WELRITEC.BidPriceLibrary.FileHelper
{
    public abstract class ConductBase:ISourceGridConduct
    {
        /// <summary>
        /// Derived classes build the whole grid here; the three callbacks let callers adjust each
        /// cell at its position, each row, and the finished grid.
        /// </summary>
        public abstract void CreateGrid(Grid sourceGrid, SourceGridTable sourceGridTable, Func<Point, SourceGridTable, SourceCell, SourceCell> afterCellDealFunc, Func<SourceGridRow, SourceGridTable, Grid, Grid> afterRowFunc, Func<SourceGridTable, Grid, Grid> afterGridDealFunc);

        public object Tag { get; set; }

        /// <summary>
        /// Does nothing by default; only builders that need a summation layout override it.
        /// </summary>
        public virtual void CreateSummationGrid(Grid sourceGrid, SourceGridTable sourceGridTable, Func<Point, SourceGridTable, SourceCell, SourceCell> afterCellDealFunc, Func<SourceGridRow, SourceGridTable, Grid, Grid> afterRowFunc, Func<SourceGridTable, Grid, Grid> afterGridDealFunc)
        {
            
        }

        public virtual void CreateAutosizeGrid(Grid sourceGrid, SourceGridTable sourceGridTable, Func<Point, SourceGridTable, SourceCell, SourceCell> afterCellDealFunc, Func<SourceGridRow, SourceGridTable, Grid, Grid> afterRowFunc, Func<SourceGridTable, Grid, Grid> afterGridDealFunc)
        {
            
        }

        /// <summary>
        /// Starts with a text editor and swaps it only for "combobox" or "datetime", compared in
        /// lower case; a null cellType keeps the text editor. Any failure is logged and null is
        /// returned, so callers must handle a null cell.
        /// </summary>
        public T CreateCell<T>(string text, string cellType, Color color, string textAlign, EditableMode editMode = EditableMode.F2Key | EditableMode.DoubleClick | EditableMode.SingleClick, Font viewFont = null) where T : SourceGrid.Cells.Cell, new()
        {
            try
            {
               
                var cell = new T();
                var view = new SourceGrid.Cells.Views.Cell();
                cell.Editor = new SourceGrid.Cells.Editors.TextBox(typeof(string));
                switch(cellType?.ToLower())
                {
                    case "combobox":
                        cell.Editor = new SourceGrid.Cells.Editors.ComboBox(typeof(string));
                        break;
                    case "datetime":
                        cell.Editor = new TextBoxUITypeEditor(typeof(DateTime));
                        break;
                }

                // Both border sides use the same one-pixel grid-line colour so adjacent cells draw
                // as a uniform grid.
                var lineBorder = new BorderLine(TableStyles.TABLE_GRIDLINE_COLOR,1);
                view.Border = new RectangleBorder(lineBorder,lineBorder);
                 
                view.WordWrap = true;
                view.BackColor = color;
                // The default font size is given in pixels rather than points.
                view.Font = viewFont??new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
                view.TextAlignment = SourceGridHelper.GetTextAlignment(textAlign);
                // Edit mode is set after the editor switch so it applies to whichever editor was
                // chosen; the default opens the editor on F2, double-click or single-click.
                cell.Editor.EditableMode = editMode;
                cell.View = view;
                cell.Value = text;
                return cell;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("创建单元格失败：" + ex.Message);
                return null;
            }
        }

        protected SourceGridRow RowTitle { get; set; }
        /// <summary>
        /// Model-driven overload: a null ContentValue becomes empty text and the edit colour is
        /// used.
        /// </summary>
        protected T CreateCell<T>(SourceGridCloumn column) where T : SourceGrid.Cells.Cell, new()
        {
            var text = column.ContentValue??string.Empty;
            return CreateCell<T>(text, column.CellType, SourceGridConsts.EditCellColor);
        }
        /// <summary>
        /// Passes an empty alignment string, leaving the choice of alignment to
        /// SourceGridHelper.GetTextAlignment.
        /// </summary>
        protected T CreateCell<T>(string text,string cellType, Color color) where T : SourceGrid.Cells.Cell, new()
        {
            return CreateCell<T>(text, cellType, color, string.Empty);
        }


        /// <summary>
        /// Public entry point; forwards every argument to InsertRow unchanged.
        /// </summary>
        public void InserRow(Grid grid, int rowCount, int rowHeight = 30, Func<int, int, SourceGrid.Cells.Cell, SourceGrid.Cells.Cell> afterCellDealFunc = null)
        {
            InsertRow(grid,rowCount,rowHeight, afterCellDealFunc);
        }

        /// <summary>
        /// Inserts a row at index rowCount in both the SourceGridTable held in grid.Tag and the
        /// grid itself; a grid whose Tag is not a SourceGridTable is left untouched.
        /// </summary>
        private void InsertRow(Grid grid, int rowCount, int rowHeight = 30, Func<int, int, SourceGrid.Cells.Cell, SourceGrid.Cells.Cell> afterCellDealFunc = null)
        {
            var sourceTable = grid.Tag as SourceGridTable;
            
            if (sourceTable != null)
            {
                var row = new SourceGridRow();
                if (sourceTable.SourceGridRows !=null && sourceTable.SourceGridRows.Count>0)
                {
                    // The new model row is a DeepCloneBySerialize copy of the last model row,
                    // keeping its column layout. Its values are then cleared and it is marked as a
                    // level-1, non-title row built by the user.
                    row = sourceTable.SourceGridRows.Last().DeepCloneBySerialize();
                    //新增行数据清空
                    row.SourceGridColumns.ForEach(c => c.ContentValue = string.Empty);
                    row.Level = "1";
                    row.SubTotalCalcType = "01";
                    row.IsTitle = false.ToString();
                    row.BuildRowType = "buildByOneselfRow";
                }
                // Model row, grid row and row Tag all use the same index, so grid row i stays
                // matched to SourceGridRows[i].
                sourceTable.SourceGridRows.Insert(rowCount, row);
                grid.Tag = sourceTable;
                grid.Rows.Insert(rowCount);
                grid.Rows[rowCount].Height = rowHeight;
                grid.Rows[rowCount].Tag = row;

                for (var j = 0; j < grid.ColumnsCount; j++)
                {
                    // r holds the column span and c the row span, matching the SetSpan(rowSpan,
                    // columnSpan) call below.
                    var r = 1;
                    var c = 1;
                    var start_row = rowCount;
                    var start_col = j;
                    var text = string.Empty;
                    //判断整行插入
                    if (grid[rowCount, j] != null)
                    {
                        // A non-null cell at the new position means a merged cell covers it. Its
                        // start, text and spans are read, and it is removed so it can be rebuilt.
                        start_row = grid[rowCount, j].Range.Start.Row;
                        start_col = grid[rowCount, j].Range.Start.Column;
                        text = (grid[start_row, start_col] as SourceCell)?.Value?.ToString() ?? string.Empty;
                        r = grid[start_row, start_col].ColumnSpan;
                        var rang_end_row = grid[start_row, start_col].Range.End.Row;
                        // The row span grows by one only when the row just below the merged block
                        // exists and is empty in that column. For example, a cell on rows 2–4
                        // (RowSpan 3) with row 5 empty becomes RowSpan 4; otherwise it stays at 3.
                        if ((rang_end_row + 1 < grid.RowsCount) && grid[rang_end_row + 1, start_col] == null)
                        {
                            c = grid[start_row, start_col].RowSpan + 1;
                        }
                        else
                        {
                            c = grid[start_row, start_col].RowSpan;
                        }
                        grid[start_row, start_col] = null;
                    }
                    // Alignment and cell type come from column j of the first model row, so that
                    // row must have at least as many columns as the grid.
                    var textAlign = sourceTable.SourceGridRows[0].SourceGridColumns[j].ContentAlignment;
                    SourceCell cell;
                    // A cell that starts in row 0 is rebuilt as a ColumnHeader so the header row
                    // keeps header behaviour.
                    if (start_row == 0)
                    {
                        cell = CreateCell<SourceGrid.Cells.ColumnHeader>(text, sourceTable.SourceGridRows[0].SourceGridColumns[j].CellType, Color.White, textAlign);
                    }
                    else
                    {
                        cell = CreateCell<SourceGrid.Cells.Cell>(text, sourceTable.SourceGridRows[0].SourceGridColumns[j].CellType, Color.White, textAlign);
                    }
                    cell.SetSpan(c, r);
                    grid[start_row, start_col] = cell;
                    // The callback receives the inserted row index and column j, not the merged
                    // cell's start position.
                    if (afterCellDealFunc != null)
                    {
                        cell = afterCellDealFunc(rowCount, j, cell);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the rows of the first selected range only; any other ranges are ignored, and
        /// exceptions are logged rather than rethrown.
        /// </summary>
        public void DeleteRow(Grid gridPrice)
        {
            try
            {
                //删除行
                if (gridPrice.Selection == null)
                { return; }
                SourceGrid.RangeRegion rr = gridPrice.Selection.GetSelectionRegion();

                if (rr.m_RangeCollection.Count == 0)
                {
                    return;
                }
                int startRow = rr.m_RangeCollection[0].Start.Row;
                int count = rr.m_RangeCollection[0].RowsCount;//获取选中行数

                //获取开始行开头第一个单元格 合并的属性，如果是合并造成存在隐藏行的，需要释放掉 前一行的第一个单元格对应的行span数
                for (int i = 0; i < gridPrice.Columns.Count; i++)
                {
                    // Positions that hold no cell need no span fix.
                    if (gridPrice[startRow, i] == null)
                    {
                        continue;
                    }
                    int rowSpan = gridPrice[startRow, i].RowSpan;//合并的行数
                    // Only merged cells whose top is the first deleted row are handled. For
                    // example, startRow 3, rowSpan 4 and count 1 moves the cell to row 4 with
                    // RowSpan 3; once row 3 is removed, the cell sits on rows 3–5.
                    if (rowSpan > 1 && gridPrice[startRow, i].Range.Start.Row == startRow)
                    {
                        int colSpan = gridPrice[startRow, i].ColumnSpan;
                        // A cell that is not a SourceGrid.Cells.Cell is replaced by a blank,
                        // centred text cell, so its value is not carried over.
                        SourceGrid.Cells.Cell movedCell = gridPrice[startRow, i] as SourceGrid.Cells.Cell ?? new SourceGrid.Cells.Cell()
                        {
                            Editor = new SourceGrid.Cells.Editors.TextBox(typeof(string)),
                            View = new SourceGrid.Cells.Views.Cell()
                            {
                                TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter,
                            }
                        };
                        //清空当前的合并单元格
                        gridPrice[startRow, i] = null;

                        // When the deletion covers the whole span, the merged cell is simply
                        // dropped.
                        if (rowSpan > count)
                        {
                            movedCell.RowSpan = rowSpan - count;
                            movedCell.ColumnSpan = colSpan;
                            gridPrice[startRow + count, i] = movedCell;
                        }
                        gridPrice.InvalidateRange(rr.m_RangeCollection[0]);
                    }
                }


                // Removing at startRow count times works because each removal shifts the next row
                // up into startRow.
                for (int i = 0; i < count; i++)
                {
                    gridPrice.Rows.Remove(startRow);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("删除单元格失败：" + ex);
            }
        }

        /// <summary>
        /// Each of the three Excel hooks does nothing and reports success unless a derived class
        /// overrides it.
        /// </summary>
        public virtual bool ImportExcel(Grid gridPrice, Control control, SourceGridEnum itemEnum, int numberColIndex, List<int> visibleColList, List<int> editColList, List<int> numberColList = null, Func<int, int, SourceGrid.Cells.Cell, SourceGrid.Cells.Cell> afterCellDealFunc = null, bool isForbidAddNewRow = false, Func<Dictionary<object, object>, string, bool> importCheck = null)
        {
            return true;
        }

        public virtual bool ExportExcel(Control control, SourceGridEnum itemEnum,string exportXmlPath,string exportFileName, List<int> notVisibleColList, string tableType = "00", int attColType = -1, List<int> numberColList = null, string folderPath = null, string orgName = "")
        {
            return true;
        }

        public virtual bool ImportExcelFormula(Grid gridPrice, Control control, SourceGridEnum itemEnum, int numberColIndex, List<int> visibleColList, List<int> editColList = null, List<int> numberColList = null, Func<int, int, SourceGrid.Cells.Cell, SourceGrid.Cells.Cell> afterCellDealFunc = null, bool isForbidAddNewRow = false, Func<Dictionary<object, object>, string, bool> importCheck = null, List<int> formulaIndexColList = null)
        {
            return true;
        }
    }
}
