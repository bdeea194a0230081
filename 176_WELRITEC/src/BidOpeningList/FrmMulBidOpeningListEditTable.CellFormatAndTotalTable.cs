using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.BidOpeningList.Common;
using WELRITEC.BaseLibrary.Common;
using WELRITEC.BaseModel;
using WELRITEC.BidPriceLibrary;
using WELRITEC.BidPriceLibrary.Model;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Models;
using SourceGrid.Cells.Real;
using SourceGrid.Cells.Views;
using SourceGrid.Conditions;
using SourceGrid.Selection;
using SourceGrid.Cells.Controllers;
using DevAge.Drawing;
using WELRITEC.BiddingFileMaker;
using WELRITEC.BiddingFileMaker.BidOpeningList.Properties;
using System.Text.RegularExpressions;
using Cell = SourceGrid.Cells.Cell;
using TextBox = SourceGrid.Cells.Editors.TextBox;
using ContentAlignment = DevAge.Drawing.ContentAlignment;

namespace WELRITEC.BidOpeningList
{
    public partial class FrmMulBidOpeningListEditTable : Form
    {
        # region CheckedChanged
        /// <summary>
        /// 左对齐
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbLeftC_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires on the button that loses its check when another alignment
            // button takes over, so only the newly checked button acts; this guard also stops work
            // when code sets Checked to false.
            if (rbLeftC.Checked)
            {
                Consts.IsMulPriceEdited = true;
                // Only the first range of the selection is used; its start fixes currentRow and
                // currentCol, the form fields that the role setters and the number-type handler
                // also read.
                RangeRegion rg = gridMulPrice.Selection.GetSelectionRegion();
                // An empty selection leaves the grid untouched, though the edited flag above is
                // already set.
                if (rg.m_RangeCollection.Count == 0) return;
                int irowCount = rg.m_RangeCollection[0].RowsCount;
                int icolumnCount = rg.m_RangeCollection[0].ColumnsCount;
                Position p = rg.m_RangeCollection[0].Start;
                currentRow = p.Row;
                currentCol = p.Column;
                // Row 0 is the header row and keeps its own alignment; every row from 1 down gets
                // the new alignment for the whole column, not just the selected cells. Example:
                // selecting only row 5 of column 2 still realigns every body cell of column 2.
                for (int i = 1; i < gridMulPrice.Rows.Count; i++)
                {
                    Cell ce = (Cell)gridMulPrice[i, currentCol];
                    // Positions set to null by merging are skipped; the spanning cell itself
                    // carries the alignment.
                    if (ce == null) continue;
                    ce.View.TextAlignment = ContentAlignment.MiddleLeft;
                }
                gridMulPrice.Refresh();
                // Saving right after the refresh persists the alignment together with the rest of
                // the grid.
                SaveGridData();
            }
       }
        /// <summary>
        /// 居中对齐
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbCenterC_CheckedChanged(object sender, EventArgs e)
        {
            // Same flow as left alignment: acts only when checked, takes the start column of the
            // first selection range, and realigns body rows from 1.
            if (rbCenterC.Checked)
            {
                Consts.IsMulPriceEdited = true;
                RangeRegion rg = gridMulPrice.Selection.GetSelectionRegion();
                if (rg.m_RangeCollection.Count == 0) return;
                int irowCount = rg.m_RangeCollection[0].RowsCount;
                int icolumnCount = rg.m_RangeCollection[0].ColumnsCount;
                Position p = rg.m_RangeCollection[0].Start;
                currentRow = p.Row;
                currentCol = p.Column;
                for (int i = 1; i < gridMulPrice.Rows.Count; i++)
                {
                    Cell ce = (Cell)gridMulPrice[i, currentCol];
                    if (ce == null) continue;
                    ce.View.TextAlignment = ContentAlignment.MiddleCenter;
                }
                gridMulPrice.Refresh();
                SaveGridData();
            }
        }

        /// <summary>
        /// 右对齐
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbRightC_CheckedChanged(object sender, EventArgs e)
        {
            // Same flow as the other two alignment handlers; the role setters check this button to
            // right-align price and number columns, which runs this loop on the selected column.
            if (rbRightC.Checked)
            {
                Consts.IsMulPriceEdited = true;
                RangeRegion rg = gridMulPrice.Selection.GetSelectionRegion();
                if (rg.m_RangeCollection.Count == 0) return;
                int irowCount = rg.m_RangeCollection[0].RowsCount;
                int icolumnCount = rg.m_RangeCollection[0].ColumnsCount;
                Position p = rg.m_RangeCollection[0].Start;
                currentRow = p.Row;
                currentCol = p.Column; for (int i = 1; i < gridMulPrice.Rows.Count; i++)
                {
                    Cell ce = (Cell)gridMulPrice[i, currentCol];
                    if (ce == null) continue;
                    ce.View.TextAlignment = ContentAlignment.MiddleRight;
                }
                gridMulPrice.Refresh();
                SaveGridData();
            }
        }
        #endregion

