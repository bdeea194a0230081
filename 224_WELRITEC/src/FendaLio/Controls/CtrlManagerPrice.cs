using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using Aspose.Words;
using System.Drawing;
using System.Text;
using WELRITEC.BidPriceLibrary.FileHelper;
using WELRITEC.BaseModel.BidFile;
using System.Configuration;
using WELRITEC.PriceModels;
using NPOI.SS.UserModel;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.BidPriceLibrary;
using WELRITEC.FrmMessageBox;
using WELRITEC.FendaLio.Common;
using WELRITEC.PriceModels.Model;
using WELRITEC.BidPriceLibrary.BusinessLogic.SourceGridBuilder;
using WELRITEC.BidPriceLibrary.BusinessLogics.SourceGridBuilder;
using SourceGrid;
using WELRITEC.BidPriceLibrary.Common;
using WELRITEC.BidPriceLibrary.Enums;
using WELRITEC.BaseHelper;
using Comm.Library;
using Comm.Library.Log;
using WELRITEC.BaseLibrary;
using Comm.Library.XML;
using Comm.Library.AsposeHelper;
using System.ComponentModel;
using System.Text.RegularExpressions;
using Cell = SourceGrid.Cells.Cell;

namespace WELRITEC.FendaLio.Controls
{
    /// <summary>
    /// 开标表
    /// </summary>
    public partial class CtrlManagerPrice : UserControl, SourceGrid.Cells.Controllers.IController, IControlReminder
    {
        /// <summary>
        /// 总价变化时通知主表
        /// </summary>
        public delegate void TotalPriceChangedEvent(string tableId, double price);

        /// <summary>
        /// 是否主表
        /// ture:主；false:从
        /// </summary>
        public bool IsMaster { get; set; }
        /// <summary>
        /// 是否已完成数据加载
        /// </summary>
        public bool IsLoaded { get; set; }
        /// <summary>
        /// 本表格的pckid 来源于package
        /// </summary>
        public string PackId { get; set; }

        /// <summary>
        /// 文档保存路径
        /// </summary>
        public string FileSavePath
        {
            // CreateDoc saves here, so the document name depends only on PackId, and two tables
            // with the same PackId resolve to the same .docx path.
            get { return System.IO.Path.Combine(Consts.BidEditPath, bidPriceTableItemInfo.PackId + ".docx"); }
        }

        /// <summary>
        /// 是否存在总价行
        /// </summary>
        public bool IsHasTotalPrice
        {
            // totalRowIndex is set only by SetTotalRow, for a gridTotal row whose RowType is
            // "totalPrice". It stays -1 before InitControl has built gridTotal and when no such
            // row exists, and RemindPrice skips child tables that report false here.
            get { return totalRowIndex != -1; }
        }

        /// <summary>
        /// 是否手动填写总价
        /// </summary>
        public bool IsManualFillTotalPrice
        {
            // priceColIndex is set only when a title-row column has ColType "price". Without one,
            // no total is computed from the grid: SetTotalRow hooks gridTotal_MouseClick so the
            // total is typed in through FillPrice, and RemindPrice skips such tables.
            get { return priceColIndex == -1; }
        }

        public int FrmIndex { get; set; }

        private readonly int gridInitWidth;
        /// <summary>  
        /// 如果是从表，则为主表的PacketID  
        /// </summary>  
        private readonly string subjectTableId = "";
        /// <summary>  
        /// 价格格式字符串  
        /// </summary>  
        private string priceStrFormat;
        /// <summary>  
        /// 总报价单的单位是否为万元  
        /// </summary>  
        private bool isWanYuan = false;
        /// <summary>  
        /// 总价前的中文表达 元/万元  
        /// </summary>  
        private string priceChineseUnit;
        /// <summary>
        /// 分项报价表数据
        /// </summary>
        private WELRITEC.BidPriceLibrary.Model.SourceGridTable mulTableInfo = new WELRITEC.BidPriceLibrary.Model.SourceGridTable();

        /// <summary>
        /// 该参数用于规范计算总价的逻辑，当前用于多项报价表
        /// 01：开标一览表中只计算主表的非任何序号的单价（主表下没有子行），且多项报价表中有序号且必须以1.1的格式填写
        /// </summary>
        private WELRITEC.FendaLio.Common.BidPriceHelper.MultCalcTotalPriceMethod multiHasCalcType = WELRITEC.FendaLio.Common.BidPriceHelper.MultCalcTotalPriceMethod.DEFALULT;

        /// <summary>
        /// pdf文件路径
        /// </summary>
        private readonly string pdfFilePath;

        private readonly object missing = Type.Missing;
        /// <summary>
        /// 分项报价表项
        /// </summary>
        private MulPriceFileItem mulPriceFileItem;
        /// <summary>
        /// 报价表单
        /// </summary>
        public BidPriceTableItemInfo bidPriceTableItemInfo;

        /// <summary>
        /// 首行是否可填写
        /// </summary>
        private readonly string isCanRowEdit;

        /// <summary>
        /// 税率列是否带百分号
        /// </summary>
        private bool isTaxRateHasPercent;

        /// <summary>
        /// 是否正在加载
        /// </summary>
        private bool isLoading;

        /// <summary>
        /// 是否正在计算
        /// </summary>
        private bool isCalc;

        /// <summary>
        /// 是否正在导入/粘贴
        /// </summary>
        private bool isImportExcel;

        /// <summary>
        /// 总报价表必填行
        /// </summary>
        private List<int> totalIsMustRowList;

        /// <summary>
        /// 分项报价表必填列
        /// </summary>
        private List<int> mulIsMustColList;

        /// <summary>
        /// 总价变化事件
        /// </summary>
        public TotalPriceChangedEvent totalPriceChangedEvent;

        /// <summary>
        /// 分项报价表标题行
        /// </summary>
        private List<int> mulTitleRowsIndex;

        /// <summary>
        /// 总报价表标题行
        /// </summary>
        private List<int> totalTitleRowsIndex;

        /// <summary>
        /// 序号列索引
        /// </summary>
        private int indexColIndex;

        private List<int> autoAddColList;
        private List<int> imageColList;
        /// <summary>
        /// editColList holds title-row columns whose IsNeedFill is true. notEditColList takes every
        /// column that does not enter editColList, which includes a fillable column met again in a
        /// second title row. Both lists are null until FileAnalyze runs, and lblDelRow_Click and
        /// ConverFromExcelToGrid read them.
        /// </summary>
        private List<int> editColList;
        private List<int> notEditColList;
        /// <summary>
        /// Split by the title row's IsVisible attribute: an empty value or "true" goes to
        /// visibleColList, anything else to notVisibleColList. ConverFromExcelToGrid maps pasted
        /// cells onto visibleColList positions, and SaveGridXml re-appends the notVisibleColList
        /// columns from mulTableInfo.
        /// </summary>
        private List<int> notVisibleColList;
        private List<int> visibleColList;

        /// <summary>  
        /// 多项报价表行高是否可以完全修改（而不是行高30的情况下，超出部分扩展） ,如果要限制需要变更是否对多子项报价表中的行高可以完全修改
        /// </summary>  
        private string isAbsolutelyCanEditMulPriceRowData = "true";

        /// <summary>
        /// 存储不同表id和行索引对的字典，只用于主表计算第二层子表的总价
        /// </summary>
        private readonly Dictionary<string, int> dicTableIdAndRowIndex = new Dictionary<string, int>();

        /// <summary>
        /// 参与合计的行索引
        /// </summary>
        private readonly List<int> dicCalcRowIndex = new List<int>(); 

        /// <summary>
        /// 报价表json文件路径
        /// </summary>
        private readonly string mulPriceFileItemPath = "";

        /// <summary>
        /// 报价表xml配置文件路径
        /// </summary>
        private readonly string mulPriceXmlPath = "";

        /// <summary>
        /// 总报价表xml配置文件路径
        /// </summary>
        private readonly string totalPriceXmlPath = "";

        /// <summary>
        /// 总报价表Html文件路径
        /// </summary>
        private readonly string tableHtmlPath = "";

        /// <summary>
        /// 开始录入报价数据行数
        /// </summary>
        private readonly int startRowIndex = 1;

        /// <summary>
        /// 单项总价行索引
        /// </summary>
        private int singleUnitRowIndex = -1;

        /// <summary>
        /// 总报价行索引
        /// </summary>
        private int totalRowIndex = -1;

        /// <summary>
        /// 报价价格行
        /// </summary>
        private int bidPriceRowIndex = -1;

        /// <summary>
        /// key:行索引，value：小计计算方式
        /// 用于分项报价表报价合计数
        /// </summary>
        private Dictionary<int, string> calcRowsInfo = new Dictionary<int, string>();

        /// <summary>
        /// 记录要统计数据的行
        /// </summary>
        private List<int> isCountRowIndexList = new List<int>();

        /// <summary>
        ///报价表中主子行名称列索引
        /// </summary>
        private int nameColIndex = -1;

        /// <summary>
        /// 报价表中主子行编号列索引
        /// </summary>
        private int numberColIndex = -1;

        /// <summary>
        /// 报价表中主子行税率列索引
        /// </summary>
        private int taxRateColIndex = -1;

        /// <summary>
        /// 报价表中主子行单价列索引
        /// </summary>
        private int singlePriceColIndex = -1;

        /// <summary>
        /// 报价表中主子行总报价列索引
        /// </summary>
        private int priceColIndex = -1;

        /// <summary>
        /// 报价表中主子行单价（不含税）列索引
        /// </summary>
        private int noTaxSinglePriceColIndex = -1;

        /// <summary>
        /// 报价表中主子行总报价（不含税）列索引
        /// </summary>
        private int noTaxPriceColIndex = -1;

        /// <summary>  
        /// 报价表中数字列的索引  
        /// </summary>  
        private List<int> numberColList = new List<int>();

        /// <summary>  
        /// 不含税小计的表id和行索引  
        /// </summary>  
        private readonly Dictionary<string, int> notaxSubTotalColList = new Dictionary<string, int>();

        /// <summary>  
        /// 含税小计的表id和行索引  
        /// </summary>  
        private readonly Dictionary<string, int> totalPriceSubTotalColList = new Dictionary<string, int>();

        /// <summary>
        /// 进度提示文字
        /// </summary>
        private string lagValue = "开标一览表";

        /// <summary>
        /// Only paths and identity are set here; the grids stay empty until LoadData and then
        /// InitControl are called. subjectTableId is the master's PackId for a child table, and it
        /// decides whether edits recalculate row prices and raise totalPriceChangedEvent.
        /// </summary>
        public CtrlManagerPrice(BidPriceTableItemInfo btInfo, bool isMaster, string subjectTableId = "")
        {
            InitializeComponent();
            // Each path joins Consts.PriceFilePath and a file name from btInfo with a backslash.
            // The four files are the item description, the itemised grid XML, the summary grid XML
            // and an HTML file.
            mulPriceFileItemPath = Consts.PriceFilePath + "\\" + btInfo.MulPriceItemXmlFileName;
            mulPriceXmlPath = Consts.PriceFilePath + "\\" + btInfo.MulPriceGridXMLFileName;
            totalPriceXmlPath = Consts.PriceFilePath + "\\" + btInfo.MulTotalPriceGridXMLFileName;
            tableHtmlPath = Consts.PriceFilePath + "\\" + btInfo.PriceTableHtmlFileName;

            this.subjectTableId = subjectTableId;
            IsMaster = isMaster;
            bidPriceTableItemInfo = btInfo;
            PackId = btInfo.PackId;

            // SaveData checks for this file, so a table whose PDF is missing is regenerated even
            // when Consts.mulPriceGridChanged is false.
            pdfFilePath = System.IO.Path.Combine(Consts.PriceFilePath, btInfo.PackId + ".pdf");

            // A master table never offers Excel import or row add/delete. FileAnalyze re-shows the
            // add/delete labels only for child tables, and only when the XML does not forbid new
            // rows.
            if (isMaster)//主表
            {
                lblImportExcel.Visible = false;
                lblAddRow.Visible = false;
                lblDelRow.Visible = false;
            }
        }

        #region Form Events  

