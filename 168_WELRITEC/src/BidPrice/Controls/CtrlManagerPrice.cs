using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BidPrice.Common;
using WELRITEC.BidPriceLibrary.Common;
using WELRITEC.BidPriceLibrary.FileHelper;
using WELRITEC.PriceModels;
using SourceGrid;
using SourceGrid.Cells.Controllers;
using Aspose.Words;
using Aspose.Words.Tables;
using Comm.Library.AsposeHelper;
using DevAge.Drawing;
using WELRITEC.BidPriceLibrary.BusinessLogic.SourceGridBuilder;
using NPOI.SS.UserModel;

namespace WELRITEC.BidPrice.Controls
{
    using WELRITEC.BaseHelper;
    using WELRITEC.BaseLibrary;
    using WELRITEC.BidPrice.Properties;
    using WELRITEC.BidPriceLibrary.BusinessLogics.SourceGridBuilder;
    using WELRITEC.BidPriceLibrary.Enums;
    using WELRITEC.BidPriceLibrary.Model;
    using WELRITEC.EvaluationFactorsModels;
    using WELRITEC.PriceModels.Model;
    using SourceGrid.Cells.Editors;
    using Consts = WELRITEC.BidPrice.Common.Consts;
    using Cell = SourceGrid.Cells.Cell;
    using PaperSize = Aspose.Words.PaperSize;
    using BidPriceTableItemInfo = WELRITEC.PriceModels.BidPriceTableItemInfo;
    using Application = System.Windows.Forms.Application;

    /// <summary>
    /// 管理分项报价控件
    /// </summary>
    public class CtrlManagerPrice : UserControl, IController, Common.IControlReminder
    {
        #region 委托
        /// <summary>
        /// 总报价变更事件
        /// </summary>
        /// <param name="tableId">子项表ID</param>
        /// <param name="price">金额</param>
        public delegate void TotalPriceChangedEvent(string tableId, double price);
        #endregion

        #region 字段
        private readonly int gridInitWidth;
        /// <summary>
        /// Key passed to totalPriceChangedEvent; when it is empty the event is not raised and
        /// OnValueChanged skips the row and subtotal recalculation, leaving only the total refresh.
        /// </summary>
        private readonly string subjectTableId;
        /// <summary>
        /// Number format used for every written price: "0.##" for yuan and "0.######" for 万元,
        /// chosen by GetPriceFormat during FileAnalyze.
        /// </summary>
        private string priceStrFormat;
        /// <summary>
        /// True when the table's unit contains 万元; grid prices are then in units of ten thousand
        /// and are multiplied by 10000 before conversion to capitals, before raising
        /// totalPriceChangedEvent and before comparison in RemindPrice.
        /// </summary>
        private bool isWanYuan;
        /// <summary>
        /// Unit text appended after the figure in the total cell, "元" or "万元".
        /// </summary>
        private string priceChineseUnit;
        /// <summary>
        /// SaveData treats a missing file at this path as a reason to rebuild the document even
        /// when no cell changed.
        /// </summary>
        private readonly string pdfFilePath;
        /// <summary>
        /// Deserialized in LoadData; its Name, Unit, CurrencyName and Instruction feed the labels,
        /// the price format and the document header, so LoadData has to run before InitControl,
        /// FillPrice or the export methods.
        /// </summary>
        private MulPriceFileItem mulPriceFileItem;
        /// <summary>
        /// Public so that RemindPrice on another instance can read the child table's Name for its
        /// message.
        /// </summary>
        public BidPriceTableItemInfo bidPriceTableItemInfo;
        /// <summary>
        /// Copied into IsCanFillRow of the header row each time SaveGridXml writes the item table.
        /// </summary>
        private readonly string isCanRowEdit;
        /// <summary>
        /// Set when the content of the taxRate title cell contains "%".
        /// </summary>
        private bool isTaxRateHasPercent;
        /// <summary>
        /// True while InitControl builds the grids, so that OnValueChanged ignores the values the
        /// builder writes into cells.
        /// </summary>
        private bool isLoading;
        /// <summary>
        /// Guard for OnValueChanged: its recalculations write other cells, which would otherwise
        /// call OnValueChanged again for each of them.
        /// </summary>
        private bool isCalc;
        /// <summary>
        /// Set for the duration of ConverFromExcelToGrid.
        /// </summary>
        private bool isImportExcel;
        /// <summary>
        /// Receives the sub table id and the new total in yuan; raised by ReCalcTotalPrice and
        /// FillPrice.
        /// </summary>
        public TotalPriceChangedEvent totalPriceChangedEvent;
        /// <summary>
        /// Rows of the item table flagged IsTitle; SaveGridXml stores width percentages and header
        /// attributes only for these rows.
        /// </summary>
        private List<int> mulTitleRowsIndex;
        /// <summary>
        /// Summary rows that contain a title column; created on first use in SetTotalRow and read
        /// when exporting the summary XML.
        /// </summary>
        private List<int> totalTitleRowsIndex;
        /// <summary>
        /// Column whose title cell has ColType "index"; unlike the other column indexes it starts
        /// at 0, not -1.
        /// </summary>
        private int indexColIndex;
        private List<int> autoAddColList;
        private List<int> imageColList;
        /// <summary>
        /// Columns whose title cell has IsNeedFill true; their cells stay editable, they accept
        /// pasted data, and Excel import does not compare them with the template.
        /// </summary>
        private List<int> editColList;
        /// <summary>
        /// Title columns that are not marked IsNeedFill; passed to the Excel template export.
        /// </summary>
        private List<int> notEditColList;
        /// <summary>
        /// Columns whose title cell has IsVisible false; a non-empty list restricts row deletion
        /// and pasting, and SaveGridXml re-appends their stored cells to each saved row.
        /// </summary>
        private List<int> notVisibleColList;
        /// <summary>
        /// Columns shown to the user in order; position k in a pasted or imported row is written to
        /// grid column visibleColList[k].
        /// </summary>
        private List<int> visibleColList;
        #endregion

        #region 属性
        /// <summary>
        /// 是否是主报价
        /// </summary>
        public bool IsMaster { get; set; }

        /// <summary>
        /// 是否加载了数据
        /// </summary>
        public bool IsLoaded { get; set; }

        /// <summary>
        /// 标段包Id
        /// </summary>
        public string PackId { get; set; }

        /// <summary>
        /// 文件保存位置
        /// </summary>
        public string FileSavePath
        {
            // Target of CreateDoc: a .docx named after the pack id inside Consts.BidEditPath.
            get { return Path.Combine(Consts.BidEditPath, bidPriceTableItemInfo.PackId + ".docx"); }
        }

        /// <summary>
        /// 是否有总价列
        /// </summary>
        public bool IsHasTotalPrice
        {
            // totalRowIndex is set only when SetTotalRow meets a summary row of type "totalPrice";
            // RemindPrice skips child tables without one.
            get { return totalRowIndex != -1; }
        }

        /// <summary>
        /// 是否手动填总价
        /// </summary>
        public bool IsManualFillTotalPrice
        {
            // Without a price column the total cannot be summed, so the total cells open
            // FrmWriteTotalPrice for manual entry instead.
            get { return priceColIndex == -1; }
        }

        /// <summary>
        /// 报价分项列表中对应的序号
        /// </summary>
        public int FrmIndex { get; set; }
        #endregion

        readonly object missing = Type.Missing;
        /// <summary>
        /// Model of the item table whose row i matches grid row i; SaveGridXml replaces it with the
        /// table it has just written. Rows inserted since the last save exist only in the grid,
        /// which is why SetMultiCell checks the row number against its row count.
        /// </summary>
        SourceGridTable mulTableInfo = new SourceGridTable();
        /// <summary>
        /// Becomes MultiHasLevalOnlyCalcFather when the table's MultiHasCalcType is "01"; that mode
        /// inserts rows after the selection, sums only rows whose index is a whole number and
        /// validates index numbering before save and export.
        /// </summary>
        BidPriceHelper.MultCalcTotalPriceMethod multiHasCalcType = BidPriceHelper.MultCalcTotalPriceMethod.DEFALULT;
        /// <summary>
        /// Maps the SubjectTableID of each summary row to its grid row so ChangePrice can write a
        /// sub table's total there; Dictionary.Add in FileAnalyze throws if two summary rows share
        /// an id.
        /// </summary>
        private readonly Dictionary<string, int> dicTableIdAndRowIndex = new Dictionary<string, int>();
        /// <summary>
        /// Rows flagged IsJoinTotal; in the master table, once this list has entries, GetTotalPrice
        /// sums only these rows.
        /// </summary>
        private readonly List<int> dicCalcRowIndex = new List<int>();
        /// <summary>
        /// The four paths below are filled in the constructor from Consts.PriceFilePath and file
        /// names carried by the table item.
        /// </summary>
        private readonly string mulPriceFileItemPath = "";
        private readonly string mulPriceXmlPath = "";
        private readonly string totalPriceXmlPath = "";
        private readonly string tableHtmlPath = "";
        /// <summary>
        /// Overwritten in LoadData from the app setting of the same name; only the exact string
        /// "true" allows free editing, so a missing setting (null) counts as not allowed.
        /// </summary>
        private string isAbsolutelyCanEditMulPriceRowData = "true";
        /// <summary>
        /// Number of header rows in an imported sheet; CheckImportFileRowData subtracts it when
        /// counting data rows.
        /// </summary>
        private readonly int startRowIndex = 1;
        /// <summary>
        /// Summary row of type "subItemTotalPrice"; it shows the same total text as the total row.
        /// </summary>
        private int singleUnitRowIndex = -1;
        /// <summary>
        /// Summary row of type "totalPrice"; -1 when the summary table has none.
        /// </summary>
        private int totalRowIndex = -1;
        /// <summary>
        /// Summary row marked IsBidPrice true or typed as BidPriceHelper.priceRowStr; SetTotalGrid
        /// falls back to totalRowIndex, and TotalGridXmlToPriceXml makes it the main price item.
        /// </summary>
        private int bidPriceRowIndex = -1;
        /// <summary>
        /// Keys are highest-level rows, which hold block subtotals; the value is the row's
        /// SubTotalCalcType, where 0 sums the rows below and any other number takes the row with
        /// the highest price. Keys shift when rows are inserted or removed.
        /// </summary>
        private Dictionary<int, string> calcRowsInfo = new Dictionary<int, string>();
        /// <summary>
        /// Rows whose price enters GetTotalPrice in the default mode; filled from IsCount in
        /// FileAnalyze, and SetMultiCell adds every non-title row it formats.
        /// </summary>
        private List<int> isCountRowIndexList = new List<int>();
        /// <summary>
        /// Each column index below stays -1 until FileAnalyze finds a title cell with the matching
        /// ColType, and every calculation checks for -1 before using it.
        /// </summary>
        private int nameColIndex = -1;
        private int numberColIndex = -1;
        private int taxRateColIndex = -1;
        private int singlePriceColIndex = -1;
        private int priceColIndex = -1;
        private int noTaxSinglePriceColIndex = -1;
        private int noTaxPriceColIndex = -1;
        /// <summary>
        /// Numeric columns; their editors get the Control_KeyPress filter, and CheckCopyLength only
        /// pastes text that parses as a number into them.
        /// </summary>
        private List<int> numberColList = new List<int>();
        /// <summary>
        /// Map a cell id to a summary row; ExportBidPriceXml and TotalGridXmlToPriceXml use them to
        /// tag calculated cells as tax-exclusive or total cells.
        /// </summary>
        private readonly Dictionary<string, int> notaxSubTotalColList = new Dictionary<string, int>();
        private readonly Dictionary<string, int> totalPriceSubTotalColList = new Dictionary<string, int>();
        /// <summary>
        /// Format string for the progress label; SetLoadingProgressContent replaces it before each
        /// use.
        /// </summary>
        private string lagValue = "开标一览表";

        #region 构造函数

        /// <summary>
        /// 传入报价表对象
        /// </summary>
        /// <param name="btInfo"></param>
        /// <param name="isMaster"></param>
        /// <param name="subjectTableId"></param>
        public CtrlManagerPrice(BidPriceTableItemInfo btInfo, bool isMaster, string subjectTableId = "")
        {
            // Creates the labels and grids, which the lines below already use.
            InitializeComponent();

            // Paths are joined with a backslash; all four file names come from the table item
            // passed in.
            mulPriceFileItemPath = Consts.PriceFilePath + "\\" + btInfo.MulPriceItemXmlFileName;
            mulPriceXmlPath = Consts.PriceFilePath + "\\" + btInfo.MulPriceGridXMLFileName;
            totalPriceXmlPath = Consts.PriceFilePath + "\\" + btInfo.MulTotalPriceGridXMLFileName;
            tableHtmlPath = Consts.PriceFilePath + "\\" + btInfo.PriceTableHtmlFileName;
            this.subjectTableId = subjectTableId;

            IsMaster = isMaster;
            bidPriceTableItemInfo = btInfo;
            PackId = btInfo.PackId;
            pdfFilePath = Path.Combine(Consts.PriceFilePath, btInfo.PackId + ".pdf");
            // The master table hides import, add-row and delete-row; for other tables FileAnalyze
            // later decides add and delete visibility from IsForbidAddNewRow.
            if (isMaster)
            {
                lblImportExcel.Visible = false;
                lblAddRow.Visible = false;
                lblDelRow.Visible = false;
            }
        }
        #endregion

        #region 界面事件
        /// <summary>
        /// 添加一行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblAddRow_Click(object sender, EventArgs e)
        {
            try
            {
                // Only in multi-level mode does the new row go directly after the end of the first
                // selected range, for example after row 3 at index 4; otherwise it is appended
                // below the last row.
                RangeRegion selection = gridMulPrice.Selection.GetSelectionRegion();
                if (gridMulPrice.Selection != null && selection.m_RangeCollection.Count > 0)
                {
                    int startRow = selection.m_RangeCollection[0].End.Row + 1;
                    if (startRow > 0)
                    {
                        if (multiHasCalcType == BidPriceHelper.MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather && indexColIndex > -1)
                        {
                            InserRowMethod(startRow, true);
                        }
                        else
                            InserRowMethod(gridMulPrice.Rows.Count, true);
                    }
                    else
                        InserRowMethod(gridMulPrice.Rows.Count, true);
                }
                else
                {
                    InserRowMethod(gridMulPrice.Rows.Count, true);
                }
                // Recomputes the height sum so the summary panel height follows the new row count.
                ResetGridSize();
            }
            catch (Exception exc)
            {
                LogHelper.WriteLog(exc.Message, exc);
            }
        }


        /// <summary>
        /// 删除一行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblDelRow_Click(object sender, EventArgs e)
        {
            // Row 0 is the header, so an active row of 0 or no selection shows the "select a row"
            // message.
            if (gridMulPrice.Selection != null && gridMulPrice.Selection.ActivePosition.Row > 0)
            {
                RangeRegion selection = gridMulPrice.Selection.GetSelectionRegion();
                if (selection.m_RangeCollection.Count == 0)
                    return;

                // Local names shadow the field startRowIndex; this is the first selected row and
                // how many rows the range covers.
                int startRowIndex = selection.m_RangeCollection[0].Start.Row;
                int rowCount= selection.m_RangeCollection[0].RowsCount;

                // With free editing off or any hidden column, every selected row must carry the
                // tag buildByOneselfRow, either as a string tag or as BuildRowType of a
                // SourceGridRow tag. A row with no tag passes the check.
                if (isAbsolutelyCanEditMulPriceRowData != "true" || notVisibleColList.Count > 0)
                {
                    for (int rowIndex = startRowIndex; rowIndex < startRowIndex + rowCount; rowIndex++)
                    {
                        if (gridMulPrice.Rows[rowIndex].Tag != null && gridMulPrice.Rows[rowIndex].Tag is string)
                        {
                            string tag = gridMulPrice.Rows[rowIndex].Tag as string;
                            if (tag != "buildByOneselfRow")
                            {
                                FrmMessageBox.FrmMessage.ShowModal("只能删除自己添加的行！");
                                return;
                            }
                        }
                        else if (gridMulPrice.Rows[rowIndex].Tag is SourceGridRow)
                        {
                            SourceGridRow sRow = gridMulPrice.Rows[rowIndex].Tag as SourceGridRow;
                            if (sRow.BuildRowType == null || !sRow.BuildRowType.Equals("buildByOneselfRow"))
                            {
                                FrmMessageBox.FrmMessage.ShowModal("只能删除自己添加的行！");
                                return;
                            }
                        }
                    }
                }

                // Only the first selected row is checked for data before asking the user to
                // confirm.
                bool isHasData = false;
                for (int j = 0; j < gridMulPrice.Columns.Count; j++)
                {
                    if (gridMulPrice[startRowIndex, j].Value != null)
                    {
                        isHasData = true;
                        break;
                    }
                }
                if (isHasData)
                {
                    if (FrmMessageBox.FrmMessage.Show("该行存在数据，是否继续删除?", FrmMessageType.YesNo) == DialogResult.No)
                    {
                        return;
                    }
                }
                
                // A merged cell that starts on the row about to go would vanish with it. Its value
                // moves to a new centered text cell on the next row with the row span reduced by
                // one: a span of 3 starting at row 5 becomes a span of 2 starting at row 6.
                for (int i = 0; i < gridMulPrice.Columns.Count; i++)
                {
                    if (gridMulPrice[startRowIndex, i] != null)
                    {
                        int rowSpan = gridMulPrice[startRowIndex, i].RowSpan;
                        if (rowSpan > 1)
                        {
                            if (gridMulPrice[startRowIndex, i].Range.Start.Row == startRowIndex)
                            {
                                //需要将下一行的第 i列置为当前序号
                                int columnSpan = gridMulPrice[startRowIndex, i].ColumnSpan;
                                object cellValue = gridMulPrice[startRowIndex, i].Value;
                                gridMulPrice[startRowIndex, i] = null;
                                gridMulPrice[startRowIndex + 1, i] = new Cell(cellValue);
                                SourceGrid.Cells.Views.Cell viewCenter =
                                    new SourceGrid.Cells.Views.Cell { TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter };
                                TextBox txt = new TextBox(typeof(string));
                                gridMulPrice[startRowIndex + 1, i].Editor = txt;
                                gridMulPrice[startRowIndex + 1, i].View = viewCenter;
                                gridMulPrice[startRowIndex + 1, i].RowSpan = rowSpan - 1;
                                gridMulPrice[startRowIndex + 1, i].ColumnSpan = columnSpan;

                                gridMulPrice.InvalidateRange(selection.m_RangeCollection[0]);
                            }
                        }
                    }
                }

                // Each removal happens at the same index because the rows below move up after
                // every removal.
                for (int i1 = 0; i1 < rowCount; i1++)
                {
                    gridMulPrice.Rows.Remove(startRowIndex);
                    if (multiHasCalcType == BidPriceHelper.MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather && indexColIndex > -1)
                    {

                    }
                    else
                    {
                        // The removed row's key is dropped and larger keys move down by one: keys
                        // {2, 6} after removing row 4 become {2, 5}.
                        calcRowsInfo = calcRowsInfo.Keys.Where(key => key != startRowIndex).ToDictionary(key => key > startRowIndex ? key - 1 : key, //key减去一
                            key => calcRowsInfo[key]);
                        // The removed row leaves the counted list before the rows below it move
                        // up, so a counted row that slides into startRowIndex keeps its entry.
                        if (isCountRowIndexList.Contains(startRowIndex))
                        {
                            isCountRowIndexList.Remove(startRowIndex);
                        }
                        isCountRowIndexList = isCountRowIndexList.Select(index => index > startRowIndex ? index - 1 : index).ToList();
                        // numberColIndex is passed as the changed column so that
                        // ReCalcSubTotalPrice's column filter lets the block subtotal through.
                        ReCalcSubTotalPrice(gridMulPrice, startRowIndex, numberColIndex);
                    }
                }

                // Summary totals are refreshed once after all rows are gone.
                ReCalcTotalPrice(gridMulPrice);

                // Marks the table dirty so export and SaveData rebuild the files.
                Consts.mulPriceGridChanged = true;
                ResetGridSize();
            }
            else
            {
                FrmMessageBox.FrmMessage.ShowModal("请选择需要删除的行");
            }
        }


        /// <summary>
        /// 文本粘贴
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblPaste_Click(object sender, EventArgs e)
        {
            // Tab-separated text from the clipboard is spread over the grid from the selected cell
            // by ConverFromExcelToGrid.
            string excelStr = Clipboard.GetText();
            if (!string.IsNullOrEmpty(excelStr))
            {
                ConverFromExcelToGrid(excelStr, gridMulPrice);
            }
        }


        /// <summary>
        /// 输出模板文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblExportModel_Click(object sender, EventArgs e)
        {
            try
            {
                SetLoadingVisible(true);
                SetLoading("正在生成报价PDF文件，请稍等...");
                Application.DoEvents();

                lblAddRow.Focus();//加此行代码，用来将控件从正在编辑的状态中释放
                pnlSelItemTop.Focus();

                string msg = "";
                // In multi-level mode, broken index numbering stops the export; a message is shown
                // and logged only when the check returned text.
                if (multiHasCalcType == BidPriceHelper.MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather && indexColIndex > -1 && !CheckMulNumColIsValidate(out msg))
                {
                    if (!string.IsNullOrEmpty(msg))
                    {
                        FrmMessageBox.FrmMessage.ShowModal(msg);
                        LogHelper.WriteLog("报价表保存失败:" + msg);
                    }
                    return;
                }

                // Unsaved edits are written first: DeleteEmptyRow ends with SaveGridXml, which
                // rewrites the item XML, and ExportBidPriceXml rewrites the summary XML, because
                // the template is built from mulPriceXmlPath.
                if (Consts.mulPriceGridChanged)
                {
                    DeleteEmptyRow(gridMulPrice);
                    Application.DoEvents();

                    ExportBidPriceXml();
                    Application.DoEvents();
                    SetLoadingVisible(false);
                    SetLoading("正在生成报价PDF文件，请稍等...");
                    Application.DoEvents();
                }
                // The Excel template is generated from the saved item XML, with the hidden and
                // non-editable columns passed along.
                SourceGridDirector.ExportExcel<ConductBidding>(this, SourceGridEnum.Client, mulPriceXmlPath, mulPriceFileItem.Name,
                notVisibleColList, "01", -1, notEditColList, null, "");
            }
            catch (Exception exec)
            {
                FrmMessageBox.FrmMessage.ShowModal("报价表保存失败，请重试");
                LogHelper.WriteLog("报价表保存失败:" + exec);
            }
            finally
            {
                SetLoadingVisible(false);
            }
        }