        #region Datagrid控件相关内容

        #region 保存（单元格：合并|取消 列：名称|列类型）

        /// <summary>
        /// 验证后保存表格数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridMulPrice_Validated(object sender, EventArgs e)
        {
            // Persists the main grid whenever it is validated, so values typed into cells are
            // saved without a separate save step.
            SaveGridData();
        }

        /// <summary>
        /// 合并单元格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblMerge_Click(object sender, EventArgs e)
        {
            // Nothing happens without a selection or when the active cell is in header row 0.
            if (gridMulPrice.Selection != null && gridMulPrice.Selection.ActivePosition.Row > 0)
            {
                RangeRegion rg = gridMulPrice.Selection.GetSelectionRegion();
                // RowsCount and ColumnsCount of the first range become the span of the merged
                // cell; example: rows 3–4 by columns 2–4 give a span of 2 by 3.
                int irowCount = rg.m_RangeCollection[0].RowsCount;
                int icolumnCount = rg.m_RangeCollection[0].ColumnsCount;
                Position ps = rg.m_RangeCollection[0].Start;
                Position pe = rg.m_RangeCollection[0].End;
                // Only the top-left value survives the merge; values in the other selected cells
                // are discarded when their positions are cleared below.
                string strValue = gridMulPrice[ps.Row, ps.Column].Value == null ? null : gridMulPrice[ps.Row, ps.Column].Value.ToString();
                //行类型
                string rowTYpe = (gridMulPrice[ps.Row, ps.Column] as Cell).RowType;
                //单元格类型
                string cellType = (gridMulPrice[ps.Row, ps.Column] as Cell).CellType;
                //判断是否由于标题行和非序列性列合并时无法进行还原
                int start = ps.Column;
                // start and end bound the column scan below; isEnabled is set when the top row is
                // listed in titleRowsIndex or any spanned column is absent from editColsIndex.
                int end = pe.Column;
                //是否由于标题行和非序列性列合并时无法进行取消合并不能修改checkbox状态
                bool isEnabled = false;
                //若合并单元格为标题行无法编辑
                if (titleRowsIndex.Contains(ps.Row))
                    isEnabled = true;
                else
                {
                    for (int j = start; j <= end; j++)
                    {
                        if (!editColsIndex.Contains(j))
                        {
                            isEnabled = true;
                            break;
                        }
                    }
                }
                #region 合并单元格
                // This check runs before anything is cleared, so a rejected merge leaves the grid
                // as it was. Any subtotal-row cell in a selection of more than one row aborts; a
                // single-row merge inside a subtotal row is allowed.
                for (int d = ps.Row; d <= pe.Row; d++)
                {
                    for (int s = ps.Column; s <= pe.Column; s++)
                    {
                        // Positions already set to null by an earlier merge are skipped.
                        if (gridMulPrice[d, s] != null)
                        {
                            Cell tempPrice = gridMulPrice[d, s] as Cell;
                            if (tempPrice.RowType == _totalPriceTypeStr)
                            {
                                if (irowCount > 1)
                                {
                                    MessageBox.Show("无法将小计行和数据行进行合并！");
                                    return;
                                }
                            }
                        }
                    }
                }
                // Clearing every position, including positions covered by an older span, leaves
                // the new top-left cell as the only cell in the range.
                for (int m = ps.Row; m <= pe.Row; m++)
                {
                    for (int n = ps.Column; n <= pe.Column; n++)
                    {
                        gridMulPrice[m, n] = null;
                    }
                }
                SourceGrid.Cells.Views.Cell view = new SourceGrid.Cells.Views.Cell();
                view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                // A fresh Cell replaces the old one, so the RowType, CellType and Image of the old
                // cell are gone and are restored below.
                gridMulPrice[ps.Row, ps.Column] = new Cell(strValue);
                TextBox It = new TextBox(typeof(string));
                (gridMulPrice[ps.Row, ps.Column] as SourceGrid.Cells.Virtual.ICellVirtual).Editor = It;
                // SetSpan makes the one cell cover the whole selected block; the nulls written
                // above are the positions it now covers.
                gridMulPrice[ps.Row, ps.Column].SetSpan(irowCount, icolumnCount);
                (gridMulPrice[ps.Row, ps.Column] as SourceGrid.Cells.Virtual.ICellVirtual).View = view;
                gridMulPrice.InvalidateCell(gridMulPrice[ps.Row, ps.Column]);
#endregion
                //若原为小计行，重新设置小计行
                if (rowTYpe == _totalPriceTypeStr)
                {
                    (gridMulPrice[ps.Row, ps.Column] as Cell).RowType = rowTYpe;
                }
                // SetTotalPriceCell re-reads the selection, whose start is this top-left cell,
                // marks it as the subtotal cell again and saves the grid; a merge without this
                // mark is not saved by this handler.
                if (cellType == "totalPriceCell")
                {
                    SetTotalPriceCell(true);
                }
            

            }
        }

