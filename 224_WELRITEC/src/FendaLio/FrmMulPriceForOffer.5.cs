/*
 * Partial form code for the multi-item price list. It checks imported Excel sheets against the
 * grid, limits pasted and typed cell input, and reads currency settings. It also acts as the
 * SourceGrid controller for the form's grids, loads and builds the grids from XML files, and saves
 * them through a PDF creation dialog. LoadData must run before InitForm, because it fills the file
 * paths and deserialized objects that InitForm reads. CheckImportFile sets the shared
 * startRowIndex that CheckImportFileRowData then reads. The isLoading and isCalc flags stop
 * value-change events from recalculating while the grids are being built or recalculated.
 */
using System;
using System.Windows.Forms;
using SourceGrid;
using System.Collections.Generic;
using WELRITEC.FendaLio.ChildForm;
using System.Drawing;
using WELRITEC.FendaLio.Common;
using WELRITEC.BaseLibrary.Table;
using WELRITEC.BaseLibrary.ImportExportExcel;
using WELRITEC.BaseLibrary.Bid;
using System.Linq;
using WELRITEC.BaseLibrary;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Controllers;
using CashFlowGraphForm;
using WELRITEC.BidPriceLibrary;
using WELRITEC.BidPriceLibrary.Utils;
using System.Configuration;
using WELRITEC.BidPriceLibrary.FileHelper;
using Comm.Library.XML;
using Comm.Library.Log;
using WELRITEC.PriceModels;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.FrmMessageBox;
using WELRITEC.BidPriceLibrary.Enums;
using WELRITEC.FormBase.Common;
using System.IO;
using WELRITEC.PriceModels.Model;
using NPOI.SS.UserModel;
using WELRITEC.BaseLibrary.Notice;
using System.Text.RegularExpressions;
using Comm.Library;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BaseModel.Enum;
using WELRITEC.BaseLibrary.Controls;
using WELRITEC.BaseLibrary.OfficeHelper.Excel;
using Word = WELRITEC.BaseLibrary.OfficeHelper.DocProcess.WordManager;
using Excel = WELRITEC.BaseLibrary.OfficeHelper.ExcelEppLus.ExcelEppLusOperatorManager;
using WELRITEC.BidPriceLibrary.BusinessLogic.SourceGridBuilder;
using WELRITEC.BidPriceLibrary.BusinessLogics.SourceGridBuilder;
using WELRITEC.BidPriceLibrary.BusinessLogics.DataProvider;
using WELRITEC.BidPriceLibrary.DAC.Provider;
using WELRITEC.FendaLio.ChildrenForm;
using WELRITEC.BidPriceLibrary.BusinessLogics.PdfGenerators;
using WELRITEC.BidPriceLibrary.BusinessLogics.XCExtensions;
using WELRITEC.BidPriceLibrary.Enums.Enums;
using WELRITEC.BidPriceLibrary.FileHelper.SourceGridFileHandlers;
using WELRITEC.BidPriceLibrary.DAC;
using WELRITEC.EvaluationFactorsModels;
using WELRITEC.FendaLio.Forms.Class;
using WELRITEC.PluginEvalFactorHelper;
using Comm.Controls;

namespace WELRITEC.FendaLio
{	
    public partial class FrmMulPriceForOffer : Form, IController
    {
        /// <summary>
        /// 检查导入的文件是否正确
        /// </summary>
        /// <param name="priceSheet"></param>
        /// <returns></returns>
        private bool CheckImportFile(ISheet priceSheet)
        {
            // isSuccess turns false when any header cell differs from the grid. isHaveItem records
            // whether a header row was found at all, and without one the result is false.
            bool isSuccess = true;
            bool isHaveItem = false;
            int rowIndex = priceSheet.FirstRowNum;  //Excel导入行 第一行

            // The header row must have exactly as many cells as there are visible columns. This
            // stays 0 when visibleColList is null.
            int colMaxIndex = 0;  //从Excel 列的最大列大标
            if (visibleColList != null)
            {
                colMaxIndex = visibleColList.Count;
            }

            try
            {
                //逐行读出Excel中的数据
                int k = visibleColList[0];   //获取xml文件中使用的第一列

                // The sheet's header row is found by matching its first cell against the row-0
                // caption of the first visible grid column. The sheet is expected to start at its
                // column 0 with the visible columns only.
                string flag = gridMulPrice[0, k].Value.ToString();
                foreach (IRow rows in priceSheet)
                {
                    if (rows != null)
                    {
                        if (rows.GetCell(0) != null)
                        {
                            if (flag == rows.GetCell(0).ToString().Trim())
                            {
                                isHaveItem = true;
                                // Data rows start right after the header. The loop keeps scanning
                                // after a match, so if several rows match, the last one sets
                                // startRowIndex. A mismatch found at any of them still leaves
                                // isSuccess false.
                                startRowIndex = rows.RowNum + 1;

                                // For example, with 5 visible columns, a header row holding 5
                                // cells is compared further and a row holding 6 is rejected at
                                // once.
                                if (colMaxIndex != rows.Cells.Count)
                                {
                                    return false;
                                }

                                // Sheet column j is compared with grid column visibleColList[j].
                                // With visibleColList {1,3,4}, sheet column 0 is checked against
                                // grid column 1, sheet column 1 against 3, and sheet column 2
                                // against 4.
                                for (int j = 0; j < visibleColList.Count; j++)
                                {
                                    int col = visibleColList[j];

                                    //比较列
                                    if (rows.GetCell(j) != null)
                                    {
                                        // Only the inner column loop is left on a mismatch; the
                                        // row scan goes on.
                                        if (gridMulPrice[0, col].Value.ToString().Trim() != rows.GetCell(j).ToString().Trim())
                                        {
                                            isSuccess = false;
                                            break;
                                        }

                                    }

                                }
                            }
                        }
                    }
                    rowIndex = rowIndex + 1;
                }
            }
            catch (Exception err)
            {
                // The full exception is logged, and the caller receives a new exception that
                // carries only its message.
                LogHelper.WriteLog(err.ToString());
                throw new Exception(err.Message);
            }
            // A sheet with matching captions but no row recognised as the header still fails here.
            if (isHaveItem)
                return isSuccess;


            else
                return false;
        }

