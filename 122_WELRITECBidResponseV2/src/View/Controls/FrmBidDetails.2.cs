/*
 * Shows the bid and withdrawal records of one stage, tender number and chapter type, and lets the
 * user open or download the receipt file for each record. The caller first runs Init, which stores
 * the query values, fetches the record list through OnGetData under LoadHelper.ShowMsg, and
 * reports through OnDataReady whether any records came back. When the form is shown, InitData
 * looks for receipt files already on disk for each record and binds the list. Selecting a row
 * either opens the local receipt or starts a download. The download object is mapped to its record
 * in downloadRecordInfos, so the completion and failure callbacks can find that record and clear
 * its in-progress flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.DeliveryBidServiceV3.Model;
using WELRITEC.BidResponseV2.Controller;
using Comm.Library.Log;
using Comm.Library.FileTransferV3;
using WELRITEC.BidResponseV2.Common;
using WELRITEC.FormBase.Common;
using WELRITEC.FormBase.Controller;

namespace WELRITEC.BidResponseV2.View.Controls
{
    public class FrmBidDetails : Form
    {
        private Comm.Controls.VCL.PanelEx panelExBiddFileList;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.SaveFileDialog saveDigitalEnvelopFileDialog;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel panBottom;
        private System.Windows.Forms.Button btnBid;
        private System.Windows.Forms.Button btnClose;
        private ObjectListViewEx.FastObjectListView fastOlvBiddingList;
        private ObjectListViewEx.OLVColumn olvBidInfo;
        private ObjectListViewEx.OLVColumn olvReceipt;
        public ObjectListViewEx.HeaderFormatStyle headerFormatStyle1;
        private System.Windows.Forms.PictureBox picBack;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Used, together with Chapter, to build the title of the PDF viewer. Both must be set
        /// before a PDF receipt is opened, because they are dereferenced without a null check.
        /// </summary>
        public WELRITEC.ProjectService.Model.PackInfo PackInfo { get; internal set; }
        public WELRITEC.ProjectService.Model.Chapter Chapter { get; internal set; }
        /// <summary>
        /// Set by InitData, so it is only filled once the form is shown. It is the base path passed
        /// to the controller when local receipt file names are looked up or created.
        /// </summary>
        string editBuffer = "";
        /// <summary>
        /// Reset to 0 each time a download starts. The first failure callback sets it to 1, so only
        /// one failure message appears until the next download begins.
        /// </summary>
        int isRemind = 0;
        /// <summary>
        /// Scratch text written by the aspect getters on every repaint; nothing reads it back
        /// later.
        /// </summary>
        string memo = "";
        /// <summary>
        /// Cleared on every selection change, then set to the record whose receipt is being opened
        /// or downloaded.
        /// </summary>
        BidRecordInfo currentBidRecordInfo = null;
        /// <summary>
        /// This field and the three below are stored by Init and replayed into InitData by the
        /// Shown handler; OnGetData also uses them as query values.
        /// </summary>
        string editBufferPath = "";
        string stageId = "";
        string tenderNoNumber = "";
        string chapterType = "";
        /// <summary>
        /// Filled by OnGetData. When it is null or empty, Init returns false and InitData binds
        /// nothing.
        /// </summary>
        List<BidRecordInfo> bidRecordList = null;
        /// <summary>
        /// Maps each download object, which arrives as the callback sender, to the record it
        /// belongs to. Every read and write of this map takes a lock on it.
        /// </summary>
        Dictionary<object, BidRecordInfo> downloadRecordInfos = new Dictionary<object, BidRecordInfo>();
        /// <summary>
        /// Read from the application settings. When false, the receipt column is removed and
        /// selecting a row does nothing.
        /// </summary>
        bool hasReceipt = true;
        /// <summary>
        /// Carries the error text from OnGetData to OnDataReady, which copies it out to the caller
        /// when no records were found.
        /// </summary>
        string message = "";
        private System.ComponentModel.IContainer components = null;

        public FrmBidDetails()
        {
            InitializeComponent();

            // The setting is read after the controls exist, so the column can be removed from the
            // visible columns. SetupColumn still assigns a getter to the removed column, which
            // does no harm.
            hasReceipt = new WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsHasReceipt();
            if (!hasReceipt)
            {
                fastOlvBiddingList.Columns.Remove(olvReceipt);
            }

            SetupColumn();
        }

        private void SetupColumn()
        {
            // Builds the info column text from OprateTime. For example, a record with ReceiptType
            // "00" and OprateTime T shows "于 T 完成投标". Any other type gets the localized text for
            // key "wanchengchebiao" after the time.
            olvBidInfo.AspectGetter = x =>
            {
                var rowObject = x as BidRecordInfo;
                if (rowObject != null)
                {
                    if (rowObject.ReceiptType == "00")
                    {
                        memo = "于 {0} 完成投标";
                        return string.Format(memo, rowObject.OprateTime);
                    }
                    else
                    {
                        memo = "于 {0} " + Consts.GetLangHelperInstance().GetValueByKey("wanchengchebiao", "完成撤标");
                        return string.Format(memo, rowObject.OprateTime);
                    }
                }
                else
                    return "";
            };

            // Chooses the row icon with the same test as the text: "00" uses the bidding resource,
            // and every other type uses the withdraw resource.
            olvBidInfo.ImageGetter = (x) =>
             {
                 var rowObject = x as BidRecordInfo;
                 if (rowObject != null)
                 {
                     if (rowObject.ReceiptType == "00")
                     {
                         return Properties.Resources.bidding;
                     }
                     else
                     {
                         return Properties.Resources.withdraw;
                     }
                 }
                 else
                     return null;
             };

            // The order of the checks matters. The in-progress flag wins first, so a partly
            // written file does not show as viewable. After that, an existing file at
            // HuizhiFilePath gives the view text, and anything else gives the download text.
            olvReceipt.AspectGetter = x =>
            {
                var rowObject = x as BidRecordInfo;
                if (rowObject != null)
                {
                    if (rowObject.IsDownloadReceptFile)
                    {
                        return "下载回执文件中...";
                    }
                    else if (System.IO.File.Exists(rowObject.HuizhiFilePath))
                    {
                        memo = "查看回执";                        
                        return memo;
                    }
                    else
                    {
                        memo = "下载回执";
                        return memo;
                    }
                }
                else
                    return "";
            };
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Records with ReceiptType "00" and "01" each get their own controller lookup. Any other
        /// type keeps an empty path, fails File.Exists, and leaves HuizhiFilePath unchanged.
        /// Returns true only when a non-empty list was bound; exceptions are logged and the method
        /// returns false.
        /// </summary>
        public bool InitData(string bidEditBufferPath, string stageId, string tenderNoNumber, string bidType)
        {
            try
            {
                this.editBuffer = bidEditBufferPath;

                if (bidRecordList != null && bidRecordList.Count > 0)
                {
                    foreach (var record in bidRecordList)
                    {
                        var filePath = "";
                        if (record.ReceiptType == "00")
                        {
                            filePath = BidDetailsController.Instance.GetHuizhiFileName(this.editBuffer, record.OprateTime);
                        }
                        else if (record.ReceiptType == "01")
                        {
                             filePath = BidDetailsController.Instance.GetRecepitHuizhiFileName(this.editBuffer, record.OprateTime);
                        }
                        if (System.IO.File.Exists(filePath))
                        {
                            record.HuizhiFilePath = filePath;
                        }
                    }
                    // Binding happens after the paths are set, so the receipt column first paints
                    // with the correct view or download text.
                    this.fastOlvBiddingList.SetObjects(bidRecordList);

                    return true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("投标响应-初始化投标详情界面失败", ex);
            }
            return false;

        }

        private void btnBid_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Column index 1 is the receipt column, so the hand cursor marks it as clickable. When
        /// that column has been removed, index 1 never occurs and the cursor stays at its default.
        /// </summary>
        private void fastOlvBiddingList_CellOver(object sender, ObjectListViewEx.CellOverEventArgs e)
        {
            if (e.Item == null)
            {
                return;
            }
            if (e.ColumnIndex == 1)
            {
                this.fastOlvBiddingList.Cursor = Cursors.Hand;
            }
            else
            {
                this.fastOlvBiddingList.Cursor = Cursors.Default;
            }
        }

        private void fastOlvBiddingList_CellClick(object sender, ObjectListViewEx.CellClickEventArgs e)
        {

        }
        /// <summary>
        /// Raised when a transfer ends. The record is found by sender. If the file exists, its path
        /// is stored and the file is opened: a PDF is shown in the viewer, marshalled to the UI
        /// thread through ControlInvoke, and any other extension is handed to the shell. The
        /// finally block always clears the flag, so the receipt column leaves its downloading state
        /// even when opening fails.
        /// </summary>
        void downLoadReceipt_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            var downloadRecordInfo = GetDownloadRecordInfo(sender);
            try
            {
                if (System.IO.File.Exists(fileName) && downloadRecordInfo != null)
                {
                    downloadRecordInfo.HuizhiFilePath = fileName;
                    // ToLower makes the check case-insensitive, so ".PDF" also opens in the
                    // viewer.
                    if (System.IO.Path.GetExtension(fileName).ToLower() == ".pdf")
                    {
                        FormController.Instance.ControlInvoke(this, new MethodInvoker(
                        delegate
                        {
                            var memo = "";
                            if (downloadRecordInfo.ReceiptType == "00")
                            {
                                memo = Consts.GetLangHelperInstance().GetValueByKey("-toubiaohuizhi", "-投标回执");
                            }
                            else
                            {
                                memo = Consts.GetLangHelperInstance().GetValueByKey("-chehuihuizhi", "-撤标回执");
                            }
                            WELRITEC.BaseLibrary.FrmShowPDF frm = new WELRITEC.BaseLibrary.FrmShowPDF(fileName, PackInfo.PackNameWithCode + "-" + Chapter.Name + memo);
                            frm.ShowDialog(this);
                        }
                         ));
                    }
                    else
                    {
                        System.Diagnostics.Process.Start(fileName);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("投标响应-投标详情下载回执失败", ex);
            }
            finally
            {
                if (downloadRecordInfo != null)
                {
                    downloadRecordInfo.IsDownloadReceptFile = false;
                }
            }
        }

        /// <summary>
        /// Returns null for a null sender and also for a sender that was never registered, because
        /// TryGetValue leaves the out value at its default.
        /// </summary>
        private BidRecordInfo GetDownloadRecordInfo(object sender)
        {
            if (sender == null)
            {
                return null;
            }
            lock (downloadRecordInfos)
            {
                BidRecordInfo record;
                downloadRecordInfos.TryGetValue(sender, out record);
                return record;
            }
        }

        /// <summary>
        /// Raised when a transfer fails. It shows at most one failure message per started download,
        /// guarded by isRemind, and chooses the message by ReceiptType. abort is set to true even
        /// when no matching record is found.
        /// </summary>
        void downLoadReceipt_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            var downloadRecordInfo = GetDownloadRecordInfo(sender);
            FormController.Instance.ControlInvoke(this, new MethodInvoker(
               delegate
               {
                   if (downloadRecordInfo == null)
                   {
                       return;
                   }
                   if (isRemind == 0)
                   {
                       isRemind = 1;
                       if (downloadRecordInfo.ReceiptType == "00")
                       {
                           WELRITEC.FrmMessageBox.FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("toubiaohuizhixiazaishibai", "投标回执下载失败！"));
                       }
                       else
                       {
                           WELRITEC.FrmMessageBox.FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("chebiaohuizhixiazaishibai", "撤标回执下载失败！"));
                       }
                   }
                   // Clearing the flag lets the same row be selected again to retry the download.
                   downloadRecordInfo.IsDownloadReceptFile = false;
               }
               ));

            abort = true;
        }

        /// <summary>
        /// Runs InitData only after the form appears, using the values Init stored earlier.
        /// </summary>
        private void FrmBidDetails_Shown(object sender, EventArgs e)
        {
            InitData(editBufferPath, stageId, tenderNoNumber, chapterType);
        }

        /// <summary>
        /// The caller's message is stored as the starting value of this.message. It is written back
        /// only when OnDataReady finds no records.
        /// </summary>
        internal bool Init(string editBufferPath, string stageId, string tenderNoNumber, string chapterType, ref string message)
        {
            this.editBufferPath = editBufferPath;
            this.stageId = stageId;
            this.tenderNoNumber = tenderNoNumber;
            this.chapterType = chapterType;
            this.message = message;
            LoadHelper.ShowMsg(this.OnGetData);
            return OnDataReady(ref message);
        }
        /// <summary>
        /// Once the fetch returns, an empty message is always replaced with the generic failure
        /// text, even after a successful fetch. This is harmless, because OnDataReady only copies
        /// the message out when the list is empty.
        /// </summary>
        private void OnGetData(WELRITEC.FormBase.Common.MsgStatus obj)
        {
            try
            {
                obj.Message = Consts.GetLangHelperInstance().GetValueByKey("huoqutouchebiaozhongjiluzhong...", "获取投撤标记录中...");

                bidRecordList = BidDetailsController.Instance.GetBidRecordList(stageId, tenderNoNumber, chapterType, ref this.message);
                if (string.IsNullOrEmpty(this.message))
                {
                    this.message = Consts.GetLangHelperInstance().GetValueByKey("huoqutouchebiaojilushibai", "获取投撤标记录失败!");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("初始化投标详情失败", ex);
            }
        }
        /// <summary>
        /// Returns true for a list with at least one record. Otherwise it copies the stored error
        /// text into the caller's message and returns false.
        /// </summary>
        private bool OnDataReady(ref string message)
        {
            if (bidRecordList != null && bidRecordList.Count > 0)
            {
                return true;
            }
            else
            {
                message = this.message;
                return false;
            }
        }

        private void picBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void fastOlvBiddingList_ButtonClick(object sender, ObjectListViewEx.CellClickEventArgs e)
        {

        }

        /// <summary>
        /// Does nothing when there is no selection, when receipts are disabled, when the row is not
        /// a BidRecordInfo, or while that record is already downloading. Otherwise it opens the
        /// local receipt or starts a download for it.
        /// </summary>
        private void fastOlvBiddingList_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.currentBidRecordInfo = null;
            if (fastOlvBiddingList.SelectedItem == null || hasReceipt == false)
            {
                return;
            }
            var bidRecordInfo = fastOlvBiddingList.SelectedItem.RowObject as BidRecordInfo;

            if (bidRecordInfo == null)
            {
                return;
            }
            if (bidRecordInfo.IsDownloadReceptFile)
            {
                return;
            }
            try
            {
                this.currentBidRecordInfo = bidRecordInfo;
                if (System.IO.File.Exists(bidRecordInfo.HuizhiFilePath))
                {
                    if (System.IO.Path.GetExtension(bidRecordInfo.HuizhiFilePath).ToLower() == ".pdf")
                    {
                        FormController.Instance.ControlInvoke(this, new MethodInvoker(
                        delegate
                        {
                            var memo = "";
                            if (bidRecordInfo.ReceiptType == "00")
                            {
                                memo = Consts.GetLangHelperInstance().GetValueByKey("-toubiaohuizhi", "-投标回执");
                            }
                            else
                            {
                                memo = Consts.GetLangHelperInstance().GetValueByKey("-chebiaohuizhi", "-撤标回执");
                            }
                            WELRITEC.BaseLibrary.FrmShowPDF frm = new WELRITEC.BaseLibrary.FrmShowPDF(bidRecordInfo.HuizhiFilePath, PackInfo.PackNameWithCode + "-" + Chapter.Name + memo);
                            frm.ShowDialog(this);
                        }
                         ));
                    }
                    else
                    {
                        System.Diagnostics.Process.Start(bidRecordInfo.HuizhiFilePath);
                    }
                }
                else
                {
                    // The flag is set before the download starts, so the column shows the
                    // downloading text and selecting the row again is ignored until a callback
                    // clears it.
                    this.currentBidRecordInfo.IsDownloadReceptFile = true;

                    this.isRemind = 0;
                    // The name depends on the type: "00" and "01" each use their own controller
                    // method, and any other type leaves the name empty.
                    var hzFileName = "";
                    if (bidRecordInfo.ReceiptType == "00")
                    {
                        hzFileName = BidDetailsController.Instance.CreateBidHuizhiFileName(this.editBuffer, bidRecordInfo.OprateTime);
                    }
                    else
                        if (bidRecordInfo.ReceiptType == "01")
                    {
                        hzFileName = BidDetailsController.Instance.CreateCancelBidHuizhiFileName(this.editBuffer, bidRecordInfo.OprateTime);
                    }

                    var iDownloadFile = WELRITEC.ProjectManagerCommonInfo.Controller.DownloadFileController.Instance.GetDownloadFileInf(bidRecordInfo.DownUrl, hzFileName, WELRITEC.Membership.Membership.GetIMemberShip().LoginAccount.AccessToken);
                    // Removing the handlers before adding them keeps each handler attached once,
                    // even if the controller hands back an object that was already subscribed.
                    iDownloadFile.FileTranOver -= new Comm.Library.FileTransferV3.FileTranOver(downLoadReceipt_FileTranOver);
                    iDownloadFile.FileTransferException -= new Comm.Library.FileTransferV3.FileTransferException(downLoadReceipt_FileTransferException);

                    iDownloadFile.FileTranOver += new Comm.Library.FileTransferV3.FileTranOver(downLoadReceipt_FileTranOver);
                    iDownloadFile.FileTransferException += new Comm.Library.FileTransferV3.FileTransferException(downLoadReceipt_FileTransferException);

                    // The record is registered before DownFile, so a callback raised by the
                    // transfer can always find it.
                    lock (downloadRecordInfos)
                    {
                        downloadRecordInfos[iDownloadFile] = bidRecordInfo;
                    }

                    iDownloadFile.DownFile();
                }
            }
            catch (Exception ex)
            {
                // Clears the flag after an error, so the row does not stay stuck in the
                // downloading state.
                bidRecordInfo.IsDownloadReceptFile = false;
                LogHelper.WriteLog("投标响应-点击回执失败", ex);
            }
        }

        /// <summary>
        /// Disposes the designer container before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout in code. The bottom button panel is hidden, the list runs in virtual
        /// mode with no header row, and all list, picture and form events are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyleHot = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyleNormal = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStylePressed = new ObjectListViewEx.HeaderStateStyle();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.picBack = new System.Windows.Forms.PictureBox();
            this.panelExBiddFileList = new Comm.Controls.VCL.PanelEx();
            this.fastOlvBiddingList = new ObjectListViewEx.FastObjectListView();
            this.olvBidInfo = new ObjectListViewEx.OLVColumn();
            this.olvReceipt = new ObjectListViewEx.OLVColumn();
            this.headerFormatStyle1 = new ObjectListViewEx.HeaderFormatStyle();
            this.panBottom = new System.Windows.Forms.Panel();
            this.btnBid = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList();
            this.saveDigitalEnvelopFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBack)).BeginInit();
            this.panelExBiddFileList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fastOlvBiddingList)).BeginInit();
            this.panBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            this.pnlTop.Controls.Add(this.label1);
            this.pnlTop.Controls.Add(this.picBack);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(900, 40);
            this.pnlTop.TabIndex = 19;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.Location = new System.Drawing.Point(42, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 19);
            this.label1.TabIndex = 4;
            this.label1.Text = "投标详情";
            // 
            // picBack
            // 
            this.picBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picBack.Image = WELRITEC.BidResponseV2.Properties.Resources.back1;
            this.picBack.Location = new System.Drawing.Point(12, 8);
            this.picBack.Name = "picBack";
            this.picBack.Size = new System.Drawing.Size(24, 24);
            this.picBack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBack.TabIndex = 3;
            this.picBack.TabStop = false;
            this.picBack.Click += new System.EventHandler(this.picBack_Click);
            // 
            // panelExBiddFileList
            // 
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(240, 240, 240);
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            this.panelExBiddFileList.BorderRenderStyle = tBorderRenderStyle1;
            this.panelExBiddFileList.Controls.Add(this.fastOlvBiddingList);
            this.panelExBiddFileList.Controls.Add(this.panBottom);
            this.panelExBiddFileList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExBiddFileList.Location = new System.Drawing.Point(0, 40);
            this.panelExBiddFileList.Name = "panelExBiddFileList";
            this.panelExBiddFileList.Size = new System.Drawing.Size(900, 560);
            this.panelExBiddFileList.TabIndex = 8;
            // 
            // fastOlvBiddingList
            // 
            this.fastOlvBiddingList.AllColumns.Add(this.olvBidInfo);
            this.fastOlvBiddingList.AllColumns.Add(this.olvReceipt);
            this.fastOlvBiddingList.AllowSelectNullItem = false;
            this.fastOlvBiddingList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fastOlvBiddingList.CellEditUseWholeCell = false;
            this.fastOlvBiddingList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvBidInfo,
            this.olvReceipt});
            this.fastOlvBiddingList.Cursor = System.Windows.Forms.Cursors.Default;
            this.fastOlvBiddingList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fastOlvBiddingList.EmptyListMsg = "没有数据！";
            this.fastOlvBiddingList.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.fastOlvBiddingList.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.fastOlvBiddingList.FullRowSelect = true;
            this.fastOlvBiddingList.GridLineStyle.HasLeftLine = false;
            this.fastOlvBiddingList.GridLineStyle.HasRightLine = false;
            this.fastOlvBiddingList.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.fastOlvBiddingList.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.fastOlvBiddingList.HeaderFormatStyle = this.headerFormatStyle1;
            this.fastOlvBiddingList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.fastOlvBiddingList.HideSelection = false;
            this.fastOlvBiddingList.Location = new System.Drawing.Point(0, 0);
            this.fastOlvBiddingList.Name = "fastOlvBiddingList";
            this.fastOlvBiddingList.RowHeight = 50;
            this.fastOlvBiddingList.SelectedBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.fastOlvBiddingList.SelectedForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.fastOlvBiddingList.ShowGroups = false;
            this.fastOlvBiddingList.Size = new System.Drawing.Size(900, 510);
            this.fastOlvBiddingList.TabIndex = 8;
            this.fastOlvBiddingList.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.fastOlvBiddingList.UnfocusedSelectedForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.fastOlvBiddingList.UseCompatibleStateImageBehavior = false;
            this.fastOlvBiddingList.UseHotItem = true;
            this.fastOlvBiddingList.View = System.Windows.Forms.View.Details;
            this.fastOlvBiddingList.VirtualMode = true;
            this.fastOlvBiddingList.ButtonClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.fastOlvBiddingList_ButtonClick);
            this.fastOlvBiddingList.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.fastOlvBiddingList_CellClick);
            this.fastOlvBiddingList.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.fastOlvBiddingList_CellOver);
            this.fastOlvBiddingList.SelectedIndexChanged += new System.EventHandler(this.fastOlvBiddingList_SelectedIndexChanged);
            // 
            // olvBidInfo
            // 
            this.olvBidInfo.FillsFreeSpace = true;
            this.olvBidInfo.ForeColor = System.Drawing.Color.Empty;
            this.olvBidInfo.Text = "投标详情信息";
            // 
            // olvReceipt
            // 
            this.olvReceipt.ForeColor = System.Drawing.Color.Empty;
            this.olvReceipt.Text = "操作";
            this.olvReceipt.Width = 140;
            // 
            // headerFormatStyle1
            // 
            headerStateStyleHot.BackColor = System.Drawing.Color.White;
            headerStateStyleHot.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            headerStateStyleHot.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.headerFormatStyle1.Hot = headerStateStyleHot;
            headerStateStyleNormal.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            headerStateStyleNormal.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            headerStateStyleNormal.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            headerStateStyleNormal.FrameWidth = 0.25F;
            this.headerFormatStyle1.Normal = headerStateStyleNormal;
            headerStateStylePressed.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            headerStateStylePressed.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            headerStateStylePressed.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.headerFormatStyle1.Pressed = headerStateStylePressed;
            // 
            // panBottom
            // 
            this.panBottom.Controls.Add(this.btnBid);
            this.panBottom.Controls.Add(this.btnClose);
            this.panBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBottom.Location = new System.Drawing.Point(0, 510);
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(900, 50);
            this.panBottom.TabIndex = 7;
            this.panBottom.Visible = false;
            // 
            // btnBid
            // 
            this.btnBid.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnBid.BackColor = System.Drawing.Color.FromArgb(0, 153, 255);
            this.btnBid.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBid.FlatAppearance.BorderSize = 0;
            this.btnBid.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBid.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBid.ForeColor = System.Drawing.Color.White;
            this.btnBid.Location = new System.Drawing.Point(353, 10);
            this.btnBid.Name = "btnBid";
            this.btnBid.Size = new System.Drawing.Size(90, 30);
            this.btnBid.TabIndex = 33;
            this.btnBid.Text = "在线投标";
            this.btnBid.UseVisualStyleBackColor = false;
            this.btnBid.Click += new System.EventHandler(this.btnBid_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnClose.BackColor = System.Drawing.Color.Gray;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(449, 10);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 30);
            this.btnClose.TabIndex = 32;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = false;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // saveDigitalEnvelopFileDialog
            // 
            this.saveDigitalEnvelopFileDialog.DefaultExt = "bde";
            // 
            // FrmBidDetails
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.panelExBiddFileList);
            this.Controls.Add(this.pnlTop);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "FrmBidDetails";
            this.Text = "投标详情";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.Shown += new System.EventHandler(this.FrmBidDetails_Shown);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBack)).EndInit();
            this.panelExBiddFileList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fastOlvBiddingList)).EndInit();
            this.panBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
