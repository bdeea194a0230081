/*
 * Configures the SourceGrid grids of a price-offer form and keeps each row's prices consistent as
 * cells are edited. SetMultiCell decides for each cell whether it is editable and how it is
 * colored. It also attaches key, text and focus handlers to the cell's text editor, using
 * CurrentCellIsRate to pick the handler for unit-price cells. ReCalcRowPrice reads a row's
 * quote-price method and passes the row to the default or the rate recalculation. Both
 * recalculations read and write cells through shared column-index fields, where -1 means the
 * column is absent. DeleteEmptyRow, InserRowMethod and the two resize methods keep grid rows, the
 * SourceGridTable in grid.Tag, calcRowsInfo and panel sizes in step.
 */
using Comm.Controls.VCL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SourceGrid;
using DevAge.Drawing;
using SourceGrid.Cells.Controllers;
using System.Data.SQLite;
using Aspose.Words;
using System.IO;
using WELRITEC.EditorPlugins;
using Comm.Library.Log;
using WELRITEC.BidPriceLibrary;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.MultipleBidopeningOperator;
using WELRITEC.BaseModel.BasePrice;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BidPriceLibrary.FileHelper;
using WELRITEC.BaseHelper;
using WELRITEC.BaseLibrary.SqliteHelper;
using WELRITEC.BidPrice.Common;
using WELRITEC.BidPriceLibrary.BusinessLogic.SourceGridBuilder;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseLibrary.OfficeHelper;

namespace WELRITEC.BidPrice
{
    public partial class FrmMulPriceForOffer : Form, IController
    {
        /// <summary>
        /// Prepares the total-price grid by sizing its columns, tinting the bid-price row and
        /// registering the form as a controller; tableInfo is not read.
        /// </summary>
        private Grid SetTotalGrid(SourceGridTable tableInfo, Grid grid)
        {
            // When no bid-price row has been set, the total row is used as the bid-price row; if
            // totalRowIndex is also -1, the tinting below is skipped.
            if (bidPriceRowIndex == -1)
            {
                bidPriceRowIndex = totalRowIndex;
            }
            // A grid narrower than 110 pixels (grid.Width - 80 < 30) caps every column at 30
            // pixels; a wider grid gives every column a 30-pixel minimum instead. For example,
            // width 100 gives 20, which is below 30, so the cap applies; width 400 gives 320, so
            // the minimum applies.
            foreach (GridColumn column in grid.Columns)
            {
                if (grid.Width - 80 < 30)
                {
                    column.MaximalWidth = 30;
                }
                else
                {
                    column.MinimalWidth = 30;
                }
            }
            if (bidPriceRowIndex != -1)
            {
                // The row's Tag must hold a SourceGridRow. Its column count, not
                // grid.ColumnsCount, sets how many cells get the total-price color.
                var rowInfo = grid.Rows[bidPriceRowIndex].Tag as SourceGridRow;
                for (var k = 0; k < rowInfo.SourceGridColumns.Count; k++)
                {
                    grid[bidPriceRowIndex, k].View.BackColor = SourceGridConsts.TotalPriceCellColor;
                }
            }
            // Registering the form as a controller lets its IController handlers receive this
            // grid's cell events.
            grid.Controller.AddController(this);
            return grid;
        }

