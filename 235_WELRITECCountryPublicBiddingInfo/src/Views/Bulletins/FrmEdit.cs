/*
 * Shows a tender bulletin as a PDF inside an editor control docked in pnlMain, filled by one of
 * two background jobs run by the AsynchLoader. When Consts.ClientIsRead is set, loading the form
 * starts DownloadPDFFile, which takes the URL and name from the global notice that matches the
 * notice type and downloads the file; the completion handler then loads it on the UI thread.
 * Otherwise the caller runs UpdateDataItemAsync: GetDataItemList builds the data items, and
 * UpdateDataItem fills a copy of the Word template, converts it to PDF and loads the result. The
 * static _pdfEditor is shared by all instances, is recreated by each new form and is published
 * through Consts.PDFEditor. Loader-thread code reaches the controls through Invoke.
 */
#region Using Directives

using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Comm.Library;
using Comm.Library.Security;
using Comm.Controls.VCL;
using Comm.Library.FileTransfer;
using Comm.Controls.Asynchronous;

using Base.HtmlToPdf;

using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.MinTemplateModels.DataItems;
using WELRITEC.PublicBiddingInfoService.Model;
using PDF.Interface;
using PDF.Helper;
using WELRITEC.CountryPublicBiddingInfo.Common.Enums;
using WELRITEC.CountryPublicBiddingInfo.Common.Functions;
using WELRITEC.CountryPublicBiddingInfo.Common.Global;
using WELRITEC.CountryPublicBiddingInfo.Model;
using WELRITEC.FrmMessageBox;

#endregion // Using Directives


namespace WELRITEC.CountryPublicBiddingInfo.Views.Bulletins {
    public partial class FrmEdit : Form {
        /// <summary>
        /// Static, so one viewer exists for all FrmEdit instances; each constructor disposes the
        /// previous control and creates a new one.
        /// </summary>
        private static IPdf _pdfEditor = null;

        /// <summary>
        /// Word template that UpdateDataItem copies and fills; only the two-argument constructor
        /// sets it.
        /// </summary>
        private string _docTemplatePath = null;
        /// <summary>
        /// Path of the downloaded or generated PDF. It is written on the loader thread and read by
        /// the download completion handler.
        /// </summary>
        private string _pdfFile;
        /// <summary>
        /// Filled by GetDataItemList and read by UpdateDataItem, so it must be built before the
        /// loader starts.
        /// </summary>
        private DataItemList _dataItemList = null;
        private Microsoft.Office.Interop.Word._Application docApplication;

        private NoticeType _noticeType;

        public NoticeType _currentNoticeType
        {
            get { return _noticeType; }
            set { _noticeType = value; }
        }


        /// <summary>
        /// Cleared by the transfer exception handler.
        /// </summary>
        private bool _downLoading = false;

        public bool _isDownLoading
        {
            get { return _downLoading; }
            set { _downLoading = value; }
        }

        /// <summary>
        /// Leaves _docTemplatePath null.
        /// </summary>
        public FrmEdit( NoticeType currentNoticeType )
        {
            InitializeComponent();
            InitializeCustomComponent();
            _currentNoticeType = currentNoticeType;
        }

        /// <summary>
        /// The template path is also copied into Consts.CurrentTemplateFilePath for code outside
        /// this form.
        /// </summary>
        public FrmEdit( string docTemplatePath, NoticeType currentNoticeType )
        {
            InitializeComponent();
            InitializeCustomComponent();
            _currentNoticeType = currentNoticeType;
            _docTemplatePath = docTemplatePath;
            Consts.CurrentTemplateFilePath = docTemplatePath;
        }

