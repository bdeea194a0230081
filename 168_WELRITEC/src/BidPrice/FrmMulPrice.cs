/*
 * Edits a bid's multi-item price table (gridMulPrice) together with its total-price table
 * (gridTotal), both built by SourceGridDirector from XML files under Consts.BidEditPath. LoadData
 * resolves the file paths, deserializes the item settings and table model, and runs FileAnalyze,
 * which reads the title rows to set the column-role indices and the editable, visible and numeric
 * column lists. InitForm must come after it, because it builds both grids through the
 * SetMultiCell, SetTotalCell, SetTotalRow and SetTotalGrid hooks, which read those lists. The form
 * registers itself as a SourceGrid controller, so each cell edit reaches OnValueChanged, which
 * recomputes the row, the totals in gridTotal and any subtotal; paste, Excel import, row deletion
 * and ratio adjustment also end in that total recalculation. SaveData writes the grid XML, the
 * total XML and BidPrice.xml, then shows the PDF dialog.
 */
using SourceGrid.Cells.Controllers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SourceGrid;
using WELRITEC.FormBase;
using System.Configuration;
using WELRITEC.BidPriceLibrary;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.PriceModels;
using Comm.Library.XML;
using WELRITEC.BidPriceLibrary.BusinessLogic.SourceGridBuilder;
using WELRITEC.BidPriceLibrary.BusinessLogics.SourceGridBuilder;
using WELRITEC.FormBase.Common;
using System.Xml.Serialization;
using WELRITEC.BaseLibrary.OfficeHelper;
using System.IO;
using WELRITEC.BidPrice.Common;
using System.Text.RegularExpressions;
using Comm.Library.Log;
using System.Diagnostics;
using Comm.Library;
using WELRITEC.BidPriceLibrary.FileHelper;
using WELRITEC.BaseHelper;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.JsonHelper;
using WELRITEC.Internationalized;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using ICell = NPOI.SS.UserModel.ICell;
// Names two imported namespaces declare: the log, the WinForms application, the price table's XML table.
using LogHelper = Comm.Library.Log.LogHelper;
using Application = System.Windows.Forms.Application;
using Table = WELRITEC.BidPriceLibrary.FileHelper.Table;

namespace WELRITEC.BidPrice
{
    public partial class FrmMulPrice
        : Form, IController
    {
        /// <summary>
        /// Root panel that InitializeComponent docks over the whole form; unlike the other
        /// controls, its field is declared in this half of the partial class, and the designer half
        /// only assigns and configures it.
        /// </summary>
        private Comm.Controls.VCL.PanelEx pnlSelItem;

        /// <summary>
        /// Set by the first LoadData call, so later calls return at once; the paths, parsed XML and
        /// column lists are built once per form instance.
        /// </summary>
        private bool isLoaded;//是否页面完成加载
        /// <summary>
        /// Deserialized in LoadData. It supplies the table name, title, unit, currency and
        /// conversion rate read by InitForm, GetPriceFormat, FillPrice, TotalPriceCalc and
        /// GetUnitAndResetPrice, so none of those may run before LoadData.
        /// </summary>
        private MulPriceFileItem mulPriceFileItem;

        /// <summary>
        /// Set by the three-argument constructor, but LoadData overwrites it with a path built from
        /// Consts.BidEditPath and Consts.bidPriceTableItemInfo.
        /// </summary>
        private string mulPriceFileItemPath = string.Empty;

        /// <summary>
        /// XML of the item grid: InitForm builds gridMulPrice from it, ConverFromExcelToGrid
        /// rereads its header row, SaveGridXml rewrites it and lblExportModel_Click exports the
        /// Excel template from it.
        /// </summary>
        private string mulPriceXmlPath = string.Empty;
        /// <summary>
        /// XML of the total grid: InitForm builds gridTotal from it, GetTotalIsMust reads it and
        /// ExportTotalXml deletes and rewrites it.
        /// </summary>
        private string totalPriceXml = string.Empty;
        /// <summary>
        /// Copied into row 0's IsCanFillRow by SaveGridXml; when it is null, the row keeps the
        /// value it was loaded with.
        /// </summary>
        private readonly string isCanRowEdit;
        /// <summary>
        /// Compared with the lower-case text "true". LoadData replaces the default with the
        /// isAbsolutelyCanEditMulPriceRowData app setting; when that equals "true" and no column is
        /// hidden, lblDelRow_Click drops its own-row check and ConverFromExcelToGrid writes into
        /// columns outside editColList.
        /// </summary>
        private string isAbsolutelyCanEditMulPriceRowData = Boolean.TrueString.ToLower();
        /// <summary>
        /// Set by FileAnalyze when the tax-rate title cell contains "%". When true, a rate such as
        /// 13 is divided by 100 and rounded to _KeepDecimalPlacesValue places; when false, the rate
        /// is used as a fraction such as 0.13 and formatted with "0.##".
        /// </summary>
        private bool isTaxRateHasPercent;

        /// <summary>
        /// True while InitForm builds the grids, so OnValueChanged neither flags the table as
        /// changed nor recalculates for the values the builder writes into cells.
        /// </summary>
        private bool isLoading;//是否加载
        /// <summary>
        /// Guard for OnValueChanged. The recalculation writes cell values, which raise
        /// OnValueChanged again, and those nested calls return without recalculating.
        /// </summary>
        private bool isCalc;//是否计算

        /// <summary>
        /// Row model of gridMulPrice whose rows line up with the grid rows by index. LoadData
        /// deserializes it, DeleteEmptyRow resets it to gridMulPrice.Tag, and SaveGridXml replaces
        /// it with the table it has just written.
        /// </summary>
        private SourceGridTable mulTableInfo = new SourceGridTable();
        /// <summary>
        /// First data row of an imported sheet. CheckImportFile sets it to the row after the
        /// matching header row, and CheckImportFileRowData reads the data rows from there.
        /// </summary>
        private int startRowIndex = 1;//默认数据的开始行索引
        /// <summary>
        /// Row of gridTotal whose row type is "totalPrice", found by SetTotalRow; -1 means none.
        /// TotalPriceCalc writes the taxed total into column 1 of this row.
        /// </summary>
        private int totalRowIndex = -1;//总报价行索引
        /// <summary>
        /// Row of gridTotal flagged IsBidPrice "false" that carries a Code; the untaxed total goes
        /// into its column 1. -1 means none.
        /// </summary>
        private int noTaxTotalRowIndex = -1;//不含税总价行索引

        /// <summary>
        /// Row of gridTotal that becomes the main price item in BidPrice.xml and is shaded by
        /// SetTotalGrid; when SetTotalRow finds none, SetTotalGrid falls back to totalRowIndex.
        /// </summary>
        private int bidPriceRowIndex = -1; //报价项行索引
        /// <summary>
        /// True while an import or paste writes cells. ReCalcRowPrice then takes its import branch
        /// and ReCalcTotalPrice only logs, so callers recompute the totals once after clearing it.
        /// </summary>
        private bool isImportExcel;
        /// <summary>
        /// Maps the index of each subtotal row in gridMulPrice to its SubTotalCalcType. These rows
        /// are left out of the totals, so the keys must shift whenever rows are inserted or removed
        /// above them, as InserRowMethod and lblDelRow_Click do.
        /// </summary>
        private Dictionary<int, string> calcRowsInfo = new Dictionary<int, string>();

        /// <summary>
        /// Cleared by GetPriceFormat when the item has a currency code other than "CNY";
        /// TotalPriceCalc then shows the number followed by the unit, without the uppercase amount.
        /// </summary>
        private bool isCNY = true;//是否是人民币

        /// <summary>
        /// Indices of the quantity, tax-rate, unit-price, amount, untaxed unit-price and untaxed
        /// amount columns, taken from the ColType of title cells in FileAnalyze. -1 means the table
        /// has no such column, and every calculation checks for it before reading a cell.
        /// </summary>
        private int numberColIndex = -1;
        private int taxRateColIndex = -1;
        private int singlePriceColIndex = -1;
        private int priceColIndex = -1;
        private int noTaxSinglePriceColIndex = -1;
        private int noTaxPriceColIndex = -1;
        /// <summary>
        /// Columns recorded by FileAnalyze as right- or center-aligned; SaveData hands both lists
        /// to FrmCreatePricePdf.
        /// </summary>
        private readonly List<int> rightColumnIndexList = new List<int>();
        private readonly List<int> centerColumnIndexList = new List<int>();
        /// <summary>
        /// Columns whose editors get digit filtering and whose pasted text must be a number;
        /// FileAnalyze adds every numeric-role column and every column typed "number".
        /// </summary>
        private List<int> numberColList = new List<int>();//InstalCount数量列
        /// <summary>
        /// Keyed by SubTotalCalcType as stored in calcRowsInfo; the value is used as the gridTotal
        /// row whose column 1 shows the untaxed subtotal.
        /// </summary>
        private readonly Dictionary<string, int> notaxSubTotalColList = new Dictionary<string, int>();
        /// <summary>
        /// Same mapping for taxed subtotals, read by ReCalcSubTotalPrice and
        /// TotalGridXmlToPriceXml.
        /// </summary>
        private readonly Dictionary<string, int> totalPriceSubTotalColList = new Dictionary<string, int>();

        /// <summary>
        /// Together with isCanChange and showText this lets a number cell undo text that did not
        /// come from an accepted keystroke: Control_Enter saves the text, Control_KeyPress sets
        /// isCanChange for accepted keys, and Control_TextChanged restores the saved text on the
        /// first change when no key was accepted.
        /// </summary>
        private bool isEnter;
        private bool isCanChange;
        private string showText;//输入前的旧值
        /// <summary>
        /// Number format for every price written to the grid: "0.##" for yuan and "0.######" for
        /// 万元, set by GetPriceFormat at the end of FileAnalyze.
        /// </summary>
        private string priceStrFormat;
        /// <summary>
        /// Sum from the latest TotalPriceCalc call. ReCalcTotalPrice runs the taxed total first and
        /// the untaxed total second, so with an untaxed total row this holds the untaxed sum.
        /// </summary>
        public double totalPrice = 0;//总价值
        /// <summary>
        /// True when amounts are in 万元. TotalPriceCalc then multiplies by 10000 for the range check
        /// and the uppercase text, and the price-item exports multiply the stored value by 10000.
        /// </summary>
        private bool isWanYuan;

        /// <summary>
        /// Decimal places for percent tax rates; only the parameterless constructor reads it from
        /// configuration, otherwise it stays 0.
        /// </summary>
        private int _KeepDecimalPlacesValue = 0;//保留的小数位数

        /// <summary>
        /// Unit text from the item with a leading "单位：" or "单位:" removed by GetPriceFormat; it is
        /// passed to FrmWriteTotalPrice and stored on the exported price items.
        /// </summary>
        private string unitStr;
        private int nameColIndex;
        private List<int> autoAddColList;
        private List<int> imageColList;
        /// <summary>
        /// Columns marked IsNeedFill on a title row. Outside added and self-built rows these are
        /// the only editable cells, and pasted data for other columns is refused unless the edit
        /// setting allows it.
        /// </summary>
        private List<int> editColList;
        /// <summary>
        /// Title columns not put into editColList; passed to the Excel template export as its
        /// non-editable columns.
        /// </summary>
        private List<int> notEditColList;
        /// <summary>
        /// Hidden columns: removed from the HTML table, left out of paste mapping, passed to the
        /// export, and carried over from the old model by SaveGridXml.
        /// </summary>
        private List<int> notVisibleColList;
        /// <summary>
        /// Visible columns in title order; pasted and imported values are mapped through it, so the
        /// n-th value goes to the n-th visible column counted from the start column.
        /// </summary>
        private List<int> visibleColList;
        /// <summary>
        /// Columns of gridTotal holding a title cell, gathered by SetTotalRow without duplicates.
        /// </summary>
        private List<int> totalTitleColList;
        /// <summary>
        /// Title rows of gridMulPrice; SaveGridXml writes width percentages and header attributes
        /// only for these rows.
        /// </summary>
        private List<int> mulTitleRowList;
        /// <summary>
        /// Columns flagged IsAddToSinglePrice; in the group-buy template their sum becomes the
        /// row's unit price.
        /// </summary>
        private List<int> addToSinglePriceListCount = new List<int>();

        /// <summary>
        /// Invoked from FrmMulPrice_Load when a subscriber is set.
        /// </summary>
        public BidPriceHelper.priceFormLoadedEvent priceFormLoadedEvent;

        public EventHandler formEvent;

        #region tip
        /// <summary>
        /// Allowed tax-rate texts, the comma-separated configuration value split into entries. They
        /// are the options of the tax-rate combo box and the only values a right-click paste may
        /// put into that column; an empty setting gives one empty entry.
        /// </summary>
        private string[] _taxStrArry;
        /// <summary>
        /// Rows of gridTotal whose column 1 must be filled, loaded on demand by GetTotalIsMust.
        /// </summary>
        private List<int> totalIsMustRowList;
        /// <summary>
        /// Columns of gridMulPrice flagged IsMustFillCell on a title row; CheckMulIsMust checks
        /// them on every data row.
        /// </summary>
        private List<int> mulIsMustColList;
        #endregion

        /// <summary>
        /// The parameterless constructor is the only one that reads the decimal-places setting; the
        /// other constructor leaves _KeepDecimalPlacesValue at 0.
        /// </summary>
        public FrmMulPrice()
        {
            InitializeComponent();
            _taxStrArry = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetTaxRateValue().Split(',');
            var keepDecimalPlacesValue = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetKeepDecimalPlacesValue();
            // An empty setting keeps 0 places; a non-numeric one makes Convert.ToInt32 throw out
            // of the constructor.
            if (!string.IsNullOrEmpty(keepDecimalPlacesValue))
            {
                _KeepDecimalPlacesValue = Convert.ToInt32(keepDecimalPlacesValue);
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmMulPrice(string itemPath, string mulPriceXmlPath, string totalPriceXml)
        {
            // The paths given here are replaced when LoadData runs, since LoadData builds all
            // three from Consts.BidEditPath.
            InitializeComponent();
            mulPriceFileItemPath = itemPath;
            this.mulPriceXmlPath = mulPriceXmlPath;
            this.totalPriceXml = totalPriceXml;
            _taxStrArry = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetTaxRateValue().Split(',');
        }
        #region event
        /// <summary>
        /// 总报价整个总单元格可点击
        /// </summary>
        private void gridTotal_MouseClick(object sender, MouseEventArgs e)
        {
            // Attached by SetTotalRow only when the table has no amount column, so the total
            // cannot be computed and is typed in instead. A click on column 1 of the taxed or
            // untaxed total row opens FrmWriteTotalPrice for that row; other cells are ignored.
            if (gridTotal.MouseCellPosition.Row == totalRowIndex && gridTotal.MouseCellPosition.Column == 1)
            {
                FillPrice(totalRowIndex);
            }
            else if (gridTotal.MouseCellPosition.Row == noTaxTotalRowIndex && gridTotal.MouseCellPosition.Column == 1)
            {
                FillPrice(noTaxTotalRowIndex);
            }
        }

        /// <summary>
        /// 添加行
        /// </summary>
        private void lblAddRow_Click(object sender, EventArgs e)
        {
            // The table is marked changed before the row is inserted.
            Consts.mulPriceGridChanged = true;
            var regionInfo = gridMulPrice.Selection.GetSelectionRegion();
            if (gridMulPrice.Selection != null && regionInfo.m_RangeCollection.Count > 0)
            {
                // Whichever branch runs, the row is appended after the last row, because
                // InserRowMethod receives Rows.Count as the insert position.
                int selectRowIndex = regionInfo.m_RangeCollection[0].End.Row + 1;
                if (selectRowIndex > 0)
                    InserRowMethod(gridMulPrice.Rows.Count, true);
                else
                    InserRowMethod(gridMulPrice.Rows.Count, true);
            }
            else
            {
                InserRowMethod(gridMulPrice.Rows.Count, true);
            }

            // ResetGridSize shrinks the total panel as the item rows grow.
            ResetGridSize();
        }

        /// <summary>
        /// 删除行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblDelRow_Click(object sender, EventArgs e)
        {
            // Row 0 is the header, so an active position there is not a deletable row and the user
            // is asked to select one.
            if (gridMulPrice.Selection != null && gridMulPrice.Selection.ActivePosition.Row > 0)
            {
                var regionInfo = gridMulPrice.Selection.GetSelectionRegion();

                if (regionInfo.m_RangeCollection.Count == 0)
                    return;
                // Only the first selected range counts. A range starting on the header is clipped
                // to row 1 with its count reduced: start 0 and count 3 becomes start 1 and count
                // 2.
                int startRow = regionInfo.m_RangeCollection[0].Start.Row;
                int rowCount = regionInfo.m_RangeCollection[0].RowsCount;
                if (startRow < 1)
                {
                    rowCount -= 1 - startRow;
                    startRow = 1;
                }

                // With the setting "true" and no hidden column every row may be deleted; otherwise
                // each selected row must be tagged "buildByOneselfRow", either as a string Tag or
                // as the BuildRowType of a SourceGridRow Tag, or the whole delete stops with a
                // message.
                if (isAbsolutelyCanEditMulPriceRowData == "true" && notVisibleColList.Count <= 0)
                {
                }
                else
                {
                    for (int i = startRow; i < startRow + rowCount; i++)
                    {
                        if (gridMulPrice.Rows[i].Tag != null && gridMulPrice.Rows[i].Tag is string)
                        {
                            string tag = gridMulPrice.Rows[i].Tag as string;
                            if (tag != "buildByOneselfRow")
                            {
                                FrmMessageBox.FrmMessage.ShowModal("只能删除自己添加的行！");
                                return;
                            }
                        }
                        else
                        {
                            SourceGridRow rowInfo = gridMulPrice.Rows[i].Tag as SourceGridRow;
                            if (rowInfo.BuildRowType == null || !rowInfo.BuildRowType.Equals("buildByOneselfRow"))
                            {
                                FrmMessageBox.FrmMessage.ShowModal("只能删除自己添加的行！");

                                return;
                            }
                        }
                    }
                }

                // Only the first row of the range is checked for values; any non-null cell there
                // asks for confirmation, and No cancels the whole delete.
                var isDelete = false;
                for (int j = 0; j < gridMulPrice.Columns.Count; j++)
                {
                    if (gridMulPrice[startRow, j].Value != null)
                    {
                        isDelete = true;
                        break;
                    }
                }
                if (isDelete)
                {
                    if (FrmMessageBox.FrmMessage.Show("该行存在数据，是否继续删除?", FrmMessageType.YesNo) == DialogResult.No)
                    {
                        return;
                    }
                }

                // A cell on startRow that spans rows below it is recreated one row lower before
                // removal: a value at row 4 with RowSpan 3 becomes a cell at row 5 with RowSpan 2,
                // the same ColumnSpan and a centred string editor, so the merged block below
                // survives.
                for (int i = 0; i < gridMulPrice.Columns.Count; i++)
                {
                    if (gridMulPrice[startRow, i] == null)
                    {
                        continue;
                    }
                    var row = gridMulPrice[startRow, i].RowSpan;
                    if (row > 1)
                    {
                        if (gridMulPrice[startRow, i].Range.Start.Row == startRow)
                        {
                            var col = gridMulPrice[startRow, i].ColumnSpan;
                            var cellValue = gridMulPrice[startRow, i].Value;
                            gridMulPrice[startRow, i] = null;
                            gridMulPrice[startRow + 1, i] = new SourceGrid.Cells.Cell(cellValue);
                            var cellView = new SourceGrid.Cells.Views.Cell();
                            cellView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                            var cellEditor = new SourceGrid.Cells.Editors.TextBox(typeof(string));
                            gridMulPrice[startRow + 1, i].Editor = cellEditor;
                            gridMulPrice[startRow + 1, i].View = cellView;
                            gridMulPrice[startRow + 1, i].RowSpan = row - 1;
                            gridMulPrice[startRow + 1, i].ColumnSpan = col;

                            gridMulPrice.InvalidateRange(regionInfo.m_RangeCollection[0]);
                        }
                    }
                }

                // Each pass removes startRow, and the next selected row moves into that index.
                // calcRowsInfo drops the removed key and moves higher keys down by one, so keys
                // {2, 5} with row 3 removed become {2, 4}; the SourceGridTable in the grid Tag
                // loses the same row, keeping model and grid aligned.
                for (int i = 0; i < rowCount; i++)
                {
                    gridMulPrice.Rows.Remove(startRow);
                    calcRowsInfo = calcRowsInfo.Where(kv => kv.Key != startRow).ToDictionary(kv => kv.Key > startRow ? kv.Key - 1 : kv.Key, kv => kv.Value);

                    var sourceGridTable = gridMulPrice.Tag as SourceGridTable;
                    if (sourceGridTable != null)
                    {
                        sourceGridTable.SourceGridRows.RemoveAt(startRow);
                    }
                }
                // Totals are recomputed once, after all removals.
                ReCalcTotalPrice(gridMulPrice);

                Consts.mulPriceGridChanged = true;
                ResetGridSize();
            }
            else
            {
                FrmMessageBox.FrmMessage.ShowModal("请选择需要删除的行");
            }
        }

        /// <summary>
        /// 粘贴excel文本
        /// </summary>
        private void lblPaste_Click(object sender, EventArgs e)
        {
            // The button is hidden in the designer. The click pastes clipboard text from the
            // selected cell in PASTE mode, which skips the tax-rate option check that RIGHTPASTE
            // applies.
            var clipBoardText = Clipboard.GetText();
            if (!string.IsNullOrEmpty(clipBoardText))
            {
                ConverFromExcelToGrid(clipBoardText, OperateDataType.PASTE, gridMulPrice);
            }
        }

        private void lblExportModel_Click(object sender, EventArgs e)
        {
            try
            {
                // Pending messages are processed and focus is moved to controls outside the grid
                // before the grid is read.
                Application.DoEvents();
                lblAddRow.Focus();
                pnlSelItemTop.Focus();

                // Only a table changed since its last save is rebuilt: empty rows are dropped, the
                // grid and total XML rewritten and both grids merged into the price-table HTML,
                // while LoadHelper shows its progress message.
                if (Consts.mulPriceGridChanged)
                {
                    LoadHelper.ShowMsg((msg) =>
                    {
                        msg.Message = "正在生成报价PDF文件，请稍等...";
                        DeleteEmptyRow(gridMulPrice);
                        SaveGridXml();
                        ExportTotalXml();
                        ConvertMulGridFromXmltoHtml();
                    }, null);
                }

                // The template is built from the XML at mulPriceXmlPath, with the hidden and
                // non-editable column lists and the organisation name passed along.
                SourceGridDirector.ExportExcel<ConductBidding>(this, BidPriceLibrary.Enums.SourceGridEnum.MultiPrice, mulPriceXmlPath, (string)mulPriceFileItem.Name, notVisibleColList, "01", -1, notEditColList, null, Consts.OrganizationName);
            }
            catch (Exception ex)
            {

                // A failure in either the save or the export ends here with a message and a log
                // entry.
                FrmMessageBox.FrmMessage.ShowModal("报价表保存失败，请重试");
                LogHelper.WriteLog("报价表保存失败:" + ex);
            }
        }

        /// <summary>
        /// 导入Execl
        /// </summary>
        private void lblImportExcel_Click(object sender, EventArgs e)
        {
            // isImportExcel is true only while SourceGridDirector.ImportExcel runs, so per-cell
            // recalculation uses its import branch and the totals are computed once afterwards.
            // SetIndertRowCell gives rows added by the import the same editors and editability as
            // rows added by hand, and IsForbidAddNewRow is passed on.
            isImportExcel = true;
            //导入Excel
            bool isImport = SourceGridDirector.ImportExcel<ConductBidding>(gridMulPrice, this, BidPriceLibrary.Enums.SourceGridEnum.MultiPrice, numberColIndex, visibleColList, editColList, numberColList, SetIndertRowCell, mulTableInfo.IsForbidAddNewRow, null);

            isImportExcel = false;
            ResetGridSize();
            ReCalcTotalPrice(gridMulPrice);
        }

        private void gridMulPrice_MouseClick(object sender, MouseEventArgs e)
        {
            // A right click shows the paste menu only when the clipboard holds text; the menu is
            // placed at a fixed offset from the click point, converted to screen coordinates
            // through the form.
            if (e.Button == MouseButtons.Right)
            {
                string clipBoardText = Clipboard.GetText();
                if (!string.IsNullOrEmpty(clipBoardText))
                {
                    var menuLocation = new Point(e.Location.X + 60, e.Location.Y + 135);
                    contextMenuStrip1.Show(this.PointToScreen(menuLocation));
                }
            }
        }

        private void PasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string clipBoardText = Clipboard.GetText();
            if (!string.IsNullOrEmpty(clipBoardText))
            {
                // RIGHTPASTE mode also checks tax-rate values against _taxStrArry.
                ConverFromExcelToGrid(clipBoardText, OperateDataType.RIGHTPASTE, gridMulPrice);
            }
        }

        private void gridMulPrice_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Acts only on the first TextChanged after Control_Enter. If Control_KeyPress has not
        /// accepted a key by then, the text is set back to showText; either way isCanChange becomes
        /// true, so later changes in the same edit pass through.
        /// </summary>
        private void Control_TextChanged(object sender, EventArgs e)
        {
            if (isEnter)
            {
                isEnter = false;
                if (!isCanChange)
                {
                    //得到验证失败输入框的文本
                    (sender as DevAge.Windows.Forms.DevAgeTextBox).Text = showText;
                }
                isCanChange = true;
            }
        }
        /// <summary>
        /// The text is captured only while no key has been accepted, so showText holds the value
        /// the cell had before this edit began.
        /// </summary>
        private void Control_Enter(object sender, EventArgs e)
        {
            isEnter = true;
            if (!isCanChange)
            {
                showText = (sender as DevAge.Windows.Forms.DevAgeTextBox).Text;
            }
        }
        /// <summary>
        /// Resetting both flags makes the next Enter capture fresh text.
        /// </summary>
        private void Control_Leave(object sender, EventArgs e)
        {
            isEnter = false;
            isCanChange = false;
        }

        /// <summary>
        /// Enables tsmTableEditer only when the clipboard holds text, so that paste item is greyed
        /// out otherwise.
        /// </summary>
        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                string clipBoardText = Clipboard.GetText();
                if (!string.IsNullOrEmpty(clipBoardText))
                {
                    tsmTableEditer.Enabled = true;
                }
                else
                {
                    tsmTableEditer.Enabled = false;
                }
            }
        }

