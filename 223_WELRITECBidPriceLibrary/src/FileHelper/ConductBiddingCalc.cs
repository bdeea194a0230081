/*
 * Builds SourceGrid tables from SourceGridTable models, loads the first sheet of an Excel workbook
 * into such a grid after validating it, and writes an XML quote template out as a styled Excel
 * file. ImportExcel stores the grid, the column lists and the quote type in properties that every
 * import helper reads instead of taking parameters. It then runs a check step and an import step
 * under LoadHelper progress dialogs, using the multi-level numbering path when the grid's index
 * column and table type call for it. Export runs ExportExcel, then ExportToExcel, then
 * CreateExcel, then WriteToExcel, and drops columns or rows in VerifyTableInfo first. Message
 * boxes and grid edits made from inside progress callbacks go through
 * BaseCommonHelper.ControlInvoke with ShowControl.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SourceGrid;
using SourceGrid.Cells;
using WELRITEC.BidPriceLibrary.Enums;
using WELRITEC.BidPriceLibrary.Model;
using NPOI.SS.UserModel;
using Comm.Library.XML;
using WELRITEC.FormBase.Common;
using WELRITEC.FrmMessageBox;
using System.IO;
using Comm.Library.Log;
using WELRITEC.BaseHelper;
using WELRITEC.BaseModel.BidFile;
using NPOI.HSSF.UserModel;
using DevAge.ComponentModel.Validator;
using System.Diagnostics;
using System.Linq;
using WELRITEC.Res;
using SourceGrid.Cells.Editors;
using System.Drawing;
using WELRITEC.BaseLibrary;
using ComboBox = SourceGrid.Cells.Editors.ComboBox;
using ColumnHeader = SourceGrid.Cells.ColumnHeader;
using AutoSizeMode = SourceGrid.AutoSizeMode;
using ICell = NPOI.SS.UserModel.ICell;
using BorderStyle = NPOI.SS.UserModel.BorderStyle;
using HorizontalAlignment = NPOI.SS.UserModel.HorizontalAlignment;

namespace WELRITEC.BidPriceLibrary.FileHelper
{
    /// <summary>
    /// 招标文件报价测算表帮助类
    /// </summary>
    public class ConductBiddingCalc : ConductBase
    {
        /// <summary>
        /// Control handed to BaseCommonHelper.ControlInvoke for every message box and grid edit
        /// made inside progress callbacks. ImportExcel and ExportExcel set it before any helper
        /// runs.
        /// </summary>
        private Control ShowControl { get; set; }

        /// <summary>
        /// 表格
        /// </summary>
        private Grid Grid { get; set; }

        /// <summary>
        /// 需要显示的列
        /// </summary>
        private List<int> VisibleColList { get; set; }

        /// <summary>
        /// 需要编辑的列
        /// </summary>
        private List<int> EditColList { get; set; }

        /// <summary>
        /// 数值类型的列
        /// </summary>
        public List<int> NumberColList { get; set; }

        /// <summary>
        /// 数值项对应的索引
        /// </summary>
        private int NumberColIndex { get; set; }

        /// <summary>
        /// 最大单元格长度
        /// </summary>
        private int MaxLength
        {
            // Read from the system settings on every access. Import checks compare the length of
            // each cell's text from ICell.ToString against it, for numeric cells as well.
            get { return SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength(); }
        }

        /// <summary>
        /// 报价类型
        /// </summary>
        private SourceGridEnum sourceGridEnum { get; set; }

        /// <summary>
        /// Stays -1 when no header cell of the grid has ColType "index". When found, the same
        /// number is used both as the grid column and as the sheet column of the numbering values
        /// in the multi-level path.
        /// </summary>
        private int indexColIndex = -1;//多层级报价招标规定文件用于对应条件的列索引

        /// <summary>
        /// Replaced by the index column's header text when one is found, and used only in error
        /// messages about missing or badly ordered numbers.
        /// </summary>
        private string indexColName = "序号";

        /// <summary>
        /// Set only when an index column exists and the table's MultiHasCalcType is "01". It
        /// selects the multi-level check and import methods in ImportExcel, and it is reset at the
        /// start of every import.
        /// </summary>
        private bool IsMultiHasCalc = false;//多层级报价子级与父级是否关联计算

        /// <summary>
        /// 主体表格类型
        /// </summary>
        private string tableType { get; set; }

        /// <summary>
        /// 文件列
        /// </summary>
        private int attColIndex { get; set; }

        /// <summary>
        /// 创建表格
        /// </summary>
        /// <param name="sourceGrid"></param>
        /// <param name="sourceGridTable"></param>
        public override void CreateGrid(Grid sourceGrid, SourceGridTable sourceGridTable, Func<Point, SourceGridTable, Cell, Cell> afterCellDealFunc = null, Func<SourceGridRow, SourceGridTable, Grid, Grid> afterRowFunc = null, Func<SourceGridTable, Grid, Grid> afterGridDealFunc = null)
        {
            try
            {
                // With no grid passed in, a new Grid is built here and is what the row and grid
                // callbacks receive.
                if (null == sourceGrid)
                {
                    sourceGrid = new Grid();
                }
                // The column count is the number of columns in the first row whose IsVisible is
                // empty or true. Cells in hidden columns are skipped below, and the visible ones
                // are placed in consecutive grid columns.
                sourceGrid.Redim(sourceGridTable.SourceGridRows.Count, sourceGridTable.SourceGridRows[0].SourceGridColumns.FindAll(c => !(string.IsNullOrEmpty(c.IsVisible) || !Convert.ToBoolean(c.IsVisible)) || string.IsNullOrEmpty(c.IsVisible)).Count);
                sourceGrid.EnableSort = false;//设置为true后在选中行的时候会报错
                if (null != sourceGridTable.SourceGridRows)
                {
                    // The whole table model rides on the grid's Tag; ImportExcel later reads
                    // MultiHasCalcType from it.
                    sourceGrid.Tag = sourceGridTable;
                    for (var i = 0; i < sourceGridTable.SourceGridRows.Count; i++)
                    {
                        var r = sourceGridTable.SourceGridRows[i];
                        // Each grid row keeps its SourceGridRow model, whose BuildRowType lets
                        // GetSystemRowIndex tell system rows from self-built rows.
                        sourceGrid.Rows[i].Tag = sourceGridTable.SourceGridRows[i];
                        if (null != r.SourceGridColumns)
                        {
                            var isFirstRow = false;//是否首行
                            // A title row becomes RowTitle, and the visibility and content
                            // alignment of every later row are taken from its columns by position
                            // j, not from the row's own columns.
                            if (null != r.IsTitle && Convert.ToBoolean(r.IsTitle))
                            {
                                isFirstRow = true;
                                RowTitle = r;
                            }
                            sourceGrid.Rows[i].Height = 30;//行高
                            // col counts only visible columns, while j walks every model column,
                            // so the grid column can trail the model index. Example: if the
                            // title's column 1 has IsVisible "false", model column 2 is placed in
                            // grid column 1.
                            var col = 0;//表格列索引
                            for (var j = 0; j < r.SourceGridColumns.Count; j++)////设置列宽度
                            {
                                var c = r.SourceGridColumns[j];
                                // An empty IsVisible counts as visible; only an explicit "false"
                                // on the title row's column skips the cell in every row.
                                if (RowTitle != null)
                                {
                                    if (RowTitle.SourceGridColumns[j] != null)
                                    {
                                        if (!string.IsNullOrEmpty(RowTitle.SourceGridColumns[j].IsVisible) && !Convert.ToBoolean(RowTitle.SourceGridColumns[j].IsVisible))
                                        {
                                            continue;
                                        }
                                    }
                                }
                                // A missing alignment on the title column becomes an empty string,
                                // which CreateCell receives as is.
                                var cellAlignStr = RowTitle.SourceGridColumns[j].ContentAlignment ?? string.Empty;
                                Cell cell;
                                if (isFirstRow)
                                {
                                    // Title rows get non-editable ColumnHeader cells in the header
                                    // colour; all other rows get Cell objects in the edit colour
                                    // with the column's alignment.
                                    cell = CreateCell<ColumnHeader>(c.ContentValue, c.CellType, SourceGridConsts.HEADER_BACKCOLOR);
                                }
                                else
                                {
                                    cell = CreateCell<Cell>(c.ContentValue, c.CellType, SourceGridConsts.EditCellColor, cellAlignStr);
                                }
                                // The column model goes on the cell's Tag; for the first grid row
                                // it is replaced right after by a GridHeaderAttribute.
                                cell.Tag = r.SourceGridColumns[j];
                                if (i == 0)
                                {
                                    // Null model values fall back to defaults, such as "True" for
                                    // IsNeedFill (the text of true.ToString()), "string" for Type
                                    // and "normal" for ColType. ImportExcel casts this Tag and
                                    // looks for ColType "index", so the first row must carry it.
                                    cell.Tag = new GridHeaderAttribute() { IsNeedFill = c.IsNeedFill ?? true.ToString(), Type = c.Type ?? "string", IsMust = c.IsMust ?? false.ToString(), ColType = c.ColType ?? "normal", ColHeaderAlignment = c.ColHeaderAlignment ?? "alignmentCenter", ContentAlignment = c.ContentAlignment ?? "alignmentCenter", IsVisible = c.IsVisible ?? "true", IsCumulative = c.IsCumulative ?? "false" };//列头备注相关属性
                                }
                                sourceGrid[i, col] = cell;
                                if (i == 0)
                                {
                                    // Width is a percentage string such as "25%". With a grid 800
                                    // px wide, 800 * 0.25 gives a 200 px column; a value without a
                                    // number throws and ends the build in the catch.
                                    double colW = Convert.ToDouble(c.Width.Replace("%", ""));
                                    sourceGrid[i, col].Column.Width = (int)(sourceGrid.Width * (colW / 100));
                                    // The first row is raised to 35 px, over the 30 px set for
                                    // every row above.
                                    sourceGrid.Rows[i].Height = 35;//首行凸显
                                    sourceGrid[i, col].View.Font = TableStyles.TABLE_HEADER_FONT;
                                    sourceGrid[i, col].View.ForeColor = TableStyles.TABLE_HEADER_FROCECOLOR;
                                }
                                ////处理单元格方法 break car
                                if (afterCellDealFunc != null)
                                {
                                    // The callback gets Point(i, j) with the model column j, not
                                    // the grid column col, and the cell it returns replaces the
                                    // one placed in the grid.
                                    cell = afterCellDealFunc(new Point(i, j), sourceGridTable, cell);
                                    sourceGrid[i, col] = cell;
                                }

                                // CellType is set after the callback, on the cell the grid holds.
                                cell.CellType = c.CellType;
                                // Advanced only for cells that were placed, so the next visible
                                // column fills the next grid column.
                                col++;
                            }

                            ////处理一行方法
                            if (afterRowFunc != null)
                            {
                                // The callback may return another grid object, and the remaining
                                // rows and the grid callback then work on that one.
                                sourceGrid = afterRowFunc(r, sourceGridTable, sourceGrid);
                            }
                        }
                    }
                    ////处理Grid方法
                    if (afterGridDealFunc != null)
                    {
                        // The last callback sees the fully filled grid and may swap it for another
                        // instance.
                        sourceGrid = afterGridDealFunc(sourceGridTable, sourceGrid);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a bad width or a title row missing at the point of use, is
                // only logged, and the grid keeps the cells placed so far.
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 计算二级表格(分项报价清单)
        /// </summary>
        /// <param name="sourceGrid"></param>
        /// <param name="sourceGridTable"></param>
        /// <param name="afterCellDealFunc"></param>
        /// <param name="afterRowFunc"></param>
        /// <param name="afterGridDealFunc"></param>
        public override void CreateSummationGrid(Grid sourceGrid, SourceGridTable sourceGridTable, Func<Point, SourceGridTable, Cell, Cell> afterCellDealFunc = null, Func<SourceGridRow, SourceGridTable, Grid, Grid> afterRowFunc = null, Func<SourceGridTable, Grid, Grid> afterGridDealFunc = null)
        {
            try
            {
                if (null == sourceGrid)
                {
                    sourceGrid = new Grid();
                }
                // Sized from the table's RowCount and ColumnCount, and every model column is
                // shown, with no visibility filter as in CreateGrid.
                sourceGrid.Redim(sourceGridTable.RowCount, sourceGridTable.ColumnCount);
                sourceGrid.EnableSort = false;//设置为true后在选中行的时候会报错
                if (null != sourceGridTable.SourceGridRows)
                {
                    sourceGrid.Tag = sourceGridTable;
                    for (var i = 0; i < sourceGridTable.SourceGridRows.Count; i++)
                    {
                        var r = sourceGridTable.SourceGridRows[i];
                        // Rows without a BuildRowType are tagged "SystemRow" in the model itself.
                        // GetSystemRowIndex counts every value other than "buildByOneselfRow" as a
                        // system row.
                        if(string.IsNullOrEmpty(r.BuildRowType))
                        {
                            r.BuildRowType = "SystemRow";
                        }
                        sourceGrid.Rows[i].Tag = sourceGridTable.SourceGridRows[i];
                        // Every row here is 40 px high, the header included.
                        sourceGrid.Rows[i].Height = 40;
                        if (null != r.SourceGridColumns)
                        {
                            for (int j = 0; j < r.SourceGridColumns.Count; j++)//设置列宽度
                            {
                                Cell cell;
                                var c = r.SourceGridColumns[j];
                                // Header cells are chosen per column through the column's own
                                // IsTitle, not through a title row.
                                var isFirstLine = null != c.IsTitle && Convert.ToBoolean(c.IsTitle);
                                if (isFirstLine)
                                {
                                    cell = CreateCell<ColumnHeader>(c.ContentValue, c.CellType, SourceGridConsts.HEADER_BACKCOLOR, "alignmentmiddle");
                                }
                                else
                                {
                                    cell = CreateCell<Cell>(c.ContentValue, c.CellType, SourceGridConsts.EditCellColor, "alignmentleft");
                                }
                                cell.Tag = r.SourceGridColumns[j];
                                // The new cell is placed first, so the settings below apply to it.
                                sourceGrid[i, j] = cell;
                                if (sourceGrid[i, j] != null)
                                {
                                    // A ColTag on the column model replaces the column model as
                                    // the cell's Tag.
                                    if (c.ColTag != null)
                                    {
                                        sourceGrid[i, j].Tag = c.ColTag;
                                    }
                                    if (i == 0)
                                    {
                                        // Column widths come from the first row's percentages, the
                                        // same as in CreateGrid.
                                        double colW = Convert.ToDouble(c.Width.Replace("%", ""));
                                        sourceGrid[i, j].Column.Width = (int)(sourceGrid.Width * (colW / 100));
                                        sourceGrid.Rows[i].Height = 40;//首行凸显
                                        sourceGrid[i, j].View.Font = TableStyles.TABLE_HEADER_FONT;
                                        sourceGrid[i, j].View.ForeColor = TableStyles.TABLE_HEADER_FROCECOLOR;
                                    }
                                }
                                // A row without a RowType gets "header" for the first grid row and
                                // "data" for the rest.
                                var rowtype = r.RowType ?? string.Empty;
                                if (string.IsNullOrEmpty(rowtype))
                                {
                                    cell.RowType = (i == 0) ? "header" : "data";
                                }
                                else
                                {
                                    cell.RowType = rowtype;
                                }
                                ////处理单元格方法 break car
                                if (afterCellDealFunc != null)
                                {
                                    // The callback's result replaces the cell placed above.
                                    cell = afterCellDealFunc(new Point(i, j), sourceGridTable, cell);
                                }
                                // Puts the callback's cell into the grid, or the same cell again
                                // when there is no callback.
                                sourceGrid[i, j] = cell;
                            }
                            ////处理一行方法
                            if (afterRowFunc != null)
                            {
                                sourceGrid = afterRowFunc(r, sourceGridTable, sourceGrid);
                            }
                        }
                    }
                    ////处理Grid方法
                    if (afterGridDealFunc != null)
                    {
                        sourceGrid = afterGridDealFunc(sourceGridTable, sourceGrid);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }


        /// <summary>
        /// 动态计算列头宽度的Grid（非历史报价模块）SettingPriceLibrary中
        /// </summary>
        /// <param name="sourceGrid"></param>
        /// <param name="sourceGridTable"></param>
        /// <param name="afterCellDealFunc"></param>
        /// <param name="afterRowFunc"></param>
        /// <param name="afterGridDealFunc"></param>
        public override void CreateAutosizeGrid(Grid sourceGrid, SourceGridTable sourceGridTable, Func<Point, SourceGridTable, Cell, Cell> afterCellDealFunc = null, Func<SourceGridRow, SourceGridTable, Grid, Grid> afterRowFunc = null, Func<SourceGridTable, Grid, Grid> afterGridDealFunc = null)
        {
            try
            {
                if (null == sourceGrid)
                {
                    sourceGrid = new Grid();
                }
                // Like CreateSummationGrid, all model columns are placed by their own index, with
                // no visibility check.
                sourceGrid.Redim(sourceGridTable.RowCount, sourceGridTable.ColumnCount);
                sourceGrid.EnableSort = false;//设置为true后在选中行的时候会报错
                if (null != sourceGridTable.SourceGridRows)
                {
                    sourceGrid.Tag = sourceGridTable;
                    for (var i = 0; i < sourceGridTable.SourceGridRows.Count; i++)
                    {
                        var r = sourceGridTable.SourceGridRows[i];
                        sourceGrid.Rows[i].Tag = sourceGridTable.SourceGridRows[i];
                        if (null != r.SourceGridColumns)
                        {
                            var isFirstRow = false;//是否首行
                            if (null != r.IsTitle && Convert.ToBoolean(r.IsTitle))
                            {
                                isFirstRow = true;
                                // RowTitle must have been set by a title row before the first data
                                // row is reached, because each cell reads its alignment from it.
                                RowTitle = r;
                            }
                            sourceGrid.Rows[i].Height = 30;//行高

                            for (var j = 0; j < r.SourceGridColumns.Count; j++)////设置列宽度
                            {
                                var c = r.SourceGridColumns[j];
                                var cellAlignStr = RowTitle.SourceGridColumns[j].ContentAlignment ?? string.Empty;
                                Cell cell;
                                if (isFirstRow)
                                {
                                    // Unlike CreateGrid, header cells here use the edit colour
                                    // instead of the header colour.
                                    cell = CreateCell<ColumnHeader>(c.ContentValue, c.CellType, SourceGridConsts.EditCellColor);
                                }
                                else
                                {
                                    cell = CreateCell<Cell>(c.ContentValue, c.CellType, SourceGridConsts.EditCellColor, cellAlignStr);
                                }
                                cell.Tag = r.SourceGridColumns[j];
                                sourceGrid[i, j] = cell;
                                if (i == 0)
                                {
                                    // This header attribute sets no IsVisible or IsCumulative, so
                                    // those keep whatever GridHeaderAttribute starts with.
                                    sourceGrid[i, j].Tag = new GridHeaderAttribute() { IsNeedFill = c.IsNeedFill ?? true.ToString(), Type = c.Type ?? "string", IsMust = c.IsMust ?? false.ToString(), ColType = c.ColType ?? "normal", ColHeaderAlignment = c.ColHeaderAlignment ?? "alignmentCenter", ContentAlignment = c.ContentAlignment ?? "alignmentCenter" };//列头备注相关属性
                                    double colW = Convert.ToDouble(c.Width.Replace("%", ""));
                                    sourceGrid[i, j].Column.Width = (int)(sourceGrid.Width * (colW / 100));
                                    // A 30 px minimum and EnableStretch let a column grow with the
                                    // grid, while a small percentage still keeps it readable.
                                    sourceGrid[i, j].Column.MinimalWidth = 30;
                                    sourceGrid.Rows[i].Height = 35;//首行凸显
                                    sourceGrid[i, j].View.Font = TableStyles.TABLE_HEADER_FONT;
                                    sourceGrid[i, j].View.ForeColor = TableStyles.TABLE_HEADER_FROCECOLOR;
                                    sourceGrid[i, j].Column.AutoSizeMode = AutoSizeMode.EnableStretch;
                                }
                                ////处理单元格方法 break car
                                if (afterCellDealFunc != null)
                                {
                                    // The callback may replace the cell; its result is what the
                                    // grid holds and what gets CellType below.
                                    cell = afterCellDealFunc(new Point(i, j), sourceGridTable, cell);
                                    sourceGrid[i, j] = cell;
                                }

                                // CellType is copied from the model after the callback, so it
                                // holds even on a replacement cell.
                                cell.CellType = c.CellType;
                            }

                            ////处理一行方法
                            if (afterRowFunc != null)
                            {
                                sourceGrid = afterRowFunc(r, sourceGridTable, sourceGrid);
                            }
                        }
                    }
                    ////处理Grid方法
                    if (afterGridDealFunc != null)
                    {
                        sourceGrid = afterGridDealFunc(sourceGridTable, sourceGrid);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 获取列最小宽度
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="sourceGridTable"></param>
        /// <returns></returns>
        private List<int> GetCellColumnMinWidth(Grid grid, List<SourceGridCloumn> sourceGridTable)
        {
            // Turns percentage widths into pixels and scales all of them so the narrowest column
            // reaches 30 px. Example: on a 600 px grid with 4%, 10% and 86%, the narrowest is 24
            // px, so the scale is 1.25 and the widths become 30, 75 and 645 px. An empty list
            // makes Min throw.
            var widthList = new List<int>();
            var tempCols = sourceGridTable.Select(c => Convert.ToDouble(c.Width.Replace("%", ""))).ToList();
            double scale = 1D;
            var tempWidth = (int)(grid.Width * tempCols.Min() / 100);//最小宽度距离
            // When the narrowest column is already 30 px or wider, the scale stays 1 and the
            // widths are plain percentages of the grid width.
            if (tempWidth < 30)//像素30是计算得出的单元格规定的最小宽度
            {
                scale = 30D / tempWidth;
            }
            // Widths are cut to whole pixels, so after scaling they can add up to more than the
            // grid width.
            tempCols.ForEach(c => widthList.Add((int)(grid.Width * c * scale / 100)));
            return widthList;
        }

        /// <summary>
        /// 导入到从Excel中导入到表格
        /// </summary>
        /// <param name="gridPrice">表格</param>
        /// <param name="control">此控件是用来管理线程UI线程使用 使用主窗体都可以</param>
        /// <param name="isForbidAddNewRow">不允许添加新行默认为false</param>
        /// <param name="numberColIndex">数字列索引</param>
        /// <param name="visibleColList">需要显示的列索引</param>
        /// <param name="editColList">需编辑的列索引</param>
        /// <param name="numberColList">需显示的数值列索引列表</param>
        public override bool ImportExcel(Grid gridPrice, Control control, SourceGridEnum itemEnum, int numberColIndex, List<int> visibleColList, List<int> editColList, List<int> numberColList, Func<int, int, Cell, Cell> afterCellDealFunc = null, bool isForbidAddNewRow = false, Func<Dictionary<object, object>, string, bool> importCheck = null)
        {
            try
            {
                // These properties are the shared state every import helper reads, so they must be
                // set before the file dialog and the checks run.
                ShowControl = control;
                Grid = gridPrice;
                VisibleColList = visibleColList;
                EditColList = editColList;
                NumberColList = numberColList;
                NumberColIndex = numberColIndex;
                sourceGridEnum = itemEnum;
                // Both are reset on every call so that an index column found in an earlier import
                // does not carry over to this grid.
                indexColIndex = -1;//多层级报价招标规定文件用于对应条件的列索引
                IsMultiHasCalc = false;//多层级报价子级与父级是否关联计算
                // Cancelling the dialog returns false before the grid is read or changed.
                var ofd = FileOperateHelper.GetOpenFileSelectDialog("导入文件", "*.xlsx;*.xls");
                if (ofd == null || string.IsNullOrEmpty(ofd.FileName))
                {
                    return false;
                }
                // If the user declines to overwrite filled rows, the import stops here with the
                // grid untouched.
                if (!IsContinueWithData(gridPrice)) return false;
                // Looks at the first visibleColList.Count grid header cells by their grid
                // position, casts each Tag to GridHeaderAttribute, and stops at the first one
                // whose ColType is "index".
                for (int i = 0; i < visibleColList.Count; i++)
                {
                    if (Grid[0, i].Tag != null && ((GridHeaderAttribute)(((Cell)Grid[0, i]).Tag)).ColType == "index")
                    {
                        indexColIndex = i;
                        // Multi-level checking applies only when the grid's table model says "01";
                        // otherwise an index column is recorded but the single-level path is used.
                        if (Grid.Tag != null && !string.IsNullOrEmpty(((SourceGridTable)Grid.Tag).MultiHasCalcType) && ((SourceGridTable)Grid.Tag).MultiHasCalcType.Equals("01"))
                        {
                            IsMultiHasCalc = true;
                        }
                        // The header text of the index column becomes the label used in error
                        // messages.
                        indexColName = ((Cell)Grid[0, indexColIndex]).Value.ToString().Trim();
                        break;
                    }
                }
                bool isSuccess = false;
                // The file is opened read-only, and the stream stays open until the progress
                // callback has read the whole workbook.
                using (FileStream fs = System.IO.File.Open(ofd.FileName, FileMode.Open, FileAccess.Read))
                {
                    isSuccess = LoadHelper.ShowProcess<bool>(process =>
                        {
                            try
                            {
                                process.Message = "正在解析导入数据...";
                                // WorkbookFactory accepts both .xls and .xlsx content; only the
                                // first sheet is read.
                                IWorkbook workbook = WorkbookFactory.Create(fs);
                                ISheet importSheet = workbook.GetSheetAt(0);
                                if (IsMultiHasCalc)//多层级报价
                                {
                                    var systemRowIndexContentList = new List<string>();//系统添加行索引对应条件内容列表
                                    // Fills systemRowIndexContentList with the numbering values of
                                    // the system rows, which the import step uses to match sheet
                                    // rows to grid rows.
                                    var systemRowIndexList = GetSystemRowIndexAndIndexContent(systemRowIndexContentList);//系统添加行索引列表
                                    int startRowIndex;
                                    // The check step returns the sheet row number of the header
                                    // through startRowIndex, and the import step counts data rows
                                    // from it.
                                    if (!IsImportCalcDataCheckSuccess(importSheet, systemRowIndexList, out startRowIndex, isForbidAddNewRow))
                                    {
                                        return false;
                                    }
                                    if (!IsImportCalcDataSuccess(importSheet, startRowIndex, systemRowIndexContentList, afterCellDealFunc))
                                    {
                                        return false;
                                    }
                                }
                                else
                                {
                                    // Single-level path: sheet data rows are matched to system
                                    // rows by position, not by content.
                                    var systemRowIndexList = GetSystemRowIndex();//系统添加行索引列表
                                    int startRowIndex;
                                    if (!IsImportDataCheckSuccess(importSheet, systemRowIndexList, out startRowIndex, isForbidAddNewRow))
                                    {
                                        return false;
                                    }
                                    if (!IsImportDataSuccess(importSheet, startRowIndex, afterCellDealFunc))
                                    {
                                        return false;
                                    }
                                }
                                return true;
                            }
                            catch (Exception ex)
                            {
                                // The type is compared exactly, so only a plain IOException gets
                                // the "file is open elsewhere" message; its subclasses fall to the
                                // general message.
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
                if (isSuccess)
                {
                    // The reported count is the grid's row count minus the header row, shown after
                    // a successful import.
                    BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal(string.Format("已成功导入{0}条数据", Grid.RowsCount - 1))), false);
                }

                return isSuccess;
            }
            catch (Exception ex)
            {
                // Catches failures outside the progress callback, such as File.Open failing on a
                // file locked by another program.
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

        /// <summary>
        /// 导出Excel
        /// </summary>
        /// <param name="control"></param>
        /// <param name="exportXmlPath">导出的xml模板文件路径</param>
        /// <param name="exportFileName">导出的excel文件名称</param>
        /// <param name="notVisibleColList">隐藏的列</param>
        /// <param name="tableType">表格类型</param>
        /// <param name="attColIndex">文件列</param>
        /// <param name="notEditColList">只读的列</param>
        /// <param name="folderPath">选择默认路径</param>
        /// <returns></returns>
        public override bool ExportExcel(Control control, SourceGridEnum itemEnum, string exportXmlPath, string exportFileName, List<int> notVisibleColList, string tableType = "01", int attColIndex = -1, List<int> notEditColList = null, string folderPath = null, string orgName = "")
        {
            try
            {
                // ShowControl, tableType and attColIndex are stored for VerifyTableInfo and the
                // message boxes later in the export.
                ShowControl = control;
                this.tableType = tableType;
                this.attColIndex = attColIndex;
                return ExportToExcel(exportXmlPath, exportFileName, notVisibleColList, notEditColList);
            }
            catch (Exception ex)
            {
                // Any failure is logged and reported to the caller only as false.
                LogHelper.WriteLog("导入Excel异常：" + ex.Message);
                return false;
            }
        }

        #region 导入数据Excel

        /// <summary>
        /// Excel导入时判断子表是否已编辑内容 报价文件时，要从工作报价本的子表格获取调用
        /// </summary>
        /// <param name="gridMulPrice"></param>
        /// <returns></returns>
        private bool IsContinueWithData(Grid gridMulPrice)
        {
            //行数大于1，已被编辑
            if (gridMulPrice.RowsCount > 1)
            {
                // Any non-empty value in any data row triggers the overwrite question; a grid
                // holding only its header, or only empty values, goes ahead without asking.
                for (int r = 1; r < gridMulPrice.Rows.Count; r++)
                {
                    for (int c = 0; c < gridMulPrice.Columns.Count; c++)
                    {
                        if (gridMulPrice[r, c].Value != null && gridMulPrice[r, c].Value.ToString() != "")
                        {
                            // Only a Yes answer lets the import continue; No or closing the box
                            // returns false.
                            return FrmMessage.Show("导入数据会覆盖现有数据，是否继续？",
                                FrmMessageType.YesNo).Equals(DialogResult.Yes);
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 获取系统添加行索引列表 多个子表会复用这个表格  导出Excel会多Tag一个当前的表格是哪个子表
        /// </summary>
        /// <returns></returns>
        private List<int> GetSystemRowIndex()
        {
            // System rows are data rows from 1 upward whose Tag is null, a string other than
            // "buildByOneselfRow", or a SourceGridRow with any other BuildRowType. A Tag of any
            // other type is left out. Example: Tags [header, SourceGridRow "SystemRow",
            // "buildByOneselfRow", null] give [1, 3].
            var result = new List<int>();

            for (int i = 1; i < Grid.Rows.Count; i++)
            {
                if (Grid.Rows[i].Tag != null)
                {
                    if (Grid.Rows[i].Tag is string)
                    {
                        //暂时用这种方法做标记通过自建的报价单元生成器生成的表
                        string tag = Grid.Rows[i].Tag as string;
                        if (tag != "buildByOneselfRow")
                        {
                            result.Add(i);
                        }
                    }
                    else if (Grid.Rows[i].Tag is SourceGridRow)
                    {
                        //暂时用这种方法做标记通过自建的报价单元生成器生成的表
                        SourceGridRow sourceGridRow = Grid.Rows[i].Tag as SourceGridRow;
                        // A null BuildRowType also counts as a system row, because only the exact
                        // value "buildByOneselfRow" is skipped.
                        if (sourceGridRow.BuildRowType != null && sourceGridRow.BuildRowType.Equals("buildByOneselfRow"))
                        {
                            continue;
                        }
                        result.Add(i);
                    }
                }
                else
                {
                    result.Add(i);
                }

            }
            return result;
        }

        /// <summary>
        /// 获取系统添加行索引列表和索引列的内容信息
        /// </summary>
        /// <returns></returns>
        private List<int> GetSystemRowIndexAndIndexContent(List<string> systemRowIndexContentList)
        {
            // Uses the same system-row rule as GetSystemRowIndex and also collects the text of the
            // index column for those rows. A null value adds the row index but no text, so the two
            // lists may differ in length.
            var result = new List<int>();
            List<string> indexContentList = new List<string>();
            try
            {
                for (int i = 1; i < Grid.Rows.Count; i++)
                {
                    if (Grid.Rows[i].Tag != null)
                    {
                        if (Grid.Rows[i].Tag is string)
                        {
                            //暂时用这种方法做标记通过自建的报价单元生成器生成的表
                            string tag = Grid.Rows[i].Tag as string;
                            if (tag != "buildByOneselfRow")
                            {
                                result.Add(i);
                                if (((Cell)Grid[i, indexColIndex]).Value != null) indexContentList.Add(((Cell)Grid[i, indexColIndex]).Value.ToString());
                            }
                        }
                        else if (Grid.Rows[i].Tag is SourceGridRow)
                        {
                            //暂时用这种方法做标记通过自建的报价单元生成器生成的表
                            SourceGridRow sourceGridRow = Grid.Rows[i].Tag as SourceGridRow;
                            if (sourceGridRow.BuildRowType != null && sourceGridRow.BuildRowType.Equals("buildByOneselfRow"))
                            {
                                continue;
                            }
                            result.Add(i);
                            if (((Cell)Grid[i, indexColIndex]).Value != null) indexContentList.Add(((Cell)Grid[i, indexColIndex]).Value.ToString());
                        }
                    }
                    else
                    {
                        result.Add(i);
                        if (((Cell)Grid[i, indexColIndex]).Value != null) indexContentList.Add(((Cell)Grid[i, indexColIndex]).Value.ToString());
                    }

                }
            }
            catch (Exception ex)
            {
                // A failure, such as indexColIndex still being -1, is logged, and the rows
                // gathered up to that point are still returned.
                LogHelper.WriteLog(ex.Message, ex);
            }
            // The caller's list is filled only here, after the scan, with the index texts in grid
            // row order.
            systemRowIndexContentList.AddRange(indexContentList);
            return result;
        }

        /// <summary>
        /// 导入数据的检测
        /// </summary>
        /// <param name="importSheet">导入数据Sheet</param>
        /// <param name="systemRowList">物资报价文件格式中系统添加行索引列表</param>
        /// <returns></returns>
        private bool IsImportDataCheckSuccess(ISheet importSheet, List<int> systemRowList, out int startIndex, bool isForbidAddNewRow = false)
        {
            // Sheet row numbers are NPOI's zero-based RowNum. The header row number found here
            // becomes the base for mapping sheet rows to system rows.
            int importHeaderRowNum = 0;        //导入文件报价本表头所在的行号1
            startIndex = 0;
            bool result = LoadHelper.ShowProcess<bool>(process =>
            {
                var isHeadCheckSuccess = false;
                string msg = string.Empty;
                // The header row is the first sheet row whose first cell equals the text of the
                // grid's first visible header.
                var tempColIndex = VisibleColList[0];
                var tempHeaderStartStr = Grid[0, tempColIndex].Value.ToString();//起始列
                // Preset so that, if no row ever matches the header text, the final check shows
                // this message and fails.
                msg = "未找到表头信息，请确认Excel文件数据是否有效";
                foreach (IRow row in importSheet)
                {
                    if (isHeadCheckSuccess == false)
                    {
                        // Rows before the header row are skipped until the marker text is found.
                        if (row != null && row.GetCell(0) != null && tempHeaderStartStr == row.GetCell(0).ToString().Trim())
                        {
                            if (!IsHeadCheckSuccess(row, out msg))
                            {
                                BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal(msg)), false);
                                return false;//返回失败信息
                            }
                            isHeadCheckSuccess = true;
                            importHeaderRowNum = row.RowNum;
                            // Cleared once the header is found, so the message check at the end
                            // passes unless a later step sets it again.
                            msg = string.Empty;
                            // Compares the number of system rows with LastRowNum minus the header
                            // row. Example: a header at row 2 and a LastRowNum of 12 give 10 data
                            // rows.
                            if (!IsTotalRowCountCheckSuccess(systemRowList.Count, importSheet.LastRowNum, importHeaderRowNum, isForbidAddNewRow))
                            {
                                return false;
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < VisibleColList.Count; i++)
                        {
                            // Progress is rough: the row number as a percentage of LastRowNum, set
                            // again for every column.
                            process.Percentage = row.RowNum * 100 / importSheet.LastRowNum;
                            process.Message = string.Format("共{0}行数据,正在校验第{1}行,请稍等...", importSheet.LastRowNum, row.RowNum);
                            // Only the first systemRowList.Count data rows are compared with the
                            // grid. Data row k (RowNum minus header) maps to systemRowList[k-1].
                            // Example: header 2, RowNum 5 gives k = 3 and grid row
                            // systemRowList[2]. Later rows get only the number and length checks.
                            if (systemRowList.Count >= row.RowNum - importHeaderRowNum)//判断系统添加行，不是系统添加行则不判断
                            {
                                var visibleColIndex = VisibleColList[i];
                                // Read-only columns must match the grid after trimming and
                                // dropping CR and LF. An empty grid value requires the sheet cell
                                // to be empty too.
                                if (!EditColList.Contains(visibleColIndex))
                                {
                                    if (((Cell)Grid[systemRowList[row.RowNum - importHeaderRowNum - 1], visibleColIndex]).Value != null && ((Cell)Grid[systemRowList[row.RowNum - importHeaderRowNum - 1], visibleColIndex]).Value.ToString().Trim().Replace("\r", "").Replace("\n", "") != Convert.ToString(row.GetCell(i)).Trim().Replace("\r", "").Replace("\n", "")
                                        || ((Cell)Grid[systemRowList[row.RowNum - importHeaderRowNum - 1], visibleColIndex]).Value == null && row.GetCell(i) != null && !string.IsNullOrEmpty(row.GetCell(i).ToString().Trim()))
                                    {
                                        msg = string.Format("导入第{0}行第{1}列中的数据与招标文件规定不符", row.RowNum - importHeaderRowNum, i + 1);
                                        BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal(msg)), false);
                                        return false;//返回失败信息
                                    }
                                }
                                else
                                {
                                    Cell cell = (Cell)Grid[systemRowList[row.RowNum - importHeaderRowNum - 1], visibleColIndex];
                                    if (cell != null)
                                    {
                                        // For editable combobox cells tagged "taxRate", the sheet
                                        // value must be one of the editor's StandardValues, and
                                        // the error lists the allowed values.
                                        if (cell.Editor.GetType() == typeof(ComboBox))
                                        {
                                            var combox = (ComboBox)cell.Editor;
                                            if (combox.Control.Tag != null && combox.Control.Tag.ToString() == "taxRate")
                                            {
                                                string[] strs = (string[])combox.StandardValues;
                                                if (!strs.Contains(row.GetCell(i).ToString().Trim()))
                                                {
                                                    string str = string.Join(", ", strs);
                                                    msg = string.Format("导入第{0}行第{1}列中的数据不符合要求，填写范围[", row.RowNum - importHeaderRowNum, i + 1) + str + "]。";
                                                    BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal(msg)), false);
                                                    return false;//返回失败信息
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // The number and length checks apply to every row after the header,
                            // system row or not.
                            var cellV = row.GetCell(i);
                            if (cellV != null)
                            {
                                var v = cellV.ToString();
                                // NumberColList holds grid column indexes, so it is compared with
                                // the grid column VisibleColList[i], as in the import step.
                                if (NumberColList != null && NumberColList.Contains(VisibleColList[i]))
                                {
                                    // Empty numeric cells and formula cells are accepted without
                                    // parsing; other text must parse as a double in the current
                                    // culture.
                                    if (string.IsNullOrEmpty(v.Trim().Replace("\r", "").Replace("\n", "")))
                                    {
                                        continue;
                                    }
                                    //如果是公式计算单元格就跳过
                                    if (cellV.CellType == CellType.Formula)
                                    {
                                        continue;
                                    }
                                    double d;
                                    if (!double.TryParse(v, out d))
                                    {
                                        BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal(string.Format("导入数据的 第{0}行{1}列 只能输入数字，请修改后再导入", row.RowNum, i + 1))), false);
                                        return false;//返回失败信息
                                    }
                                }
                                // The length check runs on every non-empty cell after the number
                                // check, on the cell's text form.
                                if (v.Length > MaxLength)
                                {
                                    BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal(string.Format("导入数据的 第{0}行{1}列 数据超过最大长度限制{2}个字符", row.RowNum, i + 1, MaxLength))), false);
                                    return false;//返回失败信息
                                }
                            }
                        }
                    }
                }

                // msg is non-empty here only when the header row was never found, because every
                // other failure returns at once.
                if (!string.IsNullOrEmpty(msg))
                {
                    BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal(msg)), false);
                    return false;
                }
                return true;//返回成功信息
            });

            if (result)
            {
                // startIndex stays 0 on failure; ImportExcel does not use it in that case because
                // it returns first.
                startIndex = importHeaderRowNum;
            }
            return result;
        }

        /// <summary>
        /// 导入数据的处理
        /// </summary>
        /// <param name="importSheet">导入的Sheet</param>
        /// <param name="importHeaderRowNum">导入文件报价本表头索引</param>
        /// <returns></returns>
        private bool IsImportDataSuccess(ISheet importSheet, int importHeaderRowNum, Func<int, int, Cell, Cell> afterCellDealFunc = null)
        {
            // Rows are written by position: sheet row RowNum lands in grid row RowNum minus the
            // header row, extra grid rows are removed and missing ones are inserted.
            return LoadHelper.ShowProcess<bool>(process =>
            {
                try
                {
                    //删除倒数后的系统表格的所有行信息
                    if (importHeaderRowNum + 1 < Grid.RowsCount)
                    {
                        // The loop counts down from the grid's row count. Rows past what the sheet
                        // supplies are removed from the bottom. The remaining rows only have their
                        // visible cells blanked, ready to be overwritten.
                        for (int i = Grid.Rows.Count; i > importHeaderRowNum + 1; i--)
                        {
                            //导入数据中系统添加行==招标规定文件中系统添加行
                            if (i > importSheet.LastRowNum - importHeaderRowNum + 1)
                            {
                                BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => Grid.Rows.Remove(i - 1)), false);
                                continue;
                            }

                            for (var j = 0; j < VisibleColList.Count; j++)
                            {
                                BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => ((Cell)Grid[i - 1, VisibleColList[j]]).Value = string.Empty), false);
                            }
                        }
                    }
                    // Example: with the header at sheet row 2, sheet row 3 fills grid row 1 and
                    // sheet row 4 fills grid row 2.
                    foreach (IRow row in importSheet)
                    {
                        if (row.RowNum <= importHeaderRowNum) continue;
                        // When the sheet has more data rows than the grid, a 30 px row is inserted
                        // at the target position and passed through the cell callback before it is
                        // filled.
                        if (row.RowNum - importHeaderRowNum >= Grid.RowsCount)
                        {
                            BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => InserRow(Grid, row.RowNum - importHeaderRowNum, 30, afterCellDealFunc)), false);
                        }
                        for (int i = 0; i < VisibleColList.Count; i++)
                        {
                            process.Percentage = row.RowNum * 100 / importSheet.LastRowNum;
                            process.Message = string.Format("共{0}行数据,正在导入第{1}行,请稍等...", importSheet.LastRowNum, row.RowNum + 1);
                            // The NumberColIndex column is skipped here and filled from the same
                            // sheet position in the block below.
                            if (VisibleColList[i] != NumberColIndex)
                            {
                                BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() =>
                                {
                                    // Sheet column i fills grid column VisibleColList[i], so the
                                    // sheet must list the visible columns in grid order, which
                                    // IsHeadCheckSuccess checks by header text.
                                    if (NumberColList != null && NumberColList.Contains(VisibleColList[i]))
                                    {
                                        decimal d = default(decimal);
                                        var cell = row.GetCell(i);
                                        if (cell != null)
                                        {
                                            // Formula cells give their cached numeric result. Text
                                            // that does not parse leaves 0, and an empty cell also
                                            // leaves 0.
                                            if (cell.CellType == CellType.Formula)
                                            {
                                                d = (decimal)cell.NumericCellValue;
                                            }
                                            else
                                            {
                                                decimal.TryParse(cell.ToString(), out d);
                                            }
                                        }
                                        Grid[row.RowNum - importHeaderRowNum, VisibleColList[i]].Value = d;
                                    }
                                    else
                                    {
                                        // Non-numeric columns take the cell's text form, or an
                                        // empty string when the cell is missing.
                                        Grid[row.RowNum - importHeaderRowNum, VisibleColList[i]].Value = row.GetCell(i) == null ? "" : row.GetCell(i).ToString();
                                    }
                                }), false);
                            }
                        }

                        // -1 means there is no such column. Otherwise the same index is read from
                        // the sheet and written to the grid: a missing cell gives 0, a formula
                        // gives its cached value, and text that does not parse gives 0.
                        if (NumberColIndex != -1)
                        {
                            //部分使用计算公式的，公式列要从0开始计算
                            BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() =>
                            {
                                if (row.GetCell(NumberColIndex) == null)
                                {
                                    Grid[row.RowNum - importHeaderRowNum, NumberColIndex].Value = 0;
                                }
                                else if (row.GetCell(NumberColIndex).CellType == CellType.Formula)
                                {
                                    Grid[row.RowNum - importHeaderRowNum, NumberColIndex].Value = (decimal)row.GetCell(NumberColIndex).NumericCellValue;
                                }
                                else
                                {
                                    decimal d;
                                    decimal.TryParse(row.GetCell(NumberColIndex).ToString(), out d);
                                    Grid[row.RowNum - importHeaderRowNum, NumberColIndex].Value = d;
                                }

                            }), false);
                        }
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    // The full exception text is logged and shown. Rows already removed, blanked
                    // or filled keep their changes.
                    LogHelper.WriteLog("Excel导入异常：" + ex.ToString());
                    BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal("Excel导入异常：" + ex.ToString())), false);
                }
                return false;
            });

        }


        /// <summary>
        ///  多层级报价子级与父级是否关联计算 导入数据的检测
        /// </summary>
        /// <param name="importSheet">导入数据Sheet</param>
        /// <param name="systemRowList">物资报价文件格式中系统添加行索引列表</param>
        /// <returns></returns>
        private bool IsImportCalcDataCheckSuccess(ISheet importSheet, List<int> systemRowList, out int startIndex, bool isForbidAddNewRow = false)
        {
            int importHeaderRowNum = 0;        //导入文件报价本表头所在的行号1
            startIndex = 0;
            bool result = LoadHelper.ShowProcess<bool>(process =>
            {
                var isHeadCheckSuccess = false;
                string msg = string.Empty;
                var tempColIndex = VisibleColList[0];
                var tempHeaderStartStr = Grid[0, tempColIndex].Value.ToString();//起始列
                // Collects every numbering value in sheet order for the duplicate and sequence
                // checks that follow.
                List<string> indexColContentList = new List<string>();//序号列的值要判断连续性
                foreach (IRow row in importSheet)
                {
                    if (isHeadCheckSuccess == false)
                    {
                        if (row != null && row.GetCell(0) != null && tempHeaderStartStr == row.GetCell(0).ToString().Trim())
                        {
                            if (!IsHeadCheckSuccess(row, out msg))
                            {
                                BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal(msg)), false);
                                return false;//返回失败信息
                            }
                            isHeadCheckSuccess = true;
                            importHeaderRowNum = row.RowNum;
                            msg = string.Empty;
                            // A failed row count check ends the check at once; the count message
                            // has already been shown.
                            if (!IsTotalRowCountCheckSuccess(systemRowList.Count, importSheet.LastRowNum, importHeaderRowNum, isForbidAddNewRow))
                            {
                                msg = "未找到表头信息，请确认Excel文件数据是否有效";
                                return false;
                            }
                            // Only the first row matching the header text is used; the header
                            // search stops here.
                            break;
                        }
                    }
                }
                // Without a header row nothing else is checked, and the user gets the "no header"
                // message.
                if (!isHeadCheckSuccess)
                {
                    msg = "未找到表头信息，请确认Excel文件数据是否有效";
                    BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal(msg)), false);
                    return false;
                }
                // Each system row's numbering value must appear in the sheet's index column,
                // compared after trimming. The first matching sheet row, which may come from
                // anywhere in the sheet, is the one validated against that system row.
                if (systemRowList.Count > 0)
                {
                    for (int iNum = 0; iNum < systemRowList.Count; iNum++)
                    {
                        // The system row's index value is read without a null check, so a system
                        // row with an empty number throws inside the callback.
                        var indexColContentStr = ((Cell)Grid[systemRowList[iNum], indexColIndex]).Value.ToString().Trim();
                        bool isFind = false;
                        foreach (IRow rowS in importSheet)
                        {

                            if (rowS != null && rowS.GetCell(indexColIndex) != null && indexColContentStr == rowS.GetCell(indexColIndex).ToString().Trim())
                            {
                                //处理数据
                                for (int j = 0; j < VisibleColList.Count; j++)
                                {
                                    var visibleColIndex = VisibleColList[j];
                                    if (!EditColList.Contains(visibleColIndex))
                                    {
                                        // Same rule as in the single-level check: read-only
                                        // columns must match the grid after trimming and dropping
                                        // line breaks, but here the grid row is the matched system
                                        // row, not one found by position.
                                        if (((Cell)Grid[systemRowList[iNum], visibleColIndex]).Value != null && ((Cell)Grid[systemRowList[iNum], visibleColIndex]).Value.ToString().Trim().Replace("\r", "").Replace("\n", "") != rowS.GetCell(j).ToString().Trim().Replace("\r", "").Replace("\n", "")
                                            || ((Cell)Grid[systemRowList[iNum], visibleColIndex]).Value == null && rowS.GetCell(j) != null && !string.IsNullOrEmpty(rowS.GetCell(j).ToString().Trim()))
                                        {
                                            msg = string.Format("导入第{0}行第{1}列中的数据与招标文件规定不符", rowS.RowNum - importHeaderRowNum, j + 1);
                                            BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal(msg)), false);
                                            return false;//返回失败信息
                                        }
                                    }
                                    else
                                    {
                                        Cell cell = (Cell)Grid[systemRowList[iNum], visibleColIndex];
                                        if (cell != null)
                                        {
                                            if (cell.Editor.GetType() == typeof(ComboBox))
                                            {
                                                var combox = (ComboBox)cell.Editor;
                                                if (combox.Control.Tag != null && combox.Control.Tag.ToString() == "taxRate")
                                                {
                                                    string[] strs = (string[])combox.StandardValues;
                                                    if (!strs.Contains(rowS.GetCell(j).ToString().Trim()))
                                                    {
                                                        string str = string.Join(", ", strs);
                                                        msg = string.Format("导入第{0}行第{1}列中的数据不符合要求，填写范围[", rowS.RowNum - importHeaderRowNum, j + 1) + str + "]。";
                                                        BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal(msg)), false);
                                                        return false;//返回失败信息
                                                    }
                                                }
                                            }
                                        }
                                        var cell1 = rowS.GetCell(j);
                                        if (cell1 != null)
                                        {
                                            var v = cell1.ToString();
                                            // Here the numeric test looks up the sheet position j
                                            // in NumberColList.
                                            if (NumberColList != null && NumberColList.Contains(j))
                                            {
                                                if (string.IsNullOrEmpty(v.Trim().Replace("\r", "").Replace("\n", "")))
                                                {
                                                    continue;
                                                }
                                                //如果是公式计算单元格就跳过
                                                if (cell1.CellType == CellType.Formula)
                                                {
                                                    continue;
                                                }
                                                double d;
                                                if (!double.TryParse(v, out d))
                                                {
                                                    BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal(string.Format("导入数据的 第{0}行{1}列 只能输入数字，请修改后再导入", rowS.RowNum, j + 1))), false);
                                                    return false;//返回失败信息
                                                }
                                            }
                                            if (v.Length > MaxLength)
                                            {
                                                BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal(string.Format("导入数据的 第{0}行{1}列 数据超过最大长度限制{2}个字符", rowS.RowNum, j + 1, MaxLength))), false);
                                                return false;//返回失败信息
                                            }
                                            // The numbering cell of a matched row must consist of
                                            // non-negative whole numbers separated by dots.
                                            if (visibleColIndex == indexColIndex)
                                            {
                                                if (!MulHasCalcIndexContrentValidate(v, out msg))
                                                {
                                                    BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal(string.Format("导入数据的 第{0}行{1}列 不满足输入格式，请重新输入再导入", rowS.RowNum, j + 1))), false);
                                                    return false;//返回失败信息
                                                }
                                            }
                                        }
                                    }
                                }
                                isFind = true;
                                break;
                            }

                        }
                        // A system row whose number is missing from the sheet fails the import,
                        // and the error names the missing number.
                        if (!isFind)
                        {
                            msg = string.Format("导入数据缺少{0}为{1}的数据与招标文件规定不符", indexColName, indexColContentStr);
                            BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal(msg)), false);
                            return false;
                        }
                    }
                }
                // The second pass skips only the first row the sheet enumerator yields; every
                // later row, the header row included when it is not first, gets the number, length
                // and numbering checks.
                bool reheadrow = true;
                foreach (IRow row in importSheet)
                {
                    if (reheadrow)
                    {
                        reheadrow = false;
                        continue;
                    }
                    else
                    {
                        for (int i = 0; i < VisibleColList.Count; i++)
                        {
                            process.Percentage = row.RowNum * 100 / importSheet.LastRowNum;
                            process.Message = string.Format("共{0}行数据,正在校验第{1}行,请稍等...", importSheet.LastRowNum, row.RowNum);

                            var cell = row.GetCell(i);
                            if (cell != null)
                            {
                                var v = cell.ToString();
                                // The numeric test uses the sheet position i, as in the
                                // matched-row check above.
                                if (NumberColList != null && NumberColList.Contains(i))
                                {
                                    if (string.IsNullOrEmpty(v.Trim().Replace("\r", "").Replace("\n", "")))
                                    {
                                        continue;
                                    }
                                    //如果是公式计算单元格就跳过
                                    if (cell.CellType == CellType.Formula)
                                    {
                                        continue;
                                    }
                                    double d;
                                    if (!double.TryParse(v, out d))
                                    {
                                        BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal(string.Format("导入数据的 第{0}行{1}列 只能输入数字，请修改后再导入", row.RowNum, i + 1))), false);
                                        return false;//返回失败信息
                                    }
                                }
                                if (v.Length > MaxLength)
                                {
                                    BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal(string.Format("导入数据的 第{0}行{1}列 数据超过最大长度限制{2}个字符", row.RowNum, i + 1, MaxLength))), false);
                                    return false;//返回失败信息
                                }
                                // Every numbering value must be well formed and unique across the
                                // sheet, and is kept in sheet order for the sequence check.
                                if (VisibleColList[i] == indexColIndex)
                                {
                                    if (!MulHasCalcIndexContrentValidate(v, out msg))
                                    {
                                        BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal(string.Format("导入数据的 第{0}行{1}列 不满足输入格式，请重新输入再导入", row.RowNum, i + 1))), false);
                                        return false;//返回失败信息
                                    }
                                    if (indexColContentList.Contains(v))
                                    {
                                        BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal(string.Format("导入数据的 第{0}行{1}列 已存在相同的数据，请重新输入再导入", row.RowNum, i + 1))), false);
                                        return false;//返回失败信息
                                    }

                                    indexColContentList.Add(v);
                                }
                            }
                        }
                    }
                }
                // This check method is only called when IsMultiHasCalc is true, so the sequence
                // check always runs here.
                if (IsMultiHasCalc)
                {
                    if (indexColContentList != null && indexColContentList.Count > 0)
                    {
                        List<string> indexColList = new List<string>();//分层级编号
                        var pStr = "";
                        for (int i = 0; i < indexColContentList.Count; i++)
                        {
                            var currentColStr = indexColContentList[i].ToString().Trim();
                            int zNum;
                            // The first numbering value must be a plain integer such as "1", not
                            // "1.1".
                            if (i == 0 && !int.TryParse(currentColStr, out zNum))
                            {
                                msg = string.Format("第{0}行{1}应该是整数，请确认", i + 1, indexColName);
                                BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal(msg)), false);
                                return false;
                            }
                            if (indexColList.Contains(currentColStr))
                            {
                                msg = string.Format("第{0}行的{1}【{2}】重复存在，请确认", i + 1, indexColName, currentColStr);
                                BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal(msg)), false);
                                return false;
                            }

                            // Each value is compared with the one before it (pStr) to keep the
                            // tree order: a child must start at .1 under its parent, and a sibling
                            // must follow its elder sibling by one.
                            if (!string.IsNullOrEmpty(pStr))
                            {
                                var pIndexArry = pStr.Split('.');
                                var cIndexArry = currentColStr.Split('.');
                                // Going deeper: "1.1" followed by "1.1.1" gives the parent "1.1",
                                // which matches. "1" followed by "1.1.1" gives the parent "1.1",
                                // and "1." does not start with "1.1.", so it fails.
                                if (currentColStr.Contains(".") && cIndexArry.Length > pIndexArry.Length)
                                {
                                    var hCondtion = currentColStr.Substring(0, currentColStr.LastIndexOf('.'));
                                    // Both sides end in a dot, so whole numbering parts are
                                    // compared. "1.1" followed by "1.1.1" passes; "11" followed
                                    // by "1.1" fails.
                                    if (!(pStr + ".").StartsWith(hCondtion + "."))
                                    {
                                        msg = string.Format("第{0}行的{1}【{2}】不是前一行序号的子级（例：2.1与1；1.1.1与1，正确应为：1.1与1；1.1.1与1.1），请重新录入", i + 1, indexColName, currentColStr);
                                        BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal(msg)), false);
                                        return false;
                                    }
                                }

                                // Same depth or shallower: the last part at the current depth must
                                // be one more than the previous value's part at that depth, with
                                // equal parts before it. Example: "1.2.3" followed by "1.3"
                                // compares 2 with 3 under the prefix "1" and passes; "1.1"
                                // followed by "3" compares 1 with 3 and fails.
                                if (cIndexArry.Length <= pIndexArry.Length)
                                {
                                    int pNum = Convert.ToInt32(pIndexArry[cIndexArry.Length - 1]);
                                    int cNum = Convert.ToInt32(cIndexArry[cIndexArry.Length - 1]);
                                    if (cNum - pNum != 1 || string.Join(".", cIndexArry.Take(cIndexArry.Length - 1)) != string.Join(".", pIndexArry.Take(cIndexArry.Length - 1)))
                                    {
                                        msg = string.Format("第{0}行的{1}【{2}】与前一行序号出现断层（例：1.3与1.1；3与1.1，正确应为：1.2与1.1；2与1.1），请重新录入", i + 1, indexColName, currentColStr);
                                        BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal(msg)), false);
                                        return false;
                                    }
                                }
                                else
                                {
                                    // A deeper value must end in ".1". Example: "1" followed by
                                    // "1.2" fails, while "1" followed by "1.1" passes.
                                    if (currentColStr.EndsWith(".1") == false)
                                    {
                                        msg = string.Format("第{0}行的{1}【{2}】与前一行序号出现断层（例：1.2与1，正确应为：1.1与1），请重新录入", i + 1, indexColName, currentColStr);
                                        BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal(msg)), false);
                                        return false;
                                    }
                                }
                            }
                            // The current value becomes the previous value for the next row, and
                            // is recorded for the duplicate check.
                            pStr = currentColStr;
                            if (!indexColList.Contains(currentColStr))
                            {
                                indexColList.Add(currentColStr);
                            }
                        }
                    }
                    else
                    {
                        // With no numbering values in the sheet at all, the import fails with "the
                        // number column cannot be empty".
                        BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal("序号列不能为空")), false);
                        return false;
                    }
                }
                // A msg left from a numbering check that passed is cleared to empty, so this guard
                // fails only on messages that are still set.
                if (!string.IsNullOrEmpty(msg))
                {
                    BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal(msg)), false);
                    return false;
                }
                return true;//返回成功信息
            });
            if (result)
            {
                // The header row number is returned only on success, for IsImportCalcDataSuccess
                // to start after.
                startIndex = importHeaderRowNum;
            }
            return result;
        }


        /// <summary>
        /// Accepts text made of dot-separated non-negative integers: "1", "1.2" and "1.2.10" pass.
        /// An empty part as in "1..2" or "1.", a negative part, or text Convert.ToInt32 rejects
        /// (which leaves -1) all fail with "wrong format". Blank text fails with "cannot be empty".
        /// A null argument throws inside and returns false with an empty message.
        /// </summary>
        public bool MulHasCalcIndexContrentValidate(object indexContent, out string errorMsg)
        {
            var result = true;
            errorMsg = "";
            try
            {
                var contentStr = indexContent.ToString().Trim();
                if (!string.IsNullOrEmpty(contentStr))
                {
                    var arry = contentStr.Split('.');
                    for (int i = 0; i < arry.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(arry[i]))
                        {
                            int condNum = -1;
                            try
                            {
                                condNum = Convert.ToInt32((arry[i]));
                            }
                            catch (Exception ex)
                            {
                                LogHelper.WriteLog(ex.Message, ex);
                            }
                            if (condNum < 0)
                            {
                                errorMsg = "内容格式不正确";
                                return result = false;
                            }
                        }
                        else
                        {
                            errorMsg = "内容格式不正确";
                            return result = false;
                        }
                    }
                }
                else
                {
                    errorMsg = "内容不能为空";
                    result = false;
                }
            }
            catch (Exception ex)
            {
                result = false;
                LogHelper.WriteLog(ex.Message, ex);
            }
            return result;
        }

        /// <summary>
        /// 导入数据的表头检测
        /// </summary>
        /// <param name="row">导入文件Excel行</param>
        /// <param name="msg">错误信息</param>
        /// <returns></returns>
        private bool IsHeadCheckSuccess(IRow row, out string msg)
        {
            msg = string.Empty;
            bool result = true;
            // The sheet's count of physically present cells in the header row must equal the
            // number of visible grid columns, and the message reports both counts.
            if (VisibleColList.Count != row.Cells.Count)
            {
                msg = "导入Excel列数和招标文件表格列数不一致！" + Environment.NewLine;
                msg += "导入Excel列数：" + row.Cells.Count + Environment.NewLine;
                msg += "招标文件表格列数：" + VisibleColList.Count;
                return false;
            }
            // Each present sheet header cell i must equal the grid header of VisibleColList[i]
            // after trimming; mismatched names are joined into one "missing columns" message.
            // Missing sheet cells are not compared.
            for (int i = 0; i < VisibleColList.Count; i++)
            {
                var visibleColIndex = VisibleColList[i];
                if (row.GetCell(i) != null)
                {
                    if (((Cell)Grid[0, visibleColIndex]).Value.ToString().Trim() != row.GetCell(i).ToString().Trim())
                    {
                        result = false;
                        msg += (string.IsNullOrEmpty(msg) ? "导入Excel中缺少列：" : "、") + ((Cell)Grid[0, visibleColIndex]).Value.ToString();
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 判断当前表格系统添加行数和招标规定文件中系统添加行数以及总行数是否一致
        /// </summary>
        /// <param name="sysRowNum"></param>
        /// <param name="totalRowNum"></param>
        /// <param name="headerRowIndex">表头所在行</param>
        /// <returns></returns>
        private bool IsTotalRowCountCheckSuccess(int sysRowNum, int totalRowNum, int headerRowIndex, bool isForbidAddNewRow = false)
        {
            // Data rows are counted as totalRowNum (LastRowNum) minus the header row. Example: 5
            // system rows with a header at 0 and a LastRowNum of 7 give 7 rows, which SINGLE_PRICE
            // accepts unless new rows are forbidden and GOODS_PRICE rejects as too many. Quote
            // types not listed always pass.
            switch (sourceGridEnum)
            {
                case SourceGridEnum.DEFAULT://默认
                    break;
                case SourceGridEnum.SINGLE_PRICE://单价项报价
                    // Single price: fewer sheet rows than system rows always fail; more fail only
                    // when adding new rows is forbidden.
                    if (sysRowNum > totalRowNum - headerRowIndex)
                    {
                        BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal("导入的数据行数少于招标规定的行数")), false);
                        return false;
                    }
                    if (isForbidAddNewRow)
                    {
                        if (sysRowNum < totalRowNum - headerRowIndex)
                        {
                            BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal("导入的数据行数多于招标规定的行数")), false);
                            return false;
                        }
                    }
                    break;
                case SourceGridEnum.GOODS_PRICE://物资报价文件格式
                    // Goods price: the sheet must have exactly as many data rows as there are
                    // system rows.
                    if (sysRowNum > totalRowNum - headerRowIndex)
                    {
                        BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal("导入的数据行数少于招标规定的行数")), false);
                        return false;
                    }
                    if (sysRowNum < totalRowNum - headerRowIndex)
                    {
                        BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal("导入的数据行数多于招标规定的行数")), false);
                        return false;
                    }
                    break;
                case SourceGridEnum.BID_ATTACHED_TABLE://投标附件报价格式
                    break;
            }
            return true;
        }

        /// <summary>
        /// 多层级报价子级与父级是否关联计算时导入数据的处理
        /// </summary>
        /// <param name="importSheet">导入的Sheet</param>
        /// <param name="importHeaderRowNum">导入文件报价本表头索引</param>
        /// <param name="systemRowIndexList">系统添加行索引列表</param>
        /// <returns></returns>
        private bool IsImportCalcDataSuccess(ISheet importSheet, int importHeaderRowNum, List<string> systemRowIndexList, Func<int, int, Cell, Cell> afterCellDealFunc = null)
        {
            // Unlike the single-level import, rows are matched by numbering value. System rows
            // stay in place and are overwritten, while every other sheet row becomes a new grid
            // row.
            return LoadHelper.ShowProcess<bool>(process =>
            {
                try
                {
                    //删除倒数后的系统表格的所有行信息
                    if (Grid.RowsCount > 1)
                    {
                        // Only self-built rows are removed, from the bottom up so that the
                        // remaining indexes stay valid. System rows are kept and later overwritten
                        // in place.
                        for (int i = Grid.RowsCount - 1; i > 0; i--)
                        {
                            //多层级报价按序号进行增删改操作从表头算到具体位置
                            if ((Grid.Rows[i].Tag != null && ((Grid.Rows[i].Tag is string && Grid.Rows[i].Tag.ToString() == "buildByOneselfRow") || (Grid.Rows[i].Tag is SourceGridRow && ((SourceGridRow)Grid.Rows[i].Tag).BuildRowType == "buildByOneselfRow"))))
                            {
                                BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => Grid.Rows.Remove(i)), false);
                            }
                        }
                    }

                    // Counts sheet data rows from 1 and is the insert position for a sheet row
                    // that matches no system row.
                    int importRowNum = 1;
                    foreach (IRow rowE in importSheet)
                    {
                        if (rowE.RowNum <= importHeaderRowNum) continue;
                        bool isExist = false;
                        int currentGridRowNum = importRowNum;
                        // A sheet row is a system row when the text of its index cell, trimmed, is
                        // among the system rows' numbering values; the target is then the first
                        // grid row whose index value equals that text.
                        if (systemRowIndexList != null && systemRowIndexList.Count > 0 && VisibleColList != null && VisibleColList.Contains(indexColIndex))
                        {
                            var contStr = rowE.GetCell(indexColIndex) == null ? "" : rowE.GetCell(indexColIndex).ToString().Trim();
                            if (systemRowIndexList.Contains(contStr))
                            {
                                isExist = true;
                                for (int i = 1; i < Grid.RowsCount; i++)
                                {
                                    if (Grid[i, indexColIndex] != null && Grid[i, indexColIndex].Value != null && !string.IsNullOrEmpty(Grid[i, indexColIndex].Value.ToString()) && Grid[i, indexColIndex].Value.ToString().Trim().Equals(contStr))
                                    {
                                        currentGridRowNum = i;
                                        break;
                                    }
                                }
                            }
                        }

                        // Unmatched rows are inserted at their sheet position, pushing later rows
                        // down. Example: system rows "1" and "2" at grid rows 1 and 2, and a sheet
                        // with "1", "1.1" and "2": "1" fills row 1, "1.1" is inserted at row 2,
                        // and "2" is found again at row 3.
                        if (!isExist)
                        {
                            BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => InserRow(Grid, currentGridRowNum, 30, afterCellDealFunc)), false);
                        }

                        for (int i = 0; i < VisibleColList.Count; i++)
                        {
                            process.Percentage = rowE.RowNum * 100 / importSheet.LastRowNum;
                            process.Message = string.Format("共{0}行数据,正在导入第{1}行,请稍等...", importSheet.LastRowNum, rowE.RowNum + 1);
                            if (VisibleColList[i] != NumberColIndex)
                            {
                                BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() =>
                                {
                                    // Filling rules match the single-level import: numeric columns
                                    // get a decimal (cached value for formulas, 0 when missing or
                                    // unparsed), and other columns get text.
                                    if (NumberColList != null && NumberColList.Contains(VisibleColList[i]))
                                    {
                                        decimal d = default(decimal);
                                        var cell = rowE.GetCell(i);
                                        if (cell != null)
                                        {
                                            if (cell.CellType == CellType.Formula)
                                            {
                                                d = (decimal)cell.NumericCellValue;
                                            }
                                            else
                                            {
                                                decimal.TryParse(cell.ToString(), out d);
                                            }
                                        }
                                        Grid[currentGridRowNum, VisibleColList[i]].Value = d;
                                    }
                                    else
                                    {
                                        Grid[currentGridRowNum, VisibleColList[i]].Value = rowE.GetCell(i) == null ? "" : rowE.GetCell(i).ToString();
                                    }
                                }), false);
                            }
                        }

                        // The NumberColIndex column, when set, gets the same decimal rules,
                        // written to the target row found above.
                        if (NumberColIndex != -1)
                        {
                            //部分使用计算公式的，公式列要从0开始计算
                            BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() =>
                            {
                                if (rowE.GetCell(NumberColIndex) == null)
                                {
                                    Grid[currentGridRowNum, NumberColIndex].Value = 0;
                                }
                                else if (rowE.GetCell(NumberColIndex).CellType == CellType.Formula)
                                {
                                    Grid[currentGridRowNum, NumberColIndex].Value = (decimal)rowE.GetCell(NumberColIndex).NumericCellValue;
                                }
                                else
                                {
                                    decimal d;
                                    decimal.TryParse(rowE.GetCell(NumberColIndex).ToString(), out d);
                                    Grid[currentGridRowNum, NumberColIndex].Value = d;
                                }

                            }), false);
                        }
                        // Advanced once per sheet data row, matched or not, so insert positions
                        // follow the sheet order.
                        importRowNum = importRowNum + 1;
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    // The import stops on the first exception, and the grid keeps the rows already
                    // removed, inserted or filled.
                    LogHelper.WriteLog("Excel导入异常：" + ex.ToString());
                    BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal("Excel导入异常：" + ex.ToString())), false);
                }
                return false;
            });
        }

        /// <summary>
        /// 给单元格Cell赋值
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="obj"></param>
        private void SetCellValue(ICell cell, object obj)
        {
            // Types are compared exactly. int and double are written as numbers, DateTime and bool
            // as their native cell types, and anything else, decimal included, as text. obj must
            // not be null because GetType is called on it.
            if (obj.GetType() == typeof(int))
            {
                cell.SetCellValue((int)obj);
            }
            else if (obj.GetType() == typeof(double))
            {
                cell.SetCellValue((double)obj);
            }
            else if (obj.GetType() == typeof(IRichTextString))
            {
                cell.SetCellValue((IRichTextString)obj);
            }
            else if (obj.GetType() == typeof(string))
            {
                cell.SetCellValue(obj.ToString());
            }
            else if (obj.GetType() == typeof(DateTime))
            {
                cell.SetCellValue((DateTime)obj);
            }
            else if (obj.GetType() == typeof(bool))
            {
                cell.SetCellValue((bool)obj);
            }
            else
            {
                cell.SetCellValue(obj.ToString());
            }
        }
        #endregion

        #region 导出数据Excel

        private bool ExportToExcel(string xmlFilePath, string fileDefaultName, List<int> notVisibleColList, List<int> notEditColList)
        {
            // Export needs the XML template file on disk; without it the user is told and nothing
            // is written.
            if (!File.Exists(xmlFilePath))
            {
                FrmMessage.ShowModal("报价文件不存在,无法导出模板！");
                return false;
            }
            var saveFile = new SaveFileDialog();
            saveFile.Title = "请选择要导出的文件路径";
            // Slashes become dashes so the suggested name cannot be read as a folder path, and
            // "模板" (template) is appended.
            saveFile.FileName = fileDefaultName.Replace("\\", "-").Replace("/", "-") + "模板";
            saveFile.Filter = "Excel文件（*.xlsx）|*.xlsx";
            if (saveFile.ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            bool isSuccess = LoadHelper.ShowProcess<bool>(Process =>
            {
                Process.Message = "正在解析文件...";
                // The template is read from XML with root element "table" into a Table whose Tr
                // rows hold Td values.
                var table = XmlSerializerHelper.DeserializerFromFile<Table>(xmlFilePath, "table");
                if (table == null)
                {
                    FrmMessage.ShowModal("报价模板数据有误,无法导出模板！");
                    return false;
                }
                // Builds and saves the workbook inside the progress dialog; its result decides
                // which message follows.
                return CreateExcel(table, saveFile.FileName, notVisibleColList, notEditColList);
            });
            if (isSuccess)
            {
                BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() =>
                {
                    // After a successful save the user may open the file; Process.Start on the
                    // path opens it with the default program for .xlsx.
                    if (FrmMessage.Show("导出excel文件成功,是否现在打开文件？", FrmMessageType.YesNo) == DialogResult.Yes)
                    {
                        Process.Start(saveFile.FileName);
                    }
                }), false);
                return true;
            }
            else
            {
                BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal("导出excel文件失败。")), false);
                return false;
            }
        }

        /// <summary>
        /// 生成excel文件
        /// </summary>
        /// <param name="table"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private bool CreateExcel(Table table, string filePath, List<int> notVisibleColList, List<int> notEditColList)
        {
            try
            {
                // Hidden columns, and for sample tables the attachment column or row, are removed
                // from the table before any cell is written.
                VerifyTableInfo(table, notVisibleColList);
                var ext = Path.GetExtension(filePath);
                // Only the exact extension ".xls" gives an HSSF workbook; anything else, including
                // the .xlsx the dialog offers, gives XSSF.
                var workbook = ext.Equals(".xls") ? new HSSFWorkbook() : (IWorkbook)new NPOI.XSSF.UserModel.XSSFWorkbook();
                //根据code创建工作表
                var sheet = workbook.CreateSheet("Sheet0");
                // Starting widths for the first four columns, in units of 1/256 of a character, so
                // 256 * 20 is 20 characters. AutoSizeColumn later resizes every column of the
                // first table row.
                int[] colWidths = { 10, 10, 20, 10 };
                for (var i = 0; i < colWidths.Length; i++)
                {
                    sheet.SetColumnWidth(i, 256 * colWidths[i]);
                }

                // Header row style: bold font, centred, thin borders on all sides, wrapped text.
                var headCellStyle = workbook.CreateCellStyle();
                headCellStyle.Alignment = HorizontalAlignment.Center;
                headCellStyle.VerticalAlignment = VerticalAlignment.Center;
                headCellStyle.BorderBottom = BorderStyle.Thin;
                headCellStyle.BorderLeft = BorderStyle.Thin;
                headCellStyle.BorderRight = BorderStyle.Thin;
                headCellStyle.BorderTop = BorderStyle.Thin;
                headCellStyle.WrapText = true;
                var headCellFont = workbook.CreateFont();
                headCellFont.FontName = "微软雅黑";
                headCellFont.Color = NPOI.HSSF.Util.HSSFColor.Black.Index;
                headCellFont.Boldweight = (short)FontBoldWeight.Bold;
                headCellStyle.SetFont(headCellFont);

                // Style for ordinary data cells: normal weight, centred, thin borders, wrapped
                // text.
                var cellStyle = workbook.CreateCellStyle();
                var normalCellFont = workbook.CreateFont();
                normalCellFont.FontName = "微软雅黑";
                normalCellFont.Color = NPOI.HSSF.Util.HSSFColor.Black.Index;
                normalCellFont.Boldweight = (short)FontBoldWeight.Normal;
                cellStyle.SetFont(normalCellFont);
                cellStyle.BorderBottom = BorderStyle.Thin;
                cellStyle.BorderLeft = BorderStyle.Thin;
                cellStyle.BorderRight = BorderStyle.Thin;
                cellStyle.BorderTop = BorderStyle.Thin;
                cellStyle.WrapText = true;
                cellStyle.Alignment = HorizontalAlignment.Center;
                cellStyle.VerticalAlignment = VerticalAlignment.Center;
                // Grey-filled variant of the data style; WriteToExcel applies it to the columns
                // passed as notEditColList, which marks read-only columns in the sheet.
                var numCellStyle = workbook.CreateCellStyle();//文本框内数值
                var numCellFont = workbook.CreateFont();
                numCellFont.FontName = "微软雅黑";
                numCellFont.Color = NPOI.HSSF.Util.HSSFColor.Black.Index;
                numCellFont.Boldweight = (short)FontBoldWeight.Normal;
                numCellStyle.SetFont(numCellFont);
                numCellStyle.BorderBottom = BorderStyle.Thin;
                numCellStyle.BorderLeft = BorderStyle.Thin;
                numCellStyle.BorderRight = BorderStyle.Thin;
                numCellStyle.BorderTop = BorderStyle.Thin;
                numCellStyle.WrapText = true;
                numCellStyle.Alignment = HorizontalAlignment.Center;
                numCellStyle.VerticalAlignment = VerticalAlignment.Center;
                numCellStyle.FillForegroundColor = NPOI.HSSF.Util.HSSFColor.Grey25Percent.Index;
                numCellStyle.FillPattern = FillPattern.SolidForeground;

                // notEditColList is passed as WriteToExcel's numberColList, so the grey style
                // follows the read-only column positions in the table after removal.
                var isSuccess = WriteToExcel(workbook, sheet, headCellStyle, cellStyle, numCellStyle, notEditColList, filePath, table);
                return isSuccess;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("导出物资报价异常：", ex);
                // Errors while building styles or writing are logged and shown; the caller gets
                // false.
                BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal("导出excel文件异常：" + ex?.ToString())), false);
                return false;
            }
        }

        /// <summary>
        /// 去除不需要导出的列
        /// </summary>
        /// <param name="table"></param>
        /// <param name="notVisibleColList"></param>
        private void VerifyTableInfo(Table table, List<int> notVisibleColList)
        {
            // Removes from every Tr the Td positions listed as hidden, walking from the end so
            // each listed index still refers to its original position. Example: five cells with
            // hidden [1, 3] remove 3 and then 1, leaving the original 0, 2 and 4.
            if (notVisibleColList != null)
            {
                foreach (var item in table.Tr)
                {
                    for (var i = item.Td.Count - 1; i >= 0; i--)
                    {
                        if (notVisibleColList.Contains(i))
                        {
                            item.Td.RemoveAt(i);
                        }
                    }
                }
            }
            // sourceGridEnum is whatever was last stored on this instance; only BID_SAMPLE_TABLE
            // changes the table further.
            switch (sourceGridEnum)
            {
                case SourceGridEnum.DEFAULT://默认
                case SourceGridEnum.SINGLE_PRICE:
                case SourceGridEnum.TOTAL_PRICE://总价
                case SourceGridEnum.BID_ATTACHED_TABLE:
                    break;
                case SourceGridEnum.BID_SAMPLE_TABLE://投标样品表
                    if (attColIndex >= 0)
                    {
                        // For sub-tables ("01") the attachment column is removed from every row,
                        // counted after hidden columns were dropped above.
                        if (tableType == "01")//子表
                        {
                            foreach (var item in table.Tr)
                            {
                                for (var i = item.Td.Count - 1; i >= 0; i--)
                                {
                                    if (attColIndex == i)
                                    {
                                        item.Td.RemoveAt(i);
                                    }
                                }
                            }
                        }
                        else if (tableType == "02")
                        {
                            // For "02" the attachment index is taken as a row index, and that
                            // whole Tr is removed.
                            for (var i = table.Tr.Count; i >= 0; i--)
                            {
                                if (attColIndex == i)
                                {
                                    table.Tr.RemoveAt(i);
                                }
                            }
                        }
                    }
                    break;
                case SourceGridEnum.GOODS_PRICE://物资报价文件格式（总价）
                case SourceGridEnum.GOODS_DETAIL_COMBOX://物资报价文件格式（名称）
                case SourceGridEnum.GOODS_PRICE_LIST://物资报价文件格式（清单）
                case SourceGridEnum.STAGE_PRICE://阶段报价－价格清单
                    break;
            }
        }

        /// <summary>
        /// 将数据写入excel
        /// </summary>
        /// <param name="workbook"></param>
        /// <param name="sheet"></param>
        /// <param name="headStyle"></param>
        /// <param name="cellStyle"></param>
        /// <param name="numCellStyle"></param>
        /// <returns></returns>
        private bool WriteToExcel(IWorkbook workbook, ISheet sheet, ICellStyle headStyle, ICellStyle cellStyle, ICellStyle numCellStyle, List<int> numberColList, string filePath, Table table)
        {
            return LoadHelper.ShowProcess<bool>(process =>
            {
                try
                {
                    LogHelper.WriteLog("导出Excel开始");
                    for (int j = 0; j < table.Tr.Count; j++)
                    {
                        // Progress is the share of Tr rows written, computed as a double so it is
                        // not cut down to a whole number.
                        process.Percentage = (j + 1) * 100 / (table.Tr.Count * 1.0);
                        process.Message = string.Format("共{0}条数据,正在导出第{1}条,请稍等...", table.Tr.Count, j + 1);
                        // Sheet rows match Tr rows by position, and the first Tr is styled as the
                        // header.
                        var row = sheet.CreateRow(j);
                        for (var k = 0; k < table.Tr[j].Td.Count; k++)
                        {
                            var cell = row.CreateCell(k);
                            if (j == 0)
                            {
                                cell.CellStyle = headStyle;
                            }
                            else
                            {
                                // Data cells in listed columns get the grey style; all others get
                                // the plain data style.
                                if (numberColList != null && numberColList.Contains(k))
                                {
                                    cell.CellStyle = numCellStyle;
                                }
                                else
                                {
                                    cell.CellStyle = cellStyle;
                                }
                            }
                            var cellObj = table.Tr[j].Td[k];
                            SetCellValue(cell, cellObj);
                        }
                    }
                    // Columns are sized to their content before saving, replacing the starting
                    // widths set in CreateExcel.
                    AutoSizeColumnNpoi(sheet, table);
                    process.Percentage = 100;
                    LogHelper.WriteLog("导出Excel结束");
                    // An existing file at the path is deleted first so the workbook is written to
                    // a new file.
                    if (File.Exists(filePath))
                    {
                        File.Delete(filePath);
                    }
                    var stream = File.OpenWrite(filePath);
                    workbook.Write(stream);
                    stream.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    // Write errors are logged and reported as false; the caller then shows the
                    // failure message.
                    LogHelper.WriteLog("数据导出到Excel失败：" + ex.Message);
                    return false;
                }
            });
        }

        private static void AutoSizeColumnNpoi(ISheet sheet, Table table)
        {
            try
            {
                // The column count comes from the first Tr only; a table with no rows or no cells
                // there is just logged.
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
                // A sizing failure is logged only and does not stop the export.
                LogHelper.WriteLog("导出Excel-设置自动列宽失败", ex);
            }
        }
        #endregion
    }
}
