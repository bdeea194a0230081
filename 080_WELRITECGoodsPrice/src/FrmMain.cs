/*
 * Lets the user edit a goods price table in a SourceGrid grid and turns it into a PDF. InitData
 * takes the host's parameters, finds the table's XML detail file (copying it into the edit buffer
 * if it is missing there), loads the tax choices and parses the table, adding three SAP tax
 * columns when it has none. The Load handler then builds the grid from that XML and registers the
 * form as the grid's cell controller, so the cell events below check input and set the shared
 * GoodsPriceConsts.IsDataChanged flag. Composing or saving checks the numeric columns, writes the
 * grid back to the XML, renders it with Aspose.Words to the PDF path and updates the shared index
 * item. Progress goes back to the host as "processing", "success" or "failed" through the transfer
 * delegate.
 */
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
using WELRITEC.EditorPlugins;
using WELRITEC.FormBase.Common;
using WELRITEC.FrmMessageBox;
using WELRITEC.PDFSignatureLibrary;
using WELRITEC.PriceModels;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Editors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BidPriceTableItemInfo = WELRITEC.BidPriceLibrary.Model.BidPriceTableItemInfo;

namespace WELRITEC.GoodsPrice
{
    public partial class FrmMain : Form, SourceGrid.Cells.Controllers.IController, IPluginInterfaceBase
    {
        /// <summary>
        /// Host callback that receives the status strings "processing", "success" and "failed".
        /// InitData sets it, and most callers invoke it with ?. so a null delegate is skipped.
        /// </summary>
        TransferMessageHandle transfer = null;
        /// <summary>
        /// Index file in the edit buffer that lists the price tables; InitPriceTable reads its
        /// "BidPriceTableInfoList" element to find the table for this pack.
        /// </summary>
        private string GoodsPriceFileName
        {
            get { return "ItemizedPriceTableIndex.xml"; }
        }
        /// <summary>
        /// Optional file in the edit buffer; when present, its entries become the choices of the
        /// SAP tax combobox column and feed the tax rate and tax number cells.
        /// </summary>
        private string TaxForSapInfoFileName
        {
            get { return "taxForSapInfo.xml"; }
        }
        /// <summary>
        /// Path of the detail file ItemPrice_&lt;PackId&gt;.xml inside the edit buffer, set by
        /// InitPriceTable. Loading, SaveGridXml, CreateDoc and the Excel export all read or write
        /// this one file.
        /// </summary>
        private string priceXmlPath = null;
        /// <summary>
        /// Makes FrmMain_Load build the grid only on the first Load.
        /// </summary>
        private bool isLoaded = false;
        /// <summary>
        /// These column indexes start at -1, meaning the table has no such column.
        /// InitSourceGridTable sets them from the ColType of the header cells, and the checks below
        /// skip any column still at -1.
        /// </summary>
        private int numberColIndex = -1;
        /// <summary>
        /// Read from the system config on every access. The same limit becomes the editor TextBox
        /// MaxLength in SetMultiCell and is the bound for the paste and value-change checks.
        /// </summary>
        private int maxlength
        {
            get { return SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength(); }
        }
        private int taxRateColIndex = -1;
        private int taxRateForSapColIndex = -1;
        private int taxNumberForSapColIndex = -1;
        private int taxSelectedColIndex = -1;
        private bool isTaxRateHasPercent = false;
        private int noTaxSinglePriceColIndex = -1;
        private int noTaxPriceColIndex = -1;
        private int singlePriceColIndex = -1;
        private int priceColIndex = -1;
        /// <summary>
        /// Null until FileAnalyze completes. OnValueChanged formats price cells with it; "0.##"
        /// keeps at most two decimals and drops trailing zeros, so 2.50 becomes "2.5" and 3.14159
        /// becomes "3.14".
        /// </summary>
        private string priceStrFormat = null;
        /// <summary>
        /// True while the PDF preview replaces the grid. GetCurrentPage and the label swap in
        /// ShowPdfui and lbl_Edit_Click depend on it.
        /// </summary>
        private bool isOnPdfPage = false;
        /// <summary>
        /// True only while LoadData runs; OnValueChanged ignores value changes during that time.
        /// </summary>
        private bool isLoading = false;
        /// <summary>
        /// Re-entry guard for OnValueChanged. That handler writes cell values itself, and each
        /// write raises OnValueChanged again; while this is true the nested calls do nothing.
        /// </summary>
        private bool isCalc = false;
        /// <summary>
        /// Table parsed from priceXmlPath in FileAnalyze, including any tax columns added by
        /// InitTaxCol. IsNumberColumn and SetMultiCell read it after the grid exists. SaveGridXml
        /// writes the file from the grid, not from this object.
        /// </summary>
        private SourceGridTable mulTableInfo = null;
        /// <summary>
        /// Column lists rebuilt by each FileAnalyze from the header row. The edit list decides
        /// which cells SetMultiCell makes editable and where a paste is accepted. InitControl hides
        /// the not-visible columns, and the Excel import and export receive adjusted copies of
        /// these lists.
        /// </summary>
        private List<int> editColList = null;
        private List<int> notEditColList = null;
        private List<int> notVisibleColList = null;
        private List<int> visibleColList = null;
        /// <summary>
        /// Indexes of columns whose ContentAlignment is right or center, collected by
        /// InitSourceGridTable.
        /// </summary>
        private List<int> rightColumnIndexList = new List<int>();
        private List<int> centerColumnIndexList = new List<int>();
        /// <summary>
        /// Choices for the tax combobox. When the tax file exists, a default-constructed entry
        /// comes first and the file's entries follow, so index 0 is that default entry; otherwise
        /// the list stays empty.
        /// </summary>
        private List<TaxForSapModel> taxForSapModels = new List<TaxForSapModel>();

