/*
 * Lets the user edit a general table's title, fill-in instruction and grid, writes them back to
 * the edit folder as XML, and rebuilds the table's Word and HTML files. Title and instruction
 * edits pass through currentType into _priceFileItem. Each grid edit ends in SaveGridData, which
 * stores the selected column's fill and alignment settings as a GridHeaderAttribute on its header
 * cell's Tag and rewrites <tableType>Grid_temp.xml. Finish copies that temp file over
 * <tableType>Grid.xml, saves FileItem.xml when flagged and regenerates the documents. Closing the
 * form deletes the temp file, so grid edits that were never finished are dropped.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.MinTemplateModels.DataItems;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.BidPriceLibrary.BusinessLogic.SourceGridBuilder;
using Comm.Library.XML;
using Comm.Library;
using SourceGrid;
using SourceGrid.Cells;
using WELRITEC.TableLibManager.Common;
using WELRITEC.TableLibManager.Controls;
using ContentAlignment = DevAge.Drawing.ContentAlignment;

namespace WELRITEC.TableLibManager
{
    public partial class FrmGeneralTable
    {
        #region 参数
        /// <summary>
        /// 当前编辑数据类型
        /// </summary>
        private Enums.MulPriceEditType currentType = Enums.MulPriceEditType.Name;
        /// <summary>
        /// 表头类型
        /// </summary>
        string _headerTypeStr = "header";
        /// <summary>
        /// 数据类型
        /// </summary>
        string _dataTypeStr = "data";
        /// <summary>
        /// 是否可以补全行的属性
        /// </summary>
        string _isCanFillRow = "true";
        /// <summary>
        /// Title and instruction of the table. InitializeData loads them from
        /// &lt;tableType&gt;FileItem.xml and SaveFileItemData updates them in memory; only
        /// SaveFileItemXmlData, called from Finish, writes them back to disk.
        /// </summary>
        PriceFileItem _priceFileItem = new PriceFileItem();
        /// <summary>
        /// 用于编辑项目名称
        /// </summary>
        TextBox tbName = null;
        #endregion

        #region 页面事件

        /// <summary>
        /// Marking the title as the last edited item lets SaveFileItemData, which tb_LostFocus
        /// calls after setting the label text, copy the label into _priceFileItem.Name. This
        /// handler also fires when InitializeData assigns the loaded name.
        /// </summary>
        private void lblName_TextChanged(object sender, EventArgs e)
        {
            Consts.IsMulPriceEdited = true;
            currentType = Enums.MulPriceEditType.Name;
        }
        /// <summary>
        /// 名称单击事件（功能：显示名称编辑框）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblName_Click(object sender, EventArgs e)
        {
            // Each click creates a new text box at the label's position and width. The label stays
            // hidden until tb_LostFocus swaps the two back.
            tbName = new TextBox();
            tbName.Width = lblName.Width;
            tbName.Font = new Font("Microsoft YaHei", 20, FontStyle.Regular, GraphicsUnit.Pixel);
            tbName.Location = new System.Drawing.Point(lblName.Location.X, lblName.Location.Y);
            tbName.Text = lblName.Text.Trim();
            pnlSelItemTop.Controls.Add(tbName);
            tbName.Focus();
            // Losing focus and pressing Enter both end editing through tb_LostFocus.
            tbName.LostFocus += tb_LostFocus;
            tbName.KeyPress += this.tbName_KeyPress;
            lblName.Visible = false;

        }

        private void tbName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter arrives in KeyPress as a carriage return, and it commits the edit the same way
            // as clicking away.
            if (e.KeyChar == '\r')
            {
                tb_LostFocus(tbName, null);
            }
        }

        private void tb_LostFocus(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            tb.Visible = false;
            lblName.Visible = true;
            // An empty or all-blank entry restores Consts.tableName instead of leaving the title
            // empty.
            if (tb.Text.Trim().Length == 0)
            {
                lblName.Text = Consts.tableName;
            }
            else
            {
                lblName.Text = tb.Text.Trim();
            }
            // Only the run that still finds the box in the panel removes it and queues its
            // disposal. The other run of this handler for the same box therefore does not queue a
            // second disposal.
            if (pnlSelItemTop.Controls.Contains(tb))
            {
                pnlSelItemTop.Controls.Remove(tb);
                // Disposed once this focus change is over: when Enter commits, hiding the box runs
                // this handler again from inside, and the outer run still reads the box's text.
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    Font tbFont = tb.Font;
                    tb.Dispose();
                    tbFont.Dispose();
                }));
            }
            // Re-centres the label, whose AutoSize width follows the new text. For example, with a
            // 776-pixel panel and a 112-pixel label, X = (776 - 112) / 2 = 332.
            lblName.Location = new System.Drawing.Point((pnlSelItemTop.Width - lblName.Width) / 2, lblName.Location.Y);
            // This saves only if currentType is still Name or Instruction. An unchanged title does
            // not raise TextChanged, so whichever item was edited last is saved instead.
            SaveFileItemData();
            tbName = null;
        }

        /// <summary>
        /// 通用表说明文本改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rtxtMemo_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke marks the instruction as the current item. That way the save on
            // leaving the box (rtxtMemo_LostFocus) stores rtxtMemo.Text.
            currentType = Enums.MulPriceEditType.Instruction;
            Consts.IsMulPriceEdited = true;
        }
        /// <summary>
        /// 通用表说明失去焦点事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rtxtMemo_LostFocus(object sender, EventArgs e)
        {
            // The constructor hooks this handler, not the designer. It writes to _priceFileItem
            // only, not to disk.
            SaveFileItemData();
        }
        /// <summary>
        /// 表格验证后事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridMulPrice_Validated(object sender, EventArgs e)
        {
            // Runs when the grid loses focus and validates, which is how typed cell text reaches
            // the temp XML. The selected column's attribute is also rebuilt from the radio
            // buttons.
            SaveGridData();
        }
        /// <summary>
        /// 完成按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFinish_Click(object sender, EventArgs e)
        {
            // Shows the loader over the grid and starts it. Start runs Finish, which the
            // constructor registered as the loader's thread method, and Finish hides the loader
            // again on both success and failure.
            asynchUpdateMulPriceDoc.IsShowButton = false;
            asynchUpdateMulPriceDoc.Visible = true;
            asynchUpdateMulPriceDoc.LoadingInfo = string.Format("正在更新{0}，请稍后…", lblName.Text);
            asynchUpdateMulPriceDoc.BringToFront();
            asynchUpdateMulPriceDoc.Refresh();
            asynchUpdateMulPriceDoc.Start();
        }
        /// <summary>
        /// 表格单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridMulPrice_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the first range of the selection is used. Its start column becomes the
                // column whose attributes the right-hand panel shows.
                currentType = Enums.MulPriceEditType.GridCol;
                RangeRegion region = gridMulPrice.Selection.GetSelectionRegion();
                if (region.GetRanges().Count == 0)
                    return;
                Position position = region.GetRanges()[0].Start;
                currentCol = position.Column;
                // Column attributes live on each column's header cell in row 0. Setting the radio
                // buttons' Checked property in code does not raise their Click handlers, so
                // loading a column's settings does not trigger SaveGridData.
                Cell cell = (Cell)gridMulPrice[0, currentCol];
                if (cell.Tag != null)
                {
                    GridHeaderAttribute model = (GridHeaderAttribute)cell.Tag;

                    if (model.IsNeedFill == "true")
                        rbIsNeedFill.Checked = true;
                    else
                        rbIsNeedFillN.Checked = true;

                    // An unrecognised ContentAlignment string leaves the alignment buttons as they
                    // were for the previously clicked column.
                    if (model.ContentAlignment == "alignmentCenter")
                        rbCenterC.Checked = true;
                    else if (model.ContentAlignment == "alignmentLeft")
                        rbLeftC.Checked = true;
                    else if (model.ContentAlignment == "alignmentRight")
                        rbRightC.Checked = true;
                }
                else
                {
                    // A column with no stored attribute is shown with the same defaults that
                    // SaveGridDataXML writes for it: fillable and centred.
                    rbIsNeedFill.Checked = true;
                    rbCenterC.Checked = true;
                }
                if (gridMulPrice[0, position.Column].Value != null)
                    lblColName.Text = "列属性 [ " + gridMulPrice[0, position.Column].Value.ToString() + " ]";
                else
                    lblColName.Text = "列属性";
            }
            catch (Exception ex)
            {
                // Errors here are only logged, so the panel may keep showing the previous column's
                // values.
                LogHelper.WriteLog(ex.ToString());
            }

        }
        /// <summary>
        /// 添加行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddRow_Click(object sender, EventArgs e)
        {
            // The edited flag is set before the try, so it stays set even if the insert fails.
            Consts.IsMulPriceEdited = true;
            try
            {
                RangeRegion region = gridMulPrice.Selection.GetSelectionRegion();
                if (gridMulPrice.Selection != null && region.GetRanges().Count > 0)
                {
                    // The new row goes just below the last row of the first selected range. For
                    // example, a selection over rows 2 to 4 inserts at 5; with nothing selected,
                    // the row is appended at the end.
                    int selectRowCount = region.GetRanges()[0].End.Row + 1;
                    InserRowMethod(gridMulPrice, selectRowCount);
                }
                else
                {
                    InserRowMethod(gridMulPrice, gridMulPrice.Rows.Count);
                }
                // Writes the grid, new row included, to the temp XML that Finish later copies over
                // Grid.xml.
                SaveGridData();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("添加行出错", ex);
                FrmMessage.Show("添加行出错，原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 删除行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteRow_Click(object sender, EventArgs e)
        {
            try
            {
                RangeRegion region = gridMulPrice.Selection.GetSelectionRegion();
                if (gridMulPrice.Selection != null && region.GetRanges().Count > 0)
                {
                    // Only the first row of the first selected range is deleted, even when several
                    // rows are selected.
                    int selectRowCount = region.GetRanges()[0].Start.Row;
                    bool isNotNull = false;
                    // Any cell with a non-null Value triggers a confirmation. Cells made by
                    // InserRowMethod hold an empty string, so a freshly added row also counts as
                    // non-empty.
                    for (int i = 0; i < gridMulPrice.Columns.Count; i++)
                    {
                        if (gridMulPrice[selectRowCount, i].Value != null)
                        {
                            isNotNull = true;
                            break;
                        }
                    }
                    if (isNotNull)
                    {
                        if (FrmMessage.Show("该行存在非空单元格，是否继续删除?", FrmMessageType.YesOrNo) == System.Windows.Forms.DialogResult.No)
                            return;
                    }
                    gridMulPrice.Rows.Remove(selectRowCount);
                    // The edited flag is set only after the row is actually removed, unlike in
                    // AddRow_Click.
                    Consts.IsMulPriceEdited = true;
                    SaveGridData();
                }
                else
                {
                    FrmMessage.ShowModal("请先选择需要删除的行");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("删除行出错", ex);
                FrmMessage.Show("删除行出错，原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 添加列
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddColumn_Click(object sender, EventArgs e)
        {
            Consts.IsMulPriceEdited = true;
            try
            {
                RangeRegion region = gridMulPrice.Selection.GetSelectionRegion();
                if (gridMulPrice.Selection != null && region.GetRanges().Count > 0)
                {
                    // Unlike adding a row, adding a column needs a selection. The new column goes
                    // right after the end column of the first range; for example, selecting column
                    // 1 inserts at 2.
                    int selectColCount = region.GetRanges()[0].End.Column + 1;
                    gridMulPrice.Columns.Insert(selectColCount);
                    // Columns.Insert leaves the new slots empty. InsertColumn then fills that
                    // single column in every row, from row 0 to the last row.
                    InsertColumn(new Range(0, selectColCount, gridMulPrice.Rows.Count - 1, selectColCount));
                    SaveGridData();
                }
                else
                {
                    FrmMessage.ShowModal("请先选择需要添加的列的位置");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("添加列出错", ex);
                FrmMessage.Show("添加列出错，原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 删除列
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteColumn_Click(object sender, EventArgs e)
        {
            try
            {
                // A grid with one column keeps it. This check runs before the edited flag is set,
                // so a refused delete does not mark the table as edited.
                if (gridMulPrice.ColumnsCount == 1)
                {
                    FrmMessage.Show("最后一列不能删除");
                    return;
                }
                Consts.IsMulPriceEdited = true;
                RangeRegion region = gridMulPrice.Selection.GetSelectionRegion();
                if (gridMulPrice.Selection != null && region.GetRanges().Count > 0)
                {
                    // Deletes the start column of the first selected range. A confirmation is
                    // asked only when that column's header cell has a value.
                    int selectColCount = region.GetRanges()[0].Start.Column;
                    if (gridMulPrice[0, selectColCount].Value != null)
                    {
                        string colName = "确定要删除列 [ " + gridMulPrice[0, selectColCount].Value.ToString() + " ] ?";
                        if (FrmMessage.Show(colName, FrmMessageType.YesOrNo) == System.Windows.Forms.DialogResult.No)
                            return;
                    }

                    gridMulPrice.Columns.Remove(selectColCount);

                    // After removal, the next column slides into the same index, so the label
                    // shows that column's header. If the last column was removed, the index equals
                    // ColumnsCount and the plain caption is shown.
                    if (selectColCount < gridMulPrice.ColumnsCount && gridMulPrice[0, selectColCount].Value != null)
                        lblColName.Text = "列属性 [ " + gridMulPrice[0, selectColCount].Value.ToString() + " ]";
                    else
                        lblColName.Text = "列属性";
                    SaveGridData();
                }
                else
                {
                    FrmMessage.Show("请先选择需要删除的列");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("删除列失败", ex);
                FrmMessage.Show("删除列失败，原因：" + ex.Message);
            }
        }
        #region 选中列表后设置列属性

        /// <summary>
        /// The designer wires this to the button's Click event. SaveGridData then stores the fill
        /// setting on the selected column's header Tag and rewrites the temp XML.
        /// </summary>
        private void rbIsNeedFill_CheckedChanged(object sender, EventArgs e)
        {
            if (rbIsNeedFill.Checked)
            {
                SaveGridData();
            }
        }

        /// <summary>
        /// Works like rbIsNeedFill_CheckedChanged, but the resulting IsNeedFill is "false".
        /// </summary>
        private void rbIsNeedFillN_CheckedChanged(object sender, EventArgs e)
        {
            if (rbIsNeedFillN.Checked)
            {
                SaveGridData();
            }
        }

        /// <summary>
        /// Applies the alignment to the on-screen cells of the selection's start column, starting
        /// at row 1 so the header row keeps its own alignment. The value written to XML comes from
        /// SaveGridData reading the radio buttons, not from these views.
        /// </summary>
        private void setCellAlignment(ContentAlignment alignment)
        {
            Consts.IsMulPriceEdited = true;
            RangeRegion region = gridMulPrice.Selection.GetSelectionRegion();
            if (region.GetRanges().Count == 0)
                return;
            Position position = region.GetRanges()[0].Start;
            for (int i = 1; i < gridMulPrice.Rows.Count; i++)
            {
                Cell cell = (Cell)gridMulPrice[i, position.Column];
                cell.View.TextAlignment = alignment;
            }
            gridMulPrice.Refresh();
        }

        /// <summary>
        /// 内容居左
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbLeftC_CheckedChanged(object sender, EventArgs e)
        {
            // The alignment is applied on screen first and then saved. Both steps read the same
            // selection, so they act on the same column.
            if (rbLeftC.Checked)
            {
                setCellAlignment(ContentAlignment.MiddleLeft);
                SaveGridData();
            }
        }

        /// <summary>
        /// 内容居中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbCenterC_CheckedChanged(object sender, EventArgs e)
        {
            if (rbCenterC.Checked)
            {
                setCellAlignment(ContentAlignment.MiddleCenter);
                SaveGridData();
            }
        }

        /// <summary>
        /// 内容居右
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbRightC_CheckedChanged(object sender, EventArgs e)
        {
            if (rbRightC.Checked)
            {
                setCellAlignment(ContentAlignment.MiddleRight);
                SaveGridData();
            }
        }

        #endregion

        /// <summary>
        /// Deleting the temp file on every close discards grid edits that Finish has not yet
        /// committed. After a successful Finish, the file has already been copied to Grid.xml and
        /// removed.
        /// </summary>
        private void FrmGeneralTable_FormClosing(object sender, FormClosingEventArgs e)
        {
            string tempPath = Path.Combine(Consts.EditPath, Consts.tableType + "Grid_temp.xml");
            if (File.Exists(tempPath))
                File.Delete(tempPath);
        }
        #endregion

        #region 方法
        /// <summary>
        /// 初始化页面数据
        /// </summary>
        public void InitializeData()
        {
            #region 初始化说明
            // Title and instruction come from <tableType>FileItem.xml in Consts.EditPath.
            string fIPath = Path.Combine(Consts.EditPath, Consts.tableType + "FileItem.xml");
            if (!File.Exists(fIPath))
            {
                string originalPath = Path.Combine(Consts.EditPath, Consts.tableType + "FileItem.xml");//原始表头文件的路径
                File.Copy(originalPath, fIPath, true);//否则根据原始表头文件复制一个自动生成表头文件
            }
            _priceFileItem = XmlSerializerHelper.DeserializerFromFile<PriceFileItem>(fIPath);
            lblName.Text = (string)_priceFileItem.Name;
            // Centred the same way as in tb_LostFocus.
            lblName.Location = new System.Drawing.Point((pnlSelItemTop.Width - lblName.Width) / 2, lblName.Location.Y);
            rtxtMemo.Text = (string)_priceFileItem.Instruction;
            #endregion

            #region 初始化表格
            // The editable grid lives in <tableType>Grid.xml. The first time that file is missing
            // it is seeded from <tableType>.xml, so later sessions open the last finished version.
            string gridPath = Path.Combine(Consts.EditPath, Consts.tableType + "Grid.xml");//通用表的路径
            if (!File.Exists(gridPath))
            {
                string originalPath = Path.Combine(Consts.EditPath, Consts.tableType + ".xml");//原始通用表文件
                File.Copy(originalPath, gridPath, true);//否则根据原始通用表文件复制一个通用表文件
            }
            // Builds gridMulPrice from that file through the builder and SourceGridDirector.
            var gridHeader = new GeneralTableSourceGridBuilder(gridPath);
            SourceGridDirector.Construct(gridMulPrice, gridHeader);
            #endregion
        }
        /// <summary>
        /// 为表格创建一个单元格
        /// </summary>
        /// <param name="text">单元格文本</param>
        /// <param name="color">背景颜色</param>
        /// <param name="isHeader">是否表头</param>
        /// <returns></returns>
        private Cell CreateCell(string text, Color color, bool isHeader)
        {
            // Returns a cell not yet placed in any grid. It has a centred, word-wrapping view in
            // the given back colour, a text editor opened by double-click, and the given text as
            // its value. Header cells also get a dark grey inset border.
            Cell cell = new Cell();
            //设置单元格样式
            SourceGrid.Cells.Views.Cell cellView = null;
            cellView = new SourceGrid.Cells.Views.Cell();
            cellView.Font = new Font("微软雅黑", 10f);
            cellView.TextAlignment = ContentAlignment.MiddleCenter;
            if (isHeader)
                cellView.Border = DevAge.Drawing.RectangleBorder.CreateInsetBorder(1, Color.DarkGray, Color.DarkGray);
            SourceGrid.Cells.Editors.TextBox editor = new SourceGrid.Cells.Editors.TextBox(typeof(String));
            cell.Editor = editor;
            cell.Editor.EditableMode = SourceGrid.EditableMode.DoubleClick;
            cellView.WordWrap = true;
            cellView.BackColor = color;
            cell.View = cellView;
            cell.Value = text;
            return cell;
        }

        /// <summary>
        /// 插入行的方法
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="rowCount"></param>
        private void InserRowMethod(SourceGrid.Grid grid, int rowCount)
        {
            // Inserts an empty 30-pixel row at index rowCount and fills every column with a new
            // cell. Column 0 is built header-style, but the view from CreateCell is then replaced
            // by a plain centred, wrapping view. Every new cell therefore looks the same and keeps
            // its double-click text editor.
            grid.Rows.Insert(rowCount);
            grid.Rows[rowCount].Height = 30;
            for (int j = 0; j < grid.ColumnsCount; j++)
            {
                Cell cell = null;
                if (j < 1)
                    cell = CreateCell("", Color.White, true);
                else
                    cell = CreateCell("", Color.White, false);
                SourceGrid.Cells.Views.Cell cv = new SourceGrid.Cells.Views.Cell();
                cv.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                cv.WordWrap = true;
                cell.View = cv;
                grid[rowCount, j] = cell;
            }
        }

        /// <summary>
        /// 插入列的方法
        /// </summary>
        /// <param name="range"></param>
        public void InsertColumn(Range range)
        {
            // Sets the range's last column to 100 pixels wide. A cell is created only where a
            // position in the range is empty; existing cells are left untouched.
            gridMulPrice.Columns[range.End.Column].Width = 100;


            for (int r = range.Start.Row; r <= range.End.Row; r++)
            {
                for (int c = range.Start.Column; c <= range.End.Column; c++)
                {
                    if (gridMulPrice[r, c] == null)
                    {
                        Cell cell = new Cell();
                        SourceGrid.Cells.Views.Cell cellview = new SourceGrid.Cells.Views.Cell();
                        cellview.TextAlignment = ContentAlignment.MiddleCenter;
                        // Below row 0, a new cell copies the row type of its left neighbour. A
                        // header-type row gets a ColumnHeader with the neighbour's back colour,
                        // and a data row gets a white cell.
                        if (r != 0 && gridMulPrice[r, c - 1] != null)
                        {
                            Cell sourceCell = gridMulPrice[r, c - 1] as Cell;
                            if (sourceCell.RowType == _headerTypeStr)
                            {
                                cell = new SourceGrid.Cells.ColumnHeader();
                                cellview.BackColor = sourceCell.View.BackColor;
                            }
                            else
                            {
                                cellview.BackColor = Color.White;
                            }
                            cell.RowType = sourceCell.RowType;
                        }
                        else
                        {
                            // With no left neighbour, or in row 0, the range's first row becomes a
                            // header cell and the rest become data cells. AddColumn_Click always
                            // passes a range starting at row 0.
                            if (r == range.Start.Row)
                            {
                                cell = new SourceGrid.Cells.ColumnHeader();
                                cell.RowType = _headerTypeStr;
                            }
                            else
                            {
                                cell.RowType = _dataTypeStr;
                            }
                        }
                        // The editor and view are attached after the cell is placed. Each cell
                        // gets its own view instance, so a later setCellAlignment change affects
                        // only that cell.
                        gridMulPrice[r, c] = cell;

                        SourceGrid.Cells.Editors.TextBox editor = new SourceGrid.Cells.Editors.TextBox(typeof(String));
                        cell.Editor = editor;
                        cell.Editor.EditableMode = SourceGrid.EditableMode.DoubleClick;
                        cellview.WordWrap = true;
                        cell.View = cellview;
                    }
                }
            }
        }


        /// <summary>
        /// 完成更新（功能：将用户编辑的通用表以XML方式保存在指标目录下，并创建对应的WORD、HTML更新文件）
        /// </summary>
        private void Finish()
        {
            // Runs as the loader's thread method (see the constructor) and commits all edits. It
            // saves the title and instruction, promotes the temp grid file, converts the grid to
            // .htm and .doc, updates the table's .doc, and finally rebuilds its .htm.
            try
            {
                #region 更新
                // FileItem.xml is rewritten only when SaveFileItemData has changed the title or
                // instruction.
                if (Consts.IsChangedMulPriceDataItems)
                    SaveFileItemXmlData();

                string tempGridPath = Path.Combine(Consts.EditPath, Consts.tableType + "Grid_temp.xml");//通用表临时文件
                // The temp file exists only after a grid edit in this session. Without one,
                // Grid.xml is left as it was, though it is still converted below.
                if (File.Exists(tempGridPath))
                {
                    string gridPath = Path.Combine(Consts.EditPath, Consts.tableType + "Grid.xml");//通用表文件
                    File.Copy(tempGridPath, gridPath, true);
                    File.Delete(tempGridPath);
                }

                // The grid XML is always reconverted to Grid.htm and Grid.doc, whether or not
                // anything changed.
                FrmMainControl.Manager.ConvertMulGridFromXMLToWord(
                    Consts.tableType + "Grid.xml", string.Empty,
                    Consts.tableType + "Grid.htm", Consts.tableType + "Grid.doc");
                
                string targetFilePath = Path.Combine(Consts.EditPath, Consts.tableType + ".doc");
                // IsMulPriceEdited is set by title, instruction, row and column add or delete, and
                // alignment changes. When neither it nor IsChangedMulPriceGrid is set, the table's .doc is left as is.
                if (Consts.IsMulPriceEdited || Consts.IsChangedMulPriceGrid)
                {
                    DataItemList pdis = new DataItemList();
                    FrmMainControl.Manager.InsertMulTableToDoc(targetFilePath,
                        Consts.tableType + "Grid.doc", Consts.tableType + "Grid.xml",
                        string.Empty, Consts.tableType + "Grid.htm");
                    FrmMainControl.Manager.UpdateGeneralTableDataItemInDocFile(targetFilePath,
                        pdis, Consts.tableType + "FileItem.xml");
                }
                // The .doc-to-.htm conversion, hiding the loader, the message and setting
                // DialogResult all run on the form's thread through Invoke. Setting DialogResult
                // ends a modal ShowDialog with OK.
                this.Invoke(new MethodInvoker(() =>
                {
                    string targetFilePathTemp = Path.Combine(Consts.EditPath, Consts.tableType + ".doc");//文件保存路径
                    string htmlFileTemp = Path.Combine(Consts.EditPath, Consts.tableType + ".htm");//文件保存路径                  
                    FrmMainControl.Manager.WordToHtml(targetFilePathTemp, htmlFileTemp);
                    asynchUpdateMulPriceDoc.Visible = false;
                    FrmMessage.Show(string.Format("{0}已成功更新", lblName.Text));
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }));
                #endregion

            }
            catch (Exception ex)
            {
                // Any failure in the steps above is logged and shown, the loader is hidden, and
                // the result is Cancel. Files already written by earlier steps stay as they are.
                LogHelper.WriteLog(string.Format("更新{0}失败", Consts.tableName), ex);
                FrmMessage.Show(string.Format("更新{0}失败，原因：{1}", Consts.tableName, ex.Message));
                this.Invoke(new MethodInvoker(() =>
                {
                    asynchUpdateMulPriceDoc.Visible = false;
                }));
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
        }
        /// <summary>
        /// 保存项目说明数据到实体
        /// </summary>
        private void SaveFileItemData()
        {
            // Copies the item edited last, as recorded in currentType, into _priceFileItem and
            // sets IsChangedMulPriceDataItems so that Finish rewrites FileItem.xml. GridCol, which
            // clicking the grid sets, saves nothing.
            switch (currentType)
            {
                case Enums.MulPriceEditType.Name:
                    Consts.IsChangedMulPriceDataItems = true;
                    _priceFileItem.Name = (CData)lblName.Text;
                    break;
                case Enums.MulPriceEditType.Instruction:
                    Consts.IsChangedMulPriceDataItems = true;
                    _priceFileItem.Instruction = (CData)rtxtMemo.Text;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 保存项目说明数据到XML
        /// </summary>
        private void SaveFileItemXmlData()
        {
            // The old file is deleted before serialising, so a failed serialisation leaves no
            // FileItem.xml. The error is only logged and Finish carries on.
            string fIPath = Path.Combine(Consts.EditPath, Consts.tableType + "FileItem.xml");//文件的路径
            if (File.Exists(fIPath))
                File.Delete(fIPath);//先删除原有文件
            try
            {
                XmlSerializerHelper.SerializerToFile<PriceFileItem>(_priceFileItem, fIPath);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("保存{0}文件失败，原因：", Consts.tableType + "FileItem.xml") + ex.ToString());
            }
        }

        /// <summary>
        /// 保存表头配置数据到实体类，然后序列化到XML文件
        /// </summary>
        private void SaveGridData()
        {
            // Always marks the grid as changed and rewrites the temp file, even when nothing is
            // selected.
            Consts.IsChangedMulPriceGrid = true;
            RangeRegion region = gridMulPrice.Selection.GetSelectionRegion();
            if (region.GetRanges().Count > 0)
            {
                Position position = region.GetRanges()[0].Start;

                // A new attribute object is built from the radio buttons and replaces the start
                // column's header Tag. Header alignment is always centre.
                GridHeaderAttribute model = new GridHeaderAttribute();
                model.IsNeedFill = rbIsNeedFill.Checked ? "true" : "false";
                model.ColHeaderAlignment = "alignmentCenter";
                // If none of the three alignment buttons is checked, ContentAlignment stays unset,
                // and SaveGridDataXML then writes a centred style for that column's data cells.
                if (rbLeftC.Checked)
                    model.ContentAlignment = "alignmentLeft";
                else if (rbRightC.Checked)
                    model.ContentAlignment = "alignmentRight";
                else if (rbCenterC.Checked)
                    model.ContentAlignment = "alignmentCenter";

                gridMulPrice[0, position.Column].Tag = model;
            }

            string headerPath = Path.Combine(Consts.EditPath, Consts.tableType + "Grid_temp.xml");//通用表临时文件路径
            SaveGridDataXML(headerPath);
        }

        /// <summary>
        /// 将 grid 数据保存到XML
        /// </summary>
        /// <param name="filePath">表格XML地址</param>
        public void SaveGridDataXML(string filePath)
        {
            // The old file is removed first. If building the XML throws, the error is only logged
            // and no file is left at filePath.
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }
            try
            {
                if (gridMulPrice == null)
                {
                    throw new Exception("数据源不存在");
                }

                XmlDocument xmlDoc = new XmlDocument();
                XmlElement rootElement = xmlDoc.CreateElement("table");//首先创建根节点，一张表只有一个
                // The root attributes record the grid's row and column counts and its pixel width.
                // The td width percentages below are relative to this width.
                rootElement.SetAttribute("rowCount", gridMulPrice.RowsCount.ToString());
                rootElement.SetAttribute("columnCount", gridMulPrice.ColumnsCount.ToString());
                rootElement.SetAttribute("width", gridMulPrice.Width.ToString());
                xmlDoc.AppendChild(rootElement);
                // pointList collects positions already covered by a spanning cell, stored as
                // Point(row, column). For example, a cell at (1, 0) with RowSpan 2 and ColumnSpan
                // 3 adds rows 1 to 2 by columns 0 to 2, so the five covered positions other than
                // itself get no td.
                List<Point> pointList = new List<Point>();
                for (int i = 0; i < gridMulPrice.RowsCount; i++)
                {
                    XmlElement childrenNode = xmlDoc.CreateElement("tr");
                    // Row 0 is written as the title row with height 40 and every other row with
                    // height 27, whatever their heights in the grid.
                    if (i == 0)
                    {
                        childrenNode.SetAttribute("height", "40");
                        childrenNode.SetAttribute("isTitle", "true");
                    }
                    else
                    {
                        childrenNode.SetAttribute("height", "27");
                        childrenNode.SetAttribute("isTitle", "false");
                    }
                    for (int j = 0; j < gridMulPrice.ColumnsCount; j++)
                    {
                        if (pointList.Contains(new Point(i, j)))
                        {//判断该节点（td）是否被合并过，即是否属于被合并的大节点下的一个子节点
                            continue;
                        }
                        Cell cell = (Cell)gridMulPrice[i, j];
                        XmlElement itemNode = xmlDoc.CreateElement("td");
                        itemNode.InnerText = cell.Value != null ? cell.Value.ToString() : string.Empty;
                        if (i == 0)
                        {//计算td节点宽度,只有表头要计算占比
                            // Header widths are stored as rounded percentages of the grid width.
                            // For example, a 100-pixel column in a 744-pixel grid gives 100 / 744
                            // * 100 ≈ 13.4, written as "13%".
                            int width = Convert.ToInt32(gridMulPrice[i, j].Column.Width / Convert.ToSingle(gridMulPrice.Width) * 100);
                            itemNode.SetAttribute("width", width.ToString() + "%");

                            #region 保存表头属性

                            Cell rulecell = (Cell)gridMulPrice[0, j];
                            // A column with a stored attribute writes its fill flag and content
                            // alignment, and its header style follows ColHeaderAlignment, which
                            // SaveGridData always sets to centre. A column without one gets the
                            // defaults: fillable and centred.
                            if (rulecell.Tag != null)
                            {
                                GridHeaderAttribute ruleModel = (GridHeaderAttribute)rulecell.Tag;
                                itemNode.SetAttribute("isNeedFill", ruleModel.IsNeedFill);
                                itemNode.SetAttribute("colHeaderAlignment", "alignmentCenter");
                                itemNode.SetAttribute("contentAlignment", ruleModel.ContentAlignment);
                                string style = string.Empty;
                                switch (ruleModel.ColHeaderAlignment)
                                {
                                    case "alignmentCenter":
                                        style = "text-align:center;";
                                        break;
                                    case "alignmentLeft":
                                        style = "text-align:left;";
                                        break;
                                    case "alignmentRight":
                                        style = "text-align:right;";
                                        break;
                                    default:
                                        style = "text-align:center;";
                                        break;
                                }
                                itemNode.SetAttribute("style", style);
                            }
                            else
                            {
                                itemNode.SetAttribute("isNeedFill", _isCanFillRow);
                                itemNode.SetAttribute("colHeaderAlignment", "alignmentCenter");
                                itemNode.SetAttribute("contentAlignment", "alignmentCenter");
                                itemNode.SetAttribute("style", "text-align:center;");
                            }
                            #endregion
                        }
                        else
                        {
                            // Data cells carry only a text-align style, taken from their column's
                            // header attribute. Without an attribute, no style is written.
                            Cell rulecell = (Cell)gridMulPrice[0, j];
                            if (rulecell.Tag != null)
                            {
                                GridHeaderAttribute ruleModel = (GridHeaderAttribute)rulecell.Tag;
                                if (ruleModel != null)
                                {
                                    string style = string.Empty;
                                    switch (ruleModel.ContentAlignment)
                                    {
                                        case "alignmentCenter":
                                            style = "text-align:center;";
                                            break;
                                        case "alignmentLeft":
                                            style = "text-align:left;";
                                            break;
                                        case "alignmentRight":
                                            style = "text-align:right;";
                                            break;
                                        default:
                                            style = "text-align:center;";
                                            break;
                                    }
                                    itemNode.SetAttribute("style", style);
                                }
                            }
                        }
                        childrenNode.AppendChild(itemNode);
                        // Marks every position the cell spans, its own included. A plain 1x1 cell
                        // adds just its own position.
                        for (int k = 0; k < cell.RowSpan; k++)
                        {
                            for (int m = 0; m < cell.ColumnSpan; m++)
                            {
                                pointList.Add(new Point(i + k, j + m));//将被合并过的子节点坐标绑定到大节点下
                            }
                        }
                    }
                    rootElement.AppendChild(childrenNode);
                }
                xmlDoc.Save(filePath);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("序列化保存表体xml文件出错", ex);
            }
        }
        #endregion


    }
}
