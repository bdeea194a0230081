using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections.Generic;
using DevAge.Drawing;
using System.Diagnostics;

using Comm.Library;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.UserService;
using WELRITEC.PriceModels;
using WELRITEC.PriceModels.Model;
using SourceGrid.Cells.Controllers;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Views;

using NPOI.HSSF.UserModel;
using NPOI.SS.Util;
using WELRITEC.PluginEvalFactorHelper;
using WELRITEC.BidPriceLibrary;
using WELRITEC.BidPriceLibrary.Common;
using WELRITEC.BidPriceLibrary.BusinessLogic.SourceGridBuilder;
using WELRITEC.BidPriceLibrary.BusinessLogics.SourceGridBuilder;
using WELRITEC.BidPriceLibrary.FileHelper;
using WELRITEC.BidPriceLibrary.Enums;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.BidPrice.Common;
using WELRITEC.BaseHelper;
using WELRITEC.Internationalized.BidPriceTable;
using Comm.Controls.VCL;
using WELRITEC.BaseModel.BidFile;
using static WELRITEC.BaseLibrary.FileHelper.XmlOperator;
using WELRITEC.FormBase.Common;
using WELRITEC.FrmMessageBox;
using NPOI.SS.UserModel;
using WELRITEC.BaseLibrary;
using System.Text.RegularExpressions;
using WELRITEC.BaseLibrary.BidFile;
using WELRITEC.BaseLibrary.OfficeHelper;

namespace WELRITEC.BidPrice
{
    public class FrmMulPrice : Form, IController
    {
        private bool isLoaded;//数据是否加载
        public BidPriceHelper.priceFormLoadedEvent priceFormLoadedEvent;

        //保存动态多清单文件路径
        private string mulPriceFileItemPath = "";
        //保存任务源文件路径
        private string mulPriceXmlPath = "";
        //总报价文件路径
        private string totalPriceXml = "";
        MulPriceFileItem mulPriceFileItem;

        /// <summary>
        /// 行是否可以编辑,如果true且没有隐藏的列，导出时需自动添加所有行
        /// </summary>
        private string isAbsolutelyCanEditMulPriceRowData = "true";

        /// <summary>
        /// 是否可以编辑行 在模板中标记isNeedFill设置为false时设置isCanRowEdit
        /// </summary>
        private readonly string isCanRowEdit;

        /// <summary>
        /// datagridview列信息表
        /// </summary>
        private SourceGridTable mulTableInfo = new SourceGridTable();
        /// <summary>
        /// 多项清单源始起始行索引，用于导入excel时，只导入指定的行数
        /// </summary>
        private int startRowIndex = 1;
        /// <summary>
        /// 保存税率值是否带%
        /// </summary>
        private bool isTaxRateHasPercent;
        /// <summary>
        /// -1 means the template has no such row.
        /// </summary>
        private int totalRowIndex = -1;
        private readonly int noTaxTotalRowIndex = -1;
        private int bidPriceRowIndex = -1;
        private bool isLoading;

        /// <summary>
        /// 保存需要计算的行及小计类型
        /// </summary>
        private Dictionary<int, string> calcRowsInfo = new Dictionary<int, string>();
        private bool isCalc;

        /// <summary>
        /// True while import or paste writes cells. ReCalcRowPrice then takes its import branch,
        /// and ReCalcTotalPrice does nothing.
        /// </summary>
        private bool isImportExcel;

        /// <summary>
        /// Together with showText, these flags drive the rollback of the first text change in
        /// numeric cells; see Control_TextChanged.
        /// </summary>
        private bool isEnter;
        private bool isCanChange;
        string showText;
        string priceStrFormat;
        private bool isWanYuan;
        private string unitStr;
        private bool isCNY = true;
        /// <summary>
        /// Column roles found by FileAnalyze in the title rows. -1 means the template has no such
        /// column.
        /// </summary>
        private int nameColIndex = -1;
        private int numberColIndex = -1;
        private int taxRateColIndex = -1;
        private int singlePriceColIndex = -1;
        private int priceColIndex = -1;
        private int noTaxSinglePriceColIndex = -1;
        private int noTaxPriceColIndex = -1;

        private List<int> autoAddColList = null;//在谋一列隐藏的情况下自动添加空白列，保持输入项的列索引与隐藏列表隔离
        private List<int> imageColList = null;//包含图片的列
        private List<int> editColList = null;//可编辑的列表
        private readonly List<int> rightColumnIndexList = new List<int>();//靠右对齐列
        private readonly List<int> centerColumnIndexList = new List<int>();//居中对齐的列

        private List<int> notEditColList = null;//不可编辑的列表
        private List<int> notVisibleColList = null;//不可见的列表
        private List<int> visibleColList = null;//里面存储的是相对于系统报价表列的实际索引
        private List<int> totalTitleColList = null;//总报价表中不可编辑的列
        private List<int> mulTitleRowList = null;//报价标题所在行索引
        private List<int> numberColList = new List<int>();//数字类型列
        public EventHandler formEvent = null;

        //<小计CODE,行索引>
        private readonly Dictionary<string, int> notaxSubTotalColList = new Dictionary<string, int>();
        /// <summary>
        /// <小计CODE、行索引>
        /// </summary>
        private readonly Dictionary<string, int> totalPriceSubTotalColList = new Dictionary<string, int>();
        /// <summary>
        /// Rates offered in the tax-rate combo box and accepted by a right-click paste, split on
        /// commas from the setting.
        /// </summary>
        private string[] _taxStrArry;//税率综合值数组
        private int _KeepDecimalPlacesValue = 0;//用户选择保留的小数位-----这里只保留当前系统的设置-不实时响应

        /// <summary>
        /// Raw sum of the amount column from the last TotalPriceCalc.
        /// </summary>
        public double totalPrice = 0;
        /// <summary>
        /// 需要实现单价汇总的列索引
        /// </summary>
        private List<int> addToSinglePriceListCount = new List<int>();
        /// <summary>
        /// gridTotal rows whose value must be filled; loaded on the first check.
        /// </summary>
        private List<int> totalIsMustRowList;
        private List<int> mulIsMustColList;
        public FrmMulPrice()
        {
            InitializeComponent();
            _taxStrArry = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetTaxRateValue().Split(',');
            var temp = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetKeepDecimalPlacesValue();
            if (!string.IsNullOrEmpty(temp))
            {
                _KeepDecimalPlacesValue = Convert.ToInt32(temp);
            }
        }

        public FrmMulPrice(string itemPath, string mulPriceXmlPath, string totalPriceXml)
        {
            InitializeComponent();
            this.mulPriceFileItemPath = itemPath;
            this.mulPriceXmlPath = mulPriceXmlPath;
            this.totalPriceXml = totalPriceXml;
            _taxStrArry = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetTaxRateValue().Split(',');
        }

        private void gridTotal_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the value column (1) of the total row opens the entry dialog.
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
            // Marks the grid as changed, so exporting writes the XML and PDF again. New rows are
            // always appended at the end.
            Consts.mulPriceGridChanged = true;
            var selectRange = gridMulPrice.Selection.GetSelectionRegion();
            if (gridMulPrice.Selection != null && selectRange.m_RangeCollection.Count > 0)
            {
                var currentRangeEnd = selectRange.m_RangeCollection[0].End.Row + 1;
                if (currentRangeEnd > 0)
                    InserRowMethod(gridMulPrice.Rows.Count, true);
                else InserRowMethod(gridMulPrice.Rows.Count, true);
            }
            else
            {
                InserRowMethod(gridMulPrice.Rows.Count, true);
            }
            ResetGridSize();
        }

        private void lblDelRow_Click(object sender, EventArgs e)
        {
            if (gridMulPrice.Selection != null && gridMulPrice.Selection.ActivePosition.Row > 0)
            {
                var range = gridMulPrice.Selection.GetSelectionRegion();
                if (range.m_RangeCollection.Count == 0)
                {
                    return;
                }
                // Only the first selected range is deleted.
                var startIndex = range.m_RangeCollection[0].Start.Row;
                var count = range.m_RangeCollection[0].RowsCount;
                // Unless relaxed mode is on (setting "true" and no hidden columns), only rows
                // tagged "buildByOneselfRow" may be deleted. A single template row in the
                // selection cancels the whole delete.
                if (!(isAbsolutelyCanEditMulPriceRowData == "true" && notVisibleColList.Count == 0))
                {
                    for (int i = startIndex; i < startIndex + count; i++)
                    {
                        if (gridMulPrice.Rows[i].Tag != null && gridMulPrice.Rows[i].Tag is string)
                        {
                            var temp = gridMulPrice.Rows[i].Tag as string;
                            if (temp != "buildByOneselfRow")
                            {
                                FrmMessageBox.FrmMessage.ShowModal("只能删除自己添加的行！");
                                return;
                            }
                        }
                        else
                        {
                            var row = gridMulPrice.Rows[i].Tag as SourceGridRow;
                            if (row.BuildRowType == null || !row.BuildRowType.Equals("buildByOneselfRow"))
                            {
                                FrmMessageBox.FrmMessage.ShowModal("只能删除自己添加的行！");
                                return;
                            }
                        }
                    }
                }

                var isHaveData = false;
                // Confirmation is asked when the first selected row has any non-null cell value.
                for (int i = 0; i < gridMulPrice.Columns.Count; i++)
                {
                    if (gridMulPrice[startIndex, i].Value != null)
                    {
                        isHaveData = true;
                        break;
                    }
                }
                if (isHaveData)
                {
                    if (FrmMessageBox.FrmMessage.Show("该行存在数据，是否继续删除?", FrmMessageType.YesNo) == DialogResult.No)
                    {
                        return;
                    }
                }
                //重做删除单个单元格的过程
                for (int j = 0; j < gridMulPrice.Columns.Count; j++)
                {
                    // A cell that spans several rows and starts on the deleted row is recreated
                    // one row down with its span reduced by one, so the merge survives. Example:
                    // RowSpan 3 becomes RowSpan 2 on the next row.
                    if (gridMulPrice[startIndex, j] != null)
                    {
                        int rowSpanCount = gridMulPrice[startIndex, j].RowSpan;
                        if (rowSpanCount > 1)
                        {
                            //不会重复执行
                            if (gridMulPrice[startIndex, j].Range.Start.Row == startIndex)
                            {
                                var columnSpan = gridMulPrice[startIndex, j].ColumnSpan;
                                gridMulPrice[startIndex, j] = null;
                                gridMulPrice[startIndex + 1, j] = new SourceGrid.Cells.Cell();
                                SourceGrid.Cells.Views.Cell cell = new SourceGrid.Cells.Views.Cell();
                                cell.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                                SourceGrid.Cells.Editors.TextBox te = new SourceGrid.Cells.Editors.TextBox(typeof(string));
                                gridMulPrice[startIndex + 1, j].Editor = te;
                                gridMulPrice[startIndex + 1, j].View = cell;
                                gridMulPrice[startIndex + 1, j].RowSpan = rowSpanCount - 1;
                                gridMulPrice[startIndex + 1, j].ColumnSpan = columnSpan;
                                gridMulPrice.InvalidateRange(range.m_RangeCollection[0]);
                            }
                        }
                    }
                }

                //原始删除的过程
                for (int i = 0; i < count; i++)
                {
                    // Removing at startIndex count times deletes count consecutive rows. The Tag
                    // table loses the same rows, so saved hidden-column values stay aligned.
                    gridMulPrice.Rows.Remove(startIndex);
                    var system = gridMulPrice.Tag as SourceGridTable;
                    if (system != null)
                    {
                        system.SourceGridRows.RemoveAt(startIndex);
                    }
                }
                ReCalcTotalPrice(gridMulPrice);
                Consts.mulPriceGridChanged = true;
                ResetGridSize();
            }
            else
            {
                FrmMessageBox.FrmMessage.ShowModal("请选择需要删除的行");
            }
        }

        private void lblPaste_Click(object sender, EventArgs e)
        {
            var pasteStr = Clipboard.GetText();
            if (!string.IsNullOrEmpty(pasteStr))
            {
                ConverFromExcelToGrid(pasteStr, OperateDataType.PASTE, gridMulPrice);
            }
        }

        private void lblExportModel_Click(object sender, EventArgs e)
        {
            try
            {
                // Pending events run and focus moves to controls outside the grid, so an open cell
                // edit is committed before the change flag is read.
                Application.DoEvents();
                lblAddRow.Focus();
                pnlSelItemTop.Focus();

                if (Consts.mulPriceGridChanged)
                {
                    LoadHelper.ShowMsg(msg =>
                    {
                        msg.Message = "正在生成报价PDF文件，请稍等...";
                        DeleteEmptyRow(gridMulPrice);
                        SaveGridXml();
                        ExportTotalXml();
                        ConvertMulGridFromXmltoHtml();
                    }, null);
                }

                // The Excel template is exported every time, from mulPriceXmlPath, with the hidden
                // and read-only column lists passed on.
                SourceGridDirector.ExportExcel<ConductBidding>(this, SourceGridEnum.DynamicMultiSeq, mulPriceXmlPath,
                    (string)mulPriceFileItem.Name, notVisibleColList, "01", -1, notEditColList, null, Consts.OrganizationName);
            }
            catch (Exception ex)
            {
                FrmMessageBox.FrmMessage.ShowModal("报价表保存失败，请重试");
                LogHelper.WriteLog("报价表保存失败:" + ex);
            }
        }

        private void lblImportExcel_Click(object sender, EventArgs e)
        {
            // While isImportExcel is set, each imported cell uses the import branch of
            // ReCalcRowPrice and skips the total, which is recalculated once afterwards.
            isImportExcel = true;
            var temp = SourceGridDirector.ImportExcel<ConductBidding>(gridMulPrice, this, SourceGridEnum.DynamicMultiSeq, numberColIndex, visibleColList, editColList, numberColList, SetIndertRowCell, mulTableInfo.IsForbidAddNewRow, null);
            isImportExcel = false;
            ResetGridSize();
            ReCalcTotalPrice(gridMulPrice);
        }

