/*
 * Drives a bid price entry form built on two SourceGrid grids: gridMulPrice holds the item lines,
 * and gridTotal holds the grand total and sub-total cells. LoadData builds the file paths from
 * Consts, reads the item and table XML, and calls FileAnalyze, which scans the title rows to
 * record which columns hold the index, number, single price, tax rate and totals. InitForm then
 * builds both grids through SourceGridDirector, with SetMultiCell, SetTotalCell, SetTotalRow and
 * SetTotalGrid shaping each cell and row. The form registers itself as the cell controller, so
 * each edit reaches OnValueChanged; that recalculates the row, the totals in gridTotal and any
 * sub-totals, guarded by the isLoading and isCalc flags. SaveData writes the grid XML, the total
 * XML and BidPrice.xml in that order, then opens FrmCreatePricePdf. LoadData must run before
 * InitForm, because nearly every method reads the column indexes and lists that FileAnalyze fills.
 */
using Comm.Library;
using Comm.Library.Log;
using Comm.Library.XML;
using DevAge.Windows.Forms;
using WELRITEC.BaseHelper;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BidPrice.Common;
using WELRITEC.BidPriceLibrary;
using WELRITEC.BidPriceLibrary.BusinessLogic.SourceGridBuilder;
using WELRITEC.BidPriceLibrary.BusinessLogics.SourceGridBuilder;
using WELRITEC.BidPriceLibrary.Common;
using WELRITEC.BidPriceLibrary.Enums;
using WELRITEC.BidPriceLibrary.FileHelper;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.FormBase.Common;
using WELRITEC.FrmMessageBox;
using WELRITEC.PriceModels;
using WELRITEC.PriceModels.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Serialization;
using NPOI.SS.UserModel;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Views;
using static WELRITEC.BidPrice.Common.BidPriceHelper;
using static WELRITEC.BidPrice.Common.Consts;
using TextBox = SourceGrid.Cells.Editors.TextBox;
using Cell = SourceGrid.Cells.Cell;

namespace WELRITEC.BidPrice
{
    public partial class FrmMulPriceForRate : Form, IController
    {
        /// <summary>
        /// Set on the first LoadData call so that later calls return at once. Nothing in this class
        /// resets it, so a form instance reads its files only once.
        /// </summary>
        private bool isLoaded = false;

        /// <summary>
        /// Path of the item XML that is deserialized into mulPriceFileItem. The three-argument
        /// constructor sets it, and LoadData then replaces it with a path built from
        /// Consts.BidEditPath.
        /// </summary>
        private string mulPriceFileItemPath = "";

        /// <summary>
        /// 多项报价表xml 配置文件路径
        /// </summary>
        private string mulPriceXmlPath = "";

        /// <summary>
        /// Path of the total-price table XML. InitForm builds gridTotal from it,
        /// ReSetTotalPriceSize and GetTotalIsMust reread it, and ExportTotalXml deletes it and
        /// writes it again from the live grid.
        /// </summary>
        private string totalPriceXml = "";

        /// <summary>
        /// Deserialized in LoadData. Its Name, Title, Unit, Instruction and TitleValue fill the
        /// labels in InitForm, and its Unit decides unitStr, the number format and the 万元 flag in
        /// GetPriceFormat.
        /// </summary>
        private MulPriceFileItem mulPriceFileItem;
        /// <summary>
        /// Working copy of the multi-price table. LoadData and FileAnalyze load it from disk,
        /// DeleteEmptyRow replaces it with the grid's Tag, and SaveGridXml replaces it with the
        /// table it has just written. SaveGridXml also takes hidden-column data from it by row
        /// position, so its rows must stay in the same order as the grid's rows.
        /// </summary>
        private SourceGridTable mulTableInfo = new SourceGridTable(); //多项报价表
        /// <summary>
        /// Only the exact string "true" counts. With any other value, lblDelRow_Click lets the user
        /// delete only rows that the user added, and a paste writes only into editable columns.
        /// LoadData overwrites this field with the app setting of the same name.
        /// </summary>
        private string isAbsolutelyCanEditMulPriceRowData = "true"; //是否绝对性可以编辑项报价表的行数据（新增或者删除）true=绝对性可以编辑项报价表的行数据;fasle=按招标文件的分项报价表isForbidAddNewRow值来验证是否可编辑
        /// <summary>
        /// SaveGridXml copies this value into the header row's IsCanFillRow when it is not null,
        /// and otherwise keeps the row's own value.
        /// </summary>
        private readonly string isCanRowEdit; //该行是否填写，true：填写，false：不填写
        /// <summary>
        /// Set in FileAnalyze when the tax-rate header text contains "%". When true, a rate cell is
        /// rounded to a whole number and divided by 100 before use, so 13 gives a factor of 1.13.
        /// When false, the rate keeps two decimals and is used as a fraction, so 0.13 gives the
        /// same 1.13.
        /// </summary>
        private bool isTaxRateHasPercent = false; //税率是否包含"%"
        /// <summary>
        /// True for the whole of InitForm. While it is set, OnValueChanged does nothing, so
        /// building the grids neither marks the data as changed nor recomputes totals once per
        /// cell.
        /// </summary>
        private bool isLoading = false; //正在加载

        /// <summary>
        /// Re-entry guard for OnValueChanged. The recalculation writes values into cells, and each
        /// write raises OnValueChanged again; while this flag is true those nested calls do
        /// nothing. A finally block clears it, so an exception cannot leave it set.
        /// </summary>
        private bool isCalc; //是否正在计算
        /// <summary>
        /// True during an Excel import and during a clipboard paste. While it is set,
        /// ReCalcTotalPrice skips its work and only logs, and ReCalcRowPriceDefault takes its
        /// import branch, which works from whichever price column holds a value instead of from the
        /// changed column.
        /// </summary>
        private bool isImportExcel = false; //是否正在导入excel

        /// <summary>
        /// 多项报价单价计算方式
        /// </summary>
        private MultCalcTotalPriceMethod multiHasCalcType = MultCalcTotalPriceMethod.DEFALULT;

        /// <summary>
        /// Invoked from FrmMulPrice_Load once the form has loaded, if a handler is attached.
        /// </summary>
        public priceFormLoadedEvent priceFormLoadedEvent;
        public EventHandler formEvent;
        /// <summary>
        /// First Excel row that holds data. CheckImportFile sets it to the row after the matched
        /// header row, and CheckImportFileRowData reads the data rows starting here. The default of
        /// 1 means the data follows a header in the first row.
        /// </summary>
        private int startRowIndex = 1; //从excel到导入数据的开始行

        /// <summary>
        /// isEnter, isCanChange and showText work together on number cells. Control_Enter stores
        /// the text, an accepted key press sets isCanChange, and the first TextChanged after
        /// entering puts showText back unless a key press allowed the change. The leave handlers
        /// clear both flags.
        /// </summary>
        private bool isEnter = false; //进入编辑
        /// <summary>
        /// Set by the key-press filters when they accept a key. While it is true, Control_Enter
        /// keeps the earlier showText and Control_TextChanged lets the change stand.
        /// </summary>
        private bool isCanChange = false; //控件内容是否可改变
        /// <summary>
        /// Text captured by Control_Enter. Control_TextChanged restores it when the text changes
        /// without an accepted key press before it, for example through an input method.
        /// </summary>
        private string showText; //控件内容发生改变之前的值

        /// <summary>
        /// Format string from GetPriceFormat: "0.##" by default and "0.######" when the unit
        /// contains 万元. Every price written back to a cell goes through it, so 12.345 is stored as
        /// "12.35" when the unit is yuan.
        /// </summary>
        private string priceStrFormat; //保留几位有效数字-多项报价单价
        /// <summary>
        /// Row of gridTotal whose RowType is "totalPrice", set by SetTotalRow. It stays -1 when
        /// there is no such row, and then TotalPriceCalc is not called for the tax-inclusive total.
        /// </summary>
        private int totalRowIndex = -1; //总报价行索引-含税
        private readonly int noTaxTotalRowIndex = -1; //总报价行索引-不含税

        /// <summary>
        /// The gridTotal row treated as the bid price row. It is a row whose IsBidPrice is true, or
        /// a row whose RowType equals priceRowStr when IsBidPrice is empty. SetTotalGrid falls back
        /// to totalRowIndex when neither exists. The row is tinted, OnKeyDown blocks pasting into
        /// it, and TotalGridXmlToPriceXml makes it the main PriceItem.
        /// </summary>
        private int bidPriceRowIndex = -1; //报价行索引

        /// <summary>
        /// 包含小计行要计算的行和数据类型，如果有此行则按此类型计算
        /// </summary>
        private Dictionary<int, string> calcRowsInfo = new Dictionary<int, string>();

        /// <summary>
        /// 是否为万元
        /// </summary>
        private bool isWanYuan = false;

        /// <summary>
        /// Column whose ColType is "index". The default value is 0, so checks such as indexColIndex
        /// &gt; -1 also pass when the table has no index column.
        /// </summary>
        private int indexColIndex; //序号列索引
        /// <summary>
        /// This index and the column indexes below it are set by FileAnalyze from the title rows. A
        /// value of -1 means the table has no such column, and most calculations check for -1
        /// before reading a cell.
        /// </summary>
        private int numberColIndex = -1; //数量列索引
        private int taxRateColIndex = -1; //税率列索引
        private int singlePriceColIndex = -1; //含税单价、单价列索引
        private int priceColIndex = -1; //含税总价、总价列索引
        private int noTaxSinglePriceColIndex = -1; //不含税单价列索引
        private int noTaxPriceColIndex = -1; //不含税总价列索引
        private int nameColIndex; //名称列索引

        /// <summary>
        /// 单价是否有百分号
        /// </summary>
        private bool isSinglePriceHasPercent = false;

        private int proEstimateColIndex = -1; //项目估价列索引

        /// <summary>
        /// 报价方式列索引
        /// </summary>
        private int quotePriceMethodIndex = -1;

        /// <summary>
        /// Both alignment lists are filled in FileAnalyze. Rows are scanned in order until some row
        /// yields a column whose ContentAlignment is "alignmentright" (compared
        /// case-insensitively); until then each scanned row can add to the center list. SaveData
        /// passes both lists to FrmCreatePricePdf.
        /// </summary>
        private readonly List<int> rightColumnIndexList = new List<int>(); //列表中右对齐列的索引列表
        private readonly List<int> centerColumnIndexList = new List<int>(); //列表中居中对齐列的索引列表

        /// <summary>
        /// 多项整体金额小计计算列表
        /// </summary>
        private readonly Dictionary<string, int> notaxSubTotalColList = new Dictionary<string, int>();

        /// <summary>
        /// 多项累计金额小计计算列表
        /// </summary>
        private readonly Dictionary<string, int> totalPriceSubTotalColList = new Dictionary<string, int>();

        /// <summary>
        /// 是否是自动添加的列
        /// </summary>
        private List<int> autoAddColList;

        /// <summary>
        /// 加入到单价中的列
        /// </summary>
        private List<int> addToSinglePriceListCount = new List<int>();

        private List<int> imageColList; //图片对应的列
        /// <summary>
        /// Columns whose title cell has IsNeedFill set to true. SetMultiCell makes these cells
        /// editable, a paste respects the list, and CheckImportFileRowData compares only the other
        /// columns against the imported file.
        /// </summary>
        private List<int> editColList; //可编辑列
        /// <summary>
        /// Columns that were not added to editColList, either because they are not fillable or
        /// because an earlier title row already listed them. The list is passed to the Excel
        /// export.
        /// </summary>
        private List<int> notEditColList; //不可编辑列
        /// <summary>
        /// Columns whose IsVisible is false. GetGridHtmlString drops them from the HTML table, a
        /// paste skips them, and SaveGridXml adds them back from mulTableInfo. If this list has any
        /// entry, row deletion is limited to rows the user added.
        /// </summary>
        private List<int> notVisibleColList; //不可见列的索引列表

        /// <summary>
        /// Columns whose IsVisible is empty or true, in title order. During a paste or an import,
        /// the j-th value goes to the j-th entry of this list, and CheckImportFile compares the
        /// Excel header against it.
        /// </summary>
        private List<int> visibleColList; //可见列的索引列表
        /// <summary>
        /// Columns whose Type is "number", plus the columns with the number, singlePrice, price,
        /// noTaxSinglePrice and noTaxPrice roles. SetMultiCell attaches the key filters to these
        /// columns, and CheckCopyLength accepts only numbers there.
        /// </summary>
        private List<int> numberColList = new List<int>(); //检验小价的列的索引列表
        /// <summary>
        /// Indexes of the gridTotal columns that hold a cell flagged IsTitle, collected by
        /// SetTotalRow without duplicates.
        /// </summary>
        private List<int> totalTitleColList; //一级标题行对应列

        /// <summary>
        /// Rows flagged IsTitle, found in FileAnalyze. SaveGridXml writes column widths and header
        /// attributes only for these rows.
        /// </summary>
        private List<int> mulTitleRowList; //多项标题行

        /// <summary>
        /// 总报价必填列表
        /// </summary>
        private List<int> totalIsMustRowList;

        /// <summary>
        /// 多项80%必填列表
        /// </summary>
        private List<int> mulIsMustColList;

        /// <summary>
        /// The percent and per-mille markers that FileAnalyze looks for in the single-price header
        /// text.
        /// </summary>
        private string matchPer = "%";
        private string matchMil = "‰";
        /// <summary>
        /// "00" means the header has no marker, "01" a percent sign and "02" a per-mille sign.
        /// ReCalcRowPriceRate divides the single price by 100 for "01" and by 1000 for "02" before
        /// multiplying it by the number.
        /// </summary>
        private string singlePriceMatchPerStr = "00"; //默认没有千分号百分号

        /// <summary>
        /// Last grand total summed by TotalPriceCalc, in the grid's own unit and before any scaling
        /// for 万元. It is public so that callers can read the figure.
        /// </summary>
        public double totalPrice = 0d;
        /// <summary>
        /// Unit text with a leading "单位：" or "单位:" removed, set by GetPriceFormat.
        /// GetUnitAndResetPrice parses the bracketed currency out of a local copy, so this field
        /// keeps the brackets.
        /// </summary>
        private string unitStr;

        /// <summary>
        /// Leaves the three paths empty. LoadData fills them from Consts, so this constructor is
        /// enough as long as LoadData runs before InitForm.
        /// </summary>
        public FrmMulPriceForRate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// LoadData replaces the paths given here with paths built from Consts.BidEditPath and
        /// bidPriceTableItemInfo.
        /// </summary>
        public FrmMulPriceForRate(string itemPath, string mulPriceXmlPath, string totalPriceXml)
        {
            InitializeComponent();
            mulPriceFileItemPath = itemPath;
            this.mulPriceXmlPath = mulPriceXmlPath;
            this.totalPriceXml = totalPriceXml;
        }

        #region 表格内的函数

        #region 与table有关的事件