        /// <summary>
        /// 取消合并
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblCancelMerge_Click(object sender, EventArgs e)
        {
            // Same guards as merging: a selection must exist and the active row must be below the
            // header.
            if (gridMulPrice.Selection != null && gridMulPrice.Selection.ActivePosition.Row > 0)
            {
                RangeRegion rg = gridMulPrice.Selection.GetSelectionRegion();

                int irowCount = rg.m_RangeCollection[0].RowsCount;
                int icolumnCount = rg.m_RangeCollection[0].ColumnsCount;
                Position ps = rg.m_RangeCollection[0].Start;
                Position pe = rg.m_RangeCollection[0].End;

                // The top-left value, row type and cell type are read before the spanning cell is
                // removed, since the new cells start empty.
                string strValue = gridMulPrice[ps.Row, ps.Column].Value == null ? null : gridMulPrice[ps.Row, ps.Column].Value.ToString();
                //行类型
                string rowTYpe = (gridMulPrice[ps.Row, ps.Column] as Cell).RowType;
                //单元格类型
                string cellType = (gridMulPrice[ps.Row, ps.Column] as Cell).CellType;
                //判断是否由于标题行和非序列性列合并时无法进行还原
                int start = ps.Column;
                int end = pe.Column;
                //是否由于标题行和非序列性列合并时无法进行取消合并不能修改checkbox状态
                bool isEnabled = false;
                //若合并单元格为标题行无法编辑
                if (titleRowsIndex.Contains(ps.Row))
                    isEnabled = true;
                else
                {
                    for (int j = start; j <= end; j++)
                    {
                        if (!editColsIndex.Contains(j))
                        {
                            isEnabled = true;
                            break;
                        }
                    }
                }
                // Removing the spanning cell first releases the positions it covered, so each can
                // receive its own cell.
                gridMulPrice[ps.Row, ps.Column] = null;
                // Every position in the selected block gets a new centered cell with a string
                // TextBox editor; example: unmerging a 2 by 3 block produces six separate cells.
                for (int m = ps.Row; m <= pe.Row; m++)
                {
                    for (int n = ps.Column; n <= pe.Column; n++)
                    {
                        gridMulPrice[m, n] = new Cell();
                        SourceGrid.Cells.Views.Cell view = new SourceGrid.Cells.Views.Cell();
                        view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                        TextBox It = new TextBox(typeof(string));
                        (gridMulPrice[m, n] as SourceGrid.Cells.Virtual.ICellVirtual).Editor = It;
                        (gridMulPrice[m, n] as SourceGrid.Cells.Virtual.ICellVirtual).View = view;
                    }
                }
                // Only the top-left cell gets the old text back; the other new cells stay empty.
                gridMulPrice[ps.Row, ps.Column].Value = strValue;
                gridMulPrice.InvalidateRange(rg.m_RangeCollection[0]);
                //若原为小计行，重新设置小计行
                if (rowTYpe == _totalPriceTypeStr)
                {
                    // Each new cell gets the subtotal row type, because a fresh Cell does not
                    // carry it and the subtotal check in merging reads RowType cell by cell.
                    for (int m = ps.Row; m <= pe.Row; m++)
                    {
                        for (int n = ps.Column; n <= pe.Column; n++)
                        {
                            (gridMulPrice[m, n] as Cell).RowType = rowTYpe;
                        }
                    }
                }
                // Restores the subtotal-cell mark on the top-left cell and saves, as in merging.
                if (cellType == "totalPriceCell")
                {
                    SetTotalPriceCell(true);
                }
               
            }
        }
        /// <summary>
        /// 文本类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbText_CheckedChanged(object sender, EventArgs e)
        {
            // Changes no cell itself; when this button becomes checked it only triggers a save of
            // the grid.
            if (rbText.Checked)
            {
                SaveGridData();
            }
        }
        /// <summary>
        /// 数字类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbNumber_CheckedChanged(object sender, EventArgs e)
        {
            if (rbNumber.Checked)
            {
                // The grid is changed only when the dialog result equals DialogResult.Yes; any
                // other result goes to the branch below and leaves the data as it was.
                if (FrmMessage.Show("改为数字类型后，将清除该列中非数字类型的数据，是否继续？", "提示", FrmMessageType.OKCancel) == DialogResult.Yes)
                {
                    // Every cell is visited, but only body rows (i > 0) of currentCol are checked;
                    // currentCol is the column stored by the last selection-based handler.
                    for (int i = 0; i < this.gridMulPrice.RowsCount; i++)
                    {
                        for (int j = 0; j < this.gridMulPrice.ColumnsCount; j++)
                        {
                            SourceGrid.Cells.ICell fff = gridMulPrice[i, j];
                            GridHeaderAttribute ghatemp = gridMulPrice[0, j].Tag as GridHeaderAttribute;
                            if (i > 0 && j == currentCol)
                            {
                                if (fff != null && fff.Value != null)
                                {
                                    // Accepts an optional sign, digits and an optional fraction
                                    // with digits on both sides of the point. Example: "12.5",
                                    // "-3" and "+7" stay; "1e3", ".5", "12." and "1,000" are
                                    // cleared.
                                    if (!Regex.IsMatch(fff.Value.ToString(), @"^(\-|\+)?\d+(\.\d+)?$"))
                                    {
                                        // Cleared values become an empty string, not null.
                                        fff.Value = "";
                                    }
                                }

                            }

                        }
                    }
                    SaveGridData();
                    // SetGridControl runs after the save, once the cleaned values are stored.
                    SetGridControl();
                   
                }
                else
                {
                    // Declining re-checks the button held in _numBeforeRb, which moves the check
                    // off this button and runs that button's own handler.
                    _numBeforeRb.Checked = true;
                }
               
               

            }
        }

