/*
 * Builds SourceGrid quote grids from SourceGridTable models, imports the first sheet of an Excel
 * workbook into such a grid after checking it against the grid, and exports a table read from XML
 * to Excel through NPOI. The grid builders walk the model row by row and cell by cell, and
 * optional callbacks may replace each cell, then rework each row and finally the whole grid.
 * ImportExcelFormula stores the grid, host control, column index lists and table kind in
 * properties that the check and import helpers read, so it must run before them. Export trims the
 * table in VerifyTableInfo by sourceGridEnum, which only ImportExcelFormula assigns here, then
 * writes styled cells with WriteToExcel.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Comm.Library.Log;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.Util;
using System.Reflection;
using System.Drawing;
using WELRITEC.BidPriceLibrary.Model;
using System.Diagnostics;
using Comm.Library.XML;
using SourceGrid;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells;
using SourceGrid.Cells.Views;
using DevAge.ComponentModel.Validator;
using WELRITEC.PriceModels;
using WELRITEC.FormBase.Common;
using WELRITEC.FrmMessageBox;
using WELRITEC.BidPriceLibrary.Enums;
using WELRITEC.BaseHelper;
using WELRITEC.Res;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BaseLibrary;
using ICell = NPOI.SS.UserModel.ICell;
using HorizontalAlignment = NPOI.SS.UserModel.HorizontalAlignment;
using BorderStyle = NPOI.SS.UserModel.BorderStyle;

namespace WELRITEC.BidPriceLibrary.FileHelper
{
    /// <summary>
    /// 量化报价/总价表/排量清单格式化类
    /// </summary>
    public class ConductBiddingFormula : ConductBase
    {
        #region 属性

        /// <summary>
        /// 当前操作界面控件
        /// </summary>
        Control ShowControl { get; set; }
        /// <summary>
        /// 报价Grid
        /// </summary>
        Grid Grid { get; set; }
        /// <summary>
        /// 可见列
        /// </summary>
        List<int> VisibleColList { get; set; }
        /// <summary>
        /// 可编辑列
        /// </summary>
        List<int> EditColList { get; set; }
        /// <summary>
        /// 数字列
        /// </summary>
        public List<int> NumberColList { get; set; }
        /// <summary>
        /// 数量列Index
        /// </summary>
        int NumberColIndex { get; set; }

        /// <summary>
        /// 允许输入的文本框最大长度
        /// </summary>
        private int MaxLength
        {
            get
            {
                // Read from the system configuration on each access rather than kept, so a changed
                // setting takes effect on the next check; IsImportDataCheckSuccess rejects an
                // imported cell whose text is longer than this.
                return SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
            }
        }
        /// <summary>
        /// 当前表格类型
        /// </summary>
        SourceGridEnum sourceGridEnum { get; set; }
        /// <summary>
        /// 表格排列方式
        /// </summary>
        string tableType { get; set; }
        /// <summary>
        /// 附件列索引
        /// </summary>
        int attColIndex { get; set; }
        #endregion

        #region 公开方法

        /// <summary>
        /// 生成Grid(任务清单和投标控制价表使用)
        /// </summary>
        /// <param name="sourceGrid">sorceGrid</param>
        /// <param name="table">表格信息</param>
        /// <param name="afterCellDealFunc">对单个单元格进行后续操作,如果没有赋值，则使用默认方式，如果赋值成功，则按照传入内容处理</param>
        /// <param name="afterRowFunc">对行进行后续操作</param>
        /// <param name="afterGridDealFunc">对Grid进行后续操作</param>
        public override void CreateGrid(SourceGrid.Grid sourceGrid, SourceGridTable sourceGridTable, Func<Point, SourceGridTable, SourceGrid.Cells.Cell, SourceGrid.Cells.Cell> afterCellDealFunc, Func<SourceGridRow, SourceGridTable, Grid, Grid> afterRowFunc, Func<SourceGridTable, Grid, Grid> afterGridDealFunc)
        {
            // Builds cells only for columns the title row marks visible. A failure anywhere in the
            // build is logged and swallowed, so the caller can get a partly filled grid and no
            // exception.
            try
            {
                // A grid created here stays local to this call, since the parameter is passed by
                // value and nothing is returned.
                if (sourceGrid == null)
                {
                    sourceGrid = new Grid();
                }
                // Rows match the model; columns count the first model row's columns whose
                // IsVisible is empty or parses as true. Example: five columns with one IsVisible
                // of "false" give four grid columns. Convert.ToBoolean throws FormatException on
                // text other than true or false, which lands in the catch below.
                sourceGrid.Redim(sourceGridTable.SourceGridRows.Count, sourceGridTable.SourceGridRows[0].SourceGridColumns.FindAll(c => string.IsNullOrEmpty(c.IsVisible) || Convert.ToBoolean(c.IsVisible) == true || string.IsNullOrEmpty(c.IsVisible)).Count);
                // Sorting stays off because grid row i is tied to model row i through its Tag, and
                // the import code maps sheet rows onto grid rows by position.
                sourceGrid.EnableSort = false;
                if (sourceGridTable.SourceGridRows != null)
                {
                    // The whole model table is kept on the grid, so the source data can be reached
                    // from the grid itself.
                    sourceGrid.Tag = sourceGridTable;
                    for (int i = 0; i < sourceGridTable.SourceGridRows.Count; i++)
                    {
                        SourceGridRow row = sourceGridTable.SourceGridRows[i];
                        // GetSystemRowIndex reads this tag as a SourceGridRow and counts the row
                        // as a system row unless its BuildRowType is buildByOneselfRow.
                        sourceGrid.Rows[i].Tag = sourceGridTable.SourceGridRows[i];
                        if (row.SourceGridColumns != null)
                        {
                            bool isTitle = false;
                            // A title row becomes RowTitle, whose columns later rows read for
                            // visibility and alignment at the same index j. RowTitle is kept on
                            // the instance, so a table without a title row uses the one left by an
                            // earlier build.
                            if (row.IsTitle != null && Convert.ToBoolean(row.IsTitle) == true)
                            {
                                isTitle = true;
                                this.RowTitle = row;
                            }
                            // Default height for every row; the first row is raised to 35 below
                            // once its cells are built.
                            sourceGrid.Rows[i].Height = 30;
                            for (int j = 0; j < row.SourceGridColumns.Count; j++)
                            {

                                SourceGridCloumn col = row.SourceGridColumns[j];
                                // Columns hidden by the title row are skipped in title and data
                                // rows alike, leaving that grid slot unset. While RowTitle is null
                                // the test is false and no column is skipped.
                                if (RowTitle != null && !string.IsNullOrEmpty(RowTitle.SourceGridColumns[j].IsVisible) && Convert.ToBoolean(RowTitle.SourceGridColumns[j].IsVisible) == false)
                                    continue;
                                // Data cell alignment comes from the title row's column at the
                                // same index, and is empty when that column has no
                                // ContentAlignment.
                                string cellAlign = RowTitle.SourceGridColumns[j].ContentAlignment ?? String.Empty;
                                SourceGrid.Cells.Cell cell;
                                // Title rows become read-only ColumnHeader cells in the header
                                // colour; other rows become editable cells that open their editor
                                // on focus, single click or F2.
                                if (isTitle)
                                {
                                    cell = CreateCell<SourceGrid.Cells.ColumnHeader>(col.ContentValue, col.CellType, SourceGridConsts.HEADER_BACKCOLOR, string.Empty, EditableMode.None, null);
                                }
                                else
                                {
                                    cell = CreateCell<SourceGrid.Cells.Cell>(col.ContentValue, col.CellType, SourceGridConsts.EditCellColor, cellAlign, EditableMode.Focus | EditableMode.SingleClick | EditableMode.F2Key, null);

                                }
                                // A cell's Tag normally holds its column model; in the first grid
                                // row it is replaced just below by a GridHeaderAttribute.
                                cell.Tag = row.SourceGridColumns[j];
                                if (i == 0)
                                {
                                    // Each missing header setting gets a default. The defaults
                                    // differ in spelling: IsNeedFill and IsMust use bool.ToString
                                    // results, "True" and "False", while IsVisible and
                                    // IsCumulative use lowercase "true" and "false".
                                    cell.Tag = new GridHeaderAttribute()
                                    {
                                        IsNeedFill = col.IsNeedFill ?? true.ToString(),
                                        Type = col.Type ?? "string",
                                        IsMust = col.IsMust ?? false.ToString(),
                                        ColType = col.ColType ?? "normal",
                                        ColHeaderAlignment = col.ColHeaderAlignment ?? "alignmentCenter",
                                        ContentAlignment = col.ContentAlignment ?? "alignmentCenter",
                                        IsVisible = col.IsVisible ?? "true",
                                        IsCumulative = col.IsCumulative ?? "false",
                                        CanEval = col.CanEval ?? "0",
                                        BaseFormula = col.BaseFormula ?? "0",
                                        FormulaExpress = col.FormulaExpress ?? "",
                                        SelectJson = col.SelectJson ?? "",
                                    };
                                }
                                // The cell is placed before the width step because Column and View
                                // are reached through the cell once it sits in the grid.
                                sourceGrid[i, j] = cell;
                                if (i == 0)
                                {
                                    // Width is a percentage of the grid's current pixel width,
                                    // truncated to an int. Example: "12.5%" on an 800 pixel grid
                                    // gives 100. If the grid's Width is 0 here, every column gets
                                    // width 0; a null Width throws and ends the build in the
                                    // catch.
                                    double w = Convert.ToDouble(col.Width.Replace("%", ""));
                                    sourceGrid[i, j].Column.Width = (int)(sourceGrid.Width * (w / 100));
                                    // The first row gets height 35 and the header font and colour;
                                    // this runs once per header column but sets the same values
                                    // each time.
                                    sourceGrid.Rows[i].Height = 35;
                                    sourceGrid[i, j].View.Font = TableStyles.TABLE_HEADER_FONT;
                                    sourceGrid[i, j].View.ForeColor = TableStyles.TABLE_HEADER_FROCECOLOR;
                                }
                                if (afterCellDealFunc != null)
                                {
                                    // The callback's return value replaces the cell in the grid.
                                    // The CellType set next goes on that returned cell.
                                    cell = afterCellDealFunc(new Point(i, j), sourceGridTable, cell);
                                    sourceGrid[i, j] = cell;
                                }
                                // The trimmed value matters because IsImportDataSuccess compares a
                                // header cell's CellType with "combobox" exactly.
                                cell.CellType = col.CellType.Trim();
                            }
                            // Runs once per model row after all its cells, and only for rows that
                            // have columns; the grid it returns replaces the local one for the
                            // following rows.
                            if (afterRowFunc != null)
                            {
                                sourceGrid = afterRowFunc(row, sourceGridTable, sourceGrid);
                            }

                        }

                    }
                    // Runs after every row is built; the grid it returns again only replaces the
                    // local reference.
                    if (afterGridDealFunc != null)
                    {
                        sourceGrid = afterGridDealFunc(sourceGridTable, sourceGrid);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, without the stack trace.
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 生成SourceGrid(所有表格都通用)
        /// </summary>
        /// <param name="sourceGrid">sorceGrid</param>
        /// <param name="table">表格信息</param>
        /// <param name="afterCellDealFunc">对单个单元格进行后续操作,如果没有赋值，则使用默认方式，如果赋值成功，则按照传入内容处理</param>
        /// <param name="afterRowFunc">对行进行后续操作</param>
        /// <param name="afterGridDealFunc">对Grid进行后续操作</param>
        public override void CreateSummationGrid(SourceGrid.Grid sourceGrid, SourceGridTable sourceGridTable, Func<Point, SourceGridTable, SourceGrid.Cells.Cell, SourceGrid.Cells.Cell> afterCellDealFunc, Func<SourceGridRow, SourceGridTable, Grid, Grid> afterRowFunc, Func<SourceGridTable, Grid, Grid> afterGridDealFunc)
        {
            // Unlike CreateGrid, this builder sizes the grid from the table's RowCount and
            // ColumnCount, shows every column, decides header cells per column from IsTitle, and
            // records a row type on each cell.
            try
            {
                if (sourceGrid == null)
                {
                    sourceGrid = new Grid();
                }
                // RowCount and ColumnCount come from the table object, not from its row list, so
                // they must be at least the number of model rows and the longest row's column
                // count, since cells are placed by those indexes.
                sourceGrid.Redim(sourceGridTable.RowCount, sourceGridTable.ColumnCount);
                sourceGrid.EnableSort = false;
                if (sourceGridTable.SourceGridRows != null)
                {
                    sourceGrid.Tag = sourceGridTable;
                    for (int i = 0; i < sourceGridTable.SourceGridRows.Count; i++)
                    {
                        SourceGridRow row = sourceGridTable.SourceGridRows[i];
                        // An empty BuildRowType is written back into the model as SystemRow.
                        // GetSystemRowIndex counts any value other than buildByOneselfRow as a
                        // system row, so such rows stay in the import mapping.
                        if (string.IsNullOrEmpty(row.BuildRowType))
                        {
                            row.BuildRowType = "SystemRow";
                        }
                        sourceGrid.Rows[i].Tag = sourceGridTable.SourceGridRows[i];//行表头记录
                        // Every row here is 40 high, the header row included.
                        sourceGrid.Rows[i].Height = 40;
                        if (row.SourceGridColumns != null)
                        {
                            for (int j = 0; j < row.SourceGridColumns.Count; j++)
                            {
                                SourceGrid.Cells.Cell cell;
                                SourceGridCloumn col = row.SourceGridColumns[j];
                                // Each column decides on its own whether it is a header cell, so
                                // one row can mix header and data cells.
                                bool isTitle = col.IsTitle != null && Convert.ToBoolean(col.IsTitle) == true;

                                if (isTitle)
                                {
                                    // Header cells are centred and data cells left aligned,
                                    // whatever the model's ContentAlignment says.
                                    cell = CreateCell<SourceGrid.Cells.ColumnHeader>(col.ContentValue, col.CellType, SourceGridConsts.HEADER_BACKCOLOR, "alignmentmiddle", EditableMode.None, null);
                                }
                                else
                                {
                                    cell = CreateCell<SourceGrid.Cells.Cell>(col.ContentValue, col.CellType, SourceGridConsts.EditCellColor, "alignmentleft", EditableMode.Focus | EditableMode.SingleClick | EditableMode.F2Key, null);

                                }
                                // The Tag starts as the column model and is replaced by ColTag
                                // when the model has one, so readers of the Tag can get either
                                // type.
                                cell.Tag = col;
                                sourceGrid[i, j] = cell;
                                //列标识记录
                                if (sourceGrid[i, j] != null && col.ColTag != null)
                                {
                                    sourceGrid[i, j].Tag = col.ColTag;
                                }

                                // Column widths come from the first model row only; later rows
                                // share the same columns.
                                if (i == 0 && sourceGrid[i, j] != null)
                                {
                                    double w = Convert.ToDouble(col.Width.Replace("%", ""));
                                    sourceGrid[i, j].Column.Width = (int)(sourceGrid.Width * (w / 100));
                                    sourceGrid.Rows[i].Height = 40;
                                    sourceGrid[i, j].View.Font = TableStyles.TABLE_HEADER_FONT;
                                    sourceGrid[i, j].View.ForeColor = TableStyles.TABLE_HEADER_FROCECOLOR;
                                }
                                // The row's own RowType wins; without one, grid row 0 is marked
                                // header and every other row data. Example: a model row at index 3
                                // with no RowType gets "data", even if its columns are titles.
                                string rowType = row.RowType ?? string.Empty;
                                if (string.IsNullOrEmpty(rowType))
                                {
                                    if (i == 0)
                                    {
                                        cell.RowType = "header";
                                    }
                                    else
                                    {
                                        cell.RowType = "data";
                                    }
                                }
                                else
                                {
                                    cell.RowType = rowType;
                                }
                                // CellType is set before the callback here, so the callback can
                                // read it, whereas the other builders set it afterwards on the
                                // returned cell. Without a callback the cell built above is stored
                                // again unchanged.
                                cell.CellType = col.CellType;
                                if (afterCellDealFunc != null)
                                {
                                    cell = afterCellDealFunc(new Point(i, j), sourceGridTable, cell);
                                }
                                sourceGrid[i, j] = cell;

                            }
                            // Row and grid callbacks work as in CreateGrid: each returned grid
                            // only replaces the local reference.
                            if (afterRowFunc != null)
                            {
                                sourceGrid = afterRowFunc(row, sourceGridTable, sourceGrid);
                            }
                        }
                    }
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
        /// 生成撑满的SourceGrid(所有表格都通用)
        /// </summary>
        /// <param name="sourceGrid">sorceGrid</param>
        /// <param name="table">表格信息</param>
        /// <param name="afterCellDealFunc">对单个单元格进行后续操作,如果没有赋值，则使用默认方式，如果赋值成功，则按照传入内容处理</param>
        /// <param name="afterRowFunc">对行进行后续操作</param>
        /// <param name="afterGridDealFunc">对Grid进行后续操作</param>
        public override void CreateAutosizeGrid(SourceGrid.Grid sourceGrid, SourceGridTable sourceGridTable, Func<Point, SourceGridTable, SourceGrid.Cells.Cell, SourceGrid.Cells.Cell> afterCellDealFunc, Func<SourceGridRow, SourceGridTable, Grid, Grid> afterRowFunc, Func<SourceGridTable, Grid, Grid> afterGridDealFunc)
        {
            // Builds like CreateGrid but without the visibility filter, with the size taken from
            // RowCount and ColumnCount, and with header columns set to stretch.
            try
            {
                if (sourceGrid == null)
                {
                    sourceGrid = new Grid();
                }
                sourceGrid.Redim(sourceGridTable.RowCount, sourceGridTable.ColumnCount);
                sourceGrid.EnableSort = false;
                if (sourceGridTable.SourceGridRows != null)
                {
                    sourceGrid.Tag = sourceGridTable;
                    for (int i = 0; i < sourceGridTable.SourceGridRows.Count; i++)
                    {
                        SourceGridRow row = sourceGridTable.SourceGridRows[i];
                        sourceGrid.Rows[i].Tag = sourceGridTable.SourceGridRows[i];
                        if (row.SourceGridColumns != null)
                        {
                            bool isTitle = false;
                            if (row.IsTitle != null && Convert.ToBoolean(row.IsTitle) == true)
                            {
                                isTitle = true;
                                // A title row here also becomes RowTitle; data rows take their
                                // alignment from it by column index.
                                this.RowTitle = row;
                            }
                            sourceGrid.Rows[i].Height = 30;
                            for (int j = 0; j < row.SourceGridColumns.Count; j++)
                            {
                                SourceGridCloumn col = row.SourceGridColumns[j];
                                string cellAlign = RowTitle.SourceGridColumns[j].ContentAlignment ?? string.Empty;
                                SourceGrid.Cells.Cell cell;
                                if (isTitle)
                                {
                                    // Title cells here use the edit cell colour instead of the
                                    // header colour used by CreateGrid.
                                    cell = CreateCell<SourceGrid.Cells.ColumnHeader>(col.ContentValue, col.CellType, SourceGridConsts.EditCellColor, string.Empty, EditableMode.None, null);
                                }
                                else
                                {
                                    cell = CreateCell<SourceGrid.Cells.Cell>(col.ContentValue, col.CellType, SourceGridConsts.EditCellColor, cellAlign, EditableMode.Focus | EditableMode.SingleClick | EditableMode.F2Key, null);

                                }
                                cell.Tag = row.SourceGridColumns[j];
                                sourceGrid[i, j] = cell;
                                if (i == 0)
                                {
                                    // The header Tag here carries only the fill, type, required,
                                    // column type and alignment settings, without the visibility,
                                    // cumulative, formula and selection entries set by CreateGrid.
                                    sourceGrid[i, j].Tag = new GridHeaderAttribute()
                                    {
                                        IsNeedFill = col.IsNeedFill ?? true.ToString(),
                                        Type = col.Type ?? "string",
                                        IsMust = col.IsMust ?? false.ToString(),
                                        ColType = col.ColType ?? "normal",
                                        ColHeaderAlignment = col.ColHeaderAlignment ?? "alignmentCenter",
                                        ContentAlignment = col.ContentAlignment ?? "alignmentCenter",
                                    };
                                    double w = Convert.ToDouble(col.Width.Replace("%", ""));
                                    sourceGrid[i, j].Column.Width = (int)(sourceGrid.Width * (w / 100));
                                    // The percentage width can never drop below 30 pixels, and
                                    // EnableStretch lets SourceGrid widen the column when columns
                                    // are stretched to fit the grid.
                                    sourceGrid[i, j].Column.MinimalWidth = 30;
                                    sourceGrid.Rows[i].Height = 35;
                                    sourceGrid[i, j].View.Font = TableStyles.TABLE_HEADER_FONT;
                                    sourceGrid[i, j].View.ForeColor = TableStyles.TABLE_HEADER_FROCECOLOR;
                                    sourceGrid[i, j].Column.AutoSizeMode = SourceGrid.AutoSizeMode.EnableStretch;
                                }
                                if (afterCellDealFunc != null)
                                {
                                    // The callback result is stored back into the grid here.
                                    cell = afterCellDealFunc(new Point(i, j), sourceGridTable, cell);
                                    sourceGrid[i, j] = cell;
                                }
                                // CellType is stored as given, not trimmed as in CreateGrid.
                                cell.CellType = col.CellType;
                            }
                            if (afterRowFunc != null)
                            {
                                sourceGrid = afterRowFunc(row, sourceGridTable, sourceGrid);
                            }

                        }
                    }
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
        /// 获取列的最小宽度
        /// </summary>
        /// <param name="sourceGridTable">原始Grid参数</param>
        /// <returns></returns>
        List<int> GetCellColumnMinWidth(Grid grid, List<SourceGridCloumn> sourceGridTable)
        {
            // Converts percentage widths to pixels and scales all of them up together when the
            // narrowest would be under 30 pixels. Example: on a 400 pixel grid with 5%, 20% and
            // 75%, the narrowest is 20 pixels, so scale is 1.5 and the widths become 30, 120 and
            // 450, which can add up to more than the grid. A narrowest width of 0 pixels leaves
            // the scale at 1; an empty column list makes Min throw.
            List<int> widthList = new List<int>();
            //操作宽度列表
            List<double> operateWidth = sourceGridTable.Select(c => Convert.ToDouble(c.Width.Replace("%", ""))).ToList();
            double scale = 1;
            int kk = (int)(grid.Width * operateWidth.Min() / 100);
            if (kk > 0 && kk < 30)
            {
                scale = 30d / kk;
            }
            operateWidth.ForEach(c => widthList.Add((int)(grid.Width * c * scale / 100)));
            return widthList;
        }

        /// <summary>
        /// 批量导入（报价员）
        /// </summary>
        /// <param name="gridPrice">报价grid</param>
        /// <param name="control">弹窗的子控件</param>
        /// <param name="itemEnum">初始化表格时使用到的Enum</param>
        /// <param name="visibleColList">可见列的index集合</param>
        /// <param name="editColList">可编辑列的index集合</param>
        /// <param name="numberColList">数值列的index集合</param>
        /// <param name="afterCellDealFunc">自定义的方法</param>
        /// <returns>
        /// 返回布尔值，true表示导入成功，false表示导入失败
        /// </returns>
        public override bool ImportExcelFormula(Grid gridPrice, Control control, SourceGridEnum itemEnum, int numberColIndex, List<int> visibleColList, List<int> editColList, List<int> numberColList, Func<int, int, SourceGrid.Cells.Cell, SourceGrid.Cells.Cell> afterCellDealFunc = null, bool isForbidAddNewRow = false, Func<Dictionary<object, object>, string, bool> importCheck = null, List<int> formulaIndexColList = null)
        {
            try
            {
                // These properties carry the call's inputs to IsImportDataCheckSuccess,
                // IsImportDataSuccess and GetSystemRowIndex and stay set after the call;
                // NumberColIndex is the grid index of the quantity column, or -1 for none.
                ShowControl = control;
                Grid = gridPrice;
                VisibleColList = visibleColList;
                EditColList = editColList;
                NumberColList = numberColList;
                NumberColIndex = numberColIndex;
                sourceGridEnum = itemEnum;

                // Cancelling the file choice returns false before anything is read or asked.
                OpenFileDialog ofd = FileOperateHelper.GetOpenFileSelectDialog("导入文件", "*.xlsx;*.xls");
                if (ofd == null || string.IsNullOrEmpty(ofd.FileName))
                {
                    return false;
                }
                // The overwrite question comes before the file is opened, so declining leaves the
                // grid as it was.
                if (!IsContinueWithData(gridPrice))
                {
                    return false;
                }
                bool result = false;
                // This File.Open overload opens without sharing, so a workbook still open in
                // another program fails here with IOException, which the outer catch reports as a
                // file in use. The stream stays open through parsing and import and is closed when
                // the using block ends.
                using (FileStream fs = System.IO.File.Open(ofd.FileName, FileMode.Open, FileAccess.Read))
                {
                    // ShowProcess returns the callback's bool; errors inside the parse are caught
                    // in the callback and shown through ShowControl, so only false comes back.
                    result = LoadHelper.ShowProcess<bool>((process) =>
                    {
                        try
                        {
                            process.Message = "正在解析导入数据...";
                            // WorkbookFactory detects the format from the stream content, so both
                            // .xls and .xlsx load the same way; only the first sheet is read.
                            IWorkbook importWookbook = WorkbookFactory.Create(fs);
                            ISheet importSheet = importWookbook.GetSheetAt(0);

                            // System rows are taken from the grid as it stands before import;
                            // sheet data rows are matched against these positions.
                            List<int> systemRowList = GetSystemRowIndex();
                            int headerRowIndex = 0;
                            // Validation must pass before any grid change. It also yields the
                            // zero-based sheet row of the header, which the import uses to turn
                            // sheet row numbers into grid rows.
                            if (!IsImportDataCheckSuccess(importSheet, systemRowList, out headerRowIndex, isForbidAddNewRow, importCheck))
                                return false;
                            if (!IsImportDataSuccess(importSheet, headerRowIndex, afterCellDealFunc, formulaIndexColList))
                                return false;
                            return true;
                        }
                        catch (Exception ex)
                        {
                            // The type test is exact, so subclasses of IOException such as
                            // FileNotFoundException get the general message instead.
                            if (ex.GetType() == typeof(IOException))
                            {
                                BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessageBox.FrmMessage.ShowModal("要导入的文件已经在外部打开，请关闭后再导入！")));
                            }
                            else
                            {
                                BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessageBox.FrmMessage.ShowModal("导入文件异常：" + ex.Message)));
                                LogHelper.WriteLog(ex.Message);
                            }
                            return false;
                        }
                    });
                }
                // The count shown is the grid's row count after import less one header row.
                if (result)
                {
                    BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessageBox.FrmMessage.ShowModal(string.Format("已成功导入{0}条数据", Grid.RowsCount-1))));
                }
                return result;
            }
            catch (Exception ex)
            {
                // Reached for errors outside the progress callback, such as opening the file;
                // IOException again gets the file-in-use message.
                if (ex.GetType() == typeof(IOException))
                {
                    BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessageBox.FrmMessage.ShowModal("要导入的文件已经在外部打开，请关闭后再导入！")));
                }
                else
                {
                    LogHelper.WriteLog("导入Excel异常：" + ex.Message);
                    BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessageBox.FrmMessage.ShowModal("导入Excel异常：" + ex.Message)));
                }
                return false;
            }
        }



        /// <summary>
        /// 导出为Excel
        /// </summary>
        public override bool ExportExcel(Control control, SourceGridEnum itemEnum, string exportXmlPath, string exportFileName, List<int> notVisibleColList, string tableType = "01", int attColIndex = -1
            , List<int> notEditColList = null, string folderPath = null, string orgName = "")
        {
            // Stores the host control and the values VerifyTableInfo reads, then uses the
            // dialog-based export when folderPath is empty and the direct one otherwise. The table
            // kind is not a parameter: VerifyTableInfo reads sourceGridEnum as last set by
            // ImportExcelFormula on this instance, or its default value.
            try
            {
                ShowControl = control;
                this.tableType = tableType;
                this.attColIndex = attColIndex;
                bool exported = false;
                if (string.IsNullOrEmpty(folderPath))
                {
                    exported = ExportToExcel(exportXmlPath, exportFileName, notVisibleColList, notEditColList, orgName);
                }
                else
                {
                    exported = ExportToExcel(exportXmlPath, exportFileName, notVisibleColList, notEditColList, folderPath, orgName);
                }
                return exported;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and returned as false, without a message box from this
                // method.
                LogHelper.WriteLog("导入Excel异常：" + ex.Message);
                return false;
            }
        }
        #endregion

        #region 私有方法

        /// <summary>
        /// 导入时，检查是否要覆盖现有数据
        /// </summary>
        /// <returns></returns>
        bool IsContinueWithData(Grid gridMulPrice)
        {
            // Looks for any non-empty value in rows below the header; the first one found triggers
            // the Yes/No overwrite question, whose answer is returned. A grid with only a header
            // row, or with only empty cells, returns true without asking.
            if (gridMulPrice.RowsCount> 1)
            {
                for (int i = 1; i < gridMulPrice.Rows.Count; i++)
                {
                    for (int j = 0; j < gridMulPrice.Columns.Count; j++)
                    {
                        if (gridMulPrice[i, j].Value == null || gridMulPrice[i, j].Value.ToString() == "") continue;
                        return FrmMessage.Show("导入数据会覆盖现有数据，是否继续？", FrmMessageType.YesNo) == DialogResult.Yes;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 获取系统表格行索引值
        /// </summary>
        /// <returns></returns>
        List<int> GetSystemRowIndex()
        {
            // Collects grid rows from 1 onward that count as system rows: rows without a Tag, rows
            // whose string Tag is not buildByOneselfRow, and rows whose SourceGridRow Tag has any
            // other BuildRowType. A Tag of another type leaves the row out. Example: rows 1 to 4
            // with only row 3 tagged buildByOneselfRow give [1, 2, 4], and the k-th sheet data row
            // after the header is checked against grid row list[k-1].
            List<int> systemRowList = new List<int>();
            for (int i = 1; i < Grid.Rows.Count; i++)
            {
                if (Grid.Rows[i].Tag != null)
                {
                    if (Grid.Rows[i].Tag is string)
                    {
                        var rowType = Grid.Rows[i].Tag as string;

                        if (rowType != "buildByOneselfRow")
                        {
                            systemRowList.Add(i);
                        }
                    }
                    else if (Grid.Rows[i].Tag is SourceGridRow)
                    {
                        var csRow = Grid.Rows[i].Tag as SourceGridRow;
                        if (csRow.BuildRowType == null || !csRow.BuildRowType.Equals("buildByOneselfRow"))
                        {
                            systemRowList.Add(i);
                        }
                    }
                }
                else
                {
                    systemRowList.Add(i);
                }
            }
            return systemRowList;
        }

        /// <summary>
        /// 1、检查表头与系统行是否一致
        /// 2、检查提供的每行是否是分部分项/技术标/商务标
        /// </summary>
        /// <param name="importSheet"></param>
        /// <returns>
        /// 行数超出系统数据行或者行数超出系统数据行返回false；
        /// 行数不超出且等于返回-1；
        /// 行数不超出且小于返回不等于系统数据行对应的行索引值，
        /// </returns>
        bool IsImportDataCheckSuccess(ISheet importSheet, List<int> systemRowList, out int startIndex, bool isForbidAddNewRow = false, Func<Dictionary<object, object>, string, bool> importCheck = null)
        {
            // Runs in a progress callback and returns false on the first problem after showing it
            // through ShowControl. It scans the sheet for the header row, checks header text and
            // row count there, then checks each following row column by column; startIndex stays 0
            // unless the whole check passes.
            int importHeaderRowNum = 0;
            startIndex = 0;


            var result = LoadHelper.ShowProcess<bool>((process) =>
            {
                bool isGetHeader = false;
                string msg = string.Empty;
                // The header row is recognised by its first cell matching the grid header text of
                // the first visible column, with CR and LF removed and ends trimmed; rows above it
                // are ignored.
                int first = this.VisibleColList.First();
                string p1 = Grid[0, first].Value.ToString().Trim().Replace("\r", "").Replace("\n", "");
                // This default stays if no header row is ever found, and the check after the loop
                // then shows it.
                msg = "未找到表头信息，请确认Excel文件数据是否有效";
                foreach (var item in importSheet)
                {
                    IRow row = (IRow)item;
                   
                    if (!isGetHeader)
                    {
                        if (row != null && row.GetCell(0) != null && p1 == row.GetCell(0)?.ToString().Trim().Replace("\r", "").Replace("\n", ""))
                        {
                           
                            // Once the header is found, its text and the total row count are
                            // checked right away, before any data row.
                            if (!IsHeadCheckSuccess(row, out msg))
                            {
                                BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessageBox.FrmMessage.ShowModal(msg)));
                                return false;
                            }
                            isGetHeader = true;
                            // RowNum is zero-based, so a header on the third sheet row gives 2.
                            importHeaderRowNum = row.RowNum;
                            msg = string.Empty;
                            // LastRowNum is the zero-based index of the last row, so LastRowNum
                            // minus the header index is the number of rows after the header.
                            // Example: header at 2 and LastRowNum 12 give 10 data rows.
                            if (!IsTotalRowCountCheckSuccess(systemRowList.Count, importSheet.LastRowNum, importHeaderRowNum, isForbidAddNewRow))
                                return false;
                        }
                    }
                    else
                    {
                        for (int i = 0; i < this.VisibleColList.Count; i++)
                        {
                            // The percentage uses integer division before the cast: row 7 of 30
                            // gives 700 / 30 = 23.
                            process.Percentage = (double)(row.RowNum * 100 / importSheet.LastRowNum);
                            process.Message = string.Format("共{0}行数据,正在校验第{1}行,请稍等...", importSheet.LastRowNum, row.RowNum);
                            // n = RowNum minus the header index is the data row's 1-based position
                            // and maps to grid row systemRowList[n - 1]. Example: header at 2 and
                            // sheet row 3 give n = 1, the first system row. Rows past the system
                            // row count skip these checks and only get the number and length
                            // checks below.
                            if (systemRowList.Count >= row.RowNum - importHeaderRowNum)
                            {
                                var visCol = this.VisibleColList[i];
                                // Non-editable columns must match the grid text exactly after
                                // trimming and removing CR and LF; the message reports n and the
                                // sheet column i + 1.
                                if (!this.EditColList.Contains(visCol))
                                {
                                    if (Grid[systemRowList[row.RowNum - importHeaderRowNum - 1], visCol].Value != null && Grid[systemRowList[row.RowNum - importHeaderRowNum - 1], visCol].Value.ToString().Trim().Replace("\r", "").Replace("\n", "") != row.GetCell(i)?.ToString().Trim().Replace("\r", "").Replace("\n", ""))
                                    {
                                        msg = string.Format(string.Format("导入第{0}行第{1}列中的数据与招标文件规定不符", row.RowNum - importHeaderRowNum, i + 1));
                                        BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessageBox.FrmMessage.ShowModal(msg)));
                                        return false;
                                    }
                                    else if (Grid[systemRowList[row.RowNum - importHeaderRowNum - 1], visCol].Value == null && row.GetCell(i) != null && !string.IsNullOrEmpty(row.GetCell(i)?.ToString().Trim()))
                                    {
                                        msg = string.Format(string.Format("导入第{0}行第{1}列中的数据与招标文件规定不符", row.RowNum - importHeaderRowNum, i + 1));
                                        BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessageBox.FrmMessage.ShowModal(msg)));
                                        return false;
                                    }
                                }
                                else
                                {
                                    //下拉框不允许用户手动录入（ 此处老报价不用保持一致，模板中设定的大小写保障了数据一致性，需要手动修改解析成员若不支持修改时提示请联系清单编制员）
                                    SourceGrid.Cells.Cell cell = (SourceGrid.Cells.Cell)Grid[systemRowList[row.RowNum - importHeaderRowNum - 1], visCol];
                                    // Editable combo box cells are checked only when the editor
                                    // control has a Tag; the trimmed sheet text must equal one of
                                    // the StandardValues exactly, case included. A missing sheet
                                    // cell gives null, which is not in the list, so it is rejected
                                    // too.
                                    if (cell != null && cell.Editor.GetType() == typeof(SourceGrid.Cells.Editors.ComboBox))
                                    {
                                        SourceGrid.Cells.Editors.ComboBox comboBox = (SourceGrid.Cells.Editors.ComboBox)cell.Editor;

                                        if (comboBox.Control.Tag != null)
                                        {
                                            string[] source = (string[])comboBox.StandardValues;
                                            if (source.Contains(row.GetCell(i)?.ToString().Trim()) == false)
                                            {
                                                string selectitem = string.Join(", ", source);

                                                msg = string.Format(string.Format("导入第{0}行第{1}列中的数据不符合要求（请确保Excel中此数据为文本格式），填写范围[", row.RowNum - importHeaderRowNum, i + 1) + selectitem + "]。");
                                                BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessageBox.FrmMessage.ShowModal(msg)));
                                                return false;
                                            }
                                        }
                                    }
                                    else if (cell != null && cell.Editor.GetType() == typeof(SourceGrid.Cells.Editors.DateTimePicker))
                                    {
                                        // An empty date cell is allowed; any other text must parse
                                        // with DateTime.TryParse under the current culture.
                                        if (row.GetCell(i) != null && !string.IsNullOrEmpty(row.GetCell(i)?.ToString().Trim()))
                                        {
                                            DateTime time;
                                            if (!DateTime.TryParse(row.GetCell(i)?.ToString().Trim(), out time))
                                            {
                                                msg = string.Format(string.Format("导入第{0}行第{1}列中的数据不是有效日期格式，请填写有效的日期，如：2022-11-03", row.RowNum - importHeaderRowNum, i + 1));
                                                BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessageBox.FrmMessage.ShowModal(msg)));
                                                return false;
                                            }
                                        }

                                    }
                                }
                            }
                            // Here i is the column's position in the Excel row, not a grid column
                            // index, and NumberColList is tested against the grid column it maps to.
                            ICell cellVal = row.GetCell(i);
                            // The number and length checks apply to every row after the header,
                            // including rows beyond the system rows.
                            if (cellVal != null)
                            {
                                string strVal = cellVal.ToString();
                                if (this.NumberColList != null && this.NumberColList.Contains(this.VisibleColList[i]))
                                {
                                    // Empty and formula cells in number columns are accepted as
                                    // they are, and the continue also skips the length check for
                                    // that column.
                                    if (string.IsNullOrEmpty(strVal.Trim().Replace("\r", "").Replace("\n", "")))
                                        continue;

                                    if (cellVal.CellType == NPOI.SS.UserModel.CellType.Formula)
                                        continue;

                                    double numVal;
                                    // double.TryParse uses the current culture. This message and
                                    // the two below report the sheet's zero-based RowNum rather
                                    // than the offset n used above.
                                    if (!double.TryParse(strVal, out numVal))
                                    {
                                        BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessageBox.FrmMessage.ShowModal(string.Format("导入数据的 第{0}行{1}列 只能输入数字，请修改后再导入", row.RowNum, i + 1))));
                                        return false;
                                    }

                                    // importCheck receives the raw text as newValue, the sheet row
                                    // as cellX and the sheet column position as cellY, plus a
                                    // command name. A false from CheckRateValue stops the import
                                    // with a not-above-100 message; CheckCurrentRowBidNum runs
                                    // only for the quantity column, and a false from it stops the
                                    // import with no message from this method.
                                    if (importCheck != null)
                                    {
                                        Dictionary<object, object> importParam = new Dictionary<object, object>();
                                        importParam.Add("newValue", strVal);
                                        importParam.Add("cellX", row.RowNum);
                                        importParam.Add("cellY", i);
                                        if (!importCheck(importParam, "CheckRateValue"))
                                        {
                                            BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessageBox.FrmMessage.ShowModal(string.Format("导入数据的 第{0}行{1}列 不能大于100，请修改后再导入", row.RowNum, i + 1))));
                                            return false;
                                        }

                                        if (NumberColIndex == this.VisibleColList[i] && !importCheck(importParam, "CheckCurrentRowBidNum"))
                                            return false;
                                    }
                                }
                                // Every present cell not skipped above is measured by its ToString
                                // text, numeric or not.
                                if (strVal.Length > this.MaxLength)
                                {
                                    BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessageBox.FrmMessage.ShowModal(string.Format("导入数据的 第{0}行{1}列 数据超过最大长度限制{2}个字符", row.RowNum, i + 1, this.MaxLength))));
                                    return false;
                                }

                            }
                        }
                    }
                }
                // Reached after the last row; msg is non-empty here only when no header row was
                // found.
                if (!string.IsNullOrEmpty(msg))
                {
                    BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessageBox.FrmMessage.ShowModal(msg)));

                    return false;
                }
                return true;

            });
            if (result)
            {
                startIndex = importHeaderRowNum;
            }
            return result;
        }

        /// <summary>
        /// 判断导入Excel表头和报价参数是否一致
        /// </summary>
        /// <param name="row">行数</param>
        /// <param name="msg"></param>
        /// <returns></returns>
        bool IsHeadCheckSuccess(IRow row, out string msg)
        {
            // row.Cells counts only cells that exist in the sheet row, and that count must equal
            // the number of visible grid columns. Each present cell at position i is compared with
            // the grid header of visible column i after trimming and removing CR and LF; missing
            // cells are not compared. Every mismatched grid header name is added to one message,
            // separated by 、.
            msg = string.Empty;
            bool result = true;
            if (this.VisibleColList.Count != row.Cells.Count)
            {
                msg = "导入Excel列数和招标文件表格列数不一致！" + Environment.NewLine;
                msg += "导入Excel列数：" + row.Cells.Count.ToString() + Environment.NewLine;
                msg += "招标文件表格列数：" + this.VisibleColList.Count.ToString();
                return false;
            }
            for (int i = 0; i < this.VisibleColList.Count; i++)
            {
                var visCol = this.VisibleColList[i];

                if (row.GetCell(i) != null)
                {
                    if (Grid[0, visCol].Value.ToString().Trim().Replace("\r", "").Replace("\n", "") != row.GetCell(i)?.ToString().Trim().Replace("\r", "").Replace("\n", ""))
                    {
                        result = false;
                        msg += string.IsNullOrEmpty(msg) ? "导入Excel中缺少列：" : "、";
                        msg += Grid[0, visCol].Value.ToString();
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 判断导入的总行数和报价参数一致
        /// </summary>
        /// <param name="importRowCount">导入的总行数</param>
        /// <param name="headerRowIndex">表头的行索引值</param>
        /// <returns></returns>
        bool IsTotalRowCountCheckSuccess(int sysRowNum, int totalRowNum, int headerRowIndex, bool isForbidAddNewRow = false)
        {
            // Compares the number of system rows with the rows after the header, totalRowNum minus
            // headerRowIndex. SINGLE_PRICE and BID_SAMPLE_TABLE reject fewer rows and reject more
            // only when isForbidAddNewRow is set; GOODS_PRICE needs an exact match;
            // BID_ATTACHED_TABLE and any other kind pass. Example: 5 system rows, header at 1 and
            // LastRowNum 5 give 4 data rows, which is too few.
            switch (this.sourceGridEnum)
            {
                case SourceGridEnum.SINGLE_PRICE://总价表
                    if (sysRowNum > totalRowNum - headerRowIndex)
                    {
                        BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessageBox.FrmMessage.ShowModal("导入的数据行数少于招标规定的行数")));
                        return false;
                    }
                    if (isForbidAddNewRow && sysRowNum < totalRowNum - headerRowIndex)
                    {
                        BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessageBox.FrmMessage.ShowModal("导入的数据行数多于招标规定的行数")));
                        return false;
                    }
                    break;
                case SourceGridEnum.GOODS_PRICE://物资数量价格表
                    if (sysRowNum > totalRowNum - headerRowIndex)
                    {
                        BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessageBox.FrmMessage.ShowModal("导入的数据行数少于招标规定的行数")));
                        return false;
                    }
                    if (sysRowNum < totalRowNum - headerRowIndex)
                    {
                        BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessageBox.FrmMessage.ShowModal("导入的数据行数多于招标规定的行数")));
                        return false;
                    }
                    break;
                case SourceGridEnum.BID_ATTACHED_TABLE://其他 投标附件表格,不检查数据
                    break;
                case SourceGridEnum.BID_SAMPLE_TABLE:
                    if (sysRowNum > totalRowNum - headerRowIndex)
                    {
                        BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessageBox.FrmMessage.ShowModal("导入的数据行数少于招标规定的行数")));
                        return false;
                    }
                    if (isForbidAddNewRow && sysRowNum < totalRowNum - headerRowIndex)
                    {
                        BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessageBox.FrmMessage.ShowModal("导入的数据行数多于招标规定的行数")));
                        return false;
                    }
                    break;
            }
            return true;
        }


        /// <summary>
        /// 导入Excel
        /// </summary>
        /// <param name="importSheet"></param>
        /// <param name="chechResule"></param>
        /// <returns></returns>
        bool IsImportDataSuccess(ISheet importSheet, int importHeaderRowNum, Func<int, int, SourceGrid.Cells.Cell, SourceGrid.Cells.Cell> afterCellDealFunc = null, List<int> formulaIndexColList = null)
        {
            // Works in two passes inside a progress callback: it first reshapes the existing data
            // rows, then writes each sheet row after the header to grid row RowNum minus the
            // header index, adding rows when the sheet is longer. Any exception is logged and
            // shown in full and returns false; rows already written stay in the grid.
            bool result = LoadHelper.ShowProcess<bool>((process) =>
            {
                bool copySuccess = false;
                try
                {
                    // Reshaping walks grid rows from the bottom up: rows beyond the sheet's data
                    // are removed and the rest have their visible cells cleared. Example with the
                    // header at sheet row 0: an 11-row grid and LastRowNum 6 remove grid rows 10
                    // to 7 and clear rows 6 to 1, leaving 7 rows.
                    if (importHeaderRowNum + 1 < Grid.RowsCount)
                    {
                      
                        for (int i = this.Grid.Rows.Count; i > importHeaderRowNum + 1;)
                        {

                            if (i > importSheet.LastRowNum - importHeaderRowNum + 1)
                            {

                                BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => {

                                    // Removal takes the last row, so each pass shortens the grid
                                    // by one row and the rows above keep their place and tags.
                                    this.Grid.Rows.Remove(i - 1);

                                }));
                            }
                            else
                            {
                                for (int j = 0; j < this.VisibleColList.Count; j++)
                                {
                                    // Kept rows only lose their visible column values; hidden
                                    // column values and the row Tag remain.
                                    BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => Grid[i - 1, this.VisibleColList[j]].Value = string.Empty));
                                }
                            }
                            i--;
                            
                        }

                    }



                    // The sheet enumerator starts again from the first row; rows up to and
                    // including the header are skipped.
                    System.Collections.IEnumerator rows = importSheet.GetEnumerator();

                    while (rows.MoveNext())
                    {
                        IRow row = (IRow)rows.Current;
                        if (row.RowNum <= importHeaderRowNum)
                        {
                            continue;
                        }

                        // When the target grid row does not exist yet, InserRow is called for that
                        // index with height 30 and the cell callback.
                        if ((row.RowNum - importHeaderRowNum) >= Grid.RowsCount)
                        {
                            BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => InserRow(this.Grid, row.RowNum - importHeaderRowNum, 30, afterCellDealFunc)));

                        }
                        //数据绑定
                        for (int i = 0; i < VisibleColList.Count; i++)
                        {
                            process.Percentage = (double)(row.RowNum * 100 / importSheet.LastRowNum);
                            process.Message = string.Format("共{0}行数据,正在导入第{1}行,请稍等...", importSheet.LastRowNum, row.RowNum + 1);
                            // formulaIndexColList holds sheet column positions, not grid indexes;
                            // those columns keep whatever the grid already has.
                            if (formulaIndexColList != null && formulaIndexColList.Contains(i))
                                continue;
                            // The quantity column is skipped here and filled in its own step
                            // below.
                            if (VisibleColList[i] != NumberColIndex)
                            {
                                //导入的时候使用InvokeRequired否则在部分环境会报错
                                BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() =>
                                {

                                    // Numeric columns take a formula cell's cached numeric result
                                    // and parse other text as decimal; a missing cell or text that
                                    // does not parse gives 0.
                                    if (NumberColList != null && this.NumberColList.Contains(this.VisibleColList[i]))//指定了需要处理的数字列
                                    {
                                        decimal d;
                                        d = 0;
                                        ICell cell = row.GetCell(i);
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
                                        Grid[row.RowNum - importHeaderRowNum, this.VisibleColList[i]].Value = d;
                                    }
                                    else
                                    {
                                        SourceGrid.Cells.ICell cell = Grid[row.RowNum - importHeaderRowNum, VisibleColList[i]];
                                        // Other columns take the sheet text, except cells with a
                                        // date editor, which get a parsed DateTime or an empty
                                        // string.
                                        if (cell.Editor.GetType() == typeof(SourceGrid.Cells.Editors.DateTimePicker))
                                        {
                                            if (row.GetCell(i) == null || string.IsNullOrEmpty(row.GetCell(i).ToString()))
                                            {
                                                Grid[row.RowNum - importHeaderRowNum, VisibleColList[i]].Value = "";

                                            }
                                            else
                                            {
                                                // DateTime.TryParse uses the current culture. Text
                                                // that is not a valid date is imported empty.
                                                DateTime importTime;
                                                Grid[row.RowNum - importHeaderRowNum, VisibleColList[i]].Value = DateTime.TryParse(row.GetCell(i).ToString(), out importTime) ? (object)importTime : "";

                                            }
                                        }
                                        else
                                        {
                                            Grid[row.RowNum - importHeaderRowNum, this.VisibleColList[i]].Value = row.GetCell(i) == null ? "" : row.GetCell(i).ToString();
                                        }

                                    }

                                    // When the header cell's CellType is combobox, the value just
                                    // written is replaced by the same text trimmed; for a numeric
                                    // column this turns the decimal into a string.
                                    SourceGrid.Cells.Cell colheaderCell = (SourceGrid.Cells.Cell)Grid[0, this.VisibleColList[i]];//表头标记
                                    if (colheaderCell != null)
                                    {
                                        if (colheaderCell.CellType == "combobox")
                                        {
                                            Grid[row.RowNum - importHeaderRowNum, this.VisibleColList[i]].Value = row.GetCell(i) == null ? "" : row.GetCell(i).ToString().Trim();
                                        }
                                    }
                                }));
                            }
                        }

                        //数量列数据设置
                        if (NumberColIndex != -1)
                        {
                            BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() =>
                            {
                                // The quantity column is read from the sheet column at its
                                // position in VisibleColList; when it is not visible or the cell
                                // is missing it gets 0, and text that does not parse as decimal
                                // also gives 0.
                                int numberExcelCol = VisibleColList.IndexOf(NumberColIndex);
                                ICell numberCell = numberExcelCol < 0 ? null : row.GetCell(numberExcelCol);
                                if (numberCell == null)
                                {
                                    Grid[row.RowNum - importHeaderRowNum, NumberColIndex].Value = 0;
                                }
                                else if (numberCell.CellType == CellType.Formula)
                                {
                                    Grid[row.RowNum - importHeaderRowNum, NumberColIndex].Value = (decimal)numberCell.NumericCellValue;
                                }
                                else
                                {
                                    decimal d;
                                    decimal.TryParse(numberCell.ToString(), out d);
                                    Grid[row.RowNum - importHeaderRowNum, NumberColIndex].Value = d;
                                }
                            }));
                        }

                    }

                    // Set only after every sheet row has been written.
                    copySuccess = true;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("Excel导入异常：" + ex.ToString());
                    BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessageBox.FrmMessage.ShowModal("Excel导入异常：" + ex.ToString())));
                    copySuccess = false;
                }
                return copySuccess;
            });
            return result;
        }


        /// <summary>
        /// 根据实际数据类型转换
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="obj"></param>
        private void SetCellValue(ICell cell, object obj)
        {
            // Picks the NPOI setter by the value's exact runtime type: int is widened to double,
            // and a type not listed, such as decimal or float, goes through the last branch and
            // lands in the sheet as text rather than a number.
            if (obj.GetType() == typeof(int))
                cell.SetCellValue((double)(int)obj);
            else if (obj.GetType() == typeof(double))
                cell.SetCellValue((double)obj);
            else if (obj.GetType() == typeof(IRichTextString))
                cell.SetCellValue((IRichTextString)obj);
            else if (obj.GetType() == typeof(string))
                cell.SetCellValue(obj.ToString());
            else if (obj.GetType() == typeof(DateTime))
                cell.SetCellValue((DateTime)obj);
            else if (obj.GetType() == typeof(Boolean))
                cell.SetCellValue((Boolean)obj);
            else
                cell.SetCellValue(obj.ToString());
        }

        /// <summary>
        /// 导出Excel
        /// </summary>

        /// <returns></returns>
        bool ExportToExcel(string xmlFilePath, string fileDefaultName, List<int> notVisibleColList, List<int> notEditColList, string orgName)
        {
            // Asks for a target file, then parses the XML and writes the workbook under a progress
            // display; returns false when the XML file is missing, the dialog is cancelled, the
            // XML does not deserialize or writing fails.
            if (!System.IO.File.Exists(xmlFilePath))
            {
                FrmMessage.ShowModal("报价文件不存在,无法导出模板！");
                return false;
            }

            SaveFileDialog saveFile = new SaveFileDialog();
            saveFile.Title = "请选择要导出的文件路径";
            // Slashes in the suggested name become hyphens and a template suffix is added.
            // Example: "A/B" is offered as "A-B" followed by that suffix.
            saveFile.FileName = fileDefaultName.Replace("\\", "-").Replace("/", "-") + "模板";
            saveFile.Filter = "Excel文件（*.xlsx）|*.xlsx";
            if (saveFile.ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            bool isSuccess = LoadHelper.ShowProcess<bool>((Process) =>
            {
                Process.Message = "正在解析文件...";
                // The XML root element is expected to be table; a null result means the file could
                // not be read as a Table.
                Table Table = XmlSerializerHelper.DeserializerFromFile<Table>(xmlFilePath, "table");
                if (Table == null)
                {
                    FrmMessage.ShowModal("报价模板数据有误,无法导出模板！");
                    return false;
                }
                return CreateExcel(Table, saveFile.FileName, notVisibleColList, notEditColList, orgName);
            });
            if (isSuccess)
            {
                // On success the user is asked whether to open the file, and Process.Start is
                // given the saved path.
                BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() =>
                {
                    if (FrmMessage.Show("导出excel文件成功,是否现在打开文件？", FrmMessageType.YesNo) == DialogResult.Yes)
                    {
                        System.Diagnostics.Process.Start(saveFile.FileName);
                    }
                }));
                return true;
            }
            else
            {
                BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal("导出excel文件失败。")));
                return false;
            }
        }

        /// <summary>
        /// Works like the dialog version but writes straight into folderPath and does not offer to
        /// open the file; an existing file of that name is replaced by WriteToExcel.
        /// </summary>
        bool ExportToExcel(string xmlFilePath, string fileDefaultName, List<int> notVisibleColList, List<int> notEditColList, string folderPath, string orgName)
        {
            if (!System.IO.File.Exists(xmlFilePath))
            {
                FrmMessage.ShowModal("模板文件不存在,无法导出模板！");
                return false;
            }

            // The same slash-to-hyphen rule and template suffix apply, with a fixed .xlsx
            // extension.
            string filePath = Path.Combine(folderPath, fileDefaultName.Replace("\\", "-").Replace("/", "-") + "模板.xlsx");
            bool isSuccess = LoadHelper.ShowProcess<bool>((Process) =>
            {
                Process.Message = "正在解析文件...";
                Table Table = XmlSerializerHelper.DeserializerFromFile<Table>(xmlFilePath, "table");
                if (Table == null)
                {
                    FrmMessage.ShowModal("模板数据有误,无法导出模板！");
                    return false;
                }
                return CreateExcel(Table, filePath, notVisibleColList, notEditColList, orgName);
            });
            if (isSuccess)
            {
                return true;
            }
            else
            {
                BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal("导出excel文件失败。")));
                return false;
            }
        }

        /// <summary>
        /// 创建Excel文件
        /// </summary>
        /// <param name="Table"></param>
        /// <param name="filePath"></param>

        /// <returns></returns>
        bool CreateExcel(Table Table, string filePath, List<int> notVisibleColList, List<int> notEditColList, string orgName)
        {
            try
            {
                // VerifyTableInfo changes the Table in place, so every column index used later,
                // notEditColList included, refers to positions after hidden columns are removed.
                VerifyTableInfo(Table, notVisibleColList);
                IWorkbook workbook;
                string fileExt = Path.GetExtension(filePath);
                // The extension test is case-sensitive: ".xls" gives the older binary format, and
                // anything else, ".XLS" included, gives .xlsx.
                if (fileExt.Equals(".xls"))
                {
                    workbook = new HSSFWorkbook();
                }
                else
                {
                    workbook = new XSSFWorkbook();
                }
                // orgName becomes the workbook's author: SummaryInformation for .xls, the core
                // properties' Creator for .xlsx.
                HSSFWorkbook hssfwk = workbook as HSSFWorkbook;
                if (hssfwk != null)
                {
                    var si = NPOI.HPSF.PropertySetFactory.CreateSummaryInformation();
                    si.Author = orgName;//此处进行强制赋值
                    //Excel 的元数据保存在  DocumentSummaryInformation和SummaryInformation实例中。所以需要取得ExcelWorkbook（HSSFWorkbook）的DocumentSummaryInformation属性，然后赋值
                    hssfwk.SummaryInformation = si;
                }
                else
                {
                    XSSFWorkbook xssfwk = workbook as XSSFWorkbook;
                    if (xssfwk != null)
                    {
                        var pronties = xssfwk.GetProperties();
                        pronties.CoreProperties.Creator = orgName;
                    }
                }

                ISheet sheet = workbook.CreateSheet("Sheet0");
                // NPOI column widths are in 1/256 of a character, so these set the first four
                // columns to 10, 10, 20 and 10 characters; AutoSizeColumnNpoi later resizes the
                // columns that hold data.
                int[] columnWidth = new int[]
                {
                    10, 10, 20, 10
                };
                for (int n = 0; n < columnWidth.Length; n++)
                {
                    sheet.SetColumnWidth(n, 256 * columnWidth[n]);
                }
                //表头样式
                ICellStyle headStyle = workbook.CreateCellStyle();
                // The header style is bold, centred both ways, thin-bordered and wrapped;
                // WriteToExcel uses it for the first table row.
                headStyle.Alignment = HorizontalAlignment.Center;
                headStyle.VerticalAlignment = VerticalAlignment.Center;
                headStyle.BorderBottom = BorderStyle.Thin;
                headStyle.BorderLeft = BorderStyle.Thin;
                headStyle.BorderRight = BorderStyle.Thin;
                headStyle.BorderTop = BorderStyle.Thin;
                headStyle.WrapText = true;
                IFont fontHeader = workbook.CreateFont();
                fontHeader.FontName = "微软雅黑";
                fontHeader.Color = HSSFColor.Black.Index;
                fontHeader.Boldweight = (short)FontBoldWeight.Bold;
                headStyle.SetFont(fontHeader);

                //数据单元格样式
                ICellStyle cellStyle = workbook.CreateCellStyle();
                // The plain data style matches the header style except for normal font weight.
                IFont cellFont = workbook.CreateFont();
                cellFont.FontName = "微软雅黑";
                cellFont.Color = HSSFColor.Black.Index;
                cellFont.Boldweight = (short)FontBoldWeight.Normal;
                cellStyle.SetFont(cellFont);
                cellStyle.BorderBottom = BorderStyle.Thin;
                cellStyle.BorderLeft = BorderStyle.Thin;
                cellStyle.BorderRight = BorderStyle.Thin;
                cellStyle.BorderTop = BorderStyle.Thin;
                cellStyle.WrapText = true;
                cellStyle.Alignment = HorizontalAlignment.Center;
                cellStyle.VerticalAlignment = VerticalAlignment.Center;
                //数字类型单元格样式
                ICellStyle numCellStyle = workbook.CreateCellStyle();
                IFont numCellFont = workbook.CreateFont();
                numCellFont.FontName = "微软雅黑";
                numCellFont.Color = HSSFColor.Black.Index;
                numCellFont.Boldweight = (short)FontBoldWeight.Normal;
                numCellStyle.SetFont(numCellFont);
                numCellStyle.BorderBottom = BorderStyle.Thin;
                numCellStyle.BorderLeft = BorderStyle.Thin;
                numCellStyle.BorderRight = BorderStyle.Thin;
                numCellStyle.BorderTop = BorderStyle.Thin;
                numCellStyle.WrapText = true;
                numCellStyle.Alignment = HorizontalAlignment.Center;
                numCellStyle.VerticalAlignment = VerticalAlignment.Center;
                // This style adds a solid 25 percent grey fill. WriteToExcel receives
                // notEditColList as its numberColList parameter, so the grey marks the columns
                // listed in notEditColList.
                numCellStyle.FillForegroundColor = HSSFColor.Grey25Percent.Index;
                numCellStyle.FillPattern = FillPattern.SolidForeground;

                return WriteToExcel(workbook, sheet, headStyle, cellStyle, numCellStyle, notEditColList, filePath, Table);
            }
            catch (Exception ex)
            {
                // Logged with the exception and shown in full through ShowControl; returns false
                // so the export reports failure.
                LogHelper.WriteLog("导出物资报价异常：", ex);
                BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessageBox.FrmMessage.ShowModal("导出excel文件异常：" + ex?.ToString())));
                return false;
            }
        }


        /// <summary>
        /// 效验表格导出数据
        /// </summary>
        /// <param name="Table"></param>
        void VerifyTableInfo(Table Table, List<int> notVisibleColList)
        {
            //不可见行移除
            if (notVisibleColList != null)
            {
                // Removes hidden cells from every row, walking from the last index down so
                // removals do not shift indexes still to be checked. Example: five cells with
                // hidden {1, 3} remove 3 then 1, keeping the original cells 0, 2 and 4.
                foreach (var row in Table.Tr)
                {
                    for (int kk = row.Td.Count - 1; kk >= 0; kk--)
                    {
                        if (notVisibleColList.Contains(kk))
                        {
                            row.Td.RemoveAt(kk);
                        }
                    }
                }
            }

            // Only BID_SAMPLE_TABLE with a non-negative attColIndex changes the table further;
            // every other listed kind, and any value not listed, leaves it as is.
            switch (this.sourceGridEnum)
            {
                case SourceGridEnum.DEFAULT:
                case SourceGridEnum.SINGLE_PRICE:
                case SourceGridEnum.TOTAL_PRICE:
                case SourceGridEnum.BID_ATTACHED_TABLE: 
                    break;
                case SourceGridEnum.BID_SAMPLE_TABLE:
                    if (this.attColIndex < 0)
                    {
                        break;
                    }
                    // For tableType "01" the attachment index names a cell position in each row,
                    // counted after hidden cells are gone, and that cell is removed.
                    if (this.tableType == "01")
                    {
                        foreach (var row in Table.Tr)
                        {
                            for (int kk = row.Td.Count - 1; kk >= 0; kk--)
                            {
                                if (this.attColIndex == kk)
                                {
                                    row.Td.RemoveAt(kk);
                                }
                            }
                        }
                    }
                    else if (this.tableType == "02")
                    {
                        // For tableType "02" the attachment index names a whole row, which is
                        // removed; any other tableType removes nothing.
                        for (int kk = Table.Tr.Count; kk >= 0; kk--)
                        {
                            if (this.attColIndex == kk)
                            {
                                Table.Tr.RemoveAt(kk);
                            }
                        }
                    }
                    break;
                case SourceGridEnum.GOODS_PRICE:
                case SourceGridEnum.GOODS_PRICE_NEW:
                case SourceGridEnum.VOLUMN_PRICE_NEW:
                case SourceGridEnum.BIDDING_FLOW:
                case SourceGridEnum.OTHER_TABLE:
                    break;
            }
        }
        /// <summary>
        /// 写入Excel
        /// </summary>
        /// <param name="workbook"></param>
        /// <param name="sheet"></param>
        /// <param name="headStyle"></param>
        /// <param name="cellStyle"></param>
        /// <param name="numCellStyle"></param>
        /// <param name="numberColList"></param>
        /// <param name="filePath"></param>
        /// <param name="Table"></param>

        /// <returns></returns>
        bool WriteToExcel(IWorkbook workbook, ISheet sheet, ICellStyle headStyle, ICellStyle cellStyle
             , ICellStyle numCellStyle, List<int> numberColList, string filePath, Table Table)
        {
            // Called from inside the progress callback of ExportToExcel and starts its own
            // ShowProcess. Table row i becomes sheet row i and cell j sheet cell j; only row 0
            // gets the header style.
            bool isSusses = LoadHelper.ShowProcess<bool>((process) =>
            {
                try
                {
                    LogHelper.WriteLog("导出Excel开始");
                    //逻辑写入
                    for (int i = 0; i < Table.Tr.Count; i++)
                    {
                        // Progress uses floating division here: row 3 of 8 gives 37.5.
                        process.Percentage = (double)((i + 1) * 100 / (Table.Tr.Count * 1.0));
                        process.Message = string.Format("共{0}条数据,正在导出第{1}条,请稍等...", Table.Tr.Count, i + 1);
                        IRow row = sheet.CreateRow(i);
                        for (int j = 0; j < Table.Tr[i].Td.Count; j++)
                        {
                            ICell cell = row.CreateCell(j);
                            //单元格样式修改
                            if (i == 0)
                            {
                                cell.CellStyle = headStyle;
                            }
                            else
                            {
                                // Cells whose position is in the list get the grey style; a null
                                // list gives every data cell the plain style.
                                cell.CellStyle = numberColList == null || !numberColList.Contains(j) ? cellStyle : numCellStyle;
                            }
                            object cellValue = Table.Tr[i].Td[j];
                            SetCellValue(cell, cellValue);
                        }
                    }
                    // Column sizing runs after all cells exist so it can measure their content.
                    AutoSizeColumnNpoi(sheet, Table);
                    process.Percentage = 100;
                    LogHelper.WriteLog("导出Excel结束");
                    // The old file is deleted first because File.OpenWrite does not truncate, so a
                    // smaller workbook written over a larger one would leave old bytes at the end.
                    if (File.Exists(filePath))
                    {
                        File.Delete(filePath);
                    }
                    using (FileStream fileStream = File.OpenWrite(filePath))
                    {
                        workbook.Write(fileStream);
                        fileStream.Close();
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    // Only the message is logged; the caller shows the general export failure.
                    LogHelper.WriteLog("数据导出到Excel失败：" + ex.Message);
                    return false;
                }
            });
            return isSusses;
        }


        /// <summary>
        /// 自动为工作表信息进行列宽设置(npoi)
        /// </summary>
        /// <param name="sheet"></param>
        /// <param name="table"></param>
        private static void AutoSizeColumnNpoi(ISheet sheet, Table table)
        {
            // Autosizes as many columns as the first table row has cells. Failures are only
            // logged, so the export still succeeds with the widths set earlier.
            try
            {
                if (table.Tr?.Count > 0 && table.Tr[0].Td?.Count > 0)
                {
                    for (int i = 0; i < table.Tr[0].Td.Count; i++)
                    {
                        sheet.AutoSizeColumn(i);
                    }
                  
                }
                else
                {
                    // A table without rows or with an empty first row keeps the fixed widths set
                    // in CreateExcel.
                    LogHelper.WriteLog("导出Excel-表格没有行或者没有列");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("导出Excel-设置自动列宽失败", ex);
            }
        }
        #endregion
    }
}
