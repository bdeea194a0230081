/*
 * Builds, shows and signs a bulletin PDF inside an embedded PDF control, for whichever notice type
 * the form was created with. `UpdateDataItemAsync` fills a copy of the Word template from the
 * current global notice and project data and converts it to a PDF. `DownLoadPDFFileAsync` instead
 * downloads an existing PDF to the same path. Both run on the `asynchUpdateDataItemToDoc` loader
 * and then open the result in `pdfControl`. Scan signing flows from a seal click (`btn_Click`)
 * through the control's `GetHashSign` event, a QR dialog and `AsyncSubtractTimes`, which packs the
 * signature and sets the notice's signed flags. Shared state lives in `Consts` and
 * `GlobalVariable.Manager`, and worker threads reach the UI only through `Invoke`.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Base.HtmlToPdf;
using Comm.Library;
using Comm.Controls;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.MinTemplateModels.DataItems;
using WELRITEC.CountryPublicBiddingInfo.Common.Enums;
using WELRITEC.CountryPublicBiddingInfo.Common.Functions;
using WELRITEC.CountryPublicBiddingInfo.Common.Global;
using WELRITEC.CountryPublicBiddingInfo.Model;
using WELRITEC.CountryPublicBiddingInfo.Views.QrCode;
using WELRITEC.JsonHelper;
using WELRITEC.PublicBiddingInfoService.Model;
using WELRITEC.QRCodeService.Model;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.CountryPublicBiddingInfo.Views.Bulletins
{
    public partial class FrmShowPDF : Form
    {
        private Thread _getQRCodeThread;
        private Microsoft.Office.Interop.Word._Application docApplication;
        /// <summary>
        /// Full path of the generated or downloaded PDF. It is the edit folder plus
        /// `Consts.BulletinPDFFile`, set by `UpdateDataItem` and `DownloadPDFFile`, and it is
        /// reopened after a cancelled QR scan and after attachment changes.
        /// </summary>
        private string _pdfFilePath;
        /// <summary>
        /// Source Word template. It stays null when the one-argument constructor is used, and
        /// `UpdateDataItem` and `AsyncCombineWord` both take its file name and copy it.
        /// </summary>
        private string _docTemplatePath = null;
        private Thread _threadSubtractTimes;
        private Comm.Library.Asynchronous.AsynchLoader _asynchLoader;
        /// <summary>
        /// Bookmark values built by `GetDataItemList` from the global notice and project objects;
        /// it must be filled before `UpdateDataItem` or the template regeneration in
        /// `AsyncCombineWord` runs.
        /// </summary>
        private DataItemList _dataItemList = null;
        /// <summary>
        /// JSON snapshot of the notice object taken each time `GetDataItemList` builds the data
        /// items; the next field holds the matching project snapshot.
        /// </summary>
        private string _theLastNoticeInfoJson = null;
        private string _theLastTenderProjectBidSectionsJson = null;
        /// <summary>
        /// Chooses which `GlobalVariable.Manager` notice object every per-type branch in this class
        /// reads or writes; a type matching no branch leaves those methods doing nothing.
        /// </summary>
        public NoticeType _currentNoticeType { get; set; }
        private ToolTip _toolTip = new ToolTip();
        /// <summary>
        /// Seal picked in the list by `btn_Click`; `pdfControl_GetHashSign` and
        /// `AsyncSubtractTimes` read its `SealBelong` and `CaId`, so it must be set before signing
        /// starts.
        /// </summary>
        private UserSeal _currentSeal;
        private string _timesPerson = "0";//个人签章次数
        private string _timesComp = "0";//企业签章次数
        /// <summary>
        /// Null until the user picks a signing mode, or until a QR-opening dialog is cancelled;
        /// once set, it overrides the default passed to `SetDefSignMode`.
        /// </summary>
        public bool? _isSelectedMode = null;

        /// <summary>
        /// Becomes true only after a non-empty seal list has been loaded, so `SetSignMode` stops
        /// refetching seals and counts. An empty or failed fetch leaves it false, and the fetch is
        /// tried again next time.
        /// </summary>
        private bool isGetSealList = false;
        private bool _isAddAttachment = false;

        /// <summary>
        /// Raised by `SetSignMode` with true for scan signing and false for manual export, before
        /// this form changes its own controls.
        /// </summary>
        public event Action<bool> ChangeSignatureMode;

        /// <summary>
        /// Creates the form without a template path, so only the download path
        /// (`DownLoadPDFFileAsync`) has what it needs.
        /// </summary>
        public FrmShowPDF(NoticeType currentNoticeType)
        {
            InitializeComponent();
            InitializeCustomComponent();
            // Publishes the designer default of the scan radio button, which is checked, as the
            // global signing mode before any mode call is made.
            Consts.IsSelectedQRCode = this.rbtnScan.Checked;
            _currentNoticeType = currentNoticeType;
        }

        /// <summary>
        /// Creates the form for generating a PDF from the given Word template.
        /// </summary>
        public FrmShowPDF(string docTemplatePath, NoticeType currentNoticeType)
        {
            InitializeComponent();
            InitializeCustomComponent();

            Consts.IsSelectedQRCode = this.rbtnScan.Checked;
            _currentNoticeType = currentNoticeType;
            _docTemplatePath = docTemplatePath;
            // Also stores the template path globally so other views can read the same file path.
            Consts.CurrentTemplateFilePath = docTemplatePath;
        }

        /// <summary>
        /// Positions the ActiveX PDF control over the client area and hides its built-in toolbar.
        /// </summary>
        private void InitializeCustomComponent()
        {
            this.pdfControl.Left = 0;
            this.pdfControl.Top = 0;
            this.pdfControl.Width = this.Width;
            this.pdfControl.Height = this.Height;
            pdfControl.Hide_ToolBar();
        }

        #region Loding Date

        /// <summary>
        /// In QR-only mode, hides the mode selector, the counter, top-up and seal panel, and moves
        /// the counter, top-up button and open-QR button to the left edge. Nothing changes
        /// otherwise.
        /// </summary>
        private void FrmShowPDF_Load(object sender, EventArgs e)
        {
            if (FrmMainControl.Manager.GetIsOnlyQrCode())
            {
                label1.Visible = false;
                rbtnHandwork.Visible = false;
                this.rbtnScan.Visible = false;
                lblSignatureTimes.Visible = false;
                btnPay.Visible = false;
                pnlSeal.Visible = false;
                lblSignatureTimes.Location = new Point(12, 9);
                btnPay.Location = new Point(137, 6);
                btnOpenQrCode.Location = new Point(12, 6);
            }
        }


        /// <summary>
        /// Switches the view to attachment editing: the signing bar and seal panel are hidden and
        /// the bottom attachment bar is shown. Which controls the bar shows depends on whether the
        /// current notice already records a Word attachment name.
        /// </summary>
        public void SetAttachmentMode()
        {
            pnlTop.Visible = false;
            pnlSeal.Visible = false;
            pnlAddAttach.Visible = true;
            // The PDF control is told to re-fit because hiding the panels changes the area it
            // fills.
            pdfControl.Pdf_OnSize();
            if (!string.IsNullOrEmpty(this.GetWordAttachmentFileName()))
            {
                btnAddAttachment.Visible = false;
                lblTips.Visible = false;
                llblDel.Visible = true;
                lblAttachmentName.Text = this.GetWordAttachmentFileName();
                lblAttachmentName.Visible = true;
            }
            else
            {
                btnAddAttachment.Visible = true;
                lblTips.Visible = true;
                llblDel.Visible = false;
                lblAttachmentName.Visible = false;
            }
            // In read-only client mode the user can see the attachment but cannot add or delete
            // it.
            if (Consts.ClientIsRead)
            {
                this.btnAddAttachment.Enabled = false;
                this.llblDel.Enabled = false;
            }
            else
            {
                this.btnAddAttachment.Enabled = true;
                this.llblDel.Enabled = true;
            }
        }

        /// <summary>
        /// Applies a signing mode. A choice the user made earlier (`_isSelectedMode`) wins over the
        /// caller's default, so `SetDefSignMode(true)` after the user picked manual still selects
        /// manual.
        /// </summary>
        public void SetDefSignMode(bool isQrCode)
        {
            if (this._isSelectedMode != null)
            {
                isQrCode = this._isSelectedMode.Value;
            }
            SetSignMode(isQrCode);
        }

        /// <summary>
        /// Shows either the scan-signing controls or the manual controls. It publishes the mode
        /// through the event and `Consts.IsSelectedQRCode`, and the first time scan mode is chosen
        /// it starts loading seals and remaining counts.
        /// </summary>
        private void SetSignMode(bool isQrCode)
        {
            pnlAddAttach.Visible = false;
            pnlTop.Visible = true;
            if (ChangeSignatureMode != null) ChangeSignatureMode(isQrCode);
            Consts.IsSelectedQRCode = isQrCode;
            // In QR-only mode these controls are driven by `FrmShowPDF_Load` and
            // `OpenQrCodeProcess` instead, so they are left alone here.
            if (!FrmMainControl.Manager.GetIsOnlyQrCode())
            {
                lblSignatureTimes.Visible = isQrCode;
                pnlSeal.Visible = isQrCode;
                btnPay.Visible = isQrCode;
            }
            // The control re-fits after the seal panel may have appeared or disappeared beside it.
            pdfControl.Pdf_OnSize();
            if (isQrCode)
            {
                // Detaches the handler while the check state is set in code; otherwise
                // `rbtnScan_CheckedChanged` would call back into this method and record the change
                // as a user choice.
                this.rbtnScan.CheckedChanged -= this.rbtnScan_CheckedChanged;
                rbtnScan.Checked = true;
                this.rbtnScan.CheckedChanged += this.rbtnScan_CheckedChanged;
                // Seals and counts are fetched only until one fetch has returned seals; the two
                // fetches run on separate threads.
                if (!isGetSealList)
                {
                    AsyncGetSealList();
                    AsyncGetUserSignatureTimes();
                }
            }
            else
            {
                // Checking the manual button unchecks `rbtnScan` in the same panel, which would
                // raise its `CheckedChanged`, so the handler is detached here too.
                this.rbtnScan.CheckedChanged -= this.rbtnScan_CheckedChanged;
                rbtnHandwork.Checked = true;
                this.rbtnScan.CheckedChanged += this.rbtnScan_CheckedChanged;
            }
            // Read-only clients cannot switch mode. Otherwise switching is locked once a scan
            // signature has been packed (`Consts.QRSignatureSucceed`), so a signed PDF's mode
            // cannot change.
            if (Consts.ClientIsRead)
            {
                this.rbtnScan.Enabled = false;
                this.rbtnHandwork.Enabled = false;
                this.btnPnlSealClose.Enabled = false;
            }
            else
            {
                this.rbtnScan.Enabled = !Consts.QRSignatureSucceed;
                this.rbtnHandwork.Enabled = !Consts.QRSignatureSucceed;
            }
        }

        /// <summary>
        /// Returns the attachment name stored on the notice object that matches
        /// `_currentNoticeType`. The three bulletin kinds share one object.
        /// </summary>
        private string GetWordAttachmentFileName()
        {

            if (this._currentNoticeType == NoticeType.BiddingBulletin || this._currentNoticeType == NoticeType.PreQualificationBulletin || this._currentNoticeType == NoticeType.SelectionBulletin)
            {
                return GlobalVariable.Manager.CurrentCountryNoticeInfo.WordAttachmentName;
            }
            else if (this._currentNoticeType == NoticeType.CandidateBulletin)
            {
                return GlobalVariable.Manager.CurrentCountryWinCandidateNoticeInfo.WordAttachmentName;
            }
            else if (this._currentNoticeType == NoticeType.BiddingResult)
            {
                return GlobalVariable.Manager.CountryWinBidNoticeInfo.WordAttachmentName;
            }
            else if (this._currentNoticeType == NoticeType.ChangeNoticeInfo)
            {
                return GlobalVariable.Manager.CurrentCountryChangeNoticeInfo.WordAttachmentName;
            }
            else if (this._currentNoticeType == NoticeType.ContractNotice)
            {
                return GlobalVariable.Manager.CurrentContractNoticeInfo.WordAttachmentName;
            }

            // Notice types without a branch report no attachment.
            return "";
        }

        /// <summary>
        /// Writes the attachment name onto the notice object matching `_currentNoticeType`,
        /// mirroring `GetWordAttachmentFileName`; other types are ignored.
        /// </summary>
        private void SetWordAttachmentFileName(string name)
        {

            if (this._currentNoticeType == NoticeType.BiddingBulletin || this._currentNoticeType == NoticeType.PreQualificationBulletin || this._currentNoticeType == NoticeType.SelectionBulletin)
            {
                GlobalVariable.Manager.CurrentCountryNoticeInfo.WordAttachmentName = name;
            }
            else if (this._currentNoticeType == NoticeType.CandidateBulletin)
            {
                GlobalVariable.Manager.CurrentCountryWinCandidateNoticeInfo.WordAttachmentName = name;
            }
            else if (this._currentNoticeType == NoticeType.BiddingResult)
            {
                GlobalVariable.Manager.CountryWinBidNoticeInfo.WordAttachmentName = name;
            }
            else if (this._currentNoticeType == NoticeType.ChangeNoticeInfo)
            {
                GlobalVariable.Manager.CurrentCountryChangeNoticeInfo.WordAttachmentName = name;
            }
            else if (this._currentNoticeType == NoticeType.ContractNotice)
            {
                GlobalVariable.Manager.CurrentContractNoticeInfo.WordAttachmentName = name;
            }
        }

        /// <summary>
        /// Cleared when the download raises an exception.
        /// </summary>
        public bool _isDownLoading { get; set; }

        /// <summary>
        /// Download error callback: it stops the transfer through `abort`, logs the exception and
        /// hides the form through `Invoke`, then blocks the calling thread for three seconds.
        /// </summary>
        private void fileDownload_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            try
            {
                this._isDownLoading = false;
                // Setting the ref flag asks the downloader to stop the transfer.
                abort = true;
                LogHelper.WriteLog("下载招标文件发生异常事件时,处理失败,原因:", exception);
                this.Invoke((MethodInvoker)(() => { this.Visible = false; }));
                Thread.Sleep(3 * 1000);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("下载招标文件发生异常事件时,处理失败,原因:", ex);
            }
        }
        /// <summary>
        /// Download completion callback, raised by the transfer object. It marshals to the UI
        /// thread, opens the downloaded file from `_pdfFilePath` and publishes it as the current
        /// bulletin PDF.
        /// </summary>
        private void fileDownload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            this.Invoke((MethodInvoker)(() =>
            {
                try
                {
                    this.asynchUpdateDataItemToDoc.LoadingInfo = "公告下载完成，正在加载...";
                    this.asynchUpdateDataItemToDoc.Refresh();

                    // `_pdfFilePath` was set by `DownloadPDFFile` before `DownFile` started, so it
                    // names the file just written.
                    pdfControl.Pdf_Open_path(_pdfFilePath);
                    Consts.CurrentBulletinPDFFile = _pdfFilePath;
                }
                catch (System.Exception ex)
                {
                    LogHelper.WriteLog("文件传输完成后,执行其他操作失败,原因:", ex);
                    FrmMessage.ShowModal("下载文件成功,但是执行其他操作时,发生异常,具体情况请查看日志！");
                }
            }));
        }

        private void fileDownload_OnTimeChanged(object sender, double totalBytes, double transBytes, double speed)
        {
        }

        private void fileDownload_FileProgress(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
        }

        /// <summary>
        /// Runs on the loader's thread. It picks the download URL for the current notice type,
        /// points `_pdfFilePath` at the edit folder and starts a download whose callbacks above
        /// finish the job.
        /// </summary>
        private void DownloadPDFFile()
        {
            this.Invoke((MethodInvoker)(() =>
            {
                this.asynchUpdateDataItemToDoc.LoadingInfo = "正在获取公告文件下载地址，请稍候...";
                this.asynchUpdateDataItemToDoc.Refresh();
            }));
            string downloadUrl = string.Empty;
            string name = string.Empty;
            // The same per-type dispatch as the other helpers; candidate and contract notices take
            // their name from `PublicityName`, the others from `NoticeName`.
            if (this._currentNoticeType == NoticeType.BiddingBulletin || this._currentNoticeType == NoticeType.PreQualificationBulletin || this._currentNoticeType == NoticeType.SelectionBulletin)
            {
                downloadUrl = GlobalVariable.Manager.CurrentCountryNoticeInfo.DownUrl;
                name = GlobalVariable.Manager.CurrentCountryNoticeInfo.NoticeName;
            }
            else if (this._currentNoticeType == NoticeType.CandidateBulletin)
            {
                downloadUrl = GlobalVariable.Manager.CurrentCountryWinCandidateNoticeInfo.DownUrl;
                name = GlobalVariable.Manager.CurrentCountryWinCandidateNoticeInfo.PublicityName;
            }
            else if (this._currentNoticeType == NoticeType.BiddingResult)
            {
                downloadUrl = GlobalVariable.Manager.CountryWinBidNoticeInfo.DownUrl;
                name = GlobalVariable.Manager.CountryWinBidNoticeInfo.NoticeName;
            }
            else if (this._currentNoticeType == NoticeType.ChangeNoticeInfo)
            {
                downloadUrl = GlobalVariable.Manager.CurrentCountryChangeNoticeInfo.DownUrl;
                name = GlobalVariable.Manager.CurrentCountryChangeNoticeInfo.NoticeName;
            }
            else if (this._currentNoticeType == NoticeType.ContractNotice)
            {
                downloadUrl = GlobalVariable.Manager.CurrentContractNoticeInfo.DownUrl;
                name = GlobalVariable.Manager.CurrentContractNoticeInfo.PublicityName;
            }
            // With no URL nothing is downloaded and the control keeps whatever it shows.
            if (!string.IsNullOrEmpty(downloadUrl))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("文件下载地址：{0}", downloadUrl));
                    this.Invoke((MethodInvoker)(() =>
                    {
                        this.asynchUpdateDataItemToDoc.LoadingInfo = "开始下载公告文件，请稍候...";
                        this.asynchUpdateDataItemToDoc.Refresh();
                    }));
                    // The download target is the same path that `UpdateDataItem` generates, so
                    // later steps can open `_pdfFilePath` whichever path produced it.
                    _pdfFilePath = Consts.BulletinEditPath + "\\" + Consts.BulletinPDFFile;
                    Comm.Library.FileTransfer.IDownloadFile download =
                        FrmMainControl.Manager.GetDownloadBiddingFileInf(downloadUrl, _pdfFilePath);
                    // Removing before adding keeps exactly one subscription of each handler, even
                    // if the same downloader object is handed out again.
                    download.ProgressChanged -= this.fileDownload_FileProgress;
                    download.FileTranOver -= this.fileDownload_FileTranOver;
                    download.FileTransferException -= this.fileDownload_FileTransferException;
                    download.OnTimeChanged -= this.fileDownload_OnTimeChanged;

                    download.ProgressChanged += this.fileDownload_FileProgress;
                    download.FileTranOver += this.fileDownload_FileTranOver;
                    download.FileTransferException += this.fileDownload_FileTransferException;
                    download.OnTimeChanged += this.fileDownload_OnTimeChanged;
                    // Starts the transfer; the result arrives through `fileDownload_FileTranOver`
                    // or `fileDownload_FileTransferException`.
                    download.DownFile();
                }

                catch (Exception ex)
                {
                    LogHelper.WriteLog("下载招标书失败,原因:", ex);
                }
            }
        }

        #endregion

        #region Update PDF

        /// <summary>
        /// Starts generating a fresh PDF from the template. It first drops the attachment name,
        /// re-enables mode switching, clears the scan-signed state and both signed flags, and
        /// rebuilds the data items on the UI thread. Only then does the loader run `UpdateDataItem`
        /// on its own thread.
        /// </summary>
        public void UpdateDataItemAsync()
        {
            this.SetWordAttachmentFileName("");
            this.rbtnScan.Enabled = true;
            this.rbtnHandwork.Enabled = true;
            // A new PDF carries no signature, so the global signed state is reset before it is
            // built.
            Consts.QRSignatureSucceed = false;
            this.ClearSignFlags();
            // Data items are built here on the calling thread from the current global objects, so
            // the worker uses the values as they were when this method was called.
            GetDataItemList();
            // Both possible thread methods are detached first so the loader runs only
            // `UpdateDataItem`, no matter which async method ran before.
            asynchUpdateDataItemToDoc.OnThreadMethod -= UpdateDataItem;
            asynchUpdateDataItemToDoc.OnThreadMethod -= this.DownloadPDFFile;
            asynchUpdateDataItemToDoc.OnThreadMethod += UpdateDataItem;
            asynchUpdateDataItemToDoc.Start();
        }

        /// <summary>
        /// Same loader setup as `UpdateDataItemAsync`, but the loader runs only `DownloadPDFFile`;
        /// no flags are reset.
        /// </summary>
        public void DownLoadPDFFileAsync()
        {
            asynchUpdateDataItemToDoc.OnThreadMethod -= UpdateDataItem;
            asynchUpdateDataItemToDoc.OnThreadMethod -= this.DownloadPDFFile;
            asynchUpdateDataItemToDoc.OnThreadMethod += this.DownloadPDFFile;
            asynchUpdateDataItemToDoc.Start();
        }



        private void pnlMain_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Loader worker. It copies the template into the edit folder and fills its bookmarks from
        /// `_dataItemList`, adding the amendments table for change notices or the contract table
        /// for contract notices. It then converts the Word copy to `_pdfFilePath` and opens it.
        /// Every outcome ends with the loader overlay hidden.
        /// </summary>
        private void UpdateDataItem()
        {
            // The attachment bar is reset at the start because a regenerated PDF no longer
            // contains a merged attachment.
            this.Invoke((MethodInvoker)(() =>
            {
                btnAddAttachment.Visible = true;
                lblTips.Visible = true;
                lblAttachmentName.Visible = false;
                llblDel.Visible = false;
            }));
            try
            {
                string errorMessage;

                string fileName = Path.GetFileName(_docTemplatePath);

                string pdfPath = Consts.BulletinEditPath + Path.DirectorySeparatorChar + fileName;

                // The old copy is deleted and then overwritten, so bookmarks are always filled
                // into a fresh copy of the template.
                if (File.Exists(pdfPath))
                {
                    File.Delete(pdfPath);
                }
                File.Copy(_docTemplatePath, pdfPath, true);

                LogHelper.WriteLog("拷贝文件结束！");

                List<string[]> content = new List<string[]>();

                // Extra text handed to the table builders; it stays empty unless the change-notice
                // postponement conditions below all hold.
                string paclength = "";

                // Each amendment becomes one table row of clause number, old content and altered
                // content, in list order.
                if (this._currentNoticeType == NoticeType.ChangeNoticeInfo)
                {
                    foreach (AlterContent item in GlobalVariable.Manager.CurrentCountryChangeNoticeInfo.AlterContentList)
                    {
                        content.Add(new string[] { item.BiddingFileClauseNumber, item.OldContent, item.AlteredContent });
                    }

                    // Postponement text is added only when all three hold: a bid-open time is set,
                    // `IsPostpone` is "1", and `OriginalNoticeType` is "1" or "2". With time T,
                    // the text becomes "延期开标：" followed by T.
                    if (!string.IsNullOrEmpty(GlobalVariable.Manager.CurrentCountryChangeNoticeInfo.BidOpenTime) && GlobalVariable.Manager.CurrentCountryChangeNoticeInfo.IsPostpone == "1")
                    {
                        if (GlobalVariable.Manager.CurrentCountryChangeNoticeInfo.OriginalNoticeType == "1" || GlobalVariable.Manager.CurrentCountryChangeNoticeInfo.OriginalNoticeType == "2")
                        {

                            paclength = "延期开标：" + GlobalVariable.Manager.CurrentCountryChangeNoticeInfo.BidOpenTime;

                        }
                    }

                    
                }


                // `Consts.IsNet35` chooses between the OpenXml helpers and the Word-based helper;
                // the two branches do the same three steps with the same bookmark names.
                if (Consts.IsNet35)
                {
                    FileHelper.FillBookmarksUsingOpenXml(this._docTemplatePath, pdfPath, _dataItemList);

                    if (this._currentNoticeType == NoticeType.ChangeNoticeInfo)
                    {
                        // The amendments table goes at the "gxebd_noticeContent_1" bookmark with
                        // these three column headers.
                        OpenXMLHelper.CreateTable(pdfPath, content, new string[] { "招标文件条款号", "原内容", "更正后内容" }, "gxebd_noticeContent_1", paclength);
                    }

                    if (this._currentNoticeType == NoticeType.ContractNotice)
                    {
                        OpenXMLHelper.SelectionCreateTable(pdfPath, GlobalVariable.Manager.CurrentContractNoticeInfo,
                            GlobalVariable.Manager.CurrentCountryTenderProject, "gxebd_bidEvaluation_1");
                    }
                }
                else
                {
                    // This branch fills the Word copy in place, while the OpenXml branch reads the
                    // template and writes to the copy.
                    WordAndPdfHelper.CreateWordAndPdfHelper().UpdateDataItem(pdfPath, _dataItemList);

                    if (this._currentNoticeType == NoticeType.ChangeNoticeInfo)
                    {
                        WordAndPdfHelper.CreateWordAndPdfHelper().CreateTable(pdfPath, content, new string[] { "招标文件条款号", "原内容", "更正后内容" }, "gxebd_noticeContent_1", paclength);
                    }

                    if (this._currentNoticeType == NoticeType.ContractNotice)
                    {
                        WordAndPdfHelper.CreateWordAndPdfHelper().SelectionCreateTable(pdfPath, GlobalVariable.Manager.CurrentContractNoticeInfo,
                            GlobalVariable.Manager.CurrentCountryTenderProject, "gxebd_bidEvaluation_1");
                    }
                }

                LogHelper.WriteLog("UpdateDataItem结束！");

                this.Invoke((MethodInvoker)(() =>
                {
                    asynchUpdateDataItemToDoc.LoadingInfo = "正在生成pdf文件，请稍候...";
                    asynchUpdateDataItemToDoc.Refresh();
                }));
                // Gets a converter from the HTML-to-PDF library by reflection; it is disposed
                // right after use.
                IHtmlToPdf htmlToPdf = HtmlToPdfReflection.GetHtmlToPdfInterface();


                // Any previous PDF is deleted first, so the existence check after conversion
                // reflects only this run.
                _pdfFilePath = Consts.BulletinEditPath + Path.DirectorySeparatorChar + Consts.BulletinPDFFile;
                if (File.Exists(_pdfFilePath))
                {
                    File.Delete(_pdfFilePath);
                }
                LogHelper.WriteLog(string.Format("模板文件：{0}；Pdf文件：{1}", pdfPath, _pdfFilePath));
                // The `finally` disposes the converter even when `ToPdf` throws; the exception
                // then reaches the outer catch.
                try
                {
                    htmlToPdf.ToPdf(pdfPath, out errorMessage, _pdfFilePath);

                    LogHelper.WriteLog("转换Pdf成功");
                }
                finally
                {
                    htmlToPdf.Dispose();
                }

                // Success is judged by whether the output file exists, and the converter's error
                // message is only logged. The early return still runs the outer `finally`, which
                // hides the overlay.
                if (!File.Exists(_pdfFilePath))
                {
                    this.Invoke((MethodInvoker)(() =>
                    {
                        FrmMessage.ShowModal("导入文件失败！");
                        LogHelper.WriteLog("导入文件失败:" + errorMessage);
                    }));
                    return;
                }

                // Opening the control and publishing the path must happen on the UI thread.
                this.Invoke((MethodInvoker)(() =>
                {
                    pdfControl.Pdf_Open_path(_pdfFilePath);
                    Consts.CurrentBulletinPDFFile = _pdfFilePath;
                }));

            }
            catch (Exception ex)
            {
                // Any failure in copying, filling or converting is logged and shown as a single
                // generic message.
                LogHelper.WriteLog(@"异常，生成公告文件失败，详情:" + ex);
                this.Invoke((MethodInvoker)(() =>
                {
                    FrmMessage.ShowModal("生成公告文件失败,具体情况请查看日志！");
                }));
            }
            finally
            {
                // Runs on every path, so the loading overlay never stays up after this method
                // ends.
                this.Invoke((MethodInvoker)(() =>
                {
                    this.asynchUpdateDataItemToDoc.Visible = false;
                    asynchUpdateDataItemToDoc.Refresh();
                }));
            }
        }

        /// <summary>
        /// Builds `_dataItemList` from the notice object matching `_currentNoticeType` together
        /// with the current tender project, and takes JSON snapshots of both. Types without a
        /// branch leave the previous list in place.
        /// </summary>
        private void GetDataItemList()
        {
            if (this._currentNoticeType == NoticeType.BiddingBulletin || this._currentNoticeType == NoticeType.PreQualificationBulletin || this._currentNoticeType == NoticeType.SelectionBulletin)
            {
                CountryNoticeInfo countryNoticeInfo = GlobalVariable.Manager.CurrentCountryNoticeInfo;
                CountryTenderProjectBidSections countryTenderProjectBidSections = GlobalVariable.Manager.CurrentCountryTenderProject;
                // The snapshots are serialized from the same global objects the data items are
                // built from, at the same moment.
                this._theLastNoticeInfoJson = JsonResolveTool.Serialize(GlobalVariable.Manager.CurrentCountryNoticeInfo);
                this._theLastTenderProjectBidSectionsJson = JsonResolveTool.Serialize(GlobalVariable.Manager.CurrentCountryTenderProject);
                DataItemListEx dataItemList = new DataItemListEx(countryNoticeInfo, countryTenderProjectBidSections);
                this._dataItemList = dataItemList;
            }
            else if (this._currentNoticeType == NoticeType.CandidateBulletin)
            {
                CountryWinCandidateNoticeInfo countryWinCandidateNoticeInfo = GlobalVariable.Manager.CurrentCountryWinCandidateNoticeInfo;
                CountryTenderProjectBidSections countryTenderProjectBidSections = GlobalVariable.Manager.CurrentCountryTenderProject;
                this._theLastNoticeInfoJson = JsonResolveTool.Serialize(GlobalVariable.Manager.CurrentCountryWinCandidateNoticeInfo);
                this._theLastTenderProjectBidSectionsJson = JsonResolveTool.Serialize(GlobalVariable.Manager.CurrentCountryTenderProject);
                DataItemListEx dataItemList = new DataItemListEx(countryWinCandidateNoticeInfo,
                    countryTenderProjectBidSections);
                this._dataItemList = dataItemList;
            }
            else if (this._currentNoticeType == NoticeType.BiddingResult)
            {
                CountryWinBidNoticeInfo countryWinBidNoticeInfo = GlobalVariable.Manager.CountryWinBidNoticeInfo;
                CountryTenderProjectBidSections countryTenderProjectBidSections = GlobalVariable.Manager.CurrentCountryTenderProject;
                this._theLastNoticeInfoJson = JsonResolveTool.Serialize(GlobalVariable.Manager.CountryWinBidNoticeInfo);
                this._theLastTenderProjectBidSectionsJson = JsonResolveTool.Serialize(GlobalVariable.Manager.CurrentCountryTenderProject);
                DataItemListEx dataItemList = new DataItemListEx(countryWinBidNoticeInfo,
                    countryTenderProjectBidSections);
                this._dataItemList = dataItemList;
            }
            else if (this._currentNoticeType == NoticeType.ChangeNoticeInfo)
            {
                CountryChangeNoticeInfo countryChangeNoticeInfo = GlobalVariable.Manager.CurrentCountryChangeNoticeInfo;
                CountryTenderProjectBidSections countryTenderProjectBidSections = GlobalVariable.Manager.CurrentCountryTenderProject;
                this._theLastNoticeInfoJson = JsonResolveTool.Serialize(GlobalVariable.Manager.CurrentCountryChangeNoticeInfo);
                this._theLastTenderProjectBidSectionsJson = JsonResolveTool.Serialize(GlobalVariable.Manager.CurrentCountryTenderProject);
                DataItemListEx dataItemList = new DataItemListEx(countryChangeNoticeInfo,
                    countryTenderProjectBidSections);
                this._dataItemList = dataItemList;
            }
            else if (this._currentNoticeType == NoticeType.ContractNotice)
            {
                ContractNoticeInfo contractNoticeInfo = GlobalVariable.Manager.CurrentContractNoticeInfo;
                CountryTenderProjectBidSections countryTenderProjectBidSections = GlobalVariable.Manager.CurrentCountryTenderProject;
                this._theLastNoticeInfoJson = JsonResolveTool.Serialize(GlobalVariable.Manager.CurrentContractNoticeInfo);
                this._theLastTenderProjectBidSectionsJson = JsonResolveTool.Serialize(GlobalVariable.Manager.CurrentCountryTenderProject);
                DataItemListEx dataItemList = new DataItemListEx(contractNoticeInfo,
                    countryTenderProjectBidSections);
                this._dataItemList = dataItemList;
            }
        }

        /// <summary>
        /// Resets both signed flags of the current notice to "00"; `AsyncSubtractTimes` sets one of
        /// them to "01" after a successful pack.
        /// </summary>
        private void ClearSignFlags()
        {
            if (this._currentNoticeType == NoticeType.BiddingBulletin || this._currentNoticeType == NoticeType.PreQualificationBulletin || this._currentNoticeType == NoticeType.SelectionBulletin)
            {
                GlobalVariable.Manager.CurrentCountryNoticeInfo.IsSignCompany = "00";
                GlobalVariable.Manager.CurrentCountryNoticeInfo.IsSignPersonal = "00";
            }
            else if (this._currentNoticeType == NoticeType.CandidateBulletin)
            {
                GlobalVariable.Manager.CurrentCountryWinCandidateNoticeInfo.IsSignCompany = "00";
                GlobalVariable.Manager.CurrentCountryWinCandidateNoticeInfo.IsSignPersonal = "00";
            }
            else if (this._currentNoticeType == NoticeType.BiddingResult)
            {
                GlobalVariable.Manager.CountryWinBidNoticeInfo.IsSignCompany = "00";
                GlobalVariable.Manager.CountryWinBidNoticeInfo.IsSignPersonal = "00";
            }
            else if (this._currentNoticeType == NoticeType.ChangeNoticeInfo)
            {
                GlobalVariable.Manager.CurrentCountryChangeNoticeInfo.IsSignCompany = "00";
                GlobalVariable.Manager.CurrentCountryChangeNoticeInfo.IsSignPersonal = "00";
            }
            else if (this._currentNoticeType == NoticeType.ContractNotice)
            {
                GlobalVariable.Manager.CurrentContractNoticeInfo.IsSignCompany = "00";
                GlobalVariable.Manager.CurrentContractNoticeInfo.IsSignPersonal = "00";
            }
        }

        #endregion

        #region Event Handles

        /// <summary>
        /// The ActiveX control is asked to re-fit whenever the form is resized.
        /// </summary>
        private void FrmEdit_Resize(object sender, EventArgs e)
        {
            pdfControl.Pdf_OnSize();
        }

        /// <summary>
        /// 界面校验
        /// </summary>
        internal bool LoadingModelDataBeforeLeave(object sender, EventArgs e)
        {
            // Returns true in every case, so a caller leaving this view is never stopped by it.
            bool result = true;

            return result;
        }

        /// <summary>
        /// Loads the user's seals on a background thread and rebuilds the seal panel. If the
        /// signature service is not opened, it offers to open it instead; on success it makes the
        /// signing controls visible.
        /// </summary>
        private void AsyncGetSealList()
        {
            pnlSeal.Visible = true;
            picLoading.Visible = true;
            // All control access inside this thread goes through `Invoke`; the service calls run
            // off the UI thread.
            Thread t = new Thread(() =>
            {
                List<UserSeal> userSealList;
                string lInfo = "";

                // Also fills `Consts.CertificateInfo` through the `out` argument; a false result
                // shows the open-QR dialog and ends the fetch, leaving `isGetSealList` false.
                if (!FrmMainControl.Manager.IsOpenSignatureService(out Consts.CertificateInfo, ref lInfo))
                {
                    this.Invoke((MethodInvoker)(() =>
                    {
                        OpenQrCode();
                    }));
                    return;
                }
                // `lInfo` carries the service's message back, and the empty-list branch below
                // inspects it.
                userSealList = FrmMainControl.Manager.GetSealList(ref lInfo);
                this.Invoke((MethodInvoker)(() =>
                {
                    this.lblSignatureTimes.Visible = true;
                    this.btnPay.Visible = true;
                    pnlSeal.Visible = true;

                }));
                // An empty or null list only hides the spinner; the panel keeps its previous
                // contents and the fetch can be retried.
                if (userSealList == null || userSealList.Count == 0)
                {
                    this.Invoke((MethodInvoker)(() =>
                    {
                        picLoading.Visible = false;
                        // The message is logged only when it splits into fewer than three
                        // comma-separated parts.
                        string[] array = lInfo.Split(',');
                        if (array.Length < 3)
                        {
                            LogHelper.WriteLog("获取印章列表失败："+ lInfo) ;
                        }
                    }));
                    return;
                }
                // Set on the worker thread before the UI is rebuilt, so `SetSignMode` will not
                // start another fetch.
                isGetSealList = true;
                this.Invoke((MethodInvoker)(() =>
                {
                    picLoading.Visible = false;
                    bool hadNoCompanySignature = false;
                    foreach (UserSeal seal in userSealList)
                    {
                        if (seal.SealBelong != "01")
                        {
                            continue;
                        }
                        hadNoCompanySignature = true;
                        break;
                    }
                    // The panel is rebuilt from scratch, so repeated fetches do not stack
                    // duplicate seals.
                    pnlSealList.Controls.Clear();
                    foreach (UserSeal sealItem in userSealList)
                    {


                        // A 1-pixel line in the seal panel's border colour, placed below each seal
                        // image.
                        Panel pnlLable = new Panel()
                        {
                            BackColor = pnlSeal.BorderRenderStyle.LineColor,
                            Height = 1,
                            Dock = DockStyle.Top
                        };
                        PictureBox lable = new PictureBox();
                        lable.BackColor = Color.White;
                        // The picture box shows this bitmap decoded from the seal's Base64 text.
                        // `SealImg` is then replaced with the Base64 of the image read from
                        // `Consts.TempSealPath` after `ConvertToGif` runs, and that replaced text
                        // is what `btn_Click` later stamps.
                        Bitmap bitmap = FrmMainControl.Manager.Base64StringToImage(sealItem.SealImg);
                        FrmMainControl.Manager.ConvertToGif(bitmap);
                        // The `using` disposes the temporary bitmap, so the file at
                        // `Consts.TempSealPath` is not left locked for the next seal.
                        using (Bitmap tempbitmap = new Bitmap(Consts.TempSealPath))
                        {
                            sealItem.SealImg = FrmMainControl.Manager.ImgToBase64String(tempbitmap);
                        }
                        lable.Image = bitmap;
                        lable.SizeMode = PictureBoxSizeMode.Zoom;
                        lable.AutoSize = false;
                        lable.Width = 10;
                        lable.Height = 100;
                        lable.Dock = DockStyle.Top;
                        // The seal travels in `Tag`, and `btn_Click` reads it back from the
                        // clicked control.
                        lable.Tag = sealItem;
                        lable.MouseMove +=btn_MouseMove;
                        lable.Click+=btn_Click;
                        pnlSealList.Controls.Add(lable);
                        // With top docking, the control nearest the front is laid out last, so
                        // bringing each new control forward stacks them top to bottom in list
                        // order: seal, line, seal, line, and so on.
                        lable.BringToFront();
                        pnlSealList.Controls.Add(pnlLable);
                        pnlLable.BringToFront();
                    }
                }));
            });
            t.IsBackground = true;
            t.Start();
        }

        /// <summary>
        /// Offers to open the signature service. Accepting runs the opening process; declining
        /// either leaves the open-QR button visible in QR-only mode or falls back to manual export
        /// and remembers that choice.
        /// </summary>
        private void OpenQrCode()
        {
            FrmOpenQrCode frm = new FrmOpenQrCode();
            frm.StartPosition = FormStartPosition.CenterParent;
            DialogResult result = frm.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                OpenQrCodeProcess();
            }
            else
            {
                // In QR-only mode there is no manual mode to fall back to, so the open button
                // stays available and the seal panel is hidden.
                if (FrmMainControl.Manager.GetIsOnlyQrCode())
                {
                    btnOpenQrCode.Visible = true;
                    pnlSeal.Visible = false;
                }
                else
                {
                    this.SetSignMode(false);
                    this._isSelectedMode = false;
                }
            }
        }

        /// <summary>
        /// Shows the identity dialog with the given values. Confirming it reloads the seal list and
        /// hides the complete-information button; cancelling shows that button so the user can
        /// retry.
        /// </summary>
        private void UpdateIdentityInfo(string name, string id, string phone)
        {
            FrmIdentityInfo frm = new FrmIdentityInfo(name, id, phone);
            frm.StartPosition = FormStartPosition.CenterParent;
            DialogResult result = frm.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                AsyncGetSealList();
                btnRegisterCaAccount.Visible = false;
            }
            else
            {
                btnRegisterCaAccount.Visible = true;
            }
        }

        /// <summary>
        /// Seal click handler: it checks that signing count remains, stores the clicked seal, sets
        /// it as the stamp image and starts signing in the PDF control. The control then raises
        /// `GetHashSign`.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            // Read-only clients cannot sign.
            if (Consts.ClientIsRead)
            {
                return;
            }
            // The personal count option is forced on before the check, so the count tested below
            // is `_timesPerson`.
            rbtnTimesPerson.Checked = true;
            // The counts are kept as text from the service and converted here. A count of zero or
            // less offers a top-up, refreshes the counts if the top-up dialog returns Yes, and
            // ends without signing either way.
            if (rbtnTimesPerson.Checked && Convert.ToInt32(_timesPerson) <= 0)
            {
                if (FrmMessage.Show("电子签章可使用次数为0，是否充值？", FrmMessageType.YesNo) == DialogResult.Yes)
                {
                    FrmPayBidServiceFee frmPayBidServiceFee = new FrmPayBidServiceFee();
                    if (frmPayBidServiceFee.ShowDialog() == DialogResult.Yes)
                    {
                        AsyncGetUserSignatureTimes();
                    }
                }
                return;
            }
            else if (rbtnTimesComp.Checked && Convert.ToInt32(_timesComp) <= 0)
            {
                FrmMessage.ShowModal("电子签章可使用次数为0，请联系管理员充值！");
                return;
            }
            // `Tag` holds the `UserSeal` attached when the seal list was built.
            Control control = sender as Control;
            _currentSeal = control.Tag as UserSeal;
            // The stamp uses the `SealImg` text as replaced during list building.
            pdfControl.SetStampPic(_currentSeal.SealImg);
            pdfControl.Pdf_Sign();
        }
        private void btn_MouseMove(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Raised by the PDF control after `Pdf_Sign`. It reads the document hash into
        /// `Consts.SealHashCode` and shows a QR dialog with that hash and the chosen seal's owner
        /// kind and CA id. A confirmed scan goes on to `AsyncSubtractTimes`.
        /// </summary>
        private void pdfControl_GetHashSign(object sender, EventArgs e)
        {
            Consts.SealHashCode = pdfControl.GetHash();
            FrmQRCode frm = new FrmQRCode(Consts.SealHashCode, _currentSeal.SealBelong, _currentSeal.CaId);

            frm.StartPosition = FormStartPosition.CenterParent;
            DialogResult result = frm.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                AsyncSubtractTimes(Consts.SealHashCode);
            }
            else
            {
                // With no scan confirmed, the file at `_pdfFilePath` is reloaded into the control.
                LogHelper.WriteLog("未扫二维码!");
                pdfControl.Pdf_Open_path(_pdfFilePath);
            }
        }

        #region 减当前签署人可用签章次数

        /// <summary>
        /// Asks the service to deduct one use and record the signature for the current notice. On
        /// success the control packs `Consts.SignatureValue` into the PDF. A return of 0 marks the
        /// notice signed, locks mode switching, raises `QRSignatureSuccess` and refreshes the
        /// counts.
        /// </summary>
        private void AsyncSubtractTimes(string hashCode)
        {
            // Read on the UI thread before the worker starts, so the thread never touches the
            // radio button; it is "02" when the company option is checked and "01" otherwise.
            string useTimesType = this.rbtnTimesComp.Checked?"02":"01";
            _threadSubtractTimes = new Thread(() =>
            {
                string noticeId = "";
                string noticeName = "";
                INoticeInfo iNoticeInfo = null;
                // The same per-type dispatch as elsewhere; `iNoticeInfo` keeps the notice object
                // so its signed flag can be set after packing.
                if (this._currentNoticeType == NoticeType.BiddingBulletin || this._currentNoticeType == NoticeType.PreQualificationBulletin|| this._currentNoticeType == NoticeType.SelectionBulletin)
                {
                    noticeId = GlobalVariable.Manager.CurrentCountryNoticeInfo.NoticeId;
                    noticeName = GlobalVariable.Manager.CurrentCountryNoticeInfo.NoticeName;
                    iNoticeInfo = GlobalVariable.Manager.CurrentCountryNoticeInfo;

                }
                else if (this._currentNoticeType == NoticeType.CandidateBulletin)
                {
                    noticeId = GlobalVariable.Manager.CurrentCountryWinCandidateNoticeInfo.NoticeId;
                    noticeName = GlobalVariable.Manager.CurrentCountryWinCandidateNoticeInfo.PublicityName;
                    iNoticeInfo = GlobalVariable.Manager.CurrentCountryWinCandidateNoticeInfo;
                }
                else if (this._currentNoticeType == NoticeType.BiddingResult)
                {
                    noticeId = GlobalVariable.Manager.CountryWinBidNoticeInfo.NoticeId;
                     noticeName = GlobalVariable.Manager.CountryWinBidNoticeInfo.NoticeName;
                    iNoticeInfo = GlobalVariable.Manager.CountryWinBidNoticeInfo;
                }
                else if (this._currentNoticeType == NoticeType.ChangeNoticeInfo)
                {
                    noticeId = GlobalVariable.Manager.CurrentCountryChangeNoticeInfo.NoticeId;
                    noticeName = GlobalVariable.Manager.CurrentCountryChangeNoticeInfo.NoticeName;
                    iNoticeInfo = GlobalVariable.Manager.CurrentCountryChangeNoticeInfo;
                }
                else if (this._currentNoticeType == NoticeType.ContractNotice)
                {
                    noticeId = GlobalVariable.Manager.CurrentContractNoticeInfo.NoticeId;
                    noticeName = GlobalVariable.Manager.CurrentContractNoticeInfo.PublicityName;
                    iNoticeInfo = GlobalVariable.Manager.CurrentContractNoticeInfo;
                }
                string lInfo = "";
                // The notice type is sent as its numeric enum value in text form.
                bool isSuccess = FrmMainControl.Manager.SubtractTimes(hashCode, noticeId, noticeName,
                    ((int) this._currentNoticeType).ToString(),
                    this._currentSeal.SealBelong, useTimesType, ref lInfo);
                this.Invoke((MethodInvoker) (() =>
                {
                    // Any returned message counts as failure, even when the call reports success,
                    // and nothing is packed.
                    if (!string.IsNullOrEmpty(lInfo)||!isSuccess)
                    {
                        LogHelper.WriteLog("减次数失败：" + lInfo);
                        FrmMessage.ShowModal("合章失败：\r\n" + lInfo);
                    }
                    else
                    {
                        LogHelper.WriteLog("减次数成功");
                        // Only a return of 0 from `Pdf_Pack` is treated as success; any other
                        // value is just logged.
                        if (this.pdfControl.Pdf_Pack(Consts.SignatureValue) == 0)
                        {
                            Consts.QRSignatureSucceed = true;
                            Consts.UpdateOrDownLoadPdf = "00";
                            // A seal whose `SealBelong` is "01" sets the personal flag; any other
                            // value sets the company flag.
                            if (this._currentSeal.SealBelong == "01")
                            {
                                iNoticeInfo.IsSignPersonal = "01";
                            }
                            else
                            {
                                iNoticeInfo.IsSignCompany = "01";
                            }
                            // This already runs on the UI thread, so the nested `Invoke` executes
                            // immediately and in order.
                            this.Invoke((MethodInvoker) (() =>
                            {
                                this.rbtnScan.Enabled = false;
                                this.rbtnHandwork.Enabled = false;
                                this.btnPnlSealClose.Enabled = false;
                                if (this.QRSignatureSuccess != null)
                                {
                                    this.QRSignatureSuccess(null, null);
                                }
                            }));
                            LogHelper.WriteLog("合章成功！");


                            // Counts are re-read from the service rather than decremented locally.
                            AsyncGetUserSignatureTimes();
                        }
                        else
                        {
                            LogHelper.WriteLog("合章失败！");
                        }
                    }
                }));
            });
            _threadSubtractTimes.IsBackground = true;
            _threadSubtractTimes.Start();
        }
        /// <summary>
        /// Raised with null sender and args after a successful pack, so listeners can react to the
        /// signed PDF.
        /// </summary>
        public event EventHandler QRSignatureSuccess;
        #endregion

        #region 取得当前签署人可用签章次数

        /// <summary>
        /// Fetches the remaining signing counts on a background thread and shows them. The reply is
        /// split on commas: field 1 is the personal count and field 4 the company count. For
        /// example, "a,5,b,c,7" yields 5 and 7, and "a,3" yields 3 and 0.
        /// </summary>
        private void AsyncGetUserSignatureTimes()
        {
            Thread t = new Thread(() =>
            {
                string lInfo = "";
                string times = FrmMainControl.Manager.GetUserSignatureTimes(ref lInfo);
                string timesPerson = "0";
                string timesComp = "0";
                // A reply without a comma leaves both counts at "0"; since the reply is not empty,
                // those zeros are still shown.
                if (!string.IsNullOrEmpty(times) && times.Contains(","))
                {
                    string[] timesArray = times.Split(',');
                    // Each index is taken only when the split is long enough, so a short reply
                    // cannot throw here.
                    if (timesArray.Length > 1)
                    {
                        timesPerson = timesArray[1];
                    }
                    if (timesArray.Length > 4)
                    {
                        timesComp= timesArray[4];
                    }
                }
                // Only an empty reply counts as failure: it is logged and the shown counts stay as
                // they were.
                if (string.IsNullOrEmpty(times))
                {
                    LogHelper.WriteLog("获取可用签章次数失败：" + lInfo);
                }
                else
                {
                    // The counts are stored and labels updated on the UI thread; `btn_Click` reads
                    // these fields.
                    this.Invoke((MethodInvoker)(() =>
                    {
                        _timesPerson = timesPerson;
                        _timesComp = timesComp;
                        lblSignatureTimes.Text = "剩余次数：" + _timesPerson;
                        this.rbtnTimesComp.Text = "企业剩余：" + _timesComp + "次";
                        this.rbtnTimesPerson.Text = "个人剩余：" + _timesPerson + "次";
                        LogHelper.WriteLog("获取可用签章次数成功：" + timesPerson);
                    }));
                }
            });
            t.IsBackground = true;
            t.Start();
        }

        #endregion


        /// <summary>
        /// Opens the top-up dialog and refreshes the counts only when it returns Yes.
        /// </summary>
        private void btnPay_Click(object sender, EventArgs e)
        {
            FrmPayBidServiceFee frmPayBidServiceFee = new FrmPayBidServiceFee();
            if (frmPayBidServiceFee.ShowDialog() == DialogResult.Yes)
            {
                AsyncGetUserSignatureTimes();
            }
        }
        #endregion

        /// <summary>
        /// Shows the QR-signing help dialog.
        /// </summary>
        private void lblDirection_Click(object sender, EventArgs e)
        {
            FrmQrCodeHelpDoc frmQrCodeHelpDoc = new FrmQrCodeHelpDoc();
            frmQrCodeHelpDoc.StartPosition = FormStartPosition.CenterParent;
            frmQrCodeHelpDoc.ShowDialog(this);
        }

        /// <summary>
        /// A user mode change: it is recorded as the user's choice so `SetDefSignMode` keeps it,
        /// then applied.
        /// </summary>
        private void rbtnScan_CheckedChanged(object sender, EventArgs e)
        {
            this._isSelectedMode = rbtnScan.Checked;
            this.SetSignMode(rbtnScan.Checked);
        }

        private void btnPnlSealClose_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Retries loading the seal list.
        /// </summary>
        private void btnRegisterCaAccount_Click(object sender, EventArgs e)
        {
            AsyncGetSealList();
        }

        /// <summary>
        /// Adds a Word attachment to the bulletin. If the PDF is already signed and changes are
        /// unsaved, the user must first agree to rebuild it; refusing ends here. After a file and
        /// the tip dialog are confirmed, the flags are cleared and the merge starts on a background
        /// thread.
        /// </summary>
        private void btnAddAttachment_Click(object sender, EventArgs e)
        {
            DialogResult _addAttachmentResult = DialogResult.Cancel;
            // A signed PDF with unsaved changes would lose its signature when merged, so
            // confirmation is required; "No" sets `UpdateOrDownLoadPdf` to "00" and stops.
            if (!Consts.IsSavedChanges && Consts.QRSignatureSucceed)
            {

                _addAttachmentResult = FrmMessage.Show(Consts.ReCreatePdfHint, FrmMessageType.YesNo);
                if (_addAttachmentResult == DialogResult.Yes)
                {
                }
                else
                {
                    Consts.UpdateOrDownLoadPdf = "00";
                    return;
                }
            }
            // Only .doc and .docx files are offered.
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = @"word文件|*.doc;*.docx";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                FrmAddAttachmentTip frmTip = new FrmAddAttachmentTip(Path.GetFileName(dialog.FileName));
                frmTip.StartPosition = FormStartPosition.CenterParent;
                if (frmTip.ShowDialog() == DialogResult.OK)
                {
                    // The merged PDF is unsigned, so the notice's signed flags are reset first.
                    this.ClearSignFlags();
                    this.AsyncCombineWord(dialog.FileName);
                    // Set right after the merge thread starts, not after it finishes, and only
                    // when the user agreed to rebuild a signed PDF.
                    if (!Consts.IsSavedChanges && Consts.QRSignatureSucceed&&_addAttachmentResult == DialogResult.Yes)
                    {

                        Consts.UpdateOrDownLoadPdf = "01";
                        Consts.IsSavedChanges = true;
                        Consts.QRSignatureSucceed = false;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the attachment into the edit folder and merges it with the filled template copy
        /// into the bulletin PDF, on a background thread. It records the attachment name and
        /// reopens the PDF on success; any exception only hides the overlay after logging.
        /// </summary>
        private void AsyncCombineWord(string attachFile)
        {
            // The overlay is shown on the UI thread before the thread starts; every branch below
            // hides it again.
            asynchUpdateDataItemToDoc.LoadingInfo = "正在复制word文件...";
            asynchUpdateDataItemToDoc.Visible = true;
            new Thread(() =>
            {
                try
                {
                    // The copy gets a fixed base name with the attachment's own extension; for
                    // example, "report.docx" becomes `Consts.WordAttachmentFile` + ".docx" in the
                    // edit folder.
                    string wordDestFile = Path.Combine(Consts.BulletinEditPath,Consts.WordAttachmentFile+Path.GetExtension(attachFile));
                    File.Copy(attachFile, wordDestFile, true);
                    LogHelper.WriteLog("添加word附件：复制word文件成功");

                    this.Invoke((MethodInvoker)(() =>
                    {
                        asynchUpdateDataItemToDoc.LoadingInfo = "正在合并word文件...";
                    }));

                    // The filled Word copy that `UpdateDataItem` leaves in the edit folder under
                    // the template's file name.
                    string sourceFile1 = Path.Combine(Consts.BulletinEditPath, Path.GetFileName(_docTemplatePath));

                    // If that copy is missing, it is rebuilt from the template with freshly built
                    // data items. The change-notice and contract tables are not added on this
                    // path.
                    if (!File.Exists(sourceFile1))
                    {
                        LogHelper.WriteLog("合并word文件，未发现源word文件，更新数据项生成word文件！");
                        string fileName = Path.GetFileName(_docTemplatePath);

                        sourceFile1 = Path.Combine(Consts.BulletinEditPath, fileName);
                        File.Copy(_docTemplatePath, sourceFile1, true);
                        LogHelper.WriteLog("拷贝文件结束！");
                        GetDataItemList();
                        if (Consts.IsNet35)
                        {
                            FileHelper.FillBookmarksUsingOpenXml(_docTemplatePath, sourceFile1, _dataItemList);
                        }
                        else
                        {
                            WordAndPdfHelper.CreateWordAndPdfHelper().UpdateDataItem(sourceFile1, _dataItemList);
                        }


                        LogHelper.WriteLog("UpdateDataItem结束！");
                    }

                    // The merge writes straight to `Consts.BulletinPDFFile` in the edit folder,
                    // the same path `_pdfFilePath` is given by the generate and download paths.
                    if (FrmMainControl.Manager.CombineWord(sourceFile1, wordDestFile,Path.Combine(Consts.BulletinEditPath,Consts.BulletinPDFFile )))
                    {
                        LogHelper.WriteLog("添加word附件：合并word文件成功");
                        
                        // The stored attachment name and the attachment bar change only after a
                        // successful merge.
                        this.Invoke((MethodInvoker)(() =>
                        {
                            SetWordAttachmentFileName(Path.GetFileName(attachFile));
                            this.asynchUpdateDataItemToDoc.Visible = false;
                            pdfControl.Pdf_Open_path(_pdfFilePath);
                            FrmMessage.ShowModal("文件合并成功！");
                            btnAddAttachment.Visible = false;
                            lblTips.Visible = false;
                            lblAttachmentName.Visible = true;
                            lblAttachmentName.Text = Path.GetFileName(attachFile);
                            llblDel.Visible = true;
                        }));
                    }
                    else
                    {
                        LogHelper.WriteLog("添加word附件：合并word文件成功");
                        this.Invoke((MethodInvoker)(() =>
                        {
                            this.asynchUpdateDataItemToDoc.Visible = false;
                            FrmMessage.ShowModal("文件合并失败！");
                        }));
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("添加word附件:合并文件失败：", ex);
                    this.Invoke((MethodInvoker)(() =>
                    {
                        this.asynchUpdateDataItemToDoc.Visible = false;
                    }));
                }
            })
            { IsBackground = true }.Start();
        }

        /// <summary>
        /// Removes the attachment: after the same signed-PDF confirmation as adding, it clears the
        /// name, starts regenerating the PDF without the attachment and resets the attachment bar.
        /// </summary>
        private void llblDel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DialogResult _saveResult = DialogResult.Cancel;
            // Here "Yes" also marks the change for rebuild, and "No" sets `UpdateOrDownLoadPdf` to
            // "00" and stops.
            if (!Consts.IsSavedChanges && Consts.QRSignatureSucceed)
            { 

             _saveResult = FrmMessage.Show(Consts.ReCreatePdfHint, FrmMessageType.YesNo);
                if (_saveResult == DialogResult.Yes)
                {
                    Consts.UpdateOrDownLoadPdf = "01";
                    Consts.IsSavedChanges = true;
                }
                else
                {
                    Consts.UpdateOrDownLoadPdf = "00";
                    return;
                }
            }
            // `UpdateDataItemAsync` clears the name again and resets the signed state before
            // rebuilding.
            SetWordAttachmentFileName("");
            UpdateDataItemAsync();
            pdfControl.Pdf_Open_path(_pdfFilePath);
            btnAddAttachment.Visible = true;
            lblTips.Visible = true;
            llblDel.Visible = false;
            lblAttachmentName.Visible = false;


        }

        /// <summary>
        /// Keeps the delete link right after the auto-sized name label as its width changes; the
        /// label's maximum width is 850.
        /// </summary>
        private void lblAttachmentName_SizeChanged(object sender, EventArgs e)
        {
            llblDel.Location = new Point(lblAttachmentName.Right,llblDel.Location.Y);
        }

        /// <summary>
        /// Starts opening the signature service directly, without the offer dialog.
        /// </summary>
        private void btnOpenQrCode_Click(object sender, EventArgs e)
        {
            OpenQrCodeProcess();
        }


        /// <summary>
        /// Shows the platform's warning and then the opening-process dialog. Success reveals the
        /// signing controls and loads seals and counts; failure keeps the open button in QR-only
        /// mode or falls back to manual export.
        /// </summary>
        private void OpenQrCodeProcess()
        {
            FrmMainControl.Manager.OpenQrCodeWarning();

            FrmOpeningQrCodeProcess frm = new FrmOpeningQrCodeProcess();
            frm.ShowInTaskbar = false;
            frm.StartPosition = FormStartPosition.CenterParent;
            DialogResult result = frm.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                this.btnOpenQrCode.Visible = false;
                this.lblSignatureTimes.Visible = true;
                this.btnPay.Visible = true;
                this.pnlSeal.Visible = true;
                AsyncGetSealList();
                AsyncGetUserSignatureTimes();
            }
            else
            {
                // Same fallback as the declined branch of `OpenQrCode`.
                if (FrmMainControl.Manager.GetIsOnlyQrCode())
                {
                    btnOpenQrCode.Visible = true;
                }
                else
                {
                    this.SetSignMode(false);
                    this._isSelectedMode = false;
                }
            }
        }
    }
}
