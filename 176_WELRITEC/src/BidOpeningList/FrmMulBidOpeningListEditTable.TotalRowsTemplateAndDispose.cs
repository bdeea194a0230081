/*
 * Handles row deletion, export, import and disposal for the multi-price edit form. Deleting rows
 * from the total-price grid first moves any merged cell that starts on the deleted block below it,
 * so the merge survives for the rows that remain. Export turns the saved price-grid XML, found
 * under _editPath and named by _bidPriceTableItemInfo, into an Excel file and can show it in
 * Explorer. Import fills gridMulPrice from an Excel file, then SetGridControl walks every cell and
 * reattaches controllers according to each column header's GridHeaderAttribute.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Aspose.Words.Tables;
using Comm.Library;
using DevAge.Drawing;
using WELRITEC.BaseLibrary;
using WELRITEC.BidPriceLibrary.FileHelper;
using WELRITEC.BidPriceLibrary.Model;
using ObjectListViewEx;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Views;
using Cell = SourceGrid.Cells.Cell;
using Screen = System.Windows.Forms.Screen;
using System.Xml.Linq;
using System.Diagnostics;
using System.IO;
using WELRITEC.BidPriceLibrary;

namespace WELRITEC.BidOpeningList
{
    public partial class FrmMulBidOpeningListEditTable : Form
    {
        #region 删除行
        /// <summary>
        /// Works only on the first selected range and never removes header row 0; if the active row
        /// is the header or the selection has no ranges, nothing happens.
        /// </summary>
        private void lblTotalPriceDelRow_Click(object sender, EventArgs e)
        {
            if (gridMulTotalPrice.Selection != null && gridMulTotalPrice.Selection.ActivePosition.Row > 0)
            {
                RangeRegion slt = gridMulTotalPrice.Selection.GetSelectionRegion();
                if (slt.m_RangeCollection.Count == 0)
                    return;
                Position startpos = slt.m_RangeCollection[0].Start;
                int startRow = startpos.Row;
                int startCol = startpos.Column;
                int rows = slt.m_RangeCollection[0].RowsCount;
                // A range that begins at the header is clipped to start at row 1, so a range
                // starting at row 0 with 3 rows becomes row 1 with 2 rows.
                if (startRow < 1)
                {
                    rows -= 1 - startRow;
                    startRow = 1;
                }
                bool isFind = false;
                // Only the first row of the range is checked for values, so the confirmation
                // reflects that row alone and later rows are removed without inspection.
                for (int col = 0; col < gridMulTotalPrice.Columns.Count; col++)
                {
                    if (gridMulTotalPrice[startRow, col] != null && gridMulTotalPrice[startRow, col].Value != null)
                    {
                        isFind = true;
                        break;
                    }

                }


                if (isFind)
                {
                    if (FrmMessage.Show("该行存在非空单元格，是否继续删除?", FrmMessageType.YesNo) == DialogResult.No)
                    {
                        return;
                    }
                }
                // Before removing rows, any merged cell that starts on startRow and spans past the
                // selection is moved down below the selected rows with its RowSpan reduced by the
                // number of removed rows. Otherwise removing the rows would lose the merge for the rows below.
                for (int col = 0; col < gridMulTotalPrice.Columns.Count; col++)
                {
                    if (gridMulTotalPrice[startRow, col] != null)
                    {
                        int cellRowSpan = gridMulTotalPrice[startRow, col].RowSpan;
                        // Only a span longer than the removed count reaches past the deletion. For
                        // example, a cell at row 2 spanning 5 rows with 2 rows removed is
                        // recreated at row 4 with RowSpan 3, and after the removal it sits at row
                        // 2 covering rows 2 to 4, which were the original rows 4 to 6.
                        if (cellRowSpan > rows)
                        {
                            // Only a cell whose own range begins on startRow is moved, so a merge
                            // that starts on an earlier row is not recreated here.
                            if (gridMulTotalPrice[startRow, col].Range.Start.Row == startRow)
                            {
                                // We remember the ColumnSpan before removing the cell, because when we remove a cell, 
                                //the ColumnSpan is lost
                                int colSpan = gridMulTotalPrice[startRow, col].ColumnSpan;
                                object cellValue = gridMulTotalPrice[startRow, col].Value;
                                // Remove the source cell
                                gridMulTotalPrice[startRow, col] = null;
                                // Set a new cell at (startRow+rows, col)
                                gridMulTotalPrice[startRow + rows, col] = new Cell();
                                gridMulTotalPrice[startRow + rows, col].Value = cellValue;

                                // The recreated cell gets a fresh centred view and a string text
                                // editor rather than the view and editor of the cell it replaces.
                                SourceGrid.Cells.Views.Cell view = new SourceGrid.Cells.Views.Cell();
                                view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                                SourceGrid.Cells.Editors.TextBox editor = new SourceGrid.Cells.Editors.TextBox(typeof(string));
                                gridMulTotalPrice[startRow + rows, col].Editor = editor;
                                gridMulTotalPrice[startRow + rows, col].View = view;
                                // Decrement the RowSpan by the number of removed rows
                                gridMulTotalPrice[startRow + rows, col].RowSpan = cellRowSpan - rows;
                                // make sure the new cell has the same ColumnSpan of the original 
                                gridMulTotalPrice[startRow + rows, col].ColumnSpan = colSpan;
                                gridMulTotalPrice.InvalidateRange(slt.m_RangeCollection[0]);
                            }
                        }
                    }
                }
                // Removing at the same index repeatedly works because each removal shifts the
                // following rows up into startRow.
                for (int i = 0; i < rows; i++)
                {
                    gridMulTotalPrice.Rows.Remove(startRow);
                }
            }

        }
        #endregion

        #region 点击汇总表
        private void gridMulTotalPrice_Click(object sender, EventArgs e)
        {
            pnlDesign.Enabled = false;
        }
        #endregion

        #region 导出
        private void lblExportTemplate_Click(object sender, EventArgs e)
        {
            lblExportTemplate.Focus();

            // The file's existence is the only success check on the path XmlToExcel returns, so if
            // no file exists the handler ends without any message.
            string persistFile = System.IO.Path.Combine(_editPath, _bidPriceTableItemInfo.MulPriceGridXMLFileName);
            string str = MulPriceXmlToExcel.XmlToExcel(persistFile);
            if (!File.Exists(str))
            {
                return;
            }
            DialogResult dr = FrmMessage.Show("是否打开文件位置！", FrmMessageType.OKCancel);
            if (dr ==DialogResult.OK)
            {
                ProcessStartInfo Psi = new ProcessStartInfo("Explorer.exe");
                // Explorer's /select switch opens the containing folder with the exported file
                // highlighted, and the quotes keep a path with spaces as one argument.
                Psi.Arguments = @"/e,/select," + "\"" + str + "\"";
                Process.Start(Psi);
            }
        }
        #endregion

        #region 导入数据

        private void lblImportData_Click(object sender, EventArgs e)
        {
            // Any exception from the dialog, the import or SetGridControl is written to the log
            // and shown in a modal message instead of leaving the handler.
            try
            {
                OpenFileDialog o = new OpenFileDialog();
                o.Filter = "Excel文件|*.xlsx;*.xls";
                if (o.ShowDialog() == DialogResult.OK)
                {
                    var row = new SourceGridRow() { Level = "1", Height = "30" };
                    for (int i = 0; i < gridMulPrice.ColumnsCount; i++)
                    {
                        var gridCol = new SourceGridCloumn() { ContentAlignment = "alignmentCenter" };
                        if (row.SourceGridColumns == null)
                        {
                            row.SourceGridColumns = new System.Collections.Generic.List<SourceGridCloumn>();
                        }
                        row.SourceGridColumns.Add(gridCol);
                    }
                    // ImportData rewrites gridMulPrice from the chosen workbook, and
                    // SetGridControl runs afterwards so that the imported cells get the header and
                    // number controllers.
                    SourceGridHelper.ImportData(o.FileName, gridMulPrice, this);
                    SetGridControl();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                FrmMessage.ShowModal(ex.Message);
            }

        }

        #endregion

        /// <summary>
        /// Each controller is removed before it is added so that repeated calls, such as one after
        /// every import, never attach the same controller twice to a cell.
        /// </summary>
        private void SetGridControl()
        {
            for (int i = 0; i < gridMulPrice.RowsCount; i++)
            {
                for (int j = 0; j < gridMulPrice.ColumnsCount; j++)
                {
                    var c = gridMulPrice[i, j];
                    // A column's data type is read from the Tag of its header cell in row 0, so
                    // every row of that column is treated the same way.
                    var headerAttr = gridMulPrice[0, j].Tag as GridHeaderAttribute;
                    if (i == 0)
                    {
                        c.RemoveController(_headerNullControl);
                        c.AddController(_headerNullControl);
                    }
                    else
                    {
                        // Columns with no header attribute or no Type keep the controllers they
                        // already have, and any type other than number has the number controller
                        // taken off.
                        if (headerAttr != null && headerAttr.Type!=null)
                        {
                            if (headerAttr.Type == "number")
                            {
                                c.RemoveController(_isNumControl);
                                c.AddController(_isNumControl);
                            }
                            else
                            {
                                c.RemoveController(_isNumControl);
                            }
                        }
                    }
                }
               
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit dispose, not when called from a
            // finaliser, before the base form releases its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
