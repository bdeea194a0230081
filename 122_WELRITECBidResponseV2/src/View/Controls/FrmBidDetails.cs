/*
 * Shows a tender stage's bid and withdrawal records and lets the user open or download each
 * record's receipt file. Init stores the stage, tender and chapter keys, runs OnGetData through
 * LoadHelper.ShowMsg to fill bidRecordList, and reports through OnDataReady whether any records
 * came back. When the window is shown, InitData finds each record's existing local receipt file
 * and binds the list. A receipt click opens a local file (PDF in FrmShowPDF, anything else through
 * the shell) or starts a download; the download callbacks find their record through
 * downloadRecords, a dictionary keyed by downloader. PackInfo and Chapter must be set before a PDF
 * receipt is shown, because the viewer title reads both.
 */
using Comm.Controls.VCL;
using WELRITEC.BidResponseV2.Controller;
using WELRITEC.BidResponseV2.Properties;
using WELRITEC.DeliveryBidServiceV3.Model;
using WELRITEC.FormBase.Common;
using WELRITEC.FormBase.Controller;
using WELRITEC.FrmMessageBox;
using WELRITEC.Membership;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using WELRITEC.ProjectService.Model;
using WELRITEC.BidResponseV2.Model;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace WELRITEC.BidResponseV2.View.Controls
{
    public partial class FrmBidDetails: Form
    {
        /// <summary>
        /// Receipt folder passed to InitData; the click handler builds download target paths from
        /// it.
        /// </summary>
        private string editBuffer = "";
        /// <summary>
        /// Each download click resets this to 0, and the first failure message sets it to 1, so
        /// later failures before the next click show no message box.
        /// </summary>
        private int isRemind = 0;
        /// <summary>
        /// Scratch text for the column getters; each getter sets it right before using it, so
        /// nothing carries over between rows.
        /// </summary>
        private string memo = "";
        /// <summary>
        /// Record of the last click that passed the early checks; every click clears it first.
        /// </summary>
        private BidRecordInfo currentBidRecordInfo = null;
        /// <summary>
        /// Keys stored by Init and handed to InitData by the Shown handler.
        /// </summary>
        private string editBufferPath = "";
        private string stageId = "";
        private string tenderNoNumber = "";
        private string chapterType = "";
        /// <summary>
        /// Filled by OnGetData; null or empty means no records were fetched.
        /// </summary>
        private List<BidRecordInfo> bidRecordList = null;
        /// <summary>
        /// Read once in the constructor from app settings; when false, the receipt column is
        /// removed and cell clicks are ignored.
        /// </summary>
        private bool hasReceipt = true;
        /// <summary>
        /// Copy of the caller's message from Init; OnGetData passes it by ref to the controller and
        /// OnDataReady returns it on failure.
        /// </summary>
        private string message = "";
        /// <summary>
        /// Maps each downloader object to the record it is fetching; every read and write locks on
        /// the dictionary itself.
        /// </summary>
        private readonly Dictionary<object, BidRecordInfo> downloadRecords = new Dictionary<object, BidRecordInfo>();

        /// <summary>
        /// Read only to build the PDF viewer title, as in PackNameWithCode + "-" + Chapter.Name +
        /// "-投标回执".
        /// </summary>
        public PackInfo PackInfo { get; internal set; }
        public Chapter Chapter { get; internal set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmBidDetails()
        {
            InitializeComponent();
            hasReceipt = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsHasReceipt();
            if (!hasReceipt)
            {
                // With this column removed only olvBidInfo remains, so the ColumnIndex == 1 check
                // in CellOver never matches.
                this.fastOlvBiddingList.Columns.Remove(this.olvReceipt);
            }
            SetupColumn();
        }

        /// <summary>
        /// 配置列表列显示
        /// </summary>
        private void SetupColumn()
        {
            //投标信息列
            this.olvBidInfo.AspectGetter = delegate (object x)
            {
                var v = x as BidRecordInfo;
                if (v != null)
                {
                    // Only "00" counts as a bid; "01" or any other value gets the withdrawal
                    // wording and image.
                    if (v.ReceiptType == "00")
                    {
                        this.memo = "于 {0} 完成投标";
                        return string.Format(memo, v.OprateTime);
                    }
                    else
                    {
                        this.memo = "于 {0} 完成撤标";
                        return string.Format(memo, v.OprateTime);
                    }
                }
                return "";
            };
            this.olvBidInfo.ImageGetter = delegate (object x)
            {
                var v = x as BidRecordInfo;
                if (v != null)
                {
                    if (v.ReceiptType == "00")
                    {
                        return Resources.bidding;
                    }
                    else
                    {
                        return Resources.withdraw;
                    }
                }
                return null;
            };

            //回执列
            this.olvReceipt.AspectGetter = delegate (object x)
            {
                var v = x as BidRecordInfo;
                if (v != null)
                {
                    // The in-progress flag is checked first, so a row being downloaded shows the
                    // progress text even if a file already exists.
                    if (v.IsDownloadReceptFile)
                    {
                        return "下载回执文件中...";
                    }
                    else if (File.Exists(v.HuizhiFilePath))
                    {
                        this.memo = "查看回执";
                        return memo;
                    }
                    else
                    {
                        this.memo = "下载回执";
                        return memo;
                    }
                }
                return "";
            };
        }

        /// <summary>
        /// Left empty; records are bound in the Shown handler instead.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 初始化数据(编制时)
        /// </summary>
        /// <returns></returns>
        public bool InitData(string bidEditBufferPath, string stageId, string tenderNoNumber, string bidType)
        {
            try
            {
                editBuffer = bidEditBufferPath;
                // Depends on Init having filled bidRecordList; with a null or empty list nothing
                // is bound, the list shows EmptyListMsg and the method returns false.
                if (this.bidRecordList != null && this.bidRecordList.Count > 0)
                {
                    foreach (var i in bidRecordList)
                    {
                        string f = "";
                        // Receipt types other than "00" and "01" leave f empty, so File.Exists
                        // fails and HuizhiFilePath stays unchanged.
                        if (i.ReceiptType == "00")
                        {
                            f = BidDetailsController.Instance.GetHuizhiFileName(this.editBuffer, i.OprateTime); //投标回执文件路径
                        }
                        else if (i.ReceiptType == "01")
                        {
                            f = BidDetailsController.Instance.GetRecepitHuizhiFileName(this.editBuffer, i.OprateTime);  //撤标回执文件路径
                        }
                        // Only paths of files that exist are recorded; otherwise the receipt
                        // column offers a download.
                        if (File.Exists(f))
                        {
                            i.HuizhiFilePath = f;
                        }
                    }
                    fastOlvBiddingList.SetObjects(this.bidRecordList);
                    return true;
                }
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("投标响应-初始化投标详情界面失败", ex);
            }
            return false;
        }

        private void btnBid_Click(object sender, EventArgs e)
        {
        }

        private void fastOlvBiddingList_CellOver(object sender, CellOverEventArgs e)
        {
            if (e.Item == null)
            {
                return;
            }
            else if (e.ColumnIndex == 1) //回执列
            {
                fastOlvBiddingList.Cursor = Cursors.Hand;
            }
            else
            {
                fastOlvBiddingList.Cursor = Cursors.Default;
            }
        }

        private void fastOlvBiddingList_CellClick(object sender, CellClickEventArgs e)
        {
            // Cleared first so an ignored click leaves no stale record.
            this.currentBidRecordInfo = null;
            // e.ColumnIndex is not checked, so a click on any cell of a row acts on that row's
            // receipt.
            if (e.Item == null || !hasReceipt)
            {
                return;
            }

            var vRecord = e.Item.RowObject as BidRecordInfo;
            if (vRecord == null)
            {
                return;
            }
            
            // Ignores clicks while this row's receipt is downloading.
            if (vRecord.IsDownloadReceptFile)
            {
                return;
            }

            try
            {
                this.currentBidRecordInfo = vRecord;
                if (File.Exists(vRecord.HuizhiFilePath))
                {
                    // Lower-casing first makes "A.PDF" match as well.
                    if (Path.GetExtension(vRecord.HuizhiFilePath).ToLower() == ".pdf")
                    {
                        string strSuffix = "";
                        if (vRecord.ReceiptType == "00")
                        {
                            strSuffix = "-投标回执";
                        }
                        else
                        {
                            strSuffix = "-撤标回执";
                        }
                        FrmShowPDF frm = new FrmShowPDF(vRecord.HuizhiFilePath, PackInfo.PackNameWithCode + "-" + Chapter.Name + strSuffix);
                        frm.ShowDialog(this);
                    }
                    else
                    {
                        // Non-PDF receipts open in the application the shell associates with their
                        // extension.
                        System.Diagnostics.Process.Start(vRecord.HuizhiFilePath);
                    }
                }
                else
                {
                    // The download callbacks look up the record registered for their downloader,
                    // so each download clears and fills in its own row. Setting the flag first
                    // makes any further click on this row return early until a callback clears it.
                    currentBidRecordInfo.IsDownloadReceptFile = true;
                    isRemind = 0;
                    // For receipt types other than "00" and "01" this stays empty and is passed to
                    // the downloader as is.
                    string localPath = "";
                    if (vRecord.ReceiptType == "00")
                    {
                        localPath = BidDetailsController.Instance.CreateBidHuizhiFileName(editBuffer, vRecord.OprateTime); //投标回执文件路径
                    }
                    else if (vRecord.ReceiptType == "01")
                    {
                        localPath = BidDetailsController.Instance.CreateCancelBidHuizhiFileName(editBuffer, vRecord.OprateTime); //撤标回执文件路径
                    }
                    Comm.Library.FileTransferV3.IDownloadFile down
                        = DownloadFileController.Instance.GetDownloadFileInf(vRecord.DownUrl, localPath, WELRITEC.Membership.Membership.GetIMemberShip().LoginAccount.AccessToken);
                    // Removing before adding keeps one subscription per handler if the controller
                    // hands back a downloader that is already subscribed.
                    down.FileTranOver -= new Comm.Library.FileTransferV3.FileTranOver(this.downLoadReceipt_FileTranOver);
                    down.FileTransferException -= new Comm.Library.FileTransferV3.FileTransferException(this.downLoadReceipt_FileTransferException);
                    down.FileTranOver += new Comm.Library.FileTransferV3.FileTranOver(this.downLoadReceipt_FileTranOver);
                    down.FileTransferException += new Comm.Library.FileTransferV3.FileTransferException(this.downLoadReceipt_FileTransferException);
                    // Registered before DownFile so a callback raised during or after it can find
                    // the record.
                    lock (downloadRecords)
                    {
                        downloadRecords[down] = vRecord;
                    }
                    down.DownFile();
                }
            }
            catch (Exception ex)
            {
                // Clears the flag set above so the row can be clicked again after a failure.
                vRecord.IsDownloadReceptFile = false;
                Comm.Library.Log.LogHelper.WriteLog("投标响应-点击回执失败", ex);
            }
        }

        /// <summary>
        /// 下载回执成功回调
        /// </summary>
        private void downLoadReceipt_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            // Callbacks from a downloader with no registered record do nothing.
            BidRecordInfo record = GetDownloadRecord(sender);
            if (record == null)
            {
                return;
            }
            try
            {
                // If the file is missing after the transfer, nothing opens, but the finally block
                // still clears the flag.
                if (File.Exists(fileName))
                {
                    record.HuizhiFilePath = fileName;
                    if (Path.GetExtension(fileName).ToLower() == ".pdf")
                    {
                        // The PDF dialog is shown through ControlInvoke on this form, while
                        // non-PDF files are opened directly inside the callback.
                        FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                        {
                            string strSuffix = "";
                            if (record.ReceiptType == "00")
                            {
                                strSuffix = "-投标回执";
                            }
                            else
                            {
                                strSuffix = "-撤标回执";
                            }
                            FrmShowPDF frm = new FrmShowPDF(fileName, PackInfo.PackNameWithCode + "-" + Chapter.Name + strSuffix);
                            frm.ShowDialog(this);
                        }));
                    }
                    else
                    {
                        System.Diagnostics.Process.Start(fileName);
                    }
                }
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("投标响应-打开回执失败", ex);
            }
            finally
            {
                // Runs on every path through the try block, so the row becomes clickable again and
                // the registration is dropped.
                record.IsDownloadReceptFile = false;
                lock (downloadRecords)
                {
                    downloadRecords.Remove(sender);
                }
            }
        }

        private BidRecordInfo GetDownloadRecord(object sender)
        {
            lock (downloadRecords)
            {
                BidRecordInfo record;
                // Leaves record null when the sender is not registered.
                downloadRecords.TryGetValue(sender, out record);
                return record;
            }
        }

        /// <summary>
        /// 下载异常
        /// </summary>
        private void downLoadReceipt_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            BidRecordInfo record = GetDownloadRecord(sender);
            // The record is looked up before the UI work is queued; the message box and flag reset
            // run through ControlInvoke.
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                if (record == null)
                {
                    return;
                }
                if (isRemind == 0)
                {
                    isRemind = 1;
                    if (record.ReceiptType == "00")
                    {
                        FrmMessage.ShowModal("投标回执下载失败！");
                    }
                    else
                    {
                        FrmMessage.ShowModal("撤标回执下载失败！");
                    }
                }
                record.IsDownloadReceptFile = false;
            }));
            // Set on every failure, after the UI work has been queued.
            abort = true;
        }

        private void FrmBidDetails_Shown(object sender, EventArgs e)
        {
            // Uses the values stored by Init; chapterType is passed as bidType.
            InitData(editBufferPath, stageId, tenderNoNumber, chapterType);
        }

        /// <summary>
        /// 初始化(浏览时)
        /// </summary>
        internal bool Init(string editBufferPath, string stageId, string tenderNoNumber, string chapterType, ref string message)
        {
            // Returns OnDataReady's result as soon as ShowMsg returns, so it relies on OnGetData
            // having filled bidRecordList by then.
            this.editBufferPath = editBufferPath;
            this.stageId = stageId;
            this.tenderNoNumber = tenderNoNumber;
            this.chapterType = chapterType;
            this.message = message;
            WELRITEC.FormBase.Common.LoadHelper.ShowMsg(this.OnGetData, null);
            return OnDataReady(ref message);
        }

        /// <summary>
        /// 获取投标撤标记录
        /// </summary>
        private void OnGetData(FormBase.Common.MsgStatus obj)
        {
            try
            {
                obj.Message = "获取投撤标记录中...";
                this.bidRecordList = BidDetailsController.Instance.GetBidRecordList(this.stageId, this.tenderNoNumber, this.chapterType, ref message);
                // This runs even when records do come back; the text only reaches the caller when
                // OnDataReady finds the list empty.
                if (string.IsNullOrEmpty(message))
                {
                    message = "获取投撤标记录失败!";
                }
            }
            catch (Exception ex)
            {
                // After an exception bidRecordList keeps its earlier value, null on the first
                // call, so OnDataReady reports failure.
                Comm.Library.Log.LogHelper.WriteLog("初始化投标详情失败", ex);
            }
        }

        /// <summary>
        /// 判断是否获取成功
        /// </summary>
        private bool OnDataReady(ref string message)
        {
            // Success means at least one record; zero records returns false with the stored
            // message.
            if (this.bidRecordList != null && this.bidRecordList.Count > 0)
            {
                return true;
            }

            message = this.message;
            return false;
        }

        private void picBack_Click(object sender, EventArgs e)
        {
            // The back arrow closes the window.
            this.Close();
        }
    }
}