        /// <summary>
        /// Builds one cell of the price-entry grid, where cellLocation.X is the row index and
        /// cellLocation.Y the column index; the result depends on gridTable's rows, editColList and
        /// numberColList.
        /// </summary>
        private SourceGrid.Cells.Cell SetMultiCell(System.Drawing.Point cellLocation, SourceGridTable gridTable, SourceGrid.Cells.Cell cell)
        {
            var isTitle = false;
            // Only row 0 can be a title row, and only when the table has at least one row and that
            // row's IsTitle converts to true.
            if (cellLocation.X < gridTable.SourceGridRows.Count && cellLocation.X == 0)
            {
                isTitle = gridTable.SourceGridRows[cellLocation.X].IsTitle != null &&
                          Convert.ToBoolean(gridTable.SourceGridRows[cellLocation.X].IsTitle);
            }
            // A cell without an editor gets a string text box, so the handler wiring below has a
            // control to attach to.
            if (cell.Editor == null)
            {
                cell.Editor = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            }
            // The exact-type comparison means any other editor type, including a TextBox subclass,
            // keeps its own settings and gets no handlers.
            if (cell.Editor.GetType() == typeof(SourceGrid.Cells.Editors.TextBox))
            {
                var textEditor = (SourceGrid.Cells.Editors.TextBox)cell.Editor;
                textEditor.Control.MaxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                textEditor.Control.KeyDown += Control_KeyDown;
                textEditor.Control.ContextMenuStrip = cmsMulGridTableEditer;
                textEditor.Control.MouseDown += Control_MouseDown;
                // Numeric columns get key-press filtering and focus handlers. A unit-price cell in
                // a row whose quote-method code is "02" gets Rate_Control_TextChanged instead of
                // Control_TextChanged.
                if (IsNumberColumn(cellLocation.Y))
                {
                    textEditor.KeyPress += Control_KeyPress;
                    if (CurrentCellIsRate(cellLocation.X, cellLocation.Y))
                    {
                        textEditor.Control.TextChanged += Rate_Control_TextChanged;
                    }
                    else
                    {
                        textEditor.Control.TextChanged += Control_TextChanged;
                    }
                    textEditor.Control.Enter += Control_Enter;
                    textEditor.Control.Leave += Control_Leave;
                }
                cell.Editor = textEditor;
            }
            // Editability is decided in this order: rows beyond the table's row list (such as
            // newly inserted rows), then rows built by the user, then non-title cells in
            // editColList. Every other cell is read-only.
            if (gridTable.SourceGridRows.Count <= cellLocation.X)
            {
                cell.Editor.EditableMode = EditableMode.DoubleClick | EditableMode.F2Key | EditableMode.AnyKey;
            }
            else if (gridTable.SourceGridRows[cellLocation.X].BuildRowType != null &&
                     gridTable.SourceGridRows[cellLocation.X].BuildRowType.Equals("buildByOneselfRow"))
            {
                cell.Editor.EditableMode = EditableMode.DoubleClick | EditableMode.F2Key | EditableMode.AnyKey;
            }
            else if (editColList.Contains(cellLocation.Y) && !isTitle)
            {
                cell.Editor.EditableMode = EditableMode.DoubleClick | EditableMode.F2Key | EditableMode.AnyKey;
            }
            else
            {
                // A read-only title cell takes the header color, and any other read-only cell
                // takes the non-edit color.
                if (isTitle)
                {
                    cell.Editor.EditableMode = EditableMode.None;
                    cell.View.BackColor = SourceGridConsts.HEADER_BACKCOLOR;
                }
                else
                {
                    cell.Editor.EditableMode = EditableMode.None;
                    cell.View.BackColor = SourceGridConsts.NotEditCellColor;
                }
                // A read-only numeric cell overrides either color with a fixed light tint, so a
                // numeric title cell also shows that tint.
                if (IsNumberColumn(cellLocation.Y))
                {
                    cell.View.BackColor = System.Drawing.Color.FromArgb(254, 245, 236);
                }
            }
            return cell;
        }

