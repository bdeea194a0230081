/*
 * Shows a PDF in an embedded renderer with a toolbar, a bookmark tree and a status strip, and lets
 * the user place seal images on pages and then sign, delete or verify seals in the file through
 * AdobeSeal. A file is opened either synchronously through the FileName setter or from SelectFile,
 * which loads on a separate thread while the bw worker animates the progress bar. Either way the
 * Document setter hands the document to the renderer and rebuilds the bookmarks. To place a seal,
 * DoSealPlacehoder fetches a seal image into the shared PDFEntity.picBase64 and turns on isPlace.
 * Mouse moves then show that image as the cursor, and each left click adds a PictureBox and a
 * PDFPicEntity to picPlaces. DoSeall confirms the positions and calls DoSealSign, or
 * GetSignPositions when OnlyShowPDF is set. Both dispose the document, act on the file at
 * LocalFileName, reload it and call ResetForm, so a document must be open and at least one
 * position placed before signing can proceed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using privedor;
using Utc.Commons;
using Utc.Encoders;
using Pridevio.Utils;
using Pridevio.Utils.NLog;
using System.Windows.Forms.VisualStyles;
using UTCSeal;
using PDFView.Forms;
using PDFView.Commons;
using UTCCrypt;

namespace PDFView
{
    /// <summary>
    /// The partial PdfViewer class, suitable for use in the Visual Studion Designer.
    /// </summary>
    /// <remarks>
    /// Use a WinForms Editor such as the Visual Stdui Designer to create the form adding this control.
    /// The source can then be compiled using NDoc to provide API documentation for the control.
    /// </remarks> 
    public partial class PDFViewer : System.Windows.Forms.UserControl
    {
        #region ================变量及相关属性 ====================
        /// <summary>
        /// Shared by every instance of the control; several methods log through Global.logger
        /// rather than this field.
        /// </summary>
        private static NLogger logger = NLogger.GetInstance();

        /// <summary>
        /// 文档路径
        /// </summary>
        public static string LocalFileName = String.Empty;
        /// <summary>
        /// 盖章位置
        /// </summary>
        private string sealnameCurrent = String.Empty;

        /// <summary>
        /// Holds the path last given to the FileName setter; it is stored before the existence
        /// check, so a missing path is still returned by the getter.
        /// </summary>
        private string fileName = string.Empty;
        /// <summary>
        /// bw_RunWorkerCompleted shows the placement hint and the PlaceForm only while this string
        /// is empty.
        /// </summary>
        private string bwType = string.Empty;

        /// <summary>
        /// Signature for Alarm; the argument is the two-element position array built by
        /// GetSignPositions.
        /// </summary>
        public delegate void AlarmEventHandler(float[] sender);//定义一个委托，
        /// <summary>
        /// Raised only by UDPResult, which passes folatBatch to the handlers.
        /// </summary>
        public event AlarmEventHandler Alarm;
        /// <summary>
        /// Holds the X and Y of the last placed position after GetSignPositions has run; that
        /// method resets it to {0, 0} before filling it.
        /// </summary>
        public float[] folatBatch = new float[2];
        /// <summary>
        /// 是否加载完成
        /// </summary>
        internal static bool IsCompleted = false;
        /// <summary>
        /// Path chosen in SelectFile and read by StartOpenFile on the loader thread, so it must be
        /// set before that thread starts.
        /// </summary>
        private string fileNameInForm = string.Empty;

        /// <summary>
        /// 查找窗口
        /// </summary>
        private SearchForm _searchForm;
        /// <summary>
        /// PDF文档
        /// </summary>
        private IPdfDocument _document;
        /// <summary>
        /// 是否显示签章栏
        /// </summary>
        private bool _showBookmarks;
        /// <summary>
        /// 共享服务
        /// </summary>
        private Service serv;
        /// <summary>
        /// 是否为删印章专属按钮
        /// </summary>
        private bool isDelSeal = false;

        /// <summary>
        /// Page number of the last placed or right-clicked position, 1-based when set by
        /// _CalPlacePos, DoPdfRenderMouseRightEvent and JumpPage. DoSealSign reads it to return to
        /// that page after reloading; GetSignPositions stores the renderer's 0-based page here
        /// instead.
        /// </summary>
        private int currentPageNubmer = 0;
        /// <summary>
        /// Outcome of the last signing run, read by catchSealEvent when OnAddSeal fires.
        /// </summary>
        private bool sealSuccess = false;
        /// <summary>
        /// Outcome of the last deletion, read by catchDelSealEvent when OnDelSeal fires.
        /// </summary>
        private bool deleteSealSuccess = false;
        /// <summary>
        /// Set by the picture menu's Move item; the next placement click clears it and isPlace, so
        /// one new picture replaces the removed one.
        /// </summary>
        private bool isMove = false;
        /// <summary>
        /// Placing mode. While true, CheckIsPlacing blocks navigation, zoom and rotation, mouse
        /// moves show the seal as the cursor, and left clicks add a picture.
        /// </summary>
        private bool isPlace = false;
        /// <summary>
        /// Size of the scaled cursor bitmap, reused as the size of each placed PictureBox so the
        /// placed seal matches what the cursor showed.
        /// </summary>
        private System.Drawing.Size picSize;
        /// <summary>
        /// Cursor built from the seal image on the last mouse move; kept so the next move can
        /// dispose it after swapping in a new one.
        /// </summary>
        private Cursor placeCursor;
        /// <summary>
        /// HICON behind placeCursor. Bitmap.GetHicon allocates a native icon that must be freed
        /// with DestroyIcon, so the handle is kept until it is replaced.
        /// </summary>
        private IntPtr placeCursorIcon = IntPtr.Zero;

        /// <summary>
        /// Frees the native icons created by Bitmap.GetHicon in pdfRenderer1_MouseMove.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr handle);

        /// <summary>
        /// Per-page mode: DoSealSign stamps every page at the position of picPlaces[0] only.
        /// </summary>
        private bool isSignInEveryPage = false;//是否按位置签署
        /// <summary>
        /// Set by DoSeall when no positions exist yet; with it on, the mouse-up after the first
        /// placement signs at once through OneClickDown.
        /// </summary>
        private bool isSignInOnceClick = false;//是否点击一次签署

        /// <summary>
        /// None means the source has not been resolved yet; CheckCertSealSource asks CFn once and
        /// caches the answer here.
        /// </summary>
        private Enums.SignSrc CertSealSource = Enums.SignSrc.None;//签章证书来源
        /// <summary>
        /// 是否仅显示PDF窗口，不进行任何用户参与签署
        /// </summary>
        public static bool OnlyShowPDF = false;
        /// <summary>
        /// 毫秒时间戳使用标记
        /// </summary>
        static int TimeStampLabel = 0;
        /// <summary>
        ///  签署流程
        /// </summary>
        private Enums.SignFlow EmSignFlow;
        /// <summary>
        /// 锁，实现多线程安全
        /// </summary>
        static object objloc = new object();
        /// <summary>
        /// 是否选择位置，用于是否跳转下一页情况的判断
        /// </summary>
        public static bool isPlaceNotSign = false;
        /// <summary>
        /// 设置鼠标画图大小
        /// </summary>
        private int placeSize = 90;

        /// <summary>
        /// 提示无法操作窗口
        /// </summary>
        public NotVisible visible;
        /// <summary>
        /// Forwards folatBatch to the Alarm subscribers; GetSignPositions must have run first for
        /// the array to hold a real position.
        /// </summary>
        public void UDPResult()
        {
            // The event is invoked without a null check, so a handler has to be attached before
            // UDPResult is called.
            Alarm(folatBatch);
        }
        /// <summary>
        /// 关键字定义信号
        /// </summary>
        public static bool isSignBtnClick = false;

        internal static bool Sealing = false;
        /// <summary>
        /// 印章或者图章的相关信息
        /// </summary>
        List<PDFPicEntity> picPlaces = new List<PDFPicEntity>();
        #endregion

        #region ================属性方法 ====================
        /// <summary>
        /// The document to be displayed in the viewer.
        /// </summary>
        [DefaultValue(null)]
        public IPdfDocument Document
        {
            get
            {
                return _document;
            }
            set
            {
                try
                {
                    // Assigning the instance already held does nothing, so the renderer is not
                    // reloaded for the same object.
                    if (_document != value)
                    {
                        _document = value;

                        // A null document skips loading and bookmarks but still runs the toolbar
                        // branch below.
                        if (_document != null)
                        {
                            try
                            {
                                // A load failure is swallowed here so the bookmark update and
                                // toolbar handling still run.
                                this.pdfRenderer1.Load(_document);
                            }
                            catch
                            {

                            }
                            UpdateBookmarks();
                        }
                        // In display-only mode the toolbar is hidden and the floating PlaceForm is
                        // shown instead; otherwise the toolbar is simply re-enabled.
                        if (OnlyShowPDF)
                        {
                            _toolStrip.Visible = !OnlyShowPDF;
                            ShowPlaceForm();
                        }
                        else
                        {
                            UpdateEnabled();
                        }

                    }
                }
                catch (Exception ex)
                {
                    // Any other failure while switching documents is logged and the new _document
                    // value stays assigned.
                    logger.Error("打开文件：" + ex.ToString());
                }

            }
        }

        /// <summary>
        /// Hides the open and settings buttons; Display_OpenFile makes them visible again.
        /// </summary>
        public void Hide_OpenFile()
        {
            open.Visible = false;
            toolStripBtnSetting.Visible = false;
        }

        /// <summary>
        /// Hides the four signing buttons. Display_PDFSign shows them again, including the place
        /// button the constructor hides in the Once sign flow.
        /// </summary>
        public void Hide_PDFSign()
        {
            toolStripBtnSign.Visible = false;
            toolStripBtnSin.Visible = false;
            toolStripBtnSignPerPage.Visible = false;
            toolStripBtnPlace.Visible = false;
        }

        public void Display_OpenFile()
        {
            open.Visible = true;
            toolStripBtnSetting.Visible = true;
        }

        public void Display_PDFSign()
        {
            toolStripBtnSign.Visible = true;
            toolStripBtnSin.Visible = true;
            toolStripBtnSignPerPage.Visible = true;
            toolStripBtnPlace.Visible = true;
        }
        /// <summary>
        /// Returns the PdfRenderer belonging to the PdfViewer.
        /// </summary>
        public PdfRenderer Renderer
        {
            // Exposes the inner renderer so callers and this class can convert between screen and
            // PDF coordinates.
            get { return this.pdfRenderer1; }
        }

        /// <summary>
        /// The default document name used in the Save As dialog.
        /// </summary>
        [DefaultValue(null)]
        public string DefaultDocumentName
        {
            // Used as the initial file name in the Save As dialog; null leaves the name box empty.
            get;
            set;
        }

        /// <summary>
        /// The default print mode.
        /// </summary>
        [DefaultValue(PdfPrintMode.CutMargin)]
        public PdfPrintMode DefaultPrintMode
        {
            // Passed to CreatePrintDocument when printing; the constructor sets it to CutMargin
            // before InitializeComponent runs.
            get;
            set;
        }

        /// <summary>
        /// The zoom mode used by the PdfRenderer.
        /// </summary>
        [DefaultValue(PdfViewerZoomMode.FitWidth)]
        public PdfViewerZoomMode ZoomMode
        {
            get
            {
                // Reads and writes go straight to the renderer, so FitPage changes are visible
                // here.
                return this.pdfRenderer1.ZoomMode;
            }
            set
            {
                this.pdfRenderer1.ZoomMode = value;
            }
        }

        /// <summary>
        /// Set to true to show the PdfToolbar.
        /// </summary>
        [DefaultValue(true)]
        public bool ShowToolbar
        {
            get
            {
                // Visibility of the whole toolbar; in OnlyShowPDF mode the Document setter hides
                // it.
                return this._toolStrip.Visible;
            }
            set
            {
                this._toolStrip.Visible = value;
            }
        }

        /// <summary>
        /// 显示或隐藏工具栏：1显示，2隐藏，返回工具栏当前是否可见
        /// </summary>
        public bool ShowTitle(int sh)
        {
            // 1 shows and 2 hides the toolbar; any other value leaves it unchanged, so
            // ShowTitle(0) just reports whether it is visible.
            if (sh == 1)
            {
                ShowToolbar = true;
            }
            else if (sh == 2)
            {
                ShowToolbar = false;
            }

            return ShowToolbar;
        }



        /// <summary>
        /// Set to true to show the bookmarks.
        /// </summary>
        [DefaultValue(true)]
        public bool ShowBookmarks
        {
            get
            {
                // ShowBookmarks and AllowBookmarks read and write the same flag, and setting
                // either rebuilds the bookmark panel.
                return _showBookmarks;
            }
            set
            {
                // Setting the flag alone is not enough; UpdateBookmarks collapses or fills the
                // panel to match it.
                _showBookmarks = value;
                UpdateBookmarks();
            }
        }

        /// <summary>
        /// Set to true to show the bookmarks.
        /// </summary>
        [DefaultValue(true)]
        public bool AllowBookmarks
        {
            get
            {
                return _showBookmarks;
            }
            set
            {
                _showBookmarks = value;
                UpdateBookmarks();
            }
        }

        /// <summary>
        /// 印章时间戳标记
        /// </summary>
        [DefaultValue(true)]
        public int NeedTimeStamp
        {
            // Wraps the static TimeStampLabel, so the value is shared by every viewer in the
            // process. SelectSealPic adds time text for 1 or 2 and, on its OnlySeal path, resets
            // values outside 0 to 2 back to 0.
            get
            {
                return TimeStampLabel;
            }
            set
            {
                TimeStampLabel = value;
            }
        }

        /// <summary>
        /// 默认的打印机
        /// </summary>
        [DefaultValue(null)]
        public string DefaultPrinter
        {
            // When not null, preselects this printer in the print dialog.
            get;
            set;
        }

        /// <summary>
        /// 本地打开文件操作
        /// </summary>
        public string FileName
        {
            get
            {
                return fileName;
            }
            set
            {
                // Records whether this call acquired objloc, so the finally block releases only a
                // lock it took.
                bool lockTaken = false;
                try
                {

                    // The lock is taken only while unsigned positions exist; Monitor is reentrant,
                    // so a thread that already holds objloc enters again without blocking.
                    if (picPlaces.Count > 0)
                    {
                        Monitor.Enter(objloc, ref lockTaken);
                    }
                    // A null or empty path is ignored and the current document stays open.
                    if (!string.IsNullOrEmpty(value))
                    {
                        fileName = value;
                        // A missing file is logged and the method returns before LocalFileName
                        // changes.
                        if (!File.Exists(fileName))
                        {
                            Global.logger.Error("要打开的文件不存在:" + fileName);
                            return;
                        }

                        try
                        {
                            // Makes the renderer visible again in case CloseFile hid it.
                            this.pdfRenderer1.Visible = true;
                        }
                        catch
                        {

                        }
                        // The old document is disposed before the replacement is assigned, so the
                        // Document setter sees a different instance and reloads.
                        Document?.Dispose();
                        Global.logger.Error("要打开的文件:" + fileName);

                        // OpenDocument returns null after showing a message if loading fails; the
                        // setter then stores null and skips loading.
                        this.Document = OpenDocument(fileName);
                        // Set even when opening failed, so the open-file guards that test only
                        // this path still pass.
                        LocalFileName = fileName;

                        // Every opened file is shown fit to width, with zoom reset to 1 by
                        // FitPage.
                        if (ZoomMode != PdfViewerZoomMode.FitWidth)
                        {
                            FitPage(PdfViewerZoomMode.FitWidth);
                        }

                    }
                }
                catch
                {
                }
                finally
                {
                    // Only a lock taken above is released here; a lock taken elsewhere is left to
                    // its owner.
                    if (lockTaken)
                    {
                        Monitor.Exit(objloc);
                    }
                }

            }



        }

        /// <summary>
        /// Blocks the calling thread for 300 ms before showing the message.
        /// </summary>
        private void ShowTip()
        {
            System.Threading.Thread.Sleep(300);
            MessageBox.Show("请等待文件签署结束");
        }
        /// <summary>
        /// open a local pdf file
        /// </summary>
        /// <param name="filePath">file path</param>
        public void OpenFile(string filePath)
        {
            // Opens synchronously on the calling thread through the FileName setter, unlike
            // SelectFile.
            FileName = filePath;

        }

        #endregion


        #region ================公共方法 ====================
        /// <summary>
        /// If the bookmarks are shown this event is fired when a user clicks a link
        /// in a document.
        /// </summary>
        [Category("Action"), Description("Occurs when a link in the pdf document is clicked.")]
        public event LinkClickEventHandler LinkClick;
        /// <summary>
        /// Copies the handler to a local first, so an unsubscribe between the null check and the
        /// call cannot leave a null delegate.
        /// </summary>
        protected virtual void OnLinkClick(LinkClickEventArgs e)
        {
            var handler = this.LinkClick;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        #endregion

        #region ================成员方法 ====================
        /// <summary>
        /// Shows the bookmark panel only when the flag is on, a document is loaded and it has at
        /// least one bookmark; otherwise Panel1 collapses.
        /// </summary>
        private void UpdateBookmarks()
        {
            try
            {
                var anyBookmarks = _showBookmarks && _document != null && _document.Bookmarks.Count > 0;

                // Collapsing happens first, so a document without bookmarks hides the panel even
                // if it was open before.
                _container.Panel1Collapsed = !anyBookmarks;
                if (anyBookmarks)
                {
                    this._container.Panel1Collapsed = false;
                    // Clears existing nodes so a second call does not duplicate the tree.
                    _bookmarks.Nodes.Clear();

                    foreach (var bookmark in _document.Bookmarks)
                    {
                        // Each top-level bookmark brings its whole subtree through
                        // GetBookmarkNode.
                        _bookmarks.Nodes.Add(GetBookmarkNode(bookmark));
                    }
                }
            }
            catch (Exception e)
            {
                // Failures go only to the console, leaving the panel in whatever state it reached.
                Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public PDFViewer()
        {
            // DefaultPrintMode is set before InitializeComponent because it needs no controls; the
            // property setters below touch _toolStrip and _container and must come after it.
            this.folatBatch = new float[2];
            this.DefaultPrintMode = PdfPrintMode.CutMargin;
            InitializeComponent();
            this.ShowToolbar = true;
            // With no document yet, UpdateBookmarks collapses the bookmark panel here.
            this.ShowBookmarks = true;
            this.AllowBookmarks = true;


            this.UpdateEnabled();
            // Subscribing here gives OnAddSeal and OnDelSeal a handler from the start, so
            // DoSealSign, GetSignPositions and DeleteSign can raise them without null checks.
            OnAddSeal += () =>
            {
                this.catchSealEvent();
            };
            OnDelSeal += () =>
            {
                this.catchDelSealEvent();
            };

            // The sign flow is read once per instance; in the Once flow the place button is hidden
            // and ShowPlaceForm returns without showing anything.
            EmSignFlow = CFn.CheckSignFlow();
            if (EmSignFlow == Enums.SignFlow.Once)
            {
                toolStripBtnPlace.Visible = false;
            }

        }

        public delegate void SealPageSuccess();
        public event SealPageSuccess OnAddSeal;
        /// <summary>
        /// 签章完成事件
        /// </summary>
        /// <returns></returns>
        public string catchSealEvent()
        {
            // Returns sealSuccess as bool.ToString gives it, "True" or "False"; only an exception
            // yields lowercase "false".
            string sealSuccessStr = "true";
            try
            {
                // Reads sealSuccess, which the signing methods set just before raising OnAddSeal.
                sealSuccessStr = this.sealSuccess.ToString();
                Global.logger.Error("盖章了");
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                sealSuccessStr = "false";
            }
            return sealSuccessStr;
        }
        public delegate void delSealSuccess();
        public event delSealSuccess OnDelSeal;
        /// <summary>
        /// 删印章完成事件
        /// </summary>
        /// <returns></returns>
        public string catchDelSealEvent()
        {
            // Same pattern as catchSealEvent, reporting deleteSealSuccess as "True" or "False".
            string delSuccessStr = "true";
            try
            {
                delSuccessStr = this.deleteSealSuccess.ToString();
                Global.logger.Error("删除了");
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                delSuccessStr = "false";
            }
            return delSuccessStr;
        }

        private void UpdateEnabled()
        {
            // Only re-enables the toolbar; individual buttons keep their own state.
            this._toolStrip.Enabled = true;
        }


        #endregion

        #region ================事件方法 ====================
        private void _zoomInButton_Click(object sender, EventArgs e)
        {
            // The current 0-based page is saved because zooming can scroll elsewhere; JumpPage
            // takes a 1-based number, hence page + 1.
            var page = pdfRenderer1.Page;
            ZoomInCurrentPage();
            JumpPage(page + 1);
        }

        public void ZoomInCurrentPage()
        {
            // Blocked with a message when no file is open or while a seal is being placed.
            if (!CheckFileIsOpen("没有打开的文件，无法放大"))
            {
                return;
            }
            if (CheckIsPlacing())
            {
                return;
            }
            pdfRenderer1.ZoomIn();
        }


        private void _zoomOutButton_Click(object sender, EventArgs e)
        {
            // Same save-and-restore of the page as zoom in.
            var page = pdfRenderer1.Page;
            ZoomOutCurrentPage();
            JumpPage(page+1);
        }

        public void ZoomOutCurrentPage()
        {
            if (!CheckFileIsOpen("没有打开的文件，无法缩小"))
            {
                return;
            }
            if (CheckIsPlacing())
            {
                return;
            }
            pdfRenderer1.ZoomOut();
        }

        private void _saveButton_Click(object sender, EventArgs e)
        {
            // Only checks the path; the save itself uses _document.
            if (LocalFileName == null || LocalFileName.Equals(string.Empty))
            {
                MessageBox.Show("没有打开的文件，无法另存为");
                return;
            }
            using (var dialog = new SaveFileDialog())
            {
                dialog.DefaultExt = ".pdf";
                dialog.Filter = Properties.Resources.SaveAsFilter;
                dialog.RestoreDirectory = true;
                dialog.Title = Properties.Resources.SaveAsTitle;
                dialog.FileName = this.DefaultDocumentName;

                // The dialog is owned by the parent form so it stays in front of it.
                if (dialog.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    try
                    {

                        // Writes the in-memory document to the chosen path; any failure shows the
                        // localized Save As error message.
                        _document.Save(dialog.FileName);
                    }
                    catch
                    {
                        MessageBox.Show(this.FindForm(), Properties.Resources.SaveAsFailedText, Properties.Resources.SaveAsFailedTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void _printButton_Click(object sender, EventArgs e)
        {
            if (LocalFileName == null || LocalFileName.Equals(string.Empty))
            {
                MessageBox.Show("没有打开的文件，无法打印");
                return;
            }
            // Both the dialog and the print document are disposed when printing finishes or is
            // cancelled.
            using (var dialog = new PrintDialog())
            using (var printDocument = _document.CreatePrintDocument(this.DefaultPrintMode))
            {
                dialog.AllowSomePages = true;
                dialog.Document = printDocument;
                dialog.UseEXDialog = true;
                // The range defaults to the whole document, for example pages 1 to 12 for a
                // 12-page file.
                dialog.Document.PrinterSettings.FromPage = 1;//默认起始页数
                dialog.Document.PrinterSettings.ToPage = _document.PageCount;//默认结束页数
                if (this.DefaultPrinter != null)
                {
                    // Preselects the configured printer; the user can still change it in the
                    // dialog.
                    dialog.Document.PrinterSettings.PrinterName = this.DefaultPrinter;
                }

                if (dialog.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    try
                    {
                        // A start page beyond the page count, for example 15 on a 12-page file,
                        // skips printing without a message.
                        if (dialog.Document.PrinterSettings.FromPage <= _document.PageCount)
                        {
                            dialog.Document.Print();
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.Error("打印：" + ex);
                        MessageBox.Show(this.FindForm(), "打印失败：" + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the tree recursively; the bookmark is kept in Tag so AfterSelect can read its
        /// page index.
        /// </summary>
        private TreeNode GetBookmarkNode(PdfBookmark bookmark)
        {
            var node = new TreeNode(bookmark.Title);
            node.Tag = bookmark;

            if (bookmark.Children != null)
            {
                foreach (var child in bookmark.Children)
                {
                    node.Nodes.Add(GetBookmarkNode(child));
                }
            }
            return node;
        }

        private void _bookmarks_AfterSelect(object sender, TreeViewEventArgs e)
        {

            // PageIndex is already 0-based, matching the renderer's Page property.
            pdfRenderer1.Page = ((PdfBookmark)e.Node.Tag).PageIndex;
        }

        private void pdfRenderer1_LinkClick(object sender, LinkClickEventArgs e)
        {
            // Re-raises the renderer's link click as this control's LinkClick event.
            this.OnLinkClick(e);
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {

        }

        private void pdfRenderer1_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Outside placing mode the cursor is left alone.
                if (!this.isPlace)
                {
                    return;
                }
                // Once a position exists in per-page or one-click mode, no more cursor updates are
                // made because the next mouse-up signs.
                if (picPlaces.Count > 0)
                {
                    if (isSignInEveryPage)
                    {
                        return;
                    }
                    if (isSignInOnceClick)
                    {
                        return;
                    }
                }
                var location = e.Location;

                // PointToPdf reports an invalid point outside any page, and there the default
                // cursor is shown.
                PdfPoint page = Renderer.PointToPdf(location);
                if (!page.IsValid)
                {
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    var sealData = PDFEntity.picBase64;

                    if (sealData != null && !sealData.Equals(""))
                    {
                        // The seal is decoded and scaled on every move; both bitmaps are disposed
                        // at the end of the block, and only the HICON outlives them.
                        using (var decodedIcon = CFn.Base64StringToImg(sealData))
                        using (Bitmap cursorIcon = ScaleToSize(decodedIcon))
                        {

                            IntPtr ptr = cursorIcon.GetHicon();
                            // The new cursor is installed before the old cursor and icon are
                            // released, so the control never shows a disposed cursor.
                            Cursor oldCursor = placeCursor;
                            IntPtr oldIcon = placeCursorIcon;
                            placeCursor = new Cursor(ptr);
                            placeCursorIcon = ptr;
                            this.Cursor = placeCursor;
                            if (oldCursor != null)
                            {
                                oldCursor.Dispose();
                            }
                            if (oldIcon != IntPtr.Zero)
                            {
                                DestroyIcon(oldIcon);
                            }
                            // Marks that a seal image is ready for placement.
                            PDFEntity.hasPic = true;

                            // Recorded so _AddPlacePicture can size and center the PictureBox to
                            // match the cursor.
                            picSize.Width = cursorIcon.Width;
                            picSize.Height = cursorIcon.Height;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("鼠标：" + ex);

            }


        }

        private void pdfRenderer1_MouseDown(object sender, MouseEventArgs e)
        {
            // Mouse input on the page is ignored while a signing run is in progress.
            if (isSignBtnClick)
            {
                return;
            }
            this.Cursor = Cursors.Hand;

            // The rest needs an open file; with none, only the hand cursor is set.
            if(string.IsNullOrEmpty(LocalFileName))
            {
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                // A left click places a seal only when an image is loaded; _AddPlacePicture also
                // checks placing mode and the one-second debounce.
                if (!string.IsNullOrEmpty(PDFEntity.picBase64))
                {
                    _AddPlacePicture(e.Location, placeSize);
                }
            }

            if (e.Button == MouseButtons.Right)
            {
                // The menu is positioned in screen coordinates. Showing it does not block, so
                // DoPdfRenderMouseRightEvent sets sealnameCurrent before the user can choose
                // delete or verify.
                Point point = this.PointToScreen(new Point(e.X, e.Y));
                this.contextMenuStrip1.Show(point);

                //右键的点击位置判断是电子印章位置还是印章位置
                DoPdfRenderMouseRightEvent(e.Location);

            }

        }

        /// <summary>
        /// Runs after each mouse-up and signs at once when positions exist and per-page or
        /// one-click mode is active.
        /// </summary>
        private void OneClickDown()
        {
            if (isSignBtnClick)
            {
                return;
            }
            if (picPlaces.Count > 0)
            {
                if (isSignInEveryPage)
                {
                    DoSealSignEveryPage();
                }
                else if (isSignInOnceClick)
                {
                    DoSealSign();
                }
            }
        }

        private void OneClickDownWait()
        {
            // Sleeps on its own thread; callers do not wait for it, so the UI thread is not
            // delayed.
            System.Threading.Thread.Sleep(300);
        }

        private void pdfRenderer1_MouseUp(object sender, MouseEventArgs e)
        {
            // The helper thread runs alongside OneClickDown and nothing joins it, so signing
            // starts right away on the UI thread.
            System.Threading.Thread clickthread = new System.Threading.Thread(OneClickDownWait);
            clickthread.Start();
            OneClickDown();
        }

        private void pdfRenderer1_MouseLeave(object sender, EventArgs e)
        {
            // Restores the default cursor when the pointer leaves, dropping the seal cursor.
            this.Cursor = Cursors.Default;
        }

        private void pdfRenderer1_MouseEnter(object sender, EventArgs e)
        {
            // Gives the renderer focus when the pointer enters it.
            pdfRenderer1.Focus();
        }


        #region 令鼠标右键具有判断位置的方法
        /// <summary>
        /// Finds the seal under a right-click and records its name and whether it is the newest,
        /// for the delete and verify menu items.
        /// </summary>
        private void DoPdfRenderMouseRightEvent(Point location)
        {
            Global.logger.Error("代码进入");
            PdfPoint pdfpoint = new PdfPoint();
            try
            {
                pdfpoint = Renderer.PointToPdf(location);
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
            }

            // The renderer page is 0-based and AdobeSeal expects 1-based numbers, hence the + 1.
            int page = pdfpoint.Page + 1;
            this.currentPageNubmer = page;
            Global.logger.Error("当前页1：" + page);
            float x = pdfpoint.Location.X;
            float y = pdfpoint.Location.Y;
            float pdfHeight = 0;
            float pdfWidth = 0;
            try
            {
                var source = this._document.PageSizes;

                // Sizes come from the renderer's current page, not from pdfpoint.Page.
                pdfHeight = source[Renderer.Page].Height;
                pdfWidth = source[Renderer.Page].Width;
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                // A missing document is detected from the localized null-reference message text;
                // any other failure leaves the sizes at 0.
                if (ex.ToString().Contains("未将对象引用"))
                {
                    MessageBox.Show("没有打开的文档");
                    return;
                }
            }

            try
            {
                AdobeSeal seal = new UTCSeal.AdobeSeal();
                string sealName = string.Empty;
                // Coordinates are passed as page fractions, with the vertical one taken as 1 - y /
                // height. For a 600 × 800 page and a point at (300, 200) the call gets 0.5 and
                // 0.75.
                List<string> sealNameList = seal.GetSealNamesBySealPosition(LocalFileName,
                    page, x / pdfWidth, 1 - y / pdfHeight);

                if (sealNameList.Count > 0)
                {
                    // When several seals overlap the point, the last name in the list is taken.
                    sealName = sealNameList[sealNameList.Count - 1];
                    sealnameCurrent = sealName;
                }
                else
                {
                    sealnameCurrent = string.Empty;
                    // No seal there clears sealnameCurrent, so the delete and verify items report
                    // that nothing is at that spot.
                    return;
                }

                // DeleteSign refuses unless this is the newest seal in the file, which this flag
                // records.
                if (seal.CheckSealNameIsLast(LocalFileName, sealName))
                {
                    this.isDelSeal = true;
                }
                else
                {
                    this.isDelSeal = false;
                }
            }
            catch (Exception e)
            {
                logger.Error(e.ToString());
            }

        }

        #endregion

        /// <summary>
        /// Scales the seal by 0.55 times the renderer zoom; a 200 × 200 image at zoom 1.0 becomes
        /// 110 × 110. The caller owns and disposes the returned bitmap.
        /// </summary>
        protected Bitmap ScaleToSize(Bitmap bitmap)
        {
            double ratio = 0.55 * pdfRenderer1.Zoom;
            int newWidth = Convert.ToInt32(bitmap.Width * ratio);
            int newHeight = Convert.ToInt32(bitmap.Height * ratio);
            // The scaled width also becomes placeSize, used to find the center of a placed picture
            // in toolStripMenuAddEveryPage_Click.
            placeSize = newWidth;
            Bitmap bmp = new Bitmap(newWidth, newHeight);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.DrawImage(bitmap, 0, 0, newWidth, newHeight);
            }
            return bmp;
        }
        #endregion

        private void _container_MouseEnter(object sender, EventArgs e)
        {

        }

        private void _container_Panel2_MouseEnter(object sender, EventArgs e)
        {

        }

        private void _container_Panel2_MouseMove(object sender, MouseEventArgs e)
        {

        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            try
            {
                // Any failure while choosing a file is shown as the full exception text.
                this.SelectFile();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 是否用XPDF兼容打开pdf
        /// </summary>
        public bool UseXPDF { get; set; }

        private void StartOpenFile()
        {
            // Runs on the loader thread; the document is built there, and only the property
            // assignment is marshalled back.
            PdfDocument openedDocument = this.OpenDocument(this.fileNameInForm);
            // Invoke blocks this thread until the UI thread has assigned Document, so IsCompleted
            // is set only after the renderer has the document.
            this.Invoke(new MethodInvoker(() => { this.Document = openedDocument; }));
            IsCompleted = true;
        }

        /// <summary>
        /// 选择文件操作
        /// </summary>
        public void SelectFile()
        {
            // Opening another file is blocked while a seal is being placed.
            if (CheckIsPlacing())
            {
                return;
            }
            using (var openDialog = new OpenFileDialog())
            {
                openDialog.Filter = "PDF Files (*.pdf)|*.pdf|All Files (*.*)|*.*";
                openDialog.RestoreDirectory = true;
                openDialog.Title = "Open PDF File";

                if (openDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // The old document is disposed before the new one is loaded.
                    Document?.Dispose();
                    InitToolStripProgressBar(true);
                    fileNameInForm = openDialog.FileName;
                    // Loading and the progress animation run side by side; bw counts to 10
                    // regardless of how long loading takes, and its completion hides the bar.
                    Thread thr = new Thread(StartOpenFile);
                    thr.Start();
                    bw.RunWorkerAsync(10);
                    this.pdfRenderer1.Visible = true;
                    // The path is recorded at once, before the loader thread finishes, so the
                    // open-file guards pass while loading is still under way.
                    LocalFileName = openDialog.FileName;
                }
            }
        }

        /// <summary>
        /// 真正执行打开pdf
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public PdfDocument OpenDocument(string fileName)
        {
            try
            {
                PdfDocument stream=null;
                // The file is read once through a stream to build a PdfDocument, and the stream is
                // closed on leaving the block.
                using (FileStream fstream = File.OpenRead(fileName))
                {
                    stream = new PdfDocument(fstream, null);
                }

                // Load(fileName) returns the document that is actually used; the instance built
                // above only serves to call it.
                return stream.Load(fileName);
            }
            catch (Exception e)
            {
                Global.logger.Error(e);
                MessageBox.Show(e.Message);
                // On any failure the user sees the message and the caller gets null.
                return null;
            }
        }

        /// <summary>
        /// 向左旋转
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            // Same page save and restore as the zoom buttons, since rotation can move the view.
            var page = pdfRenderer1.Page;
            LeftRotation();
            JumpPage(page + 1);
        }

        public void LeftRotation()
        {
            if (!CheckFileIsOpen("没有打开的文件，无法左旋转"))
            {
                return;
            }
            if (CheckIsPlacing())
            {
                return;
            }
            pdfRenderer1.RotateLeft();
        }

        /// <summary>
        /// 匹配宽度
        /// </summary>
        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            FitToWidthMode();
        }
        public void FitToWidthMode()
        {
            // Guards check only LocalFileName, not whether _document is loaded.
            if (LocalFileName == null || LocalFileName.Equals(string.Empty))
            {
                MessageBox.Show("没有打开的文件，无法调整适应宽度");
                return;
            }
            if (CheckIsPlacing())
            {
                return;
            }
            FitPage(PdfViewerZoomMode.FitWidth);
        }

        private void FitPage(PdfViewerZoomMode zoomMode)
        {
            // The page is saved before changing mode and zoom, then restored, so a fit change
            // keeps the user on the same page.
            var page = pdfRenderer1.Page;
            this.ZoomMode = zoomMode;
            // Zoom is reset to 1 so the new fit mode applies without a leftover zoom factor.
            pdfRenderer1.Zoom = 1;
            pdfRenderer1.Page = page;
        }


        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            ActualSizeMode();
        }

        public void ActualSizeMode()
        {
            if (LocalFileName == null || LocalFileName.Equals(string.Empty))
            {
                MessageBox.Show("没有打开的文件，无法调整自适应");
                return;
            }
            if (CheckIsPlacing())
            {
                return;
            }
            // FitBest is this control's "actual size" setting.
            FitPage(PdfViewerZoomMode.FitBest);
        }


        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            FitToHeightMode();
        }

        public void FitToHeightMode()
        {
            if (LocalFileName == null || LocalFileName.Equals(string.Empty))
            {
                MessageBox.Show("没有打开的文件，无法调整适应高度");
                return;
            }
            if (CheckIsPlacing())
            {
                return;
            }
            FitPage(PdfViewerZoomMode.FitHeight);
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            var page = pdfRenderer1.Page;
            RightRotation();
            JumpPage(page + 1);
        }

        public void RightRotation()
        {
            if (!CheckFileIsOpen("没有打开的文件，无法右旋转"))
            {
                return;
            }
            if (CheckIsPlacing())
            {
                return;
            }
            pdfRenderer1.RotateRight();
        }

        private void toolStripButton8_Click(object sender, EventArgs e)
        {
            if (CheckIsPlacing())
            {
                return;
            }
            PreviousPage();
        }
        public void PreviousPage()
        {
            if (string.IsNullOrEmpty(LocalFileName))
            {
                MessageBox.Show("没有打开的文件，无法跳转到上一页");
                return;
            }
            try
            {
                // Decrements the 0-based page; any renderer exception is logged rather than shown.
                pdfRenderer1.Page--;
            }
            catch (Exception ex)
            {
                logger.Error("上一页：" + ex);
            }
            finally
            {
                // Forces a full garbage collection after each page change.
                GC.Collect();
            }
        }

        private void toolStripButton9_Click(object sender, EventArgs e)
        {
            if (CheckIsPlacing())
            {
                return;
            }
            NextPage();
        }

        public void NextPage()
        {
            if (string.IsNullOrEmpty(LocalFileName))
            {
                MessageBox.Show("没有打开的文件，无法跳转到下一页");
                return;
            }
            try
            {
                // Same as PreviousPage, moving forward one page.
                pdfRenderer1.Page++;
            }
            catch (Exception ex)
            {
                logger.Error("下一页：" + ex);
            }
            finally
            {
                GC.Collect();
            }
        }

        private void toolStripTextBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (CheckIsPlacing())
            {
                return;
            }
            //判断textBox1控件的KeyCode是否为回车Enter键，如果是则返回true。
            try
            {
                // Only Enter acts; the text is read as a 1-based page number and a non-numeric
                // entry throws a FormatException, which is logged.
                if (e.KeyCode == Keys.Return)
                {
                    //e.Handled 按键是否已经被处理。如果是则返回true。
                    e.Handled = true;
                    this.JumpPage(Convert.ToInt32(toolStripTextBox1.Text));
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Takes a 1-based page; JumpPage(3) sets the renderer to page index 2 and records 3 in
        /// currentPageNubmer.
        /// </summary>
        public void JumpPage(int page)
        {
            try
            {
                int i;
                if (int.TryParse(page.ToString(), out i))
                {
                    pdfRenderer1.Page = page - 1;
                }

                // The number is read back from the renderer so currentPageNubmer reflects the page
                // actually shown.
                this.currentPageNubmer = pdfRenderer1.Page + 1;
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// 开关书签栏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton10_Click(object sender, EventArgs e)
        {
            if (LocalFileName == null || LocalFileName.Equals(string.Empty))
            {
                MessageBox.Show("没有打开的文件，无法开关书签栏");
                return;
            }
            if (CheckIsPlacing())
            {
                return;
            }
            // If either flag is on, both are turned off; otherwise both are turned on, so one
            // click always flips the panel.
            if (this.ShowBookmarks || this.AllowBookmarks)
            {
                this.ShowBookmarks = false;
                this.AllowBookmarks = false;
                return;
            }
            this.ShowBookmarks = true;
            this.AllowBookmarks = true;
        }

        /// <summary>
        /// 获取文本信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton11_Click(object sender, EventArgs e)
        {
            if (LocalFileName == null || LocalFileName.Equals(string.Empty))
            {
                MessageBox.Show("没有打开的文件，无法获取文本信息");
                return;
            }
            if (CheckIsPlacing())
            {
                return;
            }
            // Get PDF page text and present the string length
            int pageIndex = pdfRenderer1.Page;
            // Text of the current 0-based page, reported to the user as a 1-based page number.
            string text = Document.GetPdfText(pageIndex);
            string title = String.Format("Page {0} contains {1} character(s):", pageIndex + 1, text.Length);
            // Truncate text
            if (text.Length > 128)
            {
                text = text.Substring(0, 125) + "...\n\n\n\n..." + text.Substring(text.Length - 125);
            }
            // Present result
            MessageBox.Show(this, text, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 关键字查找
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton12_Click(object sender, EventArgs e)
        {
            // One search window at a time: the Disposed handler clears the field, so the next call
            // creates a new form.
            if (_searchForm == null)
            {
                _searchForm = new SearchForm(pdfRenderer1);
                _searchForm.Disposed += (s, ea) =>
                {
                    _searchForm = null;
                };
                _searchForm.Show(this);
            }
            _searchForm.Focus();
        }
        private void toolStripButton12_Click_1(object sender, EventArgs e)
        {
            SearchContent();
        }

        /// <summary>
        /// Returns null when blocked by the guards and "1" once the search window is shown or
        /// focused.
        /// </summary>
        public string SearchContent()
        {
            if (LocalFileName == null || LocalFileName.Equals(string.Empty))
            {
                MessageBox.Show("没有打开的文件，无法搜索关键字");
                return null;
            }
            if (CheckIsPlacing())
            {
                return null;
            }
            if (_searchForm == null)
            {
                _searchForm = new SearchForm(pdfRenderer1);
                _searchForm.Disposed += (s, ea) =>
                {
                    _searchForm = null;
                };
                _searchForm.Show(this);
            }
            _searchForm.Focus();
            return "1";
        }

        /// <summary>
        /// 跳到当前处且设置当前页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pdfRenderer1_DisplayRectangleChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps the page box in step with scrolling, showing the 1-based page.
                this.toolStripTextBox1.Text = (pdfRenderer1.Page + 1).ToString();
            }
            catch (Exception ex)
            {
                Global.logger.Error(ex);
            }
        }

        /// <summary>
        /// 验证签章
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton13_Click(object sender, EventArgs e)
        {
            if (LocalFileName == null || LocalFileName.Equals(string.Empty))
            {
                MessageBox.Show("没有打开的文件，无法验证签章");
                return;
            }

            AdobeSeal seal = new UTCSeal.AdobeSeal();

            // Checks every seal in the file; the first one returning -1, -2 or -3, or throwing,
            // ends with a message, and only if all pass is the document called valid.
            List<string> list = seal.GetAllSealNames(LocalFileName);

            if (list.Count <= 0)
            {
                MessageBox.Show("该文档中没有签章或者签字");
                return;
            }

            foreach (string sealName in list)
            {
                try
                {
                    string result = seal.SM2RSASealDetailsAndVerify(LocalFileName, sealName);
                    if (result.Equals("-1"))
                    {
                        MessageBox.Show("该文档验证无效");
                        return;
                    }
                    if (result.Equals("-2"))
                    {
                        MessageBox.Show("该文档中没有签章或者签字");
                        return;
                    }
                    if (result.Equals("-3"))
                    {
                        logger.Error("-3");
                        MessageBox.Show("该文档中没有签章或者签字");
                        return;
                    }
                }
                catch (Exception ex)
                {
                    logger.Error("验证:" + ex.ToString());
                    MessageBox.Show("该文档验证无效");
                    return;
                }
            }
            MessageBox.Show("文档验证有效");
        }

        #region ================按钮动态效果事件 ===================
        /// <summary>
        /// Hover effect: on enter the button's BackgroundImage is also set as its Image, and on
        /// leave the Image is cleared. Every enter and leave pair below follows this pattern.
        /// </summary>
        private void toolStripButton2_MouseEnter(object sender, EventArgs e)
        {
            this.open.Image = this.open.BackgroundImage;
        }

        private void toolStripButton2_MouseLeave(object sender, EventArgs e)
        {
            this.open.Image = null;
        }

        private void _saveButton_MouseEnter(object sender, EventArgs e)
        {
            this._saveButton.Image = this._saveButton.BackgroundImage;
        }

        private void _saveButton_MouseLeave(object sender, EventArgs e)
        {
            this._saveButton.Image = null;
        }

        private void _printButton_MouseEnter(object sender, EventArgs e)
        {
            this._printButton.Image = this._printButton.BackgroundImage;
        }

        private void _printButton_MouseLeave(object sender, EventArgs e)
        {
            this._printButton.Image = null;
        }

        private void toolStripButton8_MouseEnter(object sender, EventArgs e)
        {
            this.toolStripButton8.Image = this.toolStripButton8.BackgroundImage;
        }

        private void toolStripButton8_MouseLeave(object sender, EventArgs e)
        {
            this.toolStripButton8.Image = null;
        }

        private void toolStripButton9_MouseEnter(object sender, EventArgs e)
        {
            this.toolStripButton9.Image = this.toolStripButton9.BackgroundImage;
        }

        private void toolStripButton9_MouseLeave(object sender, EventArgs e)
        {
            this.toolStripButton9.Image = null;
        }

        private void _zoomInButton_MouseEnter(object sender, EventArgs e)
        {
            this._zoomInButton.Image = this._zoomInButton.BackgroundImage;
        }

        private void _zoomInButton_MouseLeave(object sender, EventArgs e)
        {
            this._zoomInButton.Image = null;
        }

        private void _zoomOutButton_MouseEnter(object sender, EventArgs e)
        {
            this._zoomOutButton.Image = this._zoomOutButton.BackgroundImage;
        }

        private void _zoomOutButton_MouseLeave(object sender, EventArgs e)
        {
            this._zoomOutButton.Image = null;
        }

        private void toolStripButton3_MouseEnter(object sender, EventArgs e)
        {
            this.toolStripButton3.Image = this.toolStripButton3.BackgroundImage;
        }

        private void toolStripButton3_MouseLeave(object sender, EventArgs e)
        {
            this.toolStripButton3.Image = null;
        }

        private void toolStripButton4_MouseEnter(object sender, EventArgs e)
        {
            this.toolStripButton4.Image = this.toolStripButton4.BackgroundImage;
        }

        private void toolStripButton4_MouseLeave(object sender, EventArgs e)
        {
            this.toolStripButton4.Image = null;
        }

        private void toolStripButton5_MouseEnter(object sender, EventArgs e)
        {
            this.toolStripButton5.Image = this.toolStripButton5.BackgroundImage;
        }

        private void toolStripButton5_MouseLeave(object sender, EventArgs e)
        {
            this.toolStripButton5.Image = null;
        }

        private void toolStripButton6_MouseEnter(object sender, EventArgs e)
        {
            this.toolStripButton6.Image = this.toolStripButton6.BackgroundImage;
        }

        private void toolStripButton6_MouseLeave(object sender, EventArgs e)
        {
            this.toolStripButton6.Image = null;
        }

        private void toolStripButton7_MouseEnter(object sender, EventArgs e)
        {
            this.toolStripButton7.Image = this.toolStripButton7.BackgroundImage;
        }

        private void toolStripButton7_MouseLeave(object sender, EventArgs e)
        {
            this.toolStripButton7.Image = null;
        }

        private void toolStripButton10_MouseEnter(object sender, EventArgs e)
        {
            this.toolStripButton10.Image = this.toolStripButton10.BackgroundImage;
        }

        private void toolStripButton10_MouseLeave(object sender, EventArgs e)
        {
            this.toolStripButton10.Image = null;
        }

        private void toolStripButton11_MouseEnter(object sender, EventArgs e)
        {
            this.toolStripButton11.Image = this.toolStripButton11.BackgroundImage;
        }

        private void toolStripButton11_MouseLeave(object sender, EventArgs e)
        {
            this.toolStripButton11.Image = null;
        }

        private void toolStripButton12_MouseEnter(object sender, EventArgs e)
        {
            this.toolStripButton12.Image = this.toolStripButton12.BackgroundImage;
        }

        private void toolStripButton12_MouseLeave(object sender, EventArgs e)
        {
            this.toolStripButton12.Image = null;
        }

        /// <summary>
        /// These hover handlers change the Image of toolStripBtnSign.
        /// </summary>
        private void toolStripButton1_MouseEnter(object sender, EventArgs e)
        {
            this.toolStripBtnSign.Image = this.toolStripBtnSign.BackgroundImage;
        }

        private void toolStripButton1_MouseLeave(object sender, EventArgs e)
        {
            this.toolStripBtnSign.Image = null;
        }
        #endregion

        /// <summary>
        /// Unlike the toolbar handlers, the context menu items skip CheckIsPlacing and act directly
        /// on the renderer.
        /// </summary>
        private void 上一页ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (LocalFileName == null || LocalFileName.Equals(string.Empty))
            {
                MessageBox.Show("没有打开的文件，无法跳转上一页");
                return;
            }            
            pdfRenderer1.Page--;
        }

        private void 下一页ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (LocalFileName == null || LocalFileName.Equals(string.Empty))
            {
                MessageBox.Show("没有打开的文件，无法跳转下一页");
                return;
            }
            pdfRenderer1.Page++;
        }

        private void 放大ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (LocalFileName == null || LocalFileName.Equals(string.Empty))
            {
                MessageBox.Show("没有打开的文件，无法放大");
                return;
            }
            pdfRenderer1.ZoomIn();
        }

        private void 缩小ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (LocalFileName == null || LocalFileName.Equals(string.Empty))
            {
                MessageBox.Show("没有打开的文件，无法缩小");
                return;
            }
            pdfRenderer1.ZoomOut();
        }

        #region ================进度条事件方法及其他 ====================
        /// <summary>
        /// 进度条事件方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // Reports steps 1 to max; SelectFile passes 10, which matches the progress bar's
            // Maximum of 10.
            int max = (int)e.Argument;
            for (int i = 1; i <= max; i++)
            {
                // Cancellation is checked before each step, and e.Cancel tells RunWorkerCompleted
                // that the work stopped early.
                if (bw.CancellationPending)
                {
                    e.Cancel = true;

                    return;
                }

                bw.ReportProgress(i);

            }
            // Keeps the full bar on screen for two more seconds before completion hides it.
            System.Threading.Thread.Sleep(2000);//暂为了展示完整整个进度条
        }

        private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread, so the bar can be updated directly.
            this.toolStripProgressBar.Value = e.ProgressPercentage;
        }

        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The bar is hidden whether the worker finished or was cancelled.
            InitToolStripProgressBar(false);
            if (string.IsNullOrEmpty(bwType))
            {
                SetToolStripStatusMsg("文件加载成功，请点击右侧“选位置”按钮，先指定要签署的位置，然后点击右侧“确认签署”按钮，完成签章......");
                ShowPlaceForm();
            }
        }
        #endregion
        #region ================添加图片方法 ====================
        private void toolStripBtnPlace_Click(object sender, EventArgs e)
        {
            DoSealPlacehoder();
        }

        /// <summary>
        /// sealID 11 comes from the seal button and 12 from the sign button; SelectSealPic turns
        /// any other value into 11.
        /// </summary>
        private void DoSealPlacehoder(int sealID=11)
        {
            if (!CheckFileIsOpen("没有打开的文件，无法选择位置"))
            {
                return;
            }
            // A second request while already placing is ignored.
            if (isPlace)
            {
                return;
            }
            SetToolStripStatusMsg("正在获取电子印章...");
            InitForm();
            // A failure to obtain a seal or certificate leaves isPlace unchanged and stops here.
            if (!GetESealPics())
            {
                return;
            }
            SetToolStripStatusMsg("请选择一个电子印章...");
            // Placing mode starts only if a seal image was actually chosen.
            if (SelectSealPic(sealID))
            {
                this.isPlace = true;
            }
            else
            {
                this.isPlace = false;
            }
        }
        /// <summary>
        /// 在窗口右下角显示浮动操作框
        /// </summary>
        private void ShowPlaceForm()
        {
            // The Once sign flow uses no floating form.
            if (EmSignFlow == Enums.SignFlow.Once)
            {
                return;
            }

            PlaceForm formPlace = new PlaceForm();
            formPlace.StartPosition = FormStartPosition.Manual;
            // Position is taken as 80% and 70% of this control's size; a 1000 × 800 control gives
            // (800, 560).
            formPlace.Location = new Point((int)(this.Width * 0.8), (int)(this.Height * 0.7));
            // The form's two delegates route to the place and sign handlers, so its buttons act
            // like the toolbar buttons.
            formPlace.Slave2MainDelegateEnd += toolStripBtnPlace_Click;
            formPlace.Slave2MainDelegateSign += toolStripBtnSign_Click;
            formPlace.Show(this.FindForm());
        }
        /// <summary>
        /// 盖章处电子印章的显示的方法
        /// </summary>
        /// <param name="location"></param>
        /// <param name="s"></param>
        private void _AddPlacePicture(Point location, int s)
        {
            // Debounce: Ticks / 10000 is milliseconds, and a click within 1000 ms of the last
            // placement is ignored. Placed at 5000 ms, a click at 5800 ms gives 800 ≤ 1000 and is
            // dropped.
            object ticksPostionTime = Pridevio.Utils.CacheUtil.Get("PostionTime");
            if (ticksPostionTime != null)
            {
                try
                {
                    long postionTicks = Convert.ToInt64(ticksPostionTime);
                    if ((DateTime.Now.Ticks / 10000 - postionTicks) <= 1000)
                    {
                        return;
                    }
                }
                catch
                {

                }
            }
            // No placement while signing or outside placing mode.
            if (isSignBtnClick)
            {
                return;
            }
            if (!isPlace)
            {
                return;
            }
            // After a Move, this click places the replacement and ends placing mode.
            if (isMove)
            {
                this.Cursor = Cursors.Hand;
                this.isPlace = false;
                this.isMove = false;
            }

            try
            {
                // The same GUID names the PictureBox and the PDFPicEntity, which is how
                // _RemovePlacePicture finds the entry to drop.
                string id = Guid.NewGuid().ToString();
                // _CalPlacePos records the position before the picture exists; an invalid point
                // records nothing and no picture is added.
                PdfPoint pdfpoint = _CalPlacePos(location, id);
                if (pdfpoint.IsValid)
                {
                    PictureBox picAdd = new PictureBox();
                    picAdd.Name = id;

                    // Each placed picture decodes its own copy of the seal image.
                    picAdd.Image = CFn.Base64StringToImg(PDFEntity.picBase64);
                    picAdd.BackColor = Color.Transparent;
                    picAdd.Size = picSize;
                    picAdd.SizeMode = PictureBoxSizeMode.StretchImage;
                    //鼠标点击是，图片中心点位于点击位置
                    picAdd.Location = new Point(location.X - (picSize.Width / 2), location.Y - (picSize.Height / 2));
                    // Right-clicking a placed picture opens the move, delete and next menu.
                    picAdd.MouseDown += PlacePic_MouseDown;
                    this.pdfRenderer1.Controls.Add(picAdd);

                    // Tells other code that at least one position is placed but not yet signed.
                    isPlaceNotSign = true;

                    long ticks = DateTime.Now.Ticks / 10000;
                    // Stores the placement time for the debounce check above.
                    Pridevio.Utils.CacheUtil.Set("PostionTime", ticks, 1);
                }
            }
            catch (Exception ex)
            {
                logger.Error("GDI:" + ex);
            }
            Global.logger.Error("当前页2：" + currentPageNubmer);
        }
        /// <summary>
        /// 移除右键菜单所在的印章图片
        /// </summary>
        /// <param name="sender"></param>
        private void _RemovePlacePicture(object sender)
        {
            // SourceControl is the PictureBox that opened the menu; it is read before Dispose so
            // its Name, the GUID, can still find the entity.
            Control pbx = contextMenuStripPic.SourceControl;
            this.pdfRenderer1.Controls.Remove(pbx);
            contextMenuStripPic.SourceControl.Dispose();

            picPlaces.RemoveAt(picPlaces.FindIndex(item => item.id.Equals(pbx.Name)));
            // Removing any picture ends placing mode; the Move handler turns it back on
            // afterwards.
            this.isPlace = false;
            // With no positions left, the pending-placement flag is cleared too.
            if (picPlaces.Count == 0)
            {
                isPlaceNotSign = false;
            }
        }

        /// <summary>
        /// 移除所有
        /// </summary>
        private void _RemoveAllPlacePicture()
        {
            // Removes every child control of the renderer, which here are the placed seal
            // pictures.
            this.pdfRenderer1.Controls.Clear();
        }
        /// <summary>
        /// 计算位置
        /// </summary>
        /// <param name="location"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        private PdfPoint _CalPlacePos(Point location, string id, bool bMove = false)
        {
            // Converts a screen point to a page position, records it in picPlaces, and returns the
            // PDF point so the caller can tell whether it lay on a page.
            PdfPoint pdfpoint = new PdfPoint();
            try
            {
                pdfpoint = Renderer.PointToPdf(location);
                if (!pdfpoint.IsValid)
                {
                    // An invalid point returns before anything is recorded.
                    return pdfpoint;
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
            }

            // Stored 1-based; it also becomes currentPageNubmer so DoSealSign can return to this
            // page.
            int page = pdfpoint.Page + 1;
            this.currentPageNubmer = page;
            float x = pdfpoint.Location.X;
            float y = pdfpoint.Location.Y;
            float pdfHeight = 0;
            float pdfWidth = 0;
            try
            {
                var source = this._document.PageSizes;

                // Sizes come from the renderer's current page, as in DoPdfRenderMouseRightEvent.
                pdfHeight = source[Renderer.Page].Height;
                pdfWidth = source[Renderer.Page].Width;
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                if (ex.ToString().Contains("未将对象引用"))
                {
                    MessageBox.Show("没有打开的文档");
                    return pdfpoint;
                }
            }
            // The move branch updates an existing entry and stores Y as pdfHeight - y; new entries
            // keep y as PointToPdf returned it.
            if (isMove)
            {

                var ent = picPlaces.Find(p => p.id == id);
                if (ent != null)
                {
                    ent.X = x;
                    ent.Y = pdfHeight - y;
                    ent.page = page;
                }
            }
            else
            {
                picPlaces.Add(new PDFPicEntity()
                {
                    id = id,
                    page = page,
                    X = x,
                    Y = y,
                });
            }
            return pdfpoint;
        }
        #endregion

        #region ================图片控件事件方法 ====================
        private void PlacePic_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the right button opens the picture menu, placed at the click within that
            // picture.
            if (e.Button == MouseButtons.Right)
            {
                contextMenuStripPic.Show((Control)sender, e.X, e.Y);
            }
        }

        private void PlacePic_MouseMove(object sender, MouseEventArgs e)
        {

        }

        private void PlacePic_MouseUp(object sender, MouseEventArgs e)
        {
            isMove = false;
            this.Cursor = Cursors.Hand;
        }

        private void toolStripMenuMove_Click(object sender, EventArgs e)
        {
            // Move removes the picture and its position, then resumes placing with isMove set so
            // the next click adds the replacement and ends placing.
            _RemovePlacePicture(sender);
            this.isPlace = true;
            this.isMove = true;
        }

        private void toolStripMenuIPicDel_Click(object sender, EventArgs e)
        {
            _RemovePlacePicture(sender);
        }

        private void toolStripMenuNext_Click(object sender, EventArgs e)
        {
            // Resumes placing mode so further positions can be added.
            this.isPlace = true;
        }

        private void toolStripMenuAddEveryPage_Click(object sender, EventArgs e)
        {
            // Uses the center of the right-clicked picture, its corner plus half of placeSize, as
            // the reference point.
            Point point = contextMenuStripPic.SourceControl.Location;
            Point point2 = new Point(point.X + placeSize / 2, point.Y + placeSize / 2);
            PdfPoint pdfpoint = Renderer.PointToPdf(point2);
            for (int i = 0; i < this._document.PageSizes.Count; i++)
            {
                Console.WriteLine(_document.PageSizes[i].Height);
                // Every page except the one already holding the picture gets a copy at the same
                // page coordinates.
                if (pdfpoint.Page != i)
                {
                    PdfPoint pdfPoint22 = new PdfPoint(i, pdfpoint.Location);
                    Point pointPosition22 = Renderer.PointFromPdf(pdfPoint22);
                    // Resetting the stored time to 0 lets each added copy pass the one-second
                    // debounce in _AddPlacePicture.
                    Pridevio.Utils.CacheUtil.Set("PostionTime", 0L, 1);
                    _AddPlacePicture(pointPosition22, placeSize);
                }
            }
        }

        /// <summary>
        /// 盖章
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripBtnSign_Click(object sender, EventArgs e)
        {
            // Seal button: DoSeall with the default seal ID 11.
            DoSeall();
        }
        /// <summary>
        /// 签署
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripBtnSin_Click(object sender, EventArgs e)
        {
            // Sign button: ID 12, which selects the signature image in SelectSealPic.
            DoSeall(12);
        }

        /// <summary>
        /// 跳页
        /// </summary>
        /// <param name="page">跳到哪一页</param>
        public void SkipPage(string page)
        {
            // Takes a 1-based page as text; Convert.ToInt32 throws on non-numeric input, and
            // nothing here catches it.
            this.JumpPage(Convert.ToInt32(page));
        }
        /// <summary>
        ///  盖章
        /// </summary>
        public void DoSealByKey()
        {
            try
            {
                DoSeall();
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }
        /// <summary>
        /// 签署
        /// </summary>
        public void DoSignByKey()
        {
            try
            {
                DoSeall(12);
            }
            catch(Exception ex)
            {
                logger.Error(ex);
            }
            
        }
        /// <summary>
        /// 返回文档中印章总数
        /// </summary>
        /// <param name="strB"></param>
        /// <returns></returns>
        public int GetSealNum(ref string strB)
        {
            // Returns the number of seals in the file and also writes it as text into strB; with
            // no file it returns 0 after a message.
            if (string.IsNullOrEmpty(LocalFileName))
            {
                MessageBox.Show("请选择文件");
                return 0;
            }
            AdobeSeal seal = new UTCSeal.AdobeSeal();

            List<string> list = seal.GetAllSealNames(LocalFileName);

            int result = list.Count;
            strB = result.ToString();

            return result;
        }
        /// <summary>
        /// 返回当前文档总页数
        /// </summary>
        /// <param name="page"></param>
        /// <returns></returns>
        public int TotalPage(ref int page)
        {
            if (string.IsNullOrEmpty(LocalFileName))
            {
                MessageBox.Show("请选择文件");
                return 0;
            }

            // Page count of the loaded document, returned and written into the ref argument.
            int pageResult = _document.PageCount;
            page = pageResult;
            return pageResult;
        }
        /// <summary>
        /// 当前页数
        /// </summary>
        /// <param name="page"></param>
        /// <returns></returns>
        public int CurrentPage(ref int page)
        {
            if (string.IsNullOrEmpty(LocalFileName))
            {
                MessageBox.Show("请选择文件");
                return 0;
            }
            // Converts the renderer's 0-based page to the 1-based number callers expect.
            int pageResult = pdfRenderer1.Page + 1;
            page = pageResult;
            return pageResult;
        }
        /// <summary>
        /// 关闭当前显示文件锁
        /// </summary>
        /// <returns></returns>
        public int CloseFile()
        {
            // Returns 200 after disposing the document and hiding the renderer, or 201 if that
            // throws. LocalFileName stays set, so the open-file guards still pass afterwards.
            if (picPlaces.Count > 0)
            {
                Thread clickthread = new Thread(OneClickDownWait);
                clickthread.Start();
            }
            try
            {
                this._document.Bookmarks.Clear();
                this._document.Dispose();
                this.pdfRenderer1.Visible = false;

                return 200;
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                return 201;
            }
        }
        /// <summary>
        /// 调用签署控件
        /// </summary>
        /// <param name="sealID">印章ID</param>
        /// <returns></returns>
        public int DoSeall(int sealID=11)
        {
            // Returns -3 with a message when no file is open, and 200 in every other case,
            // including when the user declines a confirmation.
            if (string.IsNullOrEmpty(LocalFileName))
            {
                MessageBox.Show("请选择文件");
                return -3;
            }
            if (!CheckFileIsOpen())
            {
                return -2;
            }
            // With positions placed, the user confirms and signing runs now; without any,
            // one-click mode starts placing so the first placement signs on mouse-up.
            if (picPlaces.Count > 0)
            {
                if (OnlyShowPDF)
                {
                    // In display-only mode, after two confirmations only the last position is
                    // handed on through GetSignPositions; nothing is signed here.
                    var resultMsgOne = MessageBox.Show($"您此次共选择了{picPlaces.Count}个待签署位置，但是批签将按照最后一个签章的位置为准，请确认是否有误，签署成功后印章位置将不能再改变。是否继续?", "签署确认",MessageBoxButtons.YesNo);
                    if (resultMsgOne == DialogResult.Yes)
                    {
                        var resultMsgTwo = MessageBox.Show($"位置选择完成后PDF将自动关闭。是否继续?", "确认",
                            MessageBoxButtons.YesNo);
                        if (resultMsgTwo == DialogResult.Yes)
                        {
                            this.isPlace = false;
                            GetSignPositions();
                        }

                    }
                }
                else
                {
                    var resultMsgOne = MessageBox.Show($"您此次共选择了{picPlaces.Count}个待签署位置，请确认是否有误，签署成功后印章位置将不能再改变。是否继续?", "签署确认",
                    MessageBoxButtons.YesNo);
                    if (resultMsgOne == DialogResult.Yes)
                    {
                        this.isPlace = false;
                        DoSealSign();
                    }
                }


                return 200;
            }
            else
            {
                // Set before placing starts so OneClickDown signs on the mouse-up after the first
                // placement.
                isSignInOnceClick = true;
                DoSealPlacehoder(sealID);
                return 200;
            }

        }
        /// <summary>
        /// 签章操作
        /// </summary>
        /// <returns></returns>
        public int DoSeall()
        {
            // Parameterless form for callers that cannot pass an optional argument; same as
            // DoSeall(11).
            int i = 11;
            return DoSeall(i);
        }
        internal void ShowVisibe()
        {
            // Opens a NotVisible window; DisposeVisibe closes it, and the signing methods call
            // that in their finally blocks.
            visible = new NotVisible();
            visible.Show();
        }
        internal void DisposeVisibe()
        {
            // Safe to call when no window was created; a failure while disposing is only logged.
            if (visible != null)
            {
                try
                {
                    visible.Dispose();
                }
                catch (Exception ex)
                {
                    logger.Error(ex);
                }
            }
        }
        private void DoSealSign()
        {
            #region 原生代码
            // Toolbar and renderer are disabled before the guard; the early returns below are
            // inside the try, so the finally re-enables the toolbar.
            _toolStrip.Enabled = false;
            sealSuccess = false;
            this.pdfRenderer1.Enabled = false;
            try
            {
                // The static flag blocks a second run, including one from another viewer instance;
                // ResetForm clears it after a run.
                if (isSignBtnClick)
                {
                    return;
                }
                isSignBtnClick = true;
                SetToolStripStatusMsg("文件签署中......");
                AdobeSeal seal = new AdobeSeal();
                //赋值证书到全局
                if (!GetSignerCert())
                {
                    MessageBox.Show("没有获取到证书");
                    // Clears the flag itself on this path, since ResetForm is not reached.
                    isSignBtnClick = false;
                    this.pdfRenderer1.Enabled = true;
                    return;
                }
                string resultBase64 = String.Empty;
                bool signOk = false;
                // The document is disposed before the seal library writes to LocalFileName and is
                // reloaded from disk afterwards.
                this._document.Dispose();
                this.Cursor = Cursors.Default;

                try
                {
                    if (isSignInEveryPage)
                    {
                        // Per-page mode uses only the first placed position for every page.
                        PDFPicEntity pic = picPlaces[0];
                        resultBase64 = seal.DoPdfStdSealByKeyAllPageBase64(LocalFileName,
                            PDFEntity.picBase64, PDFEntity.UKeyPin, PDFEntity.cert, string.Empty, string.Empty, pic.X, pic.Y);
                    }
                    else
                    {
                        ArrayList points = new ArrayList();

                        foreach (var picPlace in picPlaces)
                        {
                            // Each entry is {page, X, Y} with a 1-based page; two placed seals
                            // give two arrays.
                            points.Add(new float[] { picPlace.page, picPlace.X, picPlace.Y });
                        }
                        if (points.Count > 0)
                        {
                            resultBase64 = seal.DoPdfStdSealByKeyAnyWhere(LocalFileName, PDFEntity.UKeyPin, PDFEntity.cert, PDFEntity.picBase64, points);
                            System.Console.Write(resultBase64);

                        }
                    }
                    // The library answers with JSON, and Code "0" means success.
                    UTCSeal.Return rj = UTCFn.DeserializeJson<UTCSeal.Return>(resultBase64);
                    signOk = rj.Code == "0";

                    //获取到key断开的信息
                    if (rj.Code != "0" && CFn.ChkErrorMsg(((object)rj.Message).ToString()))
                    {
                        MessageBox.Show("电子钥匙驱动异常，请重新安装驱动以修复此问题");
                    }
                }
                catch (Exception ex)
                {
                    logger.Error(ex);
                }
                finally
                {
                    // Re-enabled even when signing threw, so the viewer stays usable.
                    this.pdfRenderer1.Enabled = true;
                }

                SetToolStripStatusMsg(signOk ? "文件签署成功，正在重新加载......" : "文件签署失败，正在重新加载......");
                // Placed pictures and all placement state are cleared before reloading, whether
                // signing succeeded or failed.
                _RemoveAllPlacePicture();
                ResetForm();
                // The file is reloaded from disk so the new seals appear; assigning a new instance
                // makes the Document setter reload the renderer.
                using (FileStream fstream = File.OpenRead(LocalFileName))
                {
                    PdfDocument stream = new PdfDocument(fstream, null);

                    this.Document = stream.Load(LocalFileName);
                }
                try
                {
                    // Returns to the 1-based page of the last placed position.
                    JumpPage(currentPageNubmer);
                }
                catch
                {

                }

                SetToolStripStatusMsg(signOk ? "文件签署成功" : "文件签署失败");
                // sealSuccess is set before OnAddSeal so that catchSealEvent, subscribed in the
                // constructor, reports the outcome of this run.
                this.sealSuccess = signOk;
                try
                {
                    // Raised in its own try so a failing subscriber cannot skip the cleanup below.
                    OnAddSeal();
                }
                catch(Exception ex)
                {
                    logger.Error(ex);
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
            finally
            {
                this.DisposeVisibe();
                _toolStrip.Enabled = true;
                // Monitor.IsEntered is true only if this thread holds objloc, as the FileName
                // setter takes it while positions exist.
                if (picPlaces.Count > 0 && Monitor.IsEntered(objloc))
                {
                    Monitor.Exit(objloc);
                }
            }
            #endregion
        }
        /// <summary>
        /// 获取签章坐标，准备UDP操作
        /// </summary>
        private void GetSignPositions()
        {
            // Display-only path: nothing is signed; the last position's X and Y are kept for
            // UDPResult and the Alarm event.
            folatBatch = new float[2] { 0f, 0f };


            try
            {
                // Shares the static guard with DoSealSign, so neither can start while the other
                // runs.
                if (isSignBtnClick)
                {
                    return;
                }
                isSignBtnClick = true;
                SetToolStripStatusMsg("正在计算坐标......");

                this.pdfRenderer1.Enabled = false;

                this._document.Dispose();
                this.Cursor = Cursors.Default;

                try
                {
                    // The last placed position wins, matching the "last seal" wording in DoSeall's
                    // confirmation.
                    PDFPicEntity pic = picPlaces[picPlaces.Count - 1];
                    float[] list = new float[] { pic.X, pic.Y };
                    folatBatch = list;

                }
                catch (Exception ex)
                {
                    logger.Error(ex);
                }
                finally
                {
                    this.pdfRenderer1.Enabled = true;
                }

                SetToolStripStatusMsg("文件签署成功，正在重新加载......");
                _RemoveAllPlacePicture();
                ResetForm();
                // Saved as the renderer's 0-based page and restored directly after the reload.
                currentPageNubmer = pdfRenderer1.Page;
                using (FileStream fstream = File.OpenRead(LocalFileName))
                {
                    PdfDocument stream = new PdfDocument(fstream, null);
                    this.Document = stream.Load(LocalFileName);
                }
                this.pdfRenderer1.Page = currentPageNubmer;

                SetToolStripStatusMsg("文件签署成功");
                // Reported as success regardless, since only coordinates were collected.
                this.sealSuccess = true;
                this.OnAddSeal();

            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
            finally
            {
                this.DisposeVisibe();
            }
        }
        /// <summary>
        /// 按同一位置盖章
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripBtnSignPerPage_Click(object sender, EventArgs e)
        {
            // Turns on per-page mode; with positions already placed it signs now, otherwise
            // placing starts and the mouse-up after the first placement signs.
            isSignInEveryPage = true;
            if (picPlaces.Count > 0)
            {
                DoSealSignEveryPage();
            }
            else
            {

                DoSealPlacehoder();
            }
        }

        private void DoSealSignEveryPage()
        {
            if (!CheckFileIsOpen("没有打开的文件，无法签署"))
            {
                return;
            }
            this.isPlace = false;

            this.Cursor = Cursors.Default;

            // Signing runs only on OK; Cancel leaves the positions and per-page mode in place.
            if (MessageBox.Show("将在文档每页的同一个位置盖章并签署，确定签署吗？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                DoSealSign();
            }

        }

        private void toolStripBtnValid_Click(object sender, EventArgs e)
        {
            if (!CheckFileIsOpen("没有打开的文件，无法验证签章"))
            {
                return;
            }
            AdobeSeal seal = new UTCSeal.AdobeSeal();

            // An empty list stops here with a message; otherwise all seals are verified in one
            // call and the JSON array is shown in SigsForm.
            List<string> list = seal.GetAllSealNames(LocalFileName);

            if (list.Count <= 0)
            {
                MessageBox.Show("该文档中没有签章或者签字");
                return;
            }
            string jsonResult = seal.SigSM2RSASealDetailsAndVerify(LocalFileName);
            PDFView.Forms.SigsForm form = new Forms.SigsForm((Newtonsoft.Json.Linq.JArray)Newtonsoft.Json.JsonConvert.DeserializeObject(jsonResult));
            form.ShowDialog();

        }

        /// <summary>
        /// 删除当前所选择的印章
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuDelSelectedSign_Click(object sender, EventArgs e)
        {
            this.DeleteSign();
        }
        /// <summary>
        /// 验证当前所选印章
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuValidSign_Click(object sender, EventArgs e)
        {
            this.VerifySeal();
        }

        /// <summary>
        /// 删除当前打开文档中所选的印章
        /// </summary>
        private bool DeleteSign()
        {
            // Cleared first so a blocked or failed call reports false through deleteSealSuccess.
            deleteSealSuccess = false;
            if (!CheckFileIsOpen("没有打开的文件，无法删除印章"))
            {
                return false;
            }
            Service serv = new privedor.Service();
            AdobeSeal seal = new UTCSeal.AdobeSeal();
            try
            {

                // sealnameCurrent must have been set by a right-click on a seal.
                if (this.sealnameCurrent != null && !this.sealnameCurrent.Equals(string.Empty))
                {
                    string sealData = seal.getSealDetailsByName(LocalFileName, this.sealnameCurrent);
                    if (sealData.Equals(""))
                    {
                        System.Windows.Forms.MessageBox.Show("此处无签章");
                        return false;
                    }
                    // Only the newest seal may be removed, as DoPdfRenderMouseRightEvent recorded
                    // in isDelSeal.
                    if (!this.isDelSeal)
                    {
                        System.Windows.Forms.MessageBox.Show("不是最新的签章，请按照时间顺序删除");
                        return false;
                    }

                    if(!GetSignerCert())
                    {
                        MessageBox.Show("读取钥匙证书失败");
                        return false;
                    }
                    // The subject is split on commas and the first part containing "CN" decides:
                    // with a subject of "CN=Alpha, O=Beta" the part "CN=Alpha" must appear in the
                    // seal details.
                    string[] certArg = PDFEntity.cert.SubjectName.Name.Split(',');//证书输入字符串
                    bool flag = false;
                    for (int i = 0; i < certArg.Length; i++)
                    {
                        string cert = sealData.Trim();
                        string certSplit = certArg[i].Trim();
                        if (certSplit.Contains("CN"))
                        {
                            if (cert.Contains(certSplit))
                            {
                                flag = true;
                                break;
                            }
                            flag = false;
                            break;
                        }
                    }

                    if (flag)
                    {
                        // Disposed before the file is changed; reloaded from disk below.
                        this._document.Dispose();
                        try
                        {
                            // Removal has two steps, seal details then the signature field, each
                            // reporting "200" on success. OnDelSeal fires only when the first step
                            // succeeded.
                            if (seal.RemoveSealDetails(LocalFileName, this.sealnameCurrent).Equals("200"))
                            {
                                try
                                {
                                    if (seal.RemoveSealFild(LocalFileName, this.sealnameCurrent).Equals("200"))
                                    {
                                        deleteSealSuccess = true;
                                    }
                                    else
                                    {
                                        deleteSealSuccess = false;
                                    }
                                }
                                catch
                                {
                                    deleteSealSuccess = false;
                                }

                                OnDelSeal();
                            }
                        }
                        catch (Exception ex)
                        {
                            logger.Error(ex.ToString());
                            deleteSealSuccess = false;
                        }
                        // The 1-based page is saved before reloading and restored afterwards.
                        int page = Renderer.Page + 1;
                        using (FileStream fstream = File.OpenRead(LocalFileName))
                        {
                            PdfDocument stream = new PdfDocument(fstream, null);

                            this.Document = stream.Load(LocalFileName);
                        }
                        this.Renderer.Page = page - 1;

                    }
                    else
                    {
                        MessageBox.Show("证书信息不匹配，请确认插入的钥匙或者选择的证书是否正确");
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show("此处无印章");
                    return false;
                }
            }
            catch (Exception ex)
            {
                logger.Error("删除：" + ex.ToString());
                deleteSealSuccess = false;
            }
            finally
            {
                // Cleared in every case, so each delete or verify needs a fresh right-click.
                sealnameCurrent = string.Empty;
            }
            // Returns false on every path; success is reported through deleteSealSuccess and
            // OnDelSeal.
            return false;
        }

        private int VerifySeal()
        {

            // Returns 0 only when the result is "0"; every other outcome returns 1.
            if (LocalFileName == null || LocalFileName.Equals(string.Empty))
            {
                MessageBox.Show("没有打开的文件，无法验证印章");
                return 1;
            }
            AdobeSeal seal = new UTCSeal.AdobeSeal();

            try
            {
                if (this.sealnameCurrent != null && !this.sealnameCurrent.Equals(string.Empty))
                {
                    try
                    {
                        // The result is parsed as JSON and shown in VerifyForm before the code
                        // checks run; text that is not a JSON object throws and is logged.
                        string result = seal.SigSM2RSASealDetailsAndVerify(LocalFileName, this.sealnameCurrent);
                        Newtonsoft.Json.Linq.JObject obj = (Newtonsoft.Json.Linq.JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(result);
                        string vResult = obj["result"].ToString();
                        string dn = obj["dn"].ToString();
                        string sigTime = obj["sigTime"].ToString();
                        string aftertime = obj["aftertime"].ToString();
                        string cert = obj["cert"].ToString();
                        using (VerifyForm verify = new VerifyForm(vResult, dn, sigTime, aftertime, cert))
                        {
                            verify.ShowDialog();
                        }
                        if (result.Equals("-1"))
                        {
                            System.Windows.Forms.MessageBox.Show("该文档验证无效");
                            return 1;
                        }
                        if (result.Equals("-2"))
                        {
                            System.Windows.Forms.MessageBox.Show("此处印章数据无法验证");
                            return 1;
                        }
                        if (result.Equals("-3"))
                        {
                            logger.Error("-3");
                            System.Windows.Forms.MessageBox.Show("此处印章数据无法验证");
                            return 1;
                        }
                        if (result.Equals("0"))
                        {
                            System.Windows.Forms.MessageBox.Show("验证有效");
                            return 0;
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.Error("验证:" + ex);
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("此处无印章");
                    return 1;
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
            }
            finally
            {
                // Cleared in every case, as in DeleteSign.
                sealnameCurrent = string.Empty;
            }
            return 1;
        }

        /// <summary>
        /// 初始化窗口数据
        /// </summary>
        private void InitForm()
        {
        }

        #region ================ProDemo样式内部执行方法 ====================
        public void InitToolStripProgressBar(bool isShow)
        {
            // Resets the bar to 0 and shows an opening message; false only hides the bar.
            if (isShow)
            {
                this.toolStripProgressBar.Value = 0;
                this.toolStripProgressBar.Visible = true;
                SetToolStripStatusMsg("正在打开文件......");
            }
            else
            {
                this.toolStripProgressBar.Visible = false;
            }
        }
        /// <summary>
        /// 设置底部提示信息
        /// </summary>
        /// <param name="msg"></param>
        private void SetToolStripStatusMsg(string msg = "")
        {
            // The default empty message clears the status text.
            this.toolStripStatusMsg.Text = msg;
        }

        /// <summary>
        /// 重置窗口
        /// </summary>
        private void ResetForm()
        {
            // Run after every signing run. Clears positions, unlocks isSignBtnClick and leaves
            // per-page and one-click modes, so the next run starts from scratch.
            isPlace = false;
            // Re-enables the zoom buttons.
            this._zoomInButton.Enabled = true;
            this._zoomOutButton.Enabled = true;
            // Calls PDFEntity.clear on the shared seal state, then drops every recorded position.
            PDFEntity.clear();
            picPlaces.Clear();
            isSignBtnClick = false;
            isPlaceNotSign = false;
            isSignInEveryPage = false;
            isSignInOnceClick = false;
        }
        #endregion
        #endregion
        #region ================动态外部接口方法===================

        /// <summary>
        /// 检查文档是否已打开
        /// </summary>
        /// <param name="desc"></param>
        private bool CheckFileIsOpen(string desc= "没有打开的文件，无法签署")
        {
            // Returns true when LocalFileName is set, without checking that a document is loaded;
            // otherwise it shows desc.
            if (string.IsNullOrEmpty(LocalFileName))
            {
                MessageBox.Show(desc);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查是否正在定位印章位置
        /// </summary>
        private bool CheckIsPlacing(string desc = "您正在选择位置，暂时无法执行此操作")
        {
            // Shows desc and returns true while placing, so callers stop.
            if (isPlace)
            {
                MessageBox.Show(desc);
            }
            return isPlace;
        }

        /// <summary>
        /// 检查当前证书的来源
        /// </summary>
        private void CheckCertSealSource()
        {
            // The source is asked for only once; later calls reuse the cached value.
            if (CertSealSource == Enums.SignSrc.None)
            {
                CertSealSource = CFn.CheckCertAndSealSource();
            }
        }

        /// <summary>
        /// 获取印章数据
        /// </summary>
        /// <returns></returns>
        private bool GetESealPics()
        {
            // Display-only mode needs no seal from a key or server. Otherwise the cached source
            // picks server seal and certificate, server seal with a key, or seal from the key.
            if (OnlyShowPDF)
            {
                return true;
            }
            CheckCertSealSource();
            if (CertSealSource == Enums.SignSrc.Server)
            {
                return GetCertAndSealFromServer();
            }
            else if (CertSealSource == Enums.SignSrc.KeyServer)
            {
                return GetSealFromServer();
            }
            return GetSealFromUKey();
        }
        /// <summary>
        /// 从钥匙中获取印章数据
        /// </summary>
        /// <returns></returns>
        private bool GetSealFromUKey()
        {
            try
            {
                // An image from an earlier run is reused without asking again.
                if (!string.IsNullOrEmpty(PDFEntity.picBase64))
                {
                    return true;
                }
                string key_kid = CFn.GetUKeyId();
                // The key ID is saved to settings before the empty check, so an empty ID is stored
                // as well.
                Properties.Settings.Default.KeyIDNew = key_kid;
                if (string.IsNullOrEmpty(key_kid))
                {
                    MessageBox.Show("没有检测到钥匙");
                    return false;
                }
                using (PinForm pf = new PinForm())
                {
                    // The PIN dialog's iOK reports whether a seal was obtained.
                    pf.ShowDialog();
                    return pf.iOK;
                }
            }
            catch (Exception ex)
            {
                // On any exception placing mode is turned off and false is returned.
                isPlace = false;
                MessageBox.Show("没有获取到电子印章");
                logger.Error($"获取Seal:{ex}");
            }
            return false;
        }
        
        /// <summary>
        /// 选择单个印章，ID为12时使用签名，其余使用默认ID11
        /// </summary>
        /// <param name="sealID">印章ID，默认11</param>
        /// <returns></returns>
        private bool SelectSealPic(int sealID=11)
        {
            // Any ID other than 12 becomes 11.
            if (sealID != 12)
            {
                sealID = 11;
            }
            // Display-only mode places a fixed embedded base64 image instead of a real seal.
            if (OnlyShowPDF)
            {
                PDFEntity.picBase64 = "iVBORw0KGgoAAAANSUhEUgAAAJYAAACWCAYAAAA8AXHiAAAcZUlEQVR4Xu2dCdx+RVXHf6OUmZqiaQGVmiZiApKaoiLmGimxJCmmiEsmiwpuoYJLooK5gEouuaBA4a6FUoSKC0iKqOUCIWQlRaZZVuZSTn3fOfflvvPO3O25z33uc5/nfD7Ph7++d5k587tnZs6c8ztOa9nUgJd+TNJNKn5c+2+5n5O+u1Zn0IBbNUV46TaS9pG0r6TbRyACWLMIwCoD7zJJH5X0cSddOcuDl+3eyQPLS7tL+mVJ95J0H0m3WtAgfVXSBZI+IelTTvrrBbVjkNdODlg+gOhuJTAtCkh1AwjQNkAm6S9d+O9kZBLA8mFK+037/eKSjs4XJb2Dn5OYQpdalhpYXjrIwHSIpOv2NBLfkpT78YodK359NOF/Jb3TAPbePh64iGcsHbBs8V1Ypzt1VNpFki6039cKILkAqM7it4LuZyTd03736PjQz5Ws2FIt/pcGWF56SMk6tdm9sUtjLQOYLrb1zHc6DnSn27z047buu7skQMZGArdGU2G3WVixc5retMjrRg8sL/2GpN+VdNeGigI0HwBA9rvYSf/T8N5BLvPSDpIAGZsMfg9WAF8T+bSkk5307iYXL+qa0QLLS0wlx0v6nYbK+bykt/Nz0lUN7xnFZV76eUkPs9+eDRv1ekknOompfHQySmB56bEGqls30BhTBGAa9RfcoB8bl5iFBmRsSOrkbw1cb667cOi/jwpYXsJVgJV6eI0irrBFLYCapKPRHLsAjI3KL9To42wDGC6LUchogOWlYyU9R9LNKjTD2glfD4D63ig0OOdGeOl6NkUCMNZiOfmmpBc56ZVzblKjxy8cWD7skrBS+1W0GC/1SU5iXbGy4sN687iaY6lzzXqxC16YLBRYXnq+WSl2STl5raSXOOkfhtaSrfXeVPHe+zvpQ0O2y0s/K+lZko6oeC+7YKwX+l2ILAxYXnqbpEdV9JovDkAtzG9jFuIHkv4+0U4G71InfXsRI2d+PQBW5Xw9w0mHLaJ9gwPLS+z0zjCPdKrP/8W0Z6DieGNh4qVnS3qvk768sEZUvNiHYyzAxfR4g8ylnDA8yknsIAeTQYHlpQdKOl3STpkevssAdelgGqgeuKdI+mMnfX0M7cm1wUu/ZAB7aOaaf5J0uJPOG6ofgwHLS0dJek2mY3jLj3bSW4bqeN17fAiCBFhnOukbddeP4e9eeozpOOfFR8enDdHWQYDlpVNskFJ9+jtJj3fS+UN0uOk77HzvuZJetizAom9eur+kN0q6ZaavpzrpmKZ66Hrd3IHlw7ndr2UaeImkw8a4hjFgPd78ZmzzH62wPvwbpmubIkfpS/PSbgqbo7tk9P5BV+0T64qnzfvmCiwfBiHnNT7X5QE3c8dmfYAPi+FnSPpJSWdJ4vD3h7YLwwWBt/uFYzvgLvfbSx+s8A9e4aTbzaqn3P1zA5bfsMpZeZsLFmC04gOg3kpkhZO+EA0YR05/gCV2IRRntOJDH7IuBzenhJq5AMuH+O1cmMvxTnrRaEeiQcPMZcIUz8L+xQ1uWeglPhyVnZhpxKddyBPoVXoHlg87P3aAKXmwC+Z5qcWsGY5bPqCnjnk6LBTtw7KDjyElpznp6D4HpVdg+TC94adKyc5Owp+y9FIC1uXEiy1LoqoP/sN/zAwAfi6mzV6kN2CZ8/PPM63a0YVEzkZiA4ezD0UQ680uZlBfkg8JrSzan+SkLUkNJWBd4ILXe2nEh5DoXGz/g/pyovYCLC/tIYkIzpTs5SSSAmrFnJIEuN1P0l8oJJs+wW585JAHvj4cKz2VkJUEsIgbI4rg+U4aXZBdnaK9RBLKZzPX7emkv6p7Rt3fZwaWl25BCrnSW9eDnPS+ukYUfzcrwen9Wc52laWzRc4NGeRrmj5vlut8CDZ8GjFQ5SMdAz/rEXxbByw6dd5LP2ouEHxX6K3RobiXDuQcNKEjXET7zHqM1QewAM4BiQYe64LHvZF46YaSnizpVU76z/JNPiQesOg/ZCirZe0haI41CXFgrA/JDnqEwk6QKfD04gNo1MmeLrJkjDtKeqSk/e2jxiF6VKy7qlf64IFPBQa+3wXgdZaZgOWl12WSHU5xISK0sZhlYrCe6aR/j4CFsxKn5LucxEH1IGLRmwezzjIvNlaT+KuTSSkbElReuo5C0gUbpJ/D1aGQNFLEix3aZXPkA7BSRzyvd9ITuyq6M7AsSO95iRe/z4UM5VbipZtLer+kf5WEtSOufUPseAXr95o+5v9WDVvgxTbtAiKm5b34sFh78uGZReVAGWt+sJM6x7v7MCWmLNQLugYLdgKWhRNDzxNHfrJIf4iTrm47HqbEw23aeZwLMVsFsKAeeoFCXBSBbayzMP0XLoMPqYMu2LmxKybMiFCXc8pry9I67+WSWMfm/FONXu2lXXiHwqK+LAQz7utCsm8r6Qqs1BkU7gQWuq0bUQIQ5v4nJH3bhXM5rBX/+1SF0GT8LEyLhOU+joNgc1CSSDAZ8SGhhB3pm1ObAx92zaS9vbqv80ozFgA0ztDudKbbGliWTfOKxCg+dh7xVKbkGzmJhIrCggFAYo+Ih+fM7ulTs1y2viO/kikO4raNs1dLkXuP0QW0WqzXfXkWz5Vyn3C60Cr7pxWwrFNMgXGKFovqJgmWdX1r/HfbGb3M1gb7jTH0pnFnMhfalMdRDOtPrPNN7b/c0WmxXtcmHyxhHInKjMCU2Hgd1xZYdC5OJiVG/d5OGjyc2JhnmJaf4AIl4yTFPmisF7vCO8y6WK9SkoU5fywRQ3+2kw5tquDGwKpIhTrB5U/Om7aj03UWM/WHTIcuMMpMUsxyASwiQ490YQkwN/Ehz/OFiRewqWp00tAIWEbQAYpjLgUW6lirhWTT2LkX0+FzXf5wdW4DMNSDS4v1N0j6ijlrOT+tinnr3DzL/mG849QyMn0Y71oikqbAyjlC9x8i789Lv2ohwnytOAaLRTwp56w/3jovJXcenRlu9BJedegvWaRzVLO5WJfE0oOQ4687iXyBuYjlLf5p4uGNHKe1wDL2k5S3+7VOOnIuvYoeapSQUBQRPUGSK0c+EGYQ5Uks0aj4r/rQiQ+BksTWk9r1JchBhrbKPuy4UxnXD61j92kCrFQ0KFt/TOIgae+29aaDELDxxUKqhnPws1OyVDEgvbSzuVMuW0R4jqXzMyXGzNO1UaeVwKowh09cdYKOPqxSk2d46fp2VvkRFxI6BhWjGWApFEvlMqgOWCl+hQ+4wAe6loE0YAfQxIB9eRHTvg/HPTGFUiUvRBZY5iMiOyUmkn20C+d0a1kRDfiQ5ROHLUO4e8dcPFoVsCCbiDNQiDjYfVVIz1YEN7XdtDUuzIlxjuizXdhgbJMqYBG6Gp92w7mE82wtK6YBH5zgpJGV5XMuhPM0A5Zt7/GdxLLHVDk/VwwnrbtrnKipWHhiwbaFOCctlg8HnvGZ4DtdIFpdy4pqwAf+1zjYIHmGuA1YVvCIRXtcm6bWKbai+l6Zbmec5RznsYjfUlgqBSyoe4jWLMvn3fb11soodN3RazXgQypfXOTgeU76vbKeUsDCWsWl2bKr/1VRulED7bDqa0wfqCljb8EXXTjf3JQtwPLS3lbMqHwNbHu4GJaqjEjfgPcSlhxg8d+VFSvPgushZg28h5M+WSgmBhYpW3HY8eDRoWMcNR8qYAAsog1WWjJRplvCl2NgpVb98EO9dJU16YNjkAxhBOu9hS9r1XTjpWdabmW561u8BjGwiFag6lZZ7uukj6ya8sr9NVrugtML7nlouldWvPQrkj4cKeBrLhQ32JBNYFms82eii8lIvrmTINFfWbFpsFicfsXVF02atK689COS/kXSjaOO3rnIfSgDC+rpmGvhfCc9oE5LdvpO7BA/Qme/NZU4KUv9jzcuu02hIHhqXC37iYX5f1SNoQ9sQDA0l+UYF3JAt1is1Pqq1ux7aVdJJDTsU3oDRCFPm8JOMrOe+H0X1hlLK5aggcW5rVV5hS6SnAaWQhgHIlaznGY+uBxwPZRlc51Vtlip9RXkrfBAJcWHPDeyNogyJWYHpOOyIGQZc0mpDSiONsUSIGCWuXoZrJoPHmU+nrJ81W1PLBkdyCyLifh4mHJgSfY2ZiRl7KiwdiZ4EOqCa5z0fUvcgF2HsS82LNv65kO1tpj2c3OdtQEsszpbXPL2pBu6EAqcA9aDJJGlvCUm3jp0goGMxMpNekKLiCQ/jVrPVKLYILkY3agEvUDIkUtYuO2iubGqdGa0kJz5wkwIK+IGUGzZwi4XnlhS6s8rf+Al4t5nVHFC2BhvoZuy9tzeSZcXwIIon+msLJe4mgLfPlgm/Fzbas3YXA24OEt6cRz56ENEIqfipG89Z4zWKzMNFjqi4PcoaSJN9+QFMpX9lKR/Nt6x/y4abzFWuJGoFbRJKe6lG1kRrU/VMUL7YO3iIgW/7aQ3FsBKcYG/wgVGu5y1IrIUdhg42/HOp8wlUx4OV8gttvCh2xEJ0yy8C4NxXrWxjD586WQfp2TL9rrNc+d9rU13v2W0T9ncQyMCYdaB8rLghgATuFYomQJIkmNrMx0JLZCXlGWDw78AFq54eJbKcqALfFVZ8YGB791VtEWW6UF2DVZpc8rz0r2Mioig/MacAPMelNIXzQ63jo7pVvPM7evaV/to71Kmgsp8+JwiUCwT5ufNhboP3A0E9VVSUvnA5BhTgV7spL0LYLF4I0GyLDQs9mttucASSe9r0RCYUCzUlfG05kMMD39/S+nLwL3B///rLpCtjUpqSPeLto4yotZ4YbFYMCvWWSycvRAHl4FFVCjLFDhfSbVLipfuLIl6SGUhVQ13zMab2TX8dHTBbercBca0h9+CNRqyuUgsP8vmc+Z8zOQXjJCVQgME5I+SgN+HqqqbnuSMbtlJ5WovLuxDMf0+3ThSk7zudkzF5onlCGvgTQDaOgv+MdbZWU4MO5BmzMuyoZMCWCzq4mycm7o8H/jmgww00AySyQEl94mpedmyfih6xLQI0y/TLBYs3jQsbECKF9cQ7cft22XoDOUmCjIGapYqWCRcDT80Q4DfCmvG37BGnemQfHBZxLPNd510fecDoDZ3C0Wj51G8x3wkdzMOd3iYKk1tEwVGlhE/Wl+OyxS/aqpJcVBk22YX1+N0zbp22j7UHKDQEeCTio0GR3T4sqhexo6xs2SKcW0AiykwLkXCkQzOz17FOgvrL9YNtHfiK61rlA8sx6+qu24kf3+Km2NbfTjPY6MEBwTAxZlNdk3KB9VaJT5YLMayLDsBLBbtcTHtq5wEoWzvYj4WgIWTDlZe1lm9iw/+Ffik4jDa3t/V8YFkvFBZdvC0+Y7tTd6WccnsBrBwM2xG/tndn3H56px9tmvuz6pgTJn7uyte0IgKaJENbPpuH3aF7A7LsjfAgnsqPg9sFNXQ9OWLvs4H6iOsF5uGRcr3zWeUq5C2yLZ1encmymE/gEX+IGdKZZlcDqEPtX5YyN6nkwZnvwk6ILhSKUU3GcnkGh4KsChrEXNavsGFIkSTk0y4x7z7+VIX3CyTEx8+1qJCW9G/IwAWB6kxscNoD1j7GBk7ikAhHNDOUzich0ssVWVrnu8d7NlWfi/+aJ61ksBC6+ZmgVAsVbmsj4H5EwPVJKrK5hRSBayVmgpjBWUSMGcFFgfuoy9CPmsn7QPNToUrsXivUqJlnWC9WODPIkRcHuG2Z7DM8sxR31u1eJ+8u6HJyGSOJprcuuWaeRyFtW7EgDdUuRsm7SBtouOML6/JralrYJPeEuff9UHLcF+Vg3TQI50xKitjzrs29XUuzY3e9Xmjvq/qSGewQ+ixasiH8Ftor/sQ8vGosbgSUnUIPVjYzBg1bXFLF/TctpWh1MyGzaBQH+KxOgX69Twggz/OB2pxzhL7lONdSEiYtFQG+hmwOoUmT0FrPpRtiYlQUl0ryqlR3q1OvuS2k9fV3bN0f28SmtwpmWLpNBE12EtEs25JS8v06RHODuozh/ap23atyiRedt2ZQapNpuiU/rXsyvGBwILY75wQw/8AF5hVNsWHUnZUIktynNuFT3ISCSOTlSbpX2RrkHxalqUnvqgbUS+liiQUt73cSWS6ZMVLJ1fE2JO6TjLoZMUHQj4SZMpyupMeU2TpACrAVZaLnHTPqWrFS3tYVlGqixQv/7MmfffSA816pS6/tZMowTdJ8dKFiSqsgApwbewKiW+HuiaWG1SlWC+ztoysNs6wgaXuQW0rbFkcP8wrMZcYGcZkw0xOLJUslVW0QZZSpjGi3m9c8HCyNJFeOl/S/UojPrOLwIdgvpNKz5wsMXCGLnKT3qkMrNQ6a+787j4E25Ge9J6hGGcsCxiCWmLgv0ktvqpU8jbmxkruYr0oK0wGEhnlyWzkNs9tc61ZULz/15H0nXnMOplwo431FW0tA4uUahIOynKOk/Zv06m211quIe+mKvsgA2D0S6dJmltsv5eoYU3toY01R1u9dLnestKhO6BCW5kyAQ4O+svH2wsXmZcoRB4XRCWd7U0xsHaXFFd3gigCctu5FvP2EgQhP3ChuPXcxUtnS7rASamStL2938reEu1ASvtcxawUDDEsZ6CF+p6k6xlPKEnCJJViQV8p6dRZMqDtXbhgbhJ1avMoK6bjTq2z9qkihphFW8buB2UOhCEw55Fyf80sz6y713gZYCHM0iDWPaPN323aJbP8G23ua3utcV2RBAzxyhaGGdMzlgw+Kyg80THcZ1Tu+mGHd7F0iUODttBnxsA6A0qb6EUQo9Gg3sRoBnkPXxiMLjSS80oI2phC1tJSA3VcZbaLYxfMERYUBJCDQENAGHWrdHsfQAkTY1nOdKUz1xhYKc6D3tYhxiPAl4Pj8WaSSDiA+AviNcrY4U9jHTA6vqyW4zzo5QYa9PiyFG1n0RiL5LgD9EbGQcpMgZMTcpDGy51M/NqTnfTq4l0xsKBkjom2Zi7S5MMOiaQNaAUhZzvLKkhBxl/mZYIO+rou7VMbdLCW7WU+lAKENxTC2qQY099BRaKHOYnPNGDB/lMrFUWa7uYC4ciGzLWsnA8FBY6WRPEnhB0DX9VkvdG1IzOnC4wiCq4xNkLs5rcx+ZnFwje5SdHkQxQGS5Ijq3jdS1avfVk5bs54pFsVwvRhZ8J0hxsBYSfymqHcCXMau1E/tsRSzcBvmxF8iGplHP7ISR8qAQXjwkzyYRfOTitllkKYxMB3Kt0bAYrFOIzJxIDPdUdUp4xV+buBi4+Z0jWsWaF5vEjSDeB5V/A9HZegRifGjGOYj1bpaqbSvWa1OhUbt+xiCgMw/R227NxPywpIW9PiAWfnzWE7rhX4OaBP2sbeaDFml9a5YGYqNm7AOojdWUKxjWK5fTiM9S6cx61lZBowy3awMR7jiacQBGFCVZzuKQc6PTs4xU2xbfFemntTsUqN6KftaAEGEshrW/lIRjYGk2yO7QbhRGNzhTUDHJVc+1460Rb5ZZ1AOZkMdqwCVmr1f4VVGOW4YC1LqgGzWJChsPbijLZyDWyGgtLFePbLkg1SqAIWMVos4uPsHcpZkNmylhXRgA9kxJTFKQvnjnfMFarKAsvWWqnUqA+47afaK6Li1eymDyUDKapVljNcAFxS6oBFWARb1FggE4O+Zi0T14BFaKSiQKiBBODaA8usFm76u0Z34zknHIQDzbVMVANWYAvu1Diy+NNO4vgvK5UWy4CFXypV9u21LmxT1zJRDVRQmT/USe+eCVgGLkxhiuy20hxOVN8r0S0f1tGpZVAjjvpai2XAIgUdk0j0QVk4LmBKpIrqWiaiAR+Ogxjve0RdIhCU8f5aXVcbAcvAxXnSRjxzJCe44Dxby0Q04EPMPLFasTzOheLytdIYWAau1BkiuWWg+NLat60vGL0GfCjmhLXCeVoWwpgpEt9I2gKL2B1OwIn+LMtk8+caaXFCF3mJgD/yEMpCity+dcc+5RtaAcusFkF7hMPE8li3PU1/Qiqffld8yAlMTXVUwSWWq7G0BpaBi4TM/aK3cDJ+wDqiobHuR3Whl+5vVW8pJlqWc12I5WolXYHFboEpcYfobaRwQagR1z9s1aj1xcNqwGLhiXa4ZfRmEiyYAtn9t5JOwDKrRVZIqrwtBapjT32rRq0vHlYDPhTjpHBoLBQqZZxbS2dgGbhy/J2dzGfr1q9vmFkDXkota3hu5SFz3YtnApaBi7jqFI8WGbmkdq9lpBrwIRQmFaFwoQtELZ2lD2DhjYeAa6dEK2amBurcs/WNlRrwIeUr5diG6PieTsLL3llmBpZZrSpWOyiCMLdrGYkGfNjl5RJbIZ47b9am9gIsA9dR5A5mGrSzkyZdt2/WgRjqfiNFydFFHe0C3dHM0huwDFzks5GJm5Idm2Taztyj9QOyGvCBduhbmQugNjqmL/X1CiwDFyY251Dby0mf66vx6+c014CX7qR8pjMJFXHocfOHJ67sHVgGLlKK4oyO4vWQUrxvplavb26lAS8dqHxd6ivc7AVAt7VnLsAycG0jpSi9/VgX0sDXMmcN+DC9Zc/55lW4c27AMnCl4uULVZ7irmWhmbN6V/PxPgAqt26qjVufRWtzBZaBi50iO8aUMCWyE7l6lk6s792qAS/tYjt0psCUnOYCv8bcZO7AMnDhgc8xB7OYP6rLQefctLLEDzYuUlwGLNZTcrjbnnzae48HAZaBq8qJCjszMT9x2ZXeOzzlB1o8FbFyMZtx0e1enJ9NdDgYsAxcUOoQoXi7TONIM3vJOsy5ydBde42FE8O1EUd+FhexSz/Ebadbb/eiFlcPCiwD1y0U6stASpESYugpGwLA1tk/FYNp2TQA6rhEjHpx5/slPaGK9LYFXhpfOjiwipb5QN6fylUsLiG4DHBl07gb93KCF1reH6CKU7TKvW2UAzgP9SwMWGa9CCLjlD2ORC33FSY6ALZO5w8csfDiA6gjKgBB5CdcZp2C9PoA2kKBZeDiiyOPLY6hL/cProiTVp2IxAg6mPZiLoWyrggxPnHRu+yFA6s0NZL9g/WKU8vKSuMc8h2S3u5CrZjJi5GePcwKPlWd55GihZVqlU0zLwWOBlhmvchbxHo9vKbDMAsWAINpbnLiJTg/C0Dlzl2LflN0CitVSfc4pJJGBayS9SKdH4DFXBEp3eC+wIJVsp8MqdRZ3mWU1wDqkAbPIcoTQDVKe2/wvN4uGSWwzHpBRAK4qnaOZUVQcZ4CT4Dsqt40NMCDrIwIYOK3Z8NXQnwHqGoJOho+r9fLRguskvWCn4uSuE1TykicJRSalCZ+n3DSD3rV2owP86G0G8kK9Ikf8WtxomjuLfTp5LFb6NEDqwQw+JqoWMoUERPuVg01POYFyChf9zEnpYpkzwiX/O1WRu/ekvYpgenGLV4IkSxT/juWxa+3NMAqAQw2ZwDGL3fQWjdmlxijCqwqTCWE61KsMhe2W/e8jb/7UMW0+DGVAyZ+qWTQJs/kgJ5NCoC6sskNY7lm6YBVVpyXqKBRWDHIwvqQDZBlfjy/DJ743328n2Oswjq9t48HLuIZSw2skhWjsFRhxXBZLKPgKiis02XL2IFymycBrMiK7S3p7pL4Lz+mpDEKU/An7XexC/+ejEwOWPHIWEgJi2ZoABYJtAJIZI1/fOqhQZMHVgJou9ruDLARF0ZQXPFrs9tMWRd2bwQtFj/ioNiJAqTLJ2OOGnRk5YBVpRMf3BhloMX/5vYycLb820kAay3/r4H/A+V76+Hp2yR0AAAAAElFTkSuQmCC";
                return true;
            }
            // When the INI value OnlySeal is "1", the seal whose Id equals sealID is picked
            // without a dialog, for example Id "12" for the sign button.
            string sealvalue= Pridevio.Utils.UTCFn.ReadUtcekaciIniValue("PDFView", "OnlySeal");
            if (!string.IsNullOrEmpty(sealvalue)&&sealvalue=="1")
            {
                // Timestamp values outside 0 to 2 are reset to 0 on this path.
                if(TimeStampLabel!=1&&TimeStampLabel!=2&&TimeStampLabel!=0)
                {
                    TimeStampLabel = 0;
                }
                List<Pridevio.Entities.UtcESeal> resultUtcESeals=CFn.GetSealFromSealForm();
                if (resultUtcESeals.Count <= 0)
                {
                    isPlace = false;
                    MessageBox.Show("电子钥匙中没有印章");
                    return false;
                }
                else
                {
                    foreach(var es in resultUtcESeals)
                    {
                        if(es.Id==sealID.ToString())
                        {
                            // 1 and 2 draw text onto the seal using SealForm.format1 or format2; 0
                            // uses the image as stored.
                            if(TimeStampLabel==1)
                            {
                                PDFEntity.picBase64 = Pridevio.Utils.UTConvert.AddStrToPic(es.Value, SealForm.format1, 2);
                                break;
                            }
                            else if(TimeStampLabel==2)
                            {
                                PDFEntity.picBase64 = Pridevio.Utils.UTConvert.AddStrToPic(es.Value, SealForm.format2, 2);
                                break;
                            }
                            else
                            {
                                PDFEntity.picBase64 = es.Value;
                                break;
                            }
                        }
                    }
                    // No matching Id leaves the image empty and placement fails.
                    if (string.IsNullOrEmpty(PDFEntity.picBase64))
                    {
                        isPlace = false;
                        MessageBox.Show("没有检测到电子印章");
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            else
            {
                if(TimeStampLabel==1||TimeStampLabel==2||TimeStampLabel==0)
                {
                    // A valid timestamp value is passed to the selection dialog; otherwise the
                    // parameterless dialog is used.
                    using (SealForm sealForm = new SealForm(TimeStampLabel))
                    {
                        //印章选择窗口
                        sealForm.ShowDialog();
                        if (sealForm.closePic)
                        {
                            SetToolStripStatusMsg("请在要盖章的位置放置电子印章...");
                            if (string.IsNullOrEmpty(PDFEntity.picBase64))
                            {
                                // The chosen image is taken only if none is already loaded; in
                                // this branch true is returned either way.
                                PDFEntity.picBase64 = SealForm.picVal;
                            }

                            return true;
                        }
                    }
                }
                else
                {
                    using (SealForm sealForm = new SealForm())
                    {
                        //印章选择窗口
                        sealForm.ShowDialog();
                        if (sealForm.closePic)
                        {
                            SetToolStripStatusMsg("请在要盖章的位置放置电子印章...");
                            if (string.IsNullOrEmpty(PDFEntity.picBase64))
                            {
                                // Here true is returned only when the image was empty and is
                                // filled from the dialog.
                                PDFEntity.picBase64 = SealForm.picVal;
                                return true;
                            }
                        }
                    }
                }
            }
            return false;

        }
        /// <summary>
        /// 从服务器获取印章和相关数据
        /// </summary>
        /// <returns></returns>
        private bool GetCertAndSealFromServer()
        {
            // A cached image skips the server dialog.
            try
            {
                if (!string.IsNullOrEmpty(PDFEntity.picBase64))
                {
                    return true;
                }

                using (SignServerForm sealForm = new SignServerForm())
                {
                    sealForm.ShowDialog(this.FindForm());
                    if (sealForm.isOK)
                    {
                        // The server dialog supplies the seal image and the signing certificate,
                        // and the pin field is set to a constant.
                        PDFEntity.picBase64 = sealForm.SealData64;
                        PDFEntity.cert = sealForm.SignCert;
                        PDFEntity.UKeyPin = "января.мая";
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("从签章服务器获取证书失败");
                System.Console.WriteLine(ex);
            }

            return false;
        }
        /// <summary>
        /// 从印章服务器中获取印章数据
        /// </summary>
        private bool GetSealFromServer()
        {
            // Needs an inserted key before the server dialog is shown.
            try
            {
                if (!string.IsNullOrEmpty(PDFEntity.picBase64))
                {
                    return true;
                }
                string key_kid = CFn.GetUKeyId();
                if (string.IsNullOrEmpty(key_kid))
                {
                    MessageBox.Show("没有检测到钥匙");
                    return false;
                }
                using (KeyServerForm sealForm = new KeyServerForm())
                {
                    sealForm.ShowDialog(this.FindForm());
                    return sealForm.isOK;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("从签章服务器获取印章失败");
                logger.Error($"从签章服务器获取印章:{ex}");
            }
            return false;
        }

        /// <summary>
        /// 根据印章类型获取对应证书
        /// </summary>
        /// <returns></returns>
        private bool GetSignerCert()
        {
            // Display-only mode needs no certificate, and a certificate from an earlier call is
            // reused.
            if (OnlyShowPDF)
            {
                return true;
            }
            if (PDFEntity.cert != null)
            {
                return true;
            }
            try
            {
                CheckCertSealSource();
                // The server source gets its certificate from the same dialog as its seal.
                if (CertSealSource == Enums.SignSrc.Server)
                {
                    return GetCertAndSealFromServer();
                }
                serv = new Service();
                // Any other source takes the certificate from Service.GetAvailableSignerCert; an
                // exception returns false.
                PDFEntity.cert = Service.GetAvailableSignerCert();
                return true;
            }
            catch
            {
                return false;
            }

        }


        private void toolStripBtnSetting_Click(object sender, EventArgs e)
        {
            // Modal settings dialog, disposed when closed.
            using (SettingForm setting = new SettingForm())
            {
                setting.ShowDialog();
            }
        }

        private void PDFViewer_Load(object sender, EventArgs e)
        {
            // CheckForIllegalCrossThreadCalls is static, so this setting applies to every control
            // in the process.
            Control.CheckForIllegalCrossThreadCalls = false;
        }

        private void pdfRenderer1_MouseHover(object sender, EventArgs e)
        {
            // Gives the renderer focus on hover as well as on enter and click.
            pdfRenderer1.Focus();
        }

        private void PDFViewer_ControlRemoved(object sender, ControlEventArgs e)
        {
            // Fires when a direct child of this control is removed, and closes the current
            // document.
            this.CloseFile();
        }


        private void pdfRenderer1_Click(object sender, EventArgs e)
        {
            pdfRenderer1.Focus();
        }
        #endregion
    }
}
