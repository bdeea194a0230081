/*
 * Holds the state and event handlers of a form that edits a multi-row price grid, gridMulPrice,
 * beside a summary grid, gridTotal. Fields cache row and column indexes found while the tables are
 * built, with -1 meaning not found. The handlers use them to add, delete and paste rows, import
 * from and export to Excel, and recompute totals through ReCalcTotalPrice. The Control_* handlers
 * react to cell editor events and share isEnter, isCanChange and showText to filter keystrokes and
 * roll back unaccepted text. Consts.mulPriceGridChanged marks unsaved edits, and export saves the
 * grid only when it is set.
 */
using Comm.Controls;
using Comm.Library.XML;
using WELRITEC.BaseHelper;
using WELRITEC.BidPrice.Common;
using WELRITEC.BidPriceLibrary.BusinessLogic;
using WELRITEC.BidPriceLibrary.BusinessLogic.SourceGridBuilder;
using WELRITEC.BidPriceLibrary.Enums;
using WELRITEC.BidPriceLibrary.FileHelper;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.FormBase.Common;
using WELRITEC.FormBase.Model;
using WELRITEC.FrmMessageBox;
using WELRITEC.Internationalized;
using WELRITEC.PriceModels;
using System.Linq;
using Comm.Library.Log;
using DevAge.Drawing;
using DevAge.Windows.Forms;
using WELRITEC.BaseLibrary.OfficeHelper.Common;
using WELRITEC.JsonHelper;
using SkinForm;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Views;
using SourceGrid.Selection;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Aspose.Words;
using WELRITEC.BaseLibrary;
using WELRITEC.BidPrice.Properties;
using WELRITEC.FormBase;
using WELRITEC.PluginEvalFactorHelper;
using WELRITEC.BaseLibrary.OfficeHelper;
using Application = System.Windows.Forms.Application;

namespace WELRITEC.BidPrice
{
    public partial class FrmMulPriceForOffer : Form, IController
    {
        #region define member
        private bool isLoaded;
        private MulPriceFileItem mulPriceFileItem;
        private string mulPriceFileItemPath = "";
        private string mulPriceXmlPath = "";
        private string totalPriceXml = "";
        private readonly string isCanRowEdit;
        /// <summary>
        /// String flag compared with "true" in lblDelRow_Click; any other value limits deletion to
        /// rows the user added.
        /// </summary>
        private string isAbsolutelyCanEditMulPriceRowData = "true";
        /// <summary>
        /// Table model of the price grid; lblImportExcel_Click passes its IsForbidAddNewRow flag to
        /// the import.
        /// </summary>
        private SourceGridTable mulTableInfo = new SourceGridTable();
        private int startRowIndex = 1;
        /// <summary>
        /// Row of gridTotal whose RowType is "totalPrice", set by SetTotalRow; it stays -1 until
        /// such a row is built, and gridTotal_MouseClick compares clicks against it.
        /// </summary>
        private int totalRowIndex = -1;
        private readonly int noTaxTotalRowIndex = -1;
        /// <summary>
        /// Row of the total table that holds the bid price, set by SetTotalRow from a true
        /// IsBidPrice or, when IsBidPrice is empty, from a RowType equal to
        /// BidPriceHelper.priceRowStr.
        /// </summary>
        private int bidPriceRowIndex = -1;
        private bool isTaxRateHasPercent = false;
        private bool isLoading = false;
        /// <summary>
        /// Keyed by gridMulPrice row index; lblDelRow_Click drops the deleted row's key and shifts
        /// later keys down by one so keys keep matching grid rows.
        /// </summary>
        private Dictionary<int, string> calcRowsInfo = new Dictionary<int, string>();

        /// <summary>
        /// Column indexes of the price grid, -1 when the column was not found; SetTotalRow checks
        /// priceColIndex to choose between a read-only total row and one filled by clicking.
        /// </summary>
        private int numberColIndex = -1;
        private int taxRateColIndex = -1;
        private int singlePriceColIndex = -1;
        private int priceColIndex = -1;
        private int noTaxSinglePriceColIndex = -1;
        private int noTaxPriceColIndex = -1;
        private bool isSinglePriceHasPercent = false;
        private int proEstimateColIndex = -1;
        private int quotePriceMethodIndex = -1;//报价方式列索引

        private int selfReportOriginIndex = -1;//产地自报列索引
        private int selfReportBrandIndex = -1;//品牌自报列索引
        private int selfReportDeliveryDateIndex = -1;//交货期自报列索引

        private readonly List<int> rightColumnIndexList = new List<int>(); //靠右显示列

        private readonly List<int> centerColumnIndexList = new List<int>(); //居中显示列

        private List<int> numberColList = new List<int>();

        private bool isCalc = false;