        /// <summary>
        /// Attaches exactly one worker method to the loader, chosen by Consts.ClientIsRead, then
        /// rebuilds the shared PDF viewer.
        /// </summary>
        private void InitializeCustomComponent() {
            if (Consts.ClientIsRead) {
                // Removing before adding keeps each handler attached only once.
                asynchUpdateDataItemToDoc.OnThreadMethod -= new AsynchLoader.DelegateThread( DownloadPDFFile );
                asynchUpdateDataItemToDoc.OnThreadMethod += new AsynchLoader.DelegateThread( DownloadPDFFile );
            }
            else {
                asynchUpdateDataItemToDoc.OnThreadMethod -= UpdateDataItem;
                asynchUpdateDataItemToDoc.OnThreadMethod += UpdateDataItem;
            }
            // A viewer left by an earlier instance has its control disposed, so the new form never
            // shows another form's control.
            if (_pdfEditor != null) {
                _pdfEditor.Control.Dispose();
                _pdfEditor = null;
            }
            if (_pdfEditor == null) {
                // May return null. Every later use checks _pdfEditor for null.
                _pdfEditor = PdfHelper.GetPDF( "PDF.Evtalin" );
                if (_pdfEditor != null) {
                    _pdfEditor.Control.Visible = true;
                    if (!this.pnlMain.Controls.Contains( _pdfEditor.Control ))
                        this.pnlMain.Controls.Add( _pdfEditor.Control );
                    _pdfEditor.Dock = DockStyle.Fill;
                    _pdfEditor.Control.Dock = DockStyle.Fill;
                    _pdfEditor.ShowDefMenu = false;
                    _pdfEditor.ShowToolBar = false;
                    _pdfEditor.ShowScrollBarButton = 1;
                    _pdfEditor.ShowView = 128;
                    // The viewer starts at the form's size, and the top strip is widened to match
                    // it.
                    _pdfEditor.Control.Size = this.Size;
                    this.myPanelEx1.Width = _pdfEditor.Control.Width;
                    _pdfEditor.Control.AutoSize = true;
                    Consts.PDFEditor = _pdfEditor;
                }
                else {
                    // If creation fails, the form still runs; every later viewer call is skipped
                    // by its null check.
                    LogHelper.WriteLog( "新建公告，实例化_pdfEditor对象失败" );
                }
            }
        }

        private void FrmEdit_Load( object sender, EventArgs e ) {
            // Only read mode starts the loader on load; edit mode waits for UpdateDataItemAsync.
            if (Consts.ClientIsRead) {
                this.asynchUpdateDataItemToDoc.Start();
            }
        }

        #region 下载PDF文件