        private void lblAddRow_Click(object sender, EventArgs e)
        {
            try
            {
                var regions = gridMulPrice.Selection.GetSelectionRegion();
                if (gridMulPrice.Selection != null && regions.m_RangeCollection.Count > 0)
                {
                    // The new row goes directly below the last row of the first selected range.
                    // For example, a selection of rows 3 to 4 gives End.Row 4, so the row is
                    // inserted at index 5.
                    int activeRow = regions.m_RangeCollection[0].End.Row + 1;

                    if (activeRow > 0)
                    {
                        //添加具体行前，先判断是否满足插入行的条件   
                        if (multiHasCalcType == WELRITEC.FendaLio.Common.BidPriceHelper.MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather && indexColIndex > -1)
                        {
                            InserRowMethod(activeRow, true);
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

                // ResetGridSize is called after every insert so that the summary panel keeps its
                // minimum height as the itemised grid grows.
                ResetGridSize();//重新设置grid尺寸 
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        private void lblDelRow_Click(object sender, EventArgs e)
        {
            // ActivePosition.Row must be above 0, so the header row at index 0 can never be
            // removed.
            if (gridMulPrice.Selection != null && gridMulPrice.Selection.ActivePosition.Row > 0)
            {
                var regions = gridMulPrice.Selection.GetSelectionRegion();
                if (regions.m_RangeCollection.Count == 0) return;
                // Only the first selection range is used. startRowIndex here is a local that hides
                // the field of the same name, and it holds the first selected row.
                int startRowIndex = regions.m_RangeCollection[0].Start.Row;
                int rowCount = regions.m_RangeCollection[0].RowsCount;

                //校验是否删除的行是自己添加的行  
                if (isAbsolutelyCanEditMulPriceRowData != "true" || notVisibleColList.Count > 0)
                {
                    for (int i = startRowIndex; i < startRowIndex + rowCount; i++)
                    {
                        if (gridMulPrice.Rows[i].Tag != null && gridMulPrice.Rows[i].Tag is string)
                        {
                            string buildType = gridMulPrice.Rows[i].Tag as string;
                            if (buildType != "buildByOneselfRow")
                            {
                                FrmMessage.ShowModal("只能删除自己添加的行！");
                                return;
                            }
                        }
                        else if (gridMulPrice.Rows[i].Tag is SourceGridRow)
                        {
                            SourceGridRow rowInfo = gridMulPrice.Rows[i].Tag as SourceGridRow;
                            if (rowInfo.BuildRowType == null || !rowInfo.BuildRowType.Equals("buildByOneselfRow"))
                            {
                                FrmMessage.ShowModal("只能删除自己添加的行！");
                                return;
                            }
                        }
                    }
                }

                //判断要删除的行中是否有数据  
                bool isHaveData = false;
                // Only the first selected row is inspected. Any non-null cell value counts as
                // data, including an empty string.
                for (int i = 0; i < gridMulPrice.ColumnsCount; i++)
                {
                    if (gridMulPrice[startRowIndex, i].Value != null)
                    {
                        isHaveData = true;
                        break;
                    }
                }

                //有数据时是否提示用户删除  
                if (isHaveData)
                {
                    // Deletion is abandoned only when the dialog result equals DialogResult.No.
                    if (FrmMessage.Show("该行存在数据，是否继续删除?", FrmMessageType.OkCancel) == DialogResult.No)
                    {
                        return;
                    }
                }
                //合并的单元格下移到下一行   
                for (int i = 0; i < gridMulPrice.Columns.Count; i++)
                {
                    if (gridMulPrice[startRowIndex, i] != null)
                    {
                        int rowSpan = gridMulPrice[startRowIndex, i].RowSpan;
                        if (rowSpan > 1)
                        {
                            if (gridMulPrice[startRowIndex, i].Range.Start.Row == startRowIndex)
                            {
                                int columnSpan = gridMulPrice[startRowIndex, i].ColumnSpan;
                                var cellValue = gridMulPrice[startRowIndex, i].Value;
                                gridMulPrice[startRowIndex, i] = null;
                                gridMulPrice[startRowIndex + 1, i] = new SourceGrid.Cells.Cell(cellValue);
                                SourceGrid.Cells.Views.Cell view = new SourceGrid.Cells.Views.Cell();
                                view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                                SourceGrid.Cells.Editors.TextBox textBox = new SourceGrid.Cells.Editors.TextBox(typeof(string));
                                gridMulPrice[startRowIndex + 1, i].Editor = textBox;
                                gridMulPrice[startRowIndex + 1, i].View = view;

                                gridMulPrice[startRowIndex + 1, i].RowSpan = rowSpan - 1;
                                gridMulPrice[startRowIndex + 1, i].ColumnSpan = columnSpan;
                                gridMulPrice.InvalidateRange(regions.m_RangeCollection[0]);
                            }
                        }
                    }
                }

                // Rows.Remove(startRowIndex) is repeated rowCount times because each removal moves
                // the following rows up into that index.
                for (int i = 0; i < rowCount; i++)
                {
                    gridMulPrice.Rows.Remove(startRowIndex);
                    if (multiHasCalcType == WELRITEC.FendaLio.Common.BidPriceHelper.MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather && indexColIndex > -1)
                    {
                        //删除时不需要计算合计金额  
                    }
                    else
                    {
                        //删除行之后的大项行索引前移，保证后续合计正常  
                        calcRowsInfo = calcRowsInfo.Keys.Where(key => key != startRowIndex).ToDictionary(key => key > startRowIndex ? key - 1 : key,
                                               key => calcRowsInfo[key]);

                        //剔除的行后面的统计行索引前移，保证后续合计正常  
                        if (isCountRowIndexList.Contains(startRowIndex))
                        {
                            isCountRowIndexList.Remove(startRowIndex);
                        }
                        // The same shift is applied to the counted-row list, so GetTotalPrice
                        // keeps reading the rows it read before the deletion.
                        isCountRowIndexList = isCountRowIndexList.Select(index => index > startRowIndex ? index - 1 : index).ToList();
                        // numberColIndex is passed as the changed column so that
                        // ReCalcSubTotalPrice's column filter lets the parent-row subtotal be
                        // recomputed for the range that lost a row.
                        ReCalcSubTotalPrice(gridMulPrice, startRowIndex, numberColIndex);
                    }
                }
                ReCalcTotalPrice(gridMulPrice);

                // The global change flag makes SaveData and lblExportModel_Click rewrite the XML
                // before producing output.
                Consts.mulPriceGridChanged = true;
                ResetGridSize();//重新设置grid尺寸 
            }
            else
            {
                FrmMessage.ShowModal("请选择需要删除的行");
            }
        }

        private void lblPaste_Click(object sender, EventArgs e)
        {
            // Same action as PasteToolStripMenuItem_Click. The designer leaves this label hidden
            // and disabled.
            string excelStr = Clipboard.GetText();

            if (!string.IsNullOrEmpty(excelStr))
            {
                ConverFromExcelToGrid(excelStr, gridMulPrice);
            }
        }

        private void lblExportModel_Click(object sender, EventArgs e)
        {
            try
            {
                SetLoadingVisible(true);
                SetLoading("正在生成报价PDF文件，请稍等...");
                Application.DoEvents();

                // Focus is moved to controls outside the grid before the grid contents are read
                // and saved.
                lblAddRow.Focus();
                pnlSelItemTop.Focus();

                string errorMsg = "";

                // In hierarchical numbering mode the export is refused until the index column
                // passes CheckMulNumColIsValidate.
                if (multiHasCalcType == WELRITEC.FendaLio.Common.BidPriceHelper.MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather && indexColIndex > -1)
                {
                    if (!CheckMulNumColIsValidate(out errorMsg))
                    {
                        if (!string.IsNullOrEmpty(errorMsg))
                        {
                            FrmMessage.ShowModal(errorMsg);
                            LogHelper.WriteLog("报价表保存失败:" + errorMsg);
                        }
                        return;
                    }
                }
                //导出Excel之前先保存下数据，防止xml数据和界面上数据不一致  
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
                // The template is built from the saved itemised XML. Hidden and non-editable
                // column lists are passed so that the exporter can treat those columns apart from
                // the fillable ones.
                SourceGridDirector.ExportExcel<BidPriceLibrary.FileHelper.ConductBidding>(this, SourceGridEnum.MulPriceTable, mulPriceXmlPath, (string)mulPriceFileItem.Name, notVisibleColList, "01", -1, notEditColList, null, "");
            }
            catch (Exception ex)
            {
                FrmMessage.ShowModal("报价表保存失败，请重试");
                LogHelper.WriteLog("报价表保存失败:" + ex);
            }
            finally
            {
                SetLoadingVisible(false);
            }
        }

        private void lblImportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                // The hierarchical mode uses ConductBiddingCalc as the conduct type, and every
                // other mode uses ConductBidding. SetIndertRowCell is passed in both cases so that
                // rows the importer adds get the same editor and lock setup as rows added by hand.
                if (multiHasCalcType == WELRITEC.FendaLio.Common.BidPriceHelper.MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather && indexColIndex > -1)
                {
                    bool b = SourceGridDirector.ImportExcel<ConductBiddingCalc>(gridMulPrice, this, SourceGridEnum.MulPriceTable, numberColIndex, visibleColList, editColList, numberColList, SetIndertRowCell, mulTableInfo.IsForbidAddNewRow, null);
                }
                else
                {
                    bool b = SourceGridDirector.ImportExcel<BidPriceLibrary.FileHelper.ConductBidding>(gridMulPrice, this, SourceGridEnum.MulPriceTable, numberColIndex, visibleColList, editColList, numberColList, SetIndertRowCell, mulTableInfo.IsForbidAddNewRow, null);
                }
                ResetGridSize();//重新设置grid尺寸  
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        private void gridMulPrice_MouseClick(object sender, MouseEventArgs e)
        {
            // On a right click the paste menu is shown only when the clipboard holds text. It
            // opens at the click point offset by (60, 135) and is converted to screen coordinates
            // through this control.
            if (e.Button == MouseButtons.Right)
            {
                //判断右键的位置（右键的位置应该是在文本框或者文本域里）  
                string excelStr = Clipboard.GetText();
                if (!string.IsNullOrEmpty(excelStr))
                {
                    System.Drawing.Point p = new System.Drawing.Point(e.Location.X + 60, e.Location.Y + 135);
                    contextMenuStrip1.Show(this.PointToScreen(p));
                }
            }
        }

        private void gridMulPrice_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void gridTotal_MouseClick(object sender, MouseEventArgs e)
        {
            // This handler is attached only when the table has no price column. A click on column
            // 1 of the total row or of the sub-item total row opens FillPrice for that row; the
            // argument is a row index despite the parameter name.
            if ((gridTotal.MouseCellPosition.Row == totalRowIndex && gridTotal.MouseCellPosition.Column == 1) || (gridTotal.MouseCellPosition.Row == singleUnitRowIndex && gridTotal.MouseCellPosition.Column == 1))
            {
                FillPrice(gridTotal.MouseCellPosition.Row);
            }
        }

        private void gridMulPrice_Paint(object sender, PaintEventArgs e)
        {
        }

        private void tsmTableEditer_Click(object sender, EventArgs e)
        {
            // The paste menu item of the summary grid and the one of the itemised grid both go
            // through the same length and number check in CheckCopyLength.
            CheckCopyLength(gridTotal);
        }

        private void tspMulEditor_Click(object sender, EventArgs e)
        {
            CheckCopyLength(gridMulPrice);
        }

        private void PasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string excelStr = Clipboard.GetText();
            if (!string.IsNullOrEmpty(excelStr))
            {
                ConverFromExcelToGrid(excelStr, gridMulPrice);
            }
        }

        //当在主Form中检测不到控件CtrlManageprice上的粘贴键时   
        private void CtrlManagerPrice_KeyDown(object sender, KeyEventArgs e)
        {
            // Handles Ctrl+V here only while gridMulPrice has focus, and passes the clipboard text
            // to the same paste routine as the menu item.
            if (e.Control && e.KeyCode == Keys.V && gridMulPrice.Focused)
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
                        var regions = gridMulPrice.Selection.GetSelectionRegion();
                        int activeRowIndex = 0;
                        int activeColIndex = 0;
                        if (regions.m_RangeCollection.Count > 0)
                        {
                            activeRowIndex = regions.m_RangeCollection[0].Start.Row == 0 ? 1 : regions.m_RangeCollection[0].Start.Row;
                            activeColIndex = regions.m_RangeCollection[0].Start.Column;
                        }

                        if (activeRowIndex + 1 > gridMulPrice.Rows.Count - 1) return;
                        Position position = new Position(activeRowIndex + 1, activeColIndex);//下一行  
                        gridMulPrice[activeRowIndex + 1, activeColIndex].Editor.ApplyEdit();
                        gridMulPrice.Selection.Focus(position, true);
                    }
                }
            }
        }

        private void OnKeyDown()
        {
            var regions = gridMulPrice.Selection.GetSelectionRegion();
            int activeRowIndex = 0;
            int activeColIndex = 0;
            if (regions.m_RangeCollection.Count > 0)
            {
                // A selection starting on the header row is treated as row 1. From the header,
                // Return therefore moves to row 2.
                activeRowIndex = regions.m_RangeCollection[0].Start.Row == 0 ? 1 : regions.m_RangeCollection[0].Start.Row;
                activeColIndex = regions.m_RangeCollection[0].Start.Column;
            }

            // At the last row nothing happens. For example, from row 3, column 2 the focus moves
            // to (4, 2), and with 5 rows (last index 4) a press on row 4 stays put.
            if (activeRowIndex + 1 > gridMulPrice.Rows.Count - 1) return;
            Position position = new Position(activeRowIndex + 1, activeColIndex);//下一行  
            gridMulPrice[activeRowIndex + 1, activeColIndex].Editor.ApplyEdit();
            gridMulPrice.Selection.Focus(position, true);
        }

        /// <summary>  
        /// 只允许输入数字和小数点  
        /// </summary>  
        /// <param name="sender"></param>  
        /// <param name="e"></param>  
        private void Control_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace is always let through so that digits can be erased. Every other character
            // is checked against the editor's current text.
            if ((int)e.KeyChar == (int)Keys.Back)
            {
                return;
            }

            var com = (SourceGrid.Cells.Editors.TextBox)sender;

            String initValue = "";
            // SetMultiCell attaches this handler only to editors of columns listed in
            // numberColList.
            if (com != null && com.GetEditedValue() != null)
            {
                initValue = com.GetEditedValue().ToString();
            }

            // A minus sign is always refused, so negative numbers cannot be typed.
            if (e.KeyChar.Equals('-'))
            {
                e.Handled = true;
            }

            if (e.KeyChar.Equals('.'))
            {
                //如果第二次输入. 则不可以录入  
                if (initValue.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (!Char.IsNumber(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
        }

        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            // On a right click inside a cell editor, the paste item is enabled only when the
            // clipboard currently holds text.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                //判断右键的位置（右键的位置应该是在文本框或者文本域里）  
                string excelStr = System.Windows.Forms.Clipboard.GetText();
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

        private void Control_KeyDown(object sender, KeyEventArgs e)
        {
            // The length the text would have after the paste is clipboard length + current length
            // - selected length. For example, with a limit of 200, text of 150, a selection of 20
            // and a clipboard of 80, the result is 210, so the paste is suppressed.
            if (e.Control && e.KeyCode == Keys.V)
            {
                var control = (DevAge.Windows.Forms.DevAgeTextBox)sender;
                string clipboardStr = System.Windows.Forms.Clipboard.GetText();
                if (!string.IsNullOrEmpty(clipboardStr))
                {

                    int cellMaxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();

                    //获取控件的值   
                    string controlTextValue = control.Text;

                    int selectLength = control.SelectionLength;

                    int textLength = controlTextValue.Length;

                    if (clipboardStr.Length + textLength - selectLength > cellMaxLength)
                    {
                        FrmMessage.ShowModal(string.Format("您录入的长度已超过最大长度，最大长度为{0}", cellMaxLength));
                        control.Text = controlTextValue;
                        // Handled together with SuppressKeyPress stops the editor from performing
                        // the Ctrl+V paste itself, and the text is put back to what it was.
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                    }
                }
            }
        }

        /// <summary>
        /// 回车时跳到下一行
        /// </summary>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Return is consumed here and handled as a move to the next row. Every other key
            // goes to the base class.
            if (keyData == Keys.Return)
            {
                OnKeyDown();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        private void rtxtMemo_Paint(object sender, PaintEventArgs e)
        {
            // Draws a one-pixel light grey solid border on all four sides of the instruction
            // label, because a Label has no border style of its own.
            System.Drawing.Color borderColor = System.Drawing.Color.FromArgb(211, 211, 211);
            ControlPaint.DrawBorder(e.Graphics, (sender as Control).ClientRectangle,
                borderColor, 1, ButtonBorderStyle.Solid,
                borderColor, 1, ButtonBorderStyle.Solid,
                borderColor, 1, ButtonBorderStyle.Solid,
                borderColor, 1, ButtonBorderStyle.Solid);
        }

        private void CtrlManagerPrice_SizeChanged(object sender, EventArgs e)
        {
            // On every resize the summary grid is allowed up to six rows of height before the
            // itemised grid shares the panel.
            GridControlReSize(6);
        }

        #endregion

        #region 总报价格式化操作  

        //加载时，验证数据，确定label- 其中numberColIndex是多项报价表中的数量列，priceColIndex为总报价列  
        private void FileAnalyze()
        {
            // The root element name is "table". An empty or unreadable result leaves every list
            // null and returns before GetPriceFormat, so priceStrFormat stays null.
            mulTableInfo = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(mulPriceXmlPath, "table");
            if (mulTableInfo == null || mulTableInfo.SourceGridRows == null || mulTableInfo.SourceGridRows.Count == 0)
            {
                LogHelper.WriteLog("分项报价表xml数据为空");
                return;
            }

            // These lists are recreated on each call. calcRowsInfo, isCountRowIndexList,
            // numberColList and the two row-index dictionaries are only added to, never cleared.
            autoAddColList = new List<int>();
            imageColList = new List<int>();
            editColList = new List<int>();
            notEditColList = new List<int>();
            mulTitleRowsIndex = new List<int>();
            notVisibleColList = new List<int>();
            visibleColList = new List<int>();
            mulIsMustColList = new List<int>();
            totalIsMustRowList = new List<int>();

            if (!IsMaster)
            {
                // A child table shows add/delete only when the XML does not forbid new rows; a
                // master keeps them hidden from the constructor.
                lblAddRow.Visible = !mulTableInfo.IsForbidAddNewRow;
                lblDelRow.Visible = !mulTableInfo.IsForbidAddNewRow;
            }

            multiHasCalcType = GetMultCalcTotalPriceMethod(mulTableInfo);

            for (int i = 0; i < mulTableInfo.SourceGridRows.Count; i++)
            {
                bool isTitleRow = false;
                var row = mulTableInfo.SourceGridRows[i];
                if (row == null) continue;
                if (row.IsTitle != null)
                {
                    isTitleRow = Convert.ToBoolean(row.IsTitle);
                }

                ////获取序号最大一级的层级行作为主行才汇总，其他层级都是不汇总。  
                if (row.level != null && row.Level.Equals(BidPriceHelper.highestRowLevel))
                {
                    if (!calcRowsInfo.ContainsKey(i))
                    {
                        calcRowsInfo.Add(i, row.SubTotalCalcType);
                    }
                }

                if (row.IsSummaryRow)
                {
                    // Summary rows map a child table id to their row index for ChangePrice.
                    // Dictionary.Add throws on a repeated SubjectTableID, and LoadData catches and
                    // logs that.
                    dicTableIdAndRowIndex.Add(row.SubjectTableID, i);
                }

                if (row.IsJoinTotal)
                {
                    dicCalcRowIndex.Add(i);
                }

                // With no IsCount attribute a row is counted unless it is a title row. With the
                // attribute, bool.Parse decides, and it throws on text other than true/false in
                // any case.
                if (row.IsCount == null)
                {
                    if (!isCountRowIndexList.Contains(i) && !isTitleRow)
                    {
                        isCountRowIndexList.Add(i);
                    }
                }
                else
                {
                    if (bool.Parse(row.IsCount) && !isCountRowIndexList.Contains(i))
                    {
                        isCountRowIndexList.Add(i);
                    }
                }

                // Title rows define the role of each column. If several title rows set the same
                // role, the last one read wins.
                if (isTitleRow)
                {
                    if (!mulTitleRowsIndex.Contains(i))
                    {
                        mulTitleRowsIndex.Add(i);
                    }
                    for (int j = 0; j < row.SourceGridColumns.Count; j++)
                    {
                        bool isNumType = false;
                        var column = row.SourceGridColumns[j];
                        string colType = column.ColType ?? "string";
                        switch (colType)
                        {
                            case "index":
                                //构建序号列到indexColIndex变量  
                                indexColIndex = j;
                                break;
                            case "name":
                                nameColIndex = j;
                                break;
                            case "price":
                                priceColIndex = j;
                                isNumType = true;
                                break;
                            case "number":
                                numberColIndex = j;
                                isNumType = true;
                                break;
                            case "singlePrice":
                                singlePriceColIndex = j;
                                isNumType = true;
                                break;
                            case "noTaxSinglePrice":
                                noTaxSinglePriceColIndex = j;
                                isNumType = true;
                                break;
                            case "noTaxPrice":
                                isNumType = true;
                                noTaxPriceColIndex = j;
                                break;
                            case "taxRate":
                                taxRateColIndex = j;
                                // Records whether the tax rate column's title text contains "%".
                                isTaxRateHasPercent = column.ContentValue != null && column.ContentValue.Contains("%");
                                break;
                            default:
                                break;
                        }

                        //判断该列是否编辑  
                        if (Convert.ToBoolean(column.IsNeedFill) && !editColList.Contains(j))
                        {
                            editColList.Add(j);
                        }
                        else
                        {
                            notEditColList.Add(j);
                        }

                        //判断该列是否可以为空  
                        if (column.IsMustFillCell)
                        {
                            mulIsMustColList.Add(j);
                        }

                        //判断该列是否显示  
                        if (String.IsNullOrEmpty(column.IsVisible))
                        {
                            visibleColList.Add(j);
                        }
                        else
                        {
                            if (Convert.ToBoolean(column.IsVisible.ToLower()))
                            {
                                visibleColList.Add(j);
                            }
                            else
                            {
                                notVisibleColList.Add(j);
                            }
                        }

                        // A column counts as numeric when its Type is "number" or its role is
                        // price, number, singlePrice, noTaxSinglePrice or noTaxPrice. The tax rate
                        // column needs Type "number" to be included.
                        if ((column.Type != null && column.Type.ToLower().Equals("number")) || isNumType)
                        {
                            numberColList.Add(j);
                        }
                    }
                }
            }

            // Runs last because it needs mulPriceFileItem.Unit. It sets priceStrFormat, isWanYuan
            // and priceChineseUnit, which every later price text uses.
            GetPriceFormat(out priceStrFormat, out isWanYuan);
        }

        /// <summary>  
        /// 获取合计数的计算方式  
        /// </summary>  
        /// <returns></returns>  
        public WELRITEC.FendaLio.Common.BidPriceHelper.MultCalcTotalPriceMethod GetMultCalcTotalPriceMethod(SourceGridTable mulTableInfo)
        {
            //默认采用总价 + 大项行的单价 作为合计数  
            WELRITEC.FendaLio.Common.BidPriceHelper.MultCalcTotalPriceMethod mQTotalPriceMethod = WELRITEC.FendaLio.Common.BidPriceHelper.MultCalcTotalPriceMethod.DEFALULT;
            // Only the exact value "01" selects the hierarchical mode. A null, empty or any other
            // value keeps DEFALULT.
            if (mulTableInfo != null && !string.IsNullOrEmpty(mulTableInfo.MultiHasCalcType) && "01".Equals(mulTableInfo.MultiHasCalcType))
            {
                mQTotalPriceMethod = WELRITEC.FendaLio.Common.BidPriceHelper.MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather;
            }
            return mQTotalPriceMethod;
        }

        private Cell SetIndertRowCell(int rowIndex, int columnIndex, Cell cell)
        {
            // Adapts the (row, column) callback of SourceGridDirector.InsertRowMethod to
            // SetMultiCell, which takes a Point whose X is the row and Y is the column.
            return this.SetMultiCell(new System.Drawing.Point(rowIndex, columnIndex), mulTableInfo, cell);
        }

        /// <summary>  
        /// 设置多指标报价表Grid单元格属性信息  
        /// </summary>  
        /// <param name="cellLocation">单元格索引</param>  
        /// <param name="gridTable">报价表数据信息</param>  
        /// <param name="cell">单元格</param>  
        /// <returns></returns>  
        private Cell SetMultiCell(System.Drawing.Point cellLocation, SourceGridTable gridTable, Cell cell)
        {
            //判断当前行是否是标题行  
            bool isTitleRow = cellLocation.X < gridTable.SourceGridRows.Count && gridTable.SourceGridRows[cellLocation.X].IsTitle != null && Convert.ToBoolean(gridTable.SourceGridRows[cellLocation.X].IsTitle);
            // Cells built without an editor get a string TextBox, so the editable-mode rules below
            // always have an editor to set.
            if (cell.Editor == null)  //判断是否设置了Editor，如果没有则创建  
            {
                cell.Editor = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            }
            // Only an editor of exactly the TextBox type is configured; a subclass of TextBox
            // would not get these hooks. Each TextBox gets the configured maximum length, the
            // paste length check, the paste menu and the menu enabling.
            if (cell.Editor.GetType() == typeof(SourceGrid.Cells.Editors.TextBox))//对文本框属性进行设置  
            {
                SourceGrid.Cells.Editors.TextBox txtbox = (SourceGrid.Cells.Editors.TextBox)cell.Editor;
                txtbox.Control.MaxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                txtbox.Control.KeyDown += Control_KeyDown;
                txtbox.Control.ContextMenuStrip = cmsMulGridTableEditer;
                txtbox.Control.MouseDown += Control_MouseDown;

                //判断是否需要验证输入的数字  
                if (IsNumberColumn(cellLocation.Y))
                {
                    txtbox.KeyPress += new KeyPressEventHandler(Control_KeyPress);
                }

                cell.Editor = txtbox;
            }

            // Rules apply in this order. A row beyond the XML row count, such as a newly inserted
            // row, is editable. A self-built row is editable. A fillable column outside title rows
            // is editable. Anything else is locked, with the header colour on title rows and the
            // not-editable colour elsewhere.
            if (gridTable.SourceGridRows.Count <= cellLocation.X)
            {
                cell.Editor.EditableMode = EditableMode.Focus | EditableMode.AnyKey | EditableMode.DoubleClick;
            }
            else if (gridTable.SourceGridRows[cellLocation.X].BuildRowType != null && gridTable.SourceGridRows[cellLocation.X].BuildRowType.Equals("buildByOneselfRow"))
            {
                cell.Editor.EditableMode = EditableMode.Focus | EditableMode.AnyKey | EditableMode.DoubleClick;
            }
            else if (editColList.Contains(cellLocation.Y) && !isTitleRow)
            {
                cell.Editor.EditableMode = EditableMode.Focus | EditableMode.AnyKey | EditableMode.DoubleClick;
            }
            else
            {
                if (isTitleRow)
                {
                    cell.Editor.EditableMode = EditableMode.None;
                    cell.View.BackColor = BidPriceLibrary.SourceGridConsts.HEADER_BACKCOLOR;
                }
                else
                {
                    cell.Editor.EditableMode = EditableMode.None;
                    cell.View.BackColor = BidPriceLibrary.SourceGridConsts.NotEditCellColor;
                }
            }

            // In a master table, the price cell of a summary row is locked whatever the rules
            // above decided, because ChangePrice fills it from the child table.
            if (IsMaster)
            {
                //在主表中 当前行是汇总行时，总价列锁定 
                if (this.priceColIndex.Equals(cellLocation.Y) && cell.Editor != null && gridTable.SourceGridRows[cellLocation.X].IsSummaryRow)
                {
                    cell.Editor.EditableMode = EditableMode.None;
                    cell.View.BackColor = BidPriceLibrary.SourceGridConsts.NotEditCellColor;
                }
            }

            // Every non-title cell adds its row to the counted rows, so rows built after
            // FileAnalyze, including inserted rows, take part in GetTotalPrice.
            if (!isCountRowIndexList.Contains(cellLocation.X) && !isTitleRow)//不是标题行，登记到价格行集合中  
            {
                isCountRowIndexList.Add(cellLocation.X);
            }

            return cell;
        }

        /// <summary>  
        /// 设置多指标报价表Grid行属性信息  
        /// </summary>  
        /// <param name="rowInfo">行数据信息</param>  
        /// <param name="tableInfo">报价表数据信息</param>  
        /// <param name="grid">报价表Grid</param>  
        /// <returns></returns>  
        private SourceGrid.Grid SetMultiRow(SourceGridRow rowInfo, SourceGridTable tableInfo, SourceGrid.Grid grid)
        {
            // The row's position in tableInfo is its grid row index. The SourceGridRow is kept in
            // Rows[].Tag, which lblDelRow_Click, DeleteEmptyRow and SaveGridXml read back.
            int rowIndex = tableInfo.SourceGridRows.IndexOf(rowInfo);
            grid.Rows[rowIndex].Tag = rowInfo;

            if (rowInfo.level != null && rowInfo.Level.Equals(BidPriceHelper.highestRowLevel))
            {
                int i = tableInfo.SourceGridRows.IndexOf(rowInfo);
                for (int j = 0; j < rowInfo.SourceGridColumns.Count; j++)
                {
                    // Every cell of a parent row gets the highest-row colour so that subtotal rows
                    // stand out from their children.
                    grid[i, j].View.BackColor = BidPriceLibrary.SourceGridConsts.highestRowColor;
                }
            }
            return grid;
        }

        /// <summary>  
        /// 设置多指标报价表Grid属性信息  
        /// </summary>  
        /// <param name="tableInfo">报价表数据信息</param>  
        /// <param name="grid">报价表Grid</param>  
        /// <returns></returns>  
        private SourceGrid.Grid SetMultiGrid(SourceGridTable tableInfo, SourceGrid.Grid grid)
        {
            // Registering this control as a controller routes OnValueChanged, OnKeyDown and the
            // mouse callbacks of the itemised grid to the IController members below.
            grid.Controller.AddController(this);
            return grid;
        }

        /// <summary>  
        /// 设置总报价表Grid单元格属性信息  
        /// </summary>  
        /// <param name="cellLocation">单元格索引</param>  
        /// <param name="gridTable">报价表数据信息</param>  
        /// <param name="cell">单元格</param>  
        /// <returns></returns>  
        private Cell SetTotalCell(System.Drawing.Point cellLocation, SourceGridTable gridTable, SourceGrid.Cells.Cell cell)
        {
            // The bid price row is read-only because its value comes from the total computed in
            // ReCalcTotalPrice.
            if (cellLocation.X.Equals(bidPriceRowIndex))
            {
                cell.Editor.EditableMode = EditableMode.None;
            }

            if (gridTable.SourceGridRows != null && gridTable.SourceGridRows.Count > 0)
            {
                // An empty "bidderName" cell is filled with Consts.OrganizationName. When that
                // name is not empty, the cell is also marked not fillable, so the lock further
                // down applies to it.
                if ((!string.IsNullOrEmpty(gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y].CellType)) && gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y].CellType == "bidderName")
                {
                    if (string.IsNullOrEmpty(gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y].ContentValue))
                    {
                        gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y].ContentValue = Consts.OrganizationName;
                        if (!string.IsNullOrEmpty(Consts.OrganizationName))
                        {
                            gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y].IsNeedFill = "false";
                        }
                        cell.Value = Consts.OrganizationName;

                        // The column model is kept in the cell Tag, which
                        // SaveDataBeforeCheckTotalIsMust and ExportBidPriceXml read for IsMust,
                        // IsNeedFill and Type.
                        cell.Tag = gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y];
                    }
                }
            }

