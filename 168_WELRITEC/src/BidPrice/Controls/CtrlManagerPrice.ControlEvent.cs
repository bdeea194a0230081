/*
 * Wires the control's buttons, menus and keyboard to the detail grid: adding and deleting rows,
 * pasting clipboard text, exporting an Excel template and importing Excel. Inserting and deleting
 * rows also shifts the row-index bookkeeping (calcRowsInfo, isCountRowIndexList) that the total
 * calculations depend on. Each action that changes the layout ends with ResetGridSize. Editor
 * input is limited here as well: number cells accept only digits and one dot, and a paste is
 * refused when the result would exceed the configured cell length. Enter is taken in
 * ProcessDialogKey to commit the cell below and move down one row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Comm.Controls;
using Comm.Library;
using Comm.Library.AsposeHelper;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseHelper;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BidPrice.Common;
using WELRITEC.BidPriceLibrary;
using WELRITEC.BidPriceLibrary.BusinessLogics.SourceGridBuilder;
using WELRITEC.BidPriceLibrary.BusinessLogic.SourceGridBuilder;
using WELRITEC.BidPriceLibrary.Enums;
using WELRITEC.BidPriceLibrary.FileHelper;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.FrmMessageBox;
using WELRITEC.PriceModels;
using WELRITEC.PriceModels.Model;
using System.Linq.Expressions;
using SourceGrid;
using SourceGrid.Cells;

namespace WELRITEC.BidPrice.Controls
{
    public partial class CtrlManagerPrice : UserControl, SourceGrid.Cells.Controllers.IController
    {
        /// <summary>
        /// Adds a user row. In hierarchical-index mode (MultiHasLevalOnlyCalcFather with an index
        /// column), the row goes directly below the selection, so a selection ending on row 3
        /// inserts at row 4 and child numbering can be entered in place. In every other case,
        /// including when nothing is selected, the row is appended at the end.
        /// </summary>
        private void lblAddRow_Click(object sender, EventArgs e)
        {
            try
            {
                RangeRegion selCell = gridMulPrice.Selection.GetSelectionRegion();
                if (gridMulPrice.Selection!=null&&selCell.GetRangesCount() > 0)//默认数据行添加
                {
                    int index = selCell.GetRanges()[0].End.Row + 1;
                    if (index > 0)
                    {
                       //按序号规则添加行
                        if (multiHasCalcType == BidPriceHelper.MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather && indexColIndex > -1)
                        {
                           InserRowMethod(index, true);
                        }
                        else InserRowMethod(gridMulPrice.Rows.Count, true);
                    }
                    else
                        InserRowMethod(gridMulPrice.Rows.Count, true);
                }
                else
                {
                    InserRowMethod(gridMulPrice.Rows.Count, true);
                }
                ResetGridSize();
            }
            catch (Exception exception)
            {
                LogHelper.WriteLog(exception.Message, exception);
            }
        }
        #region  插入行方法
        /// <summary>
        /// Inserts a 30 px row at rowCount, building each cell through SetIndertRowCell, then
        /// shifts the bookkeeping. Every group key and counted-row index at or after the insert
        /// point moves down by one, and the new row joins isCountRowIndexList. Example: group keys
        /// {2, 6} with an insert at row 4 become {2, 7}.
        /// </summary>
        void InserRowMethod(int rowCount, bool isBuildOneselfRow)
        {
            SourceGridDirector.InsertRowMethod<ConductBidding>(this.gridMulPrice, rowCount, 30, SetIndertRowCell);
            calcRowsInfo = calcRowsInfo.Keys.ToDictionary(key => key < rowCount ? key : ++key, key => calcRowsInfo[key]);
            isCountRowIndexList = isCountRowIndexList.Select(index => index < rowCount ? index : ++index).ToList();
            if (!isCountRowIndexList.Contains(rowCount))
                isCountRowIndexList.Add(rowCount);
        }
        #endregion
        #region 删除行
        /// <summary>
        /// Deletes the rows of the first selected range. A permission check applies unless row
        /// editing is fully allowed (setting "true") and no hidden columns exist. In that case
        /// every selected row must be tagged buildByOneselfRow, either as a string tag or as the
        /// BuildRowType of its SourceGridRow, and the first row that is not stops the deletion with
        /// a message. Rows whose Tag is neither a string nor a SourceGridRow are not checked.
        /// </summary>
        private void lblDelRow_Click(object sender, EventArgs e)
        {
            // Row 0 is the header, so an active position on it counts as having nothing selected.
            if (gridMulPrice.Selection != null && gridMulPrice.Selection.ActivePosition.Row > 0)
            {
                SourceGrid.RangeRegion region = gridMulPrice.Selection.GetSelectionRegion();
                if (region.GetRanges().Count == 0)
                    return;
                // Only the first selected range is used, even when the selection has several
                // ranges.
                int rowIndexStart = region.GetRanges()[0].Start.Row;
                int rowCount = region.GetRanges()[0].RowsCount;
                //默认数据行添加
                if (!(isAbsolutelyCanEditMulPriceRowData == "true") || this.notVisibleColList.Count > 0)//该行不为自己添加的行
                {
                    for (int i = rowIndexStart; i < rowIndexStart + rowCount; i++)
                    {
                        if (gridMulPrice.Rows[i].Tag != null && gridMulPrice.Rows[i].Tag is string)
                        {
                            string tag = gridMulPrice.Rows[i].Tag as string;
                            if (tag != "buildByOneselfRow")
                            {
                                FrmMessage.ShowModal("只能删除自己添加的行！");
                                return;
                            }
                        }
                        else if (gridMulPrice.Rows[i].Tag is SourceGridRow)
                        {
                            SourceGridRow sr = gridMulPrice.Rows[i].Tag as SourceGridRow;
                            if (sr.BuildRowType == null || !sr.BuildRowType.Equals("buildByOneselfRow"))
                            {
                                FrmMessage.ShowModal("只能删除自己添加的行！");
                                return;
                            }
                        }
                    }
                }
                // Only the first selected row is checked for data before the user is asked to
                // confirm.
                bool hasData = false;
                for (int j = 0; j < gridMulPrice.ColumnsCount; j++)
                {
                    if (gridMulPrice[rowIndexStart, j].Value != null)
                    {
                        hasData = true;
                        break;
                    }
                }
                if (hasData)
                {
                    if (FrmMessage.Show("该行存在数据，是否继续删除?", FrmMessageType.YesNo) == DialogResult.No)
                    {
                        return;
                    }
                }
                // A merged cell that starts on the row being removed would disappear with it. Its
                // value is moved into a new cell one row down, with the row span reduced by one
                // and the same column span, so a three-row block becomes a two-row block starting
                // on the next row.
                for (int i = 0; i < this.gridMulPrice.ColumnsCount; i++)
                {
                    if (gridMulPrice[rowIndexStart, i] != null)
                    {
                        var rowSpan = gridMulPrice[rowIndexStart, i].RowSpan;
                        if (rowSpan > 1)
                        {
                            if (gridMulPrice[rowIndexStart, i].Range.Start.Row == rowIndexStart)
                            {
                                var colSpan = gridMulPrice[rowIndexStart, i].ColumnSpan;
                                var cellValue = gridMulPrice[rowIndexStart, i].Value;
                                gridMulPrice[rowIndexStart, i] = null;
                                gridMulPrice[rowIndexStart + 1, i] = new Cell(cellValue);
                                var viewCell = new SourceGrid.Cells.Views.Cell();
                                viewCell.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                                SourceGrid.Cells.Editors.TextBox editCell = new SourceGrid.Cells.Editors.TextBox(typeof(string));
                                gridMulPrice[rowIndexStart + 1, i].Editor = editCell;
                                gridMulPrice[rowIndexStart + 1, i].View = viewCell;
                                gridMulPrice[rowIndexStart + 1, i].RowSpan = rowSpan - 1;
                                gridMulPrice[rowIndexStart + 1, i].ColumnSpan = colSpan;
                                this.gridMulPrice.InvalidateRange(region.GetRanges()[0]);
                            }
                        }
                    }
                }
                // Rows are removed at the same index rowCount times, because each removal pulls
                // the next selected row up into rowIndexStart. Outside hierarchical mode, the
                // group keys and counted rows shift up by one after each removal, and the group
                // around the deleted row is summed again. Example: group keys {2, 7} become {2, 6}
                // after row 4 is deleted.
                for (int i = 0; i < rowCount; i++)
                {
                    this.gridMulPrice.Rows.Remove(rowIndexStart);
                    if (multiHasCalcType == BidPriceHelper.MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather && indexColIndex > -1)
                    {
                    }
                    else
                    {
                        calcRowsInfo = calcRowsInfo.Keys.Where(key => key != rowIndexStart)
                        .ToDictionary(key => key > rowIndexStart ? key - 1 : key, key => calcRowsInfo[key]);
                        isCountRowIndexList = isCountRowIndexList.Select(index => index > rowIndexStart ? --index : index).ToList();
                        if (isCountRowIndexList.Contains(rowIndexStart))
                            isCountRowIndexList.Remove(rowIndexStart);
                        ReCalcSubTotalPrice(gridMulPrice, rowIndexStart, numberColIndex);
                    }
                }
                // The overall total is recalculated and the change flag set once, after all rows
                // are gone.
                ReCalcTotalPrice(gridMulPrice);
                Consts.mulPriceGridChanged = true;
                ResetGridSize();
            }
            else
            {
                FrmMessage.ShowModal("请选择需要删除的行");
            }
        }
        #endregion
        #region 粘贴
        /// <summary>
        /// Uses the same paste path as Ctrl+V in the detail grid.
        /// </summary>
        private void lblPaste_Click(object sender, EventArgs e)
        {
            string excelStr = Clipboard.GetText();
            if (!string.IsNullOrEmpty(excelStr))
            {
                ConverFromExcelToGrid(excelStr, gridMulPrice);
            }
        }
        #endregion
        #region  导出Excel模板
        /// <summary>
        /// Exports the Excel template from the saved detail XML. In hierarchical mode the index
        /// numbering is validated first; an invalid table stops the export and shows
        /// CheckMulNumColIsValidate's message. If the grid changed since loading, DeleteEmptyRow
        /// rewrites the XML at mulPriceXmlPath, which is the path then passed to ExportExcel, and
        /// ExportBidPriceXml rewrites the totals XML.
        /// </summary>
        private void lblExportModel_Click(object sender, EventArgs e)
        {
            try
            {
                SetLoadingVisible(true);
                SetLoading("正在生成报价PDF文件，请稍等...");
                Application.DoEvents();
                lblAddRow.Focus();
                pnlSelItemTop.Focus();
                string msg = "";
                if (multiHasCalcType == BidPriceHelper.MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather && indexColIndex > -1 && !CheckMulNumColIsValidate(out msg))
                {
                    if (!string.IsNullOrEmpty(msg))
                    {
                        FrmMessage.ShowModal(msg);
                        LogHelper.WriteLog("报价表保存失败:"+msg);
                    }
                    return;
                }
                if (Consts.mulPriceGridChanged)
                {
                    DeleteEmptyRow(gridMulPrice);
                    Application.DoEvents();
                    ExportBidPriceXml();
                    Application.DoEvents();
                    SetLoadingVisible(false);
                    SetLoading("正在生成报价PDF文件，请稍等...");
                    Application.DoEvents();
                }
                SourceGridDirector.ExportExcel<ConductBidding>(this, SourceGridEnum.Multi, this.mulPriceXmlPath,
                    this.mulPriceFileItem.Name, this.notVisibleColList,
                    "01", -1, this.notEditColList);
            }
            catch (Exception ex)
            {
                FrmMessage.ShowModal("报价表保存失败，请重试");
                LogHelper.WriteLog("报价表保存失败:"+ex);
            }
            finally
            {
                SetLoadingVisible(false);
            }
        }
        #endregion
        /// <summary>
        /// Imports an Excel file into the detail grid through SourceGridDirector.ImportExcel.
        /// Hierarchical mode uses ConductBiddingCalc and other tables use ConductBidding. New rows
        /// get their cells from SetIndertRowCell, and IsForbidAddNewRow is passed on with the
        /// column lists. The result is not checked; errors are only logged.
        /// </summary>
        private void lblImportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                if (multiHasCalcType == BidPriceHelper.MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather && indexColIndex > -1)
                {
                    bool importSuccess = SourceGridDirector.ImportExcel<ConductBiddingCalc>(this.gridMulPrice, this, SourceGridEnum.Multi,
                         this.numberColIndex, this.visibleColList, editColList, this.numberColList, SetIndertRowCell, mulTableInfo.IsForbidAddNewRow);
                }
                else
                {
                    bool importSuccess = SourceGridDirector.ImportExcel<ConductBidding>(this.gridMulPrice, this, SourceGridEnum.Multi,
                         this.numberColIndex, this.visibleColList, editColList, this.numberColList, SetIndertRowCell, mulTableInfo.IsForbidAddNewRow);
                }
                ResetGridSize();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }

        }
        /// <summary>
        /// A right-click shows the paste menu only when the clipboard holds text. The click point
        /// is offset by 60 px right and 135 px down, then converted with this control's
        /// PointToScreen.
        /// </summary>
        private void gridMulPrice_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                string str = Clipboard.GetText();
                if (!string.IsNullOrEmpty(str))
                {
                    Point pt = new Point(e.Location.X + 60, e.Location.Y+135);
                    this.contextMenuStrip1.Show(this.PointToScreen(pt));
                }
            }
        }

        private void gridMulPrice_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Clicking the value column (1) of the total row or the sub-item total row opens FillPrice
        /// for that row. SetTotalRow attaches this handler only when the detail table has no price
        /// column, which is the case where totals are typed in by hand.
        /// </summary>
        private void gridTotal_MouseClick(object sender, MouseEventArgs e)
        {
            if(gridTotal.MouseCellPosition.Row==totalRowIndex&&gridTotal.MouseCellPosition.Column==1
                ||gridTotal.MouseCellPosition.Row == singleUnitRowIndex && gridTotal.MouseCellPosition.Column == 1)
            {
                //弹出来
                FillPrice(gridTotal.MouseCellPosition.Row);
            }
        }

        private void gridMulPrice_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Pastes through the totals-grid editor menu, using the same length check as the detail
        /// grid.
        /// </summary>
        private void tsmTableEditer_Click(object sender, EventArgs e)
        {
            CheckCopyLength(gridTotal);
        }

        private void tspMulEditor_Click(object sender, EventArgs e)
        {
            CheckCopyLength(gridMulPrice);
        }
        //在多行多列的表格中的粘贴
        private void PasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
            // Handles the menu entry that gridMulPrice_MouseClick shows on right-click.
            string str = Clipboard.GetText();
            if (!string.IsNullOrEmpty(str))
            {
                ConverFromExcelToGrid(str, gridMulPrice);
            }
        }
        /// <summary>
        /// At control level, Ctrl+V while the detail grid has focus pastes through
        /// ConverFromExcelToGrid.
        /// </summary>
        private void CtrlManagerPrice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == System.Windows.Forms.Keys.V && gridMulPrice.Focused)
            {
                string excelStr = Clipboard.GetText();
                if (!string.IsNullOrEmpty(excelStr))
                {
                    ConverFromExcelToGrid(excelStr, gridMulPrice);
                }else if (e.KeyCode == Keys.Return)
                {
                    var selCell = gridMulPrice.Selection.GetSelectionRegion();
                    int index = 0;
                    int columnIndex = 0;
                    if (selCell.GetRangesCount() > 0)
                    {
                        index = selCell.GetRanges()[0].Start.Row == 0 ? 1 : selCell.GetRanges()[0].Start.Row;
                        columnIndex = selCell.GetRanges()[0].Start.Column;
                    }
                    if (index + 1 <= gridMulPrice.Rows.Count - 1)
                    {
                        Position position = new Position(index + 1, columnIndex);
                        gridMulPrice[index + 1, columnIndex].Editor.ApplyEdit();
                        gridMulPrice.Selection.Focus(position, true);//选中行
                    }
                }
            }
        }

        /// <summary>
        /// Commits the cell below the selection and moves focus to it. A selection starting at row
        /// 3, column 2 moves to row 4, column 2. A selection on the header row counts as row 1, so
        /// focus goes to row 2. On the last row nothing moves. ApplyEdit is called on the editor of
        /// the target cell.
        /// </summary>
        private void OnKeyDown()
        {
            var selCell = gridMulPrice.Selection.GetSelectionRegion();
            int index = 0;
            int columnIndex = 0;
            if (selCell.GetRangesCount() > 0)
            {
                index = selCell.GetRanges()[0].Start.Row == 0 ? 1 : selCell.GetRanges()[0].Start.Row;
                columnIndex = selCell.GetRanges()[0].Start.Column;
            }
            if (index + 1 <= gridMulPrice.Rows.Count - 1)
            {
                Position position = new Position(index + 1, columnIndex);
                gridMulPrice[index + 1, columnIndex].Editor.ApplyEdit();
                gridMulPrice.Selection.Focus(position, true);//选中行
            }
        }
        //仅数字限制
        void Control_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Attached by SetMultiCell to editors of number columns. Backspace (8) always passes
            // and minus is always refused. A dot is accepted only while the text has none, so
            // typing "." into "12.5" is blocked. Any other non-digit is refused; char.IsNumber
            // also accepts non-ASCII digit characters.
            if (e.KeyChar == 8)
                return;
            SourceGrid.Cells.Editors.TextBox tb = (SourceGrid.Cells.Editors.TextBox)sender;
            string tempSour = "";
            if (tb != null && tb.GetEditedValue() != null)
            {
                tempSour = tb.GetEditedValue().ToString();
            }
            if (e.KeyChar.Equals('-'))
                e.Handled = true;
            if (e.KeyChar.Equals('.'))
            {
                if (tempSour.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsNumber(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// A right-click enables the totals paste item only when there is clipboard text to paste.
        /// </summary>
        void Control_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                string str = Clipboard.GetText();
                if (!string.IsNullOrEmpty(str))
                {
                    tsmTableEditer.Enabled = true;
                }
                else
                {
                    tsmTableEditer.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Checks the length the text would have after the paste: the pasted length plus the
        /// current length, minus the selected text it replaces. With a 50-character limit, pasting
        /// 10 characters into 45 with 5 selected gives 50, which is allowed; 11 characters would be
        /// refused. On refusal the key is suppressed so the editor does not paste.
        /// </summary>
        void Control_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.V)
            {
                // The sender is the DevAgeTextBox inside a TextBox editor; SetMultiCell and
                // SetTotalCell attach this handler to it.
                DevAge.Windows.Forms.DevAgeTextBox tb = (DevAge.Windows.Forms.DevAgeTextBox)sender;
                //粘贴
                string copyStr = Clipboard.GetText();
                if (!string.IsNullOrEmpty(copyStr))
                {
                    //验证字符长度
                    int cellLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                    string tempSour = tb.Text;
                    var selectLength = tb.SelectionLength;
                    int tempLength = tempSour.Length;
                    if ((copyStr.Length + tempLength - selectLength) > cellLength)
                    {
                        FrmMessage.ShowModal(string.Format("您录入的长度已超过最大长度，最大长度为{0}", cellLength));
                        tb.Text = tempSour;
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                    }
                }
            }

        }
        /// <summary>
        /// Enter is consumed here to move down a row. Every other key is passed to the base class.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                OnKeyDown();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// Draws a 1 px solid light-gray border on all four sides of the instruction label.
        /// </summary>
        private void rtxtMemo_Paint(object sender, PaintEventArgs e)
        {
            // 边框的颜色
            Color color1 = Color.FromArgb(211, 211, 211);
            // 边框的样式
            ButtonBorderStyle bottons1 = ButtonBorderStyle.Solid;
            // 描绘itembox的边框
            ControlPaint.DrawBorder(e.Graphics, (sender as Control).ClientRectangle,
                                 color1, 1, bottons1,     // 左边
                                 color1, 1, bottons1,     // 顶边
                                 color1, 1, bottons1,     // 右边
                                 color1, 1, bottons1);     // 底边
        }

        /// <summary>
        /// Each resize refits the totals panel for the default six rows.
        /// </summary>
        private void CtrlManagerPrice_SizeChanged(object sender, EventArgs e)
        {
            GridControlReSize();
        }
    }
}