        //文件下载异常事件
        private void fileDownload_FileTransferException( object sender, Exception exception, ref bool abort ) {
            // Setting the ref flag abort to true tells the downloader to stop. The form is hidden
            // on the UI thread, and then the thread that raised the event waits three seconds.
            try {
                _isDownLoading = false;
                abort = true;
                LogHelper.WriteLog( "下载招标文件发生异常事件时,处理失败,原因:", exception );
                this.Invoke( new MethodInvoker( delegate() {
                    this.Visible = false;
                } ) );
                System.Threading.Thread.Sleep( 3000 );
            }
            catch (Exception ex) {
                // Failures in this handler are only logged.
                LogHelper.WriteLog( "下载招标文件发生异常事件时,处理失败,原因:", ex );
            }
        }
        //文件下载完毕事件
        private void fileDownload_FileTranOver( object sender, string fileName, string url, ref object responseData ) {
            // The whole handler runs on the UI thread, because the viewer and the loader label are
            // controls.
            this.Invoke( new MethodInvoker( delegate() {
                try {
                    this.asynchUpdateDataItemToDoc.LoadingInfo = "公告下载完成，正在加载...";
                    this.asynchUpdateDataItemToDoc.Refresh();
                    if (_pdfEditor != null) {
                        // _pdfFile is the path DownloadPDFFile chose before starting the transfer.
                        bool ret = _pdfEditor.LoadFile( _pdfFile );
                        Consts.CurrentBulletinPDFFile = _pdfFile;
                        string editingStatus = "03";
                        // Only when Consts.NoticeAuditStatus equals "03" is the downloaded file
                        // also copied into BulletinEditPath under BulletinPDFFile. File.Copy
                        // without the overwrite flag raises an exception if that file exists; the
                        // catch below logs it and shows a message.
                        if (Consts.NoticeAuditStatus == editingStatus)
                        {
                            var bulletinFile = Path.Combine(Consts.BulletinEditPath, Consts.BulletinPDFFile);
                            //拷贝到对应的目录下面
                            File.Copy(Consts.CurrentBulletinPDFFile, bulletinFile);
                        }
                    }
                }
                catch (Exception ex) {
                    LogHelper.WriteLog( "文件传输完成后,执行其他操作失败,原因:", ex );
                    FrmMessage.ShowModal( "下载文件成功,但是执行其他操作时,发生异常,具体情况请查看日志！" );
                }
            } ) );
        }
        //返回下载时间
        private void fileDownload_OnTimeChanged( object sender, double totalBytes, double transBytes, double speed ) {
        }
        //文件加载状态
        private void fileDownload_FileProgress( object sender, double totalBytes, double transBytes, double progressPercentage, double speed ) {
        }
        /// <summary>
        /// 下载PDF文件
        /// </summary>
        private void DownloadPDFFile() {

            // This method runs on the loader thread, so label updates go through Invoke.
            this.Invoke( new MethodInvoker( delegate() {
                this.asynchUpdateDataItemToDoc.LoadingInfo = "正在获取公告文件下载地址，请稍候...";
                this.asynchUpdateDataItemToDoc.Refresh();
            } ) );
            string fileDownloadUrl = string.Empty;
            string fileName = string.Empty;
            // The notice type picks which global notice supplies the URL and name. Bidding and
            // prequalification bulletins share CurrentCountryNoticeInfo. Candidate bulletins use
            // PublicityName instead of NoticeName.
            if (_currentNoticeType == NoticeType.BiddingBulletin ||
                _currentNoticeType == NoticeType.PreQualificationBulletin) {
                fileDownloadUrl = GlobalVariable.Manager.CurrentCountryNoticeInfo.DownUrl;
                fileName = GlobalVariable.Manager.CurrentCountryNoticeInfo.NoticeName;
            }
            else if (_currentNoticeType ==NoticeType.CandidateBulletin)
            { 
                fileDownloadUrl = GlobalVariable.Manager.CurrentCountryWinCandidateNoticeInfo.DownUrl;
                fileName =GlobalVariable.Manager.CurrentCountryWinCandidateNoticeInfo.PublicityName;
            }
            else if( _currentNoticeType==NoticeType.BiddingResult)
            {
                fileDownloadUrl = GlobalVariable.Manager.CountryWinBidNoticeInfo.DownUrl;
                fileName =GlobalVariable.Manager.CountryWinBidNoticeInfo.NoticeName;
            }
            else if( _currentNoticeType==NoticeType.ChangeNoticeInfo)
            {
                fileDownloadUrl = GlobalVariable.Manager.CurrentCountryChangeNoticeInfo.DownUrl;
                fileName =GlobalVariable.Manager.CurrentCountryChangeNoticeInfo.NoticeName;
            }
            // An empty URL, including any notice type not listed above, skips the download
            // entirely, so no handler is attached and no viewer load follows.
            if (!string.IsNullOrEmpty(fileDownloadUrl))
            {
                try
                {
                    LogHelper.WriteLog($"文件下载地址：{fileDownloadUrl}");
                    // This is called before Consts.DownLoadEditPath is read to build the local
                    // path below.
                    FileHelper.InitCurrentEditPath( EditType.Download );
                    this.Invoke( new MethodInvoker( delegate() {
                        this.asynchUpdateDataItemToDoc.LoadingInfo = "开始下载公告文件，请稍候...";
                        this.asynchUpdateDataItemToDoc.Refresh();
                    } ) );
                    // The local name is StringTo32MD5 of the notice name plus ".pdf", so the same
                    // notice name always maps to the same file.
                    _pdfFile = Consts.DownLoadEditPath + "\\" + StringCryptography.StringTo32MD5( fileName ) + ".pdf";
                    IDownloadFile downloadFile = FrmMainControl.Manager.GetDownloadBiddingFileInf( fileDownloadUrl, _pdfFile );
                    // Removing before adding keeps each handler attached once, in case the same
                    // downloader object comes back again.
                    downloadFile.ProgressChanged -= new ProgressChangedEventHandler( fileDownload_FileProgress );
                    downloadFile.FileTranOver -= new FileTranOver( fileDownload_FileTranOver );
                    downloadFile.FileTransferException -= new FileTransferException( fileDownload_FileTransferException );
                    downloadFile.OnTimeChanged -= new OnTimeChangedEventHandler( fileDownload_OnTimeChanged );
                    downloadFile.ProgressChanged += new ProgressChangedEventHandler( fileDownload_FileProgress );
                    downloadFile.FileTranOver += new FileTranOver( fileDownload_FileTranOver );
                    downloadFile.FileTransferException += new FileTransferException( fileDownload_FileTransferException );
                    downloadFile.OnTimeChanged += new OnTimeChangedEventHandler( fileDownload_OnTimeChanged );
                    // DownFile starts the transfer; the outcome arrives only through FileTranOver
                    // or FileTransferException.
                    downloadFile.DownFile();
                }
                catch (Exception ex) {
                    // Failures here are logged only; the user sees no message.
                    LogHelper.WriteLog( "下载招标书失败,原因:", ex );
                }
            }
        }
        #endregion

