/*
 * Shows a bidder's price sheet as two SourceGrid grids: gridMulPrice holds the item rows and
 * gridTotal the summary rows. Button, menu and key handlers add and delete item rows, paste
 * clipboard text, and import or export Excel through SourceGridDirector, then resize the grids and
 * recompute totals. The editor handlers share isEnter, isCanChange and showText, so that each edit
 * session keeps or restores its text and only accepted keystrokes change a cell. SetTotalRow and
 * SetTotalCell are called while the summary grid is built; they record totalRowIndex and
 * bidPriceRowIndex, which the click handler later compares against. Consts.mulPriceGridChanged is
 * set by edits and read by the export, which regenerates files only when it is set.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using DevAge.Drawing;
using Comm.Library.Log;
using WELRITEC.FendaLio.BaseLibrary.CPI;
using WELRITEC.FendaLio.Common;
using WELRITEC.BidPriceLibrary.BusinessLogic.SourceGridBuilder;
using WELRITEC.BidPriceLibrary.FileHelper;
using WELRITEC.PriceModels;
using Comm.Library;
using System.Drawing.Drawing2D;
using Comm.Controls.VCL;
using WELRITEC.EvaluationFactorsModels;
using WELRITEC.ResultModels;
using WELRITEC.FormBase.Common;
using WELRITEC.FormBase;
using SourceGrid.Cells.Virtual;
using Comm.Library.XML;
using System.Linq;
using WELRITEC.BidPriceLibrary.Enums;
using WELRITEC.BidPriceLibrary.Model.CommonModel;
using SourceGrid.Cells.Real;
using WELRITEC.PluginEvalFactorHelper;
using WELRITEC.BidPriceLibrary.BusinessLogic;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.BaseModel;
using WELRITEC.BaseLibrary.OfficeHelper;
using WELRITEC.FrmMessageBox;
using WELRITEC.BaseHelper.Common;
using WELRITEC.FendaLio.BaseLibrary.Common;
using SourceGrid.Cells.Editors;
using WELRITEC.BaseLibrary;
namespace WELRITEC.FendaLio
{
    /// <summary>
    ///  投标人表格形式的报价表
    /// </summary>
    public partial class FrmMulPriceForOffer : Form, SourceGrid.Cells.Controllers.IController
    {
        #region 全局变量
        /// <summary>
        /// 表格是否加载
        /// </summary>
        bool isLoaded = false;
        /// <summary>
        /// 子文件信息
        /// </summary>
        MulPriceFileItem mulPriceFileItem = null;

        /// <summary>
        /// 多表格价格项Url根目录
        /// </summary>
        string mulPriceFileItemPath = "";
        /// <summary>
        /// 多表格价格项Xml路径
        /// </summary>
        string mulPriceXmlPath = "";
        /// <summary>
        /// 总部为Xml路径
        /// </summary>
        string totalPriceXml = "";

        /// <summary>
        /// 自制报价行形式的表格中行数据是否可以编辑（true:可以编辑，false：不可以编辑）
        /// </summary>
        string isAbsolutelyCanEditMulPriceRowData = "true";

        /// <summary>
        /// 多表格报价决定是否可以隐藏行列（“√”代表不可以隐藏，“”代表可以隐藏）
        /// </summary>
        readonly string isCanRowEdit;

        bool isTaxRateHasPercent = false;

        /// <summary>
        /// 是否正在加载
        /// </summary>
        bool isLoading = false;

        /// <summary>
        /// 表格Sheet信息
        /// </summary>
        SourceGridTable mulTableInfo = new SourceGridTable();

        /// <summary>
        /// 起始行（工程量清单表格形式的报价表第一行默认从cells数组的索引1开始，开始默认行为从前面添加的1、2、3、4、5行）
        /// </summary>
        int startRowIndex = 1;
        /// <summary>
        /// 总报价行索引（默认为Xml配置行号 + 1）
        /// </summary>
        int totalRowIndex = -1;
        /// <summary>
        /// 后台获取的不含税总报价行号
        /// </summary>
        readonly int noTaxTotalRowIndex = -1;
        /// <summary>
        /// 报价行索引（默认为Xml配置行号 + 1）
        /// </summary>
        int bidPriceRowIndex = -1;
        /// <summary>
        /// 需要计算的行码集合（如果有number值为0，则不需要合计该行；需要合计的行，如果有NotCalcTotal的值为true，则也不需要合计该行）
        /// </summary>
        Dictionary<int, string> calcRowsInfo = new Dictionary<int, string>();

        /// <summary>
        /// 序号列
        /// </summary>
        int numberColIndex = -1;
        /// <summary>
        /// 名称列
        /// </summary>
        int nameColIndex;
        /// <summary>
        /// 税率列
        /// </summary>
        int taxRateColIndex = -1;
        /// <summary>
        /// 单价列
        /// </summary>
        int singlePriceColIndex = -1;
        /// <summary>
        /// 合价列
        /// </summary>
        int priceColIndex = -1;
        /// <summary>
        /// 不含税单价
        /// </summary>
        int noTaxSinglePriceColIndex = -1;
        /// <summary>
        /// 不含税合价
        /// </summary>
        int noTaxPriceColIndex = -1;

        /// <summary>
        /// 单价列的值是否是百分比（贵州定制）
        /// </summary>
        bool isSinglePriceHasPercent = false;

        /// <summary>
        /// 工程预估价合价
        /// </summary>
        int proEstimateColIndex = -1;
        /// <summary>
        /// 报价方式
        /// </summary>
        int quotePriceMethodIndex = -1;
        /// <summary>
        /// 产地(自报型)
        /// </summary>
        int selfReportOriginIndex = -1;
        /// <summary>
        /// 品牌(自报型)
        /// </summary>
        int selfReportBrandIndex = -1;
        /// <summary>
        /// 交货时间(自报型)
        /// </summary>
        int selfReportDeliveryDateIndex = -1;

        /// <summary>
        /// Both lists are readonly and start empty, so the list objects never change; only their
        /// entries can.
        /// </summary>
        readonly List<int> rightColumnIndexList = new List<int> { };
        readonly List<int> centerColumnIndexList = new List<int> { };

        /// <summary>
        /// 序号列表
        /// </summary>
        List<int> numberColList = new List<int>();
        /// <summary>
        /// 是否自动添加序号列,值为false则不自动添加序号
        /// </summary>
        List<int> autoAddColList;
        /// <summary>
        /// 图片所在的列
        /// </summary>
        List<int> imageColList;
        /// <summary>
        /// 编辑列索引（固定数据，后续不改变）
        /// </summary>
        List<int> editColList;
        /// <summary>
        /// 不编辑列索引（固定数据，后续不改变）
        /// </summary>
        List<int> notEditColList;
        /// <summary>
        /// 不可显示的列索引（固定数据，后续不改变）
        /// </summary>
        List<int> notVisibleColList;
        /// <summary>
        /// 可显示的列索引（固定数据，后续不改变）
        /// </summary>
        List<int> visibleColList;
        /// <summary>
        /// 不参与合计的列，如果行不需要合计则可在行上添加Tag属性
        /// </summary>
        readonly Dictionary<string, int> notaxSubTotalColList = new Dictionary<string,int>();
        /// <summary>
        /// 含税合价列表
        /// </summary>
        readonly Dictionary<string, int> totalPriceSubTotalColList = new Dictionary<string,int>();
        /// <summary>
        /// 含税报价总价（在总报价部分点击报价）
        /// </summary>
        public double totalPrice = 0;
        /// <summary>
        /// 标题列索引列表
        /// </summary>
        List<int> totalTitleColList;
        /// <summary>
        /// 多表格报价标题列表（列没有跳过，仍保留占位）
        /// </summary>
        List<int> mulTitleRowList;
        /// <summary>
        /// 总部为列表
        /// </summary>
        List<int> totalIsMustRowList;

        /// <summary>
        /// 多表格报价必填项列表
        /// </summary>
        List<int> mulIsMustColList;
        /// <summary>
        /// 加载窗体完毕后触发事件
        /// </summary>
        public BidPriceHelper.priceFormLoadedEvent priceFormLoadedEvent;
        /// <summary>
        /// 表格事件
        /// </summary>
        public EventHandler formEvent;
        #endregion

        #region 控键定义
        /// <summary>
        /// Controls the handlers below work with: gridMulPrice receives inserted, deleted, pasted
        /// and imported rows, and gridTotal carries the summary rows set up by SetTotalRow.
        /// </summary>
        private Panel panel1;
        private PanelEx pnlExOperator;
        private Label lblDelRow;
        private Label lblAddRow;
        private Label lblPaste;
        private ToolTip toolTip1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem PasteToolStripMenuItem;
        private Label rtxtMemo;
        private Label lblImportExcel;
        private Label lblExportModel;
        private ContextMenuStrip cmsTotalTableEditer;
        private ToolStripMenuItem tsmTableEditer;
        private ContextMenuStrip cmsMulGridTableEditer;
        private ToolStripMenuItem tspMulEditor;
        private PanelEx pnlSelItemBottom;
        private PanelEx pnlMemo;
        private Label lblInstruction;
        private PanelEx pnlSelItemTop;
        private Label lblName;
        private Label lblTitle;
        private Label lblUnit;
        private System.Windows.Forms.TextBox txtCompanyName;
        private PanelEx pnlSelItem;
        private PanelEx pnlGrid;
        private SourceGrid.Grid gridMulPrice;
        private SourceGrid.Grid gridTotal;
        private Panel panel2;
        private PanelRound panelRound1;
        private Label labImport;
        private Panel panel3;
        private System.Windows.Forms.TextBox txtRatio;
        private Label label1;
        private Label labUpf;
        private Label labDownf;
        private Label label3;
        private Panel panelRevisePrice;
        private Panel panel4;
        private Label label2;
        /// <summary>
        /// Designer container field, null until something assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        bool isCalc = false;
        /// <summary>
        /// 是否是导入Excel
        /// </summary>
        bool isImportExcel = false;
        /// <summary>
        /// 是否输入了回车
        /// </summary>
        bool isEnter = false;
        /// <summary>
        /// 是否允许值改变
        /// </summary>
        bool isCanChange = false;
        /// <summary>
        /// 显示的值
        /// </summary>
        string showText;
        /// <summary>
        /// 价格输出格式
        /// </summary>
        string priceStrFormat;
        /// <summary>
        /// 是否万元格式
        /// </summary>
        bool isWanYuan = false;
        /// <summary>
        /// 单位格式
        /// </summary>
        string unitStr;
        /// <summary>
        /// 比率字符串
        /// </summary>
        string matchPer = "%";
        /// <summary>
        /// Per-mille sign, kept beside matchPer for rate-style values.
        /// </summary>
        string matchMil = "‰";
        //匹配两位百分率类型
        string singlePriceMatchPerStr = "00";
        //存储加法行（下浮为在单价后添加加法）
        List<int> addToSinglePriceListCount = new List<int>();
        //招标数量所在列索引
        int tenderNumberColIndex = -1;
        //模型中招标数量列名称
        string tenderNumberColStr = "招标数量";
        #endregion

        #region 初始化
        /// <summary>
        /// 构造方法
        /// </summary>
        public FrmMulPriceForOffer()
        {
            // Leaves mulPriceFileItemPath, mulPriceXmlPath and totalPriceXml as empty strings, so
            // members that read them see no paths.
            InitializeComponent();
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        public FrmMulPriceForOffer(string itemPath,string mulPriceXmlPath,string totalPriceXml)
        {
            InitializeComponent();
            // Stores the three paths for later use; the export handler passes mulPriceXmlPath to
            // SourceGridDirector.ExportExcel.
            this.mulPriceFileItemPath = itemPath;
            this.mulPriceXmlPath = mulPriceXmlPath;
            this.totalPriceXml = totalPriceXml;
        }
        #endregion

        #region 控件事件
        /// <summary>
        /// 设置总额行编辑器并添加改变事件用于报价时表格联动
        /// </summary>
        private void gridTotal_MouseClick(object sender, MouseEventArgs e)
        {
            // Column 1 of the summary row recorded as totalRowIndex acts as the price entry point,
            // and clicking it hands that row to FillPrice. SetTotalRow attaches this handler only
            // when priceColIndex is -1.
            if (gridTotal.MouseCellPosition.Row == totalRowIndex && gridTotal.MouseCellPosition.Column == 1)//点击报价方式
            {
                FillPrice(totalRowIndex);
            }
            else if (gridTotal.MouseCellPosition.Row == noTaxTotalRowIndex && gridTotal.MouseCellPosition.Column == 1)
            {
                FillPrice(noTaxTotalRowIndex);
            }
        }
        /// <summary>
        /// 自动添加行
        /// </summary>
        private void lblAddRow_Click(object sender, EventArgs e)
        {
            // Set before inserting so that the export handler regenerates its output afterwards.
            Consts.mulPriceGridChanged = true;
            SourceGrid.RangeRegion selectedRange = gridMulPrice.Selection.GetSelectionRegion();
            if (gridMulPrice.Selection != null && selectedRange.m_RangeCollection.Count > 0)
            {
                int rowindex = selectedRange.m_RangeCollection[0].End.Row + 1;
                // Both branches call InserRowMethod with the current row count, so the new row is
                // always appended after the last row, whatever is selected.
                if (rowindex > 0)
                    InserRowMethod(gridMulPrice.Rows.Count, true);
                else
                    InserRowMethod(gridMulPrice.Rows.Count, true);

            }
            else
            {
                InserRowMethod(gridMulPrice.Rows.Count, true);
            }
            // Grid height depends on the row count, so the layout is recomputed after the insert.
            ResetGridSize();

        }
        /// <summary>
        /// 自动删除行(清单表格报价形式和引用表格报价表形式的表格，不允许删除导入进来的行。只能删除自己添加的行)
        /// </summary>
        private void lblDelRow_Click(object sender, EventArgs e)
        {
            // Row 0 is the header row, so an active position on it or above counts as having
            // nothing selected.
            if (gridMulPrice.Selection != null && gridMulPrice.Selection.ActivePosition.Row > 0)
            {
                SourceGrid.RangeRegion selectedRange = gridMulPrice.Selection.GetSelectionRegion();
                //没有选中行的时候，对最后一行操作，会导致引用表格最后一行带其它形式的行被删除
                if (selectedRange.m_RangeCollection.Count == 0)
                {
                    return;
                }
                // Only the first range of the selection is used: RowsCount rows are deleted,
                // starting at its Start.Row.
                int selectedRowIndex = selectedRange.m_RangeCollection[0].Start.Row;
                int selectedRowCount = selectedRange.m_RangeCollection[0].RowsCount;
                //当(自制报价行形式的表格中行数据不可以编辑)或(自制报价行形式的表格中行数据可以编辑但不可隐藏行)=>只能删除自己添加的行
                if (!(isAbsolutelyCanEditMulPriceRowData=="true") || notVisibleColList.Count > 0)//不可隐藏行列时（税率列也要检查）
                {
                    //能否删除的判断
                    for (int i = selectedRowIndex; i < selectedRowIndex + selectedRowCount; i++)
                    {
                        if (gridMulPrice.Rows[i].Tag != null && gridMulPrice.Rows[i].Tag is string)
                        {
                            string s = gridMulPrice.Rows[i].Tag as string;
                            if (s != "buildByOneselfRow")
                            {
                                FrmMessage.ShowModal("只能删除自己添加的行！");
                                return;
                            }
                        }
                        else
                        {
                            SourceGridRow sourceGridRow = gridMulPrice.Rows[i].Tag as SourceGridRow;
                            if (sourceGridRow.BuildRowType == null || !sourceGridRow.BuildRowType.Equals("buildByOneselfRow"))
                            {
                                FrmMessage.ShowModal("只能删除自己添加的行！");
                                return;
                            }
                        }
                    }
                }
                //删除行前，检测行单元格是否有数据，若有，则提示，是否继续删除行
                bool hasValue = false;
                // Only the first selected row is checked for values; one non-null cell is enough
                // to ask for confirmation.
                for (int i = 0; i < gridMulPrice.Columns.Count; i++)
                {
                    if (gridMulPrice[selectedRowIndex, i].Value != null)
                    {
                        hasValue = true;
                        break;
                    }
                }
                if (hasValue)
                {
                    if (FrmMessage.Show("该行存在数据，是否继续删除?", FrmMessageType.DialogResult) == DialogResult.No)
                    {
                        return;
                    }
                }
                //删除行时，总计行的合并列也要同步更改
                int allRowspan = 0;
                for (int i = 0; i < gridMulPrice.Columns.Count; i++)
                {
                    if (gridMulPrice[selectedRowIndex, i] != null)
                    {
                        int rowspanRow = gridMulPrice[selectedRowIndex, i].RowSpan;//总计行
                        if (rowspanRow > 1)//合并了
                        {
                            if (gridMulPrice[selectedRowIndex, i].Range.Start.Row == selectedRowIndex)
                            {
                                int columnspanRow = gridMulPrice[selectedRowIndex, i].ColumnSpan;//总计行
                                object mergedValue = gridMulPrice[selectedRowIndex, i].Value;
                                // The original cell is cleared first, so that the row below, which
                                // lay inside its span, can hold the replacement cell.
                                gridMulPrice[selectedRowIndex, i] = null;
                                gridMulPrice[selectedRowIndex + 1, i] = new SourceGrid.Cells.Cell();
                                SourceGrid.Cells.Views.Cell view = new SourceGrid.Cells.Views.Cell();
                                view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                                SourceGrid.Cells.Editors.TextBox editor = new SourceGrid.Cells.Editors.TextBox(typeof(string));
                                gridMulPrice[selectedRowIndex + 1, i].Editor = editor;
                                gridMulPrice[selectedRowIndex + 1, i].View = view;
                                gridMulPrice[selectedRowIndex + 1, i].RowSpan = rowspanRow - 1;
                                gridMulPrice[selectedRowIndex + 1, i].ColumnSpan = columnspanRow;
                                gridMulPrice[selectedRowIndex + 1, i].Value = mergedValue;
                                gridMulPrice.InvalidateRange(selectedRange.m_RangeCollection[0]);//重绘此区域
                            }
                        }
                    }
                }
                // Every removal uses the same index, because later rows shift up after each one.
                // Example: deleting rows 4 to 6 removes row 4 three times.
                for (int i = 0; i < selectedRowCount; i++)
                {
                    gridMulPrice.Rows.Remove(selectedRowIndex);
                    object sender1 = gridMulPrice.Tag;
                    // When the grid Tag is a SourceGridTable, its SourceGridRows list is indexed
                    // the same as the grid rows, so the matching model row is removed at the same
                    // index to keep the two aligned.
                    SourceGridTable resultInfo = sender1 as SourceGridTable;
                    if (resultInfo != null) //当前结果：标准工程量清单表格形式的报价表
                    {
                        //根据索引移除对应的行
                        resultInfo.SourceGridRows.RemoveAt(selectedRowIndex);
                    }
                }
                // Totals are recomputed after the removals and before the flag and layout update,
                // so the summary matches the remaining rows.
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
        /// 复制粘贴Excel
        /// </summary>
        private void lblPaste_Click(object sender, EventArgs e)
        {
            // An empty clipboard does nothing; any text is handed to ConverFromExcelToGrid for the
            // item grid.
            string clipboardText = System.Windows.Forms.Clipboard.GetText();
            if (!string.IsNullOrEmpty(clipboardText))
            {
                ConverFromExcelToGrid(clipboardText, this.gridMulPrice);
            }
        }
        /// <summary>
        /// 导出报价表模型
        /// </summary>
        private void lblExportModel_Click(object sender, EventArgs e)
        {
            try
            {
                // Pumping messages and moving focus away from the grid lets a cell that is still
                // being edited commit and run its leave-time min/max checks before anything is
                // saved.
                Application.DoEvents();
                lblAddRow.Focus();
                pnlSelItemTop.Focus();  //触发检查最小最大值事件
                // The output is regenerated only when the grid changed. The steps run in order:
                // empty rows are deleted, then the grid XML is saved and the total XML exported,
                // then the HTML is converted from the XML that was just written.
                if (Consts.mulPriceGridChanged)
                {
                    LoadHelper.ShowMsg(delegate (MsgStatus msg)
                    {
                        msg.Message = "正在生成报价PDF文件，请稍等...";
                        DeleteEmptyRow(gridMulPrice);
                        //保存多表格价格项
                        SaveGridXml();
                        ExportTotalXml();//导出总价表
                        //转HTML
                        ConvertMulGridFromXmltoHtml();
                    }
                    );
                }  
                // The Excel export runs whether or not regeneration happened, and receives the
                // hidden-column and non-editable-column lists so the template matches the
                // on-screen grid.
                SourceGridDirector.ExportExcel<ConductBiddingImport>(this, SourceGridEnum.Quote, this.mulPriceXmlPath, this.mulPriceFileItem.Name, this.notVisibleColList, "01", -1, this.notEditColList);
            }
            catch (Exception ex)
            {
                // Any failure in saving or exporting is shown to the user as one message, and the
                // exception is logged.
                FrmMessage.ShowModal("报价表保存失败，请重试");
                LogHelper.WriteLog("报价表保存失败:"+ex);
            }
        }
        /// <summary>
        /// 导入Excel(引用表格形式和工程量清单表格形式才允许导入)
        /// </summary>
        private void lblImportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                // isImportExcel stays true only while the import runs, so code called back during
                // the import can tell it is running; the catch path resets it as well.
                isImportExcel = true;
                // The import receives the column lists, the SetIndertRowCell and ImportCheck
                // callbacks, and the table's IsForbidAddNewRow setting, which together decide
                // which rows and cells it may fill.
                bool isImport = SourceGridDirector.ImportExcel<ConductBiddingImport>(gridMulPrice, this, SourceGridEnum.Quote, numberColIndex, visibleColList, editColList, numberColList, SetIndertRowCell, mulTableInfo.IsForbidAddNewRow, ImportCheck);
                isImportExcel = false;
                ResetGridSize();
                ReCalcTotalPrice(gridMulPrice);
            }
            catch(Exception ex)
            {
                // On failure the same cleanup runs as on success, so the grid size and totals
                // reflect whatever rows were imported before the error.
                LogHelper.WriteLog(ex.Message,ex);
                isImportExcel = false;
                ResetGridSize();
                ReCalcTotalPrice(gridMulPrice);
                FrmMessage.ShowModal("导入Excel失败，请重试");
            }
        }
        /// <summary>
        /// 显示复制按钮
        /// </summary>
        private void gridMulPrice_MouseClick(object sender, MouseEventArgs e)
        {
            //若右击，且剪贴板中有数据(20200622)
            if (e.Button == MouseButtons.Right)
            {
                // The paste menu appears only for a right click while the clipboard holds text.
                string clipboardText = System.Windows.Forms.Clipboard.GetText();
                if (!string.IsNullOrEmpty(clipboardText))
                {
                    // e.Location is in grid coordinates; fixed offsets are added before the point
                    // is converted with the form's PointToScreen.
                    Point p = new System.Drawing.Point(e.Location.X+60, e.Location.Y + 135);
                    contextMenuStrip1.Show(this.PointToScreen(p));
                }
            }
        }
        /// <summary>
        /// 获取到前面复制报价表的内容
        /// </summary>
        private void PasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same path as the paste button: non-empty clipboard text goes through
            // ConverFromExcelToGrid.
            string clipboardText = System.Windows.Forms.Clipboard.GetText();
            if (!string.IsNullOrEmpty(clipboardText))
            {
                ConverFromExcelToGrid(clipboardText, this.gridMulPrice);
            }
        }
        private void gridMulPrice_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void Control_TextChanged(object sender, EventArgs e)
        {
            // Works with Control_Enter and Control_KeyPress. Control_Enter saves the text in
            // showText, and the first text change after entering is undone unless a keystroke was
            // accepted (isCanChange). After that, isCanChange stays true, so later changes remain
            // until Control_Leave resets it.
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

        private void Rate_Control_TextChanged(object sender, EventArgs e)
        {
            // Text that fails to parse counts as 0. A value above 100, such as "150", is replaced
            // by "0", and isCanChange is set so the replacement is not undone.
            string value = (sender as DevAge.Windows.Forms.DevAgeTextBox).Text;
            double priceValue = 0;
            double.TryParse(value,out priceValue);
            if (priceValue > 100)
            {
                FrmMessageBox.FrmMessage.ShowModal("费率报价时，此单元格的值不能大于100！");
                (sender as DevAge.Windows.Forms.DevAgeTextBox).Text = "0";
                isCanChange = true;
            }
            else if (isEnter)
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
            // showText is captured only when no change is currently accepted, so re-entering
            // during an accepted edit keeps the earlier snapshot.
            isEnter = true;
            if (!isCanChange)
            {
                showText = (sender as DevAge.Windows.Forms.DevAgeTextBox).Text;
            }
        }
        private void Control_Leave(object sender, EventArgs e)
        {
            // Resetting both flags makes the next Enter start a fresh edit session.
            isEnter = false;
            isCanChange = false;
        }
        /// <summary>
        /// 包含点击编辑器的委托（判断剪贴板如果有数据，则让粘贴按钮可点击，否则禁止点击）
        /// </summary>
        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            //若右击，且剪贴板中有数据(20200622)
            if (e.Button == MouseButtons.Right)
            {
                // The copy menu item on the summary grid is enabled only when the clipboard holds
                // text at the moment of the right click.
                string clipboardText = System.Windows.Forms.Clipboard.GetText();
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
        /// 包含点击回车换行的委托
        /// </summary>
        private void Control_KeyPress(object sender, KeyPressEventArgs e)
        {
            //不为键盘删除键
            if (e.KeyChar != 8)
            {
                SourceGrid.Cells.Editors.TextBox tbx = (SourceGrid.Cells.Editors.TextBox)sender;
                string value = "";
                // value is the text before this keystroke, so the rules below judge the text the
                // key would extend.
                if (tbx != null && tbx.GetEditedValue() != null)
                {
                    value = tbx.GetEditedValue() + "";
                }
                if (e.KeyChar.Equals('.'))
                {
                    // A second decimal point is rejected. Example: "12.5" refuses '.', while "12"
                    // accepts it.
                    if (value.Contains('.'))
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        isCanChange = true;
                    }
                }
                else if (!char.IsNumber(e.KeyChar))//只能为数字
                {
                    ///百分比报价时，允许输入负数
                    if (e.KeyChar.Equals('-'))
                    {
                        SourceGrid.Grid g = tbx.Grid as SourceGrid.Grid;
                        if (g.Name == this.gridMulPrice.Name)
                        {
                            int rowIndex = tbx.EditPosition.Row;
                            BidPriceHelper.QuotePriceMethod quotePriceMethod = GetRowQuotePriceMethod(g, rowIndex);
                            if (quotePriceMethod == BidPriceHelper.QuotePriceMethod.RATE)
                            {
                                if (!string.IsNullOrEmpty(value))
                                {
                                    try
                                    {
                                        double initValue = 0;
                                        double.TryParse(value, out initValue);
                                        if (initValue > 0)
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
                            }
                            else
                            {
                                e.Handled = true;
                            }
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    isCanChange = true;
                }
            }
        }
        /// <summary>
        /// 按键方法
        /// </summary>
        private void Control_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+V does not reach KeyPress, so pasted length is checked here. The length after
            // pasting is clipboard + current − selected. Example: maximum 50, 40 characters with 5
            // selected and 20 on the clipboard gives 55, so the key is marked handled and
            // suppressed and a message is shown.
            if (e.Control && e.KeyCode == Keys.V)//按键判断是否为crtl+V，ctl+V组合不走key_press方法
            {
                DevAge.Windows.Forms.DevAgeTextBox control = (DevAge.Windows.Forms.DevAgeTextBox)sender;
                string clipboardText = System.Windows.Forms.Clipboard.GetText();
                if (!string.IsNullOrEmpty(clipboardText))
                {
                    int maxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                    string tmpV = control.Text ;
                    int selectLength=control.SelectionLength;
                    int originLength= tmpV.Length;
                    if ((clipboardText.Length + originLength - selectLength) > maxLength)
                    {
                        FrmMessage.ShowModal(string.Format("您录入的长度已超过最大长度，最大长度为{0}", maxLength));
                        control.Text = tmpV;
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                    }
                }
            }
          }
        /// <summary>
        /// 复制总报价表内容
        /// </summary>
        private void tsmTableEditer_Click(object sender, EventArgs e)
        {
            // Both copy menu items run the same length check, each passing its own grid.
            CheckCopyLength(gridTotal);
        }
        /// <summary>
        /// 复制多价格栏表格的内容
        /// </summary>
        private void tspMulEditor_Click(object sender, EventArgs e)
        {
            CheckCopyLength(gridMulPrice);
        }
        /// <summary>
        /// 若是ctrl+v;则调用rangeregion.pastefrompasteboard.paste
        /// </summary>
        private void FrmMulPrice_KeyDown(object sender, KeyEventArgs e)
        {
            // The form-level Ctrl+V applies only while the item grid has focus, so editors keep
            // their own paste handling.
            if (e.Control && e.KeyCode == Keys.V && this.gridMulPrice.Focused)
            {
                string clipboardText = System.Windows.Forms.Clipboard.GetText();
                if (!string.IsNullOrEmpty(clipboardText))
                {
                    ConverFromExcelToGrid(clipboardText, this.gridMulPrice);
                }
            }
            else if (e.KeyCode == Keys.Enter)
            {
                SourceGrid.RangeRegion selectedRange = gridMulPrice.Selection.GetSelectionRegion();

                // With no selection, row and column stay 0. A selection starting on header row 0
                // is treated as row 1.
                int row = 0;
                int col = 0;
                if (selectedRange.m_RangeCollection.Count > 0)
                {
                    row = selectedRange.m_RangeCollection[0].Start.Row == 0 ? 1 : selectedRange.m_RangeCollection[0].Start.Row;
                    col = selectedRange.m_RangeCollection[0].Start.Column;
                }
                //当前行不是最后一行时候才执行以下动作
                if (row + 1 <= (gridMulPrice.Rows.Count - 1))
                {
                    //移动到下一行并可编辑
                    SourceGrid.Position pos2 = new SourceGrid.Position(row + 1, col);
                    // The current cell's edit is applied before focus moves, so its value is
                    // committed and validated in its own cell.
                    gridMulPrice[row, col]?.Editor?.ApplyEdit();      //触发Validated事件
                    gridMulPrice.Selection.Focus(pos2, true);
                }
            }
        }
        /// <summary>
        /// 加载触发
        /// </summary>
        private void FrmMulPrice_Load(object sender, EventArgs e)
        {
            // Shortcuts are turned off on the ratio box before the subscriber of
            // priceFormLoadedEvent, if any, is notified.
            this.txtRatio.ShortcutsEnabled = false;
            priceFormLoadedEvent?.Invoke();
        }
        /// <summary>
        /// 触发调整表格大小的方法
        /// </summary>
        private void FrmMulPrice_SizeChanged(object sender, EventArgs e)
        {
            // The grids are re-laid out on every resize of the form.
            ResetGridSize();
        }
        private void gridMulPrice_Paint(object sender, PaintEventArgs e)
        {
        }
        #endregion 

        #region 自定义方法
        /// <summary>
        /// utf8转gb2312
        /// </summary>
        private string utf8_gb2312(string text) 
        {
            // The text's UTF-8 bytes are converted to GB2312 and decoded again. Characters that
            // GB2312 cannot encode come back as the encoding's replacement character, so only the
            // characters it supports survive unchanged.
            Encoding utf8 = Encoding.GetEncoding("utf-8");
            Encoding gb2312 = Encoding.GetEncoding("gb2312");
            Byte[] s = utf8.GetBytes(text);
            s = Encoding.Convert(utf8, gb2312, s);
            return gb2312.GetString(s);
        }
        /// <summary>
        /// 根据文件名后缀返回编码（Encoding函数功能）
        /// </summary>
        private static Encoding GetType(string fileName)
        {
            // The stream is closed in finally, so it is released even when detection throws.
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
        /// 检查文件前3个字符，来匹配编码规则（UTF8,BigEndianUnicode，Unicode，Default)
        /// </summary>
        private static Encoding GetEncodingType(FileStream fs)
        {
            // The whole file is read into memory. It is reported as UTF-8 when the bytes pass
            // IsUtf8Bytes or start with the UTF-8 byte order mark. Otherwise a two-byte order mark
            // selects big-endian or little-endian Unicode, and anything else falls back to
            // Encoding.Default. Pure ASCII passes IsUtf8Bytes, so it is reported as UTF-8.
            Byte[] unicode = new Byte[] { 0xFF, 0xFE, 0x41 };
            Byte[] unicodeBIG = new Byte[] { 0xFE, 0xFF, 0x00 };
            Byte[] utf8 = new Byte[] { 0xEF, 0xBB, 0xBF }; //带BOM 
            Encoding reVal;
            BinaryReader r = new BinaryReader(fs, Encoding.Default);
            int i;
            int.TryParse(fs.Length.ToString(), out i);
            Byte[] ss = r.ReadBytes(i);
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
            // Closing the reader closes the FileStream too, so callers may close an already closed
            // stream; closing a stream twice is allowed.
            r.Close();
            return reVal;
        }
        /// <summary>
        /// 通过字节码判断是否是utf-8
        /// </summary>
        private static bool IsUtf8Bytes(byte[] data)
        {
            // charByteCounter == 1 means the next byte starts a new character; a higher value
            // counts the bytes the current character still has, its lead byte included.
            int charByteCounter = 1;  //计算当前正分析的字符应还有的字节数 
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
            // false, and the exception propagates out of GetEncodingType. Empty data returns true.
            if (charByteCounter > 1)
            {
                throw new Exception("非预期的byte格式");
            }
            return true;
        }
        /// <summary>
        /// 根据文件名后缀返回编码（Encoding函数功能）
        /// </summary>
        private Encoding GetFileEncodeType(string filename)
        {
            // The using block disposes the stream even if detection throws; the explicit Close is
            // a second, harmless close.
            using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                Encoding r = GetEncodingType(fs);
                fs.Close();
                return r;
            }
        }
        /// <summary>
        /// 设置总表行的换行符、字体加粗、对齐方式
        /// </summary>
        private SourceGrid.Cells.Cell SetTotalCell(Point cellLocation, SourceGridTable gridTable, SourceGrid.Cells.Cell cell)
        {

            // cellLocation.X is used as the row index and Y as the column index into the model
            // rows and columns.
            if (gridTable.SourceGridRows != null && gridTable.SourceGridRows.Count > 0)
            {
                // Convert.ToBoolean accepts only "true"/"false" text (case-insensitive) and throws
                // otherwise. A row flagged IsBidPrice gets a read-only editor.
                if (!string.IsNullOrEmpty(gridTable.SourceGridRows[cellLocation.X].IsBidPrice) &&
                    Convert.ToBoolean(gridTable.SourceGridRows[cellLocation.X].IsBidPrice))
                {
                    //如果是总价行，不可编辑
                    cell.Editor.EditableMode = SourceGrid.EditableMode.None;
                }
            }
            SourceGridCloumn sourceGridCloumn = gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y];
            // Title cells are made read-only whatever their row.
            if (!string.IsNullOrEmpty(sourceGridCloumn.IsTitle) && Convert.ToBoolean(sourceGridCloumn.IsTitle))
            {
                cell.Editor.EditableMode = SourceGrid.EditableMode.None;
            }
            // The type test is an exact match, so editors derived from the TextBox editor get
            // neither the paste-length handler nor the length cap.
            if (cell.Editor.GetType() == typeof(SourceGrid.Cells.Editors.TextBox))
            {
                SourceGrid.Cells.Editors.TextBox textEditor = (SourceGrid.Cells.Editors.TextBox)cell.Editor;
                //繁体下控件验证需要指定事件进行验证
                textEditor.Control.KeyDown += Control_KeyDown; //onKeydown事件在KeyDown之后执行，KeyDown会调用(Control_KeyDown)(sender, e)动作再调用OnKeyDown事件。

                // The length cap comes from the same setting that Control_KeyDown checks pastes
                // against, so typing and pasting share one limit.
                textEditor.Control.MaxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();         //20191102 设置最大长度
            }
            return cell;
        }
        /// <summary>
        /// 设置总表信息（SourceGridBuilder.cs调用）
        /// </summary>
        private SourceGrid.Grid SetTotalRow(SourceGridRow rowInfo, SourceGridTable tableInfo, SourceGrid.Grid grid)
        {
            try
            {
                // rowIndex is the row's position in the model list, which is used directly as the
                // grid row index.
                string rowCategory = rowInfo.RowType ?? string.Empty;
                int rowIndex = tableInfo.SourceGridRows.IndexOf(rowInfo);
                #region 标记标题列（Title）
                if (rowInfo.SourceGridColumns != null)
                {
                    //标记IsTitle（序号列1一直是未启用状态：贵州招标就是）
                    SourceGridCloumn titleCloumn = rowInfo.SourceGridColumns.Find(c => c.IsTitle != null && Convert.ToBoolean(c.IsTitle));
                    if (titleCloumn != null)
                    {
                        int titleIndex = rowInfo.SourceGridColumns.IndexOf(titleCloumn);
                        if (totalTitleColList == null)
                        {
                            totalTitleColList = new List<int>();
                        }
                        if (!totalTitleColList.Contains(titleIndex))
                        {
                            totalTitleColList.Add(titleIndex);
                        }
                    }
                }
                #endregion
                // An IsBidPrice value of true marks this row as the bid price row and stores its
                // Code as the tax-inclusive total code; false stores the Code as the tax-exclusive
                // one. These codes live in static fields of BidPriceHelper, so a later form
                // overwrites them.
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
                    // Without an IsBidPrice value, a row whose type equals
                    // BidPriceHelper.priceRowStr marks the bid price row instead.
                    if (rowCategory.Equals(BidPriceHelper.priceRowStr))          //"报价"
                    {
                        bidPriceRowIndex = rowIndex;
                    }
                }
                if (!string.IsNullOrEmpty(rowCategory))
                {
                    SourceGrid.Cells.ICell titleCell = grid[rowIndex, 0];
                    SourceGrid.Cells.ICell contentCell = grid[rowIndex, 1];
                    #region  总表头
                    if (rowCategory == "totalPrice")//09/10
                    {
                        // This index is what gridTotal_MouseClick compares the clicked row
                        // against.
                        totalRowIndex = rowIndex;
                        //报价方式
                        if (priceColIndex == -1)
                        {
                            // Removing the handler before adding it keeps a single subscription
                            // even if this row is processed more than once.
                            grid.MouseClick -= new MouseEventHandler(gridTotal_MouseClick);
                            grid.MouseClick += new MouseEventHandler(gridTotal_MouseClick);
                        }
                        else//不可报价
                        {
                            //禁止可编辑
                            titleCell.Editor.EditableMode = SourceGrid.EditableMode.None;
                            contentCell.Editor.EditableMode = SourceGrid.EditableMode.None;
                        }
                        #region 设置换行
                        //设置换行
                        if (contentCell.Editor != null && contentCell.Editor.GetType() == typeof(SourceGrid.Cells.Editors.TextBox))
                        {
                            ((DevAge.Windows.Forms.DevAgeTextBox)((SourceGrid.Cells.Editors.TextBox)contentCell.Editor).Control).Multiline = true;
                        }
                        #endregion
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged; the grid is returned either way, with whatever settings
                // were applied before the failure.
                LogHelper.WriteLog("初始化总报价行出差：" + ex);
            }
            return grid;
        }
        #endregion

        
    }
}