        /// <summary>
        /// 数值类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbMoney_CheckedChanged(object sender, EventArgs e)
        {
            if (rbMoney.Checked)
            {
                // Like the text button, this handler changes no cell and only saves when checked.
                SaveGridData();
            }
        }

        private void gridMulPrice_SizeChanged(object sender, EventArgs e)
        {
            // The edge panels depend on the grid's size and location, so they are laid out again
            // after every resize.
            DrawGridLine();
        }

        private void DrawGridLine()
        {
            // Left edge: a 1-pixel-wide white line of the grid's full height, one pixel in from
            // its left and top. Example: a grid at (10, 20) sized 300 by 200 gives panel1 at (11,
            // 21), 1 by 200.
            panel1.Size = new System.Drawing.Size(1, this.gridMulPrice.Height);
            panel1.Location = new System.Drawing.Point(this.gridMulPrice.Location.X + 1, this.gridMulPrice.Location.Y + 1);
            panel1.BringToFront();
            panel1.BackColor = Color.White;

            //Top
            panel2.Size = new System.Drawing.Size(this.gridMulPrice.Width, 1);
            // Top edge: white, full grid width, at y + 1; for the same grid it is 300 by 1 at (10,
            // 21).
            panel2.Location = new System.Drawing.Point(this.gridMulPrice.Location.X, this.gridMulPrice.Location.Y + 1);
            panel2.BringToFront();
            panel2.BackColor = Color.White;
            //Right
            panel3.Size = new System.Drawing.Size(1, this.gridMulPrice.Height - 2);
            // Right edge: dark gray, two pixels shorter than the grid, at x + width - 2; for the
            // example grid it is 1 by 198 at (308, 21).
            panel3.Location = new System.Drawing.Point(this.gridMulPrice.Location.X + this.gridMulPrice.Width - 2, this.gridMulPrice.Location.Y + 1);
            panel3.BringToFront();
            panel3.BackColor = Color.DarkGray;
            //Buttom
            panel4.Size = new System.Drawing.Size(this.gridMulPrice.Width - 2, 1);
            // Bottom edge: dark gray, width - 2 wide, at y + height - 2; for the example grid it
            // is 298 by 1 at (11, 218).
            panel4.Location = new System.Drawing.Point(this.gridMulPrice.Location.X + 1, this.gridMulPrice.Location.Y + this.gridMulPrice.Height - 2);
            panel4.BringToFront();
            panel4.BackColor = Color.DarkGray;
            // A single dark gray pixel at the top-left corner; it is brought to front last, so it
            // sits above the white top line at the same point.
            panel5.Size = new System.Drawing.Size(1, 1);
            panel5.Location = new System.Drawing.Point(this.gridMulPrice.Location.X, this.gridMulPrice.Location.Y + 1);
            panel5.BringToFront();
            panel5.BackColor = Color.DarkGray;
        }


