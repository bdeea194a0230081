/*
 * Edits the column layout of the multi-item price grid and saves both that grid and the item
 * details to XML files under _editPath. The toolbar handlers insert, delete and mark columns; the
 * alignment and fill radio buttons update the selected column's header. All of them end in
 * SaveGridData, which stores the radio-button settings in the header cell's Tag and then calls
 * ExportXML to rewrite the grid file. priceNameColIndex and priceColIndex are shared state that
 * insertion, deletion and marking keep in step with the grid, with -1 meaning no column is marked.
 * The totals grid is saved separately through SaveTotalGridData and ExportTotalXML, and SaveData
 * writes name, unit or instruction edits through SaveGridItemData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using Comm.Library.XML;
using SourceGrid;
using SourceGrid.Cells.Editors;
using System.IO;
using Comm.Library;
using System.Xml;
using SourceGrid.Cells;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using Comm.Controls;
using WELRITEC.BidOpeningList.Common;
using WELRITEC.BaseModel;
using MulPriceFileItem = WELRITEC.PriceModels.MulPriceFileItem;
using WELRITEC.BidPriceLibrary.Model;
using DevAge.Drawing;
using SourceGrid.Brushes;

namespace WELRITEC.BidOpeningList
{
    public partial class FrmMulBidOpeningListEditTable : Form
    {
        #region Event handlers

        /// <summary>
        /// 新增一列
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddColumn_Click(object sender, EventArgs e)
        {
            // The edit flag is raised before the selection is examined, so it is set, and the grid
            // is saved and the controls refreshed, even when nothing is selected and no column is
            // inserted.
            Consts.IsMulPriceEdited = true;
            // Only the first range of the selection region is used here and throughout this file;
            // any further selected ranges are ignored.
            RangeRegion maxSelectedRange = gridMulPrice.Selection.GetSelectionRegion();
            if (gridMulPrice.Selection != null && maxSelectedRange.m_RangeCollection.Count > 0)
            {
                // The new column goes just to the right of the first selected range, e.g. a
                // selection covering columns 2 to 3 inserts at index 4.
                int columnIndex = maxSelectedRange.m_RangeCollection[0].End.Column + 1;
                gridMulPrice.Columns.Insert(columnIndex);
                #region 生成要插入列的单元格
                // The range covers row 0 through the last row of the new column, so every row gets
                // a cell in the inserted column.
                InsertColumn(new Range(0, columnIndex, gridMulPrice.Rows.Count - 1, columnIndex));
                #endregion
                // A marked column at or right of the insertion point has moved one place right,
                // e.g. priceNameColIndex 3 with an insert at 3 becomes 4. An unmarked index of -1
                // is never incremented, because columnIndex is at least 1.
                if (!(columnIndex > priceNameColIndex))
                {
                    priceNameColIndex++;
                }
                if (!(columnIndex > priceColIndex))
                {
                    priceColIndex++;
                }
            }
            // Saving here records the header settings for the current selection and rewrites the
            // grid XML, so the file matches the new column count.
            SaveGridData();
            SetGridControl();
        }

        /// <summary>
        /// Removes the first column of the selected range after checks. Merged cells that start in
        /// that column are re-anchored one column to the right, then the two marker indices are
        /// shifted to match the new column positions.
        /// </summary>
        private void DeleteColumn_Click(object sender, EventArgs e)
        {
            // The grid must keep at least one column, so deletion is refused when only one
            // remains.
            if (gridMulPrice.ColumnsCount == 1)
            {
                MessageBox.Show("最后一列不能删除！");
                return;
            }
            Consts.IsMulPriceEdited = true;
            RangeRegion maxSelectedRange = gridMulPrice.Selection.GetSelectionRegion();
            if (gridMulPrice.Selection != null && maxSelectedRange.m_RangeCollection.Count > 0)
            {
                // The leftmost column of the first selected range is the one removed, even when
                // several columns are selected.
                int columnIndex = maxSelectedRange.m_RangeCollection[0].Start.Column;
                // The protected-column check and the confirmation run only when the header cell
                // has a value, so a column with an empty header is deleted without either.
                if (gridMulPrice[0, columnIndex].Value != null)
                {
                    SourceGrid.Cells.Cell mycell = (SourceGrid.Cells.Cell)gridMulPrice[0, columnIndex];
                    if (mycell.Tag != null)
                    {
                        GridHeaderAttribute header = (GridHeaderAttribute)mycell.Tag;
                        // A header whose ColType is anything other than "normal" (compared
                        // case-insensitively) marks a special column and blocks deletion; a null
                        // ColType or a missing Tag lets the deletion go ahead.
                        if (header.ColType != null)
                        {
                            if (!header.ColType.ToLower().Equals("normal"))
                            {
                                MessageBox.Show("不能删除特殊列!");
                                return;
                            }
                        }
                    }
                    DialogResult dr = FrmMessage.Show("确定要删除列 [ " + gridMulPrice[0, columnIndex].Value.ToString() + " ] 吗?",FrmMessageType.YesNo);
                    if (dr == DialogResult.No)
                    {
                        return;
                    }
                }
                //合并列的特殊操作
                for (int i = 0; i < gridMulPrice.Rows.Count; i++)
                {
                    // In each row, a merged cell that begins in the doomed column is moved to the
                    // next column with its span shortened by one. For example, a span of 3
                    // starting at column 2 becomes a span of 2 starting at column 3, which after
                    // the removal sits at column 2 again.
                    if (gridMulPrice[i, columnIndex] != null)
                    {
                        int colSpan = gridMulPrice[i, columnIndex].ColumnSpan;
                        int rowSpan = gridMulPrice[i, columnIndex].RowSpan;
                        if (colSpan > 1)
                        {
                            // Merged cells that start left of the deleted column are left as they
                            // are; only cells anchored on it are rebuilt.
                            if (gridMulPrice[i, columnIndex].Range.Start.Column == columnIndex)
                            {
                                // The old anchor is cleared first so the merged area is freed
                                // before a new cell claims the shortened span. The replacement is
                                // a new centered string text cell built here; the old cell's value
                                // is not carried over.
                                gridMulPrice[i, columnIndex] = null;
                                gridMulPrice[i, columnIndex + 1] = new SourceGrid.Cells.Cell();
                                var view = new SourceGrid.Cells.Views.Cell();
                                view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                                var cellEditor = new SourceGrid.Cells.Editors.TextBox(typeof(string));
                                gridMulPrice[i, columnIndex + 1].Editor = cellEditor;
                                gridMulPrice[i, columnIndex + 1].View = view;
                                gridMulPrice[i, columnIndex + 1].ColumnSpan = colSpan - 1;
                                gridMulPrice[i, columnIndex + 1].RowSpan = rowSpan;
                                gridMulPrice.InvalidateRange(maxSelectedRange.m_RangeCollection[0]);
                            }
                        }
                    }
                }
                // The marker indices are adjusted only after the column has actually been removed.
                gridMulPrice.Columns.Remove(columnIndex);
                // A marker right of the removed column moves one place left, e.g. priceColIndex 5
                // with column 3 deleted becomes 4. A marker on the removed column is reset to -1,
                // and a marker at -1 stays at -1.
                if (columnIndex < priceNameColIndex)
                {
                    priceNameColIndex--;
                }
                else if (columnIndex == priceNameColIndex)
                {
                    priceNameColIndex = -1;
                }

                if (columnIndex < priceColIndex)
                {
                    priceColIndex--;
                }
                else if (columnIndex == priceColIndex)
                {
                    priceColIndex = -1;
                }

            }
            // The grid XML is rewritten even when there was no selection and nothing was removed.
            SaveGridData();
        }

        /// <summary>
        /// 标记单价列
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MarkPriceNameColumn_Click(object sender, EventArgs e)
        {

            // Marking needs a selection whose first range spans exactly one column. With no
            // selection the handler returns silently; with more than one column it shows a message
            // and returns.
            RangeRegion maxSelectedRange = gridMulPrice.Selection.GetSelectionRegion();
            if (maxSelectedRange.m_RangeCollection.Count > 0)
            {
                if (maxSelectedRange.m_RangeCollection.Count > 0 && maxSelectedRange.m_RangeCollection[0].ColumnsCount > 1)
                {
                    MessageBox.Show("请选中一列进行标记！");
                    return;
                }
                else
                {
                }
            }
            else
            {
                return;
            }
            if (gridMulPrice.Selection != null)
            {
                int columnIndex = maxSelectedRange.m_RangeCollection[0].Start.Column;

                // Re-marking the column that is already the name column does nothing.
                if (priceNameColIndex == columnIndex)
                {
                    return;
                }
                // A column cannot be both the name column and the price column, so choosing the
                // current price column for names clears the price marker.
                if (columnIndex == priceColIndex)
                {
                    priceColIndex = -1;
                }

                string vtext = "";
                Cell cityCell;
                // The header of the previously marked name column is rebuilt as a white cell that
                // keeps its text, removing the highlight.
                if (priceNameColIndex != -1)
                {
                    if (gridMulPrice[0, priceNameColIndex].Value != null)
                    {
                        vtext = gridMulPrice[0, priceNameColIndex].Value.ToString();
                    }
                    cityCell = CreateCell(vtext, Color.White, false);
                    gridMulPrice[0, priceNameColIndex] = cityCell;
                }

                vtext = "";
                if (gridMulPrice[0, columnIndex].Value != null)
                {
                    vtext = gridMulPrice[0, columnIndex].Value.ToString();
                }
                // The newly marked name column's header is rebuilt in deep sky blue; the price
                // column uses orange, so the two markers look different.
                cityCell = CreateCell(vtext, Color.DeepSkyBlue, false);
                gridMulPrice[0, columnIndex] = cityCell;
                gridMulPrice.Refresh();
                priceNameColIndex = columnIndex;
            }

        }

        /// <summary>
        /// Mirrors MarkPriceNameColumn_Click for the price column. It uses orange for the header
        /// and clears the name marker when the two would coincide.
        /// </summary>
        private void MarkPriceColumn_Click(object sender, EventArgs e)
        {
            RangeRegion maxSelectedRange = gridMulPrice.Selection.GetSelectionRegion();
            if (maxSelectedRange.m_RangeCollection.Count > 0)
            {
                if (maxSelectedRange.m_RangeCollection.Count > 0 && maxSelectedRange.m_RangeCollection[0].ColumnsCount > 1)
                {
                    MessageBox.Show("请选中一列进行标记！");
                    return;
                }
                else
                {
                }
            }
            else
            {
                return;
            }
            if (gridMulPrice.Selection != null)
            {
                int columnIndex = maxSelectedRange.m_RangeCollection[0].Start.Column;
                string vtext = "";
                if (priceColIndex == columnIndex)
                {
                    return;
                }
                if (columnIndex == priceNameColIndex)
                {
                    priceNameColIndex = -1;
                }

                Cell cityCell;
                if (priceColIndex != -1)
                {
                    if (gridMulPrice[0, priceColIndex].Value != null)
                    {
                        vtext = gridMulPrice[0, priceColIndex].Value.ToString();
                    }
                    cityCell = CreateCell(vtext, Color.White, false);
                    gridMulPrice[0, priceColIndex] = cityCell;
                }

                vtext = "";
                if (gridMulPrice[0, columnIndex].Value != null)
                {
                    vtext = gridMulPrice[0, columnIndex].Value.ToString();
                }
                cityCell = CreateCell(vtext, Color.Orange, false);
                gridMulPrice[0, columnIndex] = cityCell;
                gridMulPrice.Refresh();
                priceColIndex = columnIndex;
            }

        }

        #endregion

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Shows both marker indices as raw numbers; -1 means the column is not marked.
            MessageBox.Show("name: " + priceNameColIndex.ToString() + "     price:  " + priceColIndex.ToString());
        }

        private void SaveData()
        {
            // Each branch raises the item-changed flag, copies its edited field into
            // mulPriceFileItem and then rewrites the item XML. Any other currentType value saves
            // nothing.
            switch (currentType)
            {
                case MulPriceEditType.Name:
                    Consts.IsChangedMulPriceDataItems = true;
                    mulPriceFileItem.Name = lblName.Text;
                    SaveGridItemData();
                    break;
                case MulPriceEditType.Unit:
                    Consts.IsChangedMulPriceDataItems = true;
                    mulPriceFileItem.Unit = lblUnit.Text;
                    mulPriceFileItem.CurrencyName = lblCurrency.Text;
                    // Single quotes in the currency name are doubled to escape them inside the
                    // DataTable filter expression. If no row matches, indexing [0] throws.
                    DataRow drCurrency = dsCurrency.Tables[0].Select("name='" + lblCurrency.Text.Replace("'", "''") + "'")[0];
                    // An empty currency code leaves the item's previous CurrencyCode unchanged.
                    if (drCurrency["code"].ToString() != "")
                    {
                        mulPriceFileItem.CurrencyCode = drCurrency["code"].ToString();
                    }
                    SaveGridItemData();
                    break;
                case MulPriceEditType.Instruction:
                    Consts.IsChangedMulPriceDataItems = true;
                    mulPriceFileItem.Instruction = rtxtMemo.Text;
                    SaveGridItemData();
                    break;
            }

        }

        private void SaveGridItemData()
        {
            // The old item file is deleted before serializing, so a failed serialization leaves no
            // file at all; the error is only logged and is not passed to the caller.
            string MulPriceItemXmlPath = Path.Combine(_editPath, _bidPriceTableItemInfo.MulPriceItemXmlFileName);
            if (File.Exists(MulPriceItemXmlPath))
            {
                File.Delete(MulPriceItemXmlPath);
            }
            try
            {
                XmlSerializerHelper.SerializerToFile<MulPriceFileItem>(mulPriceFileItem, MulPriceItemXmlPath);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保存分项报价表项失败，原因：", ex);
                return;
            }
        }

        #region 表格模型中的数据修改后事件

        private void SaveGridData()
        {
            // The grid-changed flag is set on every call, even when no selection exists and only
            // the XML export runs.
            Consts.IsChangedMulPriceGrid = true;
            #region 获取控钮的类型
            RangeRegion cmaxSelectedRange = gridMulPrice.Selection.GetSelectionRegion();
            if (cmaxSelectedRange.m_RangeCollection.Count != 0)
            {
                int rowCount = cmaxSelectedRange.m_RangeCollection[0].RowsCount;
                int colCount = cmaxSelectedRange.m_RangeCollection[0].ColumnsCount;
                Position cstartPosition = cmaxSelectedRange.m_RangeCollection[0].Start;
                Position cendPosition = cmaxSelectedRange.m_RangeCollection[0].End;
                // currentRow and currentCol are updated to the start of the first selected range,
                // which is shared with the alignment handlers.
                currentRow = cstartPosition.Row;
                currentCol = cstartPosition.Column;

                GridHeaderAttribute newHeaderAttribute = new GridHeaderAttribute();

                #region 获取对齐方式和控钮类型
                // IsNeedFill is stored as the strings "true" or "false", IsVisible is always
                // "true", and Type stays unset when none of the three type buttons is checked.
                if (rbIsNeedFill.Checked)
                    newHeaderAttribute.IsNeedFill = "true";
                else
                    newHeaderAttribute.IsNeedFill = "false";
                newHeaderAttribute.IsVisible = "true";
                if (rbText.Checked)
                    newHeaderAttribute.Type = "string";
                else if (rbNumber.Checked)
                    newHeaderAttribute.Type = "number";
                else if (rbMoney.Checked)
                    newHeaderAttribute.Type = "money";

                if (rbLeftH.Checked)
                    newHeaderAttribute.ColHeaderAlignment = "alignmentLeft";
                else if (rbRightH.Checked)
                    newHeaderAttribute.ColHeaderAlignment = "alignmentRight";
                else if (rbCenterH.Checked)
                    newHeaderAttribute.ColHeaderAlignment = "alignmentCenter";

                if (rbLeftC.Checked)
                    newHeaderAttribute.ContentAlignment = "alignmentLeft";
                else if (rbRightC.Checked)
                    newHeaderAttribute.ContentAlignment = "alignmentRight";
                else if (rbCenterC.Checked)
                    newHeaderAttribute.ContentAlignment = "alignmentCenter";
                #endregion

                //获取列特殊属性
                if (gridMulPrice[0, cstartPosition.Column].Tag != null)
                {
                    // The radio buttons do not represent ColType and IsEdit, so these two are
                    // copied from the existing header attribute so they are not lost when the Tag
                    // is replaced.
                    newHeaderAttribute.ColType = ((GridHeaderAttribute)gridMulPrice[0, cstartPosition.Column].Tag).ColType;
                    newHeaderAttribute.IsEdit = ((GridHeaderAttribute)gridMulPrice[0, cstartPosition.Column].Tag).IsEdit;
                }
                // The new attribute always goes on the row-0 header cell of the selected column,
                // whichever row the selection starts in.
                gridMulPrice[0, cstartPosition.Column].Tag = newHeaderAttribute;
            }
            
            #endregion
            // The full grid file is rewritten on every save, including when there is no selection.
            string fielUrl = Path.Combine(_editPath, _bidPriceTableItemInfo.MulPriceGridXMLFileName);
            ExportXML(fielUrl);
        }

        //总报价项
        private void SaveTotalGridData()
        {
            Consts.IsChangedMulTotalPriceGrid = true;
            string fielUrl = Path.Combine(_editPath, _bidPriceTableItemInfo.MulTotalPriceGridXMLFileName);
            ExportTotalXML(fielUrl);
        }

        /// <summary>
        /// Builds a table element with one tr per grid row and one td per visible cell. A merged
        /// cell is written once with its spans, and covered positions are skipped. Any exception is
        /// rethrown to the caller, and because the old file is deleted first, a failure leaves no
        /// file.
        /// </summary>
        public void ExportXML(string filePath)
        {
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
                XmlElement root = xmlDoc.CreateElement("table");

                root.SetAttribute("rowCount", gridMulPrice.RowsCount.ToString());
                //如果是施工或者是采购子项标段，并且是商务标，列数不计算“综合单价”列
                if (Consts.IsPurchase && (_bidPriceTableItemInfo.SubjectItemPriceTableType == null || _bidPriceTableItemInfo.SubjectItemPriceTableType == "00"))
                {
                    // Only the written columnCount attribute is reduced by one; the loops below
                    // still visit every column of the grid.
                    root.SetAttribute("columnCount", (gridMulPrice.ColumnsCount - 1).ToString());
                }
                else
                {
                    root.SetAttribute("columnCount", gridMulPrice.ColumnsCount.ToString());
                }
                // The table width is written as the control's pixel width; the td widths below are
                // percentages of it.
                root.SetAttribute("width", gridMulPrice.Width.ToString());
                root.SetAttribute("forbidAddNewRow", cbForbidAddNewRow.Checked ? "true" : "false");
                xmlDoc.AppendChild(root);

                List<Point> pList = new List<Point>();

                for (int i = 0; i < gridMulPrice.RowsCount; i++)
                {
                    XmlElement rowNode = xmlDoc.CreateElement("tr");
                    // Row 0 is the title row with height 40 and the isCanFillRow flag; every other
                    // row is a body row with height 27.
                    if (i < 1)
                    {
                        rowNode.SetAttribute("isCanFillRow", _isCanFillRow);
                        rowNode.SetAttribute("height", "40");
                        rowNode.SetAttribute("isTitle", "true");
                    }
                    else
                    {
                        rowNode.SetAttribute("height", "27");
                        rowNode.SetAttribute("isTitle", "false");
                    }
                    for (int z = 0; z < gridMulPrice.ColumnsCount; z++)
                    {
                        try
                        {
                            // pList holds the positions already covered by an earlier merged cell,
                            // as Point(row, column). For example, a cell at row 1, column 2 with
                            // rowspan 2 and colspan 2 adds (1,2), (1,3), (2,2) and (2,3), so those
                            // positions are skipped later.
                            if (pList.Contains(new Point(i, z))) continue;
                            // An empty position makes the CellType access throw; the empty catch
                            // below swallows that, and the position is silently left out.
                            Cell cellValue = (Cell)gridMulPrice[i, z];
                            // Cells of type subjectDetails are not written. Because the loop
                            // continues before the span-marking step, their spans are not added to
                            // pList.
                            if (cellValue.CellType == "subjectDetails")
                            {
                                continue;
                            }
                            XmlElement colNode = xmlDoc.CreateElement("td");
                            colNode.InnerText = cellValue.Value != null ? cellValue.Value.ToString() : string.Empty;
                            colNode.SetAttribute("rowspan", cellValue.RowSpan.ToString());
                            colNode.SetAttribute("colspan", cellValue.ColumnSpan.ToString());
                            // realCol records the grid column index of the cell that is written.
                            colNode.SetAttribute("realCol", gridMulPrice[i, z].Column.Index.ToString());
                            // Only totalPriceCell and hiddenCell keep their type in the XML; any
                            // other value, including null, is written as defaultCell.
                            if (cellValue.CellType != null && cellValue.CellType == "totalPriceCell")
                            {
                                colNode.SetAttribute("cellType", "totalPriceCell");
                            }
                            else if (cellValue.CellType != null && cellValue.CellType == "hiddenCell")
                            {
                                colNode.SetAttribute("cellType", "hiddenCell");
                            }
                            else
                            {
                                colNode.SetAttribute("cellType", "defaultCell");
                            }

                            if (i < 1)
                            {
                                // The column width becomes a whole-number percentage of the grid
                                // width, e.g. a 150-pixel column in a 600-pixel grid gives
                                // 150/600*100 = "25%".
                                int contentWidth = Convert.ToInt32((gridMulPrice[i, z].Column.Width / Convert.ToSingle(gridMulPrice.Width)) * 100);
                                colNode.SetAttribute("width", contentWidth.ToString() + "%");
                                // isEdit defaults to "true" and is overwritten below when the
                                // header cell has an attribute Tag.
                                colNode.SetAttribute("isEdit", "true");

                                // The header row takes its column settings from the
                                // GridHeaderAttribute stored in row 0's Tag by SaveGridData.
                                Cell myCell = (Cell)gridMulPrice[0,z];

                                if (myCell.Tag != null)
                                {
                                    GridHeaderAttribute header = (GridHeaderAttribute)myCell.Tag;
                                    colNode.SetAttribute("isEdit", header.IsEdit);
                                    colNode.SetAttribute("isNeedFill", header.IsNeedFill);
                                    colNode.SetAttribute("isVisible", header.IsVisible);
                                    colNode.SetAttribute("type", header.Type);
                                    colNode.SetAttribute("isMust", header.IsMust);
                                    colNode.SetAttribute("colType", header.ColType);
                                    colNode.SetAttribute("colHeaderAlignment", header.ColHeaderAlignment);
                                    colNode.SetAttribute("contentAlignment", header.ContentAlignment);
                                    string csStr = string.Empty;
                                    // The header style comes from ColHeaderAlignment; any other
                                    // value leaves the style attribute empty.
                                    switch (header.ColHeaderAlignment)
                                    {
                                        case "alignmentCenter":
                                            csStr = "text-align:center;";
                                            break;
                                        case "alignmentLeft":
                                            csStr = "text-align:left;";
                                            break;
                                        case "alignmentRight":
                                            csStr = "text-align:right;";
                                            break;
                                    }
                                    colNode.SetAttribute("style", csStr);
                                }
                                else
                                {
                                    // Without a Tag the header is written with defaults: editable,
                                    // must be filled, not visible, string type, normal column and
                                    // centered text. No style attribute is written in this case.
                                    colNode.SetAttribute("isEdit", "true");
                                    //默认必填
                                    colNode.SetAttribute("isNeedFill", "true");
                                    colNode.SetAttribute("isVisible", "false");
                                    //默认所有类型为字符串
                                    colNode.SetAttribute("type", "string");
                                    colNode.SetAttribute("isMust", "false");
                                    colNode.SetAttribute("isEdit", "true");
                                    colNode.SetAttribute("colType", "normal");

                                    //内容居中
                                    colNode.SetAttribute("colHeaderAlignment", "alignmentCenter");
                                    colNode.SetAttribute("contentAlignment", "alignmentCenter");
                                }
                            }
                            else
                            {
                                //表头之下内容
                                Cell headerCell = (Cell)gridMulPrice[0, z];
                                // Body cells take their CSS text-align from their column header's
                                // ContentAlignment, not from the cell itself.
                                if (headerCell.Tag != null)
                                {
                                    GridHeaderAttribute header = (GridHeaderAttribute)headerCell.Tag;
                                    if (header != null)
                                    {
                                        string csStr = string.Empty;
                                        switch (header.ContentAlignment)
                                        {
                                            case "alignmentCenter":
                                                csStr = "text-align:center;";
                                                break;
                                            case "alignmentLeft":
                                                csStr = "text-align:left;";
                                                break;
                                            case "alignmentRight":
                                                csStr = "text-align:right;";
                                                break;
                                        }
                                        colNode.SetAttribute("style", csStr);

                                        //设置单行标记
                                        if (header.ColType == "isCount")
                                        {
                                            // Cells in a column whose ColType is isCount or
                                            // isCanEdit also copy their value onto the tr element
                                            // as a row-level attribute. If two such columns exist,
                                            // the later column's value overwrites the earlier one.
                                            if (cellValue.Value != null)
                                                rowNode.SetAttribute("isCount", cellValue.Value.ToString());
                                        }

                                        if (header.ColType == "isCanEdit")
                                        {
                                            if (cellValue.Value != null)
                                                rowNode.SetAttribute("isCanEdit", cellValue.Value.ToString());
                                        }
                                    }
                                }
                                // The first column's Tag on a body row is written as the row's
                                // subjectTableID; it is set again for every cell in the row,
                                // always with the same value.
                                Cell firstColCell = (Cell)gridMulPrice[i, 0];
                                if (firstColCell.Tag != null)
                                {
                                    string subjectTableID = firstColCell.Tag.ToString();
                                    rowNode.SetAttribute("subjectTableID", subjectTableID);
                                }
                            }
                            rowNode.AppendChild(colNode);

                            // Every position covered by this cell's row and column span is
                            // recorded so that later iterations skip it.
                            for (int m = 0; m < cellValue.RowSpan; m++)
                            {
                                for (int n = 0; n < cellValue.ColumnSpan; n++)
                                {
                                    pList.Add(new Point(i + m, z + n));
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                    // rowType is read from column 0 outside the per-cell try, so a failure here
                    // escapes to the outer catch and ends the whole export. The header row falls
                    // back to _headerTypeStr when column 0 has no RowType.
                    Cell titleCellValue = (Cell)gridMulPrice[i, 0];
                    if (!string.IsNullOrEmpty(titleCellValue.RowType))
                    {
                        rowNode.SetAttribute("rowType", titleCellValue.RowType);
                    }
                    else if (i == 0)
                    {
                        rowNode.SetAttribute("rowType", _headerTypeStr);
                        rowNode.SetAttribute("isCanFillRow", _isCanFillRow);
                    }
                    root.AppendChild(rowNode);
                }
                // The document is saved only after all rows are built, so nothing is written when
                // an exception occurs partway through.
                xmlDoc.Save(filePath);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Writes the totals grid in the same table, tr and td layout as ExportXML, with these
        /// differences. Every row is flagged as a title row. Each cell's own Tag supplies its
        /// attributes, and a per-column isTitle comes from totalPriceTitleColumnIndex. Errors are
        /// logged instead of rethrown.
        /// </summary>
        public void ExportTotalXML(string filePath)
        {
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }
            try
            {
                if (gridMulTotalPrice == null)
                {
                    throw new Exception("数据源不存在");
                }
                XmlDocument xmlDoc = new XmlDocument();
                XmlElement root = xmlDoc.CreateElement("table");
                root.SetAttribute("rowCount", gridMulTotalPrice.RowsCount.ToString());
                root.SetAttribute("columnCount", gridMulTotalPrice.ColumnsCount.ToString());
                // The table width is the control width minus 80 pixels, e.g. 680 gives 600, while
                // the td percentages below are still taken against the full control width.
                root.SetAttribute("width", (Convert.ToInt32(gridMulTotalPrice.Width.ToString()) - 80).ToString());
                xmlDoc.AppendChild(root);

                List<Point> pList = new List<Point>();

                for (int i = 0; i < gridMulTotalPrice.RowsCount; i++)
                {
                    XmlElement rowNode = xmlDoc.CreateElement("tr");
                    // Row 0 gets height 40 and the other rows 27, but unlike ExportXML every row
                    // is written with isTitle "true".
                    if (i < 1) rowNode.SetAttribute("height", "40"); else rowNode.SetAttribute("height", "27");
                    rowNode.SetAttribute("isTitle", "true");
                    for (int z = 0; z < gridMulTotalPrice.ColumnsCount; z++)
                    {
                        try
                        {
                            if (pList.Contains(new Point(i, z))) continue;
                            Cell cellValue = (Cell)gridMulTotalPrice[i, z];
                            XmlElement colNode = xmlDoc.CreateElement("td");
                            colNode.InnerText = cellValue.Value != null ? cellValue.Value.ToString() : string.Empty;
                            colNode.SetAttribute("rowspan", cellValue.RowSpan.ToString());
                            colNode.SetAttribute("colspan", cellValue.ColumnSpan.ToString());
                            colNode.SetAttribute("realCol", gridMulTotalPrice[i, z].Column.Index.ToString());
                            if (cellValue.CellType != null && cellValue.CellType == "totalPriceCell")
                            {
                                colNode.SetAttribute("cellType", "totalPriceCell");
                            }
                            else
                            {
                                colNode.SetAttribute("cellType", "defaultCell");
                            }

                            int contentWidth = Convert.ToInt32((gridMulTotalPrice[i, z].Column.Width / Convert.ToSingle(gridMulTotalPrice.Width)) * 100);
                            colNode.SetAttribute("width", contentWidth.ToString() + "%");
                            colNode.SetAttribute("isEdit", "true");
                            //设置标题列
                            if (totalPriceTitleColumnIndex.Contains(z))
                            {
                                // A column is a title column when its index is listed in
                                // totalPriceTitleColumnIndex, which is checked for each cell.
                                colNode.SetAttribute("isTitle", "true");
                            }
                            else
                            {
                                colNode.SetAttribute("isTitle", "false");
                            }

                            // Attributes come from each cell's own Tag rather than the header row,
                            // so different cells in one column can carry different settings.
                            Cell myCell = (Cell)gridMulTotalPrice[i, z];
                            if (myCell.Tag != null)
                            {
                                GridHeaderAttribute header = (GridHeaderAttribute)myCell.Tag;
                                colNode.SetAttribute("isEdit", header.IsEdit);
                                colNode.SetAttribute("isNeedFill", header.IsNeedFill);
                                colNode.SetAttribute("isVisible", header.IsVisible);
                                colNode.SetAttribute("type", header.Type);
                                colNode.SetAttribute("isMust", header.IsMust);
                                colNode.SetAttribute("colType", header.ColType);
                                colNode.SetAttribute("colHeaderAlignment", header.ColHeaderAlignment);
                                colNode.SetAttribute("contentAlignment", header.ContentAlignment);
                                string csStr = string.Empty;
                                switch (header.ColHeaderAlignment)
                                {
                                    case "alignmentCenter":
                                        csStr = "text-align:center;";
                                        break;
                                    case "alignmentLeft":
                                        csStr = "text-align:left;";
                                        break;
                                    case "alignmentRight":
                                        csStr = "text-align:right;";
                                        break;
                                }
                                colNode.SetAttribute("style", csStr);
                            }
                            else
                            {
                                // A cell without a Tag gets only centered alignment and a center
                                // style; the editing, fill and type attributes other than isEdit
                                // are left out.
                                colNode.SetAttribute("colHeaderAlignment", "alignmentCenter");
                                colNode.SetAttribute("contentAlignment", "alignmentCenter");
                                colNode.SetAttribute("style", "text-align:center;");
                            }
                            rowNode.AppendChild(colNode);
                            for (int m = 0; m < cellValue.RowSpan; m++)
                            {
                                for (int n = 0; n < cellValue.ColumnSpan; n++)
                                {

                                    pList.Add(new Point(i + m, z + n));
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                    // Column 0 supplies the row type, with _headerTypeStr as the fallback for row
                    // 0 only.
                    Cell titleCellValue = (Cell)gridMulTotalPrice[i, 0];
                    if (!string.IsNullOrEmpty(titleCellValue.RowType))
                    {
                        rowNode.SetAttribute("rowType", titleCellValue.RowType);
                    }
                    else if (i == 0)
                    {
                        rowNode.SetAttribute("rowType", _headerTypeStr);
                    }
                    root.AppendChild(rowNode);
                }
                xmlDoc.Save(filePath);
            }
            catch (Exception ex)
            {
                // The failure is logged and not rethrown, so SaveTotalGridData cannot tell a
                // failed save from a successful one, and the old file has already been deleted.
                LogHelper.WriteLog("保存多项报价总报价项失败！", ex);
            }
        }

        #endregion

        #region 其他操作

        private void FrmMulBidOpeningListEditTable_Resize(object sender, EventArgs e)
        {
            // lblName is centered in its panel. The two navigation buttons are centered as a pair
            // with a 9-pixel gap, e.g. a 400-pixel panel and two 80-pixel buttons put btnForward
            // at (400-80-80-9)/2 = 115 and btnNext at 115+80+9 = 204.
            lblName.Location = new Point((pnlSelItemTop.Width - lblName.Width) / 2, lblName.Location.Y);
            btnForward.Location = new Point((pnlBottom.Width - btnForward.Width - btnNext.Width - 9) / 2, btnForward.Location.Y);
            btnNext.Location = new Point(btnForward.Location.X + btnForward.Width + 9, btnNext.Location.Y);
        }

        private void rbIsNeedFill_CheckedChanged(object sender, EventArgs e)
        {
            // Switching between the paired fill buttons raises CheckedChanged on both; only the
            // button that becomes checked saves, so each toggle saves once.
            if (rbIsNeedFill.Checked)
            {
                SaveGridData();
            }
        }

        private void rbIsNeedFillN_CheckedChanged(object sender, EventArgs e)
        {
            if (rbIsNeedFillN.Checked)
            {
                SaveGridData();
            }
        }

        private void rtxtMemo_TextChanged(object sender, EventArgs e)
        {
            // Editing the memo only raises the edited flag; the text reaches mulPriceFileItem
            // later, through SaveData.
            Consts.IsMulPriceEdited = true;
        }

        private void rbLeftH_CheckedChanged(object sender, EventArgs e)
        {
            // Only the header cell of the selected column changes its view alignment, whatever row
            // is selected. SaveGridData then stores ColHeaderAlignment from the radio buttons,
            // which is why the change is made only while this button is checked.
            if (rbLeftH.Checked)
            {
                Consts.IsMulPriceEdited = true;
                RangeRegion maxSelectedRange = gridMulPrice.Selection.GetSelectionRegion();
                if (maxSelectedRange.m_RangeCollection.Count == 0) return;

                int rowCount = maxSelectedRange.m_RangeCollection[0].RowsCount;
                int colCount = maxSelectedRange.m_RangeCollection[0].ColumnsCount;
                Position startPosition = maxSelectedRange.m_RangeCollection[0].Start;

                // currentRow and currentCol are set here so that the header cell below and the
                // later SaveGridData call both refer to the same column.
                currentRow = startPosition.Row;
                currentCol = startPosition.Column;

                Cell cell = (Cell)gridMulPrice[0, currentCol];
                cell.View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
                gridMulPrice.Refresh();

                SaveGridData();
            }
        }

        private void rbCenterH_CheckedChanged(object sender, EventArgs e)
        {
            // Same flow as rbLeftH_CheckedChanged, with the header text centered.
            if (rbCenterH.Checked)
            {
                Consts.IsMulPriceEdited = true;
                RangeRegion maxSelectedRange = gridMulPrice.Selection.GetSelectionRegion();
                if (maxSelectedRange.m_RangeCollection.Count == 0) return;

                int rowCount = maxSelectedRange.m_RangeCollection[0].RowsCount;
                int colCount = maxSelectedRange.m_RangeCollection[0].ColumnsCount;
                Position startPosition = maxSelectedRange.m_RangeCollection[0].Start;

                currentRow = startPosition.Row;
                currentCol = startPosition.Column;

                Cell cell = (Cell)gridMulPrice[0, currentCol];
                cell.View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                gridMulPrice.Refresh();

                SaveGridData();
            }
        }

        private void rbRightH_CheckedChanged(object sender, EventArgs e)
        {
            // Same flow as rbLeftH_CheckedChanged, with the header text aligned right.
            if (rbRightH.Checked)
            {
                Consts.IsMulPriceEdited = true;
                RangeRegion maxSelectedRange = gridMulPrice.Selection.GetSelectionRegion();
                if (maxSelectedRange.m_RangeCollection.Count == 0) return;

                int rowCount = maxSelectedRange.m_RangeCollection[0].RowsCount;
                int colCount = maxSelectedRange.m_RangeCollection[0].ColumnsCount;
                Position startPosition = maxSelectedRange.m_RangeCollection[0].Start;

                currentRow = startPosition.Row;
                currentCol = startPosition.Column;

                Cell cell = (Cell)gridMulPrice[0, currentCol];
                cell.View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;
                gridMulPrice.Refresh();

                SaveGridData();
            }
        }

        #endregion

    }
}