        /// <summary>
        /// 更新一些信息
        /// </summary>
        public void UpdateDataItemAsync() {
            // Data items are built on the calling thread before the loader starts, because
            // UpdateDataItem reads _dataItemList on the loader thread.
            GetDataItemList();
            this.asynchUpdateDataItemToDoc.Start();
        }

        private void pnlMain_SizeChanged( object sender, EventArgs e ) {
        }


        #region 更新一些信息

        private void UpdateDataItem() {
            // The copy keeps the template's file name under BulletinEditPath; for example, a
            // template at dir\Notice.doc becomes BulletinEditPath\Notice.doc.
            string _pdfFileTemplate = Path.Combine( Consts.BulletinEditPath, Path.GetFileName( _docTemplatePath ) );
            try {
                if (File.Exists( _pdfFileTemplate )) {
                    File.Delete( _pdfFileTemplate );
                }
                File.Copy( _docTemplatePath, _pdfFileTemplate ,true);
                LogHelper.WriteLog( "拷贝文件结束！" );
                // With Consts.IsNet35, bookmarks are filled with OpenXml, reading the original
                // template and writing into the copy. Otherwise WordAndPdfHelper fills the copy in
                // place.
                if (Consts.IsNet35) {
                    FileHelper.FillBookmarksUsingOpenXml( _docTemplatePath, _pdfFileTemplate, _dataItemList );
                }
                else {
                    WordAndPdfHelper helper = WordAndPdfHelper.CreateWordAndPdfHelper();
                    helper.UpdateDataItem( _pdfFileTemplate, _dataItemList );
                }
                LogHelper.WriteLog( "UpdateDataItem结束！" );
                // Invoke needs a window handle. Without one, the loader is updated directly on
                // this thread.
                if ( this.IsHandleCreated )
                    this.Invoke( new MethodInvoker( delegate() {
                        this.asynchUpdateDataItemToDoc.LoadingInfo = "正在生成pdf文件，请稍候...";
                        this.asynchUpdateDataItemToDoc.Refresh();
                    } ) );
                else {
                    this.asynchUpdateDataItemToDoc.LoadingInfo = "正在生成pdf文件，请稍候...";
                    this.asynchUpdateDataItemToDoc.Refresh();
                }
                IHtmlToPdf htmlToPdf = HtmlToPdfReflection.GetHtmlToPdfInterface();

                string message = "";
                _pdfFile = Path.Combine( Consts.BulletinEditPath, Consts.BulletinPDFFile );
                // Any existing output is first closed in the viewer and then deleted. This lets
                // the existence check after ToPdf reflect this run only.
                if ( File.Exists( _pdfFile ) ) {
                    if ( _pdfEditor != null ) {
                        if ( this.IsHandleCreated )
                            this.Invoke( new MethodInvoker( delegate() {
                                _pdfEditor.CloseDoc( 1 );
                            } ) );
                        else
                            _pdfEditor.CloseDoc( 1 );
                    }
                    File.Delete( _pdfFile );
                }
                LogHelper.WriteLog( string.Format( "模板文件：{0}；Pdf文件：{1}",
                          _pdfFileTemplate, _pdfFile ) );
                // The converter is disposed even if ToPdf throws; that exception then reaches the
                // outer catch.
                try {
                    htmlToPdf.ToPdf( _pdfFileTemplate, out message, _pdfFile );
                    LogHelper.WriteLog( string.Format( "转换Pdf成功" ) );
                }
                finally {
                    htmlToPdf.Dispose();
                }
                // Success is judged only by the output file existing; ToPdf's message is logged on
                // failure.
                if ( !File.Exists( _pdfFile ) ) {
                    if ( this.IsHandleCreated )
                        this.Invoke( new MethodInvoker( delegate() {
                            FrmMessage.ShowModal( "导入文件失败！" );
                            LogHelper.WriteLog( "导入文件失败:" + message );
                        } ) );
                    else {
                        FrmMessage.ShowModal( "导入文件失败！" );
                        LogHelper.WriteLog( "导入文件失败:" + message );
                    }
                    // Returning here still runs the finally block, which hides the loader.
                    return;
                }
                if ( this.IsHandleCreated )
                    this.Invoke( new MethodInvoker( delegate() {
                        if ( _pdfEditor != null )
                            _pdfEditor.LoadFile( _pdfFile );
                    } ) );
                else if ( _pdfEditor != null )
                    _pdfEditor.LoadFile( _pdfFile );
                // Consts.CurrentBulletinPDFFile is updated only after a PDF was produced.
                Consts.CurrentBulletinPDFFile = _pdfFile;
            }
            catch (Exception exp) {
                // Errors are logged only, with no message to the user.
                LogHelper.WriteLog( "异常，生成公告文件失败，详情:" + exp );
            }
            finally { 
            // Hides the loader whether generation succeeded, failed or threw.
            if ( this.IsHandleCreated )
                this.Invoke( new MethodInvoker( delegate() {
                    this.asynchUpdateDataItemToDoc.Visible = false;
                    this.asynchUpdateDataItemToDoc.Refresh();
                } ) );
            else {
                this.asynchUpdateDataItemToDoc.Visible = false;
                this.asynchUpdateDataItemToDoc.Refresh();
            }
            }
        }