        /// <summary>
        /// Excel导入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblImportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                // Multi-level tables import through ConductBiddingCalc; both calls pass
                // SetIndertRowCell so that rows added by the import get the same editors and
                // colors as the others.
                if (multiHasCalcType == BidPriceHelper.MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather && indexColIndex > -1)
                    SourceGridDirector.ImportExcel<ConductBiddingCalc>(gridMulPrice, this, SourceGridEnum.Client, numberColIndex, visibleColList, editColList,
                    numberColList, this.SetIndertRowCell, mulTableInfo.IsForbidAddNewRow, null);
                else
                    SourceGridDirector.ImportExcel<ConductBidding>(gridMulPrice, this, SourceGridEnum.Client, numberColIndex, visibleColList, editColList,
                    numberColList, this.SetIndertRowCell, mulTableInfo.IsForbidAddNewRow, null);

                this.ResetGridSize();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }


        private void gridMulPrice_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                string clipboardText = Clipboard.GetText();
                if (!string.IsNullOrEmpty(clipboardText))
                {
                    // e.Location is relative to the grid but is converted with this control's
                    // PointToScreen, so fixed offsets of 60 and 135 pixels shift the point before
                    // the paste menu opens.
                    Point p = new Point(e.Location.X + 60, e.Location.Y + 135);
                    contextMenuStrip1.Show(PointToScreen(p));
                }
            }
        }

        private void gridMulPrice_MouseDown(object sender, MouseEventArgs e)
        {
        }
        /// <summary>
        /// 选中修改价格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridTotal_MouseClick(object sender, MouseEventArgs e)
        {
            // Only column 1 of the total row or the subtotal row opens the manual entry dialog;
            // SetTotalRow attaches this handler only when the table has no price column.
            if ((gridTotal.MouseCellPosition.Row == totalRowIndex && gridTotal.MouseCellPosition.Column == 1)
                  || (gridTotal.MouseCellPosition.Row == singleUnitRowIndex && gridTotal.MouseCellPosition.Column == 1)
                  )
            {
                FillPrice(gridTotal.MouseCellPosition.Row);
            }
        }
        private void gridMulPrice_Paint(object sender, PaintEventArgs e)
        {
        }



        private void tsmTableEditer_Click(object sender, EventArgs e)
        {
            // Pastes the clipboard into the selected summary cell after the length check.
            CheckCopyLength(gridTotal);
        }
        private void tspMulEditor_Click(object sender, EventArgs e)
        {
            CheckCopyLength(gridMulPrice);
        }
        private void PasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string clipboardText = Clipboard.GetText();
            if (!string.IsNullOrEmpty(clipboardText))
            {
                ConverFromExcelToGrid(clipboardText, gridMulPrice);
            }
        }


        private void CtrlManagerPrice_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+V while the item grid has focus pastes the whole clipboard block instead of the
            // text of one cell.
            if (e.Control && e.KeyCode == Keys.V && gridMulPrice.Focused)//因为用户体验的原因，改为复制当前列，并不是当前单元格
            {
                string excelStr = Clipboard.GetText();
                if (!string.IsNullOrEmpty(excelStr))
                {
                    ConverFromExcelToGrid(excelStr, gridMulPrice);
                }
                else
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        RangeRegion selection = gridMulPrice.Selection.GetSelectionRegion();
                        int rowIndex = 0, columnIndex = 0;
                        if (selection.m_RangeCollection.Count > 0)
                        {
                            rowIndex = selection.m_RangeCollection[0].Start.Row == 0 ? 1 : selection.m_RangeCollection[0].Start.Row;
                            columnIndex = selection.m_RangeCollection[0].Start.Column;
                        }
                        if (rowIndex + 1 <= gridMulPrice.Rows.Count - 1)
                        {
                            Position newPosition = new Position(rowIndex + 1, columnIndex);
                            gridMulPrice[rowIndex + 1, columnIndex].Editor.ApplyEdit();
                            gridMulPrice.Selection.Focus(newPosition, true);
                        }
                    }
                }
            }
        }
        private void OnKeyDown()
        {
            // Moves the selection one row down in the same column, applying the target cell's
            // editor; a selection on the header counts as row 1. From row 3, column 2 the focus
            // goes to row 4, column 2; on the last row nothing happens.
            RangeRegion selection = gridMulPrice.Selection.GetSelectionRegion();
            int rowIndex = 0, columnIndex = 0;
            if (selection.m_RangeCollection.Count > 0)
            {
                rowIndex = selection.m_RangeCollection[0].Start.Row == 0 ? 1 : selection.m_RangeCollection[0].Start.Row;
                columnIndex = selection.m_RangeCollection[0].Start.Column;
            }
            if (rowIndex + 1 <= gridMulPrice.Rows.Count - 1)
            {
                Position newPosition = new Position(rowIndex + 1, columnIndex);
                gridMulPrice[rowIndex + 1, columnIndex].Editor.ApplyEdit();
                gridMulPrice.Selection.Focus(newPosition, true);
            }
        }

        #endregion

        #region 公有方法

        private void Control_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key filter for editors of numeric columns: backspace always passes, a minus sign is
            // refused, a second decimal point is refused, and any other character that is not a
            // digit is refused.
            if (e.KeyChar == 8) //删除键
            {
                return;
            }

            // The sender is the TextBox editor; its current edited value is read to find an
            // existing decimal point.
            TextBox txt = (TextBox)sender;
            string str = "";
            if (txt != null && txt.GetEditedValue() != null)
            {
                str = txt.GetEditedValue().ToString();
            }
            if (e.KeyChar.Equals('-'))
            {
                e.Handled = true;
                return;
            }
            if (e.KeyChar.Equals('.'))
            {
                if (str.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!char.IsNumber(e.KeyChar))
            {
                e.Handled = true;
                return;
            }

        }

        /// <summary>
        /// A right click enables the paste menu item only when the clipboard holds text.
        /// </summary>
        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                string clipboardText = Clipboard.GetText();
                if (!string.IsNullOrEmpty(clipboardText))
                {
                    tsmTableEditer.Enabled = true;
                }
                else
                {
                    tsmTableEditer.Enabled = false;
                }
            }
        }

        /// <summary>
        /// The length after pasting is clipboard length plus existing length minus selected length.
        /// With a limit of 200, 150 characters present, 10 selected and 70 pasted, the result of
        /// 210 is refused and the key is suppressed.
        /// </summary>
        private void Control_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.V)
            {
                DevAge.Windows.Forms.DevAgeTextBox txt = (DevAge.Windows.Forms.DevAgeTextBox)sender;
                string clipboardText = Clipboard.GetText();
                if (!string.IsNullOrEmpty(clipboardText))
                {
                    // The cell length limit comes from the system configuration and is shared by
                    // editors, paste and import checks.
                    int maxlength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                    string oldContent = txt.Text;
                    int selectLength = txt.SelectionLength;
                    int oldLength = oldContent.Length;
                    if (clipboardText.Length + oldLength - selectLength > maxlength)
                    {
                        FrmMessageBox.FrmMessage.ShowModal(string.Format("您录入的长度已超过最大长度，最大长度为{0}", maxlength));
                        txt.Text = oldContent;
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                    }
                }
            }

        }
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Enter moves to the same column one row down. Other dialog keys go to the base
            // handler.
            if (keyData == Keys.Return)
            {
                // Calls the parameterless OnKeyDown, not the IController OnKeyDown that takes a
                // CellContext.
                OnKeyDown();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }
        #endregion

        #region 私有方法

        #region 界面控件



        /// <summary>
        /// Draws a 1-pixel light gray solid border on all four sides of the instructions label.
        /// </summary>
        private void rtxtMemo_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, (sender as Control).ClientRectangle, Color.FromArgb(211, 211, 211), 1, ButtonBorderStyle.Solid,
                                       Color.FromArgb(211, 211, 211), 1, ButtonBorderStyle.Solid, Color.FromArgb(211, 211, 211), 1, ButtonBorderStyle.Solid,
                                       Color.FromArgb(211, 211, 211), 1, ButtonBorderStyle.Solid);
        }

        private void CtrlManagerPrice_SizeChanged(object sender, EventArgs e)
        {
            // Resizing the control recomputes the summary panel height so it shows six rows.
            GridControlReSize(6);//界面控件需求设置显示6行
        }
        #endregion

        #region 文件解析
        /// <summary>
        /// 文件解析
        /// </summary>
        private void FileAnalyze()
        {
            // The file's root element is "table"; an empty table returns before the column lists
            // are created, so they stay null.
            mulTableInfo = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(mulPriceXmlPath, "table");
            if (mulTableInfo == null || (mulTableInfo.SourceGridRows == null || mulTableInfo.SourceGridRows.Count == 0))
            {
                LogHelper.WriteLog("分项报价表xml数据为空");
                return;
            }
            // Lists are created anew each time, while the column index fields keep any values from
            // an earlier call.
            autoAddColList = new List<int>();
            imageColList = new List<int>();
            editColList = new List<int>();
            notEditColList = new List<int>();
            mulTitleRowsIndex = new List<int>();
            notVisibleColList = new List<int>();
            visibleColList = new List<int>();

            //报名人只有添加下一级的按钮
            if (!IsMaster)
            {
                // Non-master tables show add and delete only when the table does not forbid new
                // rows.
                lblAddRow.Visible = !mulTableInfo.IsForbidAddNewRow;
                lblDelRow.Visible = !mulTableInfo.IsForbidAddNewRow;
            }

            //设置计算方法
            multiHasCalcType = GetMultCalcTotalPriceMethod(mulTableInfo);

            //读取每一行的内容
            for (int i = 0; i < mulTableInfo.SourceGridRows.Count; i++)
            {
                // Rows are visited in file order, so row i of the model is grid row i.
                bool isTitle = false;
                SourceGridRow mulRow = mulTableInfo.SourceGridRows[i];
                if (mulRow == null)
                    continue;
                if (mulRow.IsTitle != null)
                {
                    isTitle = Convert.ToBoolean(mulRow.IsTitle);
                }
                #region 统计  封存在序列化数据里面，一次性的动作
                // Highest-level rows become subtotal keys together with their calculation type.
                if (mulRow.level != null && mulRow.Level.Equals(Common.BidPriceHelper.highestRowLevel))
                {//统计最顶级的报价合计行
                    if (!calcRowsInfo.ContainsKey(i))
                    {
                        calcRowsInfo.Add(i, mulRow.SubTotalCalcType);
                    }
                }
                if (mulRow.IsSummaryRow)
                {
                    // Summary rows are filled by sub tables through ChangePrice and are looked up
                    // by their SubjectTableID.
                    dicTableIdAndRowIndex.Add(mulRow.SubjectTableID, i);
                }
                if (mulRow.IsJoinTotal)
                {
                    dicCalcRowIndex.Add(i);
                }
                // A row without IsCount is counted unless it is a title; an explicit IsCount is
                // honored even on a title row, and bool.Parse throws on anything other than "true"
                // or "false".
                if (mulRow.IsCount == null)
                {
                    if (!isCountRowIndexList.Contains(i) && !isTitle)
                    {
                        isCountRowIndexList.Add(i);
                    }
                }
                else
                {
                    if (bool.Parse(mulRow.IsCount) && !isCountRowIndexList.Contains(i))
                    {
                        isCountRowIndexList.Add(i);
                    }
                }
                #endregion
                // Only title rows define column roles; each title cell's ColType assigns its
                // column index to one of the index fields, and a later title row overrides an
                // earlier one for the same ColType.
                if (isTitle)
                {
                    if (!mulTitleRowsIndex.Contains(i))
                    {
                        mulTitleRowsIndex.Add(i);
                    }

                    for (int j = 0; j < mulRow.SourceGridColumns.Count; j++)
                    {
                        bool isNumberCol = false;
                        SourceGridCloumn mulCol = mulRow.SourceGridColumns[j];
                        // Missing ColType is treated as "string", which matches no case and leaves
                        // the index fields unchanged.
                        string sType = (mulCol.ColType ?? "string");
                        switch (sType)
                        {
                            case "index":
                                indexColIndex = j;
                                break;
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
                            case "noTaxSinglePrice":
                                noTaxSinglePriceColIndex = j;
                                isNumberCol = true;
                                break;
                            case "noTaxPrice":
                                isNumberCol = true;
                                noTaxPriceColIndex = j;
                                break;
                            case "taxRate":
                                taxRateColIndex = j;
                                // Remembered so the tax rate can be told apart as a percentage.
                                isTaxRateHasPercent = mulCol.ContentValue != null &&
                                                      mulCol.ContentValue.Contains("%");
                                break;
                        }
                        // Columns marked IsNeedFill become editable; any other column is recorded
                        // as not editable.
                        if (mulCol.IsNeedFill != null && Convert.ToBoolean(mulCol.IsNeedFill) && !editColList.Contains(j))
                        {
                            editColList.Add(j);
                        }
                        else
                        {
                            notEditColList.Add(j);
                        }

                        // An empty IsVisible means visible; otherwise the text is parsed as a
                        // boolean after lowering its case.
                        if (string.IsNullOrEmpty(mulCol.IsVisible))
                        {
                            visibleColList.Add(j);
                        }
                        else
                        {
                            if (Convert.ToBoolean(mulCol.IsVisible.ToLower()))
                            {
                                visibleColList.Add(j);
                            }
                            else
                            {
                                notVisibleColList.Add(j);
                            }
                        }
             
                        // A column is numeric if its Type is "number" or its role is price,
                        // quantity, unit price or one of the tax-exclusive prices; the tax rate
                        // column is not counted here.
                        if ((mulCol.Type != null && mulCol.Type.ToLower().Equals("number")) || isNumberCol)
                        {
                            numberColList.Add(j);
                        }

                    }
                }
            }

            #region 单位处理
            //单位处理
            GetPriceFormat(out priceStrFormat, out isWanYuan);
            #endregion
        }
        #endregion

        /// <summary>
        /// 获取报价总表的计算方式
        /// </summary>
        /// <param name="mulTableInfo"></param>
        /// <returns></returns>
        public BidPriceHelper.MultCalcTotalPriceMethod GetMultCalcTotalPriceMethod(SourceGridTable mulTableInfo)
        {
            // Only the value "01" selects the multi-level mode; a null table or any other value
            // gives DEFALULT.
            BidPriceHelper.MultCalcTotalPriceMethod multCalcType = BidPriceHelper.MultCalcTotalPriceMethod.DEFALULT;
            if (mulTableInfo != null && !string.IsNullOrEmpty(mulTableInfo.MultiHasCalcType) && "01".Equals(mulTableInfo.MultiHasCalcType)) //多级报价
            {
                multCalcType = BidPriceHelper.MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather;
            }

            return multCalcType;
        }

        #region 设定单元格特性

        private Cell SetIndertRowCell(int rowIndex, int columnIndex, Cell cell)
        {
            // Adapter for SourceGridDirector's insert callback: the row goes in Point.X and the
            // column in Point.Y, the layout SetMultiCell expects.
            return SetMultiCell(new Point(rowIndex, columnIndex), mulTableInfo, cell);
        }
        #endregion

        #region 获取分项报价表的控件
        /// <summary>
        /// 获取分项报价表格的控件
        /// </summary>
        /// <returns></returns>
        private Cell SetMultiCell(Point cellLocation, SourceGridTable gridTable, Cell cell)
        {
            bool isTitle;
            // Rows past the end of the model were inserted since the last save and are treated as
            // plain, non-title rows.
            if (cellLocation.X >= gridTable.SourceGridRows.Count)
            {
                //插入行是基础属性 不直接查看用户数据
                isTitle = false;
            }
            else
            {
                //表头也属于tag
                isTitle = (gridTable.SourceGridRows[cellLocation.X].IsTitle != null &&
                       Convert.ToBoolean(gridTable.SourceGridRows[cellLocation.X].IsTitle));
            }

            #region 设置编辑器

            // Every cell gets a string TextBox editor if the builder gave it none, so the editor
            // checks below can rely on one being present.
            if (cell.Editor == null)
            {
                cell.Editor = new TextBox(typeof(string));
            }
            // Only an editor of exactly type TextBox receives the length limit, the paste handlers
            // and the context menu; numeric columns also get the key filter.
            if (cell.Editor.GetType() == typeof(TextBox))
            {
                TextBox editorTextBox = (TextBox)cell.Editor;
                editorTextBox.Control.MaxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                editorTextBox.Control.KeyDown += Control_KeyDown;
                editorTextBox.Control.ContextMenuStrip = cmsMulGridTableEditer;
                editorTextBox.Control.MouseDown += Control_MouseDown;
                if (IsNumberColumn(cellLocation.Y))
                {
                    editorTextBox.KeyPress += Control_KeyPress;
                }
                cell.Editor = editorTextBox;
            }
            #endregion

            #region 获取单元格编辑器是否可以编辑
            #region 能否编辑
            // Editability, in order: inserted rows and rows built by the user are fully editable;
            // columns needing input are editable except on titles; titles get the header color and
            // others the not-editable gray, both read-only.
            if (gridTable.SourceGridRows.Count <= cellLocation.X)
            {
                cell.Editor.EditableMode = EditableMode.Focus | EditableMode.SingleClick | EditableMode.AnyKey;
            }
            else
            {
                //如果是自己手动添加的行 都能编辑 可以删除 
                if (gridTable.SourceGridRows[cellLocation.X].BuildRowType != null && gridTable.SourceGridRows[cellLocation.X].BuildRowType.Equals("buildByOneselfRow"))
                {
                    cell.Editor.EditableMode = EditableMode.Focus | EditableMode.SingleClick | EditableMode.AnyKey;
                }
                else if (editColList.Contains(cellLocation.Y) && !isTitle)//如果需要填写 就是可以编辑
                {
                    cell.Editor.EditableMode = EditableMode.Focus | EditableMode.SingleClick | EditableMode.AnyKey;
                }
                else
                {
                    if (isTitle)//表头不可编辑
                    {
                        cell.Editor.EditableMode = EditableMode.None;
                        cell.View.BackColor = BidPriceLibrary.SourceGridConsts.HEADER_BACKCOLOR;
                    }
                    else //不需要填写就是不可编辑状态
                    {
                        cell.Editor.EditableMode = EditableMode.None;
                        cell.View.BackColor = BidPriceLibrary.SourceGridConsts.NotEditCellColor;
                    }
                }
            }
            #endregion

            #region 主报价表对于某一些列的数据处理
            // In the master table, the price cell of a summary row is read-only and gray because
            // ChangePrice fills it from the sub table's total.
            if (IsMaster)
            {
                if (priceColIndex.Equals(cellLocation.Y) && cell.Editor != null)
                {//价格列
                    if (gridTable.SourceGridRows[cellLocation.X].IsSummaryRow)//子行设置
                    {
                        cell.Editor.EditableMode = EditableMode.None; //设置单元格为只读

                        cell.View.BackColor = BidPriceLibrary.SourceGridConsts.NotEditCellColor;//单元格背景设置为灰色
                    }
                }
            }

            // Every non-title row formatted here is counted toward the total, including rows
            // inserted later.
            if (!isCountRowIndexList.Contains(cellLocation.X) && !isTitle)
            {//强制设定为每一行都不在 列表内 ， 每次创建的时候都会重新格式化
                isCountRowIndexList.Add(cellLocation.X);
            }

            #endregion
            #endregion

            return cell;
        }

        private Grid SetMultiRow(SourceGridRow rowInfo, SourceGridTable tableInfo, Grid grid)
        {
            // The row's model is stored as the grid row Tag; delete, paste, DeleteEmptyRow and
            // SaveGridXml read BuildRowType and Level from it.
            int currentIndex = tableInfo.SourceGridRows.IndexOf(rowInfo);
            grid.Rows[currentIndex].Tag = rowInfo;

            // Highest-level rows, the subtotal rows, are colored across all their columns.
            if (rowInfo.level != null && rowInfo.Level.Equals(Common.BidPriceHelper.highestRowLevel))
            {
                int rowIndex = tableInfo.SourceGridRows.IndexOf(rowInfo);
                for (int i = 0; i < rowInfo.SourceGridColumns.Count; i++)
                {
                    grid[rowIndex, i].View.BackColor = BidPriceLibrary.SourceGridConsts.highestRowColor;
                }
            }

            return grid;
        }
        private Grid SetMultiGrid(SourceGridTable tableInfo, Grid grid)
        {
            // Registers this control as a cell controller so the IController callbacks below
            // receive the grid's events.
            grid.Controller.AddController(this);

            return grid;
        }
        #endregion

        #region 获取总价表的控件
        private Cell SetTotalCell(Point cellLocation, SourceGridTable gridTable, Cell cell)
        {
            // The bid price row of the summary table is read-only.
            if (cellLocation.X.Equals(bidPriceRowIndex))
            {
                cell.Editor.EditableMode = EditableMode.None;
            }

            // An empty bidder name cell takes the organization name; a non-empty name also flips
            // IsNeedFill to false, which the check below turns into a read-only gray cell.
            if (gridTable.SourceGridRows != null && gridTable.SourceGridRows.Count > 0 &&
              gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y].CellType == "bidderName")
            {
                if (string.IsNullOrEmpty(gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y].ContentValue))
                {
                    gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y].ContentValue = Consts.OrganizationName;
                    if (!string.IsNullOrEmpty(Consts.OrganizationName))
                    {
                        gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y].IsNeedFill = "false";
                    }

                    cell.Value = Consts.OrganizationName;
                    cell.Tag = gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y];
                }
            }

            // Cell settings are read by the same row and column position as the grid cell, so the
            // model and grid must have the same shape.
            SourceGridCloumn cellConfig = gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y];
            if (!string.IsNullOrEmpty(cellConfig.IsTitle) && Convert.ToBoolean(cellConfig.IsTitle))
            {//表头设置
                cell.Editor.EditableMode = EditableMode.None;
            }
            // Text editors of the summary grid get the paste length check and the configured
            // maximum length.
            if (cell.Editor.GetType() == typeof(TextBox))
            {
                //投标人可编辑的文本框
                TextBox txt = (TextBox)cell.Editor;
                txt.Control.KeyDown += Control_KeyDown;
                txt.Control.MaxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
            }
            //数据设置
            if (!string.IsNullOrEmpty(cellConfig.IsNeedFill) && cellConfig.IsNeedFill.ToLower() == "false")
            {
                // Cells marked IsNeedFill false are read-only and gray.
                cell.Editor.EditableMode = EditableMode.None;
                cell.View.BackColor = BidPriceLibrary.SourceGridConsts.NotEditCellColor;
            }

            return cell;
        }

        private Grid SetTotalRow(SourceGridRow rowInfo, SourceGridTable tableInfo, Grid grid)
        {
            try
            {
                // A missing RowType becomes empty, which skips the row type adjustments further
                // down.
                string rowType = rowInfo.RowType ?? string.Empty; //行类型，
                int currentRowIndex = tableInfo.SourceGridRows.IndexOf(rowInfo); //当前行

                #region 标题行
                //标题行
                if (rowInfo.SourceGridColumns != null)
                {
                    // A row counts as a title row when any of its columns is flagged IsTitle.
                    SourceGridCloumn titleCol = rowInfo.SourceGridColumns.Find(c => c.IsTitle != null && Convert.ToBoolean(c.IsTitle));  // 用标题列 判断 标题行
                    if (titleCol != null)
                    {
                        if (totalTitleRowsIndex == null)
                        {
                            totalTitleRowsIndex = new List<int>();
                        }
                        if (!totalTitleRowsIndex.Contains(currentRowIndex))
                        {
                            totalTitleRowsIndex.Add(currentRowIndex);
                        }
                    }
                }

                #endregion

                #region 单价行和总价行
                // When IsBidPrice is present, "true" marks the bid price row and stores the row
                // Code as the tax-inclusive total code, and "false" stores it as the tax-exclusive
                // code; both codes are fields on BidPriceHelper shared by every table that loads.
                string isBidPrice = rowInfo.IsBidPrice ?? string.Empty;//用来设定当前行是否为 单价
                if (!string.IsNullOrEmpty(isBidPrice))//根据设定的单位行
                {
                    if (Convert.ToBoolean(isBidPrice))
                    {
                        bidPriceRowIndex = currentRowIndex;
                    }

                    if (rowInfo.Code != null)
                    {
                        if (Convert.ToBoolean(isBidPrice))
                        {
                            BidPriceHelper.taxTotalPriceCode = rowInfo.Code; //总价格行设置含税
                        }
                        else
                        {
                            BidPriceHelper.noTaxTotalPriceCode = rowInfo.Code;//总价格行设置不含税
                        }
                    }
                }
                else
                {//根据rowtype
                    // Without IsBidPrice, a row typed as BidPriceHelper.priceRowStr becomes the
                    // bid price row.
                    if (rowType.Equals(BidPriceHelper.priceRowStr))
                    {
                        bidPriceRowIndex = currentRowIndex;
                    }
                }
                #endregion

                #region 表格的细微调整

                // Both adjustments below touch only the title cell in column 0 and the value cell
                // in column 1.
                if (!string.IsNullOrEmpty(rowType))
                {
                    SourceGrid.Cells.ICell cellTitel = grid[currentRowIndex, 0];
                    SourceGrid.Cells.ICell cellContent = grid[currentRowIndex, 1];

                    // With a price column the subtotal is computed, so both cells are read-only;
                    // without one the grid gets the click handler, removed before being added so
                    // it is attached once however many rows call this.
                    if (rowType == "subItemTotalPrice")                //设定子项合计行
                    {

                        singleUnitRowIndex = currentRowIndex;
                        if (priceColIndex != -1) //当主表不存在时不允许编辑
                        {
                            cellTitel.Editor.EditableMode = EditableMode.None;
                            cellContent.Editor.EditableMode = EditableMode.None;
                        }
                        else
                        {
                            //无总价时单击弹编辑框
                            grid.MouseClick -= gridTotal_MouseClick;
                            grid.MouseClick += gridTotal_MouseClick;
                        }

                        #region 加载总报价行控件时，设置成Multiline=true的编辑框
                        // The total text has two lines, figures and capitals separated by a line
                        // break, so the editor must be multiline.
                        if (cellContent.Editor != null && cellContent.Editor.GetType() == typeof(TextBox))
                        {
                            TextBox cellEditor = (TextBox)cellContent.Editor;
                            cellEditor.Control.Multiline = true;//设置编辑器为Multiline=true
                        }
                        #endregion
                    }
                    // The total row follows the same rules as the subtotal row and records
                    // totalRowIndex.
                    if (rowType == "totalPrice")                //设定总报价行
                    {
                        totalRowIndex = currentRowIndex;
                        if (priceColIndex != -1) //当总价框无公式url参数时，设定PriceIndex为-1，单元格设置为灰色,不允许编辑
                        {
                            cellTitel.Editor.EditableMode = EditableMode.None;
                            cellContent.Editor.EditableMode = EditableMode.None;
                        }
                        else
                        {
                            //无总价时单击弹编辑框
                            grid.MouseClick -= gridTotal_MouseClick;
                            grid.MouseClick += gridTotal_MouseClick;
                        }

                        #region 加载总报价行控件时，设置成Multiline=true的编辑框
                        if (cellContent.Editor != null && cellContent.Editor.GetType() == typeof(TextBox))
                        {
                            TextBox cellEditor = (TextBox)cellContent.Editor;
                            cellEditor.Control.Multiline = true;//设置编辑器为Multiline=true
                        }
                        #endregion
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Errors are logged and the grid is still returned, so one bad row does not stop
                // the table from building.
                LogHelper.WriteLog("初始化总报价行出差：" + ex);
            }

            return grid;
        }
        private Grid SetTotalGrid(SourceGridTable tableInfo, Grid grid)
        {
            // With no row marked as the bid price row, the total row takes that role.
            if (bidPriceRowIndex == -1)
            {
                bidPriceRowIndex = totalRowIndex;
            }

            //设置列宽
            foreach (GridColumn col in grid.Columns)
            {
                // If the grid is narrower than 110 pixels every column is capped at 30 pixels;
                // otherwise every column is at least 30 pixels wide.
                if (grid.Width - 80 < 30)
                {
                    col.MaximalWidth = 30;
                }
                else
                {
                    col.MinimalWidth = 30;
                }
            }


            // The bid price row, whose model Tag was stored by SetTotalRow, is painted in the
            // total price color.
            if (bidPriceRowIndex != -1)
            {
                //totalPriceRow模块的标识
                SourceGridRow bidPriceRowInfo = grid.Rows[bidPriceRowIndex].Tag as SourceGridRow;
                for (int i = 0; i < bidPriceRowInfo.SourceGridColumns.Count; i++)
                {
                    grid[bidPriceRowIndex, i].View.BackColor = BidPriceLibrary.SourceGridConsts.TotalPriceCellColor;
                }
            }
            // Registers the controller after the rows are set up, as SetMultiGrid does for the
            // item grid.
            grid.Controller.AddController(this);

      
            return grid;
        }
        #endregion

        #region 编码字符转换
        /// <summary>
        /// utf-8转换成gb2312
        /// </summary>
        /// <param name="text">utf-8格式的字符串</param>
        /// <returns>gb2312格式的字符串</returns>
        private string utf8_gb2312(string text)
        {
            //声明字符集   
            Encoding utf8, gb2312;
            //utf8   
            utf8 = Encoding.GetEncoding("utf-8");
            //gb2312   
            gb2312 = Encoding.GetEncoding("gb2312");
            // The text is encoded as UTF-8, the bytes are converted to GB2312 bytes, and those are
            // decoded back to a string.
            byte[] utf;
            utf = utf8.GetBytes(text);
            utf = Encoding.Convert(utf8, gb2312, utf);
            //返回转换后的字符   
            return gb2312.GetString(utf);
        }
        /// <summary>
        /// 通过给定的文件流，判断文件的编码类型
        /// </summary>
        /// <param name="fileName">文件名字</param>
        /// <returns>文件的编码类型，编码类型</returns>
        private static System.Text.Encoding GetType(string fileName)
        {
            // The stream is closed in the finally block even when detection throws.
            FileStream fs = new FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            try
            {
                System.Text.Encoding r = GetEncodingType(fs);
                return r;
            }
            finally
            {
                fs.Close();
            }
        }
        /// <summary>
        /// 通过给定的文件流，判断文件的编码类型
        /// </summary>
        /// <param name="fs">文件流</param>
        /// <returns>文件的编码类型</returns>
        private static System.Text.Encoding GetEncodingType(FileStream fs)
        {
            byte[] Unicode = new byte[] { 0xFF, 0xFE, 0x41 };
            byte[] UnicodeBIG = new byte[] { 0xFE, 0xFF, 0x00 };
            byte[] UTF8 = new byte[] { 0xEF, 0xBB, 0xBF }; //带BOM
            System.Text.Encoding reVal = System.Text.Encoding.Default;
            System.IO.BinaryReader r = new System.IO.BinaryReader(fs, System.Text.Encoding.Default);
            int i;
            int.TryParse(fs.Length.ToString(), out i);
            byte[] ss = r.ReadBytes(i);
            // The whole file is read; bytes forming valid UTF-8 or starting with the UTF-8 byte
            // order mark give UTF8, so a plain ASCII file also comes back as UTF8. The other two
            // branches check the byte order marks of UTF-16.
            if (IsUtf8Bytes(ss) || (ss[0] == 0xEF && ss[1] == 0xBB && ss[2] == 0xBF))
            {
                reVal = System.Text.Encoding.UTF8;
            }
            else if (ss[0] == 0xFE && ss[1] == 0xFF && ss[2] == 0x00)
            {
                reVal = System.Text.Encoding.BigEndianUnicode;
            }
            else if (ss[0] == 0xFF && ss[1] == 0xFE && ss[2] == 0x41)
            {
                reVal = System.Text.Encoding.Unicode;
            }
            else
            {
                // Anything else falls back to the system default code page.
                reVal = System.Text.Encoding.Default;
            }
            r.Close();
            return reVal;
        }
        private static bool IsUtf8Bytes(byte[] data)
        {
            // Counts how many bytes the current character still needs; 1 means the next byte
            // starts a new character.
            int charByteCounter = 1; //计算当前正分析的字符应还有的字节数  
            byte curByte; //当前分析的字节.  
            for (int i = 0; i < data.Length; i++)
            {
                curByte = data[i];
                if (charByteCounter == 1)
                {
                    // Lead bytes of 0x80 or more are shifted left to count leading 1 bits: 0xE4
                    // has three, so the character takes three bytes and the next two must be
                    // continuation bytes.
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
                            // One leading 1 bit is a lone continuation byte, and more than six is
                            // beyond UTF-8's lead byte forms, so both fail.
                            return false;
                        }
                    }
                }
                else
                {
                    //若是UTF-8 此时第一位必须为1  
                    if ((curByte & 0xC0) != 0x80)
                    {
                        // A continuation byte must have the form 10xxxxxx.
                        return false;
                    }
                    charByteCounter--;
                }
            }
            // Data ending in the middle of a multi-byte character throws instead of returning
            // false.
            if (charByteCounter > 1)
            {
                throw new Exception("非预期的byte格式");
            }
            return true;
        }
        private Encoding GetFileEncodeType(string filename)
        {
            // Only the first four bytes are read, and the stream and reader are closed before the
            // bytes are examined.
            FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
            BinaryReader br = new BinaryReader(fs);
            Byte[] buffer = br.ReadBytes(4);
            fs.Close();
            fs.Dispose();
            br.Close();

            // A first byte below 0xEF means no byte order mark and is treated as UTF-8; from 0xEF
            // up the first two bytes pick UTF-8, UTF-16 big-endian or UTF-16 little-endian, else
            // the default code page.
            if (buffer[0] >= 0xEF)
            {
                if (buffer[0] == 0xEF && buffer[1] == 0xBB)
                {
                    return System.Text.Encoding.UTF8;
                }
                else if (buffer[0] == 0xFE && buffer[1] == 0xFF)
                {
                    return System.Text.Encoding.BigEndianUnicode;
                }
                else if (buffer[0] == 0xFF && buffer[1] == 0xFE)
                {
                    return System.Text.Encoding.Unicode;

                }
                else
                {
                    return System.Text.Encoding.Default;
                }
            }
            else
            {
                return System.Text.Encoding.UTF8;
            }
        }
        #endregion



        /// <summary>
        /// 插入行方法
        /// </summary>
        /// <param name="rowCount">需要插入的行数</param>
        /// <param name="isBuildOneselfRow">是否插入虚拟行</param>
        private void InserRowMethod(int rowCount, bool isBuildOneselfRow)
        {
            // rowCount is the grid index where the new row goes, not a number of rows.
            SourceGridDirector.InsertRowMethod<ConductBidding>(gridMulPrice, rowCount, 30, SetIndertRowCell); //每次新插入行都是强制30的高度
            // Keys at or after the insert point move down by one: inserting at row 4 turns
            // subtotal keys {2, 5} into {2, 6}, and the counted rows shift the same way before row
            // 4 is added as counted.
            calcRowsInfo = calcRowsInfo.Keys.ToDictionary(key => key < rowCount ? key : key + 1, //key加上1
                    key => calcRowsInfo[key]);
            //修改计算行下标
            isCountRowIndexList = isCountRowIndexList.Select(index => index < rowCount ? index : index + 1).ToList();
            if (!isCountRowIndexList.Contains(rowCount))
            {
                isCountRowIndexList.Add(rowCount);
            }
        }

        /// <summary>
        /// 删除空行
        /// </summary>
        private void DeleteEmptyRow(Grid grid)
        {
            // Tracks whether any row scanned so far held data.
            bool isHaveData = false;
            if (grid.Name.Equals(gridMulPrice.Name))
            {
                // For the item grid, any highest-level row means nothing is removed; the grid is
                // only saved.
                if (mulTableInfo.SourceGridRows.Exists(c => c.Level.Equals(Common.BidPriceHelper.highestRowLevel)))
                {
                    SaveGridXml();
                    return;
                }
            }
            // Rows are scanned from the bottom so that removing row i does not move rows still to
            // be checked; highest-level rows are never removed.
            for (int i = grid.RowsCount - 1; i >= 1; i--)
            {
                if (grid.Rows[i].Tag != null)
                {
                    SourceGridRow rowInfo = grid.Rows[i].Tag as SourceGridRow;
                    if (rowInfo != null && rowInfo.Level.Equals(Common.BidPriceHelper.highestRowLevel))
                    {
                        continue;
                    }
                }
                bool isHasData = false;
                for (int j = 0; j < grid.ColumnsCount; j++)
                {
                    if (grid[i, j] != null && grid[i, j].Value != null && !string.IsNullOrEmpty(grid[i, j].Value.ToString()))
                    {
                        isHasData = true;
                        isHaveData = true;
                        break;
                    }
                }
                if (!isHasData)
                {
                    // When row 1 is empty and every row below it was empty and has already been
                    // removed, row 1 is kept instead, marked as built by the user and made fully
                    // editable, so the table keeps one data row.
                    if (i == 1 && !isHaveData)
                    {
                        SourceGridRow sRow = grid.Rows[i].Tag as SourceGridRow;
                        if (sRow != null)
                        {
                            sRow.BuildRowType = "buildByOneselfRow";
                        }
                        else
                        {
                            grid.Rows[i].Tag = new SourceGridRow() { BuildRowType = "buildByOneselfRow" };
                        }
                        for (int j = 0; j < grid.ColumnsCount; j++)
                        {
                            grid[i, j].View.BackColor = BidPriceLibrary.SourceGridConsts.EditCellColor;
                            grid[i, j].Editor.EditableMode = EditableMode.Focus | EditableMode.SingleClick | EditableMode.AnyKey;
                        }

                        SaveGridXml();
                        return;
                    }

                    // The row is removed both from the grid and from the SourceGridTable held in
                    // the grid's Tag so that both keep the same row numbers.
                    grid.Rows.Remove(i);
                    SourceGridTable sGrid = (SourceGridTable)grid.Tag;
                    sGrid.SourceGridRows.RemoveAt(i);
                }
            }
            // The model is taken from the grid's Tag before SaveGridXml rebuilds it from the grid.
            mulTableInfo = (SourceGridTable)grid.Tag;

            SaveGridXml();
        }
        /// <summary>
        /// 更改总价表的显示行还有列的高度
        /// </summary>
        /// <param name="filePath"></param>
        private void ReSetTotalPriceSize(string filePath)
        {
            // A missing file throws before the try block, so the caller's handler sees it rather
            // than the log here.
            if (!File.Exists(filePath))
            {
                throw new Exception("未找到数据文件，请确认文件路径是否正确！");
            }
            try
            {
                SourceGridTable tInfo = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(filePath, "table");
                if (tInfo == null || (tInfo.SourceGridRows == null || tInfo.SourceGridRows.Count == 0))
                {
                    LogHelper.WriteLog("总报价表xml数据为空");
                    return;
                }
                // Column widths come from the width percentages of row 0 in the summary XML.
                int count =
                    tInfo.ColumnCount;
                string isRowColGenerate = false.ToString();
                if (tInfo.SourceGridRows[0].SourceGridColumns != null && tInfo.SourceGridRows[0].SourceGridColumns.Count > 0)
                {
                    isRowColGenerate = true.ToString();
                }
                if (Convert.ToBoolean(isRowColGenerate))
                {
                    // With two columns the left one gets its percentage minus one pixel and the
                    // right one the rest minus two: in an 880-pixel grid, "30%" gives 263 and 615.
                    if (count == 2)
                    {
                        //总报价
                        int leftWidth = Convert.ToInt32(tInfo.SourceGridRows[0].SourceGridColumns[0].Width.Replace("%", ""));
                        gridTotal[0, 0].Column.Width = (gridTotal.Width * leftWidth / 100) - 1;
                        gridTotal[0, 1].Column.Width = gridTotal.Width - gridTotal[0, 0].Column.Width - 2;
                    }
                    else
                    {
                        // With more columns each takes its own percentage minus one pixel;
                        // positions covered by a span return null and are skipped.
                        for (int j = 0; j < count; j++) //把列的比例，按照文件指定设置
                        {
                            if (gridTotal[0, j] == null)
                            {
                                continue;
                            }
                            int curWidht = Convert.ToInt32(tInfo.SourceGridRows[0].SourceGridColumns[j].Width.Replace("%", ""));
                            gridTotal[0, j].Column.Width = (gridTotal.Width * curWidht / 100) - 1;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("初始化表格数据出错！", ex);
            }
        }
        private void ResetGridSize()
        {
            // Sums the heights of all item rows to see how much room is left for the summary
            // panel.
            int totalHeight = 0;
            if (gridMulPrice != null)
            {
                int rows = gridMulPrice.RowsCount;
                for (int i = 0; i < rows; i++)
                {
                    totalHeight += gridMulPrice.Rows[i].Height;
                }
                for (int colindex = 0; colindex < gridMulPrice.ColumnsCount; colindex++)
                {
                    // No column may grow wider than the grid minus 10 pixels.
                    gridMulPrice.Columns[colindex].MaximalWidth = gridMulPrice.Width - 10;
                }
            }
            // If less than 123 pixels remain beside the item rows the summary panel is set to 123
            // pixels high: a 299-pixel area with 200 pixels of rows leaves 99.
            if ((pnlGrid.Height - totalHeight) < 123)//调整显示区域大小
            {
                panel1.Height = 123;
            }
        }

        /// <summary>
        /// 自动填充总价
        /// </summary>
        /// <param name="modifyColumnIndex"></param>
        private void FillPrice(int modifyColumnIndex)
        {
            //根据报价单位的不同，这里只提供单位的选择
            string str = mulPriceFileItem.Unit == null ? string.Empty : mulPriceFileItem.Unit.ToString().Trim();
            // The parameter holds the summary row that was clicked, despite its name. The prefix
            // "单位：" or "单位:" is three characters long either way, and the dialog is offered only
            // 万元 or 元.
            if ((str.StartsWith("单位：") || str.StartsWith("单位:")))
            {
                str = str.Substring(3, str.Length - 3);
            }
            if (str.Contains("万元"))
            {
                str = "万元";
            }
            else
            {
                str = "元";
            }

            // The using block disposes the dialog; only OK writes its text into column 1 and
            // passes the yuan value to totalPriceChangedEvent.
            using (FrmWriteTotalPrice frm = new FrmWriteTotalPrice(str, "", ""))
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                string strMoney = frm.TotalPriceString;
                double priceValue = frm.priceValue;

                gridTotal[modifyColumnIndex, 1].Value = strMoney;
                if (totalPriceChangedEvent != null && !string.IsNullOrEmpty(subjectTableId))
                {
                    totalPriceChangedEvent(subjectTableId, priceValue);
                }
            }
        }

        /// <summary>
        /// 重新计算单价(在分项报价表修改小计价格时使用)
        /// </summary>
        private void ReCalcRowPrice(SourceGrid.Grid grid, int rowIndex, int changeCellIndex)
        {
            try
            {
                // Row 0 is the header and is never recalculated.
                if (rowIndex < 1)
                {
                    return;
                }
                if (numberColIndex == -1 && taxRateColIndex == -1)
                {
                    return;//没有计算列
                }
                // Only changes to quantity, unit price or price trigger the row formula.
                if (changeCellIndex != numberColIndex && changeCellIndex != singlePriceColIndex && changeCellIndex != priceColIndex)
                {
                    return;//修改的不是这几列,则直接返回不进行处理
                }
                #region 基础公式行计算
                // A blank or unparsable quantity counts as 0.
                if (numberColIndex != -1 && grid[rowIndex, numberColIndex] != null)//数量不为空
                {
                    double number = 0;
                    if (grid[rowIndex, numberColIndex].Value != null)
                    {
                        double.TryParse(grid[rowIndex, numberColIndex].Value.ToString(), out number);
                    }

                    if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                    {
                        double currentPrice = 0;
                        if (grid[rowIndex, singlePriceColIndex].Value != null)
                        {
                            double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out currentPrice);
                        }
                        // The unit price is rounded with the price format and written back; the
                        // write calls OnValueChanged again, which isCalc stops from recalculating.
                        string currentPriceString = currentPrice.ToString(priceStrFormat);
                        grid[rowIndex, singlePriceColIndex].Value = currentPriceString;

                        double currentPriceDouble = double.Parse(currentPriceString);
                        if (priceColIndex != -1 && grid[rowIndex, priceColIndex] != null)
                        {
                            // Price is the rounded unit price times the quantity: 12.346 becomes
                            // 12.35 and with a quantity of 3 gives 37.05. Editing the price cell
                            // itself recomputes and overwrites it the same way.
                            grid[rowIndex, priceColIndex].Value = (currentPriceDouble * number).ToString(priceStrFormat);
                        }
                    }
                }
                #endregion
            }
            catch (Exception exc)
            {
                LogHelper.WriteLog(exc.Message, exc);
            }
        }
        /// <summary>
        /// 计算总价
        /// </summary>
        private void ReCalcTotalPrice(Grid grid)
        {
            try
            {
                // Only the item grid drives the totals, and without a summary grid or a price
                // column there is nothing to write.
                if (grid.Name == gridMulPrice.Name)
                {
                    if (gridTotal == null || priceColIndex == -1)
                        return;

                    double priceTotal = 0;
                    double priceTotalDouble = 0;
                    if (totalRowIndex != -1)
                    {
                        // priceTotal is in the table's unit while priceTotalDouble is in yuan,
                        // which the capitals and the range check need: 12.5 万元 is 125000 yuan.
                        priceTotal = GetTotalPrice();
                        priceTotalDouble = priceTotal * (isWanYuan ? 10000 : 1);
                        // Totals of one trillion yuan or more show a fixed range message; SaveData
                        // looks for that exact text and refuses to save.
                        if (priceTotalDouble >= 1000000000000)
                        {
                            gridTotal[totalRowIndex, 1].Value = "总报价超出最大范围(范围:0 - 10000亿 之间)";
                        }
                        else
                        {
                            // The capitals are built from the yuan figure while the small-script
                            // figure keeps the table's unit, as in "小写：12.5万元" followed by the
                            // capitals of 125000.
                            string strPrice = ConvertUpperPrice(priceTotalDouble.ToString()); //大写
                            gridTotal[totalRowIndex, 1].Value = "小写：" + priceTotal.ToString(priceStrFormat) + priceChineseUnit + "\r\n大写：" + strPrice;
                        }

                    }
                    // The subtotal row shows the same figure as the total row, summed here when
                    // the table has no total row.
                    if (singleUnitRowIndex != -1)
                    {
                        if (totalRowIndex == -1)
                        {
                            priceTotal = GetTotalPrice();
                            priceTotalDouble = priceTotal * (isWanYuan ? 10000 : 1);
                        }
                        if (priceTotalDouble >= 1000000000000)
                        {
                            if (totalRowIndex != -1)
                                gridTotal[totalRowIndex, 1].Value = "总报价超出最大范围(范围:0 - 10000亿 之间)";
                            gridTotal[singleUnitRowIndex, 1].Value = "总报价超出最大范围(范围:0 - 10000亿 之间)";
                        }
                        else
                        {
                            string strPrice = ConvertUpperPrice(priceTotalDouble.ToString()); //大写
                            gridTotal[singleUnitRowIndex, 1].Value = "小写：" + priceTotal.ToString(priceStrFormat) + priceChineseUnit + "\r\n大写：" + strPrice;
                        }

                    }

                    // Listeners get the total in yuan, so a 万元 total is multiplied by 10000 first.
                    if (totalPriceChangedEvent != null && !string.IsNullOrEmpty(subjectTableId))
                    {
                        if (isWanYuan)
                        {
                            priceTotal = priceTotal * 10000;
                        }
                        totalPriceChangedEvent(subjectTableId, priceTotal);
                    }
                }
            }
            catch (Exception exc)
            {
                LogHelper.WriteLog(exc.Message, exc);
            }
        }

        private void OnlyReCalcTotalPrice(Grid grid)
        {
            try
            {
                // Same display logic as ReCalcTotalPrice without raising totalPriceChangedEvent;
                // InitControl uses it so that loading a table does not notify the master.
                if (grid.Name == gridMulPrice.Name)
                {
                    if (gridTotal == null || priceColIndex == -1)
                        return;

                    double priceTotal = 0;
                    double priceTotalDouble = 0;
                    if (totalRowIndex != -1)
                    {
                        priceTotal = GetTotalPrice();
                        priceTotalDouble = priceTotal * (isWanYuan ? 10000 : 1);
                        if (priceTotalDouble >= 1000000000000)
                        {
                            gridTotal[totalRowIndex, 1].Value = "总报价超出最大范围(范围:0 - 10000亿 之间)";
                        }
                        else
                        {
                            string strPrice = ConvertUpperPrice(priceTotalDouble.ToString()); //大写
                            gridTotal[totalRowIndex, 1].Value = "小写：" + priceTotal.ToString(priceStrFormat) + priceChineseUnit + "\r\n大写：" + strPrice;
                        }

                    }
                    if (singleUnitRowIndex != -1)
                    {
                        if (totalRowIndex == -1)
                        {
                            priceTotal = GetTotalPrice();
                            priceTotalDouble = priceTotal * (isWanYuan ? 10000 : 1);
                        }
                        if (priceTotalDouble >= 1000000000000)
                        {
                            if (totalRowIndex != -1)
                                gridTotal[totalRowIndex, 1].Value = "总报价超出最大范围(范围:0 - 10000亿 之间)";
                            gridTotal[singleUnitRowIndex, 1].Value = "总报价超出最大范围(范围:0 - 10000亿 之间)";
                        }
                        else
                        {
                            string strPrice = ConvertUpperPrice(priceTotalDouble.ToString()); //大写
                            gridTotal[singleUnitRowIndex, 1].Value = "小写：" + priceTotal.ToString(priceStrFormat) + priceChineseUnit + "\r\n大写：" + strPrice;
                        }

                    }
                }
            }
            catch (Exception exc)
            {
                LogHelper.WriteLog(exc.Message, exc);
            }
        }
        /// <summary>
        /// 修改的如果是小计 就全部重新计算小计的价格
        /// </summary>
        /// <param name="rowIndex"></param>
        private void ReCalcSubTotalPrice(Grid grid, int rowIndex, int columnIndex)
        {
            // Both the changed column and a unit price column are needed for a subtotal.
            if (columnIndex == -1 || singlePriceColIndex == -1)
            {
                return;//如果这两个列都不存在 则无所谓修改了哪一行，都不会重新计算过
            }
            if (columnIndex != numberColIndex && columnIndex != singlePriceColIndex)
            {//只有数量列和价格列变动后才会重新计算合计行
                return;
            }
            // Without subtotal rows there is nothing to recompute.
            if (!(calcRowsInfo.Count > 0))
                return;

            // An edit on a subtotal row itself changes nothing. Otherwise the keys are walked to
            // find the block: with keys {2, 7}, an edit on row 4 gives rows 3 to 6 with the type
            // of key 2; row 9 gives rows 8 to the last row; row 1 lies before every block and
            // returns.
            if (!calcRowsInfo.ContainsKey(rowIndex))
            {
                int minRow = -1;
                int maxRow = -1;
                bool isCalc = false;

                foreach (int calcRow in calcRowsInfo.Keys)
                {
                    if (rowIndex < calcRow)
                    {
                        maxRow = calcRow;
                        break;
                    }
                    minRow = calcRow + 1;
                    // A calculation type of "0" sums the block, any other number takes the row
                    // with the highest price; Convert.ToInt32 turns null into 0.
                    isCalc = Convert.ToInt32(calcRowsInfo[calcRow]).Equals(0) ? true : false;
                }
                if (maxRow.Equals(-1))
                {
                    minRow = calcRowsInfo.Keys.Last() + 1;
                    maxRow = grid.RowsCount;
                    isCalc = Convert.ToInt32(calcRowsInfo.Values.Last()).Equals(0) ? true : false;
                }
                if (minRow.Equals(-1))
                {
                    return;
                }
                // The subtotal row is the row just above minRow.
                SetSubTotalValue(minRow, maxRow, grid, isCalc);
            }
        }

        /// <summary>
        /// 重新计算小计价格
        /// </summary>
        /// <param name="startRow">开始行</param>
        /// <param name="endRow">结束行</param>
        private void SetSubTotalValue(int startRow, int endRow, Grid grid, bool isCalc)
        {

            // Quantity and unit price are also accumulated, but only the price reaches the grid.
            double subTotalNumber = 0;
            double subTotalSinglePrice = 0;
            double subTotalPrice = 0;

            // Rows from startRow up to, but not including, endRow form the block.
            for (int i = startRow; i < endRow; i++)
            {
                if (grid[i, numberColIndex] != null && grid[i, numberColIndex].Value != null)
                {
                    double number;
                    double.TryParse(grid[i, numberColIndex].Value.ToString(), out number);
                    if (isCalc)
                        subTotalNumber += number;
                }

                if (grid[i, singlePriceColIndex] != null && grid[i, singlePriceColIndex].Value != null)
                {
                    double singlePrice;
                    double.TryParse(grid[i, singlePriceColIndex].Value.ToString(), out singlePrice);
                    if (isCalc)
                        subTotalSinglePrice += singlePrice;
                }
                //不累计时，以最高总价所在行作为小计行的取值
                if (grid[i, priceColIndex] != null && grid[i, priceColIndex].Value != null)
                {
                    // Summing mode adds every price: 100 and 250 give 350. The other mode keeps
                    // the highest price, 250, along with that row's quantity and unit price.
                    double price;
                    double.TryParse(grid[i, priceColIndex].Value.ToString(), out price);
                    if (isCalc)
                        subTotalPrice += price;
                    else
                    {
                        if (subTotalPrice < price)
                        {
                            subTotalPrice = price;
                            if (grid[i, numberColIndex].Value != null)
                            {
                                double.TryParse(grid[i, numberColIndex].Value.ToString(), out subTotalNumber);
                            }

                            if (grid[i, singlePriceColIndex].Value != null)
                            {
                                double.TryParse(grid[i, singlePriceColIndex].Value.ToString(), out subTotalSinglePrice);
                            }
                        }
                    }
                }
            }

            // The subtotal lands in the price column of the row above the block, written as a
            // number without the price format.
            grid[startRow - 1, priceColIndex].Value = subTotalPrice;
        }


        /// <summary>
        /// 获取价格字符串格式
        /// </summary>
        /// <returns></returns>
        private void GetPriceFormat(out string formateStr, out bool isWanyuan)
        {
            // Defaults are yuan with up to two decimals; a null unit keeps them.
            isWanyuan = false;
            formateStr = "0.##";
            priceChineseUnit = "元";
            if (mulPriceFileItem.Unit == null)
            {
                return;
            }
            string str = mulPriceFileItem.Unit.ToString().Trim();
            if ((str.StartsWith("单位：") || str.StartsWith("单位:")))
            {
                str = str.Substring(3, str.Length - 3);
            }
            if (str.Contains("万元"))
            {
                isWanyuan = true;
                // Six decimals of 万元 reach down to 0.01 yuan, the same precision as two decimals
                // of yuan.
                formateStr = "0.######"; //6位小数
                priceChineseUnit = "万元";
            }
        }

        /// <summary>
        /// 导出表格数据到pricexml
        /// </summary>
        private void ExportBidPriceXml()
        {
            // Tables without a summary XML have nothing to export.
            if (!bidPriceTableItemInfo.IsHaveTotalXml) //不存在总价表
            {
                return;
            }
            try
            {
                if (gridTotal == null)
                {
                    return;
                }
                // The summary table is rebuilt from what gridTotal shows, not from the file it was
                // loaded from.
                SourceGridTable tableInfo = new SourceGridTable
                {
                    RowCount = gridTotal.RowsCount,
                    ColumnCount = gridTotal.ColumnsCount,
                    Width = gridTotal.Width,
                    SourceGridRows = new List<SourceGridRow>()
                };

                // Positions covered by a span: only the top-left cell of a merged area is written,
                // so a cell at row 2, column 0 with a column span of 2 also marks row 2, column 1
                // as done.
                List<Point> cellList = new List<Point>();
                for (int i = 0; i < gridTotal.RowsCount; i++)
                {
                    // The row's model is cloned through serialization so row-level attributes are
                    // kept while its columns are rebuilt from the cells.
                    SourceGridRow row = (gridTotal.Rows[i].Tag as SourceGridRow).DeepCloneBySerialize();
                    row.SourceGridColumns = new List<SourceGridCloumn>();
                    for (int j = 0; j < gridTotal.ColumnsCount; j++)
                    {
                        try
                        {
                            if (cellList.Contains(new Point(i, j)))
                                continue;

                            Cell cell = (Cell)gridTotal[i, j];
                            SourceGridCloumn column = new SourceGridCloumn
                            {
                                ContentValue = cell.Value != null ? cell.Value.ToString() : string.Empty,
                                Rowspan = cell.RowSpan.ToString(),
                                Colspan = cell.ColumnSpan.ToString(),
                                RealCol = (cell.Column as ColumnInfo).Index.ToString(),
                                CellType = "defaultCell",
                                IsTitle = false.ToString()
                            };
                            if (cell.CellType != null)
                            {
                                // In a calculated row only the rightmost cell stores its type:
                                // tax-exclusive when the row is mapped in notaxSubTotalColList,
                                // otherwise a total cell, each with the first matching cell id.
                                if (cell.RowType.Equals("calcRow") && j.Equals(gridTotal.ColumnsCount - 1))//calcrow是计算列，只有最右侧列存储类型
                                {
                                    if (notaxSubTotalColList.ContainsValue(i))
                                    {
                                        column.CellType = "noTaxCalcCell";
                                        foreach (KeyValuePair<string, int> keyValue in notaxSubTotalColList.ToList().FindAll(c => c.Value.Equals(i)))
                                        {
                                            column.CellId = keyValue.Key;
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        column.CellType = "totalCalcCell";
                                        foreach (KeyValuePair<string, int> keyValue in totalPriceSubTotalColList.ToList().FindAll(c => c.Value.Equals(i)))
                                        {
                                            column.CellId = keyValue.Key;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    column.CellType = cell.CellType; //如果不是 标题 那么都是cell类型
                                }

                            }

                            #region 对特殊类型的列需要做进一步的处理
                            if (totalTitleRowsIndex != null && totalTitleRowsIndex.Contains(i))//是表头列
                            {
                                // Title rows store each column's width as a rounded share of the
                                // grid width: 264 of 880 pixels is "30%".
                                int width =
                                    Convert.ToInt32((gridTotal[i, j].Column.Width / Convert.ToSingle(gridTotal.Width)) * 100);
                                column.Width = width + "%";
                                column.IsEdit = "true";
                                Cell titleCell = (Cell)gridTotal[i, j];
                                if (titleCell.Tag != null)
                                {
                                    SourceGridCloumn titleAttribute = (SourceGridCloumn)titleCell.Tag;
                                    column.IsNeedFill = titleAttribute.IsNeedFill;
                                    column.Type = titleAttribute.Type;
                                    column.IsMust = titleAttribute.IsMust;
                                    column.ColType = titleAttribute.ColType;
                                    column.ColHeaderAlignment = titleAttribute.ColHeaderAlignment;
                                    column.ContentAlignment = titleAttribute.ContentAlignment;
                                }
                                else
                                {
                                    column.IsNeedFill = true.ToString();
                                    column.Type = "string";
                                    column.IsMust = false.ToString();
                                    column.ColType = "normal";
                                    column.ColHeaderAlignment = "alignmentCenter";
                                    column.ContentAlignment = "alignmentCenter";
                                }
                            }
                            else //不是标题行类型
                            {
                                // Non-title cells copy their attributes from a SourceGridCloumn
                                // tag, with empty strings in place of nulls.
                                if (cell.Tag != null && cell.Tag is SourceGridCloumn)//添加Tag是否为空的判断
                                {
                                    SourceGridCloumn titleAttribute = (SourceGridCloumn)cell.Tag;
                                    column.IsNeedFill = titleAttribute.IsNeedFill ?? "";
                                    column.Type = titleAttribute.Type ?? "";
                                    column.IsMust = titleAttribute.IsMust ?? "";
                                    column.ColType = titleAttribute.ColType ?? "";
                                    column.ColHeaderAlignment = titleAttribute.ColHeaderAlignment ?? "";
                                    column.ContentAlignment = titleAttribute.ContentAlignment ?? "";
                                }
                            }


                            #endregion
                            // Only column 0 of a title row carries the title flag, which
                            // SetTotalRow reads to detect title rows.
                            if (totalTitleRowsIndex != null && totalTitleRowsIndex.Contains(i))
                            {
                                if (j == 0)
                                    column.IsTitle = true.ToString();
                            }

                            row.SourceGridColumns.Add(column);
                            for (int a = 0; a < cell.RowSpan; a++)
                            {
                                for (int b = 0; b < cell.ColumnSpan; b++)
                                {
                                    cellList.Add(new Point(i + a, j + b));
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog(ex.Message, ex);
                        }
                    }

                    // The row type comes from the first cell; if it has none, row 0 becomes
                    // "header".
                    Cell titleCel = (Cell)gridTotal[i, 0];
                    if (!string.IsNullOrEmpty(titleCel.RowType))
                    {
                        row.RowType = titleCel.RowType;
                    }
                    else if (i == 0)
                    {
                        row.RowType = "header";
                    }

                    // The total row records whether it is also the bid price row.
                    if (totalRowIndex != -1 && totalRowIndex == i)
                    {
                        if (bidPriceRowIndex != -1 && bidPriceRowIndex == totalRowIndex)
                        {
                            row.IsBidPrice = true.ToString();
                        }
                        else if (bidPriceRowIndex != -1 && bidPriceRowIndex != totalRowIndex)
                        {
                            row.IsBidPrice = false.ToString();
                        }
                    }

                    tableInfo.SourceGridRows.Add(row);
                }

                XmlSerializerHelper.SerializerToFile(tableInfo, totalPriceXmlPath);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保存多项报价总报价项失败！", ex);
                // The exception goes back to the caller after logging, so SaveData and export see
                // the failure.
                throw ex;
            }
        }
        /// <summary>
        /// 保存gridxml
        /// </summary>
        private void SaveGridXml()
        {

            try
            {
                // The item grid must exist; the throw reaches the catch below and is rethrown.
                if (gridMulPrice == null)
                {
                    throw new Exception("数据源不存在");
                }

                #region 保存数据
                SourceGridTable sourceGridInfo = new SourceGridTable
                {
                    SourceGridRows = new List<SourceGridRow>()
                };
                sourceGridInfo.RowCount = gridMulPrice.RowsCount;
                sourceGridInfo.ColumnCount = gridMulPrice.ColumnsCount;
                sourceGridInfo.Width = gridMulPrice.Width;
                // Table-level settings are copied from the current model; the flag is stored as
                // "true" or "false".
                sourceGridInfo.ForbidAddNewRow = mulTableInfo.IsForbidAddNewRow.ToString().ToLower();
                sourceGridInfo.MultiHasCalcType = mulTableInfo.MultiHasCalcType;

                // Covered positions are skipped exactly as in ExportBidPriceXml.
                List<Point> cellList = new List<Point>();
                for (int i = 0; i < gridMulPrice.RowsCount; i++)
                {
                    SourceGridRow row = (gridMulPrice.Rows[i].Tag as SourceGridRow).DeepCloneBySerialize();
                    row.SourceGridColumns = new List<SourceGridCloumn>();
                    row.Height = "30";//强制最终保存到服务器的分项报价表文件时，每一行的行高为30
                    if (i == 0)
                    {
                        // Only the header row carries the row editing flag.
                        row.IsCanFillRow = this.isCanRowEdit;
                    }
                    for (int j = 0; j < gridMulPrice.ColumnsCount; j++)
                    {
                        if (cellList.Contains(new Point(i, j)))
                            continue;
                        Cell cell = (Cell)gridMulPrice[i, j];
                        SourceGridCloumn column = new SourceGridCloumn
                        {
                            ContentValue = cell.Value != null ? cell.Value.ToString() : string.Empty,
                            Rowspan = cell.RowSpan.ToString(),
                            Colspan = cell.ColumnSpan.ToString(),
                            RealCol = (cell.Column as ColumnInfo).Index.ToString()
                        };
                        // Only totalPriceCell and bidderName keep their cell type; every other
                        // cell is saved as defaultCell.
                        if (cell.CellType != null && (cell.CellType.Equals("totalPriceCell") || cell.CellType.Equals("bidderName")))
                        {
                            column.CellType = cell.CellType;
                        }
                        else
                        {
                            column.CellType = "defaultCell"; //铺底（避免null）
                        }
                        // Title rows store width percentages and take their attributes from the
                        // tag of the cell in row 0, a GridHeaderAttribute, with plain string
                        // defaults when the tag is missing.
                        if (mulTitleRowsIndex.Contains(i))
                        {
                            int width =
                                Convert.ToInt32((gridMulPrice[i, j].Column.Width / Convert.ToSingle(gridMulPrice.Width)) * 100);
                            column.Width = width + "%";
                            column.IsEdit = true.ToString();
                            Cell titleCell = (Cell)gridMulPrice[0, j];
                            if (titleCell.Tag != null)
                            {
                                GridHeaderAttribute titleAttribute = (GridHeaderAttribute)titleCell.Tag;
                                column.IsNeedFill = titleAttribute.IsNeedFill;
                                column.Type = titleAttribute.Type;
                                column.IsMust = titleAttribute.IsMust;
                                column.ColType = titleAttribute.ColType;
                                column.IsVisible = titleAttribute.IsVisible;
                                column.ColHeaderAlignment = titleAttribute.ColHeaderAlignment;
                                column.ContentAlignment = titleAttribute.ContentAlignment;
                            }
                            else
                            {
                                column.IsNeedFill = true.ToString();
                                column.Type = "string";
                                column.IsMust = false.ToString();
                                column.ColType = "string";
                                column.IsVisible = true.ToString();
                            }
                        }
                        else
                        {
                            // Data rows keep only the column type, read from the header cell of
                            // the same column.
                            Cell titleCell = (Cell)gridMulPrice[0, j];
                            if (titleCell.Tag != null)
                            {
                                GridHeaderAttribute titleAttribute = (GridHeaderAttribute)titleCell.Tag;
                                column.ColType = titleAttribute.ColType;
                            }
                            else
                            {
                                column.ColType = "string";
                            }
                        }

                        row.SourceGridColumns.Add(column);
                        for (int a = 0; a < cell.RowSpan; a++)
                        {
                            for (int b = 0; b < cell.ColumnSpan; b++)
                            {
                                cellList.Add(new Point(i + a, j + b));
                            }
                        }
                    }
                    sourceGridInfo.SourceGridRows.Add(row);
                }
                #region 添加隐藏列的信息
                // For each hidden column, the cell stored for it in the current model at the same
                // row position is appended to each saved row, with the column type from row 0.
                if (BaseModel.BidFile.BaseCommonHelper.IsHasData(notVisibleColList))
                {
                    notVisibleColList.ForEach(c =>
                    {
                        sourceGridInfo.SourceGridRows.ForEach(d =>
                        {
                            SourceGridCloumn column = mulTableInfo.SourceGridRows[sourceGridInfo.SourceGridRows.IndexOf(d)].SourceGridColumns[c];
                            column.ColType = mulTableInfo.SourceGridRows[0].SourceGridColumns[c].ColType;
                            d.SourceGridColumns.Add(column);
                        });
                    });
                }
                #endregion 
                #endregion

                // The old file is deleted only once the new table is built.
                if (File.Exists(mulPriceXmlPath))
                {
                    File.Delete(mulPriceXmlPath);
                }
                // The new file is written only after the old one was removed.
                XmlSerializerHelper.SerializerToFile(sourceGridInfo, mulPriceXmlPath);
                // From here on the model is the table just saved, so its rows match the grid
                // again.
                mulTableInfo = sourceGridInfo;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                throw ex;
            }

        }
        /// <summary>
        /// 生成文档
        /// </summary>
        /// <returns></returns>
        private bool CreateDoc(out string msg)
        {
            msg = string.Empty;
            string message;
            // Creation reports "OK" on success; any other message ends with false and that
            // message. WaringFunc receives its warnings.
            Document doc = AsposeHelper.CreateDocument(out message, WaringFunc, false, 1, true);
            if (message != "OK")
            {
                msg = "创建" + bidPriceTableItemInfo.Name + "文档失败：" + message;
                return false;
            }
            DocumentBuilder docBuilder = new DocumentBuilder(doc);
            try
            {
                // A4 pages with 13 mm left and right margins and Arabic page numbers starting at
                // 1.
                PageSetup ps1 = doc.Sections[0].PageSetup;
                ps1.PaperSize = PaperSize.A4;
                ps1.LeftMargin = ConvertUtil.MillimeterToPoint(13);
                ps1.RightMargin = ConvertUtil.MillimeterToPoint(13);
                ps1.PageStartingNumber = 1;
                ps1.PageNumberStyle = NumberStyle.Arabic;
                if (!IsMaster) //报价人情况下不需要轮次标识
                {
                    // Consts.wheelNumber is shared, so clearing it here also affects every later
                    // use of it.
                    Consts.wheelNumber = string.Empty;
                }
                // The heading is the round marker, empty for non-master tables, followed by the
                // table name.
                AsposeHelper.InsertTextToDoc(doc, docBuilder, "StyleLevel1WithoutLevel", Consts.wheelNumber + bidPriceTableItemInfo.Name);
                // The unit line adds the currency in parentheses only when a currency name is set.
                if (string.IsNullOrEmpty(mulPriceFileItem.CurrencyName))
                {
                    AsposeHelper.InsertTextToDoc(doc, docBuilder, "StyleContentRight", string.Format("单位：{0}", mulPriceFileItem.Unit));
                }
                else
                {
                    AsposeHelper.InsertTextToDoc(doc, docBuilder, "StyleContentRight", string.Format("单位：{0}({1})", mulPriceFileItem.Unit, mulPriceFileItem.CurrencyName));
                }
                docBuilder.MoveToDocumentEnd();

                // Two settings decide the master layout: whether only the summary table is shown
                // and whether the summary comes before the item table.
                bool isShowMaster = BaseHelper.BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsVisibleMasterMulPriceGrid();//是否显示主报价表
                bool isTotalFront = BaseHelper.BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetMasterTotalPriceIsFront();//是否总价前置
                #region 生成文档内容
                // Master with the summary shown: only the summary table is inserted. Master
                // otherwise: both tables, in the order set by the second setting. Any other table:
                // the item table, then the summary table when it exists.
                if (IsMaster)//主报价人设置
                {
                    #region 是否显示主报价表格
                    if (isShowMaster)
                    {
                        if (bidPriceTableItemInfo.IsHaveTotalXml)
                        {
                            AsposeHelper.InsertAttachedPortaitTableToDoc(doc, docBuilder, totalPriceXmlPath, 100, false, true, false);
                        }
                    }
                    else
                    {
                        #region 是否需要将子项表的总价放后面
                        if (isTotalFront && !isShowMaster)
                        {
                            if (bidPriceTableItemInfo.IsHaveTotalXml)
                            {//总价前置
                                AsposeHelper.InsertAttachedPortaitTableToDoc(doc, docBuilder, totalPriceXmlPath, 100, false, true, false);
                            }
                            AsposeHelper.InsertAttachedPortaitTableToDoc(doc, docBuilder, mulPriceXmlPath, 100, false, false, false);
                        }
                        else
                        {
                            AsposeHelper.InsertAttachedPortaitTableToDoc(doc, docBuilder, mulPriceXmlPath, 100, false, false, false);
                            if (bidPriceTableItemInfo.IsHaveTotalXml)
                            {
                                AsposeHelper.InsertAttachedPortaitTableToDoc(doc, docBuilder, totalPriceXmlPath, 100, false, true, false);
                            }
                        }
                        #endregion
                    }
                    #endregion
                }
                else
                {
                    AsposeHelper.InsertAttachedPortaitTableToDoc(doc, docBuilder, mulPriceXmlPath, 100, false, false, false);
                    if (bidPriceTableItemInfo.IsHaveTotalXml)
                    {
                        AsposeHelper.InsertAttachedPortaitTableToDoc(doc, docBuilder, totalPriceXmlPath, 100, false, true, false);
                    }
                }
            

                #endregion
                //开标一览表投标人签字
                AsposeHelper.InsertTextToDoc(doc, docBuilder, "StyleContentRight", "投标单位签章：         ");

                // The document is saved to FileSavePath, which the caller treats as the table's
                // document.
                doc.Save(FileSavePath);
                return true;
            }
            catch (Exception ex)
            {
                // Errors become the message and a false result; nothing is rethrown.
                msg = "保存" + bidPriceTableItemInfo.Name + "文档异常：" + ex;
                return false;
            }
        }
        /// <summary>
        /// 是否是数值列
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <returns></returns>
        private bool IsNumberColumn(int columnIndex)
        {
            return numberColList.Contains(columnIndex);
        }
        /// <summary>
        /// 从表格中的单元格获取报价及其备注
        /// </summary>
        /// <param name="c2"></param>
        /// <param name="pItem"></param>
        private void GetPriceValue(Cell c2, PriceItem pItem)
        {
            // A cell reading "小写：12.5万元" then a line break and the capitals yields Value "12.5万元":
            // the text between the three-character prefix and "大写：", trimmed. Any other text is
            // used whole, and ContentValue always keeps the full text.
            string str = c2.Value.ToString().Trim();
            string contentValue = c2.Value.ToString().Trim();
            if (str.StartsWith("小写：") && str.Contains("大写："))
            {
                int indexLowCaseLetter = str.IndexOf("大写：");
                str = str.Substring(3, indexLowCaseLetter - 3).Trim();
                pItem.Value = str;
            }
            else
            {
                pItem.Value = str;
            }
            pItem.ContentValue = contentValue;
        }
        /// <summary>
        /// 获取报价表头部的单位信息
        /// </summary>
        /// <param name="pItem"></param>
        private void GetUnitAndResetPrice(PriceItem pItem)
        {
            string unitValue;
            // The leading "单位：" or "单位:" is removed; any other unit text is used as it is.
            string readValue = mulPriceFileItem.Unit.ToString().Trim();
            if ((readValue.StartsWith("单位：") || readValue.StartsWith("单位:")))
            {
                unitValue = readValue.Substring(3, readValue.Length - 3);

            }
            else
            {
                unitValue = readValue; //解决3-2的问题
            }

            //为解决表头使用“(”作为分隔符的导出错误。此处增加中文括号的判断
            //在汇总标书的时候，会从[关联报价表的单位信息]中推出，因此在这里增加其导出的节点

            //单位
            if (unitValue.Contains("(") || unitValue.Contains("（"))
            {
                // Full-width parentheses are made ASCII first, so "万元（美元）" gives currency name 美元,
                // a code looked up in the configured currency list, and unit 万元.
                unitValue = unitValue.Replace("（", "(").Replace("）", ")");
                pItem.CurrencyName = unitValue.Substring(unitValue.IndexOf("(") + 1, unitValue.IndexOf(")") - unitValue.IndexOf("(") - 1);
                MoneyProptyList matchCurrency = GetMoneyProp(pItem);
                pItem.CurrencyCode = (matchCurrency != null ? matchCurrency.CurrencyCode : string.Empty);
                unitValue = unitValue.Substring(0, unitValue.IndexOf("("));
            }
            else if (unitValue.Contains("%"))//做特殊处理
            {
                // A unit containing "%" carries no currency.
                pItem.CurrencyUnit = string.Empty;
                pItem.CurrencyCode = string.Empty;
            }
            else
            {
                // Without parentheses or "%" the currency defaults to 人民币 with code CNY.
                pItem.CurrencyName = "人民币";
                pItem.CurrencyCode = "CNY";
            }
            string pItemValue = "";
            if (!string.IsNullOrEmpty(pItem.Value))
            {
                // Every character except digits and dots is removed: "12.5万元" becomes "12.5".
                pItemValue = System.Text.RegularExpressions.Regex.Replace(pItem.Value.ToString(), @"[^\d.\d]", "");
            }


            if (!string.IsNullOrEmpty(pItem.Value))
            {
                // 万元 amounts are stored in yuan: "12.5" becomes "125000".
                if (unitValue.Contains("万元"))
                {
                    double value = 0;
                    double.TryParse(pItemValue, out value);
                    pItem.Value = (value * 10000).ToString();//将带数量单位的金额转化为不带数量单位的金额
                }
                else
                {
                    pItem.Value = pItemValue;
                }
            }
            pItem.Unit = unitValue;
        }


        /// <summary>
        /// 将总价的阿拉伯金额转换成大写
        /// </summary>
        /// <param name="lowerPrice"></param>
        /// <returns></returns>
        private string ConvertUpperPrice(string lowerPrice)
        {
            try
            {
                // The figure is parsed as a decimal for the converter; parse failures are logged
                // and leave the capitals empty.
                decimal d = decimal.Parse(lowerPrice);
                return new Comm.Library.RMBConvert().RMBMoney(d);
            }
            catch (Exception exc)
            {
                LogHelper.WriteLog(exc.Message, exc);
                return string.Empty;
            }
        }
        #region 复制粘贴

        /// <summary>
        ///  复制粘贴
        /// </summary>
        /// <param name="excelStr"></param>
        private void ConverFromExcelToGrid(string excelStr, Grid g)
        {
            #region 1. 判断粘贴框是否符合现在需要填写数据的矩形   从当前点击的单元格开始想右侧 第一行查起
            isImportExcel = true;
            // Lines split on CRLF with empty lines dropped.
            string[] arrRow = excelStr.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);//换行
            if (arrRow.Length == 0)
                return;
            List<string> arrRowList = new List<string>();
            // Walking backwards and reversing afterwards leaves the non-empty lines in their
            // original order.
            for (int k = arrRow.Length - 1; k >= 0; k--)
            {
                if (!string.IsNullOrEmpty(arrRow[k]))
                {//移除最后一行的空数据
                    arrRowList.Add(arrRow[k]);
                }
            }
            arrRowList.Reverse();

            if (arrRowList.Count == 0)
                return;
            #endregion
            // Pasting starts at the first selected cell, and a selection on the header starts at
            // row 1. Without a selection nothing is pasted.
            RangeRegion selection = gridMulPrice.Selection.GetSelectionRegion();
            if (selection.m_RangeCollection.Count == 0)
                return;
            // The first data row is never 0, which is the header.
            int rowIndex = selection.m_RangeCollection[0].Start.Row == 0
                               ? 1
                                : selection.m_RangeCollection[0].Start.Row;
            int columnIndex = selection.m_RangeCollection[0].Start.Column;
            // Not enough rows below the start: 6 rows in all, starting at row 4 with 5 pasted
            // lines, leaves room for 2 and needs 3 more.
            if (g.RowsCount - rowIndex < arrRowList.Count)
            {
                int needInsertRows = arrRowList.Count - (g.RowsCount - rowIndex); //需要插入的行数
                // When new rows are forbidden, or in the master table, the extra lines are dropped
                // instead of inserting rows.
                if (mulTableInfo.IsForbidAddNewRow || IsMaster)//子项不允许添加下一级或者是主表的子项 都不允许添加新行
                {
                    for (int r = 0; r < needInsertRows; r++)
                    {
                        arrRowList.RemoveAt(arrRowList.Count - 1);
                    }
                    needInsertRows = 0;
                }
                for (int j = 0; j < needInsertRows; j++)
                {
                    InserRowMethod(gridMulPrice.Rows.Count, true);
                }

                ResetGridSize();
            }
            // Checked after inserting rows, since row 0 of the model supplies each column's data
            // type below.
            if (mulTableInfo == null || (mulTableInfo.SourceGridRows == null || mulTableInfo.SourceGridRows.Count == 0))
            {
                LogHelper.WriteLog("导入/粘贴数据时，分项报价表xml数据为空");
                return;
            }
            int cellContentLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
            for (int i = 0; i < arrRowList.Count; i++)
            {
                // Values within a line are separated by tabs.
                string[] arrRowTemp = arrRowList[i].Split('\t');
                // Values per line are limited to the columns right of the start minus the hidden
                // ones: with 8 columns, a start at column 2 and 1 hidden column, at most 5 values
                // are used.
                int cellCount = g.ColumnsCount - columnIndex - notVisibleColList.Count < arrRowTemp.Length
                                    ? g.ColumnsCount - columnIndex - notVisibleColList.Count
                                    : arrRowTemp.Length;
                for (int j = 0; j < cellCount; j++)
                {
                    bool isAppendData = false;
                    // Quotes that spreadsheets add around cell text are trimmed.
                    arrRowTemp[j] = arrRowTemp[j].Trim(new char[] { '"' });
                    // The position of columnIndex in visibleColList is found first, and the
                    // following visible columns give the grid columns to write.
                    int realIndex = visibleColList[visibleColList.IndexOf(columnIndex) + j];
                    // The type of each column comes from row 0 of the model.
                    SourceGridRow tempMulRow = mulTableInfo.SourceGridRows[0];
                    string contentSourceType = tempMulRow.SourceGridColumns[realIndex].Type ?? "string";

                    #region 2.导入数据时只能正数 不允许填写0和负数

                    // Numeric and role columns accept only positive numbers; 0, negatives and
                    // non-numbers are skipped with a message giving the grid row and the 1-based
                    // column, while empty values pass.
                    if (contentSourceType == "number" || (priceColIndex == realIndex)
                        || (numberColIndex == realIndex) || (singlePriceColIndex == realIndex) || (taxRateColIndex == realIndex))
                    {
                        string currentCellValue = arrRowTemp[j];
                        if (!string.IsNullOrEmpty(currentCellValue))
                        {
                            double vd;
                            if (!double.TryParse(currentCellValue, out vd) || vd <= 0)
                            {
                                FrmMessageBox.FrmMessage.ShowModal(string.Format("第{0}行第{1} 列必须是正数！", rowIndex + i, realIndex + 1));
                                continue;
                            }
                        }
                    }
                    #endregion
                    // Values longer than the cell limit are skipped with a message.
                    if (arrRowTemp[j].Length > cellContentLength)
                    {
                        FrmMessageBox.FrmMessage.ShowModal(string.Format("第{0}行{1}列 数据超过最大长度限制{2}个字符", rowIndex + i, realIndex + 1, cellContentLength));
                        continue;
                    }
                    // A row tagged buildByOneselfRow, as a string or as the BuildRowType of a
                    // SourceGridRow, takes every pasted value. Any other tag, or none, limits
                    // writes to editable columns, unless full editing is allowed and no column is
                    // hidden.
                    if (gridMulPrice.Rows[rowIndex + i].Tag != null && gridMulPrice.Rows[rowIndex + i].Tag is string)
                    {
                        string tag = gridMulPrice.Rows[rowIndex + i].Tag as string;
                        if (tag != "buildByOneselfRow")
                        {
                            isAppendData = true;
                        }
                    }
                    else if (gridMulPrice.Rows[rowIndex + i].Tag is SourceGridRow)
                    {
                        if (((SourceGridRow)gridMulPrice.Rows[rowIndex + i].Tag).BuildRowType != "buildByOneselfRow")
                        {
                            isAppendData = true;
                        }
                    }
                    else
                    {
                        isAppendData = true;
                    }


                    #region 3.能否进行粘贴
                    if (isAppendData)//表示可粘贴
                    {
                        //需要填写的列可以粘贴数据，或者系统允许编辑且没有隐藏列
                        if (editColList.Contains(realIndex) || (isAbsolutelyCanEditMulPriceRowData == "true" && notVisibleColList.Count <= 0))
                        {
                            // Rows other than user-built ones only take values in editable columns
                            // unless free editing is on and no column is hidden.
                            g[rowIndex + i, realIndex].Value = arrRowTemp[j];
                        }
                    }
                    else
                    {
                        // Rows built by the user take every value.
                        g[rowIndex + i, realIndex].Value = arrRowTemp[j];
                    } 
                    #endregion
                }
            }
            isImportExcel = false;
            // Totals are recalculated once after the whole block is written.
            ReCalcTotalPrice(gridMulPrice);
        }

        /// <summary>
        /// 检查导入文件
        /// </summary>
        /// <param name="msg">返回信息</param>
        private bool CheckImportFile(ISheet importSheet, out string msg)
        {
            msg = string.Empty;
            bool isSucc = true;
            bool hasFirstColumnData = false;
            int visibleColCount = 0;
            // The visible column count is compared with the header row found in the sheet.
            if (visibleColList != null)
            {
                visibleColCount = visibleColList.Count;
            }
            try
            {
                int firstVisibleColumn = visibleColList[0];
                // The header text of the first visible column locates the header row in the sheet:
                // the first row whose cell 0 matches it.
                string firstColHeaderValue = gridMulPrice[0, firstVisibleColumn].Value.ToString();

                foreach (IRow columnHeaders in importSheet)
                {
                    if (columnHeaders != null && columnHeaders.GetCell(0) != null && firstColHeaderValue == columnHeaders.GetCell(0).ToString().Trim())
                    {
                        hasFirstColumnData = true;
                        // A different cell count stops the check at once with both counts in the
                        // message.
                        if (visibleColCount != columnHeaders.Cells.Count)
                        {
                            msg = "导入Excel列数和招标文件表格列数不一致！" + Environment.NewLine;
                            msg += "导入Excel列数：" + columnHeaders.Cells.Count + Environment.NewLine;
                            msg += "招标文件表格列数：" + visibleColCount;
                            return false;
                        }
                        // Each visible header must match the sheet cell at the same position;
                        // mismatched names are gathered into one message separated by "、".
                        for (int columnIndex = 0; columnIndex < visibleColList.Count; columnIndex++)
                        {
                            int realIndex = visibleColList[columnIndex];
                            if (columnHeaders.GetCell(columnIndex) != null)
                            {
                                if (gridMulPrice[0, realIndex].Value.ToString().Trim() != columnHeaders.GetCell(columnIndex).ToString().Trim())
                                {
                                    isSucc = false;
                                    msg += (string.IsNullOrEmpty(msg) ? "导入Excel中缺少列：" : "、") + gridMulPrice[0, realIndex].Value.ToString();
                                }
                            }
                        }
                        if (!isSucc)
                        {
                            break;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.ToString());
                throw new Exception(ex.Message);
            }

            // A sheet without a matching header row fails with an empty message.
            if (hasFirstColumnData)
                return isSucc;
            return false;
        }

        /// <summary>
        /// 检查导入文件的行数
        /// </summary>
        /// <param name="priceSheet">报价sheet</param>
        /// <param name="systemRowList">os中的实际下标行</param>
        /// <param name="message">返回信息</param>
        private bool CheckImportFileRowData(ISheet priceSheet, List<int> systemRowList, out string message)
        {
            message = "";
            bool isSucc = true;
            string msg = "";
            int ireadRow = priceSheet.FirstRowNum;
            try
            {
                // LastRowNum is zero-based, so the data rows are LastRowNum + 1 minus the one
                // header row: LastRowNum 10 means 10 data rows, and 12 expected rows gives the
                // "fewer rows" message. More rows than expected fail only for the master table.
                if (systemRowList.Count > priceSheet.LastRowNum + 1 - this.startRowIndex)
                {
                    message = "导入的数据行数少于招标规定的行数";
                    return false;
                }
                if (systemRowList.Count < priceSheet.LastRowNum + 1 - this.startRowIndex && IsMaster)
                {
                    message = "导入的数据行数多于招标规定的行数";
                    return false;
                }



                // Progress updates go through Invoke so they run on the control's UI thread.
                this.Invoke(new MethodInvoker(() =>
                {
                    SetLoadingVisible(false);
                    SetLoading("正在生成报价PDF文件，请稍等...");
                    SetLoadingProgressVisible(true, systemRowList.Count);
                }));
                for (int i = 0; i < systemRowList.Count; i++)//EXCEL中填写行
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        SetLoadingProgressContent("正在校验数据", i + 1, systemRowList.Count);
                    }));

                    // Sheet row i + 1 is compared with grid row systemRowList[i], the header being
                    // sheet row 0.
                    IRow priceRow = priceSheet.GetRow(i + 1); //Excel中的行
                    if (priceRow == null)
                    {
                        continue;
                    }
                    int systemIndex = systemRowList[i];
                    for (int columnIndex = 0; columnIndex < visibleColList.Count; columnIndex++)
                    {
                        int realIndex = visibleColList[columnIndex];
                        #region 第一列修改时跳过
                        // The first visible column is skipped when its cell has a value and spans
                        // more than one column.
                        if (columnIndex == 0)
                        {
                            if ((gridMulPrice[systemIndex, realIndex] != null &&
                                gridMulPrice[systemIndex, realIndex].Value != null) && (gridMulPrice[systemIndex, realIndex].Range.ColumnsCount > 1))
                                continue;
                        }
                        #endregion
                        // Editable columns may differ from the template freely.
                        if (editColList.Contains(realIndex))
                        {
                            continue;
                        }

                        // A non-editable cell with a value must match the sheet text after
                        // trimming, or the check stops with the grid row and the 1-based column.
                        if (gridMulPrice[systemIndex, realIndex].Value != null && gridMulPrice[systemIndex, realIndex].Value.ToString().Trim() != (priceRow.GetCell(columnIndex) != null ? priceRow.GetCell(columnIndex).ToString().Trim() : string.Empty))
                        {
                            isSucc = false;
                            msg = string.Format("导入第{0}行第{1}列中的数据与招标文件规定不符", systemIndex, columnIndex + 1);
                            break;
                        }

                    }
                    if (!isSucc)
                    {
                        break;
                    }
                }
                message = msg;
                return isSucc;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.ToString());
                throw new Exception(ex.Message);
            }
            finally
            {
                // The progress panel is hidden and reset whether the check passed, failed or
                // threw.
                this.Invoke(new MethodInvoker(() =>
                {
                    SetLoadingProgressVisible(false, 100);
                    SetLoadingProgressContent("正在导入", 1, 100);
                }));
            }
        }

        /// <summary>
        /// 检查输入长度
        /// </summary>
        /// <param name="priceSheet">报价sheet</param>
        /// <param name="message">返回信息</param>
        private bool CheckImportEditorLength(ISheet priceSheet, out string message)
        {
            message = "";

            int cellContentLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
            // Reading starts one row after the first row, skipping the header.
            int ireadRow = priceSheet.FirstRowNum + 1;
            //每一行中的每一列
            for (int rowCount = priceSheet.LastRowNum, i = ireadRow; i <= rowCount; i++)
            {
                IRow priceRow = priceSheet.GetRow(i); //Excel中的行
                if (priceRow == null)
                    continue;
                for (int j = 0; j < priceRow.Cells.Count; j++)
                {
                    ICell cell = priceRow.GetCell(j);
                    // Any cell text longer than the limit fails; the row in the message is the
                    // zero-based sheet index.
                    if (cell != null && cell.ToString().Length > cellContentLength)
                    {
                        message = string.Format("导入数据的 第{0}行{1}列 数据超过最大长度限制{2}个字符", i, j + 1, cellContentLength);
                        return false;
                    }
                }
            }

            return true;
        }


        private void CheckCopyLength(Grid grid)
        {
            RangeRegion selection = grid.Selection.GetSelectionRegion();
            if (selection != null)
            {
                // A selection on the header is moved to row 1, as in the other paste paths.
                int rowIndex = selection.m_RangeCollection[0].Start.Row == 0
                               ? 1
                                : selection.m_RangeCollection[0].Start.Row;
                int columnIndex = selection.m_RangeCollection[0].Start.Column;
                //判断是否可以粘贴
                string clipboardText = Clipboard.GetText();
                if (!string.IsNullOrEmpty(clipboardText))
                {
                    if (grid[rowIndex, columnIndex] != null)
                    {

                        int maxlength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                        //统计编辑器中显示的文字长度
                        string oldContent = "";
                        int selectLength = 0;
                        // The editor is assumed to be a TextBox, which SetMultiCell gives every
                        // cell without one.
                        TextBox txt = (TextBox)grid[rowIndex, columnIndex].Editor;
                        selectLength = txt.Control.SelectionLength;
                        oldContent = txt.Control.Text;
                        int oldLength = oldContent.Length;
                        // Same length rule as Control_KeyDown: clipboard plus existing text minus
                        // selected text; on overflow the editor's old text is put back.
                        if (clipboardText.Length + oldLength - selectLength > maxlength)
                        {
                            grid[rowIndex, columnIndex].Value = oldContent;
                            FrmMessageBox.FrmMessage.ShowModal(string.Format("您录入的长度已超过最大长度，最大长度为{0}", maxlength));
                            return;
                        }
                        // In the item grid, a numeric column only accepts clipboard text that
                        // parses as a number as a whole.
                        if (grid.Name == gridMulPrice.Name && IsNumberColumn(columnIndex))
                        {//如果是分项报价需要判断是否为数字
                            double temp;
                            if (!double.TryParse(clipboardText, out temp))
                            {
                                FrmMessageBox.FrmMessage.ShowModal(string.Format("只能粘贴数字", maxlength));
                                return;
                            }
                        }
                        // Focus leaves the grid first, as in lblExportModel_Click, ending any open
                        // edit before the value is set.
                        lblName.Focus();
                        grid[rowIndex, columnIndex].Value = clipboardText;
                    }
                }
            }
        }

        #endregion 复制粘贴

        /// <summary>
        /// 获取货币属性
        /// </summary>
        /// <param name="pItem"></param>
        /// <returns></returns>
        private MoneyProptyList GetMoneyProp(PriceItem pItem)
        {
            string bidCurrency;
            // The setting lists currencies as "code|name|unit" entries separated by commas;
            // without it only the CNY entry is used.
            string[] bidConfig = System.Configuration.ConfigurationManager.AppSettings.GetValues("gxebdprice_bidCurrency");
            if (bidConfig == null || bidConfig.Length == 0)
            {
                bidCurrency = "CNY|人民币|元";
            }
            else
            {
                bidCurrency = bidConfig[0];
            }
            List<MoneyProptyList> moneyPropList = GetMoneyProps(bidCurrency);
            // Matching is by currency name; no match gives null, which GetUnitAndResetPrice turns
            // into an empty code.
            return moneyPropList.Find(c => c.CurrencyName.Equals(pItem.CurrencyName.Value));
        }
        /// <summary>
        /// 获取币种列表
        /// </summary>
        /// <param name="moneyAppConfig"></param>
        /// <returns></returns>
        private List<MoneyProptyList> GetMoneyProps(string moneyAppConfig)
        {
            List<MoneyProptyList> moneyProp = new List<MoneyProptyList>();
            try
            {
                // "CNY|人民币|元,USD|美元|美元" gives two entries.
                string[] arr11 = moneyAppConfig.Split(',');
                for (int j = 0; j < arr11.Length; j++)
                {
                    string[] arr12 = arr11[j].Split('|');
                    moneyProp.Add(new MoneyProptyList()
                    {
                        CurrencyCode = arr12[0],
                        CurrencyName = arr12[1],
                        Unit = arr12[2]
                    });
                }
            }
            catch (Exception exc)
            {
                // An entry with fewer than three parts throws; the exception is logged and the
                // entries parsed before it are returned.
                LogHelper.WriteLog("异常：", exc);
            }
            return moneyProp;
        }

        #endregion

        #region 表格代理方法
        public bool CanReceiveFocus(CellContext sender, EventArgs e)
        {
            // Every cell may take focus.
            return true;
        }

        public void OnClick(CellContext sender, EventArgs e)
        {
            // A click clears the tooltip the same way leaving the cell does.
            OnMouseLeave(sender, e);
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
            // Both grids route key presses here through the controller registered in SetMultiGrid
            // and SetTotalGrid.
            Grid grid = sender.Grid as Grid;
            if (grid.Name == "gridTotal")//总价格列表复制粘贴
            {
                if (e.Control && e.KeyCode == Keys.V && gridTotal.Focused)
                {
                    // In the summary grid, pasting is blocked in column 0, on the total row and on
                    // the subtotal row; elsewhere the clipboard replaces the cell value if it fits
                    // the length limit, regardless of the existing text.
                    if (!(sender.Position.Column != 0 && sender.Position.Row != totalRowIndex) || (sender.Position.Row == singleUnitRowIndex))
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        string totalContent = Clipboard.GetText();
                        if (!string.IsNullOrEmpty(totalContent))
                        {
                            int maxlength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                            int originalContentLength = sender.Cell.ToString().Length;
                            if (totalContent.Length > maxlength)
                            {
                                FrmMessageBox.FrmMessage.ShowModal(string.Format("您录入的长度已超过最大长度，最大长度为{0}", maxlength));
                                e.Handled = true;
                            }
                            else
                            {
                                sender.Value = totalContent;
                            }
                        }
                    }

                }
            }
            // Ctrl+V in the item grid pastes the whole clipboard block.
            if (grid.Name == gridMulPrice.Name)//明细报价表格复制粘贴
            {
                if (e.Control && e.KeyCode == Keys.V && gridMulPrice.Focused)
                {
                    string excelStr = Clipboard.GetText();
                    if (!string.IsNullOrEmpty(excelStr))
                    {
                        ConverFromExcelToGrid(excelStr, gridMulPrice);
                    }
                }

            }
        }

        public void OnKeyPress(CellContext sender, KeyPressEventArgs e)
        {
        }

        public void OnKeyUp(CellContext sender, KeyEventArgs e)
        {
        }

        public void OnMouseDown(CellContext sender, MouseEventArgs e)
        {
        }
        /// <summary>
        /// 鼠标经过时有提示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnMouseEnter(CellContext sender, EventArgs e)
        {
            // A tooltip appears only when the single-line text is wider than twice the cell width
            // minus 4 pixels, about two lines' worth: a 100-pixel column needs more than 192
            // pixels of text.
            if (sender.Value != null && !string.IsNullOrEmpty(sender.Value.ToString()))
            {
                Grid grid = sender.Grid as Grid;
                Cell cell = sender.Cell as Cell;
                int cellWidth = grid[sender.CellRange.Start.Row, sender.CellRange.Start.Column].Column.Width;
                Size size = sender.Measure(new Size());//计算单元格显示内容的宽度 文字为单行
                if ((cellWidth - 4) * 2 < size.Width)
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
                // An empty price cell on a master summary row gets a tooltip naming the sub table
                // whose total fills it.
                if (IsMaster && sender.Position.Column.Equals(priceColIndex))
                {
                    if (mulTableInfo.SourceGridRows[sender.Position.Row].IsSummaryRow)//主表价格列特殊处理
                    {
                        string subTableName = bidPriceTableItemInfo.SubjectSubItem
                            .Find(c => c.PackId.Equals(mulTableInfo.SourceGridRows[sender.Position.Row].SubjectTableID))
                            .Name;//总价是根据哪个子项的总价来进行计算的

                        toolTip1.SetToolTip(sender.Grid, "该数据为 <" + subTableName + "> 总价合计，如需修改请点击左侧 <" + subTableName + ">");
                        toolTip1.Hide(sender.Grid);
                    }
                }
                else
                {
                    toolTip1.SetToolTip(sender.Grid, "");
                    toolTip1.Hide(sender.Grid);
                }
            }

        }

        public void OnMouseLeave(CellContext sender, EventArgs e)
        {
            // Leaving a cell clears and hides the tooltip of the grid.
            toolTip1.SetToolTip(sender.Grid, "");
            toolTip1.Hide(sender.Grid); //鼠标离开时取消提示
        }

        public void OnMouseMove(CellContext sender, MouseEventArgs e)
        {
        }

        public void OnMouseUp(CellContext sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// 单元格值变更事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnValueChanged(CellContext sender, EventArgs e)
        {
            // Values set while InitControl builds the grids do not count as edits.
            if (!isLoading)
            {
                // The flag is shared through Consts and tells export and SaveData to rebuild the
                // files.
                Consts.mulPriceGridChanged = true;
                Grid grid = sender.Grid as Grid;

                //设定单元格行高  提高用户体验
                if (grid.Name == gridMulPrice.Name)
                {
                    // The row height follows the edited text, wrapped at the column width.
                    SourceGrid.Cells.ICell cell = grid[sender.Position.Row, sender.Position.Column];
                    TextBox cellEditor = cell.Editor as TextBox;
                    if (cellEditor != null)
                    {
                        System.Drawing.Font currentFont = cell.View.Font;
                        System.Drawing.SizeF result;
                        // The available height is set far beyond the row so the measured height is
                        // the full height of the wrapped text.
                        using (System.Drawing.Graphics graphics = this.CreateGraphics())
                            result = graphics.MeasureString(cell.DisplayText, currentFont, new System.Drawing.SizeF(cell.Column.Width, cell.Row.Height * 1024));
                        // Text shorter than 30 pixels leaves rows taller than 30 at 30 and others
                        // unchanged; taller text gets its height plus 2 pixels, so 47 pixels of
                        // text makes a 49-pixel row.
                        if ((int)result.Height < 30)
                        {
                            if (result.Height < cell.Row.Height)
                            {
                                //缩小了宽度，文字变多
                                cell.Row.Height = cell.Row.Height < 30 ? cell.Row.Height : 30;
                            }
                            else
                            {
                                cell.Row.Height = 30;
                            }
                        }
                        else
                        {
                            cell.Row.Height = (int)result.Height + 2; //加入2的间距

                        }
                    }

                }

                if (grid.Name == gridMulPrice.Name && !isCalc)
                {

                    isCalc = true;
                    if (!string.IsNullOrEmpty(subjectTableId))
                    {
                        // CellRange.End.Column is the right edge of a merged cell, which decides
                        // whether the edit was in a calculated column.
                        ReCalcRowPrice(grid, sender.Position.Row, sender.CellRange.End.Column); //只输入文件时调用相关计算，全选复制时不调用
                        ReCalcSubTotalPrice(grid, sender.Position.Row, sender.CellRange.End.Column);
                    }
                    // The total is refreshed for every edit of the item grid, with or without a
                    // subject table id.
                    ReCalcTotalPrice(grid);
                    #region 数字列处理(数字列 填写的列都设置为0)
                    // In the master table each numeric edit is mirrored into the model, with "0"
                    // for an empty cell; RemindPrice reads the price stored this way.
                    if (numberColList.Contains(sender.Position.Column) && IsMaster)
                    {
                        //填写返回为null 则需要在xml里面将此列的数量设置为0 表示所有分项都是0
                        if (gridMulPrice[sender.Position.Row, sender.Position.Column].Value == null || !BaseModel.BidFile.BaseCommonHelper.IsHasData(gridMulPrice[sender.Position.Row, sender.Position.Column].Value))
                        {
                            mulTableInfo.SourceGridRows[sender.Position.Row].SourceGridColumns[sender.Position.Column].ContentValue = "0";
                        }
                        else
                        {
                            mulTableInfo.SourceGridRows[sender.Position.Row].SourceGridColumns[sender.Position.Column].ContentValue
                           = gridMulPrice[sender.Position.Row, sender.Position.Column].Value.ToString();
                        }

                    }
                    #endregion
                    // Cleared so the next user edit recalculates again.
                    isCalc = false;
                }
            }
        }

        /// <summary>
        /// 判断序号值是否是父级序号（不含“.”的整数序号）
        /// </summary>
        /// <param name="indexCellValue"></param>
        /// <returns></returns>
        private bool IndexColIsLevelFather(object indexCellValue)
        {
            // Only a non-empty whole number without a dot counts as a parent index: "3" is one,
            // "3.1", "a" and "" are not, and a null value fails inside the try and gives false.
            bool isLevelFather = true;
            try
            {
                string orderStr = indexCellValue.ToString().Trim();
                if (!string.IsNullOrEmpty(orderStr) && !orderStr.Contains("."))
                {
                    int temp;
                    bool isConvert = int.TryParse(orderStr, out temp);
                    if (!isConvert)
                        isLevelFather = false;
                }
                else
                    isLevelFather = false;
            }
            catch (Exception)
            {
                isLevelFather = false;
            }
            return isLevelFather;
        }
        public void OnValueChanging(CellContext sender, ValueChangeEventArgs e)
        {
        }

        #endregion
        public bool IsImportingOrExporting { get; set; }
        /// <summary>
        /// 消息提醒挂载的窗体
        /// </summary>
        public Control ReminderForm { get { return this; } }

        /// <summary>
        /// 设置加载进度
        /// </summary>
        /// <param name="title"></param>
        /// <param name="article"></param>
        /// <param name="rowCount"></param>
        public void SetLoadingProgressContent(string title, int article, int rowCount)
        {
            // The format has one placeholder for the title; a localized text is used when
            // languages are supported.
            lagValue = "{0}开标一览表";
            if (Consts.GetLangHelperInstance().GetIsSupportLanguage())
            {
                lagValue = Consts.GetLangHelperInstance().GetValueByKey("CtrlManagerPriceTips1", lagValue);
            }
            
            labTip.Text = string.Format(lagValue, title);
            labArticle.Text = string.Format("{0}第{1}条", title, article);
            // With article 3 of 10 the remaining count reads 7.
            labResidue.Text = string.Format("剩余数据{0}条", rowCount - article);
            // The value must not exceed the maximum set by SetLoadingProgressVisible.
            progressBar.Value = article;
            // Lets the progress labels repaint during the long loop that calls this.
            Application.DoEvents();
        }
        /// <summary>
        /// 设置进度条是否可见
        /// </summary>
        /// <param name="b"></param>
        public void SetLoadingProgressVisible(bool b, int maxValue)
        {
            // The panel is centered over the control before it is shown or hidden.
            this.panelProgress.Top = (this.Height - panelProgress.Height) / 2;
            this.panelProgress.Left = (this.Width - panelProgress.Width) / 2;
            this.panelProgress.Visible = b;

            progressBar.Maximum = maxValue;
        }
        /// <summary>
        /// 设置窗口
        /// </summary>
        /// <param name="content"></param>
        public void SetLoading(string content)
        {
            return;
        }
        /// <summary>
        /// 设置显示
        /// </summary>
        /// <param name="b"></param>
        public void SetLoadingVisible(bool b)
        {
            return;
        }
        /// <summary>
        /// 获取数据
        /// </summary>
        public void LoadData()
        {
            try
            {
                #region 多级报价
                // Without the item grid XML nothing is loaded and a message is shown.
                if (!File.Exists(mulPriceXmlPath))
                {
                    FrmMessageBox.FrmMessage.ShowModal("缺失分项报价文件！");
                    return;
                }
                mulPriceFileItem = XmlSerializerHelper.DeserializerFromFile<MulPriceFileItem>(mulPriceFileItemPath);
                #region 是否支持绝对编辑分项报价表行数据的数据修改
                // A missing setting leaves null, which the "true" checks treat as no free editing.
                isAbsolutelyCanEditMulPriceRowData = System.Configuration.ConfigurationManager.AppSettings.Get("isAbsolutelyCanEditMulPriceRowData");
                #endregion

                FileAnalyze();
                // Parsing does not count as a change, so the flag is cleared afterwards.
                Consts.mulPriceGridChanged = false;
                #endregion
            }
            catch (Exception ex)
            {
                // Failures are only logged; the fields read later then keep their previous or
                // default values.
                LogHelper.WriteLog("主从报价表数据加载失败：" + ex);
            }
        }
        /// <summary>
        /// 多项报价界面：控件初始化的时候，设置总表所显示的行数（默认6行）
        /// </summary>
        public void GridControlReSize(int gridTotalShowRowNum = 6)
        {
            try
            {
                // Both grids must already have rows, which is why the resize is retried on every
                // size change.
                if (gridMulPrice.Rows != null && gridMulPrice.Rows.Count > 0 && gridTotal.Rows != null && gridTotal.Rows.Count > 0)
                {
                    //只有当分项报价表格显示的所有行的高度大于控件显示的高度的时候 报价总表才会显示的高度设置为足够显示行
                    if (this.panel1.Height < this.panel2.Height)
                    {
                        int oneRowHightMul = gridMulPrice.Rows.GetHeight(0); //默认30
                        int oneRowHightTotal = gridTotal.Rows.GetHeight(0); //默认30

                        // The height for the wanted number of summary rows: 30 pixels times 6 is
                        // 180, used only when the grid area is taller than 360 pixels.
                        int r = oneRowHightTotal * gridTotalShowRowNum;
                        //让总表的显示行数  设置成指定的行数 前提是 分项报价表格总的行数要大于指定的行数
                        if (r < this.pnlGrid.Height - r)
                        {
                            panel1.Height = r;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                LogHelper.WriteLog("总表设置显示最大行数时异常：" + exc.Message, exc);
            }
        }
        /// <summary>
        /// 初始化界面
        /// </summary>
        public void InitControl()
        {
            try
            {
                // Guards OnValueChanged until the finally block clears it.
                isLoading = true;
                lblName.Text = mulPriceFileItem.Name;
                if (mulPriceFileItem.Unit == null)
                {
                    lblUnit.Text = string.Empty;
                }
                else
                {
                    // A unit already containing "单位" is shown as it is; otherwise the prefix and
                    // the currency in parentheses are added.
                    if (mulPriceFileItem.Unit.Value.Contains("单位"))
                    {
                        lblUnit.Text = mulPriceFileItem.Unit;
                    }
                    else
                    {
                        lblUnit.Text = "单位：" + mulPriceFileItem.Unit + "(" + mulPriceFileItem.CurrencyName + ")";
                    }
                }

                rtxtMemo.Text = mulPriceFileItem.Instruction;

                if (Consts.GetLangHelperInstance().GetIsSupportLanguage())
                {//是否支持语言转换
                    labTip.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlManagerPrice_labTip", labTip.Text);
                }
                // Both grids are built through ControlInvoke on the main form.
                BaseModel.BidFile.BaseCommonHelper.ControlInvoke(BaseHelper.BidFileMakerHelper.BidFileMakerMainForm, new MethodInvoker(() =>
                {

                    #region 分项报价表
                    // Builds the item grid from its XML with the callbacks for cells, rows and the
                    // grid, then DeleteEmptyRow trims empty rows and saves the XML again.
                    SourceGridDirector.Construct<BuilderBidding, ConductBidding>(gridMulPrice, mulPriceXmlPath, SourceGridEnum.Client,
                        SetMultiCell, SetMultiRow, SetMultiGrid);
                    DeleteEmptyRow(gridMulPrice);
                    #endregion

                    #region 总价及处理
                    // Without a summary XML the summary panel is hidden.
                    if (!bidPriceTableItemInfo.IsHaveTotalXml)//不存在总价表
                    {
                        panel1.Visible = false;
                    }
                    else
                    {
                        SourceGridDirector.Construct<BuilderBidding, ConductBidding>(gridTotal, totalPriceXmlPath, SourceGridEnum.Total,
                        SetTotalCell, SetTotalRow, SetTotalGrid);
                        // Shows the loaded totals without raising the change event.
                        OnlyReCalcTotalPrice(gridMulPrice);
                    }
                    #endregion
                }), false);


                #region 重置表格的高度
                ResetGridSize();
                #endregion
                #region 设定总表的高度
                if (bidPriceTableItemInfo.IsHaveTotalXml)
                {
                    // Column widths come from the summary XML once the grid exists.
                    ReSetTotalPriceSize(totalPriceXmlPath);
                }

                #endregion        
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog("创建主从报价表失败：" + exp.Message, exp);
                FrmMessageBox.FrmMessage.ShowModal("创建主从报价表失败！");
            }
            finally
            {
                isLoading = false;
            }


        }
        /// <summary>
        /// 保存数据到文件
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool SaveData(out string msg)
        {
            bool result = false;
            msg = string.Empty;
            try
            {
                // Rebuilds only when a cell changed or the PDF is missing.
                if (Consts.mulPriceGridChanged || !File.Exists(pdfFilePath))//如果之前保存过，就要判断表格数据是否发生了变化（只有此时才重新保存）
                {
                    // A total showing the range message cannot be saved.
                    if (totalRowIndex != -1 && gridTotal[totalRowIndex, 1] != null && gridTotal[totalRowIndex, 1].Value != null && gridTotal[totalRowIndex, 1].Value.Equals("总报价超出最大范围(范围:0 - 10000亿 之间)"))
                    {
                        msg = "总报价超出最大范围(范围:0 - 10000亿 之间)";
                        return result;
                    }
                    // Trimming and both XML exports run on the control's thread before the
                    // document is built from those files.
                    BaseModel.BidFile.BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
                    {
                        DeleteEmptyRow(gridMulPrice);
                        ExportBidPriceXml();
                    }), false);

                    result = CreateDoc(out msg);
                    if (!result)
                    {
                        return result;
                    }
                }
                // Reached both after a rebuild and when nothing needed rebuilding.
                result = true;
                msg = "OK";
            }
            catch (Exception ex)
            {
                msg = ex.ToString();
            }
            return result;
        }
        /// <summary>
        /// 保存之前校验必填数据是否都符合条件
        /// </summary>
        /// <returns></returns>
        public bool SaveDataBeforeCheckTotalIsMust(out string msg)
        {
            bool result = true;
            msg = string.Empty;
            try
            {
                if (gridTotal != null && gridTotal.RowsCount > 0)
                {
                    for (int j = 0; j < gridTotal.RowsCount; j++)
                    {
                        // A summary row whose value cell carries IsMust "true" in its tag must not
                        // be blank; the message names the row by its title in column 0.
                        if (gridTotal[j, 1] != null && gridTotal[j, 1].Tag != null && gridTotal[j, 1].Tag is SourceGridCloumn &&
                            !string.IsNullOrEmpty(((SourceGridCloumn)gridTotal[j, 1].Tag).IsMust) && ((SourceGridCloumn)gridTotal[j, 1].Tag).IsMust.ToString().ToLower().Equals("true"))
                        {
                            if (gridTotal[j, 1].Value != null && !string.IsNullOrEmpty(gridTotal[j, 1].Value.ToString().Trim()))
                            {

                            }
                            else
                            {
                                result = false;
                                msg = string.Format("{0}为必填项，请填写后再试！", gridTotal[j, 0].Value);
                                break;
                            }
                        }
                    }
                }
                // Multi-level tables must also pass the index numbering check.
                if (result && multiHasCalcType == BidPriceHelper.MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather && indexColIndex > -1)
                {//如果是多级报价控件需要配置多级报价时的序号判断
                    if (!CheckMulNumColIsValidate(out msg))
                    {
                        return false;
                    }
                    return true;
                }
            }
            catch (Exception exc)
            {
                result = false;
                msg = exc.ToString();
                LogHelper.WriteLog("保存之前，对报价总表中的必填项进行校验异常：" + exc.Message, exc);
            }


            return result;
        }


        /// <summary>
        /// 验证是否符合多级报价的变更规则
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool CheckMulNumColIsValidate(out string msg)
        {
            msg = "";
            if (multiHasCalcType == BidPriceHelper.MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather && indexColIndex > -1)
            {//如果是多级报价控件需要配置多级报价时的序号判断
                List<string> numberOrderScopeList = new List<string>();
                string pValue = "";
                // Rows from 1 on are checked in order; each is compared with the previous row's
                // index held in pValue.
                for (int i = 1; i < gridMulPrice.RowsCount; i++)
                {
                    if (RowIsHaveData(gridMulPrice, i))
                    {
                        if (gridMulPrice[i, indexColIndex] != null && gridMulPrice[i, indexColIndex].Value != null && !string.IsNullOrEmpty(gridMulPrice[i, indexColIndex].Value.ToString()))
                        {
                            string currentValue = gridMulPrice[i, indexColIndex].Value.ToString().Trim();
                            // The first data row must be numbered "1".
                            if (i == 1)//第一行必须是1
                            {
                                if (currentValue != "1")
                                {
                                    msg = string.Format("第{0}行序号应该是1，请确认", i);
                                    return false;
                                }
                            }
                            // Every index may appear only once.
                            if (numberOrderScopeList.Contains(currentValue))
                            {
                                msg = string.Format("第{0}行的序号【{1}】重复存在，请确认", i, currentValue);
                                return false;
                            }
                            if (!string.IsNullOrEmpty(pValue))
                            {
                                string[] pArr = pValue.Split('.');
                                string[] cArr = currentValue.Split('.');
                                // A deeper index must start with the previous index minus its last
                                // segment: "2.1" after "1" fails, "1.1" after "1" passes.
                                if (currentValue.Contains(".") && cArr.Length > pArr.Length)//如果是下级则判断是否符合父级序号的下级
                                {
                                    string parOrder = currentValue.Substring(0, currentValue.LastIndexOf('.'));
                                    if (!pValue.StartsWith(parOrder))
                                    {
                                        msg = string.Format("第{0}行的序号【{1}】不是前一行序号的子级（例：2.1与1；1.1.1与1，正确应为：1.1与1；1.1.1与1.1），请重新录入", i, currentValue);
                                        return false;
                                    }
                                }
                                // At the same depth or a shallower one, the last segment at the
                                // current depth must be one more than the previous row's segment
                                // at that depth, under the same parent segments. Examples: 1.2 after 1.1 passes, 2 after 1.3
                                // passes, and 1.3 after 1.1 fails. Convert.ToInt32 throws on a
                                // segment that is not a number, and nothing in this method catches
                                // it.
                                if (cArr.Length <= pArr.Length)//子级数量小于等于父级数量时
                                {
                                    int pInt = Convert.ToInt32(pArr[cArr.Length - 1]);
                                    int cInt = Convert.ToInt32(cArr[cArr.Length - 1]);
                                    if (cInt - pInt != 1 || string.Join(".", cArr, 0, cArr.Length - 1) != string.Join(".", pArr, 0, cArr.Length - 1))
                                    {
                                        msg = string.Format("第{0}行的序号【{1}】与前一行序号出现断层（例：1.3与1.1；3与1.1，正确应为：1.2与1.1；2与1.1），请重新录入", i, currentValue);
                                        return false;
                                    }
                                }
                                else
                                {
                                    // A step down one or more levels must end in ".1": "1.2" after
                                    // "1" fails.
                                    if (!currentValue.EndsWith(".1"))
                                    {
                                        msg = string.Format("第{0}行的序号【{1}】与前一行序号出现断层（例：1.2与1，正确应为：1.1与1），请重新录入", i, currentValue);
                                        return false;
                                    }
                                }
                            }
                            pValue = currentValue;
                            if (!numberOrderScopeList.Contains(currentValue))
                            {
                                numberOrderScopeList.Add(currentValue);
                            }
                        }
                        else
                        {
                            // A row with data but no index fails.
                            msg = string.Format("第{0}行的序号不能为空，请重新录入", i);
                            return false;
                        }
                    }
                    else
                    {
                        // An empty row passes only if it is the last row.
                        if (i != gridMulPrice.RowsCount - 1)
                        {
                            msg = string.Format("第{0}行的序号不能为空，请重新录入", i);
                            return false;
                        }
                    }

                }
            }
            return true;
        }
        /// <summary>
        /// 指定行是否有数据
        /// </summary>
        /// <param name="mulPriceGrid"></param>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        public bool RowIsHaveData(Grid mulPriceGrid, int rowIndex)
        {
            bool hasData = false;
            try
            {
                // Cells are read through the grid indexer; any exception counts as no data.
                if (mulPriceGrid.Rows[rowIndex] == null)
                    return false;
                for (int colIndex = 0; colIndex < mulPriceGrid.ColumnsCount; colIndex++)
                {
                    if (mulPriceGrid[rowIndex, colIndex] != null && mulPriceGrid[rowIndex, colIndex].Value != null
                        && !string.IsNullOrEmpty(mulPriceGrid[rowIndex, colIndex].Value.ToString()))
                    {
                        hasData = true;
                        break;
                    }
                }
            }
            catch (Exception)
            {
                hasData = false;
            }

            return hasData;
        }
        /// <summary>
        /// 将报价总表转换成报价xml文件
        /// </summary>
        public bool TotalGridXmlToPriceXml()
        {
            try
            {
                // Only the master table writes the price XML.
                if (!IsMaster) //是主表的时候才返回报价数据
                {
                    return false;
                }
                // One price info entry holds the main price item and all other rows.
                BidPriceInfoList infoList = new BidPriceInfoList();
                BidPriceInfo info = new BidPriceInfo();
                infoList.BidPriceItems.Add(info);
                info.PriceItem = null;
                // The detail file name comes from the shared Consts.bidPriceTableItemInfo, not
                // from this control's own table item.
                info.PriceDetailFileName = Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName;
                for (int i = 0; i < gridTotal.RowsCount; i++)
                {
                    Cell titleCell = (Cell)gridTotal[i, 0];
                    PriceItem pItem = new PriceItem();
                    // Rows default to not being price items; the total row becomes a tax-inclusive
                    // price item.
                    pItem.IsPriceItem = "00";
                    if (i == totalRowIndex)
                    {
                        pItem.Code = BidPriceHelper.taxTotalPriceCode;
                        pItem.IsPriceItem = "01";
                        pItem.PriceType = "01";
                    }

                    // The bid price row becomes the main price item, with its value converted to
                    // yuan and its currency parsed from the unit.
                    if (i == bidPriceRowIndex)//单位行具有唯一性
                    {
                        if (titleCell.Value != null)
                        {
                            pItem.Name = titleCell.Value.ToString();
                        }
                        Cell c = (Cell)gridTotal[i, 1];
                        if (c.Value != null)
                        {
                            GetPriceValue(c, pItem);
                        }
                        GetUnitAndResetPrice(pItem);

                        info.PriceItem = pItem;
                    }
                    else
                    {
                        // Other rows keep the title as name and their row type as code.
                        Cell titleCel = (Cell)gridTotal[i, 0];
                        if (titleCel.Value != null)//表头
                        {
                            pItem.Name = titleCel.Value.ToString();
                            #region 获取code
                            if (gridTotal.Rows[i].Tag != null)
                            {
                                SourceGridRow rowInfo = (gridTotal.Rows[i].Tag as SourceGridRow);
                                if (rowInfo != null)
                                {
                                    if (!string.IsNullOrEmpty(rowInfo.RowType))
                                    {
                                        pItem.Code = rowInfo.RowType;
                                    }
                                }
                            }
                            #endregion
                        }
                        Cell c = (Cell)gridTotal[i, 1];
                        if (c.Value != null)
                        {
                            GetPriceValue(c, pItem);
                            // ContentValue keeps the untrimmed cell text, replacing the trimmed
                            // text GetPriceValue stored.
                            pItem.ContentValue = c.Value.ToString();
                        }

                        #region 注意 如果总报价行表头 和 报价合计行区域之内，如果有可编辑区域不要设置code元素 ，否则 对应的其他+= 运算错误
                        // Calculated cells become price items with the subtotal or total code and
                        // the first id mapped to their row.
                        if (c.CellType != null)
                        {
                            if (c.CellType.Equals("noTaxCalcCell"))
                            {
                                foreach (KeyValuePair<string, int> keyValue in notaxSubTotalColList.ToList().FindAll(d => d.Value.Equals(i)))
                                {//默认不含税合计行
                                    pItem.Id = keyValue.Key;
                                    pItem.Code = BidPriceHelper.subTotalPriceCode;
                                    pItem.IsPriceItem = "01";
                                    pItem.PriceType = "01";
                                    pItem.HasCapitalPrice = true;
                                    break;
                                }
                            }
                            else if (c.CellType.Equals("totalCalcCell"))
                            {
                                foreach (KeyValuePair<string, int> keyValue in totalPriceSubTotalColList.ToList().FindAll(d => d.Value.Equals(i)))
                                {//表示合计栏
                                    pItem.Id = keyValue.Key;
                                    pItem.Code = BidPriceHelper.taxTotalPriceCode;
                                    pItem.IsPriceItem = "01";
                                    pItem.PriceType = "01";
                                    pItem.HasCapitalPrice = true;
                                    break;
                                }
                            }
                        }
                        #endregion
                        info.PriceItems.Add(pItem);
                    }
                }

                // Written to BidPrice.xml beside the price files under the root "bidPriceList".
                string path = Consts.PriceFilePath + @"\BidPrice.xml";
                XmlSerializerHelper.SerializerToFile(infoList, "bidPriceList", path);
                return true;
            }
            catch (Exception exc)
            {
                LogHelper.WriteLog(exc.Message, exc);
                return false;
            }
        }

        /// <summary>
        /// 提醒报价表与之对应的主表的报价是否相等
        /// </summary>
        /// <param name="childManagerPrices"></param>
        public void RemindPrice(List<CtrlManagerPrice> childManagerPrices)
        {
            foreach (CtrlManagerPrice item in childManagerPrices)
            {
                // A child table matches when its PackId equals the SubjectTableID of a row in this
                // table.
                var priceRow = mulTableInfo.SourceGridRows.Find(c => !string.IsNullOrEmpty(c.SubjectTableID) && c.SubjectTableID.Equals(item.PackId));
                if (priceRow != null)
                {//如果存在对应报价表
                    
                    if (!item.IsHasTotalPrice)//如果不存在总价选项那么不提醒
                        continue;
                    if (item.IsManualFillTotalPrice)//如果需要用户自己手填总价则不提醒
                        continue;
                    // The child's total in yuan, after rounding to its own price format.
                    double myPrice = item.GetTotalPriceWithSmallestUnit();
                    string mulPrice = priceRow.SourceGridColumns[priceColIndex].ContentValue;
                    double mulPriceD;
                    double.TryParse(mulPrice, out mulPriceD);
                    // The master's stored price for that row is brought to yuan too; the two
                    // doubles must be exactly equal or the user gets a message.
                    mulPriceD = mulPriceD * (isWanYuan ? 10000 : 1);
                    if (mulPriceD != myPrice)
                    {//提醒
                        BaseModel.BidFile.BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
                        {
                            string msg = "请注意：" + Environment.NewLine + "[" + bidPriceTableItemInfo.Name + "]中的\"" + priceRow.SourceGridColumns[nameColIndex].ContentValue + "\"值与[" + (item.bidPriceTableItemInfo.Name) + "]中的报价值不一致";
                            FrmMessageBox.FrmMessage.ShowModal(msg);
                        }), false);
                        continue;
                    }
                }
            }
        }
        /// <summary>
        /// 获取总报价
        /// </summary>
        /// <returns></returns>
        private double GetTotalPrice()
        {
            if (gridTotal == null || priceColIndex == -1)
            {
                return 0;
            }
            double total = 0;
            // Row 0 is the header; only rows with a price value count.
            for (int i = 1; i < gridMulPrice.RowsCount; i++)
            {
                {
                    if (gridMulPrice[i, priceColIndex].Value != null)
                    {
                        #region 计算总价
                        if (multiHasCalcType == BidPriceHelper.MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather && indexColIndex > -1)
                        {
                            // Multi-level mode sums only rows whose index is a whole number: with
                            // rows 1, 1.1, 1.2 and 2, only rows 1 and 2 are added.
                            if (indexColIndex > -1 && (gridMulPrice[i, indexColIndex].Value == null || gridMulPrice[i, indexColIndex].Value != null && !IndexColIsLevelFather(gridMulPrice[i, indexColIndex].Value)))
                                continue;

                            if (IsMaster)
                            {
                                // The master table adds only IsJoinTotal rows once any exist, and
                                // every row otherwise.
                                if (!BaseModel.BidFile.BaseCommonHelper.IsHasData(dicCalcRowIndex) || dicCalcRowIndex.Contains(i))
                                {
                                    double temp;
                                    double.TryParse(gridMulPrice[i, priceColIndex].Value.ToString(), out temp);
                                    total += temp;
                                }

                            }
                            else
                            {
                                double temp;
                                double.TryParse(gridMulPrice[i, priceColIndex].Value.ToString(), out temp);
                                total += temp;
                            }
                        }
                        else
                        {
                            if (isCountRowIndexList.Contains(i))
                            {
                                // When subtotal rows exist only they are summed, since each
                                // already holds the total of its block.
                                if (calcRowsInfo.Count > 0)
                                {
                                    //报价表和报价总表设置了“合计”项用于本表的计算
                                    if (calcRowsInfo.ContainsKey(i))
                                    {
                                        double temp;
                                        double.TryParse(gridMulPrice[i, priceColIndex].Value.ToString(), out temp);
                                        total += temp;
                                    }
                                }
                                else
                                {
                                    //报价表和报价总表未配置“合计”行
                                    if (IsMaster)
                                    {
                                        if (!BaseModel.BidFile.BaseCommonHelper.IsHasData(dicCalcRowIndex) || dicCalcRowIndex.Contains(i))
                                        {
                                            double temp;
                                            double.TryParse(gridMulPrice[i, priceColIndex].Value.ToString(), out temp);
                                            total += temp;
                                        }
                                    }
                                    else
                                    {
                                        double temp;
                                        double.TryParse(gridMulPrice[i, priceColIndex].Value.ToString(), out temp);
                                        total += temp;
                                    }
                                }
                            }
                            
                        }
                        #endregion
                    }
                }
            }
            return total;
        }
        /// <summary>
        /// 获取总报价
        /// </summary>
        /// <returns></returns>
        private double GetTotalPriceWithSmallestUnit()
        {
            double total = GetTotalPrice();
            // Rounding in the table's unit comes first: 12.3456789 万元 becomes 12.345679 and then
            // about 123456.79 yuan.
            double.TryParse(total.ToString(priceStrFormat), out total);//报价的精度按币种单位格式化 即：元
            return total = total * (isWanYuan ? 10000 : 1);
        }
        /// <summary>
        /// 创建价格解析xml文件
        /// </summary>
        public void CreateTempTotalGridXmlToPriceXml()
        {
            try
            {
                // Unlike TotalGridXmlToPriceXml this runs for any table and does not parse the
                // currency.
                BidPriceInfoList infoList = new BidPriceInfoList();
                BidPriceInfo info = new BidPriceInfo();
                infoList.BidPriceItems.Add(info);
                info.PriceItem = null;
                info.PriceDetailFileName = Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName;
                for (int i = 0; i < gridTotal.RowsCount; i++)
                {
                    Cell firstCol = (Cell)gridTotal[i, 0];
                    // The total row is found by the row type of its first cell, and its value is
                    // parsed like the bid price row elsewhere, including the 万元 conversion.
                    if (firstCol.RowType == "totalPrice")
                    {
                        PriceItem pItem = new PriceItem();
                        if (firstCol.Value != null)
                        {
                            pItem.Name = firstCol.Value.ToString();
                        }
                        Cell c = (Cell)gridTotal[i, 1];
                        if (c.Value != null)
                        {
                            string str = c.Value.ToString().Trim();
                            string contentValue = c.Value.ToString().Trim();

                            if (str.StartsWith("小写：") && str.Contains("大写："))
                            {
                                int indexLowCaseLetter = str.IndexOf("大写：");
                                str = str.Substring(3, indexLowCaseLetter - 3).Trim();
                                pItem.Value = str;
                            }
                            else
                            {
                                pItem.Value = str;
                            }
                            pItem.ContentValue = contentValue;
                        }
                        string unitValue;
                        string readValue = mulPriceFileItem.Unit.ToString().Trim();
                        if ((readValue.StartsWith("单位：") || readValue.StartsWith("单位:")))
                        {
                            unitValue = readValue.Substring(3, readValue.Length - 3);

                        }
                        else
                        {
                            unitValue = readValue; //解决3-2的问题
                        }
                        string pItemValue = "";
                        if (!string.IsNullOrEmpty(pItem.Value))
                        {
                            pItemValue = System.Text.RegularExpressions.Regex.Replace(pItem.Value.ToString(), @"[^\d.\d]", "");
                        }
                        pItem.Unit = unitValue;
                        if (!string.IsNullOrEmpty(pItem.Value))
                        {
                            if (unitValue.Contains("万元"))
                            {
                                double value = 0;
                                double.TryParse(pItemValue, out value);
                                pItem.Value = (value * 10000).ToString();//将带数量单位的金额转化为不带数量单位的金额
                            }
                            else
                            {
                                pItem.Value = pItemValue;
                            }
                        }

                        info.PriceItem = pItem;
                    }
                    else
                    {
                        // Every other row copies its title and raw value text without codes.
                        PriceItem pItem = new PriceItem();
                        Cell firstColCell = (Cell)gridTotal[i, 0];
                        if (firstColCell.Value != null)
                        {
                            pItem.Name = firstColCell.Value.ToString();
                        }
                        Cell secondColCell = (Cell)gridTotal[i, 1];
                        if (secondColCell.Value != null)
                        {
                            pItem.Value = secondColCell.Value.ToString();
                            pItem.ContentValue = secondColCell.Value.ToString();
                        }
                        info.PriceItems.Add(pItem);
                    }
                }

                // Written to BidPriceTemp.xml; failures are only logged.
                string path = Consts.PriceFilePath + @"\BidPriceTemp.xml";
                XmlSerializerHelper.SerializerToFile(infoList, "bidPriceList", path);
            }
            catch (Exception exc)
            {
                LogHelper.WriteLog(exc.Message, exc);
            }
        }
        /// <summary>
        /// 修改价格
        /// </summary>
        /// <param name="tableId"></param>
        /// <param name="value"></param>
        public void ChangePrice(string tableId, double value)
        {
            if (priceColIndex != -1)
            {
                if (dicTableIdAndRowIndex.ContainsKey(tableId))
                {
                    int index = dicTableIdAndRowIndex[tableId];
                    // The sub table reports yuan; a 万元 table stores that value divided by 10000,
                    // so 125000 becomes 12.5.
                    gridMulPrice[index, priceColIndex].Value = isWanYuan ? value / 10000 : value; //分项报价价格储存为万元时，由元除以10000
                    // The cell is made read-only since the sub table owns this value.
                    gridMulPrice[index, priceColIndex].Editor.EditableMode = EditableMode.None;
                }
            }
        }
        /// <summary>
        /// 让总报价参数丢失焦点
        /// </summary>
        public void LostFocus()
        {
            // Moving focus to a label on the UI thread takes it off both grids.
            BaseModel.BidFile.BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() => lblExportModel.Focus()), false);
        }

        private void WaringFunc(string msg, int count)
        {
            // For "ImageWaring" with a count below 2, an exception about scanned images is raised
            // on the UI thread through ControlInvoke.
            if (msg == "ImageWaring" && count < 2)
            {
                BaseModel.BidFile.BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
                {
                    throw new Exception("请检查附件中使用了大量的扫描图片或者附件是否过大");
                }), false);
            }
        }

        #region 界面布局
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlSelItem;
        private System.Windows.Forms.Panel pnlGrid;
        /// <summary>
        /// Item grid, docked to fill panel2 above the summary panel.
        /// </summary>
        private SourceGrid.Grid gridMulPrice;
        private System.Windows.Forms.Panel pnlSelItemBottom;
        private System.Windows.Forms.Label lblInstruction;
        private System.Windows.Forms.Panel pnlSelItemTop;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblUnit;
        /// <summary>
        /// Summary grid, docked to fill panel1, which is docked to the bottom of the grid area.
        /// </summary>
        private SourceGrid.Grid gridTotal;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlExOperator;
        private System.Windows.Forms.Label lblDelRow;
        private System.Windows.Forms.Label lblAddRow;
        private System.Windows.Forms.Label lblPaste;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem PasteToolStripMenuItem;
        private System.Windows.Forms.Label lblImportExcel;
        private System.Windows.Forms.Label lblExportModel;
        private System.Windows.Forms.Panel panelProgress;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label labResidue;
        private System.Windows.Forms.Label labArticle;
        private System.Windows.Forms.Label labTip;
        private System.Windows.Forms.ContextMenuStrip cmsTotalTableEditer;
        private System.Windows.Forms.ToolStripMenuItem tsmTableEditer;
        private System.Windows.Forms.ContextMenuStrip cmsMulGridTableEditer;
        private System.Windows.Forms.ToolStripMenuItem tspMulEditor;
        private System.Windows.Forms.Label rtxtMemo;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the tooltip and context menus created with the components container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the top area with the name, unit and operation labels, the grid area with the
        /// item grid above the bottom-docked summary panel, and the instructions at the bottom; the
        /// progress panel overlays everything and starts hidden, the paste label starts hidden and
        /// disabled, and SizeChanged and KeyDown are wired to this control's handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            SourceGrid.TBorderRenderStyle tBorderRenderStyle1 = new SourceGrid.TBorderRenderStyle();
            SourceGrid.TBorderRenderStyle tBorderRenderStyle2 = new SourceGrid.TBorderRenderStyle();
            this.pnlSelItem = new System.Windows.Forms.Panel();
            this.pnlGrid = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gridMulPrice = new SourceGrid.Grid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gridTotal = new SourceGrid.Grid();
            this.pnlSelItemBottom = new System.Windows.Forms.Panel();
            this.rtxtMemo = new System.Windows.Forms.Label();
            this.lblInstruction = new System.Windows.Forms.Label();
            this.pnlSelItemTop = new System.Windows.Forms.Panel();
            this.pnlExOperator = new System.Windows.Forms.Panel();
            this.lblPaste = new System.Windows.Forms.Label();
            this.lblDelRow = new System.Windows.Forms.Label();
            this.lblAddRow = new System.Windows.Forms.Label();
            this.lblImportExcel = new System.Windows.Forms.Label();
            this.lblExportModel = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.PasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelProgress = new System.Windows.Forms.Panel();
            this.labTip = new System.Windows.Forms.Label();
            this.labResidue = new System.Windows.Forms.Label();
            this.labArticle = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.cmsTotalTableEditer = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmTableEditer = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsMulGridTableEditer = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tspMulEditor = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlSelItem.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlSelItemBottom.SuspendLayout();
            this.pnlSelItemTop.SuspendLayout();
            this.pnlExOperator.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.panelProgress.SuspendLayout();
            this.cmsTotalTableEditer.SuspendLayout();
            this.cmsMulGridTableEditer.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSelItem
            // 
            this.pnlSelItem.BackColor = System.Drawing.Color.White;
            this.pnlSelItem.Controls.Add(this.pnlGrid);
            this.pnlSelItem.Controls.Add(this.pnlSelItemBottom);
            this.pnlSelItem.Controls.Add(this.pnlSelItemTop);
            this.pnlSelItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSelItem.ForeColor = System.Drawing.Color.White;
            this.pnlSelItem.Location = new System.Drawing.Point(0, 0);
            this.pnlSelItem.Name = "pnlSelItem";
            this.pnlSelItem.Padding = new System.Windows.Forms.Padding(3);
            this.pnlSelItem.Size = new System.Drawing.Size(898, 548);
            this.pnlSelItem.TabIndex = 5;
            // 
            // pnlGrid
            // 
            this.pnlGrid.Controls.Add(this.panel2);
            this.pnlGrid.Controls.Add(this.panel1);
            this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGrid.Location = new System.Drawing.Point(3, 80);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Padding = new System.Windows.Forms.Padding(7, 0, 5, 10);
            this.pnlGrid.Size = new System.Drawing.Size(892, 299);
            this.pnlGrid.TabIndex = 5;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gridMulPrice);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel2.Location = new System.Drawing.Point(7, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(880, 165);
            this.panel2.TabIndex = 7;
            // 
            // gridMulPrice
            // 
            this.gridMulPrice.AutoSize = true;
            this.gridMulPrice.AutoStretchColumnsToFitWidth = true;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            this.gridMulPrice.BorderRenderStyle = tBorderRenderStyle1;
            this.gridMulPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMulPrice.EnableSort = false;
            this.gridMulPrice.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridMulPrice.Location = new System.Drawing.Point(0, 0);
            this.gridMulPrice.Name = "gridMulPrice";
            this.gridMulPrice.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.gridMulPrice.Padding = new System.Windows.Forms.Padding(2);
            this.gridMulPrice.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.gridMulPrice.Size = new System.Drawing.Size(880, 165);
            this.gridMulPrice.TabIndex = 5;
            this.gridMulPrice.TabStop = true;
            this.gridMulPrice.ToolTipText = "";
            this.gridMulPrice.Paint += new System.Windows.Forms.PaintEventHandler(this.gridMulPrice_Paint);
            this.gridMulPrice.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gridMulPrice_MouseClick);
            this.gridMulPrice.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridMulPrice_MouseDown);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gridTotal);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel1.Location = new System.Drawing.Point(7, 165);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(880, 124);
            this.panel1.TabIndex = 6;
            // 
            // gridTotal
            // 
            this.gridTotal.AutoSize = true;
            this.gridTotal.AutoStretchColumnsToFitWidth = true;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            this.gridTotal.BorderRenderStyle = tBorderRenderStyle2;
            this.gridTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridTotal.EnableSort = false;
            this.gridTotal.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridTotal.Location = new System.Drawing.Point(0, 0);
            this.gridTotal.Name = "gridTotal";
            this.gridTotal.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.gridTotal.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.gridTotal.Size = new System.Drawing.Size(880, 124);
            this.gridTotal.TabIndex = 5;
            this.gridTotal.TabStop = true;
            this.gridTotal.ToolTipText = "";
            // 
            // pnlSelItemBottom
            // 
            this.pnlSelItemBottom.Controls.Add(this.rtxtMemo);
            this.pnlSelItemBottom.Controls.Add(this.lblInstruction);
            this.pnlSelItemBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSelItemBottom.Location = new System.Drawing.Point(3, 379);
            this.pnlSelItemBottom.Name = "pnlSelItemBottom";
            this.pnlSelItemBottom.Padding = new System.Windows.Forms.Padding(7, 5, 7, 5);
            this.pnlSelItemBottom.Size = new System.Drawing.Size(892, 166);
            this.pnlSelItemBottom.TabIndex = 10;
            // 
            // rtxtMemo
            // 
            this.rtxtMemo.AutoEllipsis = true;
            this.rtxtMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtxtMemo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rtxtMemo.ForeColor = System.Drawing.Color.Black;
            this.rtxtMemo.Location = new System.Drawing.Point(7, 30);
            this.rtxtMemo.Name = "rtxtMemo";
            this.rtxtMemo.Size = new System.Drawing.Size(878, 131);
            this.rtxtMemo.TabIndex = 8;
            this.rtxtMemo.Text = "     注：1、详细注明型号。\n         2、本表按所投产品进行单台分别报价。\n";
            this.rtxtMemo.Paint += new System.Windows.Forms.PaintEventHandler(this.rtxtMemo_Paint);
            // 
            // lblInstruction
            // 
            this.lblInstruction.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInstruction.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblInstruction.ForeColor = System.Drawing.Color.Black;
            this.lblInstruction.Location = new System.Drawing.Point(7, 5);
            this.lblInstruction.Name = "lblInstruction";
            this.lblInstruction.Size = new System.Drawing.Size(878, 25);
            this.lblInstruction.TabIndex = 7;
            this.lblInstruction.Text = "     填表说明：";
            this.lblInstruction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlSelItemTop
            // 
            this.pnlSelItemTop.Controls.Add(this.pnlExOperator);
            this.pnlSelItemTop.Controls.Add(this.lblName);
            this.pnlSelItemTop.Controls.Add(this.lblUnit);
            this.pnlSelItemTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSelItemTop.Location = new System.Drawing.Point(3, 3);
            this.pnlSelItemTop.Name = "pnlSelItemTop";
            this.pnlSelItemTop.Size = new System.Drawing.Size(892, 77);
            this.pnlSelItemTop.TabIndex = 9;
            // 
            // pnlExOperator
            // 
            this.pnlExOperator.BackColor = System.Drawing.Color.White;
            this.pnlExOperator.Controls.Add(this.lblPaste);
            this.pnlExOperator.Controls.Add(this.lblDelRow);
            this.pnlExOperator.Controls.Add(this.lblAddRow);
            this.pnlExOperator.Controls.Add(this.lblImportExcel);
            this.pnlExOperator.Controls.Add(this.lblExportModel);
            this.pnlExOperator.Location = new System.Drawing.Point(7, 48);
            this.pnlExOperator.Name = "pnlExOperator";
            this.pnlExOperator.Padding = new System.Windows.Forms.Padding(12, 1, 1, 1);
            this.pnlExOperator.Size = new System.Drawing.Size(520, 28);
            this.pnlExOperator.TabIndex = 15;
            // 
            // lblPaste
            // 
            this.lblPaste.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPaste.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblPaste.Enabled = false;
            this.lblPaste.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPaste.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblPaste.Image = Properties.Resources.copy;
            this.lblPaste.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPaste.Location = new System.Drawing.Point(358, 1);
            this.lblPaste.Name = "lblPaste";
            this.lblPaste.Size = new System.Drawing.Size(107, 26);
            this.lblPaste.TabIndex = 30;
            this.lblPaste.Text = "粘贴Excel数据";
            this.lblPaste.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.lblPaste, "可以将复制的文本或者Excel表格从选中单元格开始粘贴到表格中");
            this.lblPaste.Visible = false;
            this.lblPaste.Click += new System.EventHandler(this.lblPaste_Click);
            // 
            // lblDelRow
            // 
            this.lblDelRow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDelRow.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblDelRow.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDelRow.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblDelRow.Image = Properties.Resources.delRC;
            this.lblDelRow.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDelRow.Location = new System.Drawing.Point(292, 1);
            this.lblDelRow.Name = "lblDelRow";
            this.lblDelRow.Size = new System.Drawing.Size(66, 26);
            this.lblDelRow.TabIndex = 29;
            this.lblDelRow.Text = "删除行";
            this.lblDelRow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDelRow.Click += new System.EventHandler(this.lblDelRow_Click);
            // 
            // lblAddRow
            // 
            this.lblAddRow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAddRow.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblAddRow.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAddRow.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblAddRow.Image = Properties.Resources.addRC;
            this.lblAddRow.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAddRow.Location = new System.Drawing.Point(226, 1);
            this.lblAddRow.Name = "lblAddRow";
            this.lblAddRow.Size = new System.Drawing.Size(66, 26);
            this.lblAddRow.TabIndex = 28;
            this.lblAddRow.Text = "添加行";
            this.lblAddRow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAddRow.Click += new System.EventHandler(this.lblAddRow_Click);
            // 
            // lblImportExcel
            // 
            this.lblImportExcel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblImportExcel.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblImportExcel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblImportExcel.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblImportExcel.Image = Properties.Resources.copy;
            this.lblImportExcel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblImportExcel.Location = new System.Drawing.Point(119, 1);
            this.lblImportExcel.Name = "lblImportExcel";
            this.lblImportExcel.Size = new System.Drawing.Size(107, 26);
            this.lblImportExcel.TabIndex = 32;
            this.lblImportExcel.Text = "    导入Excel文件";
            this.lblImportExcel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.lblImportExcel, "可以将复制的文本或者Excel表格从选中单元格开始粘贴到表格中");
            this.lblImportExcel.Click += new System.EventHandler(this.lblImportExcel_Click);
            // 
            // lblExportModel
            // 
            this.lblExportModel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblExportModel.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblExportModel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblExportModel.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblExportModel.Image = Properties.Resources.exportExcel;
            this.lblExportModel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblExportModel.Location = new System.Drawing.Point(12, 1);
            this.lblExportModel.Name = "lblExportModel";
            this.lblExportModel.Size = new System.Drawing.Size(107, 26);
            this.lblExportModel.TabIndex = 31;
            this.lblExportModel.Text = "导出Excel模板";
            this.lblExportModel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.lblExportModel, "可以将复制的文本或者Excel表格从选中单元格开始粘贴到表格中");
            this.lblExportModel.Click += new System.EventHandler(this.lblExportModel_Click);
            // 
            // lblName
            // 
            this.lblName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.lblName.Location = new System.Drawing.Point(0, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(892, 27);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "多项报价表";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblUnit
            // 
            this.lblUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUnit.AutoSize = true;
            this.lblUnit.BackColor = System.Drawing.Color.White;
            this.lblUnit.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUnit.ForeColor = System.Drawing.Color.Red;
            this.lblUnit.Location = new System.Drawing.Point(744, 58);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(113, 12);
            this.lblUnit.TabIndex = 2;
            this.lblUnit.Text = "单位：元（人民币）";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PasteToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 26);
            // 
            // PasteToolStripMenuItem
            // 
            this.PasteToolStripMenuItem.Name = "PasteToolStripMenuItem";
            this.PasteToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.PasteToolStripMenuItem.Text = "粘贴文本";
            this.PasteToolStripMenuItem.Click += new System.EventHandler(this.PasteToolStripMenuItem_Click);
            // 
            // panelProgress
            // 
            this.panelProgress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.panelProgress.Controls.Add(this.labTip);
            this.panelProgress.Controls.Add(this.labResidue);
            this.panelProgress.Controls.Add(this.labArticle);
            this.panelProgress.Controls.Add(this.progressBar);
            this.panelProgress.Location = new System.Drawing.Point(181, 315);
            this.panelProgress.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelProgress.Name = "panelProgress";
            this.panelProgress.Size = new System.Drawing.Size(460, 137);
            this.panelProgress.TabIndex = 102;
            this.panelProgress.Visible = false;
            // 
            // labTip
            // 
            this.labTip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labTip.AutoSize = true;
            this.labTip.Font = new System.Drawing.Font("微软雅黑", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labTip.ForeColor = System.Drawing.Color.White;
            this.labTip.Location = new System.Drawing.Point(32, 18);
            this.labTip.Name = "labTip";
            this.labTip.Size = new System.Drawing.Size(135, 20);
            this.labTip.TabIndex = 31;
            this.labTip.Text = "正在加载开标一览表";
            // 
            // labResidue
            // 
            this.labResidue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labResidue.AutoSize = true;
            this.labResidue.Font = new System.Drawing.Font("微软雅黑", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labResidue.ForeColor = System.Drawing.Color.White;
            this.labResidue.Location = new System.Drawing.Point(296, 77);
            this.labResidue.Name = "labResidue";
            this.labResidue.Size = new System.Drawing.Size(79, 20);
            this.labResidue.TabIndex = 30;
            this.labResidue.Text = "剩余数据：";
            // 
            // labArticle
            // 
            this.labArticle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labArticle.AutoSize = true;
            this.labArticle.Font = new System.Drawing.Font("微软雅黑", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labArticle.ForeColor = System.Drawing.Color.White;
            this.labArticle.Location = new System.Drawing.Point(29, 77);
            this.labArticle.Name = "labArticle";
            this.labArticle.Size = new System.Drawing.Size(93, 20);
            this.labArticle.TabIndex = 29;
            this.labArticle.Text = "正在加载第：";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(33, 52);
            this.progressBar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(404, 10);
            this.progressBar.TabIndex = 28;
            // 
            // cmsTotalTableEditer
            // 
            this.cmsTotalTableEditer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmTableEditer});
            this.cmsTotalTableEditer.Name = "contextMenuStrip1";
            this.cmsTotalTableEditer.Size = new System.Drawing.Size(125, 26);
            // 
            // tsmTableEditer
            // 
            this.tsmTableEditer.Name = "tsmTableEditer";
            this.tsmTableEditer.Size = new System.Drawing.Size(124, 22);
            this.tsmTableEditer.Text = "粘贴文本";
            this.tsmTableEditer.Click += new System.EventHandler(this.tsmTableEditer_Click);
            // 
            // cmsMulGridTableEditer
            // 
            this.cmsMulGridTableEditer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tspMulEditor});
            this.cmsMulGridTableEditer.Name = "contextMenuStrip1";
            this.cmsMulGridTableEditer.Size = new System.Drawing.Size(125, 26);
            // 
            // tspMulEditor
            // 
            this.tspMulEditor.Name = "tspMulEditor";
            this.tspMulEditor.Size = new System.Drawing.Size(124, 22);
            this.tspMulEditor.Text = "粘贴文本";
            this.tspMulEditor.Click += new System.EventHandler(this.tspMulEditor_Click);
            // 
            // CtrlManagerPrice
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelProgress);
            this.Controls.Add(this.pnlSelItem);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "CtrlManagerPrice";
            this.Size = new System.Drawing.Size(898, 548);
            this.SizeChanged += new System.EventHandler(this.CtrlManagerPrice_SizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CtrlManagerPrice_KeyDown);
            this.pnlSelItem.ResumeLayout(false);
            this.pnlGrid.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlSelItemBottom.ResumeLayout(false);
            this.pnlSelItemTop.ResumeLayout(false);
            this.pnlSelItemTop.PerformLayout();
            this.pnlExOperator.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panelProgress.ResumeLayout(false);
            this.panelProgress.PerformLayout();
            this.cmsTotalTableEditer.ResumeLayout(false);
            this.cmsMulGridTableEditer.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