        /// <summary>
        /// Set by lblImportExcel_Click for the length of the import call and cleared on both
        /// success and failure.
        /// </summary>
        private bool isImportExcel;
        private List<int> autoAddColList;
        private List<int> imageColList; //含有图片的列
        private List<int> editColList; //可编辑列列表

        private List<int> notEditColList; //不允许编辑的列的索引

        private List<int> notVisibleColList; //不可见列的索引
        private List<int> visibleColList; //可见列列表

        private readonly Dictionary<string, int> notaxSubTotalColList = new Dictionary<string, int>(); //汇总列的索引

        private readonly Dictionary<string, int> totalPriceSubTotalColList = new Dictionary<string, int>(); //汇总列的索引

        public double totalPrice = 0; //最终总报价
        /// <summary>
        /// Created on first use in SetTotalRow; holds, without duplicates, each column index at
        /// which some total row has its first title cell.
        /// </summary>
        private List<int> totalTitleColList; //总报价中，含有图片和标题的列
        private List<int> mulTitleRowList; //含有图片和标题的行

        //事件集
        //EventHandler
        public EventHandler formEvent;
        /// <summary>
        /// Invoked without arguments at the end of FrmMulPrice_Load when a handler is attached.
        /// </summary>
        public BidPriceHelper.priceFormLoadedEvent priceFormLoadedEvent;

        private readonly string matchPer = "%"; //匹配百分比字符
        private readonly string matchMil = "‰"; //匹配千分比字符
        private string singlePriceMatchPerStr = "00"; //单价后面匹配百分比字符串

        private List<int> totalIsMustRowList;
        private List<int> mulIsMustColList;
        /// <summary>
        /// isEnter, isCanChange and showText together decide in the Control_* handlers whether a
        /// text change in a cell editor is kept or rolled back to showText.
        /// </summary>
        private bool isEnter;
        private bool isCanChange;
        private string showText;
        private string priceStrFormat;
        private bool isWanYuan;
        private string unitStr;

        private List<int> addToSinglePriceListCount = new List<int>(); //单价加减计数器

        private int nameColIndex;
        private int tenderNumberColIndex = -1; //[招标数量]列索引
        private string tenderNumberColStr = "招标数量";
        #endregion

        #region controls
        private System.ComponentModel.IContainer components = null;
        private Comm.Controls.VCL.PanelEx pnlSelItem;
        private Comm.Controls.VCL.PanelEx pnlGrid;
        private SourceGrid.Grid gridMulPrice;
        private Comm.Controls.VCL.PanelEx pnlSelItemBottom;
        private Comm.Controls.VCL.PanelEx pnlMemo;
        private System.Windows.Forms.Label lblInstruction;
        private Comm.Controls.VCL.PanelEx pnlSelItemTop;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.TextBox txtCompanyName;
        private SourceGrid.Grid gridTotal;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private Comm.Controls.VCL.PanelEx pnlExOperator;
        private System.Windows.Forms.Label lblDelRow;
        private System.Windows.Forms.Label lblAddRow;
        private System.Windows.Forms.Label lblPaste;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem PasteToolStripMenuItem;
        private System.Windows.Forms.Label rtxtMemo;
        private System.Windows.Forms.Label lblImportExcel;
        private System.Windows.Forms.Label lblExportModel;
        /// <summary>
        /// Menu whose item tsmTableEditer runs CheckCopyLength on gridTotal; Control_MouseDown
        /// enables that item only when the clipboard holds text.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cmsTotalTableEditer;
        private System.Windows.Forms.ToolStripMenuItem tsmTableEditer;
        /// <summary>
        /// Menu whose item tspMulEditor runs CheckCopyLength on gridMulPrice.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cmsMulGridTableEditer;
        private System.Windows.Forms.ToolStripMenuItem tspMulEditor;
        private Comm.Controls.VCL.PanelRound panelRound1;
        private System.Windows.Forms.Label labImport;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// FrmMulPrice_Load turns off keyboard shortcuts on this box.
        /// </summary>
        private System.Windows.Forms.TextBox txtRatio;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labUpf;
        private System.Windows.Forms.Label labDownf;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panelRevisePrice;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label2;
        #endregion

        #region Constructor
        /// <summary>
        /// Builds only the controls; the item path and both XML paths keep their empty defaults.
        /// </summary>
        public FrmMulPriceForOffer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the item path and both XML paths; lblExportModel_Click later exports from
        /// mulPriceXmlPath.
        /// </summary>
        public FrmMulPriceForOffer(string itemPath, string mulPriceXmlPath, string totalPriceXml)
        {
            InitializeComponent();
            mulPriceFileItemPath = itemPath;
            this.mulPriceXmlPath = mulPriceXmlPath;
            this.totalPriceXml = totalPriceXml;
        }

