using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Comm.Library.AsposeHelper;
using Comm.Library.Log;
using Comm.Library.XML;
using DevAge.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BidPriceLibrary;
using WELRITEC.BidPriceLibrary.BusinessLogic.SourceGridBuilder;
using WELRITEC.BidPriceLibrary.BusinessLogics.SourceGridBuilder;
using WELRITEC.BidPriceLibrary.Common;
using WELRITEC.BidPriceLibrary.Enums;
using WELRITEC.BidPriceLibrary.FileHelper;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.BidPriceLibrary.ViewModel;
using WELRITEC.EditorPlugins;
using WELRITEC.FrmMessageBox;
using WELRITEC.PDFSignatureLibrary;
using WELRITEC.PriceModels;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Virtual;
using Aspose.Words;
namespace WELRITEC.GoodsPrice
{
    public partial class FrmMain : Form, IController, IPluginInterfaceBase
    {
        private TransferMessageHandle transfer = null;

        string priceXmlPath = string.Empty; //物资价报价表明细文件路径

        private int maxlength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();

        bool isLoaded = false;//窗体2次加载标志
        readonly int startRowIndex = 1;//数据起始行

        int totalRowIndex = -1;//合计行索引
        int nameColIndex = -1;//名称列索引
        int numberColIndex = -1;//数量列索引
        int taxRateColIndex = -1; //税率列索引
        int noTaxSinglePriceColIndex = -1;//无税单价列索引
        int noTaxPriceColIndex = -1; //无税合价列索引
        int singlePriceColIndex = -1; //含税单价列索引
        int priceColIndex = -1; //含税合价列索引
        readonly List<int> numberColumnIndexList = new List<int>();//数字列类型数组
        #region 读取xml的列集合

        List<int> rightColumnIndexList = new List<int>();//右边列的列索引集合
        List<int> centerColumnIndexList = new List<int>();//中间列的列索引集合
        #endregion
        string priceStrFormat = string.Empty; //报价字符串格式

        bool isOnPdfPage = false;//电子档预览状态
        bool isLoading = false;
        bool isCalc = false; //是否编辑单元格
        const string GoodsPriceFileName = "ItemizedPriceTableIndex.xml";
        private SourceGridTable mulTableInfo;

        #region 编辑文件通过配置读取

        List<int> totalTitleRowsIndex; //合计行何儿子行索引集合
        bool isTaxRateHasPercent = false;
        List<int> autoAddColumnsIndex; //自动增加列索引集合
        List<int> editColsIndex; //可编辑列索引集合
        List<int> notVisibleColList; //不可见列的索引集合                                      
        List<int> visibleColList; //可见列的索引集合

        #endregion

        public FrmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 实现接口：插件名称
        /// </summary>
        public string PluginName
        {
            get => "GoodsPrice";
        }

        /// <summary>
        /// 实现接口：消息订阅事件
        /// </summary>
        public event ReceiveMessageHandle ReceiveMessage;

        /// <summary>
        /// 实现接口：关闭文档
        /// </summary>
        public void CloseDoc()
        {
            // While the preview is shown, closing returns to the edit view. Otherwise only the
            // preview's PDF is closed.
            if (lbl_Edit.Visible)
            {
                lbl_Edit_Click(this, new EventArgs());
            }
            else
            {
                BaseCommonHelper.ControlInvoke(this, new MethodInvoker(ClosePdf), false);
            }
        }

        /// <summary>
        /// 实现接口：附加功能
        /// </summary>
        /// <returns></returns>
        public object ExtraEditForm()
        {
            return null;
        }

        /// <summary>
        /// 实现接口：退出保存
        /// </summary>
        /// <returns></returns>
        public bool CancelSaveData()
        {
            return true;
        }

        /// <summary>
        /// 获取电子档PDF操作的页面码
        /// -1 代表在PDF预览页面
        /// -2 代表在自身页面
        /// </summary>
        /// <returns></returns>
        public int GetCurrentPage()
        {
            if (isOnPdfPage)
            {
                if (GoodsPriceConsts.pdfPriceAttachment != null)
                {
                    return GoodsPriceConsts.pdfPriceAttachment.GetCurrPage();
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                return -2;
            }
        }

        /// <summary>
        /// 实现接口：初始化
        /// </summary>
        /// <param name="editBufferPath"></param>
        /// <param name="docStru"></param>
        /// <param name="dic"></param>
        /// <param name="transferMessage"></param>
        /// <returns></returns>
        public bool InitData(string editBufferPath, BidFileIndexItem docStru, Dictionary<string, string> dic,
            TransferMessageHandle transferMessage, object bidFileItemListObj = null)
        {
            string resMsg = "缺少报价类型";
            var result = false;
            try
            {
                // Removing before adding keeps the host handler from being attached twice when
                // InitData is called again.
                transfer -= transferMessage;
                transfer += transferMessage;

                GoodsPriceConsts.BidEditPath = editBufferPath;
                GoodsPriceConsts.bidFileIndexItem = docStru;
                GoodsPriceConsts.bidFileIndexItem.OperType = "03";
                // Parameters must be read before the price table, because InitPriceTable falls
                // back to the bid directory set here.
                if (!InitParam(dic, ref resMsg))
                {
                    LogHelper.WriteLog(resMsg);
                    FrmMessage.ShowModal(resMsg);
                    transfer("falied");
                    return result;
                }
                if (!InitPriceTable(dic, ref resMsg))
                {
                    LogHelper.WriteLog(resMsg);
                    FrmMessage.ShowModal(resMsg);
                    transfer("falied");
                    return result;
                }
                GoodsPriceConsts.bidFileIndexItem.FileId = GoodsPriceConsts.bidPriceTableItemInfo.PackId;
                GoodsPriceConsts.bidFileIndexItem.FileName = (CData)(GoodsPriceConsts.bidFileIndexItem.FileId + ".pdf");
                // A missing PDF counts as a change, so the first save or compose always builds it.
                GoodsPriceConsts.IsDataChanged = !File.Exists(GoodsPriceConsts.PdfSavePath);
                result = true;
            }
            catch (Exception)
            {
            }

            return result;
        }

        /// <summary>
        /// 实现接口：是否改变数据
        /// </summary>
        /// <returns></returns>
        public bool IsChangeData()
        {
            lbl_ComposeFile.Focus();
            return GoodsPriceConsts.IsDataChanged;
        }

        /// <summary>
        /// 实现接口：是否填写完整
        /// </summary>
        /// <returns></returns>
        public bool IsFillData()
        {
            // Filling counts as complete only if composing produced the PDF file.
            lbl_ComposeFile_Click(null, null);
            return File.Exists(GoodsPriceConsts.PdfSavePath);
        }

        /// <summary>
        /// 实现接口：保存数据
        /// </summary>
        /// <returns></returns>
        public bool SaveData()
        {
            try
            {
                lbl_ExportModel.Focus();
                SavePdfFile();
                return true;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message, e);
                FrmMessage.ShowModal(e.Message);
                return false;
            }
        }

