/*
 * Builds SourceGrid grids from SourceGridTable models, fills an existing grid from the first sheet
 * of an Excel workbook, and writes a table read from an XML file into a new workbook with NPOI.
 * Import starts in ImportExcel, which stores the grid, control and column lists in private
 * properties. It then calls GetSystemRowIndex, IsImportDataCheckSuccess (which uses
 * IsHeadCheckSuccess and IsTotalRowCountCheckSuccess) and IsImportDataSuccess, and all of them
 * read that shared state. Export goes from ExportExcel through an ExportToExcel overload to
 * CreateExcel, VerifyTableInfo and WriteToExcel. VerifyTableInfo branches on sourceGridEnum, which
 * only ImportExcel assigns, so export sees the value left by the last import or the enum's default
 * value.
 */
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseHelper;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BidPriceLibrary.Enums;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.FormBase.Common;
using WELRITEC.FrmMessageBox;
using WELRITEC.Res;
using NPOI;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Editors;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.BaseModel.BidFile;
using AutoSizeMode = SourceGrid.AutoSizeMode;
using BorderStyle = NPOI.SS.UserModel.BorderStyle;
using ColumnHeader = SourceGrid.Cells.ColumnHeader;
using ComboBox = SourceGrid.Cells.Editors.ComboBox;
using HorizontalAlignment = NPOI.SS.UserModel.HorizontalAlignment;
using ICell = NPOI.SS.UserModel.ICell;

namespace WELRITEC.BidPriceLibrary.FileHelper
{
    /// <summary>
    /// Keeps each import's or export's inputs in private properties instead of passing them along,
    /// so the helper methods below only work after ImportExcel or ExportExcel has set them.
    /// RowTitle, InserRow and CreateCell are inherited members.
    /// </summary>
    public class ConductBiddingImport : ConductBase
    {
        /// <summary>
        /// Control through which message boxes and grid edits are routed with
        /// BaseCommonHelper.ControlInvoke. ImportExcel and ExportExcel set it at their start.
        /// </summary>
        private Control ShowControl { get; set; }

        /// <summary>
        /// Grid being imported into. Its row 0 is the header, whose cell texts are matched against
        /// the Excel header row, and rows 1 onward receive the data.
        /// </summary>
        private Grid Grid { get; set; }

        /// <summary>
        /// Maps Excel column positions to grid columns: Excel column k is read into grid column
        /// VisibleColList[k], so [0, 2, 3] sends Excel column 1 to grid column 2. Its count must
        /// equal the number of cells in the Excel header row.
        /// </summary>
        private List<int> VisibleColList { get; set; }

        /// <summary>
        /// Grid columns that import may clear and overwrite in system rows. Rows outside the
        /// system-row list have every visible column cleared and written.
        /// </summary>
        private List<int> EditColList { get; set; }

        /// <summary>
        /// 保留2位小数的关键字段的列集合
        /// </summary>
        public List<int> NumberColList { get; set; }

        /// <summary>
        /// Grid column filled in a separate step after each row's ordinary columns. The ordinary
        /// write loop skips it, and a value of -1 turns the separate step off. It is also the only
        /// column for which importCheck is called with "CheckCurrentRowBidNum".
        /// </summary>
        private int NumberColIndex { get; set; }

        /// <summary>
        /// Read from the system configuration on every access. An imported cell whose text is
        /// longer than this many characters rejects the whole import.
        /// </summary>
        private int MaxLength
        {
            get
            {
                return SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
            }
        }

        /// <summary>
        /// Chooses the row-count rule in IsTotalRowCountCheckSuccess and the extra removals in
        /// VerifyTableInfo. Only ImportExcel assigns it.
        /// </summary>
        private SourceGridEnum sourceGridEnum { get; set; }

        /// <summary>
        /// With BID_SAMPLE_TABLE, "01" makes VerifyTableInfo drop cell attColIndex from every row,
        /// and "02" drops the whole row at that index. Any other value drops nothing.
        /// </summary>
        private string tableType { get; set; }

        /// <summary>
        /// Index used by VerifyTableInfo for that removal. A negative value, such as the default
        /// -1, skips the removal.
        /// </summary>
        private int attColIndex { get; set; }

        #region Grid生成

        /// <summary>
        /// 获取表格
        /// </summary>
        public override void CreateGrid(Grid sourceGrid, SourceGridTable sourceGridTable,
            Func<Point, SourceGridTable, Cell, Cell> afterCellDealFunc,
            Func<SourceGridRow, SourceGridTable, Grid, Grid> afterRowFunc,
            Func<SourceGridTable, Grid, Grid> afterGridDealFunc)
        {
            // Lays out one grid row per SourceGridRow. A row flagged IsTitle becomes header cells
            // and is remembered in RowTitle. Other rows become editable cells that take their
            // alignment and visibility from RowTitle's column at the same index. Row 0 also sets
            // column widths and the header font. The three callbacks run per cell, per row and
            // once at the end, in that order, and each may return a replacement.
            try
            {
                if (sourceGrid == null)
                { sourceGrid = new Grid(); }
                // The column count is the number of row 0's columns whose IsVisible is empty or
                // parses as true, so the values null, "false" and "True" give 2. SourceGridRows
                // must hold at least one row, because row 0 is read before the null check below.
                // Otherwise the exception ends in the catch, which only logs it.
                sourceGrid.Redim(sourceGridTable.SourceGridRows.Count,
                   sourceGridTable.SourceGridRows[0].SourceGridColumns
                   .FindAll(c => string.IsNullOrEmpty(c.IsVisible) || !string.IsNullOrEmpty(c.IsVisible) && Convert.ToBoolean(c.IsVisible)).Count);

                // Sorting is turned off so grid row indexes stay aligned with SourceGridRows and
                // with the model stored in each row's Tag.
                sourceGrid.EnableSort = false;

                if (sourceGridTable.SourceGridRows == null)
                { return; }

                // The whole table is kept in the grid's Tag and each model row in its grid row's
                // Tag. GetSystemRowIndex later reads these row Tags to tell system rows from other
                // rows.
                sourceGrid.Tag = sourceGridTable;
                for (int i = 0; i < sourceGridTable.SourceGridRows.Count; i++)
                {
                    SourceGridRow rowItem = sourceGridTable.SourceGridRows[i];
                    sourceGrid.Rows[i].Tag = sourceGridTable.SourceGridRows[i];

                    if (rowItem.SourceGridColumns == null) { continue; }

                    bool isTitle = false;
                    // Convert.ToBoolean on a string accepts only "true" or "false" in any letter
                    // case. Any other text throws and ends the build in the catch.
                    if (rowItem.IsTitle != null && Convert.ToBoolean(rowItem.IsTitle))
                    {
                        isTitle = true;
                        // RowTitle persists across rows and across calls, so data rows use the
                        // last title row seen. A data row reached while RowTitle is still null
                        // throws at the alignment lookup.
                        RowTitle = rowItem;
                    }

                    // Ordinary rows are 30 pixels high. Row 0 is raised to 35 when its cells are
                    // styled.
                    sourceGrid.Rows[i].Height = 30;

                    for (int j = 0; j < rowItem.SourceGridColumns.Count; j++)
                    {
                        SourceGridCloumn cellItem = rowItem.SourceGridColumns[j];

                        //标题隐藏的不做处理
                        if (RowTitle != null && !string.IsNullOrEmpty(RowTitle.SourceGridColumns[j].IsVisible)
                            && !Convert.ToBoolean(RowTitle.SourceGridColumns[j].IsVisible))
                        {
                            // A column hidden in the title row is skipped for every row, and its
                            // grid slot is left empty. IsVisible must be empty or the text "true"
                            // or "false".
                            continue;
                        }

                        // Data cells take the title column's ContentAlignment, or empty text when
                        // it is null. Title cells always get an empty alignment.
                        string ContentAlignment = RowTitle.SourceGridColumns[j].ContentAlignment ?? string.Empty;

                        Cell cell;
                        if (isTitle)
                        {
                            // Header cells are read-only and use the header back colour. Data
                            // cells use EditableMode.Default and the edit colour.
                            cell = CreateCell<ColumnHeader>(cellItem.ContentValue, cellItem.CellType, SourceGridConsts.HEADER_BACKCOLOR,
                                string.Empty, EditableMode.None, null);
                        }
                        else
                        {
                            cell = CreateCell<Cell>(cellItem.ContentValue, cellItem.CellType, SourceGridConsts.EditCellColor,
                            ContentAlignment, EditableMode.Default, null);
                        }

                        #region 获取表头数据类型
                        // Each cell's Tag holds its column model, except in row 0. There the Tag
                        // becomes a GridHeaderAttribute with defaults for missing settings: a null
                        // Type becomes "string", a null IsMust becomes "False" and a null
                        // IsNeedFill becomes "True".
                        cell.Tag = rowItem.SourceGridColumns[j];
                        if (i == 0)
                        {
                            cell.Tag = new GridHeaderAttribute()
                            {
                                IsNeedFill = cellItem.IsNeedFill ?? true.ToString(),
                                Type = cellItem.Type ?? "string",
                                IsMust = cellItem.IsMust ?? false.ToString(),
                                ColType = cellItem.ColType ?? "normal",
                                ColHeaderAlignment = cellItem.ColHeaderAlignment ?? "alignmentCenter",
                                ContentAlignment = cellItem.ContentAlignment ?? "alignmentCenter",
                                IsVisible = cellItem.IsVisible ?? "true",
                                IsCumulative = cellItem.IsCumulative ?? "false"
                            };
                        }
                        #endregion

                        sourceGrid[i, j] = cell;

                        if (i == 0)
                        {
                            // 表格生成时自动设置列宽
                            double width = Convert.ToDouble(cellItem.Width.Replace("%", ""));
                            // Width is a percentage string of the grid's current pixel width, so
                            // "25%" on an 800-pixel grid gives 200. A null or non-numeric Width
                            // throws and stops the build.
                            sourceGrid[i, j].Column.Width = (int)(sourceGrid.Width * (width / 100));
                            sourceGrid.Rows[i].Height = 35;
                            sourceGrid[i, j].View.Font = TableStyles.TABLE_HEADER_FONT;
                            sourceGrid[i, j].View.ForeColor = TableStyles.TABLE_HEADER_FROCECOLOR;
                        }

                        // 表格单元格后续处理
                        if (afterCellDealFunc != null)
                        {
                            // The callback's return value replaces the grid slot, and the CellType
                            // below is set on it.
                            cell = afterCellDealFunc(new Point(i, j), sourceGridTable, cell);
                            sourceGrid[i, j] = cell;
                        }

                        // CellType is copied onto whatever cell the callback returned, so a
                        // replacement cell still carries the model's type.
                        cell.CellType = cellItem.CellType;

                    }
                    // 表格行后续处理
                    if (afterRowFunc != null)
                    {
                        // The grid returned here is used for the rest of this call's rows and for
                        // the final callback.
                        sourceGrid = afterRowFunc(rowItem, sourceGridTable, sourceGrid);
                    }
                }

                // 表格后续处理
                if (afterGridDealFunc != null)
                {
                    sourceGrid = afterGridDealFunc(sourceGridTable, sourceGrid);
                }
            }
            catch (Exception ex)
            {
                // Any exception is only logged with its message. The caller gets no signal and
                // keeps a partly built grid.
                LogHelper.WriteLog(ex.Message);
            }
        }