            SourceGridCloumn header = gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y];
            if (!string.IsNullOrEmpty(header.IsTitle) && Convert.ToBoolean(header.IsTitle))
            {
                cell.Editor.EditableMode = EditableMode.None;
            }

            if (cell.Editor.GetType() == typeof(SourceGrid.Cells.Editors.TextBox))//获取编辑器处理对象，然后注入控件  
            {
                SourceGrid.Cells.Editors.TextBox txtbox = (SourceGrid.Cells.Editors.TextBox)cell.Editor;
                txtbox.Control.KeyDown += Control_KeyDown;
                txtbox.Control.MaxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
            }

            // Only the literal "false", compared case-insensitively, locks the cell. An empty
            // IsNeedFill leaves it editable.
            if (!string.IsNullOrEmpty(header.IsNeedFill) && header.IsNeedFill.ToLower() == "false")
            {
                cell.Editor.EditableMode = EditableMode.None;
                cell.View.BackColor = BidPriceLibrary.SourceGridConsts.NotEditCellColor;
            }

            return cell;
        }

        /// <summary>  
        /// 设置总报价表Grid行属性信息  
        /// </summary>  
        /// <param name="rowInfo">行数据信息</param>  
        /// <param name="tableInfo">报价表数据信息</param>  
        /// <param name="grid">报价表Grid</param>  
        /// <returns></returns>  
        private SourceGrid.Grid SetTotalRow(SourceGridRow rowInfo, SourceGridTable tableInfo, SourceGrid.Grid grid)
        {
            try
            {
                string rowType = rowInfo.RowType ?? string.Empty;
                int rowIndex = tableInfo.SourceGridRows.IndexOf(rowInfo);

                if (rowInfo.SourceGridColumns != null)
                {
                    // Any column flagged as a title marks the whole row as a summary title row.
                    // ExportBidPriceXml writes column width percentages for these rows.
                    SourceGridCloumn header = rowInfo.SourceGridColumns.Find(c => c.IsTitle != null && Convert.ToBoolean(c.IsTitle));
                    if (header != null)
                    {
                        if (totalTitleRowsIndex == null)
                        {
                            totalTitleRowsIndex = new List<int>();
                        }
                        if (!totalTitleRowsIndex.Contains(rowIndex))
                        {
                            totalTitleRowsIndex.Add(rowIndex);
                        }
                    }
                }


                // With IsBidPrice "true" the row becomes the bid price row and supplies the
                // tax-included code; "false" supplies the tax-excluded code. Convert.ToBoolean
                // throws on other text, and the catch below logs it.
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
                else
                {
                    // Without IsBidPrice, a row whose RowType equals BidPriceHelper.priceRowStr
                    // becomes the bid price row.
                    if (rowType.Equals(BidPriceHelper.priceRowStr))
                    {
                        bidPriceRowIndex = rowIndex;
                    }
                }

                //取出当前的行类型，记录单项总价行与总价行的索引  
                if (!string.IsNullOrEmpty(rowType))
                {

                    SourceGrid.Cells.ICell titleCell = grid[rowIndex, 0];
                    SourceGrid.Cells.ICell titleContentCell = grid[rowIndex, 1];


                    //如果是单价行，有总价列时锁定，否则点击填写  
                    if (rowType == "subItemTotalPrice")
                    {
                        // When the table has a price column, both cells of this row are locked
                        // because ReCalcTotalPrice writes them. Without one, a click opens
                        // FillPrice; the -= before += keeps the handler from being attached twice
                        // when both total rows exist.
                        singleUnitRowIndex = rowIndex;
                        if (priceColIndex != -1)
                        {
                            titleCell.Editor.EditableMode = EditableMode.None;
                            titleContentCell.Editor.EditableMode = EditableMode.None;
                        }
                        else
                        {
                            grid.MouseClick -= new System.Windows.Forms.MouseEventHandler(this.gridTotal_MouseClick);
                            grid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gridTotal_MouseClick);
                        }

                        if (titleContentCell.Editor != null && titleContentCell.Editor.GetType() == typeof(SourceGrid.Cells.Editors.TextBox))
                        {
                            SourceGrid.Cells.Editors.TextBox textbox = (SourceGrid.Cells.Editors.TextBox)titleContentCell.Editor;
                            // The computed text has two lines ("小写：" and "大写："), so the editor
                            // must be multiline to show both.
                            textbox.Control.Multiline = true;
                        }
                    }


                    if (rowType == "totalPrice")//如果是总价行，设置总价所在行锁定  
                    {
                        totalRowIndex = rowIndex;
                        if (priceColIndex != -1)
                        {
                            titleCell.Editor.EditableMode = EditableMode.None;
                            titleContentCell.Editor.EditableMode = EditableMode.None;
                        }
                        else
                        {
                            grid.MouseClick -= new System.Windows.Forms.MouseEventHandler(this.gridTotal_MouseClick);
                            grid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gridTotal_MouseClick);
                        }

                        if (titleContentCell.Editor != null && titleContentCell.Editor.GetType() == typeof(SourceGrid.Cells.Editors.TextBox))
                        {
                            SourceGrid.Cells.Editors.TextBox textbox = (SourceGrid.Cells.Editors.TextBox)titleContentCell.Editor;
                            textbox.Control.Multiline = true;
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

        private SourceGrid.Grid SetTotalGrid(SourceGridTable tableInfo, SourceGrid.Grid grid)
        {
            // With no row marked as the bid price, the total row serves as the bid price row.
            // bidPriceRowIndex stays -1 only when neither row exists.
            if (bidPriceRowIndex == -1)//报价表中只有一个报价行时用总价行替换  
            {
                bidPriceRowIndex = totalRowIndex;
            }

            foreach (SourceGrid.GridColumn column in grid.Columns)
            {
                // When the grid is narrower than 110 pixels, every column width is capped at 30;
                // otherwise every column is kept at least 30 wide.
                if (grid.Width - 80 < 30)
                {
                    column.MaximalWidth = 30;
                }
                else
                {
                    column.MinimalWidth = 30;
                }
            }

            //报价行设置背景色  
            if (!(bidPriceRowIndex == -1))
            {
                // The row Tag must hold a SourceGridRow here, which SetTotalRow's builder
                // supplies. Its column count decides how many cells are tinted.
                SourceGridRow tempSourceGridRow = grid.Rows[bidPriceRowIndex].Tag as SourceGridRow;

                for (int i = 0; i < tempSourceGridRow.SourceGridColumns.Count; i++)
                {
                    grid[bidPriceRowIndex, i].View.BackColor = BidPriceLibrary.SourceGridConsts.TotalPriceCellColor;
                }
            }


            grid.Controller.AddController(this);
            return grid;
        }

        /// <summary>  
        /// utf-8 编码转换成 gb2312  
        /// </summary>  
        /// <param name="text"></param>  
        /// <returns></returns>  
        private string utf8_gb2312(string text)
        {
            //声明字符集   
            System.Text.Encoding utf8, gb2312;
            //utf8   
            utf8 = System.Text.Encoding.GetEncoding("utf-8");
            //gb2312   
            gb2312 = System.Text.Encoding.GetEncoding("gb2312");
            // The text is encoded as UTF-8, those bytes are converted to GB2312, and the result is
            // decoded as GB2312. Characters GB2312 cannot represent come back as the encoder's
            // replacement character.
            byte[] utf;
            utf = utf8.GetBytes(text);
            utf = System.Text.Encoding.Convert(utf8, gb2312, utf);
            //返回转换后的字符   
            return gb2312.GetString(utf);
        }

        /// <summary>  
        /// 获取文件编码类型  
        /// </summary>  
        /// <param name="fileName"></param>  
        /// <returns></returns>  
        private static System.Text.Encoding GetType(string fileName)
        {
            // The stream is closed in finally, so the file is released even when detection throws.
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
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
            Byte[] byteEncodingType = new Byte[3] { 0xFF, 0xFE, 0x41 };
            Byte[] BIG_ENDIAN_UNICODE = new Byte[3] { 0xFE, 0xFF, 0x00 };
            Byte[] UTF8 = new Byte[3] { 0xEF, 0xBB, 0xBF };

            System.Text.Encoding reVal;

            //初始化二进流读取器  
            BinaryReader reader = new BinaryReader(fs, System.Text.Encoding.Default);
            // The whole file is read into memory. A length above Int32.MaxValue makes TryParse
            // fail and leaves i at 0.
            Int32.TryParse(fs.Length.ToString(), out int i);

            Byte[] ss = reader.ReadBytes(i);
            // The UTF-8 validity test runs first, so any content that is valid UTF-8, including
            // plain ASCII, is reported as UTF8 before the other prefixes are checked. An empty
            // file has no ss[0] and throws.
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
                reVal = System.Text.Encoding.Default;
            }
            reader.Close();
            return reVal;
        }

        /// <summary>  
        /// 通过给定的字节数组，判断此字节数组是否采用UTF-8编码格式  
        /// </summary>  
        /// <param name="data">用于检测的字节数组</param>  
        /// <returns>如果是UTF-8编码格式，则返回true，否则返回false</returns>  
        private static bool IsUtf8Bytes(byte[] data)
        {
            // charByteCounter is 1 while a lead byte is expected, and greater than 1 while that
            // many bytes of the character remain to be read.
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
            // Data that ends partway through a multi-byte character throws instead of returning
            // false, and GetEncodingType passes that exception on.
            if (charByteCounter > 1)
            {
                throw new Exception("非预期的byte格式");
            }
            return true;
        }
        /// <summary>
        /// 编码类型
        /// </summary>
        /// <param name="filename"></param>
        private Encoding GetFileEncodeType(string filename)
        {
            FileStream fs = new FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            BinaryReader r = new BinaryReader(fs);
            // Only the first four bytes are read. Any first byte below 0xEF returns UTF8 without
            // checking further.
            byte[] ss = r.ReadBytes(4);
            fs.Close();
            fs.Dispose();
            r.Close();
            if (ss[0] >= 0xEF)
            {
                if (ss[0] == 0xEF && ss[1] == 0xBB)
                {
                    return Encoding.UTF8;
                }
                else if (ss[0] == 0xFE && ss[1] == 0xFF)
                {
                    return Encoding.BigEndianUnicode;
                }
                else if (ss[0] == 0xFF && ss[1] == 0xFE)
                {
                    return Encoding.Unicode;
                }
                else
                {
                    return Encoding.Default;
                }
            }
            else
            {
                return Encoding.UTF8;
            }
        }

        /// <summary>
        /// 插入行
        /// </summary>
        /// <param name="rowCount"></param>
        /// <param name="isBuildOneselfRow"></param>
        private void InserRowMethod(int rowCount, bool isBuildOneselfRow)
        {
            // The parameter named rowCount is the insertion index, and the new row is 30 pixels
            // high. Every cell goes through SetIndertRowCell, so a row beyond the XML row count is
            // editable in every column.
            SourceGridDirector.InsertRowMethod<ConductBidding>(this.gridMulPrice, rowCount, 30, this.SetIndertRowCell);

            //插入行之后的大项行索引后移一位  
            calcRowsInfo = calcRowsInfo.Keys.ToDictionary(key => key < rowCount ? key : key + 1,
                                   key => calcRowsInfo[key]);

            //把当前行及之后的所有行统统+1  
            isCountRowIndexList = isCountRowIndexList.Select(index => index < rowCount ? index : index + 1).ToList();
            if (!isCountRowIndexList.Contains(rowCount))
            {
                isCountRowIndexList.Add(rowCount);
            }
        }

        /// <summary>  
        /// 删除空行，如果第一个数据行也为空，则保留该行并设为可编辑  
        /// </summary>  
        /// <param name="grid"></param>  
        private void DeleteEmptyRow(SourceGrid.Grid grid)
        {
            bool hasData = false;
            if (grid.Name.Equals(this.gridMulPrice.Name))
            {
                //含有最高层级行时不删除空行 
                if (mulTableInfo.SourceGridRows.Exists(c => c.Level.Equals(BidPriceHelper.highestRowLevel)))
                {
                    SaveGridXml();
                    return;
                }
            }

            int rowCount = grid.RowsCount - 1;
            // The walk runs from the last row upwards, so removing a row never moves a row that
            // has not been checked yet. Parent-level rows are skipped.
            for (int rowIndex = rowCount; rowIndex >= startRowIndex; rowIndex--)
            {
                if (grid.Rows[rowIndex].Tag != null)
                {
                    if (grid.Rows[rowIndex].Tag as SourceGridRow != null)
                    {
                        SourceGridRow rowInfo = grid.Rows[rowIndex].Tag as SourceGridRow;
                        if (rowInfo.Level.Equals(BidPriceHelper.highestRowLevel))
                        {
                            continue;
                        }
                    }
                }
                // A row counts as empty when every cell is null or has an empty string value.
                bool isHasData = false;
                for (int colIndex = 0; colIndex < grid.ColumnsCount; colIndex++)
                {
                    if (grid[rowIndex, colIndex] != null && grid[rowIndex, colIndex].Value != null && !string.IsNullOrEmpty(grid[rowIndex, colIndex].Value.ToString()))
                    {
                        isHasData = true;
                        hasData = true;
                        break;
                    }
                }
                if (!isHasData)
                {
                    // hasData records whether any row below already held data. If the first data
                    // row is empty and nothing below it had data, that row is kept, tagged
                    // self-built and made editable in every column, so the table always keeps one
                    // row to fill. For example, with rows 1 to 4 empty, rows 4, 3 and 2 are
                    // removed and row 1 stays.
                    if (rowIndex == startRowIndex)
                    {
                        if (!hasData)
                        {
                            SourceGridRow tempSourceGridRow = grid.Rows[rowIndex].Tag as SourceGridRow;
                            if (tempSourceGridRow == null)
                            {
                                grid.Rows[rowIndex].Tag = new SourceGridRow() { BuildRowType = "buildByOneselfRow" };
                            }
                            else
                            {
                                tempSourceGridRow.BuildRowType = "buildByOneselfRow";  
                            }
                            for (int i = 0; i < grid.ColumnsCount; i++)
                            {
                                grid[rowIndex, i].View.BackColor = BidPriceLibrary.SourceGridConsts.EditCellColor;
                                grid[rowIndex, i].Editor.EditableMode = EditableMode.Focus | EditableMode.AnyKey | EditableMode.DoubleClick;
                            }

                            SaveGridXml();
                            return;
                        }
                    }

                    // grid.Tag holds the SourceGridTable the grid was built from. Its row list is
                    // trimmed at the same index so that row positions in the model and in the grid
                    // stay aligned.
                    grid.Rows.Remove(rowIndex);
                    var dictionary = (SourceGridTable)grid.Tag;
                    dictionary.SourceGridRows.RemoveAt(rowIndex);
                }
            }

            mulTableInfo = (SourceGridTable)grid.Tag;
            SaveGridXml();
        }

        private void ReSetTotalPriceSize(string filePath)
        {
            // A missing file throws before the try block, so the caller sees this exception.
            if (!File.Exists(filePath))
            {
                throw new Exception("未找到数据文件，请确认文件路径是否正确！");
            }

            try
            {
                SourceGridTable sourceGridInfo = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(filePath, "table");
                if (sourceGridInfo == null || sourceGridInfo.SourceGridRows == null || sourceGridInfo.SourceGridRows.Count == 0)
                {
                    LogHelper.WriteLog("总报价表xml数据为空");
                    return;
                }

                int colCount = sourceGridInfo.ColumnCount;
                string hasColInfo = (false).ToString();
                if (sourceGridInfo.SourceGridRows[0].SourceGridColumns != null && sourceGridInfo.SourceGridRows[0].SourceGridColumns.Count > 0)
                {
                    hasColInfo = (true).ToString();
                }

                if (Convert.ToBoolean(hasColInfo))
                {
                    if (colCount == 2)
                    {
                        // With two columns, the second column takes whatever the first leaves. For
                        // example, grid width 880 and a first width of "30%" give 880*30/100-1 =
                        // 263, and 880-263-2 = 615 for the second column.
                        int firstColWidth = Convert.ToInt32(sourceGridInfo.SourceGridRows[0].SourceGridColumns[0].Width.Replace("%", ""));
                        gridTotal[0, 0].Column.Width = (((gridTotal.Width) * firstColWidth) / 100) - 1;
                        gridTotal[0, 1].Column.Width = gridTotal.Width - gridTotal[0, 0].Column.Width - 2;
                    }
                    else
                    {
                        for (int i = 0; i < colCount; i++)
                        {
                            if (gridTotal[0, i] == null) continue;
                            int colWidth = Convert.ToInt32(sourceGridInfo.SourceGridRows[0].SourceGridColumns[i].Width.Replace("%", ""));
                            // With any other column count, each column gets its own percentage of
                            // the grid width minus one pixel, and columns with no cell in row 0
                            // are skipped.
                            gridTotal[0, i].Column.Width = ((gridTotal.Width) * colWidth) / 100 - 1;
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
        /// 重置表格high信息  
        /// </summary>  
        private void ResetGridSize()
        {
            // 计算分项报价表高度  
            int mulHigh = 0;
            if (gridMulPrice != null)
            {
                int mulRowCount = gridMulPrice.RowsCount;
                // The itemised grid's content height is the sum of its row heights. Columns are
                // kept at least 10 pixels narrower than the grid so that no single column
                // overflows it.
                for (int i = 0; i < mulRowCount; i++)
                {
                    mulHigh += gridMulPrice.Rows[i].Height;
                }

                for (int i = 0; i < gridMulPrice.ColumnsCount; i++)
                {
                    gridMulPrice.Columns[i].MaximalWidth = gridMulPrice.Width - 10;
                }
            }

            //重置Pannel高度  
            if (pnlGrid.Height - mulHigh < 123)
            {
                panel1.Height = 123;//总报价表最小高度限制（只显示一行的时候）  
            }
        }

        /// <summary>  
        /// 使用输入框填写总报价值  
        /// </summary>  
        /// <param name="modifyColumnIndex"></param>  
        private void FillPrice(int modifyColumnIndex)
        {
            //添加单位信息  
            string unitStr = mulPriceFileItem.Unit == null ? string.Empty : mulPriceFileItem.Unit.ToString().Trim();
            // The leading "单位：" or "单位:" (three characters) is removed, and the unit shown in the
            // dialog becomes "万元" when the rest mentions 万元, otherwise "元".
            if (unitStr.StartsWith("单位：") || unitStr.StartsWith("单位:"))
            {
                unitStr = unitStr.Substring(3, unitStr.Length - 3);
            }

            if (unitStr.Contains("万元"))
            {
                unitStr = "万元";
            }
            else
            {
                unitStr = "元";
            }

            // The dialog is disposed when the if-statement ends. Cancelling leaves the cell
            // unchanged and raises no event.
            using (FrmWriteTotalPrice frmWriteTotalPrice = new FrmWriteTotalPrice(unitStr, "", ""))
            if (frmWriteTotalPrice.ShowDialog(this) == DialogResult.OK)
            {
                string price = frmWriteTotalPrice.TotalPriceString;  
                double priceValue = frmWriteTotalPrice.priceValue;
                // modifyColumnIndex is used as a row index; column 1 of the summary grid holds the
                // value.
                gridTotal[modifyColumnIndex, 1].Value = price;
                // Only a child table, one with a master id, reports the typed value to its master.
                if (totalPriceChangedEvent != null && !string.IsNullOrEmpty(subjectTableId))
                {
                    totalPriceChangedEvent.Invoke(subjectTableId, priceValue);
                }
            }
        }

        /// <summary>  
        /// 重新计算单行报价  
        /// </summary>  
        private void ReCalcRowPrice(SourceGrid.Grid grid, int rowIndex, int changeCellIndex)
        {
            try
            {
                // Row 0 is the header. A table with neither a quantity column nor a tax rate
                // column never calculates row prices.
                if (rowIndex < 1) { return; }

                if (this.numberColIndex == -1 && this.taxRateColIndex == -1) { return; }

                //当前改变的单元格不是数量列、单价列、报价列时，直接返回
                if (!(changeCellIndex == numberColIndex || changeCellIndex == singlePriceColIndex || changeCellIndex == priceColIndex)) { return; }

                //数量  
                if (numberColIndex != -1)
                {
                    if (grid[rowIndex, numberColIndex] != null)
                    {
                        double numberValue = 0d;
                        if (grid[rowIndex, numberColIndex].Value != null)
                        {
                            double.TryParse(grid[rowIndex, numberColIndex].Value.ToString(), out numberValue);
                        }

                        //单价  
                        if (singlePriceColIndex != -1)
                        {
                            if (grid[rowIndex, singlePriceColIndex] != null)
                            {
                                double singlePriceValue = 0d;
                                if (grid[rowIndex, singlePriceColIndex].Value != null)
                                {
                                    double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out singlePriceValue);
                                }

                                // The unit price is rewritten in the table's format, for example
                                // "12.5" with "0.##". The formatted text is parsed back so that
                                // the row price uses the rounded value.
                                string currentSinglePrice = singlePriceValue.ToString(priceStrFormat);
                                grid[rowIndex, singlePriceColIndex].Value = currentSinglePrice;

                                double singlePrice = double.Parse(currentSinglePrice);
                                if (priceColIndex != -1)
                                {
                                    if (grid[rowIndex, priceColIndex] != null)
                                    {
                                        // Row price = rounded unit price × quantity. For example,
                                        // quantity 3 and unit price 12.5 give "37.5". This write
                                        // raises OnValueChanged again, and the isCalc flag stops
                                        // that call from recalculating.
                                        grid[rowIndex, priceColIndex].Value = (singlePrice * numberValue).ToString(priceStrFormat);
                                    }
                                }


                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        /// <summary>  
        /// 重新计算总报价  
        /// </summary>  
        private void ReCalcTotalPrice(SourceGrid.Grid grid)
        {
            try
            {
                // Only edits of the itemised grid change the summary. Without a summary grid or a
                // price column there is nothing to compute.
                if (grid.Name == gridMulPrice.Name)
                {
                    if (gridTotal == null || priceColIndex == -1) return;

                    double total = 0d;
                    double unitValue = 0d;

                    if (totalRowIndex != -1)
                    {
                        // total is in the table's unit, and unitValue is in yuan for the range
                        // check and the uppercase text. For example, a 万元 table with total 12.5
                        // gives unitValue 125000 and the text "小写：12.5万元", a line break, and "大写："
                        // followed by the uppercase form of 125000.
                        total = GetTotalPrice();
                        unitValue = total * (isWanYuan ? 10000 : 1);
                        // Totals of 10^12 yuan or more are not converted. The cell gets a fixed
                        // message, and SaveData looks for exactly that text to refuse saving.
                        if (unitValue >= 1000000000000)
                        {
                            gridTotal[totalRowIndex, 1].Value = "总报价超出最大范围(范围:0 - 10000亿 之间)";
                        }
                        else
                        {
                            string bigTotalPrice = ConvertUpperPrice(unitValue.ToString());
                            gridTotal[totalRowIndex, 1].Value = "小写：" + total.ToString(priceStrFormat) + priceChineseUnit + "\r\n大写：" + bigTotalPrice;
                        }
                    }

                    if (singleUnitRowIndex != -1)
                    {
                        unitValue = unitValue * 1;
                        // When there is no total row, the sub-item total row is the only place the
                        // total appears, so it is computed here.
                        if (totalRowIndex == -1)
                        {
                            total = GetTotalPrice();
                            unitValue = total * (isWanYuan ? 10000 : 1);
                        }
                        if (unitValue >= 1000000000000)
                        {
                            if (totalRowIndex != -1)
                            {
                                gridTotal[totalRowIndex, 1].Value = "总报价超出最大范围(范围:0 - 10000亿 之间)";
                            }
                            gridTotal[singleUnitRowIndex, 1].Value = "总报价超出最大范围(范围:0 - 10000亿 之间)";
                        }
                        else
                        {
                            string bigTotalPrice = ConvertUpperPrice(unitValue.ToString());
                            gridTotal[singleUnitRowIndex, 1].Value = "小写：" + total.ToString(priceStrFormat) + priceChineseUnit + "\r\n大写：" + bigTotalPrice;
                        }
                    }

                    // The master always receives yuan: a 万元 total is multiplied by 10000 before
                    // the event. ChangePrice divides it back for a 万元 master.
                    if (totalPriceChangedEvent != null && !string.IsNullOrEmpty(subjectTableId))
                    {
                        if (isWanYuan)
                        {
                            total = total * 10000;
                        }
                        totalPriceChangedEvent.Invoke(subjectTableId, total);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// 只重新计算提供多项报价表的总报价 不涉及其他操作（参看方法ReCalcTotalPrice(SourceGrid.Grid grid)）
        /// </summary>
        /// <param name="grid"></param>
        private void OnlyReCalcTotalPrice(SourceGrid.Grid grid)
        {
            try
            {
                // Same text as ReCalcTotalPrice but without raising totalPriceChangedEvent.
                // InitControl uses it to fill the summary after building it, without pushing a
                // value to the master during load.
                if (grid.Name == gridMulPrice.Name)
                {
                    if (gridTotal == null || priceColIndex == -1) return;

                    double total = 0d;
                    double unitValue = 0d;

                    if (totalRowIndex != -1)
                    {
                        total = GetTotalPrice();
                        unitValue = total * (isWanYuan ? 10000 : 1);
                        if (unitValue >= 1000000000000)
                        {
                            gridTotal[totalRowIndex, 1].Value = "总报价超出最大范围(范围:0 - 10000亿 之间)";
                        }
                        else
                        {
                            string bigTotalPrice = ConvertUpperPrice(unitValue.ToString());
                            gridTotal[totalRowIndex, 1].Value = "小写：" + total.ToString(priceStrFormat) + priceChineseUnit + "\r\n大写：" + bigTotalPrice;
                        }
                    }

                    if (singleUnitRowIndex != -1)
                    {
                        // unitValue here is whatever the total-row branch set. The sub-item text
                        // uses the total computed there.
                        unitValue = unitValue * 1;
                        if (unitValue >= 1000000000000)
                        {
                            gridTotal[totalRowIndex, 1].Value = "总报价超出最大范围(范围:0 - 10000亿 之间)";
                            gridTotal[singleUnitRowIndex, 1].Value = "总报价超出最大范围(范围:0 - 10000亿 之间)";
                        }
                        else
                        {
                            string bigTotalPrice = ConvertUpperPrice(unitValue.ToString());
                            gridTotal[singleUnitRowIndex, 1].Value = "小写：" + total.ToString(priceStrFormat) + priceChineseUnit + "\r\n大写：" + bigTotalPrice;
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
        /// 重新计算子项总价  
        /// </summary>  
        /// <param name="grid"></param>  
        /// <param name="rowIndex"></param>  
        /// <param name="columnIndex"></param>  
        private void ReCalcSubTotalPrice(SourceGrid.Grid grid, int rowIndex, int columnIndex)
        {
            if (columnIndex == -1 || singlePriceColIndex == -1)
            {
            }
            else
            {
                // Only a change in the quantity or unit price column changes a parent row's
                // subtotal.
                if (columnIndex != numberColIndex && columnIndex != singlePriceColIndex) { return; }

                if (calcRowsInfo?.Count <= 0)
                {
                    return;
                }
                // 本行是大项行时不计算  
                if (!calcRowsInfo.ContainsKey(rowIndex))
                {
                    int startRow = -1;
                    int endRow = -1;
                    bool isCalc = false;
                    // startRow becomes the row after the last parent key above the edited row, and
                    // endRow the first parent key below it. For example, with keys {1:"0", 5:"1"},
                    // an edit at row 3 gives rows 2 to 4, summed because parent 1 has type "0".
                    // This relies on the keys being enumerated in ascending order.
                    foreach (int key in calcRowsInfo.Keys)
                    {
                        if (rowIndex < key)
                        {
                            endRow = key;
                            break;
                        }

                        startRow = key + 1;
                        // Type "0" means sum, and any other number means take the largest row. A
                        // null SubTotalCalcType converts to 0, and text that is not a number
                        // throws FormatException.
                        isCalc = Convert.ToInt32(calcRowsInfo[key]).Equals(0);
                    }
                    // With no parent key below the edit, the range runs from the last parent key
                    // to the end of the grid and uses that parent's type. For example, an edit at
                    // row 7 with keys {1, 5} uses rows 6 to the last row and type "1", the
                    // maximum.
                    if (endRow.Equals(-1))
                    {
                        startRow = calcRowsInfo.Keys.Last() + 1;
                        endRow = grid.RowsCount;
                        isCalc = Convert.ToInt32(calcRowsInfo.Values.Last()).Equals(0);
                    }
                    // An edited row above the first parent key has no parent, so nothing is
                    // written.
                    if (startRow.Equals(-1))
                    {
                        return;
                    }
                    SetSubTotalValue(startRow, endRow, grid, isCalc);
                }
            }
        }

        /// <summary>  
        /// 设置子项总价格  
        /// </summary>  
        /// <param name="startRow"></param>  
        /// <param name="endRow"></param>  
        /// <param name="grid"></param>  
        /// <param name="isCalc"></param>  
        private void SetSubTotalValue(int startRow, int endRow, SourceGrid.Grid grid, bool isCalc)
        {
            double numberValue = 0d;
            double singlePrice = 0d;
            // 合计或最大报价
            double priceValue = 0d;

            // In sum mode the price, quantity and unit price of rows startRow to endRow-1 are
            // added. Otherwise the row with the largest price is kept, along with its quantity and
            // unit price. For example, child prices 100 and 250 give 350 in sum mode and 250 in
            // max mode.
            for (int rIndex = startRow; rIndex < endRow; rIndex++)
            {
                if (grid[rIndex, this.numberColIndex] != null && grid[rIndex, this.numberColIndex].Value != null)
                {
                    double.TryParse(grid[rIndex, this.numberColIndex].Value.ToString(), out double rowNumberValue);
                    if (isCalc)
                    {
                        numberValue += rowNumberValue;
                    }
                }

                //计算总报价单价  
                if (grid[rIndex, this.singlePriceColIndex] != null && grid[rIndex, this.singlePriceColIndex].Value != null)
                {
                    double.TryParse(grid[rIndex, this.singlePriceColIndex].Value.ToString(), out double rowSinglePrice);
                    if (isCalc)
                    {
                        singlePrice += rowSinglePrice;
                    }
                }

                if (grid[rIndex, this.priceColIndex] != null && grid[rIndex, this.priceColIndex].Value != null)
                {
                    double.TryParse(grid[rIndex, this.priceColIndex].Value.ToString(), out double rowPriceValue);
                    if (isCalc)
                    {
                        priceValue += rowPriceValue;
                    }
                    else
                    {
                        if (priceValue < rowPriceValue)
                        {
                            priceValue = rowPriceValue;

                            if (grid[rIndex, this.numberColIndex].Value != null)
                            {
                                double.TryParse(grid[rIndex, this.numberColIndex].Value.ToString(), out numberValue);
                            }

                            if (grid[rIndex, this.singlePriceColIndex].Value != null)
                            {
                                double.TryParse(grid[rIndex, this.singlePriceColIndex].Value.ToString(), out singlePrice);
                            }

                        }
                    }
                }
            }

            //大项行位于子行范围的上一行  
            grid[startRow - 1, this.priceColIndex].Value = priceValue;
        }



        #endregion

        #region 其他操作  

        /// <summary>  
        /// 获取价格格式  
        /// </summary>  
        /// <param name="formateStr"></param>  
        /// <param name="isWanyuan"></param> 
        private void GetPriceFormat(out string formateStr, out bool isWanyuan)
        {
            // Defaults are yuan with up to two decimals. A unit whose text contains "万元" keeps up
            // to six decimals, so 12.3456789 formats as "12.345679" and prices stay exact to the
            // yuan.
            isWanyuan = false;
            formateStr = "0.##";
            priceChineseUnit = "元";
            if (this.mulPriceFileItem.Unit == null)
            {
            }
            else
            {
                string unitStr = this.mulPriceFileItem.Unit.ToString().Trim();
                if (unitStr.StartsWith("单位：") || unitStr.StartsWith("单位:"))
                {
                    unitStr = unitStr.Substring(3, unitStr.Length - 3);
                }

                if (unitStr.Contains("万元"))
                {
                    isWanyuan = true;
                    formateStr = "0.######";
                    priceChineseUnit = "万元";
                }
            }
        }

        /// <summary>
        /// 导出新的bidxml
        /// 根据合计得到报价XML文件
        /// </summary>  
        private void ExportBidPriceXml()
        {
            // Tables without a summary XML have nothing to write.
            if (!bidPriceTableItemInfo.IsHaveTotalXml)
            {
                return;
            }
            try
            {
                if (gridTotal == null)
                {
                    return;
                }

                SourceGridTable sourceGridInfoTemp = new SourceGridTable();
                sourceGridInfoTemp.RowCount = gridTotal.RowsCount;
                sourceGridInfoTemp.ColumnCount = gridTotal.ColumnsCount;
                sourceGridInfoTemp.Width = gridTotal.Width;
                sourceGridInfoTemp.SourceGridRows = new List<SourceGridRow>();

                List<System.Drawing.Point> getRow = new List<System.Drawing.Point>();

                for (int i = 0; i < gridTotal.RowsCount; i++)
                {
                    // Each row's Tag is deep-cloned, so row attributes such as RowType and Code
                    // are carried over while the columns are rebuilt from the live cells.
                    SourceGridRow rowInfo = (gridTotal.Rows[i].Tag as SourceGridRow).DeepCloneBySerialize();
                    rowInfo.SourceGridColumns = new List<SourceGridCloumn>();

                    for (int j = 0; j < gridTotal.ColumnsCount; j++)
                    {
                        try
                        {
                            // getRow records every position covered by a written merged cell, so
                            // each merge appears once. For example, a cell at (2,0) spanning 2×2
                            // marks (2,0), (2,1), (3,0) and (3,1), and those positions are skipped
                            // later.
                            if (getRow.Contains(new System.Drawing.Point(i, j))) continue;
                            Cell cell = (Cell)gridTotal[i, j];
                            SourceGridCloumn gridHeaderAttribute = new SourceGridCloumn();

                            gridHeaderAttribute.ContentValue = cell.Value != null ? cell.Value.ToString() : string.Empty;
                            gridHeaderAttribute.Rowspan = cell.RowSpan.ToString();
                            gridHeaderAttribute.Colspan = cell.ColumnSpan.ToString();
                            gridHeaderAttribute.RealCol = cell.Column.Index.ToString();
                            gridHeaderAttribute.CellType = "defaultCell";
                            gridHeaderAttribute.IsTitle = (false).ToString();
                            if (cell.CellType != null)
                            {
                                // 合计行最后一列区分不含税合计与含税合计  
                                if (cell.RowType.Equals("calcRow") && j.Equals(gridTotal.ColumnsCount - 1))
                                {
                                    if (notaxSubTotalColList.ContainsValue(i))
                                    {
                                        gridHeaderAttribute.CellType = "noTaxCalcCell";
                                        foreach (var item in notaxSubTotalColList.ToList().FindAll(c => c.Value.Equals(i)))
                                        {
                                            gridHeaderAttribute.CellId = item.Key;
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        gridHeaderAttribute.CellType = "totalCalcCell";
                                        foreach (var item in totalPriceSubTotalColList.ToList().FindAll(c => c.Value.Equals(i)))
                                        {
                                            gridHeaderAttribute.CellId = item.Key;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    gridHeaderAttribute.CellType = cell.CellType;
                                }
                            }

                            if (totalTitleRowsIndex != null && totalTitleRowsIndex.Contains(i))
                            {
                                // Title rows store their width as a whole-number percentage of the
                                // grid. For example, a 220-pixel column in an 880-pixel grid is
                                // written as "25%".
                                int colWidth = Convert.ToInt32(gridTotal[i, j].Column.Width / Convert.ToSingle(gridTotal.Width) * 100);
                                gridHeaderAttribute.Width = colWidth + "%";
                                gridHeaderAttribute.IsEdit = "true";
                                Cell tempCell = (Cell)gridTotal[i, j];
                                if (tempCell.Tag != null)
                                {
                                    SourceGridCloumn tempGridHeaderAttribute = (SourceGridCloumn)tempCell.Tag;
                                    gridHeaderAttribute.IsNeedFill = tempGridHeaderAttribute.IsNeedFill;
                                    gridHeaderAttribute.Type = tempGridHeaderAttribute.Type;
                                    gridHeaderAttribute.IsMust = tempGridHeaderAttribute.IsMust;
                                    gridHeaderAttribute.ColType = tempGridHeaderAttribute.ColType;
                                    gridHeaderAttribute.ColHeaderAlignment = tempGridHeaderAttribute.ColHeaderAlignment;
                                    gridHeaderAttribute.ContentAlignment = tempGridHeaderAttribute.ContentAlignment;
                                }
                                else
                                {
                                    gridHeaderAttribute.IsNeedFill = (true).ToString();
                                    gridHeaderAttribute.Type = "string";
                                    gridHeaderAttribute.IsMust = (false).ToString();
                                    gridHeaderAttribute.ColType = "normal";
                                    gridHeaderAttribute.ColHeaderAlignment = "alignmentCenter";
                                    gridHeaderAttribute.ContentAlignment = "alignmentCenter";
                                }
                            }
                            else
                            {
                                if (cell.Tag != null && cell.Tag is SourceGridCloumn)
                                {
                                    SourceGridCloumn tempGridHeaderAttribute = (SourceGridCloumn)cell.Tag;

                                    gridHeaderAttribute.IsNeedFill = tempGridHeaderAttribute.IsNeedFill != null ? tempGridHeaderAttribute.IsNeedFill : "";
                                    gridHeaderAttribute.Type = tempGridHeaderAttribute.Type != null ? tempGridHeaderAttribute.Type : "";
                                    gridHeaderAttribute.IsMust = tempGridHeaderAttribute.IsMust != null ? tempGridHeaderAttribute.IsMust : "";
                                    gridHeaderAttribute.ColType = tempGridHeaderAttribute.ColType != null ? tempGridHeaderAttribute.ColType : "";
                                    gridHeaderAttribute.ColHeaderAlignment = tempGridHeaderAttribute.ColHeaderAlignment != null ? tempGridHeaderAttribute.ColHeaderAlignment : "";
                                    gridHeaderAttribute.ContentAlignment = tempGridHeaderAttribute.ContentAlignment != null ? tempGridHeaderAttribute.ContentAlignment : "";
                                }
                            }
                            if (totalTitleRowsIndex != null && totalTitleRowsIndex.Contains(i) && j == 0)
                            {
                                gridHeaderAttribute.IsTitle = (true).ToString();
                            }
                            rowInfo.SourceGridColumns.Add(gridHeaderAttribute);

                            for (int m = 0; m < cell.RowSpan; m++)
                            {
                                for (int n = 0; n < cell.ColumnSpan; n++)
                                {
                                    getRow.Add(new System.Drawing.Point(i + m, j + n));
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog(ex.Message, ex);
                        }
                    }

                    Cell titleCell = (Cell)gridTotal[i, 0];
                    if (!string.IsNullOrEmpty(titleCell.RowType))
                    {
                        rowInfo.RowType = titleCell.RowType;
                    }
                    else if (i == 0)
                    {
                        rowInfo.RowType = "header";
                    }

                    // IsBidPrice on the total row records whether it is also the bid price row. It
                    // is left untouched when there is no bid price row at all.
                    if (totalRowIndex != -1 && totalRowIndex == i)
                    {
                        if (bidPriceRowIndex != -1 && bidPriceRowIndex == totalRowIndex)
                        {
                            rowInfo.IsBidPrice = (true).ToString();
                        }
                        else if (bidPriceRowIndex != -1 && bidPriceRowIndex != totalRowIndex)
                        {
                            rowInfo.IsBidPrice = (false).ToString();
                        }
                    }
                    sourceGridInfoTemp.SourceGridRows.Add(rowInfo);
                }
                XmlSerializerHelper.SerializerToFile<SourceGridTable>(sourceGridInfoTemp, totalPriceXmlPath);

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保存多项报价总报价项失败！", ex);
                // The exception is logged and then rethrown, so SaveData and lblExportModel_Click
                // see the failure.
                throw ex;
            }
        }

        /// <summary>  
        /// 重新生成xml文件  
        /// </summary>  
        private void SaveGridXml()
        {
            // The file is written to a .tmp file first, and only then is the old XML deleted and
            // the temporary file moved into its place, so a failed serialization leaves the old
            // file intact.
            string tempXmlPath = mulPriceXmlPath + ".tmp";
            if (File.Exists(tempXmlPath))
            {
                File.Delete(tempXmlPath);
            }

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
                // Table-level settings, forbidding new rows and the subtotal mode, are copied from
                // the model loaded at start.
                sourceGridInfo.ForbidAddNewRow = mulTableInfo.IsForbidAddNewRow.ToString().ToLower();

                //不同层级计算样式  
                sourceGridInfo.MultiHasCalcType = mulTableInfo.MultiHasCalcType;

                List<System.Drawing.Point> readedCell = new List<System.Drawing.Point>();
                for (int i = 0; i < gridMulPrice.RowsCount; i++)
                {
                    SourceGridRow rowInfo = (gridMulPrice.Rows[i].Tag as SourceGridRow).DeepCloneBySerialize();
                    rowInfo.SourceGridColumns = new List<SourceGridCloumn>();
                    // Every row is saved with height 30 whatever its current height, and only row
                    // 0 carries the IsCanFillRow flag.
                    rowInfo.Height = "30";
                    if (i == 0)
                    {
                        rowInfo.IsCanFillRow = this.isCanRowEdit;
                    }
                    for (int j = 0; j < gridMulPrice.ColumnsCount; j++)
                    {
                        if (readedCell.Contains(new System.Drawing.Point(i, j)))
                        {
                            continue;
                        }

                        Cell cell = (Cell)gridMulPrice[i, j];
                        SourceGridCloumn gridHeaderAttribute = new SourceGridCloumn();
                        gridHeaderAttribute.ContentValue = cell.Value != null ? cell.Value.ToString() : string.Empty;
                        gridHeaderAttribute.Rowspan = cell.RowSpan.ToString();
                        gridHeaderAttribute.Colspan = cell.ColumnSpan.ToString();
                        gridHeaderAttribute.RealCol = cell.Column.Index.ToString();
                        // Only "totalPriceCell" and "bidderName" cell types are kept; every other
                        // cell is saved as "defaultCell".
                        if (cell.CellType != null && (cell.CellType == "totalPriceCell" || cell.CellType == "bidderName"))
                        {
                            gridHeaderAttribute.CellType = cell.CellType;
                        }
                        else
                        {
                            gridHeaderAttribute.CellType = "defaultCell";
                        }
                        if (this.mulTitleRowsIndex.Contains(i))
                        {
                            int colWidth = Convert.ToInt32(gridMulPrice[i, j].Column.Width / Convert.ToSingle(gridMulPrice.Width) * 100);
                            gridHeaderAttribute.Width = colWidth + "%";
                            gridHeaderAttribute.IsEdit = (true).ToString();
                            // Header attributes come from the row-0 cell of the same column. Its
                            // Tag is read as a GridHeaderAttribute, and non-title rows keep only
                            // the column type from it.
                            Cell tempCell = (Cell)gridMulPrice[0, j];
                            if (tempCell.Tag != null)
                            {
                                GridHeaderAttribute tempGridHeaderAttribute = (GridHeaderAttribute)tempCell.Tag;
                                gridHeaderAttribute.IsNeedFill = tempGridHeaderAttribute.IsNeedFill;
                                gridHeaderAttribute.Type = tempGridHeaderAttribute.Type;
                                gridHeaderAttribute.IsMust = tempGridHeaderAttribute.IsMust;
                                gridHeaderAttribute.ColType = tempGridHeaderAttribute.ColType;
                                gridHeaderAttribute.IsVisible = tempGridHeaderAttribute.IsVisible;
                                gridHeaderAttribute.ColHeaderAlignment = tempGridHeaderAttribute.ColHeaderAlignment;
                                gridHeaderAttribute.ContentAlignment = tempGridHeaderAttribute.ContentAlignment;
                            }
                            else
                            {
                                gridHeaderAttribute.IsNeedFill = (true).ToString();
                                gridHeaderAttribute.Type = "string";
                                gridHeaderAttribute.IsMust = (false).ToString();
                                gridHeaderAttribute.ColType = "string";
                                gridHeaderAttribute.IsVisible = (true).ToString();
                            }
                        }
                        else
                        {
                            Cell tempCell = (Cell)gridMulPrice[0, j];
                            if (tempCell.Tag != null)
                            {
                                GridHeaderAttribute tempGridHeaderAttribute = (GridHeaderAttribute)tempCell.Tag;
                                gridHeaderAttribute.ColType = tempGridHeaderAttribute.ColType;
                            }
                            else
                            {
                                gridHeaderAttribute.ColType = "string";
                            }
                        }
                        rowInfo.SourceGridColumns.Add(gridHeaderAttribute);

                        for (int m = 0; m < cell.RowSpan; m++)
                        {
                            for (int n = 0; n < cell.ColumnSpan; n++)
                            {
                                readedCell.Add(new System.Drawing.Point(i + m, j + n));
                            }
                        }
                    }
                    sourceGridInfo.SourceGridRows.Add(rowInfo);
                }

                if (BaseCommonHelper.IsHasData(notVisibleColList))
                {
                    // 将隐藏的列添加到行中去  
                    notVisibleColList.ForEach(h =>
                    {
                        sourceGridInfo.SourceGridRows.ForEach(c =>
                        {
                            SourceGridCloumn temp = mulTableInfo.SourceGridRows[sourceGridInfo.SourceGridRows.IndexOf(c)].SourceGridColumns[h];
                            temp.ColType = mulTableInfo.SourceGridRows[0].SourceGridColumns[h].ColType;
                            c.SourceGridColumns.Add(temp);
                        });
                    });
                }

                XmlSerializerHelper.SerializerToFile<SourceGridTable>(sourceGridInfo, tempXmlPath);
                if (File.Exists(mulPriceXmlPath))
                {
                    File.Delete(mulPriceXmlPath);
                }
                File.Move(tempXmlPath, mulPriceXmlPath);
                // The saved model replaces mulTableInfo, so later saves and checks use the rows as
                // they were just written.
                mulTableInfo = sourceGridInfo;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                throw ex;
            }
        }

        private bool CreateDoc(out string msg)
        {
            msg = string.Empty;
            string savePath;
            // The out string doubles as a status: it holds "OK" on success and an error text
            // otherwise.
            Document doc = AsposeHelper.CreateDocument(out savePath, new Action<string, int>(WaringFunc), false, 1, true);
            if (savePath != "OK")
            {
                msg = "创建" + bidPriceTableItemInfo.Name + "文档失败：" + savePath;
                return false;
            }

            DocumentBuilder builder = new DocumentBuilder(doc);
            try
            {
                PageSetup pageSetup = doc.Sections[0].PageSetup;
                //设置纸张大小  
                pageSetup.PaperSize = Aspose.Words.PaperSize.A4;
                //设置边距  
                pageSetup.LeftMargin = ConvertUtil.MillimeterToPoint(13.00);
                pageSetup.RightMargin = ConvertUtil.MillimeterToPoint(13.00);
                pageSetup.PageStartingNumber = 1;
                pageSetup.PageNumberStyle = Aspose.Words.NumberStyle.Arabic;

                // Clearing Consts.wheelNumber for child tables means their heading is the table
                // name alone. The value is shared program-wide.
                if (!this.IsMaster)
                {
                    Consts.wheelNumber = string.Empty;
                }

                AsposeHelper.InsertTextToDoc(doc, builder, "StyleLevel1WithoutLevel", Consts.wheelNumber + bidPriceTableItemInfo.Name);
                // The unit line shows the currency in brackets only when the item file has a
                // currency name.
                if (string.IsNullOrEmpty((string)mulPriceFileItem.CurrencyName))
                {
                    AsposeHelper.InsertTextToDoc(doc, builder, "StyleContentRight", string.Format("单位：{0}", mulPriceFileItem.Unit));
                }
                else
                {
                    AsposeHelper.InsertTextToDoc(doc, builder, "StyleContentRight", string.Format("单位：{0}({1})", mulPriceFileItem.Unit, mulPriceFileItem.CurrencyName));
                }

                builder.MoveToDocumentEnd();

                bool isVisibleMasterMulPriceGrid = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsVisibleMasterMulPriceGrid();
                bool masterTotalPriceIsFront = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetMasterTotalPriceIsFront();
                // Table order depends on two settings. A master with the master itemised grid
                // shown gets only the summary table. A master with the summary-first setting gets
                // the summary and then the itemised table. Every other case, including child
                // tables, gets the itemised table followed by the summary.
                if (IsMaster)
                {
                    if (isVisibleMasterMulPriceGrid)
                    {
                        if (bidPriceTableItemInfo.IsHaveTotalXml)
                        {
                            AsposeHelper.InsertAttachedPortaitTableToDoc(doc, builder, totalPriceXmlPath, 100, false, true, true);
                        }
                    }
                    else if (masterTotalPriceIsFront && !isVisibleMasterMulPriceGrid)
                    {
                        if (bidPriceTableItemInfo.IsHaveTotalXml)
                        {
                            AsposeHelper.InsertAttachedPortaitTableToDoc(doc, builder, totalPriceXmlPath, 100, false, true, true);
                        }
                        AsposeHelper.InsertAttachedPortaitTableToDoc(doc, builder, mulPriceXmlPath, 100, false, false, true);
                    }
                    else
                    {
                        AsposeHelper.InsertAttachedPortaitTableToDoc(doc, builder, mulPriceXmlPath, 100, false, false, true);
                        if (bidPriceTableItemInfo.IsHaveTotalXml)
                        {
                            AsposeHelper.InsertAttachedPortaitTableToDoc(doc, builder, totalPriceXmlPath, 100, false, true, true);
                        }
                    }
                }
                else
                {
                    AsposeHelper.InsertAttachedPortaitTableToDoc(doc, builder, mulPriceXmlPath, 100, false, false, true);
                    if (bidPriceTableItemInfo.IsHaveTotalXml)
                    {
                        AsposeHelper.InsertAttachedPortaitTableToDoc(doc, builder, totalPriceXmlPath, 100, false, true, true);
                    }
                }

                AsposeHelper.InsertTextToDoc(doc, builder, "StyleContentRight", "投标单位签章：         ");
                doc.Save(FileSavePath);
                return true;
            }
            catch (Exception ex)
            {
                msg = "保存" + bidPriceTableItemInfo.Name + "文档异常：" + ex;
                return false;
            }
        }

        #endregion

        #region private  

        /// <summary>  
        /// 判断是否为数字列  
        /// </summary>  
        /// <param name="columnIndex"></param>  
        /// <returns></returns>  
        private bool IsNumberColumn(int columnIndex)
        {
            // A column is numeric when FileAnalyze put it in numberColList.
            return this.numberColList.Contains(columnIndex);
        }

        /// <summary>  
        /// 合计价添加  
        /// </summary>  
        /// <param name="c2"></param>  
        /// <param name="pItem"></param>  
        private void GetPriceValue(Cell c2, PriceItem pItem)
        {
            // c2.Value must not be null; both callers check before calling.
            string aprice = c2.Value.ToString().Trim();
            string cvalue = c2.Value.ToString().Trim();
            // Computed totals look like "小写：12.5元", a line break, then "大写：…". The text between
            // the three-character prefix and "大写：" is kept, so the example gives "12.5元". Other
            // text is stored whole, and ContentValue always keeps the full cell text.
            if (aprice.StartsWith("小写：") && aprice.Contains("大写："))
            {
                int index = aprice.IndexOf("大写：");
                aprice = aprice.Substring(3, index - 3).Trim();

                pItem.Value = (CData)aprice;
            }
            else
            {
                pItem.Value = (CData)aprice;
            }

            pItem.ContentValue = (CData)cvalue;
        }

        /// <summary>  
        /// 获取单位、根据单位设置总价值  
        /// </summary>  
        /// <returns></returns>  
        private void GetUnitAndResetPrice(PriceItem pItem)
        {
            string unit;
            string unitStr = this.mulPriceFileItem.Unit.ToString().Trim();
            if (unitStr.StartsWith("单位：") || unitStr.StartsWith("单位:"))
            {
                unit = unitStr.Substring(3, unitStr.Length - 3);
            }
            else
            {
                unit = unitStr;
            }

            //币种  
            if (unit.Contains("(") || unit.Contains("（"))
            {
                unit = unit.Replace("（", "(").Replace("）", ")");
                pItem.CurrencyName = (CData)unit.Substring(unit.IndexOf("(") + 1, unit.IndexOf(")") - unit.IndexOf("(") - 1);

                MoneyProptyList moneyProp = this.GetMoneyProp(pItem);
                // The currency code comes from the configured currency list and is empty when the
                // name is not found there.
                pItem.CurrencyCode = (CData)(moneyProp != null ? moneyProp.CurrencyCode : string.Empty);
                //去掉币种部分，得到单位  
                unit = unit.Substring(0, unit.IndexOf("("));
            }
            else
            {
                // A percentage unit clears the currency unit and code. Any other unit without
                // brackets is treated as Chinese yuan with code CNY.
                if (unit.Contains("%"))
                {
                    pItem.CurrencyUnit = (CData)string.Empty;
                    pItem.CurrencyCode = (CData)string.Empty;
                }
                else
                {
                    pItem.CurrencyName = (CData)"人民币";
                    pItem.CurrencyCode = (CData)"CNY";
                }
            }

            //非数字的都替换掉  
            string strValue = "";
            if (!string.IsNullOrEmpty((string)pItem.Value))
            {
                // The pattern removes every character except digits and the decimal point. For
                // example, "12.5元" becomes "12.5".
                strValue = System.Text.RegularExpressions.Regex.Replace(pItem.Value.ToString(), "[^\\d.\\d]", "");
            }

            if (!string.IsNullOrEmpty((string)pItem.Value))
            {
                // Values in 万元 are converted to yuan, so "12.5" becomes "125000". Text that does
                // not parse gives 0.
                if (unit.Contains("万元"))
                {
                    double.TryParse(strValue, out double value);
                    pItem.Value = (CData)(value * 10000).ToString();
                }
                else
                {
                    pItem.Value = (CData)strValue;
                }
            }

            pItem.Unit = (CData)unit;
        }

        /// <summary>  
        /// 转换为大写金额  
        /// </summary>  
        /// <param name="lowerPrice"></param>  
        /// <returns></returns>  
        private string ConvertUpperPrice(string lowerPrice)
        {
            try
            {
                // The text is parsed as decimal and converted by RMBConvert. Any parse or
                // conversion error is logged and gives an empty string, so the uppercase part of
                // the total is left blank.
                decimal price = decimal.Parse(lowerPrice);
                return new RMBConvert().RMBMoney(price);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                return string.Empty;
            }
        }

        /// <summary>  
        /// 粘贴数据数据  
        /// </summary>  
        /// <param name="excelStr"></param>  
        /// <param name="g"></param>  
        private void ConverFromExcelToGrid(string excelStr, SourceGrid.Grid g)
        {
            // isImportExcel is true only while the pasted text is being written to the grid.
            isImportExcel = true;

            // Lines are split on CRLF and empty lines are dropped. The backward loop followed by
            // Reverse keeps the clipboard order.
            string[] exceStrs = excelStr.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            if (exceStrs.Length == 0) return;
            List<string> returnList = new List<string>();
            for (int i = exceStrs.Length - 1; i >= 0; i--)
            {
                if (!string.IsNullOrEmpty(exceStrs[i]))
                {
                    returnList.Add(exceStrs[i]);
                }
            }
            returnList.Reverse();
            if (returnList.Count == 0) return;

            var regions = gridMulPrice.Selection.GetSelectionRegion();
            // Pasting starts at the first selected cell. A selection on the header row starts at
            // row 1. Without a selection nothing is pasted.
            if (regions.m_RangeCollection.Count == 0)
            {
                isImportExcel = false;
                return;
            }
            int activeRowIndex = regions.m_RangeCollection[0].Start.Row == 0 ? 1 : regions.m_RangeCollection[0].Start.Row;
            int activeColIndex = regions.m_RangeCollection[0].Start.Column;

            //判断粘贴的数据是否超出当前表格信息，如果超出并且可以自动补充时，给予补充  
            if (g.RowsCount - activeRowIndex < returnList.Count)
            {
                //粘贴的行数  
                int num = returnList.Count - (g.RowsCount - activeRowIndex);
                //判断当前是否允许扩行  
                if (mulTableInfo.IsForbidAddNewRow || IsMaster)
                {
                    for (int i = 0; i < num; i++)
                    {
                        returnList.RemoveAt(returnList.Count - 1);
                    }
                    num = 0;
                }
                for (int i = 0; i < num; i++)
                {
                    InserRowMethod(gridMulPrice.Rows.Count, true);
                }
                ResetGridSize();
            }

            if (this.mulTableInfo == null || this.mulTableInfo.SourceGridRows == null || this.mulTableInfo.SourceGridRows.Count == 0)
            {
                LogHelper.WriteLog("导入/粘贴数据时，分项报价表xml数据为空");
                return;
            }

            int textMaxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();

            for (int i = 0; i < returnList.Count; i++)
            {
                string[] rowStrs = returnList[i].Split('\t');
                // The number of cells taken from each line is limited to the columns right of the
                // start column minus the hidden-column count.
                int forIndex = g.ColumnsCount - activeColIndex - notVisibleColList.Count < rowStrs.Length ? g.ColumnsCount - activeColIndex - notVisibleColList.Count : rowStrs.Length;
                for (int j = 0; j < forIndex; j++)
                {

                    bool cellCanEdit = false;
                    rowStrs[j] = rowStrs[j].Trim('"');
                    // The position of activeColIndex among the visible columns is found first, and
                    // the following visible columns give the real columns to write.
                    int visibleActiveColIndex = visibleColList[visibleColList.IndexOf(activeColIndex) + j];
                    SourceGridRow sr = this.mulTableInfo.SourceGridRows[0];
                    string colType = sr.SourceGridColumns[visibleActiveColIndex].Type ?? "string";
                    // Numeric and role columns accept only strictly positive numbers. A rejected
                    // or overlong cell shows a message and is skipped, and the rest of the line is
                    // still pasted.
                    if ((colType == "number" || priceColIndex == visibleActiveColIndex || numberColIndex == visibleActiveColIndex || singlePriceColIndex == visibleActiveColIndex || taxRateColIndex == visibleActiveColIndex) && !string.IsNullOrEmpty(rowStrs[j]))
                    {
                        if (!double.TryParse(rowStrs[j], out double num2) || num2 <= 0)
                        {
                            FrmMessage.ShowModal(string.Format("第{0}行第{1} 列必须是正数！", activeRowIndex + i, visibleActiveColIndex + 1));
                            continue;
                        }
                    }

                    if (rowStrs[j].Length > textMaxLength)
                    {
                        FrmMessage.ShowModal(string.Format("第{0}行{1}列 数据超过最大长度限制{2}个字符", activeRowIndex + i, visibleActiveColIndex + 1, textMaxLength));
                        continue;
                    }

                    // A row tagged "buildByOneselfRow", as a string or as the BuildRowType of a
                    // SourceGridRow, takes a value in any column. Other rows take values only in
                    // fillable columns, unless the config allows free editing and no column is
                    // hidden.
                    if (gridMulPrice.Rows[activeRowIndex + i].Tag != null)
                    {
                        string buildType = gridMulPrice.Rows[activeRowIndex + i].Tag is SourceGridRow
                            ? ((SourceGridRow)gridMulPrice.Rows[activeRowIndex + i].Tag).BuildRowType
                            : gridMulPrice.Rows[activeRowIndex + i].Tag as string;
                        if (buildType != "buildByOneselfRow")
                        {
                            cellCanEdit = true;
                        }
                    }
                    else
                    {
                        cellCanEdit = true;
                    }

                    if (cellCanEdit)
                    {
                        if (editColList.Contains(visibleActiveColIndex) || (isAbsolutelyCanEditMulPriceRowData == "true" && !(notVisibleColList.Count > 0)))
                        {
                            g[activeRowIndex + i, visibleActiveColIndex].Value = rowStrs[j];
                        }
                    }
                    else
                    {
                        g[activeRowIndex + i, visibleActiveColIndex].Value = rowStrs[j];
                    }
                }
            }

            isImportExcel = false;
            // One total recalculation runs after the whole paste, besides the recalculation
            // OnValueChanged runs for each cell written.
            ReCalcTotalPrice(gridMulPrice);
        }

        /// <summary>  
        /// 校验导入Excel的表头是否与报价表一致  
        /// </summary>  
        /// <param name="importSheet"></param>  
        /// <param name="msg"></param>  
        /// <returns></returns>  
        private bool CheckImportFile(ISheet importSheet, out string msg)
        {
            msg = string.Empty;
            bool flag = true;
            bool flag2 = false;
            int systemColCount = 0;
            if (visibleColList != null)
            {
                systemColCount = visibleColList.Count;
            }

            try
            {
                // The header row is found by matching the text of a row's first cell to the grid's
                // header for the first visible column. The rows above it, such as titles, are
                // passed over.
                int visionFirstCol = visibleColList[0];
                string firstHeader = gridMulPrice[0, visionFirstCol].Value.ToString();
                foreach (IRow row in importSheet)
                {
                    if (row != null && row.GetCell(0) != null && firstHeader == row.GetCell(0).ToString().Trim())
                    {
                        flag2 = true;
                        // The header row must have exactly as many cells as the grid has visible
                        // columns. Then every header is compared by position, and the missing
                        // names are joined with "、".
                        if (systemColCount != row.Cells.Count)
                        {
                            msg = string.Concat(new object[]
                            {
                                "导入Excel列数和招标文件表格列数不一致！",
                                Environment.NewLine,
                                "导入Excel列数：",
                                row.Cells.Count,
                                Environment.NewLine,
                                "招标文件表格列数：",
                                systemColCount
                            });
                            return false;
                        }
                        for (int i = 0; i < visibleColList.Count; i++)
                        {
                            int visionCol = visibleColList[i];
                            if (!(row.GetCell(i) == null))
                            {
                                if (gridMulPrice[0, visionCol].Value.ToString().Trim() != row.GetCell(i).ToString().Trim())
                                {
                                    flag = false;
                                    msg = msg + (string.IsNullOrEmpty(msg) ? "导入Excel中缺少列：" : "、") +
                                        gridMulPrice[0, visionCol].Value.ToString();
                                }
                            }
                        }
                        if (!flag)
                        {
                            break;
                        }
                    }
                }
                // If no row matched the first header, the result is false with an empty message.
                if (!flag2)//未检测到预计的标题行  
                {
                    return false;
                }
                return flag;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.ToString());
                // The original exception is logged in full and rethrown as a new Exception
                // carrying only its message.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>  
        /// 校验导入Excel中不可编辑列的数据是否与招标文件一致  
        /// </summary>  
        /// <param name="priceSheet"></param> 
        /// <param name="systemRowList"></param> 
        /// <param name="message"></param> 
        private bool CheckImportFileRowData(ISheet priceSheet, List<int> systemRowList, out string message)  
        {  
            message = "";  

            bool isSameData = true;  

            string errorMessage = "";  

            int excelStartRowNumber = priceSheet.FirstRowNum;  

            try  
            {  
                #region 判断行数是否符合条件   
                // The sheet's data rows are LastRowNum + 1 - startRowIndex. For example,
                // LastRowNum 10 gives 10 data rows. Fewer rows than the grid always fail, and more
                // rows fail only for a master table; a child table may bring extra rows.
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
                #endregion  

                // Progress controls are touched through Invoke, so this check can run off the UI
                // thread while the panel is updated on it.
                this.Invoke(new MethodInvoker(() =>  
                {  
                    SetLoadingVisible(false);  
                    SetLoading("正在生成报价PDF文件，请稍等...");  
                    SetLoadingProgressVisible(true, systemRowList.Count);  
                }));  

                for (int i = 0; i < systemRowList.Count; i++)  
                {  
                    this.Invoke(new MethodInvoker(() =>  
                    {  
                        SetLoadingProgressContent("正在校验数据", i+1, systemRowList.Count);  
                    }));  

                    // Sheet row i+1 is compared with grid row systemRowList[i], and a missing
                    // sheet row is skipped.
                    IRow row = priceSheet.GetRow(i + 1);  
                    if (row == null) continue;  
                    int currentRowIndex = systemRowList[i];
                    for (int j = 0; j < visibleColList.Count; j++)
                    {
                        int visibleCurrentColIndex = visibleColList[j];
                        //判断系统内的第一列是否为多行多列的第一列，如果是则跳过  
                        if (j == 0 && this.gridMulPrice[currentRowIndex, visibleCurrentColIndex] != null && this.gridMulPrice[currentRowIndex, visibleCurrentColIndex].Value != null && this.gridMulPrice[currentRowIndex, visibleCurrentColIndex].Range.ColumnsCount > 1)
                        {
                        }
                        else
                        {
                            //不可编辑列的导入数据需与招标文件一致  
                            if (!editColList.Contains(visibleCurrentColIndex))
                            {
                                // Only non-editable columns are compared, after trimming. A grid
                                // cell with a null value accepts anything, and a missing Excel
                                // cell counts as empty text.
                                if (this.gridMulPrice[currentRowIndex, visibleCurrentColIndex].Value != null && this.gridMulPrice[currentRowIndex, visibleCurrentColIndex].Value.ToString().Trim() != (row.GetCell(j) != null ? row.GetCell(j).ToString().Trim() : string.Empty))
                                {
                                    isSameData = false;
                                    errorMessage = string.Format("导入第{0}行第{1}列中的数据与招标文件规定不符", currentRowIndex, j + 1);
                                    break;
                                }
                            }
                        }
                    }
                    if (!isSameData)
                    {
                        break;
                    }
                }

                message = errorMessage;
                return isSameData;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.ToString());
                throw new Exception(ex.Message);
            }
            finally
            {
                // The progress panel is hidden on every exit, including failures and early
                // returns.
                this.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                {
                    SetLoadingProgressVisible(false, 100);
                    SetLoadingProgressContent("正在导入", 1, 100);
                }));
            }
        }  

        /// <summary>  
        /// 验证excel中的数据长度是否超长  
        /// </summary>  
        /// <param name="priceSheet"></param>  
        /// <param name="message"></param>  
        /// <returns></returns>  
        private bool CheckImportEditorLength(ISheet priceSheet, out string message)
        {
            message = "";
            int textMaxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();

            // The header row is skipped. Every other cell must fit the configured cell length, and
            // the row number in the message is the sheet's zero-based row index.
            int excelStartRowNumber = priceSheet.FirstRowNum + 1;

            for (int i = excelStartRowNumber; i <= priceSheet.LastRowNum; i++)
            {
                IRow row = priceSheet.GetRow(i);
                if (row == null)
                    continue;
                for (int j = 0; j < row.Cells.Count; j++)
                {
                    ICell cell = row.GetCell(j);
                    if (cell != null && cell.ToString().Length > textMaxLength)
                    {
                        message = string.Format("导入数据的 第{0}行{1}列 数据超过最大长度限制{2}个字符", i, j + 1, textMaxLength);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>  
        /// 在从Excel中粘贴之前验证表格中的数据，是否超出长度  
        /// </summary>  
        /// <param name="grid"></param>  
        private void CheckCopyLength(SourceGrid.Grid grid)
        {
            var regions = grid.Selection.GetSelectionRegion();
            if (regions != null)
            {
                // The first selected cell is the target, and a header selection is moved to row 1.
                // The cell's editor is cast to a TextBox, so the target cell must use one.
                int rowIndex = regions.m_RangeCollection[0].Start.Row == 0 ? 1 : regions.m_RangeCollection[0].Start.Row;
                int columnIndex = regions.m_RangeCollection[0].Start.Column;
                String clipboard = Clipboard.GetText();
                if (!string.IsNullOrEmpty(clipboard))
                {
                    if (grid[rowIndex, columnIndex] != null)
                    {
                        //判断所选的单元格是否满足粘贴数据的条件  
                        int maxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                        //获取控件的值   
                        string oldCellValue = "";

                        SourceGrid.Cells.Editors.TextBox temp = (SourceGrid.Cells.Editors.TextBox)grid[rowIndex, columnIndex].Editor;

                        int selectLength = temp.Control.SelectionLength;

                        oldCellValue = temp.Control.Text;

                        int textLength = oldCellValue.Length;

                        // Same length rule as Control_KeyDown: clipboard + current text - selected
                        // text must not exceed the limit.
                        if (clipboard.Length + textLength - selectLength > maxLength)
                        {
                            grid[rowIndex, columnIndex].Value = oldCellValue;
                            FrmMessage.ShowModal(string.Format("您录入的长度已超过最大长度，最大长度为{0}", maxLength));
                            return;
                        }

                        if (grid.Name == this.gridMulPrice.Name)
                        {
                            // A numeric column of the itemised grid accepts only text that
                            // double.TryParse reads as a whole number value, so multi-cell
                            // clipboard text is refused there.
                            if (this.IsNumberColumn(columnIndex))
                            {
                                if (!double.TryParse(clipboard, out double value))
                                {
                                    FrmMessage.ShowModal(string.Format("只能粘贴数字"));
                                    return;
                                }
                            }
                        }
                        // Focus is moved to the title label before the value is written to the
                        // cell.
                        lblName.Focus();
                        grid[rowIndex, columnIndex].Value = clipboard;
                    }
                }
            }
        }
        #endregion  

        /// <summary>  
        /// 根据报价表数据文件，获取报价表中的币种  
        /// </summary>  
        /// <param name="pItem"></param>  
        /// <returns></returns>  
        private MoneyProptyList GetMoneyProp(PriceItem pItem)
        {
            string str;
            // The config value lists currencies as "code|name|unit" entries separated by commas.
            // Without it, only "CNY|人民币|元" is known.
            string[] values = ConfigurationManager.AppSettings.GetValues("gxebdprice_bidCurrency");
            if (values != null && values.Length != 0)
            {
                str = values[0];
            }
            else
            {
                str = "CNY|人民币|元";
            }
            List<MoneyProptyList> moneyProps = this.GetMoneyProps(str);
            // Matches on currency name only and returns null when no entry matches;
            // GetUnitAndResetPrice then uses an empty code.
            return moneyProps.Find(c => c.CurrencyName.Equals(pItem.CurrencyName.Value));
        }

        private List<MoneyProptyList> GetMoneyProps(string moneyAppConfig)
        {
            List<MoneyProptyList> moneyProptys = new List<MoneyProptyList>();
            try
            {
                // For example, "CNY|人民币|元,USD|美元|美元" yields two entries. An entry with fewer than
                // three parts throws IndexOutOfRangeException, which is logged, and the entries
                // parsed before it are returned.
                string[] moneys = moneyAppConfig.Split(new char[]
                {
                    ','
                });
                for (int i = 0; i < moneys.Length; i++)
                {
                    string[] strArray2 = moneys[i].Split(new char[]
                    {
                        '|'
                    });
                    moneyProptys.Add(new MoneyProptyList
                    {
                        CurrencyCode = strArray2[0],
                        CurrencyName = strArray2[1],
                        Unit = strArray2[2]
                    });
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常：", ex);
            }
            return moneyProptys;
        }

        #region IController Members

        public bool CanReceiveFocus(SourceGrid.CellContext sender, EventArgs e)
        {
            // Every cell of both grids may take focus.
            return true;
        }

        public void OnClick(SourceGrid.CellContext sender, EventArgs e)
        {
            // A click hides the tooltip, the same as leaving the cell.
            OnMouseLeave(sender, e);
        }

        /// <summary>
        /// Empty members such as this one only complete the IController interface for both grids.
        /// </summary>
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

        public void OnEditStarting(SourceGrid.CellContext sender, CancelEventArgs e)
        {
        }

        public void OnFocusEntered(SourceGrid.CellContext sender, EventArgs e)
        {
        }

        public void OnFocusEntering(SourceGrid.CellContext sender, CancelEventArgs e)
        {
        }

        public void OnFocusLeaving(SourceGrid.CellContext sender, CancelEventArgs e)
        {
        }

        public void OnFocusLeft(SourceGrid.CellContext sender, EventArgs e)
        {
        }

        public void OnGiveFeedback(SourceGrid.CellContext sender, GiveFeedbackEventArgs e)
        {
        }

        public void OnKeyDown(SourceGrid.CellContext sender, KeyEventArgs e)
        {
            SourceGrid.Grid grid = sender.Grid as SourceGrid.Grid;
            //总报价表  
            if (grid.Name == "gridTotal")
            {
                //只能粘贴文本  
                if (e.Control && e.KeyCode == Keys.V && gridTotal.Focused)
                {
                    // In the summary grid, Ctrl+V is allowed only outside column 0 and outside
                    // both the total row and the sub-item total row, because those rows are
                    // computed or filled through FillPrice. Clipboard text longer than the limit
                    // is refused; any other text replaces the cell value.
                    if (!(sender.Position.Column != 0 && sender.Position.Row != totalRowIndex) || sender.Position.Row == singleUnitRowIndex)
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        string clipbourdStr = System.Windows.Forms.Clipboard.GetText();
                        if (!string.IsNullOrEmpty(clipbourdStr))
                        {
                            int maxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();

                            int textLength = sender.Cell.ToString().Length;

                            if (clipbourdStr.Length > maxLength)
                            {
                                FrmMessage.ShowModal(string.Format("您录入的长度已超过最大长度，最大长度为{0}", maxLength));
                                e.Handled = true;
                            }
                            else
                            {
                                sender.Value = clipbourdStr;
                            }
                        }
                    }
                }
            }
            else if (grid.Name == this.gridMulPrice.Name)
            {
                //只能粘贴文本  
                if (e.Control && e.KeyCode == Keys.V && gridMulPrice.Focused)
                {
                    // In the itemised grid, Ctrl+V pastes through ConverFromExcelToGrid, the same
                    // routine as the control's own KeyDown handler.
                    string clipbourdStr = System.Windows.Forms.Clipboard.GetText();
                    if (!string.IsNullOrEmpty(clipbourdStr))
                    {
                        ConverFromExcelToGrid(clipbourdStr, gridMulPrice);
                    }
                }
            }
        }

        public void OnKeyPress(SourceGrid.CellContext sender, KeyPressEventArgs e)
        {
        }

        public void OnKeyUp(SourceGrid.CellContext sender, KeyEventArgs e)
        {
        }

        public void OnMouseDown(SourceGrid.CellContext sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        /// <summary>  
        /// 当鼠标进入cell的时候掉用该方法  
        /// </summary>  
        /// <param name="sender"></param>  
        /// <param name="e"></param>  
        public void OnMouseEnter(SourceGrid.CellContext sender, EventArgs e)
        {
            if (sender.Value != null&&!string.IsNullOrEmpty(sender.Value.ToString()))
            {
                SourceGrid.Grid grid = sender.Grid as SourceGrid.Grid;
                SourceGrid.Cells.Cell cell = sender.Cell as SourceGrid.Cells.Cell;

                // The tooltip shows the full text only when the measured text is wider than two
                // lines of the column. For example, a 104-pixel column has a threshold of 200
                // pixels.
                int width = grid[sender.CellRange.Start.Row, sender.CellRange.Start.Column].Column.Width;

                System.Drawing.Size size = sender.Measure(new System.Drawing.Size());

                if ((width-4) * 2 < size.Width)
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
                // In a master table, an empty price cell on a summary row gets a tooltip naming
                // the child table whose total fills it. It uses the SubjectSubItem entry whose
                // PackId matches the row's SubjectTableID.
                if (IsMaster && sender.Position.Column.Equals(priceColIndex))
                {
                    //主表中汇总行的总价来源于从表，提示到从表中修改  
                    if (mulTableInfo.SourceGridRows[sender.Position.Row].IsSummaryRow)
                    {
                        string itemName = bidPriceTableItemInfo.SubjectSubItem.Find(c => c.PackId.Equals(mulTableInfo.SourceGridRows[sender.Position.Row].SubjectTableID)).Name;
                        toolTip1.SetToolTip(sender.Grid, "该数据为 <" + itemName + "> 总价合计，如需修改请点击左侧 <" + itemName + ">");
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

        /// <summary>  
        /// 当鼠标离开cell的时候掉用该方法  
        /// </summary>  
        /// <param name="sender"></param>  
        /// <param name="e"></param>  
        public void OnMouseLeave(SourceGrid.CellContext sender, EventArgs e)
        {
            // Both grids share toolTip1, so leaving any cell clears and hides it.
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
        /// 单元格值发生变化  
        /// </summary>  
        /// <param name="sender"></param>  
        /// <param name="e"></param>  
        public void OnValueChanged(SourceGrid.CellContext sender, EventArgs e)
        {
            // isLoading is set by InitControl, so cells written while the grids are built do not
            // mark the table changed or trigger recalculation.
            if (isLoading)  
            {
                return;
            }
            Consts.mulPriceGridChanged = true;
            SourceGrid.Grid grid = sender.Grid as SourceGrid.Grid;

            //文本换行  
            if (grid.Name == gridMulPrice.Name)
            {
                SourceGrid.Cells.ICell currentCell = grid[sender.Position.Row, sender.Position.Column];
                SourceGrid.Cells.Editors.TextBox textBox = currentCell.Editor as SourceGrid.Cells.Editors.TextBox;
                if (textBox != null)
                {
                    System.Drawing.Font font = currentCell.View.Font;
                    SizeF size;
                    using (System.Drawing.Graphics graphics = this.CreateGraphics())
                    {
                        // Height is measured for the cell text wrapped to the column width, with a
                        // height limit of 1024 rows.
                        size = graphics.MeasureString(currentCell.DisplayText, font, new SizeF(currentCell.Column.Width, currentCell.Row.Height * 1024));
                    }

                    var v = size.Height;
                    // Text shorter than 30 pixels keeps a smaller height or is limited to 30;
                    // taller text sets the row to its height + 2. For example, a measured height
                    // of 47.3 gives a row of 49.
                    if ((int)v < 30)
                    {
                        if (v < currentCell.Row.Height)
                        {
                            currentCell.Row.Height = currentCell.Row.Height < 30 ? currentCell.Row.Height : 30;
                        }
                        else
                        {
                            currentCell.Row.Height = 30;
                        }

                    }
                    else
                    {
                        currentCell.Row.Height = (int)size.Height + 2;
                    }
                }
            }

            // isCalc blocks re-entry, because ReCalcRowPrice and SetSubTotalValue write grid
            // cells, and each write calls this method again.
            if (grid.Name == gridMulPrice.Name && isCalc == false)
            {
                isCalc = true;
                // Row price and parent subtotal are calculated only in child tables; a master gets
                // summary-row values from ChangePrice.
                if (!string.IsNullOrEmpty(subjectTableId))
                {
                    ReCalcRowPrice(grid, sender.Position.Row, sender.CellRange.End.Column);
                    ReCalcSubTotalPrice(grid, sender.Position.Row, sender.CellRange.End.Column);
                }
                ReCalcTotalPrice(grid);

                // In a master table, numeric edits are copied into mulTableInfo, with "0" for an
                // empty cell. RemindPrice compares child totals against these stored values.
                if (numberColList.Contains(sender.Position.Column) && IsMaster)
                {
                    if (!BaseCommonHelper.IsHasData(gridMulPrice[sender.Position.Row, sender.Position.Column].Value))
                    {
                        mulTableInfo.SourceGridRows[sender.Position.Row].SourceGridColumns[sender.Position.Column].ContentValue = "0";
                    }
                    else
                    {
                        mulTableInfo.SourceGridRows[sender.Position.Row].SourceGridColumns[sender.Position.Column].ContentValue = gridMulPrice[sender.Position.Row, sender.Position.Column].Value.ToString();
                    }
                }
                isCalc = false;
            }
        }

        public void OnValueChanging(SourceGrid.CellContext sender, SourceGrid.ValueChangeEventArgs e)
        {
        }

        #endregion

        #region IControlReminder Members

        public bool IsImportingOrExporting { get; set; }

        public Control ReminderForm
        {
            get { return this; }
        }

        #endregion

        /// <summary>  
        /// 设置加载进度条进度  
        /// </summary>  
        /// <param name="title"></param>  
        /// <param name="article"></param>  
        /// <param name="rowCount"></param>  
        public void SetLoadingProgressContent(string title, int article, int rowCount)
        {
            // The template holds the title at {0}. When language support is on, the text under key
            // "CtrlManagerPriceTips1" replaces it.
            lagValue = "{0}开标一览表";  

            //添加中英文的判断处理  

            if (Consts.GetLangHelperInstance().GetIsSupportLanguage())  
            {  
                lagValue = Consts.GetLangHelperInstance().GetValueByKey("CtrlManagerPriceTips1", lagValue);  
            }  
            labTip.Text = string.Format(lagValue, title);  
            labArticle.Text = string.Format("{0}第{1}条", title, article);  
            labResidue.Text = string.Format("剩余数据{0}条", rowCount - article);  
            // article must lie within the Minimum and Maximum set by SetLoadingProgressVisible, or
            // ProgressBar throws ArgumentOutOfRangeException. DoEvents lets the panel repaint
            // while the caller keeps the UI thread busy.
            progressBar.Value = article;
            Application.DoEvents();
        }
        public void SetLoadingProgressVisible(bool b, int maxValue)
        {
            // The panel is centred in the control each time it is shown or hidden, and the bar's
            // maximum is set for the coming run.
            panelProgress.Top = (this.Height - panelProgress.Height) / 2;
            panelProgress.Left = (this.Width - panelProgress.Width) / 2;
            panelProgress.Visible = b;
            progressBar.Maximum = maxValue;
        }

        /// <summary>
        /// Both loading methods have empty bodies, so their callers change nothing on screen.
        /// </summary>
        public void SetLoading(string content)
        {
        }

        public void SetLoadingVisible(bool b)
        {
        }

        /// <summary>
        /// 加载报价表数据
        /// </summary>
        public void LoadData()
        {
            try
            {
                // Without the itemised XML nothing is loaded and InitControl has no data to build
                // from.
                if (!File.Exists(mulPriceXmlPath))
                {
                    FrmMessage.ShowModal("缺失分项报价文件！");
                    return;
                }
                // The item file is read before FileAnalyze because GetPriceFormat reads its Unit.
                // A missing config key makes AppSettings.Get return null, which counts as not
                // "true" wherever the flag is compared.
                mulPriceFileItem = XmlSerializerHelper.DeserializerFromFile<MulPriceFileItem>(mulPriceFileItemPath);
                isAbsolutelyCanEditMulPriceRowData = ConfigurationManager.AppSettings.Get("isAbsolutelyCanEditMulPriceRowData");
                FileAnalyze();
                // Loading leaves the table unchanged, so an immediate SaveData only regenerates
                // output when the PDF is missing.
                Consts.mulPriceGridChanged = false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("主从报价表数据加载失败：" + ex);
            }
        }

        /// <summary>
        /// 设置总报价表显示的最大行数
        /// </summary>
        /// <param name="gridTotalShowRowNum"></param>
        public void GridControlReSize(int gridTotalShowRowNum = 6)
        {
            try
            {
                if (gridMulPrice.Rows != null && gridMulPrice.Rows.Count > 0 && gridTotal.Rows != null && gridTotal.Rows.Count > 0)
                {
                    // The summary panel is resized only while it is shorter than the itemised
                    // panel. It becomes n first-row heights tall when that leaves at least as much
                    // height for the rest. For example, rows of 30 and n = 6 give 180, which is
                    // applied in a 400-pixel panel because 180 < 220.
                    if (panel1.Height < panel2.Height)
                    {
                        int mulRowHeight = gridMulPrice.Rows.GetHeight(0);
                        int totalRowHeight = gridTotal.Rows.GetHeight(0);
                        int totalGridHeight = totalRowHeight * gridTotalShowRowNum;
                        if (totalGridHeight < pnlGrid.Height - totalGridHeight)
                        {
                            panel1.Height = totalGridHeight;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("总表设置显示最大行数时异常：" + ex.Message, ex);
            }
        }

        /// <summary>
        /// 初始化界面与表格
        /// </summary>
        public void InitControl()
        {
            try
            {
                // LoadData must have run, since mulPriceFileItem and the column indexes are read
                // here. isLoading is cleared in finally whatever happens.
                isLoading = true;
                lblName.Text = (string)mulPriceFileItem.Name;
                if (mulPriceFileItem.Unit == null)
                {
                    lblUnit.Text = string.Empty;
                }
                else
                {
                    if (mulPriceFileItem.Unit.Value.Contains("单位"))
                    {
                        lblUnit.Text = (string)mulPriceFileItem.Unit;
                    }
                    else
                    {
                        // A unit without the word "单位" is shown as "单位：" + unit + "(" + currency +
                        // ")".
                        lblUnit.Text = "单位：" + (string)mulPriceFileItem.Unit + "(" + (string)mulPriceFileItem.CurrencyName + ")";
                    }
                }
                rtxtMemo.Text = (string)mulPriceFileItem.Instruction;
                if (Consts.GetLangHelperInstance().GetIsSupportLanguage())
                {
                    labTip.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlManagerPrice_labTip", labTip.Text);
                }
                // The grids are built through the main form's invoker. The itemised grid comes
                // first: SetTotalRow reads priceColIndex and isCountRowIndexList, and
                // OnlyReCalcTotalPrice needs totalRowIndex set by SetTotalRow.
                BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, new MethodInvoker(() =>
                {
                    SourceGridDirector.Construct<BuilderBidding, ConductBidding>(gridMulPrice, mulPriceXmlPath, SourceGridEnum.MulPriceTable, SetMultiCell, SetMultiRow, SetMultiGrid);
                    // Empty rows are removed right after building, and this also saves the
                    // itemised XML once at start-up.
                    DeleteEmptyRow(gridMulPrice);
                    if (!bidPriceTableItemInfo.IsHaveTotalXml)
                    {
                        panel1.Visible = false;
                    }
                    else
                    {
                        SourceGridDirector.Construct<BuilderBidding, ConductBidding>(gridTotal, totalPriceXmlPath, SourceGridEnum.TotalPriceTable, SetTotalCell, SetTotalRow, SetTotalGrid);
                        OnlyReCalcTotalPrice(gridMulPrice);
                    }
                }), false);
                ResetGridSize();
                if (bidPriceTableItemInfo.IsHaveTotalXml)
                {
                    ReSetTotalPriceSize(totalPriceXmlPath);
                }
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog("创建主从报价表失败：" + exp.Message, exp);
                FrmMessage.ShowModal("创建主从报价表失败！");
            }
            finally
            {
                isLoading = false;
            }
        }

        /// <summary>
        /// 保存报价表数据并生成文档
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool SaveData(out string msg)
        {
            bool result = false;
            msg = string.Empty;
            try
            {
                // Nothing is regenerated when the grid is unchanged and the PDF exists; the method
                // still returns true with "OK".
                if (Consts.mulPriceGridChanged || !File.Exists(pdfFilePath))
                {
                    // The overflow message that ReCalcTotalPrice puts in the total cell blocks
                    // saving.
                    if (totalRowIndex != -1 && gridTotal[totalRowIndex, 1] != null && gridTotal[totalRowIndex, 1].Value != null && gridTotal[totalRowIndex, 1].Value.Equals("总报价超出最大范围(范围:0 - 10000亿 之间)"))
                    {
                        msg = "总报价超出最大范围(范围:0 - 10000亿 之间)";
                        return result;
                    }
                    // Row cleanup and the summary XML are done on the control's thread, and the
                    // document is then built from the files they wrote.
                    BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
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
        /// 保存之前校验总报价表中的必填项
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool SaveDataBeforeCheckTotalIsMust(out string msg)
        {
            bool isValid = true;
            msg = string.Empty;
            try
            {
                if (gridTotal != null && gridTotal.RowsCount > 0)
                {
                    for (int rowIndex = 0; rowIndex < gridTotal.RowsCount; rowIndex++)
                    {
                        // Only column 1 cells whose Tag is a SourceGridCloumn with IsMust "true",
                        // compared case-insensitively, are checked. The first empty one stops the
                        // check with its row title in the message.
                        if (gridTotal[rowIndex, 1] != null && gridTotal[rowIndex, 1].Tag != null && gridTotal[rowIndex, 1].Tag is SourceGridCloumn && !string.IsNullOrEmpty(((SourceGridCloumn)gridTotal[rowIndex, 1].Tag).IsMust) && ((SourceGridCloumn)gridTotal[rowIndex, 1].Tag).IsMust.ToString().ToLower().Equals("true"))
                        {
                            if (gridTotal[rowIndex, 1].Value == null || string.IsNullOrEmpty(gridTotal[rowIndex, 1].Value.ToString().Trim()))
                            {
                                isValid = false;
                                msg = string.Format("{0}为必填项，请填写后再试！", gridTotal[rowIndex, 0].Value);
                                break;
                            }
                        }
                    }
                }
                // When the summary check passes in hierarchical mode, the index-column check
                // decides the result.
                if (isValid && multiHasCalcType == WELRITEC.FendaLio.Common.BidPriceHelper.MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather && indexColIndex > -1)
                {
                    if (!CheckMulNumColIsValidate(out msg))
                    {
                        return false;
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                isValid = false;
                msg = ex.ToString();
                LogHelper.WriteLog("保存之前，对报价总表中的必填项进行校验异常：" + ex.Message, ex);
            }
            return isValid;
        }

        /// <summary>
        /// 校验分项报价表中的序号列
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool CheckMulNumColIsValidate(out string msg)
        {
            msg = "";
            if (multiHasCalcType == WELRITEC.FendaLio.Common.BidPriceHelper.MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather && indexColIndex > -1)
            {
                List<string> indexList = new List<string>();
                string previousIndex = "";
                // The checks run in order. The first data row must be "1". No number may repeat. A
                // deeper number must extend the previous number and end in ".1". A number at the
                // same or a shallower level must be one more than the matching part of the
                // previous number.
                for (int rowIndex = 1; rowIndex < gridMulPrice.RowsCount; rowIndex++)
                {
                    if (RowIsHaveData(gridMulPrice, rowIndex))
                    {
                        if (gridMulPrice[rowIndex, indexColIndex] != null && gridMulPrice[rowIndex, indexColIndex].Value != null && !string.IsNullOrEmpty(gridMulPrice[rowIndex, indexColIndex].Value.ToString()))
                        {
                            string currentIndex = gridMulPrice[rowIndex, indexColIndex].Value.ToString().Trim();
                            if (rowIndex == 1 && currentIndex != "1")
                            {
                                msg = string.Format("第{0}行序号应该是1，请确认", rowIndex);
                                return false;
                            }
                            if (indexList.Contains(currentIndex))
                            {
                                msg = string.Format("第{0}行的序号【{1}】重复存在，请确认", rowIndex, currentIndex);
                                return false;
                            }
                            if (!string.IsNullOrEmpty(previousIndex))
                            {
                                string[] previousParts = previousIndex.Split('.');
                                string[] currentParts = currentIndex.Split('.');
                                // For example, a previous "1" and a current "1.1.1" give the
                                // parent "1.1", which "1" does not start with, so the row is
                                // rejected.
                                if (currentIndex.Contains(".") && currentParts.Length > previousParts.Length)
                                {
                                    string parentIndex = currentIndex.Substring(0, currentIndex.LastIndexOf('.'));
                                    if (!previousIndex.StartsWith(parentIndex))
                                    {
                                        msg = string.Format("第{0}行的序号【{1}】不是前一行序号的子级（例：2.1与1；1.1.1与1，正确应为：1.1与1；1.1.1与1.1），请重新录入", rowIndex, currentIndex);
                                        return false;
                                    }
                                }
                                // For example, a previous "1.2.1" and a current "1.3" compare 3
                                // with 2 under the shared prefix "1", so the row is accepted. A
                                // previous "1.1" and a current "3" are rejected. A part that is
                                // not a number, such as "1.a", makes Convert.ToInt32 throw.
                                if (currentParts.Length <= previousParts.Length)
                                {
                                    int previousNumber = Convert.ToInt32(previousParts[currentParts.Length - 1]);
                                    int currentNumber = Convert.ToInt32(currentParts[currentParts.Length - 1]);
                                    if (currentNumber - previousNumber != 1 || string.Join(".", currentParts, 0, currentParts.Length - 1) != string.Join(".", previousParts, 0, currentParts.Length - 1))
                                    {
                                        msg = string.Format("第{0}行的序号【{1}】与前一行序号出现断层（例：1.3与1.1；3与1.1，正确应为：1.2与1.1；2与1.1），请重新录入", rowIndex, currentIndex);
                                        return false;
                                    }
                                }
                                else
                                {
                                    if (!currentIndex.EndsWith(".1"))
                                    {
                                        msg = string.Format("第{0}行的序号【{1}】与前一行序号出现断层（例：1.2与1，正确应为：1.1与1），请重新录入", rowIndex, currentIndex);
                                        return false;
                                    }
                                }
                            }
                            previousIndex = currentIndex;
                            if (!indexList.Contains(currentIndex))
                            {
                                indexList.Add(currentIndex);
                            }
                        }
                        else
                        {
                            msg = string.Format("第{0}行的序号不能为空，请重新录入", rowIndex);
                            return false;
                        }
                    }
                    else if (rowIndex != gridMulPrice.RowsCount - 1)
                    {
                        msg = string.Format("第{0}行的序号不能为空，请重新录入", rowIndex);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 判断行中是否有数据
        /// </summary>
        /// <param name="mulPriceGrid"></param>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        public bool RowIsHaveData(SourceGrid.Grid mulPriceGrid, int rowIndex)
        {
            bool hasData = false;
            try
            {
                // A row index out of range or any other error counts as no data.
                if (mulPriceGrid.Rows[rowIndex] == null) return false;
                for (int colIndex = 0; colIndex < mulPriceGrid.ColumnsCount; colIndex++)
                {
                    if (mulPriceGrid[rowIndex, colIndex] != null && mulPriceGrid[rowIndex, colIndex].Value != null && !string.IsNullOrEmpty(mulPriceGrid[rowIndex, colIndex].Value.ToString()))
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
        /// 根据总报价表生成报价XML文件
        /// </summary>
        /// <returns></returns>
        public bool TotalGridXmlToPriceXml()
        {
            try
            {
                // Only a master table writes BidPrice.xml.
                if (!IsMaster)
                {
                    return false;
                }
                BidPriceInfoList bidPriceInfoList = new BidPriceInfoList();
                BidPriceInfo bidPriceInfo = new BidPriceInfo();
                bidPriceInfoList.BidPriceItems.Add(bidPriceInfo);
                bidPriceInfo.PriceItem = null;
                bidPriceInfo.PriceDetailFileName = Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName;
                for (int i = 0; i < gridTotal.RowsCount; i++)
                {
                    Cell titleCell = (Cell)gridTotal[i, 0];
                    PriceItem priceItem = new PriceItem();
                    priceItem.IsPriceItem = (CData)"00";
                    // The total row carries the tax-included code and is flagged as a price item
                    // of type "01", whether or not it is also the bid price row.
                    if (i == totalRowIndex)
                    {
                        priceItem.Code = (CData)BidPriceHelper.taxTotalPriceCode;
                        priceItem.IsPriceItem = (CData)"01";
                        priceItem.PriceType = (CData)"01";
                    }
                    // The bid price row becomes the list's single PriceItem, with its value parsed
                    // out of the 小写 text and converted to yuan. Every other row is added to
                    // PriceItems instead.
                    if (i == bidPriceRowIndex)
                    {
                        if (titleCell.Value != null)
                        {
                            priceItem.Name = (CData)titleCell.Value.ToString();
                        }
                        Cell valueCell = (Cell)gridTotal[i, 1];
                        if (valueCell.Value != null)
                        {
                            GetPriceValue(valueCell, priceItem);
                        }
                        GetUnitAndResetPrice(priceItem);
                        bidPriceInfo.PriceItem = priceItem;
                    }
                    else
                    {
                        Cell nameCell = (Cell)gridTotal[i, 0];
                        if (nameCell.Value != null)
                        {
                            priceItem.Name = (CData)nameCell.Value.ToString();
                            SourceGridRow rowInfo = gridTotal.Rows[i].Tag as SourceGridRow;
                            if (rowInfo != null)
                            {
                                if (!string.IsNullOrEmpty(rowInfo.RowType))
                                {
                                    priceItem.Code = (CData)rowInfo.RowType;
                                }
                            }
                        }
                        Cell contentCell = (Cell)gridTotal[i, 1];
                        if (contentCell.Value != null)
                        {
                            GetPriceValue(contentCell, priceItem);
                            priceItem.ContentValue = (CData)contentCell.Value.ToString();
                        }
                        // Subtotal cells tagged by ExportBidPriceXml get their id from the
                        // matching dictionary entry, the subtotal or tax-included code, and the
                        // uppercase-price flag.
                        if (contentCell.CellType != null)
                        {
                            if (contentCell.CellType.Equals("noTaxCalcCell"))
                            {
                                foreach (var item in notaxSubTotalColList.ToList().FindAll(d => d.Value.Equals(i)))
                                {
                                    priceItem.Id = (CData)item.Key;
                                    priceItem.Code = (CData)BidPriceHelper.subTotalPriceCode;
                                    priceItem.IsPriceItem = (CData)"01";
                                    priceItem.PriceType = (CData)"01";
                                    priceItem.HasCapitalPrice = true;
                                    break;
                                }
                            }
                            else if (contentCell.CellType.Equals("totalCalcCell"))
                            {
                                foreach (var item in totalPriceSubTotalColList.ToList().FindAll(d => d.Value.Equals(i)))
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
                        bidPriceInfo.PriceItems.Add(priceItem);
                    }
                }
                string bidPriceXmlPath = Consts.PriceFilePath + "\\BidPrice.xml";
                XmlSerializerHelper.SerializerToFile<BidPriceInfoList>(bidPriceInfoList, "bidPriceList", bidPriceXmlPath);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                return false;
            }
        }

        /// <summary>
        /// 提示主表中的汇总价与从表的总价不一致
        /// </summary>
        /// <param name="childManagerPrices"></param>
        public void RemindPrice(List<CtrlManagerPrice> childManagerPrices)
        {
            foreach (CtrlManagerPrice item in childManagerPrices)
            {
                // Each child is matched to the master row whose SubjectTableID equals the child's
                // PackId. Children with no matching row, no total row, or a hand-filled total are
                // skipped.
                SourceGridRow priceRow = mulTableInfo.SourceGridRows.Find(c => !string.IsNullOrEmpty(c.SubjectTableID) && c.SubjectTableID.Equals(item.PackId));
                if (priceRow != null)
                {
                    if (!item.IsHasTotalPrice)
                    {
                        continue;
                    }
                    if (item.IsManualFillTotalPrice)
                    {
                        continue;
                    }
                    double childTotalPrice = item.GetTotalPriceWithSmallestUnit();
                    string masterPriceStr = priceRow.SourceGridColumns[priceColIndex].ContentValue;
                    double.TryParse(masterPriceStr, out double masterPrice);
                    // Both sides are compared in yuan. The master's stored value is multiplied by
                    // 10000 for a 万元 table, and the child's total has been rounded to its format.
                    // The comparison is exact.
                    masterPrice *= isWanYuan ? 10000 : 1;
                    if (masterPrice != childTotalPrice)
                    {
                        BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
                        {
                            string message = "请注意：" + Environment.NewLine + "[" + bidPriceTableItemInfo.Name + "]中的\"" + priceRow.SourceGridColumns[nameColIndex].ContentValue + "\"值与[" + item.bidPriceTableItemInfo.Name + "]中的报价值不一致";
                            FrmMessage.ShowModal(message);
                        }), false);
                    }
                }
            }
        }

        /// <summary>
        /// 计算分项报价表的合计价
        /// </summary>
        /// <returns></returns>
        private double GetTotalPrice()
        {
            if (gridTotal == null || priceColIndex == -1)
            {
                return 0d;
            }

            double total = 0d;
            // Row 0 is the header, and rows with no price value are skipped.
            for (int rowIndex = 1; rowIndex < gridMulPrice.RowsCount; rowIndex++)
            {
                if (gridMulPrice[rowIndex, priceColIndex].Value == null)
                {
                    continue;
                }

                // In hierarchical mode only rows whose index is a whole number without a dot are
                // summed. A master that has join-total rows sums only those rows.
                if (multiHasCalcType == WELRITEC.FendaLio.Common.BidPriceHelper.MultCalcTotalPriceMethod.MultiHasLevalOnlyCalcFather && indexColIndex > -1)
                {
                    //只计算一级序号行  
                    if ((indexColIndex > -1 && gridMulPrice[rowIndex, indexColIndex].Value == null) || (gridMulPrice[rowIndex, indexColIndex].Value != null && !IndexColIsLevelFather(gridMulPrice[rowIndex, indexColIndex].Value)))
                    {
                        continue;
                    }
                    if (IsMaster)
                    {
                        if (!BaseCommonHelper.IsHasData(dicCalcRowIndex) || (BaseCommonHelper.IsHasData(dicCalcRowIndex) && dicCalcRowIndex.Contains(rowIndex)))
                        {
                            double.TryParse(gridMulPrice[rowIndex, priceColIndex].Value.ToString(), out double rowPrice);
                            total += rowPrice;
                        }
                    }
                    else
                    {
                        double.TryParse(gridMulPrice[rowIndex, priceColIndex].Value.ToString(), out double rowPrice);
                        total += rowPrice;
                    }
                }
                else
                {
                    // Otherwise only counted rows are used. When parent rows exist, only parent
                    // rows are summed, because they already hold their children's subtotals; the
                    // master's join-total filter applies only when no parent rows exist. For
                    // example, parents at 1 (price 350) and 5 (price 200) give 550.
                    if (isCountRowIndexList.Contains(rowIndex))
                    {
                        if (calcRowsInfo.Count > 0)
                        {
                            if (calcRowsInfo.ContainsKey(rowIndex))
                            {
                                double.TryParse(gridMulPrice[rowIndex, priceColIndex].Value.ToString(), out double rowPrice);
                                total += rowPrice;
                            }
                        }
                        else
                        {
                            if (IsMaster)
                            {
                                if (!BaseCommonHelper.IsHasData(dicCalcRowIndex) || (BaseCommonHelper.IsHasData(dicCalcRowIndex) && dicCalcRowIndex.Contains(rowIndex)))
                                {
                                    double.TryParse(gridMulPrice[rowIndex, priceColIndex].Value.ToString(), out double rowPrice);
                                    total += rowPrice;
                                }
                            }
                            else
                            {
                                double.TryParse(gridMulPrice[rowIndex, priceColIndex].Value.ToString(), out double rowPrice);
                                total += rowPrice;
                            }
                        }
                    }
                }
            }
            return total;
        }

        /// <summary>
        /// 序号是否为一级序号（不含小数点的整数）
        /// </summary>
        /// <param name="indexCellValue"></param>
        /// <returns></returns>
        private bool IndexColIsLevelFather(object indexCellValue)
        {
            bool isFather = true;
            try
            {
                string indexValue = indexCellValue.ToString().Trim();
                // "3" gives true. "3.1", an empty or blank value, and text such as "A" give false.
                if (!string.IsNullOrEmpty(indexValue) && !indexValue.Contains("."))
                {
                    if (!int.TryParse(indexValue, out int number))
                    {
                        isFather = false;
                    }
                }
                else
                {
                    isFather = false;
                }
            }
            catch (Exception)
            {
                isFather = false;
            }
            return isFather;
        }

        /// <summary>
        /// 以元为单位的合计价
        /// </summary>
        /// <returns></returns>
        private double GetTotalPriceWithSmallestUnit()
        {
            double totalPrice = GetTotalPrice();
            // The total is rounded through the table format before conversion. For example,
            // 12.3456789 万元 becomes "12.345679" and then 123456.79 yuan.
            double.TryParse(totalPrice.ToString(priceStrFormat), out totalPrice);
            return totalPrice * (isWanYuan ? 10000 : 1);
        }

        /// <summary>
        /// 根据总报价表生成临时报价XML文件
        /// </summary>
        public void CreateTempTotalGridXmlToPriceXml()
        {
            try
            {
                BidPriceInfoList bidPriceInfoList = new BidPriceInfoList();
                BidPriceInfo bidPriceInfo = new BidPriceInfo();
                bidPriceInfoList.BidPriceItems.Add(bidPriceInfo);
                bidPriceInfo.PriceItem = null;
                bidPriceInfo.PriceDetailFileName = Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName;
                for (int i = 0; i < gridTotal.RowsCount; i++)
                {
                    Cell titleCell = (Cell)gridTotal[i, 0];
                    // The total row is recognised by the RowType of its column-0 cell. Unlike
                    // TotalGridXmlToPriceXml, no currency lookup is done, and errors are only
                    // logged.
                    if (titleCell.RowType == "totalPrice")
                    {
                        PriceItem priceItem = new PriceItem();
                        if (titleCell.Value != null)
                        {
                            priceItem.Name = (CData)titleCell.Value.ToString();
                        }
                        Cell valueCell = (Cell)gridTotal[i, 1];
                        if (valueCell.Value != null)
                        {
                            string price = valueCell.Value.ToString().Trim();
                            string contentValue = valueCell.Value.ToString().Trim();
                            if (price.StartsWith("小写：") && price.Contains("大写："))
                            {
                                int index = price.IndexOf("大写：");
                                price = price.Substring(3, index - 3).Trim();
                                priceItem.Value = (CData)price;
                            }
                            else
                            {
                                priceItem.Value = (CData)price;
                            }
                            priceItem.ContentValue = (CData)contentValue;
                        }

                        string unit;
                        string unitStr = mulPriceFileItem.Unit.ToString().Trim();
                        if (unitStr.StartsWith("单位：") || unitStr.StartsWith("单位:"))
                        {
                            unit = unitStr.Substring(3, unitStr.Length - 3);
                        }
                        else
                        {
                            unit = unitStr;
                        }

                        string strValue = "";
                        if (!string.IsNullOrEmpty((string)priceItem.Value))
                        {
                            // Same digit filter and 万元-to-yuan conversion as GetUnitAndResetPrice,
                            // so "12.5万元" is stored as "125000".
                            strValue = Regex.Replace(priceItem.Value.ToString(), "[^\\d.\\d]", "");
                        }
                        priceItem.Unit = (CData)unit;
                        if (!string.IsNullOrEmpty((string)priceItem.Value))
                        {
                            if (unit.Contains("万元"))
                            {
                                double value = 0d;
                                double.TryParse(strValue, out value);
                                priceItem.Value = (CData)(value * 10000).ToString();
                            }
                            else
                            {
                                priceItem.Value = (CData)strValue;
                            }
                        }
                        bidPriceInfo.PriceItem = priceItem;
                    }
                    else
                    {
                        PriceItem priceItem = new PriceItem();
                        Cell nameCell = (Cell)gridTotal[i, 0];
                        if (nameCell.Value != null)
                        {
                            priceItem.Name = (CData)nameCell.Value.ToString();
                        }
                        Cell contentCell = (Cell)gridTotal[i, 1];
                        if (contentCell.Value != null)
                        {
                            // Rows other than the total row keep their raw cell text as both value
                            // and content.
                            priceItem.Value = (CData)contentCell.Value.ToString();
                            priceItem.ContentValue = (CData)contentCell.Value.ToString();
                        }
                        bidPriceInfo.PriceItems.Add(priceItem);
                    }
                }
                string tempXmlPath = Consts.PriceFilePath + "\\BidPriceTemp.xml";
                XmlSerializerHelper.SerializerToFile<BidPriceInfoList>(bidPriceInfoList, "bidPriceList", tempXmlPath);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// 从表总价变化时更新主表中的汇总价
        /// </summary>
        /// <param name="tableId"></param>
        /// <param name="value"></param>
        public void ChangePrice(string tableId, double value)
        {
            // Runs in the master. The child's yuan total is converted back to the master's unit,
            // so 125000 becomes 12.5 in a 万元 table. The write goes through OnValueChanged, which
            // recalculates the master's total.
            if (priceColIndex != -1)
            {
                if (dicTableIdAndRowIndex.ContainsKey(tableId))
                {
                    int rowIndex = dicTableIdAndRowIndex[tableId];
                    gridMulPrice[rowIndex, priceColIndex].Value = isWanYuan ? value / 10000 : value;
                    // The summary cell stays read-only, so the value can only change through the
                    // child table.
                    gridMulPrice[rowIndex, priceColIndex].Editor.EditableMode = EditableMode.None;
                }
            }
        }

        /// <summary>
        /// 使表格失去焦点
        /// </summary>
        public void LoseFocus()
        {
            BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() => lblExportModel.Focus()), false);
        }

        private void WaringFunc(string msg, int count)
        {
            // On the image warning with a count below 2, an exception is thrown from inside the
            // delegate run through ControlInvoke.
            if (msg == "ImageWaring" && count < 2)
            {
                BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
                {
                    throw new Exception("请检查附件中使用了大量的扫描图片或者附件是否过大");
                }), false);
            }
        }

        /// <summary>
        /// 读取总报价表中的必填行
        /// </summary>
        private void GetTotalIsMust()
        {
            try
            {
                SourceGridTable totalTableInfo = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(totalPriceXmlPath, "table");
                if (totalTableInfo == null || totalTableInfo.SourceGridRows == null || totalTableInfo.SourceGridRows.Count == 0)
                {
                    LogHelper.WriteLog("总报价表xml数据为空");
                }
                // Rows whose column 1 is marked must-fill are appended to totalIsMustRowList.
                for (int i = 0; i < totalTableInfo.SourceGridRows.Count; i++)
                {
                    SourceGridRow row = totalTableInfo.SourceGridRows[i];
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
        /// 校验总报价表的必填项
        /// </summary>
        /// <returns></returns>
        public bool CheckTotalIsMust()
        {
            // The must-fill rows are read from the summary XML while the list built by FileAnalyze
            // is still empty. A table with no such rows rereads the file on every call.
            if (totalIsMustRowList?.Count <= 0)
            {
                GetTotalIsMust();
            }
            foreach (int rowIndex in totalIsMustRowList)
            {
                if (gridTotal[rowIndex, 1] != null && (gridTotal[rowIndex, 1].Value == null || string.IsNullOrEmpty(gridTotal[rowIndex, 1].Value.ToString())))
                {
                    FrmMessage.ShowModal(string.Format("{0}为必填项，请填写后再试！", gridTotal[rowIndex, 0].Value));
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 校验分项报价表的必填列
        /// </summary>
        /// <returns></returns>
        public bool CheckMulIsMust()
        {
            if (mulIsMustColList?.Count <= 0)
            {
                return true;
            }
            // Every data row is checked against every must-fill column. The first empty cell stops
            // the check, and the message gives a one-based column number.
            for (int rowIndex = 1; rowIndex < gridMulPrice.RowsCount; rowIndex++)
            {
                foreach (int colIndex in mulIsMustColList)
                {
                    if (gridMulPrice[rowIndex, colIndex] != null && (gridMulPrice[rowIndex, colIndex].Value == null || string.IsNullOrEmpty(gridMulPrice[rowIndex, colIndex].Value.ToString())))
                    {
                        FrmMessage.ShowModal(string.Format("第{0}行{1}列为必填项，请填写后再试！", rowIndex, colIndex + 1));
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