        /// <summary>
        /// 当前单元格是否为费率报价的单价列
        /// </summary>
        /// <param name="rowIndex">行索引</param>
        /// <param name="colIndex">列索引</param>
        private bool CurrentCellIsRate(int rowIndex, int colIndex)
        {
            // Returns true only when several conditions hold. colIndex must be the unit-price
            // column, and the proEstimateColIndex, quote-method and price column indexes must all
            // be known. The row's quote-method cell Tag must be a SourceGridCloumn whose code is
            // "02". Any exception is logged and treated as false.
            var isRate = false;
            try
            {
                if (singlePriceColIndex != -1 && colIndex == singlePriceColIndex)
                {
                    if (proEstimateColIndex != -1 && quotePriceMethodIndex != -1 && priceColIndex != -1 &&
                        gridMulPrice[rowIndex, quotePriceMethodIndex] != null &&
                        gridMulPrice[rowIndex, quotePriceMethodIndex].Tag != null)
                    {
                        var gridCloumn = gridMulPrice[rowIndex, quotePriceMethodIndex].Tag as SourceGridCloumn;
                        if (gridCloumn != null && !string.IsNullOrEmpty(gridCloumn.QuotePriceMethodCode) &&
                            "02".Equals(gridCloumn.QuotePriceMethodCode))
                        {
                            isRate = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取当前行数上的报价方式列是否是费率报价失败 ", ex);
                isRate = false;
            }
            return isRate;
        }

        /// <summary>
        /// Only registers the form as a controller of the grid; tableInfo is not read.
        /// </summary>
        private Grid SetMultiGrid(SourceGridTable tableInfo, Grid grid)
        {
            grid.Controller.AddController(this);
            return grid;
        }

        /// <summary>
        /// Adapts the row-and-column callback that SourceGridDirector.InsertRowMethod expects to
        /// SetMultiCell, always building against mulTableInfo.
        /// </summary>
        private SourceGrid.Cells.Cell SetIndertRowCell(int rowIndex, int columnIndex, SourceGrid.Cells.Cell cell)
        {
            return SetMultiCell(new System.Drawing.Point(rowIndex, columnIndex), mulTableInfo, cell);
        }

        /// <summary>
        /// numberColList holds the indexes of the numeric-input columns. It controls key filtering,
        /// the recalculation handlers and the read-only tint.
        /// </summary>
        private bool IsNumberColumn(int columnIndex)
        {
            return numberColList.Contains(columnIndex);
        }

        private void InserRowMethod(int rowCount, bool isBuildOneselfRow)
        {
            // Inserts a row into gridMulPrice at index rowCount, building its cells through
            // SetIndertRowCell so they follow the same editability rules as existing rows.
            SourceGridDirector.InsertRowMethod<ConductBidding>(gridMulPrice, rowCount, 30, SetIndertRowCell);
            // calcRowsInfo is keyed by row index, so after the insertion each key at or above
            // rowCount moves up by one while lower keys stay. For example, keys 1, 2 and 3 with
            // rowCount 2 become 1, 3 and 4. Because the shift keeps keys in order, the rebuilt
            // dictionary has no collisions.
            calcRowsInfo = calcRowsInfo.Keys.ToDictionary(key => key < rowCount ? key : key + 1, key => calcRowsInfo[key]);
        }

        /// <summary>
        /// Creates a standalone cell with centered, word-wrapped 12-point text, the given
        /// background color and a string text-box editor; isHeader only adds a dark-gray inset
        /// border.
        /// </summary>
        private SourceGrid.Cells.Cell CreateCell(string text, System.Drawing.Color color, bool isHeader)
        {
            var cell = new SourceGrid.Cells.Cell();
            var view = new SourceGrid.Cells.Views.Cell();
            view.Font = new System.Drawing.Font("微软雅黑", 12f);
            view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
            if (isHeader)
            {
                view.Border = RectangleBorder.CreateInsetBorder(1, System.Drawing.Color.DarkGray, System.Drawing.Color.DarkGray);
            }
            var editor = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            cell.Editor = editor;
            view.WordWrap = true;
            view.BackColor = color;
            cell.View = view;
            cell.Value = text;
            return cell;
        }

        /// <summary>
        /// Removes empty data rows from both the grid and the SourceGridTable in grid.Tag, so that
        /// row indexes in the two stay aligned; row 0 is never inspected.
        /// </summary>
        private void DeleteEmptyRow(Grid grid)
        {
            var isMoveEmptyRow = false;
            // Walking from the last row upward keeps the indexes of unvisited rows valid while
            // rows are being removed.
            for (var i = grid.RowsCount - 1; i >= 1; i--)
            {
                var isExit = false;
                for (var j = 0; j < grid.ColumnsCount; j++)
                {
                    // A row counts as filled as soon as one cell has a value with non-empty text.
                    // isMoveEmptyRow then records that a filled row exists at this index or a
                    // higher one.
                    if (grid[i, j] != null && grid[i, j].Value != null &&
                        !string.IsNullOrEmpty(grid[i, j].Value.ToString()))
                    {
                        isExit = true;
                        isMoveEmptyRow = true;
                        break;
                    }
                }

                if (!isExit)
                {
                    // When every data row is empty, row 1 is kept so the grid still has a row to
                    // type into. The row is marked as user-built, each cell is made editable with
                    // the edit color, and the grid is saved. The method then returns before
                    // mulTableInfo is reassigned.
                    if (i == 1 && !isMoveEmptyRow)
                    {
                        var rowInfo = grid.Rows[i].Tag as SourceGridRow;
                        if (rowInfo != null)
                        {
                            rowInfo.BuildRowType = "buildByOneselfRow";
                        }
                        else
                        {
                            BaseCommonHelper.ControlInvoke(this, () =>
                            {
                                grid.Rows[i].Tag = new SourceGridRow() { BuildRowType = "buildByOneselfRow" };
                            });
                        }
                        for (var y = 0; y < grid.ColumnsCount; y++)
                        {
                            BaseCommonHelper.ControlInvoke(this, () =>
                                {
                                    grid[i, y].View.BackColor = SourceGridConsts.EditCellColor;
                                    grid[i, y].Editor.EditableMode = EditableMode.DoubleClick | EditableMode.F2Key |
                                           EditableMode.AnyKey;
                                });
                        }

                        SaveGridXml();
                        return;
                    }
                    // The grid row and the table row at the same index are removed one after the
                    // other. grid.Tag must be a SourceGridTable, or the cast throws.
                    BaseCommonHelper.ControlInvoke(this, () =>
                    {
                        grid.Rows.Remove(i);
                    });
                    var sourceGridTable = (SourceGridTable)grid.Tag;
                    sourceGridTable.SourceGridRows.RemoveAt(i);
                }
            }
            // mulTableInfo is refreshed from grid.Tag so that later cell building, such as
            // SetIndertRowCell, sees the trimmed row list.
            mulTableInfo = (SourceGridTable)grid.Tag;
        }


        /// <summary>
        /// 重置表格大小
        /// </summary>
        /// <param name="filePath"></param>
        private void ReSetTotalPriceSize(string filePath)
        {
            // The missing-file exception is thrown before the try block, so it reaches the caller
            // instead of being logged.
            if (!File.Exists(filePath))
            {
                throw new Exception("未找到数据文件，请确认文件路径是否正确！");
            }
            try
            {
                // The file is read as a SourceGridTable whose root element is "table". A null or
                // row-less table is logged and leaves the column widths unchanged.
                var tableInfo = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(filePath, "table");
                if (tableInfo == null || tableInfo.SourceGridRows == null || tableInfo.SourceGridRows.Count == 0)
                {
                    LogHelper.WriteLog("总报价表xml数据为空");
                    return;
                }
                var colCount = tableInfo.ColumnCount;

                // The flag is true only when the first row has columns, because that row's Width
                // strings supply every percentage used below.
                var isParseCol = false.ToString();
                if (tableInfo.SourceGridRows[0].SourceGridColumns != null && tableInfo.SourceGridRows[0].SourceGridColumns.Count > 0)
                {
                    isParseCol = true.ToString();
                }
                if (Convert.ToBoolean(isParseCol))
                {

                    if (colCount == 2)
                    {
                        // Width strings are percentages such as "30%". The percent sign is
                        // stripped and the rest must be an integer; otherwise the conversion
                        // throws and the catch logs it.
                        var percent = Convert.ToInt32(tableInfo.SourceGridRows[0].SourceGridColumns[0].Width.Replace("%", ""));
                        // With two columns, the first gets its percentage of the grid width minus
                        // 1, and the second gets what remains minus 2. For example, width 800 and
                        // "30%" give 800 * 30 / 100 - 1 = 239 and 800 - 239 - 2 = 559. Integer
                        // division drops any fraction.
                        gridTotal[0, 0].Column.Width = gridTotal.Width * percent / 100 - 1;
                        gridTotal[0, 1].Column.Width = gridTotal.Width -
                                                                         gridTotal[0, 0].Column.Width - 2;
                    }
                    else
                    {
                        // With any other column count, each column gets its own percentage minus
                        // 1, and nothing absorbs the remainder. Columns whose row-0 cell is null
                        // are skipped. If the first row has fewer columns than ColumnCount, the
                        // lookup throws into the catch.
                        for (var i = 0; i < colCount; i++)
                        {
                            if (gridTotal[0, i] == null)
                                continue;
                            var percent = Convert.ToInt32(tableInfo.SourceGridRows[0].SourceGridColumns[i].Width.Replace("%", ""));
                            gridTotal[0, i].Column.Width = gridTotal.Width * percent / 100 - 1;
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
        /// 重置填写报价grid的表格大小
        /// </summary>
        private void ResetGridSize()
        {
            // Adds up the heights of all rows, header included, to find how much of pnlGrid the
            // grid occupies.
            var allRowH = 0;
            for (int i = 0, count = gridMulPrice.RowsCount; i < count; i++)
            {
                allRowH += gridMulPrice.Rows[i].Height;
            }
            // panel1 takes the height left under the rows minus 50, but is set to 120 when that
            // is less than 120. For example, pnlGrid 600 and rows totalling 400 give 150.
            if (pnlGrid.Height - allRowH - 50 < 120)
            {
                panel1.Height = 120;
            }
            else
            {
                panel1.Height = pnlGrid.Height - allRowH - 50;
            }

        }


        /// <summary>
        /// 填写报价
        /// </summary>
        /// <param name="rowIndex">grid行索引</param>
        private void FillPrice(int rowIndex)
        {
            // The dialog receives unitStr and two empty strings. Only an OK result replaces column
            // 1 of the given row, so cancelling leaves the cell unchanged; the using block
            // disposes the dialog.
            using (FrmWriteTotalPrice frm = new FrmWriteTotalPrice(unitStr, "", ""))
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    var total = frm.TotalPriceString;
                    gridTotal[rowIndex, 1].Value = total;
                }
            }
        }

        private void ReCalcRowPrice(Grid grid, int rowIndex, int changeCellIndex)
        {
            try
            {
                // Row 0 is the header, so indexes below 1 are ignored.
                if (rowIndex < 1)
                {
                    return;
                }
                var quotePriceMethod = GetRowQuotePriceMethod(grid, rowIndex);
                // Only the default and rate methods have a recalculation, so any other value
                // leaves the row unchanged. Exceptions from either path are logged here and not
                // rethrown.
                switch (quotePriceMethod)
                {
                    case BidPriceHelper.QuotePriceMethod.DEFALULT:
                        ReCalcRowPriceDefault(grid, rowIndex, changeCellIndex);
                        break;
                    case BidPriceHelper.QuotePriceMethod.RATE:
                        ReCalcRowPriceRate(grid, rowIndex, changeCellIndex);
                        break;
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }

        }

        /// <summary>
        /// 获取gird行的报价方式
        /// </summary>
        /// <param name="grid">报价gird</param>
        /// <param name="rowIndex">行index</param>
        private BidPriceHelper.QuotePriceMethod GetRowQuotePriceMethod(Grid grid, int rowIndex)
        {
            // The method comes from the Tag of the row's first cell. It falls back to DEFALULT
            // when the tag is missing, the code is empty, or the code differs from the enum name
            // "RATE".
            var result = BidPriceHelper.QuotePriceMethod.DEFALULT;
            try
            {
                if (grid[rowIndex, 0] != null && grid[rowIndex, 0].Tag != null)
                {
                    // A Tag of another type makes gridCloumn null; the next member access then
                    // throws, and the catch keeps DEFALULT.
                    var gridCloumn = grid[rowIndex, 0].Tag as SourceGridCloumn;
                    if (!string.IsNullOrEmpty(gridCloumn.QuotePriceMethodCode))
                    {
                        if (BidPriceHelper.QuotePriceMethod.RATE.ToString().Equals(gridCloumn.QuotePriceMethodCode))
                        {
                            result = BidPriceHelper.QuotePriceMethod.RATE;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
            return result;
        }

        /// <summary>
        /// 默认报价方式计算行的价格
        /// </summary>
        /// <param name="grid">报价grid</param>
        /// <param name="rowIndex">行索引</param>
        /// <param name="changeCellIndex">发生变化的单元格Index</param>
        private void ReCalcRowPriceDefault(Grid grid, int rowIndex, int changeCellIndex)
        {
            try
            {
                // Nothing can be derived without either a quantity column or a tax-rate column;
                // with only one of them present, the method continues.
                if (numberColIndex == -1 && taxRateColIndex == -1)
                {
                    return;
                }
                // These flags mark progress through the recalculation. isCalcPrice means the
                // tax-inclusive line total was written, and isCalcTotalPrice means the quantity
                // was processed. hasNoTaxSinglePriceCal means the pre-tax unit price drives the
                // later steps, and hasNoTaxPriceCal means the pre-tax line total was written.
                // isChangeTaxRate means the inclusive unit price was already derived.
                var isCalcPrice = false;
                var isCalcTotalPrice = false;
                var hasNoTaxSinglePriceCal = false;
                var hasNoTaxPriceCal = false;
                var isChangeTaxRate = false;
                // For typed input, the direction of calculation depends on which column changed;
                // for imported rows, it depends on which unit price holds a usable value.
                if (!isImportExcel)//输入框录入
                {
                    // The pre-tax unit price is marked as the source whenever its column exists,
                    // even when the edit was made in another column.
                    if (noTaxSinglePriceColIndex != -1 && grid[rowIndex, noTaxSinglePriceColIndex] != null)
                    {
                        hasNoTaxSinglePriceCal = true;
                        // An edit to the pre-tax unit price, the quantity or the tax rate derives
                        // the inclusive unit price forward from the pre-tax one. An edit to the
                        // inclusive unit price skips this block and takes the reverse path below.
                        if (changeCellIndex.Equals(noTaxSinglePriceColIndex) || changeCellIndex.Equals(numberColIndex) || changeCellIndex.Equals(taxRateColIndex))
                        {
                            if (taxRateColIndex != -1 && grid[rowIndex, taxRateColIndex] != null)
                            {
                                double noTaxSinglePriceValue = 0;
                                if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                                {
                                    double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out noTaxSinglePriceValue);
                                }
                                double taxRatedouble = 0;
                                if (grid[rowIndex, taxRateColIndex].Value != null)
                                {
                                    double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRatedouble);
                                }
                                var taxRate = 0.00;
                                // The tax rate is normalized and written back, and unparsable text
                                // becomes 0. Without the percent form it keeps at most two
                                // decimals ("0.##"), so 0.1349 becomes "0.13". With the percent
                                // form it is rounded to a whole number, so 13.6 becomes "14".
                                // Math.Round uses banker's rounding by default, so 12.5 becomes
                                // "12".
                                if (!isTaxRateHasPercent)
                                {
                                    var newTac = taxRatedouble.ToString("0.##");
                                    grid[rowIndex, taxRateColIndex].Value = newTac;
                                    taxRate = double.Parse(newTac);
                                }
                                else
                                {
                                    var newTac = Math.Round(taxRatedouble).ToString();
                                    grid[rowIndex, taxRateColIndex].Value = newTac;
                                    taxRate = double.Parse(newTac);
                                }
                                // The pre-tax unit price is rewritten in priceStrFormat and parsed
                                // back, so the calculation uses the value as displayed.
                                var noTaxSinglePriceStr = noTaxSinglePriceValue.ToString(priceStrFormat);
                                grid[rowIndex, noTaxSinglePriceColIndex].Value = noTaxSinglePriceStr;
                                var noTaxSinglePrice = double.Parse(noTaxSinglePriceStr);
                                
                                if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                                {
                                    
                                    // The inclusive price is the pre-tax price times (1 + rate /
                                    // 100) in percent form, or times (1 + rate) otherwise. For
                                    // example, 100 at 13 gives 113, and 100 at 0.13 also gives
                                    // 113.
                                    if (isTaxRateHasPercent)
                                    {
                                        grid[rowIndex, singlePriceColIndex].Value = (noTaxSinglePrice * (1 + taxRate / 100)).ToString(priceStrFormat);
                                    }
                                    else
                                    {
                                        grid[rowIndex, singlePriceColIndex].Value = (noTaxSinglePrice * (1 + taxRate)).ToString(priceStrFormat);
                                    }
                                }
                                // Setting this flag blocks the reverse derivation below, so the
                                // value just written is not recomputed from itself.
                                isChangeTaxRate = true;
                            }
                        }
                    }

                    if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null && !isChangeTaxRate)
                    {
                        // The reverse path needs the tax-rate column and a known pre-tax
                        // unit-price index, and it divides the tax back out. For example, 113 at
                        // 13 percent gives 113 / 1.13 = 100.
                        if (changeCellIndex.Equals(singlePriceColIndex) || changeCellIndex.Equals(numberColIndex) || changeCellIndex.Equals(taxRateColIndex))
                        {
                            if (taxRateColIndex != -1 && grid[rowIndex, taxRateColIndex] != null && noTaxSinglePriceColIndex != -1)
                            {
                                double singlePriceValue = 0;
                                if (grid[rowIndex, singlePriceColIndex].Value != null)
                                {
                                    double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out singlePriceValue);
                                }
                                double taxRatedouble = 0;
                                if (grid[rowIndex, taxRateColIndex].Value != null)
                                {
                                    double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRatedouble);
                                }
                                var taxRate = 0.00;
                                if (!isTaxRateHasPercent)
                                {
                                    var newTac = taxRatedouble.ToString("0.##");
                                    grid[rowIndex, taxRateColIndex].Value = newTac;
                                    taxRate = double.Parse(newTac);
                                }
                                else
                                {
                                    var newTac = Math.Round(taxRatedouble).ToString();
                                    grid[rowIndex, taxRateColIndex].Value = newTac;
                                    taxRate = double.Parse(newTac);
                                }
                                var totalPriceStr = singlePriceValue.ToString(priceStrFormat);
                                grid[rowIndex, singlePriceColIndex].Value = totalPriceStr;
                                var totalPrice = double.Parse(totalPriceStr);


                                if (noTaxSinglePriceColIndex != -1 && grid[rowIndex, noTaxSinglePriceColIndex] != null)
                                {
                                    // A zero rate copies the inclusive price directly instead of
                                    // dividing by 1.
                                    if (taxRate.Equals(0))
                                    {
                                        grid[rowIndex, noTaxSinglePriceColIndex].Value =
                                            totalPrice.ToString(priceStrFormat);
                                    }
                                    else
                                    {
                                        if (isTaxRateHasPercent)
                                        {
                                            grid[rowIndex, noTaxSinglePriceColIndex].Value =
                                           (totalPrice / (1 + taxRate / 100)).ToString(priceStrFormat);
                                        }
                                        else
                                        {
                                            grid[rowIndex, noTaxSinglePriceColIndex].Value =
                                                (totalPrice / (1 + taxRate)).ToString(priceStrFormat);
                                        }
                                    }
                                }
                                // From here on, the pre-tax unit price just derived feeds the line
                                // totals.
                                hasNoTaxSinglePriceCal = true;
                            }
                        }
                    }
                }
                else
                {
                    // isChaojia stays true unless the pre-tax unit price is positive. When it is
                    // positive, the inclusive price is derived from it; otherwise the inclusive
                    // price is treated as the source.
                    var isChaojia = true;
                    if (noTaxSinglePriceColIndex != -1 && grid[rowIndex, noTaxSinglePriceColIndex] != null)
                    {

                        // The flag is set as soon as the column exists, before its value is
                        // checked, so an empty or zero pre-tax price still drives the totals
                        // below.
                        hasNoTaxSinglePriceCal = true;
                        if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                        {
                            var noTaxSinglePriceValue = 0.00;
                            double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out noTaxSinglePriceValue);
                            // Zero, negative and unparsable values fall through to deriving the
                            // pre-tax price from the inclusive price.
                            if (taxRateColIndex != -1 && noTaxSinglePriceValue > 0)
                            {
                                double noTaxSingleValue = 0;
                                if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                                {
                                    double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out noTaxSingleValue);
                                }
                                double taxRatedouble = 0;
                                if (grid[rowIndex, taxRateColIndex].Value != null)
                                {
                                    double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRatedouble);
                                }
                                var taxRate = 0.00;
                                if (!isTaxRateHasPercent)
                                {
                                    var newTac = taxRatedouble.ToString("0.##");
                                    grid[rowIndex, taxRateColIndex].Value = newTac;
                                    taxRate = double.Parse(newTac);
                                }
                                else
                                {
                                    var newTac = Math.Round(taxRatedouble).ToString();
                                    grid[rowIndex, taxRateColIndex].Value = newTac;
                                    taxRate = double.Parse(newTac);
                                }
                                var noTaxSinglePriceStr = noTaxSingleValue.ToString(priceStrFormat);
                                grid[rowIndex, noTaxSinglePriceColIndex].Value = noTaxSinglePriceStr;
                                var noTaxSinglePrice = double.Parse(noTaxSinglePriceStr);
                                if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                                {
                                    if (isTaxRateHasPercent)
                                    {
                                        grid[rowIndex, singlePriceColIndex].Value = (noTaxSinglePrice * (1 + taxRate / 100)).ToString(priceStrFormat);
                                    }
                                    else
                                    {
                                        grid[rowIndex, singlePriceColIndex].Value = (noTaxSinglePrice * (1 + taxRate)).ToString(priceStrFormat);
                                    }
                                    
                                }
                                isChangeTaxRate = true;
                                isChaojia = false;
                            }
                        }
                    }
                    if (isChaojia)
                    {
                        if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                        {
                            if (taxRateColIndex != -1 && grid[rowIndex, taxRateColIndex] != null && noTaxSinglePriceColIndex != -1)
                            {
                                double singlePriceValue = 0;
                                if (grid[rowIndex, singlePriceColIndex].Value != null)
                                {
                                    double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out singlePriceValue);
                                }
                                double taxRatedouble = 0;
                                if (grid[rowIndex, taxRateColIndex].Value != null)
                                {
                                    double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRatedouble);
                                }
                                var taxRate = 0.00;
                                if (!isTaxRateHasPercent)
                                {
                                    var newTac = taxRatedouble.ToString("0.##");
                                    grid[rowIndex, taxRateColIndex].Value = newTac;
                                    taxRate = double.Parse(newTac);
                                }
                                else
                                {
                                    var newTac = Math.Round(taxRatedouble).ToString();
                                    grid[rowIndex, taxRateColIndex].Value = newTac;
                                    taxRate = double.Parse(newTac);
                                }
                                var totalPriceStr = singlePriceValue.ToString(priceStrFormat);
                                grid[rowIndex, singlePriceColIndex].Value = totalPriceStr;
                                var totalPrice = double.Parse(totalPriceStr);

                                if (noTaxSinglePriceColIndex != -1 && grid[rowIndex, noTaxSinglePriceColIndex] != null)
                                {
                                    if (taxRate.Equals(0))
                                    {
                                        grid[rowIndex, noTaxSinglePriceColIndex].Value =
                                            totalPrice.ToString(priceStrFormat);
                                    }
                                    else
                                    {
                                        if (isTaxRateHasPercent)
                                        {
                                            grid[rowIndex, noTaxSinglePriceColIndex].Value =
                                           (totalPrice / (1 + taxRate / 100)).ToString(priceStrFormat);
                                        }
                                        else
                                        {
                                            grid[rowIndex, noTaxSinglePriceColIndex].Value =
                                           (totalPrice / (1 + taxRate)).ToString(priceStrFormat);
                                        }
                                       
                                    }
                                }
                                hasNoTaxSinglePriceCal = true;
                            }
                        }
                    }
                }
                // Line totals require the quantity column. An empty or unparsable quantity counts
                // as 0, which makes both totals 0.
                if (numberColIndex != -1 && grid[rowIndex, numberColIndex] != null)
                {
                    isCalcTotalPrice = true;
                    double numberValue = 0;
                    if (grid[rowIndex, numberColIndex].Value != null)
                    {
                        double.TryParse(grid[rowIndex, numberColIndex].Value.ToString(), out numberValue);
                    }
                    // The pre-tax line total is the rounded pre-tax unit price times the quantity,
                    // for example 100 * 3 = 300. The unit price is rewritten in priceStrFormat
                    // first, so the product uses the displayed value.
                    if (hasNoTaxSinglePriceCal)
                    {
                        double singlePriceGridValue = 0;
                        if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                        {
                            double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out singlePriceGridValue);
                        }
                        var singlevalueStr = singlePriceGridValue.ToString(priceStrFormat);
                        grid[rowIndex, noTaxSinglePriceColIndex].Value = singlevalueStr;
                        var singlePrice = double.Parse(singlevalueStr);
                        if (noTaxPriceColIndex != -1 && grid[rowIndex, noTaxPriceColIndex] != null)
                        {
                            hasNoTaxPriceCal = true;
                            var calcNoTaxTotalPrice = (singlePrice * numberValue).ToString(priceStrFormat);
                            grid[rowIndex, noTaxPriceColIndex].Value = calcNoTaxTotalPrice;
                        }
                    }

                    // The inclusive line total is the rounded inclusive unit price times the
                    // quantity, for example 113 * 3 = 339. Writing it sets isCalcPrice, which ends
                    // the method at the check below.
                    if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                    {
                        double singlePriceGridValue = 0;
                        if (grid[rowIndex, singlePriceColIndex].Value != null)
                        {
                            double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out singlePriceGridValue);
                        }
                        var singlevalueStr = singlePriceGridValue.ToString(priceStrFormat);
                        grid[rowIndex, singlePriceColIndex].Value = singlevalueStr;
                        var singlePrice = double.Parse(singlevalueStr);
                        if (priceColIndex != -1 && grid[rowIndex, priceColIndex] != null)
                        {
                            isCalcPrice = true;
                            var calcTax = (singlePrice * numberValue).ToString(priceStrFormat);
                            grid[rowIndex, priceColIndex].Value = calcTax;
                        }
                    }

                }




                // The fallbacks below run only when the inclusive line total is still unwritten
                // and its column exists, for example when the row has no inclusive unit-price
                // column.
                if (isCalcPrice || priceColIndex == -1)
                {
                    return;
                }
                // First fallback: if no pre-tax line total was computed here, the value already in
                // that cell is taken as given and the tax is applied, so 300 at 13 percent gives
                // 339.
                if (!hasNoTaxPriceCal && noTaxPriceColIndex != -1)
                {
                    if (taxRateColIndex != -1 && grid[rowIndex, taxRateColIndex] != null)
                    {
                        var taxRateValue = 0.00;
                        if (grid[rowIndex, taxRateColIndex].Value != null)
                        {
                            double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRateValue);
                        }
                        var noTexTotalPrice = 0.00;
                        if (grid[rowIndex, noTaxPriceColIndex].Value != null)
                        {
                            double.TryParse(grid[rowIndex, noTaxPriceColIndex].Value.ToString(), out noTexTotalPrice);
                        }


                        var taxRate1 = 0.00;
                        if (!isTaxRateHasPercent)
                        {
                            var newtac1 = taxRateValue.ToString("0.##");
                            grid[rowIndex, taxRateColIndex].Value = newtac1;
                            taxRate1 = double.Parse(newtac1);
                        }
                        else
                        {
                            var newtac1 = Math.Round(taxRateValue).ToString();
                            grid[rowIndex, taxRateColIndex].Value = newtac1;
                            taxRate1 = double.Parse(newtac1);
                        }

                        var noTexTotalPriceStr = noTexTotalPrice.ToString(priceStrFormat);
                        grid[rowIndex, noTaxPriceColIndex].Value = noTexTotalPriceStr;
                        var noTexTotal = double.Parse(noTexTotalPriceStr);

                        if (grid[rowIndex, priceColIndex] != null)
                        {
                            if (isTaxRateHasPercent)
                            {
                                isCalcPrice = true;
                                grid[rowIndex, priceColIndex].Value = (noTexTotal * ((taxRate1 / 100) + 1)).ToString(priceStrFormat);
                            }
                            else
                            {
                                isCalcPrice = true;
                                grid[rowIndex, priceColIndex].Value = (noTexTotal * (taxRate1 + 1)).ToString(priceStrFormat);
                            }
                        }
                    }
                }