        #endregion

        #region Form event

        /// <summary>
        /// Clicking column 1 of the total row asks FillPrice to fill that row; SetTotalRow attaches
        /// this handler only when priceColIndex is -1.
        /// </summary>
        private void gridTotal_MouseClick(object sender, MouseEventArgs e)
        {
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
            // Marked as changed before inserting, so the next export saves the grid again.
            Consts.mulPriceGridChanged = true;
            RangeRegion selectionRegion = gridMulPrice.Selection.GetSelectionRegion();
            if (gridMulPrice.Selection != null && selectionRegion.m_RangeCollection.Count > 0)
            {
                // Every branch inserts at gridMulPrice.Rows.Count, so the new row is appended
                // after the last row whatever is selected.
                int insertIndex = selectionRegion.m_RangeCollection[0].End.Row + 1;
                if (insertIndex > 0)
                {
                    InserRowMethod(gridMulPrice.Rows.Count, true);
                }
                else
                {
                    InserRowMethod(gridMulPrice.Rows.Count, true);
                }
            }
            else
            {
                InserRowMethod(gridMulPrice.Rows.Count, true);
            }
            ResetGridSize();
        }

        /// <summary>
        /// 删除行
        /// </summary>
        private void lblDelRow_Click(object sender, EventArgs e)
        {
            // Row 0 is the header; no selection or an active position on it ends in the prompt to
            // choose rows.
            if (gridMulPrice.Selection != null && gridMulPrice.Selection.ActivePosition.Row > 0)
            {
                var selectionRegion = gridMulPrice.Selection.GetSelectionRegion();
                if (selectionRegion.m_RangeCollection.Count == 0)
                {
                    return;
                }
                // Only the first range of the selection is deleted. A range starting on the header
                // is clamped: start 0 with 3 rows becomes start 1 with 2 rows.
                int startIndex = selectionRegion.m_RangeCollection[0].Start.Row;
                int rowCount = selectionRegion.m_RangeCollection[0].RowsCount;
                if (startIndex < 1)
                {
                    rowCount -= 1 - startIndex;
                    startIndex = 1;
                }

                //如果allowAddRow不是可编辑状态且列集合不为空，则只允许删除网格中原有的行
                if (isAbsolutelyCanEditMulPriceRowData != "true" || notVisibleColList.Count > 0)
                {
                    //查找是否删除的为自己添加的行，如果是原有的行则不允许删除并给与提示
                    for (int i = startIndex; i < (startIndex + rowCount); i++)
                    {
                        // A row passes only if its string Tag, or the BuildRowType of its
                        // SourceGridRow Tag, equals "buildByOneselfRow"; the first row that fails
                        // cancels the whole deletion.
                        if (gridMulPrice.Rows[i].Tag != null && gridMulPrice.Rows[i].Tag is string)
                        {
                            var buildRowType = gridMulPrice.Rows[i].Tag as string;
                            if (buildRowType != "buildByOneselfRow")
                            {
                                FrmMessage.ShowModal("只能删除自己添加的行！");
                                return;
                            }
                        }
                        else
                        {
                            var rowInfo = gridMulPrice.Rows[i].Tag as SourceGridRow;
                            if (rowInfo.BuildRowType == null || !rowInfo.BuildRowType.Equals("buildByOneselfRow"))
                            {
                                FrmMessage.ShowModal("只能删除自己添加的行！");
                                return;
                            }
                        }
                    }
                }

                // Only the first selected row is checked for values; answering No cancels
                // everything.
                bool isExistContent = false;
                for (int j = 0; j < gridMulPrice.ColumnsCount; j++)
                {
                    if (gridMulPrice[startIndex, j].Value != null)
                    {
                        isExistContent = true;
                        break;
                    }
                }

                if (isExistContent)
                {
                    if (FrmMessage.Show("该行存在数据，是否继续删除?", FrmMessageType.Quesion) ==
                        DialogResult.No) return;
                }

                // A merged cell that starts on the row being deleted would lose its merge. It is
                // recreated one row lower with one row less span and its value. For example, RowSpan
                // 3 at row 5 becomes a cell at row 6 with RowSpan 2 and the same ColumnSpan.
                for (var j = 0; j < gridMulPrice.ColumnsCount; j++)
                {
                    if (gridMulPrice[startIndex, j] != null)
                    {
                        var rowSpanValue2 = gridMulPrice[startIndex, j].RowSpan;
                        if (rowSpanValue2 > 1)
                        {
                            if (gridMulPrice[startIndex, j].Range.Start.Row == startIndex)
                            {
                                var columnSpanValue = gridMulPrice[startIndex, j].ColumnSpan;
                                var cellValue = gridMulPrice[startIndex, j].Value;

                                gridMulPrice[startIndex, j] = null;

                                gridMulPrice[startIndex + 1, j] = new SourceGrid.Cells.Cell();

                                var view1 = new SourceGrid.Cells.Views.Cell();
                                view1.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                                var editor1 = new SourceGrid.Cells.Editors.TextBox(typeof (string));
                                gridMulPrice[startIndex + 1, j].Editor = editor1;
                                gridMulPrice[startIndex + 1, j].View = view1;
                                gridMulPrice[startIndex + 1, j].RowSpan = rowSpanValue2 - 1;
                                gridMulPrice[startIndex + 1, j].ColumnSpan = columnSpanValue;
                                gridMulPrice[startIndex + 1, j].Value = cellValue;

                                gridMulPrice.InvalidateRange(selectionRegion.m_RangeCollection[0]);
                            }
                        }
                    }
                }

                // Rows shift up after each Remove, so removing at startIndex rowCount times
                // deletes the whole range.
                for (int i = 0; i < rowCount; i++)
                {
                    gridMulPrice.Rows.Remove(startIndex);
                    // Example: keys 3, 5 and 7 with startIndex 5 become 3 and 6; the removed row's
                    // entry is dropped.
                    calcRowsInfo = calcRowsInfo.Where(kv => kv.Key != startIndex).ToDictionary(kv => kv.Key > startIndex ? kv.Key - 1 : kv.Key, kv => kv.Value);

                    var sourceGridTableInfo = gridMulPrice.Tag as SourceGridTable;
                    if (sourceGridTableInfo != null)
                    {
                        // Removes the model row at the same index as the grid row, keeping the
                        // grid's SourceGridTable in step with the grid.
                        sourceGridTableInfo.SourceGridRows.RemoveAt(startIndex);

                    }
                }
                // Totals are recomputed once after all rows are gone, then the grid is marked
                // changed.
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
        /// 粘贴
        /// </summary>
        private void lblPaste_Click(object sender, EventArgs e)
        {
            // The label, the context menu and Ctrl+V in FrmMulPrice_KeyDown all pass non-empty
            // clipboard text to ConverFromExcelToGrid; empty clipboard text does nothing.
            string copyStr = Clipboard.GetText();
            if (!string.IsNullOrEmpty(copyStr))
            {
                ConverFromExcelToGrid(copyStr, gridMulPrice);
            }
        }

        /// <summary>
        /// 输出excel模板
        /// </summary>
        private void lblExportModel_Click(object sender, EventArgs e)
        {
            try
            {
                // Pending messages are processed and focus is moved to controls outside the grid
                // before the grid is read.
                Application.DoEvents();
                lblAddRow.Focus();
                pnlSelItemTop.Focus();

                // The grid is saved only when it changed: empty rows are removed, then grid XML,
                // total XML and HTML are written in that order inside LoadHelper.ShowMsg.
                if (Consts.mulPriceGridChanged)
                {
                    LoadHelper.ShowMsg((msg) =>
                    {
                        msg.Message = "正在生成报价PDF文件，请稍等...";
                        DeleteEmptyRow(gridMulPrice);
                        SaveGridXml();
                        ExportTotalXml();
                        ConvertMulGridFromXmltoHtml();
                    });
                }

                // The Excel export reads mulPriceXmlPath, so the save above must finish first; the
                // hidden and non-editable column lists go with it.
                WELRITEC.BidPriceLibrary.BusinessLogic.SourceGridBuilder.SourceGridDirector.ExportExcel<ConductBiddingImport>(this,
                    SourceGridEnum.MulPrice, mulPriceXmlPath,
                    mulPriceFileItem.Name, notVisibleColList, "01", -1, notEditColList, null, "");
            }
            catch (Exception ex)
            {
                // Any failure in saving or exporting is shown to the user and logged with the
                // exception.
                FrmMessage.ShowModal("报价表保存失败，请重试");
                LogHelper.WriteLog($"报价表保存失败:{ex}");
            }
        }

        /// <summary>
        /// 导入excel报价
        /// </summary>
        private void lblImportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                isImportExcel = true;
                // The import gets the price grid's number, visible, editable and numeric column
                // lists, SetIndertRowCell and ImportCheck as callbacks, and the table's
                // IsForbidAddNewRow flag.
                bool isModified = WELRITEC.BidPriceLibrary.BusinessLogic.SourceGridBuilder.SourceGridDirector.ImportExcel<ConductBiddingImport>(gridMulPrice,
                    this,
                    SourceGridEnum.MulPrice,
                    numberColIndex,
                    visibleColList,
                    editColList,
                    numberColList,
                    SetIndertRowCell,
                    mulTableInfo.IsForbidAddNewRow,ImportCheck);
                isImportExcel = false;

                //重新获取网格数据
                ResetGridSize();
                // Totals are recomputed only after an import that did not throw.
                ReCalcTotalPrice(gridMulPrice);
            }
            catch (Exception ex)
            {
                isImportExcel = false;
                FrmMessage.ShowModal("导入Excel失败，请重试");
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        private void gridMulPrice_MouseClick(object sender, MouseEventArgs e)
        {
            // A right click shows the paste menu only when the clipboard holds text. The click
            // location is relative to the grid; it is shifted by fixed offsets of 60 and 135
            // pixels and converted with the form's PointToScreen.
            if (e.Button == MouseButtons.Right)
            {
                string copyStr = Clipboard.GetText();
                if (!string.IsNullOrEmpty(copyStr))
                {
                    var point = new Point(e.Location.X + 60, e.Location.Y + 135);
                    contextMenuStrip1.Show(PointToScreen(point));
                }
            }
        }

        private void PasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string copyStr = Clipboard.GetText();
            if (!string.IsNullOrEmpty(copyStr))
            {
                ConverFromExcelToGrid(copyStr, gridMulPrice);
            }
        }

        private void gridMulPrice_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Acts only on the first text change after Control_Enter. If no keystroke was accepted
        /// since entering, isCanChange is false and the text goes back to showText. Later changes
        /// in the same edit are kept, because isEnter is then false.
        /// </summary>
        private void Control_TextChanged(object sender, EventArgs e)
        {
            if (isEnter) //提前判断isEnter的属性，因为Control_TextChanged事件在isEnter属性更新之前执行
            {
                isEnter = false;
                if (!isCanChange)
                {
                    (sender as DevAgeTextBox).Text = showText;//在单元格内粘贴超长文本时，恢复单元格原有内容
                }
                isCanChange = true;
            }
        }

        private void Rate_Control_TextChanged(object sender, EventArgs e)
        {
            // Text that does not parse counts as 0. A value above 100 is rejected with a message
            // and replaced by "0", so 120 becomes 0 while 99.5 stays; other values follow the same
            // rollback rule as Control_TextChanged.
            var text = (sender as DevAgeTextBox).Text;
            double rate;
            double.TryParse(text, out rate);
            if (rate > 100)
            {
                FrmMessage.ShowModal("费率报价时，此单元格的值不能大于100！");
                (sender as DevAgeTextBox).Text = "0";
                isCanChange = true;
            }
            else
            {
                if (isEnter) //提前判断isEnter的属性，因为Control_TextChanged事件在isEnter属性更新之前执行
                {
                    isEnter = false;
                    if (!isCanChange)
                    {
                        (sender as DevAgeTextBox).Text = showText;
                    }
                    isCanChange = true;
                }
            }
        }

        private void Control_Enter(object sender, EventArgs e)
        {
            // Remembers the text on entry unless a change is already allowed, so
            // Control_TextChanged has something to restore.
            isEnter = true;
            if (!isCanChange)
            {
                showText = (sender as DevAgeTextBox).Text;
            }
        }

        private void Control_Leave(object sender, EventArgs e)
        {
            // Leaving the editor resets both flags, so the next Control_Enter captures fresh text.
            isEnter = false;
            isCanChange = false;
        }

        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                string copyStr = Clipboard.GetText();
                if (!string.IsNullOrEmpty(copyStr))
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
        /// KeyPress:验证输入
        /// </summary>      
        private void Control_KeyPress(object sender, KeyPressEventArgs e)
        {
            // allow backspace
            if (e.KeyChar == 8)
            {
                return;
            }

            // paramTest is the editor's value before this key is applied, or empty when the editor
            // has no value.
            var txt = (SourceGrid.Cells.Editors.TextBox)sender;
            string paramTest = "";
            if (txt != null)
            {
                if (txt.GetEditedValue() != null)
                {
                    paramTest = txt.GetEditedValue().ToString();
                }
            }
            // A second decimal point is rejected; the check looks at the whole text, not at the
            // caret position.
            if (e.KeyChar.Equals('.'))
            {
                if (paramTest.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
                isCanChange = true;
            }
            else if (!char.IsNumber(e.KeyChar))
            {
                // Other non-digit keys are rejected except '-'. It is accepted only in
                // gridMulPrice on a row whose quote method is RATE, and only when the cell is
                // empty or its value parses above 0. For example, "5" allows '-', while "0" or
                // "abc" do not.
                if (e.KeyChar.Equals('-'))
                {
                    var grid = txt.Grid as Grid;
                    if (grid.Name == gridMulPrice.Name)
                    {
                        int rowIndex = txt.EditPosition.Row;
                        BidPriceHelper.QuotePriceMethod quoteMethod = GetRowQuotePriceMethod(grid, rowIndex);
                        if (quoteMethod == BidPriceHelper.QuotePriceMethod.RATE)
                        {
                            if (!string.IsNullOrEmpty(paramTest))
                            {
                                try
                                {
                                    double newVal = 0;
                                    double.TryParse(paramTest, out newVal);

                                    if (newVal > 0)
                                    {
                                        isCanChange = true;
                                    }
                                    else
                                    {
                                        e.Handled = true;
                                    }
                                }
                                catch (Exception)
                                {
                                    e.Handled = true;
                                }
                            }
                            else
                            {
                                isCanChange = true;
                            }

                            return;
                        }
                    }
                    e.Handled = true;
                }
                else
                {
                    e.Handled = true;
                }
            }
            else
            {
                // char.IsNumber also accepts non-ASCII numeric characters; every accepted key sets
                // isCanChange so Control_TextChanged keeps the change.
                isCanChange = true;
            }
        }

        /// <summary>
        /// keyDown:控制粘贴长度
        /// </summary>      
        private void Control_KeyDown(object sender, KeyEventArgs e)
        {
            // Checks the length a paste would produce: clipboard length plus current length minus
            // the selected length, which the paste replaces. With a limit of 200, 150 characters
            // of text, 20 selected and 80 pasted, 80 + 150 - 20 = 210 exceeds it and the paste is
            // refused.
            if (e.Control && e.KeyCode == Keys.V)
            {
                var textBox = (DevAgeTextBox)sender;
                var copyStr = Clipboard.GetText();//剪切板的值
                if (!string.IsNullOrEmpty(copyStr))
                {
                    //获取单元格最大值
                    int cellMax = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                    //暂时文本
                    string temporarystr = textBox.Text;
                    //// textbox中选中的字符串长度
                    int textBxoTempSelectLength = textBox.SelectionLength;
                    //// childextbox的长度
                    int textBoxTempLenth = temporarystr.Length;
                    // 判断是否超过最大值
                    if ((copyStr.Length + textBoxTempLenth) - textBxoTempSelectLength > cellMax)
                    {
                        FrmMessage.ShowModal(string.Format("您录入的长度已超过最大长度，最大长度为{0}", cellMax));
                        textBox.Text = temporarystr;
                        e.Handled = true;
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Both menu items hand their own grid to CheckCopyLength.
        /// </summary>
        private void tsmTableEditer_Click(object sender, EventArgs e)
        {
            CheckCopyLength(gridTotal);
        }

        private void tspMulEditor_Click(object sender, EventArgs e)
        {
            CheckCopyLength(gridMulPrice);
        }

        #region 粘贴完成后再保存的功能
        /// <summary>
        /// 监听全局按键：
        /// 如果是ctrl+V组合键，则将剪贴板内容粘贴到报价表格；
        /// 如果是回车键，则跳到下一行同一列
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMulPrice_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+V pastes only while the price grid itself has focus.
            if (e.Control && e.KeyCode == Keys.V && gridMulPrice.Focused)
            {
                string copyStr = Clipboard.GetText();
                if (!string.IsNullOrEmpty(copyStr))
                {
                    ConverFromExcelToGrid(copyStr, gridMulPrice);
                }
            }
            else if (e.KeyCode == Keys.Return)
            {
                RangeRegion dataGridViewSelected = gridMulPrice.Selection.GetSelectionRegion();

                int rowIndex = 0, columnIndex = 0;
                if (dataGridViewSelected.m_RangeCollection.Count > 0)
                {
                    // Return moves focus one row down in the same column. A selection on header
                    // row 0 counts as row 1, so from (0,3) focus goes to (2,3).
                    rowIndex = dataGridViewSelected.m_RangeCollection[0].Start.Row == 0 ? 1 : dataGridViewSelected.m_RangeCollection[0].Start.Row;
                    columnIndex = dataGridViewSelected.m_RangeCollection[0].Start.Column;
                }

                // Nothing happens on the last row. The target cell's editor, if any, applies its
                // edit before focus moves.
                if (rowIndex + 1 <= gridMulPrice.Rows.Count - 1)
                {
                    Position currentPos = new Position(rowIndex + 1, columnIndex);
                    gridMulPrice[rowIndex + 1, columnIndex]?.Editor?.ApplyEdit();
                    gridMulPrice.Selection.Focus(currentPos, true);
                }
            }
        }
        #endregion


        private void FrmMulPrice_Load(object sender, EventArgs e)
        {
            txtRatio.ShortcutsEnabled = false;
            priceFormLoadedEvent?.Invoke();//加载完成后引发事件，用于更新界面等处理
        }

        private void FrmMulPrice_SizeChanged(object sender, EventArgs e)
        {
            ResetGridSize();
        }


        private void gridMulPrice_Paint(object sender, PaintEventArgs e)
        {
         
        }
        #region private method

        /// <summary>
        /// Encodes the text as UTF-8, converts those bytes to gb2312 and decodes them again.
        /// Characters gb2312 cannot hold come back through the encoding's replacement fallback.
        /// </summary>
        private string utf8_gb2312(string text)
        {
            Encoding utf8;
            Encoding gb;
            utf8 = Encoding.GetEncoding("utf-8");
            gb = Encoding.GetEncoding("gb2312");
            byte[] utf;
            utf = utf8.GetBytes(text);
            utf = Encoding.Convert(utf8, gb, utf);
            return gb.GetString(utf);
        }

        /// 给定文件的路径，读取文件的二进制数据，判断文件的编码类型
        /// <param name="filePath">文件路径</param>
        /// <returns>文件的编码类型</returns>
        private static Encoding GetType(string fileName)
        {
            // Opens the file read-only and closes it in finally, so the stream is released even
            // when detection throws, for example from IsUtf8Bytes on a cut-off sequence.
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

        /// 通过给定的文件流，判断文件的编码类型
        /// <param name="fs">文件流</param>
        /// <returns>文件的编码类型</returns>
        private static Encoding GetEncodingType(FileStream fs)
        {
            byte[] Unicode = new byte[] { 0xFF, 0xFE, 0x41 };
            byte[] UnicodeBIG = new byte[] { 0xFE, 0xFF, 0x00 };
            byte[] UTF8 = new byte[] { 0xEF, 0xBB, 0xBF }; //带BOM
            Encoding reVal = null;
            // The whole file is read, not only its first bytes.
            BinaryReader r = new BinaryReader(fs, Encoding.Default);
            int length;
            // The length goes through its text form into an int. A length above int.MaxValue fails
            // to parse, leaves length at 0 and gives an empty buffer, which is reported as UTF8.
            int.TryParse(fs.Length.ToString(), out length);
            byte[] buff = r.ReadBytes(length);
            // IsUtf8Bytes runs first. An empty buffer or pure ASCII makes it true, so UTF8 is
            // returned without indexing buff. The BOM checks first make sure the bytes exist.
            if (IsUtf8Bytes(buff) || (buff.Length >= 3 && buff[0] == 0xEF && buff[1] == 0xBB && buff[2] == 0xBF))
            {
                reVal = Encoding.UTF8;
            }
            else if (buff.Length >= 3 && buff[0] == 0xFE && buff[1] == 0xFF && buff[2] == 0x00)
            {
                reVal = Encoding.BigEndianUnicode;
            }
            else if (buff.Length >= 2 && buff[0] == 0xFF && buff[1] == 0xFE)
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
            // Bytes still expected for the current character; 1 means a new character starts at
            // the next byte.
            int charByteCounter = 1; //计算当前正分析的字符应还有的字节数
            byte curByte; //当前分析的字节.

            for (var i = 0; i < data.Length; i++)
            {
                curByte = data[i];
                if (charByteCounter == 1)
                {
                    // The run of leading 1 bits in a lead byte gives the sequence length. For 0xE4
                    // (1110 0100), shifting gives 0xC8 and 0x90 with the top bit set, then 0x20,
                    // so the counter reaches 3 and two continuation bytes must follow.
                    if (curByte >= 0x80)
                    {
                        while (((curByte <<= 1) & 0x80) != 0)
                        {
                            charByteCounter++;
                        }

                        // A 10xxxxxx byte where a character should start leaves the counter at 1.
                        // Runs longer than six bits, as in 0xFE or 0xFF, push it past 6. Both mean
                        // the data is not UTF-8.
                        if (charByteCounter == 1 || charByteCounter > 6)
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    // Each continuation byte must have the form 10xxxxxx, tested by masking with
                    // 0xC0.
                    if ((curByte & 0xC0) != 0x80)
                    {
                        return false;
                    }

                    charByteCounter--;
                }
            }
            // Data ending inside a multi-byte sequence throws instead of returning false, and the
            // exception passes out through GetEncodingType and its callers.
            if (charByteCounter > 1)
            {
                throw new Exception("非预期的byte格式");
            }
            return true;
        }

        /// <summary>
        /// 给定文件的路径，读取文件的二进制数据，判断文件的编码类型
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <returns>文件的编码类型</returns>
        private Encoding GetFileEncodeType(string filename)
        {
            // Works like the static GetType: opens the file, detects through GetEncodingType and
            // closes the stream in finally.
            FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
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
        /// cellLocation.X is the row and Y the column in gridTable's model. Cells in a bid-price
        /// row or marked as title become read-only. Text box editors get the paste-length check of
        /// Control_KeyDown and a MaxLength from the same config value. Convert.ToBoolean throws on
        /// strings other than true or false.
        /// </summary>
        private SourceGrid.Cells.Cell SetTotalCell(Point cellLocation, SourceGridTable gridTable, SourceGrid.Cells.Cell cell)
        {
            if (gridTable.SourceGridRows != null && gridTable.SourceGridRows.Count > 0)
            {
                if (!string.IsNullOrEmpty(gridTable.SourceGridRows[cellLocation.X].IsBidPrice) &&
                    Convert.ToBoolean(
                        gridTable.SourceGridRows[cellLocation.X].IsBidPrice))
                {
                    cell.Editor.EditableMode = EditableMode.None;
                }
            }
            var cellInfo = gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y];
            if (!string.IsNullOrEmpty(cellInfo.IsTitle) && Convert.ToBoolean(cellInfo.IsTitle))
            {
                cell.Editor.EditableMode = EditableMode.None;
            }

            if (cell.Editor.GetType() == typeof(SourceGrid.Cells.Editors.TextBox))
            {
                var txt = (SourceGrid.Cells.Editors.TextBox)cell.Editor;
                txt.Control.KeyDown += Control_KeyDown;
                txt.Control.MaxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
            }

            return cell;
        }


        /// <summary>
        /// Reads one row of the total table model and records where the totals are. rowIndex is the
        /// row's position in tableInfo.SourceGridRows and is used directly as the grid row, so
        /// model and grid must line up.
        /// </summary>
        private Grid SetTotalRow(SourceGridRow rowInfo, SourceGridTable tableInfo, Grid grid)
        {
            try
            {
                var rowType = rowInfo.RowType ?? string.Empty;
                int rowIndex = tableInfo.SourceGridRows.IndexOf(rowInfo);
                if (rowInfo.SourceGridColumns != null)
                {
                    // Only the first title cell of the row counts; its column index is added once
                    // to totalTitleColList.
                    SourceGridCloumn sourceGridCloumn = rowInfo.SourceGridColumns.Find(c => c.IsTitle != null && Convert.ToBoolean(c.IsTitle));
                    if (sourceGridCloumn != null)
                    {
                        int colIndex = rowInfo.SourceGridColumns.IndexOf(sourceGridCloumn);
                        if (totalTitleColList == null)
                        {
                            totalTitleColList = new List<int>();
                        }
                        if (!totalTitleColList.Contains(colIndex))
                        {
                            totalTitleColList.Add(colIndex);
                        }
                    }
                }

                var isBidPriceStr = rowInfo.IsBidPrice ?? string.Empty;
                // When IsBidPrice is set it decides the row's role. True marks the bid-price row
                // and stores its Code as BidPriceHelper.taxTotalPriceCode, while false stores the
                // Code as noTaxTotalPriceCode.
                if (!string.IsNullOrEmpty(isBidPriceStr))
                {
                    if (Convert.ToBoolean(isBidPriceStr))
                    {
                        bidPriceRowIndex = rowIndex;
                    }

                    //获取含税总报价套价关系串code
                    if (rowInfo.Code != null)
                    {
                        if (Convert.ToBoolean(isBidPriceStr))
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
                        bidPriceRowIndex = rowIndex;
                    }
                }

                if (!string.IsNullOrEmpty(rowType))
                {
                    var cell0 = grid[rowIndex, 0];
                    var cell1 = grid[rowIndex, 1];

                    if (rowType == "totalPrice")
                    {
                        totalRowIndex = rowIndex;

                        // With a price column in the price grid, the total row's first two cells
                        // are read-only; without one, clicking the row fills the price through
                        // gridTotal_MouseClick. Removing the handler before adding it keeps a
                        // single subscription when rows are set up again.
                        if (priceColIndex != -1)
                        {
                            cell0.Editor.EditableMode = EditableMode.None;
                            cell1.Editor.EditableMode = EditableMode.None;
                        }
                        else
                        {
                            grid.MouseClick -= gridTotal_MouseClick;
                            grid.MouseClick += gridTotal_MouseClick;
                        }

                        // The total cell in column 1 is made multi-line when its editor is a plain
                        // text box.
                        if (cell1.Editor != null && cell1.Editor.GetType() == typeof(SourceGrid.Cells.Editors.TextBox))
                        {
                            ((SourceGrid.Cells.Editors.TextBox)(cell1.Editor)).Control.Multiline = true;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // Any failure, such as a non-boolean IsBidPrice or IsTitle string, is logged and
                // the rest of the row is skipped; the grid is returned either way.
                LogHelper.WriteLog("初始化总报价行出差：" + exp);
            }
            return grid;
        }
        #endregion
    }
}
