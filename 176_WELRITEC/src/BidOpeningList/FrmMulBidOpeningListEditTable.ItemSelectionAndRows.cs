/*
 * Builds and edits a multi-price table form: an overlay text box renames the table, a grid click
 * loads the stored settings of the clicked column into the attribute controls, and row and column
 * operations reshape the SourceGrid while keeping merged cells and row types. Column settings live
 * as a GridHeaderAttribute in the Tag of the row-0 cell of each column, and the row kind lives in
 * the RowType of cells, read from column 0 or from the left neighbour. The handlers share
 * currentType, currentRow, currentCol and tbName, and most edits set Consts.IsMulPriceEdited.
 * Finish turns the edited grids into the Word and HTML price table documents in a fixed order,
 * then clears that flag and raises MultiplyPriceFinishEvent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using Comm.Controls;
using Comm.Library;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.BidOpeningList.Common;
using System.Linq;

namespace WELRITEC.BidOpeningList
{
    public partial class FrmMulBidOpeningListEditTable: Form
    {
        /// <summary>
        /// 更新报价表文档
        /// </summary>
        private void Finish()
        {
            // The document steps run in sequence, and an exception from any of them skips every
            // later step, including the flag updates, and goes to the catch block.
            try
            {
                // The grid document named by MulPriceGridDocFileName is passed here and then given
                // to InsertMulTableToDoc as the table to insert, so this conversion has to run
                // first.
                WELRITEC.BidOpeningList.Controls.FrmMainControl.Manager.ConvertMulGridFromXMLToWord(
                    _bidPriceTableItemInfo. MulPriceGridXMLFileName,
                    _bidPriceTableItemInfo.MulTotalPriceGridXMLFileName,
                    _bidPriceTableItemInfo.MulPriceGridHtmlFileName,
                    _bidPriceTableItemInfo.MulPriceGridDocFileName);

                // The price table document is addressed under _editPath, while the grid file names
                // are passed exactly as stored on _bidPriceTableItemInfo.
                string priceTableDocFileName = System.IO.Path.Combine(_editPath,_bidPriceTableItemInfo.PriceTableDocFileName);

                WELRITEC.BidOpeningList.Controls.FrmMainControl.Manager.InsertMulTableToDoc(
                                            priceTableDocFileName,
                                            _bidPriceTableItemInfo.MulPriceGridDocFileName,
                                            _bidPriceTableItemInfo.MulPriceGridXMLFileName,
                                            _bidPriceTableItemInfo.MulTotalPriceGridXMLFileName,
                                            _bidPriceTableItemInfo.MulPriceGridHtmlFileName
                                            );

                // The item values from MulPriceItemXmlFileName are written into the same document
                // only after the table has been inserted into it.
                WELRITEC.BidOpeningList.Controls.FrmMainControl.Manager.UpdateMulPriceDataItemInDocFile(priceTableDocFileName,  
                    _bidPriceTableItemInfo.MulPriceItemXmlFileName,"");
       

                 // The flags change only after all three document calls have returned without
                 // throwing, so a failed run leaves the form marked as edited and does not report
                 // a price file.
                 Consts.IsMulPriceEdited=false;
                 Consts.IsHaveMulPriceFile = true;

                 // Invoke runs the lambda on the thread that owns the form and waits for it, so
                 // Finish can be called from another thread, and an exception thrown inside the
                 // lambda comes back through Invoke into the catch below.
                 this.Invoke(new MethodInvoker(() =>
                 {                     
                     
                     // This recomputes the same document path as priceTableDocFileName, next to
                     // the HTML file name.
                     string docFileName = System.IO.Path.Combine(_editPath, _bidPriceTableItemInfo.PriceTableDocFileName);
                     string htmlFileName = System.IO.Path.Combine(_editPath, _bidPriceTableItemInfo.PriceTableHtmlFileName);
                     // The HTML copy is produced from the document after the table insert and the
                     // item update, so it reflects both.
                     WELRITEC.BidOpeningList.Controls.FrmMainControl.Manager.WordToHtml(docFileName, htmlFileName);

                     this.asynchUpdateMulPriceDoc.Visible = false;
                     FrmMessage.ShowModal("报价表已生成！");

                     // Removing the price files and copying the template files run only after the
                     // message call returns.
                     WELRITEC.BidOpeningList.Controls.FrmMainControl.Manager.TryDelPriceFilesByBPTI(_bidPriceTableItemInfo,true);
                     WELRITEC.BidOpeningList.Controls.FrmMainControl.Manager.CopyTemplateFileByType(_bidPriceTableItemInfo,    
                         Consts.TempBidOpeningEditPath,     
                         Consts.BidOpeningEditPath);     

                     // Subscribers get the pack id and table type of the item that was just
                     // generated; the null check skips the call when nobody has subscribed.
                     if (MultiplyPriceFinishEvent != null)
                     {
                         MultiplyPriceFinishEvent(_bidPriceTableItemInfo.PackId,_bidPriceTableItemInfo.PriceTableType);
                     }                     
                 }));               
            }
            catch(Exception ex)
            {
                 // A failure is only logged, and the user sees no message here.
                 LogHelper.WriteLog("更新报价表失败",ex);
            }
            finally
            {
                // The progress control is hidden whether or not the steps failed; after a success
                // it was already hidden inside the first Invoke.
                this.Invoke(new MethodInvoker(() =>
                {
                    this.asynchUpdateMulPriceDoc.Visible = false;
                }));
            }
        }

        /// <summary>
        /// Clicking the panel around the name commits a rename in progress by running the same
        /// handler as losing focus; with no overlay open it does nothing.
        /// </summary>
        private void pnlSelItemTop_Click(object sender, System.EventArgs e)
        {
            if (tbName != null)
            {
                this.tb_LostFocus (tbName, null);
            }
        }

        /// <summary>
        /// Each click creates a fresh TextBox over the label, at the label's position and width and
        /// with its trimmed text, and hides the label until tb_LostFocus restores it.
        /// </summary>
        private void lblName_Click(object sender, System.EventArgs e)
        {
            this.currentType = MulPriceEditType.Name;
            this.tbName = new System.Windows.Forms.TextBox();
            this.tbName.Width = this.lblName.Width;
            this.tbName.Font = new System.Drawing.Font("Microsoft YaHei", 20, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbName.Location = new System.Drawing.Point(this.lblName.Location.X, this.lblName.Location.Y);
            this.tbName.Text = this.lblName.Text.Trim();
            this.pnlSelItemTop.Controls.Add(this.tbName);
            this.tbName.Focus();
            // The handlers are attached to the new box only, and tb_LostFocus removes the box and
            // clears tbName, so a later click builds a fresh box with its own handlers.
            this.tbName.LostFocus += new EventHandler(tb_LostFocus);
            this.tbName.KeyPress += new KeyPressEventHandler(tbName_KeyPress);
            this.lblName.Visible = false;
            Consts.IsMulPriceEdited = true;
        }

        /// <summary>
        /// KeyChar 13 is the Enter key, so pressing Enter commits the name the same way as leaving
        /// the box.
        /// </summary>
        private void tbName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                this.tb_LostFocus (tbName, null);
            }
        }

        /// <summary>
        /// 文本框失去焦点处理事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tb_LostFocus(object sender, EventArgs e)
        {
            // The sender has to be a TextBox, and in this file it is always the tbName overlay.
            TextBox tb = sender as TextBox;
            tb.Visible = false;
            this.lblName.Visible = true;
            // A blank or whitespace-only entry does not leave the title empty: the label falls
            // back to "报价表". Otherwise the trimmed text is used, so "  Bid A " becomes "Bid A".
            if (tb.Text.Trim().Length == 0)
            {
                this.lblName.Text = "报价表";
            }
            else
            {
                this.lblName.Text = tb.Text.Trim();
            }
            // The Contains check allows this handler to run a second time for a box already
            // removed from the panel.
            if (this.pnlSelItemTop.Controls.Contains(tb))
            {
                this.pnlSelItemTop.Controls.Remove(tb);
            }
            // SaveData runs on every commit of the name, after the label holds the final text.
            SaveData();
            tbName = null;
        }

        /// <summary>
        /// Clicking the memo box only switches currentType to Instruction and marks the form as
        /// edited; the text itself is not read here.
        /// </summary>
        private void rtxtMemo_Click(object sender, EventArgs e)
        {
            this.currentType = MulPriceEditType.Instruction;
            Consts.IsMulPriceEdited = true;
        }


        /// <summary>
        /// 默认选中第一行
        /// </summary>
        private void SelectDefaulGridRow()
        {
            // Focus goes to cell (0,0), but the attributes loaded below come from the header cell
            // of currentCol, not from column 0.
            currentType = MulPriceEditType.GridCol;
            this.gridMulPrice.Selection.Focus(new SourceGrid.Position(0, 0), true);
            SourceGrid.Cells.Cell cell = this.gridMulPrice[0, this.currentCol] as SourceGrid.Cells.Cell;
            // A header cell with no Tag has no stored attributes, so the else branch shows the
            // defaults instead: required, text, and centred header and content.
            if (cell.Tag != null)
            {
                GridHeaderAttribute attribute = cell.Tag as GridHeaderAttribute;
                if (attribute.IsNeedFill.Equals("true"))
                {
                    // Each radio button is checked with its CheckedChanged handler detached, so
                    // those handlers do not run while the controls are only being synced to the
                    // stored attribute.
                    this.rbIsNeedFill.CheckedChanged -= new EventHandler(rbIsNeedFill_CheckedChanged);
                    this.rbIsNeedFill.Checked = true;
                    this.rbIsNeedFill.CheckedChanged += new EventHandler(rbIsNeedFill_CheckedChanged);
                }
                else
                {
                    this.rbIsNeedFillN.CheckedChanged -= new EventHandler(rbIsNeedFillN_CheckedChanged);
                    this.rbIsNeedFillN.Checked = true;
                    this.rbIsNeedFillN.CheckedChanged += new EventHandler(rbIsNeedFillN_CheckedChanged);
                }

                // All three type handlers are detached around the switch, because checking one
                // type button can uncheck another and raise that button's CheckedChanged as well.
                this.rbText.CheckedChanged -= new EventHandler(rbText_CheckedChanged);
                this.rbNumber.CheckedChanged -= new EventHandler(rbNumber_CheckedChanged);
                this.rbMoney.CheckedChanged -= new EventHandler(rbMoney_CheckedChanged);

                // The comparisons are exact and case-sensitive; a Type other than "string",
                // "number" or "money" leaves the previous type selection on screen.
                if (attribute.Type.Equals("string"))
                    this.rbText.Checked = true;
                else if (attribute.Type.Equals("number"))
                    this.rbNumber.Checked = true;
                else if (attribute.Type.Equals("money"))
                    this.rbMoney.Checked = true;

                this.rbText.CheckedChanged += new EventHandler(rbText_CheckedChanged);
                this.rbNumber.CheckedChanged += new EventHandler(rbNumber_CheckedChanged);
                this.rbMoney.CheckedChanged += new EventHandler(rbMoney_CheckedChanged);

                // Alignment values other than "alignmentCenter", "alignmentLeft" and
                // "alignmentRight" leave the previous button checked, and the same holds for
                // content alignment below.
                if (attribute.ColHeaderAlignment.Equals("alignmentCenter"))
                {
                    this.rbCenterH.CheckedChanged -= new EventHandler(rbCenterH_CheckedChanged);
                    this.rbCenterH.Checked = true;
                    this.rbCenterH.CheckedChanged += new EventHandler(rbCenterH_CheckedChanged);
                }
                else if (attribute.ColHeaderAlignment.Equals("alignmentLeft"))
                {
                    this.rbLeftH.CheckedChanged -= new EventHandler(rbLeftH_CheckedChanged);
                    this.rbLeftH.Checked = true;
                    this.rbLeftH.CheckedChanged += new EventHandler(rbLeftH_CheckedChanged);
                }
                else if (attribute.ColHeaderAlignment.Equals("alignmentRight"))
                {
                    this.rbRightH.CheckedChanged -= new EventHandler(rbRightH_CheckedChanged);
                    this.rbRightH.Checked = true;
                    this.rbRightH.CheckedChanged += new EventHandler(rbRightH_CheckedChanged);
                }

                if (attribute.ContentAlignment.Equals("alignmentCenter"))
                {
                    this.rbCenterC.CheckedChanged -= new EventHandler(rbCenterC_CheckedChanged);
                    this.rbCenterC.Checked = true;
                    this.rbCenterC.CheckedChanged += new EventHandler(rbCenterC_CheckedChanged);
                }
                else if (attribute.ContentAlignment.Equals("alignmentLeft"))
                {
                    this.rbLeftC.CheckedChanged -= new EventHandler(rbLeftC_CheckedChanged);
                    this.rbLeftC.Checked = true;
                    this.rbLeftC.CheckedChanged += new EventHandler(rbLeftC_CheckedChanged);
                }
                else if (attribute.ContentAlignment.Equals("alignmentRight"))
                {
                    this.rbRightC.CheckedChanged -= new EventHandler(rbRightC_CheckedChanged);
                    this.rbRightC.Checked = true;
                    this.rbRightC.CheckedChanged += new EventHandler(rbRightC_CheckedChanged);
                }

           
            }
            else
            {
                this.rbIsNeedFill.CheckedChanged -= new EventHandler(rbIsNeedFill_CheckedChanged);
                this.rbIsNeedFill.Checked = true;
                this.rbIsNeedFill.CheckedChanged += new EventHandler(rbIsNeedFill_CheckedChanged);

                this.rbText.CheckedChanged -= new EventHandler(rbText_CheckedChanged);
                this.rbText.Checked = true;
                this.rbText.CheckedChanged += new EventHandler(rbText_CheckedChanged);

                this.rbCenterH.CheckedChanged -= new EventHandler(rbCenterH_CheckedChanged);
                this.rbCenterH.Checked = true;
                this.rbCenterH.CheckedChanged += new EventHandler(rbCenterH_CheckedChanged);

                this.rbCenterC.CheckedChanged -= new EventHandler(rbCenterC_CheckedChanged);
                this.rbCenterC.Checked = true;
                this.rbCenterC.CheckedChanged += new EventHandler(rbCenterC_CheckedChanged);
            }
            // Row 0 holds the column titles, so the section caption shows the title of the current
            // column, or a bare "列属性" when that header cell has no value.
            if (this.gridMulPrice[0, this.currentCol].Value != null)
            {
                lblColName.Text = "列属性 [ " + this.gridMulPrice[0, this.currentCol].Value.ToString() + " ]";
            }
            else
            {
                lblColName.Text = "列属性";
            }
            this.gridMulPrice.Refresh();
        }

        /// <summary>
        /// A click on the grid opens the column design panel and then loads the settings of the
        /// clicked column into the controls, with the same detach, set and reattach pattern as
        /// SelectDefaulGridRow.
        /// </summary>
        private void gridMulPrice_Click(object sender, EventArgs e)
        {
            try
            {
                // The main design panel is shown at height 600 while the unit panel is collapsed
                // to height 0 and sent behind.
                this.pnlDesignMain.Height = 600;
                this.pnlDesignMain.Visible = true;
                this.pnlDesignUnit.Height = 0;
                pnlDesignMain.BringToFront();

                this.pnlDesign.Enabled = true;
                this.pnlGridEdit.Enabled = true;
                currentType = MulPriceEditType.GridCol;
                this.pnlGridEdit.Visible = true;
                this.pnlGridEdit.Dock = DockStyle.Fill;

                SourceGrid.RangeRegion regions = this.gridMulPrice.Selection.GetSelectionRegion();
                // Only the first range of the selection is used. For a selection from (3,2) to
                // (5,4), currentRow becomes 3 and currentCol becomes 2; the row kind is read from
                // cell [3,0] and the attributes from header cell [0,2].
                if (regions.m_RangeCollection.Count == 0) return;
                int rowCount = regions.m_RangeCollection[0].RowsCount;
                int colCount = regions.m_RangeCollection[0].ColumnsCount;
                SourceGrid.Position start = regions.m_RangeCollection[0].Start;
                SourceGrid.Position end = regions.m_RangeCollection[0].End;
                this.currentRow = start.Row;
                this.currentCol = start.Column;

                SourceGrid.Cells.Cell cell = this.gridMulPrice[this.currentRow, this.currentCol] as SourceGrid.Cells.Cell;
                SourceGrid.Cells.Cell firstCell = this.gridMulPrice[this.currentRow, 0] as SourceGrid.Cells.Cell;
                // The row kind comes from the column-0 cell of the row. A missing cell or an empty
                // RowType counts as an ordinary row.
                if (firstCell != null && !string.IsNullOrEmpty(firstCell.RowType))
                {
                    // On a total-price row the price-column checkbox is disabled and unchecked,
                    // because a column cannot be marked as a price column from a total row.
                    if (firstCell.RowType == this._totalPriceTypeStr)
                    {
                        this.cbTotalPriceRow.CheckedChanged -= new EventHandler(cbTotalPriceRow_CheckedChanged);
                        this.cbTotalPriceRow.Checked = true;
                        this.cbTotalPriceRow.CheckedChanged += new EventHandler(cbTotalPriceRow_CheckedChanged);
                        this.cbPriceCol.Enabled = false;
                        this.cbPriceCol.CheckedChanged -= new EventHandler(cbPriceCol_CheckedChanged);
                        this.cbPriceCol.Checked = false;
                        this.cbPriceCol.CheckedChanged += new EventHandler(cbPriceCol_CheckedChanged);
                    }
                    else
                    {
                        this.cbTotalPriceRow.CheckedChanged -= new EventHandler(cbTotalPriceRow_CheckedChanged);
                        this.cbTotalPriceRow.Checked = false;
                        this.cbTotalPriceRow.CheckedChanged += new EventHandler(cbTotalPriceRow_CheckedChanged);
                        cbPriceCol.Enabled = true;
                    }
                }
                else
                {
                    this.cbTotalPriceRow.CheckedChanged -= new EventHandler(cbTotalPriceRow_CheckedChanged);
                    this.cbTotalPriceRow.Checked = false;
                    this.cbTotalPriceRow.CheckedChanged += new EventHandler(cbTotalPriceRow_CheckedChanged);
                    cbPriceCol.Enabled = true;
                }

                // The header cell is cast without a null check, unlike firstCell, so row 0 must
                // hold a Cell at currentCol.
                SourceGrid.Cells.Cell headerCell = this.gridMulPrice[0, this.currentCol] as SourceGrid.Cells.Cell;
                if (headerCell.Tag != null)
                {
                    GridHeaderAttribute attribute = headerCell.Tag as GridHeaderAttribute;

                    // ColType is compared in lower case, so "Price" and "PRICE" also match. The
                    // price box is checked only on a row that is not a total row, which matches
                    // the disabled state set above.
                    if (attribute.ColType != null && attribute.ColType.ToLower().Equals("price") && (firstCell == null || firstCell.RowType!=_totalPriceTypeStr))
                    {
                        this.cbPriceCol.CheckedChanged -= new EventHandler(cbPriceCol_CheckedChanged);
                        this.cbPriceCol.Checked = true;
                        this.cbPriceCol.CheckedChanged += new EventHandler(cbPriceCol_CheckedChanged);
                    }
                    else
                    {
                        this.cbPriceCol.CheckedChanged -= new EventHandler(cbPriceCol_CheckedChanged);
                        this.cbPriceCol.Checked = false;
                        this.cbPriceCol.CheckedChanged += new EventHandler(cbPriceCol_CheckedChanged);
                    }
                    if (attribute.ColType != null && attribute.ColType.ToLower().Equals("number"))
                    {
                        this.cbNum.CheckedChanged -= new EventHandler(cbNum_CheckedChanged);
                        this.cbNum.Checked = true;
                        this.cbNum.CheckedChanged += new EventHandler(cbNum_CheckedChanged);
                    }
                    else
                    {
                        this.cbNum.CheckedChanged -= new EventHandler(cbNum_CheckedChanged);
                        this.cbNum.Checked = false;
                        this.cbNum.CheckedChanged += new EventHandler(cbNum_CheckedChanged);
                    }

                    // Only a "normal" column has its general attribute panel enabled. Every other
                    // or missing ColType disables it, and only there is the single-price box
                    // synced from "singleprice".
                    if (attribute.ColType != null && attribute.ColType.ToLower().Equals("normal"))
                    {
                        this.pnlColAttr.Enabled = true;
                    }
                    else
                    {
                        this.pnlColAttr.Enabled = false;

                        if (attribute.ColType != null && attribute.ColType.ToLower().Equals("singleprice"))
                        {
                            this.cbSinglePrice.CheckedChanged -= new EventHandler(cbSinglePrice_CheckedChanged);
                            this.cbSinglePrice.Checked = true;
                            this.cbSinglePrice.CheckedChanged += new EventHandler(cbSinglePrice_CheckedChanged);
                        }
                        else
                        {
                            this.cbSinglePrice.CheckedChanged -= new EventHandler(cbSinglePrice_CheckedChanged);
                            this.cbSinglePrice.Checked = false;
                            this.cbSinglePrice.CheckedChanged += new EventHandler(cbSinglePrice_CheckedChanged);
                        }
                    }

                    // Unlike ColType, IsNeedFill, Type and the two alignments are compared
                    // case-sensitively, and a null value throws and is logged by the catch below.
                    if (attribute.IsNeedFill.Equals("true"))
                    {
                        this.rbIsNeedFill.CheckedChanged -= new EventHandler(rbIsNeedFill_CheckedChanged);
                        this.rbIsNeedFill.Checked = true;
                        this.rbIsNeedFill.CheckedChanged += new EventHandler(rbIsNeedFill_CheckedChanged);
                    }
                    else
                    {
                        this.rbIsNeedFillN.CheckedChanged -= new EventHandler(rbIsNeedFillN_CheckedChanged);
                        this.rbIsNeedFillN.Checked = true;
                        this.rbIsNeedFillN.CheckedChanged += new EventHandler(rbIsNeedFillN_CheckedChanged);
                    }

                    if (attribute.Type.Equals("string"))
                    {
                        this.rbText.CheckedChanged -= new EventHandler(rbText_CheckedChanged);
                        this.rbText.Checked = true;
                        this.rbText.CheckedChanged += new EventHandler(rbText_CheckedChanged);
                    }
                    else if (attribute.Type.Equals("number"))
                    {
                        this.rbNumber.CheckedChanged -= new EventHandler(rbNumber_CheckedChanged);
                        this.rbNumber.Checked = true;
                        this.rbNumber.CheckedChanged += new EventHandler(rbNumber_CheckedChanged);
                    }
                    else if (attribute.Type.Equals("money"))
                    {
                        this.rbMoney.CheckedChanged -= new EventHandler(rbMoney_CheckedChanged);
                        this.rbMoney.Checked = true;
                        this.rbMoney.CheckedChanged += new EventHandler(rbMoney_CheckedChanged);
                    }

                    if (attribute.ColHeaderAlignment.Equals("alignmentCenter"))
                    {
                        this.rbCenterH.CheckedChanged -= new EventHandler(rbCenterH_CheckedChanged);
                        this.rbCenterH.Checked = true;
                        this.rbCenterH.CheckedChanged += new EventHandler(rbCenterH_CheckedChanged);
                    }
                    else if (attribute.ColHeaderAlignment.Equals("alignmentLeft"))
                    {
                        this.rbLeftH.CheckedChanged -= new EventHandler(rbLeftH_CheckedChanged);
                        this.rbLeftH.Checked = true;
                        this.rbLeftH.CheckedChanged += new EventHandler(rbLeftH_CheckedChanged);
                    }
                    else if (attribute.ColHeaderAlignment.Equals("alignmentRight"))
                    {
                        this.rbRightH.CheckedChanged -= new EventHandler(rbRightH_CheckedChanged);
                        this.rbRightH.Checked = true;
                        this.rbRightH.CheckedChanged += new EventHandler(rbRightH_CheckedChanged);
                    }

                    if (attribute.ContentAlignment.Equals("alignmentCenter"))
                    {
                        this.rbCenterC.CheckedChanged -= new EventHandler(rbCenterC_CheckedChanged);
                        this.rbCenterC.Checked = true;
                        this.rbCenterC.CheckedChanged += new EventHandler(rbCenterC_CheckedChanged);
                    }
                    else if (attribute.ContentAlignment.Equals("alignmentLeft"))
                    {
                        this.rbLeftC.CheckedChanged -= new EventHandler(rbLeftC_CheckedChanged);
                        this.rbLeftC.Checked = true;
                        this.rbLeftC.CheckedChanged += new EventHandler(rbLeftC_CheckedChanged);
                    }
                    else if (attribute.ContentAlignment.Equals("alignmentRight"))
                    {
                        this.rbRightC.CheckedChanged -= new EventHandler(rbRightC_CheckedChanged);
                        this.rbRightC.Checked = true;
                        this.rbRightC.CheckedChanged += new EventHandler(rbRightC_CheckedChanged);
                    }

                }
                else
                {
                    this.rbIsNeedFill.CheckedChanged -= new EventHandler(rbIsNeedFill_CheckedChanged);
                    this.rbIsNeedFill.Checked = true;
                    this.rbIsNeedFill.CheckedChanged += new EventHandler(rbIsNeedFill_CheckedChanged);

                    this.rbText.CheckedChanged -= new EventHandler(rbText_CheckedChanged);
                    this.rbText.Checked = true;
                    this.rbText.CheckedChanged += new EventHandler(rbText_CheckedChanged);

                    this.rbCenterH.CheckedChanged -= new EventHandler(rbCenterH_CheckedChanged);
                    this.rbCenterH.Checked = true;
                    this.rbCenterH.CheckedChanged += new EventHandler(rbCenterH_CheckedChanged);

                    this.rbCenterC.CheckedChanged -= new EventHandler(rbCenterC_CheckedChanged);
                    this.rbCenterC.Checked = true;
                    this.rbCenterC.CheckedChanged += new EventHandler(rbCenterC_CheckedChanged);
                }
                // The caption uses start.Column, which is the same column as currentCol set above.
                if (this.gridMulPrice[0, start.Column].Value != null)
                {
                    lblColName.Text = "列属性 [ " + this.gridMulPrice[0, start.Column].Value.ToString() + " ]";
                }
                else
                {
                    lblColName.Text = "列属性";
                }
            }
            catch (Exception ex)
            {
                // A failure while loading the column is logged, and the controls keep whatever
                // state they reached before the exception.
                LogHelper.WriteLog("加载列属性失败", ex);
            }
        }

        /// <summary>
        /// Leaving an attribute control saves the price grid first and then the total-price grid.
        /// </summary>
        private void Control_LostFocus(object sender, EventArgs e)
        {
            this.SaveGridData();
            this.SaveTotalGridData();
        }

        /// <summary>
        /// InsertColumn attaches this handler to every cell editor's text box, so it runs on each
        /// keystroke while a cell is being edited.
        /// </summary>
        private void Control_TextChanged(object sender, EventArgs e)
        {
            // The selection is indexed at [0] with no count check, so a selection must exist
            // whenever an editor raises TextChanged.
            SourceGrid.RangeRegion regions = this.gridMulPrice.Selection.GetSelectionRegion();
            int rowCount = regions.m_RangeCollection[0].RowsCount;
            int colCount = regions.m_RangeCollection[0].ColumnsCount;
            SourceGrid.Position start = regions.m_RangeCollection[0].Start;
            string strValue = "";

            // A sender that is not a TextBox leaves strValue empty, which on row 0 shows an empty
            // caption in the brackets.
            if (sender is TextBox)
            {
                TextBox tb = sender as TextBox;
                strValue = tb.Text.Trim();
            }
            // Only edits in the header row change the caption, so typing a new column title
            // updates "列属性 [ … ]" live. Any edit marks the form as edited.
            if (start.Row == 0)
            {
                lblColName.Text = "列属性 [ " + strValue + " ]";
            }
            Consts.IsMulPriceEdited = true;
        }

        /// <summary>
        /// 生成单元格
        /// </summary>
        /// <param name="text"></param>
        /// <param name="color">设置单元格背景色</param>
        /// <param name="isHeader"></param>
        /// <returns></returns>
        private SourceGrid.Cells.Cell CreateCell(string text, System.Drawing.Color color, bool isHeader)
        {
            // Each call builds a new view and a new string TextBox editor, so no two cells share
            // view or editor objects.
            SourceGrid.Cells.Cell cell = new SourceGrid.Cells.Cell();
            SourceGrid.Cells.Views.Cell viewData = null;
            viewData = new SourceGrid.Cells.Views.Cell();
            viewData.Font = new System.Drawing.Font("微软雅黑", 10.0F);

            viewData.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
            // Only header cells get the one-pixel dark gray inset border; data cells keep the
            // default border of the view.
            if (isHeader)
                viewData.Border = DevAge.Drawing.RectangleBorder.CreateInsetBorder(
                    1,
                    System.Drawing.Color.DarkGray,
                    System.Drawing.Color.DarkGray);

            SourceGrid.Cells.Editors.TextBox text1 =
                        new SourceGrid.Cells.Editors.TextBox(typeof(string));
            cell.Editor = text1;
            viewData.WordWrap = true;
            viewData.BackColor = color;
            cell.View = viewData;
            cell.Value = text;
            return cell;
        }

        /// <summary>
        /// 数据表行插入方法
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="rowCount"></param>
        private void InserRowMethod(SourceGrid.Grid grid, int rowCount)
        {
            // The row is inserted at index rowCount, so existing rows from that index on move down
            // by one.
            grid.Rows.Insert(rowCount);
            grid.Rows[rowCount].Height = 30;
            for (int i = 0; i < grid.ColumnsCount; i++)
            {
                int colSpan = 1;
                int rowSpan = 1;
                int r = rowCount;
                int c = i;
                object value = null;
                // A non-null cell at the new row means a merged cell now covers it. The cell is
                // read from its origin (r,c), removed, and rebuilt there with its value and column
                // span.
                if (grid[rowCount, i] != null)
                {
                    r = grid[rowCount, i].Range.Start.Row;
                    c = grid[rowCount, i].Range.Start.Column;
                    value = grid[r, c].Value;
                    colSpan = grid[r, c].ColumnSpan;
                    int gridEndRow = grid[r, c].Range.End.Row;
                    // The span grows by one only when the row below the merged cell's current end
                    // exists and has no cell in column c. Example: origin at row 2 with RowSpan 2
                    // ends at row 3, row 4 is empty at c, so the rebuilt span is 3.
                    if (gridEndRow + 1 < grid.RowsCount && grid[gridEndRow + 1, c] == null)
                        rowSpan = grid[r, c].RowSpan + 1;
                    else
                        rowSpan = grid[r, c].RowSpan;
                    grid[r, c] = null;
                }
                SourceGrid.Cells.Cell addCell = null;
                // Column 0 is created in header style and the other columns in data style, all
                // blank and white.
                if (i < 1)
                    addCell = this.CreateCell("", System.Drawing.Color.White, true);
                else
                    addCell = this.CreateCell("", System.Drawing.Color.White, false);
                if (value != null)
                    addCell.Value = value;
                // This plain view replaces the one from CreateCell, so the inserted cells keep
                // only the editor and value from CreateCell, not its font, border or colour.
                SourceGrid.Cells.Views.Cell dataView = new SourceGrid.Cells.Views.Cell();
                dataView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                dataView.WordWrap = true;
                addCell.View = dataView;
                grid[r, c] = addCell;
                addCell.SetSpan(rowSpan, colSpan);
            }

        }

        public void InsertColumn(SourceGrid.Range range)
        {
            // Only the last column of the range is set to width 100; other columns in the range
            // keep their width.
            this.gridMulPrice.Columns[range.End.Column].Width = 100;
            for (int i = range.Start.Row; i <= range.End.Row; i++)
            {
                for (int c = range.Start.Column; c <= range.End.Column; c++)
                {
                    // Positions that already hold a cell, including those covered by a merged
                    // cell, are left untouched.
                    if (this.gridMulPrice[i, c] == null)
                    {
                        SourceGrid.Cells.Cell cell = new SourceGrid.Cells.Cell();
                        SourceGrid.Cells.Views.Cell dataView = new SourceGrid.Cells.Views.Cell();
                        dataView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                        // Below row 0, a new cell copies its kind from the cell to its left: a
                        // header becomes a ColumnHeader, a total-price row gets subtotalRowColor,
                        // and any other kind gets dataRowColor and that RowType.
                        if (i != 0 && this.gridMulPrice[i, c - 1] != null)
                        {
                            if ((this.gridMulPrice[i, c - 1] as SourceGrid.Cells.Cell).RowType == _headerTypeStr)
                            {
                                cell = new SourceGrid.Cells.ColumnHeader();
                            }
                            else if ((this.gridMulPrice[i, c - 1] as SourceGrid.Cells.Cell).RowType == _totalPriceTypeStr)
                            {
                                dataView.BackColor = subtotalRowColor;
                            }
                            else
                            {
                                dataView.BackColor = dataRowColor;
                            }
                            cell.RowType = (this.gridMulPrice[i, c - 1] as SourceGrid.Cells.Cell).RowType;
                        }
                        else
                        {
                            // With no left neighbour, or on row 0, the first row of the range
                            // becomes a header cell and every other row a data cell with no
                            // background colour set.
                            if (i == range.Start.Row)
                            {
                                cell = new SourceGrid.Cells.ColumnHeader();
                                cell.RowType = _headerTypeStr;
                            }
                            else
                            {
                                cell.RowType = _dataTypeStr;
                            }
                        }
                        // The cell is placed in the grid first, and its editor and view are then
                        // set on that same object.
                        this.gridMulPrice[i, c] = cell;
                        SourceGrid.Cells.Editors.TextBox text1 = new SourceGrid.Cells.Editors.TextBox(typeof(string));
                        // Every editor text box is wired to Control_TextChanged, and F2Key means
                        // editing starts only on F2 rather than on a click or on typing.
                        text1.Control.TextChanged += new EventHandler(Control_TextChanged);
                        cell.Editor = text1;
                        cell.Editor.EditableMode = SourceGrid.EditableMode.F2Key;
                        dataView.WordWrap = true;
                        cell.View = dataView;
                    }

                }

            }

        }

        private void AddRow_Click(object sender, EventArgs e)
        {
            Consts.IsMulPriceEdited = true;
            // The new row goes directly below the first selected range: a selection of rows 2 to 4
            // gives count 5, so the blank row becomes row 5.
            SourceGrid.RangeRegion regions = this.gridMulPrice.Selection.GetSelectionRegion();
            if (this.gridMulPrice.Selection != null && regions.m_RangeCollection.Count > 0)
            {
                int count = regions.m_RangeCollection[0].End.Row + 1;
                // End.Row + 1 is positive for any real selection, so the append branch here only
                // handles a negative end row.
                if (count > 0)
                    this.InserRowMethod(this.gridMulPrice, count);
                else
                    this.InserRowMethod(this.gridMulPrice, this.gridMulPrice.Rows.Count);
            }
            else
            {
                // With no selection range, the row is appended after the last row.
                this.InserRowMethod(this.gridMulPrice, this.gridMulPrice.Rows.Count);
            }
            // SetGridControl runs after every insert, whichever branch was taken.
            this.SetGridControl();

        }


        private void DeleteRow_Click(object sender, EventArgs e)
        {
            // Nothing happens while the active cell is in row 0, so the header row cannot start a
            // delete.
            if (this.gridMulPrice.Selection != null && this.gridMulPrice.Selection.ActivePosition.Row > 0)
            {
                SourceGrid.RangeRegion regions = this.gridMulPrice.Selection.GetSelectionRegion();
                if (regions.m_RangeCollection.Count == 0) return;
                int start_Row = regions.m_RangeCollection[0].Start.Row;
                int start_Col = regions.m_RangeCollection[0].Start.Column;
                int rowCount = regions.m_RangeCollection[0].RowsCount;
                // A range that starts on row 0 is clipped so the header row survives. Rows 0 to 3
                // give RowsCount 4, which becomes 3 rows starting at row 1.
                if (start_Row < 1)
                {
                    rowCount -= 1 - start_Row;
                    start_Row = 1;
                }
                // Declining the prompt returns before any change, so the edited flag stays as it
                // was.
                if (FrmMessage.Show("是否继续删除该行?", FrmMessageType.YesNo) == DialogResult.No)
                {
                    return;
                }
                for (int i = 0; i < this.gridMulPrice.Columns.Count; i++)
                {
                    if (this.gridMulPrice[start_Row, i] != null)
                    {
                        // A merged cell spanning no more rows than are being deleted vanishes with
                        // them; only longer spans are kept.
                        int rowSpan = this.gridMulPrice[start_Row, i].RowSpan;
                        if (rowSpan > rowCount)
                        {
                            // Only a merged cell whose origin is on the first deleted row and that
                            // spans past the selection is rebuilt here. Its origin moves below the
                            // deleted rows with the span reduced by their number, so the merge and
                            // its value survive the removal. For example, a 3-row span at row 4 with
                            // one row deleted becomes a 2-row span at row 5.
                            if (this.gridMulPrice[start_Row, i].Range.Start.Row == start_Row)
                            {
                                int colSpan = this.gridMulPrice[start_Row, i].ColumnSpan;
                                object cellValue = this.gridMulPrice[start_Row, i].Value;
                                this.gridMulPrice[start_Row, i] = null;
                                // Setting the old position to null first frees the origin, so the
                                // new cell below the deleted rows does not overlap it.
                                this.gridMulPrice[start_Row + rowCount, i] = new SourceGrid.Cells.Cell(cellValue);
                                SourceGrid.Cells.Views.Cell dataView = new SourceGrid.Cells.Views.Cell();
                                dataView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                                SourceGrid.Cells.Editors.TextBox text1 = new SourceGrid.Cells.Editors.TextBox(typeof(string));
                                this.gridMulPrice[start_Row + rowCount, i].Editor = text1;
                                this.gridMulPrice[start_Row + rowCount, i].View = dataView;
                                this.gridMulPrice[start_Row + rowCount, i].RowSpan = rowSpan - rowCount;
                                this.gridMulPrice[start_Row + rowCount, i].ColumnSpan = colSpan;
                                this.gridMulPrice.InvalidateRange(regions.m_RangeCollection[0]);
                            }
                        }
                    }
                }
                // Each Remove shifts the rows below up by one, so the same index is removed
                // rowCount times. A rebuilt merged cell then moves back up to start_Row with its
                // reduced span.
                for (int i = 0; i < rowCount; i++)
                {
                    this.gridMulPrice.Rows.Remove(start_Row);
                }
                // The edited flag is set only after rows were actually removed.
                Consts.IsMulPriceEdited = true;
            }
        }
    }
}
