/*
 * Runs a form that holds a multi-item price grid (gridMulPrice) and a total-price grid
 * (gridTotal). LoadData reads the item file and the two grid XML files, and FileAnalyze turns the
 * header-row column types into column indexes and into lists of editable and visible columns.
 * InitForm then builds both grids through SourceGridDirector, with SetMultiCell, SetTotalCell and
 * SetTotalRow choosing editors and editability. The form is each grid's IController, so every cell
 * change reaches OnValueChanged, which recalculates that row from no-tax unit price, quantity and
 * tax rate, then the total and subtotal cells in gridTotal. Paste, Excel import and ratio
 * adjustment also write cells, so they go through the same path, while isLoading, isCalc and
 * isImportExcel hold recalculation back during setup, nested writes and bulk input. SaveData
 * removes empty rows and writes the multi-grid XML, the total XML and BidPrice.xml in that order,
 * then can open PDF generation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Comm.Controls.VCL;
using DevAge.Windows.Forms;
using WELRITEC.BidPriceLibrary;
using WELRITEC.BidPriceLibrary.BusinessLogic.SourceGridBuilder;
using WELRITEC.BidPriceLibrary.BusinessLogics.SourceGridBuilder;
using WELRITEC.BidPriceLibrary.Common;
using WELRITEC.BidPriceLibrary.Enums;
using WELRITEC.BidPriceLibrary.FileHelper;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.BidPrice.Common;
using WELRITEC.FormBase.Common;
using WELRITEC.FrmMessageBox;
using WELRITEC.PriceModels;
using WELRITEC.PriceModels.Model;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using WELRITEC.BaseLibrary;
using System.Configuration;
using System.Xml.Serialization;
using WELRITEC.BaseHelper;
using Comm.Library;
using Comm.Library.Log;
using Comm.Library.XML;
using DevAge.Drawing;
using WELRITEC.BaseModel.BidFile;
using Application = System.Windows.Forms.Application;
using Consts = WELRITEC.BidPrice.Common.Consts;
using LogHelper = Comm.Library.Log.LogHelper;
using Table = WELRITEC.BidPriceLibrary.FileHelper.Table;

namespace WELRITEC.BidPrice
{
    /// <summary>
    /// 免税政策投标报价查看修改界面
    /// </summary>
    public partial class FrmMulPriceForNoTaxUnitPrice : Form, IController
    {
        #region 变量

        /// <summary>
        /// Guards LoadData so its body runs at most once for a form instance. It flips to true on
        /// the first call, and every later call returns at once.
        /// </summary>
        bool isLoaded = false;
        /// <summary>
        /// Deserialized from the item XML in LoadData. It supplies the table name, title, memo,
        /// unit text, currency and unit conversion rate read by InitForm, GetPriceFormat, FillPrice
        /// and GetUnitAndResetPrice.
        /// </summary>
        private MulPriceFileItem mulPriceFileItem;
        /// <summary>
        /// The path constructor fills these three paths, but LoadData always rebuilds all of them
        /// from Consts.BidEditPath and the item info file names. The files LoadData names are the
        /// ones actually read and written.
        /// </summary>
        private string mulPriceFileItemPath = "";
        private string mulPriceXmlPath = "";
        /// <summary>
        /// The total-grid XML. ExportTotalXml deletes and rewrites it, GetTotalIsMust and
        /// ReSetTotalPriceSize read it back, and the HTML step copies its rows into the price
        /// table.
        /// </summary>
        private string totalPriceXml = "";
        private readonly string isCanRowEdit;           //是否为免操作行,是否可以填在整行的属性控制
        /// <summary>
        /// Set by FileAnalyze when the tax-rate header text contains "%". When true, rates are
        /// whole percents (13 means 13%) and are divided by 100 in every tax formula. When false,
        /// rates are fractions such as 0.13 and are used as they are.
        /// </summary>
        private bool isTaxRateHasPercent = false;

        /// <summary>
        /// 能否绝对可以编辑的行数据操作，绝对可以编辑是指项目的填报内容，
        /// 如 灌注桩中的工程项目列，通过复制功能或导入功能能再这列填写与招标文件不符合的数据
        /// </summary>
        private string isAbsolutelyCanEditMulPriceRowData = "true";
        /// <summary>
        /// isLoading is true for the whole of InitForm, so OnValueChanged ignores the values
        /// written while the grids are built. isCalc is true while one change is being
        /// recalculated, because the recalculation writes further cells that raise OnValueChanged
        /// again.
        /// </summary>
        private bool isLoading = false, isCalc = false;   //避免值改变事件重复引发

        /// <summary>
        /// Makes the missing no-tax unit-price column message box appear once per form. Without it,
        /// every edited cell would raise the same dialog.
        /// </summary>
        private bool hasShownNoTaxPriceColumnError = false;//避免重复引发

        /// <summary>
        /// While true, ReCalcTotalPrice does nothing and ReCalcRowPrice takes its import branch.
        /// ConverFromExcelToGrid and lblImportExcel_Click set it around their bulk writes and clear
        /// it afterwards, so the total is calculated once at the end.
        /// </summary>
        private bool isImportExcel = false;        //是否为导入excel中
        /// <summary>
        /// The table model behind gridMulPrice. It is first deserialized in LoadData, then replaced
        /// by DeleteEmptyRow from grid.Tag and by SaveGridXml with the table it has just
        /// serialized. Hidden-column data and SetIndertRowCell both read it.
        /// </summary>
        private SourceGridTable mulTableInfo = new SourceGridTable();//多项报价表（item:分项报价格文件的数据对象）
        /// <summary>
        /// Invoked with no arguments from the form's Load handler when a subscriber is attached.
        /// </summary>
        public global::WELRITEC.BidPrice.Common.BidPriceHelper.priceFormLoadedEvent priceFormLoadedEvent; // 分项报价加载完成事件，用于修改报价项的问题

        /// <summary>
        /// Set by CheckImportFile to the sheet row just after the matched header row.
        /// CheckImportFileRowData then reads data from this row on.
        /// </summary>
        private int startRowIndex = 1;//开始行索引（导入数据时必须从那行开始计算）
        /// <summary>
        /// These three indexes are filled by SetTotalRow while gridTotal is built. A value of -1
        /// means the table has no such row, and the calculation that would write there is skipped.
        /// </summary>
        private int totalRowIndex = -1;       //总报价有税总价行的坐标索引
        private int noTaxTotalRowIndex = -1;  // 总报价无税总价行的坐标索引
        private int bidPriceRowIndex = -1;    //总报价报价项值的行索引
        /// <summary>
        /// Maps gridMulPrice row indexes of highest-level subtotal rows to their SubTotalCalcType.
        /// These rows are left out of totals and filled by ReCalcSubTotalPrice. Row inserts and
        /// deletes shift the keys, so InserRowMethod and lblDelRow_Click rebuild the dictionary
        /// each time.
        /// </summary>
        private Dictionary<int, string> calcRowsInfo = new Dictionary<int, string>();//需要计算的行信息

        /// <summary>
        /// Shared by Control_Enter, Control_TextChanged and Control_Leave for numeric cell editors.
        /// showText keeps the text found on entering, and it is put back when the first text change
        /// was not approved by Control_KeyPress.
        /// </summary>
        private bool isEnter = false;
        private bool isCanChange = true;
        private string showText = "";
        /// <summary>
        /// Number format for every computed price. GetPriceFormat sets it to "0.##" (at most two
        /// decimals) or, for 万元 amounts, "0.######" (six). For example, 33.3333 formats as "33.33"
        /// under the default.
        /// </summary>
        private string priceStrFormat = "0.##";
        private bool isWanYuan = false;

        /// <summary>
        /// GetPriceFormat clears this for any currency code other than CNY. Totals are then shown
        /// as a plain number plus the unit, without the uppercase amount line.
        /// </summary>
        private bool isCNY = true;                          //是否为人名币，仅人民币要显示大小写

        /// <summary>
        /// All seven column indexes start at -1, and FileAnalyze sets them from the ColType of each
        /// title-row column. Each calculation checks for -1 before it touches a column, and a later
        /// title row overwrites an earlier match.
        /// </summary>
        private int nameColIndex = -1;                      //名称列索引
        private int numberColIndex = -1;                    //数量列索引（用于算小计）
        private int taxRateColIndex = -1;                   //税率列索引（用于算小计）
        private int singlePriceColIndex = -1;               //单价列索引（用于算小计）
        private int priceColIndex = -1;                     //合计列索引（用于算小计）
        private int noTaxSinglePriceColIndex = -1;          //不含税单价列索引（用于算小计）
        private int noTaxPriceColIndex = -1;                //不含税合计列索引（用于算小计）
        /// <summary>
        /// Unit text with any leading "单位：" or "单位:" removed, set by GetPriceFormat. FillPrice
        /// passes it to the total dialog, and the price-list writers copy it into PriceItem.Unit.
        /// </summary>
        private string unitStr = "";

        /// <summary>
        /// 编辑里面的系统自动添加的数据不能再编辑，但是文件中必须包含那些列才能导出报价表(报价表间的联动)
        /// </summary>
        private List<int> autoAddColList;
        /// <summary>
        /// 多项报价表中图片所在的列索引
        /// </summary>
        private List<int> imageColList;
        /// <summary>
        /// 多项报价表可编辑区的列索引
        /// </summary>
        private List<int> editColList;
        /// <summary>
        ///多项报价表中不可编辑区的列索引
        /// </summary>
        private List<int> notEditColList;
        /// <summary>
        ///多项报价表中不可见区的列索引
        /// </summary>
        private List<int> notVisibleColList;
        /// <summary>
        ///多项报价表可见区的列索引
        /// </summary>
        private List<int> visibleColList;
        /// <summary>
        /// 总价报价表中标题行所在列索引（目前是单独一列）
        /// </summary>
        private List<int> totalTitleColList;
        /// <summary>
        /// 多项报价表中标题行所在行索引
        /// </summary>
        private List<int> mulTitleRowList;
        /// <summary>
        /// 右对齐列索引
        /// </summary>
        private readonly List<int> rightColumnIndexList = new List<int>();
        /// <summary>
        /// 居中对齐列索引
        /// </summary>
        private readonly List<int> centerColumnIndexList = new List<int>();
        /// <summary>
        /// 多项报价表数值类型数据所在的列索引
        /// </summary>
        private List<int> numberColList = new List<int>();
        /// <summary>
        /// The values are used as the gridTotal row index (column 1) where a subtotal is written.
        /// The keys match the SubTotalCalcType stored in calcRowsInfo; this one is for the no-tax
        /// column and the next is for the taxed column.
        /// </summary>
        private readonly Dictionary<string, int> notaxSubTotalColList = new Dictionary<string, int>(); //不含税小计所在的列索引
        private readonly Dictionary<string, int> totalPriceSubTotalColList = new Dictionary<string, int>(); //含税小计所在的列索引
        public EventHandler formEvent;
        //需要限定在填报的数据中，是个数组
        private string[] _taxStrArry;

        //必须填报的表格属性列集合
        private List<int> totalIsMustRowList;
        /// <summary>
        /// Columns whose title cell has IsMustFillCell set. FileAnalyze fills it and CheckMulIsMust
        /// checks every data row against it.
        /// </summary>
        private List<int> mulIsMustColList;


        // 小数位数
        private int _KeepDecimalPlacesValue = 0;

        /// <summary>
        /// Set by TotalPriceCalc to the sum it last computed. When both total rows exist, the
        /// no-tax sum is computed second and so is the value left here.
        /// </summary>
        public Double totalPrice = 0;

        /// <summary>
        /// 需要累加到单价的列索引
        /// </summary>
        private List<int> addToSinglePriceListCount = new List<int>();

        /// <summary>
        /// 不可编辑的行索引
        /// </summary>
        private List<int> isCanNotEditRowIndexList = new List<int>();

        #endregion

        #region 构造方法

        /// <summary>
        /// Default constructor: loads the tax-rate list and the decimal-place setting from
        /// configuration. The file paths are left empty for LoadData to fill.
        /// </summary>
        public FrmMulPriceForNoTaxUnitPrice()
        {
            InitializeComponent();
            // A configured value such as "3,6,13" becomes three choices. An empty setting gives a
            // single empty-string entry.
            _taxStrArry = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetTaxRateValue().Split(',');
            string keepDecimalPlaces = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetKeepDecimalPlacesValue();
            if (!string.IsNullOrEmpty(keepDecimalPlaces))
            {
                // Convert.ToInt32 throws on a non-numeric setting, so a bad value stops form
                // construction.
                _KeepDecimalPlacesValue = Convert.ToInt32(keepDecimalPlaces);
            }
        }

        /// <summary>
        /// Stores the three paths and the tax-rate list. LoadData later replaces the paths, and the
        /// decimal-place setting is not read here.
        /// </summary>
        public FrmMulPriceForNoTaxUnitPrice(string itemPath, string mulPriceXmlPath, string totalPriceXml)
        {
            InitializeComponent();

            this.mulPriceFileItemPath = itemPath;
            this.mulPriceXmlPath = mulPriceXmlPath;
            this.totalPriceXml = totalPriceXml;
            _taxStrArry = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetTaxRateValue().Split(',');
        }

        #endregion

        #region 点击事件

        /// <summary>
        /// 点击总报价表格
        /// </summary>
        private void gridTotal_MouseClick(object sender, MouseEventArgs e)
        {
            // SetTotalRow attaches this handler only when the multi grid has no price column, so
            // the total cannot be computed. Clicking the value cell (column 1) of the total or
            // no-tax total row then opens FillPrice for manual entry.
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
        /// 单击添加行按钮
        /// </summary>
        private void lblAddRow_Click(object sender, EventArgs e)
        {
            // Marking the grid as changed makes the Excel export save the grid and regenerate its
            // files before exporting.
            Consts.mulPriceGridChanged = true;
            // Every branch below inserts after the last row, at Rows.Count, whatever is selected.
            // InserRowMethod also shifts calcRowsInfo keys at or past that index.
            SourceGrid.RangeRegion region = gridMulPrice.Selection.GetSelectionRegion();

            if (gridMulPrice.Selection != null && region.m_RangeCollection.Count > 0) //当选择行后，点击插入按钮
            {
                int rowCount = region.m_RangeCollection[0].End.Row + 1;
                if (rowCount > 0)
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
            // Rows are now taller in total, so the total-grid panel is resized to fit.
            ResetGridSize();
        }

        /// <summary>
        /// 单击删除按钮
        /// </summary>
        private void lblDelRow_Click(object sender, EventArgs e)
        {
            // ActivePosition.Row > 0 keeps the header row (row 0) from being deleted. With no
            // usable selection, the user is told to pick a row.
            if (gridMulPrice.Selection != null && gridMulPrice.Selection.ActivePosition.Row > 0)
            {
                SourceGrid.RangeRegion region = gridMulPrice.Selection.GetSelectionRegion();
                if (region.m_RangeCollection.Count == 0) return;
                // Only the first range of the selection is used: its start row and its row count.
                int startIndex = region.m_RangeCollection[0].Start.Row;
                int rowCount = region.m_RangeCollection[0].RowsCount;
                //只能删除自己添加的行
                if (!(isAbsolutelyCanEditMulPriceRowData == "true") || this.notVisibleColList.Count > 0)
                {
                    // This check runs when absolute editing is not configured as "true" or when
                    // hidden columns exist. Every selected row must then be tagged
                    // buildByOneselfRow, as a string Tag or as SourceGridRow.BuildRowType, and the
                    // first row that is not aborts the whole deletion.
                    for (int i = startIndex; i < startIndex + rowCount; i++)
                    {
                        if (gridMulPrice.Rows[i].Tag != null && gridMulPrice.Rows[i].Tag is string)
                        {
                            string buildType = (gridMulPrice.Rows[i].Tag as string);
                            if (buildType != "buildByOneselfRow")
                            {
                                FrmMessage.ShowModal("只能删除自己添加的行！");
                                return;
                            }
                        }
                        else
                        {
                            SourceGridRow sourceGridRow = gridMulPrice.Rows[i].Tag as SourceGridRow;
                            if ((sourceGridRow.BuildRowType == null || !sourceGridRow.BuildRowType.Equals("buildByOneselfRow")))
                            {
                                FrmMessage.ShowModal("只能删除自己添加的行！");
                                return;
                            }
                        }
                    }
                }
                //如果有数据，弹出提示框
                bool hasData = false;
                // Only the first selected row is checked for data before asking the user to
                // confirm.
                for (int i = 0; i < gridMulPrice.Columns.Count; i++)
                {
                    if (gridMulPrice[startIndex, i].Value != null)
                    {
                        hasData = true;
                        break;
                    }
                }
                if (hasData)
                {
                    if (FrmMessage.Show("该行存在数据，是否继续删除?", FrmMessageType.CaptionAndButtonAndIcon) == System.Windows.Forms.DialogResult.No)
                    {
                        return;
                    }
                }

                // A merged cell that starts on the deleted row and spans further rows is moved
                // down. A new cell is made one row lower with the same value and column span and a
                // row span one smaller, so the merge survives. For example, RowSpan 3 at row 4
                // becomes RowSpan 2 at row 5.
                for (int i = 0; i < gridMulPrice.Columns.Count; i++)
                {
                    if (gridMulPrice[startIndex, i] != null)
                    {
                        int rowSpan = gridMulPrice[startIndex, i].RowSpan;
                        if (rowSpan > 1)
                        {
                            if (gridMulPrice[startIndex, i].Range.Start.Row == startIndex)
                            {
                                int colSpan = gridMulPrice[startIndex, i].ColumnSpan;
                                var cellValue = gridMulPrice[startIndex, i].Value;
                                gridMulPrice[startIndex, i] = null;
                                gridMulPrice[startIndex + 1, i] = new Cell(cellValue);

                                SourceGrid.Cells.Views.Cell view = new SourceGrid.Cells.Views.Cell();
                                view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                                SourceGrid.Cells.Editors.TextBox edit =
                                    new SourceGrid.Cells.Editors.TextBox(typeof(string));

                                gridMulPrice[startIndex + 1, i].Editor = edit;
                                gridMulPrice[startIndex + 1, i].View = view;
                                gridMulPrice[startIndex + 1, i].RowSpan = rowSpan - 1;
                                gridMulPrice[startIndex + 1, i].ColumnSpan = colSpan;
                                gridMulPrice[startIndex + 1, i].Value = cellValue;
                                gridMulPrice.InvalidateRange(region.m_RangeCollection[0]);
                            }
                        }
                    }
                }
                // Removing at startIndex each time deletes consecutive rows, because later rows
                // move up after each removal. The table model in grid.Tag drops the matching row,
                // so grid rows and SourceGridRows stay in step.
                for (int i = 0; i < rowCount; i++)
                {
                    gridMulPrice.Rows.Remove(startIndex);
                    object tag = gridMulPrice.Tag;
                    SourceGridTable table = tag as SourceGridTable;
                    if (table != null)
                    {
                        table.SourceGridRows.RemoveAt(startIndex);
                    }
                }
                // Subtotal keys inside the deleted range are dropped and keys above it move down
                // by rowCount. Deleting rows 3–4 (rowCount 2) keeps key 2, drops key 4 and turns
                // key 5 into 3.
                this.calcRowsInfo = this.calcRowsInfo.Where(kv => kv.Key < startIndex || kv.Key >= startIndex + rowCount).ToDictionary(kv => kv.Key >= startIndex + rowCount ? kv.Key - rowCount : kv.Key, kv => kv.Value);
                // Deleted rows may have held prices, so both totals are summed again.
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
        /// 单击粘贴按钮
        /// </summary>
        private void lblPaste_Click(object sender, EventArgs e)
        {
            // Pastes clipboard text from the selected cell in PASTE mode. Unlike right-click
            // paste, this mode does not check tax-rate values against the configured list.
            string txt = Clipboard.GetText();
            if (!string.IsNullOrEmpty(txt))
            {
                ConverFromExcelToGrid(txt, OperateDataType.PASTE, gridMulPrice);
            }
        }

        /// <summary>
        /// 单击导出Excel模板
        /// </summary>
        private void lblExportModel_Click(object sender, EventArgs e)
        {
            try
            {
                Application.DoEvents();
                this.lblAddRow.Focus();
                this.pnlSelItemTop.Focus();
                // The files are regenerated only when the grid changed since the last save. The
                // order matters: empty rows are removed first, then the multi-grid XML and the
                // total XML are written, and the HTML step reads both files.
                if (Consts.mulPriceGridChanged)  //分项报价表或表格数据改变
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
                // Exports the Excel template from the saved multi-grid XML, passing the hidden and
                // non-editable column lists and the organization name.
                SourceGridDirector.ExportExcel<ConductBidding>(this, SourceGridEnum.MulitPrice, this.mulPriceXmlPath, this.mulPriceFileItem.Name
                    , this.notVisibleColList, "01", -1, this.notEditColList, null, Consts.OrganizationName);
            }
            catch (Exception be)
            {
                // A failure anywhere in saving or exporting is reported with one message and
                // written to the log.
                FrmMessage.ShowModal("报价表保存失败，请重试");
                LogHelper.WriteLog("报价表保存失败:" + be);
            }
        }

        /// <summary>
        /// 单击导入Excel文件
        /// </summary>
        private void lblImportExcel_Click(object sender, EventArgs e)
        {
            //导入Excel的过程中无需计算某一行或者总价
            this.isImportExcel = true;
            try
            {
                // The import gets SetIndertRowCell, so rows it adds follow the same editability
                // rules, and ImportCheck, which can veto a cell value. The flag keeps per-cell
                // total calculation off during the import, and the finally clears it even when the
                // import throws.
                bool bl = SourceGridDirector.ImportExcel<ConductBidding>(this.gridMulPrice,
                    this, SourceGridEnum.MulitPrice, numberColIndex, visibleColList, editColList,
                    this.numberColList, new Func<int, int, Cell, Cell>(this.SetIndertRowCell), mulTableInfo.IsForbidAddNewRow, ImportCheck);
            }
            finally
            {
                this.isImportExcel = false;
            }
            // After import, the panel is resized and both totals are calculated once from the
            // final cell values.
            ResetGridSize();
            ReCalcTotalPrice(gridMulPrice);
        }

        /// <summary>
        /// 右击多项报价表格
        /// </summary>
        private void gridMulPrice_MouseClick(object sender, MouseEventArgs e)
        {
            // The paste menu appears on right-click only when the clipboard holds text.
            if (e.Button == MouseButtons.Right)
            {
                string txt = Clipboard.GetText();
                if (!string.IsNullOrEmpty(txt))
                {
                    Point p = new Point(e.Location.X + 60, e.Location.Y + 135);
                    this.contextMenuStrip1.Show(this.PointToScreen(p));
                }
            }
        }

        /// <summary>
        /// 右击数量列，显示粘贴文本
        /// </summary>
        private void PasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string txt = Clipboard.GetText();
            if (!string.IsNullOrEmpty(txt))
            {
                // RIGHTPASTE mode also rejects tax-rate values that are not in the configured
                // list.
                ConverFromExcelToGrid(txt, OperateDataType.RIGHTPASTE, this.gridMulPrice);
            }
        }

        private void gridMulPrice_MouseDown(object sender, MouseEventArgs e)
        {
        }

        #endregion

        #region SourceGrid事件内容

        /// <summary>
        /// Runs on the first text change after an editor is entered. If Control_KeyPress has not
        /// set isCanChange since the last Leave, the text saved by Control_Enter is put back, so
        /// only accepted keystrokes change the value.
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
        }


        /// <summary>
        /// Leave sets isCanChange to false, so on the next Enter the current text is remembered in
        /// showText for Control_TextChanged to restore.
        /// </summary>
        private void Control_Enter(object sender, EventArgs e)
        {
            isEnter = true;
            if (!isCanChange)
            {
                showText = (sender as DevAgeTextBox).Text;
            }
        }

        /// <summary>
        /// Resets the state so the next Enter starts a fresh check.
        /// </summary>
        private void Control_Leave(object sender, EventArgs e)
        {
            isEnter = false;
            isCanChange = false;
        }

        /// <summary>
        /// 右击文本，显示粘贴文本
        /// </summary>
        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            // Enables the total-grid paste item (tsmTableEditer) on right-click only when the
            // clipboard has text.
            if (e.Button == MouseButtons.Right)
            {
                string txt = System.Windows.Forms.Clipboard.GetText();
                if (!string.IsNullOrEmpty(txt))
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
        /// 数字控制
        /// </summary>
        private void Control_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace (char 8) always passes.
            if (e.KeyChar == 8)
            {
                //删除键
            }
            else
            {
                // The handler is attached to the SourceGrid editor's KeyPress, so sender is that
                // editor. Its edited value gives the text typed so far.
                SourceGrid.Cells.Editors.TextBox editor = (SourceGrid.Cells.Editors.TextBox)sender;
                string text = "";
                if (editor != null)
                {
                    if (editor.GetEditedValue() != null)
                    {
                        text = editor.GetEditedValue().ToString();
                    }
                }
                // Allows one decimal point: with "12." already entered, a second "." is blocked.
                // An accepted dot or digit sets isCanChange so Control_TextChanged keeps the
                // change.
                if (e.KeyChar.Equals('.'))
                {
                    if (text.Contains("."))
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
        /// 检查粘贴的数字是否超出了最大长度
        /// </summary>
        private void Control_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+V is checked against the configured maximum. The resulting length is clipboard
            // + current − selected: with maximum 50, 40 characters and 10 of them selected, a
            // 25-character paste gives 55 and is refused.
            if (e.Control && e.KeyCode == Keys.V)
            {
                var swbTextBox = (DevAgeTextBox)sender;
                var txt = System.Windows.Forms.Clipboard.GetText();
                if (!string.IsNullOrEmpty(txt))
                {
                    int maxNum = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                    var swbOldtxt = swbTextBox.Text;
                    int swbOldtxtSelenLength = swbTextBox.SelectionLength;
                    int swboldTxtLength = swbOldtxt.Length;
                    if ((txt.Length + swboldTxtLength - swbOldtxtSelenLength) > maxNum)
                    {
                        FrmMessageBox.FrmMessage.ShowModal(string.Format("您录入的长度已超过最大长度，最大长度为{0}", maxNum));
                        // The old text is restored and the key is suppressed, so the paste never
                        // reaches the text box.
                        swbTextBox.Text = swbOldtxt;
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                    }
                }
            }
        }

        /// <summary>
        /// 点击粘贴菜单
        /// </summary>
        private void tsmTableEditer_Click(object sender, EventArgs e)
        {
            // Validates clipboard length and type against the selected gridTotal cell, then writes
            // it in.
            CheckCopyLength(gridTotal);
        }

        /// <summary>
        /// 点击粘贴菜单
        /// </summary>
        private void tspMulEditor_Click(object sender, EventArgs e)
        {
            // Same check and write as for the total grid, against gridMulPrice, where number
            // columns also require numeric text.
            CheckCopyLength(gridMulPrice);
        }
        #endregion

        private void FrmMulPrice_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees keys before the grid. Ctrl+V with the grid
            // focused pastes in RIGHTPASTE mode and marks the key handled.
            if (e.Control && e.KeyCode == Keys.V && gridMulPrice.Focused)
            {
                string txt = Clipboard.GetText();
                if (!string.IsNullOrEmpty(txt))
                {
                    this.ConverFromExcelToGrid(txt, OperateDataType.RIGHTPASTE, this.gridMulPrice);
                }
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Return && gridMulPrice.ContainsFocus)
            {
                // Enter moves to the next row in the same column, starting from the selection's
                // first cell. Row 0 counts as row 1, so Enter on the header goes to row 2.
                SourceGrid.RangeRegion region = gridMulPrice.Selection.GetSelectionRegion();
                int r = 0;
                int c = 0;
                if (region.m_RangeCollection.Count > 0)
                {
                    r = region.m_RangeCollection[0].Start.Row == 0 ? 1 : region.m_RangeCollection[0].Start.Row;
                    c = region.m_RangeCollection[0].Start.Column;
                }
                // On the last row Enter does nothing.
                if (r + 1 <= (gridMulPrice.Rows.Count - 1))
                {
                    SourceGrid.Position p = new Position(r + 1, c);
                    // Calls ApplyEdit on the destination cell's editor when both exist, then
                    // focuses that cell.
                    gridMulPrice[r + 1, c]?.Editor?.ApplyEdit();
                    gridMulPrice.Selection.Focus(p, true);
                }
            }
        }

        private void FrmMulPrice_Load(object sender, EventArgs e)
        {
            // Turning shortcuts off stops Ctrl+V from putting text into the ratio box past the
            // txtRatio_KeyPress filter.
            this.txtRatio.ShortcutsEnabled = false;
            if (this.priceFormLoadedEvent != null)
                this.priceFormLoadedEvent();
        }

        private void FrmMulPrice_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the total-grid panel sized to the space the multi grid leaves.
            ResetGridSize();
        }

        private void gridMulPrice_Paint(object sender, PaintEventArgs e)
        {
        }

        #region 编码转换处理

        /// <summary>
        /// Encodes the text as UTF-8, converts those bytes to gb2312 and decodes them back.
        /// Characters with no gb2312 form are replaced by Encoding.Convert's fallback character, so
        /// the string matches what a gb2312 file can hold.
        /// </summary>
        string utf8_gb2312(string text)
        {
            Encoding utf8;
            Encoding gb2312;
            utf8 = Encoding.GetEncoding("utf-8");
            gb2312 = Encoding.GetEncoding("gb2312");

            byte[] utf = utf8.GetBytes(text);
            utf = Encoding.Convert(utf8, gb2312, utf);
            return gb2312.GetString(utf);
        }
        /// <summary>
        /// Opens the file read-only, detects its encoding with GetEncodingType and closes the
        /// stream in finally, even when detection throws.
        /// </summary>
        private static Encoding GetType(string fileName)
        {
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            try
            {
                Encoding r = GetEncodingType(fs);
                return r;
            }
            finally
            {
                fs.Close();
            }
        }
        /// <summary>
        /// Reads the whole file and chooses an encoding. A leading-byte check decides UTF8,
        /// BigEndianUnicode or Unicode, and anything else falls back to Encoding.Default.
        /// </summary>
        private static System.Text.Encoding GetEncodingType(FileStream fs)
        {
            byte[] Unicode = new byte[] { 0xFF, 0xFE, 0x41 };
            byte[] UnicodeBIG = new byte[] { 0xFE, 0xFF, 0x00 };
            byte[] UTF8 = new byte[] { 0xEF, 0xBB, 0xBF }; //带BOM 

            System.Text.Encoding reVal;

            System.IO.BinaryReader r = new System.IO.BinaryReader(fs, Encoding.Default);

            // A file length beyond int range makes TryParse fail and leaves i at 0. No bytes are
            // read then, and an empty array passes IsUtf8Bytes, so the result is UTF8, as it is
            // for an empty file.
            int i; int.TryParse(fs.Length.ToString(), out i);

            byte[] ss = r.ReadBytes(i);

            // IsUtf8Bytes is tried first, so any file that is valid UTF-8 throughout, pure ASCII
            // included, is read as UTF8. A file ending in the middle of a multi-byte sequence
            // makes IsUtf8Bytes throw, and the exception reaches the caller.
            if (IsUtf8Bytes(ss) || (ss.Length >= 3 && ss[0] == 0xEF && ss[1] == 0xBB && ss[2] == 0xBF))
            {
                reVal = Encoding.UTF8;
            }
            else if (ss.Length >= 3 && ss[0] == 0xFE && ss[1] == 0xFF && ss[2] == 0x00)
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

            // Closing the BinaryReader also closes fs, so the caller's later Close has no further
            // effect.
            r.Close();
            return reVal;
        }
        /// <summary>
        /// Validates UTF-8 structure byte by byte. charByteCounter holds how many bytes the current
        /// character still needs, counting the lead byte, and is 1 between characters.
        /// </summary>
        private static bool IsUtf8Bytes(byte[] data)
        {
            int charByteCounter = 1;　 //计算当前正分析的字符应还有的字节数 
            byte curByte; //当前分析的字节. 
            for (int i = 0; i < data.Length; i++)
            {
                curByte = data[i];
                if (charByteCounter == 1)
                {
                    // Bytes below 0x80 are single-byte characters and are skipped. For a lead
                    // byte, each extra leading 1 bit adds one byte: 0xE4 (11100100) gives a count
                    // of 3, so two continuation bytes must follow.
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
                            // A lone continuation-style byte (count stays 1) or a lead byte
                            // claiming more than six bytes means the data is not UTF-8.
                            return false;
                        }
                    }
                }
                else
                {
                    //若是UTF-8 此时第一位必须为1 
                    if ((curByte & 0xC0) != 0x80)
                    {
                        // Each following byte must have the form 10xxxxxx; anything else fails the
                        // check.
                        return false;
                    }
                    // Each valid continuation byte reduces the count until it is back to 1 and the
                    // next character starts.
                    charByteCounter--;
                }
            }
            // A count above 1 at the end means the last character was cut off. This throws instead
            // of returning false.
            if (charByteCounter > 1)
            {
                throw new Exception("非预期的byte格式");
            }
            return true;
        }

        /// <summary>
        /// Instance twin of GetType: detects the encoding of the file and closes the stream in
        /// finally.
        /// </summary>
        private System.Text.Encoding GetFileEncodeType(string filename)
        {
            FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
            try
            {
                Encoding r = GetEncodingType(fs);
                return r;
            }
            finally
            {
                fs.Close();
            }
        }

        #endregion

        #region SourceGrid操作

        /// <summary>
        /// 设置总报价文本框后面的值，及设置有没有编辑权限
        /// </summary>
        private SourceGrid.Cells.Cell SetTotalCell(System.Drawing.Point cellLocation, SourceGridTable gridTable, SourceGrid.Cells.Cell cell)
        {
            // cellLocation.X is the row index and Y the column index. Only a number-typed column
            // gets the numeric key filter below.
            bool isNumberColumn = false;
            if (gridTable.SourceGridRows != null && gridTable.SourceGridRows.Count > 0)
            {
                // The bid-price row's cells are read-only. The number-type and bidderName checks
                // are reached only for other rows.
                if (!string.IsNullOrEmpty(gridTable.SourceGridRows[cellLocation.X].IsBidPrice) && Convert.ToBoolean(gridTable.SourceGridRows[cellLocation.X].IsBidPrice))
                {  //这里用控制这个页面的显示用的总报价模板中是否给页面文件标红报价项在的那个行上的报价值用的
                    cell.Editor.EditableMode = EditableMode.None;
                }
                else if (!string.IsNullOrEmpty(gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y].Type) && gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y].Type.Equals("number"))
                {
                    isNumberColumn = true;
                }
                else if (!string.IsNullOrEmpty(gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y].CellType) && gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y].CellType == "bidderName")
                {
                    // An empty bidderName cell is filled with Consts.OrganizationName and gets the
                    // column object as its Tag. When that name is non-empty, IsNeedFill becomes
                    // "false", so the cell no longer counts as awaiting input.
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
            SourceGridCloumn headerAttr = gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y];
            // Title cells are read-only, whatever the row settings above decided.
            if (!string.IsNullOrEmpty(headerAttr.IsTitle) && Convert.ToBoolean(headerAttr.IsTitle))
            {
                cell.Editor.EditableMode = EditableMode.None;
            }
            // Only TextBox editors are hooked. Number cells get the digit-and-dot filter and the
            // revert-on-bad-change handlers; other text cells get the Ctrl+V length check and a
            // MaxLength from configuration.
            if (cell.Editor.GetType() == typeof(SourceGrid.Cells.Editors.TextBox))
            {
                if (isNumberColumn)
                {
                    SourceGrid.Cells.Editors.TextBox txtNumb = (SourceGrid.Cells.Editors.TextBox)cell.Editor;

                    txtNumb.KeyPress += Control_KeyPress;
                    txtNumb.Control.TextChanged += Control_TextChanged;
                    txtNumb.Control.Enter += Control_Enter;
                    txtNumb.Control.Leave += Control_Leave;
                }
                else
                {
                    SourceGrid.Cells.Editors.TextBox textEditor = (SourceGrid.Cells.Editors.TextBox)cell.Editor;
                    textEditor.Control.KeyDown += Control_KeyDown;

                    textEditor.Control.MaxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                }
            }

            return cell;
        }

        /// <summary>
        /// 设置总报价表行列,主要针对边框设置及报价单与投标单位名称行做相应处理
        /// </summary>
        private SourceGrid.Grid SetTotalRow(SourceGridRow rowInfo, SourceGridTable tableInfo, SourceGrid.Grid grid)
        {
            try
            {

                // colIndex is this row's position in the table, and it is used as the gridTotal
                // row index throughout.
                string rowType = rowInfo.RowType ?? string.Empty;
                int colIndex = tableInfo.SourceGridRows.IndexOf(rowInfo);
                if (rowInfo.SourceGridColumns != null)
                {
                    // The first title column of the row is recorded once in totalTitleColList,
                    // which is created on first use.
                    SourceGridCloumn column = rowInfo.SourceGridColumns.Find(c => c.IsTitle != null && Convert.ToBoolean(c.IsTitle));
                    if (column != null)
                    {
                        int titleColIndex = rowInfo.SourceGridColumns.IndexOf(column);
                        if (this.totalTitleColList == null)
                        {
                            this.totalTitleColList = new List<int>();
                        }
                        if (!this.totalTitleColList.Contains(titleColIndex))
                        {
                            this.totalTitleColList.Add(titleColIndex);
                        }
                    }
                }
                // A row's IsBidPrice decides its role. "True" makes it the bid-price row, and its
                // Code becomes taxTotalPriceCode. "False" with a Code makes it the no-tax total
                // row. Convert.ToBoolean throws on other text, and the catch below logs it.
                string isBidPrice = rowInfo.IsBidPrice ?? string.Empty;
                if (!string.IsNullOrEmpty(isBidPrice))
                {
                    if (Convert.ToBoolean(isBidPrice))
                    {
                        this.bidPriceRowIndex = colIndex;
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
                            noTaxTotalRowIndex = colIndex;
                        }
                    }
                }
                else
                {
                    // With no IsBidPrice set, a row whose RowType equals priceRowStr is taken as
                    // the bid-price row.
                    if (rowType.Equals(BidPriceHelper.priceRowStr))
                    {
                        this.bidPriceRowIndex = colIndex;
                    }
                }

                if (!string.IsNullOrEmpty(rowType))
                {
                    SourceGrid.Cells.ICell cell = grid[colIndex, 0];
                    SourceGrid.Cells.ICell cell1 = grid[colIndex, 1];

                    if (rowType == "totalPrice")
                    {
                        // The "totalPrice" row receives the taxed total. With no price column in
                        // the multi grid, the click handler for manual entry is attached; removing
                        // it first means repeated builds never attach it twice. Otherwise both
                        // cells are locked, because the value is computed.
                        this.totalRowIndex = colIndex;
                        if (this.priceColIndex == -1)
                        {
                            grid.MouseClick -= new System.Windows.Forms.MouseEventHandler(this.gridTotal_MouseClick);
                            grid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gridTotal_MouseClick);
                        }
                        else
                        {
                            cell.Editor.EditableMode = EditableMode.None;
                            cell1.Editor.EditableMode = EditableMode.None;
                        }
                        // TotalPriceCalc writes two lines (lowercase and uppercase amount), so the
                        // value editor is made multiline.
                        if (cell1.Editor != null && cell1.Editor.GetType() == typeof(SourceGrid.Cells.Editors.TextBox))
                        {
                            SourceGrid.Cells.Editors.TextBox txt = (SourceGrid.Cells.Editors.TextBox)cell1.Editor;
                            txt.Control.Multiline = true;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Any error is logged and the grid is still returned, so the build goes on with
                // the other rows.
                LogHelper.WriteLog("初始化总报价行出差：" + ex);
            }
            return grid;
        }

        /// <summary>
        /// 设置总报价表格，主要自适应表格长度
        /// </summary>
        private SourceGrid.Grid SetTotalGrid(SourceGridTable tableInfo, SourceGrid.Grid grid)
        {
            // With no bid-price row found, the taxed total row takes that role. If that is also
            // -1, nothing is highlighted.
            if (this.bidPriceRowIndex == -1)
            {
                this.bidPriceRowIndex = this.totalRowIndex;
            }
            // Grid.Width − 80 < 30 means a width below 110 px. Columns are then capped at 30 px;
            // otherwise each is at least 30 px wide.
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

            //标记总报价中报价项的值
            if (this.bidPriceRowIndex != -1)
            {
                // The row's Tag must be its SourceGridRow. Every cell in the bid-price row gets
                // the total-price highlight colour.
                SourceGridRow row = grid.Rows[this.bidPriceRowIndex].Tag as SourceGridRow;
                for (int i = 0; i < row.SourceGridColumns.Count; i++)
                {
                    grid[this.bidPriceRowIndex, i].View.BackColor = SourceGridConsts.TotalPriceCellColor;
                }
            }

            // Adding the form as a controller routes this grid's key, mouse and value events to
            // the IController methods below.
            grid.Controller.AddController(this);
            return grid;
        }


        /// <summary>
        /// 设置多项报价表格内容，即对报价表格设置为只读或读写状态，下拉框等，针对不同的CellType，
        /// 设置其相应的编辑器
        /// </summary>
        private SourceGrid.Cells.Cell SetMultiCell(System.Drawing.Point cellLocation, SourceGridTable gridTable, SourceGrid.Cells.Cell cell)
        {
            // Only row 0 can count as a title row here, and only when its IsTitle is true. Rows
            // beyond the table model, such as freshly inserted rows, are never titles.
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

            // A cell without an editor gets a string TextBox, so EditableMode can be set below in
            // every case.
            if (cell.Editor == null)
            {
                cell.Editor = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            }

            if (cell.Editor.GetType() == typeof(SourceGrid.Cells.Editors.TextBox))
            {

                SourceGrid.Cells.Editors.TextBox txtEditor = (SourceGrid.Cells.Editors.TextBox)cell.Editor;
                // Every text editor gets the configured MaxLength, the Ctrl+V length check, the
                // paste context menu and the right-click handler. Number columns also get the
                // digit-and-dot filter.
                txtEditor.Control.MaxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();  //设置文本框的长度
                txtEditor.Control.KeyDown += Control_KeyDown;
                txtEditor.Control.ContextMenuStrip = this.cmsMulGridTableEditer;
                txtEditor.Control.MouseDown += Control_MouseDown;
                if (IsNumberColumn(cellLocation.Y))
                {
                    txtEditor.KeyPress += Control_KeyPress;
                    txtEditor.Control.TextChanged += Control_TextChanged;
                    txtEditor.Control.Enter += Control_Enter;
                    txtEditor.Control.Leave += Control_Leave;
                }
                cell.Editor = txtEditor;
            }
            else if (cell.Editor.GetType() == typeof(SourceGrid.Cells.Editors.ComboBox) && cell.Column.Index == taxRateColIndex)
            {
                // The tax-rate combo accepts only the configured rates and opens on focus or a
                // single click. After a choice, grid focus moves to Position.Empty and the control
                // is disabled and re-enabled.
                var box = (SourceGrid.Cells.Editors.ComboBox)cell.Editor;
                box.StandardValues = _taxStrArry;
                box.EditableMode = EditableMode.Focus | EditableMode.SingleClick;
                box.StandardValuesExclusive = true;
                box.AllowStringConversion = false;
                box.Control.Tag = "taxRate";
                box.Control.SelectedValueChanged += delegate (object sender, EventArgs e)
                {
                    DevAgeComboBox swbBox = sender as DevAgeComboBox;
                    if (swbBox != null)
                    {
                        if (swbBox.SelectedIndex > -1)
                        {
                            gridMulPrice.Selection.Focus(SourceGrid.Position.Empty, true);
                            swbBox.Enabled = false;
                            swbBox.Enabled = true;
                        }
                    }
                };
                cell.Editor = box;
            }
            // Editability is decided in order. Rows beyond the table model (new rows) are
            // editable, and so are rows tagged buildByOneselfRow. Other rows are editable only in
            // editColList columns outside the title row. Locked title cells get the header colour
            // and other locked cells grey, with number columns tinted separately.
            if (gridTable.SourceGridRows.Count <= cellLocation.X)
            {
                cell.Editor.EditableMode = EditableMode.Default;
            }
            else if (gridTable.SourceGridRows[cellLocation.X].BuildRowType != null
                && gridTable.SourceGridRows[cellLocation.X].BuildRowType.Equals("buildByOneselfRow"))
            {
                cell.Editor.EditableMode = EditableMode.Default;
            }
            else
            {
                if (editColList.Contains(cellLocation.Y) && !isTitle)
                {
                    cell.Editor.EditableMode = EditableMode.Default;
                }
                else
                {
                    //设为只读模式
                    if (isTitle)
                    {
                        cell.Editor.EditableMode = EditableMode.None;
                        cell.View.BackColor = SourceGridConsts.HEADER_BACKCOLOR;
                    }
                    else
                    {
                        cell.Editor.EditableMode = EditableMode.None;
                        //设置为灰色调
                        cell.View.BackColor = SourceGridConsts.NotEditCellColor;
                    }
                    if (IsNumberColumn(cellLocation.Y))
                    {
                        cell.View.BackColor = Color.FromArgb(254, 245, 236);
                    }
                }
            }
            // Rows marked not fillable (IsCanFillRow "false") are locked and greyed last, which
            // overrides every case above, self-added rows included.
            if (isCanNotEditRowIndexList?.Count > 0 && isCanNotEditRowIndexList.Contains(cellLocation.X))
            {
                cell.Editor.EditableMode = EditableMode.None;
                cell.View.BackColor = SourceGridConsts.NotEditCellColor;
            }
            return cell;
        }

        /// <summary>
        /// 设置多项报价表格,主要针对边框设置及报价单与投标单位名称行做相应处理
        /// </summary>
        private SourceGrid.Grid SetMultiGrid(SourceGridTable tableInfo, SourceGrid.Grid grid)
        {
            // Registers the form as controller so edits in this grid reach OnValueChanged.
            grid.Controller.AddController(this);
            return grid;
        }

        /// <summary>
        /// 设置多项报价表中新加行的 单元格的内容
        /// </summary>
        private Cell SetIndertRowCell(int rowIndex, int columnIndex, Cell cell)
        {
            // Callback for rows added by InsertRowMethod and by Excel import. It applies the
            // SetMultiCell rules against mulTableInfo, where a new row's index is at or past the
            // model's row count.
            return SetMultiCell(new System.Drawing.Point(rowIndex, columnIndex), this.mulTableInfo, cell);
        }
        #endregion

        /// <summary>
        /// 判断列是否为数目类型
        /// </summary>
        /// <param name="columnIndex">要判断的列的索引</param>
        /// <returns></returns>
        private bool IsNumberColumn(int columnIndex)
        {
            // numberColList holds Type "number" columns plus the price, quantity, unit-price and
            // no-tax price columns found by FileAnalyze. The tax-rate column is not among them.
            return numberColList.Contains(columnIndex);
        }

        //添加行
        private void InserRowMethod(int rowCount, bool isBuildOneselfRow)
        {
            // Inserts a 30-px row at rowCount with cells set up by SetIndertRowCell. Subtotal keys
            // at or after the insertion point then move down one: inserting at 10 turns key 12
            // into 13 and leaves key 8.
            SourceGridDirector.InsertRowMethod<ConductBidding>(this.gridMulPrice, rowCount, 30, this.SetIndertRowCell);
            //插入行导致计算行信息发生变化，导致后续计算都不正确，需要修改（在原序号位置大于等于插入位置的加1，小于的不变）
            this.calcRowsInfo = this.calcRowsInfo.Keys.ToDictionary(key => key >= rowCount ? key + 1 : key, key => this.calcRowsInfo[key]);
        }

        /// <summary>
        /// 创建新单元格
        /// </summary>
        private Cell CreateCell(string text, Color color, bool isHeader)
        {
            // Builds a stand-alone cell with centred, wrapped text, a string editor and the given
            // background. Header cells also get an inset dark-grey border.
            Cell cell = new Cell();
            SourceGrid.Cells.Views.Cell view;
            view = new SourceGrid.Cells.Views.Cell();
            view.Font = new Font("微软雅黑", 12);
            view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
            if (isHeader) view.Border = DevAge.Drawing.RectangleBorder.CreateInsetBorder(1, Color.DarkGray, Color.DarkGray);

            SourceGrid.Cells.Editors.TextBox edit =
                new SourceGrid.Cells.Editors.TextBox(typeof(string));
            cell.Editor = edit;
            view.WordWrap = true;
            view.BackColor = color;
            cell.View = view;
            cell.Value = text;//加值
            return cell;
        }

        /// <summary>
        /// 删除投标报价项为空的行
        /// </summary>
        /// <param name="grid">表体</param>
        private void DeleteEmptyRow(global::SourceGrid.Grid grid)
        {
            // Rows are walked from the bottom up, so removing one does not shift rows not yet
            // visited. A row is empty when every cell is null or has empty text. bidTableHasData
            // records that some row below held data.
            bool bidTableHasData = false;
            for (int r = grid.RowsCount - 1; r >= 1; r--)
            {
                bool hasData = false;
                for (int c = 0; c < grid.ColumnsCount; c++)
                {
                    if (grid[r, c] != null && grid[r, c].Value != null && !string.IsNullOrEmpty(grid[r, c].Value.ToString()))
                    {
                        hasData = true;
                        bidTableHasData = true;
                        break;
                    }
                }
                if (!hasData)
                {
                    // If row 1 is empty and every row below was empty too, row 1 is kept as a
                    // blank self-added row: it is tagged buildByOneselfRow, all its cells become
                    // editable, and the grid is saved. A header plus three empty rows ends as
                    // header plus one editable row.
                    if (r == 1 && !bidTableHasData)
                    {
                        SourceGridRow row = grid.Rows[r].Tag as SourceGridRow;
                        if (row != null)
                        {
                            row.BuildRowType = "buildByOneselfRow";
                        }
                        else
                        {
                            this.ControlInvoke(() => grid.Rows[r].Tag = new SourceGridRow { BuildRowType = "buildByOneselfRow" }, false);
                        }

                        for (int c = 0; c < grid.ColumnsCount; c++)
                        {
                            this.ControlInvoke(() =>
                            {
                                grid[r, c].View.BackColor = SourceGridConsts.EditCellColor;
                                grid[r, c].Editor.EditableMode = EditableMode.Default;
                            }, false);
                        }
                        this.SaveGridXml();
                        return;
                    }
                    // Other empty rows are removed from the grid and from the table model in
                    // grid.Tag, keeping the two aligned.
                    this.ControlInvoke(() => grid.Rows.Remove(r), false);

                    SourceGridTable table = (SourceGridTable)grid.Tag;
                    table.SourceGridRows.RemoveAt(r);
                }

            }
            // mulTableInfo now refers to the trimmed model held in grid.Tag.
            mulTableInfo = (SourceGridTable)grid.Tag;
        }



        /// <summary>
        /// 重新设置总报价表大小
        /// </summary>
        private void ReSetTotalPriceSize(string filePath)
        {
            // A missing file throws before the try, so the caller sees it; InitForm's catch logs
            // it.
            if (!File.Exists(filePath))
            {
                throw new Exception("未找到数据文件，请确认文件路径是否正确！");
            }
            try
            {
                // Column widths come from the first row's Width percentages in the total XML.
                SourceGridTable gridInfo = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(filePath, "table");
                if (gridInfo == null || gridInfo.SourceGridRows == null || gridInfo.SourceGridRows.Count == 0)
                {
                    LogHelper.WriteLog("总报价表xml数据为空");
                    return;
                }
                int colLength = gridInfo.ColumnCount;
                string hasTableVal = false.ToString();
                if (gridInfo.SourceGridRows[0].SourceGridColumns != null && gridInfo.SourceGridRows[0].SourceGridColumns.Count > 0)
                {
                    hasTableVal = true.ToString();
                }
                if (Convert.ToBoolean(hasTableVal))
                {
                    // Two columns: the first gets its percentage of the grid width minus 1 and the
                    // second the rest minus 2. Width 878 at "30%" gives 878×30/100 = 263, so 262,
                    // and the second gets 878 − 262 − 2 = 614.
                    if (colLength == 2)
                    {
                        int wp = Convert.ToInt32(gridInfo.SourceGridRows[0].SourceGridColumns[0].Width.Replace("%", ""));
                        gridTotal[0, 0].Column.Width = this.gridTotal.Width * wp / 100 - 1;  //+1去掉一条中线
                        gridTotal[0, 1].Column.Width = this.gridTotal.Width - gridTotal[0, 0].Column.Width - 2;
                    }
                    else
                    {
                        // With another column count, each column gets its own percentage minus 1.
                        // Null cells, such as those covered by a merge, are skipped.
                        for (int i = 0; i < colLength; i++)
                        {
                            if (gridTotal[0, i] == null)
                            {

                            }
                            else
                            {
                                int wp = Convert.ToInt32(gridInfo.SourceGridRows[0].SourceGridColumns[i].Width.Replace("%", ""));
                                gridTotal[0, i].Column.Width = this.gridTotal.Width * wp / 100 - 1;  //+1去掉一条中线
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Parse or index errors are logged and the layout stays as built.
                LogHelper.WriteLog("初始化表格数据出错！", ex);
            }
        }

        /// <summary>
        /// 自适应窗体大小
        /// </summary>
        private void ResetGridSize()
        {
            // Sums the multi-grid row heights. The total-grid panel gets what remains of pnlGrid
            // after those rows and 50 px, but at least 120. With pnlGrid 317 and five 30-px rows:
            // 317 − 150 − 50 = 117, so 120 is used.
            int height = 0;

            int rowCont = this.gridMulPrice.RowsCount;
            for (int i = 0; i < rowCont; i++)
            {
                height = height + this.gridMulPrice.Rows[i].Height;
            }

            if (this.pnlGrid.Height - height - 50 < 120)
            {
                this.panel1.Height = 120;
            }
            else
            {
                this.panel1.Height = this.pnlGrid.Height - height - 50;
            }
        }

        /// <summary>
        /// Opens FrmWriteTotalPrice with the unit text, the conversion rate and the currency code.
        /// On OK, its TotalPriceString goes straight into column 1 of the chosen total row.
        /// </summary>
        void FillPrice(int rowIndex)
        {
            string ratio = "";
            if (mulPriceFileItem.UnitConversionRate != null && !string.IsNullOrEmpty(mulPriceFileItem.UnitConversionRate.ToString()))
            {
                ratio = mulPriceFileItem.UnitConversionRate.ToString();
            }
            string unitCode = "";
            if (mulPriceFileItem.CurrencyCode != null && !string.IsNullOrEmpty(mulPriceFileItem.CurrencyCode.ToString()))
            {
                unitCode = mulPriceFileItem.CurrencyCode.ToString();
            }
            using (FrmWriteTotalPrice frm = new FrmWriteTotalPrice(unitStr, ratio, unitCode))
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    string val = frm.TotalPriceString;
                    gridTotal[rowIndex, 1].Value = val;
                }
            }
        }
        /// <summary>
        /// 对税率格式化
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="rowIndex"></param>
        private double FormatTaxRate(SourceGrid.Grid grid, int rowIndex)
        {
            // An empty or unparsable rate counts as 0. The normalized text is written back into
            // the cell, and the returned rate is parsed from that text, so later formulas use
            // exactly what the cell shows.
            double taxRate = 0;
            if (grid[rowIndex, taxRateColIndex].Value != null)
            {
                double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRate);
            }

            //如果不是百分比类型的就保留整数位，else保留两位小数
            double tRate = 0;//转成普通数值保留的数组
            // Fraction rates keep at most two decimals (0.126 becomes "0.13"). Percent rates are
            // rounded with Math.Round to _KeepDecimalPlacesValue places, which rounds halves to
            // even: 12.5 with 0 places gives 12.
            if (!isTaxRateHasPercent)
            {
                string val = taxRate.ToString("0.##");
                grid[rowIndex, taxRateColIndex].Value = val;

                tRate = double.Parse(val);
            }
            else
            {
                string val = Math.Round(taxRate, _KeepDecimalPlacesValue).ToString();
                grid[rowIndex, taxRateColIndex].Value = val;

                tRate = double.Parse(val);
            }
            return tRate;
        }


        /// <summary>
        /// 自动计算行数据
        /// </summary>
        private void ReCalcRowPrice(SourceGrid.Grid grid, int rowIndex, int changeCellIndex)
        {
            try
            {
                // Row 0 is the header and is never calculated.
                if (rowIndex < 1)
                    return;

                //从一项内容中取出其值，如价格列
                //no Tax price整列x数量列
                if (numberColIndex == -1 && taxRateColIndex == -1)
                    return;

                // A table without a no-tax unit-price column cannot be calculated. The
                // configuration error is shown once, and later calls return quietly.
                if (noTaxSinglePriceColIndex == -1)
                {
                    if (!hasShownNoTaxPriceColumnError)
                    {
                        MessageBox.Show("报价表必须包含不含税单价列！", "配置错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        hasShownNoTaxPriceColumnError = true;
                    }
                    return;
                }

                bool hasCalc = false;
                bool priceIsCalc = false;
                bool isNumberHasValue = false;
                bool isHasNoTaxPrice = false;
                bool hasCalcNoTaxPrice = false;

                //先算税率，税率没有的情况下算sigleprice   Double taxRate=0;
                if (!isImportExcel)
                {
                    // Step 1 runs when the change is in the no-tax unit price, quantity or tax
                    // rate and the tax-rate cell exists. It normalizes the no-tax unit price and
                    // the rate and derives the taxed unit price. 100 at 13 (percent) or at 0.13
                    // (fraction) gives 113.
                    if (noTaxSinglePriceColIndex != -1 && grid[rowIndex, noTaxSinglePriceColIndex] != null)
                    {
                        isHasNoTaxPrice = true;
                        if (changeCellIndex.Equals(noTaxSinglePriceColIndex) || changeCellIndex.Equals(numberColIndex) || changeCellIndex.Equals(taxRateColIndex))
                        {
                            if (taxRateColIndex != -1 && grid[rowIndex, taxRateColIndex] != null)
                            {
                                //用来判断 输入的金额不等于零的时候才计算 
                                double isDigit;
                                if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                                {
                                    double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out isDigit);
                                }
                                else
                                {
                                    isDigit = 0;
                                }
                                double taxRate = FormatTaxRate(grid, rowIndex);
                                //用来判断 输入的金额不等于零的时候才计算 
                                string isDigit1 = isDigit.ToString(this.priceStrFormat);
                                // The no-tax price is written back formatted and parsed again, so
                                // the taxed price uses the rounded value: 33.333 becomes 33.33
                                // before multiplying.
                                grid[rowIndex, noTaxSinglePriceColIndex].Value = isDigit1;
                                double digit = double.Parse(isDigit1);
                                //假如存在单价列

                                if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                                {
                                    if (isTaxRateHasPercent)
                                    {
                                        grid[rowIndex, singlePriceColIndex].Value = (digit * (1 + taxRate / 100)).ToString(priceStrFormat);
                                    }
                                    else
                                    {
                                        grid[rowIndex, singlePriceColIndex].Value = (digit * (1 + taxRate)).ToString(priceStrFormat);
                                    }
                                }
                                hasCalcNoTaxPrice = true;
                            }
                        }
                    }

                }
                else
                {
                    // During import many cells change at once, so the changed column is not
                    // checked. The taxed unit price is derived only when the no-tax unit price
                    // parses to more than 0.
                    if (noTaxSinglePriceColIndex != -1 && grid[rowIndex, noTaxSinglePriceColIndex] != null)
                    {
                        isHasNoTaxPrice = true;
                        if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                        {
                            double noTaxSinglePrice;
                            double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out noTaxSinglePrice);
                            if (taxRateColIndex != -1 && (noTaxSinglePrice > 0))
                            {
                                //用来判断 输入的金额不等于零的时候才计算 
                                double isDigit;
                                if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                                {
                                    double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out isDigit);
                                }
                                else
                                {
                                    isDigit = 0;
                                }
                                double taxRate = FormatTaxRate(grid, rowIndex);
                                //用来判断 输入的金额不等于零的时候才计算 
                                string isDigit1 = isDigit.ToString(this.priceStrFormat);
                                grid[rowIndex, noTaxSinglePriceColIndex].Value = isDigit1;
                                double digit = double.Parse(isDigit1);
                                //假如存在单价列

                                if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                                {
                                    if (isTaxRateHasPercent)
                                    {
                                        grid[rowIndex, singlePriceColIndex].Value = (digit * (1 + taxRate / 100)).ToString(priceStrFormat);
                                    }
                                    else
                                    {
                                        grid[rowIndex, singlePriceColIndex].Value = (digit * (1 + taxRate)).ToString(priceStrFormat);
                                    }
                                }
                                hasCalcNoTaxPrice = true;
                            }
                        }

                    }
                }

                // Step 2 needs a quantity cell; an empty or unparsable quantity counts as 0. With
                // a no-tax unit price it writes the no-tax total, for example 100 × 3 = 300.
                if (numberColIndex != -1 && grid[rowIndex, numberColIndex] != null)
                {
                    //先算含税单价
                    isNumberHasValue = true;
                    double num;    //数量值
                    if (grid[rowIndex, numberColIndex].Value != null)
                    {
                        double.TryParse(grid[rowIndex, numberColIndex].Value.ToString(), out num);
                    }
                    else
                    {
                        num = 0;
                    }

                    if (isHasNoTaxPrice)
                    {
                        double notaxSinglePrice;//不含税单价
                        if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                        {
                            double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out notaxSinglePrice);
                        }
                        else
                        {
                            notaxSinglePrice = 0;
                        }
                        string notaxSinglePriceStr = notaxSinglePrice.ToString(priceStrFormat);
                        grid[rowIndex, noTaxSinglePriceColIndex].Value = notaxSinglePriceStr;
                        double notaxdecimalSinglePrice = double.Parse(notaxSinglePriceStr);
                        if (noTaxPriceColIndex != -1 && grid[rowIndex, noTaxPriceColIndex] != null)
                        {
                            hasCalc = true;
                            string noPriceV = (notaxdecimalSinglePrice * num).ToString(priceStrFormat);
                            grid[rowIndex, noTaxPriceColIndex].Value = noPriceV;
                        }
                    }
                    //如果有单价的，则用单价*num
                    if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                    {

                        // The taxed total is the no-tax total plus tax on it, not taxed unit price
                        // times quantity. 300 at 13% gives 339, which avoids rounding the unit
                        // price twice.
                        double decimalSinglePrice;
                        if (grid[rowIndex, singlePriceColIndex].Value != null)
                        {
                            double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out decimalSinglePrice);
                        }
                        else
                        {
                            decimalSinglePrice = 0;
                        }
                        string singlePrice = decimalSinglePrice.ToString(priceStrFormat);
                        grid[rowIndex, singlePriceColIndex].Value = singlePrice;
                        double decimalSinglePrice1 = double.Parse(singlePrice);
                        if (priceColIndex != -1 && grid[rowIndex, priceColIndex] != null)
                        {
                            //算含税单价
                            double noPrice;
                            // If the no-tax total cell is missing or empty, the no-tax total is
                            // recomputed as no-tax unit price × quantity.
                            if (grid[rowIndex, noTaxPriceColIndex] != null && grid[rowIndex, noTaxPriceColIndex].Value != null)
                            {
                                double.TryParse(grid[rowIndex, noTaxPriceColIndex].Value.ToString(), out noPrice);
                            }
                            else
                            {
                                double noTaxPriceSinglePrice;

                                if (noTaxSinglePriceColIndex != -1 && grid[rowIndex, noTaxSinglePriceColIndex] != null && grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                                {
                                    double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out noTaxPriceSinglePrice);
                                }
                                else
                                {
                                    noTaxPriceSinglePrice = 0;
                                }
                                noPrice = noTaxPriceSinglePrice * num;//不含税单价算出来的总价
                            }

                            //算税

                            double taxRate2 = 0;
                            // Here the tax rate is read straight from the cell without
                            // FormatTaxRate, so no rounding is written back.
                            if (taxRateColIndex != -1 && grid[rowIndex, taxRateColIndex] != null && grid[rowIndex, taxRateColIndex].Value != null)
                            {
                                double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRate2);
                            }
                            double taxPrice = 0;
                            //根据是否是百分比取得
                            if (isTaxRateHasPercent)
                            {
                                taxPrice = noPrice * taxRate2 / 100;
                            }
                            else
                            {
                                taxPrice = noPrice * taxRate2;
                            }

                            priceIsCalc = true;
                            grid[rowIndex, priceColIndex].Value = (noPrice + taxPrice).ToString(priceStrFormat);
                        }
                    }
                }

                //如果价格没有算，则按照单价算
                if (!priceIsCalc && priceColIndex != -1)
                {
                    //如果存在不含税合价，用它算
                    if (!hasCalc && noTaxPriceColIndex != -1 && taxRateColIndex != -1 && grid[rowIndex, taxRateColIndex] != null)
                    {
                        //取税率，格式化
                        double taxRate3 = FormatTaxRate(grid, rowIndex);

                        // Fallback when step 2 set no taxed total. When no no-tax total was
                        // computed, the taxed total is built from the existing no-tax total cell
                        // plus its tax, and that cell is written back formatted.
                        double noPrice;
                        if (grid[rowIndex, noTaxPriceColIndex].Value != null)
                        {
                            double.TryParse(grid[rowIndex, noTaxPriceColIndex].Value.ToString(), out noPrice);
                        }
                        else
                        {
                            noPrice = 0;
                        }
                        string noPriceStr = noPrice.ToString(priceStrFormat);

                        grid[rowIndex, noTaxPriceColIndex].Value = noPriceStr;
                        double decimalNoPrice = double.Parse(noPriceStr);

                        if (grid[rowIndex, priceColIndex] != null)
                        {
                            priceIsCalc = true;
                            double taxPrice = 0;
                            //根据是否是百分比取得
                            if (isTaxRateHasPercent)
                            {
                                taxPrice = decimalNoPrice * taxRate3 / 100;
                            }
                            else
                            {
                                taxPrice = decimalNoPrice * taxRate3;
                            }

                            grid[rowIndex, priceColIndex].Value = (decimalNoPrice + taxPrice).ToString(priceStrFormat);
                        }
                    }

                    //存在不含税单价，用它算
                    if (isHasNoTaxPrice && isNumberHasValue && taxRateColIndex != -1 && grid[rowIndex, taxRateColIndex] != null)
                    {

                        // A second fallback computes no-tax unit price × quantity plus tax. It
                        // runs after the first and overwrites its result when both apply.
                        double num;
                        if (grid[rowIndex, numberColIndex].Value != null)
                        {
                            double.TryParse(grid[rowIndex, numberColIndex].Value.ToString(), out num);
                        }
                        else
                        {
                            num = 0;
                        }

                        double taxRate4 = FormatTaxRate(grid, rowIndex);
                        double notaxSinglePrice;
                        if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                        {
                            double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out notaxSinglePrice);
                        }
                        else
                        {
                            notaxSinglePrice = 0;
                        }
                        string notaxSinglePriceStr = notaxSinglePrice.ToString(priceStrFormat);
                        grid[rowIndex, noTaxSinglePriceColIndex].Value = notaxSinglePriceStr;
                        double notaxdecimalSinglePrice = double.Parse(notaxSinglePriceStr);

                        if (grid[rowIndex, priceColIndex] != null)
                        {
                            priceIsCalc = true;
                            double noPrice = num * notaxdecimalSinglePrice;
                            double taxPrice = 0;
                            //根据是否是百分比取得
                            if (isTaxRateHasPercent)
                            {
                                taxPrice = noPrice * taxRate4 / 100;
                            }
                            else
                            {
                                taxPrice = noPrice * taxRate4;
                            }

                            grid[rowIndex, priceColIndex].Value = (noPrice + taxPrice).ToString(priceStrFormat);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged. A warning box naming the row is shown only outside import, so
                // a bad import does not flood the user with dialogs.
                LogHelper.WriteLog("行计算过程出现错误：", ex);

                // 只在非Excel导入时显示错误，避免大量弹窗
                if (!isImportExcel)
                {
                    MessageBox.Show(
                        $"计算第 {rowIndex} 行时发生错误：{ex.Message}\n\n详细信息已记录到日志。",
                        "计算错误",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
            }
        }
        /// <summary>
        /// 自动计算行数据()
        /// 如果单价需要加上辅助列的金额的同步计算到价格列
        /// </summary>
        private void ReCalcGroupBuyTemplateRowPrice(SourceGrid.Grid grid, int rowIndex, int changeCellIndex)
        {
            // Used instead of ReCalcRowPrice when the template is a group-buy template. Row 0 is
            // skipped.
            if (rowIndex < 1)
                return;

            //从一项内容中取出其值，如价格列
            //单价整列x数量列
            if (numberColIndex == -1 && addToSinglePriceListCount.Count <= 0 && singlePriceColIndex == -1)
                return;

            // The same no-tax column check and one-time message as in ReCalcRowPrice.
            if (noTaxSinglePriceColIndex == -1)
            {
                if (!hasShownNoTaxPriceColumnError)
                {
                    MessageBox.Show("报价表必须包含不含税单价列！", "配置错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    hasShownNoTaxPriceColumnError = true;
                }
                return;
            }

            bool hasCalc = false;
            bool priceIsCalc = false;
            bool isNumberHasValue = false;
            double singlePrice = 0;
            bool isAddToSinglePriceCountCalc = false;

            //先算税率，税率没有的情况下算siglePrice   Double taxRate=0;
            if (addToSinglePriceListCount.Contains(changeCellIndex) || changeCellIndex == numberColIndex)
            {
                //计算单价:直接拿到当前行的所有TOKalc_ColumnIndex的列，将其值相加:
                foreach (int tokalcColIndex in addToSinglePriceListCount)
                {
                    // When a changed cell is one of the add-to-unit-price columns or the quantity,
                    // those columns are summed into the unit price. The sum is formatted and
                    // written after each addition: 50 and 20.5 give 70.5.
                    double addtocalcValue;
                    if (tokalcColIndex != -1 && grid[rowIndex, tokalcColIndex] != null && grid[rowIndex, tokalcColIndex].Value != null)
                    {
                        double.TryParse(grid[rowIndex, tokalcColIndex].Value.ToString(), out addtocalcValue);
                    }
                    else
                    {
                        addtocalcValue = 0;
                    }
                    //这里应为已经进行decimal四舍五入格式化处理过:所有让其单价转成decimal
                    singlePrice = singlePrice + addtocalcValue;
                    string singlePriceStr = singlePrice.ToString(priceStrFormat);
                    if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                    {
                        grid[rowIndex, singlePriceColIndex].Value = singlePriceStr;
                    }
                    singlePrice = double.Parse(singlePriceStr);
                    isAddToSinglePriceCountCalc = true;
                }
            }
            // With a quantity column, the price is the summed unit price × quantity (70.5 × 2 =
            // 141). Otherwise the existing unit-price cell is normalized and multiplied by the
            // quantity.
            if (numberColIndex != -1 && grid[rowIndex, numberColIndex] != null)
            {
                double num;
                if (grid[rowIndex, numberColIndex].Value != null)
                {
                    double.TryParse(grid[rowIndex, numberColIndex].Value.ToString(), out num);
                }
                else
                {
                    num = 0;
                }
                if (isAddToSinglePriceCountCalc)
                {
                    if (priceColIndex != -1 && grid[rowIndex, priceColIndex] != null)
                    {
                        hasCalc = true;
                        grid[rowIndex, priceColIndex].Value = (singlePrice * num).ToString(priceStrFormat);
                    }
                }
                else
                {
                    if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                    {
                        if (grid[rowIndex, singlePriceColIndex].Value != null)
                        {
                            double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out singlePrice);
                        }
                        else
                        {
                            singlePrice = 0;
                        }
                        string singlePriceStr = singlePrice.ToString(priceStrFormat);
                        grid[rowIndex, singlePriceColIndex].Value = singlePriceStr;
                        double decimalSinglePrice = double.Parse(singlePriceStr);

                        if (priceColIndex != -1 && grid[rowIndex, priceColIndex] != null)
                        {
                            hasCalc = true;
                            grid[rowIndex, priceColIndex].Value = (decimalSinglePrice * num).ToString(priceStrFormat);
                        }
                    }
                }
            }

            //如果价格没有算，则按照单价算
            if (!hasCalc && priceColIndex != -1)
            {
                //如果存在单价，用它算
                if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                {
                    // Without a quantity column, the price cell receives the unit price itself, as
                    // a double rather than formatted text. With no unit-price column, it receives
                    // the summed add-to columns.
                    if (grid[rowIndex, singlePriceColIndex].Value != null)
                    {
                        double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out singlePrice);
                    }
                    else
                    {
                        singlePrice = 0;
                    }
                    string singlePriceStr = singlePrice.ToString(priceStrFormat);
                    grid[rowIndex, singlePriceColIndex].Value = singlePriceStr;
                    double decimalSinglePrice = double.Parse(singlePriceStr);
                    if (priceColIndex != -1 && grid[rowIndex, priceColIndex] != null)
                    {
                        hasCalc = true;
                        grid[rowIndex, priceColIndex].Value = decimalSinglePrice;
                    }
                }
                //不存在单价的情况下，直接拿到当前行的所有TOKalc_ColumnIndex的列，将其值相加得到:
                else
                {
                    if (isAddToSinglePriceCountCalc)
                    {
                        string singlePriceStr = singlePrice.ToString(priceStrFormat);
                        double decimalSinglePrice = double.Parse(singlePriceStr);
                        if (priceColIndex != -1 && grid[rowIndex, priceColIndex] != null)
                        {
                            grid[rowIndex, priceColIndex].Value = decimalSinglePrice;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 计算合价
        /// </summary>
        private void ReCalcTotalPrice(SourceGrid.Grid grid)
        {
            // Totals are skipped during import and paste, and only gridMulPrice changes trigger
            // them. Without a price column, nothing is calculated.
            if (!this.isImportExcel)
            {
                try
                {
                    if (grid.Name == "gridMulPrice")
                    {
                        if (this.gridTotal == null || priceColIndex == -1)
                            return;

                        if (totalRowIndex != -1)
                        {
                            //计算总价
                            TotalPriceCalc(priceColIndex, totalRowIndex, grid);
                        }
                        if (noTaxTotalRowIndex != -1)
                        {
                            //计算无税总价
                            TotalPriceCalc(this.noTaxPriceColIndex, noTaxTotalRowIndex, grid);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors, such as the absence of a no-tax price column, are logged and do not
                    // reach the user.
                    LogHelper.WriteLog(ex.Message, ex);
                }
            }
            else
            {
                LogHelper.WriteLog("导入Excel的过程中无需计算总价");
            }
        }

        /// <summary>
        /// 计算小计
        /// </summary>
        private void ReCalcSubTotalPrice(SourceGrid.Grid grid, int rowIndex, int columnIndex)
        {
            // Subtotals depend only on the taxed and no-tax total columns, so changes elsewhere
            // return at once.
            if (columnIndex != this.noTaxPriceColIndex && columnIndex != this.priceColIndex)
            {
                return;
            }

            double totalPrice = 0;
            if (calcRowsInfo.Count > 0)   //如果表格配置文件中设置了需要自动小计的行
            {
                if (!calcRowsInfo.ContainsKey(rowIndex))
                {
                    //不包含行索引值则重新计算
                    int startRowIndex = 0, endRowIndex = 0;
                    // For an ordinary row, the subtotal block is found by walking the keys in
                    // stored order. Keys 4 and 9 with row 6 edited give start 5 and end 9, so rows
                    // 5–8 are summed into row 9. A row after the last subtotal gives end 0 and
                    // returns.
                    foreach (int i in calcRowsInfo.Keys)
                    {
                        if (i > rowIndex)
                        {
                            endRowIndex = i;
                            break;
                        }
                        startRowIndex = i + 1;
                    }
                    if (endRowIndex == 0)
                    {
                        return;
                    }

                    for (int i = startRowIndex; i < endRowIndex; i++)
                    {
                        if (grid[i, columnIndex] == null)
                        {
                            continue;
                        }
                        //根据计算行信息计算小计信息
                        if (grid[i, columnIndex].Value != null)
                        {
                            double priceTemp;
                            double.TryParse(grid[i, columnIndex].Value.ToString(), out priceTemp);
                            totalPrice += priceTemp;
                        }
                    }
                    //最后的位置肯定是需要计算的行
                    if (grid[endRowIndex, columnIndex] != null)
                    {
                        // The sum is written as a double, and rowIndex moves to the subtotal row
                        // so the gridTotal update below runs for it.
                        grid[endRowIndex, columnIndex].Value = totalPrice;
                        rowIndex = endRowIndex;
                    }
                }
                if (!calcRowsInfo.ContainsKey(rowIndex))
                {
                    return;
                }

                // The subtotal row's calc type picks the gridTotal row from the no-tax or the
                // taxed map. Column 1 gets "小写：" with the formatted sum and "大写：" with its
                // uppercase form; an unknown type is only logged.
                if (columnIndex == this.noTaxPriceColIndex)
                {
                    if (notaxSubTotalColList.ContainsKey(calcRowsInfo[rowIndex]))
                    {
                        double.TryParse(grid[rowIndex, columnIndex].Value.ToString(), out totalPrice);
                        int colIndex = notaxSubTotalColList[calcRowsInfo[rowIndex]];
                        this.gridTotal[colIndex, 1].Value = "小写：" + totalPrice.ToString(priceStrFormat) + "\r\n大写：" + ConvertUpperPrice(totalPrice.ToString());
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
                        double.TryParse(grid[rowIndex, columnIndex].Value.ToString(), out totalPrice);
                        int colIndex = totalPriceSubTotalColList[calcRowsInfo[rowIndex]];
                        this.gridTotal[colIndex, 1].Value = "小写：" + totalPrice.ToString(priceStrFormat) + "\r\n大写：" + ConvertUpperPrice(totalPrice.ToString());
                    }
                    else
                    {
                        LogHelper.WriteLog("总报价中未找到小计行：" + calcRowsInfo[rowIndex]);
                    }
                }

            }
        }

        /// <summary>
        /// 获取单价类型
        /// </summary>
        private void GetPriceFormat(out string formateStr, out bool isWanyuan)
        {
            // Defaults are "0.##" and yuan. unitStr is the trimmed unit text with a
            // three-character "单位：" or "单位:" prefix removed, so "单位：万元" becomes "万元".
            formateStr = "0.##";
            isWanyuan = false;
            unitStr = mulPriceFileItem.Unit.ToString().Trim();
            if (unitStr.StartsWith("单位：") || unitStr.StartsWith("单位:"))
            {
                unitStr = unitStr.Substring(3, unitStr.Length - 3);
            }

            // A conversion rate of exactly 10000 switches to 万元 with six decimals. When a rate is
            // set, any other value keeps yuan, and the unit text is not consulted.
            if (mulPriceFileItem.UnitConversionRate != null && !string.IsNullOrEmpty(mulPriceFileItem.UnitConversionRate.ToString()))
            {
                double ratio = 0;
                if (double.TryParse(mulPriceFileItem.UnitConversionRate.ToString(), out ratio))
                {
                    if (ratio == 10000)
                    {
                        //判断最终值
                        isWanyuan = true;
                        formateStr = "0.######"; //如果是万元，保留小数点后六位
                    }
                }
            }
            else
            {
                // Without a rate, unit text containing 万元 switches to 万元.
                if (unitStr.Contains("万元"))
                {
                    isWanyuan = true;
                    formateStr = "0.######"; //如果是万元，保留小数点后六位
                }
            }
            // A currency code other than CNY turns off the uppercase text; nothing here sets it
            // back.
            if (mulPriceFileItem.CurrencyCode != null && !string.IsNullOrEmpty(mulPriceFileItem.CurrencyCode.ToString()) && !mulPriceFileItem.CurrencyCode.Equals("CNY"))
            {
                isCNY = false;
            }
        }

        /// <summary>
        /// 根据货币单位计算出合价价格
        /// </summary>
        private void TotalPriceCalc(int excelTotalColumnIndex, int calcRowIndex, SourceGrid.Grid grid)
        {
            //数量*payPrice
            double total = 0;

            // Sums the column from row 1 down. Subtotal rows are skipped so their amounts are not
            // counted twice, and unparsable cells add 0.
            for (int i = 1; i < grid.RowsCount; i++)
            {
                if (grid[i, excelTotalColumnIndex].Value != null)
                {
                    if (calcRowsInfo.ContainsKey(i))
                    {
                        continue;
                    }
                    double value;
                    double.TryParse(grid[i, excelTotalColumnIndex].Value.ToString(), out value);
                    total += value;
                }
            }
            totalPrice = total;
            // A negative total leaves the total cell unchanged.
            if (total >= 0)
            {
                if (isWanYuan)
                {
                    // For 万元, the limit and the uppercase text use the yuan amount while the
                    // lowercase part stays in 万元. 12.5 gives tt 125000 and "小写：12.5万元" above the
                    // uppercase of 125000. The limit is 10^12 yuan, matching the message.
                    double tt = total * 10000;
                    if (tt >= 1000000000000)
                    {
                        gridTotal[calcRowIndex, 1].Value = "总报价超出最大范围(范围:0 - 10000亿 之间)";
                        return;
                    }
                    if (isCNY)
                    {
                        string toUpper = ConvertUpperPrice(tt.ToString());
                        gridTotal[calcRowIndex, 1].Value = "小写：" + total.ToString(priceStrFormat) + "万元\r\n大写：" + toUpper;
                    }
                    else
                    {
                        // For other currencies the cell shows the formatted number followed by the
                        // raw unit text.
                        gridTotal[calcRowIndex, 1].Value = (total.ToString(priceStrFormat) + (string)mulPriceFileItem.Unit);

                    }

                }
                else
                {
                    // Yuan totals share the same limit; at or past it, the range message replaces
                    // the amount and is what SaveData and IsExceedBidPrice look for.
                    if (total >= 1000000000000)
                    {
                        gridTotal[calcRowIndex, 1].Value = "总报价超出最大范围(范围:0 - 10000亿 之间)";
                        return;
                    }
                    if (isCNY)
                    {
                        string toUpper = ConvertUpperPrice(total.ToString());
                        gridTotal[calcRowIndex, 1].Value = "小写：" + total.ToString(priceStrFormat) + "元\r\n大写：" + toUpper;
                    }
                    else
                    {
                        gridTotal[calcRowIndex, 1].Value = (total.ToString(priceStrFormat) + (string)mulPriceFileItem.Unit);

                    }
                }
            }
        }

        /// <summary>
        /// 从Xml文件生成html
        /// </summary>
        private void ConvertMulGridFromXmltoHtml()
        {
            //把Xml转换成htm；
            string xmlTotalPath = System.IO.Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.MulTotalPriceGridXMLFileName);
            // The file rewritten is the price-table HTML (PriceTableHtmlFileName); the two grid
            // XML files provide its tables.
            string xmlPath = System.IO.Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName);
            string htmlPath = System.IO.Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.MulPriceGridHtmlFileName);
            string pdfPath = System.IO.Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.PriceTableHtmlFileName);
            //进行转换之前，先查看该文件编码类型
            System.Text.Encoding ecoding = GetFileEncodeType(pdfPath);
            // The HTML is read with its detected encoding, so it can be written back the same way.
            StreamReader htmlSR = new StreamReader(pdfPath, ecoding);
            string htmlString = htmlSR.ReadToEnd();
            htmlSR.Close();
            //获取table表格个数
            int count = System.Text.RegularExpressions.Regex.Matches(htmlString.ToLower(), "</table>").Count;
            // The number of closing table tags, counted in lower case, picks the layout. With two,
            // the grid table replaces the first and the total table the second. With one, both go
            // where that table was. Any other count leaves the file unchanged and reports it.
            if (count == 2)
            {
                XmlInsertToHtmlHaveTwoTable(xmlTotalPath, xmlPath, pdfPath);
            }
            else if (count == 1)
            {
                XmlInsertToHtmlHaveOneTable(xmlTotalPath, xmlPath, pdfPath);
            }
            else
            {
                FrmMessage.ShowModal("报价表结构不正确！" + count);
                LogHelper.WriteLog("报价表结构不正确：" + count);
                return;
            }
        }

        /// <summary>
        /// 多项报价表和表格报价到到tabel标签后面
        /// </summary>
        /// <param name="xmlTableFile"></param>
        /// <param name="ecoding"></param>
        /// <returns></returns>
        private string InsertTableToHtml(string xmlTableFile, Encoding ecoding)
        {
            // The total-grid XML is read as UTF-8 and, for a non-UTF-8 target, passed through the
            // gb2312 round trip. Everything before its first "<tr" is replaced by a fixed table
            // tag; a file without "<tr" makes Substring throw.
            StreamReader tableSR = new StreamReader(xmlTableFile, Encoding.UTF8);
            string tableString = tableSR.ReadToEnd();
            if (ecoding != Encoding.UTF8)
            {
                tableString = this.utf8_gb2312(tableString);
            }
            tableSR.Close();
            string tempS = "<table class=MsoTableGrid border=1 cellspacing=0 cellpadding=0 width=\"100%\"  style='width:100.0%;border-collapse:collapse;border:none;mso-border-alt:solid windowtext .5pt;  mso-yfti-tbllook:1184;mso-padding-alt:0cm 5.4pt 0cm 5.4pt'>";
            int idx = tableString.IndexOf("<tr");
            tableString = tempS + tableString.Substring(idx, tableString.Length - idx);

            return tableString;

        }

        /// <summary>
        /// pdf中有两个表格
        /// </summary>
        /// <param name="xmlTotalPath">总报价Xml</param>
        /// <param name="xmlPath">多项报价Xml</param>
        /// <param name="htmlPath">报价内容xml</param>
        private void XmlInsertToHtmlHaveTwoTable(string xmlTotalPath, string xmlPath, string htmlPath)
        {
            // The multi-grid table comes from GetGridHtmlString, with hidden columns removed.
            string xmltable = this.GetGridHtmlString(xmlPath);

            // Here the total XML is inserted without the gb2312 round trip used in the one-table
            // path.
            StreamReader tableReader = new StreamReader(xmlTotalPath, Encoding.UTF8);
            string totalString = tableReader.ReadToEnd();
            tableReader.Close();

            Encoding ecoding = GetFileEncodeType(htmlPath);
            StreamReader htmlReader = new StreamReader(htmlPath, ecoding);
            string htmlString = htmlReader.ReadToEnd();
            htmlReader.Close();
            // s1 is the HTML before the first table, and s2 everything after its closing tag (8 is
            // the length of "</table>").
            int tableStartIndex = htmlString.IndexOf("<table", StringComparison.InvariantCultureIgnoreCase);
            int tableEndIndex = htmlString.IndexOf("</table>", StringComparison.InvariantCultureIgnoreCase);
            string s1 = htmlString.Substring(0, tableStartIndex);
            string s2 = htmlString.Substring(tableEndIndex + 8, htmlString.Length - tableEndIndex - 8);



            // Inside s2, s1s is the text between the two tables and s2s the text after the second.
            int TableStartIndex1 = s2.IndexOf("<table", StringComparison.InvariantCultureIgnoreCase);
            int TableEndIndex1 = s2.IndexOf("</table>", StringComparison.InvariantCultureIgnoreCase);
            string s1s = s2.Substring(0, TableStartIndex1);
            string s2s = s2.Substring(TableEndIndex1 + 8, s2.Length - TableEndIndex1 - 8);




            // Both inserted tables get the same opening tag in place of whatever came before their
            // first "<tr".
            string tempS = "<table class=MsoTableGrid border=1 cellspacing=0 cellpadding=0 width=\"100%\"  style='width:100.0%;border-collapse:collapse;border:none;mso-border-alt:solid windowtext .5pt;  mso-yfti-tbllook:1184;mso-padding-alt:0cm 5.4pt 0cm 5.4pt'>";
            int idx = xmltable.IndexOf("<tr");
            xmltable = tempS + xmltable.Substring(idx, xmltable.Length - idx);
            int idx1 = totalString.IndexOf("<tr");
            totalString = tempS + totalString.Substring(idx1, totalString.Length - idx1);


            // Reassembled as prefix, grid table, middle text, total table, then the rest.
            string backHtml = s1 + xmltable + s1s + totalString + s2s;
            // Overwrites the file in the encoding it was read with.
            StreamWriter htmlSW = new StreamWriter(htmlPath, false, ecoding);
            htmlSW.Write(backHtml);
            htmlSW.Close();
        }


        /// <summary>
        /// pdf中只有一个表格
        /// </summary>
        /// <param name="xmlTotalPath">多项报价Xml</param>
        /// <param name="xmlPath">报价内容xml</param>
        /// <param name="htmlPath"></param>
        private void XmlInsertToHtmlHaveOneTable(string xmlTotalPath, string xmlPath, string htmlPath)
        {
            // Everything from the first "<table" to the last "</table>" is replaced by the grid
            // table followed by the total table.
            Encoding ecoding = GetType(htmlPath);
            StreamReader htmlReader = new StreamReader(htmlPath, ecoding);
            string htmlString = htmlReader.ReadToEnd();
            htmlReader.Close();
            int tableStartIndex = htmlString.IndexOf("<table", StringComparison.InvariantCultureIgnoreCase);
            int tableEndIndex = htmlString.LastIndexOf("</table>", StringComparison.InvariantCultureIgnoreCase);

            string s1 = htmlString.Substring(0, tableStartIndex);
            string s2 = htmlString.Substring(tableEndIndex + 8, htmlString.Length - tableEndIndex - 8);

            string html = this.GetGridHtmlString(xmlPath);
            string totalTableS = InsertTableToHtml(xmlTotalPath, ecoding);
            string backHtml = s1 + html + totalTableS + s2;
            StreamWriter htmlSW = new StreamWriter(htmlPath, false, ecoding);
            htmlSW.Write(backHtml);
            htmlSW.Close();
        }

        /// <summary>
        /// 导出总报价表
        /// </summary>
        private void ExportTotalXml()
        {
            // The old file is deleted before anything else, so a failure below leaves no total XML
            // on disk.
            if (File.Exists(totalPriceXml)) File.Delete(totalPriceXml);//删除已有的xml文件

            try
            {
                if (gridTotal == null) return;

                SourceGridTable sourceGrid = new SourceGridTable()
                {
                    RowCount = gridTotal.RowsCount,
                    ColumnCount = gridTotal.ColumnsCount,
                    Width = gridTotal.Width,
                    SourceGridRows = new List<SourceGridRow>()
                };

                List<Point> exceptPosition = new List<Point>();
                for (int i = 0; i < gridTotal.RowsCount; i++)
                {
                    // The row's metadata is deep-cloned, so clearing its column list does not
                    // touch the grid's own row tag.
                    SourceGridRow rowInfo = (gridTotal.Rows[i].Tag as SourceGridRow).DeepCloneBySerialize<SourceGridRow>();
                    rowInfo.SourceGridColumns = new List<SourceGridCloumn>();

                    for (int j = 0; j < gridTotal.ColumnsCount; j++)
                    {
                        try
                        {
                            //判断行列是否重复
                            if (exceptPosition.Contains(new Point(i, j))) continue;

                            //获取单元格信息
                            Cell tc = (Cell)gridTotal[i, j];
                            // Each cell's Tag is its column object. The cell's current text is
                            // copied into it, which also updates that Tag in place.
                            SourceGridCloumn gha = (SourceGridCloumn)tc.Tag;
                            gha.ContentValue = tc.Value != null ? tc.Value.ToString() : string.Empty;
                            rowInfo.SourceGridColumns.Add(gha);
                        }
                        catch (Exception ex)
                        {
                            // A cell that fails, such as a null cell under a merge, is logged and
                            // skipped; the rest of the row is still saved.
                            LogHelper.WriteLog(ex.Message, ex);
                        }
                    }
                    sourceGrid.SourceGridRows.Add(rowInfo);
                }

                //序列化给定对象，并将其存储在文件中(保存总报价.XML)
                XmlSerializerHelper.SerializerToFile(sourceGrid, totalPriceXml);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保存多项报价总报价项失败！", ex);
                // Rethrown so that SaveData and the export stop and report the failure.
                throw ex;
            }
        }

        /// <summary>
        /// 导出多项报价xml
        /// </summary>
        private void SaveGridXml()
        {
            try
            {
                if (gridMulPrice != null)
                {
                    SourceGridTable sourceGridInfo = new SourceGridTable()
                    {
                        SourceGridRows = new List<SourceGridRow>()
                    };
                    //表格的整体信息
                    sourceGridInfo.RowCount = gridMulPrice.RowsCount;
                    sourceGridInfo.ColumnCount = gridMulPrice.ColumnsCount;
                    sourceGridInfo.Width = gridMulPrice.Width;
                    // Saved as lower-case "true" or "false".
                    sourceGridInfo.ForbidAddNewRow = mulTableInfo.IsForbidAddNewRow.ToString().ToLower();

                    //行信息
                    List<Point> exceptPosition = new List<Point>();
                    for (int i = 0; i < gridMulPrice.RowsCount; i++)
                    {
                        // The row tag is deep-cloned and its columns rebuilt from the grid. Every
                        // row is saved with height "30".
                        SourceGridRow rowInfo = (gridMulPrice.Rows[i].Tag as SourceGridRow).DeepCloneBySerialize<SourceGridRow>();
                        rowInfo.SourceGridColumns = new List<SourceGridCloumn>();
                        rowInfo.Height = "30";
                        if (i == 0)
                        {
                            // The header row's IsCanFillRow is replaced only when isCanRowEdit is
                            // non-null.
                            rowInfo.IsCanFillRow = isCanRowEdit ?? rowInfo.IsCanFillRow;
                        }
                        //单元格信息
                        for (int j = 0; j < gridMulPrice.ColumnsCount; j++)
                        {
                            //判断行列是否重复
                            if (exceptPosition.Contains(new Point(i, j))) continue;

                            //获取单元格信息
                            Cell tc = (Cell)gridMulPrice[i, j];
                            // Positions covered by a span already emitted are skipped through
                            // exceptPosition. A 2×2 merge at (1,1) is saved once with Rowspan 2
                            // and Colspan 2, and (1,2), (2,1) and (2,2) are left out.
                            SourceGridCloumn gha = new SourceGridCloumn
                            {
                                ContentValue = tc.Value != null ? tc.Value.ToString() : string.Empty,
                                Rowspan = tc.RowSpan.ToString(),
                                Colspan = tc.ColumnSpan.ToString(),
                                RealCol = tc.Column.Index.ToString()
                            };

                            // Only the totalPriceCell, comboBox and bidderName cell types are
                            // kept; every other cell is saved as defaultCell.
                            if (tc.CellType != null && (tc.CellType == "totalPriceCell" || tc.CellType == "comboBox" || tc.CellType == "bidderName"))
                            {
                                gha.CellType = tc.CellType;
                            }
                            else
                            {
                                gha.CellType = "defaultCell";
                            }

                            //目前只处理列头信息
                            if (this.mulTitleRowList.Contains(i))
                            {
                                // Title rows store the column's share of the grid width: 220 of
                                // 878 gives 25.06, rounded to "25%".
                                int widthPercent = Convert.ToInt32((float)gridMulPrice[i, j].Column.Width / Convert.ToSingle(this.gridMulPrice.Width) * 100f);
                                gha.Width = widthPercent + "%";
                                gha.IsEdit = true.ToString();
                                // Title cells copy fill, type, mandatory, visibility, cumulative
                                // and alignment settings from row 0's Tag, read as
                                // GridHeaderAttribute. Without a Tag, they get defaults: fillable,
                                // string, visible.
                                Cell firstRowCell = (Cell)gridMulPrice[0, j];
                                if (firstRowCell.Tag != null)
                                {
                                    GridHeaderAttribute firstRowGha = (GridHeaderAttribute)firstRowCell.Tag;
                                    gha.IsNeedFill = firstRowGha.IsNeedFill;
                                    gha.Type = firstRowGha.Type;
                                    gha.IsMust = firstRowGha.IsMust;
                                    gha.ColType = firstRowGha.ColType;
                                    gha.IsVisible = firstRowGha.IsVisible;
                                    gha.IsCumulative = firstRowGha.IsCumulative;
                                    gha.ColHeaderAlignment = firstRowGha.ColHeaderAlignment;
                                    gha.ContentAlignment = firstRowGha.ContentAlignment;
                                }
                                else
                                {
                                    gha.IsNeedFill = true.ToString();
                                    gha.Type = "string";
                                    gha.IsMust = false.ToString();
                                    gha.ColType = "string";
                                    gha.IsVisible = true.ToString();
                                    gha.IsCumulative = false.ToString();
                                }
                            }
                            else
                            {
                                //是否可编辑区域应该由是否填报项决定
                                Cell firstRowCell = (Cell)gridMulPrice[0, j];
                                // Data cells take only the column type from row 0's Tag, or
                                // "string" when there is none.
                                if (firstRowCell.Tag != null)
                                {
                                    GridHeaderAttribute firstRowGha = (GridHeaderAttribute)firstRowCell.Tag;
                                    gha.ColType = firstRowGha.ColType;
                                }
                                else
                                {
                                    gha.ColType = "string";
                                }
                            }

                            rowInfo.SourceGridColumns.Add(gha);

                            for (int m = 0; m < tc.RowSpan; m++)
                            {
                                for (int n = 0; n < tc.ColumnSpan; n++)
                                {
                                    exceptPosition.Add(new Point(i + m, j + n));
                                }
                            }
                        }
                        sourceGridInfo.SourceGridRows.Add(rowInfo);
                    }

                    //把隐藏列保存起来
                    if (BaseCommonHelper.IsHasData(this.notVisibleColList))
                    {
                        // Hidden columns are appended to each saved row from mulTableInfo, matched
                        // by row index, with the header's ColType. This relies on the model and
                        // the grid having the same rows.
                        notVisibleColList.ForEach(c =>
                        {
                            sourceGridInfo.SourceGridRows.ForEach(d =>
                            {
                                SourceGridCloumn head = this.mulTableInfo.SourceGridRows[sourceGridInfo.SourceGridRows.IndexOf(d)].SourceGridColumns[c];
                                head.ColType = this.mulTableInfo.SourceGridRows[0].SourceGridColumns[c].ColType;
                                d.SourceGridColumns.Add(head);
                            });
                        });
                    }
                    // The old file is deleted, then the new model is serialized to the same path.
                    if (File.Exists(mulPriceXmlPath)) File.Delete(mulPriceXmlPath);//删除已有的xml文件
                    //序列化给定对象，并将其存储在文件中(保存分项报价.XML)
                    XmlSerializerHelper.SerializerToFile(sourceGridInfo, mulPriceXmlPath);
                    // The saved model becomes the in-memory one, so new-row setup and the next
                    // save use it.
                    this.mulTableInfo = sourceGridInfo;
                }
                else
                {
                    throw new Exception("数据源不存在");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                throw ex;
            }
        }

        /// <summary>
        /// 将表格中的数据写到价格中
        /// </summary>
        private void TotalGridXmlToPriceXml()
        {
            try
            {
                // The bid-price row becomes info.PriceItem; every other gridTotal row becomes an
                // entry in info.PriceItems.
                BidPriceInfoList item = new BidPriceInfoList();
                BidPriceInfo info = new BidPriceInfo();
                item.BidPriceItems.Add(info);

                info.PriceItem = null;
                info.PriceDetailFileName = Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName;

                for (int i = 0; i < gridTotal.RowsCount; i++)
                {
                    Cell c1 = (Cell)gridTotal[i, 0];
                    PriceItem pItem = new PriceItem();
                    pItem.IsPriceItem = "00";
                    // The total and no-tax total rows get their codes from BidPriceHelper and the
                    // same flag values that subtotal items get below.
                    if (i == this.noTaxTotalRowIndex)
                    {
                        pItem.Code = BidPriceHelper.noTaxTotalPriceCode;
                        pItem.IsPriceItem = "01";
                        pItem.PriceType = "01";
                    }
                    else if (i == this.totalRowIndex)
                    {
                        pItem.Code = BidPriceHelper.taxTotalPriceCode;
                        pItem.IsPriceItem = "01";
                        pItem.PriceType = "01";
                    }

                    //报价项名称及大小写
                    if (i == this.bidPriceRowIndex)
                    {
                        // The bid-price item takes its name from column 0 and its value from
                        // column 1. GetUnitAndResetPrice then fixes the currency and turns 万元
                        // values into yuan.
                        if (c1.Value != null)
                        {
                            pItem.Name = ((object)c1.Value).ToString();
                        }
                        //值的大小写处理
                        Cell c2 = (Cell)gridTotal[i, 1];
                        if (c2.Value != null)
                        {
                            GetPriceValue(c2, pItem);
                        }
                        // 获取单位并且重置单价
                        GetUnitAndResetPrice(pItem);
                        info.PriceItem = pItem;
                    }
                    else
                    {
                        Cell c11 = (Cell)gridTotal[i, 0];
                        if (c11.Value != null)
                        {
                            // Other rows use column 0 as the name and the row's RowType, when set,
                            // as the code.
                            pItem.Name = c11.Value.ToString();
                            // 取行的内置编码
                            if (this.gridTotal.Rows[i].Tag != null)
                            {
                                SourceGridRow row;
                                if ((row = (this.gridTotal.Rows[i].Tag as SourceGridRow)) != null)
                                {
                                    if (!string.IsNullOrEmpty(row.RowType))
                                    {
                                        pItem.Code = row.RowType;
                                    }
                                }
                            }
                        }
                        Cell c22 = (Cell)gridTotal[i, 1];
                        if (c22.Value != null)
                        {
                            // The value keeps only the lowercase amount, while ContentValue keeps
                            // the full cell text.
                            GetPriceValue(c22, pItem);
                            pItem.ContentValue = c22.Value != null ? c22.Value.ToString() : string.Empty;
                        }
                        //取小计报价项的内置编码
                        if (c22.CellType != null)
                        {
                            // Subtotal cells are matched by searching the subtotal maps for this
                            // row index. A match gives the map key as Id and marks the item as a
                            // priced item with an uppercase amount.
                            if (c22.CellType.Equals("noTaxCalcCell"))
                            {
                                foreach (KeyValuePair<string, int> kv in this.notaxSubTotalColList)
                                {
                                    if (kv.Value.Equals(i))
                                    {
                                        pItem.Id = kv.Key;
                                        pItem.Code = BidPriceHelper.subTotalPriceCode;
                                        pItem.IsPriceItem = "01";
                                        pItem.PriceType = "01";
                                        pItem.HasCapitalPrice = true;
                                        break;
                                    }
                                }
                            }
                            else if (c22.CellType.Equals("totalCalcCell"))
                            {
                                foreach (KeyValuePair<string, int> kv in this.totalPriceSubTotalColList)
                                {
                                    if (kv.Value.Equals(i))
                                    {
                                        pItem.Id = kv.Key;
                                        pItem.Code = BidPriceHelper.taxTotalPriceCode;
                                        pItem.IsPriceItem = "01";
                                        pItem.PriceType = "01";
                                        pItem.HasCapitalPrice = true;
                                        break;
                                    }
                                }
                            }
                        }
                        info.PriceItems.Add(pItem);
                    }
                }
                // The price list is written to BidPrice.xml under the edit folder with root
                // element bidPriceList.
                string priceXmlPath = Consts.BidEditPath + "\\BidPrice.xml";
                XmlSerializerHelper.SerializerToFile(item, "bidPriceList", priceXmlPath);

                //多项报价清单和投标文件丰富技术报价文件生成不同的价格清单
                if (SettingConfig.SystemConfigManager().GetIsCreateBidPriceTECXml())
                {
                    // When configured, a second list, BidPriceTec.xml, holds a clone of the same
                    // entry with the bid-price item removed.
                    BidPriceInfoList itemTec = new BidPriceInfoList();

                    BidPriceInfo infoTec = (BidPriceInfo)info.Clone();
                    infoTec.PriceItem = null;
                    itemTec.BidPriceItems.Add(infoTec);
                    string priceTecPath = System.IO.Path.Combine(Consts.BidEditPath, "BidPriceTec.xml");
                    XmlSerializerHelper.SerializerToFile(itemTec, "bidPriceList", priceTecPath);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                throw ex;
            }
        }

        /// <summary>
        /// 分析档期文件
        /// </summary>
        private void FileAnalyze()
        {

            // With no table rows, nothing is analysed and the column lists stay as they were.
            if (mulTableInfo == null || mulTableInfo.SourceGridRows == null || mulTableInfo.SourceGridRows.Count == 0)
            {
                LogHelper.WriteLog("分项报价表xml数据为空");
                return;
            }


            // These lists are rebuilt on every call. calcRowsInfo, numberColList,
            // addToSinglePriceListCount and the alignment lists are not cleared here; LoadData's
            // isLoaded guard means this normally runs once.
            autoAddColList = new List<int>();
            imageColList = new List<int>();
            editColList = new List<int>();
            notEditColList = new List<int>();
            mulTitleRowList = new List<int>();
            notVisibleColList = new List<int>();
            this.visibleColList = new List<int>();
            this.mulIsMustColList = new List<int>();
            this.totalIsMustRowList = new List<int>();
            //是否可添加或删除行
            this.lblAddRow.Visible = !mulTableInfo.IsForbidAddNewRow;
            this.lblDelRow.Visible = !mulTableInfo.IsForbidAddNewRow;
            for (int i = 0; i < this.mulTableInfo.SourceGridRows.Count; i++)
            {
                bool isTitle = false;
                SourceGridRow sourceRow = this.mulTableInfo.SourceGridRows[i];
                if (sourceRow == null)
                {
                    continue;
                }
                if (sourceRow.IsTitle != null)
                {
                    isTitle = Convert.ToBoolean(sourceRow.IsTitle);
                }
                // Alignment indexes are taken from rows with ContentAlignment set. Rows are
                // scanned until some row yields a right-aligned column; a later matching row adds
                // its indexes again.
                if (this.rightColumnIndexList.Count == 0)
                {
                    if (sourceRow.SourceGridColumns != null && sourceRow.SourceGridColumns.Count > 0)
                    {
                        var list = sourceRow.SourceGridColumns.FindAll(column => column.ContentAlignment != null);
                        foreach (var column in list)
                        {
                            if (column.ContentAlignment.ToLower().Equals("alignmentright"))
                            {
                                this.rightColumnIndexList.Add(sourceRow.SourceGridColumns.IndexOf(column));
                            }
                            else if (column.ContentAlignment.ToLower().Equals("alignmentcenter"))
                            {
                                this.centerColumnIndexList.Add(sourceRow.SourceGridColumns.IndexOf(column));
                            }
                        }
                    }
                }
                // Highest-level rows are subtotal rows. Their index maps to their
                // SubTotalCalcType, and totals skip them.
                if (sourceRow.level != null && sourceRow.Level.Equals(BidPriceHelper.highestRowLevel))
                {
                    if (!this.calcRowsInfo.ContainsKey(i))
                    {
                        this.calcRowsInfo.Add(i, sourceRow.SubTotalCalcType);
                    }
                }
                if (!isTitle && !string.IsNullOrEmpty(sourceRow.IsCanFillRow) && sourceRow.IsCanFillRow.ToLower() == "false")//未配置默认为可编辑行，只有明确配置为不可编辑时，标记该行为不可编辑行
                {
                    if (!this.isCanNotEditRowIndexList.Contains(i))
                    {
                        this.isCanNotEditRowIndexList.Add(i);
                    }
                }

                if (isTitle)
                {
                    if (!this.mulTitleRowList.Contains(i))
                    {
                        this.mulTitleRowList.Add(i);
                    }

                    // Title-row columns define the column roles, the editable, visible and
                    // mandatory sets, and the numeric columns.
                    for (int j = 0; j < sourceRow.SourceGridColumns.Count; j++)
                    {
                        bool isNumberType = false;
                        SourceGridCloumn gha = sourceRow.SourceGridColumns[j];

                        //获取列类型信息
                        string isColType = gha.ColType ?? "string";
                        // A missing ColType counts as "string" and matches no role. When several
                        // title rows give a role, the last one wins.
                        switch (isColType)
                        {
                            case "name":
                                this.nameColIndex = j;
                                break;

                            case "price":
                                this.priceColIndex = j;
                                isNumberType = true;
                                break;

                            case "number":
                                this.numberColIndex = j;
                                isNumberType = true;
                                break;

                            case "singlePrice":
                                this.singlePriceColIndex = j;
                                isNumberType = true;
                                break;

                            case "taxRate":
                                this.taxRateColIndex = j;
                                // The tax-rate header text decides percent or fraction: "税率(%)"
                                // means percents.
                                this.isTaxRateHasPercent = gha.ContentValue != null && gha.ContentValue.Contains("%");
                                break;

                            case "noTaxSinglePrice":
                                this.noTaxSinglePriceColIndex = j;
                                isNumberType = true;
                                break;

                            case "noTaxPrice":
                                this.noTaxPriceColIndex = j;
                                isNumberType = true;
                                break;
                        }
                        //记录需要累加到单价的列
                        if (gha.IsAddToSinglePrice)
                        {
                            // Columns flagged IsAddToSinglePrice are summed into the unit price by
                            // ReCalcGroupBuyTemplateRowPrice.
                            this.addToSinglePriceListCount.Add(j);
                        }
                        if (this.numberColIndex == -1)
                        {
                            if (BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsCompatibleNumberCol())
                            {
                                // While no quantity column is known and compatibility is enabled,
                                // configured alternative column types are searched in order after
                                // each column.
                                this.numberColIndex = this.FindNumberColIndex(sourceRow.SourceGridColumns);
                            }
                        }
                        //确定可编辑区
                        if (Convert.ToBoolean(gha.IsNeedFill) && !editColList.Contains(j))
                        {
                            // IsNeedFill "true" marks an editable column. Convert.ToBoolean(null)
                            // gives false, so an unset value leaves the column locked.
                            editColList.Add(j);
                        }
                        else
                        {
                            notEditColList.Add(j);
                        }

                        if (gha.IsMustFillCell)
                        {
                            this.mulIsMustColList.Add(j);
                        }

                        if (string.IsNullOrEmpty(gha.IsVisible))
                        {
                            // An empty IsVisible counts as visible; only an explicit "false" hides
                            // a column.
                            if (!this.visibleColList.Contains(j)) this.visibleColList.Add(j);
                        }
                        else if (Convert.ToBoolean(gha.IsVisible.ToLower()))
                        {
                            if (!this.visibleColList.Contains(j)) this.visibleColList.Add(j);
                        }
                        else//不可见部分；
                        {
                            this.notVisibleColList.Add(j);
                        }

                        if ((gha.Type != null && gha.Type.ToLower().Equals("number")) || isNumberType)
                        {
                            // A column is numeric when its Type is "number" or its role is one of
                            // the price or quantity roles.
                            numberColList.Add(j);
                        }
                    }
                }
            }


            // Runs last because it needs mulPriceFileItem, loaded before this call in LoadData.
            this.GetPriceFormat(out priceStrFormat, out this.isWanYuan); //获取单价类型
        }


        //获取用于计算处理的索引
        public int FindNumberColIndex(List<SourceGridCloumn> sourceGridCloumns)
        {
            // Tries each configured column type in order and returns the first matching column, or
            // -1 when none matches.
            int index = -1;
            List<string> colIndexList = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetCompatibleNumberColStr();
            foreach (string str in colIndexList)
            {
                index = sourceGridCloumns.FindIndex(o => o.ColType == str);
                if (index != -1)
                {
                    break;
                }
            }
            return index;
        }

        /// <summary>
        /// 获取报价值
        /// </summary>
        private void GetPriceValue(Cell c2, PriceItem pItem)
        {
            // For text such as "小写：123.45元\r\n大写：…", Value becomes "123.45元", the part after the
            // three-character label and before "大写：". ContentValue keeps the full text. Other text
            // is used whole.
            string oldPriceStr = c2.Value.ToString().Trim();
            string newPriceStr = c2.Value.ToString().Trim();

            //防止文本框中有大小写
            if (oldPriceStr.StartsWith("小写：") && oldPriceStr.Contains("大写："))
            {
                int index1 = oldPriceStr.IndexOf("大写：");
                oldPriceStr = oldPriceStr.Substring(3, index1 - 3).Trim();
                pItem.Value = oldPriceStr;
            }
            else
            {
                pItem.Value = oldPriceStr;
            }
            // 改版后，值保留格式化后的格式 
            pItem.ContentValue = newPriceStr;//替换掉原带小写¥字符串
        }

        /// <summary>
        /// 获取单位和替换单价 
        /// </summary>
        /// <param name="pItem">设置到的Item</param>
        private void GetUnitAndResetPrice(PriceItem pItem)
        {
            // A local copy is used, so trimming the bracketed currency never changes the field.
            string unitStr = this.unitStr;
            //需把货币单位设置出来
            if (mulPriceFileItem.CurrencyCode != null && !string.IsNullOrEmpty(mulPriceFileItem.CurrencyCode.ToString()) && mulPriceFileItem.CurrencyName != null && !string.IsNullOrEmpty(mulPriceFileItem.CurrencyName.ToString()))
            {
                // An item that gives both currency code and name takes both from the file item.
                pItem.CurrencyName = mulPriceFileItem.CurrencyName;
                pItem.CurrencyCode = mulPriceFileItem.CurrencyCode;
            }
            else if (unitStr.Contains("(") || unitStr.Contains("（"))
            {
                // A unit such as "万元（美元）" gives currency name 美元, a code looked up in the
                // configured currency list, and unit 万元. Full-width brackets are normalised first
                // so both bracket forms parse. Only this call's copy of unitStr is shortened.
                unitStr = unitStr.Replace("（", "(").Replace("）", ")");
                pItem.CurrencyName = unitStr.Substring(unitStr.IndexOf("(") + 1, unitStr.IndexOf(")") - unitStr.IndexOf("(") - 1);
                MoneyProptyList money = this.GetMoneyProp(pItem);
                pItem.CurrencyCode = money != null ? money.CurrencyCode : string.Empty;
                unitStr = unitStr.Substring(0, unitStr.IndexOf("("));
            }
            else if (unitStr.Contains("%"))
            {
                // Percentage units carry no currency code or unit.
                pItem.CurrencyUnit = string.Empty;
                pItem.CurrencyCode = string.Empty;
            }
            else//默认为人民币
            {
                // Anything else is taken as renminbi (CNY).
                pItem.CurrencyName = "人民币";
                pItem.CurrencyCode = "CNY";
            }

            //防止万元时，单价未乘以10000
            string tempStr = "";
            if (!String.IsNullOrEmpty(pItem.Value))
            {
                // Keeps only digits and dots: "123.45元" becomes "123.45".
                tempStr = Regex.Replace(pItem.Value, "[^\\d.\\d]", "");
            }
            if (!String.IsNullOrEmpty(pItem.Value))
            {
                // 万元 values are stored in yuan: "12.5" becomes "125000". Otherwise the digits-only
                // text is kept.
                if (isWanYuan)
                {
                    double price = 0;
                    double.TryParse(tempStr, out price);
                    pItem.Value = (price * 10000) + "";
                }
                else
                {
                    pItem.Value = tempStr;
                }
            }
            pItem.Unit = unitStr;
        }

        /// <summary>
        /// 获取表格的HTML代码
        /// </summary>
        /// <param name="xmlPath">xml路径</param>
        /// <returns>返回html表格代码</returns>
        private string GetGridHtmlString(string xmlPath)
        {
            try
            {
                // The grid XML is read as a Table of Tr and Td elements, and hidden columns are
                // removed by their position in each row.
                Table gridInfo = new Table();
                //参数xmlPath：指定的 XML 文档所在的路径
                gridInfo = XmlSerializerHelper.DeserializerFromFile<Table>(xmlPath, "table");
                //去掉隐藏列
                if (gridInfo != null)
                {
                    if (this.notVisibleColList != null)
                    {
                        foreach (var tr in gridInfo.Tr)
                        {
                            // Cells are removed from the end, so removing one does not shift the
                            // indexes still to be checked.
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
                //指示XmlSerializer序列化及反序列化一个类中的公共字段和属性为XML元素。
                XmlSerializer sr = new XmlSerializer(gridInfo.GetType());
                //创建一个新的，可写入的空 MemoryStream 类的实例。
                MemoryStream stream = new MemoryStream();
                //两个参数分别表示目标文件，和序列化的对象。
                sr.Serialize(stream, gridInfo);
                //从当前流中将所有字节写入字符串。
                string htmlStr = Encoding.UTF8.GetString(stream.ToArray());
                // The serialized table is returned as UTF-8 text for insertion into the HTML.
                stream.Close();
                return htmlStr;
            }
            catch (Exception ex)
            {
                // On failure, including an unreadable file, the user is told, the error logged and
                // an empty string returned, so the HTML gets no grid table.
                FrmMessage.ShowModal("系统处理报价表数据时出错，请重新打开再试");
                LogHelper.WriteLog("生成pdf去除隐藏列时出错", ex);
                return "";
            }
        }

        /// <summary>
        /// 转换金额为大写
        /// </summary>
        private string ConvertUpperPrice(string lowerPrice)
        {
            try
            {
                // Zero gives the fixed text for zero yuan; other amounts go to RMBConvert. Text
                // that decimal.Parse rejects, such as exponent forms like "1E-05", gives an empty
                // string.
                decimal price = decimal.Parse(lowerPrice);
                if (price == decimal.Zero)
                {
                    return "零元整";
                }
                else
                {
                    return new Comm.Library.RMBConvert().RMBMoney(price);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// 从剪切板转换excel格式数据到表格结构
        /// </summary>
        private void ConverFromExcelToGrid(string excelStr, OperateDataType operateType, SourceGrid.Grid g)
        {
            // The flag holds off total calculation for each pasted cell, and every early return
            // below clears it.
            this.isImportExcel = true;
            // Lines are split on CRLF with empty lines dropped, and the order is kept.
            string[] lineString = excelStr.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

            if (lineString.Length == 0)
            {
                this.isImportExcel = false;
                return;
            }
            List<string> putStightList = new List<string>();

            for (int i = lineString.Length - 1; i >= 0; i--)
            {
                if (!string.IsNullOrEmpty(lineString[i]))
                {
                    putStightList.Add(lineString[i]);
                }
            }
            putStightList.Reverse();
            if (putStightList.Count == 0)
            {
                this.isImportExcel = false;
                return;
            }
            // The start cell comes from gridMulPrice's selection whatever grid is passed, and
            // without a selection nothing is pasted.
            SourceGrid.RangeRegion region = gridMulPrice.Selection.GetSelectionRegion();
            if (region.m_RangeCollection.Count == 0)
            {
                this.isImportExcel = false;
                return;
            }
            int startR = 0;//选择单元格起始行数
            int startC = 0;//选择单元格起始列数
            //单独处理，当点右键复制是时候，默认为组就选中的
            int r = region.m_RangeCollection[0].Start.Row == 0 ? 1 : region.m_RangeCollection[0].Start.Row;
            int c = region.m_RangeCollection[0].Start.Column;
            startR = r;
            startC = this.visibleColList.Count(v => v < c);

            //判断剪切板的行数是否超出表格的行数，如果超出则先添加行遣故表格的行数足够长
            if (g.RowsCount - startR < putStightList.Count)
            {
                // Lines beyond the last row add rows: 10 rows, start row 8 and 5 lines need 5 −
                // (10 − 8) = 3 more. When adding rows is forbidden, the extra lines are dropped
                // instead.
                int lineCount = putStightList.Count - (g.RowsCount - startR);
                if (this.mulTableInfo.IsForbidAddNewRow)
                {
                    for (int n = 0; n < lineCount; n++)
                    {
                        putStightList.RemoveAt(putStightList.Count - 1);
                    }
                    lineCount = 0;
                }
                for (int n = 0; n < lineCount; n++)
                {
                    InserRowMethod(gridMulPrice.Rows.Count, true);
                }
                ResetGridSize();
            }

            // Column types come from row 0 of the saved XML, so they reflect the last save.
            SourceGridTable gridInfo = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(mulPriceXmlPath, "table");
            if (gridInfo == null || gridInfo.SourceGridRows == null || gridInfo.SourceGridRows.Count == 0)
            {
                LogHelper.WriteLog("导入/粘贴数据时，分项报价表xml数据为空");
                this.isImportExcel = false;
                return;
            }

            int maxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();

            for (int i = 0; i < putStightList.Count; i++)
            {
                string[] dataStringArray = putStightList[i].Split('\t');

                // Each line is cut to the columns available from startC onwards, less the hidden
                // ones.
                if (g.ColumnsCount - startC - this.notVisibleColList.Count < dataStringArray.Length)
                    dataStringArray = dataStringArray.Take(g.ColumnsCount - startC - this.notVisibleColList.Count).ToArray<string>();

                for (int j = 0; j < dataStringArray.Length; j++)
                {
                    //如果当前行不能被编辑，直接跳过
                    if (this.isCanNotEditRowIndexList?.Count > 0 && this.isCanNotEditRowIndexList.Contains(startR + i))
                    {
                        // Rows marked not fillable are skipped for every value on the line.
                        continue;
                    }
                    bool hasData = false;
                    // Excel puts quotes around cells holding line breaks, and those quotes are
                    // removed.
                    dataStringArray[j] = dataStringArray[j].Trim('"');
                    int gridColIndex = visibleColList[startC + j];
                    SourceGridRow firstRow = gridInfo.SourceGridRows[0];
                    string firstRowColType = firstRow.SourceGridColumns[gridColIndex].Type ?? "string";
                    // Right-click paste checks the tax-rate combo column against the configured
                    // list; a value not in the list is reported and skipped.
                    if (OperateDataType.RIGHTPASTE == operateType)
                    {
                        string firstRowCelltype = firstRow.SourceGridColumns[gridColIndex].CellType;
                        if ("comboBox" == firstRowCelltype && gridColIndex == this.taxRateColIndex)
                        {
                            if (_taxStrArry.Length != 0 && !_taxStrArry.Contains(dataStringArray[j].ToString().Trim()))
                            {
                                string taxRateStr = string.Join(", ", this._taxStrArry);
                                FrmMessage.ShowModal(string.Format("第{0}行第{1} 列中的数据不符合要求，填写范围[{2}]。", startR + i, gridColIndex + 1, taxRateStr));
                                continue;
                            }
                        }
                    }
                    //取单元格类型
                    if (firstRowColType == "number" || priceColIndex == gridColIndex || numberColIndex == gridColIndex || singlePriceColIndex == gridColIndex || this.noTaxPriceColIndex == gridColIndex || this.noTaxSinglePriceColIndex == gridColIndex || this.taxRateColIndex == gridColIndex)
                    {
                        // The numeric rule covers Type "number" columns and every price, quantity
                        // and tax-rate column.
                        string str = dataStringArray[j];
                        if (!string.IsNullOrEmpty(str))
                        {
                            double num;
                            // Numeric columns accept only values above zero; the tax rate also
                            // accepts zero. An empty cell passes; other values are reported and
                            // that cell is skipped.
                            if ((false == double.TryParse(str, out num)) || num < 0 || (num == 0 && gridColIndex != this.taxRateColIndex))
                            {
                                FrmMessage.ShowModal(string.Format("第{0}行第{1} 列必须是正数！", startR + i, gridColIndex + 1));
                                continue;//不用再填充
                            }
                        }
                    }
                    //填充数据
                    if (dataStringArray[j].Length > maxLength)
                    {
                        // A value longer than the maximum is reported, and that cell is left
                        // unchanged.
                        FrmMessage.ShowModal(string.Format("第{0}行{1}列 数据超过最大长度限制{2}个字符", startR + i, (gridColIndex + 1), maxLength));
                    }
                    else
                    {
                        //只能操作自己添加的行
                        if (gridMulPrice.Rows[startR + i].Tag != null && gridMulPrice.Rows[startR + i].Tag is string)
                        {
                            // Here hasData means the row was not added by the user; rows with no
                            // tag also count as not user-added.
                            string buildType = (gridMulPrice.Rows[startR + i].Tag as string);
                            if (buildType != "buildByOneselfRow")
                            {
                                hasData = true;
                            }
                        }
                        else if (gridMulPrice.Rows[startR + i].Tag is SourceGridRow)
                        {
                            if (((SourceGridRow)gridMulPrice.Rows[startR + i].Tag).BuildRowType != "buildByOneselfRow")
                            {
                                hasData = true;
                            }
                        }
                        else
                        {
                            hasData = true;
                        }

                        if (hasData)
                        {
                            // In such rows only editable columns are written, unless absolute
                            // editing is "true" and there are no hidden columns. Then any column
                            // can be written.
                            if (editColList.Contains(gridColIndex) || (isAbsolutelyCanEditMulPriceRowData == "true") && this.notVisibleColList.Count <= 0)
                            {
                                // Writing a Value raises OnValueChanged. The row is recalculated
                                // through ReCalcRowPrice's import branch, while totals wait for
                                // the end.
                                g[startR + i, gridColIndex].Value = dataStringArray[j];
                            }
                        }
                        else
                        {
                            // Rows tagged buildByOneselfRow, as a string or as the BuildRowType of a
                            // SourceGridRow, accept every column.
                            g[startR + i, gridColIndex].Value = dataStringArray[j];
                        }
                    }
                }
            }
            // The flag is cleared before the single total recalculation.
            this.isImportExcel = false;
            ReCalcTotalPrice(gridMulPrice);
        }

        /// <summary>
        /// 检查文件是不是招标规定的文件
        /// </summary>
        /// <returns></returns>
        private bool CheckImportFile(ISheet priceSheet)
        {
            bool result = true;
            bool hasFind = false;
            int rowIndex = priceSheet.FirstRowNum;
            int colLength = 0;
            if (visibleColList != null)
            {
                colLength = visibleColList.Count;
            }

            try
            {
                // The header text of the first visible column marks the header row: the first
                // sheet row whose column 0 matches is the header, and data starts on the next row.
                int firstVisibleColIndex = visibleColList[0];
                //表头判断标识，不再是第一行第一列
                string tableSign = this.gridMulPrice[0, firstVisibleColIndex].Value.ToString();
                foreach (IRow row in priceSheet)
                {
                    if (row != null && row.GetCell(0) != null && tableSign == row.GetCell(0).ToString().Trim())
                    {
                        hasFind = true;
                        startRowIndex = row.RowNum + 1;
                        // The header row must have exactly one cell per visible column, and each
                        // cell must match the grid header text of that column, in order.
                        if (colLength != row.Cells.Count)
                        {
                            return false;
                        }
                        else
                        {
                            for (int i = 0; i < visibleColList.Count; i++)
                            {
                                int j = visibleColList[i];
                                if (row.GetCell(i) != null)
                                {
                                    if (this.gridMulPrice[0, j].Value.ToString().Trim() != row.GetCell(i).ToString().Trim())
                                    {
                                        result = false;
                                        break;
                                    }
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
                // Errors are logged in full and rethrown with the message only.
                throw new Exception(ex.Message);
            }
            // Without a matching header row, the file is rejected.
            return hasFind ? result : false;//这里增加hasFind避免表头都没有找到的情况
        }

        /// <summary>
        /// 检查文件数据是不是招标规定的数据
        /// </summary>
        private bool CheckImportFileRowData(ProcessStatus process, ISheet priceSheet, List<int> systemRowList, out string message)
        {
            // Checks that each row in systemRowList has its locked (non-editable) cells equal to
            // the sheet row at the same offset from startRowIndex. Progress is reported through
            // process.
            message = "";
            bool result = true;
            string infomation = "";
            int rowIndex = priceSheet.FirstRowNum;
            //容错处理，当招标的工程量大于投标单位编辑的工程量则弹确认框
            try
            {
                process.Message = "正在校验行数...";
                process.Percentage = 0;
                // The sheet needs at least as many rows after the header as systemRowList has
                // entries: LastRowNum 20 with start row 5 offers 16.
                if ((systemRowList.Count) > (priceSheet.LastRowNum + 1 - startRowIndex))
                {
                    this.ControlInvoke(()=> FrmMessage.ShowModal("导入的数据行数少于招标规定的行数"),false);
                    return false;
                }
                for (int i = 0; i < systemRowList.Count; i++)
                {
                    process.Message = string.Format("正在校验数据,共{0}条数据,当前正在导入第{1}条,剩余{2}条", systemRowList.Count, i + 1, systemRowList.Count - i);
                    process.Percentage = ((double)(i + 1) * 100) / ((double)systemRowList.Count * 1.00);
                    bool gridHasData = false;
                    IRow row = priceSheet.GetRow(startRowIndex + i);

                    // Sheet rows that do not exist are skipped rather than failing the check.
                    if (row == null)
                    {
                        continue;
                    }
                    var gridrowIndex = systemRowList[i];

                    for (int j = 0; j < visibleColList.Count; j++)
                    {
                        var gridcolIndex = visibleColList[j];
                        //判断DataGrid中不等于空值
                        if (j == 0)
                        {
                            // A first visible cell merged across columns, such as a section label,
                            // is not compared.
                            if (this.gridMulPrice[gridrowIndex, gridcolIndex] != null && this.gridMulPrice[gridrowIndex, gridcolIndex].Value != null)
                            {
                                if (this.gridMulPrice[gridrowIndex, gridcolIndex].Range.ColumnsCount > 1)
                                {
                                    continue;
                                }
                            }
                        }
                        // Editable columns may differ and are not compared.
                        if (editColList.Contains(gridcolIndex))
                        {
                            continue;
                        }
                        // Only non-empty grid values are compared, after trimming both sides; the
                        // first mismatch is reported and rejects the file.
                        if (this.gridMulPrice[gridrowIndex, gridcolIndex].Value != null && this.gridMulPrice[gridrowIndex, gridcolIndex].Value.ToString().Trim() != (row.GetCell(j) != null ? row.GetCell(j).ToString().Trim() : string.Empty))
                        {
                            this.ControlInvoke(() => FrmMessage.ShowModal(string.Format("导入第{0}行第{1}列中的数据与招标文件规定不符", gridrowIndex, j + 1)), false);
                            return false;
                        }
                    }
                    if (!result)
                    {
                        break;
                    }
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
            // Every cell below the sheet's first row must fit the configured maximum length. This
            // scan starts from the sheet's first row, not from the detected header.
            message = "";

            //对导入文件里面的数据做下切分
            int maxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
            int startRowIndex = priceSheet.FirstRowNum + 1;
            int lastRowIndex = priceSheet.LastRowNum;
            for (int i = startRowIndex; i <= lastRowIndex; i++)
            {
                IRow row = priceSheet.GetRow(i);
                if (row == null)
                {
                    continue;
                }
                for (int j = 0; j < row.LastCellNum; j++)
                {
                    NPOI.SS.UserModel.ICell cell = row.GetCell(j);
                    if (cell != null && cell.ToString().Length > maxLength)
                    {
                        // The message gives the sheet row index and a 1-based column.
                        message = string.Format("导入数据的 第{0}行{1}列 数据超过最大长度限制{2}个字符", i, j + 1, maxLength);
                        return false;
                    }
                }
            }
            return true;
        }



        /// <summary>
        /// 检查粘贴的数字是否超出了最大长度
        /// </summary>
        private void CheckCopyLength(SourceGrid.Grid grid)
        {
            SourceGrid.RangeRegion region = grid.Selection.GetSelectionRegion();
            if (region != null)
            {
                // Uses the first selected range, with the header row mapped to row 1.
                int r = region.m_RangeCollection[0].Start.Row == 0 ? 1 : region.m_RangeCollection[0].Start.Row;
                int c = region.m_RangeCollection[0].Start.Column;

                var txt = System.Windows.Forms.Clipboard.GetText();
                if (!string.IsNullOrEmpty(txt))
                {
                    if (grid[r, c] != null)
                    {
                        int maxNum = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                        string oldTxt = "";
                        int selectedLength = 0;
                        SourceGrid.Cells.Editors.TextBox swbTextBox = (SourceGrid.Cells.Editors.TextBox)grid[r, c].Editor;
                        selectedLength = swbTextBox.Control.SelectionLength;
                        oldTxt = swbTextBox.Control.Text;
                        int swboldTxtLength = oldTxt.Length;
                        // Uses the same length rule as Control_KeyDown: clipboard + current −
                        // selected must not exceed the maximum.
                        if ((txt.Length + swboldTxtLength - selectedLength) > maxNum)
                        {
                            grid[r, c].Value = oldTxt;
                            FrmMessageBox.FrmMessage.ShowModal(string.Format("您录入的长度已超过最大长度，最大长度为{0}", maxNum));
                            return;
                        }
                        else
                        {
                            //判断复制的类型是否正确
                            if (grid.Name == this.gridMulPrice.Name && this.IsNumberColumn(c))
                            {
                                // Multi-grid number columns accept only text that parses as a
                                // double.
                                double strDb;
                                if (!Double.TryParse(txt, out strDb))
                                {
                                    FrmMessageBox.FrmMessage.ShowModal(string.Format("只能粘贴数字"));
                                    return;
                                }
                            }
                            this.lblName.Focus();//强制刷新
                            // The clipboard text replaces the whole cell value, which raises
                            // OnValueChanged.
                            grid[r, c].Value = txt;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取正在生成的PDF项目的货币资料
        /// </summary>
        /// <param name="pItem">GetMoneyProp</param>
        /// <returns></returns>
        private MoneyProptyList GetMoneyProp(PriceItem pItem)
        {
            // Currency definitions come from the first value of the gxebdprice_bidCurrency app
            // setting. When it is absent, a single CNY entry is used.
            string config;
            string[] moneys = System.Configuration.ConfigurationManager.AppSettings.GetValues("gxebdprice_bidCurrency");
            if (moneys != null && moneys.Length > 0)
            {
                config = moneys[0];
            }
            else
            {
                config = "CNY|人民币|元";
            }
            List<MoneyProptyList> moneys2 = GetMoneyProps(config);
            // Matches on currency name and returns null when no entry matches.
            return moneys2.Find(c => c.CurrencyName.Equals(pItem.CurrencyName.Value));
        }


        /// <summary>
        /// 将配置文件中的币种信息转成对象
        /// </summary>
        /// <param name="moneyAppConfig"></param>
        /// <returns></returns>
        private List<MoneyProptyList> GetMoneyProps(string moneyAppConfig)
        {
            // Entries are comma-separated and each is code|name|unit: "CNY|人民币|元,USD|美元|元" gives
            // two. An entry with fewer than three parts throws, is logged, and only the entries
            // before it are kept.
            List<MoneyProptyList> moneys = new List<MoneyProptyList>();
            try
            {
                string[] temp1 = moneyAppConfig.Split(',');
                for (int i = 0; i < temp1.Length; i++)
                {
                    string[] temp2 = temp1[i].Split('|');
                    moneys.Add(new MoneyProptyList()
                    {
                        CurrencyCode = temp2[0],
                        CurrencyName = temp2[1],
                        Unit = temp2[2]
                    });
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常：", ex);
            }
            return moneys;
        }

        /// <summary>
        /// Import callback with the cell position in cellX and cellY and the incoming value in
        /// newValue. Missing arguments allow the value.
        /// </summary>
        private bool ImportCheck(Dictionary<object, object> keyValues, string method)
        {
            try
            {

                if (keyValues == null || string.IsNullOrEmpty(method))
                {
                    return true;
                }
                int cellX = 0, cellY = 0;
                string newValue = "";
                // When cellX is present, cellY and newValue are read as well. A missing key then
                // throws and is caught below, which allows the value.
                if (keyValues.ContainsKey("cellX"))
                {
                    int.TryParse(keyValues["cellX"].ToString(), out cellX);
                    int.TryParse(keyValues["cellY"].ToString(), out cellY);
                    newValue = keyValues["newValue"].ToString();
                }
                if (keyValues.ContainsKey("cellY"))
                {
                    int.TryParse(keyValues["cellY"].ToString(), out cellY);
                }
                if (keyValues.ContainsKey("newValue"))
                {
                    newValue = keyValues["newValue"].ToString();
                }
                //根据扩展属性方法名调用对应方法处理东西
                switch (method)
                {
                    // The method name picks the check. Unknown names allow the value.
                    case "CheckIsCanNotEditRow":
                        return CheckIsCanNotEditRow(cellX, cellY, newValue);

                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception lets the value through.
                LogHelper.WriteLog("导入Excel时校验异常：", ex);
                return true;
            }
        }

        private bool CheckIsCanNotEditRow(int rowIndex, int colIndex, string newValue)
        {
            //如果这一行存在于不可编辑行的集合中，且这个单元格内有值，且导入的值和单元格已有的值不相同，则不执行此次赋值
            if (this.isCanNotEditRowIndexList?.Count > 0 && this.isCanNotEditRowIndexList.Contains(rowIndex))
            {
                //二者不相等或者一个为空一个不为空的时候，认为是不相等的
                if ((this.gridMulPrice[rowIndex, colIndex].Value != null && this.gridMulPrice[rowIndex, colIndex].Value.ToString().Trim().Replace("\r", "").Replace("\n", "") != newValue.Trim().Replace("\r", "").Replace("\n", ""))
                    || (this.gridMulPrice[rowIndex, colIndex].Value == null && !string.IsNullOrEmpty(newValue.Trim().Replace("\r", "").Replace("\n", ""))))
                {
                    // The comparison ignores surrounding spaces and line breaks, so "A\r\nB" and
                    // "AB" are equal and the value is accepted.
                    return false;
                }
            }
            return true;
        }

        #region IController 成员
        /// <summary>
        /// 检查控制器元素需要获取键盘事件是否可以接受，如果不可以就不会触发键盘事件
        /// </summary>
        /// <param name="sender">获取编辑器的控件</param>
        /// <param name="e">事件消息</param>
        /// <returns>如果可以接受返回true</returns>
        public bool CanReceiveFocus(CellContext sender, System.EventArgs e)
        {
            // Every cell may take focus, so keyboard events always reach this controller.
            return true;
        }

        /// <summary>
        /// 单击事件
        /// </summary>
        /// <param name="sender">获取编辑器的控件</param>
        /// <param name="e">事件消息</param>
        public void OnClick(CellContext sender, System.EventArgs e)
        {
            // A click hides the tooltip the same way leaving the cell does.
            this.OnMouseLeave(sender, e);
        }

        /// <summary>
        /// 双击事件
        /// </summary>
        /// <param name="sender">获取编辑器的控件</param>
        /// <param name="e">事件消息</param>
        public void OnDoubleClick(CellContext sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// 拖放结束事件
        /// </summary>
        /// <param name="sender">获取编辑器的控件</param>
        /// <param name="e">事件消息</param>
        public void OnDragDrop(CellContext sender, System.Windows.Forms.DragEventArgs e)
        {
        }

        /// <summary>
        /// 拖动进入事件
        /// </summary>
        /// <param name="sender">获取编辑器的控件</param>
        /// <param name="e">事件消息</param>
        public void OnDragEnter(CellContext sender, System.Windows.Forms.DragEventArgs e)
        {
        }

        /// <summary>
        /// 拖动离开事件
        /// </summary>
        /// <param name="sender">获取编辑器的控件</param>
        /// <param name="e">事件消息</param>
        public void OnDragLeave(CellContext sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// 拖动划过事件
        /// </summary>
        /// <param name="sender">获取编辑器的控件</param>
        /// <param name="e">事件消息</param>
        public void OnDragOver(CellContext sender, System.Windows.Forms.DragEventArgs e)
        {
        }

        /// <summary>
        /// 编辑结束事件
        /// </summary>
        /// <param name="sender">获取编辑器的控件</param>
        /// <param name="e">事件消息</param>
        public void OnEditEnded(CellContext sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// 编辑开始事件
        /// </summary>
        /// <param name="sender">获取编辑器的控件</param>
        /// <param name="e">事件消息</param>
        public void OnEditStarted(CellContext sender, System.EventArgs e)
        {
        }

        /// <summary>
        ///编辑开始中事件
        /// </summary>
        /// <param name="sender">获取编辑器的控件</param>
        /// <param name="e">事件消息</param>
        public void OnEditStarting(CellContext sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// 获取焦点事件
        /// </summary>
        /// <param name="sender">获取编辑器的控件</param>
        /// <param name="e">事件消息</param>
        public void OnFocusEntered(CellContext sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// 获取焦点过程中事件
        /// </summary>
        /// <param name="sender">获取编辑器的控件</param>
        /// <param name="e">事件消息</param>
        public void OnFocusEntering(CellContext sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// 离开焦点过程中事件
        /// </summary>
        /// <param name="sender">获取编辑器的控件</param>
        /// <param name="e">事件消息</param>
        public void OnFocusLeaving(CellContext sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// 离开焦点事件
        /// </summary>
        /// <param name="sender">获取编辑器的控件</param>
        /// <param name="e">事件消息</param>
        public void OnFocusLeft(CellContext sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// 提供反馈信息事件
        /// </summary>
        /// <param name="sender">获取编辑器的控件</param>
        /// <param name="e">事件消息</param>
        public void OnGiveFeedback(CellContext sender, System.Windows.Forms.GiveFeedbackEventArgs e)
        {
        }

        /// <summary>
        /// 按下键盘事件
        /// </summary>
        /// <param name="sender">获取编辑器的控件</param>
        /// <param name="e">事件消息</param>
        public void OnKeyDown(CellContext sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Paste handling differs by grid, which is told apart by control name.
            var swbGrid = sender.Grid as SourceGrid.Grid;
            if (swbGrid.Name == (this.gridTotal.Name))
            {
                if (e.Control && e.KeyCode == Keys.V && gridTotal.Focused)
                {
                    // In gridTotal, Ctrl+V is ignored on the label column and on the bid-price
                    // row.
                    if (sender.Position.Column == 0 || sender.Position.Row == this.bidPriceRowIndex)
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        string txt = Clipboard.GetText();
                        if (!string.IsNullOrEmpty(txt))
                        {
                            int maxNum = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                            string oldTxt = ((object)sender.Cell).ToString();
                            int swboldTxtLength = oldTxt.Length;
                            // Here only the clipboard length is checked against the maximum,
                            // without the current text.
                            if (txt.Length > maxNum)
                            {
                                FrmMessageBox.FrmMessage.ShowModal(string.Format("您录入的长度已超过最大长度，最大长度为{0}", maxNum));
                                e.Handled = true;
                            }
                            else
                            {
                                // Sets the cell value directly, which raises OnValueChanged.
                                sender.Value = txt;
                            }
                        }
                    }
                }
            }
            else if (swbGrid.Name == (this.gridMulPrice.Name))
            {
                if (e.Control && e.KeyCode == Keys.V && gridMulPrice.Focused)
                {
                    string txt = Clipboard.GetText();
                    if (!string.IsNullOrEmpty(txt))
                    {
                        // A multi-grid paste through the controller uses OTHER mode, so it skips
                        // the tax-rate list check.
                        ConverFromExcelToGrid(txt, OperateDataType.OTHER, gridMulPrice);
                    }
                }
            }
        }

        /// <summary>
        /// 按下键盘过程中事件
        /// </summary>
        /// <param name="sender">获取编辑器的控件</param>
        /// <param name="e">事件消息</param>
        public void OnKeyPress(CellContext sender, KeyPressEventArgs e)
        {

            // Every branch leaves e.Handled false. Digit-and-dot filtering for number cells is
            // done by Control_KeyPress on the editor instead.
            if (e.KeyChar == 8)
            {
            }
            else
            {
                if (this.IsNumberColumn(sender.Position.Column) == false)
                    return;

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

        /// <summary>
        ///按下键盘抬起事件
        /// </summary>
        /// <param name="sender">获取编辑器的控件</param>
        /// <param name="e">事件消息</param>
        public void OnKeyUp(CellContext sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        /// <summary>
        ///按下鼠标按键事件
        /// </summary>
        /// <param name="sender">获取编辑器的控件</param>
        /// <param name="e">事件消息</param>
        public void OnMouseDown(CellContext sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        /// <summary>
        /// 鼠标进入事件
        /// </summary>
        /// <param name="sender">获取编辑器的控件</param>
        /// <param name="e">事件消息</param>
        public void OnMouseEnter(CellContext sender, System.EventArgs e)
        {
            // The tooltip shows the full text only when the measured text is wider than twice the
            // cell's usable width (column width minus 4). A 100-px column needs more than 192 px.
            if (sender.Value != null && !string.IsNullOrEmpty(sender.Value.ToString()))
            {
                Grid swbGrid = sender.Grid as Grid;
                Cell swbCell = sender.Cell as Cell;
                int swbWidth = swbGrid[sender.CellRange.Start.Row, sender.CellRange.Start.Column].Column.Width;
                Size stringsize = sender.Measure(new Size());
                if ((swbWidth - 4) * 2 < stringsize.Width)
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
        /// 鼠标离开事件
        /// </summary>
        /// <param name="sender">获取编辑器的控件</param>
        /// <param name="e">事件消息</param>
        public void OnMouseLeave(CellContext sender, System.EventArgs e)
        {
            // Clears and hides the grid tooltip.
            this.toolTip1.SetToolTip(sender.Grid, "");
            this.toolTip1.Hide(sender.Grid);
        }

        /// <summary>
        ///按鼠标移动事件
        /// </summary>
        /// <param name="sender">获取编辑器的控件</param>
        /// <param name="e">事件消息</param>
        public void OnMouseMove(CellContext sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        /// <summary>
        /// 鼠标抬起事件
        /// </summary>
        /// <param name="sender">获取编辑器的控件</param>
        /// <param name="e">事件消息</param>
        public void OnMouseUp(CellContext sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        /// <summary>
        /// 值改变事件
        /// </summary>
        /// <param name="sender">获取编辑器的控件</param>
        /// <param name="e">事件消息</param>
        public void OnValueChanged(CellContext sender, System.EventArgs e)
        {
            // Writes made while InitForm builds the grids are ignored.
            if (isLoading) return;
            // Any change, in either grid, marks the data as changed.
            Consts.mulPriceGridChanged = true;
            var swbGrid = sender.Grid as SourceGrid.Grid;
            if (swbGrid.Name == (gridMulPrice.Name))
            {
                // Only multi-grid changes are recalculated. isCalc stops the writes made by the
                // recalculation from starting another one.
                if (isCalc) return;
                isCalc = true;
                try
                {
                    //是否为个性化模板
                    if (Consts.bidPriceTableItemInfo.IsGroupBuyTemplate)
                    {
                        // The changed column is the last column of the cell's range. The row is
                        // recalculated first, then the totals, then the subtotal, so each step
                        // reads the values the one before it wrote.
                        this.ReCalcGroupBuyTemplateRowPrice(swbGrid, sender.Position.Row, sender.CellRange.End.Column);
                    }
                    else
                    {
                        this.ReCalcRowPrice(swbGrid, sender.Position.Row, sender.CellRange.End.Column);
                    }
                    this.ReCalcTotalPrice(swbGrid);
                    this.ReCalcSubTotalPrice(swbGrid, sender.Position.Row, sender.CellRange.End.Column);
                }
                finally
                {
                    // Cleared in finally, so one failed calculation does not block later edits.
                    isCalc = false;
                }
            }
        }

        /// <summary>
        /// 值过程中改变事件
        /// </summary>
        /// <param name="sender">获取编辑器的控件</param>
        /// <param name="e">事件消息</param>
        public void OnValueChanging(CellContext sender, ValueChangeEventArgs e)
        {
        }
        #endregion

        #region 页面数据操作

        /// <summary>
        /// 初始化页面数据
        /// </summary>
        public void LoadData()
        {
            if (this.isLoaded)
            {
                return;
            }
            // Marks the form as loaded before any work, so a second call never reloads.
            isLoaded = !isLoaded;
            // The paths are rebuilt from the edit folder, replacing any the constructor received.
            mulPriceFileItemPath = Consts.BidEditPath + "\\" + Consts.bidPriceTableItemInfo.MulPriceItemXmlFileName;
            mulPriceXmlPath = Consts.BidEditPath + "\\" + Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName;
            totalPriceXml = Consts.BidEditPath + "\\" + Consts.bidPriceTableItemInfo.MulTotalPriceGridXMLFileName;

            // A missing grid XML or total XML shows a coded error dialog, is logged and ends the
            // process. The item file is not checked here.
            if (!File.Exists(mulPriceXmlPath))
            {
                FrmErrorMessage.ShowFileLoseErrorModal("BPM001");
                LogHelper.WriteLog("缺失报价清单文件！");
                Environment.Exit(0);
                return;
            }
            if (!File.Exists(totalPriceXml))
            {
                FrmErrorMessage.ShowFileLoseErrorModal("BPM002");
                LogHelper.WriteLog("缺失报价文件！");
                Environment.Exit(0);
                return;
            }
            mulPriceFileItem = XmlSerializerHelper.DeserializerFromFile<MulPriceFileItem>(mulPriceFileItemPath);
            mulTableInfo = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(mulPriceXmlPath, "table");

            // When the setting is missing, this is null. It then never equals "true", so deletion
            // and paste use the restricted rules.
            isAbsolutelyCanEditMulPriceRowData = ConfigurationManager.AppSettings.Get("isAbsolutelyCanEditMulPriceRowData");

            // FileAnalyze must run before InitForm, because cell setup needs the column indexes
            // and edit lists it fills.
            FileAnalyze();
            // Loading itself is not a change.
            Consts.mulPriceGridChanged = false;
        }

        /// <summary>
        /// 初始化表格
        /// </summary>
        public void InitForm()
        {
            // Set first so OnValueChanged ignores every value written while building.
            isLoading = true;
            try
            {
                lblName.Text = mulPriceFileItem.Name;
                lblTitle.Text = mulPriceFileItem.Title;
                // Unit text containing "单位" is shown as it is. Otherwise the label becomes "单位：" +
                // unit + "(" + currency + ")", for example "单位：元(人民币)".
                if (mulPriceFileItem.Unit.Value.Contains("单位"))
                {
                    lblUnit.Text = mulPriceFileItem.Unit;
                }
                else
                {
                    lblUnit.Text = "单位：" + mulPriceFileItem.Unit + "(" + mulPriceFileItem.CurrencyName + ")";
                }
                this.rtxtMemo.Text = mulPriceFileItem.Instruction.Value;
                // The company-name box is placed right after the title label.
                this.txtCompanyName.Location = new System.Drawing.Point(lblTitle.Right, txtCompanyName.Top);
                this.txtCompanyName.Text = this.mulPriceFileItem.TitleValue;
                //初始化多项报价表格
                SourceGridDirector.Construct<BuilderBidding, ConductBidding>(gridMulPrice, this.mulPriceXmlPath,
                    SourceGridEnum.MulitPrice, SetMultiCell, null, SetMultiGrid);


                //让多项报价表的表头头列不能操作
                DeleteEmptyRow(gridMulPrice);

                //初始化工程量报价表
                if (!File.Exists(totalPriceXml))
                {
                    // The total XML was checked in LoadData, so this branch is taken only when
                    // InitForm runs without LoadData succeeding first.
                    panel1.Visible = false;
                }
                else
                {
                    // The total grid is built after the multi grid, so the totals can be summed
                    // from it straight away. isLoading is still set, so the writes this causes
                    // trigger nothing.
                    SourceGridDirector.Construct<BuilderBidding, ConductBidding>(gridTotal, totalPriceXml, SourceGridEnum.TotalPrice
                        , SetTotalCell, SetTotalRow, SetTotalGrid);
                    ReCalcTotalPrice(gridMulPrice);
                }
                // Panel height and column widths are set once both grids exist.
                ResetGridSize();
                //初始化工程量报价表
                ReSetTotalPriceSize(totalPriceXml);
            }
            catch (Exception ex)
            {
                // Errors are logged only, and the form stays as far as it was built.
                LogHelper.WriteLog(string.Format("界面数据赋值异常：{0}", ex));
            }
            // Set back after the catch, so it is cleared even when building failed.
            isLoading = false;
        }


        /// <summary>
        /// 保存数据
        /// </summary>
        public bool SaveData(bool isGeneratePDF)
        {
            bool result = false;
            try
            {
                // A total showing the over-range message blocks saving.
                if (gridTotal[totalRowIndex, 1] != null && gridTotal[totalRowIndex, 1].Value != null && gridTotal[totalRowIndex, 1].Value.Equals("总报价超出最大范围(范围:0 - 10000亿 之间)"))
                {
                    this.ControlInvoke(()=> FrmMessageBox.FrmMessage.ShowModal("总报价超出最大范围(范围:0 - 10000亿 之间)"),false);
                    return result;
                }
                // Order matters: empty rows go first, then the multi-grid XML, the total XML and
                // the price list, which reads the saved codes and rows.
                DeleteEmptyRow(gridMulPrice);
                SaveGridXml();
                ExportTotalXml();
                TotalGridXmlToPriceXml();

                // Without PDF generation the save counts as done: the change flag is cleared and
                // the watermark and signature flags are reset.
                if (!isGeneratePDF)
                {
                    Consts.mulPriceGridChanged = false;
                    Consts.bidPriceFileItem.IsHaveWaterMark = "false";
                    Consts.bidPriceFileItem.IsHaveSignature = "false";
                    Consts.isChangedDoc = true;
                    return true;
                }

                // Any open PDF is closed before a new one is generated.
                if (Consts.PdfEditorSign != null) Consts.PdfEditorSign.ClosePDFFile();

                // Passes the alignment columns collected by FileAnalyze and a list holding column
                // 1 to the PDF dialog.
                var frm = new FrmCreatePricePdf(rightColumnIndexList, centerColumnIndexList, new List<int> { 1 });

                // The flags are updated only when PDF generation returns OK; cancelling returns
                // false.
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
            catch (Exception ex)
            {
                // Errors are logged and their message shown, and false is returned.
                LogHelper.WriteLog(ex.Message, ex);
                FrmMessageBox.FrmMessage.ShowModal(ex.Message);
            }
            return result;
        }

        public bool IsImportingOrExporting { get; set; }

        public Control ReminderForm { get { return this; } }

        public void CreateTempTotalGridXmlToPriceXml()
        {
            // A lighter price list written to BidPriceTemp.xml. The row whose column-0 cell has
            // RowType "totalPrice" becomes the main item, and other rows keep their raw cell text.
            // No currency or code is set.
            try
            {
                BidPriceInfoList item = new BidPriceInfoList();
                BidPriceInfo info = new BidPriceInfo();
                item.BidPriceItems.Add(info);

                info.PriceItem = null;
                info.PriceDetailFileName = Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName;

                for (int i = 0; i < gridTotal.RowsCount; i++)
                {
                    Cell c1 = (Cell)gridTotal[i, 0];
                    if (c1.RowType == "totalPrice")
                    {
                        PriceItem pItem = new PriceItem();
                        if (c1.Value != null)
                        {
                            pItem.Name = c1.Value.ToString();
                        }

                        //值的大小写处理
                        Cell c2 = (Cell)gridTotal[i, 1];
                        if (c2.Value != null)
                        {
                            //获取正在处理报价的数字金额
                            string oldPriceStr = c2.Value.ToString().Trim();
                            string newPriceStr = c2.Value.ToString().Trim();

                            //防止文本框中有大小写
                            if (oldPriceStr.StartsWith("小写：") && oldPriceStr.Contains("大写："))
                            {
                                int index1 = oldPriceStr.IndexOf("大写：");
                                oldPriceStr = oldPriceStr.Substring(3, index1 - 3).Trim();
                                pItem.Value = oldPriceStr;
                            }
                            else
                            {
                                pItem.Value = oldPriceStr;
                            }
                            // 改版后，值保留格式化后的格式 
                            pItem.ContentValue = newPriceStr;//替换掉原带小写¥字符串
                        }
                        //设置价格带,防止万元时，单价未乘以10000
                        string tempStr = "";
                        if (!String.IsNullOrEmpty(pItem.Value))
                        {
                            // Keeps digits and dots, and scales 万元 values to yuan as
                            // GetUnitAndResetPrice does.
                            tempStr = Regex.Replace(pItem.Value, "[^\\d.\\d]", "");
                        }
                        pItem.Unit = unitStr;
                        if (!String.IsNullOrEmpty(pItem.Value))
                        {
                            if (isWanYuan)
                            {
                                double price = 0;
                                double.TryParse(tempStr, out price);
                                pItem.Value = (price * 10000) + "";
                            }
                            else
                            {
                                pItem.Value = tempStr;
                            }
                        }
                        info.PriceItem = pItem;
                    }
                    else
                    {
                        PriceItem pItem = new PriceItem();
                        Cell c11 = (Cell)gridTotal[i, 0];
                        if (c11.Value != null)
                        {
                            pItem.Name = c11.Value.ToString();
                        }
                        Cell c22 = (Cell)gridTotal[i, 1];
                        if (c22.Value != null)
                        {
                            pItem.Value = c22.Value.ToString();
                            pItem.ContentValue = c22.Value.ToString();
                        }
                        info.PriceItems.Add(pItem);
                    }
                }
                string priceXmlPath = Consts.BidEditPath + "\\" + "BidPriceTemp.xml";
                XmlSerializerHelper.SerializerToFile(item, "bidPriceList", priceXmlPath);
            }
            catch (Exception ex)
            {
                // Failures are only logged; the temporary file may then be missing.
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        public void LoseFocus()
        {
            // Moves focus to the export label so the multi grid is no longer focused.
            this.ControlInvoke(()=> this.lblExportModel.Focus(),false);
            var isFocused = false;
            this.ControlInvoke(() => { isFocused = gridMulPrice.Focused; }, false);
        }

        /// <summary>
        ///获取总价里面的必填行
        /// </summary>
        private void GetTotalIsMust()
        {
            //判断是否有必填项目
            try
            {
                // Reads column 1 of each row in the total XML and records rows marked
                // IsMustFillCell.
                SourceGridTable gridInfo = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(totalPriceXml, "table");
                if (gridInfo == null || gridInfo.SourceGridRows == null || gridInfo.SourceGridRows.Count == 0)
                {
                    LogHelper.WriteLog("总报价表xml数据为空");
                }

                for (int i = 0; i < gridInfo.SourceGridRows.Count; i++)
                {
                    SourceGridRow sourceRow = gridInfo.SourceGridRows[i];
                    if (sourceRow == null)
                    {
                        continue;
                    }
                    if (sourceRow.SourceGridColumns[1].IsMustFillCell)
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
        /// 校验总价里面的必填行
        /// </summary>
        /// <returns>如果总价报价有必填项目返回false，否则返回true</returns>
        public bool CheckTotalIsMust()
        {
            //判断是否有必填项目
            if (totalIsMustRowList?.Count <= 0)
            {
                // The rows are loaded only while the list is empty, so with no mandatory rows the
                // file is read again on every check.
                GetTotalIsMust();
            }
            foreach (int rowIndex in totalIsMustRowList)
            {
                // A null or empty value in column 1 is reported using the row's label from column
                // 0. The first missing row stops the check.
                if (gridTotal[rowIndex, 1] != null && (gridTotal[rowIndex, 1].Value != null && string.IsNullOrEmpty(gridTotal[rowIndex, 1].Value.ToString()) || gridTotal[rowIndex, 1].Value == null))
                {
                    FrmMessageBox.FrmMessage.ShowModal(string.Format("{0}为必填项，请填写后再试！", gridTotal[rowIndex, 0].Value));
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// 校验多项报价表里面的必填行
        /// </summary>
        /// <returns>如果总价报价有必填项目返回false，否则返回true</returns>
        public bool CheckMulIsMust()
        {
            //判断是否有必填项目
            if (this.mulIsMustColList?.Count <= 0)
            {
                return true;
            }
            // Every data row is checked against every mandatory column. The first empty cell is
            // reported with its grid row and 1-based column.
            for (int rowIndex = 1; rowIndex < this.gridMulPrice.RowsCount; rowIndex++)
            {
                foreach (int colIndex in this.mulIsMustColList)
                {
                    if (this.gridMulPrice[rowIndex, colIndex] != null && (this.gridMulPrice[rowIndex, colIndex].Value != null && string.IsNullOrEmpty(this.gridMulPrice[rowIndex, colIndex].Value.ToString()) || this.gridMulPrice[rowIndex, colIndex] != null && this.gridMulPrice[rowIndex, colIndex].Value == null))
                    {
                        FrmMessage.ShowModal($"第{rowIndex}行{colIndex + 1}列为必填项，请填写后再试！");
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 校验多项报价及总价里面的必填行
        /// </summary>
        /// <returns>如果总价报价有必填项目返回false，否则返回true</returns>
        public bool CheckMulAndTotalIsMust()
        {
            //判断是否有必填项目
            if (!this.CheckMulIsMust() || !this.CheckTotalIsMust())
            {
                // The multi grid is checked first. If it fails, the total grid is not checked.
                return false;
            }

            return true;
        }

        /// <summary>
        ///  导入文档说明点击小标签
        /// </summary>
        private void labImport_Click(object sender, EventArgs e)
        {
            ImportTips();
        }

        /// <summary>
        /// 导入文档说明弹窗
        /// </summary>
        private static void ImportTips()
        {
            // Opens the fill-in guide PDF from the template folder with the default program; if
            // the file is missing, nothing happens.
            string impTipPdfPath = Path.Combine(ApplicationConsts.GetBidMakerTemplatePath(), "报价填写说明.pdf");
            if (File.Exists(impTipPdfPath))
            {
                System.Diagnostics.Process.Start(impTipPdfPath);
            }
        }

        /// <summary>
        /// 按比例上浮报价
        /// </summary>
        private void labUpf_Click(object sender, EventArgs e)
        {
            double ratio = 0;
            // Unparsable or empty text gives a ratio of 0. Down-adjustment passes the negated
            // ratio.
            double.TryParse(txtRatio.Text, out ratio);
            this.RevisePrice(ratio);
        }

        /// <summary>
        /// 按比例下浮报价
        /// </summary>
        private void labDownf_Click(object sender, EventArgs e)
        {
            double ratio = 0;
            double.TryParse(txtRatio.Text, out ratio);
            this.RevisePrice(-ratio);
        }

        /// <summary>
        /// 按比例调整报价
        /// </summary>
        private void txtRatio_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, backspace and dot pass this first filter.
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
                if (!Char.IsNumber(e.KeyChar) && e.KeyChar != '\r' && e.KeyChar != '.')
                {
                    e.Handled = true;
                }
                if (e.KeyChar == '.')
                {
                    //判断有没有小数点
                    if (this.txtRatio.Text.Contains("."))
                    {
                        // A second dot is blocked.
                        e.Handled = true;
                    }
                    // A dot typed at the start of an empty or fully selected box becomes "0." with the
                    // caret after it.
                    if (this.txtRatio.SelectionStart == 0)
                    {
                        e.Handled = true;
                        if (this.txtRatio.SelectionLength == this.txtRatio.Text.Length)
                        {
                            this.txtRatio.Text = "0.";
                            this.txtRatio.Select(2, 0);
                        }
                    }
                }
                else
                {
                    //限制长度
                    string txtValue = this.txtRatio.Text.Trim();
                    //当输入为0时，再点击textbox输入123，同事输入后其结果为0123
                    if (txtValue.Equals("0"))
                    {
                        // A lone "0" is cleared before the digit arrives, so typing 5 gives "5"
                        // instead of "05".
                        this.txtRatio.Text = string.Empty;
                        e.Handled = false;
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(this.txtRatio.SelectedText))
                        {
                            // The key is applied to a copy of the text, replacing any selection,
                            // to test the result before it is accepted.
                            txtValue = txtValue.Remove(this.txtRatio.SelectionStart, this.txtRatio.SelectionLength);
                        }
                        txtValue = txtValue.Insert(this.txtRatio.SelectionStart, e.KeyChar.ToString());
                        // Accepts up to 12 integer digits without a leading zero (or a single
                        // digit), optionally followed by up to two decimals. "12.34" passes, while
                        // "12.345" and "012" are blocked.
                        e.Handled = !Regex.IsMatch(txtValue, @"^([1-9]\d{0,11}|\d)(\.\d{0,2})?$");
                    }
                }
            }
        }

        /// <summary>
        /// 按比例调价
        /// </summary>
        /// <param name="ratio">调价浮动比例，为0时不做任何操作</param>
        private void RevisePrice(double ratio)
        {
            // Rejects ratios that would make the summed price zero or negative before any cell is
            // touched.
            if (!this.IsLessThanZero(ratio)) return;
            // With a tax-rate column but no no-tax unit-price column, the taxed unit price is
            // scaled, or the total when there is no unit-price column. Otherwise the no-tax unit
            // price is preferred, then unit price, no-tax total and total. Each cell written
            // raises OnValueChanged, which recalculates its row. 10% up on 200 gives 220.
            if (this.taxRateColIndex != -1 && this.noTaxSinglePriceColIndex == -1)
            {
                // Rows 1 onwards are scaled, subtotal rows included. Empty or unparsable cells
                // count as 0 and are written back as "0".
                for (int rowIndex = 1; rowIndex < this.gridMulPrice.Rows.Count; rowIndex++)
                {
                    if (this.singlePriceColIndex != -1)
                    {
                        double singlePrice = 0;
                        if (gridMulPrice[rowIndex, singlePriceColIndex].Value != null)
                        {
                            double.TryParse(gridMulPrice[rowIndex, singlePriceColIndex].Value.ToString(), out singlePrice);
                        }
                        else
                        {
                            singlePrice = 0;
                        }
                        double newSinglePrice = singlePrice * (1 + ratio / 100);
                        gridMulPrice[rowIndex, singlePriceColIndex].Value = (newSinglePrice).ToString(this.priceStrFormat);
                    }
                    else if (this.priceColIndex != -1)
                    {
                        double price = 0;
                        if (gridMulPrice[rowIndex, priceColIndex].Value != null)
                        {
                            double.TryParse(gridMulPrice[rowIndex, priceColIndex].Value.ToString(), out price);
                        }
                        else
                        {
                            price = 0;
                        }
                        double newPrice = price * (1 + ratio / 100);
                        gridMulPrice[rowIndex, priceColIndex].Value = (newPrice).ToString(this.priceStrFormat);
                    }
                }
            }
            else
            {
                // Only one column per row is scaled, chosen in the preference order described
                // above.
                for (int rowIndex = 1; rowIndex < this.gridMulPrice.Rows.Count; rowIndex++)
                {
                    if (this.noTaxSinglePriceColIndex != -1)
                    {
                        double noTaxSinglePrice = 0;
                        if (gridMulPrice[rowIndex, noTaxSinglePriceColIndex].Value != null)
                        {
                            double.TryParse(gridMulPrice[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out noTaxSinglePrice);
                        }
                        else
                        {
                            noTaxSinglePrice = 0;
                        }
                        double newNoTaxSinglePrice = noTaxSinglePrice * (1 + ratio / 100);
                        gridMulPrice[rowIndex, noTaxSinglePriceColIndex].Value = (newNoTaxSinglePrice).ToString(this.priceStrFormat);
                    }
                    else if (this.singlePriceColIndex != -1)
                    {
                        double singlePrice = 0;
                        if (gridMulPrice[rowIndex, singlePriceColIndex].Value != null)
                        {
                            double.TryParse(gridMulPrice[rowIndex, singlePriceColIndex].Value.ToString(), out singlePrice);
                        }
                        else
                        {
                            singlePrice = 0;
                        }
                        double newSinglePrice = singlePrice * (1 + ratio / 100);
                        gridMulPrice[rowIndex, singlePriceColIndex].Value = (newSinglePrice).ToString(this.priceStrFormat);
                    }
                    else if (this.noTaxPriceColIndex != -1)
                    {
                        double noTaxPrice = 0;
                        if (gridMulPrice[rowIndex, noTaxPriceColIndex].Value != null)
                        {
                            double.TryParse(gridMulPrice[rowIndex, noTaxPriceColIndex].Value.ToString(), out noTaxPrice);
                        }
                        else
                        {
                            noTaxPrice = 0;
                        }
                        double newNoTaxPrice = noTaxPrice * (1 + ratio / 100);
                        gridMulPrice[rowIndex, noTaxPriceColIndex].Value = (newNoTaxPrice).ToString(this.priceStrFormat);
                    }
                    else if (this.priceColIndex != -1)
                    {
                        double price = 0;
                        if (gridMulPrice[rowIndex, priceColIndex].Value != null)
                        {
                            double.TryParse(gridMulPrice[rowIndex, priceColIndex].Value.ToString(), out price);
                        }
                        else
                        {
                            price = 0;
                        }
                        double newPrice = price * (1 + ratio / 100);
                        gridMulPrice[rowIndex, priceColIndex].Value = (newPrice).ToString(this.priceStrFormat);
                    }
                }
            }
        }

        /// <summary>
        /// 按比例调价后，判断是否小于零
        /// </summary>
        /// <param name="ratio">调价浮动比例</param>
        /// <returns>调价后，判断是否小于零</returns>
        private bool IsLessThanZero(double ratio)
        {
            //数量*payPrice
            double total = priceColIndex == -1 ? 1.0 : 0;
            // Sums the price column the way TotalPriceCalc does, skipping the header and subtotal
            // rows. A sum of 100 at −100% gives 0 and is refused. Without a price column only the
            // ratio is checked.
            for (int i = 1; priceColIndex != -1 && i < gridMulPrice.RowsCount; i++)
            {
                if (gridMulPrice[i, priceColIndex].Value != null)
                {
                    if (calcRowsInfo.ContainsKey(i))
                    {
                        continue;
                    }
                    double value;
                    double.TryParse(gridMulPrice[i, priceColIndex].Value.ToString(), out value);

                    total += value;
                }
            }
            // The sum is scaled like the cells: 300 at −50% gives 150 and is allowed.
            total = total * (1 + ratio / 100);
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
            else
            {
                return true;
            }


        }

        /// <summary>
        /// 设置是否可编辑报价(技经调用，不做功能展示)
        /// </summary>
        /// <param name="isShow">true：表示可编辑；false：表示不可编辑</param>
        public void SetRevisePriceVisible(bool isShow)
        {
            // The ratio panel is hidden at design time, and only this method shows it.
            this.panelRevisePrice.Visible = isShow;
        }

        /// <summary>
        /// 判断报价是否超过招标方的报价上限
        /// </summary>
        /// <param name="bidPrice">招标的不含税总价</param>
        /// <returns>超过报价上限返回true，没有超过返回false</returns>
        public bool IsExceedBidPrice(double bidPrice)
        {
            // An over-range total counts as exceeding the limit.
            if (gridTotal[totalRowIndex, 1] != null && gridTotal[totalRowIndex, 1].Value != null && gridTotal[totalRowIndex, 1].Value.Equals("总报价超出最大范围(范围:0 - 10000亿 之间)"))
            {
                this.ControlInvoke(()=> FrmMessageBox.FrmMessage.ShowModal("总报价超出最大范围(范围:0 - 10000亿 之间)"),false);
                return true;
            }
            else if (gridTotal[totalRowIndex, 1] != null && gridTotal[totalRowIndex, 1].Value != null && !gridTotal[totalRowIndex, 1].Value.Equals("总报价超出最大范围(范围:0 - 10000亿 之间)"))
            {
                // Sums the price column as TotalPriceCalc does, skipping subtotal rows, in the
                // grid's own unit, and compares the sum with bidPrice: 950 against 1000 gives
                // false.
                double total = 0;
                for (int i = 1; i < gridMulPrice.RowsCount; i++)
                {
                    if (gridMulPrice[i, priceColIndex].Value != null)
                    {
                        if (calcRowsInfo.ContainsKey(i))
                        {
                            continue;
                        }
                        double value;
                        double.TryParse(gridMulPrice[i, priceColIndex].Value.ToString(), out value);

                        total += value;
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
            // With no total value, the limit is not treated as exceeded.
            return false;
        }

        #endregion
    }
}
