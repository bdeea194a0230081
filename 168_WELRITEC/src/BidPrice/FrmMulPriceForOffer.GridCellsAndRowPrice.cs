/*
 * Configures the SourceGrid cells of a multi-row price table and a totals table, and recalculates
 * the prices in one row after an edit or an import. SetMultiCell decides each cell's editor, event
 * hooks, editability and colour from the row metadata in a SourceGridTable and from column-index
 * sets, and SetIndertRowCell routes newly inserted rows through it. ReCalcRowPrice picks a
 * calculation from the row's quote method; ReCalcRowPriceDefault then derives unit prices and
 * amounts from quantity and tax rate, writing formatted strings back into the cells. All of these
 * share form-level state: column-index fields where -1 means the column is absent,
 * isTaxRateHasPercent, priceStrFormat, isImportExcel, mulTableInfo and calcRowsInfo.
 * DeleteEmptyRow and InserRowMethod keep the grid rows, the SourceGridTable held in grid.Tag and
 * the row-keyed calcRowsInfo aligned by index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevAge.Drawing;
using DevAge.Windows.Forms;
using Comm.Controls.VCL;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseHelper;
using WELRITEC.BaseLibrary.Common;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BidPrice.Common;
using WELRITEC.BidPriceLibrary;
using WELRITEC.BidPriceLibrary.BusinessLogic.SourceGridBuilder;
using WELRITEC.BidPriceLibrary.FileHelper;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.PluginEvalFactorHelper;
using WELRITEC.BaseLibrary;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Views;
using SourceGrid.Cells.Virtual;
using SourceGrid.Cells.Models;
using WELRITEC.JsonHelper;
using WELRITEC.FrmMessageBox;
namespace WELRITEC.BidPrice
{
    public partial class FrmMulPriceForOffer : Form, IController
    {
        #region 基础方法

        /// <summary>
        /// 设置合计表格
        /// </summary>
        /// <param name="grid"></param>
        private Grid SetTotalGrid(SourceGridTable tableInfo, Grid grid)
        {
            // When no bid-price row has been chosen (-1), the total row is used instead; the
            // colouring step below is skipped only if totalRowIndex is also -1.
            if (bidPriceRowIndex == -1)
            {
                bidPriceRowIndex = totalRowIndex;
            }
            // Width rule applied to every column: when the grid is narrow (Width - 80 < 30, i.e.
            // under 110 pixels) each column is capped at 30; otherwise 30 becomes the minimum. For
            // example, width 100 gives 20 < 30, so MaximalWidth = 30.
            foreach (GridColumn col in grid.Columns)
            {
                if (grid.Width - 80 < 30)
                {
                    col.MaximalWidth = 30;
                }
                else
                {
                    col.MinimalWidth = 30;
                }
            }
            if (bidPriceRowIndex != -1)
            {
                // The loop length comes from the SourceGridRow metadata stored in the row's Tag,
                // not from grid.ColumnsCount, so the highlight covers the columns that metadata
                // lists.
                SourceGridRow rowInfo = grid.Rows[bidPriceRowIndex].Tag as SourceGridRow;
                //设置投标总价颜色
                for (int j = 0; j < rowInfo.SourceGridColumns.Count; j++)
                {
                    grid[bidPriceRowIndex, j].View.BackColor = SourceGridConsts.TotalPriceCellColor;
                }
            }

            // Registers this form, which implements IController, as a controller of the grid so
            // cell events on the totals grid reach this class.
            grid.Controller.AddController(this);
            return grid;
        }

        /// <summary>
        /// Point.X is used as the row index and Point.Y as the column index. The result is the same
        /// cell, given an editor, event handlers and an editable mode and colour chosen from
        /// gridTable's row metadata and the editColList and numberColList column sets.
        /// </summary>
        private SourceGrid.Cells.Cell SetMultiCell(Point cellLocation, SourceGridTable gridTable, SourceGrid.Cells.Cell cell)
        {
            bool isTitle;
            // Only row 0 can be a title row, and only when its IsTitle value converts to true;
            // rows beyond the model's row count are never titles. For example, IsTitle "True" on
            // row 0 makes a title, while the same value on row 3 is ignored.
            if (cellLocation.X >= gridTable.SourceGridRows.Count)
            {
                isTitle = false;
            }
            else
            {
                if (cellLocation.X == 0)
                {
                    isTitle = gridTable.SourceGridRows[cellLocation.X].IsTitle != null && Convert.ToBoolean(gridTable.SourceGridRows[cellLocation.X].IsTitle);
                }
                else
                {
                    isTitle = false;
                }
            }
            // A cell with no editor gets a string TextBox, so the configuration below always has
            // an editor to work on.
            if (cell.Editor == null)
            {
                cell.Editor = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            }
            // The check is an exact type comparison, so an editor of a type derived from TextBox
            // does not receive the length limit, context menu or handlers.
            if (cell.Editor.GetType() == typeof(SourceGrid.Cells.Editors.TextBox))
            {
                var editor = (SourceGrid.Cells.Editors.TextBox)cell.Editor;
                // The maximum text length comes from the system configuration, so every cell
                // edited through a TextBox shares the same limit.
                editor.Control.MaxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                editor.Control.KeyDown += Control_KeyDown;
                editor.Control.ContextMenuStrip = cmsMulGridTableEditer;
                editor.Control.MouseDown += Control_MouseDown;
                #region 是否数字
                // Numeric columns also get key filtering and enter/leave handlers; the
                // text-changed handler depends on whether CurrentCellIsRate reports the cell as a
                // rate cell.
                if (IsNumberColumn(cellLocation.Y))
                {
                    editor.KeyPress += Control_KeyPress;
                    if (CurrentCellIsRate(cellLocation.X, cellLocation.Y))
                    {
                        editor.Control.TextChanged += Rate_Control_TextChanged;
                    }
                    else
                    {
                        editor.Control.TextChanged += Control_TextChanged;
                    }
                    editor.Control.Enter += Control_Enter;
                    editor.Control.Leave += Control_Leave;
                }
                #endregion
                cell.Editor = editor;
            }
            // Editability is chosen in this order: rows past the model's row count (for example
            // rows inserted after mulTableInfo was built) are editable, rows whose BuildRowType is
            // "buildByOneselfRow" are editable in every column, other rows are editable only in
            // editColList columns outside the title row, and all remaining cells become read-only.
            if (gridTable.SourceGridRows.Count <= cellLocation.X)
            {
                ((SourceGrid.Cells.Virtual.CellVirtual)(cell)).Editor.EditableMode = SourceGrid.EditableMode.Default;
            }
            else if (gridTable.SourceGridRows[cellLocation.X].BuildRowType != null && gridTable.SourceGridRows[cellLocation.X].BuildRowType.Equals("buildByOneselfRow"))
            {
                ((SourceGrid.Cells.Virtual.CellVirtual)(cell)).Editor.EditableMode = SourceGrid.EditableMode.Default;
            }
            else if (editColList.Contains(cellLocation.Y) && !isTitle)
            {
                ((SourceGrid.Cells.Virtual.CellVirtual)(cell)).Editor.EditableMode = EditableMode.Default;
            }
            else
            {
                // Read-only title cells take the header colour and other read-only cells the
                // non-edit colour.
                if (isTitle)
                {
                    ((SourceGrid.Cells.Virtual.CellVirtual)(cell)).Editor.EditableMode = EditableMode.None;
                    ((SourceGrid.Cells.Virtual.CellVirtual)(cell)).View.BackColor = SourceGridConsts.HEADER_BACKCOLOR;
                }
                else
                {
                    ((SourceGrid.Cells.Virtual.CellVirtual)(cell)).Editor.EditableMode = EditableMode.None;
                    ((SourceGrid.Cells.Virtual.CellVirtual)(cell)).View.BackColor = SourceGridConsts.NotEditCellColor;
                }
                // This check comes after the title check, so a read-only numeric column gets the
                // fixed light tint even in the title row.
                if (IsNumberColumn(cellLocation.Y))
                {
                    ((SourceGrid.Cells.Virtual.CellVirtual)(cell)).View.BackColor = Color.FromArgb(254, 245, 236);
                }
            }
            return cell;
        }

        /// <summary>
        /// Returns true only when colIndex is the single-price column, the estimate, quote-method
        /// and price columns all exist, and the quote-method cell of this row carries a
        /// SourceGridCloumn Tag whose QuotePriceMethodCode is "02". The estimate and price columns
        /// are only checked for presence, never read.
        /// </summary>
        private bool CurrentCellIsRate(int rowIndex, int colIndex)
        {
            bool res = false;
            try
            {
                if (singlePriceColIndex != -1 && colIndex == singlePriceColIndex)
                {
                    if (proEstimateColIndex != -1 && quotePriceMethodIndex != -1 && priceColIndex != -1)
                    {
                        // Reads gridMulPrice directly rather than taking a grid argument, so the
                        // answer always concerns the main multi-price grid.
                        if (gridMulPrice[rowIndex, quotePriceMethodIndex] != null && gridMulPrice[rowIndex, quotePriceMethodIndex].Tag != null)
                        {
                            var cellModel = gridMulPrice[rowIndex, quotePriceMethodIndex].Tag as SourceGridCloumn;
                            if (cellModel != null && !string.IsNullOrEmpty(cellModel.QuotePriceMethodCode) && "02".Equals(cellModel.QuotePriceMethodCode))
                            {
                                res = true;
                            }
                        }

                    }
                }
            }
            catch (Exception e)
            {
                // Any exception, such as a row index outside the grid, is logged and treated as
                // not a rate cell.
                LogHelper.WriteLog("获取当前行数上的报价方式列是否是费率报价失败 ", e);
                res = false;
            }
            return res;
        }
        /// <summary>
        /// 表格加载设置
        /// </summary>
        /// <param name="grid"></param>
        private Grid SetMultiGrid(SourceGridTable tableInfo, Grid grid)
        {
            // Registers this form as a controller of the multi-price grid so its cell events reach
            // this class.
            grid.Controller.AddController(this);

            return grid;
        }

        /// <summary>
        /// 设置插入行的新单元格
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="columnIndex"></param>
        /// <param name="cell"></param>
        /// <returns></returns>
        private SourceGrid.Cells.Cell SetIndertRowCell(int rowIndex, int columnIndex, SourceGrid.Cells.Cell cell)
        {
            // Adapter with the (row, column, cell) shape passed to
            // SourceGridDirector.InsertRowMethod; it always configures against mulTableInfo. A row
            // at or beyond that model's row count is therefore made editable by SetMultiCell.
            return SetMultiCell(new Point(rowIndex, columnIndex), mulTableInfo, cell);
        }

        ///判定是否为数字列
        private bool IsNumberColumn(int columnIndex)
        {
            // Membership in numberColList decides which columns get numeric key filtering, the
            // numeric text-changed handlers and the read-only tint.
            return numberColList.Contains(columnIndex);
        }

        #endregion

        #region 表格方法
        private void InserRowMethod(int rowCount, bool isBuildOneselfRow)
        {
            // SetIndertRowCell is passed as the factory that configures every cell of the new row.
            SourceGridDirector.InsertRowMethod<ConductBiddingImport>(gridMulPrice, rowCount, 30, SetIndertRowCell);
            // Shifts the row-keyed calcRowsInfo entries to follow the inserted row: keys below
            // rowCount stay, others move up by one. For example, keys {1, 3, 5} with rowCount 3
            // become {1, 4, 6}. The mapping is one-to-one, so ToDictionary never meets a duplicate
            // key.
            calcRowsInfo = calcRowsInfo.Keys.ToDictionary(key => key < rowCount ? key : key + 1, key => calcRowsInfo[key]);  //keys,newkey,value

        }

        /// <summary>
        /// Builds a standalone cell showing text centred in a 12-point font, with word wrap, the
        /// given back colour and a string TextBox editor. Header cells also get a one-pixel
        /// dark-gray inset border.
        /// </summary>
        private SourceGrid.Cells.Cell CreateCell(string text, Color color, bool isHeader)
        {
            var cell = new SourceGrid.Cells.Cell();
            SourceGrid.Cells.Views.Cell view = null;
            view = new SourceGrid.Cells.Views.Cell();
            view.Font = new Font("微软雅黑", 12);
            view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
            if (isHeader) view.Border = RectangleBorder.CreateInsetBorder(1, Color.DarkGray, Color.DarkGray);



            SourceGrid.Cells.Editors.TextBox editor = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            cell.Editor = editor;
            view.WordWrap = true;
            view.BackColor = color;
            cell.View = view;
            cell.Value = text;
            return cell;
        }

        /// <summary>
        /// Scans rows bottom-up from the last row to row 1; row 0 is never examined or removed.
        /// Removing from the bottom keeps the indexes of rows not yet visited unchanged.
        /// </summary>
        private void DeleteEmptyRow(Grid grid)
        {
            bool isExistText = false;
           
            for (int i = grid.RowsCount - 1; i >= 1; i--)
            {
                // Despite its name, rowIsEmpty becomes true as soon as a cell holds non-empty
                // text. The !rowIsEmpty branch below therefore handles rows with no text at all.
                bool rowIsEmpty = false;
                for (int j = 0; j < grid.ColumnsCount; j++)
                {
                    if (grid[i, j] != null && grid[i, j].Value != null && !string.IsNullOrEmpty(grid[i, j].Value.ToString()))
                    {
                        rowIsEmpty = true;
                        // isExistText records that some row already visited (row i or a later one)
                        // had text; at row 1 it tells whether any row from 2 down held text.
                        isExistText = true;
                        break;
                    }
                }
                if (!rowIsEmpty)
                {
                    #region 至少一行
                    // Keeps at least one row: if row 1 is blank and no later row had text, row 1
                    // is kept as an editable "buildByOneselfRow" row instead of being removed. For
                    // example, with a header and three blank rows, rows 3 and 2 are removed and
                    // row 1 stays.
                    if (i == 1 && !isExistText)
                    {
                        SourceGridRow rowinfo = grid.Rows[i].Tag as SourceGridRow;
                        if (rowinfo != null)
                        {
                            rowinfo.BuildRowType = "buildByOneselfRow";
                        }
                        else
                        {
                            // Grid changes here and below go through
                            // BaseCommonHelper.ControlInvoke with this form as the target control.
                            BaseCommonHelper.ControlInvoke(this, () =>
                            {
                                grid.Rows[i].Tag = new SourceGridRow() { BuildRowType = "buildByOneselfRow" };
                            });
                        }
                        // Every column of the kept row is recoloured and made editable, matching
                        // the rule SetMultiCell applies to "buildByOneselfRow" rows.
                        for (int j = 0; j < grid.ColumnsCount; j++)
                        {
                            BaseCommonHelper.ControlInvoke(this, () =>
                            {
                                grid[i, j].View.BackColor = SourceGridConsts.EditCellColor;
                                grid[i, j].Editor.EditableMode = EditableMode.Default;
                            });
                        }
                        // This path saves and returns early, so mulTableInfo is not reassigned
                        // from grid.Tag at the end of the method.
                        SaveGridXml();
                        return;
                    }
                    #endregion
                    // The grid row and the model row at the same index are removed together so
                    // that SourceGridRows stays aligned index-for-index with the grid rows. This
                    // requires the model in grid.Tag to have a row at index i.
                    BaseCommonHelper.ControlInvoke(this, () =>
                    {
                        grid.Rows.Remove(i);
                    });
                    SourceGridTable tempTableInfo = (SourceGridTable)grid.Tag;
                    tempTableInfo.SourceGridRows.RemoveAt(i);
                }
            }
            // After the scan, mulTableInfo points at the trimmed model held in grid.Tag, so later
            // cell configuration uses the updated row count.
            mulTableInfo = (SourceGridTable)grid.Tag;
        }

        /// <summary>
        /// Sizes the gridTotal columns from the percentage widths stored in the first row of an XML
        /// table file. A missing file throws from outside the try, so the caller sees that
        /// exception; parse or index errors inside are only logged.
        /// </summary>
        private void ReSetTotalPriceSize(string filePath)
        {
            if (!File.Exists(filePath))
            {
                throw new Exception("未找到数据文件，请确认文件路径是否正确！");
            }
            try
            {
                // The file is deserialized as a SourceGridTable with "table" as its root element
                // name; an empty or row-less result is logged and the method returns without
                // resizing.
                SourceGridTable table = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(filePath, "table");
                if (table == null || table.SourceGridRows == null || table.SourceGridRows.Count == 0)
                {
                    LogHelper.WriteLog("总报价表xml数据为空");
                    return;
                }
                int columnCount = table.ColumnCount;
                string ishaveXML = false.ToString();
                // Widths are applied only when the first row lists its columns; the flag is held
                // as a bool string and converted back.
                if (table.SourceGridRows[0].SourceGridColumns != null && table.SourceGridRows[0].SourceGridColumns.Count > 0)
                {
                    ishaveXML = true.ToString();
                }
                if (Convert.ToBoolean(ishaveXML))
                {
                    // With two columns the second column takes the remainder so both fill the
                    // grid. For example, grid width 500 and first width "30%" give 500 * 30 / 100
                    // - 1 = 149, then 500 - 149 - 2 = 349. The division is integer division.
                    if (columnCount == 2)
                    {
                        int width1 = Convert.ToInt32(table.SourceGridRows[0].SourceGridColumns[0].Width.Replace("%", ""));
                        gridTotal[0, 0].Column.Width = gridTotal.Width * width1 / 100 - 1;
                        gridTotal[0, 1].Column.Width = gridTotal.Width - gridTotal[0, 0].Column.Width - 2;
                    }
                    else
                    {
                        // With any other column count each column takes its own percentage minus
                        // one pixel; columns with no cell in row 0 keep their width.
                        for (int j = 0; j < columnCount; j++)
                        {
                            if (gridTotal[0, j] == null)
                            {
                                continue;
                            }
                            int width1 = Convert.ToInt32(table.SourceGridRows[0].SourceGridColumns[j].Width.Replace("%", ""));
                            gridTotal[0, j].Column.Width = gridTotal.Width * width1 / 100 - 1;
                        }
                    }

                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("初始化表格数据出错！", ex);
            }
        }

        /// <summary>
        /// Gives panel1 the vertical space left in pnlGrid after all grid rows plus a 50-pixel
        /// margin, with a floor of 120. For example, pnlGrid 600 and ten rows of 30 give 600 - 300
        /// - 50 = 250; rows totalling 450 give 100, so 120 is used.
        /// </summary>
        private void ResetGridSize()
        {
            int height = 0;
            int rows = gridMulPrice.RowsCount;
            for (int i = 0; i < rows; i++)
            {
                height = height + gridMulPrice.Rows[i].Height;
            }
            if (pnlGrid.Height - height - 50 < 120)
            {
                panel1.Height = 120;
            }
            else
            {
                panel1.Height = pnlGrid.Height - height - 50;
            }
        }

        /// <summary>
        /// 触发单元格点击填充点击事件
        /// </summary>
        /// <param name="rowIndex"></param>
        private void FillPrice(int rowIndex)
        {

            // Opens the total-price entry dialog with unitStr. Only on OK is the returned string
            // written to column 1 of the given gridTotal row; cancelling leaves the cell
            // unchanged. The using block disposes the dialog afterwards.
            using (FrmWriteTotalPrice frm = new FrmWriteTotalPrice(unitStr, "", ""))
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    string totalPriceString = frm.TotalPriceString;
                    gridTotal[rowIndex, 1].Value = totalPriceString;
                }
            }
        }

        /// <summary>
        /// 计算行数据方法
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="rowIndex"></param>
        private void ReCalcRowPrice(Grid grid, int rowIndex, int changeCellIndex)
        {
            try
            {
                // Row 0 is skipped, so header rows are never recalculated.
                if (rowIndex < 1)
                {
                    return;
                }
                BidPriceHelper.QuotePriceMethod method = GetRowQuotePriceMethod(grid, rowIndex);
                // Only DEFALULT and RATE are handled; any other method value leaves the row
                // unchanged. Exceptions from either calculation are logged, not rethrown.
                switch (method)
                {
                    case BidPriceHelper.QuotePriceMethod.DEFALULT:
                        ReCalcRowPriceDefault(grid, rowIndex, changeCellIndex);
                        break;
                    case BidPriceHelper.QuotePriceMethod.RATE:
                        ReCalcRowPriceRate(grid, rowIndex, changeCellIndex);
                        break;
                }
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog(exp.Message, exp);
            }
        }

        /// <summary>
        /// Reads the quote method from the SourceGridCloumn Tag in column 0 and compares its code
        /// with the name of the RATE enum value. A missing tag, a missing code or any exception
        /// yields DEFALULT, and exceptions are logged.
        /// </summary>
        private BidPriceHelper.QuotePriceMethod GetRowQuotePriceMethod(Grid grid, int rowIndex)
        {
            var res = BidPriceHelper.QuotePriceMethod.DEFALULT;
            try
            {
                if (grid[rowIndex, 0] != null && grid[rowIndex, 0].Tag != null)
                {
                    var cellModel = grid[rowIndex, 0].Tag as SourceGridCloumn;
                    if (!string.IsNullOrEmpty(cellModel.QuotePriceMethodCode) && BidPriceHelper.QuotePriceMethod.RATE.ToString().Equals(cellModel.QuotePriceMethodCode))
                    {
                        res = BidPriceHelper.QuotePriceMethod.RATE;
                    }
                }
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog(exp.Message, exp);
            }
            return res;
        }

        /// <summary>
        /// 默认计算方式
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="rowIndex"></param>
        private void ReCalcRowPriceDefault(Grid grid, int rowIndex, int changeCellIndex)
        {
            try
            {
                // The calculation stops only when both the quantity and the tax-rate columns are
                // absent; if either exists, the steps below run.
                if (numberColIndex == -1 && taxRateColIndex == -1)
                {
                    return;
                }
                // These flags pass results between the three stages. isSetNoTaxSinglePrice allows
                // the no-tax amount to be derived from the no-tax unit price, isSetSinglePrice and
                // isSetPrice mark amounts already written, and changeNoTaxPrice stops the reverse
                // conversion from running after the forward one.
                bool isSetPrice = false;
                bool isSetSinglePrice = false;
                bool isSetNumber = false;
                bool changeNoTaxPrice = false;
                bool isSetNoTaxSinglePrice = false;
                #region  200列计算

                // In interactive mode the direction of the unit-price conversion depends on which
                // column was edited (changeCellIndex). In import mode no edit is known, so a
                // positive no-tax unit price takes precedence.
                if (!isImportExcel)
                {
                    if (noTaxSinglePriceColIndex != -1 && grid[rowIndex, noTaxSinglePriceColIndex] != null)
                    {
                        isSetNoTaxSinglePrice = true;
                        // The forward conversion (no-tax unit price to tax-inclusive unit price)
                        // runs only when the no-tax unit price, quantity or tax-rate column
                        // changed, and only if a tax-rate cell exists.
                        if ((changeCellIndex.Equals(noTaxSinglePriceColIndex) || changeCellIndex.Equals(numberColIndex) || changeCellIndex.Equals(taxRateColIndex)))
                        {
                            #region 税率
                            if (taxRateColIndex != -1 && grid[rowIndex, taxRateColIndex] != null)
                            {
                                double noTaxSinglePrice;
                                if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                                {
                                    // TryParse leaves 0 for text that is not a number, so blank or
                                    // invalid input is calculated as zero.
                                    double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out noTaxSinglePrice);
                                }
                                else
                                {
                                    noTaxSinglePrice = 0;
                                }


                                double taxRate;
                                if (grid[rowIndex, taxRateColIndex].Value != null)
                                {
                                    double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRate);
                                }
                                else
                                {
                                    taxRate = 0;
                                }

                                double taxRateFinal = 0;
                                // Normalises the tax rate and writes it back. Without the percent
                                // flag it is a fraction rounded to two decimals (0.1349 becomes
                                // "0.13"); with the flag it is a whole percentage (12.6 becomes
                                // "13") later divided by 100.
                                if (!isTaxRateHasPercent)
                                {
                                    string strTaxRate = taxRate.ToString("0.##");
                                    grid[rowIndex, taxRateColIndex].Value = strTaxRate;
                                    taxRateFinal = double.Parse(strTaxRate);
                                }
                                else
                                {
                                    string strTaxRate = Math.Round(taxRate).ToString();
                                    grid[rowIndex, taxRateColIndex].Value = strTaxRate;
                                    taxRateFinal = double.Parse(strTaxRate);
                                }
                                // Rounding the price through priceStrFormat and parsing it back
                                // means later arithmetic uses exactly the value displayed in the
                                // cell.
                                string strNoTaxPrice = noTaxSinglePrice.ToString(priceStrFormat);
                                grid[rowIndex, noTaxSinglePriceColIndex].Value = strNoTaxPrice;
                                double noTaxPriceDouble = double.Parse(strNoTaxPrice);
                                if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                                {
                                    if (isTaxRateHasPercent)
                                    {
                                        // Tax-inclusive unit price equals no-tax unit price times
                                        // (1 + rate). For example, 100 at 13 percent gives 100 *
                                        // 1.13 = 113.
                                        grid[rowIndex, singlePriceColIndex].Value = (noTaxPriceDouble * (1 + (taxRateFinal) / 100)).ToString(priceStrFormat);
                                    }
                                    else
                                    {
                                        grid[rowIndex, singlePriceColIndex].Value = (noTaxPriceDouble * (1 + (taxRateFinal))).ToString(priceStrFormat);
                                    }
                                }
                                // Marks that the forward conversion ran, which blocks the reverse
                                // conversion below even though a quantity or tax change also
                                // matches its condition.
                                changeNoTaxPrice = true;

                            }
                            #endregion
                        }
                    }

                    // Reverse conversion (tax-inclusive unit price to no-tax unit price). It runs
                    // when the tax-inclusive unit price was edited, or when quantity or tax
                    // changed and the forward step did not run; it also needs tax-rate and no-tax
                    // unit price columns.
                    if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null && !changeNoTaxPrice && (changeCellIndex.Equals(singlePriceColIndex) || changeCellIndex.Equals(numberColIndex) || changeCellIndex.Equals(taxRateColIndex)))
                    {
                        #region 税率
                        if (taxRateColIndex != -1 && grid[rowIndex, taxRateColIndex] != null && noTaxSinglePriceColIndex != -1)
                        {
                            double singlePrice;
                            if (grid[rowIndex, singlePriceColIndex].Value != null)
                            {
                                double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out singlePrice);
                            }
                            else
                            {
                                singlePrice = 0;
                            }


                            double taxRate;
                            if (grid[rowIndex, taxRateColIndex].Value != null)
                            {
                                double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRate);
                            }
                            else
                            {
                                taxRate = 0;
                            }

                            double taxRateFinal = 0;
                            if (!isTaxRateHasPercent)
                            {
                                string strTaxRate = taxRate.ToString("0.##");
                                grid[rowIndex, taxRateColIndex].Value = strTaxRate;
                                taxRateFinal = double.Parse(strTaxRate);
                            }
                            else
                            {
                                string strTaxRate = Math.Round(taxRate).ToString();
                                grid[rowIndex, taxRateColIndex].Value = strTaxRate;
                                taxRateFinal = double.Parse(strTaxRate);
                            }
                            string strSinglePrice = singlePrice.ToString(priceStrFormat);
                            grid[rowIndex, singlePriceColIndex].Value = strSinglePrice;
                           double  singlePriceDouble = double.Parse(strSinglePrice);
                            if (noTaxSinglePriceColIndex != -1 && grid[rowIndex, noTaxSinglePriceColIndex] != null)
                            {
                                // A zero rate copies the price unchanged instead of dividing by
                                // one.
                                if (taxRateFinal.Equals(0))
                                {
                                    grid[rowIndex, noTaxSinglePriceColIndex].Value = (singlePriceDouble).ToString(priceStrFormat);
                                }
                                else
                                {
                                    if (isTaxRateHasPercent)
                                    {
                                        // No-tax unit price equals tax-inclusive unit price
                                        // divided by (1 + rate). For example, 113 at 13 percent
                                        // gives 113 / 1.13 = 100.
                                        grid[rowIndex, noTaxSinglePriceColIndex].Value = (singlePriceDouble / (1 + (taxRateFinal) / 100)).ToString(priceStrFormat);
                                    }
                                    else
                                    {
                                        grid[rowIndex, noTaxSinglePriceColIndex].Value = (singlePriceDouble / (1 + (taxRateFinal))).ToString(priceStrFormat);
                                    }
                                }
                            }

                            // Lets the quantity stage below compute the no-tax amount from the
                            // freshly derived no-tax unit price.
                            isSetNoTaxSinglePrice = true;
                        }
                        #endregion
                    }
                }
                else
                {
                    // needSetTax stays true unless a positive no-tax unit price drives the
                    // conversion; in that case the tax-inclusive unit price is recomputed from it.
                    bool needSetTax = true;
                    #region  改变无税单价
                    if (noTaxSinglePriceColIndex != -1 && grid[rowIndex, noTaxSinglePriceColIndex] != null)
                    {
                        {
                            isSetNoTaxSinglePrice = true;
                            if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                            {
                                double noTaxSinglePriceTemp;
                                double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out noTaxSinglePriceTemp);
                                // Only a positive no-tax unit price takes precedence; zero, blank
                                // or unparsable text falls through to deriving it from the
                                // tax-inclusive unit price.
                                if (taxRateColIndex != -1 && noTaxSinglePriceTemp > 0)
                                {
                                    double noTaxSinglePrice;
                                    if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                                    {
                                        double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out noTaxSinglePrice);
                                    }
                                    else
                                    {
                                        noTaxSinglePrice = 0;
                                    }


                                    double taxRate;
                                    if (grid[rowIndex, taxRateColIndex].Value != null)
                                    {
                                        double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRate);
                                    }
                                    else
                                    {
                                        taxRate = 0;
                                    }

                                    double taxRateFinal = 0;
                                    if (!isTaxRateHasPercent)
                                    {
                                        string strTaxRate = taxRate.ToString("0.##");
                                        grid[rowIndex, taxRateColIndex].Value = strTaxRate;
                                        taxRateFinal = double.Parse(strTaxRate);
                                    }
                                    else
                                    {
                                        string strTaxRate = Math.Round(taxRate).ToString();
                                        grid[rowIndex, taxRateColIndex].Value = strTaxRate;
                                        taxRateFinal = double.Parse(strTaxRate);
                                    }
                                    string strNoTaxPrice = noTaxSinglePrice.ToString(priceStrFormat);
                                    grid[rowIndex, noTaxSinglePriceColIndex].Value = strNoTaxPrice;
                                    double noTaxPriceDouble = double.Parse(strNoTaxPrice);
                                    if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                                    {
                                        if (isTaxRateHasPercent)
                                        {
                                            grid[rowIndex, singlePriceColIndex].Value = (noTaxPriceDouble * (1 + (taxRateFinal) / 100)).ToString(priceStrFormat);
                                        }
                                        else
                                        {
                                            grid[rowIndex, singlePriceColIndex].Value = (noTaxPriceDouble * (1 + (taxRateFinal))).ToString(priceStrFormat);
                                        }
                                    }
                                    changeNoTaxPrice = true;
                                    // Skips the reverse conversion, so an imported tax-inclusive
                                    // unit price is overwritten by the value derived from the
                                    // no-tax price.
                                    needSetTax = false;
                                }
                            }


                        }
                    }
                    #endregion

                    // Fallback for import rows without a usable no-tax unit price: the no-tax unit
                    // price is derived from the tax-inclusive one with the same rules as the
                    // interactive reverse step.
                    if (needSetTax)
                    {
                        #region  改变含税单价
                        if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                        {
                            #region 税率
                            if (taxRateColIndex != -1 && grid[rowIndex, taxRateColIndex] != null && noTaxSinglePriceColIndex != -1)
                            {
                                double singlePrice;
                                if (grid[rowIndex, singlePriceColIndex].Value != null)
                                {
                                    double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out singlePrice);
                                }
                                else
                                {
                                    singlePrice = 0;
                                }


                                double taxRate;
                                if (grid[rowIndex, taxRateColIndex].Value != null)
                                {
                                    double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRate);
                                }
                                else
                                {
                                    taxRate = 0;
                                }

                                double taxRateFinal = 0;
                                if (!isTaxRateHasPercent)
                                {
                                    string strTaxRate = taxRate.ToString("0.##");
                                    grid[rowIndex, taxRateColIndex].Value = strTaxRate;
                                    taxRateFinal = double.Parse(strTaxRate);
                                }
                                else
                                {
                                    string strTaxRate = Math.Round(taxRate).ToString();
                                    grid[rowIndex, taxRateColIndex].Value = strTaxRate;
                                    taxRateFinal = double.Parse(strTaxRate);
                                }
                                string strSinglePrice = singlePrice.ToString(priceStrFormat);
                                grid[rowIndex, singlePriceColIndex].Value = strSinglePrice;
                                double singlePriceDouble = double.Parse(strSinglePrice);
                                if (noTaxSinglePriceColIndex != -1 && grid[rowIndex, noTaxSinglePriceColIndex] != null)
                                {
                                    if (taxRateFinal.Equals(0))
                                    {
                                        grid[rowIndex, noTaxSinglePriceColIndex].Value = (singlePriceDouble).ToString(priceStrFormat);
                                    }
                                    else
                                    {
                                        if (isTaxRateHasPercent)
                                        {
                                            grid[rowIndex, noTaxSinglePriceColIndex].Value = (singlePriceDouble / (1 + (taxRateFinal) / 100)).ToString(priceStrFormat);
                                        }
                                        else
                                        {
                                            grid[rowIndex, noTaxSinglePriceColIndex].Value = (singlePriceDouble / (1 + (taxRateFinal))).ToString(priceStrFormat);
                                        }
                                    }
                                }

                                isSetNoTaxSinglePrice = true;
                            }
                            #endregion
                        }
                        #endregion
                    }
                }

                #endregion

                #region  500列计算

                //数量
                if (numberColIndex != -1 && grid[rowIndex, numberColIndex] != null)
                {
                    // With a quantity column, both amounts come from unit price times quantity.
                    // For example, quantity 3 and tax-inclusive unit price 113 give 339; a blank
                    // quantity counts as 0.
                    isSetNumber = true;
                    double number;
                    if (grid[rowIndex, numberColIndex].Value != null)
                    {
                        double.TryParse(grid[rowIndex, numberColIndex].Value.ToString(), out number);
                    }
                    else
                    {
                        number = 0;
                    }

                    //无税单价
                    if (isSetNoTaxSinglePrice)
                    {

                        double noTaxSinglePrice;
                        if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                        {
                            double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out noTaxSinglePrice);
                        }
                        else
                        {
                            noTaxSinglePrice = 0;
                        }

                        string strnoTaxSinglePrice = noTaxSinglePrice.ToString(priceStrFormat);
                        grid[rowIndex, noTaxSinglePriceColIndex].Value = strnoTaxSinglePrice;
                        double noTaxSinglePriceDouble = double.Parse(strnoTaxSinglePrice);
                        if (noTaxPriceColIndex != -1 && grid[rowIndex, noTaxPriceColIndex] != null)
                        {
                            //无税金额
                            isSetPrice = true;
                            string strNoTaxPrice = (noTaxSinglePriceDouble * number).ToString(priceStrFormat);

                            grid[rowIndex, noTaxPriceColIndex].Value = strNoTaxPrice;
                        }
                    }

                    //含税单价
                    if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                    {
                        double singlePrice;
                        if (grid[rowIndex, singlePriceColIndex].Value != null)
                        {
                            double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out singlePrice);
                        }
                        else
                        {
                            singlePrice = 0;
                        }


                        string strSinglePrice = singlePrice.ToString(priceStrFormat);
                        grid[rowIndex, singlePriceColIndex].Value = strSinglePrice;
                        double singlePriceDouble = double.Parse(strSinglePrice);
                        if (priceColIndex != -1 && grid[rowIndex, priceColIndex] != null)
                        {
                            //含税金额
                            isSetSinglePrice = true;
                            grid[rowIndex, priceColIndex].Value = (singlePriceDouble * number).ToString(priceStrFormat);
                        }
                    }


                }

                #endregion



                #region  300列计算

                //含税金额
                if (!isSetSinglePrice && priceColIndex != -1)
                {
                    //无税金额
                    if (!isSetPrice && noTaxPriceColIndex != -1)
                    {
                        //税率
                        if (taxRateColIndex != -1 && grid[rowIndex, taxRateColIndex] != null)
                        {
                            double taxRate;
                            if (grid[rowIndex, taxRateColIndex].Value != null)
                            {
                                double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRate);
                            }
                            else
                            {
                                taxRate = 0;
                            }

                            double noTaxPrice;
                            if (grid[rowIndex, noTaxPriceColIndex].Value != null)
                            {
                                double.TryParse(grid[rowIndex, noTaxPriceColIndex].Value.ToString(), out noTaxPrice);
                            }
                            else
                            {
                                noTaxPrice = 0;
                            }

                            double taxRateFinal = 0;
                            if (!isTaxRateHasPercent)
                            {
                                string strTaxRate = taxRate.ToString("0.##");
                                grid[rowIndex, taxRateColIndex].Value = strTaxRate;
                                taxRateFinal = double.Parse(strTaxRate);
                            }
                            else
                            {
                                string strTaxRate = Math.Round(taxRate).ToString();
                                grid[rowIndex, taxRateColIndex].Value = strTaxRate;
                                taxRateFinal = double.Parse(strTaxRate);
                            }
                            string strNoTaxPrice = noTaxPrice.ToString(priceStrFormat);
                            grid[rowIndex, noTaxPriceColIndex].Value = strNoTaxPrice;
                            double noTaxPriceDouble = double.Parse(strNoTaxPrice);
                            if (grid[rowIndex, priceColIndex] != null)
                            {
                                if (isTaxRateHasPercent)
                                {
                                    isSetPrice = true;
                                    grid[rowIndex, priceColIndex].Value = (noTaxPriceDouble * (taxRateFinal / 100 + 1)).ToString(priceStrFormat);
                                }
                                else
                                {
                                    isSetPrice = true;
                                    grid[rowIndex, priceColIndex].Value = (noTaxPriceDouble * (taxRateFinal + 1)).ToString(priceStrFormat);
                                }
                            }
                        }

                    }

                    //税率
                    if (isSetNoTaxSinglePrice && isSetNumber && taxRateColIndex != -1 && grid[rowIndex, taxRateColIndex] != null)
                    {

                        double number;
                        if (grid[rowIndex, numberColIndex].Value != null)
                        {
                            double.TryParse(grid[rowIndex, numberColIndex].Value.ToString(), out number);
                        }
                        else
                        {
                            number = 0;
                        }



                        double taxRate;
                        if (grid[rowIndex, taxRateColIndex].Value != null)
                        {
                            double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRate);
                        }
                        else
                        {
                            taxRate = 0;
                        }

                        double noTaxSinglePrice;
                        if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                        {
                            double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out noTaxSinglePrice);
                        }
                        else
                        {
                            noTaxSinglePrice = 0;
                        }

                        double taxRateFinal = 0;
                        if (!isTaxRateHasPercent)
                        {
                            string strTaxRate = taxRate.ToString("0.##");
                            grid[rowIndex, taxRateColIndex].Value = strTaxRate;
                            taxRateFinal = double.Parse(strTaxRate);
                        }
                        else
                        {
                            string strTaxRate = Math.Round(taxRate).ToString();
                            grid[rowIndex, taxRateColIndex].Value = strTaxRate;
                            taxRateFinal = double.Parse(strTaxRate);
                        }
                        string strNoTaxPrice = noTaxSinglePrice.ToString(priceStrFormat);
                        grid[rowIndex, noTaxSinglePriceColIndex].Value = strNoTaxPrice;
                        double noTaxPriceDouble = double.Parse(strNoTaxPrice);
                        if (grid[rowIndex, priceColIndex] != null)
                        {
                            if (isTaxRateHasPercent)
                            {
                                isSetPrice = true;
                                grid[rowIndex, priceColIndex].Value = (number * noTaxPriceDouble * (taxRateFinal / 100 + 1)).ToString(priceStrFormat);
                            }
                            else
                            {
                                isSetPrice = true;
                                grid[rowIndex, priceColIndex].Value = (number * noTaxPriceDouble * (taxRateFinal + 1)).ToString(priceStrFormat);
                            }
                        }
                    }
                }
                #endregion
            }
            catch (Exception es)
            {
                // Any exception is logged and the method returns; cells already written before the
                // failure keep their new values.
                LogHelper.WriteLog(es.Message, es);
            }

        }

        #endregion
    }
}