        #endregion

        #region 表头操作

        /// <summary>
        /// 1：表头单元格：小计 是否设置为小计行
        /// </summary>
        /// <param name="b"></param>
        private void SetTotalPriceCell(bool b)
        {
            // Works on gridMulPrice and its first selection range; the edited flag is set before
            // the empty-selection check.
            Consts.IsMulPriceEdited = true;
            RangeRegion rg = gridMulPrice.Selection.GetSelectionRegion();
            if (rg.m_RangeCollection.Count == 0) return;
            int irowCount = rg.m_RangeCollection[0].RowsCount;
            int icolumnCount = rg.m_RangeCollection[0].ColumnsCount;
            Position p = rg.m_RangeCollection[0].Start;
            currentRow = p.Row;
            currentCol = p.Column;
            // Clears any subtotal mark and its icon elsewhere in the same row first, so the row
            // holds at most one totalPriceCell after this call; marks in other rows are untouched.
            for (int i = 0; i < gridMulPrice.Columns.Count; i++)
            {
                Cell ce = (Cell)gridMulPrice[currentRow, i];
                // Positions set to null by merging have no cell of their own and are skipped.
                if (ce == null) continue;
                //若之前设置过小计行，取消其属性
                if (ce.CellType == "totalPriceCell")
                {
                    ce.CellType = "defaultCell";
                    ce.Image = null;
                }
            }
            // The target is the start of the selection, which after a merge is the spanning cell.
            Cell cd = (Cell)gridMulPrice[currentRow, currentCol];
            if (b)
            {
                cd.CellType = "totalPriceCell";
                // The price icon shows the subtotal cell in the grid; false clears both the type
                // and the icon.
                gridMulPrice[currentRow, currentCol].Image = Resources.price;
            }
            else
            {
                cd.CellType = "defaultCell";
                gridMulPrice[currentRow, currentCol].Image = null;
            }
            gridMulPrice.Refresh();
            SaveGridData();
        }


        #endregion
        #region 小计表操作

        private void gridMulTotalPrice_Validated(object sender, EventArgs e)
        {
            // The subtotal grid is saved on its own validation, separately from the main grid's
            // SaveGridData.
            SaveTotalGridData();
        }


        /// <summary>
        /// 小计表控件相关内容
        ///1：小计表单元格：单价 是否设置为单价列
        /// </summary>
        /// <param name="b"></param>
        private void cbPriceCol_CheckedChanged(object sender, EventArgs e)
        {
            // The three role checkboxes are kept mutually exclusive. Each other box's handler is
            // detached before that box is unchecked, so its SetNumCol(false) or
            // SetSinglePriceCol(false) does not also run, reset the selected column header and
            // save again; the handler is reattached right after.
            cbNum.CheckedChanged -= new EventHandler(this.cbNum_CheckedChanged);
            cbNum.Checked = false;
            cbNum.CheckedChanged += new EventHandler(this.cbNum_CheckedChanged);
            cbSinglePrice.CheckedChanged -= new EventHandler(this.cbSinglePrice_CheckedChanged);
            cbSinglePrice.Checked = false;
            cbSinglePrice.CheckedChanged += new EventHandler(this.cbSinglePrice_CheckedChanged);
            // The price role is applied or removed for the selected column only after the other
            // boxes are cleared.
            SetPriceCol(cbPriceCol.Checked);
        }

        /// <summary>
        /// 单价列
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbSinglePrice_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as cbPriceCol_CheckedChanged: detach, uncheck and reattach the other
            // two boxes, then apply the single-price role.
            cbNum.CheckedChanged -= new EventHandler(this.cbNum_CheckedChanged);
            cbNum.Checked = false;
            cbNum.CheckedChanged += new EventHandler(this.cbNum_CheckedChanged);
            cbPriceCol.CheckedChanged -= new EventHandler(this.cbPriceCol_CheckedChanged);
            cbPriceCol.Checked = false;
            cbPriceCol.CheckedChanged += new EventHandler(this.cbPriceCol_CheckedChanged);