        /// <summary>
        /// 检查部分数据是否符合规则
        /// </summary>
        /// <param name="priceSheet"></param>
        /// <returns></returns>
        private bool CheckImportFileRowData(ProcessStatus process, ISheet priceSheet, List<int> systemRowList, out string message)
        {
            message = "";
            bool isSuccess = true;

            try
            {
                // Progress is reported through process while the check runs. The message boxes
                // below are raised through ControlInvoke instead of being called directly.
                process.Message = "正在校验行数...";
                process.Percentage = 0;

                // Available data rows are LastRowNum + 1 - startRowIndex. With LastRowNum 10 and
                // startRowIndex 3 that gives 8 rows (3 to 10), so 9 expected grid rows fail here.
                // message stays empty on this path.
                if (systemRowList.Count > priceSheet.LastRowNum + 1 - startRowIndex)
                {
                    this.ControlInvoke(new MethodInvoker(() => FrmMessage.ShowModal("导入的数据行数少于招标规定的行数")));

                    return false;
                }

                // systemRowList maps the i-th data row of the sheet, read consecutively from
                // startRowIndex, to a grid row index.
                for (int i = 0; i < systemRowList.Count; i++)
                {
                    process.Message = string.Format("正在校验数据,共{0}条数据,当前正在导入第{1}条,剩余{2}条", systemRowList.Count, i + 1, systemRowList.Count - i);
                    // The percentage is computed as a double. With 4 rows, i = 0 gives 25.0 and i
                    // = 3 gives 100.0.
                    process.Percentage = ((i + 1) * 100 / (systemRowList.Count * 1.0));

                    IRow importRow = priceSheet.GetRow(startRowIndex + i);

                    // A missing sheet row is skipped and does not count as a difference.
                    if (importRow == null)
                    {
                        continue;
                    }

                    int gridrowIndex = systemRowList[i];
                    for (int j = 0; j < visibleColList.Count; j++)
                    {
                        int col = visibleColList[j];

                        // Only in the first visible column, a non-empty grid cell spanning more
                        // than one column is not compared.
                        if (j == 0 && gridMulPrice[gridrowIndex, col] != null && gridMulPrice[gridrowIndex, col].Value != null)
                        {
                            if (gridMulPrice[gridrowIndex, col].Range.ColumnsCount > 1)
                            {
                                continue;
                            }
                        }


                        //如果是被设置为可编辑的列则跳过不检查
                        if (editColList.Contains(col))
                        {
                            continue;
                        }



                        // Empty grid cells are not compared, and a missing sheet cell counts as an
                        // empty string. The first difference ends the check.
                        if (gridMulPrice[gridrowIndex, col].Value != null
                            && gridMulPrice[gridrowIndex, col].Value.ToString().Trim() != (importRow.GetCell(j)?.ToString().Trim() ?? ""))
                        {
                            // The reported row is the grid row index, not the sheet row. The
                            // column is the 1-based sheet column.
                            this.ControlInvoke(new MethodInvoker(() => FrmMessage.ShowModal(string.Format("导入第{0}行第{1}列中的数据与招标文件规定不符", gridrowIndex, j + 1))));

                            return false;
                        }
                    }

                    if (!isSuccess)
                    {
                        break;
                    }
                }
            }
            catch (Exception err)
            {
                LogHelper.WriteLog(err.ToString());
                throw new Exception(err.Message);
            }
            return isSuccess;
        }

