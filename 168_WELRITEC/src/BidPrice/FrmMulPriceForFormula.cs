using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Comm.Controls.VCL;
using NPOI.SS.UserModel;
using System.Text.RegularExpressions;
using System.Drawing;
using System.IO;
using WELRITEC.UserService;
using WELRITEC.FrmMessageBox;
using Comm.Library;
using Comm.Library.Log;
using Comm.Library.XML;
using SourceGrid;
using WELRITEC.BidPriceLibrary;
using WELRITEC.BidPriceLibrary.FileHelper;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.BidPriceLibrary.Common;
using System.Xml.Serialization;
using SourceGrid.Cells;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Models;
using SourceGrid.Cells.Views;
using SourceGrid.Selection;
using System.ComponentModel;
using System.Diagnostics;
using DevAge.Drawing;
using WELRITEC.BidPriceLibrary.BusinessLogic.SourceGridBuilder;
using WELRITEC.BidPriceLibrary.BusinessLogics.SourceGridBuilder;
using WELRITEC.BidPriceLibrary.Enums;
using static WELRITEC.BidPriceLibrary.BusinessLogics.SourceGridBuilder.BuilderBidding;
using System.Linq.Expressions;
using static WELRITEC.BidPrice.Common.BidPriceHelper;
using WELRITEC.BidPrice.Common;
using WELRITEC.PriceModels;
using WELRITEC.PriceModels.Model;
using Aspose.Words;
using System.Data;
using WELRITEC.BaseHelper;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.FormBase.Common;
using WELRITEC.JsonHelper;
using WELRITEC.PluginEvalFactorHelper;
using WELRITEC.BaseLibrary.OfficeHelper;
using Application = System.Windows.Forms.Application;
using Consts = WELRITEC.BidPrice.Common.Consts;
using LogHelper = Comm.Library.Log.LogHelper;
using Table = WELRITEC.BidPriceLibrary.FileHelper.Table;
namespace WELRITEC.BidPrice
{
    /// <summary>
    /// 收集投标书资料
    /// </summary>    
    public partial class FrmMulPriceForFormula : Form, SourceGrid.Cells.Controllers.IController
    {
        /// <summary>
        /// Parameterless constructor used by the host. Besides building the controls it reads the
        /// decimal-places setting; an empty setting leaves _KeepDecimalPlacesValue at 0, while text
        /// that is not an integer makes Convert.ToInt32 throw here.
        /// </summary>
        public FrmMulPriceForFormula()
        {
            InitializeComponent();
            string keepDecimalPlacesValue = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetKeepDecimalPlacesValue();
            if (!string.IsNullOrEmpty(keepDecimalPlacesValue))
            {
                _KeepDecimalPlacesValue = Convert.ToInt32(keepDecimalPlacesValue);
            }
        }
        /// <summary>
        /// Stores the three file paths. LoadData later overwrites all three from Consts.BidEditPath
        /// and the table item file names, so with this constructor the stored values only matter if
        /// LoadData is never called.
        /// </summary>
        public FrmMulPriceForFormula(string itemPath, string mulPriceXmlPath, string totalPriceXml)
        {
            InitializeComponent();
            this.mulPriceFileItemPath = itemPath;
            this.mulPriceXmlPath = mulPriceXmlPath;
            this.totalPriceXml = totalPriceXml;
        }
        /// <summary>
        /// LoadData sets this to true on its first call, and every later call returns at once, so
        /// the files are read and analysed only once per form.
        /// </summary>
        bool isLoaded = false;
        /// <summary>
        /// Read from the item XML by LoadData. Its name, title, unit, instruction, currency and
        /// conversion rate feed InitForm, GetPriceFormat, FillPrice and GetUnitAndResetPrice, all
        /// of which assume LoadData has run.
        /// </summary>
        PriceModels.MulPriceFileItem mulPriceFileItem;
        string mulPriceFileItemPath = "";
        string mulPriceXmlPath = "";
        string totalPriceXml = "";
        /// <summary>
        /// 保证每行数据都是可编辑的 填写"true"
        /// </summary>
        string isAbsolutelyCanEditMulPriceRowData = "true";
        /// <summary>
        /// 是否可编辑说明行
        /// </summary>
        readonly string isCanRowEdit;
        /// <summary>
        /// True while InitForm builds the grids. OnValueChanged and Columns_ColumnWidthChanged do
        /// nothing while it is set, so filling cells from XML neither marks the table changed nor
        /// starts a recalculation.
        /// </summary>
        bool isLoading = false;
        /// <summary>
        /// 是否正在计算价格
        /// </summary>
        bool isCalc = false;
        /// <summary>
        /// 是否是导入数据
        /// </summary>
        bool isImportExcel = false;
        /// <summary>
        /// Raised once from FrmMulPrice_Load through a null-conditional call, so the form loads
        /// normally when no handler is attached.
        /// </summary>
        public BidPriceHelper.priceFormLoadedEvent priceFormLoadedEvent;
        /// <summary>
        /// Set by Control_Enter when a number editor gains focus and cleared by the first
        /// Control_TextChanged afterwards or by Control_Leave.
        /// </summary>
        bool isEnter = false;
        /// <summary>
        /// Becomes true once Control_KeyPress accepts a key in a number editor. While it is false,
        /// Control_Enter records showText and the first text change after entering is reverted to
        /// it.
        /// </summary>
        bool isCanChange = false;
        /// <summary>
        /// Editor text captured on entering a number editor; Control_TextChanged writes it back
        /// when the text is rejected.
        /// </summary>
        string showText;
        /// <summary>
        /// 价格保留格式
        /// </summary>
        string priceStrFormat;
        /// <summary>
        /// 是否为万元单位
        /// </summary>
        bool isWanYuan = false;
        /// <summary>
        /// Set by GetPriceFormat from the item's unit with any leading "单位：" or "单位:" removed.
        /// FillPrice passes it to the price dialog, and the price XML builders copy it into each
        /// PriceItem.Unit.
        /// </summary>
        string unitStr;
        /// <summary>
        /// 开始填写数据的行下标
        /// </summary>
        int startRowIndex = 1;
        /// <summary>
        /// 总价行下标
        /// 如果没有总价行则是 -1
        /// </summary>
        int totalRowIndex = -1;
        /// <summary>
        /// Row of the total grid whose RowType is "noTaxTotalPrice", found by SetTotalRow; -1 means
        /// the table has no such row and nothing is summed into it.
        /// </summary>
        int noTaxTotalRowIndex = -1;
        /// <summary>
        /// 报价行下标
        /// 如果没有总价行则是 -1
        /// </summary>
        int bidPriceRowIndex = -1;
        /// <summary>
        /// 计算的列xml字符串，如：C1*num
        /// key=列下标，value=公式
        /// </summary>
        private List<int> calcColumnIndexList;
        /// <summary>
        /// Filled by FileAnalyze. The key is the column that holds the result and the value is its
        /// FormulaExpress, written in terms of header texts; ReCalcRowPrice substitutes each header
        /// text with the row's value before evaluating.
        /// </summary>
        private Dictionary<int, string> calcFormulaDict;
        /// <summary>
        /// Combobox choices per column index, deserialised from each header cell's SelectJson.
        /// SetMultiCell builds the dropdown from the labels, and the stored item values are what
        /// ReCalcRowPrice and SaveGridXml use in place of the label.
        /// </summary>
        private Dictionary<int, List<ComboboxValueModel>> comboxDict;
        // key:行下标，value：列下标

        Dictionary<int, string> calcRowsInfo = new Dictionary<int, string>();
        // 是否导入人民币
        bool isCNY = true;
        /// <summary>
        /// 单价填写列
        /// </summary>
        int priceColIndex = -1;
        /// <summary>
        /// 单价填写列
        /// </summary>
        int noTaxPriceColIndex = -1;
        /// <summary>
        /// 单价列
        /// </summary>
        private List<int> autoAddColList;
        /// <summary>
        /// 可附加图片的列下标集合
        /// </summary>
        private List<int> imageColList;
        /// <summary>
        /// 填写列下标集合
        /// </summary>
        private List<int> editColList;
        /// <summary>
        /// 不填写列下标集合
        /// </summary>
        private List<int> notEditColList;
        /// <summary>
        /// 不显示的列下标集合
        /// </summary>
        private List<int> notVisibleColList;
        /// <summary>
        /// 显示的列下标集合
        /// </summary>
        private List<int> visibleColList;
        /// <summary>
        /// 右对齐的列集合
        /// </summary>
        private readonly List<int> rightColumnIndexList = new List<int>();
        /// <summary>
        /// Filled together with rightColumnIndexList by FileAnalyze and passed to FrmCreatePricePdf
        /// in SaveData to align those columns in the PDF.
        /// </summary>
        private readonly List<int> centerColumnIndexList = new List<int>();
        /// <summary>
        /// 总报价列属性类型
        /// </summary>
        private List<int> totalTitleColList;
        /// <summary>
        /// 多项报价表头行列表
        /// </summary>
        private List<int> mulTitleRowList;

        public EventHandler formEvent;
        /// <summary>
        /// 投标文件校验信息
        /// </summary>
        private List<int> totalIsMustRowList;
        /// <summary>
        /// 多项报价校验信息
        /// </summary>
        private List<int> mulIsMustColList;
        /// <summary>
        /// 公式列下标
        /// </summary>
        private List<int> formulaIndexColList;
        /// <summary>
        /// 日期列下标
        /// </summary>
        private List<int> dateTimeColList;
        /// <summary>
        /// 可编辑列
        /// </summary>
        private List<int> newEditColList;
        /// <summary>
        /// 要求填写数字的列下标集合
        /// </summary>
        List<int> numberColList = new List<int>();
        /// <summary>
        /// 存放列的名称方便替换数据时使用
        /// </summary>
        private List<string> colNameList;
        /// <summary>
        /// Decimal-places setting read by the parameterless constructor; 0 when the setting is
        /// empty.
        /// </summary>
        int _KeepDecimalPlacesValue = 0;
        /// <summary>
        /// Used only for its Compute method, which evaluates the substituted formula strings in
        /// ReCalcRowPrice.
        /// </summary>
        System.Data.DataTable dt = new System.Data.DataTable();
        /// <summary>
        /// The last sum written by TotalPriceCalc, after a negative sum has been replaced by 0.
        /// </summary>
        public double totalPrice = 0;
        /// <summary>
        /// Index of the last header column whose ColType is "number", as found by FileAnalyze; -1
        /// when none. It is passed to the Excel import.
        /// </summary>
        int numberColIndex = -1;

        /// <summary>
        /// Attached by SetTotalRow only when the detail table has no matching price column.
        /// Clicking the value cell, column 1, of the tax or no-tax total row then opens the manual
        /// price dialog instead of having the total summed.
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

        private void lblAddRow_Click(object sender, EventArgs e)
        {
            // The changed flag is set before the insert, so it is set even if the insert throws.
            Consts.mulPriceGridChanged = true;
            var curRegion = gridMulPrice.Selection.GetSelectionRegion();
            if (this.gridMulPrice.Selection != null && curRegion.m_RangeCollection.Count > 0)
            {

                // Every branch below, and the case with no selection, inserts at
                // this.gridMulPrice.Rows.Count, so the new row always goes to the bottom of the
                // grid whatever is selected.
                int curlastRowIndex = curRegion.m_RangeCollection[0].End.Row + 1;
                if (curlastRowIndex > 0)
                {
                    InserRowMethod(this.gridMulPrice.Rows.Count, true);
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
            // Adding a row makes the detail grid taller, so the total panel's height is worked out
            // again.
            ResetGridSize();
        }



        private void lblDelRow_Click(object sender, EventArgs e)
        {
            // Row 0 is the header, so a selection must have its active cell on a data row before
            // anything is deleted.
            if (gridMulPrice.Selection != null && gridMulPrice.Selection.ActivePosition.Row > 0)
            {
                var curRegion = this.gridMulPrice.Selection.GetSelectionRegion();
                if (curRegion.m_RangeCollection.Count == 0) return;
                var startRowIndex = curRegion.m_RangeCollection[0].Start.Row;
                var rowsCount = curRegion.m_RangeCollection[0].RowsCount;
                // A selection that starts on the header is cut back to the data rows. Example:
                // start 0 with 3 rows selected gives rowsCount 3 - (1 - 0) = 2 and start 1, so
                // rows 1 and 2 are deleted.
                if (startRowIndex < 1)
                {
                    rowsCount -= 1 - startRowIndex;
                    startRowIndex = 1;
                }
                // 选中行只能是之前添加的
                if (!(isAbsolutelyCanEditMulPriceRowData == "true") || notVisibleColList.Count > 0)
                {
                    // Only when the config value is not "true", or when there are hidden columns,
                    // each selected row must be one the user added. Such a row carries
                    // "buildByOneselfRow" either as a string Tag or as the BuildRowType of a
                    // SourceGridRow Tag; any other row stops the whole deletion with a message.
                    for (int i = startRowIndex; i < (startRowIndex + rowsCount); i++)
                    {
                        #region MyRegion
                        if (gridMulPrice.Rows[i].Tag != null && gridMulPrice.Rows[i].Tag is string)
                        {
                            var str = gridMulPrice.Rows[i].Tag as string;
                            if (str != "buildByOneselfRow")
                            {
                                FrmMessage.ShowModal("只能删除自己添加的行！");
                                return;
                            }
                        }
                        else
                        {
                            var gridRow = (gridMulPrice.Rows[i].Tag) as SourceGridRow;
                            if (gridRow.BuildRowType == null || !gridRow.BuildRowType.Equals("buildByOneselfRow"))
                            {
                                FrmMessage.ShowModal("只能删除自己添加的行！");
                                return;
                            }
                        }
                        #endregion
                    }
                }
                // Only the first selected row is checked for values; if any of its cells has a
                // non-null Value the user is asked to confirm, and answering No cancels
                // everything.
                bool hasValue = false;
                // 是否有数据
                for (var j = 0; j < gridMulPrice.Columns.Count; j++)
                {
                    if (gridMulPrice[startRowIndex, j].Value != null)
                    {
                        hasValue = true;
                        break;
                    }
                }
                if (hasValue)
                {
                    if (FrmMessage.Show("该行存在数据，是否继续删除?") == DialogResult.No)
                    {
                        return;
                    }
                }

                // A merged cell anchored in the first deleted row would vanish with that row. Its
                // span is therefore moved down: the anchor is cleared and the next row gets a new
                // text cell that spans one row fewer over the same columns. Example: a 3-row merge
                // starting at row 4 becomes a 2-row merge starting at row 5.
                for (var j = 0; j < gridMulPrice.Columns.Count; j++)
                {
                    if (gridMulPrice[startRowIndex, j] != null)
                    {
                        int rowSpan = gridMulPrice[startRowIndex, j].RowSpan;
                        if (rowSpan > 1) // 合并单元格修正
                        {
                            if (gridMulPrice[startRowIndex, j].Range.Start.Row == startRowIndex)
                            {
                                // 先记录要删除的合并单元格的列的信息
                                int colSpan = gridMulPrice[startRowIndex, j].ColumnSpan;
                                //删除源单元格
                                gridMulPrice[startRowIndex, j] = null;
                                //设置下一行单元格为空单元格
                                gridMulPrice[startRowIndex + 1, j] = new SourceGrid.Cells.Cell();
                                //列样式
                                SourceGrid.Cells.Views.Cell cv = new SourceGrid.Cells.Views.Cell();
                                cv.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                                //设置合并单元格的编辑器
                                SourceGrid.Cells.Editors.TextBox passwordEditor =
                                    new SourceGrid.Cells.Editors.TextBox(typeof(string));
                                gridMulPrice[startRowIndex + 1, j].Editor = passwordEditor;
                                gridMulPrice[startRowIndex + 1, j].View = cv;
                                gridMulPrice[startRowIndex + 1, j].RowSpan = rowSpan - 1;
                                gridMulPrice[startRowIndex + 1, j].ColumnSpan = colSpan;
                                gridMulPrice.InvalidateRange(curRegion.m_RangeCollection[0]);
                            }
                        }
                    }
                }
                // Each removal shifts the following rows up, so the same index is removed
                // rowsCount times. The matching entry in the grid's SourceGridTable Tag is removed
                // as well, so table rows stay aligned with grid rows for SaveGridXml and
                // DeleteEmptyRow.
                for (int i = 0; i < rowsCount; i++)
                {
                    gridMulPrice.Rows.Remove(startRowIndex);
                    SourceGridTable gridTable = gridMulPrice.Tag as SourceGridTable;
                    if (gridTable != null)
                    {
                        gridTable.SourceGridRows.RemoveAt(startRowIndex);
                    }
                }
                // The totals are summed again without the deleted rows before the change flag is
                // set and the layout is redone.
                ReCalcTotalPrice(gridMulPrice);
                Consts.mulPriceGridChanged = true;
                ResetGridSize();
            }
            else
            {
                FrmMessage.ShowModal("请选择需要删除的行");
            }
        }

        private void lblPaste_Click(object sender, EventArgs e)
        {

            // PASTE mode skips the combobox and date checks that ConverFromExcelToGrid applies to
            // RIGHTPASTE; the number and length checks still apply.
            String excelStr = Clipboard.GetText();
            if (!String.IsNullOrEmpty(excelStr))
            {
                ConverFromExcelToGrid(excelStr, OperateDataType.PASTE, gridMulPrice);
            }
        }

        private void lblExportModel_Click(object sender, EventArgs e)
        {

            try
            {
                // Pending messages are processed and focus moves to lblAddRow and then
                // pnlSelItemTop before any grid data is read.
                Application.DoEvents();
                lblAddRow.Focus();
                pnlSelItemTop.Focus();
                // The save steps run only when the grid has changed since the last load or save.
                // They run inside LoadHelper.ShowMsg, whose message object gets the progress text,
                // and in this order: empty rows removed, detail XML, total XML, then the HTML
                // rebuild that reads both.
                if (Consts.mulPriceGridChanged)
                {
                    LoadHelper.ShowMsg(msg =>
                    {
                        msg.Message = "正在生成报价PDF文件，请稍等...";
                        DeleteEmptyRow(gridMulPrice);
                        SaveGridXml();
                        ExportTotalXml();
                        ConvertMulGridFromXmltoHtml();
                    });
                }
                // The template export reads the detail table from mulPriceXmlPath, so it sees the
                // file just saved above. Hidden and non-editable column lists go with it.
                SourceGridDirector.ExportExcel<ConductBiddingFormula>(this, SourceGridEnum.BidFileSecondPackage, mulPriceXmlPath, mulPriceFileItem.Name, notVisibleColList, "01", -1, notEditColList, null, Consts.OrganizationName);
            }
            catch (Exception ex)
            {
                // Any failure in the save or the export ends here with a message and a log entry;
                // the grid stays as it was.
                FrmMessage.ShowModal("报价表保存失败，请重试");
                LogHelper.WriteLog("报价表保存失败:" + ex);
            }
        }

        private void lblImportExcel_Click(object sender, EventArgs e)
        {
            // While isImportExcel is true OnValueChanged skips the total sums and ReCalcTotalPrice
            // only logs, so the import does not sum once per cell. New rows get their editors from
            // SetIndertRowCell, and IsForbidAddNewRow tells the import whether rows may be added.
            isImportExcel = true;
            SourceGridDirector.ImportExcelFormula<ConductBiddingFormula>(gridMulPrice, this, SourceGridEnum.BidFileSecondPackage, numberColIndex, visibleColList, newEditColList, numberColList, SetIndertRowCell, mulTableInfo.IsForbidAddNewRow, null, formulaIndexColList);
            isImportExcel = false;
            // After the import the layout is refreshed and the totals are summed once over the
            // imported rows.
            ResetGridSize();
            ReCalcTotalPrice(gridMulPrice);
            Consts.mulPriceGridChanged = true;
        }

        private void gridMulPrice_MouseClick(object sender, MouseEventArgs e)
        {
            // A right-click shows the paste menu only when the clipboard holds text. The click
            // point, which is relative to the grid, is shifted by fixed offsets and then converted
            // with the form's PointToScreen.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {

                var excelStr = Clipboard.GetText();
                if (!String.IsNullOrEmpty(excelStr))
                {
                    var point = new System.Drawing.Point(e.Location.X + 60,
                               e.Location.Y + 135);
                    contextMenuStrip1.Show(this.PointToScreen(point));
                }
            }
        }
        private void PasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // RIGHTPASTE makes ConverFromExcelToGrid also check combobox labels and dates.
            String excelStr = Clipboard.GetText();
            if (!String.IsNullOrEmpty(excelStr))
            {
                ConverFromExcelToGrid(excelStr, OperateDataType.RIGHTPASTE, gridMulPrice);
            }
        }

