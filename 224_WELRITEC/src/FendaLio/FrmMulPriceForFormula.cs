/*
 * Edits a multi-item price table (gridMulPrice) together with a small totals table (gridTotal).
 * Both grids are built from XML table files through SourceGridDirector, using per-cell, per-row
 * and per-grid callbacks defined in this form. LoadData resolves the file paths, deserializes the
 * item settings and the table model, and classifies columns in FileAnalyze; InitForm must follow
 * it to build both grids. Cell edits reach OnValueChanged, which evaluates the row's column
 * formulas with DataTable.Compute and sums the price columns into the totals grid. SaveData writes
 * both grids back to XML, derives a BidPrice.xml price summary and opens the PDF dialog. The flags
 * isLoading, isImportExcel and isCalc hold back change marking and recalculation while grids are
 * being built, pasted or imported, or are already recalculating.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Serialization;
using Comm.Controls;
using Comm.Controls.VCL;
using DevAge.ComponentModel.Converter;
using DevAge.Drawing;
using DevAge.Windows.Forms;
using WELRITEC.BaseHelper;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseLibrary.OfficeHelper;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BidPriceLibrary;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.FendaLio.Common;
using WELRITEC.FormBase;
using WELRITEC.FormBase.Common;
using WELRITEC.FrmMessageBox;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Views;
using WELRITEC.BidPriceLibrary.Common;
using ComboBox = SourceGrid.Cells.Editors.ComboBox;
using TextBox = SourceGrid.Cells.Editors.TextBox;
using Cell = SourceGrid.Cells.Cell;
using DateTimePicker = SourceGrid.Cells.Editors.DateTimePicker;
using static WELRITEC.PriceModels.PriceModelsHelper;
using WELRITEC.PriceModels;
using WELRITEC.BidPriceLibrary.BusinessLogic.SourceGridBuilder;
using WELRITEC.BidPriceLibrary.BusinessLogics.SourceGridBuilder;
using WELRITEC.BidPriceLibrary.FileHelper;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.PriceModels.Model;
using WELRITEC.BidPriceLibrary.Enums;
using Comm.Library.AsposeHelper;
using WELRITEC.JsonHelper;

namespace WELRITEC.FendaLio
{
    /// <summary>
    /// Implements IController. Both grids register the form as controller in SetMultiGrid and
    /// SetTotalGrid, so their cell events (value changes, key presses, mouse enter and leave,
    /// clicks) arrive at the interface methods near the end of the class.
    /// </summary>
    public class FrmMulPriceForFormula : Form, IController
    {

        #region 成员变量
        /// <summary>
        /// Guard for LoadData: it flips to true on the first call, and every later call returns
        /// before touching paths or files.
        /// </summary>
        bool isLoaded = false;
        /// <summary>
        /// LoadData overwrites the three paths below from the shared edit folder, so values passed
        /// to the second constructor only matter until LoadData runs.
        /// </summary>
        string mulPriceFileItemPath = "";
        string mulPriceXmlPath = "";
        string totalPriceXml = "";
        /// <summary>
        /// Deserialized in LoadData. It supplies name, title, unit, currency and conversion rate to
        /// the labels, to GetPriceFormat, to FillPrice and to the price summary written on save.
        /// </summary>
        MulPriceFileItem mulPriceFileItem;
        /// <summary>
        /// Read only by SaveGridXml for row 0; when it is null, the row keeps the IsCanFillRow
        /// value from its cloned model.
        /// </summary>
        string isCanRowEdit;
        /// <summary>
        /// LoadData replaces this with the app setting of the same name. Any value other than the
        /// exact string "true" puts deletion and paste into the restricted mode, which only touches
        /// user-added rows or editable columns. A missing setting counts here, because
        /// AppSettings.Get returns null for it.
        /// </summary>
        string isAbsolutelyCanEditMulPriceRowData = "true";   //分项单价文件配置是否可以绝对编辑修改单价清单
        /// <summary>
        /// Table model behind gridMulPrice. It starts as the deserialized XML and has rows removed
        /// in step with grid rows. SaveGridXml replaces it with the freshly saved table and also
        /// reads from it the hidden columns the grid does not show.
        /// </summary>
        SourceGridTable mulTableInfo = new SourceGridTable();
        /// <summary>
        /// True while InitForm builds the grids. The value changes raised during construction then
        /// neither mark the grid as changed nor trigger formula or total recalculation.
        /// </summary>
        bool isLoading = false;
        /// <summary>
        /// An empty table kept only for its Compute method, which evaluates the formula strings
        /// built in ReCalcRowPrice.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Re-entry guard for OnValueChanged. Values written by ReCalcRowPrice raise OnValueChanged
        /// again, and this flag makes those nested calls return at once.
        /// </summary>
        bool isCalc = false;
        /// <summary>
        /// While true, ReCalcTotalPrice only logs and returns, so a bulk paste or import does not
        /// re-sum the totals after every cell. Callers recompute once after clearing it.
        /// </summary>
        bool isImportExcel = false;   //是否正在执行导入Excel操作
        /// <summary>
        /// Sheet row where imported data begins. CheckImportFile sets it to the row after the
        /// matched header, and CheckImportFileRowData reads data from there.
        /// </summary>
        int startRowIndex = 1;    //第一行是标题行
        /// <summary>
        /// Row positions inside gridTotal, found by SetTotalRow from row types and flags. -1 means
        /// the table has no such row; SetTotalGrid falls back from bidPriceRowIndex to
        /// totalRowIndex.
        /// </summary>
        int totalRowIndex = -1;
        int noTaxTotalRowIndex = -1;
        int bidPriceRowIndex = -1;
        /// <summary>
        /// Grid rows whose price cells are left out of the price sums in TotalPriceCalc,
        /// IsLessThanZero and IsCheckSecondPrice. InserRowMethod shifts its keys so they keep
        /// pointing at the same rows after an insert.
        /// </summary>
        Dictionary<int, string> calcRowsInfo = new Dictionary<int, string>();
        /// <summary>
        /// Cleared by GetPriceFormat when the item has a non-empty currency code other than "CNY".
        /// It decides whether TotalPriceCalc adds the written-out uppercase amount.
        /// </summary>
        bool isCNY = true;   //是否是人民币
        /// <summary>
        /// Columns of gridMulPrice whose title-row ColType is taxinTotalPrice or taxexTotalPrice,
        /// set by FileAnalyze. When such a column exists, its matching total row is computed and
        /// read-only; at -1 that total row is filled by hand through FillPrice.
        /// </summary>
        int priceColIndex = -1;  //导入价格列index
        int noTaxPriceColIndex = -1; //导入不含税总价格列index
        /// <summary>
        /// 报价页面已加载的通知事件
        /// </summary>
        public Common.BidPriceHelper.priceFormLoadedEvent priceFormLoadedEvent;
        public EventHandler formEvent;
        /// <summary>
        /// Produced together by GetPriceFormat. They are the numeric format for prices, whether
        /// amounts are in units of ten thousand, and the unit text with any "单位：" prefix removed.
        /// </summary>
        string priceStrFormat;
        bool isWanYuan;
        string unitStr;
        List<int> autoAddColList;
        List<int> imageColList;
        /// <summary>
        /// Filled by FileAnalyze from title-row flags. editColList holds columns with IsNeedFill
        /// true and notEditColList the rest; the visible lists split columns by IsVisible, where an
        /// empty value counts as visible.
        /// </summary>
        List<int> editColList;
        List<int> notEditColList;
        List<int> notVisibleColList;
        List<int> visibleColList;
        List<int> totalTitleColList;
        List<int> mulTitleRowList;
        /// <summary>
        /// Column sets from FileAnalyze. dateTimeColList holds date columns, newEditColList the
        /// columns passed to the Excel import as editable (IsNeedFill or formula columns), and
        /// formulaIndexColList the columns that carry a formula.
        /// </summary>
        List<int> dateTimeColList;
        List<int> newEditColList;
        List<int> formulaIndexColList;
        List<string> colNameList;
        /// <summary>
        /// 总报价金额
        /// </summary>
        public double totalPrice = 0d;
        /// <summary>
        /// Last column whose title-row ColType is "number"; handed to the Excel import.
        /// </summary>
        int numberColIndex = -1;
        #endregion



        // 右对齐列的下标
        readonly List<int> rightColumnIndexList = new List<int>();
        // 居中列的下标
        readonly List<int> centerColumnIndexList = new List<int>();
        /// <summary>
        /// Columns treated as numeric: those whose title Type is "number", plus the price and
        /// number ColType columns. FileAnalyze appends to it, and IsNumberColumn reads it to attach
        /// digit-only key handling.
        /// </summary>
        private List<int> numberColList = new List<int>();

        /// <summary>
        /// Reads the decimal-places setting. Convert.ToInt32 throws if the setting holds
        /// non-numeric text, and an empty setting leaves the field at 0.
        /// </summary>
        public FrmMulPriceForFormula()
        {
            InitializeComponent();
            string cell_MaxLength = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetKeepDecimalPlacesValue();
            if (!string.IsNullOrEmpty(cell_MaxLength))
            {
                _KeepDecimalPlacesValue = Convert.ToInt32(cell_MaxLength);
            }
        }
        /// <summary>
        /// Stores the paths only; unlike the parameterless constructor, it does not read the
        /// decimal-places setting.
        /// </summary>
        public FrmMulPriceForFormula(string itemPath, string mulPriceXmlPath, string totalPriceXml)
        {
            InitializeComponent();
            this.mulPriceFileItemPath = itemPath;
            this.mulPriceXmlPath = mulPriceXmlPath;
            this.totalPriceXml = totalPriceXml;
        }
        /// <summary>
        /// SetTotalRow attaches this only when the table lacks the matching price column. A click
        /// on the value cell (column 1) of the taxed or untaxed total row then opens the manual
        /// entry dialog.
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
        /// Appends one row at the end of gridMulPrice through InserRowMethod, whichever row is
        /// selected. It then marks the grid as changed and resizes the totals panel.
        /// </summary>
        private void lblAddRow_Click(object sender, EventArgs e)
        {

            Consts.mulPriceGridChanged = true;
            var region = this.gridMulPrice.Selection.GetSelectionRegion();
            if (this.gridMulPrice.Selection != null && region.m_RangeCollection.Count > 0)
            {
                int curRow = region.m_RangeCollection[0].End.Row + 1;
                if (curRow > 0)                    
                    InserRowMethod(gridMulPrice.Rows.Count, true);
                else
                    InserRowMethod(gridMulPrice.Rows.Count, true);

            }
            else
            {
                InserRowMethod(gridMulPrice.Rows.Count, true);
            }
            ResetGridSize();
        }
        /// <summary>
        /// Deletes the rows of the first selected range. Row 0 is the header, so an active row of
        /// 0, or no selection, shows a message instead.
        /// </summary>
        private void lblDelRow_Click(object sender, EventArgs e)
        {
            if (this.gridMulPrice.Selection != null && this.gridMulPrice.Selection.ActivePosition.Row > 0)//不是标题行
            {
                var region = this.gridMulPrice.Selection.GetSelectionRegion();
                if (region.m_RangeCollection.Count == 0) return;
                int startRow = region.m_RangeCollection[0].Start.Row;//起始行的索引
                int rowsCount = region.m_RangeCollection[0].RowsCount;
                // In restricted mode, or whenever a column is hidden, every row in the range must
                // be user-added: a string Tag or a SourceGridRow.BuildRowType equal to
                // "buildByOneselfRow". The check runs before anything is removed, so one original
                // row blocks the whole deletion.
                if (isAbsolutelyCanEditMulPriceRowData != "true" || notVisibleColList.Count>0)//判断检查是否有部分列隐藏，有的情况下不可以删除原有数据行
                {
                    for (int i = startRow; i < startRow + rowsCount; i++)
                    {
                        if (this.gridMulPrice.Rows[i].Tag != null && this.gridMulPrice.Rows[i].Tag is string)
                        {
                            string row = this.gridMulPrice.Rows[i].Tag as string;
                            if (row != "buildByOneselfRow")
                            {
                                FrmMessage.ShowModal("只能删除自己添加的行！");
                                return;
                            }
                        }
                        else
                        {
                            SourceGridRow tableRow = this.gridMulPrice.Rows[i].Tag as SourceGridRow;
                            if (tableRow.BuildRowType == null || !tableRow.BuildRowType.Equals("buildByOneselfRow"))
                            {
                                FrmMessage.ShowModal("只能删除自己添加的行！");
                                return;
                            }
                        }
                    }
                }


                // Only the first row of the range is checked for values; if it has any, the user
                // must confirm before anything is removed.
                bool isExistData = false;
                for (int j = 0; j < this.gridMulPrice.Columns.Count; j++)
                {
                    if (this.gridMulPrice[startRow, j].Value != null)
                    {
                        isExistData = true;
                        break;
                    }
                }
                if (isExistData)
                {
                    if (FrmMessage.Show("该行存在数据，是否继续删除?", FrmMessageType.YesNo) == DialogResult.No)
                    {
                        return;
                    }
                }


                // A cell that spans several rows and starts on the deleted row would vanish with
                // it. It is recreated one row lower with the same value, a centered view, a text
                // editor and a row span one smaller. For example, a cell at row 4 spanning 3 rows
                // becomes a cell at row 5 spanning 2.
                for (int i = 0; i < this.gridMulPrice.Columns.Count; i++)
                {
                    if (this.gridMulPrice[startRow, i] != null)
                    {
                        var rowSpan = this.gridMulPrice[startRow, i].RowSpan;
                        if (rowSpan > 1)
                        {
                            if (this.gridMulPrice[startRow, i].Range.Start.Row == startRow)
                            {
                                var colSpan = this.gridMulPrice[startRow, i].ColumnSpan;
                                var cellValue = this.gridMulPrice[startRow, i].Value;

                                this.gridMulPrice[startRow, i] = null;

                                this.gridMulPrice[startRow + 1, i] = new SourceGrid.Cells.Cell(cellValue);
                                SourceGrid.Cells.Views.Cell backColor = new SourceGrid.Cells.Views.Cell();
                                backColor.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;

                                SourceGrid.Cells.Editors.TextBox textEditor = new SourceGrid.Cells.Editors.TextBox(typeof(string));
                                this.gridMulPrice[startRow + 1, i].Editor = textEditor;
                                this.gridMulPrice[startRow + 1, i].View = backColor;

                                this.gridMulPrice[startRow + 1, i].RowSpan = rowSpan - 1;
                                this.gridMulPrice[startRow + 1, i].ColumnSpan = colSpan;

                                gridMulPrice.InvalidateRange(region.m_RangeCollection[0]);
                            }
                        }
                    }
                }

                // Removing index startRow moves the next row up into that index, so removing the
                // same index rowsCount times deletes the whole range. The matching model rows in
                // the grid's SourceGridTable Tag are removed as well, keeping model rows aligned
                // with grid rows by position.
                for (int i = 0; i < rowsCount; i++)
                {
                    this.gridMulPrice.Rows.Remove(startRow);
                    var control = this.gridMulPrice.Tag;

                    var table = control as SourceGridTable;
                    if (table != null)
                    {
                        table.SourceGridRows.RemoveAt(startRow);
                    }
                }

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
        /// PASTE mode skips the combobox and date checks that ConverFromExcelToGrid reserves for
        /// RIGHTPASTE; numeric and length checks still apply.
        /// </summary>
        private void lblPaste_Click(object sender, EventArgs e)
        {
            // 获取粘贴板数据
            string clipboardStr = Clipboard.GetText();
            if (!string.IsNullOrEmpty(clipboardStr))
            {
                ConverFromExcelToGrid(clipboardStr, OperateDataType.PASTE, gridMulPrice);
            }
        }
        /// <summary>
        /// Exports the table as an Excel template. If the grid has changed since the last save, it
        /// first drops empty rows and rewrites both XML files and the HTML price table under a
        /// progress message. The export then reads current data from mulPriceXmlPath.
        /// </summary>
        private void lblExportModel_Click(object sender, EventArgs e)
        {
            try
            {
                Application.DoEvents();
                lblAddRow.Focus();
                pnlSelItemTop.Focus();
                if (Consts.mulPriceGridChanged)
                {
                    LoadHelper.ShowMsg(delegate (MsgStatus msg)
                    {
                        msg.Message = "正在生成报价PDF文件，请稍等...";
                        DeleteEmptyRow(gridMulPrice);
                        SaveGridXml();
                        ExportTotalXml();
                        ConvertMulGridFromXmltoHtml();
                    }, null);
                }
                SourceGridDirector.ExportExcel<ConductBiddingFormula>(this, SourceGridEnum.MULPRICEGRIDTABLE, mulPriceXmlPath, mulPriceFileItem.Name,
                    notVisibleColList, "01", -1, notEditColList, null, Consts.OrganizationName);


            }
            catch (Exception ex)
            {
                FrmMessage.ShowModal("报价表保存失败，请重试");
                LogHelper.WriteLog("报价表保存失败:" + ex);
            }
        }
        /// <summary>
        /// Runs the formula-aware Excel import with the visible, editable, numeric and formula
        /// column lists from FileAnalyze, and SetIndertRowCell for any rows it adds. isImportExcel
        /// is held true around it so per-cell changes do not re-sum totals; one recalculation
        /// follows.
        /// </summary>
        private void lblImportExcel_Click(object sender, EventArgs e)
        {
            isImportExcel = true;
            bool result = SourceGridDirector.ImportExcelFormula<ConductBiddingFormula>(gridMulPrice, this, SourceGridEnum.MULPRICEGRIDTABLE,
                numberColIndex, visibleColList, newEditColList, numberColList, new Func<int, int, Cell, Cell>(SetIndertRowCell),
                mulTableInfo.IsForbidAddNewRow, null, formulaIndexColList);
            isImportExcel = false;
            ResetGridSize();
            ReCalcTotalPrice(gridMulPrice);
            Consts.mulPriceGridChanged = true;
        }



        /// <summary>
        /// A right click opens the paste menu only when the clipboard holds text. The menu appears
        /// at a fixed offset from the click, converted to screen coordinates relative to the form.
        /// </summary>
        private void gridMulPrice_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // 获取粘贴板数据
                string clipboardStr = Clipboard.GetText();
                if (!string.IsNullOrEmpty(clipboardStr))
                {
                    Point ss = new Point(e.Location.X + 60, e.Location.Y + 135);
                    contextMenuStrip1.Show(this.PointToScreen(ss));
                }
            }
        }
        /// <summary>
        /// Menu paste uses RIGHTPASTE, the mode in which pasted combobox labels and dates are
        /// validated before being written.
        /// </summary>
        private void PasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // 获取粘贴板数据
            string clipboardStr = Clipboard.GetText();
            if (!string.IsNullOrEmpty(clipboardStr))
            {
                ConverFromExcelToGrid(clipboardStr, OperateDataType.RIGHTPASTE, gridMulPrice);
            }
        }

        private void gridMulPrice_MouseDown(object sender, MouseEventArgs e)
        {
        }


        #region IController 成员

        /// <summary>
        /// Text guard for numeric editors. On the first change after Enter, if no accepted key set
        /// isCanChange, the text is put back to showText. Text with more than one '-', or a single
        /// '-' not at position 0, is also reverted; for example "12-3" reverts while "-12" stays.
        /// </summary>
        private void Control_TextChanged(object sender, EventArgs e)
        {
            if (isEnter)
            {
                isEnter = false;
                if (!isCanChange)
                {
                    (sender as DevAgeTextBox).Text = showText;
                }
                isCanChange = true;
            }

            string text = (sender as DevAgeTextBox).Text;
            int count = Regex.Matches(text, "-").Count;

            if (count > 1 || (count == 1 && text.Length >= 1 && !text.Substring(0, 1).Equals("-")))
            {
                (sender as DevAgeTextBox).Text = showText;
            }
        }
        /// <summary>
        /// Captures the current text as the fallback used by Control_TextChanged, unless a change
        /// has already been accepted.
        /// </summary>
        private void Control_Enter(object sender, EventArgs e)
        {
            isEnter = true;
            if (!isCanChange)
            {
                showText = (sender as DevAgeTextBox).Text;
            }
        }
        private void Control_Leave(object sender, EventArgs e)
        {
            isEnter = false;
            isCanChange = false;
        }
        /// <summary>
        /// Enables the totals-table paste menu item only when the clipboard holds text.
        /// </summary>
        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // 获取粘贴板数据
                string clipboardStr = Clipboard.GetText();
                if (!string.IsNullOrEmpty(clipboardStr))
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
        /// State shared by the numeric editor handlers. isEnter marks the first text change after
        /// focus, isCanChange records that a key was accepted, and showText is the text to restore.
        /// </summary>
        bool isEnter = false;
        bool isCanChange = false;  //是否可以修改
        string showText = "";
        /// <summary>
        /// Key filter for numeric editors. Backspace (char 8) passes; '.' and '-' are blocked when
        /// already present, and other non-digits are blocked. Each accepted key sets isCanChange.
        /// The position of '-' is not checked here; Control_TextChanged handles that.
        /// </summary>
        private void Control_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 8)
            {
                return;
            }
            TextBox txt_textbox = (TextBox)sender;
            string textValue = "";
            if (txt_textbox != null && txt_textbox.GetEditedValue() != null)
            {
                textValue = txt_textbox.GetEditedValue().ToString();//当前单元格值
            }

            if (e.KeyChar.Equals('.'))
            {
                if (textValue.Contains("."))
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
                if (textValue.Contains("-"))
                {
                    e.Handled = true;
                }
                else
                {
                    isCanChange = true;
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

        /// <summary>
        /// Ctrl+V length check: the length after pasting is the current length minus the selected
        /// length plus the clipboard length. With a limit of 50, 40 characters present, 5 selected
        /// and 20 on the clipboard, the result is 55, so the paste is suppressed and a message
        /// shown.
        /// </summary>
        private void Control_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.V)
            {
                DevAgeTextBox txt_textbox = (DevAgeTextBox)sender;
                string clipboardStr = Clipboard.GetText();
                if (!string.IsNullOrEmpty(clipboardStr))
                {
                    int cell_MaxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                    string txtValue = txt_textbox.Text;
                    int selectLength = txt_textbox.SelectionLength;
                    int txtValueLength = txtValue.Length;
                    if ((clipboardStr.Length + txtValueLength - selectLength) > cell_MaxLength)
                    {
                        FrmMessage.ShowModal(string.Format("您录入的长度已超过最大长度，最大长度为{0}", cell_MaxLength));
                        txt_textbox.Text = txtValue;
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                    }
                }
            }
        }
        private void tsmTableEditer_Click(object sender, EventArgs e)
        {
            CheckCopyLength(gridTotal);
        }
        private void tspMulEditor_Click(object sender, EventArgs e)
        {
            CheckCopyLength(gridMulPrice);
        }

        #endregion

        /// <summary>
        /// KeyPreview is on, so this sees keys before the grid does. Ctrl+V while gridMulPrice has
        /// focus pastes in RIGHTPASTE mode. Enter moves focus one row down in the same column,
        /// treating a header selection as row 1, and does nothing on the last row.
        /// </summary>
        private void FrmMulPrice_KeyDown(object sender, KeyEventArgs e)
        {
            //识别快捷键 Ctrl+V
            if (e.Control && e.KeyCode == Keys.V && gridMulPrice.Focused)   //从剪切板复制数据
            {
                // 获取粘贴板数据
                string clipboardStr = Clipboard.GetText();
                if (!string.IsNullOrEmpty(clipboardStr))
                {
                    ConverFromExcelToGrid(clipboardStr, OperateDataType.RIGHTPASTE, gridMulPrice);
                }
            }
            else if (e.KeyCode == Keys.Return)
            {
                var region = this.gridMulPrice.Selection.GetSelectionRegion();
                int startRow = 0;
                int startColumn = 0;
                if (region.m_RangeCollection.Count > 0)
                {
                    startRow = region.m_RangeCollection[0].Start.Row == 0 ? 1 : region.m_RangeCollection[0].Start.Row;
                    startColumn = region.m_RangeCollection[0].Start.Column;
                }
                if (startRow + 1 <= gridMulPrice.Rows.Count - 1)
                {
                    SourceGrid.Position pos = new SourceGrid.Position(startRow + 1, startColumn);
                    gridMulPrice[startRow + 1, startColumn].Editor.ApplyEdit();
                    gridMulPrice.Selection.Focus(pos, true);
                }
            }
        }
        private void FrmMulPrice_Load(object sender, EventArgs e)
        {
            // With shortcuts off, Ctrl+V and the built-in context menu cannot paste into txtRatio,
            // so text reaches it only through txtRatio_KeyPress.
            txtRatio.ShortcutsEnabled = false;
            if (priceFormLoadedEvent != null)
                priceFormLoadedEvent();
        }
        private void FrmMulPrice_SizeChanged(object sender, EventArgs e)
        {
            ResetGridSize();
        }

        private void gridMulPrice_Paint(object sender, PaintEventArgs e)
        {
        }

        #region 私有方法

        /// <summary>
        /// Round-trips the text through GB2312 bytes. Characters GB2312 can encode come back
        /// unchanged; others are replaced by the encoder's fallback character.
        /// </summary>
        private string utf8_gb2312(string text)
        {
            Encoding utf8 = Encoding.GetEncoding("utf-8");
            Encoding gb = Encoding.GetEncoding("gb2312");
            byte[] utf8Bytes = utf8.GetBytes(text);
            utf8Bytes = Encoding.Convert(utf8, gb, utf8Bytes);
            return gb.GetString(utf8Bytes);
        }

        /// <summary>
        /// Static helper with the same job as GetFileEncodeType: opens the file read-only, detects
        /// its encoding and closes the stream.
        /// </summary>
        private static Encoding GetType(string fileName)
        {
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            Encoding r = GetEncodingType(fs);
            fs.Close();
            return r;
        }

        /// <summary>
        /// Reads the whole file and picks an encoding. UTF8 wins when IsUtf8Bytes accepts the bytes
        /// or the first three bytes match the first fixed pattern. Otherwise two other three-byte
        /// patterns select BigEndianUnicode or Unicode, and anything else falls back to
        /// Encoding.Default. Pure ASCII passes the UTF-8 test, as does an empty file, because the
        /// check loop never runs.
        /// </summary>
        private static Encoding GetEncodingType(FileStream fs)
        {
            Byte[] ss1 = { 0xFF, 0xFE, 0x41 };
            Byte[] ss2 = { 0xFE, 0xFF, 00 };
            Byte[] ss3 = { 0xEF, 0xBB, 0xBF };

            Encoding reVal;
            BinaryReader r = new BinaryReader(fs, System.Text.Encoding.Default);
            int i;
            // int.TryParse leaves i at 0 when the length does not fit an int, so such a file is
            // read as zero bytes.
            int.TryParse(fs.Length.ToString(), out i);
            byte[] ss = r.ReadBytes(i);
            //开始按照标志解码
            if (IsUtf8Bytes(ss) || (ss[0] == 0xEF && ss[1] == 0xBB && ss[2] == 0xBF))
            {
                reVal = System.Text.Encoding.UTF8;//带BOM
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
                reVal = System.Text.Encoding.Default;
            }
            // Closing the BinaryReader also closes the FileStream it wraps, so the callers' later
            // Close on the stream has no further effect.
            r.Close();
            return reVal;
        }

        /// <summary>
        /// Validates bytes as UTF-8. For a lead byte of 0x80 or above, the count of leading 1 bits
        /// gives the sequence length, and each following byte must have the form 10xxxxxx. Example:
        /// 0xE4 shifts to 0xC8 (count 2), then 0x90 (count 3), then 0x20 stops, so two continuation
        /// bytes must follow. A lone continuation byte (count stays 1) or more than six leading 1
        /// bits returns false.
        /// </summary>
        private static bool IsUtf8Bytes(byte[] data)
        {
            int charByteCounter = 1; //计算当前正分析的字符应还有的字节数  
            byte curByte; //当前分析的字节.  
            for (int i = 0; i < data.Length; i++)
            {
                curByte = data[i];
                if (charByteCounter == 1)
                {

                    // The compound shift in the loop below keeps curByte a byte, so each shift
                    // drops the top bit and the loop ends within eight steps.
                    if (curByte >= 0x80)
                    {
                        //判断当前  
                        while (((curByte <<= 1) & 0x80) != 0)
                        {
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
                    charByteCounter--;
                }
            }
            // Data that ends in the middle of a multi-byte sequence throws instead of returning
            // false.
            if (charByteCounter > 1)
            {
                throw new Exception("非预期的byte格式");
            }
            return true;
        }

        private Encoding GetFileEncodeType(string filename)
        {
            FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
            Encoding r = GetEncodingType(fs);
            fs.Close();
            return r;
        }


        /// <summary>
        /// 创建Totalgrid的单元格
        /// </summary>
        /// <param name="cellLocation"></param>
        /// <param name="gridTable"></param>
        /// <param name="cell"></param>
        /// <returns></returns>
        private Cell SetTotalCell(Point cellLocation, SourceGridTable gridTable, Cell cell)
        {
            bool isInt = false;
            if (gridTable.SourceGridRows != null && gridTable.SourceGridRows.Count > 0)
            {
                if (!string.IsNullOrEmpty(gridTable.SourceGridRows[cellLocation.X].IsBidPrice) && Convert.ToBoolean(gridTable.SourceGridRows[cellLocation.X].IsBidPrice))
                {
                    cell.Editor.EditableMode = EditableMode.None;
                }
                else if (!string.IsNullOrEmpty(gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y].Type)
                         && gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y].Type.Equals("number"))
                {
                    isInt = true;
                }
                else if (!string.IsNullOrEmpty(gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y].CellType) && gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y].CellType == "bidderName")
                {
                    if (string.IsNullOrEmpty(gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y].ContentValue))
                    {
                        gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y].ContentValue = Consts.OrganizationName;
                        // The bidder cell counts as already filled only when there is an
                        // organization name to put in it.
                        if (!string.IsNullOrEmpty(Consts.OrganizationName))
                        {
                            gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y].IsNeedFill = "false";
                        }
                        cell.Value = Consts.OrganizationName;
                        cell.Tag = gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y];
                    }
                }
            }
            SourceGridCloumn cellInfo = gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y];
            if (!string.IsNullOrEmpty(cellInfo.IsTitle) && Convert.ToBoolean(cellInfo.IsTitle))
            {
                cell.Editor.EditableMode = EditableMode.None;
            }
            if (cell.Editor.GetType() == typeof(TextBox))
            {
                if (isInt)
                {
                    TextBox textEditor = (TextBox)cell.Editor;
                    textEditor.KeyPress += new KeyPressEventHandler(Control_KeyPress);
                    textEditor.Control.TextChanged += new EventHandler(Control_TextChanged);
                    textEditor.Control.Enter += new EventHandler(Control_Enter);
                    textEditor.Control.Leave += new EventHandler(Control_Leave);
                }
                else
                {
                    TextBox textEditor = (TextBox)cell.Editor;
                    textEditor.Control.KeyDown += new System.Windows.Forms.KeyEventHandler(Control_KeyDown);
                    textEditor.Control.MaxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                }
            }
            return cell;
        }
        /// <summary>
        /// 创建Totalgrid的行
        /// </summary>
        /// <param name="rowInfo"></param>
        /// <param name="tableInfo"></param>
        /// <param name="grid"></param>
        /// <returns></returns>
        private Grid SetTotalRow(SourceGridRow rowInfo, SourceGridTable tableInfo, Grid grid)
        {
            try
            {
                string rowType = "";
                rowType = rowInfo.RowType ?? string.Empty;
                int rowIndex = tableInfo.SourceGridRows.IndexOf(rowInfo);
                if (rowInfo.SourceGridColumns != null)
                {
                    SourceGridCloumn titleColumn = rowInfo.SourceGridColumns.Find(c => c.IsTitle != null && Convert.ToBoolean(c.IsTitle));
                    if (titleColumn != null)
                    {
                        int index = rowInfo.SourceGridColumns.IndexOf(titleColumn);
                        if (totalTitleColList == null)
                        {
                            totalTitleColList = new List<int>();
                        }
                        if (!totalTitleColList.Contains(index))
                        {
                            totalTitleColList.Add(index);
                        }
                    }
                }
                string isBidPrice = "";
                isBidPrice = rowInfo.IsBidPrice ?? string.Empty;
                if (!string.IsNullOrEmpty(isBidPrice))
                {
                    if (Convert.ToBoolean(isBidPrice))
                    {
                        bidPriceRowIndex = rowIndex;
                    }

                    // IsBidPrice "true" sets the taxed total code and "false" the untaxed one. The
                    // rowType checks below can overwrite these codes for totalPrice and
                    // noTaxTotalPrice rows.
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
                }
                else
                {
                    if (rowType.Equals(BidPriceHelper.priceRowStr))
                    {
                        bidPriceRowIndex = rowIndex;
                    }
                }
                #region 设置行属性
                if (!string.IsNullOrEmpty(rowType))
                {
                    var headCell = grid[rowIndex, 0];
                    var valueCell = grid[rowIndex, 1];
                    if (rowType == "totalPrice")
                    {
                        totalRowIndex = rowIndex;
                        // A total row with a matching price column is computed by TotalPriceCalc,
                        // so it is made read-only; without one it gets the click handler for
                        // manual entry.
                        if (priceColIndex != -1) //如果将要导入价格或者已经导入价格所在列则该价格不可编辑
                        {
                            headCell.Editor.EditableMode = EditableMode.None;
                            valueCell.Editor.EditableMode = EditableMode.None;
                        }
                        else
                        {
                            // Removing the handler before adding it keeps a single subscription
                            // when both total rows, or repeated builds, reach this line.
                            grid.MouseClick -= new MouseEventHandler(gridTotal_MouseClick);
                            grid.MouseClick += new MouseEventHandler(gridTotal_MouseClick);
                        }
                        // Multiline lets the value cell show the two-line "小写…\r\n大写…" text
                        // written by TotalPriceCalc.
                        if (valueCell.Editor != null && valueCell.Editor.GetType() == typeof(TextBox))
                        {
                            ((TextBox)valueCell.Editor).Control.Multiline = true;
                        }
                        if (rowInfo.Code != null)
                        {
                            BidPriceHelper.taxTotalPriceCode = rowInfo.Code;
                        }
                    }
                    if (rowType == "noTaxTotalPrice")
                    {
                        noTaxTotalRowIndex = rowIndex;
                        if (noTaxPriceColIndex != -1)
                        {
                            headCell.Editor.EditableMode = EditableMode.None;
                            valueCell.Editor.EditableMode = EditableMode.None;
                        }
                        else
                        {
                            grid.MouseClick -= new MouseEventHandler(gridTotal_MouseClick);
                            grid.MouseClick += new MouseEventHandler(gridTotal_MouseClick);
                        }

                        if (valueCell.Editor != null && valueCell.Editor.GetType() == typeof(TextBox))
                        {
                            ((TextBox)valueCell.Editor).Control.Multiline = true;
                        }

                        if (rowInfo.Code != null)
                        {
                            BidPriceHelper.noTaxTotalPriceCode = rowInfo.Code;
                        }
                    }
                }
                #endregion
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("初始化总报价行出差：" + e);
            }
            Grid temp = grid;
            return temp;
        }
        /// <summary>
        /// 创建Totalgrid
        /// </summary>
        /// <param name="tableInfo"></param>
        /// <param name="grid"></param>
        /// <returns></returns>
        private Grid SetTotalGrid(SourceGridTable tableInfo, Grid grid)
        {
            if (bidPriceRowIndex == -1)
            {
                bidPriceRowIndex = totalRowIndex;
            }
            foreach (GridColumn column in grid.Columns)
            {
                if ((grid.Width - 80) < 30)
                {
                    column.MaximalWidth = 30;
                }
                else
                {
                    column.MinimalWidth = 30;
                }

            }
            if (bidPriceRowIndex != -1)
            {
                // The row's model comes from the row Tag, and its column count limits the cells
                // recolored.
                var rowInfo = grid.Rows[bidPriceRowIndex].Tag as SourceGridRow;
                for (int i = 0; i < rowInfo.SourceGridColumns.Count; i++)
                {
                    grid[bidPriceRowIndex, i].View.BackColor = BidPriceLibrary.SourceGridConsts.TotalPriceCellColor;
                }
            }
            if (noTaxTotalRowIndex != -1)
            {
                var rowInfo = grid.Rows[noTaxTotalRowIndex].Tag as SourceGridRow;
                for (int i = 0; i < rowInfo.SourceGridColumns.Count; i++)
                {
                    grid[noTaxTotalRowIndex, i].View.BackColor = BidPriceLibrary.SourceGridConsts.TotalPriceCellColor;
                }
            }
            grid.Controller.AddController(this);
            return grid;
        }

        /// <summary>
        /// 创建单元格
        /// </summary>
        /// <param name="cellLocation"></param>
        /// <param name="gridTable"></param>
        /// <param name="cell"></param>
        /// <returns></returns>
        private Cell SetMultiCell(Point cellLocation, SourceGridTable gridTable, Cell cell)
        {
            // Only row 0 can be a title here, and only when that row exists in the model and its
            // IsTitle converts to true. Any other row, including a row past the model's end, is
            // content.
            bool isTitle = cellLocation.X < gridTable.SourceGridRows.Count
                ? cellLocation.X == 0
                    ? gridTable.SourceGridRows[cellLocation.X].IsTitle != null &&
                      Convert.ToBoolean(gridTable.SourceGridRows[cellLocation.X].IsTitle)
                    : false
                : false;

            if (cell.Editor == null)
            {
                cell.Editor = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            }
            if (!isTitle && comboxDict.ContainsKey(cellLocation.Y))
            {
                List<string> LabelList = new List<string>();
                List<ComboboxValueModel> cbColModelList = null;
                if (comboxDict.TryGetValue(cellLocation.Y, out cbColModelList))
                {
                    if (cbColModelList != null)
                    {
                        // The combobox shows item labels, while the list itself stays in the
                        // control Tag. ReCalcRowPrice and SaveGridXml use it to map a chosen label
                        // back to its ItemValue.
                        cbColModelList.ForEach(o =>
                        {
                            LabelList.Add(o.ItemLabel);
                        });
                    }
                    var cbox = new SourceGrid.Cells.Editors.ComboBox(typeof(string));
                    cbox.StandardValues = LabelList.ToArray();
                    cbox.StandardValuesExclusive = true;
                    cbox.AllowStringConversion = false;
                    cbox.Control.Tag = cbColModelList;

                    // Once an item is picked, grid focus is cleared and the combo control is
                    // disabled and re-enabled.
                    cbox.Control.SelectedValueChanged += delegate (object sender, EventArgs e)
                    {
                        System.Windows.Forms.ComboBox source = sender as System.Windows.Forms.ComboBox;
                        if (source != null)
                        {
                            if (source.SelectedIndex > -1)
                            {
                                this.gridMulPrice.Selection.Focus(SourceGrid.Position.Empty, true);
                                source.Enabled = false;
                                source.Enabled = true;
                            }
                        }
                    };
                    cell.Editor = cbox;
                }
                else
                {
                    cell.Editor.EditableMode = EditableMode.None;
                }
            }
            else if (!isTitle && dateTimeColList.Contains(cellLocation.Y))
            {
                SourceGrid.Cells.Editors.DateTimePicker dtpicker = new DateTimePicker();
                dtpicker.Control.Format = DateTimePickerFormat.Custom;
                dtpicker.Control.CustomFormat = "yyyy-MM-dd";
                // A value that parses as a date is stored as a DateTime and shown as yyyy-MM-dd,
                // so "2022/11/3" shows as 2022-11-03. An empty value becomes "", and text that
                // does not parse is left as it was.
                if (cell.Value != null && cell.Value.ToString() != "")
                {
                    DateTime curDateTime = DateTime.Now;
                    if (DateTime.TryParse(cell.Value.ToString(), out curDateTime))
                    {
                        dtpicker.Control.Value = curDateTime;
                        cell.Value = curDateTime;
                    }
                }
                else
                {
                    cell.Value = "";
                }

                dtpicker.TypeConverter = new DevAge.ComponentModel.Converter.DateTimeTypeConverter("yyyy-MM-dd");
                cell.Editor = dtpicker;
            }
            else if (!isTitle && cell.Editor.GetType() == typeof(TextBox))
            {
                // Text cells get the configured maximum length, the Ctrl+V length check, the
                // item-grid paste menu and the clipboard-aware MouseDown. Numeric columns also get
                // the key filter and the '-' placement guard.
                var txt = (TextBox)cell.Editor;
                ((TextBox)cell.Editor).Control.MaxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                txt.Control.KeyDown += new System.Windows.Forms.KeyEventHandler(Control_KeyDown);
                txt.Control.ContextMenuStrip = cmsMulGridTableEditer;
                txt.Control.MouseDown += Control_MouseDown;

                if (IsNumberColumn(cellLocation.Y))
                {
                    txt.KeyPress += Control_KeyPress;
                    txt.Control.TextChanged += Control_TextChanged;
                    txt.Control.Enter += Control_Enter;
                    txt.Control.Leave += Control_Leave;
                }
                cell.Editor = txt;
            }
            // Combobox and date columns open on focus or a single click, so the picker appears
            // without a double click.
            if (!isTitle && (dateTimeColList.Contains(cellLocation.Y) || comboxDict.ContainsKey(cellLocation.Y)))
            {
                cell.Editor.EditableMode = EditableMode.Focus | EditableMode.SingleClick;
            }
            else if (gridTable.SourceGridRows.Count <= cellLocation.X)
            {
                // Rows past the end of the model were inserted after loading and are freely
                // editable.
                cell.Editor.EditableMode = EditableMode.Default;
            }
            else if (gridTable.SourceGridRows[cellLocation.X].BuildRowType != null && gridTable.SourceGridRows[cellLocation.X].BuildRowType.Equals("buildByOneselfRow"))
            {
                cell.Editor.EditableMode = EditableMode.Default;
            }
            else if (editColList.Contains(cellLocation.Y) && !isTitle)
            {
                cell.Editor.EditableMode = EditableMode.Default;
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
                // Number columns in read-only cells get their own background, which overrides both
                // the header and the non-edit color.
                if (IsNumberColumn(cellLocation.Y))
                {
                    cell.View.BackColor = Color.FromArgb(254, 245, 236);
                }
            }

            return cell;
        }
        /// <summary>
        /// 创建Mulitgrid
        /// </summary>
        /// <param name="tableInfo"></param>
        /// <param name="grid"></param>
        /// <returns></returns>
        private Grid SetMultiGrid(SourceGridTable tableInfo, Grid grid)
        {
            grid.Controller.AddController(this);
            return grid;
        }

        private void Columns_ColumnWidthChanged(object sender, ColumnInfoEventArgs e)
        {
            if (!isLoading)
            {
                Consts.mulPriceGridChanged = true;
            }
        }

        /// <summary>
        /// Adapter with the (row, column, cell) signature used by row insertion and Excel import;
        /// it runs SetMultiCell against the current mulTableInfo.
        /// </summary>
        private Cell SetIndertRowCell(int rowIndex, int columnIndex, Cell cell)
        {
            return SetMultiCell(new Point(rowIndex, columnIndex), mulTableInfo, cell);
        }

        /// <summary>
        /// 判断指定列是否是数值类型的列
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <returns></returns>
        private bool IsNumberColumn(int columnIndex)
        {
            return numberColList.Contains(columnIndex);
        }

        /// <summary>
        /// 向grid的指定位置插入一行
        /// </summary>
        /// <param name="rowCount"></param>
        private void InserRowMethod(int rowCount, bool isBuildOneselfRow)
        {
            SourceGridDirector.InsertRowMethod<ConductBiddingFormula>(gridMulPrice, rowCount, 30,
                new Func<int, int, Cell, Cell>(SetIndertRowCell));
            calcRowsInfo = calcRowsInfo.Keys.ToDictionary(key => key < rowCount ? key : key + 1, key => calcRowsInfo[key]);
        }
        /// <summary>
        /// 创建单元格
        /// </summary>
        /// <param name="text"></param>
        /// <param name="color"></param>
        /// <param name="isHeader"></param>
        /// <returns></returns>
        private SourceGrid.Cells.Cell CreateCell(string text, Color color, bool isHeader)
        {
            SourceGrid.Cells.Cell cell = new Cell();
            SourceGrid.Cells.Views.Cell backColor = null;
            backColor = new SourceGrid.Cells.Views.Cell();
            backColor.Font = new Font("微软雅黑", 12);
            backColor.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
            if (isHeader) backColor.Border = DevAge.Drawing.RectangleBorder.CreateInsetBorder(1, Color.DarkGray, Color.DarkGray);
            TextBox textEditor = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            cell.Editor = textEditor;

            backColor.WordWrap = true;
            backColor.BackColor = color;
            cell.View = backColor;
            cell.Value = text;

            return cell;
        }

        /// <summary>
        /// 删除分项单元格中多余的空白行
        /// </summary>
        private void DeleteEmptyRow(Grid grid)
        {
            bool isHavedDataRow = false;
            for (int i = grid.RowsCount - 1; i >= 1; i--)
            {
                bool isEmpty = false;
                for (int j = 0; j < grid.ColumnsCount; j++)
                {

                    if (grid[i, j] != null && grid[i, j].Value != null && !string.IsNullOrEmpty(grid[i, j].Value.ToString()))
                    {
                        isEmpty = true;
                        isHavedDataRow = true;
                        break;
                    }
                }
                if (!isEmpty)
                {
                    // Reached only when every row was empty. Row 1 is kept, marked
                    // "buildByOneselfRow" so later code treats it as user-added, made editable
                    // with the edit color, and the table is saved at once. By contrast, for rows 1
                    // to 4 where only row 3 has data, rows 4, 2 and 1 are removed.
                    if (i == 1 && !isHavedDataRow)  //总共存在的数据行的条数为一条，且第一行无数据
                    {
                        var row = grid.Rows[i].Tag as SourceGridRow;
                        if (row != null)
                        {
                            row.BuildRowType = "buildByOneselfRow";  //将空行的行类型赋值为下面程序可以保留的类型
                        }
                        else
                        {
                            BaseCommonHelper.ControlInvoke(this, delegate () { grid.Rows[i].Tag = new SourceGridRow() { BuildRowType = "buildByOneselfRow" }; }, false);
                        }
                        for (int j = 0; j < grid.ColumnsCount; j++)
                        {
                            BaseCommonHelper.ControlInvoke(this, delegate ()
                            {
                                //设置第一行的颜色和样式
                                grid[i, j].View.BackColor = BidPriceLibrary.SourceGridConsts.EditCellColor;
                                grid[i, j].Editor.EditableMode = EditableMode.Default;
                            }, false);
                        }
                        SaveGridXml();
                        return;
                    }
                    else
                    {
                        BaseCommonHelper.ControlInvoke(this, delegate () { grid.Rows.Remove(i); }, false);
                        var control = grid.Tag;
                        var table = (SourceGridTable)control;
                        table.SourceGridRows.RemoveAt(i);
                    }
                }
            }
            mulTableInfo = (SourceGridTable)grid.Tag;
        }

        /// <summary>
        /// Sets gridTotal column widths from the percentages in the first row of the totals XML. It
        /// throws when the file is missing, and errors inside are only logged. With two columns, a
        /// grid 878 wide and 20%, column 0 gets 878*20/100-1 = 174 and column 1 the rest less 2,
        /// which is 702.
        /// </summary>
        private void ReSetTotalPriceSize(string filePath)
        {
            if (!File.Exists(filePath))
            {
                throw new Exception("未找到数据文件，请确认文件路径是否正确！");
            }
            try
            {
                SourceGridTable table = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(filePath, "table");
                if (table == null || table.SourceGridRows == null || table.SourceGridRows.Count == 0)
                {
                    LogHelper.WriteLog("总报价表xml数据为空");
                    return;
                }
                int colCount = table.ColumnCount;
                string isSetColumnWidth = false.ToString();
                if (table.SourceGridRows[0].SourceGridColumns != null && table.SourceGridRows[0].SourceGridColumns.Count > 0)
                {
                    isSetColumnWidth = true.ToString();
                }
                if (Convert.ToBoolean(isSetColumnWidth))
                {
                    if (colCount == 2)
                    {
                        //报价人名称固定位置
                        int titleWidth = Convert.ToInt32(table.SourceGridRows[0].SourceGridColumns[0].Width.Replace("%", ""));
                        gridTotal[0, 0].Column.Width = (gridTotal.Width) * titleWidth / 100 - 1;
                        gridTotal[0, 1].Column.Width = (gridTotal.Width) - gridTotal[0, 0].Column.Width - 2;
                    }
                    else
                    {
                        for (int i = 0; i < colCount; i++)
                        {
                            // Positions covered by a merged cell can be null in gridTotal and are
                            // skipped.
                            if (gridTotal[0, i] == null)
                            {
                                continue;
                            }
                            int columnWidth = Convert.ToInt32(table.SourceGridRows[0].SourceGridColumns[i].Width.Replace("%", ""));
                            gridTotal[0, i].Column.Width = (gridTotal.Width) * columnWidth / 100 - 1;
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
        /// Sizes the totals panel from the space left under the item rows: pnlGrid height minus the
        /// summed row heights minus 50, or 120 when that gap is below 120. For a 317-high pnlGrid
        /// and five 30-high rows, the gap is 167 and the panel gets 117.
        /// </summary>
        private void ResetGridSize()
        {
            int height = 0;
            for (int i = 0, row = gridMulPrice.RowsCount; i < row; i++)
            {
                height += gridMulPrice.Rows[i].Height;
            }
            if (pnlGrid.Height - height < 120)
            {
                panel1.Height = 120;
            }
            else
            {
                panel1.Height = pnlGrid.Height - height - 50;
            }
        }
        /// <summary>
        /// 对Total表格中的价格列内容填写总报价
        /// </summary>
        /// <param name="rowIndex"></param>
        private void FillPrice(int rowIndex)
        {
            string rate = "";
            if (mulPriceFileItem.UnitConversionRate != null && !string.IsNullOrEmpty(mulPriceFileItem.UnitConversionRate.ToString()))
            {
                rate = mulPriceFileItem.UnitConversionRate.ToString();
            }
            string cur = "";
            if (mulPriceFileItem.CurrencyCode != null && !string.IsNullOrEmpty(mulPriceFileItem.CurrencyCode.ToString()))
            {
                cur = mulPriceFileItem.CurrencyCode.ToString();
            }
            FrmWriteTotalPrice f = new FrmWriteTotalPrice(unitStr, rate, cur);
            if (f.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                string total = f.TotalPriceString;
                gridTotal[rowIndex, 1].Value = total;
            }
            f.Dispose();
        }
        #region 公式计算

        /// <summary>
        /// 重新计算行价格
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="rowIndex"></param>
        /// <param name="changeCellIndex"></param>
        private void ReCalcRowPrice(Grid grid, int rowIndex, int changeCellIndex)
        {
            try
            {
                foreach (var calcFormula in calcFormulaDict)
                {
                    var formula = calcFormula.Value;

                    if (!calcFormula.Value.Contains(grid[0, changeCellIndex].Value.ToString())) continue;

                    // Longer headers are replaced first, so a header contained in another one does
                    // not cut into it.
                    foreach (int i in Enumerable.Range(0, grid.ColumnsCount).OrderByDescending(c => grid[0, c] != null && grid[0, c].Value != null ? grid[0, c].Value.ToString().Length : 0))
                    {
                        Cell header = (Cell)grid[0, i];
                        if (header.Value != null && calcFormula.Value.Contains(header.Value.ToString()))
                        {
                            double price = 0;
                            if (grid[rowIndex, i].Value != null && header.CellType != "combobox" && header.CellType != "datetime")
                            {
                                double.TryParse(grid[rowIndex, i].Value.ToString(), out price);
                            }
                            else if (grid[rowIndex, i].Value != null && header.CellType == "combobox")
                            {
                                var cbm = grid[rowIndex, i];
                                var ed = (ComboBox)((ICellVirtual)(cbm)).Editor;
                                var kkk = ed.Control.Tag != null ? (ed.Control.Tag as List<ComboboxValueModel>) : null;
                                if (kkk != null)
                                {
                                    var p = kkk.Find(o => o.ItemLabel == (grid[rowIndex, i].Value != null ? grid[rowIndex, i].Value.ToString().Trim() : ""));
                                    if (p != null)
                                    {
                                        double.TryParse(p.ItemValue, out price);
                                    }
                                }
                            }
                            // "0.##" rounds each input to two decimals before it enters the
                            // formula, so 3.14159 is used as 3.14.
                            string num = price.ToString("0.##");
                            formula = formula.Replace(header.Value.ToString(), num + "*1.00");
                        }

                    }
                    try
                    {
                        object dd2 = dt.Compute(formula, "");
                        double price = 0;
                        // A result that is not a finite number, such as from a division by zero,
                        // is written as 0; otherwise it is formatted with priceStrFormat.
                        if (double.TryParse(dd2.ToString(), out price) && !double.IsNaN(price) && !double.IsInfinity(price))
                        {
                            grid[rowIndex, calcFormula.Key].Value = price.ToString(priceStrFormat);
                        }
                        else
                        {
                            grid[rowIndex, calcFormula.Key].Value = 0;
                        }
                    }
                    catch (EvaluateException e)
                    {
                        // On an EvaluateException the formula is reported to the user, the
                        // original and replaced formulas are logged, and the process is ended.
                        FrmMessage.ShowModal("计算公式“" + calcFormula.Value + "”中缺少列，请联系客服解决。");
                        LogHelper.WriteLog("计算公式:" + calcFormula.Value);
                        LogHelper.WriteLog("替换后:" + formula);
                        LogHelper.WriteLog("异常为：", e);
                        System.Environment.Exit(0);
                    }
                    catch (Exception)
                    {
                        grid[rowIndex, calcFormula.Key].Value = 0;
                        LogHelper.WriteLog(formula);
                    }
                    // Treats the formula column just written as the changed column, so formulas
                    // that depend on it are recomputed in turn. Nested OnValueChanged calls stop
                    // at isCalc, so this call is what carries the chain.
                    ReCalcRowPrice(grid, rowIndex, calcFormula.Key);
                }

            }
            catch (Exception exc)
            {
                LogHelper.WriteLog("计算过程中出现错误", exc);
                FrmMessage.ShowModal("计算过程中出现异常，请您关闭软件后重新再试，如还有问题请联系客服解决。");
            }
        }
        /// <summary>
        /// Built by FileAnalyze. calcFormulaDict maps a formula column to its expression,
        /// comboxDict maps a combobox column to its items parsed from SelectJson, and
        /// calcColumnIndexList lists columns flagged CanEval.
        /// </summary>
        List<int> calcColumnIndexList = null;
        Dictionary<int, string> calcFormulaDict = null;
        Dictionary<int, List<ComboboxValueModel>> comboxDict = null;
        /// <summary>
        /// 重新计算总价
        /// </summary>
        /// <param name="grid"></param>
        private void ReCalcTotalPrice(Grid grid)
        {
            if (!isImportExcel)
            {
                try
                {
                    if (grid.Name == "gridMulPrice")
                    {
                        // Each total row is summed from its own price column, when the table has it.
                        if (gridTotal == null || (priceColIndex == -1 && noTaxPriceColIndex == -1))
                            return;
                        if (totalRowIndex != -1 && priceColIndex != -1)
                        {
                            TotalPriceCalc(priceColIndex, totalRowIndex, grid);
                        }
                        if (noTaxTotalRowIndex != -1 && noTaxPriceColIndex != -1)
                        {
                            TotalPriceCalc(noTaxPriceColIndex, noTaxTotalRowIndex, grid);
                        }
                    }
                }
                catch (Exception exc)
                {
                    LogHelper.WriteLog(exc.Message, exc);
                }
            }
            else
            {
                LogHelper.WriteLog("导入Excel的过程中无需计算总价");
            }
        }
        private int _KeepDecimalPlacesValue = 0;

        /// <summary>
        /// Strips a three-character "单位：" or "单位:" prefix from the unit, so "单位：万元" becomes "万元". A
        /// parsable conversion rate of exactly 10000 switches to ten-thousand units with six
        /// decimals. Only when no rate is given does a unit containing 万元 do the same, so a rate of
        /// 1000 with a 万元 unit stays in plain units with "0.##".
        /// </summary>
        private void GetPriceFormat(out string formateStr, out bool isWanyuan)
        {
            formateStr = "0.##";
            isWanyuan = false;
            unitStr = mulPriceFileItem.Unit.ToString().Trim();
            if (unitStr.StartsWith("单位：") || unitStr.StartsWith("单位:"))
            {
                unitStr = unitStr.Substring(3, unitStr.Length - 3);
            }
            if (mulPriceFileItem.UnitConversionRate != null && !string.IsNullOrEmpty(mulPriceFileItem.UnitConversionRate.ToString()))
            {
                double rate = 0;
                if (double.TryParse(mulPriceFileItem.UnitConversionRate.ToString(), out rate))
                {
                    if (rate == 10000d)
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
            if (mulPriceFileItem.CurrencyCode != null && !string.IsNullOrEmpty(mulPriceFileItem.CurrencyCode.ToString()) && !(mulPriceFileItem.CurrencyCode.Equals("CNY")))
            {
                isCNY = false;
            }
        }
        /// <summary>
        /// 总价显示单元格赋值
        /// </summary>
        /// <param name="excelTotalColumnIndex"></param>
        /// <param name="calcRowIndex"></param>
        /// <param name="grid"></param>
        private void TotalPriceCalc(int excelTotalColumnIndex, int calcRowIndex, Grid grid)
        {
            double priceAccount = 0;
            double num;

            for (int i = 1; i < grid.RowsCount; i++)
            {
                if (grid[i, excelTotalColumnIndex].Value != null)//存在数据
                {
                    if (calcRowsInfo.ContainsKey(i)) continue;
                    double.TryParse(grid[i, excelTotalColumnIndex].Value.ToString(), out num);
                    priceAccount += num;
                }
            }
            if (priceAccount < 0)
            {
                FrmMessage.ShowModal(string.Format("“{0}”不能为负数，请重新填写！\r\n否则此报价将为0！", gridTotal[calcRowIndex, 0].Value));
                LogHelper.WriteLog(string.Format("{0}:{1}", gridTotal[calcRowIndex, 0].Value, priceAccount));
                priceAccount = 0;
            }
            totalPrice = priceAccount;
            if (priceAccount >= 0)
            {
                if (isWanYuan)
                {
                    double total = priceAccount * 10000d;
                    if (total >= 1e12)
                    {
                        gridTotal[calcRowIndex, 1].Value = "总报价超出最大范围(范围:0 - 10000亿 之间)";
                        return;
                    }
                    if (isCNY)
                    {
                        string uperMoney = ConvertUpperPrice(total.ToString());
                        gridTotal[calcRowIndex, 1].Value = "小写：" + priceAccount.ToString(priceStrFormat) + "万元" + "\r\n" + "大写：" + uperMoney;
                    }
                    else
                    {
                        // Other currencies get only the number followed by the item's unit,
                        // without the uppercase line.
                        gridTotal[calcRowIndex, 1].Value = priceAccount.ToString(priceStrFormat) + mulPriceFileItem.Unit;
                    }
                }
                else
                {
                    if (priceAccount >= 1e12)
                    {
                        gridTotal[calcRowIndex, 1].Value = "总报价超出最大范围(范围:0 - 10000亿 之间)";
                        return;
                    }
                    if (isCNY)
                    {
                        string uperMoney = ConvertUpperPrice(priceAccount.ToString());
                        gridTotal[calcRowIndex, 1].Value = "小写：" + priceAccount.ToString(priceStrFormat) + "元" + "\r\n" + "大写：" + uperMoney;
                    }
                    else
                    {
                        gridTotal[calcRowIndex, 1].Value = priceAccount.ToString(priceStrFormat) + mulPriceFileItem.Unit;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 清单转换成html
        /// </summary>
        private void ConvertMulGridFromXmltoHtml()
        {
            string xmlTotalPath = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.MulTotalPriceGridXMLFileName);
            string xmlPath = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName);
            string htmlPath = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.MulPriceGridHtmlFileName);
            string finalHtmlPath = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.PriceTableHtmlFileName);
            Encoding ecoding = GetFileEncodeType(finalHtmlPath);
            StreamReader sr = new StreamReader(finalHtmlPath, ecoding);
            string str = sr.ReadToEnd();
            sr.Close();
            int count = Regex.Matches(str.ToLower(), @"</table>").Count;

            if (count == 2)
            {
                XmlInsertToHtmlHaveTwoTable(xmlTotalPath, xmlPath, finalHtmlPath);
            }
            else if (count == 1)
            {
                XmlInsertToHtmlHaveOneTable(xmlTotalPath, xmlPath, finalHtmlPath);
            }
            else
            {
                FrmMessage.ShowModal("报价表结构不正确！" + count);
                LogHelper.WriteLog("报价表结构不正确：" + count);

            }
        }
        /// <summary>
        /// Reads a serialized table as UTF-8 and converts it through utf8_gb2312 when the target
        /// document uses another encoding. Everything before the first "&lt;tr" is then replaced by
        /// a fixed full-width table opening tag.
        /// </summary>
        private string InsertTableToHtml(string xmlTableFile, Encoding ecoding)
        {
            StreamReader streamReader = new StreamReader(xmlTableFile, Encoding.UTF8);
            string htmlAll = streamReader.ReadToEnd();
            //如果编码不是UTF8则要进行UTF8转换
            if (ecoding != Encoding.UTF8)
            {
                htmlAll = utf8_gb2312(htmlAll);
            }
            streamReader.Close();
            string tablestart = "<table class=MsoTableGrid border=1 cellspacing=0 cellpadding=0 width=\"100%\"  style='width:100.0%;border-collapse:collapse;border:none;mso-border-alt:solid windowtext .5pt;  mso-yfti-tbllook:1184;mso-padding-alt:0cm 5.4pt 0cm 5.4pt'>";
            int startIndex = htmlAll.IndexOf("<tr");
            htmlAll = tablestart + htmlAll.Substring(startIndex, htmlAll.Length - startIndex);
            return htmlAll;
        }

        /// <summary>
        /// Splits the HTML into the part before the first table, the text between the two tables
        /// and the text after the second; 8 is the length of "&lt;/table&gt;". The item table from
        /// GetGridHtmlString and the totals XML each lose everything before their first "&lt;tr"
        /// and get the fixed table tag. The file is then rewritten in its detected encoding.
        /// </summary>
        private void XmlInsertToHtmlHaveTwoTable(string xmlTotalPath, string xmlPath, string htmlPath)
        {
            string MulStr = GetGridHtmlString(xmlPath);

            StreamReader streamReader = new StreamReader(xmlTotalPath, Encoding.UTF8);
            string TotalStr = streamReader.ReadToEnd();
            streamReader.Close();


            Encoding ecoding = GetFileEncodeType(htmlPath);
            StreamReader htmlReader = new StreamReader(htmlPath, ecoding);
            string htmlAll = htmlReader.ReadToEnd();
            htmlReader.Close();
            int tablestartIndex = htmlAll.IndexOf(@"<table", StringComparison.InvariantCultureIgnoreCase);
            int tableendIndex = htmlAll.IndexOf(@"</table>", StringComparison.InvariantCultureIgnoreCase);
            string htmlTitle = htmlAll.Substring(0, tablestartIndex);
            string htmlBody = htmlAll.Substring(tableendIndex + 8, htmlAll.Length - tableendIndex - 8);
            int tablestartIndex1 = htmlBody.IndexOf(@"<table", StringComparison.InvariantCultureIgnoreCase);
            int tableendIndex1 = htmlBody.IndexOf(@"</table>", StringComparison.InvariantCultureIgnoreCase);

            string body1 = htmlBody.Substring(0, tablestartIndex1);
            string body2 = htmlBody.Substring(tableendIndex1 + 8, htmlBody.Length - tableendIndex1 - 8);


            string tablestart = "<table class=MsoTableGrid border=1 cellspacing=0 cellpadding=0 width=\"100%\"  style='width:100.0%;border-collapse:collapse;border:none;mso-border-alt:solid windowtext .5pt;  mso-yfti-tbllook:1184;mso-padding-alt:0cm 5.4pt 0cm 5.4pt'>";

            //清单表格不在显示表格的属性 一级标题行等
            int startIndex = MulStr.IndexOf("<tr");
            MulStr = tablestart + MulStr.Substring(startIndex, MulStr.Length - startIndex);

            //总价表格
            int startIndex1 = TotalStr.IndexOf("<tr");
            TotalStr = tablestart + TotalStr.Substring(startIndex1, TotalStr.Length - startIndex1);

            string newHTML = htmlTitle + MulStr + body1 + TotalStr + body2;
            StreamWriter htmlWrite = new StreamWriter(htmlPath, false, ecoding);
            htmlWrite.Write(newHTML);
            htmlWrite.Close();

        }

        /// <summary>
        /// Keeps the text before the first "&lt;table" and after the last "&lt;/table&gt;", places
        /// the item table and then the totals table between them, and rewrites the file in its
        /// detected encoding.
        /// </summary>
        private void XmlInsertToHtmlHaveOneTable(string xmlTotalPath, string xmlPath, string htmlPath)
        {

            Encoding ecoding = GetType(htmlPath);
            StreamReader htmlReader = new StreamReader(htmlPath, ecoding);
            string htmlAll = htmlReader.ReadToEnd();
            htmlReader.Close();
            int tablestartIndex = htmlAll.IndexOf(@"<table", StringComparison.InvariantCultureIgnoreCase);
            int tableendIndex = htmlAll.LastIndexOf(@"</table>", StringComparison.InvariantCultureIgnoreCase);
            string htmlTitle = htmlAll.Substring(0, tablestartIndex);
            string htmlBody = htmlAll.Substring(tableendIndex + 8, htmlAll.Length - tableendIndex - 8);

            string MulStr = GetGridHtmlString(xmlPath);
            string totalStr = InsertTableToHtml(xmlTotalPath, ecoding);
            string newHTML = htmlTitle + MulStr + totalStr + htmlBody;

            StreamWriter htmlWrite = new StreamWriter(htmlPath, false, ecoding);
            htmlWrite.Write(newHTML);
            htmlWrite.Close();
        }

        /// <summary>
        /// 导出总价表格
        /// </summary>
        private void ExportTotalXml()
        {
            if (File.Exists(totalPriceXml)) File.Delete(totalPriceXml);
            try
            {
                if (gridTotal == null)
                {
                    return;
                }
                SourceGridTable table = new SourceGridTable()
                {
                    RowCount = gridTotal.RowsCount,
                    ColumnCount = gridTotal.ColumnsCount,
                    Width = gridTotal.Width,
                    SourceGridRows = new List<SourceGridRow>()
                };
                List<Point> cellLocation = new List<Point>();
                for (int i = 0; i < gridTotal.RowsCount; i++)
                {
                    SourceGridRow row = ((gridTotal.Rows[i]).Tag as SourceGridRow).DeepCloneBySerialize();
                    row.SourceGridColumns = new List<SourceGridCloumn>();
                    for (int j = 0; j < gridTotal.ColumnsCount; j++)
                    {
                        try
                        {
                            if (cellLocation.Contains(new Point(i, j)))//是合并单元格中的一个单元格
                                continue;
                            var cell = (Cell)gridTotal[i, j];
                            SourceGridCloumn cellInfo = (SourceGridCloumn)cell.Tag;
                            cellInfo.ContentValue = cell.Value != null ? cell.Value.ToString() : string.Empty;
                            row.SourceGridColumns.Add(cellInfo);

                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog(ex.Message, ex);
                        }
                    }
                    table.SourceGridRows.Add(row);
                }
                XmlSerializerHelper.SerializerToFile(table, totalPriceXml);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("保存多项报价总报价项失败！", e);
                throw e;
            }
        }
        /// <summary>
        /// 导出价格表
        /// </summary>
        private void SaveGridXml()
        {
            if (File.Exists(mulPriceXmlPath)) File.Delete(mulPriceXmlPath);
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
                sourceGridInfo.ForbidAddNewRow = mulTableInfo.IsForbidAddNewRow.ToString().ToLower();
                List<Point> cellLocation = new List<Point>();
                for (int i = 0; i < gridMulPrice.RowsCount; i++)
                {
                    SourceGridRow row = ((gridMulPrice.Rows[i]).Tag as SourceGridRow).DeepCloneBySerialize();
                    row.SourceGridColumns = new List<SourceGridCloumn>();
                    row.Height = "30";
                    if (i == 0)
                    {
                        row.IsCanFillRow = isCanRowEdit ?? row.IsCanFillRow;
                    }
                    for (int j = 0; j < gridMulPrice.ColumnsCount; j++)
                    {
                        // Each cell, once written, records every position its span covers, so the
                        // other positions of a merged cell are skipped. A cell at (2,1) spanning 2
                        // rows and 2 columns marks (2,1), (2,2), (3,1) and (3,2).
                        if (cellLocation.Contains(new Point(i, j)))//是合并单元格中的一个单元格
                            continue;
                        var cell = (Cell)gridMulPrice[i, j];
                        SourceGridCloumn cellInfo = new SourceGridCloumn();
                        cellInfo.ContentValue = cell.Value != null ? cell.Value.ToString() : string.Empty;
                        cellInfo.Rowspan = cell.RowSpan.ToString();
                        cellInfo.Colspan = cell.ColumnSpan.ToString();
                        cellInfo.RealCol = cell.Column.Index.ToString();//实际Cell处于的列，修复由于插入列方式引起的列错误问题。
                        // Only these cell types are kept; every other cell is saved as
                        // "defaultCell".
                        if (cell.CellType != null && (cell.CellType == "totalPriceCell" || cell.CellType.ToLower() == "datetime" || cell.CellType.ToLower() == "combobox" || cell.CellType == "bidderName"))
                        {
                            cellInfo.CellType = cell.CellType;
                        }
                        else
                            cellInfo.CellType = "defaultCell";
                        if (mulTitleRowList.Contains(i))   //保存表格的行标题
                        {
                            // Widths are stored as a rounded percentage of the grid width: a
                            // 175-pixel column in an 878-pixel grid gives 19.93, saved as "20%".
                            int width = Convert.ToInt32(gridMulPrice[i, j].Column.Width / Convert.ToSingle(gridMulPrice.Width) * 100);
                            cellInfo.Width = width + "%";
                            cellInfo.IsEdit = true.ToString();
                            var firstRow = (Cell)gridMulPrice[0, j];
                            if (firstRow.Tag != null)
                            {
                                var columnInfo = (GridHeaderAttribute)firstRow.Tag;
                                cellInfo.IsNeedFill = columnInfo.IsNeedFill;
                                cellInfo.Type = columnInfo.Type;

                                cellInfo.IsMust = columnInfo.IsMust;
                                cellInfo.ColType = columnInfo.ColType;
                                cellInfo.IsVisible = columnInfo.IsVisible;
                                cellInfo.IsCumulative = columnInfo.IsCumulative;
                                cellInfo.ColHeaderAlignment = columnInfo.ColHeaderAlignment;
                                cellInfo.ContentAlignment = columnInfo.ContentAlignment;

                                cellInfo.CanEval = columnInfo.CanEval;
                                cellInfo.BaseFormula = columnInfo.BaseFormula;
                                cellInfo.FormulaExpress = columnInfo.FormulaExpress;
                                cellInfo.SelectJson = columnInfo.SelectJson;



                            }
                            else
                            {
                                // A column without a header Tag is saved as a visible, fillable,
                                // optional string column.
                                cellInfo.IsNeedFill = true.ToString();
                                cellInfo.Type = "string";
                                cellInfo.IsMust = false.ToString();
                                cellInfo.ColType = "string";
                                cellInfo.IsVisible = true.ToString();
                                cellInfo.IsCumulative = false.ToString();
                            }
                        }
                        else   //保存表格的内容行
                        {

                            var columnInfo = (Cell)gridMulPrice[0, j];
                            if (columnInfo.Tag != null)
                            {
                                var ctag = (GridHeaderAttribute)columnInfo.Tag;
                                cellInfo.ColType = ctag.ColType;
                            }
                            else
                            {
                                cellInfo.ColType = "string";
                            }
                            if (columnInfo.CellType.ToLower() == "combobox")
                            {
                                var cbm = gridMulPrice[i, j];
                                var ed = (ComboBox)((ICellVirtual)(cbm)).Editor;
                                var kkk = ed.Control.Tag != null ? (ed.Control.Tag as List<ComboboxValueModel>) : null;
                                if (kkk != null)
                                {
                                    var p = kkk.Find(o => o.ItemLabel == (gridMulPrice[i, j].Value != null ? gridMulPrice[i, j].Value.ToString().Trim() : ""));
                                    if (p != null)
                                    {
                                        cellInfo.SelectedValue = p.ItemValue ?? "";
                                    }
                                }
                            }
                            if (dateTimeColList.Contains(j))
                            {
                                if (!string.IsNullOrEmpty(cellInfo.ContentValue))
                                {
                                    DateTime curDateTime = DateTime.Now;
                                    if (DateTime.TryParse(cellInfo.ContentValue, out curDateTime))
                                    {
                                        cellInfo.ContentValue = curDateTime.ToString("yyyy-MM-dd");
                                    }

                                }

                            }
                        }
                        row.SourceGridColumns.Add(cellInfo);
                        for (int r = 0; r < cell.RowSpan; r++)
                        {
                            for (int c = 0; c < cell.ColumnSpan; c++)
                            {
                                cellLocation.Add(new Point(i + r, j + c));
                            }
                        }
                    }
                    sourceGridInfo.SourceGridRows.Add(row);
                }
                //保存时，把隐藏列重新插进来
                if (BaseCommonHelper.IsHasData(notVisibleColList))

                {
                    // Hidden columns are not in the grid. Each saved row therefore gets the hidden
                    // column objects appended from the mulTableInfo row at the same position, with
                    // the ColType taken from mulTableInfo row 0. This positional pairing matches
                    // lblDelRow's refusal to delete original rows while a column is hidden.
                    notVisibleColList.ForEach(c =>
                    {
                        sourceGridInfo.SourceGridRows.ForEach(d =>
                        {
                            var column = mulTableInfo.SourceGridRows[sourceGridInfo.SourceGridRows.IndexOf(d)].SourceGridColumns[c];//从原始表格中拿到对应的列
                            column.ColType = mulTableInfo.SourceGridRows[0].SourceGridColumns[c].ColType;//因为隐藏列的列类型在后续的导出表格的HTML时需要用，无法变更列类型，
                            d.SourceGridColumns.Add(column);
                        });
                    });
                }
                XmlSerializerHelper.SerializerToFile(sourceGridInfo, mulPriceXmlPath);
                mulTableInfo = sourceGridInfo;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message, e);
                throw e;
            }
        }

        /// <summary>
        /// 把报价文件的数据转移到BidPrice.xml
        /// </summary>
        private void TotalGridXmlToPriceXml()
        {
            try
            {
                BidPriceInfoList bidPriceItemInfoList = new BidPriceInfoList();
                BidPriceInfo bidPriceItemInfo = new BidPriceInfo();
                bidPriceItemInfoList.BidPriceItems.Add(bidPriceItemInfo);
                bidPriceItemInfo.PriceItem = null;
                bidPriceItemInfo.PriceDetailFileName = Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName;
                for (int i = 0; i < gridTotal.RowsCount; i++)
                {
                    Cell headCell = (Cell)gridTotal[i, 0];
                    PriceItem priceItem = new PriceItem();
                    priceItem.IsPriceItem = new CData("00");
                    // Both total rows are flagged as price items (IsPriceItem "01", PriceType
                    // "01") with the codes SetTotalRow stored in BidPriceHelper; all other rows
                    // stay "00".
                    if (i == noTaxTotalRowIndex)
                    {
                        priceItem.Code = new CData(BidPriceHelper.noTaxTotalPriceCode);
                        priceItem.IsPriceItem = new CData("01");
                        priceItem.PriceType = new CData("01");
                    }
                    else if (i == totalRowIndex)
                    {
                        priceItem.Code = new CData(BidPriceHelper.taxTotalPriceCode);
                        priceItem.IsPriceItem = new CData("01");
                        priceItem.PriceType = new CData("01");
                    }

                    if (i == bidPriceRowIndex || i == noTaxTotalRowIndex)
                    {
                        if (headCell.Value != null)
                        {
                            priceItem.Name = new CData(headCell.Value.ToString());
                        }
                        Cell cell2 = (Cell)gridTotal[i, 1];
                        if (cell2.Value != null)
                        {
                            GetPriceValue(cell2, priceItem);
                        }
                        GetUnitAndResetPrice(priceItem);
                        if (i == bidPriceRowIndex)
                        {
                            bidPriceItemInfo.PriceItem = priceItem;
                        }
                        else
                        {
                            bidPriceItemInfo.PriceItems.Add(priceItem);
                        }
                    }
                    else
                    {
                        Cell headCell1 = (Cell)gridTotal[i, 0];
                        if (headCell1.Value != null)
                        {
                            priceItem.Name = new CData(headCell1.Value.ToString());
                            GridRow row = gridTotal.Rows[i];
                            if (row.Tag != null && row.Tag is SourceGridRow tag)
                            {
                                if (!string.IsNullOrEmpty(tag.RowType))
                                {
                                    priceItem.Code = new CData(tag.RowType);
                                }
                            }
                        }
                        Cell cell2 = (Cell)gridTotal[i, 1];
                        if (cell2.Value != null)
                        {
                            GetPriceValue(cell2, priceItem);
                            priceItem.ContentValue = new CData(cell2.Value.ToString());
                        }
                        bidPriceItemInfo.PriceItems.Add(priceItem);
                    }
                }
                string path = Consts.BidEditPath + "\\BidPrice.xml";
                XmlSerializerHelper.SerializerToFile(bidPriceItemInfoList, "bidPriceList", path);

                if (SettingConfig.SystemConfigManager().GetIsCreateBidPriceTECXml())
                {
                    BidPriceInfoList bidPriceListForTec = new BidPriceInfoList();
                    BidPriceInfo p = bidPriceItemInfo.Clone() as BidPriceInfo;
                    p.PriceItem = null;
                    bidPriceListForTec.BidPriceItems.Add(p);
                    string path2 = System.IO.Path.Combine(Consts.BidEditPath, @"BidPriceTec.xml");
                    XmlSerializerHelper.SerializerToFile(bidPriceListForTec, "bidPriceList", path2);
                }


            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message, e);
                throw e;
            }
        }
        /// <summary>
        /// 获取文件表格数据
        /// </summary>
        private void FileAnalyze()
        {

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
            calcColumnIndexList = new List<int>();
            calcFormulaDict = new Dictionary<int, string>();
            comboxDict = new Dictionary<int, List<ComboboxValueModel>>();
            dateTimeColList = new List<int>();
            newEditColList = new List<int>();
            formulaIndexColList = new List<int>();

            lblAddRow.Visible = !mulTableInfo.IsForbidAddNewRow;
            lblDelRow.Visible = !mulTableInfo.IsForbidAddNewRow;
            colNameList = new List<string>();
            for (int i = 0; i < mulTableInfo.SourceGridRows.Count; i++)
            {
                bool isTitle = false;
                SourceGridRow row = mulTableInfo.SourceGridRows[i];
                if (row == null) continue;
                if (row.IsTitle != null)
                {
                    isTitle = Convert.ToBoolean(row.IsTitle);
                }
                // The alignment lists are filled from the first row that yields a right-aligned
                // column; until one does, each following row is scanned as well.
                if (rightColumnIndexList.Count == 0)//这种情况下仅需要查询出一行表头数据即可
                {
                    if (row.SourceGridColumns != null && row.SourceGridColumns.Count > 0)
                    {
                        foreach (SourceGridCloumn column in row.SourceGridColumns.FindAll(column => column.ContentAlignment != null))
                        {
                            if (column.ContentAlignment.ToLower().Equals("alignmentright"))
                            {
                                rightColumnIndexList.Add(row.SourceGridColumns.IndexOf(column));
                            }
                            else if (column.ContentAlignment.ToLower().Equals("alignmentcenter"))
                            {
                                centerColumnIndexList.Add(row.SourceGridColumns.IndexOf(column));
                            }
                        }
                    }
                }
                if (isTitle)
                {
                    if (!mulTitleRowList.Contains(i))
                    {
                        mulTitleRowList.Add(i);
                    }
                    for (int j = 0; j < row.SourceGridColumns.Count; j++)
                    {
                        bool IsInt = false;//是否是单价列或总价列或数值类型列
                        var column = row.SourceGridColumns[j];
                        string ctype = column.ColType ?? "string";
                        // ColType marks the taxed and untaxed price columns and the number column;
                        // for each kind, the last title column wins.
                        switch (ctype)
                        {
                            case "taxinTotalPrice":
                                priceColIndex = j;
                                IsInt = true;
                                break;
                            case "taxexTotalPrice":
                                noTaxPriceColIndex = j;
                                IsInt = true;
                                break;
                            case "number":
                                numberColIndex = j;
                                IsInt = true;
                                break;
                        }
                        if (column.CellType == "combobox"&&!string.IsNullOrEmpty(column.SelectJson))
                        {
                            if (!comboxDict.ContainsKey(j))
                            {
                                var jsonv = JsonResolveTool.Deserialize<List<ComboboxValueModel>>(column.SelectJson);
                                if (jsonv != null)
                                {
                                    comboxDict.Add(j, jsonv);
                                }
                            }
                        }
                        if (column.CellType == "datetime")
                        {
                            if (!dateTimeColList.Contains(j))
                            {
                                dateTimeColList.Add(j);
                            }
                        }
                        // A formula column is also added to newEditColList so the Excel import may
                        // write into it. calcFormulaDict.Add would throw on a duplicate key, but
                        // formulaIndexColList is checked first.
                        if (column.BaseFormula == "1")
                        {
                            if (!formulaIndexColList.Contains(j))
                            {
                                calcFormulaDict.Add(j, column.FormulaExpress);
                                formulaIndexColList.Add(j);
                                newEditColList.Add(j);   //将指定列设置为可编辑列
                            }
                        }
                        if (column.CanEval == "1")
                        {
                            if (!calcColumnIndexList.Contains(j))
                            {
                                calcColumnIndexList.Add(j);
                            }
                        }
                        // Convert.ToBoolean returns false for a null IsNeedFill, so such a column
                        // is not editable.
                        if (Convert.ToBoolean(column.IsNeedFill) && !editColList.Contains(j))
                        {
                            editColList.Add(j);
                            newEditColList.Add(j);   //将指定列设置为可编辑列
                        }
                        else
                        {
                            notEditColList.Add(j);
                        }
                        if (column.IsMustFillCell)
                        {
                            mulIsMustColList.Add(j);
                        }

                        if (string.IsNullOrEmpty(column.IsVisible))
                        {
                            if (!visibleColList.Contains(j))
                                visibleColList.Add(j);
                        }
                        else if (Convert.ToBoolean(column.IsVisible.ToLower()))
                        {
                            if (!visibleColList.Contains(j))
                                visibleColList.Add(j);
                        }
                        else
                        {
                            notVisibleColList.Add(j);
                        }
                        if (column.Type != null && column.Type.ToLower().Equals("number") || IsInt)
                        {
                            numberColList.Add(j);
                        }
                    }
                }
            }
            GetPriceFormat(out priceStrFormat, out isWanYuan);
        }

        /// <summary>
        /// Reads the price text of a total cell into the item. For the "小写：X\r\n大写：Y" form, Value
        /// keeps the trimmed text between the three-character prefix and "大写：", so
        /// "小写：12.5万元\r\n大写：…" gives "12.5万元". ContentValue keeps the full text.
        /// </summary>
        private void GetPriceValue(Cell c2, PriceItem pItem)
        {
            string obj_value = c2.Value.ToString().Trim();
            string txt = c2.Value.ToString().Trim();
            // 对报价的价格进行处理,如果前面是单位：xxx大写：xxx,那么就只取出xxx
            if (obj_value.StartsWith("小写：") && obj_value.Contains("大写："))
            {
                int index = obj_value.IndexOf("大写：");
                obj_value = obj_value.Substring(3, index - 3).Trim();

                pItem.Value = new CData(obj_value);
            }
            else
            {
                pItem.Value = new CData(obj_value);
            }
            pItem.ContentValue = new CData(txt);
        }

        /// <summary>
        /// Fills in currency and unit, then reduces Value to a plain number. Currency comes from
        /// the item when it has both code and name, else from the bracketed text of the unit
        /// (looked up by name through GetMoneyProp). A "%" unit leaves it empty, and anything else
        /// defaults to CNY.
        /// </summary>
        private void GetUnitAndResetPrice(PriceItem pItem)
        {
            string unitStr = this.unitStr;
            if (mulPriceFileItem.CurrencyCode != null && !string.IsNullOrEmpty(mulPriceFileItem.CurrencyCode.ToString())
                                                                && mulPriceFileItem.CurrencyName != null && !string.IsNullOrEmpty(mulPriceFileItem.CurrencyName.ToString()))
            {
                pItem.CurrencyName = mulPriceFileItem.CurrencyName;
                pItem.CurrencyCode = mulPriceFileItem.CurrencyCode;
            }
            else if (unitStr.Contains("(") || unitStr.Contains("（"))//获取小括号中的文字：
            {
                // Full-width brackets are normalized first, so "元（人民币）" yields currency name "人民币"
                // and unit "元".
                unitStr = unitStr.Replace("（", "(").Replace("）", ")");
                pItem.CurrencyName = new CData(unitStr.Substring(unitStr.IndexOf("(") + 1, unitStr.IndexOf(")") - unitStr.IndexOf("(") - 1));
                MoneyProptyList mp = GetMoneyProp(pItem);
                pItem.CurrencyCode = new CData(mp == null ? string.Empty : mp.CurrencyCode);
                // The local copy of unitStr is shortened to the part before the bracket. The
                // field keeps the full unit text.
                unitStr = unitStr.Substring(0, unitStr.IndexOf("("));
            }
            else if (unitStr.Contains("%"))
            {
                pItem.CurrencyUnit = new CData(string.Empty);
                pItem.CurrencyCode = new CData(string.Empty);
            }
            else  //没有括号的情况下，默认设置为人民币
            {
                pItem.CurrencyName = new CData("人民币");
                pItem.CurrencyCode = new CData("CNY");
            }
            string pValue = "";
            if (!string.IsNullOrEmpty(pItem.Value))
            {
                // The pattern removes every character that is not a digit or '.', so "12.5万元"
                // becomes "12.5"; a leading '-' is removed too.
                pValue = System.Text.RegularExpressions.Regex.Replace(pItem.Value.ToString(), "[^\\d.\\d]", "");
            }
            if (!string.IsNullOrEmpty(pItem.Value))
            {
                // In ten-thousand units the number is scaled to plain units: "12.5" becomes
                // "125000".
                if (isWanYuan)
                {
                    double valueNum;
                    double.TryParse(pValue, out valueNum);
                    pItem.Value = new CData((valueNum * 10000d).ToString());
                }
                else
                {
                    pItem.Value = new CData(pValue);
                }
            }

            pItem.Unit = new CData(unitStr);
        }
        /// <summary>
        /// 获得干净的文件html字符串
        /// </summary>
        /// <param name="xmlPath"></param>
        /// <returns></returns>
        private string GetGridHtmlString(string xmlPath)
        {
            try
            {
                WELRITEC.BidPriceLibrary.FileHelper.Table value = new WELRITEC.BidPriceLibrary.FileHelper.Table();
                value = XmlSerializerHelper.DeserializerFromFile<WELRITEC.BidPriceLibrary.FileHelper.Table>(xmlPath, "table");
                if (value != null)
                {
                    //去除隐藏列
                    if (notVisibleColList != null)
                    {
                        foreach (var td in value.Tr)
                        {
                            for (int c = td.Td.Count - 1; c >= 0; c--)
                            {
                                if (notVisibleColList.Contains(c))
                                {
                                    td.Td.RemoveAt(c);
                                }
                            }
                        }
                    }
                }
                XmlSerializer serializer = new XmlSerializer(value.GetType());
                MemoryStream ms = new MemoryStream();
                serializer.Serialize(ms, value);
                string returnStr = Encoding.UTF8.GetString(ms.ToArray());
                ms.Close();
                return returnStr;
            }
            catch (Exception Ex)
            {
                FrmMessage.ShowModal("系统处理报价表数据时出错，请重新打开再试");
                LogHelper.WriteLog("生成pdf去除隐藏列时出错", Ex);
            }
            return "";


        }
        /// <summary>
        /// 把小写报价转换为大写
        /// </summary>
        /// <param name="lowerPrice"></param>
        /// <returns></returns>
        private string ConvertUpperPrice(string lowerPrice)
        {
            try
            {
                decimal d1 = decimal.Parse(lowerPrice);
                Comm.Library.RMBConvert rmbConvert = new Comm.Library.RMBConvert();
                return rmbConvert.RMBMoney(d1);
            }
            catch (Exception e1)
            {
                LogHelper.WriteLog(e1.Message, e1);
                return "";
            }
        }
        /// <summary>
        /// 粘贴数据到表格
        /// </summary>
        /// <param name="clipboardStr"></param>
        /// <param name="operateType"></param>
        /// <param name="g"></param>
        private void ConverFromExcelToGrid(string clipboardStr, OperateDataType operateType, Grid g)
        {
            isImportExcel = true;
            // RemoveEmptyEntries drops blank lines, including the empty piece after a trailing
            // CRLF.
            string[] rowArray = clipboardStr.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            if (rowArray.Length == 0)
            {
                isImportExcel = false;
                return;
            }
            List<string> rowTempList = new List<string>();
            // Keeps non-empty lines; filling backwards and then reversing leaves them in their
            // original order.
            for (int i = rowArray.Length - 1; i >= 0; i--)
            {
                if (!string.IsNullOrEmpty(rowArray[i]))
                {
                    rowTempList.Add(rowArray[i]);
                }
            }
            rowTempList.Reverse();
            if (rowTempList.Count == 0)
            {
                isImportExcel = false;
                return;
            }
            var region = this.gridMulPrice.Selection.GetSelectionRegion();
            if (region.m_RangeCollection.Count == 0)
            {
                isImportExcel = false;
                return;
            }
            int startRow = region.m_RangeCollection[0].Start.Row == 0 ? 1 : region.m_RangeCollection[0].Start.Row;//如果选择单元格是第一行，则从第二行开始填写
            int startColumn = region.m_RangeCollection[0].Start.Column;
            //行数不足，自动添加
            if (g.RowsCount - startRow < rowTempList.Count)
            {
                int addCount = rowTempList.Count - (g.RowsCount - startRow);
                if (mulTableInfo.IsForbidAddNewRow) //禁止添加新行
                {
                    for (int rt = 0; rt < addCount; rt++)
                    {
                        rowTempList.RemoveAt(rowTempList.Count - 1);
                    }
                    addCount = 0;
                }
                for (int rc = 0; rc < addCount; rc++)
                {
                    InserRowMethod(gridMulPrice.Rows.Count, true);
                }

                ResetGridSize();
            }
            // Column and cell types come from row 0 of the last saved XML file rather than the
            // live grid; an empty file ends the paste.
            SourceGridTable sourceGridInfo = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(mulPriceXmlPath, "table");
            if (sourceGridInfo == null || sourceGridInfo.SourceGridRows == null || sourceGridInfo.SourceGridRows.Count == 0)
            {
                LogHelper.WriteLog("导入/粘贴数据时，分项报价表xml数据为空");
                isImportExcel = false;
                return;
            }
            int cell_MaxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
            for (int i = 0; i < rowTempList.Count; i++)
            {
                string[] cells = rowTempList[i].Split('\t');
                // A line fills at most as many columns as remain to the right of startColumn, less
                // the hidden columns.
                int colmun = (g.ColumnsCount - startColumn - notVisibleColList.Count) < cells.Length ? (g.ColumnsCount - startColumn - notVisibleColList.Count) : cells.Length;
                //如果复制的行数大于表格应填行，而又不可自动添加行，则只处理表格应填的行
                for (int j = 0; j < colmun; j++)
                {
                    bool isSkipCurRowForbitEditInfoRow = false;
                    cells[j] = cells[j].Trim('"');
                    // The j-th clipboard cell goes to the j-th visible column from startColumn on,
                    // so hidden columns are skipped over.
                    int col = visibleColList[visibleColList.IndexOf(startColumn) + j];

                    SourceGridRow gridRow = sourceGridInfo.SourceGridRows[0];
                    string type = gridRow.SourceGridColumns[col].Type ?? "string";
                    // Only RIGHTPASTE checks that a combobox value matches one of its labels and
                    // that a date column value parses.
                    if (operateType == OperateDataType.RIGHTPASTE)//如果是右击粘贴则不需要切换到相应的编辑控件，可直接赋值
                    {
                        //如果是下拉列表，禁止粘贴
                        string celltype = gridRow.SourceGridColumns[col].CellType;
                        if (celltype.ToLower() == "combobox")
                        {
                            if (comboxDict.ContainsKey(col))
                            {
                                var kkk = new List<ComboboxValueModel>();
                                comboxDict.TryGetValue(col, out kkk);
                                if (kkk.Count > 0 && !kkk.Any(o => o.ItemLabel == (cells[j].ToString().Trim())))
                                {
                                    string str = "";
                                    kkk.ForEach(o =>
                                    {
                                        str = str + o.ItemLabel + ",";
                                    });
                                    FrmMessage.ShowModal(string.Format("第{0}行第{1} 列中的数据不符合要求（请确保Excel中此数据为文本格式），填写范围[{2}]。", startRow + i, col + 1, str));
                                    continue;
                                }
                            }
                            
                        }
                        else if (celltype == "datetime")
                        {
                            DateTime curDateTime = DateTime.Now;
                            if (dateTimeColList.Contains(col))
                            {
                                if (!string.IsNullOrEmpty(cells[j].ToString().Trim()) && !DateTime.TryParse(cells[j].ToString().Trim(), out curDateTime))
                                {
                                    FrmMessage.ShowModal(string.Format("第{0}行第{1} 列中的数据不不是有效日期格式，请填写有效的日期，如：2022-11-03。", startRow + i, col + 1));
                                    continue;
                                }
                            }
                        }
                    }
                    // Numeric and price columns accept only text that double.TryParse reads; an
                    // empty cell passes.
                    if (type == "number" || priceColIndex == col || noTaxPriceColIndex == col)
                    {
                        string cellValue = cells[j];
                        if (!string.IsNullOrEmpty(cellValue))
                        {
                            bool isNumber;
                            double num;
                            isNumber = double.TryParse(cellValue, out num);
                            if (!isNumber)
                            {
                                FrmMessage.ShowModal(string.Format("第{0}行第{1} 列必须是数字！", startRow + i, col + 1));
                                continue;
                            }
                        }
                    }
                    if (cells[j].Length > cell_MaxLength)
                    {
                        FrmMessage.ShowModal(string.Format("第{0}行{1}列 数据超过最大长度限制{2}个字符", startRow + i, col + 1, cell_MaxLength));
                        continue;
                    }

                    // Only a row marked buildByOneselfRow, as a string Tag or as the BuildRowType of
                    // a SourceGridRow Tag, counts as user-added and accepts any column. Every other
                    // row accepts only editable columns, unless the setting is "true" and no column
                    // is hidden.
                    if (gridMulPrice.Rows[startRow + i].Tag != null && gridMulPrice.Rows[startRow + i].Tag is string)
                    {
                        string rowTag = gridMulPrice.Rows[startRow + i].Tag as string;
                        if (rowTag != "buildByOneselfRow")
                        {
                            isSkipCurRowForbitEditInfoRow = true;
                        }
                    }
                    else if (gridMulPrice.Rows[startRow + i].Tag is SourceGridRow)
                    {
                        if (((SourceGridRow)gridMulPrice.Rows[startRow + i].Tag).BuildRowType != "buildByOneselfRow")
                        {
                            isSkipCurRowForbitEditInfoRow = true;
                        }
                    }
                    else
                    {
                        isSkipCurRowForbitEditInfoRow = true;
                    }
                    if (isSkipCurRowForbitEditInfoRow)
                    {
                        // Restricted rows take a value only in an editable column, or in any
                        // column when the setting is "true" and nothing is hidden. Date columns
                        // there store a parsed DateTime or "", and show a message when the text
                        // does not parse.
                        if (editColList.Contains(col) || (isAbsolutelyCanEditMulPriceRowData == "true" && notVisibleColList.Count == 0))
                        {
                            if (dateTimeColList.Contains(col))
                            {
                                if (string.IsNullOrEmpty(cells[j]))
                                {
                                    g[startRow + i, col].Value = "";
                                }
                                else
                                {
                                    DateTime dateValue;
                                    if (DateTime.TryParse(cells[j], out dateValue))
                                    {
                                        g[startRow + i, col].Value = dateValue;
                                    }
                                    else
                                    {
                                        FrmMessage.ShowModal(string.Format("第{0}行第{1} 列中的数据不不是有效日期格式，请填写有效的日期，如：2022-11-03。", startRow + i, col + 1));
                                    }

                                }
                            }
                            else
                            {
                                g[startRow + i, col].Value = cells[j];
                            }
                        }
                    }
                    else
                    {
                        // Writing a value raises OnValueChanged, which still recomputes the row's
                        // formulas; isImportExcel holds back only the total re-sum until the end.
                        g[startRow + i, col].Value = cells[j];
                    }

                }
            }
            isImportExcel = false;
            ReCalcTotalPrice(gridMulPrice);
        }
        /// <summary>
        /// 导入文件格式判断
        /// </summary>
        /// <param name="priceSheet"></param>
        /// <returns></returns>
        private bool CheckImportFile(NPOI.SS.UserModel.ISheet priceSheet)
        {
            bool isValidate = true;
            bool isExistHead = false;

            int i = priceSheet.FirstRowNum;
            int visibleColCount = 0; //可见列
            if (visibleColList != null)
            {
                visibleColCount = visibleColList.Count;
            }
            try
            {
                int firstColIndex = visibleColList[0];
                string firstHeader = gridMulPrice[0, firstColIndex].Value.ToString();
                foreach (NPOI.SS.UserModel.IRow row in priceSheet)
                {
                    if (row != null && row.GetCell(0) != null
                        && firstHeader == row.GetCell(0).ToString().Trim())
                    {
                        isExistHead = true;
                        startRowIndex = row.RowNum + 1;
                        if (visibleColCount != row.Cells.Count)
                        {
                            return false;
                        }
                        for (int x = 0; x < visibleColList.Count; x++)
                        {
                            int index = visibleColList[x];
                            if (row.GetCell(x) != null)
                            {
                                if (gridMulPrice[0, index].Value.ToString().Trim() != row.GetCell(x).ToString().Trim())
                                {
                                    isValidate = false;
                                    break;
                                }
                            }
                        }
                    }

                    i++;
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.ToString());
                throw new Exception(ex.Message);
            }
            if (isExistHead)
                return isValidate;
            else
                return false;
        }

        /// <summary>
        /// 判断导入的费用名称、<AdUnit>、<Unit>
        /// </summary>
        /// <returns></returns>
        private bool CheckImportFileRowData(ProcessStatus process, NPOI.SS.UserModel.ISheet priceSheet, List<int> systemRowList, out string message)
        {
            message = "";
            bool isValidate = true;
            string tempStr = "";

            int i = priceSheet.FirstRowNum;
            try
            {
                process.Message = "正在校验行数...";
                process.Percentage = 0;
                if (systemRowList.Count > priceSheet.LastRowNum + 1 - startRowIndex)
                {
                    BaseCommonHelper.ControlInvoke(this, delegate () { FrmMessage.ShowModal("导入的数据行数少于招标规定的行数"); }, false);
                    return false;
                }
                for (int r = 0; r < systemRowList.Count; r++)
                {

                    process.Message = string.Format("正在校验数据,共{0}条数据,当前正在导入第{1}条,剩余{2}条", systemRowList.Count, r + 1, systemRowList.Count - r);
                    process.Percentage = ((r + 1) * 100) / (systemRowList.Count * 1.0);
                    bool isSkipCurRowForbitEditInfoRow = false;
                    NPOI.SS.UserModel.IRow row = priceSheet.GetRow(startRowIndex + r);
                    if (row == null) continue;
                    int gridrowIndex = systemRowList[r];
                    for (int i2 = 0; i2 < visibleColList.Count; i2++)
                    {
                        int index = visibleColList[i2];
                        // The first visible column is skipped when the grid cell has a value and
                        // spans more than one column.
                        if (i2 == 0 && gridMulPrice[gridrowIndex, index] != null && gridMulPrice[gridrowIndex, index].Value != null && gridMulPrice[gridrowIndex, index].Range.ColumnsCount > 1)
                        {
                            continue;
                        }
                        if (!editColList.Contains(index))
                        {
                            if (gridMulPrice[gridrowIndex, index].Value != null && gridMulPrice[gridrowIndex, index].Value.ToString().Trim() != (row.GetCell(i2) != null ? row.GetCell(i2).ToString().Trim() : string.Empty))
                            {
                                BaseCommonHelper.ControlInvoke(this, delegate () { FrmMessage.ShowModal(string.Format("导入第{0}行第{1}列中的数据与招标文件规定不符", gridrowIndex, i2 + 1)); }, false);
                                return false;
                            }
                        }

                    }
                    if (!isValidate) break;

                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.ToString());
                throw new Exception(ex.Message);
            }
            return isValidate;
        }
        /// <summary>
        /// 判断导入的Excel中所有有值的单元格长度是否超出最大长度限制
        /// </summary>
        /// <param name="priceSheet"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        private bool CheckImportEditorLength(NPOI.SS.UserModel.ISheet priceSheet, out string message)
        {
            message = "";
            int cell_MaxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
            int startnum = priceSheet.FirstRowNum + 1;
            int endnum = priceSheet.LastRowNum;
            for (int i = startnum; i <= endnum; i++)
            {
                NPOI.SS.UserModel.IRow row = priceSheet.GetRow(i);
                if (row == null) continue;
                for (int j = 0; j < row.Cells.Count; j++)
                {
                    NPOI.SS.UserModel.ICell cell = row.GetCell(j);
                    if (cell != null && cell.ToString().Length > cell_MaxLength)
                    {
                        message = string.Format("导入数据的 第{0}行{1}列 数据超过最大长度限制{2}个字符", i, j + 1, cell_MaxLength);
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// 复制时限制复制长度
        /// </summary>
        private void CheckCopyLength(Grid grid)
        {
            var region = grid.Selection.GetSelectionRegion();
            if (region != null)
            {
                int startRow = region.m_RangeCollection[0].Start.Row == 0 ? 1 : region.m_RangeCollection[0].Start.Row;
                int startColumn = region.m_RangeCollection[0].Start.Column;
                string clipboardStr = Clipboard.GetText();
                if (!string.IsNullOrEmpty(clipboardStr))
                {
                    if (grid[startRow, startColumn] != null)
                    {
                        int cell_MaxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                        string textValue = "";
                        int selectLength = 0;
                        TextBox txt_textbox = (TextBox)grid[startRow, startColumn].Editor;
                        selectLength = txt_textbox.Control.SelectionLength;
                        textValue = txt_textbox.Control.Text;
                        int txtValueLength = textValue.Length;
                        if (clipboardStr.Length + txtValueLength - selectLength > cell_MaxLength)
                        {
                            grid[startRow, startColumn].Value = textValue;
                            FrmMessage.ShowModal(string.Format("您录入的长度已超过最大长度，最大长度为{0}", cell_MaxLength));
                            return;
                        }
                        if (grid.Name == gridMulPrice.Name && IsNumberColumn(startColumn))
                        {
                            double cellValue;
                            bool result = double.TryParse(clipboardStr, out cellValue);
                            if (!result)
                            {
                                FrmMessage.ShowModal(string.Format("只能粘贴数字"));
                                return;
                            }
                        }
                        lblName.Focus();
                        grid[startRow, startColumn].Value = clipboardStr;
                    }
                }
            }
        }
        /// <summary>
        /// 获取报价单位
        /// </summary>
        /// <param name="pItem"></param>
        /// <returns></returns>
        private MoneyProptyList GetMoneyProp(PriceItem pItem)
        {
            string moneyAppConfig;
            string[] appConfigs = System.Configuration.ConfigurationManager.AppSettings.GetValues("gxebdprice_bidCurrency");
            if (appConfigs != null && appConfigs.Length > 0)
            {
                moneyAppConfig = appConfigs[0];
            }
            else
            {
                moneyAppConfig = "CNY|人民币|元";
            }
            List<MoneyProptyList> moneyPropList = GetMoneyProps(moneyAppConfig);
            return moneyPropList.Find(c => c.CurrencyName.Equals(pItem.CurrencyName.Value));
        }
        /// <summary>
        /// 获取所有报价单位
        /// </summary>
        /// <param name="moneyAppConfig"></param>
        /// <returns></returns>
        private List<MoneyProptyList> GetMoneyProps(string moneyAppConfig)
        {
            List<MoneyProptyList> props = new List<MoneyProptyList>();
            try
            {
                string[] moneyAppSplits = moneyAppConfig.Split(',');
                for (int i = 0; i < moneyAppSplits.Length; i++)
                {
                    string[] moneyAppSplit = moneyAppSplits[i].Split('|');
                    props.Add(new MoneyProptyList() { CurrencyCode = moneyAppSplit[0], CurrencyName = moneyAppSplit[1], Unit = moneyAppSplit[2] });
                }
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("异常：", ex);
            }
            return props;
        }
        #endregion

        /// <summary>
        /// Any cell of either grid may take focus.
        /// </summary>
        public bool CanReceiveFocus(CellContext sender, EventArgs e)
        {
            return true;
        }
        /// <summary>
        /// 单击单元格时隐藏提示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnClick(CellContext sender, EventArgs e)
        {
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

        public void OnEditStarting(CellContext sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        public void OnFocusEntered(CellContext sender, EventArgs e)
        {
        }

        public void OnFocusEntering(CellContext sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        public void OnFocusLeaving(CellContext sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        public void OnFocusLeft(CellContext sender, EventArgs e)
        {
        }

        public void OnGiveFeedback(CellContext sender, GiveFeedbackEventArgs e)
        {
        }

        /// <summary>
        /// For gridTotal, Ctrl+V is swallowed in column 0 and in the bid price and untaxed rows.
        /// Elsewhere the whole clipboard text becomes the cell value if it fits the configured
        /// maximum length.
        /// </summary>
        public void OnKeyDown(CellContext sender, KeyEventArgs e)
        {
            Grid gridTable = sender.Grid as Grid;
            if (gridTable.Name == "gridTotal")
            {
                if (e.Control && e.KeyCode == Keys.V && gridTotal.Focused)
                {
                    if (sender.Position.Column == 0 || sender.Position.Row == bidPriceRowIndex || sender.Position.Row == noTaxTotalRowIndex)
                    {
                        e.Handled = true;
                        return;
                    }
                    // 获取粘贴板数据
                    string clipboardStr = Clipboard.GetText();
                    if (!string.IsNullOrEmpty(clipboardStr))
                    {
                        int cell_MaxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                        int cellValue = sender.Cell.ToString().Length;
                        if (clipboardStr.Length > cell_MaxLength)
                        {
                            FrmMessage.ShowModal(string.Format("您录入的长度已超过最大长度，最大长度为{0}", cell_MaxLength));
                            e.Handled = true;
                            return;
                        }
                        sender.Value = clipboardStr;
                    }
                }
            }
            else if (gridTable.Name == "gridMulPrice")
            {
                if (e.Control && e.KeyCode == Keys.V && gridTotal.Focused)
                {
                    // 获取粘贴板数据
                    string clipboardStr = Clipboard.GetText();
                    if (!string.IsNullOrEmpty(clipboardStr))
                    {
                        ConverFromExcelToGrid(clipboardStr, OperateDataType.OTHER, gridMulPrice);
                    }
                }
            }
        }

        /// <summary>
        /// Backspace and keys in non-number columns return at once; in number columns e.Handled is
        /// left false.
        /// </summary>
        public void OnKeyPress(CellContext sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 8)
            {
                return;
            }
            if (!IsNumberColumn(sender.Position.Column))
            {
                return;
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

        public void OnKeyUp(CellContext sender, KeyEventArgs e)
        {
        }

        public void OnMouseDown(CellContext sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Shows the full value as a tooltip when its measured width exceeds twice the usable cell
        /// width (column width minus 4). A 100-pixel column shows it for text wider than 192
        /// pixels; otherwise the tooltip is cleared and hidden.
        /// </summary>
        public void OnMouseEnter(CellContext sender, EventArgs e)
        {
            if (sender.Value != null && !string.IsNullOrEmpty(sender.Value.ToString()))
            {
                Grid grid = sender.Grid as Grid;
                Cell currentCell = sender.Cell as Cell;
                int cellWidth = grid[sender.CellRange.Start.Row, sender.CellRange.Start.Column].Column.Width;
                Size curSize = sender.Measure(new Size());
                if ((cellWidth - 4) * 2 < curSize.Width)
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

        public void OnMouseMove(CellContext sender, MouseEventArgs e)
        {
        }

        public void OnMouseUp(CellContext sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Central reaction to edits. Outside loading it marks the grid as changed. For
        /// gridMulPrice it recomputes the row's formulas from the last column of the edited cell's
        /// range and, unless importing, the totals. isCalc is held meanwhile, so values written by
        /// the recalculation return early here.
        /// </summary>
        public void OnValueChanged(CellContext sender, EventArgs e)
        {
            if (!isLoading)
            {
                Consts.mulPriceGridChanged = true;
                Grid grid = sender.Grid as Grid;
                if (grid.Name == gridMulPrice.Name)
                {
                    if (!isCalc)
                    {
                        isCalc = true;
                        ReCalcRowPrice(grid, sender.Position.Row, sender.CellRange.End.Column);
                        if (!isImportExcel)
                            ReCalcTotalPrice(grid);
                        isCalc = false;
                    }

                }
            }
        }

        public void OnValueChanging(CellContext sender, ValueChangeEventArgs e)
        {
        }

        /// <summary>
        /// Reads the inputs once. It builds the three paths from the shared edit folder, and ends
        /// the process after an error dialog when the item table or totals XML is missing. It then
        /// deserializes the item settings and table model, reads the edit setting and classifies
        /// columns. It clears the changed flag, and InitForm depends on everything it sets.
        /// </summary>
        public void LoadData()
        {
            if (isLoaded)
                return;
            isLoaded = !isLoaded;
            mulPriceFileItemPath = Consts.BidEditPath + @"\" + Consts.bidPriceTableItemInfo.MulPriceItemXmlFileName;
            mulPriceXmlPath = Consts.BidEditPath + @"\" + Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName;
            totalPriceXml = Consts.BidEditPath + @"\" + Consts.bidPriceTableItemInfo.MulTotalPriceGridXMLFileName;
            if (!File.Exists(mulPriceXmlPath))
            {
                FrmErrorMessage.ShowFileLoseErrorModal("BPM001");
                LogHelper.WriteLog("缺失报价清单文件！");
                System.Environment.Exit(0);
            }
            else if (!File.Exists(totalPriceXml))
            {
                FrmErrorMessage.ShowFileLoseErrorModal("BPM002");
                LogHelper.WriteLog("缺失报价文件！");
                System.Environment.Exit(0);
            }
            mulPriceFileItem = XmlSerializerHelper.DeserializerFromFile<MulPriceFileItem>(mulPriceFileItemPath);
            mulTableInfo = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(mulPriceXmlPath, "table");
            isAbsolutelyCanEditMulPriceRowData = System.Configuration.ConfigurationManager.AppSettings.Get("isAbsolutelyCanEditMulPriceRowData");//分项单价文件配置是否可以绝对编辑修改单价清单
            FileAnalyze();
            Consts.mulPriceGridChanged = false;
        }

        /// <summary>
        /// Builds the screen from LoadData's results with isLoading held, so construction does not
        /// count as an edit. The item grid is built first and cleared of empty rows. Then comes the
        /// totals grid, whose row callback sets the total row indexes that ReCalcTotalPrice needs.
        /// Any exception is only logged, and isLoading is cleared afterwards.
        /// </summary>
        public void InitForm()
        {
            isLoading = true;

            try
            {
                lblName.Text = mulPriceFileItem.Name;
                lblTitle.Text = mulPriceFileItem.Title;
                // A unit that already contains "单位" is shown as is; otherwise the label is
                // composed from the unit and the currency name.
                if (mulPriceFileItem.Unit.Value.Contains("单位"))//把“单位”和“（币种）”拆分开
                {
                    lblUnit.Text = mulPriceFileItem.Unit;
                }
                else
                {
                    lblUnit.Text = "单位：" + mulPriceFileItem.Unit + "(" + mulPriceFileItem.CurrencyName + ")";
                }

                this.rtxtMemo.Text = mulPriceFileItem.Instruction.Value;
                txtCompanyName.Location = new System.Drawing.Point(lblTitle.Right, txtCompanyName.Top);
                txtCompanyName.Text = mulPriceFileItem.TitleValue;

                SourceGridDirector.Construct<BuilderBidding, ConductBiddingFormula>(gridMulPrice, mulPriceXmlPath, SourceGridEnum.MULPRICEGRIDTABLE,
                    new Func<Point, SourceGridTable, Cell, Cell>(SetMultiCell), null, new Func<SourceGridTable, Grid, Grid>(SetMultiGrid));

                DeleteEmptyRow(gridMulPrice);


                if (!File.Exists(totalPriceXml))//总报价数据文件不存在，则表示不存在总价
                {
                    panel1.Visible = false;
                }
                else
                {
                    SourceGridDirector.Construct<BuilderBidding, ConductBiddingFormula>(gridTotal, totalPriceXml, SourceGridEnum.MULTITOTALGRIDTABLE,
                        new Func<Point, SourceGridTable, Cell, Cell>(SetTotalCell), new Func<SourceGridRow, SourceGridTable, Grid, Grid>(SetTotalRow), new Func<SourceGridTable, Grid, Grid>(SetTotalGrid));
                    ReCalcTotalPrice(gridMulPrice);
                }
                ResetGridSize();
                ReSetTotalPriceSize(totalPriceXml);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("界面数据赋值异常：{0}", ex));
            }
            isLoading = false;
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        public bool SaveData()
        {
            bool result = false;
            try
            {
                if (gridTotal[totalRowIndex,1]!= null&& gridTotal[totalRowIndex, 1].Value!=null && gridTotal[totalRowIndex, 1].Value.Equals("总报价超出最大范围(范围:0 - 10000亿 之间)"))
                {
                    BaseCommonHelper.ControlInvoke(this, delegate () { FrmMessage.ShowModal("总报价超出最大范围(范围:0 - 10000亿 之间)"); }, false);
                    return result;
                }
                DeleteEmptyRow(gridMulPrice);
                SaveGridXml();
                ExportTotalXml();
                TotalGridXmlToPriceXml();
                if (Consts.PdfEditorSign != null)
                    Consts.PdfEditorSign.ClosePDFFile();
                FrmCreatePricePdf frm = new FrmCreatePricePdf(rightColumnIndexList, centerColumnIndexList, new List<int>() { 1 });
                if (frm.ShowDialog() == DialogResult.OK)
                {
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
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message, e);
                FrmMessage.ShowModal("保存数据过程出现异常" + e.Message);
            }
            return result;
        }
        /// <summary>
        /// 导入费用报价excel文件时设置为true，以屏蔽掉编辑供应商修改等是否修改的标记
        /// </summary>
        public bool IsImportingOrExporting { get; set; }
        /// <summary>
        /// 获取窗体，用于展示进度条
        /// </summary>
        public Control ReminderForm
        {
            get { return this; }
        }
        /// <summary>
        /// 为了能达到生成PDF文件的时候需要计算各个总价生成Xml临时文件，并且不修改原有文件
        /// </summary>
        public void CreateTempTotalGridXmlToPriceXml()
        {
            try
            {
                BidPriceInfoList bidPriceItemInfoList = new BidPriceInfoList();
                BidPriceInfo bidPriceItemInfo = new BidPriceInfo();
                bidPriceItemInfoList.BidPriceItems.Add(bidPriceItemInfo);
                bidPriceItemInfo.PriceItem = null;
                bidPriceItemInfo.PriceDetailFileName = Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName;
                for (int i = 0; i < gridTotal.RowsCount; i++)
                {
                    Cell headCell = (Cell)gridTotal[i, 0];
                    if (headCell.RowType == "totalPrice")
                    {
                        PriceItem priceItem = new PriceItem();
                        if (headCell.Value != null)
                        {
                            priceItem.Name = new CData(headCell.Value.ToString());
                        }
                        Cell cell2 = (Cell)gridTotal[i, 1];
                        if (cell2.Value != null)
                        {
                            string obj_value = cell2.Value.ToString().Trim();
                            string txt = cell2.Value.ToString().Trim();
                            // 对报价的价格进行处理,如果前面是单位：xxx大写：xxx,那么就只取出xxx
                            if (obj_value.StartsWith("小写：") && obj_value.Contains("大写："))
                            {
                                int index = obj_value.IndexOf("大写：");
                                obj_value = obj_value.Substring(3, index - 3).Trim();

                                priceItem.Value = new CData(obj_value);
                            }
                            else
                            {
                                priceItem.Value = new CData(obj_value);
                            }
                            priceItem.ContentValue = new CData(txt);
                        }
                        string pValue = "";
                        if (!string.IsNullOrEmpty(priceItem.Value))
                        {
                            pValue = System.Text.RegularExpressions.Regex.Replace(priceItem.Value.ToString(), "[^\\d.\\d]", "");
                        }
                        priceItem.Unit = new CData(unitStr);
                        if (!string.IsNullOrEmpty(priceItem.Value))
                        {
                            if (isWanYuan)
                            {
                                double valueNum;
                                double.TryParse(pValue, out valueNum);
                                priceItem.Value = new CData((valueNum * 10000d).ToString());
                            }
                            else
                            {
                                priceItem.Value = new CData(pValue);
                            }
                        }
                        bidPriceItemInfo.PriceItem = priceItem;
                    }
                    else
                    {
                        PriceItem priceItem = new PriceItem();
                        Cell headCell1 = (Cell)gridTotal[i, 0];
                        if (headCell1.Value != null)
                        {
                            priceItem.Name = new CData(headCell1.Value.ToString());
                        }
                        Cell cell2 = (Cell)gridTotal[i, 1];
                        if (cell2.Value != null)
                        {
                            priceItem.Value = new CData(cell2.Value.ToString());
                            priceItem.ContentValue = new CData(cell2.Value.ToString());
                        }
                        bidPriceItemInfo.PriceItems.Add(priceItem);
                    }
                }
                string path = Consts.BidEditPath + "\\BidPriceTemp.xml";
                XmlSerializerHelper.SerializerToFile(bidPriceItemInfoList, "bidPriceList", path);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message, e);
            }
        }

        public void LostFocus()
        {
            // Moves focus to the export label on the form's thread.
            BaseCommonHelper.ControlInvoke(this, delegate () { lblExportModel.Focus(); }, false);
            bool isFucustmp = false;
            BaseCommonHelper.ControlInvoke(this, delegate ()
            {
                isFucustmp = gridMulPrice.Focused;
            }, false);
        }

        private List<int> totalIsMustRowList;
        private List<int> mulIsMustColList;
        /// <summary>
        /// 获取总报价项是否填的列表
        /// //必填，列头为“IsMustFillCell”标签
        /// </summary>
        private void GetTotalIsMust()
        {
            try
            {
                SourceGridTable table = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(totalPriceXml, "table");
                if (table == null || table.SourceGridRows == null || table.SourceGridRows.Count == 0)
                {
                    LogHelper.WriteLog("总报价表xml数据为空");
                }
                for (int i = 0; i < table.SourceGridRows.Count; i++)
                {
                    SourceGridRow row = table.SourceGridRows[i];
                    if (row == null) continue;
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
        /// 检查总报价是否是按要求填写
        /// </summary>
        /// <returns></returns>
        public bool CheckTotalIsMust()
        {
            if (totalIsMustRowList?.Count<=0)
            {
                GetTotalIsMust();
            }
            foreach (int item in totalIsMustRowList)
            {
                if (gridTotal[item, 1] != null && (gridTotal[item, 1].Value == null || string.IsNullOrEmpty(gridTotal[item, 1].Value.ToString()) || (gridTotal[item, 1] != null && gridTotal[item, 1].Value == null)))
                {
                    FrmMessage.ShowModal(string.Format("{0}为必填项，请填写后再试！", gridTotal[item, 0].Value));
                    return false;
                }
            }
            return true;

        }

        /// <summary>
        /// 检查是否填写了规定的必填项
        /// </summary>
        /// <returns></returns>
        public bool CheckMulIsMust()
        {
            if (mulIsMustColList?.Count <= 0)
            {
                return true;
            }
            //检查是否填写了规定的必填项
            for (int r = 1; r < gridMulPrice.RowsCount; r++)
            {
                foreach (int item in mulIsMustColList)
                {
                    if (gridMulPrice[r, item] != null && (gridMulPrice[r, item].Value == null || string.IsNullOrEmpty(gridMulPrice[r, item].Value.ToString()) || (gridMulPrice[r, item] != null && gridMulPrice[r, item].Value == null)))
                    {
                        FrmMessage.ShowModal(string.Format("第{0}行{1}列为必填项，请填写后再试！", r, item + 1));
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 检查总报价项和分项单价是否填写的符合文件要求
        /// </summary>
        /// <returns></returns>
        public bool CheckMulAndTotalIsMust()
        {
            // The totals check runs only after the item check passes.
            if (!CheckMulIsMust() || !CheckTotalIsMust())
            {
                return false;
            }
            return true;
        }

        private void labImport_Click(object sender, EventArgs e)
        {
            ImportTips();
        }
        /// <summary>
        /// Opens the filling instructions PDF from the template folder with its default
        /// application, when the file exists.
        /// </summary>
        private static void ImportTips()
        {
            string fileName = System.IO.Path.Combine(ApplicationConsts.GetBidMakerTemplatePath(), "报价填写说明.pdf");
            if (File.Exists(fileName))
            {
                System.Diagnostics.Process.Start(fileName);
            }
        }

        private void labUpf_Click(object sender, EventArgs e)
        {
        }

        private void labDownf_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Filters input to the ratio box: digits, backspace and '.' only. For a digit, the text it
        /// would produce must match a pattern allowing a single digit or up to 12 digits without a
        /// leading zero, plus at most two decimals. "12.34" is accepted, while "012" and "1.234"
        /// are refused. A box holding "0" is cleared before the digit goes in.
        /// </summary>
        private void txtRatio_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8 && e.KeyChar != '.')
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
                    // A '.' typed at the start of an empty or fully selected box becomes "0." with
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
                    string value = txtRatio.Text.Trim();
                    if (value.Equals("0"))
                    {
                        txtRatio.Text = string.Empty;//当比例为0时，不可直接输入比例值，需要先清空比例，将0替换为空
                        e.Handled = false;
                        return;
                    }
                    if (!string.IsNullOrEmpty(txtRatio.SelectedText))
                    {
                        value = value.Remove(txtRatio.SelectionStart, txtRatio.SelectionLength);
                    }
                    value = value.Insert(txtRatio.SelectionStart, e.KeyChar.ToString());
                    e.Handled = !System.Text.RegularExpressions.Regex.IsMatch(value, @"^([1-9]\d{0,11}|\d)(\.\d{0,2})?$");
                }
            }
        }

        /// <summary>
        /// Applies a percentage ratio to the sum of the price column, skipping calcRowsInfo rows
        /// and using 1.0 when there is no price column. Returns true only when the result stays
        /// above zero. A sum of 200 with ratio -20 gives 160 and true; ratio -100 gives 0, a
        /// message and false.
        /// </summary>
        private bool IsLessThanZero(double ratio)
        {
            double priceAccount = priceColIndex == -1 ? 1.0 : 0;
            for (int i = 1; priceColIndex != -1 && i < gridMulPrice.RowsCount; i++)
            {
                if (gridMulPrice[i, priceColIndex].Value != null)//存在数据
                {
                    if (calcRowsInfo.ContainsKey(i)) continue;
                    double num = 0;
                    double.TryParse(gridMulPrice[i, priceColIndex].Value.ToString(), out num);
                    priceAccount += num;
                }
            }
            priceAccount = priceAccount * (1.00 + (ratio) / 100.00);
            if (priceAccount < 0)
            {
                FrmMessage.ShowModal("调整后报价小于0，请您重新调整浮动比例");
                return false;
            }
            else if (priceAccount == 0)
            {
                FrmMessage.ShowModal("调整后报价等于0，请您重新调整浮动比例");
                return false;
            }
            return true;

        }

        /// <summary>
        /// 设置按比例调整面板是否可见
        /// </summary>
        /// <param name="isShow"></param>
        public void SetRevisePriceVisible(bool isShow)
        {
            panelRevisePrice.Visible = isShow;
        }

        /// <summary>
        /// Returns true when the total shows the out-of-range text (after a message) or when the
        /// summed price column exceeds bidPrice. Returns false when the sum is not larger or the
        /// total cell is empty.
        /// </summary>
        public bool IsCheckSecondPrice(double bidPrice)
        {
            if (gridTotal[totalRowIndex, 1] != null && gridTotal[totalRowIndex, 1].Value != null && gridTotal[totalRowIndex, 1].Value.Equals("总报价超出最大范围(范围:0 - 10000亿 之间)"))
            {
                BaseCommonHelper.ControlInvoke(this, delegate () { FrmMessage.ShowModal("总报价超出最大范围(范围:0 - 10000亿 之间)"); }, false);
                return true;
            }
            else if (gridTotal[totalRowIndex, 1] != null && gridTotal[totalRowIndex, 1].Value != null && !gridTotal[totalRowIndex, 1].Value.Equals("总报价超出最大范围(范围:0 - 10000亿 之间)"))
            {
                double priceAccount = 0;
                for (int i = 1; i < gridMulPrice.RowsCount; i++)
                {
                    if (gridMulPrice[i, priceColIndex].Value != null)//存在数据
                    {
                        if (calcRowsInfo.ContainsKey(i)) continue;
                        double num = 0;
                        double.TryParse(gridMulPrice[i, priceColIndex].Value.ToString(), out num);
                        priceAccount += num;
                    }
                }
                if (priceAccount > bidPrice)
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

        #region 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer components along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout. The item grid fills the middle, with the totals grid docked
        /// below it in panel1, whose height ResetGridSize manages. The ratio panel, instruction
        /// link, paste button, company name box and title label start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            SourceGrid.TBorderRenderStyle tBorderRenderStyle3 = new SourceGrid.TBorderRenderStyle();
            SourceGrid.TBorderRenderStyle tBorderRenderStyle4 = new SourceGrid.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlSelItem = new Comm.Controls.VCL.PanelEx();
            this.pnlGrid = new Comm.Controls.VCL.PanelEx();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gridMulPrice = new SourceGrid.Grid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gridTotal = new SourceGrid.Grid();
            this.pnlSelItemBottom = new Comm.Controls.VCL.PanelEx();
            this.pnlMemo = new Comm.Controls.VCL.PanelEx();
            this.rtxtMemo = new System.Windows.Forms.Label();
            this.lblInstruction = new System.Windows.Forms.Label();
            this.pnlSelItemTop = new Comm.Controls.VCL.PanelEx();
            this.panelRevisePrice = new System.Windows.Forms.Panel();
            this.txtRatio = new System.Windows.Forms.TextBox();
            this.labUpf = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labDownf = new System.Windows.Forms.Label();
            this.pnlExOperator = new Comm.Controls.VCL.PanelEx();
            this.panelRound1 = new Comm.Controls.VCL.PanelRound();
            this.labImport = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblDelRow = new System.Windows.Forms.Label();
            this.lblAddRow = new System.Windows.Forms.Label();
            this.lblPaste = new System.Windows.Forms.Label();
            this.lblImportExcel = new System.Windows.Forms.Label();
            this.lblExportModel = new System.Windows.Forms.Label();
            this.txtCompanyName = new System.Windows.Forms.TextBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.PasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsTotalTableEditer = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmTableEditer = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsMulGridTableEditer = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tspMulEditor = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlSelItem.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlSelItemBottom.SuspendLayout();
            this.pnlMemo.SuspendLayout();
            this.pnlSelItemTop.SuspendLayout();
            this.panelRevisePrice.SuspendLayout();
            this.pnlExOperator.SuspendLayout();
            this.panelRound1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.cmsTotalTableEditer.SuspendLayout();
            this.cmsMulGridTableEditer.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSelItem
            // 
            this.pnlSelItem.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 0F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlSelItem.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlSelItem.Controls.Add(this.pnlGrid);
            this.pnlSelItem.Controls.Add(this.pnlSelItemBottom);
            this.pnlSelItem.Controls.Add(this.pnlSelItemTop);
            this.pnlSelItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSelItem.ForeColor = System.Drawing.Color.White;
            this.pnlSelItem.Location = new System.Drawing.Point(0, 0);
            this.pnlSelItem.Name = "pnlSelItem";
            this.pnlSelItem.Padding = new System.Windows.Forms.Padding(3);
            this.pnlSelItem.Size = new System.Drawing.Size(914, 587);
            this.pnlSelItem.TabIndex = 5;
            // 
            // pnlGrid
            // 
            tBorderRenderStyle2.LineColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle2.LineWidth = 0F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlGrid.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlGrid.Controls.Add(this.panel2);
            this.pnlGrid.Controls.Add(this.panel1);
            this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGrid.Location = new System.Drawing.Point(3, 101);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Padding = new System.Windows.Forms.Padding(15, 0, 15, 10);
            this.pnlGrid.Size = new System.Drawing.Size(908, 317);
            this.pnlGrid.TabIndex = 5;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gridMulPrice);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(15, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(878, 183);
            this.panel2.TabIndex = 7;
            // 
            // gridMulPrice
            // 
            this.gridMulPrice.AutoSize = true;
            this.gridMulPrice.AutoStretchColumnsToFitWidth = true;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 1F;
            this.gridMulPrice.BorderRenderStyle = tBorderRenderStyle3;
            this.gridMulPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMulPrice.EnableSort = false;
            this.gridMulPrice.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridMulPrice.Location = new System.Drawing.Point(0, 0);
            this.gridMulPrice.Name = "gridMulPrice";
            this.gridMulPrice.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.gridMulPrice.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.gridMulPrice.Size = new System.Drawing.Size(878, 183);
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
            this.panel1.Location = new System.Drawing.Point(15, 183);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(878, 124);
            this.panel1.TabIndex = 6;
            // 
            // gridTotal
            // 
            this.gridTotal.AutoSize = true;
            this.gridTotal.AutoStretchColumnsToFitWidth = true;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowTopLine = false;
            this.gridTotal.BorderRenderStyle = tBorderRenderStyle4;
            this.gridTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridTotal.EnableSort = false;
            this.gridTotal.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridTotal.Location = new System.Drawing.Point(0, 0);
            this.gridTotal.Name = "gridTotal";
            this.gridTotal.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.gridTotal.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.gridTotal.Size = new System.Drawing.Size(878, 124);
            this.gridTotal.TabIndex = 5;
            this.gridTotal.TabStop = true;
            this.gridTotal.ToolTipText = "";
            // 
            // pnlSelItemBottom
            // 
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(219, 219, 219);
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlSelItemBottom.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlSelItemBottom.Controls.Add(this.pnlMemo);
            this.pnlSelItemBottom.Controls.Add(this.lblInstruction);
            this.pnlSelItemBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSelItemBottom.Location = new System.Drawing.Point(3, 418);
            this.pnlSelItemBottom.Name = "pnlSelItemBottom";
            this.pnlSelItemBottom.Padding = new System.Windows.Forms.Padding(15, 5, 15, 5);
            this.pnlSelItemBottom.Size = new System.Drawing.Size(908, 166);
            this.pnlSelItemBottom.TabIndex = 10;
            // 
            // pnlMemo
            // 
            tBorderRenderStyle6.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle6.LineWidth = 1F;
            this.pnlMemo.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlMemo.Controls.Add(this.rtxtMemo);
            this.pnlMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMemo.Location = new System.Drawing.Point(15, 30);
            this.pnlMemo.Name = "pnlMemo";
            this.pnlMemo.Padding = new System.Windows.Forms.Padding(5);
            this.pnlMemo.Size = new System.Drawing.Size(878, 131);
            this.pnlMemo.TabIndex = 8;
            // 
            // rtxtMemo
            // 
            this.rtxtMemo.AutoEllipsis = true;
            this.rtxtMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtxtMemo.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rtxtMemo.ForeColor = System.Drawing.Color.Black;
            this.rtxtMemo.Location = new System.Drawing.Point(5, 5);
            this.rtxtMemo.Name = "rtxtMemo";
            this.rtxtMemo.Size = new System.Drawing.Size(868, 121);
            this.rtxtMemo.TabIndex = 7;
            this.rtxtMemo.Text = "     注：1、详细注明型号。\n         2、本表按所投产品进行单台分别报价。\n";
            // 
            // lblInstruction
            // 
            this.lblInstruction.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInstruction.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblInstruction.ForeColor = System.Drawing.Color.Black;
            this.lblInstruction.Location = new System.Drawing.Point(15, 5);
            this.lblInstruction.Name = "lblInstruction";
            this.lblInstruction.Size = new System.Drawing.Size(878, 25);
            this.lblInstruction.TabIndex = 7;
            this.lblInstruction.Text = "     填表说明：";
            this.lblInstruction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlSelItemTop
            // 
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.pnlSelItemTop.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlSelItemTop.Controls.Add(this.panelRevisePrice);
            this.pnlSelItemTop.Controls.Add(this.pnlExOperator);
            this.pnlSelItemTop.Controls.Add(this.txtCompanyName);
            this.pnlSelItemTop.Controls.Add(this.lblTitle);
            this.pnlSelItemTop.Controls.Add(this.lblName);
            this.pnlSelItemTop.Controls.Add(this.lblUnit);
            this.pnlSelItemTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSelItemTop.Location = new System.Drawing.Point(3, 3);
            this.pnlSelItemTop.Name = "pnlSelItemTop";
            this.pnlSelItemTop.Size = new System.Drawing.Size(908, 98);
            this.pnlSelItemTop.TabIndex = 9;
            // 
            // panelRevisePrice
            // 
            this.panelRevisePrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelRevisePrice.Controls.Add(this.txtRatio);
            this.panelRevisePrice.Controls.Add(this.labUpf);
            this.panelRevisePrice.Controls.Add(this.label3);
            this.panelRevisePrice.Controls.Add(this.label1);
            this.panelRevisePrice.Controls.Add(this.labDownf);
            this.panelRevisePrice.Location = new System.Drawing.Point(620, 64);
            this.panelRevisePrice.Name = "panelRevisePrice";
            this.panelRevisePrice.Size = new System.Drawing.Size(279, 32);
            this.panelRevisePrice.TabIndex = 20;
            this.panelRevisePrice.Visible = false;
            // 
            // txtRatio
            // 
            this.txtRatio.Location = new System.Drawing.Point(95, 8);
            this.txtRatio.Name = "txtRatio";
            this.txtRatio.Size = new System.Drawing.Size(46, 21);
            this.txtRatio.TabIndex = 17;
            this.txtRatio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRatio_KeyPress);
            // 
            // labUpf
            // 
            this.labUpf.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labUpf.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labUpf.ForeColor = System.Drawing.Color.FromArgb(0, 188, 134);
            this.labUpf.Image = global::WELRITEC.FendaLio.Properties.Resources.upf;
            this.labUpf.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labUpf.Location = new System.Drawing.Point(164, 9);
            this.labUpf.Name = "labUpf";
            this.labUpf.Size = new System.Drawing.Size(48, 19);
            this.labUpf.TabIndex = 18;
            this.labUpf.Text = "上浮";
            this.labUpf.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labUpf.Click += new System.EventHandler(this.labUpf_Click);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label3.Location = new System.Drawing.Point(138, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(20, 20);
            this.label3.TabIndex = 19;
            this.label3.Text = "%";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(17, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 17);
            this.label1.TabIndex = 16;
            this.label1.Text = "按比例调整：";
            // 
            // labDownf
            // 
            this.labDownf.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labDownf.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labDownf.ForeColor = System.Drawing.Color.FromArgb(255, 51, 0);
            this.labDownf.Image = global::WELRITEC.FendaLio.Properties.Resources.downf;
            this.labDownf.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labDownf.Location = new System.Drawing.Point(221, 9);
            this.labDownf.Name = "labDownf";
            this.labDownf.Size = new System.Drawing.Size(48, 19);
            this.labDownf.TabIndex = 18;
            this.labDownf.Text = "下浮";
            this.labDownf.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labDownf.Click += new System.EventHandler(this.labDownf_Click);
            // 
            // pnlExOperator
            // 
            this.pnlExOperator.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle8.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowBottomLine = false;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.pnlExOperator.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlExOperator.Controls.Add(this.panelRound1);
            this.pnlExOperator.Controls.Add(this.panel3);
            this.pnlExOperator.Controls.Add(this.lblDelRow);
            this.pnlExOperator.Controls.Add(this.lblAddRow);
            this.pnlExOperator.Controls.Add(this.lblPaste);
            this.pnlExOperator.Controls.Add(this.lblImportExcel);
            this.pnlExOperator.Controls.Add(this.lblExportModel);
            this.pnlExOperator.Location = new System.Drawing.Point(15, 70);
            this.pnlExOperator.Name = "pnlExOperator";
            this.pnlExOperator.Padding = new System.Windows.Forms.Padding(12, 1, 1, 1);
            this.pnlExOperator.Size = new System.Drawing.Size(586, 28);
            this.pnlExOperator.TabIndex = 15;
            // 
            // panelRound1
            // 
            this.panelRound1.BorderColor = System.Drawing.Color.Transparent;
            this.panelRound1.BorderLineWidth = 1;
            this.panelRound1.Controls.Add(this.labImport);
            this.panelRound1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelRound1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelRound1.Location = new System.Drawing.Point(477, 1);
            this.panelRound1.Margin = new System.Windows.Forms.Padding(16, 3, 3, 3);
            this.panelRound1.Name = "panelRound1";
            this.panelRound1.RoundBackColor = System.Drawing.Color.Transparent;
            this.panelRound1.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.panelRound1.RoundPadding = new System.Windows.Forms.Padding(0);
            this.panelRound1.Size = new System.Drawing.Size(94, 26);
            this.panelRound1.TabIndex = 36;
            // 
            // labImport
            // 
            this.labImport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labImport.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labImport.ForeColor = System.Drawing.Color.Red;
            this.labImport.Image = global::WELRITEC.FendaLio.Properties.Resources.EvalFactorTips1;
            this.labImport.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labImport.Location = new System.Drawing.Point(8, 4);
            this.labImport.Name = "labImport";
            this.labImport.Size = new System.Drawing.Size(80, 18);
            this.labImport.TabIndex = 33;
            this.labImport.Text = "填写说明";
            this.labImport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labImport.Visible = false;
            this.labImport.Click += new System.EventHandler(this.labImport_Click);
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(467, 1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(10, 26);
            this.panel3.TabIndex = 37;
            // 
            // lblDelRow
            // 
            this.lblDelRow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDelRow.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblDelRow.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDelRow.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblDelRow.Image = global::WELRITEC.FendaLio.Properties.Resources.delRC;
            this.lblDelRow.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDelRow.Location = new System.Drawing.Point(402, 1);
            this.lblDelRow.Name = "lblDelRow";
            this.lblDelRow.Size = new System.Drawing.Size(65, 26);
            this.lblDelRow.TabIndex = 29;
            this.lblDelRow.Text = "删除行";
            this.lblDelRow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDelRow.Click += new System.EventHandler(this.lblDelRow_Click);
            // 
            // lblAddRow
            // 
            this.lblAddRow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAddRow.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblAddRow.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAddRow.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblAddRow.Image = global::WELRITEC.FendaLio.Properties.Resources.addRC;
            this.lblAddRow.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAddRow.Location = new System.Drawing.Point(337, 1);
            this.lblAddRow.Name = "lblAddRow";
            this.lblAddRow.Size = new System.Drawing.Size(65, 26);
            this.lblAddRow.TabIndex = 28;
            this.lblAddRow.Text = "添加行";
            this.lblAddRow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAddRow.Click += new System.EventHandler(this.lblAddRow_Click);
            // 
            // lblPaste
            // 
            this.lblPaste.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPaste.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblPaste.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPaste.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblPaste.Image = global::WELRITEC.FendaLio.Properties.Resources.copy;
            this.lblPaste.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPaste.Location = new System.Drawing.Point(227, 1);
            this.lblPaste.Name = "lblPaste";
            this.lblPaste.Size = new System.Drawing.Size(110, 26);
            this.lblPaste.TabIndex = 30;
            this.lblPaste.Text = "粘贴Excel数据";
            this.lblPaste.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.lblPaste, "可以将复制的文本或者Excel表格从选中单元格开始粘贴到表格中");
            this.lblPaste.Visible = false;
            this.lblPaste.Click += new System.EventHandler(this.lblPaste_Click);
            // 
            // lblImportExcel
            // 
            this.lblImportExcel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblImportExcel.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblImportExcel.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblImportExcel.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblImportExcel.Image = global::WELRITEC.FendaLio.Properties.Resources.copy;
            this.lblImportExcel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblImportExcel.Location = new System.Drawing.Point(122, 1);
            this.lblImportExcel.Name = "lblImportExcel";
            this.lblImportExcel.Size = new System.Drawing.Size(105, 26);
            this.lblImportExcel.TabIndex = 32;
            this.lblImportExcel.Text = "导入Excel文件";
            this.lblImportExcel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.lblImportExcel, "可以将复制的文本或者Excel表格从选中单元格开始粘贴到表格中");
            this.lblImportExcel.Click += new System.EventHandler(this.lblImportExcel_Click);
            // 
            // lblExportModel
            // 
            this.lblExportModel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblExportModel.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblExportModel.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblExportModel.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblExportModel.Image = global::WELRITEC.FendaLio.Properties.Resources.exportExcel;
            this.lblExportModel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblExportModel.Location = new System.Drawing.Point(12, 1);
            this.lblExportModel.Name = "lblExportModel";
            this.lblExportModel.Size = new System.Drawing.Size(110, 26);
            this.lblExportModel.TabIndex = 31;
            this.lblExportModel.Text = "导出Excel模板";
            this.lblExportModel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.lblExportModel, "可以将复制的文本或者Excel表格从选中单元格开始粘贴到表格中");
            this.lblExportModel.Click += new System.EventHandler(this.lblExportModel_Click);
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtCompanyName.Location = new System.Drawing.Point(203, 41);
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Size = new System.Drawing.Size(277, 21);
            this.txtCompanyName.TabIndex = 3;
            this.txtCompanyName.Visible = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(18, 45);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(185, 12);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "报价人名称：（全称并加盖公章）";
            this.lblTitle.Visible = false;
            // 
            // lblName
            // 
            this.lblName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.lblName.Location = new System.Drawing.Point(0, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(908, 27);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "多项报价表";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblUnit
            // 
            this.lblUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUnit.AutoSize = true;
            this.lblUnit.BackColor = System.Drawing.Color.White;
            this.lblUnit.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUnit.ForeColor = System.Drawing.Color.Red;
            this.lblUnit.Location = new System.Drawing.Point(759, 45);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(113, 12);
            this.lblUnit.TabIndex = 2;
            this.lblUnit.Text = "单位：元（人民币）";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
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
            // cmsTotalTableEditer
            // 
            this.cmsTotalTableEditer.ImageScalingSize = new System.Drawing.Size(20, 20);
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
            this.cmsMulGridTableEditer.ImageScalingSize = new System.Drawing.Size(20, 20);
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
            // FrmMulPriceForFormula
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(914, 587);
            this.Controls.Add(this.pnlSelItem);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.KeyPreview = true;
            this.Name = "FrmMulPriceForFormula";
            this.Text = "FrmMulPrice";
            this.Load += new System.EventHandler(this.FrmMulPrice_Load);
            this.SizeChanged += new System.EventHandler(this.FrmMulPrice_SizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMulPrice_KeyDown);
            this.pnlSelItem.ResumeLayout(false);
            this.pnlGrid.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlSelItemBottom.ResumeLayout(false);
            this.pnlMemo.ResumeLayout(false);
            this.pnlSelItemTop.ResumeLayout(false);
            this.pnlSelItemTop.PerformLayout();
            this.panelRevisePrice.ResumeLayout(false);
            this.panelRevisePrice.PerformLayout();
            this.pnlExOperator.ResumeLayout(false);
            this.panelRound1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.cmsTotalTableEditer.ResumeLayout(false);
            this.cmsMulGridTableEditer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Comm.Controls.VCL.PanelEx pnlSelItem;
        private Comm.Controls.VCL.PanelEx pnlGrid;
        /// <summary>
        /// The item table; SourceGridDirector builds its rows and cells in InitForm through
        /// SetMultiCell.
        /// </summary>
        private SourceGrid.Grid gridMulPrice;
        private Comm.Controls.VCL.PanelEx pnlSelItemBottom;
        private Comm.Controls.VCL.PanelEx pnlMemo;
        private System.Windows.Forms.Label lblInstruction;
        private Comm.Controls.VCL.PanelEx pnlSelItemTop;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.TextBox txtCompanyName;
        /// <summary>
        /// The totals table. Rows are addressed by totalRowIndex, noTaxTotalRowIndex and
        /// bidPriceRowIndex, and column 1 holds the values.
        /// </summary>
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
        private System.Windows.Forms.ContextMenuStrip cmsTotalTableEditer;
        private System.Windows.Forms.ToolStripMenuItem tsmTableEditer;
        private System.Windows.Forms.ContextMenuStrip cmsMulGridTableEditer;
        private System.Windows.Forms.ToolStripMenuItem tspMulEditor;
        private Comm.Controls.VCL.PanelRound panelRound1;
        private System.Windows.Forms.Label labImport;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panelRevisePrice;
        /// <summary>
        /// Ratio input whose keystrokes are filtered by txtRatio_KeyPress.
        /// </summary>
        private System.Windows.Forms.TextBox txtRatio;
        private System.Windows.Forms.Label labUpf;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labDownf;

        #endregion
    }
}
