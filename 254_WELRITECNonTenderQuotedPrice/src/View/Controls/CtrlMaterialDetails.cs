/*
 * Shows the line items of a non-tender quote in an editable list and keeps their prices and totals
 * in step with the shared BasePriceInfo. InitializeData stores that object and decides from its
 * status and end time whether editing is allowed. It then starts two background threads that fetch
 * attachment lists and hand their results back to the UI thread through Invoke. Users set the unit
 * price and the fastest delivery date either in place or by importing an Excel sheet keyed by line
 * number. Both paths recompute each line total and OfferTotal and then raise
 * DeleEditFinishingEvent. Export, attachment viewing and quote-sheet download run through dialogs
 * and the hidden loader and transfer controls.
 */
using Comm.Library.Log;
using WELRITEC.CommonMessage;
using WELRITEC.NonTenderQuotedPrice.Common;
using WELRITEC.NonTenderQuotedPrice.Controller;
using WELRITEC.ProjectManager.NonTender.Models.QuotedPriceModels;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WELRITEC.NonTenderQuotedPrice.View.Controls
{
    public partial class CtrlMaterialDetails : UserControl
    {
        /// <summary>
        /// Set by InitializeData and read by every handler and background thread here.
        /// CtrlMaterialDetails_Load dereferences it without a check, so InitializeData must run
        /// before the control loads.
        /// </summary>
        private BasePriceInfo _basePriceInfo = null;
        /// <summary>
        /// Holds the tip created most recently by ShowTip; each call replaces it with a new
        /// instance.
        /// </summary>
        private FrmToolTip ftt;
        /// <summary>
        /// Written only by InitializeUI; when it is false, CellEditStarting cancels every edit.
        /// </summary>
        private bool _IsPriceEditor = true; //pc报价状态

        /// <summary>
        /// Raised with no arguments after a price edit or an import has updated the line totals and
        /// OfferTotal, so a subscriber can recompute its summary figures.
        /// </summary>
        public delegate void DeleEditFinishing();
        public event DeleEditFinishing DeleEditFinishingEvent;

        /// <summary>
        /// Quote-sheet files fetched by OfferFileData on a background thread; LRComSign_Click uses
        /// only the first entry.
        /// </summary>
        private List<FilesInfo> _FilesInfoList = null;
        public CtrlMaterialDetails()
        {
            InitializeComponent();
            // Gives the attachment column its own renderer, so its text is drawn in the colour
            // returned by OlvColumnForeColor.
            OlvColumnForeColor olvColumnForeColor = new OlvColumnForeColor();
            olvColumnForeColor.GetForegroundColor();
            olvFileName.Renderer = olvColumnForeColor;
        }

        /// <summary>
        /// 填充数据
        /// </summary>
        /// <param name="basePriceInfo"></param>
        public void InitializeData(BasePriceInfo basePriceInfo)
        {
            _basePriceInfo = basePriceInfo;
            if (_basePriceInfo != null)
            {
                // InitStatusByEndTime runs after InitUIStatus because it can only disable editing.
                // A passed deadline therefore overrides any status, while an end time that is
                // unparsable or still ahead leaves the status decision in place.
                InitUIStatus(_basePriceInfo.UseStatus);

                InitStatusByEndTime(_basePriceInfo.QuoteEndTime);

                //获取报价单文件
                System.Threading.Thread offThread = new System.Threading.Thread(OfferFileData);
                // The quote-sheet lookup runs off the UI thread; when it finishes, OfferFileData
                // shows or hides LRComSign through Invoke.
                offThread.IsBackground = true;
                offThread.Start();

                // Attachment lookups start only when there are line items; with an empty list the
                // currency label keeps its designer text.
                if (_basePriceInfo.SubjectInfoList != null && _basePriceInfo.SubjectInfoList.Count > 0)
                {
                    lRCurrency.Text = _basePriceInfo.CurrencyStr;

                    System.Threading.Thread Thread = new System.Threading.Thread(GetSubjectInfoFileData);
                    Thread.IsBackground = true;
                    Thread.Start();
                }
            }
            else
            {
                MessageBox.Show(this, "行项目信息空，请稍后重新进入项目。", "消息");
            }
        }

        /// <summary>
        /// 根据项目状态，显示
        /// </summary>
        /// <param name="useStatus"></param>
        private void InitUIStatus(string useStatus)
        {
            // Only status "01" disables editing. "00", "02" and any other value, null included,
            // fall through to enabling it.
            switch (useStatus)
            {
                case "00":
                    //待报价
                    InitializeUI(true);
                    break;
                case "01":
                    //已截止
                    InitializeUI(false);
                    break;
                case "02":
                    //已报价
                    InitializeUI(true);
                    break;
                default:
                    InitializeUI(true);
                    break;
            }
        }

        /// <summary>
        /// 根据当前时间判断项目状态
        /// </summary>
        /// <param name="quoteEndTime"></param>
        private void InitStatusByEndTime(string quoteEndTime)
        {
            // Compares against the server time held by GlobalTimer, not the local clock.
            DateTime nowTime = WELRITEC.GlobalTimer.GlobalTimer._ServerTime;
            DateTime tempTime;
            // An end time that fails to parse, or one not yet passed, leaves the state set by
            // InitUIStatus untouched; this method never re-enables editing.
            if (DateTime.TryParse(quoteEndTime, out tempTime))
            {
                if (nowTime > tempTime)
                {
                    //已截止
                    InitializeUI(false);
                }
            }
        }

        /// <summary>
        /// 导入按钮和提示的隐藏和显示
        /// </summary>
        public void InitializeUI(bool isEnabled)
        {
            // Disabling the import label and clearing _IsPriceEditor together blocks both ways of
            // changing prices, import and in-place editing. The orange tip is shown only while
            // quoting is open.
            LRImportExcel.Enabled = isEnabled;
            labelRTip.Visible = isEnabled;
            _IsPriceEditor = isEnabled;
        }

        /// <summary>
        /// 获取行项目文件信息
        /// </summary>
        private void GetSubjectInfoFileData()
        {
            try
            {
                string strMsg = "";
                MessageInfo messageInfo = new MessageInfo();
                // Makes one controller call per line item, so n items cost n sequential requests
                // on this background thread.
                for (int i = _basePriceInfo.SubjectInfoList.Count - 1; i >= 0; i--)
                {
                    List<FilesInfo> arrayList = NonTenderQuotedPriceController.Instance.getFileDetaillist(_basePriceInfo.SubjectInfoList[i].PlanDetailId, Consts.FileTypeNnum.prot_procurement_plan_detail_attr_base.ToString(), _basePriceInfo.TenderId, ref strMsg, ref messageInfo);
                    if (arrayList != null && arrayList.Count > 0)
                    {
                        _basePriceInfo.SubjectInfoList[i].FileInfolist = arrayList;
                        // For example, three files give the label "查看(3)". CellClick opens the
                        // file list only when FileInfolist has entries.
                        _basePriceInfo.SubjectInfoList[i].FileName = "查看(" + arrayList.Count + ")";
                    }
                    else
                    {
                        _basePriceInfo.SubjectInfoList[i].FileName = "";
                    }
                }

                // Skips the UI update when the control has no window handle yet or was disposed
                // while the lookups ran. Any exception, including one from Invoke, ends in the log
                // below.
                if (!this.IsHandleCreated || this.IsDisposed) return;
                this.Invoke(new MethodInvoker(() =>
                {
                    if (_basePriceInfo.SubjectInfoList.Count > 0)
                    {
                        // Assigning Objects on the UI thread refreshes the rows so the new
                        // attachment labels appear. CtrlMaterialDetails_Load assigns the same list
                        // earlier.
                        olvSubjectInfo.Objects = _basePriceInfo.SubjectInfoList;
                    }
                }));
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取行项目附件信息异常：", ex);
            }
        }

        /// <summary>
        /// 单元格开始编辑
        /// </summary>
        private void olvSubjectInfo_CellEditStarting(object sender, CellEditEventArgs e)
        {
            try
            {
                // Editing is blocked entirely once InitializeUI(false) has run.
                if (!_IsPriceEditor)
                {
                    e.Cancel = true;
                    return;
                }
                var model = e.RowObject;
                if (model != null)
                {
                    SubjectInfo obj = (SubjectInfo)model;
                    if (e.Column.AspectName == "TaxUnitPrice")
                    {
                        #region
                        TextBox tbEdit = new TextBox();
                        // Shortcuts are disabled so pasting through the context menu or Ctrl+V
                        // cannot bypass the KeyPress filter.
                        tbEdit.ShortcutsEnabled = false;
                        // Removing the handler before adding it keeps exactly one subscription of
                        // the price filter.
                        tbEdit.KeyPress -= olvSubjectInfoTaxUnitPrice_KeyPress;
                        tbEdit.KeyPress += olvSubjectInfoTaxUnitPrice_KeyPress;
                        // A height of 30 matches the list's RowHeight, so the editor covers the
                        // cell.
                        tbEdit.Bounds = new System.Drawing.Rectangle(e.CellBounds.X, e.CellBounds.Y, e.Column.Width, 30);
                        if (e.Value != null)
                        {
                            tbEdit.Text = e.Value.ToString();
                        }
                        else
                        {
                            tbEdit.Text = "";
                        }
                        e.Control = tbEdit;
                        #endregion
                    }
                    else if (e.Column.AspectName == "FastestDeliveryDate")
                    {
                        #region
                        DateTimePicker dtpEdit = new DateTimePicker();
                        // The picker shows dates as yyyy-MM-dd, the same format CellEditFinishing
                        // stores back.
                        dtpEdit.CustomFormat = "yyyy-MM-dd";
                        dtpEdit.Format = DateTimePickerFormat.Custom;
                        dtpEdit.Bounds = new System.Drawing.Rectangle(e.CellBounds.X, e.CellBounds.Y, e.Column.Width, 30);
                        if (e.Value != null)
                        {
                            dtpEdit.Text = e.Value.ToString();
                        }
                        else
                        {
                            dtpEdit.Text = "";
                        }
                        e.Control = dtpEdit;
                        #endregion
                    }
                    else
                    {
                        // Every other column is read-only here, including the attachment column,
                        // which the designer leaves editable.
                        e.Cancel = true;
                    }
                }
            }
            catch
            {
                // Any failure, such as a row object that is not a SubjectInfo, silently cancels
                // the edit.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 报价编辑回调事件
        /// </summary>
        private void olvSubjectInfoTaxUnitPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, the decimal point and Backspace (char 8) get through; every other key
            // is swallowed in the else branch.
            if ((Char.IsNumber(e.KeyChar)) || (e.KeyChar == '.') || (e.KeyChar == (char)8) || (e.KeyChar == '.'))
            {
                e.Handled = false;
                int decIndex = 0;
                int intIndex = 0;
                int decPointIndex = -1;
                bool hasPoint = false;
                // Scans the current text once. decIndex counts points, decPointIndex records the
                // last point's position, and intIndex counts digits from the point onward, but
                // only when the key is neither Backspace nor '.'.
                for (int i = 0; i < ((TextBox)sender).Text.Length; i++)
                {
                    if (((TextBox)sender).Text[i] == '.')
                    {
                        decIndex = decIndex + 1;
                        hasPoint = true;
                        decPointIndex = i;
                    }
                    if (hasPoint)
                    {
                        if (Char.IsNumber(((TextBox)sender).Text[i]) && e.KeyChar != (char)8 && e.KeyChar != '.')
                        {
                            intIndex = intIndex + 1;
                        }
                    }
                    // A second point is refused unless the current selection contains the existing
                    // one, so typing '.' over a selected point replaces it.
                    if (decIndex >= 1)
                    {
                        if (e.KeyChar == '.')
                            if (((TextBox)sender).SelectedText.IndexOf('.') == -1)
                                e.Handled = true;
                    }
                    // Before any point is seen, a new point is refused when more than two
                    // characters would follow it. With text "12345" and the caret at 2, 5 - 2 - 0
                    // = 3 and the key is rejected; with the caret at 3 it is accepted, giving
                    // "123.45".
                    if (!hasPoint)
                    {
                        if (e.KeyChar == '.')
                            if (((TextBox)sender).Text.Length - ((TextBox)sender).SelectionStart - ((TextBox)sender).SelectedText.Length > 2)
                                e.Handled = true;
                    }
                    // Once six digits follow the point, a further digit typed after the point with
                    // nothing selected is rejected. For example, "1.123456" with the caret at the
                    // end refuses "7", while Backspace and digits before the point still work.
                    if (intIndex == 6)
                    {
                        if (((TextBox)sender).SelectionStart > ((TextBox)sender).Text.IndexOf('.') && ((TextBox)sender).SelectedText.Length == 0 && e.KeyChar != '.' && e.KeyChar != (char)8)
                            e.Handled = true;
                    }
                }
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 数据编辑完成回调事件
        /// </summary>
        private void olvSubjectInfo_CellEditFinishing(object sender, CellEditEventArgs e)
        {
            try
            {
                var model = e.RowObject;
                if (model != null)
                {
                    SubjectInfo obj = (SubjectInfo)model;
                    if (e.Column.AspectName == "TaxUnitPrice")
                    {
                        // An empty price cancels the edit and shows a tip beside the cell.
                        if (string.IsNullOrEmpty(e.NewValue.ToString()))
                        {
                            ShowTip("含税单价不能为空，请调整。", e.CellBounds.X, e.CellBounds.Y);
                            e.Cancel = true;
                            return;
                        }
                        decimal singlePrice;
                        // TryParse leaves zero on failure, so a price or Quantity that does not
                        // parse gives a line total of 0, while the raw text is still stored in
                        // TaxUnitPrice.
                        decimal.TryParse(e.NewValue.ToString(), out singlePrice);
                        decimal quantity;
                        decimal.TryParse(obj.Quantity, out quantity);
                        obj.TaxUnitPrice = e.NewValue.ToString();
                        // For example, Quantity "3" and price "12.5" give "37.500000"; the f6
                        // format always keeps six decimals.
                        obj.SingleTotalOfferPrice = (quantity * singlePrice).ToString("f6");
                        decimal total = 0;
                        // Sums every line's stored total, counting unpriced lines as 0, so
                        // OfferTotal covers the whole list after each edit.
                        foreach (SubjectInfo subjectInfo in _basePriceInfo.SubjectInfoList)
                        {
                            decimal tempPrice;
                            decimal.TryParse(subjectInfo.SingleTotalOfferPrice, out tempPrice);
                            total += tempPrice;
                        }
                        _basePriceInfo.OfferTotal = total.ToString("f6");
                        //重新计算报价信息统计数据
                        if (DeleEditFinishingEvent != null)
                        {
                            DeleEditFinishingEvent();
                        }
                    }
                    else if (e.Column.AspectName == "FastestDeliveryDate")
                    {
                        if (string.IsNullOrEmpty(e.NewValue.ToString()))
                        {
                            ShowTip("最快交货时间不能为空，请调整。", e.CellBounds.X, e.CellBounds.Y);
                            e.Cancel = true;
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(e.NewValue.ToString()))
                            {
                                // Normalises the picker's value to yyyy-MM-dd. A value
                                // Convert.ToDateTime cannot read throws and lands in the catch
                                // below, which shows the message.
                                obj.FastestDeliveryDate = Convert.ToDateTime(e.NewValue.ToString()).ToString("yyyy-MM-dd");
                            }

                        }
                    }
                    else
                    {
                        // Other columns do not reach here in normal use, because CellEditStarting
                        // cancels them.
                        e.Cancel = true;
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 弹窗提示
        /// </summary>
        /// <param name="strTip"></param>
        /// <param name="pointX"></param>
        /// <param name="pointY"></param>
        private void ShowTip(string strTip, int pointX, int pointY)
        {
            // The tip is a non-top-level form hosted inside the list view, so its Location is
            // relative to the list. Subtracting the tip's own width from the cell's X places it to
            // the left of the cell.
            ftt = new FrmToolTip();
            ftt.TopLevel = false;
            ftt.Parent = olvSubjectInfo;
            ftt.showtip(strTip);
            ftt.Location = new System.Drawing.Point((pointX - ftt.Size.Width), pointY);
            ftt.Show();
        }

        /// <summary>
        /// 不可编辑的列显示灰色背景
        /// </summary>
        private void olvSubjectInfo_BeforeSubItemPaint(object sender, ref System.Drawing.Color backColor, OLVColumn column)
        {
            // Indexes follow the Columns order set in the designer: 7 is the attachment column, 8
            // the tax-inclusive unit price and 10 the fastest delivery date. Those keep the
            // default background and every other column is painted grey, so reordering the columns
            // requires updating these numbers.
            if (column.Index != 7 && column.Index != 8 && column.Index != 10)
            {
                backColor = System.Drawing.Color.FromArgb(240, 240, 240);
            }
        }

        /// <summary>
        /// 列表单击事件处理
        /// </summary>
        private void olvSubjectInfo_CellClick(object sender, CellClickEventArgs e)
        {
            try
            {
                // The attachment column opens a modal list of that line's files under a folder
                // path built from the pack, stage and line Id; a line without files only writes a
                // log entry.
                if (e.Column.AspectName == "FileName")
                {
                    SubjectInfo obj = e.Item.RowObject as SubjectInfo;
                    if (obj != null && obj.FileInfolist != null && obj.FileInfolist.Count > 0)
                    {
                        //文件保存相对路径
                        string ossKeyForder = NonTenderQuotedPriceController.Instance.GetNonTenderQuotedPriceFilePath(_basePriceInfo.PackId, _basePriceInfo.stageId, obj.Id, Consts.subjectInfoFile);

                        FrmSubjectFileInfo frm = new FrmSubjectFileInfo(obj.FileInfolist, obj.PurchaseNo, ossKeyForder);
                        frm.ShowDialog(this);
                    }
                    else
                    {
                        LogHelper.WriteLog("附件信息空。");
                    }
                }
                else if (e.Column.AspectName == "TaxUnitPrice" || e.Column.AspectName == "FastestDeliveryDate")
                {
                    if (!_IsPriceEditor) return;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// 文件传输完成
        /// </summary>
        /// <param name="fileName"></param>
        private void FrmFileUpAndDowm_DeleFileTranOverEvent(string fileName, string fileTransferType)
        {
            // "00" marks an upload; any other type is treated as a download whose local file is
            // then opened.
            if (fileTransferType == "00")
            {
                MessageBox.Show(this, "文件上传成功。", "消息");
            }
            else
            {
                if (System.IO.File.Exists(fileName))
                {
                    string extensionName = System.IO.Path.GetExtension(fileName);
                    // The extension is compared in lower case, so ".ENC" is refused too; other
                    // files open in a modal PDF viewer titled as a quote sheet.
                    if (extensionName.ToLower() == ".enc")
                    {
                        MessageBox.Show(this, "该文件已加密，无法查看。", "消息");
                        return;
                    }
                    BaseLibrary.FrmShowPDF frmShowFile = new BaseLibrary.FrmShowPDF(fileName, "报价单");
                    frmShowFile.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 文件传输异常
        /// </summary>
        private void FrmFileUpAndDowm_DeleFileTranExceptionEvent(string fileTransferType)
        {
            // Uses the same "00" upload code as the completion handler to choose the message.
            if (fileTransferType == "00")
            {
                MessageBox.Show(this, "文件上传失败，请稍后重试。", "消息");
            }
            else
            {
                MessageBox.Show(this, "文件下载失败，请稍后重试。", "消息");
            }
        }

        private void CtrlMaterialDetails_Load(object sender, EventArgs e)
        {
            // This handler does not check _basePriceInfo for null, so InitializeData has to run
            // before the Load event. The background lookup later reassigns the list once the
            // attachment labels are filled.
            if (_basePriceInfo.SubjectInfoList != null && _basePriceInfo.SubjectInfoList.Count > 0)
            {
                olvSubjectInfo.Objects = _basePriceInfo.SubjectInfoList;
            }
        }

        private void LRComSign_Click(object sender, EventArgs e)
        {
            try
            {
                string fileFullPath = "";
                // Only the first file is used. OfferFileData makes this label visible only when
                // the list has at least one file, and an empty FileUrl gives the missing-file
                // message.
                if (_FilesInfoList != null && !string.IsNullOrEmpty(_FilesInfoList[0].FileUrl))
                {
                    string ossKeyForder = NonTenderQuotedPriceController.Instance.GetNonTenderQuotedPriceFilePath(_basePriceInfo.PackId, _basePriceInfo.stageId, "", Consts.quotedPriceFile);
                    fileFullPath = System.IO.Path.Combine(ossKeyForder, _FilesInfoList[0].FileName);
                    //文件下载
                    ctrlFileUpAndDowm.Visible = true;
                    // Passes "01", the code the handlers below treat as a download.
                    ctrlFileUpAndDowm.Init("01");
                    ctrlFileUpAndDowm.DownLoadFile(fileFullPath, _FilesInfoList[0].FileUrl);
                    // Each handler is removed before it is added, so repeated clicks leave a
                    // single subscription and one completion message per download.
                    ctrlFileUpAndDowm.DeleFileDownloadTranOverEvent -= FrmFileUpAndDowm_DeleFileTranOverEvent;
                    ctrlFileUpAndDowm.DeleFileTranExceptionEvent -= FrmFileUpAndDowm_DeleFileTranExceptionEvent;

                    ctrlFileUpAndDowm.DeleFileDownloadTranOverEvent += FrmFileUpAndDowm_DeleFileTranOverEvent;
                    ctrlFileUpAndDowm.DeleFileTranExceptionEvent += FrmFileUpAndDowm_DeleFileTranExceptionEvent;
                }
                else
                {
                    MessageBox.Show(this, "文件信息缺失，请稍后重试。", "消息");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("查看报价单文件异常：", ex);
                MessageBox.Show(this, "查看报价单文件异常，请稍后重试。", "消息");
            }
        }
        /// <summary>
        /// 获取报价单附件信息
        /// </summary>
        private void OfferFileData()
        {
            try
            {
                string strMsg = "";
                MessageInfo messageInfo = new MessageInfo();
                // Looks up files by OfferId with an empty tender id, unlike the per-line lookup,
                // and keeps the result for LRComSign_Click.
                _FilesInfoList = NonTenderQuotedPriceController.Instance.getFileDetaillist(_basePriceInfo.OfferId, Consts.FileTypeNnum.prot_procurement_offer_template_base.ToString(), "", ref strMsg, ref messageInfo);
                if (_FilesInfoList != null && _FilesInfoList.Count > 0)
                {
                    // Both branches marshal to the UI thread because LRComSign belongs to it; a
                    // control with no handle, or one already disposed, skips the update.
                    if (!this.IsHandleCreated || this.IsDisposed) return;
                    this.Invoke(new MethodInvoker(() =>
                    {
                        LRComSign.Visible = true;
                    }));
                }
                else
                {
                    if (!this.IsHandleCreated || this.IsDisposed) return;
                    this.Invoke(new MethodInvoker(() =>
                    {
                        LRComSign.Visible = false;
                    }));
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取报价单文件异常：", ex);
            }
        }

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LRExportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Title = "请选择要导出的文件路径";
                sfd.Filter = "Excel文件（*.xls）|*.xls";
                sfd.FileName = "报价物资明细";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // Stored in the shared filePath field because the thread entry point takes no
                    // arguments.
                    filePath = sfd.FileName;
                    System.Threading.Thread Thread = new System.Threading.Thread(SetDictionaryData);
                    Thread.IsBackground = true;
                    Thread.Start();
                    // The loader is shown after the thread starts. SetDictionaryData's Invoke
                    // cannot run until this handler returns to the message loop, so the loader is
                    // hidden only afterwards.
                    ExportFileLoding.Visible = true;
                }
            }
            catch (Exception ex)
            {
                ExportFileLoding.Visible = false;
                LogHelper.WriteLog("导出报价物资明细信息：", ex);
                MessageBox.Show(this, "导出报价物资明细失败，请稍后重试。", "消息");
            }
        }
        /// <summary>
        /// Target path for the export, written by LRExportExcel_Click before the export thread
        /// starts and read by SetDictionaryData.
        /// </summary>
        string filePath = "";
        private void SetDictionaryData()
        {
            string info = "";
            // The tender number is passed to the export wrapped in square brackets.
            string strTenderNo = "[" + _basePriceInfo.TenderNo + "]";
            if (!this.IsHandleCreated || this.IsDisposed) return;
            // All export work runs inside Invoke on the UI thread because ConvertToExcel reads the
            // list view; the background thread only waits for it.
            this.Invoke(new MethodInvoker(() =>
            {
                ExportFileLoding.Visible = false;
                // ConvertToExcel reports failure by returning false and putting the reason in
                // info, which is shown to the user.
                if (SubjectInfoToExcel.ConvertToExcel(null, olvSubjectInfo, strTenderNo, filePath, out info))
                {
                    if (MessageBox.Show("导出报价物资明细完成，是否打开导出文件所在的文件夹？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Opens Explorer on the folder that holds the exported file.
                        System.Diagnostics.Process.Start("explorer.exe", System.IO.Path.GetDirectoryName(filePath));
                    }
                }
                else
                {
                    MessageBox.Show(this, "导出报价物资明细失败：" + info, "消息");
                }
            }));
        }

        /// <summary>
        /// 导入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LRImportExcel_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Excel文件|*.xlsx;*.xls";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Import runs entirely on the UI thread inside this handler, reusing the
                    // export loader with different text.
                    ExportFileLoding.Visible = true;
                    ExportFileLoding.LoadingInfo = "正在报价物资明细...";
                    NPOI.SS.UserModel.IWorkbook workbook;
                    string filePath = dialog.FileName;
                    // The stream is closed right after WorkbookFactory.Create, which accepts both
                    // .xls and .xlsx; all later reads use the loaded workbook.
                    using (System.IO.FileStream fs = System.IO.File.Open(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                    {
                        workbook = NPOI.SS.UserModel.WorkbookFactory.Create(fs);
                    }
                    Dictionary<string, string[]> dicInfo = new Dictionary<string, string[]>();
                    //遍历所有Sheet
                    bool haveSheet = false;
                    for (int i = 0; i < workbook.NumberOfSheets; i++)
                    {
                        string sheetName = workbook.GetSheetName(i);
                        NPOI.SS.UserModel.ISheet sheet = workbook.GetSheet(sheetName);
                        // Only the first sheet whose name contains 报价物资明细 is read; the break below
                        // skips any later match.
                        if (sheetName.Contains("报价物资明细"))
                        {
                            haveSheet = true;
                            Dictionary<string, int> dicHeadFindIndex = new Dictionary<string, int>();
                            int rowCount = sheet.PhysicalNumberOfRows;
                            // Rows 0 and 1 are skipped, so data starts at row index 2.
                            for (int j = 2; j < rowCount; j++)
                            {
                                NPOI.SS.UserModel.IRow row = sheet.GetRow(j);
                                string[] rowData = new string[2];

                                // Cells 2, 8 and 10 are at the same positions as the line number,
                                // unit price and fastest delivery date columns in the list view's
                                // column order.
                                rowData[0] = GetCellValue(row.Cells[8]); //含税单价
                                rowData[1] = GetCellValue(row.Cells[10]); //交货日期

                                // Entries are keyed by the trimmed line number. A repeated line
                                // number makes Add throw, which aborts the whole import with the
                                // failure message.
                                dicInfo.Add(row.Cells[2].ToString().Trim(), rowData); //行项目编号
                            }
                            break;
                        }
                    }
                    if (!haveSheet)
                    {
                        ExportFileLoding.Visible = false;
                        MessageBox.Show(this, "导入的文件不存在报价物资明细表。", "消息");
                        return;
                    }
                    // Checks that each imported line number exists in the list. The first unknown
                    // one is reported and the check stops, but the import still goes on and that
                    // row is not applied.
                    bool isMore = true;
                    foreach (KeyValuePair<string, string[]> oo in dicInfo)
                    {
                        isMore = true;
                        foreach (SubjectInfo item in _basePriceInfo.SubjectInfoList)
                        {
                            if (item.PurchaseNo.Trim() == oo.Key.ToString())
                            {
                                isMore = false;
                            }
                        }

                        if (isMore)
                        {
                            MessageBox.Show(this, $"导入报价物资明细存在多余的行(行项目编号：{oo.Key.ToString()})", "消息");
                            break;
                        }
                    }
                    // Copies the price and date text from the sheet to each matching line without
                    // validating it, then recomputes that line's total as CellEditFinishing does.
                    // Lines absent from the sheet keep their values.
                    for (int i = _basePriceInfo.SubjectInfoList.Count - 1; i >= 0; i--)
                    {
                        foreach (KeyValuePair<string, string[]> oo in dicInfo)
                        {
                            if (_basePriceInfo.SubjectInfoList[i].PurchaseNo.Trim() == oo.Key.ToString())
                            {
                                _basePriceInfo.SubjectInfoList[i].TaxUnitPrice = oo.Value[0];
                                _basePriceInfo.SubjectInfoList[i].FastestDeliveryDate = oo.Value[1];

                                decimal singlePrice;
                                decimal.TryParse(_basePriceInfo.SubjectInfoList[i].TaxUnitPrice, out singlePrice);
                                decimal quantity;
                                decimal.TryParse(_basePriceInfo.SubjectInfoList[i].Quantity, out quantity);
                                _basePriceInfo.SubjectInfoList[i].SingleTotalOfferPrice = (quantity * singlePrice).ToString("f6");
                            }
                        }

                    }
                    // Recomputes OfferTotal over all lines, matching the sum done after an
                    // in-place edit.
                    decimal total = 0;
                    foreach (SubjectInfo subjectInfo in _basePriceInfo.SubjectInfoList)
                    {
                        decimal tempPrice;
                        decimal.TryParse(subjectInfo.SingleTotalOfferPrice, out tempPrice);
                        total += tempPrice;
                    }
                    _basePriceInfo.OfferTotal = total.ToString("f6");

                    // Reassigning Objects redraws the rows with the imported values.
                    olvSubjectInfo.Objects = _basePriceInfo.SubjectInfoList;

                    //重新计算报价信息统计数据
                    if (DeleEditFinishingEvent != null)
                    {
                        DeleEditFinishingEvent();
                    }
                    ExportFileLoding.Visible = false;
                    MessageBox.Show(this, "导入报价物资明细成功。", "消息");
                }
                catch (Exception ex)
                {
                    ExportFileLoding.Visible = false;
                    LogHelper.WriteLog(ex.Message, ex);
                    MessageBox.Show(this, "导入报价物资明细失败，请稍后重试。", "消息");
                }
            }
        }

        /// <summary>
        /// 获取单元格数据
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public string GetCellValue(NPOI.SS.UserModel.ICell item)
        {
            // Turns an NPOI cell into text; a null cell gives an empty string.
            if (item == null)
                return string.Empty;
            switch (item.CellType)
            {
                case NPOI.SS.UserModel.CellType.Numeric:
                    // Date-formatted numbers become yyyy-MM-dd text, the form FastestDeliveryDate
                    // uses. Other numbers use double.ToString with the current culture.
                    if (NPOI.SS.UserModel.DateUtil.IsCellDateFormatted(item))
                        return item.DateCellValue?.ToString("yyyy-MM-dd");
                    else
                        return item.NumericCellValue.ToString();
                case NPOI.SS.UserModel.CellType.String:
                    string strValue = item.StringCellValue;
                    // Plain string cells are trimmed.
                    return strValue.ToString().Trim();
                case NPOI.SS.UserModel.CellType.Formula:
                    // A formula cell is read by its cached result type, so the last computed value
                    // is used without re-evaluating. String results come back untrimmed.
                    switch (item.CachedFormulaResultType)
                    {
                        case NPOI.SS.UserModel.CellType.Numeric:
                            if (NPOI.SS.UserModel.DateUtil.IsCellDateFormatted(item))
                                return item.DateCellValue?.ToString("yyyy-MM-dd");
                            else
                                return item.NumericCellValue.ToString();
                        case NPOI.SS.UserModel.CellType.String:
                            string strFormulaValue = item.StringCellValue;
                            if (!string.IsNullOrEmpty(strFormulaValue))
                                return strFormulaValue.ToString();
                            return string.Empty;
                        case NPOI.SS.UserModel.CellType.Blank:
                        case NPOI.SS.UserModel.CellType.Unknown:
                        case NPOI.SS.UserModel.CellType.Boolean:
                        case NPOI.SS.UserModel.CellType.Error:
                            return string.Empty;
                    }
                    return string.Empty;
                // Boolean, blank, unknown and error cells all give an empty string.
                case NPOI.SS.UserModel.CellType.Boolean:
                case NPOI.SS.UserModel.CellType.Blank:
                case NPOI.SS.UserModel.CellType.Unknown:
                    return "";
                case NPOI.SS.UserModel.CellType.Error:
                    return string.Empty;
            }
            return string.Empty;
        }

        private void olvSubjectInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 附件列的字体颜色
        /// </summary>
        public class OlvColumnForeColor : BaseRenderer
        {
            /// <summary>
            /// Returns one fixed blue for every cell drawn by this renderer, which the constructor
            /// assigns to the attachment column.
            /// </summary>
            public override System.Drawing.Color GetForegroundColor()
            {
                return System.Drawing.Color.FromArgb(49, 142, 255);
            }
        }
    }
}
