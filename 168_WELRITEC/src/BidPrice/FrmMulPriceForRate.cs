/*
 * Runs the multi-item bid price form. It loads an item table and a total table from XML into two
 * SourceGrid grids, recalculates row amounts and the grand total as cells change, and writes the
 * results back to XML, an HTML price page and a price data file. LoadData must run before
 * InitForm: it resolves the file paths, reads the item metadata and calls FileAnalyze, which fills
 * the column-role indexes and column lists that every calculation, paste and save step reads.
 * SetMultiGrid and SetTotalGrid register the form as the grids' controller, so OnValueChanged
 * drives the row calculation, then ReCalcTotalPrice and ReCalcSubTotalPrice, held back by
 * isLoading and isCalc. Adding, deleting, pasting and importing rows go through shared helpers
 * that also keep calcRowsInfo's row keys in step with the grid, and SaveData trims empty rows,
 * serializes both grids, builds the price data file and opens the PDF dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SourceGrid;
using SourceGrid.Cells.Controllers;
using System.Drawing.Printing;
using SourceGrid.Cells;
using Comm.Library.Log;
using Comm.Library.XML;
using Comm.Library;
using SourceGrid.Cells.Editors;
using DevAge.Windows.Forms;
using System.IO;
using WELRITEC.FrmMessageBox;
using WELRITEC.FormBase.Common;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BidPrice.Common;
using WELRITEC.BidPriceLibrary;
using WELRITEC.BidPriceLibrary.Enums;
using WELRITEC.PriceModels;
using WELRITEC.PriceModels.Model;
using WELRITEC.BidPriceLibrary.Model;
using System.Configuration;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using TextBox = SourceGrid.Cells.Editors.TextBox;
using Application = System.Windows.Forms.Application;
using LogHelper = Comm.Library.Log.LogHelper;

namespace WELRITEC.BidPrice
{
    public partial class FrmMulPriceForRate : Form, IController
    {
        //主要用来表示是否已装载，避免多次处理事件或者赋值
        bool isLoaded = false;
        /// <summary>
        /// Path of the item metadata file. LoadData rebuilds this path and the two below from
        /// Consts.BidEditPath, replacing whatever the second constructor passed in.
        /// </summary>
        private string mulPriceFileItemPath = "";
        /// <summary>
        /// Item table XML. FileAnalyze and ConverFromExcelToGrid read it, SaveGridXml deletes and
        /// rewrites it, and the Excel template export reads it from disk.
        /// </summary>
        private string mulPriceXmlPath = "";
        /// <summary>
        /// Total table XML. InitForm builds gridTotal from it, ExportTotalXml deletes and rewrites
        /// it, and ReSetTotalPriceSize and GetTotalIsMust read it again.
        /// </summary>
        private string totalPriceXml = "";
        /// <summary>
        /// Holds the app setting isAbsolutelyCanEditMulPriceRowData once LoadData has run; a
        /// missing setting gives null. Only the exact string "true", together with an empty
        /// hidden-column list, lets any row be deleted and lets paste write into any column of rows
        /// built from the tender file.
        /// </summary>
        private string isAbsolutelyCanEditMulPriceRowData = "true";
        /// <summary>
        /// Invoked by FrmMulPrice_Load once the form has loaded, but only when a handler has been
        /// assigned.
        /// </summary>
        public WELRITEC.BidPrice.Common.BidPriceHelper.priceFormLoadedEvent priceFormLoadedEvent = null;
        /// <summary>
        /// Item metadata read in LoadData. It supplies the name, title, unit, currency and
        /// instructions that InitForm shows, and the unit text that GetPriceFormat turns into the
        /// number format, so it must be loaded before FileAnalyze finishes.
        /// </summary>
        private PriceModels.MulPriceFileItem mulPriceFileItem;

        /// <summary>
        /// 标识行或者列是否可以编辑
        /// </summary>
        private readonly string isCanRowEdit;
        //tax_rate税率
        private bool isTaxRateHasPercent = false;

        /// <summary>
        /// Snapshot of the item table. LoadData and FileAnalyze read it from XML, DeleteEmptyRow
        /// replaces it with the grid's trimmed Tag table, and SaveGridXml replaces it with the
        /// table it has just written. Its IsForbidAddNewRow decides whether rows can be added, and
        /// SaveGridXml copies hidden columns from it by row position.
        /// </summary>
        private BidPriceLibrary.Model.SourceGridTable mulTableInfo = new BidPriceLibrary.Model.SourceGridTable();
        /// <summary>
        /// True while InitForm builds the grids, so OnValueChanged neither marks the grid as
        /// changed nor recalculates while the stored values are first put in.
        /// </summary>
        private bool isLoading = false;
        /// <summary>
        /// 报价类型
        /// 每行序号不全都存在的情况【一行的序号列没值 就认为是默认方式，单价等于金额】
        /// 每行的序号存在的情况【一行的序号列有值 就认为是固定比例方式】
        /// 具体相关的列出现不同的计算方法
        /// </summary>
        private Common.BidPriceHelper.MultCalcTotalPriceMethod multiHasCalcType = Common.BidPriceHelper.MultCalcTotalPriceMethod.DEFALULT;

        /// <summary>
        /// 起始索引，永远为1
        /// </summary>
        private int startRowIndex = 1;


        /// <summary>
        /// 报价合价统计行
        /// </summary>
        private int totalRowIndex = -1;
        /// <summary>
        /// 不含税合计所在行
        /// </summary>
        private readonly int noTaxTotalRowIndex = -1;
        /// <summary>
        /// 投标总价所在行
        /// </summary>
        private int bidPriceRowIndex = -1;
        /// <summary>
        /// 总报价表的序号行
        /// </summary>
        /// 
        private int numberColIndex = -1;
        /// <summary>
        /// 总报价表的税率行
        /// </summary>
        private int taxRateColIndex = -1; //

        /// <summary>
        /// Re-entry guard for OnValueChanged. Recalculation writes other cells of the same grid,
        /// and the nested change events those writes cause must not start another calculation in
        /// the middle of the first.
        /// </summary>
        private bool isCalc = false;
        /// <summary>
        /// Set for the length of an Excel import or clipboard paste. While it is on,
        /// ReCalcTotalPrice does nothing and ReCalcRowPriceDefault takes its import branch, which
        /// works from the row's values instead of from the cell that changed.
        /// </summary>
        private bool isImportExcel = false;

        /// <summary>
        /// FileAnalyze creates this list and the ones below it anew each time it reads the table,
        /// filling them from the title rows' column attributes.
        /// </summary>
        private List<int> autoAddColList;
        private List<int> imageColList;
        /// <summary>
        /// Columns whose IsNeedFill is true in a title row. SetMultiCell makes them editable in
        /// data rows, paste writes into them even on rows that came from the tender file, and
        /// imports treat them as free to differ from the template.
        /// </summary>
        private List<int> editColList;
        /// <summary>
        /// Columns not flagged for filling; passed to the Excel template export so those columns
        /// can be treated as fixed there.
        /// </summary>
        private List<int> notEditColList;
        /// <summary>
        /// Columns whose IsVisible is false. Paste skips them when mapping pasted cells,
        /// GetGridHtmlString removes them from the HTML table, and SaveGridXml appends them back to
        /// each row when it writes the XML.
        /// </summary>
        private List<int> notVisibleColList;
        /// <summary>
        /// Visible columns in column order; a missing IsVisible counts as visible. Paste and the
        /// Excel checks map the n-th pasted or sheet cell to the n-th entry of this list.
        /// </summary>
        private List<int> visibleColList;
        /// <summary>
        /// Total-table rows whose value cell must be filled; GetTotalIsMust fills it on first use.
        /// </summary>
        private List<int> totalIsMustRowList;
        /// <summary>
        /// Item-table columns that every data row must fill; CheckMulIsMust walks them for each
        /// row.
        /// </summary>
        private List<int> mulIsMustColList;

        #region 计算总价的格式信息

        /// <summary>
        /// 显示文本
        /// </summary>
        string showText;

        /// <summary>
        /// 输入框输入框允许输入标志，false不允许输入,true允许输入
        /// </summary>
        bool isEnter = false;

        /// <summary>
        /// 变更标志，false不允许输入,true允许输入
        /// </summary>
        bool isCanChange = false;

        /// <summary>
        /// price的保留位数格式（默认 万元以下为小数点后保留2位，万元以上为小数点后保留6位）
        /// </summary>
        string priceStrFormat;

        /// <summary>
        /// 是否是万元
        /// </summary>
        private bool isWanYuan = false;

        /// <summary>
        /// 报价单位
        /// </summary>
        /// 
        private string unitStr;


        /// <summary>
        /// Column positions of the index and name roles, found by FileAnalyze from the title row's
        /// ColType. Unlike the amount indexes below, these two start at 0, not -1, when the table
        /// has no such column.
        /// </summary>
        private int indexColIndex; // 序号列
        private int nameColIndex; // 名称列

        /// <summary>
        /// Amount column positions found by FileAnalyze; -1 means the table has no such column, and
        /// the calculation methods test for -1 before reading most of these cells.
        /// </summary>
        private int singlePriceColIndex = -1; // 单价;
        private int priceColIndex = -1; //合价;
        private int noTaxSinglePriceColIndex = -1;	// not_tax_single_price=不含税综合单价;
        private int noTaxPriceColIndex = -1; // not_tax_price = 不含税合价;

        #endregion

        #region 计算总价的格式信息
        #region 表格打印格式
        /// <summary>
        /// Column positions whose ContentAlignment is right or center. SaveData passes both lists
        /// to FrmCreatePricePdf so the PDF follows the table's alignment.
        /// </summary>
        private readonly List<int> rightColumnIndexList = new List<int>();
        private readonly List<int> centerColumnIndexList = new List<int>();
        #endregion

        /// <summary>
        /// Columns treated as numeric: every amount role FileAnalyze finds plus any column whose
        /// Type is "number". IsNumberColumn reads it to choose digit-only key filters, a tinted
        /// read-only background and the paste number check.
        /// </summary>
        private List<int> numberColList = new List<int>();
        /// <summary>
        /// Set when the single-price header text contains % or ‰; ReCalcRowPriceRate then treats
        /// the single price as a rate divided by 100 or 1000.
        /// </summary>
        private bool isSinglePriceHasPercent = false; // 是否有百分比 %
        private int proEstimateColIndex = -1; //产品单价   目前两列： 产品优惠后价格（pro_discount_price） 和产品预估单价（pro_estimate_price）

        /// <summary>
        /// Position of the quote-method column; GetRowQuotePriceMethod reads each row's method from
        /// the Tag of the cell in this column.
        /// </summary>
        private int quotePriceMethodIndex = -1; //报价方式

        //报价合价统计行
        readonly Dictionary<string, int> notaxSubTotalColList = new Dictionary<string, int>();
        /// <summary>
        /// Maps a subtotal key, a row's SubTotalCalcType, to the total-table row that shows that
        /// subtotal; notaxSubTotalColList does the same for no-tax subtotals. ReCalcSubTotalPrice
        /// and TotalGridXmlToPriceXml look rows up in both maps.
        /// </summary>
        readonly Dictionary<string, int> totalPriceSubTotalColList = new Dictionary<string, int>();
        /// <summary>
        /// 报价合价统计行
        /// </summary>
        public double totalPrice = 0.0;

        /// <summary>
        /// Markers searched for in the single-price and tax-rate header text to tell percent and
        /// per-mille rates apart.
        /// </summary>
        private string matchPer = "%";

        private string matchMil = "‰";
        /// <summary>
        /// Which marker the single-price header holds: "01" for %, "02" for ‰, and "00" until
        /// FileAnalyze finds one.
        /// </summary>
        private string singlePriceMatchPerStr = "00";
        #endregion

        /// <summary>
        /// 需要累加到单价的列
        /// </summary>
        private List<int> addToSinglePriceListCount = new List<int>();

        /// <summary>
        /// Column positions in the total table that hold title cells, gathered by SetTotalRow as
        /// rows are built.
        /// </summary>
        private List<int> totalTitleColList;

        /// <summary>
        /// Item-table rows flagged IsTitle; SaveGridXml writes width percentages and header
        /// attributes only for these rows.
        /// </summary>
        private List<int> mulTitleRowList;  // 标识含有标题的行row

        /// <summary>
        /// 分项报价表中，根据序号标识的文件*.xml的名称 ,通过序号列的值标识
        /// </summary>
        Dictionary<int, string> calcRowsInfo = new Dictionary<int, string>();

        public EventHandler formEvent;
        #region 构造函数
        /// <summary>
        /// Designer constructor; the paths stay empty until LoadData sets them.
        /// </summary>
        public FrmMulPriceForRate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The paths given here are replaced when LoadData runs, since it rebuilds all three from
        /// Consts.BidEditPath.
        /// </summary>
        public FrmMulPriceForRate(string itemPath, string mulPriceXmlPath, string totalPriceXml)
        {
            InitializeComponent();
            this.mulPriceFileItemPath = itemPath;
            this.mulPriceXmlPath = mulPriceXmlPath;
            this.totalPriceXml = totalPriceXml;
        }
        #endregion

        #region 界面图标按钮事件
        /// <summary>
        /// 点击总报价表的总价单元格时弹出填写总价的窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridTotal_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the value column (1) of the total row, or of the no-tax total row, opens the
            // entry dialog. SetTotalRow hooks this handler only when the item table has no
            // total-price column, so the total has to be typed in by hand.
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
        /// 添加行按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblAddRow_Click(object sender, EventArgs e)
        {

            // The grid is marked changed before inserting, so the next export rebuilds the XML and
            // HTML files.
            Consts.mulPriceGridChanged = true;
            SourceGrid.RangeRegion rr = this.gridMulPrice.Selection.GetSelectionRegion();
            if ((this.gridMulPrice.Selection != null) && rr.m_RangeCollection.Count > 0)
            {
                // The new row goes directly under the last row of the first selected range: a
                // selection ending at row 4 inserts at row 5. A range ending at -1 would give 0,
                // which fails the check below and appends instead.
                int insertRowIndex = rr.m_RangeCollection[0].End.Row + 1;
                if (insertRowIndex > 0)
                {
                    // Inserting in place only happens in the index-based father-only mode, where
                    // numbering follows row position; every other mode appends the row at the end
                    // of the grid.
                    if ((multiHasCalcType == Common.BidPriceHelper.MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather)
                        && indexColIndex > -1)
                    {
                        InserRowMethod(insertRowIndex, true);
                    }
                    else
                    {
                        InserRowMethod(this.gridMulPrice.Rows.Count, true);
                    }
                }
                else
                {
                    InserRowMethod(this.gridMulPrice.Rows.Count, true);
                }
            }
            else
            {
                InserRowMethod(this.gridMulPrice.Rows.Count, true);
            }
            // Resizes the total panel to the new item-grid height.
            ResetGridSize();
        }

        /// <summary>
        /// 删除按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblDelRow_Click(object sender, EventArgs e)
        {
            // Row 0 is the header, so an active position on it counts as no usable selection and
            // the prompt below is shown instead.
            if (this.gridMulPrice.Selection != null && this.gridMulPrice.Selection.ActivePosition.Row > 0)
            {
                SourceGrid.RangeRegion selectRowIndex = this.gridMulPrice.Selection.GetSelectionRegion();
                if (selectRowIndex.m_RangeCollection.Count == 0) return;
                int startIndex = selectRowIndex.m_RangeCollection[0].Start.Row;
                int rowCount = selectRowIndex.m_RangeCollection[0].RowsCount;
                // A range that starts on the header is clipped to start at row 1: a selection of
                // rows 0 to 3 (count 4) becomes rows 1 to 3 (count 3).
                if (startIndex < 1)
                {
                    rowCount -= 1 - startIndex;
                    startIndex = 1;
                }

                // Unless the config flag is "true" and no column is hidden, every row in the range
                // must have been added by the user. A string Tag marks a row imported as a total
                // item and must equal "buildByOneselfRow"; a SourceGridRow Tag must carry that
                // BuildRowType. The first row that fails stops the whole delete.
                if (isAbsolutelyCanEditMulPriceRowData != "true" || notVisibleColList.Count > 0)
                {
                    for (int i = startIndex; i < startIndex + rowCount; i++)
                    {
                        //文件导入的总报价项删除情况
                        if (this.gridMulPrice.Rows[i].Tag != null && this.gridMulPrice.Rows[i].Tag is string)
                        {
                            string typeStr = this.gridMulPrice.Rows[i].Tag as string;
                            if (typeStr != "buildByOneselfRow")
                            {
                                FrmMessage.ShowModal("只能删除自己添加的行！");
                                return;
                            }
                        }//非导入的报价项目删除情况
                        else
                        {
                            SourceGridRow sourceRow = this.gridMulPrice.Rows[i].Tag as SourceGridRow;
                            if (sourceRow.BuildRowType == null || !sourceRow.BuildRowType.Equals("buildByOneselfRow"))
                            {
                                FrmMessage.ShowModal("只能删除自己添加的行！");
                                return;
                            }
                        }
                    }
                }
                // Only the first row of the range is checked for data before asking for
                // confirmation; later rows in the range are removed without their own prompt.
                bool result = false;
                for (int i = 0; i < gridMulPrice.ColumnsCount; i++)
                {
                    if (this.gridMulPrice[startIndex, i].Value != null)
                    {
                        result = true;
                        break;
                    }
                }
                if (result)
                {
                    if (FrmMessage.Show("该行存在数据，是否继续删除?", FrmMessageType.YesNo) == DialogResult.No)
                    {
                        return;
                    }
                }
                // A vertical merge that starts in the row being deleted is rebuilt one row lower
                // with one row less. A cell at row 4 spanning 3 rows becomes a cell at row 5
                // spanning 2, with the merged text.
                for (int col = 0; col < gridMulPrice.ColumnsCount; col++)
                {
                    if (gridMulPrice[startIndex, col] != null)
                    {
                        int rowspan = gridMulPrice[startIndex, col].RowSpan;
                        if (rowspan > 1)
                        {
                            // Only merges anchored in the first deleted row are rebuilt one row
                            // lower; merges anchored above it are left as they are.
                            if (gridMulPrice[startIndex, col].Range.Start.Row == startIndex)
                            {
                                int colspan = gridMulPrice[startIndex, col].ColumnSpan;
                                var cellValue = gridMulPrice[startIndex, col].Value;
                                gridMulPrice[startIndex, col] = null;
                                gridMulPrice[startIndex + 1, col] = new Cell();
                                SourceGrid.Cells.Views.Cell view = new SourceGrid.Cells.Views.Cell();
                                view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                                TextBox tb = new TextBox(typeof(string));
                                gridMulPrice[startIndex + 1, col].Editor = tb;
                                gridMulPrice[startIndex + 1, col].View = view;
                                gridMulPrice[startIndex + 1, col].RowSpan = rowspan - 1;
                                gridMulPrice[startIndex + 1, col].ColumnSpan = colspan;
                                gridMulPrice[startIndex + 1, col].Value = cellValue;
                                gridMulPrice.InvalidateRange(selectRowIndex.m_RangeCollection[0]);
                            }
                        }
                    }

                }
                // Rows are removed one at a time at the same index, since each removal moves the
                // next row up. calcRowsInfo drops the removed row's key and moves higher keys down
                // one: keys {3, 6} after removing row 3 become {5}.
                for (int i = 0; i < rowCount; i++)
                {
                    gridMulPrice.Rows.Remove(startIndex);
                    calcRowsInfo = calcRowsInfo.Where(kv => kv.Key != startIndex).ToDictionary(kv => kv.Key > startIndex ? kv.Key - 1 : kv.Key, kv => kv.Value);
                    // The grid's Tag table is trimmed in the same way, so SetIndertRowCell,
                    // DeleteEmptyRow and SaveGridXml keep finding row descriptions by the same
                    // index as the grid.
                    BidPriceLibrary.Model.SourceGridTable tableInfo = this.gridMulPrice.Tag as BidPriceLibrary.Model.SourceGridTable;
                    if (tableInfo != null)
                    {
                        tableInfo.SourceGridRows.RemoveAt(startIndex);
                    }
                }
                // Totals are recomputed once, after all removals.
                ReCalcTotalPrice(gridMulPrice);

                Consts.mulPriceGridChanged = true;
                ResetGridSize();
            }
            else
            {
                FrmMessage.ShowModal("请选择需要删除的行");
            }
        }
        /// <summary>
        /// 粘贴按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblPaste_Click(object sender, EventArgs e)
        {
            // Pastes the clipboard block starting at the current selection. The designer hides
            // this button, so the same path is normally reached through Ctrl+V or the grid's
            // context menu.
            string excelStr = Clipboard.GetText();
            if (!string.IsNullOrEmpty(excelStr))
            {
                ConverFromExcelToGrid(excelStr, gridMulPrice);
            }
        }
        /// <summary>
        /// 导出模板的按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblExportModel_Click(object sender, EventArgs e)
        {
            try
            {
                // Pending messages are processed and focus is moved to controls outside the grid
                // before anything is read, so a cell that is still being edited is left first.
                Application.DoEvents();
                this.lblAddRow.Focus();
                //多表格的判断总价
                this.pnlSelItemTop.Focus();
                //增加序号规则判断
                if ((multiHasCalcType == Common.BidPriceHelper.MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather)
                    && indexColIndex > -1)
                {
                    if (!CheckMulNumColIsValidate())
                    {
                        return;
                    }
                }
                // Files are rebuilt only when something changed since the last load or save. The
                // work runs inside LoadHelper.ShowMsg with a progress text, and its order matters:
                // SaveGridXml must follow DeleteEmptyRow, and the HTML step reads both XML files
                // just written.
                if (Consts.mulPriceGridChanged)
                {
                    LoadHelper.ShowMsg(new Action<MsgStatus>((msg) =>
                    {
                        msg.Message = "正在生成报价PDF文件，请稍等...";
                        DeleteEmptyRow(gridMulPrice);
                        SaveGridXml();
                        ExportTotalXml();
                        ConvertMulGridFromXmltoHtml();
                    }), null);

                }
                // The template is built from the XML on disk, passing the hidden and read-only
                // column lists so the export knows which columns to leave out or lock.
                BidPriceLibrary.BusinessLogic.SourceGridBuilder.SourceGridDirector.ExportExcel<BidPriceLibrary.FileHelper.ConductBidding>(this, SourceGridEnum.MultiPrice, mulPriceXmlPath, mulPriceFileItem.Name, notVisibleColList, "01", -1, notEditColList, null, "");
            }
            catch (Exception r)
            {
                FrmMessage.ShowModal("报价表保存失败，请重试");
                LogHelper.WriteLog("报价表保存失败:" + r);
            }
        }
        /// <summary>
        /// 导入Excel文件按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblImportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                // The flag keeps totals from being recalculated for every arriving cell and
                // selects the import branch of the row calculation; totals are computed once at
                // the end.
                isImportExcel = true;
                // Father-only mode uses the calculation-aware import helper. Both variants pass
                // SetIndertRowCell, so imported rows get the same editors, handlers and colors as
                // rows added by the button.
                if ((multiHasCalcType == Common.BidPriceHelper.MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather)
                    && indexColIndex > -1)
                {
                    BidPriceLibrary.BusinessLogic.SourceGridBuilder.SourceGridDirector.ImportExcel<BidPriceLibrary.FileHelper.ConductBiddingCalc>(gridMulPrice, this, SourceGridEnum.MultiPrice, numberColIndex, visibleColList, editColList, numberColList, SetIndertRowCell, this.mulTableInfo.IsForbidAddNewRow, null);
                }
                else
                {
                    BidPriceLibrary.BusinessLogic.SourceGridBuilder.SourceGridDirector.ImportExcel<BidPriceLibrary.FileHelper.ConductBidding>(gridMulPrice, this, SourceGridEnum.MultiPrice, numberColIndex, visibleColList, editColList, numberColList, SetIndertRowCell, this.mulTableInfo.IsForbidAddNewRow, null);
                }

                isImportExcel = false;
                ResetGridSize();
                ReCalcTotalPrice(gridMulPrice);
            }
            catch (Exception ex)
            {
                // On failure only the flag is cleared and the error logged; no total recalculation
                // or resize follows.
                isImportExcel = false;
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// Mul表格中的右键粘贴
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridMulPrice_MouseClick(object sender, MouseEventArgs e)
        {
            //右键点击粘贴
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // The paste menu only appears when the clipboard holds text; it is placed at a
                // fixed offset from the click point, converted through the form's screen
                // coordinates.
                string excelStr = Clipboard.GetText();
                if (!string.IsNullOrEmpty(excelStr))
                {
                    System.Drawing.Point p = new System.Drawing.Point(e.Location.X + 60, e.Location.Y + 135);
                    contextMenuStrip1.Show(this.PointToScreen(p));
                }
            }
        }

        private void PasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string excelStr = Clipboard.GetText();
            if (!string.IsNullOrEmpty(excelStr))
            {
                ConverFromExcelToGrid(excelStr, gridMulPrice);
            }
        }
        #endregion

        #region 控件event事件
        private void gridMulPrice_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// 智能赋值时，有相对应赋值限制
        /// 判断控件值是否改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_TextChanged(object sender, EventArgs e)
        {
            // Works with Control_Enter and the key filters: the first text change after the editor
            // gains focus is undone, back to the text saved on Enter, unless a key accepted by a
            // filter has set isCanChange first. After that first change isCanChange is true, so
            // further changes stand until the editor loses focus.
            if (isEnter)//输入框允许输入标志，false不允许输入,true允许输入
            {
                isEnter = false;
                if (!isCanChange)//变更标志，false不允许输入,true允许输入
                {
                    (sender as DevAgeTextBox).Text = showText;
                }
                isCanChange = true;
            }
        }

        private void Control_Enter(object sender, EventArgs e)
        {
            isEnter = true;
            // The text is saved only while isCanChange is false; Control_Leave always resets it,
            // so every new visit saves the text as it is on arrival.
            if (!isCanChange)
            {
                showText = (sender as DevAgeTextBox).Text;
            }
        }

        private void Control_Leave(object sender, EventArgs e)
        {
            // Resets both flags so the next Enter starts a fresh guard.
            isEnter = false;
            isCanChange = false;
        }

        private void ControlNum_Leave(object sender, EventArgs e)
        {
            try
            {
                isEnter = false;
                isCanChange = false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// 右键粘贴
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            //右键点击粘贴
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // A right-click enables tsmTableEditer only when the clipboard holds text, and
                // disables it otherwise.
                string excelStr = Clipboard.GetText();
                if (!string.IsNullOrEmpty(excelStr))
                {
                    this.tsmTableEditer.Enabled = true;
                }
                else
                {
                    this.tsmTableEditer.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 键盘按下事件 [仅允许输入数字和一个小数点]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_KeyPress(object sender, KeyPressEventArgs e)
        {
            //非可打印字符ignore   
            if (e.KeyChar == '\x8')
            {
            }
            else
            {
                // Accepts digits and a single dot; every accepted key sets isCanChange so
                // Control_TextChanged keeps the edit. The dot test uses the editor's edited value:
                // with "12.5" a second dot is refused. Backspace, skipped above, passes without
                // setting isCanChange.
                TextBox textBox = (TextBox)sender;
                string txt = "";
                if (textBox != null && textBox.GetEditedValue() != null)
                {
                    txt = textBox.GetEditedValue().ToString();
                }
                if (e.KeyChar.Equals('.'))
                {
                    if (txt.Contains("."))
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
        }

        /// <summary>
        /// 键盘按下事件[仅允许输入数字（允许输入小数）]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ControlNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            //非可打印字符ignore   
            if (e.KeyChar == '\x8')
            {
            }
            else
            {
                TextBox textBox = (TextBox)sender;
                string txt = "";
                if (textBox != null && textBox.GetEditedValue() != null)
                {
                    txt = textBox.GetEditedValue().ToString();
                }
                if (e.KeyChar.Equals('.'))
                {
                    // A dot is refused only when the text already ends in a dot, so index values
                    // such as 1.2.3 can be typed but 1..2 cannot.
                    if (!string.IsNullOrEmpty(txt) && txt.Substring(txt.Length - 1).Contains("."))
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
        }
        /// <summary>
        /// 粘贴时进行最大长度限制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+V is checked against the configured cell limit: the result length is pasted +
            // current - selected. With a limit of 50, 40 characters present, 5 selected and 20
            // pasted, 55 exceeds 50, so the message is shown, the text is set back and the key is
            // marked handled.
            if (e.Control && e.KeyCode == Keys.V)
            {
                DevAgeTextBox textBox = (DevAgeTextBox)sender;
                string pasteText = Clipboard.GetText();
                if (!string.IsNullOrEmpty(pasteText))
                {
                    int cellMaxLen = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                    /** 总字符数 =  用户实际能输入的长度 + 光标当前选中的长度 + 初始化本来原有的字符长**/
                    string txt0 = textBox.Text;
                    int selectLen = textBox.SelectionLength;
                    int txtLen = txt0.Length;  // 原有的文本长度
                    if ((pasteText.Length + txtLen - selectLen) > cellMaxLen)
                    {
                        FrmMessage.ShowModal(string.Format("您录入的长度已超过最大长度，最大长度为{0}", cellMaxLen));
                        textBox.Text = txt0;
                        e.Handled = true;
                    }
                }
            }
        }
        /// <summary>
        /// Both context-menu paste items go through CheckCopyLength, which puts the whole clipboard
        /// text into the first selected cell; for the item grid numeric columns also require a
        /// number.
        /// </summary>
        private void tsmTableEditer_Click(object sender, EventArgs e)
        {
            CheckCopyLength(this.gridTotal);
        }
        private void tspMulEditor_Click(object sender, EventArgs e)
        {
            CheckCopyLength(this.gridMulPrice);
        }
        /// <summary>
        /// KeyPreview is on, so the form sees keys before the grid. Ctrl+V while the item grid has
        /// focus pastes the clipboard block; Enter moves the selection one row down in the same
        /// column.
        /// </summary>
        private void FrmMulPrice_KeyDown(object sender, KeyEventArgs e)
        {
            //右键点击粘贴
            if (e.Control && e.KeyCode == Keys.V && gridMulPrice.Focused)
            {
                string excelStr = Clipboard.GetText();
                if (!string.IsNullOrEmpty(excelStr))
                {
                    ConverFromExcelToGrid(excelStr, gridMulPrice);
                }
            }
            else if (e.KeyCode == Keys.Enter)
            {
                //选中的那一行，去这一行的下一行
                RangeRegion selectRowIndex = this.gridMulPrice.Selection.GetSelectionRegion();
                int rowInex = 0;
                int columnIndex = 0;
                if (selectRowIndex.m_RangeCollection.Count > 0)
                {
                    //第0行是表头，所以让0行等于1行
                    rowInex = selectRowIndex.m_RangeCollection[0].Start.Row == 0 ? 1 : selectRowIndex.m_RangeCollection[0].Start.Row;
                    columnIndex = selectRowIndex.m_RangeCollection[0].Start.Column;
                }
                // At the last row Enter does nothing. From row 3, column 2 the selection goes to
                // row 4, column 2; a header selection counts as row 1, so Enter from there goes to
                // row 2.
                if (rowInex + 1 > gridMulPrice.Rows.Count - 1)//当前行不能大于最后一行
                {
                    return;
                }
                Position position = new Position(rowInex + 1, columnIndex);
                // ApplyEdit is called on the target cell's editor when one exists, then the
                // selection is focused there.
                gridMulPrice[rowInex + 1, columnIndex]?.Editor?.ApplyEdit();
                this.gridMulPrice.Selection.Focus(position, true);
            }
        }
        #endregion

        #region 自定义方法
        /// <summary>
        /// 加载form时，通知外部窗体已加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMulPrice_Load(object sender, EventArgs e)
        {
            // With shortcuts off, Ctrl+V cannot put text into the ratio box past the checks in
            // txtRatio_KeyPress.
            txtRatio.ShortcutsEnabled = false;//关闭快捷键功能
            if (priceFormLoadedEvent != null)
            {
                priceFormLoadedEvent();
            }
        }
        private void FrmMulPrice_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the total panel sized to the space the item grid leaves at the new form size.
            ResetGridSize();
        }

        private void gridMulPrice_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary> 
        /// utf-8转换成中文 
        /// </summary> 
        /// <param name="text"> utf-8格式参数 </param> 
        /// <returns></returns> 
        private string utf8_gb2312(string text)
        {
            //汉字是2个字节
            Encoding utf8 = Encoding.GetEncoding("utf-8");
            // Round-trips the text through GB2312 bytes: characters GB2312 cannot hold are
            // replaced by Encoding.Convert's default fallback, so the result can be written into a
            // GB2312 page.
            Encoding gb2312 = Encoding.GetEncoding("gb2312");

            byte[] utf;
            utf = utf8.GetBytes(text);
            utf = Encoding.Convert(utf8, gb2312, utf);
            return gb2312.GetString(utf);
        }

        /// <summary>
        /// 获取文件的编码格式
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private static Encoding GetType(string fileName)
        {
            // Opens the file read-only and closes it even when detection throws; IsUtf8Bytes
            // throws when the file ends in the middle of a multi-byte character.
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            Encoding r;
            try
            {
                r = GetEncodingType(fs);
            }
            finally
            {
                fs.Close();
            }
            return r;
        }

        /// <summary>
        /// 通过给定的文件流，判断文件的编码类型
        /// <param name="fs">流</param>
        /// </summary>
        /// <returns>文件的编码类型</returns>
        private static Encoding GetEncodingType(FileStream fs)
        {
            byte[] GB2312 = { 0xFF, 0xFE, 0x41 };
            byte[] BigEndianUnicode = { 0xFE, 0xFF, 0x00 };//BigEndianUnicode编码的开始几个字节 
            byte[] UTF8 = { 0xEF, 0xBB, 0xBF }; //带BOM 
            Encoding reVal;
            BinaryReader r = new BinaryReader(fs, System.Text.Encoding.Default);
            int i;
            // The whole file is read into memory; its length is parsed as an int, so the byte
            // count has to fit in int range.
            int.TryParse(fs.Length.ToString(), out i);
            byte[] ss = r.ReadBytes(i);
            // Content that parses as UTF-8 wins first, so a plain ASCII file is also reported as
            // UTF-8. A file starting with a UTF-16 byte-order mark fails that test, because lead
            // bytes 0xFE and 0xFF count 7 and 8 leading one bits, and reaches the checks below;
            // anything else gets Encoding.Default.
            if (IsUtf8Bytes(ss) || (ss.Length >= 3 && ss[0] == 0xEF && ss[1] == 0xBB && ss[2] == 0xBF))
            {
                reVal = Encoding.UTF8;
            }
            else if (ss.Length >= 2 && ss[0] == 0xFE && ss[1] == 0xFF)
            {
                reVal = Encoding.BigEndianUnicode;
            }
            else if (ss.Length >= 2 && ss[0] == 0xFF && ss[1] == 0xFE)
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
        private static bool IsUtf8Bytes(byte[] data)
        {
            // charByteCounter is the number of bytes the current character still spans, counting
            // the one being read. A lead byte's leading one bits give the length: 0xE4 (1110 0100)
            // sets it to 3, and the next two bytes must each match 10xxxxxx.
            int charByteCounter = 1;  //计算当前正分析的字符应还有的字节数
            byte curByte; //当前分析的字节.
            for (int i = 0; i < data.Length; i++)
            {
                curByte = data[i];
                // Bytes below 0x80 are single-byte characters and leave the counter at 1; a lone
                // continuation byte in lead position leaves it at 1 too and fails.
                if (charByteCounter == 1)
                {
                    if (curByte >= 0x80)
                    {
                        //判断当前
                        while (((curByte <<= 1) & 0x80) != 0)
                        {
                            charByteCounter++;
                        }
                        //标记位首位若为非0 则至少以2个1开始 如:110XXXXX...........1111110X　
                        if (charByteCounter == 1 || charByteCounter > 6)
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    //若是UTF-8 此时第一位必须为1
                    if ((curByte & 0xC0) != 0x80)
                    {
                        return false;
                    }
                    // Each valid continuation byte brings the counter one step back towards 1, the
                    // state that expects the next lead byte.
                    charByteCounter--;
                }
            }
            // Data that ends inside a character throws instead of returning false, so the caller
            // sees an exception for such a file.
            if (charByteCounter > 1)
            {
                throw new Exception("非预期的byte格式");
            }
            return true;
        }

        /// <summary>
        /// 获取文件编码
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        private Encoding GetFileEncodeType(string filename)
        {
            // Same detection as GetType; used for the HTML price page before it is read and
            // rewritten with the same encoding.
            FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
            Encoding reVal;
            try
            {
                reVal = GetEncodingType(fs);//这是带编码的类型
            }
            finally
            {
                fs.Close();
            }
            return reVal;
        }

        /// <summary>
        /// 设置总表格 单元格
        /// </summary>
        /// <param name="cellLocation">表格位置</param>
        /// <param name="gridTable">表格数据对象</param>
        /// <param name="cell">每个单元格信息</param>
        private Cell SetTotalCell(System.Drawing.Point cellLocation, SourceGridTable gridTable, Cell cell)
        {
            // Called by SourceGridDirector.Construct for each total-table cell, with X as the row
            // and Y as the column. Cells on a row whose IsBidPrice is "true" become read-only, as
            // do cells whose column is flagged IsTitle.
            if (gridTable.SourceGridRows != null && gridTable.SourceGridRows.Count > 0)
            {
                if (!string.IsNullOrEmpty(gridTable.SourceGridRows[cellLocation.X].IsBidPrice)
                    && Convert.ToBoolean(gridTable.SourceGridRows[cellLocation.X].IsBidPrice))
                {
                    cell.Editor.EditableMode = EditableMode.None;
                }
            }
            SourceGridCloumn sourceGridInfo = gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y];
            //判断标题列
            if (!string.IsNullOrEmpty(sourceGridInfo.IsTitle) && Convert.ToBoolean(sourceGridInfo.IsTitle))
            {
                cell.Editor.EditableMode = EditableMode.None;
            }
            // Only editors of exactly the SourceGrid TextBox type get the paste length check and
            // the configured maximum length, since the type is compared for equality.
            if (cell.Editor.GetType() == typeof(TextBox))
            {
                TextBox textbox = (TextBox)cell.Editor;
                textbox.Control.KeyDown += Control_KeyDown;
                textbox.Control.MaxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
            }
            return cell;
        }
        /// <summary>
        /// 设置总表格 每一行(taxTrade)
        /// </summary>
        /// <param name="rowInfo"></param>
        /// <param name="tableInfo"></param>
        /// <param name="grid"></param>
        private Grid SetTotalRow(SourceGridRow rowInfo, SourceGridTable tableInfo, Grid grid)
        {
            try
            {
                // Called per total-table row while the grid is built. It records which rows hold
                // the bid price and the total, and the codes that TotalGridXmlToPriceXml writes
                // for them.
                string rowType = rowInfo.RowType == null ? string.Empty : rowInfo.RowType;
                int rowindex = tableInfo.SourceGridRows.IndexOf(rowInfo);
                if (rowInfo.SourceGridColumns != null)
                {
                    // A title column found in any row adds its position to totalTitleColList once.
                    SourceGridCloumn colInfo = rowInfo.SourceGridColumns.Find(c => c.IsTitle != null && Convert.ToBoolean(c.IsTitle));
                    if (colInfo != null)
                    {
                        int pos = rowInfo.SourceGridColumns.IndexOf(colInfo);
                        if (totalTitleColList == null)
                        {
                            totalTitleColList = new List<int>();
                        }
                        if (!totalTitleColList.Contains(pos))
                        {
                            totalTitleColList.Add(pos);
                        }
                    }
                }

                #region 招标文件中勾选【是否为报价标识项】的字段会隐藏显示到基础报价等表格，
                //标记字段是标记投标总价等金额数据项目
                string isBidPriceStr = rowInfo.IsBidPrice == null ? string.Empty : rowInfo.IsBidPrice;
                // IsBidPrice "true" marks the bid-price row and stores the row's Code as the
                // tax-inclusive total code; "false" stores it as the no-tax code.
                // Convert.ToBoolean throws on other text, which lands in the catch below and ends
                // this row's setup.
                if (!string.IsNullOrEmpty(isBidPriceStr))
                {
                    if (Convert.ToBoolean(isBidPriceStr))
                    {
                        bidPriceRowIndex = rowindex;
                    }
                    if (rowInfo.Code != null)
                    {
                        if (Convert.ToBoolean(isBidPriceStr))
                        {
                            Common.BidPriceHelper.taxTotalPriceCode = rowInfo.Code;
                        }
                        else
                        {
                            Common.BidPriceHelper.noTaxTotalPriceCode = rowInfo.Code;
                        }
                    }
                }
                else
                {
                    // Without the flag, a row whose RowType equals BidPriceHelper.priceRowStr is
                    // taken as the bid-price row.
                    if (rowType.Equals(Common.BidPriceHelper.priceRowStr))
                    {
                        bidPriceRowIndex = rowindex;
                    }
                }
                #endregion

                if (!string.IsNullOrEmpty(rowType))
                {
                    Cell c1 = (Cell)grid[rowindex, 0];
                    Cell c2 = (Cell)grid[rowindex, 1];
                    // The "totalPrice" row is computed from the item grid when that grid has a
                    // total column, so both cells become read-only. Without one, clicks open
                    // FillPrice for manual entry; the handler is removed before being added so it
                    // is attached only once.
                    if (rowType == "totalPrice")
                    {
                        totalRowIndex = rowindex;
                        if (priceColIndex != -1)
                        {
                            c1.Editor.EditableMode = EditableMode.None;
                            c2.Editor.EditableMode = EditableMode.None;
                        }
                        else
                        {
                            grid.MouseClick -= gridTotal_MouseClick;
                            grid.MouseClick += gridTotal_MouseClick;
                        }
                        // The value cell is multi-line because its text is the "小写：…" and "大写：…"
                        // pair on two lines.
                        if (c2.Editor != null && c2.Editor.GetType() == typeof(TextBox))
                        {
                            ((TextBox)c2.Editor).Control.Multiline = true;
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
        /// 设置总表数据
        /// </summary>
        /// <param name="tableInfo"></param>
        /// <param name="grid"></param>
        private SourceGrid.Grid SetTotalGrid(SourceGridTable tableInfo, SourceGrid.Grid grid)
        {
            // Runs after all cells and rows are set. With no flagged bid-price row the total row
            // stands in, so highlighting and the price file still find a row.
            if (bidPriceRowIndex == -1)
            {
                bidPriceRowIndex = totalRowIndex;
            }
            // Each column gets a minimal width of 30, or instead a maximal width of 30 when the
            // grid is under 110 pixels wide (width - 80 < 30).
            foreach (SourceGrid.GridColumn item in grid.Columns)
            {
                if (grid.Width - 80 < 30)
                {
                    item.MaximalWidth = 30;
                }
                else
                {
                    item.MinimalWidth = 30;
                }
            }
            if (bidPriceRowIndex != -1)
            {
                // Every cell of the bid-price row gets the total-price background; the column
                // count comes from the row's Tag columns.
                SourceGridRow sourceGridRow = grid.Rows[bidPriceRowIndex].Tag as SourceGridRow;

                for (int i = 0; i < sourceGridRow.SourceGridColumns.Count; i++)
                {
                    grid[bidPriceRowIndex, i].View.BackColor = SourceGridConsts.TotalPriceCellColor;
                }
            }

            // Registering the form as controller routes cell events such as OnValueChanged,
            // OnKeyDown and OnMouseEnter to the IController methods of this form.
            grid.Controller.AddController(this);

            return grid;
        }
        // 给多表格单元格赋值
        private Cell SetMultiCell(System.Drawing.Point cellLocation, SourceGridTable gridTable, Cell cell)
        {
            //判断标题列
            bool titleColIs = false;
            // Called for every item-table cell when the grid is built and, through
            // SetIndertRowCell, for inserted and imported cells. Only row 0 is checked for
            // IsTitle, so header cells count as titles and every other row as data.
            if ((cellLocation.X < gridTable.SourceGridRows.Count))
            {
                if (cellLocation.X == 0)
                {
                    titleColIs = (gridTable.SourceGridRows[cellLocation.X].IsTitle != null
                        && Convert.ToBoolean(gridTable.SourceGridRows[cellLocation.X].IsTitle));
                }
                else
                {
                    titleColIs = false;
                }
            }
            // Cells without an editor get a string TextBox so the limits and handlers below can
            // attach to it.
            if (cell.Editor == null)
            {
                cell.Editor = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            }
            if (cell.Editor.GetType() == typeof(TextBox))
            {
                TextBox textbox = (TextBox)cell.Editor;
                //达到最大长度时阻止输入
                (textbox.Control).MaxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                // Every text editor gets the paste length check, the item-grid paste menu in place
                // of its default menu, and the right-click handler that updates the paste item's
                // state.
                textbox.Control.KeyDown += Control_KeyDown;
                //增加右键粘贴
                textbox.Control.ContextMenuStrip = this.cmsMulGridTableEditer;
                textbox.Control.MouseDown += Control_MouseDown;
                // Number columns, and the index column in father-only mode, get a key filter plus
                // the Enter, Leave and TextChanged guard. The index column uses the filter that
                // allows several dots, for values like 1.2.1; other number columns allow one dot.
                if (IsNumberColumn(cellLocation.Y) || (multiHasCalcType == Common.BidPriceHelper.MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather && indexColIndex == cellLocation.Y))
                {
                    if (multiHasCalcType == Common.BidPriceHelper.MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather && indexColIndex == cellLocation.Y)
                    {
                        textbox.KeyPress += ControlNum_KeyPress;
                    }
                    else
                    {
                        textbox.KeyPress += Control_KeyPress;
                    }


                    textbox.Control.Enter += Control_Enter;
                    textbox.Control.Leave += Control_Leave;
                    textbox.Control.TextChanged += Control_TextChanged;
                }
                cell.Editor = textbox;
            }
            //1.设置单元格可以编辑
            //2.设置单元格背景色
            if (gridTable.SourceGridRows.Count <= cellLocation.X)
            {
                // Rows beyond the table description, which come from inserts and imports, are
                // fully editable: a single click, focus or any key starts editing.
                cell.Editor.EditableMode = EditableMode.SingleClick | EditableMode.Focus | EditableMode.AnyKey;
            }
            else if (gridTable.SourceGridRows[cellLocation.X].BuildRowType != null && gridTable.SourceGridRows[cellLocation.X].BuildRowType.Equals("buildByOneselfRow"))
            {
                // Rows the user built stay editable in every column, including columns that are
                // read-only elsewhere.
                cell.Editor.EditableMode = EditableMode.SingleClick | EditableMode.Focus | EditableMode.AnyKey;
            }
            //1.设置单元格是否可以任意添加编辑,
            //2.设置标题行是否可以编辑
            else if (editColList.Contains(cellLocation.Y) && !titleColIs)
            {
                // Any other data cell is editable only when its column is in editColList.
                cell.Editor.EditableMode = EditableMode.SingleClick | EditableMode.Focus | EditableMode.AnyKey;
            }
            else
            {
                //如果是标题行
                if (titleColIs)
                {
                    // Read-only header cells get the header color and other read-only cells the
                    // not-editable color; read-only number columns get a light tint in place of
                    // either.
                    cell.Editor.EditableMode = EditableMode.None;
                    //单元格背景色
                    cell.View.BackColor = SourceGridConsts.HEADER_BACKCOLOR;
                }
                else
                {
                    cell.Editor.EditableMode = EditableMode.None;
                    //单元格背景色
                    cell.View.BackColor = SourceGridConsts.NotEditCellColor;

                }
                if (IsNumberColumn(cellLocation.Y))
                {
                    cell.View.BackColor = Color.FromArgb(254, 245, 236);
                }
            }
            return cell;
        }

        private SourceGrid.Grid SetMultiGrid(BidPriceLibrary.Model.SourceGridTable tableInfo, SourceGrid.Grid grid)
        {
            // Registers the form as controller for the item grid, which is what makes edits reach
            // OnValueChanged and recalculate.
            grid.Controller.AddController(this);
            return grid;
        }

        /// <summary>
        /// 设置每个行控件
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="columnIndex"></param>
        /// <param name="cell"></param>
        /// <returns></returns>
        private Cell SetIndertRowCell(int rowIndex, int columnIndex, Cell cell)
        {
            // In father-only mode the grid's Tag table is used, which lblDelRow_Click and
            // DeleteEmptyRow trim row-for-row with the grid; otherwise mulTableInfo, as last
            // loaded or saved, decides which rows count as described.
            if ((multiHasCalcType == Common.BidPriceHelper.MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather)
                    && indexColIndex > -1)
            {
                return SetMultiCell(new System.Drawing.Point(rowIndex, columnIndex),
                    (BidPriceLibrary.Model.SourceGridTable)gridMulPrice.Tag, cell);
            }
            else
            {
                return SetMultiCell(new System.Drawing.Point(rowIndex, columnIndex), mulTableInfo, cell);
            }

        }

        /// <summary>
        /// 判断是否是数字列
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <returns></returns>
        private bool IsNumberColumn(int columnIndex)
        {
            return numberColList.Contains(columnIndex);
        }

        /// <summary>
        /// 添加一行(默认style column和row的style都继承于Grid);
        /// </summary>
        private void InserRowMethod(int rowCount, bool isBuildOneselfRow)
        {
            // The first parameter is the insert position, not a count. A 30-pixel row is inserted
            // there, then calcRowsInfo keys at or above it move up one: inserting at 4 turns keys
            // {3, 6} into {3, 7}.
            BidPriceLibrary.BusinessLogic.SourceGridBuilder.SourceGridDirector.InsertRowMethod<BidPriceLibrary.FileHelper.ConductBidding>(gridMulPrice, rowCount, 30, SetIndertRowCell);
            calcRowsInfo = calcRowsInfo.Keys.ToDictionary(key => key < rowCount ? key : key + 1, key => calcRowsInfo[key]);
        }

        /// <summary>
        /// 创建表格单元格
        /// </summary>
        /// <param name="text"></param>
        /// <param name="color"></param>
        /// <returns></returns>
        private Cell CreateCell(string text, Color color, bool isHeader)
        {
            //创建单元格
            Cell c1 = new Cell();
            //默认样式
            SourceGrid.Cells.Views.Cell view = null;
            // Builds a centered, word-wrapped text cell with a string editor in a 12-point font;
            // header cells also get an inset dark-gray border.
            view = new SourceGrid.Cells.Views.Cell();

            view.Font = new Font("微软雅黑", 12);
            view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
            if (isHeader)
                view.Border = DevAge.Drawing.RectangleBorder.CreateInsetBorder(1, Color.DarkGray, Color.DarkGray);
            //支持该单元格的可编辑属性
            TextBox tb = new TextBox(typeof(string));
            //单元格的编辑器
            c1.Editor = tb;
            //单元格的视觉特征
            view.WordWrap = true;
            //单元格背景颜色
            view.BackColor = color;
            c1.View = view;
            c1.Value = text;
            return c1;
        }

        private void DeleteEmptyRow(SourceGrid.Grid grid)
        {
            // Walks from the last row up to row 1 and removes rows in which every cell is null or
            // empty, from both the grid and its Tag table; walking upwards keeps the indexes of
            // rows not yet visited valid. haveData records whether any visited row had data, so an
            // all-empty table keeps row 1.
            bool haveData = false;
            for (int i = grid.RowsCount - 1; i >= 1; i--)
            {
                bool isEmpty = false;
                for (int j = 0; j < grid.ColumnsCount; j++)
                {
                    // isEmpty is set true here when a cell has a value, so !isEmpty below means
                    // the row holds nothing.
                    if (grid[i, j] != null && grid[i, j].Value != null && !string.IsNullOrEmpty(grid[i, j].Value.ToString()))
                    {
                        isEmpty = true;
                        haveData = true;
                        break;
                    }
                }
                if (!isEmpty)
                {
                    //表格全部为空时保留第一行
                    if (i == 1 && !haveData)
                    {

                        // The kept row is marked user-built and every cell made editable with the
                        // editable color, so an empty table can still be filled. The XML is then
                        // saved and the method returns; mulTableInfo is set by SaveGridXml in that
                        // case.
                        SourceGridRow rowInfo = grid.Rows[i].Tag as SourceGridRow;
                        if (rowInfo != null)
                        {
                            rowInfo.BuildRowType = "buildByOneselfRow";
                        }
                        else
                        {
                            BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() => { grid.Rows[i].Tag = new SourceGridRow() { BuildRowType = "buildByOneselfRow" }; }), false);
                        }
                        for (int j = 0; j < grid.ColumnsCount; j++)
                        {
                            BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
                            {
                                grid[i, j].View.BackColor = SourceGridConsts.EditCellColor;
                                grid[i, j].Editor.EditableMode = EditableMode.SingleClick | EditableMode.Focus | EditableMode.AnyKey;
                            }), false);
                        }
                        SaveGridXml();
                        return;
                    }
                    // Grid changes go through BaseCommonHelper.ControlInvoke with the form as
                    // target; this method is also called inside the export progress action.
                    BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() => { grid.Rows.Remove(i); }), false);
                    SourceGridTable tableInfo = (SourceGridTable)grid.Tag;
                    tableInfo.SourceGridRows.RemoveAt(i);
                }
            }
            //保存之后emptyRow已经不在了
            mulTableInfo = (SourceGridTable)grid.Tag;
        }
        /// <summary>
        /// 重新设置总报价表的样式
        /// </summary>
        /// <param name="filePath"></param>
        private void ReSetTotalPriceSize(string filePath)
        {
            // Sets total-table column widths from the percentage widths in the XML's first row. A
            // missing file throws before the try, so the caller's catch handles it; bad width text
            // is logged.
            if (!File.Exists(filePath))
            {
                throw new Exception("未找到数据文件，请确认文件路径是否正确！");
            }
            try
            {
                SourceGridTable tableInfo = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(filePath, "table");//序列化对象
                if (tableInfo == null || tableInfo.SourceGridRows == null || tableInfo.SourceGridRows.Count == 0)
                {
                    LogHelper.WriteLog("总报价表xml数据为空");
                    return;
                }
                int colCount = tableInfo.ColumnCount;
                string IsUsed = Convert.ToString(false);
                if (tableInfo.SourceGridRows[0].SourceGridColumns != null && tableInfo.SourceGridRows[0].SourceGridColumns.Count > 0)
                {
                    IsUsed = Convert.ToString(true);
                }
                if (Convert.ToBoolean(IsUsed))
                {
                    if (colCount == 2)
                    {
                        // With two columns on an 878-pixel grid and a first width of "30%", the
                        // first column gets 878*30/100 - 1 = 262 and the second 878 - 262 - 2 =
                        // 614, using integer arithmetic.
                        int firstWidth = Convert.ToInt32(tableInfo.SourceGridRows[0].SourceGridColumns[0].Width.Replace("%", ""));
                        gridTotal[0, 0].Column.Width = ((gridTotal.Width * firstWidth) / 100) - 1; ;
                        gridTotal[0, 1].Column.Width = ((gridTotal.Width) - (gridTotal[0, 0].Column.Width) - 2);
                    }
                    else
                    {
                        // With any other column count each column gets its own share of the grid
                        // width, skipping positions where the grid has no cell.
                        for (int i = 0; i < colCount; i++)
                        {
                            if (gridTotal[0, i] == null)
                            {
                                continue;
                            }
                            int Width = Convert.ToInt32(tableInfo.SourceGridRows[0].SourceGridColumns[i].Width.Replace("%", ""));
                            gridTotal[0, i].Column.Width = ((gridTotal.Width * Width) / 100) - 1;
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
        /// 设置明细grid高度
        /// </summary>
        private void ResetGridSize()
        {
            // The total panel takes the height left under the item rows minus 50, but never less
            // than 120. With pnlGrid 317 high and rows adding to 150, 317 - 150 - 50 = 117, so it
            // gets 120; with rows adding to 60 it gets 207.
            int height = 0;
            for (int i = 0, count = gridMulPrice.RowsCount; i < count; i++)
            {
                height += gridMulPrice.Rows[i].Height;
            }
            if (pnlGrid.Height - height - 50 < 120)
                panel1.Height = 120;
            else
                panel1.Height = (pnlGrid.Height - height - 50);
        }

        private void FillPrice(int rowIndex)
        {
            // Opens the total-price entry dialog with the current unit text; only on OK does its
            // text replace the value cell of the given total-table row.
            using (FrmWriteTotalPrice frmWriteTotalPrice = new FrmWriteTotalPrice(unitStr, "", ""))
            {
                if (frmWriteTotalPrice.ShowDialog(this) == DialogResult.OK)
                {
                    string text = frmWriteTotalPrice.TotalPriceString;
                    gridTotal[rowIndex, 1].Value = text;
                }
            }
        }

        /// <summary>
        /// 根据列的计算类型方式进行不同的计算及显示
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="rowIndex"></param>
        /// <param name="changeCellIndex"></param>
        private void ReCalcRowPrice(SourceGrid.Grid grid, int rowIndex, int changeCellIndex)
        {
            try
            {
                // Header row 0 never recalculates. The row's quote method picks plain
                // quantity-times-price or rate-based pricing; errors are logged and the row is
                // left as it was.
                if (rowIndex < 1)
                {
                    return;
                }
                Common.BidPriceHelper.QuotePriceMethod quotePriceMethod = GetRowQuotePriceMethod(grid, rowIndex);
                switch (quotePriceMethod)
                {
                    case Common.BidPriceHelper.QuotePriceMethod.DEFALULT:
                        ReCalcRowPriceDefault(grid, rowIndex, changeCellIndex);
                        break;
                    case Common.BidPriceHelper.QuotePriceMethod.RATE:
                        ReCalcRowPriceRate(grid, rowIndex, changeCellIndex);
                        break;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// 报价行：获取用户报价方式（正常和按比例）
        ///  quotePriceMethod
        /// </summary>
        private Common.BidPriceHelper.QuotePriceMethod GetRowQuotePriceMethod(SourceGrid.Grid grid, int rowIndex)
        {
            // A row is RATE only when the quote-method, quantity, single-price and total columns
            // all exist and the quote-method cell's Tag holds QuotePriceMethodCode "02". Any other
            // case gives DEFALULT, including a Tag of another type, which ends in the catch.
            Common.BidPriceHelper.QuotePriceMethod quotePriceMethod = Common.BidPriceHelper.QuotePriceMethod.DEFALULT;
            try
            {
                if (this.quotePriceMethodIndex != -1 && this.numberColIndex != -1 && this.singlePriceColIndex != -1 && this.priceColIndex != -1)
                {
                    if (grid[rowIndex, quotePriceMethodIndex] != null && grid[rowIndex, quotePriceMethodIndex].Tag != null)
                    {
                        SourceGridCloumn column = grid[rowIndex, quotePriceMethodIndex].Tag as SourceGridCloumn;
                        if (!string.IsNullOrEmpty(column.QuotePriceMethodCode) && "02".Equals(column.QuotePriceMethodCode))
                        {
                            quotePriceMethod = Common.BidPriceHelper.QuotePriceMethod.RATE;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
            return quotePriceMethod;
        }

        /// <summary>
        /// 报价行：根据量、单价、合价间的计算公式求出 基本金额
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="rowIndex"></param>
        /// <param name="changeCellIndex"></param>
        private void ReCalcRowPriceDefault(SourceGrid.Grid grid, int rowIndex, int changeCellIndex)
        {
            try
            {
                // Fills the row's derived amounts from the cell that changed: the tax-inclusive
                // and no-tax unit prices are kept in step through the tax rate, then each is
                // multiplied by the quantity into its total. With neither a quantity nor a
                // tax-rate column there is nothing to derive.
                if (numberColIndex == -1 && taxRateColIndex == -1)
                {
                    return;
                }

                // These flags record what this call has derived, so the fallbacks at the end only
                // fill a total that the quantity step did not.
                bool calcNoTaxPriceFlag = false;//不含税合价已计算标识
                bool calcPriceFlag = false;//合价已计算标识
                bool calcSinglePriceFlag = false; //用来计算单价变量
                bool hasCalcSinglePri = false;//已经通过税率和单价计算过标识
                bool calcNumberFlag = false; // 用来计算量的变量
                // Interactive edits look at changeCellIndex to pick the direction of the
                // unit-price conversion; the import branch further down works from whatever values
                // the row holds.
                if (!this.isImportExcel)
                {
                    // calcSinglePriceFlag is set whenever the row has a no-tax unit cell, so the
                    // quantity step later fills the no-tax total. When the no-tax unit price, the
                    // quantity or the rate changes, the no-tax unit price leads and the
                    // tax-inclusive one is overwritten; hasCalcSinglePri then stops the next block
                    // from converting back.
                    if (noTaxSinglePriceColIndex != -1 && grid[rowIndex, noTaxSinglePriceColIndex] != null)
                    {
                        calcSinglePriceFlag = true;

                        //税率联动变化
                        if (changeCellIndex.Equals(noTaxSinglePriceColIndex) || changeCellIndex.Equals(numberColIndex) || changeCellIndex.Equals(taxRateColIndex))
                        {
                            if (taxRateColIndex != -1 && grid[rowIndex, taxRateColIndex] != null)
                            {
                                //原先值
                                double noTaxSinglePriceValue;
                                if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                                {
                                    double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out noTaxSinglePriceValue);
                                }
                                else
                                {
                                    noTaxSinglePriceValue = 0;
                                }
                                double taxRateValue;
                                if (grid[rowIndex, taxRateColIndex].Value != null)
                                {
                                    double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRateValue);
                                }
                                else
                                {
                                    taxRateValue = 0;
                                }
                                double taxRate = 0.0;
                                // The rate is rewritten in its stored form. Without a percent
                                // header it keeps at most two decimals, so 0.136 becomes "0.14";
                                // with one it is rounded to a whole number, 12.6 becoming "13",
                                // and Math.Round rounds halves to even, so 12.5 becomes "12".
                                if (!isTaxRateHasPercent)//税率列是否有百分比
                                {
                                    string taxRateValueStr = taxRateValue.ToString("0.##"); //纯数字(如：输入3 保存 显示为3) 
                                                                                            //保存
                                    grid[rowIndex, taxRateColIndex].Value = taxRateValueStr;
                                    //求最终率
                                    taxRate = double.Parse(taxRateValueStr);
                                }
                                else
                                {
                                    string taxRateValueStr = Math.Round(taxRateValue).ToString();
                                    //保存
                                    grid[rowIndex, taxRateColIndex].Value = taxRateValueStr;
                                    //求最终率
                                    taxRate = double.Parse(taxRateValueStr);
                                }
                                //保存精度

                                string noTaxSinglePriceValueStr = noTaxSinglePriceValue.ToString(priceStrFormat);
                                // Unit prices are rounded to priceStrFormat and written back, and
                                // the rounded value, not the typed one, feeds the next step.
                                grid[rowIndex, noTaxSinglePriceColIndex].Value = noTaxSinglePriceValueStr;
                                double noTaxSinglePriceValueFormat = double.Parse(noTaxSinglePriceValueStr);

                                //初始值的单价
                                if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                                {
                                    // With a percent header the rate is divided by 100: no-tax 100
                                    // at rate 13 gives 100 * 1.13 = 113. Without one the rate is
                                    // used as a fraction, so 0.13 gives the same 113.
                                    if (isTaxRateHasPercent)
                                    {
                                        grid[rowIndex, singlePriceColIndex].Value = ((noTaxSinglePriceValueFormat) * (1 + taxRate / 100)).ToString(priceStrFormat);
                                    }
                                    else
                                    {
                                        grid[rowIndex, singlePriceColIndex].Value = ((noTaxSinglePriceValueFormat) * (1 + taxRate)).ToString(priceStrFormat);
                                    }
                                }
                                hasCalcSinglePri = true;
                            }

                        }
                    }
                    if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                    {
                        //已通过不含税单价计算过单价时不再重复计算
                        if (!hasCalcSinglePri && (changeCellIndex.Equals(singlePriceColIndex) || changeCellIndex.Equals(numberColIndex) || changeCellIndex.Equals(taxRateColIndex)))
                        {

                            // Reverse direction: a changed tax-inclusive unit price, or a quantity
                            // or rate change that the no-tax block did not take, gives the no-tax
                            // unit price. 113 at 13% gives 113 / 1.13 = 100; a zero rate copies
                            // the price unchanged.
                            if (taxRateColIndex != -1 && grid[rowIndex, taxRateColIndex] != null && noTaxSinglePriceColIndex != -1)
                            {
                                //原先值
                                double singlePriceValue;
                                if (grid[rowIndex, singlePriceColIndex].Value != null)
                                {
                                    double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out singlePriceValue);
                                }
                                else
                                {
                                    singlePriceValue = 0;
                                }

                                double taxRateValue;
                                if (grid[rowIndex, taxRateColIndex].Value != null)
                                {
                                    double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRateValue);
                                }
                                else
                                {
                                    taxRateValue = 0;
                                }
                                double taxRate = 0.0;
                                if (!isTaxRateHasPercent)//税率列是否有百分比
                                {
                                    string taxRateValueStr = taxRateValue.ToString("0.##");

                                    grid[rowIndex, taxRateColIndex].Value = taxRateValueStr;
                                    taxRate = double.Parse(taxRateValueStr);
                                }
                                else
                                {
                                    string taxRateValueStr = Math.Round(taxRateValue).ToString();
                                    grid[rowIndex, taxRateColIndex].Value = taxRateValueStr;
                                    taxRate = double.Parse(taxRateValueStr);
                                }

                                //根据用户输入初始值【单价】变化
                                string singlePriceValueStr = singlePriceValue.ToString(priceStrFormat);
                                grid[rowIndex, singlePriceColIndex].Value = singlePriceValueStr;
                                double singlePriceValueFormat = double.Parse(singlePriceValueStr);
                                if (noTaxSinglePriceColIndex != -1 && grid[rowIndex, noTaxSinglePriceColIndex] != null)
                                {
                                    if (taxRate.Equals(0.0))
                                    {
                                        grid[rowIndex, noTaxSinglePriceColIndex].Value = (singlePriceValueFormat).ToString(priceStrFormat);
                                    }
                                    else
                                    {
                                        if (isTaxRateHasPercent)
                                        {
                                            grid[rowIndex, noTaxSinglePriceColIndex].Value = ((singlePriceValueFormat) / (1 + taxRate / 100)).ToString(priceStrFormat);
                                        }
                                        else
                                        {
                                            grid[rowIndex, noTaxSinglePriceColIndex].Value = ((singlePriceValueFormat) / (1 + taxRate)).ToString(priceStrFormat);
                                        }
                                    }
                                }
                                // Setting the flag here makes the quantity step also fill the
                                // no-tax total from the unit price just derived.
                                calcSinglePriceFlag = true;
                            }
                        }
                    }
                }
                else
                {
                    // Imported rows have no changed cell. A positive no-tax unit price leads and
                    // the tax-inclusive one is derived from it; otherwise the flag stays true and
                    // the tax-inclusive unit price leads, when the row has one and a tax-rate
                    // cell.
                    bool hasCalcnoTaxSinglePriceColForExcelDate = true;
                    if (noTaxSinglePriceColIndex != -1 && grid[rowIndex, noTaxSinglePriceColIndex] != null)
                    {
                        calcSinglePriceFlag = true;
                        if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                        {
                            double noTaxSinglePriceValuetemp;
                            double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out noTaxSinglePriceValuetemp);
                            if (taxRateColIndex != -1 && noTaxSinglePriceValuetemp > 0)
                            {
                                //原先值
                                double noTaxSinglePriceValue;
                                if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                                {
                                    double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out noTaxSinglePriceValue);
                                }
                                else
                                {
                                    noTaxSinglePriceValue = 0;
                                }
                                double taxRateValue;
                                if (grid[rowIndex, taxRateColIndex].Value != null)
                                {
                                    double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRateValue);
                                }
                                else
                                {
                                    taxRateValue = 0;
                                }
                                double taxRate = 0.0;
                                if (!isTaxRateHasPercent)//税率列是否有百分比
                                {
                                    string taxRateValueStr = taxRateValue.ToString("0.##"); //纯数字(如：输入3 保存 显示为3) 
                                    //保存
                                    grid[rowIndex, taxRateColIndex].Value = taxRateValueStr;
                                    //求最终率
                                    taxRate = double.Parse(taxRateValueStr);
                                }
                                else
                                {
                                    string taxRateValueStr = Math.Round(taxRateValue).ToString();
                                    //保存
                                    grid[rowIndex, taxRateColIndex].Value = taxRateValueStr;
                                    //求最终率
                                    taxRate = double.Parse(taxRateValueStr);
                                }
                                //保存精度

                                string noTaxSinglePriceValueStr = noTaxSinglePriceValue.ToString(priceStrFormat);
                                grid[rowIndex, noTaxSinglePriceColIndex].Value = noTaxSinglePriceValueStr;
                                double noTaxSinglePriceValueFormat = double.Parse(noTaxSinglePriceValueStr);

                                //初始值的单价
                                if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                                {
                                    if (isTaxRateHasPercent)
                                    {
                                        grid[rowIndex, singlePriceColIndex].Value = ((noTaxSinglePriceValueFormat) * (1 + taxRate / 100)).ToString(priceStrFormat);
                                    }
                                    else
                                    {
                                        grid[rowIndex, singlePriceColIndex].Value = ((noTaxSinglePriceValueFormat) * (1 + taxRate)).ToString(priceStrFormat);
                                    }
                                }
                                hasCalcSinglePri = true;
                                hasCalcnoTaxSinglePriceColForExcelDate = false;
                            }
                        }

                    }
                    if (hasCalcnoTaxSinglePriceColForExcelDate)
                    {
                        if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null) //有单价就直接使用
                        {
                            if (taxRateColIndex != -1 && grid[rowIndex, taxRateColIndex] != null && noTaxSinglePriceColIndex != -1)
                            {
                                //原先值
                                double singlePriceValue;
                                if (grid[rowIndex, singlePriceColIndex].Value != null)
                                {
                                    double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out singlePriceValue);
                                }
                                else
                                {
                                    singlePriceValue = 0;
                                }

                                double taxRateValue;
                                if (grid[rowIndex, taxRateColIndex].Value != null)
                                {
                                    double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRateValue);
                                }
                                else
                                {
                                    taxRateValue = 0;
                                }
                                double taxRate = 0.0;
                                if (!isTaxRateHasPercent)//税率列是否有百分比
                                {
                                    string taxRateValueStr = taxRateValue.ToString("0.##");

                                    grid[rowIndex, taxRateColIndex].Value = taxRateValueStr;
                                    taxRate = double.Parse(taxRateValueStr);
                                }
                                else
                                {
                                    string taxRateValueStr = Math.Round(taxRateValue).ToString();
                                    grid[rowIndex, taxRateColIndex].Value = taxRateValueStr;
                                    taxRate = double.Parse(taxRateValueStr);
                                }

                                //根据用户输入初始值【单价】变化
                                string singlePriceValueStr = singlePriceValue.ToString(priceStrFormat);
                                grid[rowIndex, singlePriceColIndex].Value = singlePriceValueStr;
                                double singlePriceValueFormat = double.Parse(singlePriceValueStr);
                                if (noTaxSinglePriceColIndex != -1 && grid[rowIndex, noTaxSinglePriceColIndex] != null)
                                {
                                    if (taxRate.Equals(0.0))
                                    {
                                        grid[rowIndex, noTaxSinglePriceColIndex].Value = (singlePriceValueFormat).ToString(priceStrFormat);
                                    }
                                    else
                                    {
                                        if (isTaxRateHasPercent)
                                        {
                                            grid[rowIndex, noTaxSinglePriceColIndex].Value = ((singlePriceValueFormat) / (1 + taxRate / 100)).ToString(priceStrFormat);
                                        }
                                        else
                                        {
                                            grid[rowIndex, noTaxSinglePriceColIndex].Value = ((singlePriceValueFormat) / (1 + taxRate)).ToString(priceStrFormat);
                                        }
                                    }
                                }
                                calcSinglePriceFlag = true;

                            }
                        }
                    }
                }
                //根据量计算合价
                if (numberColIndex != -1 && grid[rowIndex, numberColIndex] != null)
                {

                    // Quantity step: each unit price present is rounded and multiplied by the
                    // quantity into its total. An empty or unparsable quantity counts as 0, which
                    // zeroes both totals. 113 at quantity 4 gives 452, and a no-tax 100 gives 400.
                    calcNumberFlag = true;

                    double numberValue;//量的基本值
                    if (grid[rowIndex, numberColIndex].Value != null)
                    {
                        double.TryParse(grid[rowIndex, numberColIndex].Value.ToString(), out numberValue);
                    }
                    else
                    {
                        numberValue = 0;
                    }
                    //带有税率值       
                    if (calcSinglePriceFlag)
                    {
                        double noTaxSinglePriceValue;
                        if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                        {
                            double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out noTaxSinglePriceValue);
                        }
                        else
                        {
                            noTaxSinglePriceValue = 0;
                        }
                        //单价的保存精度
                        string noTaxSinglePriceValueStr = noTaxSinglePriceValue.ToString(priceStrFormat);
                        grid[rowIndex, noTaxSinglePriceColIndex].Value = noTaxSinglePriceValueStr;
                        double noTaxSinglePriceValueFormat = double.Parse(noTaxSinglePriceValueStr);

                        if (noTaxPriceColIndex != -1 && grid[rowIndex, noTaxPriceColIndex] != null)
                        {
                            calcNoTaxPriceFlag = true;
                            string noTaxPriceValueStr = (noTaxSinglePriceValueFormat * numberValue).ToString(priceStrFormat);
                            grid[rowIndex, noTaxPriceColIndex].Value = noTaxPriceValueStr;
                        }
                    }

                    //计算合价
                    if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                    {
                        double singlePriceValue;
                        if (grid[rowIndex, singlePriceColIndex].Value != null)
                        {
                            double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out singlePriceValue);
                        }
                        else
                        {
                            singlePriceValue = 0;
                        }
                        //单价的保存精度
                        string singlePriceValueStr = singlePriceValue.ToString(priceStrFormat);
                        grid[rowIndex, singlePriceColIndex].Value = singlePriceValueStr;
                        double singlePriceValueFormat = double.Parse(singlePriceValueStr);
                        if (priceColIndex != -1 && grid[rowIndex, priceColIndex] != null)
                        {
                            calcPriceFlag = true;
                            string priceValueStr = (singlePriceValueFormat * numberValue).ToString(priceStrFormat);
                            grid[rowIndex, priceColIndex].Value = priceValueStr;
                        }
                    }
                }

                // Fallbacks for a total the quantity step did not fill, for example when the row
                // has no tax-inclusive unit price. If the no-tax total was not itself computed
                // here, it is taken as entered and the total derived from it and the rate: 400 at
                // 13% gives 452.
                if (!calcPriceFlag && priceColIndex != -1)
                {
                    //根据不含税合价和税率计算合价
                    if (!calcNoTaxPriceFlag && noTaxPriceColIndex != -1)
                    {
                        if (taxRateColIndex != -1 && grid[rowIndex, taxRateColIndex] != null)
                        {
                            //不含税合价
                            double noTaxPriceValue;
                            if (grid[rowIndex, noTaxPriceColIndex].Value != null)
                            {
                                double.TryParse(grid[rowIndex, noTaxPriceColIndex].Value.ToString(), out noTaxPriceValue);
                            }
                            else
                            {
                                noTaxPriceValue = 0;
                            }
                            //税率值
                            double taxRateValue;
                            if (grid[rowIndex, taxRateColIndex].Value != null)
                            {
                                double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRateValue);
                            }
                            else
                            {
                                taxRateValue = 0;
                            }
                            //求实际税率
                            double taxRate = 0.0;
                            if (!isTaxRateHasPercent)//税率列是否有百分比
                            {
                                string taxRateValueStr = taxRateValue.ToString("0.##"); //纯数字(如：输入3 保存 显示为3) 
                                                                                        //保存
                                grid[rowIndex, taxRateColIndex].Value = taxRateValueStr;
                                //求最终率
                                taxRate = double.Parse(taxRateValueStr);
                            }
                            else
                            {
                                string taxRateValueStr = Math.Round(taxRateValue).ToString();
                                //保存
                                grid[rowIndex, taxRateColIndex].Value = taxRateValueStr;
                                //求最终率
                                taxRate = double.Parse(taxRateValueStr);
                            }
                            //取保留位数小数计算

                            string noTaxPriceValueStr = noTaxPriceValue.ToString(priceStrFormat);
                            grid[rowIndex, noTaxPriceColIndex].Value = noTaxPriceValueStr;
                            double noTaxPriceValueFormat = double.Parse(noTaxPriceValueStr);
                            if (grid[rowIndex, priceColIndex] != null)
                            {
                                if (isTaxRateHasPercent)
                                {
                                    calcPriceFlag = true;
                                    grid[rowIndex, priceColIndex].Value = (noTaxPriceValueFormat * (taxRate / 100 + 1)).ToString(priceStrFormat);
                                }
                                else
                                {
                                    calcPriceFlag = true;
                                    grid[rowIndex, priceColIndex].Value = (noTaxPriceValueFormat * (taxRate + 1)).ToString(priceStrFormat);
                                }
                            }

                        }
                    }

                    //根据不含税综合单价和量计算合价
                    if (calcSinglePriceFlag && calcNumberFlag && taxRateColIndex != -1 && grid[rowIndex, taxRateColIndex] != null)
                    {
                        //数量
                        double numberValue;
                        // Second fallback for rows with a no-tax unit price and a quantity: total
                        // = quantity * no-tax unit * (1 + rate), so 4 * 100 * 1.13 = 452. It runs
                        // after the first one without checking its flag, so when both apply this
                        // value is the one left in the cell.
                        if (grid[rowIndex, numberColIndex].Value != null)
                        {
                            double.TryParse(grid[rowIndex, numberColIndex].Value.ToString(), out numberValue);
                        }
                        else
                        {
                            numberValue = 0;
                        }
                        //税率值
                        double taxRateValue;
                        if (grid[rowIndex, taxRateColIndex].Value != null)
                        {
                            double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRateValue);
                        }
                        else
                        {
                            taxRateValue = 0;
                        }
                        //求实际税率
                        double taxRate = 0.0;
                        if (!isTaxRateHasPercent)//税率列是否有百分比
                        {
                            string taxRateValueStr = taxRateValue.ToString("0.##"); //纯数字(如：输入3 保存 显示为3) 
                                                                                    //保存
                            grid[rowIndex, taxRateColIndex].Value = taxRateValueStr;
                            //求最终率
                            taxRate = double.Parse(taxRateValueStr);
                        }
                        else
                        {
                            string taxRateValueStr = Math.Round(taxRateValue).ToString();
                            //保存
                            grid[rowIndex, taxRateColIndex].Value = taxRateValueStr;
                            //求最终率
                            taxRate = double.Parse(taxRateValueStr);
                        }
                        //不含税单价
                        double noTaxSinglePriceValue;
                        if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                        {
                            double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out noTaxSinglePriceValue);
                        }
                        else
                        {
                            noTaxSinglePriceValue = 0;
                        }
                        //取保留位数小数计算

                        string noTaxSinglePriceValueStr = noTaxSinglePriceValue.ToString(priceStrFormat);
                        grid[rowIndex, noTaxSinglePriceColIndex].Value = noTaxSinglePriceValueStr;
                        double noTaxSinglePriceValueFormat = double.Parse(noTaxSinglePriceValueStr);

                        //计算合价
                        if (grid[rowIndex, priceColIndex] != null)
                        {
                            if (isTaxRateHasPercent)
                            {
                                calcPriceFlag = true;
                                grid[rowIndex, priceColIndex].Value = (numberValue * noTaxSinglePriceValueFormat * (taxRate / 100 + 1)).ToString(priceStrFormat);
                            }
                            else
                            {
                                calcPriceFlag = true;
                                grid[rowIndex, priceColIndex].Value = (numberValue * noTaxSinglePriceValueFormat * (taxRate + 1)).ToString(priceStrFormat);
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                LogHelper.WriteLog(exception.Message, exception);
            }
        }

        /// <summary>
        /// 通过报价方式（按比例报价）重新计算
        /// 报价行：根据量、单价、合价间的计算公式求出 基本金额
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="rowIndex"></param>
        /// <param name="changeCellIndex"></param>
        private void ReCalcRowPriceRate(SourceGrid.Grid grid, int rowIndex, int changeCellIndex)
        {
            try
            {
                // Rate pricing: the single-price cell holds a rate that is applied to the quantity
                // cell's value. Nothing is computed unless the quantity cell holds a value.
                if (numberColIndex == -1 && singlePriceColIndex == -1 && priceColIndex == -1)
                {
                    return;
                }
                // The quantity cell is read without testing its index for -1;
                // GetRowQuotePriceMethod only returns RATE when the quantity, single-price and
                // total columns all exist.
                if (grid[rowIndex, numberColIndex].Value != null)
                {
                    double numberValue;
                    if (grid[rowIndex, numberColIndex].Value != null)
                    {
                        double.TryParse(grid[rowIndex, numberColIndex].Value.ToString(), out numberValue);
                    }
                    else
                    {
                        numberValue = 0;
                    }
                    double singlePriceValue;
                    if (grid[rowIndex, singlePriceColIndex].Value != null)
                    {
                        double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out singlePriceValue);
                    }
                    else
                    {
                        singlePriceValue = 0;
                    }
                    double singlePriceValueFormat = 0.0;
                    string singlePriceValueStr = "";
                    // Without a % or ‰ header the single price keeps up to five decimals; with one
                    // it keeps up to three, so a typed 2.5678 is stored as "2.568".
                    if (!isSinglePriceHasPercent)
                    {
                        singlePriceValueStr = singlePriceMatchPerStr.Equals("01") ? singlePriceValue.ToString("0.#####") : (singlePriceMatchPerStr.Equals("02") ? singlePriceValue.ToString("0.######") : singlePriceValue.ToString("0.#####"));
                    }
                    else
                    {
                        singlePriceValueStr = singlePriceValue.ToString("0.###");
                    };

                    grid[rowIndex, singlePriceColIndex].Value = singlePriceValueStr;
                    singlePriceValueFormat = double.Parse(singlePriceValueStr);
                    if (priceColIndex != -1 && grid[rowIndex, priceColIndex] != null)
                    {
                        // With % the total is quantity * rate / 100 and with ‰ quantity * rate /
                        // 1000: a quantity of 200000 at 3 gives 6000 or 600. Without a marker it
                        // is the plain product.
                        if (isSinglePriceHasPercent)
                        {
                            if (singlePriceMatchPerStr.Equals("01"))
                            {
                                grid[rowIndex, priceColIndex].Value = (numberValue * (singlePriceValueFormat / 100)).ToString(priceStrFormat);
                            }
                            else if (singlePriceMatchPerStr.Equals("02"))
                            {
                                grid[rowIndex, priceColIndex].Value = (numberValue * (singlePriceValueFormat / 1000)).ToString(priceStrFormat);
                            }
                        }
                        else
                        {
                            grid[rowIndex, priceColIndex].Value = (numberValue * singlePriceValueFormat).ToString(priceStrFormat);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// 宽带包年智能报价赋值模板处理
        /// 主要计算所有添加单位合价列相加的和
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="rowIndex"></param>
        /// <param name="changeCellIndex"></param>
        private void ReCalcGroupBuyTemplateRowPrice(SourceGrid.Grid grid, int rowIndex, int changeCellIndex)
        {
            if (rowIndex < 1)
            {
                return;
            }
            // Group-buy template rows: columns flagged IsAddToSinglePrice are summed into the
            // single price, which times the quantity gives the total. It returns early only when
            // there is no quantity column, no summed column and no single-price column.
            if (numberColIndex == -1 && addToSinglePriceListCount.Count <= 0 && singlePriceColIndex == -1)
            {
                return;
            }
            bool calcPriceFlag = false;//用来计算合价变量
            bool hasCalcSinglePri = false;
            double singlePriceValue = 0;

            // The sum is rebuilt only when a summed column or the quantity changes. It is rounded
            // to priceStrFormat after each addition and written each time: 10.004 and 5.004 give
            // "10" and then "15".
            if (addToSinglePriceListCount.Contains(changeCellIndex) || changeCellIndex == numberColIndex)
            {
                foreach (int i in addToSinglePriceListCount)
                {
                    double singlePriceValueTemp = 0;
                    if (i != -1 && grid[rowIndex, i] != null && grid[rowIndex, i].Value != null)
                    {
                        double.TryParse(grid[rowIndex, i].Value.ToString(), out singlePriceValueTemp);
                    }
                    else
                    {
                        singlePriceValueTemp = 0;
                    }
                    //保存精度
                    singlePriceValue = singlePriceValue + singlePriceValueTemp;
                    string singlePriceTempStr = singlePriceValue.ToString(priceStrFormat);
                    if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                    {
                        grid[rowIndex, singlePriceColIndex].Value = singlePriceTempStr;
                    }
                    singlePriceValue = double.Parse(singlePriceTempStr);
                    hasCalcSinglePri = true;
                }
            }
            //根据工程量计算合价
            if (numberColIndex != -1 && grid[rowIndex, numberColIndex] != null)
            {
                double numberValue;
                if (grid[rowIndex, numberColIndex].Value != null)
                {
                    double.TryParse(grid[rowIndex, numberColIndex].Value.ToString(), out numberValue);
                }
                else
                {
                    numberValue = 0;
                }
                // A fresh sum is multiplied by the quantity directly; otherwise the single price
                // already in the row is rounded, written back and used.
                if (hasCalcSinglePri)
                {
                    //基本类型的
                    if (priceColIndex != -1 && grid[rowIndex, priceColIndex] != null)
                    {
                        calcPriceFlag = true;
                        grid[rowIndex, priceColIndex].Value = (singlePriceValue * numberValue).ToString(priceStrFormat);
                    }
                }
                else
                {
                    //工程量
                    if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                    {
                        if (grid[rowIndex, singlePriceColIndex].Value != null)
                        {
                            double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out singlePriceValue);
                        }
                        else
                        {
                            singlePriceValue = 0;
                        }
                        //单价的保存精度
                        string singlePriceValueStr = singlePriceValue.ToString(priceStrFormat);
                        grid[rowIndex, singlePriceColIndex].Value = singlePriceValueStr;
                        double singlePriceValueFormat = double.Parse(singlePriceValueStr);
                        if (priceColIndex != -1 && grid[rowIndex, priceColIndex] != null)
                        {
                            calcPriceFlag = true;
                            string priceValueStr = (singlePriceValueFormat * numberValue).ToString(priceStrFormat);
                            grid[rowIndex, priceColIndex].Value = priceValueStr;
                        }
                    }
                }
            }
            // With no quantity column the total is set to the single price itself, or to the fresh
            // sum when there is no single-price cell, stored as a number rather than as formatted
            // text.
            if (!calcPriceFlag && priceColIndex != -1)
            {
                if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                {
                    if (grid[rowIndex, singlePriceColIndex].Value != null)
                    {
                        double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out singlePriceValue);
                    }
                    else
                    {
                        singlePriceValue = 0;
                    }
                    string singlePriceValueStr = singlePriceValue.ToString(priceStrFormat);
                    grid[rowIndex, singlePriceColIndex].Value = singlePriceValueStr;
                    double singlePriceValueFormat = double.Parse(singlePriceValueStr);
                    if (priceColIndex != -1 && grid[rowIndex, priceColIndex] != null)
                    {
                        calcPriceFlag = true;
                        grid[rowIndex, priceColIndex].Value = singlePriceValueFormat;
                    }
                }
                else
                {
                    if (hasCalcSinglePri)
                    {
                        ////保存精度
                        string singlePriceValueStr = singlePriceValue.ToString(priceStrFormat);
                        double singlePriceValueFormat = double.Parse(singlePriceValueStr);
                        if (priceColIndex != -1 && grid[rowIndex, priceColIndex] != null)
                        {
                            grid[rowIndex, priceColIndex].Value = singlePriceValueFormat;
                        }
                    }
                }
            }
        }

        private void ReCalcTotalPrice(SourceGrid.Grid grid)
        {
            // Only item-grid changes move the totals, and only when the item table has a total
            // column. Imports and pastes skip this entirely and call it once when they finish.
            if (!isImportExcel)
            {
                try
                {
                    //多表格报价
                    if (grid.Name == "gridMulPrice")
                    {
                        if (gridTotal != null && priceColIndex != -1)
                        {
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
                }
                catch (Exception exception)
                {
                    LogHelper.WriteLog(exception.Message, exception);
                }
            }
            else
            {
                LogHelper.WriteLog("导入Excel的过程中无需计算总价");
            }
        }

        /// <summary>
        /// 重新计算填写行小计值
        /// 如果包含数值列的情况
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="columnIndex"></param>
        private void ReCalcSubTotalPrice(SourceGrid.Grid grid, int rowIndex, int columnIndex)
        {
            // Only edits to the total or no-tax total column affect subtotals. For an ordinary row
            // the next subtotal row below it is found in calcRowsInfo, and the rows after the
            // previous subtotal row are summed into it: with keys {5, 10}, an edit on row 7 sums
            // rows 6 to 9 into row 10. The search expects keys in ascending row order.
            if (columnIndex != noTaxPriceColIndex && columnIndex != priceColIndex)
            {
                return;
            }
            double sumSubTotalValue = 0.0;
            if (calcRowsInfo.Count > 0)
            {
                if (!calcRowsInfo.ContainsKey(rowIndex))
                {
                    int preRowIndex = 0;//小计行的上一个行号
                    int nextRowIndex = 0;// 小计行的下一个行号
                    foreach (int key in calcRowsInfo.Keys)
                    {
                        if (key > rowIndex)
                        {
                            nextRowIndex = key;
                            break;
                        }
                        else
                        {
                            preRowIndex = key + 1;
                        }
                    }
                    for (int i = preRowIndex; i < nextRowIndex; i++)
                    {
                        if (grid[i, columnIndex] == null)
                        {
                            continue;
                        }
                        if (grid[i, columnIndex].Value != null)
                        {
                            double temp;
                            double.TryParse(grid[i, columnIndex].Value.ToString(), out temp);
                            sumSubTotalValue += temp;
                        }
                    }
                    //赋值
                    if (nextRowIndex > 0 && grid[nextRowIndex, columnIndex] != null)
                    {
                        // After writing the subtotal, rowIndex moves to that subtotal row so it is
                        // published to the total table below. An edit after the last subtotal row
                        // finds no next key and changes nothing.
                        grid[nextRowIndex, columnIndex].Value = sumSubTotalValue;
                        rowIndex = nextRowIndex;
                    }

                }
                if (!calcRowsInfo.ContainsKey(rowIndex))
                {
                    return;
                }
                // The subtotal row's SubTotalCalcType picks the total-table row, which receives
                // the "小写：…\r\n大写：…" pair; a key with no mapping is only logged.
                if (columnIndex == noTaxPriceColIndex)
                {
                    if (notaxSubTotalColList.ContainsKey(calcRowsInfo[rowIndex]))
                    {
                        double.TryParse(grid[rowIndex, columnIndex].Value.ToString(), out sumSubTotalValue);
                        int bindOutPutRow = notaxSubTotalColList[calcRowsInfo[rowIndex]];
                        gridTotal[bindOutPutRow, 1].Value = "小写：" + sumSubTotalValue.ToString(priceStrFormat) + "\r\n大写：" + ConvertUpperPrice(sumSubTotalValue.ToString());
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
                        double.TryParse(grid[rowIndex, columnIndex].Value.ToString(), out sumSubTotalValue);
                        int bindOutPutRow = totalPriceSubTotalColList[calcRowsInfo[rowIndex]];
                        gridTotal[bindOutPutRow, 1].Value = "小写：" + sumSubTotalValue.ToString(priceStrFormat) + "\r\n大写：" + ConvertUpperPrice(sumSubTotalValue.ToString());
                    }
                    else
                    {
                        LogHelper.WriteLog("总报价中未找到小计行：" + calcRowsInfo[rowIndex]);
                    }

                }
            }
        }

        /// <summary>
        /// 获取报价格式
        /// </summary>
        /// <param name="formateStr">格式</param>
        /// <param name="isWanyuan">是否是万元</param>
        private void GetPriceFormat(out string formateStr, out bool isWanyuan)
        {
            // The unit text drives the number format. A "单位：" or "单位:" prefix, three characters,
            // is cut off; a unit containing 万元 switches to six decimals and sets isWanyuan, so
            // "单位：万元" gives "0.######" while "元" keeps "0.##". The trimmed unit stays in the
            // unitStr field for FillPrice and the price file.
            formateStr = "0.##";//小数点后保留2位
            isWanyuan = false;
            unitStr = mulPriceFileItem.Unit.ToString().Trim();
            if (unitStr.StartsWith("单位：") || unitStr.StartsWith("单位:"))
            {
                unitStr = unitStr.Substring(3, unitStr.Length - 3);
            };
            if (unitStr.Contains("万元"))
            {
                isWanyuan = true;
                formateStr = "0.######";
            }
        }

        /// <summary>
        /// 计算总价
        /// </summary>
        /// <param name="excelTotalColumnIndex"></param>
        /// <param name="calcRowIndex"></param>
        private void TotalPriceCalc(int excelTotalColumnIndex, int calcRowIndex, SourceGrid.Grid grid)
        {
            double priceValue = 0.0;
            // Sums the given column over data rows, skipping subtotal rows so their amounts are
            // not counted twice. In father-only mode only rows whose index is a whole number
            // without a dot count: indexes 1, 1.1, 1.2, 2 sum only the rows indexed 1 and 2.
            for (int i = 1; i < grid.RowsCount; i++)
            {
                if (grid[i, excelTotalColumnIndex].Value != null)
                {
                    //分项报价表导入的小计行无需相加
                    if (calcRowsInfo.ContainsKey(i))
                    {
                        continue;
                    }
                    //基于序号的计算模式下只累加父级行
                    if (multiHasCalcType == Common.BidPriceHelper.MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather
                   && indexColIndex > -1)
                    {
                        if (grid[i, indexColIndex].Value == null || (grid[i, indexColIndex].Value != null
                 && !IndexColIsLevelFather(grid[i, indexColIndex].Value)))
                        {
                            continue;
                        }
                    }
                    double temp;
                    double.TryParse(grid[i, excelTotalColumnIndex].Value.ToString(), out temp);
                    priceValue = priceValue + temp;
                }
            }
            // totalPrice keeps the raw sum even when the range message is shown below.
            totalPrice = priceValue;
            // A negative sum leaves the total cell as it was.
            if (priceValue >= 0)
            {
                //以万元为单位
                if (isWanYuan)
                {
                    // For 万元 the amount is turned into yuan before the range check and the
                    // upper-case text, 12.5 becoming 125000. Sums of 1e12 yuan or more, 1e8 in 万元,
                    // show the range message in place of the amount.
                    double smallWriteValue = priceValue * 10000;
                    if (smallWriteValue >= 1e12)
                    {
                        gridTotal[calcRowIndex, 1].Value = "总报价超出最大范围(范围:0 - 10000亿 之间)";
                        return;
                    }
                    else
                    {
                        string bigWrite = ConvertUpperPrice(smallWriteValue.ToString());
                        gridTotal[calcRowIndex, 1].Value = "小写：" + priceValue.ToString(priceStrFormat) + "万元" + "\r\n" + "大写：" + bigWrite;
                    }
                }
                else
                {
                    if (priceValue >= 1e12)
                    {
                        gridTotal[calcRowIndex, 1].Value = "总报价超出最大范围(范围:0 - 10000亿 之间)";
                        return;
                    }
                    else
                    {
                        string bigWrite = ConvertUpperPrice(priceValue.ToString());
                        gridTotal[calcRowIndex, 1].Value = "小写：" + priceValue.ToString(priceStrFormat) + "元" + "\r\n" + "大写：" + bigWrite;
                    }
                }
            }
        }

        /// <summary>
        /// 序号中是否是父节点的值
        /// 基于序号的值的计算模式
        /// 校验值是否为不含小数点的整数
        /// </summary>
        /// <param name="indexCellValue"></param>
        /// <returns></returns>
        private bool IndexColIsLevelFather(object indexCellValue)
        {
            // A father index is a trimmed whole number with no dot: "3" passes; "3.1", "" and "a"
            // fail, and a value that throws while being read also fails.
            bool returnResult = true;
            try
            {
                string indexCellStr = indexCellValue.ToString().Trim();
                if (!string.IsNullOrEmpty(indexCellStr) && (!indexCellStr.Contains(".")))
                {
                    int indexCellInt = 0;
                    bool isNumber = int.TryParse(indexCellStr, out indexCellInt);
                    if (!isNumber)
                        returnResult = false;
                }
                else
                    returnResult = false;

            }
            catch (Exception)
            {
                returnResult = false;
            }
            return returnResult;
        }

        /// <summary>
        /// 将表格xml写入报价html
        /// </summary>
        private void ConvertMulGridFromXmltoHtml()
        {
            // Rewrites the HTML price page in place with the two grids, the layout chosen by how
            // many tables the page has, counted by closing tag in a lower-cased copy. Two tables
            // are replaced one by one; one table is replaced by both grids; any other count shows
            // an error and leaves the page untouched.
            string mulTotalGridXmlPath = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.MulTotalPriceGridXMLFileName);
            string mulGridXmlPath = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName);
            string mulGridHtmlPath = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.MulPriceGridHtmlFileName);
            string priceHtmlPath = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.PriceTableHtmlFileName);
            Encoding priceHtmlEncoding = GetFileEncodeType(priceHtmlPath);
            StreamReader sr = new StreamReader(priceHtmlPath, priceHtmlEncoding);
            string priceHtmlInfo = sr.ReadToEnd();
            sr.Close();
            int tableCount = System.Text.RegularExpressions.Regex.Matches(priceHtmlInfo.ToLower(), "</table>").Count;
            if (2 == tableCount)
            {
                XmlInsertToHtmlHaveTwoTable(mulTotalGridXmlPath, mulGridXmlPath, priceHtmlPath);
            }
            else if (1 == tableCount)
            {
                XmlInsertToHtmlHaveOneTable(mulTotalGridXmlPath, mulGridXmlPath, priceHtmlPath);
            }
            else
            {
                FrmMessage.ShowModal("报价表结构不正确！" + tableCount);
                LogHelper.WriteLog("报价表结构不正确：" + tableCount);
            }
        }

        /// <summary>
        /// Reads a serialized grid XML as UTF-8, converts it through GB2312 when the page uses
        /// another encoding, and replaces everything before the first "&lt;tr" with the fixed table
        /// tag, so the XML declaration and root element are dropped.
        /// </summary>
        private string InsertTableToHtml(string xmlTableFile, Encoding ecoding)
        {
            StreamReader sr = new StreamReader(xmlTableFile, Encoding.UTF8);
            string xmlTable = sr.ReadToEnd();
            if (ecoding != Encoding.UTF8)
            {
                xmlTable = utf8_gb2312(xmlTable);
            }
            sr.Close();
            string tableStyle = "<table class=MsoTableGrid border=1 cellspacing=0 cellpadding=0 width=\"100%\"  style='width:100.0%;border-collapse:collapse;border:none;mso-border-alt:solid windowtext .5pt;  mso-yfti-tbllook:1184;mso-padding-alt:0cm 5.4pt 0cm 5.4pt'>";
            int indexTr = xmlTable.IndexOf("<tr");
            xmlTable = tableStyle + xmlTable.Substring(indexTr, xmlTable.Length - indexTr);
            return xmlTable;
        }

        private void XmlInsertToHtmlHaveTwoTable(string xmlTotalPath, string xmlPath, string htmlPath)
        {
            // The item grid comes from GetGridHtmlString, without hidden columns; the total grid
            // XML is used as stored. Both have everything before their first "<tr" replaced by the
            // fixed table tag.
            string gridMulPrice = GetGridHtmlString(xmlPath);

            StreamReader srTotal = new StreamReader(xmlTotalPath, Encoding.UTF8);
            string gridMulTotalPrice = srTotal.ReadToEnd();
            srTotal.Close();

            Encoding priceHtmlEncoding = GetFileEncodeType(htmlPath);
            StreamReader sr = new StreamReader(htmlPath, priceHtmlEncoding);
            string priceHtmlInfo = sr.ReadToEnd();
            sr.Close();

            //表格1的起始结束坐标
            int start = priceHtmlInfo.IndexOf("<table", StringComparison.InvariantCultureIgnoreCase);
            int end = priceHtmlInfo.IndexOf("</table>", StringComparison.InvariantCultureIgnoreCase);

            // The page is cut into the part before the first table, the text between the two
            // tables and the part after the second; 8 is the length of "</table>".
            string priceHtmlInfoPre = priceHtmlInfo.Substring(0, start);
            string htmlInfoTemp = priceHtmlInfo.Substring(end + 8, priceHtmlInfo.Length - end - 8);

            //表格2的起始结束坐标
            int start2 = htmlInfoTemp.IndexOf("<table", StringComparison.InvariantCultureIgnoreCase);
            int end2 = htmlInfoTemp.IndexOf("</table>", StringComparison.InvariantCultureIgnoreCase);

            string htmlInfoMiddle = htmlInfoTemp.Substring(0, start2);
            string priceHtmlInfoPost = htmlInfoTemp.Substring(end2 + 8, htmlInfoTemp.Length - end2 - 8);
            //设置每一个表格的样式
            string tableStyle = "<table class=MsoTableGrid border=1 cellspacing=0 cellpadding=0 width=\"100%\"  style='width:100.0%;border-collapse:collapse;border:none;mso-border-alt:solid windowtext .5pt;  mso-yfti-tbllook:1184;mso-padding-alt:0cm 5.4pt 0cm 5.4pt'>";
            //分项报价表
            int indexTrMulPrice = gridMulPrice.IndexOf("<tr");
            gridMulPrice = tableStyle + gridMulPrice.Substring(indexTrMulPrice, gridMulPrice.Length - indexTrMulPrice);
            //总报价表
            int indexTrgridMulTotalPrice = gridMulTotalPrice.IndexOf("<tr");
            gridMulTotalPrice = tableStyle + gridMulTotalPrice.Substring(indexTrgridMulTotalPrice, gridMulTotalPrice.Length - indexTrgridMulTotalPrice);

            // The item grid takes the first table's place and the total grid the second's; the
            // text between them is kept.
            string newHtmlInfo = priceHtmlInfoPre + gridMulPrice + htmlInfoMiddle + gridMulTotalPrice + priceHtmlInfoPost;

            // Written back with the encoding the page was read with.
            StreamWriter sw2 = new StreamWriter(htmlPath, false, priceHtmlEncoding);
            sw2.Write(newHtmlInfo);
            sw2.Close();
        }

        /// <summary>
        /// 将总报价和分项报价表的xml源文件写入html文件（隐藏列需要去除）
        /// </summary>
        private void XmlInsertToHtmlHaveOneTable(string xmlTotalPath, string xmlPath, string htmlPath)
        {
            // Everything from the first "<table" to the last "</table>" is replaced by the item
            // grid followed by the total grid, and the page is written back with the detected
            // encoding.
            Encoding ecoding = GetType(htmlPath);
            StreamReader sr = new StreamReader(htmlPath, ecoding);
            string priceHtmlInfo = sr.ReadToEnd();
            sr.Close();
            int start = priceHtmlInfo.IndexOf("<table", StringComparison.InvariantCultureIgnoreCase);
            int end = priceHtmlInfo.LastIndexOf("</table>", StringComparison.InvariantCultureIgnoreCase);
            string priceHtmlInfoPre = priceHtmlInfo.Substring(0, start);
            string priceHtmlInfoPost = priceHtmlInfo.Substring(end + 8, priceHtmlInfo.Length - end - 8);

            string gridMulPrice = GetGridHtmlString(xmlPath);
            string gridMulTotalPrice = InsertTableToHtml(xmlTotalPath, ecoding);
            string newPriceHtmlInfo = priceHtmlInfoPre + gridMulPrice + gridMulTotalPrice + priceHtmlInfoPost;
            StreamWriter sPriceHtmlInfo = new StreamWriter(htmlPath, false, ecoding);
            sPriceHtmlInfo.Write(newPriceHtmlInfo);
            sPriceHtmlInfo.Close();
        }
        /// <summary>
        /// 将表格信息以table对象序列化为xml文件保存至指定目录
        /// </summary>
        private void ExportTotalXml()
        {
            // The old file is deleted before the new one is built. Each row is deep-cloned from
            // its Tag, and each column is the cell's own Tag object with ContentValue set to the
            // cell text, so those Tags are updated too.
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

                SourceGridTable sourceGridInfo = new SourceGridTable();
                sourceGridInfo.RowCount = gridTotal.RowsCount;
                sourceGridInfo.ColumnCount = gridTotal.ColumnsCount;
                sourceGridInfo.Width = gridTotal.Width;
                sourceGridInfo.SourceGridRows = new List<SourceGridRow>();

                //记录哪些格子已经处理过
                List<System.Drawing.Point> checkedCoorList = new List<System.Drawing.Point>();

                for (int i = 0; i < gridTotal.RowsCount; i++)
                {
                    SourceGridRow rowInfo = BidPriceLibrary.Common.DeepCloneExtention.DeepCloneBySerialize<SourceGridRow>(gridTotal.Rows[i].Tag as SourceGridRow);
                    rowInfo.SourceGridColumns = new List<SourceGridCloumn>();
                    for (int j = 0; j < gridTotal.ColumnsCount; j++)
                    {
                        try
                        {
                            if (checkedCoorList.Contains(new System.Drawing.Point(i, j)))
                            {
                                continue;
                            }
                            Cell cell = (Cell)gridTotal[i, j];
                            SourceGridCloumn columnInfo = (SourceGridCloumn)cell.Tag;
                            columnInfo.ContentValue = cell.Value == null ? String.Empty : cell.Value.ToString();
                            rowInfo.SourceGridColumns.Add(columnInfo);
                        }
                        catch (Exception ex)
                        {
                            // A cell that fails here, for example one without a SourceGridCloumn
                            // Tag, is logged and left out of its row; the other cells are still
                            // written.
                            LogHelper.WriteLog(ex.Message, ex);
                        }

                    }
                    sourceGridInfo.SourceGridRows.Add(rowInfo);
                }
                XmlSerializerHelper.SerializerToFile(sourceGridInfo, totalPriceXml);
            }
            catch (Exception ex)
            {
                // Failures outside single cells are logged and rethrown, so SaveData shows the
                // message and returns false.
                LogHelper.WriteLog("保存多项报价总报价项失败！", ex);
                throw ex;
            }
        }
        /// <summary>
        /// 将表格信息以table对象序列化为xml文件保存至指定目录
        /// </summary>
        private void SaveGridXml()
        {
            // Serializes gridMulPrice to mulPriceXmlPath and makes the result the new
            // mulTableInfo. Every row height is written as 30, and merged cells are written once,
            // at their anchor, with their Rowspan and Colspan.
            try
            {
                if (gridMulPrice == null)
                {
                    throw new Exception("数据源不存在");
                }
                SourceGridTable sourceGridInfo = new SourceGridTable();
                sourceGridInfo.SourceGridRows = new List<SourceGridRow>();
                sourceGridInfo.RowCount = gridMulPrice.RowsCount;
                sourceGridInfo.ColumnCount = gridMulPrice.ColumnsCount;
                sourceGridInfo.Width = gridMulPrice.Width;
                // ForbidAddNewRow and MultiHasCalcType are carried over from the loaded table, so
                // a reload keeps the same row rule and calculation mode.
                sourceGridInfo.ForbidAddNewRow = this.mulTableInfo.IsForbidAddNewRow.ToString().ToLower();
                sourceGridInfo.MultiHasCalcType = this.mulTableInfo.MultiHasCalcType;
                //记录哪些格子已经处理过
                List<System.Drawing.Point> checkedCoorList = new List<System.Drawing.Point>();
                for (int i = 0; i < gridMulPrice.RowsCount; i++)
                {
                    SourceGridRow rowInfo = BidPriceLibrary.Common.DeepCloneExtention.DeepCloneBySerialize<SourceGridRow>(gridMulPrice.Rows[i].Tag as SourceGridRow);

                    rowInfo.SourceGridColumns = new List<SourceGridCloumn>();
                    rowInfo.Height = "30";
                    if (i == 0)
                    {
                        // For the header row, isCanRowEdit replaces the row's IsCanFillRow when it
                        // is set; null keeps the row's own value.
                        rowInfo.IsCanFillRow = isCanRowEdit ?? rowInfo.IsCanFillRow;
                    }
                    for (int j = 0; j < gridMulPrice.ColumnsCount; j++)
                    {
                        if (checkedCoorList.Contains(new System.Drawing.Point(i, j)))
                        {
                            continue;
                        }
                        Cell cell = (Cell)gridMulPrice[i, j];
                        SourceGridCloumn columnInfo = new SourceGridCloumn();
                        columnInfo.ContentValue = cell.Value == null ? String.Empty : cell.Value.ToString();
                        columnInfo.Rowspan = cell.RowSpan.ToString();
                        columnInfo.Colspan = cell.ColumnSpan.ToString();
                        columnInfo.RealCol = cell.Column.Index.ToString();
                        if (cell.CellType != null && cell.CellType == "totalPriceCell")
                        {
                            columnInfo.CellType = cell.CellType;
                        }
                        else
                        {
                            columnInfo.CellType = "defaultCell";
                        }

                        // Title rows get each column's width as a rounded percent of the grid
                        // width, 200 of 878 pixels becoming "23%", plus the header attributes from
                        // the row-0 cell Tag, or fixed defaults when that Tag is missing.
                        if (mulTitleRowList.Contains<int>(i))
                        {
                            int width = Convert.ToInt32((gridMulPrice[i, j].Column.Width / Convert.ToSingle(gridMulPrice.Width)) * 100);
                            columnInfo.Width = width.ToString() + "%";
                            columnInfo.IsEdit = true.ToString();
                            //获取首行的属性 
                            Cell cellFind = (Cell)gridMulPrice[0, j];
                            if (cellFind.Tag != null)
                            {
                                GridHeaderAttribute titleAttr = (GridHeaderAttribute)cellFind.Tag;
                                columnInfo.IsNeedFill = titleAttr.IsNeedFill;
                                columnInfo.Type = titleAttr.Type;
                                columnInfo.IsMust = titleAttr.IsMust;
                                columnInfo.ColType = titleAttr.ColType;
                                columnInfo.IsVisible = titleAttr.IsVisible;
                                columnInfo.IsCumulative = titleAttr.IsCumulative;
                                columnInfo.ColHeaderAlignment = titleAttr.ColHeaderAlignment;
                                columnInfo.ContentAlignment = titleAttr.ContentAlignment;
                            }
                            else
                            {
                                columnInfo.IsNeedFill = true.ToString();
                                columnInfo.Type = "string";
                                columnInfo.IsMust = false.ToString();
                                columnInfo.ColType = "string";
                                columnInfo.IsVisible = true.ToString();
                                columnInfo.IsCumulative = false.ToString();
                            }
                        }
                        else
                        {
                            // Data cells keep only the header's ColType. The quote-method column
                            // also records the row's method, "02" for RATE and "01" otherwise, the
                            // code that GetRowQuotePriceMethod tests.
                            Cell cellFind = (Cell)gridMulPrice[0, j];
                            if (cellFind.Tag != null)
                            {
                                GridHeaderAttribute titleAttr = (GridHeaderAttribute)cellFind.Tag;
                                columnInfo.ColType = titleAttr.ColType;
                            }
                            else
                            {
                                columnInfo.ColType = "string";
                            }
                            //报价方式列保存当前行的报价方式code
                            if (columnInfo != null && columnInfo.ColType != null)
                            {
                                if ("quotePriceMethod".Equals(columnInfo.ColType))
                                {
                                    //判断当前行的值报价方式是否通过比例来进行计算的
                                    Common.BidPriceHelper.QuotePriceMethod quotePriceMethod = GetRowQuotePriceMethod(gridMulPrice, i);
                                    if (quotePriceMethod == Common.BidPriceHelper.QuotePriceMethod.RATE)
                                    {
                                        columnInfo.QuotePriceMethodCode = "02";
                                    }
                                    else
                                    {
                                        columnInfo.QuotePriceMethodCode = "01";
                                    }
                                }
                            }
                        }
                        rowInfo.SourceGridColumns.Add(columnInfo);
                        //记录合并单元格覆盖的格子
                        for (int x = 0; x < cell.RowSpan; x++)
                        {
                            for (int y = 0; y < cell.ColumnSpan; y++)
                            {
                                // Every position a merge covers is marked so later rows and
                                // columns skip it: a merge of 2 rows by 3 columns marks six
                                // positions.
                                checkedCoorList.Add(new System.Drawing.Point(i + x, j + y));
                            }
                        }
                    }
                    sourceGridInfo.SourceGridRows.Add(rowInfo);
                }

                #region 序列化xml时把隐藏列追加到每一行
                // Hidden columns are appended at the end of each row, copied from the same row
                // position of mulTableInfo with the header's ColType. This needs mulTableInfo to
                // have at least as many rows as the grid, which DeleteEmptyRow keeps by replacing
                // it with the trimmed Tag table.
                if (BaseCommonHelper.IsHasData(notVisibleColList))
                {
                    notVisibleColList.ForEach(c =>
                    {
                        sourceGridInfo.SourceGridRows.ForEach(d =>
                        {
                            SourceGridCloumn sourceCol = this.mulTableInfo.SourceGridRows[sourceGridInfo.SourceGridRows.IndexOf(d)].SourceGridColumns[c];
                            sourceCol.ColType = this.mulTableInfo.SourceGridRows[0].SourceGridColumns[c].ColType;
                            d.SourceGridColumns.Add(sourceCol);
                        });
                    });
                }
                #endregion
                // The old file is deleted just before the new one is written.
                if (File.Exists(mulPriceXmlPath))
                {
                    File.Delete(mulPriceXmlPath);
                }
                XmlSerializerHelper.SerializerToFile(sourceGridInfo, mulPriceXmlPath);
                this.mulTableInfo = sourceGridInfo;
            }
            catch (Exception ex)
            {
                // Errors are logged and rethrown to the caller: SaveData reports them, and the
                // export handler shows its save-failure message.
                LogHelper.WriteLog(ex.Message, ex);
                throw ex;
            }
        }


        /// <summary>
        /// 由总报价表生成报价数据文件
        /// </summary>
        private void TotalGridXmlToPriceXml()
        {
            try
            {
                // Builds BidPrice.xml from gridTotal. The bid-price row becomes the main
                // PriceItem, with unit, currency and a yuan value; every other row becomes an
                // entry in PriceItems. IsPriceItem is "01" for rows carrying amounts and "00" for
                // the rest.
                BidPriceInfoList priceInfos = new BidPriceInfoList();
                BidPriceInfo priceInfo = new BidPriceInfo();
                priceInfos.BidPriceItems.Add(priceInfo);
                priceInfo.PriceItem = null;
                priceInfo.PriceDetailFileName = Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName;//"MulPrice.xml";
                for (int i = 0; i < gridTotal.RowsCount; i++)
                {
                    Cell nameCell = (Cell)gridTotal[i, 0];
                    PriceItem priceItem = new PriceItem();
                    priceItem.IsPriceItem = "00"; //"00"代表不是数据项目
                    //设置投标总价和不含税投标总价信息
                    if (i == noTaxTotalRowIndex)
                    {
                        // Both total rows carry the codes that SetTotalRow captured while the grid
                        // was built.
                        priceItem.Code = Common.BidPriceHelper.noTaxTotalPriceCode;//不含税投标总价
                        priceItem.IsPriceItem = "01"; //"01"代表是数据项目
                        priceItem.PriceType = "01"; //"文字描述"
                    }
                    else if (i == totalRowIndex)
                    {
                        priceItem.Code = Common.BidPriceHelper.taxTotalPriceCode;//含税投标总价（正常格式）
                        priceItem.IsPriceItem = "01"; //"01"代表是数据项目
                        priceItem.PriceType = "01"; //"文字描述"
                    }
                    // The bid-price row, which is the total row when none is flagged, is parsed
                    // for its lower-case amount and converted by GetUnitAndResetPrice. It becomes
                    // the single main item and is not added to the list.
                    if (i == bidPriceRowIndex)
                    {
                        if (nameCell.Value != null)
                        {
                            priceItem.Name = nameCell.Value.ToString();
                        }
                        Cell valueCell = (Cell)gridTotal[i, 1];
                        if (valueCell.Value != null)
                        {
                            GetPriceValue(valueCell, priceItem);
                        }
                        GetUnitAndResetPrice(priceItem);
                        priceInfo.PriceItem = priceItem;//总报价项
                    }
                    else
                    {
                        // Other rows use their RowType as code and keep the full cell text in
                        // ContentValue next to the parsed value.
                        Cell nameCellTemp = (Cell)gridTotal[i, 0];
                        if (nameCellTemp.Value != null)
                        {
                            priceItem.Name = nameCellTemp.Value.ToString();
                            SourceGrid.GridRow rowInfo = (SourceGrid.GridRow)gridTotal.Rows[i];
                            if (rowInfo.Tag != null && (rowInfo.Tag as BidPriceLibrary.Model.SourceGridRow) != null)
                            {
                                BidPriceLibrary.Model.SourceGridRow rowRed = (BidPriceLibrary.Model.SourceGridRow)rowInfo.Tag;
                                if (rowRed != null && !String.IsNullOrEmpty(rowRed.RowType))
                                {
                                    priceItem.Code = rowRed.RowType;
                                }
                            }
                        }
                        Cell valueCell1 = (Cell)gridTotal[i, 1];
                        if (valueCell1.Value != null)
                        {
                            GetPriceValue(valueCell1, priceItem);
                            priceItem.ContentValue = valueCell1.Value.ToString();//保留原有值
                        }
                        //报价小计项设置
                        if (valueCell1.CellType != null)
                        {
                            // Subtotal cells take their subtotal key as Id, found by matching the
                            // row in the subtotal maps. "noTaxCalcCell" cells get
                            // BidPriceHelper.subTotalPriceCode and "totalCalcCell" cells the
                            // tax-inclusive total code.
                            if (valueCell1.CellType.Equals("noTaxCalcCell"))
                            {
                                foreach (KeyValuePair<string, int> keyValue in notaxSubTotalColList)
                                {
                                    if (keyValue.Value.Equals(i))
                                    {
                                        priceItem.Id = keyValue.Key;
                                        priceItem.Code = Common.BidPriceHelper.subTotalPriceCode;
                                        priceItem.IsPriceItem = "01";
                                        priceItem.PriceType = "01";
                                        priceItem.HasCapitalPrice = true;
                                        break;
                                    }
                                }
                            }
                            else if (valueCell1.CellType.Equals("totalCalcCell"))
                            {
                                foreach (KeyValuePair<string, int> keyValue in totalPriceSubTotalColList)
                                {
                                    if (keyValue.Value.Equals(i))
                                    {
                                        priceItem.Id = keyValue.Key;
                                        priceItem.Code = Common.BidPriceHelper.taxTotalPriceCode;
                                        priceItem.IsPriceItem = "01";
                                        priceItem.PriceType = "01";
                                        priceItem.HasCapitalPrice = true;
                                        break;
                                    }
                                }
                            }
                        }
                        priceInfo.PriceItems.Add(priceItem);
                    }
                }

                //注意此path要跟多表格导出序列化的xml地址path一致
                string priceFilePath = Consts.BidEditPath + "\\BidPrice.xml";
                // Written next to the other bid files. When the setting asks for it, a clone
                // without the main item also goes to BidPriceTec.xml.
                XmlSerializerHelper.SerializerToFile(priceInfos, "bidPriceList", priceFilePath);


                if (SettingConfig.SystemConfigManager().GetIsCreateBidPriceTECXml())
                {
                    BidPriceInfoList tecPriceInfos = new BidPriceInfoList();
                    BidPriceInfo tecPriceInfo = (BidPriceInfo)priceInfo.Clone();
                    tecPriceInfo.PriceItem = null;
                    tecPriceInfos.BidPriceItems.Add(tecPriceInfo);
                    string tecFilePath = Path.Combine(Consts.BidEditPath, "BidPriceTec.xml");
                    XmlSerializerHelper.SerializerToFile(tecPriceInfos, "bidPriceList", tecFilePath);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                throw ex;
            }
        }

        #region 表格文件解析

        private void FileAnalyze()
        {
            // Reads the item table and derives everything the form uses about its columns: role
            // indexes by ColType, the editable, visible, must-fill and number column lists,
            // subtotal rows and alignment. Only title rows supply column attributes; with several
            // title rows the last one's role indexes win.
            mulTableInfo = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(mulPriceXmlPath, "table");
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

            // Forbidding new rows hides both row buttons; a paste then drops lines that do not fit
            // the existing rows.
            lblAddRow.Visible = !this.mulTableInfo.IsForbidAddNewRow;
            lblDelRow.Visible = !this.mulTableInfo.IsForbidAddNewRow;
            //获取分项报价表的计算方式【用来确定是否基于序号的父行计算】
            multiHasCalcType = GetMultCalcTotalPriceMethod(mulTableInfo);
            for (int i = 0; i < mulTableInfo.SourceGridRows.Count; i++)
            {
                var title = false;
                SourceGridRow row = mulTableInfo.SourceGridRows[i];
                if (row == null) { continue; };
                #region 表格的对齐方式
                if (row.IsTitle != null)
                {
                    title = Convert.ToBoolean(row.IsTitle);
                }
                // Alignment is read from rows in order until one yields a right-aligned column;
                // until then each row is scanned again.
                if (this.rightColumnIndexList.Count == 0)
                {
                    if (row.SourceGridColumns != null && row.SourceGridColumns.Count > 0)
                    {
                        foreach (SourceGridCloumn sourceGridInfo in row.SourceGridColumns.FindAll(column => column.ContentAlignment != null))
                        {
                            if (sourceGridInfo.ContentAlignment.ToLower().Equals("AlignmentRight".ToLower()))
                            {
                                rightColumnIndexList.Add(row.SourceGridColumns.IndexOf(sourceGridInfo));
                            }
                            else if (sourceGridInfo.ContentAlignment.ToLower().Equals("AlignmentCenter".ToLower()))
                            {
                                centerColumnIndexList.Add(row.SourceGridColumns.IndexOf(sourceGridInfo));
                            }
                        }
                    }
                }
                #endregion
                //小计行
                if (row.level != null && row.Level.Equals(Common.BidPriceHelper.highestRowLevel))
                {
                    // Rows at BidPriceHelper.highestRowLevel are subtotal rows: their index maps
                    // to their SubTotalCalcType. TotalPriceCalc skips these rows, and
                    // ReCalcSubTotalPrice fills them.
                    if (!calcRowsInfo.ContainsKey(i))
                    {
                        calcRowsInfo.Add(i, row.SubTotalCalcType);
                    }
                }
                //标题行
                if (title)
                {
                    if (!mulTitleRowList.Contains(i))
                    {
                        mulTitleRowList.Add(i);
                    }
                    for (int j = 0; j < row.SourceGridColumns.Count; j++)
                    {
                        bool isNumberColumn = false;
                        SourceGridCloumn colInfo = row.SourceGridColumns[j];
                        // A column without ColType is a plain string column and takes no role.
                        string colType = colInfo.ColType == null ? "string" : colInfo.ColType;
                        switch (colType)
                        {
                            case "index":
                                indexColIndex = j;
                                break;
                            case "name":
                                nameColIndex = j;
                                break;
                            case "price":
                                this.priceColIndex = j;
                                isNumberColumn = true;
                                break;
                            case "number":
                                numberColIndex = j;
                                isNumberColumn = true;
                                break;
                            case "singlePrice":
                                singlePriceColIndex = j;
                                isNumberColumn = true;
                                // A % or ‰ in the single-price header text makes rate pricing
                                // divide by 100 or 1000.
                                string singlePriceValue = colInfo.ContentValue;
                                if (!string.IsNullOrEmpty(singlePriceValue) && singlePriceValue.Contains(matchPer))
                                {
                                    isSinglePriceHasPercent = true;
                                    singlePriceMatchPerStr = "01";
                                }
                                else if (!string.IsNullOrEmpty(singlePriceValue) && singlePriceValue.Contains(matchMil))
                                {
                                    isSinglePriceHasPercent = true;
                                    singlePriceMatchPerStr = "02";
                                }
                                break;
                            case "taxRate":
                                taxRateColIndex = j;
                                // Only % is looked for in the tax-rate header; with it the rate is
                                // a whole percent, without it a fraction.
                                isTaxRateHasPercent = colInfo.ContentValue != null && colInfo.ContentValue.Contains(matchPer);//专门判断计算税率的时候使用
                                break;
                            case "noTaxSinglePrice":
                                noTaxSinglePriceColIndex = j;
                                isNumberColumn = true;
                                break;
                            case "noTaxPrice":
                                noTaxPriceColIndex = j;
                                isNumberColumn = true;
                                break;
                            case "proEstimate":
                                proEstimateColIndex = j;
                                break;
                            case "quotePriceMethod":
                                quotePriceMethodIndex = j;
                                break;
                        }
                        //需要累加到单价的列
                        if (colInfo.IsAddToSinglePrice)
                        {
                            addToSinglePriceListCount.Add(j);
                        }
                        // With no "number" column found yet and the compatibility setting on, the
                        // first column matching a configured fallback type becomes the quantity
                        // column; a later "number" column still overrides it.
                        if (numberColIndex == -1 && BaseHelper.BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsCompatibleNumberCol())
                        {
                            //判断应该优先兼容的模式
                            numberColIndex = FindNumberColIndex(row.SourceGridColumns);
                        }
                        // A column flagged IsNeedFill joins editColList once; a column not
                        // flagged, or already listed, goes to notEditColList, so with two title
                        // rows a column can end up in both lists.
                        if (Convert.ToBoolean(colInfo.IsNeedFill) && !editColList.Contains(j))
                        {
                            editColList.Add(j);
                        }
                        else
                        {
                            notEditColList.Add(j);
                        }

                        if (colInfo.IsMustFillCell)
                            mulIsMustColList.Add(j);

                        // A missing IsVisible counts as visible. Visible columns are added once,
                        // hidden ones once per title row.
                        if (string.IsNullOrEmpty(colInfo.IsVisible))
                        {
                            if (!visibleColList.Contains(j)) visibleColList.Add(j);

                        }
                        else if (Convert.ToBoolean(colInfo.IsVisible.ToLower()))
                        {
                            if (!visibleColList.Contains(j)) visibleColList.Add(j);
                        }
                        else
                        {
                            notVisibleColList.Add(j);
                        }
                        // Type "number" or any amount role marks the column numeric.
                        if ((colInfo.Type != null && colInfo.Type.ToLower().Equals("number"))
                            || isNumberColumn)
                        {
                            numberColList.Add(j);
                        }
                    }
                }

            }
            //计算报价的小数点位数：
            //取决于保存字段是否是万元 
            GetPriceFormat(out priceStrFormat, out isWanYuan);
        }

        /// <summary>
        /// 基于序号的计算模式
        /// 表格的计算类型为"01"时按序号父行计算
        /// </summary>
        /// <param name="mulTableInfo"></param>
        /// <returns></returns>
        public Common.BidPriceHelper.MultCalcTotalPriceMethod GetMultCalcTotalPriceMethod(SourceGridTable mulTableInfo)
        {
            // Only the table code "01" selects father-only totals; null, empty or any other code
            // gives DEFALULT.
            Common.BidPriceHelper.MultCalcTotalPriceMethod result = Common.BidPriceHelper.MultCalcTotalPriceMethod.DEFALULT;
            if (mulTableInfo != null && !(string.IsNullOrEmpty(mulTableInfo.MultiHasCalcType))
            && "01".Equals(mulTableInfo.MultiHasCalcType))
            {
                result = Common.BidPriceHelper.MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather;
            }
            return result;
        }

        /// <summary>
        /// 根据配置的优先列类型查找兼容的数量列
        /// </summary>
        /// <param name="sourceGridCloumns"></param>
        /// <returns></returns>
        public int FindNumberColIndex(List<SourceGridCloumn> sourceGridCloumns)
        {
            // Tries the configured column types in configuration order and returns the first
            // column matching one, or -1 when none match.
            int firstColIndex = -1;
            List<string> priorityColTypeList = BaseHelper.BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetCompatibleNumberColStr();
            foreach (string colType in priorityColTypeList)
            {
                firstColIndex = sourceGridCloumns.FindIndex(o => o.ColType == colType);
                if (firstColIndex != -1) break;

            }
            return firstColIndex;
        }

        /// <summary>
        /// 获取报价值
        /// </summary>
        /// <param name="c2"></param>
        /// <param name="pItem"></param>
        private void GetPriceValue(Cell c2, PriceItem pItem)
        {
            // Cell text "小写：100.00元\r\n大写：…" gives Value "100.00元", the text between the
            // three-character prefix and 大写：; other text is used whole. ContentValue always keeps
            // the full trimmed text.
            string showValue = c2.Value.ToString().Trim();
            string contentValue = c2.Value.ToString().Trim();
            if (showValue.StartsWith("小写：") && showValue.Contains("大写："))
            {
                int indexOf = showValue.IndexOf("大写：");
                showValue = showValue.Substring(3, indexOf - 3).Trim();
                pItem.Value = showValue;
            }
            else
            {
                pItem.Value = showValue;
            }
            pItem.ContentValue = contentValue;//内容值
        }

        /// <summary>
        /// 设置币种、单位并转换报价值
        /// </summary>
        /// <param name="pItem"></param>
        private void GetUnitAndResetPrice(PriceItem pItem)
        {
            // Fills the currency from the unit text: a bracketed name is looked up in the
            // configured currency list, a % unit clears the currency fields, and anything else is
            // taken as 人民币 with code CNY.
            string unitStr = this.unitStr;
            if (unitStr.Contains("(") || unitStr.Contains("（"))
            {
                unitStr = unitStr.Replace("（", "(").Replace("）", ")");
                // The name is the text between the brackets, as in "元(人民币)", which yields "人民币".
                // Full-width brackets are turned into ASCII ones first.
                pItem.CurrencyName = unitStr.Substring(unitStr.IndexOf("(") + 1, unitStr.IndexOf(")") - unitStr.IndexOf("(") - 1);
                var prop = GetMoneyProp(pItem);
                pItem.CurrencyCode = prop == null ? string.Empty : prop.CurrencyCode;
                // The unitStr field keeps its bracket for later calls; only this copy is cut.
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
            string value = "";
            // Value is then reduced to digits and dots, "100.00元" becoming "100.00"; for 万元 it is
            // multiplied by 10000, so "12.5" becomes "125000", and text that does not parse
            // becomes 0.
            if (!string.IsNullOrEmpty((string)pItem.Value))
            {
                value = System.Text.RegularExpressions.Regex.Replace(pItem.Value.ToString(), @"[^\d.\d]", "");
            }
            if (!string.IsNullOrEmpty((string)pItem.Value))
            {
                //以万元为单位
                if (isWanYuan)
                {
                    double smallWriteValue;
                    double.TryParse(value, out smallWriteValue);
                    pItem.Value = (smallWriteValue * 10000).ToString();
                }
                else
                {
                    pItem.Value = value;
                }
            }

            // Unit gets the local copy, which lost its bracketed part, while the field keeps the
            // full text.
            pItem.Unit = unitStr;
        }

        #endregion
        #endregion
        #region xml转换成html
        /// <summary>
        /// 对xml进行读取再删除不需要显示的列
        /// </summary>
        /// <param name="xmlPath"></param>
        /// <returns></returns> 
        private string GetGridHtmlString(string xmlPath)
        {
            try
            {
                // Reads the saved item XML as a table, removes hidden cells by index from the last
                // towards the first so earlier indexes stay valid, and returns it serialized as
                // UTF-8 text. Any failure shows a message, is logged and gives an empty string.
                BidPriceLibrary.FileHelper.Table t = new BidPriceLibrary.FileHelper.Table();
                t = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<BidPriceLibrary.FileHelper.Table>(xmlPath, "table");
                if (t != null)
                {
                    if (notVisibleColList != null)
                    {
                        //倒序删除列，避免前面的列位置改变
                        foreach (BidPriceLibrary.FileHelper.TR tr in t.Tr)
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

                //将表格实体序列化成字符串输出 
                System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(t.GetType());
                System.IO.MemoryStream mem = new System.IO.MemoryStream();
                xs.Serialize(mem, t); ;
                string str = System.Text.Encoding.UTF8.GetString(mem.ToArray());
                mem.Close();
                return str;
            }
            catch (Exception ex)
            {
                FrmMessage.ShowModal("系统处理报价表数据时出错，请重新打开再试");
                LogHelper.WriteLog("生成pdf去除隐藏列时出错", ex);
            }
            return "";
        }
        #endregion

        #region 转大写
        /// <summary>
        /// 转换大写价格
        /// </summary>
        /// <param name="lowerPrice">投标价格字符串</param>
        /// <returns></returns>
        private string ConvertUpperPrice(string lowerPrice)
        {
            try
            {
                // Parses the amount as decimal and returns RMBConvert's upper-case text; text that
                // does not parse is logged and gives an empty string, so callers show an empty 大写
                // part.
                decimal price = Decimal.Parse(lowerPrice);
                Comm.Library.RMBConvert convert = new Comm.Library.RMBConvert();
                return convert.RMBMoney(price);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                return string.Empty;
            }
        }
        #endregion

        #region 粘贴
        /// <summary>
        /// 将剪贴板文本粘贴到表格
        /// </summary>
        /// <param name="excelStr"></param>
        /// <param name="g"></param>
        private void ConverFromExcelToGrid(string excelStr, SourceGrid.Grid g)
        {
            // Pastes tab-separated clipboard lines into the grid from the first selected cell of
            // gridMulPrice, or from row 1 when the header is selected. The flag holds back totals
            // until the end, where they are computed once.
            isImportExcel = true;
            //分行
            string[] rows = excelStr.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            if (rows.Length == 0) { isImportExcel = false; return; }
            // Empty lines are dropped while keeping their order: the list is built back to front
            // and then reversed.
            List<string> rowlst = new List<string>();
            for (int i = rows.Length - 1; i >= 0; i--)
            {
                if (!string.IsNullOrEmpty(rows[i]))
                {
                    rowlst.Add(rows[i]);
                }
            }
            rowlst.Reverse();
            if (rowlst.Count == 0) { isImportExcel = false; return; }

            RangeRegion selectRowIndex = this.gridMulPrice.Selection.GetSelectionRegion();
            //startrow 标识起始行,与startcolumn 是标记 位置跳转的起点
            int startRow = selectRowIndex.m_RangeCollection[0].Start.Row == 0 ? 1 : selectRowIndex.m_RangeCollection[0].Start.Row;
            int startColumn = selectRowIndex.m_RangeCollection[0].Start.Column;

            //判断是不是需要添加行（当需要添加的行数大于剩余行数）
            if ((g.RowsCount - startRow) < rowlst.Count)
            {
                // Missing rows are appended at the end, or, when new rows are forbidden, the extra
                // pasted lines are dropped instead: with 10 rows, a start at row 8 and 5 lines, 3
                // rows are missing.
                int noEnoughCount = rowlst.Count - (g.RowsCount - startRow);
                if (this.mulTableInfo.IsForbidAddNewRow)
                {
                    for (int i = 0; i < noEnoughCount; i++)
                    {
                        rowlst.RemoveAt(rowlst.Count - 1);
                    }
                    noEnoughCount = 0;
                }
                for (int i = 0; i < noEnoughCount; i++)
                {
                    InserRowMethod(this.gridMulPrice.Rows.Count, true);
                }
                ResetGridSize();
            }
            // The saved XML is read again for the header row's column Types; when it is empty
            // nothing is pasted and the flag is cleared.
            SourceGridTable tableInfo = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(mulPriceXmlPath, "table");
            if (tableInfo == null || tableInfo.SourceGridRows == null || tableInfo.SourceGridRows.Count == 0)
            {
                LogHelper.WriteLog("导入/粘贴数据时，分项报价表xml数据为空");
                isImportExcel = false;
                return;
            }
            int cellMaxLen = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
            for (int i = 0; i < rowlst.Count; i++)
            {
                // Each line is split on tabs. The cell count is capped by the columns right of the
                // start minus all hidden columns: 8 columns, a start at column 2 and 1 hidden
                // column allow at most 5.
                string[] cols = rowlst[i].Split('\t');
                //最大列数不超过可见列数
                int endCol = (g.ColumnsCount - startColumn - this.notVisibleColList.Count) < cols.Length ? (g.ColumnsCount - startColumn - this.notVisibleColList.Count) : cols.Length;
                for (int j = 0; j < endCol; j++)
                {
                    bool lastTrue = false;
                    //金额类型检查是否是为数值
                    cols[j] = cols[j].Trim('"');
                    //处理确定列位置
                    int CurrentRowIndex = visibleColList[visibleColList.FindIndex(c => c >= startColumn) + j];
                    // The pasted value is placed in the j-th visible column from the selected one,
                    // so hidden columns are skipped.
                    SourceGridRow row = tableInfo.SourceGridRows[0];
                    // Numeric columns need a positive number. A failing value shows its row and
                    // 1-based column and is skipped while the other cells still go in; empty cells
                    // pass.
                    string colType = row.SourceGridColumns[CurrentRowIndex].Type == null ? "string" : row.SourceGridColumns[CurrentRowIndex].Type;
                    if (colType == "number" || CurrentRowIndex == priceColIndex || CurrentRowIndex == numberColIndex
                       || CurrentRowIndex == singlePriceColIndex
                        || CurrentRowIndex == noTaxPriceColIndex || CurrentRowIndex == noTaxSinglePriceColIndex || CurrentRowIndex == taxRateColIndex)
                    {
                        var cell = cols[j];
                        if (!string.IsNullOrEmpty(cell))
                        {
                            double targetValue = 0;
                            if (!double.TryParse(cell, out targetValue) || targetValue <= 0)
                            {
                                FrmMessage.ShowModal(string.Format("第{0}行第{1} 列必须是正数！", (startRow + i), CurrentRowIndex + 1));
                                continue;
                            }
                        }
                    }
                    // Text over the configured length is reported and not written.
                    if (cols[j].Length > cellMaxLen)
                    {
                        FrmMessage.ShowModal(string.Format("第{0}行{1}列 数据超过最大长度限制{2}个字符", (startRow + i), (CurrentRowIndex + 1), cellMaxLen));
                    }
                    else
                    {
                        //既可以全部不可填充状态的单元格也可以填充【最开始建立表格的类型不同】
                        if (gridMulPrice.Rows[startRow + i].Tag != null && gridMulPrice.Rows[startRow + i].Tag is string)
                        {
                            // Rows whose Tag is the string "buildByOneselfRow" take any column.
                            // Every other row, including one with a SourceGridRow Tag or no Tag,
                            // writes only to editable columns, unless the config flag is "true"
                            // and no column is hidden.
                            string typeStr = gridMulPrice.Rows[startRow + i].Tag as string;
                            if (typeStr != "buildByOneselfRow")
                            {
                                lastTrue = true;
                            }
                        }
                        else
                        {
                            lastTrue = true;
                        }
                        if (lastTrue)
                        {
                            if (editColList.Contains(CurrentRowIndex) || isAbsolutelyCanEditMulPriceRowData == "true" && !(notVisibleColList.Count > 0))
                            {
                                g[startRow + i, CurrentRowIndex].Value = cols[j];
                            }
                        }
                        else
                        {
                            g[startRow + i, CurrentRowIndex].Value = cols[j];
                        }
                    }
                }
            }
            isImportExcel = false;
            ReCalcTotalPrice(gridMulPrice);
        }

        private bool CheckImportFile(NPOI.SS.UserModel.ISheet priceSheet)
        {
            // Finds the sheet's header row by matching its first cell to the grid header of the
            // first visible column, then requires the same cell count and the same header texts in
            // visible-column order. It sets startRowIndex to the row after the header, which
            // CheckImportFileRowData reads, so it must run first; no matching row gives false.
            bool result = true;
            bool compareTitle = false;
            int index = priceSheet.FirstRowNum;
            int visibleColListCount = 0;
            if (this.visibleColList != null)
            {
                visibleColListCount = this.visibleColList.Count;
            }
            //多表格标题的对比方式
            try
            {
                int colIndex = this.visibleColList[0];
                string titleNameStr = this.gridMulPrice[0, colIndex].Value.ToString();
                foreach (IRow row in priceSheet)
                {
                    //查找标题行进行匹配
                    if (row != null && (row.GetCell(0) != null && titleNameStr == row.GetCell(0).ToString().Trim()))
                    {
                        compareTitle = true;
                        startRowIndex = row.RowNum + 1;
                        if (visibleColListCount != row.Cells.Count)
                        {
                            return false;
                        }
                        for (int j = 0; j < this.visibleColList.Count; j++)
                        {
                            int colIndexnum = this.visibleColList[j];
                            if (row.GetCell(j) != null)
                            {
                                if (((object)this.gridMulPrice[0, colIndexnum].Value).ToString().Trim() != ((object)row.GetCell(j)).ToString().Trim())
                                {
                                    result = false;
                                    break;
                                }
                            }
                        }
                    }
                    index++;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.ToString());
                throw new Exception(ex.Message);
            }
            if (!compareTitle)
                return false;
            return result;
        }
        /// <summary>
        /// 校验系统生成的表头对应行是否导入文件中的相同
        /// 规则：校验只在列导入时系统中不可编辑列进行校验，可编辑的列不校验
        /// </summary>
        /// <param name="process"></param>
        /// <param name="priceSheet"></param>
        /// <param name="systemRowList"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        private bool CheckImportFileRowData(ProcessStatus process, ISheet priceSheet, List<int> systemRowList, out string message)
        {
            message = "";
            bool result = true;
            string msg = "";

            int index = priceSheet.FirstRowNum;
            try
            {
                // Compares sheet rows after the header with the listed grid rows in order. Only
                // read-only visible columns are compared, so editable cells may differ. A sheet
                // with fewer data rows than the list fails at once with a message.
                process.Message = string.Format("正在校验行数...");
                process.Percentage = 0;

                if (systemRowList.Count > priceSheet.LastRowNum + 1 - startRowIndex)
                {
                    BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() => FrmMessage.ShowModal("导入的数据行数少于招标规定的行数")), false);
                    return false;
                }

                for (int i = 0; i < systemRowList.Count; i++)
                {
                    process.Message = string.Format("正在校验数据,共{0}条数据,当前正在导入第{1}条,剩余{2}条", systemRowList.Count, i + 1, systemRowList.Count - i);
                    // Progress is the share of rows checked: with 4 rows it reports 25, 50, 75 and
                    // 100.
                    process.Percentage = ((i + 1) * 100) / (systemRowList.Count * 1.0);

                    bool compareTitle = false;
                    // Sheet row startRowIndex + i is compared with grid row systemRowList[i].
                    IRow row = priceSheet.GetRow(startRowIndex + i);
                    if (row == null)
                        continue;

                    int gridrowIndex = systemRowList[i];
                    for (int j = 0; j < visibleColList.Count; j++)
                    {
                        // A first visible cell merged across columns is not compared. A read-only
                        // cell with a value must equal the trimmed sheet text, a missing sheet
                        // cell counting as empty, or the check stops with a message.
                        int gridcolumnIndex = visibleColList[j];
                        //第一列是合并单元格时不比较
                        if (j == 0 && gridMulPrice[gridrowIndex, gridcolumnIndex] != null && gridMulPrice[gridrowIndex, gridcolumnIndex].Value != null
                            && gridMulPrice[gridrowIndex, gridcolumnIndex].Range.ColumnsCount > 1)
                        {

                        }
                        else if (!editColList.Contains(gridcolumnIndex))
                        {
                            if (gridMulPrice[gridrowIndex, gridcolumnIndex].Value != null && ((object)gridMulPrice[gridrowIndex, gridcolumnIndex].Value).ToString().Trim() != (row.GetCell(j) == null ? "" : row.GetCell(j).ToString().Trim()))
                            {
                                BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() => FrmMessage.ShowModal(string.Format("导入第{0}行第{1}列中的数据与招标文件规定不符", gridrowIndex, j + 1))), false);
                                return false;
                            }
                        }
                    }
                    if (!result)
                        break;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.ToString());
                throw new Exception(ex.Message);
            }
            return result;
        }
        /// <summary>
        /// 检查导入文件单元格最大长度
        /// </summary>
        /// <param name="priceSheet"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        private bool CheckImportEditorLength(ISheet priceSheet, out string message)
        {
            // Checks every cell below the sheet's first row against the configured maximum and
            // reports the first one over it; the row in the message is the sheet's 0-based index
            // and the column is 1-based.
            message = "";
            int cellMaxLen = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
            int startRow = priceSheet.FirstRowNum + 1;
            int rowCount = priceSheet.LastRowNum;
            for (int i = startRow; i <= rowCount; i++)
            {
                IRow row = priceSheet.GetRow(i);
                if (row == null) continue;
                for (int j = 0; j < row.LastCellNum; j++)
                {
                    NPOI.SS.UserModel.ICell cell = row.GetCell(j);
                    if (cell != null && cell.ToString().Length > cellMaxLen)
                    {
                        message = string.Format("导入数据的 第{0}行{1}列 数据超过最大长度限制{2}个字符", i, j + 1, cellMaxLen);
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// 右键粘贴时检查长度，数字列只能粘贴数字
        /// </summary>
        /// <param name="grid"></param>
        /// <returns></returns>
        private void CheckCopyLength(SourceGrid.Grid grid)
        {
            // Context-menu paste into one cell: the whole clipboard text replaces the first
            // selected cell, row 1 when the header is selected. The length rule matches
            // Control_KeyDown, counting the editor's current text and selection; an over-long
            // paste restores the old text.
            RangeRegion selectRowIndex = grid.Selection.GetSelectionRegion();
            if (selectRowIndex != null)
            {
                int startRow = selectRowIndex.m_RangeCollection[0].Start.Row == 0 ? 1 : selectRowIndex.m_RangeCollection[0].Start.Row;
                int columnIndex = selectRowIndex.m_RangeCollection[0].Start.Column;
                string excelStr = Clipboard.GetText();
                if (!string.IsNullOrEmpty(excelStr))
                {
                    if (grid[startRow, columnIndex] != null)
                    {
                        int cellMaxLen = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                        //控件右键粘贴
                        var txtBoxCell = (TextBox)grid[startRow, columnIndex].Editor;
                        int selectLen = txtBoxCell.Control.SelectionLength;
                        string txt0 = txtBoxCell.Control.Text;

                        int txtLen = txt0.Length;  // 原有的文本长度
                        if ((excelStr.Length + txtLen - selectLen) > cellMaxLen)
                        {
                            grid[startRow, columnIndex].Value = txt0;
                            FrmMessage.ShowModal(string.Format("您录入的长度已超过最大长度，最大长度为{0}", cellMaxLen));
                            return;
                        }
                        #region 金额列只能粘贴数字
                        // In the item grid, number columns accept only text that parses as a
                        // number.
                        if (grid.Name == gridMulPrice.Name)
                        {
                            if (IsNumberColumn(columnIndex))
                            {
                                double numTmp;
                                if (!double.TryParse(excelStr, out numTmp))
                                {
                                    FrmMessage.ShowModal(string.Format("只能粘贴数字"));
                                    return;
                                }
                            }
                        }
                        #endregion

                        // Focus moves to the title label before the value is set, taking it out of
                        // the cell's editor.
                        lblName.Focus();
                        grid[startRow, columnIndex].Value = excelStr;
                    }
                }
            }
        }

        /// <summary>
        ///  获取 单位属性
        /// </summary>
        /// <returns></returns>
        private MoneyProptyList GetMoneyProp(PriceItem pItem)
        {
            // Uses the first value of the gxebdprice_bidCurrency app setting, or a single CNY
            // entry when it is absent, and returns the entry whose name equals the item's currency
            // name, or null.
            string pricePath;
            string[] values = ConfigurationManager.AppSettings.GetValues("gxebdprice_bidCurrency");
            if (values != null && values.Length != 0)
            {
                pricePath = values[0];
            }
            else
            {
                pricePath = "CNY|人民币|元";
            }
            List<MoneyProptyList> moneyProptyLists = GetMoneyProps(pricePath);
            var prop = moneyProptyLists.Find(c => c.CurrencyName.Equals(pItem.CurrencyName.Value));
            return prop;
        }
        private List<MoneyProptyList> GetMoneyProps(string moneyAppConfig)
        {
            // Parses comma-separated entries of the form code|name|unit: "CNY|人民币|元" gives one
            // entry. An entry with fewer than three parts throws; the error is logged and the
            // entries parsed before it are returned.
            List<MoneyProptyList> lists = new List<MoneyProptyList>();
            //"CNY|人民币|元"
            try
            {
                string[] cnys = moneyAppConfig.Split(',');
                for (int i = 0; i < cnys.Length; i++)
                {
                    string[] moneys = cnys[i].Split('|');
                    lists.Add(new MoneyProptyList() { CurrencyCode = moneys[0], CurrencyName = moneys[1], Unit = moneys[2] });
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常：", ex);
            }
            return lists;
        }
        #endregion

        #region 表格控制器
        public bool CanReceiveFocus(CellContext sender, EventArgs e)
        {
            return true;
        }

        public void OnClick(CellContext sender, EventArgs e)
        {
            // A click hides any overflow tooltip.
            OnMouseLeave(sender, e);
        }

        public void OnDoubleClick(CellContext sender, EventArgs e)
        {
        }

        public void OnDragDrop(CellContext sender, System.Windows.Forms.DragEventArgs e)
        {

        }

        public void OnDragEnter(CellContext sender, System.Windows.Forms.DragEventArgs e)
        {

        }

        public void OnDragLeave(CellContext sender, EventArgs e)
        {
        }

        public void OnDragOver(CellContext sender, System.Windows.Forms.DragEventArgs e)
        {

        }

        public void OnEditEnded(CellContext sender, EventArgs e)
        {

        }

        public void OnEditStarted(CellContext sender, EventArgs e)
        {

        }

        public void OnEditStarting(CellContext sender, CancelEventArgs e)
        {

        }

        public void OnFocusEntered(CellContext sender, EventArgs e)
        {

        }

        public void OnFocusEntering(CellContext sender, CancelEventArgs e)
        {

        }

        public void OnFocusLeaving(CellContext sender, CancelEventArgs e)
        {

        }

        public void OnFocusLeft(CellContext sender, EventArgs e)
        {

        }

        public void OnGiveFeedback(CellContext sender, System.Windows.Forms.GiveFeedbackEventArgs e)
        {

        }

        public void OnKeyDown(CellContext sender, System.Windows.Forms.KeyEventArgs e)
        {
            // In gridTotal, Ctrl+V is refused in the name column and on the bid-price row.
            // Elsewhere the whole clipboard text replaces the cell value when it fits the
            // configured length; the cell's current text is not counted here.
            SourceGrid.Grid grid = sender.Grid as SourceGrid.Grid;
            if (grid.Name == "gridTotal")
            {
                //Ctrl+V粘贴
                if (e.Control && e.KeyCode == Keys.V && gridTotal.Focused)
                {
                    if (sender.Position.Column == 0 || sender.Position.Row == bidPriceRowIndex)
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        string text = Clipboard.GetText();
                        if (!string.IsNullOrEmpty(text))
                        {
                            int cellMaxLen = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                            string txt0 = sender.Cell.ToString();
                            int txtLen = txt0.Length;  // 原有的文本长度
                            if (text.Length > cellMaxLen)
                            {
                                FrmMessage.ShowModal(string.Format("您录入的长度已超过最大长度，最大长度为{0}", cellMaxLen));
                                e.Handled = true;
                                return;
                            }
                            sender.Value = text;
                        }
                    }
                }
            }
            else if (grid.Name == "gridMulPrice")
            {
                //Ctrl+V粘贴
                if (e.Control && e.KeyCode == Keys.V && gridTotal.Focused)
                {
                    // Item-grid pastes use the same block parser as the toolbar and the form-level
                    // Ctrl+V.
                    string excelStr = Clipboard.GetText();
                    if (!string.IsNullOrEmpty(excelStr))
                    {
                        ConverFromExcelToGrid(excelStr, gridMulPrice);
                    }
                }
            }
        }

        public void OnKeyPress(CellContext sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\x8')
            {
            }
            else
            {
                if (!IsNumberColumn(sender.Position.Column))
                {
                    return;
                }
                //允许输入-（负数）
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
        }

        public void OnKeyUp(CellContext sender, System.Windows.Forms.KeyEventArgs e)
        {

        }

        public void OnMouseDown(CellContext sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        public void OnMouseEnter(CellContext sender, EventArgs e)
        {
            // Shows the full text as a tooltip when it needs more than two lines: the measured
            // width is compared with twice the column width less 4, so a 100-pixel column needs
            // text wider than 192.
            if (sender.Value != null && !string.IsNullOrEmpty(sender.Value.ToString()))
            {
                SourceGrid.Grid g = sender.Grid as SourceGrid.Grid;
                SourceGrid.Cells.Cell c = sender.Cell as SourceGrid.Cells.Cell;
                //ColumnWidth
                int wColumn = g[sender.CellRange.Start.Row, sender.CellRange.Start.Column].Column.Width;
                Size s = sender.Measure(new Size());
                //单元格 width
                if ((wColumn - 4) * 2 < s.Width)
                {
                    if (toolTip1.ToolTipTitle != sender.Value.ToString())
                    {
                        toolTip1.SetToolTip(sender.Grid, sender.Value.ToString());
                    }
                }
                else
                {
                    toolTip1.SetToolTip(sender.Grid, "");
                    toolTip1.Hide(sender.Grid);
                }
            }
            else
            {
                toolTip1.SetToolTip(sender.Grid, "");
                toolTip1.Hide(sender.Grid);
            }
        }

        public void OnMouseLeave(CellContext sender, EventArgs e)
        {
            toolTip1.SetToolTip(sender.Grid, "");
            toolTip1.Hide(sender.Grid);
        }

        public void OnMouseMove(CellContext sender, System.Windows.Forms.MouseEventArgs e)
        {

        }

        public void OnMouseUp(CellContext sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        public void OnValueChanged(CellContext sender, EventArgs e)
        {
            // Any change outside InitForm marks the grid changed, which the export uses to decide
            // whether to rebuild files. Only item-grid changes recalculate: first the edited row,
            // by the group-buy template rules or the row's quote method, then totals and
            // subtotals. The changed column is CellRange.End.Column, the rightmost column of a
            // merged cell.
            if (!isLoading)
            {
                Consts.mulPriceGridChanged = true;
                //只有多表格才需要动态计算，总报价通过多表格计算，总报价表只涉及基础信息的修改
                SourceGrid.Grid grid = sender.Grid as SourceGrid.Grid;

                #region 判断是多表格还是总表格过滤单元格改变
                // isCalc is cleared in finally, so an exception in a calculation does not leave
                // recalculation switched off.
                if (grid.Name == gridMulPrice.Name && !isCalc)
                {
                    isCalc = true;
                    try
                    {
                        //计算合价
                        if (Consts.bidPriceTableItemInfo.IsGroupBuyTemplate)
                        {
                            ReCalcGroupBuyTemplateRowPrice(grid, sender.Position.Row, sender.CellRange.End.Column);
                        }
                        else
                        {
                            ReCalcRowPrice(grid, sender.Position.Row, sender.CellRange.End.Column);
                        }
                        //总报价行
                        ReCalcTotalPrice(grid);
                        ReCalcSubTotalPrice(grid, sender.Position.Row, sender.CellRange.End.Column);
                    }
                    finally
                    {
                        isCalc = false;
                    }
                }
                #endregion
            }
        }

        public void OnValueChanging(CellContext sender, ValueChangeEventArgs e)
        {
        }
        #endregion

        #region 加载窗体数据
        /// <summary>
        /// 初始化中事务加载步骤
        /// </summary>
        public void LoadData()
        {
            // Runs once per form; later calls return at once. A missing item or total XML shows
            // the file-loss message with its code and ends the process. It must run before
            // InitForm, which reads mulPriceFileItem and the column indexes FileAnalyze sets.
            if (isLoaded)
            {
                return;
            }
            isLoaded = !isLoaded;

            mulPriceFileItemPath = Consts.BidEditPath + @"\" + Consts.bidPriceTableItemInfo.MulPriceItemXmlFileName;
            mulPriceXmlPath = Consts.BidEditPath + @"\" + Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName;
            totalPriceXml = Consts.BidEditPath + @"\" + Consts.bidPriceTableItemInfo.MulTotalPriceGridXMLFileName;
            if (!File.Exists(mulPriceXmlPath))//当缺损文件【BPM001】的时候使用
            {
                FrmErrorMessage.ShowFileLoseErrorModal("BPM001");
                LogHelper.WriteLog("缺失报价清单文件！");
                Environment.Exit(0);
            }
            if (!File.Exists(totalPriceXml))//当缺损文件【BPM002】的时候使用
            {
                FrmErrorMessage.ShowFileLoseErrorModal("BPM002");
                LogHelper.WriteLog("缺失报价文件！");
                Environment.Exit(0);
            }
            // The item table is read here and read again inside FileAnalyze.
            mulPriceFileItem = XmlSerializerHelper.DeserializerFromFile<PriceModels.MulPriceFileItem>(mulPriceFileItemPath);
            mulTableInfo = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(mulPriceXmlPath, "table");
            isAbsolutelyCanEditMulPriceRowData = ConfigurationManager.AppSettings.Get("isAbsolutelyCanEditMulPriceRowData");
            FileAnalyze();
            Consts.mulPriceGridChanged = false;
        }

        /// <summary>
        /// 数据加载器
        /// </summary>
        public void InitForm()
        {
            // isLoading keeps OnValueChanged quiet while the grids are built and is cleared even
            // when building fails, since the catch only logs.
            isLoading = true;
            try
            {
                //基本信息赋值
                lblName.Text = mulPriceFileItem.Name;
                lblTitle.Text = mulPriceFileItem.Title;
                // A unit text that already contains 单位 is shown as is; otherwise the label is
                // built as 单位：unit(currency), for example 单位：元(人民币).
                if (mulPriceFileItem.Unit.Value.Contains("单位"))
                {
                    lblUnit.Text = mulPriceFileItem.Unit;
                }
                else
                {
                    lblUnit.Text = "单位：" + mulPriceFileItem.Unit + "(" + mulPriceFileItem.CurrencyName + ")";
                }

                rtxtMemo.Text = mulPriceFileItem.Instruction.Value;
                txtCompanyName.Location = new Point(lblTitle.Right, txtCompanyName.Top);
                txtCompanyName.Text = mulPriceFileItem.TitleValue;
                //显示基础报价表
                BidPriceLibrary.BusinessLogic.SourceGridBuilder.SourceGridDirector.Construct<BidPriceLibrary.BusinessLogics.SourceGridBuilder.BuilderBidding, BidPriceLibrary.FileHelper.ConductBidding>(this.gridMulPrice, mulPriceXmlPath, SourceGridEnum.MultiPrice, SetMultiCell, null, SetMultiGrid);
                //绑定报价方式
                BindingQuotePriceMethod(gridMulPrice);
                // Empty rows are trimmed right after the grid is built, which also saves the XML
                // when the whole table is empty.
                DeleteEmptyRow(gridMulPrice);
                if (!File.Exists(totalPriceXml))
                {
                    panel1.Visible = false;
                }
                else
                {
                    //显示总报价表
                    BidPriceLibrary.BusinessLogic.SourceGridBuilder.SourceGridDirector.Construct<BidPriceLibrary.BusinessLogics.SourceGridBuilder.BuilderBidding, BidPriceLibrary.FileHelper.ConductBidding>(this.gridTotal, totalPriceXml, SourceGridEnum.TotalPrice, SetTotalCell, SetTotalRow, SetTotalGrid);
                    // The total is computed only once both grids exist, because it writes into
                    // gridTotal.
                    ReCalcTotalPrice(gridMulPrice);
                }

                ResetGridSize();
                ReSetTotalPriceSize(totalPriceXml);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(string.Format("界面数据赋值异常：{0}", e));
            }
            isLoading = false;
        }

        /// <summary>
        /// 保存前是否已经处理了规则等信息
        /// </summary>
        /// <returns></returns>
        public bool BeforeSaveIsFillData()
        {
            // In father-only mode it reads each index cell as a Cell and returns false only when
            // that read throws; no values are checked.
            bool result = true;
            try
            {
                if ((multiHasCalcType == Common.BidPriceHelper.MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather)
                            && indexColIndex > -1)
                {
                    for (int i = 0; i < gridMulPrice.RowsCount; i++)
                    {
                        Cell c1 = (Cell)gridMulPrice[i, indexColIndex];
                    }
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
        /// 绑定报价方式列的数据绑定
        /// 按比例就绑定按比例的code，否则绑定正常报价code
        /// </summary>
        public void BindingQuotePriceMethod(SourceGrid.Grid grid)
        {
            try
            {
                // For each data row, stores the method's enum name, RATE or DEFALULT, in the first
                // cell's Tag. RATE needs the row's quote-method code "02" and a table with
                // single-price and total columns but no quantity column. Each row has its own try,
                // so one bad row does not stop the rest.
                if (grid != null && grid.Rows != null && grid.Rows.Count > 0)
                {
                    //行
                    for (int i = 1; i < grid.Rows.Count; i++)
                    {
                        try
                        {
                            //报价方式的code绑定
                            Common.BidPriceHelper.QuotePriceMethod quotePriceMethod = Common.BidPriceHelper.QuotePriceMethod.DEFALULT;
                            if (quotePriceMethodIndex != -1 && this.numberColIndex == -1 && this.singlePriceColIndex != -1 && this.priceColIndex != -1)
                            {
                                if (grid[i, quotePriceMethodIndex] != null && grid[i, quotePriceMethodIndex].Tag != null)
                                {
                                    SourceGridCloumn column = grid[i, quotePriceMethodIndex].Tag as SourceGridCloumn;
                                    if (column != null)
                                    {
                                        if (!string.IsNullOrEmpty(column.QuotePriceMethodCode) && "02".Equals(column.QuotePriceMethodCode))
                                        {
                                            quotePriceMethod = Common.BidPriceHelper.QuotePriceMethod.RATE;
                                        }
                                    }

                                }
                            }
                            //在每行第一个单元格绑定数据
                            SourceGridCloumn sourceGridInfo = (SourceGridCloumn)(((Cell)grid[i, 0]).Tag);
                            sourceGridInfo.QuotePriceMethodCode = quotePriceMethod.ToString();
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog(ex.Message, ex);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <returns></returns>
        public bool SaveData()
        {
            // Refuses to save while the total shows the range message. Otherwise the steps run in
            // order: trim empty rows, save the item XML, save the total XML, build BidPrice.xml,
            // close an open PDF, show the PDF dialog. Only OK clears the changed flag and marks
            // the document changed; an exception shows its message and gives false.
            bool flag = false;
            try
            {
                //判断总报价项是否已超过最大值
                if (gridTotal[totalRowIndex, 1] != null && gridTotal[totalRowIndex, 1].Value != null && gridTotal[totalRowIndex, 1].Value.Equals("总报价超出最大范围(范围:0 - 10000亿 之间)"))
                {
                    BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() => FrmMessage.ShowModal("总报价超出最大范围(范围:0 - 10000亿 之间)")), false);
                    return false;
                }
                DeleteEmptyRow(gridMulPrice);
                SaveGridXml();
                ExportTotalXml();
                TotalGridXmlToPriceXml();
                if (Consts.PdfEditorSign != null)
                    Consts.PdfEditorSign.ClosePDFFile();
                // Column 1 of the total table is passed as its only right-aligned column.
                var form = new FrmCreatePricePdf(rightColumnIndexList, centerColumnIndexList, new List<int>() { 1 });//only total value column alignment right.
                if (form.ShowDialog() == DialogResult.OK)
                {
                    Common.Consts.mulPriceGridChanged = false;
                    Common.Consts.bidPriceFileItem.IsHaveWaterMark = "false";
                    Common.Consts.bidPriceFileItem.IsHaveSignature = "false";
                    Common.Consts.isChangedDoc = true;
                    flag = true;
                }
                else { flag = false; }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                FrmMessage.ShowModal(ex.Message);
            }
            return flag;
        }
        #endregion

        public bool IsImportingOrExporting { get; set; }
        public Control ReminderForm { get { return this; } }
        #region 由GridXML文件生成PriceTableXML(签章时生成临时报价表，增加总价校验使用)
        /// <summary>
        /// Writes BidPriceTemp.xml from gridTotal. The cell whose RowType is "totalPrice" becomes
        /// the main item, parsed like GetPriceValue and scaled from 万元 like GetUnitAndResetPrice
        /// but without currency fields; other rows keep their raw text. Failures are only logged.
        /// </summary>
        public void CreateTempTotalGridXmlToPriceXml()
        {
            try
            {
                BidPriceInfoList priceInfos = new BidPriceInfoList();
                BidPriceInfo priceInfo = new BidPriceInfo();
                priceInfos.BidPriceItems.Add(priceInfo);
                priceInfo.PriceItem = null;
                priceInfo.PriceDetailFileName = Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName;//"MulPrice.xml";
                for (int i = 0; i < gridTotal.RowsCount; i++)
                {
                    Cell nameCell = (Cell)gridTotal[i, 0];
                    if (nameCell.RowType == "totalPrice")
                    {
                        PriceItem priceItem = new PriceItem();
                        if (nameCell.Value != null)
                        {
                            priceItem.Name = nameCell.Value.ToString();
                        }
                        Cell valueCell = (Cell)gridTotal[i, 1];
                        if (valueCell.Value != null)
                        {
                            string showValue = valueCell.Value.ToString().Trim();
                            string contentValue = valueCell.Value.ToString().Trim();
                            if (showValue.StartsWith("小写：") && showValue.Contains("大写："))
                            {
                                int indexOf = showValue.IndexOf("大写：");
                                showValue = showValue.Substring(3, indexOf - 3).Trim();
                                priceItem.Value = showValue;
                            }
                            else
                            {
                                priceItem.Value = showValue;
                            }
                            priceItem.ContentValue = contentValue;//内容值
                        }
                        string value = "";
                        if (!String.IsNullOrEmpty((string)priceItem.Value))
                        {
                            value = System.Text.RegularExpressions.Regex.Replace(priceItem.Value.ToString(), @"[^\d.\d]", "");
                        }
                        priceItem.Unit = unitStr;
                        if (!String.IsNullOrEmpty((string)priceItem.Value))
                        {
                            //以万元为单位
                            if (isWanYuan)
                            {
                                double smallWriteValue;
                                double.TryParse(value, out smallWriteValue);
                                priceItem.Value = (smallWriteValue * 10000).ToString();
                            }
                            else
                            {
                                priceItem.Value = value;
                            }
                        }
                        priceInfo.PriceItem = priceItem;//总报价项
                    }
                    else
                    {
                        PriceItem priceItem = new PriceItem();
                        Cell nameCellTemp = (Cell)gridTotal[i, 0];
                        if (nameCellTemp.Value != null)
                        {
                            priceItem.Name = nameCellTemp.Value.ToString();
                        }
                        Cell valueCell = (Cell)gridTotal[i, 1];
                        if (valueCell.Value != null)
                        {
                            priceItem.Value = valueCell.Value.ToString();
                            priceItem.ContentValue = valueCell.Value.ToString();//内容值
                        }
                        priceInfo.PriceItems.Add(priceItem);
                    }
                }
                //注意此path要跟多表格导出序列化的xml地址path一致
                string priceFilePath = Consts.BidEditPath + @"\BidPriceTemp.xml";
                XmlSerializerHelper.SerializerToFile(priceInfos, "bidPriceList", priceFilePath);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        #endregion 由GridXML文件生成PriceTableXML

        /// <summary>
        /// 使表格失去焦点
        /// </summary>
        public void LostFocus()
        {
            // Moves focus to the export label through ControlInvoke, taking it off the item grid.
            BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() => lblExportModel.Focus()), false);
            bool tmp = false;
            BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() => { tmp = gridMulPrice.Focused; }), false);
        }

        #region 必填检查规则
        /// <summary>
        /// 获取总报价表是否必填列
        /// </summary>
        private void GetTotalIsMust()
        {
            try
            {
                // Adds each total-table row whose value column (1) is must-fill;
                // totalIsMustRowList must already exist, which FileAnalyze ensures.
                BidPriceLibrary.Model.SourceGridTable tableInfo = XmlSerializerHelper.DeserializerFromFile<BidPriceLibrary.Model.SourceGridTable>(totalPriceXml, "table");
                if (tableInfo == null || tableInfo.SourceGridRows == null || tableInfo.SourceGridRows.Count == 0)
                {
                    LogHelper.WriteLog("总报价表xml数据为空");
                }
                for (int i = 0; i < tableInfo.SourceGridRows.Count; i++)
                {
                    BidPriceLibrary.Model.SourceGridRow row = tableInfo.SourceGridRows[i];
                    if (row == null) { continue; };
                    if (row.SourceGridColumns[1].IsMustFillCell)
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
        /// 判断总报价表中是有存在必填未填
        /// </summary>
        public bool CheckTotalIsMust()
        {
            // The list is loaded on first use while empty, so a table with no must-fill rows
            // reloads the XML on each call. A null or empty value cell fails with a message naming
            // the row's first cell.
            if (totalIsMustRowList?.Count <= 0)
            {
                GetTotalIsMust();
            }
            foreach (int i in totalIsMustRowList)
            {
                if (gridTotal[i, 1] != null && ((gridTotal[i, 1].Value != null && String.IsNullOrEmpty(gridTotal[i, 1].Value.ToString())) || gridTotal[i, 1].Value == null))
                {
                    FrmMessage.ShowModal(string.Format("{0}为必填项，请填写后再试！", gridTotal[i, 0].Value));
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 判断分项报价表中是有存在必填未填【多表格】
        /// </summary>
        public bool CheckMulIsMust()
        {
            if (mulIsMustColList?.Count <= 0)
            {
                return true;
            }
            // Checks every data row in every must-fill column; the first null or empty cell fails
            // with its row and 1-based column.
            for (int j = 1; j < gridMulPrice.RowsCount; j++)
            {
                foreach (int i in mulIsMustColList)
                {
                    if (gridMulPrice[j, i] != null && ((gridMulPrice[j,i].Value != null && String.IsNullOrEmpty(gridMulPrice[j, i].Value.ToString())) || (gridMulPrice[j, i] != null && gridMulPrice[j, i].Value == null)))
                    {
                        FrmMessage.ShowModal(string.Format("第{0}行{1}列为必填项，请填写后再试！", j, i+1));
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 判断多表格序号列（前提当前是基于序号的父行计算的模式，并校验存在父、子节点）
        /// </summary>
        public bool CheckMulNumColIsValidate()
        {
            if ((multiHasCalcType == Common.BidPriceHelper.MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather)
            && indexColIndex > -1)
            {
                // Checks the index column row by row: the first must be 1, none may repeat, and
                // each must follow the previous one. Rows without data are allowed only as the
                // last row; a row with data needs an index.
                List<string> existKeys = new List<string>();
                string previousKey = "";
                for (int j = 1; j < gridMulPrice.RowsCount; j++)
                {
                    //判断该行是否有数据
                    if (RowIsHaveData(gridMulPrice, j))
                    {
                        //按照顺序进行判断
                        if (gridMulPrice[j, indexColIndex] != null && gridMulPrice[j, indexColIndex].Value != null
                            && !string.IsNullOrEmpty(gridMulPrice[j, indexColIndex].Value.ToString()))
                        {
                            string currentKey = gridMulPrice[j, indexColIndex].Value.ToString().Trim();
                            if (j == 1)
                            {
                                if (currentKey != "1")
                                {
                                    MessageBox.Show(string.Format("第{0}行序号应该是1，请确认", j), "提示");
                                    return false;
                                }
                            }
                            //判断当前序号是否已存在
                            if (existKeys.Contains(currentKey))
                            {
                                MessageBox.Show(string.Format("第{0}行的序号【{1}】重复存在，请确认", j, currentKey), "提示");
                                return false;
                            }
                            //进入连续序号的判断规则
                            if (!string.IsNullOrEmpty(previousKey))
                            {
                                // A deeper index must extend the previous one: after 1.2, 1.2.1
                                // passes and 2.1 fails.
                                string[] previousKeys = previousKey.Split('.');
                                string[] currentKeys = currentKey.Split('.');
                                if (currentKey.Contains(".") && currentKeys.Length > previousKeys.Length)
                                {
                                    string currentKeyPa = currentKey.Substring(0, currentKey.LastIndexOf('.'));
                                    if (!previousKey.StartsWith(currentKeyPa))
                                    {
                                        MessageBox.Show(string.Format("第{0}行的序号【{1}】不是前一行序号的子级（例：2.1与1；1.1.1与1，正确应为：1.1与1；1.1.1与1.1），请重新录入", j, currentKey), "提示");
                                        return false;
                                    }
                                }
                                //同级或上级序号：当前序号最后一段应比前一行对应段大1
                                //下级序号：当前序号应以.1结尾
                                if (currentKeys.Length <= previousKeys.Length)
                                {
                                    // Same or shallower level: the last segment must be one more
                                    // than the previous index's segment at that level. After 1.2,
                                    // 1.3 passes; after 1.1.3, 2 passes because 2 - 1 = 1; after
                                    // 1.1, 1.3 fails.
                                    int previousKeyLast = Convert.ToInt32(previousKeys[currentKeys.Length - 1]);
                                    int currentKeyLast = Convert.ToInt32(currentKeys[currentKeys.Length - 1]);
                                    if (currentKeyLast - previousKeyLast != 1)
                                    {
                                        MessageBox.Show(string.Format("第{0}行的序号【{1}】与前一行序号出现断层（例：1.3与1.1；3与1.1，正确应为：1.2与1.1；2与1.1），请重新录入", j, currentKey), "提示");
                                        return false;
                                    }
                                }
                                else
                                {
                                    // A deeper level must start at .1: after 1, 1.1 passes and 1.2
                                    // fails.
                                    if (!currentKey.EndsWith(".1"))
                                    {
                                        MessageBox.Show(string.Format("第{0}行的序号【{1}】与前一行序号出现断层（例：1.2与1，正确应为：1.1与1），请重新录入", j, currentKey));
                                        return false;
                                    }
                                }
                            }
                            previousKey = currentKey;
                            if (!existKeys.Contains(currentKey))
                            {
                                existKeys.Add(currentKey);
                            }
                        }
                        else
                        {
                            MessageBox.Show(string.Format("第{0}行的序号不能为空，请重新录入", j), "提示");
                            return false;
                        }
                    }
                    else if (j != gridMulPrice.RowsCount - 1)
                    {
                        MessageBox.Show(string.Format("第{0}行的序号不能为空，请重新录入", j), "提示");
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// 校验表格的某一行中是否有数据【序号校验】
        /// </summary>
        /// <param name="mulPriceGrid"></param>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        public bool RowIsHaveData(SourceGrid.Grid mulPriceGrid, int rowIndex)
        {
            // A row has data when any cell holds a non-empty value; an error while reading, such
            // as an index out of range, gives false.
            bool result = false;
            try
            {
                if (mulPriceGrid.Rows[rowIndex] == null)
                    return false;
                for (int i = 0; i < mulPriceGrid.ColumnsCount; i++)
                {
                    if (mulPriceGrid[rowIndex, i] != null && mulPriceGrid[rowIndex, i].Value != null
                        && !string.IsNullOrEmpty(mulPriceGrid[rowIndex, i].Value.ToString()))
                    {
                        result = true;
                        break;
                    }
                }
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 校验分项报价表和总报价表的必填项及序号
        /// </summary>
        /// <returns></returns>
        public bool CheckMulAndTotalIsMust()
        {
            // Runs the item must-fill check, the index check and the total must-fill check in that
            // order and stops at the first failure, so only one message is shown.
            if (!CheckMulIsMust() || !CheckMulNumColIsValidate() || !CheckTotalIsMust())
            {
                return false;
            }
            return true;
        }
        #endregion

        #region 填报说明提示对话框
        private void labImport_Click(object sender, EventArgs e)
        {
            //提示投标文件填表说明
            ImportTips();
        }
        private static void ImportTips()
        {
            try
            {
                // Opens the rate-specific instructions PDF from the template folder, or the
                // general one when it is missing, through the shell; with neither present nothing
                // happens.
                string templatePathForRate = Path.Combine(ApplicationConsts.GetBidMakerTemplatePath(), "报价填写说明Rate.pdf");
                if (!File.Exists(templatePathForRate)) templatePathForRate = Path.Combine(ApplicationConsts.GetBidMakerTemplatePath(), "报价填写说明.pdf");
                if (File.Exists(templatePathForRate))
                {
                    System.Diagnostics.Process.Start(templatePathForRate);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }
        #endregion

        #region 调整比例

        private void labUpf_Click(object sender, EventArgs e)
        {
            // Text that does not parse gives 0, which leaves prices unchanged apart from
            // reformatting; 下浮 passes the negated value.
            double val = 0;
            double.TryParse(txtRatio.Text, out val);
            RevisePrice(val);
        }

        private void labDownf_Click(object sender, EventArgs e)
        {
            double val = 0;
            double.TryParse(txtRatio.Text, out val);
            RevisePrice(-val);
        }

        private void txtRatio_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts digits, backspace and a dot; every other key is refused.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != (char)8 && e.KeyChar != (char)46)
            {
                e.Handled = true;
            }
            else if (e.KeyChar == (char)8)
            {
                base.OnKeyPress(e);
            }
            else
            {
                if (!Char.IsNumber(e.KeyChar) && e.KeyChar != (char)13 && e.KeyChar != (char)46)
                {
                    e.Handled = true;
                }
                if (e.KeyChar == (char)46)
                {
                    if (txtRatio.Text.Contains("."))
                    {
                        e.Handled = true;
                    }
                    // A dot typed at the start of an empty or fully selected box becomes "0." with
                    // the caret after it.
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
                    // For a digit the text is built as it would be after the key and must match
                    // the pattern: up to 12 integer digits with no leading zero, or a single
                    // digit, and at most two decimals. "12.34" passes; "12.345" and "012" fail. A
                    // lone "0" is cleared first so the digit replaces it.
                    string ratioStr = txtRatio.Text.Trim();
                    if (ratioStr.Equals("0")) { txtRatio.Text = string.Empty; e.Handled = false; return; }
                    if (!string.IsNullOrEmpty(txtRatio.SelectedText)) ratioStr = ratioStr.Remove(txtRatio.SelectionStart, txtRatio.SelectionLength);
                    ratioStr = ratioStr.Insert(txtRatio.SelectionStart, e.KeyChar.ToString());
                    e.Handled = !System.Text.RegularExpressions.Regex.IsMatch(ratioStr, @"^([1-9]\d{0,11}|\d)(\.\d{0,2})?$");
                }
            }
        }

        /// <summary>
        /// 调整报价
        /// </summary>
        /// <param name="ratio"></param>
        private void RevisePrice(double ratio)
        {
            // Multiplies one price column per row by (1 + ratio / 100): ratio 5 turns 200 into 210
            // and ratio -5 into 190. With a tax-rate column the tax-inclusive unit price changes,
            // or the total when there is no unit column; without one the preference is no-tax
            // unit, unit, no-tax total, then total.
            if (!IsLessThanZero(ratio)) return;
            if (this.taxRateColIndex != -1)//含税调价
            {
                for (int i = 1; i < gridMulPrice.Rows.Count; i++)
                {
                    if (singlePriceColIndex != -1)
                    {
                        double price = 0.0;
                        if (gridMulPrice[i, this.singlePriceColIndex].Value != null)
                        {
                            double.TryParse(gridMulPrice[i, this.singlePriceColIndex].Value.ToString(), out price);
                        }
                        else
                        {
                            price = 0.0;
                        }
                        double valPrice = price * (1 + ratio / 100.0);
                        // The new value is stored in priceStrFormat, two decimals for yuan and six
                        // for 万元.
                        gridMulPrice[i, this.singlePriceColIndex].Value = valPrice.ToString(priceStrFormat);
                    }
                    else if (this.priceColIndex != -1)
                    {
                        double price = 0.0;
                        if (gridMulPrice[i, this.priceColIndex].Value != null)
                        {
                            double.TryParse(gridMulPrice[i, this.priceColIndex].Value.ToString(), out price);
                        }
                        else
                        {
                            price = 0.0;
                        }
                        double valPrice = price * (1 + ratio / 100.0);
                        gridMulPrice[i, this.priceColIndex].Value = valPrice.ToString(priceStrFormat);
                    }
                }
            }
            else//不含税调价
            {
                for (int i = 1; i < gridMulPrice.Rows.Count; i++)
                {
                    if (noTaxSinglePriceColIndex != -1)
                    {
                        double price = 0.0;
                        if (gridMulPrice[i, this.noTaxSinglePriceColIndex].Value != null)
                        {
                            double.TryParse(gridMulPrice[i, this.noTaxSinglePriceColIndex].Value.ToString(), out price);
                        }
                        else
                        {
                            price = 0.0;
                        }
                        double valPrice = price * (1 + ratio / 100.0);
                        gridMulPrice[i, this.noTaxSinglePriceColIndex].Value = valPrice.ToString(priceStrFormat);
                    }
                    else if (this.singlePriceColIndex != -1)
                    {
                        double price = 0.0;
                        if (gridMulPrice[i, this.singlePriceColIndex].Value != null)
                        {
                            double.TryParse(gridMulPrice[i, this.singlePriceColIndex].Value.ToString(), out price);
                        }
                        else
                        {
                            price = 0.0;
                        }
                        double valPrice = price * (1 + ratio / 100.0);
                        gridMulPrice[i, this.singlePriceColIndex].Value = valPrice.ToString(priceStrFormat);
                    }
                    else if (this.noTaxPriceColIndex != -1)
                    {
                        double price = 0.0;
                        if (gridMulPrice[i, this.noTaxPriceColIndex].Value != null)
                        {
                            double.TryParse(gridMulPrice[i, this.noTaxPriceColIndex].Value.ToString(), out price);
                        }
                        else
                        {
                            price = 0.0;
                        }
                        double valPrice = price * (1 + ratio / 100.0);
                        gridMulPrice[i, this.noTaxPriceColIndex].Value = valPrice.ToString(priceStrFormat);
                    }
                    else if (this.priceColIndex != -1)
                    {
                        double price = 0.0;
                        if (gridMulPrice[i, this.priceColIndex].Value != null)
                        {
                            double.TryParse(gridMulPrice[i, this.priceColIndex].Value.ToString(), out price);
                        }
                        else
                        {
                            price = 0.0;
                        }
                        double valPrice = price * (1 + ratio / 100.0);
                        gridMulPrice[i, this.priceColIndex].Value = valPrice.ToString(priceStrFormat);
                    }
                }
            }
        }

        /// <summary>
        /// 调整报价值判断
        /// </summary>
        /// <param name="ratio"></param>
        /// <returns></returns>
        private bool IsLessThanZero(double ratio)
        {
            // Returns true when the adjusted total stays above 0, false with a message otherwise.
            // The total column summed without subtotal rows is scaled by (1 + ratio / 100): 1000
            // at -20 gives 800 and passes. Without a total column the base is 1, so only ratios of
            // -100 or below are refused.
            double priceValue = priceColIndex == -1 ? 1.0 : 0.0;
            for (int i = 1; priceColIndex != -1 && i < gridMulPrice.RowsCount; i++)
            {
                if (gridMulPrice[i, priceColIndex].Value != null)
                {
                    //分项报价表导入的小计行无需相加
                    if (calcRowsInfo.ContainsKey(i))
                    {
                        continue;
                    }
                    double temp;
                    double.TryParse(gridMulPrice[i, this.priceColIndex].Value.ToString(), out temp);
                    priceValue = priceValue + temp;
                }
            }
            priceValue *= (1 + ratio / 100.0);
            if (priceValue < 0)
            {
                FrmMessage.ShowModal("调整后报价小于0，请您重新调整浮动比例");
                return false;
            }
            if (priceValue == 0)
            {
                FrmMessage.ShowModal("调整后报价等于0，请您重新调整浮动比例");
                return false;
            }
            return true;
        }

        #endregion
        #region 按比例调价以及最高限价
        /// <summary>
        /// 控制按比例调价面板是否显示
        /// </summary>
        public void SetRevisePriceVisible(bool isShow)
        {
            // The designer starts the ratio panel hidden; callers show it when ratio adjustment is
            // allowed.
            panelRevisePrice.Visible = isShow;

        }

        /// <summary>
        /// 判断总报价是否超过最高限价
        /// </summary>
        /// <param name="bidPrice">最高限价</param>
        /// <returns></returns>
        public bool IsExceedBidPrice(double bidPrice)
        {
            // Returns true when the total shows the range message, or when the item grid's total
            // column, summed without subtotal rows, exceeds the limit: 1200 against 1000 is over,
            // 1000 against 1000 is not. An empty total cell gives false.
            if (gridTotal[totalRowIndex, 1] != null && gridTotal[totalRowIndex, 1].Value != null && gridTotal[totalRowIndex, 1].Value.Equals("总报价超出最大范围(范围:0 - 10000亿 之间)"))
            {
                BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() => FrmMessage.ShowModal("总报价超出最大范围(范围:0 - 10000亿 之间)")), false);
                return true;
            }
            //计算总价值
            if (gridTotal[totalRowIndex, 1] != null && gridTotal[totalRowIndex, 1].Value != null && !gridTotal[totalRowIndex, 1].Value.Equals("总报价超出最大范围(范围:0 - 10000亿 之间)"))
            {
                double priceValue = 0.0;
                for (int i = 1; i < gridMulPrice.RowsCount; i++)
                {
                    if (gridMulPrice[i, priceColIndex].Value != null)
                    {
                        //分项报价表导入的小计行无需相加
                        if (calcRowsInfo.ContainsKey(i))
                        {
                            continue;
                        }
                        double temp;
                        double.TryParse(gridMulPrice[i, priceColIndex].Value.ToString(), out temp);
                        priceValue = priceValue + temp;
                    }
                }
                if (priceValue > bidPrice)
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        #endregion
    }
}