        private void gridMulPrice_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                var str = Clipboard.GetText();
                if (!string.IsNullOrEmpty(str))
                {
                    // The menu opens only when the clipboard holds text. The fixed offset is added
                    // to the grid-relative mouse position before the form's PointToScreen converts
                    // it.
                    Point point = new Point(e.Location.X + 60, e.Location.Y + 135);
                    contextMenuStrip1.Show(this.PointToScreen(point));
                }
            }
        }
        private void PasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string pasteStr = Clipboard.GetText();
            if (!string.IsNullOrEmpty(pasteStr))
            {
                ConverFromExcelToGrid(pasteStr, OperateDataType.RIGHTPASTE, gridMulPrice);
            }
        }


        #region 粘贴与输入相关事件

        private void gridMulPrice_MouseDown(object sender, MouseEventArgs e)
        {
        }
        private void gridMulPrice_Paint(object sender, PaintEventArgs e)
        {
        }
        /// <summary>
        /// The first text change after the editor gains focus is reverted to the text saved in
        /// Control_Enter. It is kept only if Control_KeyPress has already accepted a digit or a dot
        /// and set isCanChange.
        /// </summary>
        private void Control_TextChanged(object sender, EventArgs e)
        {
            if (isEnter)
            {
                isEnter = false;
                if (!isCanChange)
                {
                    (sender as DevAge.Windows.Forms.DevAgeTextBox).Text = showText;
                }
                isCanChange = true;
            }
        }
        private void Control_Enter(object sender, EventArgs e)
        {
            // The snapshot is taken only while no key press has been accepted yet.
            isEnter = true;
            if (!isCanChange)
            {
                showText = (sender as DevAge.Windows.Forms.DevAgeTextBox).Text;
            }
        }
        private void Control_Leave(object sender, EventArgs e)
        {
            // Leaving clears both flags, so the next entry takes a new snapshot.
            isEnter = false;
            isCanChange = false;
        }
        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                var text = Clipboard.GetText();
                if (!string.IsNullOrEmpty(text))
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
            // Backspace (8) always passes through.
            if (e.KeyChar == 8)
            {//退格直接退出即可
            }
            else
            {
                var control = (SourceGrid.Cells.Editors.TextBox)sender;
                string str = string.Empty;
                if (control != null && control.GetEditedValue() != null)
                    str = control.GetEditedValue().ToString();

                // Only one dot is allowed per value; a second dot is discarded.
                if (e.KeyChar.Equals('.'))
                {
                    if (str.Contains("."))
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
                    // Any other non-digit, a minus sign included, is discarded. char.IsNumber also
                    // accepts non-ASCII digits.
                    e.Handled = true;
                }
                else
                {
                    isCanChange = true;
                }
            }
        }
        private void Control_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.V)
            {

                var control = sender as DevAge.Windows.Forms.DevAgeTextBox;

                var pasteStr = Clipboard.GetText();
                if (!string.IsNullOrEmpty(pasteStr))
                {
                    int maxValue = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                    string inputStr = control.Text;
                    int selectlengt = control.SelectionLength;
                    int startlength = inputStr.Length;
                    // The resulting length is current text + pasted text − selected text. Example:
                    // 10 characters with 4 selected plus a 50-character paste gives 56, which is
                    // rejected when the limit is 50.
                    if (pasteStr.Length + startlength - selectlengt > maxValue)
                    {
                        FrmMessageBox.FrmMessage.ShowModal(string.Format("您录入的长度已超过最大长度，最大长度为{0}", maxValue));
                        control.Text = inputStr;
                        e.Handled = true;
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

        #region 加载窗体相关事件

        private void FrmMulPrice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.V)
            {
                // KeyPreview lets the form see Ctrl+V first. A block paste happens only while the
                // detail grid itself has focus.
                if (gridMulPrice.Focused)
                {
                    var pasteStr = Clipboard.GetText();
                    if (!string.IsNullOrEmpty(pasteStr))
                    {
                        ConverFromExcelToGrid(pasteStr, OperateDataType.RIGHTPASTE, gridMulPrice);
                    }
                }
            }
            else if (e.KeyCode == Keys.Return)
            {//按回车的情况
                var senderRange = gridMulPrice.Selection.GetSelectionRegion();
                int i = 0;
                int j = 0;
                if (senderRange.m_RangeCollection.Count > 0)
                {
                    // Enter moves down one row in the same column, treating a header selection as
                    // row 1. On the last row nothing happens.
                    i = senderRange.m_RangeCollection[0].Start.Row == 0 ? 1 : senderRange.m_RangeCollection[0].Start.Row;
                    j = senderRange.m_RangeCollection[0].Start.Column;
                }
                if (i + 1 <= gridMulPrice.Rows.Count - 1)
                {
                    var position = new SourceGrid.Position(i + 1, j);
                    gridMulPrice[i + 1, j].Editor.ApplyEdit();
                    gridMulPrice.Selection.Focus(position, true);
                }
            }
        }
        private void FrmMulPrice_Load(object sender, EventArgs e)
        {
            txtRatio.ShortcutsEnabled = false;
            priceFormLoadedEvent?.Invoke();
        }


        private void FrmMulPrice_SizeChanged(object sender, EventArgs e)
        {
            ResetGridSize();
        }
        #endregion

        #region 文件编码相关方法

        /// <summary>
        /// Converts through GB2312 and back, so characters GB2312 cannot hold are replaced by the
        /// encoding's fallback before the text goes into a GB2312 HTML file.
        /// </summary>
        private string utf8_gb2312(string text)
        {
            Encoding utf8 = Encoding.GetEncoding("utf-8");
            Encoding gb2312 = Encoding.GetEncoding("gb2312");
            byte[] bytes = utf8.GetBytes(text);
            bytes = Encoding.Convert(utf8, gb2312, bytes);
            return gb2312.GetString(bytes);
        }

        private static Encoding GetType(string fileName)
        {
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            Encoding encoding = GetEncodingType(fs);
            fs.Close();
            return encoding;
        }

        /// <summary>
        /// Reads the whole file. Valid UTF-8 without a BOM, or a UTF-8 BOM, gives UTF8. The two
        /// UTF-16 marks, each followed by the third byte tested, give the matching UTF-16. Anything
        /// else gives the system default code page.
        /// </summary>
        private static Encoding GetEncodingType(FileStream fs)
        {
            Encoding encoding;
            BinaryReader reader = new BinaryReader(fs, Encoding.Default);
            int length;
            int.TryParse(fs.Length.ToString(), out length);
            byte[] bytes = reader.ReadBytes(length);
            // Pure ASCII is valid UTF-8, so ASCII files are read as UTF8.
            if (IsUtf8Bytes(bytes) || (bytes[0] == 0xEF && bytes[1] == 0xBB && bytes[2] == 0xBF))
            {
                encoding = Encoding.UTF8;
            }
            else if (bytes[0] == 0xFE && bytes[1] == 0xFF && bytes[2] == 0x00)
            {
                encoding = Encoding.BigEndianUnicode;
            }
            else if (bytes[0] == 0xFF && bytes[1] == 0xFE && bytes[2] == 0x41)
            {
                encoding = Encoding.Unicode;
            }
            else
            {
                encoding = Encoding.Default;
            }
            reader.Close();
            return encoding;
        }

        /// <summary>
        /// 判断是否是不带BOM的UTF8格式
        /// </summary>
        private static bool IsUtf8Bytes(byte[] data)
        {
            // The number of leading 1 bits in a lead byte gives the sequence length, which must be
            // 2 to 6. Each following byte must start with the bits 10. Example: 0xE4 is 1110 0100,
            // the start of a three-byte sequence.
            int charByteCounter = 1;//计算当前正分析的字符应还有的字节数
            byte curByte;
            for (int i = 0; i < data.Length; i++)
            {
                curByte = data[i];
                if (charByteCounter == 1)
                {
                    if (curByte >= 0x80)
                    {
                        //判断当前字符的首字节中1的个数
                        while (((curByte = (byte)(curByte << 1)) & 0x80) != 0)
                        {
                            charByteCounter++;
                        }
                        if (charByteCounter == 1 || charByteCounter > 6)
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    //后续字节必须以10开头
                    if ((curByte & 0xC0) != 0x80)
                    {
                        return false;
                    }
                    charByteCounter--;
                }
            }
            // A sequence cut off at the end of the data throws rather than returning false.
            if (charByteCounter > 1)
            {
                throw new Exception("非预期的byte格式");
            }
            return true;
        }

        private Encoding GetFileEncodeType(string filename)
        {
            FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
            Encoding encoding = GetEncodingType(fs);
            fs.Close();
            return encoding;
        }

        #endregion

        #region 表格构建相关方法

        private SourceGrid.Cells.Cell SetTotalCell(Point cellLocation, SourceGridTable gridTable, SourceGrid.Cells.Cell cell)
        {
            bool isNumber = false;
            if (gridTable.SourceGridRows != null && gridTable.SourceGridRows.Count > 0)
            {
                SourceGridRow rowInfo = gridTable.SourceGridRows[cellLocation.X];
                // The bid-price row is read-only, and numeric cells get the key filter. A blank
                // bidder-name cell is filled from Consts.OrganizationName, and it stops needing
                // input once that name is non-empty.
                if (!string.IsNullOrEmpty(rowInfo.IsBidPrice) && Convert.ToBoolean(rowInfo.IsBidPrice))
                {
                    cell.Editor.EditableMode = EditableMode.None;
                }
                else if (!string.IsNullOrEmpty(rowInfo.SourceGridColumns[cellLocation.Y].Type) && rowInfo.SourceGridColumns[cellLocation.Y].Type.Equals("number"))
                {
                    isNumber = true;
                }
                else if (!string.IsNullOrEmpty(rowInfo.SourceGridColumns[cellLocation.Y].CellType) && rowInfo.SourceGridColumns[cellLocation.Y].CellType == "bidderName")
                {
                    SourceGridCloumn bidderColumn = rowInfo.SourceGridColumns[cellLocation.Y];
                    if (string.IsNullOrEmpty(bidderColumn.ContentValue))
                    {
                        bidderColumn.ContentValue = Consts.OrganizationName;
                        if (!string.IsNullOrEmpty(Consts.OrganizationName))
                        {
                            bidderColumn.IsNeedFill = "false";
                        }
                        cell.Value = Consts.OrganizationName;
                        cell.Tag = bidderColumn;
                    }
                }
            }
            SourceGridCloumn columnInfo = gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y];
            if (!string.IsNullOrEmpty(columnInfo.IsTitle) && Convert.ToBoolean(columnInfo.IsTitle))
            {
                cell.Editor.EditableMode = EditableMode.None;
            }
            // Text cells that are not numeric get the length limit instead of the key filter.
            if (cell.Editor.GetType() == typeof(SourceGrid.Cells.Editors.TextBox))
            {
                var textEditor = (SourceGrid.Cells.Editors.TextBox)cell.Editor;
                if (isNumber)
                {
                    textEditor.KeyPress += Control_KeyPress;
                    textEditor.Control.TextChanged += Control_TextChanged;
                    textEditor.Control.Enter += Control_Enter;
                    textEditor.Control.Leave += Control_Leave;
                }
                else
                {
                    textEditor.Control.KeyDown += Control_KeyDown;
                    textEditor.Control.MaxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                }
            }
            return cell;
        }

        private Grid SetTotalRow(SourceGridRow rowInfo, SourceGridTable tableInfo, Grid grid)
        {
            try
            {
                string rowType = rowInfo.RowType ?? string.Empty;
                int rowIndex = tableInfo.SourceGridRows.IndexOf(rowInfo);
                if (rowInfo.SourceGridColumns != null)
                {
                    SourceGridCloumn titleColumn = rowInfo.SourceGridColumns.Find(c => c.IsTitle != null && Convert.ToBoolean(c.IsTitle));
                    if (titleColumn != null)
                    {
                        int titleColIndex = rowInfo.SourceGridColumns.IndexOf(titleColumn);
                        if (totalTitleColList == null)
                        {
                            totalTitleColList = new List<int>();
                        }
                        if (!totalTitleColList.Contains(titleColIndex))
                        {
                            totalTitleColList.Add(titleColIndex);
                        }
                    }
                }
                // A row with IsBidPrice true becomes the bid-price row, and its code is stored as
                // the tax-inclusive total code; a row with IsBidPrice false gives the
                // tax-exclusive code. A row of type priceRowStr is the fallback bid-price row.
                string isBidPrice = rowInfo.IsBidPrice ?? string.Empty;
                if (!string.IsNullOrEmpty(isBidPrice))
                {
                    if (Convert.ToBoolean(isBidPrice))
                    {
                        bidPriceRowIndex = rowIndex;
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
                }
                else if (rowType.Equals(BidPriceHelper.priceRowStr))
                {
                    bidPriceRowIndex = rowIndex;
                }
                if (!string.IsNullOrEmpty(rowType))
                {
                    SourceGrid.Cells.ICell nameCell = grid[rowIndex, 0];
                    SourceGrid.Cells.ICell valueCell = grid[rowIndex, 1];
                    if (rowType == "totalPrice")
                    {
                        totalRowIndex = rowIndex;
                        // When a price column exists, the total is computed, so both cells are
                        // read-only. Without one, clicking the value opens FrmWriteTotalPrice. The
                        // handler is removed before it is added, so it stays attached once no
                        // matter how many total rows are built.
                        if (priceColIndex != -1)
                        {
                            nameCell.Editor.EditableMode = EditableMode.None;
                            valueCell.Editor.EditableMode = EditableMode.None;
                        }
                        else
                        {
                            grid.MouseClick -= gridTotal_MouseClick;
                            grid.MouseClick += gridTotal_MouseClick;
                        }
                        // The value cell is multiline so both the figures line and the capitals
                        // line show.
                        if (valueCell.Editor != null && valueCell.Editor.GetType() == typeof(SourceGrid.Cells.Editors.TextBox))
                        {
                            ((SourceGrid.Cells.Editors.TextBox)valueCell.Editor).Control.Multiline = true;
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

        private Grid SetTotalGrid(SourceGridTable tableInfo, Grid grid)
        {
            // Without an explicit bid-price row, the total row serves as one.
            if (bidPriceRowIndex == -1)
            {
                bidPriceRowIndex = totalRowIndex;
            }
            foreach (GridColumn column in grid.Columns)
            {
                // Columns are capped at 30 px when the grid is narrower than 110 px; otherwise
                // they get a 30 px minimum.
                if (grid.Width - 80 < 30)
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
                SourceGridRow rowInfo = grid.Rows[bidPriceRowIndex].Tag as SourceGridRow;
                for (int i = 0; i < rowInfo.SourceGridColumns.Count; i++)
                {
                    grid[bidPriceRowIndex, i].View.BackColor = SourceGridConsts.TotalPriceCellColor;
                }
            }
            grid.Controller.AddController(this);
            return grid;
        }

        private SourceGrid.Cells.Cell SetMultiCell(Point cellLocation, SourceGridTable gridTable, SourceGrid.Cells.Cell cell)
        {
            // isTitleRow can only be true for row 0.
            bool isTitleRow = false;
            if (cellLocation.X < gridTable.SourceGridRows.Count && cellLocation.X == 0)
            {
                isTitleRow = gridTable.SourceGridRows[cellLocation.X].IsTitle != null && Convert.ToBoolean(gridTable.SourceGridRows[cellLocation.X].IsTitle);
            }
            if (cell.Editor == null)
            {
                cell.Editor = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            }
            if (cell.Editor.GetType() == typeof(SourceGrid.Cells.Editors.TextBox))
            {
                var textEditor = (SourceGrid.Cells.Editors.TextBox)cell.Editor;
                textEditor.Control.MaxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                textEditor.Control.KeyDown += Control_KeyDown;
                textEditor.Control.ContextMenuStrip = cmsMulGridTableEditer;
                textEditor.Control.MouseDown += Control_MouseDown;
                if (IsNumberColumn(cellLocation.Y))
                {
                    textEditor.KeyPress += Control_KeyPress;
                    textEditor.Control.TextChanged += Control_TextChanged;
                    textEditor.Control.Enter += Control_Enter;
                    textEditor.Control.Leave += Control_Leave;
                }
                cell.Editor = textEditor;
            }
            else if (cell.Editor.GetType() == typeof(SourceGrid.Cells.Editors.ComboBox) && cell.Column.Index == taxRateColIndex)
            {
                var comboEditor = (SourceGrid.Cells.Editors.ComboBox)cell.Editor;
                comboEditor.StandardValues = _taxStrArry;
                // Tax-rate cells accept only an entry from the configured list and open on a
                // single click.
                comboEditor.EditableMode = EditableMode.SingleClick | EditableMode.Focus;
                comboEditor.StandardValuesExclusive = true;
                comboEditor.AllowStringConversion = false;
                comboEditor.Control.Tag = "taxRate";
                comboEditor.Control.SelectedValueChanged += (sender, e) =>
                {
                    var comboBox = sender as DevAge.Windows.Forms.DevAgeComboBox;
                    if (comboBox != null && comboBox.SelectedIndex > -1)
                    {
                        //选择税率后让下拉框失去焦点，以便及时计算
                        gridMulPrice.Selection.Focus(Position.Empty, true);
                        comboBox.Enabled = false;
                        comboBox.Enabled = true;
                    }
                };
                cell.Editor = comboEditor;
            }

            // Editability is decided in this order. Rows past the end of the table info (just
            // inserted) and user-built rows are fully editable. Template rows are editable only in
            // editable columns. Everything else is read-only, coloured as a header on the title
            // row, in the read-only colour elsewhere, and with a light tint on numeric columns.
            if (gridTable.SourceGridRows.Count <= cellLocation.X)
            {
                cell.Editor.EditableMode = EditableMode.Default;
            }
            else if (gridTable.SourceGridRows[cellLocation.X].BuildRowType != null && gridTable.SourceGridRows[cellLocation.X].BuildRowType.Equals("buildByOneselfRow"))
            {
                cell.Editor.EditableMode = EditableMode.Default;
            }
            else if (editColList.Contains(cellLocation.Y) && !isTitleRow)
            {
                cell.Editor.EditableMode = EditableMode.Default;
            }
            else
            {
                if (isTitleRow)
                {
                    cell.Editor.EditableMode = EditableMode.None;
                    cell.View.BackColor = SourceGridConsts.HEADER_BACKCOLOR;
                }
                else
                {
                    cell.Editor.EditableMode = EditableMode.None;
                    cell.View.BackColor = SourceGridConsts.NotEditCellColor;
                }
                if (IsNumberColumn(cellLocation.Y))
                {
                    cell.View.BackColor = Color.FromArgb(254, 245, 236);
                }
            }
            return cell;
        }

        private Grid SetMultiGrid(SourceGridTable tableInfo, Grid grid)
        {
            grid.Controller.AddController(this);
            return grid;
        }

        private SourceGrid.Cells.Cell SetIndertRowCell(int rowIndex, int columnIndex, SourceGrid.Cells.Cell cell)
        {
            return SetMultiCell(new Point(rowIndex, columnIndex), mulTableInfo, cell);
        }

        private bool IsNumberColumn(int columnIndex)
        {
            return numberColList.Contains(columnIndex);
        }

        private void InserRowMethod(int rowCount, bool isBuildOneselfRow)
        {
            // New rows are 30 px high and built through SetIndertRowCell, which gives them the
            // detail-grid editors. Subtotal indices at or after rowCount then move down by one.
            // Example: inserting at row 8 turns subtotal row 10 into row 11, while row 5 stays.
            SourceGridDirector.InsertRowMethod<ConductBidding>(gridMulPrice, rowCount, 30, SetIndertRowCell);
            //插入行之后，小计行的索引顺延
            calcRowsInfo = calcRowsInfo.Keys.ToDictionary(key => key < rowCount ? key : key + 1, key => calcRowsInfo[key]);
        }

        private SourceGrid.Cells.Cell CreateCell(string text, Color color, bool isHeader)
        {
            SourceGrid.Cells.Cell cell = new SourceGrid.Cells.Cell();
            SourceGrid.Cells.Views.Cell view = new SourceGrid.Cells.Views.Cell();
            view.Font = new Font("微软雅黑", 12f);
            view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
            if (isHeader)
                view.Border = DevAge.Drawing.RectangleBorder.CreateInsetBorder(1, Color.DarkGray, Color.DarkGray);
            cell.Editor = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            view.WordWrap = true;
            view.BackColor = color;
            cell.View = view;
            cell.Value = text;
            return cell;
        }

        /// <summary>
        /// 删除空行，全部为空时保留第一行作为自建行
        /// </summary>
        private void DeleteEmptyRow(Grid grid)
        {
            // Scans from the bottom up, so removing a row does not shift rows still to be checked.
            // Row 0 is never removed. A row is empty when every cell is null or has empty text.
            bool hasDataRow = false;
            for (int i = grid.RowsCount - 1; i >= 1; i--)
            {
                bool isHaveData = false;
                for (int j = 0; j < grid.ColumnsCount; j++)
                {
                    if (grid[i, j] != null && grid[i, j].Value != null && !string.IsNullOrEmpty(grid[i, j].Value.ToString()))
                    {
                        isHaveData = true;
                        hasDataRow = true;
                        break;
                    }
                }
                if (!isHaveData)
                {
                    // If every data row is empty, row 1 is kept as an editable user-built row and
                    // saved, so the table always has a row to type in. This path returns before
                    // mulTableInfo is reassigned.
                    if (i == 1 && !hasDataRow)
                    {
                        var rowInfo = grid.Rows[i].Tag as SourceGridRow;
                        if (rowInfo != null)
                        {
                            rowInfo.BuildRowType = "buildByOneselfRow";
                        }
                        else
                        {
                            this.ControlInvoke(() => grid.Rows[i].Tag = new SourceGridRow() { BuildRowType = "buildByOneselfRow" }, false);
                        }
                        for (int j = 0; j < grid.ColumnsCount; j++)
                        {
                            this.ControlInvoke(() =>
                            {
                                grid[i, j].View.BackColor = SourceGridConsts.EditCellColor;
                                grid[i, j].Editor.EditableMode = EditableMode.Default;
                            }, false);
                        }
                        SaveGridXml();
                        return;
                    }
                    // The grid row and the row at the same index in the grid's Tag table are
                    // removed together, so the two stay aligned.
                    this.ControlInvoke(() => grid.Rows.Remove(i), false);
                    var tableInfo = (SourceGridTable)grid.Tag;
                    tableInfo.SourceGridRows.RemoveAt(i);
                }
            }
            mulTableInfo = (SourceGridTable)grid.Tag;
        }

        private void ReSetTotalPriceSize(string filePath)
        {
            if (!File.Exists(filePath))
            {
                throw new Exception("未找到数据文件，请确认文件路径是否正确！");
            }
            try
            {
                SourceGridTable tableInfo = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(filePath, "table");
                if (tableInfo == null || tableInfo.SourceGridRows == null || tableInfo.SourceGridRows.Count == 0)
                {
                    LogHelper.WriteLog("总报价表xml数据为空");
                    return;
                }
                int columnCount = tableInfo.ColumnCount;
                bool hasColumns = tableInfo.SourceGridRows[0].SourceGridColumns != null && tableInfo.SourceGridRows[0].SourceGridColumns.Count > 0;
                if (hasColumns)
                {
                    // Widths come from the percentage strings of the first row. Example: in an 878
                    // px grid, a first column of "30%" gives 878 × 30 / 100 = 263 with integer
                    // division, minus 1 is 262. The second column then takes 878 − 262 − 2 = 614.
                    if (columnCount == 2)
                    {
                        int percent = Convert.ToInt32(tableInfo.SourceGridRows[0].SourceGridColumns[0].Width.Replace("%", ""));
                        gridTotal[0, 0].Column.Width = gridTotal.Width * percent / 100 - 1;
                        gridTotal[0, 1].Column.Width = gridTotal.Width - gridTotal[0, 0].Column.Width - 2;
                    }
                    else
                    {
                        for (int i = 0; i < columnCount; i++)
                        {
                            if (gridTotal[0, i] != null)
                            {
                                int percent = Convert.ToInt32(tableInfo.SourceGridRows[0].SourceGridColumns[i].Width.Replace("%", ""));
                                gridTotal[0, i].Column.Width = gridTotal.Width * percent / 100 - 1;
                            }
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
            int rowsHeight = 0;
            int rowsCount = gridMulPrice.RowsCount;
            for (int i = 0; i < rowsCount; i++)
            {
                rowsHeight += gridMulPrice.Rows[i].Height;
            }
            // The total grid's panel gets the height the detail rows leave free, minus 50 px, but
            // is set to 120 px once that leftover falls under 120. Example: a 317 px panel with
            // 150 px of rows gives 117 px.
            if (pnlGrid.Height - rowsHeight < 120)
            {
                panel1.Height = 120;
            }
            else
            {
                panel1.Height = pnlGrid.Height - rowsHeight - 50;
            }
        }

        #endregion

        #region 价格计算相关方法

        private void FillPrice(int rowIndex)
        {
            // Manual entry of a total when there is no amount column. The dialog receives the
            // unit, conversion rate and currency code, with "" for an empty rate or code, and its
            // text replaces the value cell only on OK.
            string conversionRate = "";
            if (mulPriceFileItem.UnitConversionRate != (CData)null && !string.IsNullOrEmpty(mulPriceFileItem.UnitConversionRate.ToString()))
            {
                conversionRate = mulPriceFileItem.UnitConversionRate.ToString();
            }
            string currencyCode = "";
            if (mulPriceFileItem.CurrencyCode != (CData)null && !string.IsNullOrEmpty(mulPriceFileItem.CurrencyCode.ToString()))
            {
                currencyCode = mulPriceFileItem.CurrencyCode.ToString();
            }
            FrmWriteTotalPrice frmWriteTotalPrice = new FrmWriteTotalPrice(unitStr, conversionRate, currencyCode);
            if (frmWriteTotalPrice.ShowDialog(this) == DialogResult.OK)
            {
                gridTotal[rowIndex, 1].Value = frmWriteTotalPrice.TotalPriceString;
            }
        }

        /// <summary>
        /// 重新计算行的单价、合价
        /// </summary>
        private void ReCalcRowPrice(Grid grid, int rowIndex, int changeCellIndex)
        {
            // Derives one single price from the other and then the row amounts. Every value is
            // rounded with priceStrFormat and written back before it is used further, so each
            // derived figure comes from what the cell shows. Example with "0.##": 99.996 shows as
            // 100 and is used as 100.
            try
            {
                if (rowIndex < 1)
                {
                    return;
                }
                // With neither a quantity column nor a tax-rate column there is nothing to derive,
                // so the row stays as entered.
                if (numberColIndex == -1 && taxRateColIndex == -1)
                {
                    return;
                }
                bool isNoTaxPriceCalculated = false;
                bool isPriceCalculated = false;
                bool hasNoTaxSinglePrice = false;
                bool hasNumber = false;
                bool isSinglePriceCalculated = false;
                // For an interactive edit, the inclusive single price is derived from the
                // exclusive one only when the exclusive single price, the quantity or the tax rate
                // changed. For import and paste, the price that is present is used instead, and
                // the tax-exclusive one comes first.
                if (!isImportExcel)
                {
                    if (noTaxSinglePriceColIndex != -1 && grid[rowIndex, noTaxSinglePriceColIndex] != null)
                    {
                        hasNoTaxSinglePrice = true;
                        if (changeCellIndex == noTaxSinglePriceColIndex || changeCellIndex == numberColIndex || changeCellIndex == taxRateColIndex)
                        {
                            if (taxRateColIndex != -1 && grid[rowIndex, taxRateColIndex] != null)
                            {
                                double noTaxSinglePrice = 0;
                                if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                                    double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out noTaxSinglePrice);
                                double taxRate = 0;
                                if (grid[rowIndex, taxRateColIndex].Value != null)
                                    double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRate);
                                double taxRateValue;
                                // The tax rate is normalised before use and written back, so the
                                // cell shows the rate actually applied. Without a percent header
                                // it keeps at most two decimals ("0.##"). With a percent header it
                                // is rounded to _KeepDecimalPlacesValue places.
                                if (!isTaxRateHasPercent)
                                {
                                    string taxRateStr = taxRate.ToString("0.##");
                                    grid[rowIndex, taxRateColIndex].Value = taxRateStr;
                                    taxRateValue = double.Parse(taxRateStr);
                                }
                                else
                                {
                                    string taxRateStr = Math.Round(taxRate, _KeepDecimalPlacesValue).ToString();
                                    grid[rowIndex, taxRateColIndex].Value = taxRateStr;
                                    taxRateValue = double.Parse(taxRateStr);
                                }
                                string noTaxSinglePriceStr = noTaxSinglePrice.ToString(priceStrFormat);
                                grid[rowIndex, noTaxSinglePriceColIndex].Value = noTaxSinglePriceStr;
                                double roundNoTaxSinglePrice = double.Parse(noTaxSinglePriceStr);
                                if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                                {
                                    // Example: a tax-exclusive price of 100 at rate "13" under a
                                    // percent header gives 100 × (1 + 13/100) = 113. Without the
                                    // header the rate is already a fraction, so 0.13 gives the
                                    // same 113.
                                    if (isTaxRateHasPercent)
                                    {
                                        grid[rowIndex, singlePriceColIndex].Value = (roundNoTaxSinglePrice * (1 + taxRateValue / 100)).ToString(priceStrFormat);
                                    }
                                    else
                                    {
                                        grid[rowIndex, singlePriceColIndex].Value = (roundNoTaxSinglePrice * (1 + taxRateValue)).ToString(priceStrFormat);
                                    }
                                }
                                // Marks the inclusive price as derived, so the next block does not
                                // derive it back the other way in the same pass.
                                isSinglePriceCalculated = true;
                            }
                        }
                    }
                    if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null && !isSinglePriceCalculated
                        && (changeCellIndex == singlePriceColIndex || changeCellIndex == numberColIndex || changeCellIndex == taxRateColIndex))
                    {
                        if (taxRateColIndex != -1 && grid[rowIndex, taxRateColIndex] != null && noTaxSinglePriceColIndex != -1)
                        {
                            double singlePrice = 0;
                            if (grid[rowIndex, singlePriceColIndex].Value != null)
                                double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out singlePrice);
                            double taxRate = 0;
                            if (grid[rowIndex, taxRateColIndex].Value != null)
                                double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRate);
                            double taxRateValue;
                            if (!isTaxRateHasPercent)
                            {
                                string taxRateStr = taxRate.ToString("0.##");
                                grid[rowIndex, taxRateColIndex].Value = taxRateStr;
                                taxRateValue = double.Parse(taxRateStr);
                            }
                            else
                            {
                                string taxRateStr = Math.Round(taxRate, _KeepDecimalPlacesValue).ToString();
                                grid[rowIndex, taxRateColIndex].Value = taxRateStr;
                                taxRateValue = double.Parse(taxRateStr);
                            }
                            string singlePriceStr = singlePrice.ToString(priceStrFormat);
                            grid[rowIndex, singlePriceColIndex].Value = singlePriceStr;
                            double roundSinglePrice = double.Parse(singlePriceStr);
                            if (noTaxSinglePriceColIndex != -1 && grid[rowIndex, noTaxSinglePriceColIndex] != null)
                            {
                                // A zero rate copies the price unchanged instead of dividing by 1
                                // + 0.
                                if (taxRateValue.Equals(0d))
                                {
                                    grid[rowIndex, noTaxSinglePriceColIndex].Value = roundSinglePrice.ToString(priceStrFormat);
                                }
                                else if (isTaxRateHasPercent)
                                {
                                    // Example: 113 at 13% gives 113 / 1.13 = 100.
                                    grid[rowIndex, noTaxSinglePriceColIndex].Value = (roundSinglePrice / (1 + taxRateValue / 100)).ToString(priceStrFormat);
                                }
                                else
                                {
                                    grid[rowIndex, noTaxSinglePriceColIndex].Value = (roundSinglePrice / (1 + taxRateValue)).ToString(priceStrFormat);
                                }
                            }
                            hasNoTaxSinglePrice = true;
                        }
                    }
                }
                else
                {
                    //导入时优先按不含税单价计算含税单价
                    bool isNeedCalcSinglePrice = true;
                    if (noTaxSinglePriceColIndex != -1 && grid[rowIndex, noTaxSinglePriceColIndex] != null)
                    {
                        hasNoTaxSinglePrice = true;
                        if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                        {
                            double importNoTaxSinglePrice;
                            double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out importNoTaxSinglePrice);
                            // An imported tax-exclusive price is used only when it parses above
                            // zero. An empty, zero or non-numeric value falls through to deriving
                            // from the inclusive price.
                            if (taxRateColIndex != -1 && importNoTaxSinglePrice > 0)
                            {
                                double noTaxSinglePrice = 0;
                                if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                                    double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out noTaxSinglePrice);
                                double taxRate = 0;
                                if (grid[rowIndex, taxRateColIndex].Value != null)
                                    double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRate);
                                double taxRateValue;
                                if (!isTaxRateHasPercent)
                                {
                                    string taxRateStr = taxRate.ToString("0.##");
                                    grid[rowIndex, taxRateColIndex].Value = taxRateStr;
                                    taxRateValue = double.Parse(taxRateStr);
                                }
                                else
                                {
                                    string taxRateStr = Math.Round(taxRate, _KeepDecimalPlacesValue).ToString();
                                    grid[rowIndex, taxRateColIndex].Value = taxRateStr;
                                    taxRateValue = double.Parse(taxRateStr);
                                }
                                string noTaxSinglePriceStr = noTaxSinglePrice.ToString(priceStrFormat);
                                grid[rowIndex, noTaxSinglePriceColIndex].Value = noTaxSinglePriceStr;
                                double roundNoTaxSinglePrice = double.Parse(noTaxSinglePriceStr);
                                if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                                {
                                    if (isTaxRateHasPercent)
                                    {
                                        grid[rowIndex, singlePriceColIndex].Value = (roundNoTaxSinglePrice * (1 + taxRateValue / 100)).ToString(priceStrFormat);
                                    }
                                    else
                                    {
                                        grid[rowIndex, singlePriceColIndex].Value = (roundNoTaxSinglePrice * (1 + taxRateValue)).ToString(priceStrFormat);
                                    }
                                }
                                isSinglePriceCalculated = true;
                                isNeedCalcSinglePrice = false;
                            }
                        }
                    }
                    if (isNeedCalcSinglePrice)
                    {
                        if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                        {
                            if (taxRateColIndex != -1 && grid[rowIndex, taxRateColIndex] != null && noTaxSinglePriceColIndex != -1)
                            {
                                double singlePrice = 0;
                                if (grid[rowIndex, singlePriceColIndex].Value != null)
                                    double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out singlePrice);
                                double taxRate = 0;
                                if (grid[rowIndex, taxRateColIndex].Value != null)
                                    double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRate);
                                double taxRateValue;
                                if (!isTaxRateHasPercent)
                                {
                                    string taxRateStr = taxRate.ToString("0.##");
                                    grid[rowIndex, taxRateColIndex].Value = taxRateStr;
                                    taxRateValue = double.Parse(taxRateStr);
                                }
                                else
                                {
                                    string taxRateStr = Math.Round(taxRate, _KeepDecimalPlacesValue).ToString();
                                    grid[rowIndex, taxRateColIndex].Value = taxRateStr;
                                    taxRateValue = double.Parse(taxRateStr);
                                }
                                string singlePriceStr = singlePrice.ToString(priceStrFormat);
                                grid[rowIndex, singlePriceColIndex].Value = singlePriceStr;
                                double roundSinglePrice = double.Parse(singlePriceStr);
                                if (noTaxSinglePriceColIndex != -1 && grid[rowIndex, noTaxSinglePriceColIndex] != null)
                                {
                                    if (taxRateValue.Equals(0d))
                                    {
                                        grid[rowIndex, noTaxSinglePriceColIndex].Value = roundSinglePrice.ToString(priceStrFormat);
                                    }
                                    else if (isTaxRateHasPercent)
                                    {
                                        grid[rowIndex, noTaxSinglePriceColIndex].Value = (roundSinglePrice / (1 + taxRateValue / 100)).ToString(priceStrFormat);
                                    }
                                    else
                                    {
                                        grid[rowIndex, noTaxSinglePriceColIndex].Value = (roundSinglePrice / (1 + taxRateValue)).ToString(priceStrFormat);
                                    }
                                }
                                hasNoTaxSinglePrice = true;
                            }
                        }
                    }
                }

                //按数量计算合价
                if (numberColIndex != -1 && grid[rowIndex, numberColIndex] != null)
                {
                    // Amounts are the rounded single price × quantity, for both the exclusive and
                    // the inclusive pair. Example: quantity 3 at 113 gives 339. A quantity that
                    // does not parse counts as 0.
                    hasNumber = true;
                    double number = 0;
                    if (grid[rowIndex, numberColIndex].Value != null)
                        double.TryParse(grid[rowIndex, numberColIndex].Value.ToString(), out number);
                    if (hasNoTaxSinglePrice)
                    {
                        double noTaxSinglePrice = 0;
                        if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                            double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out noTaxSinglePrice);
                        string noTaxSinglePriceStr = noTaxSinglePrice.ToString(priceStrFormat);
                        grid[rowIndex, noTaxSinglePriceColIndex].Value = noTaxSinglePriceStr;
                        double roundNoTaxSinglePrice = double.Parse(noTaxSinglePriceStr);
                        if (noTaxPriceColIndex != -1 && grid[rowIndex, noTaxPriceColIndex] != null)
                        {
                            isNoTaxPriceCalculated = true;
                            grid[rowIndex, noTaxPriceColIndex].Value = (roundNoTaxSinglePrice * number).ToString(priceStrFormat);
                        }
                    }
                    if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                    {
                        double singlePrice = 0;
                        if (grid[rowIndex, singlePriceColIndex].Value != null)
                            double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out singlePrice);
                        string singlePriceStr = singlePrice.ToString(priceStrFormat);
                        grid[rowIndex, singlePriceColIndex].Value = singlePriceStr;
                        double roundSinglePrice = double.Parse(singlePriceStr);
                        if (priceColIndex != -1 && grid[rowIndex, priceColIndex] != null)
                        {
                            isPriceCalculated = true;
                            grid[rowIndex, priceColIndex].Value = (roundSinglePrice * number).ToString(priceStrFormat);
                        }
                    }
                }

                // Fallback for when no inclusive amount could come from an inclusive single price
                // and a quantity.
                if (!isPriceCalculated && priceColIndex != -1)
                {
                    //按不含税合价和税率计算含税合价
                    if (!isNoTaxPriceCalculated && noTaxPriceColIndex != -1)
                    {
                        // Example: a tax-exclusive amount of 300 at 13% gives 300 × 1.13 = 339.
                        if (taxRateColIndex != -1 && grid[rowIndex, taxRateColIndex] != null)
                        {
                            double taxRate = 0;
                            if (grid[rowIndex, taxRateColIndex].Value != null)
                                double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRate);
                            double noTaxPrice = 0;
                            if (grid[rowIndex, noTaxPriceColIndex].Value != null)
                                double.TryParse(grid[rowIndex, noTaxPriceColIndex].Value.ToString(), out noTaxPrice);
                            double taxRateValue;
                            if (!isTaxRateHasPercent)
                            {
                                string taxRateStr = taxRate.ToString("0.##");
                                grid[rowIndex, taxRateColIndex].Value = taxRateStr;
                                taxRateValue = double.Parse(taxRateStr);
                            }
                            else
                            {
                                string taxRateStr = Math.Round(taxRate, _KeepDecimalPlacesValue).ToString();
                                grid[rowIndex, taxRateColIndex].Value = taxRateStr;
                                taxRateValue = double.Parse(taxRateStr);
                            }
                            string noTaxPriceStr = noTaxPrice.ToString(priceStrFormat);
                            grid[rowIndex, noTaxPriceColIndex].Value = noTaxPriceStr;
                            double roundNoTaxPrice = double.Parse(noTaxPriceStr);
                            if (grid[rowIndex, priceColIndex] != null)
                            {
                                isPriceCalculated = true;
                                if (isTaxRateHasPercent)
                                {
                                    grid[rowIndex, priceColIndex].Value = (roundNoTaxPrice * (taxRateValue / 100 + 1)).ToString(priceStrFormat);
                                }
                                else
                                {
                                    grid[rowIndex, priceColIndex].Value = (roundNoTaxPrice * (taxRateValue + 1)).ToString(priceStrFormat);
                                }
                            }
                        }
                    }
                    //按数量、不含税单价和税率计算含税合价
                    if (hasNoTaxSinglePrice && hasNumber && taxRateColIndex != -1 && grid[rowIndex, taxRateColIndex] != null)
                    {
                        // When this condition also holds, it runs after the block above, so its
                        // result is the one left in the amount cell. Example: 3 × 100 × 1.13 =
                        // 339.
                        double number = 0;
                        if (grid[rowIndex, numberColIndex].Value != null)
                            double.TryParse(grid[rowIndex, numberColIndex].Value.ToString(), out number);
                        double taxRate = 0;
                        if (grid[rowIndex, taxRateColIndex].Value != null)
                            double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRate);
                        double noTaxSinglePrice = 0;
                        if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                            double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out noTaxSinglePrice);
                        double taxRateValue;
                        if (!isTaxRateHasPercent)
                        {
                            string taxRateStr = taxRate.ToString("0.##");
                            grid[rowIndex, taxRateColIndex].Value = taxRateStr;
                            taxRateValue = double.Parse(taxRateStr);
                        }
                        else
                        {
                            string taxRateStr = Math.Round(taxRate, _KeepDecimalPlacesValue).ToString();
                            grid[rowIndex, taxRateColIndex].Value = taxRateStr;
                            taxRateValue = double.Parse(taxRateStr);
                        }
                        string noTaxSinglePriceStr = noTaxSinglePrice.ToString(priceStrFormat);
                        grid[rowIndex, noTaxSinglePriceColIndex].Value = noTaxSinglePriceStr;
                        double roundNoTaxSinglePrice = double.Parse(noTaxSinglePriceStr);
                        if (grid[rowIndex, priceColIndex] != null)
                        {
                            isPriceCalculated = true;
                            if (isTaxRateHasPercent)
                            {
                                grid[rowIndex, priceColIndex].Value = (number * roundNoTaxSinglePrice * (taxRateValue / 100 + 1)).ToString(priceStrFormat);
                            }
                            else
                            {
                                grid[rowIndex, priceColIndex].Value = (number * roundNoTaxSinglePrice * (taxRateValue + 1)).ToString(priceStrFormat);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, so a recalculation that fails part-way leaves the row
                // partly updated and shows no message.
                LogHelper.WriteLog("行计算过程出现错误：", ex);
            }
        }

        /// <summary>
        /// 团购模板的行计算：单价由多列汇总而来
        /// </summary>
        private void ReCalcGroupBuyTemplateRowPrice(Grid grid, int rowIndex, int changeCellIndex)
        {
            if (rowIndex < 1)
            {
                return;
            }
            // The row is skipped only when there is no quantity column, no column marked
            // IsAddToSinglePrice and no single-price column.
            if (numberColIndex == -1 && addToSinglePriceListCount.Count <= 0 && singlePriceColIndex == -1)
            {
                return;
            }
            bool isPriceCalculated = false;
            bool isSinglePriceSummed = false;
            double singlePrice = 0;
            // The single price is rebuilt from the marked columns only when one of those columns
            // or the quantity changed. Otherwise the entered single price is used.
            if (addToSinglePriceListCount.Contains(changeCellIndex) || changeCellIndex == numberColIndex)
            {
                foreach (int colIndex in addToSinglePriceListCount)
                {
                    double itemPrice = 0;
                    if (colIndex != -1 && grid[rowIndex, colIndex] != null && grid[rowIndex, colIndex].Value != null)
                    {
                        double.TryParse(grid[rowIndex, colIndex].Value.ToString(), out itemPrice);
                    }
                    // The running sum is rounded after each column is added. Example with "0.##":
                    // 10.004 becomes 10, then adding 5.003 gives 15.003, which becomes 15.
                    singlePrice += itemPrice;
                    string singlePriceStr = singlePrice.ToString(priceStrFormat);
                    if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                    {
                        grid[rowIndex, singlePriceColIndex].Value = singlePriceStr;
                    }
                    singlePrice = double.Parse(singlePriceStr);
                    isSinglePriceSummed = true;
                }
            }
            if (numberColIndex != -1 && grid[rowIndex, numberColIndex] != null)
            {
                double number = 0;
                if (grid[rowIndex, numberColIndex].Value != null)
                    double.TryParse(grid[rowIndex, numberColIndex].Value.ToString(), out number);
                if (isSinglePriceSummed)
                {
                    if (priceColIndex != -1 && grid[rowIndex, priceColIndex] != null)
                    {
                        isPriceCalculated = true;
                        grid[rowIndex, priceColIndex].Value = (singlePrice * number).ToString(priceStrFormat);
                    }
                }
                else if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                {
                    singlePrice = 0;
                    if (grid[rowIndex, singlePriceColIndex].Value != null)
                        double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out singlePrice);
                    string singlePriceStr = singlePrice.ToString(priceStrFormat);
                    grid[rowIndex, singlePriceColIndex].Value = singlePriceStr;
                    double roundSinglePrice = double.Parse(singlePriceStr);
                    if (priceColIndex != -1 && grid[rowIndex, priceColIndex] != null)
                    {
                        isPriceCalculated = true;
                        grid[rowIndex, priceColIndex].Value = (roundSinglePrice * number).ToString(priceStrFormat);
                    }
                }
            }
            // Without a quantity column, the amount is set equal to the single price, as if the
            // quantity were one.
            if (!isPriceCalculated && priceColIndex != -1)
            {
                if (grid[rowIndex, singlePriceColIndex] != null)
                {
                    singlePrice = 0;
                    if (grid[rowIndex, singlePriceColIndex].Value != null)
                        double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out singlePrice);
                    string singlePriceStr = singlePrice.ToString(priceStrFormat);
                    grid[rowIndex, singlePriceColIndex].Value = singlePriceStr;
                    double roundSinglePrice = double.Parse(singlePriceStr);
                    if (priceColIndex != -1 && grid[rowIndex, priceColIndex] != null)
                    {
                        isPriceCalculated = true;
                        grid[rowIndex, priceColIndex].Value = roundSinglePrice;
                    }
                }
                else if (isSinglePriceSummed)
                {
                    double roundSinglePrice = double.Parse(singlePrice.ToString(priceStrFormat));
                    if (priceColIndex != -1 && grid[rowIndex, priceColIndex] != null)
                    {
                        grid[rowIndex, priceColIndex].Value = roundSinglePrice;
                    }
                }
            }
        }

        private void ReCalcTotalPrice(Grid grid)
        {
            // During import and paste the grand total is skipped for each cell. The caller
            // recomputes it once after isImportExcel is reset.
            if (!isImportExcel)
            {
                try
                {
                    // Only changes in the detail grid feed the totals. Edits in gridTotal never
                    // trigger this.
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
                LogHelper.WriteLog("导入Excel的过程中无需计算总价");
            }
        }

        /// <summary>
        /// 重新计算小计行并同步到总报价表
        /// </summary>
        private void ReCalcSubTotalPrice(Grid grid, int rowIndex, int columnIndex)
        {
            // Only a change in an amount column can affect a subtotal.
            if (columnIndex != noTaxPriceColIndex && columnIndex != priceColIndex)
            {
                return;
            }
            double subTotal = 0;
            if (calcRowsInfo.Count <= 0)
                return;
            // The edited row is a detail row. Its section runs from the row after the previous
            // subtotal row up to the next subtotal row, and that next row's cell receives the sum.
            // This relies on the calcRowsInfo keys enumerating in ascending row order, which is
            // the order FileAnalyze adds them in. Example: with subtotal rows 5 and 10, editing
            // row 7 sums rows 6 to 9 into row 10.
            if (!calcRowsInfo.ContainsKey(rowIndex))
            {
                int startIndex = 0;
                int endIndex = 0;
                foreach (int key in calcRowsInfo.Keys)
                {
                    if (key > rowIndex)
                    {
                        endIndex = key;
                        break;
                    }
                    startIndex = key + 1;
                }
                for (int i = startIndex; i < endIndex; i++)
                {
                    if (grid[i, columnIndex] != null && grid[i, columnIndex].Value != null)
                    {
                        double price;
                        double.TryParse(grid[i, columnIndex].Value.ToString(), out price);
                        subTotal += price;
                    }
                }
                if (grid[endIndex, columnIndex] != null)
                {
                    grid[endIndex, columnIndex].Value = subTotal;
                    // Carries on with the subtotal row itself, so its value is copied to gridTotal
                    // below.
                    rowIndex = endIndex;
                }
            }
            if (!calcRowsInfo.ContainsKey(rowIndex))
            {
                return;
            }
            // The subtotal's calc type selects its gridTotal row. A type with no matching row
            // there is only logged.
            if (columnIndex == noTaxPriceColIndex)
            {
                if (notaxSubTotalColList.ContainsKey(calcRowsInfo[rowIndex]))
                {
                    double.TryParse(grid[rowIndex, columnIndex].Value.ToString(), out subTotal);
                    int totalGridRowIndex = notaxSubTotalColList[calcRowsInfo[rowIndex]];
                    // Written as two lines, "小写：" with figures and "大写：" with capitals.
                    // GetPriceValue splits the text on these prefixes later.
                    gridTotal[totalGridRowIndex, 1].Value = "小写：" + subTotal.ToString(priceStrFormat) + "\r\n大写：" + ConvertUpperPrice(subTotal.ToString());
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
                    double.TryParse(grid[rowIndex, columnIndex].Value.ToString(), out subTotal);
                    int totalGridRowIndex = totalPriceSubTotalColList[calcRowsInfo[rowIndex]];
                    gridTotal[totalGridRowIndex, 1].Value = "小写：" + subTotal.ToString(priceStrFormat) + "\r\n大写：" + ConvertUpperPrice(subTotal.ToString());
                }
                else
                {
                    LogHelper.WriteLog("总报价中未找到小计行：" + calcRowsInfo[rowIndex]);
                }
            }
        }

        /// <summary>
        /// 根据计量单位获取金额格式
        /// </summary>
        private void GetPriceFormat(out string formateStr, out bool isWanyuan)
        {
            // By default at most two decimals are shown. Amounts in 万元 keep six decimals, so they
            // still resolve to 0.01 yuan. Example: 1234.5 yuan is 0.12345 万元.
            formateStr = "0.##";
            isWanyuan = false;
            unitStr = mulPriceFileItem.Unit.ToString().Trim();
            if (unitStr.StartsWith("单位：") || unitStr.StartsWith("单位:"))
            {
                // Drops the three-character "单位：" or "单位:" prefix. Example: "单位：万元" becomes "万元".
                unitStr = unitStr.Substring(3, unitStr.Length - 3);
            }
            if (mulPriceFileItem.UnitConversionRate != (CData)null && !string.IsNullOrEmpty(mulPriceFileItem.UnitConversionRate.ToString()))
            {
                double conversionRate;
                // An explicit conversion rate takes precedence over the unit text. Only a rate of
                // exactly 10000 selects 万元.
                if (double.TryParse(mulPriceFileItem.UnitConversionRate.ToString(), out conversionRate) && conversionRate == 10000)
                {
                    isWanyuan = true;
                    formateStr = "0.######";
                }
            }
            else if (unitStr.Contains("万元"))
            {
                // The unit text is checked for 万元 only when no conversion rate is given.
                isWanyuan = true;
                formateStr = "0.######";
            }
            // Any currency code other than CNY turns off the Chinese capital amount in
            // TotalPriceCalc.
            if (mulPriceFileItem.CurrencyCode != (CData)null && !string.IsNullOrEmpty(mulPriceFileItem.CurrencyCode.ToString()) && !mulPriceFileItem.CurrencyCode.Equals("CNY"))
            {
                isCNY = false;
            }
        }

        private void TotalPriceCalc(int excelTotalColumnIndex, int calcRowIndex, Grid grid)
        {
            // Sums from row 1 and skips subtotal rows, so no item is counted twice through its
            // subtotal. Values that do not parse count as 0.
            double total = 0;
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
                    total += price;
                }
            }
            // totalPrice keeps the raw sum even when it is negative or over the limit.
            totalPrice = total;
            // A negative total leaves the total cell as it was.
            if (total >= 0)
            {
                if (isWanYuan)
                {
                    // The range check and the capitals work in yuan. Example: 12.5 万元 is 125000
                    // yuan. 1e12 yuan is 10000亿, the upper end of the range given in the message.
                    double yuan = total * 10000;
                    if (yuan >= 1e12)
                    {
                        // SaveData and IsExceedBidPrice detect an over-limit total by comparing
                        // the cell with this exact text, so the wording must stay identical in all
                        // three places.
                        gridTotal[calcRowIndex, 1].Value = "总报价超出最大范围(范围:0 - 10000亿 之间)";
                        return;
                    }
                    if (isCNY)
                    {
                        string upperPrice = ConvertUpperPrice(yuan.ToString());
                        gridTotal[calcRowIndex, 1].Value = "小写：" + total.ToString(priceStrFormat) + "万元\r\n大写：" + upperPrice;
                    }
                    else
                    {
                        // A non-CNY currency gets the figures followed by the unit text, with no
                        // capitals.
                        gridTotal[calcRowIndex, 1].Value = total.ToString(priceStrFormat) + (string)mulPriceFileItem.Unit;
                    }
                }
                else
                {
                    if (total >= 1e12)
                    {
                        gridTotal[calcRowIndex, 1].Value = "总报价超出最大范围(范围:0 - 10000亿 之间)";
                        return;
                    }
                    if (isCNY)
                    {
                        string upperPrice = ConvertUpperPrice(total.ToString());
                        gridTotal[calcRowIndex, 1].Value = "小写：" + total.ToString(priceStrFormat) + "元\r\n大写：" + upperPrice;
                    }
                    else
                    {
                        gridTotal[calcRowIndex, 1].Value = total.ToString(priceStrFormat) + (string)mulPriceFileItem.Unit;
                    }
                }
            }
        }

        #endregion

        #region 报价文件生成相关方法

        private void ConvertMulGridFromXmltoHtml()
        {
            string totalXmlPath = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.MulTotalPriceGridXMLFileName);
            string mulXmlPath = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName);
            string priceHtmlPath = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.PriceTableHtmlFileName);
            Encoding encoding = GetFileEncodeType(priceHtmlPath);
            StreamReader reader = new StreamReader(priceHtmlPath, encoding);
            string html = reader.ReadToEnd();
            reader.Close();
            // The template decides the layout. With two tables, the detail and total tables each
            // replace one. With one table, both replace it. Any other count is reported and the
            // file is left unchanged.
            int tableCount = Regex.Matches(html.ToLower(), "</table>").Count;
            if (tableCount == 2)
            {
                XmlInsertToHtmlHaveTwoTable(totalXmlPath, mulXmlPath, priceHtmlPath);
            }
            else if (tableCount == 1)
            {
                XmlInsertToHtmlHaveOneTable(totalXmlPath, mulXmlPath, priceHtmlPath);
            }
            else
            {
                FrmMessageBox.FrmMessage.ShowModal("报价表结构不正确！" + tableCount.ToString());
                LogHelper.WriteLog("报价表结构不正确：" + tableCount.ToString());
            }
        }

        private string InsertTableToHtml(string xmlTableFile, Encoding ecoding)
        {
            StreamReader reader = new StreamReader(xmlTableFile, Encoding.UTF8);
            string tableHtml = reader.ReadToEnd();
            if (ecoding != Encoding.UTF8)
            {
                tableHtml = utf8_gb2312(tableHtml);
            }
            reader.Close();
            // The serialised table's own opening tag is replaced by this fixed tag, and everything
            // from the first "<tr" on is kept.
            string tableHead = "<table class=MsoTableGrid border=1 cellspacing=0 cellpadding=0 width=\"100%\"  style='width:100.0%;border-collapse:collapse;border:none;mso-border-alt:solid windowtext .5pt;  mso-yfti-tbllook:1184;mso-padding-alt:0cm 5.4pt 0cm 5.4pt'>";
            int rowStart = tableHtml.IndexOf("<tr");
            tableHtml = tableHead + tableHtml.Substring(rowStart, tableHtml.Length - rowStart);
            return tableHtml;
        }

        private void XmlInsertToHtmlHaveTwoTable(string xmlTotalPath, string xmlPath, string htmlPath)
        {
            string mulTableHtml = GetGridHtmlString(xmlPath);
            StreamReader totalReader = new StreamReader(xmlTotalPath, Encoding.UTF8);
            string totalTableHtml = totalReader.ReadToEnd();
            totalReader.Close();
            Encoding encoding = GetFileEncodeType(htmlPath);
            StreamReader htmlReader = new StreamReader(htmlPath, encoding);
            string html = htmlReader.ReadToEnd();
            htmlReader.Close();

            int firstTableStart = html.IndexOf("<table", StringComparison.InvariantCultureIgnoreCase);
            int firstTableEnd = html.IndexOf("</table>", StringComparison.InvariantCultureIgnoreCase);
            string htmlHead = html.Substring(0, firstTableStart);
            // 8 is the length of "</table>", so the remaining text starts right after the first
            // table's closing tag.
            string restHtml = html.Substring(firstTableEnd + 8, html.Length - firstTableEnd - 8);
            int secondTableStart = restHtml.IndexOf("<table", StringComparison.InvariantCultureIgnoreCase);
            int secondTableEnd = restHtml.IndexOf("</table>", StringComparison.InvariantCultureIgnoreCase);
            string htmlMiddle = restHtml.Substring(0, secondTableStart);
            string htmlTail = restHtml.Substring(secondTableEnd + 8, restHtml.Length - secondTableEnd - 8);

            string tableHead = "<table class=MsoTableGrid border=1 cellspacing=0 cellpadding=0 width=\"100%\"  style='width:100.0%;border-collapse:collapse;border:none;mso-border-alt:solid windowtext .5pt;  mso-yfti-tbllook:1184;mso-padding-alt:0cm 5.4pt 0cm 5.4pt'>";
            int mulRowStart = mulTableHtml.IndexOf("<tr");
            mulTableHtml = tableHead + mulTableHtml.Substring(mulRowStart, mulTableHtml.Length - mulRowStart);
            int totalRowStart = totalTableHtml.IndexOf("<tr");
            totalTableHtml = tableHead + totalTableHtml.Substring(totalRowStart, totalTableHtml.Length - totalRowStart);

            // The detail table replaces the first table and the total table replaces the second.
            // The text before, between and after them is kept.
            string newHtml = htmlHead + mulTableHtml + htmlMiddle + totalTableHtml + htmlTail;
            StreamWriter writer = new StreamWriter(htmlPath, false, encoding);
            writer.Write(newHtml);
            writer.Close();
        }

        private void XmlInsertToHtmlHaveOneTable(string xmlTotalPath, string xmlPath, string htmlPath)
        {
            Encoding encoding = GetType(htmlPath);
            StreamReader reader = new StreamReader(htmlPath, encoding);
            string html = reader.ReadToEnd();
            reader.Close();
            // Everything from the first "<table" to the last "</table>" is replaced by the detail
            // table followed by the total table.
            int tableStart = html.IndexOf("<table", StringComparison.InvariantCultureIgnoreCase);
            int tableEnd = html.LastIndexOf("</table>", StringComparison.InvariantCultureIgnoreCase);
            string htmlHead = html.Substring(0, tableStart);
            string htmlTail = html.Substring(tableEnd + 8, html.Length - tableEnd - 8);
            string mulTableHtml = GetGridHtmlString(xmlPath);
            string totalTableHtml = InsertTableToHtml(xmlTotalPath, encoding);
            string newHtml = htmlHead + mulTableHtml + totalTableHtml + htmlTail;
            StreamWriter writer = new StreamWriter(htmlPath, false, encoding);
            writer.Write(newHtml);
            writer.Close();
        }

        /// <summary>
        /// 保存总报价表xml
        /// </summary>
        private void ExportTotalXml()
        {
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
                SourceGridTable tableInfo = new SourceGridTable()
                {
                    RowCount = gridTotal.RowsCount,
                    ColumnCount = gridTotal.ColumnsCount,
                    Width = gridTotal.Width,
                    SourceGridRows = new List<SourceGridRow>()
                };
                for (int i = 0; i < gridTotal.RowsCount; i++)
                {
                    // Each row's settings come from a deep clone of its Tag, so saving leaves the
                    // live row untouched. Column entries are rebuilt from the cell Tags and filled
                    // with the current cell text.
                    SourceGridRow rowInfo = DeepCloneExtention.DeepCloneBySerialize(gridTotal.Rows[i].Tag as SourceGridRow);
                    rowInfo.SourceGridColumns = new List<SourceGridCloumn>();
                    for (int j = 0; j < gridTotal.ColumnsCount; j++)
                    {
                        // A cell without a SourceGridCloumn Tag is logged and left out of its row.
                        try
                        {
                            var cell = (SourceGrid.Cells.Cell)gridTotal[i, j];
                            var columnInfo = (SourceGridCloumn)cell.Tag;
                            columnInfo.ContentValue = cell.Value != null ? cell.Value.ToString() : string.Empty;
                            rowInfo.SourceGridColumns.Add(columnInfo);
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog(ex.Message, ex);
                        }
                    }
                    tableInfo.SourceGridRows.Add(rowInfo);
                }
                XmlSerializerHelper.SerializerToFile<SourceGridTable>(tableInfo, totalPriceXml);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保存多项报价总报价项失败！", ex);
                throw;
            }
        }

        /// <summary>
        /// 保存分项报价表xml
        /// </summary>
        private void SaveGridXml()
        {
            if (File.Exists(mulPriceXmlPath))
            {
                File.Delete(mulPriceXmlPath);
            }
            try
            {
                if (gridMulPrice == null)
                {
                    throw new Exception("数据源不存在");
                }
                // Rebuilds the detail grid as a SourceGridTable. Merged cells, title-row widths
                // and header attributes are carried over, and the notVisibleColList columns are
                // appended from mulTableInfo.
                SourceGridTable sourceGridInfo = new SourceGridTable() { SourceGridRows = new List<SourceGridRow>() };
                sourceGridInfo.RowCount = gridMulPrice.RowsCount;
                sourceGridInfo.ColumnCount = gridMulPrice.ColumnsCount;
                sourceGridInfo.Width = gridMulPrice.Width;
                sourceGridInfo.ForbidAddNewRow = mulTableInfo.IsForbidAddNewRow.ToString().ToLower();
                //被合并单元格覆盖的位置
                List<Point> coveredCells = new List<Point>();
                for (int i = 0; i < gridMulPrice.RowsCount; i++)
                {
                    SourceGridRow rowInfo = DeepCloneExtention.DeepCloneBySerialize(gridMulPrice.Rows[i].Tag as SourceGridRow);
                    rowInfo.SourceGridColumns = new List<SourceGridCloumn>();
                    // Every row is saved with height 30, the same height InserRowMethod gives new
                    // rows.
                    rowInfo.Height = "30";
                    if (i == 0)
                    {
                        rowInfo.IsCanFillRow = isCanRowEdit;
                    }
                    for (int j = 0; j < gridMulPrice.ColumnsCount; j++)
                    {
                        // Each merged cell is written once, at its top-left position. Example: a
                        // cell at row 2, column 0 with RowSpan 2 also covers row 3, column 0,
                        // which is then skipped.
                        if (coveredCells.Contains(new Point(i, j)))
                        {
                            continue;
                        }
                        var cell = (SourceGrid.Cells.Cell)gridMulPrice[i, j];
                        SourceGridCloumn columnInfo = new SourceGridCloumn();
                        columnInfo.ContentValue = cell.Value != null ? cell.Value.ToString() : string.Empty;
                        columnInfo.Rowspan = cell.RowSpan.ToString();
                        columnInfo.Colspan = cell.ColumnSpan.ToString();
                        columnInfo.RealCol = cell.Column.Index.ToString();
                        if (cell.CellType != null && (cell.CellType == "totalPriceCell" || cell.CellType == "comboBox" || cell.CellType == "bidderName"))
                        {
                            columnInfo.CellType = cell.CellType;
                        }
                        else
                        {
                            columnInfo.CellType = "defaultCell";
                        }
                        // Title rows also store each column's width as a share of the grid width.
                        // Example: 220 px of 880 px is saved as "25%".
                        if (mulTitleRowList.Contains(i))
                        {
                            int widthPercent = Convert.ToInt32(gridMulPrice[i, j].Column.Width / Convert.ToSingle(gridMulPrice.Width) * 100f);
                            columnInfo.Width = widthPercent.ToString() + "%";
                            columnInfo.IsEdit = true.ToString();
                            var headerCell = (SourceGrid.Cells.Cell)gridMulPrice[0, j];
                            // Column attributes come from the header cell in row 0. Without a
                            // header tag, the column is saved as a visible, fillable, non-required
                            // string column.
                            if (headerCell.Tag != null)
                            {
                                var headerAttribute = (GridHeaderAttribute)headerCell.Tag;
                                columnInfo.IsNeedFill = headerAttribute.IsNeedFill;
                                columnInfo.Type = headerAttribute.Type;
                                columnInfo.IsMust = headerAttribute.IsMust;
                                columnInfo.ColType = headerAttribute.ColType;
                                columnInfo.IsVisible = headerAttribute.IsVisible;
                                columnInfo.IsCumulative = headerAttribute.IsCumulative;
                                columnInfo.ColHeaderAlignment = headerAttribute.ColHeaderAlignment;
                                columnInfo.ContentAlignment = headerAttribute.ContentAlignment;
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
                            var headerCell = (SourceGrid.Cells.Cell)gridMulPrice[0, j];
                            if (headerCell.Tag != null)
                            {
                                columnInfo.ColType = ((GridHeaderAttribute)headerCell.Tag).ColType;
                            }
                            else
                            {
                                columnInfo.ColType = "string";
                            }
                        }
                        rowInfo.SourceGridColumns.Add(columnInfo);
                        for (int rowSpan = 0; rowSpan < cell.RowSpan; rowSpan++)
                        {
                            for (int colSpan = 0; colSpan < cell.ColumnSpan; colSpan++)
                            {
                                coveredCells.Add(new Point(i + rowSpan, j + colSpan));
                            }
                        }
                    }
                    sourceGridInfo.SourceGridRows.Add(rowInfo);
                }
                //隐藏列从原始数据中补回
                if (BaseCommonHelper.IsHasData(notVisibleColList))
                {
                    // Hidden values are matched to rows by position, so mulTableInfo must have the
                    // same rows in the same order as the grid. Rows removed from the grid are also
                    // removed from the grid's Tag table for that reason.
                    notVisibleColList.ForEach(colIndex =>
                    {
                        sourceGridInfo.SourceGridRows.ForEach(row =>
                        {
                            SourceGridCloumn hiddenColumn = mulTableInfo.SourceGridRows[sourceGridInfo.SourceGridRows.IndexOf(row)].SourceGridColumns[colIndex];
                            hiddenColumn.ColType = mulTableInfo.SourceGridRows[0].SourceGridColumns[colIndex].ColType;
                            row.SourceGridColumns.Add(hiddenColumn);
                        });
                    });
                }
                XmlSerializerHelper.SerializerToFile<SourceGridTable>(sourceGridInfo, mulPriceXmlPath);
                // The table just saved becomes the source of hidden-column values for the next
                // save.
                mulTableInfo = sourceGridInfo;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                throw;
            }
        }

        /// <summary>
        /// 根据总报价表生成BidPrice.xml
        /// </summary>
        private void TotalGridXmlToPriceXml()
        {
            try
            {
                BidPriceInfoList bidPriceInfoList = new BidPriceInfoList();//最外层根节点
                BidPriceInfo bidPriceInfo = new BidPriceInfo();//一级子节点
                bidPriceInfoList.BidPriceItems.Add(bidPriceInfo);
                bidPriceInfo.PriceItem = null;
                bidPriceInfo.PriceDetailFileName = Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName;
                for (int i = 0; i < gridTotal.RowsCount; i++)
                {
                    var nameCell = (SourceGrid.Cells.Cell)gridTotal[i, 0];
                    PriceItem priceItem = new PriceItem();
                    // "00" marks an ordinary row. Total and subtotal rows are marked "01", with
                    // price type "01".
                    priceItem.IsPriceItem = (CData)"00";
                    if (i == noTaxTotalRowIndex)
                    {
                        priceItem.Code = (CData)BidPriceHelper.noTaxTotalPriceCode;
                        priceItem.IsPriceItem = (CData)"01";
                        priceItem.PriceType = (CData)"01";
                    }
                    else if (i == totalRowIndex)
                    {
                        priceItem.Code = (CData)BidPriceHelper.taxTotalPriceCode;
                        priceItem.IsPriceItem = (CData)"01";
                        priceItem.PriceType = (CData)"01";
                    }
                    // The bid-price row becomes the list's single PriceItem, with its figure
                    // normalised by GetUnitAndResetPrice. Every other row goes to PriceItems
                    // without unit conversion.
                    if (i == bidPriceRowIndex)
                    {
                        if (nameCell.Value != null)
                        {
                            priceItem.Name = (CData)nameCell.Value.ToString();
                        }
                        var valueCell = (SourceGrid.Cells.Cell)gridTotal[i, 1];
                        if (valueCell.Value != null)
                        {
                            GetPriceValue(valueCell, priceItem);
                        }
                        GetUnitAndResetPrice(priceItem);
                        bidPriceInfo.PriceItem = priceItem;
                    }
                    else
                    {
                        var titleCell = (SourceGrid.Cells.Cell)gridTotal[i, 0];
                        if (titleCell.Value != null)
                        {
                            priceItem.Name = (CData)titleCell.Value.ToString();
                            var rowInfo = gridTotal.Rows[i].Tag as SourceGridRow;
                            if (rowInfo != null && !string.IsNullOrEmpty(rowInfo.RowType))
                            {
                                // For ordinary rows the row type doubles as the code.
                                priceItem.Code = (CData)rowInfo.RowType;
                            }
                        }
                        var valueCell = (SourceGrid.Cells.Cell)gridTotal[i, 1];
                        if (valueCell.Value != null)
                        {
                            GetPriceValue(valueCell, priceItem);
                            priceItem.ContentValue = (CData)valueCell.Value.ToString();
                        }
                        if (valueCell.CellType != null)
                        {
                            // A subtotal cell is matched to its subtotal code through the
                            // gridTotal row index stored in notaxSubTotalColList or
                            // totalPriceSubTotalColList.
                            if (valueCell.CellType.Equals("noTaxCalcCell"))
                            {
                                foreach (KeyValuePair<string, int> item in notaxSubTotalColList)
                                {
                                    if (item.Value.Equals(i))
                                    {
                                        priceItem.Id = (CData)item.Key;
                                        priceItem.Code = (CData)BidPriceHelper.subTotalPriceCode;
                                        priceItem.IsPriceItem = (CData)"01";
                                        priceItem.PriceType = (CData)"01";
                                        priceItem.HasCapitalPrice = true;
                                        break;
                                    }
                                }
                            }
                            else if (valueCell.CellType.Equals("totalCalcCell"))
                            {
                                foreach (KeyValuePair<string, int> item in totalPriceSubTotalColList)
                                {
                                    if (item.Value.Equals(i))
                                    {
                                        priceItem.Id = (CData)item.Key;
                                        priceItem.Code = (CData)BidPriceHelper.taxTotalPriceCode;
                                        priceItem.IsPriceItem = (CData)"01";
                                        priceItem.PriceType = (CData)"01";
                                        priceItem.HasCapitalPrice = true;
                                        break;
                                    }
                                }
                            }
                        }
                        bidPriceInfo.PriceItems.Add(priceItem);
                    }
                }
                string bidPriceXmlPath = Consts.BidEditPath + "\\BidPrice.xml";
                XmlSerializerHelper.SerializerToFile<BidPriceInfoList>(bidPriceInfoList, "bidPriceList", bidPriceXmlPath);
                // The optional BidPriceTec.xml holds the same items but has no main PriceItem.
                if (SettingConfig.SystemConfigManager().GetIsCreateBidPriceTECXml())
                {
                    BidPriceInfoList tecInfoList = new BidPriceInfoList();
                    BidPriceInfo tecInfo = (BidPriceInfo)bidPriceInfo.Clone();
                    tecInfo.PriceItem = null;
                    tecInfoList.BidPriceItems.Add(tecInfo);
                    string bidPriceTecXmlPath = Path.Combine(Consts.BidEditPath, "BidPriceTec.xml");
                    XmlSerializerHelper.SerializerToFile<BidPriceInfoList>(tecInfoList, "bidPriceList", bidPriceTecXmlPath);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                throw;
            }
        }

        /// <summary>
        /// 解析分项报价表的列信息
        /// </summary>
        private void FileAnalyze()
        {
            // Reads the column roles and the column lists from the title rows of mulTableInfo.
            // GetPriceFormat runs last because it needs mulPriceFileItem.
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
            lblAddRow.Visible = !mulTableInfo.IsForbidAddNewRow;
            lblDelRow.Visible = !mulTableInfo.IsForbidAddNewRow;
            for (int i = 0; i < mulTableInfo.SourceGridRows.Count; i++)
            {
                SourceGridRow rowInfo = mulTableInfo.SourceGridRows[i];
                if (rowInfo == null)
                {
                    continue;
                }
                bool isTitle = false;
                if (rowInfo.IsTitle != null)
                {
                    isTitle = Convert.ToBoolean(rowInfo.IsTitle);
                }
                // The alignment lists are filled only once, from the first row that has columns.
                if (rightColumnIndexList.Count == 0 && rowInfo.SourceGridColumns != null && rowInfo.SourceGridColumns.Count > 0)
                {
                    foreach (SourceGridCloumn alignColumn in rowInfo.SourceGridColumns.FindAll(c => c.ContentAlignment != null))
                    {
                        if (alignColumn.ContentAlignment.ToLower().Equals("alignmentright"))
                        {
                            rightColumnIndexList.Add(rowInfo.SourceGridColumns.IndexOf(alignColumn));
                        }
                        else if (alignColumn.ContentAlignment.ToLower().Equals("alignmentcenter"))
                        {
                            centerColumnIndexList.Add(rowInfo.SourceGridColumns.IndexOf(alignColumn));
                        }
                    }
                }
                // Rows at the highest level are subtotal rows. Their index and calc type go into
                // calcRowsInfo, which the totals use to skip them and the subtotals use to fill
                // them.
                if (rowInfo.level != null && rowInfo.Level.Equals(BidPriceHelper.highestRowLevel))
                {
                    if (!calcRowsInfo.ContainsKey(i))
                    {
                        calcRowsInfo.Add(i, rowInfo.SubTotalCalcType);
                    }
                }
                if (isTitle)
                {
                    if (!mulTitleRowList.Contains(i))
                    {
                        mulTitleRowList.Add(i);
                    }
                    for (int j = 0; j < rowInfo.SourceGridColumns.Count; j++)
                    {
                        bool isNumberCol = false;
                        SourceGridCloumn column = rowInfo.SourceGridColumns[j];
                        // If a later title row has a column with the same type, it overwrites the
                        // index set by an earlier one.
                        switch (column.ColType ?? "string")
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
                                // Whether the tax-rate header text contains "%" decides, in every
                                // price calculation, whether rates are read as 13 or as 0.13.
                                isTaxRateHasPercent = column.ContentValue != null && column.ContentValue.Contains("%");
                                break;
                            case "noTaxSinglePrice":
                                noTaxSinglePriceColIndex = j;
                                isNumberCol = true;
                                break;
                            case "noTaxPrice":
                                noTaxPriceColIndex = j;
                                isNumberCol = true;
                                break;
                        }
                        if (column.IsAddToSinglePrice)
                        {
                            addToSinglePriceListCount.Add(j);
                        }
                        // Fallback for templates without a "number" column: the column matching
                        // the first configured compatible type is used as the quantity.
                        if (numberColIndex == -1 && BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsCompatibleNumberCol())
                        {
                            numberColIndex = FindNumberColIndex(rowInfo.SourceGridColumns);
                        }
                        if (Convert.ToBoolean(column.IsNeedFill) && !editColList.Contains(j))
                        {
                            editColList.Add(j);
                        }
                        else
                        {
                            notEditColList.Add(j);
                        }
                        if (column.IsMustFillCell)
                        {
                            mulIsMustColList.Add(j);
                        }
                        // An empty IsVisible counts as visible.
                        if (string.IsNullOrEmpty(column.IsVisible) || Convert.ToBoolean(column.IsVisible.ToLower()))
                        {
                            if (!visibleColList.Contains(j))
                                visibleColList.Add(j);
                        }
                        else
                        {
                            notVisibleColList.Add(j);
                        }
                        // Price, quantity and amount columns are numeric even if their Type is not
                        // "number". The tax-rate column is numeric only through its Type.
                        if ((column.Type != null && column.Type.ToLower().Equals("number")) || isNumberCol)
                        {
                            numberColList.Add(j);
                        }
                    }
                }
            }
            GetPriceFormat(out priceStrFormat, out isWanYuan);
        }

        public int FindNumberColIndex(List<SourceGridCloumn> sourceGridCloumns)
        {
            // Tries the configured column types in order and returns the first match, or -1 if
            // none matches.
            int index = -1;
            List<string> compatibleColTypes = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetCompatibleNumberColStr();
            foreach (string colType in compatibleColTypes)
            {
                index = sourceGridCloumns.FindIndex(o => o.ColType == colType);
                if (index != -1)
                {
                    break;
                }
            }
            return index;
        }

        private void GetPriceValue(SourceGrid.Cells.Cell c2, PriceItem pItem)
        {
            string priceValue = c2.Value.ToString().Trim();
            string contentValue = c2.Value.ToString().Trim();
            // Splits the two-line text written by TotalPriceCalc and ReCalcSubTotalPrice. Example:
            // "小写：123.45元\r\n大写：…" gives "123.45元", and GetUnitAndResetPrice strips the unit
            // later. ContentValue always keeps the full text.
            if (priceValue.StartsWith("小写：") && priceValue.Contains("大写："))
            {
                int upperIndex = priceValue.IndexOf("大写：");
                priceValue = priceValue.Substring(3, upperIndex - 3).Trim();
                pItem.Value = (CData)priceValue;
            }
            else
            {
                pItem.Value = (CData)priceValue;
            }
            pItem.ContentValue = (CData)contentValue;
        }

        private void GetUnitAndResetPrice(PriceItem pItem)
        {
            // The currency is decided in this order: the item's own code and name; a name in
            // parentheses in the unit; no currency for a percent unit; otherwise CNY.
            if (mulPriceFileItem.CurrencyCode != (CData)null && !string.IsNullOrEmpty(mulPriceFileItem.CurrencyCode.ToString())
                && mulPriceFileItem.CurrencyName != (CData)null && !string.IsNullOrEmpty(mulPriceFileItem.CurrencyName.ToString()))
            {
                pItem.CurrencyName = mulPriceFileItem.CurrencyName;
                pItem.CurrencyCode = mulPriceFileItem.CurrencyCode;
            }
            else if (unitStr.Contains("(") || unitStr.Contains("（"))
            {
                // Full-width parentheses are normalised first. Example: "元（人民币）" gives the
                // currency name "人民币" and leaves unitStr as "元". unitStr is a field, so the
                // stripped unit is what later readers see.
                unitStr = unitStr.Replace("（", "(").Replace("）", ")");
                int leftIndex = unitStr.IndexOf("(");
                pItem.CurrencyName = (CData)unitStr.Substring(leftIndex + 1, unitStr.IndexOf(")") - leftIndex - 1);
                MoneyProptyList moneyProp = GetMoneyProp(pItem);
                // The code is looked up by name in the app-settings currency list. A name that is
                // not in the list gives an empty code.
                pItem.CurrencyCode = (CData)(moneyProp != null ? moneyProp.CurrencyCode : string.Empty);
                unitStr = unitStr.Substring(0, unitStr.IndexOf("("));
            }
            else if (unitStr.Contains("%"))
            {
                pItem.CurrencyUnit = (CData)string.Empty;
                pItem.CurrencyCode = (CData)string.Empty;
            }
            else
            {
                pItem.CurrencyName = (CData)"人民币";
                pItem.CurrencyCode = (CData)"CNY";
            }
            string priceNumber = "";
            if (!string.IsNullOrEmpty((string)pItem.Value))
            {
                // Keeps only digits and dots. Example: "123.45元" becomes "123.45".
                priceNumber = Regex.Replace(pItem.Value.ToString(), "[^\\d.\\d]", "");
            }
            //计量单位为万元时，金额换算为元
            if (!string.IsNullOrEmpty((string)pItem.Value))
            {
                // Amounts in 万元 are stored in yuan. Example: 12.5 becomes 125000. A figure that
                // does not parse becomes 0.
                if (isWanYuan)
                {
                    double price;
                    double.TryParse(priceNumber, out price);
                    pItem.Value = (CData)(price * 10000).ToString();
                }
                else
                {
                    pItem.Value = (CData)priceNumber;
                }
            }
            pItem.Unit = (CData)unitStr;
        }

        /// <summary>
        /// 获取去除隐藏列后的表格html
        /// </summary>
        private string GetGridHtmlString(string xmlPath)
        {
            try
            {
                Table table = XmlSerializerHelper.DeserializerFromFile<Table>(xmlPath, "table");
                if (table != null && notVisibleColList != null)
                {
                    foreach (TR tr in table.Tr)
                    {
                        // Hidden cells are removed from the end of each row, so earlier indices do
                        // not shift. On error an empty string is returned after the message.
                        for (int i = tr.Td.Count - 1; i >= 0; i--)
                        {
                            if (notVisibleColList.Contains(i))
                            {
                                tr.Td.RemoveAt(i);
                            }
                        }
                    }
                }
                XmlSerializer serializer = new XmlSerializer(table.GetType());
                MemoryStream stream = new MemoryStream();
                serializer.Serialize(stream, table);
                string tableHtml = Encoding.UTF8.GetString(stream.ToArray());
                stream.Close();
                return tableHtml;
            }
            catch (Exception ex)
            {
                FrmMessageBox.FrmMessage.ShowModal("系统处理报价表数据时出错，请重新打开再试");
                LogHelper.WriteLog("生成pdf去除隐藏列时出错", ex);
                return "";
            }
        }

        private string ConvertUpperPrice(string lowerPrice)
        {
            try
            {
                // decimal.Parse rejects exponent notation. A value that double.ToString prints in
                // exponent form therefore lands in the catch and yields an empty capital string.
                decimal price = decimal.Parse(lowerPrice);
                if (price == decimal.Zero)
                {
                    // Zero is handled here as "零元整" and never reaches RMBConvert.
                    return "零元整";
                }
                return new RMBConvert().RMBMoney(price);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                return string.Empty;
            }
        }

        #endregion

        #region 导入与粘贴相关方法

        /// <summary>
        /// 将复制的Excel数据填充到表格
        /// </summary>
        private void ConverFromExcelToGrid(string excelStr, OperateDataType operateType, Grid grid)
        {
            // isImportExcel stays true while cells are written, so each ValueChanged uses the
            // import branch of ReCalcRowPrice and skips the total. The total is recalculated once
            // at the end. Every early return resets the flag.
            isImportExcel = true;
            // Rows are split on "\r\n" and columns on tabs, which is the layout of text copied
            // from Excel.
            string[] lines = excelStr.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            if (lines.Length == 0)
            {
                isImportExcel = false;
                return;
            }
            List<string> rowStrList = new List<string>();
            for (int i = lines.Length - 1; i >= 0; i--)
            {
                if (!string.IsNullOrEmpty(lines[i]))
                {
                    rowStrList.Add(lines[i]);
                }
            }
            // Collecting the lines backwards and then calling Reverse leaves the rows in clipboard
            // order.
            rowStrList.Reverse();
            if (rowStrList.Count == 0)
            {
                isImportExcel = false;
                return;
            }
            RangeRegion selectRange = gridMulPrice.Selection.GetSelectionRegion();
            // Pasting starts at the first selected cell. A selection on the header row starts at
            // row 1.
            int startRow = selectRange.m_RangeCollection[0].Start.Row == 0 ? 1 : selectRange.m_RangeCollection[0].Start.Row;
            int startColumn = selectRange.m_RangeCollection[0].Start.Column;
            if (grid.RowsCount - startRow < rowStrList.Count)
            {
                int addRowCount = rowStrList.Count - (grid.RowsCount - startRow);
                // If adding rows is forbidden, lines beyond the last grid row are dropped.
                // Otherwise enough rows are appended.
                if (mulTableInfo.IsForbidAddNewRow)
                {
                    //禁止添加行时，多余的数据丢弃
                    for (int i = 0; i < addRowCount; i++)
                    {
                        rowStrList.RemoveAt(rowStrList.Count - 1);
                    }
                    addRowCount = 0;
                }
                for (int i = 0; i < addRowCount; i++)
                {
                    InserRowMethod(gridMulPrice.Rows.Count, true);
                }
                ResetGridSize();
            }
            SourceGridTable tableInfo = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(mulPriceXmlPath, "table");
            if (tableInfo == null || tableInfo.SourceGridRows == null || tableInfo.SourceGridRows.Count == 0)
            {
                LogHelper.WriteLog("导入/粘贴数据时，分项报价表xml数据为空");
                isImportExcel = false;
                return;
            }
            int maxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
            for (int r = 0; r < rowStrList.Count; r++)
            {
                string[] cellValues = rowStrList[r].Split('\t');
                // Columns are capped at the visible columns from startColumn on, and extra
                // clipboard columns are ignored. Clipboard column c goes to grid column
                // visibleColList[startColumn + c].
                int colCount = grid.ColumnsCount - startColumn - notVisibleColList.Count < cellValues.Length
                    ? grid.ColumnsCount - startColumn - notVisibleColList.Count
                    : cellValues.Length;
                for (int c = 0; c < colCount; c++)
                {
                    bool isSystemRow = false;
                    cellValues[c] = cellValues[c].Trim('"');
                    int colIndex = visibleColList[startColumn + c];
                    SourceGridRow headerRow = tableInfo.SourceGridRows[0];
                    string colType = headerRow.SourceGridColumns[colIndex].Type ?? "string";
                    // Only a right-click paste checks the tax rate against the configured list.
                    // Other paste paths accept any positive number there.
                    if (operateType == OperateDataType.RIGHTPASTE)
                    {
                        string cellType = headerRow.SourceGridColumns[colIndex].CellType;
                        if (cellType == "comboBox" && colIndex == taxRateColIndex)
                        {
                            if (_taxStrArry.Length != 0 && !_taxStrArry.Contains(cellValues[c].Trim()))
                            {
                                string taxRange = string.Join(", ", _taxStrArry);
                                FrmMessageBox.FrmMessage.ShowModal(string.Format("第{0}行第{1} 列中的数据不符合要求，填写范围[{2}]。", startRow + r, colIndex + 1, taxRange));
                                continue;
                            }
                        }
                    }
                    if (colType == "number" || priceColIndex == colIndex || numberColIndex == colIndex || singlePriceColIndex == colIndex
                        || noTaxPriceColIndex == colIndex || noTaxSinglePriceColIndex == colIndex || taxRateColIndex == colIndex)
                    {
                        string numberStr = cellValues[c];
                        if (!string.IsNullOrEmpty(numberStr))
                        {
                            double number;
                            // Empty text is allowed in numeric columns. Anything else must parse
                            // to a number above zero, or the cell is skipped with a message.
                            if (!double.TryParse(numberStr, out number) || number <= 0)
                            {
                                FrmMessageBox.FrmMessage.ShowModal(string.Format("第{0}行第{1} 列必须是正数！", startRow + r, colIndex + 1));
                                continue;
                            }
                        }
                    }
                    if (cellValues[c].Length > maxLength)
                    {
                        FrmMessageBox.FrmMessage.ShowModal(string.Format("第{0}行{1}列 数据超过最大长度限制{2}个字符", startRow + r, colIndex + 1, maxLength));
                    }
                    else
                    {
                        var rowTag = gridMulPrice.Rows[startRow + r].Tag;
                        // A row without a "buildByOneselfRow" string tag counts as a template row.
                        // Template rows accept values only in editable columns, unless relaxed
                        // mode is on.
                        if (rowTag != null && rowTag is string)
                        {
                            if ((rowTag as string) != "buildByOneselfRow")
                            {
                                isSystemRow = true;
                            }
                        }
                        else
                        {
                            isSystemRow = true;
                        }
                        if (isSystemRow)
                        {
                            if (editColList.Contains(colIndex) || (isAbsolutelyCanEditMulPriceRowData == "true" && notVisibleColList.Count <= 0))
                            {
                                grid[startRow + r, colIndex].Value = cellValues[c];
                            }
                        }
                        else
                        {
                            grid[startRow + r, colIndex].Value = cellValues[c];
                        }
                    }
                }
            }
            isImportExcel = false;
            ReCalcTotalPrice(gridMulPrice);
        }

        private bool CheckImportFile(ISheet priceSheet)
        {
            bool isSame = true;
            bool isFindTitle = false;
            int rowIndex = priceSheet.FirstRowNum;
            int visibleCount = 0;
            if (visibleColList != null)
            {
                visibleCount = visibleColList.Count;
            }
            try
            {
                int firstColIndex = visibleColList[0];
                string firstTitle = gridMulPrice[0, firstColIndex].Value.ToString();
                // The header is any row whose first cell equals the first visible column title,
                // and data starts on the row after it. Its cell count must equal the number of
                // visible columns, and the titles must match in order. If several rows match, the
                // last one sets startRowIndex.
                foreach (IRow row in priceSheet)
                {
                    if (row != null && row.GetCell(0) != null && firstTitle == row.GetCell(0).ToString().Trim())
                    {
                        isFindTitle = true;
                        startRowIndex = rowIndex + 1;
                        if (visibleCount != row.Cells.Count)
                        {
                            return false;
                        }
                        for (int i = 0; i < visibleColList.Count; i++)
                        {
                            int colIndex = visibleColList[i];
                            if (row.GetCell(i) != null)
                            {
                                if (gridMulPrice[0, colIndex].Value.ToString().Trim() != row.GetCell(i).ToString().Trim())
                                {
                                    isSame = false;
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
            // A sheet with no header row is rejected.
            if (isFindTitle)
                return isSame;
            else
                return false;
        }

        private bool CheckImportFileRowData(ProcessStatus process, ISheet priceSheet, List<int> systemRowList, out string message)
        {
            message = "";
            try
            {
                process.Message = "正在校验行数...";
                process.Percentage = 0;
                // The sheet must have at least as many rows after the header as the template has
                // system rows.
                if (systemRowList.Count > priceSheet.LastRowNum + 1 - startRowIndex)
                {
                    this.ControlInvoke(() => FrmMessageBox.FrmMessage.ShowModal("导入的数据行数少于招标规定的行数"), false);
                    return false;
                }
                for (int i = 0; i < systemRowList.Count; i++)
                {
                    process.Message = string.Format("正在校验数据,共{0}条数据,当前正在导入第{1}条,剩余{2}条", systemRowList.Count, i + 1, systemRowList.Count - i);
                    process.Percentage = (i + 1) * 100 / (systemRowList.Count * 1d);
                    IRow row = priceSheet.GetRow(i + 1);
                    if (row == null)
                    {
                        continue;
                    }
                    int gridRowIndex = systemRowList[i];
                    for (int j = 0; j < visibleColList.Count; j++)
                    {
                        int colIndex = visibleColList[j];
                        // A first-column cell merged across columns is not compared.
                        if (j == 0 && gridMulPrice[gridRowIndex, colIndex] != null && gridMulPrice[gridRowIndex, colIndex].Value != null
                            && gridMulPrice[gridRowIndex, colIndex].Range.ColumnsCount > 1)
                        {
                            continue;
                        }
                        // Only read-only columns are compared. Editable columns may differ freely.
                        if (!editColList.Contains(colIndex))
                        {
                            if (gridMulPrice[gridRowIndex, colIndex].Value != null && gridMulPrice[gridRowIndex, colIndex].Value.ToString().Trim() != row.GetCell(j).ToString().Trim())
                            {
                                this.ControlInvoke(() => FrmMessageBox.FrmMessage.ShowModal(string.Format("导入第{0}行第{1}列中的数据与招标文件规定不符", gridRowIndex, j + 1)), false);
                                return false;
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.ToString());
                throw new Exception(ex.Message);
            }
        }

        private bool CheckImportEditorLength(ISheet priceSheet, out string message)
        {
            message = "";
            int maxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
            int firstDataRow = priceSheet.FirstRowNum + 1;
            int lastRow = priceSheet.LastRowNum;
            // Every cell after the first sheet row must fit within GetMutilPriceCellMaxLength
            // characters.
            for (int i = firstDataRow; i <= lastRow; i++)
            {
                IRow row = priceSheet.GetRow(i);
                for (int j = 0; j < row.Cells.Count; j++)
                {
                    NPOI.SS.UserModel.ICell excelCell = row.GetCell(j);
                    if (excelCell != null && excelCell.ToString().Length > maxLength)
                    {
                        message = string.Format("导入数据的 第{0}行{1}列 数据超过最大长度限制{2}个字符", i, j + 1, maxLength);
                        return false;
                    }
                }
            }
            return true;
        }

        private void CheckCopyLength(Grid grid)
        {
            RangeRegion selectRange = grid.Selection.GetSelectionRegion();
            if (selectRange != null)
            {
                int rowIndex = selectRange.m_RangeCollection[0].Start.Row == 0 ? 1 : selectRange.m_RangeCollection[0].Start.Row;
                int colIndex = selectRange.m_RangeCollection[0].Start.Column;
                string pasteStr = Clipboard.GetText();
                if (!string.IsNullOrEmpty(pasteStr) && grid[rowIndex, colIndex] != null)
                {
                    int maxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                    var textEditor = (SourceGrid.Cells.Editors.TextBox)grid[rowIndex, colIndex].Editor;
                    int selectLength = textEditor.Control.SelectionLength;
                    string inputStr = textEditor.Control.Text;
                    // Same length rule as Control_KeyDown, applied to the cell's own editor.
                    if (pasteStr.Length + inputStr.Length - selectLength > maxLength)
                    {
                        grid[rowIndex, colIndex].Value = inputStr;
                        FrmMessageBox.FrmMessage.ShowModal(string.Format("您录入的长度已超过最大长度，最大长度为{0}", maxLength));
                        return;
                    }
                    // In the detail grid, numeric columns accept a paste only if the whole text
                    // parses as a number.
                    if (grid.Name == gridMulPrice.Name && IsNumberColumn(colIndex))
                    {
                        double number;
                        if (!double.TryParse(pasteStr, out number))
                        {
                            FrmMessageBox.FrmMessage.ShowModal("只能粘贴数字");
                            return;
                        }
                    }
                    lblName.Focus();
                    grid[rowIndex, colIndex].Value = pasteStr;
                }
            }
        }

        private MoneyProptyList GetMoneyProp(PriceItem pItem)
        {
            string moneyConfig;
            string[] configValues = System.Configuration.ConfigurationManager.AppSettings.GetValues("gxebdprice_bidCurrency");
            if (configValues != null && configValues.Length != 0)
            {
                moneyConfig = configValues[0];
            }
            else
            {
                moneyConfig = "CNY|人民币|元";
            }
            List<MoneyProptyList> moneyProps = GetMoneyProps(moneyConfig);
            // Returns null when no entry has the item's currency name.
            return moneyProps.Find(c => c.CurrencyName.Equals(pItem.CurrencyName.Value));
        }

        private List<MoneyProptyList> GetMoneyProps(string moneyAppConfig)
        {
            List<MoneyProptyList> moneyProps = new List<MoneyProptyList>();
            try
            {
                // The format is comma-separated "code|name|unit" entries, as in the built-in
                // default "CNY|人民币|元". An entry with fewer than three parts throws, which ends
                // parsing there; entries read before it are kept.
                string[] moneyItems = moneyAppConfig.Split(',');
                for (int i = 0; i < moneyItems.Length; i++)
                {
                    string[] moneyParts = moneyItems[i].Split('|');
                    moneyProps.Add(new MoneyProptyList() { CurrencyCode = moneyParts[0], CurrencyName = moneyParts[1], Unit = moneyParts[2] });
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常：", ex);
            }
            return moneyProps;
        }

        #endregion

        #region IController

        public bool CanReceiveFocus(CellContext sender, EventArgs e)
        {
            return true;
        }

        public void OnClick(CellContext sender, EventArgs e)
        {
            // Clicking a cell hides any tooltip.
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
            Grid grid = sender.Grid as Grid;
            if (grid.Name == "gridTotal")
            {
                if (e.Control && e.KeyCode == Keys.V && gridTotal.Focused)
                {
                    // In the total grid, pasting into the name column or the bid-price row is
                    // blocked.
                    if (sender.Position.Column == 0 || sender.Position.Row == bidPriceRowIndex)
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        string pasteStr = Clipboard.GetText();
                        if (!string.IsNullOrEmpty(pasteStr))
                        {
                            int maxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                            // Here the pasted text alone must fit the limit; selected text is not
                            // subtracted.
                            if (pasteStr.Length > maxLength)
                            {
                                FrmMessageBox.FrmMessage.ShowModal(string.Format("您录入的长度已超过最大长度，最大长度为{0}", maxLength));
                                e.Handled = true;
                            }
                            else
                            {
                                sender.Value = pasteStr;
                            }
                        }
                    }
                }
            }
            else if (grid.Name == "gridMulPrice")
            {
                if (e.Control && e.KeyCode == Keys.V && gridMulPrice.Focused)
                {
                    string pasteStr = Clipboard.GetText();
                    if (!string.IsNullOrEmpty(pasteStr))
                    {
                        // Ctrl+V in the detail grid pastes a block through ConverFromExcelToGrid
                        // with OperateDataType.OTHER, which skips the tax-rate list check.
                        ConverFromExcelToGrid(pasteStr, OperateDataType.OTHER, gridMulPrice);
                    }
                }
            }
        }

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
            // Every branch leaves e.Handled false. Keys in detail cells are filtered by
            // Control_KeyPress on the editor instead.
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

        public void OnKeyUp(CellContext sender, KeyEventArgs e)
        {
        }

        public void OnMouseDown(CellContext sender, MouseEventArgs e)
        {
        }

        public void OnMouseEnter(CellContext sender, EventArgs e)
        {
            if (sender.Value != null && !string.IsNullOrEmpty(sender.Value.ToString()))
            {
                Grid grid = sender.Grid as Grid;
                int columnWidth = grid[sender.CellRange.Start.Row, sender.CellRange.Start.Column].Column.Width;
                System.Drawing.Size textSize = sender.Measure(default(System.Drawing.Size));
                //文本超出单元格时显示提示
                if ((columnWidth - 4) * 2 < textSize.Width)
                {
                    // The threshold is twice the column width minus 4 px. Example: a 100 px column
                    // shows the tooltip once the text measures more than 192 px.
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

        public void OnValueChanged(CellContext sender, EventArgs e)
        {
            if (isLoading)
            {
                return;
            }
            Consts.mulPriceGridChanged = true;
            Grid grid = sender.Grid as Grid;
            // isCalc blocks re-entry, because the recalculation writes other cells and each write
            // raises ValueChanged again.
            if (grid.Name == gridMulPrice.Name && !isCalc)
            {
                isCalc = true;
                if (Consts.bidPriceTableItemInfo.IsGroupBuyTemplate)
                {
                    // The column passed is the last column of the changed cell's range, so an edit
                    // in a merged cell counts as its rightmost column.
                    ReCalcGroupBuyTemplateRowPrice(grid, sender.Position.Row, sender.CellRange.End.Column);
                }
                else
                {
                    ReCalcRowPrice(grid, sender.Position.Row, sender.CellRange.End.Column);
                }
                // Row amounts are computed first, then the grand total, then the subtotal; each
                // step reads what the step before it wrote.
                ReCalcTotalPrice(grid);
                ReCalcSubTotalPrice(grid, sender.Position.Row, sender.CellRange.End.Column);
                isCalc = false;
            }
        }

        public void OnValueChanging(CellContext sender, ValueChangeEventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// 使用数据加载作用
        /// </summary>
        public void LoadData()
        {
            // Runs once per form instance. Any later call returns at once.
            if (isLoaded)
            {
                return;
            }
            isLoaded = !isLoaded;
            mulPriceFileItemPath = Consts.BidEditPath + "\\" + Consts.bidPriceTableItemInfo.MulPriceItemXmlFileName;
            mulPriceXmlPath = Consts.BidEditPath + "\\" + Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName;
            totalPriceXml = Consts.BidEditPath + "\\" + Consts.bidPriceTableItemInfo.MulTotalPriceGridXMLFileName;
            // If the detail-grid file or the total-grid file is missing, the process ends after
            // the error message.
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
            else
            {
                mulPriceFileItem = XmlSerializerHelper.DeserializerFromFile<MulPriceFileItem>(mulPriceFileItemPath);
                mulTableInfo = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(mulPriceXmlPath, "table");
                // AppSettings.Get returns null for a missing key, so only an explicit "true" turns
                // on relaxed row editing.
                isAbsolutelyCanEditMulPriceRowData = System.Configuration.ConfigurationManager.AppSettings.Get("isAbsolutelyCanEditMulPriceRowData");
                FileAnalyze();
                Consts.mulPriceGridChanged = false;
            }

        }

        /// <summary>
        /// 初始化窗口
        /// </summary>
        public void InitForm()
        {
            // isLoading stops OnValueChanged from recalculating and from marking the grid changed
            // while cells are filled. It is reset even when building fails, because the catch only
            // logs.
            isLoading = true;
            try
            {
                lblName.Text = (string)mulPriceFileItem.Name;
                lblTitle.Text = (string)mulPriceFileItem.Title;
                if (mulPriceFileItem.Unit.Value.Contains("单位"))
                {
                    lblUnit.Text = (string)mulPriceFileItem.Unit;
                }
                else
                {
                    // A unit without "单位" is shown as "单位：" + unit + "(" + currency name + ")",
                    // for example "单位：元(人民币)".
                    lblUnit.Text = "单位：" + (string)mulPriceFileItem.Unit + "(" + (string)mulPriceFileItem.CurrencyName + ")";
                }
                rtxtMemo.Text = mulPriceFileItem.Instruction.Value;
                txtCompanyName.Location = new Point(lblTitle.Right, txtCompanyName.Top);
                txtCompanyName.Text = (string)mulPriceFileItem.TitleValue;

                SourceGridDirector.Construct<BuilderBidding, ConductBidding>(gridMulPrice, mulPriceXmlPath, WELRITEC.BidPriceLibrary.Enums.SourceGridEnum.DynamicMultiSeq, SetMultiCell, null, SetMultiGrid);
                // Empty rows are removed before any total is computed.
                DeleteEmptyRow(gridMulPrice);
                if (!File.Exists(totalPriceXml))
                {
                    panel1.Visible = false;
                }
                else
                {
                    SourceGridDirector.Construct<BuilderBidding, ConductBidding>(gridTotal, totalPriceXml, WELRITEC.BidPriceLibrary.Enums.SourceGridEnum.TotalSeq, SetTotalCell, SetTotalRow, SetTotalGrid);
                    // Totals are computed only after gridTotal is built, because SetTotalRow sets
                    // totalRowIndex and bidPriceRowIndex during that build.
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
        public bool SaveData(bool isGeneratePDF)
        {
            bool isCommit = false;
            try
            {
                // Refuses to save while the total cell holds the over-limit text from
                // TotalPriceCalc.
                if (this.gridTotal[totalRowIndex, 1] != null && this.gridTotal[totalRowIndex, 1].Value != null && this.gridTotal[totalRowIndex, 1].Value.Equals("总报价超出最大范围(范围:0 - 10000亿 之间)"))
                {
                    this.ControlInvoke(() =>
                    {
                        FrmMessageBox.FrmMessage.ShowModal("总报价超出最大范围(范围:0 - 10000亿 之间)");
                    }, false);

                    return false;
                }
                // The order matters. Empty rows are dropped before the detail XML is written, and
                // BidPrice.xml is built from gridTotal after the total XML.
                DeleteEmptyRow(gridMulPrice);
                SaveGridXml();
                ExportTotalXml();
                TotalGridXmlToPriceXml();
                // Without a PDF, the data counts as committed at once. With a PDF, it counts only
                // when the PDF dialog returns OK.
                if (!isGeneratePDF)
                {
                    Consts.mulPriceGridChanged = false;
                    Consts.bidPriceFileItem.IsHaveWaterMark = "false";
                    Consts.bidPriceFileItem.IsHaveSignature = "false";
                    Consts.isChangedDoc = true;
                    return true;
                }

                // An open signed PDF is closed before the PDF is generated again.
                if (Consts.PdfEditorSign != null)
                    Consts.PdfEditorSign.ClosePDFFile();

                FrmCreatePricePdf ddt = new FrmCreatePricePdf(rightColumnIndexList,centerColumnIndexList, new List<int>() { 1 });
                if (ddt.ShowDialog() == DialogResult.OK)
                {
                    Consts.mulPriceGridChanged = false;
                    Consts.bidPriceFileItem.IsHaveWaterMark = "false";
                    Consts.bidPriceFileItem.IsHaveSignature = "false";
                    Consts.isChangedDoc = true;
                    isCommit = true;
                }
                else
                {
                    isCommit = false;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                // The message is shown and false is returned.
                FrmMessageBox.FrmMessage.ShowModal(ex.Message);
            }
            return isCommit;
        }

        public bool IsImportingOrExporting { get; set; }
        public Control ReminderForm
        {
            get
            {
                return this;
            }
        }

        public void CreateTempTotalGridXmlToPriceXml()
        {
            try
            {
                #region 生成BidPriceTemp.xml文件
                BidPriceInfoList bidPriceInfoList = new BidPriceInfoList();//最外层根节点
                BidPriceInfo ItemBidPrice = new BidPriceInfo();//一级子节点
                bidPriceInfoList.BidPriceItems.Add(ItemBidPrice);
                ItemBidPrice.PriceItem = null;
                ItemBidPrice.PriceDetailFileName = Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName;
                for (int i = 0; i < this.gridTotal.RowsCount; i++)
                {
                    SourceGrid.Cells.Cell nameCel = (SourceGrid.Cells.Cell)gridTotal[i, 0];
                    // Finds the main price row by the name cell's RowType "totalPrice" rather than
                    // by the stored indices. The value handling matches GetPriceValue and the 万元
                    // conversion, without any currency lookup. Errors are only logged.
                    if (nameCel.RowType == "totalPrice")
                    {
                        PriceItem itemPrice = new PriceItem();
                        //名称
                        if (nameCel.Value != null)
                        {
                            itemPrice.Name = (CData)nameCel.Value.ToString();
                        }
                        SourceGrid.Cells.Cell valueCel = (SourceGrid.Cells.Cell)gridTotal[i, 1];
                        //金额
                        if (valueCel.Value != null)
                        {
                            string tempValue = valueCel.Value.ToString().Trim();
                            string tempValue1 = valueCel.Value.ToString().Trim();
                            if (tempValue.StartsWith("小写：") && tempValue.Contains("大写："))
                            {
                                int upperIndex = tempValue.IndexOf("大写：");
                                tempValue = tempValue.Substring(3, upperIndex - 3).Trim();
                                itemPrice.Value = (CData)tempValue;
                            }
                            else
                            {
                                itemPrice.Value = (CData)tempValue;
                            }
                            //这里是为了方便细分报价模板的导出
                            itemPrice.ContentValue = (CData)tempValue1;
                        }

                        string temp1 = "";
                        if (!string.IsNullOrEmpty((string)itemPrice.Value))
                        {
                            temp1 = System.Text.RegularExpressions.Regex.Replace(itemPrice.Value.ToString(), "[^\\d.\\d]", "");
                        }

                        itemPrice.Unit = (CData)unitStr;
                        //保存xml中金额的存在计量单位为万元和元的情况
                        //如果存在万元就把最终计算出来的值乘以10000换算为元
                        if (!string.IsNullOrEmpty((string)itemPrice.Value))
                        {
                            if (isWanYuan)
                            {
                                double tempS;
                                double.TryParse(temp1, out tempS);
                                itemPrice.Value = (CData)(tempS * 10000).ToString();
                            }
                            else
                            {
                                itemPrice.Value = (CData)temp1;
                            }
                        }
                        ItemBidPrice.PriceItem = itemPrice;
                    }
                    else
                    {
                        PriceItem otherPrice = new PriceItem();
                        SourceGrid.Cells.Cell otherNameCel = (SourceGrid.Cells.Cell)gridTotal[i, 0];
                        if (otherNameCel.Value != null)
                        {
                            otherPrice.Name = (CData)otherNameCel.Value.ToString();
                        }
                        SourceGrid.Cells.Cell otherValueCel = (SourceGrid.Cells.Cell)gridTotal[i, 1];
                        if (otherValueCel.Value != null)
                        {
                            otherPrice.Value = (CData)otherValueCel.Value.ToString();
                            otherPrice.ContentValue = (CData)otherValueCel.Value.ToString();
                        }
                        ItemBidPrice.PriceItems.Add(otherPrice);
                    }
                }
                #endregion
                string bidPriceNoTecTempFile = Consts.BidEditPath + "\\BidPriceTemp.xml";
                XmlSerializerHelper.SerializerToFile<BidPriceInfoList>(bidPriceInfoList, "bidPriceList", bidPriceNoTecTempFile);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        public void LoseFocus()
        {
            // Moves focus to the export label so an open cell edit ends before the caller reads
            // the grid.
            this.ControlInvoke(() =>
            {
                this.lblExportModel.Focus();
            }, false);
            var isPrice = false;
            this.ControlInvoke(() =>
            {
                isPrice = this.gridMulPrice.Focused;
            }, false);
        }

        private void GetTotalIsMust()
        {
            //加载xml数据
            try
            {
                SourceGridTable tableInfo = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(totalPriceXml, "table");
                if (tableInfo == null || tableInfo.SourceGridRows == null || tableInfo.SourceGridRows.Count == 0)
                {
                    LogHelper.WriteLog("总报价表xml数据为空");
                }

                for (int i = 0; i < tableInfo.SourceGridRows.Count; i++)
                {
                    SourceGridRow rowInfo = tableInfo.SourceGridRows[i];
                    if (rowInfo == null)
                    {
                        continue;
                    }
                    else
                    {
                        // A row is required when its value column (index 1) is marked
                        // IsMustFillCell.
                        if (rowInfo.SourceGridColumns[1].IsMustFillCell)
                        {
                            totalIsMustRowList.Add(i);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("初始化表格数据出错！", ex);
            }
        }

        public bool CheckTotalIsMust()
        {
            // For a null list the lifted comparison is false, so loading happens only for an
            // existing empty list such as the one FileAnalyze creates.
            if (totalIsMustRowList?.Count <= 0)
            {
                GetTotalIsMust();
            }
            foreach (var item in totalIsMustRowList)
            {
                // A required row fails when its value cell exists and is null or empty.
                if (gridTotal[item, 1] != null && ((gridTotal[item, 1].Value != null &&
                    string.IsNullOrEmpty(gridTotal[item, 1].Value.ToString())) ||
                    gridTotal[item, 1].Value == null))
                {
                    FrmMessageBox.FrmMessage.ShowModal(string.Format("{0}为必填项，请填写后再试！", gridTotal[item, 0].Value));
                    return false;
                }
            }
            return true;
        }
        public bool CheckMulIsMust()
        {
            if (mulIsMustColList?.Count <= 0)
            {
                return true;
            }
            // Data rows start at 1. The message gives the row index and the 1-based column.
            for (int i = 1; i < gridMulPrice.RowsCount; i++)
            {
                foreach (var item in mulIsMustColList)
                {
                    if (gridMulPrice[i, item] != null && ((gridMulPrice[i, item].Value != null &&
                    string.IsNullOrEmpty(gridMulPrice[i, item].Value.ToString())) ||
                    (gridMulPrice[i, item] != null && gridMulPrice[i, item].Value == null)))
                    {
                        FrmMessageBox.FrmMessage.ShowModal(string.Format("第{0}行{1}列为必填项，请填写后再试！", i, item + 1));
                        return false;
                    }
                }
            }
            return true;
        }
        public bool CheckMulAndTotalIsMust()
        {
            if (!CheckMulIsMust() || !CheckTotalIsMust())
            {
                return false;
            }
            return true;
        }

        #region 底部提示相关方法

        private void labImport_Click(object sender, EventArgs e)
        {
            ImportTips();
        }

        private static void ImportTips()
        {
            string filePath = Path.Combine(ApplicationConsts.GetBidMakerTemplatePath(), "报价填写说明.pdf");
            if (File.Exists(filePath))
            {
                Process.Start(filePath);
            }
        }


        #endregion
        #region 调价相关方法

        private void labUpf_Click(object sender, EventArgs e)
        {
            // Text that does not parse gives 0, which leaves prices unchanged.
            double.TryParse(txtRatio.Text, out var ratio);
            RevisePrice(ratio);
        }

        private void labDownf_Click(object sender, EventArgs e)
        {
            double.TryParse(txtRatio.Text, out var ratio);
            RevisePrice(-ratio);
        }

        private void txtRatio_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8 && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            else if (e.KeyChar == 8)//退格直接退出即可
            {
                base.OnKeyPress(e);
            }
            else
            {
                // 只允许pressChar为任意数字，0允许输入一次，小数点后最多两位
                if (!char.IsNumber(e.KeyChar) && e.KeyChar != '\r' && e.KeyChar != '.')
                {
                    e.Handled = true;
                }
                // 小数点的处理。
                if (e.KeyChar == '.')
                {
                    if (txtRatio.Text.Contains("."))
                        e.Handled = true;
                    // A dot typed at the start becomes "0." with the caret after it.
                    if (txtRatio.SelectionStart == 0)
                    {
                        e.Handled = true;
                        txtRatio.Text = ("0.");
                        txtRatio.Select(2, 0);
                    }
                }
                else
                {
                    string inputStr = txtRatio.Text.Trim();
                    // A lone "0" is cleared, so the digit being typed replaces it.
                    if (inputStr.Equals("0"))
                    {
                        txtRatio.Text = string.Empty;
                        e.Handled = false;
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(txtRatio.SelectedText))
                        {
                            inputStr = inputStr.Remove(txtRatio.SelectionStart, txtRatio.SelectionLength);
                        }
                        // The resulting text must be a whole part of 1 to 12 digits without a
                        // leading zero, or a single 0, followed by at most two decimals. Examples:
                        // "12.34" passes; "12.345" and "012" are refused.
                        inputStr = inputStr.Insert(txtRatio.SelectionStart, e.KeyChar.ToString());
                        // 处理小数点后有数据的时候，再输入数据的情况。
                        e.Handled = !Regex.IsMatch(inputStr, "^([1-9]\\d{0,11}|\\d)(\\.\\d{0,2})?$");
                    }
                }
            }
        }
        private void RevisePrice(double ratio)
        {
            // The adjustment is cancelled when the adjusted total would not stay above zero.
            // Example: 5 multiplies each price by 1.05; down 5 multiplies by 0.95.
            if (!IsLessThanZero(ratio))
            {
                return;
            }
            // With a tax-rate column, the inclusive single price is adjusted, or the amount when
            // there is no single price column. Otherwise the first column present is adjusted, in
            // this order: tax-exclusive single price, single price, tax-exclusive amount, amount.
            // Each write raises ValueChanged, which recalculates the row.
            if (taxRateColIndex != -1)
            {
                for (int i = 1; i < gridMulPrice.Rows.Count; i++)
                {
                    if (singlePriceColIndex != -1)
                    {
                        double singlePrice = 0;
                        if (gridMulPrice[i, singlePriceColIndex].Value != null) double.TryParse(gridMulPrice[i, singlePriceColIndex].Value.ToString(), out singlePrice);
                        else singlePrice = 0;
                        double after = singlePrice * (1 + ratio / 100);
                        gridMulPrice[i, singlePriceColIndex].Value = after.ToString(priceStrFormat);
                    }
                    else if (priceColIndex != -1)
                    {
                        double singlePrice = 0;
                        if (gridMulPrice[i, priceColIndex].Value != null) double.TryParse(gridMulPrice[i, priceColIndex].Value.ToString(), out singlePrice);
                        else singlePrice = 0;
                        double after = singlePrice * (1 + ratio / 100);
                        gridMulPrice[i, priceColIndex].Value = after.ToString(priceStrFormat);
                    }
                }
            }
            else
            {
                for (int i = 1; i < gridMulPrice.Rows.Count; i++)
                {
                    if (noTaxSinglePriceColIndex != -1)
                    {
                        double singlePrice = 0;
                        if (gridMulPrice[i, noTaxSinglePriceColIndex].Value != null) double.TryParse(gridMulPrice[i, noTaxSinglePriceColIndex].Value.ToString(), out singlePrice);
                        else singlePrice = 0;
                        double after = singlePrice * (1 + ratio / 100);
                        gridMulPrice[i, noTaxSinglePriceColIndex].Value = after.ToString(priceStrFormat);
                    }
                    else if (singlePriceColIndex != -1)
                    {
                        double singlePrice = 0;
                        if (gridMulPrice[i, singlePriceColIndex].Value != null) double.TryParse(gridMulPrice[i, singlePriceColIndex].Value.ToString(), out singlePrice);
                        else singlePrice = 0;
                        double after = singlePrice * (1 + ratio / 100);
                        gridMulPrice[i, singlePriceColIndex].Value = after.ToString(priceStrFormat);
                    }
                    else if (noTaxPriceColIndex != -1)
                    {
                        double singlePrice = 0;
                        if (gridMulPrice[i, noTaxPriceColIndex].Value != null) double.TryParse(gridMulPrice[i, noTaxPriceColIndex].Value.ToString(), out singlePrice);
                        else singlePrice = 0;
                        double after = singlePrice * (1 + ratio / 100);
                        gridMulPrice[i, noTaxPriceColIndex].Value = after.ToString(priceStrFormat);
                    }
                    else if (priceColIndex != -1)
                    {
                        double singlePrice = 0;
                        if (gridMulPrice[i, priceColIndex].Value != null) double.TryParse(gridMulPrice[i, priceColIndex].Value.ToString(), out singlePrice);
                        else singlePrice = 0;
                        double after = singlePrice * (1 + ratio / 100);
                        gridMulPrice[i, priceColIndex].Value = after.ToString(priceStrFormat);
                    }
                }
            }
        }

        private bool IsLessThanZero(double ratio)
        {
            // Returns true only when the current amount total, excluding subtotal rows, stays
            // above zero after the ratio is applied. Example: 1000 at −100% gives 0 and is
            // refused.
            double calcTotalPrice = 0;
            //先计算原有的报价
            for (int i = 1; i < this.gridMulPrice.RowsCount; i++)
            {
                if (gridMulPrice[i, priceColIndex].Value != null)
                {
                    if (calcRowsInfo.ContainsKey(i))
                    {
                        continue;
                    }
                    double tempPrice;
                    double.TryParse(gridMulPrice[i, priceColIndex].Value.ToString(), out tempPrice);
                    calcTotalPrice += tempPrice;
                }
            }
            //再计算调整加减后的报价
            calcTotalPrice = calcTotalPrice * (1 + ratio / 100);
            if (calcTotalPrice < 0)
            {
                FrmMessageBox.FrmMessage.ShowModal("调整后报价小于0，请您重新调整浮动比例");
                return false;
            }
            else if (calcTotalPrice == 0)
            {
                FrmMessageBox.FrmMessage.ShowModal("调整后报价等于0，请您重新调整浮动比例");
                return false;
            }
            else
                return true;
        }


        public void SetRevisePriceVisible(bool isShow)
        {
            panelRevisePrice.Visible = isShow;
        }
        #endregion
        
        /// <summary>
        /// 判断当即修改的报价是否超过了施工中的报价
        /// </summary>
        /// <param name="bidPrice">报价</param>
        /// <returns>true:是 false:否</returns>
        public bool IsExceedBidPrice(double bidPrice)
        {
            // Returns true for the over-limit text, or when the sum of the amount column excluding
            // subtotal rows is greater than bidPrice. Returns false when the total cell is empty.
            if (this.gridTotal[totalRowIndex, 1] != null && this.gridTotal[totalRowIndex, 1].Value != null && this.gridTotal[totalRowIndex, 1].Value.Equals("总报价超出最大范围(范围:0 - 10000亿 之间)")) {
                this.ControlInvoke(() =>
                {
                    FrmMessageBox.FrmMessage.ShowModal("总报价超出最大范围(范围:0 - 10000亿 之间)");
                }, false);

                return true;
                
            }
            else if (this.gridTotal[totalRowIndex, 1] != null && this.gridTotal[totalRowIndex, 1].Value != null && !this.gridTotal[totalRowIndex, 1].Value.Equals("总报价超出最大范围(范围:0 - 10000亿 之间)"))
            {
                double calcTotalPrice = 0;
                for (int i = 1; i < this.gridMulPrice.RowsCount; i++)
                {
                    if (gridMulPrice[i, priceColIndex].Value != null)
                    {
                        if (calcRowsInfo.ContainsKey(i))
                        {
                            continue;
                        }
                        double tempPrice;
                        double.TryParse(gridMulPrice[i, priceColIndex].Value.ToString(), out tempPrice);
                        calcTotalPrice += tempPrice;
                    }
                }

                if (calcTotalPrice > bidPrice)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        #region Windows 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(219)))), ((int)(((byte)(219)))));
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
            this.labUpf.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(188)))), ((int)(((byte)(134)))));
            this.labUpf.Image = global::WELRITEC.BidPrice.Properties.Resources.upf;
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
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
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
            this.label1.Size = new System.Drawing.Size(87, 19);
            this.label1.TabIndex = 16;
            this.label1.Text = "按比例调整：";
            // 
            // labDownf
            // 
            this.labDownf.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labDownf.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labDownf.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(51)))), ((int)(((byte)(0)))));
            this.labDownf.Image = global::WELRITEC.BidPrice.Properties.Resources.downf;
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
            tBorderRenderStyle8.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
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
            this.labImport.Image = global::WELRITEC.BidPrice.Properties.Resources.EvalFactorTips1;
            this.labImport.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labImport.Location = new System.Drawing.Point(8, 4);
            this.labImport.Name = "labImport";
            this.labImport.Size = new System.Drawing.Size(80, 18);
            this.labImport.TabIndex = 33;
            this.labImport.Text = "填写说明";
            this.labImport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.lblDelRow.Image = global::WELRITEC.BidPrice.Properties.Resources.delRC;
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
            this.lblAddRow.Image = global::WELRITEC.BidPrice.Properties.Resources.addRC;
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
            this.lblPaste.Image = global::WELRITEC.BidPrice.Properties.Resources.copy;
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
            this.lblImportExcel.Image = global::WELRITEC.BidPrice.Properties.Resources.copy;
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
            this.lblExportModel.Image = global::WELRITEC.BidPrice.Properties.Resources.exportExcel;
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
            this.lblTitle.Size = new System.Drawing.Size(202, 13);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "报价人名称：（全称并加盖公章）";
            this.lblTitle.Visible = false;
            // 
            // lblName
            // 
            this.lblName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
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
            this.lblUnit.Size = new System.Drawing.Size(124, 13);
            this.lblUnit.TabIndex = 2;
            this.lblUnit.Text = "单位：元（人民币）";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PasteToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(139, 28);
            // 
            // PasteToolStripMenuItem
            // 
            this.PasteToolStripMenuItem.Name = "PasteToolStripMenuItem";
            this.PasteToolStripMenuItem.Size = new System.Drawing.Size(138, 24);
            this.PasteToolStripMenuItem.Text = "粘贴文本";
            this.PasteToolStripMenuItem.Click += new System.EventHandler(this.PasteToolStripMenuItem_Click);
            // 
            // cmsTotalTableEditer
            // 
            this.cmsTotalTableEditer.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsTotalTableEditer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmTableEditer});
            this.cmsTotalTableEditer.Name = "contextMenuStrip1";
            this.cmsTotalTableEditer.Size = new System.Drawing.Size(139, 28);
            // 
            // tsmTableEditer
            // 
            this.tsmTableEditer.Name = "tsmTableEditer";
            this.tsmTableEditer.Size = new System.Drawing.Size(138, 24);
            this.tsmTableEditer.Text = "粘贴文本";
            this.tsmTableEditer.Click += new System.EventHandler(this.tsmTableEditer_Click);
            // 
            // cmsMulGridTableEditer
            // 
            this.cmsMulGridTableEditer.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsMulGridTableEditer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tspMulEditor});
            this.cmsMulGridTableEditer.Name = "contextMenuStrip1";
            this.cmsMulGridTableEditer.Size = new System.Drawing.Size(139, 28);
            // 
            // tspMulEditor
            // 
            this.tspMulEditor.Name = "tspMulEditor";
            this.tspMulEditor.Size = new System.Drawing.Size(138, 24);
            this.tspMulEditor.Text = "粘贴文本";
            this.tspMulEditor.Click += new System.EventHandler(this.tspMulEditor_Click);
            // 
            // FrmMulPrice
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(914, 587);
            this.Controls.Add(this.pnlSelItem);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.KeyPreview = true;
            this.Name = "FrmMulPrice";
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
        private System.Windows.Forms.ContextMenuStrip cmsTotalTableEditer;
        private System.Windows.Forms.ToolStripMenuItem tsmTableEditer;
        private System.Windows.Forms.ContextMenuStrip cmsMulGridTableEditer;
        private System.Windows.Forms.ToolStripMenuItem tspMulEditor;
        private Comm.Controls.VCL.PanelRound panelRound1;
        private System.Windows.Forms.Label labImport;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TextBox txtRatio;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labUpf;
        private System.Windows.Forms.Label labDownf;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panelRevisePrice;

        #endregion
    }
}