        /// <summary>
        /// 实现接口：发送消息
        /// </summary>
        /// <param name="msg"></param>
        public void SendMessage(BroadcastMsg msg)
        {
            try
            {
                if (msg.Action.Equals(ActionTypeEnum.OpenAttachmentFile))
                {
                    //其他插件（编辑器）发出查看附件的消息
                    //判断PDF对象是否存在，且PDF正常打开的时候不操作
                    if (GoodsPriceConsts.pdfPriceAttachment != null &&
                        !GoodsPriceConsts.pdfPriceAttachment.GetPDFIsOpenning())
                    {
                        if (File.Exists(GoodsPriceConsts.PdfSavePath))
                        {
                            GoodsPriceConsts.pdfPriceAttachment.LoadPDFFile(GoodsPriceConsts.PdfSavePath);
                        }
                    }
                }
                else if (msg.Action.Equals(ActionTypeEnum.OpenFillDataFile))
                {
                    //其他插件（编辑器）发出查看填写文件的消息
                    if (!File.Exists(GoodsPriceConsts.PdfSavePath))
                    {
                        FrmLoading.GetInstance.ShowDialog("正在生成PDF文件...",
                            new Thread(() => { lbl_ComposeFile_Click(this, new EventArgs()); }), this);
                    }
                    else
                    {
                        ShowPdfui();
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("打开资质证明文件PDF失败", e);
            }
        }

        /// <summary>
        /// 跳转到某页面
        /// </summary>
        /// <param name="pageNum"></param>
        /// <returns></returns>
        public bool ShowPageNum(int pageNum)
        {
            if (GoodsPriceConsts.pdfPriceAttachment != null)
            {
                GoodsPriceConsts.pdfPriceAttachment.SetCurrentPage(pageNum);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 返回需要显示的toolStrip的加载信息
        /// </summary>
        /// <returns></returns>
        public string ShowRightToolBarItem()
        {
            return "";
        }

        #region ICellController接口信息

        public bool CanReceiveFocus(CellContext sender, EventArgs e)
        {
            return true;
        }

        public void OnClick(CellContext sender, EventArgs e)
        {
            // A click hides any tooltip shown for the cell.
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
            if (e.Control && e.KeyCode == Keys.V && gridPrice.Focused)
            {
                // A paste into the grid outside an editor replaces the whole cell value with the
                // clipboard text, subject to the same length limit.
                var content = Clipboard.GetText();
                if (!string.IsNullOrEmpty(content))
                {
                    if (content.Length > maxlength)
                    {
                        FrmMessage.ShowModal($"您录入的长度已超过最大长度，最大长度为{maxlength}");
                        e.Handled = true;
                    }
                    else
                    {
                        sender.Value = content;
                    }
                }
            }

            // The numeric key checks below only set isCanChange for the editor's TextChanged
            // handler. Backspace leaves the flag unchanged.
            if (IsNumberColumn(new Point(sender.Position.Row, sender.Position.Column)))
            {
                if (e.KeyCode == Keys.Back)
                {
                    return;
                }
                string text = sender.DisplayText;
                if (e.KeyCode.Equals('-'))
                {
                    isCanChange = false;
                }
                else if (e.KeyCode.Equals('.'))
                {
                    if (text.Contains("."))
                    {
                        isCanChange = false;
                    }
                }
                else
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        isCanChange = true;
                    }
                    if ((e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9) ||
                        (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9))
                    {
                        isCanChange = true;
                    }
                    else
                    {
                        isCanChange = false;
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
            if (sender.Value != null && !string.IsNullOrEmpty($"{sender.Value}"))
            {
                Grid grid = sender.Grid as Grid;
                Cell cell = sender.Cell as Cell;
                // A tooltip with the full text appears only when the text is wider than twice the
                // column width minus 4 px. A 100 px column needs text wider than 192 px.
                int gridwidth = grid[sender.CellRange.Start.Row, sender.CellRange.Start.Column].Column.Width;
                Size size = sender.Measure(default(Size));
                if ((gridwidth - 4) * 2 < size.Width)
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

        public void OnValueChanged(CellContext sender, EventArgs e)
        {
            // While LoadData builds the grid, isLoading keeps the initial cell values from marking
            // the table as changed or from triggering recalculation.
            if (!isLoading)
            {
                GoodsPriceConsts.IsDataChanged = true;
                #region 判断事件控件名称

                Grid grid = sender.Grid as Grid;

                #endregion

                // isCalc stops re-entry. ReCalcRowPrice writes other cells in the same row, and
                // each write raises OnValueChanged again; without the flag each derived value
                // would start another recalculation.
                if (grid.Name == "gridMulPrice" && !isCalc)
                {
                    isCalc = true;
                    //自动计算
                    ReCalcRowPrice(grid, sender.Position.Row, sender.CellRange.End.Column);
                    isCalc = false;
                }
            }
        }

        public void OnValueChanging(CellContext sender, ValueChangeEventArgs e)
        {
            // Null is stored as an empty string. An over-long value is rejected by restoring the
            // old value.
            if (e.NewValue == null)
            {
                e.NewValue = string.Empty;
            }

            #region 处理编辑值变化后的值判断

            string newValue = e.NewValue.ToString();
            if (!string.IsNullOrEmpty(newValue))
            {
                if (newValue.Length > maxlength)
                {
                    FrmMessage.ShowModal($"您录入的长度已超过最大长度，最大长度为{maxlength}");
                    e.NewValue = e.OldValue;
                    return;
                }
            }

            #endregion

            GoodsPriceConsts.IsDataChanged = true;
        }

        #endregion

        /// <summary>
        /// 初始化参数
        /// </summary>
        /// <param name="dic">索引传递值参数</param>
        /// <param name="resMsg">返回的错误信息</param>
        /// <returns></returns>
        private bool InitParam(Dictionary<string, string> dic, ref string resMsg)
        {
            if (!dic.ContainsKey("BidPath"))
            {
                resMsg = "缺少招标文件路径";
                return false;
            }

            GoodsPriceConsts.bidEditDirectory = dic["BidPath"];

            return true;
        }

        /// <summary>
        /// 获取报价表信息
        /// </summary>
        /// <param name="dic"></param>
        /// <param name="resMsg"></param>
        /// <returns></returns>
        private bool InitPriceTable(Dictionary<string, string> dic, ref string resMsg)
        {
            bool isPack = dic.ContainsKey("isPack") &&
                          !string.IsNullOrEmpty(dic["isPack"]) &&
                          dic["isPack"].ToString().Equals("01");
            string packId = dic.ContainsKey("PackId")
                ? dic["PackId"]
                : string.Empty;
            string packCode = dic.ContainsKey("PackCode")
                ? dic["PackCode"]
                : string.Empty;
            string tenderNoCode = dic.ContainsKey("TenderNo")
                ? dic["TenderNo"]
                : string.Empty;
            string tenderNoNumber = dic.ContainsKey("TenderNoNumber")
                ? dic["TenderNoNumber"]
                : string.Empty;

            string priceIndexPath = Path.Combine(GoodsPriceConsts.BidEditPath, GoodsPriceFileName);
            if (!File.Exists(priceIndexPath))
            {
                resMsg = "初始化异常：缺少物资报价表索引文件";
                return false;
            }

            List<BidPriceTableItemInfo> priceTableInfos =
                XmlSerializerHelper.DeserializerFromFile<List<BidPriceTableItemInfo>>(priceIndexPath,
                    "BidPriceTableInfoList");
            if (priceTableInfos == null || priceTableInfos.Count == 0)
            {
                resMsg = $"初始化物资报价表失败：{priceIndexPath}文件中数据有误";
                return false;
            }

            foreach (var priceTableItem in priceTableInfos)
            {
                // The first index entry whose PackId matches wins.
                if (priceTableItem.PackId == packId)
                {
                    GoodsPriceConsts.bidPriceTableItemInfo = priceTableItem;
                    string newXmlPath = "ItemPrice_" + GoodsPriceConsts.bidPriceTableItemInfo.PackId + ".xml";
                    priceXmlPath = Path.Combine(GoodsPriceConsts.BidEditPath, newXmlPath);
                    // The detail file is copied from the bid directory into the edit buffer only
                    // when the buffer has none. After that the buffer copy is the one edited and
                    // saved.
                    if (!File.Exists(priceXmlPath))
                    {
                        if (
                            !File.Exists(
                                Path.Combine(GoodsPriceConsts.bidEditDirectory, newXmlPath)))
                        {
                            resMsg = $"初始化物资报价表失败：物资报价表明细文件不存在，路径：{priceIndexPath}";
                            return false;
                        }

                        File.Copy(
                            Path.Combine(GoodsPriceConsts.bidEditDirectory, newXmlPath),
                            priceXmlPath);
                    }

                    return true;
                }
            }

            resMsg = "初始化报价表失败：未找到对应报价表信息";
            return false;
        }

        #region 加载控件信息

        private void LoadData()
        {
            try
            {
                isLoading = true;
                if (!File.Exists(priceXmlPath))
                {
                    FrmMessage.ShowModal("缺失物资报价明细文件！");
                    return;
                }

                FileAnalyze();
                //根据文件生成控件
                InitControl();
                // OnValueChanging sets IsDataChanged without checking isLoading, so building the
                // grid marks the data as changed. This reset must stay after InitControl.
                GoodsPriceConsts.IsDataChanged = false;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("物资报价表数据加载失败：" + e);
            }
            finally
            {
                isLoading = false;
                FrmLoading.GetInstance.Close();
            }
        }

        /// <summary>
        /// 文件解析
        /// </summary>
        private void FileAnalyze()
        {
            mulTableInfo = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(priceXmlPath, "table");
            // On an empty or unreadable file the method returns before the column lists are
            // created, so they stay null.
            if (mulTableInfo == null || mulTableInfo.SourceGridRows == null || mulTableInfo.SourceGridRows.Count == 0)
            {
                LogHelper.WriteLog("分项报价表xml数据为空");
                return;
            }

            autoAddColumnsIndex = new List<int>();
            editColsIndex = new List<int>();
            notVisibleColList = new List<int>();
            visibleColList = new List<int>();

            for (int i = 0; i < mulTableInfo.SourceGridRows.Count; i++)
            {
                var isTitle = false;
                SourceGridRow row = mulTableInfo.SourceGridRows[i];
                if (row == null)
                {
                    continue;
                }

                if (row.IsTitle != null)
                {
                    // IsTitle and IsNeedFill are strings. Convert.ToBoolean treats null as false,
                    // accepts "true"/"false" in any case, and throws on any other text.
                    isTitle = Convert.ToBoolean(row.IsTitle);
                }

                #region 判断数字列和左右对齐的cell列索引

                // Number and alignment columns are taken from the first row that has columns. The
                // lists are kept across later rows and later loads of this form.
                if (numberColumnIndexList.Count == 0)
                {
                    if (row.SourceGridColumns != null && row.SourceGridColumns.Count > 0)
                    {
                        foreach (SourceGridCloumn column in row.SourceGridColumns.FindAll(column =>
                            column.Type != null && column.Type.ToLower().Equals("number")))
                        {
                            numberColumnIndexList.Add(row.SourceGridColumns.IndexOf(column));
                        }
                    }
                }

                if (rightColumnIndexList.Count == 0)
                {
                    if (row.SourceGridColumns != null && row.SourceGridColumns.Count > 0)
                    {
                        foreach (SourceGridCloumn column in row.SourceGridColumns.FindAll(
                            column => column.ContentAlignment != null))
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

                #endregion


                // Column roles are found through the ColType of title rows. If more than one title
                // row names a role, the last one wins.
                if (isTitle)
                {
                    //解析出字段对应的列
                    for (int j = 0; j < row.SourceGridColumns.Count; j++)
                    {
                        SourceGridCloumn column = row.SourceGridColumns[j];
                        string colType = column.ColType ?? "string";
                        switch (colType)
                        {
                            case "name":
                                nameColIndex = j;
                                break;
                            case "price":
                                priceColIndex = j;
                                break;
                            case "number":
                                numberColIndex = j;
                                break;
                            case "singlePrice":
                                singlePriceColIndex = j;
                                break;
                            case "taxRate":
                                taxRateColIndex = j;
                                // A "%" in the tax-rate header switches all calculations to
                                // percent mode, where 13 means 13%. Otherwise rates are fractions
                                // such as 0.13.
                                isTaxRateHasPercent = column.ContentValue != null && column.ContentValue.Contains("%");
                                break;
                            case "noTaxSinglePrice":
                                noTaxSinglePriceColIndex = j;
                                break;
                            case "noTaxPrice":
                                noTaxPriceColIndex = j;
                                break;
                        }

                        if (Convert.ToBoolean(column.IsNeedFill))
                        {
                            //填写列
                            if (!editColsIndex.Contains(j))
                            {
                                editColsIndex.Add(j);
                            }
                        }


                        //设置可见列
                        if (column.IsVisible == null)
                        {
                            visibleColList.Add(j);
                        }
                        else if (Convert.ToBoolean(column.IsVisible.ToLower()))
                        {
                            visibleColList.Add(j);
                        }
                        else
                        {
                            notVisibleColList.Add(j);
                        }
                    }
                }
            }

            priceStrFormat = $"0.##";
        }

        private void InitControl()
        {
            try
            {
                // The grid is built on the UI thread because LoadData runs on a worker thread.
                this.Invoke(new MethodInvoker(() =>
                {
                    SourceGridDirector.Construct<BuilderBidding, ConductBidding>(
                        gridPrice, priceXmlPath, SourceGridEnum.BidBuilder,
                        SetMultiCell, null, SetGrid);
                    //隐藏列
                    if (notVisibleColList != null && notVisibleColList.Count > 0)
                    {
                        notVisibleColList.ForEach(c => gridPrice.Columns[c].Visible = false);
                    }
                }));
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("创建物资报价表失败" + e);
            }
        }

        /// <summary>
        ///  设置grid的cell列
        /// </summary>
        /// <param name="cellLocation">单元格位置</param>
        /// <param name="gridTable">表格数据</param>
        /// <param name="cell">单元格</param>
        /// <returns></returns>
        private Cell SetMultiCell(Point cellLocation, SourceGridTable gridTable, Cell cell)
        {
            // Point.X is the row index. Rows beyond the table data are treated as non-title rows.
            var isTitle = cellLocation.X < gridTable.SourceGridRows.Count &&
                          gridTable.SourceGridRows[cellLocation.X].IsTitle != null &&
                          Convert.ToBoolean(gridTable.SourceGridRows[cellLocation.X].IsTitle);

            if (cell.Editor == null)
            {
                cell.Editor = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            }

            if (cell.Editor.GetType() == typeof(SourceGrid.Cells.Editors.TextBox))
            {
                SourceGrid.Cells.Editors.TextBox txt = (SourceGrid.Cells.Editors.TextBox)cell.Editor;
                txt.Control.MaxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                txt.Control.KeyDown += Control_KeyDown;
                // Digit filtering and the text-restore handlers are attached only to editors of
                // numeric columns. The length check via KeyDown applies to every text editor.
                if (IsNumberColumn(cellLocation))
                {
                    txt.Control.KeyPress += Control_KeyPress;
                    txt.Control.TextChanged += Control_TextChanged;
                    txt.Control.Enter += Control_Enter;
                }

                cell.Editor = txt;
            }

            //可编辑列
            if (editColsIndex.Contains(cellLocation.Y) && !isTitle)
            {
                cell.Editor.EditableMode = EditableMode.AnyKey | EditableMode.SingleClick | EditableMode.Focus;
            }
            else
            {
                if (isTitle)
                {
                    cell.Editor.EditableMode = EditableMode.None;
                    cell.View.BackColor = SourceGridConsts.HEADER_BACKCOLOR;
                }
                else
                {
                    cell.Editor.EditableMode = EditableMode.None;
                    cell.View.BackColor = SourceGridConsts.NotEditCellColor;
                }
            }

            return cell;
        }
        bool isEnter;//判断是否第一次改变触发enter事件
        bool isCanChange;//判断是否可以改变text
        string showText;
        /// <summary>
        /// Only the first text change after the editor gets focus is checked. If OnKeyDown rejected
        /// the key that opened the editor, the text captured on Enter is restored.
        /// </summary>
        private void Control_TextChanged(object sender, System.EventArgs e)
        {
            if (isEnter)
            {
                isEnter = false;
                if (!isCanChange)
                {
                    (sender as DevAgeTextBox).Text = showText;
                }
                // After the first change every later keystroke is allowed here. Further filtering
                // is left to Control_KeyPress.
                isCanChange = true;

            }
        }
        private void Control_Enter(object sender, System.EventArgs e)
        {
            isEnter = true;
            // The text is captured only when the next change is already disallowed, so TextChanged
            // has a value to restore.
            if (!isCanChange)
            {
                showText = (sender as DevAgeTextBox).Text;
            }
        }
        private Grid SetGrid(SourceGridTable tableInfo, Grid grid)
        {
            grid.Controller.AddController(this);
            return grid;
        }
        /// <summary>
        /// 数字型控件事件
        /// </summary>
        private void Control_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.V)
            {
                var txtControl = (DevAgeTextBox)sender;
                var content = Clipboard.GetText();
                if (!string.IsNullOrEmpty(content))
                {
                    var maxlength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                    string oldText = txtControl.Text;
                    int selectionLength = txtControl.SelectionLength;
                    int oldTextLength = oldText.Length;
                    // The resulting length is the old text minus the selection plus the clipboard.
                    // With a limit of 50, 40 chars of text, 5 selected and a 16-char paste give
                    // 51, so the paste is refused.
                    if ((content.Length + oldTextLength - selectionLength) > maxlength)
                    {
                        FrmMessage.ShowModal($"您录入的长度已超过最大长度，最大长度为{maxlength}");
                        txtControl.Text = oldText;
                        e.Handled = true;
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// 数字型控件事件
        /// </summary>
        private void Control_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Char 8 is Backspace and is always let through.
            if (e.KeyChar == 8)
            {
                return;
            }

            var txtControl = (DevAgeTextBox)sender;
            string val = "";
            if (txtControl != null && txtControl.Value != null)
            {
                val = txtControl.Value.ToString();
            }

            // A minus sign is never accepted, so numeric cells cannot hold negative values typed
            // by key.
            if (e.KeyChar.Equals('-'))
            {
                e.Handled = true;
            }

            // A second decimal point is refused. All other non-digit keys are swallowed.
            if (e.KeyChar.Equals('.'))
            {
                if (val.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsNumber(e.KeyChar))

                e.Handled = true;
        }

        /// <summary>
        /// 判断当前列是否为数字型列
        /// </summary>
        /// <param name="cellPoint"></param>
        /// <returns></returns>
        private bool IsNumberColumn(Point cellPoint)
        {
            // Point.X is the row and Point.Y the column, as in SetMultiCell. mulTableInfo must
            // already be loaded, and the column type is read from the first row.
            var result = false;
            var rowIndex = cellPoint.X;
            var colIndex = cellPoint.Y;
            if (rowIndex < mulTableInfo.SourceGridRows.Count)
            {
                if (mulTableInfo.SourceGridRows[0].SourceGridColumns[colIndex].Type != null &&
                    mulTableInfo.SourceGridRows[0].SourceGridColumns[colIndex].Type.ToLower().Equals("number"))
                {
                    result = true;
                }
            }

            // Quantity, tax-inclusive single price and tax-inclusive total are always numeric,
            // whatever the Type attribute says.
            if (colIndex == numberColIndex || colIndex == priceColIndex || colIndex == singlePriceColIndex)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// 删除空白行
        /// </summary>
        /// <param name="grid"></param>
        private void DeleteEmptyRow(Grid grid)
        {
            var flag = false;//判断是否存在内容
            // Rows are scanned bottom-up so that removing a row does not shift rows still to be
            // checked. Row 0, the header, is never touched.
            for (int i = grid.RowsCount - 1; i >= 1; i--)
            {
                var f = false;//判断改行是否为空
                for (int j = 0; j < grid.ColumnsCount; j++)
                {
                    if (grid[i, j] != null && grid[i, j].Value != null &&
                        !string.IsNullOrEmpty(grid[i, j].Value.ToString()))
                    {
                        f = true;
                        flag = true;
                        break;
                    }
                }

                if (!f)
                {
                    // If every data row is empty, row 1 is kept as an editable self-built row and
                    // saved, so the table never ends up with only a header.
                    if (i == 1 && !flag)
                    {
                        var tagRow = grid.Rows[i].Tag as SourceGridRow;
                        if (tagRow != null)
                        {
                            tagRow.BuildRowType = "buildByOneselfRow";
                        }
                        else
                        {
                            grid.Rows[i].Tag =
                                new SourceGridRow() { BuildRowType = "buildByOneselfRow" };
                        }

                        for (int j = 0; j < grid.ColumnsCount; j++)
                        {
                            BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
                            {
                                grid[i, j].View.BackColor = SourceGridConsts.EditCellColor;
                                grid[i, j].Editor.EditableMode = EditableMode.AnyKey | EditableMode.SingleClick |
                                                                 EditableMode.Focus;
                            }), false);
                        }

                        SaveGridXml();
                        break;
                    }

                    BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() => { grid.Rows.Remove(i); }), false);
                }
            }
        }

        /// <summary>
        /// 保存设置到XML
        /// </summary>
        private void SaveGridXml()
        {
            if (File.Exists(priceXmlPath))
            {
                // The old table file is deleted before the grid is read. An exception further down
                // therefore leaves no file at priceXmlPath, and the exception is rethrown to the
                // caller.
                File.Delete(priceXmlPath);
            }
            try
            {
                if (gridPrice == null)
                {
                    throw new Exception("数据源不存在");
                }

                SourceGridTable result = new SourceGridTable()
                {
                    SourceGridRows = new List<SourceGridRow>(),
                    RowCount = gridPrice.RowsCount,
                    ColumnCount = gridPrice.ColumnsCount,
                    Width = gridPrice.Width//表格宽度
                };

                List<Point> mergedPoints = new List<Point>(); //已合并集合
                for (int i = 0; i < gridPrice.RowsCount; i++)
                {
                    // Every grid row must carry a SourceGridRow in its Tag. The tag is cloned so
                    // that clearing its columns here does not alter the live grid row.
                    var row = (gridPrice.Rows[i].Tag as SourceGridRow).DeepCloneBySerialize();
                    row.SourceGridColumns = new List<SourceGridCloumn>();
                    row.Height = "30";
                    if (i == 0)
                    {
                        row.IsCanFillRow = false.ToString();
                    }

                    for (int j = 0; j < gridPrice.ColumnsCount; j++)
                    {
                        // A merged cell is written once, at its top-left corner. A cell at (1,2)
                        // with RowSpan 2 and ColSpan 3 marks rows 1–2 × columns 2–4 as covered, so
                        // those positions are skipped.
                        if (mergedPoints.Contains(new Point(i, j))) continue;

                        Cell sourceCell = (Cell)gridPrice[i, j];
                        SourceGridCloumn cloumn = new SourceGridCloumn()
                        {
                            ContentValue =
                                sourceCell.Value != null ? sourceCell.Value.ToString() : string.Empty,
                            Rowspan = sourceCell.RowSpan.ToString(),
                            Colspan = sourceCell.ColumnSpan.ToString(),
                            RealCol = gridPrice[i, j].Column.Index.ToString()
                        };

                        // Only the "totalPriceCell" type survives a save; every other cell is
                        // written as "defaultCell".
                        if (sourceCell.CellType != null && sourceCell.CellType == "totalPriceCell")
                        {
                            cloumn.CellType = sourceCell.CellType;
                        }
                        else
                        {
                            cloumn.CellType = "defaultCell";
                        }

                        // Only header cells carry the column attributes (fill, type, visibility,
                        // alignment). Data cells take just ColType, which comes from the header
                        // cell's tag in the same column.
                        if (i == 0)
                        {
                            // The header row stores widths as a percentage of the grid width. A
                            // 180 px column in a 900 px grid is saved as "20%". Convert.ToInt32
                            // rounds halves to even.
                            int w = Convert.ToInt32(((float)gridPrice[i, j].Column.Width /
                                                     (float)gridPrice.Width) * 100);
                            cloumn.Width = w.ToString() + "%";

                            //是否是填充列
                            cloumn.IsEdit = true.ToString();
                            Cell rowcell = (Cell)gridPrice[0, j];
                            if (rowcell.Tag != null)
                            {
                                GridHeaderAttribute cellTag =
                                    (GridHeaderAttribute)rowcell.Tag;
                                cloumn.IsNeedFill = cellTag.IsNeedFill;
                                cloumn.Type = cellTag.Type;
                                cloumn.IsMust = cellTag.IsMust;
                                cloumn.ColType = cellTag.ColType;
                                cloumn.IsVisible = cellTag.IsVisible;
                                cloumn.ColHeaderAlignment = cellTag.ColHeaderAlignment;
                                cloumn.ContentAlignment = cellTag.ContentAlignment;
                            }
                            else
                            {
                                cloumn.IsNeedFill = true.ToString();
                                cloumn.Type = "string";
                                cloumn.IsMust = false.ToString();
                                cloumn.ColType = "string";
                                cloumn.IsVisible = true.ToString();
                            }
                        }
                        else
                        {
                            Cell rowcell = (Cell)gridPrice[0, j];
                            if (rowcell.Tag != null)
                            {
                                GridHeaderAttribute cellTag =
                                    (GridHeaderAttribute)rowcell.Tag;
                                cloumn.ColType = cellTag.ColType;
                            }
                            else
                            {
                                cloumn.ColType = "string";
                            }
                        }

                        row.SourceGridColumns.Add(cloumn);

                        //填写合并信息
                        for (int m = 0; m < sourceCell.RowSpan; m++)
                        {
                            for (int n = 0; n < sourceCell.ColumnSpan; n++)
                            {
                                mergedPoints.Add(new Point(i + m, j + n));
                            }
                        }
                    }

                    result.SourceGridRows.Add(row);
                }

                XmlSerializerHelper.SerializerToFile(result, priceXmlPath);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message, e);
                throw e;
            }
        }

        #endregion

        /// <summary>
        /// 控制编辑控件的可见性
        /// </summary>
        /// <param name="isVisible"></param>
        private void SetpnlMainControlsVisible(bool isVisible)
        {
            foreach (Control control in pnl_Main.Controls)
            {
                BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() => { control.Visible = isVisible; }),
                    false);
            }
        }

        #region 合并PDF

        /// <summary>
        /// 插入PDF到分项报价表
        /// </summary>
        /// <returns>true成功，false失败</returns>
        private bool CreateDoc()
        {
            var msg = string.Empty;
            // The licence is checked before any document is built. On failure the UI switches back
            // to edit mode on the UI thread and the host is told "failed".
            if (!AsposeHelper.AuthorizationLicense())
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    lbl_ComposeFile.Visible = true;
                    lbl_Edit.Visible = false;
                    FrmMessage.ShowModal("授权物资报价表PDF文档License失败！");
                }));
                transfer.Invoke("failed");
                return false;
            }

            #region 建文档

            var strState = string.Empty;
            Document doc;
            DocumentBuilder builder;

            doc = AsposeHelper.CreateDocument(ref strState, WaringFunc, false, 1);
            // CreateDocument reports success only through strState equal to "OK"; any other text
            // aborts.
            if (strState != "OK")
            {
                msg = "创建" + (string)GoodsPriceConsts.bidFileIndexItem.Name + "文档失败：" + strState;
                return false;
            }

            //插入到PDF
            builder = new DocumentBuilder(doc);
            try
            {
                //使文档的页面设置为自定义模式
                PageSetup pageSetup = doc.Sections[0].PageSetup;
                pageSetup.PaperSize = PaperSize.A4;

                builder.ParagraphFormat.Style = doc.Styles["StyleContent"];
                builder.Writeln();
                AsposeHelper.InsertTextToDoc(
                    doc,
                    builder,
                    "StyleLevel1WithoutLevel",
                    (string)GoodsPriceConsts.bidFileIndexItem.Name);
                // The table content comes from the saved XML file, not from the grid, so
                // SaveGridXml must have run first.
                AsposeHelper.InsertAttachedPortaitTableToDoc(
                    doc,
                    builder,
                    priceXmlPath,
                    10,
                    true,
                    false,
                    true);
                doc.Save(GoodsPriceConsts.PdfSavePath);

                return true;
            }
            catch (IOException)
            {
                msg = "保存" + (string)GoodsPriceConsts.bidFileIndexItem.Name + "文档异常：" + "文件被占用。请关闭文件后再重试";
                return false;
            }
            catch (Exception e)
            {
                msg = "保存" + (string)GoodsPriceConsts.bidFileIndexItem.Name + "文档异常：" + e;
                return false;
            }

            #endregion
        }

        /// <summary>
        /// 保存PDF文件
        /// </summary>
        private void SavePdfFile()
        {
            // This method runs on the loading dialog's worker thread, so control access goes
            // through ControlInvoke.
            BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() => lbl_ExportModel.Focus()), false);
            // The PDF is rebuilt only when the data changed or the PDF is missing; otherwise the
            // existing file is kept.
            if (GoodsPriceConsts.IsDataChanged || !File.Exists(GoodsPriceConsts.PdfSavePath))
            {
                // The order matters. The XML is saved first because CreateDoc reads the table from
                // priceXmlPath. The preview's file is then closed before doc.Save writes to the
                // same PDF path.
                SaveGridXml();
                ClosePdf();
                if (CreateDoc())
                {
                    GoodsPriceConsts.IsDataChanged = false;
                    GoodsPriceConsts.bidFileIndexItem.IsFillSuccess = true;
                    GoodsPriceConsts.bidFileIndexItem.IsHaveWaterMark = "false";
                    GoodsPriceConsts.bidFileIndexItem.IsHaveSignature = "false";
                    FileInfo fileInfo = new FileInfo(GoodsPriceConsts.PdfSavePath);
                    GoodsPriceConsts.bidFileIndexItem.FileSize = fileInfo.Length;
                    GoodsPriceConsts.bidFileIndexItem.IsNeedMerge = "true";
                    GoodsPriceConsts.bidFileIndexItem.FileModifyTime = DateTime.Now;
                }
            }

