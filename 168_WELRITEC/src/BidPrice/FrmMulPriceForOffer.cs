/*
 * Drives a multi-item bid price form: gridMulPrice holds the editable rows and gridTotal holds the
 * summary rows built from a SourceGridTable model. Toolbar labels and context menus add and delete
 * rows, paste clipboard text, import Excel, and export an Excel template; add and delete set
 * Consts.mulPriceGridChanged, and export regenerates the XML and HTML files only while that flag
 * is set. Cell editors share a small state machine (isEnter, isCanChange, showText) across Enter,
 * KeyPress, TextChanged and Leave, so text that changes without an accepted keystroke is reverted.
 * SetTotalRow and SetTotalCell set up gridTotal rows and cells and record the row indexes that the
 * click and delete handlers compare against later. Static helpers detect a file's text encoding
 * from its bytes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WELRITEC.PriceModels;
using SourceGrid;
using SourceGrid.Cells.Editors;
using DevAge.Windows.Forms;
using WELRITEC.BidPriceLibrary.Model;
using System.IO;
using WELRITEC.FrmMessageBox;
using WELRITEC.BaseLibrary;
using DevAge.Drawing;
using Aspose.Words;
using Aspose.Words.Markup;
using WELRITEC.BidPrice.Common;
using DevAge.Drawing.VisualElements;
using WELRITEC.EditorPlugins.Services.DAO;
using WELRITEC.EditorPlugins;
using Comm.Library.Log;
using DevAge.Drawing.Borders;
using WELRITEC.BidPriceLibrary.Engine;
using Comm.Library.AsposeHelper;
using WELRITEC.EditorPlugins.Bidding.DataModels;
using WELRITEC.BidPriceLibrary.BusinessLogic.SourceGridBuilder;
using WELRITEC.BidPriceLibrary.Enums;
using WELRITEC.BidPriceLibrary.FileHelper;
using Comm.Library.XML;

namespace WELRITEC.BidPrice
{
    /// <summary>
    /// 功能描述： 多分项报价表
    /// </summary>
    public partial class FrmMulPriceForOffer : Form, SourceGrid.Cells.Controllers.IController
    {
        #region 私有变量

        /// <summary>
        /// 是否加载完成
        /// </summary>
        private bool isLoaded;

        /// <summary>
        /// 多分项报价文件项
        /// </summary>
        private MulPriceFileItem mulPriceFileItem;
        /// <summary>
        /// Item, grid XML and total XML paths; the three-argument constructor sets them.
        /// </summary>
        private string mulPriceFileItemPath = "";
        private string mulPriceXmlPath = "";
        private string totalPriceXml = "";
        /// <summary>
        /// Held as text and compared with "true"; only when it equals "true" and no columns are
        /// hidden can lblDelRow_Click delete any row without checking the row tags.
        /// </summary>
        private string isAbsolutelyCanEditMulPriceRowData = "true";   //是否可以增加和删除行
        private readonly string isCanRowEdit;  //是否可增删（用于区分工程量清单添加的活动和专家项）


        /// <summary>
        /// In-memory table model for the multi-item grid; its IsForbidAddNewRow flag is passed to
        /// the Excel import.
        /// </summary>
        private SourceGridTable mulTableInfo = new SourceGridTable(); //分项报价表
        private int startRowIndex = 1; //首行序号
        /// <summary>
        /// Index in gridTotal of the row whose RowType is "totalPrice", set by SetTotalRow; -1
        /// until such a row is seen.
        /// </summary>
        private int totalRowIndex = -1; //含税总报价行
        private readonly int noTaxTotalRowIndex = -1; //不含税总报价行
        /// <summary>
        /// Index of the bid price row, taken from IsBidPrice when it is set, otherwise from RowType
        /// matching BidPriceHelper.priceRowStr.
        /// </summary>
        private int bidPriceRowIndex = -1; //报价行
        private int numberColIndex = -1; //序号列

        private int taxRateColIndex = -1; //税率列

        //报价列
        private int singlePriceColIndex = -1;
        /// <summary>
        /// Total-price column of the multi-item grid; SetTotalRow checks it against -1 to decide
        /// whether the total row is locked or filled by clicking.
        /// </summary>
        private int priceColIndex = -1;
        private int noTaxSinglePriceColIndex = -1; //不含税单价
        private int noTaxPriceColIndex = -1; //不含税单价
        private bool isSinglePriceHasPercent = false;

        private int proEstimateColIndex = -1; //项目预估价
        //多分项报价表新增三个信息项
        private int quotePriceMethodIndex = -1;
        private int selfReportOriginIndex = -1;
        private int selfReportBrandIndex = -1;
        private int selfReportDeliveryDateIndex = -1;
        /// <summary>
        /// Keyed by gridMulPrice row index, so the keys must be shifted whenever a row is removed
        /// (see lblDelRow_Click).
        /// </summary>
        private Dictionary<int, string> calcRowsInfo = new Dictionary<int, string>();

        private readonly List<int> rightColumnIndexList = new List<int>(); //右对齐列索引集合

        private readonly List<int> centerColumnIndexList = new List<int>(); // 居中列索引集合     

        private bool isTaxRateHasPercent; //税率是否包含%

        /// <summary>
        /// isImportExcel is true only while lblImportExcel_Click runs the import, and is reset on
        /// both the success and failure paths.
        /// </summary>
        private bool isLoading = false;
        private bool isCalc = false;
        private bool isImportExcel = false;
        public BidPriceHelper.priceFormLoadedEvent priceFormLoadedEvent;
        /// <summary>
        /// isEnter, isCanChange and showText together guard editor text: Enter records showText, an
        /// accepted key sets isCanChange, the first TextChanged reverts to showText unless
        /// isCanChange is set, and Leave clears both flags.
        /// </summary>
        private bool isEnter = false;
        private bool isCanChange = false;
        private string showText;
        private string priceStrFormat;
        private bool isWanYuan = false;
        private string unitStr;

        private int nameColIndex = 0;
        /// <summary>
        /// Column index lists passed to the import, export and delete routines; when
        /// notVisibleColList has any entries, deletion is restricted to rows the user added.
        /// </summary>
        private List<int> autoAddColList;
        private List<int> imageColList;
        private List<int> editColList;
        private List<int> notEditColList;
        private List<int> notVisibleColList;
        private List<int> visibleColList;
        private List<int> numberColList = new List<int>(); //序号列集合
        private readonly Dictionary<string, int> notaxSubTotalColList = new Dictionary<string, int>();//记录不含税总投标报价行index和config的SourceGridColumnType的任务显示列index
        /// <summary>
        /// Created lazily by SetTotalRow and holds, without duplicates, the first title column
        /// index found in each total row.
        /// </summary>
        private List<int> totalTitleColList;
        private List<int> mulTitleRowList;
        private readonly Dictionary<string, int> totalPriceSubTotalColList = new Dictionary<string, int>();//记录含税总投标报价行index和config的SourceGridColumnType的任务显示列index
        public double totalPrice = 0;
        public EventHandler formEvent;
        string matchPer = "%";
        string matchMil = "‰";
        string singlePriceMatchPerStr = "00";

        List<int> addToSinglePriceListCount = new List<int>();
        private List<int> totalIsMustRowList;
        private List<int> mulIsMustColList;
        private int tenderNumberColIndex = -1;
        private string tenderNumberColStr = "招标数量";
        #endregion 私有变量

        #region 构造函数

        #region 销毁组件集合
        /// <summary>
        /// Designer container for components that the form disposes.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion 销毁组件集合

        #region 界面控件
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
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label2;
        #endregion 界面控件


        /// <summary>
        /// 标准构造函数，列出初始化了的属性和事件
        /// </summary>
        public FrmMulPriceForOffer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="itemPath">存储路径</param>
        public FrmMulPriceForOffer(string itemPath, string mulPriceXmlPath, string totalPriceXml)
        {
            InitializeComponent();
            // Only the three-argument constructor stores the paths; the parameterless one leaves
            // them as empty strings.
            mulPriceFileItemPath = itemPath;
            this.mulPriceXmlPath = mulPriceXmlPath;
            this.totalPriceXml = totalPriceXml;
        }
        #endregion 构造函数

        #region 总报价相关私有方法

        /// <summary>
        /// Attached by SetTotalRow only when priceColIndex is -1; a click on column 1 of a recorded
        /// total row runs FillPrice for that row.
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
        #endregion 总报价相关私有方法
        #region 右键菜单事件方法
        /// <summary>
        /// Both branches of the selection test pass gridMulPrice.Rows.Count, so a new row is always
        /// appended at the end, whatever is selected.
        /// </summary>
        private void lblAddRow_Click(object sender, EventArgs e)
        {
            // Marks the grid as dirty so that the next export rebuilds the XML and HTML files
            // before it writes Excel.
            Consts.mulPriceGridChanged = true;
            var range = gridMulPrice.Selection.GetSelectionRegion();
            if (gridMulPrice.Selection != null && range.m_RangeCollection.Count > 0)
            {
                var startRow = range.m_RangeCollection[0].End.Row + 1;
                if (startRow > 0)
                    InserRowMethod(gridMulPrice.Rows.Count);
                else
                    InserRowMethod(gridMulPrice.Rows.Count);
            }
            else
            {
                InserRowMethod(gridMulPrice.Rows.Count);
            }
            // Resizes the grid so that the appended row is laid out.
            ResetGridSize();
        }



        #region 删除一行


        /// <summary>
        /// Deletes the rows in the first selected range, keeping gridMulPrice, the table model held
        /// in its Tag, and calcRowsInfo in step, then recalculates the totals.
        /// </summary>
        private void lblDelRow_Click(object sender, EventArgs e)
        {

            // Row 0 is the header, so an active position on it or no selection shows the prompt
            // instead.
            if (gridMulPrice.Selection != null && gridMulPrice.Selection.ActivePosition.Row > 0)
            {
                RangeRegion region = gridMulPrice.Selection.GetSelectionRegion();

                if (region.m_RangeCollection.Count == 0) return;

                // Only the first range of the selection is used; its start and row count give the
                // block to delete.
                int startRow = region.m_RangeCollection[0].Start.Row;
                int count = region.m_RangeCollection[0].RowsCount;
                // Excludes the header from the block: a selection starting at row 0 with 3 rows
                // becomes startRow 1 with count 2.
                if (startRow < 1)
                {
                    count -= 1 - startRow;
                    startRow = 1;
                }
                bool isCanDelete = false;
                // In restricted mode each row is checked in turn, and the first row that was not
                // user-added aborts the whole delete before anything is removed.
                if (isAbsolutelyCanEditMulPriceRowData == "true" && notVisibleColList.Count <= 0)
                {
                    isCanDelete = true;
                }
                if (!isCanDelete)
                {
                    for (int i = startRow; i < startRow + count; i++)
                    {
                        // A row's Tag is either the marker string or a SourceGridRow model; in
                        // both cases only "buildByOneselfRow" counts as user-added.
                        if (gridMulPrice.Rows[i].Tag != null && gridMulPrice.Rows[i].Tag is string)
                        {
                            string tag = gridMulPrice.Rows[i].Tag as string;
                            if (tag != "buildByOneselfRow")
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


                // Only the first row of the block is inspected for data; any non-null cell
                // triggers the confirmation.
                bool isExistsData = false;
                for (int j = 0; j < gridMulPrice.Columns.Count; j++)
                {
                    if (gridMulPrice[startRow, j].Value != null)
                    {
                        isExistsData = true;
                        break;
                    }
                }
                if (isExistsData)
                {
                    if (FrmMessage.Show("该行存在数据，是否继续删除?", FrmMessageType.YesNo) == DialogResult.No)
                    {
                        return;
                    }
                }


                #region 重新定位第一行数据，如果有含税的话
                //拿到当前行
                //看行跨度
                //删除当前行，并且下一行赋值。
                for (int i = 0; i < gridMulPrice.Columns.Count; i++)
                {
                    if (gridMulPrice[startRow, i] != null)
                    {
                        int RowSpanCount = gridMulPrice[startRow, i].RowSpan;
                        if (RowSpanCount > 1)
                        {
                            if (gridMulPrice[startRow, i].Range.Start.Row == startRow)
                            {
                                var CurrentCellClumpSpanCount = gridMulPrice[startRow, i].ColumnSpan;
                                var CurrentCellValue = gridMulPrice[startRow, i].Value;
                                gridMulPrice[startRow, i] = null;
                                //删除本行处理，将数据移到下一行。
                                gridMulPrice[startRow + 1, i] = new SourceGrid.Cells.Cell();
                                SourceGrid.Cells.Views.Cell view = new SourceGrid.Cells.Views.Cell();
                                view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                                SourceGrid.Cells.Editors.TextBox edit = new SourceGrid.Cells.Editors.TextBox(typeof(System.String));
                                gridMulPrice[startRow + 1, i].Editor = edit;
                                gridMulPrice[startRow + 1, i].View = view;

                                gridMulPrice[startRow + 1, i].RowSpan = RowSpanCount - 1;
                                gridMulPrice[startRow + 1, i].ColumnSpan = CurrentCellClumpSpanCount;
                                gridMulPrice[startRow + 1, i].Value = CurrentCellValue;
                                gridMulPrice.InvalidateRange(region.m_RangeCollection[0]);
                            }
                        }
                    }
                }
                #endregion
                // The index stays at startRow because each removal shifts the following rows up,
                // so count removals delete the whole block.
                for (int k = 0; k < count; k++)
                {
                    gridMulPrice.Rows.Remove(startRow);
                    // Drops the entry for the removed row and moves higher keys down by one; keys
                    // {3, 5} become {4} when row 3 is removed.
                    calcRowsInfo = calcRowsInfo.Where(kv => kv.Key != startRow).ToDictionary(kv => kv.Key > startRow ? kv.Key - 1 : kv.Key, kv => kv.Value);

                    var grid = gridMulPrice.Tag as SourceGridTable;
                    if (grid != null)
                    {
                        // Removes the model row at the same index, which assumes the model rows
                        // line up one-for-one with the grid rows.
                        grid.SourceGridRows.RemoveAt(startRow);
                    }
                }

                // Totals depend on the remaining rows, so they are recalculated after every
                // delete.
                ReCalcTotalPrice(gridMulPrice);

                Consts.mulPriceGridChanged = true;
                ResetGridSize();
            }
            else
            {
                FrmMessage.ShowModal("请选择需要删除的行");
            }


        }
        #endregion

        /// <summary>
        /// Pastes clipboard text into gridMulPrice only when the clipboard holds non-empty text.
        /// </summary>
        private void lblPaste_Click(object sender, EventArgs e)
        {
            String clipboardData = Clipboard.GetText();
            if (!string.IsNullOrEmpty(clipboardData))
            {
                ConverFromExcelToGrid(clipboardData, gridMulPrice);
            }
        }

        private void lblExportModel_Click(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.Application.DoEvents();

                this.lblAddRow.Focus();
                this.pnlSelItemTop.Focus();
                // When the grid has changed, it drops empty rows, saves the grid XML, exports the
                // total XML and converts the grid to HTML, in that order and inside a progress
                // message, before the Excel export reads mulPriceXmlPath.
                if (Consts.mulPriceGridChanged)
                {
                    WELRITEC.FormBase.Common.LoadHelper.ShowMsg((msg) =>
                    {
                        msg.Message = "正在生成报价PDF文件，请稍等...";
                        DeleteEmptyRow(this.gridMulPrice);
                        SaveGridXml();
                        ExportTotalXml();
                        ConvertMulGridFromXmltoHtml();
                    }, null);
                }
                SourceGridDirector.ExportExcel<ConductBidding>(this, SourceGridEnum.MulPrice, mulPriceXmlPath, mulPriceFileItem.Name, notVisibleColList, "01", -1, notEditColList, null, "");
            }
            catch (Exception ex)
            {
                FrmMessage.ShowModal("报价表保存失败，请重试");
                LogHelper.WriteLog("报价表保存失败:" + ex);

            }
        }

        private void lblImportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                isImportExcel = true;
                // SetIndertRowCell and ImportCheck are passed as callbacks for the cells of
                // inserted rows and for checking values during the import.
                bool flag = SourceGridDirector.ImportExcel<ConductBidding>(gridMulPrice, this, SourceGridEnum.MulPrice, numberColIndex, visibleColList, editColList, numberColList, SetIndertRowCell, mulTableInfo.IsForbidAddNewRow, ImportCheck);
                isImportExcel = false;
                ResetGridSize();
                // The grid is resized and the totals recalculated only after the flag is cleared.
                ReCalcTotalPrice(gridMulPrice);
            }
            catch (Exception ex)
            {
                isImportExcel = false;
                FrmMessage.ShowModal("导入Excel失败，请重试");
                LogHelper.WriteLog(ex.Message, ex);
            }
        }        
        #endregion 右键菜单事件方法

        #region grid右键菜单事件
        /// <summary>
        /// grid右键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridMulPrice_MouseClick(object sender, MouseEventArgs e)
        {

            // Shows the paste menu on right-click only when the clipboard holds text; e.Location
            // is relative to the grid while PointToScreen is the form's, so a fixed offset is
            // added first.
            if (e.Button == MouseButtons.Right)
            {
                String clipboardData = Clipboard.GetText();
                if (!string.IsNullOrEmpty(clipboardData))
                {
                    Point point = new Point(e.Location.X + 60, e.Location.Y + 135);
                    contextMenuStrip1.Show(PointToScreen(point));
                }
            }


        }

        /// <summary>
        /// Same paste path as the toolbar label and Ctrl+V: clipboard text goes through
        /// ConverFromExcelToGrid.
        /// </summary>
        private void PasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            String clipboardData = Clipboard.GetText();
            if (!string.IsNullOrEmpty(clipboardData))
            {
                ConverFromExcelToGrid(clipboardData, gridMulPrice);
            }
        }

        #endregion grid右键菜单事件

        private void gridMulPrice_MouseDown(object sender, MouseEventArgs e)
        {
        }

        #region
        /// <summary>
        /// 控件改变是判断改变是否合法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_TextChanged(object sender, EventArgs e)
        {
            //清空未进入显示文本编辑状态时不能编辑
            if (isEnter)
            {
                // The first change after entering the editor is accepted only if a key handler has
                // already set isCanChange; otherwise the text recorded in showText is restored,
                // and either way later changes pass.
                isEnter = false;
                if (!isCanChange)
                {
                    (sender as DevAgeTextBox).Text = showText;
                }
                isCanChange = true;
            }
        }
        /// <summary>
        /// 费率控件改变是判断改变是否合法
        /// </summary>
        private void Rate_Control_TextChanged(object sender, EventArgs e)
        {
            // Text that cannot be parsed leaves num at 0 and passes this check; "120" is replaced
            // with "0" after a message.
            string text = (sender as DevAgeTextBox).Text;
            double num = 0;
            double.TryParse(text, out num);
            if (num > 100)
            {
                FrmMessageBox.FrmMessage.ShowModal("费率报价时，此单元格的值不能大于100！");
                (sender as DevAgeTextBox).Text = "0";
                // Sets isCanChange so that the forced "0" is not reverted by the guard on a later
                // change.
                isCanChange = true;
            }
            else
            {
                //清空未进入显示文本编辑状态时不能编辑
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
        }


        /// <summary>清空未进入显示文本编辑状态时不能编辑
        /// 进入控件时记录默认值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_Enter(object sender, EventArgs e)
        {
            // showText is recorded only while no accepted keystroke is pending, so re-entering
            // after a change does not overwrite the baseline.
            isEnter = true;
            if (!isCanChange)
            {
                showText = (sender as DevAgeTextBox).Text;
            }
        }
        /// <summary>
        /// 离开时清楚临时字段
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_Leave(object sender, EventArgs e)
        {
            // Clears the flags so that the next editor session starts with a fresh baseline.
            isEnter = false;
            isCanChange = false;
        }

        /// <summary>
        /// 右键复制excel或者其他格式，
        /// 如果剪贴板是空的
        /// 粘贴不可用
        /// </summary>
        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            // Enables the paste item of the total-grid menu only when the clipboard has text at
            // the time of the right-click.
            if (e.Button == MouseButtons.Right)
            {
                String clipboardData = Clipboard.GetText();
                if (!string.IsNullOrEmpty(clipboardData))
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
        /// 禁用某些字符
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_KeyPress(object sender, KeyPressEventArgs e)
        {
            #region 报价输入校验
            //判断用户输入报价合法性，1、小数点和数字   2、减号   3、退格
            if (e.KeyChar != 8) //判断是否非退格键
            {
                // Backspace (char 8) skips all of these checks; every other key is judged against
                // the editor's current value.
                SourceGrid.Cells.Editors.TextBox ctrl = (SourceGrid.Cells.Editors.TextBox)sender;
                string beforeInput = "";
                if (ctrl != null && ctrl.GetEditedValue() != null)
                {
                    beforeInput = ctrl.GetEditedValue().ToString();
                }

                // Allows at most one decimal point; the first one also counts as an accepted key
                // for the TextChanged guard.
                if (e.KeyChar.Equals('.')) //判断单元格中是否已经存在小数点
                {
                    if (beforeInput.Contains(".")) //如果已经存在小数点就不允许再输入
                    {
                        e.Handled = true; //表示处理此事件
                    }
                    else
                    {
                        isCanChange = true;//第一个键盘输入信息不触发TextChanged事件,点击退出编辑状态时需调用textChange事件
                    }
                }
                else if (!Char.IsNumber(e.KeyChar)) //单元格中不存在小数点 判断输入的是否是数字
                {
                    // A minus is accepted only in gridMulPrice, on a row whose quote method is
                    // RATE, and only when the current text is empty or parses to a positive value:
                    // "3" allows it, while "0" or "-3" blocks it.
                    if (e.KeyChar.Equals('-')) //不是数字 判断是否是减号
                    {
                        SourceGrid.Grid control = ctrl.Grid as SourceGrid.Grid;
                        if (control.Name == this.gridMulPrice.Name)
                        {
                            int beginRow = ctrl.EditPosition.Row;
                            var quotePriceMethod = GetRowQuotePriceMethod(control, beginRow);
                            if (quotePriceMethod == WELRITEC.BidPrice.Common.BidPriceHelper.QuotePriceMethod.RATE)//费率报价时负号可以录入
                            {
                                if (!String.IsNullOrEmpty(beforeInput))
                                {
                                    try
                                    {

                                        double value = 0.0;
                                        double.TryParse(beforeInput, out value);
                                        if (value > 0)
                                        {
                                            isCanChange = true;//第一个键盘输入信息不触发TextChanged事件,点击退出编辑状态时需调用textChange事件
                                            return;
                                        }
                                        e.Handled = true;
                                    }
                                    catch (Exception)
                                    {
                                        e.Handled = true;
                                    }
                                }
                                else
                                {
                                    isCanChange = true;//第一个键盘输入信息不触发TextChanged事件,点击退出编辑状态时需调用textChange事件
                                    return;
                                }
                            }
                        }
                        // Reached when a minus was not accepted above, for example in gridTotal or
                        // on a non-rate row.
                        e.Handled = true;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    // Digits are accepted and mark the change as allowed for the TextChanged
                    // guard.
                    isCanChange = true;//第一个键盘输入信息不触发TextChanged事件,点击退出编辑状态时需调用textChange事件
                }
            }
            #endregion
        }

        /// <summary>
        /// 控制粘贴过度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_KeyDown(object sender, KeyEventArgs e)
        {
            // Checks a Ctrl+V paste against the configured cell maximum: the resulting length is
            // the clipboard length plus the old length minus the selected length, so with a
            // maximum of 50, 40 existing characters, 5 selected and 20 pasted, 55 exceeds 50.
            if (e.Control && e.KeyCode == Keys.V)
            {
                DevAgeTextBox ctrl = (DevAgeTextBox)sender;

                String clipboardData = Clipboard.GetText();
                if (!string.IsNullOrEmpty(clipboardData))
                {
                    int count = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                    string oldClipboardData = (ctrl).Text;
                    int selectLength = (ctrl).SelectionLength;
                    int oldLength = oldClipboardData.Length;
                    if (clipboardData.Length + oldLength - selectLength > count)
                    {
                        FrmMessageBox.FrmMessage.ShowModal(string.Format("您录入的长度已超过最大长度，最大长度为{0}", count));
                        (ctrl).Text = oldClipboardData;
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Each context menu item runs the length check against its own grid.
        /// </summary>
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
        /// 设置事件
        /// </summary>
        ///<remarks>
        ///ctrl + v 数据粘贴到grid中
        ///Enter 切换到下一单元格
        ///</remarks>
        private void FrmMulPrice_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+V on the form pastes into gridMulPrice only while that grid has focus.
            if (e.Control && e.KeyCode == Keys.V && gridMulPrice.Focused)
            {
                String clipboardData = Clipboard.GetText();
                if (!string.IsNullOrEmpty(clipboardData))
                {
                    ConverFromExcelToGrid(clipboardData, gridMulPrice);
                }
            }
            else if (e.KeyCode.Equals(Keys.Return))
            {

                // Enter moves to the same column one row down; a selection on the header row is
                // treated as row 1.
                RangeRegion region = gridMulPrice.Selection.GetSelectionRegion();
                int row = 0;
                int column = 0;
                if (region.m_RangeCollection.Count > 0)
                {
                    row = region.m_RangeCollection[0].Start.Row == 0 ? 1 : region.m_RangeCollection[0].Start.Row;
                    column = region.m_RangeCollection[0].Start.Column;
                }

                // No move happens on the last row, because row + 1 must be a valid index.
                if (row + 1 <= gridMulPrice.Rows.Count - 1)
                {
                    Position position = new Position(row + 1, column);
                    // ApplyEdit is called on the editor of the target cell before focus moves
                    // there.
                    this.gridMulPrice[row + 1, column].Editor.ApplyEdit();
                    gridMulPrice.Selection.Focus(position, true);
                }
            }
        }

        /// <summary>
        /// Turns off the ratio box's keyboard shortcuts and raises priceFormLoadedEvent when a
        /// subscriber is set.
        /// </summary>
        private void FrmMulPrice_Load(object sender, EventArgs e)
        {
            txtRatio.ShortcutsEnabled = false;
            if (priceFormLoadedEvent != null)
            {
                priceFormLoadedEvent();
            }
        }

        /// <summary>
        /// 窗体大小改变，动态调整grid大小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMulPrice_SizeChanged(object sender, EventArgs e)
        {
            // Resizes the grids whenever the form size changes.
            ResetGridSize();
        }
        private void gridMulPrice_Paint(object sender, PaintEventArgs e)
        {
        }

        #region 转编码
        /// <summary>
        /// Converts the text to UTF-8 bytes, re-encodes them as GB2312 and decodes the result;
        /// characters with no GB2312 form come back as the encoding's replacement character.
        /// </summary>
        private string utf8_gb2312(string text)
        {
            Encoding utf8 = Encoding.GetEncoding("utf-8");
            Encoding gb2312 = Encoding.GetEncoding("gb2312");
            byte[] utf = utf8.GetBytes(text);
            utf = Encoding.Convert(utf8, gb2312, utf);
            return gb2312.GetString(utf);
        }
        #endregion

        #region 获得文件编码类型

        /// <summary>
        /// 获得文件的编码
        /// </summary>
        /// <param name="fileName">文件路径</param>
        /// <returns></returns>
        private static Encoding GetType(string fileName)
        {
            // The finally block closes the stream even when detection throws, which IsUtf8Bytes
            // does for a truncated multi-byte sequence.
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
        /// 获取文件编码类型
        /// 通过读取文件头部标记位判断编码类型
        /// EF BB BF   UTF8
        /// FF FE      UNICODE
        /// FE FF      UNICODE BIG ENDIAN
        /// 其他         则采用 默认的System.Text.Encoding.Default编码
        /// </summary>
        /// <param name="fs"></param>
        /// <returns></returns>
        private static Encoding GetEncodingType(FileStream fs)
        {
            Byte[] buffer = new Byte[] { 0xFF, 0xFE, 0x41 };
            Byte[] buffer1 = new Byte[] { 0xFE, 0xFF, 0x00 };
            Byte[] buffer2 = new Byte[] { 0xEF, 0xBB, 0xBF };
            Encoding reVal;

            // Reads the whole file; a length that does not fit in int fails the parse, leaves i at
            // 0 and reads no bytes.
            BinaryReader r = new BinaryReader(fs, System.Text.Encoding.Default);
            int i;
            int.TryParse(fs.Length.ToString(), out i);
            Byte[] ss = r.ReadBytes(i);
            // UTF-8 validity is tested before the marks, so pure ASCII and empty input both report
            // UTF8.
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
            // Closing the BinaryReader also closes the FileStream it wraps.
            r.Close();
            return reVal;
        }

        /// <summary>
        /// 通过给定的文件流，判断文件的编码类型
        /// </summary>
        /// <param name="data">文件流</param>
        /// <returns>文件的编码类型</returns>
        private static bool IsUtf8Bytes(byte[] data)
        {
            // Counts the bytes still expected for the current character, the current byte
            // included; 1 means the next byte must start a new character.
            int charByteCounter = 1;　 //计算当前正分析的字符应还有的字节数
            byte curByte; //当前分析的字节.
            for (int i = 0; i < data.Length; i++)
            {
                curByte = data[i];
                if (charByteCounter == 1)
                {
                    // For a lead byte the left shifts count its high 1 bits: 0xE4 shifts to 0xC8
                    // (2), then 0x90 (3), then 0x20 stops, so two continuation bytes are expected.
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
            // Input that ends in the middle of a multi-byte character throws rather than returning
            // false, and the exception reaches GetEncodingType's callers.
            if (charByteCounter > 1)
            {
                throw new Exception("非预期的byte格式");
            }
            return true;
        }

        /// <summary>
        /// 获得文件编码
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        private Encoding GetFileEncodeType(string filename)
        {
            // Opens the file read-only and delegates detection to GetEncodingType.
            System.IO.FileStream fs = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            Encoding r = GetEncodingType(fs);
            fs.Close();
            return r;
        }

        #endregion 获得文件编码类型

        #region 生成word 公共方法

        /// <summary>
        /// cellLocation.X is the row index and cellLocation.Y the column index in gridTable; bid
        /// price rows and title columns become read-only.
        /// </summary>
        private SourceGrid.Cells.Cell SetTotalCell(Point cellLocation, SourceGridTable gridTable, SourceGrid.Cells.Cell cell)
        {
            if (gridTable.SourceGridRows != null && gridTable.SourceGridRows.Count > 0)
            {
                if (!string.IsNullOrEmpty(gridTable.SourceGridRows[cellLocation.X].IsBidPrice) && Convert.ToBoolean(gridTable.SourceGridRows[cellLocation.X].IsBidPrice))
                {
                    cell.Editor.EditableMode = EditableMode.None;
                }
            }

            //是否为标题
            SourceGridCloumn cloumn = gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y];
            if (!string.IsNullOrEmpty(cloumn.IsTitle) && Convert.ToBoolean(cloumn.IsTitle))
            {
                cell.Editor.EditableMode = EditableMode.None;
            }

            // Only plain TextBox editors get the Ctrl+V length guard and the configured MaxLength;
            // each call adds another KeyDown subscription.
            if (cell.Editor.GetType() == typeof(SourceGrid.Cells.Editors.TextBox))
            {
                SourceGrid.Cells.Editors.TextBox textBox = (SourceGrid.Cells.Editors.TextBox)cell.Editor;
                textBox.Control.KeyDown += new KeyEventHandler(Control_KeyDown);
                textBox.Control.MaxLength = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
            }
            return cell;
        }

        /// <summary>
        /// Reads one model row of the total table, records its title column and bid or total row
        /// index, and configures the matching gridTotal cells.
        /// </summary>
        private SourceGrid.Grid SetTotalRow(SourceGridRow rowInfo, SourceGridTable tableInfo, SourceGrid.Grid grid)
        {
            string rowType;
            int rowIndex;
            string isBidRow;
            try
            {
                rowType = rowInfo.RowType ?? string.Empty;
                // IndexOf needs the same instance as in tableInfo; rowIndex is also the gridTotal
                // row to configure.
                rowIndex = tableInfo.SourceGridRows.IndexOf(rowInfo);//当前行索引
                if (rowInfo.SourceGridColumns != null)
                {
                    // The first column flagged as a title is recorded once in totalTitleColList.
                    SourceGridCloumn sourceGridCloumn = rowInfo.SourceGridColumns.Find(c => c.IsTitle != null && Convert.ToBoolean(c.IsTitle));
                    if (sourceGridCloumn != null)
                    {
                        int curIndex = rowInfo.SourceGridColumns.IndexOf(sourceGridCloumn);
                        if (totalTitleColList == null)
                        {
                            totalTitleColList = new List<int>();
                        }
                        if (!totalTitleColList.Contains(curIndex))
                        {
                            totalTitleColList.Add(curIndex);
                        }
                    }
                }
                // IsBidPrice holds a boolean as text; text that Convert.ToBoolean cannot parse
                // throws, and the catch below logs it, leaving the rest of this row unset.
                isBidRow = rowInfo.IsBidPrice ?? string.Empty;
                if (!string.IsNullOrEmpty(rowInfo.IsBidPrice))
                {
                    if (Convert.ToBoolean(isBidRow))
                    {
                        //含税总报价行
                        bidPriceRowIndex = rowIndex;
                    }
                    if (rowInfo.Code != null)
                    {
                        // A true flag stores the row code as the tax-included total code and a
                        // false flag as the tax-excluded one, both in static BidPriceHelper fields
                        // that other code reads.
                        if (Convert.ToBoolean(isBidRow))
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
                    // Without IsBidPrice, a RowType equal to BidPriceHelper.priceRowStr marks the
                    // bid price row.
                    if (rowType.Equals(BidPriceHelper.priceRowStr))
                    {
                        //含税总报价行
                        bidPriceRowIndex = rowIndex;
                    }
                }
                if (!string.IsNullOrEmpty(rowType))
                {
                    // Column 0 holds the label and column 1 the value of a total row.
                    var cell = grid[rowIndex, 0];
                    var valueCell = grid[rowIndex, 1];
                    if (rowType == "totalPrice")
                    {
                        totalRowIndex = rowIndex;
                        // With a known price column the total row is locked; otherwise clicking
                        // its value cell fills it via gridTotal_MouseClick.
                        if (priceColIndex != -1)
                        {
                            cell.Editor.EditableMode = EditableMode.None;
                            valueCell.Editor.EditableMode = EditableMode.None;
                        }
                        else
                        {
                            // Removing before adding keeps exactly one subscription when
                            // SetTotalRow runs for several rows or more than once.
                            grid.MouseClick -= gridTotal_MouseClick;
                            grid.MouseClick += gridTotal_MouseClick;
                        }

                        // The total value editor is made multiline so that longer amounts fit in
                        // the cell.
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
        #endregion 生成word 公共方法
    }
}