        /// <summary>
        /// Pairs the global notice that matches the notice type with CurrentCountryTenderProject in
        /// a DataItemListEx. For any other type, _dataItemList keeps its previous value, which is
        /// null on a new form.
        /// </summary>
        private void GetDataItemList() {
            if (_currentNoticeType == NoticeType.BiddingBulletin || 
                _currentNoticeType == NoticeType.PreQualificationBulletin)
            {
             CountryNoticeInfo notice = GlobalVariable.Manager.CurrentCountryNoticeInfo;
             CountryTenderProjectBidSections bidSection = GlobalVariable.Manager.CurrentCountryTenderProject;
             DataItemListEx dataItemList = new DataItemListEx(notice,bidSection);
             _dataItemList = dataItemList;
            }
            else if(_currentNoticeType==NoticeType.CandidateBulletin)
            {
             CountryWinCandidateNoticeInfo candidate = GlobalVariable.Manager.CurrentCountryWinCandidateNoticeInfo;
             CountryTenderProjectBidSections bidSection = GlobalVariable.Manager.CurrentCountryTenderProject;
             DataItemListEx dataItemList = new DataItemListEx(candidate,bidSection);
             _dataItemList = dataItemList;
            }
            else if(_currentNoticeType==NoticeType.BiddingResult)
            {
                CountryWinBidNoticeInfo winBid= GlobalVariable.Manager.CountryWinBidNoticeInfo;
                CountryTenderProjectBidSections bidSection = GlobalVariable.Manager.CurrentCountryTenderProject;
                DataItemListEx dataItemList = new DataItemListEx(winBid,bidSection);
                _dataItemList = dataItemList;
            }
            else if(_currentNoticeType==NoticeType.ChangeNoticeInfo)
            {
                CountryChangeNoticeInfo winBid= GlobalVariable.Manager.CurrentCountryChangeNoticeInfo;
                CountryTenderProjectBidSections bidSection = GlobalVariable.Manager.CurrentCountryTenderProject;
                DataItemListEx dataItemList = new DataItemListEx(winBid,bidSection);
                _dataItemList = dataItemList;
            }
        }

        #endregion

        #region 关闭窗口执行的预处理

        /// <summary>
        /// Always returns true, so leaving the form is never blocked.
        /// </summary>
        internal bool LoadingModelDataBeforeLeave( object sender, EventArgs e ) {
            return true;
        } 
        #endregion

        private void pnlMain_Paint( object sender, PaintEventArgs e ) {

        }

        private void pnlMain_Resize( object sender, EventArgs e ) {
        }

        private void FrmEdit_Resize( object sender, EventArgs e ) {
            // Centres the loader in the form. With the designer sizes (987×660 form, 391×107
            // loader) it lands at (298, 276).
            this.asynchUpdateDataItemToDoc.Location = new System.Drawing.Point( ( this.Width - this.asynchUpdateDataItemToDoc.Width ) / 2, ( this.Height - this.asynchUpdateDataItemToDoc.Height ) / 2 );
            if (_pdfEditor != null) {
                Size size = new Size(pnlMain.Size.Width, pnlMain.Size.Height);
                _pdfEditor.Control.Height = size.Height;
                // The viewer height follows pnlMain, but its width follows the form's parent
                // container.
                _pdfEditor.Control.Width = this.Parent.Width;
                _pdfEditor.Control.Update();
                _pdfEditor.Control.Refresh();
            }
            this.pnlMain.Refresh();
        }

    }
}