        public override void CreateSummationGrid(Grid sourceGrid, SourceGridTable sourceGridTable, Func<Point, SourceGridTable, Cell, Cell> afterCellDealFunc, Func<SourceGridRow, SourceGridTable, Grid, Grid> afterRowFunc, Func<SourceGridTable, Grid, Grid> afterGridDealFunc)
        {
            // Differs from CreateGrid in several ways: the size comes from the table's RowCount
            // and ColumnCount, title status is read per cell, no column is hidden, and every row
            // is 40 high. Each cell gets a RowType: the row's own RowType, or "header" for row 0
            // and "data" for other rows when RowType is empty.
            try
            {
                if (sourceGrid == null) { sourceGrid = new Grid(); }
                // RowCount and ColumnCount must be at least the number of model rows and columns,
                // since every model cell is stored at its own index.
                sourceGrid.Redim(sourceGridTable.RowCount, sourceGridTable.ColumnCount);

                sourceGrid.EnableSort = false;

                if (sourceGridTable.SourceGridRows == null) { return; }
                sourceGrid.Tag = sourceGridTable;

                for (int i = 0; i < sourceGridTable.SourceGridRows.Count; i++)
                {
                    SourceGridRow rowItem = sourceGridTable.SourceGridRows[i];
                    // Sets the model row itself, so later readers of the row Tag, such as
                    // GetSystemRowIndex, see a non-empty BuildRowType. Only "buildByOneselfRow"
                    // marks a non-system row there.
                    if (string.IsNullOrEmpty(rowItem.BuildRowType))
                    {
                        rowItem.BuildRowType = "SystemRow";
                    }
                    sourceGrid.Rows[i].Tag = sourceGridTable.SourceGridRows[i];

                    sourceGrid.Rows[i].Height = 40;
                    if (rowItem.SourceGridColumns == null)
                    { continue; }
                    for (int j = 0; j < rowItem.SourceGridColumns.Count; j++)
                    {
                        SourceGridCloumn cellItem = rowItem.SourceGridColumns[j];
                        // The title flag is read per cell, so one row can mix header and data
                        // cells. Header cells are always "alignmentmiddle" and data cells
                        // "alignmentleft", whatever the model's alignment says.
                        bool isTitle = cellItem.IsTitle != null && Convert.ToBoolean(cellItem.IsTitle);

                        Cell cell;
                        if (isTitle)
                        {
                            cell = CreateCell<ColumnHeader>(cellItem.ContentValue, cellItem.CellType, SourceGridConsts.HEADER_BACKCOLOR,
                                "alignmentmiddle", EditableMode.None, null);
                        }
                        else
                        {
                            cell = CreateCell<Cell>(cellItem.ContentValue, cellItem.CellType, SourceGridConsts.EditCellColor,
                            "alignmentleft", EditableMode.Default, null);
                        }


                        cell.Tag = cellItem;
                        // The new cell is placed first, so ColTag, column widths and header styling
                        // apply to it.
                        sourceGrid[i, j] = cell;
                        if (sourceGrid[i, j] != null)
                        {
                            if (cellItem.ColTag != null)
                            {
                                // A non-null ColTag replaces the column model as the cell's Tag,
                                // and nothing below sets the Tag again.
                                sourceGrid[i, j].Tag = cellItem.ColTag;
                            }
                            if (i == 0)
                            {
                                // 表格生成时自动设置列宽
                                double width = Convert.ToDouble(cellItem.Width.Replace("%", ""));
                                sourceGrid[i, j].Column.Width = (int)(sourceGrid.Width * (width / 100));
                                sourceGrid.Rows[i].Height = 40;
                                sourceGrid[i, j].View.Font = TableStyles.TABLE_HEADER_FONT;
                                sourceGrid[i, j].View.ForeColor = TableStyles.TABLE_HEADER_FROCECOLOR;
                            }
                        }
                        string rowType = rowItem.RowType ?? string.Empty;
                        if (string.IsNullOrEmpty(rowType))
                        {
                            // With an empty RowType, row 0 gets "header" and row 3 gets "data".
                            // Any non-empty RowType is copied as it is.
                            cell.RowType = i == 0 ? "header" : "data";
                        }
                        else
                        {
                            cell.RowType = rowType;
                        }
                        // Here CellType is set before the callback, so a replacement cell returned
                        // by afterCellDealFunc keeps whatever type the callback gave it.
                        cell.CellType = cellItem.CellType;
                        // 表格单元格后续处理
                        if (afterCellDealFunc != null)
                        {
                            cell = afterCellDealFunc(new Point(i, j), sourceGridTable, cell);
                        }
                        // The cell is stored again even when no callback ran, which just re-stores
                        // the same cell.
                        sourceGrid[i, j] = cell;
                    }
                    // 表格行后续处理
                    if (afterRowFunc != null)
                    {
                        sourceGrid = afterRowFunc(rowItem, sourceGridTable, sourceGrid);
                    }
                }

                // 表格后续处理
                if (afterGridDealFunc != null)
                {
                    sourceGrid = afterGridDealFunc(sourceGridTable, sourceGrid);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        public override void CreateAutosizeGrid(Grid sourceGrid, SourceGridTable sourceGridTable, Func<Point, SourceGridTable, Cell, Cell> afterCellDealFunc, Func<SourceGridRow, SourceGridTable, Grid, Grid> afterRowFunc, Func<SourceGridTable, Grid, Grid> afterGridDealFunc)
        {
            // Follows the same flow as CreateGrid, with these differences: the grid is sized from
            // RowCount and ColumnCount, hidden columns are not skipped, and header cells use the
            // edit colour. Header columns also get a 30-pixel minimum width and are marked as
            // stretchable. The header Tag gets no IsVisible or IsCumulative defaults.
            try
            {
                if (sourceGrid == null)
                { sourceGrid = new Grid(); }
                sourceGrid.Redim(sourceGridTable.RowCount, sourceGridTable.ColumnCount);

                sourceGrid.EnableSort = false;

                if (sourceGridTable.SourceGridRows == null)
                { return; }
                sourceGrid.Tag = sourceGridTable;

                for (int i = 0; i < sourceGridTable.SourceGridRows.Count; i++)
                {
                    SourceGridRow rowItem = sourceGridTable.SourceGridRows[i];
                    sourceGrid.Rows[i].Tag = sourceGridTable.SourceGridRows[i];

                    if (rowItem.SourceGridColumns == null) { continue; }

                    bool isTitle = false;
                    if (rowItem.IsTitle != null && Convert.ToBoolean(rowItem.IsTitle))
                    {
                        isTitle = true;
                        RowTitle = rowItem;
                    }

                    sourceGrid.Rows[i].Height = 30;

                    for (int j = 0; j < rowItem.SourceGridColumns.Count; j++)
                    {
                        SourceGridCloumn cellItem = rowItem.SourceGridColumns[j];

                        // Every column's alignment is read from RowTitle. The first row must
                        // therefore be a title row, or RowTitle must already be set, and RowTitle
                        // needs at least as many columns as each data row.
                        string ContentAlignment = RowTitle.SourceGridColumns[j].ContentAlignment ?? string.Empty;

                        Cell cell;
                        if (isTitle)
                        {
                            cell = CreateCell<ColumnHeader>(cellItem.ContentValue, cellItem.CellType, SourceGridConsts.EditCellColor,
                                string.Empty, EditableMode.None, null);
                        }
                        else
                        {
                            cell = CreateCell<Cell>(cellItem.ContentValue, cellItem.CellType, SourceGridConsts.EditCellColor,
                            ContentAlignment, EditableMode.Default, null);
                        }

                        #region 获取表头数据类型
                        cell.Tag = rowItem.SourceGridColumns[j];
                        #endregion
                        sourceGrid[i, j] = cell;

                        if (i == 0)
                        {
                            // The header attribute replaces the column model that was put in this
                            // cell's Tag just above.
                            sourceGrid[i, j].Tag = new GridHeaderAttribute()
                            {
                                IsNeedFill = cellItem.IsNeedFill ?? true.ToString(),
                                Type = cellItem.Type ?? "string",
                                IsMust = cellItem.IsMust ?? false.ToString(),
                                ColType = cellItem.ColType ?? "normal",
                                ColHeaderAlignment = cellItem.ColHeaderAlignment ?? "alignmentCenter",
                                ContentAlignment = cellItem.ContentAlignment ?? "alignmentCenter"
                            };
                            // 表格生成时自动设置列宽
                            double width = Convert.ToDouble(cellItem.Width.Replace("%", ""));
                            sourceGrid[i, j].Column.Width = (int)(sourceGrid.Width * (width / 100));
                            // MinimalWidth keeps the column at least 30 pixels wide, and
                            // EnableStretch lets it take part when the grid stretches its columns.
                            sourceGrid[i, j].Column.MinimalWidth = 30;
                            sourceGrid.Rows[i].Height = 35;
                            sourceGrid[i, j].View.Font = TableStyles.TABLE_HEADER_FONT;
                            sourceGrid[i, j].View.ForeColor = TableStyles.TABLE_HEADER_FROCECOLOR;
                            sourceGrid[i, j].Column.AutoSizeMode = AutoSizeMode.EnableStretch;
                        }

                        // 表格单元格后续处理
                        if (afterCellDealFunc != null)
                        {
                            cell = afterCellDealFunc(new Point(i, j), sourceGridTable, cell);
                            sourceGrid[i, j] = cell;
                        }
                        cell.CellType = cellItem.CellType;
                    }
                    // 表格行后续处理
                    if (afterRowFunc != null)
                    {
                        sourceGrid = afterRowFunc(rowItem, sourceGridTable, sourceGrid);
                    }
                }

                // 表格后续处理
                if (afterGridDealFunc != null)
                {
                    sourceGrid = afterGridDealFunc(sourceGridTable, sourceGrid);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }


        /// <summary>
        /// 获取单元格集合最小宽
        /// </summary>
        private List<int> GetCellColumnMinWidth(Grid grid, List<SourceGridCloumn> sourceGridTable)
        {
            // Converts each percentage width into pixels of the grid's width. All widths are
            // scaled by the same factor so the narrowest is at least 30 pixels. For a grid 500
            // wide with "4%" and "20%", the narrowest is 20 pixels, the scale is 1.5 and the
            // widths become 30 and 150. An empty list throws at Min.
            List<int> widthList = new List<int>();
            List<double> wList = sourceGridTable.Select(c => Convert.ToDouble(c.Width.Replace("%", ""))).ToList();
            double scale = 1;
            int width = (int)(grid.Width * wList.Min() / 100);
            if (width < 30)
            {
                scale = 30d / width;
            }
            wList.ForEach(c => widthList.Add((int)(grid.Width * c * scale / 100)));
            return widthList;
        }

        #endregion

        #region 导入Excel
        /// <summary>
        /// 导入Excel
        /// </summary>
        /// <param name="gridPrice">导入的表格</param>
        /// <param name="numberColIndex">保留2位小数的关键字段的列索引</param>
        /// <param name="visibleColList">可见列索引</param>
        /// <param name="editColList">可编辑列索引</param>
        /// <param name="numberColList">保留2位小数的关键字段的列集合</param>
        /// <param name="isForbidAddNewRow">False导入的数据条数可以多于系统条数，True 则按系统数据行数来</param>
        public override bool ImportExcel(Grid gridPrice, Control control, SourceGridEnum itemEnum, int numberColIndex, List<int> visibleColList, List<int> editColList, List<int> numberColList, Func<int, int, Cell, Cell> afterCellDealFunc = null,
            bool isForbidAddNewRow = false,
            Func<Dictionary<object, object>, string, bool> importCheck = null)
        {
            try
            {
                // Every helper below reads these properties, so they are assigned before the file
                // dialog. A cancelled dialog still leaves them set to this call's values.
                ShowControl = control;
                Grid = gridPrice;
                VisibleColList = visibleColList;
                EditColList = editColList;
                NumberColList = numberColList;
                NumberColIndex = numberColIndex;
                sourceGridEnum = itemEnum;
                // A null dialog or an empty file name means nothing was chosen, and the method
                // returns false without touching the grid.
                OpenFileDialog dialog = FileOperateHelper.GetOpenFileSelectDialog("导入文件", "*.xlsx;*.xls");
                if (dialog == null || string.IsNullOrEmpty(dialog.FileName))
                {
                    return false;
                }

                // The overwrite question comes before the file is opened, so answering No returns
                // false with the file and grid untouched.
                if (!IsContinueWithData(gridPrice))
                {
                    return false;
                }
                bool Isresult = false;

                // File.Open without a FileShare argument asks for unshared access. A file held
                // open by another program therefore raises IOException here, and it reaches the
                // outer catch.
                using (FileStream fs = File.Open(dialog.FileName, FileMode.Open, FileAccess.Read))
                {
                    Isresult = LoadHelper.ShowProcess<bool>(process =>
                   {
                       try
                       {
                           process.Message = "正在解析导入数据...";
                           // WorkbookFactory picks the .xls or .xlsx reader from the stream's
                           // content. Only the first sheet is read.
                           IWorkbook workbook = WorkbookFactory.Create(fs);
                           ISheet importSheet = workbook.GetSheetAt(0);

                           // System rows are taken from the grid as it is before the import. The
                           // check and the write both use this same list.
                           List<int> systemRowList = GetSystemRowIndex();
                           // The check also returns the header's sheet row number, which the write
                           // uses to turn sheet row numbers into grid row indexes.
                           if (!IsImportDataCheckSuccess(importSheet, systemRowList, out int headerRowIndex, isForbidAddNewRow, importCheck))
                           {
                               return false;
                           }

                           if (!IsImportDataSuccess(importSheet, headerRowIndex, systemRowList, afterCellDealFunc))
                           {
                               return false;
                           }

                           return true;
                       }
                       catch (Exception ex)
                       {
                           // The exception type is compared exactly, so only a plain IOException
                           // gets the "file already open" message. Subclasses such as
                           // FileNotFoundException get the general message and are logged.
                           if (ex.GetType() == typeof(IOException))
                           {
                               BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal("要导入的文件已经在外部打开，请关闭后再导入！")), false);
                           }
                           else
                           {
                               BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal("导入文件异常：" + ex.Message)), false);
                               LogHelper.WriteLog(ex.Message);
                           }
                           return false;
                       }
                   });
                }

                if (Isresult)
                {
                    // Reports every grid row below the header after the import, so a header plus
                    // 12 rows reports 12.
                    BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal(string.Format("已成功导入{0}条数据", Grid.RowsCount - 1))), false);
                }
                return Isresult;
            }
            catch (Exception ex)
            {
                // As inside the progress call, only the exact IOException type gets the "file
                // already open" message, and other exceptions are logged and shown.
                if (ex.GetType() == typeof(IOException))
                {
                    BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal("要导入的文件已经在外部打开，请关闭后再导入！")), false);
                }
                else
                {
                    LogHelper.WriteLog("导入Excel异常：" + ex.Message);
                    BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal("导入Excel异常：" + ex.Message)), false);
                }
                return false;
            }
        }
        #endregion

        #region 导出Excel
        /// <summary>
        /// 导出报价文件模板到excel
        /// </summary>
        public override bool ExportExcel(Control control, SourceGridEnum itemEnum, string exportXmlPath, string exportFileName, List<int> notVisibleColList, 
            string tableType = "01", int attColIndex = -1, List<int> notEditColList = null, string folderPath = null, string orgName = "")
        {
            try
            {
                // Stores the control, tableType and attColIndex for message boxes and for
                // VerifyTableInfo. A null or empty folderPath picks the overload that asks for a
                // path in a save dialog. Any other value writes straight into that folder.
                ShowControl = control;
                this.tableType = tableType;
                this.attColIndex = attColIndex;
                if (string.IsNullOrEmpty(folderPath))
                {
                    return ExportToExcel(exportXmlPath, exportFileName, notVisibleColList, notEditColList, orgName);
                }
                return ExportToExcel(exportXmlPath, exportFileName, notVisibleColList, notEditColList, folderPath, orgName);
            }
            catch (Exception ex)
            {
                // Exceptions are logged and reported as false, with no message box.
                LogHelper.WriteLog("导入Excel异常：" + ex.Message);
                return false;
            }
        }

        #endregion

        #region 通用方法

        /// <summary>
        /// 判断是否保留已有数据
        /// </summary>
        private bool IsContinueWithData(Grid gridMulPrice)
        {
            // 假如表格中已有数据询问是否覆盖原有数据
            if (gridMulPrice.RowsCount > 1)
            {
                // Scans every cell below the header. The first non-empty value triggers one Yes/No
                // question, and its answer is returned. A grid with only a header, or with all
                // data cells null or empty, returns true without asking.
                for (int i = 1; i < gridMulPrice.Rows.Count; i++)
                {
                    for (int j = 0; j < gridMulPrice.Columns.Count; j++)
                    {
                        if (gridMulPrice[i, j].Value != null && gridMulPrice[i, j].Value.ToString() != "")
                        {
                            return FrmMessage.Show("导入数据会覆盖现有数据，是否继续？", FrmMessageType.M_YESNO).Equals(DialogResult.Yes);
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 获取系统行集合
        /// </summary>
        private List<int> GetSystemRowIndex()
        {
            //过滤源表格数据，获取系统行索引
            List<int> systemRowList = new List<int>();
            // Walks grid rows from 1, skipping the header, and collects the indexes of system
            // rows. A row counts as a system row when its Tag is null, a string other than
            // "buildByOneselfRow", or a SourceGridRow whose BuildRowType is not
            // "buildByOneselfRow". A Tag of any other type leaves the row out. For example, rows 1
            // to 3 tagged null, a SourceGridRow with "SystemRow", and the string
            // "buildByOneselfRow" give [1, 2].
            for (int j = 1; j < Grid.Rows.Count; j++)
            {
                if (Grid.Rows[j].Tag != null)
                {
                    if (Grid.Rows[j].Tag is string)
                    {
                        string buildRowType = Grid.Rows[j].Tag as string;
                        if (buildRowType != "buildByOneselfRow")
                        {
                            systemRowList.Add(j);
                        }
                    }
                    else if (Grid.Rows[j].Tag is SourceGridRow)
                    {
                        var sourceGridRow = Grid.Rows[j].Tag as SourceGridRow;
                        if (sourceGridRow.BuildRowType != null &&
                            sourceGridRow.BuildRowType.Equals("buildByOneselfRow"))
                        {
                            continue;
                        }
                        systemRowList.Add(j);
                    }
                }
                else
                {
                    systemRowList.Add(j);
                }
            }
            // The list is in ascending grid order. IsImportDataCheckSuccess relies on this when it
            // pairs the n-th data row with the n-th system row.
            return systemRowList;
        }

        /// <summary>
        /// 导入数据验证
        /// </summary>
        private bool IsImportDataCheckSuccess(ISheet importSheet, List<int> systemRowList, out int startIndex, bool isForbidAddNewRow = false,
            Func<Dictionary<object, object>, string, bool> importCheck = null)
        {
            // Scans the sheet in two phases. Rows are skipped until one whose first cell matches
            // the grid's first visible header text. That header row is checked, and every later
            // row is then validated cell by cell. The first failure shows a message and returns
            // false. startIndex receives the header's row number only on success and otherwise
            // stays 0.
            int importHeaderRowNum = 0;
            startIndex = 0;

            bool result = LoadHelper.ShowProcess<bool>(process =>
            {
                bool isFindHeader = false;//找到表头
                string msg = string.Empty;
                // VisibleColList must be non-empty and the grid header cell in that column must be
                // non-null. Both texts are trimmed and stripped of CR and LF before they are
                // compared.
                int defaultTitleColIndex = VisibleColList[0];
                //系统表格第一行第一列单元格的值
                string defaultHeaderTitle = Grid[0, defaultTitleColIndex].Value.ToString().Trim().Replace("\r", "").Replace("\n", "");
                // msg starts as the "header not found" text and is cleared only when a header is
                // found, so a sheet without a matching row fails after the loop.
                msg = "未找到表头信息，请确认Excel文件数据是否有效";

                // Enumerating an NPOI sheet yields only rows stored in the file. Blank rows that
                // were never stored are not visited, so RowNum can skip numbers.
                foreach (IRow row in importSheet)
                {
                    if (!isFindHeader)
                    {
                        if (row == null || row.GetCell(0) == null || defaultHeaderTitle != row.GetCell(0).ToString().Trim().Replace("\r", "").Replace("\n", ""))
                        {
                            continue;
                        }

                        #region 找到了表头
                        if (!IsHeadCheckSuccess(row, out msg))
                        {
                            BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal(msg)), false);
                            return false;
                        }
                        isFindHeader = true;
                        // RowNum is zero-based, so a header on the third sheet row has RowNum 2.
                        // Each data row's position is its RowNum minus 2.
                        importHeaderRowNum = row.RowNum;
                        msg = string.Empty;
                        // The count check uses LastRowNum, the zero-based index of the last row,
                        // so the data-row count is LastRowNum minus the header RowNum. A header at
                        // 2 with LastRowNum 12 gives 10 data rows.
                        if (!IsTotalRowCountCheckSuccess(systemRowList.Count, importSheet.LastRowNum, importHeaderRowNum, isForbidAddNewRow))
                        {
                            return false;
                        }
                        #endregion
                    }
                    else
                    {
                        #region 进行具体的导入数据检验
                        for (int cellIndex = 0; cellIndex < VisibleColList.Count; cellIndex++)
                        {
                           
                            // Integer percentage of the current row against LastRowNum, so row 5
                            // of 20 gives 25.
                            process.Percentage = (row.RowNum * 100 / importSheet.LastRowNum);
                            process.Message = string.Format("共{0}行数据,正在校验第{1}行,请稍等...", importSheet.LastRowNum, row.RowNum);


                            // Only sheet rows that fall on a system row get the tax-rate check.
                            // Data row n (RowNum minus the header RowNum) is paired with the n-th
                            // system row. For example, a header at 2 and RowNum 5 give n = 3 and
                            // grid row systemRowList[2].
                            if (systemRowList.Count >= (row.RowNum - importHeaderRowNum))
                            {
                                #region taxRate 特殊处理
                                int col = VisibleColList[cellIndex];
                                Cell cell = (Cell)Grid[systemRowList[row.RowNum - importHeaderRowNum - 1], col];
                                // Applies when the grid cell's editor is exactly a SourceGrid
                                // ComboBox whose control Tag is "taxRate". The imported text,
                                // trimmed, must then equal one of the combo's StandardValues, and
                                // a missing Excel cell is tested as empty text. StandardValues
                                // must be a string array for the cast to work.
                                if (cell != null && cell.Editor.GetType() == typeof(ComboBox))
                                {
                                    ComboBox combobox = (ComboBox)cell.Editor;
                                    if (combobox.Control.Tag != null && combobox.Control.Tag.ToString() == "taxRate")
                                    {
                                        string[] standValue = (string[])combobox.StandardValues;
                                        if (!standValue.Contains((row.GetCell(cellIndex)?.ToString() ?? string.Empty).Trim()))
                                        {
                                            string valurStr = string.Join(", ", standValue);
                                            // The message gives the data row number counted from
                                            // the header and the 1-based Excel column.
                                            msg = string.Format(string.Format("导入第{0}行第{1}列中的数据不符合要求，填写范围[" + valurStr + "]。", row.RowNum - importHeaderRowNum, cellIndex + 1));

                                            BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal(msg)), false);
                                            return false;
                                        }
                                    }
                                }
                                #endregion
                            }

                            // From here on, cellIndex is the Excel column position, and
                            // NumberColList is looked up with the grid column it maps to.
                            ICell impCell = row.GetCell(cellIndex);

                            if (impCell != null)
                            {
                                string impCellContent = impCell.ToString();

                                #region 保留小数校验

                                // Columns in NumberColList are validated as numbers. Blank text
                                // and cells stored as numeric pass at once, and because both use
                                // continue they also skip the length check below. Text that
                                // double.TryParse rejects stops the import.
                                if (NumberColList != null && NumberColList.Contains(VisibleColList[cellIndex]))
                                {
                                    if (string.IsNullOrEmpty(impCellContent.Trim().Replace("\r", "").Replace("\n", "")))
                                    {
                                        continue;
                                    }

                                    if (impCell.CellType == CellType.Numeric)
                                    {
                                        continue;
                                    }

                                    if (!double.TryParse(impCellContent, out double dValue))
                                    {
                                        BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal(string.Format("导入数据的 第{0}行{1}列 只能输入数字，请修改后再导入", row.RowNum, cellIndex + 1))), false);
                                        return false;
                                    }
                                    else
                                    {
                                        // importCheck runs only for text cells that parse as
                                        // numbers. It receives newValue (the cell text), cellX
                                        // (the sheet RowNum) and cellY (the Excel column index).
                                        // It is called first with "CheckRateValue" and, for the
                                        // NumberColIndex column only, again with
                                        // "CheckCurrentRowBidNum".
                                        if (importCheck != null)
                                        {
                                            Dictionary<object, object> pars = new Dictionary<object, object>();

                                            pars.Add("newValue", impCellContent);
                                            pars.Add("cellX", row.RowNum);
                                            pars.Add("cellY", cellIndex);
                                            if (!importCheck(pars, "CheckRateValue"))
                                            {
                                                // A false result from "CheckRateValue" is reported
                                                // with the "cannot be greater than 100" message
                                                // chosen here.
                                                BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal(string.Format("导入数据的 第{0}行{1}列 不能大于100，请修改后再导入", row.RowNum, cellIndex + 1))), false);

                                                return false;
                                            }

                                            if (NumberColIndex == VisibleColList[cellIndex])
                                            {
                                                if (!importCheck(pars, "CheckCurrentRowBidNum"))
                                                {
                                                    // A false result from "CheckCurrentRowBidNum"
                                                    // returns without any message from this method.
                                                    return false;
                                                }
                                            }
                                        }
                                    }
                                }
                                #endregion

                                // Length is counted on the cell's ToString text, so a numeric cell
                                // counts its shown value: 1234.5 is 6 characters.
                                if (impCellContent.Length > MaxLength)
                                {
                                    BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal(string.Format("导入数据的 第{0}行{1}列 数据超过最大长度限制{2}个字符", row.RowNum, cellIndex + 1, MaxLength))), false);
                                    return false;
                                }
                            }
                        }
                        #endregion
                    }
                }
                // A non-empty msg here can only be the initial "header not found" text, because
                // every other failure has already returned.
                if (!string.IsNullOrEmpty(msg))
                {
                    BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal(msg)), false);
                    return false;
                }
                return true;
            });
            // startIndex receives the header row only on success, so a failed check leaves it at
            // 0.
            if (result)
            {
                startIndex = importHeaderRowNum;
            }
            return result;
        }

        /// <summary>
        /// 导入数据表头校验
        /// </summary>
        private bool IsHeadCheckSuccess(IRow row, out string msg)
        {
            msg = string.Empty;
            bool result = true;

            // The header row's stored cell count must equal VisibleColList.Count. NPOI's Cells
            // lists only cells present in the file, so an empty header cell that was never stored
            // makes this check fail.
            if (VisibleColList.Count != row.Cells.Count)
            {
                msg = "导入Excel列数和招标文件表格列数不一致！" + Environment.NewLine;
                msg += "导入Excel列数：" + row.Cells.Count + Environment.NewLine;
                msg += "招标文件表格列数：" + VisibleColList.Count;
                return false;
            }

            for (int i = 0; i < VisibleColList.Count; i++)
            {
                int col = VisibleColList[i];
                if (row.GetCell(i) != null)
                {
                    // Excel position i is compared with grid header column VisibleColList[i] after
                    // trimming and removing CR and LF. Every mismatch adds that grid header's text
                    // to one message, joined by "、", and the method returns false after the loop.
                    if (Grid[0, col].Value.ToString().Trim().Replace("\r", "").Replace("\n", "") != row.GetCell(i).ToString().Trim().Replace("\r", "").Replace("\n", ""))
                    {
                        result = false;
                        msg += (string.IsNullOrEmpty(msg) ? "导入Excel中缺少列：" : "、") + Grid[0, col].Value.ToString();
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 校验条数
        /// </summary>
        private bool IsTotalRowCountCheckSuccess(int sysRowNum, int totalRowNum, int headerRowIndex,
            bool isForbidAddNewRow = false)
        {
            // Compares the number of system rows with the number of data rows, which is
            // totalRowNum (LastRowNum) minus the header RowNum. For example, 10 system rows with a
            // header at 2 and LastRowNum 11 give 9 data rows, which fails as too few.
            switch (sourceGridEnum)
            {
               
                case SourceGridEnum.SINGLE_PRICE:
                    if (sysRowNum > (totalRowNum - headerRowIndex))
                    {
                        BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal("导入的数据行数少于招标规定的行数")), false);
                        return false;
                    }
                    // SINGLE_PRICE always rejects fewer data rows than system rows, but rejects
                    // more only when isForbidAddNewRow is set.
                    if (isForbidAddNewRow && (sysRowNum < (totalRowNum - headerRowIndex)))
                    {
                        BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal("导入的数据行数多于招标规定的行数")), false);
                        return false;
                    }
                    break;
                case SourceGridEnum.GOODS_PRICE:
                    if (sysRowNum > (totalRowNum - headerRowIndex))
                    {
                        BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal("导入的数据行数少于招标规定的行数")), false);
                        return false;
                    }
                    // GOODS_PRICE needs the data-row count to equal the system-row count exactly.
                    if (sysRowNum < (totalRowNum - headerRowIndex))
                    {
                        BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal("导入的数据行数多于招标规定的行数")), false);
                        return false;
                    }
                    break;
                // BID_ATTACHED_TABLE, like any value without a case, accepts any row count.
                case SourceGridEnum.BID_ATTACHED_TABLE:

                    break;  
                case SourceGridEnum.BID_SAMPLE_TABLE:
                    if (sysRowNum > (totalRowNum - headerRowIndex))
                    {
                        BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal("导入的数据行数少于招标规定的行数")), false);
                        return false;
                    }
                    // BID_SAMPLE_TABLE follows the same rule as SINGLE_PRICE.
                    if (isForbidAddNewRow && (sysRowNum < (totalRowNum - headerRowIndex)))
                    {
                        BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal("导入的数据行数多于招标规定的行数")), false);
                        return false;
                    }
                    break;

            }

            return true;
        }

        /// <summary>
        /// 导入数据
        /// </summary>
        private bool IsImportDataSuccess(ISheet importSheet, int importHeaderRowNum, List<int> systemRowList,
            Func<int, int, Cell, Cell> afterCellDealFunc = null)
        {
            // First trims and clears the grid, then copies each data row into grid row RowNum
            // minus the header RowNum, adding rows when the sheet has more. Everything runs in one
            // try. An exception logs and shows its full text and returns false, with the grid
            // already partly changed.
            return LoadHelper.ShowProcess<bool>(process =>
            {
                bool Isresult = false;
                try
                {
                    #region 先删除表格中可能存在的无用数据

                    if (importHeaderRowNum + 1 < Grid.RowsCount)
                    {
                        // Starting from the row count, grid row i-1 is removed when it lies beyond
                        // LastRowNum minus the header RowNum; otherwise it is blanked, down to
                        // grid row header+1. For example, with a header at 2, LastRowNum 7 and 9
                        // grid rows, rows 8, 7 and 6 are removed and rows 5, 4 and 3 are blanked.
                        // Rows 1 and 2 are left for the write phase.
                        for (int i = Grid.Rows.Count; i > importHeaderRowNum + 1; i--)
                        {
                            // Each removal takes the last row, and the loop counts down until
                            // only as many rows remain as the Excel data needs.
                            if (i > (importSheet.LastRowNum - importHeaderRowNum + 1))
                            {
                                BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => Grid.Rows.Remove(i - 1)), false);
                                continue;
                            }

                            for (int j = 0; j < VisibleColList.Count; j++)
                            {
                                // In a system row only columns in EditColList are blanked. Other
                                // rows have every visible column blanked.
                                if (systemRowList.Contains(i - 1))
                                {
                                    int col = VisibleColList[j];
                                    if (!EditColList.Contains(col))
                                    {
                                        continue;
                                    }
                                }

                                BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => Grid[i - 1, VisibleColList[j]].Value = string.Empty), false);
                            }
                        }
                    }
                    #endregion

                    #region 导入数据

                    foreach (IRow row in importSheet)
                    {
                        #region 导入数据
                        // Rows up to and including the header are skipped. RowNum minus the header
                        // RowNum gives the target grid row, so the first data row lands in grid
                        // row 1.
                        if (row.RowNum <= importHeaderRowNum)
                        {
                            continue;
                        }

                        //如果新行比原来的数据多则增加行
                        if ((row.RowNum - importHeaderRowNum) >= Grid.RowsCount)
                        {
                            BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => InserRow(Grid, row.RowNum - importHeaderRowNum, 30, afterCellDealFunc)), false);
                        }

                        #region 赋值
                        for (int j = 0; j < VisibleColList.Count; j++)
                        {
                            process.Percentage = (row.RowNum * 100 / importSheet.LastRowNum);
                            process.Message = string.Format("共{0}行数据,正在导入第{1}行,请稍等...",
                                importSheet.LastRowNum, row.RowNum + 1);

                            // systemRowList holds the grid indexes taken before any removal or
                            // insertion, and those same indexes decide which rows are limited to
                            // EditColList.
                            if (systemRowList.Contains(row.RowNum - importHeaderRowNum))
                            {
                                var col = VisibleColList[j];
                                if (!EditColList.Contains(col))
                                {
                                    continue;
                                }
                            }

                            #region 给表格单元格赋值

                            // The NumberColIndex column is skipped here and filled by the total
                            // step below, even when it is not in EditColList.
                            if(VisibleColList[j]== NumberColIndex)
                            {
                                continue;
                            }

                            BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() =>
                            {
                                // NumberColList columns get a decimal: a numeric cell's value, the
                                // parsed text, or 0 when the cell is missing or its text does not
                                // parse. Other columns get the cell's ToString text, or empty text
                                // for a missing cell. Excel position j always feeds grid column
                                // VisibleColList[j].
                                if (NumberColList != null && NumberColList.Contains(VisibleColList[j]))
                                {
                                    decimal cellVlaue = 0;
                                    ICell cell = row.GetCell(j);
                                    if (cell != null)
                                    {
                                        if (cell.CellType == CellType.Numeric)
                                        {
                                            cellVlaue = (decimal)cell.NumericCellValue;
                                        }
                                        else
                                        {
                                            decimal.TryParse(cell.ToString(), out cellVlaue);
                                        }
                                    }

                                    Grid[row.RowNum - importHeaderRowNum, VisibleColList[j]].Value = cellVlaue;

                                }
                                else
                                {
                                    Grid[row.RowNum - importHeaderRowNum, VisibleColList[j]].Value = row.GetCell(j) == null ? "" : row.GetCell(j).ToString();
                                }
                            }), false);
                            #endregion
                        }
                        #endregion

                        #region 给总价单元格赋值
                        // The total is read from the Excel column that the grid column maps to;
                        // a formula cell gives its result. A missing cell or unparsable text gives 0.
                        if (NumberColIndex != -1)
                        {
                            BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() =>
                            {
                                // With VisibleColList [0, 2, 3, 5] and NumberColIndex 5, the total
                                // is read from Excel column 3. If the column is not in the list,
                                // IndexOf gives -1 and the total becomes 0.
                                int numberSheetColIndex = VisibleColList.IndexOf(NumberColIndex);
                                ICell numberCell = numberSheetColIndex < 0 ? null : row.GetCell(numberSheetColIndex);
                                if (numberCell == null)
                                {
                                    Grid[row.RowNum - importHeaderRowNum, NumberColIndex].Value = 0;
                                }
                                else if (numberCell.CellType == CellType.Formula)
                                {
                                    // For a formula cell, NumericCellValue gives the result stored
                                    // with the formula, not the formula text.
                                    Grid[row.RowNum - importHeaderRowNum, NumberColIndex].Value = (decimal)numberCell.NumericCellValue;
                                }
                                else
                                {
                                    decimal.TryParse(numberCell.ToString(), out decimal result);
                                    Grid[row.RowNum - importHeaderRowNum, NumberColIndex].Value = result;
                                }
                            }), false);
                        }
                        #endregion


                        #endregion
                    }
                    // Reached only after every data row has been written.
                    Isresult = true;

                    #endregion
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("Excel导入异常：" + ex.ToString());
                    BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal("Excel导入异常：" + ex.ToString())), false);
                }

                return Isresult;
            });
        }

        /// <summary>
        /// 判断输入的参数类型 ，赋值
        /// </summary>
        private void SetCellValue(ICell cell, object obj)
        {
            // Picks the NPOI setter by the value's exact runtime type: int, double, string,
            // DateTime and bool use their matching typed setter. Any other type is written as its
            // ToString text, so a decimal 12.5m becomes the text "12.5". A null value throws at
            // GetType.
            if (obj.GetType() == typeof(int))
            {
                cell.SetCellValue((int)obj);
            }
            else if (obj.GetType() == typeof(Double))
            {
                cell.SetCellValue((double)obj);
            }
            else if (obj.GetType() == typeof(IRichTextString))
            {
                cell.SetCellValue((IRichTextString)obj);
            }
            else if (obj.GetType() == typeof(String))
            {
                cell.SetCellValue(obj.ToString());
            }
            else if (obj.GetType() == typeof(DateTime))
            {
                cell.SetCellValue((DateTime)obj);
            }
            else if (obj.GetType() == typeof(Boolean))
            {
                cell.SetCellValue((bool)obj);
            }
            else
            {
                cell.SetCellValue(obj.ToString());
            }
        }
        #region poi生成excel表格
        /// <summary>
        /// 导出模板，通过保存文件框选择存放路径
        /// </summary>
        /// <param name="xmlFilePath">报价xml文件路径</param>
        /// <param name="fileDefaultName">默认文件名称</param>
        private bool ExportToExcel(string xmlFilePath, string fileDefaultName, List<int> notVisibleColList, List<int> notEditColList, string orgName)
        {
            // The XML file is checked before a destination is asked for. A missing file shows a
            // message and returns false without opening a dialog.
            if (!File.Exists(xmlFilePath))
            {
                FrmMessage.ShowModal("报价文件不存在,无法导出模板！");
                return false;
            }

            //创建保存文件框
            SaveFileDialog saveFile = new SaveFileDialog();
            saveFile.Title = "请选择要导出的文件路径";
            // Backslashes and slashes are replaced so the suggested name is a single file name, so
            // "A/B" becomes "A-B模板".
            saveFile.FileName = fileDefaultName.Replace("\\", "-").Replace("/", "-") + "模板";
            // The filter offers only .xlsx, so CreateExcel normally builds an XSSF workbook on
            // this path.
            saveFile.Filter = "Excel文件（*.xlsx）|*.xlsx";

            if (saveFile.ShowDialog() != DialogResult.OK)
            {
                return false;
            }

            bool result = LoadHelper.ShowProcess<bool>(Process =>
            {
                Process.Message = "正在解析文件...";
                // The XML is read with the root element "table". A null result stops the export
                // with a message.
                Table table = XmlSerializerHelper.DeserializerFromFile<Table>(xmlFilePath, "table");
                if (table == null)
                {
                    FrmMessage.ShowModal("报价模板数据有误,无法导出模板！");
                    return false;
                }
                return CreateExcel(table, saveFile.FileName, notVisibleColList, notEditColList, orgName);
            });

            if (result)
            {
                BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() =>
                {
                    if (FrmMessage.Show("导出excel文件成功,是否现在打开文件？", FrmMessageType.M_YESNO) == DialogResult.Yes)
                    {
                        // Opens the saved file only when the user answers Yes.
                        System.Diagnostics.Process.Start(saveFile.FileName);
                    }
                }), false);

                return true;
            }

            // This failure message also appears after any message that CreateExcel has already
            // shown.
            BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal("导出excel文件失败。")), false);
            return false;
        }

        /// <summary>
        /// 导出招标文件
        /// </summary>
        /// <param name="xmlFilePath">xml文件全路径</param>
        /// <param name="fileDefaultName">文件前缀</param>
        /// <param name="notVisibleColList">表格隐藏列集合</param>
        /// <param name="folderPath">导出模板文件夹路径 不弹确认窗口</param>
        private bool ExportToExcel(string xmlFilePath, string fileDefaultName, List<int> notVisibleColList, List<int> notEditColList, string folderPath, string orgName)
        {
            if (!File.Exists(xmlFilePath))
            {
                FrmMessage.ShowModal("模板文件不存在,无法导出模板！");
                return false;
            }

            // The file name is fixed as the cleaned prefix plus "模板.xlsx" inside folderPath.
            // WriteToExcel replaces any existing file of that name, and no prompt or success
            // message is shown.
            string filePath = Path.Combine(folderPath, fileDefaultName.Replace("\\", "-").Replace("/", "-") + "模板.xlsx");

            bool result = LoadHelper.ShowProcess<bool>(Process =>
            {
                Process.Message = "正在解析文件...";
                Table table = XmlSerializerHelper.DeserializerFromFile<Table>(xmlFilePath, "table");
                if (table == null)
                {
                    FrmMessage.ShowModal("模板数据有误,无法导出模板！");
                    return false;
                }
                return CreateExcel(table, filePath, notVisibleColList, notEditColList, orgName);
            });

            if (result)
            {
                return true;
            }
            BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal("导出excel文件失败。")), false);
            return false;
        }

        #region 抽出方法
        /// <summary>
        /// 导出物资报价到excel
        /// </summary>
        private bool CreateExcel(Table table, string filePath, List<int> notVisibleColList, List<int> notEditColList, string orgName)
        {
            try
            {
                // VerifyTableInfo removes cells and rows from the deserialized table before
                // anything is written. Every later column index, including those in
                // notEditColList, therefore refers to the reduced rows.
                VerifyTableInfo(table, notVisibleColList);

                string fileExtension = Path.GetExtension(filePath);
                IWorkbook workbook;
                // Only an exact lower-case ".xls" extension gives an HSSF workbook. Any other
                // extension, including ".XLS", gives XSSF.
                if (fileExtension.Equals(".xls"))
                {
                    workbook = new HSSFWorkbook();
                }
                else
                {
                    workbook = new XSSFWorkbook();
                }

                #region 添加文档属性
                //添加文档属性
                HSSFWorkbook hwb = workbook as HSSFWorkbook;

                // The organisation name is stored as the document's author for .xls, or as the
                // core Creator property for .xlsx.
                if (hwb != null)
                {
                    SummaryInformation summaryInformation = PropertySetFactory.CreateSummaryInformation();
                    summaryInformation.Author = orgName;

                    hwb.SummaryInformation = summaryInformation;
                }
                else
                {
                    var hssfworkbook = workbook as XSSFWorkbook;
                    if (hssfworkbook != null)
                    {
                        POIXMLProperties poixmlProperties = (hssfworkbook).GetProperties();
                        poixmlProperties.CoreProperties.Creator = orgName;
                    }

                }
                #endregion

                ISheet sheet = workbook.CreateSheet("Sheet0");

                // Starting widths for the first four columns, in NPOI's 1/256-character units (10,
                // 10, 20 and 10 characters). AutoSizeColumnNpoi later resizes every column of the
                // first row.
                int[] widthArr = new int[] { 10, 10, 20, 10 };
                for (int i = 0; i < widthArr.Length; i++)
                {
                    sheet.SetColumnWidth(i, 256 * widthArr[i]);
                }

                #region 设置样式
                // Builds three styles. styleHead is for row 0 and is bold, centred, wrapped and
                // thinly bordered. styleData is for ordinary cells. cs matches styleData but adds
                // a solid fill, and is used for columns in notEditColList.
                ICellStyle styleHead = workbook.CreateCellStyle();
                styleHead.Alignment = HorizontalAlignment.Center;
                styleHead.VerticalAlignment = VerticalAlignment.Center;
                styleHead.BorderBottom = BorderStyle.Thin;
                styleHead.BorderLeft = BorderStyle.Thin;
                styleHead.BorderRight = BorderStyle.Thin;
                styleHead.BorderTop = BorderStyle.Thin;
                styleHead.WrapText = true;
                IFont font = workbook.CreateFont();
                font.FontName = "微软雅黑";
                font.Color = 8;
                font.Boldweight = 700;      //文字加粗
                styleHead.SetFont(font);

                ICellStyle styleData = workbook.CreateCellStyle();

                IFont nullFont = workbook.CreateFont();
                nullFont.FontName = "微软雅黑";
                nullFont.Color = 8;
                nullFont.Boldweight = 400;
                styleData.SetFont(nullFont);
                styleData.BorderBottom = BorderStyle.Thin;
                styleData.BorderLeft = BorderStyle.Thin;
                styleData.BorderRight = BorderStyle.Thin;
                styleData.BorderTop = BorderStyle.Thin;
                styleData.WrapText = true;
                styleData.Alignment = HorizontalAlignment.Center;
                styleData.VerticalAlignment = VerticalAlignment.Center;

                ICellStyle cs = workbook.CreateCellStyle();
                IFont font2 = workbook.CreateFont();
                font2.FontName = "微软雅黑";
                font2.Color = 8;
                font2.Boldweight = 400;
                cs.SetFont(font2);
                cs.BorderBottom = BorderStyle.Thin;
                cs.BorderLeft = BorderStyle.Thin;
                cs.BorderRight = BorderStyle.Thin;
                cs.BorderTop = BorderStyle.Thin;
                cs.WrapText = true;
                
                cs.Alignment = HorizontalAlignment.Center;
                cs.VerticalAlignment = VerticalAlignment.Center;
                cs.FillForegroundColor = 22;
                cs.FillPattern = FillPattern.SolidForeground;
                #endregion

                // notEditColList is passed in WriteToExcel's numberColList parameter, which is
                // what selects the filled style.
                bool result = WriteToExcel(workbook, sheet, styleHead, styleData, cs, notEditColList, filePath, table);
                return result;
            }
            catch (Exception ex)
            {
                // Exceptions are logged, shown in full and returned as false, and the calling
                // ExportToExcel then shows its own failure message as well.
                LogHelper.WriteLog("导出物资报价异常：", ex);
                BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal("导出excel文件异常：" + ex?.ToString())), false);
                return false;
            }
        }

        /// <summary>
        /// 规整表格信息
        /// </summary>
        private void VerifyTableInfo(Table table, List<int> notVisibleColList)
        {
            if (notVisibleColList != null)
            {
                foreach (var tableItem in table.Tr)
                {
                    // Removing from the end keeps the original positions valid. With five cells
                    // and notVisibleColList [1, 3], cell 3 is removed first and then cell 1,
                    // leaving original cells 0, 2 and 4.
                    for (int i = tableItem.Td.Count - 1; i >= 0; i--)
                    {
                        if (notVisibleColList.Contains(i))
                        {
                            tableItem.Td.RemoveAt(i);
                        }
                    }
                }
            }


            // Only BID_SAMPLE_TABLE with a non-negative attColIndex changes the table further.
            // Every other listed value leaves it as it is.
            switch (sourceGridEnum)
            {
              
                case SourceGridEnum.DEFAULT:
                case SourceGridEnum.SINGLE_PRICE:
                case SourceGridEnum.TOTAL_PRICE:
                case SourceGridEnum.BID_ATTACHED_TABLE:
                    break;
                case SourceGridEnum.BID_SAMPLE_TABLE:
                    if (attColIndex < 0)
                    {
                        break;
                    }
                    // "01" treats attColIndex as a column and removes it from each row. The index
                    // applies to rows already reduced by the hidden-column step: after cells 1 and
                    // 3 are removed, original cell 4 is at position 2.
                    if (tableType == "01")
                    {
                        foreach (var tableItem in table.Tr)
                        {
                            for (int i = tableItem.Td.Count - 1; i >= 0; i--)
                            {
                                if (attColIndex == i)
                                {
                                    tableItem.Td.RemoveAt(i);
                                }
                            }
                        }
                    }
                    else if (tableType == "02")
                    {
                        // "02" treats attColIndex as a row index and removes that whole row of the
                        // table, so attColIndex 0 drops the header row.
                        for (int i = table.Tr.Count; i >= 0; i--)
                        {
                            if (attColIndex == i)
                            {
                                table.Tr.RemoveAt(i);
                            }
                        }
                    }

                    break;
                case SourceGridEnum.GOODS_PRICE:
                  
                    break;
                case SourceGridEnum.业绩表:
                case SourceGridEnum.项目经理表:
                case SourceGridEnum.机械设备表:
                case SourceGridEnum.仪表检定:
                    break;
            }
        }

        /// <summary>
        /// 写入到excel
        /// </summary>
        private bool WriteToExcel(IWorkbook workbook, ISheet sheet, ICellStyle headStyle, ICellStyle cellStyle, ICellStyle numCellStyle,
            List<int> numberColList, string filePath, Table table)
        {
            // Writes table row i to sheet row i and cell j to column j, so the first table row
            // becomes the header row with headStyle. Other cells use numCellStyle when j is in
            // numberColList and cellStyle otherwise. After all rows, the columns are auto-sized
            // and the workbook is written to filePath. An exception is logged and returns false
            // without a message box.
            return LoadHelper.ShowProcess<bool>(process =>
           {
               try
               {
                   LogHelper.WriteLog("导出Excel开始");
                   for (int i = 0; i < table.Tr.Count; i++)
                   {
                       // The percentage is computed as a double, so row 3 of 8 gives 37.5.
                       process.Percentage = (i + 1) * 100 / (table.Tr.Count * 1d);
                       process.Message = string.Format("共{0}条数据,正在导出第{1}条,请稍等...", table.Tr.Count, (i + 1));
                       IRow row = sheet.CreateRow(i);
                       for (int j = 0; j < table.Tr[i].Td.Count; j++)
                       {

                           ICell cell = row.CreateCell(j);
                           if (i == 0)
                           {
                               cell.CellStyle = headStyle;
                           }
                           else
                           {
                               cell.CellStyle = numberColList != null && numberColList.Contains(j)
                                    ? numCellStyle : cellStyle;
                           }
                           object objectvalue = table.Tr[i].Td[j];
                           SetCellValue(cell, objectvalue);
                       }
                   }
                   AutoSizeColumnNpoi(sheet, table);
                   process.Percentage = 100;
                   LogHelper.WriteLog("导出Excel结束");
                   // Deleting first means File.OpenWrite starts from an empty file. OpenWrite
                   // alone writes over the old bytes without truncating, which would leave the
                   // tail of a longer old file behind.
                   if (File.Exists(filePath))
                   {
                       File.Delete(filePath);
                   }
                   FileStream fs = File.OpenWrite(filePath);
                   workbook.Write(fs);
                   fs.Close();
                   return true;
               }
               catch (Exception ex)
               {
                   LogHelper.WriteLog("数据导出到Excel失败：" + ex.Message);
                   return false;
               }
           });
        }

        /// <summary>
        /// 设置列宽自动
        /// </summary>
        private static void AutoSizeColumnNpoi(ISheet sheet, Table table)
        {
            try
            {
                // Sizes as many columns as the first table row has cells. A table with no rows or
                // an empty first row only logs. Failures are logged and not rethrown, so the
                // workbook is still saved.
                if (table.Tr?.Count > 0 && table.Tr[0].Td?.Count > 0)
                {
                    for (int i = 0; i < table.Tr[0].Td.Count; i++)
                    {
                        sheet.AutoSizeColumn(i);
                    }
                }
                else
                {
                    LogHelper.WriteLog("导出Excel-表格没有行或者没有列");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("导出Excel-设置自动列宽失败", ex);
            }
        }
        #endregion
        #endregion

        #endregion
    }
}
