/*
 * Loads a multi-item price table and its total-price table from XML, shows them in two SourceGrid
 * grids, keeps row prices, subtotals and the grand total recalculated as cells change, and writes
 * the result back as grid XML, total XML, a price summary XML and an HTML page for the PDF step.
 * LoadData must run before InitForm: it resolves the file paths, deserialises the models and lets
 * FileAnalyze find the index of each priced column, which the cell callbacks given to
 * SourceGridDirector.Construct then use. The form registers itself as a cell controller, so
 * OnValueChanged drives all recalculation; isLoading mutes it while the grids are built, and
 * isCalc mutes it while computed values are written.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SourceGrid.Cells.Editors;
using SourceGrid;
using System.IO;
using SourceGrid.Cells.Controllers;
using System.Text.RegularExpressions;
using System.Linq;
using Comm.Library.Log;
using WELRITEC.PriceModels.Model;
using System.ComponentModel;
using WELRITEC.BaseModel.BidFile;
using System.Configuration;
using NPOI.SS.UserModel;
using WELRITEC.FendaLio.Common;
using WELRITEC.BidPriceLibrary.Common;
using SourceGrid.Cells;
using WELRITEC.FormBase;
using WELRITEC.FormBase.Common;
using WELRITEC.FrmMessageBox;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.BidPriceLibrary.Enums;
using WELRITEC.PriceModels;
using WELRITEC.BidPriceLibrary.BusinessLogic.SourceGridBuilder;
using WELRITEC.BidPriceLibrary.BusinessLogics.SourceGridBuilder;
using System.Diagnostics;
using System.Drawing;
using Comm.Library.XML;
using Html2Pdf.HtmlToPdf;
using WELRITEC.BidPriceLibrary.FileHelper;
using WELRITEC.BidPriceLibrary;
using Comm.Library;
using System.Text;
using System.Xml.Serialization;
using WELRITEC.BaseLibrary;
using Comm.Controls.VCL;
using WELRITEC.BaseHelper;
using Comm.Library.AsposeHelper;
using WELRITEC.BaseLibrary.ApplicationSettings;
using Html2Pdf.Html2Trans;
using WELRITEC.BaseHelper.RequestHelper.BidFileItemAppendixService;
using WELRITEC.BidPriceLibrary.BidRecord;

namespace WELRITEC.FendaLio
{
    public partial class FrmMulPriceForRate : Form, IController
    {
        #region 参数
        /// <summary>
        /// Set on the first LoadData call; every later call returns at once, so file paths and
        /// parsed column state are built only once per form.
        /// </summary>
        private bool isLoaded = false;
        /// <summary>
        /// Item description deserialised in LoadData. Its Name, Title, Unit, Instruction and
        /// TitleValue fill the header labels in InitForm, and its Unit decides the number format in
        /// GetPriceFormat, so it must be loaded before either runs.
        /// </summary>
        private MulPriceFileItem mulPriceFileItem;
        /// <summary>
        /// Paths given to the constructor are replaced in LoadData by paths built from
        /// Consts.BidEditPath and the file names in Consts.bidPriceTableItemInfo.
        /// </summary>
        string mulPriceFileItemPath = "";
        string mulPriceXmlPath = "";
        string totalPriceXml = "";

        /// <summary>
        /// Compared against the exact text "true". LoadData overwrites it with the application
        /// setting of the same name, so a missing setting yields null and counts as not "true".
        /// When it is not "true", or any column is hidden, deletion is limited to user-added rows
        /// and paste writes only the editable columns of other rows.
        /// </summary>
        string isAbsolutelyCanEditMulPriceRowData = "true";

        /// <summary>
        /// Zero-based sheet row just below the header row found by CheckImportFile.
        /// CheckImportFileRowData pairs sheet row startRowIndex + i with the i-th grid row it
        /// checks.
        /// </summary>
        int startRowIndex = 1;
        /// <summary>
        /// Row of gridTotal whose RowType is "totalPrice", found by SetTotalRow while the total
        /// grid is built; it is -1 until then. TotalPriceCalc writes the grand-total text into
        /// column 1 of this row, and SaveData and IsExceedBidPrice read that cell back.
        /// </summary>
        int totalRowIndex = -1;
        readonly int noTaxTotalRowIndex = -1;
        /// <summary>
        /// Row of gridTotal that becomes the main PriceItem in the price summary. This is the row
        /// whose IsBidPrice is true or, without that flag, the row whose RowType equals
        /// BidPriceHelper.priceRowStr. SetTotalGrid falls back to totalRowIndex when neither
        /// exists, then paints this row, and OnKeyDown blocks pasting into it.
        /// </summary>
        int bidPriceRowIndex = -1;
        /// <summary>
        /// Model of the multi-price table. It starts as the deserialised XML, is replaced by the
        /// grid's Tag model when DeleteEmptyRow finishes its scan, and by the freshly built model
        /// after each SaveGridXml. SaveGridXml also reads hidden columns from it, so its rows must
        /// stay aligned with the grid rows.
        /// </summary>
        SourceGridTable mulTableInfo = new SourceGridTable();
        readonly string isCanRowEdit;
        /// <summary>
        /// Subtotal rows. Each key is the grid row index of a row whose Level equals
        /// BidPriceHelper.highestRowLevel, and each value is that row's SubTotalCalcType.
        /// TotalPriceCalc, IsLessThanZero and IsExceedBidPrice skip these rows so subtotals are not
        /// counted twice, and ReCalcSubTotalPrice sums the rows between them. Row inserts and
        /// deletes shift the keys so they stay on the same rows.
        /// </summary>
        Dictionary<int, string> calcRowsInfo = new Dictionary<int, string>();
        /// <summary>
        /// True when the tax-rate header text contains "%". A rate is then kept as a rounded whole
        /// number and divided by 100, so 13 means 13%. Otherwise it is shown with up to two
        /// decimals and used as a fraction, so 0.13 means 13%.
        /// </summary>
        bool isTaxRateHasPercent = false;//是否存在 %
        /// <summary>
        /// True while InitForm builds the grids. OnValueChanged returns at once, so filling cells
        /// from XML neither marks the table as changed nor starts a recalculation.
        /// </summary>
        bool isLoading = false;
        /// <summary>
        /// Re-entry guard for OnValueChanged. The recalculation writes computed values into cells,
        /// which raises OnValueChanged again. While this is true those nested calls do nothing, so
        /// one user edit runs exactly one recalculation pass.
        /// </summary>
        bool isCalc = false;
        /// <summary>
        /// True during Excel import and clipboard paste. ReCalcTotalPrice then returns without
        /// summing, and ReCalcRowPriceDefault takes its import branch. Callers reset the flag and
        /// sum the total once at the end.
        /// </summary>
        bool isImportExcel = false;

        #region 单价分列
        /// <summary>
        /// Column indexes found by FileAnalyze from the ColType of header cells. Each stays -1 when
        /// the table has no column of that type, and the price calculations test for -1 before
        /// touching a column.
        /// </summary>
        int numberColIndex = -1;
        int taxRateColIndex = -1;
        int singlePriceColIndex = -1;
        int priceColIndex = -1;
        int noTaxSinglePriceColIndex = -1;
        int noTaxPriceColIndex = -1;
        /// <summary>
        /// True when the single-price header contains "%" or "‰". The single price is then a rate,
        /// and ReCalcRowPriceRate divides it by 100 or by 1000 according to singlePriceMatchPerStr.
        /// </summary>
        bool isSinglePriceHasPercent = false;
        #endregion

        /// <summary>
        /// Index of the column typed "proEstimate", recorded by FileAnalyze; it stays -1 otherwise.
        /// </summary>
        int proEstimateColIndex = -1;
        /// <summary>
        /// Index of the column typed "quotePriceMethod". Each of its cells carries a
        /// SourceGridCloumn in Tag, and a QuotePriceMethodCode of "02" switches that row to rate
        /// pricing in GetRowQuotePriceMethod.
        /// </summary>
        int quotePriceMethodIndex = -1;

        /// <summary>
        /// Column indexes whose ContentAlignment is "alignmentright" or "alignmentcenter", taken
        /// from the first row that has any columns. SaveData passes both lists to
        /// FrmCreatePricePdf.
        /// </summary>
        readonly List<int> rightColumnIndexList = new List<int>();
        readonly List<int> centerColumnIndexList = new List<int>();

        #region 多报价方式计算
        /// <summary>
        /// MultiHasLevalOnlyCalcFather when the table's MultiHasCalcType is "01". In that mode,
        /// with an index column, TotalPriceCalc sums only rows whose index is a plain integer,
        /// CheckMulNumColIsValidate checks the numbering, the index column gets its own key filter,
        /// and new rows go below the selection instead of at the end.
        /// </summary>
        private BidPriceHelper.MultCalcTotalPriceMethod multiHasCalcType = BidPriceHelper.MultCalcTotalPriceMethod.DEFALULT;
        /// <summary>
        /// Set by FileAnalyze to the header column typed "index". It has no initialiser, so it
        /// holds 0 until then.
        /// </summary>
        int indexColIndex;
        int nameColIndex;

        #endregion

        /// <summary>
        /// Invoked with no arguments from the Load handler when a caller has subscribed to it.
        /// </summary>
        public BidPriceHelper.priceFormLoadedEvent priceFormLoadedEvent;

        /// <summary>
        /// Together with isCanChange and showText, this guards numeric cell editors. Control_Enter
        /// records the editor's text, and the first TextChanged after entering restores that text
        /// unless a key handler accepted a key first by setting isCanChange. Control_Leave clears
        /// both flags for the next cell.
        /// </summary>
        bool isEnter = false;
        bool isCanChange = false;
        string showText;
        /// <summary>
        /// Format string for every price written into the grids, set by GetPriceFormat. It is
        /// "0.##" normally and "0.######" when the unit is 万元. For example, 452.456 becomes
        /// "452.46" with the first and stays "452.456" with the second.
        /// </summary>
        string priceStrFormat;
        /// <summary>
        /// True when the unit contains "万元". TotalPriceCalc then multiplies by 10000 before the
        /// range check and the upper-case amount, and the price item writers multiply the stored
        /// value by 10000.
        /// </summary>
        bool isWanYuan = false;
        /// <summary>
        /// Unit text from mulPriceFileItem with a leading "单位：" or "单位:" removed. It is passed to
        /// FrmWriteTotalPrice and written into price items.
        /// </summary>
        string unitStr;
        /// <summary>
        /// Numeric columns: every priced column type plus any header with Type "number". Membership
        /// selects the key filters in SetMultiCell, the light orange read-only colour, and the
        /// digits-only check in CheckCopyLength. FileAnalyze adds to this list without clearing it.
        /// </summary>
        List<int> numberColList = new List<int>();

        /// <summary>
        /// 自动添加的列
        /// </summary>
        List<int> autoAddColList;
        /// <summary>
        /// 图片列
        /// </summary>
        List<int> imageColList;
        /// <summary>
        /// 可编辑列
        /// </summary>
        List<int> editColList;
        /// <summary>
        /// 不可编辑列
        /// </summary>
        List<int> notEditColList; // 不可编辑列

        /// <summary>
        /// Indexes of header columns marked IsVisible false. A non-empty list restricts deletion
        /// and paste the same way the editing setting does, narrows paste column counts, strips
        /// those cells from the HTML table, and makes SaveGridXml re-append them from mulTableInfo.
        /// </summary>
        List<int> notVisibleColList;
        /// <summary>
        /// Indexes of visible columns in ascending header order. Paste maps the j-th pasted value
        /// to the j-th visible column at or after the selected one, and the import checks compare
        /// sheet column j with visibleColList[j].
        /// </summary>
        List<int> visibleColList;
        /// <summary>
        /// Lookups from a subtotal row's SubTotalCalcType to the gridTotal row that shows that
        /// subtotal, one for the no-tax column and one for the price column. ReCalcSubTotalPrice
        /// writes into the mapped row, and TotalGridXmlToPriceXml finds the key for a total row by
        /// its row index.
        /// </summary>
        readonly Dictionary<string, int> notaxSubTotalColList = new Dictionary<string, int>();
        readonly Dictionary<string, int> totalPriceSubTotalColList = new Dictionary<string, int>();
        /// <summary>
        /// gridTotal column indexes that hold a title cell in some row, collected by SetTotalRow
        /// without duplicates.
        /// </summary>
        List<int> totalTitleColList;
        /// <summary>
        /// Header rows of the multi grid. SaveGridXml gives cells in these rows a width percentage
        /// and the header attributes; other rows only get ColType and, for the quote column, a
        /// method code.
        /// </summary>
        List<int> mulTitleRowList;
        /// <summary>
        /// Last sum computed by TotalPriceCalc, in the table's own unit, before any 万元 scaling.
        /// </summary>
        public double totalPrice = 0;
        /// <summary>
        /// Marks searched for in the single-price header text: "%" sets singlePriceMatchPerStr to
        /// "01" and "‰" sets it to "02".
        /// </summary>
        string matchPer = "%";
        string matchMil = "‰";

        /// <summary>
        /// "00" when the single price is a plain amount, "01" for a percentage and "02" for a
        /// per-mille rate. FileAnalyze sets it and ReCalcRowPriceRate reads it.
        /// </summary>
        string singlePriceMatchPerStr = "00";
        public EventHandler formEvent;

        /// <summary>
        ///  表示需要加入到 单价<包括所有相关比例与个数相乘之和>
        /// </summary>
        List<int> addToSinglePriceListCount = new List<int>();

        /// <summary>
        /// 必须填写项
        /// </summary>
        List<int> totalIsMustRowList;
        /// <summary>
        /// Columns whose header has IsMustFillCell. CheckMulIsMust requires a non-empty value in
        /// these columns on every data row.
        /// </summary>
        List<int> mulIsMustColList;
        #endregion

        #region 构造
        /// <summary>
        /// Designer constructor; the file paths stay empty until LoadData builds them.
        /// </summary>
        public FrmMulPriceForRate()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Stores the three paths, though LoadData later replaces all of them with paths from
        /// Consts.
        /// </summary>
        public FrmMulPriceForRate(string itemPath, string mulPriceXmlPath, string totalPriceXml)
        {
            this.InitializeComponent();
            this.mulPriceFileItemPath = itemPath;
            this.mulPriceXmlPath = mulPriceXmlPath;
            this.totalPriceXml = totalPriceXml;
        }

        #endregion 

        #region 界面事件

        /// <summary>
        /// Attached by SetTotalRow only when the table has no price column, so the grand total
        /// cannot be computed. Clicking column 1 of the total row then opens FrmWriteTotalPrice for
        /// manual entry.
        /// </summary>
        private void gridTotal_MouseClick(object sender, MouseEventArgs e)
        {
            if (gridTotal.MouseCellPosition.Row == this.totalRowIndex && gridTotal.MouseCellPosition.Column == 1)
            {
                FillPrice(this.totalRowIndex);
            }
            else if (gridTotal.MouseCellPosition.Row == this.noTaxTotalRowIndex && gridTotal.MouseCellPosition.Column == 1)
            {
                FillPrice(this.noTaxTotalRowIndex);
            }
        }


        /// <summary>
        /// Adds a row. In hierarchical mode with an index column, the row goes right after the last
        /// row of the first selected range, so a child can sit under its parent; a selection ending
        /// at row 3 inserts at row 4. In every other case the row is appended at the end.
        /// </summary>
        private void lblAddRow_Click(object sender, EventArgs e)
        {
            // Flagged before inserting so the next export regenerates the saved files.
            Consts.mulPriceGridChanged = true;
            SourceGrid.RangeRegion range = gridMulPrice.Selection.GetSelectionRegion();
            if (gridMulPrice.Selection != null && range.m_RangeCollection.Count > 0)
            {
                int rowIndex = range.m_RangeCollection[0].End.Row + 1;

                if (rowIndex > 0)
                {
                    if (this.multiHasCalcType == BidPriceHelper.MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather && this.indexColIndex > -1)
                    {
                        InserRowMethod(rowIndex, true);
                    }
                    else InserRowMethod(gridMulPrice.Rows.Count, true);
                }
                else
                    InserRowMethod(gridMulPrice.Rows.Count, true);
            }
            else
            {
                InserRowMethod(gridMulPrice.Rows.Count, true);
            }

            // More rows leave less room, so the total grid panel is resized to fit.
            this.ResetGridSize();
        }

        /// <summary>
        /// Deletes the first selected range of rows after checking permission and asking once when
        /// the first row holds data. The active row must be above 0, so the header row cannot be
        /// deleted.
        /// </summary>
        private void lblDelRow_Click(object sender, EventArgs e)
        {
            if (this.gridMulPrice.Selection != null && this.gridMulPrice.Selection.ActivePosition.Row > 0)
            {
                SourceGrid.RangeRegion region = gridMulPrice.Selection.GetSelectionRegion();
                if (region.m_RangeCollection.Count == 0) return;
                int rowEx = region.m_RangeCollection[0].Start.Row;
                int rowsCount = region.m_RangeCollection[0].RowsCount;
                // Under restricted editing, every row in the range must be user-added: either its
                // Tag is the string "buildByOneselfRow", or its Tag is a SourceGridRow whose
                // BuildRowType has that text. The first row that fails aborts the whole delete
                // with a message.
                if (this.isAbsolutelyCanEditMulPriceRowData != "true" || this.notVisibleColList.Count > 0)
                {
                    for (int i = rowEx; i < rowEx + rowsCount; i++)
                    {

                        if (this.gridMulPrice.Rows[i].Tag != null && this.gridMulPrice.Rows[i].Tag is string)
                        {
                            string rowType = this.gridMulPrice.Rows[i].Tag as string;
                            if (rowType != "buildByOneselfRow")
                            {
                                FrmMessage.ShowModal("只能删除自己添加的行！");
                                return;
                            }

                        }
                        else
                        {
                            WELRITEC.BidPriceLibrary.Model.SourceGridRow rowData = (this.gridMulPrice.Rows[i].Tag as WELRITEC.BidPriceLibrary.Model.SourceGridRow);

                            if (rowData.BuildRowType == null || !rowData.BuildRowType.Equals("buildByOneselfRow"))
                            {
                                FrmMessage.ShowModal("只能删除自己添加的行！");
                                return;
                            }
                        }
                    }
                }

                // Only the first row of the range is tested for data before the confirmation
                // prompt.
                bool isHasDataRows = false;
                for (int i = 0; i < this.gridMulPrice.Columns.Count; i++)
                {
                    if (this.gridMulPrice[rowEx, i].Value != null)
                    {
                        isHasDataRows = true;
                        break;
                    }
                }
                if (isHasDataRows)
                {
                    if (FrmMessage.Show("该行存在数据，是否继续删除?", FrmMessageType.OKCancel) == DialogResult.No)
                    {
                        return;
                    }
                }

                // A merged cell that starts on the row being removed would lose its value. Such a
                // cell is recreated one row lower with a row span one shorter, the same column
                // span and the same value. For example, a cell on rows 2–4 becomes a cell on rows
                // 3–4 when row 2 is deleted, and it then moves up with those rows.
                for (int j = 0; j < this.gridMulPrice.Columns.Count; j++)
                {
                    if (this.gridMulPrice[rowEx, j] != null)
                    {
                        int currentCellRowSpan = this.gridMulPrice[rowEx, j].RowSpan;
                        if (currentCellRowSpan > 1)
                        {
                            if (this.gridMulPrice[rowEx, j].Range.Start.Row == rowEx)
                            {
                                int currentCellColumnSpan = this.gridMulPrice[rowEx, j].ColumnSpan;
                                object currentCellValue = this.gridMulPrice[rowEx, j].Value;
                                this.gridMulPrice[rowEx, j] = null;

                                this.gridMulPrice[rowEx + 1, j] = new SourceGrid.Cells.Cell();

                                var c = new SourceGrid.Cells.Views.Cell();
                                c.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                                var ed = new SourceGrid.Cells.Editors.TextBox(typeof(string));

                                this.gridMulPrice[rowEx + 1, j].Editor = ed;
                                this.gridMulPrice[rowEx + 1, j].View = c;
                                this.gridMulPrice[rowEx + 1, j].RowSpan = currentCellRowSpan - 1;
                                this.gridMulPrice[rowEx + 1, j].ColumnSpan = currentCellColumnSpan;
                                this.gridMulPrice[rowEx + 1, j].Value = currentCellValue;

                                this.gridMulPrice.InvalidateRange(region.m_RangeCollection[0]);
                            }
                        }
                    }
                }

                // Removes index rowEx once per selected row, since the following rows move up into
                // it. Each pass also drops the calcRowsInfo entry for rowEx and lowers later keys
                // by one, so a subtotal at row 5 becomes key 4 when row 2 is deleted. It also
                // removes the same row from the Tag model so grid and model stay aligned.
                for (int i = 0; i < rowsCount; i++)
                {
                    this.gridMulPrice.Rows.Remove(rowEx);
                    calcRowsInfo = calcRowsInfo.Where(kv => kv.Key != rowEx).ToDictionary(kv => kv.Key > rowEx ? kv.Key - 1 : kv.Key, kv => kv.Value);
                    SourceGridTable sourceGridTable = this.gridMulPrice.Tag as SourceGridTable;
                    if (sourceGridTable != null)
                    {
                        sourceGridTable.SourceGridRows.RemoveAt(rowEx);
                    }
                }

                // Recomputes the grand total once the rows are gone, then flags the change and
                // resizes the total panel.
                this.ReCalcTotalPrice(this.gridMulPrice);
                Consts.mulPriceGridChanged = true;
                this.ResetGridSize();
            }
            else
            {
                FrmMessage.ShowModal("请选择需要删除的行");
            }
        }

        /// <summary>
        /// Pastes tab-separated clipboard text into the multi grid, starting at the selected cell.
        /// </summary>
        private void lblPaste_Click(object sender, EventArgs e)
        {
            string value = System.Windows.Forms.Clipboard.GetText();
            if (!string.IsNullOrEmpty(value))
            {
                this.ConverFromExcelToGrid(value, this.gridMulPrice);
            }

        }

        /// <summary>
        /// 导出Excel文件
        /// </summary>
        private void lblExportModel_Click(object sender, EventArgs e)
        {
            try
            {
                // Pumping messages and moving focus to other controls makes an open cell editor
                // lose focus before the files are written.
                Application.DoEvents();
                this.lblAddRow.Focus();
                this.pnlSelItemTop.Focus();
                // In hierarchical mode an invalid index sequence stops the export;
                // CheckMulNumColIsValidate has already shown the reason.
                if (this.multiHasCalcType == BidPriceHelper.MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather && this.indexColIndex > -1)
                {
                    if(!this.CheckMulNumColIsValidate()) return;
                }
                // The files are regenerated only when the grid changed since the last save. The
                // order matters: empty rows are removed first, then the grid XML is saved, then
                // the total XML is exported, and only then is the HTML rebuilt from those files.
                if (Consts.mulPriceGridChanged)
                {
                    LoadHelper.ShowMsg(new Action<MsgStatus>((MsgStatus msg) =>
                    {
                        msg.Message = "正在生成报价PDF文件，请稍等...";
                        this.DeleteEmptyRow(this.gridMulPrice);
                        this.SaveGridXml();
                        this.ExportTotalXml();
                        this.ConvertMulGridFromXmltoHtml();
                    }), null);
                }

                // Exports from the saved grid XML, passing the hidden and the non-editable column
                // lists.
                WELRITEC.BidPriceLibrary.BusinessLogic.SourceGridBuilder.SourceGridDirector.ExportExcel<WELRITEC.BidPriceLibrary.FileHelper.ConductBidding>(this, global::WELRITEC.BidPriceLibrary.Enums.SourceGridEnum.BIDDING, mulPriceXmlPath, mulPriceFileItem.Name, notVisibleColList, "01", -1, this.notEditColList, null, "");

            }
            catch (Exception ex)
            {
                // Any failure while saving or exporting is reported to the user and logged;
                // nothing is rethrown.
                FrmMessage.ShowModal("报价表保存失败，请重试");
                LogHelper.WriteLog("报价表保存失败:" + ex);
            }
        }

        /// <summary>
        /// 导入Excel文件
        /// </summary>
        private void lblImportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                // Set first so the per-cell recalculations during import skip the grand total,
                // which is summed once after the import.
                isImportExcel = true;
                if (this.multiHasCalcType == BidPriceHelper.MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather && this.indexColIndex > -1)
                {
                    // Hierarchical tables use ConductBiddingCalc and other tables use
                    // ConductBidding. SetIndertRowCell is passed so rows added by the import get
                    // the same editors and editability as rows added by hand.
                    bool result = SourceGridDirector.ImportExcel<ConductBiddingCalc>(this.gridMulPrice, this, SourceGridEnum.BIDDING, numberColIndex,
                                                                   visibleColList, editColList, numberColList, SetIndertRowCell, mulTableInfo.IsForbidAddNewRow, null);
                }
                else
                {
                    bool result = SourceGridDirector.ImportExcel<ConductBidding>(this.gridMulPrice, this, SourceGridEnum.BIDDING, numberColIndex,
                                                                   visibleColList, editColList, numberColList, SetIndertRowCell, mulTableInfo.IsForbidAddNewRow, null);
                }
                isImportExcel = false;
                ResetGridSize();
                ReCalcTotalPrice(this.gridMulPrice);
            }
            catch (Exception ex)
            {
                // Reset on failure too; otherwise ReCalcTotalPrice would keep skipping the total
                // on later edits.
                isImportExcel = false;
                LogHelper.WriteLog(ex.Message, ex);
            }
        }
        /// <summary>
        /// A right-click shows the paste menu only when the clipboard holds text. The grid-relative
        /// mouse point is shifted by a fixed (60, 135) and converted with the form's PointToScreen,
        /// which places the menu near the cursor.
        /// </summary>
        private void gridMulPrice_MouseClick(object sender, MouseEventArgs e)
        {

            if (e.Button == MouseButtons.Right)
            {
                string value = System.Windows.Forms.Clipboard.GetText();
                if (!string.IsNullOrEmpty(value))
                {
                    Point point = new Point(e.Location.X + 60, e.Location.Y + 135);
                    this.contextMenuStrip1.Show(this.PointToScreen(point));
                }
            }
        }

        /// <summary>
        /// The same paste as the toolbar label and Ctrl+V.
        /// </summary>
        private void PasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string value = System.Windows.Forms.Clipboard.GetText();
            if (!string.IsNullOrEmpty(value))
            {
                this.ConverFromExcelToGrid(value, this.gridMulPrice);
            }
        }

        private void gridMulPrice_MouseDown(object sender, MouseEventArgs e)
        {

        }
        /// <summary>
        /// Handles the first text change after an editor gains focus. If no key handler has
        /// accepted a key yet (isCanChange false), the text recorded by Control_Enter is put back,
        /// undoing a change that did not come from an accepted key. Afterwards isCanChange is true,
        /// so later changes in the same visit pass.
        /// </summary>
        private void Control_TextChanged(object sender, EventArgs e)
        {
            if (this.isEnter)
            {
                this.isEnter = false;
                if (!this.isCanChange)
                {
                    (sender as DevAge.Windows.Forms.DevAgeTextBox).Text = showText;
                }
                this.isCanChange = true;
            }
        }
        /// <summary>
        /// Records the editor's text as the value to restore, but only while no accepted key has
        /// been seen.
        /// </summary>
        private void Control_Enter(object sender, EventArgs e)
        {
            this.isEnter = true;
            if (!this.isCanChange)
            {
                this.showText = (sender as DevAge.Windows.Forms.DevAgeTextBox).Text;
            }
        }
        /// <summary>
        /// Clears both flags so the next editor records its own text on entry.
        /// </summary>
        private void Control_Leave(object sender, EventArgs e)
        {
            this.isEnter = false;
            this.isCanChange = false;
        }

        /// <summary>
        /// Leave handler with the same flag reset as Control_Leave; any exception is logged.
        /// </summary>
        private void ControlNum_Leave(object sender, EventArgs e)
        {
            try
            {
                this.isEnter = false;
                this.isCanChange = false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }

        }

        /// <summary>
        /// On a right-click inside a cell editor, enables tsmTableEditer only when the clipboard
        /// holds text.
        /// </summary>
        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                string value = System.Windows.Forms.Clipboard.GetText();
                if (!string.IsNullOrEmpty(value))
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
        /// Key filter for numeric cell editors. Backspace is always allowed. A '.' is rejected when
        /// the edited value already contains one, so typing '.' into "12.5" is blocked, and any
        /// other non-digit is rejected. Accepted keys set isCanChange so Control_TextChanged keeps
        /// the change.
        /// </summary>
        private void Control_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)8)
            {

            }
            else
            {
                SourceGrid.Cells.Editors.TextBox customerText = (SourceGrid.Cells.Editors.TextBox)sender;
                string str = "";
                if (customerText != null && customerText.GetEditedValue() != null)
                {
                    str = customerText.GetEditedValue().ToString();
                }

                if (e.KeyChar.Equals('.'))
                {
                    if (str.Contains("."))
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        this.isCanChange = true;
                    }
                }
                else if (!char.IsNumber(e.KeyChar))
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
        /// Key filter for the index column in hierarchical mode. Unlike Control_KeyPress, a '.' is
        /// rejected only when the text already ends with '.', so "1.2.3" can be typed but "1.."
        /// cannot. Other non-digits are rejected, and accepted keys set isCanChange.
        /// </summary>
        private void ControlNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)8)
            {

            }
            else
            {

                SourceGrid.Cells.Editors.TextBox customerText = (SourceGrid.Cells.Editors.TextBox)sender;
                string str = "";
                if (customerText != null && customerText.GetEditedValue() != null)
                {
                    str = customerText.GetEditedValue().ToString();

                }

                if (e.KeyChar.Equals('.'))
                {
                    if (!string.IsNullOrEmpty(str) && str.Substring(str.Length - 1).Contains("."))
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        this.isCanChange = true;
                    }
                }
                else if (!char.IsNumber(e.KeyChar))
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
        /// Handles Ctrl+V inside a cell editor. The length after pasting is the clipboard length
        /// plus the current length minus the selected part. With a limit of 100, 90 existing
        /// characters with 5 selected and a 20-character paste give 105, so the paste is refused,
        /// the text restored and the key marked handled.
        /// </summary>
        private void Control_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.V)
            {
                DevAge.Windows.Forms.DevAgeTextBox customerText = (DevAge.Windows.Forms.DevAgeTextBox)sender;
                string value = System.Windows.Forms.Clipboard.GetText();
                if (!string.IsNullOrEmpty(value))
                {
                    int maxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                    string oldTxt = customerText.Text;
                    int selectLength = customerText.SelectionLength;
                    int oldCellContentLength = oldTxt.Length;
                    if (value.Length + oldCellContentLength - selectLength > maxLength)
                    {
                        FrmMessage.ShowModal($"您录入的长度已超过最大长度，最大长度为{maxLength}");
                        customerText.Text = oldTxt;
                        e.Handled = true;
                    }

                }
            }
        }


        #endregion

        /// <summary>
        /// Paste from the total grid's context menu, length-checked by CheckCopyLength.
        /// </summary>
        private void tsmTableEditer_Click(object sender, EventArgs e)
        {
            CheckCopyLength(this.gridTotal);
        }

        /// <summary>
        /// Paste from the context menu of the multi grid's editors, checked for length and number
        /// format by CheckCopyLength.
        /// </summary>
        private void tspMulEditor_Click(object sender, EventArgs e)
        {
            CheckCopyLength(this.gridMulPrice);
        }
        /// <summary>
        /// KeyPreview is on, so the form sees keys before the grid does. Ctrl+V on the focused
        /// multi grid pastes from the clipboard. Enter moves the selection one row down in the same
        /// column; a header selection counts as row 1, and nothing happens on the last row.
        /// </summary>
        private void FrmMulPrice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.V && this.gridMulPrice.Focused)
            {
                string value = System.Windows.Forms.Clipboard.GetText();
                if (!string.IsNullOrEmpty(value))
                {
                    this.ConverFromExcelToGrid(value, this.gridMulPrice);
                }
            }
            else if (e.KeyCode == Keys.Enter)
            {
                SourceGrid.RangeRegion region = gridMulPrice.Selection.GetSelectionRegion();
                int rowIndex = 0;
                int currentColumn = 0;
                if (region.m_RangeCollection.Count > 0)
                {
                    rowIndex = region.m_RangeCollection[0].Start.Row == 0 ? 1 : region.m_RangeCollection[0].Start.Row;
                    currentColumn = region.m_RangeCollection[0].Start.Column;
                }
                // Moves only while a row exists below. ApplyEdit is called on the editor of the
                // target cell before focus moves there.
                if (rowIndex + 1 <= this.gridMulPrice.Rows.Count - 1)
                {
                    var a = new Position(rowIndex + 1, currentColumn);
                    this.gridMulPrice[rowIndex + 1, currentColumn].Editor.ApplyEdit();
                    this.gridMulPrice.Selection.Focus(a, true);
                }
            }
        }

        #region 方法
        #region 界面相关
        private void FrmMulPrice_Load(object sender, EventArgs e)
        {
            // Disabling shortcuts stops Ctrl+V and the built-in context menu from pasting into the
            // ratio box, so every character goes through txtRatio_KeyPress.
            this.txtRatio.ShortcutsEnabled = false;
            this.priceFormLoadedEvent?.Invoke();
        }
        private void FrmMulPrice_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the total panel height matched to the new size.
            this.ResetGridSize();
        }
        private void gridMulPrice_Paint(object sender, PaintEventArgs e)
        {
        }

        #endregion

        #region 私有
        /// <summary>
        /// Encodes the text as UTF-8, converts those bytes to GB2312 and decodes them again.
        /// Characters that GB2312 cannot represent are replaced by the encoding's fallback; all
        /// others come back unchanged. InsertTableToHtml uses this when the target HTML is not
        /// UTF-8.
        /// </summary>
        private string utf8_gb2312(string text)
        {
            //声明字符集   // utf-8or gb2312
            Encoding utf8, gb2312;
            //gb2312
            gb2312 = Encoding.GetEncoding("gb2312");
            //utf8
            utf8 = Encoding.GetEncoding("utf-8");
            byte[] temp = utf8.GetBytes(text);
            byte[] temp1 = Encoding.Convert(utf8, gb2312, temp);
            string result = gb2312.GetString(temp1);
            return result;
        }

        /// <summary>
        /// Opens the file read-only, detects its encoding with GetEncodingType, and closes the
        /// stream in finally even when detection throws.
        /// </summary>
        private static Encoding GetType(string fileName)
        {
            //定义流   
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            //判断文档格式，并转换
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
        /// Reads the whole stream and picks an encoding. The UTF-8 test runs first, so BOM-less
        /// text that is valid UTF-8, including plain ASCII, is reported as UTF-8. The leading-byte
        /// checks named in the inline comments come next, and Encoding.Default is the last resort.
        /// An exception from IsUtf8Bytes reaches the caller.
        /// </summary>
        private static Encoding GetEncodingType(FileStream fs)
        {
            Byte[] ss = new Byte[3] { 255, 254, 0x41 };//这个不是utf-8的
            Byte[] sss = new Byte[3] { 254, 255, 0 }; //255, 254
            Byte[] uf8 = new Byte[3] { 239, 187, 191 };
            Encoding type;
            BinaryReader r = new BinaryReader(fs, Encoding.Default);
            int i;
            // The long length is turned into an int through text. If it does not fit, TryParse
            // leaves 0, no bytes are read, and the empty array passes the UTF-8 test.
            int.TryParse(fs.Length.ToString(), out i);
            Byte[] ss2 = r.ReadBytes(i);
            if (IsUtf8Bytes(ss2) || (ss2.Length >= 3 && ss2[0] == 0xEF && ss2[1] == 0xBB && ss2[2] == 0xBF))   //UTF-8
            {
                type = Encoding.UTF8;
            }
            else if (ss2.Length >= 3 && ss2[0] == 0xFE && ss2[1] == 0xFF && ss2[2] == 0x00) //Unicode big endian
            {
                type = Encoding.BigEndianUnicode;
            }

            else if (ss2.Length >= 2 && ss2[0] == 255 && ss2[1] == 254) //Unicode
            {
                type = Encoding.Unicode;
            }

            else
            {
                type = Encoding.Default;
            }

            // Closing the reader also closes the stream it wraps; the caller's Close that follows
            // has no further effect.
            r.Close();

            return type;


        }
        /// <summary>
        /// 判断是否是不带 BOM 的 UTF8 格式, 不带bom的utf-8字符串字节比较图片说明
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private static bool IsUtf8Bytes(byte[] data)
        {
            // Checks that the bytes form well-formed UTF-8 sequences. The leading 1 bits of a lead
            // byte give the sequence length: 0xE4 (1110 0100) shifts out two more 1s, so the
            // counter becomes 3 and the next two bytes must match 10xxxxxx. A lone 10xxxxxx lead
            // byte, or more than six leading 1s, fails. Bytes below 0x80 pass unchanged.
            int charByteCounter = 1; //计算当前正分析的字符应还有的字节数
            byte curByte; //当前分析的字节.
            for (int i = 0; i < data.Length; i++)
            {
                curByte = data[i];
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
                    charByteCounter--;
                }
            }
            // Input that ends in the middle of a sequence throws instead of returning false, and
            // GetEncodingType does not catch it.
            if (charByteCounter > 1)
            {
                throw new Exception("非预期的byte格式");
            }
            return true;
        }
        /// <summary>
        /// Instance copy of GetType: opens the file, detects the encoding and always closes the
        /// stream.
        /// </summary>
        private Encoding GetFileEncodeType(string filename)
        {
            //定义流   
            FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
            //判断文档格式，并转换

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
        /// Cell callback for the total grid. cellLocation carries the row in X and the column in Y.
        /// Cells in a bid-price row and in title columns become read-only, and text editors get the
        /// Ctrl+V length check and the configured maximum length.
        /// </summary>
        private SourceGrid.Cells.Cell SetTotalCell(Point cellLocation, SourceGridTable gridTable, SourceGrid.Cells.Cell cell)
        {
            if (gridTable.SourceGridRows != null && gridTable.SourceGridRows.Count > 0)
            {
                // IsBidPrice is text converted with Convert.ToBoolean, so only "true" or "false"
                // in any letter case is accepted; any other text throws.
                if (!string.IsNullOrEmpty(gridTable.SourceGridRows[cellLocation.X].IsBidPrice) && Convert.ToBoolean(gridTable.SourceGridRows[cellLocation.X].IsBidPrice))
                {
                    cell.Editor.EditableMode = SourceGrid.EditableMode.None;
                }
            }
            WELRITEC.BidPriceLibrary.Model.SourceGridCloumn column = gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y];
            if (!string.IsNullOrEmpty(column.IsTitle) && Convert.ToBoolean(column.IsTitle))
            {
                cell.Editor.EditableMode = SourceGrid.EditableMode.None;
            }
            if (cell.Editor.GetType() == typeof(SourceGrid.Cells.Editors.TextBox))
            {
                SourceGrid.Cells.Editors.TextBox c2Editor = (SourceGrid.Cells.Editors.TextBox)cell.Editor;
                c2Editor.Control.KeyDown += Control_KeyDown;
                c2Editor.Control.MaxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
            }
            return cell;
        }

        /// <summary>
        /// Row callback for the total grid. It records title columns, the bid-price row and the
        /// grand-total row, stores the total codes in BidPriceHelper, and sets up the grand-total
        /// cells. Errors are logged and the grid is returned as it is.
        /// </summary>
        private SourceGrid.Grid SetTotalRow(WELRITEC.BidPriceLibrary.Model.SourceGridRow rowInfo, SourceGridTable tableInfo, SourceGrid.Grid grid)
        {
            try
            {
                string rowType = rowInfo.RowType == null ? string.Empty : rowInfo.RowType;
                // The row index is the model row's position in tableInfo.SourceGridRows, which
                // matches the grid row built from it.
                int rowNum = tableInfo.SourceGridRows.IndexOf(rowInfo);

                if (rowInfo.SourceGridColumns != null)
                {
                    var titleColuminInfo = rowInfo.SourceGridColumns.Find((c) => { return (c.IsTitle != null && Convert.ToBoolean(c.IsTitle) == true); });
                    if (titleColuminInfo != null)
                    {
                        int colNum = rowInfo.SourceGridColumns.IndexOf(titleColuminInfo);
                        if (totalTitleColList == null)
                        {
                            totalTitleColList = new List<int>();
                        }
                        if (!totalTitleColList.Contains(colNum))
                        {
                            totalTitleColList.Add(colNum);
                        }
                    }

                }

                // With an IsBidPrice flag, true marks the bid-price row and stores its Code as
                // taxTotalPriceCode, while false stores the Code as noTaxTotalPriceCode. Without
                // the flag, a RowType equal to BidPriceHelper.priceRowStr marks the bid-price row.
                string isBidPriceRow = rowInfo.IsBidPrice == null ? string.Empty : rowInfo.IsBidPrice;
                if (!string.IsNullOrEmpty(isBidPriceRow))
                {
                    if (Convert.ToBoolean(isBidPriceRow))
                    {
                        this.bidPriceRowIndex = rowNum;
                    }
                    if (rowInfo.Code != null)
                    {
                        if (Convert.ToBoolean(isBidPriceRow))
                        {
                            BidPriceHelper.taxTotalPriceCode = rowInfo.Code;
                        }
                        else
                        {
                            BidPriceHelper.noTaxTotalPriceCode = rowInfo.Code;
                        }
                    }
                }
                else
                {
                    if (rowType.Equals(BidPriceHelper.priceRowStr))
                    {
                        this.bidPriceRowIndex = rowNum;
                    }
                }


                if (!string.IsNullOrEmpty(rowType))
                {
                    SourceGrid.Cells.ICell ct1 = grid[rowNum, 0];
                    SourceGrid.Cells.ICell ct2 = grid[rowNum, 1];
                    // For the grand-total row: when a price column exists the total is computed,
                    // so both cells become read-only. Otherwise the click handler for manual entry
                    // is attached, after removing it first so rebuilding the grid never attaches
                    // it twice. The value editor is made multiline to hold the two-line lower-case
                    // and upper-case text.
                    if (rowType == "totalPrice")
                    {
                        totalRowIndex = rowNum;
                        if (this.priceColIndex != -1)
                        {
                            ct1.Editor.EditableMode = EditableMode.None;
                            ct2.Editor.EditableMode = EditableMode.None;
                        }
                        else
                        {
                            grid.MouseClick -= this.gridTotal_MouseClick;
                            grid.MouseClick += this.gridTotal_MouseClick;
                        }
                        if (ct2.Editor != null)
                        {
                            if (ct2.Editor.GetType() == typeof(SourceGrid.Cells.Editors.TextBox))
                            {
                                ((SourceGrid.Cells.Editors.TextBox)ct2.Editor).Control.Multiline = true;
                            }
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
        /// 设置总报价Grid
        /// </summary>
        /// <param name="tableInfo"></param>
        /// <param name="grid"></param>
        /// <returns></returns>
        private SourceGrid.Grid SetTotalGrid(SourceGridTable tableInfo, SourceGrid.Grid grid)
        {
            // Without an explicit bid-price row, the grand-total row takes that role.
            if (this.bidPriceRowIndex == -1)
            {
                this.bidPriceRowIndex = this.totalRowIndex;
            }

            // When the grid is narrower than 110 pixels, each column is capped at 30 pixels;
            // otherwise each column gets a 30-pixel minimum.
            foreach (GridColumn gc in grid.Columns)
            {
                if (grid.Width - 80 < 30)
                {
                    gc.MaximalWidth = 30;
                }
                else
                {
                    gc.MinimalWidth = 30;
                }
            }


            if (this.bidPriceRowIndex != -1)
            {
                // The number of cells painted comes from the row's model, which is held in the
                // grid row's Tag.
                WELRITEC.BidPriceLibrary.Model.SourceGridRow rowInfo = grid.Rows[this.bidPriceRowIndex].Tag as WELRITEC.BidPriceLibrary.Model.SourceGridRow;
                for (int i = 0; i < rowInfo.SourceGridColumns.Count; i++)
                {
                    grid[this.bidPriceRowIndex, i].View.BackColor = SourceGridConsts.TotalPriceCellColor;
                }
            }

            // The form implements IController, so its OnKeyDown, OnValueChanged and mouse handlers
            // run for total grid cells.
            grid.Controller.AddController(this);
            return grid;
        }

        /// <summary>
        /// 设置多报价单元格
        /// </summary>
        /// <param name="cellLocation"></param>
        /// <param name="gridTable"></param>
        /// <param name="cell"></param>
        /// <returns></returns>
        private SourceGrid.Cells.Cell SetMultiCell(Point cellLocation, SourceGridTable gridTable, SourceGrid.Cells.Cell cell)
        {
            // Only row 0 can count as a title row, and only when it exists in the model and its
            // IsTitle text converts to true.
            bool isTitleRow = cellLocation.X < gridTable.SourceGridRows.Count && cellLocation.X == 0 ? gridTable.SourceGridRows[cellLocation.X].IsTitle != null ? Convert.ToBoolean(gridTable.SourceGridRows[cellLocation.X].IsTitle) : false : false;
            if (cell.Editor == null)
            {
                cell.Editor = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            }
            // Every text editor gets the configured maximum length, the Ctrl+V length check, the
            // multi grid's context menu and the right-click handler that enables pasting.
            if (cell.Editor.GetType() == typeof(SourceGrid.Cells.Editors.TextBox))
            {
                SourceGrid.Cells.Editors.TextBox c1Editor = (SourceGrid.Cells.Editors.TextBox)cell.Editor;
                c1Editor.Control.MaxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                c1Editor.Control.KeyDown += Control_KeyDown;
                c1Editor.Control.ContextMenuStrip = this.cmsMulGridTableEditer;
                c1Editor.Control.MouseDown += Control_MouseDown;
                // Numeric columns use Control_KeyPress, and the index column in hierarchical mode
                // uses ControlNum_KeyPress, which lets several dots through. Both also get the
                // enter, leave and text-changed guards.
                if (IsNumberColumn(cellLocation.Y) || (this.multiHasCalcType == BidPriceHelper.MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather && this.indexColIndex == cellLocation.Y))
                {
                    if (this.multiHasCalcType == BidPriceHelper.MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather && this.indexColIndex == cellLocation.Y)
                    {
                        c1Editor.KeyPress += ControlNum_KeyPress;
                    }
                    else
                    {
                        c1Editor.KeyPress += Control_KeyPress;
                    }
                    c1Editor.Control.Enter += Control_Enter;
                    c1Editor.Control.Leave += Control_Leave;
                    c1Editor.Control.TextChanged += Control_TextChanged;
                }
                cell.Editor = c1Editor;
            }

            // Editability follows the first rule that matches. A row beyond the model (just
            // inserted) is editable, and so is a row built by the user. An editable column outside
            // the header is editable. Anything else is read-only, with the header colour on the
            // title row or the read-only colour elsewhere, overridden by light orange for numeric
            // columns.
            if (gridTable.SourceGridRows.Count <= cellLocation.X)
            {
                cell.Editor.EditableMode = SourceGrid.EditableMode.Default;
            }
            else if (gridTable.SourceGridRows[cellLocation.X].BuildRowType != null && gridTable.SourceGridRows[cellLocation.X].BuildRowType.Equals("buildByOneselfRow"))
            {
                cell.Editor.EditableMode = SourceGrid.EditableMode.Default;
            }
            else if (editColList.Contains(cellLocation.Y) && !isTitleRow)
            {
                cell.Editor.EditableMode = SourceGrid.EditableMode.Default;
            }
            else
            {
                if (isTitleRow)
                {
                    cell.Editor.EditableMode = SourceGrid.EditableMode.None; cell.View.BackColor = SourceGridConsts.HEADER_BACKCOLOR;
                }
                else
                {
                    cell.Editor.EditableMode = SourceGrid.EditableMode.None; cell.View.BackColor = SourceGridConsts.NotEditCellColor;
                }
                if (IsNumberColumn(cellLocation.Y))
                {
                    cell.View.BackColor = Color.FromArgb(254, 245, 236);
                }
            }
            return cell;
        }

        /// <summary>
        /// 设置多报价Grid
        /// </summary>
        /// <param name="tableInfo"></param>
        /// <param name="grid"></param>
        /// <returns></returns>
        private SourceGrid.Grid SetMultiGrid(SourceGridTable tableInfo, SourceGrid.Grid grid)
        {
            // Grid callback for the multi grid: registers the form as controller so cell events
            // reach OnValueChanged and the other handlers.
            grid.Controller.AddController(this);
            return grid;
        }

        private SourceGrid.Cells.Cell SetIndertRowCell(int rowIndex, int columnIndex, SourceGrid.Cells.Cell cell)
        {
            // Cell callback for rows added by hand, by import or by paste. Hierarchical tables use
            // the grid's Tag model, which row deletes keep current; other tables use mulTableInfo.
            if (this.multiHasCalcType == BidPriceHelper.MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather && this.indexColIndex > -1)
            {
                return SetMultiCell(new Point(rowIndex, columnIndex), ((SourceGridTable)this.gridMulPrice.Tag), cell);
            }
            else
                return SetMultiCell(new Point(rowIndex, columnIndex), mulTableInfo, cell);
        }

        /// <summary>
        /// 判断是否是数值列。
        /// </summary>
        /// <param name="columnIndex">列序</param>
        /// <returns>true：是，false：否</returns>
        private bool IsNumberColumn(int columnIndex)
        {
            return numberColList.Contains(columnIndex);
        }

        private void InserRowMethod(int rowCount, bool isBuildOneselfRow)
        {
            // Inserts one row of height 30 at rowCount through SourceGridDirector, with
            // SetIndertRowCell for its cells.
            WELRITEC.BidPriceLibrary.BusinessLogic.SourceGridBuilder.SourceGridDirector.InsertRowMethod<WELRITEC.BidPriceLibrary.FileHelper.ConductBidding>(this.gridMulPrice, rowCount, 30, SetIndertRowCell);

            // Subtotal keys at or after the insert point move down by one. Keys {5} with an insert
            // at row 3 become {6}, while an insert at row 6 leaves {5}.
            calcRowsInfo = calcRowsInfo.Keys.ToDictionary(key => key < rowCount ? key : key + 1, key => calcRowsInfo[key]); //修改待计算行存储的rowindex  
        }


        private SourceGrid.Cells.Cell CreateCell(string text, Color color, bool isHeader)
        {
            // Builds a cell with a string text editor, a centred, wrapping view in the given
            // background colour, and the text as its value. Header cells also get an inset dark
            // grey border.
            SourceGrid.Cells.Cell cell = new SourceGrid.Cells.Cell();
            SourceGrid.Cells.Views.Cell c = null;
            c = new SourceGrid.Cells.Views.Cell();
            c.Font = new Font("微软雅黑", 12);
            c.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
            if (isHeader)
                c.Border = DevAge.Drawing.RectangleBorder.CreateInsetBorder(1, Color.DarkGray, Color.DarkGray);
            SourceGrid.Cells.Editors.TextBox customerText = new SourceGrid.Cells.Editors.TextBox(typeof(string));

            cell.Editor = customerText;
            c.WordWrap = true;
            c.BackColor = color;
            cell.View = c;
            cell.Value = text;
            return cell;
        }

        private void DeleteEmptyRow(SourceGrid.Grid grid)
        {
            // Removes empty rows from the bottom up to row 1, from the grid and from its Tag
            // model; a row is empty when no cell has non-empty text. With rows 1–3 and data only
            // in row 1, rows 3 and 2 are removed. If every data row is empty, row 1 is kept
            // instead.
            bool isFindHaveData = false;
            for (int i = grid.RowsCount - 1; i >= 1; i--)
            {
                bool isHaveData = false;
                for (int j = 0; j < grid.ColumnsCount; j++)
                {
                    if (grid[i, j] != null && grid[i, j].Value != null && !string.IsNullOrEmpty(grid[i, j].Value.ToString()))
                    {
                        isHaveData = true;
                        isFindHaveData = true;
                        break;
                    }
                }
                if (!isHaveData)
                {
                    // Row 1 is kept only when no row below it had data, so the grid always keeps
                    // one data row. That row is marked user-built and made editable.
                    if (i == 1 && !isFindHaveData)
                    {
                        WELRITEC.BidPriceLibrary.Model.SourceGridRow rowData = (this.gridMulPrice.Rows[i].Tag as WELRITEC.BidPriceLibrary.Model.SourceGridRow);
                        if (rowData != null)
                        {
                            rowData.BuildRowType = "buildByOneselfRow";
                        }
                        else
                        {
                            // ControlInvoke is used because this method also runs inside the
                            // LoadHelper.ShowMsg action during export.
                            this.ControlInvoke(() =>
                            {
                                this.gridMulPrice.Rows[i].Tag = new WELRITEC.BidPriceLibrary.Model.SourceGridRow()
                                {
                                    BuildRowType = "buildByOneselfRow"
                                };
                            });
                        }

                        for (int j = 0; j < grid.ColumnsCount; j++)
                        {
                            this.ControlInvoke(() =>
                            {
                                this.gridMulPrice[i, j].View.BackColor = SourceGridConsts.EditCellColor;
                                this.gridMulPrice[i, j].Editor.EditableMode = EditableMode.Default;
                            });
                        }
                        // The kept row is saved at once and the method returns before mulTableInfo
                        // is refreshed; SaveGridXml sets mulTableInfo itself.
                        this.SaveGridXml();
                        return;
                    }
                    else
                    {
                        this.ControlInvoke(() =>
                        {
                            this.gridMulPrice.Rows.Remove(i);
                        });
                        SourceGridTable tempSourceGridTable = this.gridMulPrice.Tag as SourceGridTable;
                        tempSourceGridTable.SourceGridRows.RemoveAt(i);
                    }
                }
            }
            // After the removals, the stored model is the grid's own Tag model, so later saves and
            // hidden-column lookups see the same rows.
            mulTableInfo = this.gridMulPrice.Tag as SourceGridTable;

        }

        /// <summary>
        /// 按总报价表数据重设总报价表列宽
        /// </summary>
        private void ReSetTotalPriceSize(string filePath)
        {
            // A missing file throws outside the try, so the exception reaches the caller; InitForm
            // catches it.
            if (!File.Exists(filePath))
            {
                throw new Exception(@"未找到数据文件，请确认文件路径是否正确！");
            }
            try
            {
                SourceGridTable tableInfo = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(filePath, "table");

                if (tableInfo == null || tableInfo.SourceGridRows == null || tableInfo.SourceGridRows.Count == 0)
                {
                    LogHelper.WriteLog("总报价表xml数据为空");
                    return;
                }
                // Widths come from the first row's columns as text such as "20%". With two
                // columns, the first gets its share minus 1 pixel and the second gets the
                // remainder minus 2, so a 878-pixel grid with "20%" gives 174 and 702. With more
                // columns, each gets its own share minus 1. A non-integer width fails
                // Convert.ToInt32 and is logged.
                int columnCount = tableInfo.ColumnCount;
                string isHaveSG = false.ToString();
                if (tableInfo.SourceGridRows[0].SourceGridColumns != null && tableInfo.SourceGridRows[0].SourceGridColumns.Count > 0)
                    isHaveSG = true.ToString();
                if (Convert.ToBoolean(isHaveSG))
                {

                    if (columnCount == 2)
                    {
                        int newWidth = Convert.ToInt32(tableInfo.SourceGridRows[0].SourceGridColumns[0].Width.Replace("%", ""));
                        gridTotal[0, 0].Column.Width = this.gridTotal.Width * newWidth / 100 - 1;
                        gridTotal[0, 1].Column.Width = this.gridTotal.Width - gridTotal[0, 0].Column.Width - 2;
                    }
                    else
                    {
                        for (int j = 0; j < columnCount; j++)
                        {
                            if (gridTotal[0, j] == null)
                                continue;
                            int newWidth = Convert.ToInt32(tableInfo.SourceGridRows[0].SourceGridColumns[j].Width.Replace("%", ""));
                            gridTotal[0, j].Column.Width = this.gridTotal.Width * newWidth / 100 - 1;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(@"初始化表格数据出错！", ex);
            }
        }

        private void ResetGridSize()
        {
            // Gives the total grid panel the space the multi grid rows do not need: the pnlGrid
            // height minus the summed row heights minus 50, but never below 120. For a 317-pixel
            // pnlGrid, three 30-pixel rows give 177, and five rows give 117, which is raised to
            // 120.
            int totalGridHight = 0; int rowCount = this.gridMulPrice.RowsCount;
            for (int i = 0; i < rowCount; i++)
            {
                totalGridHight = totalGridHight + ((RowInfo)this.gridMulPrice.Rows[i]).Height;
            }

            if (this.pnlGrid.Height - totalGridHight - 50 < 120)
            {
                this.panel1.Height = 120;
            }
            else
            {
                this.panel1.Height = this.pnlGrid.Height - totalGridHight - 50;
            }
        }

        private void FillPrice(int rowIndex)
        {
            // Opens FrmWriteTotalPrice with the unit and, on OK, writes its TotalPriceString into
            // column 1 of the given total row.
            using (FrmWriteTotalPrice frmWriteTotalPrice = new FrmWriteTotalPrice(unitStr, "", ""))
            {
                if (frmWriteTotalPrice.ShowDialog(this) == DialogResult.OK)
                {
                    string totalPriceStr = frmWriteTotalPrice.TotalPriceString;
                    this.gridTotal[rowIndex, 1].Value = totalPriceStr;
                }
            }
        }

        /// <summary>
        /// 检查单价相关单元格
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="rowIndex"></param>
        private void ReCalcRowPrice(SourceGrid.Grid grid, int rowIndex, int changeCellIndex)
        {
            try
            {
                // Row 0 is the header and is never recalculated.
                if (rowIndex < 1)
                {
                    return;
                }
                // The row's quote method chooses the formula: RATE multiplies the number by a
                // rate, while DEFALULT works with unit prices and tax. Errors are logged, not
                // thrown.
                BidPriceHelper.QuotePriceMethod quotePriceMethod = GetRowQuotePriceMethod(grid, rowIndex);
                switch (quotePriceMethod)
                {
                    case BidPriceHelper.QuotePriceMethod.DEFALULT:
                        ReCalcRowPriceDefault(grid, rowIndex, changeCellIndex);
                        break;
                    case BidPriceHelper.QuotePriceMethod.RATE:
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
        /// 计算当前行计算价格的方式
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        private BidPriceHelper.QuotePriceMethod GetRowQuotePriceMethod(SourceGrid.Grid grid, int rowIndex)
        {
            BidPriceHelper.QuotePriceMethod quotePriceMethodResult = BidPriceHelper.QuotePriceMethod.DEFALULT;
            try
            {
                // RATE needs a quote-method column, number, single-price and price columns, and a
                // quote cell whose Tag is a SourceGridCloumn with QuotePriceMethodCode "02".
                // Anything else, including an exception, yields DEFALULT.
                if (this.quotePriceMethodIndex != -1 && this.numberColIndex != -1 && this.singlePriceColIndex != -1 && this.priceColIndex != -1 && grid[rowIndex, this.quotePriceMethodIndex] != null && grid[rowIndex, this.quotePriceMethodIndex].Tag != null)
                {
                    SourceGridCloumn currentQuotePriceMethodCell = grid[rowIndex, this.quotePriceMethodIndex].Tag as SourceGridCloumn;
                    if (!string.IsNullOrEmpty(currentQuotePriceMethodCell.QuotePriceMethodCode) && "02".Equals(currentQuotePriceMethodCell.QuotePriceMethodCode))
                    {
                        quotePriceMethodResult = BidPriceHelper.QuotePriceMethod.RATE;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
            return quotePriceMethodResult;
        }


        /// <summary>
        /// 检查单价相关单元格
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="rowIndex"></param>
        private void ReCalcRowPriceDefault(SourceGrid.Grid grid, int rowIndex, int changeCellIndex)
        {
            try
            {
                // There is nothing to compute without either a number column or a tax-rate column.
                if (numberColIndex == -1 && taxRateColIndex == -1)
                {
                    return;
                }

                bool isNotaxCalc = false;
                bool isTotalCalc = false;
                bool isCalcNotax = false;
                bool isCalcTotal = false;
                bool isTaxRateToNotax = false;

                // Interactive branch. The column that changed decides which way tax is applied, so
                // editing one price never overwrites the value the user just typed.
                if (!isImportExcel)
                {
                    if (this.noTaxSinglePriceColIndex != -1)
                    {
                        if (grid[rowIndex, noTaxSinglePriceColIndex] != null)
                        {
                            isCalcNotax = true;
                            // Changing the no-tax unit price, the number or the tax rate
                            // recomputes the taxed unit price from the no-tax one.
                            if (changeCellIndex.Equals(noTaxSinglePriceColIndex) || changeCellIndex.Equals(this.numberColIndex) || changeCellIndex.Equals(taxRateColIndex))
                            {
                                if (this.taxRateColIndex != -1)
                                {
                                    if (grid[rowIndex, taxRateColIndex] != null)
                                    {
                                        double noTaxPriceValueTemp = 0.00;
                                        if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                                        {
                                            double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out noTaxPriceValueTemp);
                                        }
                                        else
                                        {
                                            noTaxPriceValueTemp = 0;
                                        }

                                        double taxRateValueTemp = 0.0;
                                        if (grid[rowIndex, taxRateColIndex].Value != null)
                                        {
                                            double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRateValueTemp);
                                        }
                                        else
                                        {
                                            taxRateValueTemp = 0;
                                        }


                                        double taxRateValue = 0;
                                        // The tax rate is normalised and written back before use.
                                        // Without a percent header it is formatted with "0.##", so
                                        // 0.1349 shows as 0.13. With one it goes through
                                        // Math.Round, which rounds halves to even, so 12.5 becomes
                                        // 12 and 13.5 becomes 14.
                                        if (!this.isTaxRateHasPercent)
                                        {
                                            string taxRateValueTempstr = string.Format("{0:0.##}", taxRateValueTemp);
                                            grid[rowIndex, taxRateColIndex].Value = taxRateValueTempstr;
                                            taxRateValue = double.Parse(taxRateValueTempstr);
                                        }
                                        else
                                        {
                                            string taxRateValueTempstr = Math.Round(taxRateValueTemp).ToString();
                                            grid[rowIndex, taxRateColIndex].Value = taxRateValueTempstr;
                                            taxRateValue = double.Parse(taxRateValueTempstr);
                                        }

                                        // Prices are formatted, written back and parsed again, so
                                        // later steps multiply the displayed, rounded value.
                                        string noTaxPriceStr = noTaxPriceValueTemp.ToString(priceStrFormat);
                                        grid[rowIndex, noTaxSinglePriceColIndex].Value = noTaxPriceStr;
                                        double noTaxPriceValue = double.Parse(noTaxPriceStr);


                                        // The taxed unit price is the no-tax unit price × (1 +
                                        // rate/100) with a percent header, or × (1 + rate) without
                                        // one. A no-tax price of 100 at rate 13 with a percent
                                        // header gives 113.
                                        if (this.singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                                        {
                                            if (isTaxRateHasPercent)
                                            {
                                                grid[rowIndex, singlePriceColIndex].Value = (noTaxPriceValue * (1 + taxRateValue / 100)).ToString(priceStrFormat);
                                            }
                                            else
                                            {
                                                grid[rowIndex, singlePriceColIndex].Value = (noTaxPriceValue * (1 + taxRateValue)).ToString(priceStrFormat);
                                            }
                                        }
                                        // Marks that the taxed price came from the no-tax one, so
                                        // the reverse step below does not run for the same edit.
                                        isTaxRateToNotax = true;
                                    }

                                }
                            }
                        }

                    }
                    //如果存在不含税单价则根据不含税单价重新计算单价，然后再计算总价
                    if (this.singlePriceColIndex != -1)
                    {
                        // Reverse direction: changing the taxed unit price, or the number or rate
                        // when the forward step did not run, recomputes the no-tax unit price.
                        if (grid[rowIndex, singlePriceColIndex] != null && !isTaxRateToNotax)
                        {
                            if (changeCellIndex.Equals(this.singlePriceColIndex) || changeCellIndex.Equals(this.numberColIndex) || changeCellIndex.Equals(taxRateColIndex))
                            {
                                if (this.taxRateColIndex != -1)
                                {
                                    if (grid[rowIndex, taxRateColIndex] != null)
                                    {
                                        if (noTaxSinglePriceColIndex != -1)
                                        {
                                            double singlePriceValueTemp = 0.00;
                                            if (grid[rowIndex, singlePriceColIndex].Value != null)
                                            {
                                                double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out singlePriceValueTemp);
                                            }
                                            else
                                            {
                                                singlePriceValueTemp = 0;
                                            }

                                            double taxRateValueTemp = 0.0;
                                            if (grid[rowIndex, taxRateColIndex].Value != null)
                                            {
                                                double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRateValueTemp);
                                            }
                                            else
                                            {
                                                taxRateValueTemp = 0;
                                            }


                                            double taxRateValue = 0;
                                            if (!this.isTaxRateHasPercent)
                                            {
                                                string taxRateValueTempstr = string.Format("{0:0.##}", taxRateValueTemp);
                                                grid[rowIndex, taxRateColIndex].Value = taxRateValueTempstr;
                                                taxRateValue = double.Parse(taxRateValueTempstr);
                                            }
                                            else
                                            {
                                                string taxRateValueTempstr = Math.Round(taxRateValueTemp).ToString();
                                                grid[rowIndex, taxRateColIndex].Value = taxRateValueTempstr;
                                                taxRateValue = double.Parse(taxRateValueTempstr);
                                            }

                                            string singlePriceStr = singlePriceValueTemp.ToString(priceStrFormat);
                                            grid[rowIndex, singlePriceColIndex].Value = singlePriceStr;
                                            double singlePriceValue = double.Parse(singlePriceStr);

                                            if (noTaxSinglePriceColIndex != -1 && grid[rowIndex, noTaxSinglePriceColIndex] != null)
                                            {
                                                // A zero rate copies the price. Otherwise the no-tax
                                                // price is taxed / (1 + rate/100) or taxed / (1 +
                                                // rate), so 113 at 13 with a percent header gives
                                                // 100.
                                                if (taxRateValue.Equals(0))
                                                {
                                                    grid[rowIndex, noTaxSinglePriceColIndex].Value = singlePriceValue.ToString(priceStrFormat);
                                                }
                                                else
                                                {
                                                    if (isTaxRateHasPercent)
                                                    {
                                                        grid[rowIndex, noTaxSinglePriceColIndex].Value = (singlePriceValue / (1 + taxRateValue / 100)).ToString(priceStrFormat);
                                                    }
                                                    else
                                                    {
                                                        grid[rowIndex, noTaxSinglePriceColIndex].Value = (singlePriceValue / (1 + taxRateValue)).ToString(priceStrFormat);
                                                    }
                                                }
                                            }

                                            isCalcNotax = true;
                                        }
                                    }

                                }
                            }
                        }

                    }
                    // With a number column, line totals follow from the unit prices: the no-tax
                    // total is the no-tax unit price × number, and the total is the unit price ×
                    // number. A unit price of 3.456 is first shown as 3.46, so 3 units give 10.38.
                    if (numberColIndex != -1)
                    {
                        if (grid[rowIndex, numberColIndex] != null)
                        {
                            isCalcTotal = true;
                            double numberValueTemp = 0.00;
                            if (grid[rowIndex, numberColIndex].Value != null)
                            {
                                double.TryParse(grid[rowIndex, numberColIndex].Value.ToString(), out numberValueTemp);
                            }
                            else
                            {
                                numberValueTemp = 0;
                            }
                            if (isCalcNotax)
                            {
                                double noTaxPriceTemp = 0;
                                if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                                {
                                    double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out noTaxPriceTemp);
                                }
                                else
                                {
                                    noTaxPriceTemp = 0;
                                }
                                string noTaxPriceStr = noTaxPriceTemp.ToString(priceStrFormat);
                                grid[rowIndex, noTaxSinglePriceColIndex].Value = noTaxPriceStr;
                                double noTaxPriceValueForCalc = double.Parse(noTaxPriceStr);


                                if (this.noTaxPriceColIndex != -1)
                                {
                                    if (grid[rowIndex, noTaxPriceColIndex] != null)
                                    {
                                        isNotaxCalc = true;
                                        grid[rowIndex, noTaxPriceColIndex].Value = (noTaxPriceValueForCalc * numberValueTemp).ToString(priceStrFormat);
                                    }
                                }
                            }

                            if (this.singlePriceColIndex != -1)
                            {
                                if (grid[rowIndex, singlePriceColIndex] != null)
                                {
                                    double singlePriceTemp = 0;
                                    if (grid[rowIndex, singlePriceColIndex].Value != null)
                                    {
                                        double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out singlePriceTemp);
                                    }
                                    else
                                    {
                                        singlePriceTemp = 0;
                                    }
                                    string singlePriceStr = singlePriceTemp.ToString(priceStrFormat);
                                    grid[rowIndex, singlePriceColIndex].Value = singlePriceStr;
                                    double singlePriceForCalc = double.Parse(singlePriceStr);
                                    if (this.priceColIndex != -1)
                                    {
                                        if (grid[rowIndex, priceColIndex] != null)
                                        {
                                            isTotalCalc = true;
                                            grid[rowIndex, priceColIndex].Value = (singlePriceForCalc * numberValueTemp).ToString(priceStrFormat);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Fallback when no total came from a unit price. The total is derived from the
                    // no-tax total plus tax and, when both a no-tax unit price and a number exist,
                    // recomputed as number × no-tax unit price × (1 + rate).
                    if (!isTotalCalc)
                    {
                        if (this.priceColIndex != -1)
                        {
                            if (!isNotaxCalc)
                            {
                                if (this.noTaxPriceColIndex != -1)
                                {
                                    if (this.taxRateColIndex != -1 && grid[rowIndex, taxRateColIndex] != null)
                                    {
                                        double taxRateValueTemp;
                                        if (grid[rowIndex, taxRateColIndex].Value != null)
                                        {
                                            double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRateValueTemp);
                                        }
                                        else
                                        {
                                            taxRateValueTemp = 0;
                                        }

                                        double noTaxPriceTemp = 0;
                                        if (grid[rowIndex, noTaxPriceColIndex].Value != null)
                                        {
                                            double.TryParse(grid[rowIndex, noTaxPriceColIndex].Value.ToString(), out noTaxPriceTemp);
                                        }
                                        else
                                        {
                                            noTaxPriceTemp = 0;
                                        }

                                        double taxRateValueForCalc = 0;
                                        if (!isTaxRateHasPercent)
                                        {
                                            string taxRateValueStr = string.Format("{0:0.##}", taxRateValueTemp);
                                            grid[rowIndex, taxRateColIndex].Value = taxRateValueStr;
                                            taxRateValueForCalc = double.Parse(taxRateValueStr);
                                        }
                                        else
                                        {
                                            string taxRateValueStr = Math.Round(taxRateValueTemp).ToString();
                                            grid[rowIndex, taxRateColIndex].Value = taxRateValueStr;
                                            taxRateValueForCalc = double.Parse(taxRateValueStr);
                                        }


                                        string noTaxPriceStr = noTaxPriceTemp.ToString(priceStrFormat);
                                        grid[rowIndex, noTaxPriceColIndex].Value = noTaxPriceStr;
                                        double noTaxPriceForValue = double.Parse(noTaxPriceStr);

                                        if (grid[rowIndex, priceColIndex] != null)
                                        {
                                            if (isTaxRateHasPercent)
                                            {
                                                isTotalCalc = true;
                                                grid[rowIndex, priceColIndex].Value = (noTaxPriceForValue * (taxRateValueForCalc / 100 + 1)).ToString(priceStrFormat);
                                            }
                                            else
                                            {
                                                isTotalCalc = true;
                                                grid[rowIndex, priceColIndex].Value = (noTaxPriceForValue * (taxRateValueForCalc + 1)).ToString(priceStrFormat);
                                            }

                                        }
                                    }
                                }

                            }
                            if (isCalcNotax && isCalcTotal)
                            {
                                if (this.taxRateColIndex != -1)
                                {
                                    if (grid[rowIndex, taxRateColIndex] != null)
                                    {

                                        double numberValueTemp = 0;
                                        if (grid[rowIndex, numberColIndex].Value != null)
                                        {
                                            double.TryParse(grid[rowIndex, numberColIndex].Value.ToString(), out numberValueTemp);
                                        }
                                        else
                                        {
                                            numberValueTemp = 0;
                                        }

                                        double taxRateValueTemp;
                                        if (grid[rowIndex, taxRateColIndex].Value != null)
                                        {
                                            double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRateValueTemp);
                                        }
                                        else
                                        {
                                            taxRateValueTemp = 0;
                                        }

                                        double noTaxPriceTemp = 0;
                                        if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                                        {
                                            double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out noTaxPriceTemp);
                                        }
                                        else
                                        {
                                            noTaxPriceTemp = 0;
                                        }

                                        double taxRateValue = 0;
                                        if (!isTaxRateHasPercent)
                                        {
                                            string taxRateValueStr = string.Format("{0:0.##}", taxRateValueTemp);
                                            grid[rowIndex, taxRateColIndex].Value = taxRateValueStr;
                                            taxRateValue = double.Parse(taxRateValueStr);

                                        }
                                        else
                                        {
                                            string taxRateValueStr = Math.Round(taxRateValueTemp).ToString();
                                            grid[rowIndex, taxRateColIndex].Value = taxRateValueStr;
                                            taxRateValue = double.Parse(taxRateValueStr);

                                        }

                                        string noTaxPriceStr = noTaxPriceTemp.ToString(priceStrFormat);
                                        grid[rowIndex, noTaxSinglePriceColIndex].Value = noTaxPriceStr;
                                        double noTaxPriceForValue = double.Parse(noTaxPriceStr);
                                        if (grid[rowIndex, priceColIndex] != null)
                                        {
                                            if (isTaxRateHasPercent)
                                            {
                                                isTotalCalc = true;
                                                grid[rowIndex, priceColIndex].Value = (numberValueTemp * noTaxPriceForValue * (taxRateValue / 100 + 1)).ToString(priceStrFormat);
                                            }
                                            else
                                            {
                                                isTotalCalc = true;
                                                grid[rowIndex, priceColIndex].Value = (numberValueTemp * noTaxPriceForValue * (taxRateValue + 1)).ToString(priceStrFormat);
                                            }

                                        }
                                    }

                                }
                            }
                        }
                    }
                }
                else
                {
                    // Import branch. Values arrive from a file, so no changed column is known.
                    // With a tax-rate column, a positive no-tax unit price drives the taxed price;
                    // otherwise the taxed price drives the no-tax price. Totals then follow as in
                    // the interactive branch.
                    bool doNoAnythingForCalc = true;
                    if (this.noTaxSinglePriceColIndex != -1)
                    {
                        if (grid[rowIndex, noTaxSinglePriceColIndex] != null)
                        {
                            isCalcNotax = true;
                            if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                            {
                                double noTaxPriceValueTemp, noTaxPriceValueForCalc;
                                double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out noTaxPriceValueTemp);

                                // The no-tax price must be positive here. An empty or zero value
                                // leaves doNoAnythingForCalc true, so the taxed price is used
                                // instead.
                                if (this.taxRateColIndex != -1 && noTaxPriceValueTemp > 0)
                                {
                                    double noTaxPriceValueTempForText;
                                    if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                                    {
                                        double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out noTaxPriceValueTempForText);
                                    }
                                    else
                                    {
                                        noTaxPriceValueTempForText = 0;
                                    }

                                    double taxRateValueTemp;
                                    if (grid[rowIndex, taxRateColIndex].Value != null)
                                    {
                                        double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRateValueTemp);
                                    }
                                    else
                                    {
                                        taxRateValueTemp = 0;
                                    }

                                    double taxRateValue = 0;
                                    if (!isTaxRateHasPercent)
                                    {
                                        string taxRateValueStr = string.Format("{0:0.##}", taxRateValueTemp);
                                        grid[rowIndex, taxRateColIndex].Value = taxRateValueStr;
                                        taxRateValue = double.Parse(taxRateValueStr);
                                    }
                                    else
                                    {
                                        string taxRateValueStr = Math.Round(taxRateValueTemp).ToString();
                                        grid[rowIndex, taxRateColIndex].Value = taxRateValueStr;
                                        taxRateValue = double.Parse(taxRateValueStr);
                                    }

                                    string noTaxPriceStr = noTaxPriceValueTempForText.ToString(priceStrFormat);
                                    grid[rowIndex, noTaxSinglePriceColIndex].Value = noTaxPriceStr;
                                    noTaxPriceValueForCalc = double.Parse(noTaxPriceStr);


                                    if (this.singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                                    {
                                        if (isTaxRateHasPercent)
                                        {
                                            grid[rowIndex, singlePriceColIndex].Value = (noTaxPriceValueForCalc * (1 + taxRateValue / 100)).ToString(priceStrFormat);
                                        }
                                        else
                                        {
                                            grid[rowIndex, singlePriceColIndex].Value = (noTaxPriceValueForCalc * (1 + taxRateValue)).ToString(priceStrFormat);
                                        }
                                    }
                                    isTaxRateToNotax = true;
                                    doNoAnythingForCalc = false;
                                }
                            }
                        }
                    }
                    // Reached when the no-tax unit price did not set the taxed one; the no-tax
                    // price is then derived from the taxed one.
                    if (doNoAnythingForCalc)
                    {
                        if (singlePriceColIndex != -1)
                        {
                            if (grid[rowIndex, singlePriceColIndex] != null)
                            {
                                if (this.taxRateColIndex != -1)
                                {
                                    if (grid[rowIndex, taxRateColIndex] != null)
                                    {
                                        if (noTaxSinglePriceColIndex != -1)
                                        {
                                            double singlePriceValueTemp;
                                            if (grid[rowIndex, singlePriceColIndex].Value != null)
                                            {
                                                double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out singlePriceValueTemp);
                                            }
                                            else
                                            {
                                                singlePriceValueTemp = 0;
                                            }

                                            double taxRateValueTemp;
                                            if (grid[rowIndex, taxRateColIndex].Value != null)
                                            {
                                                double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRateValueTemp);
                                            }
                                            else
                                            {
                                                taxRateValueTemp = 0;
                                            }

                                            double taxRateValue = 0;
                                            if (!isTaxRateHasPercent)
                                            {
                                                string taxRateValueStr = string.Format("{0:0.##}", taxRateValueTemp);
                                                grid[rowIndex, taxRateColIndex].Value = taxRateValueStr;
                                                taxRateValue = double.Parse(taxRateValueStr);
                                            }
                                            else
                                            {
                                                string taxRateValueStr = Math.Round(taxRateValueTemp).ToString();
                                                grid[rowIndex, taxRateColIndex].Value = taxRateValueStr;
                                                taxRateValue = double.Parse(taxRateValueStr);
                                            }

                                            string singlePriceStr = singlePriceValueTemp.ToString(priceStrFormat);
                                            grid[rowIndex, singlePriceColIndex].Value = singlePriceStr;
                                            double singlePriceValue = double.Parse(singlePriceStr);
                                            if (noTaxSinglePriceColIndex != -1 && grid[rowIndex, noTaxSinglePriceColIndex] != null)
                                            {
                                                if (taxRateValue.Equals(0))
                                                {
                                                    grid[rowIndex, noTaxSinglePriceColIndex].Value = singlePriceValue.ToString(priceStrFormat);
                                                }
                                                else
                                                {
                                                    if (isTaxRateHasPercent)
                                                    {
                                                        grid[rowIndex, noTaxSinglePriceColIndex].Value = (singlePriceValue / (1 + taxRateValue / 100)).ToString(priceStrFormat);
                                                    }
                                                    else
                                                    {
                                                        grid[rowIndex, noTaxSinglePriceColIndex].Value = (singlePriceValue / (1 + taxRateValue)).ToString(priceStrFormat);
                                                    }
                                                }

                                            }
                                            isCalcNotax = true;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Line totals from unit prices, the same as in the interactive branch.
                    if (numberColIndex != -1)
                    {
                        if (grid[rowIndex, numberColIndex] != null)
                        {
                            isCalcTotal = true;
                            double numberValueTemp;
                            if (grid[rowIndex, numberColIndex].Value != null)
                            {
                                double.TryParse(grid[rowIndex, numberColIndex].Value.ToString(), out numberValueTemp);
                            }
                            else
                            {
                                numberValueTemp = 0;
                            }
                            if (isCalcNotax)
                            {
                                double noTaxPriceValueTemp;
                                if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                                {
                                    double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out noTaxPriceValueTemp);
                                }
                                else
                                {
                                    noTaxPriceValueTemp = 0;
                                }

                                string noTaxPriceStr = noTaxPriceValueTemp.ToString(priceStrFormat);
                                grid[rowIndex, noTaxSinglePriceColIndex].Value = noTaxPriceStr;
                                double noTaxPriceValueForCalc = double.Parse(noTaxPriceStr);


                                if (this.noTaxPriceColIndex != -1)
                                {
                                    if (grid[rowIndex, noTaxPriceColIndex] != null)
                                    {
                                        isNotaxCalc = true;
                                        string valuestr = (noTaxPriceValueForCalc * numberValueTemp).ToString(priceStrFormat);
                                        grid[rowIndex, noTaxPriceColIndex].Value = valuestr;
                                    }
                                }
                            }

                            if (this.singlePriceColIndex != -1)
                            {
                                if (grid[rowIndex, singlePriceColIndex] != null)
                                {
                                    double singlePriceTemp;
                                    if (grid[rowIndex, singlePriceColIndex].Value != null)
                                    {
                                        double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out singlePriceTemp);
                                    }
                                    else
                                    {
                                        singlePriceTemp = 0;
                                    }

                                    string singlePriceStr = singlePriceTemp.ToString(priceStrFormat);
                                    grid[rowIndex, singlePriceColIndex].Value = singlePriceStr;
                                    double singlePriceForCalc = double.Parse(singlePriceStr);
                                    if (this.priceColIndex != -1)
                                    {
                                        if (grid[rowIndex, priceColIndex] != null)
                                        {
                                            isTotalCalc = true;
                                            grid[rowIndex, priceColIndex].Value = (singlePriceForCalc * numberValueTemp).ToString(priceStrFormat);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // The same fallbacks as the interactive branch, for tables without a usable
                    // unit price.
                    if (!isTotalCalc)
                    {
                        if (this.priceColIndex != -1)
                        {
                            if (!isNotaxCalc)
                            {
                                if (this.noTaxPriceColIndex != -1)
                                {
                                    if (this.taxRateColIndex != -1 && grid[rowIndex, taxRateColIndex] != null)
                                    {
                                        double taxRateValueTemp;
                                        if (grid[rowIndex, taxRateColIndex].Value != null)
                                        {
                                            double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRateValueTemp);
                                        }
                                        else
                                        {
                                            taxRateValueTemp = 0;
                                        }

                                        double noTaxPriceValueTemp;
                                        if (grid[rowIndex, noTaxPriceColIndex].Value != null)
                                        {
                                            double.TryParse(grid[rowIndex, noTaxPriceColIndex].Value.ToString(), out noTaxPriceValueTemp);
                                        }
                                        else
                                        {
                                            noTaxPriceValueTemp = 0;
                                        }

                                        double taxRateValue = 0;
                                        if (!isTaxRateHasPercent)
                                        {
                                            string taxRateValueStr = string.Format("{0:0.##}", taxRateValueTemp);
                                            grid[rowIndex, taxRateColIndex].Value = taxRateValueStr;
                                            taxRateValue = double.Parse(taxRateValueStr);
                                        }
                                        else
                                        {
                                            string taxRateValueStr = Math.Round(taxRateValueTemp).ToString();
                                            grid[rowIndex, taxRateColIndex].Value = taxRateValueStr;
                                            taxRateValue = double.Parse(taxRateValueStr);
                                        }

                                        string noTaxPriceStr = noTaxPriceValueTemp.ToString(priceStrFormat);
                                        grid[rowIndex, noTaxPriceColIndex].Value = noTaxPriceStr;
                                        double noTaxPriceValue = double.Parse(noTaxPriceStr);

                                        if (grid[rowIndex, priceColIndex] != null)
                                        {


                                            if (isTaxRateHasPercent)
                                            {
                                                isTotalCalc = true;
                                                grid[rowIndex, priceColIndex].Value = (noTaxPriceValue * (taxRateValue / 100 + 1)).ToString(priceStrFormat);
                                            }
                                            else
                                            {
                                                isTotalCalc = true;
                                                grid[rowIndex, priceColIndex].Value = (noTaxPriceValue * (taxRateValue + 1)).ToString(priceStrFormat);
                                            }

                                        }

                                    }
                                }
                            }

                            if (isCalcNotax && isCalcTotal)
                            {
                                if (this.taxRateColIndex != -1 && grid[rowIndex, taxRateColIndex] != null)
                                {
                                    double numberValueTemp;
                                    if (grid[rowIndex, numberColIndex].Value != null)
                                    {
                                        double.TryParse(grid[rowIndex, numberColIndex].Value.ToString(), out numberValueTemp);
                                    }
                                    else
                                    {
                                        numberValueTemp = 0;
                                    }

                                    double taxRateValueTemp;
                                    if (grid[rowIndex, taxRateColIndex].Value != null)
                                    {
                                        double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRateValueTemp);
                                    }
                                    else
                                    {
                                        taxRateValueTemp = 0;
                                    }

                                    double noTaxPriceValueTemp;
                                    if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                                    {
                                        double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out noTaxPriceValueTemp);
                                    }
                                    else
                                    {
                                        noTaxPriceValueTemp = 0;
                                    }

                                    double taxRateValue = 0;
                                    if (!isTaxRateHasPercent)
                                    {
                                        string taxRateValueStr = string.Format("{0:0.##}", taxRateValueTemp);
                                        grid[rowIndex, taxRateColIndex].Value = taxRateValueStr;
                                        taxRateValue = double.Parse(taxRateValueStr);

                                    }
                                    else
                                    {
                                        string taxRateValueStr = Math.Round(taxRateValueTemp).ToString();
                                        grid[rowIndex, taxRateColIndex].Value = taxRateValueStr;
                                        taxRateValue = double.Parse(taxRateValueStr);
                                    }

                                    string noTaxPriceStr = noTaxPriceValueTemp.ToString(priceStrFormat);
                                    grid[rowIndex, noTaxSinglePriceColIndex].Value = noTaxPriceStr;
                                    double noTaxPriceValue = double.Parse(noTaxPriceStr);

                                    if (grid[rowIndex, priceColIndex] != null)
                                    {
                                        if (isTaxRateHasPercent)
                                        {
                                            isTotalCalc = true;
                                            grid[rowIndex, priceColIndex].Value = (numberValueTemp * noTaxPriceValue * (taxRateValue / 100 + 1)).ToString(priceStrFormat);
                                        }
                                        else
                                        {
                                            isTotalCalc = true;
                                            grid[rowIndex, priceColIndex].Value = (numberValueTemp * noTaxPriceValue * (taxRateValue + 1)).ToString(priceStrFormat);
                                        }

                                    }
                                }
                            }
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
        /// 检查倍率计价当前行的相关单元格
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="rowIndex"></param>
        /// <param name="changeCellIndex"></param>
        private void ReCalcRowPriceRate(SourceGrid.Grid grid, int rowIndex, int changeCellIndex)
        {
            try
            {
                // Rate pricing: the total is the number × the rate. The method returns early only
                // when all three columns are missing, and the number cell must hold a value for
                // anything to change.
                if (this.numberColIndex == -1 && this.singlePriceColIndex == -1 && this.priceColIndex == -1)
                {
                    return;
                }
                if (grid[rowIndex, this.numberColIndex].Value != null)
                {
                    double numberValueTemp = 0.00;
                    if (grid[rowIndex, this.numberColIndex].Value != null)
                    {
                        double.TryParse(grid[rowIndex, this.numberColIndex].Value.ToString(), out numberValueTemp);
                    }
                    else
                    {
                        numberValueTemp = 0;
                    }

                    double singlePriceTemp = 0.00;
                    if (grid[rowIndex, this.singlePriceColIndex].Value != null)
                    {
                        double.TryParse(grid[rowIndex, this.singlePriceColIndex].Value.ToString(), out singlePriceTemp);
                    }
                    else
                    {
                        singlePriceTemp = 0;
                    }

                    double singlePriceValueForCalc = 0.00;
                    string singlePriceStr = "";
                    // The rate is written back with more decimals than prices: three for a % or ‰
                    // header; otherwise six when singlePriceMatchPerStr is "02" and five in every
                    // other case.
                    if (!isSinglePriceHasPercent)
                    {
                        singlePriceStr = singlePriceMatchPerStr.Equals("01") ? string.Format("{0:0.#####}", singlePriceTemp) : (singlePriceMatchPerStr.Equals("02") ? string.Format("{0:0.######}", singlePriceTemp) : string.Format("{0:0.#####}", singlePriceTemp));
                    }
                    else
                    {
                        singlePriceStr = string.Format("{0:0.###}", singlePriceTemp);
                    }

                    grid[rowIndex, this.singlePriceColIndex].Value = singlePriceStr;
                    singlePriceValueForCalc = double.Parse(singlePriceStr);

                    // A percent rate gives number × rate/100, a per-mille rate gives number ×
                    // rate/1000, and a plain value gives number × value. A number of 200000 at
                    // 1.5% gives 3000, and at 1.5‰ gives 300.
                    if (this.priceColIndex != -1 && grid[rowIndex, this.priceColIndex] != null)
                    {
                        if (isSinglePriceHasPercent)
                        {
                            if (singlePriceMatchPerStr.Equals("01"))
                            {
                                grid[rowIndex, this.priceColIndex].Value = (numberValueTemp * (singlePriceValueForCalc / 100)).ToString(priceStrFormat);
                            }
                            else if (singlePriceMatchPerStr.Equals("02"))
                            {
                                grid[rowIndex, this.priceColIndex].Value = (numberValueTemp * (singlePriceValueForCalc / 1000)).ToString(priceStrFormat);
                            }
                        }
                        else
                        {
                            grid[rowIndex, this.priceColIndex].Value = (numberValueTemp * singlePriceValueForCalc).ToString(priceStrFormat);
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
        /// 检查当前行的单价相关单元格 (团购模板专用)
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="rowIndex"></param>
        private void ReCalcGroupBuyTemplateRowPrice(SourceGrid.Grid grid, int rowIndex, int changeCellIndex)
        {
            // The header row is skipped.
            if (rowIndex < 1)
            {
                return;
            }
            // Group-buy rows: the unit price is the sum of the columns in
            // addToSinglePriceListCount, and the total is the unit price × number.
            if (numberColIndex == -1 && addToSinglePriceListCount.Count <= 0 && singlePriceColIndex == -1)
            {
                return;
            }
            bool isSingPriceCalc = false;
            bool isTotalCalc = false;
            bool isCalcTotal = false;

            double tempCalcSingle = 0;
            // The unit price is rebuilt only when one of its component columns or the number
            // changed. Each step adds one component, rounds the running sum with priceStrFormat
            // and writes it, so the last write holds the full sum: components 10 and 2.5 give
            // 12.5.
            if (addToSinglePriceListCount.Contains(changeCellIndex) || changeCellIndex == this.numberColIndex)
            {
                foreach (int addToSingleIndex in addToSinglePriceListCount)
                {
                    double tmpVal = 0;
                    if (addToSingleIndex != -1 && grid[rowIndex, addToSingleIndex] != null && grid[rowIndex, addToSingleIndex].Value != null)
                    {
                        double.TryParse(grid[rowIndex, addToSingleIndex].Value.ToString(), out tmpVal);
                    }
                    else
                    {
                        tmpVal = 0;
                    }
                    tempCalcSingle = tempCalcSingle + tmpVal;
                    string singleTemp = tempCalcSingle.ToString(priceStrFormat);

                    if (this.singlePriceColIndex != -1 && grid[rowIndex, this.singlePriceColIndex] != null)
                    {
                        grid[rowIndex, this.singlePriceColIndex].Value = singleTemp;
                    }
                    tempCalcSingle = double.Parse(singleTemp);
                    isSingPriceCalc = true;
                }
            }

            // With a number column the total is the unit price × number, so 12.5 × 4 = 50. When no
            // component changed, the unit price already in the cell is used.
            if (numberColIndex != -1 && grid[rowIndex, numberColIndex] != null)
            {
                double numberValueTemp;
                if (grid[rowIndex, numberColIndex].Value != null)
                {
                    double.TryParse(grid[rowIndex, numberColIndex].Value.ToString(), out numberValueTemp);
                }
                else
                {
                    numberValueTemp = 0;
                }

                if (isSingPriceCalc)
                {
                    if (this.priceColIndex != -1)
                    {
                        if (grid[rowIndex, priceColIndex] != null)
                        {
                            isTotalCalc = true;
                            grid[rowIndex, priceColIndex].Value = (tempCalcSingle * numberValueTemp).ToString(priceStrFormat);
                        }
                    }

                }
                else
                {
                    if (this.singlePriceColIndex != -1)
                    {
                        if (grid[rowIndex, singlePriceColIndex] != null)
                        {
                            if (grid[rowIndex, singlePriceColIndex].Value != null)
                            {
                                double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out tempCalcSingle);
                            }
                            else
                            {
                                tempCalcSingle = 0;
                            }

                            string singleTemp = tempCalcSingle.ToString(priceStrFormat);
                            grid[rowIndex, singlePriceColIndex].Value = singleTemp;
                            double singleCalc = double.Parse(singleTemp);
                            if (this.priceColIndex != -1)
                            {
                                if (grid[rowIndex, priceColIndex] != null)
                                {
                                    isTotalCalc = true;
                                    grid[rowIndex, priceColIndex].Value = (singleCalc * numberValueTemp).ToString(priceStrFormat);
                                }
                            }
                        }
                    }
                }

            }

            // Without a number column, the total equals the unit price and is written as a number
            // rather than as formatted text.
            if (!isTotalCalc)
            {
                if (this.priceColIndex != -1)
                {
                    if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                    {
                        if (grid[rowIndex, singlePriceColIndex].Value != null)
                        {
                            double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out tempCalcSingle);
                        }
                        else
                        {
                            tempCalcSingle = 0;
                        }

                        string singleTemp = tempCalcSingle.ToString(priceStrFormat);
                        grid[rowIndex, singlePriceColIndex].Value = singleTemp;
                        double singleCalc = double.Parse(singleTemp);
                        if (this.priceColIndex != -1)
                        {
                            if (grid[rowIndex, priceColIndex] != null)
                            {
                                isTotalCalc = true;
                                grid[rowIndex, priceColIndex].Value = singleCalc;
                            }
                        }
                    }
                    else
                    {
                        if (isSingPriceCalc)
                        {
                            string singleTemp = tempCalcSingle.ToString(priceStrFormat);
                            double singleCalc = double.Parse(singleTemp);
                            if (this.priceColIndex != -1)
                            {
                                if (grid[rowIndex, priceColIndex] != null)
                                {
                                    grid[rowIndex, priceColIndex].Value = singleCalc;
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 重新计算最后的总报价
        /// </summary>
        private void ReCalcTotalPrice(SourceGrid.Grid grid)
        {
            // Skipped during import and paste. It acts only on the grid named "gridMulPrice" and
            // needs the total grid and a price column. It writes the taxed grand total into
            // totalRowIndex, and the no-tax one into noTaxTotalRowIndex when that row exists.
            if (!isImportExcel)
            {
                try
                {
                    if (grid.Name == "gridMulPrice")
                    {
                        if (this.gridTotal == null || priceColIndex == -1)
                            return;

                        if (this.totalRowIndex != -1)
                        {
                            TotalPriceCalc(this.priceColIndex, totalRowIndex, grid);
                        }
                        if (this.noTaxTotalRowIndex != -1)
                        {
                            TotalPriceCalc(this.noTaxPriceColIndex, noTaxTotalRowIndex, grid);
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
                LogHelper.WriteLog("导入Excel的过程中无需计算总价");
            }

        }

        private void ReCalcSubTotalPrice(SourceGrid.Grid grid, int rowIndex, int columnIndex)
        {
            // Updates a subtotal after a price or no-tax price cell changes.
            if (columnIndex != noTaxPriceColIndex && columnIndex != priceColIndex)
                return;
            double value = 0;

            if (calcRowsInfo.Count <= 0)
                return;
            // calcRowsInfo keys are read in enumeration order, which follows the row order in
            // which they were added. For a changed ordinary row, the rows between the previous
            // subtotal and the next one are summed into that next subtotal. With subtotals at rows
            // 5 and 10, a change in row 7 sums rows 6–9 into row 10.
            if (!calcRowsInfo.ContainsKey(rowIndex))
            {
                int tempRowIndex = 0;
                int nextNoSubTotalRowIndex = 0;
                foreach (int key in calcRowsInfo.Keys)
                {
                    if (key > rowIndex)
                    {
                        nextNoSubTotalRowIndex = key;
                        break;
                    }
                    tempRowIndex = key + 1;
                }
                // There is no subtotal row below the changed row, so nothing is updated.
                if (nextNoSubTotalRowIndex == 0)
                    return;
                for (int i = tempRowIndex; i < nextNoSubTotalRowIndex; i++)
                {
                    if (grid[i, columnIndex] == null)
                        continue;
                    if (grid[i, columnIndex].Value != null)
                    {
                        double price;
                        double.TryParse(grid[i, columnIndex].Value.ToString(), out price);
                        value = value + price;
                    }
                }
                if (grid[nextNoSubTotalRowIndex, columnIndex] != null)
                {
                    grid[nextNoSubTotalRowIndex, columnIndex].Value = value;
                    rowIndex = nextNoSubTotalRowIndex;
                }
            }

            // The subtotal, now in its own row, is shown in the mapped total-grid row as the "小写："
            // amount plus the "大写：" upper-case amount. An unmapped SubTotalCalcType is only
            // logged.
            if (!calcRowsInfo.ContainsKey(rowIndex))
            { return; }
            if (columnIndex == noTaxPriceColIndex)
            {
                if (notaxSubTotalColList.ContainsKey(calcRowsInfo[rowIndex]))
                {
                    double.TryParse(grid[rowIndex, columnIndex].Value.ToString(), out value);
                    int totalIndex = notaxSubTotalColList[calcRowsInfo[rowIndex]];
                    this.gridTotal[totalIndex, 1].Value = "小写：" + value.ToString(priceStrFormat) + "\r\n大写：" + ConvertUpperPrice(value.ToString());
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
                    double.TryParse(grid[rowIndex, columnIndex].Value.ToString(), out value);
                    int totalIndex = totalPriceSubTotalColList[calcRowsInfo[rowIndex]];
                    this.gridTotal[totalIndex, 1].Value = "小写：" + value.ToString(priceStrFormat) + "\r\n大写：" + ConvertUpperPrice(value.ToString());
                }
                else
                {
                    LogHelper.WriteLog("总报价中未找到小计行：" + calcRowsInfo[rowIndex]);
                }
            }
        }


        /// <summary>
        /// 获得价格的显示模式
        /// </summary>
        /// <param name="formateStr"></param>
        /// <param name="isWanyuan"></param>
        private void GetPriceFormat(out string formateStr, out bool isWanyuan)
        {
            // The default is two decimals in yuan. The unit is trimmed and a 3-character "单位：" or
            // "单位:" prefix removed. A unit containing "万元" switches to six decimals, so "单位：万元"
            // yields unitStr "万元", isWanyuan true and "0.######".
            formateStr = "0.##";
            isWanyuan = false;
            unitStr = mulPriceFileItem.Unit.ToString().Trim();
            if (unitStr.StartsWith("单位：") || unitStr.StartsWith("单位:"))
            {
                unitStr = unitStr.Substring(3, unitStr.Length - 3);
            }
            if (unitStr.Contains("万元"))
            {
                isWanyuan = true;
                formateStr = "0.######";
            }
        }

        private void TotalPriceCalc(int excelTotalColumnIndex, int calcRowIndex, SourceGrid.Grid grid)
        {
            // Sums one column of the multi grid from row 1, skipping empty cells and subtotal
            // rows. In hierarchical mode it also skips rows whose index is empty or not a plain
            // integer, so only top-level rows count: rows 1, 1.1, 1.2 and 2 priced 100, 60, 40 and
            // 50 give 150.
            double totalValueTemp = 0;
            for (int iIndex = 1; iIndex < gridMulPrice.RowsCount; iIndex++)
            {
                if (gridMulPrice[iIndex, excelTotalColumnIndex].Value != null)
                {
                    if (calcRowsInfo.ContainsKey(iIndex))
                        continue;
                    if (multiHasCalcType == BidPriceHelper.MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather && this.indexColIndex > -1 && (gridMulPrice[iIndex, this.indexColIndex].Value == null || (gridMulPrice[iIndex, this.indexColIndex].Value != null && !IndexColIsLevelFather(gridMulPrice[iIndex, this.indexColIndex].Value))))
                    {
                        continue; //层级有存在时的计算逻辑
                    }

                    double detailTotalPriceValue = 0.0;
                    double.TryParse(gridMulPrice[iIndex, excelTotalColumnIndex].Value.ToString(), out detailTotalPriceValue);
                    totalValueTemp = totalValueTemp + detailTotalPriceValue;
                }

            }

            // The raw sum is kept in totalPrice. A negative sum leaves the total cell unchanged.
            totalPrice = totalValueTemp;
            if (totalValueTemp >= 0)
            {
                // For 万元, the yuan value (×10000) is checked against 10^12 and converted to upper
                // case, while the small figure keeps the 万元 unit, so 12.5 shows as 12.5万元 with the
                // upper case of 125000. A total at or above the limit gets the out-of-range text
                // that SaveData and IsExceedBidPrice look for.
                if (isWanYuan)
                {
                    double totalValueTempCalc = totalValueTemp * 10000;
                    if (totalValueTempCalc >= 1000000000000.00)
                    {
                        gridTotal[calcRowIndex, 1].Value = "总报价超出最大范围(范围:0 - 10000亿 之间)";
                        return;
                    }
                    string tempStr = ConvertUpperPrice(totalValueTempCalc.ToString());
                    gridTotal[calcRowIndex, 1].Value = "小写：" + totalValueTemp.ToString(priceStrFormat) + "万元\r\n大写：" + tempStr;
                }
                else
                {
                    if (totalValueTemp >= 1000000000000.00)
                    {
                        gridTotal[calcRowIndex, 1].Value = "总报价超出最大范围(范围:0 - 10000亿 之间)";
                        return;
                    }
                    string tempStr = ConvertUpperPrice(totalValueTemp.ToString());
                    gridTotal[calcRowIndex, 1].Value = "小写：" + totalValueTemp.ToString(priceStrFormat) + "元\r\n大写：" + tempStr;
                }
            }

        }

        private bool IndexColIsLevelFather(object indexCellValue)
        {
            // True when the trimmed index is non-empty, has no '.', and parses as an int. "1" and
            // "12" are top level, while "1.1", "A" and "" are not. Any exception counts as not top
            // level.
            bool result = true;
            try
            {
                //判断正则是否有小数点，有小数点则判断为子级
                string indexKey = indexCellValue.ToString().Trim();

                if (!string.IsNullOrEmpty(indexKey) && !indexKey.Contains("."))
                {
                    int temp = 0;
                    bool isInt = int.TryParse(indexKey, out temp);
                    if (!isInt) result = false;

                }
                else
                    result = false;
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// 多报价界面转化到HTML
        /// </summary>
        private void ConvertMulGridFromXmltoHtml()
        {
            // Rebuilds the price-table HTML from the saved XML files.
            string totalxml = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.MulTotalPriceGridXMLFileName);
            string xmlPath = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName);
            string gridhtml = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.MulPriceGridHtmlFileName);
            string htmlPath = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.PriceTableHtmlFileName);
            System.Text.Encoding ecoding = this.GetFileEncodeType(htmlPath);
            StreamReader fileStream = new StreamReader(htmlPath, ecoding);

            string htmlStr = fileStream.ReadToEnd();
            fileStream.Close();

            // The HTML is read with its detected encoding and its closing table tags are counted
            // case-insensitively. With two tables, the multi grid and the total grid go in
            // separate places; with one table, both go in its place. Any other count is reported
            // as a bad structure.
            int count = Regex.Matches(htmlStr.ToLower(), "</table>").Count;//计算匹配表格数量
            if (count == 2)
            {
                XmlInsertToHtmlHaveTwoTable(totalxml, xmlPath, htmlPath);
            }
            else if (count == 1)
            {
                XmlInsertToHtmlHaveOneTable(totalxml, xmlPath, htmlPath);
            }
            else
            {
                FrmMessage.ShowModal("报价表结构不正确！" + count);
                LogHelper.WriteLog($"报价表结构不正确：{count}");
            }
        }

        private string InsertTableToHtml(string xmlTableFile, System.Text.Encoding ecoding)
        {
            // Reads an XML table file as UTF-8 and converts it through GB2312 when the HTML
            // encoding is not the UTF8 instance. It then replaces everything before the first
            // "<tr" with a fixed table tag, so the file must contain "<tr".
            StreamReader fileStream = new StreamReader(xmlTableFile, System.Text.Encoding.UTF8);
            string xmlStr = fileStream.ReadToEnd();
            if (ecoding != System.Text.Encoding.UTF8)
            {
                xmlStr = this.utf8_gb2312(xmlStr);
            }
            fileStream.Close();
            string tableStyle = "<table class=MsoTableGrid border=1 cellspacing=0 cellpadding=0 width=\"100%\"  style='width:100.0%;border-collapse:collapse;border:none;mso-border-alt:solid windowtext .5pt;  mso-yfti-tbllook:1184;mso-padding-alt:0cm 5.4pt 0cm 5.4pt'>";
            int trIndex = xmlStr.IndexOf("<tr");
            xmlStr = tableStyle + xmlStr.Substring(trIndex, xmlStr.Length - trIndex);

            return xmlStr;
        }

        /// <summary>
        /// 该方法是针对单价分报价类型专有的替换方法 该方法耦合程度较大 无特殊需要不建议替换
        /// </summary>
        /// <param name="xmlTotalPath"></param>
        /// <param name="xmlPath"></param>
        /// <param name="htmlPath"></param>
        private void XmlInsertToHtmlHaveTwoTable(string xmlTotalPath, string xmlPath, string htmlPath)
        {
            // Splits the HTML at its two tables into the part before the first table, the part
            // between the tables and the part after the second; 8 is the length of "</table>". The
            // first table is replaced by the multi grid and the second by the total grid, each
            // starting with the same table tag, and the file is rewritten in its original
            // encoding.
            string multiPriceXmlHtmstr = GetGridHtmlString(xmlPath);

            StreamReader totalfileStream = new StreamReader(xmlTotalPath, System.Text.Encoding.UTF8);

            string xmlTotalPriceHtmstr = totalfileStream.ReadToEnd();
            totalfileStream.Close();

            System.Text.Encoding ecoding = this.GetFileEncodeType(htmlPath);
            StreamReader fileStream = new StreamReader(htmlPath, ecoding);

            string htmlStr = fileStream.ReadToEnd();
            fileStream.Close();

            int startIndex = htmlStr.IndexOf("<table", StringComparison.InvariantCultureIgnoreCase);//获取
            int endIndex = htmlStr.IndexOf("</table>", StringComparison.InvariantCultureIgnoreCase);
            string beginHtml = htmlStr.Substring(0, startIndex);


            string htmlTemp = htmlStr.Substring(endIndex + 8, htmlStr.Length - endIndex - 8);
            int startIndex2 = htmlTemp.IndexOf("<table", StringComparison.InvariantCultureIgnoreCase);//获取
            int endIndex2 = htmlTemp.IndexOf("</table>", StringComparison.InvariantCultureIgnoreCase);
            string middleHtml = htmlTemp.Substring(0, startIndex2);
            string endHtml = htmlTemp.Substring(endIndex2 + 8, htmlTemp.Length - endIndex2 - 8);

            string tableStyle = "<table class=MsoTableGrid border=1 cellspacing=0 cellpadding=0 width=\"100%\"  style='width:100.0%;border-collapse:collapse;border:none;mso-border-alt:solid windowtext .5pt;  mso-yfti-tbllook:1184;mso-padding-alt:0cm 5.4pt 0cm 5.4pt'>";
            int trIndex = multiPriceXmlHtmstr.IndexOf("<tr");
            multiPriceXmlHtmstr = tableStyle + multiPriceXmlHtmstr.Substring(trIndex, multiPriceXmlHtmstr.Length - trIndex);

            int trIndex2 = xmlTotalPriceHtmstr.IndexOf("<tr");
            xmlTotalPriceHtmstr = tableStyle + xmlTotalPriceHtmstr.Substring(trIndex2, xmlTotalPriceHtmstr.Length - trIndex2);


            htmlStr = beginHtml + multiPriceXmlHtmstr + middleHtml + xmlTotalPriceHtmstr + endHtml;

            StreamWriter writer = new StreamWriter(htmlPath, false, ecoding);
            writer.Write(htmlStr);
            writer.Close();
        }

        private void XmlInsertToHtmlHaveOneTable(string xmlTotalPath, string xmlPath, string htmlPath)
        {
            // Keeps the HTML before the first table and after the last one, puts the multi grid
            // followed by the total grid in between, and rewrites the file in the detected
            // encoding.
            Encoding ecoding = GetType(htmlPath);
            StreamReader fileStream = new StreamReader(htmlPath, ecoding);

            string htmlStr = fileStream.ReadToEnd();
            fileStream.Close();

            int startIndex = htmlStr.IndexOf("<table", StringComparison.InvariantCultureIgnoreCase);//获取
            int endIndex = htmlStr.LastIndexOf("</table>", StringComparison.InvariantCultureIgnoreCase);
            string beginHtml = htmlStr.Substring(0, startIndex);

            string endHtml = htmlStr.Substring(endIndex + 8, htmlStr.Length - endIndex - 8);

            string multiPriceXmlHtmstr = GetGridHtmlString(xmlPath);
            string xmlTotalPriceHtmstr = InsertTableToHtml(xmlTotalPath, ecoding);

            htmlStr = beginHtml + multiPriceXmlHtmstr + xmlTotalPriceHtmstr + endHtml;

            StreamWriter writer = new StreamWriter(htmlPath, false, ecoding);
            writer.Write(htmlStr);
            writer.Close();

        }

        /// <summary>
        /// 导出总报价文件
        /// </summary>
        private void ExportTotalXml()
        {
            // Writes the total grid to totalPriceXml, deleting the old file first. Each row's Tag
            // model is deep-cloned and given fresh columns built from the cells' SourceGridCloumn
            // Tags, with ContentValue set to the current cell text. A cell that fails is logged
            // and left out; other errors are logged and rethrown.
            if (File.Exists(totalPriceXml))
            {
                File.Delete(totalPriceXml);
            }

            try
            {
                //判断数据源是否存在
                if (gridTotal == null)
                {
                    return;
                }

                SourceGridTable soureGrideInfo = new SourceGridTable()
                {
                    RowCount = this.gridTotal.RowsCount,
                    ColumnCount = this.gridTotal.ColumnsCount,
                    Width = this.gridTotal.Width,
                    SourceGridRows = new List<WELRITEC.BidPriceLibrary.Model.SourceGridRow>(),
                };
                List<Point> list = new List<Point>();//存储以显示的单元
                for (int i = 0; i < gridTotal.RowsCount; i++)
                {
                    WELRITEC.BidPriceLibrary.Model.SourceGridRow rowInfo = (this.gridTotal.Rows[i].Tag as WELRITEC.BidPriceLibrary.Model.SourceGridRow).DeepCloneBySerialize<WELRITEC.BidPriceLibrary.Model.SourceGridRow>();
                    rowInfo.SourceGridColumns = new List<WELRITEC.BidPriceLibrary.Model.SourceGridCloumn>();
                    for (int j = 0; j < gridTotal.ColumnsCount; j++)
                    {
                        try
                        {
                            if (list.Contains(new Point(i, j)))
                                continue;
                            // The Tag object itself receives the new ContentValue and is added to
                            // the row; it is not copied.
                            SourceGrid.Cells.Cell c2 = (SourceGrid.Cells.Cell)gridTotal[i, j];
                            WELRITEC.BidPriceLibrary.Model.SourceGridCloumn c2Tag = (WELRITEC.BidPriceLibrary.Model.SourceGridCloumn)c2.Tag;
                            c2Tag.ContentValue = c2.Value != null ? c2.Value.ToString() : string.Empty;
                            rowInfo.SourceGridColumns.Add(c2Tag);
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog(ex.Message, ex);
                        }

                    }
                    soureGrideInfo.SourceGridRows.Add(rowInfo);
                }

                XmlSerializerHelper.SerializerToFile<SourceGridTable>(soureGrideInfo, totalPriceXml);

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保存多项报价总报价项失败！", ex);
                throw ex;
            }
        }


        /// <summary>
        /// 保存Grid
        /// </summary>
        private void SaveGridXml()
        {

            // The old file is replaced only after the new one has been written. Any failure is
            // logged and rethrown, so callers must handle the exception.
            try
            {
                //判断数据源是否存在
                if (gridMulPrice == null)
                {
                    throw new Exception("数据源不存在");
                }

                SourceGridTable soureGrideInfo = new SourceGridTable()
                {
                    SourceGridRows = new List<WELRITEC.BidPriceLibrary.Model.SourceGridRow>()
                };

                // The grid's shape and the table-level flags are carried over, so reloading builds
                // the same grid.
                soureGrideInfo.RowCount = gridMulPrice.RowsCount;
                soureGrideInfo.ColumnCount = gridMulPrice.ColumnsCount;
                soureGrideInfo.Width = this.gridMulPrice.Width;

                soureGrideInfo.ForbidAddNewRow = mulTableInfo.IsForbidAddNewRow.ToString().ToLower();
                soureGrideInfo.MultiHasCalcType = mulTableInfo.MultiHasCalcType;
                List<Point> list = new List<Point>();//存储已显示的单元
                // Each row's model is deep-cloned and rebuilt with height "30". The list marks
                // positions covered by merged cells already written, so a merged cell is emitted
                // once, from its top-left cell, with its spans and real column index.
                for (int i = 0; i < gridMulPrice.RowsCount; i++)
                {
                    WELRITEC.BidPriceLibrary.Model.SourceGridRow rowInfo = (this.gridMulPrice.Rows[i].Tag as WELRITEC.BidPriceLibrary.Model.SourceGridRow).DeepCloneBySerialize<WELRITEC.BidPriceLibrary.Model.SourceGridRow>();
                    rowInfo.SourceGridColumns = new List<WELRITEC.BidPriceLibrary.Model.SourceGridCloumn>();
                    rowInfo.Height = "30";
                    if (i == 0)
                    {
                        // The header row takes isCanRowEdit when it is set and keeps its own
                        // IsCanFillRow otherwise.
                        rowInfo.IsCanFillRow = isCanRowEdit ?? rowInfo.IsCanFillRow;
                    }
                    for (int j = 0; j < gridMulPrice.ColumnsCount; j++)
                    {
                        if (list.Contains(new Point(i, j)))
                            continue;
                        SourceGrid.Cells.Cell c2 = (SourceGrid.Cells.Cell)gridMulPrice[i, j];
                        WELRITEC.BidPriceLibrary.Model.SourceGridCloumn c2Tag = new WELRITEC.BidPriceLibrary.Model.SourceGridCloumn();
                        c2Tag.ContentValue = c2.Value != null ? c2.Value.ToString() : string.Empty;
                        c2Tag.Rowspan = c2.RowSpan.ToString();
                        c2Tag.Colspan = c2.ColumnSpan.ToString();
                        c2Tag.RealCol = (c2.Column).Index.ToString();
                        if (c2.CellType != null && c2.CellType == "totalPriceCell")
                        {
                            c2Tag.CellType = c2.CellType;
                        }
                        else
                        {
                            c2Tag.CellType = "defaultCell";
                        }

                        // Header cells store their width as a rounded percentage of the grid
                        // width, so 175 of 878 pixels becomes 20%. They copy the column's
                        // GridHeaderAttribute from the Tag of the row-0 cell, or use the defaults
                        // of a plain string column when there is none.
                        if (mulTitleRowList.Contains(i))
                        {
                            int colWidthTemp = (Convert.ToInt32(this.gridMulPrice[i, j].Column.Width / Convert.ToSingle(gridMulPrice.Width) * 100));
                            c2Tag.Width = colWidthTemp + "%";
                            c2Tag.IsEdit = true.ToString();
                            SourceGrid.Cells.Cell common = (SourceGrid.Cells.Cell)gridMulPrice[0, j];
                            if (common.Tag != null)
                            {
                                WELRITEC.BidPriceLibrary.Model.GridHeaderAttribute gridHeaderAttribute = (WELRITEC.BidPriceLibrary.Model.GridHeaderAttribute)common.Tag;
                                c2Tag.IsNeedFill = gridHeaderAttribute.IsNeedFill;
                                c2Tag.Type = gridHeaderAttribute.Type;
                                c2Tag.IsMust = gridHeaderAttribute.IsMust;
                                c2Tag.ColType = gridHeaderAttribute.ColType;
                                c2Tag.IsVisible = gridHeaderAttribute.IsVisible;
                                c2Tag.IsCumulative = gridHeaderAttribute.IsCumulative;
                                c2Tag.ColHeaderAlignment = gridHeaderAttribute.ColHeaderAlignment;
                                c2Tag.ContentAlignment = gridHeaderAttribute.ContentAlignment;
                            }
                            else
                            {
                                c2Tag.IsNeedFill = true.ToString();
                                c2Tag.Type = "string";
                                c2Tag.IsMust = false.ToString();
                                c2Tag.ColType = "string";
                                c2Tag.IsVisible = true.ToString();
                                c2Tag.IsCumulative = false.ToString();
                            }
                        }
                        else
                        {
                            // Data cells take only the column type. Cells of the quote-method
                            // column also store "02" for rate rows and "01" otherwise, so the
                            // row's method survives reloading.
                            SourceGrid.Cells.Cell common = (SourceGrid.Cells.Cell)gridMulPrice[0, j];
                            if (common.Tag != null)
                            {
                                WELRITEC.BidPriceLibrary.Model.GridHeaderAttribute gridHeaderAttribute = (WELRITEC.BidPriceLibrary.Model.GridHeaderAttribute)common.Tag;
                                c2Tag.ColType = gridHeaderAttribute.ColType;
                            }
                            else
                            {
                                c2Tag.ColType = "string";
                            }
                            if (c2Tag != null && c2Tag.ColType != null && "quotePriceMethod".Equals(c2Tag.ColType))
                            {
                                BidPriceHelper.QuotePriceMethod quotePriceMethod = this.GetRowQuotePriceMethod(gridMulPrice, i);
                                if (quotePriceMethod == BidPriceHelper.QuotePriceMethod.RATE)
                                {
                                    c2Tag.QuotePriceMethodCode = "02";
                                }
                                else
                                {
                                    c2Tag.QuotePriceMethodCode = "01";
                                }
                            }
                        }
                        rowInfo.SourceGridColumns.Add(c2Tag);
                        for (int rowspanIndex = 0; rowspanIndex < c2.RowSpan; rowspanIndex++)
                        {
                            for (int colspanIndex = 0; colspanIndex < c2.ColumnSpan; colspanIndex++)
                            {
                                list.Add(new Point(i + rowspanIndex, j + colspanIndex));
                            }
                        }

                    }
                    soureGrideInfo.SourceGridRows.Add(rowInfo);
                }
                // Hidden columns are not in the grid. Their model columns are taken from
                // mulTableInfo at the same row position and appended to the end of each row with
                // the header's ColType.
                if (notVisibleColList.IsHasData())
                {
                    notVisibleColList.ForEach(c =>
                    {
                        soureGrideInfo.SourceGridRows.ForEach(d =>
                        {
                            var sourcecolumn = mulTableInfo.SourceGridRows[soureGrideInfo.SourceGridRows.IndexOf(d)].SourceGridColumns[c];
                            sourcecolumn.ColType = mulTableInfo.SourceGridRows[0].SourceGridColumns[c].ColType;
                            d.SourceGridColumns.Add(sourcecolumn);
                        });
                    });
                }
                string tempXmlPath = mulPriceXmlPath + ".tmp";
                if (File.Exists(tempXmlPath))
                {
                    File.Delete(tempXmlPath);
                }
                XmlSerializerHelper.SerializerToFile(soureGrideInfo, tempXmlPath);
                if (File.Exists(mulPriceXmlPath))
                {
                    File.Delete(mulPriceXmlPath);
                }
                File.Move(tempXmlPath, mulPriceXmlPath);
                // The saved model becomes mulTableInfo, so the next save reads hidden columns from
                // it.
                mulTableInfo = soureGrideInfo;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                throw ex;
            }
        }


        /// <summary>
        /// 总报价信息转化成报价表的XML文件
        /// </summary>
        private void TotalGridXmlToPriceXml()
        {
            try
            {
                // Builds the price summary BidPrice.xml from the total grid. It has one
                // BidPriceInfo pointing at the multi grid XML, with the bid-price row as its main
                // PriceItem carrying currency and unit, and every other row as an entry in
                // PriceItems.
                BidPriceInfoList bidPriceInfoList = new BidPriceInfoList();
                BidPriceInfo bidPriceInfo = new BidPriceInfo();
                bidPriceInfoList.BidPriceItems.Add(bidPriceInfo);
                bidPriceInfo.PriceItem = null;
                bidPriceInfo.PriceDetailFileName = Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName;

                for (int rowIndex = 0; rowIndex < gridTotal.RowsCount; rowIndex++)
                {
                    SourceGrid.Cells.Cell c1 = (SourceGrid.Cells.Cell)gridTotal[rowIndex, 0];
                    PriceItem pItem = new PriceItem();
                    // "00" marks an ordinary row. The total rows get "01", price type "01" and the
                    // stored total codes.
                    pItem.IsPriceItem = "00";
                    if (rowIndex == this.noTaxTotalRowIndex)
                    {
                        pItem.Code = BidPriceHelper.noTaxTotalPriceCode;
                        pItem.IsPriceItem = "01";
                        pItem.PriceType = "01";
                    }
                    else if (rowIndex == this.totalRowIndex)
                    {
                        pItem.Code = BidPriceHelper.taxTotalPriceCode;
                        pItem.IsPriceItem = "01";
                        pItem.PriceType = "01";
                    }

                    // The main item's Value is the lower-case figure from the cell, which
                    // GetUnitAndResetPrice then cleans and scales.
                    if (rowIndex == bidPriceRowIndex)//总报价行
                    {
                        if (c1.Value != null) //写入名称
                            pItem.Name = c1.Value.ToString();

                        SourceGrid.Cells.Cell c2 = (SourceGrid.Cells.Cell)gridTotal[rowIndex, 1];
                        if (c2.Value != null)
                        {
                            GetPriceValue(c2, pItem);
                        }
                        GetUnitAndResetPrice(pItem);
                        bidPriceInfo.PriceItem = pItem;
                    }
                    else
                    {
                        SourceGrid.Cells.Cell c2Name = (SourceGrid.Cells.Cell)gridTotal[rowIndex, 0];
                        if (c2Name.Value != null)
                        {
                            pItem.Name = c2Name.Value.ToString();

                            // The RowType of a named row becomes its Code.
                            GridRow gRow = this.gridTotal.Rows[rowIndex];
                            if (gRow.Tag is WELRITEC.BidPriceLibrary.Model.SourceGridRow)
                            {
                                WELRITEC.BidPriceLibrary.Model.SourceGridRow rInfo = gRow.Tag as WELRITEC.BidPriceLibrary.Model.SourceGridRow;
                                if (!string.IsNullOrEmpty(rInfo.RowType))
                                {
                                    pItem.Code = rInfo.RowType;
                                }
                            }

                        }
                        SourceGrid.Cells.Cell c2 = (SourceGrid.Cells.Cell)gridTotal[rowIndex, 1];
                        if (c2.Value != null)
                        {
                            GetPriceValue(c2, pItem);
                            pItem.ContentValue = c2.Value.ToString();
                        }
                        // Subtotal cells are matched to their SubTotalCalcType key by row index.
                        // No-tax subtotals get subTotalPriceCode and taxed ones get
                        // taxTotalPriceCode; both are flagged as price items with an upper-case
                        // amount.
                        if (c2.CellType != null)
                        {
                            if (c2.CellType.Equals("noTaxCalcCell"))
                            {
                                foreach (var notaxItem in notaxSubTotalColList)
                                {
                                    if (notaxItem.Value.Equals(rowIndex))
                                    {
                                        pItem.Id = notaxItem.Key;
                                        pItem.Code = BidPriceHelper.subTotalPriceCode;
                                        pItem.IsPriceItem = "01";
                                        pItem.PriceType = "01";
                                        pItem.HasCapitalPrice = true;
                                        break;
                                    }
                                }
                            }
                            else if (c2.CellType.Equals("totalCalcCell"))
                            {
                                foreach (var totalPriceItem in totalPriceSubTotalColList)
                                {
                                    if (totalPriceItem.Value.Equals(rowIndex))
                                    {
                                        pItem.Id = totalPriceItem.Key;
                                        pItem.Code = BidPriceHelper.taxTotalPriceCode;
                                        pItem.IsPriceItem = "01";
                                        pItem.PriceType = "01";
                                        pItem.HasCapitalPrice = true;
                                        break;
                                    }
                                }
                            }
                        }
                        bidPriceInfo.PriceItems.Add(pItem);
                    }
                }

                string priceFilePath = Consts.BidEditPath + "\\BidPrice.xml";

                //保存报价文件
                XmlSerializerHelper.SerializerToFile(bidPriceInfoList, "bidPriceList", priceFilePath);

                //增加 生成报价辨析用报价表
                if (SettingConfig.SystemConfigManager().GetIsCreateBidPriceTECXml())
                {
                    // When the setting is on, a second file, BidPriceTec.xml, holds a clone of the
                    // same item list without the main PriceItem.
                    BidPriceInfoList bidPriceInfoListTec = new BidPriceInfoList();
                    BidPriceInfo bidPriceInfoTec = (BidPriceInfo)bidPriceInfo.Clone();
                    bidPriceInfoTec.PriceItem = null;
                    bidPriceInfoListTec.BidPriceItems.Add(bidPriceInfoTec);
                    string techPriceFilePath = Path.Combine(Consts.BidEditPath, "BidPriceTec.xml");
                    XmlSerializerHelper.SerializerToFile(bidPriceInfoListTec, "bidPriceList", techPriceFilePath);

                }
            }
            catch (Exception ex)
            {

                LogHelper.WriteLog(ex.Message, ex);
                // Errors are logged and rethrown, so SaveData stops before creating the PDF.
                throw ex;
            }
        }

        /// <summary>
        /// 解析文件生成单价分项报价表
        /// </summary>
        private void FileAnalyze()
        {
            // Parses the table XML again and derives the column state the rest of the form relies
            // on. It needs mulPriceFileItem, since it ends with GetPriceFormat. An empty table is
            // logged and leaves all the lists unset.
            this.mulTableInfo = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(mulPriceXmlPath, "table");
            if (mulTableInfo == null || mulTableInfo.SourceGridRows == null || mulTableInfo.SourceGridRows.Count == 0)
            {
                LogHelper.WriteLog("分项报价表xml数据为空");
                return;
            }

            // These lists are recreated on every call, while numberColList,
            // addToSinglePriceListCount and the alignment lists are not reset here.
            autoAddColList = new List<int>();
            imageColList = new List<int>();
            editColList = new List<int>();
            notEditColList = new List<int>();
            mulTitleRowList = new List<int>();
            notVisibleColList = new List<int>();
            visibleColList = new List<int>();
            mulIsMustColList = new List<int>();
            totalIsMustRowList = new List<int>();
            // A table that forbids new rows hides both the add label and the delete label.
            this.lblAddRow.Visible = !mulTableInfo.IsForbidAddNewRow;
            this.lblDelRow.Visible = !mulTableInfo.IsForbidAddNewRow;

            //处理单元格内容
            this.multiHasCalcType = GetMultCalcTotalPriceMethod(this.mulTableInfo);

            for (int i = 0; i < mulTableInfo.SourceGridRows.Count; i++)
            {
                bool isTitle = false;
                WELRITEC.BidPriceLibrary.Model.SourceGridRow rowInfo = mulTableInfo.SourceGridRows[i];
                if (rowInfo == null)
                    continue;
                if (rowInfo.IsTitle != null)
                {
                    isTitle = Convert.ToBoolean(rowInfo.IsTitle);
                }

                // The alignment lists are filled from the first row that has columns and never
                // again.
                if (this.rightColumnIndexList.Count == 0)
                {
                    if (rowInfo.SourceGridColumns != null && rowInfo.SourceGridColumns.Count > 0)
                    {
                        var rightColumnList = rowInfo.SourceGridColumns.FindAll(column => column.ContentAlignment != null);
                        foreach (var rightColumn in rightColumnList)
                        {
                            if (rightColumn.ContentAlignment.ToLower().Equals("alignmentright"))
                            {
                                this.rightColumnIndexList.Add(rowInfo.SourceGridColumns.IndexOf(rightColumn));
                            }
                            else if (rightColumn.ContentAlignment.ToLower().Equals("alignmentcenter"))
                            {
                                this.centerColumnIndexList.Add(rowInfo.SourceGridColumns.IndexOf(rightColumn));
                            }
                        }
                    }
                }



                // 待计算行
                if (rowInfo.level != null && rowInfo.Level.Equals(BidPriceHelper.highestRowLevel))
                {
                    // Rows at the highest level are subtotal rows; for each row index, the first
                    // entry wins.
                    if (!this.calcRowsInfo.ContainsKey(i))
                    {
                        calcRowsInfo.Add(i, rowInfo.SubTotalCalcType);
                    }
                }

                // Header rows define each column's role, editability, visibility and numeric type;
                // data rows are not examined here.
                if (isTitle)//表头行
                {
                    if (!mulTitleRowList.Contains(i))
                    {
                        mulTitleRowList.Add(i);
                    }
                    for (int j = 0; j < rowInfo.SourceGridColumns.Count; j++)
                    {
                        bool isNumberColumn = false;
                        var columnData = rowInfo.SourceGridColumns[j];
                        var columnType = columnData.ColType == null ? "string" : columnData.ColType;
                        // ColType names the role of a column, and the priced roles also make the
                        // column numeric. A missing ColType counts as "string".
                        switch (columnType)
                        {
                            case "index":
                                this.indexColIndex = j;
                                break;
                            case "name":
                                this.nameColIndex = j;
                                break;
                            case "price":
                                this.priceColIndex = j;
                                isNumberColumn = true;
                                break;
                            case "number":
                                this.numberColIndex = j;
                                isNumberColumn = true;
                                break;
                            case "singlePrice":
                                this.singlePriceColIndex = j;
                                isNumberColumn = true;
                                // The single-price header text decides whether the value is a
                                // rate: "%" gives "01" and "‰" gives "02".
                                string singlePriceTip = columnData.ContentValue;
                                if (!string.IsNullOrEmpty(singlePriceTip) && singlePriceTip.Contains(this.matchPer))
                                {
                                    this.isSinglePriceHasPercent = true;
                                    this.singlePriceMatchPerStr = "01";
                                }
                                else if (!string.IsNullOrEmpty(singlePriceTip) && singlePriceTip.Contains(this.matchMil))
                                {
                                    this.isSinglePriceHasPercent = true;
                                    this.singlePriceMatchPerStr = "02";
                                }
                                break;
                            case "taxRate":
                                this.taxRateColIndex = j;
                                // A tax-rate header containing "%" means rates are whole
                                // percentages.
                                this.isTaxRateHasPercent = columnData.ContentValue != null && columnData.ContentValue.Contains("%");
                                break;
                            case "noTaxSinglePrice":
                                this.noTaxSinglePriceColIndex = j;
                                isNumberColumn = true;
                                break;
                            case "noTaxPrice":
                                this.noTaxPriceColIndex = j;
                                isNumberColumn = true;
                                break;
                            case "proEstimate":
                                this.proEstimateColIndex = j;
                                break;
                            case "quotePriceMethod":
                                this.quotePriceMethodIndex = j;
                                break;
                            default: break;
                        }
                        // Columns flagged IsAddToSinglePrice become components of the group-buy
                        // unit price.
                        if (columnData.IsAddToSinglePrice)
                        {
                            addToSinglePriceListCount.Add(j);
                        }
                        // When no "number" column exists and compatibility is enabled in the
                        // settings, a configured alternative column type is accepted as the number
                        // column.
                        if (this.numberColIndex == -1 && BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsCompatibleNumberCol())
                        {
                            this.numberColIndex = this.FindNumberColIndex(rowInfo.SourceGridColumns);
                        }

                        //是否可填写单元格

                        if (Convert.ToBoolean(columnData.IsNeedFill) && !editColList.Contains(j))
                        {
                            // IsNeedFill true makes the column editable; otherwise the column is
                            // recorded as not editable.
                            editColList.Add(j);
                        }
                        else
                        {
                            notEditColList.Add(j);
                        }
                        // Required columns are checked later by CheckMulIsMust.
                        if (columnData.IsMustFillCell)
                        {
                            this.mulIsMustColList.Add(j);
                        }
                        //是否显示
                        if (string.IsNullOrEmpty(columnData.IsVisible))
                        {
                            // An empty IsVisible counts as visible.
                            if (!this.visibleColList.Contains(j))
                                this.visibleColList.Add(j);
                        }
                        else
                        {
                            if (Convert.ToBoolean(columnData.IsVisible.ToLower()))
                            {
                                if (!this.visibleColList.Contains(j))
                                    this.visibleColList.Add(j);
                            }
                            else
                            {
                                notVisibleColList.Add(j);
                            }
                        }

                        //类型
                        if ((columnData.Type != null && columnData.Type.ToLower().Equals("number")) | isNumberColumn)
                        {
                            // A column is numeric when its header Type is "number" or it has a
                            // priced role.
                            numberColList.Add(j);
                        }//数据类型
                    }

                }
            }
            // The unit is read last, after the table is parsed.
            this.GetPriceFormat(out priceStrFormat, out isWanYuan);
        }


        /// <summary>
        /// 获取计算总价的方法
        /// </summary>
        /// <param name="mulTableInfo"></param>
        /// <returns></returns>
        public BidPriceHelper.MultCalcTotalPriceMethod GetMultCalcTotalPriceMethod(WELRITEC.BidPriceLibrary.Model.SourceGridTable mulTableInfo)
        {
            BidPriceHelper.MultCalcTotalPriceMethod result = BidPriceHelper.MultCalcTotalPriceMethod.DEFALULT;
            // Only the table value "01" turns on hierarchical totals; null, empty or any other
            // value keeps DEFALULT.
            if (mulTableInfo != null && !string.IsNullOrEmpty(mulTableInfo.MultiHasCalcType) && mulTableInfo.MultiHasCalcType.Equals("01"))
            {
                result = BidPriceHelper.MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather;
            }
            return result;

        }

        public int FindNumberColIndex(List<WELRITEC.BidPriceLibrary.Model.SourceGridCloumn> sourceGridCloumns)
        {
            // Tries the configured column types in their configured order and returns the index of
            // the first column whose ColType matches, or -1.
            int numberColumnIndex = -1;
            List<string> numberColTypes = WELRITEC.BaseHelper.BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetCompatibleNumberColStr();
            foreach (string colType in numberColTypes)
            {
                numberColumnIndex = sourceGridCloumns.FindIndex(o => o.ColType == colType);
                if (numberColumnIndex != -1)
                {
                    break;
                }
            }
            return numberColumnIndex;
        }

        /// <summary>
        /// 获取报价及其存储格式
        /// </summary>
        /// <param name="c2"></param>
        /// <param name="pItem"></param>
        private void GetPriceValue(SourceGrid.Cells.Cell c2, PriceItem pItem)
        {
            // For text shaped "小写：X…大写：Y", Value is the trimmed part between the 3-character
            // prefix and "大写：", so "小写：150元\r\n大写：…" gives "150元". Other text is kept whole, and
            // ContentValue always keeps the full text.
            string value = c2.Value.ToString().Trim();
            string contentValueTemp = c2.Value.ToString().Trim();
            if (value.StartsWith("小写：") && value.Contains("大写："))
            {
                int index = value.IndexOf("大写：");
                value = value.Substring(3, index - 3).Trim();
                pItem.Value = value;
            }
            else
            {
                pItem.Value = value;
            }
            pItem.ContentValue = contentValueTemp;
        }


        /// <summary>
        /// 设置报价单位及报价值转换
        /// </summary>
        /// <param name="pItem"></param>
        private void GetUnitAndResetPrice(PriceItem pItem)
        {
            // A unit with brackets carries the currency. Full-width brackets are normalised to
            // ASCII, CurrencyName is cut from after "(", and its code is looked up in the
            // configured currency list, left empty if not found. A copy of unitStr is then
            // shortened to the part before "(", so the field keeps its bracket for later calls.
            string unitStr = this.unitStr;
            if (unitStr.Contains("(") || unitStr.Contains("（"))
            {
                unitStr = unitStr.Replace("（", "(").Replace("）", ")");
                pItem.CurrencyName = unitStr.Substring(unitStr.IndexOf("(") + 1, unitStr.IndexOf(")") - unitStr.IndexOf("(") - 1);
                MoneyProptyList m = GetMoneyProp(pItem);
                pItem.CurrencyCode = m != null ? m.CurrencyCode : string.Empty;

                unitStr = unitStr.Substring(0, unitStr.IndexOf("("));
            }
            else if (unitStr.Contains("%"))
            {
                // A percentage unit carries no currency.
                pItem.CurrencyUnit = string.Empty;
                pItem.CurrencyCode = string.Empty;
            }
            else
            {
                // Any other unit is taken as renminbi.
                pItem.CurrencyName = "人民币";
                pItem.CurrencyCode = "CNY";
            }
            // Value is reduced to its digits and dots, so "150元" becomes "150" and "12.5万元"
            // becomes "12.5". For 万元 it is then multiplied by 10000, so "12.5" is stored as
            // "125000".
            string justPriceTemp = "";
            if (!string.IsNullOrEmpty(pItem.Value))
            {
                justPriceTemp = Regex.Replace(pItem.Value.ToString(), @"[^\d.\d]", "");
            }

            if (!string.IsNullOrEmpty(pItem.Value))
            {
                if (isWanYuan)
                {
                    double tempPrice = 0;
                    double.TryParse(justPriceTemp, out tempPrice);
                    pItem.Value = (tempPrice * 10000).ToString();
                }
                else
                {
                    pItem.Value = justPriceTemp;
                }
            }

            pItem.Unit = unitStr;
        }

        private string GetGridHtmlString(string xmlPath)
        {
            try
            {
                // Reads the grid XML as a Table and drops the td elements at hidden column
                // positions, working from the end so earlier positions stay valid. The result is
                // serialised back into a UTF-8 string; on failure the user is told and an empty
                // string is returned.
                var gridContent = new Table();
                gridContent = XmlSerializerHelper.DeserializerFromFile<Table>(xmlPath, "table");
                if (gridContent != null)
                {
                    if (this.notVisibleColList != null)
                    {
                        foreach (var tr in gridContent.Tr)
                        {
                            for (int i = tr.Td.Count - 1; i >= 0; i--)
                            {
                                if (this.notVisibleColList.Contains(i))
                                {
                                    tr.Td.RemoveAt(i);
                                }
                            }
                        }
                    }
                }
                XmlSerializer serializer = new XmlSerializer(gridContent.GetType());
                using (MemoryStream write = new MemoryStream())
                {
                    serializer.Serialize(write, gridContent);
                    string xmlString = Encoding.UTF8.GetString(write.ToArray());
                    write.Close();
                    return xmlString;
                }

            }
            catch (Exception ex)
            {
                FrmMessage.ShowModal("系统处理报价表数据时出错，请重新打开再试");
                LogHelper.WriteLog("生成pdf去除隐藏列时出错", ex);
                return "";
            }

        }
        #region 辅助方法
        /// <summary>
        /// 将报价转换成大写金额
        /// </summary>
        /// <param name="lowerPrice"></param>
        /// <returns></returns>
        private string ConvertUpperPrice(string lowerPrice)
        {
            try
            {
                // Parses the text as a decimal and lets RMBConvert produce the upper-case amount;
                // any failure is logged and gives an empty string.
                decimal priceValue = decimal.Parse(lowerPrice);
                Comm.Library.RMBConvert rmbPriceConvert = new Comm.Library.RMBConvert();
                return rmbPriceConvert.RMBMoney(priceValue);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                return string.Empty;
            }
        }
        private void ConverFromExcelToGrid(string excelStr, SourceGrid.Grid g)
        {
            // Pastes tab-separated rows into the multi grid, starting at the selected cell; a
            // header selection starts at row 1. isImportExcel is set while values are written, so
            // the grand total is summed once at the end.
            isImportExcel = true;
            // Rows are split on CRLF and blank rows are dropped; the reverse loop and the Reverse
            // call keep the original order.
            string[] rows = excelStr.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            if (rows.Length == 0)
            {
                isImportExcel = false;
                return;
            }
            List<string> excelRows = new List<string>();
            for (int i = rows.Length - 1; i >= 0; i--)
            {
                if (!string.IsNullOrEmpty(rows[i]))
                {
                    excelRows.Add(rows[i]);
                }
            }
            excelRows.Reverse();
            if (excelRows.Count == 0)
            {
                isImportExcel = false;
                return;
            }
            SourceGrid.RangeRegion region = gridMulPrice.Selection.GetSelectionRegion();
            if (region.m_RangeCollection.Count == 0)
            {
                isImportExcel = false;
                return;
            }
            int gridRowIndex = region.m_RangeCollection[0].Start.Row == 0 ? 1 : region.m_RangeCollection[0].Start.Row;
            int currentColumn = region.m_RangeCollection[0].Start.Column;
            // Missing rows are appended. If the table forbids new rows, the extra pasted rows are
            // dropped from the end instead, so 5 pasted rows with 3 rows left keep only the first
            // 3.
            if (g.RowsCount - gridRowIndex < excelRows.Count)
            {
                int insertRowCount = excelRows.Count - (g.RowsCount - gridRowIndex);
                if (this.mulTableInfo.IsForbidAddNewRow)
                {
                    for (int i = 0; i < insertRowCount; i++)
                    {
                        excelRows.RemoveAt(excelRows.Count - 1);//删除最后一行
                    }
                    insertRowCount = 0;
                }
                for (int i = 0; i < insertRowCount; i++)
                {
                    InserRowMethod(this.gridMulPrice.Rows.Count, true);
                }
                ResetGridSize();
            }
            // Column types are read from the header row of the saved XML, not from the grid.
            SourceGridTable tempSourceGridTabel = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(mulPriceXmlPath, "table");
            if (tempSourceGridTabel == null || tempSourceGridTabel.SourceGridRows == null || tempSourceGridTabel.SourceGridRows.Count == 0)
            {
                LogHelper.WriteLog("导入/粘贴数据时，分项报价表xml数据为空");
                isImportExcel = false;
                return;
            }

            int maxLenthOfCell = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
            for (int i = 0; i < excelRows.Count; i++)
            {
                string[] rowsData = excelRows[i].Split('\t');
                // At most as many values as there are visible columns from the start column on are
                // used; extra values on a line are ignored.
                int colNum = g.ColumnsCount - currentColumn - notVisibleColList.Count < rowsData.Length ? g.ColumnsCount - currentColumn - notVisibleColList.Count : rowsData.Length;

                for (int j = 0; j < colNum; j++)
                {
                    bool isExecutedRow = false;
                    rowsData[j] = rowsData[j].Trim('"');

                    // The j-th value goes to the j-th visible column at or after the selected
                    // column. With visible columns 0, 1, 3 and 4 and a start at column 1, three
                    // values map to columns 1, 3 and 4.
                    int tempColumnIndex = this.visibleColList[this.visibleColList.FindIndex(c => c >= currentColumn) + j];
                    WELRITEC.BidPriceLibrary.Model.SourceGridRow rowInfo = tempSourceGridTabel.SourceGridRows[0];
                    string columnType = rowInfo.SourceGridColumns[tempColumnIndex].Type == null ? "string" : rowInfo.SourceGridColumns[tempColumnIndex].Type;

                    #region 两个计算单元格需要控制单元格所填的内容
                    // Numeric and priced columns accept only positive numbers. An empty value
                    // passes; a bad one is reported with its row and 1-based column and skipped.
                    if (columnType == "number" || tempColumnIndex == this.priceColIndex || tempColumnIndex == this.numberColIndex || tempColumnIndex == this.singlePriceColIndex || tempColumnIndex == this.noTaxPriceColIndex || tempColumnIndex == this.noTaxSinglePriceColIndex || tempColumnIndex == this.taxRateColIndex)
                    {
                        string excelValueTemp = rowsData[j];
                        if (!string.IsNullOrEmpty(excelValueTemp))
                        {
                            double valueTemp;
                            if (!double.TryParse(excelValueTemp, out valueTemp) || valueTemp <= 0)
                            {
                                FrmMessage.ShowModal(string.Format("第{0}行第{1} 列必须是正数！", gridRowIndex + i, tempColumnIndex + 1));
                                continue;
                            }

                        }
                    }
                    #endregion
                    // Values longer than the configured cell length are reported and skipped.
                    if (rowsData[j].Length > maxLenthOfCell)
                    {
                        FrmMessage.ShowModal($"第{gridRowIndex + i}行{tempColumnIndex + 1}列 数据超过最大长度限制{maxLenthOfCell}个字符");
                        continue;
                    }

                    // Only a string Tag of "buildByOneselfRow" marks a row that accepts any
                    // column. Every other row writes only editable columns, or any column when
                    // editing is fully allowed and no column is hidden.
                    if (this.gridMulPrice.Rows[gridRowIndex + i].Tag != null && this.gridMulPrice.Rows[gridRowIndex + i].Tag is string)
                    {
                        string rowType = this.gridMulPrice.Rows[gridRowIndex + i].Tag as string;
                        if (rowType != "buildByOneselfRow")
                        {
                            isExecutedRow = true;
                        }
                    }
                    else
                    {
                        isExecutedRow = true;
                    }

                    if (isExecutedRow)
                    {
                        if (editColList.Contains(tempColumnIndex) || (this.isAbsolutelyCanEditMulPriceRowData == "true" && !(notVisibleColList.Count > 0)))
                        {
                            g[gridRowIndex + i, tempColumnIndex].Value = rowsData[j];
                        }
                    }
                    else
                    {
                        g[gridRowIndex + i, tempColumnIndex].Value = rowsData[j];
                    }
                }

            }

            isImportExcel = false;
            this.ReCalcTotalPrice(this.gridMulPrice);
        }

        /// <summary>
        /// 检查导入的文件
        /// </summary>
        /// <param name="priceSheet"></param>
        /// <returns></returns>
        private bool CheckImportFile(ISheet priceSheet)
        {
            // Checks the sheet's header against the grid's. The header row is the one whose first
            // cell equals the header text of the first visible column. Its cell count must equal
            // the number of visible columns, and each non-null cell must match the grid header at
            // that visible column. The last matching row sets startRowIndex, and no matching row
            // returns false.
            bool result = true;
            bool isExitKey = false;
            int tempRowCount = priceSheet.FirstRowNum;
            int visibleColCount = 0;
            if (visibleColList != null)
            {
                visibleColCount = visibleColList.Count;
            }
            try
            {
                int keyColIndex = visibleColList[0];
                string keyStr = this.gridMulPrice[0, keyColIndex].Value.ToString();
                foreach (IRow row in priceSheet)
                {
                    //检查当前行是不是关键列的文字，若是则开始检查文件，若不是则继续遍历。
                    if (row != null)
                    {
                        if (row.GetCell(0) != null)
                        {
                            if (keyStr == row.GetCell(0).ToString().Trim())
                            {
                                isExitKey = true;
                                this.startRowIndex = row.RowNum + 1;

                                if (visibleColCount != row.Cells.Count)
                                {
                                    return false;
                                }
                                for (int j = 0; j < visibleColList.Count; j++)
                                {
                                    int tempColIndex = visibleColList[j];
                                    if (row.GetCell(j) != null)
                                    {
                                        if (this.gridMulPrice[0, tempColIndex].Value.ToString().Trim() != row.GetCell(j).ToString().Trim())
                                        {
                                            result = false;
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                    }
                    tempRowCount++;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.ToString());
                throw new Exception(ex.Message);
            }

            if (isExitKey)
                return result;
            else
                return false;
        }

        private bool CheckImportFileRowData(ProcessStatus process, ISheet priceSheet, List<int> systemRowList, out string message)
        {
            // Compares imported rows with the grid before accepting them. The sheet needs at least
            // as many rows below the header as systemRowList. Then, for each pair, every read-only
            // cell that has a value must equal the sheet cell, and the first mismatch is reported
            // and ends the check.
            message = "";
            bool result = true;
            string propertyInfo = "";
            int tempRowCount = priceSheet.FirstRowNum;
            try
            {
                process.Message = $"正在校验行数...";
                process.Percentage = 0;
                if (systemRowList.Count > (priceSheet.LastRowNum + 1 - this.startRowIndex))
                {
                    this.ControlInvoke(() =>
                    {
                        FrmMessage.ShowModal("导入的数据行数少于招标规定的行数");
                    });
                    return false;
                }
                for (int i = 0; i < systemRowList.Count; i++)
                {
                    process.Message = $"正在校验数据,共{systemRowList.Count}条数据,当前正在导入第{i + 1}条,剩余{systemRowList.Count - i}条";
                    // Progress is a percentage of rows checked, so 4 rows report 25, 50, 75 and
                    // 100.
                    process.Percentage = (i + 1) * 100 / (systemRowList.Count * 1.0);
                    bool isExecutedData = false;
                    // Sheet row startRowIndex + i is compared with grid row systemRowList[i].
                    IRow dataRow = priceSheet.GetRow(startRowIndex + i);
                    if (dataRow == null)
                        continue;
                    int gridrowIndex = systemRowList[i];
                    for (int j = 0; j < visibleColList.Count; j++)
                    {
                        int columnIndex = visibleColList[j];

                        // A first cell merged across columns marks a grouping row and is not
                        // compared.
                        if (j == 0)
                        {
                            //对批量添加的类型自动跳过...
                            if (this.gridMulPrice[gridrowIndex, columnIndex] != null && this.gridMulPrice[gridrowIndex, columnIndex].Value != null && this.gridMulPrice[gridrowIndex, columnIndex].Range.ColumnsCount > 1)
                            {
                                continue;
                            }
                        }
                        //非行 && 非列  则不判断
                        if (!editColList.Contains(columnIndex))
                        {
                            if (this.gridMulPrice[gridrowIndex, columnIndex].Value != null)
                            {
                                if (this.gridMulPrice[gridrowIndex, columnIndex].Value.ToString().Trim() != (dataRow.GetCell(j) == null ? "" : dataRow.GetCell(j).ToString().Trim()))
                                {
                                    result = false;
                                    this.ControlInvoke(() =>
                                    {
                                        FrmMessage.ShowModal($"导入第{gridrowIndex}行第{j + 1}列中的数据与招标文件规定不符");
                                    });
                                    break;
                                }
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


        private bool CheckImportEditorLength(ISheet priceSheet, out string message)
        {
            // Fails on the first cell, from the second sheet row on, that is longer than the
            // configured maximum; the message uses the zero-based sheet row index.
            message = "";
            int maxLenthOfCell = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
            int tempRowCount = priceSheet.FirstRowNum + 1;
            int lastRowIndex = priceSheet.LastRowNum;
            for (int i = tempRowCount; i <= lastRowIndex; i++)
            {
                IRow row = priceSheet.GetRow(i);
                if (row == null) continue;
                for (int j = 0; j < row.LastCellNum; j++)
                {
                    NPOI.SS.UserModel.ICell cell = row.GetCell(j);
                    if (cell != null && cell.ToString().Length > maxLenthOfCell)
                    {
                        message = $"导入数据的 第{i}行{j + 1}列 数据超过最大长度限制{maxLenthOfCell}个字符";
                        return false;
                    }
                }

            }
            return true;
        }

        private void CheckCopyLength(SourceGrid.Grid grid)
        {
            // Context-menu paste into the selected cell; a header selection uses row 1. The length
            // check counts the editor's current text and selection as Control_KeyDown does. On the
            // multi grid, numeric columns take only text that parses as a number. Focus moves to
            // lblName before the value is assigned.
            SourceGrid.RangeRegion region = grid.Selection.GetSelectionRegion();
            if (region != null)
            {
                int jValue = region.m_RangeCollection[0].Start.Row == 0 ? 1 : region.m_RangeCollection[0].Start.Row;
                int currentColumn = region.m_RangeCollection[0].Start.Column;
                string value = System.Windows.Forms.Clipboard.GetText();
                if (!string.IsNullOrEmpty(value))
                {
                    if (grid[jValue, currentColumn] != null)
                    {
                        int maxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                        string oldTxt = "";
                        int selectLength = 0;
                        SourceGrid.Cells.Editors.TextBox c1Editor = (SourceGrid.Cells.Editors.TextBox)grid[jValue, currentColumn].Editor;
                        selectLength = c1Editor.Control.SelectionLength;
                        oldTxt = c1Editor.Control.Text;
                        int oldCellContentLength = oldTxt.Length;
                        if (value.Length + oldCellContentLength - selectLength > maxLength)
                        {
                            grid[jValue, currentColumn].Value = oldTxt;
                            FrmMessage.ShowModal($"您录入的长度已超过最大长度，最大长度为{maxLength}");
                            return;
                        }
                        if (grid.Name == this.gridMulPrice.Name && IsNumberColumn(currentColumn))
                        {
                            double resultCopy;
                            if (!double.TryParse(value, out resultCopy))
                            {
                                FrmMessage.ShowModal($"只能粘贴数字");
                                return;
                            }
                        }
                        this.lblName.Focus();
                        grid[jValue, currentColumn].Value = value;
                    }
                }
            }
        }

        private MoneyProptyList GetMoneyProp(PriceItem pItem)
        {
            // Finds the currency whose name equals the item's CurrencyName in the configured list,
            // or in the single default "CNY|人民币|元" when there is no setting; returns null when
            // none matches.
            string appMoney;
            string[] moneyAppConfig = System.Configuration.ConfigurationManager.AppSettings.GetValues("gxebdprice_bidCurrency");
            if (moneyAppConfig != null && moneyAppConfig.Length != 0)
            {
                appMoney = moneyAppConfig[0];
            }
            else
            {
                appMoney = "CNY|人民币|元";
            }
            List<MoneyProptyList> currencyList = GetMoneyProps(appMoney);
            return currencyList.Find(c => c.CurrencyName.Equals(pItem.CurrencyName.Value));
        }
        private List<MoneyProptyList> GetMoneyProps(string moneyAppConfig)
        {
            // Parses "code|name|unit" entries separated by commas, so "CNY|人民币|元,USD|美元|元" gives
            // two entries. An entry with fewer than three parts throws; the exception is logged
            // and the entries read before it are returned.
            List<MoneyProptyList> resultList = new List<MoneyProptyList> { };
            try
            {
                string[] tempMoneys = moneyAppConfig.Split(',');
                for (int i = 0; i < tempMoneys.Length; i++)
                {
                    string[] moneyInfo = tempMoneys[i].Split('|');
                    resultList.Add(new MoneyProptyList() { CurrencyCode = moneyInfo[0], CurrencyName = moneyInfo[1], Unit = moneyInfo[2] });

                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常：", ex);
            }
            return resultList;
        }

        public bool CanReceiveFocus(CellContext sender, EventArgs e)
        {
            // Every cell may take focus.
            return true;
        }

        public void OnClick(CellContext sender, EventArgs e)
        {
            // A click hides any tooltip, as leaving the cell does.
            this.OnMouseLeave(sender, e);
        }

        public void OnDoubleClick(CellContext sender, EventArgs e)
        {

        }

        public void OnDragDrop(CellContext sender, DragEventArgs e)
        {

        }

        public void OnDragEnter(CellContext sender, DragEventArgs e)
        {

        }

        public void OnDragLeave(CellContext sender, EventArgs e)
        {

        }

        public void OnDragOver(CellContext sender, DragEventArgs e)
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

        public void OnGiveFeedback(CellContext sender, GiveFeedbackEventArgs e)
        {
        }

        public void OnKeyDown(CellContext sender, KeyEventArgs e)
        {
            // On the total grid, Ctrl+V is refused in the name column and in the bid-price row;
            // elsewhere, clipboard text up to the configured maximum replaces the cell value. On
            // the multi grid, Ctrl+V goes to ConverFromExcelToGrid when gridTotal reports focus.
            SourceGrid.Grid grid = sender.Grid as SourceGrid.Grid;
            if (grid.Name == "gridTotal")
            {
                if (e.Control && e.KeyCode == Keys.V && this.gridTotal.Focused)
                {
                    if (sender.Position.Column == 0 || sender.Position.Row == bidPriceRowIndex)
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        string value = System.Windows.Forms.Clipboard.GetText();
                        if (!string.IsNullOrEmpty(value))
                        {
                            int maxLenth = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                            int oldCellContentLength = sender.Cell.ToString().Length;
                            if (value.Length > maxLenth)
                            {
                                FrmMessage.ShowModal($"您录入的长度已超过最大长度，最大长度为{maxLenth}");
                                e.Handled = true;
                            }
                            else
                            {
                                sender.Value = value;
                            }
                        }
                    }

                }
            }
            else if (grid.Name == "gridMulPrice")
            {
                if (e.Control && e.KeyCode == Keys.V && this.gridTotal.Focused)
                {
                    string value = System.Windows.Forms.Clipboard.GetText();
                    if (!string.IsNullOrEmpty(value))
                    {
                        this.ConverFromExcelToGrid(value, this.gridMulPrice);
                    }
                }
            }
        }

        public void OnKeyPress(CellContext sender, KeyPressEventArgs e)
        {
            // Only numeric columns get past the first check, and every branch there leaves Handled
            // false, so no key is blocked here; the editor-level handlers do the filtering.
            if (e.KeyChar == (char)8)
            {

            }
            else
            {
                if (!this.IsNumberColumn(sender.Position.Column))
                {
                    return;
                }
                if (e.KeyChar.Equals('-'))
                {
                    e.Handled = false;
                }
                if (e.KeyChar.Equals('.'))
                {
                    e.Handled = false;
                }
                else if (!char.IsNumber(e.KeyChar))
                {
                    e.Handled = false;
                }
            }
        }

        public void OnKeyUp(CellContext sender, KeyEventArgs e)
        {

        }

        public void OnMouseDown(CellContext sender, MouseEventArgs e)
        {

        }

        public void OnMouseEnter(CellContext sender, EventArgs e)
        {
            // Shows a cell's full text as a tooltip when its measured width exceeds twice the
            // column width less 4 pixels, roughly more than two lines. A 100-pixel column with
            // 250-pixel text gives 192 < 250, so the tooltip is set. Short or empty cells clear
            // and hide it.
            if (sender.Value != null && !string.IsNullOrEmpty(sender.Value.ToString()))
            {
                SourceGrid.Grid grid = sender.Grid as SourceGrid.Grid;
                SourceGrid.Cells.Cell cell = sender.Cell as SourceGrid.Cells.Cell;
                int gridColumnWidth = grid[sender.CellRange.Start.Row, sender.CellRange.Start.Column].Column.Width;
                Size cellSize = sender.Measure(new Size());
                if (((gridColumnWidth - 4) * 2) < cellSize.Width)
                {
                    if (toolTip1.ToolTipTitle != sender.Value.ToString())
                    {
                        toolTip1.SetToolTip((Control)sender.Grid, sender.Value.ToString());
                    }
                }
                else
                {
                    toolTip1.SetToolTip((Control)sender.Grid, "");
                    toolTip1.Hide((Control)sender.Grid);
                }
            }
            else
            {
                toolTip1.SetToolTip((Control)sender.Grid, "");
                toolTip1.Hide((Control)sender.Grid);
            }


        }

        public void OnMouseLeave(CellContext sender, EventArgs e)
        {
            // Clears and hides the grid's tooltip.
            toolTip1.SetToolTip((Control)sender.Grid, "");
            toolTip1.Hide((Control)sender.Grid);
        }

        public void OnMouseMove(CellContext sender, MouseEventArgs e)
        {

        }

        public void OnMouseUp(CellContext sender, MouseEventArgs e)
        {

        }

        public void OnValueChanged(CellContext sender, EventArgs e)
        {
            // Central recalculation. Outside loading, every change marks the table as changed.
            // Changes in the multi grid then recalculate the row, the grand total and the subtotal
            // in that order, since the total reads the row's new price.
            if (!isLoading)
            {
                Consts.mulPriceGridChanged = true;
                SourceGrid.Grid grid = sender.Grid as SourceGrid.Grid;
                if (grid.Name == this.gridMulPrice.Name)
                {
                    if (!isCalc)
                    {
                        isCalc = true;
                        try
                        {
                            if (Consts.bidPriceTableItemInfo.IsGroupBuyTemplate)
                            {
                                // CellRange.End.Column is passed as the changed column, so a
                                // merged cell counts as its last column. isCalc is reset in
                                // finally, so an exception cannot block later edits.
                                ReCalcGroupBuyTemplateRowPrice(grid, sender.Position.Row, sender.CellRange.End.Column);// 团购模板的计算逻辑与一般计算逻辑不同。
                            }
                            else
                            {
                                ReCalcRowPrice(grid, sender.Position.Row, sender.CellRange.End.Column); //计算单价
                            }
                            ReCalcTotalPrice(grid); //计算总价

                            ReCalcSubTotalPrice(grid, sender.Position.Row, sender.CellRange.End.Column);
                        }
                        finally
                        {
                            isCalc = false;
                        }
                    }

                }
            }
        }

        public void OnValueChanging(CellContext sender, ValueChangeEventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// 加载数据，设置加载标记
        /// </summary>
        public void LoadData()
        {
            // Runs only once. Both the grid XML and the total XML must exist; if either is
            // missing, an error code is shown and the process exits.
            if (isLoaded)
                return;
            isLoaded = !isLoaded;

            mulPriceFileItemPath = Consts.BidEditPath + "\\" + Consts.bidPriceTableItemInfo.MulPriceItemXmlFileName;
            mulPriceXmlPath = Consts.BidEditPath + "\\" + Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName;
            totalPriceXml = Consts.BidEditPath + "\\" + Consts.bidPriceTableItemInfo.MulTotalPriceGridXMLFileName;

            if (!File.Exists(mulPriceXmlPath))
            {
                FrmErrorMessage.ShowFileLoseErrorModal("BPM001");
                LogHelper.WriteLog("缺失报价清单文件！");
                System.Environment.Exit(0);
                return;
            }

            if (!File.Exists(totalPriceXml))
            {
                FrmErrorMessage.ShowFileLoseErrorModal("BPM002");
                LogHelper.WriteLog("缺失报价文件！");
                System.Environment.Exit(0);
                return;
            }

            // Loads the item and table models, the editing setting and the column analysis here.
            // The change flag is cleared afterwards because nothing has been edited yet.
            mulPriceFileItem = XmlSerializerHelper.DeserializerFromFile<MulPriceFileItem>(mulPriceFileItemPath);
            mulTableInfo = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(mulPriceXmlPath, "table");
            isAbsolutelyCanEditMulPriceRowData = System.Configuration.ConfigurationManager.AppSettings.Get("isAbsolutelyCanEditMulPriceRowData");

            FileAnalyze();
            Consts.mulPriceGridChanged = false;
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        public void InitForm()
        {
            // isLoading silences OnValueChanged while the grids are filled. It is cleared after
            // the catch, so errors, which are only logged, never leave it set.
            isLoading = true;
            try
            {
                this.lblName.Text = mulPriceFileItem.Name;
                this.lblTitle.Text = mulPriceFileItem.Title;
                // A unit without "单位" is shown as "单位：" + unit + "(" + currency + ")", so "元" with
                // "人民币" gives "单位：元(人民币)".
                if (mulPriceFileItem.Unit.Value.Contains("单位"))
                {
                    this.lblUnit.Text = mulPriceFileItem.Unit;
                }
                else
                {
                    this.lblUnit.Text = "单位：" + (string)mulPriceFileItem.Unit + "(" + (string)mulPriceFileItem.CurrencyName + ")";
                }
                this.rtxtMemo.Text = mulPriceFileItem.Instruction.Value;
                // The company box is placed right after the title label.
                this.txtCompanyName.Location = new System.Drawing.Point(lblTitle.Right, txtCompanyName.Top);
                this.txtCompanyName.Text = mulPriceFileItem.TitleValue;
                // Builds the multi grid from its XML, with SetMultiCell for cells and SetMultiGrid
                // for the grid. It then stamps each row's quote method and removes empty rows
                // before the total grid is built and summed.
                SourceGridDirector.Construct<BuilderBidding, global::WELRITEC.BidPriceLibrary.FileHelper.ConductBidding>(this.gridMulPrice, mulPriceXmlPath
                    , SourceGridEnum.BIDDING, SetMultiCell, null, SetMultiGrid);
                this.BindingQuotePriceMethod(this.gridMulPrice);//添加类型列
                this.DeleteEmptyRow(this.gridMulPrice);
                #region 初始化总表
                if (!File.Exists(totalPriceXml))
                {
                    panel1.Visible = false;
                }
                else
                {
                    // The total grid is built with SetTotalCell, SetTotalRow and SetTotalGrid,
                    // which fill totalRowIndex and bidPriceRowIndex before ReCalcTotalPrice writes
                    // the first total.
                    SourceGridDirector.Construct<BuilderBidding, global::WELRITEC.BidPriceLibrary.FileHelper.ConductBidding>(this.gridTotal, totalPriceXml
                  , SourceGridEnum.TOTAL, SetTotalCell, SetTotalRow, SetTotalGrid);
                    this.ReCalcTotalPrice(this.gridMulPrice);
                }
                #endregion
                // Sizes are set last, once both grids have rows.
                this.ResetGridSize();
                this.ReSetTotalPriceSize(totalPriceXml);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog($"界面数据赋值异常：{ex}");
            }
            isLoading = false;
        }

        /// <summary>
        /// 过滤掉不必要的编辑
        /// </summary>
        public bool BeforeSaveIsFillData()
        {
            bool result = true;
            try
            {
                // In hierarchical mode each index cell is cast to a Cell, and a failure returns
                // false; otherwise the result is true.
                if (this.multiHasCalcType == BidPriceHelper.MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather && this.indexColIndex > -1)
                {
                    for (int rowIndex = 0; rowIndex < gridMulPrice.RowsCount; rowIndex++)
                    {
                        SourceGrid.Cells.Cell indexCell = (SourceGrid.Cells.Cell)gridMulPrice[rowIndex, this.indexColIndex];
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

        public void BindingQuotePriceMethod(SourceGrid.Grid grid)
        {
            try
            {
                // Stamps the first cell's Tag of each data row with the name of the row's quote
                // method. RATE is chosen only when the quote, single-price and price columns
                // exist, there is no number column, and the quote cell's code is "02"; every other
                // row gets DEFALULT. A failing row is logged and the loop continues.
                if (grid != null && grid.Rows != null && grid.Rows.Count > 0)
                {
                    for (int i = 1; i < grid
                                       .Rows.Count; i++)
                    {
                        try
                        {
                            BidPriceHelper.QuotePriceMethod quotePriceMethod = BidPriceHelper.QuotePriceMethod.DEFALULT;
                            if (this.quotePriceMethodIndex != -1 && this.numberColIndex == -1 && this.singlePriceColIndex != -1 && this.priceColIndex != -1 && grid[i, this.quotePriceMethodIndex] != null && grid[i, this.quotePriceMethodIndex].Tag != null)
                            {
                                SourceGridCloumn currentQuotePriceMethodCell = grid[i, this.quotePriceMethodIndex].Tag as SourceGridCloumn;
                                if (currentQuotePriceMethodCell != null && !string.IsNullOrEmpty(currentQuotePriceMethodCell.QuotePriceMethodCode) && "02".Equals(currentQuotePriceMethodCell.QuotePriceMethodCode))
                                {
                                    quotePriceMethod = BidPriceHelper.QuotePriceMethod.RATE;
                                }
                            }
                            SourceGridCloumn row = (SourceGridCloumn)grid[i, 0].Tag;
                            row.QuotePriceMethodCode = quotePriceMethod.ToString();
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
        /// 生成文件
        /// </summary>
        public bool SaveData()
        {
            bool result = false;
            try
            {
                // Saves and creates the PDF. A grand total showing the out-of-range text stops the
                // save.
                if (gridTotal[this.totalRowIndex, 1] != null && gridTotal[this.totalRowIndex, 1].Value != null && gridTotal[this.totalRowIndex, 1].Value.Equals("总报价超出最大范围(范围:0 - 10000亿 之间)"))
                {
                    this.ControlInvoke(() =>
                    {
                        FrmMessage.ShowModal("总报价超出最大范围(范围:0 - 10000亿 之间)");
                    });
                    return false;
                }
                // In this order: empty rows are removed, the grid XML saved, the total XML written
                // and BidPrice.xml built, so each step reads what the previous one wrote. Any open
                // PDF editor is closed before FrmCreatePricePdf runs.
                this.DeleteEmptyRow(this.gridMulPrice);
                this.SaveGridXml();
                this.ExportTotalXml();
                this.TotalGridXmlToPriceXml();
                //导出PDF
                if (Consts.PdfEditorSign != null)
                    Consts.PdfEditorSign.ClosePDFFile(); 
                FrmCreatePricePdf frmCreatePricePdf = new FrmCreatePricePdf(this.rightColumnIndexList, this.centerColumnIndexList, new List<int>() { 1 });
                if (frmCreatePricePdf.ShowDialog() == DialogResult.OK)
                {
                    // OK clears the change flag and the watermark and signature flags, and marks
                    // the document as changed.
                    Consts.mulPriceGridChanged = false;
                    Consts.bidPriceFileItem.IsHaveWaterMark = "false";
                    Consts.bidPriceFileItem.IsHaveSignature = "false";
                    Consts.isChangedDoc = true;
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception ex)
            {
                // Failures, including those rethrown by the save steps, are shown to the user and
                // the method returns false.
                LogHelper.WriteLog(ex.Message, ex);
                FrmMessage.ShowModal(ex.Message);
            }
            return result;
        }

        public bool IsImportingOrExporting { get; set; }

        public Control ReminderForm
        {
            // Returns the form itself as the control used for reminders.
            get { return this; }
        }

        /// <summary>
        /// 创建一个临时的总报价
        /// </summary>
        /// <returns></returns>
        public void CreateTempTotalGridXmlToPriceXml()
        {
            try
            {
                // Writes BidPriceTemp.xml. This works like TotalGridXmlToPriceXml, except that the
                // grand-total row is found by its first cell's RowType "totalPrice", no currency
                // is looked up, and other rows keep their raw text. Errors are only logged.
                BidPriceInfoList bidPriceInfoList = new BidPriceInfoList();
                BidPriceInfo bidPriceInfo = new BidPriceInfo();
                bidPriceInfoList.BidPriceItems.Add(bidPriceInfo);
                bidPriceInfo.PriceItem = null;
                bidPriceInfo.PriceDetailFileName = Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName;

                for (int rowIndex = 0; rowIndex < gridTotal.RowsCount; rowIndex++)
                {
                    SourceGrid.Cells.Cell c1 = (SourceGrid.Cells.Cell)gridTotal[rowIndex, 0];
                    if (c1.RowType == "totalPrice")//总报价行
                    {
                        PriceItem pItem = new PriceItem();
                        if (c1.Value != null) //写入名称
                            pItem.Name = c1.Value.ToString();

                        SourceGrid.Cells.Cell c2 = (SourceGrid.Cells.Cell)gridTotal[rowIndex, 1];
                        if (c2.Value != null)
                        {
                            string value = c2.Value.ToString().Trim();
                            string contentValueTemp = c2.Value.ToString().Trim();
                            if (value.StartsWith("小写：") && value.Contains("大写："))
                            {
                                int index = value.IndexOf("大写：");
                                value = value.Substring(3, index - 3).Trim();
                                pItem.Value = value;
                            }
                            else
                            {
                                pItem.Value = value;
                            }
                            pItem.ContentValue = contentValueTemp;
                        }
                        // The main value is cleaned to digits and dots and scaled by 10000 for 万元,
                        // as in GetUnitAndResetPrice.
                        string justPriceTemp = "";
                        if (!string.IsNullOrEmpty(pItem.Value))
                        {
                            justPriceTemp = Regex.Replace(pItem.Value.ToString(), @"[^\d.\d]", "");
                        }
                        pItem.Unit = unitStr;
                        if (!string.IsNullOrEmpty(pItem.Value))
                        {
                            if (isWanYuan)
                            {
                                double tempPrice = 0;
                                double.TryParse(justPriceTemp, out tempPrice);
                                pItem.Value = (tempPrice * 10000).ToString();
                            }
                            else
                            {
                                pItem.Value = justPriceTemp;
                            }
                        }
                        bidPriceInfo.PriceItem = pItem;
                    }
                    else
                    {
                        PriceItem pItem = new PriceItem();
                        SourceGrid.Cells.Cell c2 = (SourceGrid.Cells.Cell)gridTotal[rowIndex, 0];
                        if (c2.Value != null)
                        {
                            pItem.Name = c2.Value.ToString();
                        }
                        SourceGrid.Cells.Cell c3 = (SourceGrid.Cells.Cell)gridTotal[rowIndex, 1];
                        if (c3.Value != null)
                        {
                            pItem.Value = c3.Value.ToString();
                            pItem.ContentValue = c3.Value.ToString();
                        }
                        bidPriceInfo.PriceItems.Add(pItem);
                    }
                }

                string tempPriceFilePath = Consts.BidEditPath + "\\BidPriceTemp.xml";

                //保存报价文件
                XmlSerializerHelper.SerializerToFile(bidPriceInfoList, "bidPriceList", tempPriceFilePath);


            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }
        /// <summary>
        /// 失去焦点
        /// </summary>
        public void LoseFocus()
        {
            // Moves focus to the export label on the UI thread, taking it away from the grids.
            this.ControlInvoke(() =>
            {
                lblExportModel.Focus();
            });

            bool tmp = false;
            this.ControlInvoke(() =>
            {
                tmp = this.gridMulPrice.Focused;
            });
        }

        private void GetTotalIsMust()
        {
            // Collects the total grid rows whose value column is required. An empty table is
            // logged; any exception is logged and stops the scan.
            try
            {
                WELRITEC.BidPriceLibrary.Model.SourceGridTable tableInfo = XmlSerializerHelper.DeserializerFromFile<WELRITEC.BidPriceLibrary.Model.SourceGridTable>(totalPriceXml, "table");

                if (tableInfo == null || tableInfo.SourceGridRows == null || tableInfo.SourceGridRows.Count == 0)
                {
                    LogHelper.WriteLog("总报价表xml数据为空");
                }

                //处理单元格内容
                for (int i = 0; i < tableInfo.SourceGridRows.Count; i++)
                {
                    WELRITEC.BidPriceLibrary.Model.SourceGridRow rowInfo = tableInfo.SourceGridRows[i];
                    if (rowInfo == null)
                        continue;

                    if (rowInfo.SourceGridColumns[1].IsMustFillCell)
                    {
                        totalIsMustRowList.Add(i);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(@"初始化表格数据出错！", ex);
            }
        }
        public bool CheckTotalIsMust()
        {
            // Loads the required rows on first use when the list is empty. It then fails on the
            // first required row with an empty value, naming the row by its first cell.
            if (this.totalIsMustRowList?.Count <= 0)
            {
                GetTotalIsMust();
            }

            //检查个数列
            foreach (int rowIndex in this.totalIsMustRowList)
            {
                if (gridTotal[rowIndex, 1] != null && ((gridTotal[rowIndex, 1].Value == null || string.IsNullOrEmpty(gridTotal[rowIndex, 1].Value.ToString())) || (gridTotal[rowIndex, 1].Value == null)))
                {
                    FrmMessage.ShowModal(string.Format("{0}为必填项，请填写后再试！", gridTotal[rowIndex, 0].Value));
                    return false;
                }
            }
            return true;
        }
        public bool CheckMulIsMust()
        {
            // Checks every data row against every required column and fails on the first empty
            // cell, naming its row and 1-based column.
            if (this.mulIsMustColList?.Count <= 0)
            {
                return true;
            }
            //检查个数列
            for (int j = 1; j < gridMulPrice.RowsCount; j++)
            {
                foreach (int colIndex in this.mulIsMustColList)
                {


                    if (gridMulPrice[j, colIndex] != null && ((gridMulPrice[j, colIndex].Value == null || string.IsNullOrEmpty(gridMulPrice[j, colIndex].Value.ToString())) || (gridMulPrice[j, colIndex].Value == null && gridMulPrice[j, colIndex] != null)))
                    {
                        FrmMessage.ShowModal(string.Format("第{0}行{1}列为必填项，请填写后再试！", j, colIndex + 1));
                        return false;
                    }
                }
            }
            return true;
        }

        public bool CheckMulNumColIsValidate()
        {
            // Validates the index column in hierarchical mode. The first data row must be "1" and
            // no index may repeat. A deeper index must start with the previous index's parent part
            // and end in ".1". An index at the same or a shallower level must be one more than the
            // previous at that level. Valid: 1, 1.1, 1.2, 2, 2.1. Invalid: 1 then 1.2, 1.1 then 3,
            // 1 then 2.1.
            if (this.multiHasCalcType==BidPriceHelper.MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather && this.indexColIndex>-1)
            {
                List<string> indexList = new List<string>();
                string lastIndexTemp = "";
                for (int j = 1; j < gridMulPrice.RowsCount; j++)
                {
                    if (RowIsHaveData(this.gridMulPrice, j))
                    {
                        if (gridMulPrice[j,indexColIndex] != null && gridMulPrice[j, indexColIndex].Value != null && !string.IsNullOrEmpty(gridMulPrice[j, indexColIndex].Value.ToString()))
                        {
                            string indexValue = gridMulPrice[j, indexColIndex].Value.ToString().Trim();
                            if (j == 1 && indexValue != "1")
                            {
                                MessageBox.Show(string.Format("第{0}行序号应该是1，请确认", j), "提示");
                                return false;
                            }
                            if (indexList.Contains(indexValue))
                            {
                                MessageBox.Show(string.Format("第{0}行的序号【{1}】重复存在，请确认", j, indexValue), "提示");
                                return false;
                            }

                            if (!string.IsNullOrEmpty(lastIndexTemp))
                            {
                                string[] lastIndexTempSplitList = lastIndexTemp.Split('.');
                                string[] indexValueSplitList = indexValue.Split('.');

                                if (indexValue.Contains(".") && indexValueSplitList.Length > lastIndexTempSplitList.Length)
                                {
                                    string lastFatherIndex = indexValue.Substring(0, indexValue.LastIndexOf('.'));
                                    if (!lastIndexTemp.StartsWith(lastFatherIndex))
                                    {
                                        MessageBox.Show(string.Format("第{0}行的序号【{1}】不是前一行序号的子级（例：2.1与1；1.1.1与1，正确应为：1.1与1；1.1.1与1.1），请重新录入", j, indexValue), "提示");
                                        return false;
                                    }
                                }
                                // At equal or shallower depth, the last segment is compared with
                                // the previous index's segment at that depth. After 1.1.1, "2"
                                // compares 2 with 1 and passes; after 1.1, "1.3" compares 3 with 1
                                // and fails.
                                if (indexValueSplitList.Length <= lastIndexTempSplitList.Length)
                                {
                                    int lastIndexLastNum = Convert.ToInt32(lastIndexTempSplitList[indexValueSplitList.Length - 1]);

                                    int currentIndexLastNum = Convert.ToInt32(indexValueSplitList[indexValueSplitList.Length - 1]);
                                    if ((currentIndexLastNum - lastIndexLastNum) != 1)
                                    {
                                        MessageBox.Show(string.Format("第{0}行的序号【{1}】与前一行序号出现断层（例：1.3与1.1；3与1.1，正确应为：1.2与1.1；2与1.1），请重新录入", j, indexValue), "提示");
                                        return false;
                                    }
                                }
                                else
                                {
                                    if (!indexValue.EndsWith(".1"))
                                    {
                                        MessageBox.Show(string.Format("第{0}行的序号【{1}】与前一行序号出现断层（例：1.2与1，正确应为：1.1与1），请重新录入", j, indexValue));
                                        return false;
                                    }
                                }
                            }
                            lastIndexTemp = indexValue;
                            if (!indexList.Contains(indexValue))
                            {
                                indexList.Add(indexValue);
                            }

                        }
                        else
                        {
                            MessageBox.Show(string.Format("第{0}行的序号不能为空，请重新录入", j), "提示");
                            return false;
                        }
                    }
                    else
                    {
                        // A row with no data anywhere except at the end is reported as a missing
                        // index.
                        if (j != gridMulPrice.RowsCount - 1)
                        {
                            MessageBox.Show(string.Format("第{0}行的序号不能为空，请重新录入", j), "提示");
                            return false;
                        }
                    }

                }

            }

            return true;
        }


        /// <summary>
        /// 判断行是否存在数据
        /// </summary>
        /// <returns></returns>
        public bool RowIsHaveData(SourceGrid.Grid mulPriceGrid, int rowIndex)
        {
            // True when any cell in the row holds non-empty text; any exception gives false.
            bool result = false;
            try
            {
                if (mulPriceGrid.Rows[rowIndex] != null)
                {
                    for (int i = 0; i <= mulPriceGrid.ColumnsCount - 1; i++)
                    {
                        if (mulPriceGrid[rowIndex, i] != null && mulPriceGrid[rowIndex, i].Value != null && !string.IsNullOrEmpty(mulPriceGrid[rowIndex, i].Value.ToString()))
                        {
                            result = true;
                            break;
                        }
                    }
                }
                else
                {
                    return false;
                }

            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }

        public bool CheckMulAndTotalIsMust()
        {
            // Runs the required-column check, the index check and the required-total check in that
            // order and stops at the first failure, so only one message is shown.
            if (!this.CheckMulIsMust() || !this.CheckMulNumColIsValidate() || !this.CheckTotalIsMust())
            {
                return false;
            }
            else
                return true;
        }

        private void labImport_Click(object sender, EventArgs e)
        {
            // Opens the filling instructions.
            ImportTips();
        }

        /// <summary>
        /// 导入提示
        /// </summary>
        private static void ImportTips()
        {
            try
            {
                // Opens the rate-specific instructions PDF from the template folder, or the
                // general one when that is missing, through the shell. Nothing happens when
                // neither file exists, and errors are logged.
                string tipPath = Path.Combine(ApplicationConsts.GetBidMakerTemplatePath(), "报价填写说明Rate.pdf");
                if (!File.Exists(tipPath))
                    tipPath = Path.Combine(ApplicationConsts.GetBidMakerTemplatePath(), "报价填写说明.pdf");
                if (File.Exists(tipPath))
                {
                    Process.Start(tipPath);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        #region 批量调整
        private void labUpf_Click(object sender, EventArgs e)
        {
            // Raises prices by the typed percentage; text that does not parse counts as 0.
            double ratio = 0;
            double.TryParse(this.txtRatio.Text, out ratio);
            RevisePrice(ratio);
        }

        private void labDownf_Click(object sender, EventArgs e)
        {
            // Lowers prices by the typed percentage by passing the negated ratio.
            double ratio = 0;
            double.TryParse(this.txtRatio.Text, out ratio);
            RevisePrice(-ratio);
        }

        private void txtRatio_KeyPress(object sender, KeyPressEventArgs e)
        {

            // Allows only digits, backspace and '.', and checks the text that would result. A
            // second '.' is blocked, a '.' typed at the start gives "0.", and a digit typed over
            // "0" replaces it. Otherwise the key is accepted only if the new text has up to 12
            // integer digits without a leading zero and at most two decimals: "12.34" passes,
            // "12.345" does not.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8 && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            else
            {
                if (e.KeyChar == 8)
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
                        if (this.txtRatio.Text.Contains("."))  //当已经输入.时不允许重复输入
                        {
                            e.Handled = true;
                        }
                        if (this.txtRatio.SelectionStart == 0)  //当在第一位输入.时，自动补0
                        {
                            e.Handled = true;
                            this.txtRatio.Text = "0" + ".";
                            this.txtRatio.Select(2, 0);
                        }
                    }
                    else
                    {
                        //当前文本框的值
                        string txtValue = this.txtRatio.Text.Trim();
                        //初始化不能输入0
                        if (txtValue.Equals("0"))
                        {
                            this.txtRatio.Text = string.Empty;
                            e.Handled = false;
                        }
                        else
                        {
                            //选中的字符要替换，所以先把选中的字符删除
                            if (!string.IsNullOrEmpty(this.txtRatio.SelectedText))
                            {
                                txtValue = txtValue.Remove(this.txtRatio.SelectionStart,  //选中的字符起始位置（索引）
                                                            this.txtRatio.SelectionLength //选中的字符串的长度
                                                           );
                            }
                            //在光标位置插入输入的字符
                            txtValue = txtValue.Insert(this.txtRatio.SelectionStart,  //插入字符的位置（索引）
                                                       e.KeyChar.ToString()           //所要插入的字符
                                                       );
                            //用正则表达式验证结果字符串是否符格式
                            e.Handled = !Regex.IsMatch(txtValue, @"^([1-9]\d{0,11}|\d)(\.\d{0,2})?$");
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 批量调整 报价
        /// </summary>
        /// <param name="ratio"></param>
        private void RevisePrice(double ratio)
        {
            // The change is refused unless the adjusted total stays above zero.
            if (!this.IsLessThanZero(ratio))
            {
                return;
            }
            // Scales one price column per row by (1 + ratio/100), so 200 becomes 220 at 10 and 180
            // at -10. With a tax-rate column the unit price is scaled, or else the total. Without
            // one, the first present of the no-tax unit price, unit price, no-tax total and total
            // is scaled. Each write raises OnValueChanged, which recomputes the dependent cells
            // and totals.
            if (this.taxRateColIndex != -1)
            {
                for (var i = 1; i < this.gridMulPrice.Rows.Count; i++)
                {
                    if (this.singlePriceColIndex != -1)
                    {
                        double priceValueTemp = 0.00;
                        if (this.gridMulPrice[i, this.singlePriceColIndex].Value != null)
                        {
                            double.TryParse(this.gridMulPrice[i, this.singlePriceColIndex].Value.ToString(), out priceValueTemp);
                        }
                        else
                        {
                            priceValueTemp = 0;
                        }

                        double newPrice = priceValueTemp * (1 + ratio / 100);
                        this.gridMulPrice[i, this.singlePriceColIndex].Value = newPrice.ToString(priceStrFormat);
                    }
                    else if (this.priceColIndex != -1)
                    {
                        //在计算总价
                        double priceValueTemp = 0.00;
                        if (this.gridMulPrice[i, this.priceColIndex].Value != null)
                        {
                            double.TryParse(this.gridMulPrice[i, this.priceColIndex].Value.ToString(), out priceValueTemp);
                        }
                        else
                        {
                            priceValueTemp = 0;
                        }

                        double newPrice = priceValueTemp * (1 + ratio / 100);
                        this.gridMulPrice[i, this.priceColIndex].Value = newPrice.ToString(priceStrFormat);
                    }
                }
            }
            else
            {
                for (var i = 1; i < this.gridMulPrice.Rows.Count; i++)
                {
                    if (this.noTaxSinglePriceColIndex != -1)
                    {
                        double priceValueTemp = 0.00;
                        if (this.gridMulPrice[i, this.noTaxSinglePriceColIndex].Value != null)
                        {
                            double.TryParse(this.gridMulPrice[i, this.noTaxSinglePriceColIndex].Value.ToString(), out priceValueTemp);
                        }
                        else
                        {
                            priceValueTemp = 0;
                        }

                        double newPrice = priceValueTemp * (1 + ratio / 100);
                        this.gridMulPrice[i, this.noTaxSinglePriceColIndex].Value = newPrice.ToString(priceStrFormat);
                    }
                    else if (this.singlePriceColIndex != -1)
                    {
                        double priceValueTemp = 0.00;
                        if (this.gridMulPrice[i, this.singlePriceColIndex].Value != null)
                        {
                            double.TryParse(this.gridMulPrice[i, this.singlePriceColIndex].Value.ToString(), out priceValueTemp);
                        }
                        else
                        {
                            priceValueTemp = 0;
                        }

                        double newPrice = priceValueTemp * (1 + ratio / 100);
                        this.gridMulPrice[i, this.singlePriceColIndex].Value = newPrice.ToString(priceStrFormat);
                    }
                    else if (this.noTaxPriceColIndex != -1)
                    {
                        //在计算总价
                        double priceValueTemp = 0.00;
                        if (this.gridMulPrice[i, this.noTaxPriceColIndex].Value != null)
                        {
                            double.TryParse(this.gridMulPrice[i, this.noTaxPriceColIndex].Value.ToString(), out priceValueTemp);
                        }
                        else
                        {
                            priceValueTemp = 0;
                        }

                        double newPrice = priceValueTemp * (1 + ratio / 100);
                        this.gridMulPrice[i, this.noTaxPriceColIndex].Value = newPrice.ToString(priceStrFormat);
                    }
                    else if (this.priceColIndex != -1)
                    {
                        //在计算总价
                        double priceValueTemp = 0.00;
                        if (this.gridMulPrice[i, this.priceColIndex].Value != null)
                        {
                            double.TryParse(this.gridMulPrice[i, this.priceColIndex].Value.ToString(), out priceValueTemp);
                        }
                        else
                        {
                            priceValueTemp = 0;
                        }

                        double newPrice = priceValueTemp * (1 + ratio / 100);
                        this.gridMulPrice[i, this.priceColIndex].Value = newPrice.ToString(priceStrFormat);
                    }
                }
            }

        }
        /// <summary>
        /// 判断比例是否小于0，小于0则报错并且不进行批量调整
        /// </summary>
        /// <param name="ratio"></param>
        /// <returns></returns>
        private bool IsLessThanZero(double ratio)
        {
            // Returns true only when the adjusted sum of the price column, skipping subtotal rows,
            // stays above zero. Without a price column the sum starts from 1, so only the ratio
            // counts and -100 or lower is refused. A sum of 1000 at -100 gives 0 and the "equals
            // 0" message.
            double totalValueTemp = priceColIndex == -1 ? 1.0 : 0;
            for (int iIndex = 1; priceColIndex != -1 && iIndex < this.gridMulPrice.RowsCount; iIndex++)
            {
                if (this.gridMulPrice[iIndex, this.priceColIndex].Value != null)
                {
                    if (this.calcRowsInfo.ContainsKey(iIndex))
                        continue;
                    double detailTotalPriceValue = 0.0;
                    double.TryParse(this.gridMulPrice[iIndex, this.priceColIndex].Value.ToString(), out detailTotalPriceValue);
                    totalValueTemp = totalValueTemp + detailTotalPriceValue;
                }
            }
            totalValueTemp = totalValueTemp * (1 + ratio / 100);
            if (totalValueTemp < 0)
            {
                FrmMessage.ShowModal("调整后报价小于0，请您重新调整浮动比例");
                return false;
            }
            else
                if (totalValueTemp == 0)
            {
                FrmMessage.ShowModal("调整后报价等于0，请您重新调整浮动比例");
                return false;
            }
            return true;
        }
        #endregion
        /// <summary>
        /// 设置调整报价的控件是否可见 因为线性配比没有此控件
        /// </summary>
        /// <param name="isShow"></param>
        public void SetRevisePriceVisible(bool isShow)
        {
            // Shows or hides the ratio panel, which starts hidden.
            this.panelRevisePrice.Visible = isShow;
        }

        public bool IsExceedBidPrice(double bidPrice)
        {
            // The out-of-range text counts as exceeding and is reported. Otherwise the price
            // column is summed, skipping subtotal rows, and compared with the limit, so a sum of
            // 1000.01 against 1000 exceeds it. An empty total cell returns false.
            if (gridTotal[this.totalRowIndex, 1] != null && gridTotal[this.totalRowIndex, 1].Value != null && gridTotal[this.totalRowIndex, 1].Value.Equals("总报价超出最大范围(范围:0 - 10000亿 之间)"))
            {
                this.ControlInvoke(() =>
                {
                    FrmMessage.ShowModal("总报价超出最大范围(范围:0 - 10000亿 之间)");
                });

                return true;
            }
            else
            if (gridTotal[this.totalRowIndex, 1] != null && gridTotal[this.totalRowIndex, 1].Value != null && !gridTotal[this.totalRowIndex, 1].Value.Equals("总报价超出最大范围(范围:0 - 10000亿 之间)"))
            {
                double totalValueTemp = 0;
                for (int iIndex = 1; iIndex < this.gridMulPrice.RowsCount; iIndex++)
                {
                    if (this.gridMulPrice[iIndex, this.priceColIndex].Value != null)
                    {
                        if (this.calcRowsInfo.ContainsKey(iIndex))
                            continue;
                        double detailTotalPriceValue = 0.0;
                        double.TryParse(this.gridMulPrice[iIndex, this.priceColIndex].Value.ToString(), out detailTotalPriceValue);
                        totalValueTemp = totalValueTemp + detailTotalPriceValue;
                    }
                }
                if (totalValueTemp > bidPrice)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
                return false;
        }

        #endregion
        #endregion
    }
}
