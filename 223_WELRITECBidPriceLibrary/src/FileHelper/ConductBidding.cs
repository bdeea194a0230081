/*
 * Builds SourceGrid grids from SourceGridTable models and moves grid data to and from Excel
 * workbooks through NPOI. The three Create methods size the grid, turn each model column into a
 * header or data cell, store the model in the cell's Tag, and pass each cell, each row and the
 * finished grid to optional callbacks. ImportExcel first stores the grid, the column maps and the
 * table kind in fields. It then runs in a fixed order: confirm the overwrite, find and check the
 * sheet's header row, check the row count and every value, and only then trim or extend the grid
 * and write the values. ExportExcel reads a table from XML, drops the hidden columns, and writes a
 * styled single-sheet workbook, either through a save dialog or straight into a folder.
 */
namespace WELRITEC.BidPriceLibrary.FileHelper
{
    using Comm.Library.Log;
    using Comm.Library.XML;
    using DevAge.ComponentModel.Validator;
    using WELRITEC.BaseHelper;
    using WELRITEC.BaseLibrary;
    using WELRITEC.BidPriceLibrary.Enums;
    using WELRITEC.BidPriceLibrary.Model;
    using WELRITEC.FormBase.Common;
    using WELRITEC.FrmMessageBox;
    using WELRITEC.Res;
    using Newtonsoft.Json.Linq;
    using NPOI;
    using NPOI.HPSF;
    using NPOI.HSSF.UserModel;
    using NPOI.SS.UserModel;
    using NPOI.XSSF.UserModel;
    using SourceGrid;
    using SourceGrid.Cells;
    using SourceGrid.Cells.Editors;
    using SourceGrid.Cells.Virtual;
    using SourceGrid.Cells.Views;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using WELRITEC.BaseModel.BidFile;
    using AutoSizeMode = SourceGrid.AutoSizeMode;
    using BorderStyle = NPOI.SS.UserModel.BorderStyle;
    using Cell = SourceGrid.Cells.Cell;
    using ColumnHeader = SourceGrid.Cells.ColumnHeader;
    using ComboBox = SourceGrid.Cells.Editors.ComboBox;
    using HorizontalAlignment = NPOI.SS.UserModel.HorizontalAlignment;
    using ICell = NPOI.SS.UserModel.ICell;

    /// <summary>
    /// Keeps per-call state in private fields. ImportExcel and ExportExcel set these fields first,
    /// and the private check, import and export helpers read them, so those helpers only make sense
    /// after one of those entry points has run on this instance. RowTitle is written by CreateGrid
    /// and CreateAutosizeGrid whenever a title row appears, and later rows read it.
    /// </summary>
    public class ConductBidding : ConductBase
    {
        /// <summary>
        /// Control that every ControlInvoke call targets, both for message boxes and for grid edits
        /// during import; it is set at the start of ImportExcel and ExportExcel.
        /// </summary>
        private Control ShowControl { get; set; }

        /// <summary>
        /// Grid being imported into. IsContinueWithData receives the grid as a parameter, but
        /// GetSystemRowIndex, the validation helpers and IsImportDataSuccess read it from here.
        /// </summary>
        private Grid Grid { get; set; }

        /// <summary>
        /// Maps sheet column j to grid column VisibleColList[j]. Its Count is the number of sheet
        /// columns the header check demands, and VisibleColList[0] holds the header text used to
        /// locate the header row in the sheet.
        /// </summary>
        private List<int> VisibleColList { get; set; }
        /// <summary>
        /// Grid columns a bidder may fill. On template rows, a visible column not in this list must
        /// repeat the grid's text, and a listed ComboBox column tagged taxRate must hold one of the
        /// editor's standard values.
        /// </summary>
        private List<int> EditColList { get; set; }
        /// <summary>
        /// Grid column indexes whose sheet values must parse as numbers and are written to the grid
        /// as decimal. They are compared against VisibleColList[j], not against the sheet index j.
        /// Null turns the numeric handling off.
        /// </summary>
        public List<int> NumberColList { get; set; }

        /// <summary>
        /// Grid column that is written after the other columns of each imported row, from the sheet
        /// column found by VisibleColList.IndexOf; a value of -1 skips that step. It also decides
        /// when importCheck is asked for CheckCurrentRowBidNum.
        /// </summary>
        private int NumberColIndex { get; set; }

        /// <summary>
        /// Read from settings on every access, so each check in the import loop uses the limit
        /// configured at that moment. A sheet value whose text is longer than this many characters
        /// stops the import.
        /// </summary>
        private int MaxLength => SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
        /// <summary>
        /// Table kind passed to ImportExcel or ExportExcel. It picks the row-count rule in
        /// IsTotalRowCountCheckSuccess and the column-removal branch in VerifyTableInfo.
        /// </summary>
        private SourceGridEnum sourceGridEnum { get; set; }

        /// <summary>
        /// 操作类型
        /// 01：横向表头
        /// 02：纵向表头
        /// </summary>
        private string tableType { get; set; }

        /// <summary>
        /// 附录和授权委托书类型的表格(字段类型里面自动生成附录列的的索引)
        /// </summary>
        private int attColIndex { get; set; }

