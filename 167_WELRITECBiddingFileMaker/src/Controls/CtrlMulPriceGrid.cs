/*
 * Provides a SourceGrid-based editor for a price table made of a fixed header row over seven
 * columns, followed by six empty rows. The handlers insert and delete rows and columns below or
 * after the current selection. They can also mark one column as the price-name column (blue
 * header) and one as the price column (orange header). The two marks are kept in priceNameColIndex
 * and priceColIndex, where -1 means unmarked. Column insertions and deletions shift these indices,
 * and marking one column clears the other mark if it sat on the same column. New rows are built by
 * InserRowMethod, which rebuilds any merged cell that the new row falls under.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using SourceGrid;
using SourceGrid.Cells;

namespace WELRITEC.BiddingFileMaker.Controls
{
    public partial class CtrlMulPriceGrid : UserControl
    {
        /// <summary>
        /// Starts at 1, the goods-name column, but its header stays white until a column is marked
        /// explicitly.
        /// </summary>
        private int priceNameColIndex = -1;    //报价名称所在列
        /// <summary>
        /// Starts at 4, the fifth column, also with a white header; column 2 is not pre-marked.
        /// </summary>
        private int priceColIndex = -1;    //报价所在列

        public CtrlMulPriceGrid()
        {
            // InitializeComponent must run first because it creates the grid that InitializeSource
            // fills.
            InitializeComponent();

            InitializeSource();
        }

        /// <summary>
        /// 初始化投标信息
        /// </summary>
        private void InitializeSource()
        {
            // The header row is inserted before any cells are assigned to it; FixedRows = 1 keeps
            // that row as the fixed header.
            mulBidOpeningListGrid.ColumnsCount = 7;
            mulBidOpeningListGrid.FixedRows = 1;
            mulBidOpeningListGrid.Rows.Insert(0);              

            Cell cell1 = CreateCell("序号", Color.White);
            mulBidOpeningListGrid[0, 0] = cell1;

            Cell cell2 = CreateCell("货物名称", Color.White);
            mulBidOpeningListGrid[0, 1] = cell2;

            //默认标记色为白色          
            priceNameColIndex = 1;

            Cell cell3 = CreateCell("报价", Color.White);
            mulBidOpeningListGrid[0, 2] = cell3;

            Cell cell4 = CreateCell("制造商全称", Color.White);
            mulBidOpeningListGrid[0, 3] = cell4;

            Cell cell5 = CreateCell("报价保证金", Color.White);
            mulBidOpeningListGrid[0, 4] = cell5;

            //默认为白色            
            priceColIndex = 4;

            Cell cell6 = CreateCell("交货期", Color.White);
            mulBidOpeningListGrid[0, 5] = cell6;

            Cell cell7 = CreateCell("备注", Color.White);
            mulBidOpeningListGrid[0, 6] = cell7;

            mulBidOpeningListGrid.Rows[0].Height = 35;
            // Column 6 is not given a width, so it keeps the grid's default.
            mulBidOpeningListGrid.Columns[0].Width = 30;
            mulBidOpeningListGrid.Columns[1].Width = 80;
            mulBidOpeningListGrid.Columns[2].Width = 60;
            mulBidOpeningListGrid.Columns[3].Width = 60;
            mulBidOpeningListGrid.Columns[4].Width = 60;
            mulBidOpeningListGrid.Columns[5].Width = 80;

            //添加6行
            InserRowMethod(mulBidOpeningListGrid.Rows.Count);
            // Each call appends at the current row count, so these six calls produce data rows 1
            // to 6 below the header.
            InserRowMethod(mulBidOpeningListGrid.Rows.Count);
            InserRowMethod(mulBidOpeningListGrid.Rows.Count);
            InserRowMethod(mulBidOpeningListGrid.Rows.Count);
            InserRowMethod(mulBidOpeningListGrid.Rows.Count);
            InserRowMethod(mulBidOpeningListGrid.Rows.Count);
        }

        /// <summary>
        /// 创建单元格
        /// </summary>
        private Cell CreateCell(string text, Color color)
        {
            // Every cell gets its own view and text-box editor, so a cell's colour can only be
            // changed by replacing the whole cell, as the marking handlers do.
            Cell cell = new Cell();
            SourceGrid.Cells.Views.Cell view = new SourceGrid.Cells.Views.Cell();

            view.Font = new System.Drawing.Font("微软雅黑", 10F);
            view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;

            SourceGrid.Cells.Editors.TextBox tb = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            cell.Editor = tb;

            view.WordWrap = true;
            view.BackColor = color;

            cell.View = view;

            cell.Value = text;

            return cell;
        }

        /// <summary>
        /// 插入空行
        /// </summary>
        private void InserRowMethod(int rowCount)
        {
            // Inserts a row of height 30 at rowCount and then walks every column. Where the grid
            // returns a cell for the new position, the code finds that cell's start position,
            // copies its text and column span, and works out a new row span. The span grows by one
            // if the row just below the cell's range exists and holds no cell in that column;
            // otherwise it stays the same. For example, a cell starting at row 2 with RowSpan 2
            // ends at row 3; if row 4 exists and is empty in that column, the new span is 3.
            mulBidOpeningListGrid.Rows.Insert(rowCount);
            mulBidOpeningListGrid.Rows[rowCount].Height = 30;
            for (int cIndex = 0; cIndex < mulBidOpeningListGrid.ColumnsCount; cIndex++)
            {
                int colSpan = 1;
                int rowSpan = 1;
                
                int cellRow = rowCount;
                int cellColumn = cIndex;

                object value = null;

                if (mulBidOpeningListGrid[rowCount, cIndex] != null)
                {
                    cellRow = mulBidOpeningListGrid[rowCount, cIndex].Range.Start.Row;
                    cellColumn = mulBidOpeningListGrid[rowCount, cIndex].Range.Start.Column;
                    value = mulBidOpeningListGrid[cellRow, cellColumn].Value;

                    colSpan = mulBidOpeningListGrid[cellRow, cellColumn].ColumnSpan;

                    #region 插入时可能会分割已设置合并的内容，根据是否相等来判定
                    int rSpan = mulBidOpeningListGrid[cellRow, cellColumn].Range.End.Row;
                    //判断下一行与当前列是否为空，若为空则rowSpan加1代表复制当前行并且插入到下边
                    if (rSpan + 1 < mulBidOpeningListGrid.RowsCount && mulBidOpeningListGrid[rSpan + 1, cellColumn] == null)
                        rowSpan = mulBidOpeningListGrid[cellRow, cellColumn].RowSpan + 1;
                    else rowSpan = mulBidOpeningListGrid[cellRow, cellColumn].RowSpan;
                    #endregion

                    // The old cell is removed first, and the replacement is then written at the
                    // same start position with the new span.
                    mulBidOpeningListGrid[cellRow, cellColumn] = null;
                }

                // The replacement keeps the merged cell's text, and a merged cell keeps its column span.
                Cell cell = CreateCell(value == null ? "" : value.ToString(), Color.White);

                mulBidOpeningListGrid[cellRow, cellColumn] = cell;
                // The span is applied after the cell is placed in the grid.
                cell.SetSpan(rowSpan, colSpan);
            }
        }

        /// <summary>
        /// 插入空列
        /// </summary>
        public void InsertColumn(Range range)
        {
            // Expects a range that starts at the header row. The header cell goes into the range's
            // last column with width 100. Empty positions below the header are filled with bare
            // Cell objects that have none of CreateCell's font, editor or colour. With the range
            // AddColumn_Click builds over 7 rows, rows 1 to 6 of that one column are filled.
            mulBidOpeningListGrid[0, range.End.Column] = CreateCell("", Color.White);
            mulBidOpeningListGrid.Columns[range.End.Column].Width = 100;

            for (int rIndex = range.Start.Row + 1; rIndex <= range.End.Row; rIndex++)
            {
                for (int cIndex = range.Start.Column; cIndex <= range.End.Column; cIndex++)
                {
                    if (mulBidOpeningListGrid[rIndex, cIndex] == null)
                        mulBidOpeningListGrid[rIndex, cIndex] = new Cell();                    
                }
            }
        }

        /// <summary>
        /// 新增行
        /// </summary>
        private void AddRow_Click(object sender, EventArgs e)
        {
            // The new row goes just after the end of the first selected range; a selection ending
            // at row 3 inserts at row 4. With no selected range, the row is appended at the end.
            RangeRegion rr = mulBidOpeningListGrid.Selection.GetSelectionRegion();

            if (mulBidOpeningListGrid.Selection != null && rr.m_RangeCollection.Count > 0)
            {
                int row = rr.m_RangeCollection[0].End.Row + 1;
                if (row > 0)                
                    InserRowMethod(row);                             
                else                
                    InserRowMethod(mulBidOpeningListGrid.Rows.Count);                                
            }
            else
            {               
                InserRowMethod(mulBidOpeningListGrid.Rows.Count);
            }
        }

        /// <summary>
        /// 删除行
        /// </summary>
        private void DeleteRow_Click(object sender, EventArgs e)
        {
            // Nothing happens when the active cell is in the header row. Rows are removed
            // repeatedly at the same index because each removal moves the following rows up. A
            // selection that starts in the header is clipped: rows 0 to 2 (RowsCount 3) become row
            // 1 with rowCount 2, which removes rows 1 and 2.
            if (mulBidOpeningListGrid.Selection != null && mulBidOpeningListGrid.Selection.ActivePosition.Row > 0)
            {
                RangeRegion rr = mulBidOpeningListGrid.Selection.GetSelectionRegion();
                int row = rr.m_RangeCollection[0].Start.Row;
                int rowCount = rr.m_RangeCollection[0].RowsCount;
                if (row < 1)
                {
                    rowCount -= 1 - row;
                    row = 1;
                }

                for (int i = 0; i < rowCount; i++)
                {
                    mulBidOpeningListGrid.Rows.Remove(row);
                }
            }
        }

        /// <summary>
        /// 新增列
        /// </summary>
        private void AddColumn_Click(object sender, EventArgs e)
        {
            RangeRegion rr = mulBidOpeningListGrid.Selection.GetSelectionRegion();

            if (mulBidOpeningListGrid.Selection != null && rr.m_RangeCollection.Count > 0)
            {
                // The column is inserted after the end of the first selected range and then filled
                // by InsertColumn. Marks at or after the new index shift right: with priceColIndex
                // 4, inserting at 3 makes it 5, while inserting at 5 leaves it at 4.
                int col = rr.m_RangeCollection[0].End.Column + 1;  
                this.mulBidOpeningListGrid.Columns.Insert(col);
                InsertColumn(new Range(0,col,this.mulBidOpeningListGrid.Rows.Count-1,col));

                if (col <= this.priceNameColIndex)
                {
                    this.priceNameColIndex ++;
                }
                if (col <= this.priceColIndex)
                {
                    this.priceColIndex ++;
                }
            }
        }

        /// <summary>
        /// 删除列
        /// </summary>
        private void DeleteColumn_Click(object sender, EventArgs e)
        {
            // The grid always keeps at least one column.
            if (this.mulBidOpeningListGrid.ColumnsCount == 1)
            {
                MessageBox.Show("最后一列不能删除！");
            }
            else
            {
                RangeRegion rr = mulBidOpeningListGrid.Selection.GetSelectionRegion();

                if (mulBidOpeningListGrid.Selection != null && rr.m_RangeCollection.Count > 0)
                {
                    // Only the first column of the first selected range is removed, even if
                    // several columns are selected. A mark to the right moves left by one, and a
                    // mark on the removed column becomes -1. For example, with priceNameColIndex
                    // 1, deleting column 0 gives 0 and deleting column 1 gives -1.
                    int col = rr.m_RangeCollection[0].Start.Column;
                    this.mulBidOpeningListGrid.Columns.Remove(col);

                    //判断是否包含报价列或者报价名称列
                    if (col < this.priceNameColIndex)
                    {
                        this.priceNameColIndex --;
                    }
                    else if (col == this.priceNameColIndex)
                    {
                        this.priceNameColIndex = -1;
                    }

                    if (col < this.priceColIndex)
                    {
                        this.priceColIndex --;
                    }
                    else if (col == this.priceColIndex)
                    {
                        this.priceColIndex = -1;
                    }
                }
            }            
        }

        /// <summary>
        /// 标记报价名称列
        /// </summary>
        private void MarkPriceNameColumn_Click(object sender, EventArgs e)
        {
            // Requires a selection exactly one column wide and does nothing if that column is
            // already the price-name column. Header cells are replaced rather than recoloured: the
            // old mark's header is rebuilt white and the new one is rebuilt DeepSkyBlue, each
            // carrying over the header text.
            RangeRegion rr = mulBidOpeningListGrid.Selection.GetSelectionRegion();

            if (rr.m_RangeCollection.Count <= 0)
                return ;

            if (rr.m_RangeCollection.Count > 0 && rr.m_RangeCollection[0].ColumnsCount > 1)
            {
                MessageBox.Show("请选中一列进行标记！");
                return ;
            }

            if (mulBidOpeningListGrid.Selection != null)
            {
                int nowIndex = rr.m_RangeCollection[0].Start.Column;
                if (this.priceNameColIndex == nowIndex)
                    return;

                // If the column was the price column, that mark is dropped, so one column never
                // holds both marks.
                if (nowIndex == this.priceColIndex)
                    this.priceColIndex = -1;

                string value = "";

                #region 将原有的标记色置为白色
                if (this.priceNameColIndex != -1)
                {
                    if (mulBidOpeningListGrid[0, this.priceNameColIndex].Value != null)
                        value = mulBidOpeningListGrid[0, this.priceNameColIndex].Value.ToString();
                    Cell cell = CreateCell(value, Color.White);
                    mulBidOpeningListGrid[0, this.priceNameColIndex] = cell;
                }
                #endregion

                #region 设置新的报价名称列
                if (mulBidOpeningListGrid[0, nowIndex].Value != null)
                    value = mulBidOpeningListGrid[0, nowIndex].Value.ToString();
                Cell cell2 = CreateCell(value, Color.DeepSkyBlue);
                mulBidOpeningListGrid[0, nowIndex] = cell2;

                this.mulBidOpeningListGrid.Refresh();

                this.priceNameColIndex = nowIndex;
                #endregion
            }
        }

        /// <summary>
        /// 标记报价列
        /// </summary>
        private void MarkPriceColumn_Click(object sender, EventArgs e)
        {
            // Mirrors MarkPriceNameColumn_Click for the price column, using Orange for the new
            // header and dropping the price-name mark if it sat on the same column.
            RangeRegion rr = mulBidOpeningListGrid.Selection.GetSelectionRegion();

            if (rr.m_RangeCollection.Count <= 0)
                return;

            if (rr.m_RangeCollection.Count > 0 && rr.m_RangeCollection[0].ColumnsCount > 1)
            {
                MessageBox.Show("请选中一列进行标记！");
                return;
            }

            if (mulBidOpeningListGrid.Selection != null)
            {
                int nowIndex = rr.m_RangeCollection[0].Start.Column;
                string value = "";

                if (this.priceColIndex == nowIndex)
                    return;

                if (nowIndex == this.priceNameColIndex )
                    this.priceNameColIndex = -1;

                #region 将原有的标记色置为白色
                if (this.priceColIndex != -1)
                {
                    if (mulBidOpeningListGrid[0, this.priceColIndex].Value != null)
                        value = mulBidOpeningListGrid[0, this.priceColIndex].Value.ToString();
                    Cell cell = CreateCell(value, Color.White);
                    mulBidOpeningListGrid[0, this.priceColIndex] = cell;
                }
                #endregion

                #region 设置新的报价列
                if (mulBidOpeningListGrid[0, nowIndex].Value != null)
                    value = mulBidOpeningListGrid[0, nowIndex].Value.ToString();
                Cell cell2 = CreateCell(value, Color.Orange);
                mulBidOpeningListGrid[0, nowIndex] = cell2;

                this.mulBidOpeningListGrid.Refresh();

                this.priceColIndex = nowIndex;
                #endregion
            }
        }

        /// <summary>
        /// 显示已标记列的位置
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Shows both marked column indices; -1 means that column is unmarked.
            MessageBox.Show("name: " + priceNameColIndex.ToString() + "     price:  " + priceColIndex.ToString());
        }

        private void grid1_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void grid1_Click(object sender, EventArgs e)
        {

        }
    }
}