        /// <summary>
        /// 总报价表点击事件-点击总价格子时弹出金额填写框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridTotal_MouseClick(object sender, MouseEventArgs e)
        {
            // Only column 1 of the total row opens the amount dialog. SetTotalRow attaches this
            // handler only when the multi grid has no total-price column; when it has one, that
            // cell is read-only and computed.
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
        /// 添加行按钮点击时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblAddRow_Click(object sender, EventArgs e)
        {
            // The change flag is set before the row is inserted, so the next export rebuilds the
            // XML and HTML files.
            Consts.mulPriceGridChanged = true;
            var selectionRegion = gridMulPrice.Selection.GetSelectionRegion();
            if (gridMulPrice.Selection != null && selectionRegion.m_RangeCollection.Count > 0)
            {
                // The new row goes right after the end of the first selected range.
                var rowIndex = selectionRegion.m_RangeCollection[0].End.Row + 1;
                if (rowIndex > 0)
                {
                    // Only in levelled mode with an index column is the row inserted below the
                    // selection; in every other case it is appended at the bottom. For example,
                    // with rows 3–4 selected the row goes to index 5 in levelled mode and to
                    // Rows.Count otherwise.
                    if (multiHasCalcType == BidPriceHelper.MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather && indexColIndex > -1)
                    {
                        InserRowMethod(rowIndex, true);
                    }
                    else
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

            // Rows changed, so their total height changed too, and the bottom panel is sized
            // again.
            ResetGridSize();
        }

        /// <summary>
        /// 删除行按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblDelRow_Click(object sender, EventArgs e)
        {
            // Row 0 is the header, so an active position on it counts as having no selection.
            if (gridMulPrice.Selection != null && gridMulPrice.Selection.ActivePosition.Row > 0)
            {
                var selectionRegion = gridMulPrice.Selection.GetSelectionRegion();
                if (selectionRegion.m_RangeCollection.Count == 0) return;
                // Only the first range of the selection is deleted. A range that starts on the
                // header is trimmed to start at row 1, so a range beginning at row 0 and covering
                // 3 rows becomes rows 1–2.
                var startrowIndex = selectionRegion.m_RangeCollection[0].Start.Row;
                var rowCount = selectionRegion.m_RangeCollection[0].RowsCount;
                if (startrowIndex < 1)
                {
                    rowCount -= 1 - startrowIndex;
                    startrowIndex = 1;
                }

                // In restricted mode (the setting is not "true", or some columns are hidden),
                // every row in the range must be marked buildByOneselfRow. The mark can be a
                // string Tag or BuildRowType on a SourceGridRow Tag. The first row without the
                // mark stops the delete with a message.
                if (!isAbsolutelyCanEditMulPriceRowData.Equals("true") || notVisibleColList.Count > 0)
                {
                    for (var rIndex = startrowIndex; rIndex < startrowIndex + rowCount; rIndex++)
                    {
                        if (gridMulPrice.Rows[rIndex].Tag != null && gridMulPrice.Rows[rIndex].Tag is string)
                        {
                            var tag = gridMulPrice.Rows[rIndex].Tag as string;
                            if (tag != "buildByOneselfRow")
                            {
                                FrmMessage.ShowModal("只能删除自己添加的行！");
                                return;
                            }
                        }
                        else
                        {
                            var srgRow = gridMulPrice.Rows[rIndex].Tag as SourceGridRow;
                            if (srgRow.BuildRowType == null || !srgRow.BuildRowType.Equals("buildByOneselfRow"))
                            {
                                FrmMessage.ShowModal("只能删除自己添加的行！");
                                return;
                            }
                        }
                    }
                }

                // Only the first row of the range is checked for values before the user is asked
                // to confirm.
                var hasData = false;
                for (var i = 0; i < gridMulPrice.Columns.Count; i++)
                {
                    if (gridMulPrice[startrowIndex, i].Value != null)
                    {
                        hasData = true;
                        break;
                    }
                }

                if (hasData)
                {
                    if (FrmMessage.Show("该行存在数据，是否继续删除?", FrmMessageType.YesNo) == DialogResult.No)
                    {
                        return;
                    }
                }


                //因为只删除行，不删除整行，故要处理被删行头上的格子的RowSpan
                for (var i = 0; i < gridMulPrice.Columns.Count; i++)
                {
                    if (gridMulPrice[startrowIndex, i] != null)
                    {
                        var rSpan = gridMulPrice[startrowIndex, i].RowSpan; //先缓存
                        if (rSpan > 1)
                        {
                            // Only spans that start on the deleted row need moving. A cell
                            // spanning 3 rows is recreated on the next row with a span of 2 and
                            // the same column span and its value.
                            if (gridMulPrice[startrowIndex, i].Range.Start.Row == startrowIndex)
                            {
                                //声明，(合并列处理) 这里假设一个Cell 合并行必然合并列，且合并行的长度是相同的，不同的就要单独处理
                                var cSpan = gridMulPrice[startrowIndex, i].ColumnSpan;
                                // The value and both spans are read before the cell is cleared,
                                // because setting the cell to null drops them. The new cell one
                                // row down takes a span one shorter.
                                var cValue = gridMulPrice[startrowIndex, i].Value;
                                gridMulPrice[startrowIndex, i] = null;
                                gridMulPrice[startrowIndex + 1, i] = new Cell();
                                var cView = new SourceGrid.Cells.Views.Cell()
                                {
                                    TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter
                                };
                                var cEditor = new TextBox(typeof(string));
                                gridMulPrice[startrowIndex + 1, i].Editor = cEditor;
                                gridMulPrice[startrowIndex + 1, i].View = cView;
                                gridMulPrice[startrowIndex + 1, i].RowSpan = rSpan - 1; //往上挪
                                gridMulPrice[startrowIndex + 1, i].ColumnSpan = cSpan;
                                gridMulPrice[startrowIndex + 1, i].Value = cValue;
                                // Repaints the selected range so that the moved cell shows at
                                // once.
                                gridMulPrice.InvalidateRange(selectionRegion.m_RangeCollection[0]);
                            }
                        }
                    }
                }

                // Removing at the same index each time deletes consecutive rows, because the rows
                // below shift up after each removal. The table in the grid's Tag is kept in step.
                // calcRowsInfo drops the removed key and moves higher keys up by one, so sub-total
                // keys {5, 9} become {8} when row 5 is deleted.
                for (var r = 0; r < rowCount; r++)
                {
                    gridMulPrice.Rows.Remove(startrowIndex);
                    var tableInfo = gridMulPrice.Tag as SourceGridTable;
                    if (tableInfo != null)
                    {
                        tableInfo.SourceGridRows.RemoveAt(startrowIndex);
                    }
                    calcRowsInfo = calcRowsInfo.Where(kv => kv.Key != startrowIndex)
                        .ToDictionary(kv => kv.Key > startrowIndex ? kv.Key - 1 : kv.Key, kv => kv.Value);
                }

                // Totals are recomputed only once, after all the rows are gone.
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
        /// 粘贴按钮点击事件-从粘贴板粘贴文本到表格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblPaste_Click(object sender, EventArgs e)
        {
            // ConverFromExcelToGrid splits the clipboard text into tab-separated lines and writes
            // them starting at the selected cell.
            var excelStr = Clipboard.GetText();
            if (!string.IsNullOrEmpty(excelStr))
            {
                ConverFromExcelToGrid(excelStr, gridMulPrice);
            }
        }

        /// <summary>
        /// 导出Excel报价表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblExportModel_Click(object sender, EventArgs e)
        {
            try
            {
                // Pending UI messages are processed, and focus moves away from the grid, so that
                // an open cell editor commits its value before anything is saved.
                Application.DoEvents();
                //先让单元格的输入法失去焦点
                lblAddRow.Focus();
                pnlSelItemTop.Focus();
                //【对多项报价是否有一级单价的逻辑校验】
                if (multiHasCalcType == MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather && indexColIndex > -1 &&
                    !CheckMulNumColIsValidate()) return;

                // Only when the grid changed since the last save are the empty rows removed, the
                // two XML files written and the HTML rebuilt. This runs inside LoadHelper.ShowMsg,
                // which shows a wait message.
                if (Consts.mulPriceGridChanged)
                {
                    LoadHelper.ShowMsg(msg =>
                    {
                        msg.Message = "正在生成报价PDF文件，请稍等...";
                        //删除空行
                        DeleteEmptyRow(gridMulPrice);
                        //保存未转换的xml
                        SaveGridXml();
                        //保存总报价表xml
                        ExportTotalXml();
                        //格式化为html
                        ConvertMulGridFromXmltoHtml();
                    });
                }

                //最后导出Excel表
                SourceGridDirector.ExportExcel<ConductBidding>(this, SourceGridEnum.MultiPrice, mulPriceXmlPath, mulPriceFileItem.Name,
                    notVisibleColList, "01", -1, notEditColList);
            }
            catch (Exception ex)
            {
                // A failure anywhere in saving or export shows one general message, and the
                // exception is logged.
                FrmMessage.ShowModal("报价表保存失败，请重试");
                LogHelper.WriteLog($"报价表保存失败:{ex}");
            }
        }

        /// <summary>
        /// 导入Excel报价表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblImportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                // isImportExcel stays true for the whole import, so no cell change recomputes the
                // totals. It is cleared on success and on failure, and the totals are then
                // computed once.
                isImportExcel = true;
                if (multiHasCalcType == MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather && indexColIndex > -1)
                {
                    // Levelled mode imports with the ConductBiddingCalc type and the other modes
                    // with ConductBidding. Both pass SetIndertRowCell, so imported rows get the
                    // same cell setup as rows the user adds.
                    var result =
                        SourceGridDirector.ImportExcel<ConductBiddingCalc>(gridMulPrice, this, SourceGridEnum.MultiPrice,
                            numberColIndex,
                            visibleColList, editColList, numberColList, SetIndertRowCell, mulTableInfo.IsForbidAddNewRow);
                }
                else
                {
                    var result =
                       SourceGridDirector.ImportExcel<ConductBidding>(gridMulPrice, this, SourceGridEnum.MultiPrice,
                           numberColIndex,
                           visibleColList, editColList, numberColList, SetIndertRowCell, mulTableInfo.IsForbidAddNewRow);
                }
                isImportExcel = false;
                ResetGridSize();
                ReCalcTotalPrice(gridMulPrice);
            }
            catch (Exception exception)
            {
                isImportExcel = false;
                LogHelper.WriteLog(exception.Message, exception);
            }
        }

        /// <summary>
        /// 表格点击事件右击出现粘贴菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridMulPrice_MouseClick(object sender, MouseEventArgs e)
        {
            // A right click shows the paste menu only when the clipboard holds text. The click
            // location is relative to the grid, so it is shifted by 60 and 135 pixels and
            // converted through the form's PointToScreen.
            if (e.Button == MouseButtons.Right)
            {
                var clipTxt = Clipboard.GetText();
                if (!string.IsNullOrEmpty(clipTxt))
                {
                    var point = new Point(e.Location.X + 60, e.Location.Y + 135);
                    contextMenuStrip1.Show(PointToScreen(point));
                }
            }
        }

        /// <summary>
        /// 粘贴文本菜单事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same path as the paste label: the clipboard text is written starting at the selected
            // cell.
            var excelStr = Clipboard.GetText();
            if (!string.IsNullOrEmpty(excelStr))
            {
                ConverFromExcelToGrid(excelStr, gridMulPrice);
            }
        }

        /// <summary>
        /// 多项报价表格鼠标按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridMulPrice_MouseDown(object sender, MouseEventArgs e)
        {
        }

        #endregion 与table有关的事件

        #region 多项报价表格自定义事件

        /// <summary>
        /// 多项报价表文本框编辑事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_TextChanged(object sender, EventArgs e)
        {
            // Acts only on the first text change after a cell editor is entered. If no accepted
            // key press has set isCanChange, the text is put back to showText. Setting Text here
            // raises TextChanged again, but isEnter is already false, so that second call passes
            // through.
            if (isEnter)
            {
                isEnter = false;
                if (!isCanChange)
                {
                    (sender as DevAgeTextBox).Text = showText;
                }

                // From here on the editor accepts changes until a leave handler clears the flag.
                isCanChange = true;
            }
        }

        /// <summary>
        /// 用于记录进入单元格里的值。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_Enter(object sender, EventArgs e)
        {
            // showText is captured only when no change is pending, so entering again during an
            // accepted edit keeps the older text.
            isEnter = true;

            if (!isCanChange)
            {
                showText = (sender as DevAgeTextBox).Text;
            }
        }

        /// <summary>
        /// 离开事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_Leave(object sender, EventArgs e)
        {
            // Clears both flags, so the next entry captures its text fresh.
            isEnter = false;
            isCanChange = false;
        }

        /// <summary>
        /// Same reset as Control_Leave, inside a try block that logs any exception.
        /// </summary>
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
        /// 单元格文本编辑事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            // On a right click this enables tsmTableEditer, the item of cmsTotalTableEditer, when
            // the clipboard holds text and disables it otherwise.
            if (e.Button == MouseButtons.Right)
            {
                var clipTxt = Clipboard.GetText();
                if (!string.IsNullOrEmpty(clipTxt))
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
        /// 数字输入框编辑事件
        /// 用于判断当前输入确定是否输入是否成功
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace (char 8) always passes. Any other key is blocked unless it is a digit or
            // the first dot in the value edited so far. An accepted key sets isCanChange, so the
            // TextChanged check keeps the change. For example, a second '.' in "12.5" is blocked,
            // while a '.' after "12" is allowed.
            if (e.KeyChar == (char)8)
            {
            }
            else
            {
                // The sender is the SourceGrid TextBox editor; GetEditedValue gives the text typed
                // so far, and a null value counts as empty.
                var currentControl = (TextBox)sender;
                var currentControlText = "";
                if (currentControl != null && currentControl.GetEditedValue() != null)
                {
                    currentControlText = currentControl.GetEditedValue().ToString();
                }

                if (e.KeyChar.Equals('.'))
                {
                    if (currentControlText.Contains("."))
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
        }

        /// <summary>
        /// 用于判断当前输入确定是否输入是否成功
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ControlNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Used for the index column in levelled mode. A dot is blocked only when the text
            // already ends with a dot, so multi-level numbers such as "1.2.3" can be typed but
            // "1..2" cannot.
            if (e.KeyChar == (char)8)
            {
            }
            else
            {
                var currentControl = (TextBox)sender;
                var currentControlText = "";
                if (currentControl != null && currentControl.GetEditedValue() != null)
                {
                    currentControlText = currentControl.GetEditedValue().ToString();
                }

                if (e.KeyChar.Equals('.'))
                {
                    if (!string.IsNullOrEmpty(currentControlText) &&
                        currentControlText.Substring(currentControlText.Length - 1).Contains("."))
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
        }

        private void Control_KeyDown(object sender, KeyEventArgs e)
        {
            // On Ctrl+V the length after the paste is the clipboard length plus the current length
            // minus the selected part that the paste would replace. For example, with a limit of
            // 100, a 90-character text with 10 selected and a 25-character clipboard give 25 + 90
            // − 10 = 105, which is over 100, so the paste is refused and the text kept.
            if (e.Control && e.KeyCode == Keys.V)
            {
                //限制输入字符
                var currentControl = (DevAgeTextBox)sender;
                var text = Clipboard.GetText();
                if (!string.IsNullOrEmpty(text))
                {
                    var configMaxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                    var beforeText = currentControl.Text;
                    var selectLength = currentControl.SelectionLength;
                    var currentLength = beforeText.Length;
                    if (text.Length + currentLength - selectLength > configMaxLength)
                    {
                        FrmMessage.ShowModal($"您录入的长度已超过最大长度，最大长度为{configMaxLength}");
                        currentControl.Text = beforeText;
                        e.Handled = true;
                    }
                }
            }
        }

        #endregion 多项报价表格自定义事件

        /// <summary>
        /// 【右键菜单粘贴和text内文本框右键菜单粘贴】text内文本框右键菜单粘贴
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmTableEditer_Click(object sender, EventArgs e)
        {
            // The context-menu paste for gridTotal goes through the same length check as the one
            // for the multi grid.
            CheckCopyLength(gridTotal);
        }

        private void tspMulEditor_Click(object sender, EventArgs e)
        {
            // For gridMulPrice, CheckCopyLength also refuses text that is not a number when the
            // target is a number column.
            CheckCopyLength(gridMulPrice);
        }

        /// <summary>
        /// 键盘事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMulPrice_KeyDown(object sender, KeyEventArgs e)
        {
            // The form has KeyPreview turned on, so Ctrl+V reaches this handler before the grid.
            // The paste runs only when gridMulPrice itself has focus.
            if (e.Control && e.KeyCode == Keys.V && gridMulPrice.Focused) //按下了Ctrl+V 且 焦点在多项报价表格上
            {
                var excelStr = Clipboard.GetText();
                if (!string.IsNullOrEmpty(excelStr))
                {
                    ConverFromExcelToGrid(excelStr, gridMulPrice);
                }
            }
            else if (e.KeyCode == Keys.Return) //按下enter
            {
                // Enter moves to the cell below the top-left cell of the first selected range; a
                // selection on the header row counts as row 1.
                var sel = gridMulPrice.Selection.GetSelectionRegion();
                var curRow = 0;
                var curCol = 0;

                if (sel.m_RangeCollection.Count > 0)
                {
                    curRow = sel.m_RangeCollection[0].Start.Row == 0 ? 1 : sel.m_RangeCollection[0].Start.Row;
                    curCol = sel.m_RangeCollection[0].Start.Column;
                }


                // Nothing happens on the last row. ApplyEdit is called on the editor of the target
                // cell before focus moves there.
                if (curRow + 1 <= gridMulPrice.Rows.Count - 1) //当前显示列不能超出总列数
                {
                    gridMulPrice[curRow + 1, curCol].Editor.ApplyEdit(); //确认当前编辑输入值
                    var p = new Position(curRow + 1, curCol); //新的编辑的位置


                    gridMulPrice.Selection.Focus(p, true);
                }
            }
        }

        private void FrmMulPrice_Load(object sender, EventArgs e)
        {
            // With shortcuts turned off, Ctrl+V and the other clipboard keys do nothing in
            // txtRatio, so only keys that pass txtRatio_KeyPress can change the box.
            txtRatio.ShortcutsEnabled = false;//失效Ctrl+V
            // Notifies the owner that the form has loaded, if a handler is attached.
            priceFormLoadedEvent?.Invoke();
        }

        private void FrmMulPrice_SizeChanged(object sender, EventArgs e)
        {
            // The bottom total panel is sized again whenever the form size changes.
            ResetGridSize();
        }

        #endregion 表格内的函数

        private void gridMulPrice_Paint(object sender, PaintEventArgs e)
        {
        }

        #region 其他工具函数

        /// <summary>
        /// 普通字符串转换成GB2312编码的字符串
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private string utf8_gb2312(string text)
        {
            //声明字符集   
            Encoding utf8;
            Encoding gb2312;
            // The text is encoded as UTF-8, the bytes are converted to GB2312, and the result is
            // decoded as GB2312. Characters that GB2312 cannot hold are replaced by the encoding's
            // fallback character.
            utf8 = Encoding.GetEncoding("utf-8");
            gb2312 = Encoding.GetEncoding("gb2312");

            var utf8Bytes = utf8.GetBytes(text);
            utf8Bytes = Encoding.Convert(utf8, gb2312, utf8Bytes);
            return gb2312.GetString(utf8Bytes);
        }

        /// <summary>
        /// 返回filename中的文本文件的编码
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private static Encoding GetType(string fileName)
        {
            // Reads the whole file to guess its encoding; the using block disposes the stream.
            using (var fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                return GetEncodingType(fs);
            }
        }

        private static Encoding GetEncodingType(FileStream fs)
        {
            var utf8 = new byte[] { 0xff, 0xfe, 0x41 };
            var unicode = new byte[] { 0xfe, 0xff, 0x00 };
            var bom = new byte[] { 0xEF, 0xBB, 0xBF };

            Encoding reVal;
            var r = new BinaryReader(fs, Encoding.Default);
            int.TryParse(fs.Length.ToString(), out var length);
            var bytes = r.ReadBytes(length);
            // The checks run in order. Data that passes IsUtf8Bytes, or that starts with EF BB BF,
            // is UTF-8. Otherwise FE FF 00 at the start gives big-endian UTF-16, FF FE gives
            // little-endian UTF-16, and anything else gives Encoding.Default. Pure ASCII passes
            // the UTF-8 test, so it is read as UTF-8.
            if (IsUtf8Bytes(bytes) || bytes.Length >= 3 && bytes[0] == 0xef && bytes[1] == 0xbb && bytes[2] == 0xbf)
            {
                reVal = Encoding.UTF8;
            }
            else if (bytes.Length >= 3 && bytes[0] == 0xfe && bytes[1] == 0xff && bytes[2] == 0x00)
            {
                reVal = Encoding.BigEndianUnicode;
            }
            else if (bytes.Length >= 2 && bytes[0] == 0xff && bytes[1] == 0xfe)
            {
                reVal = Encoding.Unicode;
            }
            else
            {
                reVal = Encoding.Default;
            }

            // Closing the reader also closes the FileStream. The caller's using block then
            // disposes the stream a second time, which FileStream allows.
            r.Close();
            return reVal;
        }

        private static bool IsUtf8Bytes(byte[] data)
        {
            // charByteCounter holds how many bytes of the current character are still expected,
            // counting the lead byte. A lead byte at 0x80 or above is shifted left while its top
            // bit stays set, which counts its leading ones; 0xE4 (1110 0100) gives 3. A count of 1
            // means a continuation byte stood where a lead byte was expected, and more than 6 is
            // not allowed; both return false.
            var charByteCounter = 1; //计算当前正分析的字符应还有的字节数
            byte curByte; //当前分析的字节.
            for (var i = 0; i < data.Length; i++)
            {
                curByte = data[i];
                if (charByteCounter == 1)
                {
                    if (curByte >= 0x80) //判断当前
                    {
                        while (((curByte = (byte)(curByte << 1)) & 0x80) != 0) charByteCounter++;
                        //标记位首位若为非0 则至少以2个1开始 如:110XXXXx 1110XXXX
                        if (charByteCounter == 1 || charByteCounter > 6) return false;
                    }
                }
                //若是UTF-8 此时第一位必须为1
                else
                {
                    // Each following byte must have the form 10xxxxxx. Counting down to 1 marks
                    // the character as complete.
                    if ((curByte & 0xC0) != 0x80) return false;

                    charByteCounter--;
                }
            }

            // If the data ends while a character is still open, the method throws an exception
            // instead of returning false.
            if (charByteCounter > 1)
                throw new Exception("非预期的byte格式");
            return true;
        }

        private Encoding GetFileEncodeType(string filename)
        {
            // Same as GetType(string): opens the file read-only and guesses its encoding from its
            // bytes.
            using (var fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                return GetEncodingType(fs);
            }
        }

        #endregion 其他工具函数

        #region 初始化

        #region 【初始化-报价表的设置-总表&多项表】报价表的设置

        #region 总报价表

        /// <summary>
        /// 设置总报价表的每个单元格
        /// </summary>
        /// <param name="cellLocation"></param>
        /// <param name="gridTable"></param>
        /// <param name="cell"></param>
        /// <returns></returns>
        private Cell SetTotalCell(Point cellLocation, SourceGridTable gridTable, Cell cell)
        {
            // Every cell in a row whose IsBidPrice is true is made read-only. IsBidPrice is a
            // string, so Convert.ToBoolean accepts "true" or "false" in any case and throws on any
            // other text.
            if (gridTable.SourceGridRows != null && gridTable.SourceGridRows.Count > 0)
            {
                if (!string.IsNullOrEmpty(gridTable.SourceGridRows[cellLocation.X].IsBidPrice) &&
                    Convert.ToBoolean(gridTable.SourceGridRows[cellLocation.X].IsBidPrice))
                {
                    cell.Editor.EditableMode = EditableMode.None;
                }
            }

            // cellLocation.X is the row and Y the column. Cells flagged IsTitle are read-only as
            // well.
            var sgc = gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y];

            if (!string.IsNullOrEmpty(sgc.IsTitle) && Convert.ToBoolean(sgc.IsTitle))
            {
                //页面
                cell.Editor.EditableMode = EditableMode.None;
            }

            // Only editors of exactly the SourceGrid TextBox type get the Ctrl+V length check and
            // the configured maximum length.
            if (cell.Editor.GetType() == typeof(TextBox))
            {
                var textBox = (TextBox)cell.Editor;
                textBox.Control.KeyDown += Control_KeyDown;
                textBox.Control.MaxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
            }

            return cell;
        }

        /// <summary>
        /// 填充总报价表行上自定义的数据
        /// </summary>
        /// <param name="rowInfo"></param>
        /// <param name="tableInfo"></param>
        /// <param name="grid"></param>
        /// <returns></returns>
        private Grid SetTotalRow(SourceGridRow rowInfo, SourceGridTable tableInfo, Grid grid)
        {
            try
            {
                // Called once for each total-table row while gridTotal is built. index is the
                // row's position in tableInfo, and it is also used as the grid row index.
                var rowType = rowInfo.RowType ?? string.Empty;
                var index = tableInfo.SourceGridRows.IndexOf(rowInfo);

                #region 初始化合计行文字列的背景色为淡蓝色

                if (rowInfo.SourceGridColumns != null)
                {
                    // The first cell flagged IsTitle in the row adds its column to
                    // totalTitleColList.
                    var titleGrColumn = rowInfo.SourceGridColumns.Find(c => c.IsTitle != null && Convert.ToBoolean(c.IsTitle));
                    if (titleGrColumn != null)
                    {
                        var titleColIndex = rowInfo.SourceGridColumns.IndexOf(titleGrColumn);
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

                #endregion 初始化合计行文字列的背景色为淡蓝色

                //根据行记录下含税总价和不含税总价,总价为0这一行，就将索引存起来
                var isBidPriceStr = rowInfo.IsBidPrice ?? string.Empty;
                // A row with IsBidPrice set is a price row. True makes it the bid price row and
                // stores its Code as the tax-inclusive total code; false stores its Code as the
                // tax-exclusive total code. Both codes go into shared BidPriceHelper fields, which
                // TotalGridXmlToPriceXml reads. Without IsBidPrice, a RowType equal to priceRowStr
                // marks the bid price row.
                if (!string.IsNullOrEmpty(isBidPriceStr))
                {
                    if (Convert.ToBoolean(isBidPriceStr))
                    {
                        bidPriceRowIndex = index;
                    }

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
                        bidPriceRowIndex = index;
                    }
                }

                if (!string.IsNullOrEmpty(rowType))
                {
                    var cellCol = grid[index, 0];
                    var cellCal = grid[index, 1];

                    // The row of type totalPrice receives the computed grand total. When the multi
                    // grid has a total-price column, both of its cells are read-only. Otherwise
                    // the click handler is removed and then added, so it is attached only once
                    // even if the row is set up again.
                    if (rowType == "totalPrice")
                    {
                        //总价行
                        totalRowIndex = index;

                        if (priceColIndex != -1)
                        {
                            //表格内有一个总报价的时候不能编辑标题也不能编辑总报价的值
                            cellCol.Editor.EditableMode = EditableMode.None;
                            cellCal.Editor.EditableMode = EditableMode.None;
                        }
                        else
                        {
                            grid.MouseClick -= gridTotal_MouseClick;
                            grid.MouseClick += gridTotal_MouseClick;
                        }

                        if (cellCal.Editor != null && cellCal.Editor.GetType() == typeof(TextBox))
                        {
                            var controlEvent = (TextBox)cellCal.Editor;

                            var tb = (DevAgeTextBox)controlEvent.Control;
                            // The total cell's text box is multi-line because the total is written
                            // as two lines: the figures, then the amount in words.
                            tb.Multiline = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog($"初始化总报价行出差：{ex}");
            }

            return grid;
        }

        /// <summary>
        /// 需要单独处理最后一行为总报价行
        /// </summary>
        /// <param name="tableInfo"></param>
        /// <param name="grid"></param>
        /// <returns></returns>
        private Grid SetTotalGrid(SourceGridTable tableInfo, Grid grid)
        {
            // When no row is flagged as the bid price row, the total row takes that role.
            if (bidPriceRowIndex == -1)
            {
                bidPriceRowIndex = totalRowIndex;
            }

            //控制单元格的大小问题
            foreach (GridColumn column in grid.Columns)
            {
                // grid.Width is the same for every column, so all columns get a 30-pixel maximum
                // when the grid is under 110 pixels wide, and a 30-pixel minimum otherwise.
                if (grid.Width - 80 < 30)
                {
                    column.MaximalWidth = 30;
                }
                else
                {
                    column.MinimalWidth = 30;
                }
            }

            //有报价行
            if (bidPriceRowIndex != -1)
            {
                //报价行改变背景色
                var rowInfo = grid.Rows[bidPriceRowIndex].Tag as SourceGridRow;

                // Every column of the bid price row is tinted with TotalPriceCellColor. The row's
                // Tag must be a SourceGridRow so that its column count can be read.
                for (var i = 0; i < rowInfo.SourceGridColumns.Count; i++)
                {
                    grid[bidPriceRowIndex, i].View.BackColor = SourceGridConsts.TotalPriceCellColor;
                }
            }

            //选择事件
            grid.Controller.AddController(this);

            // The form is registered as the grid's controller just before this, so the IController
            // callbacks fire for gridTotal as well.
            return grid;
        }

        #endregion 总报价表

        #region 多项报价表

        /// <summary>
        /// 初始化多项表格每一个单元格
        /// </summary>
        /// <param name="cellLocation"></param>
        /// <param name="gridTable"></param>
        /// <param name="cell"></param>
        /// <returns></returns>
        private Cell SetMultiCell(Point cellLocation, SourceGridTable gridTable, Cell cell)
        {
            // headFlag can only be true for row 0, and only when that row is flagged IsTitle;
            // other title rows are not treated as headers here.
            var headFlag = false;
            if (cellLocation.X < gridTable.SourceGridRows.Count)
            {
                if (cellLocation.X == 0)
                {
                    //当是标题行的时候不能编辑
                    headFlag = gridTable.SourceGridRows[cellLocation.X].IsTitle != null &&
                               Convert.ToBoolean(gridTable.SourceGridRows[cellLocation.X].IsTitle);
                }
            }

            // A cell without an editor gets a string TextBox, so that every cell can take the
            // limits and handlers below.
            if (cell.Editor == null)
            {
                cell.Editor = new TextBox(typeof(string));
            }

            // Every TextBox editor gets the configured length limit, the Ctrl+V length check, the
            // cmsMulGridTableEditer menu and the right-click handler.
            if (cell.Editor.GetType() == typeof(TextBox))
            {
                var textBox = (TextBox)cell.Editor;
                textBox.Control.MaxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                textBox.Control.KeyDown += Control_KeyDown;
                textBox.Control.ContextMenuStrip = cmsMulGridTableEditer;
                textBox.Control.MouseDown += Control_MouseDown;

                // Number columns, and the index column in levelled mode, also get key filtering
                // and the Enter, Leave and TextChanged handlers that undo changes made without an
                // accepted key. The index column uses ControlNum_KeyPress so that several dots can
                // be typed.
                if (IsNumberColumn(cellLocation.Y) || (multiHasCalcType == MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather && indexColIndex == cellLocation.Y))
                {
                    //如果是数字列事件处理
                    //数字输入框的验证
                    if (multiHasCalcType == MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather && indexColIndex == cellLocation.Y)
                    {
                        textBox.KeyPress += ControlNum_KeyPress;
                    }
                    else
                    {
                        textBox.KeyPress += Control_KeyPress;
                    }
                    textBox.Control.Enter += Control_Enter;
                    textBox.Control.Leave += Control_Leave;
                    textBox.Control.TextChanged += Control_TextChanged;
                }



                cell.Editor = textBox;
            }


            //设定不可编辑的列
            //先判断是不是标题，再判断是不是动态生成的行不可修改(动态生成的行不能被配置文件的editCol覆盖)
            if (cellLocation.X >= gridTable.SourceGridRows.Count)
            {
                //当为空的时候改变属性【被设置为不可编辑时，表格右键无粘贴菜单】
                cell.Editor.EditableMode = EditableMode.Default;
            }
            else if (gridTable.SourceGridRows[cellLocation.X].BuildRowType != null && gridTable.SourceGridRows[cellLocation.X].BuildRowType.Equals("buildByOneselfRow"))
            {
                //当为动态生成的行的时候改变属性
                cell.Editor.EditableMode = EditableMode.Default;
            }
            else if (editColList.Contains(cellLocation.Y) && !headFlag)
            {
                cell.Editor.EditableMode = EditableMode.Default;
            }
            else
            {
                if (headFlag)
                {
                    //当是标题行的时候不能编辑
                    cell.Editor.EditableMode = EditableMode.None;
                    cell.View.BackColor = SourceGridConsts.HEADER_BACKCOLOR; //设置标题行字体颜色
                }
                else
                {
                    cell.Editor.EditableMode = EditableMode.None;
                    cell.View.BackColor = SourceGridConsts.NotEditCellColor;
                }

                // Read-only cells in number columns then get a fixed background colour of their
                // own, which replaces both the header colour and NotEditCellColor.
                if (IsNumberColumn(cellLocation.Y))
                {
                    //如果是数字列设置背景色
                    cell.View.BackColor = Color.FromArgb(254, 245, 236);
                }
            }

            return cell;
        }

        private Grid SetMultiGrid(SourceGridTable tableInfo, Grid grid)
        {
            // Registers the form as a cell controller, so that OnValueChanged, OnKeyDown and the
            // other IController callbacks fire for gridMulPrice.
            grid.Controller.AddController(this);
            return grid;
        }

        /// <summary>
        /// 新增行单元格
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="columnIndex"></param>
        /// <param name="cell"></param>
        /// <returns></returns>
        private Cell SetIndertRowCell(int rowIndex, int columnIndex, Cell cell)
        {

            // In levelled mode, inserted cells are set up against the table in the grid's Tag;
            // otherwise against mulTableInfo. A row index past the end of that table's rows makes
            // SetMultiCell treat the cell as editable.
            if (multiHasCalcType == MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather && indexColIndex > -1)
            {
                return SetMultiCell(new Point(rowIndex, columnIndex), (SourceGridTable)gridMulPrice.Tag, cell);
            }
            else
                return SetMultiCell(new Point(rowIndex, columnIndex), mulTableInfo, cell);
        }

        private bool IsNumberColumn(int columnIndex)
        {
            // Tests membership in numberColList, which FileAnalyze fills; before LoadData the list
            // is empty.
            return numberColList.Contains(columnIndex);
        }

        #endregion 多项报价表

        #endregion 【初始化-报价表的设置-总表&多项表】报价表的设置

        #region 【初始化-报价行表的设置-总表&多项表】报价表行方法

        /// <summary>
        /// Inserts one row of height 30 at the given index through SourceGridDirector, with its
        /// cells set up by SetIndertRowCell. The parameter named rowCount is the insertion index.
        /// </summary>
        private void InserRowMethod(int rowCount, bool isBuildOneselfRow)
        {
            //固定行高30
            SourceGridDirector.InsertRowMethod<ConductBidding>(gridMulPrice, rowCount, 30,
                SetIndertRowCell);
            // Sub-total keys at or after the insertion point move down by one, so keys {3, 7} with
            // an insert at index 5 become {3, 8}.
            calcRowsInfo = calcRowsInfo.Keys.ToDictionary(key => key < rowCount ? key : key + 1,
                key => calcRowsInfo[key]);
        }

        /// <summary>
        /// Builds a separate centred, word-wrapped string cell with the given background colour;
        /// header cells also get an inset dark grey border.
        /// </summary>
        private Cell CreateCell(string text, Color color, bool isHeader)
        {
            var cell = new Cell();
            SourceGrid.Cells.Views.Cell cView = null;

            cView = new SourceGrid.Cells.Views.Cell();

            // Size 12 here is in points, because this Font constructor defaults to points, while
            // the designer fonts use pixels.
            cView.Font = new Font("微软雅黑", 12F);
            cView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;

            if (isHeader)
                cView.Border = DevAge.Drawing.RectangleBorder.CreateInsetBorder(1, Color.DarkGray, Color.DarkGray);

            //单行输入框设置
            var textEdit = new TextBox(typeof(string));

            cell.Editor = textEdit;

            //换行
            cView.WordWrap = true;

            cView.BackColor = color;
            cell.View = cView;
            cell.Value = text;

            return cell;
        }

        #endregion 【初始化-报价行表的设置-总表&多项表】报价表行方法

        /// <summary>
        /// 删除多项报价表空行，要保留一行空白行
        /// </summary>
        /// <param name="grid"></param>
        private void DeleteEmptyRow(Grid grid)
        {
            // Walks from the last row up to row 1, so removing a row never shifts a row that has
            // not been visited yet.
            var rowNum = grid.RowsCount;
            var canDel = false; //只要有数据，就允许删除空行
            for (var rowIndex = rowNum - 1; rowIndex >= 1; rowIndex--)
            {
                var rowCanDel = false; //当前行是否有数据
                for (var cellIndex = 0; cellIndex < grid.ColumnsCount; cellIndex++)
                {
                    if (grid[rowIndex, cellIndex] != null && grid[rowIndex, cellIndex].Value != null &&
                        !string.IsNullOrEmpty(grid[rowIndex, cellIndex].Value.ToString()))
                    {
                        rowCanDel = true;
                        canDel = true;
                        break;
                    }
                }

                // A row is empty when no cell has non-empty text. Empty rows are removed from both
                // the grid and the table in the grid's Tag. If the walk reaches row 1 and no row
                // had data, row 1 is kept instead, marked as user-built and made editable, so the
                // table always has one row to type into.
                if (!rowCanDel)
                {
                    //整个表格都没有数据时保留第一行数据行
                    if (rowIndex == 1 && !canDel)
                    {
                        //将第二行标记为用户自己新增的行
                        var sRow = grid.Rows[rowIndex].Tag as SourceGridRow;
                        if (sRow != null)
                        {
                            sRow.BuildRowType = "buildByOneselfRow";
                        }
                        else
                        {
                            // Changes to rows go through ControlInvoke, because this method is
                            // also called from the LoadHelper.ShowMsg callback in
                            // lblExportModel_Click.
                            BaseCommonHelper.ControlInvoke(this, () => grid.Rows[rowIndex].Tag = new SourceGridRow
                            {
                                BuildRowType = "buildByOneselfRow"
                            });
                        }

                        //第二行背景色和字体的颜色都生成和其他正常行一样
                        for (var i = 0; i < grid.ColumnsCount; i++)
                        {
                            BaseCommonHelper.ControlInvoke(this, () =>
                            {
                                grid[rowIndex, i].View.BackColor = SourceGridConsts.EditCellColor;
                                grid[rowIndex, i].Editor.EditableMode = EditableMode.Default;
                            });
                        }

                        //保存一次，避免生成的时候空行没有被保存掉
                        SaveGridXml();
                        return;
                    }

                    // The grid row and the matching table row are removed at the same index, so
                    // the grid and its Tag stay aligned.
                    BaseCommonHelper.ControlInvoke(this, () => grid.Rows.Remove(rowIndex));
                    var tableInfo = (SourceGridTable)grid.Tag;
                    tableInfo.SourceGridRows.RemoveAt(rowIndex);
                }
                else
                {
                    //空行没有问题
                    continue;
                }
            }

            // After the walk, the grid's Tag becomes the current table info. The early return for
            // an all-empty table skips this line.
            mulTableInfo = (SourceGridTable)grid.Tag;
        }

        /// <summary>
        /// 初始化总报价表大小
        /// </summary>
        private void ReSetTotalPriceSize(string filePath)
        {
            // Throws when the file is missing; InitForm, the caller, catches the exception and
            // logs it.
            if (!File.Exists(filePath))
            {
                throw new Exception("未找到数据文件，请确认文件路径是否正确！");
            }

            try
            {
                var totalGrid = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(filePath, "table");

                if (totalGrid == null || totalGrid.SourceGridRows == null || totalGrid.SourceGridRows.Count == 0)
                {
                    LogHelper.WriteLog("总报价表xml数据为空");
                    return;
                }

                // Column widths come from the Width values of the first row, written as
                // percentages such as "40%".
                var headColumnCount = totalGrid.ColumnCount;
                var currentRowHasGrColsFlag = false.ToString(); //默认对数据是空的
                if (totalGrid.SourceGridRows[0].SourceGridColumns != null && totalGrid.SourceGridRows[0].SourceGridColumns.Count > 0)
                {
                    currentRowHasGrColsFlag = true.ToString();
                }

                if (Convert.ToBoolean(currentRowHasGrColsFlag))
                {
                    //总报价
                    if (headColumnCount == 2)
                    {
                        // With two columns, the first takes its percentage of the grid width minus
                        // 1 pixel, and the second takes the rest minus 2. For a width of 878 and
                        // "30%": 878 × 30 / 100 is 263 in integer arithmetic, minus 1 gives 262,
                        // and the second column gets 878 − 262 − 2 = 614.
                        var col1Width = Convert.ToInt32(totalGrid.SourceGridRows[0].SourceGridColumns[0].Width.Replace("%", ""));
                        gridTotal[0, 0].Column.Width = gridTotal.Width * col1Width / 100 - 1;
                        gridTotal[0, 1].Column.Width = gridTotal.Width - gridTotal[0, 0].Column.Width - 2;
                    }
                    else
                    {
                        // With any other column count, each column takes its own percentage, and a
                        // column with a null header cell is skipped.
                        for (var i = 0; i < headColumnCount; i++)
                        {
                            if (gridTotal[0, i] == null)
                            {
                                continue;
                            }

                            //不是每一列都设置都有宽
                            var col1Width = Convert.ToInt32(totalGrid.SourceGridRows[0].SourceGridColumns[i].Width.Replace("%", ""));
                            gridTotal[0, i].Column.Width = gridTotal.Width * col1Width / 100 - 1;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("初始化表格数据出错！", ex);
            }
        }

        #region 表格的大小

        /// <summary>
        /// 重新计算Grid大小问题
        /// 解决：窗体大小改变，滚动条可能消失的问题
        /// </summary>
        private void ResetGridSize()
        {
            // Adds up the heights of all rows in gridMulPrice. The bottom panel gets the space
            // left in pnlGrid after those rows and a 50-pixel margin, but never less than 120.
            // With pnlGrid at 317 and rows totalling 120, the panel gets 317 − 120 − 50 = 147;
            // rows totalling 200 would leave 67, so 120 is used.
            var height = 0;
            var rowCount = gridMulPrice.RowsCount;
            for (var oh = 0; oh < rowCount; oh++)
            {
                height += gridMulPrice.Rows[oh].Height;
            }

            if (pnlGrid.Height - height - 50 < 120)
            {
                panel1.Height = 120;
            }
            else
            {
                panel1.Height = pnlGrid.Height - height - 50;
            }
        }

        #endregion 表格的大小

        #region 表单内的几个方法

        /// <summary>
        /// 填写金额接口
        /// </summary>
        /// <param name="rowIndex"></param>
        private void FillPrice(int rowIndex)
        {
            // The dialog is modal to this form and disposed by the using block. Only OK writes its
            // TotalPriceString into column 1 of the given gridTotal row.
            using (var frmWriteTotalPrice = new FrmWriteTotalPrice(unitStr, "", ""))
            {
                if (frmWriteTotalPrice.ShowDialog(this) == DialogResult.OK)
                {
                    var priceStr = frmWriteTotalPrice.TotalPriceString;
                    gridTotal[rowIndex, 1].Value = priceStr;
                }
            }
        }

        #endregion 表单内的几个方法

        #endregion 初始化

        #region 价格计算方法

        /// <summary>
        /// 实时计算行数据【单个单元格改变】
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="rowIndex">触发事件的行号</param>
        /// <param name="changeCellIndex">触发事件的 列号</param>
        private void ReCalcRowPrice(Grid grid, int rowIndex, int changeCellIndex)
        {
            try
            {
                // Row 0 is the header and is never recalculated.
                if (rowIndex < 1)
                {
                    return;
                }

                // The row's quote method chooses the formulas: DEFALULT uses the tax-rate
                // relations, and RATE multiplies the number by a single price that may be a
                // percentage or per-mille value.
                var quotePirceMethod = GetRowQuotePriceMethod(grid, rowIndex);

                switch (quotePirceMethod)
                {
                    case BidPriceHelper.QuotePriceMethod.DEFALULT:
                        ReCalcRowPriceDefault(grid, rowIndex, changeCellIndex);
                        break;

                    case BidPriceHelper.QuotePriceMethod.RATE:
                        ReCalcRowPriceRate(grid, rowIndex, changeCellIndex);
                        break;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any error in the row formulas is logged and leaves the row as it was at the
                // point of failure.
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        private BidPriceHelper.QuotePriceMethod GetRowQuotePriceMethod(Grid grid, int rowIndex)
        {
            var quotePriceMethod = QuotePriceMethod.DEFALULT;
            try
            {
                // RATE applies only when the table has quote-method, number, single-price and
                // total-price columns and the Tag of the quote-method cell, a SourceGridCloumn,
                // carries code "02". Anything else is DEFALULT, and so is any exception, which is
                // logged.
                if (quotePriceMethodIndex != -1 && numberColIndex != -1 && singlePriceColIndex != -1
                    && priceColIndex != -1)
                {
                    if (grid[rowIndex, quotePriceMethodIndex] != null && grid[rowIndex, quotePriceMethodIndex].Tag != null)
                    {
                        var srgColumn = grid[rowIndex, quotePriceMethodIndex].Tag as SourceGridCloumn;
                        if (!string.IsNullOrEmpty(srgColumn.QuotePriceMethodCode) && srgColumn.QuotePriceMethodCode.Equals("02"))
                        {
                            quotePriceMethod = BidPriceHelper.QuotePriceMethod.RATE;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                LogHelper.WriteLog(exception.Message, exception);
            }

            return quotePriceMethod;
        }

        /// <summary>
        /// 计算行数据-默认形式
        /// </summary>
        private void ReCalcRowPriceDefault(Grid grid, int rowIndex, int changeCellIndex)
        {
            try
            {
                // There is nothing to compute when the table has neither a number column nor a
                // tax-rate column.
                if (numberColIndex == -1 && taxRateColIndex == -1)
                {
                    return;
                }

                var hasCalcTotal = false; //是否已经计算过总价了，目的是实现相互计算
                var hasCalcPrice = false; //是否已经计算过单价了
                var hasCalcNumber = false; //是否找到数量列
                var hasCalcNoTaxSinglePrice = false; //数据已经通过不含税单价计算一遍了
                var hasCalcTaxRate = false; //数据通过不含税单价和税率计算一遍了

                #region 分情况计算单价-通过变化的列来计算相应的列，即通过变化列来确定解方程组的方向

                // During manual editing, the changed column decides the direction. A change to the
                // no-tax single price, the number or the tax rate derives the tax-inclusive single
                // price from the no-tax one. Only when that did not happen does a change to the
                // single price, the number or the tax rate derive the no-tax single price from the
                // tax-inclusive one.
                if (!isImportExcel) //非数据导入导致的单元格变化
                {
                    if (noTaxSinglePriceColIndex != -1 && grid[rowIndex, noTaxSinglePriceColIndex] != null)
                    {
                        //判断有没有不含税单价列，有的话使用不含税计算【优先级最高】
                        hasCalcNoTaxSinglePrice = true;
                        if (changeCellIndex.Equals(noTaxSinglePriceColIndex) ||
                            changeCellIndex.Equals(numberColIndex) || changeCellIndex.Equals(taxRateColIndex))
                        {
                            if (taxRateColIndex != -1 && grid[rowIndex, taxRateColIndex] != null)
                            {
                                // A cell that is empty or cannot be parsed reads as 0, because
                                // TryParse leaves 0 when it fails.
                                double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value != null
                                    ? grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString()
                                    : "0", out var tempPrice);
                                double.TryParse(
                                    grid[rowIndex, taxRateColIndex].Value != null
                                        ? grid[rowIndex, taxRateColIndex].Value.ToString()
                                        : "0", out var taxRate);

                                double taxRateNumber = 0;
                                //防止税率数据出错，进行四舍五入
                                if (!isTaxRateHasPercent)
                                {
                                    // The tax rate is normalised and written back. As a fraction
                                    // it keeps at most two decimals, so 0.1349 becomes 0.13; as a
                                    // percentage it is rounded to a whole number, so 13.4 becomes
                                    // 13. Math.Round rounds halves to the even neighbour, so 12.5
                                    // becomes 12.
                                    var taxRateStr = taxRate.ToString("0.##");
                                    grid[rowIndex, taxRateColIndex].Value = taxRateStr;
                                    taxRateNumber = double.Parse(taxRateStr);
                                }
                                else
                                {
                                    var taxRateStr = Math.Round(taxRate).ToString();
                                    grid[rowIndex, taxRateColIndex].Value = taxRateStr;
                                    taxRateNumber = double.Parse(taxRateStr);
                                }

                                // The no-tax single price is formatted with priceStrFormat and
                                // parsed again, so the later formulas use the rounded figure. For
                                // example, 100 with a rate of 13 in a percent column gives a
                                // single price of 100 × 1.13 = "113".
                                var noTaxSinglePriceStr = tempPrice.ToString(priceStrFormat);
                                grid[rowIndex, noTaxSinglePriceColIndex].Value = noTaxSinglePriceStr;
                                var noTaxSinglePrice = double.Parse(noTaxSinglePriceStr);

                                if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                                {
                                    if (isTaxRateHasPercent)
                                    {
                                        grid[rowIndex, singlePriceColIndex].Value =
                                            (noTaxSinglePrice * (1 + taxRateNumber / 100)).ToString(priceStrFormat);
                                    }
                                    else
                                    {
                                        grid[rowIndex, singlePriceColIndex].Value =
                                            (noTaxSinglePrice * (1 + taxRateNumber)).ToString(priceStrFormat);
                                    }
                                }

                                //通过税率计算出含税单价
                                hasCalcTaxRate = true;
                            }
                        }
                    }

                    if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null &&
                        !hasCalcTaxRate)
                    {
                        //判断有没有单价列，有的话使用单价计算
                        if (changeCellIndex.Equals(singlePriceColIndex) || changeCellIndex.Equals(numberColIndex) ||
                            changeCellIndex.Equals(taxRateColIndex))
                        {
                            if (taxRateColIndex != -1 && grid[rowIndex, taxRateColIndex] != null &&
                                noTaxSinglePriceColIndex != -1)
                            {
                                double.TryParse(
                                    grid[rowIndex, singlePriceColIndex].Value != null
                                        ? grid[rowIndex, singlePriceColIndex].Value.ToString()
                                        : "0", out var singlePriceNumber);
                                double.TryParse(
                                    grid[rowIndex, taxRateColIndex].Value != null
                                        ? grid[rowIndex, taxRateColIndex].Value.ToString()
                                        : "0", out var taxRateNumber);

                                double taxRateNumberVal = 0;
                                //防止税率数据出错，进行四舍五入
                                if (!isTaxRateHasPercent)
                                {
                                    var taxRateStr = taxRateNumber.ToString("0.##");
                                    grid[rowIndex, taxRateColIndex].Value = taxRateStr;
                                    taxRateNumberVal = double.Parse(taxRateStr);
                                }
                                else
                                {
                                    var taxRateStr = Math.Round(taxRateNumber).ToString();
                                    grid[rowIndex, taxRateColIndex].Value = taxRateStr;
                                    taxRateNumberVal = double.Parse(taxRateStr);
                                }

                                var singlePriceNumberStr = singlePriceNumber.ToString(priceStrFormat);
                                grid[rowIndex, singlePriceColIndex].Value = singlePriceNumberStr;
                                var singlePriceValue = double.Parse(singlePriceNumberStr);


                                if (noTaxSinglePriceColIndex != -1 && grid[rowIndex, noTaxSinglePriceColIndex] != null)
                                {
                                    // A rate of zero copies the single price unchanged; otherwise
                                    // the single price is divided by 1 + rate. For example, 113
                                    // with 13 in a percent column gives 113 / 1.13 = "100".
                                    if (taxRateNumberVal.Equals(0))
                                    {
                                        grid[rowIndex, noTaxSinglePriceColIndex].Value =
                                            singlePriceValue.ToString(priceStrFormat);
                                    }
                                    else if (isTaxRateHasPercent)
                                    {
                                        grid[rowIndex, noTaxSinglePriceColIndex].Value =
                                            (singlePriceValue / (1 + taxRateNumberVal / 100)).ToString(priceStrFormat);
                                    }
                                    else
                                    {
                                        grid[rowIndex, noTaxSinglePriceColIndex].Value =
                                            (singlePriceValue / (1 + taxRateNumberVal)).ToString(priceStrFormat);
                                    }
                                }

                                hasCalcNoTaxSinglePrice = true;
                            }
                        }
                    }
                }
                else
                {
                    // During an import, the filled columns decide instead. A positive no-tax
                    // single price takes priority: it derives the tax-inclusive price and sets
                    // isCalcUnTaxp to false. Otherwise the single price derives the no-tax price,
                    // provided the table has both a tax-rate column and a no-tax single-price
                    // column.
                    var isCalcUnTaxp = true;
                    //先计算不含税单价
                    if (noTaxSinglePriceColIndex != -1 && grid[rowIndex, noTaxSinglePriceColIndex] != null)
                    {
                        //判断有没有不含税单价列，有的话使用不含税计算【优先级最高】
                        hasCalcNoTaxSinglePrice = true;

                        if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                        {
                            double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(),
                                out var tempNoTaxSinglePrice);
                            //添加不含税单价的判断
                            if (taxRateColIndex != -1 && tempNoTaxSinglePrice > 0)
                            {
                                double.TryParse(
                                    grid[rowIndex, noTaxSinglePriceColIndex].Value != null
                                        ? grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString()
                                        : "0", out var tempPrice);
                                double.TryParse(
                                    grid[rowIndex, taxRateColIndex].Value != null
                                        ? grid[rowIndex, taxRateColIndex].Value.ToString()
                                        : "0", out var taxRate);

                                double taxRateNumber = 0;
                                //防止税率数据出错，进行四舍五入
                                if (!isTaxRateHasPercent)
                                {
                                    var taxRateStr = taxRate.ToString("0.##");
                                    grid[rowIndex, taxRateColIndex].Value = taxRateStr;
                                    taxRateNumber = double.Parse(taxRateStr);
                                }
                                else
                                {
                                    var taxRateStr = Math.Round(taxRate).ToString();
                                    grid[rowIndex, taxRateColIndex].Value = taxRateStr;
                                    taxRateNumber = double.Parse(taxRateStr);
                                }

                                var noTaxSinglePriceStr = tempPrice.ToString(priceStrFormat);
                                grid[rowIndex, noTaxSinglePriceColIndex].Value = noTaxSinglePriceStr;
                                var noTaxSinglePrice = double.Parse(noTaxSinglePriceStr);

                                if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                                {
                                    if (isTaxRateHasPercent)
                                    {
                                        grid[rowIndex, singlePriceColIndex].Value =
                                            (noTaxSinglePrice * (1 + taxRateNumber / 100)).ToString(priceStrFormat);
                                    }
                                    else
                                    {
                                        grid[rowIndex, singlePriceColIndex].Value =
                                            (noTaxSinglePrice * (1 + taxRateNumber)).ToString(priceStrFormat);
                                    }
                                }

                                //通过税率计算出含税单价
                                hasCalcTaxRate = true;
                                //之前计算过了，这次就不再计算了
                                isCalcUnTaxp = false;
                            }
                        }
                    }

                    if (isCalcUnTaxp)
                    {
                        //判断有没有单价列，有的话使用单价计算【优先级次之】
                        if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                        {
                            if (taxRateColIndex != -1 && grid[rowIndex, taxRateColIndex] != null &&
                                noTaxSinglePriceColIndex != -1)
                            {
                                double.TryParse(
                                    grid[rowIndex, singlePriceColIndex].Value != null
                                        ? grid[rowIndex, singlePriceColIndex].Value.ToString()
                                        : "0", out var singlePriceNumber);
                                double.TryParse(
                                    grid[rowIndex, taxRateColIndex].Value != null
                                        ? grid[rowIndex, taxRateColIndex].Value.ToString()
                                        : "0", out var taxRateNumber);

                                double taxRateNumberVal = 0;
                                //防止税率数据出错，进行四舍五入
                                if (!isTaxRateHasPercent)
                                {
                                    var taxRateStr = taxRateNumber.ToString("0.##");
                                    grid[rowIndex, taxRateColIndex].Value = taxRateStr;
                                    taxRateNumberVal = double.Parse(taxRateStr);
                                }
                                else
                                {
                                    var taxRateStr = Math.Round(taxRateNumber).ToString();
                                    grid[rowIndex, taxRateColIndex].Value = taxRateStr;
                                    taxRateNumberVal = double.Parse(taxRateStr);
                                }

                                var singlePriceNumberStr = singlePriceNumber.ToString(priceStrFormat);
                                grid[rowIndex, singlePriceColIndex].Value = singlePriceNumberStr;
                                var singlePriceValue = double.Parse(singlePriceNumberStr);


                                if (noTaxSinglePriceColIndex != -1 &&
                                    grid[rowIndex, noTaxSinglePriceColIndex] != null)
                                {
                                    if (taxRateNumberVal.Equals(0))
                                    {
                                        grid[rowIndex, noTaxSinglePriceColIndex].Value =
                                            singlePriceValue.ToString(priceStrFormat);
                                    }
                                    else if (isTaxRateHasPercent)
                                    {
                                        grid[rowIndex, noTaxSinglePriceColIndex].Value =
                                            (singlePriceValue / (1 + taxRateNumberVal / 100)).ToString(priceStrFormat);
                                    }
                                    else
                                    {
                                        grid[rowIndex, noTaxSinglePriceColIndex].Value =
                                            (singlePriceValue / (1 + taxRateNumberVal)).ToString(priceStrFormat);
                                    }
                                }

                                hasCalcNoTaxSinglePrice = true;
                            }
                        }
                    }
                }

                #endregion 分情况计算单价-通过变化的列来计算相应的列，即通过变化列来确定解方程组的方向

                //------------以下只能不含税优先，进行反向赋值-------
                if (numberColIndex != -1 && grid[rowIndex, numberColIndex] != null)
                {
                    hasCalcNumber = true;

                    double.TryParse(
                        grid[rowIndex, numberColIndex].Value != null
                            ? grid[rowIndex, numberColIndex].Value.ToString()
                            : "0", out var number);

                    // hasCalcNoTaxSinglePrice is true whenever the row has a no-tax single-price
                    // cell or that price was derived above, so the no-tax total is then the
                    // rounded unit price times the number.
                    if (hasCalcNoTaxSinglePrice)
                    {
                        double.TryParse(
                            grid[rowIndex, noTaxSinglePriceColIndex].Value != null
                                ? grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString()
                                : "0", out var tempPrice);
                        var tepPriceStr = tempPrice.ToString(priceStrFormat);
                        grid[rowIndex, noTaxSinglePriceColIndex].Value = tepPriceStr;

                        var taxPrice = double.Parse(tepPriceStr);

                        if (noTaxPriceColIndex != -1 && grid[rowIndex, noTaxPriceColIndex] != null)
                        {
                            //计算不含税总价
                            hasCalcPrice = true;

                            var noTaxPriceStr = (taxPrice * number).ToString(priceStrFormat);
                            grid[rowIndex, noTaxPriceColIndex].Value = noTaxPriceStr;
                        }
                    }

                    // Whenever the row has a single-price cell, the tax-inclusive total is the
                    // rounded single price times the number. For example, a number of 3 and a
                    // single price of 113 give "339".
                    if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                    {
                        double.TryParse(
                            grid[rowIndex, singlePriceColIndex].Value != null
                                ? grid[rowIndex, singlePriceColIndex].Value.ToString()
                                : "0", out var tempPrice);
                        var tepPriceStr = tempPrice.ToString(priceStrFormat);
                        grid[rowIndex, singlePriceColIndex].Value = tepPriceStr;

                        var singlePrice = double.Parse(tepPriceStr);

                        if (priceColIndex != -1 && grid[rowIndex, priceColIndex] != null)
                        {
                            //计算含税总价
                            hasCalcTotal = true;

                            var priceStr = (singlePrice * number).ToString(priceStrFormat);
                            grid[rowIndex, priceColIndex].Value = priceStr;
                        }
                    }
                }

                // These are fallbacks for when no tax-inclusive total was written. First, if no
                // no-tax total was computed either, the total is the no-tax total times (1 +
                // rate). Then, if a no-tax single price and a number column exist, the total is
                // number × no-tax single price × (1 + rate); for example 3 × 100 × 1.13 = "339".
                if (!hasCalcTotal && priceColIndex != -1)
                {
                    if (!hasCalcPrice && noTaxPriceColIndex != -1)
                    {
                        //都没有计算返回向上计算【没有标志上两种合计列中任意一个列被计算到】
                        if (taxRateColIndex != -1 && grid[rowIndex, taxRateColIndex] != null)
                        {
                            double.TryParse(
                                grid[rowIndex, taxRateColIndex].Value != null
                                    ? grid[rowIndex, taxRateColIndex].Value.ToString()
                                    : "0", out var taxRate);
                            double.TryParse(
                                grid[rowIndex, noTaxPriceColIndex].Value != null
                                    ? grid[rowIndex, noTaxPriceColIndex].Value.ToString()
                                    : "0", out var notaxRate);

                            double taxRateNumberVal = 0;
                            //防止税率数据出错，进行四舍五入
                            if (!isTaxRateHasPercent)
                            {
                                var taxRateStr = taxRate.ToString("0.##");
                                grid[rowIndex, taxRateColIndex].Value = taxRateStr;
                                taxRateNumberVal = double.Parse(taxRateStr);
                            }
                            else
                            {
                                var taxRateStr = Math.Round(taxRate).ToString();
                                grid[rowIndex, taxRateColIndex].Value = taxRateStr;
                                taxRateNumberVal = double.Parse(taxRateStr);
                            }

                            var noTaxPriceStr = notaxRate.ToString(priceStrFormat);
                            grid[rowIndex, noTaxPriceColIndex].Value = noTaxPriceStr;

                            var noTaxPirce = double.Parse(noTaxPriceStr);
                            if (grid[rowIndex, priceColIndex] != null)
                            {
                                //计算含税总价
                                if (isTaxRateHasPercent)
                                {
                                    hasCalcTotal = true;
                                    grid[rowIndex, priceColIndex].Value =
                                        (noTaxPirce * (taxRateNumberVal / 100 + 1)).ToString(priceStrFormat);
                                }
                                else
                                {
                                    hasCalcTotal = true;
                                    grid[rowIndex, priceColIndex].Value =
                                        (noTaxPirce * (taxRateNumberVal + 1)).ToString(priceStrFormat);
                                }
                            }
                        }
                    }

                    if (hasCalcNoTaxSinglePrice && hasCalcNumber && taxRateColIndex != -1 &&
                        grid[rowIndex, taxRateColIndex] != null)
                    {
                        //都没有计算返回向上计算
                        double.TryParse(
                            grid[rowIndex, numberColIndex].Value != null
                                ? grid[rowIndex, numberColIndex].Value.ToString()
                                : "0", out var number);
                        double.TryParse(
                            grid[rowIndex, taxRateColIndex].Value != null
                                ? grid[rowIndex, taxRateColIndex].Value.ToString()
                                : "0", out var taxRate);
                        double.TryParse(
                            grid[rowIndex, noTaxSinglePriceColIndex].Value != null
                                ? grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString()
                                : "0", out var notaxRate);

                        double taxRateNumberVal = 0;
                        //防止税率数据出错，进行四舍五入
                        if (!isTaxRateHasPercent)
                        {
                            var taxRateStr = taxRate.ToString("0.##");
                            grid[rowIndex, taxRateColIndex].Value = taxRateStr;
                            taxRateNumberVal = double.Parse(taxRateStr);
                        }
                        else
                        {
                            var taxRateStr = Math.Round(taxRate).ToString();
                            grid[rowIndex, taxRateColIndex].Value = taxRateStr;
                            taxRateNumberVal = double.Parse(taxRateStr);
                        }

                        var noTaxPriceStr = notaxRate.ToString(priceStrFormat);
                        grid[rowIndex, noTaxSinglePriceColIndex].Value = noTaxPriceStr;

                        var noTaxPirce = double.Parse(noTaxPriceStr);
                        if (grid[rowIndex, priceColIndex] != null)
                        {
                            //计算含税总价
                            if (isTaxRateHasPercent)
                            {
                                hasCalcTotal = true;
                                grid[rowIndex, priceColIndex].Value =
                                    (number * noTaxPirce * (taxRateNumberVal / 100 + 1)).ToString(priceStrFormat);
                            }
                            else
                            {
                                hasCalcTotal = true;
                                grid[rowIndex, priceColIndex].Value =
                                    (number * noTaxPirce * (taxRateNumberVal + 1)).ToString(priceStrFormat);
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

        private void ReCalcRowPriceRate(Grid grid, int rowIndex, int changeCellIndex)
        {
            try
            {
                // Returns only when the table has none of the number, single-price and total-price
                // columns.
                if (numberColIndex == -1 && singlePriceColIndex == -1 && priceColIndex == -1)
                {
                    return;
                }

                #region 分情况计算单价-通过变化的列来计算相应的列，即通过变化列来确定解方程组的方向

                // Runs only when the number cell has a value. The single price is normalised and
                // written back: without a marker in its header it keeps up to five decimals, and
                // with a % or ‰ marker it keeps three.
                if (grid[rowIndex, numberColIndex].Value != null)
                {
                    double.TryParse(
                        grid[rowIndex, numberColIndex].Value != null
                            ? grid[rowIndex, numberColIndex].Value.ToString()
                            : "0", out var number);
                    double.TryParse(
                        grid[rowIndex, singlePriceColIndex].Value != null
                            ? grid[rowIndex, singlePriceColIndex].Value.ToString()
                            : "0", out var singlePrice);

                    double tempSinglePrice = 0;
                    var tepPriceStr = "";
                    if (!isSinglePriceHasPercent)
                    {
                        tepPriceStr = singlePriceMatchPerStr.Equals("01") ? singlePrice.ToString("0.#####") : (singlePriceMatchPerStr.Equals("02") ? singlePrice.ToString("0.######") : singlePrice.ToString("0.#####"));
                    }
                    else
                    {
                        tepPriceStr = singlePrice.ToString("0.###");

                    }
                    grid[rowIndex, singlePriceColIndex].Value = tepPriceStr;
                    tempSinglePrice = double.Parse(tepPriceStr);

                    // Total = number × single price. With code "01" the single price counts as a
                    // percentage (divided by 100), and with "02" as a per-mille value (divided by
                    // 1000). For example, a number of 200000 with 1.5 in a percent column gives
                    // 200000 × 0.015 = "3000".
                    if (grid[rowIndex, priceColIndex] != null)
                    {
                        if (isSinglePriceHasPercent)
                        {
                            if (singlePriceMatchPerStr.Equals("01"))
                            {
                                grid[rowIndex, priceColIndex].Value =
                                    (number * (tempSinglePrice / 100)).ToString(priceStrFormat);
                            }
                            else if (singlePriceMatchPerStr.Equals("02"))
                            {
                                grid[rowIndex, priceColIndex].Value =
                                    (number * (tempSinglePrice / 1000)).ToString(priceStrFormat);
                            }
                        }
                        else
                        {
                            grid[rowIndex, priceColIndex].Value =
                                    (number * tempSinglePrice).ToString(priceStrFormat);
                        }
                    }
                }

                #endregion 分情况计算单价-通过变化的列来计算相应的列，即通过变化列来确定解方程组的方向
            }
            catch (Exception ex)
            {
                // Any error, such as a missing column, is logged and stops the calculation for
                // this row.
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// 自定义普通报价计算行价格-只能计算总价
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="rowIndex"></param>
        /// <param name="changeCellIndex"></param>
        private void ReCalcGroupBuyTemplateRowPrice(Grid grid, int rowIndex, int changeCellIndex)
        {
            // Used instead of ReCalcRowPrice when the table is a group-buy template. Row 0 is the
            // header.
            if (rowIndex < 1)
            {
                return;
            }

            #region 分情况计算单价-通过变化的列来计算相应的列，即通过变化列来确定解方程组的方向

            // There is nothing to do without a number column, an IsAddToSinglePrice column or a
            // single-price column.
            if (numberColIndex == -1 && addToSinglePriceListCount.Count <= 0 && singlePriceColIndex == -1)
            {
                return;
            }

            var hasCalcPrice = false; //是否已经计算过总价了
            var hasCalcSinglePrice = false;//是否计算过组合单价
            double singleGroupPriceNumberVal = 0;
            // When a component column or the number changes, the single price is rebuilt as a
            // running sum of every IsAddToSinglePrice column. The sum is formatted after each
            // addition and written to the single-price cell. With components 10.004 and 5 and the
            // format "0.##", the sum goes from "10" to "15".
            if (addToSinglePriceListCount.Contains(changeCellIndex) || changeCellIndex == numberColIndex)
            {
                foreach (var columnIndex in addToSinglePriceListCount)
                {
                    double singlePrice = 0;
                    if (columnIndex != -1 && grid[rowIndex, columnIndex] != null && grid[rowIndex, columnIndex].Value != null)
                    {
                        double.TryParse(grid[rowIndex, columnIndex].Value.ToString(), out var tempPersonPrice);
                        singlePrice = tempPersonPrice;
                    }
                    else
                    {
                        singlePrice = 0;
                    }

                    singleGroupPriceNumberVal += singlePrice;
                    //格式化
                    var singlePriceNumberStr = singleGroupPriceNumberVal.ToString(priceStrFormat);

                    if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                    {
                        grid[rowIndex, singlePriceColIndex].Value = singlePriceNumberStr;
                    }

                    singleGroupPriceNumberVal = double.Parse(singlePriceNumberStr);
                    hasCalcSinglePrice = true;
                }
            }

            // With a number column, the total is the single price times the number, using the sum
            // just built if there is one and otherwise the value in the single-price cell.
            if (numberColIndex != -1 && grid[rowIndex, numberColIndex] != null)
            {
                double.TryParse(
                     grid[rowIndex, numberColIndex].Value != null
                         ? grid[rowIndex, numberColIndex].Value.ToString()
                         : "0", out var number);

                if (hasCalcSinglePrice)
                {
                    if (priceColIndex != -1 && grid[rowIndex, priceColIndex] != null)
                    {
                        //组合单价已经计算出来了,只是进行乘法
                        hasCalcPrice = true;
                        grid[rowIndex, priceColIndex].Value =
                            (singleGroupPriceNumberVal * number).ToString(priceStrFormat);
                    }
                }
                else
                {
                    if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                    {
                        double.TryParse(
                            grid[rowIndex, singlePriceColIndex].Value != null
                                ? grid[rowIndex, singlePriceColIndex].Value.ToString()
                                : "0", out var tempPrice);
                        //格式化
                        var singlePriceStr = tempPrice.ToString(priceStrFormat);
                        grid[rowIndex, singlePriceColIndex].Value = singlePriceStr;
                        //格式化值
                        var singlePrice = double.Parse(singlePriceStr);

                        if (priceColIndex != -1 && grid[rowIndex, priceColIndex] != null)
                        {
                            //计算总价
                            hasCalcPrice = true;
                            grid[rowIndex, priceColIndex].Value =
                                (singlePrice * number).ToString(priceStrFormat);
                        }
                    }
                }
            }

            // When no total based on the number was written, the total cell receives the single
            // price itself as a double, or the summed price when there is no single-price cell.
            if (!hasCalcPrice && priceColIndex != -1)
            {
                if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                {
                    double.TryParse(
                        grid[rowIndex, singlePriceColIndex].Value != null
                            ? grid[rowIndex, singlePriceColIndex].Value.ToString()
                            : "0", out var tempPrice);
                    //格式化
                    var notaxRate = tempPrice.ToString(priceStrFormat);
                    grid[rowIndex, singlePriceColIndex].Value = notaxRate;
                    //格式化值
                    double unTaxPirce = double.Parse(notaxRate);

                    if (priceColIndex != -1 && grid[rowIndex, priceColIndex] != null)
                    {
                        hasCalcPrice = true;
                        grid[rowIndex, priceColIndex].Value = unTaxPirce;
                    }
                }
                else
                {
                    if (hasCalcSinglePrice)
                    {
                        var notaxRate = singleGroupPriceNumberVal.ToString(priceStrFormat);
                        //格式化值
                        double unTaxPirce = double.Parse(notaxRate);
                        if (priceColIndex != -1 && grid[rowIndex, priceColIndex] != null)
                        {
                            grid[rowIndex, priceColIndex].Value = unTaxPirce;
                        }

                    }
                }
            }

            #endregion 分情况计算单价-通过变化的列来计算相应的列，即通过变化列来确定解方程组的方向
        }

        /// <summary>
        /// 计算合计列的数据
        /// </summary>
        /// <param name="grid"></param>
        private void ReCalcTotalPrice(Grid grid)
        {
            //Excel导入的过程中无需计算
            if (!isImportExcel)
            {
                try
                {
                    // Only gridMulPrice triggers totals, and only when gridTotal exists and the
                    // multi grid has a total-price column. The tax-inclusive total goes to
                    // totalRowIndex and the no-tax total to noTaxTotalRowIndex.
                    if (grid.Name != null && grid.Name == "gridMulPrice")
                    {
                        if (gridTotal == null || priceColIndex == -1) return;

                        //含税总价
                        if (totalRowIndex != -1)
                        {
                            TotalPriceCalc(priceColIndex, totalRowIndex, grid);
                        }

                        //不含税总价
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
        /// 计算小计一级单价小计的时候需要计算传进来的格子对应小计行的价格
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="rowIndex"></param>
        /// <param name="columnIndex"></param>
        private void ReCalcSubTotalPrice(Grid grid, int rowIndex, int columnIndex)
        {
            //不涉及到总价的合计计算
            if (columnIndex != noTaxPriceColIndex && columnIndex != priceColIndex)
            {
                return;
            }
            //总价
            double subTotalPrice = 0;
            // This assumes the keys of calcRowsInfo come out in ascending row order. For an
            // ordinary row, its block runs from the row after the last key below it up to the
            // first key above it, and the block's values in this column are summed into that
            // sub-total row. With keys {4, 9} and row 6, rows 5–8 are summed into row 9.
            if (calcRowsInfo.Count > 0)
            {
                if (!calcRowsInfo.ContainsKey(rowIndex))
                {
                    var beginRowIndex = 0;
                    var endRowIndex = 0;
                    foreach (var key in calcRowsInfo.Keys)
                    {
                        if (key > rowIndex)
                        {
                            endRowIndex = key;
                            break;
                        }

                        beginRowIndex = key + 1;
                    }

                    // A row below the last sub-total key belongs to no block and changes nothing.
                    if (endRowIndex == 0) return;

                    for (var searchRowIndex = beginRowIndex; searchRowIndex < endRowIndex; searchRowIndex++)
                    {
                        if (grid[searchRowIndex, columnIndex] == null)
                        {
                            continue;
                        }

                        if (grid[searchRowIndex, columnIndex].Value != null)
                        {
                            double.TryParse(grid[searchRowIndex, columnIndex].Value.ToString(), out var tempPrice);
                            subTotalPrice += tempPrice;
                        }
                    }

                    //为小计列赋值
                    if (grid[endRowIndex, columnIndex] != null)
                    {
                        grid[endRowIndex, columnIndex].Value = subTotalPrice;
                        rowIndex = endRowIndex;
                    }
                }

                //替换总报价里面内容
                if (!calcRowsInfo.ContainsKey(rowIndex)) return;

                // The SubTotalCalcType of the sub-total row is looked up in notaxSubTotalColList
                // or totalPriceSubTotalColList to find its gridTotal row. That row's column 1 gets
                // the amount and its words in the same two-line form as the grand total; an
                // unknown type is only logged.
                if (columnIndex == noTaxPriceColIndex)
                {
                    if (notaxSubTotalColList.ContainsKey(calcRowsInfo[rowIndex]))
                    {
                        var totalPrice = double.TryParse(grid[rowIndex, columnIndex].Value.ToString(), out var tempPrice);
                        var indexRowInGridTotal = notaxSubTotalColList[calcRowsInfo[rowIndex]];
                        gridTotal[indexRowInGridTotal, 1].Value =
                            $"小写：{tempPrice.ToString(priceStrFormat)}\r\n大写：{ConvertUpperPrice(tempPrice.ToString())}";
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
                        var totalPrice = double.TryParse(grid[rowIndex, columnIndex].Value.ToString(), out var tempPrice);
                        var indexRowInGridTotal = totalPriceSubTotalColList[calcRowsInfo[rowIndex]];
                        gridTotal[indexRowInGridTotal, 1].Value =
                            $"小写：{tempPrice.ToString(priceStrFormat)}\r\n大写：{ConvertUpperPrice(tempPrice.ToString())}";

                    }
                    else
                    {
                        LogHelper.WriteLog("总报价中未找到小计行：" + calcRowsInfo[rowIndex]);
                    }
                }
            }
        }

        #endregion 价格计算方法

        #region 服务方法

        //获取报价单位和报价单位是否为万元
        private void GetPriceFormat(out string formateStr, out bool isWanyuan)
        {
            // The default is two decimals in yuan. A leading "单位：" or "单位:" is three characters in
            // both forms and is cut off. A unit containing 万元 switches to six decimals and sets
            // the 万元 flag, so "单位：万元" gives unitStr "万元".
            formateStr = "0.##";
            isWanyuan = false;

            //获取多项报价是否万元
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

        #region 合计列改变的时候重新计算

        /// <summary>
        /// 重新计算总报价
        /// </summary>
        /// <param name="excelTotalColumnIndex">哪一列的值改变了</param>
        /// <param name="calcRowIndex"></param>
        /// <param name="grid"></param>
        private void TotalPriceCalc(int excelTotalColumnIndex, int calcRowIndex, Grid grid)
        {
            // Sums the given column from row 1 down, skipping sub-total rows. In levelled mode it
            // also skips every row whose index cell is not a plain integer, so only top-level
            // items such as 1, 2 and 3 count, while 1.1 and empty indexes are left out.
            double totalPricenumber = 0;
            for (var i = 1; i < grid.RowsCount; i++)
            {
                if (grid[i, excelTotalColumnIndex].Value != null)
                {
                    if (calcRowsInfo.ContainsKey(i)) continue;//计算过的小计行不再参与总价计算
                    if (multiHasCalcType == MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather && indexColIndex > -1
                        && (grid[i, indexColIndex].Value == null || (grid[i, indexColIndex].Value != null && !IndexColIsLevelFather(grid[i, indexColIndex].Value))))
                        continue;
                    double.TryParse(grid[i, excelTotalColumnIndex].Value.ToString(), out var tempPrice);
                    totalPricenumber += tempPrice;
                }
            }

            // The public totalPrice keeps the sum in the grid's own unit.
            totalPrice = totalPricenumber;

            //最少价格是0
            if (totalPricenumber >= 0)
            {
                // In 万元 the figure is multiplied by 10000 for the range check and for the amount
                // in words, while the text shows the 万元 figure; 12.5 万元 gives 125000 for the
                // words. A sum of 1,000,000,000,000 or more in yuan writes the out-of-range text,
                // which SaveData and IsExceedBidPrice test for. A negative sum writes nothing.
                if (isWanYuan)
                {
                    var wanbit = totalPricenumber * 10000;
                    if (wanbit >= 1000000000000)
                    {
                        gridTotal[calcRowIndex, 1].Value = "总报价超出最大范围(范围:0 - 10000亿 之间)";
                        return;
                    }

                    var bigPrice = ConvertUpperPrice(wanbit.ToString());
                    gridTotal[calcRowIndex, 1].Value =
                        $"小写：{totalPricenumber.ToString(priceStrFormat)}万元\r\n大写：{bigPrice}";
                }
                else
                {
                    if (totalPricenumber >= 1000000000000)
                    {
                        gridTotal[calcRowIndex, 1].Value = "总报价超出最大范围(范围:0 - 10000亿 之间)";
                        return;
                    }

                    var bigPrice = ConvertUpperPrice(totalPricenumber.ToString());
                    gridTotal[calcRowIndex, 1].Value =
                        $"小写：{totalPricenumber.ToString(priceStrFormat)}元\r\n大写：{bigPrice}";
                }
            }
        }

        private bool IndexColIsLevelFather(object indexCellValue)
        {
            // Returns true only for non-empty text without a dot that parses as an int: "3" is
            // top-level, while "3.1", "" and "A" are not. Any exception also gives false.
            bool isIndexType = true;
            try
            {
                var indexStr = indexCellValue.ToString().Trim();
                if (!string.IsNullOrEmpty(indexStr) && !indexStr.Contains("."))
                {
                    var result = int.TryParse(indexStr, out var indexInt);
                    if (!result) isIndexType = false;
                }
                else
                    isIndexType = false;
            }
            catch (Exception)
            {
                isIndexType = false;
            }
            return isIndexType;
        }
        #endregion 合计列改变的时候重新计算



        #endregion 服务方法

        #region 保存数据到XML和转换数据为html

        /// <summary>
        /// 转换为XML为HTML【生成报价表】
        /// </summary>
        private void ConvertMulGridFromXmltoHtml()
        {
            // The paths are built from BidEditPath and the file names in bidPriceTableItemInfo.
            // The template HTML is read in its guessed encoding, and its closing table tags are
            // counted with case ignored. With two tables, the multi grid and the total grid each
            // fill their own slot; with one table both go in its place; any other count shows an
            // error.
            var totalGridXmlPath = Path.Combine(BidEditPath, bidPriceTableItemInfo.MulTotalPriceGridXMLFileName);
            var gridXmlPath = Path.Combine(BidEditPath, bidPriceTableItemInfo.MulPriceGridXMLFileName);
            var gridHtmlPath = Path.Combine(BidEditPath, bidPriceTableItemInfo.MulPriceGridHtmlFileName);
            var htmlPath = Path.Combine(BidEditPath, bidPriceTableItemInfo.PriceTableHtmlFileName);
            var fileEncoding = GetFileEncodeType(htmlPath);
            var priceHtml = new StreamReader(htmlPath, fileEncoding);
            var htmlStr = priceHtml.ReadToEnd();
            priceHtml.Close();

            var tableCount = Regex.Matches(htmlStr.ToLower(), @"</table>").Count;
            if (tableCount == 2)
            {
                XmlInsertToHtmlHaveTwoTable(totalGridXmlPath, gridXmlPath, htmlPath);
            }
            else if (tableCount == 1)
            {
                //有一个表格时，保存完了生成html
                XmlInsertToHtmlHaveOneTable(totalGridXmlPath, gridXmlPath, htmlPath);
            }
            else
            {
                FrmMessage.ShowModal("报价表结构不正确！" + tableCount);
                LogHelper.WriteLog("报价表结构不正确：" + tableCount);
            }
        }

        /// <summary>
        /// 将总报价表的xml数据转换成可以直接放到HTML中的数据
        /// </summary>
        /// <param name="xmlTableFile"></param>
        /// <param name="ecoding"></param>
        /// <returns></returns>
        private string InsertTableToHtml(string xmlTableFile, Encoding ecoding)
        {
            // The XML is read as UTF-8 and passed through utf8_gb2312 when the target encoding is
            // not UTF-8. Everything before the first "<tr" is replaced by a fixed table opening
            // tag with inline styles, so the text must contain "<tr".
            var xmlTableStr = new StreamReader(xmlTableFile, Encoding.UTF8);
            var strReadTableXml = xmlTableStr.ReadToEnd();
            if (ecoding != Encoding.UTF8)
            {
                strReadTableXml = utf8_gb2312(strReadTableXml);
            }

            xmlTableStr.Close();
            var htmlTableStr =
                "<table class=MsoTableGrid border=1 cellspacing=0 cellpadding=0 width=\"100%\"  style='width:100.0%;border-collapse:collapse;border:none;mso-border-alt:solid windowtext .5pt;  mso-yfti-tbllook:1184;mso-padding-alt:0cm 5.4pt 0cm 5.4pt'>";
            var trIndex = strReadTableXml.IndexOf("<tr");

            //这是把最前面的table标签给替换了
            strReadTableXml = htmlTableStr + strReadTableXml.Substring(trIndex, strReadTableXml.Length - trIndex);

            return strReadTableXml;
        }

        /// <summary>
        /// 若有两个表格,则xml数据插入到报价表1和报价表2中【生成报价表】
        /// </summary>
        private void XmlInsertToHtmlHaveTwoTable(string xmlTotalPath, string xmlPath, string htmlPath)
        {
            // The multi grid goes through GetGridHtmlString so that hidden columns are dropped;
            // the total table XML is read unchanged as UTF-8.
            var gridXmlStr = GetGridHtmlString(xmlPath);


            var xmlTotalStr = new StreamReader(xmlTotalPath, Encoding.UTF8);
            var strReadTotalXml = xmlTotalStr.ReadToEnd();
            xmlTotalStr.Close();

            var fileEncoding = GetFileEncodeType(htmlPath);

            var priceHtml = new StreamReader(htmlPath, fileEncoding);
            var htmlStr = priceHtml.ReadToEnd();
            priceHtml.Close();

            //第一个表格前后的内容
            var indexOfTable1 = htmlStr.IndexOf("<table", StringComparison.InvariantCultureIgnoreCase);
            // The HTML is cut into three parts: the text before the first table, the text between
            // the first and second tables, and the text after the second. 8 is the length of
            // "</table>". The multi grid replaces the first table and the total grid the second.
            var indexOfTframe1 = htmlStr.IndexOf("</table>", StringComparison.InvariantCultureIgnoreCase);
            var firstHtml = htmlStr.Substring(0, indexOfTable1);

            var costInsertHtml = htmlStr.Substring(indexOfTframe1 + 8, htmlStr.Length - indexOfTframe1 - 8);
            //第二个表格前后的内容
            var indexOfTable2 = costInsertHtml.IndexOf("<table", StringComparison.InvariantCultureIgnoreCase);
            var indexOfTframe2 = costInsertHtml.IndexOf("</table>", StringComparison.InvariantCultureIgnoreCase);
            var secondHtml = costInsertHtml.Substring(0, indexOfTable2);

            var finalHtml = costInsertHtml.Substring(indexOfTframe2 + 8, costInsertHtml.Length - indexOfTframe2 - 8);
            var htmlTableStr =
                "<table class=MsoTableGrid border=1 cellspacing=0 cellpadding=0 width=\"100%\"  style='width:100.0%;border-collapse:collapse;border:none;mso-border-alt:solid windowtext .5pt;  mso-yfti-tbllook:1184;mso-padding-alt:0cm 5.4pt 0cm 5.4pt'>";

            //去掉Html多余标签
            var gridTableIndex = gridXmlStr.IndexOf("<tr");
            gridXmlStr = htmlTableStr + gridXmlStr.Substring(gridTableIndex, gridXmlStr.Length - gridTableIndex);


            //去掉Html多余标签
            var totalIndex = strReadTotalXml.IndexOf("<tr");
            strReadTotalXml = htmlTableStr + strReadTotalXml.Substring(totalIndex, strReadTotalXml.Length - totalIndex);

            var stringWrite = firstHtml + gridXmlStr + secondHtml + strReadTotalXml + finalHtml;

            // The file is overwritten in the same encoding it was read with.
            var priceHtml2 =
                new StreamWriter(htmlPath, false, fileEncoding);
            priceHtml2.Write(stringWrite);
            priceHtml2.Close();
        }

        /// <summary>
        /// 当表格结构中有1个表格的时候生成html
        /// </summary>
        private void XmlInsertToHtmlHaveOneTable(string xmlTotalPath, string xmlPath, string htmlPath)
        {
            //取出HTML文件里非表格里面的字符串
            var fileEncoding = GetType(htmlPath);
            var priceHtml = new StreamReader(htmlPath, fileEncoding);
            var htmlStr = priceHtml.ReadToEnd();
            priceHtml.Close();
            //只有一个表格时提取表格列并替换表格内容
            var prefIndex = htmlStr.IndexOf("<table", StringComparison.InvariantCultureIgnoreCase);
            var lastIndex = htmlStr.LastIndexOf("</table>", StringComparison.InvariantCultureIgnoreCase);
            var otherTableHtmlBefore = htmlStr.Substring(0, prefIndex);
            var otherTableHtmugAfter = htmlStr.Substring(lastIndex + 8, htmlStr.Length - lastIndex - 8);


            //将多项报价表Xml转换为HTML
            var formTableStr = GetGridHtmlString(xmlPath);

            //将总报价转换成html
            var xmlTableHtmlStr = InsertTableToHtml(xmlTotalPath, fileEncoding);

            var lastresult = otherTableHtmlBefore + formTableStr + xmlTableHtmlStr + otherTableHtmugAfter;
            var priceHtml2 = new StreamWriter(htmlPath, false, fileEncoding);
            priceHtml2.Write(lastresult);
            priceHtml2.Close();
        }

        /// <summary>
        /// 导出总报价表的XML
        /// </summary>
        private void ExportTotalXml()
        {
            // The old file is deleted first and written again at the end. Errors are logged and
            // rethrown to the caller.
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

                var tableInfo = new SourceGridTable
                {
                    RowCount = gridTotal.RowsCount,
                    ColumnCount = gridTotal.ColumnsCount,
                    Width = gridTotal.Width,
                    SourceGridRows = new List<SourceGridRow>()
                };

                var VirtualCellList = new List<Point>();
                for (var i = 0; i < gridTotal.RowsCount; i++)
                {
                    //行记录
                    var rowInfo = gridTotal.Rows[i].Tag as SourceGridRow;

                    //克隆数据
                    var rowCloneInfo = rowInfo.DeepCloneBySerialize();
                    rowCloneInfo.SourceGridColumns = new List<SourceGridCloumn>();

                    for (var j = 0; j < gridTotal.ColumnsCount; j++)
                    {
                        try
                        {
                            if (VirtualCellList.Contains(new Point(i, j)))
                            {
                                continue;
                            }

                            var cell = (Cell)gridTotal[i, j];

                            var column = ((SourceGridCloumn)cell.Tag);
                            column.ContentValue = cell.Value != null ? cell.Value.ToString() : string.Empty;

                            rowCloneInfo.SourceGridColumns.Add(column);
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog(ex.Message, ex);
                        }
                    }

                    tableInfo.SourceGridRows.Add(rowCloneInfo);
                }

                //保存多项报价总报价表数据
                XmlSerializerHelper.SerializerToFile(tableInfo, totalPriceXml);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("保存多项报价总报价项失败！", e);
                throw e;
            }
        }

        /// <summary>
        /// 保存多项报价表源数据
        /// </summary>
        private void SaveGridXml()
        {
            try
            {
                // Builds a SourceGridTable from the live grid, writes it over mulPriceXmlPath and
                // makes it the new mulTableInfo. Errors are logged and rethrown.
                if (gridMulPrice == null)
                {
                    throw new Exception("数据源不存在");
                }

                var sourceGridInfo =
                    new SourceGridTable { SourceGridRows = new List<SourceGridRow>() };
                sourceGridInfo.RowCount = gridMulPrice.RowsCount;
                sourceGridInfo.ColumnCount = gridMulPrice.ColumnsCount;
                sourceGridInfo.Width = gridMulPrice.Width;
                // The table-wide flags come from the previous mulTableInfo.
                sourceGridInfo.ForbidAddNewRow = this.mulTableInfo.IsForbidAddNewRow.ToString().ToLower();
                sourceGridInfo.MultiHasCalcType = mulTableInfo.MultiHasCalcType;


                var VirtualCellList = new List<Point>();
                for (var i = 0; i < gridMulPrice.RowsCount; i++)
                {
                    //行记录
                    var rowInfo = gridMulPrice.Rows[i].Tag as SourceGridRow;
                    var rowCloneInfo = rowInfo.DeepCloneBySerialize(); //克隆数据,这里如果使用浅克隆,会导致创建的时候改变当前正在使用的表格数据
                    rowCloneInfo.SourceGridColumns = new List<SourceGridCloumn>();

                    // Every row is saved with a height of 30, the same height InserRowMethod uses.
                    rowCloneInfo.Height = "30";
                    if (i == 0)
                    {
                        rowCloneInfo.IsCanFillRow = isCanRowEdit ?? rowCloneInfo.IsCanFillRow;
                    }

                    for (var j = 0; j < gridMulPrice.ColumnsCount; j++)
                    {
                        // VirtualCellList holds every position covered by a cell already written,
                        // so a merged cell is saved once at its top-left position. A cell at (2,0)
                        // spanning 2 rows and 3 columns adds rows 2–3 by columns 0–2, and the
                        // cells of row 3 under it are skipped.
                        if (VirtualCellList.Contains(new Point(i, j)))
                        {
                            continue;
                        }

                        var cell = (Cell)gridMulPrice[i, j];
                        var tableColumn = new SourceGridCloumn
                        {
                            //记录值
                            ContentValue = cell.Value != null ? cell.Value.ToString() : string.Empty,

                            //Excel单元格的合并行数和列数
                            Rowspan = (cell.RowSpan).ToString(),
                            Colspan = (cell.ColumnSpan).ToString(),
                            //Excel单元格的合并格的真实列号
                            RealCol = (cell.Column.Index).ToString(),
                            //保存cell的Type信息
                            CellType =
                                cell.CellType != null && cell.CellType.Equals("totalPriceCell") ? cell.CellType : "defaultCell",
                        };

                        // Title rows also store each column's width as a whole percentage of the
                        // grid width, so 219 of 878 pixels gives 25%. They copy the header
                        // attributes from the GridHeaderAttribute Tag of the row-0 cell, or use
                        // string defaults when that Tag is null.
                        if (mulTitleRowList.Contains(i))
                        {
                            //标题行
                            //保存列在总表格的宽度
                            var widthPercent = Convert.ToInt32(gridMulPrice[i, j].Column.Width / Convert.ToSingle(gridMulPrice.Width) * 100);
                            tableColumn.Width = widthPercent + "%";

                            tableColumn.IsEdit = true.ToString();
                            var headerCell = (Cell)gridMulPrice[0, j];
                            if (headerCell.Tag != null)
                            {
                                var gridSource = (GridHeaderAttribute)headerCell.Tag;
                                tableColumn.IsNeedFill = gridSource.IsNeedFill;
                                tableColumn.Type = gridSource.Type; //列的类型
                                tableColumn.IsMust = gridSource.IsMust;
                                tableColumn.ColType = gridSource.ColType;
                                tableColumn.IsVisible = gridSource.IsVisible;
                                tableColumn.IsCumulative = gridSource.IsCumulative;
                                tableColumn.ColHeaderAlignment = gridSource.ColHeaderAlignment;
                                tableColumn.ContentAlignment = gridSource.ContentAlignment;
                            }
                            else
                            {
                                tableColumn.IsNeedFill = true.ToString();
                                tableColumn.Type = "string"; //列的类型
                                tableColumn.IsMust = false.ToString();
                                tableColumn.ColType = "string";
                                tableColumn.IsVisible = true.ToString();
                                tableColumn.IsCumulative = false.ToString();
                            }
                        }
                        else
                        {
                            var headerCell = (Cell)gridMulPrice[0, j];
                            if (headerCell.Tag != null)
                            {
                                var gridSource = (GridHeaderAttribute)headerCell.Tag;
                                tableColumn.ColType = gridSource.ColType;
                            }
                            else
                            {
                                tableColumn.ColType = "string";
                            }

                            // Other rows keep only ColType. A quote-method cell stores "02" for
                            // RATE and "01" for anything else, taken from GetRowQuotePriceMethod.
                            if (tableColumn != null && tableColumn.ColType != null)
                            {
                                if ("quotePriceMethod".Equals(tableColumn.ColType))
                                {
                                    var priceMethod = GetRowQuotePriceMethod(gridMulPrice, i);
                                    if (priceMethod == QuotePriceMethod.RATE)
                                    {
                                        tableColumn.QuotePriceMethodCode = "02";
                                    }
                                    else
                                    {
                                        tableColumn.QuotePriceMethodCode = "01";
                                    }
                                }
                            }
                        }

                        rowCloneInfo.SourceGridColumns.Add(tableColumn);
                        for (var c = 0; c < cell.RowSpan; c++)
                        {
                            for (var r = 0; r < cell.ColumnSpan; r++)
                            {
                                VirtualCellList.Add(new Point(i + c, j + r));
                            }
                        }
                    }

                    sourceGridInfo.SourceGridRows.Add(rowCloneInfo);
                }

                //加入不可见列
                if (notVisibleColList.IsHasData())
                {
                    //先得到可见列的数据，再进行加入不可见列的数据
                    notVisibleColList.ForEach(c =>
                    {
                        // Hidden columns are not in the grid, so their column objects are taken
                        // from mulTableInfo at the same row position and appended after the
                        // visible ones, with ColType copied from row 0. This needs mulTableInfo to
                        // have at least as many rows as the grid.
                        sourceGridInfo.SourceGridRows.ForEach(d =>
                        {
                            var sgc = this.mulTableInfo.SourceGridRows[sourceGridInfo.SourceGridRows.IndexOf(d)].SourceGridColumns[c];
                            sgc.ColType = this.mulTableInfo.SourceGridRows[0].SourceGridColumns[c].ColType;

                            d.SourceGridColumns.Add(sgc);
                        });
                    });
                }

                //保存多项报价表数据
                if (File.Exists(mulPriceXmlPath))
                {
                    File.Delete(mulPriceXmlPath);
                }

                // The new table replaces the file that was just deleted; mulTableInfo is then
                // switched to it.
                XmlSerializerHelper.SerializerToFile(sourceGridInfo, mulPriceXmlPath);

                this.mulTableInfo = sourceGridInfo;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message, e);
                throw e;
            }
        }

        /// <summary>
        /// 总报价表xml转化为报价表xml
        /// </summary>
        private void TotalGridXmlToPriceXml()
        {
            try
            {
                // Builds BidPrice.xml in BidEditPath from gridTotal. It holds one BidPriceInfo
                // whose PriceItem is the bid price row, whose PriceItems hold every other row, and
                // whose detail file name points at the multi grid XML.
                var bidPriceInfoList = new BidPriceInfoList();
                var bidPriceInfo = new BidPriceInfo();
                bidPriceInfoList.BidPriceItems.Add(bidPriceInfo);
                bidPriceInfo.PriceItem = null;
                bidPriceInfo.PriceDetailFileName = bidPriceTableItemInfo.MulPriceGridXMLFileName;

                for (var i = 0; i < gridTotal.RowsCount; i++)
                {
                    var cell1 = (Cell)gridTotal[i, 0];

                    var priceItem = new PriceItem();
                    // Every item starts with the flag "00"; the two total rows get "01" and the
                    // codes that SetTotalRow stored in BidPriceHelper.
                    priceItem.IsPriceItem = "00";
                    //价格行Code和是否价格行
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

                    //总价行
                    if (i == bidPriceRowIndex)
                    {
                        //名称值
                        if (cell1.Value != null)
                        {
                            priceItem.Name = cell1.Value.ToString();
                        }


                        // For the bid price row, GetPriceValue splits the figures out of the
                        // two-line text, and GetUnitAndResetPrice adds the currency and converts
                        // 万元 to yuan.
                        var cell2 = (Cell)gridTotal[i, 1];

                        if (cell2.Value != null)
                        {
                            //取得Value值和此Cell显示的值
                            GetPriceValue(cell2, priceItem);
                        }

                        //取得货币属性
                        GetUnitAndResetPrice(priceItem);

                        bidPriceInfo.PriceItem = priceItem;
                    }
                    else
                    {
                        //非总价行
                        var cell = (Cell)gridTotal[i, 0];

                        // Other rows take their name from column 0 and, when the row Tag is a
                        // SourceGridRow with a RowType, use that RowType as Code.
                        if (cell.Value != null)
                        {
                            priceItem.Name = cell.Value.ToString();

                            var cell1Row = gridTotal.Rows[i];

                            if (cell1Row.Tag != null)
                            {
                                var rowPara = cell1Row.Tag as SourceGridRow;
                                if (rowPara != null)
                                {
                                    if (!string.IsNullOrEmpty(rowPara.RowType))
                                    {
                                        priceItem.Code = rowPara.RowType;
                                    }
                                }
                            }
                        }

                        var cell2 = (Cell)gridTotal[i, 1];
                        if (cell2.Value != null)
                        {
                            GetPriceValue(cell2, priceItem);//Value值和显示的ContentValue值都会读出
                            priceItem.ContentValue = cell2.Value.ToString();
                        }



                        //修改的是小计字段
                        if (cell2.CellType != null)
                        {
                            // A sub-total cell is linked back by finding which sub-total type maps
                            // to this gridTotal row. That type goes into Id, and the item is
                            // flagged as a price that also carries an amount in words.
                            if (cell2.CellType.Equals("noTaxCalcCell"))
                            {
                                //保存不含税合计时
                                foreach (var item in notaxSubTotalColList)
                                {
                                    if (item.Value.Equals(i))
                                    {
                                        priceItem.Id = item.Key; //Id，保存的是多项报价表总价行的Code
                                        priceItem.Code = BidPriceHelper.subTotalPriceCode;
                                        priceItem.IsPriceItem = "01";
                                        priceItem.PriceType = "01";
                                        priceItem.HasCapitalPrice = true;
                                        break;
                                    }
                                }
                            }
                            else if (cell2.CellType.Equals("totalCalcCell"))
                            {
                                foreach (var item in totalPriceSubTotalColList)
                                {
                                    if (item.Value.Equals(i))
                                    {
                                        priceItem.Id = item.Key; //Id，保存的是多项报价表总价行的Code
                                        priceItem.Code = BidPriceHelper.taxTotalPriceCode;
                                        priceItem.IsPriceItem = "01";
                                        priceItem.PriceType = "01";
                                        priceItem.HasCapitalPrice = true;
                                        break;
                                    }
                                }

                            }
                        }


                        bidPriceInfo.PriceItems.Add(priceItem);
                    }
                }

                var txtPricePath = BidEditPath + "\\BidPrice.xml";
                XmlSerializerHelper.SerializerToFile(bidPriceInfoList, "bidPriceList", txtPricePath);

                //根据配置生成BidPriceTec.xml
                if (SettingConfig.SystemConfigManager().GetIsCreateBidPriceTECXml())
                {
                    var bidPriceInfoListTec = new BidPriceInfoList();
                    var bidPriceInfoTec = bidPriceInfo.Clone() as BidPriceInfo;
                    bidPriceInfoTec.PriceItem = null;
                    bidPriceInfoListTec.BidPriceItems.Add(bidPriceInfoTec);
                    var txtPricePathTec = Path.Combine(BidEditPath, "BidPriceTec.xml");
                    XmlSerializerHelper.SerializerToFile(bidPriceInfoListTec, "bidPriceList", txtPricePathTec);
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message, e);
                throw e;
            }
        }

        /// <summary>
        /// 文件解析
        /// </summary>
        private void FileAnalyze()
        {
            // Reads the table again from mulPriceXmlPath. If it has no rows, the method stops
            // before any list is created.
            mulTableInfo = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(mulPriceXmlPath, "table");
            if (!(mulTableInfo != null && mulTableInfo.SourceGridRows != null) ||
                mulTableInfo.SourceGridRows.Count == 0)
            {
                LogHelper.WriteLog("分项报价表xml数据为空");
                return;
            }

            // These lists are created anew on each call, while calcRowsInfo, numberColList,
            // addToSinglePriceListCount and the two alignment lists are only added to.
            autoAddColList = new List<int>();
            imageColList = new List<int>();
            editColList = new List<int>();
            notEditColList = new List<int>();
            mulTitleRowList = new List<int>();
            notVisibleColList = new List<int>();
            visibleColList = new List<int>();
            mulIsMustColList = new List<int>();
            totalIsMustRowList = new List<int>();

            // ForbidAddNewRow hides both row buttons.
            lblAddRow.Visible = !mulTableInfo.IsForbidAddNewRow;
            lblDelRow.Visible = !mulTableInfo.IsForbidAddNewRow;

            multiHasCalcType = GetMultCalcTotalPriceMethod(mulTableInfo);

            for (var rowHead = 0; rowHead < mulTableInfo.SourceGridRows.Count; rowHead++)
            {
                var hasTitleInRow = false;
                var singleRow = mulTableInfo.SourceGridRows[rowHead];
                if (singleRow == null) continue;
                if (singleRow.IsTitle != null)
                {
                    hasTitleInRow = Convert.ToBoolean(singleRow.IsTitle);
                }

                //记录向右对齐的列
                if (rightColumnIndexList.Count == 0)
                {
                    if (singleRow.SourceGridColumns != null && singleRow.SourceGridColumns.Count > 0)
                    {
                        foreach (var coumn in singleRow.SourceGridColumns.FindAll(column => column.ContentAlignment != null))
                        {
                            if (coumn.ContentAlignment.ToLower().Equals("alignmentright"))
                            {
                                rightColumnIndexList.Add(singleRow.SourceGridColumns.IndexOf(coumn));
                            }
                            else if (coumn.ContentAlignment.ToLower().Equals("alignmentcenter"))
                            {
                                centerColumnIndexList.Add(singleRow.SourceGridColumns.IndexOf(coumn));
                            }
                        }
                    }
                }

                //每一个行的等级都有存在的必要-以此判断小计行
                if (singleRow.Level != null && singleRow.Level.Equals(BidPriceHelper.highestRowLevel))
                {
                    // Rows at highestRowLevel are sub-total rows. Their SubTotalCalcType later
                    // chooses the gridTotal row that they feed.
                    if (!calcRowsInfo.ContainsKey(rowHead))
                    {
                        calcRowsInfo.Add(rowHead, singleRow.SubTotalCalcType);
                    }
                }


                // Only title rows define column roles. With several title rows, later ones
                // override the indexes and add their columns to the lists again.
                if (hasTitleInRow)
                {
                    if (!mulTitleRowList.Contains(rowHead))
                    {
                        mulTitleRowList.Add(rowHead);
                    }

                    for (var colHead = 0; colHead < singleRow.SourceGridColumns.Count; colHead++)
                    {
                        var isPriceOrNumber = false; //价格和数量列
                        var column = singleRow.SourceGridColumns[colHead];
                        var colType = column.ColType ?? "string";//为空时为字符串类型
                        switch (colType)
                        {
                            case "index":
                                //记录序号列的列号
                                indexColIndex = colHead;
                                break;

                            case "name":
                                //记录名称列的列号
                                nameColIndex = colHead;
                                break;

                            case "price":
                                //记录总价列的列号
                                priceColIndex = colHead;
                                isPriceOrNumber = true;
                                break;

                            case "number":
                                //记录数量列的列号
                                numberColIndex = colHead;
                                isPriceOrNumber = true;
                                break;

                            case "singlePrice":
                                //记录含税单价列的列号
                                singlePriceColIndex = colHead;
                                isPriceOrNumber = true;
                                //含税单价
                                var spStr = column.ContentValue;
                                // The single-price header text decides how single prices are read:
                                // "%" gives code "01" and "‰" gives "02".
                                if (!string.IsNullOrEmpty(spStr) && spStr.Contains(matchPer))
                                {
                                    isSinglePriceHasPercent = true;
                                    singlePriceMatchPerStr = "01";
                                }
                                else if (!string.IsNullOrEmpty(spStr) && spStr.Contains(matchMil))
                                {
                                    isSinglePriceHasPercent = true;
                                    singlePriceMatchPerStr = "02";
                                }

                                break;

                            case "taxRate":
                                //记录税率列的列号
                                taxRateColIndex = colHead;
                                // The tax-rate header decides whether rates are typed as 13
                                // (header with %) or as 0.13.
                                isTaxRateHasPercent = column.ContentValue != null && column.ContentValue.Contains("%");
                                break;

                            case "noTaxSinglePrice":
                                //记录不含税单价列的列号
                                noTaxSinglePriceColIndex = colHead;
                                isPriceOrNumber = true;
                                break;

                            case "noTaxPrice":
                                //记录不含税价列的列号
                                noTaxPriceColIndex = colHead;
                                isPriceOrNumber = true;
                                break;

                            case "proEstimate":
                                //项目估价
                                proEstimateColIndex = colHead;
                                break;
                            case "quotePriceMethod":
                                quotePriceMethodIndex = colHead;
                                break;

                            default:
                                break;
                        }

                        //添加到单价列表的特殊列
                        if (column.IsAddToSinglePrice)
                        {
                            addToSinglePriceListCount.Add(colHead);
                        }

                        //兼容其他类型的数量列
                        if (numberColIndex == -1 && BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsCompatibleNumberCol())
                        {
                            // When the configuration allows it, the first column whose ColType is
                            // in the configured list becomes the number column. This is tried
                            // again for each column until one is found.
                            numberColIndex = FindNumberColIndex(singleRow.SourceGridColumns);
                        }

                        //记录编辑的列的列号
                        if (Convert.ToBoolean(column.IsNeedFill) && !editColList.Contains(colHead))
                        {
                            editColList.Add(colHead);
                        }
                        else
                        {
                            notEditColList.Add(colHead);
                        }

                        if (column.IsMustFillCell)
                        {
                            mulIsMustColList.Add(colHead);
                        }

                        //记录需要隐藏的列
                        if (string.IsNullOrEmpty(column.IsVisible))
                        {
                            if (!visibleColList.Contains(colHead))
                                visibleColList.Add(colHead);
                        }
                        else if (Convert.ToBoolean(column.IsVisible.ToLower()))
                        {
                            if (!visibleColList.Contains(colHead))
                                visibleColList.Add(colHead);
                        }
                        else
                        {
                            notVisibleColList.Add(colHead);
                        }

                        //数字列
                        if ((column.Type != null &&
                             column.Type.ToLower().Equals("number")) || isPriceOrNumber)
                        {
                            numberColList.Add(colHead);
                        }
                    }
                }
            }

            // The unit, and with it the number format and the 万元 flag, is read last.
            GetPriceFormat(out priceStrFormat, out isWanYuan);
        }

        #region 获取多项报价单价计算方法

        /// <summary>
        /// 获取多项报价单价计算方法
        /// </summary>
        /// <param name="mulTableInfo"></param>
        /// <returns></returns>
        public BidPriceHelper.MultCalcTotalPriceMethod GetMultCalcTotalPriceMethod(SourceGridTable mulTableInfo)
        {
            BidPriceHelper.MultCalcTotalPriceMethod multiCalcType = MultCalcTotalPriceMethod.DEFALULT;

            // Only MultiHasCalcType "01" selects levelled mode, in which totals count only
            // top-level index rows; null or any other value gives the default.
            if (mulTableInfo != null && !string.IsNullOrEmpty(mulTableInfo.MultiHasCalcType) &&
                mulTableInfo.MultiHasCalcType.Equals("01"))
            {
                multiCalcType = MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather;
            }

            return multiCalcType;
        }

        /// <summary>
        /// 检测数量列的索引
        /// </summary>
        /// <param name="sourceGridCloumns"></param> 
        /// <returns></returns>
        public int FindNumberColIndex(List<SourceGridCloumn> sourceGridCloumns)
        {
            int foundIndex = -1;
            // The configured ColType names are tried in order, and the first one present in the
            // row wins; the result is -1 when none matches. This local list hides the
            // numberColList field.
            List<string> numberColList = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetCompatibleNumberColStr();
            foreach (var colLetter in numberColList)
            {
                foundIndex = sourceGridCloumns.FindIndex(o => o.ColType == colLetter);
                if (foundIndex != -1)
                {
                    break;
                }
            }
            return foundIndex;
        }
        #endregion

        #region 格式化保存到XML数据

        /// <summary>
        /// 获取Cell的Value值和Cell显示的ContentValue值
        /// </summary>
        /// <param name="c2"></param>
        /// <param name="pItem"></param>
        private void GetPriceValue(Cell c2, PriceItem pItem)
        {
            // A value in the form "小写：X\r\n大写：Y" is cut to X, the trimmed text between the
            // three-character prefix and the 大写 marker. Any other value is stored as it is, and
            // ContentValue always keeps the full text.
            var value = c2.Value.ToString().Trim();
            var ccValue = c2.Value.ToString().Trim();
            if (value.StartsWith("小写：") && value.Contains("大写："))
            {
                var indexOfTag = value.IndexOf("大写：");
                value = value.Substring(3, indexOfTag - 3).Trim();
                pItem.Value = value;
            }
            else
            {
                pItem.Value = value;
            }

            pItem.ContentValue = ccValue;
        }

        /// <summary>
        /// 取得单位相关值，并重置Price相关值
        /// </summary>
        /// <param name="pItem"></param>
        private void GetUnitAndResetPrice(PriceItem pItem)
        {
            // A currency in brackets is normalised to ASCII brackets. For "元（人民币）" the name
            // becomes "人民币" and unitStr is cut to "元". This works on a local copy, so the unitStr
            // field keeps the bracket for later calls.
            var unitStr = this.unitStr;
            if (unitStr.Contains("(") || unitStr.Contains("（"))
            {
                unitStr = unitStr.Replace("（", "(").Replace("）", ")");
                pItem.CurrencyName =
                    unitStr.Substring(unitStr.IndexOf("(") + 1, unitStr.IndexOf(")") - unitStr.IndexOf("(") - 1);
                var moneyList = GetMoneyProp(pItem);
                pItem.CurrencyCode = moneyList != null ? moneyList.CurrencyCode : string.Empty; //从系统参数配置中获取
                unitStr = unitStr.Substring(0, unitStr.IndexOf("("));
            }
            else if (unitStr.Contains("%"))
            {
                // A unit containing % clears the unit and the currency code; a unit with no
                // bracket defaults to 人民币 and CNY.
                pItem.CurrencyUnit = string.Empty;
                pItem.CurrencyCode = string.Empty;
            }
            else
            {
                //没有任何配置项的时候设置默认值
                pItem.CurrencyName = "人民币";
                pItem.CurrencyCode = "CNY";
            }

            var dgm = "";
            if (!string.IsNullOrEmpty(pItem.Value))
            {
                // The character class keeps only digits and dots, so "125,000.50元" becomes
                // "125000.50". With 万元 the figure is then multiplied by 10000, so "12.5" becomes
                // "125000".
                dgm = Regex.Replace(pItem.Value.ToString(), @"[^\d.\d]", "");
            }

            if (!string.IsNullOrEmpty(pItem.Value))
            {
                if (isWanYuan)
                {
                    double.TryParse(dgm, out var result);
                    pItem.Value = (result * 10000).ToString();
                }
                else
                {
                    pItem.Value = dgm;
                }
            }

            // Unit gets the local copy, which has already been cut before any bracket.
            pItem.Unit = unitStr;
        }

        /// <summary>
        /// 得到html中表格的字符串（去除隐藏列）
        /// </summary>
        /// <param name="xmlPath"></param>
        /// <returns></returns>
        private string GetGridHtmlString(string xmlPath)
        {
            try
            {
                // Reads the saved grid XML as a Table and removes the hidden columns from every
                // row by position, going from the end so the lower indexes stay valid. The table
                // is then serialized back into a UTF-8 string.
                var tableInfo = new Table();
                tableInfo = XmlSerializerHelper.DeserializerFromFile<Table>(xmlPath, "table");
                if (tableInfo != null)
                {
                    if (notVisibleColList != null)
                    {
                        foreach (var item in tableInfo.Tr)
                        {
                            for (var td = item.Td.Count - 1; td >= 0; td--)
                            {
                                if (notVisibleColList.Contains(td))
                                {
                                    item.Td.RemoveAt(td);
                                }
                            }
                        }
                    }
                }

                // Any error, including a null result from reading the file, shows a message and
                // returns an empty string.
                var ser = new XmlSerializer(tableInfo.GetType());
                //创建Stream对象
                var stream = new MemoryStream();
                //把对象序列化到流
                ser.Serialize(stream, tableInfo);
                //获取字节流中的数据
                var resultStr = Encoding.UTF8.GetString(stream.ToArray());

                //关闭字节流
                stream.Close();

                return resultStr;
            }
            catch (Exception ex)
            {
                FrmMessage.ShowModal("系统处理报价表数据时出错，请重新打开再试");
                LogHelper.WriteLog("生成pdf去除隐藏列时出错", ex);
            }

            return "";
        }

        #endregion 格式化保存到XML数据

        /// <summary>
        /// 转换大小写
        /// </summary>
        /// <param name="lowerPrice"></param>
        private string ConvertUpperPrice(string lowerPrice)
        {
            try
            {
                // The text must parse as a decimal. If it does not, the error is logged and the
                // amount in words is empty.
                var lowerPriceValue = decimal.Parse(lowerPrice);

                return new Comm.Library.RMBConvert().RMBMoney(lowerPriceValue);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// 从粘贴板粘贴文本到表格
        /// </summary>
        /// <param name="excelStr"></param>
        /// <param name="g"></param>
        private void ConverFromExcelToGrid(string excelStr, Grid g)
        {
            // isImportExcel stops the total from being recomputed for each cell written. It is
            // cleared on every early return, and the totals are computed once at the end.
            isImportExcel = true;
            var str = excelStr;

            // Lines are split on CRLF only, and empty lines are dropped; each line is split into
            // cells on tabs. The backward loop followed by Reverse keeps the original order.
            var rows = str.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            if (rows.Length == 0)
            {
                isImportExcel = false;
                return;
            }

            var lstRows = new List<string>();
            for (var di = rows.Length - 1; di >= 0; di--)
            {
                if (!string.IsNullOrEmpty(rows[di]))
                {
                    lstRows.Add(rows[di]);
                }
            }

            lstRows.Reverse();
            if (lstRows.Count == 0)
            {
                isImportExcel = false;
                return;
            }

            var sel = gridMulPrice.Selection.GetSelectionRegion();
            // The paste starts at the top-left cell of the first selected range, and the header
            // row maps to row 1. A selection must exist, because m_RangeCollection[0] is read.
            var curRow = sel.m_RangeCollection[0].Start.Row == 0 ? 1 : sel.m_RangeCollection[0].Start.Row;
            var curCol = sel.m_RangeCollection[0].Start.Column;

            //当表格中粘贴的数据超出表格的大小的时候，自动添加行数 
            if (g.RowsCount - curRow < lstRows.Count)
            {
                var cellMaxRow = lstRows.Count - (g.RowsCount - curRow);
                //当不允许自动添加新行的时候只粘贴表格剩余可用行
                if (this.mulTableInfo.IsForbidAddNewRow)
                {
                    for (var c = 0; c < cellMaxRow; c++)
                    {
                        lstRows.RemoveAt(lstRows.Count - 1);
                    }

                    cellMaxRow = 0;
                }

                for (var c = 0; c < cellMaxRow; c++)
                {
                    InserRowMethod(gridMulPrice.Rows.Count, true);
                }

                ResetGridSize();
            }

            // Column types come from row 0 of the saved XML, not from the live grid.
            var multiTable = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(mulPriceXmlPath, "table");
            if (!(multiTable != null && multiTable.SourceGridRows != null) ||
                multiTable.SourceGridRows.Count == 0)
            {
                LogHelper.WriteLog("导入/粘贴数据时，分项报价表xml数据为空");
                isImportExcel = false;
                return;
            }

            //优化：不是每一行都进行一次配置的读取
            var maxCellLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
            for (var i = 0; i < lstRows.Count; i++)
            {
                var copyDatas = lstRows[i].Split('\t');

                // The values used from each line are capped at the number of columns from curCol
                // onward, minus the hidden count. With 10 columns, a start at column 2 and one
                // hidden column, at most 7 values are used.
                var cellMaxColumn = g.ColumnsCount - curCol - notVisibleColList.Count < copyDatas.Length
                    ? g.ColumnsCount - curCol - notVisibleColList.Count
                    : copyDatas.Length;

                for (var j = 0; j < cellMaxColumn; j++)
                {
                    //是否可以编辑的行
                    var rowCanPaste = false;

                    // Quote characters that a spreadsheet copy adds around cells are stripped from
                    // both ends.
                    copyDatas[j] = copyDatas[j].Trim(new char[] { '"' });

                    // The j-th value goes to the j-th visible column from curCol, so hidden
                    // columns are skipped rather than overwritten.
                    var currentColIndex = visibleColList[visibleColList.FindIndex(c => c >= curCol) + j];
                    var singleRow = multiTable.SourceGridRows[0];

                    //判断粘贴的数据的目的列是数字列或价格列，并且数据不为空时，只能为正数
                    var colType = singleRow.SourceGridColumns[currentColIndex].Type ?? "string";
                    // A value for a number-typed column, or for the price, number or tax-rate
                    // columns, must parse as a positive number. A bad value shows a message and
                    // skips only that cell.
                    if (colType == "number" || priceColIndex == currentColIndex || numberColIndex == currentColIndex || singlePriceColIndex == currentColIndex
                        || noTaxPriceColIndex == currentColIndex || noTaxSinglePriceColIndex == currentColIndex || taxRateColIndex == currentColIndex)
                    {
                        var pasterStr = copyDatas[j];
                        if (!string.IsNullOrEmpty(pasterStr))
                        {
                            double x = -2;
                            if (!double.TryParse(pasterStr, out x) || x <= 0)
                            {
                                FrmMessage.ShowModal($"第{curRow + i}行第{currentColIndex + 1} 列必须是正数！");
                                continue;
                            }
                        }
                    }
                    // An over-long value is skipped in the same way, after a message.
                    if (copyDatas[j].Length > maxCellLength)
                    {
                        FrmMessage.ShowModal($"第{curRow + i}行{currentColIndex + 1}列 数据超过最大长度限制{maxCellLength}个字符");
                        continue;
                    }

                    //tag数据类型写入
                    if (gridMulPrice.Rows[curRow + i].Tag != null && gridMulPrice.Rows[curRow + i].Tag is string)
                    {
                        var tag = gridMulPrice.Rows[curRow + i].Tag as string;
                        if (tag != "buildByOneselfRow")
                        {
                            rowCanPaste = true;
                        }
                    }
                    else
                    {
                        rowCanPaste = true;
                    }

                    // A row whose Tag is the string buildByOneselfRow takes every value. Any other
                    // row writes only into editable columns, or into any column when the setting
                    // is "true" and no column is hidden.
                    if (rowCanPaste)
                    {
                        //当前列是编辑列&绝对性可以编辑多项报价表中的行数据
                        if (editColList.Contains(currentColIndex) ||
                            (isAbsolutelyCanEditMulPriceRowData.Equals("true") && !(notVisibleColList.Count > 0)))
                        {
                            //覆盖这一个单元格的值
                            g[curRow + i, currentColIndex].Value = copyDatas[j];
                        }
                    }
                    else
                    {
                        //覆盖这一个单元格的值
                        g[curRow + i, currentColIndex].Value = copyDatas[j];
                    }
                }
            }

            isImportExcel = false;

            // The totals are computed once for the whole paste.
            ReCalcTotalPrice(gridMulPrice);
            
        }

        /// <summary>
        /// 检查导入文件是否存在
        /// </summary>
        /// <param name="priceSheet"></param>
        /// <returns></returns>
        private bool CheckImportFile(ISheet priceSheet)
        {
            // Finds the header row by matching Excel column 0 against the header of the first
            // visible column, and sets startRowIndex to the row after it; each later match
            // replaces the earlier one. The header must have exactly as many cells as there are
            // visible columns, and each non-null cell must equal the grid header. Without a match
            // the result is false.
            var result = true;
            var isExport = false;
            var currentRowCount = priceSheet.FirstRowNum;
            var impColsCount = 0;
            if (visibleColList != null)
            {
                //获取所有可见列（第一行有列）
                impColsCount = visibleColList.Count;
            }

            try
            {
                //导出的Excel的第一行
                var vci = visibleColList[0];//index
                var headOne = gridMulPrice[0, vci].Value.ToString();
                foreach (IRow row in priceSheet)
                {
                    if (row != null && row.GetCell(0) != null && headOne == row.GetCell(0).ToString().Trim())
                    {
                        //找到第一行：结束行为数据行的开始
                        isExport = true;
                        startRowIndex = row.RowNum + 1;

                        if (impColsCount != row.Cells.Count)   //表头列数不一致
                        {
                            return false;
                        }

                        for (var i = 0; i < visibleColList.Count; i++)
                        {
                            int visibleColIndex = visibleColList[i];
                            if (row.GetCell(i) != null)
                            {
                                if (gridMulPrice[0, visibleColIndex].Value.ToString().Trim() != row.GetCell(i).ToString().Trim())
                                {
                                    result = false;
                                    break;
                                }
                            }
                        }
                    }

                    currentRowCount++;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.ToString());
                // The exception is logged in full and rethrown as a new Exception that carries
                // only its message.
                throw new Exception(ex.Message);
            }

            if (!isExport)
            {
                return false;
            }
            else
            {
                return result;
            }
        }

        /// <summary>
        /// 检查导入数据的每一行
        /// </summary>
        /// <returns></returns>
        private bool CheckImportFileRowData(ProcessStatus process, ISheet priceSheet, List<int> systemRowList, out string message)
        {
            // systemRowList maps Excel data rows, counted from startRowIndex, to grid rows. The
            // sheet must have at least as many data rows as the list. Then every non-editable
            // visible cell that has a value must match the Excel cell text after trimming, so a
            // fixed name on grid row 4 must appear unchanged in the file.
            message = "";
            var result = true;
            var ppValue = "";
            var currentRowCount = priceSheet.FirstRowNum;
            try
            {
                process.Message = "正在校验行数...";
                process.Percentage = 0;
                if (systemRowList.Count > (priceSheet.LastRowNum + 1) - startRowIndex)
                {
                    BaseCommonHelper.ControlInvoke(this, () => FrmMessage.ShowModal("导入的数据行数少于招标规定的行数"));
                    return false;
                }

                for (var i = 0; i < systemRowList.Count; i++) //gridrowIndex 为表格的序号，i为excel表格的序号
                {
                    process.Message = $"正在校验数据,共{systemRowList.Count}条数据,当前正在导入第{i + 1}条,剩余{systemRowList.Count - i}条";
                    // Percentage of rows checked; row 3 of 12 gives 25.
                    process.Percentage = (i + 1) * 100 / (systemRowList.Count * 1.0);
                    bool isPpRow = false;
                    var row = priceSheet.GetRow(startRowIndex + i);
                    if (row == null) continue;
                    var gridrowIndex = systemRowList[i];
                    for (var j = 0; j < visibleColList.Count; j++)
                    {
                        var visibleColIndex = visibleColList[j];
                        // The first visible column is skipped when its cell is merged across
                        // several columns.
                        if (j == 0 && gridMulPrice[gridrowIndex, visibleColIndex] != null && gridMulPrice[gridrowIndex, visibleColIndex].Value != null && gridMulPrice[gridrowIndex, visibleColIndex].Range.ColumnsCount > 1)
                        {
                            continue;
                        }

                        //暂时不校验空白格
                        if (!editColList.Contains(visibleColIndex))
                        {
                            if (gridMulPrice[gridrowIndex, visibleColIndex].Value != null)
                            {
                                if (gridMulPrice[gridrowIndex, visibleColIndex].Value.ToString().Trim() != (row.GetCell(j) == null ? "" : row.GetCell(j).ToString().Trim()))
                                {
                                    BaseCommonHelper.ControlInvoke(this, () => FrmMessage.ShowModal($"导入第{gridrowIndex}行第{j + 1}列中的数据与招标文件规定不符"));
                                    //暂停校验
                                    return false;
                                }
                            }
                        }
                    }

                    if (!result)
                    {
                        break;
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.ToString());
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 检查导入字段长度是否超过限制
        /// </summary>
        /// <param name="priceSheet"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        private bool CheckImportEditorLength(ISheet priceSheet, out string message)
        {
            message = "";
            //优化：不是每一行都进行一次配置的读取
            var maxCellLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
            // Checks every cell below the sheet's first row against the configured limit and
            // reports the first over-long one. The row number in the message is NPOI's zero-based
            // row index.
            var currentRowCount = priceSheet.FirstRowNum + 1;
            for (var r = currentRowCount; r <= priceSheet.LastRowNum; r++)
            {
                var row = priceSheet.GetRow(r);
                if (row == null) continue;
                for (int c = 0; c < row.LastCellNum; c++)
                {
                    var cell = row.GetCell(c);
                    if (cell != null && cell.ToString().Length > maxCellLength)
                    {
                        message = $"导入数据的 第{r}行{c + 1}列 数据超过最大长度限制{maxCellLength}个字符";
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 检查文字不允许输入或者粘贴超过max值
        /// </summary>
        /// <param name="grid"></param>
        private void CheckCopyLength(Grid grid)
        {
            //表格内粘贴只能在选择位置粘贴
            var sel = grid.Selection.GetSelectionRegion();
            // Pastes the clipboard text into the top-left cell of the selection after two checks.
            // The length after replacing the selected text must stay within the limit, and number
            // columns of gridMulPrice accept only text that parses as a double. Focus moves to
            // lblName first, so the open editor closes before Value is set.
            if (sel != null)
            {
                // m_RangeCollection must hold at least one range. The cell's editor must be a
                // SourceGrid TextBox for the cast below.
                var curRow = sel.m_RangeCollection[0].Start.Row == 0 ? 1 : sel.m_RangeCollection[0].Start.Row;
                var curCol = sel.m_RangeCollection[0].Start.Column;
                var copyData = Clipboard.GetText();
                if (!string.IsNullOrEmpty(copyData))
                {
                    if (grid[curRow, curCol] != null)
                    {
                        //限制文本的最大输入
                        var maxCellLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                        var beforeText = "";
                        var selectLength = 0;

                        var c = (TextBox)grid[curRow, curCol].Editor;
                        selectLength = c.Control.SelectionLength;

                        beforeText = c.Control.Text;
                        var currentLength = beforeText.Length;
                        if (copyData.Length + currentLength - selectLength > maxCellLength)
                        {
                            //还原成输入之前的样子
                            grid[curRow, curCol].Value = beforeText;
                            FrmMessage.ShowModal($"您录入的长度已超过最大长度，最大长度为{maxCellLength}");
                            return;
                        }

                        if (grid.Name == gridMulPrice.Name && IsNumberColumn(curCol))
                        {
                            if (!double.TryParse(copyData, out _))
                            {
                                FrmMessage.ShowModal("只能粘贴数字");
                                return;
                            }
                        }

                        //让当前文本框失去焦点
                        lblName.Focus();
                        grid[curRow, curCol].Value = copyData;
                    }
                }
            }
        }

        /// <summary>
        /// 获取货币属性
        /// </summary>
        /// <param name="pItem"></param>
        /// <returns></returns>
        private PriceModels.Model.MoneyProptyList GetMoneyProp(PriceItem pItem)
        {
            string[] stra;
            // Reads the gxebdprice_bidCurrency app setting, with a single CNY entry as the
            // default, and uses only its first value. That value holds comma-separated
            // code|name|unit entries. The entry whose name matches the item's CurrencyName is
            // returned, or null when none matches.
            var bidCurrency = ConfigurationManager.AppSettings.GetValues("gxebdprice_bidCurrency");
            if (bidCurrency != null && bidCurrency.Length > 0)
            {
                stra = bidCurrency;
            }
            else
            {
                stra = new string[] { "CNY|人民币|元" };
            }

            var list = GetMoneyProps(stra[0]);

            return list.Find(c => c.CurrencyName.Equals(pItem.CurrencyName.Value));
        }

        /// <summary>
        /// 获取货币属性
        /// </summary>
        /// <returns></returns>
        private List<PriceModels.Model.MoneyProptyList> GetMoneyProps(string moneyAppConfig)
        {
            var list = new List<PriceModels.Model.MoneyProptyList>();
            try
            {
                // An entry with fewer than three parts throws inside the loop. The entries parsed
                // before it are kept, and the error is logged.
                var temp = moneyAppConfig.Split(',');
                for (var i = 0; i < temp.Length; i++)
                {
                    var t = temp[i].Split('|');
                    list.Add(new PriceModels.Model.MoneyProptyList
                    {
                        CurrencyCode = t[0],
                        CurrencyName = t[1],
                        Unit = t[2],
                    });
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("异常：", e);
            }

            return list;
        }

        #endregion 保存数据到XML和转换数据为html

        #region 对接口的实现

        /// <summary>
        /// Every cell may take focus.
        /// </summary>
        public bool CanReceiveFocus(CellContext sender, EventArgs e)
        {
            return true;
        }

        /// <summary>
        /// A click hides any cell tooltip by reusing the mouse-leave logic.
        /// </summary>
        public void OnClick(CellContext sender, EventArgs e)
        {
            OnMouseLeave(sender, e);
        }

        /// <summary>
        /// The callbacks with empty bodies are required by IController and do nothing here.
        /// </summary>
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
            // On gridTotal, Ctrl+V pastes the clipboard text into the focused cell, except in
            // column 0 and on the bid price row. Text longer than the configured limit is refused
            // with a message.
            var grid = sender.Grid as Grid;
            if (grid.Name == "gridTotal")
            {
                //按下了Ctrl+V 且 焦点在gridTotal上
                if (e.Control && e.KeyCode == Keys.V && gridTotal.Focused)
                {
                    //不让第一列粘贴数据,报价行也不允许粘贴
                    if (sender.Position.Column == 0 || sender.Position.Row == bidPriceRowIndex)
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        var copyData = Clipboard.GetText();
                        if (!string.IsNullOrEmpty(copyData))
                        {
                            var maxCellLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                            var lengthSelect = sender.Cell.ToString().Length;
                            if (copyData.Length > maxCellLength)
                            {
                                FrmMessage.ShowModal($"您录入的长度已超过最大长度，最大长度为{maxCellLength}");
                                e.Handled = true;
                            }
                            else
                            {
                                sender.Value = copyData;
                            }
                        }
                    }
                }
            }
            else if (grid.Name == "gridMulPrice")
            {
                if (e.Control && e.KeyCode == Keys.V && gridTotal.Focused)
                {
                    var excelStr = Clipboard.GetText();
                    if (!string.IsNullOrEmpty(excelStr))
                    {
                        ConverFromExcelToGrid(excelStr, gridMulPrice);
                    }
                }
            }
        }

        /// <summary>
        /// 禁止输入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnKeyPress(CellContext sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)8)
            {
            }
            else
            {
                if (!IsNumberColumn(sender.Position.Column)) //当前焦点所在列不是数字列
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
            // Shows the cell text as a tooltip on the grid when the measured text is wider than
            // twice the column width minus 8 pixels; otherwise any tooltip is cleared. For a
            // column 100 pixels wide, text measuring over 192 pixels gets a tooltip.
            if (sender.Value != null && !string.IsNullOrEmpty(sender.Value.ToString()))
            {
                var currentGrid = sender.Grid as Grid;
                var currentCell = sender.Cell as Cell;
                var width = ((ColumnInfo)currentGrid[sender.CellRange.Start.Row, sender.CellRange.Start.Column].Column).Width;

                var size = sender.Measure(new Size());
                if ((width - 4) * 2 < size.Width)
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
        /// Clears the grid's tooltip and hides it.
        /// </summary>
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
        /// 值变化后自动重新计算
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnValueChanged(CellContext sender, EventArgs e)
        {
            //当isLoading为真的时候，不重新计算
            if (!isLoading)
            {
                // Any change outside InitForm marks the data as changed, including changes in
                // gridTotal.
                Consts.mulPriceGridChanged = true;
                var srg = sender.Grid as Grid;
                if (srg.Name == gridMulPrice.Name)
                {
                    //多项里面的数据变化了则总表中的数据更新
                    if (!isCalc)
                    {
                        isCalc = true;
                        try
                        {
                            // Group-buy templates use the summing calculation, and other tables
                            // use the quote-method formulas. The changed column is the end column
                            // of the cell's range, so a merged cell reports its rightmost column.
                            if (bidPriceTableItemInfo.IsGroupBuyTemplate)
                            {
                                ReCalcGroupBuyTemplateRowPrice(srg, sender.Position.Row, sender.CellRange.End.Column);
                            }
                            else
                            {
                                //计算含税价格和无税价格
                                ReCalcRowPrice(srg, sender.Position.Row, sender.CellRange.End.Column);
                            }
                            //总额
                            ReCalcTotalPrice(srg);

                            // Sub-totals run after the grand total with the same changed column. For
                            // an ordinary row both total columns are also summed, since the row
                            // recalculation may have changed them.
                            ReCalcSubTotalPrice(srg, sender.Position.Row, sender.CellRange.End.Column);
                            if (!calcRowsInfo.ContainsKey(sender.Position.Row))
                            {
                                if (priceColIndex != -1) ReCalcSubTotalPrice(srg, sender.Position.Row, priceColIndex);
                                if (noTaxPriceColIndex != -1) ReCalcSubTotalPrice(srg, sender.Position.Row, noTaxPriceColIndex);
                            }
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

        #endregion 对接口的实现

        #region 对TABLE和界面元素初始化

        public void LoadData()
        {
            // Guarded by isLoaded, so a second call does nothing.
            if (isLoaded) return;
            isLoaded = true;
            // All three paths are rebuilt from Consts, replacing the constructor arguments.
            mulPriceFileItemPath = $@"{Consts.BidEditPath}\{Consts.bidPriceTableItemInfo.MulPriceItemXmlFileName}";
            mulPriceXmlPath = $@"{Consts.BidEditPath}\{Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName}";
            totalPriceXml = $@"{Consts.BidEditPath}\{Consts.bidPriceTableItemInfo.MulTotalPriceGridXMLFileName}";

            //对必要的文件重新校验检查
            if (!File.Exists(mulPriceXmlPath))
            {
                // A missing grid or total file shows an error with its code, is logged, and ends
                // the process.
                FrmErrorMessage.ShowFileLoseErrorModal("BPM001");
                LogHelper.WriteLog("缺失报价清单文件！");
                Environment.Exit(0);
            }

            if (!File.Exists(totalPriceXml))
            {
                FrmErrorMessage.ShowFileLoseErrorModal("BPM002");
                LogHelper.WriteLog("缺失报价文件！");
                Environment.Exit(0);
            }

            mulPriceFileItem =
                XmlSerializerHelper.DeserializerFromFile<MulPriceFileItem>(mulPriceFileItemPath);

            // The table is read here and read again by FileAnalyze.
            mulTableInfo = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(mulPriceXmlPath, "table");
            
            // The setting is stored as text; see the field for how it is compared.
            isAbsolutelyCanEditMulPriceRowData = ConfigurationManager.AppSettings.Get("isAbsolutelyCanEditMulPriceRowData");
            
            FileAnalyze();

            // The state right after loading counts as unchanged.
            Consts.mulPriceGridChanged = false;
        }

        #region 初始化表单

        public void InitForm()
        {
            // isLoading stays true while both grids are built, so OnValueChanged does nothing
            // during that time. It is cleared after the catch block, so also after an error.
            isLoading = true;
            try
            {
                lblName.Text = mulPriceFileItem.Name;
                lblTitle.Text = mulPriceFileItem.Title;
                //显示单位处理-避免重复单位处理
                if (mulPriceFileItem.Unit.Value.Contains("单位"))
                {
                    lblUnit.Text = mulPriceFileItem.Unit;
                }
                else
                {
                    // A unit without the word 单位 is shown as 单位：unit(currency).
                    lblUnit.Text = "单位：" + mulPriceFileItem.Unit + "(" + mulPriceFileItem.CurrencyName + ")";
                }
                //用户填表说明
                rtxtMemo.Text = mulPriceFileItem.Instruction.Value;

                // The company name box is placed just to the right of the title label.
                txtCompanyName.Location = new Point(lblTitle.Right, txtCompanyName.Top);
                //加载报价供应商单位名称
                txtCompanyName.Text = (string)mulPriceFileItem.TitleValue;

                // Builds gridMulPrice from its XML, with SetMultiCell for each cell and
                // SetMultiGrid registering the controller; no callback is given for rows.
                SourceGridDirector.Construct<BuilderBidding, ConductBidding>(gridMulPrice,
                    mulPriceXmlPath, SourceGridEnum.MultiPrice, SetMultiCell, null, SetMultiGrid);

                // Stores each row's quote method name in the Tag of its column-0 cell.
                BindingQuotePriceMethod(gridMulPrice);

                // Empty rows left in the saved XML are dropped right after the grid is built.
                DeleteEmptyRow(gridMulPrice);

                // LoadData has already checked that the total XML exists, so this branch builds
                // gridTotal and computes the total once, since OnValueChanged is off during
                // loading.
                if (!File.Exists(totalPriceXml))
                {
                    panel1.Visible = false;
                }
                else
                {
                    SourceGridDirector.Construct<BuilderBidding, ConductBidding>(gridTotal,
                        totalPriceXml, SourceGridEnum.TotalPrice, SetTotalCell, SetTotalRow, SetTotalGrid);

                    //计算总价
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

        #endregion 初始化表单

        /// <summary>
        /// 在主页面点击BidSave的时候调用
        /// </summary>
        /// <returns></returns>
        public bool BeforeSaveIsFillData()
        {
            var isCanSave = true;
            try
            {
                if (multiHasCalcType == MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather && indexColIndex > -1)
                {
                    for (var i = 0; i < gridMulPrice.RowsCount; i++)
                    {
                        var srg = (Cell)gridMulPrice[i, indexColIndex];
                    }
                }
            }
            catch (Exception e)
            {
                isCanSave = false;
                LogHelper.WriteLog(e.Message, e);
            }

            return isCanSave;
        }

        /// <summary>
        /// 绑定报价方式行
        /// </summary>
        public void BindingQuotePriceMethod(Grid grid)
        {
            try
            {
                // Row 0 is the header. For each later row, the Tag of the column-0 cell gets the
                // enum name RATE or DEFALULT as its QuotePriceMethodCode. RATE is chosen only when
                // the quote-method, single-price and total-price columns exist, there is no number
                // column, and the cell's code is "02". A row that fails is logged, and the loop
                // goes on.
                if (grid != null && grid.Rows != null && grid.Rows.Count > 0)
                {
                    //获取当前行的报价方式
                    //默认都是第一行为标题行
                    for (var i = 1; i < grid.Rows.Count; i++)
                    {
                        try
                        {
                            var priceMethod = QuotePriceMethod.DEFALULT;
                            if (quotePriceMethodIndex != -1 && numberColIndex == -1 && singlePriceColIndex != -1
                                && priceColIndex != -1)
                            {
                                if (grid[i, quotePriceMethodIndex] != null && grid[i, quotePriceMethodIndex].Tag != null)
                                {
                                    var srgColumn = grid[i, quotePriceMethodIndex].Tag as SourceGridCloumn;
                                    if (srgColumn != null)
                                    {
                                        if (!string.IsNullOrEmpty(srgColumn.QuotePriceMethodCode) && srgColumn.QuotePriceMethodCode.Equals("02"))
                                        {
                                            priceMethod = QuotePriceMethod.RATE;
                                        }
                                    }
                                }
                            }

                            ((SourceGridCloumn)grid[i, 0].Tag).QuotePriceMethodCode = priceMethod.ToString();
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog(ex.Message, ex);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message, e);
            }
        }

        /// <summary>
        /// 1、保存多项报价表的XML
        /// 2、保存价格总表GridTotal的XML
        /// 3、保存价格总表GridTotal的XML到报价表bidPrice.xml
        /// 4、生成报价PDF
        /// </summary>
        /// <returns></returns>
        public bool SaveData()
        {
            var isSuccess = false;
            try
            {
                // Stops before any file is written when the total cell shows the out-of-range text
                // from TotalPriceCalc.
                if (gridTotal[totalRowIndex, 1] != null && gridTotal[totalRowIndex, 1].Value != null && gridTotal[totalRowIndex, 1].Value.Equals("总报价超出最大范围(范围:0 - 10000亿 之间)"))
                {
                    BaseCommonHelper.ControlInvoke(this, () => FrmMessage.ShowModal("总报价超出最大范围(范围:0 - 10000亿 之间)"));
                    return isSuccess;
                }
                //删除空行
                DeleteEmptyRow(gridMulPrice);

                //保存未转换的多项报价表xml
                SaveGridXml();

                //保存总报价表xml
                ExportTotalXml();

                //生成报价表xml
                TotalGridXmlToPriceXml();

                //销毁当前正在使用的签章对象
                PdfEditorSign?.ClosePDFFile();

                // The files are written first; FrmCreatePricePdf then receives the alignment lists
                // and a list holding 1. Only OK clears the change flag, sets the watermark and
                // signature flags to "false" and marks the document as changed.
                var frmCreate = new FrmCreatePricePdf(rightColumnIndexList, centerColumnIndexList, new List<int>() { 1 });
                if (frmCreate.ShowDialog() == DialogResult.OK)
                {
                    Consts.mulPriceGridChanged = false;
                    Consts.bidPriceFileItem.IsHaveWaterMark = "false";
                    Consts.bidPriceFileItem.IsHaveSignature = "false";
                    Consts.isChangedDoc = true;
                    isSuccess = true;
                }
                else
                {
                    isSuccess = false;
                }
            }
            catch (Exception exception)
            {
                // Any error shows its message, and the method returns false.
                LogHelper.WriteLog(exception.Message, exception);
                FrmMessage.ShowModal(exception.Message);
            }

            return isSuccess;
        }

        public bool IsImportingOrExporting { get; set; }

        /// <summary>
        /// 多项报价表提醒窗口对象，主要用于控制导出Excel对话框以及导出PDF对话框等对话框，要求用户等待
        /// </summary>
        public Control ReminderForm => this;

        /// <summary>
        /// 创建临时总报价的XML配置文件
        /// </summary>
        public void CreateTempTotalGridXmlToPriceXml()
        {
            try
            {
                // Writes BidPriceTemp.xml from gridTotal and leaves BidPrice.xml untouched. A row
                // whose column-0 cell has RowType totalPrice becomes the main item: its two-line
                // value is cut to the figures, only digits and dots are kept, and 万元 values are
                // multiplied by 10000. Every other row is copied with its raw text as both Value
                // and ContentValue. Errors are only logged.
                var bidPriceInfoList = new BidPriceInfoList();

                var bidPriceInfo = new BidPriceInfo();
                bidPriceInfoList.BidPriceItems.Add(bidPriceInfo);

                bidPriceInfo.PriceItem = null;
                bidPriceInfo.PriceDetailFileName = Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName;

                for (var i = 0; i < gridTotal.RowsCount; i++)
                {
                    var cell1 = (Cell)gridTotal[i, 0];

                    //总价行
                    if (cell1.RowType == "totalPrice")
                    {
                        var priceItem = new PriceItem();

                        //名称值
                        if (cell1.Value != null)
                        {
                            priceItem.Name = cell1.Value.ToString();
                        }

                        var cell2 = (Cell)gridTotal[i, 1];

                        if (cell2.Value != null)
                        {
                            var value = cell2.Value.ToString().Trim();
                            var ccValue = cell2.Value.ToString().Trim();
                            if (value.StartsWith("小写：") && value.Contains("大写："))
                            {
                                var indexOfTag = value.IndexOf("大写：");
                                value = value.Substring(3, indexOfTag - 3);
                                priceItem.Value = value.Trim();
                            }
                            else
                            {
                                priceItem.Value = value;
                            }

                            priceItem.ContentValue = ccValue;
                        }

                        var dgm = "";
                        if (!string.IsNullOrEmpty(priceItem.Value))
                        {
                            dgm = Regex.Replace(priceItem.Value.ToString(), @"[^\d.\d]", "");
                        }

                        priceItem.Unit = unitStr;

                        if (!string.IsNullOrEmpty(priceItem.Value))
                        {
                            if (isWanYuan)
                            {
                                double.TryParse(dgm, out var result);
                                priceItem.Value = (result * 10000).ToString();
                            }
                            else
                            {
                                priceItem.Value = dgm;
                            }
                        }

                        bidPriceInfo.PriceItem = priceItem;
                    }
                    else
                    {
                        var priceItem = new PriceItem();

                        //非总价行
                        var cell = (Cell)gridTotal[i, 0];

                        if (cell.Value != null)
                        {
                            priceItem.Name = cell.Value.ToString();
                        }

                        var cell2 = (Cell)gridTotal[i, 1];

                        if (cell2.Value != null)
                        {
                            priceItem.Value = cell2.Value.ToString();
                            priceItem.ContentValue = cell2.Value.ToString();
                        }

                        bidPriceInfo.PriceItems.Add(priceItem);
                    }
                }

                var txtPricePath = BidEditPath + "\\BidPriceTemp.xml";
                XmlSerializerHelper.SerializerToFile(bidPriceInfoList, "bidPriceList", txtPricePath);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message, e);
            }
        }

        /// <summary>
        /// 让表格失去焦点
        /// </summary>
        public void LoseFocus()
        {
            // Moves focus to the export label through ControlInvoke, so that an open cell editor
            // commits its value.
            BaseCommonHelper.ControlInvoke(this, () => lblExportModel.Focus());
            var tmp = false;

            BaseCommonHelper.ControlInvoke(this, () =>
            {
                tmp = gridMulPrice.Focused;
            });
        }

        #endregion 对TABLE和界面元素初始化

        #region 多项报价表必填校验

        /// <summary>
        /// 获取总报价必填行
        /// </summary>
        private void GetTotalIsMust()
        {
            try
            {
                // Records the rows of the saved total XML whose second column has IsMustFillCell
                // set. CheckTotalIsMust calls this only while the list is empty.
                var totalGrid = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(totalPriceXml, "table");

                if (totalGrid == null || totalGrid.SourceGridRows == null || totalGrid.SourceGridRows.Count == 0)
                {
                    LogHelper.WriteLog("总报价表xml数据为空");
                }

                for (var r = 0; r < totalGrid.SourceGridRows.Count; r++)
                {
                    var totalRow = totalGrid.SourceGridRows[r];
                    if (totalRow == null)
                        continue;
                    if (totalRow.SourceGridColumns[1].IsMustFillCell)
                    {
                        totalIsMustRowList.Add(r);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("初始化表格数据出错！", ex);
            }
        }

        /// <summary>
        /// 检验总报价必填
        /// </summary>
        /// <returns></returns>
        public bool CheckTotalIsMust()
        {
            // Loads the required rows on first use. The first required total cell that is empty
            // shows a message with its row name, and the method returns false.
            if (totalIsMustRowList?.Count <= 0)
            {
                GetTotalIsMust();
            }
            foreach (var rowIndex in totalIsMustRowList)
            {
                if (gridTotal[rowIndex, 1] != null && (gridTotal[rowIndex, 1].Value == null || string.IsNullOrEmpty(gridTotal[rowIndex, 1].Value.ToString())))
                {
                    FrmMessage.ShowModal($"{gridTotal[rowIndex, 0].Value}为必填项，请填写后再试！");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 检验多项报价表80%必填列
        /// </summary>
        /// <returns></returns>
        public bool CheckMulIsMust()
        {
            // Checks every data row against every required column and stops at the first empty
            // cell; the message gives the row index and a one-based column number.
            if (mulIsMustColList?.Count <= 0)
            {
                return true;
            }

            for (var r = 1; r < gridMulPrice.RowsCount; r++)
            {
                foreach (var columnIndex in mulIsMustColList)
                {
                    if (gridMulPrice[r, columnIndex] != null && (gridMulPrice[r, columnIndex].Value == null || string.IsNullOrEmpty(gridMulPrice[r, columnIndex].Value.ToString())))
                    {
                        FrmMessage.ShowModal($"第{r}行{columnIndex + 1}列为必填项，请填写后再试！");
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 检验序号是否正确合理
        /// 规则：1）序号不能为空；2）子级序号必须是前一行序号的子级；3）第一行序号必须是1；4）序号不能重复且不能断层
        /// </summary>
        /// <returns></returns>
        public bool CheckMulNumColIsValidate()
        {
            //逻辑校验
            if (multiHasCalcType == MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather && indexColIndex > -1)
            {
                List<string> listIndexs = new List<string>();
                string lastValue = "";
                // Walks the rows in order, comparing each index with the index of the previous row
                // that had data (lastValue).
                for (var i = 1; i < gridMulPrice.RowsCount; i++)
                {
                    if (RowIsHaveData(gridMulPrice, i))
                    {
                        if (gridMulPrice[i, indexColIndex] != null && gridMulPrice[i, indexColIndex].Value != null && !string.IsNullOrEmpty(gridMulPrice[i, indexColIndex].Value.ToString()))
                        {
                            string indexValue = gridMulPrice[i, indexColIndex].Value.ToString().Trim();
                            if (i == 1)
                            {
                                if (indexValue != "1")
                                {
                                    MessageBox.Show($"第{i}行序号应该是1，请确认", "提示");
                                    return false;
                                }
                            }

                            if (listIndexs.Contains(indexValue))
                            {
                                MessageBox.Show($"第{i}行的序号【{indexValue}】重复存在，请确认", "提示");
                                return false;
                            }

                            // Compared with the previous index, a deeper index must start with the
                            // previous one and end in ".1", as in 1.1 after 1. At the same or a
                            // shallower depth, the last part must be one more than the previous
                            // index's part at that depth: 1.3 after 1.2, or 2 after 1.1 (comparing
                            // 2 with 1).
                            if (!string.IsNullOrEmpty(lastValue))
                            {
                                var strLastValueArr = lastValue.Split('.');
                                var strvalueArr = indexValue.Split('.');
                                //1,1.1,1.2
                                if (indexValue.Contains(".") && strvalueArr.Length > strLastValueArr.Length)
                                {
                                    var strNewValue = indexValue.Substring(0, indexValue.LastIndexOf('.'));
                                    if (!lastValue.StartsWith(strNewValue))
                                    {
                                        MessageBox.Show($"第{i}行的序号【{indexValue}】不是前一行序号的子级（例：2.1与1；1.1.1与1，正确应为：1.1与1；1.1.1与1.1），请重新录入", "提示");
                                        return false;
                                    }
                                }
                                if (strvalueArr.Length <= strLastValueArr.Length)
                                {
                                    var current = Convert.ToInt32(strLastValueArr[strvalueArr.Length - 1]);
                                    var newIndex = Convert.ToInt32(strvalueArr[strvalueArr.Length - 1]);
                                    if ((newIndex - current) != 1)
                                    {
                                        MessageBox.Show($"第{i}行的序号【{indexValue}】与前一行序号出现断层（例：1.3与1.1；3与1.1，正确应为：1.2与1.1；2与1.1），请重新录入", "提示");
                                        return false;
                                    }
                                }
                                else
                                {
                                    //1，1.2
                                    if (!indexValue.EndsWith(".1"))
                                    {
                                        MessageBox.Show($"第{i}行的序号【{indexValue}】与前一行序号出现断层（例：1.2与1，正确应为：1.1与1），请重新录入");
                                        return false;
                                    }

                                }
                            }

                            lastValue = indexValue;
                            if (!listIndexs.Contains(indexValue))
                            {
                                listIndexs.Add(indexValue);
                            }
                        }
                        else
                        {
                            MessageBox.Show($"第{i}行的序号不能为空，请重新录入", "提示");
                            return false;
                        }

                    }
                    else
                    {
                        //不是最后一行空行
                        if (i != gridMulPrice.RowsCount - 1)
                        {
                            MessageBox.Show($"第{i}行的序号不能为空，请重新录入", "提示");
                            return false;
                        }
                    }

                }
            }

            return true;
        }


        /// <summary>
        /// 判断一行是否有数据
        /// </summary>
        /// <param name="mulPriceGrid"></param>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        public bool RowIsHaveData(Grid mulPriceGrid, int rowIndex)
        {
            // True when any cell in the row has non-empty text; any exception, such as a row index
            // out of range, gives false.
            var hasData = false;
            try
            {
                if (mulPriceGrid.Rows[rowIndex] == null) return false;
                for (var i = 0; i < mulPriceGrid.ColumnsCount; i++)
                {
                    if ((mulPriceGrid[rowIndex, i] != null && mulPriceGrid[rowIndex, i].Value != null && !string.IsNullOrEmpty(mulPriceGrid[rowIndex, i].Value.ToString())))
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
        /// 检验多项报价和总报价必填
        /// </summary>
        /// <returns></returns>
        public bool CheckMulAndTotalIsMust()
        {
            // Runs the required-column check, the index rules and the required-total check in that
            // order, stopping at the first failure so only one message shows.
            if (!CheckMulIsMust() || !CheckMulNumColIsValidate() || !CheckTotalIsMust())
            {
                return false;
            }

            return true;
        }

        #endregion 多项报价表必填校验

        /// <summary>
        /// 填表说明
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labImport_Click(object sender, EventArgs e)
        {
            ImportTips();
        }

        /// <summary>
        /// 填报说明弹出的pdf
        /// </summary>
        private static void ImportTips()
        {
            try
            {
                // Prefers the rate-specific instructions PDF in the template folder and falls back
                // to the general one. The file is started through Process.Start, and nothing
                // happens when neither file exists.
                var tipPath = System.IO.Path.Combine(ApplicationConsts.GetBidMakerTemplatePath(), "报价填写说明Rate.pdf");
                if (!System.IO.File.Exists(tipPath)) tipPath = System.IO.Path.Combine(ApplicationConsts.GetBidMakerTemplatePath(), "报价填写说明.pdf");
                if (System.IO.File.Exists(tipPath))
                {
                    System.Diagnostics.Process.Start(tipPath);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        private void labUpf_Click(object sender, EventArgs e)
        {
            // A ratio that cannot be parsed becomes 0. This handler passes the ratio as it is and
            // the down handler negates it, so 5 means +5% here and −5% there.
            var result = 0D;
            double.TryParse(txtRatio.Text, out result);
            RevisePrice(result);
        }

        private void labDownf_Click(object sender, EventArgs e)
        {
            var result = 0D;
            double.TryParse(txtRatio.Text, out result);
            RevisePrice(-result);
        }

        private void txtRatio_KeyPress(object sender, KeyPressEventArgs e)
        {
            //基本约束
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8 && e.KeyChar != '.') //Backspace  
            {
                e.Handled = true;
                return;
            }

            if (e.KeyChar == 8)
            {
                // Passes the same event args to the form's OnKeyPress; Handled stays false, so the
                // box performs the deletion itself.
                base.OnKeyPress(e);
                return;
            }

            if (!char.IsNumber(e.KeyChar) && e.KeyChar != '\r' && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            // A dot is refused when one is already present. A dot typed at the start of an empty
            // or fully selected box turns the text into "0." with the caret after it.
            if (e.KeyChar == '.')
            {
                if (this.txtRatio.Text.Contains("."))
                {
                    e.Handled = true;
                }

                if (this.txtRatio.SelectionStart == 0)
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
                // For a digit, a box holding only "0" is cleared first, so typing 5 gives "5"
                // rather than "05". Otherwise the text after the key is built by removing the
                // selection and inserting the key at the caret. The key is blocked unless the
                // result is 1–12 digits without a leading zero, or a single digit, optionally
                // followed by a dot and up to two decimals; "12.3" plus "4" passes, and "12.34"
                // plus "5" is blocked.
                var text = txtRatio.Text.Trim();
                if (text.Equals("0"))
                {
                    txtRatio.Text = string.Empty;
                    e.Handled = false;
                    return;
                }

                if (!string.IsNullOrEmpty(txtRatio.SelectedText))
                {
                    text = text.Remove(txtRatio.SelectionStart, txtRatio.SelectionLength);
                }

                text = text.Insert(txtRatio.SelectionStart, e.KeyChar.ToString());
                e.Handled = !Regex.IsMatch(text, @"^([1-9]\d{0,11}|\d)(\.\d{0,2})?$");
            }
        }

        /// <summary>
        /// 【提供】报价修改公共接口
        /// </summary>
        /// <param name="ratio">浮动比例：正数为上浮；负数为下浮</param>
        private void RevisePrice(double ratio)
        {
            // IsLessThanZero returns true when the adjusted total stays above zero, so the
            // adjustment goes ahead only in that case.
            if (!IsLessThanZero(ratio)) return;
            // With a tax-rate column, only one column per row is scaled: the tax-inclusive single
            // price, or the total when there is no single-price column.
            if (taxRateColIndex != -1)
            {
                //总计算
                for (var i = 1; i < gridMulPrice.Rows.Count; i++)
                {
                    //含税
                    if (singlePriceColIndex != -1)
                    {
                        double tempPrice = 0;
                        if (gridMulPrice[i, singlePriceColIndex].Value != null)
                        {
                            double.TryParse(gridMulPrice[i, singlePriceColIndex].Value.ToString(), out tempPrice);
                        }
                        else
                        {
                            tempPrice = 0;
                        }

                        // Each value is multiplied by 1 + ratio / 100 and formatted; 113 with +5
                        // gives 113 × 1.05 = "118.65".
                        var res = tempPrice * (1 + ratio / 100);
                        gridMulPrice[i, singlePriceColIndex].Value = res.ToString(priceStrFormat);
                    }
                    //总价
                    else if (priceColIndex != -1)
                    {
                        double tempPrice = 0;
                        if (gridMulPrice[i, priceColIndex].Value != null)
                        {
                            double.TryParse(gridMulPrice[i, priceColIndex].Value.ToString(), out tempPrice);
                        }
                        else
                        {
                            tempPrice = 0;
                        }

                        var res = tempPrice * (1 + ratio / 100);
                        gridMulPrice[i, priceColIndex].Value = res.ToString(priceStrFormat);
                    }
                }

                return;
            }

            // Without a tax-rate column, only the first column found in this order is scaled:
            // no-tax single price, single price, no-tax total, total.
            for (var i = 1; i < gridMulPrice.Rows.Count; i++)
            {
                //单价 不含税>含税
                if (noTaxSinglePriceColIndex != -1)
                {
                    double tempPrice = 0;
                    if (gridMulPrice[i, noTaxSinglePriceColIndex].Value != null)
                    {
                        double.TryParse(gridMulPrice[i, noTaxSinglePriceColIndex].Value.ToString(), out tempPrice);
                    }
                    else
                    {
                        tempPrice = 0;
                    }

                    var res = tempPrice * (1 + ratio / 100);
                    gridMulPrice[i, noTaxSinglePriceColIndex].Value = res.ToString(priceStrFormat);
                }
                else if (singlePriceColIndex != -1)
                {
                    double tempPrice = 0;
                    if (gridMulPrice[i, singlePriceColIndex].Value != null)
                    {
                        double.TryParse(gridMulPrice[i, singlePriceColIndex].Value.ToString(), out tempPrice);
                    }
                    else
                    {
                        tempPrice = 0;
                    }

                    var res = tempPrice * (1 + ratio / 100);
                    gridMulPrice[i, singlePriceColIndex].Value = res.ToString(priceStrFormat);
                }
                //合价
                else if (noTaxPriceColIndex != -1)
                {
                    double tempPrice = 0;
                    if (gridMulPrice[i, noTaxPriceColIndex].Value != null)
                    {
                        double.TryParse(gridMulPrice[i, noTaxPriceColIndex].Value.ToString(), out tempPrice);
                    }
                    else
                    {
                        tempPrice = 0;
                    }

                    var res = tempPrice * (1 + ratio / 100);
                    gridMulPrice[i, noTaxPriceColIndex].Value = res.ToString(priceStrFormat);
                }
                else if (priceColIndex != -1)
                {
                    double tempPrice = 0;
                    if (gridMulPrice[i, priceColIndex].Value != null)
                    {
                        double.TryParse(gridMulPrice[i, priceColIndex].Value.ToString(), out tempPrice);
                    }
                    else
                    {
                        tempPrice = 0;
                    }

                    var res = tempPrice * (1 + ratio / 100);
                    gridMulPrice[i, priceColIndex].Value = res.ToString(priceStrFormat);
                }
            }
        }

        /// <summary>
        /// 判断当前浮动后的金额是否大于0
        /// </summary>
        /// <param name="ratio"></param>
        /// <returns></returns>
        private bool IsLessThanZero(double ratio)
        {
            // Sums the total-price column over the rows that are not sub-totals and applies the
            // ratio; a negative or zero result shows a message and returns false. A total of 2000
            // with −100 gives 0 and is refused. Without a total-price column the base is 1.0, so
            // only ratios of −100 or below fail.
            double totalPricenumber = priceColIndex == -1 ? 1.0 : 0;
            for (var i = 1; priceColIndex != -1 && i < gridMulPrice.RowsCount; i++)
            {
                if (gridMulPrice[i, priceColIndex].Value != null)
                {
                    if (calcRowsInfo.ContainsKey(i)) continue; //计算过的小计行不再参与总价计算
                    double.TryParse(gridMulPrice[i, priceColIndex].Value.ToString(), out var tempPrice);
                    totalPricenumber += tempPrice;
                }
            }
            totalPricenumber = totalPricenumber * (1 + ratio / 100);
            if (totalPricenumber < 0)
            {
                FrmMessage.ShowModal("调整后报价小于0，请您重新调整浮动比例");
                return false;
            }
            else if (totalPricenumber == 0)
            {
                FrmMessage.ShowModal("调整后报价等于0，请您重新调整浮动比例");
                return false;
            }

            return true;
        }

        /// <summary>
        /// 【提供】设置重新浮动价格的界面是否显示 - 投标供应商报价模式下不需要显示
        /// </summary>
        public void SetRevisePriceVisible(bool isShow)
        {
            // The adjustment panel starts hidden in the designer; callers show it through this
            // method.
            panelRevisePrice.Visible = isShow;
        }

        /// <summary>
        /// 映射状态下检测是否超过暂定价
        /// </summary>
        /// <returns></returns>
        public bool IsExceedBidPrice(double bidPrice)
        {
            // The out-of-range text counts as exceeding. Otherwise the total-price column is
            // summed again over the rows that are not sub-totals and compared with bidPrice; a sum
            // equal to bidPrice does not count as exceeding. An empty total cell gives false.
            if (gridTotal[totalRowIndex, 1] != null && gridTotal[totalRowIndex, 1].Value != null && gridTotal[totalRowIndex, 1].Value.Equals("总报价超出最大范围(范围:0 - 10000亿 之间)"))
            {
                BaseCommonHelper.ControlInvoke(this, () => FrmMessage.ShowModal("总报价超出最大范围(范围:0 - 10000亿 之间)"));
                return true;
            }
            else if (gridTotal[totalRowIndex, 1] != null && gridTotal[totalRowIndex, 1].Value != null && !gridTotal[totalRowIndex, 1].Value.Equals("总报价超出最大范围(范围:0 - 10000亿 之间)"))
            {
                double totalPricenumber = 0;
                for (var i = 1; i < gridMulPrice.RowsCount; i++)
                {
                    if (gridMulPrice[i, priceColIndex].Value != null)
                    {
                        if (calcRowsInfo.ContainsKey(i)) continue; //计算过的小计行不再参与总价计算

                        double.TryParse(gridMulPrice[i, priceColIndex].Value.ToString(), out var tempPrice);
                        totalPricenumber += tempPrice;
                    }
                }

                if (totalPricenumber > bidPrice)
                    return true;
                else
                    return false;
            }

            return false;
        }
    }
}