                // Second fallback: quantity times pre-tax unit price times (1 + rate), for example
                // 3 * 100 * 1.13 = 339. This block is not gated on isCalcPrice, so when it applies
                // its result replaces the first fallback's value.
                if (hasNoTaxSinglePriceCal && isCalcTotalPrice && taxRateColIndex != -1 && grid[rowIndex, taxRateColIndex] != null)
                {
                    double number = 0;
                    if (grid[rowIndex, numberColIndex].Value != null)
                    {
                        double.TryParse(grid[rowIndex, numberColIndex].Value.ToString(), out number);
                    }
                    var taxRateValue = 0.00;
                    if (grid[rowIndex, taxRateColIndex].Value != null)
                    {
                        double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRateValue);
                    }
                    var singlePriceNoTax = 0.00;
                    if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                    {
                        double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out singlePriceNoTax);
                    }

                    var taxRate1 = 0.00;
                    if (!isTaxRateHasPercent)
                    {
                        var newtac1 = taxRateValue.ToString("0.##");
                        grid[rowIndex, taxRateColIndex].Value = newtac1;
                        taxRate1 = double.Parse(newtac1);
                    }
                    else
                    {
                        var newtac1 = Math.Round(taxRateValue).ToString();
                        grid[rowIndex, taxRateColIndex].Value = newtac1;
                        taxRate1 = double.Parse(newtac1);
                    }

                    var singleNoTax1 = singlePriceNoTax.ToString(priceStrFormat);
                    grid[rowIndex, noTaxSinglePriceColIndex].Value = singleNoTax1;
                    var noTax1 = double.Parse(singleNoTax1);

                    if (grid[rowIndex, priceColIndex] != null)
                    {
                        if (isTaxRateHasPercent)
                        {
                            isCalcPrice = true;
                            grid[rowIndex, priceColIndex].Value = (number * noTax1 * ((taxRate1 / 100) + 1)).ToString(priceStrFormat);
                        }
                        else
                        {
                            isCalcPrice = true;
                            grid[rowIndex, priceColIndex].Value = (number * noTax1 * (taxRate1 + 1)).ToString(priceStrFormat);
                        }
                       
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }
    }
}