            SetSinglePriceCol(cbSinglePrice.Checked);

        }
        /// <summary>
        /// 序列类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbNum_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern for the serial-number role: the price and single-price boxes are
            // unchecked without running their handlers.
            cbSinglePrice.CheckedChanged -= new EventHandler(this.cbSinglePrice_CheckedChanged);
            cbSinglePrice.Checked = false;
            cbSinglePrice.CheckedChanged += new EventHandler(this.cbSinglePrice_CheckedChanged);
            cbPriceCol.CheckedChanged -= new EventHandler(this.cbPriceCol_CheckedChanged);
            cbPriceCol.Checked = false;
            cbPriceCol.CheckedChanged += new EventHandler(this.cbPriceCol_CheckedChanged);
            SetNumCol(cbNum.Checked);

        }

        /// <summary>
        /// 小计行单元格：小计行 是否设置为小计行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbTotalPriceRow_CheckedChanged(object sender, EventArgs e)
        {
            // Applies to the subtotal grid gridMulTotalPrice, not the main grid.
            SetCountRow(cbTotalPriceRow.Checked);
        }

        /// <summary>
        /// 2.是否在小计表中将该列设置为单价列
        /// </summary>
        /// <param name="b"></param>
        private void SetPriceCol(bool b)
        {
            // currentRow and currentCol come from gridMulPrice's selection before any header is
            // touched; the alignment handlers triggered below read the same selection.
            Consts.IsMulPriceEdited = true;
            RangeRegion rg = gridMulPrice.Selection.GetSelectionRegion();
            if (rg.m_RangeCollection.Count == 0) return;
            int irowCount = rg.m_RangeCollection[0].RowsCount;
            int icolumnCount = rg.m_RangeCollection[0].ColumnsCount;
            Position p = rg.m_RangeCollection[0].Start;
            currentRow = p.Row;
            currentCol = p.Column;
            // Only a column whose row-0 cell carries a GridHeaderAttribute can take a role;
            // otherwise nothing changes and nothing is saved.
            if (gridMulPrice[0, currentCol].Tag is GridHeaderAttribute)
            {
                //若存在其他列为单价列，设置为其他列，仅有一列为单价列
                for (int j = 0; j < gridMulPrice.Columns.Count; j++)
                {
                    // Scans the header row for the first column already marked "price", turns it
                    // back into a centered string column without an icon, and stops there. This
                    // also resets the selected column when it already had the role, before the
                    // branch below sets it again. Example: price on column 5, user picks column 3:
                    // column 5 is reset and column 3 becomes price.
                    GridHeaderAttribute gHeader = gridMulPrice[0, j].Tag as GridHeaderAttribute;
                    if(gHeader!=null)
                    {
                        if (gHeader.ColType == "price")
                        {
                            gHeader.ColType = "";
                            gHeader.ColHeaderAlignment = "alignmentCenter";
                            gHeader.ContentAlignment = "alignmentCenter";
                            gHeader.Type = "string";
                            // Setting these radio buttons fires their CheckedChanged handlers only
                            // when their state changes; those handlers act on the column of the
                            // current selection and save.
                            rbCenterH.Checked = true;
                            rbCenterC.Checked = true;
                            gridMulPrice[0, j].Image = null;
                            break;
                        }
                    }
                    
                }
                GridHeaderAttribute gHeaderCurr = gridMulPrice[0, currentCol].Tag as GridHeaderAttribute;
                // false leaves the column as a plain centered string column; true makes it a
                // right-aligned number column with the price icon in its header.
                if (!b)
                {
                    gHeaderCurr.ColType = "";
                    gHeaderCurr.ColHeaderAlignment = "alignmentCenter";
                    gHeaderCurr.ContentAlignment = "alignmentCenter";
                    gHeaderCurr.Type = "string";
                    rbCenterH.Checked = true;
                    rbCenterC.Checked = true;
                    gridMulPrice[0, currentCol].Image = null;

                }
                else
                {
                    gHeaderCurr.ColType = "price";//单价列
                    gHeaderCurr.ColHeaderAlignment = "alignmentCenter";
                    gHeaderCurr.ContentAlignment = "alignmentRight";
                    gHeaderCurr.Type = "number";
                    rbCenterH.Checked = true;
                    // Checking rbRightC, when it was not already checked, runs
                    // rbRightC_CheckedChanged, which right-aligns every body cell of the selected
                    // column and saves.
                    rbRightC.Checked = true;
                    gridMulPrice[0, currentCol].Image = Resources.price;

                }
                // The same attribute object is written back to the header Tag before refreshing
                // and saving.
                gridMulPrice[0, currentCol].Tag = gHeaderCurr;
                gridMulPrice.Refresh();
                SaveGridData();
            }
        }

        private void SetSinglePriceCol(bool b)
        {
            // Same flow as SetPriceCol, with ColType "singlePrice" and the singlePrice icon.
            Consts.IsMulPriceEdited = true;
            RangeRegion rg = gridMulPrice.Selection.GetSelectionRegion();
            if (rg.m_RangeCollection.Count == 0) return;
            int irowCount = rg.m_RangeCollection[0].RowsCount;
            int icolumnCount = rg.m_RangeCollection[0].ColumnsCount;
            Position p = rg.m_RangeCollection[0].Start;
            currentRow = p.Row;
            currentCol = p.Column;
            // Checking disables the gbIsNeedEdit and gbDataType group boxes before anything else;
            // clearing the role does not re-enable them in this method.
            if (b)
            {
                gbIsNeedEdit.Enabled = false;
                gbDataType.Enabled = false;
            }
            if (gridMulPrice[0, currentCol].Tag is GridHeaderAttribute)
            {
                //若存在其他列为单价列，设置为其他列，仅有一列为单价列
                for (int j = 0; j < gridMulPrice.Columns.Count; j++)
                {
                    GridHeaderAttribute gHeader = gridMulPrice[0, j].Tag as GridHeaderAttribute;
                    if (gHeader != null)
                    {
                        // The first column already marked "singlePrice" is reset and the scan
                        // stops; the branch below then marks or clears the selected column.
                        if (gHeader.ColType == "singlePrice")
                        {
                            gHeader.ColType = "";
                            gHeader.ColHeaderAlignment = "alignmentCenter";
                            gHeader.ContentAlignment = "alignmentCenter";
                            gHeader.Type = "string";
                            rbCenterH.Checked = true;
                            rbCenterC.Checked = true;
                            gridMulPrice[0, j].Image = null;
                            break;
                        }
                    }
                   
                }
                GridHeaderAttribute gHeaderCurr = gridMulPrice[0, currentCol].Tag as GridHeaderAttribute;
                if (!b)
                {
                    gHeaderCurr.ColType = "";
                    gHeaderCurr.ColHeaderAlignment = "alignmentCenter";
                    gHeaderCurr.ContentAlignment = "alignmentCenter";
                    gHeaderCurr.Type = "string";
                    rbCenterH.Checked = true;
                    rbCenterC.Checked = true;
                    gridMulPrice[0, currentCol].Image = null;
                }
                else
                {

                    gHeaderCurr.ColType = "singlePrice";//单价列
                    gHeaderCurr.ColHeaderAlignment = "alignmentCenter";
                    gHeaderCurr.ContentAlignment = "alignmentRight";
                    gHeaderCurr.Type = "number";
                    rbCenterH.Checked = true;
                    rbRightC.Checked = true;
                    gridMulPrice[0, currentCol].Image = Resources.singlePrice;
                }
                gridMulPrice[0, currentCol].Tag = gHeaderCurr;
                gridMulPrice.Refresh();
                SaveGridData();
            }
        }

        /// <summary>
        /// 设置流水号类
        /// </summary>
        /// <param name="b"></param>
        private void SetNumCol(bool b)
        {
            // Same flow as SetPriceCol with ColType "number" and the number icon; checking also
            // disables gbIsNeedEdit and gbDataType.
            Consts.IsMulPriceEdited = true;
            RangeRegion rg = gridMulPrice.Selection.GetSelectionRegion();
            if (rg.m_RangeCollection.Count == 0) return;
            int irowCount = rg.m_RangeCollection[0].RowsCount;
            int icolumnCount = rg.m_RangeCollection[0].ColumnsCount;
            Position p = rg.m_RangeCollection[0].Start;
            currentRow = p.Row;
            currentCol = p.Column;
            if (b)
            {
                gbIsNeedEdit.Enabled = false;
                gbDataType.Enabled = false;
            }
            if (gridMulPrice[0, currentCol].Tag is GridHeaderAttribute)
            {
                //若存在其他列为流水号列，取消其设置，仅有一列为流水号列
                for (int j = 0; j < gridMulPrice.Columns.Count; j++)
                {
                    GridHeaderAttribute gHeader = gridMulPrice[0, j].Tag as GridHeaderAttribute;
                    if (gHeader != null)
                    {
                        // The role is held in ColType; Type is a separate field, which all three
                        // roles also set to "number".
                        if (gHeader.ColType == "number")
                        {
                            gHeader.ColType = "";
                            gHeader.ColHeaderAlignment = "alignmentCenter";
                            gHeader.ContentAlignment = "alignmentCenter";
                            gHeader.Type = "string";
                            rbCenterH.Checked = true;
                            rbCenterC.Checked = true;
                            gridMulPrice[0, j].Image = null;
                            break;
                        }
                    }
                   
                }
                GridHeaderAttribute gHeaderCurr = gridMulPrice[0, currentCol].Tag as GridHeaderAttribute;
                if (!b)
                {
                    gHeaderCurr.ColType = "";
                    gHeaderCurr.ColHeaderAlignment = "alignmentCenter";
                    gHeaderCurr.ContentAlignment = "alignmentCenter";
                    gHeaderCurr.Type = "string";
                    gridMulPrice[0, currentCol].Image = null;
                    rbCenterH.Checked = true;
                    rbCenterC.Checked = true;
                }
                else
                {
                    gHeaderCurr.ColType = "number";//流水号列
                    gHeaderCurr.ColHeaderAlignment = "alignmentCenter";
                    gHeaderCurr.ContentAlignment = "alignmentRight";
                    gHeaderCurr.Type = "number";
                    gridMulPrice[0, currentCol].Image = Resources.number;
                    rbCenterH.Checked = true;
                    rbRightC.Checked = true;
                }
                gridMulPrice.Refresh();
                SaveGridData();
            }
        }

        /// <summary>
        /// 小计行
        /// </summary>
        /// <param name="b"></param>
        private void SetCountRow(bool b)
        {
            // Works on gridMulTotalPrice and writes its selection start into the same currentRow
            // and currentCol fields that the main-grid handlers use.
            Consts.IsMulPriceEdited = true;
            RangeRegion rg = gridMulTotalPrice.Selection.GetSelectionRegion();

            if (rg.m_RangeCollection.Count == 0) return;
            int irowCount = rg.m_RangeCollection[0].RowsCount;
            int icolumnCount = rg.m_RangeCollection[0].ColumnsCount;
            Position p = rg.m_RangeCollection[0].Start;
            currentRow = p.Row;
            currentCol = p.Column;
            //循环遍历表格，去掉小计行
            for (int i = 1; i < gridMulTotalPrice.Rows.Count; i++)
            {
                // Only column 0 decides whether a row counts as a subtotal row.
                Cell ce = (Cell)gridMulTotalPrice[i, 0];
                if (ce.RowType == _totalPriceTypeStr)
                {
                    for (int j = 0; j < gridMulTotalPrice.Columns.Count;j++)
                    {
                        Cell ce2 = (Cell)gridMulTotalPrice[i, j];
                        ce2.RowType = _dataTypeStr;
                        ce2.View.BackColor = dataRowColor;
                    }
                }
            }
            // index ends as the column of the subtotal cell cleared in the last row that had one.
            int index = -1;
            //单价行只能存在一列
            for (int i = 1; i < gridMulTotalPrice.Rows.Count; i++)
            {
                for (int j = 0; j < gridMulTotalPrice.Columns.Count; j++)
                {
                    Cell ceTemp = (Cell)gridMulTotalPrice[i, j];
                    if (ceTemp.CellType == "totalPriceCell")
                    {
                        ceTemp.CellType = "defaultCell";
                        ceTemp.Image = null;
                        index = j;
                        break;
                    }
                }
            }
            // Every column of the selected row takes the subtotal type and subtotalRowColor when b
            // is true, or the data type and dataRowColor when it is false.
            for (int j = 0; j < gridMulTotalPrice.Columns.Count; j++)
            {
                Cell ce = (Cell)gridMulTotalPrice[currentRow, j];
                if (b)
                {
                    ce.View.BackColor = subtotalRowColor;
                    ce.RowType = _totalPriceTypeStr;
                }
                else
                {
                    ce.View.BackColor = dataRowColor;
                    ce.RowType = _dataTypeStr;
                }
            }
            gridMulTotalPrice.Refresh();
            // Saves with SaveTotalGridData, since this grid is stored separately from
            // gridMulPrice.
            SaveTotalGridData();
        }


        /// <summary>
        /// 小计表操作  添加行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblTotalPriceAddRow_Click(object sender, EventArgs e)
        {
            RangeRegion rg = gridMulTotalPrice.Selection.GetSelectionRegion();

            if (gridMulTotalPrice.Selection != null && rg.m_RangeCollection.Count > 0)
            {
                // The new row goes directly below the end of the first selected range. Example: a
                // selection ending on row 3 inserts at row 4.
                int endRow = rg.m_RangeCollection[0].End.Row + 1;
                // An end row below 0, giving an endRow of 0 or less, falls back to appending at
                // Rows.Count.
                if (endRow > 0)
                    InserRowMethod(gridMulTotalPrice, endRow);
                else
                    InserRowMethod(gridMulTotalPrice, gridMulTotalPrice.Rows.Count);
            }
            else
            {
                // With no selected range, the row is appended after the last row.
                InserRowMethod(gridMulTotalPrice, gridMulTotalPrice.Rows.Count);
            }

        }
        #endregion

        #endregion

    }
}