        private void gridMulPrice_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Attached to number editors. The first text change after Control_Enter restores showText
        /// unless Control_KeyPress has already accepted a key; after that isCanChange stays true
        /// until Control_Leave.
        /// </summary>
        private void Control_TextChanged(object sender, EventArgs e)
        {
            if (isEnter)
            {
                isEnter = false;
                if (!isCanChange)
                { (sender as DevAge.Windows.Forms.DevAgeTextBox).Text = showText; }
                isCanChange = true;
            }
            string value = (sender as DevAge.Windows.Forms.DevAgeTextBox).Text;
            // A minus sign is allowed once and only at the start. Example: "-12" is kept, while
            // "1-2" or "--1" are replaced with showText.
            int count = System.Text.RegularExpressions.Regex.Matches(value, "-").Count;
            if (count > 1 || (count == 1 && value.Length >= 1 && !value.Substring(0, 1).Equals("-")))
            {
                (sender as DevAge.Windows.Forms.DevAgeTextBox).Text = showText;
            }

        }
        /// <summary>
        /// showText is captured only while no key has been accepted, so it holds the text the
        /// editor had before typing began.
        /// </summary>
        private void Control_Enter(object sender, EventArgs e)
        {
            isEnter = true;
            if (!isCanChange) { showText = (sender as DevAge.Windows.Forms.DevAgeTextBox).Text; }

        }
        /// <summary>
        /// Clearing both flags makes the next Control_Enter capture fresh text.
        /// </summary>
        private void Control_Leave(object sender, EventArgs e)
        {
            isEnter = false;
            isCanChange = false;
        }

        /// <summary>
        /// On a right-click inside a text editor, tsmTableEditer is enabled only when the clipboard
        /// holds text.
        /// </summary>
        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                var excelStr = Clipboard.GetText();
                if (!string.IsNullOrEmpty(excelStr))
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
        /// Backspace, code 8, always passes. A dot or a minus is refused if the edited value
        /// already contains one; any other key that is not a digit is refused. Each accepted key
        /// sets isCanChange so Control_TextChanged keeps the text.
        /// </summary>
        private void Control_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 8)
            {
                return;
            }
            // The sender is the SourceGrid editor, not the WinForms control, so the current text
            // is taken from GetEditedValue.
            var editorControl = (SourceGrid.Cells.Editors.TextBox)sender;
            var oldValue = "";
            if (editorControl != null && editorControl.GetEditedValue() != null)
            {
                oldValue = editorControl.GetEditedValue().ToString();
            }