        private void Control_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 8)//添加退格
            {
                return;
            }
            //数量、单价、价格、未税单价、未税金额
            SourceGrid.Cells.Editors.TextBox cell = (SourceGrid.Cells.Editors.TextBox)sender;
            // An editor with no edited value is treated as empty text.
            string editContent = "";
            if (cell != null && cell.GetEditedValue() != null)
            {
                editContent = cell.GetEditedValue().ToString();
            }

            // A dot is refused when the text already has one. Digits are accepted through
            // Char.IsNumber, which also accepts other Unicode number characters; every other key,
            // the minus sign included, is swallowed. Accepted keys set isCanChange so
            // Control_TextChanged keeps the change.
            if (e.KeyChar.Equals('.'))
            {
                if (editContent.Contains('.'))
                {
                    e.Handled = true;
                }
                else
                {
                    isCanChange = true;
                }
            }
            else if (!Char.IsNumber(e.KeyChar))
            {
                e.Handled = true;
            }
            else
            {
                isCanChange = true;
            }
        }

        /// <summary>
        /// Ctrl+V is refused when the text would exceed the configured cell limit. The length after
        /// pasting is clipboard length plus current length minus selected length: with a limit of
        /// 200, 150 characters, 10 selected and 70 pasted gives 210, so the paste is cancelled and
        /// the text restored.
        /// </summary>
        private void Control_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.V)
            {
                DevAge.Windows.Forms.DevAgeTextBox _sender = (DevAge.Windows.Forms.DevAgeTextBox)sender;
                string clipBoardText = Clipboard.GetText();
                if (!string.IsNullOrEmpty(clipBoardText))
                {
                    int maxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                    var oldText = _sender.Text;
                    var selectLength = _sender.SelectionLength;
                    int oldTextLength = oldText.Length;
                    if ((clipBoardText.Length + oldTextLength - selectLength) > maxLength)
                    {
                        FrmMessageBox.FrmMessage.ShowModal($"您录入的长度已超过最大长度，最大长度为{maxLength}");
                        _sender.Text = oldText;
                        e.Handled = true;
                        // SuppressKeyPress keeps the text box from acting on the key press after
                        // the refusal.
                        e.SuppressKeyPress = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Paste from the gridTotal context menu, checked by CheckCopyLength.
        /// </summary>
        private void tsmTableEditer_Click(object sender, EventArgs e)
        {
            CheckCopyLength(gridTotal);
        }

        /// <summary>
        /// Paste from the gridMulPrice editor context menu; CheckCopyLength also requires a number
        /// in number columns.
        /// </summary>
        private void tspMulEditor_Click(object sender, EventArgs e)
        {
            CheckCopyLength(gridMulPrice);
        }

        //界面上的所有按键消息，首先都会发送给这个函数，如果它没有进行处理（并不指定已处理，即Handled = true），那么被选中的那个控件会继续处理
        //如果你想让某个消息被某个控件处理，那么切记在FormKeyDown中指定e.Handled = true
        private void FrmMulPrice_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so this sees keys before the grid does. Ctrl+V
            // while gridMulPrice itself has focus pastes as RIGHTPASTE, starting at the selection.
            if (e.Control && e.KeyCode == Keys.V && gridMulPrice.Focused)
            {
                var pasteText = Clipboard.GetText();
                if (!string.IsNullOrEmpty(pasteText))
                {
                    ConverFromExcelToGrid(pasteText, OperateDataType.RIGHTPASTE, gridMulPrice);
                }
            }
            else if (e.KeyCode == Keys.Return && gridMulPrice.ContainsFocus)
            {
                // Return moves the focus one row down in the same column, with a header selection
                // counting as row 1: from row 3, column 2 the focus goes to row 4, column 2. At
                // the last row nothing happens.
                var regionInfo = gridMulPrice.Selection.GetSelectionRegion();
                int srartRow = 0;
                int srartCol = 0;
                if (regionInfo.m_RangeCollection.Count > 0)
                {
                    srartRow = regionInfo.m_RangeCollection[0].Start.Row == 0 ? 1 : regionInfo.m_RangeCollection[0].Start.Row;
                    srartCol = regionInfo.m_RangeCollection[0].Start.Column;
                }

                if ((srartRow + 1) > gridMulPrice.Rows.Count - 1)
                {
                    return;
                }
                var postion = new Position(srartRow + 1, srartCol);
                // The target cell's editor, when there is one, applies any pending edit before the
                // focus moves.
                gridMulPrice[srartRow + 1, srartCol]?.Editor?.ApplyEdit();
                gridMulPrice.Selection.Focus(postion, true);
            }
        }

        private void FrmMulPrice_Load(object sender, EventArgs e)
        {
            // With shortcuts off, Ctrl+V cannot put text into txtRatio that txtRatio_KeyPress
            // never checked.
            txtRatio.ShortcutsEnabled = false;
            priceFormLoadedEvent?.Invoke();
        }

        private void FrmMulPrice_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the split between the item grid and the total panel in step with the form
            // size.
            ResetGridSize();
        }

        private void gridMulPrice_Paint(object sender, PaintEventArgs e)
        {
        }
        #endregion

        #region private method

        /// <summary>
        /// Encodes the text as UTF-8 bytes, converts them to GB2312 and decodes them as GB2312;
        /// characters GB2312 cannot represent are replaced according to the encoding's fallback.
        /// </summary>
        private string utf8_gb2312(string text)
        {
            var sou = Encoding.GetEncoding("utf-8");
            var ecu = Encoding.GetEncoding("gb2312");
            var reBytes = sou.GetBytes(text);
            reBytes = Encoding.Convert(sou, ecu, reBytes);
            return ecu.GetString(reBytes);
        }

        /// <summary>
        /// Opens the file read-only, returns the encoding GetEncodingType detects and closes the
        /// stream in finally.
        /// </summary>
        private static Encoding GetType(string fileName)
        {
            var fs = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            try
            {
                return GetEncodingType(fs);
            }
            finally
            {
                fs.Close();
            }
        }

        /// <summary>
        /// 通过给定的文件流，判断文件的编码类型
        /// </summary>
        /// <param name="fs"></param>
        /// <returns></returns>
        static Encoding GetEncodingType(FileStream fs)
        {
            // Reads the whole stream and picks an encoding from its leading bytes, compared with
            // three fixed three-byte sequences. The first test also accepts any content
            // IsUTF8Bytes finds well formed, so pure ASCII text and an empty file are reported as
            // UTF-8; content matching nothing falls back to Encoding.Default.
            byte[] Unicode = new byte[] { 0xFF, 0xFE, 0x41 };
            byte[] UnicodeBIG = new byte[] { 0xFE, 0xFF, 0x00 };
            byte[] UTF8 = new byte[] { 0xEF, 0xBB, 0xBF }; //带BOM  

            Encoding reVal;
            BinaryReader r = new BinaryReader(fs, System.Text.Encoding.Default);
            int.TryParse(fs.Length.ToString(), out var i);
            byte[] ss = r.ReadBytes(i);
            if (IsUTF8Bytes(ss) || (ss[0] == 0xEF && ss[1] == 0xBB && ss[2] == 0xBF))
            {
                reVal = Encoding.UTF8;
            }
            else if (ss[0] == 0xFE && ss[1] == 0xFF && ss[2] == 0x00)
            {
                reVal = Encoding.BigEndianUnicode;
            }
            else if (ss[0] == 0xFF && ss[1] == 0xFE && ss[2] == 0x41)
            {
                reVal = Encoding.Unicode;
            }
            else
            {
                reVal = Encoding.Default;
            }
            r.Close();
            return reVal;
        }

        /// <summary>
        /// 判断是否是不带 BOM 的 UTF8 格式
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        static bool IsUTF8Bytes(byte[] data)
        {
            // Walks the bytes as UTF-8 sequences: remainingCount is the number of bytes still
            // expected in the current sequence, and 1 means a new sequence starts with this byte.
            // A lead byte such as 0xE4 has three leading one bits, so remainingCount becomes 3 and
            // the next two bytes must be continuation bytes.
            int remainingCount = 1; // 剩余的合法token数量
            for (int i = 0; i < data.Length; i++)
            {
                byte charByte = data[i];
                if (remainingCount == 1)
                {
                    // 判断第一个token字节的首位是否是0
                    if (charByte >= 0x80)
                    {
                        // 如果首位是1，那么这个token字节有多少个连续的从1开始的位
                        while (((charByte <<= 1) & 0x80) != 0)
                        {
                            // Each shift moves the next bit into the top position, so 0xC3 counts
                            // to 2 and 0xE4 to 3.
                            remainingCount++;
                        }
                        // 如果第一个字节连续的从1开始的位等于1或者大于等于7，则报错。
                        if (remainingCount == 1 || remainingCount >= 7)
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    // 后面的的任意token位的字节，首位必须是1，第二位是0
                    if ((charByte & 0xC0) != 0x80)
                    {
                        return false;
                    }
                    // Each valid continuation byte counts down until the sequence is complete.
                    remainingCount--;
                }
            }
            // Data that ends inside a sequence raises an exception rather than returning false,
            // and GetEncodingType does not catch it.
            if (remainingCount > 1)
            {
                throw new Exception("非预期的byte格式");
            }
            return true;
        }
      
        /// <summary>
        /// Instance twin of GetType used by the HTML merge: opens read-only, detects the encoding
        /// and closes the stream in finally.
        /// </summary>
        private Encoding GetFileEncodeType(string filename)
        {
            FileStream fs = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            try
            {
                return GetEncodingType(fs);
            }
            finally
            {
                fs.Close();
            }
        }

        /// <summary>
        /// 设置无模板生成的报价表Cell
        /// </summary>
        /// <param name="cellLocation"></param>
        /// <param name="gridTable"></param>
        /// <param name="cell"></param>
        /// <returns></returns>
        private SourceGrid.Cells.Cell SetTotalCell(Point cellLocation, SourceGridTable gridTable, SourceGrid.Cells.Cell cell)
        {
            // Hook SourceGridDirector calls for each gridTotal cell; cellLocation.X is the row and
            // Y the column. Cells of a row flagged IsBidPrice "true" become read-only, a column
            // typed "number" gets digit filtering, and an empty bidderName cell is filled with
            // Consts.OrganizationName and marked as needing no input when that name is non-empty.
            bool isNumberColumn = false;
            if (gridTable.SourceGridRows != null && gridTable.SourceGridRows.Count > 0)
            {
                if (!string.IsNullOrEmpty(gridTable.SourceGridRows[cellLocation.X].IsBidPrice)
                    && Convert.ToBoolean(gridTable.SourceGridRows[cellLocation.X].IsBidPrice))
                {
                    cell.Editor.EditableMode = SourceGrid.EditableMode.None;
                }
                else if (!string.IsNullOrEmpty(gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y].Type)
                    && gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y].Type.Equals("number"))
                {
                    isNumberColumn = true;
                }
                else if (!string.IsNullOrEmpty(gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y].CellType)
                        && gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y].CellType == "bidderName")
                {
                    if (string.IsNullOrEmpty(gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y].ContentValue))
                    {
                        gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y].ContentValue = Consts.OrganizationName;
                        if (!string.IsNullOrEmpty(Consts.OrganizationName))
                        {
                            gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y].IsNeedFill = "false";
                        }
                        // The cell's Tag becomes the updated column model, which ExportTotalXml
                        // later reads back as the cell's SourceGridCloumn.
                        cell.Value = Consts.OrganizationName;
                        cell.Tag = gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y];
                    }
                }
            }

            var curColumnInfo = gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y];
            // Title cells are read-only whatever their row.
            if (!string.IsNullOrEmpty(curColumnInfo.IsTitle) && Convert.ToBoolean(curColumnInfo.IsTitle))
            {
                cell.Editor.EditableMode = SourceGrid.EditableMode.None;
            }

            // The exact type test leaves other editors, such as combo boxes, without these hooks.
            if ((cell.Editor).GetType() == typeof(SourceGrid.Cells.Editors.TextBox))
            {
                // Number cells get the keystroke filter and the Enter, TextChanged and Leave
                // handlers described at isEnter; other text cells get the Ctrl+V length check and
                // a MaxLength from configuration.
                if (isNumberColumn)
                {
                    var numberEditor = (SourceGrid.Cells.Editors.TextBox)cell.Editor;
                    numberEditor.KeyPress += new KeyPressEventHandler(Control_KeyPress);
                    numberEditor.Control.TextChanged += new EventHandler(Control_TextChanged);
                    numberEditor.Control.Enter += new EventHandler(Control_Enter);
                    numberEditor.Control.Leave += new EventHandler(Control_Leave);
                }
                else
                {
                    var otherEditor = (SourceGrid.Cells.Editors.TextBox)cell.Editor;
                    otherEditor.Control.KeyDown += new KeyEventHandler(Control_KeyDown);
                    otherEditor.Control.MaxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                }
            }
            return cell;
        }

        /// <summary>
        /// 设置无模板生成的报价表row
        /// </summary>
        /// <param name="rowInfo"></param>
        /// <param name="tableInfo"></param>
        /// <param name="grid"></param>
        /// <returns></returns>
        private SourceGrid.Grid SetTotalRow(SourceGridRow rowInfo, SourceGridTable tableInfo, SourceGrid.Grid grid)
        {
            // Hook called for each gridTotal row. It records title columns, the bid-price row, the
            // taxed and untaxed total codes in BidPriceHelper and the total row; exceptions,
            // including Convert.ToBoolean on text other than "true" or "false", are logged and the
            // row is left as built.
            try
            {
                string rowType = rowInfo.RowType ?? string.Empty;
                int rowIndex = tableInfo.SourceGridRows.IndexOf(rowInfo);
                if (rowInfo.SourceGridColumns != null)
                {
                    // The first cell flagged IsTitle puts its column into totalTitleColList.
                    var isTitle = rowInfo.SourceGridColumns.Find(c => c.IsTitle != null && Convert.ToBoolean(c.IsTitle));
                    if (isTitle != null)
                    {
                        var titleIndex = rowInfo.SourceGridColumns.IndexOf(isTitle);
                        if (totalTitleColList == null)
                        {
                            totalTitleColList = new List<int>();
                        }
                        if (!totalTitleColList.Contains(titleIndex))
                        {
                            totalTitleColList.Add(titleIndex);
                        }
                    }
                }

                //是否报价项
                var isBidPrice = rowInfo.IsBidPrice ?? string.Empty;
                // IsBidPrice "true" marks the bid-price row and, with a Code, sets the taxed total
                // code; "false" with a Code marks the untaxed total row and its code; "false"
                // without a Code marks nothing.
                if (!string.IsNullOrEmpty(isBidPrice))
                {
                    if (Convert.ToBoolean(isBidPrice))
                    {
                        bidPriceRowIndex = rowIndex;
                    }

                    if (rowInfo.Code != null)
                    {
                        //含税总价Code
                        if (Convert.ToBoolean(isBidPrice))
                        {
                            BidPriceHelper.taxTotalPriceCode = rowInfo.Code;
                        }
                        else
                        {
                            BidPriceHelper.noTaxTotalPriceCode = rowInfo.Code;
                            noTaxTotalRowIndex = rowIndex;
                        }
                    }
                }
                else
                {
                    // Without IsBidPrice, a row whose type equals BidPriceHelper.priceRowStr is
                    // taken as the bid-price row.
                    if (rowType.Equals(BidPriceHelper.priceRowStr))
                    {
                        bidPriceRowIndex = rowIndex;
                    }
                }

                if (!string.IsNullOrEmpty(rowType))
                {
                    var cell0 = grid[rowIndex, 0];
                    var cell1 = grid[rowIndex, 1];
                    // For the "totalPrice" row: with an amount column the total is computed, so
                    // both cells are locked; without one the user enters it through
                    // gridTotal_MouseClick. Removing the handler before adding it keeps it
                    // attached once, however many rows reach this point.
                    if (rowType == "totalPrice")
                    {
                        totalRowIndex = rowIndex;
                        if (priceColIndex != -1)
                        {
                            //这两个cell总价自动设置不可编辑
                            cell0.Editor.EditableMode = SourceGrid.EditableMode.None;
                            cell1.Editor.EditableMode = SourceGrid.EditableMode.None;
                        }
                        else
                        {
                            grid.MouseClick -= new MouseEventHandler(gridTotal_MouseClick);
                            grid.MouseClick += new MouseEventHandler(gridTotal_MouseClick);
                        }
                        // Multiline lets the two-line "小写：…\r\n大写：…" text written by
                        // TotalPriceCalc show on separate lines.
                        if (cell1.Editor != null && (cell1.Editor).GetType() == typeof(SourceGrid.Cells.Editors.TextBox))
                        {
                            ((SourceGrid.Cells.Editors.TextBox)cell1.Editor).Control.Multiline = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("初始化总报价行出差：" + ex);
            }
            return grid;
        }

        /// <summary>
        /// 设置无模板生成的报价表grid
        /// </summary>
        /// <param name="tableInfo"></param>
        /// <param name="grid"></param>
        /// <returns></returns>
        private SourceGrid.Grid SetTotalGrid(SourceGridTable tableInfo, SourceGrid.Grid grid)
        {
            // Final gridTotal hook: falls back to the total row as bid-price row, clamps column
            // widths, shades the bid-price row and registers the form as controller, so its
            // IController handlers fire for total cells.
            if (bidPriceRowIndex == -1)
            {
                bidPriceRowIndex = this.totalRowIndex;
            }
            foreach (SourceGrid.GridColumn col in grid.Columns)
            {
                // A grid narrower than 110 pixels caps every column at 30 pixels; otherwise 30 is
                // the minimum. At width 100, 100 − 80 = 20 is below 30, so the cap applies.
                if (grid.Width - 80 < 30)
                {
                    col.MaximalWidth = 30;
                }
                else
                {
                    col.MinimalWidth = 30;
                }
            }

            if (bidPriceRowIndex != -1)
            {
                // The row's Tag must be a SourceGridRow; each of its columns gets
                // TotalPriceCellColor.
                var rowInfo = grid.Rows[bidPriceRowIndex].Tag as SourceGridRow;
                for (int i = 0; i < rowInfo.SourceGridColumns.Count; i++)
                {
                    grid[bidPriceRowIndex, i].View.BackColor = BidPriceLibrary.SourceGridConsts.TotalPriceCellColor;
                }
            }
            grid.Controller.AddController(this);
            return grid;
        }

        /// <summary>
        /// 设置多项报价生成的报价表Cell
        /// </summary>
        /// <param name="cellLocation"></param>
        /// <param name="gridTable"></param>
        /// <param name="cell"></param>
        /// <returns></returns>
        private SourceGrid.Cells.Cell SetMultiCell(Point cellLocation, SourceGridTable gridTable, SourceGrid.Cells.Cell cell)
        {
            // Hook for each gridMulPrice cell, also reached through SetIndertRowCell for inserted
            // and imported rows; X is the row and Y the column. Only row 0 is checked for the
            // IsTitle flag.
            bool isTitle = false;
            if (cellLocation.X < gridTable.SourceGridRows.Count)
            {
                if (cellLocation.X == 0)
                {
                    isTitle = gridTable.SourceGridRows[cellLocation.X].IsTitle != null && Convert.ToBoolean(gridTable.SourceGridRows[cellLocation.X].IsTitle);
                }
            }

            // A cell without an editor gets a string text box, so every cell has an editor whose
            // mode is set below.
            if (cell.Editor == null)
            {
                cell.Editor = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            }
            // Text editors get the configured length limit, the Ctrl+V length check and the paste
            // context menu; number columns also get the keystroke filter.
            if ((cell.Editor).GetType() == typeof(SourceGrid.Cells.Editors.TextBox))
            {
                SourceGrid.Cells.Editors.TextBox otherEditor = (SourceGrid.Cells.Editors.TextBox)cell.Editor;
                otherEditor.Control.MaxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                otherEditor.Control.KeyDown += new KeyEventHandler(Control_KeyDown);
                otherEditor.Control.ContextMenuStrip = cmsMulGridTableEditer;
                otherEditor.Control.MouseDown += Control_MouseDown;
                if (IsNumberColumn(cellLocation.Y))
                {
                    otherEditor.KeyPress += new KeyPressEventHandler(Control_KeyPress);
                    otherEditor.Control.TextChanged += new EventHandler(Control_TextChanged);
                    otherEditor.Control.Enter += new EventHandler(Control_Enter);
                    otherEditor.Control.Leave += new EventHandler(Control_Leave);
                }
                cell.Editor = otherEditor;
            }
            else if ((cell.Editor).GetType() == typeof(SourceGrid.Cells.Editors.ComboBox)
                && cell.Column.Index == taxRateColIndex)
            {
                SourceGrid.Cells.Editors.ComboBox editor = (SourceGrid.Cells.Editors.ComboBox)cell.Editor;
                editor.StandardValues = this._taxStrArry;
                editor.EditableMode = EditableMode.Focus | EditableMode.SingleClick;
                editor.StandardValuesExclusive = true;
                editor.AllowStringConversion = false;

                editor.Control.Tag = "taxRate";
                // After a value is picked, the grid selection moves to Position.Empty and the
                // combo is disabled and re-enabled.
                editor.Control.SelectedValueChanged += (sender, e) =>
                {
                    var comboBox = sender as DevAge.Windows.Forms.DevAgeComboBox;
                    if (comboBox != null)
                    {
                        if (comboBox.SelectedIndex > -1)
                        {
                            this.gridMulPrice.Selection.Focus(Position.Empty, true);
                            comboBox.Enabled = false;
                            comboBox.Enabled = true;
                        }
                    }
                };
                cell.Editor = editor;
            }

            #region 设置添加行和导入的数据可编辑
            // Editability is decided in order: rows beyond the model (added or imported) and rows
            // marked "buildByOneselfRow" are fully editable; model rows are editable only in
            // editColList columns outside a title row. Locked cells get the header colour on a
            // title row and the not-editable colour elsewhere, with number columns given their own
            // fixed colour.
            if (gridTable.SourceGridRows.Count <= cellLocation.X)
            {
                cell.Editor.EditableMode = EditableMode.DoubleClick | EditableMode.F2Key | EditableMode.AnyKey;
            }
            else if (gridTable.SourceGridRows[cellLocation.X].BuildRowType != null && gridTable.SourceGridRows[cellLocation.X].BuildRowType.Equals("buildByOneselfRow"))
            {
                cell.Editor.EditableMode = EditableMode.DoubleClick | EditableMode.F2Key | EditableMode.AnyKey;
            }
            else
            {
                if (editColList.Contains(cellLocation.Y) && !isTitle)
                {
                    cell.Editor.EditableMode = EditableMode.DoubleClick | EditableMode.F2Key | EditableMode.AnyKey;
                }
                else
                {
                    if (isTitle)
                    {
                        cell.Editor.EditableMode = EditableMode.None;
                        cell.View.BackColor = BidPriceLibrary.SourceGridConsts.HEADER_BACKCOLOR;
                    }
                    else
                    {
                        cell.Editor.EditableMode = EditableMode.None;
                        cell.View.BackColor = BidPriceLibrary.SourceGridConsts.NotEditCellColor;
                    }

                    if (IsNumberColumn(cellLocation.Y))
                    {
                        cell.View.BackColor = Color.FromArgb(254, 245, 236);
                    }
                }
            }
            #endregion
            return cell;
        }

        /// <summary>
        /// 设置多项报价生成的报价表grid
        /// </summary>
        /// <param name="tableInfo"></param>
        /// <param name="grid"></param>
        /// <returns></returns>
        private SourceGrid.Grid SetMultiGrid(SourceGridTable tableInfo, SourceGrid.Grid grid)
        {
            // Registers the form as controller, so every gridMulPrice cell reports edits to
            // OnValueChanged.
            grid.Controller.AddController(this);
            return grid;
        }

        /// <summary>
        /// Adapter with the signature SourceGridDirector expects for new rows; it runs SetMultiCell
        /// against the current mulTableInfo.
        /// </summary>
        private SourceGrid.Cells.Cell SetIndertRowCell(int rowIndex, int columnIndex, SourceGrid.Cells.Cell cell)
        {
            return this.SetMultiCell(new Point(rowIndex, columnIndex), mulTableInfo, cell);
        }

        /// <summary>
        /// 判断当前列是否是数值列
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <returns></returns>
        private bool IsNumberColumn(int columnIndex)
        {
            return numberColList.Contains(columnIndex);
        }

        /// <summary>
        /// 插入行方法
        /// </summary>
        /// <param name="rowCount"></param>
        /// <param name="isBuildOneselfRow"></param>
        private void InserRowMethod(int rowCount, bool isBuildOneselfRow)
        {
            // Inserts a row at index rowCount through SourceGridDirector, then moves every
            // subtotal key at or after that index up by one: with rowCount 5, keys {2, 5, 8}
            // become {2, 6, 9}. The callers pass Rows.Count, which appends, so existing keys stay
            // where they are.
            SourceGridDirector.InsertRowMethod<ConductBidding>(gridMulPrice, rowCount, 30, SetIndertRowCell);
            //重新Key记录的小计行数据
            calcRowsInfo = calcRowsInfo.Keys.ToDictionary<int, int, string>(key => { return key < rowCount ? key : (key + 1); }, key =>
            {
                return calcRowsInfo[key];
            });
        }

        /// <summary>
        /// 生成单元格
        /// </summary>
        /// <param name="text">单元格文本</param>
        /// <param name="color">单元格颜色</param>
        /// <param name="isHeader">是否表头单元格</param>
        /// <returns></returns>
        private SourceGrid.Cells.Cell CreateCell(string text, Color color, bool isHeader)
        {
            SourceGrid.Cells.Cell c = new SourceGrid.Cells.Cell();
            SourceGrid.Cells.Views.Cell view = null;
            view = new SourceGrid.Cells.Views.Cell();
            view.Font = new Font("微软雅黑", 12F);
            view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
            if (isHeader)
                view.Border = DevAge.Drawing.RectangleBorder.CreateInsetBorder(1, Color.DarkGray, Color.DarkGray);

            SourceGrid.Cells.Editors.TextBox editorControl = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            c.Editor = editorControl;
            view.WordWrap = true;
            view.BackColor = color;
            c.View = view;
            c.Value = text;
            return c;
        }

        /// <summary>
        /// 删除空行
        /// </summary>
        /// <param name="grid"></param>
        private void DeleteEmptyRow(SourceGrid.Grid grid)
        {
            /*如果第1行没有数据不删除第一行，如果有数据的话删除最后一行进行比对，重复则删除*/
            bool isCheckData = false;
            // Walks upward from the last row to row 1, so removing a row never shifts a row still
            // to be checked. isEmptyRow is set true when the row holds any non-empty text, and
            // isCheckData records that some row below already had data. Empty rows are removed
            // wherever they are: rows 1 to 4 with data only in row 3 leave that single row.
            for (int i = grid.RowsCount - 1; i >= 1; i--)
            {
                bool isEmptyRow = false;
                for (int j = 0; j < grid.ColumnsCount; j++)
                {
                    if (grid[i, j] != null && grid[i, j].Value != null && !string.IsNullOrEmpty(grid[i, j].Value.ToString()))
                    {
                        isEmptyRow = true;
                        isCheckData = true;
                        break;
                    }
                }
                if (!isEmptyRow)
                {
                    // When row 1 is empty and every row below it was empty too, it is kept as the
                    // one editable row: tagged "buildByOneselfRow", made editable, saved through
                    // SaveGridXml, and the method returns without the reset at the end.
                    if (i == 1 && !isCheckData)
                    {
                        var sourceGridRow = grid.Rows[i].Tag as SourceGridRow;
                        if (sourceGridRow != null)
                        {
                            sourceGridRow.BuildRowType = "buildByOneselfRow";
                        }
                        else
                        {
                            // Grid changes go through BaseCommonHelper.ControlInvoke, since this
                            // method also runs inside the LoadHelper.ShowMsg callback of
                            // lblExportModel_Click.
                            BaseCommonHelper.ControlInvoke(this, () =>
                            {
                                grid.Rows[i].Tag = new SourceGridRow
                                {
                                    BuildRowType = "buildByOneselfRow"
                                };
                            }, false);
                        }

                        // 置灰
                        for (int j = 0; j < grid.ColumnsCount; j++)
                        {
                            BaseCommonHelper.ControlInvoke(this, () =>
                            {
                                grid[i, j].View.BackColor = SourceGridConsts.EditCellColor;
                                grid[i, j].Editor.EditableMode = EditableMode.DoubleClick | EditableMode.F2Key | EditableMode.AnyKey;
                            }, false);
                        }
                        SaveGridXml();
                        return;
                    }
                    //删除行
                    BaseCommonHelper.ControlInvoke(this, () =>
                    {
                        grid.Rows.Remove(i);
                    }, false);
                    //删除MulGridTable的数据
                    SourceGridTable mulGridInfo = grid.Tag as SourceGridTable;
                    // The model row at the same index goes too, which requires grid.Tag to be a
                    // SourceGridTable whose rows line up with the grid.
                    mulGridInfo.SourceGridRows.RemoveAt(i);
                }
            }

            // The model held in the grid Tag becomes mulTableInfo, so SaveGridXml and
            // SetIndertRowCell see the trimmed rows.
            mulTableInfo = grid.Tag as SourceGridTable;
        }

        /// <summary>
        /// 重置总报价的表格大小
        /// </summary>
        /// <param name="filePath">xml数据文件的保存路径</param>
        private void ReSetTotalPriceSize(string filePath)
        {
            // Sizes gridTotal's columns from the width percentages in row 0 of the total XML. A
            // missing file throws before the try and is logged by InitForm's handler; empty data
            // is only logged.
            if (!File.Exists(filePath))
            {
                throw new Exception("未找到数据文件，请确认文件路径是否正确！");
            }
            try
            {
                var sourceGridData = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(filePath, "table");
                if (sourceGridData == null || sourceGridData.SourceGridRows == null || sourceGridData.SourceGridRows.Count == 0)
                {
                    LogHelper.WriteLog("总报价表xml数据为空");
                    return;
                }
                int colCount = sourceGridData.ColumnCount;
                // isHavePercent becomes "True" whenever row 0 has columns; the width texts are
                // then parsed after removing "%".
                var isHavePercent = false.ToString();
                if (sourceGridData.SourceGridRows[0].SourceGridColumns != null && sourceGridData.SourceGridRows[0].SourceGridColumns.Count > 0)
                {
                    isHavePercent = true.ToString();
                }
                if (Convert.ToBoolean(isHavePercent))
                {
                    // With two columns the first takes its percentage minus one pixel and the
                    // second the rest minus two: width 800 and "30%" give 239 and 559. Otherwise
                    // each column takes its own percentage, truncated by integer division.
                    if (colCount == 2)
                    {
                        var firstColSize = Convert.ToInt32(sourceGridData.SourceGridRows[0].SourceGridColumns[0].Width.Replace("%", ""));
                        gridTotal[0, 0].Column.Width = gridTotal.Width * firstColSize / 100 - 1;
                        gridTotal[0, 1].Column.Width = gridTotal.Width - gridTotal[0, 0].Column.Width - 2;
                    }
                    else
                    {
                        for (int i = 0; i < colCount; i++)
                        {
                            if (gridTotal[0, i] == null)
                            {
                                continue;
                            }
                            var colSize = Convert.ToInt32(sourceGridData.SourceGridRows[0].SourceGridColumns[i].Width.Replace("%", ""));
                            gridTotal[0, i].Column.Width = gridTotal.Width * colSize / 100 - 1;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("初始化表格数据出错！", ex);
            }
        }

        /// <summary>
        /// 重载表格大小
        /// </summary>
        private void ResetGridSize()
        {
            // Sums the heights of all item rows. When less than 120 pixels of pnlGrid would
            // remain, the total panel is fixed at 120; otherwise it takes what remains minus 50,
            // so pnlGrid 500 high with rows totalling 180 gives 270.
            int allRowHeight = 0;
            for (int i = 0, size = gridMulPrice.RowsCount; i < size; i++)
            {
                allRowHeight += gridMulPrice.Rows[i].Height;
            }
            if (pnlGrid.Height - allRowHeight < 120)
            {
                panel1.Height = 120;
            }
            else
            {
                panel1.Height = pnlGrid.Height - allRowHeight - 50;
            }
        }

        /// <summary>
        /// 用户点击总报价列触发，需要做手动输入操作
        /// </summary>
        /// <param name="rowIndex">总价所在行索引</param>
        private void FillPrice(int rowIndex)
        {
            // Passes the unit, conversion rate and currency code, each empty when absent, to
            // FrmWriteTotalPrice; on OK its TotalPriceString goes into column 1 of the chosen row.
            // The dialog is disposed whichever way it closes.
            var unitConversionRate = "";
            if (mulPriceFileItem.UnitConversionRate != null && !string.IsNullOrEmpty(mulPriceFileItem.UnitConversionRate.ToString()))
            {
                unitConversionRate = mulPriceFileItem.UnitConversionRate.ToString();
            }

            var currencyCode = "";
            if (mulPriceFileItem.CurrencyCode != null && !string.IsNullOrEmpty(mulPriceFileItem.CurrencyCode.ToString()))
            {
                currencyCode = mulPriceFileItem.CurrencyCode.ToString();
            }
            FrmWriteTotalPrice frmwtp = new FrmWriteTotalPrice(unitStr, unitConversionRate, currencyCode);
            if (frmwtp.ShowDialog(this) == DialogResult.OK)
            {
                string strTotalPrice = frmwtp.TotalPriceString;
                gridTotal[rowIndex, 1].Value = strTotalPrice;
            }
            frmwtp.Dispose();
        }

        /// <summary>
        /// 计算单行价格
        /// </summary>
        ///  <param name="grid"></param>
        /// <param name="rowIndex"></param>
        /// <param name="changeCellIndex"></param>
        private void ReCalcRowPrice(SourceGrid.Grid grid, int rowIndex, int changeCellIndex)
        {
            // Recomputes one row of gridMulPrice after the cell in column changeCellIndex changed.
            // First the untaxed and taxed unit prices are brought into line through the tax rate,
            // then amounts become quantity times unit price, and finally a taxed amount is derived
            // when none was set. Each value read is formatted with priceStrFormat and written back
            // before use, so later steps work with the shown figures; unparsable text counts as 0
            // and exceptions are logged.
            try
            {
                // Row 0 is the header.
                if (rowIndex < 1)
                {
                    return;
                }
                // A table with neither quantity nor tax-rate column has nothing to recompute.
                if (numberColIndex == -1 && taxRateColIndex == -1)
                {
                    return;
                }

                bool isCalcNoTotalPrice = false;
                bool isCalcTotalPrice = false;
                bool isCalcNumber = false;
                bool isCalcBySingle = false;
                bool isCalcBySingle2 = false;

                // Editing branch: only an edit of the untaxed unit price, quantity or tax rate,
                // with a tax-rate cell present, recomputes the taxed unit price from the untaxed
                // one.
                if (!isImportExcel)
                {
                    // 当改变的是未税单价、数量或税率时，当税率不为空时根据税率算出含税单价
                    if (noTaxSinglePriceColIndex != -1 && grid[rowIndex, noTaxSinglePriceColIndex] != null)
                    {
                        // isCalcBySingle2 becomes true whenever the row has an untaxed unit-price
                        // cell, even when that cell was not the one edited, which later lets the
                        // untaxed amount be computed.
                        isCalcBySingle2 = true;
                        if (changeCellIndex.Equals(noTaxSinglePriceColIndex) || changeCellIndex.Equals(numberColIndex)
                            || changeCellIndex.Equals(taxRateColIndex))
                        {

                            if (taxRateColIndex != -1 && grid[rowIndex, taxRateColIndex] != null && isCalcBySingle2)
                            {
                                double noTaxRownIndexSinglePrice;

                                if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                                {
                                    double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out noTaxRownIndexSinglePrice);
                                }
                                else
                                {
                                    noTaxRownIndexSinglePrice = 0;
                                }

                                double taxRate;
                                if (grid[rowIndex, taxRateColIndex].Value != null)
                                    double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRate);
                                else
                                    taxRate = 0;

                                // In percent mode the rate is rounded to _KeepDecimalPlacesValue
                                // places, so with 0 places 13.4 becomes 13; otherwise it is
                                // formatted "0.##", so 0.1333 becomes 0.13. The rounded rate is
                                // written back to its cell.
                                double dbTaxRate = 0;
                                if (!isTaxRateHasPercent)
                                {
                                    string strTax = taxRate.ToString("0.##");
                                    grid[rowIndex, taxRateColIndex].Value = strTax;
                                    dbTaxRate = double.Parse(strTax);
                                }
                                else
                                {
                                    //反写格式化后的值
                                    string strTax = Math.Round(taxRate, _KeepDecimalPlacesValue).ToString();
                                    grid[rowIndex, taxRateColIndex].Value = strTax;
                                    dbTaxRate = double.Parse(strTax);
                                }

                                //反写格式化后的值
                                var strNoTaxSingle = noTaxRownIndexSinglePrice.ToString(priceStrFormat);
                                grid[rowIndex, noTaxSinglePriceColIndex].Value = strNoTaxSingle;
                                double dbNoTaxSingle = double.Parse(strNoTaxSingle);

                                // Taxed unit price = untaxed × (1 + rate / 100) in percent mode,
                                // or untaxed × (1 + rate) otherwise: 100 at 13 or at 0.13 gives
                                // 113.
                                if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                                {
                                    if (isTaxRateHasPercent)
                                    {
                                        grid[rowIndex, singlePriceColIndex].Value = (dbNoTaxSingle * (1 + (dbTaxRate / 100))).ToString(priceStrFormat);
                                    }
                                    else
                                    {
                                        grid[rowIndex, singlePriceColIndex].Value = (dbNoTaxSingle * (1 + dbTaxRate)).ToString(priceStrFormat);
                                    }
                                }

                                // isCalcBySingle tells the next block that the unit prices are
                                // already settled.
                                isCalcBySingle = true;
                            }
                        }
                    }
                    // Otherwise an edit of the taxed unit price, quantity or tax rate recomputes
                    // the untaxed unit price, provided the tax-rate cell and untaxed column exist.
                    if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null && !isCalcBySingle)
                    {
                        if (changeCellIndex.Equals(singlePriceColIndex) || changeCellIndex.Equals(numberColIndex)
                            || changeCellIndex.Equals(taxRateColIndex))
                        {
                            if (taxRateColIndex != -1 && grid[rowIndex, taxRateColIndex] != null && noTaxSinglePriceColIndex != -1)
                            {
                                double singlePrice;
                                if (grid[rowIndex, singlePriceColIndex].Value != null)
                                    double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out singlePrice);
                                else
                                    singlePrice = 0;

                                double taxRate;
                                if (grid[rowIndex, taxRateColIndex].Value != null)
                                    double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRate);
                                else
                                    taxRate = 0;

                                double dbTaxRate = 0;
                                if (!isTaxRateHasPercent)
                                {
                                    string strTax = taxRate.ToString("0.##");
                                    grid[rowIndex, taxRateColIndex].Value = strTax;
                                    dbTaxRate = double.Parse(strTax);
                                }
                                else
                                {
                                    //反写格式化后的值
                                    string strTax = Math.Round(taxRate, _KeepDecimalPlacesValue).ToString();
                                    grid[rowIndex, taxRateColIndex].Value = strTax;
                                    dbTaxRate = double.Parse(strTax);
                                }


                                //反写格式化后的值
                                string strSinglePrice = singlePrice.ToString(priceStrFormat);
                                grid[rowIndex, singlePriceColIndex].Value = strSinglePrice;
                                double dbSinglePrice = double.Parse(strSinglePrice);

                                // Untaxed = taxed ÷ (1 + rate / 100), or ÷ (1 + rate): 113 at 13
                                // gives 100. A zero rate copies the taxed price unchanged.
                                if (noTaxSinglePriceColIndex != -1 && grid[rowIndex, noTaxSinglePriceColIndex] != null)
                                {
                                    if (dbTaxRate.Equals(0))
                                    {
                                        grid[rowIndex, noTaxSinglePriceColIndex].Value = dbSinglePrice.ToString(priceStrFormat);
                                    }
                                    else
                                    {
                                        if (isTaxRateHasPercent)
                                        {
                                            grid[rowIndex, noTaxSinglePriceColIndex].Value = (dbSinglePrice / (1 + (dbTaxRate / 100))).ToString(priceStrFormat);
                                        }
                                        else
                                        {
                                            grid[rowIndex, noTaxSinglePriceColIndex].Value = (dbSinglePrice / (1 + dbTaxRate)).ToString(priceStrFormat);
                                        }
                                    }
                                }
                                isCalcBySingle2 = true;
                            }
                        }
                    }
                }
                else
                {
                    // Import branch: the edited column is ignored. A positive untaxed unit price,
                    // with a tax-rate column, drives the taxed price; otherwise the untaxed price
                    // is derived from the taxed one as in the editing branch.
                    bool isBySingle2Index = true;
                    if (noTaxSinglePriceColIndex != -1 && grid[rowIndex, noTaxSinglePriceColIndex] != null)
                    {
                        isCalcBySingle2 = true;
                        if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                        {
                            double noTaxSinglePriceValue;
                            double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out noTaxSinglePriceValue);
                            // A zero, negative or unparsable untaxed price counts as missing here.
                            if (taxRateColIndex != -1 && noTaxSinglePriceValue > 0)
                            {
                                // 由未税单价计算含税单价
                                double noTaxRownIndexSinglePrice;

                                if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                                {
                                    double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out noTaxRownIndexSinglePrice);
                                }
                                else
                                {
                                    noTaxRownIndexSinglePrice = 0;
                                }

                                double taxRate;
                                if (grid[rowIndex, taxRateColIndex].Value != null)
                                    double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRate);
                                else
                                    taxRate = 0;

                                double dbTaxRate = 0;
                                if (!isTaxRateHasPercent)
                                {
                                    string strTax = taxRate.ToString("0.##");
                                    grid[rowIndex, taxRateColIndex].Value = strTax;
                                    dbTaxRate = double.Parse(strTax);
                                }
                                else
                                {
                                    //反写格式化后的值
                                    string strTax = Math.Round(taxRate, _KeepDecimalPlacesValue).ToString();
                                    grid[rowIndex, taxRateColIndex].Value = strTax;
                                    dbTaxRate = double.Parse(strTax);
                                }

                                //反写格式化后的值
                                var strNoTaxSingle = noTaxRownIndexSinglePrice.ToString(priceStrFormat);
                                grid[rowIndex, noTaxSinglePriceColIndex].Value = strNoTaxSingle;
                                double dbNoTaxSingle = double.Parse(strNoTaxSingle);

                                if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                                {
                                    if (isTaxRateHasPercent)
                                    {
                                        grid[rowIndex, singlePriceColIndex].Value = (dbNoTaxSingle * (1 + (dbTaxRate / 100))).ToString(priceStrFormat);
                                    }
                                    else
                                    {
                                        grid[rowIndex, singlePriceColIndex].Value = (dbNoTaxSingle * (1 + dbTaxRate)).ToString(priceStrFormat);
                                    }
                                }

                                isCalcBySingle = true;
                                isBySingle2Index = false;
                            }
                        }
                    }

                    // Runs when the untaxed price was missing, the table has no tax-rate column,
                    // or the row has no untaxed unit-price cell.
                    if (isBySingle2Index)
                    {
                        if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                        {
                            if (taxRateColIndex != -1 && grid[rowIndex, taxRateColIndex] != null && noTaxSinglePriceColIndex != -1)
                            {
                                double singlePrice;
                                if (grid[rowIndex, singlePriceColIndex].Value != null)
                                    double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out singlePrice);
                                else
                                    singlePrice = 0;

                                double taxRate;
                                if (grid[rowIndex, taxRateColIndex].Value != null)
                                    double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRate);
                                else
                                    taxRate = 0;

                                //表格中的税率
                                double dbTaxRate = 0;

                                if (!isTaxRateHasPercent)
                                {
                                    string strTax = taxRate.ToString("0.##");
                                    grid[rowIndex, taxRateColIndex].Value = strTax;
                                    dbTaxRate = double.Parse(strTax);
                                }
                                else
                                {
                                    //反写格式化后的值
                                    string strTax = Math.Round(taxRate, _KeepDecimalPlacesValue).ToString();
                                    grid[rowIndex, taxRateColIndex].Value = strTax;
                                    dbTaxRate = double.Parse(strTax);
                                }


                                //反写格式化后的值
                                string strSinglePrice = singlePrice.ToString(priceStrFormat);
                                grid[rowIndex, singlePriceColIndex].Value = strSinglePrice;
                                double dbSinglePrice = double.Parse(strSinglePrice);

                                if (noTaxSinglePriceColIndex != -1 && grid[rowIndex, noTaxSinglePriceColIndex] != null)
                                {
                                    if (dbTaxRate.Equals(0))
                                    {
                                        grid[rowIndex, noTaxSinglePriceColIndex].Value = dbSinglePrice.ToString(priceStrFormat);
                                    }
                                    else
                                    {
                                        if (isTaxRateHasPercent)
                                        {
                                            grid[rowIndex, noTaxSinglePriceColIndex].Value = (dbSinglePrice / (1 + (dbTaxRate / 100))).ToString(priceStrFormat);
                                        }
                                        else
                                        {
                                            grid[rowIndex, noTaxSinglePriceColIndex].Value = (dbSinglePrice / (1 + dbTaxRate)).ToString(priceStrFormat);
                                        }
                                    }
                                }
                                isCalcBySingle2 = true;
                            }
                        }
                    }
                }

                // Amount step: with a quantity cell, untaxed amount = untaxed unit price ×
                // quantity and taxed amount = taxed unit price × quantity, so 113 × 3 gives 339.
                if (numberColIndex != -1 && grid[rowIndex, numberColIndex] != null)
                {
                    isCalcNumber = true;
                    double rowIndexNumber;
                    if (grid[rowIndex, numberColIndex].Value != null)
                        double.TryParse(grid[rowIndex, numberColIndex].Value.ToString(), out rowIndexNumber);
                    else
                        rowIndexNumber = 0;

                    // Only when the untaxed side was settled above.
                    if (isCalcBySingle2)
                    {
                        double noTaxRownIndexSinglePrice;

                        if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                        {
                            double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out noTaxRownIndexSinglePrice);
                        }
                        else
                        {
                            noTaxRownIndexSinglePrice = 0;
                        }

                        //反写格式化后的值
                        string strNoTaxSingle = noTaxRownIndexSinglePrice.ToString(priceStrFormat);
                        grid[rowIndex, noTaxSinglePriceColIndex].Value = strNoTaxSingle;
                        double dbNoTaxSingle = double.Parse(strNoTaxSingle);

                        if (noTaxPriceColIndex != -1 && grid[rowIndex, noTaxPriceColIndex] != null)
                        {
                            isCalcNoTotalPrice = true;
                            var dbNoTaxPrice = (dbNoTaxSingle * rowIndexNumber).ToString(priceStrFormat);
                            grid[rowIndex, noTaxPriceColIndex].Value = dbNoTaxPrice;
                        }
                    }

                    if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                    {
                        double dbSinglePrice;
                        if (grid[rowIndex, singlePriceColIndex].Value != null)
                        {
                            double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out dbSinglePrice);
                        }
                        else
                        {
                            dbSinglePrice = 0;
                        }

                        //反写格式化后的值
                        string strSinglePrice = dbSinglePrice.ToString(priceStrFormat);
                        grid[rowIndex, singlePriceColIndex].Value = strSinglePrice;
                        double dbPriceSinglePrice = double.Parse(strSinglePrice);

                        if (priceColIndex != -1 && grid[rowIndex, priceColIndex] != null)
                        {
                            isCalcTotalPrice = true;
                            var dbPrice = (dbPriceSinglePrice * rowIndexNumber).ToString(priceStrFormat);
                            grid[rowIndex, priceColIndex].Value = dbPrice;
                        }
                    }
                }
                // When no taxed amount came from the quantity: first from the untaxed amount and
                // tax rate, so 1000 at 13 gives 1130, then, when a quantity and untaxed unit price
                // were used, from quantity × untaxed unit price × (1 + rate), which overrides the
                // first result.
                if (!isCalcTotalPrice && priceColIndex != -1)
                {
                    // 未税总价变化，单价未变化，计算含税总价
                    if (!isCalcNoTotalPrice && noTaxPriceColIndex != -1)
                    {
                        if (taxRateColIndex != -1 && grid[rowIndex, taxRateColIndex] != null)
                        {
                            double taxRate;
                            if (grid[rowIndex, taxRateColIndex].Value != null)
                                double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRate);
                            else
                                taxRate = 0;

                            double noTaxRownIndexPrice;
                            if (grid[rowIndex, noTaxPriceColIndex].Value != null)
                                double.TryParse(grid[rowIndex, noTaxPriceColIndex].Value.ToString(), out noTaxRownIndexPrice);
                            else
                                noTaxRownIndexPrice = 0;

                            double dbTaxPrice = 0;

                            if (!isTaxRateHasPercent)
                            {
                                string strTax = taxRate.ToString("0.##");
                                grid[rowIndex, taxRateColIndex].Value = strTax;
                                dbTaxPrice = double.Parse(strTax);
                            }
                            else
                            {
                                //反写格式化后的值
                                string strTax = Math.Round(taxRate, _KeepDecimalPlacesValue).ToString();
                                grid[rowIndex, taxRateColIndex].Value = strTax;
                                dbTaxPrice = double.Parse(strTax);
                            }

                            //反写格式化后的值
                            string strNoTaxPrice = noTaxRownIndexPrice.ToString(priceStrFormat);
                            grid[rowIndex, noTaxPriceColIndex].Value = strNoTaxPrice;
                            double dbNoTaxPrice = double.Parse(strNoTaxPrice);

                            if (grid[rowIndex, priceColIndex] != null)
                            {
                                if (isTaxRateHasPercent)
                                {
                                    isCalcTotalPrice = true;
                                    grid[rowIndex, priceColIndex].Value = (dbNoTaxPrice * ((dbTaxPrice / 100) + 1)).ToString(priceStrFormat);
                                }
                                else
                                {
                                    isCalcTotalPrice = true;
                                    grid[rowIndex, priceColIndex].Value = (dbNoTaxPrice * (dbTaxPrice + 1)).ToString(priceStrFormat);
                                }
                            }
                        }
                    }

                    // 由数量、未税单价和税率计算含税总价
                    if (isCalcBySingle2 && isCalcNumber && taxRateColIndex != -1 && grid[rowIndex, taxRateColIndex] != null)
                    {
                        double n;
                        if (grid[rowIndex, numberColIndex].Value != null)
                            double.TryParse(grid[rowIndex, numberColIndex].Value.ToString(), out n);
                        else
                            n = 0;

                        // 税率
                        double taxRate;
                        if (grid[rowIndex, taxRateColIndex].Value != null)
                            double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRate);
                        else
                            taxRate = 0;

                        // 未税单价列
                        double noTaxRownIndexSinglePrice;
                        if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                            double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out noTaxRownIndexSinglePrice);
                        else
                            noTaxRownIndexSinglePrice = 0;

                        double dbTaxPrice = 0;

                        if (!isTaxRateHasPercent)
                        {
                            string strTax = taxRate.ToString("0.##");
                            grid[rowIndex, taxRateColIndex].Value = strTax;
                            dbTaxPrice = double.Parse(strTax);
                        }
                        else
                        {
                            //反写格式化后的值
                            string strTax = Math.Round(taxRate, _KeepDecimalPlacesValue).ToString();
                            grid[rowIndex, taxRateColIndex].Value = strTax;
                            dbTaxPrice = double.Parse(strTax);
                        }

                        //反写格式化后的值
                        string strNoTaxSinglePrice = noTaxRownIndexSinglePrice.ToString(priceStrFormat);
                        grid[rowIndex, noTaxSinglePriceColIndex].Value = strNoTaxSinglePrice;
                        double dbNoTaxSinglePrice = double.Parse(strNoTaxSinglePrice);



                        if (grid[rowIndex, priceColIndex] != null)
                        {
                            if (isTaxRateHasPercent)
                            {
                                isCalcTotalPrice = true;
                                grid[rowIndex, priceColIndex].Value = (n * dbNoTaxSinglePrice * ((dbTaxPrice / 100) + 1)).ToString(priceStrFormat);
                            }
                            else
                            {
                                isCalcTotalPrice = true;
                                grid[rowIndex, priceColIndex].Value = (n * dbNoTaxSinglePrice * (dbTaxPrice + 1)).ToString(priceStrFormat);
                            }

                        }

                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("行计算过程出现错误：", e);
            }
        }

        /// <summary>
        /// 计算单行价格
        /// </summary>
        ///  <param name="grid"></param>
        /// <param name="rowIndex"></param>
        /// <param name="changeCellIndex"></param>
        private void ReCalcGroupBuyTemplateRowPrice(SourceGrid.Grid grid, int rowIndex, int changeCellIndex)
        {
            // Group-buy variant of the row calculation. When an add-to-unit-price column or the
            // quantity changes, the unit price becomes the sum of all add-to-unit-price columns;
            // the amount is unit price × quantity, or the unit price alone when the row has no
            // quantity cell.
            if (rowIndex < 1)
            {
                return;
            }
            // Nothing to do without quantity, add-to-unit-price and unit-price columns.
            if (numberColIndex == -1 && addToSinglePriceListCount.Count <= 0 && singlePriceColIndex == -1)
            {
                return;
            }

            bool isCalcPrice = false;
            bool isCalcSinglePrice = false;
            bool isCalcNumber = false;
            double rowIndexPrice = 0;

            if (addToSinglePriceListCount.Contains(changeCellIndex) || changeCellIndex == numberColIndex)
            {
                // The unit-price cell is written after each column is added, so with columns
                // holding 10 and 5 it shows 10 and then 15; the running sum is reformatted at each
                // step.
                foreach (var changeMount in addToSinglePriceListCount)
                {
                    double changeMountByAdd;
                    if (changeMount != -1 && grid[rowIndex, changeMount] != null && grid[rowIndex, changeMount].Value != null)
                        double.TryParse(grid[rowIndex, changeMount].Value.ToString(), out changeMountByAdd);
                    else
                        changeMountByAdd = 0;

                    rowIndexPrice += changeMountByAdd;

                    var dbSinglePrice = rowIndexPrice.ToString(priceStrFormat);
                    if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                    {
                        grid[rowIndex, singlePriceColIndex].Value = dbSinglePrice;
                    }
                    rowIndexPrice = double.Parse(dbSinglePrice);

                    isCalcSinglePrice = true;
                }
            }

            if (numberColIndex != -1 && grid[rowIndex, numberColIndex] != null)
            {
                double rowIndexNumber;
                if (grid[rowIndex, numberColIndex].Value != null)
                    double.TryParse(grid[rowIndex, numberColIndex].Value.ToString(), out rowIndexNumber);
                else
                    rowIndexNumber = 0;

                // A recomputed unit price is used directly; otherwise the unit-price cell is read,
                // reformatted and multiplied, so 15 × 4 gives 60.
                if (isCalcSinglePrice)
                {
                    if (priceColIndex != -1 && grid[rowIndex, priceColIndex] != null)
                    {
                        isCalcPrice = true;
                        var dbPrice = (rowIndexPrice * rowIndexNumber).ToString(priceStrFormat);
                        grid[rowIndex, priceColIndex].Value = dbPrice;
                    }
                }
                else
                {
                    if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                    {
                        if (grid[rowIndex, singlePriceColIndex].Value != null)
                        {
                            double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out rowIndexPrice);
                        }
                        else
                        {
                            rowIndexPrice = 0;
                        }

                        var dbSinglePrice1 = rowIndexPrice.ToString(priceStrFormat);
                        grid[rowIndex, singlePriceColIndex].Value = dbSinglePrice1;

                        if (priceColIndex != -1 && grid[rowIndex, priceColIndex] != null)
                        {
                            isCalcPrice = true;
                            var dbPrice = (double.Parse(dbSinglePrice1) * rowIndexNumber).ToString(priceStrFormat);
                            grid[rowIndex, priceColIndex].Value = dbPrice;
                        }
                    }
                }
            }

            // Without an amount from the quantity, the amount equals the unit price; this branch
            // stores it as a number rather than formatted text.
            if (!isCalcPrice && priceColIndex != -1)
            {
                if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                {
                    if (grid[rowIndex, singlePriceColIndex].Value != null)
                    {
                        double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out rowIndexPrice);
                    }
                    else
                    {
                        rowIndexPrice = 0;
                    }
                    var dbSinglePrice = rowIndexPrice.ToString(priceStrFormat);
                    grid[rowIndex, singlePriceColIndex].Value = dbSinglePrice;
                    double price = double.Parse(dbSinglePrice);
                    if (priceColIndex != -1 && grid[rowIndex, priceColIndex] != null)
                    {
                        isCalcPrice = true;
                        grid[rowIndex, priceColIndex].Value = price;
                    }
                }
                else
                {
                    if (isCalcSinglePrice)
                    {
                        var dbSinglePrice = rowIndexPrice.ToString(priceStrFormat);
                        var price = double.Parse(dbSinglePrice);
                        if (priceColIndex != -1 && grid[rowIndex, priceColIndex] != null)
                        {
                            grid[rowIndex, priceColIndex].Value = price;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 重新计算总报价
        /// </summary>
        private void ReCalcTotalPrice(SourceGrid.Grid grid)
        {
            // Recomputes the taxed and untaxed totals of gridTotal from gridMulPrice. Only
            // gridMulPrice, recognised by name, triggers it, and a table without an amount column,
            // or with no gridTotal, has no total; errors are logged.
            if (!isImportExcel)
            {
                try
                {
                    if (grid.Name == "gridMulPrice")
                    {
                        if (gridTotal == null || priceColIndex == -1)
                            return;

                        if (totalRowIndex != -1)
                        {
                            TotalPriceCalc(priceColIndex, totalRowIndex, grid);
                        }
                        if (noTaxTotalRowIndex != -1)
                        {
                            TotalPriceCalc(noTaxPriceColIndex, noTaxTotalRowIndex, grid);
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message, ex);
                }
            }
            else
            {
                // During an import the totals are left for the caller to compute once afterwards.
                LogHelper.WriteLog("导入Excel的过程中无需计算总价");
            }
        }

        /// <summary>
        /// 重新计算小计值
        /// </summary>
        private void ReCalcSubTotalPrice(SourceGrid.Grid grid, int rowIndex, int columnIndex)
        {
            // Updates the subtotal covering rowIndex after an amount column changes. For an
            // ordinary row it finds the next subtotal row below and the previous one above, sums
            // the rows between into the lower one, then writes that value with its uppercase form
            // into the gridTotal row mapped from the subtotal's SubTotalCalcType. An edited
            // subtotal row goes straight to that last step.
            if (columnIndex != noTaxPriceColIndex && columnIndex != priceColIndex)
            {
                return;
            }
            double curTotalPrice = 0;
            if (calcRowsInfo.Count <= 0)
            {
                return;
            }
            if (!calcRowsInfo.ContainsKey(rowIndex))
            {
                // With subtotal keys 4 and 9 and row 6 edited, key 4 sets currow to 5 and key 9
                // becomes maxrow, so rows 5 to 8 are summed into row 9. With no key above the row,
                // maxrow stays 0 and nothing is written. The scan expects keys in ascending order,
                // the order FileAnalyze inserts them.
                int currow = 0;
                int maxrow = 0;
                foreach (int key in calcRowsInfo.Keys)
                {
                    if (key > rowIndex)
                    {
                        maxrow = key;
                        break;
                    }
                    currow = key + 1;
                }
                for (int i = currow; i < maxrow; i++)
                {
                    if (grid[i, columnIndex] == null)
                    {
                        continue;
                    }
                    if (grid[i, columnIndex].Value != null)
                    {
                        double price;
                        double.TryParse(grid[i, columnIndex].Value.ToString(), out price);
                        curTotalPrice += price;
                    }
                }
                if (maxrow > 0 && grid[maxrow, columnIndex] != null)
                {
                    grid[maxrow, columnIndex].Value = curTotalPrice;
                    rowIndex = maxrow;
                }
            }
            if (!calcRowsInfo.ContainsKey(rowIndex))
            {
                return;
            }
            // The untaxed amount column maps through notaxSubTotalColList and the taxed one
            // through totalPriceSubTotalColList; a type missing from its map is only logged.
            if (columnIndex == noTaxPriceColIndex)
            {
                if (notaxSubTotalColList.ContainsKey(calcRowsInfo[rowIndex]))
                {
                    double.TryParse(grid[rowIndex, columnIndex].Value.ToString(), out curTotalPrice);
                    int col = notaxSubTotalColList[calcRowsInfo[rowIndex]];

                    gridTotal[col, 1].Value = "小写：" + curTotalPrice.ToString(priceStrFormat) + "\r\n大写：" + ConvertUpperPrice(curTotalPrice.ToString());
                }
                else
                {
                    LogHelper.WriteLog("总报价中未找到小计行：" + calcRowsInfo[rowIndex]);
                }
            }
            else
            {
                if (totalPriceSubTotalColList.ContainsKey(calcRowsInfo[rowIndex]))
                {
                    double.TryParse(grid[rowIndex, columnIndex].Value.ToString(), out curTotalPrice);
                    int col = totalPriceSubTotalColList[calcRowsInfo[rowIndex]];

                    gridTotal[col, 1].Value = "小写：" + curTotalPrice.ToString(priceStrFormat) + "\r\n大写：" + ConvertUpperPrice(curTotalPrice.ToString());
                }
                else
                {
                    LogHelper.WriteLog("总报价中未找到小计行：" + calcRowsInfo[rowIndex]);
                }
            }
        }

        /// <summary>
        /// 获得价格保留小数点位数
        /// </summary>
        /// <param name="formateStr"></param>
        /// <param name="isWanyuan"></param>
        private void GetPriceFormat(out string formateStr, out bool isWanyuan)
        {
            // Derives the number format, the 万元 flag, unitStr and isCNY from mulPriceFileItem. A
            // conversion rate, when present, decides alone, and only 10000 means 万元; without one,
            // a unit containing "万元" does. 万元 uses six decimals, so 1.5 yuan still shows as
            // 0.00015.
            formateStr = "0.##";
            isWanyuan = false;
            unitStr = mulPriceFileItem.Unit.ToString().Trim();
            // "单位：" and "单位:" are both three characters long, so Substring(3) removes either
            // prefix.
            if (unitStr.StartsWith("单位：") || unitStr.StartsWith("单位:"))
            {
                unitStr = unitStr.Substring(3, unitStr.Length - 3);
            }

            if (mulPriceFileItem.UnitConversionRate != null && !string.IsNullOrEmpty(mulPriceFileItem.UnitConversionRate.ToString()))
            {
                double unitConversionRate = 0;
                if (double.TryParse(mulPriceFileItem.UnitConversionRate.ToString(), out unitConversionRate))
                {
                    if (unitConversionRate == 10000)
                    {
                        isWanyuan = true;
                        formateStr = "0.######";
                    }
                }
            }
            else
            {
                if (unitStr.Contains("万元"))
                {
                    isWanyuan = true;
                    formateStr = "0.######";
                }
            }

            // A currency code other than "CNY" clears isCNY; an empty code leaves it as it was.
            if (mulPriceFileItem.CurrencyCode != null
                && !string.IsNullOrEmpty(mulPriceFileItem.CurrencyCode.ToString())
                && !mulPriceFileItem.CurrencyCode.Equals("CNY"))  //只处理人民币
            {
                isCNY = false;
            }
        }

        /// <summary>
        /// 重新计算某列总价并显示
        /// </summary>
        /// <param name="excelTotalColumnIndex">需要计算的列下标</param>
        /// <param name="calcRowIndex">存储计算值的行目标下标</param>
        /// <param name="grid">操作的Grid</param>
        private void TotalPriceCalc(int excelTotalColumnIndex, int calcRowIndex, SourceGrid.Grid grid)
        {
            // Sums column excelTotalColumnIndex from row 1 on, skipping empty cells and subtotal
            // rows in calcRowsInfo and counting unparsable text as 0, and writes the result into
            // column 1 of row calcRowIndex in gridTotal. A negative sum is stored in totalPrice
            // but leaves the cell unchanged.
            double curTotalPrice = 0;
            for (int i = 1; i < grid.RowsCount; i++)
            {
                if (grid[i, excelTotalColumnIndex].Value != null)
                {
                    if (calcRowsInfo.ContainsKey(i))
                    {
                        continue;
                    }
                    double price;
                    double.TryParse(grid[i, excelTotalColumnIndex].Value.ToString(), out price);
                    curTotalPrice += price;
                }
            }
            totalPrice = curTotalPrice;
            if (curTotalPrice >= 0)
            {
                // In 万元 mode the sum is multiplied by 10000 before the range check and uppercase
                // conversion: 12.5 shows as "小写：12.5万元" followed by the uppercase of 125000 yuan.
                if (isWanYuan)
                {
                    double unitCurTotalPrice = curTotalPrice * 10000;//万元计算
                    // The limit is 10^12 yuan, the 10000亿 named in the message. A total at or
                    // above it puts that message in the cell, which SaveData and IsExceedBidPrice
                    // look for.
                    if (unitCurTotalPrice >= 1000000000000)//算出来后进行判断，防止数据会有bug
                    {
                        gridTotal[calcRowIndex, 1].Value = "总报价超出最大范围(范围:0 - 10000亿 之间)";
                        return;
                    }
                    if (isCNY)
                    {
                        string totalPricePinyinCapital = ConvertUpperPrice(unitCurTotalPrice.ToString());
                        gridTotal[calcRowIndex, 1].Value = "小写：" + curTotalPrice.ToString(priceStrFormat) + "万元\r\n大写：" + totalPricePinyinCapital;
                    }
                    else
                    {
                        // For other currencies the number is followed by the item's unit text,
                        // with no uppercase form.
                        gridTotal[calcRowIndex, 1].Value = curTotalPrice.ToString(priceStrFormat) + (string)mulPriceFileItem.Unit;
                    }
                }
                else
                {
                    if (curTotalPrice >= 1000000000000)//算出来后进行判断，防止数据会有bug
                    {
                        gridTotal[calcRowIndex, 1].Value = "总报价超出最大范围(范围:0 - 10000亿 之间)";
                        return;
                    }
                    if (isCNY)
                    {
                        string totalPricePinyinCapital = ConvertUpperPrice(curTotalPrice.ToString());
                        gridTotal[calcRowIndex, 1].Value = "小写：" + curTotalPrice.ToString(priceStrFormat) + "元\r\n大写：" + totalPricePinyinCapital;
                    }
                    else
                    {
                        gridTotal[calcRowIndex, 1].Value = curTotalPrice.ToString(priceStrFormat) + (string)mulPriceFileItem.Unit;
                    }
                }
            }
        }

        /// <summary>
        /// 将报价表数据写入报价Html文件
        /// </summary>
        private void ConvertMulGridFromXmltoHtml()
        {
            // Merges the current item and total grids into the price-table HTML in place. The
            // HTML's "</table>" tags are counted case-insensitively: two tables take the two-table
            // merge, one table the single-table merge, and any other count is reported and logged
            // without writing.
            string totalPriceGridXmlPath
                        = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.MulTotalPriceGridXMLFileName);
            string priceGridXmlPath
                = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName);
            string priceGridHtmlPath
                        = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.MulPriceGridHtmlFileName);
            string priceTableHtmlPath
                       = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.PriceTableHtmlFileName);

            //为防止打开的时候不是utf-8格式 所以需要判断
            var fileEncodeType = GetFileEncodeType(priceTableHtmlPath);
            // The file is read in the encoding detected from its bytes, and both merges write it
            // back in that encoding.
            var priceTableHtmlStream = new StreamReader(priceTableHtmlPath, fileEncodeType);
            string priceTableHtmlString = priceTableHtmlStream.ReadToEnd();
            priceTableHtmlStream.Close();
            int tableCount = Regex.Matches(priceTableHtmlString.ToLower(), "</table>").Count;

            if (tableCount == 2)
            {
                XmlInsertToHtmlHaveTwoTable(totalPriceGridXmlPath, priceGridXmlPath, priceTableHtmlPath);
            }
            else if (tableCount == 1)
            {
                XmlInsertToHtmlHaveOneTable(totalPriceGridXmlPath, priceGridXmlPath, priceTableHtmlPath);
            }
            else
            {
                FrmMessageBox.FrmMessage.ShowModal("报价表结构不正确！" + tableCount);
                LogHelper.WriteLog("报价表结构不正确：" + tableCount);
            }
        }

        /// <summary>
        /// 将XML转换为Html格式
        /// </summary>
        private string InsertTableToHtml(string xmlTableFile, Encoding ecoding)
        {
            // Reads an XML table file as UTF-8, converts the text to GB2312 when the target
            // encoding is not Encoding.UTF8, and replaces everything before its first "<tr" with a
            // fixed Word-style table opening tag.
            var reader = new StreamReader(xmlTableFile, System.Text.Encoding.UTF8);
            string htmlMulTableString = reader.ReadToEnd();
            // This is a reference comparison, which matches because GetEncodingType returns the
            // Encoding.UTF8 instance itself.
            if (ecoding != System.Text.Encoding.UTF8)
            {
                htmlMulTableString = utf8_gb2312(htmlMulTableString);
            }
            reader.Close();

            string strHtmlTable = "<table class=MsoTableGrid border=1 cellspacing=0 cellpadding=0 width=\"100%\"  style='width:100.0%;border-collapse:collapse;border:none;mso-border-alt:solid windowtext .5pt;  mso-yfti-tbllook:1184;mso-padding-alt:0cm 5.4pt 0cm 5.4pt'>";

            int index = htmlMulTableString.IndexOf("<tr");
            htmlMulTableString = strHtmlTable + htmlMulTableString.Substring(index, htmlMulTableString.Length - index);

            return htmlMulTableString;
        }

        /// <summary>
        /// 带两个表越过中间的分页符合并表格
        /// </summary>
        /// <param name="xmlTotalPath"></param>
        /// <param name="xmlPath"></param>
        /// <param name="htmlPath"></param>

        private void XmlInsertToHtmlHaveTwoTable(string xmlTotalPath, string xmlPath, string htmlPath)
        {
            // Splits the HTML into the text before the first table, the text between the two
            // tables and the text after the second, and rebuilds it with the item grid in place of
            // the first table and the total grid in place of the second. The literal 8 is the
            // length of "</table>".
            string gridHtmlString = GetGridHtmlString(xmlPath);
            var totalStreamReader = new StreamReader(xmlTotalPath, System.Text.Encoding.UTF8);
            string totalGridHtmlString = totalStreamReader.ReadToEnd();
            totalStreamReader.Close();

            var fileEncodeType = GetFileEncodeType(htmlPath);

            var readToHtmlStream = new StreamReader(htmlPath, fileEncodeType);
            string htmlString = readToHtmlStream.ReadToEnd();
            readToHtmlStream.Close();
            //找到第一个表格对应的字符串
            int oneTableHtmlStringStart = htmlString.IndexOf("<table", StringComparison.InvariantCultureIgnoreCase);
            int oneTableHtmlStringEnd = htmlString.IndexOf("</table>", StringComparison.InvariantCultureIgnoreCase);
            string startHtmlString = htmlString.Substring(0, oneTableHtmlStringStart);

            string centerHtmlString = htmlString.Substring(oneTableHtmlStringEnd + 8, htmlString.Length - oneTableHtmlStringEnd - 8);
            //找到第二个表格对应的字符
            int twoTableHtmlStringStart = centerHtmlString.IndexOf("<table", StringComparison.InvariantCultureIgnoreCase);
            int twoTableHtmlStringEnd = centerHtmlString.IndexOf("</table>", StringComparison.InvariantCultureIgnoreCase);
            string oneWheelSecondTableHtmlString = centerHtmlString.Substring(0, twoTableHtmlStringStart);
            string endHtmlString = centerHtmlString.Substring(twoTableHtmlStringEnd + 8, centerHtmlString.Length - twoTableHtmlStringEnd - 8);


            string strInsertHtmlTable = "<table class=MsoTableGrid border=1 cellspacing=0 cellpadding=0 width=\"100%\"  style='width:100.0%;border-collapse:collapse;border:none;mso-border-alt:solid windowtext .5pt;  mso-yfti-tbllook:1184;mso-padding-alt:0cm 5.4pt 0cm 5.4pt'>";

            //生成html文件
            int gridindex = gridHtmlString.IndexOf("<tr");
            gridHtmlString = strInsertHtmlTable + gridHtmlString.Substring(gridindex, gridHtmlString.Length - gridindex);

            int totalIndex = totalGridHtmlString.IndexOf("<tr");
            totalGridHtmlString = strInsertHtmlTable + totalGridHtmlString.Substring(totalIndex, totalGridHtmlString.Length - totalIndex);

            // The result replaces the file at htmlPath, written in the encoding it was read with.
            string newHtmlString = startHtmlString + gridHtmlString + oneWheelSecondTableHtmlString + totalGridHtmlString + endHtmlString;
            var writeStream = new StreamWriter(htmlPath, false, fileEncodeType);
            writeStream.Write(newHtmlString);
            writeStream.Close();
        }

        /// <summary>
        /// 只有一个表格的把没模板的总报价合并到多项报价的表格中
        /// </summary>
        /// <param name="xmlTotalPath"></param>
        /// <param name="xmlPath"></param>
        /// <param name="htmlPath"></param>
        private void XmlInsertToHtmlHaveOneTable(string xmlTotalPath, string xmlPath, string htmlPath)
        {
            // Replaces everything from the first "<table" to the last "</table>" with the item
            // grid followed by the total grid, keeping the text before and after.
            var fileEncodeType = GetType(htmlPath);

            //读取html文本
            var readToHtmlStream = new StreamReader(htmlPath, fileEncodeType);
            string htmlString = readToHtmlStream.ReadToEnd();
            readToHtmlStream.Close();

            //找到第一个表格对应的字符串
            int oneTableHtmlStringStart = htmlString.IndexOf("<table", StringComparison.InvariantCultureIgnoreCase);
            int oneTableHtmlStringEnd = htmlString.LastIndexOf("</table>", StringComparison.InvariantCultureIgnoreCase);
            string startHtmlString = htmlString.Substring(0, oneTableHtmlStringStart);

            string centerHtmlString = htmlString.Substring(oneTableHtmlStringEnd + 8, htmlString.Length - oneTableHtmlStringEnd - 8);
            string gridHtmlString = GetGridHtmlString(xmlPath);
            string totalGridHtmlString = InsertTableToHtml(xmlTotalPath, fileEncodeType);

            string newHtmlString = startHtmlString + gridHtmlString + totalGridHtmlString + centerHtmlString;
            var writeStream = new StreamWriter(htmlPath, false, fileEncodeType);
            writeStream.Write(newHtmlString);
            writeStream.Close();
        }

        /// <summary>
        /// 导出无模板生成的报价表
        /// </summary>
        private void ExportTotalXml()
        {
            // Writes gridTotal to totalPriceXml. The old file is deleted before the new table is
            // built, so a failure after that point leaves no total XML until the next successful
            // export; errors are logged and rethrown.
            if (File.Exists(totalPriceXml))
            {
                File.Delete(totalPriceXml);
            }
            try
            {
                if (gridTotal == null)
                {
                    return;
                }

                SourceGridTable sourceGridInfo = new SourceGridTable()
                {
                    RowCount = gridTotal.RowsCount,
                    ColumnCount = gridTotal.ColumnsCount,
                    Width = gridTotal.Width,
                    SourceGridRows = new List<SourceGridRow>()
                };
                List<Point> cellLocationInfo = new List<Point>();
                for (int i = 0; i < gridTotal.RowsCount; i++)
                {
                    // Each row model is a deep copy of the row Tag, with its column list rebuilt
                    // from the cells.
                    SourceGridRow rowInfo = BidPriceLibrary.Common.DeepCloneExtention.DeepCloneBySerialize<SourceGridRow>(gridTotal.Rows[i].Tag as SourceGridRow);
                    rowInfo.SourceGridColumns = new List<SourceGridCloumn>();
                    for (int j = 0; j < gridTotal.ColumnsCount; j++)
                    {
                        try
                        {
                            if (cellLocationInfo.Contains(new Point(i, j)))
                            {

                                continue;
                            }
                            SourceGrid.Cells.Cell tempCell = (SourceGrid.Cells.Cell)gridTotal[i, j];
                            // cellInfo is the cell's own Tag, so ContentValue is updated on that
                            // object too; a cell whose Tag is not a SourceGridCloumn is logged and
                            // left out of the row.
                            SourceGridCloumn cellInfo = (SourceGridCloumn)tempCell.Tag;
                            cellInfo.ContentValue = tempCell.Value != null ? tempCell.Value.ToString() : string.Empty;
                            rowInfo.SourceGridColumns.Add(cellInfo);
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog(ex.Message, ex);
                        }
                    }
                    sourceGridInfo.SourceGridRows.Add(rowInfo);
                }
                XmlSerializerHelper.SerializerToFile<SourceGridTable>(sourceGridInfo, totalPriceXml);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保存多项报价总报价项失败！", ex);
                throw ex;
            }
        }

        /// <summary>
        /// 保存多项报价的报价
        /// </summary>
        private void SaveGridXml()
        {
            // Writes gridMulPrice to mulPriceXmlPath and makes the result the new mulTableInfo.
            // The old file is deleted only once the new table is built; a failure is logged and
            // rethrown.
            try
            {
                if (gridMulPrice == null)
                {
                    throw new Exception("数据源不存在");
                }
                SourceGridTable sourceGridInfo = new SourceGridTable() { SourceGridRows = new List<SourceGridRow>() };
                sourceGridInfo.RowCount = gridMulPrice.RowsCount;
                sourceGridInfo.ColumnCount = gridMulPrice.ColumnsCount;
                sourceGridInfo.Width = gridMulPrice.Width;
                // The IsForbidAddNewRow of the model in use is stored as lower-case text.
                sourceGridInfo.ForbidAddNewRow = Convert.ToString(mulTableInfo.IsForbidAddNewRow).ToLower();
                List<Point> cellLocationInfo = new List<Point>();
                for (int i = 0; i < gridMulPrice.RowsCount; i++)
                {
                    #region 转换行数据
                    // Rows are deep copies of the grid row Tags, so changes to the saved model
                    // leave the live tags alone; every row is stored with height "30".
                    SourceGridRow rowInfo = BidPriceLibrary.Common.DeepCloneExtention.DeepCloneBySerialize<SourceGridRow>(gridMulPrice.Rows[i].Tag as SourceGridRow);
                    rowInfo.SourceGridColumns = new List<SourceGridCloumn>();
                    rowInfo.Height = "30";
                    if (i == 0)
                    {
                        rowInfo.IsCanFillRow = isCanRowEdit ?? rowInfo.IsCanFillRow;
                    }
                    #endregion

                    #region 转换列数据
                    for (int j = 0; j < gridMulPrice.ColumnsCount; j++)
                    {
                        // Positions already covered by a merged cell earlier in the scan are
                        // skipped, so a merged block is stored once, at its top-left cell.
                        if (cellLocationInfo.Contains(new Point(i, j)))
                        {
                            continue;
                        }
                        SourceGrid.Cells.Cell tempCell = (SourceGrid.Cells.Cell)gridMulPrice[i, j];

                        SourceGridCloumn cellInfo = new SourceGridCloumn();
                        cellInfo.ContentValue = tempCell.Value != null ? tempCell.Value.ToString() : string.Empty;
                        cellInfo.Rowspan = tempCell.RowSpan.ToString();
                        cellInfo.Colspan = tempCell.ColumnSpan.ToString();
                        cellInfo.RealCol = tempCell.Column.Index.ToString();

                        // Only the totalPriceCell, comboBox and bidderName cell types are kept;
                        // any other becomes defaultCell.
                        if (tempCell.CellType != null &&
                            (tempCell.CellType == "totalPriceCell" || tempCell.CellType == "comboBox" || tempCell.CellType == "bidderName"))
                        {
                            cellInfo.CellType = tempCell.CellType;
                        }
                        else
                        {
                            cellInfo.CellType = "defaultCell";
                        }

                        if (mulTitleRowList.Contains(i))
                        {
                            // Width is stored as a whole percentage of the grid width: a 176-pixel
                            // column in an 880-pixel grid gives "20%".
                            var colwidth = Convert.ToInt32(gridMulPrice[i, j].Column.Width / Convert.ToSingle(gridMulPrice.Width) * 100);

                            cellInfo.Width = colwidth.ToString() + "%";
                            cellInfo.IsEdit = Boolean.TrueString;

                            SourceGrid.Cells.Cell headerCell = (SourceGrid.Cells.Cell)gridMulPrice[0, j];
                            // The row-0 cell's GridHeaderAttribute supplies the column's fill,
                            // type, visibility and alignment; without one the column is saved as a
                            // visible, fillable string column.
                            if (headerCell.Tag != null)
                            {
                                GridHeaderAttribute cellTag = (GridHeaderAttribute)headerCell.Tag;
                                cellInfo.IsNeedFill = cellTag.IsNeedFill;
                                cellInfo.Type = cellTag.Type;
                                cellInfo.IsMust = cellTag.IsMust;
                                cellInfo.ColType = cellTag.ColType;
                                cellInfo.IsVisible = cellTag.IsVisible;
                                cellInfo.IsCumulative = cellTag.IsCumulative;
                                cellInfo.ColHeaderAlignment = cellTag.ColHeaderAlignment;
                                cellInfo.ContentAlignment = cellTag.ContentAlignment;
                            }
                            else
                            {
                                cellInfo.IsNeedFill = Boolean.TrueString;
                                cellInfo.Type = "string";
                                cellInfo.IsMust = Boolean.FalseString;
                                cellInfo.ColType = "string";
                                cellInfo.IsVisible = Boolean.TrueString;
                                cellInfo.IsCumulative = Boolean.FalseString;
                            }
                        }
                        else
                        {
                            SourceGrid.Cells.Cell headerCell = (SourceGrid.Cells.Cell)gridMulPrice[0, j];
                            if (headerCell.Tag != null)

                            {
                                GridHeaderAttribute cellTag = (GridHeaderAttribute)headerCell.Tag;
                                cellInfo.ColType = cellTag.ColType;
                            }
                            else
                            {
                                cellInfo.ColType = "string";
                            }
                        }
                        rowInfo.SourceGridColumns.Add(cellInfo);

                        //记录合并单元格占用的位置
                        for (int x = 0; x < tempCell.RowSpan; x++)
                        {
                            for (int y = 0; y < tempCell.ColumnSpan; y++)
                            {
                                cellLocationInfo.Add(new Point(i + x, j + y));
                            }
                        }
                    }
                    #endregion

                    sourceGridInfo.SourceGridRows.Add(rowInfo);
                }
                //隐藏不可编辑信息
                if (BaseCommonHelper.IsHasData(notVisibleColList))
                {
                    notVisibleColList.ForEach(c =>
                        sourceGridInfo.SourceGridRows.ForEach(d =>
                        {
                            var tempcell = mulTableInfo.SourceGridRows[sourceGridInfo.SourceGridRows.IndexOf(d)].SourceGridColumns[c];
                            tempcell.ColType = mulTableInfo.SourceGridRows[0].SourceGridColumns[c].ColType;
                            d.SourceGridColumns.Add(tempcell);
                        }));
                }


                if (File.Exists(mulPriceXmlPath))
                {
                    File.Delete(mulPriceXmlPath);
                }
                XmlSerializerHelper.SerializerToFile<SourceGridTable>(sourceGridInfo, mulPriceXmlPath);

                mulTableInfo = sourceGridInfo;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                throw ex;
            }
        }

        /// <summary>
        /// 将总报价Grid的xml文件转换为报价信息xml
        /// </summary>
        private void TotalGridXmlToPriceXml()
        {
            // Builds BidPrice.xml from gridTotal: the bid-price row becomes the main PriceItem
            // with unit and currency, and every other row goes into PriceItems. Errors are logged
            // and rethrown.
            try
            {
                BidPriceInfoList bidPriceList = new BidPriceInfoList();
                BidPriceInfo bidPrice = new BidPriceInfo();
                bidPriceList.BidPriceItems.Add(bidPrice);

                bidPrice.PriceItem = null;
                bidPrice.PriceDetailFileName = Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName;

                for (int i = 0; i < gridTotal.RowsCount; i++)
                {
                    SourceGrid.Cells.Cell cell1 = (SourceGrid.Cells.Cell)gridTotal[i, 0];

                    PriceItem item = new PriceItem();
                    item.IsPriceItem = "00";

                    // The untaxed and taxed total rows carry their codes from BidPriceHelper and
                    // are flagged "01"; all other rows start as "00".
                    if (i == noTaxTotalRowIndex)
                    {
                        item.Code = BidPriceHelper.noTaxTotalPriceCode;
                        //不含税总价
                        item.IsPriceItem = "01";
                        item.PriceType = "01";
                    }
                    else if (i == totalRowIndex)
                    {
                        item.Code = BidPriceHelper.taxTotalPriceCode;
                        //含税总价
                        item.IsPriceItem = "01";
                        item.PriceType = "01";
                    }




                    // When the bid-price row is also the total row, the code set above stays on
                    // the main item.
                    if (i == bidPriceRowIndex)
                    {
                        if (cell1.Value != null)
                        {
                            item.Name = cell1.Value.ToString();
                        }
                        SourceGrid.Cells.Cell cell2 = (SourceGrid.Cells.Cell)gridTotal[i, 1];
                        if (cell2.Value != null)
                        {
                            GetPriceValue(cell2, item);
                        }
                        GetUnitAndResetPrice(item);
                        bidPrice.PriceItem = item;
                    }
                    else
                    {
                        SourceGrid.Cells.Cell cell = (SourceGrid.Cells.Cell)gridTotal[i, 0];
                        if (cell.Value != null)
                        {
                            item.Name = cell.Value.ToString();

                            //总报价、不含税总价
                            var gridRowInfo = gridTotal.Rows[i];
                            SourceGridRow rowInfo;

                            // A non-empty RowType replaces any code set above.
                            if (gridRowInfo.Tag != null && (rowInfo = gridRowInfo.Tag as SourceGridRow) != null)
                            {
                                if (!string.IsNullOrEmpty(rowInfo.RowType))
                                {
                                    item.Code = rowInfo.RowType;
                                }
                            }
                        }
                        SourceGrid.Cells.Cell cell2 = (SourceGrid.Cells.Cell)gridTotal[i, 1];
                        if (cell2.Value != null)
                        {
                            GetPriceValue(cell2, item);

                            item.ContentValue = cell2.Value.ToString();
                        }

                        // Subtotal cells are matched by row index against the subtotal maps; a
                        // match stores the SubTotalCalcType as Id, a price code and
                        // HasCapitalPrice.
                        if (cell2.CellType != null)
                        {
                            if (cell2.CellType.Equals("noTaxCalcCell"))
                            {
                                foreach (KeyValuePair<string, int> kvp in notaxSubTotalColList)
                                {
                                    if (kvp.Value.Equals(i))
                                    {
                                        item.Id = kvp.Key;
                                        item.Code = BidPriceHelper.subTotalPriceCode;
                                        item.IsPriceItem = "01";
                                        item.PriceType = "01";
                                        item.HasCapitalPrice = true;

                                        break;
                                    }
                                }
                            }
                            else if (cell2.CellType.Equals("totalCalcCell"))
                            {
                                foreach (KeyValuePair<string, int> kvp in totalPriceSubTotalColList)
                                {
                                    if (kvp.Value.Equals(i))
                                    {
                                        item.Id = kvp.Key;
                                        item.Code = BidPriceHelper.taxTotalPriceCode;
                                        item.IsPriceItem = "01";
                                        item.PriceType = "01";
                                        item.HasCapitalPrice = true;

                                        break;
                                    }
                                }
                            }
                        }

                        bidPrice.PriceItems.Add(item);
                    }
                }

                string bidPriceXmlPath = Consts.BidEditPath + "\\BidPrice.xml";
                XmlSerializerHelper.SerializerToFile<BidPriceInfoList>(bidPriceList, "bidPriceList", bidPriceXmlPath);


                // When configuration asks for it, a copy without the main item is written to
                // BidPriceTec.xml in the same folder.
                if (SettingConfig.SystemConfigManager().GetIsCreateBidPriceTECXml())
                {
                    BidPriceInfoList bidPriceListForTec = new BidPriceInfoList();
                    BidPriceInfo bidPriceForTec = (BidPriceInfo)bidPrice.Clone();
                    bidPriceForTec.PriceItem = null;
                    bidPriceListForTec.BidPriceItems.Add(bidPriceForTec);
                    string bidPriceForTecXmlPath = Path.Combine(Consts.BidEditPath, "BidPriceTec.xml");
                    XmlSerializerHelper.SerializerToFile<BidPriceInfoList>(bidPriceListForTec, "bidPriceList", bidPriceForTecXmlPath);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                throw ex;
            }
        }

        /// <summary>
        /// 文件解析
        /// </summary>
        private void FileAnalyze()
        {
            // Scans mulTableInfo once LoadData has deserialized it: rows of the highest level
            // become subtotal rows, and each title row assigns column roles and fills the column
            // lists, later title rows overwriting role indices set by earlier ones. The lists are
            // created anew here, but role indices, numberColList, calcRowsInfo, the alignment
            // lists and addToSinglePriceListCount keep what they held; LoadData's isLoaded guard
            // keeps this to one run.
            if (mulTableInfo == null || mulTableInfo.SourceGridRows == null || mulTableInfo.SourceGridRows.Count == 0)
            {
                LogHelper.WriteLog("分项报价表xml数据为空");
                return;
            }
            autoAddColList = new List<int>();
            imageColList = new List<int>();
            editColList = new List<int>();
            notEditColList = new List<int>();
            mulTitleRowList = new List<int>();
            notVisibleColList = new List<int>();
            visibleColList = new List<int>();
            mulIsMustColList = new List<int>();
            totalIsMustRowList = new List<int>();

            //总表格隐藏添加和删除行
            lblAddRow.Visible = !mulTableInfo.IsForbidAddNewRow;
            lblDelRow.Visible = !mulTableInfo.IsForbidAddNewRow;

            for (int i = 0; i < mulTableInfo.SourceGridRows.Count; i++)
            {
                bool isTitle = false;
                SourceGridRow rowInfo = mulTableInfo.SourceGridRows[i];
                if (rowInfo == null)
                {
                    continue;
                }

                if (rowInfo.IsTitle != null)
                {
                    isTitle = Convert.ToBoolean(rowInfo.IsTitle);
                }

                //记录内容右对齐和居中对齐的列
                if (rightColumnIndexList.Count == 0)
                {
                    if (rowInfo.SourceGridColumns != null && rowInfo.SourceGridColumns.Count > 0)
                    {
                        foreach (SourceGridCloumn column in rowInfo.SourceGridColumns.FindAll(column => column.ContentAlignment != null))
                        {
                            if (column.ContentAlignment.ToLower().Equals("alignmentright"))
                            {
                                rightColumnIndexList.Add(rowInfo.SourceGridColumns.IndexOf(column));
                            }
                            else if (column.ContentAlignment.ToLower().Equals("alignmentcenter"))
                            {
                                centerColumnIndexList.Add(rowInfo.SourceGridColumns.IndexOf(column));
                            }
                        }
                    }
                }

                //找分析单价和数量所在的最高级行索引
                if (rowInfo.level != null && rowInfo.Level.Equals(BidPriceHelper.highestRowLevel))
                {
                    if (!calcRowsInfo.ContainsKey(i))
                    {
                        calcRowsInfo.Add(i, rowInfo.SubTotalCalcType);
                    }
                }

                //处理标题行数据
                if (isTitle)
                {
                    if (!mulTitleRowList.Contains(i))
                    {
                        mulTitleRowList.Add(i);
                    }
                    //处理标题行数据
                    for (int j = 0; j < rowInfo.SourceGridColumns.Count; j++)
                    {
                        bool isNumberCol = false;
                        SourceGridCloumn cellInfo = rowInfo.SourceGridColumns[j];
                        var colType = cellInfo.ColType ?? "string";
                        // ColType names the column's role; a tax-rate role alone does not count as
                        // numeric here.
                        switch (colType)
                        {
                            case "name":
                                nameColIndex = j;
                                break;
                            case "price":
                                priceColIndex = j;
                                isNumberCol = true;
                                break;
                            case "number":
                                numberColIndex = j;
                                isNumberCol = true;
                                break;
                            case "singlePrice":
                                singlePriceColIndex = j;
                                isNumberCol = true;
                                break;
                            case "taxRate":
                                taxRateColIndex = j;
                                // A "%" in the title text switches tax rates to percent mode.
                                isTaxRateHasPercent = cellInfo.ContentValue != null && cellInfo.ContentValue.Contains("%");
                                break;
                            case "noTaxSinglePrice":
                                noTaxSinglePriceColIndex = j;
                                isNumberCol = true;
                                break;
                            case "noTaxPrice":
                                noTaxPriceColIndex = j;
                                isNumberCol = true;
                                break;
                            default:
                                break;
                        }

                        if (cellInfo.IsAddToSinglePrice)
                        {
                            addToSinglePriceListCount.Add(j);
                        }

                        //判断是否是数据列
                        if (numberColIndex == -1 && BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsCompatibleNumberCol())
                        {
                            numberColIndex = FindNumberColIndex(rowInfo.SourceGridColumns);
                        }

                        // IsNeedFill "true" makes the column editable, while null or "false" gives
                        // false. A column already in editColList from an earlier title row goes to
                        // notEditColList.
                        if (Convert.ToBoolean(cellInfo.IsNeedFill) && !editColList.Contains(j))
                        {
                            editColList.Add(j);
                        }
                        else
                        {
                            notEditColList.Add(j);
                        }

                        if (cellInfo.IsMustFillCell)
                        {
                            mulIsMustColList.Add(j);
                        }
                        //处理可见行
                        if (string.IsNullOrEmpty(cellInfo.IsVisible))
                        {
                            if (!visibleColList.Contains(j))
                                visibleColList.Add(j);
                        }
                        else if (Convert.ToBoolean(cellInfo.IsVisible.ToLower()))
                        {
                            if (!visibleColList.Contains(j))
                                visibleColList.Add(j);
                        }
                        else
                        {
                            notVisibleColList.Add(j);
                        }

                        // Columns typed "number" join too, which is how a tax-rate column can get
                        // digit filtering.
                        if ((cellInfo.Type != null && (cellInfo.Type.ToLower().Equals("number"))) || isNumberCol)
                        {
                            this.numberColList.Add(j);
                        }
                    }
                }
            }

            // GetPriceFormat reads mulPriceFileItem, which LoadData sets before this call.
            GetPriceFormat(out priceStrFormat, out isWanYuan);
        }

        /// <summary>
        /// 找兼容索引
        /// </summary>
        /// <param name="sourceGridCloumns"></param>
        /// <returns></returns>
        public int FindNumberColIndex(List<SourceGridCloumn> sourceGridCloumns)
        {
            // Tries the configured ColType names in order and returns the index of the first one
            // present in the row, or -1 when none is.
            int numberColIndex = -1;
            var compatibleColList = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetCompatibleNumberColStr();
            foreach (var colType in compatibleColList)
            {
                numberColIndex = sourceGridCloumns.FindIndex(o => o.ColType == colType);
                if (numberColIndex != -1)
                {
                    break;
                }
            }
            return numberColIndex;
        }

        /// <summary>
        /// 获取总价值和内容值
        /// </summary>
        /// <param name="c2"></param>
        /// <param name="pItem"></param>
        private void GetPriceValue(SourceGrid.Cells.Cell c2, PriceItem pItem)
        {
            // For "小写：X\r\n大写：Y" text, Value becomes X: "小写：" is three characters, so Substring(3,
            // dx − 3) keeps the lower-case part, such as "1200元". Other text is used whole, and
            // ContentValue keeps the full cell text in both cases.
            var value = c2.Value.ToString().Trim();
            var realValue = c2.Value.ToString().Trim();

            if (value.StartsWith("小写：") && value.Contains("大写：")) //特殊处理
            {
                int dx = value.IndexOf("大写：");
                value = value.Substring(3, dx - 3).Trim();
                pItem.Value = value;
            }
            else
            {
                pItem.Value = value;
            }

            pItem.ContentValue = realValue;
        }

        /// <summary>
        /// 获取各种信息。并且对总报价项重置。
        /// 暂时把万元归到重置，
        /// </summary>
        /// <param name="pItem"></param>
        private void GetUnitAndResetPrice(PriceItem pItem)
        {
            // Sets currency, unit and a plain numeric Value on the main price item. The currency
            // comes from mulPriceFileItem when its code and name are both set, else from a bracket
            // in the unit, is cleared for a "%" unit, and otherwise defaults to CNY.
            string unitStr = this.unitStr;
            //处理单位
            if (mulPriceFileItem.CurrencyCode != null && !string.IsNullOrEmpty(mulPriceFileItem.CurrencyCode.ToString()) && mulPriceFileItem.CurrencyName != null && !string.IsNullOrEmpty(mulPriceFileItem.CurrencyName.ToString()))
            {
                pItem.CurrencyName = mulPriceFileItem.CurrencyName;
                pItem.CurrencyCode = mulPriceFileItem.CurrencyCode;
            }
            else if (unitStr.Contains("(") || unitStr.Contains("（"))
            {
                // Full-width brackets are normalised first. A unit such as "元(人民币)" gives the
                // currency name "人民币" and the unit "元"; the unitStr field keeps its bracket.
                unitStr = unitStr.Replace("（", "(").Replace("）", ")");
                pItem.CurrencyName = unitStr.Substring(unitStr.IndexOf("(") + 1, unitStr.IndexOf(")") - unitStr.IndexOf("(") - 1);
                PriceModels.Model.MoneyProptyList mlTemp = GetMoneyProp(pItem);
                pItem.CurrencyCode = mlTemp != null ? mlTemp.CurrencyCode : string.Empty;
                unitStr = unitStr.Substring(0, unitStr.IndexOf("("));
            }
            else if (unitStr.Contains("%"))
            {
                pItem.CurrencyUnit = string.Empty;
                pItem.CurrencyCode = string.Empty;
            }
            else
            {
                pItem.CurrencyName = "人民币";
                pItem.CurrencyCode = "CNY";
            }

            // The pattern keeps only digits and dots, so "1200元" becomes "1200".
            var realValue = string.Empty;
            if (!string.IsNullOrEmpty((string)pItem.Value))
            {
                realValue = Regex.Replace(pItem.Value.ToString(), "[^\\d.\\d]", "");
            }

            if (!string.IsNullOrEmpty((string)pItem.Value))
            {
                // In 万元 mode the value is stored in yuan, so "12.5" becomes "125000"; unparsable
                // text becomes 0.
                if (isWanYuan)
                {
                    double.TryParse(realValue, out var dbTempValue);
                    pItem.Value = (dbTempValue * 10000).ToString();
                }
                else
                {
                    pItem.Value = realValue;
                }
            }

            pItem.Unit = unitStr;
        }

        /// <summary>
        /// 将多列表头的Grid转化为Html字符串
        /// </summary>
        /// <param name="xmlPath">母板保存的多列表头的Grid数据</param>
        /// <returns></returns>
        private string GetGridHtmlString(string xmlPath)
        {
            // Reads the item grid XML as a Table, removes the cells of hidden columns and
            // serializes the rest to a UTF-8 string. Cells are removed by position from the end of
            // each row, so earlier positions stay valid; on error a message is shown and an empty
            // string returned.
            try
            {
                Table headerTable = new Table();
                headerTable = XmlSerializerHelper.DeserializerFromFile<Table>(xmlPath, "table");

                //移除不可编辑信息，隐藏不可编辑信息
                if (headerTable != null)
                {
                    if (notVisibleColList != null)
                    {
                        foreach (TR tr in headerTable.Tr)
                        {
                            for (int i = tr.Td.Count - 1; i >= 0; i--)
                            {
                                if (notVisibleColList.Contains(i))
                                {
                                    tr.Td.RemoveAt(i);
                                }
                            }
                        }
                    }
                }

                var serializer = new XmlSerializer(headerTable.GetType());
                MemoryStream stream = new MemoryStream();
                serializer.Serialize(stream, headerTable);
                string htmlMulTableString = Encoding.UTF8.GetString(stream.ToArray());
                stream.Close();
                return htmlMulTableString;
            }
            catch (Exception ex)
            {
                FrmMessageBox.FrmMessage.ShowModal("系统处理报价表数据时出错，请重新打开再试");
                LogHelper.WriteLog("生成pdf去除隐藏列时出错", ex);
            }
            return "";
        }

        /// <summary>
        /// 转换报价大写
        /// </summary>
        /// <param name="lowerPrice"></param>
        /// <returns></returns>
        private string ConvertUpperPrice(string lowerPrice)
        {
            // Uppercase RMB text for a numeric string: zero gives "零元整", other values go to
            // RMBConvert, and text decimal.Parse rejects gives an empty string after logging.
            try
            {
                decimal priceDecimal = decimal.Parse(lowerPrice);
                if (priceDecimal == decimal.Zero)
                {
                    return "零元整";
                }

                return new RMBConvert().RMBMoney(priceDecimal);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// 将Excel文本框的中文本转换到Grid中
        /// </summary>
        /// <param name="excelStr">Excel文本</param>
        /// <param name="operateType">操作类型</param>
        /// <param name="g">需要添加的Grid</param>
        private void ConverFromExcelToGrid(string excelStr, OperateDataType operateType, SourceGrid.Grid g)
        {
            // Pastes tab- and "\r\n"-separated text into g starting at the selected cell. Values
            // are mapped onto visible columns only, rows are added when needed and allowed, and
            // each value passes option, number and length checks; a value failing one shows a
            // message and is skipped while the rest continue.
            isImportExcel = true;
            string[] rowStrArry = excelStr.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            if (rowStrArry.Length == 0)
            {
                isImportExcel = false;
                return;
            }

            List<string> rowStringListAll = new List<string>();
            // The split has already dropped empty lines, and the reverse walk followed by Reverse
            // keeps the original order.
            for (int i = rowStrArry.Length - 1; i >= 0; i--)
            {
                if (!string.IsNullOrEmpty(rowStrArry[i]))
                {
                    rowStringListAll.Add(rowStrArry[i]);
                }
            }
            rowStringListAll.Reverse();
            if (rowStringListAll.Count == 0)
            {
                isImportExcel = false;
                return;
            }

            //获取当前选中行单元格的开始行与列
            var regionInfo = gridMulPrice.Selection.GetSelectionRegion();
            // A selection on the header row starts at row 1. Without a selection nothing is pasted.
            if (regionInfo.m_RangeCollection.Count == 0)
            {
                isImportExcel = false;
                return;
            }
            int preSelectRow = regionInfo.m_RangeCollection[0].Start.Row == 0 ? 1 : regionInfo.m_RangeCollection[0].Start.Row;
            // The start column counts visible columns left of the selection: with visible columns
            // {0, 1, 3, 4} and the selection in column 3, two lie to its left, so the first value
            // goes to visibleColList[2], which is column 3.
            int preSelectColumn = visibleColList.Count(v => v < regionInfo.m_RangeCollection[0].Start.Column);

            //如果行数不够则添加行
            if (g.RowsCount - preSelectRow < rowStringListAll.Count)
            {
                int addRowCount = rowStringListAll.Count - (g.RowsCount - preSelectRow);

                if (mulTableInfo.IsForbidAddNewRow)
                {
                    for (int i = 0; i < addRowCount; i++)
                    {
                        rowStringListAll.RemoveAt(rowStringListAll.Count - 1);
                    }
                    addRowCount = 0;
                }

                for (int i = 0; i < addRowCount; i++)
                {
                    InserRowMethod(gridMulPrice.Rows.Count, true);
                }
                ResetGridSize();
            }

            // Column types come from row 0 of the XML on disk, so they reflect the last save
            // rather than the live grid.
            var gridTableInfo = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(mulPriceXmlPath, "table");
            if (gridTableInfo == null || gridTableInfo.SourceGridRows == null || gridTableInfo.SourceGridRows.Count == 0)
            {
                LogHelper.WriteLog("导入/粘贴数据时，分项报价表xml数据为空");
                isImportExcel = false;
                return;
            }

            var maxCellLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();

            for (int i = 0; i < rowStringListAll.Count; i++)
            {
                string[] columnStringList = rowStringListAll[i].Split('\t');
                // Values beyond the visible columns from the start column on are ignored: 8
                // columns, 2 hidden and a start of 1 leave room for 5.
                int columnMaxIndex = (g.ColumnsCount - preSelectColumn - notVisibleColList.Count) < columnStringList.Length
                    ? (g.ColumnsCount - preSelectColumn - notVisibleColList.Count) : columnStringList.Length;
                for (int j = 0; j < columnMaxIndex; j++)
                {
                    // Double quotes are trimmed from both ends of each value.
                    columnStringList[j] = columnStringList[j].Trim('"');
                    var currentCellIndex = visibleColList[preSelectColumn + j];

                    var rowInfo = gridTableInfo.SourceGridRows[0];
                    var currentColType = rowInfo.SourceGridColumns[currentCellIndex].Type ?? "string";
                    // Only RIGHTPASTE checks tax rates against the allowed list; messages name the
                    // grid row and the one-based column.
                    if (operateType == OperateDataType.RIGHTPASTE)
                    {
                        var curCellType = rowInfo.SourceGridColumns[currentCellIndex].CellType;
                        if (curCellType == "comboBox" && currentCellIndex == taxRateColIndex)
                        {
                            if (this._taxStrArry.Length != 0 && !this._taxStrArry.Contains(columnStringList[j].ToString().Trim()))
                            {
                                string tempstr = string.Join(", ", this._taxStrArry);
                                FrmMessageBox.FrmMessage.ShowModal($"第{preSelectRow + i}行第{currentCellIndex + 1} 列中的数据不符合要求，填写范围[{tempstr}]。");
                                continue;
                            }
                        }
                    }
                    // Numeric-role columns accept an empty value or a positive number; 0,
                    // negatives and text are refused.
                    if (currentColType == "number" || currentCellIndex == priceColIndex || currentCellIndex == numberColIndex
                        || currentCellIndex == singlePriceColIndex || currentCellIndex == noTaxPriceColIndex || currentCellIndex == noTaxSinglePriceColIndex
                        || currentCellIndex == taxRateColIndex)
                    {
                        string colValue = columnStringList[j];
                        if (!string.IsNullOrEmpty(colValue))
                        {
                            if (!double.TryParse(colValue, out double number) || number <= 0)
                            {
                                FrmMessageBox.FrmMessage.ShowModal($"第{preSelectRow + i}行第{currentCellIndex + 1} 列必须是正数！");
                                continue;
                            }
                        }
                    }
                    //Excel导入数据 大小验证
                    if (columnStringList[j].Length > maxCellLength)
                    {
                        FrmMessageBox.FrmMessage.ShowModal($"第{preSelectRow + i}行{currentCellIndex + 1}列 数据超过最大长度限制{maxCellLength}个字符");
                        continue;
                    }

                    bool isBuildOneselfRow = false;
                    // A row not tagged "buildByOneselfRow", as a string or as the BuildRowType of a
                    // SourceGridRow, takes writes only in editable columns. The exception is when
                    // isAbsolutelyCanEditMulPriceRowData is "true" and no column is hidden. A row
                    // tagged that way takes every column.
                    if (gridMulPrice.Rows[preSelectRow + i].Tag != null && gridMulPrice.Rows[preSelectRow + i].Tag is string)
                    {
                        string tag = gridMulPrice.Rows[preSelectRow + i].Tag as string;
                        if (tag != "buildByOneselfRow")
                        {
                            isBuildOneselfRow = true;
                        }
                    }
                    else if (gridMulPrice.Rows[preSelectRow + i].Tag is SourceGridRow)
                    {
                        if (((SourceGridRow)gridMulPrice.Rows[preSelectRow + i].Tag).BuildRowType != "buildByOneselfRow")
                        {
                            isBuildOneselfRow = true;
                        }
                    }
                    else
                    {
                        isBuildOneselfRow = true;
                    }

                    if (isBuildOneselfRow)
                    {
                        if ((editColList.Contains(currentCellIndex) || (isAbsolutelyCanEditMulPriceRowData == Boolean.TrueString.ToLower()
                            && !(notVisibleColList.Count > 0))))
                        {
                            g[preSelectRow + i, currentCellIndex].Value = columnStringList[j];
                        }
                    }
                    else
                    {
                        g[preSelectRow + i, currentCellIndex].Value = columnStringList[j];
                    }
                }
            }
            // The flag is cleared before the single total recalculation, so ReCalcTotalPrice does
            // not skip it.
            isImportExcel = false;

            ReCalcTotalPrice(gridMulPrice);
        }

        #region NPOI
        /// <summary>
        /// 校验导入文件中的资料是否完整
        /// </summary>
        /// <param name="priceSheet"></param>
        /// <returns></returns>
        private bool CheckImportFile(ISheet priceSheet)
        {

            // Finds the header row of an imported sheet: a row whose first cell equals the title
            // of the first visible column. Its cell count must equal the number of visible columns
            // and each cell must match the grid title at that position; the row after it becomes
            // startRowIndex. Without such a row the result is false, and errors are logged and
            // rethrown.
            bool checkResult = true;
            bool isMatchEvalFactorCell = false;
            int sheetCurrentRowIndex = priceSheet.FirstRowNum;
            var initColumnCount = 0;
            if (visibleColList != null)
            {
                initColumnCount = visibleColList.Count;
            }

            try
            {
                int checkRowIndex = visibleColList[0];
                string checkCellValue = gridMulPrice[0, checkRowIndex].Value.ToString();
                // Every row is scanned, so a later matching row moves startRowIndex again.
                foreach (IRow row in priceSheet)
                {
                    if (row != null && row.GetCell(0) != null && checkCellValue == row.GetCell(0).ToString().Trim())
                    {

                        isMatchEvalFactorCell = true;
                        startRowIndex = row.RowNum + 1;
                        if (initColumnCount != row.Cells.Count)
                        {
                            return false;
                        }

                        for (int cellIndex = 0; cellIndex < visibleColList.Count; cellIndex++)
                        {
                            int gridCellColumnIndex = visibleColList[cellIndex];
                            if (row.GetCell(cellIndex) != null)
                            {
                                if (gridMulPrice[0, gridCellColumnIndex].Value.ToString().Trim() != row.GetCell(cellIndex).ToString().Trim())
                                {
                                    checkResult = false;
                                    break;
                                }
                            }
                        }
                    }
                    sheetCurrentRowIndex++;
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.ToString());
                throw new Exception(e.Message);
            }
            if (isMatchEvalFactorCell)
                return checkResult;
            else
                return false;
        }

        /// <summary>
        /// 校验导入文件数据行数与规定的数据是否相同
        /// </summary>
        /// <param name="priceSheet"></param>
        /// <returns></returns>
        private bool CheckImportFileRowData(ProcessStatus process, ISheet priceSheet, List<int> systemRowList, out string message)
        {
            // Refuses the sheet when it has fewer data rows than systemRowList. With the header at
            // row 0, startRowIndex 1 and LastRowNum 10 there are 10 data rows, so 12 required rows
            // fail. Sheet row startRowIndex + i is then paired with grid row systemRowList[i], and every
            // non-editable visible cell must carry the same text. Missing sheet rows are skipped.
            message = "";
            bool checkResult = true;
            string errorMsg = "";
            int sheetCurrentRowIndex = priceSheet.FirstRowNum;
            try
            {
                process.Message = "正在校验行数...";
                process.Percentage = 0;
                if (systemRowList.Count > (priceSheet.LastRowNum + 1 - startRowIndex))
                {
                    BaseCommonHelper.ControlInvoke(this, () =>
                    {
                        FrmMessageBox.FrmMessage.ShowModal("导入的数据行数少于招标规定的行数");
                    }, false);
                    return false;
                }

                for (int i = 0; i < systemRowList.Count; i++)
                {
                    process.Message = $"正在校验数据,共{systemRowList.Count}条数据,当前正在导入第{i + 1}条,剩余{systemRowList.Count - i}条";
                    // Progress is the percentage of rows checked: the first of 4 rows gives 25.
                    process.Percentage = ((i + 1) * 100) / (systemRowList.Count * 1.00);

                    var nowMatchEvalFactorCell = false;
                    var row = priceSheet.GetRow(startRowIndex + i);
                    if (row == null)
                    {
                        continue;
                    }

                    var gridrowIndex = systemRowList[i];
                    for (int j = 0; j < visibleColList.Count; j++)
                    {
                        var gridCellColumnIndex = visibleColList[j];
                        //标题行跳过统一添加判断行合并
                        if (j == 0 && gridMulPrice[gridrowIndex, gridCellColumnIndex] != null && gridMulPrice[gridrowIndex, gridCellColumnIndex].Value != null && gridMulPrice[gridrowIndex, gridCellColumnIndex].Range.ColumnsCount>1)
                        {
                            continue;
                        }
                        // Only non-editable cells with a value are compared, trimmed, with the
                        // sheet cell at the same visible position; a missing sheet cell counts as
                        // empty text.
                        if (!editColList.Contains(gridCellColumnIndex) &&
                             gridMulPrice[gridrowIndex, gridCellColumnIndex].Value != null &&
                             gridMulPrice[gridrowIndex, gridCellColumnIndex].Value.ToString().Trim() !=
                             (row.GetCell(j) != null ? row.GetCell(j).ToString().Trim() : string.Empty))
                        {
                            BaseCommonHelper.ControlInvoke(this, () =>
                            {
                                FrmMessageBox.FrmMessage.ShowModal($"导入第{gridrowIndex}行第{j + 1}列中的数据与招标文件规定不符");
                            }, false);

                            return false;
                        }
                    }
                    if (!checkResult)
                    {
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.ToString());
                throw new Exception(e.Message);
            }
            return checkResult;
        }


        /// <summary>
        /// Refuses a sheet in which any cell after the first row is longer than the configured
        /// limit, naming it in message by its zero-based sheet row and one-based column.
        /// </summary>
        private bool CheckImportEditorLength(ISheet priceSheet, out string message)
        {
            message = "";
            var maxCellLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();

            var sheetCurrentRowIndex = priceSheet.FirstRowNum + 1;
            for (int i = sheetCurrentRowIndex; i <= priceSheet.LastRowNum; i++)
            {
                var row = priceSheet.GetRow(i);
                if (row == null)
                {
                    continue;
                }
                for (int j = 0; j < row.Cells.Count; j++)
                {
                    ICell ww = row.GetCell(j);
                    if (ww != null && ww.ToString().Length > maxCellLength)
                    {
                        message = $"导入数据的 第{i}行{j + 1}列 数据超过最大长度限制{maxCellLength}个字符";
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion

        /// <summary>
        /// 复制时，判断日长度是否超出
        /// </summary>
        /// <param name="grid"></param>
        private void CheckCopyLength(SourceGrid.Grid grid)
        {
            // Pastes clipboard text into the selected cell of grid from a context menu, applying
            // the same length rule as Control_KeyDown to the cell's text-box editor and, in
            // gridMulPrice, allowing only a number in number columns. A header selection counts as
            // row 1, and the cell's editor must be a text box.
            var regionInfo = grid.Selection.GetSelectionRegion();
            if (regionInfo != null)
            {
                int preSelectRow = regionInfo.m_RangeCollection[0].Start.Row == 0 ? 1 : regionInfo.m_RangeCollection[0].Start.Row;
                int preSelectColumn = regionInfo.m_RangeCollection[0].Start.Column;

                string clipBoardText = Clipboard.GetText();
                if (!string.IsNullOrEmpty(clipBoardText))
                {
                    if (grid[preSelectRow, preSelectColumn] != null)
                    {
                        int maxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                        var oldText = "";
                        var selectLength = 0;
                        SourceGrid.Cells.Editors.TextBox opcell = (SourceGrid.Cells.Editors.TextBox)grid[preSelectRow, preSelectColumn].Editor;
                        selectLength = opcell.Control.SelectionLength;
                        oldText = opcell.Control.Text;
                        int oldTextLength = oldText.Length;
                        if ((clipBoardText.Length + oldTextLength - selectLength) > maxLength)
                        {
                            grid[preSelectRow, preSelectColumn].Value = oldText;
                            FrmMessageBox.FrmMessage.ShowModal($"您录入的长度已超过最大长度，最大长度为{maxLength}");
                            return;
                        }

                        if (grid.Name == gridMulPrice.Name && IsNumberColumn(preSelectColumn) && !double.TryParse(clipBoardText, out var tempNumber))
                        {
                            FrmMessageBox.FrmMessage.ShowModal($"只能粘贴数字");
                            return;
                        }

                        lblName.Focus();//光标移开
                        grid[preSelectRow, preSelectColumn].Value = clipBoardText;
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the currency code for the item's currency name in the gxebdprice_bidCurrency
        /// app setting, or in a built-in CNY entry when the setting is absent; returns null when no
        /// entry has that name.
        /// </summary>
        private PriceModels.Model.MoneyProptyList GetMoneyProp(PriceItem pItem)
        {
            string moneyAppConfig;
            var moneyProp = ConfigurationManager.AppSettings.GetValues("gxebdprice_bidCurrency");
            if (moneyProp != null && moneyProp.Length != 0)
                moneyAppConfig = moneyProp[0];
            else
            {
                moneyAppConfig = "CNY|人民币|元";
            }

            var tempMonLsit = GetMoneyProps(moneyAppConfig);
            return tempMonLsit.Find(c => c.CurrencyName.Equals(pItem.CurrencyName.Value));
        }

        /// <summary>
        /// Parses comma-separated "code|name|unit" entries. An entry with fewer than three parts
        /// throws, and the entries parsed before it are returned after logging.
        /// </summary>
        private List<PriceModels.Model.MoneyProptyList> GetMoneyProps(string moneyAppConfig)
        {
            List<PriceModels.Model.MoneyProptyList> monList = new List<PriceModels.Model.MoneyProptyList>();
            try
            {
                var tempAppConfig = moneyAppConfig.Split(',');
                for (int i = 0; i < tempAppConfig.Length; i++)
                {
                    var kv = tempAppConfig[i].Split('|');
                    monList.Add(new PriceModels.Model.MoneyProptyList()
                    {
                        CurrencyCode = kv[0],
                        CurrencyName = kv[1],
                        Unit = kv[2]
                    });
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常：", ex);
            }
            return monList;
        }
        #endregion

        #region IController 成员
        /// <summary>
        /// Determines if the cell can receive the focus. By default the cell inherit the value from Grid.DefaultControllerCanReceiveFocus property and this method return true by default.
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Event args</param>
        /// <returns></returns>
        public bool CanReceiveFocus(SourceGrid.CellContext sender, EventArgs e)
        {
            // Every cell may take focus.
            return true;
        }

        /// <summary>
        /// Occurs when the user click on the cell. It is fired only if the mouse down and mouse up are fired on the same cell.
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Event args</param>
        public void OnClick(SourceGrid.CellContext sender, EventArgs e)
        {
            // A click hides any overflow tooltip, the same as leaving the cell.
            this.OnMouseLeave(sender, e);
        }

        /// <summary>
        /// Occurs when the user double-click on the cell. It is fired only if the mouse down and mouse up are fired on the same cell.
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Event args</param>
        public void OnDoubleClick(SourceGrid.CellContext sender, EventArgs e)
        {
        }

        /// <summary>
        /// Occurs when the user starts dragging the value inside the cell
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Event args</param>
        public void OnDragDrop(SourceGrid.CellContext sender, DragEventArgs e)
        {
        }

        /// <summary>
        /// Occurs when the user drags the value over the cell
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Event args</param>
        public void OnDragEnter(SourceGrid.CellContext sender, DragEventArgs e)
        {
        }

        /// <summary>
        /// Occurs when the user leave the dragging operation
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Event args</param>
        public void OnDragLeave(SourceGrid.CellContext sender, EventArgs e)
        {
        }

        /// <summary>
        /// Occurs when a dragging operation is moved to the cell
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Event args</param>
        public void OnDragOver(SourceGrid.CellContext sender, DragEventArgs e)
        {
        }

        /// <summary>
        /// Occurs when the cell exit from edit mode
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Event args</param>
        public void OnEditEnded(SourceGrid.CellContext sender, EventArgs e)
        {
        }

        /// <summary>
        /// Occurs when the cell start edit
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Event args</param>
        public void OnEditStarted(SourceGrid.CellContext sender, EventArgs e)
        {
        }

        /// <summary>
        /// Occurs when the cell is going to start the edit phase. E' possible to cancel the edit using the CancelEventArgs parameter or raising an exception.
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Event args</param>
        public void OnEditStarting(SourceGrid.CellContext sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Fired when the focus enter in the cell (it's fired even if the Cell can't receive the focus). 
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Event args</param>
        public void OnFocusEntered(SourceGrid.CellContext sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fired when the focus is going to enter in the cell (it's fired even if the Cell can't receive the focus) E' possible to cancel this event and start edit in the cell using the CancelEventArgs parameter or raising an exception (no exception in the CanReceiveFocus event).
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Event args</param>
        public void OnFocusEntering(SourceGrid.CellContext sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Fired when the cell is going to loose the focus. E' possible to cancel this event (e.g. when the attached Editor lose the focus) using the CancelEventArgs parameter or raising an exception (no exception in the CanReceiveFocus event).
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Event args</param>
        public void OnFocusLeaving(SourceGrid.CellContext sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Fired when the cell loose the focus (it's fired even if the Cell can't receive the focus) 
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Event args</param>
        public void OnFocusLeft(SourceGrid.CellContext sender, EventArgs e)
        {
        }

        /// <summary>
        /// Occurs when the user are starting a drag'n'drop operation.
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Event args</param>
        public void OnGiveFeedback(SourceGrid.CellContext sender, GiveFeedbackEventArgs e)
        {
        }

        /// <summary>
        /// Occurs when the user presses and releases a key.
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Event args</param>
        public void OnKeyDown(SourceGrid.CellContext sender, KeyEventArgs e)
        {
            // Shared key handler of both grids. In gridTotal, Ctrl+V is swallowed in column 0 and
            // on the bid-price row; elsewhere clipboard text no longer than the limit replaces the
            // value directly, with no account of existing text. For a gridMulPrice cell, Ctrl+V
            // with gridTotal focused sends the clipboard to ConverFromExcelToGrid in OTHER mode,
            // which skips the tax-rate option check.
            SourceGrid.Grid grid = sender.Grid as SourceGrid.Grid;
            if (grid.Name == "gridTotal")
            {
                //处理粘贴操作
                if (e.Control && e.KeyCode == Keys.V && gridTotal.Focused)
                {
                    //如果索引为特殊单元格，则不予处理
                    if (sender.Position.Column == 0 || sender.Position.Row == this.bidPriceRowIndex)
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        string clipBoardText = Clipboard.GetText();
                        if (!string.IsNullOrEmpty(clipBoardText))
                        {
                            int maxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                            int oldTextLength = sender.Cell.ToString().Length;
                            if (clipBoardText.Length > maxLength)
                            {
                                FrmMessageBox.FrmMessage.ShowModal($"您录入的长度已超过最大长度，最大长度为{maxLength}");
                                e.Handled = true;
                            }
                            else
                            {
                                sender.Value = clipBoardText;
                            }
                        }
                    }
                }
            }
            else if (grid.Name == "gridMulPrice")
            {
                //处理粘贴操作
                if (e.Control && e.KeyCode == Keys.V && gridTotal.Focused)
                {
                    string pasteText = Clipboard.GetText();
                    if (!string.IsNullOrEmpty(pasteText))
                    {
                        ConverFromExcelToGrid(pasteText, OperateDataType.OTHER, gridMulPrice);
                    }
                }
            }
        }

        /// <summary>
        /// Occurs when the users press a key that generates a character.
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Event args</param>
        public void OnKeyPress(SourceGrid.CellContext sender, KeyPressEventArgs e)
        {
            // Backspace and keys outside number columns return at once; in number columns every
            // branch leaves e.Handled false, so nothing is blocked here and the editors'
            // Control_KeyPress does the filtering.
            if (e.KeyChar == 8)//添加退格
            {
                return;
            }

            if (IsNumberColumn(sender.Position.Column))
            {
                if (e.KeyChar.Equals('-'))
                {
                    e.Handled = false;
                }
                if (e.KeyChar.Equals('.'))
                {
                    e.Handled = false;
                }
                else if (!Char.IsNumber(e.KeyChar))
                {
                    e.Handled = false;
                }
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// Occurs when the users release a key.
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Event args</param>
        public void OnKeyUp(SourceGrid.CellContext sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Occurs when the user presses the mouse button over the cell
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Event args</param>
        public void OnMouseDown(SourceGrid.CellContext sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Occurs when the mouse points move into the cell
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Event args</param>
        public void OnMouseEnter(SourceGrid.CellContext sender, EventArgs e)
        {
            // Shows the cell's whole text as a tooltip when its measured width exceeds twice the
            // column width less 4 pixels, and otherwise clears and hides it: a 100-pixel column
            // shows the tooltip for text wider than 192 pixels.
            if (sender.Value != null && !string.IsNullOrEmpty(sender.Value.ToString()))
            {
                SourceGrid.Grid grid = sender.Grid as SourceGrid.Grid;
                SourceGrid.Cells.Cell cell = sender.Cell as SourceGrid.Cells.Cell;
                //获取当前单元格所在列的宽度
                int colwidth = grid[sender.CellRange.Start.Row, sender.CellRange.Start.Column].Column.Width;
                //获取Sender字符串的长度
                Size cellwidthsize = sender.Measure(default(Size));
                if ((colwidth - 4) * 2 < cellwidthsize.Width)
                {
                    if (this.toolTip1.ToolTipTitle != sender.Value.ToString())
                    {
                        this.toolTip1.SetToolTip(sender.Grid, sender.Value.ToString());
                    }
                }
                else
                {
                    this.toolTip1.SetToolTip(sender.Grid, "");
                    this.toolTip1.Hide(sender.Grid);
                }
            }
            else
            {
                this.toolTip1.SetToolTip(sender.Grid, "");
                this.toolTip1.Hide(sender.Grid);
            }
        }

        /// <summary>
        /// Occurs when the mouse point exits from the cell
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Event args</param>
        public void OnMouseLeave(SourceGrid.CellContext sender, EventArgs e)
        {

            // Clears and hides the grid's tooltip.
            this.toolTip1.SetToolTip(sender.Grid, "");
            this.toolTip1.Hide(sender.Grid);
        }

        /// <summary>
        /// Occurs when the mouse move inside the cell area
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Event args</param>
        public void OnMouseMove(SourceGrid.CellContext sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Occurs when the user releases the mouse button over the cell
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Event args</param>
        public void OnMouseUp(SourceGrid.CellContext sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Fired when the value on a cell is changed, fired after the Value is changed in the cell.
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Event args</param>
        public void OnValueChanged(SourceGrid.CellContext sender, EventArgs e)
        {
            // Marks the table changed for any edit outside InitForm. For gridMulPrice it
            // recomputes the row, then the totals, then the affected subtotal; the changed column
            // is the last column of the cell's range. isCalc is cleared in finally, so a failure
            // does not block later recalculation.
            if (!isLoading)
            {
                Consts.mulPriceGridChanged = true; //标记数据已修改
                SourceGrid.Grid senderGrid = sender.Grid as SourceGrid.Grid;
                if (senderGrid.Name == gridMulPrice.Name && !isCalc)//计算中的数据不重复计算
                {
                    isCalc = true;
                    try
                    {
                        if (Consts.bidPriceTableItemInfo.IsGroupBuyTemplate)//团购模板
                        {
                            this.ReCalcGroupBuyTemplateRowPrice(senderGrid, sender.Position.Row, sender.CellRange.End.Column);
                        }
                        else
                        {
                            this.ReCalcRowPrice(senderGrid, sender.Position.Row, sender.CellRange.End.Column);


                        }
                        this.ReCalcTotalPrice(senderGrid);
                        this.ReCalcSubTotalPrice(senderGrid, sender.Position.Row, sender.CellRange.End.Column);
                    }
                    finally
                    {
                        isCalc = false;
                    }
                }
            }
        }

        /// <summary>
        /// Occurs when the Cell changes, fired before the Value is changed.
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Event args</param>
        public void OnValueChanging(SourceGrid.CellContext sender, SourceGrid.ValueChangeEventArgs e)
        {
        }
        #endregion

        #region 业务逻辑

        /// <summary>
        /// 数据初始化:
        /// 1. 初始化各种控制变量的值。
        /// </summary>
        public void LoadData()
        {
            // Runs once per form: builds the three paths from Consts.BidEditPath, ends the process
            // after an error dialog when the grid or total XML is missing, deserializes the item
            // settings and grid model, reads the row-edit setting and runs FileAnalyze; the table
            // then counts as unchanged. InitForm needs everything this sets.
            if (isLoaded)
            {
                return;
            }
            isLoaded = !isLoaded; //标记已加载

            mulPriceFileItemPath = Consts.BidEditPath + "\\" + Consts.bidPriceTableItemInfo.MulPriceItemXmlFileName;
            mulPriceXmlPath = Consts.BidEditPath + "\\" + Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName;
            totalPriceXml = Consts.BidEditPath + "\\" + Consts.bidPriceTableItemInfo.MulTotalPriceGridXMLFileName;

            if (!File.Exists(mulPriceXmlPath))
            {
                FrmMessageBox.FrmErrorMessage.ShowFileLoseErrorModal("BPM001");
                LogHelper.WriteLog("缺失报价清单文件！");
                // Environment.Exit(0) ends the whole process, not only this form.
                System.Environment.Exit(0);
            }
            else if (!File.Exists(totalPriceXml))
            {
                FrmMessageBox.FrmErrorMessage.ShowFileLoseErrorModal("BPM002");
                LogHelper.WriteLog("缺失报价文件！");
                System.Environment.Exit(0);
            }

            mulPriceFileItem =
            XmlSerializerHelper.DeserializerFromFile<MulPriceFileItem>(mulPriceFileItemPath);

            mulTableInfo = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(mulPriceXmlPath, "table");

            // A missing setting leaves null, which differs from "true" in every comparison.
            isAbsolutelyCanEditMulPriceRowData = ConfigurationManager.AppSettings.Get("isAbsolutelyCanEditMulPriceRowData");
            FileAnalyze();
            Consts.mulPriceGridChanged = false;//标记数据未修改
        }

        /// <summary>
        /// 界面赋值：
        /// 1. 通过界面的Controls控制数据界面显示
        /// </summary>
        public void InitForm()
        {
            // Fills the labels from mulPriceFileItem, builds gridMulPrice and gridTotal from their
            // XML with this form's hooks, drops empty rows and computes the totals. isLoading
            // stays true throughout, so OnValueChanged ignores the builder's writes; every
            // exception is logged and caught before isLoading is cleared.
            isLoading = true;

            try
            {
                lblName.Text = (string)mulPriceFileItem.Name; //设置界面报价名称为报价配置名称
                lblTitle.Text = (string)mulPriceFileItem.Title;

                // A unit that already contains "单位" is shown as is; otherwise the label becomes
                // "单位：" + unit + "(" + currency name + ")".
                if (mulPriceFileItem.Unit.Value.Contains("单位"))
                {
                    lblUnit.Text = (string)mulPriceFileItem.Unit;
                }
                else
                {
                    lblUnit.Text = "单位：" + (string)mulPriceFileItem.Unit + "(" + (string)mulPriceFileItem.CurrencyName + ")";
                }

                rtxtMemo.Text = mulPriceFileItem.Instruction.Value;

                // The company box is placed right after the title label, whose width depends on
                // its text.
                txtCompanyName.Location = new Point(lblTitle.Right, txtCompanyName.Top);
                txtCompanyName.Text = (string)mulPriceFileItem.TitleValue;

                SourceGridDirector.Construct<BuilderBidding, ConductBidding>(gridMulPrice, mulPriceXmlPath, BidPriceLibrary.Enums.SourceGridEnum.MultiPrice, GetCell: SetMultiCell, GetRow: null, GetGrid: SetMultiGrid);

                // Empty rows are removed before the totals are computed.
                DeleteEmptyRow(gridMulPrice);

                if (!File.Exists(totalPriceXml))
                {
                    this.panel1.Visible = false;
                }
                else
                {
                    SourceGridDirector.Construct<BuilderBidding, ConductBidding>(gridTotal, totalPriceXml, BidPriceLibrary.Enums.SourceGridEnum.TotalPrice, GetCell: SetTotalCell, GetRow: SetTotalRow, GetGrid: SetTotalGrid);
                    ReCalcTotalPrice(gridMulPrice);
                }

                ResetGridSize();
                ReSetTotalPriceSize(totalPriceXml);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog($"界面数据赋值异常：{ex}");
            }
            isLoading = false;
        }

        /// <summary>
        /// 保存并转换数据
        /// </summary>
        public bool SaveData()
        {
            // Refuses to save while the total shows the range message. Otherwise it drops empty
            // rows, writes the grid XML, the total XML and BidPrice.xml, closes any open PDF and
            // shows FrmCreatePricePdf; only OK clears the change flag and marks watermark and
            // signature as removed. Any exception shows its message and returns false.
            bool building = false;
            try
            {
                if (gridTotal[totalRowIndex, 1] != null && gridTotal[totalRowIndex, 1].Value != null
                    && gridTotal[totalRowIndex, 1].Value.Equals("总报价超出最大范围(范围:0 - 10000亿 之间)"))
                {
                    BaseCommonHelper.ControlInvoke(this, () =>
                    {
                        FrmMessageBox.FrmMessage.ShowModal("总报价超出最大范围(范围:0 - 10000亿 之间)");
                    }, false);
                    return false;
                }


                DeleteEmptyRow(gridMulPrice);

                SaveGridXml();
                ExportTotalXml();
                TotalGridXmlToPriceXml();
                Consts.PdfEditorSign?.ClosePDFFile();

                #region PDF生成
                FrmCreatePricePdf frmCreatePricePdf = new FrmCreatePricePdf(rightColumnIndexList, centerColumnIndexList, new List<int> { 1 });
                if (frmCreatePricePdf.ShowDialog() == DialogResult.OK)
                {
                    Consts.mulPriceGridChanged = false; //内容保存完成

                    //本地修改数据清除水印和签章
                    Consts.bidPriceFileItem.IsHaveWaterMark = "false";
                    Consts.bidPriceFileItem.IsHaveSignature = "false";
                    Consts.isChangedDoc = true;
                    building = true;
                }
                else
                {
                    building = false;
                }
                #endregion
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                FrmMessageBox.FrmMessage.ShowModal(ex.Message);
            }
            return building;
        }

        public bool IsImportingOrExporting
        {
            get;
            set;
        }

        /// <summary>
        /// The form itself.
        /// </summary>
        public Control ReminderForm
        {
            get { return this; }
        }
        #endregion

        /// <summary>
        /// 将总报价Grid的xml文件转换为报价信息xml
        /// </summary>
        public void CreateTempTotalGridXmlToPriceXml()
        {
            // Writes BidPriceTemp.xml from gridTotal: the row whose first cell has RowType
            // "totalPrice" becomes the main item with a plain numeric Value, multiplied by 10000
            // in 万元 mode, and the other rows are copied as text. No codes or currency are set, and
            // errors are only logged.
            try
            {
                BidPriceInfoList bidPriceList = new BidPriceInfoList();
                BidPriceInfo bidPrice = new BidPriceInfo();
                bidPriceList.BidPriceItems.Add(bidPrice);

                bidPrice.PriceItem = null;
                bidPrice.PriceDetailFileName = Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName;

                for (int i = 0; i < gridTotal.RowsCount; i++)
                {
                    SourceGrid.Cells.Cell cell1 = (SourceGrid.Cells.Cell)gridTotal[i, 0];
                    if (cell1.RowType == "totalPrice")
                    {
                        PriceItem item = new PriceItem();
                        if (cell1.Value != null)
                        {
                            item.Name = cell1.Value.ToString();
                        }

                        SourceGrid.Cells.Cell cell2 = (SourceGrid.Cells.Cell)gridTotal[i, 1];
                        if (cell2.Value != null)
                        {
                            string value = cell2.Value.ToString().Trim();
                            string realValue = cell2.Value.ToString().Trim();

                            if (value.StartsWith("小写：") && value.Contains("大写：")) //特殊处理
                            {
                                int dx = value.IndexOf("大写：");
                                value = value.Substring(3, dx - 3).Trim();
                                item.Value = value;
                            }
                            else
                            {
                                item.Value = value;
                            }

                            item.ContentValue = realValue;
                        }

                        string realValue1 = string.Empty;
                        if (!string.IsNullOrEmpty((string)item.Value))
                        {
                            realValue1 = Regex.Replace(item.Value.ToString(), "[^\\d.\\d]", "");
                        }
                        item.Unit = unitStr;

                        if (!string.IsNullOrEmpty((string)item.Value))
                        {
                            if (isWanYuan)
                            {
                                double.TryParse(realValue1, out var dbTempValue);
                                item.Value = (dbTempValue * 10000).ToString();
                            }
                            else
                            {
                                item.Value = realValue1;
                            }
                        }

                        bidPrice.PriceItem = item;
                    }
                    else
                    {
                        PriceItem item = new PriceItem();
                        SourceGrid.Cells.Cell cell = (SourceGrid.Cells.Cell)gridTotal[i, 0];
                        if (cell.Value != null)
                        {
                            item.Name = cell.Value.ToString();
                        }

                        SourceGrid.Cells.Cell cell2 = (SourceGrid.Cells.Cell)gridTotal[i, 1];
                        if (cell2.Value != null)
                        {
                            item.Value = cell2.Value.ToString();
                            item.ContentValue = cell2.Value.ToString();
                        }

                        bidPrice.PriceItems.Add(item);
                    }
                }
                string bidPriceXmlPath = Consts.BidEditPath + "\\BidPriceTemp.xml";
                XmlSerializerHelper.SerializerToFile<BidPriceInfoList>(bidPriceList, "bidPriceList", bidPriceXmlPath);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        public void LostFocus()
        {
            // Calls Focus on lblExportModel through BaseCommonHelper.ControlInvoke.
            BaseCommonHelper.ControlInvoke(this, () =>
            {
                this.lblExportModel.Focus();
            }, false);
            var tmp = false;
            BaseCommonHelper.ControlInvoke(this, () =>
            {
                tmp = this.gridMulPrice.Focused;
            }, false);
        }

        /// <summary>
        /// Reads the total XML and lists the rows whose column 1 is IsMustFillCell; errors,
        /// including empty data, are logged.
        /// </summary>
        private void GetTotalIsMust()
        {
            try
            {
                SourceGridTable totalGridInfo =
                    XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(totalPriceXml, "table");
                if (totalGridInfo == null || totalGridInfo.SourceGridRows == null ||
                    totalGridInfo.SourceGridRows.Count == 0)
                {
                    LogHelper.WriteLog("总报价表xml数据为空");
                }

                for (int i = 0; i < totalGridInfo.SourceGridRows.Count; i++)
                {
                    SourceGridRow rowInfo = totalGridInfo.SourceGridRows[i];
                    if (rowInfo == null)
                    {
                        continue;
                    }
                    if (rowInfo.SourceGridColumns[1].IsMustFillCell)
                    {
                        totalIsMustRowList.Add(i);
                    }

                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("初始化表格数据出错！", ex);
            }
        }

        /// <summary>
        /// The required rows are loaded when the list is empty, which for a table without required
        /// rows happens on every call. The first required cell that is empty stops the check with a
        /// message naming the row's title.
        /// </summary>
        public bool CheckTotalIsMust()
        {
            if (totalIsMustRowList?.Count <= 0)
            {
                GetTotalIsMust();
            }
            foreach (var mul in totalIsMustRowList)
            {
                if (gridTotal[mul, 1] != null &&
                    ((string.IsNullOrEmpty(gridTotal[mul, 1].Value?.ToString()) || gridTotal[mul, 1].Value == null)))
                {
                    FrmMessageBox.FrmMessage.ShowModal($"{gridTotal[mul, 0].Value}为必填项，请填写后再试！");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Checks every data row against every required column; the first empty cell gives a
        /// message with the row and the one-based column and returns false.
        /// </summary>
        public bool CheckMulIsMust()
        {
            if (mulIsMustColList?.Count <= 0)
            {
                return true;
            }
            for (int j = 1; j < gridMulPrice.RowsCount; j++)
            {
                foreach (var i in mulIsMustColList)
                {
                    if (gridMulPrice[j, i] != null &&
                        ((string.IsNullOrEmpty(gridMulPrice[j, i].Value?.ToString()) ||
                          gridMulPrice[j, i] != null && gridMulPrice[j, i].Value == null)))
                    {
                        FrmMessageBox.FrmMessage.ShowModal($"第{j}行{i + 1}列为必填项，请填写后再试！");
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// The item table is checked first; the total table is checked only when it passes.
        /// </summary>
        public bool CheckMulAndTotalIsMust()
        {
            if (CheckMulIsMust() == false || CheckTotalIsMust() == false)
            {
                return false;
            }
            return true;
        }

        #region 引导
        /// <summary>
        /// 引导
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labImport_Click(object sender, EventArgs e)
        {
            ImportTips();
        }

        /// <summary>
        /// 导入提示
        /// </summary>
        private static void ImportTips()
        {
            // Opens "报价填写说明.pdf" from the template folder with the shell's default program;
            // nothing happens when the file is missing.
            var filePath = Path.Combine(ApplicationConsts.GetBidMakerTemplatePath(), "报价填写说明.pdf");
            if (File.Exists(filePath))
            {
                Process.Start(filePath);
            }
        }
        #endregion

        #region 价格调整
        /// <summary>
        /// 调高调低价格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labUpf_Click(object sender, EventArgs e)
        {
            // Unparsable text counts as 0, which IsLessThanZero then judges against the current
            // total.
            double ratio = 0.0;
            double.TryParse(txtRatio.Text, out ratio);
            RevisePrice(ratio);
        }

        /// <summary>
        /// Lowers prices by the same ratio, passed as a negative percentage.
        /// </summary>
        private void labDownf_Click(object sender, EventArgs e)
        {
            double ratio = 0.0;
            double.TryParse(txtRatio.Text, out ratio);
            RevisePrice(-ratio);
        }

        /// <summary>
        /// Limits txtRatio to a number with at most 12 integer digits and two decimals. A dot is
        /// refused when one exists or the caret is at the start, and a fully selected box becomes
        /// "0." instead. A digit typed over a lone "0" replaces it; otherwise the text as it would
        /// be after the key must match the pattern, so "12.5" passes and "12.345" does not.
        /// </summary>
        private void txtRatio_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            else if (e.KeyChar == 8)
            {
                base.OnKeyPress(e);
            }
            else
            {
                if (!char.IsNumber(e.KeyChar) && e.KeyChar != '\r' && e.KeyChar != '.')
                {
                    e.Handled = true;
                }

                if (e.KeyChar == '.')
                {
                    if (txtRatio.Text.Contains("."))
                    {
                        e.Handled = true;
                    }

                    if (txtRatio.SelectionStart == 0)
                    {
                        e.Handled = true;
                        if (txtRatio.SelectionLength == txtRatio.Text.Length)
                        {
                            txtRatio.Text = "0.";
                            txtRatio.Select(2, 0);
                        }
                    }
                }
                else
                {
                    string str = txtRatio.Text.Trim();
                    if (str.Equals("0"))
                    {
                        txtRatio.Text = string.Empty;
                        e.Handled = false;
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(txtRatio.SelectedText))
                        {
                            str = str.Remove(txtRatio.SelectionStart, txtRatio.SelectionLength);
                        }
                        str = str.Insert(txtRatio.SelectionStart, e.KeyChar.ToString());
                        e.Handled = !Regex.IsMatch(str, "^([1-9]\\d{0,11}|\\d)(\\.\\d{0,2})?$");
                    }
                }
            }
        }

        /// <summary>
        /// 浮动价格
        /// </summary>
        /// <param name="ratio"></param>
        private void RevisePrice(double ratio)
        {
            // Scales prices by 1 + ratio / 100 once IsLessThanZero approves, so 5 turns 200 into
            // 210. With a tax-rate column each row's taxed unit price changes, or its amount when
            // there is no unit-price column; without one, the first present of untaxed unit price,
            // unit price, untaxed amount and amount changes. Each write raises OnValueChanged,
            // which recomputes the row and the totals.
            if (!IsLessThanZero(ratio)) return;
            //单价列含有税率时
            if (taxRateColIndex != -1)
            {
                for (int i = 1; i < gridMulPrice.Rows.Count; i++)
                {
                    //有单价改单价
                    if (singlePriceColIndex != -1)
                    {
                        double singlePrice = 0;
                        if (gridMulPrice[i, this.singlePriceColIndex].Value != null)
                            double.TryParse(gridMulPrice[i, this.singlePriceColIndex].Value.ToString(), out singlePrice);
                        else
                            singlePrice = 0;

                        double singlePriceCount = singlePrice * (1 + ratio / 100);
                        gridMulPrice[i, singlePriceColIndex].Value = singlePriceCount.ToString(this.priceStrFormat);
                        continue;
                    }
                    //改总价
                    if (priceColIndex != -1)
                    {
                        double singlePrice = 0;
                        if (gridMulPrice[i, this.priceColIndex].Value != null)
                            double.TryParse(gridMulPrice[i, this.priceColIndex].Value.ToString(), out singlePrice);
                        else
                            singlePrice = 0;

                        double singlePriceCount = singlePrice * (1 + ratio / 100);
                        gridMulPrice[i, priceColIndex].Value = singlePriceCount.ToString(this.priceStrFormat);
                    }
                }
            }
            else
            {
                for (int i = 1; i < gridMulPrice.Rows.Count; i++)
                {
                    //有未含税单价改它
                    if (noTaxSinglePriceColIndex != -1)
                    {
                        double noTaxSinglePrice = 0;
                        if (gridMulPrice[i, this.noTaxSinglePriceColIndex].Value != null)
                            double.TryParse(gridMulPrice[i, this.noTaxSinglePriceColIndex].Value.ToString(), out noTaxSinglePrice);
                        else
                            noTaxSinglePrice = 0;

                        double noTaxSinglePriceCount = noTaxSinglePrice * (1 + ratio / 100);
                        gridMulPrice[i, noTaxSinglePriceColIndex].Value = noTaxSinglePriceCount.ToString(this.priceStrFormat);
                    }
                    //有单价改单价
                    else if (singlePriceColIndex != -1)
                    {
                        double singlePrice = 0;
                        if (gridMulPrice[i, this.singlePriceColIndex].Value != null)
                            double.TryParse(gridMulPrice[i, this.singlePriceColIndex].Value.ToString(), out singlePrice);
                        else
                            singlePrice = 0;

                        double singlePriceCount = singlePrice * (1 + ratio / 100);
                        gridMulPrice[i, singlePriceColIndex].Value = singlePriceCount.ToString(this.priceStrFormat);
                    }
                    //改未税总价
                    else if (noTaxPriceColIndex != -1)
                    {
                        double noTaxPrice = 0;
                        if (gridMulPrice[i, this.noTaxPriceColIndex].Value != null)
                            double.TryParse(gridMulPrice[i, this.noTaxPriceColIndex].Value.ToString(), out noTaxPrice);
                        else
                            noTaxPrice = 0;

                        double noTaxPriceCount = noTaxPrice * (1 + ratio / 100);
                        gridMulPrice[i, noTaxPriceColIndex].Value = noTaxPriceCount.ToString(this.priceStrFormat);
                    }
                    //改总价
                    else if (priceColIndex != -1)
                    {
                        double singlePrice = 0;
                        if (gridMulPrice[i, this.priceColIndex].Value != null)
                            double.TryParse(gridMulPrice[i, this.priceColIndex].Value.ToString(), out singlePrice);
                        else
                            singlePrice = 0;

                        double singlePriceCount = singlePrice * (1 + ratio / 100);
                        gridMulPrice[i, priceColIndex].Value = singlePriceCount.ToString(this.priceStrFormat);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when the total amount after the ratio stays above zero, showing a
        /// message otherwise. Without an amount column the base is 1, so only the ratio matters and
        /// -100 gives 0, which is refused; a total of 1000 at -20 becomes 800 and passes.
        /// </summary>
        private bool IsLessThanZero(double ratio)
        {
            double curTotalPrice = priceColIndex == -1 ? 1.0 : 0;
            for (int i = 1; priceColIndex != -1 && i < gridMulPrice.RowsCount; i++)
            {
                if (gridMulPrice[i, priceColIndex].Value != null)
                {
                    if (calcRowsInfo.ContainsKey(i))
                    {
                        continue;
                    }
                    double price;
                    double.TryParse(gridMulPrice[i, priceColIndex].Value.ToString(), out price);
                    curTotalPrice += price;
                }
            }
            curTotalPrice = curTotalPrice * (1 + ratio / 100);
            if (curTotalPrice < 0)
            {
                FrmMessageBox.FrmMessage.ShowModal("调整后报价小于0，请您重新调整浮动比例");
                return false;
            }
            if (curTotalPrice == 0)
            {
                FrmMessageBox.FrmMessage.ShowModal("调整后报价等于0，请您重新调整浮动比例");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 控制调价区域的界面显示或隐藏
        /// </summary>
        /// <param name="isShow"></param>
        public void SetRevisePriceVisible(bool isShow)
        {
            // The panel starts hidden in the designer.
            panelRevisePrice.Visible = isShow;
        }

        /// <summary>
        /// 总报价是否超出报价
        /// </summary>
        /// <param name="bidPrice"></param>
        /// <returns></returns>
        public bool IsExceedBidPrice(double bidPrice)
        {
            // True when the total cell shows the range message, or when the summed amount column,
            // without subtotal rows, exceeds bidPrice: 1200 against 1000 is true. The sum is in
            // the table's own unit, with no 万元 conversion.
            if (gridTotal[totalRowIndex, 1] != null && gridTotal[totalRowIndex, 1].Value != null && gridTotal[totalRowIndex, 1].Value.Equals("总报价超出最大范围(范围:0 - 10000亿 之间)"))
            {
                BaseCommonHelper.ControlInvoke(this, () =>
                {
                    FrmMessageBox.FrmMessage.ShowModal("总报价超出最大范围(范围:0 - 10000亿 之间)");
                }, false);

                return true;
            }

            if (gridTotal[totalRowIndex, 1] != null && gridTotal[totalRowIndex, 1].Value != null && !gridTotal[totalRowIndex, 1].Value.Equals("总报价超出最大范围(范围:0 - 10000亿 之间)"))
            {
                double curTotalPrice = 0;
                for (int i = 1; i < gridMulPrice.RowsCount; i++)
                {
                    if (gridMulPrice[i, priceColIndex].Value != null)
                    {
                        if (calcRowsInfo.ContainsKey(i))
                        {
                            continue;
                        }
                        double price;
                        double.TryParse(gridMulPrice[i, priceColIndex].Value.ToString(), out price);
                        curTotalPrice += price;
                    }
                }
                if (curTotalPrice > bidPrice)
                {
                    return true;
                }
            }

            return false;
        }


        #endregion
    }
}
