/*
 * Builds and edits SourceGrid grids from SourceGridTable, SourceGridRow and SourceGridCloumn
 * models, and from PriceItem objects. RedimGrid sizes a grid and fills each slot through
 * GenerateHeader or GenerateCell, storing the table in the grid's Tag, each row model in its row's
 * Tag and each column model in its cell's Tag. InsertColumn later reads those row tags to choose
 * between a header and a normal cell. The two InserRowMethod overloads add rows, one from a row
 * model and one from a PriceItem, where merged cells are stretched over the new row.
 * DeleteRowMethod, MoveRow and MoveDownRow act only on the first range of the grid's current
 * selection. Most failures are logged and turned into a null result or ignored rather than thrown.
 */
using System;
using System.Collections.Generic;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using PriceItem = WELRITEC.PriceModels.PriceItem;
using WELRITEC.BidPriceLibrary.Model;
using DevAge.Drawing;
using SourceGrid;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Views;
using SourceGrid.Cells;
using Cell = SourceGrid.Cells.Cell;
using CheckBox = SourceGrid.Cells.CheckBox;
using ColumnHeader = SourceGrid.Cells.ColumnHeader;
using TextBox = SourceGrid.Cells.Editors.TextBox;
using WELRITEC.BiddingFileMaker.BidOpeningList.Properties;
using Comm.Library;