        public FrmMain()
        {
            InitializeComponent();
        }
        public string PluginName
        {
            get { return "GoodsPrice"; }
        }
        public event ReceiveMessageHandle ReceiveMessage;
        /// <summary>
        /// 点击左上角叉号关闭当前编制文件操作
        /// </summary>
        public void CloseDoc()
        {
            // While the preview is shown (lbl_Edit visible), closing only returns to the grid.
            // Otherwise the preview's PDF is closed on the UI thread.
            if (lbl_Edit.Visible)
                lbl_Edit_Click(this, new EventArgs());
            else
                this.ControlInvoke(ClosePdf);
        }
        public object ExtraEditForm()
        {
            return null;
        }
        public bool CancelSaveData()
        {
            return true;
        }
        /// <summary>
        /// 关闭离开的资质证明正在打开的Pdf使用当前页的页数
        /// </summary>
        /// <returns></returns>
        public int GetCurrentPage()
        {
            // Returns the preview's current page while the preview is shown, -1 when it is shown
            // but no preview control exists yet, and -2 when the grid is shown.
            if (isOnPdfPage)
            {
                if (GoodsPriceConsts.pdfPriceAttachment != null)
                {
                    return GoodsPriceConsts.pdfPriceAttachment.GetCurrPage();
                }
                return -1;
            }
            return -2;
        }
        public bool InitData(string editBufferPath, BidFileIndexItem docStru, Dictionary<string, string> dic, TransferMessageHandle transferMessage, object bidFileItemListObj = null)
        {
            // Default message; InitParam and InitPriceTable overwrite it with the reason for their
            // failure.
            string resMsg = "缺少报价类型";
            bool isRes = false;
            try
            {
                // Removing the handler before combining it keeps a repeated InitData with the same
                // handler from adding it twice, so each status message reaches the host once.
                transfer = (TransferMessageHandle)Delegate.Remove(transfer, (Delegate)transferMessage);
                transfer = (TransferMessageHandle)Delegate.Combine(transfer, (Delegate)transferMessage);
                // These values are static and shared through GoodsPriceConsts. The PDF path, the
                // preview control and the change flag used across this form all live there.
                GoodsPriceConsts.BidEditPath = editBufferPath;
                GoodsPriceConsts.bidFileIndexItem = docStru;
                GoodsPriceConsts.bidFileIndexItem.OperType = "03";
                // Failure in either step is logged, shown to the user and sent to the host as
                // "failed" before InitData returns false.
                if (!InitParam(dic, ref resMsg))
                {
                    Comm.Library.Log.LogHelper.WriteLog(resMsg);
                    FrmMessage.ShowModal(resMsg);
                    transfer("failed");
                    return isRes;
                }
                if (!InitPriceTable(dic, ref resMsg))
                {
                    Comm.Library.Log.LogHelper.WriteLog(resMsg);
                    FrmMessage.ShowModal(resMsg);
                    transfer("failed");
                    return isRes;
                }
                // The tax file is optional. Its list is appended after one default-constructed
                // entry, which then becomes the combobox default for cells with no stored value.
                if (File.Exists(Path.Combine(editBufferPath, TaxForSapInfoFileName)))
                {
                    taxForSapModels.Add(new TaxForSapModel());
                    taxForSapModels.AddRange(Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<List<TaxForSapModel>>(Path.Combine(editBufferPath, TaxForSapInfoFileName), "taxForSapModels"));
                }
                //设置物资报价表物业item的Id
                GoodsPriceConsts.bidFileIndexItem.FileId = GoodsPriceConsts.bidPriceTableItemInfo.PackId;
                // The index item is keyed by the pack id; for example PackId "P01" gives FileId
                // "P01" and FileName "P01.pdf".
                GoodsPriceConsts.bidFileIndexItem.FileName = GoodsPriceConsts.bidFileIndexItem.FileId + ".pdf";
                // With no PDF on disk yet, the table counts as changed, so the next save or
                // compose generates it.
                GoodsPriceConsts.IsDataChanged = !File.Exists(GoodsPriceConsts.PdfSavePath);
                // LoadData runs while the loading message is shown. It only parses files; the grid
                // itself is built later in FrmMain_Load.
                LoadHelper.ShowMsg(msg =>
                {
                    msg.Message = "页面初始化中...";
                    LoadData();
                });
                isRes = true;
            }
            catch (Exception ex)
            {
                // Any exception makes InitData return false after logging; the host gets no
                // "failed" message from this path.
                Comm.Library.Log.LogHelper.WriteLog(string.Format("SAP分项报价表加载异常：{0}", ex));
            }
            return isRes;
        }
        /// <summary>
        /// 判断信息是否改变
        /// </summary>
        /// <returns></returns>
        public bool IsChangeData()
        {
            // Takes focus away from the grid before reading the flag, so an edit still open in a
            // cell can end and record its change first.
            lbl_ComposeFile.Focus();
            return GoodsPriceConsts.IsDataChanged;
        }
        /// <summary>
        /// 判断是否填写
        /// </summary>
        /// <returns></returns>
        public bool IsFillData()
        {
            // Runs the whole compose path (validate, save XML, create the PDF, show the preview)
            // and reports filled only if a PDF exists afterwards.
            lbl_ComposeFile_Click(null, null);
            return File.Exists(GoodsPriceConsts.PdfSavePath);
        }
        /// <summary>
        /// 保存当前信息
        /// </summary>
        /// <returns></returns>
        public bool SaveData()
        {
            // Focus leaves the grid before the PDF is generated. Success needs SavePdfFile to
            // succeed, IsFillSuccess to be true and IsHaveSignature to be "false"; on success
            // SavePdfFile sets both flags when it generates.
            lbl_ExportModel.Focus();
            return LoadHelper.ShowMsg(msg =>
            {
                msg.Message = "正在生成Pdf...";
                if (SavePdfFile())
                {
                    // If SavePdfFile skipped generation because nothing changed, these flags still
                    // hold the values from the last generation.
                    if (GoodsPriceConsts.bidFileIndexItem.IsFillSuccess && GoodsPriceConsts.bidFileIndexItem.IsHaveSignature == "false")
                    {
                        transfer?.Invoke("success");
                        return true;
                    }
                    transfer?.Invoke("failed");
                }
                return false;
            });
        }
        /// <summary>
        /// 处理接受到的监听类型的信息
        /// </summary>
        /// <param name="msg"></param>
        public void SendMessage(BroadcastMsg msg)
        {
            // When the host activates this sheet, the preview reloads the PDF from disk if it
            // exists and the preview is not already showing it.
            if (msg.Action.Equals(ActionTypeEnum.ActiveSheet))
            {
                try
                {
                    if (GoodsPriceConsts.pdfPriceAttachment!=null && !GoodsPriceConsts.pdfPriceAttachment.GetPDFIsOpenning())
                    {
                        if (File.Exists(GoodsPriceConsts.PdfSavePath))
                        {
                            //当前窗口被激活时打开加载的pdf文件
                            GoodsPriceConsts.pdfPriceAttachment.LoadPDFFile(GoodsPriceConsts.PdfSavePath);
                        }
                    }
                }
                catch(Exception ex)
                {
                    Comm.Library.Log.LogHelper.WriteLog("打开资质证明文件PDF失败", ex);
                }
            }
            else if (msg.Action.Equals(ActionTypeEnum.Answer))
            {
                try
                {
                    // An Answer message shows the PDF, composing it first when it does not exist
                    // yet.
                    if (!File.Exists(GoodsPriceConsts.PdfSavePath))
                    {
                        LoadHelper.ShowMsg(showMsg =>
                        {
                            showMsg.Message = "正在生成PDF文件...";
                            lbl_ComposeFile_Click(this,new EventArgs());
                        });
                    }
                    else
                    {
                        ShowPdfui();
                    }
                }
                catch(Exception ex)
                {
                    Comm.Library.Log.LogHelper.WriteLog("打开资质证明文件PDF失败", ex);
                }
            }
        }
        /// <summary>
        /// 影响右侧目录位置
        /// </summary>
        /// <param name="pageNum"></param>
        /// <returns></returns>
        public bool ShowPageNum(int pageNum)
        {
            // Forwards the page number to the preview; returns false when no preview has been
            // created.
            if (GoodsPriceConsts.pdfPriceAttachment != null)
            {
                GoodsPriceConsts.pdfPriceAttachment.SetCurrentPage(pageNum);
                return true;
            }
            return false;
        }
        /// <summary>
        /// 右侧菜单栏暂时不考虑缩放影响
        /// </summary>
        /// <returns></returns>
        public string ShowRightToolBarItem()
        {
            return "";
        }

