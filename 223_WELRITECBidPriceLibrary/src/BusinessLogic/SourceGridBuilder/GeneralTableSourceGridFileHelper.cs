/*
 * Builds SourceGrid grids from a SourceGridTable model and edits their rows and columns in place.
 * RedimGrid sizes the grid and, for each position, picks GenerateHeader or GenerateCell; it tags
 * the grid, each row and each cell with the model objects they came from. InsertColumn later reads
 * those row tags back to decide how to fill a new column. The remaining static methods insert,
 * delete and move rows, and one row-insert overload works from a PriceItem and rebuilds cell
 * spans. RedimGrid, GenerateHeader and GenerateCell log exceptions and return null instead of
 * throwing, so callers must check their results.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
 
using System.Windows.Forms;
using DevAge.Drawing;
using SourceGrid;
using WELRITEC.BidPriceLibrary.Model;
using Comm.Library;
using SourceGrid.Cells;
using WELRITEC.BaseModel;
using System.Drawing.Drawing2D;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Views;
using Cell = SourceGrid.Cells.Cell;
using CheckBox = SourceGrid.Cells.CheckBox;
using ColumnHeader = SourceGrid.Cells.ColumnHeader;
using TextBox = SourceGrid.Cells.Editors.TextBox;
using ContentAlignment = DevAge.Drawing.ContentAlignment;
using WELRITEC.BidPriceLibrary.Properties;
using PriceItem = WELRITEC.PriceModels.PriceItem;

namespace WELRITEC.BidPriceLibrary.BusinessLogic.SourceGridBuilder
{
    public  class GeneralTableSourceGridFileHelper
    {
        /// <summary>
        /// Fills a grid from the table model: grid position [i, k] comes straight from row i and
        /// column k of the model lists. A null grid is replaced by a new one, so the caller should
        /// use the returned grid rather than the argument. Any exception, such as a missing or
        /// non-numeric Width in the first row, is logged and turns the whole result into null.
        /// </summary>
        public Grid RedimGrid(Grid sourceGrid, SourceGridTable sourceGridTable)
        {
            try
            {
                // 将生成的单元格全部放到此容器内
                if (sourceGrid == null)
                {
                    sourceGrid = new Grid();
                }
                // 重定义宽高
                sourceGrid.Redim(sourceGridTable.RowCount, sourceGridTable.ColumnCount);

                (sourceGrid as Control).Tag = sourceGridTable;
                (sourceGrid as GridVirtual).EnableSort = false;
                //创建单元格
                if (sourceGridTable.SourceGridRows != null)
                {
                    // Model rows are walked in order, and each grid row's Tag receives its model
                    // row; InsertColumn reads this tag back later.
                    for (int i = 0; i < sourceGridTable.SourceGridRows.Count; i++)
                    {
                      
                        SourceGridRow row = sourceGridTable.SourceGridRows[i];
                        // 将行对象赋给行Tag属性
                        sourceGrid.Rows[i].Tag = row;
                        if (row.SourceGridColumns != null)
                        {
                            for (int k = 0; k < row.SourceGridColumns.Count; k++)
                            {
                                // A title flag on the row, compared case-insensitively with
                                // "true", makes every cell of the row a header. Otherwise the
                                // column's own title flag decides, so a single header cell can sit
                                // inside a data row.
                                if (row.IsTitle != null && row.IsTitle.ToLower() == "true")
                                {
                                    sourceGrid[i, k] = GenerateHeader(row.SourceGridColumns[k]);
                                }
                                else
                                {
                                    if (row.SourceGridColumns[k].IsTitle != null && row.SourceGridColumns[k].IsTitle.ToLower() == "true")
                                    {
                                        sourceGrid[i, k] = GenerateHeader(row.SourceGridColumns[k]);
                                    }
                                    else
                                    {
                                        sourceGrid[i, k] = GenerateCell(row, row.SourceGridColumns[k]);
                                    }
                                }
                               
                                // GenerateHeader and GenerateCell return null after logging a
                                // failure; such a position gets no height, tag or width.
                                if (sourceGrid[i, k] != null)
                                {
                                    int height = 30;
                                    // Row height falls back to 30 when the model height is missing
                                    // or not an integer: "45" gives 45, while "auto" gives 30. The
                                    // same height is set again for every cell of the row.
                                    if (!int.TryParse(row.Height, out height)) height = 30;
                                    sourceGrid[i, k].Row.Height = height;
                                    // 将列对象赋到单元格的Tag属性中
                                    sourceGrid[i, k].Tag = row.SourceGridColumns[k];
                                    //计算百分比

                                    if (i < 1)
                                    {
                                        // Only the first model row sets column widths. Width is
                                        // treated as a percentage of the grid's pixel width at the
                                        // time of this call: with an 800-pixel grid, "25%" becomes
                                        // 800 * 0.25 = 200. The cast truncates, so "33.3%" of 800
                                        // gives 266.
                                        double colWidth = System.Convert.ToDouble(row.SourceGridColumns[k].Width.Replace("%", ""));
                                        sourceGrid[i, k].Column.Width =(int) (sourceGrid.Width* (colWidth/100));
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
        /// 创建标题单元格
        /// </summary>
        /// <param name="cloumn"></param>
        /// <returns></returns>
        public static ColumnHeader GenerateHeader(SourceGridCloumn cloumn)
        {
            try
            {
                ColumnHeader iChannelColumn = null;
                var mViewPrice = new SourceGrid.Cells.Views.Cell();
                mViewPrice.TextAlignment = ContentAlignment.MiddleCenter;
                iChannelColumn = new ColumnHeader();
                iChannelColumn.View = mViewPrice;
                // The icon is looked up only for a non-empty ColType, because CreateColumnView
                // lower-cases its argument and would fail on null.
                if (!string.IsNullOrEmpty(cloumn.ColType))
                {
                    iChannelColumn.Image = CreateColumnView(cloumn.ColType);
                }
                // Header text stays editable: a string text box opens on double-click.
                SourceGrid.Cells.Editors.TextBox txtChannel = new SourceGrid.Cells.Editors.TextBox(typeof(string));
                iChannelColumn.Editor = txtChannel;

                iChannelColumn.Editor.EditableMode = EditableMode.DoubleClick;
                iChannelColumn.Value = cloumn.ContentValue;
                return iChannelColumn;
            }
            catch (Exception ex)
            {
                // On failure the error is logged and null is returned; RedimGrid then leaves that
                // position unstyled.
                LogHelper.WriteLog(ex.Message);
                return null;
            }
        }
        /// <summary>
        /// 获取列类型对应的图标
        /// </summary>
        /// <param name="colType"></param>
        /// <returns></returns>
        public static System.Drawing.Image CreateColumnView(string colType)
        {
            try
            {
                // Matching is case-insensitive because the type is lower-cased first. A type not
                // listed leaves the image null, so the header shows text only.
                colType = colType.ToLower();
                System.Drawing.Image img = null;
                switch (colType)
                {
                    // Some types share an icon: index and order use one resource, and singleprice
                    // reuses the memo icon.
                    case "index":
                        img = Resources.编号;
                        break;
                    case "order":
                        img = Resources.编号;
                        break;
                    case "name":
                        img = Resources.项目;
                        break;
                    case "price":
                        img = Resources.报价;
                        break;
                    case "memo":
                        img = Resources.备注;
                        break;
                    case "model":
                        img = Resources.规格;
                        break;
                    case "content":
                        img = Resources.材质替换;
                        break;
                    case "unit":
                        img = Resources.单位;
                        break;
                    case "number":
                        img = Resources.数字;
                        break;
                    case "singleprice":
                        img = Resources.备注;
                        break;
                    case "manufacturer":
                        img = Resources.厂家;
                        break;
                    case "producearea":
                        img = Resources.地点;
                        break;
                    case "subitemtotalprice":
                        img = Resources.子项数据汇总;
                        break;
                    case "totalprice":
                        img = Resources.汇总;
                        break;

                }
                return img;
            }
            catch (Exception ex)
            {

                // Errors are passed on rather than logged here, so the catch in GenerateHeader
                // handles them.
                throw ex;
            }
        }
        /// <summary>
        /// 创建单元格
        /// </summary>
        /// <returns></returns>
        public static Cell GenerateCell(WELRITEC.BidPriceLibrary.Model.SourceGridRow row, WELRITEC.BidPriceLibrary.Model.SourceGridCloumn cloumn, EventHandler btn_Click = null)
        {
            try
            {
                Cell _ICell = null;
                var mViewPrice = new SourceGrid.Cells.Views.Cell();
                // Alignment names are compared case-sensitively. Any other value, a missing one,
                // or a different casing falls back to centered.
                if (string.Equals(cloumn.ContentAlignment, "alignmentCenter"))
                {
                    mViewPrice.TextAlignment = ContentAlignment.MiddleCenter;
                }
                else if (string.Equals(cloumn.ContentAlignment, "alignmentLeft"))
                {
                    mViewPrice.TextAlignment = ContentAlignment.MiddleLeft;
                }
                else if (string.Equals(cloumn.ContentAlignment, "alignmentRight"))
                {
                    mViewPrice.TextAlignment = ContentAlignment.MiddleRight;
                }
                else
                {
                    mViewPrice.TextAlignment = ContentAlignment.MiddleCenter;
                }
              
                // Rows at Level "0" get a light blue background and all other rows get white; the
                // button case below resets this to white.
                if (row.Level == "0")
                {
                    mViewPrice.BackColor = Color.LightBlue;
                }
                else
                {
                    mViewPrice.BackColor = Color.White;
                }



                try
                {
                    // A missing Type is treated as string, which builds the same editable text
                    // cell as the default branch.
                    string type = cloumn.Type;
                    if (string.IsNullOrEmpty(type)) {
                        type = "string";
                    }
                    switch (type.ToLower())
                    {
                        // Button cells are plain cells made clickable. The optional handler is
                        // attached to the Click event of a CustomEvents controller, and a
                        // hand-cursor controller is added as well. They use white background,
                        // royal blue text and CellType "button".
                        case "button":
                            _ICell = new Cell();
                            CustomEvents btnCustomEvents = new CustomEvents();
                            if (btn_Click != null)
                                btnCustomEvents.Click += new EventHandler(btn_Click);
                            _ICell.AddController(btnCustomEvents);
                            //手型指针
                            CellCursor cellCursor = new CellCursor();
                            _ICell.AddController(cellCursor);

                            mViewPrice.BackColor = Color.White;
                            mViewPrice.ForeColor = Color.RoyalBlue;
                            _ICell.View = mViewPrice;
                            _ICell.Value = (Object)cloumn.ContentValue;
                            _ICell.CellType = "button";
                            break;
                        case "checkbox":
                            // The checkbox is checked only when ContentValue is exactly "true"
                            // (case-sensitive). The same optional handler is wired to
                            // ValueChanged, so one callback can serve both clicks and toggles.
                            // This cell keeps its default view, so the alignment and level color
                            // above do not apply.
                            _ICell = new CheckBox(null, cloumn.ContentValue == "true" ? true : false);
                            CustomEvents checkBoxCustomEvents = new CustomEvents();
                            if (btn_Click != null)
                                checkBoxCustomEvents.ValueChanged += new EventHandler(btn_Click);
                            _ICell.AddController(checkBoxCustomEvents);
                            break;
                        case "datetime":
                            // Date cells ignore ContentValue and always start at today's date;
                            // they also skip the prepared view.
                            Cell cell = new Cell(System.DateTime.Today, typeof(DateTime));
                            _ICell = cell;
                            break;
                        // Text cells use the prepared view and open a string text box on
                        // double-click. The default branch builds an identical cell for unknown
                        // types.
                        case "string":
                            _ICell = new Cell();
                            _ICell.View = mViewPrice;
                            _ICell.Value = (Object)cloumn.ContentValue;
                            TextBox txt = new TextBox(typeof(String));
                            _ICell.Editor = txt;
                            _ICell.Editor.EditableMode = EditableMode.DoubleClick;
                            break;
                        default:
                            _ICell = new Cell();
                            _ICell.View = mViewPrice;
                            _ICell.Value = (Object)cloumn.ContentValue;
                            TextBox txt1 = new TextBox(typeof(String));
                            _ICell.Editor = txt1;
                            _ICell.Editor.EditableMode = EditableMode.DoubleClick;
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // If building the typed cell fails, a bare cell with no view, value or editor
                    // is returned, so the caller still gets a non-null cell.
                    _ICell = new Cell();
                }

                return _ICell;
            }
            catch (Exception ex)
            {
                // Only failures outside the type switch reach here; they are logged and give null.
                LogHelper.WriteLog(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 插入行
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="rowIndex"></param>
        /// <param name="rowItem"></param>
        public static void InserRowMethod(SourceGrid.Grid grid, int rowIndex, WELRITEC.BidPriceLibrary.Model.SourceGridRow rowItem)
        {
            // A row item without columns is ignored, so no empty row is inserted.
            if (rowItem == null ||
               rowItem.SourceGridColumns == null ||
               rowItem.SourceGridColumns.Count < 1)
            {
                return;
            }

            // Rows.Insert shifts the rows at and below rowIndex down by one. The model row goes
            // into the row Tag so InsertColumn can later read its title flag.
            grid.Rows.Insert(rowIndex);
            grid.Rows[rowIndex].Tag = rowItem;
            // There is no fallback height here: a null Height gives 0, and a non-numeric one makes
            // Convert.ToInt32 throw to the caller after the empty row is already inserted.
            grid.Rows[rowIndex].Height = Convert.ToInt32(rowItem.Height);
            for (int htm = 0; htm < rowItem.SourceGridColumns.Count; htm++)
            {
                SourceGridCloumn hs = rowItem.SourceGridColumns[htm];
                // Each model column becomes a cell at the same index through GenerateCell, with no
                // title check, so title columns are built as data cells here.
                grid[rowIndex, htm] = GenerateCell(rowItem, hs);
                grid[rowIndex, htm].Tag = hs;
            }
        }



        /// <summary>
        /// 插入行
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="rowCount"></param>
        /// <param name="rowHeight"></param>
        /// <param name="item"></param>
        public static void InserRowMethod(SourceGrid.Grid grid, int rowCount, int rowHeight, object item)
        {


            // The item must be a PriceItem; anything else throws InvalidCastException before the
            // grid changes. The untyped item is what goes into the row Tag.
            var data = (PriceItem)item;
            grid.Rows.Insert(rowCount);
            grid.Rows[rowCount].Height = rowHeight;
            grid.Rows[rowCount].Tag = item;

            // Every grid column gets a new cell. When a cell already answers for this position,
            // its range start, value and spans are read and the cell is removed. A replacement is
            // then placed at that start, so a spanning cell is rebuilt at its origin rather than
            // duplicated.
            for (int i = 0; i < grid.ColumnsCount; i++)
            {

                int s = 1;
                int r = 1;
                int row = rowCount;
                int col = i;
                object val = null;

                if (grid[rowCount, i] != null)
                {
                    row = grid[rowCount, i].Range.Start.Row;
                    col = grid[rowCount, i].Range.Start.Column;
                    val = grid[row, col].Value;
                    s = grid[row, col].ColumnSpan;
                    int end = grid[row, col].Range.End.Row;
                    // The row span grows by one only when the row just below the old range exists
                    // and is empty in that column. For example, a cell at row 2 with RowSpan 2
                    // ends at row 3; if row 4 exists and has no cell there, r becomes 3, otherwise
                    // it stays 2.
                    if ((end + 1 < grid.RowsCount) && grid[end + 1, col] == null)
                        r = grid[row, col].RowSpan + 1;
                    else
                        r = grid[row, col].RowSpan;
                    grid[row, col] = null;

                }
                Cell c = null;

                var mView = new SourceGrid.Cells.Views.Cell();

                // The first column shows the item name. Items with IsPriceItem "01" get the price
                // icon and lose their editor, which makes them read-only.
                if (i < 1)
                {
                    c = CreateCell(data.Name, Color.White, true);
                    if (data.IsPriceItem == "01")
                    {
                        c.Image = global::WELRITEC.BidPriceLibrary.Properties.Resources.price;
                        c.Editor = null;
                    }
                    mView.TextAlignment = ContentAlignment.MiddleCenter;

                }
                else
                {

                    // Other columns show a two-line label when the item has a capital price, and
                    // are empty otherwise; "01" items are again read-only.
                    if (data.HasCapitalPrice)
                    {
                        c = CreateCell("(小写)\r\n(大写)", Color.White, false);
                    }
                    else
                    {
                        c = CreateCell("", Color.White, false);
                    }
                    if (data.IsPriceItem == "01")
                    {
                        c.Editor = null;
                    }
                    mView.TextAlignment = ContentAlignment.MiddleLeft;

                }

                // This fresh view replaces the one CreateCell built, so its font, border and word
                // wrap do not carry over; only the alignment set above applies.
                c.View = mView;
                // An old cell's value wins over the new text, so rebuilt spans keep their content.
                if (val != null) c.Value = val;
                grid[row, col] = c;
                // SetSpan takes rows first and then columns, restoring the column span and the
                // possibly grown row span.
                c.SetSpan(r, s);
            }
        }

        /// <summary>
        /// 删除选中行
        /// </summary>
        /// <param name="gridPrice"></param>
        public static void DeleteRowMethod(SourceGrid.Grid gridPrice)
        {
            // Nothing happens when there is no selection or its region holds no range. Only the
            // first range is used; further ranges of a multi-range selection are ignored.
            if (gridPrice.Selection != null)
            {
                RangeRegion rangeRegion = gridPrice.Selection.GetSelectionRegion();
                if (rangeRegion.m_RangeCollection.Count == 0)
                {
                    return;
                }
                int rowCount = rangeRegion.m_RangeCollection[0].Start.Row;
                int colCount = rangeRegion.m_RangeCollection[0].Start.Column;
                int row = rangeRegion.m_RangeCollection[0].RowsCount;
                PriceItem selItem = gridPrice.Rows[rowCount].Tag as PriceItem;
                bool flag = false;
                for (int i = 0; i < gridPrice.Columns.Count; i++)
                {
                    if (gridPrice[rowCount, i] != null && gridPrice[rowCount, i].Value != null)
                    {
                        flag = true;
                        break;
                    }
                }
                 

                // Removing at the same index repeatedly works because each removal shifts the next
                // row up. A selection of rows 3 to 5 gives three Remove(3) calls.
                for (int i = 0; i < row; i++)
                {
                    gridPrice.Rows.Remove(rowCount);
                }

            }
        }




        public static void InsertColumn(Grid grid, int startIndex)
        {
            try
            {
                // The new column gets a fixed width of 100 pixels rather than a percentage.
                grid.Columns.Insert(startIndex);

                //给新添加的单元格设置样式

                grid.Columns[startIndex].Width = 100;

                for (int i = 0; i < grid.Rows.Count; i++)
                {
                    SourceGridRow row;
                    row = grid.Rows[i].Tag as SourceGridRow;

                    // Rows without a SourceGridRow tag, such as rows added by the PriceItem
                    // overload, get no cell in the new column.
                    if (row == null) continue;

                    // Title rows get an editable header with a placeholder caption and no icon,
                    // because ColType is empty. RealCol records the insert position as text.
                    if (!string.IsNullOrEmpty(row.IsTitle) && row.IsTitle.ToLower() == "true")
                    {
                       
                        SourceGridCloumn iCell = new SourceGridCloumn()
                        {
                            ContentValue = "新建列",
                            ColType = string.Empty,
                            IsMust = "false",
                            IsNeedFill = "true",
                            RealCol = startIndex.ToString()
                        };
                        grid[i, startIndex] = GenerateHeader(iCell);
                       
                        grid[i, startIndex].Tag = iCell;
                    }
                    else
                    {
                        // Data rows get an empty text cell built with the row's own Level, so its
                        // background follows the same level rule as other generated cells.
                        SourceGridCloumn iCell = new SourceGridCloumn()
                        {
                            ContentValue =""                         
                        };
                        grid[i, startIndex] = GenerateCell(row, iCell);
                        grid[i, startIndex].Tag = iCell;
                    }

                }

            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed. The column stays inserted, and rows after a
                // failing one are left unfilled.
                LogHelper.WriteLog(ex.Message);
            }
        }
        /// <summary>
        /// Builds an editable text cell with a fixed 10-point font and word wrap. Header cells add
        /// a dark gray inset border and center their text, while others align left; the background
        /// color comes from the caller.
        /// </summary>
        private static Cell CreateCell(string text, Color color, bool isHeader)
        {
            Cell cell = new Cell();

            SourceGrid.Cells.Views.Cell view = null;
            view = new SourceGrid.Cells.Views.Cell();
            view.Font = new System.Drawing.Font("微软雅黑", 10F);
            if (isHeader)
            {
                view.Border = RectangleBorder.CreateInsetBorder(1, Color.DarkGray, Color.DarkGray);
                view.TextAlignment = ContentAlignment.MiddleCenter;
            }
            else
            {
                //非第一列居左
                view.TextAlignment = ContentAlignment.MiddleLeft;
            }

            TextBox txt = new TextBox(typeof(String));
            cell.Editor = txt;
            view.WordWrap = true;

            view.BackColor = color;

            cell.View = view;
            cell.Value = text;
            return cell;
        }

        /// <summary>
        /// 上移一行
        /// </summary>
        /// <param name="gridPrice"></param>
        internal static void MoveRow(SourceGrid.Grid gridPrice)
        {
            if (gridPrice.Selection != null)
            {
                RangeRegion rangeRegion = gridPrice.Selection.GetSelectionRegion();
                if (rangeRegion.m_RangeCollection.Count == 0)
                {
                    return;
                }

                int rowCount = rangeRegion.m_RangeCollection[0].Start.Row;
                int colCount = rangeRegion.m_RangeCollection[0].Start.Column;
                int row = rangeRegion.m_RangeCollection[0].RowsCount;
                // Moving needs a selection of exactly one row; a taller selection shows a message
                // and stops.
                if (row != 1)
                {
                    System.Windows.Forms.MessageBox.Show("请先选中一行");
                    return;
                }
                // The top row cannot move up. After the move, the selection follows the row to its
                // new index. The old index, which now holds the displaced row, is deselected.
                if (rowCount > 0 && row == 1)
                {
                    gridPrice.Rows.Move(rowCount, rowCount - 1);//上移
                    gridPrice.Selection.SelectRow(rowCount - 1, true);
                    gridPrice.Selection.SelectRow(rowCount, false);
                }
            }
        }

        /// <summary>
        /// 下移一行
        /// </summary>
        /// <param name="gridPrice"></param>
        internal static void MoveDownRow(SourceGrid.Grid gridPrice)
        {
            if (gridPrice.Selection != null)
            {
                RangeRegion rangeRegion = gridPrice.Selection.GetSelectionRegion();
                if (rangeRegion.m_RangeCollection.Count == 0)
                {
                    return;
                }

                int rowCount = rangeRegion.m_RangeCollection[0].Start.Row;
                int colCount = rangeRegion.m_RangeCollection[0].Start.Column;
                int row = rangeRegion.m_RangeCollection[0].RowsCount;
                if (row != 1)
                {
                    System.Windows.Forms.MessageBox.Show("请先选中一行");
                    return;
                }

                // The last row cannot move down. Otherwise this mirrors MoveRow, with the
                // selection following the row down.
                if (rowCount < gridPrice.Rows.Count - 1 && row == 1)
                {
                    gridPrice.Rows.Move(rowCount, rowCount + 1);//下移
                    gridPrice.Selection.SelectRow(rowCount + 1, true);
                    gridPrice.Selection.SelectRow(rowCount, false);
                }
            }
        }


    }


    /// <summary>
    /// Controller to manage the Mouse Cursor
    /// </summary>
    public class CellCursor : SourceGrid.Cells.Controllers.MouseCursor
    {

        /// <summary>
        /// Default constructor
        /// </summary>
        public CellCursor() :
            base(Cursors.Hand, true)
        {
        }
    }

    /// <summary>
    /// Controller that, on a cell value change, runs the base handling and then raises
    /// ConvertFunction with the cell context as sender. The dependency column passed to the
    /// constructor is kept in mDependencyColumn.
    /// </summary>
    class CheckBoxControl : SourceGrid.Cells.Controllers.ControllerBase
    {

        private int mDependencyColumn;


        public CheckBoxControl(int dependencyColumn)
        {
            mDependencyColumn = dependencyColumn;
        }

        public event EventHandler ConvertFunction;
        public override void OnValueChanged(SourceGrid.CellContext sender, EventArgs e)
        {
            base.OnValueChanged(sender, e);
            object value = sender.Value;
            if (ConvertFunction != null)
                ConvertFunction(sender, e);


        }


    }

}
