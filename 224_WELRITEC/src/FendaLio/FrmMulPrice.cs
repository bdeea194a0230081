/*
 * Drives a two-grid quotation editor: gridMulPrice holds the line items and gridTotal the summary
 * rows, and SourceGridDirector builds both from XML tables using this form's cell, row and grid
 * callbacks. LoadData must run before InitForm. LoadData resolves the file paths from Consts,
 * deserializes the item and table XML, and lets FileAnalyze fill the shared column-role indexes,
 * edit and visibility lists and subtotal rows that every later step reads. The form registers
 * itself as the grid controller, so OnValueChanged recomputes the edited row, the grand totals
 * written into gridTotal and any subtotal. The isLoading, isCalc and isImportExcel flags mute or
 * redirect that chain during load, nested updates, imports and pastes. SaveData writes the grids
 * back to XML, derives BidPrice.xml from the summary rows and can hand over to PDF generation;
 * paste, Excel import and export, row insertion and deletion, ratio-based price adjustment and
 * mandatory-cell checks all feed the same grids and flags.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;
using System.Drawing;
using System.Xml.Serialization;
using WELRITEC.BidPriceLibrary;
using WELRITEC.BidPriceLibrary.BusinessLogic.SourceGridBuilder;
using WELRITEC.BidPriceLibrary.BusinessLogics.SourceGridBuilder;
using WELRITEC.BidPriceLibrary.Common;
using WELRITEC.BidPriceLibrary.Enums;
using WELRITEC.BidPriceLibrary.FileHelper;
using WELRITEC.BidPriceLibrary.Model;
using Comm.Library.XML;
using WELRITEC.FrmMessageBox;
using WELRITEC.FormBase.Common;
using System.ComponentModel;
using WELRITEC.BaseModel.BidFile;
using System.Text;
using System.Text.RegularExpressions;
using System.Configuration;
using WELRITEC.BaseHelper;
using System.Diagnostics;
using WELRITEC.PriceModels;
using Comm.Library.Log;
using WELRITEC.FendaLio.Common;
using WELRITEC.BaseLibrary;
using Comm.Library;
using WELRITEC.PriceModels.Model;
using System.Collections.Generic;
using System.Linq;
using NPOI.SS.UserModel;

namespace WELRITEC.FendaLio
{
    /// <summary>
    /// 多项报价表
    /// </summary>
    public partial class FrmMulPrice : Form, IController
    {
        #region 字段属性

        /// <summary>
        /// 加载数据完成标志
        /// </summary>
        private bool isLoaded = false;

        /// <summary>
        /// 报价数据清单对象
        /// </summary>
        private MulPriceFileItem mulPriceFileItem = null;

        #region 报价数据清单属性
        /// <summary>
        /// 报价数据清单对象XML文件路径
        /// </summary>
        private string mulPriceFileItemPath = "";
        /// <summary>
        /// 报价表XML文件路径
        /// </summary>
        private string mulPriceXmlPath = "";
        /// <summary>
        /// 总报价Xml文件路径
        /// </summary>
        private string totalPriceXml = "";
        /// <summary>
        /// 是否只能新增行
        /// </summary>
        private readonly string isCanRowEdit;
        /// <summary>
        /// 是否绝对可以编辑分项报价行数据
        /// </summary>
        private string isAbsolutelyCanEditMulPriceRowData = "true";
        /// <summary>
        /// 税率字段是否带%
        /// </summary>
        private bool isTaxRateHasPercent = false;
        #endregion

        #region 分项报价表行、列相关信息

        /// <summary>
        /// 报价数据文件加载
        /// </summary>
        private bool isLoading = false;

        /// <summary>
        /// 分项报价表表格信息
        /// </summary>
        private SourceGridTable mulTableInfo = new SourceGridTable();
        /// <summary>
        /// 报价计算开始行序号
        /// </summary>
        private int startRowIndex = 1;
        /// <summary>
        /// 总报价行序号
        /// </summary>
        private int totalRowIndex = -1;
        /// <summary>
        /// 未税总价行位置
        /// </summary>
        private int noTaxTotalRowIndex = -1;
        /// <summary>
        /// 分项报价行序号
        /// </summary>
        private int bidPriceRowIndex = -1;
        /// <summary>
        /// 需要小计的行及其小计类型
        /// </summary>
        private Dictionary<int, string> calcRowsInfo = new Dictionary<int, string>();
        /// <summary>
        /// 是否正在计算
        /// </summary>
        private bool isCalc = false;
        /// <summary>
        /// 数量列序号
        /// </summary>
        private int numberColIndex = -1;
        /// <summary>
        /// 税率列序号
        /// </summary>
        private int taxRateColIndex = -1;
        /// <summary>
        /// 单价列序号
        /// </summary>
        private int singlePriceColIndex = -1;
        /// <summary>
        /// 总价列序号
        /// </summary>
        private int priceColIndex = -1;
        /// <summary>
        /// 未税价列序号
        /// </summary>
        private int noTaxSinglePriceColIndex = -1;
        /// <summary>
        /// 未税总价列序号
        /// </summary>
        private int noTaxPriceColIndex = -1;
        /// <summary>
        /// 名称列序号
        /// </summary>
        private int nameColIndex;
        /// <summary>
        /// 右对齐的列
        /// </summary>
        readonly private List<int> rightColumnIndexList = new List<int>();
        /// <summary>
        /// 中间对齐的列
        /// </summary>
        readonly private List<int> centerColumnIndexList = new List<int>();
        /// <summary>
        /// 是否正在导入Excel数据
        /// </summary>
        private bool isImportExcel;
        /// <summary>
        /// 数值类型的列
        /// </summary>
        private List<int> numberColList = new List<int>();

        /// <summary>
        /// 需要小计的集合及列
        /// </summary>
        readonly private Dictionary<string, int> notaxSubTotalColList = new Dictionary<string, int>();
        /// <summary>
        /// 需要小计的集合及列
        /// </summary>
        readonly private Dictionary<string, int> totalPriceSubTotalColList = new Dictionary<string, int>();
        /// <summary>
        /// 保留小数位数值
        /// </summary>
        private int _KeepDecimalPlacesValue = 0;

        /// <summary>
        /// 报价总金额
        /// </summary>
        public double totalPrice = 0;

        /// <summary>
        /// 累加到单价的列
        /// </summary>
        private List<int> addToSinglePriceListCount = new List<int>();
        /// <summary>
        /// 不可编辑的行
        /// </summary>
        private List<int> isCanNotEditRowIndexList = new List<int>();

        private List<int> autoAddColList;
        private List<int> imageColList;
        /// <summary>
        /// 可编辑的列
        /// </summary>
        private List<int> editColList;
        /// <summary>
        /// 不可编辑的列
        /// </summary>
        private List<int> notEditColList;
        /// <summary>
        /// 隐藏的列
        /// </summary>
        private List<int> notVisibleColList;
        /// <summary>
        /// 可见的列
        /// </summary>
        private List<int> visibleColList;
        /// <summary>
        /// 总报价表标题列
        /// </summary>
        private List<int> totalTitleColList;
        /// <summary>
        /// 分项报价表标题行
        /// </summary>
        private List<int> mulTitleRowList;
        /// <summary>
        /// 税率可选值
        /// </summary>
        private string[] _taxStrArry;
        /// <summary>
        /// 总报价必填行
        /// </summary>
        private List<int> totalIsMustRowList;
        /// <summary>
        /// 分项报价必填列
        /// </summary>
        private List<int> mulIsMustColList;
        #endregion

        /// <summary>
        /// Stays true unless GetPriceFormat finds a configured currency code other than "CNY". Once
        /// false it is never set back for this form, and TotalPriceCalc then writes the plain
        /// figure followed by the unit instead of the two-line lower-case and upper-case amount
        /// text.
        /// </summary>
        private bool isCNY = true;

        /// <summary>
        /// 报价窗体加载完成事件
        /// </summary>
        public BidPriceHelper.priceFormLoadedEvent priceFormLoadedEvent;

        #endregion

        #region 构造函数

        /// <summary>
        /// 默认的构造函数
        /// </summary>
        public FrmMulPrice()
        {
            // InitializeComponent runs first because the designer controls must exist before
            // anything else touches them.
            InitializeComponent();
            // The tax-rate setting is a comma-separated list that becomes the fixed choices of the
            // tax-rate combo editor in SetMultiCell and the allowed values checked when pasting; a
            // setting such as "3,6,13" yields three choices.
            _taxStrArry = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetTaxRateValue().Split(',');
            // The decimal-places setting matters only when the tax-rate header contains "%":
            // ReCalcRowPrice then rounds the rate with Math.Round to this many places.
            string keepDecimalPlacesValue = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetKeepDecimalPlacesValue();
            if (!string.IsNullOrEmpty(keepDecimalPlacesValue))
            {
                // A blank setting leaves 0, so a typed rate of 13.46 is stored as 13. A
                // non-numeric setting makes Convert.ToInt32 throw out of the constructor.
                _KeepDecimalPlacesValue = Convert.ToInt32(keepDecimalPlacesValue);
            }
        }
        /// <summary>
        ///  带参数构造函数
        /// </summary>
        /// <param name="itemPath">报价清单XML路径</param>
        /// <param name="mulPriceXmlPath">报价表XML路径</param>
        public FrmMulPrice(string itemPath, string mulPriceXmlPath, string totalPriceXml)
        {
            // This overload stores the three XML paths but does not read the decimal-places
            // setting, so _KeepDecimalPlacesValue stays 0. LoadData later assigns all three paths
            // again from Consts.BidEditPath, replacing the values passed here.
            InitializeComponent();
            mulPriceFileItemPath = itemPath;
            this.mulPriceXmlPath = mulPriceXmlPath;
            this.totalPriceXml = totalPriceXml;
            _taxStrArry = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetTaxRateValue().Split(',');
        }
        #endregion
        #region Grid事件

        /// <summary>
        /// 总价表的click事件,弹出页面输入填写的总价报价
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridTotal_MouseClick(object sender, MouseEventArgs e)
        {
            // Only SetTotalRow attaches this handler, and only when the table has no total-price
            // column, so the summary amount is typed by hand. A click on column 1 of the
            // tax-inclusive or untaxed total row opens FillPrice for that row. Both indexes stay
            // -1 until SetTotalRow finds those rows, so no row matches before then.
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
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblAddRow_Click(object sender, EventArgs e)
        {
            // Raising the shared change flag makes lblExportModel_Click rebuild the XML and HTML
            // files before exporting. SaveData clears the flag again after a successful save.
            Consts.mulPriceGridChanged = true;
            // Only the first range of the selection is inspected.
            RangeRegion selRegion = gridMulPrice.Selection.GetSelectionRegion();
            if (gridMulPrice.Selection != null && selRegion.m_RangeCollection.Count > 0)
            {
                // This branch, its else branch and the no-selection branch all pass Rows.Count, so
                // the new row is always appended after the last row whatever is selected.
                // InserRowMethod then shifts calcRowsInfo keys at or beyond that index.
                int nextRowIndex = selRegion.m_RangeCollection[0].End.Row + 1;
                if (nextRowIndex > 0)
                    InserRowMethod(gridMulPrice.Rows.Count, true);
                else
                    InserRowMethod(gridMulPrice.Rows.Count, true);
            }
            else
            {
                InserRowMethod(gridMulPrice.Rows.Count, true);
            }
            // The row count has changed, so the summary panel height is recomputed from the new
            // sum of row heights.
            ResetGridSize();
        }
        /// <summary>
        /// 删除行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblDelRow_Click(object sender, EventArgs e)
        {
            // Active row 0 is the header and can never be removed; a selection there falls through
            // to the "select a row" message.
            if (gridMulPrice.Selection != null && gridMulPrice.Selection.ActivePosition.Row > 0)
            {
                RangeRegion selRegion = gridMulPrice.Selection.GetSelectionRegion();
                // Deletion covers only the first selected range: it starts at that range's first
                // row and removes RowsCount rows.
                if (selRegion.m_RangeCollection.Count == 0) return;
                int startRowIndex = selRegion.m_RangeCollection[0].Start.Row;
                int count = selRegion.m_RangeCollection[0].RowsCount;
                //只有自己手动 添加的行才能删除
                if (!isAbsolutelyCanEditMulPriceRowData.Equals("true") || notVisibleColList.Count > 0)
                {
                    // This check applies when the isAbsolutelyCanEditMulPriceRowData setting is
                    // anything but "true" or when any column is hidden. In that case every row in
                    // the block must be marked as user-added, or nothing is deleted.
                    for (int i = startRowIndex; i < startRowIndex + count; i++)
                    {
                        // A user-added row is marked in one of two ways: a string Tag equal to
                        // "buildByOneselfRow", or a SourceGridRow Tag whose BuildRowType holds
                        // that text. DeleteEmptyRow, SetMultiCell and the paste permission logic
                        // use the same marker.
                        if (gridMulPrice.Rows[i].Tag != null && gridMulPrice.Rows[i].Tag is string)
                        {
                            string tagStr = gridMulPrice.Rows[i].Tag as string;
                            if (tagStr != "buildByOneselfRow")
                            {
                                //根模板生成行的报错
                                FrmMessage.ShowModal("只能删除自己添加的行！");
                                return;
                            }
                        }
                        else
                        {
                            //包括删除被合并行时，中途可能会引发空指针
                            SourceGridRow sgr = gridMulPrice.Rows[i].Tag as SourceGridRow;
                            // For a SourceGridRow Tag, a row counts as user-added only when
                            // BuildRowType is set and equals the marker text.
                            if (sgr.BuildRowType == null || !sgr.BuildRowType.Equals("buildByOneselfRow"))
                            {
                                //根模板生成行的报错
                                FrmMessage.ShowModal("只能删除自己添加的行！");
                                return;
                            }
                        }
                    }
                }
                // Only the first row of the block is checked for a non-null cell value. If it has
                // one the user must confirm, and the remaining rows are removed without a separate
                // check.
                bool isExist = false;
                for (int col = 0; col < gridMulPrice.Columns.Count; col++)
                {
                    if (gridMulPrice[startRowIndex, col].Value != null)
                    {
                        isExist = true;
                        break;
                    }
                }
                if (isExist)
                {
                    // The modal result is compared as an int against DialogResult.No, so any other
                    // answer continues with the deletion.
                    int tmp = (int)FrmMessage.Show("该行存在数据，是否继续删除?", FrmMessageType.Confirm);
                    if (tmp == (int)DialogResult.No)
                    {
                        return;
                    }
                }
                //选中的不包含第一行
                for (int col = 0; col < gridMulPrice.Columns.Count; col++)
                {
                    // Before the row is removed, merged cells anchored on the first deleted row
                    // are moved one row down, so the merge and its text survive the removal.
                    if (gridMulPrice[startRowIndex, col] != null)
                    {
                        int rowSpan = gridMulPrice[startRowIndex, col].RowSpan;//获取要删除的行的合并过的行数
                        if (rowSpan > 1)
                        {
                            // Only a merge whose range starts on this row is moved.
                            if (gridMulPrice[startRowIndex, col].Range.Start.Row == startRowIndex)
                            {
                                //在下一行添加单元格
                                int colSpan = gridMulPrice[startRowIndex, col].ColumnSpan;
                                var cellValue = gridMulPrice[startRowIndex, col].Value;
                                gridMulPrice[startRowIndex, col] = null;
                                // The replacement cell gets the old value, a centred view and a
                                // plain string TextBox editor. Example: a cell on row 4 spanning 3
                                // rows and 2 columns becomes a cell on row 5 spanning 2 rows and 2
                                // columns with the same text.
                                gridMulPrice[startRowIndex + 1, col] = new Cell(cellValue);
                                SourceGrid.Cells.Views.Cell view = new SourceGrid.Cells.Views.Cell();
                                view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                                SourceGrid.Cells.Editors.TextBox tb = new SourceGrid.Cells.Editors.TextBox(typeof(string));
                                gridMulPrice[startRowIndex + 1, col].Editor = tb;
                                gridMulPrice[startRowIndex + 1, col].View = view;
                                gridMulPrice[startRowIndex + 1, col].RowSpan = rowSpan - 1;
                                gridMulPrice[startRowIndex + 1, col].ColumnSpan = colSpan;
                                gridMulPrice.InvalidateRange(selRegion.m_RangeCollection[0]);
                            }
                        }
                    }
                }
                // Removing at the same index count times deletes the whole block, because each
                // removal shifts the following rows up into startRowIndex.
                for (int i = 0; i < count; i++)
                {
                    gridMulPrice.Rows.Remove(startRowIndex);
                    // Row-keyed state must follow the removal: the deleted key is dropped and
                    // every higher key drops by one. Example: subtotal rows {3, 7} with row 4
                    // removed become {3, 6}; removing row 3 instead drops that subtotal entry.
                    calcRowsInfo = calcRowsInfo.Where(kv => kv.Key != startRowIndex).ToDictionary(kv => kv.Key > startRowIndex ? kv.Key - 1 : kv.Key, kv => kv.Value);
                    // The locked-row list is shifted the same way, so each lock stays on the same
                    // logical row.
                    isCanNotEditRowIndexList = isCanNotEditRowIndexList.Where(x => x != startRowIndex).Select(x => x > startRowIndex ? x - 1 : x).ToList();
                    var sourceGridTable = gridMulPrice.Tag;
                    SourceGridTable sgt = sourceGridTable as SourceGridTable;
                    if (sgt != null)
                    {
                        // The SourceGridTable in the grid's Tag has one entry per grid row.
                        // Removing the same index keeps its rows aligned with the grid, which
                        // SaveGridXml and DeleteEmptyRow rely on.
                        sgt.SourceGridRows.RemoveAt(startRowIndex);
                    }
                }

                //计算 报价  总报价
                ReCalcTotalPrice(gridMulPrice);
                // The grand totals have just been recomputed from the remaining rows. The change
                // flag is raised so the next export regenerates the files.
                Consts.mulPriceGridChanged = true;
                ResetGridSize();
            }
            else
            {
                // Reached when nothing is selected or when the active position is on the header
                // row.
                FrmMessage.ShowModal("请选择需要删除的行");
            }

        }

        /// <summary>
        /// 单击 剪贴按钮 插入文本 复制数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblPaste_Click(object sender, EventArgs e)
        {
            // The toolbar paste uses OperateDataType.PASTE, which, unlike RIGHTPASTE, skips the
            // check that a pasted tax rate is one of the configured choices. Pasting starts at the
            // first selected cell.
            string str = Clipboard.GetText();
            if (!string.IsNullOrEmpty(str))
            {
                // OperateDataType.PASTE从焦点开始粘贴
                ConverFromExcelToGrid(str, OperateDataType.PASTE, gridMulPrice);
            }
        }

        /// <summary>
        /// 导出Excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblExportModel_Click(object sender, EventArgs e)
        {
            try
            {
                // Pending messages are processed and focus is moved off the grid to other
                // controls, so a cell still being edited is left before its value is read for
                // saving.
                Application.DoEvents();
                lblAddRow.Focus();
                pnlSelItemTop.Focus();

                // The files are regenerated only when the grid has changed since the last load or
                // save; otherwise the export works from the XML already on disk.
                if (Consts.mulPriceGridChanged)
                {
                    WELRITEC.FormBase.Common.LoadHelper.ShowMsg((msg) =>
                    {
                        msg.Message = string.Format("正在生成报价PDF文件，请稍等...");
                        // Inside the progress callback the order matters: empty rows are pruned
                        // first, so the saved grid XML, the summary XML and the HTML built from
                        // them all contain the same rows.
                        DeleteEmptyRow(gridMulPrice);
                        SaveGridXml();
                        ExportTotalXml();
                        ConvertMulGridFromXmltoHtml();
                    });
                }

                // The template is exported from the saved grid XML together with the hidden and
                // non-editable column lists. The title comes from mulPriceFileItem, so LoadData
                // must have run.
                SourceGridDirector.ExportExcel<ConductBidding>(this, SourceGridEnum.MultipleQuote, mulPriceXmlPath, (string)mulPriceFileItem.Name, notVisibleColList, "01", -1, notEditColList, null, Consts.OrganizationName);

            }
            catch (Exception ex)
            {
                // Any failure in pruning, saving, conversion or export ends here with one generic
                // message and a log entry; steps that already completed are not undone.
                FrmMessage.ShowModal("报价表保存失败，请重试");
                LogHelper.WriteLog("报价表保存失败:" + ex);
            }
        }

        /// <summary>
        /// 从Excel导入数据 包括多项和总报价表数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblImportExcel_Click(object sender, EventArgs e)
        {
            // While isImportExcel is true, ReCalcTotalPrice does nothing and ReCalcRowPrice takes
            // its import branch, so imported cells do not each trigger a full total recalculation.
            isImportExcel = true;
            // The import receives the column roles from FileAnalyze, SetIndertRowCell to build
            // cells for rows it adds, whether new rows are forbidden, and ImportCheck so that
            // locked rows reject changed values.
            bool isImported = SourceGridDirector.ImportExcel<ConductBidding>(gridMulPrice, this, SourceGridEnum.MultipleQuote, numberColIndex, visibleColList, editColList, numberColList, new Func<int, int, Cell, Cell>(SetIndertRowCell), mulTableInfo.IsForbidAddNewRow, ImportCheck);
            isImportExcel = false;

            // With the flag cleared, the layout and the grand totals are recomputed once for the
            // whole import.
            ResetGridSize();
            ReCalcTotalPrice(gridMulPrice);
        }

        /// <summary>
        /// 自定义右键弹出菜单
        /// </summary>
        private void gridMulPrice_MouseClick(object sender, MouseEventArgs e)
        {
            // A right-click on the grid offers the paste menu only when the clipboard holds text.
            if (e.Button == MouseButtons.Right)
            {
                string str = Clipboard.GetText();
                if (!string.IsNullOrEmpty(str))
                {
                    // The menu appears at the click point plus a fixed 60 by 135 pixel offset,
                    // converted with the form's PointToScreen rather than the grid's.
                    Point p = new Point(e.Location.X + 60, e.Location.Y + 135);
                    contextMenuStrip1.Show(PointToScreen(p));
                }
            }
        }

        /// <summary>
        /// 单击 右击菜单 插入文本
        /// </summary>
        private void PasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The context-menu paste uses RIGHTPASTE, which also rejects tax-rate values outside
            // the configured list.
            string str = Clipboard.GetText();
            if (!string.IsNullOrEmpty(str))
            {
                // OperateDataType.RIGHTPASTE 从右键弹窗里插入开始粘贴
                ConverFromExcelToGrid(str, OperateDataType.RIGHTPASTE, gridMulPrice);
            }
        }

        private void gridMulPrice_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void gridMulPrice_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// 窗体按键事件：粘贴及回车换行
        /// </summary>
        private void FrmMulPrice_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees Ctrl+V. While the grid itself has focus, the
            // clipboard is pasted as RIGHTPASTE and Handled is set on the key event.
            if (e.Control && e.KeyCode == Keys.V && gridMulPrice.Focused)
            {
                string str = Clipboard.GetText();
                if (!string.IsNullOrEmpty(str))
                {
                    ConverFromExcelToGrid(str, OperateDataType.RIGHTPASTE, gridMulPrice);
                }
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Return && gridMulPrice.ContainsFocus)
            {
                // Enter moves the selection one row down in the same column. A selection on the
                // header counts as row 1, and on the last row nothing moves. Example: a selection
                // starting at (3, 2) moves focus to (4, 2).
                RangeRegion selRegion = gridMulPrice.Selection.GetSelectionRegion();
                int rowIndex = 0;
                int colIndex = 0;
                if (selRegion.m_RangeCollection.Count > 0)
                {
                    rowIndex = selRegion.m_RangeCollection[0].Start.Row == 0 ? 1 : selRegion.m_RangeCollection[0].Start.Row;
                    colIndex = selRegion.m_RangeCollection[0].Start.Column;
                }
                if (rowIndex + 1 <= gridMulPrice.Rows.Count - 1)
                {
                    Position nextPosition = new Position(rowIndex + 1, colIndex);
                    // ApplyEdit is called on the target cell's editor, if it has one, before focus
                    // moves there.
                    gridMulPrice[rowIndex + 1, colIndex]?.Editor?.ApplyEdit();
                    gridMulPrice.Selection.Focus(nextPosition, true);
                }
            }
        }

        private void FrmMulPrice_Load(object sender, EventArgs e)
        {
            // Turning off shortcuts keeps Ctrl+V and similar keys from putting text into the ratio
            // box that txtRatio_KeyPress never filtered.
            txtRatio.ShortcutsEnabled = false;
            // Notifies the host, if one has subscribed, that the form has finished loading.
            priceFormLoadedEvent?.Invoke();
        }

        private void FrmMulPrice_SizeChanged(object sender, EventArgs e)
        {
            // The summary panel height depends on pnlGrid's height, which changes with the form.
            ResetGridSize();
        }

        #endregion

        #region 编码处理

        /// <summary>
        /// utf-8 转 gb2312
        /// </summary>
        private string utf8_gb2312(string text)
        {
            // Round-trips the text through UTF-8 and GB2312 bytes. Characters GB2312 cannot hold
            // are replaced by the encoding's fallback character, so the result contains only what
            // GB2312 can encode.
            Encoding utf8 = Encoding.GetEncoding("utf-8");
            Encoding gb2312 = Encoding.GetEncoding("gb2312");
            byte[] bytes = utf8.GetBytes(text);
            bytes = Encoding.Convert(utf8, gb2312, bytes);
            return gb2312.GetString(bytes);
        }

        /// <summary>
        /// 获取文件的编码
        /// </summary>
        private static Encoding GetType(string fileName)
        {
            // Opens the file read-only and lets GetEncodingType sniff its encoding. It works like
            // GetFileEncodeType but is static, and the single-table HTML splice uses it.
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            Encoding encoding = GetEncodingType(fs);
            fs.Close();
            return encoding;
        }

        /// <summary>
        /// 通过文件流获取编码
        /// </summary>
        private static Encoding GetEncodingType(FileStream fs)
        {
            Encoding encoding;
            BinaryReader reader = new BinaryReader(fs, Encoding.Default);
            int length;
            // The whole file is read into memory. The length goes through a string parse, so a
            // file longer than int.MaxValue bytes leaves length at 0 and no bytes are read.
            int.TryParse(fs.Length.ToString(), out length);
            byte[] bytes = reader.ReadBytes(length);
            // Bytes that form valid UTF-8, including pure ASCII and an empty file, count as UTF-8
            // before any byte is indexed. The BOM test only decides the outcome when IsUtf8Bytes
            // returns false, for example for a BOM followed by invalid bytes.
            if (IsUtf8Bytes(bytes) || (bytes[0] == 0xEF && bytes[1] == 0xBB && bytes[2] == 0xBF))
            {
                encoding = Encoding.UTF8;
            }
            else if (bytes[0] == 0xFE && bytes[1] == 0xFF && bytes[2] == 0x00)
            {
                // Both UTF-16 checks compare three leading bytes, so the third byte must match as
                // well as the byte-order mark.
                encoding = Encoding.BigEndianUnicode;
            }
            else if (bytes[0] == 0xFF && bytes[1] == 0xFE && bytes[2] == 0x41)
            {
                encoding = Encoding.Unicode;
            }
            else
            {
                // Anything else falls back to the system default code page.
                encoding = Encoding.Default;
            }
            // Closing the BinaryReader also closes the FileStream passed in, so the callers' own
            // Close afterwards has no further effect.
            reader.Close();
            return encoding;
        }

        /// <summary>
        /// 判断是否是不带BOM的UTF8格式
        /// </summary>
        private static bool IsUtf8Bytes(byte[] data)
        {
            // charByteCounter is the number of bytes still expected in the current character; 1
            // means the next byte starts a new one.
            int charByteCounter = 1;
            byte curByte;
            for (int i = 0; i < data.Length; i++)
            {
                curByte = data[i];
                if (charByteCounter == 1)
                {
                    // Bytes below 0x80 are single-byte characters and need no bookkeeping.
                    if (curByte >= 0x80)
                    {
                        // The loop counts the leading 1 bits of a lead byte; curByte is a byte, so
                        // each shift drops the top bit. Example: 0xE4 (1110 0100) gives a count of
                        // 3, so two continuation bytes must follow.
                        while (((curByte <<= 1) & 0x80) != 0)
                        {
                            charByteCounter++;
                        }
                        // A count of 1 means the byte is a continuation byte (10xx xxxx) with no
                        // lead byte before it, and a count above 6 cannot start a sequence; either
                        // way the data is not UTF-8.
                        if (charByteCounter == 1 || charByteCounter > 6)
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    // A continuation byte must have 10 as its top bits; each one found lowers the
                    // number of bytes still expected.
                    if ((curByte & 0xC0) != 0x80)
                    {
                        return false;
                    }
                    charByteCounter--;
                }
            }
            // A sequence cut off at the end of the data throws instead of returning false, and the
            // exception passes out through GetEncodingType.
            if (charByteCounter > 1)
            {
                throw new Exception("非预期的byte格式");
            }
            return true;
        }

        /// <summary>
        /// 获取文件的编码
        /// </summary>
        private Encoding GetFileEncodeType(string filename)
        {
            // Uses the same sniffing as the static GetType; both HTML conversion paths call it.
            FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
            Encoding encoding = GetEncodingType(fs);
            fs.Close();
            return encoding;
        }

        #endregion

        #region 创建Grid数据

        #region Grid事件

        /// <summary>
        /// isEnter, isCanChange and showText work together for numeric cell editors. Control_Enter
        /// remembers the text. The first TextChanged after entering puts that text back unless
        /// Control_KeyPress has already accepted a digit or point. Control_Leave clears both flags.
        /// </summary>
        bool isEnter;//是否输入内容了
        bool isCanChange = false;//是否输入内容了

        /// <summary>
        /// 输入框内容改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_TextChanged(object sender, EventArgs e)
        {
            if (isEnter)
            {
                // The revert check runs only once per entry into the editor.
                isEnter = false;
                // No key has been accepted yet, so the change did not come from typing a digit or
                // point, and the remembered text is restored.
                if (!isCanChange)
                {
                    (sender as DevAge.Windows.Forms.DevAgeTextBox).Text = showText;
                }
                isCanChange = true;
            }
        }

        string showText;//临时值
        /// <summary>
        /// 获取焦点事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_Enter(object sender, EventArgs e)
        {
            // The text is remembered only when no accepted key press is pending, so re-entering in
            // the middle of typing keeps the earlier value.
            isEnter = true;
            if (!isCanChange)
            {
                showText = (sender as DevAge.Windows.Forms.DevAgeTextBox).Text;
            }
        }

        /// <summary>
        /// 离开焦点事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_Leave(object sender, EventArgs e)
        {
            // Leaving the editor resets both flags, so the next entry starts the
            // remember-and-revert cycle again.
            isEnter = false;
            isCanChange = false;
        }

        /// <summary>
        /// 鼠标事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            // A right-click inside an editor enables or disables tsmTableEditer according to
            // whether the clipboard holds any text.
            if (e.Button == MouseButtons.Right)
            {
                string str = Clipboard.GetText();
                if (!string.IsNullOrEmpty(str))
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
        /// 键盘事件 非数字不输入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyChar 8 is Backspace and is let through untouched.
            if (e.KeyChar == 8)
            {

            }
            else
            {
                // The editor's current edited value, not the cell value, decides whether a second
                // point is being typed.
                SourceGrid.Cells.Editors.TextBox tb = (SourceGrid.Cells.Editors.TextBox)sender;
                string cellText = "";
                if (tb != null && tb.GetEditedValue() != null)
                {
                    cellText = tb.GetEditedValue().ToString();
                }

                // Only digits and a single point are accepted; a second point and any other
                // character, including a minus sign, are marked handled. Example: in "12.5"
                // another '.' is dropped, while '7' gives "12.57".
                if (e.KeyChar.Equals('.'))
                {
                    if (cellText.Contains("."))
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        // An accepted key sets isCanChange, so Control_TextChanged does not
                        // restore the remembered text.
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
        /// 文本框按下事件
        /// </summary>
        private void Control_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Ctrl+V in a text editor is checked against the configured maximum cell length before
            // the paste happens.
            if (e.Control && e.KeyCode == Keys.V)
            {
                //检测黏贴长度
                DevAge.Windows.Forms.DevAgeTextBox tb = (DevAge.Windows.Forms.DevAgeTextBox)sender;
                string str = Clipboard.GetText();
                if (!string.IsNullOrEmpty(str))
                {
                    int maximumCellLength = BaseLibrary.SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();

                    string cellTextValue = tb.Text;
                    int selectionLength = tb.SelectionLength;
                    int cellTextLength = cellTextValue.Length;
                    // The resulting length is the clipboard length plus the current text length
                    // minus the selected text it would replace. Example: with a maximum of 200, a
                    // text of 150 with 20 selected and a clipboard of 80 give 210, so the paste is
                    // refused.
                    if (str.Length + cellTextLength - selectionLength > maximumCellLength)
                    {
                        FrmMessage.ShowModal(string.Format("您录入的长度已超过最大长度，最大长度为{0}", maximumCellLength));
                        tb.Text = cellTextValue;
                        // Setting Handled and SuppressKeyPress stops the TextBox from carrying out
                        // the paste.
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                    }

                }

            }
        }

        /// <summary>
        /// 总报价的表粘贴
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmTableEditer_Click(object sender, EventArgs e)
        {
            // Pastes the clipboard into the first selected cell of the summary grid, subject to
            // the length check in CheckCopyLength.
            CheckCopyLength(gridTotal);
        }

        /// <summary>
        /// 分项报价的粘贴
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tspMulEditor_Click(object sender, EventArgs e)
        {
            // Pastes into the first selected cell of the item grid; CheckCopyLength also requires
            // a number there when the column is numeric.
            CheckCopyLength(gridMulPrice);
        }

        #endregion

        #region 创建Grid
        /// <summary>
        /// 用于创建和初始化 总价表中的单元格 添加事件
        /// </summary>
        /// <param name="gridTable">总报价表信息</param>
        /// <param name="cell">单元格对象</param>
        /// <returns></returns>
        private Cell SetTotalCell(Point cellLocation, SourceGridTable gridTable, Cell cell)
        {
            // cellLocation.X is the row and Y is the column in the summary table. The branches
            // below are exclusive: a row flagged as the item-total row is read-only, a
            // number-typed cell gets numeric key handling, and an empty bidder-name cell is
            // prefilled with the organisation name.
            bool isNumber = false;
            if (gridTable.SourceGridRows != null && gridTable.SourceGridRows.Count > 0)
            {
                // Convert.ToBoolean throws when IsBidPrice holds text other than a boolean
                // literal.
                if (!string.IsNullOrEmpty(gridTable.SourceGridRows[cellLocation.X].IsBidPrice) && Convert.ToBoolean(gridTable.SourceGridRows[cellLocation.X].IsBidPrice))
                {
                    cell.Editor.EditableMode = EditableMode.None; //分项报价合计不可编辑
                }
                else if (!string.IsNullOrEmpty(gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y].Type) && gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y].Type.Equals("number"))
                {
                    isNumber = true;
                }
                else if (!string.IsNullOrEmpty(gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y].CellType) && gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y].CellType == "bidderName")
                {
                    if (string.IsNullOrEmpty(gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y].ContentValue))
                    {
                        // Both the model column and the cell receive Consts.OrganizationName. The
                        // cell's Tag points to the model column, which ExportTotalXml later reads
                        // the value back into.
                        gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y].ContentValue = Consts.OrganizationName;
                        if (!string.IsNullOrEmpty(Consts.OrganizationName))
                        {
                            // A bidder name filled in automatically is marked as not needing
                            // input; an empty organisation name leaves the cell flagged as still
                            // to be filled.
                            gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y].IsNeedFill = "false";
                        }
                        cell.Value = Consts.OrganizationName;
                        cell.Tag = gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y];
                    }
                }
            }
            SourceGridCloumn BidGridCloumn = gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y];
            // After the branches above, title cells are made read-only in every case.
            if (!string.IsNullOrEmpty(BidGridCloumn.IsTitle) && Convert.ToBoolean(BidGridCloumn.IsTitle))
            {
                cell.Editor.EditableMode = EditableMode.None; //标题行不可编辑
            }

            // Only plain TextBox editors get handlers. Number cells get the digit filter and the
            // revert logic; other cells get the paste-length check and a MaxLength taken from the
            // system setting.
            if (cell.Editor.GetType() == typeof(SourceGrid.Cells.Editors.TextBox))
            {
                if (isNumber)
                {
                    SourceGrid.Cells.Editors.TextBox tb = (SourceGrid.Cells.Editors.TextBox)cell.Editor;
                    tb.KeyPress += new KeyPressEventHandler(Control_KeyPress);//处理数据输入
                    tb.Control.TextChanged += new EventHandler(Control_TextChanged);//触发编辑输入事件
                    tb.Control.Enter += new EventHandler(Control_Enter);//触发编辑输入事件
                    tb.Control.Leave += new EventHandler(Control_Leave);
                }
                else
                {
                    SourceGrid.Cells.Editors.TextBox tb = (SourceGrid.Cells.Editors.TextBox)cell.Editor;
                    tb.Control.KeyDown += Control_KeyDown;//拷贝按钮触发事件
                    tb.Control.MaxLength = BaseLibrary.SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();

                }
            }
            return cell;
        }

        /// <summary>
        /// 用于创建，初始化 总价表的行
        /// </summary>
        /// <param name="rowInfo">行数据信息对象</param>
        /// <param name="grid">总价Grid</param>
        /// <returns></returns>
        private Grid SetTotalRow(SourceGridRow rowInfo, SourceGridTable tableInfo, Grid grid)
        {
            string rowType = string.Empty;
            int rowIndex;
            try
            {
                // A null RowType becomes empty, so the string comparisons below never see null.
                rowType = rowInfo.RowType ?? string.Empty;
                // rowIndex is the row's position in the table model, which matches the grid row
                // being built.
                rowIndex = tableInfo.SourceGridRows.IndexOf(rowInfo);

                //记录总报价表的标题列
                if (rowInfo.SourceGridColumns != null)
                {
                    // The first title column of each row is recorded once in totalTitleColList,
                    // which is created on first use.
                    SourceGridCloumn titleCol = rowInfo.SourceGridColumns.Find((c) => c.IsTitle != null && Convert.ToBoolean(c.IsTitle));
                    if (titleCol != null)
                    {
                        int colindex = rowInfo.SourceGridColumns.IndexOf(titleCol);
                        if (totalTitleColList == null)
                        {
                            totalTitleColList = new List<int>();
                        }
                        if (!totalTitleColList.Contains(colindex))
                        {
                            totalTitleColList.Add(colindex);
                        }
                    }
                }

                // IsBidPrice decides the row's role. True marks the item-total row, and its code
                // becomes the tax-inclusive total code. False together with a code marks the
                // untaxed total row.
                string bidPrice = rowInfo.IsBidPrice ?? string.Empty;
                if (!string.IsNullOrEmpty(bidPrice))
                {
                    if (Convert.ToBoolean(bidPrice))
                    {
                        bidPriceRowIndex = rowIndex;  //分项报价合计的行号
                    }
                    if (rowInfo.Code != null)
                    {
                        if (Convert.ToBoolean(bidPrice))
                        {
                            BidPriceHelper.taxTotalPriceCode = rowInfo.Code;
                        }
                        else
                        {
                            // noTaxTotalRowIndex is set only here, so ReCalcTotalPrice fills an
                            // untaxed total only when some row has IsBidPrice false and a code.
                            BidPriceHelper.noTaxTotalPriceCode = rowInfo.Code;
                            noTaxTotalRowIndex = rowIndex;
                        }
                    }

                }
                else
                {
                    // A row without IsBidPrice can still be the item-total row when its RowType
                    // equals BidPriceHelper.priceRowStr.
                    if (rowType.Equals(BidPriceHelper.priceRowStr))
                    {
                        bidPriceRowIndex = rowIndex;  //分项报价合计的行号
                    }
                }


                if (!string.IsNullOrEmpty(rowType))
                {
                    // Column 0 holds the caption and column 1 the amount in every summary row.
                    SourceGrid.Cells.ICell cellTitle = grid[rowIndex, 0];
                    SourceGrid.Cells.ICell cellValue = grid[rowIndex, 1];

                    if (rowType == "totalPrice")     //合计价格  总报价
                    {
                        // The totalPrice row is where TotalPriceCalc writes the grand total and
                        // where SaveData and IsExceedBidPrice look for the overflow text.
                        totalRowIndex = rowIndex;                       //总报价合计的行号
                        // priceColIndex comes from FileAnalyze, which LoadData runs before
                        // InitForm builds this grid. With a total-price column the amount is
                        // computed, so both cells are locked; without one the amount is typed
                        // through the FillPrice dialog.
                        if (priceColIndex != -1)
                        {
                            //拆分报价后不允许维护总价
                            cellTitle.Editor.EditableMode = EditableMode.None;
                            cellValue.Editor.EditableMode = EditableMode.None;
                        }
                        else
                        {
                            // Removing the handler before adding it keeps a single subscription,
                            // even if several rows have this type.
                            grid.MouseClick -= gridTotal_MouseClick;
                            grid.MouseClick += gridTotal_MouseClick;
                        }
                        //总报价编辑框设置为多行
                        if (cellValue.Editor != null && cellValue.Editor.GetType() == typeof(SourceGrid.Cells.Editors.TextBox))
                        {
                            ((SourceGrid.Cells.Editors.TextBox)cellValue.Editor).Control.Multiline = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as Convert.ToBoolean on unreadable text, is logged, and the
                // row stays partly configured; the grid is still returned.
                LogHelper.WriteLog("初始化总报价行出差：" + ex);
            }
            return grid;
        }

        /// <summary>
        /// 用于创建、初始化 总金额表
        /// </summary>
        /// <param name="tableInfo">总价表信息对象</param>
        /// <param name="grid">总价Grid</param>
        /// <returns></returns>
        private Grid SetTotalGrid(SourceGridTable tableInfo, Grid grid)
        {
            // When no explicit item-total row exists, the grand-total row takes its place for
            // highlighting and for the Ctrl+V block in OnKeyDown.
            if (bidPriceRowIndex == -1)
            {
                bidPriceRowIndex = totalRowIndex;
            }

            //增加最小宽度限制  判断了表格的宽度，免得导致页面拖动一半变形的问题
            foreach (GridColumn _col in grid.Columns)
            {
                // The width test does not depend on the column, so every column gets the same
                // rule. Example: a grid 100 pixels wide gives 20, which is below 30, so every
                // column is capped at 30; wider grids get a 30-pixel minimum instead.
                if (grid.Width - 80 < 30)
                {
                    _col.MaximalWidth = 30;
                }
                else
                {
                    _col.MinimalWidth = 30;
                }
            }

            //设置背景色
            if (bidPriceRowIndex != -1)
            {
                // The row's model comes from its Tag, and every one of its columns is painted in
                // the total-price colour.
                SourceGridRow rowInfo = grid.Rows[bidPriceRowIndex].Tag as SourceGridRow;
                for (int i = 0; i < rowInfo.SourceGridColumns.Count; i++)
                {
                    grid[bidPriceRowIndex, i].View.BackColor = BidPriceLibrary.SourceGridConsts.TotalPriceCellColor;
                }
            }

            //监听单元格事件
            grid.Controller.AddController(this);
            return grid;
        }
        /// <summary>
        /// 用于创建和初始化 分项报价表中的单元格 添加事件
        /// </summary>
        /// <param name="cellLocation">单元格坐标</param>
        /// <param name="gridTable">分项报价Grid</param>
        /// <param name="cell">单元格对象</param>
        /// <returns></returns>
        private Cell SetMultiCell(Point cellLocation, SourceGridTable gridTable, Cell cell)
        {
            // Only row 0 can be a title row here, and only when its model has IsTitle true; rows
            // beyond the model, such as newly inserted ones, never are.
            bool IsTitle = cellLocation.X < gridTable.SourceGridRows.Count ?
                (cellLocation.X == 0 ? gridTable.SourceGridRows[cellLocation.X].IsTitle != null && Convert.ToBoolean(gridTable.SourceGridRows[cellLocation.X].IsTitle) : false)
                : false;

            //创建单元格的默认编辑器
            if (cell.Editor == null)
            {
                // A cell built without an editor gets a string TextBox, so the steps below always
                // have an editor to work with.
                cell.Editor = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            }

            if (cell.Editor.GetType() == typeof(SourceGrid.Cells.Editors.TextBox))
            {
                SourceGrid.Cells.Editors.TextBox tb = (SourceGrid.Cells.Editors.TextBox)cell.Editor;
                // Every TextBox cell gets the length limit, the Ctrl+V length check and the paste
                // context menu. Numeric columns also get the digit-only filter and the revert
                // handlers.
                tb.Control.MaxLength = BaseLibrary.SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                tb.Control.KeyDown += Control_KeyDown;
                tb.Control.ContextMenuStrip = cmsMulGridTableEditer;//黏贴事件
                tb.Control.MouseDown += new MouseEventHandler(Control_MouseDown);
                if (IsNumberColumn(cellLocation.Y))
                {
                    tb.KeyPress += new KeyPressEventHandler(Control_KeyPress);//处理数据输入
                    tb.Control.TextChanged += new EventHandler(Control_TextChanged);//触发编辑输入事件
                    tb.Control.Enter += new EventHandler(Control_Enter);//触发编辑输入事件
                    tb.Control.Leave += new EventHandler(Control_Leave);
                }
                cell.Editor = tb;
            }
            else if (cell.Editor.GetType() == typeof(SourceGrid.Cells.Editors.ComboBox))
            {
                // A combo box in the tax-rate column is limited to the configured rates and opens
                // on a single click or on focus.
                if (cell.Column.Index == taxRateColIndex)
                {
                    SourceGrid.Cells.Editors.ComboBox tcb = (SourceGrid.Cells.Editors.ComboBox)cell.Editor;
                    tcb.StandardValues = _taxStrArry;
                    tcb.EditableMode = EditableMode.SingleClick | EditableMode.Focus;
                    // With StandardValuesExclusive set and string conversion off, only a value
                    // from the list can be chosen.
                    tcb.StandardValuesExclusive = true;  // 不可编辑
                    tcb.AllowStringConversion = false;
                    tcb.Control.Tag = "taxRate";
                    // After a choice, the grid's focus is moved to Position.Empty and the control
                    // is disabled and enabled again.
                    tcb.Control.SelectedValueChanged += delegate (object sender, EventArgs e)
                    {
                        DevAge.Windows.Forms.DevAgeComboBox devAgeComboBox = sender as DevAge.Windows.Forms.DevAgeComboBox;
                        if (devAgeComboBox != null)
                        {
                            if (devAgeComboBox.SelectedIndex > -1)
                            {
                                gridMulPrice.Selection.Focus(Position.Empty, true);
                                devAgeComboBox.Enabled = false;
                                devAgeComboBox.Enabled = true;
                            }
                        }
                    };
                    cell.Editor = tcb;
                }
            }
            // Editability is decided in priority order. Rows beyond the model (new rows),
            // user-added rows, and editable columns outside the title row are editable. Everything
            // else is read-only, with the header colour on the title row and the read-only colour
            // elsewhere.
            if (gridTable.SourceGridRows.Count <= cellLocation.X)
            {
                cell.Editor.EditableMode = EditableMode.Default;
            }
            //自己添加的行可编辑
            else if (gridTable.SourceGridRows[cellLocation.X].BuildRowType != null && gridTable.SourceGridRows[cellLocation.X].BuildRowType.Equals("buildByOneselfRow"))
            {
                cell.Editor.EditableMode = EditableMode.Default;
            }
            //可编辑列：双击、F2、键盘输入
            else if (editColList.Contains(cellLocation.Y) && !IsTitle)
            {
                cell.Editor.EditableMode = EditableMode.Default;
            }
            else
            {
                if (IsTitle)
                {
                    cell.Editor.EditableMode = EditableMode.None; //标题行不可编辑
                    cell.View.BackColor = BidPriceLibrary.SourceGridConsts.HEADER_BACKCOLOR;//设置首行背景色
                }
                else
                {
                    cell.Editor.EditableMode = EditableMode.None; //不可编辑列
                    cell.View.BackColor = BidPriceLibrary.SourceGridConsts.NotEditCellColor;//设置不可编辑背景色
                }

                // Read-only numeric cells get a fixed pale colour in place of the read-only
                // colour.
                if (IsNumberColumn(cellLocation.Y))//设置背景色
                {
                    cell.View.BackColor = System.Drawing.Color.FromArgb(254, 245, 236);//设置数字列的颜色
                }
            }


            //添加不可编辑的行，验标时会用到
            if (isCanNotEditRowIndexList?.Count > 0 && isCanNotEditRowIndexList.Contains(cellLocation.X))
            {
                // Rows marked as not fillable in the model override every rule above, including
                // the rule for user-added rows.
                cell.Editor.EditableMode = EditableMode.None;
                cell.View.BackColor = BidPriceLibrary.SourceGridConsts.NotEditCellColor;
            }

            return cell;
        }

        /// <summary>
        /// 用于创建 初始化分项报价的Grid
        /// </summary>
        /// <param name="tableInfo">分项报价表信息对象</param>
        /// <param name="grid">分项报价Grid</param>
        /// <returns></returns>
        private Grid SetMultiGrid(SourceGridTable tableInfo, Grid grid)
        {
            // Registering the form as controller sends OnValueChanged, OnKeyDown, OnMouseEnter and
            // the other IController calls for this grid to the methods below.
            grid.Controller.AddController(this);
            return grid;
        }

        #region 新增行的处理


        /// <summary>
        /// 设置新增行单元格的数据
        /// </summary>
        /// <param name="rowIndex">行索引</param>
        /// <param name="columnIndex">列索引</param>
        /// <param name="cell">单元格对象</param>
        /// <returns></returns>
        private Cell SetIndertRowCell(int rowIndex, int columnIndex, Cell cell)
        {
            // Adapter used by row insertion and Excel import: new cells follow the same rules as
            // loaded ones, checked against mulTableInfo.
            return SetMultiCell(new Point(rowIndex, columnIndex), mulTableInfo, cell);
        }

        /// <summary>
        /// 判断某一列是否是数字类型列
        /// </summary>
        /// <param name="columnIndex">列索引</param>
        /// <returns></returns>
        private bool IsNumberColumn(int columnIndex)
        {
            // FileAnalyze fills numberColList from title-row columns whose type is number or whose
            // role is a price or quantity other than the tax rate.
            return numberColList.Contains(columnIndex);
        }
        #endregion
        #endregion

        /// <summary>
        /// 新增行
        /// </summary>
        /// <param name="rowCount">行号</param>
        /// <param name="isBuildOneselfRow">是否是制表人自己添加的新行</param>
        private void InserRowMethod(int rowCount, bool isBuildOneselfRow)
        {
            // New rows are 30 pixels high and are built through SetIndertRowCell.
            SourceGridDirector.InsertRowMethod<ConductBidding>(gridMulPrice, rowCount, 30, new Func<int, int, Cell, Cell>(SetIndertRowCell));
            // Subtotal row keys at or after the insertion point move down by one. Example: keys
            // {5, 9} with a row inserted at 7 become {5, 10}; inserting at Rows.Count leaves every
            // key unchanged.
            calcRowsInfo = calcRowsInfo.Keys.ToDictionary(key => key < rowCount ? key : key + 1, key => calcRowsInfo[key]);
        }

        /// <summary>
        /// 创建单元格
        /// </summary>
        /// <param name="text">单元格显示的内容</param>
        /// <param name="color">单元格背景颜色</param>
        /// <param name="isHeader">是否表头</param>
        /// <returns></returns>
        private Cell CreateCell(string text, System.Drawing.Color color, bool isHeader)
        {
            Cell cell = new Cell();
            SourceGrid.Cells.Views.Cell view = null;

            view = new SourceGrid.Cells.Views.Cell();
            view.Font = new System.Drawing.Font("微软雅黑", 12);
            view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
            if (isHeader)//表头加边框
                view.Border = DevAge.Drawing.RectangleBorder.CreateInsetBorder(1, Color.DarkGray, Color.DarkGray);

            SourceGrid.Cells.Editors.TextBox textEditor = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            cell.Editor = textEditor;

            view.WordWrap = true;
            view.BackColor = color;
            cell.View = view;
            cell.Value = text;

            return cell;
        }

        /// <summary>
        /// 删除Grid中空行
        /// </summary>
        /// <param name="grid">要删除的Grid</param>
        private void DeleteEmptyRow(Grid grid)
        {
            // The scan walks from the last row up to row 1, so removals never shift rows not yet
            // visited. Row 0, the header, is never touched.
            bool isOldData = false;
            for (int row = grid.RowsCount - 1; row >= 1; row--)
            {
                // Despite its name, isEmptyRow becomes true when the row has at least one
                // non-empty value. isOldData records that some row further down held data.
                bool isEmptyRow = false;
                for (int col = 0; col < grid.ColumnsCount; col++)
                {
                    if (grid[row, col] != null && grid[row, col].Value != null && !string.IsNullOrEmpty(grid[row, col].Value.ToString()))
                    {
                        isEmptyRow = true;
                        isOldData = true;
                        break;
                    }
                }
                if (!isEmptyRow)
                {
                    // An empty row 1 with no data below it means the whole table is empty. Instead
                    // of being removed, it is kept as the single editable user-added row, and the
                    // grid is saved at once.
                    if (row == 1 && !isOldData)
                    {
                        //全表都没数据 第一行应该是添加派生报价行操作
                        SourceGridRow r = grid.Rows[row].Tag as SourceGridRow;
                        // The marker goes on the existing SourceGridRow when there is one;
                        // otherwise a new SourceGridRow carrying only the marker becomes the Tag.
                        if (r != null)
                        {
                            r.BuildRowType = "buildByOneselfRow";
                        }
                        else
                        {
                            // Grid changes go through ControlInvoke because this method also runs
                            // inside the LoadHelper.ShowMsg callback during export.
                            BaseCommonHelper.ControlInvoke(this, (MethodInvoker)delegate { grid.Rows[row].Tag = new SourceGridRow() { BuildRowType = "buildByOneselfRow" }; });
                        }
                        for (int i = 0; i < grid.ColumnsCount; i++)
                        {
                            // Copies of the loop variables are captured, so each delegate sees its
                            // own row and column.
                            int n = i;
                            int m = row;
                            BaseCommonHelper.ControlInvoke(this, (MethodInvoker)delegate { grid[m, n].View.BackColor = BidPriceLibrary.SourceGridConsts.EditCellColor; grid[m, n].Editor.EditableMode = EditableMode.Default; });
                        }
                        // The early return skips the final assignment, but SaveGridXml has already
                        // set mulTableInfo to the table it saved.
                        SaveGridXml();
                        return;
                    }
                    else
                    {
                        // Any other row without data is removed. Example: if rows 1 to 4 exist and
                        // only row 2 has data, rows 4 and 3 are removed, row 2 stays, and row 1 is
                        // removed too because data was seen below it.
                        BaseCommonHelper.ControlInvoke(this, (MethodInvoker)delegate { grid.Rows.Remove(row); });

                        SourceGridTable tableInfo = (SourceGridTable)grid.Tag;
                        // The model row at the same index is removed, so the Tag table keeps one
                        // entry per grid row.
                        tableInfo.SourceGridRows.RemoveAt(row);
                    }

                }
            }
            // mulTableInfo now refers to the pruned model in the grid's Tag.
            mulTableInfo = (SourceGridTable)grid.Tag;
        }

        /// <summary>
        /// 按总报价表xml设置总报价表的列宽
        /// </summary>
        /// <param name="filePath">总报价表xml路径</param>
        private void ReSetTotalPriceSize(string filePath)
        {
            // A missing file throws before the try block, so the exception reaches the caller;
            // InitForm logs it.
            if (!File.Exists(filePath))
            {
                throw new Exception("未找到数据文件，请确认文件路径是否正确！");
            }
            try
            {
                // Column widths are read from the first row of the summary XML as percentage
                // strings such as "30%".
                SourceGridTable tableInfo = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(filePath, "table");
                if (tableInfo == null || tableInfo.SourceGridRows == null || tableInfo.SourceGridRows.Count == 0)
                {
                    LogHelper.WriteLog("总报价表xml数据为空");
                    return;
                }
                int columnCount = tableInfo.ColumnCount;
                bool hasColumns = false;
                if (tableInfo.SourceGridRows[0].SourceGridColumns != null && tableInfo.SourceGridRows[0].SourceGridColumns.Count > 0)
                {
                    hasColumns = true;
                }
                if (hasColumns)
                {
                    // With two columns, the second takes the remaining width so the pair fills the
                    // grid. Example: for an 800-pixel grid and a first column of "30%", the first
                    // gets 800 * 30 / 100 - 1 = 239 and the second 800 - 239 - 2 = 559.
                    if (columnCount == 2)
                    {
                        int firstWidth = Convert.ToInt32(tableInfo.SourceGridRows[0].SourceGridColumns[0].Width.Replace("%", ""));
                        gridTotal[0, 0].Column.Width = gridTotal.Width * firstWidth / 100 - 1;
                        gridTotal[0, 1].Column.Width = gridTotal.Width - gridTotal[0, 0].Column.Width - 2;
                    }
                    else
                    {
                        for (int col = 0; col < columnCount; col++)
                        {
                            // With any other column count, each existing column gets its own
                            // percentage minus 1 pixel, and columns missing from the grid are
                            // skipped.
                            if (gridTotal[0, col] == null)
                            {
                                continue;
                            }
                            int width = Convert.ToInt32(tableInfo.SourceGridRows[0].SourceGridColumns[col].Width.Replace("%", ""));
                            gridTotal[0, col].Column.Width = gridTotal.Width * width / 100 - 1;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Unparseable widths or missing model columns are logged, and the widths stay as
                // they were.
                LogHelper.WriteLog("初始化表格数据出错！", ex);
            }
        }

        #endregion

        #region 私有方法
        /// <summary>
        /// 设置总价格的值
        /// </summary>
        /// <param name="rowIndex">行号</param>
        private void FillPrice(int rowIndex)
        {
            // The conversion rate and currency code are passed as text, empty when not set,
            // together with the unitStr that GetPriceFormat derived.
            string mulPriceFileItemUnitConversionRate = "";
            if (mulPriceFileItem.UnitConversionRate != null && !string.IsNullOrEmpty(mulPriceFileItem.UnitConversionRate.ToString()))
            {
                mulPriceFileItemUnitConversionRate = mulPriceFileItem.UnitConversionRate.ToString();
            }
            string mulPriceFileItemCurrencyCode = "";
            if (mulPriceFileItem.CurrencyCode != null && !string.IsNullOrEmpty(mulPriceFileItem.CurrencyCode.ToString()))
            {
                mulPriceFileItemCurrencyCode = mulPriceFileItem.CurrencyCode.ToString();
            }
            FrmWriteTotalPrice frm = new FrmWriteTotalPrice(unitStr, mulPriceFileItemUnitConversionRate, mulPriceFileItemCurrencyCode);
            // Only OK writes the dialog's text into the amount cell of the clicked row; the dialog
            // is disposed either way.
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                string priceStr = frm.TotalPriceString;
                gridTotal[rowIndex, 1].Value = priceStr;
            }
            frm.Dispose();
        }

        /// <summary>
        /// 计算单行的值  含税、未税单价及总价
        /// </summary>
        private void ReCalcRowPrice(Grid grid, int rowIndex, int changeCellIndex)
        {
            try
            {
                // Row 0 is the header and is never calculated.
                if (rowIndex < 1)//不能计算表头
                {
                    return;
                }
                // The method runs only when the table has a quantity column or a tax-rate column.
                if (numberColIndex == -1 && taxRateColIndex == -1)//数量 或税率 一样不会计算
                {
                    return;
                }
                // These flags record what this call has already produced: the tax-inclusive total,
                // the tax-inclusive unit price derived from the untaxed one, the quantity-based
                // totals, and whether an untaxed unit price exists for the row. Later steps use
                // them so they neither overwrite nor repeat that work.
                bool isChangePrice = false;     //已计算含税总价
                bool isCalcSinglePriceByNoTax = false;//已根据未税单价计算含税单价
                bool isCalcPriceByNum = false;//根据数量计算
                bool isCalcNoTaxPriceByNum = false;//根据数量计算总的未税价格
                bool isCalcNoTaxSinglePrice = false;//有未税单价参与计算
                // For a user edit, the direction of conversion depends on the changed column.
                // During import or paste, both directions are tried, and the untaxed price takes
                // precedence.
                if (!isImportExcel)//不导入情况下 用户输入的计算
                {
                    //根据未税单价计算含税单价
                    if (noTaxSinglePriceColIndex != -1)
                    {
                        if (grid[rowIndex, noTaxSinglePriceColIndex] != null)//如果有未税单价的列
                        {
                            isCalcNoTaxSinglePrice = true;
                            // Editing the untaxed unit price, the quantity or the tax rate
                            // recomputes the tax-inclusive unit price from the untaxed one.
                            if (changeCellIndex.Equals(noTaxSinglePriceColIndex) || changeCellIndex.Equals(numberColIndex) || changeCellIndex.Equals(taxRateColIndex))
                            {
                                if (taxRateColIndex != -1)//如果有税率列
                                {
                                    if (grid[rowIndex, taxRateColIndex] != null)//如果有税率列且有此列对应行的数值
                                    {
                                        double noTaxSinglePriceTemp;
                                        if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                                        {
                                            double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out noTaxSinglePriceTemp);
                                        }
                                        else
                                        {
                                            noTaxSinglePriceTemp = 0;
                                        }
                                        double taxRateTemp;
                                        if (grid[rowIndex, taxRateColIndex].Value != null)
                                        {
                                            double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRateTemp);
                                        }
                                        else
                                        {
                                            taxRateTemp = 0;
                                        }
                                        double taxRate = 0;//格式化后的税率
                                        // Without "%" in the header the rate is a fraction and is
                                        // rewritten with at most two decimals, so 0.1349 becomes
                                        // 0.13. With "%" it is a percentage rounded to
                                        // _KeepDecimalPlacesValue places, so 13.456 becomes 13 at
                                        // the default of 0.
                                        if (!isTaxRateHasPercent)
                                        {
                                            string formatTaxRateStr = taxRateTemp.ToString("0.##");//最后两位小数
                                            grid[rowIndex, taxRateColIndex].Value = formatTaxRateStr;
                                            taxRate = double.Parse(formatTaxRateStr);
                                        }
                                        else
                                        {
                                            string formatTaxRateStr = Math.Round(taxRateTemp, _KeepDecimalPlacesValue).ToString();
                                            grid[rowIndex, taxRateColIndex].Value = formatTaxRateStr;
                                            taxRate = double.Parse(formatTaxRateStr);
                                        }
                                        // priceStrFormat is "0.##", or "0.######" for amounts in
                                        // ten-thousands of yuan. The rounded text is written back
                                        // and parsed again, so the arithmetic that follows uses
                                        // the displayed figure.
                                        string formatPriceStr = noTaxSinglePriceTemp.ToString(priceStrFormat);
                                        grid[rowIndex, noTaxSinglePriceColIndex].Value = formatPriceStr;
                                        double noTaxSinglePrice = double.Parse(formatPriceStr);
                                        if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)//如果有单价列
                                        {
                                            if (isTaxRateHasPercent)
                                            {
                                                // Example: an untaxed price of 100 at a rate of 13
                                                // with "%" gives 100 × 1.13, shown as 113; without
                                                // "%", a rate of 0.13 gives the same result.
                                                grid[rowIndex, singlePriceColIndex].Value = (noTaxSinglePrice * (1 + taxRate / 100)).ToString(priceStrFormat);
                                            }
                                            else
                                            {
                                                grid[rowIndex, singlePriceColIndex].Value = (noTaxSinglePrice * (1 + taxRate)).ToString(priceStrFormat);
                                            }

                                        }
                                        // This flag is set even when the row has no unit-price
                                        // column, and it stops the reverse conversion below from
                                        // running for this edit.
                                        isCalcSinglePriceByNoTax = true;
                                    }
                                }
                            }
                        }
                    }
                    //根据含税单价计算未税单价
                    if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null && !isCalcSinglePriceByNoTax)
                    {
                        // Editing the tax-inclusive unit price, the quantity or the tax rate
                        // recomputes the untaxed unit price, provided the row has a tax-rate
                        // column and an untaxed-price column.
                        if (changeCellIndex.Equals(singlePriceColIndex) || changeCellIndex.Equals(numberColIndex) || changeCellIndex.Equals(taxRateColIndex))//改变含税单价时
                        {
                            if (taxRateColIndex != -1 && grid[rowIndex, taxRateColIndex] != null && noTaxSinglePriceColIndex != -1)//如果有税率列且有此列对应行的数值
                            {
                                double singlePrice;
                                if (grid[rowIndex, singlePriceColIndex].Value != null)
                                {
                                    double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out singlePrice);
                                }
                                else
                                {
                                    singlePrice = 0;
                                }
                                double taxRateTemp;
                                if (grid[rowIndex, taxRateColIndex].Value != null)
                                {
                                    double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRateTemp);
                                }
                                else
                                {
                                    taxRateTemp = 0;
                                }
                                double taxRate = 0;//格式化后的税率
                                if (!isTaxRateHasPercent)
                                {
                                    string formatTaxRateStr = taxRateTemp.ToString("0.##");//最后两位小数
                                    grid[rowIndex, taxRateColIndex].Value = formatTaxRateStr;
                                    taxRate = double.Parse(formatTaxRateStr);
                                }
                                else
                                {
                                    string formatTaxRateStr = Math.Round(taxRateTemp, _KeepDecimalPlacesValue).ToString();
                                    grid[rowIndex, taxRateColIndex].Value = formatTaxRateStr;
                                    taxRate = double.Parse(formatTaxRateStr);
                                }
                                string formatPriceStr = singlePrice.ToString(priceStrFormat);
                                grid[rowIndex, singlePriceColIndex].Value = formatPriceStr;
                                double doubleSinglePrice = double.Parse(formatPriceStr);
                                if (noTaxSinglePriceColIndex != -1 && grid[rowIndex, noTaxSinglePriceColIndex] != null)//如果有未税单价列
                                {
                                    // A zero rate copies the price unchanged; otherwise the price
                                    // is divided by one plus the rate. Example: 113 at 13 with "%"
                                    // gives 113 / 1.13, shown as 100.
                                    if (taxRate.Equals(0))
                                    {
                                        grid[rowIndex, noTaxSinglePriceColIndex].Value = doubleSinglePrice.ToString(priceStrFormat);
                                    }
                                    else if (isTaxRateHasPercent)
                                    {
                                        grid[rowIndex, noTaxSinglePriceColIndex].Value = (doubleSinglePrice / (1 + taxRate / 100)).ToString(priceStrFormat);
                                    }
                                    else
                                    {
                                        grid[rowIndex, noTaxSinglePriceColIndex].Value = (doubleSinglePrice / (1 + taxRate)).ToString(priceStrFormat);
                                    }
                                }
                                // Marks that the untaxed unit price took part, so the quantity
                                // step below also writes the untaxed total.
                                isCalcNoTaxSinglePrice = true;
                            }
                        }
                    }
                }
                else//导入时的计算
                {
                    // The import branch calculates regardless of which column changed. The local
                    // isCalc, separate from the field of the same name, tracks whether the
                    // tax-inclusive price still has to drive the calculation.
                    bool isCalc = true;
                    //根据未税单价计算
                    if (noTaxSinglePriceColIndex != -1 && grid[rowIndex, noTaxSinglePriceColIndex] != null)
                    {
                        isCalcNoTaxSinglePrice = true;
                        if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)//如果有未税单价的值
                        {
                            string str = grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString();
                            double value = 0;
                            double.TryParse(str, out value);

                            // The untaxed price drives the calculation only when it parses to a
                            // positive value; a blank or zero untaxed price lets the tax-inclusive
                            // price drive instead.
                            if (taxRateColIndex != -1 && value > 0)
                            {
                                double noTaxSinglePriceTemp;
                                if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                                {
                                    double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out noTaxSinglePriceTemp);
                                }
                                else
                                {
                                    noTaxSinglePriceTemp = 0;
                                }
                                double taxRateTemp;
                                if (grid[rowIndex, taxRateColIndex].Value != null)
                                {
                                    double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRateTemp);
                                }
                                else
                                {
                                    taxRateTemp = 0;
                                }
                                double taxRate = 0;//格式化后的税率
                                if (!isTaxRateHasPercent)
                                {
                                    string formatTaxRateStr = taxRateTemp.ToString("0.##");//最后两位小数
                                    grid[rowIndex, taxRateColIndex].Value = formatTaxRateStr;
                                    taxRate = double.Parse(formatTaxRateStr);
                                }
                                else
                                {
                                    string formatTaxRateStr = Math.Round(taxRateTemp, _KeepDecimalPlacesValue).ToString();
                                    grid[rowIndex, taxRateColIndex].Value = formatTaxRateStr;
                                    taxRate = double.Parse(formatTaxRateStr);
                                }
                                string formatPriceStr = noTaxSinglePriceTemp.ToString(priceStrFormat);
                                grid[rowIndex, noTaxSinglePriceColIndex].Value = formatPriceStr;
                                double noTaxSinglePrice = double.Parse(formatPriceStr);
                                if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)//如果有单价列
                                {
                                    if (isTaxRateHasPercent)
                                    {
                                        grid[rowIndex, singlePriceColIndex].Value = (noTaxSinglePrice * (1 + taxRate / 100)).ToString(priceStrFormat);
                                    }
                                    else
                                    {
                                        grid[rowIndex, singlePriceColIndex].Value = (noTaxSinglePrice * (1 + taxRate)).ToString(priceStrFormat);
                                    }

                                }
                                // From here on, the tax-inclusive path below is skipped for this
                                // row.
                                isCalcSinglePriceByNoTax = true;
                                isCalc = false;
                            }
                        }
                    }
                    // Reached when the row has no untaxed unit price, when that price is not
                    // positive, or when there is no tax-rate column.
                    if (isCalc)
                    {
                        if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)//根据含税单价计算
                        {
                            if (taxRateColIndex != -1 && grid[rowIndex, taxRateColIndex] != null && noTaxSinglePriceColIndex != -1)//如果有税率列
                            {
                                double singlePrice;
                                if (grid[rowIndex, singlePriceColIndex].Value != null)
                                {
                                    double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out singlePrice);
                                }
                                else
                                {
                                    singlePrice = 0;
                                }
                                double taxRateTemp;
                                if (grid[rowIndex, taxRateColIndex].Value != null)
                                {
                                    double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRateTemp);
                                }
                                else
                                {
                                    taxRateTemp = 0;
                                }
                                double taxRate = 0;//格式化后的税率
                                if (!isTaxRateHasPercent)
                                {
                                    string formatTaxRateStr = taxRateTemp.ToString("0.##");//最后两位小数
                                    grid[rowIndex, taxRateColIndex].Value = formatTaxRateStr;
                                    taxRate = double.Parse(formatTaxRateStr);
                                }
                                else
                                {
                                    string formatTaxRateStr = Math.Round(taxRateTemp, _KeepDecimalPlacesValue).ToString();
                                    grid[rowIndex, taxRateColIndex].Value = formatTaxRateStr;
                                    taxRate = double.Parse(formatTaxRateStr);
                                }
                                string formatPriceStr = singlePrice.ToString(priceStrFormat);
                                grid[rowIndex, singlePriceColIndex].Value = formatPriceStr;
                                double singlePriceTemp = double.Parse(formatPriceStr);
                                if (noTaxSinglePriceColIndex != -1 && grid[rowIndex, noTaxSinglePriceColIndex] != null)//如果有未税单价列
                                {
                                    if (taxRate.Equals(0))
                                    {
                                        grid[rowIndex, noTaxSinglePriceColIndex].Value = singlePriceTemp.ToString(priceStrFormat);
                                    }
                                    else if (isTaxRateHasPercent)
                                    {
                                        grid[rowIndex, noTaxSinglePriceColIndex].Value = (singlePriceTemp / (1 + taxRate / 100)).ToString(priceStrFormat);
                                    }
                                    else
                                    {
                                        grid[rowIndex, noTaxSinglePriceColIndex].Value = (singlePriceTemp / (1 + taxRate)).ToString(priceStrFormat);
                                    }
                                }
                                isCalcNoTaxSinglePrice = true;
                            }
                        }
                    }
                }
                //根据数量计算各总价
                if (numberColIndex != -1 && grid[rowIndex, numberColIndex] != null)
                {
                    // With a quantity column, each total is unit price times quantity; a blank or
                    // unparseable quantity counts as 0.
                    isCalcPriceByNum = true;
                    double num;
                    if (grid[rowIndex, numberColIndex].Value != null)
                    {
                        double.TryParse(grid[rowIndex, numberColIndex].Value.ToString(), out num);
                    }
                    else
                    {
                        num = 0;
                    }
                    // The untaxed total is written only when an untaxed unit price exists for the
                    // row. Example: an untaxed price of 100 and a quantity of 3 give 300.
                    if (isCalcNoTaxSinglePrice)//未税单价和数量进入计算
                    {
                        double noTaxSinglePriceTemp;
                        if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                        {
                            double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out noTaxSinglePriceTemp);
                        }
                        else
                        {
                            noTaxSinglePriceTemp = 0;
                        }
                        string formatPriceStr = noTaxSinglePriceTemp.ToString(priceStrFormat);
                        grid[rowIndex, noTaxSinglePriceColIndex].Value = formatPriceStr;
                        double noTaxSinglePrice = double.Parse(formatPriceStr);
                        if (noTaxPriceColIndex != -1 && grid[rowIndex, noTaxPriceColIndex] != null)//如果有未税总价列
                        {
                            isCalcNoTaxPriceByNum = true;
                            string noTaxPriceStr = (noTaxSinglePrice * num).ToString(priceStrFormat);
                            grid[rowIndex, noTaxPriceColIndex].Value = noTaxPriceStr;
                        }
                    }
                    // The tax-inclusive total is recomputed from the re-rounded tax-inclusive unit
                    // price whenever both columns exist. Example: 113 and a quantity of 3 give
                    // 339.
                    if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)//如果有含税单价列
                    {
                        double singlePriceTemp;
                        if (grid[rowIndex, singlePriceColIndex].Value != null)
                        {
                            double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out singlePriceTemp);
                        }
                        else
                        {
                            singlePriceTemp = 0;
                        }
                        string formatPriceStr = singlePriceTemp.ToString(priceStrFormat);
                        grid[rowIndex, singlePriceColIndex].Value = formatPriceStr;
                        double actualSinglePrice = double.Parse(formatPriceStr);
                        if (priceColIndex != -1 && grid[rowIndex, priceColIndex] != null)//如果有含税总价列
                        {
                            isChangePrice = true;
                            grid[rowIndex, priceColIndex].Value = (actualSinglePrice * num).ToString(priceStrFormat);
                        }
                    }
                }
                #region 如果合计这一列是独立的
                // Fallback when no tax-inclusive total was produced from a unit price: the total
                // is derived from the untaxed figures and the rate instead.
                if (!isChangePrice && priceColIndex != -1)
                {
                    //根据未税总价和税率计算含税总价
                    if (!isCalcNoTaxPriceByNum && noTaxPriceColIndex != -1)
                    {
                        if (taxRateColIndex != -1 && grid[rowIndex, taxRateColIndex] != null)
                        {
                            double taxRateTemp;
                            if (grid[rowIndex, taxRateColIndex].Value != null)
                            {
                                double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRateTemp);
                            }
                            else
                            {
                                taxRateTemp = 0;
                            }
                            double noTaxRateTemp;
                            if (grid[rowIndex, noTaxPriceColIndex].Value != null)
                            {
                                double.TryParse(grid[rowIndex, noTaxPriceColIndex].Value.ToString(), out noTaxRateTemp);
                            }
                            else
                            {
                                noTaxRateTemp = 0;
                            }
                            double taxRate = 0;//格式化后的税率
                            if (!isTaxRateHasPercent)
                            {
                                string formatTaxRateStr = taxRateTemp.ToString("0.##");//最后两位小数
                                grid[rowIndex, taxRateColIndex].Value = formatTaxRateStr;
                                taxRate = double.Parse(formatTaxRateStr);
                            }
                            else
                            {
                                string formatTaxRateStr = Math.Round(taxRateTemp, _KeepDecimalPlacesValue).ToString();
                                grid[rowIndex, taxRateColIndex].Value = formatTaxRateStr;
                                taxRate = double.Parse(formatTaxRateStr);
                            }
                            string formatPriceStr = noTaxRateTemp.ToString(priceStrFormat);
                            grid[rowIndex, noTaxPriceColIndex].Value = formatPriceStr;
                            double noTaxPrice = double.Parse(formatPriceStr);
                            if (grid[rowIndex, priceColIndex] != null)
                            {
                                if (isTaxRateHasPercent)
                                {
                                    isChangePrice = true;
                                    // Example: an untaxed total of 300 at 13 with "%" gives 339.
                                    grid[rowIndex, priceColIndex].Value = (noTaxPrice * (taxRate / 100 + 1)).ToString(priceStrFormat);
                                }
                                else
                                {
                                    isChangePrice = true;
                                    grid[rowIndex, priceColIndex].Value = (noTaxPrice * (taxRate + 1)).ToString(priceStrFormat);
                                }
                            }
                        }
                    }
                    //根据数量、未税单价和税率计算含税总价
                    if (isCalcNoTaxSinglePrice && isCalcPriceByNum && taxRateColIndex != -1 && grid[rowIndex, taxRateColIndex] != null)
                    {
                        // This step runs after the previous one and replaces its result with
                        // quantity × untaxed unit price × (1 + rate) whenever the untaxed unit
                        // price and the quantity were both used. Example: 3 × 100 × 1.13 gives
                        // 339.
                        double num;
                        if (grid[rowIndex, numberColIndex].Value != null)
                        {
                            double.TryParse(grid[rowIndex, numberColIndex].Value.ToString(), out num);
                        }
                        else
                        {
                            num = 0;
                        }
                        double taxRateTemp;
                        if (grid[rowIndex, taxRateColIndex].Value != null)
                        {
                            double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out taxRateTemp);
                        }
                        else
                        {
                            taxRateTemp = 0;
                        }
                        double noTaxSinglePriceTemp;
                        if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                        {
                            double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out noTaxSinglePriceTemp);
                        }
                        else
                        {
                            noTaxSinglePriceTemp = 0;
                        }
                        double taxRate = 0;//格式化后的税率
                        if (!isTaxRateHasPercent)
                        {
                            string formatTaxRateStr = taxRateTemp.ToString("0.##");//最后两位小数
                            grid[rowIndex, taxRateColIndex].Value = formatTaxRateStr;
                            taxRate = double.Parse(formatTaxRateStr);
                        }
                        else
                        {
                            string formatTaxRateStr = Math.Round(taxRateTemp, _KeepDecimalPlacesValue).ToString();
                            grid[rowIndex, taxRateColIndex].Value = formatTaxRateStr;
                            taxRate = double.Parse(formatTaxRateStr);
                        }

                        string formatPriceStr = noTaxSinglePriceTemp.ToString(priceStrFormat);
                        grid[rowIndex, noTaxSinglePriceColIndex].Value = formatPriceStr;
                        double noTaxSinglePrice = double.Parse(formatPriceStr);
                        if (grid[rowIndex, priceColIndex] != null)//如果有合计列
                        {
                            if (isTaxRateHasPercent)
                            {
                                isChangePrice = true;
                                grid[rowIndex, priceColIndex].Value = (num * noTaxSinglePrice * (taxRate / 100 + 1)).ToString(priceStrFormat);
                            }
                            else
                            {
                                isChangePrice = true;
                                grid[rowIndex, priceColIndex].Value = (num * noTaxSinglePrice * (taxRate + 1)).ToString(priceStrFormat);
                            }
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Failures are logged, and values already written to the row stay as they are.
                LogHelper.WriteLog("行计算过程出现错误：", ex);
            }
        }
        /// <summary>
        /// 计算单行的值  团购模板
        /// </summary>
        private void ReCalcGroupBuyTemplateRowPrice(Grid grid, int rowIndex, int changeCellIndex)
        {
            // Row 0 is the header.
            if (rowIndex < 1)//不能计算表头
            {
                return;
            }
            // Nothing is done when the table has no quantity column, no add-on columns and no
            // unit-price column.
            if (numberColIndex == -1 && addToSinglePriceListCount.Count <= 0 && singlePriceColIndex == -1)//数量 或 加价列 或者 单价列一样不会计算
            {
                return;
            }
            bool isChangePrice = false;//价格的计算
            bool isCalSinglePrice = false; //计算单价
            double sumOfChangeColums = 0;//加价列的合计
            // When an add-on column or the quantity changes, the unit price becomes the sum of all
            // add-on columns in the row; blank or unparseable add-ons count as 0.
            if (addToSinglePriceListCount.Contains(changeCellIndex) || changeCellIndex == numberColIndex)
            {
                foreach (int tmpChangeCellIndex in addToSinglePriceListCount)
                {
                    double singlePriceTemp = 0;
                    if (tmpChangeCellIndex != -1 && grid[rowIndex, tmpChangeCellIndex] != null && grid[rowIndex, tmpChangeCellIndex].Value != null)
                    {
                        double.TryParse(grid[rowIndex, tmpChangeCellIndex].Value.ToString(), out singlePriceTemp);
                    }
                    else
                    {
                        singlePriceTemp = 0;
                    }
                    sumOfChangeColums = sumOfChangeColums + singlePriceTemp;
                    // The running sum is rounded with priceStrFormat after each addition and
                    // written to the unit-price cell, so the cell ends up holding the rounded full
                    // sum. Example: add-ons of 10 and 2.5 give 12.5.
                    string formatPriceStr = sumOfChangeColums.ToString(priceStrFormat);
                    if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)//如果有单价列
                    {
                        grid[rowIndex, singlePriceColIndex].Value = formatPriceStr;
                    }
                    sumOfChangeColums = double.Parse(formatPriceStr);
                    isCalSinglePrice = true;
                }
            }

            // With a quantity column, the total is unit price times quantity, using the add-on sum
            // when it has just been computed. Example: 12.5 with a quantity of 4 gives 50.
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
                if (isCalSinglePrice)//单价由加价列汇总而来
                {
                    if (priceColIndex != -1 && grid[rowIndex, priceColIndex] != null)//如果有总价列
                    {
                        isChangePrice = true;
                        //总价 = 单价 * 数量
                        string priceStrTemp = (sumOfChangeColums * num).ToString(priceStrFormat);
                        grid[rowIndex, priceColIndex].Value = priceStrTemp;
                    }
                }
                else
                {
                    // When the add-ons were not recomputed, the unit price already in the cell is
                    // re-rounded and used instead.
                    if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)//如果有单价列
                    {
                        double singlePriceTemp;
                        if (grid[rowIndex, singlePriceColIndex].Value != null)
                        {
                            double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out singlePriceTemp);
                        }
                        else
                        {
                            singlePriceTemp = 0;
                        }
                        string formatPriceStr = singlePriceTemp.ToString(priceStrFormat);
                        grid[rowIndex, singlePriceColIndex].Value = formatPriceStr;
                        double actualSinglePrice = double.Parse(formatPriceStr);
                        if (priceColIndex != -1 && grid[rowIndex, priceColIndex] != null)//如果有总价列
                        {
                            isChangePrice = true;
                            grid[rowIndex, priceColIndex].Value = (actualSinglePrice * num).ToString(priceStrFormat);
                        }
                    }
                }
            }

            #region 如果合计这一列是独立的
            // When no quantity-based total was produced, the total takes the unit price itself,
            // stored as a number rather than as formatted text.
            if (!isChangePrice && priceColIndex != -1)
            {
                if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)//如果有单价列
                {
                    double singlePriceTemp;
                    if (grid[rowIndex, singlePriceColIndex].Value != null)
                    {
                        double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out singlePriceTemp);
                    }
                    else
                    {
                        singlePriceTemp = 0;
                    }
                    string formatPriceStr = singlePriceTemp.ToString(priceStrFormat);
                    grid[rowIndex, singlePriceColIndex].Value = formatPriceStr;
                    double singlePrice = double.Parse(formatPriceStr);
                    if (priceColIndex != -1 && grid[rowIndex, priceColIndex] != null)//如果有总价列
                    {
                        isChangePrice = true;
                        grid[rowIndex, priceColIndex].Value = singlePrice;
                    }
                }
                else
                {
                    // With no unit-price cell, the rounded add-on sum goes straight into the
                    // total.
                    if (isCalSinglePrice)
                    {
                        string formatPriceStr = sumOfChangeColums.ToString(priceStrFormat);
                        double singlePriceTemp = double.Parse(formatPriceStr);
                        if (priceColIndex != -1 && grid[rowIndex, priceColIndex] != null)//如果有总价列
                        {
                            grid[rowIndex, priceColIndex].Value = singlePriceTemp;
                        }
                    }
                }
            }
            #endregion
        }


        /// <summary>
        /// 计算总价
        /// </summary>
        private void ReCalcTotalPrice(Grid grid)
        {

            // Skipped entirely during import and paste; those callers recalculate once after
            // clearing isImportExcel.
            if (!isImportExcel)
            {
                try
                {
                    // Only the item grid feeds the totals; the grid names come from the designer.
                    if (grid.Name == "gridMulPrice")
                    {
                        // Without a total-price column the totals are typed by hand through
                        // FillPrice, so nothing is computed here.
                        if (gridTotal == null || priceColIndex == -1) return;
                        if (totalRowIndex != -1)
                        {
                            // The tax-inclusive total sums the total-price column into the
                            // grand-total row.
                            TotalPriceCalc(priceColIndex, totalRowIndex, grid);//含税合计的值
                        }
                        if (noTaxTotalRowIndex != -1)
                        {
                            // The untaxed total sums the untaxed-total column into the untaxed
                            // total row.
                            TotalPriceCalc(noTaxPriceColIndex, noTaxTotalRowIndex, grid);//未税合计的值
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
                // Only a log entry is written; the caller recalculates after the import finishes.
                LogHelper.WriteLog("导入Excel的过程中无需计算总价");
            }
        }

        /// <summary>
        /// 计算某行的小计值
        /// </summary>
        /// <param name="grid">分项报价表</param>
        /// <param name="rowIndex">修改的行号</param>
        /// <param name="columnIndex">修改的列</param>
        private void ReCalcSubTotalPrice(Grid grid, int rowIndex, int columnIndex)
        {
            // Only edits to one of the two total columns affect subtotals.
            if (columnIndex != noTaxPriceColIndex && columnIndex != priceColIndex)
            {
                return;
            }
            double sumSubPrice = 0;//小计
            //需要小计
            if (calcRowsInfo.Count > 0)
            {
                // An ordinary row feeds the first subtotal row below it. The keys are walked in
                // their enumeration order, and the block starts just after the previous subtotal
                // row. Example: with subtotal rows {4, 9}, an edit on row 6 sums rows 5 to 8 into
                // row 9.
                if (!calcRowsInfo.ContainsKey(rowIndex))//根据实际的情况查找对应小计行
                {
                    //查找其下面一行的小计行
                    int preRowIndex = 0;
                    int nextRowIndex = 0;
                    foreach (int calcRowsIndex in calcRowsInfo.Keys)
                    {
                        if (calcRowsIndex > rowIndex)
                        {
                            nextRowIndex = calcRowsIndex;
                            break;
                        }
                        preRowIndex = calcRowsIndex + 1;
                    }
                    //计算
                    for (int i = preRowIndex; i < nextRowIndex; i++)
                    {
                        if (grid[i, columnIndex] == null)
                        {
                            continue;
                        }
                        if (grid[i, columnIndex].Value != null)
                        {
                            double tempTotalPrice;
                            double.TryParse(grid[i, columnIndex].Value.ToString(), out tempTotalPrice);
                            sumSubPrice += tempTotalPrice;
                        }
                    }
                    // A row below the last subtotal row finds no next key, so nothing is summed or
                    // written.
                    if (nextRowIndex > 0 && grid[nextRowIndex, columnIndex] != null)
                    {
                        grid[nextRowIndex, columnIndex].Value = sumSubPrice;
                        rowIndex = nextRowIndex;
                    }
                }
                // From here on, rowIndex is the subtotal row, either edited directly or just
                // recomputed.
                if (!calcRowsInfo.ContainsKey(rowIndex))
                {
                    return;
                }
                if (columnIndex == noTaxPriceColIndex)
                {
                    //计算未计税价的小计
                    if (notaxSubTotalColList.ContainsKey(calcRowsInfo[rowIndex]))
                    {
                        // The subtotal type stored in calcRowsInfo selects the summary row. The
                        // amount is written as the lower-case figure followed by the upper-case
                        // Chinese text.
                        double.TryParse(grid[rowIndex, columnIndex].Value.ToString(), out sumSubPrice);
                        int i = notaxSubTotalColList[calcRowsInfo[rowIndex]];
                        gridTotal[i, 1].Value = "小写：" + sumSubPrice.ToString(priceStrFormat) + "\r\n大写：" + ConvertUpperPrice(sumSubPrice.ToString());
                    }
                    else
                    {
                        // A subtotal type without a mapped summary row is only logged.
                        LogHelper.WriteLog("总报价中未找到小计行：" + calcRowsInfo[rowIndex]);
                        return;
                    }
                }
                else//含税合计
                {
                    if (totalPriceSubTotalColList.ContainsKey(calcRowsInfo[rowIndex]))
                    {
                        double.TryParse(grid[rowIndex, columnIndex].Value.ToString(), out sumSubPrice);
                        int i = totalPriceSubTotalColList[calcRowsInfo[rowIndex]];
                        gridTotal[i, 1].Value = "小写：" + sumSubPrice.ToString(priceStrFormat) + "\r\n大写：" + ConvertUpperPrice(sumSubPrice.ToString());
                    }
                    else
                    {
                        LogHelper.WriteLog("总报价中未找到小计行：" + calcRowsInfo[rowIndex]);
                        return;
                    }
                }

            }
        }
        /// <summary>
        /// 计算金额的格式、单位和币种
        /// </summary>
        /// <param name="formateStr"></param>
        /// <param name="isWanyuan"></param>
        /// <returns></returns>
        private void GetPriceFormat(out string formateStr, out bool isWanyuan)
        {
            // Both outputs start as yuan with two decimals.
            formateStr = "0.##";//默认保存小数点后两位数
            isWanyuan = false;//默认不是万元
            // unitStr is stored in the field for FillPrice and the price export; a leading "单位："
            // or "单位:" prefix of three characters is cut off.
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
                    // A conversion rate of exactly 10000 means amounts are in ten-thousands of
                    // yuan, shown with up to six decimals.
                    if (rate == 10000)
                    {
                        isWanyuan = true;
                        formateStr = "0.######";
                    }
                }
            }
            else
            {
                // Without a conversion rate, a unit text containing "万元" means the same thing.
                if (unitStr.Contains("万元"))
                {
                    isWanyuan = true;
                    formateStr = "0.######";
                }
            }
            if (mulPriceFileItem.CurrencyCode != null && !string.IsNullOrEmpty(mulPriceFileItem.CurrencyCode.ToString()))
            {
                // Any configured currency other than "CNY" turns off the lower-case and upper-case
                // amount text in TotalPriceCalc.
                if (!mulPriceFileItem.CurrencyCode.Equals("CNY"))
                {
                    isCNY = false; //配置了非CNY币种时，合计处不自动填充大小写内容
                }
            }

        }
        /// <summary>
        /// 计算总价并填入总报价表
        /// </summary>
        /// <param name="excelTotalColumnIndex"></param>
        /// <param name="calcRowIndex"></param>
        /// <param name="grid"></param>
        private void TotalPriceCalc(int excelTotalColumnIndex, int calcRowIndex, Grid grid)
        {
            double sumTotal = 0;//总价
            // Rows from 1 onward are summed. Subtotal rows are skipped so their amounts are not
            // counted twice, and blank or unparseable cells add 0.
            for (int row = 1; row < grid.RowsCount; row++)//从1开始主要是表头不做处理
            {
                if (grid[row, excelTotalColumnIndex].Value != null)
                {
                    if (calcRowsInfo.ContainsKey(row))//小计行合并时  合计累加时容易算2次 排除
                    {
                        continue;
                    }
                    double tempTotalPrice;
                    double.TryParse(grid[row, excelTotalColumnIndex].Value.ToString(), out tempTotalPrice);
                    sumTotal += tempTotalPrice;
                }
            }

            // The unscaled sum is exposed through the public totalPrice field.
            totalPrice = sumTotal;

            // A negative sum writes nothing, leaving the previous text in the cell.
            if (sumTotal >= 0)
            {
                if (isWanYuan)
                {
                    // In ten-thousands mode the upper-case text is built from the sum in yuan.
                    // Example: a sum of 15 gives 150000 for the upper-case text, while the
                    // lower-case part shows 15万元.
                    double allPrice = sumTotal * 10000;
                    // 1,000,000,000,000 yuan is the 10000亿 limit named in the message; SaveData
                    // and IsExceedBidPrice look for this exact text.
                    if (allPrice >= 1000000000000)
                    {
                        gridTotal[calcRowIndex, 1].Value = "总报价超出最大范围(范围:0 - 10000亿 之间)";
                        return;
                    }
                    if (isCNY)
                    {
                        string totalPriceUpper = ConvertUpperPrice(allPrice.ToString());
                        gridTotal[calcRowIndex, 1].Value = "小写：" + sumTotal.ToString(priceStrFormat) + "万元\r\n大写：" + totalPriceUpper;
                    }
                    else
                    {
                        // For other currencies only the figure and the unit are written.
                        gridTotal[calcRowIndex, 1].Value = sumTotal.ToString(priceStrFormat) + (string)mulPriceFileItem.Unit;
                    }

                }
                else
                {
                    if (sumTotal >= 1000000000000)
                    {
                        gridTotal[calcRowIndex, 1].Value = "总报价超出最大范围(范围:0 - 10000亿 之间)";
                        return;
                    }
                    if (isCNY)
                    {
                        string totalPriceUpper = ConvertUpperPrice(sumTotal.ToString());
                        gridTotal[calcRowIndex, 1].Value = "小写：" + sumTotal.ToString(priceStrFormat) + "元\r\n大写：" + totalPriceUpper;
                    }
                    else
                    {
                        gridTotal[calcRowIndex, 1].Value = sumTotal.ToString(priceStrFormat) + (string)mulPriceFileItem.Unit;
                    }
                }
            }
        }

        /// <summary>
        /// 转换为Html
        /// </summary>
        private void ConvertMulGridFromXmltoHtml()
        {
            // All four paths are built from Consts, not from the fields that LoadData set.
            string xmlTotalpath = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.MulTotalPriceGridXMLFileName);
            string xmlPath = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName);
            string mulPriceHtmlPath = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.MulPriceGridHtmlFileName);
            string htmlPath = Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.PriceTableHtmlFileName);
            //是否带总报价表
            Encoding htmlEncoding = GetFileEncodeType(htmlPath);
            StreamReader sr = new StreamReader(htmlPath, htmlEncoding);
            string html = sr.ReadToEnd();
            sr.Close();
            // The number of closing table tags in the price-table HTML decides the layout: with
            // two tables, the item and summary tables each replace one; with one table, both
            // replace it.
            int matchesCount = Regex.Matches(html.ToLower(), "</table>").Count;
            if (matchesCount == 2)
            {
                //替换表格内容
                XmlInsertToHtmlHaveTwoTable(xmlTotalpath, xmlPath, htmlPath);
            }
            else if (matchesCount == 1)
            {
                //替换表格内容
                XmlInsertToHtmlHaveOneTable(xmlTotalpath, xmlPath, htmlPath);
            }
            else
            {
                // Any other count leaves the HTML untouched and only reports the count.
                FrmMessage.ShowModal("报价表结构不正确！" + matchesCount);
                LogHelper.WriteLog("报价表结构不正确：" + matchesCount);
            }

        }

        /// <summary>
        /// 读取表格数据并替换表格样式
        /// </summary>
        /// <param name="xmlTableFile">表格数据文件</param>
        private string InsertTableToHtml(string xmlTableFile, Encoding ecoding)
        {
            // The table XML is read as UTF-8 and converted to GB2312 text when the target file
            // uses another encoding.
            StreamReader tableStream = new StreamReader(xmlTableFile, Encoding.UTF8);
            string tableHtml = tableStream.ReadToEnd();//先读取表格数据
            if (ecoding != Encoding.UTF8)
            {
                tableHtml = utf8_gb2312(tableHtml);
            }

            tableStream.Close();
            //替换table的表格style
            string tableFirstHtml = "<table class=MsoTableGrid border=1 cellspacing=0 cellpadding=0 width=\"100%\"  style='width:100.0%;border-collapse:collapse;border:none;mso-border-alt:solid windowtext .5pt;  mso-yfti-tbllook:1184;mso-padding-alt:0cm 5.4pt 0cm 5.4pt'>";
            // Everything before the first "<tr" is replaced by a fixed opening table tag, so the
            // original table attributes are dropped.
            int index = tableHtml.IndexOf("<tr");
            tableHtml = tableFirstHtml + tableHtml.Substring(index, tableHtml.Length - index);
            return tableHtml;
        }

        /// <summary>
        /// 带分项报价表和总报价表时  一格插入到模板中
        /// </summary>
        /// <param name="xmlPath">分项报价表Xml</param>
        /// <param name="htmlPath">Excel生成的Html</param>
        private void XmlInsertToHtmlHaveTwoTable(string xmlTotalPath, string xmlPath, string htmlPath)
        {
            // The item table comes from the saved grid XML with hidden columns removed; the
            // summary table is read as it is.
            string tableHtml = GetGridHtmlString(xmlPath);//表格
            StreamReader tableStreamTotal = new StreamReader(xmlTotalPath, Encoding.UTF8);
            string tableHtmlTotal = tableStreamTotal.ReadToEnd();//先读取总报价表格数据
            tableStreamTotal.Close();

            Encoding encoding = GetFileEncodeType(htmlPath);
            StreamReader sr = new StreamReader(htmlPath, encoding);
            string html = sr.ReadToEnd();
            sr.Close();
            //替换第一个表格
            int startIndex = html.IndexOf("<table", StringComparison.InvariantCultureIgnoreCase);
            // The first table, from "<table" through the first "</table>" (8 characters), is cut
            // out and later replaced by the item table.
            int endIndex = html.IndexOf("</table>", StringComparison.InvariantCultureIgnoreCase);
            string start = html.Substring(0, startIndex);
            string end = html.Substring(endIndex + 8, html.Length - endIndex - 8);

            //替换第二个表格
            int startIndex1 = end.IndexOf("<table", StringComparison.InvariantCultureIgnoreCase);
            // The same cut in the remaining text removes the second table, which the summary table
            // replaces.
            int endIndex1 = end.IndexOf("</table>", StringComparison.InvariantCultureIgnoreCase);
            string start1 = end.Substring(0, startIndex1);
            string end1 = end.Substring(endIndex1 + 8, end.Length - endIndex1 - 8);

            //替换table的表格style
            string tableFirstHtml = "<table class=MsoTableGrid border=1 cellspacing=0 cellpadding=0 width=\"100%\"  style='width:100.0%;border-collapse:collapse;border:none;mso-border-alt:solid windowtext .5pt;  mso-yfti-tbllook:1184;mso-padding-alt:0cm 5.4pt 0cm 5.4pt'>";

            int index = tableHtml.IndexOf("<tr");
            // Both tables get the same fixed opening tag in place of whatever came before their
            // first row.
            tableHtml = tableFirstHtml + tableHtml.Substring(index, tableHtml.Length - index);

            int index1 = tableHtmlTotal.IndexOf("<tr");
            tableHtmlTotal = tableFirstHtml + tableHtmlTotal.Substring(index1, tableHtmlTotal.Length - index1);


            // Text outside the two tables is kept; the result is written back to the same file in
            // its detected encoding.
            string html1 = start + tableHtml + start1 + tableHtmlTotal + end1;
            //保存html页面
            StreamWriter sw = new StreamWriter(htmlPath, false, encoding);
            sw.Write(html1);
            sw.Close();
        }

        /// <summary>
        /// Xml插入到Html中
        /// </summary>
        /// <param name="xmlPath">分项Xml</param>
        /// <param name="htmlPath">Html</param>
        private void XmlInsertToHtmlHaveOneTable(string xmlTotalPath, string xmlPath, string htmlPath)
        {
            #region Html_纯Tabl
            //读取html
            Encoding encoding = GetType(htmlPath);
            StreamReader sr = new StreamReader(htmlPath, encoding);
            string html = sr.ReadToEnd();
            sr.Close();
            // Everything from the first "<table" to the last "</table>" is replaced, so both
            // generated tables sit where the single table was.
            int startIndex = html.IndexOf("<table", StringComparison.InvariantCultureIgnoreCase);
            int endIndex = html.LastIndexOf("</table>", StringComparison.InvariantCultureIgnoreCase);
            string start = html.Substring(0, startIndex);
            string end = html.Substring(endIndex + 8, html.Length - endIndex - 8);
            #endregion
            #region 获取表格
            string tableHtml = GetGridHtmlString(xmlPath);//表格
            #endregion
            #region Html_插入分项和总价表格
            // The summary table goes through InsertTableToHtml, which converts its text when the
            // HTML file is not UTF-8.
            string tableHtml1 = InsertTableToHtml(xmlTotalPath, encoding);//先读取表格数据
            #endregion

            string html1 = start + tableHtml + tableHtml1 + end;//新的Html文档
            StreamWriter sw = new StreamWriter(htmlPath, false, encoding);
            sw.Write(html1);
            sw.Close();
        }

        /// <summary>
        /// 导出报价总价
        /// </summary>
        private void ExportTotalXml()
        {
            // The old file is deleted before anything is built, so a failure afterwards leaves no
            // summary XML on disk.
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
                // The saved table records the grid's current row count, column count and width.
                SourceGridTable sourceGridInfo = new SourceGridTable()
                {
                    RowCount = gridTotal.RowsCount,
                    ColumnCount = gridTotal.ColumnsCount,
                    Width = gridTotal.Width,
                    SourceGridRows = new List<SourceGridRow>()
                };

                List<Point> noNeedConvert = new List<Point>();
                for (int row = 0; row < gridTotal.RowsCount; row++)
                {
                    // Each row's model is deep-cloned from its Tag, so the saved copy shares no
                    // objects with the live grid, and its columns are rebuilt from the cells.
                    SourceGridRow rowValue = DeepCloneExtention.DeepCloneBySerialize(gridTotal.Rows[row].Tag as SourceGridRow);
                    rowValue.SourceGridColumns = new List<SourceGridCloumn>();

                    for (int col = 0; col < gridTotal.ColumnsCount; col++)
                    {
                        try
                        {
                            if (noNeedConvert.Contains(new Point(row, col)))
                            {
                                continue;
                            }
                            // Each cell's Tag is its SourceGridCloumn model, and the current cell
                            // value is copied into ContentValue. A cell without such a Tag fails
                            // here and is logged and skipped, so its row is saved with fewer
                            // columns.
                            Cell cell = (Cell)gridTotal[row, col];
                            SourceGridCloumn c = (SourceGridCloumn)cell.Tag;
                            c.ContentValue = cell.Value != null ? cell.Value.ToString() : string.Empty;
                            rowValue.SourceGridColumns.Add(c);
                        }
                        catch (Exception e)
                        { LogHelper.WriteLog(e.Message, e); }
                    }
                    sourceGridInfo.SourceGridRows.Add(rowValue);
                }
                XmlSerializerHelper.SerializerToFile<SourceGridTable>(sourceGridInfo, totalPriceXml);//保存总价文件
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保存多项报价总报价项失败！", ex);
                // The exception is rethrown to SaveData or to the export handler, which report it.
                throw ex;
            }
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        private void SaveGridXml()
        {
            // As in ExportTotalXml, the file is removed first, so a failed save leaves no item
            // XML.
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
                SourceGridTable sourceGridInfo = new SourceGridTable()
                {
                    SourceGridRows = new List<SourceGridRow>()
                };
                sourceGridInfo.RowCount = gridMulPrice.RowsCount;
                sourceGridInfo.ColumnCount = gridMulPrice.ColumnsCount;
                sourceGridInfo.Width = gridMulPrice.Width;
                // The forbid-new-row flag is carried over from the loaded model as lower-case
                // text.
                sourceGridInfo.ForbidAddNewRow = (mulTableInfo.IsForbidAddNewRow).ToString().ToLower();//是否禁止新增行
                List<Point> noNeedConvert = new List<Point>();
                for (int row = 0; row < gridMulPrice.RowsCount; row++)
                {
                    // Row properties come from a deep clone of the row's Tag, the columns are
                    // rebuilt from the cells, and every row height is fixed at 30.
                    SourceGridRow rowValue = DeepCloneExtention.DeepCloneBySerialize(gridMulPrice.Rows[row].Tag as SourceGridRow);
                    rowValue.SourceGridColumns = new List<SourceGridCloumn>();
                    rowValue.Height = "30";
                    if (row == 0)
                    {
                        // isCanRowEdit replaces the title row's value only when it is not null;
                        // otherwise the loaded value stays.
                        rowValue.IsCanFillRow = isCanRowEdit ?? rowValue.IsCanFillRow;
                    }
                    for (int col = 0; col < gridMulPrice.ColumnsCount; col++)
                    {
                        // Cells covered by a merge are skipped; only the anchor cell is stored,
                        // together with its row and column spans.
                        if (noNeedConvert.Contains(new Point(row, col)))//避免合并项重复计算
                        {
                            continue;
                        }
                        Cell cell = (Cell)gridMulPrice[row, col];
                        SourceGridCloumn c = new SourceGridCloumn();
                        c.ContentValue = cell.Value != null ? cell.Value.ToString() : string.Empty;
                        c.Rowspan = cell.RowSpan.ToString();
                        c.Colspan = cell.ColumnSpan.ToString();
                        c.RealCol = gridMulPrice[row, col].Column.Index.ToString();
                        // Four cell types are kept as they are; every other cell is stored as
                        // "defaultCell".
                        if (cell.CellType != null && (cell.CellType == "totalPriceCell" || cell.CellType == "comboBox" || cell.CellType == "bidderName"))
                        {
                            c.CellType = cell.CellType;
                        }
                        else
                        {
                            c.CellType = "defaultCell";
                        }

                        if (mulTitleRowList.Contains(row))
                        {
                            // Title-row cells store their width as a whole percentage of the grid
                            // width. Example: a 200-pixel column in an 800-pixel grid gives "25%".
                            int tmp = Convert.ToInt32(gridMulPrice[row, col].Column.Width / Convert.ToSingle(gridMulPrice.Width) * 100);
                            c.Width = tmp + "%";
                            c.IsEdit = true.ToString();
                            // Column attributes come from the header cell's GridHeaderAttribute
                            // Tag. Without one, the column is saved as an editable, visible,
                            // optional string column.
                            Cell fCell = (Cell)gridMulPrice[0, col];
                            if (fCell.Tag != null)
                            {
                                GridHeaderAttribute a = (GridHeaderAttribute)fCell.Tag;
                                c.IsNeedFill = a.IsNeedFill;
                                c.Type = a.Type;
                                c.IsMust = a.IsMust;
                                c.ColType = a.ColType;
                                c.IsVisible = a.IsVisible;
                                c.IsCumulative = a.IsCumulative;
                                c.ColHeaderAlignment = a.ColHeaderAlignment;
                                c.ContentAlignment = a.ContentAlignment;
                            }
                            else
                            {
                                c.IsNeedFill = true.ToString();
                                c.Type = "string";
                                c.IsMust = false.ToString();
                                c.ColType = "string";
                                c.IsVisible = true.ToString();
                                c.IsCumulative = false.ToString();
                            }
                        }
                        else
                        {
                            //取出ColType值传入
                            Cell cellHead = (Cell)gridMulPrice[0, col];
                            // Data rows keep only the column type from the header, defaulting to
                            // "string".
                            if (cellHead.Tag != null)
                            {
                                GridHeaderAttribute a = (GridHeaderAttribute)cellHead.Tag;
                                c.ColType = a.ColType;
                            }
                            else
                            {
                                c.ColType = "string";
                            }
                        }
                        rowValue.SourceGridColumns.Add(c);
                        // Every grid position covered by this cell is marked. Example: a cell at
                        // row 2, column 1 spanning 2 rows and 3 columns marks rows 2 and 3,
                        // columns 1 to 3.
                        for (int i = 0; i < cell.RowSpan; i++)
                        {
                            for (int j = 0; j < cell.ColumnSpan; j++)
                            {
                                noNeedConvert.Add(new Point(row + i, col + j));
                            }
                        }
                    }
                    sourceGridInfo.SourceGridRows.Add(rowValue);
                }
                //避免隐藏列数据 缺失问题  采用原始的隐藏列数据
                if (BaseCommonHelper.IsHasData(notVisibleColList))
                {
                    // Hidden-column values are copied from the earlier model rather than from the
                    // grid, matched by row position, and appended after the visible columns with
                    // the title row's column type. This requires mulTableInfo to have at least as
                    // many rows as the grid.
                    notVisibleColList.ForEach(c =>
                    {
                        sourceGridInfo.SourceGridRows.ForEach(
                            r =>
                            {
                                SourceGridCloumn sgc = mulTableInfo.SourceGridRows[sourceGridInfo.SourceGridRows.IndexOf(r)].SourceGridColumns[c];
                                sgc.ColType = mulTableInfo.SourceGridRows[0].SourceGridColumns[c].ColType;
                                r.SourceGridColumns.Add(sgc);
                            });
                    });
                }

                // Serialises the table to mulPriceXmlPath; ConverFromExcelToGrid later reads the
                // column types back from this file.
                XmlSerializerHelper.SerializerToFile<SourceGridTable>(sourceGridInfo, mulPriceXmlPath);

                // The saved table becomes the model, so the next save takes hidden-column values
                // from it.
                mulTableInfo = sourceGridInfo;

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                throw ex;
            }
        }

        /// <summary>
        /// 总报价Grid的Xml文件转化成总报价的信息Xml文件。
        /// </summary>
        private void TotalGridXmlToPriceXml()
        {
            try
            {
                // Builds the price list from the summary grid: the item-total row becomes the
                // single PriceItem, and every other row goes into PriceItems.
                BidPriceInfoList bidPriceItems = new BidPriceInfoList();
                BidPriceInfo bidPriceInfo = new BidPriceInfo();
                bidPriceItems.BidPriceItems.Add(bidPriceInfo);
                bidPriceInfo.PriceItem = null;//无分项
                bidPriceInfo.PriceDetailFileName = Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName;

                for (int row = 0; row < gridTotal.RowsCount; row++)
                {
                    Cell cellTitle = (Cell)gridTotal[row, 0];
                    PriceItem tmpItem = new PriceItem();
                    // "00" is the default for rows that are not price rows. The untaxed and
                    // tax-inclusive total rows become "01", with the codes that SetTotalRow
                    // recorded.
                    tmpItem.IsPriceItem = "00";
                    if (row == noTaxTotalRowIndex)
                    {
                        tmpItem.Code = BidPriceHelper.noTaxTotalPriceCode;
                        tmpItem.IsPriceItem = "01";
                        tmpItem.PriceType = "01";
                    }
                    else if (row == totalRowIndex)
                    {
                        tmpItem.Code = BidPriceHelper.taxTotalPriceCode;
                        tmpItem.IsPriceItem = "01";
                        tmpItem.PriceType = "01";
                    }
                    // The item-total row keeps its caption, the numeric part of its amount, and
                    // the unit and currency set by GetUnitAndResetPrice.
                    if (row == bidPriceRowIndex)
                    {
                        if (cellTitle.Value != null) tmpItem.Name = cellTitle.Value.ToString();
                        Cell cellValue = (Cell)gridTotal[row, 1];
                        if (cellValue.Value != null)
                        {
                            GetPriceValue(cellValue, tmpItem);
                        }
                        GetUnitAndResetPrice(tmpItem);
                        bidPriceInfo.PriceItem = tmpItem;
                    }
                    else
                    {
                        // Other rows use their caption as the name and, when the row model has a
                        // RowType, that type as the code.
                        Cell cellTitleTemp = (Cell)gridTotal[row, 0];
                        if (cellTitleTemp.Value != null)
                        {
                            tmpItem.Name = cellTitleTemp.Value.ToString();
                            var container = gridTotal.Rows[row];
                            if (((RowInfo)container).Tag != null && ((RowInfo)container).Tag is SourceGridRow srg)
                            {
                                if (!string.IsNullOrEmpty(srg.RowType))
                                {
                                    tmpItem.Code = srg.RowType;
                                }
                            }
                        }
                        // GetPriceValue splits the amount text into Value and ContentValue, and
                        // ContentValue is then set again to the same full text.
                        Cell cellValueTemp1 = (Cell)gridTotal[row, 1];
                        if (cellValueTemp1.Value != null)
                        {
                            GetPriceValue(cellValueTemp1, tmpItem);
                            tmpItem.ContentValue = cellValueTemp1.Value.ToString();
                        }
                        // Summary cells typed as subtotal cells are linked to their subtotal type
                        // through the two subtotal maps; a match sets the id, the code, the price
                        // flags and HasCapitalPrice.
                        if (cellValueTemp1.CellType != null)
                        {
                            if (cellValueTemp1.CellType.Equals("noTaxCalcCell"))//设置未计税小计行
                            {
                                foreach (KeyValuePair<string, int> item in notaxSubTotalColList)
                                {
                                    if (item.Value.Equals(row))
                                    {
                                        tmpItem.Id = item.Key;
                                        tmpItem.Code = BidPriceHelper.subTotalPriceCode;
                                        tmpItem.IsPriceItem = "01";
                                        tmpItem.PriceType = "01";
                                        tmpItem.HasCapitalPrice = true;
                                        break;
                                    }
                                }
                            }
                            else if (cellValueTemp1.CellType.Equals("totalCalcCell"))//设置含税小计行
                            {
                                foreach (KeyValuePair<string, int> item in totalPriceSubTotalColList)
                                {
                                    if (item.Value.Equals(row))
                                    {
                                        tmpItem.Id = item.Key;
                                        tmpItem.Code = BidPriceHelper.taxTotalPriceCode;
                                        tmpItem.IsPriceItem = "01";
                                        tmpItem.PriceType = "01";
                                        tmpItem.HasCapitalPrice = true;
                                        break;
                                    }
                                }
                            }
                        }


                        bidPriceInfo.PriceItems.Add(tmpItem);
                    }
                }
                // The list is written to BidPrice.xml in the edit folder, with "bidPriceList" as
                // the root name.
                string priceXmlPath = Consts.BidEditPath + "\\BidPrice.xml";
                XmlSerializerHelper.SerializerToFile<BidPriceInfoList>(bidPriceItems, "bidPriceList", priceXmlPath);
                // When the system setting asks for it, a copy without the item-total PriceItem is
                // also written to BidPriceTec.xml.
                if (BaseLibrary.SettingConfig.SystemConfigManager().GetIsCreateBidPriceTECXml())
                {
                    //创建一份技术用的报价副本
                    BidPriceInfoList bidPriceItemsTemp = new BidPriceInfoList();
                    BidPriceInfo bidPriceInfoTemp = (BidPriceInfo)bidPriceInfo.Clone();
                    bidPriceInfoTemp.PriceItem = null;//无分项
                    bidPriceItemsTemp.BidPriceItems.Add(bidPriceInfoTemp);
                    string priceXmlPathTemp = Path.Combine(Consts.BidEditPath, "BidPriceTec.xml");
                    XmlSerializerHelper.SerializerToFile<BidPriceInfoList>(bidPriceItemsTemp, "bidPriceList", priceXmlPathTemp);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                // The exception is rethrown so SaveData shows the failure.
                throw ex;
            }
        }
        /// <summary>
        /// 文件解析
        /// </summary>
        private void FileAnalyze()
        {
            // An empty or missing model returns before any column list is built, and the column
            // indexes stay at -1.
            if (mulTableInfo == null || mulTableInfo.SourceGridRows == null || mulTableInfo.SourceGridRows.Count == 0)
            {
                LogHelper.WriteLog("分项报价表xml数据为空");
                return;
            }

            // The lists below are rebuilt on every call. The column-index fields, numberColList,
            // calcRowsInfo, addToSinglePriceListCount and the alignment lists are not reset here.
            autoAddColList = new List<int>();
            imageColList = new List<int>();
            editColList = new List<int>();
            notEditColList = new List<int>();
            mulTitleRowList = new List<int>();
            notVisibleColList = new List<int>();
            visibleColList = new List<int>();
            mulIsMustColList = new List<int>();
            totalIsMustRowList = new List<int>();

            // The add and delete buttons are hidden when the template forbids new rows.
            lblAddRow.Visible = !mulTableInfo.IsForbidAddNewRow;
            lblDelRow.Visible = !mulTableInfo.IsForbidAddNewRow;
            for (int r = 0; r < mulTableInfo.SourceGridRows.Count; r++)
            {
                bool isTitle = false;
                SourceGridRow item = mulTableInfo.SourceGridRows[r];
                // Null rows are skipped.
                if (item == null) continue;
                if ((item.IsTitle != null))
                {
                    isTitle = Convert.ToBoolean(item.IsTitle);
                }
                //初始化左右对齐列
                if (rightColumnIndexList.Count == 0)
                {
                    // Alignment columns are collected row by row until some row yields a
                    // right-aligned column. SaveData passes both lists to the PDF dialog.
                    if (item.SourceGridColumns != null && item.SourceGridColumns.Count > 0)
                    {
                        foreach (SourceGridCloumn column in item.SourceGridColumns.FindAll(c => c.ContentAlignment != null))
                        {
                            if (column.ContentAlignment.ToLower().Equals("alignmentright"))
                            {
                                rightColumnIndexList.Add(item.SourceGridColumns.IndexOf(column));
                            }
                            else if (column.ContentAlignment.ToLower().Equals("alignmentcenter"))
                            {
                                centerColumnIndexList.Add(item.SourceGridColumns.IndexOf(column));
                            }
                        }
                    }
                }

                //设置需要小计的行的索引和值
                if (item.level != null && item.Level.Equals(BidPriceHelper.highestRowLevel))
                {
                    // Rows at BidPriceHelper.highestRowLevel are subtotal rows, keyed by row index
                    // with their subtotal type; TotalPriceCalc skips them and ReCalcSubTotalPrice
                    // fills them.
                    if (!calcRowsInfo.ContainsKey(r))
                    {
                        calcRowsInfo.Add(r, item.SubTotalCalcType);
                    }
                }

                //增加行是否只读。row
                if (!isTitle && !string.IsNullOrEmpty(item.IsCanFillRow) && "false" == item.IsCanFillRow.ToLower())
                {
                    // Non-title rows whose IsCanFillRow is "false" are locked; SetMultiCell,
                    // pasting and ImportCheck all honour this list.
                    if (!isCanNotEditRowIndexList.Contains(r))
                    {
                        isCanNotEditRowIndexList.Add(r);
                    }
                }
                // Title rows define the column roles: each ColType maps to one index field, and a
                // later title row overwrites an earlier one.
                if (isTitle)
                {
                    if (!mulTitleRowList.Contains(r))
                    {
                        mulTitleRowList.Add(r);
                    }

                    //根据标题行初始化列信息
                    for (int col = 0; col < item.SourceGridColumns.Count; col++)
                    {
                        bool isNumberCol = false;
                        SourceGridCloumn cl = item.SourceGridColumns[col];
                        // A missing ColType is treated as "string", which matches no role.
                        string colType = cl.ColType == null ? "string" : cl.ColType;
                        switch (colType)
                        {
                            case "name":
                                nameColIndex = col;
                                break;
                            case "price":
                                priceColIndex = col;
                                isNumberCol = true;
                                break;
                            case "number":
                                numberColIndex = col;
                                isNumberCol = true;
                                break;
                            case "singlePrice":
                                singlePriceColIndex = col;
                                isNumberCol = true;
                                break;
                            case "taxRate":
                                taxRateColIndex = col;
                                // Whether the tax-rate header text contains "%" decides whether
                                // rates are treated as percentages or fractions throughout
                                // ReCalcRowPrice.
                                isTaxRateHasPercent = (cl.ContentValue != null && cl.ContentValue.Contains("%"));//税率是否带%
                                break;
                            case "noTaxSinglePrice":
                                noTaxSinglePriceColIndex = col;
                                isNumberCol = true;
                                break;
                            case "noTaxPrice":
                                noTaxPriceColIndex = col;
                                isNumberCol = true;
                                break;
                        }
                        // Columns flagged IsAddToSinglePrice feed the unit price in the group-buy
                        // calculation.
                        if (cl.IsAddToSinglePrice)
                        {
                            addToSinglePriceListCount.Add(col);
                        }
                        // With the compatibility setting on and no "number" column,
                        // FindNumberColIndex picks the quantity column from the configured type
                        // names.
                        if (numberColIndex == -1 && BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsCompatibleNumberCol())
                        {
                            numberColIndex = FindNumberColIndex(item.SourceGridColumns);
                        }
                        // IsNeedFill true makes a column editable unless it is already listed;
                        // every other column is listed as not editable.
                        if (Convert.ToBoolean(cl.IsNeedFill) && !editColList.Contains(col))
                        {
                            editColList.Add(col);
                        }
                        else
                        {
                            notEditColList.Add(col);
                        }
                        // Mandatory columns are checked by CheckMulIsMust.
                        if (cl.IsMustFillCell)
                        {
                            mulIsMustColList.Add(col);
                        }
                        // A column is visible unless IsVisible says false. Hidden columns are left
                        // out of paste targets and HTML output, and they restrict row deletion.
                        if (string.IsNullOrEmpty(cl.IsVisible))
                        {
                            if (!visibleColList.Contains(col)) visibleColList.Add(col);
                        }
                        else if (Convert.ToBoolean(cl.IsVisible.ToLower()))
                        {
                            if (!visibleColList.Contains(col)) visibleColList.Add(col);
                        }
                        else
                        {
                            notVisibleColList.Add(col);
                        }
                        // Number-typed columns, and every price or quantity role except the tax
                        // rate, get numeric input handling.
                        if ((cl.Type != null && cl.Type.ToLower().Equals("number")) || isNumberCol)//数值型输入框
                        {
                            numberColList.Add(col);
                        }
                    }
                }
            }
            // The price format and the ten-thousands flag are set last, from mulPriceFileItem,
            // which LoadData has already loaded.
            GetPriceFormat(out this.priceStrFormat, out this.isWanYuan);
        }


        public int FindNumberColIndex(List<SourceGridCloumn> sourceGridCloumns)
        {
            int colIndex = -1;
            // The configured column types are tried in order, and the first type that any column
            // has wins. Example: with types A then B, a table that has only B returns the index of
            // its B column; no match returns -1.
            var tmpcolTypeList = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetCompatibleNumberColStr();//先查数量、工程量
            foreach (var colType in tmpcolTypeList)
            {
                colIndex = sourceGridCloumns.FindIndex(o => o.ColType == colType);
                if (colIndex != -1)
                {
                    break;
                }
            }
            return colIndex;
        }
        /// <summary>
        /// Unit text with any "单位：" prefix removed; GetPriceFormat sets it, and FillPrice and the
        /// price export read it.
        /// </summary>
        private string unitStr = "";
        /// <summary>
        ///  总价金额格式化器
        /// </summary>
        private string priceStrFormat = "0.##";
        /// <summary>
        /// 报价金额是万元计算
        /// </summary>
        private bool isWanYuan = false;
        /// <summary>
        /// 获取表格数据的值
        /// </summary>
        /// <param name="c2">表格控件对象</param>
        /// <param name="pItem">报价项</param>
        private void GetPriceValue(Cell c2, PriceItem pItem)
        {
            //小写：15.00000万元\r\n大写：壹拾伍元整
            //小写：150000\r\n大写：壹拾伍万元整
            string valueStr = c2.Value.ToString().Trim();
            string replaceStr = c2.Value.ToString().Trim();
            // Text of the form "小写：X\r\n大写：Y" yields X: Substring(3, ...) skips the
            // three-character "小写：" prefix and stops before "大写：". Example: "小写：15万元\r\n大写：…"
            // gives "15万元" after trimming.
            if (valueStr.StartsWith("小写：") && valueStr.Contains("大写："))
            {
                int upIndex = valueStr.IndexOf("大写：");
                valueStr = valueStr.Substring(3, upIndex - 3).Trim();
                pItem.Value = valueStr;
            }
            else
            {
                pItem.Value = valueStr;
            }
            // ContentValue always keeps the full trimmed text.
            pItem.ContentValue = replaceStr;
        }

        /// <summary>
        /// 设置单位和重新赋值
        /// </summary>
        /// <param name="pItem"></param>
        private void GetUnitAndResetPrice(PriceItem pItem)
        {
            string unitStr = this.unitStr;
            // A currency code and name configured on the item are copied as they are; otherwise
            // the currency is read from the unit text.
            if (mulPriceFileItem.CurrencyCode != null && !string.IsNullOrEmpty(mulPriceFileItem.CurrencyCode.ToString())
                && mulPriceFileItem.CurrencyName != null && !string.IsNullOrEmpty(mulPriceFileItem.CurrencyName.ToString()))
            {
                pItem.CurrencyName = mulPriceFileItem.CurrencyName;
                pItem.CurrencyCode = mulPriceFileItem.CurrencyCode;
            }
            else
            {
                if (unitStr.Contains("(") || unitStr.Contains("（"))//带括号的
                {
                    // Full-width brackets are normalised first. Example: "元（人民币）" gives the
                    // currency name "人民币" and the unit "元".
                    unitStr = unitStr.Replace("（", "(").Replace("）", ")");
                    pItem.CurrencyName = unitStr.Substring(unitStr.IndexOf("(") + 1, unitStr.IndexOf(")") - unitStr.IndexOf("(") - 1);
                    // The code is looked up by currency name in the configured list and is empty
                    // when the name is not there.
                    var res = GetMoneyProp(pItem);
                    pItem.CurrencyCode = res == null ? string.Empty : res.CurrencyCode;
                    unitStr = unitStr.Substring(0, unitStr.IndexOf("("));
                }
                else if (unitStr.Contains("%"))
                {
                    // A percentage unit carries no currency.
                    pItem.CurrencyUnit = string.Empty;
                    pItem.CurrencyCode = string.Empty;
                }
                else
                {
                    // Any other unit is taken to be yuan.
                    pItem.CurrencyName = "人民币";
                    pItem.CurrencyCode = "CNY";
                }
            }
            string valueStr = "";
            if (!string.IsNullOrEmpty((string)pItem.Value))
            {
                // The character class keeps only digits and points, so "15万元" becomes "15".
                valueStr = Regex.Replace(pItem.Value.ToString(), @"[^\d.\d]", "");
            }
            if (!string.IsNullOrEmpty((string)pItem.Value))
            {
                // Ten-thousands amounts are stored in yuan. Example: "15" becomes "150000";
                // unparseable text gives "0".
                if (isWanYuan)
                {
                    double priceVal;
                    double.TryParse(valueStr, out priceVal);
                    pItem.Value = (priceVal * 10000).ToString();
                }
                else
                {
                    pItem.Value = valueStr;
                }
            }

            // The unit stored on the item is the text left after any bracketed currency has been
            // cut off.
            pItem.Unit = unitStr;


        }

        #region 去除隐藏列
        /// <summary>
        /// 只取可见列 组成表格Html
        /// </summary>
        /// <returns></returns>
        private string GetGridHtmlString(string xmlPath)
        {
            WELRITEC.BidPriceLibrary.FileHelper.Table t1;
            try
            {
                t1 = new Table();
                // The saved grid XML is read as a Table of TR and TD elements.
                t1 = XmlSerializerHelper.DeserializerFromFile<Table>(xmlPath, "table");

                if (t1 != null)
                {
                    if (notVisibleColList != null)
                    {
                        foreach (TR tr in t1.Tr)
                        {
                            // Cells are removed from the highest position down, so the positions
                            // still to be checked stay valid; each position is compared with the
                            // hidden-column indexes.
                            for (int j = tr.Td.Count - 1; j >= 0; j--)
                            {
                                if (notVisibleColList.Contains(j))
                                {
                                    tr.Td.RemoveAt(j);
                                }
                            }
                        }
                    }

                }
                // The filtered table is serialised back into UTF-8 text for splicing into the
                // HTML.
                XmlSerializer xmlSerlizer = new XmlSerializer(t1.GetType());
                MemoryStream mem = new MemoryStream();
                xmlSerlizer.Serialize(mem, t1);
                string temp = System.Text.Encoding.UTF8.GetString(mem.ToArray());
                mem.Close();
                return temp;

            }
            catch (Exception ex)
            {
                // On failure the user is told, and an empty string is returned.
                FrmMessage.ShowModal("系统处理报价表数据时出错，请重新打开再试");
                LogHelper.WriteLog("生成pdf去除隐藏列时出错", ex);
            }
            return "";
        }

        #endregion

        #region 辅助方法

        /// <summary>
        /// 小写转大写
        /// </summary>
        /// <param name="lowerPrice">小写金额：如123.45</param>
        /// <returns></returns>
        private string ConvertUpperPrice(string lowerPrice)
        {
            try
            {
                // decimal.Parse throws on text it cannot read, such as exponent notation, and the
                // catch turns that into an empty string.
                decimal cny = decimal.Parse(lowerPrice);
                // Zero returns the fixed text; any other value goes to RMBConvert.
                if (cny == decimal.Zero)
                {
                    return "零元整";
                }
                else
                {
                    RMBConvert convert = new RMBConvert();
                    return convert.RMBMoney(cny);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// 从Exce中复制数据到表格当中
        /// </summary>
        /// <param name="excelStr">复制的内容</param>
        /// <param name="operateType">操作方式</param>
        private void ConverFromExcelToGrid(string excelStr, OperateDataType operateType, Grid g)
        {
            // Lines are split on CRLF with empty lines dropped; the reverse loop followed by
            // Reverse keeps the original order.
            string[] arrayRow = excelStr.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            if (arrayRow.Length == 0) return;
            List<string> rows = new List<string>();
            for (int row = arrayRow.Length - 1; row >= 0; row--)
            {
                if (!string.IsNullOrEmpty(arrayRow[row]))
                {
                    rows.Add(arrayRow[row]);
                }
            }
            rows.Reverse(); //得到了可以复制数据的行
            if (rows.Count == 0) return;
            // isImportExcel suppresses per-cell total recalculation and makes row calculations use
            // the import branch; every exit below clears it again.
            isImportExcel = true;

            //如果是从第一行开始 + 1行
            RangeRegion selRegion = gridMulPrice.Selection.GetSelectionRegion();
            // Pasting starts at the first selected cell; a header selection starts at row 1.
            // Without a selection nothing is pasted.
            if (selRegion.m_RangeCollection.Count == 0)
            {
                isImportExcel = false;
                return;
            }
            // This local startRowIndex hides the field of the same name.
            int startRowIndex = selRegion.m_RangeCollection[0].Start.Row == 0 ? 1 : selRegion.m_RangeCollection[0].Start.Row;
            int startColIndex = selRegion.m_RangeCollection[0].Start.Column;

            //增加行
            if (g.RowsCount - startRowIndex < rows.Count)
            {
                // Missing rows are appended. Example: with 10 rows, a start row of 8 and 5 lines,
                // only 2 rows are available, so 3 rows are added. If new rows are forbidden, the
                // last 3 lines are dropped instead.
                int count = rows.Count - (g.RowsCount - startRowIndex);
                //如果模板禁止新增行 则剪切掉多余部分的报价项
                if (mulTableInfo.IsForbidAddNewRow)
                {
                    for (int i = 0; i < count; i++)
                    {
                        rows.RemoveAt(rows.Count - 1);
                    }
                    count = 0;
                }
                for (int i = 0; i < count; i++)
                {
                    InserRowMethod(gridMulPrice.Rows.Count, true);
                }
                ResetGridSize();
            }

            // Column types and cell types are read from the first row of the saved grid XML on
            // disk.
            SourceGridTable htmlFileInfo = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(mulPriceXmlPath, "table");
            if (htmlFileInfo == null || htmlFileInfo.SourceGridRows == null || htmlFileInfo.SourceGridRows.Count == 0)
            {
                LogHelper.WriteLog("导入/粘贴数据时，分项报价表xml数据为空");
                isImportExcel = false;
                return;
            }
            // The same system limit used by the editors bounds each pasted value.
            int cellMaxLength = BaseLibrary.SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
            //循环解析剪贴板数据，粘贴
            for (int r = 0; r < rows.Count; r++)
            {

                // Each line is split on tabs into column values.
                string[] values = rows[r].Split('\t');
                // At most as many values as there are visible columns from the start column onward
                // are used per line. Grid columns are then
                // taken from visibleColList, so hidden columns are stepped over.
                int startVisibleIndex = visibleColList.Count(v => v < startColIndex);
                // Example: with visible columns {0, 1, 3, 4} and start column 3, two visible
                // columns lie before it, so at most 2 values are used, and they go to columns 3
                // and 4.
                int maxColumns = visibleColList.Count - startVisibleIndex < values.Length ? visibleColList.Count - startVisibleIndex : values.Length;
                for (int c = 0; c < maxColumns; c++)
                {
                    // Locked rows take no values.
                    if (isCanNotEditRowIndexList?.Count > 0 && isCanNotEditRowIndexList.Contains(startRowIndex + r))
                    {
                        continue;
                    }
                    bool getPermission = false;
                    // Surrounding double quotes are stripped from each value.
                    values[c] = values[c].Trim('"');//去除多余的引号
                    int colIndex = visibleColList[startVisibleIndex + c];
                    SourceGridRow row = htmlFileInfo.SourceGridRows[0];

                    string colType = row.SourceGridColumns[colIndex].Type == null ? "string" : row.SourceGridColumns[colIndex].Type;
                    if (operateType == OperateDataType.RIGHTPASTE)
                    {
                        string cellType = row.SourceGridColumns[colIndex].CellType;
                        if (cellType == "comboBox" && colIndex == taxRateColIndex)
                        {
                            // Only context-menu and form-level Ctrl+V pastes check tax rates
                            // against the configured choices. A value outside them is skipped with
                            // a message naming the row and the 1-based column.
                            if (_taxStrArry.Length > 0 && !this._taxStrArry.Contains(values[c].ToString().Trim()))
                            {
                                string tmpStr = string.Join(", ", _taxStrArry);
                                FrmMessage.ShowModal(string.Format("第{0}行第{1} 列中的数据不符合要求，填写范围[{2}]。", startRowIndex + r, colIndex + 1, tmpStr));
                                continue;
                            }
                        }
                    }
                    // Numeric columns accept only positive numbers. A non-empty value that fails
                    // to parse, or that is 0 or less, is skipped with a message; an empty value
                    // passes and sets the cell to empty text.
                    if (colType == "number" || priceColIndex == colIndex || numberColIndex == colIndex || singlePriceColIndex == colIndex || noTaxPriceColIndex == colIndex || noTaxSinglePriceColIndex == colIndex || taxRateColIndex == colIndex)
                    {
                        string tmpStr = values[c];
                        if (!string.IsNullOrEmpty(tmpStr))
                        {
                            double tmpDouble;
                            if (!double.TryParse(tmpStr, out tmpDouble) || tmpDouble <= 0)
                            {
                                FrmMessage.ShowModal(string.Format("第{0}行第{1} 列必须是正数！", startRowIndex + r, colIndex + 1));
                                continue;
                            }
                        }
                    }
                    // Values longer than the system cell limit are skipped with a message.
                    if (values[c].Length > cellMaxLength)
                    {
                        FrmMessage.ShowModal(string.Format("第{0}行{1}列 数据超过最大长度限制{2}个字符", startRowIndex + r, colIndex + 1, cellMaxLength));
                        continue;
                    }

                    // A row tagged "buildByOneselfRow", as a string or as the BuildRowType of a
                    // SourceGridRow, takes every column. Any other row takes only editable
                    // columns, unless isAbsolutelyCanEditMulPriceRowData is "true" and no column
                    // is hidden.
                    if (gridMulPrice.Rows[startRowIndex + r].Tag != null && gridMulPrice.Rows[startRowIndex + r].Tag is string)
                    {
                        string tagStr = gridMulPrice.Rows[startRowIndex + r].Tag as string;
                        if (tagStr != "buildByOneselfRow")
                        {
                            getPermission = true;
                        }
                    }
                    else if (gridMulPrice.Rows[startRowIndex + r].Tag is SourceGridRow)
                    {
                        if (((SourceGridRow)gridMulPrice.Rows[startRowIndex + r].Tag).BuildRowType != "buildByOneselfRow")
                        {
                            getPermission = true;
                        }
                    }
                    else
                    {
                        getPermission = true;
                    }

                    if (getPermission)
                    {
                        if (editColList.Contains(colIndex) ||
                            (isAbsolutelyCanEditMulPriceRowData == "true" && !(notVisibleColList.Count > 0))
                            )
                        {
                            g[startRowIndex + r, colIndex].Value = values[c];
                        }
                    }
                    else
                    {
                        g[startRowIndex + r, colIndex].Value = values[c];
                    }
                }
            }
            // With the flag cleared, the grand totals are recomputed once for the whole paste.
            isImportExcel = false;
            ReCalcTotalPrice(gridMulPrice);
        }

        /// <summary>
        /// 检查导入数据是否合法
        /// </summary>
        /// <param name="priceSheet">数据表</param>
        /// <returns></returns>
        private bool CheckImportFile(ISheet priceSheet)
        {
            bool isSucess = true;
            bool bFirstLine = false;//是否找到表头行

            int rowIndex = priceSheet.FirstRowNum;
            int sumColumns = 0;
            if (visibleColList != null)
            {
                sumColumns = visibleColList.Count;
            }
            try
            {
                int firstRow = visibleColList[0];
                var strMatch = gridMulPrice[0, firstRow].Value.ToString();

                foreach (IRow row in priceSheet)
                {

                    if (null != row && null != row.GetCell(0) && strMatch == row.GetCell(0).ToString().Trim())
                    {
                        bFirstLine = true;//完全相同
                        startRowIndex = row.RowNum + 1;
                        if (sumColumns != row.Cells.Count)//首行的含义
                        {
                            return false;
                        }
                        for (int i = 0; i < visibleColList.Count; i++)
                        {
                            int colIndex = visibleColList[i];//找到可见列
                            if (null != row.GetCell(i))
                            {
                                if (gridMulPrice[0, colIndex].Value.ToString().Trim() != row.GetCell(i).ToString().Trim())
                                {
                                    isSucess = false;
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
            if (!bFirstLine)
            {
                return false;//没有找到行的
            }
            else return isSucess;
        }
        /// <summary>
        /// 校验导入的行数
        /// </summary>
        /// <param name="priceSheet"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        private bool CheckImportFileRowData(ProcessStatus process, ISheet priceSheet, List<int> systemRowList, out string message)
        {
            //检验可编辑列数据之外的列的数据 不能篡改
            message = "";
            bool isSucess = true;
            string errMsg = "";
            int rowIndex = priceSheet.FirstRowNum;//从首行开始
            try
            {
                process.Message = "正在校验行数...";
                process.Percentage = 0;
                //导入行数少于模板行数时
                if (systemRowList.Count > (priceSheet.LastRowNum + 1) - startRowIndex)
                {
                    BaseCommonHelper.ControlInvoke(this, (MethodInvoker)delegate { FrmMessage.ShowModal("导入的数据行数少于招标规定的行数"); });
                    return false;
                }
                //开始比较数据
                for (int i = 0; i < systemRowList.Count; i++)
                {
                    int j = 0;
                    process.Message = string.Format("正在校验数据,共{0}条数据,当前正在导入第{1}条,剩余{2}条", systemRowList.Count, i + 1, systemRowList.Count - i);
                    process.Percentage = (i + 1) * 100 / (systemRowList.Count * 1.0);
                    // Sheet rows are read from startRowIndex + i, the row after the header.
                    IRow row = priceSheet.GetRow(startRowIndex + i);//+1 跳过首行表头
                    if (row == null) continue;
                    //表格中对应的行索引
                    int gridrowIndex = systemRowList[i];
                    foreach (int colIndex in visibleColList)//只验证可见列
                    {
                        if (j == 0 && gridMulPrice[gridrowIndex, colIndex] != null && gridMulPrice[gridrowIndex, colIndex].Value != null && gridMulPrice[gridrowIndex, colIndex].Range.ColumnsCount > 1)
                        {
                            j++;
                            continue;
                        }
                        if (!editColList.Contains(colIndex))
                        {
                            if (gridMulPrice[gridrowIndex, colIndex].Value != null && gridMulPrice[gridrowIndex, colIndex].Value.ToString().Trim() != (row.GetCell(j) != null ? row.GetCell(j).ToString().Trim() : string.Empty))
                            {
                                int errorColumn = j + 1;
                                BaseCommonHelper.ControlInvoke(this, (MethodInvoker)delegate { FrmMessage.ShowModal(string.Format("导入第{0}行第{1}列中的数据与招标文件规定不符", gridrowIndex, errorColumn)); });
                                return false;
                            }
                        }
                        j++;
                    }
                    if (!isSucess)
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
            return isSucess;
        }

        /// <summary>
        /// 检查可导入Excel文件中的编辑列
        /// </summary>
        /// <param name="priceSheet">Excel中数组</param>
        /// <param name="message">错误提示字符</param>
        /// <returns></returns>
        private bool CheckImportEditorLength(ISheet priceSheet, out string message)
        {
            message = "";
            //获取最大长度
            int cellMaxLength = BaseLibrary.SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
            //忽略表头
            int firstRowIndex = priceSheet.FirstRowNum + 1;
            int lastRowIndex = priceSheet.LastRowNum;
            for (int i = firstRowIndex; i <= lastRowIndex; i++)
            {
                IRow row = priceSheet.GetRow(i);
                if (row == null)
                {
                    continue;
                }
                for (int j = 0; j < row.Cells.Count; j++)
                {
                    ICell c = row.GetCell(j);
                    if (c != null && c.ToString().Length > cellMaxLength)
                    {
                        message = string.Format("导入数据的 第{0}行{1}列 数据超过最大长度限制{2}个字符", i, j + 1, cellMaxLength);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 检查能粘贴的数据块的大小
        /// </summary>
        /// <param name="grid"></param>
        private void CheckCopyLength(Grid grid)
        {
            // Only the first range of the selection is used; a header selection means row 1.
            RangeRegion selRegion = grid.Selection.GetSelectionRegion();
            if (selRegion == null) return;
            int startRowIndex = selRegion.m_RangeCollection[0].Start.Row == 0 ? 1 : selRegion.m_RangeCollection[0].Start.Row;
            int startColIndex = selRegion.m_RangeCollection[0].Start.Column;
            string str = Clipboard.GetText();
            if (!string.IsNullOrEmpty(str))
            {
                if (grid[startRowIndex, startColIndex] != null)
                {
                    int cellMaxLength = BaseLibrary.SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                    string cellTextValue = "";//最终的有效值
                    int selectionLength = 0; //当前选中的文本长度
                    // The cell's editor is cast to a TextBox. As in Control_KeyDown, the editor
                    // control's current text and selection decide the resulting length.
                    SourceGrid.Cells.Editors.TextBox tb = (SourceGrid.Cells.Editors.TextBox)grid[startRowIndex, startColIndex].Editor;
                    selectionLength = tb.Control.SelectionLength;
                    cellTextValue = tb.Control.Text;
                    int cellTextLength = cellTextValue.Length;
                    if (str.Length + cellTextLength - selectionLength > cellMaxLength)
                    {
                        // On overflow the cell is set to the editor's current text, and the paste
                        // is refused.
                        grid[startRowIndex, startColIndex].Value = cellTextValue;
                        FrmMessage.ShowModal(string.Format("您录入的长度已超过最大长度，最大长度为{0}", cellMaxLength));
                        return;
                    }
                    else
                    {
                        //只允许复制数字到数字列
                        if (grid.Name == gridMulPrice.Name && IsNumberColumn(startColIndex))
                        {
                            // On the item grid, a numeric column accepts only clipboard text that
                            // parses as a whole number value.
                            double temp;
                            if (!double.TryParse(str, out temp))
                            {
                                FrmMessage.ShowModal(string.Format("只能粘贴数字"));
                                return;
                            }
                        }
                        // Focus moves to lblName before the value is written, taking focus off the
                        // grid.
                        lblName.Focus();//表格失去焦点以验证正确性
                        grid[startRowIndex, startColIndex].Value = str;
                    }
                }
            }
        }

        /// <summary>
        /// 判断币种
        /// </summary>
        /// <param name="pItem">报价项</param>
        /// <returns></returns>
        private MoneyProptyList GetMoneyProp(PriceItem pItem)
        {
            string moneyConfig = "";
            // The currency list comes from the app setting gxebdprice_bidCurrency; without that
            // setting only yuan is known.
            string[] strAppSetting = ConfigurationManager.AppSettings.GetValues("gxebdprice_bidCurrency");
            if (strAppSetting != null && strAppSetting.Length > 0)
            {
                moneyConfig = strAppSetting[0];
            }
            else
            {
                moneyConfig = "CNY|人民币|元";
            }
            var list = GetMoneyProps(moneyConfig);
            // Matching is by currency name, and no match returns null.
            return list.Find(c => c.CurrencyName.Equals(pItem.CurrencyName.Value));
        }

        /// <summary>
        /// 解析货币配置
        /// </summary>
        /// <param name="moneyConfig"></param>
        private List<MoneyProptyList> GetMoneyProps(string moneyConfig)
        {
            var list = new List<MoneyProptyList>();
            try
            {
                string[] moneys = moneyConfig.Split(',');
                for (int i = 0; i < moneys.Length; i++)
                {
                    // Each entry has the form code|name|unit. An entry with fewer than three parts
                    // throws, which ends parsing but keeps the entries read so far.
                    var strs = moneys[i].Split('|');
                    //编码|币种|单位(万)
                    list.Add(new MoneyProptyList() { CurrencyCode = strs[0], CurrencyName = strs[1], Unit = strs[2] });
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常：", ex);
            }
            return list;
        }

        /// <summary>
        /// 自定义验证规则
        /// </summary>
        /// <param name="keyValues">动态校验参数对象</param>
        /// <param name="method">方法名</param>
        /// <returns></returns>
        private bool ImportCheck(Dictionary<object, object> keyValues, string method)
        {
            try
            {
                // Missing arguments, unknown method names and exceptions all allow the value.
                if (keyValues == null || string.IsNullOrEmpty(method))
                {
                    return true;
                }
                int cellX = 0;
                int cellY = 0;
                string newvalue = "";
                // The row and column arrive as cellX and cellY and the new text as newValue; the
                // two lines after this block read cellY and newValue again when cellX is absent.
                if (keyValues.ContainsKey("cellX"))
                {
                    int.TryParse(keyValues["cellX"].ToString(), out cellX);
                    int.TryParse(keyValues["cellY"].ToString(), out cellY);
                    newvalue = keyValues["newValue"].ToString();
                }
                if (keyValues.ContainsKey("cellY")) int.TryParse(keyValues["cellY"].ToString(), out cellY);
                if (keyValues.ContainsKey("newValue")) newvalue = keyValues["newValue"].ToString();



                // Only CheckIsCanNotEditRow is recognised.
                switch (method)
                {
                    case "CheckIsCanNotEditRow":
                        return CheckIsCanNotEditRow(cellX, cellY, newvalue);
                }
                return true;
            }
            catch (Exception err)
            {
                LogHelper.WriteLog("导入Excel时校验异常：", err);
                return true;
            }
        }
        private bool CheckIsCanNotEditRow(int rowIndex, int colIndex, string newValue)
        {
            // A locked row may only receive the value it already holds, compared after trimming
            // and removing CR and LF; an empty locked cell accepts only empty text. Example:
            // "A\r\nB" matches "AB".
            if (isCanNotEditRowIndexList?.Count > 0 && isCanNotEditRowIndexList.Contains(rowIndex))
            {
                //原表格有值且与新值不同，或者原表格无值，新值不为空时
                if (
                    (gridMulPrice[rowIndex, colIndex].Value != null && gridMulPrice[rowIndex, colIndex].Value.ToString().Trim().Replace("\r", "").Replace("\n", "") != newValue.Trim().Replace("\r", "").Replace("\n", ""))
                    || (gridMulPrice[rowIndex, colIndex].Value == null && !string.IsNullOrEmpty(newValue.Trim().Replace("\r", "").Replace("\n", "")))
                    )
                {
                    // Returning false tells the importer to reject this value.
                    return false;
                }
            }
            return true;
        }
        #endregion
        #endregion

        #region IController 成员

        /// <summary>
        /// Every cell may take focus.
        /// </summary>
        public bool CanReceiveFocus(CellContext sender, EventArgs e)
        {
            return true;
        }

        public void OnClick(CellContext sender, EventArgs e)
        {
            // A click clears the tooltip, just as leaving the cell does.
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
            // One controller serves both grids, which are told apart by their designer names.
            Grid g = sender.Grid as Grid;
            if (g.Name == "gridTotal")
            {
                if (e.Control && e.KeyCode == Keys.V && gridTotal.Focused)
                {
                    //选中标题列或分项报价合计行时不操作
                    if (sender.Position.Column == 0 || sender.Position.Row == bidPriceRowIndex)
                    {
                        // Ctrl+V on a caption cell or on the item-total row of the summary grid is
                        // swallowed.
                        e.Handled = true;
                        return;
                    }
                    string str = Clipboard.GetText();
                    if (!string.IsNullOrEmpty(str))
                    {
                        int maximumCellLength = BaseLibrary.SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                        int length = sender.Cell.ToString().Length;

                        // The summary grid replaces the cell value with the whole clipboard text;
                        // text longer than the system limit is refused with a message.
                        if (str.Length > maximumCellLength)
                        {
                            FrmMessage.ShowModal(string.Format("您录入的长度已超过最大长度，最大长度为{0}", maximumCellLength));
                            e.Handled = true;
                        }
                        else
                        {
                            sender.Value = str;
                        }
                    }
                }
            }
            else if (g.Name == "gridMulPrice")
            {
                if (e.Control && e.KeyCode == Keys.V && gridMulPrice.Focused)
                {
                    string str = Clipboard.GetText();
                    if (!string.IsNullOrEmpty(str))
                    {
                        // On the item grid, this path pastes as OperateDataType.OTHER, which does
                        // not check tax rates against the list.
                        ConverFromExcelToGrid(str, OperateDataType.OTHER, gridMulPrice);
                    }
                }
            }
        }

        public void OnKeyPress(CellContext sender, KeyPressEventArgs e)
        {
            // Every branch leaves Handled false, so this controller blocks no keys;
            // Control_KeyPress does the digit filtering for editors.
            if (e.KeyChar == 8) //退格键，不可阻止
            {

            }
            else
            {
                if (!IsNumberColumn(sender.Position.Column))
                {
                    return;
                }
                if (e.KeyChar.Equals('-'))//允许负数输入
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

        /// <summary>
        /// The full cell text is shown as a tooltip only when it would not fit: its measured width
        /// must exceed twice the column width less 4. Example: a 100-pixel column shows a tooltip
        /// for text wider than 192 pixels.
        /// </summary>
        public void OnMouseEnter(CellContext sender, EventArgs e)
        {
            //为单元格添加鼠标悬浮提示
            if (sender.Value != null && !string.IsNullOrEmpty(sender.Value.ToString()))
            {
                //容器
                Grid container = sender.Grid as Grid;
                //获取单元格
                Cell targetCell = sender.Cell as Cell;
                //单元格列宽
                int colWidth = ((ColumnInfo)container[sender.CellRange.Start.Row, sender.CellRange.Start.Column].Column).Width;
                //单元格内容实际长度
                Size cellSize = sender.Measure(default(Size));
                //内容显示不全时才提示
                if ((colWidth - 4) * 2 < cellSize.Width)
                {
                    if (toolTip1.ToolTipTitle != sender.Value.ToString())
                    {
                        toolTip1.SetToolTip(sender.Grid, sender.Value.ToString());
                    }
                }
                else
                {
                    // Otherwise the tooltip is cleared and hidden.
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
        /// Clears the tooltip text and hides it for the whole grid.
        /// </summary>
        public void OnMouseLeave(CellContext sender, EventArgs e)
        {
            //检测到鼠标离开时清空鼠标悬浮提示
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
            // Value changes while InitForm builds the grids are ignored.
            if (isLoading) return;
            // Any change to either grid marks the quotation as changed.
            Consts.mulPriceGridChanged = true;
            Grid g = sender.Grid as Grid;
            // isCalc stops re-entry: the calculations below set other cells, and any notification
            // those changes raise finds isCalc set and does nothing.
            if (g.Name == gridMulPrice.Name && !isCalc)
            {
                isCalc = true;
                try
                {
                    // Group-buy templates sum add-on columns into the unit price; other templates
                    // convert between taxed and untaxed prices.
                    if (Consts.bidPriceTableItemInfo.IsGroupBuyTemplate)
                    {
                        ReCalcGroupBuyTemplateRowPrice(g, sender.Position.Row, sender.CellRange.End.Column);
                    }
                    else
                    {
                        ReCalcRowPrice(g, sender.Position.Row, sender.CellRange.End.Column);
                    }
                    // Order matters: the row is recalculated first, so the totals and the subtotal
                    // see its new total columns. The changed column is the right end of the cell's
                    // range, which for a merged cell is its last column.
                    ReCalcTotalPrice(g);
                    ReCalcSubTotalPrice(g, sender.Position.Row, sender.CellRange.End.Column);
                }
                finally
                {
                    // The flag is cleared even when a calculation throws.
                    isCalc = false;
                }
            }
        }

        public void OnValueChanging(CellContext sender, ValueChangeEventArgs e)
        {
        }
        /// <summary>
        /// 事件中的委托
        /// </summary>
        public EventHandler formEvent;
        #endregion

        #region 加载当前表格
        /// <summary>
        /// 表格加载数据
        /// </summary>
        public void LoadData()
        {
            // Runs once per form; later calls return at once.
            if (isLoaded)
            {
                return;//加载完表格数据即刻退出
            }
            isLoaded = !isLoaded;
            // The three paths come from the shared edit folder and the file names in
            // Consts.bidPriceTableItemInfo, replacing any paths given to the constructor.
            mulPriceFileItemPath = Consts.BidEditPath + "\\" + Consts.bidPriceTableItemInfo.MulPriceItemXmlFileName;
            mulPriceXmlPath = Consts.BidEditPath + "\\" + Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName;
            totalPriceXml = Consts.BidEditPath + "\\" + Consts.bidPriceTableItemInfo.MulTotalPriceGridXMLFileName;

            // A missing item grid file or summary file shows a coded error and ends the whole
            // process with Environment.Exit.
            if (!File.Exists(mulPriceXmlPath))
            {
                FrmMessageBox.FrmErrorMessage.ShowFileLoseErrorModal("BPM001");
                LogHelper.WriteLog("缺失报价清单文件！");
                Environment.Exit(0);
            }
            else
            {
                if (!File.Exists(totalPriceXml))
                {
                    FrmMessageBox.FrmErrorMessage.ShowFileLoseErrorModal("BPM002");
                    LogHelper.WriteLog("缺失报价文件！");
                    Environment.Exit(0);
                }
                // mulPriceFileItem and mulTableInfo must be set here before InitForm, which reads
                // both.
                mulPriceFileItem = XmlSerializerHelper.DeserializerFromFile<MulPriceFileItem>(mulPriceFileItemPath);
                mulTableInfo = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(mulPriceXmlPath, "table");
                // Read from appSettings on each load; a missing key yields null.
                isAbsolutelyCanEditMulPriceRowData = System.Configuration.ConfigurationManager.AppSettings.Get("isAbsolutelyCanEditMulPriceRowData");
                // FileAnalyze fills the column roles and lists that InitForm's callbacks depend
                // on.
                FileAnalyze();
                // Loading by itself does not count as a change.
                Consts.mulPriceGridChanged = false;
            }
        }

        /// <summary>
        /// 为控件赋值
        /// </summary>
        public void InitForm()
        {
            // isLoading mutes OnValueChanged while the cells are filled, and it is cleared after
            // the catch, even when building fails.
            isLoading = true;
            try
            {
                lblName.Text = (string)mulPriceFileItem.Name;
                lblTitle.Text = (string)mulPriceFileItem.Title;
                // A unit text that already contains "单位" is shown as it is; otherwise the label is
                // built from the unit and the currency name.
                if (mulPriceFileItem.Unit.Value.Contains("单位"))
                {
                    this.lblUnit.Text = (string)mulPriceFileItem.Unit;
                }
                else
                {
                    this.lblUnit.Text = "单位：" + (string)mulPriceFileItem.Unit + "(" + (string)mulPriceFileItem.CurrencyName + ")";
                }
                this.rtxtMemo.Text = mulPriceFileItem.Instruction.Value;
                // The company-name box is placed right after the title label, whose width depends
                // on its text.
                txtCompanyName.Location = new System.Drawing.Point(lblTitle.Right, txtCompanyName.Top);
                this.txtCompanyName.Text = (string)mulPriceFileItem.TitleValue;
                // The item grid is built first with SetMultiCell and SetMultiGrid and is then
                // trimmed of empty rows.
                SourceGridDirector.Construct<BuilderBidding, ConductBidding>(gridMulPrice, mulPriceXmlPath, SourceGridEnum.MultipleQuote,
                        SetMultiCell, null, SetMultiGrid);
                DeleteEmptyRow(gridMulPrice);
                if (!File.Exists(totalPriceXml))
                {
                    panel1.Visible = false;
                }
                else
                {
                    // The summary grid is built next; SetTotalRow uses priceColIndex from
                    // FileAnalyze to decide whether the grand total is computed or typed.
                    SourceGridDirector.Construct<BuilderBidding, ConductBidding>(gridTotal, totalPriceXml, BidPriceLibrary.Enums.SourceGridEnum.TotalPriceControl,
                    SetTotalCell, SetTotalRow, SetTotalGrid);
                    // The grand totals are filled once from the loaded item rows.
                    ReCalcTotalPrice(gridMulPrice);
                }

                ResetGridSize();
                // The summary grid's column widths follow the percentages in its XML; a missing
                // file throws into the catch below.
                ReSetTotalPriceSize(totalPriceXml);
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog(string.Format("界面数据赋值异常：{0}", ex));
            }
            isLoading = false;
        }

        /// <summary>
        /// 重设总报价表的高度
        /// </summary>
        private void ResetGridSize()
        {
            // gridWidth accumulates the heights of all item rows.
            int gridWidth = 0;
            int rowCount = gridMulPrice.RowsCount;
            //获取行高
            for (int i = 0; i < rowCount; i++)
            {
                gridWidth += (gridMulPrice.Rows[i]).Height;
            }
            //设置总报价表高度
            if (this.pnlGrid.Height - gridWidth < 120)
            {
                // The summary panel gets at least 120 pixels; otherwise it takes the space left
                // below the item rows minus 50. Example: with pnlGrid at 317 pixels, three
                // 30-pixel rows leave 227, giving 177; seven rows leave 107, giving 120.
                panel1.Height = 120;//总金额项的表格高度至少为120
            }
            else
            {
                panel1.Height = this.pnlGrid.Height - gridWidth - 50;
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        public bool SaveData(bool isGeneratePDF)
        {
            bool isSucess = false;
            try
            {
                // A grand total that shows the overflow text blocks saving, and the method then
                // returns false.
                if (gridTotal[totalRowIndex, 1] != null && gridTotal[totalRowIndex, 1].Value != null && gridTotal[totalRowIndex, 1].Value.Equals("总报价超出最大范围(范围:0 - 10000亿 之间)"))
                {
                    BaseCommonHelper.ControlInvoke(this, (MethodInvoker)delegate
                    {
                        FrmMessage.ShowModal("总报价超出最大范围(范围:0 - 10000亿 之间)");
                    });
                }
                else
                {
                    // The order matches the export: prune, save the item XML, save the summary
                    // XML, then derive BidPrice.xml from the summary grid.
                    DeleteEmptyRow(gridMulPrice);
                    SaveGridXml();
                    ExportTotalXml();
                    TotalGridXmlToPriceXml();
                    // Without PDF generation the save counts as done: the change flag is cleared,
                    // and the watermark and signature flags are reset to the text "false".
                    if (!isGeneratePDF)
                    {
                        Consts.mulPriceGridChanged = false;
                        Consts.bidPriceFileItem.IsHaveWaterMark = "false";
                        Consts.bidPriceFileItem.IsHaveSignature = "false";
                        Consts.isChangedDoc = true;
                        return true;
                    }

                    // An open signed PDF is closed before a new one is generated.
                    if (Consts.PdfEditorSign != null) Consts.PdfEditorSign.ClosePDFFile();
                    //导出PDF的方法
                    FrmCreatePricePdf frmT = new FrmCreatePricePdf(rightColumnIndexList, centerColumnIndexList, new List<int> { 1 });
                    // The PDF dialog receives the alignment lists from FileAnalyze and a list
                    // containing 1; only OK counts as success.
                    if (frmT.ShowDialog() == DialogResult.OK)
                    {
                        Consts.mulPriceGridChanged = false;
                        Consts.bidPriceFileItem.IsHaveWaterMark = "false";
                        Consts.bidPriceFileItem.IsHaveSignature = "false";
                        Consts.isChangedDoc = true;
                        isSucess = true;
                    }
                    else
                    {
                        isSucess = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog(ex.Message, ex);
                FrmMessage.ShowModal(ex.Message);
            }

            // Exceptions from any step are logged and shown, and false is returned.
            return isSucess;
        }
        #endregion

        #region 对接部分
        /// <summary>
        /// 获取表格是否正在导入导出
        /// </summary>
        public bool IsImportingOrExporting
        {
            get;
            set;
        }

        /// <summary>
        /// Reminders are shown on this form itself.
        /// </summary>
        public Control ReminderForm
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// 创建临时的价格文件
        /// </summary>
        public void CreateTempTotalGridXmlToPriceXml()
        {
            // A lighter variant of TotalGridXmlToPriceXml that writes BidPriceTemp.xml. The price
            // row is chosen by the title cell's RowType, no codes or currency are set, and errors
            // are only logged.
            try
            {
                BidPriceInfoList bidPriceItems = new BidPriceInfoList();
                BidPriceInfo bidPriceInfo = new BidPriceInfo();
                bidPriceItems.BidPriceItems.Add(bidPriceInfo);
                bidPriceInfo.PriceItem = null;//无分项
                bidPriceInfo.PriceDetailFileName = Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName;

                for (int row = 0; row < gridTotal.RowsCount; row++)
                {
                    Cell cellTitle = (Cell)gridTotal[row, 0];
                    if (cellTitle.RowType == "totalPrice")
                    {
                        PriceItem tmpItem = new PriceItem();

                        if (cellTitle.Value != null) tmpItem.Name = cellTitle.Value.ToString();
                        Cell cellValue = (Cell)gridTotal[row, 1];
                        if (cellValue.Value != null)
                        {
                            // Uses the same lower-case and upper-case split as GetPriceValue.
                            string tempStr = cellValue.Value.ToString().Trim();
                            string replaceStr = cellValue.Value.ToString().Trim();
                            if (tempStr.StartsWith("小写：") && tempStr.Contains("大写："))
                            {
                                int upIndex = tempStr.IndexOf("大写：");
                                tempStr = tempStr.Substring(3, upIndex - 3).Trim();
                                tmpItem.Value = tempStr;
                            }
                            else
                            {
                                tmpItem.Value = tempStr;
                            }
                            tmpItem.ContentValue = replaceStr;
                        }
                        //转化单位
                        string valueStr = "";
                        if (!string.IsNullOrEmpty((string)tmpItem.Value))
                        {
                            // Only digits and points remain, and ten-thousands amounts are scaled
                            // to yuan. Example: "15万元" gives "150000".
                            valueStr = Regex.Replace(tmpItem.Value.ToString(), @"[^\d.\d]", "");
                        }

                        tmpItem.Unit = unitStr;
                        if (!string.IsNullOrEmpty((string)tmpItem.Value))
                        {
                            if (isWanYuan)
                            {
                                double priceVal;
                                double.TryParse(valueStr, out priceVal);
                                tmpItem.Value = (priceVal * 10000).ToString();
                            }
                            else
                            {
                                tmpItem.Value = valueStr;
                            }
                        }
                        bidPriceInfo.PriceItem = tmpItem;
                    }
                    else
                    {
                        // Other rows keep their caption and their full amount text unchanged.
                        PriceItem tmpItem = new PriceItem();
                        Cell cellTitleTemp = (Cell)gridTotal[row, 0];
                        if (cellTitleTemp.Value != null)
                        {
                            tmpItem.Name = cellTitleTemp.Value.ToString();
                        }
                        Cell cellValueTemp1 = (Cell)gridTotal[row, 1];
                        if (cellValueTemp1.Value != null)
                        {
                            tmpItem.Value = cellValueTemp1.Value.ToString();
                            tmpItem.ContentValue = cellValueTemp1.Value.ToString();
                        }
                        bidPriceInfo.PriceItems.Add(tmpItem);
                    }
                }
                string tempPriceXmlPath = Consts.BidEditPath + "\\BidPriceTemp.xml";
                XmlSerializerHelper.SerializerToFile(bidPriceItems, "bidPriceList", tempPriceXmlPath);//根据报价项生成报价清单
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// 表格失去焦点
        /// </summary>
        public void LoseFocus()
        {
            // Moves focus to the export label on the UI thread, so the grid loses focus.
            BaseCommonHelper.ControlInvoke(this, (MethodInvoker)delegate
            {
                lblExportModel.Focus();
            }
            );
            bool tmp = false;
            BaseCommonHelper.ControlInvoke(this, (MethodInvoker)delegate
            {
                tmp = this.gridMulPrice.Focused;
            }
            );
        }

        /// <summary>
        /// 获取总报价哪些行是必填的
        /// </summary>
        private void GetTotalIsMust()
        {
            try
            {
                // Rows whose amount column is marked IsMustFillCell in the summary XML are
                // required.
                SourceGridTable htmlFileInfo = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(totalPriceXml, "table");
                if (htmlFileInfo == null || htmlFileInfo.SourceGridRows == null || htmlFileInfo.SourceGridRows.Count == 0)
                {
                    LogHelper.WriteLog("总报价表xml数据为空");
                }


                // An empty model is only logged; a null one throws into the catch, leaving the
                // list empty.
                for (int r = 0; r < htmlFileInfo.SourceGridRows.Count; r++)
                {
                    SourceGridRow item = htmlFileInfo.SourceGridRows[r];
                    if (item == null) continue;
                    else if (item.SourceGridColumns[1].IsMustFillCell)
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
        /// 验证总报价表的必填项
        /// </summary>
        /// <returns></returns>
        public bool CheckTotalIsMust()
        {
            // The list is loaded lazily. A null list makes the comparison false, so it is not
            // loaded, and an empty result means the file is read again on the next call.
            if (totalIsMustRowList?.Count <= 0)
            {
                GetTotalIsMust();
            }
            // Stops at the first required row whose amount is null or empty and names it by its
            // caption.
            foreach (int totalIsMustRow in totalIsMustRowList)
            {
                if (gridTotal[totalIsMustRow, 1] != null && (
                    (gridTotal[totalIsMustRow, 1].Value != null && string.IsNullOrEmpty(gridTotal[totalIsMustRow, 1].Value.ToString()))
                    ||
                    (gridTotal[totalIsMustRow, 1].Value == null)))
                {
                    FrmMessage.ShowModal(string.Format("{0}为必填项，请填写后再试！", gridTotal[totalIsMustRow, 0].Value));
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 验证报价表是否有必填项
        /// </summary>
        /// <returns></returns>
        public bool CheckMulIsMust()
        {
            // An empty list means there is nothing to check.
            if (mulIsMustColList?.Count <= 0)
            {
                return true;
            }
            // Rows from 1 onward are scanned one by one, and the first empty mandatory cell is
            // reported with its row and 1-based column.
            for (int row = 1; row < gridMulPrice.RowsCount; row++)
            {
                foreach (int col in mulIsMustColList)
                {
                    if (gridMulPrice[row, col] != null && (
                        (gridMulPrice[row, col].Value != null && string.IsNullOrEmpty(gridMulPrice[row, col].Value.ToString()))
                        ||
                        (gridMulPrice[row, col] != null && gridMulPrice[row, col].Value == null)))
                    {
                        FrmMessage.ShowModal(string.Format("第{0}行{1}列为必填项，请填写后再试！", row, col + 1));
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// The item grid is checked before the summary grid, and the first failure ends the check.
        /// </summary>
        public bool CheckMulAndTotalIsMust()
        {
            if (!CheckMulIsMust())
            {
                return false;
            }
            if (!CheckTotalIsMust())
            {
                return false;
            }
            return true;
        }
        #endregion



        private void labImport_Click(object sender, EventArgs e)
        {
            ImportTips();
        }

        private static void ImportTips()
        {
            // The help PDF lives in the template folder and is opened with its default program;
            // when it is missing nothing happens.
            string url = Path.Combine(ApplicationConsts.GetBidMakerTemplatePath(), "报价填写说明.pdf");
            if (File.Exists(url))
            {
                Process.Start(url);
            }
        }

        private void labUpf_Click(object sender, EventArgs e)
        {
            double ratio = 0;
            // Blank or unparseable text counts as 0, which leaves prices unchanged apart from
            // reformatting once RevisePrice's check passes.
            double.TryParse(txtRatio.Text, out ratio);
            //上浮
            RevisePrice(ratio);
        }

        private void labDownf_Click(object sender, EventArgs e)
        {
            double ratio = 0;
            // A reduction is the same adjustment with the ratio negated.
            double.TryParse(txtRatio.Text, out ratio);
            //下浮
            RevisePrice(-ratio);
        }

        private void txtRatio_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, Backspace and the point pass; everything else is rejected at once.
            if ((e.KeyChar < 48 || e.KeyChar > 57) && e.KeyChar != 8 && e.KeyChar != 46)
            {
                e.Handled = true;
                return;
            }
            else if (e.KeyChar != 8)
            {
                if (!char.IsNumber(e.KeyChar) && e.KeyChar != 13 && e.KeyChar != '.')
                {
                    e.Handled = true;
                }
                if (e.KeyChar == '.')
                {
                    if (txtRatio.Text.Contains("."))
                    {
                        e.Handled = true;
                    }
                    // A point typed at the start of an empty or fully selected box gives "0.".
                    if (txtRatio.SelectionStart == 0)
                    {
                        e.Handled = true;
                        if (txtRatio.SelectionLength == txtRatio.Text.Length)
                        {
                            txtRatio.Text = "0.";
                            txtRatio.Select(2, 0);
                        }
                    }
                    return;
                }
                string strNew = txtRatio.Text.Trim();
                // A lone "0" is cleared so that the typed digit replaces it. Example: "0" followed
                // by '7' gives "7".
                if (strNew.Equals("0"))
                {
                    txtRatio.Text = string.Empty;
                    e.Handled = false;
                }
                else
                {
                    // The candidate text is built as the box would look after the key: the
                    // selected text is removed and the key is inserted at the caret.
                    if (!string.IsNullOrEmpty(txtRatio.SelectedText))
                    {
                        strNew = strNew.Remove(txtRatio.SelectionStart, txtRatio.SelectionLength);
                    }
                    // The candidate must have at most twelve integer digits without a leading
                    // zero, or a single digit, and at most two decimals. Example: "123.45" passes,
                    // while "1.234" and "0123" are refused.
                    strNew = strNew.Insert(txtRatio.SelectionStart, e.KeyChar.ToString());

                    //整数部分十二位或者小数部分两位
                    e.Handled = !Regex.IsMatch(strNew, @"^([1-9]\d{0,11}|\d)(\.\d{0,2})?$");
                }
            }
            else
            {
                // Backspace is passed on to the form's OnKeyPress.
                base.OnKeyPress(e);
            }
        }

        private void RevisePrice(double ratio)
        {
            //确定调整不会导致报价小于等于0
            if (!IsLessThanZero(ratio)) return;

            // With a tax-rate column, each data row scales its tax-inclusive unit price, or its
            // total when there is no unit-price column. Without a tax-rate column, the first
            // available of untaxed unit price, unit price, untaxed total and total is scaled.
            if (taxRateColIndex != -1)
            {
                //修改的是含税价
                for (int i = 1; i < gridMulPrice.Rows.Count; i++)
                {
                    if (singlePriceColIndex != -1)
                    {
                        double price = 0;
                        if (gridMulPrice[i, singlePriceColIndex].Value != null)
                        {
                            double.TryParse(gridMulPrice[i, singlePriceColIndex].Value.ToString(), out price);
                        }
                        else
                        {
                            price = 0;
                        }

                        // Each price is multiplied by 1 + ratio / 100 and rounded with
                        // priceStrFormat. Example: 100 at a ratio of 5 gives 105 and at -5 gives
                        // 95; a blank cell becomes "0".
                        double p = price * (1 + ratio / 100);

                        gridMulPrice[i, singlePriceColIndex].Value = p.ToString(priceStrFormat);
                    }
                    else if (priceColIndex != -1)
                    {
                        double price = 0;
                        if (gridMulPrice[i, priceColIndex].Value != null)
                        {
                            double.TryParse(gridMulPrice[i, priceColIndex].Value.ToString(), out price);
                        }
                        else
                        {
                            price = 0;
                        }
                        double p = price * (1 + ratio / 100);
                        gridMulPrice[i, priceColIndex].Value = p.ToString(priceStrFormat);
                    }
                }
            }
            else
            {
                //修改的是未税价
                for (int i = 1; i < gridMulPrice.Rows.Count; i++)
                {
                    // Without a tax column, the untaxed unit price is preferred.
                    if (noTaxSinglePriceColIndex != -1)
                    {
                        double price = 0;
                        if (gridMulPrice[i, noTaxSinglePriceColIndex].Value != null)
                        {
                            double.TryParse(gridMulPrice[i, noTaxSinglePriceColIndex].Value.ToString(), out price);
                        }
                        else
                        {
                            price = 0;
                        }
                        double p = price * (1 + ratio / 100);
                        gridMulPrice[i, noTaxSinglePriceColIndex].Value = p.ToString(priceStrFormat);
                    }
                    else if (singlePriceColIndex != -1)
                    {
                        double price = 0;
                        if (gridMulPrice[i, singlePriceColIndex].Value != null)
                        {
                            double.TryParse(gridMulPrice[i, singlePriceColIndex].Value.ToString(), out price);
                        }
                        else
                        {
                            price = 0;
                        }
                        double p = price * (1 + ratio / 100);
                        gridMulPrice[i, singlePriceColIndex].Value = p.ToString(priceStrFormat);
                    }
                    else if (noTaxPriceColIndex != -1)
                    {
                        double price = 0;
                        if (gridMulPrice[i, noTaxPriceColIndex].Value != null)
                        {
                            double.TryParse(gridMulPrice[i, noTaxPriceColIndex].Value.ToString(), out price);
                        }
                        else
                        {
                            price = 0;
                        }
                        double p = price * (1 + ratio / 100);
                        gridMulPrice[i, noTaxPriceColIndex].Value = p.ToString(priceStrFormat);
                    }
                    else if (priceColIndex != -1)
                    {
                        double price = 0;
                        if (gridMulPrice[i, priceColIndex].Value != null)
                        {
                            double.TryParse(gridMulPrice[i, priceColIndex].Value.ToString(), out price);
                        }
                        else
                        {
                            price = 0;
                        }
                        double p = price * (1 + ratio / 100);
                        gridMulPrice[i, priceColIndex].Value = p.ToString(priceStrFormat);
                    }
                }
            }
        }

        private bool IsLessThanZero(double ratio)
        {
            // Returns true when the adjustment keeps the grand total positive. Without a
            // total-price column the base is 1, so only the ratio matters: -100 gives 0 and
            // anything lower gives a negative figure, and both are refused.
            double totalPrice = priceColIndex == -1 ? 1.0 : 0;//总价
            // Otherwise the total-price column is summed from row 1 onward, skipping subtotal
            // rows, as in TotalPriceCalc.
            for (int row = 1; priceColIndex != -1 && row < gridMulPrice.RowsCount; row++)//从1开始主要是表头不做处理
            {
                if (gridMulPrice[row, priceColIndex].Value != null)
                {
                    if (calcRowsInfo.ContainsKey(row))//小计行合并时  合计累加时容易算2次 排除
                    {
                        continue;
                    }
                    double tempTotalPrice;
                    double.TryParse(gridMulPrice[row, priceColIndex].Value.ToString(), out tempTotalPrice);
                    totalPrice += tempTotalPrice;
                }
            }
            // Example: a total of 1000 at a ratio of -20 gives 800 and passes; at -100 it gives 0
            // and is refused.
            totalPrice *= 1 + ratio / 100;
            if (totalPrice < 0)
            {
                FrmMessage.ShowModal("调整后报价小于0，请您重新调整浮动比例");
                return false;
            }
            else if (totalPrice == 0)
            {
                FrmMessage.ShowModal("调整后报价等于0，请您重新调整浮动比例");
                return false;
            }
            return true;
        }

        public void SetRevisePriceVisible(bool isShow)
        {
            // The ratio panel starts hidden in the designer and is shown through this method.
            panelRevisePrice.Visible = isShow;
        }

        /// <summary>
        /// 当前报价是否超价
        /// </summary>
        /// <param name="bidPrice"></param>
        /// <returns></returns>
        public bool IsExceedBidPrice(double bidPrice)
        {
            // The overflow text in the grand total counts as exceeding, after a message is shown.
            if (gridTotal[totalRowIndex, 1] != null && gridTotal[totalRowIndex, 1].Value != null && gridTotal[totalRowIndex, 1].Value.Equals("总报价超出最大范围(范围:0 - 10000亿 之间)"))
            {
                BaseCommonHelper.ControlInvoke(this, (MethodInvoker)delegate
                {
                    FrmMessage.ShowModal("总报价超出最大范围(范围:0 - 10000亿 之间)");
                });
                return true;
            }
            else if (gridTotal[totalRowIndex, 1] != null && gridTotal[totalRowIndex, 1].Value != null && !gridTotal[totalRowIndex, 1].Value.Equals("总报价超出最大范围(范围:0 - 10000亿 之间)"))
            {
                // Otherwise the total-price column is summed as in TotalPriceCalc and compared
                // with the limit; only a sum strictly greater than bidPrice exceeds it. Example: a
                // sum of 1000 against 1000 does not exceed.
                double sum = 0;//总价
                for (int row = 1; row < gridMulPrice.RowsCount; row++)//从1开始主要是表头不做处理
                {
                    if (gridMulPrice[row, priceColIndex].Value != null)
                    {
                        if (calcRowsInfo.ContainsKey(row))//小计行合并时  合计累加时容易算2次 排除
                        {
                            continue;
                        }
                        double tempTotalPrice;
                        double.TryParse(gridMulPrice[row, priceColIndex].Value.ToString(), out tempTotalPrice);
                        sum += tempTotalPrice;
                    }
                }

                if (sum > bidPrice)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            // An empty or missing grand-total cell counts as not exceeding.
            return false;
        }
    }
}
