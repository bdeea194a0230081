/*
 * Hosts the price-table control, which shows a detail grid (gridMulPrice) of line items and an
 * optional totals grid (gridTotal), both built from XML definitions under Consts.PriceFilePath.
 * Callers construct it, call LoadData to read the table definitions, and then call InitControl to
 * build the grids; InitControl reads the item that LoadData loads, so the order matters. The
 * control registers itself as the SourceGrid controller of both grids. Cell edits therefore arrive
 * at OnValueChanged, which runs ReCalcRowPrice, ReCalcSubTotalPrice and ReCalcTotalPrice and sets
 * the shared Consts.mulPriceGridChanged flag. For master tables, TotalGridXmlToPriceXml turns the
 * totals grid into the BidPrice.xml price list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Comm.Controls;
using Comm.Library;
using Comm.Library.AsposeHelper;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseHelper;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BidPrice.Common;
using WELRITEC.BidPriceLibrary;
using WELRITEC.BidPriceLibrary.BusinessLogics.SourceGridBuilder;
using WELRITEC.BidPriceLibrary.BusinessLogic.SourceGridBuilder;
using WELRITEC.BidPriceLibrary.Enums;
using WELRITEC.BidPriceLibrary.FileHelper;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.FrmMessageBox;
using WELRITEC.PriceModels;
using WELRITEC.PriceModels.Model;
using System.Configuration;
using System.Linq.Expressions;
using SourceGrid;
using SourceGrid.Cells;

namespace WELRITEC.BidPrice.Controls
{
    public partial class CtrlManagerPrice : UserControl, SourceGrid.Cells.Controllers.IController, IControlReminder
    {
        /// <summary>
        /// The constructor only stores paths and flags; no data is read until LoadData. The four
        /// data paths are Consts.PriceFilePath joined with file names taken from btInfo. The PDF
        /// path is built from PackId, so each instance is tied to one pack.
        /// </summary>
        public CtrlManagerPrice(BidPriceTableItemInfo btInfo, bool isMaster, string subjectTableId = "")
        {
            InitializeComponent();
            mulPriceFileItemPath = Consts.PriceFilePath + "\\" + btInfo.MulPriceItemXmlFileName;
            mulPriceXmlPath = Consts.PriceFilePath + "\\" + btInfo.MulPriceGridXMLFileName;
            totalPriceXmlPath = Consts.PriceFilePath + "\\" + btInfo.MulTotalPriceGridXMLFileName;
            tableHtmlPath = Consts.PriceFilePath + "\\" + btInfo.PriceTableHtmlFileName;
            this.subjectTableId = subjectTableId;
            // IsMaster is read later to decide several things: whether BidPriceInfo output is
            // written, whether IsJoinTotal rows limit the total, whether summary price cells are
            // locked, and how the Word document is laid out.
            IsMaster = isMaster;
            bidPriceTableItemInfo = btInfo;
            PackId = btInfo.PackId;
            pdfFilePath = Path.Combine(Consts.PriceFilePath, btInfo.PackId + ".pdf");
            //主报价表不允许导入、添加和删除行
            if (isMaster)
            {
                lblImportExcel.Visible = false;
                lblAddRow.Visible = false;
                lblDelRow.Visible = false;
            }
        }

        public bool IsImportingOrExporting
        {
            get; set;
        }
        /// <summary>
        /// This is handed to IControlReminder callers as the control over which reminders are
        /// shown. It is the control itself.
        /// </summary>
        public Control ReminderForm
        {
            get { return this; }
        }

        /// <summary>
        /// Updates the progress panel for one step. article is the 1-based step and rowCount the
        /// number of steps, so article 3 of 10 shows 剩余数据7条. When language support is on, the title
        /// template is replaced by a localized one. progressBar.Value must stay within the Maximum
        /// set by SetLoadingProgressVisible, or WinForms throws. Application.DoEvents lets the
        /// labels repaint while a long loop runs on the UI thread.
        /// </summary>
        public void SetLoadingProgressContent(string title, int article, int rowCount)
        {
            lagValue = "{0}开标一览表";

            if (Consts.GetLangHelperInstance().GetIsSupportLanguage())
            {
                lagValue = Consts.GetLangHelperInstance().GetValueByKey("CtrlManagerPriceTips1", lagValue);
            }

            labTip.Text = string.Format(lagValue, title);
            labArticle.Text = string.Format("{0}第{1}条", title, article);
            labResidue.Text = string.Format("剩余数据{0}条", rowCount - article);
            progressBar.Value = article;
            Application.DoEvents();
        }

        /// <summary>
        /// Centres the progress panel inside the control and sets the bar's range to maxValue. It
        /// is called with the step count before a step loop and with false afterwards, as
        /// CheckImportFileRowData does in its finally block.
        /// </summary>
        public void SetLoadingProgressVisible(bool b, int maxValue)
        {
            panelProgress.Top = (this.Height - panelProgress.Height) / 2;
            panelProgress.Left = (this.Width - panelProgress.Width) / 2;
            panelProgress.Visible = b;
            progressBar.Maximum = maxValue;

        }
        public void SetLoading(string content)
        {
        }
        public void SetLoadingVisible(bool b)
        {
        }
        #region Mulit开标一览表数据初始化
        /// <summary>
        /// 初始化数据
        /// </summary>
        public void LoadData()
        {
            // The existence test is on mulPriceXmlPath, the grid definition that FileAnalyze
            // reads; the next statement reads the separate file-item XML. mulPriceFileItem must be
            // loaded before InitControl, which reads its Name, Unit and Instruction. Any exception
            // here is only logged.
            try
            {
                if (!File.Exists(mulPriceXmlPath))
                {
                    FrmMessage.ShowModal("缺失分项报价文件！");
                    return;
                }
                mulPriceFileItem = ((MulPriceFileItem)XmlSerializerHelper.DeserializerFromFile<MulPriceFileItem>(mulPriceFileItemPath));
                // The setting is kept as a string and compared with "true" in lblDelRow_Click and
                // ConverFromExcelToGrid. A missing key gives null, which those checks treat like
                // any value other than "true".
                isAbsolutelyCanEditMulPriceRowData = System.Configuration.ConfigurationManager.AppSettings.Get("isAbsolutelyCanEditMulPriceRowData");
                FileAnalyze();
                // Loading is not an edit, so the shared change flag is cleared. SaveData and
                // lblExportModel_Click regenerate their output only when this flag is set.
                Consts.mulPriceGridChanged = false;
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog("主从报价表数据加载失败：" + exp);
            }
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        public void GridControlReSize(int gridTotalShowRowNum = 6)
        {
            // Shrinks the totals panel (panel1) to fit gridTotalShowRowNum rows, using the height
            // of row 0 of the totals grid. This only happens while the totals panel is shorter
            // than the detail panel. Example: a 25 px row and the default 6 rows give 150 px; with
            // pnlGrid at 400 px, 150 < 250, so panel1 becomes 150 px. If those rows would take
            // half of pnlGrid or more, the height is left unchanged.
            try
            {
                if (this.gridMulPrice.Rows != null && this.gridMulPrice.Rows.Count > 0 && this.gridTotal.Rows != null && this.gridTotal.Rows.Count > 0)
                {
                    if (this.panel1.Height < panel2.Height)
                    {
                        int eachRowxpxHeight = this.gridMulPrice.Rows.GetHeight(0);
                        int totalRowPxeHeight = gridTotal.Rows.GetHeight(0);
                        int showTotalPxHeight = totalRowPxeHeight * gridTotalShowRowNum;
                        if (showTotalPxHeight < this.pnlGrid.Height - showTotalPxHeight)
                        {
                            this.panel1.Height = showTotalPxHeight;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog("总表设置显示最大行数时异常：" + exp.Message, exp);
            }
        }
        public void InitControl()
        {
            try
            {
                // isLoading makes OnValueChanged return at once, so building the grids does not
                // trigger recalculation or mark the table as changed. The finally block clears it
                // even when building fails.
                isLoading = true;
                lblName.Text = mulPriceFileItem.Name;
                if (mulPriceFileItem.Unit == null)
                {
                    lblUnit.Text = string.Empty;
                }
                else
                {
                    // A unit that already contains the word 单位 is shown as given. Otherwise it is
                    // wrapped: unit 元 with currency 人民币 shows as 单位：元(人民币).
                    if (mulPriceFileItem.Unit.Value.Contains("单位"))
                    {
                        lblUnit.Text = mulPriceFileItem.Unit;
                    }
                    else
                    {
                        lblUnit.Text = "单位：" + mulPriceFileItem.Unit + "(" + mulPriceFileItem.CurrencyName + ")";
                    }
                }
                rtxtMemo.Text = mulPriceFileItem.Instruction;

                if (Consts.GetLangHelperInstance().GetIsSupportLanguage())
                {
                    labTip.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlManagerPrice_labTip", labTip.Text);
                }

                // The grids are built inside ControlInvoke on the main form. The detail grid is
                // built first because the totals calculation reads its price column. SetMultiCell,
                // SetMultiRow and SetMultiGrid are the per-cell, per-row and whole-grid callbacks;
                // the whole-grid callback registers this control as the grid's controller.
                BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, new MethodInvoker(() =>
                    {
                        SourceGridDirector.Construct<BuilderBidding, ConductBidding>(gridMulPrice, mulPriceXmlPath,
               SourceGridEnum.Multi, SetMultiCell, SetMultiRow, SetMultiGrid);
                        DeleteEmptyRow(gridMulPrice);//将不存在的行清除，数据源自Multi
                        if (!bidPriceTableItemInfo.IsHaveTotalXml)
                        {
                            this.panel1.Visible = false;//总表不显示
                        }
                        else
                        {
                            SourceGridDirector.Construct<BuilderBidding, ConductBidding>(gridTotal, totalPriceXmlPath, SourceGridEnum.Total, SetTotalCell, SetTotalRow, SetTotalGrid);
                            // Fills the total and sub-item rows from the detail grid without
                            // raising totalPriceChangedEvent, so opening a table does not push a
                            // price to its master table.
                            OnlyReCalcTotalPrice(gridMulPrice);
                        }
                    }));
                // These run after the invoke, once both grids have rows. ReSetTotalPriceSize
                // reloads the totals XML to restore column widths from their stored percentages.
                ResetGridSize();
                if (bidPriceTableItemInfo.IsHaveTotalXml)
                    ReSetTotalPriceSize(totalPriceXmlPath);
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
        #endregion
        #region IControlSave
        /// <summary>
        /// 保存总报价信息
        /// </summary>
        public bool TotalGridXmlToPriceXml()
        {
            // Only a master table writes the price list; any other table returns false without
            // touching the output.
            if (!IsMaster)
                return false;
            try
            {
                BidPriceInfoList bidPriceInfoList = new BidPriceInfoList();
                BidPriceInfo bidPriceInfo = new BidPriceInfo();
                bidPriceInfoList.BidPriceItems.Add(bidPriceInfo);
                bidPriceInfo.PriceItem = null;
                // The detail file name comes from the static Consts.bidPriceTableItemInfo, not
                // from this control's bidPriceTableItemInfo field.
                bidPriceInfo.PriceDetailFileName = WELRITEC.BidPrice.Common.Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName;
                //报价信息截取价格
                for (int i = 0; i < gridTotal.RowsCount; i++)
                {
                    // Every row starts as a non-price item (IsPriceItem "00"). The total row gets
                    // the tax-inclusive code and the "01" flags. Only column 0 (caption) and
                    // column 1 (value) of each totals row are read.
                    Cell headerCell = (Cell)gridTotal[i, 0];//标题
                    PriceItem bidPriceItem = new PriceItem();
                    bidPriceItem.IsPriceItem = "00";
                    if (i == totalRowIndex)
                    {
                        bidPriceItem.Code = BidPriceHelper.taxTotalPriceCode;
                        bidPriceItem.IsPriceItem = "01";
                        bidPriceItem.PriceType = "01";
                    }
                    //获取总报价对象
                    if (i.Equals(bidPriceRowIndex))
                    {
                        // The bid-price row becomes the single PriceItem of the list instead of an
                        // entry in PriceItems. SetTotalGrid sets bidPriceRowIndex to totalRowIndex
                        // when no row is flagged, so this is usually the total row.
                        if (headerCell.Value != null)
                        {
                            bidPriceItem.Name = headerCell.Value.ToString();
                        }
                        Cell vCell = (Cell)gridTotal[i, 1];
                        if (vCell.Value != null)
                        {
                            // GetPriceValue splits a "小写：…\r\n大写：…" value so that Value holds only
                            // the lowercase amount. GetUnitAndResetPrice then strips non-digits
                            // and converts 万元 to 元, so a grid value of 12.5 in a 万元 table is
                            // stored as 125000.
                            GetPriceValue(vCell, bidPriceItem);
                        }
                        //根据单位进行价格的重新设置
                        GetUnitAndResetPrice(bidPriceItem);
                        bidPriceInfo.PriceItem = bidPriceItem;
                    }
                    else
                    {
                        Cell hedgeCell = (Cell)gridTotal[i, 0];
                        if (hedgeCell.Value != null)
                        {
                            bidPriceItem.Name = hedgeCell.Value.ToString();
                            // Rows built from XML carry their SourceGridRow in Tag. When that
                            // row's RowType is set, it becomes the item Code.
                            var tag = gridTotal.Rows[i].Tag;
                            if (tag != null && tag as SourceGridRow != null)
                            {
                                SourceGridRow row = tag as SourceGridRow;
                                if (!string.IsNullOrEmpty(row.RowType))
                                {
                                    bidPriceItem.Code = row.RowType;
                                }
                            }
                        }
                        Cell vCell = (Cell)gridTotal[i, 1];
                        if (vCell.Value != null)
                        {
                            GetPriceValue(vCell, bidPriceItem);
                            // ContentValue is overwritten with the untrimmed cell text, which
                            // includes the 大写 part when present.
                            bidPriceItem.ContentValue = vCell.Value.ToString();
                        }
                        if (vCell.CellType != null)
                        {
                            // Calculated subtotal cells take their Id from the dictionary entry
                            // whose value equals this row index, and only the first match is used.
                            // With no match the item keeps the code it already had.
                            if (vCell.CellType.Equals("noTaxCalcCell"))
                            {
                                foreach (KeyValuePair<string, int> pair in notaxSubTotalColList.ToList().FindAll(c => c.Value.Equals(i)))
                                {
                                    bidPriceItem.Id = pair.Key;
                                    bidPriceItem.Code = BidPriceHelper.subTotalPriceCode;
                                    bidPriceItem.IsPriceItem = "01";
                                    bidPriceItem.PriceType = "01";
                                    bidPriceItem.HasCapitalPrice = true;
                                    break;
                                }
                            }
                            else if (vCell.CellType.Equals("totalCalcCell"))
                            {
                                foreach (KeyValuePair<string, int> pair in totalPriceSubTotalColList.ToList().FindAll(c => c.Value.Equals(i)))
                                {
                                    bidPriceItem.Id = pair.Key;
                                    bidPriceItem.Code = BidPriceHelper.taxTotalPriceCode;
                                    bidPriceItem.IsPriceItem = "01";
                                    bidPriceItem.PriceType = "01";
                                    bidPriceItem.HasCapitalPrice = true;
                                    break;
                                }
                            }
                        }
                        bidPriceInfo.PriceItems.Add(bidPriceItem);
                    }
                }
                // The output name is fixed, so each call replaces the previous BidPrice.xml. On
                // any exception the error is logged and false is returned, and the list may not
                // have been written.
                string filePath = Consts.PriceFilePath + "\\BidPrice.xml";
                Comm.Library.XML.XmlSerializerHelper.SerializerToFile<BidPriceInfoList>(bidPriceInfoList, "bidPriceList", filePath);
                return true;
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog(exp.Message, exp);
                return false;
            }
        }

        #endregion

        #region Customer-Controller
        /// <summary>
        /// Every cell in both grids may take focus.
        /// </summary>
        public bool CanReceiveFocus(CellContext sender, EventArgs e)
        {
            return true;
        }

        /// <summary>
        /// A click only clears the tooltip, by reusing OnMouseLeave.
        /// </summary>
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
            // Both grids share this controller, so the grid is identified by its Name.
            Grid grid = sender.Grid as Grid;
            if (grid.Name == "gridTotal")
            {
                if (e.Control && e.KeyCode == Keys.V && gridTotal.Focused)
                {
                    // Paste into the totals grid is blocked in three places: column 0, the total
                    // row, and the sub-item total row. Those values are calculated or set through
                    // FillPrice. Anywhere else, the clipboard text replaces the whole cell value
                    // if it is within the configured maximum length.
                    if (!(sender.Position.Column != 0 && sender.Position.Row != totalRowIndex) || sender.Position.Row == singleUnitRowIndex)
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        string copyStr = Clipboard.GetText();
                        if (!string.IsNullOrEmpty(copyStr))
                        {
                            int cellLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                            if (copyStr.Length > cellLength)
                            {
                                FrmMessage.ShowModal(string.Format("您录入的长度已超过最大长度，最大长度为{0}", cellLength));
                                e.Handled = true;
                            }
                            else
                            {
                                sender.Value = copyStr;
                            }
                        }
                    }
                }
            }
            else if (grid.Name == this.gridMulPrice.Name)
            {
                //粘贴
                if (e.Control && e.KeyCode == Keys.V && gridMulPrice.Focused)
                {
                    // Paste into the detail grid is handed to ConverFromExcelToGrid, which spreads
                    // tab- and line-separated text over rows and columns starting at the
                    // selection.
                    string excelStr = Clipboard.GetText();
                    if (!string.IsNullOrEmpty(excelStr))
                    {
                        ConverFromExcelToGrid(excelStr, gridMulPrice);
                    }
                    }
            }
        }

        public void OnKeyPress(CellContext sender, KeyPressEventArgs e)
        {
        }

        public void OnKeyUp(CellContext sender, KeyEventArgs e)
        {
        }

        public void OnMouseDown(CellContext sender, MouseEventArgs e)
        {
        }

        public void OnMouseEnter(CellContext sender, EventArgs e)
        {
            // A non-empty cell gets a tooltip when its measured text is wider than twice the
            // column width less 4 px. For a 100 px column, that means text wider than (100 - 4) *
            // 2 = 192 px.
            if (sender.Value != null && !string.IsNullOrEmpty(sender.Value.ToString()))
            {
                Grid currentGrid = sender.Grid as Grid;
                int sw = currentGrid[sender.CellRange.Start.Row, sender.CellRange.Start.Column].Column.Width;
                Size s = sender.Measure(default(Size));
                if ((sw - 4) * 2 < s.Width)
                {
                    if (toolTip1.ToolTipTitle != sender.Value.ToString())
                    {
                        toolTip1.SetToolTip(sender.Grid, sender.Value.ToString());
                    }
                }
                else
                {
                    toolTip1.SetToolTip(sender.Grid, string.Empty);
                    toolTip1.Hide(sender.Grid);
                }
            }
            else if (this.IsMaster && sender.Position.Column.Equals(priceColIndex))
            {
                // For an empty price cell on a master summary row, the tooltip names the
                // sub-table, found in SubjectSubItem by the row's SubjectTableID, whose total
                // fills this cell.
                if (mulTableInfo.SourceGridRows[sender.Position.Row].IsSummaryRow)
                {
                    string packName = this.bidPriceTableItemInfo.SubjectSubItem.Find(c => c.PackId.Equals(this.mulTableInfo.SourceGridRows[sender.Position.Row].SubjectTableID)).Name;
                    this.toolTip1.SetToolTip(sender.Grid, "该数据为 <" + packName + "> 总价合计，如需修改请点击左侧 <" + packName + ">");
                    toolTip1.Hide(sender.Grid);
                }
            }
            else
            {
                toolTip1.SetToolTip(sender.Grid, string.Empty);//这样就把自动提示清除掉了
                toolTip1.Hide(sender.Grid);
            }
        }

        /// <summary>
        /// Clears and hides the grid's tooltip. OnClick also calls this method.
        /// </summary>
        public void OnMouseLeave(CellContext sender, EventArgs e)
        {
            toolTip1.SetToolTip(sender.Grid, string.Empty);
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
            // While InitControl builds the grids, every cell assignment lands here; isLoading
            // keeps those assignments from counting as edits.
            if (isLoading)
                return;
            // Set on any change in either grid. SaveData and lblExportModel_Click test it to
            // decide whether to rewrite the XML and the document.
            Consts.mulPriceGridChanged = true;
            Grid grid = sender.Grid as Grid;
            if (grid.Name == this.gridMulPrice.Name)
            {
                //设置格子的行高和列款,格子行高最高为当前
                ICell cell = grid[sender.Position.Row, sender.Position.Column];
                // Only cells with a TextBox editor get row-height fitting. The text is measured at
                // the column width with an almost unlimited height, so the result is the height
                // that wrapping needs.
                SourceGrid.Cells.Editors.TextBox txtbox = cell.Editor as SourceGrid.Cells.Editors.TextBox;
                if (txtbox != null)
                {
                    Font newFont = cell.View.Font;
                    SizeF sf;
                    using (Graphics g = CreateGraphics())
                    {
                        sf = g.MeasureString(cell.DisplayText, newFont, new SizeF(cell.Column.Width, cell.Row.Height * 1024));
                    }
                    // Text shorter than 30 px keeps the row at 30 px or less. Taller text sets the
                    // row to the text height plus 2, so text measuring 48 px gives a 50 px row.
                    if ((int)sf.Height < 30)
                    {
                        if (sf.Height < cell.Row.Height)
                        {
                            cell.Row.Height = cell.Row.Height < 30 ? cell.Row.Height : 30;
                        }
                        else
                        {
                            cell.Row.Height = 30;
                        }
                    }
                    else
                    {
                        cell.Row.Height = (int)sf.Height + 2;
                    }
                }
            }
            // The recalculations below write into cells, which calls this handler again. isCalc
            // makes those nested calls skip the calculation so it does not repeat or loop.
            if (grid.Name == this.gridMulPrice.Name && !isCalc)
            {
                isCalc = true;
                // Row and group recalculation only runs for a table linked to a sub-table id. The
                // overall total is recalculated for every detail-grid edit.
                if (!string.IsNullOrEmpty(subjectTableId))
                {
                    //重新计算时开启，单项信息的总价变更重新返回给主表
                    ReCalcRowPrice(grid, sender.Position.Row, sender.CellRange.End.Column);
                    ReCalcSubTotalPrice(grid, sender.Position.Row, sender.CellRange.End.Column);
                }
                ReCalcTotalPrice(grid);
                //数量变化时重新设置
                if (numberColList.Contains(sender.Position.Column) && IsMaster)
                {
                    // On a master table, an edited numeric cell is copied back into mulTableInfo,
                    // the model that RemindPrice compares against child totals. An empty cell is
                    // stored as "0".
                    if (BaseCommonHelper.IsHasData((object)gridMulPrice[sender.Position.Row, sender.Position.Column].Value) == false)
                    {
                        this.mulTableInfo.SourceGridRows[sender.Position.Row].SourceGridColumns[sender.Position.Column].ContentValue = 0 + string.Empty;//为空时储存为0
                    }
                    else
                    {
                        this.mulTableInfo.SourceGridRows[sender.Position.Row].SourceGridColumns[sender.Position.Column].ContentValue = ((object)gridMulPrice[sender.Position.Row, sender.Position.Column].Value).ToString();
                    }
                }
                isCalc = false;
            }
        }

        public void OnValueChanging(CellContext sender, SourceGrid.ValueChangeEventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// 移除表格焦点
        /// </summary>
        public void LoseFocus()
        {
            // Focus moves to a label outside the grids, which takes focus away from the grids.
            BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() => lblExportModel.Focus()));
        }

        /// <summary>
        /// 生成文档时的图片警告处理
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="count"></param>
        private void WaringFunc(string msg, int count)
        {
            // Warning callback that CreateDoc hands to AsposeHelper.CreateDocument. For an
            // "ImageWaring" message with a count below 2, it throws an exception inside a
            // ControlInvoke call; the message asks the user to check for large scanned images or
            // attachments.
            if (msg == "ImageWaring" && count < 2)
            {
                BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
                {
                    throw new Exception("请检查附件中使用了大量的扫描图片或者附件是否过大");
                }));
            }
        }

        /// <summary>
        /// 总报价改变通知
        /// </summary>
        /// <param name="tableId"></param>
        /// <param name="price"></param>
        public delegate void TotalPriceChangedEvent(string tableId, double price);
    }
}