        #region SourceGrid
        /// <summary>
        /// Lays out a grid that hides columns. The column count comes from the first model row's
        /// visible columns, and while filling, any column the current title row marks invisible is
        /// skipped. Title rows become non-editable ColumnHeader cells, and other rows become
        /// editable cells that use the title row's content alignment. Any exception is caught and
        /// only its message is logged, so the caller gets no error and the grid may be partly
        /// built.
        /// </summary>
        public override void CreateGrid(Grid sourceGrid, SourceGridTable sourceGridTable, Func<Point, SourceGridTable, Cell, Cell> afterCellDealFunc, Func<SourceGridRow, SourceGridTable, Grid, Grid> afterRowFunc, Func<SourceGridTable, Grid, Grid> afterGridDealFunc)
        {
            try
            {
                // A grid created here is seen only by this method and its callbacks, because
                // assigning to a parameter does not change the caller's variable.
                if (sourceGrid == null)
                {
                    sourceGrid = new Grid();
                }

                // Counts the columns whose IsVisible is empty or parses as true. Convert.ToBoolean
                // throws FormatException on any other text, such as "yes", and the outer catch
                // logs it. Example: five columns, one of them set to "false", give a four-column
                // grid.
                sourceGrid.Redim(sourceGridTable.SourceGridRows.Count, sourceGridTable.SourceGridRows[0].SourceGridColumns.FindAll(c => ((string.IsNullOrEmpty(c.IsVisible) || (Convert.ToBoolean(c.IsVisible)))) || string.IsNullOrEmpty(c.IsVisible)).Count);//初始化表格行列数
                sourceGrid.EnableSort = false;//取消表头列的升降序
                if (sourceGridTable.SourceGridRows != null)
                {
                    // The grid's Tag and each row's Tag keep the model objects; GetSystemRowIndex
                    // later reads the row Tag to tell template rows from rows the user added.
                    sourceGrid.Tag = sourceGridTable;
                    for (int index = 0; index < sourceGridTable.SourceGridRows.Count; ++index)
                    {
                        var row = sourceGridTable.SourceGridRows[index];
                        sourceGrid.Rows[index].Tag = sourceGridTable.SourceGridRows[index];
                        if (row.SourceGridColumns != null)
                        {
                            bool isRowTitle = false;
                            // A row counts as a title when IsTitle parses as true. It then becomes
                            // RowTitle and controls the visibility and alignment of every
                            // following row until another title row appears.
                            if (row.IsTitle != null && Convert.ToBoolean(row.IsTitle))
                            {
                                isRowTitle = true;
                                RowTitle = row;
                            }

                            // Default height for data rows; row 0 is raised to 35 further down.
                            sourceGrid.Rows[index].Height = 30;
                            for (int i = 0; i < row.SourceGridColumns.Count; ++i)
                            {
                                var cell = row.SourceGridColumns[i];
                                //跳过隐藏的列
                                if (RowTitle != null)
                                {
                                    // Visibility is read from RowTitle at the same index, so the
                                    // title row must have at least as many columns as each row. A
                                    // skipped column leaves grid column i empty; later cells keep
                                    // their own index and are not shifted left.
                                    if (!(string.IsNullOrEmpty(RowTitle.SourceGridColumns[i].IsVisible) || (Convert.ToBoolean(RowTitle.SourceGridColumns[i].IsVisible))))
                                    {
                                        continue;
                                    }
                                }

                                // Data cells take their alignment from the title row's column, not
                                // from their own model, and null becomes an empty string. This
                                // line dereferences RowTitle, so a title row must come before the
                                // first data row.
                                string contentAlignment = RowTitle.SourceGridColumns[i].ContentAlignment ?? string.Empty;
                                Cell ce;
                                if (isRowTitle)
                                {
                                    // Header cells get the header background color and
                                    // EditableMode.None, so they cannot be edited.
                                    ce = CreateCell<ColumnHeader>(cell.ContentValue, cell.CellType, SourceGridConsts.HEADER_BACKCOLOR, string.Empty, EditableMode.None);
                                }
                                else
                                {
                                    // Data cells use the edit-cell color and the editable mode
                                    // CreateCell applies when none is passed.
                                    ce = CreateCell<Cell>(cell.ContentValue, cell.CellType, SourceGridConsts.EditCellColor, contentAlignment);
                                }

                                // The cell Tag holds its column model. For row 0, the Tag is
                                // replaced next by a GridHeaderAttribute whose unset fields get
                                // defaults, for example IsNeedFill "True" and Type "string".
                                ce.Tag = row.SourceGridColumns[i];
                                if (index == 0)
                                {
                                    ce.Tag = new GridHeaderAttribute()
                                    {
                                        IsNeedFill = cell.IsNeedFill ?? true.ToString(),
                                        Type = cell.Type ?? "string",
                                        IsMust = cell.IsMust ?? false.ToString(),
                                        ColType = cell.ColType ?? "normal",
                                        ColHeaderAlignment = cell.ColHeaderAlignment ?? "alignmentCenter",
                                        ContentAlignment = cell.ContentAlignment ?? "alignmentCenter",
                                        IsVisible = cell.IsVisible ?? "true",
                                        IsCumulative = cell.IsCumulative ?? "false"
                                    };
                                }
                                sourceGrid[index, i] = ce;
                                if (index == 0)
                                {
                                    double widthProportion = Convert.ToDouble(cell.Width.Replace("%", ""));
                                    sourceGrid[index, i].Column.Width = (int)((sourceGrid.Width * (widthProportion / 100)));
                                    sourceGrid.Rows[index].Height = 35;
                                    sourceGrid[index, i].View.Font = TableStyles.TABLE_HEADER_FONT;
                                    sourceGrid[index, i].View.ForeColor = TableStyles.TABLE_HEADER_FROCECOLOR;
                                }

                                // The callback receives Point(row, column), so X is the row index
                                // and Y is the column index.
                                if (afterCellDealFunc != null)
                                {
                                    // The callback's return value replaces the cell in the grid.
                                    ce = afterCellDealFunc(new Point(index, i), sourceGridTable, ce);
                                    sourceGrid[index, i] = ce;
                                }

                                // CellType is set last, on the cell the grid holds, so that it
                                // holds even if the callback replaced the cell's view or editor.
                                ce.CellType = cell.CellType;
                            }

                            // afterRowFunc may return a different grid; the later rows and
                            // afterGridDealFunc then work on the grid it returned.
                            if (afterRowFunc != null)
                            {
                                sourceGrid = afterRowFunc(row, sourceGridTable, sourceGrid);
                            }
                        }
                    }
                    // Runs once after all rows; its result is assigned only to this method's local
                    // variable.
                    if (afterGridDealFunc != null)
                    {
                        sourceGrid = afterGridDealFunc(sourceGridTable, sourceGrid);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only ex.Message is logged, without a stack trace.
                LogHelper.WriteLog(ex.Message);
            }
        }


        /// <summary>
        /// Lays out a grid for tables whose header status is set per cell. The size comes from the
        /// table's RowCount and ColumnCount rather than from its rows, and every model column is
        /// placed without a visibility skip. Each cell also gets a RowType. CellType is set before
        /// afterCellDealFunc runs, so a callback that returns a new cell decides that cell's
        /// CellType itself.
        /// </summary>
        public override void CreateSummationGrid(Grid sourceGrid, SourceGridTable sourceGridTable, Func<Point, SourceGridTable, Cell, Cell> afterCellDealFunc, Func<SourceGridRow, SourceGridTable, Grid, Grid> afterRowFunc, Func<SourceGridTable, Grid, Grid> afterGridDealFunc)
        {
            try
            {
                if (sourceGrid == null)
                {
                    sourceGrid = new Grid();
                }

                // RowCount and ColumnCount must be at least the number of rows and columns placed
                // below; otherwise indexing past them fails, and the outer catch logs it.
                sourceGrid.Redim(sourceGridTable.RowCount, sourceGridTable.ColumnCount);//初始化表格行列数
                sourceGrid.EnableSort = false;//取消表头列的升降序
                if (sourceGridTable.SourceGridRows != null)
                {
                    sourceGrid.Tag = sourceGridTable;
                    for (int index = 0; index < sourceGridTable.SourceGridRows.Count; ++index)
                    {
                        var row = sourceGridTable.SourceGridRows[index];
                        // Rows from the source file are marked SystemRow here. GetSystemRowIndex
                        // counts any row whose BuildRowType is not buildByOneselfRow as a template
                        // row, so this mark keeps such rows on the template side during import.
                        if (string.IsNullOrEmpty(row.BuildRowType))
                        {
                            row.BuildRowType = "SystemRow";//为从 招标文件 生成的表格数据 添加一个类型，当表格中没有数据的时候，修改的标志
                        }
                        sourceGrid.Rows[index].Tag = sourceGridTable.SourceGridRows[index];
                        // Every row starts 40 pixels high, the header row included.
                        sourceGrid.Rows[index].Height = 40;
                        // A row with null SourceGridColumns gets a Tag and a height, but no cells
                        // and no afterRowFunc call.
                        if (row.SourceGridColumns != null)
                        {
                            for (int i = 0; i < row.SourceGridColumns.Count; ++i)
                            {
                                Cell ce;
                                var cell = row.SourceGridColumns[i];
                                // Title status comes from the cell, not the row, so one row can
                                // mix header cells and data cells.
                                var isTitleRow = cell.IsTitle != null && Convert.ToBoolean(cell.IsTitle);
                                if (isTitleRow)
                                {
                                    // Header cells are non-editable and middle-aligned; data cells
                                    // are always left-aligned, whatever alignment their model
                                    // gives.
                                    ce = CreateCell<ColumnHeader>(cell.ContentValue, cell.CellType, SourceGridConsts.HEADER_BACKCOLOR, "alignmentmiddle", EditableMode.None);
                                }
                                else
                                {
                                    //如果 一级 或者 二级表头是可以编辑的，则显示为蓝色单元格
                                    ce = CreateCell<Cell>(cell.ContentValue, cell.CellType, SourceGridConsts.EditCellColor, "alignmentleft");
                                }
                                // The column model goes into Tag, but ColTag replaces it when
                                // present, so code that reads Tag must expect either type.
                                ce.Tag = cell;
                                sourceGrid[index, i] = ce;
                                //判断当前的这个单元格是否是第一行 并且 是否是选中的表头
                                if (sourceGrid[index, i] != null)
                                {
                                    if (cell.ColTag != null)
                                    {
                                        //当前单元格存在一些业务信息。因为改了表结构，导致表头错乱，因此记录单元格情况
                                        sourceGrid[index, i].Tag = cell.ColTag;
                                    }
                                    // Row 0 sets the column widths from percentage strings, in the
                                    // same way as CreateGrid.
                                    if (index == 0)
                                    {
                                        double widthProportion = Convert.ToDouble(cell.Width.Replace("%", ""));
                                        sourceGrid[index, i].Column.Width = (int)((sourceGrid.Width * (widthProportion / 100)));
                                        sourceGrid.Rows[index].Height = 40;
                                        sourceGrid[index, i].View.Font = TableStyles.TABLE_HEADER_FONT;
                                        sourceGrid[index, i].View.ForeColor = TableStyles.TABLE_HEADER_FROCECOLOR;
                                    }
                                }
                                // An empty RowType defaults to "header" for row 0 and to "data"
                                // elsewhere; for example, row 3 with RowType unset gets "data".
                                string rowType = row.RowType ?? string.Empty;
                                if (string.IsNullOrEmpty(rowType))
                                {
                                    ce.RowType = index == 0 ? "header" : "data";
                                }
                                else
                                {
                                    ce.RowType = rowType;
                                }
                                // CellType is assigned before the callback here, unlike in
                                // CreateGrid, so a cell the callback returns keeps whatever
                                // CellType the callback gave it.
                                ce.CellType = cell.CellType;
                                if (afterCellDealFunc != null)
                                {
                                    ce=afterCellDealFunc(new Point(index, i), sourceGridTable, ce);
                                }
                                // The cell is written back even when no callback ran, which simply
                                // assigns the same cell again.
                                sourceGrid[index, i] = ce;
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
        /// Builds the grid much like CreateGrid, with these differences: it sizes from RowCount and
        /// ColumnCount, places every model column without a visibility skip, gives title cells the
        /// edit color instead of the header color, and lets the grid auto-size each column above a
        /// 30-pixel minimum. Its header GridHeaderAttribute sets six fields and leaves IsVisible
        /// and IsCumulative at that type's defaults.
        /// </summary>
        public override void CreateAutosizeGrid(Grid sourceGrid, SourceGridTable sourceGridTable, Func<Point, SourceGridTable, Cell, Cell> afterCellDealFunc, Func<SourceGridRow, SourceGridTable, Grid, Grid> afterRowFunc, Func<SourceGridTable, Grid, Grid> afterGridDealFunc)
        {
            try
            {
                if (sourceGrid == null)
                {
                    sourceGrid = new Grid();
                }

                sourceGrid.Redim(sourceGridTable.RowCount, sourceGridTable.ColumnCount);//初始化表格行列数
                sourceGrid.EnableSort = false;//取消表头列的升降序
                if (sourceGridTable.SourceGridRows != null)
                {
                    sourceGrid.Tag = sourceGridTable;
                    for (var index = 0; index < sourceGridTable.SourceGridRows.Count; ++index)
                    {
                        var row = sourceGridTable.SourceGridRows[index];
                        sourceGrid.Rows[index].Tag = sourceGridTable.SourceGridRows[index];
                        if (row.SourceGridColumns != null)
                        {
                            var isRowTitle = false;
                            if (row.IsTitle != null && Convert.ToBoolean(row.IsTitle))
                            {
                                isRowTitle = true;
                                RowTitle = row;
                            }

                            sourceGrid.Rows[index].Height = 30;
                            for (var i = 0; i < row.SourceGridColumns.Count; ++i)
                            {
                                var cell = row.SourceGridColumns[i];
                                // As in CreateGrid, alignment comes from RowTitle, which must
                                // already be set when the first data row is reached.
                                string contentAlignment = RowTitle.SourceGridColumns[i].ContentAlignment ?? string.Empty;
                                Cell ce;
                                if (isRowTitle)
                                {
                                    // Title cells here use EditCellColor, not HEADER_BACKCOLOR as
                                    // in CreateGrid.
                                    ce = CreateCell<ColumnHeader>(cell.ContentValue, cell.CellType, SourceGridConsts.EditCellColor, string.Empty, EditableMode.None);
                                }
                                else
                                {
                                    ce = CreateCell<Cell>(cell.ContentValue, cell.CellType, SourceGridConsts.EditCellColor, contentAlignment);
                                }

                                ce.Tag = row.SourceGridColumns[i];
                                
                                sourceGrid[index, i] = ce;
                                if (index == 0)
                                {
                                    // Row 0's Tag is replaced after the cell is placed. Since ce
                                    // and sourceGrid[index, i] are the same cell here, the
                                    // callback below sees the GridHeaderAttribute.
                                    sourceGrid[index, i].Tag = new GridHeaderAttribute()
                                    {
                                        IsNeedFill = cell.IsNeedFill ?? true.ToString(),
                                        Type = cell.Type ?? "string",
                                        IsMust = cell.IsMust ?? false.ToString(),
                                        ColType = cell.ColType ?? "normal",
                                        ColHeaderAlignment = cell.ColHeaderAlignment ?? "alignmentCenter",
                                        ContentAlignment = cell.ContentAlignment ?? "alignmentCenter"
                                    };
                                    double widthProportion = Convert.ToDouble(cell.Width.Replace("%", ""));
                                    sourceGrid[index, i].Column.Width = (int)((sourceGrid.Width * (widthProportion / 100)));
                                    sourceGrid[index, i].Column.MinimalWidth = 30;//最小列宽，避免列数太多导致显示空白 redmine#27706
                                    sourceGrid.Rows[index].Height = 35;
                                    sourceGrid[index, i].View.Font = TableStyles.TABLE_HEADER_FONT;
                                    sourceGrid[index, i].View.ForeColor = TableStyles.TABLE_HEADER_FROCECOLOR;
                                    // EnableAutoSize lets the grid's auto-size pass change this
                                    // column's width, so the percentage width set above is only
                                    // the starting width, and the minimum width still applies.
                                    sourceGrid[index, i].Column.AutoSizeMode = AutoSizeMode.EnableAutoSize;
                                }

                                if (afterCellDealFunc != null)
                                {
                                    ce=afterCellDealFunc(new Point(index, i), sourceGridTable, ce);
                                    sourceGrid[index, i] = ce;
                                }

                                // As in CreateGrid, CellType is set on the cell after any callback
                                // has run.
                                ce.CellType = cell.CellType;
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
        /// Turns percentage widths into pixel widths. When the narrowest column would be under 30
        /// pixels, it scales every column by the same factor so that this column reaches 30.
        /// Example: a grid 1000 pixels wide with widths 2%, 48% and 50% gives a minimum of 20 and a
        /// scale of 1.5, so the widths become 30, 720 and 750, which together exceed the grid
        /// width. An empty list makes Min() throw InvalidOperationException.
        /// </summary>
        private List<int> GetCellColumnMinWidth(Grid grid, List<SourceGridCloumn> sourceGridTable)
        {
            List<int> widthList = new List<int>();
            List<double> widthArray = sourceGridTable.Select(c => Convert.ToDouble(c.Width.Replace("%", ""))).ToList();
            double scale = 1;
            var minWidth = (int)(grid.Width * widthArray.Min() / 100);
            // A minimum of zero, from a 0% column or a grid with no width, leaves the scale at 1,
            // so there is no division by zero.
            if (minWidth > 0 && minWidth < 30)
            {
                scale = 30d / minWidth;
            }
            widthArray.ForEach(c => widthList.Add((int)(((grid.Width * c) * scale) / 100)));
            return widthList;
        }

        #endregion

        #region excel导入导出

        /// <summary>
        /// Imports the first sheet of a chosen .xls or .xlsx file into gridPrice. It stores its
        /// arguments in fields first, because the private helpers read them from there. It then
        /// asks before overwriting existing values and validates the whole sheet, and it writes
        /// nothing to the grid until validation passes. It returns true only when both validation
        /// and writing succeed.
        /// </summary>
        public override bool ImportExcel(Grid gridPrice, Control control, SourceGridEnum itemEnum, int numberColIndex, List<int> visibleColList, List<int> editColList, List<int> numberColList, Func<int,int, Cell, Cell> afterCellDealFunc = null, bool isForbidAddNewRow = false,Func<Dictionary<object,object>,string, bool> importCheck=null)
        {
            try
            {
                ShowControl = control;
                Grid = gridPrice;
                VisibleColList = visibleColList;
                EditColList=editColList;
                NumberColList = numberColList;
                NumberColIndex = numberColIndex;
                sourceGridEnum = itemEnum;
                // A cancelled dialog or an empty file name ends the import with false and no
                // message.
                OpenFileDialog opdFile = FileOperateHelper.GetOpenFileSelectDialog("导入文件", "*.xlsx;*.xls");
                if (opdFile == null || string.IsNullOrEmpty(opdFile.FileName))
                {
                    return false;
                }

                // This is asked before the file is opened, so declining leaves both the file and
                // the grid alone.
                if (!IsContinueWithData(gridPrice))
                {
                    return false;
                }

                var importSuccess = false;
                // This File.Open overload opens the file with no sharing, so a file that another
                // program holds open fails here with IOException. That exception reaches the outer
                // catch and its message about closing the file.
                using (FileStream fs = File.Open(opdFile.FileName, FileMode.Open, FileAccess.Read))
                {
                    importSuccess = LoadHelper.ShowProcess(process =>
                    {
                        try
                        {
                            process.Message = "正在解析导入数据...";
                            // WorkbookFactory detects the format from the stream, so either
                            // extension works; only sheet 0 is read.
                            IWorkbook wk = WorkbookFactory.Create(fs);
                            ISheet importSheet = wk.GetSheetAt(0);
                            // Template rows are taken from the grid before any change, so
                            // validation compares the sheet against the template and skips rows
                            // the user added.
                            var systemRowList = GetSystemRowIndex();
                            // startIndex is the header's zero-based sheet row; IsImportDataSuccess
                            // writes sheet row RowNum to grid row RowNum - startIndex.
                            if (!IsImportDataCheckSuccess(importSheet, systemRowList, out int startIndex, isForbidAddNewRow, importCheck))
                            {
                                return false;
                            }

                            if (!IsImportDataSuccess(importSheet, startIndex, afterCellDealFunc))
                            {
                                return false;
                            }

                            return true;
                        }
                        catch (Exception ex)
                        {
                            // GetType() == typeof(IOException) matches IOException itself only;
                            // subclasses such as FileNotFoundException take the generic branch.
                            if (ex.GetType() == typeof(IOException))
                            {
                                BaseCommonHelper.ControlInvoke(ShowControl,
                                    new MethodInvoker(() => FrmMessage.ShowModal("要导入的文件已经在外部打开，请关闭后再导入！")),
                                    false);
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
                if (importSuccess)
                {
                    // The count shown is every grid row below the header after the import; for
                    // example, 6 rows including the header give 5.
                    BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal(string.Format("已成功导入{0}条数据", Grid.RowsCount-1))), false);
                }
                return importSuccess;
            }
            catch (Exception ex)
            {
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
        /// 表格中已有数据时，询问是否覆盖
        /// </summary>
        private bool IsContinueWithData(Grid gridMulPrice)
        {
            // A grid with only a header row passes without asking, and so does a grid whose data
            // cells are all empty. Otherwise, the first non-empty data cell found triggers a
            // single OK/Cancel prompt, and only a result equal to DialogResult.Yes lets the import
            // go on.
            if (gridMulPrice.RowsCount > 1)
            {
                for (int rowIndex = 1; rowIndex < gridMulPrice.Rows.Count; rowIndex++)
                {
                    for (int colIndex = 0; colIndex < gridMulPrice.Columns.Count; colIndex++)
                    {
                        if (gridMulPrice[rowIndex, colIndex].Value != null && gridMulPrice[rowIndex, colIndex].Value.ToString() != "")
                        {
                            return FrmMessage.Show("导入数据会覆盖现有数据，是否继续？", FrmMessageType.MSG_OKCANCEL).Equals(DialogResult.Yes);
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 系统行索引 返回从1开始的表格行索引值（不含自建行）
        /// </summary>
        private List<int> GetSystemRowIndex()
        {
            // Walks the data rows from 1 and keeps every row the user did not build: a null Tag, a
            // string Tag other than buildByOneselfRow, or a SourceGridRow whose BuildRowType is
            // not buildByOneselfRow. A Tag of any other type is left out. Example: with rows 1 to
            // 4 and only row 3 tagged buildByOneselfRow, the result is [1, 2, 4], and sheet data
            // row k is then checked against grid row result[k-1].
            List<int> rowIndexList = new List<int>();
            for (int rowIndex = 1; rowIndex < Grid.Rows.Count; rowIndex++)
            {
                var rowTag = Grid.Rows[rowIndex].Tag;
                if (rowTag == null)
                {
                    rowIndexList.Add(rowIndex);
                }
                else if (rowTag is string)
                {
                    if ((rowTag as string) != "buildByOneselfRow")
                    {
                        rowIndexList.Add(rowIndex);
                    }
                }
                else if (rowTag is SourceGridRow)
                {
                    var gridRow = rowTag as SourceGridRow;
                    if (gridRow.BuildRowType == null || !gridRow.BuildRowType.Equals("buildByOneselfRow"))
                    {
                        rowIndexList.Add(rowIndex);
                    }
                }
            }

            return rowIndexList;
        }

        /// <summary>
        /// 文件格式验证成功同时 ，返回导入的文件数据开始索引
        /// </summary>
        /// <param name="importSheet"></param>
        /// <param name="systemRowList"></param>
        /// <param name="startIndex"></param>
        /// <returns></returns>
        private bool IsImportDataCheckSuccess(ISheet importSheet, List<int> systemRowList, out int startIndex,bool isForbidAddNewRow=false,Func<Dictionary<object,object>,string, bool> importCheck=null)
        {
            int importHeaderRowNum = 0;//excel中表头行数  [0,n）
            startIndex = 0;
            // Works in two phases over the sheet rows. Until the header is found, each row's first
            // cell is compared with the grid header text of column VisibleColList[0], and the
            // matching row must pass IsHeadCheckSuccess and the row-count rule. After that, each
            // row's cells are checked column by column, and the first failure shows a message and
            // returns false. If no row ever matches, msg still holds the not-found text, and it is
            // shown at the end.
            var check = LoadHelper.ShowProcess(process =>
            {
                bool haveHeader = false;
                string msg = string.Empty;
                var firstColNum = VisibleColList[0];
                // Header text is compared after trimming and removing CR and LF, so a header with
                // line breaks in Excel still matches. The same normalisation is used for every
                // text comparison below.
                string headFirstColValue = Grid[0, firstColNum].Value.ToString().Trim().Replace("\r", "").Replace("\n", "");
                msg = "未找到表头信息，请确认Excel文件数据是否有效";
                foreach (IRow row in importSheet)
                {
                    if (!haveHeader)
                    {
                        if (row != null)
                        {
                            if (row.GetCell(0) != null)
                            {
                                // Rows before the header, such as a title line, are ignored. A row
                                // whose first cell has the header text but whose columns are wrong
                                // fails at once.
                                if (headFirstColValue == row.GetCell(0).ToString().Trim().Replace("\r", "").Replace("\n", ""))
                                {
                                    if (!IsHeadCheckSuccess(row, out msg))//表名：1、列数不符合 2、表头名称不对应
                                    {
                                        BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal(msg)), false);
                                        return false;
                                    }

                                    haveHeader = true;
                                    // RowNum is zero-based, so a header on the third sheet row
                                    // gives an importHeaderRowNum of 2.
                                    importHeaderRowNum = row.RowNum;
                                    msg = string.Empty;
                                    // LastRowNum minus the header's RowNum is the number of sheet
                                    // rows after the header, so this check runs once, before any
                                    // data row is read.
                                    if (!IsTotalRowCountCheckSuccess(systemRowList.Count, importSheet.LastRowNum, importHeaderRowNum, isForbidAddNewRow))//总行数对比
                                    {
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        for (int j = 0; j < VisibleColList.Count; j++)
                        {
                            // Progress is updated inside the column loop, so it is refreshed once
                            // per cell.
                            process.Percentage = (int)((double)row.RowNum * 100 / (double)importSheet.LastRowNum);
                            process.Message = string.Format("共{0}行数据,正在校验第{1}行,请稍等...", importSheet.LastRowNum, row.RowNum);
                            // A sheet row is compared with a template row only when one lines up
                            // with it; row.RowNum - importHeaderRowNum is the 1-based data row.
                            // Example: with the header at sheet row 2 and systemRowList [1, 2, 4],
                            // sheet row 5 gives 3 and is compared with grid row 4. Rows past the
                            // template, which become new rows, skip this comparison but still get
                            // the numeric and length checks.
                            if (systemRowList.Count >= row.RowNum - importHeaderRowNum)
                            {
                                int colIndex = VisibleColList[j];
                                // A column that is not editable must repeat the template text;
                                // when the grid value is null, only an empty or missing sheet cell
                                // is accepted.
                                if (!EditColList.Contains(colIndex))
                                {
                                    if ((Grid[systemRowList[row.RowNum - importHeaderRowNum - 1], colIndex].Value != null &&
                                         Grid[systemRowList[row.RowNum - importHeaderRowNum - 1], colIndex].Value.ToString().Trim().Replace("\r", "").Replace("\n", "") != (row.GetCell(j)?.ToString() ?? string.Empty).Trim().Replace("\r", "").Replace("\n", "")) ||
                                        (Grid[systemRowList[row.RowNum - importHeaderRowNum - 1], colIndex].Value == null &&
                                         row.GetCell(j) != null && !string.IsNullOrEmpty(row.GetCell(j).ToString().Trim())))
                                    {
                                        msg = String.Format(string.Format("导入第{0}行第{1}列中的数据与招标文件规定不符", row.RowNum - importHeaderRowNum, j + 1));
                                        BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal(msg)), false);
                                        return false;
                                    }
                                }
                                else
                                {
                                    // An editable column is checked only when its editor is a
                                    // ComboBox whose control Tag is taxRate. The trimmed sheet
                                    // text must then equal one of StandardValues, read as a string
                                    // array.
                                    var cell = (Cell)Grid[systemRowList[row.RowNum - importHeaderRowNum - 1], colIndex];
                                    if (cell != null && cell.Editor.GetType() == typeof(ComboBox))
                                    {
                                        var editor = (ComboBox)cell.Editor;
                                        if (editor.Control.Tag != null && editor.Control.Tag.ToString() == "taxRate")
                                        {
                                            var standardValues = (string[])(editor.StandardValues);
                                            if (!standardValues.Contains((row.GetCell(j)?.ToString() ?? string.Empty).Trim()))
                                            {
                                                var errorMsg = string.Join(", ", standardValues);
                                                msg = String.Format(string.Format("导入第{0}行第{1}列中的数据不符合要求，填写范围[", row.RowNum - importHeaderRowNum, j + 1) + errorMsg + "]。");
                                                BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal(msg)), false);
                                                return false;
                                            }
                                        }
                                    }
                                }
                            }

                            ICell cellForValue = row.GetCell(j);
                            if (cellForValue != null)
                            {
                                var strValue = cellForValue.ToString();
                                // NumberColList is matched against the grid column index
                                // VisibleColList[j] here, as in IsImportDataSuccess.
                                if (NumberColList != null && NumberColList.Contains(VisibleColList[j]))
                                {
                                    // Blank cells and formula cells skip the numeric checks and
                                    // also the length check below, because continue moves on to
                                    // the next column. Formula cells are read later from their
                                    // cached numeric result.
                                    if (string.IsNullOrEmpty(strValue.Trim().Replace("\r", "").Replace("\n", "")))
                                    {
                                        continue;
                                    }

                                    if (cellForValue.CellType == CellType.Formula)
                                    {
                                        continue;
                                    }

                                    // double.TryParse follows the current culture's number format;
                                    // any text it cannot parse stops the import with a message.
                                    if (!double.TryParse(strValue, out double value))
                                    {
                                        BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal(string.Format("导入数据的 第{0}行{1}列 只能输入数字，请修改后再导入", row.RowNum, j + 1))), false);
                                        return false;
                                    }

                                    // importCheck receives newValue, the sheet row as cellX, the
                                    // sheet column j as cellY, and a check name. CheckRateValue
                                    // runs for every number column, and CheckCurrentRowBidNum runs
                                    // only for NumberColIndex. A CheckRateValue failure shows a
                                    // message about exceeding 100; a CheckCurrentRowBidNum failure
                                    // returns false without a message from this method.
                                    if (importCheck!=null)
                                    {
                                        var parameter = new Dictionary<object,object>();
                                        parameter.Add("newValue", strValue);
                                        parameter.Add("cellX", row.RowNum);
                                        parameter.Add("cellY", j);
                                        if (!importCheck(parameter, "CheckRateValue"))
                                        {
                                            BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal(string.Format("导入数据的 第{0}行{1}列 不能大于100，请修改后再导入", row.RowNum, j + 1))), false);
                                            return false;
                                        }
                                        if (NumberColIndex == VisibleColList[j] && !importCheck(parameter, "CheckCurrentRowBidNum"))
                                        {
                                            return false;
                                        }
                                    }
                                }

                                // Length is measured on the cell text as NPOI renders it, for
                                // every cell not skipped above, on template rows and added rows
                                // alike.
                                if (strValue.Length > MaxLength)
                                {
                                    BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal(string.Format("导入数据的 第{0}行{1}列 数据超过最大长度限制{2}个字符", row.RowNum, j + 1, MaxLength))), false);
                                    return false;
                                }
                            }
                        }
                    }
                }

                // msg is non-empty here only when no header row was found, because finding the
                // header clears it and every other failure returns earlier.
                if (!string.IsNullOrEmpty(msg))
                {
                    BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal(msg)), false);
                    return false;
                }

                return true;
            });
            // startIndex stays 0 on failure, so callers must check the result before using it.
            if (check)
            {
                startIndex = importHeaderRowNum;
            }
            return check;
        }

        private bool IsHeadCheckSuccess(IRow row, out string msg)
        {
            // Fails at once when the sheet row's cell count differs from VisibleColList.Count;
            // row.Cells holds only the cells present in the file. Otherwise, each cell j that
            // exists must equal the grid header of column VisibleColList[j] after normalisation,
            // and missing cells are skipped. Mismatching names are listed after the missing-column
            // prefix, separated by 、; for example, wrong headers A and C give A、C.
            msg = string.Empty;
            bool check = true;

            //比较表头列名和列数
            if (VisibleColList.Count != row.Cells.Count)
            {
                //列数不对
                msg = "导入Excel列数和招标文件表格列数不一致！" + Environment.NewLine;
                msg += "导入Excel列数：" + row.Cells.Count + Environment.NewLine;
                msg += "招标文件表格列数：" + VisibleColList.Count;
                return false;
            }
            else
            {
                for (int j = 0; j < VisibleColList.Count; j++)
                {
                    var colIndex = VisibleColList[j];
                    if (row.GetCell(j) != null)
                    {
                        if (Grid[0, colIndex].Value.ToString().Trim().Replace("\r", "").Replace("\n", "") != row.GetCell(j).ToString().Trim().Replace("\r", "").Replace("\n", ""))
                        {
                            //列名不相同
                            check = false;
                            msg += (string.IsNullOrEmpty(msg) ? "导入Excel中缺少列：" : "、") + Grid[0, colIndex].Value;
                        }
                    }
                }
                return check;
            }
        }


        private bool IsTotalRowCountCheckSuccess(int sysRowNum, int totalRowNum, int headerRowIndex,bool isForbidAddNewRow=false)//总行数大于系统总行数，提示
        {
            // sysRowNum is the number of template rows, and totalRowNum - headerRowIndex is the
            // number of sheet rows after the header; a header at row 0 with LastRowNum 10 gives
            // 10. SINGLE_PRICE and BID_SAMPLE_TABLE reject fewer rows, and reject more rows only
            // when isForbidAddNewRow is set. GOODS_PRICE needs an exact match whatever the flag,
            // and any other table kind passes.
            switch (sourceGridEnum)
            {
                case SourceGridEnum.SINGLE_PRICE:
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
                case SourceGridEnum.GOODS_PRICE:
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
                case SourceGridEnum.BID_SAMPLE_TABLE:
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
            }

            return true;
        }

        private bool IsImportDataSuccess(ISheet importSheet, int importHeaderRowNum, Func<int,int, Cell, Cell> afterCellDealFunc = null)//添加表格行
        {
            // Writes the checked sheet into Grid in two passes. First it fits the grid to the
            // number of sheet data rows, removing surplus rows at the end and blanking the visible
            // columns of the rest. Then it writes each sheet data row to grid row RowNum -
            // importHeaderRowNum, inserting a row when the grid is too short. An exception is
            // logged and shown and the method returns false, leaving the grid as far as the writes
            // got.
            return LoadHelper.ShowProcess(process =>
            {
                bool success = false;
                try
                {
                    if (importHeaderRowNum + 1 < Grid.RowsCount)
                    {
                        // Walks from the last row upwards, so a removal does not shift rows still
                        // to be visited. Example: with the header at sheet row 0, a grid of 8 rows
                        // and LastRowNum 5, i = 8 and 7 remove grid rows 7 and 6, then i = 6 down
                        // to 2 blank rows 5 to 1, leaving the header plus 5 rows.
                        for (int i = Grid.Rows.Count; i > importHeaderRowNum + 1; i--)
                        {
                            if (i > (importSheet.LastRowNum - importHeaderRowNum + 1))
                            {
                                // Copying i - 1 into a local gives each delegate its own value of
                                // the row index.
                                var tailRowIndex = i - 1;
                                BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => Grid.Rows.Remove(tailRowIndex)), false);
                            }
                            else
                            {
                                for (var j = 0; j < VisibleColList.Count; j++)
                                {
                                    var colIndex = VisibleColList[j];
                                    // Only visible columns are blanked; hidden columns keep their
                                    // old values.
                                    BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => Grid[i - 1, colIndex].Value = string.Empty), false);
                                }
                            }
                        }
                    }

                    foreach (IRow row in importSheet)
                    {
                        // Rows up to and including the header row are skipped, so title lines
                        // above the header are never written.
                        if (row.RowNum<=importHeaderRowNum)
                        {
                            continue;
                        }
                        // A sheet row that falls beyond the fitted grid is added through InserRow
                        // at its grid index with height 30, and afterCellDealFunc is passed on to
                        // it.
                        if (row.RowNum - importHeaderRowNum >= Grid.RowsCount)
                        {
                            BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => InserRow(Grid, row.RowNum - importHeaderRowNum, 30, afterCellDealFunc)), false);
                        }

                        for (int j = 0; j < VisibleColList.Count; j++)
                        {
                            process.Percentage = (int)((double)row.RowNum * 100 / (double)importSheet.LastRowNum);
                            process.Message = string.Format("共{0}行数据,正在导入第{1}行,请稍等...", importSheet.LastRowNum, row.RowNum + 1);
                            // The number column is skipped here and written once per row after
                            // this loop.
                            if (VisibleColList[j] == NumberColIndex)
                            {
                                continue;
                            }
                            BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() =>
                           {
                               // Number columns are stored as decimal. A formula cell gives its
                               // cached numeric result, other text goes through decimal.TryParse,
                               // and a missing or unparsable cell gives 0. Other columns get the
                               // cell text, or an empty string when the cell is missing.
                               if (NumberColList != null && NumberColList.Contains(VisibleColList[j]))
                               {
                                   decimal cellByDecimalValue = default(decimal);
                                   ICell cellForValue = row.GetCell(j);
                                   if (cellForValue != null)
                                   {
                                       if (cellForValue.CellType == CellType.Formula)
                                       {
                                           cellByDecimalValue = (decimal)cellForValue.NumericCellValue;
                                       }
                                       else
                                       {
                                           decimal.TryParse(cellForValue.ToString(), out cellByDecimalValue);
                                       }
                                   }

                                   Grid[row.RowNum - importHeaderRowNum, VisibleColList[j]].Value = cellByDecimalValue;
                               }
                               else
                               {
                                   Grid[row.RowNum - importHeaderRowNum, VisibleColList[j]].Value = row.GetCell(j) == null ? "" : row.GetCell(j).ToString();
                               }
                           }), false);
                        }

                        if (NumberColIndex != -1)
                        {
                            BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() =>
                              {
                                  // The number column's position in the sheet is its index in
                                  // VisibleColList. If that column is not visible there is no
                                  // sheet cell, and 0 is written, as for an empty cell.
                                  var numberSheetColIndex = VisibleColList.IndexOf(NumberColIndex);
                                  ICell numberCell = numberSheetColIndex < 0 ? null : row.GetCell(numberSheetColIndex);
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
                                      decimal.TryParse(numberCell.ToString(), out decimal value);
                                      Grid[row.RowNum - importHeaderRowNum, NumberColIndex].Value = value;
                                  }
                              }), false);
                        }
                    }

                    success = true;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("Excel导入异常：" + ex.ToString());
                    BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() => FrmMessage.ShowModal("Excel导入异常：" + ex.ToString())), false);
                }

                return success;
            });
        }

        private void SetCellValue(ICell cell, object obj)
        {
            // Chooses the NPOI setter by exact runtime type. An int is widened to double; double,
            // string, DateTime and bool get their own setters; anything else, such as a decimal,
            // is written as its ToString text. obj must not be null, because GetType is called on
            // it first.
            if (obj.GetType() == typeof(int))
            {
                cell.SetCellValue((double)(int)obj);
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

        /// <summary>
        /// tableType and attColIndex are stored in fields because VerifyTableInfo reads them. The
        /// table type used there is the itemEnum argument, stored in the sourceGridEnum field.
        /// With a folder path, the file is written there without a dialog or an
        /// offer to open it.
        /// </summary>
        public override bool ExportExcel(Control control, SourceGridEnum itemEnum, string exportXmlPath, string exportFileName, List<int> notVisibleColList, string tableType = "01", int attColIndex = -1, List<int> notEditColList = null, string folderPath = null, string orgName = "")
        {
            try
            {
                ShowControl = control;
                this.tableType = tableType;
                this.attColIndex = attColIndex;
                sourceGridEnum = itemEnum;
                bool exported;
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
                // Failures that escape the export helpers are only logged, with no message box.
                LogHelper.WriteLog("导入Excel异常：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 导出Excel文件
        /// </summary>
        /// <param name="xmlFilePath">Xml表格文件路径</param>
        /// <param name="notVisibleColList">不是导出excel的列</param>
        /// <param name="fileDefaultName">导出文件名</param>
        private bool ExportToExcel(string xmlFilePath, string fileDefaultName, List<int> notVisibleColList,
            List<int> notEditColList, string orgName)
        {
            // The XML file must exist before any dialog opens; otherwise a message box ends the
            // export.
            if (!File.Exists(xmlFilePath))
            {
                FrmMessage.ShowModal("报价文件不存在,无法导出模板！");
                return false;
            }

            SaveFileDialog saveFile = new SaveFileDialog();
            saveFile.Title = "请选择要导出的文件路径";
            // Slashes in the name become hyphens, which keeps the default a plain file name; for
            // example, "Lot 1/Part A" becomes "Lot 1-Part A模板".
            saveFile.FileName = fileDefaultName.Replace("\\", "-").Replace("/", "-") + "模板";
            // The filter offers only .xlsx, so CreateExcel normally takes its XSSF branch on this
            // path.
            saveFile.Filter = "Excel文件（*.xlsx）|*.xlsx";
            if (saveFile.ShowDialog() != DialogResult.OK)
                return false;
            // Inside this lambda, Process is the progress parameter, not
            // System.Diagnostics.Process; the Process.Start call further down is outside the
            // lambda and refers to the class.
            bool success = LoadHelper.ShowProcess(Process =>
            {
                Process.Message = "正在解析文件...";
                // The table is read fresh from the XML file, with root element table. A null
                // result stops the export with its own message, and because the lambda then
                // returns false, the generic failure message below appears as well.
                Table table= XmlSerializerHelper.DeserializerFromFile<Table>(xmlFilePath, "table");
                if (table == null)
                {
                    FrmMessage.ShowModal("报价模板数据有误,无法导出模板！");
                    return false;
                }

                return CreateExcel(table, saveFile.FileName, notVisibleColList,
                    notEditColList, orgName);
            });
            if (success)
            {
                BaseCommonHelper.ControlInvoke(ShowControl, new MethodInvoker(() =>
                {
                    // Opening is offered only on success, and only a Yes result opens the file
                    // through Process.Start.
                    if (FrmMessage.Show("导出excel文件成功,是否现在打开文件？", FrmMessageType.MSG_OKCANCEL) ==
                        DialogResult.Yes)
                    {
                        Process.Start(saveFile.FileName);
                    }
                }), false);
                return true;
            }
            else
            {
                BaseCommonHelper.ControlInvoke(ShowControl,
                    new MethodInvoker(() => FrmMessage.ShowModal("导出excel文件失败。")), false);
                return false;
            }
        }

        private bool ExportToExcel(string xmlFilePath, string fileDefaultName,
            List<int> notVisibleColList, List<int> notEditColList, string folderPath, string orgName)
        {
            if (!File.Exists(xmlFilePath))
            {
                FrmMessage.ShowModal("模板文件不存在,无法导出模板！");
                return false;
            }

            // Same flow as the dialog version, but with a fixed path: folderPath joined with the
            // cleaned name plus 模板.xlsx. An existing file there is deleted and replaced in
            // WriteToExcel, and success shows nothing.
            var filePath = System.IO.Path.Combine(folderPath,
                fileDefaultName.Replace("\\", "-").Replace("/", "-") + "模板.xlsx");
            bool success = LoadHelper.ShowProcess(Process =>
            {
                Process.Message = "正在解析文件...";
                Table table = XmlSerializerHelper.DeserializerFromFile<Table>(xmlFilePath, "table");
                if (table == null)
                {
                    FrmMessage.ShowModal("模板数据有误,无法导出模板！");
                    return false;
                }

                return CreateExcel(table, filePath, notVisibleColList,
                    notEditColList, orgName);
            });
            if (success)
            {
                return true;
            }

            BaseCommonHelper.ControlInvoke(ShowControl,
                new MethodInvoker(() => FrmMessage.ShowModal("导出excel文件失败。")), false);
            return false;
        }

        /// <summary>
        /// 生成物资报价Excel
        /// </summary>
        /// <param name="table">报价表格数据</param>
        /// <param name="filePath">导出的文件路径</param>
        /// <param name="notVisibleColList">导出时不显示的数据列</param>
        /// <param name="notEditColList">导出时不可修改的数据列</param>
        /// <returns>是否导出成功</returns>
        private bool CreateExcel(Table table, string filePath, List<int> notVisibleColList,
            List<int> notEditColList, string orgName)
        {
            // Builds and saves the workbook. VerifyTableInfo first removes columns or rows from
            // the table in place, so every later column index, including those in notEditColList,
            // refers to the trimmed table. orgName goes into the file's author property.
            try
            {
                //1、删除不想显示的列值 
                VerifyTableInfo(table, notVisibleColList);

                //2、创建IWorkbook对象
                string fileType = Path.GetExtension(filePath);
                IWorkbook workbook;
                // The comparison is case-sensitive, so only a lowercase .xls gets HSSF; .XLS and
                // every other extension get XSSF.
                if (fileType.Equals(".xls"))
                {
                    workbook = new HSSFWorkbook();
                }
                else
                {
                    workbook = new XSSFWorkbook();
                }

                #region 设置文件属性

                // An xls file keeps its author in the summary information stream, and an xlsx file
                // keeps it in the core properties' Creator.
                if (workbook is HSSFWorkbook hssfWorkbook) //xls
                {
                    var dsi = PropertySetFactory.CreateSummaryInformation();
                    dsi.Author = orgName;
                    hssfWorkbook.SummaryInformation = dsi;
                }
                else if (workbook is XSSFWorkbook xssfWorkbook) //xlsx
                {
                    POIXMLProperties xmlProps = xssfWorkbook.GetProperties();
                    xmlProps.CoreProperties.Creator = orgName;
                }
                #endregion

                //3、创建ISheet对象
                ISheet sheet = workbook.CreateSheet("Sheet0");

                //4、创建单元格.设置样式
                //设置列宽
                int[] w = { 10, 10, 20, 10 };
                // NPOI column widths are in units of 1/256 of a character, so 256 * 20 is about 20
                // characters. AutoSizeColumnNpoi later resizes every column the first table row
                // covers, replacing these widths.
                for (int i = 0; i < w.Length; i++)
                {
                    sheet.SetColumnWidth(i, 256 * w[i]);
                }

                //创建第一行样式
                ICellStyle headStyle = workbook.CreateCellStyle();
                headStyle.Alignment = HorizontalAlignment.Center;//水平居中
                headStyle.VerticalAlignment = VerticalAlignment.Center;
                headStyle.BorderBottom = BorderStyle.Thin;//用细线进行填充
                headStyle.BorderLeft = BorderStyle.Thin;
                headStyle.BorderRight = BorderStyle.Thin;
                headStyle.BorderTop = BorderStyle.Thin;
                headStyle.WrapText = true;//自动换行
                IFont headFont = workbook.CreateFont();
                headFont.FontName = "微软雅黑";
                headFont.Color = 8;
                headFont.Boldweight = 700;
                headStyle.SetFont(headFont);


                // cell style    
                ICellStyle cellStyle = workbook.CreateCellStyle();
                //设置Excel文件的单元格样式(无背景色，细边框，自动换行，水平垂直居中)
                IFont cellFonst = workbook.CreateFont();
                cellFonst.FontName = "微软雅黑";
                cellFonst.Color = 8;
                cellFonst.Boldweight = 400;
                cellStyle.SetFont(cellFonst);
                cellStyle.BorderBottom = BorderStyle.Thin;
                cellStyle.BorderLeft = BorderStyle.Thin;
                cellStyle.BorderRight = BorderStyle.Thin;
                cellStyle.BorderTop = BorderStyle.Thin;
                cellStyle.WrapText = true;
                cellStyle.Alignment = HorizontalAlignment.Center;
                cellStyle.VerticalAlignment = VerticalAlignment.Center;

                //  Number format style
                ICellStyle numCellStyle = workbook.CreateCellStyle();
                IFont cellFonst1 = workbook.CreateFont();
                cellFonst1.FontName = "微软雅黑";
                cellFonst1.Color = 8;
                cellFonst1.Boldweight = 400;
                numCellStyle.SetFont(cellFonst1);
                numCellStyle.BorderBottom = BorderStyle.Thin;
                numCellStyle.BorderLeft = BorderStyle.Thin;
                numCellStyle.BorderRight = BorderStyle.Thin;
                numCellStyle.BorderTop = BorderStyle.Thin;
                numCellStyle.WrapText = true;
                numCellStyle.Alignment = HorizontalAlignment.Center;
                numCellStyle.VerticalAlignment = VerticalAlignment.Center;
                numCellStyle.FillForegroundColor = 22;
                numCellStyle.FillPattern = FillPattern.SolidForeground;

                //5、将表格写入Excel中
                bool success = WriteToExcel(workbook, sheet, headStyle, cellStyle, numCellStyle,
                    notEditColList, filePath, table);
                return success;
            }
            catch (Exception ex)
            {
                // Errors here are both logged and shown, while WriteToExcel's own errors are only
                // logged and reach the user as the generic failure message.
                LogHelper.WriteLog("导出物资报价异常：", ex);
                BaseCommonHelper.ControlInvoke(ShowControl,
                    new MethodInvoker(() => FrmMessage.ShowModal("导出excel文件异常：" + ex?.ToString())), false);
                return false;
            }
        }

        private void VerifyTableInfo(Table table, List<int> notVisibleColList)
        {
            // Removes the cells whose index is in notVisibleColList from every row, walking
            // backwards so that each removal leaves the lower indexes in place. Example: Td [a, b,
            // c, d] with {1, 3} removes d, then b, leaving [a, c]; a forward walk would remove b,
            // shrink the list to three items, and never reach d.
            if (notVisibleColList != null)
            {
                //删除不显示列
                foreach (var trItem in table.Tr)
                {
                    for (int j = trItem.Td.Count - 1; j >= 0; j--)
                    {
                        if (notVisibleColList.Contains(j))
                        {
                            trItem.Td.RemoveAt(j);
                        }
                    }
                }
            }

            switch (sourceGridEnum)
            {
                case SourceGridEnum.DEFAULT:
                case SourceGridEnum.SINGLE_PRICE:
                case SourceGridEnum.TOTAL_PRICE:
                case SourceGridEnum.BID_ATTACHED_TABLE:
                    break;
                case SourceGridEnum.BID_SAMPLE_TABLE:
                    {
                        //附录需要去掉附录列
                        if (attColIndex >= 0)
                        {
                            if (tableType == "01")
                            {
                                foreach (var trItem in table.Tr)
                                {
                                    for (int j = trItem.Td.Count - 1; j >= 0; j--)
                                    {
                                        if (attColIndex == j)
                                        {
                                            trItem.Td.RemoveAt(j);
                                        }
                                    }
                                }
                            }
                            else if (tableType == "02")
                            {
                                for (int j = table.Tr.Count - 1; j >= 0; j--)
                                {
                                    if (attColIndex == j)
                                    {
                                        table.Tr.RemoveAt(j);
                                    }
                                }
                            }
                        }

                        break;
                    }
                // These kinds, like those in the first case group, export the table as it stands
                // after the hidden-column removal; a value not listed in this switch also changes
                // nothing.
                case SourceGridEnum.GOODS_PRICE:
                case SourceGridEnum.BID_MANUAL:
                case SourceGridEnum.BID_SPECIFIC_LIST:
                case SourceGridEnum.BID_PARAMETER_LIST:
                case SourceGridEnum.LIST_WITHOUT_GOODS:
                    {
                        break;
                    }
            }
        }

        private bool WriteToExcel(IWorkbook workbook, ISheet sheet, ICellStyle headStyle,
            ICellStyle cellStyle, ICellStyle numCellStyle, List<int> numberColList, string filePath, Table table)
        {
            // Writes Tr i to sheet row i and Td j to cell j, so row 0 of the table is the header.
            // Header cells get headStyle; later cells get numCellStyle when j is in numberColList
            // and cellStyle otherwise. After sizing the columns, it deletes any existing file at
            // filePath and writes the workbook. Any exception is only logged, and the method
            // returns false.
            bool success = LoadHelper.ShowProcess(process =>
            {
                try
                {
                    LogHelper.WriteLog("导出Excel开始");
                    for (int i = 0; i < table.Tr.Count; i++)
                    {
                        // Percentage is computed in floating point; with 4 rows, the third row
                        // gives 3 * 100 / 4.0 = 75.
                        process.Percentage = ((i + 1) * 100 / (table.Tr.Count * 1.0));
                        process.Message = string.Format("共{0}条数据,正在导出第{1}条,请稍等...", table.Tr.Count, i + 1);
                        IRow row1 = sheet.CreateRow(i);
                        for (int j = 0; j < table.Tr[i].Td.Count; j++)
                        {
                            ICell cell1 = row1.CreateCell(j);
                            if (i == 0)
                            {
                                cell1.CellStyle = headStyle;
                            }
                            else
                            {
                                if (numberColList != null && numberColList.Contains(j))
                                {
                                    cell1.CellStyle = numCellStyle;
                                }
                                else
                                {
                                    cell1.CellStyle = cellStyle;
                                }
                            }

                            // Each Td value goes through SetCellValue, so its runtime type decides
                            // whether Excel stores a number, text, a date or a boolean.
                            object obj = table.Tr[i].Td[j];
                            SetCellValue(cell1, obj);
                        }
                    }
                    AutoSizeColumnNpoi(sheet, table);
                    process.Percentage = 100;
                    LogHelper.WriteLog("导出Excel结束");
                    // The old file is removed first because File.OpenWrite does not truncate, and
                    // a shorter workbook written over a longer file would leave old bytes at the
                    // end.
                    if (File.Exists(filePath))
                    {
                        File.Delete(filePath);
                    }

                    FileStream fileStream = File.OpenWrite(filePath);
                    workbook.Write(fileStream);
                    fileStream.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("数据导出到Excel失败：" + ex.Message);
                    return false;
                }
            });

            return success;
        }

        private static void AutoSizeColumnNpoi(ISheet sheet, Table table)//自动列宽
        {
            // Auto-sizes only as many columns as the first row has cells; any extra columns that a
            // longer later row adds keep their preset or default width. Failures are logged and
            // swallowed, so the file is still written.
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
                    LogHelper.WriteLog("导出Excel-表格没有行或者没有列");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("导出Excel-设置自动列宽失败", ex);
            }
        }

        #endregion excel导入导出
    }
}
