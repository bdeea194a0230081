/*
 * Provides an editable price table: a SourceGrid with one fixed header row, plus toolbar handlers
 * that add and delete rows and columns and mark one column as the name column and one as the price
 * column. The two marks are kept as column indexes in priceNameColIndex and priceColIndex and
 * shown by a DeepSkyBlue or Orange header cell. -1 means the mark is unset. Each handler that
 * inserts, removes or marks a column updates these indexes so they keep pointing at the same
 * header. CreateCell builds the styled cells, and InserRowMethod adds data rows and carries over
 * any cell already covering the new position.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC;
using DevAge.Drawing;
using WELRITEC.BaseModel;
using WELRITEC.BaseLibrary;
using SourceGrid.Cells.Editors;

namespace WELRITEC.BiddingFileMaker.Controls
{
    public partial class CtrlMulPrice : System.Windows.Forms.UserControl
    {

        /// <summary>
        /// Index of the column whose header is DeepSkyBlue, or -1 when none is marked; shifted by
        /// column inserts and deletes.
        /// </summary>
        private int priceNameColIndex = -1;
        /// <summary>
        /// Index of the column whose header is Orange, or -1 when none is marked; kept in step with
        /// priceNameColIndex, and a column never holds both marks.
        /// </summary>
        private int priceColIndex = -1;
        public CtrlMulPrice()
        {
            // InitializeComponent creates grid1, so it must run before InitializeSource fills it.
            InitializeComponent();
            InitializeSource();
        }

        private void InitializeSourceEx() 
        {
          
        }

        private void InitializeSource()
        {
            // Set the number of columns
            this.grid1.ColumnsCount = 6;
            // Set the number of header rows
            this.grid1.FixedRows = 1;
            // Creates the header row that FixedRows = 1 keeps fixed; the marked headers are at
            // columns 1 and 4, matching the two index assignments below.
            this.grid1.Rows.Insert(0);
            SourceGrid.Cells.Cell cell0 = CreateCell("编号", Color.White);
            this.grid1[0, 0] = cell0;
            SourceGrid.Cells.Cell cell1 = CreateCell("报价名称", Color.DeepSkyBlue);
            this.grid1[0, 1] = cell1;
            priceNameColIndex = 1;
            SourceGrid.Cells.Cell cell2 = CreateCell("单价", Color.White);
            this.grid1[0, 2] = cell2;
            SourceGrid.Cells.Cell cell3 = CreateCell("数量", Color.White);
            this.grid1[0, 3] = cell3;
            SourceGrid.Cells.Cell cell4 = CreateCell("报价", Color.Orange);
            this.grid1[0, 4] = cell4;
            priceColIndex = 4;
            SourceGrid.Cells.Cell cell5 = CreateCell("备注", Color.White);
            this.grid1[0, 5] = cell5;

            this.grid1.Rows[0].Height = 35;
            this.grid1.Columns[0].Width = 100;
            this.grid1.Columns[1].Width = 200;
            this.grid1.Columns[2].Width = 100;
            this.grid1.Columns[3].Width = 100;
            this.grid1.Columns[4].Width = 200;
            this.grid1.Columns[5].Width = 100;


            // Passing the current row count appends each row at the end, so the grid starts with
            // the header plus two empty data rows (rows 1 and 2).
            InserRowMethod(this.grid1.Rows.Count);
            InserRowMethod(this.grid1.Rows.Count);
        }

        private SourceGrid.Cells.Cell CreateCell(string text, Color color)
        {
            // Each cell gets its own View, so header color is per cell; the mark handlers change a
            // header's color by replacing the whole cell.
            SourceGrid.Cells.Cell cell = new SourceGrid.Cells.Cell();
            SourceGrid.Cells.Views.Cell view1 = new SourceGrid.Cells.Views.Cell();
            view1.Font = new Font("微软雅黑", 10F);
            view1.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
            SourceGrid.Cells.Editors.TextBox t = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            cell.Editor = t;
            view1.WordWrap = true;
            view1.BackColor = color;
            cell.View = view1;
            cell.Value = text;
            return cell;
        }

        /// <summary>
        /// Inserts a row at index rowCount and fills every column with a white, editable cell.
        /// </summary>
        private void InserRowMethod(int rowCount)
        {
            this.grid1.Rows.Insert(rowCount);
            this.grid1.Rows[rowCount].Height = 30;
            for (int i = 0; i < this.grid1.ColumnsCount; i++)
            {
                int ColumnSpan = 1, RowSpan = 1;
                int macthRow = rowCount;
                int macthCol = i;

                object Value = null;


                // A non-null cell here already covers the new position; the code rebuilds it at
                // its origin (Range.Start), keeping its value and column span.
                if (this.grid1[rowCount, i] != null)
                {
                    macthRow = this.grid1[rowCount, i].Range.Start.Row;
                    macthCol = this.grid1[rowCount, i].Range.Start.Column;
                    Value = this.grid1[macthRow, macthCol].Value;
                    ColumnSpan = this.grid1[macthRow, macthCol].ColumnSpan;
                    int iLastRowEnd = this.grid1[macthRow, macthCol].Range.End.Row;
                    // The row span grows by one only when the row just past the old span's end
                    // exists and is empty there; otherwise the old span is kept.
                    if (iLastRowEnd + 1 < this.grid1.RowsCount && this.grid1[iLastRowEnd + 1, macthCol] == null)
                        RowSpan = this.grid1[macthRow, macthCol].RowSpan + 1;
                    else
                        RowSpan = this.grid1[macthRow, macthCol].RowSpan;
                    // The old cell is cleared before the replacement is set at the same origin.
                    this.grid1[macthRow, macthCol] = null;
                }

                SourceGrid.Cells.Cell cell = CreateCell("", Color.White);
                if (Value != null)
                    cell.Value = Value;

                this.grid1[macthRow, macthCol] = cell;
                cell.SetSpan(RowSpan, ColumnSpan);
            }

        }

        /// <summary>
        /// Gives column range.End.Column an empty white header and a width of 100. Null cells from
        /// row Start.Row + 1 down to End.Row are filled with plain cells that have no editor or
        /// view.
        /// </summary>
        public void InsertColumn(SourceGrid.Range range)
        {
            this.grid1[0, range.End.Column] = CreateCell("", Color.White);
            this.grid1.Columns[range.End.Column].Width = 100;
            for (int r = range.Start.Row + 1; r <= range.End.Row; r++)
            {
                for (int c = range.Start.Column; c <= range.End.Column; c++)
                {
                    if (this.grid1[r, c] == null)
                        this.grid1[r, c] = new SourceGrid.Cells.Cell();
                }
            }
        }

        private void AddRow_Click(object sender, EventArgs e)
        {
            SourceGrid.RangeRegion region = new SourceGrid.RangeRegion();
            region = this.grid1.Selection.GetSelectionRegion();
            if (this.grid1.Selection != null && region.GetRanges().Count > 0)
            {
                // Inserts below the first selected range, e.g. a selection of rows 2 to 3 inserts
                // at row 4; with no selection the row is appended.
                int CurRow = region.GetRanges()[0].End.Row + 1;
                if (CurRow > 0)
                    InserRowMethod(CurRow);
                else
                    InserRowMethod(this.grid1.Rows.Count);
            }
            else
            {
                InserRowMethod(this.grid1.Rows.Count);
            }
        }

        private void DeleteRow_Click(object sender, EventArgs e)
        {
            // Runs only when the active cell is below the header, so row 0 is never the focus of a
            // delete.
            if (this.grid1.Selection != null && this.grid1.Selection.ActivePosition.Row > 0)
            {
                SourceGrid.RangeRegion region = new SourceGrid.RangeRegion();
                region = this.grid1.Selection.GetSelectionRegion();
                int CurRow = region.GetRanges()[0].Start.Row;
                int RowCont = region.GetRanges()[0].RowsCount;
                // Leaves the header out of the removed rows: a selection of rows 0 to 2 gives
                // CurRow 0 and RowCont 3. That becomes CurRow 1 and RowCont 2, which removes rows
                // 1 and 2.
                if (CurRow < 1)
                {
                    RowCont -= 1 - CurRow;
                    CurRow = 1;
                }

                for (int i = 0; i < RowCont; i++)
                {
                    // The same index is removed each time because later rows shift up after each
                    // removal.
                    this.grid1.Rows.Remove(CurRow);

                }
            }
        }

        private void AddColumn_Click(object sender, EventArgs e)
        {
            SourceGrid.RangeRegion region = new SourceGrid.RangeRegion();
            region = this.grid1.Selection.GetSelectionRegion();
            if (this.grid1.Selection != null && region.GetRanges().Count > 0)
            {
                // The new column goes right after the first selected range; InsertColumn then
                // gives it a header and fills its data rows.
                int CurColumn = region.GetRanges()[0].End.Column + 1;
                this.grid1.Columns.Insert(CurColumn);
                InsertColumn(new SourceGrid.Range(0, CurColumn, this.grid1.Rows.Count - 1, CurColumn));
                // Marks at or after the insert point shift right, e.g. inserting at 3 moves
                // priceColIndex from 4 to 5, while inserting at 5 leaves it at 4.
                if (CurColumn <= priceNameColIndex)
                {
                    priceNameColIndex++;
                }
                if (CurColumn <= priceColIndex)
                {
                    priceColIndex++;
                }
            }
        }

        private void DeleteColumn_Click(object sender, EventArgs e)
        {
            // Keeps at least one column in the grid.
            if (this.grid1.ColumnsCount == 1)
            {
                FrmMessage.Show("最后一列不能删除！");
                return;
            }
            SourceGrid.RangeRegion region = new SourceGrid.RangeRegion();
            region = this.grid1.Selection.GetSelectionRegion();
            if (this.grid1.Selection != null && region.GetRanges().Count > 0)
            {
                // Only the first column of the first selected range is removed, even if more are
                // selected.
                int CurColumn = region.GetRanges()[0].Start.Column;
                this.grid1.Columns.Remove(CurColumn);
                // Marks to the right shift left by one (deleting column 2 moves priceColIndex from
                // 4 to 3); deleting the marked column itself clears its mark to -1.
                if (CurColumn < priceNameColIndex)
                {
                    priceNameColIndex--;
                }
                else if (CurColumn == priceNameColIndex)
                {
                    priceNameColIndex = -1;
                }
                if (CurColumn < priceColIndex)
                {
                    priceColIndex--;
                }
                else if (CurColumn == priceColIndex)
                {
                    priceColIndex = -1;
                }
            }
        }

        private void MarkPriceNameColumn_Click(object sender, EventArgs e)
        {
            SourceGrid.RangeRegion region = new SourceGrid.RangeRegion();
            region = this.grid1.Selection.GetSelectionRegion();
            if (region.GetRanges().Count <= 0)
            {
                return;
            }
            // Marking needs a single-column selection; only its first range's start column is
            // used.
            if (region.GetRanges().Count > 0 && region.GetRanges()[0].ColumnsCount > 1)
            {
                FrmMessage.Show("请选中一列进行标记！");
                return;
            }
            if (this.grid1.Selection != null)
            {
                int CurColumn = region.GetRanges()[0].Start.Column;
                if (priceNameColIndex == CurColumn) return;
                // A column holds only one mark, so taking the price column for names clears
                // priceColIndex; its orange header is replaced below.
                if (CurColumn == priceColIndex) priceColIndex = -1;
                string text = "";
                // The previous name header is rebuilt in white with its text kept.
                if (priceNameColIndex != -1)
                {
                    if(grid1[0, priceNameColIndex].Value != null)
                        text = grid1[0, priceNameColIndex].Value.ToString();
                    SourceGrid.Cells.Cell cell = CreateCell(text, Color.White);
                    this.grid1[0, priceNameColIndex] = cell;
                }
                if (grid1[0, CurColumn].Value != null)
                    text = grid1[0, CurColumn].Value.ToString();
                // The new name header is rebuilt in DeepSkyBlue, keeping its existing value.
                SourceGrid.Cells.Cell cell2 = CreateCell(text, Color.DeepSkyBlue);
                this.grid1[0, CurColumn] = cell2;
                this.grid1.Refresh();
                priceNameColIndex = CurColumn;

            }
        }

        private void MarkPriceColumn_Click(object sender, EventArgs e)
        {
            SourceGrid.RangeRegion region = new SourceGrid.RangeRegion();
            region = this.grid1.Selection.GetSelectionRegion();
            if (region.GetRanges().Count <= 0)
            {
                return;
            }
            if (region.GetRanges().Count > 0 && region.GetRanges()[0].ColumnsCount > 1)
            {
                FrmMessage.Show("请选中一列进行标记！");
                return;
            }
            if (this.grid1.Selection != null)
            {
                int CurColumn = region.GetRanges()[0].Start.Column;
                string text = "";
                if (priceColIndex == CurColumn) return;
                // A column holds only one mark, so taking the name column for prices clears
                // priceNameColIndex; its blue header is replaced below.
                if (CurColumn == priceNameColIndex) priceNameColIndex = -1;       
                // The previous price header is rebuilt in white with its text kept, and the new
                // one is rebuilt in Orange.
                if (priceColIndex != -1)
                {
                    if(grid1[0, priceColIndex].Value != null)
                        text = grid1[0, priceColIndex].Value.ToString();
                    SourceGrid.Cells.Cell cell = CreateCell(text, Color.White);
                    this.grid1[0, priceColIndex] = cell;
                }
                if (grid1[0, CurColumn].Value != null)
                    text = grid1[0, CurColumn].Value.ToString();
                SourceGrid.Cells.Cell cell2 = CreateCell(text, Color.Orange);
                this.grid1[0, CurColumn] = cell2;
                this.grid1.Refresh();
                priceColIndex = CurColumn;
            }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Shows both tracked indexes; -1 means that mark is unset.
            FrmMessage.Show("name: " + priceNameColIndex.ToString() + "     price:  " + priceColIndex.ToString());
        }

    }
}