        public bool CanReceiveFocus(CellContext sender, EventArgs e)
        {
            return true;
        }
        public void OnClick(CellContext sender, EventArgs e)
        {
            // Clicking a cell hides any tooltip left from OnMouseEnter.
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
        private bool isEnter = false;
        private bool isCanChange = false;
        private string showText;
        public void OnKeyDown(CellContext sender, KeyEventArgs e)
        {
            // Ctrl+V in the grid itself (not inside an open editor) replaces the focused cell's
            // whole value with the clipboard text once it passes three checks in order: numeric
            // text for number columns, then an editable column, then the length limit.
            if (e.Control && e.KeyCode == Keys.V)//Ctrl+V
            {
                if (gridPrice.Focused)
                {
                    string strDest = Clipboard.GetText();
                    if (!string.IsNullOrEmpty(strDest))
                    {
                        // A number column only accepts clipboard text that double.TryParse reads;
                        // for example "12.5" passes and "12a" is refused.
                        if (IsNumberColumn(new Point(sender.Position.Row, sender.Position.Column)))
                        {
                            double dest;
                            if (!double.TryParse(strDest, out dest))
                            {
                                FrmMessage.ShowModal("该单元格只允许录入数字");
                                e.Handled = true;
                                return;
                            }
                        }
                        // The column check comes after the number check, so numeric text pasted
                        // into a locked number column gets the "not editable" message.
                        if (!editColList.Contains(sender.Position.Column))
                        {
                            FrmMessage.ShowModal("该列不允许编辑");
                            e.Handled = true;
                            return;
                        }
                        // For example, with a limit of 20, a 25-character clipboard text is
                        // refused and the cell keeps its value.
                        if (strDest.Length > maxlength)
                        {
                            FrmMessage.ShowModal(string.Format("您录入的长度已超过最大长度，最大长度为{0}", maxlength));
                            e.Handled = true;
                        }
                        else
                        {
                            sender.Value = strDest;
                        }
                    }
                }
            }
            // For number columns this sets isCanChange, which Control_Enter and
            // Control_TextChanged read when an editor opens. Backspace leaves the flag as it is.
            // In the last branch, top-row or numpad digits set it true and any other key except
            // Return sets it false; Return sets it true.
            if (IsNumberColumn(new Point(sender.Position.Row, sender.Position.Column)))
            {
                if (e.KeyCode == Keys.Back)
                {
                    return;
                }
                string showtext = sender.DisplayText;
                if (e.KeyCode.Equals('-'))
                {
                    isCanChange = false;
                }
                else if (e.KeyCode.Equals('.'))
                {
                    if (showtext.Contains("."))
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
                    if ((e.KeyCode>= Keys.D0 && e.KeyCode<= Keys.D9) || (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9))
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
            // Shows the full value as a tooltip only when the text is too wide for its cell and
            // clears it otherwise, including for empty cells.
            if (sender.Value != null && !string.IsNullOrEmpty(sender.Value.ToString()))
            {
                SourceGrid.Grid sourcegridTable = sender.Grid as SourceGrid.Grid;
                int columnWidth = sourcegridTable[sender.CellRange.Start.Row, sender.CellRange.Start.Column].Column.Width;
                Size measureSize = sender.Measure(new Size());
                // Example: a column 54 wide gives (54 - 4) * 2 = 100, so text measuring 120 gets
                // the tooltip and text measuring 80 does not.
                if ((columnWidth - 4)*2 < measureSize.Width)
                {
                    if (toolTip1.ToolTipTitle != sender.Value.ToString())
                        toolTip1.SetToolTip(sender.Grid, sender.Value.ToString());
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
            // Clearing the text as well as hiding keeps the tooltip from coming back for the next
            // cell under the pointer.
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
            // Changes made during LoadData are ignored. Any other change marks the data changed,
            // then runs the number formatting and tax lookup under the isCalc guard.
            if (!isLoading)
            {
                GoodsPriceConsts.IsDataChanged = true;
                var currentGrid = sender.Grid as SourceGrid.Grid;
                if (currentGrid.Name == sender.Grid.Name && !isCalc)
                {
                    isCalc = true;
                    int currentCellIndex = sender.Position.Column;
                    // A change in one of the six price or tax columns is rewritten in
                    // priceStrFormat. Text that does not parse becomes 0, so "abc" turns into "0"
                    // and "3.14159" into "3.14".
                    if (currentCellIndex == singlePriceColIndex || currentCellIndex == priceColIndex || currentCellIndex == taxRateColIndex || currentCellIndex == taxRateForSapColIndex || currentCellIndex == noTaxSinglePriceColIndex || currentCellIndex == noTaxPriceColIndex)
                    {
                        double sperc;//非空计算判断
                        double.TryParse(currentGrid[sender.Position.Row, currentCellIndex].Value.ToString(), out sperc);
                        currentGrid[sender.Position.Row, currentCellIndex].Value = sperc.ToString(priceStrFormat);
                    }
                    // Choosing a tax option copies that option's tax number and tax rate, found by
                    // matching ShowValue in taxForSapModels, into the two SAP tax cells of the
                    // same row.
                    if (currentCellIndex == taxSelectedColIndex)
                    {
                        object showValue = currentGrid[sender.Position.Row, taxSelectedColIndex].Value;
                        currentGrid[sender.Position.Row, taxNumberForSapColIndex].Value = taxForSapModels.Find(c => c.ShowValue.Equals(showValue)).TaxNumberValue;
                        currentGrid[sender.Position.Row, taxRateForSapColIndex].Value = taxForSapModels.Find(c => c.ShowValue.Equals(showValue)).TaxRateValue;
                    }
                    isCalc = false;
                }
            }
        }
        public void OnValueChanging(CellContext sender, ValueChangeEventArgs e)
        {
            // A null new value becomes an empty string so the length check can read it.
            if (e.NewValue == null)
            {
                e.NewValue = string.Empty;
            }
            string strDest = e.NewValue.ToString();
            if (!string.IsNullOrEmpty(strDest))
            {
                // A value longer than the limit is replaced by the old value, and the change flag
                // is not set for that attempt.
                if (strDest.Length > maxlength)
                {
                    FrmMessage.ShowModal(string.Format("您录入的长度已超过最大长度，最大长度为{0}", maxlength));
                    e.NewValue = e.OldValue;
                    return;
                }
            }
            GoodsPriceConsts.IsDataChanged = true;
        }
        private bool InitParam(Dictionary<string, string> dic, ref string resMsg)
        {
            // Stores the bid file directory; InitPriceTable falls back to it when the detail file
            // is not yet in the edit buffer.
            if (!dic.ContainsKey("BidPath"))
            {
                resMsg = "缺少招标文件路径";
                return false;
            }
            GoodsPriceConsts.bidEditDirectory = dic["BidPath"];
            return true;
        }
        private bool InitPriceTable(Dictionary<string, string> dic, ref string resMsg)
        {
            // The value "01" under "isPack" selects group mode, where the table must match the
            // PackId parameter; any other or missing value uses the first table in the index.
            bool _isGroup = dic.ContainsKey("isPack") && !string.IsNullOrEmpty(dic["isPack"]) && dic["isPack"].ToString().Equals("01") ? true : false;
            string _packId = dic.ContainsKey("PackId") ? dic["PackId"] : string.Empty;
            string _packCode = dic.ContainsKey("PackCode") ? dic["PackCode"] : string.Empty;
            string _tenderNumber = dic.ContainsKey("TenderNo") ? dic["TenderNo"] : string.Empty;
            string _tenderNumbernumber = dic.ContainsKey("TenderNoNumber") ? dic["TenderNoNumber"] : string.Empty;

            // This local path is the index file; the detail file path goes into the field
            // this.priceXmlPath below.
            string priceXmlPath = Path.Combine(GoodsPriceConsts.BidEditPath, GoodsPriceFileName);
            if (!File.Exists(priceXmlPath))
            {
                resMsg = "初始化异常：缺少物资报价表索引文件";
                return false;
            }
            // A missing file, an empty list or an unreadable list all stop the start-up with a
            // message naming the file.
            var bidPriceTableItemInfoModels = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<List<BidPriceTableItemInfo>>(priceXmlPath, "BidPriceTableInfoList");
            if (bidPriceTableItemInfoModels == null || bidPriceTableItemInfoModels.Count == 0)
            {
                resMsg = "初始化物资报价表失败：" + priceXmlPath + "文件中数据有误";
                return false;
            }

            foreach (BidPriceTableItemInfo bidPriceTableItemInfoMode in bidPriceTableItemInfoModels)
            {
                // In the non-group case the loop returns on its first entry, so only the first
                // table in the index is used.
                if (!_isGroup)
                {
                    GoodsPriceConsts.bidPriceTableItemInfo = bidPriceTableItemInfoMode;

                    string priceXmlName = "ItemPrice_" + GoodsPriceConsts.bidPriceTableItemInfo.PackId + ".xml";
                    this.priceXmlPath = Path.Combine(GoodsPriceConsts.BidEditPath, priceXmlName);
                    // The detail file is copied from the bid directory into the edit buffer only
                    // when the buffer lacks it. Later edits go to the buffer copy, and an existing
                    // copy is never replaced. For example, PackId "A1" gives ItemPrice_A1.xml.
                    if (!File.Exists(this.priceXmlPath))
                    {
                        if (!File.Exists(Path.Combine(GoodsPriceConsts.bidEditDirectory, priceXmlName)))
                        {
                            resMsg = "初始化物资报价表失败：物资报价表明细文件不存在，路径：" + Path.Combine(GoodsPriceConsts.bidEditDirectory, priceXmlName);
                            return false;
                        }
                        File.Copy(Path.Combine(GoodsPriceConsts.bidEditDirectory, priceXmlName), this.priceXmlPath);
                    }
                    return true;
                }
                else 
                {
                    // In group mode the index is searched for the entry whose PackId equals the
                    // "PackId" parameter; the first match is used the same way as above.
                    if (bidPriceTableItemInfoMode.PackId == _packId)
                    {
                        GoodsPriceConsts.bidPriceTableItemInfo = bidPriceTableItemInfoMode;
                        
                        string priceXmlName = "ItemPrice_" + GoodsPriceConsts.bidPriceTableItemInfo.PackId + ".xml";
                        this.priceXmlPath = Path.Combine(GoodsPriceConsts.BidEditPath, priceXmlName);
                        if (!File.Exists(this.priceXmlPath))
                        {
                            if (!File.Exists(Path.Combine(GoodsPriceConsts.bidEditDirectory, priceXmlName)))
                            {
                                resMsg = "初始化物资报价表失败：物资报价表明细文件不存在，路径：" + Path.Combine(GoodsPriceConsts.bidEditDirectory, priceXmlName);
                                return false;
                            }
                            File.Copy(Path.Combine(GoodsPriceConsts.bidEditDirectory, priceXmlName), this.priceXmlPath);
                        }
                        return true;
                    }
                }
            }
            // Reached only in group mode when no entry has the requested PackId.
            resMsg = "初始化报价表失败：未找到对应报价表信息";
            return false;
        }
        private void LoadData()
        {
            try
            {
                // isLoading stays true while the file is parsed, and the finally block clears it
                // even when parsing fails or the file is missing.
                isLoading = true;
                if (!File.Exists(priceXmlPath))
                {
                    FrmMessage.ShowModal("缺失物资报价明细文件！");
                    return;
                }
                FileAnalyze();
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("物资报价表数据加载失败：" + ex);
            }
            finally
            {
                isLoading = false;
            }
        }
        private void FileAnalyze()
        {
            // When the table is missing or has no rows, only a log entry is written and the column
            // lists stay as they were.
            mulTableInfo = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(priceXmlPath, "table");
            if (mulTableInfo == null || mulTableInfo.SourceGridRows == null || mulTableInfo.SourceGridRows.Count == 0)
            {
                Comm.Library.Log.LogHelper.WriteLog("分项报价表xml数据为空");
                return;
            }
            // Fresh lists on each parse keep column indexes from a previous load out of this one.
            editColList = new List<int>();
            notEditColList = new List<int>();
            notVisibleColList = new List<int>();
            visibleColList = new List<int>();
            // InitTaxCol can insert columns and replace mulTableInfo, so InitSourceGridTable must
            // run after it to record column indexes from the final layout.
            InitTaxCol();
            InitSourceGridTable();
            priceStrFormat = "0.##";
        }
        private void InitSourceGridTable()
        {
            // Walks every row. Title rows give the column indexes and the edit and visibility
            // lists; the alignment lists come from the rows' ContentAlignment values.
            for (int _rowIndex = 0; _rowIndex < mulTableInfo.SourceGridRows.Count; _rowIndex++)
            {
                SourceGridRow tempRowItem = mulTableInfo.SourceGridRows[_rowIndex];
                if (tempRowItem == null)
                    continue;
                if (tempRowItem.IsTitle != null && Convert.ToBoolean(tempRowItem.IsTitle))
                {
                    for (int _colIndex = 0; _colIndex < tempRowItem.SourceGridColumns.Count; _colIndex++)
                    {
                        SourceGridCloumn cellItem = tempRowItem.SourceGridColumns[_colIndex];
                        // A null ColType is treated as "string", which matches no case, so the
                        // column keeps no special index. When several header cells share a
                        // ColType, the last one wins.
                        switch (cellItem.ColType ?? "string")
                        {
                            case "price":
                                this.priceColIndex = _colIndex;
                                break;
                            case "number":
                                this.numberColIndex = _colIndex;
                                break;
                            case "singlePrice":
                                this.singlePriceColIndex = _colIndex;
                                break;
                            case "taxSelectedForSAP":
                                this.taxSelectedColIndex = _colIndex;
                                break;
                            case "taxNumberForSAP":
                                this.taxNumberForSapColIndex = _colIndex;
                                break;
                            case "taxRateForSAP":
                                this.taxRateForSapColIndex = _colIndex;
                                break;
                            case "taxRate":
                                this.taxRateColIndex = _colIndex;
                                break;
                            case "noTaxSinglePrice":
                                this.noTaxSinglePriceColIndex = _colIndex;
                                break;
                            case "noTaxPrice":
                                this.noTaxPriceColIndex = _colIndex;
                                break;
                        }
                        // Columns whose IsNeedFill is true become editable and all others locked.
                        // An empty or missing IsVisible counts as visible, and any other value is
                        // read as a boolean.
                        if (Convert.ToBoolean(cellItem.IsNeedFill) && !editColList.Contains(_colIndex))
                            editColList.Add(_colIndex);
                        else
                            notEditColList.Add(_colIndex);
                        //是否可见
                        if (string.IsNullOrEmpty(cellItem.IsVisible))
                            visibleColList.Add(_colIndex);
                        else if (Convert.ToBoolean(cellItem.IsVisible.ToLower()))
                            visibleColList.Add(_colIndex);
                        else
                            notVisibleColList.Add(_colIndex);
                    }
                }
                // Alignment is collected only while no right-aligned column has been found yet.
                // Each scanned row adds its center-aligned indexes, and the first row with a
                // right-aligned column ends the collection. Indexes are positions within that
                // row's cell list.
                if (rightColumnIndexList.Count == 0)
                {
                    if (tempRowItem.SourceGridColumns != null && tempRowItem.SourceGridColumns.Count > 0)
                    {
                        foreach (var item in tempRowItem.SourceGridColumns.FindAll(column => column.ContentAlignment != null))
                        {
                            if(item.ContentAlignment.ToLower().Equals("alignmentright"))
                            {
                                rightColumnIndexList.Add(tempRowItem.SourceGridColumns.IndexOf(item));
                            }
                            else if(item.ContentAlignment.ToLower().Equals("alignmentcenter"))
                            {
                                centerColumnIndexList.Add(tempRowItem.SourceGridColumns.IndexOf(item));
                            }
                        }
                    }
                }
            }
            // Writes the parsed table back to the detail file.
            Comm.Library.XML.XmlSerializerHelper.SerializerToFile<SourceGridTable>(mulTableInfo, priceXmlPath);
        }
        private void InitTaxCol()
        {
            // Adds three SAP tax columns (choice, rate, tax number) when the table has none of the
            // tax column types. index ends up as the first non-null row, which receives the header
            // cells.
            bool hasTaxSelectedForSAP = false;
            int index = -1;
            for (int _rowIndex = 0; _rowIndex < mulTableInfo.SourceGridRows.Count; _rowIndex++)
            {
                SourceGridRow tempRowItem = mulTableInfo.SourceGridRows[_rowIndex];
                if (tempRowItem == null)
                    continue;
                index = index < 0 ? _rowIndex : index;
                // Any of the four tax ColTypes in any row counts as present. noTaxPriceColIndex
                // records the position of the noTaxPrice column, which is where the new columns
                // are inserted.
                for (int _colIndex = 0; _colIndex < tempRowItem.SourceGridColumns.Count; _colIndex++)
                {
                    SourceGridCloumn cellItem = tempRowItem.SourceGridColumns[_colIndex];
                    switch (cellItem.ColType ?? "string")
                    {
                        case "taxSelectedForSAP":
                            hasTaxSelectedForSAP = true;
                            break;
                        case "taxNumberForSAP":
                            hasTaxSelectedForSAP = true;
                            break;
                        case "taxRateForSAP":
                            hasTaxSelectedForSAP = true;
                            break;
                        case "taxRate":
                            hasTaxSelectedForSAP = true;
                            break;
                        case "noTaxPrice":
                            noTaxPriceColIndex = _colIndex;
                            break;
                    }
                }
            }
            if (!hasTaxSelectedForSAP)
            {
                // Changes are made on a deep copy and only swapped into the field and written to
                // disk after all rows are updated.
                SourceGridTable mulTableInfo = this.mulTableInfo.DeepCloneBySerialize();
                // The three header cells are inserted in front of the no-tax price column, which
                // moves three places right. Example: with noTaxPrice at 5 in an 8-column header,
                // the choice goes to 5, the rate to 6, the tax number to 7 and noTaxPrice to 8,
                // giving 11 columns.
                mulTableInfo.SourceGridRows[index].SourceGridColumns.Insert(noTaxPriceColIndex, new SourceGridCloumn
                {
                    Rowspan = "1",
                    Colspan = "1",
                    IsVisible = "true",
                    RealCol = noTaxPriceColIndex.ToString(), 
                    CellType = "combobox",
                    Width = "20%",
                    Type = "string",
                    IsMust = "",
                    IsNeedFill = "false",
                    ColType = "taxSelectedForSAP",
                    ColHeaderAlignment = "alignmentCenter",
                    ContentAlignment = "alignmentRight",
                    ContentValue = "选择税率税号"
                });
                mulTableInfo.SourceGridRows[index].SourceGridColumns.Insert(noTaxPriceColIndex + 1, new SourceGridCloumn
                {
                    Rowspan = "1",
                    Colspan = "1",
                    IsVisible = "true",
                    RealCol = (noTaxPriceColIndex + 1).ToString(),
                    CellType = "defaultCell",
                    Width = "6%",
                    Type = "string",
                    IsMust = "",
                    IsNeedFill = "false",
                    ColType = "taxRateForSAP",
                    ColHeaderAlignment = "alignmentCenter",
                    ContentAlignment = "alignmentRight",
                    ContentValue = "税率(%)"
                });
                mulTableInfo.SourceGridRows[index].SourceGridColumns.Insert(noTaxPriceColIndex + 2, new SourceGridCloumn
                {
                    Rowspan = "1",
                    Colspan = "1",
                    IsVisible = "true",
                    RealCol = (noTaxPriceColIndex + 2).ToString(),
                    CellType = "defaultCell",
                    Width = "6%",
                    Type = "string",
                    IsMust = "",
                    IsNeedFill = "false",
                    ColType = "taxNumberForSAP",
                    ColHeaderAlignment = "alignmentCenter",
                    ContentAlignment = "alignmentRight",
                    ContentValue = "税号"
                });
                // Renumbers RealCol from the third new column to the end, so the shifted columns
                // match their new positions; in the example above, indexes 7 to 10.
                for (int _colIndex = noTaxPriceColIndex + 2; _colIndex < mulTableInfo.SourceGridRows[index].SourceGridColumns.Count; _colIndex++)
                {
                    mulTableInfo.SourceGridRows[index].SourceGridColumns[_colIndex].RealCol = _colIndex.ToString();
                }
                // Every row after the header gets three empty cells at the same positions: a
                // combobox cell and two plain cells. These keep the body rows lined up with the
                // widened header.
                for (int _rowIndex = index + 1; _rowIndex < mulTableInfo.SourceGridRows.Count; _rowIndex++)
                {
                    mulTableInfo.SourceGridRows[_rowIndex].SourceGridColumns.Insert(noTaxPriceColIndex, new SourceGridCloumn
                    {
                        Colspan = "1",
                        CellType = "combobox",
                        Style= "text-align:center",
                        ContentValue = "",
                    });
                    mulTableInfo.SourceGridRows[_rowIndex].SourceGridColumns.Insert(noTaxPriceColIndex + 1, new SourceGridCloumn
                    {
                        Colspan = "1",
                        CellType = "defaultCell",
                        Style = "text-align:center",
                        ContentValue = "",
                    });
                    mulTableInfo.SourceGridRows[_rowIndex].SourceGridColumns.Insert(noTaxPriceColIndex + 2, new SourceGridCloumn
                    {
                        Colspan = "1",
                        CellType = "defaultCell",
                        Style = "text-align:center",
                        ContentValue = "",
                    });
                    for (int _colIndex = noTaxPriceColIndex + 2; _colIndex < mulTableInfo.SourceGridRows[index].SourceGridColumns.Count; _colIndex++)
                    {
                        mulTableInfo.SourceGridRows[_rowIndex].SourceGridColumns[_colIndex].RealCol = _colIndex.ToString();
                    }
                }
                this.mulTableInfo = mulTableInfo;
                Comm.Library.XML.XmlSerializerHelper.SerializerToFile<SourceGridTable>(mulTableInfo, priceXmlPath);
            }
        }

        private void InitControl()
        {
            try
            {
                // The grid is built on the UI thread from the detail file. SetMultiCell sets up
                // each cell and SetGrid registers this form as controller; the columns marked not
                // visible are then hidden.
                this.ControlInvoke(()=> {
                    SourceGridDirector.Construct<BuilderBidding, ConductBidding>(gridPrice, priceXmlPath, SourceGridEnum.GOODS_PRICE, SetMultiCell, null, SetGrid);
                    if (notVisibleColList != null && notVisibleColList.Count > 0)
                    {
                        notVisibleColList.ForEach(c => gridPrice.Columns[c].Visible = false);
                    }
                } );
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("创建物资报价表失败" + ex);
            }
        }
        private SourceGrid.Cells.Cell SetIndertRowCell(int rowIndex, int columnIndex, Cell cell)
        {
            // Per-cell callback for the Excel import: it runs new cells through the same setup as
            // loading, against mulTableInfo.
            return SetMultiCell(new Point(rowIndex, columnIndex), mulTableInfo, cell);
        }
        private SourceGrid.Cells.Cell SetMultiCell(Point cellLocation, SourceGridTable gridTable, Cell cell)
        {
            // Point carries the row in X and the column in Y. A row past the parsed rows, such as
            // one added after load, counts as a body row.
            bool IsTitle = cellLocation.X < gridTable.SourceGridRows.Count && gridTable.SourceGridRows[cellLocation.X].IsTitle != null ? Convert.ToBoolean(gridTable.SourceGridRows[cellLocation.X].IsTitle) : false;
            // Cells without an editor get a string TextBox editor, so every such cell goes through
            // the text setup below.
            if (cell.Editor == null)
            {
                cell.Editor = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            }
            if (cell.Editor.GetType() == typeof(SourceGrid.Cells.Editors.TextBox))
            {
                SourceGrid.Cells.Editors.TextBox tempTextBox = (SourceGrid.Cells.Editors.TextBox)cell.Editor;
                #region 只允许输入数字
                // Every text editor gets the configured length limit and the paste length check.
                // Number columns also get the key filter and the text-change revert that use
                // isCanChange and showText.
                tempTextBox.Control.MaxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                tempTextBox.Control.KeyDown += Control_KeyDown;
                if (IsNumberColumn(cellLocation))
                {
                    tempTextBox.Control.KeyPress += Control_KeyPress;
                    tempTextBox.Control.TextChanged += Control_TextChanged;
                    tempTextBox.Control.Enter += Control_Enter;
                }
                #endregion
                cell.Editor = tempTextBox;
            }
            else if (cell.Editor.GetType() == typeof(SourceGrid.Cells.Editors.ComboBox) && !IsTitle)
            {
                // Body cells with a combobox editor list the tax options by ShowValue, and only
                // listed values are accepted.
                SourceGrid.Cells.Editors.ComboBox comboBoxEditor = (SourceGrid.Cells.Editors.ComboBox)cell.Editor;
                comboBoxEditor.StandardValues = taxForSapModels.Select(c => c.ShowValue).ToArray();
                comboBoxEditor.EditableMode = EditableMode.Default | EditableMode.Focus;
                comboBoxEditor.StandardValuesExclusive = true;
                comboBoxEditor.AllowStringConversion = false;
                // Once an item is chosen, grid focus is cleared and the dropdown is disabled and
                // re-enabled, which takes input away from the combobox.
                comboBoxEditor.Control.SelectedValueChanged += (sender, e) =>
                {
                    DevAge.Windows.Forms.DevAgeComboBox comboBoxEdit = sender as DevAge.Windows.Forms.DevAgeComboBox;
                    if (comboBoxEdit != null)
                    {
                        if (comboBoxEdit.SelectedIndex > -1)
                        {
                            gridPrice.Selection.Focus(Position.Empty, true);
                            comboBoxEdit.Enabled = false;
                            comboBoxEdit.Enabled = true;
                        }
                    }
                };
                // The stored cell value is used when present; otherwise the first option (the
                // default-constructed entry when the tax file exists) becomes the starting value.
                string defaultValue = string.IsNullOrEmpty(gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y].ContentValue) ? taxForSapModels.Select(c => c.ShowValue).ToArray()[0] : gridTable.SourceGridRows[cellLocation.X].SourceGridColumns[cellLocation.Y].ContentValue;
                // The combobox cell is returned here and skips the editability block below.
                cell = new Cell(defaultValue, comboBoxEditor)
                {
                    CellType = "combobox",
                };
                return cell;
            }
            // Body cells in columns from editColList start editing on focus, a single click or any
            // key. All other cells are read-only: title cells get the header color and locked body
            // cells the not-editable color.
            if (editColList.Contains(cellLocation.Y) && !IsTitle)
            {
                cell.Editor.EditableMode = EditableMode.Focus | EditableMode.SingleClick | EditableMode.AnyKey;
            }
            else
            {
                if (IsTitle)
                {
                    cell.Editor.EditableMode = SourceGrid.EditableMode.None;
                    cell.View.BackColor = SourceGridConsts.HEADER_BACKCOLOR;
                }
                else
                {
                    cell.Editor.EditableMode = SourceGrid.EditableMode.None;//设置不可编辑
                    cell.View.BackColor = SourceGridConsts.NotEditCellColor;
                }
            }
            return cell;
        }

        private void Control_TextChanged(object sender, EventArgs e)
        {
            // Only the first text change after an editor opens is checked. If isCanChange is
            // false, the text goes back to showText, the value captured in Control_Enter. isEnter
            // is cleared first, so the TextChanged raised by that reset does nothing.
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
            // When the editor opens and the last key was not accepted, the current text is saved
            // so Control_TextChanged can restore it.
            isEnter = true;
            if (!isCanChange)
            {
                showText = (sender as DevAge.Windows.Forms.DevAgeTextBox).Text;
            }
        }

        private SourceGrid.Grid SetGrid(SourceGridTable tableInfo, SourceGrid.Grid grid)
        {
            // Adding this form as a controller makes SourceGrid call the IController methods above
            // for the grid's cells.
            grid.Controller.AddController(this);
            return grid;
        }

        private void Control_KeyDown(object sender, KeyEventArgs e)
        {
            // Paste inside an open editor is refused when the result would exceed the configured
            // limit; the selected text counts as replaced.
            if (e.Control && e.KeyCode == Keys.V)//Ctrl+V
            {
                var control = ((DevAge.Windows.Forms.DevAgeTextBox)sender);
                string strDest = Clipboard.GetText();
                if (!string.IsNullOrEmpty(strDest))
                {
                    int _maxlength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                    string oldText = control.Text;
                    int selectlength = control.SelectionLength;
                    int textLength = oldText.Length;
                    // Example: with a limit of 20, text of 15 characters with 5 selected and a
                    // 12-character paste give 12 + 15 - 5 = 22 > 20, so the paste is refused.
                    if ((strDest.Length + textLength - selectlength) > _maxlength)
                    {
                        FrmMessage.ShowModal(string.Format("您录入的长度已超过最大长度，最大长度为{0}", _maxlength));
                        control.Text = oldText;
                        e.Handled = true;
                    }
                }
            }
        }

        private void Control_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace always passes so numbers can be shortened.
            if (e.KeyChar == ((char)(Keys.Back)))
            {
                return;
            }
            var control = ((DevAge.Windows.Forms.DevAgeTextBox)sender);
            string showtext = "";
            if (control != null)
            {
                if (control.Value != null)
                    showtext = control.Value.ToString();
            }
            // A minus sign is always refused, so negative amounts cannot be typed.
            if (e.KeyChar.Equals('-'))
            {
                e.Handled = true;
            }
            // A second decimal point is refused by checking the editor's current value; for
            // example "12.5" refuses "." but accepts "3".
            if (e.KeyChar.Equals('.'))
            {
                if (showtext.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else
            {
                // Any other character that char.IsNumber rejects is refused; for example letters
                // and spaces.
                if (!char.IsNumber(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
        }

        //判断输入是否为数字列
        private bool IsNumberColumn(Point cellPoint)
        {
            // A column is numeric when its header cell in row 0 has Type "number", or when it is
            // the number, price or single-price column. For a row past the parsed rows, only the
            // second rule applies.
            bool result = false;
            int _rowIndex = cellPoint.X;
            int _colIndex = cellPoint.Y;
            if (_rowIndex >= mulTableInfo.SourceGridRows.Count)
            {
                result = false;
            }
            else
            {
                if (mulTableInfo.SourceGridRows[0].SourceGridColumns[_colIndex].Type != null && mulTableInfo.SourceGridRows[0].SourceGridColumns[_colIndex].Type.ToLower().Equals("number"))
                {
                    result = true;
                }
            }
            if (_colIndex == numberColIndex || _colIndex == priceColIndex || _colIndex == singlePriceColIndex)
            {
                result = true;
            }
            return result;
        }
        private bool IsMustFillColumnCheckSuccess(out string msg)
        {
            // Fails on the first body cell that does not hold a number, and its message names the
            // row and the column label.
            msg = string.Empty;
            try
            {
                if (gridPrice == null)
                {
                    msg = "数据源不存在";
                    return false;
                }
                var specialCellList = new List<Point>();
                // Starts at 1 because row 0 is the header row. Each row checks the six price and
                // tax columns in a fixed order.
                for (int _rowIndex = 1; _rowIndex < gridPrice.RowsCount; _rowIndex++)
                {
                    if (!IsNumberColumnCellCheckSuccess(_rowIndex, singlePriceColIndex, "含税单价", out msg))
                        return false;
                    if (!IsNumberColumnCellCheckSuccess(_rowIndex, priceColIndex, "含税合价", out msg))
                        return false;
                    if (!IsNumberColumnCellCheckSuccess(_rowIndex, taxRateColIndex, "税率(%)", out msg))
                        return false;
                    if (!IsNumberColumnCellCheckSuccess(_rowIndex, taxRateForSapColIndex, "税率(%)", out msg))
                        return false;
                    if (!IsNumberColumnCellCheckSuccess(_rowIndex, noTaxSinglePriceColIndex, "不含税单价", out msg))
                        return false;
                    if (!IsNumberColumnCellCheckSuccess(_rowIndex, noTaxPriceColIndex, "不含税核价", out msg))
                        return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog(ex.Message, ex);
                msg = ex.Message;
                return false;
            }            
        }
        private bool IsNumberColumnCellCheckSuccess(int rowIndex, int columnIndex, string columnType, out string msg)
        {
            msg = string.Empty;
            // A column index of -1 means the table lacks that column, so it passes without a
            // check.
            if (rowIndex == -1 || columnIndex == -1)
            {
                return true;
            }
            Cell cell = (Cell)gridPrice[rowIndex, columnIndex];
            double val;
            // Only a value that double.TryParse reads passes; for example "0" and "12.5" pass,
            // while an empty or null value fails.
            if (cell.Value != null && double.TryParse(cell.Value.ToString(), out val))
            {
                return true;
            }
            // Example: an empty price cell in row 3 gives a message asking to fill row 3 of that
            // column before composing.
            msg = string.Format("请填写完成第{0}行{1}数据后再尝试合成", rowIndex, columnType);
            return false;
        }
        private void SaveGridXml()
        {
            // Writes the file again from the grid's current cells, including rows and columns
            // added by import or by InitTaxCol.
            if (File.Exists(this.priceXmlPath))
            {
                File.Delete(this.priceXmlPath);
            }
            try
            {
                if (gridPrice == null)
                {
                    throw new Exception("数据源不存在");
                }
                // Counts and width are taken from the grid as it is now, not from mulTableInfo.
                var gridTable = new SourceGridTable()
                {
                    SourceGridRows = new List<SourceGridRow>(),
                    RowCount = gridPrice.RowsCount,
                    ColumnCount = gridPrice.ColumnsCount,
                    Width = gridPrice.Width
                };
                // Positions already covered by a spanning cell, so only the span's top-left cell
                // is written.
                var handledList = new List<Point>();
                for (int _rowIndex = 0; _rowIndex < gridPrice.RowsCount; _rowIndex++)
                {
                    // Each grid row's Tag must hold its SourceGridRow. The clone keeps the row's
                    // other settings while its cells are rebuilt and its height set to 30.
                    var gridRow = (((SourceGrid.RowInfo)gridPrice.Rows[_rowIndex]).Tag as SourceGridRow).DeepCloneBySerialize();
                    gridRow.SourceGridColumns = new List<SourceGridCloumn>();
                    gridRow.Height = 30.ToString();
                    if (_rowIndex == 0)
                    {
                        gridRow.IsCanFillRow = false.ToString();
                    }
                    for (int _columnIndex = 0; _columnIndex < gridPrice.ColumnsCount; _columnIndex++)
                    {
                        // Example: a cell at (1,3) spanning two columns marks (1,3) and (1,4), so
                        // (1,4) is skipped.
                        if (handledList.Contains(new Point(_rowIndex, _columnIndex))) continue;
                        Cell cell = (Cell)gridPrice[_rowIndex, _columnIndex];
                        var cellAttribute = new SourceGridCloumn();
                        cellAttribute.ContentValue = cell.Value != null ? cell.Value.ToString() : string.Empty;
                        cellAttribute.Rowspan = cell.RowSpan.ToString();
                        cellAttribute.Colspan = cell.ColumnSpan.ToString();
                        // RealCol is the grid column index of the cell's column.
                        cellAttribute.RealCol = ((SourceGrid.ColumnInfo)cell.Column).Index.ToString();
                        if (cell.CellType != null)
                        {
                            cellAttribute.CellType = cell.CellType;
                        }
                        else
                        {
                            cellAttribute.CellType = "defaultCell";
                        }
                        // Header cells also store their column width as a whole percentage of the
                        // grid width, plus the column settings from the header cell's Tag.
                        if (_rowIndex == 0)
                        {
                            // Example: a column 180 wide in a grid 900 wide gives 180 / 900 * 100
                            // = 20, stored as "20%".
                            int intWidth = Convert.ToInt32(((SourceGrid.ColumnInfo)gridPrice[_rowIndex, _columnIndex].Column).Width / Convert.ToSingle(gridPrice.Width) * 100);
                            cellAttribute.Width = intWidth.ToString() + "%";
                            cellAttribute.IsEdit = true.ToString();
                            Cell tempCell = (Cell)gridPrice[0, _columnIndex];
                            // The header Tag carries the settings the file was loaded with, so
                            // need-fill, type, visibility and alignment go back into the file
                            // unchanged.
                            if (tempCell.Tag != null)
                            {
                                GridHeaderAttribute headerAttribute = (GridHeaderAttribute)tempCell.Tag;
                                cellAttribute.IsNeedFill = headerAttribute.IsNeedFill;//是否需要填充
                                cellAttribute.Type = headerAttribute.Type;//输入是数字或者
                                cellAttribute.IsMust = headerAttribute.IsMust;//数据是否必填
                                cellAttribute.ColType = headerAttribute.ColType;
                                cellAttribute.IsVisible = headerAttribute.IsVisible;
                                cellAttribute.ColHeaderAlignment = headerAttribute.ColHeaderAlignment;
                                cellAttribute.ContentAlignment = headerAttribute.ContentAlignment;
                            }
                            else
                            {
                                // A header cell without a Tag is written as an editable, visible
                                // string column.
                                cellAttribute.IsNeedFill = true.ToString();
                                cellAttribute.Type = "string";
                                cellAttribute.IsMust = false.ToString();
                                cellAttribute.ColType = "string";
                                cellAttribute.IsVisible = true.ToString(); //是否可见
                            }
                        }
                        else
                        {
                            // Body cells take their ColType from their column's header cell.
                            Cell tempCell = (Cell)gridPrice[0, _columnIndex];
                            if (tempCell.Tag != null)
                            {
                                GridHeaderAttribute headerAttribute = (GridHeaderAttribute)tempCell.Tag;
                                cellAttribute.ColType = headerAttribute.ColType;
                            }
                            else
                            {
                                cellAttribute.ColType = "string";
                            }
                        }
                        gridRow.SourceGridColumns.Add(cellAttribute);
                        // Marks every position the cell spans, across rows as well as columns, so
                        // later rows also skip covered positions.
                        for (int i = 0; i < cell.RowSpan; i++)
                        {
                            for (int j = 0; j < cell.ColumnSpan; j++)
                            {
                                handledList.Add(new Point(_rowIndex + i, _columnIndex + j));
                            }
                        }
                    }
                    gridTable.SourceGridRows.Add(gridRow);
                }
                // Errors are logged and thrown again, so SavePdfFile shows the message.
                Comm.Library.XML.XmlSerializerHelper.SerializerToFile<SourceGridTable>(gridTable, this.priceXmlPath);
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog(ex.Message, ex);
                throw ex;
            }

        }
        private void SetpnlMainControlsVisible(bool isVisible)
        {
            // Changes every child of pnl_Main on the UI thread. Once the preview has been added it
            // is one of these children, so it is hidden or shown along with the grid and toolbar.
            foreach (Control control in pnl_Main.Controls)
            {
                this.ControlInvoke(() =>
                {
                    control.Visible = isVisible;
                });
            }
        }
        private bool CreateDoc()
        {
            var errorMsg = string.Empty;
            string result;
            // Without the Aspose license the labels go back to grid mode, a message is shown and
            // the host receives "failed".
            if (!Comm.Library.AsposeHelper.AsposeHelper.AuthorizationLicense())
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    lbl_ComposeFile.Visible = true;
                    lbl_Edit.Visible = false;
                    FrmMessage.ShowModal("授权物资报价表PDF文档License失败！");
                }));
                transfer("failed");
                return false;
            }
            // Any result other than "OK" stops creation. WaringFunc is passed as the warning
            // callback.
            Aspose.Words.Document doc = Comm.Library.AsposeHelper.AsposeHelper.CreateDocument(out result, WaringFunc);
            if (result != "OK")
            {
                errorMsg = "创建" + (string)GoodsPriceConsts.bidFileIndexItem.Name + "文档失败：" + result;
                return false;
            }
            var builder = new Aspose.Words.DocumentBuilder(doc);
            try
            {
                // A4 page, the "StyleContent" body style, a blank line and the item name as a
                // heading, then the table read from the detail file SaveGridXml has just written.
                var pageSetup = doc.Sections[0].PageSetup;
                pageSetup.PaperSize = Aspose.Words.PaperSize.A4;
                builder.ParagraphFormat.Style = doc.Styles["StyleContent"];
                builder.Writeln();
                Comm.Library.AsposeHelper.AsposeHelper.InsertTextToDoc(doc, builder, "StyleLevel1WithoutLevel", (string)GoodsPriceConsts.bidFileIndexItem.Name);
                Comm.Library.AsposeHelper.AsposeHelper.InsertAttachedPortaitTableToDoc(doc, builder, this.priceXmlPath, 10, true, false, true);
                // Saved to the shared PDF path, which the preview, IsFillData and the start-up
                // change flag all read.
                doc.Save(GoodsPriceConsts.PdfSavePath);
                return true;
            }
            catch (IOException)
            {
                errorMsg = "保存" + (string)GoodsPriceConsts.bidFileIndexItem.Name + "文档异常：文件被占用。请关闭文件后再重试";
                return false;
            }
            catch (Exception ex)
            {
                errorMsg = "保存" + (string)GoodsPriceConsts.bidFileIndexItem.Name + "文档异常：" + ex;
                return false;
            }
        }
        private bool SavePdfFile()
        {
            bool res = false;
            try
            {
                // Focus moves off the grid before values are read and validated.
                this.ControlInvoke(() => { lbl_ExportModel.Focus(); });
                // Generation is skipped when nothing changed and a PDF exists; the index item then
                // keeps the flags from the last generation.
                if (GoodsPriceConsts.IsDataChanged || !File.Exists(GoodsPriceConsts.PdfSavePath))
                {
                    // IsFillSuccess stays false and the old PDF is deleted before validation, so a
                    // failed check or creation leaves no stale PDF counted as filled.
                    GoodsPriceConsts.bidFileIndexItem.IsFillSuccess = false;
                    if (File.Exists(GoodsPriceConsts.PdfSavePath))
                    {
                        File.Delete(GoodsPriceConsts.PdfSavePath);
                    }
                    string msg = string.Empty;
                    // The validation message is shown on the UI thread; the XML and PDF are left
                    // as they are.
                    if (!IsMustFillColumnCheckSuccess(out msg))
                    {
                        this.ControlInvoke(() => FrmMessage.ShowModal(msg));
                        return res;
                    }
                    // The grid goes to XML first because CreateDoc reads the table from that file.
                    // The preview's file is closed before a new PDF is written to the same path.
                    SaveGridXml();
                    ClosePdf();
                    // Only a created document clears the change flag and records success, the two
                    // "false" flags, the file size, merge need and time on the index item.
                    if (CreateDoc())
                    {
                        GoodsPriceConsts.IsDataChanged = false;
                        GoodsPriceConsts.bidFileIndexItem.IsFillSuccess = true;
                        GoodsPriceConsts.bidFileIndexItem.IsHaveWaterMark = "false";
                        GoodsPriceConsts.bidFileIndexItem.IsHaveSignature = "false";
                        FileInfo fi = new FileInfo(GoodsPriceConsts.PdfSavePath);
                        GoodsPriceConsts.bidFileIndexItem.FileSize = fi.Length;
                        GoodsPriceConsts.bidFileIndexItem.IsNeedMerge = "true";
                        GoodsPriceConsts.bidFileIndexItem.FileModifyTime = DateTime.Now;
                    }
                }
                // The return value is true whenever no exception and no failed check occurred,
                // even if CreateDoc returned false; callers read IsFillSuccess to learn whether a
                // PDF was produced.
                res = true;
            }
            catch (Exception ex)
            {
                res = false;
                Comm.Library.Log.LogHelper.WriteLog(ex.Message, ex);
                this.ControlInvoke(() => FrmMessage.ShowModal(ex.Message));
            }
            return res;
        }
        private void WaringFunc(string msg, int count)
        {
            // Throwing makes an "ImageWaring" warning with a count below 2 stop document creation.
            // Warnings with other names, or with a count of 2 or more, are ignored.
            if (msg == "ImageWaring" && count < 2)
            {
                throw new Exception("请检查附件中使用了大量的扫描图片或者附件是否过大");
            }
        }
        private void ShowPdfui()
        {
            // The preview control is created once and kept in GoodsPriceConsts, so it is reused by
            // later calls and read by GetCurrentPage and ShowPageNum.
            if (GoodsPriceConsts.pdfPriceAttachment == null)
            {
                GoodsPriceConsts.pdfPriceAttachment = new CtrlPDFPreview();
            }
            // The grid panel's children are hidden first, then the preview is made visible; added
            // to pnl_Main only once, it fills the panel and loads the PDF from PdfSavePath.
            SetpnlMainControlsVisible(false);
            GoodsPriceConsts.pdfPriceAttachment.Visible = true;
            if (!pnl_Main.Controls.Contains(GoodsPriceConsts.pdfPriceAttachment))
            {
                pnl_Main.Controls.Add(GoodsPriceConsts.pdfPriceAttachment);
            }
            GoodsPriceConsts.pdfPriceAttachment.LoadPDFFile(GoodsPriceConsts.PdfSavePath);
            GoodsPriceConsts.pdfPriceAttachment.Dock = DockStyle.Fill;
            GoodsPriceConsts.pdfPriceAttachment.Size = new Size(pnl_Main.Size.Width, pnl_Main.Size.Height);
            // The labels switch so that lbl_Edit leads back to the grid and CloseDoc knows the
            // preview is shown.
            lbl_ComposeFile.Visible = false;
            lbl_Edit.Visible = true;
            isOnPdfPage = true;
        }
        private void ClosePdf()
        {
            // Does nothing before a preview has been created.
            if (GoodsPriceConsts.pdfPriceAttachment != null)
            {
                GoodsPriceConsts.pdfPriceAttachment.ClosePDFFile();
            }
        }
        private void ReCalcRowPrice(SourceGrid.Grid grid, int rowIndex, int changeCellIndex)
        {
            try
            {
                if (rowIndex < 1) //不计算标题行
                {
                    return;
                }
                if (numberColIndex == -1 && taxRateForSapColIndex == -1)
                {
                    return;
                }
                string format = "0.##";
                bool isCalc = false;
                bool isCalcNoTaxPrice = false;
                //计算不含税合价还是计算含税合价                
                bool hasNotaxSingle = false;
                bool isCalcNotaxSinglePriceLabel = false;//是否计算了SAP分清单不含税单价
                if (noTaxSinglePriceColIndex != -1 && grid[rowIndex, noTaxSinglePriceColIndex] != null)
                {
                    hasNotaxSingle = true;
                    if (changeCellIndex.Equals(noTaxSinglePriceColIndex) || changeCellIndex.Equals(numberColIndex) || changeCellIndex.Equals(taxRateForSapColIndex))
                    {
                        if (taxRateForSapColIndex != -1 && grid[rowIndex, taxRateForSapColIndex] != null)
                        {
                            double notaxsingle = 0;
                            if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                                double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out notaxsingle);
                            double taxrate = 0;
                            if (grid[rowIndex, taxRateForSapColIndex].Value != null)
                                double.TryParse(grid[rowIndex, taxRateForSapColIndex].Value.ToString(), out taxrate);
                            double bftaxrate = 0;
                            if (!isTaxRateHasPercent)
                            {
                                string newTaxRate = taxrate.ToString("0.##");
                                grid[rowIndex, taxRateForSapColIndex].Value = newTaxRate;
                                bftaxrate = Convert.ToDouble(newTaxRate);
                            }
                            else
                            {
                                string newTaxRate = System.Math.Round(taxrate).ToString();
                                grid[rowIndex, taxRateForSapColIndex].Value = newTaxRate;
                                bftaxrate = Convert.ToDouble(newTaxRate);
                            }
                            string newNotaxSingle = notaxsingle.ToString(format);
                            grid[rowIndex, noTaxSinglePriceColIndex].Value = newNotaxSingle;
                            double bfnotaxsingle = Convert.ToDouble(newNotaxSingle);
                            if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                            {
                                if (isTaxRateHasPercent)
                                {
                                    grid[rowIndex, singlePriceColIndex].Value = (bfnotaxsingle * (1 + bftaxrate / 100)).ToString(format);
                                }
                                else
                                {
                                    grid[rowIndex, singlePriceColIndex].Value = (bfnotaxsingle * (1 + bftaxrate)).ToString(format);
                                }
                            }
                            isCalcNotaxSinglePriceLabel = true;
                        }
                    }
                }
                if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null && !isCalcNotaxSinglePriceLabel)
                {
                    if (changeCellIndex.Equals(singlePriceColIndex) || changeCellIndex.Equals(numberColIndex) || changeCellIndex.Equals(taxRateForSapColIndex))
                    {
                        if (taxRateForSapColIndex != -1 && grid[rowIndex, taxRateForSapColIndex] != null)
                        {
                            if (noTaxSinglePriceColIndex != -1)
                            {
                                double bfsingle = 0;
                                if (grid[rowIndex, singlePriceColIndex].Value != null)
                                    double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out bfsingle);
                                double taxrate = 0;
                                if (grid[rowIndex, taxRateForSapColIndex].Value != null)
                                    double.TryParse(grid[rowIndex, taxRateForSapColIndex].Value.ToString(), out taxrate);
                                double bftaxrate = 0;
                                if (!isTaxRateHasPercent)
                                {
                                    string newTaxRate = taxrate.ToString("0.##");
                                    grid[rowIndex, taxRateForSapColIndex].Value = newTaxRate;
                                    bftaxrate = Convert.ToDouble(newTaxRate);
                                }
                                else
                                {
                                    string newTaxRate = System.Math.Round(taxrate).ToString();
                                    grid[rowIndex, taxRateForSapColIndex].Value = newTaxRate;
                                    bftaxrate = Convert.ToDouble(newTaxRate);
                                }
                                string newSinglePrice = bfsingle.ToString(format);
                                grid[rowIndex, singlePriceColIndex].Value = newSinglePrice;
                                double newbfsingle = Convert.ToDouble(newSinglePrice);
                                if (noTaxSinglePriceColIndex != -1 && grid[rowIndex, noTaxSinglePriceColIndex] != null)
                                {
                                    if (bftaxrate.Equals(0))
                                    {
                                        grid[rowIndex, noTaxSinglePriceColIndex].Value = newbfsingle.ToString(format);
                                    }
                                    else
                                    {
                                        if (isTaxRateHasPercent)
                                        {
                                            grid[rowIndex, noTaxSinglePriceColIndex].Value = (newbfsingle / (1 + bftaxrate / 100)).ToString(format);
                                        }
                                        else
                                        {
                                            grid[rowIndex, noTaxSinglePriceColIndex].Value = (newbfsingle / (1 + bftaxrate)).ToString(format);
                                        }
                                    }
                                }
                                hasNotaxSingle = true;
                            }
                        }
                    }
                }
                //计算不含税
                if (numberColIndex != -1 && grid[rowIndex, numberColIndex] != null)
                {
                    isCalcNoTaxPrice = true;
                    double number = 0;
                    if (grid[rowIndex, numberColIndex].Value != null)
                        double.TryParse(grid[rowIndex, numberColIndex].Value.ToString(), out number);
                    if (hasNotaxSingle)
                    {
                        double notaxsingle = 0;
                        if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                            double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out notaxsingle);
                        string bf = notaxsingle.ToString(format);
                        grid[rowIndex, noTaxSinglePriceColIndex].Value = bf;
                        double newbfsingle = Convert.ToDouble(bf);
                        if (noTaxPriceColIndex != -1 && grid[rowIndex, noTaxPriceColIndex] != null)
                        {
                            isCalc = true;
                            string bf1 = (newbfsingle * number).ToString(format);
                            grid[rowIndex, noTaxPriceColIndex].Value = bf1;
                        }
                    }

                    if (singlePriceColIndex != -1 && grid[rowIndex, singlePriceColIndex] != null)
                    {
                        double singlePrice = 0;
                        if (grid[rowIndex, singlePriceColIndex].Value != null)
                            double.TryParse(grid[rowIndex, singlePriceColIndex].Value.ToString(), out singlePrice);
                        string bf = singlePrice.ToString(format);
                        grid[rowIndex, singlePriceColIndex].Value = bf;
                        double newsinglePrice = Convert.ToDouble(bf);
                        if (priceColIndex != -1 && grid[rowIndex, priceColIndex] != null)
                        {
                            isCalc = true;
                            grid[rowIndex, priceColIndex].Value = (newsinglePrice * number).ToString(format);
                        }
                    }
                }
                if (!isCalc)
                {
                    if (priceColIndex != -1)
                    {
                        if (!isCalcNoTaxPrice)
                        {
                            if (noTaxPriceColIndex != -1)
                            {
                                if (taxRateForSapColIndex != -1 && grid[rowIndex, taxRateForSapColIndex] != null)
                                {
                                    double taxrate = 0;
                                    if (grid[rowIndex, taxRateForSapColIndex].Value != null)
                                        double.TryParse(grid[rowIndex, taxRateForSapColIndex].Value.ToString(), out taxrate);
                                    double notaxprice = 0;
                                    if (grid[rowIndex, noTaxPriceColIndex].Value != null)
                                        double.TryParse(grid[rowIndex, noTaxPriceColIndex].Value.ToString(), out notaxprice);
                                    double bftaxrate = 0;
                                    if (!isTaxRateHasPercent)
                                    {
                                        string newTaxRate = taxrate.ToString("0.##");
                                        grid[rowIndex, taxRateForSapColIndex].Value = newTaxRate;
                                        bftaxrate = Convert.ToDouble(newTaxRate);
                                    }
                                    else
                                    {
                                        string newTaxRate = System.Math.Round(taxrate).ToString();
                                        grid[rowIndex, taxRateForSapColIndex].Value = newTaxRate;
                                        bftaxrate = Convert.ToDouble(newTaxRate);
                                    }
                                    string newNotaxPrice = notaxprice.ToString(format);
                                    grid[rowIndex, noTaxPriceColIndex].Value = newNotaxPrice;
                                    double newbfnotaxprice = Convert.ToDouble(newNotaxPrice);
                                    if (grid[rowIndex, priceColIndex] != null)
                                    {
                                        if (isTaxRateHasPercent)
                                        {
                                            isCalc = true;
                                            grid[rowIndex, priceColIndex].Value = (newbfnotaxprice * ((bftaxrate / 100) + 1)).ToString(format);
                                        }
                                        else
                                        {
                                            isCalc = true;
                                            grid[rowIndex, priceColIndex].Value = (newbfnotaxprice * (bftaxrate + 1)).ToString(format);
                                        }
                                    }
                                }
                            }
                        }
                        if (hasNotaxSingle && isCalcNoTaxPrice)
                        {
                            if (taxRateForSapColIndex != -1 && grid[rowIndex, taxRateForSapColIndex] != null)
                            {
                                double number = 0;
                                if (grid[rowIndex, numberColIndex].Value != null)
                                    double.TryParse(grid[rowIndex, numberColIndex].Value.ToString(), out number);
                                double taxrate = 0;
                                if (grid[rowIndex, taxRateForSapColIndex].Value != null)
                                    double.TryParse(grid[rowIndex, taxRateForSapColIndex].Value.ToString(), out taxrate);
                                double notaxsingle = 0;
                                if (grid[rowIndex, noTaxSinglePriceColIndex].Value != null)
                                    double.TryParse(grid[rowIndex, noTaxSinglePriceColIndex].Value.ToString(), out notaxsingle);
                                double bftaxrate = 0;
                                if (!isTaxRateHasPercent)
                                {
                                    string newTaxRate = taxrate.ToString("0.##");
                                    grid[rowIndex, taxRateForSapColIndex].Value = newTaxRate;
                                    bftaxrate = Convert.ToDouble(newTaxRate);
                                }
                                else
                                {
                                    string newTaxRate = System.Math.Round(taxrate).ToString();
                                    grid[rowIndex, taxRateForSapColIndex].Value = newTaxRate;
                                    bftaxrate = Convert.ToDouble(newTaxRate);
                                }
                                string newNotaxSingle = notaxsingle.ToString(format);
                                grid[rowIndex, noTaxSinglePriceColIndex].Value = newNotaxSingle;
                                double newbfnotaxsingle = Convert.ToDouble(newNotaxSingle);
                                if (grid[rowIndex, priceColIndex] != null)
                                {
                                    if (isTaxRateHasPercent)
                                    {
                                        isCalc = true;
                                        grid[rowIndex, priceColIndex].Value = (number * newbfnotaxsingle * (bftaxrate + 1)).ToString(format);
                                    }
                                    else
                                    {
                                        isCalc = true;
                                        grid[rowIndex, priceColIndex].Value = (number * newbfnotaxsingle * ((bftaxrate / 100) + 1)).ToString(format);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog(ex.Message, ex);
            }
        }
        private void lbl_Edit_Click(object sender, EventArgs e)
        {
            // Returns from the preview to the grid by showing all pnl_Main children and swapping
            // the labels back.
            SetpnlMainControlsVisible(true);
            if (GoodsPriceConsts.pdfPriceAttachment != null)
            {
                GoodsPriceConsts.pdfPriceAttachment.Visible = true;
            }
            isOnPdfPage = false;
            lbl_ComposeFile.Visible = true;
            lbl_Edit.Visible = false;
        }
        private void lbl_ComposeFile_Click(object sender, EventArgs e)
        {
            // Moving the selection to cell (1,10) ends any edit in progress before the PDF is
            // generated.
            gridPrice.Selection.Focus(new Position(1, 10), false);
            // The host hears "processing" first and then "success" or "failed", depending on
            // whether generation recorded success.
            transfer?.Invoke("processing");
            LoadHelper.ShowMsg(showMsg =>
            {
                showMsg.Message = "正在生成PDF文件...";
                SavePdfFile();
            });
            // SavePdfFile sets IsHaveWaterMark to "false" on success, so after a fresh generation
            // this shows the preview.
            if (GoodsPriceConsts.bidFileIndexItem.IsFillSuccess && GoodsPriceConsts.bidFileIndexItem.IsHaveWaterMark == "false")
            {
                ShowPdfui();
                transfer?.Invoke("success");
            }
            else
            {
                transfer?.Invoke("failed");
            }
        }
        private void FrmMain_Load(object sender, EventArgs e)
        {
            // The grid is built on the first Load only, with the index item's name as the title.
            // The change flag is then cleared, so building the grid does not count as an edit.
            if (!isLoaded)
            {
                isLoaded = !isLoaded;
                lbl_Name.Text = (string)GoodsPriceConsts.bidFileIndexItem.Name;
                InitControl();
                //设置购物报价表操作时数据未修改
                GoodsPriceConsts.IsDataChanged = false;
            }
        }
        private void lbl_ImportExcel_Click(object sender, EventArgs e)
        {
            //在Excel导入中，SAP分清单隐藏及可见设置无效
            var tempVisibleColList = visibleColList.DeepCloneBySerialize();
            // The three SAP tax columns are left out of the visible list passed to the import,
            // whatever their stored visibility is.
            if (taxRateForSapColIndex != -1)
            {
                tempVisibleColList.Remove(taxSelectedColIndex);
                tempVisibleColList.Remove(taxRateForSapColIndex);
                tempVisibleColList.Remove(taxNumberForSapColIndex);
            }
            // Imported cells go through SetIndertRowCell so they get the same editors and
            // editability as loaded cells, and any import marks the data changed.
            SourceGridDirector.ImportExcel<ConductBidding>(gridPrice, this, SourceGridEnum.GOODS_PRICE, numberColIndex, tempVisibleColList, editColList,null, SetIndertRowCell);
            GoodsPriceConsts.IsDataChanged = true;
        }
        private void lbl_ExportModel_Click(object sender, EventArgs e)
        {
            //SAP清单对应的隐藏列也要进行导出
            var tempNotVisibleCol = notVisibleColList.DeepCloneBySerialize();
            // The three SAP tax columns are added to the hidden list passed to the template
            // export, together with the columns already marked not visible.
            if (taxRateForSapColIndex != -1)
            {
                tempNotVisibleCol.Add(taxSelectedColIndex);
                tempNotVisibleCol.Add(taxRateForSapColIndex);
                tempNotVisibleCol.Add(taxNumberForSapColIndex);
            }
            // The template is built from the detail file on disk, so edits not yet saved to it are
            // not included.
            SourceGridDirector.ExportExcel<ConductBidding>(this, SourceGridEnum.GOODS_PRICE, this.priceXmlPath, (string)GoodsPriceConsts.bidFileIndexItem.Name, tempNotVisibleCol, "01",-1,notEditColList);
        }
    }
}