            if (e.KeyChar.Equals('.'))
            {
                if (oldValue.Contains("."))
                {
                    e.Handled = true;
                }
                else
                {
                    isCanChange = true;
                }
            }
            else if (e.KeyChar.Equals('-'))
            {
                if (oldValue.Contains("-"))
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
        /// Ctrl+V in a text editor is refused when the result would be too long. The length after
        /// the paste is the clipboard length plus the current length minus the selected length.
        /// Example: limit 50, text 40 with 5 selected and 20 on the clipboard give 55, so the paste
        /// is blocked.
        /// </summary>
        private void Control_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.V)
            {
                DevAge.Windows.Forms.DevAgeTextBox txtB = (DevAge.Windows.Forms.DevAgeTextBox)sender;
                String excelStr = Clipboard.GetText();
                if (!String.IsNullOrEmpty(excelStr))
                {
                    int mutilPriceCellMaxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                    string textStr = txtB.Text;
                    int selLength = txtB.SelectionLength;
                    var index = textStr.Length;
                    if (excelStr.Length + index - selLength > mutilPriceCellMaxLength)
                    {
                        FrmMessage.ShowModal(string.Format("您录入的长度已超过最大长度，最大长度为{0}", mutilPriceCellMaxLength));
                        txtB.Text = textStr;
                        // SuppressKeyPress as well as Handled keeps the key from reaching the
                        // control, so the paste does not happen.
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                    }
                }
            }
        }

        /// <summary>
        /// Paste from the total grid's menu, with the length check of CheckCopyLength.
        /// </summary>
        private void tsmTableEditer_Click(object sender, EventArgs e)
        {
            CheckCopyLength(gridTotal);
        }

        /// <summary>
        /// Paste from the detail grid's editor menu; CheckCopyLength also requires a number in
        /// number columns.
        /// </summary>
        private void tspMulEditor_Click(object sender, EventArgs e)
        {
            CheckCopyLength(gridMulPrice);
        }

        /// <summary>
        /// The form has KeyPreview set, so it sees keys before the grid. Ctrl+V pastes only while
        /// gridMulPrice itself has focus.
        /// </summary>
        private void FrmMulPrice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.V && gridMulPrice.Focused)
            {
                var excelStr = Clipboard.GetText();
                if (!String.IsNullOrEmpty(excelStr))
                {
                    ConverFromExcelToGrid(excelStr, OperateDataType.RIGHTPASTE, gridMulPrice);
                }
            }
            else if (e.KeyCode == Keys.Return)
            {
                // Enter moves the selection one row down in the same column. A selection on the
                // header counts as row 1, so Enter there goes to row 2.
                var curRegion = this.gridMulPrice.Selection.GetSelectionRegion();
                int rowIndex = 0, colIndex = 0;
                if (curRegion.m_RangeCollection.Count > 0)
                {
                    rowIndex = curRegion.m_RangeCollection[0].Start.Row == 0 ? 1 : curRegion.m_RangeCollection[0].Start.Row;
                    colIndex = curRegion.m_RangeCollection[0].Start.Column;
                }
                // On the last row Enter does nothing.
                if (rowIndex + 1 > this.gridMulPrice.Rows.Count - 1)
                {
                    return;
                }
                Position dataGridViewCell = new Position(rowIndex + 1, colIndex);
                // ApplyEdit is called on the target cell's editor when that cell and editor exist,
                // and the target cell then gets focus.
                gridMulPrice[rowIndex + 1, colIndex]?.Editor?.ApplyEdit();
                this.gridMulPrice.Selection.Focus(dataGridViewCell, true);
            }
        }

        private void FrmMulPrice_Load(object sender, EventArgs e)
        {
            // With shortcuts off, Ctrl+V and the built-in context menu are disabled in the ratio
            // box, so text reaches it only through keys checked by txtRatio_KeyPress.
            txtRatio.ShortcutsEnabled = false;
            priceFormLoadedEvent?.Invoke();
        }
        /// <summary>
        /// 窗体大小变化的事件处理方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMulPrice_SizeChanged(object sender, EventArgs e)
        {
            // The total panel's height depends on the form's height, so it is worked out again on
            // every resize.
            ResetGridSize();
        }

        private void gridMulPrice_Paint(object sender, PaintEventArgs e)
        {
        }


        /// <summary>
        /// Encodes the text as UTF-8, converts those bytes to GB2312 and decodes them with GB2312.
        /// Characters GB2312 cannot hold come out as the encoding's replacement character.
        /// </summary>
        private string utf8_gb2312(string text)
        {
            Encoding utf8, gb2312;

            utf8 = Encoding.GetEncoding("utf-8");
            gb2312 = Encoding.GetEncoding("gb2312");

            var utf8bytes = utf8.GetBytes(text);
            var gb2312bytes = Encoding.Convert(utf8, gb2312, utf8bytes);

            return gb2312.GetString(gb2312bytes);
        }

        /// <summary>
        /// 给定文件的路径，读取文件的二进制数据，判断文件的编码类型
        /// </summary>
        /// <param name="FILE_NAME">文件路径</param>
        /// <returns>文件的编码类型</returns>
        static Encoding GetType(string FILE_NAME)
        {
            // The stream is closed in the finally block even when detection throws, for example on
            // a truncated UTF-8 sequence.
            FileStream fs = new FileStream(FILE_NAME, FileMode.Open, FileAccess.Read);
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
        /// <param name="fs">文件流</param>
        /// <returns>文件的编码类型</returns>
        static Encoding GetEncodingType(FileStream fs)
        {
            Byte[] UNICODE_BYTE = { 0xFF, 0xFE, 0x41 };
            Byte[] UNICODE_BIG_BYTE = { 0xFE, 0xFF, 0x00 };
            Byte[] UTF8_BOM = { 0xEF, 0xBB, 0xBF };
            Encoding r;
            // The whole file is read into memory. The result is UTF-8 when IsUtf8Bytes accepts the
            // bytes or the first three bytes match UTF8_BOM, and otherwise one of the two stored
            // three-byte prefixes is compared, with Encoding.Default as the fallback.
            BinaryReader binaryReader = new BinaryReader(fs, Encoding.Default);
            int.TryParse(fs.Length.ToString(), out var length);
            var bytes = binaryReader.ReadBytes(length);
            // IsUtf8Bytes returns true for an empty array, and || stops there, so an empty file is
            // reported as UTF-8 without indexing into it.
            if (IsUtf8Bytes(bytes) || (bytes[0] == UTF8_BOM[0] && bytes[1] == UTF8_BOM[1] && bytes[2] == UTF8_BOM[2]))
            {
                r = Encoding.UTF8;
            }
            else if (bytes[0] == UNICODE_BIG_BYTE[0] && bytes[1] == UNICODE_BIG_BYTE[1] && bytes[2] == UNICODE_BIG_BYTE[2])
            {
                r = Encoding.BigEndianUnicode;
            }
            else if (bytes[0] == UNICODE_BYTE[0] && bytes[1] == UNICODE_BYTE[1] && bytes[2] == UNICODE_BYTE[2])
            {
                r = Encoding.Unicode;
            }
            else
            {
                r = Encoding.Default;
            }
            binaryReader.Close();
            return r;
        }
        /// <summary>是否UTF-8编码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        static bool IsUtf8Bytes(byte[] data)
        {
            // Counts how many bytes the current character still needs. Bytes below 0x80 keep the
            // count at 1; a lead byte of the form 1110xxxx gives 3, after which each of the next
            // two bytes must have the form 10xxxxxx. A lead byte with only one leading 1 bit, or
            // more than six, fails the check. Plain ASCII passes, so an ASCII file counts as
            // UTF-8.
            int charByteCounter = 1;　 //计算当前正分析的字符应还有的字节数 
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
                            // curByte is a byte, so each shift drops its top bit; the loop stops
                            // at the first 0 bit, and charByteCounter ends as the number of
                            // leading 1 bits.
                            charByteCounter++;
                        }
                        //标记位首位若为非0 则至少以2个1开始 如:110XXXXX.....1111110X 　 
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
                    // One continuation byte consumed; when the count is back at 1 the next byte
                    // must start a new character.
                    charByteCounter--;
                }
            }
            // Data that ends in the middle of a multi-byte character throws instead of returning
            // false, and GetEncodingType does not catch it, so the exception reaches whoever asked
            // for the file's encoding.
            if (charByteCounter > 1)
            {
                throw new Exception("非预期的byte格式");
            }
            return true;
        }
        /// <summary>
        /// Works the same way as the static GetType: it opens the file for reading, detects the
        /// encoding and closes the stream in finally.
        /// </summary>
        private Encoding GetFileEncodeType(string filename)
        {
            FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
            try
            {
                return GetEncodingType(fs);
            }
            finally
            {
                fs.Close();
            }
        }
        #region 编辑器/状态机

        /// <summary>
        /// 初始化总价
        /// </summary>
        /// <returns></returns>
        private SourceGrid.Cells.Cell SetTotalCell(Point cellLocation, SourceGridTable gridTable, SourceGrid.Cells.Cell cell)
        {
            // Callback for each cell of the total grid. cellLocation.X is the row index and Y the
            // column index, both into gridTable.
            bool isNumber = false;
            if (gridTable.SourceGridRows != null && gridTable.SourceGridRows.Count > 0)
            {
                // The branches are tried in order: a bid price row makes the cell read-only;
                // otherwise a column typed "number" gets the numeric key filter; otherwise an
                // empty bidder-name cell is filled in.
                if (!string.IsNullOrEmpty(gridTable.SourceGridRows[cellLocation.X].IsBidPrice) && Convert.ToBoolean(gridTable.SourceGridRows[cellLocation.X].IsBidPrice))
                {
                    cell.Editor.EditableMode = EditableMode.None;
                }
                else if (!string.IsNullOrEmpty(gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y].Type) && gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y].Type.Equals("number"))
                {
                    isNumber = true;
                }
                else if (!string.IsNullOrEmpty(gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y].CellType) && gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y].CellType == "bidderName")
                {
                    // An empty bidder-name cell takes Consts.OrganizationName as both model
                    // content and cell value. It is marked as needing no input only when that name
                    // is not empty.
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
            }
            // Title columns are read-only in every row, whatever the branches above decided.
            var col = gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y];
            if (!string.IsNullOrEmpty(col.IsTitle) && Convert.ToBoolean(col.IsTitle))
            {
                cell.Editor.EditableMode = EditableMode.None;
            }
            // Number cells get the same key filter and change handlers as the detail grid's number
            // editors. Other text cells get the clipboard length check on Ctrl+V and the
            // configured maximum length.
            if (cell.Editor.GetType() == typeof(SourceGrid.Cells.Editors.TextBox))
            {
                if (isNumber)
                {
                    var txtB = (SourceGrid.Cells.Editors.TextBox)cell.Editor;
                    txtB.KeyPress += Control_KeyPress;
                    txtB.Control.TextChanged += Control_TextChanged;
                    txtB.Control.Enter += Control_Enter;
                    txtB.Control.Leave += Control_Leave;
                }
                else
                {
                    var txtB = (SourceGrid.Cells.Editors.TextBox)cell.Editor;
                    txtB.Control.KeyDown += Control_KeyDown;
                    txtB.Control.MaxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                }
            }
            return cell;
        }

        /// <summary>
        /// Callback for each row of the total grid. It records which row indices play which role,
        /// and the fields it sets are read later by SetTotalGrid, ReCalcTotalPrice, OnKeyDown and
        /// the price XML writers.
        /// </summary>
        private Grid SetTotalRow(SourceGridRow rowInfo, SourceGridTable tableInfo, Grid grid)
        {
            try
            {
                var rowType = rowInfo.RowType ?? string.Empty;
                var rowIndex = tableInfo.SourceGridRows.IndexOf(rowInfo);
                if (rowInfo.SourceGridColumns != null)
                {
                    // Every column index that holds a title in some row is collected into
                    // totalTitleColList, with no duplicates.
                    var titleColumn = rowInfo.SourceGridColumns.Find(c => c.IsTitle != null && Convert.ToBoolean(c.IsTitle));
                    if (titleColumn != null)
                    {
                        //判断当前是总价列还是单价列
                        var colIndex = rowInfo.SourceGridColumns.IndexOf(titleColumn);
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
                // An explicit IsBidPrice wins over RowType. "true" makes this row the bid price
                // row, and the row's Code is stored as the tax or no-tax total code according to
                // that flag. Without IsBidPrice, a row whose RowType equals priceRowStr becomes
                // the bid price row.
                var isBidPrice = rowInfo.IsBidPrice ?? string.Empty;
                if (!string.IsNullOrEmpty(isBidPrice))
                {
                    #region MyRegion
                    if (Convert.ToBoolean(isBidPrice))
                    {
                        this.bidPriceRowIndex = rowIndex;
                    }
                    if (rowInfo.Code != null)
                    {
                        if (Convert.ToBoolean(isBidPrice))
                        {
                            BidPriceHelper.taxTotalPriceCode = rowInfo.Code;
                        }
                        else
                        {
                            BidPriceHelper.noTaxTotalPriceCode = rowInfo.Code;
                        }
                    }
                    #endregion
                }
                else
                {
                    if (rowType.Equals(BidPriceHelper.priceRowStr))
                    {
                        this.bidPriceRowIndex = rowIndex;
                    }
                }
                if (!String.IsNullOrEmpty(rowType))
                {
                    var rowCell = grid[rowIndex, 0];
                    var priceCell = grid[rowIndex, 1];
                    // For the tax total row: when the detail table has a tax-inclusive price
                    // column the total is summed automatically, so both cells become read-only.
                    if (rowType == "totalPrice")
                    {
                        this.totalRowIndex = rowIndex;
                        if (priceColIndex != -1)
                        {
                            rowCell.Editor.EditableMode = EditableMode.None;
                            priceCell.Editor.EditableMode = EditableMode.None;
                        }
                        else
                        {
                            // Without a price column the total is typed in through FillPrice on
                            // click. Removing the handler before adding it keeps one subscription,
                            // even though this runs for both total rows.
                            grid.MouseClick -= new MouseEventHandler(gridTotal_MouseClick);
                            grid.MouseClick += new MouseEventHandler(gridTotal_MouseClick);
                        }
                        if (priceCell.Editor != null && priceCell.Editor.GetType() == typeof(SourceGrid.Cells.Editors.TextBox))
                        {
                            var txtB = ((SourceGrid.Cells.Editors.TextBox)priceCell.Editor);
                            // The summed value is written as two lines, the figure and its
                            // upper-case form, so the editor must accept line breaks.
                            txtB.Control.Multiline = true;
                        }
                        // 特殊处理含税
                        if (rowInfo.Code != null)
                        {
                            BidPriceHelper.taxTotalPriceCode = rowInfo.Code;
                        }
                    }
                    // Same handling for the tax-exclusive total row, keyed on noTaxPriceColIndex
                    // and stored in noTaxTotalRowIndex.
                    if (rowType == "noTaxTotalPrice")
                    {
                        this.noTaxTotalRowIndex = rowIndex;
                        if (noTaxPriceColIndex != -1)
                        {
                            rowCell.Editor.EditableMode = EditableMode.None;
                            priceCell.Editor.EditableMode = EditableMode.None;
                        }
                        else
                        {
                            grid.MouseClick -= new MouseEventHandler(gridTotal_MouseClick);
                            grid.MouseClick += new MouseEventHandler(gridTotal_MouseClick);
                        }
                        if (priceCell.Editor != null && priceCell.Editor.GetType() == typeof(SourceGrid.Cells.Editors.TextBox))
                        {
                            var txtB = ((SourceGrid.Cells.Editors.TextBox)priceCell.Editor);
                            txtB.Control.Multiline = true;
                        }
                        // 特殊处理不含税
                        if (rowInfo.Code != null)
                        {
                            BidPriceHelper.noTaxTotalPriceCode = rowInfo.Code;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // A failing row is logged and the grid is returned unchanged, so the rest of the
                // table still loads.
                LogHelper.WriteLog("初始化总报价行出差：" + ex);
            }
            return grid;
        }

        private Grid SetTotalGrid(SourceGridTable tableInfo, Grid grid)
        {
            // With no bid price row found, the tax total row takes that role, for highlighting,
            // for OnKeyDown and for TotalGridXmlToPriceXml.
            if (this.bidPriceRowIndex == -1)
            {
                this.bidPriceRowIndex = this.totalRowIndex;
            }
            // When the grid is narrower than 110 pixels every column is capped at 30 pixels wide;
            // otherwise each column is at least 30 wide.
            foreach (GridColumn column in grid.Columns)
            {
                if (grid.Width - 80 < 30)
                {
                    column.MaximalWidth = 30;
                }
                else
                {
                    column.MinimalWidth = 30;
                }
            }

            // Every cell of the bid price row and of the no-tax total row gets the total-price
            // background.
            if (this.bidPriceRowIndex != -1)
            {
                var rowInfo = grid.Rows[this.bidPriceRowIndex].Tag as SourceGridRow;
                for (int i = 0; i < rowInfo.SourceGridColumns.Count; i++)
                {
                    grid[this.bidPriceRowIndex, i].View.BackColor = BidPriceLibrary.SourceGridConsts.TotalPriceCellColor;
                }
            }
            if (this.noTaxTotalRowIndex != -1)
            {
                var rowInfo = grid.Rows[this.noTaxTotalRowIndex].Tag as SourceGridRow;
                for (int i = 0; i < rowInfo.SourceGridColumns.Count; i++)
                {
                    grid[this.noTaxTotalRowIndex, i].View.BackColor = BidPriceLibrary.SourceGridConsts.TotalPriceCellColor;
                }
            }
            // Adding the form as a controller routes the grid's cell events to the IController
            // members below, including OnValueChanged and the tooltip handling.
            grid.Controller.AddController(this);
            return grid;
        }

        /// <summary>
        /// 初始化多项报价单元格
        /// </summary>
        /// <returns></returns>
        private SourceGrid.Cells.Cell SetMultiCell(Point cellLocation, SourceGridTable gridTable, SourceGrid.Cells.Cell cell)
        {
            // Callback for each cell of the detail grid and for rows added later through
            // SetIndertRowCell. Only row 0 can be a title row; rows beyond the table's rows are
            // never titles.
            bool isTitle;
            if (cellLocation.X < gridTable.SourceGridRows.Count)
            {
                if (cellLocation.X == 0)
                {
                    isTitle = gridTable.SourceGridRows[cellLocation.X].IsTitle != null && Convert.ToBoolean(gridTable.SourceGridRows[cellLocation.X].IsTitle);
                }
                else
                {
                    isTitle = false;
                }
            }
            else
            {
                isTitle = false;
            }
            // Cells without an editor get a plain text editor, so the EditableMode settings below
            // always have an editor to act on.
            if (cell.Editor == null)
            {
                cell.Editor = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            }
            // A non-title cell in a combobox column gets a dropdown that only accepts the listed
            // labels. When TryGetValue somehow fails the cell becomes read-only instead.
            if (!isTitle && comboxDict.ContainsKey(cellLocation.Y))
            {
                List<string> LabelList = new List<string>();
                List<ComboboxValueModel> ValueList = null;
                if (comboxDict.TryGetValue(cellLocation.Y, out ValueList))
                {
                    if (ValueList != null)
                    {
                        ValueList.ForEach((ComboboxValueModel o) =>
                        {
                            LabelList.Add(o.ItemLabel);
                        });
                    }
                    SourceGrid.Cells.Editors.ComboBox combox = new SourceGrid.Cells.Editors.ComboBox(typeof(string))
                    {
                        StandardValues = LabelList.ToArray(),
                        StandardValuesExclusive = true,
                        AllowStringConversion = false
                    };
                    // The value list is kept on the dropdown control so ReCalcRowPrice and
                    // SaveGridXml can map the shown label back to its ItemValue.
                    combox.Control.Tag = ValueList;
                    // Picking an item moves grid focus to Position.Empty, taking the selection off
                    // the cell being edited, and the control is disabled and enabled again.
                    combox.Control.SelectedValueChanged += (sender, e) =>
                    {
                        var control = sender as DevAge.Windows.Forms.DevAgeComboBox;
                        if (control != null)
                        {
                            if (control.SelectedIndex > -1)
                            {
                                gridMulPrice.Selection.Focus(Position.Empty, true);
                                control.Enabled = false;
                                control.Enabled = true;
                            }
                        }
                    };
                    cell.Editor = combox;
                }
                else
                {
                    cell.Editor.EditableMode = EditableMode.None;
                }
            }
            else if (!isTitle && dateTimeColList.Contains(cellLocation.Y))
            {
                // Date columns use a picker formatted yyyy-MM-dd. A value that parses is stored as
                // a DateTime; an empty value becomes ""; text that does not parse is kept as it
                // is.
                SourceGrid.Cells.Editors.DateTimePicker datetimeEditor = new SourceGrid.Cells.Editors.DateTimePicker();
                datetimeEditor.Control.Format = DateTimePickerFormat.Custom;
                datetimeEditor.Control.CustomFormat = "yyyy-MM-dd";
                if (cell.Value != null && cell.Value.ToString() != "")
                {
                    DateTime dt = DateTime.Now;
                    if (DateTime.TryParse(cell.Value.ToString(), out dt))
                    {
                        datetimeEditor.Control.Value = dt;
                        cell.Value = dt;
                    }
                }
                else
                {
                    cell.Value = "";
                }
                datetimeEditor.TypeConverter = new DevAge.ComponentModel.Converter.DateTimeTypeConverter("yyyy-MM-dd");
                cell.Editor = datetimeEditor;
            }
            else if (!isTitle && cell.Editor.GetType() == typeof(SourceGrid.Cells.Editors.TextBox))
            {
                // Text cells get the maximum length, the paste length check, the detail grid's
                // paste menu and the handler that enables that menu. In number columns the numeric
                // key filter and text handlers are added as well.
                var txtB = ((SourceGrid.Cells.Editors.TextBox)cell.Editor);
                txtB.Control.MaxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                txtB.Control.KeyDown += Control_KeyDown;
                txtB.Control.ContextMenuStrip = cmsMulGridTableEditer;
                txtB.Control.MouseDown += new MouseEventHandler(Control_MouseDown);
                if (IsNumberColumn(cellLocation.Y))
                {
                    txtB.KeyPress += Control_KeyPress;
                    txtB.Control.TextChanged += Control_TextChanged;
                    txtB.Control.Enter += Control_Enter;
                    txtB.Control.Leave += Control_Leave;
                }
                cell.Editor = txtB;
            }

            // Date and combobox cells enter editing on focus or on any key. Rows beyond the loaded
            // table, user-added rows and editable columns enter editing without focus. Everything
            // else is read-only.
            if (!isTitle && (dateTimeColList.Contains(cellLocation.Y) || comboxDict.ContainsKey(cellLocation.Y)))
            {
                cell.Editor.EditableMode = EditableMode.Focus | EditableMode.Any;
            }
            else if (!(gridTable.SourceGridRows.Count > cellLocation.X))
            {
                // A row index past the loaded table means the row was inserted after loading, so
                // it is editable.
                cell.Editor.EditableMode = EditableMode.NoFocus;
            }
            else if (gridTable.SourceGridRows[cellLocation.X].BuildRowType != null && gridTable.SourceGridRows[cellLocation.X].BuildRowType.Equals("buildByOneselfRow"))
            {
                // 行是自己添加的
                cell.Editor.EditableMode = EditableMode.NoFocus;
            }
            else if (editColList.Contains(cellLocation.Y) && !isTitle)
            {
                // 可以编辑
                cell.Editor.EditableMode = EditableMode.NoFocus;
            }
            else
            {
                // Read-only cells are coloured as header or as non-editable; a read-only number
                // column then gets its own fixed colour, which overrides the other two.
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
                    cell.View.BackColor = System.Drawing.Color.FromArgb(254, 245, 236);
                }
            }
            return cell;
        }

        /// <summary>
        /// Only registers the form as the detail grid's controller, so its cell events reach the
        /// IController members.
        /// </summary>
        private Grid SetMultiGrid(SourceGridTable tableInfo, Grid grid)
        {
            grid.Controller.AddController(this);
            return grid;
        }

        /// <summary>
        /// Marks the table changed when a column is resized by the user, but not while InitForm is
        /// building the grid.
        /// </summary>
        private void Columns_ColumnWidthChanged(object sender, SourceGrid.ColumnInfoEventArgs e)
        {
            if (!this.isLoading)
            {
                Consts.mulPriceGridChanged = true;
            }
        }
        #endregion

        #region 方法/事件
        /// <summary>
        /// Adapter for SourceGridDirector when it inserts rows: it passes row and column as a Point
        /// and uses mulTableInfo as the table.
        /// </summary>
        private SourceGrid.Cells.Cell SetIndertRowCell(int rowIndex, int columnIndex, SourceGrid.Cells.Cell cell)
        {
            return SetMultiCell(new Point(rowIndex, columnIndex), mulTableInfo, cell);
        }

        /// <summary>
        /// A column counts as a number column when FileAnalyze put it in numberColList: header Type
        /// "number", or ColType "number", "taxinTotalPrice" or "taxexTotalPrice".
        /// </summary>
        private bool IsNumberColumn(int columnIndex)
        {
            return numberColList.Contains(columnIndex);
        }

        private void InserRowMethod(int rowCount, bool isBuildOneselfRow)
        {
            // Inserts a 30-pixel row at index rowCount, with each new cell set up by SetMultiCell.
            SourceGridDirector.InsertRowMethod<ConductBiddingFormula>(this.gridMulPrice, rowCount, 30, SetIndertRowCell);
            // Keys of calcRowsInfo at or after the insert point move down by one so they keep
            // pointing at the same rows. Example: keys {3, 5} with an insert at 4 become {3, 6}.
            calcRowsInfo = calcRowsInfo.Keys.ToDictionary(key => key < rowCount ? key : key + 1,
                key => calcRowsInfo[key]);
        }

        /// <summary>
        /// 初始化单元格
        /// </summary>
        /// <param name="text">显示内容</param>
        /// <param name="color">单元格颜色</param>
        /// <param name="isHeader">表头</param>
        /// <returns></returns>
        private SourceGrid.Cells.Cell CreateCell(string text, System.Drawing.Color color, bool isHeader)
        {
            //初始化单元格及编辑器
            SourceGrid.Cells.Cell cell = new SourceGrid.Cells.Cell();
            // Builds a centred text cell with word wrap and the given background. A header cell
            // also gets a 1-pixel inset dark-grey border.
            SourceGrid.Cells.Views.Cell cv = null;
            cv = new SourceGrid.Cells.Views.Cell();
            cv.Font = new System.Drawing.Font("微软雅黑", 12);
            cv.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
            //设置表头的样式，主要用于显示表头的上下两边的边框
            if (isHeader)
                cv.Border = DevAge.Drawing.RectangleBorder.CreateInsetBorder(
                    1,
                    System.Drawing.Color.DarkGray,
                    System.Drawing.Color.DarkGray
                    );
            //初始化单元格编辑器 为文本类型
            SourceGrid.Cells.Editors.TextBox passwordEditor = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            cell.Editor = passwordEditor;
            cv.WordWrap = true;
            cv.BackColor = color;
            cell.View = cv;
            cell.Value = text;
            return cell;
        }

        /// <summary>
        /// Walks from the last row up to row 1 and removes every row without a non-empty value,
        /// keeping the grid's SourceGridTable in step. Once any row with data has been seen, empty
        /// rows above it are removed too.
        /// </summary>
        private void DeleteEmptyRow(SourceGrid.Grid grid)
        {
            bool isCheckRowHasNoData = false;// 检查有指定行没有数据指的是自己添加或者从Excel导入的多行数据
            for (int dataRow = grid.RowsCount - 1; dataRow >= 1; dataRow--)
            {
                bool hasValue = false;
                for (var j = 0; j < grid.ColumnsCount; j++)
                {
                    if (grid[dataRow, j] != null && grid[dataRow, j].Value != null && !string.IsNullOrEmpty(grid[dataRow, j].Value.ToString()))
                    {
                        hasValue = true;
                        isCheckRowHasNoData = true;
                        break;
                    }
                }
                if (!hasValue)
                {
                    // 行为空， 最后一行是空行
                    if (dataRow == 1 && !isCheckRowHasNoData)
                    {
                        // When every data row is empty, row 1 is kept as a blank row marked as
                        // user-added, its cells become editable, and the table is saved at once.
                        // Example: rows 1 to 3 all empty, so rows 3 and 2 are removed and row 1
                        // stays.
                        var gridRow = ((grid.Rows[dataRow]).Tag as SourceGridRow);
                        if (gridRow != null)
                        {
                            gridRow.BuildRowType = "buildByOneselfRow";
                        }
                        else
                        {
                            BaseCommonHelper.ControlInvoke(this, () => (grid.Rows[dataRow]).Tag = new SourceGridRow()
                            { BuildRowType = "buildByOneselfRow" });
                        }
                        for (int i = 0; i < grid.ColumnsCount; i++)
                        {
                            BaseCommonHelper.ControlInvoke(this, () =>
                            {
                                grid[dataRow, i].View.BackColor = BidPriceLibrary.SourceGridConsts.EditCellColor;
                                grid[dataRow, i].Editor.EditableMode = EditableMode.NoFocus;
                            });
                        }
                        SaveGridXml();
                        return;
                    }
                    else
                    {
                        // The grid row is removed through ControlInvoke; the table row at the same
                        // index is removed directly so the two lists stay the same length.
                        BaseCommonHelper.ControlInvoke(this, () => (grid.Rows).Remove(dataRow));
                        SourceGridTable tableInfo = (SourceGridTable)grid.Tag;
                        tableInfo.SourceGridRows.RemoveAt(dataRow);
                    }
                }
            }
            // mulTableInfo now refers to the grid's own table object, which SaveGridXml reads for
            // hidden columns.
            mulTableInfo = (SourceGridTable)grid.Tag;
        }

        /// <summary>
        /// Sets the total grid's column widths from the percentage widths in row 0 of the total
        /// XML. A missing file throws to the caller; any other failure is only logged.
        /// </summary>
        private void ReSetTotalPriceSize(string filePath)
        {
            if (!File.Exists(filePath))
            {
                throw new Exception("未找到数据文件，请确认文件路径是否正确！");
            }
            else
            {
                try
                {
                    SourceGridTable tableInfo = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(filePath, "table");
                    if (tableInfo == null || tableInfo.SourceGridRows == null || tableInfo.SourceGridRows.Count == 0)
                    {
                        LogHelper.WriteLog("总报价表xml数据为空");
                        return;
                    }
                    //行列总数
                    int columnCount = tableInfo.ColumnCount;
                    //是否执行XML格式文档分析过程
                    string executeXMLAnalyse = false.ToString();
                    if (tableInfo.SourceGridRows[0].SourceGridColumns != null && tableInfo.SourceGridRows[0].SourceGridColumns.Count > 0)
                    {
                        //分析第一行数据单元格内容
                        executeXMLAnalyse = true.ToString();
                    }
                    if (Convert.ToBoolean(executeXMLAnalyse))
                    {
                        //分析出每一列的宽度
                        if (columnCount == 2)
                        {
                            // With two columns the second takes what remains. Example: grid width
                            // 878 and "30%" give 878 * 30 / 100 - 1 = 262 for the first column and
                            // 878 - 262 - 2 = 614 for the second.
                            var r = Convert.ToInt32(tableInfo.SourceGridRows[0].SourceGridColumns[0].Width.Replace("%", ""));
                            gridTotal[0, 0].Column.Width = gridTotal.Width * r / 100 - 1;
                            gridTotal[0, 1].Column.Width = gridTotal.Width - gridTotal[0, 0].Column.Width - 2;
                        }
                        else
                        {
                            for (int columnIndex = 0; columnIndex < columnCount; columnIndex++)
                            {
                                if (gridTotal[0, columnIndex] == null)
                                {
                                    continue;
                                }
                                var r = Convert.ToInt32(tableInfo.SourceGridRows[0].SourceGridColumns[columnIndex].Width.Replace("%", ""));
                                gridTotal[0, columnIndex].Column.Width = gridTotal.Width * r / 100 - 1;
                            }
                        }
                    }
                }
                catch (System.Exception exc)
                {
                    LogHelper.WriteLog("初始化表格数据出错！", exc);
                }
            }
        }
        /// <summary>
        /// The total panel takes the space the detail rows leave, less 50 pixels, but becomes 120
        /// when less than 120 would remain. Example: pnlGrid 317 high with five 30-pixel rows
        /// leaves 167, so the panel becomes 117.
        /// </summary>
        private void ResetGridSize()
        {
            int gridHeight = 0;
            for (int i = 0, length = gridMulPrice.RowsCount; i < length; i++)
            {
                gridHeight += gridMulPrice.Rows[i].Height;
            }
            if (this.pnlGrid.Height - gridHeight < 120)
            {
                panel1.Height = 120;
            }
            else
            {
                panel1.Height = this.pnlGrid.Height - gridHeight - 50;
            }
        }

        /// <summary>
        /// Used when the total is typed in rather than summed. The dialog gets the unit, the
        /// conversion rate and the currency code, and on OK its price string goes into column 1 of
        /// the clicked row.
        /// </summary>
        private void FillPrice(int rowIndex)
        {
            string exchangeRate = "";
            if (mulPriceFileItem.UnitConversionRate != null && !String.IsNullOrEmpty(mulPriceFileItem.UnitConversionRate.ToString()))
            {
                exchangeRate = mulPriceFileItem.UnitConversionRate.ToString();
            }
            string currencyCode = "";
            if (mulPriceFileItem.CurrencyCode != null && !String.IsNullOrEmpty(mulPriceFileItem.CurrencyCode.ToString()))
            {
                currencyCode = mulPriceFileItem.CurrencyCode.ToString();
            }
            FrmWriteTotalPrice frm = new FrmWriteTotalPrice(unitStr, exchangeRate, currencyCode);
            if (frm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                var priceStr = frm.TotalPriceString;
                gridTotal[rowIndex, 1].Value = priceStr;
            }
            frm.Dispose();
        }
        /// <summary>
        /// 计算行中的公式列
        /// </summary>
        /// <param name="grid"></param>
        private void ReCalcRowPrice(SourceGrid.Grid grid, int rowIndex, int changeCellIndex)
        {
            // Recalculates every formula that mentions the changed column. Each header text in the
            // formula is replaced by that row's value, the result is evaluated with
            // DataTable.Compute and written with priceStrFormat. Example: "数量*单价" with 3 and 2.5
            // becomes "3*1.00*2.5*1.00" and writes 7.5.
            try
            {
                foreach (var item in calcFormulaDict)
                {
                    string formula = item.Value;
                    // Formulas that do not contain the changed column's header text are skipped.
                    if (!item.Value.Contains(grid[0, changeCellIndex].Value.ToString()))
                    {
                        continue;
                    }
                    // Longer headers are replaced first, so a header contained in another one does
                    // not cut into it.
                    foreach (var i in Enumerable.Range(0, grid.Columns.Count).OrderByDescending(c => grid[0, c] != null && grid[0, c].Value != null ? grid[0, c].Value.ToString().Length : 0))
                    {
                        var cell = (SourceGrid.Cells.Cell)grid[0, i];
                        if (cell.Value != null && item.Value.Contains(cell.Value.ToString()))
                        {
                            double value = 0;
                            // Plain columns give their parsed number, or 0 if parsing fails.
                            // Combobox columns give the ItemValue of the chosen label. Date
                            // columns and empty cells give 0.
                            if (grid[rowIndex, i].Value != null && cell.CellType != "combobox" && cell.CellType != "datetime")
                            {
                                double.TryParse(grid[rowIndex, i].Value.ToString(), out value);
                            }
                            else if (grid[rowIndex, i].Value != null && cell.CellType == "combobox")
                            {
                                var commbo = (SourceGrid.Cells.Editors.ComboBox)grid[rowIndex, i].Editor;
                                var ValueList = commbo.Control.Tag != null ? commbo.Control.Tag as List<ComboboxValueModel> : null;
                                if (ValueList != null)
                                {
                                    var comboxValueModel = ValueList.Find(o => o.ItemLabel == (grid[rowIndex, i].Value != null ? grid[rowIndex, i].Value.ToString().Trim() : ""));
                                    if (comboxValueModel != null)
                                    {
                                        double.TryParse(comboxValueModel.ItemValue, out value);
                                    }
                                }
                            }
                            // Values are formatted with "0.##" before substitution, so 2.555
                            // enters the formula as 2.56.
                            var valueStr = value.ToString("0.##");
                            formula = formula.Replace(cell.Value.ToString(), valueStr + "*1.00");
                        }
                    }
                    try
                    {
                        object ov = dt.Compute(formula, "");//动态解析计算所传来的表达式

                        // A result that does not parse or is not a finite number writes 0 into the
                        // formula column.
                        if (double.TryParse(ov.ToString(),out var data)&& !double.IsNaN(data)&& !double.IsInfinity(data))
                        {
                            grid[rowIndex, item.Key].Value = (data.ToString(priceStrFormat));
                        }
                        else
                        {
                            grid[rowIndex, item.Key].Value = (0);
                        }
                    }
                    catch (EvaluateException ex)
                    {
                        // An EvaluateException, for example a header text left unreplaced in the
                        // formula, shows a message, logs both the raw and the substituted formula,
                        // and then ends the process with Environment.Exit.
                        FrmMessage.ShowModal("计算公式“" + item.Value + "”中缺少列，请联系客服解决。");
                        LogHelper.WriteLog("计算公式:" + item.Value);
                        LogHelper.WriteLog("替换后:" + formula);
                        LogHelper.WriteLog("异常为：", ex);
                        Environment.Exit(0);
                    }
                    catch (Exception)
                    {
                        // Any other evaluation failure writes 0 and logs the substituted formula.
                        grid[rowIndex, item.Key].Value = (0);
                        LogHelper.WriteLog(formula);
                    }
                    // The result column is treated as changed in turn, so formulas that use this
                    // result are recalculated from it, following the chain column by column.
                    ReCalcRowPrice(grid, rowIndex, item.Key);

                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("计算过程中出现错误", ex);
                FrmMessage.ShowModal("计算过程中出现异常，请您关闭软件后重新再试，如还有问题请联系客服解决。");
            }
        }

        /// <summary>
        /// Only a change in gridMulPrice triggers a sum. It returns early when the total grid is
        /// missing or the table has neither a tax nor a no-tax price column; each total row present
        /// gets the sum of its own price column.
        /// </summary>
        private void ReCalcTotalPrice(SourceGrid.Grid grid)
        {
            if (!isImportExcel)
            {
                try
                {
                    if (gridMulPrice.Name == grid.Name)// 计算多项报价
                    {
                        if (this.gridTotal == null || (priceColIndex == -1 && noTaxPriceColIndex == -1)) return;
                        if (this.totalRowIndex != -1 && priceColIndex != -1)
                        {
                            TotalPriceCalc(this.priceColIndex, this.totalRowIndex, grid);
                        }
                        if (this.noTaxTotalRowIndex != -1 && noTaxPriceColIndex != -1)
                        {
                            TotalPriceCalc(this.noTaxPriceColIndex, this.noTaxTotalRowIndex, grid);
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

        /// <summary>
        /// Derives the number format and the ten-thousand flag. The format starts as "0.##",
        /// becomes "0.######" for ten-thousand units, and isCNY becomes false for any currency code
        /// other than CNY.
        /// </summary>
        private void GetPriceFormat(out string formateStr, out bool isWanyuan)
        {
            formateStr = "0.##";
            isWanyuan = false;
            unitStr = mulPriceFileItem.Unit.ToString().Trim();
            if (unitStr.StartsWith("单位：") || unitStr.StartsWith("单位:"))
            {
                // "单位：" and "单位:" are both three characters, so Substring(3) removes either.
                // Example: "单位：元" becomes "元".
                unitStr = unitStr.Substring(3, unitStr.Length - 3);
            }
            if (mulPriceFileItem.UnitConversionRate != null && !String.IsNullOrEmpty(mulPriceFileItem.UnitConversionRate.ToString()))
            {
                double value = 0;
                if (Double.TryParse(mulPriceFileItem.UnitConversionRate.ToString(), out value))
                {
                    // A conversion rate present and equal to 10000 selects the ten-thousand unit.
                    // Only when no rate is given does the unit text decide, through "万元".
                    if (value == 10000)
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
            // isCNY is only ever set to false here, so once a non-CNY item has been analysed it
            // stays false for this form.
            if (mulPriceFileItem.CurrencyCode != null && !string.IsNullOrEmpty(mulPriceFileItem.CurrencyCode.ToString()) && !mulPriceFileItem.CurrencyCode.Equals("CNY"))
            {
                isCNY = false;
            }
        }

        /// <summary>
        /// Sums the column over all data rows, skipping rows listed in calcRowsInfo; values that do
        /// not parse count as 0. The result is written into column 1 of the given total row.
        /// </summary>
        private void TotalPriceCalc(int excelTotalColumnIndex, int calcRowIndex, SourceGrid.Grid grid)
        {
            double total = 0;
            for (int i = 1; i < grid.RowsCount; i++)
            {
                if (grid[i, excelTotalColumnIndex].Value != null)
                {
                    if (calcRowsInfo.ContainsKey(i))
                    {
                        continue;
                    }
                    double tValue;
                    Double.TryParse(grid[i, excelTotalColumnIndex].Value.ToString(), out tValue);
                    total += tValue;
                }
            }
            // A negative sum shows a message, is logged, and is replaced by 0 before it is stored
            // and displayed.
            if (total < 0)
            {
                FrmMessage.ShowModal(String.Format("“{0}”不能为负数，请重新填写！\r\n否则此报价将为0！", gridTotal[calcRowIndex, 0].Value));
                LogHelper.WriteLog(String.Format("{0}:{1}", gridTotal[calcRowIndex, 0].Value, total));
                total = 0;
            }
            totalPrice = total;
            if (total >= 0)
            {
                // In ten-thousand units the sum is scaled by 10000 for the range check and for the
                // upper-case amount. Example: 12.5 gives 125000, shown as "小写：12.5万元" plus the
                // upper-case amount of 125000. Sums of 10^12 or more show the out-of-range text
                // instead, the value SaveData and IsCheckSecondPrice test for.
                if (isWanYuan)
                {
                    double ht = total * 10000;
                    if (ht >= 1000000000000)
                    {
                        gridTotal[calcRowIndex, 1].Value = ("总报价超出最大范围(范围:0 - 10000亿 之间)");
                        return;
                    }
                    if (isCNY)
                    {
                        string upStr = ConvertUpperPrice(ht.ToString());
                        gridTotal[calcRowIndex, 1].Value = ("小写：" + total.ToString(priceStrFormat) + "万元\r\n大写：" + upStr);
                    }
                    else
                    {
                        gridTotal[calcRowIndex, 1].Value = (total.ToString(priceStrFormat) + mulPriceFileItem.Unit);
                    }

                }
                else
                {
                    if (total >= 1000000000000)
                    {
                        gridTotal[calcRowIndex, 1].Value = ("总报价超出最大范围(范围:0 - 10000亿 之间)");
                        return;
                    }
                    // Upper-case amounts are produced only for CNY; other currencies show the
                    // figure followed by the item's unit.
                    if (isCNY)
                    {
                        string upStr = ConvertUpperPrice(total.ToString());
                        gridTotal[calcRowIndex, 1].Value = ("小写：" + total.ToString(priceStrFormat) + "元\r\n大写：" + upStr);
                    }
                    else
                    {
                        gridTotal[calcRowIndex, 1].Value = (total.ToString(priceStrFormat) + mulPriceFileItem.Unit);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the price-table HTML from the two saved XML files. The number of closing table
        /// tags in the HTML picks the method: two tables and one table are handled, and any other
        /// count only shows and logs a message.
        /// </summary>
        private void ConvertMulGridFromXmltoHtml()
        {
            string xmlTotalPath = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.MulTotalPriceGridXMLFileName);
            string xmlPath = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName);
            string htmlPath = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.MulPriceGridHtmlFileName);
            string priceTableHtmlFilePath = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.PriceTableHtmlFileName);//保存到处报价html名称 //报价表.html
            Encoding encode = GetFileEncodeType(priceTableHtmlFilePath);
            StreamReader reader = new StreamReader(priceTableHtmlFilePath, encode);
            var text = reader.ReadToEnd();
            reader.Close();
            // The count is taken on a lower-cased copy, so closing tags of any case count.
            var totalC = Regex.Matches(text.ToLower(), "</table>").Count;
            if (totalC == 2)
            {
                XmlInsertToHtmlHaveTwoTable(xmlTotalPath, xmlPath, priceTableHtmlFilePath);
            }
            else if (totalC == 1)
            {
                XmlInsertToHtmlHaveOneTable(xmlTotalPath, xmlPath, priceTableHtmlFilePath);
            }
            else
            {
                FrmMessage.ShowModal("报价表结构不正确！" + totalC);
                LogHelper.WriteLog("报价表结构不正确：" + totalC);
            }
        }

        /// <summary>
        /// Reads a saved table file as UTF-8, converts it to GB2312 text when the target HTML is
        /// not UTF-8, and replaces everything before its first "&lt;tr" with a fixed table opening
        /// tag.
        /// </summary>
        private string InsertTableToHtml(string xmlTableFile, Encoding ecoding)
        {
            StreamReader reader = new StreamReader(xmlTableFile, Encoding.UTF8);
            string text = reader.ReadToEnd();
            if (ecoding != Encoding.UTF8)
            {
                text = utf8_gb2312(text);
            }
            reader.Close();
            string tableHead = @"<table class=MsoTableGrid border=1 cellspacing=0 cellpadding=0 width=""100%""  style='width:100.0%;border-collapse:collapse;border:none;mso-border-alt:solid windowtext .5pt;  mso-yfti-tbllook:1184;mso-padding-alt:0cm 5.4pt 0cm 5.4pt'>";
            int start = text.IndexOf("<tr");
            text = tableHead + text.Substring(start, text.Length - start);
            return text;
        }

        /// <summary>
        /// Replaces the two tables in the HTML: the first with the detail grid's rows and the
        /// second with the total table's rows, each under the same fixed opening tag. Text before,
        /// between and after the tables is kept, and the file is written back in its detected
        /// encoding.
        /// </summary>
        private void XmlInsertToHtmlHaveTwoTable(string xmlTotalPath, string xmlPath, string htmlPath)
        {
            var gridHtmlStr2 = GetGridHtmlString(xmlPath);
            StreamReader reader = new StreamReader(xmlTotalPath, Encoding.UTF8);
            string text = reader.ReadToEnd();
            reader.Close();
            int start2 = text.IndexOf("<tr");
            text = text.Substring(start2, text.Length - start2);
            Encoding ecoding = GetFileEncodeType(htmlPath);
            StreamReader sr1 = new StreamReader(htmlPath, ecoding);
            var htmlStr = sr1.ReadToEnd();
            sr1.Close();


            // Both searches ignore case. The first table runs from the first "<table" to the first
            // "</table>", and the second is found the same way in the text that follows.
            int index1 = htmlStr.IndexOf("<table", StringComparison.InvariantCultureIgnoreCase);
            int index2 = htmlStr.IndexOf("</table>", StringComparison.InvariantCultureIgnoreCase);
            string tempText2_1 = htmlStr.Substring(0, index1);
            string tempText2_2 = htmlStr.Substring(index2 + "</table>".Length, htmlStr.Length - (index2 + "</table>".Length));
            int index3 = tempText2_2.IndexOf("<table", StringComparison.InvariantCultureIgnoreCase);
            int index4 = tempText2_2.IndexOf("</table>", StringComparison.InvariantCultureIgnoreCase);
            string tempText2_3 = tempText2_2.Substring(0, index3);
            string tempText2_4 = tempText2_2.Substring(index4 + "</table>".Length, tempText2_2.Length - (index4 + "</table>".Length));
            string tableHead = @"<table class=MsoTableGrid border=1 cellspacing=0 cellpadding=0 width=""100%""  style='width:100.0%;border-collapse:collapse;border:none;mso-border-alt:solid windowtext .5pt;  mso-yfti-tbllook:1184;mso-padding-alt:0cm 5.4pt 0cm 5.4pt'>";
            int start = gridHtmlStr2.IndexOf("<tr");
            var temp1 = tableHead + gridHtmlStr2.Substring(start, gridHtmlStr2.Length - start);
            int start3 = text.IndexOf("<tr");
            var temp2 = tableHead + text.Substring(start3, text.Length - start3);
            // The pieces are joined in document order: leading text, detail table, text between,
            // total table, trailing text.
            var alltext = tempText2_1 + temp1 + tempText2_3 + temp2 + tempText2_4;
            StreamWriter sw = new StreamWriter(htmlPath, false, ecoding);
            sw.Write(alltext);
            sw.Close();
        }

        /// <summary>
        /// Drops everything from the first "&lt;table" to the last "&lt;/table&gt;" and puts the
        /// detail grid's HTML, then the total table, in that space, keeping the text around it.
        /// </summary>
        private void XmlInsertToHtmlHaveOneTable(string xmlTotalPath, string xmlPath, string htmlPath)
        {
            Encoding ecoding = GetType(htmlPath);
            StreamReader sr1 = new StreamReader(htmlPath, ecoding);
            var htmlStr = sr1.ReadToEnd();
            sr1.Close();
            int bodystart = htmlStr.IndexOf("<table", StringComparison.InvariantCultureIgnoreCase);
            int bodyend = htmlStr.LastIndexOf("</table>", StringComparison.InvariantCultureIgnoreCase);
            string tempText2_1 = htmlStr.Substring(0, bodystart);
            string tempText2_2 = htmlStr.Substring(bodyend + "</table>".Length, htmlStr.Length - (bodyend + "</table>".Length));

            var gridHtmlStr2 = GetGridHtmlString(xmlPath);
            var firsttableHtmlStr = InsertTableToHtml(xmlTotalPath, ecoding);
            var total = tempText2_1 + gridHtmlStr2 + firsttableHtmlStr + tempText2_2;
            StreamWriter sw = new StreamWriter(htmlPath, false, ecoding);
            sw.Write(total);
            sw.Close();
        }

        /// <summary>
        /// Writes the total grid to totalPriceXml as a SourceGridTable: each row's Tag is cloned,
        /// and each cell's Tag column gets the cell's current text as ContentValue.
        /// </summary>
        void ExportTotalXml()
        {
            // The old file is removed before the table is built, so if building or writing fails
            // there is no total XML on disk.
            if (File.Exists(totalPriceXml))
            {
                File.Delete(totalPriceXml);
            }
            try
            {
                if (this.gridTotal == null)
                {
                    // 总报价数据不存在
                    return;
                }
                SourceGridTable sourceGridInfo = new SourceGridTable();//表格信息

                sourceGridInfo.RowCount = this.gridTotal.RowsCount;
                sourceGridInfo.ColumnCount = this.gridTotal.ColumnsCount;//总列数
                sourceGridInfo.Width = this.gridTotal.Width;
                sourceGridInfo.SourceGridRows = new List<SourceGridRow>();
                List<Point> mergedList = new List<Point>();
                for (int rowIndex = 0; rowIndex < gridTotal.RowsCount; rowIndex++)//数据行数
                {
                    //创建行信息基础行属性
                    SourceGridRow rowInfo = ((gridTotal.Rows[rowIndex]).Tag as SourceGridRow).DeepCloneBySerialize();
                    rowInfo.SourceGridColumns = new List<SourceGridCloumn>();//初始化标题栏集合
                    for (int colIndex = 0; colIndex < gridTotal.ColumnsCount; colIndex++)//数据列数
                    {
                        try
                        {
                            if (mergedList.Contains(new Point(rowIndex, colIndex)))
                            {
                                continue;
                            }
                            var currentDataGridViewCell = ((SourceGrid.Cells.Cell)gridTotal[rowIndex, colIndex]);
                            // The column object is the cell's own Tag, so setting ContentValue
                            // also updates the model the grid holds.
                            SourceGridCloumn column = (SourceGridCloumn)currentDataGridViewCell.Tag;
                            column.ContentValue = currentDataGridViewCell.Value != null ? currentDataGridViewCell.Value.ToString() : string.Empty;
                            rowInfo.SourceGridColumns.Add(column);
                        }
                        catch (Exception ex)
                        {
                            // A cell that fails is logged and left out, so its row is saved with
                            // fewer columns.
                            LogHelper.WriteLog(ex.Message, ex);
                        }
                    }

                    sourceGridInfo.SourceGridRows.Add(rowInfo);//分装行数据

                }
                // 序列化对象
                XmlSerializerHelper.SerializerToFile<SourceGridTable>(sourceGridInfo, totalPriceXml);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("保存多项报价总报价项失败！", e);
                // Errors are logged and thrown again, so SaveData and the export's save step see
                // the failure.
                throw e;
            }
        }

        /// <summary>
        /// The detail table as last loaded, cleaned or saved. SaveGridXml copies hidden columns and
        /// ForbidAddNewRow from it, FileAnalyze reads its header rows, and new rows take their
        /// settings from it.
        /// </summary>
        SourceGridTable mulTableInfo = new SourceGridTable();
        /// <summary>
        /// 构造xml
        /// </summary>
        void SaveGridXml()
        {
            // The old file is deleted only once the new table is built. If building or
            // serialising throws, the exception goes back to the caller.
            try
            {
                // Builds a new SourceGridTable from gridMulPrice, keeping each row's Tag data but
                // rebuilding every column from the cell. Hidden columns are added from
                // mulTableInfo, the old file is replaced, and the result becomes mulTableInfo.
                if (this.gridMulPrice == null)
                {
                    throw new Exception("数据源不存在");
                }
                SourceGridTable sourceGridInfo = new SourceGridTable();//表格信息
                sourceGridInfo.SourceGridRows = new List<SourceGridRow>();
                sourceGridInfo.RowCount = this.gridMulPrice.RowsCount;
                sourceGridInfo.ColumnCount = this.gridMulPrice.ColumnsCount;
                sourceGridInfo.Width = this.gridMulPrice.Width;
                // The flag is stored as lower-case text ("true" or "false").
                sourceGridInfo.ForbidAddNewRow = mulTableInfo.IsForbidAddNewRow.ToString().ToLower();

                List<Point> mergedList = new List<Point>();//合并已经记录了的单元格
                for (int rowIndex = 0; rowIndex < gridMulPrice.RowsCount; rowIndex++)//数据行数
                {
                    //创建行信息基础行属性
                    SourceGridRow rowInfo = ((gridMulPrice.Rows[rowIndex]).Tag as SourceGridRow).DeepCloneBySerialize();
                    rowInfo.SourceGridColumns = new List<SourceGridCloumn>();//初始化标题栏集合
                    // Every saved row gets height "30", whatever its height on screen.
                    rowInfo.Height = "30";
                    if (rowIndex == 0)
                    {
                        // The "??" keeps the header row's own IsCanFillRow when isCanRowEdit is
                        // null.
                        rowInfo.IsCanFillRow = this.isCanRowEdit ?? rowInfo.IsCanFillRow;
                    }
                    for (int colIndex = 0; colIndex < gridMulPrice.ColumnsCount; colIndex++)//数据列数
                    {
                        // Cells covered by a merge started in an earlier row or column are
                        // skipped, so each row lists only the cells that start a merge or stand
                        // alone.
                        if (mergedList.Contains(new Point(rowIndex, colIndex)))
                        {
                            continue;
                        }
                        var currentDataGridViewCell = (SourceGrid.Cells.Cell)gridMulPrice[rowIndex, colIndex];
                        SourceGridCloumn column = new SourceGridCloumn();
                        column.ContentValue = currentDataGridViewCell.Value != null ? currentDataGridViewCell.Value.ToString() : string.Empty;
                        #region 列样式
                        column.Rowspan = currentDataGridViewCell.RowSpan.ToString();
                        column.Colspan = currentDataGridViewCell.ColumnSpan.ToString();
                        // RealCol keeps the grid column index, because skipped merged cells mean
                        // list position and column index can differ.
                        column.RealCol = this.gridMulPrice[rowIndex,colIndex].Column.Index.ToString();
                        // Only the four known cell types are kept; any other cell is saved as
                        // "defaultCell".
                        if (currentDataGridViewCell.CellType != null && (currentDataGridViewCell.CellType == "totalPriceCell"
                            || currentDataGridViewCell.CellType.ToLower() == "datetime" ||
                               currentDataGridViewCell.CellType.ToLower() == "combobox" || currentDataGridViewCell.CellType == "bidderName"))
                        {
                            column.CellType = currentDataGridViewCell.CellType;
                        }
                        else
                        {
                            column.CellType = "defaultCell";
                        }
                        if (mulTitleRowList.Contains(rowIndex))
                        {
                            // Header widths are saved as whole percentages of the grid width.
                            // Example: a 219-pixel column in an 878-pixel grid is 24.94 percent
                            // and is saved as "25%".
                            int widthPercent = Convert.ToInt32((((SourceGrid.Cells.Cell)(this.gridMulPrice[rowIndex, colIndex])).Column.Width / Convert.ToSingle(this.gridMulPrice.Width)) * 100);
                            column.Width = widthPercent.ToString() + @"%";
                            column.IsEdit = true.ToString();
                            // Header attributes come from the GridHeaderAttribute in row 0's Tag;
                            // without one the column is saved as a visible, fillable, optional
                            // string column.
                            var cell2 = (SourceGrid.Cells.Cell)this.gridMulPrice[0, colIndex];
                            if (cell2.Tag != null)
                            {
                                var gridCell = (GridHeaderAttribute)cell2.Tag;
                                column.IsNeedFill = gridCell.IsNeedFill;
                                column.Type = gridCell.Type;
                                column.IsMust = gridCell.IsMust;
                                column.ColType = gridCell.ColType;
                                column.IsVisible = gridCell.IsVisible;
                                column.IsCumulative = gridCell.IsCumulative;
                                column.ColHeaderAlignment = gridCell.ColHeaderAlignment;
                                column.ContentAlignment = gridCell.ContentAlignment;
                                column.CanEval = gridCell.CanEval;
                                column.BaseFormula = gridCell.BaseFormula;
                                column.FormulaExpress = gridCell.FormulaExpress;
                                column.SelectJson = gridCell.SelectJson;
                            }
                            else
                            {
                                column.IsNeedFill = true.ToString();
                                column.Type = "string";
                                column.IsMust = false.ToString();
                                column.ColType = "string";
                                column.IsVisible = true.ToString();
                                column.IsCumulative = false.ToString();
                            }
                        }
                        else
                        {
                            // Data cells keep only their column's ColType from the header, plus
                            // the values below.
                            var cell2 = (SourceGrid.Cells.Cell)this.gridMulPrice[0, colIndex];
                            if (cell2.Tag != null)
                            {
                                var gridCell = (GridHeaderAttribute)cell2.Tag;
                                column.ColType = gridCell.ColType;
                            }
                            else
                            {
                                column.ColType = "string";
                            }
                            // For a combobox column the ItemValue whose label matches the cell
                            // text is saved as SelectedValue, so the value survives next to the
                            // shown label.
                            if (cell2.CellType.ToLower() == "combobox")
                            {
                                var combox = (SourceGrid.Cells.Editors.ComboBox)this.gridMulPrice[rowIndex, colIndex].Editor;
                                var ValueList = combox.Control.Tag != null ? combox.Control.Tag as List<ComboboxValueModel> : null;
                                if (ValueList != null)
                                {
                                    var comboxValueModel = ValueList.Find(o => o.ItemLabel == (this.gridMulPrice[rowIndex, colIndex].Value != null ? this.gridMulPrice[rowIndex, colIndex].Value.ToString().Trim() : ""));
                                    if (comboxValueModel != null)
                                    {
                                        column.SelectedValue = comboxValueModel.ItemValue ?? "";
                                    }
                                }
                            }
                            // Date cells that parse are saved as yyyy-MM-dd; others keep their
                            // text.
                            if (dateTimeColList.Contains(colIndex))
                            {
                                if (!string.IsNullOrEmpty(column.ContentValue))
                                {
                                    DateTime dt = DateTime.Now;
                                    if (DateTime.TryParse(column.ContentValue, out dt))
                                    {
                                        column.ContentValue = dt.ToString("yyyy-MM-dd");
                                    }
                                }
                            }
                        }
                        #endregion
                        rowInfo.SourceGridColumns.Add(column);
                        #region 合并单元格
                        // Each position covered by this cell is recorded. Example: a cell at (2,
                        // 0) with RowSpan 2 records (2, 0) and (3, 0), so row 3 skips column 0.
                        for (var i = 0; i < currentDataGridViewCell.RowSpan; i++)
                        {
                            for (var j = 0; j < currentDataGridViewCell.ColumnSpan; j++)
                            {
                                mergedList.Add(new Point(rowIndex + i, colIndex + j));
                            }
                        }
                        #endregion
                    }

                    sourceGridInfo.SourceGridRows.Add(rowInfo);//分装行数据

                }
                // Hidden columns are taken from mulTableInfo, row by matching row index, given row
                // 0's ColType, and added after the visible columns. mulTableInfo must therefore
                // have a row for every row being saved.
                if (notVisibleColList.IsHasData())
                {
                    notVisibleColList.ForEach(c =>
                    {
                        sourceGridInfo.SourceGridRows.ForEach(d =>
                        {
                            var col = mulTableInfo.SourceGridRows[sourceGridInfo.SourceGridRows.IndexOf(d)].SourceGridColumns[c];
                            col.ColType = mulTableInfo.SourceGridRows[0].SourceGridColumns[c].ColType;
                            d.SourceGridColumns.Add(col);
                        });
                    });
                }
                // 序列化对象
                if (File.Exists(mulPriceXmlPath))
                {
                    File.Delete(mulPriceXmlPath);
                }
                // The new table replaces mulTableInfo only after the file is written, so a failed
                // save keeps the old table for the next attempt.
                XmlSerializerHelper.SerializerToFile<SourceGridTable>(sourceGridInfo, mulPriceXmlPath);
                mulTableInfo = sourceGridInfo;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message, e);
                throw e;
            }
        }

        /// <summary>
        /// Turns the total grid into BidPrice.xml. The bid price row becomes the main PriceItem,
        /// the no-tax total row and all other rows are added to PriceItems, and the two total rows
        /// get their codes and the "01" flags.
        /// </summary>
        private void TotalGridXmlToPriceXml()
        {
            try
            {
                BidPriceInfoList priceInfoList = new BidPriceInfoList();
                BidPriceInfo priceInfo = new BidPriceInfo();
                priceInfoList.BidPriceItems.Add(priceInfo);//分装单价信息数据
                priceInfo.PriceItem = null;//分装单价信息数据
                priceInfo.PriceDetailFileName = Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName;
                for (int i = 0; i < gridTotal.RowsCount; i++)
                {
                    SourceGrid.Cells.Cell priceCellName = ((SourceGrid.Cells.Cell)gridTotal[i, 0]);
                    PriceItem priceItem = new PriceItem();
                    // Ordinary rows are marked "00"; the tax and no-tax total rows are changed to
                    // "01" just below.
                    priceItem.IsPriceItem = "00";
                    if (i == noTaxTotalRowIndex)
                    {
                        priceItem.Code = BidPriceHelper.noTaxTotalPriceCode;
                        priceItem.IsPriceItem = "01";
                        priceItem.PriceType = "01";
                    }
                    else if (i == totalRowIndex)
                    {
                        priceItem.Code = BidPriceHelper.taxTotalPriceCode;
                        priceItem.IsPriceItem = "01";
                        priceItem.PriceType = "01";
                    }
                    // The bid price row and the no-tax total row get the numeric value parsed out
                    // of the display text, then the currency and unit fixed up by
                    // GetUnitAndResetPrice.
                    if (i == bidPriceRowIndex || i == noTaxTotalRowIndex)
                    {
                        #region MyRegion
                        if (priceCellName.Value != null)
                        {
                            priceItem.Name = priceCellName.Value.ToString();
                        }
                        SourceGrid.Cells.Cell priceCellValue = ((SourceGrid.Cells.Cell)gridTotal[i, 1]);
                        if (priceCellValue.Value != null)
                        {
                            GetPriceValue(priceCellValue, priceItem);
                        }
                        GetUnitAndResetPrice(priceItem);
                        if (i == bidPriceRowIndex)
                        {
                            priceInfo.PriceItem = priceItem;
                        }
                        else
                        {
                            priceInfo.PriceItems.Add(priceItem);
                        }
                        #endregion
                    }
                    else
                    {
                        //总报价项亦保存在分部中
                        SourceGrid.Cells.Cell priceItemNameCell = ((SourceGrid.Cells.Cell)gridTotal[i, 0]);
                        // Other rows take their name from column 0 and, when the row's Tag has a
                        // RowType, use it as their code. They also keep the full text as
                        // ContentValue, and their unit and currency are not changed.
                        if (priceItemNameCell.Value != null)
                        {
                            priceItem.Name = priceItemNameCell.Value.ToString();
                            var gridRow = gridTotal.Rows[i].Tag as SourceGridRow;
                            if (gridRow != null && !string.IsNullOrEmpty(gridRow.RowType))
                            {
                                priceItem.Code = gridRow.RowType;
                            }
                        }
                        SourceGrid.Cells.Cell priceItemValueCell = ((SourceGrid.Cells.Cell)gridTotal[i, 1]);
                        if (priceItemValueCell.Value != null)
                        {
                            GetPriceValue(priceItemValueCell, priceItem);
                            priceItem.ContentValue = priceItemValueCell.Value.ToString();
                        }
                        priceInfo.PriceItems.Add(priceItem);

                    }
                }
                //序列化对象
                string bidPriceXmlPath = Consts.BidEditPath + "\\BidPrice.xml";
                // The file is always written under the bid edit folder as BidPrice.xml, replacing
                // what was there.
                XmlSerializerHelper.SerializerToFile<BidPriceInfoList>(priceInfoList, "bidPriceList", bidPriceXmlPath);
                // When the setting is on, a copy without the main PriceItem is written to
                // BidPriceTec.xml.
                if (SettingConfig.SystemConfigManager().GetIsCreateBidPriceTECXml())
                {
                    BidPriceInfoList priceInfoListTec = new BidPriceInfoList();
                    BidPriceInfo priceInfoTec = (BidPriceInfo)priceInfo.Clone();
                    priceInfoTec.PriceItem = null;
                    priceInfoListTec.BidPriceItems.Add(priceInfoTec);
                    string bidPriceXmlPathTec = Path.Combine(Consts.BidEditPath, "BidPriceTec.xml");
                    XmlSerializerHelper.SerializerToFile<BidPriceInfoList>(priceInfoListTec, "bidPriceList", bidPriceXmlPathTec);
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message, e);
                throw e;
            }
        }

        /// <summary>
        /// 分析XML文件
        /// </summary>
        private void FileAnalyze()
        {
            // Analyses the header rows of mulTableInfo into the column lists and the price column
            // indices, and finally the price format. With no rows it only logs, and the lists keep
            // whatever they held before.
            if (mulTableInfo == null || mulTableInfo.SourceGridRows == null || mulTableInfo.SourceGridRows.Count == 0)
            {
                LogHelper.WriteLog("分项报价表xml数据为空");
            }
            else
            {
                #region MyRegion
                autoAddColList = new List<int>();
                imageColList = new List<int>();
                editColList = new List<int>();
                notEditColList = new List<int>();
                mulTitleRowList = new List<int>();
                notVisibleColList = new List<int>();
                visibleColList = new List<int>();
                mulIsMustColList = new List<int>();
                totalIsMustRowList = new List<int>();
                calcColumnIndexList = new List<int>();
                calcFormulaDict = new Dictionary<int, string>();
                comboxDict = new Dictionary<int, List<ComboboxValueModel>>();
                dateTimeColList = new List<int>();
                newEditColList = new List<int>();
                formulaIndexColList = new List<int>();
                // Add and delete row are hidden when the table forbids new rows.
                lblAddRow.Visible = !mulTableInfo.IsForbidAddNewRow;
                lblDelRow.Visible = !mulTableInfo.IsForbidAddNewRow;
                colNameList = new List<string>();
                for (int rowIndex = 0; rowIndex < mulTableInfo.SourceGridRows.Count; rowIndex++)
                {
                    bool rowIsTitle = false;
                    var rowlist = mulTableInfo.SourceGridRows[rowIndex];
                    if (rowlist == null) continue;
                    if (rowlist.IsTitle != null)
                    {
                        rowIsTitle = Convert.ToBoolean(rowlist.IsTitle);
                    }
                    // Alignment lists are filled only while rightColumnIndexList is still empty,
                    // from the first row that has right-aligned columns; centre columns of rows
                    // before that are collected too.
                    if (this.rightColumnIndexList.Count == 0)
                    {
                        if (rowlist.SourceGridColumns != null && rowlist.SourceGridColumns.Count > 0)
                        {
                            foreach (var column in rowlist.SourceGridColumns.FindAll(column => column.ContentAlignment != null))
                            {
                                if (column.ContentAlignment.ToLower().Equals("alignmentright"))
                                {
                                    rightColumnIndexList.Add(rowlist.SourceGridColumns.IndexOf(column));
                                }
                                else if (column.ContentAlignment.ToLower().Equals("alignmentcenter"))
                                {
                                    centerColumnIndexList.Add(rowlist.SourceGridColumns.IndexOf(column));
                                }
                            }
                        }
                    }

                    // Only title rows describe columns. The same index can appear in several title
                    // rows, and the duplicate checks keep most lists free of repeats.
                    if (rowIsTitle)
                    {
                        #region MyRegion
                        if (!mulTitleRowList.Contains(rowIndex))
                        {
                            mulTitleRowList.Add(rowIndex);
                        }
                        for (int columnIndex = 0; columnIndex < rowlist.SourceGridColumns.Count; columnIndex++)
                        {
                            bool isNumber = false;
                            var col = rowlist.SourceGridColumns[columnIndex];
                            #region 判断是含税总价项还是不含税总价项
                            var colType = col.ColType ?? "string";
                            // The ColType of a header column marks the tax-inclusive and
                            // tax-exclusive price columns that are summed into the totals. All
                            // three cases make the column a number column.
                            switch (colType)
                            {
                                case "taxinTotalPrice":
                                    this.priceColIndex = columnIndex;
                                    isNumber = true;
                                    break;
                                case "taxexTotalPrice":
                                    this.noTaxPriceColIndex = columnIndex;
                                    isNumber = true;
                                    break;
                                case "number":
                                    numberColIndex = columnIndex;
                                    isNumber = true;
                                    break;
                            }
                            // Only the first title row that gives a combobox column a SelectJson
                            // list is used; a null result from deserialising adds no entry.
                            if (col.CellType == "combobox" && !string.IsNullOrEmpty(col.SelectJson) && !comboxDict.ContainsKey(columnIndex))
                            {
                                List<ComboboxValueModel> selModels = JsonResolveTool.Deserialize<List<ComboboxValueModel>>(col.SelectJson);
                                if (selModels != null)
                                {
                                    comboxDict.Add(columnIndex, selModels);
                                }
                            }
                            if (col.CellType == "datetime" && !dateTimeColList.Contains(columnIndex))
                            {
                                dateTimeColList.Add(columnIndex);
                            }
                            // A header with BaseFormula "1" makes its column a formula result,
                            // stores the expression and counts the column as editable for the
                            // import.
                            if (col.BaseFormula == "1" && !formulaIndexColList.Contains(columnIndex))
                            {
                                calcFormulaDict.Add(columnIndex, col.FormulaExpress);
                                formulaIndexColList.Add(columnIndex);
                                newEditColList.Add(columnIndex);
                            }
                            if (col.CanEval == "1" && !calcColumnIndexList.Contains(columnIndex))
                            {
                                calcColumnIndexList.Add(columnIndex);
                            }
                            #endregion

                            #region 列属性
                            // Convert.ToBoolean treats a null IsNeedFill as false, and text other
                            // than "true" or "false" throws. A column already listed as editable
                            // goes into notEditColList.
                            if (Convert.ToBoolean(col.IsNeedFill) && !editColList.Contains(columnIndex))
                            {
                                editColList.Add(columnIndex);
                                newEditColList.Add(columnIndex);
                            }
                            else
                            {
                                notEditColList.Add(columnIndex);
                            }
                            if (col.IsMustFillCell)
                            {
                                mulIsMustColList.Add(columnIndex);
                            }
                            // A missing IsVisible counts as visible; only an explicit false hides
                            // the column.
                            if (string.IsNullOrEmpty(col.IsVisible))
                            {
                                if (!visibleColList.Contains(columnIndex)) visibleColList.Add(columnIndex);
                            }
                            else
                            {
                                if (Convert.ToBoolean(col.IsVisible.ToLower()))
                                {
                                    if (!visibleColList.Contains(columnIndex)) visibleColList.Add(columnIndex);
                                }
                                else
                                {
                                    notVisibleColList.Add(columnIndex);
                                }
                            }
                            if ((col.Type != null && col.Type.ToLower().Equals("number")) || isNumber)
                            {
                                numberColList.Add(columnIndex);
                            }
                            #endregion
                        }
                        #endregion
                    }
                }
                // The format is worked out after the columns, from mulPriceFileItem, so LoadData
                // must have read the item file first.
                GetPriceFormat(out priceStrFormat, out isWanYuan);

                #endregion
            }
        }

        /// <summary>
        /// Stores the number part of a two-line display value. Example: "小写：12.5元\r\n大写：..." gives
        /// Value "12.5元", text from index 3 up to "大写：", trimmed; the full text goes to
        /// ContentValue.
        /// </summary>
        private void GetPriceValue(SourceGrid.Cells.Cell c2, PriceModels.PriceItem pItem)
        {
            string value = c2.Value.ToString().Trim();
            string contentValue = c2.Value.ToString().Trim();
            if (value.StartsWith("小写：") && value.Contains("大写："))
            {
                int index = value.IndexOf("大写：");
                value = value.Substring(3, index - 3).Trim();
                pItem.Value = (CData)value;
            }
            else
            {
                pItem.Value = (CData)value;
            }
            pItem.ContentValue = (CData)contentValue;
        }
        /// <summary>
        /// Fills in currency and unit and turns Value into a plain number, scaled to yuan for
        /// ten-thousand units. It uses a local copy of unitStr, so the field keeps the full unit
        /// text.
        /// </summary>
        private void GetUnitAndResetPrice(PriceModels.PriceItem pItem)
        {
            string unitStr = this.unitStr;
            #region 解析币种和格式化金额
            // The item's own currency name and code win when both are present.
            if (mulPriceFileItem.CurrencyCode != null && !String.IsNullOrEmpty(mulPriceFileItem.CurrencyCode.ToString()) && mulPriceFileItem.CurrencyName != null && !String.IsNullOrEmpty(mulPriceFileItem.CurrencyName.ToString()))
            {
                pItem.CurrencyName = mulPriceFileItem.CurrencyName;
                pItem.CurrencyCode = mulPriceFileItem.CurrencyCode;
            }
            else if (unitStr.Contains("(") || unitStr.Contains("（"))
            {
                // Otherwise a currency name in brackets is read from the unit. Example: "元（人民币）"
                // becomes "元(人民币)", giving CurrencyName "人民币", a code looked up by GetMoneyProp
                // (empty when no match) and unit "元".
                unitStr = unitStr.Replace("（", "(").Replace("）", ")");
                pItem.CurrencyName = unitStr.Substring(unitStr.IndexOf("(") + 1, unitStr.IndexOf(")") - unitStr.IndexOf("(") - 1);
                var moneyPropList = GetMoneyProp(pItem);
                pItem.CurrencyCode = moneyPropList != null ? moneyPropList.CurrencyCode : string.Empty;
                // This call's copy of unitStr is shortened to the text before the bracket.
                unitStr = unitStr.Substring(0, unitStr.IndexOf("("));
            }
            else if (unitStr.Contains("%"))
            {
                // A unit with "%" has no currency, so the unit and code are cleared.
                pItem.CurrencyUnit = string.Empty;
                pItem.CurrencyCode = string.Empty;
            }
            else
            {
                // Any other unit is treated as Chinese yuan.
                pItem.CurrencyName = "人民币";
                pItem.CurrencyCode = "CNY";
            }
            string priceStr = "";
            if (!string.IsNullOrEmpty(pItem.Value))
            {
                // Every character that is not a digit or a dot is removed. Example: "12,345.6元"
                // becomes "12345.6".
                priceStr = Regex.Replace(pItem.Value.ToString(), @"[^\d.\d]", "");
            }

            if (!string.IsNullOrEmpty(pItem.Value))
            {
                // In ten-thousand units the value is converted to yuan. Example: "12.5" becomes
                // "125000". Text that does not parse becomes "0".
                if (isWanYuan)
                {
                    double p;
                    Double.TryParse(priceStr, out p);
                    pItem.Value = (p * 10000).ToString();
                }
                else
                {
                    pItem.Value = priceStr;
                }
            }
            // The unit is written after the value is converted, so in the bracket case it no
            // longer has the currency part.
            pItem.Unit = unitStr;
            #endregion
        }
        /// <summary>
        /// 获取表格生成代码
        /// </summary>
        /// <param name="xmlPath"></param>
        /// <returns></returns>
        private string GetGridHtmlString(string xmlPath)
        {
            // Reads the detail table XML as the HTML table model, removes the cells of hidden
            // columns from each row and serialises the model back to a UTF-8 string. On failure it
            // shows a message and returns "".
            try
            {
                Table newTable = new Table();
                newTable = XmlSerializerHelper.DeserializerFromFile<Table>(xmlPath, "table");

                if (newTable != null)
                {
                    if (notVisibleColList != null)
                    {
                        foreach (var t in newTable.Tr)
                        {
                            // Cells are removed from the end so the indices still to be checked do
                            // not shift.
                            for (var i = t.Td.Count - 1; i >= 0; i--)
                            {
                                if (notVisibleColList.Contains(i))
                                {
                                    t.Td.RemoveAt(i);
                                }
                            }
                        }
                    }
                }
                XmlSerializer xmlSerializer = new XmlSerializer(newTable.GetType());
                MemoryStream stream = new MemoryStream();
                xmlSerializer.Serialize(stream, newTable);
                var htmlStr = Encoding.UTF8.GetString(stream.ToArray());
                stream.Close();
                return htmlStr;
            }
            catch (Exception e)
            {
                FrmMessage.ShowModal("系统处理报价表数据时出错，请重新打开再试");
                LogHelper.WriteLog("生成pdf去除隐藏列时出错", e);
            }
            return "";
        }
        /// <summary>
        /// 转换为大写数字
        /// </summary>
        /// <param name="lowerPrice"></param>
        /// <returns></returns>
        private string ConvertUpperPrice(string lowerPrice)
        {
            // Parses the amount as a decimal and returns its upper-case RMB form. Text that does
            // not parse is logged and gives "".
            try
            {
                decimal ht = Decimal.Parse(lowerPrice);
                return new RMBConvert().RMBMoney(ht);
            }
            catch (System.Exception e)
            {
                LogHelper.WriteLog(e.Message, e);
                return string.Empty;
            }
        }

        /// <summary>
        /// Writes tab-separated clipboard text into grid g from the first selected cell. Pasted
        /// columns are spread over the visible columns, rows are added when needed and allowed, and
        /// each value is checked for type and length. Rows the user did not add accept only
        /// editable columns unless the config allows all.
        /// </summary>
        private void ConverFromExcelToGrid(string excelStr, OperateDataType operateType, Grid g)
        {
            // While isImportExcel is true, OnValueChanged does not recalculate totals for each
            // written cell. The totals are recalculated once at the end.
            // 执行粘贴操作 先处理掉换行符
            string[] lines = new string[] { "\r\n" };
            // Lines are split on "\r\n" only and empty lines are dropped.
            string[] excelLineArr = excelStr.Split(lines, StringSplitOptions.RemoveEmptyEntries);
            if (excelLineArr.Length == 0) return;

            List<string> removeExcelLineList = new List<string>();

            // Collected from the end and then reversed, so the lines keep their pasted order.
            for (int i = excelLineArr.Length - 1; i >= 0; i--)
            {
                if (!string.IsNullOrEmpty(excelLineArr[i]))
                {
                    removeExcelLineList.Add(excelLineArr[i]);
                }
            }
            removeExcelLineList.Reverse();
            excelLineArr = removeExcelLineList.ToArray();
            if (excelLineArr.Length == 0) return;

            var curRegion = this.gridMulPrice.Selection.GetSelectionRegion();
            // Pasting starts at the first selected cell. A selection on the header row starts at
            // row 1 instead. Without a selection nothing is pasted.
            if (curRegion.m_RangeCollection.Count == 0) return;
            int rowIndex = curRegion.m_RangeCollection[0].Start.Row == 0 ? 1 : curRegion.m_RangeCollection[0].Start.Row;
            int colIndex = curRegion.m_RangeCollection[0].Start.Column;

            //进行可添加剩余行的判断,当编辑时设置“只有通过添加按钮添加的行支持编辑与删除”
            if (gridMulPrice.RowsCount - rowIndex < removeExcelLineList.Count)
            {
                // Rows missing below the start cell are added at the end, or the extra lines are
                // dropped when new rows are forbidden. Example: rows 0 to 2, a start at row 2 and
                // two lines leave one row, so one row is added or the second line is dropped.
                int lengh = removeExcelLineList.Count - (gridMulPrice.RowsCount - rowIndex);
                //判断是否拥有添加行的权限
                if (mulTableInfo.IsForbidAddNewRow)
                {
                    for (var i = 0; i < lengh; i++)
                    {
                        removeExcelLineList.RemoveAt(removeExcelLineList.Count - 1);
                    }
                    lengh = 0;
                }
                for (int i = 0; i < lengh; i++)
                {
                    InserRowMethod(gridMulPrice.Rows.Count, true);
                }
                ResetGridSize();
            }
            // Column types and cell types come from row 0 of the detail XML on disk, so they
            // reflect the last save rather than the grid on screen.
            SourceGridTable tableInfo = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(mulPriceXmlPath, "table");
            if (tableInfo == null || tableInfo.SourceGridRows == null || tableInfo.SourceGridRows.Count == 0)
            {
                LogHelper.WriteLog("导入/粘贴数据时，分项报价表xml数据为空");
            }
            else
            {
                int formulaCMaxLenth = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                isImportExcel = true;

                for (int i = 0; i < removeExcelLineList.Count; i++)
                {
                    string excelLineStr = removeExcelLineList[i];
                    string[] cells = excelLineStr.Split('\t');
                    // The columns filled per line are the cells in the line, capped at the columns
                    // from the start column on, less the hidden column count. Example: 6 columns,
                    // start column 1, one hidden column and 5 cells give min(4, 5) = 4.
                    int iterateNum = g.ColumnsCount - colIndex - notVisibleColList.Count < cells.Length ? g.ColumnsCount - colIndex - notVisibleColList.Count : cells.Length;
                    for (int j = 0; j < iterateNum; j++)
                    {

                        bool sourceRowIsNotBuildRow = false;

                        cells[j] = cells[j].Trim(new char[] { '"' });

                        // The j-th pasted value goes to the j-th visible column from colIndex on.
                        // rIndex is that column's index in the table.
                        int rIndex = visibleColList[visibleColList.IndexOf(colIndex) + j];
                        var sourceRow = tableInfo.SourceGridRows[0];
                        var sourceCell = sourceRow.SourceGridColumns[rIndex];
                        var colType = sourceCell.Type ?? "string";

                        // Only RIGHTPASTE checks combobox labels against the allowed list and
                        // dates for validity; a failed check shows a message and skips just that
                        // cell.
                        if (operateType == OperateDataType.RIGHTPASTE)
                        {
                            var cellType = sourceCell.CellType;
                            if (cellType.ToLower() == "combobox" && comboxDict.ContainsKey(rIndex))
                            {
                                List<ComboboxValueModel> combsModels = new List<ComboboxValueModel>();
                                comboxDict.TryGetValue(rIndex, out combsModels);
                                if (combsModels.Count > 0 && combsModels.Count(o => o.ItemLabel == cells[j].ToString().Trim()) <= 0)
                                {
                                    string str = "";
                                    combsModels.ForEach(o =>
                                    {
                                        str += o.ItemLabel + ",";
                                    });
                                    FrmMessage.ShowModal(string.Format("第{0}行第{1} 列中的数据不符合要求（请确保Excel中此数据为文本格式），填写范围[{2}]。", rowIndex + i, rIndex + 1, str));
                                    continue;
                                }
                            }
                            else if (cellType == "datetime" && dateTimeColList.Contains(rIndex))
                            {
                                DateTime value;
                                if (!string.IsNullOrEmpty(cells[j].ToString().Trim()) && !DateTime.TryParse(cells[j].ToString().Trim(), out value))
                                {
                                    FrmMessage.ShowModal(string.Format("第{0}行第{1} 列中的数据不不是有效日期格式，请填写有效的日期，如：2022-11-03。", rowIndex + i, rIndex + 1));
                                    continue;
                                }
                            }
                        }
                        // Number columns and the two price columns accept only text that parses as
                        // a double; an empty cell is still written.
                        if (colType == "number" || priceColIndex == rIndex || noTaxPriceColIndex == rIndex)
                        {
                            var newValue = cells[j];
                            if (!string.IsNullOrEmpty(newValue))
                            {

                                bool isNumber;
                                double result;
                                isNumber = Double.TryParse(newValue, out result);
                                if (!isNumber)
                                {
                                    FrmMessage.ShowModal(string.Format("第{0}行第{1} 列必须是数字！", rowIndex + i, rIndex + 1));
                                    continue;
                                }
                            }
                        }
                        // Values longer than the configured maximum are reported and not written;
                        // the other cells of the line still go in.
                        if (cells[j].Length > formulaCMaxLenth)
                        {
                            FrmMessage.ShowModal(string.Format("第{0}行{1}列 数据超过最大长度限制{2}个字符", rowIndex + i, rIndex + 1, formulaCMaxLenth));
                        }
                        else
                        {
                            // Only a row tagged "buildByOneselfRow", as a string or as the
                            // BuildRowType of a SourceGridRow, accepts every column.
                            if (gridMulPrice.Rows[rowIndex + i].Tag != null && gridMulPrice.Rows[rowIndex + i].Tag is string)
                            {
                                var str = gridMulPrice.Rows[rowIndex + i].Tag as string;
                                if (str != "buildByOneselfRow")
                                {
                                    sourceRowIsNotBuildRow = true;
                                }
                            }
                            else if (gridMulPrice.Rows[rowIndex + i].Tag is SourceGridRow)
                            {
                                if (((SourceGridRow)gridMulPrice.Rows[rowIndex + i].Tag).BuildRowType != "buildByOneselfRow")
                                {
                                    sourceRowIsNotBuildRow = true;
                                }
                            }
                            else
                            {
                                sourceRowIsNotBuildRow = true;
                            }

                            // A row the user did not add accepts only editable columns, unless the
                            // config value is "true" and no column is hidden. Dates are written as
                            // DateTime or "", and invalid dates are reported and skipped.
                            if (sourceRowIsNotBuildRow)
                            {
                                if (editColList.Contains(rIndex) || (isAbsolutelyCanEditMulPriceRowData == "true" && !(notVisibleColList.Count > 0)))
                                {
                                    if (dateTimeColList.Contains(rIndex))
                                    {
                                        if (string.IsNullOrEmpty(cells[j]))
                                        {
                                            g[rowIndex + i, rIndex].Value = "";
                                        }
                                        else
                                        {
                                            DateTime dateValue;
                                            if (DateTime.TryParse(cells[j], out dateValue))
                                            {
                                                g[rowIndex + i, rIndex].Value = dateValue;
                                            }
                                            else
                                            {
                                                FrmMessage.ShowModal(string.Format("第{0}行第{1} 列中的数据不不是有效日期格式，请填写有效的日期，如：2022-11-03。", rowIndex + i, rIndex + 1));
                                            }
                                        }
                                    }
                                    else
                                    {
                                        g[rowIndex + i, rIndex].Value = cells[j];
                                    }
                                }
                            }
                            else
                            {
                                g[rowIndex + i, rIndex].Value = cells[j];
                            }
                        }
                    }
                }
                // Recalculation per cell has already happened through OnValueChanged. The flag is
                // cleared before the totals are summed, because ReCalcTotalPrice does nothing
                // while it is set.
                isImportExcel = false;
                ReCalcTotalPrice(gridMulPrice);
            }
        }

        /// <summary>
        /// Looks for the sheet row whose first cell equals the first visible header text. That row
        /// must have as many cells as there are visible columns, and each cell must match its
        /// header; startRowIndex is then set to the row after it.
        /// </summary>
        private bool CheckImportFile(ISheet priceSheet)
        {
            bool checkFlag = true;
            bool sheetHasTitle = false;

            int rowIndex = priceSheet.FirstRowNum;
            int colcount = 0;
            if (visibleColList != null)
            {
                colcount = visibleColList.Count;
            }
            try
            {
                var colIndex = visibleColList[0];

                string firsetColumnName = gridMulPrice[0, colIndex].Value.ToString();
                foreach (IRow row in priceSheet)
                {
                    // Every matching row is checked and sets startRowIndex, so with several
                    // matches the last one decides where the data starts.
                    if (row != null && row.GetCell(0) != null && firsetColumnName == row.GetCell(0).ToString().Trim())
                    {
                        sheetHasTitle = true;
                        startRowIndex = row.RowNum + 1;
                        // A header row whose cell count differs from the visible column count
                        // rejects the file at once.
                        if (colcount != row.Cells.Count)
                        {
                            return false;
                        }
                        for (int cellIndex = 0; cellIndex < visibleColList.Count; cellIndex++)
                        {
                            var cIndex = visibleColList[cellIndex];
                            if (row.GetCell(cellIndex) != null)
                            {
                                if (gridMulPrice[0, cIndex].Value.ToString().Trim() != row.GetCell(cellIndex).ToString().Trim())
                                {
                                    checkFlag = false;
                                    break;
                                }
                            }
                        }
                    }
                    rowIndex++;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.ToString());
                throw new Exception(ex.Message);
            }
            // Without a header row the file is rejected.
            if (sheetHasTitle) return checkFlag;
            return false;
        }
        /// <summary>
        /// Checks that the sheet has at least as many data rows as systemRowList, then compares the
        /// cells of non-editable visible columns row by row with the grid. The first difference
        /// shows a message and returns false.
        /// </summary>
        private bool CheckImportFileRowData(ProcessStatus process, ISheet priceSheet, List<int> systemRowList, out string message)
        {
            message = "";
            bool checkFlag = true;
            string gridColName = "";
            int rowIndex = priceSheet.FirstRowNum;

            try
            {
                process.Message = "正在校验行数...";
                process.Percentage = 0;
                // Example: LastRowNum 10 with data starting at row 2 gives 9 rows, so 10 required
                // rows fail the check.
                if (systemRowList.Count > priceSheet.LastRowNum + 1 - startRowIndex)
                {
                    BaseCommonHelper.ControlInvoke(this, () => FrmMessage.ShowModal("导入的数据行数少于招标规定的行数"));
                    return false;
                }
                for (int i = 0; i < systemRowList.Count; i++)
                {
                    process.Message = $"正在校验数据,共{systemRowList.Count}条数据,当前正在导入第{i + 1}条,剩余{systemRowList.Count - i}条";
                    // Progress counts the row being checked. Example: the first of 4 rows shows 25
                    // percent.
                    process.Percentage = (((i + 1) * 100) / (systemRowList.Count * 1.0));
                    bool hasCellCanModify = false;
                    // Sheet row startRowIndex + i is compared with grid row systemRowList[i].
                    IRow systemRow = priceSheet.GetRow(startRowIndex + i);
                    if (systemRow == null) continue;
                    int gridrowIndex = systemRowList[i];
                    {
                        for (int cellIndex = 0; cellIndex < visibleColList.Count; cellIndex++)
                        {
                            var sIndex = visibleColList[cellIndex];
                            // A first column cell merged across several columns is skipped, so a
                            // merged serial number is not compared.
                            if (cellIndex == 0)
                            {
                                if (gridMulPrice[gridrowIndex, sIndex] != null && gridMulPrice[gridrowIndex, sIndex].Value != null)
                                {
                                    //序号是合并的不要校验
                                    if (gridMulPrice[gridrowIndex, sIndex].Range.ColumnsCount > 1)
                                    {
                                        continue;
                                    }
                                }
                            }
                            // Only non-editable columns must match the tender; an empty grid cell
                            // is not compared.
                            if (!editColList.Contains(sIndex))
                            {
                                if (gridMulPrice[gridrowIndex, sIndex].Value != null && gridMulPrice[gridrowIndex, sIndex].Value.ToString().Trim() != (systemRow.GetCell(cellIndex) != null ? systemRow.GetCell(cellIndex).ToString().Trim() : string.Empty))
                                {
                                    BaseCommonHelper.ControlInvoke(this, () => FrmMessage.ShowModal($"导入第{gridrowIndex}行第{cellIndex + 1}列中的数据与招标文件规定不符"));
                                    return false;
                                }
                            }
                        }

                        if (!checkFlag) break;
                    }
                }
                return checkFlag;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.ToString());
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Returns false with a message for the first cell, from the row after the sheet's first
        /// row on, whose text is longer than the configured maximum.
        /// </summary>
        private bool CheckImportEditorLength(ISheet priceSheet, out string message)
        {
            message = "";
            int mutilPriceCellMaxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();

            int startRowIndex = priceSheet.FirstRowNum + 1;
            for (int rowIndex = startRowIndex; rowIndex <= priceSheet.LastRowNum; rowIndex++)
            {
                IRow row = priceSheet.GetRow(rowIndex);
                if (row == null) continue;
                for (int cellIndex = 0; cellIndex < row.Cells.Count; cellIndex++)
                {
                    NPOI.SS.UserModel.ICell cell = row.GetCell(cellIndex);
                    if (cell != null && cell.ToString().Length > mutilPriceCellMaxLength)
                    {
                        message = string.Format("导入数据的 第{0}行{1}列 数据超过最大长度限制{2}个字符", rowIndex, cellIndex + 1, mutilPriceCellMaxLength);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Menu paste into the selected cell, at least row 1. The paste is refused when the
        /// resulting length would exceed the limit, and in the detail grid's number columns when
        /// the clipboard is not a number.
        /// </summary>
        private void CheckCopyLength(Grid grid)
        {
            var selectRegion = grid.Selection.GetSelectionRegion();
            if (selectRegion != null)
            {
                int rowIndex = selectRegion.m_RangeCollection[0].Start.Row == 0 ? 1 : selectRegion.m_RangeCollection[0].Start.Row;
                int colIndex = selectRegion.m_RangeCollection[0].Start.Column;
                var excelStr = Clipboard.GetText();
                if (!String.IsNullOrEmpty(excelStr))
                {
                    if (grid[rowIndex, colIndex] != null)
                    {
                        int mutilPriceCellMaxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                        string textStr = "";
                        int selLength = 0;
                        var txtB = ((SourceGrid.Cells.Editors.TextBox)grid[rowIndex, colIndex].Editor);
                        selLength = txtB.Control.SelectionLength;
                        textStr = txtB.Control.Text;
                        var index = textStr.Length;
                        // Length after the paste is clipboard length plus current length minus
                        // selected length. Example: limit 50, 40 characters with 10 selected and
                        // 25 on the clipboard give 55, so the paste is refused and the old text is
                        // written back.
                        if (excelStr.Length + index - selLength > mutilPriceCellMaxLength)
                        {
                            grid[rowIndex, colIndex].Value = textStr;
                            FrmMessage.ShowModal(string.Format("您录入的长度已超过最大长度，最大长度为{0}", mutilPriceCellMaxLength));
                            return;
                        }
                        if (grid.Name == gridMulPrice.Name && IsNumberColumn(colIndex))
                        {
                            double result;
                            if (!Double.TryParse(excelStr, out result))
                            {
                                FrmMessage.ShowModal(string.Format("只能粘贴数字"));
                                return;
                            }
                        }

                        // Focus moves to lblName before the value is set on the cell.
                        lblName.Focus();
                        grid[rowIndex, colIndex].Value = excelStr;
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the currency by name in the "gxebdprice_bidCurrency" app setting, using
        /// "CNY|人民币|元" when the setting is absent. It returns null when no entry has that name.
        /// </summary>
        private MoneyProptyList GetMoneyProp(PriceModels.PriceItem pItem)
        {
            var bidPriceUnits = System.Configuration.ConfigurationManager.AppSettings.GetValues("gxebdprice_bidCurrency");
            string bidPriceUnitAppConfig;
            if (bidPriceUnits != null && bidPriceUnits.Length > 0)
            {
                bidPriceUnitAppConfig = bidPriceUnits[0];
            }
            else
            {
                bidPriceUnitAppConfig = "CNY|人民币|元";
            }

            List<MoneyProptyList> props = GetMoneyProps(bidPriceUnitAppConfig);
            return props.Find(c => c.CurrencyName.Equals(pItem.CurrencyName.Value));
        }
        /// <summary>
        /// Entries are separated by commas and fields by "|", as code|name|unit. Example:
        /// "CNY|人民币|元,USD|美元|元" gives two entries. An entry with fewer than three fields throws,
        /// which is logged, and the entries parsed before it are kept.
        /// </summary>
        private List<MoneyProptyList> GetMoneyProps(string moneyAppConfig)
        {
            List<MoneyProptyList> props = new List<MoneyProptyList>();
            try
            {
                string[] pars = moneyAppConfig.Split(',');
                for (int i = 0; i < pars.Length; i++)
                {
                    string[] itemPars = pars[i].Split('|');
                    props.Add(new MoneyProptyList { CurrencyCode = itemPars[0], CurrencyName = itemPars[1], Unit = itemPars[2] });
                }
            }
            catch (System.Exception e)
            {
                LogHelper.WriteLog("异常：", e);
            }
            return props;
        }
        #endregion

        #region SourceGrid.Cells.Controllers.IController 成员

        /// <summary>
        /// Every cell may take focus.
        /// </summary>
        public bool CanReceiveFocus(SourceGrid.CellContext sender, EventArgs e)
        {
            return true;
        }

        public void OnClick(SourceGrid.CellContext sender, EventArgs e)
        {
            //点击时要主动触发mouseLeave，不触发的话会存在残留现象
            OnMouseLeave(sender, e);
        }

        public void OnDoubleClick(SourceGrid.CellContext sender, EventArgs e)
        {
        }

        public void OnDragDrop(SourceGrid.CellContext sender, DragEventArgs e)
        {
        }

        public void OnDragEnter(SourceGrid.CellContext sender, DragEventArgs e)
        {
        }

        public void OnDragLeave(SourceGrid.CellContext sender, EventArgs e)
        {
        }

        public void OnDragOver(SourceGrid.CellContext sender, DragEventArgs e)
        {
        }

        public void OnEditEnded(SourceGrid.CellContext sender, EventArgs e)
        {
        }

        public void OnEditStarted(SourceGrid.CellContext sender, EventArgs e)
        {
        }

        public void OnEditStarting(SourceGrid.CellContext sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        public void OnFocusEntered(SourceGrid.CellContext sender, EventArgs e)
        {
        }

        public void OnFocusEntering(SourceGrid.CellContext sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        public void OnFocusLeaving(SourceGrid.CellContext sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        public void OnFocusLeft(SourceGrid.CellContext sender, EventArgs e)
        {
        }

        public void OnGiveFeedback(SourceGrid.CellContext sender, GiveFeedbackEventArgs e)
        {
        }

        /// <summary>
        /// Ctrl+V in the total grid is ignored on the label column and on the bid price and no-tax
        /// total rows. Elsewhere the clipboard text replaces the cell value when it is within the
        /// length limit; only the clipboard length is checked here.
        /// </summary>
        public void OnKeyDown(SourceGrid.CellContext sender, KeyEventArgs e)
        {
            Grid currentGrid = (Grid)sender.Grid;
            if (currentGrid.Name == gridTotal.Name)
            {
                if (e.Control && e.KeyCode == Keys.V && gridTotal.Focused)
                {
                    if ((sender.Position.Column == 0) || (sender.Position.Row == this.bidPriceRowIndex) || (sender.Position.Row == this.noTaxTotalRowIndex))
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        var excelStr = Clipboard.GetText();
                        if (!String.IsNullOrEmpty(excelStr))
                        {
                            int mutilPriceCellMaxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                            var index = sender.Cell.ToString().Length;
                            if (excelStr.Length > mutilPriceCellMaxLength)
                            {
                                FrmMessage.ShowModal(string.Format("您录入的长度已超过最大长度，最大长度为{0}", mutilPriceCellMaxLength));
                                e.Handled = true;
                            }
                            else
                            {
                                sender.Value = excelStr;
                            }
                        }
                    }
                }
            }
            else if (currentGrid.Name == gridMulPrice.Name)
            {
                // For the detail grid the paste runs only while gridTotal has focus. It uses
                // OperateDataType.OTHER, so ConverFromExcelToGrid skips the combobox and date
                // checks.
                if (e.Control && e.KeyCode == Keys.V && gridTotal.Focused)
                {
                    var excelStr = Clipboard.GetText();
                    if (!String.IsNullOrEmpty(excelStr))
                    {
                        ConverFromExcelToGrid(excelStr, OperateDataType.OTHER, gridMulPrice);
                    }
                }
            }
        }

        /// <summary>
        /// Handled is never set to true here, so no key is blocked; number input is filtered by
        /// Control_KeyPress on the editor.
        /// </summary>
        public void OnKeyPress(SourceGrid.CellContext sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 8) { return; }
            if (!IsNumberColumn(sender.Position.Column))
            {
                return;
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

        public void OnKeyUp(SourceGrid.CellContext sender, KeyEventArgs e)
        {
        }
        public void OnMouseDown(SourceGrid.CellContext sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// A tooltip with the full text is shown only when the measured text is wider than twice
        /// the cell width minus 4. Example: a 100-pixel column shows it for text wider than 192
        /// pixels.
        /// </summary>
        public void OnMouseEnter(SourceGrid.CellContext sender, EventArgs e)
        {
            if (sender.Value != null && !string.IsNullOrEmpty(sender.Value.ToString()))
            {
                Grid currentGrid = (Grid)sender.Grid;
                SourceGrid.Cells.Cell currentGridCell = sender.Cell as SourceGrid.Cells.Cell;
                var cellWidth = currentGrid[sender.CellRange.Start.Row, sender.CellRange.Start.Column].Column.Width;
                var size = sender.Measure(System.Drawing.Size.Empty);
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
                toolTip1.SetToolTip(sender.Grid, "");
                toolTip1.Hide(sender.Grid);
            }
        }

        /// <summary>
        /// The grid's tooltip is cleared and hidden; OnClick also calls this.
        /// </summary>
        public void OnMouseLeave(SourceGrid.CellContext sender, EventArgs e)
        {
            toolTip1.SetToolTip(sender.Grid, "");
            toolTip1.Hide(sender.Grid);
        }

        public void OnMouseMove(SourceGrid.CellContext sender, MouseEventArgs e)
        {
        }

        public void OnMouseUp(SourceGrid.CellContext sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Every cell change outside loading marks the table changed. A change in the detail grid
        /// then recalculates that row's formulas, and outside imports the totals too.
        /// </summary>
        public void OnValueChanged(SourceGrid.CellContext sender, EventArgs e)
        {
            if (!isLoading)
            {
                Consts.mulPriceGridChanged = true;
                Grid currentGrid = (Grid)sender.Grid;
                if (currentGrid.Name == gridMulPrice.Name)
                {
                    // Writing formula results raises this event again; isCalc makes those nested
                    // calls return, so the recalculation is driven only by ReCalcRowPrice's own
                    // recursion.
                    if (!isCalc)
                    {
                        isCalc = true;
                        // The last column of the cell's range counts as the changed column, so for
                        // a merged cell the header of its rightmost column decides which formulas
                        // run.
                        ReCalcRowPrice(currentGrid, sender.Position.Row, sender.CellRange.End.Column);
                        if (!isImportExcel)
                        {
                            ReCalcTotalPrice(currentGrid);
                        }
                        isCalc = false;
                    }
                }
            }
        }

        public void OnValueChanging(SourceGrid.CellContext sender, ValueChangeEventArgs e)
        {
        }
        #endregion

        #region 数据载入、界面初始化与保存
        /// <summary>
        /// 载入数据
        /// </summary>
        public void LoadData()
        {
            // Runs only once per form; the flag is flipped before any file is read, so a failure
            // is not retried on a later call.
            if (isLoaded == true)
            {
                return;
            }
            isLoaded = !isLoaded;
            this.mulPriceFileItemPath = Consts.BidEditPath + "\\" + Consts.bidPriceTableItemInfo.MulPriceItemXmlFileName;
            this.mulPriceXmlPath = Consts.BidEditPath + "\\" + Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName;
            this.totalPriceXml = Consts.BidEditPath + "\\" + Consts.bidPriceTableItemInfo.MulTotalPriceGridXMLFileName;
            // A missing detail or total XML shows an error code, is logged and ends the process.
            if (!File.Exists(mulPriceXmlPath))
            {
                FrmErrorMessage.ShowFileLoseErrorModal("BPM001");
                LogHelper.WriteLog("缺失报价清单文件！");
                Environment.Exit(0);
            }
            else if (!File.Exists(totalPriceXml))
            {
                FrmErrorMessage.ShowFileLoseErrorModal("BPM002");
                LogHelper.WriteLog("缺失报价文件！");
                Environment.Exit(0);
            }

            mulPriceFileItem = XmlSerializerHelper.DeserializerFromFile<MulPriceFileItem>(mulPriceFileItemPath);
            mulTableInfo = XmlSerializerHelper.DeserializerFromFile<BidPriceLibrary.Model.SourceGridTable>(mulPriceXmlPath, "table");
            //是否可以编辑已经生成出来的行
            this.isAbsolutelyCanEditMulPriceRowData = System.Configuration.ConfigurationManager.AppSettings.Get("isAbsolutelyCanEditMulPriceRowData");
            // The config value is read before FileAnalyze. When the setting is absent it is null,
            // which never equals "true", so the row restrictions for deleting and pasting apply.
            FileAnalyze();
            // Loading does not count as a change.
            Consts.mulPriceGridChanged = false;
        }
        /// <summary>
        /// 初始化窗体显示内容（已经调用LoadData载入数据）
        /// </summary>
        public void InitForm()
        {
            // Shows the item's texts and builds both grids from the XML files; LoadData must have
            // run first. isLoading keeps OnValueChanged quiet while cells are filled, and it is
            // cleared after the catch, so an error does not leave it set.
            isLoading = true;
            try
            {
                lblName.Text = mulPriceFileItem.Name;
                lblTitle.Text = mulPriceFileItem.Title;
                // A unit that already contains "单位" is shown as it is; otherwise the label and the
                // currency name in brackets are added.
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
                // The detail grid is built first, so its empty rows are removed before the totals
                // are summed over it.
                SourceGridDirector.Construct<BuilderBidding, ConductBiddingFormula>(gridMulPrice, mulPriceXmlPath, SourceGridEnum.BidFileSecondPackage, SetMultiCell, null, SetMultiGrid);
                DeleteEmptyRow(gridMulPrice);
                if (!File.Exists(totalPriceXml))
                {
                    panel1.Visible = false;
                }
                else
                {
                    // Building the total grid runs SetTotalRow, which finds the total rows; only
                    // then can ReCalcTotalPrice write the sums.
                    SourceGridDirector.Construct<BuilderBidding, ConductBiddingFormula>(gridTotal, totalPriceXml, SourceGridEnum.BidFileSecondPackageTotal, SetTotalCell, SetTotalRow, SetTotalGrid);
                    ReCalcTotalPrice(gridMulPrice);
                }
                ResetGridSize();
                // Column widths come from the total XML; a missing file throws here and ends in
                // the log.
                ReSetTotalPriceSize(totalPriceXml);
            }
            catch (Exception exc)
            {
                LogHelper.WriteLog($"界面数据赋值异常：{exc}");
            }
            isLoading = false;
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        public bool SaveData()
        {
            // A total over the range is refused before anything is written. After that the order
            // is: empty rows removed, detail XML, total XML, then price XML built from the total
            // grid. The result is true only when the PDF dialog returns OK.
            bool flag = false;
            try
            {
                if (gridTotal[totalRowIndex, 1] != null && gridTotal[totalRowIndex, 1].Value != null && gridTotal[totalRowIndex, 1].Value.Equals("总报价超出最大范围(范围:0 - 10000亿 之间)"))
                {
                    BaseCommonHelper.ControlInvoke(this, ()=> FrmMessage.ShowModal("总报价超出最大范围(范围:0 - 10000亿 之间)"));
                    return false;
                }
                DeleteEmptyRow(gridMulPrice);
                SaveGridXml();
                ExportTotalXml();
                TotalGridXmlToPriceXml();
                Consts.PdfEditorSign?.ClosePDFFile();
                // The open PDF is closed first. The dialog gets the right and centre column lists
                // and a list holding 1 as its third argument.
                FrmCreatePricePdf fcpp = new FrmCreatePricePdf(this.rightColumnIndexList, this.centerColumnIndexList, new List<int>() { 1 });
                if (fcpp.ShowDialog() == DialogResult.OK)
                {
                    // A confirmed save clears the changed flag and the watermark and signature
                    // flags, and marks the document changed.
                    Consts.mulPriceGridChanged = false;
                    Consts.bidPriceFileItem.IsHaveWaterMark = "false";
                    Consts.bidPriceFileItem.IsHaveSignature = "false";
                    Consts.isChangedDoc = true;
                    flag = true;
                }
                else
                {
                    flag = false;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                FrmMessage.ShowModal("保存数据过程出现异常" + ex.Message);
            }
            return flag;
        }
        public bool IsImportingOrExporting { get; set; } = false;
        /// <summary>
        /// 提示控件(用于保存设置等待状态提示)
        /// </summary>
        public Control ReminderForm
        {
            // Returns the form itself as the control for wait messages during saving.
            get
            {
                return this;
            }
        }
        #endregion

        /// <summary>
        /// 构造临时xml
        /// </summary>
        public void CreateTempTotalGridXmlToPriceXml()
        {
            // Writes BidPriceTemp.xml from the total grid. The row whose label cell's RowType is
            // "totalPrice" becomes the main item, with its number part scaled to yuan in
            // ten-thousand units; all other rows keep their text. Errors are only logged.
            try
            {
                BidPriceInfoList priceInfoList = new BidPriceInfoList();
                BidPriceInfo priceInfo = new BidPriceInfo();
                priceInfoList.BidPriceItems.Add(priceInfo);//分装单价信息数据
                priceInfo.PriceItem = null;//分装单价信息数据
                priceInfo.PriceDetailFileName = Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName;
                for (int i = 0; i < gridTotal.RowsCount; i++)
                {
                    SourceGrid.Cells.Cell priceCellName = ((SourceGrid.Cells.Cell)gridTotal[i, 0]);
                    // Rows are chosen by the label cell's RowType, not by the row indices used by
                    // TotalGridXmlToPriceXml.
                    if (priceCellName.RowType == "totalPrice")
                    {
                        PriceItem priceItem = new PriceItem();
                        #region MyRegion
                        if (priceCellName.Value != null)
                        {
                            priceItem.Name = priceCellName.Value.ToString();
                        }
                        SourceGrid.Cells.Cell priceCellValue = ((SourceGrid.Cells.Cell)gridTotal[i, 1]);
                        if (priceCellValue.Value != null)
                        {
                            string value = priceCellValue.Value.ToString().Trim();
                            string contentValue = priceCellValue.Value.ToString().Trim();
                            if (value.StartsWith("小写：") && value.Contains("大写："))
                            {
                                int index = value.IndexOf("大写：");
                                value = value.Substring(3, index - 3).Trim();
                                priceItem.Value = value;
                            }
                            else
                            {
                                priceItem.Value = value;
                            }
                            priceItem.ContentValue = contentValue;
                        }
                        string priceStr = "";
                        if (!string.IsNullOrEmpty(priceItem.Value))
                        {
                            priceStr = Regex.Replace(priceItem.Value.ToString(), @"[^\d.\d]", "");
                        }
                        priceItem.Unit = unitStr;
                        if (!string.IsNullOrEmpty(priceItem.Value))
                        {
                            if (isWanYuan)
                            {
                                double p;
                                Double.TryParse(priceStr, out p);
                                priceItem.Value = (p * 10000).ToString();
                            }
                            else
                            {
                                priceItem.Value = priceStr;
                            }
                        }
                        priceInfo.PriceItem = priceItem;
                        #endregion
                    }
                    else
                    {
                        //总报价项亦保存在分部中
                        PriceItem priceItem = new PriceItem();
                        SourceGrid.Cells.Cell priceItemNameCell = ((SourceGrid.Cells.Cell)gridTotal[i, 0]);
                        if (priceItemNameCell.Value != null)
                        {
                            priceItem.Name = priceItemNameCell.Value.ToString();
                        }
                        SourceGrid.Cells.Cell priceItemValueCell = ((SourceGrid.Cells.Cell)gridTotal[i, 1]);
                        if (priceItemValueCell.Value != null)
                        {
                            priceItem.Value = priceItemValueCell.Value.ToString();
                            priceItem.ContentValue = priceItemValueCell.Value.ToString();
                        }
                        priceInfo.PriceItems.Add(priceItem);
                    }
                }
                //序列化对象
                string bidPriceXmlPath = Consts.BidEditPath + "\\BidPriceTemp.xml";
                // The temporary file sits next to BidPrice.xml and is written over on every call.
                XmlSerializerHelper.SerializerToFile<BidPriceInfoList>(priceInfoList, "bidPriceList", bidPriceXmlPath);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message, e);
            }
        }
        /// <summary>
        /// Moves focus off the grids to lblExportModel, through ControlInvoke when called from
        /// another thread.
        /// </summary>
        public void LostFocus()
        {
            if (this.InvokeRequired)
            {
                BaseCommonHelper.ControlInvoke(this,()=> lblExportModel.Focus());
            }
            else
            {
                lblExportModel.Focus();
            }
            bool focused = false;
            BaseCommonHelper.ControlInvoke(this, ()=> focused = gridMulPrice.Focused);
        }

        /// <summary>
        /// 处理该页面必须要填写的数据
        /// </summary>
        private void GetTotalIsMust()
        {
            // Adds to totalIsMustRowList the index of every total XML row whose column 1 must be
            // filled. Errors, including those from an empty file, are only logged.
            try
            {
                var sourceGridTable = XmlSerializerHelper.DeserializerFromFile<BidPriceLibrary.Model.SourceGridTable>(totalPriceXml, "table");
                if (sourceGridTable == null || sourceGridTable.SourceGridRows == null || sourceGridTable.SourceGridRows.Count == 0)
                {
                    LogHelper.WriteLog("总报价表xml数据为空");
                }
                for (int rowIndex = 0; rowIndex < sourceGridTable.SourceGridRows.Count; rowIndex++)
                {
                    var rowLis = sourceGridTable.SourceGridRows[rowIndex];
                    if (rowLis == null) continue;
                    var cloumn = rowLis.SourceGridColumns[1];
                    if (cloumn.IsMustFillCell)
                    {
                        totalIsMustRowList.Add(rowIndex);
                    }
                }
            }
            catch (Exception exc)
            {
                LogHelper.WriteLog("初始化表格数据出错！", exc);
            }
        }

        /// <summary>
        /// FileAnalyze creates the list empty, so the first call loads it from the total XML. The
        /// first required total cell that is empty shows its label and returns false.
        /// </summary>
        public bool CheckTotalIsMust()
        {
            if (this.totalIsMustRowList?.Count <= 0)
            {
                GetTotalIsMust();
            }
            foreach (int rIndex in this.totalIsMustRowList)
            {
                if (this.gridTotal[rIndex, 1] != null && string.IsNullOrEmpty(this.gridTotal[rIndex, 1].Value?.ToString()))
                {
                    FrmMessage.ShowModal(string.Format("{0}为必填项，请填写后再试！", this.gridTotal[rIndex, 0].Value));
                    return (false);
                }
            }
            return (true);
        }
        /// <summary>
        /// Checks each data row, row 1 on, in each required column. The first empty cell found
        /// shows its grid row and column number (column index plus 1) and returns false.
        /// </summary>
        public bool CheckMulIsMust()
        {
            if (this.mulIsMustColList?.Count <= 0)
            {
                return (true);
            }
            for (int rIndex = 1; rIndex < this.gridMulPrice.RowsCount; rIndex++)
            {
                foreach (int clIndex in this.mulIsMustColList)
                {
                    if (this.gridMulPrice[rIndex, clIndex] != null && (string.IsNullOrEmpty(this.gridMulPrice[rIndex, clIndex].Value?.ToString()) || this.gridMulPrice[rIndex, clIndex] != null && this.gridMulPrice[rIndex, clIndex].Value == null))
                    {
                        FrmMessage.ShowModal(string.Format("第{0}行{1}列为必填项，请填写后再试！", rIndex, clIndex + 1));
                        return (false);
                    }
                }
            }
            return (true);
        }
        /// <summary>
        /// 判断是否正确填写多项报价及总价数据
        /// </summary>
        /// <returns></returns>
        public bool CheckMulAndTotalIsMust()
        {
            // The detail table is checked first; when it fails, the total checks and their
            // messages do not run.
            if (this.CheckMulIsMust() == false || this.CheckTotalIsMust() == false)
            {
                return (false);
            }
            return (true);
        }

        private void labImport_Click(object sender, EventArgs e)
        {
            ImportTips();
        }

        /// <summary>
        /// Opens the fill-in guide PDF from the template folder when the file exists; otherwise
        /// nothing happens.
        /// </summary>
        private static void ImportTips()
        {
            var bidTips = Path.Combine(ApplicationConsts.GetBidMakerTemplatePath(), "报价填写说明.pdf");
            if (File.Exists(bidTips))
            {
                Process.Start(bidTips);
            }
        }

        private void labUpf_Click(object sender, EventArgs e)
        {

        }

        private void labDownf_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Lets the ratio box accept a number with up to 12 integer digits and up to 2 decimals.
        /// Other characters are refused, and each typed digit is checked by building the text as it
        /// would become.
        /// </summary>
        private void txtRatio_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != (char)8 && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            else if (e.KeyChar != (char)8)
            {
                if (Char.IsNumber(e.KeyChar) || e.KeyChar == '\r' || e.KeyChar == '.')
                {
                    //标记不忽略字符  
                    e.Handled = false;
                }
                else
                {
                    //标记忽略字符  
                    e.Handled = true;
                }
                // A second dot is refused.
                if (e.KeyChar == '.')
                {
                    if (txtRatio.Text.Contains('.'))
                    {
                        e.Handled = true;
                    }
                    // A '.' typed at the start of an empty or fully selected box becomes "0.", with
                    // the caret placed after it.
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
                    // A box holding just "0" is cleared and the digit is accepted, so the zero is
                    // replaced. Example: "0" then "5" gives "5".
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
                        // The new text must be a number without a leading zero and with at most
                        // two decimals. Example: "12.3" then "4" gives "12.34", accepted; another
                        // "5" would give "12.345", refused.
                        e.Handled = !Regex.IsMatch(str, @"^([1-9]\d{0,11}|\d)(\.\d{0,2})?$");
                    }
                }
            }
            else
            {
                // Backspace passes and is also handed to the form's own OnKeyPress.
                base.OnKeyPress(e);
            }

        }
        /// <summary>
        /// Checks that the summed tax-inclusive price, changed by ratio percent, stays above 0.
        /// Without a price column the sum starts at 1, so only the ratio decides. Example: 1000
        /// with -20 gives 800 and passes; with -100 it gives 0, a message and false.
        /// </summary>
        private bool IsLessThanZero(double ratio)
        {
            double total = priceColIndex == -1 ? 1.0 : 0;
            for (int i = 1; priceColIndex != -1 && i < gridMulPrice.RowsCount; i++)
            {
                if (gridMulPrice[i, priceColIndex].Value != null)
                {
                    if (calcRowsInfo.ContainsKey(i))
                    {
                        continue;
                    }
                    double tValue;
                    Double.TryParse(gridMulPrice[i, priceColIndex].Value.ToString(), out tValue);
                    total += tValue;
                }
            }
            total *= 1 + ratio / 100;
            if (total < 0)
            {
                FrmMessage.ShowModal("调整后报价小于0，请您重新调整浮动比例");
                return false;
            }
            else if (total == 0)
            {
                FrmMessage.ShowModal("调整后报价等于0，请您重新调整浮动比例");
                return false;
            }

            return true;
        }

        public void SetRevisePriceVisible(bool isShow)
        {
            // Shows or hides the panel for ratio adjustment.
            panelRevisePrice.Visible = isShow;
        }

        /// <summary>
        /// Returns true when the total is out of range, after a message, or when the summed
        /// tax-inclusive price column is greater than bidPrice. Rows in calcRowsInfo are left out
        /// of the sum. Example: a sum of 1200 against 1000 gives true.
        /// </summary>
        public bool IsCheckSecondPrice(double bidPrice)
        {
            if (gridTotal[totalRowIndex, 1] != null && gridTotal[totalRowIndex, 1].Value != null && gridTotal[totalRowIndex, 1].Value.Equals("总报价超出最大范围(范围:0 - 10000亿 之间)"))
            {
                BaseCommonHelper.ControlInvoke(this, () => FrmMessage.ShowModal("总报价超出最大范围(范围:0 - 10000亿 之间)"));
                return true;
            }
            else if (gridTotal[totalRowIndex, 1] != null && gridTotal[totalRowIndex, 1].Value != null && !gridTotal[totalRowIndex, 1].Value.Equals("总报价超出最大范围(范围:0 - 10000亿 之间)"))
            {
                double total = 0;
                for (int i = 1; i < gridMulPrice.RowsCount; i++)
                {
                    if (gridMulPrice[i, priceColIndex].Value != null)
                    {
                        if (calcRowsInfo.ContainsKey(i))
                        {
                            continue;
                        }
                        double tValue;
                        Double.TryParse(gridMulPrice[i, priceColIndex].Value.ToString(), out tValue);
                        total += tValue;
                    }
                }
                if (total > bidPrice)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }
    }
}