        /// <summary>
        /// 检查导入的文件是否符合要求
        /// </summary>
        /// <param name="priceSheet"></param>
        /// <param name="message">说明导入文件错误原因</param>
        /// <returns></returns>
        private bool CheckImportEditorLength(ISheet priceSheet, out string message)
        {
            // This method uses its own local startRowIndex, which hides the field. It treats the
            // sheet's first row as the header and checks every row after it.
            message = "";
            //最大单元格长度
            var maxCellLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
            //轮询每行，看每列是否达到指定长度
            var startRowIndex = priceSheet.FirstRowNum + 1;
            // GetRow returns null for rows the sheet does not hold, and those are skipped.
            for (int i = startRowIndex; i <= priceSheet.LastRowNum; i++)
            {
                IRow row = priceSheet.GetRow(i);
                if (row == null)
                {
                    continue;
                }
                // In NPOI, LastCellNum is one past the last cell index, so this covers every cell
                // the row holds. Null cells are skipped.
                for (int j = 0; j < row.LastCellNum; j++)
                {
                    ICell cell = row.GetCell(j);
                    // Length is measured on the cell's string form. With a limit of 200, a
                    // 201-character cell fails.
                    if (cell != null && cell.ToString().Length > maxCellLength)
                    {
                        // Checking stops at the first over-long cell. The message gives the
                        // zero-based sheet row index and a 1-based column.
                        message = $"导入数据的 第{i}行{j + 1}列 数据超过最大长度限制{maxCellLength}个字符";
                        return false;
                    };
                }
            }
            return true;
        }

        /// <summary>
        /// 粘贴时检查内容长度及格式
        /// </summary>
        /// <param name="grid"></param>
        private void CheckCopyLength(Grid grid)
        {
            RangeRegion region = grid.Selection.GetSelectionRegion();
            if (region != null)
            {
                // Only the first selected range is used. A selection starting on header row 0 is
                // moved to row 1, so a paste never targets the header.
                int row = region.m_RangeCollection[0].Start.Row == 0 ? 1 : region.m_RangeCollection[0].Start.Row;
                int column = region.m_RangeCollection[0].Start.Column;
                // The whole clipboard text is treated as one cell value and is not split into rows
                // or columns.
                string text = Clipboard.GetText();
                if (!string.IsNullOrEmpty(text))
                {
                    if (grid[row, column] != null)
                    {
                        int maxCellLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                        // The cell's editor must be a SourceGrid TextBox editor; the cast throws
                        // otherwise.
                        SourceGrid.Cells.Editors.TextBox editor = (SourceGrid.Cells.Editors.TextBox)grid[row, column].Editor;
                        int selectionLength = editor.Control.SelectionLength;
                        string currentText = editor.Control.Text;
                        // Selected text is replaced, so the resulting length is pasted + current -
                        // selected. With a limit of 10, current text "12345" and 2 characters
                        // selected, pasting 6 gives 9 and passes, while pasting 8 gives 11 and is
                        // refused. On refusal the cell value is set back to the editor's current
                        // text.
                        if (text.Length + currentText.Length - selectionLength > maxCellLength)
                        {
                            grid[row, column].Value = currentText;
                            FrmMessage.ShowModal(string.Format("您录入的长度已超过最大长度，最大长度为{0}", maxCellLength));
                            return;
                        }

                        // The numeric rules apply only to the price grid and to columns
                        // IsNumberColumn accepts. The whole text must parse as a double, so "12.5"
                        // passes and "12.5元" is refused.
                        if (grid.Name == gridMulPrice.Name && IsNumberColumn(column))
                        {
                            double number;
                            if (!double.TryParse(text, out number))
                            {
                                FrmMessage.ShowModal("只能粘贴数字");
                                return;
                            }

                            // CheckRateValue decides the rate rule for this cell with the pasted
                            // text. A refusal leaves the cell unchanged.
                            if (!CheckRateValue(row, column, text))
                            {
                                FrmMessage.ShowModal("费率报价时，此单元格的值不能大于100！");
                                return;
                            }
                        }

                        // Focus leaves the grid first, then the whole clipboard text becomes the
                        // cell value.
                        lblName.Focus();
                        grid[row, column].Value = text;
                    }
                }
            }
        }

        /// <summary>
        /// 获取报价项对应的币种信息
        /// </summary>
        /// <param name="pItem"></param>
        /// <returns></returns>
        private MoneyProptyList GetMoneyProp(WELRITEC.PriceModels.PriceItem pItem)
        {
            string moneyAppConfig;
            // Only the first value configured under this key is used. When the key is absent, a
            // single built-in currency entry is used instead.
            string[] configValues = ConfigurationManager.AppSettings.GetValues("gxebdprice_bidCurrency");
            if (configValues != null && configValues.Length != 0)
            {
                moneyAppConfig = configValues[0];
            }
            else
            {
                moneyAppConfig = "CNY|人民币|元";
            }

            List<MoneyProptyList> moneyProps = GetMoneyProps(moneyAppConfig);
            // Matching is by exact currency name. List.Find returns the type's default value (null
            // for a class) when no entry matches.
            return moneyProps.Find(c => c.CurrencyName.Equals(pItem.CurrencyName.Value));
        }