namespace WELRITEC.BidOpeningList.FileHelper
{
    public class SourceGridFileHelper
    {
        /// <summary>
        /// Reuses the given grid or makes a new one, resizes it to the table's RowCount by
        /// ColumnCount, then fills it from SourceGridRows. Any exception, such as a row list longer
        /// than RowCount or a bad width, is logged and the whole call returns null, so callers must
        /// check the result.
        /// </summary>
        public Grid RedimGrid(Grid sourceGrid, SourceGridTable sourceGridTable)
        {
            try
            {
                if (sourceGrid == null)
                {
                    sourceGrid = new Grid();
                }
                // Redim has to come first because every indexer assignment below needs the row and
                // column to exist already.
                sourceGrid.Redim(sourceGridTable.RowCount, sourceGridTable.ColumnCount);
                sourceGrid.Tag = sourceGridTable;
                sourceGrid.EnableSort = false;
                if (sourceGridTable.SourceGridRows != null)
                {
                    for (int i = 0; i < sourceGridTable.SourceGridRows.Count; i++)
                    {
                        SourceGridRow SourceGridRow = sourceGridTable.SourceGridRows[i];
                        sourceGrid.Rows[i].Tag = SourceGridRow;
                        if (SourceGridRow.SourceGridColumns != null)
                        {
                            for (int j = 0; j < SourceGridRow.SourceGridColumns.Count; j++)
                            {
                                // A row whose IsTitle is "true" (any case) turns every one of its
                                // cells into a header. Otherwise the column's own IsTitle decides.
                                // All remaining cells are normal cells with no click handler.
                                if (SourceGridRow.IsTitle != null && SourceGridRow.IsTitle.ToLower() == "true")
                                {
                                    sourceGrid[i, j] = GenerateHeader(SourceGridRow.SourceGridColumns[j]);
                                }
                                else if (SourceGridRow.SourceGridColumns[j].IsTitle != null && SourceGridRow.SourceGridColumns[j].IsTitle.ToLower() == "true")
                                {
                                    sourceGrid[i, j] = GenerateHeader(SourceGridRow.SourceGridColumns[j]);
                                }
                                else
                                {
                                    sourceGrid[i, j] = GenerateCell(SourceGridRow, SourceGridRow.SourceGridColumns[j], null);

                                }
                                //说明设置成功
                                if (sourceGrid[i, j] != null)
                                {
                                    int parseRow;
                                    // A missing or non-numeric Height falls back to 30 pixels, so
                                    // "45" gives 45 and "abc" gives 30. The same height is set
                                    // again for each cell in the row.
                                    if (!int.TryParse(SourceGridRow.Height, out parseRow))
                                    {
                                        parseRow = 30;
                                    }
                                    sourceGrid[i, j].Row.Height = parseRow;
                                    sourceGrid[i, j].Tag = SourceGridRow.SourceGridColumns[j];
                                    // Column widths come only from row 0. Width is a percentage of
                                    // the grid's current pixel width: with a width of 800, "25%"
                                    // becomes 25 and then 200 pixels. A Width with no number
                                    // throws, and the outer catch makes the method return null.
                                    if (i < 1)
                                    {
                                        double tempColWidth = Convert.ToDouble(SourceGridRow.SourceGridColumns[j].Width.Replace("%", ""));
                                        sourceGrid[i, j].Column.Width = (int)(sourceGrid.Width * (tempColWidth / 100));
                                    }
                                }
                            }
                        }
                    }
                }
                return sourceGrid;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 生成网格表头信息
        /// </summary>
        /// <param name="cloumn"></param>
        /// <returns></returns>
        public static ColumnHeader GenerateHeader(SourceGridCloumn cloumn)
        {
            try
            {
                // Builds a centered header that shows ContentValue, carries an icon picked by
                // ColType, and is edited as a string once focused. Any exception is logged and
                // null is returned.
                ColumnHeader header = null;
                SourceGrid.Cells.Views.Cell view = new SourceGrid.Cells.Views.Cell();
                view.TextAlignment = ContentAlignment.MiddleCenter;
                header = new ColumnHeader();
                header.View = view;
                // CreateColumnView returns null for an unknown or null ColType, and the header
                // then has no image.
                header.Image = CreateColumnView(cloumn.ColType);
                TextBox txtBox = new TextBox(typeof(string));
                header.Editor = txtBox;
                header.Editor.EditableMode = EditableMode.Focus;
                header.Value = cloumn.ContentValue;
                return header;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Maps a ColType keyword to a resource image. Matching is exact and case-sensitive, and
        /// any other value, including null, yields null. "memo" and "singlePrice" share the same
        /// image.
        /// </summary>
        private static System.Drawing.Image CreateColumnView(string colType)
        {
            try
            {
                System.Drawing.Image drawingImage = null;
                switch (colType)
                {
                    case "index":
                        drawingImage = Resources.编号;
                        break;
                    case "name":
                        drawingImage = Resources.项目;
                        break;
                    case "price":
                        drawingImage = Resources.报价;
                        break;
                    case "memo":
                        drawingImage = Resources.备注;
                        break;
                    case "model":
                        drawingImage = Resources.规格;
                        break;
                    case "material":
                        drawingImage = Resources.材质替换;
                        break;
                    case "unit":
                        drawingImage = Resources.单位;
                        break;
                    case "number":
                        drawingImage = Resources.数字;
                        break;
                    case "singlePrice":
                        drawingImage = Resources.备注;
                        break;
                    case "manufacturer":
                        drawingImage = Resources.厂家;
                        break;
                    case "produceArea":
                        drawingImage = Resources.地点;
                        break;
                    case "subItemTotalPrice":
                        drawingImage = Resources.子项数据汇总;
                        break;
                    case "totalPrice":
                        drawingImage = Resources.汇总;
                        break;
                }

                return drawingImage;
            }
            catch (Exception ex)
            {
                // Any error is rethrown so that GenerateHeader's catch logs it.
                throw ex;
            }


        }

        /// <summary>
        /// 生成一般的单元格
        /// </summary>
        public static Cell GenerateCell(SourceGridRow row, SourceGridCloumn cloumn, EventHandler btn_Click = null)
        {
            try
            {
                // Alignment comes from an exact, case-sensitive ContentAlignment match, and
                // anything else is centered. The background depends on the row's Level. The Type
                // then decides what kind of cell is built. A null column or row throws here,
                // outside the inner try, and is logged, with null returned.
                Cell cell = null;
                SourceGrid.Cells.Views.Cell view = new SourceGrid.Cells.Views.Cell();
                if (String.Equals(cloumn.ContentAlignment, "alignmentCenter"))
                {
                    view.TextAlignment = ContentAlignment.MiddleCenter;
                }
                else if (string.Equals(cloumn.ContentAlignment, "alignmentLeft"))
                {
                    view.TextAlignment = ContentAlignment.MiddleLeft;
                }
                else if (string.Equals(cloumn.ContentAlignment, "alignmentRight"))
                {
                    view.TextAlignment = ContentAlignment.MiddleRight;
                }
                else
                {
                    view.TextAlignment = ContentAlignment.MiddleCenter;
                }
                // Only a Level of exactly "0" gets light blue. Any other value, null included,
                // gets white.
                if (row.Level == "0")
                {
                    view.BackColor = System.Drawing.Color.LightBlue;
                }
                else
                {
                    view.BackColor = System.Drawing.Color.White;
                }
                try
                {
                    string type = cloumn.Type;
                    // A null or empty Type is handled as "string". The switch lowercases the Type,
                    // so type names match in any case.
                    if (string.IsNullOrEmpty(type))
                    {
                        type = "string";
                    }

                    switch (type.ToLower())
                    {
                        // A button cell gets the hand-cursor controller and, when one is given,
                        // the click handler. It is forced to a white background with blue text
                        // whatever its Level, and its CellType is set to "button".
                        case "button":
                            cell = new Cell();
                            var events = new CustomEvents();
                            if (btn_Click != null)
                                events.Click += btn_Click.Invoke;
                            cell.AddController(events);
                            var cursor = new CellCursor();
                            cell.AddController(cursor);
                            view.BackColor = System.Drawing.Color.White;
                            view.ForeColor = System.Drawing.Color.RoyalBlue;
                            cell.View = view;
                            cell.Value = cloumn.ContentValue;
                            cell.CellType = "button";
                            break;
                        case "checkbox":
                            // Only the exact lowercase string "true" checks the box, unlike the
                            // case-insensitive IsTitle tests. The handler is hooked to
                            // ValueChanged instead of Click. The view built above is not assigned,
                            // so the checkbox keeps its default look.
                            bool varValue = cloumn.ContentValue == "true" ? true : false;
                            cell = new CheckBox(null, varValue);
                            var cboxEvents = new CustomEvents();
                            if (btn_Click != null)
                                cboxEvents.ValueChanged += btn_Click.Invoke;
                            cell.AddController(cboxEvents);
                            break;
                        case "datetime":
                            // A date cell always starts at today's date and ignores ContentValue
                            // and the computed view.
                            cell = new Cell(DateTime.Today, typeof(DateTime));
                            break;
                        // The "string" case and the default case build the same thing: a text cell
                        // with a string editor that opens on focus.
                        case "string":
                            cell = new Cell();
                            cell.View = view;
                            cell.Value = cloumn.ContentValue;
                            TextBox txtBox = new TextBox(typeof(string));
                            cell.Editor = txtBox;
                            cell.Editor.EditableMode = EditableMode.Focus;
                            break;
                        default:
                            cell = new Cell();
                            cell.View = view;
                            cell.Value = cloumn.ContentValue;
                            TextBox defaultTxtBox = new TextBox(typeof(string));
                            cell.Editor = defaultTxtBox;
                            cell.Editor.EditableMode = EditableMode.Focus;
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // If building the typed cell fails, a plain empty Cell still takes the slot,
                    // so this path gives back a cell instead of null.
                    cell = new Cell();
                }
                return cell;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return null;
            }
        }

        public static void InserRowMethod(Grid grid, int rowIndex, WELRITEC.BidPriceLibrary.Model.SourceGridRow rowItem)
        {
            // Rows with no column models are skipped and the grid is left unchanged.
            if (rowItem != null && rowItem.SourceGridColumns != null && rowItem.SourceGridColumns.Count > 0)
            {
                // Inserting at rowIndex pushes the existing rows at and below that index down by
                // one.
                grid.Rows.Insert(rowIndex);
                grid.Rows[rowIndex].Tag = rowItem;
                // Unlike RedimGrid there is no default height here. A null Height converts to 0,
                // and non-numeric text throws to the caller because this method has no try.
                grid.Rows[rowIndex].Height = Convert.ToInt32(rowItem.Height);
                for (int i = 0; i < rowItem.SourceGridColumns.Count; i++)
                {
                    WELRITEC.BidPriceLibrary.Model.SourceGridCloumn tempCloumn = rowItem.SourceGridColumns[i];
                    // Cells are made without a click handler, so button and checkbox cells added
                    // this way react to nothing.
                    grid[rowIndex, i] = GenerateCell(rowItem, tempCloumn);
                    grid[rowIndex, i].Tag = tempCloumn;
                }
            }
        }
        /// <summary>
        /// 调用grid的插入行方法遍历报价单、评分标准的对象值
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="rowCount">当前最新的行数</param>
        /// <param name="rowHeight">行的高度</param>
        /// <param name="item">数据对象</param>
        public static void InserRowMethod(Grid grid, int rowCount, int rowHeight, object item)
        {
            // The item must be a PriceItem or the cast throws. The row's Tag keeps the original
            // object.
            var targetItem = (PriceItem)item;
            grid.Rows.Insert(rowCount);
            grid.Rows[rowCount].Height = rowHeight;
            grid.Rows[rowCount].Tag = item;
            for (int j = 0; j < grid.ColumnsCount; j++)
            {
                int colSpan = 1;
                int rowSpan = 1;
                int row = rowCount;
                int column = j;
                object value = null;
                // After the insert, a slot that already reports a cell is taken to belong to a
                // merged range. Its origin cell is found through Range.Start, and its value and
                // spans are saved so a new cell can replace it with the span widened.
                if (grid[rowCount, j] != null)
                {
                    row = grid[rowCount, j].Range.Start.Row;
                    column = grid[rowCount, j].Range.Start.Column;
                    value = grid[row, column].Value;
                    colSpan = grid[row, column].ColumnSpan;
                    int colEndRow = grid[row, column].Range.End.Row;
                    // The row span grows by one only when the row just after the range's end has
                    // no cell. Example: an origin at row 2 with RowSpan 2 ends at row 3; if row 4
                    // is empty the new span is 3, otherwise it stays 2.
                    if ((colEndRow + 1) < grid.RowsCount && grid[colEndRow + 1, column] == null)
                        rowSpan = grid[row, column].RowSpan + 1;
                    else
                        rowSpan = grid[row, column].RowSpan;
                    // The old origin is cleared so the replacement built below can be placed at
                    // the same position.
                    grid[row, column] = null;
                }
                Cell cell = null;
                SourceGrid.Cells.Views.Cell cellView = new SourceGrid.Cells.Views.Cell();
                // Column 0 shows the item's name in header style. Every other column holds a
                // two-line label when HasCapitalPrice is set, or empty text when it is not. Items
                // with IsPriceItem "01" lose their editor, and in column 0 they also get the price
                // icon.
                if (j < 1)
                {
                    cell = CreateCell(targetItem.Name, System.Drawing.Color.White, true);
                    if (targetItem.IsPriceItem == "01")
                    {
                        cell.Image = Resources.price;
                        cell.Editor = null;
                    }
                    cellView.TextAlignment = ContentAlignment.MiddleCenter;
                }
                else
                {
                    if (targetItem.HasCapitalPrice)
                    {
                        cell = CreateCell("(小写)\r\n(大写)", System.Drawing.Color.White, false);
                    }
                    else
                    {
                        cell = CreateCell("", System.Drawing.Color.White, false);
                    }
                    if (targetItem.IsPriceItem == "01")
                    {
                        cell.Editor = null;
                    }
                    cellView.TextAlignment = ContentAlignment.MiddleLeft;
                }
                // cellView replaces the view CreateCell made, so only cellView's alignment applies
                // to this cell.
                cell.View = cellView;
                // A cell that replaces a merged origin keeps the old value. A cell in a plain new
                // slot keeps the text CreateCell gave it.
                if (row != rowCount || column != j)
                    cell.Value = value;
                grid[row, column] = cell;
                //合并单元格
                cell.SetSpan(rowSpan, colSpan);
            }
        }

        /// <summary>
        /// 调用grid的删除行方法，删除报价单、评分标准的行
        /// </summary>
        /// <param name="gridPrice"></param>
        public static void DeleteRowMethod(Grid gridPrice)
        {
            // Only the first selected range counts. The PriceItem tag of its first row decides
            // whether deletion is allowed.
            if (gridPrice.Selection != null)
            {
                SourceGrid.RangeRegion tempRegions = gridPrice.Selection.GetSelectionRegion();
                if (tempRegions.m_RangeCollection.Count == 0) return;
                int tempStartRow = tempRegions.m_RangeCollection[0].Start.Row;
                int tempStartColumn = tempRegions.m_RangeCollection[0].Start.Column;
                int tempRowscount = tempRegions.m_RangeCollection[0].RowsCount;
                PriceItem item = gridPrice.Rows[tempStartRow].Tag as PriceItem;
                // Rows whose Code is bidPrice, tenderPrice, agentPrice or biddingTradePrice are
                // blocked with a message, and nothing is removed.
                if (item != null && (String.Equals(item.Code, "bidPrice") || String.Equals(item.Code, "tenderPrice") || String.Equals(item.Code, "agentPrice") || string.Equals(item.Code,"biddingTradePrice")))
                {
                    FrmMessage.ShowModal("该项为报价项，不能被删除！");
                    return;
                }
                bool hasNotNullCell = false;
                // Only the first selected row is checked for values. If any value is found the
                // user must confirm, and answering No cancels the delete.
                for (int i = 0; i < gridPrice.Columns.Count; i++)
                {
                    if (gridPrice[tempStartRow, i].Value != null)
                    {
                        hasNotNullCell = true;
                        break;
                    }
                }
                if (hasNotNullCell)
                {
                    if (FrmMessage.Show("该行存在非空单元格，是否继续删除?", FrmMessageType.Question) == System.Windows.Forms.DialogResult.No)
                    {
                        return;
                    }
                }
                // The same index is removed again and again because each removal moves the
                // following rows up. For example, a selection of rows 4 to 6 removes index 4 three
                // times.
                for (int i = 0; i < tempRowscount; i++)
                {
                    gridPrice.Rows.Remove(tempStartRow);
                }
            }
        }

        /// <summary>
        /// Inserts a 100-pixel column at startIndex and fills it row by row. Rows whose Tag is not
        /// a SourceGridRow, such as PriceItem rows, are left with no cell in the new column.
        /// Exceptions are only logged, so the column may end up partly filled.
        /// </summary>
        public static void InsertColumn(Grid grid, int startIndex)
        {
            try
            {
                grid.Columns.Insert(startIndex);
                grid.Columns[startIndex].Width = 100;
                for (int i = 0; i < grid.Rows.Count; i++)
                {
                    SourceGridRow rowInfo = grid.Rows[i].Tag as SourceGridRow;
                    if (rowInfo == null) continue;
                    SourceGridCloumn cloumnInfo;
                    // Title rows get a header labelled with a fixed caption. Other rows get an
                    // empty column model, whose null Type makes GenerateCell build an editable
                    // text cell.
                    if (!string.IsNullOrEmpty(rowInfo.IsTitle) && rowInfo.IsTitle.ToLower() == "true")
                    {
                        cloumnInfo = new SourceGridCloumn() { ContentValue = "新建列" };
                        grid[i, startIndex] = GenerateHeader(cloumnInfo);
                        grid[i, startIndex].Tag = cloumnInfo;
                    }
                    else
                    {
                        cloumnInfo = new SourceGridCloumn() { ContentValue = "" };
                        grid[i, startIndex] = GenerateCell(rowInfo, cloumnInfo);
                        grid[i, startIndex].Tag = cloumnInfo;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Builds a word-wrapped text cell in a 10-point font with the given background and a
        /// string editor. A header cell also gets a dark gray inset border and centered text, while
        /// other cells are left-aligned.
        /// </summary>
        private static Cell CreateCell(string text, System.Drawing.Color color, bool isHeader)
        {
            Cell cell = new Cell();
            SourceGrid.Cells.Views.Cell view = null;
            view = new SourceGrid.Cells.Views.Cell();
            view.Font = new System.Drawing.Font("微软雅黑", 10F);
            if (isHeader)
            {
                view.Border = RectangleBorder.CreateInsetBorder(1, System.Drawing.Color.DarkGray, System.Drawing.Color.DarkGray);
                view.TextAlignment = ContentAlignment.MiddleCenter;
            }
            else
            {
                view.TextAlignment = ContentAlignment.MiddleLeft;
            }
            TextBox txtBox = new TextBox(typeof(string));
            cell.Editor = txtBox;
            view.WordWrap = true;
            view.BackColor = color;
            cell.View = view;
            cell.Value = text;

            return cell;
        }

        /// <summary>
        /// Moves a single selected row up by one and moves the selection with it. A selection of
        /// more than one row is rejected with a message, and a row already at index 0 stays put.
        /// </summary>
        internal static void MoveRow(Grid gridPrice)
        {
            if (gridPrice.Selection != null)
            {
                SourceGrid.RangeRegion tempRegions = gridPrice.Selection.GetSelectionRegion();
                if (tempRegions.m_RangeCollection.Count == 0) return;
                int tempStartRow = tempRegions.m_RangeCollection[0].Start.Row;
                int tempStartColumn = tempRegions.m_RangeCollection[0].Start.Column;
                int tempRowscount = tempRegions.m_RangeCollection[0].RowsCount;
                if (tempRowscount != 1)
                {
                    FrmMessage.ShowModal("请先选中一行");
                    return;
                }

                if (tempStartRow > 0 && tempRowscount == 1)
                {
                    // Example: row 3 moves to index 2, then row 2 is selected and row 3 is
                    // deselected, so the highlight follows the moved row.
                    gridPrice.Rows.Move(tempStartRow, tempStartRow - 1);
                    gridPrice.Selection.SelectRow(tempStartRow - 1, true);
                    gridPrice.Selection.SelectRow(tempStartRow, false);
                }
            }
        }



        /// <summary>
        /// Mirrors MoveRow in the other direction. The selected row moves down by one unless it is
        /// already the last row at index Count - 1.
        /// </summary>
        internal static void MoveDownRow(Grid gridPrice)
        {
            if (gridPrice.Selection != null)
            {
                SourceGrid.RangeRegion tempRegions = gridPrice.Selection.GetSelectionRegion();
                if (tempRegions.m_RangeCollection.Count == 0) return;
                int tempStartRow = tempRegions.m_RangeCollection[0].Start.Row;
                int tempStartColumn = tempRegions.m_RangeCollection[0].Start.Column;
                int tempRowscount = tempRegions.m_RangeCollection[0].RowsCount;
                if (tempRowscount != 1)
                {
                    FrmMessage.ShowModal("请先选中一行");
                    return;
                }
                //交换下一行与当前行值
                if (tempStartRow < gridPrice.Rows.Count - 1 && tempRowscount == 1)
                {
                    // Example: row 3 moves to index 4, then row 4 is selected and row 3 is
                    // deselected.
                    gridPrice.Rows.Move(tempStartRow, tempStartRow + 1);
                    gridPrice.Selection.SelectRow(tempStartRow + 1, true);
                    gridPrice.Selection.SelectRow(tempStartRow, false);
                }
            }
        }
    }
}