            FrmLoading.GetInstance.Close();
        }

        /// <summary>
        /// 错误信息日志
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="count"></param>
        private void WaringFunc(string msg, int count)
        {
            // An "ImageWaring" reported with a count below 2 aborts document creation by throwing.
            // Every other message is ignored.
            if (msg == "ImageWaring" && count < 2)
            {
                throw new Exception("请检查附件中使用了大量的扫描图片或者附件是否过大");
            }
        }

        /// <summary>
        /// 展示生成的pdf
        /// </summary>
        private void ShowPdfui()
        {
            // The preview control is created once and reused. Contains keeps it from being added
            // to pnl_Main twice.
            if (GoodsPriceConsts.pdfPriceAttachment == null)
            {
                GoodsPriceConsts.pdfPriceAttachment = new CtrlPDFPreview();
            }

            SetpnlMainControlsVisible(false);
            // Once added, the preview is one of pnl_Main's controls, so the call above hides it
            // too. It is made visible again here.
            GoodsPriceConsts.pdfPriceAttachment.Visible = true;
            if (!pnl_Main.Controls.Contains(GoodsPriceConsts.pdfPriceAttachment))
            {
                pnl_Main.Controls.Add(GoodsPriceConsts.pdfPriceAttachment);
            }

            GoodsPriceConsts.pdfPriceAttachment.LoadPDFFile(GoodsPriceConsts.PdfSavePath);
            GoodsPriceConsts.pdfPriceAttachment.Dock = DockStyle.Fill;
            GoodsPriceConsts.pdfPriceAttachment.Size = new Size(pnl_Main.Size.Width, pnl_Main.Size.Height);
            lbl_ComposeFile.Visible = false;
            lbl_Edit.Visible = true;
            // While this is true, GetCurrentPage reports the preview's page instead of -2.
            isOnPdfPage = true;
            FrmLoading.GetInstance.Close();
        }