        /// <summary>
        /// 解析币种配置
        /// </summary>
        /// <param name="moneyAppConfig"></param>
        /// <returns></returns>
        private List<MoneyProptyList> GetMoneyProps(string moneyAppConfig)
        {
            List<MoneyProptyList> moneyProps = new List<MoneyProptyList>();
            try
            {
                // The setting lists entries separated by commas, each written as code|name|unit,
                // as in the fallback entry "CNY|人民币|元".
                string[] currencies = moneyAppConfig.Split(',');
                for (int i = 0; i < currencies.Length; i++)
                {
                    string[] parts = currencies[i].Split('|');
                    // An entry with fewer than three parts throws inside the try. Entries parsed
                    // before it stay in the list, and later ones are dropped.
                    moneyProps.Add(new MoneyProptyList
                    {
                        CurrencyCode = parts[0],
                        CurrencyName = parts[1],
                        Unit = parts[2]
                    });
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常：", ex);
            }
            // Returns an empty or partial list rather than failing when the setting is malformed.
            return moneyProps;
        }

        /// <summary>
        /// 导入Excel时的单元格校验
        /// </summary>
        /// <param name="keyValues"></param>
        /// <param name="method"></param>
        /// <returns></returns>
        private bool ImportCheck(Dictionary<object, object> keyValues, string method)
        {
            try
            {
                // With no data or no check name, the cell counts as valid.
                if (keyValues == null || string.IsNullOrEmpty(method))
                {
                    return true;
                }

                int cellX = 0;
                int cellY = 0;
                string newValue = "";
                if (keyValues.ContainsKey("cellX"))
                {
                    // When "cellX" is present, "cellY" and "newValue" are read as well, and a
                    // missing key throws into the catch below. Unparsable numbers leave the
                    // coordinate at 0.
                    int.TryParse(keyValues["cellX"].ToString(), out cellX);
                    int.TryParse(keyValues["cellY"].ToString(), out cellY);
                    newValue = keyValues["newValue"].ToString();
                }

                if (keyValues.ContainsKey("cellY"))
                {
                    int.TryParse(keyValues["cellY"].ToString(), out cellY);
                }

                if (keyValues.ContainsKey("newValue"))
                {
                    newValue = keyValues["newValue"].ToString();
                }

                // Only these two check names are dispatched; any other name passes.
                switch (method)
                {
                    case "CheckRateValue":
                        return CheckRateValue(cellX, cellY, newValue);
                    case "CheckCurrentRowBidNum":
                        return CheckCurrentRowBidNum(cellX, cellY, newValue);
                }

                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("导入Excel时校验异常：", ex);
                // Any exception also returns true, so a failing check never blocks the import.
                return true;
            }
        }

        public bool CanReceiveFocus(SourceGrid.CellContext sender, EventArgs e)
        {
            // Every cell the controller is attached to may take focus.
            return true;
        }

        public void OnClick(SourceGrid.CellContext sender, EventArgs e)
        {
            // A click clears and hides the tooltip in the same way leaving the cell does.
            this.OnMouseLeave(sender, e);
        }

        /// <summary>
        /// IController requires these event handlers; they take no action here.
        /// </summary>
        public void OnDoubleClick(SourceGrid.CellContext sender, EventArgs e) { }
        public void OnDragDrop(SourceGrid.CellContext sender, DragEventArgs e) { }
        public void OnDragEnter(SourceGrid.CellContext sender, DragEventArgs e) { }
        public void OnDragLeave(SourceGrid.CellContext sender, EventArgs e) { }
        public void OnDragOver(SourceGrid.CellContext sender, DragEventArgs e) { }
        public void OnEditEnded(SourceGrid.CellContext sender, EventArgs e) { }
        public void OnEditStarted(SourceGrid.CellContext sender, EventArgs e) { }
        public void OnEditStarting(SourceGrid.CellContext sender, System.ComponentModel.CancelEventArgs e) { }
        public void OnFocusEntered(SourceGrid.CellContext sender, EventArgs e) { }
        public void OnFocusEntering(SourceGrid.CellContext sender, System.ComponentModel.CancelEventArgs e) { }
        public void OnFocusLeaving(SourceGrid.CellContext sender, System.ComponentModel.CancelEventArgs e) { }
        public void OnFocusLeft(SourceGrid.CellContext sender, EventArgs e) { }
        public void OnGiveFeedback(SourceGrid.CellContext sender, GiveFeedbackEventArgs e) { }

        /// <summary>
        /// 当视图处于点击粘贴状态时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnKeyDown(SourceGrid.CellContext sender, KeyEventArgs e)
        {
            var editGrid = (Grid)sender.Grid;
            // On the total grid, Ctrl+V is handled only while gridTotal has focus.
            if (editGrid.Name == nameof(gridTotal))
            {
                if (e.Control && (e.KeyCode == Keys.V) && gridTotal.Focused)
                {
                    // Pasting into the name column or the bid price row is refused, and e.Handled
                    // stops any further handling of the key.
                    if ((sender.Position.Column == 0) //第0列不允许复制
                        || (sender.Position.Row == bidPriceRowIndex) //第bidPriceRowIndex行，不允许复制
                        )
                    {
                        e.Handled = true;
                        return;
                    }

                    var text = Clipboard.GetText();
                    if (!string.IsNullOrEmpty(text))
                    {
                        var maxCellLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                        var editorLength = sender.Cell.ToString().Length;

                        // Only the pasted length is compared, because the cell value is replaced
                        // by the whole text rather than added to.
                        if (text.Length > maxCellLength)
                        {
                            FrmMessage.ShowModal($"您录入的长度已超过最大长度，最大长度为{maxCellLength}");
                            e.Handled = true;
                            return;
                        }

                        // A paste within the limit writes the clipboard text straight into the
                        // cell value.
                        sender.Value = text;
                    }
                }
            }
            else if (editGrid.Name == nameof(gridMulPrice))
            {
                if (e.Control && (e.KeyCode == Keys.V) && gridTotal.Focused)
                {
                    var text = Clipboard.GetText();
                    if (!string.IsNullOrEmpty(text))
                    {
                        // Non-empty clipboard text is handed to ConverFromExcelToGrid for the
                        // price grid; e.Handled is not set on this path.
                        ConverFromExcelToGrid(text, this.gridMulPrice);
                    }
                }
            }
        }

        /// <summary>
        /// 控制键盘只能输入浮点型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnKeyPress(SourceGrid.CellContext sender, KeyPressEventArgs e)
        {
            //退格键可以输入
            if (e.KeyChar == 8)
                return;

            // Backspace (char 8) has already been let through above. Only columns that
            // IsNumberColumn accepts are restricted.
            if (!IsNumberColumn(sender.Position.Column))  //只有列匹配时才限制
            {
                return;
            }

            // '-', '.' and characters Char.IsNumber accepts are let through. Char.IsNumber also
            // accepts other Unicode numeric characters, such as full-width digits. Everything else
            // is swallowed by setting e.Handled.
            if (e.KeyChar.Equals('-'))
            {
                e.Handled = false;
            }
            else if (e.KeyChar.Equals('.'))
            {
                e.Handled = false;
            }
            else if (!Char.IsNumber(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        public void OnKeyUp(SourceGrid.CellContext sender, KeyEventArgs e) { }

        public void OnMouseDown(SourceGrid.CellContext sender, MouseEventArgs e) { }

        public void OnMouseEnter(SourceGrid.CellContext sender, EventArgs e)
        {
            // Empty cells only clear and hide the tooltip.
            if (sender.Value != null && !string.IsNullOrEmpty(sender.Value.ToString()))
            {
                Grid currentGrid = sender.Grid as Grid;
                SourceGrid.Cells.Cell currentCell = sender.Cell as SourceGrid.Cells.Cell;
                // The width is taken from the column where the cell's range starts, so a merged
                // cell uses its first column.
                int columnWidth = currentGrid[sender.CellRange.Start.Row, sender.CellRange.Start.Column].Column.Width;
                // Measuring against an empty size gives the content's preferred size.
                Size textSize = sender.Measure(new Size());

                // A tooltip appears only when the text is wider than twice the column width less
                // 4. For a column 104 wide the threshold is 200, so text measuring 250 gets a
                // tooltip and text measuring 150 does not.
                if (((columnWidth - 4) * 2) < textSize.Width)
                {
                    if (toolTip1.ToolTipTitle != sender.Value.ToString())
                    {
                        // The tooltip is attached to the whole grid control, so each cell entered
                        // overwrites the previous text.
                        toolTip1.SetToolTip(sender.Grid, sender.Value.ToString());
                    }
                }
                else
                {
                    toolTip1.SetToolTip(sender.Grid, "");
                    toolTip1.Hide(sender.Grid);
                }
            }
            else
            {
                toolTip1.SetToolTip(sender.Grid, "");
                toolTip1.Hide(sender.Grid);
            }
        }

        public void OnMouseLeave(SourceGrid.CellContext sender, EventArgs e)
        {
            // Clears the grid's tooltip text and hides it; OnClick calls this too.
            toolTip1.SetToolTip(sender.Grid, "");
            toolTip1.Hide(sender.Grid);
        }

        public void OnMouseMove(SourceGrid.CellContext sender, MouseEventArgs e) { }
        public void OnMouseUp(SourceGrid.CellContext sender, MouseEventArgs e) { }


        /// <summary>
        /// 变更值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnValueChanged(SourceGrid.CellContext sender, EventArgs e)
        {
            // InitForm sets isLoading while it fills the grids, so building them neither marks the
            // data as changed nor triggers any recalculation.
            if (isLoading) return;
            // Shared unsaved-changes flag. LoadData clears it, and SaveData clears it after the
            // PDF dialog returns OK.
            Consts.mulPriceGridChanged = true;
            Grid grid = sender.Grid as Grid;

            // Only edits in the price grid recalculate; edits in the total grid just mark the data
            // as changed. isCalc is set while recalculating, so value changes raised during it
            // skip this block.
            if (grid.Name == gridMulPrice.Name && !isCalc)
            {
                //表明正在计算
                isCalc = true;

                if (Consts.bidPriceTableItemInfo.IsGroupBuyTemplate)
                {
                    // Group-buy templates use their own row formula. The order is row price first,
                    // then the grand total, then the subtotals.
                    ReCalcGroupBuyTemplateRowPrice(grid, sender.Position.Row, sender.CellRange.End.Column);
                }
                else
                {
                    ReCalcRowPrice(grid, sender.Position.Row, sender.CellRange.End.Column);
                }

                ReCalcTotalPrice(grid);
                ReCalcSubTotalPrice(grid, sender.Position.Row, sender.CellRange.End.Column);
                isCalc = false;
            }
        }

        public void OnValueChanging(SourceGrid.CellContext sender, SourceGrid.ValueChangeEventArgs e) { }

        /// <summary>
        /// 载入数据
        /// </summary>
        public void LoadData()
        {
            // Data is loaded once per form; later calls return immediately.
            if (isLoaded)
            {
                return;
            }

            isLoaded = !isLoaded;

            // The three paths are built by joining Consts.BidEditPath and file names from
            // Consts.bidPriceTableItemInfo with a backslash.
            mulPriceFileItemPath = Consts.BidEditPath + "\\" + Consts.bidPriceTableItemInfo.MulPriceItemXmlFileName;
            mulPriceXmlPath = Consts.BidEditPath + "\\" + Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName;
            totalPriceXml = Consts.BidEditPath + "\\" + Consts.bidPriceTableItemInfo.MulTotalPriceGridXMLFileName;

            #region 检查必要文件是否存在
            // A missing price list XML or total price XML shows a coded error and ends the process
            // through Environment.Exit(0). The return after it is never reached.
            if (!File.Exists(mulPriceXmlPath))
            {
                FrmErrorMessage.ShowFileLoseErrorModal("BPM001");
                LogHelper.WriteLog("缺失报价清单文件！");

                //在文件不存在的情况下，关闭程序
                Environment.Exit(0);
                return;
            }

            else if (!File.Exists(totalPriceXml))
            {
                FrmErrorMessage.ShowFileLoseErrorModal("BPM002");
                LogHelper.WriteLog("缺失报价文件！");

                //在文件不存在的情况下，关闭程序
                Environment.Exit(0);
                return;
            }
            #endregion

            // These deserialized objects are kept in fields and read later by InitForm.
            mulPriceFileItem = XmlSerializerHelper.DeserializerFromFile<MulPriceFileItem>(mulPriceFileItemPath);
            mulTableInfo = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(mulPriceXmlPath, "table");

            //则在报价清单可修改数据时，可指定可修改的项目
            isAbsolutelyCanEditMulPriceRowData = ConfigurationManager.AppSettings.Get("isAbsolutelyCanEditMulPriceRowData");


            // The dirty flag is cleared after FileAnalyze, so analysing the files does not count
            // as a user change.
            FileAnalyze();
            Consts.mulPriceGridChanged = false;
        }

        /// <summary>
        /// 界面数据赋值，并有异常处理
        /// </summary>
        public void InitForm()
        {
            // isLoading stays true while the grids are built and is reset after the catch, so it
            // is cleared even when initialisation fails.
            isLoading = true;

            try
            {
                this.lblName.Text = mulPriceFileItem.Name;
                this.lblTitle.Text = mulPriceFileItem.Title;

                // A unit text that already contains "单位" is shown as is. Otherwise the label is
                // built from the unit and currency, so unit 元 with currency 人民币 gives "单位：元(人民币)".
                if (mulPriceFileItem.Unit.Value.Contains("单位"))
                {
                    this.lblUnit.Text = mulPriceFileItem.Unit;
                }
                else
                {
                    this.lblUnit.Text = "单位：" + mulPriceFileItem.Unit + "(" + mulPriceFileItem.CurrencyName + ")";
                }

                this.rtxtMemo.Text = mulPriceFileItem.Instruction.Value;

                // The company name box is moved to start at the title label's right edge, keeping
                // its own top.
                txtCompanyName.Location = new Point(lblTitle.Right, txtCompanyName.Top);
                this.txtCompanyName.Text = mulPriceFileItem.TitleValue;

                // The price grid is built from its XML with the cell and grid callbacks, but no
                // row callback.
                SourceGridDirector.Construct<BuilderBidding, ConductBiddingImport>(gridMulPrice, mulPriceXmlPath, SourceGridEnum.MulPrice,
                    SetMultiCell, null, SetMultiGrid);

                //在绑定计价方式时，要能判断是否存在，因为模型文件是可以自己修改的了
                BindingQuotePriceMethod(gridMulPrice);

                // Empty rows are removed after the quote methods are bound, before the total grid
                // is built.
                DeleteEmptyRow(gridMulPrice);


                // LoadData already exits when this file is missing, so this branch only runs if
                // the file disappears after loading.
                if (!File.Exists(totalPriceXml))   //合计报价，如果文件不存在，就隐藏
                {
                    this.panel1.Visible = false;
                }
                else
                {
                    SourceGridDirector.Construct<BuilderBidding, ConductBiddingImport>(gridTotal, totalPriceXml, SourceGridEnum.TotalPrice,
                        SetTotalCell, SetTotalRow, SetTotalGrid);
                    // Once the total grid exists, its values are recalculated from the price grid.
                    ReCalcTotalPrice(this.gridMulPrice);
                }

                //调整视图的显示宽度
                ResetGridSize();

                //调整浮动栏的宽度
                this.ReSetTotalPriceSize(totalPriceXml);
            }
            catch (Exception err)
            {
                LogHelper.WriteLog(string.Format("界面数据赋值异常：{0}", err));
            }

            isLoading = false;
        }

        /// <summary>
        /// 绑定计价方式
        /// </summary>
        /// <param name="grid"></param>
        public void BindingQuotePriceMethod(SourceGrid.Grid grid)
        {
            try
            {
                if (grid != null && grid.Rows != null && grid.Rows.Count > 0)
                {
                    // Row 0 is the header and is skipped.
                    for (int i = 1; i < grid.Rows.Count; i++)
                    {
                        try
                        {
                            // Each row defaults to DEFALULT. It becomes RATE only when all three
                            // column indexes are set (not -1) and the method column's Tag has code
                            // "02". The enum name, such as "RATE", then overwrites the code on
                            // column 0's Tag. A row whose column-0 Tag is not a SourceGridCloumn
                            // is logged and skipped.
                            BidPriceHelper.QuotePriceMethod method = BidPriceHelper.QuotePriceMethod.DEFALULT;
                            if (proEstimateColIndex != -1 && quotePriceMethodIndex != -1 && priceColIndex != -1
                                && grid[i, quotePriceMethodIndex] != null && grid[i, quotePriceMethodIndex].Tag != null)
                            {
                                var priceColumn = grid[i, quotePriceMethodIndex].Tag as SourceGridCloumn;
                                if (priceColumn != null
                                    && !string.IsNullOrEmpty(priceColumn.QuotePriceMethodCode)
                                    && "02".Equals(priceColumn.QuotePriceMethodCode))
                                {
                                    method = BidPriceHelper.QuotePriceMethod.RATE;
                                }

                            }
                            ((SourceGridCloumn)grid[i, 0].Tag).QuotePriceMethodCode = method.ToString();
                        }
                        catch (Exception err)
                        {
                            LogHelper.WriteLog(err.Message, err);
                            continue;
                        }
                    }

                }
            }
            catch (Exception err)
            {
                LogHelper.WriteLog(err.Message, err);
            }
        }


        /// <summary>
        /// 保存数据
        /// </summary>
        public bool SaveData()
        {
            bool result = false;
            FrmCreatePricePdf createPdf = null;
            try
            {
                #region 检查合价是否超出范围
                // The total row holding this exact out-of-range text blocks saving, and the method
                // returns false.
                if (gridTotal[totalRowIndex, 1] != null && gridTotal[totalRowIndex, 1].Value != null
                    && gridTotal[totalRowIndex, 1].Value.Equals("总报价超出最大范围(范围:0 - 10000亿 之间)"))
                {
                    this.ControlInvoke(new MethodInvoker(() => FrmMessage.ShowModal("总报价超出最大范围(范围:0 - 10000亿 之间)")));
                    return result;
                }
                #endregion

                // Order matters here: empty rows are removed, then the grid XML is saved, then the
                // total XML is exported and converted to the price XML. All of this happens before
                // the PDF dialog, so a cancelled dialog still leaves the XML files written.
                DeleteEmptyRow(gridMulPrice);
                //保存报价清单
                SaveGridXml();
                //保存报价汇总表
                ExportTotalXml();
                //保存报价XML文件
                TotalGridXmlToPriceXml();




                if (Consts.PdfEditorSign != null)
                    Consts.PdfEditorSign.ClosePDFFile();          //解除pdf控件占用

                // The PDF dialog receives the right- and centre-aligned column index lists plus a
                // list holding column 1.
                createPdf = new FrmCreatePricePdf(rightColumnIndexList, centerColumnIndexList, new List<int> { 1 });
                // Only an OK result clears the unsaved-changes flag and resets the watermark and
                // signature flags as "false" strings. It also marks the document as changed.
                if (createPdf.ShowDialog() == DialogResult.OK)
                {
                    Consts.mulPriceGridChanged = false;

                    Consts.bidPriceFileItem.IsHaveWaterMark = "false";

                    Consts.bidPriceFileItem.IsHaveSignature = "false";

                    Consts.isChangedDoc = true;

                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                // Errors are logged and shown to the user, and the method returns false.
                FrmMessage.ShowModal(ex.Message);
            }
            finally
            {
                // The dialog is disposed whether saving succeeded, was cancelled or threw.
                createPdf?.Dispose();
            }

            return result;
        }


        /// <summary>
        /// 判断是否当前是否正在进程导入导出操作
        /// </summary>
        public bool IsImportingOrExporting { get; set; }

        /// <summary>
        /// 弹出窗体显示及锁定的控件
        /// </summary>
        public Control ReminderForm
        {
            // The form itself is the control that pop-ups are shown over and locked.
            get { return this; }
        }

        /// <summary>
        /// 将最终校验结果的表格视图转成总税价对比的xml
        /// </summary>
        public void CreateTempTotalGridXmlToPriceXml()
        {
            try
            {
                // One BidPriceInfo collects the whole total grid. The row typed "totalPrice"
                // becomes its PriceItem, and every other row is added to PriceItems.
                BidPriceInfoList bidPriceItems = new BidPriceInfoList();
                BidPriceInfo bidPriceInfo = new BidPriceInfo();
                bidPriceItems.BidPriceItems.Add(bidPriceInfo);
                bidPriceInfo.PriceItem = null;
                bidPriceInfo.PriceDetailFileName = Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName;
                for (int i = 0; i < gridTotal.RowsCount; i++)
                {
                    // Row 0 is included, and every cell in columns 0 and 1 is expected to be a
                    // SourceGrid.Cells.Cell.
                    SourceGrid.Cells.Cell nameValCell = (SourceGrid.Cells.Cell)gridTotal[i, 0];

                    if (nameValCell.RowType == "totalPrice")
                    {
                        //为最后一行时，组装另一个数据
                        WELRITEC.PriceModels.PriceItem proTotalPrice = new WELRITEC.PriceModels.PriceItem();

                        if (nameValCell.Value != null)
                        {
                            proTotalPrice.Name = nameValCell.Value.ToString();
                        }

                        SourceGrid.Cells.Cell priceCell = (SourceGrid.Cells.Cell)gridTotal[i, 1];

                        if (priceCell.Value != null)
                        {
                            #region 合计栏为大小写一起
                            var prictTotalValue = priceCell.Value.ToString().Trim();

                            var prictTotalContentValue = priceCell.Value.ToString().Trim();


                            // For a combined value such as "小写：1,234.50 大写：…", the text between
                            // the three-character prefix and "大写：" becomes Value, giving
                            // "1,234.50". ContentValue keeps the full text.
                            if (prictTotalValue.StartsWith("小写：") && prictTotalValue.Contains("大写："))
                            {
                                var indexLength = prictTotalValue.IndexOf("大写：");

                                prictTotalValue = prictTotalValue.Substring(3, indexLength - 3).Trim();

                                proTotalPrice.Value = prictTotalValue;
                            }
                            else
                            {
                                proTotalPrice.Value = prictTotalValue;
                            }

                            proTotalPrice.ContentValue = prictTotalContentValue;
                            #endregion
                        }

                        string doubletotalPrice = "";
                        if (!string.IsNullOrEmpty(proTotalPrice.Value))
                            doubletotalPrice = System.Text.RegularExpressions.Regex.Replace(proTotalPrice.Value.ToString(), @"[^\d.\d]", "");
                        proTotalPrice.Unit = unitStr;

                        if (!string.IsNullOrEmpty(proTotalPrice.Value))
                        {
                            //如果是“万元”单位则需要乘10000
                            if (isWanYuan)
                            {
                                double db = 0;
                                double.TryParse(doubletotalPrice, out db);
                                // For a 万元 unit the number is scaled to 元, so "12.5" becomes
                                // "125000". Text that does not parse gives "0".
                                proTotalPrice.Value = (db * 10000).ToString();
                            }
                            else
                            {
                                proTotalPrice.Value = doubletotalPrice;
                            }
                        }

                        // If several rows are typed "totalPrice", the last one is kept.
                        bidPriceInfo.PriceItem = proTotalPrice;
                    }
                    else
                    {
                        //合计区内容
                        PriceModels.PriceItem priceItem = new PriceModels.PriceItem();
                        SourceGrid.Cells.Cell nameCell = (SourceGrid.Cells.Cell)gridTotal[i, 0];

                        if (nameCell.Value != null)
                        {
                            priceItem.Name = nameCell.Value.ToString();
                        }

                        SourceGrid.Cells.Cell valueCell = (SourceGrid.Cells.Cell)gridTotal[i, 1];


                        if (valueCell.Value != null)
                        {
                            priceItem.Value = valueCell.Value.ToString();
                            priceItem.ContentValue = valueCell.Value.ToString();
                        }

                        bidPriceInfo.PriceItems.Add(priceItem);
                    }
                }

                string tablePriceXmlPath = Consts.BidEditPath + "\\BidPriceTemp.xml";

                // The result is written to BidPriceTemp.xml in the edit folder, with root element
                // "bidPriceList", replacing any earlier temp file.
                XmlSerializerHelper.SerializerToFile(bidPriceItems, "bidPriceList", tablePriceXmlPath);
            }
            catch (Exception err)
            {
                // Failures are only logged; no file is written in that case.
                LogHelper.WriteLog(err.Message, err);
            }
        }

        public void LoseFocus()
        {
            // Focus is moved to lblExportModel through ControlInvoke, which takes it away from the
            // grids.
            this.ControlInvoke(new MethodInvoker(() => lblExportModel.Focus()));

            var ass = false;
            this.ControlInvoke(new MethodInvoker(() =>
            {
                ass = gridMulPrice.Focused;
            }));
        }

        /// <summary>
        /// 获取带*号项
        /// </summary>
        private void GetTotalIsMust()
        {
            try
            {
                //报价汇总表
                SourceGridTable result = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(totalPriceXml, "table");

                // An empty table is only logged. A null table then fails in the loop below and
                // ends in the catch.
                if (result == null || result.SourceGridRows == null || result.SourceGridRows.Count == 0)
                {
                    LogHelper.WriteLog("总报价表xml数据为空");
                }

                // The list index i is used as the row index. A row is marked when its second
                // column is a must-fill cell. totalIsMustRowList is appended to, not cleared, so
                // repeated calls add the same indexes again.
                for (int i = 0; i < result.SourceGridRows.Count; i++)
                {
                    SourceGridRow row = result.SourceGridRows[i];
                    if (row == null)
                    {
                        continue;
                    }

                    if (row.SourceGridColumns[1].IsMustFillCell)
                    {
                        this.totalIsMustRowList.Add(i);
                    }
                }
            }
            catch (Exception err)
            {
                // A row with fewer than two columns throws, and the rows after it are not checked.
                LogHelper.WriteLog("初始化表格数据出错！", err);
            }
        }
    }
}