        /// <summary>
        /// 关闭PDF预览窗口
        /// </summary>
        private void ClosePdf()
        {
            if (GoodsPriceConsts.pdfPriceAttachment != null)
            {
                GoodsPriceConsts.pdfPriceAttachment.ClosePDFFile();
            }
        }

        #endregion

        /// <summary>
        /// 重新计算列
        /// </summary>
        /// <param name="grid">操作的grid</param>
        /// <param name="rowIndex">当前行索引</param>
        /// <param name="changeCellIndex">修改的列索引</param>
        private void ReCalcRowPrice(Grid grid, int rowIndex, int changeCellIndex)
        {
            try
            {
                if (rowIndex < startRowIndex)
                {
                    return;
                }

                // A row is recalculated only when at least one of the quantity or tax-rate columns
                // is present. Each other column index is -1 when its header ColType is absent, and
                // every step below checks for that.
                if (numberColIndex == -1 && taxRateColIndex == -1)
                {
                    return; //数量列和税率列必须存在一个，不然不允许操作
                }

                var calcFormat = "0.##";
                bool hasPrice = false;
                bool hasNoTaxPrice = false;
                bool hasNoTaxSinglePrice = false;
                bool hasNumber = false;
                bool hasSinglePrice = false;

                //无税单价*（1+税率）
                if (noTaxSinglePriceColIndex != -1 && grid[rowIndex, noTaxSinglePriceColIndex] != null)
                {
                    //无税单价列存在数据
                    hasNoTaxSinglePrice = true;
                    // The tax-exclusive single price is the source when it, the quantity or the
                    // rate was edited. With a "%" header, 100 at rate 13 gives 100 * 1.13 = 113.
                    // Without one the rate is entered as 0.13 and gives the same 113.
                    if (changeCellIndex.Equals(noTaxSinglePriceColIndex) ||
                        changeCellIndex.Equals(numberColIndex) || changeCellIndex.Equals(taxRateColIndex))
                    {
                        if (taxRateColIndex != -1 && grid[rowIndex, taxRateColIndex] != null)
                        {
                            double dWt = 0;
                            if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                            {
                                // TryParse leaves 0 on text that is not a number. That 0 is then
                                // written back, so "abc" in a price cell becomes "0".
                                double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out dWt);
                            }
                            double dTaxRate = 0;
                            if (grid[rowIndex, taxRateColIndex].Value != null)
                            {
                                double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out dTaxRate);
                            }
                            double curTaxRate = 0;
                            if (!isTaxRateHasPercent)
                            {
                                // In fraction mode the rate keeps two decimals: 0.1349 becomes
                                // "0.13". The written-back string is parsed again, so the
                                // calculation uses exactly the value shown.
                                string strTaxRate = dTaxRate.ToString("0.##");
                                grid[rowIndex, taxRateColIndex].Value = strTaxRate;
                                curTaxRate = double.Parse(strTaxRate);
                            }
                            else
                            {
                                // In percent mode the rate is rounded to a whole number before
                                // use: 13.4 becomes "13". Math.Round rounds halves to even, so
                                // 12.5 becomes "12".
                                string strTaxRate = Math.Round(dTaxRate).ToString();
                                grid[rowIndex, taxRateColIndex].Value = strTaxRate;
                                curTaxRate = double.Parse(strTaxRate);
                            }

                            string dNoSinglePrice = dWt.ToString(calcFormat);
                            grid[rowIndex, noTaxSinglePriceColIndex].Value = dNoSinglePrice;
                            var curNoTaxSinglePrice = double.Parse(dNoSinglePrice);

                            if (singlePriceColIndex != -1 &&
                                grid[rowIndex, singlePriceColIndex] != null)
                            {
                                if (isTaxRateHasPercent)
                                {
                                    grid[rowIndex, singlePriceColIndex].Value =
                                        (curNoTaxSinglePrice * (1 + (curTaxRate / 100))).ToString(calcFormat);
                                }
                                else
                                {
                                    grid[rowIndex, singlePriceColIndex].Value =
                                        (curNoTaxSinglePrice * (1 + curTaxRate)).ToString(calcFormat);
                                }
                            }

                            // Setting this skips the reverse calculation below in the same pass.
                            // When both single-price columns exist, the tax-exclusive price wins
                            // for quantity and rate edits.
                            hasSinglePrice = true;
                        }
                    }
                }

                //含税单价/（1+税率）
                if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null && !hasSinglePrice)
                {
                    // Reverse path, used when the tax-inclusive single price is the edited or
                    // driving value. 113 at 13% gives 113 / 1.13 = 100.
                    if (changeCellIndex.Equals(singlePriceColIndex) ||
                        changeCellIndex.Equals(numberColIndex) || changeCellIndex.Equals(taxRateColIndex))
                    {
                        if (taxRateColIndex != -1 && grid[rowIndex, taxRateColIndex] != null &&
                            noTaxSinglePriceColIndex != -1)
                        {
                            double dSp = 0;
                            if (grid[rowIndex, singlePriceColIndex].Value != null)
                            {
                                double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out dSp);
                            }
                            double dTaxRate = 0;
                            if (grid[rowIndex, taxRateColIndex].Value != null)
                            {
                                double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out dTaxRate);
                            }
                            var curTaxRate = double.MinValue;
                            if (!isTaxRateHasPercent)
                            {
                                string strTaxRate = dTaxRate.ToString("0.##");
                                grid[rowIndex, taxRateColIndex].Value = strTaxRate;
                                curTaxRate = double.Parse(strTaxRate);
                            }
                            else
                            {
                                string strTaxRate = Math.Round(dTaxRate).ToString();
                                grid[rowIndex, taxRateColIndex].Value = strTaxRate;
                                curTaxRate = double.Parse(strTaxRate);
                            }

                            string dPrice = dSp.ToString(calcFormat);
                            grid[rowIndex, singlePriceColIndex].Value = dPrice;
                            var curSinglePrice = double.Parse(dPrice);

                            if (noTaxSinglePriceColIndex != -1 &&
                                grid[rowIndex, noTaxSinglePriceColIndex] != null)
                            {
                                // A zero rate copies the tax-inclusive price unchanged.
                                if (curTaxRate.Equals(0))
                                {
                                    grid[rowIndex, noTaxSinglePriceColIndex].Value = curSinglePrice.ToString(calcFormat);
                                }
                                else if (isTaxRateHasPercent)
                                {
                                    grid[rowIndex, noTaxSinglePriceColIndex].Value =
                                        (curSinglePrice / (1 + (curTaxRate / 100))).ToString(calcFormat);
                                }
                                else
                                {
                                    grid[rowIndex, noTaxSinglePriceColIndex].Value =
                                        (curSinglePrice / (1 + curTaxRate)).ToString(calcFormat);
                                }
                            }
                            hasNoTaxSinglePrice = true;
                        }
                    }
                }

                //单价*数量,算含税合价和无税合价
                if (numberColIndex != -1 && grid[rowIndex, numberColIndex] != null)
                {
                    // Line totals. With quantity 5 and single prices 100 and 113, the
                    // tax-exclusive total is 500 and the tax-inclusive total is 565. Each single
                    // price is first normalised to "0.##", for example 12.3456 becomes "12.35".
                    hasNumber = true;
                    double dNumber = 0;
                    if (grid[rowIndex, numberColIndex].Value != null)
                    {
                        double.TryParse(grid[rowIndex, numberColIndex].Value.ToString(), out dNumber);
                    }
                    if (hasNoTaxSinglePrice)
                    {
                        double noTaxSinglePrice = 0;
                        if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                        {
                            double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out noTaxSinglePrice);
                        }
                        string sNoTaxSinglePrice = noTaxSinglePrice.ToString(calcFormat);
                        grid[rowIndex, noTaxSinglePriceColIndex].Value = sNoTaxSinglePrice;
                        double newNoTaxSinglePrice = double.Parse(sNoTaxSinglePrice);

                        //无税合价=无税单价*数量
                        if (noTaxPriceColIndex != -1 && grid[rowIndex, noTaxPriceColIndex] != null)
                        {
                            hasNoTaxPrice = true;
                            string strNoTaxPrice = (newNoTaxSinglePrice * dNumber).ToString(calcFormat);
                            grid[rowIndex, noTaxPriceColIndex].Value = strNoTaxPrice;
                        }
                    }

                    if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                    {
                        double dSinglePrice = 0;
                        if (grid[rowIndex, singlePriceColIndex].Value != null)
                        {
                            double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out dSinglePrice);
                        }
                        string strSinglePrice = dSinglePrice.ToString(calcFormat);
                        grid[rowIndex, singlePriceColIndex].Value = strSinglePrice;
                        double newSinglePrice = double.Parse(strSinglePrice);

                        //含税合价=含税单价*数量
                        if (priceColIndex != -1 && grid[rowIndex, priceColIndex] != null)
                        {
                            hasPrice = true;
                            grid[rowIndex, priceColIndex].Value = (newSinglePrice * dNumber).ToString(calcFormat);
                        }
                    }
                }

                //获取含税合价单价，且记录对应的值
                if (!hasPrice && priceColIndex != -1)
                {
                    //由无税合价算含税合价
                    if (!hasNoTaxPrice && noTaxPriceColIndex != -1)
                    {
                        // Fallback when no tax-inclusive total came from quantity times price. It
                        // derives the total from the tax-exclusive total and the rate: 1000 at 13%
                        // gives 1130.
                        if (taxRateColIndex != -1 && grid[rowIndex, taxRateColIndex] != null)
                        {
                            double dTaxRate = 0;
                            if (grid[rowIndex, taxRateColIndex].Value != null)
                            {
                                double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out dTaxRate);
                            }
                            double dNoTaxPrice = 0;
                            if (grid[rowIndex, noTaxPriceColIndex].Value != null)
                            {
                                double.TryParse(grid[rowIndex, noTaxPriceColIndex].Value.ToString(), out dNoTaxPrice);
                            }
                            double curTaxRate = 0;
                            if (!isTaxRateHasPercent)
                            {
                                string strTaxRate = dTaxRate.ToString("0.##");
                                grid[rowIndex, taxRateColIndex].Value = strTaxRate;
                                curTaxRate = double.Parse(strTaxRate);
                            }
                            else
                            {
                                string strTaxRate = Math.Round(dTaxRate).ToString();
                                grid[rowIndex, taxRateColIndex].Value = strTaxRate;
                                curTaxRate = double.Parse(strTaxRate);
                            }

                            string strnoTaxPrice = dNoTaxPrice.ToString(calcFormat);
                            grid[rowIndex, noTaxPriceColIndex].Value = strnoTaxPrice;
                            double curNoTaxPrice = double.Parse(strnoTaxPrice);                         
                            if (grid[rowIndex, priceColIndex] != null)
                            {
                                if (isTaxRateHasPercent)
                                {
                                    hasPrice = true;
                                    grid[rowIndex, priceColIndex].Value =
                                        (curNoTaxPrice * ((curTaxRate / 100) + 1)).ToString(calcFormat);
                                }
                                else
                                {
                                    hasPrice = true;
                                    grid[rowIndex, priceColIndex].Value =
                                        (curNoTaxPrice * (curTaxRate + 1)).ToString(calcFormat);
                                }
                            }
                        }
                    }


                     //无税单价和数量都存在
                    if (hasNoTaxSinglePrice && hasNumber)
                    {
                        //计算含税合价
                        if (taxRateColIndex != -1 && grid[rowIndex, taxRateColIndex] != null)
                        {
                            // Runs even when the block above already set the total, so this
                            // quantity * price * (1 + rate) result takes precedence. For example,
                            // 4 * 50 * 1.13 = 226.
                            double dNumber = 0;
                            if (grid[rowIndex, numberColIndex].Value != null)
                            {
                                double.TryParse(grid[rowIndex, numberColIndex].Value.ToString(), out dNumber);
                            }
                            double dTaxRate = 0;
                            if (grid[rowIndex, taxRateColIndex].Value != null)
                            {
                                double.TryParse(grid[rowIndex, taxRateColIndex].Value.ToString(), out dTaxRate);
                            }
                            double dNotaxSinglePrice = 0;
                            if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                            {
                                double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out dNotaxSinglePrice);
                            }
                            double curTaxRate = 0;
                            if (!isTaxRateHasPercent)
                            {
                                string strTaxRate = dTaxRate.ToString("0.##");
                                grid[rowIndex, taxRateColIndex].Value = strTaxRate;
                                curTaxRate = double.Parse(strTaxRate);
                            }
                            else
                            {
                                string strTaxRate = Math.Round(dTaxRate).ToString();
                                grid[rowIndex, taxRateColIndex].Value = strTaxRate;
                                curTaxRate = double.Parse(strTaxRate);
                            }

                            string strnoTaxSinglePrice = dNotaxSinglePrice.ToString(calcFormat);
                            grid[rowIndex, noTaxSinglePriceColIndex].Value = strnoTaxSinglePrice;
                            double curNoTaxSinglePrice = double.Parse(strnoTaxSinglePrice);
                            if (grid[rowIndex, priceColIndex] != null)
                            {
                                if (isTaxRateHasPercent)
                                {
                                    hasPrice = true;
                                    grid[rowIndex, priceColIndex].Value =
                                        (dNumber * curNoTaxSinglePrice * ((curTaxRate / 100) + 1)).ToString(calcFormat);
                                }
                                else
                                {
                                    hasPrice = true;
                                    grid[rowIndex, priceColIndex].Value =
                                        (dNumber * curNoTaxSinglePrice * (curTaxRate + 1)).ToString(calcFormat);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure while recalculating is only logged. The row keeps whatever values
                // were written before the exception.
                LogHelper.WriteLog(e.Message, e);
            }
        }

        //点击返回
        private void lbl_Edit_Click(object sender, EventArgs e)
        {
            SetpnlMainControlsVisible(true);
            if (GoodsPriceConsts.pdfPriceAttachment != null)
            {
                GoodsPriceConsts.pdfPriceAttachment.Visible = true;
            }

            isOnPdfPage = false;
            lbl_ComposeFile.Visible = true;
            lbl_Edit.Visible = false;
        }

        //合成文件
        private void lbl_ComposeFile_Click(object sender, EventArgs e)
        {
            lbl_ExportModel.Focus();
            transfer?.Invoke("processing");
            FrmLoading.GetInstance.ShowDialog("正在生成PDF文件...",
                new Thread(() => { SavePdfFile(); }), this);
            // The outcome is read from the index item that SavePdfFile updated on the worker
            // thread.
            if (GoodsPriceConsts.bidFileIndexItem.IsFillSuccess &&
                GoodsPriceConsts.bidFileIndexItem.IsHaveWaterMark == "false")
            {
                ShowPdfui();
                transfer?.Invoke("success");
            }
            else
            {
                transfer?.Invoke("failed");
            }
        }

        //界面加载初始化
        private void FrmMain_Load(object sender, EventArgs e)
        {
            // Guards against building the grid again when Load fires a second time. LoadData runs
            // on the loading dialog's thread.
            if (isLoaded == false)
            {
                isLoaded = !isLoaded;
                lbl_Name.Text = (string)GoodsPriceConsts.bidFileIndexItem.Name;
                FrmLoading.GetInstance.ShowDialog("页面初始化中...",
                    new Thread(() => { this.LoadData(); }), this);
            }
        }

        //导入Excel文件
        private void lbl_ImportExcel_Click(object sender, EventArgs e)
        {
            FrmDealExcel.GetInstance.ImportToExcel(gridPrice, visibleColList, editColsIndex, numberColIndex);
            // Any import marks the table as changed, whether or not values differed.
            GoodsPriceConsts.IsDataChanged = true;
        }

        //导出模板
        private void lbl_ExportModel_Click(object sender, EventArgs e)
        {
            FrmDealExcel.GetInstance.ExportToExcel(priceXmlPath, (string)GoodsPriceConsts.bidFileIndexItem.Name,
                notVisibleColList);
        }
    }
}
