/*
 * Shows the award notices of one tender project. Init clears the view, then from a thread-pool
 * item invokes back onto the UI thread, where InitBiddingInfo fetches the notice list and builds
 * one CtrlBiddingName tab and one overflow menu item per notice; it also sets the service-fee side
 * panel's layout and adds one fee row per notice. After that Init selects the first notice through
 * the same menu handler a user click goes through. Selecting a notice clears the attachments and
 * preview, lists that notice's attachments, and starts a background thread that either shows a
 * cached PDF or downloads it. The download handlers invoke back onto the UI thread and show the
 * file only if its notice is still the one in bidNoticeInfo. bidNoticeInfo, currentBulletinId and
 * _pdfFile carry the selection between these steps, and export reads them.
 */
using Comm.Controls.VCL;
using Comm.Library.Controls;
using Comm.Library.FileTransferV3;
using Comm.Library.Graphics;
using Comm.Library.Log;
using WELRITEC.AttachmentModels;
using WELRITEC.BaseLibrary;
using WELRITEC.CommonMessage;
using WELRITEC.FormBase.Controls;
using WELRITEC.BidWinNotice.Controller;
using WELRITEC.BidWinNotice.View.Controls;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.BidWinNoticeService.Model;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WELRITEC.PDFSignatureLibrary;
using WELRITEC.BidWinNotice.Common;
using WELRITEC.BidWinNotice.Properties;
using WELRITEC.ProjectService.Model;
using WELRITEC.ProjectDetailsPlugin;
namespace WELRITEC.BidWinNotice
{
    public partial class FrmMain : Form,IProjectDetails
    {
        #region 常量
        /// <summary>
        /// Windows message number that WndProc compares against; the system sends it to a parent
        /// window when a child window is created, destroyed or clicked.
        /// </summary>
        public const int WM_PARENTNOTIFY = 0x210;
        public const int WM_LBUTTONDOWN = 0x201;//鼠标左键按下的消息

        public const int WM_LBUTTONUP = 0x202;//鼠标左键抬起的消息
        public const int WM_RBUTTONDOWN = 0x204;//鼠标右键按下的消息
        public const int WM_RBUTTONUP = 0x205;
        #endregion

        public FrmMain()
        {
            // Creates the controls first: InitializeLanguage writes to these labels and needs them
            // to exist.
            InitializeComponent();
            #region 多语言初始化
            InitializeLanguage();
            #endregion
            try
            {
                // If the preview control's constructor throws, the error is only logged and
                // PDFShow stays null; ShowFile tries to create it again the first time a PDF is
                // shown.
                PDFShow = new CtrlPDFPreview();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("中标通知书——PDF控件初始化失败！" + ex.Message, ex);
            }
        }

        #region 字段

        /// <summary>
        /// Set by Init and read by Refresh and lblRefresh_Click to reload the same project; it
        /// stays null until Init gets a non-null project.
        /// </summary>
        private TenderProjectPacks tenderProjectPacks = null;
        /// <summary>
        /// The notice now selected. The download handlers compare against it so that a PDF that
        /// finishes after the user has switched notices is not shown.
        /// </summary>
        private WELRITEC.BidWinNoticeService.Model.BidNoticeInfo bidNoticeInfo = null;
        /// <summary>
        /// NoticeId of the selected tab. Attachment lookups and attachment download paths are built
        /// under it.
        /// </summary>
        private string currentBulletinId = "";
        /// <summary>
        /// Path of the PDF that ShowFile last loaded. RefreshBiddingInfo resets it to "" on every
        /// selection, so export never copies the file of an earlier notice.
        /// </summary>
        private string _pdfFile = "";
        private ToolTip tt = null;
        /// <summary>
        /// 中标公示更多fpanel
        /// </summary>
        private FlowLayoutPanel pnlChangeList = new FlowLayoutPanel();
        
        /// <summary>
        /// 中标公示附件pdf展示控件
        /// </summary>
        CtrlPDFPreview PDFShow = null;

        //中标服务费功能
        string lang = "";
        /// <summary>
        /// Like lang, holds the default text passed by ref to GetValueByKey when a message needs
        /// two keys.
        /// </summary>
        string lang1 = "";
        /// <summary>
        /// Created when an attachment download starts; both attachment download handlers dispose it
        /// and set it back to null.
        /// </summary>
        private ToolTip tt1 = null;
        /// <summary>
        /// Keeps the attachment label whose download was started last.
        /// </summary>
        Control cil = null;
        #endregion

        #region 平台自定义初始化中标服务列表

        /// <summary>
        /// 平台自定义初始化中标服务列表
        /// </summary>
        private void InitializeBidWinningServiceFee(string packName, string balanceStatus, string needAmount, string accountNo, string amount, string downloadUrl, string ext)
        {
            // Builds one fee row from the notice's fields and adds it to the fee panel's body,
            // docked to the top so the rows stack.
            var bidWinningServiceFeeCtrl = new BidWinningServiceFeeCtrl(packName, balanceStatus, needAmount, accountNo, amount, downloadUrl, ext);
            pnlBidWinningServiceFeeBackGround.Controls.Add(bidWinningServiceFeeCtrl);
            bidWinningServiceFeeCtrl.Dock = DockStyle.Top;
        }
        #endregion

        private void FrmMain_Load(object sender, EventArgs e)
        {
            // NaviInfo must be assigned before the form loads, because its name replaces the title
            // here.
            lblTitle.Text = this.NaviInfo.ProjectDetailInfoNaviName;
            // Each button goes 12 px after the right edge of the label before it, so the row
            // follows the length of the title. For example, a title ending at x=63 puts Refresh at
            // 75.
            lblRefresh.Left = lblTitle.Right + 12;
            // The export button is shown only when the configuration returns "01". It stays
            // disabled until ShowFile loads a PDF.
            if (Consts.Instance.HasBidWinNoticeExportFunction() == "01")
            {
                lblExport.Left = lblRefresh.Right + 12;
                lblExport.Visible = true;
            }
            else
            {
                lblExport.Visible = false;
            }
        }

        #region 初始化中标公示
        /// <summary>
        /// Runs on the UI thread, inside the Invoke in Init. It first removes the old warning and
        /// disposes the old fee rows before clearing them, because Controls.Clear only detaches
        /// controls.
        /// </summary>
        private void InitBiddingInfo()
        {
            try
            {
                CtrlNetWarn.Clear(this.panel1);
                foreach (Control c in pnlBidWinningServiceFeeBackGround.Controls.Cast<Control>().ToList()) c.Dispose();
                pnlBidWinningServiceFeeBackGround.Controls.Clear();
                // The titles too: a second Init (the page reloaded) clears them before either load has filled them.
                flpBiddingList.Controls.Clear();
                cmsBiddingListMore.Items.Clear();
                pnlAttachments.Visible = false;
                var msgInfo = new MessageInfo();
                // Synchronous call keyed by tender number and current stage type. msgInfo is
                // filled by the call, and its MessageDesc becomes the warning text when the list
                // comes back empty.
                var receiveTenderNoticeLists = Controller.BidNoticeInfoController.Instance.GetBidNoticeInfoList(tenderProjectPacks.TenderNoNumber, ProjectManagerCommonInfo.ProjectContext.StageType, ref msgInfo);

                //中标服务费功能
                if (receiveTenderNoticeLists != null && receiveTenderNoticeLists.Count > 0)
                {

                    // The fee panel's layout is decided only when at least one notice has
                    // NoticeType "01". Otherwise the panel keeps whatever layout the previous load
                    // left.
                    if (receiveTenderNoticeLists.Find(x => x.NoticeType == "01") != null)
                    {
                        // The panel needs some notice that carries a pay status or a service
                        // amount, and on top of that the fee feature turned on in configuration.
                        // Then it is 300 px wide with the info panel docked left; in every other
                        // case it is 0 px wide and hidden, and the info panel fills the area.
                        if (receiveTenderNoticeLists.Find(x => !String.IsNullOrEmpty(x.PayStatus)) != null || receiveTenderNoticeLists.Find(x => !String.IsNullOrEmpty(x.ServiceAmount)) != null)
                        {
                            if (!Consts.Instance.HasBidWinningServiceFeeFunction())   //配置不需要中标服务功能
                            {
                                pnlBidWinningServiceFee.Width = 0;
                                lblBidWinningServiceFeeTitle.Visible = false;
                                pnlBidWinningServiceFee.Visible = false;
                                pnlBiddingInfoRight.Dock = DockStyle.Fill;//覆盖父容器,遮挡其他panel
                                pnlBidWinningServiceFee.Dock = DockStyle.None;
                            }
                            else
                            {
                                pnlBidWinningServiceFee.Width = 300;
                                lblBidWinningServiceFeeTitle.Visible = true;
                                pnlBidWinningServiceFee.Visible = true;
                                pnlBiddingInfoRight.Dock = DockStyle.Left;
                            }
                        }
                        else
                        {
                            pnlBidWinningServiceFee.Width = 0;
                            lblBidWinningServiceFeeTitle.Visible = false;
                            pnlBidWinningServiceFee.Visible = false;
                            pnlBiddingInfoRight.Dock = DockStyle.Fill;//覆盖父容器,遮挡其他panel
                            pnlBidWinningServiceFee.Dock = DockStyle.None;
                        }
                    }

                    pnlBiddingList.Visible = true;
                    // Adds up the tab widths so the "..." button can be shown when the tabs need
                    // more room than the strip has. For example, three 400 px tabs make 1200,
                    // which is more than the strip's 1077, so the button appears.
                    var width = 0;
                    foreach (var receiveTenderNotice in receiveTenderNoticeLists)
                    {
                        var bdn = new CtrlBiddingName();
                        bdn.Tag = receiveTenderNotice;
                        bdn.Name = receiveTenderNotice.NoticeId;
                        // Removing before adding leaves exactly one subscription for each handler.
                        bdn.ReturnName -= new CtrlBiddingName.ReturnNameHandle(this.RefreshBiddingNameStyle);
                        bdn.ReturnName += new CtrlBiddingName.ReturnNameHandle(this.RefreshBiddingNameStyle);
                        bdn.ShowFullName -= new CtrlBiddingName.ShowFullNameHandle(this.ShowBiddingFullName);
                        bdn.ShowFullName += new CtrlBiddingName.ShowFullNameHandle(this.ShowBiddingFullName);
                        bdn.Init(receiveTenderNotice.NoticeTitle);
                        width += bdn.Width;
                        flpBiddingList.Controls.Add(bdn);

                        // Each tab has a matching menu item with the same Name (the NoticeId). The
                        // menu handler finds the tab through this name.
                        var item = new ToolStripMenuItem();
                        item.Text = receiveTenderNotice.NoticeTitle;
                        item.Name = receiveTenderNotice.NoticeId;
                        this.cmsBiddingListMore.Items.Add(item);

                        //中标服务费功能
                        if (receiveTenderNoticeLists.Find(x => x.NoticeType == "01") != null)
                        {
                            // Fee rows are added only when hasBidWinningServiceFee is "01".
                            // needAmount is always passed as an empty string.
                            if (Consts.Instance.hasBidWinningServiceFee == "01")
                            {
                                string needAmount = "";
                                InitializeBidWinningServiceFee(receiveTenderNotice.PackName, receiveTenderNotice.PayStatus, needAmount, receiveTenderNotice.AccountNo, receiveTenderNotice.ServiceAmount, receiveTenderNotice.WinPriceInvoiceDownloadUrl, receiveTenderNotice.Eextension);
                            }

                        }
                    }
                    if (width > flpBiddingList.Width)
                    {
                        pnlBiddingListMore.Visible = true;
                    }
                    pnlAttachments.Visible = true;
                    pnlLoading.Visible = false;
                    pnlNoData.Visible = false;
                }
                else
                {
                    // No notices, or a null list: hides the fee panel, the attachments, the
                    // loading overlay and the tab strip, and removes every child of pnlShow. Then
                    // it puts a CtrlNetWarn on panel1 with this.Refresh as its callback, and
                    // this.Refresh reloads through Init.
                    pnlBidWinningServiceFee.Width = 0;
                    lblBidWinningServiceFeeTitle.Visible = false;
                    pnlBidWinningServiceFee.Visible = false;
                    pnlBiddingInfoRight.Dock = DockStyle.Fill;//覆盖父容器,遮挡其他panel
                    pnlAttachments.Visible = false;
                    pnlFormLoading.Visible = false;
                    pnlBiddingList.Visible = false;
                    pnlShow.Controls.Clear();
                    lang = Consts.GetLangHelperInstance().GetValueByKey("meiyoutongzhishu", "没有通知书！");
                    // Uses the service's own message when there is one. Otherwise it uses the
                    // localized "no notice" text.
                    if (string.IsNullOrEmpty(msgInfo.MessageDesc)) msgInfo.MessageDesc = Consts.GetLangHelperInstance().GetValueByKey("NoNotice", ref lang);
                    CtrlNetWarn.NewInstance(this.panel1, msgInfo, this.Refresh);
                }
            }
            catch (Exception ex)
            {

                // Failures are only logged. Whatever was built before the exception stays on
                // screen.
                LogHelper.WriteLog("初始化中标通知书列表失败！", ex);
            }
        }



        /// <summary>
        /// 鼠标移到待定项件名称,显示完整的名称
        /// </summary>
        private void ShowBiddingFullName(string name)
        {
            // Tests every tab against the current mouse position and shows the full name next to
            // the cursor on the tab under it. The text is offset 4 px and shown for 3000 ms, and
            // one tooltip is reused for all tabs.
            if (flpBiddingList.Controls.Count > 0)
            {
                foreach (Control contrl in flpBiddingList.Controls)
                {
                    CtrlBiddingName name2 = contrl as CtrlBiddingName;
                    //判定鼠标在不在控件内
                    if (name2.ClientRectangle.Contains(name2.PointToClient(Control.MousePosition)))
                    {
                        if (tt == null)
                        {
                            tt = new ToolTip();
                        }
                        tt.Show(name, name2, new Point(name2.PointToClient(Control.MousePosition).X + 4, name2.PointToClient(Control.MousePosition).Y + 4), 3000);
                    }
                }
            }
        }



        /// <summary>
        /// 重置Form
        /// </summary>
        private void ResetForm()
        {
            flpAttachments.Controls.Clear();
            // Tabs are disposed, not just detached. Attachment labels are only cleared.
            foreach (Control c in flpBiddingList.Controls.Cast<Control>().ToList()) c.Dispose();
            flpBiddingList.Controls.Clear();
            cmsAttachmentList.Items.Clear();
            cmsBiddingListMore.Items.Clear();
            // Last step: the loading overlay is shown after the lists are emptied.
            this.FormLoading();
        }



        /// <summary>
        /// 开始加载数据
        /// </summary>
        private void FormLoading()
        {
            // Skipped when the form has no window handle yet, because Invoke needs one. In that
            // case no overlay appears.
            if (this.IsHandleCreated)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    pnlFormLoading.Visible = true;
                    pnlFormLoading.BringToFront();
                    // Centres the overlay in pnlShow. For example, 832×583 with a 205×48 overlay
                    // gives (313, 267); integer division drops the half pixel.
                    pnlFormLoading.Location = new Point((pnlShow.Width - pnlFormLoading.Width) / 2, (pnlShow.Height - pnlFormLoading.Height) / 2);
                }));
            }
        }

        /// <summary>
        /// 刷新中标公示详细
        /// </summary>
        private void RefreshBiddingInfo(WELRITEC.BidWinNoticeService.Model.BidNoticeInfo bidNotice)
        {
            try
            {
                // Stored before anything else, so the download started below, and its handlers,
                // compare against this notice.
                this.bidNoticeInfo = bidNotice;
                _pdfFile = "";

                //显示附件
                pnlAttachments.Visible = false;

                if (bidNoticeInfo != null)
                {
                    pnlAttachments.Visible = true;
                    if (bidNoticeInfo.AttachmentList != null && bidNoticeInfo.AttachmentList.Count > 0)
                    {
                        lang = "公告附件({0}个)";
                        // The title shows the attachment count filled into the localized "{0}"
                        // pattern. When a notice has no attachments, the title keeps its earlier
                        // text.
                        lblAttachmentTitle.Text = string.Format(Consts.GetLangHelperInstance().GetValueByKey("lblAttachmentTitle", ref lang), bidNoticeInfo.AttachmentList.Count.ToString());
                        foreach (var file in bidNoticeInfo.AttachmentList)
                        {
                            Label lblAttachment = new Label();
                            lblAttachment.ImageAlign = ContentAlignment.MiddleLeft;
                            lblAttachment.TextAlign = ContentAlignment.MiddleRight;
                            lblAttachment.Image = GetSystemIcon(Path.GetExtension(file.Name));
                            lblAttachment.Cursor = Cursors.Hand;
                            Graphics g = lblAttachment.CreateGraphics();
                            // Measured with the form's font, because the label is not auto-sized.
                            // The width is the text width plus the icon width plus 10. For
                            // example, 120.4 + 32 + 10 = 162.4, which Convert.ToInt32 rounds to
                            // 162.
                            SizeF s = g.MeasureString(file.Name, this.Font);
                            lblAttachment.AutoSize = false;
                            lblAttachment.Text = file.Name;
                            lblAttachment.Name = file.Id;
                            lblAttachment.Tag = file;
                            lblAttachment.Click -= this.ShowAttachment;
                            lblAttachment.Click += ShowAttachment;
                            lblAttachment.Width = Convert.ToInt32(s.Width + lblAttachment.Image.Width + 10);
                            flpAttachments.Controls.Add(lblAttachment);
                            // Sets Y to centre the label in pnlAttachments' height, which is 44 by
                            // design: (44 − label height) / 2.
                            lblAttachment.Location = new Point(lblAttachment.Location.X, (pnlAttachments.Height - lblAttachment.Height) / 2);
                            // A matching menu item with the same Name (the attachment Id) lets
                            // ShowAttachment and the "..." menu share one handler.
                            ToolStripMenuItem item = new ToolStripMenuItem();
                            item.Text = file.Name;
                            item.Name = file.Id;
                            item.Tag = file;
                            cmsAttachmentList.Items.Add(item);
                        }
                    }

                    // The notice PDF is fetched only when the notice has a download URL. Otherwise
                    // the preview area stays empty and the case is logged.
                    if (!String.IsNullOrEmpty(bidNoticeInfo.NoticeDownUrl))
                    {
                        this.DownloadBiddingFile();
                    }
                    else
                    {
                        LogHelper.WriteLog("没有获取到中标通知书的下载地址");
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("查看中标结果出错", ex);
            }
        }

        private Image GetSystemIcon(string p)
        {
            // The icon is looked up by extension. A file name with no dot passes "", since
            // Path.GetExtension returns that.
            return FileIconUtil.GetIconForFileExtension(p, false, false).ToBitmap();
        }

        /// <summary>
        /// Sends a label click through the attachment menu handler, matching on Name. The first
        /// item with that name is used.
        /// </summary>
        private void ShowAttachment(object sender, EventArgs e)
        {
            Control contrl = sender as Control;
            if (contrl == null) { return; }
            foreach (ToolStripItem item in this.cmsAttachmentList.Items)
            {
                if (item.Name == contrl.Name)
                {
                    this.cmsAttachmentList_ItemClicked(cmsAttachmentList, new ToolStripItemClickedEventArgs(item));
                    break;
                }
            }
        }

        private void DownloadPdfFile(object obj)
        {
            // Runs on the thread started by DownloadBiddingFile. The cached PDF path is the
            // bulletin folder plus NoticeId + ".pdf", so each notice has one file.
            BidNoticeInfo notice = (BidNoticeInfo)obj;
            string pdfFile = Path.Combine(ApplicationConsts.GetBulletinPdfFilePath(), notice.NoticeId + ".pdf");
            if (File.Exists(pdfFile))
            {
                if (this.IsHandleCreated)
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        // The cached file is shown only if this notice object is still the
                        // selection. The comparison is by reference.
                        if (notice == bidNoticeInfo) this.ShowFile(pdfFile);
                    }));
                }
            }
            else
            {
                if (this.IsHandleCreated)
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        // No cached copy: the data overlay gives way to the download panel, which
                        // is centred like the other overlays.
                        pnlFormLoading.Visible = false;
                        pnlLoading.Visible = true;
                        pnlLoading.BringToFront();
                        pnlLoading.Location = new Point((pnlShow.Width - pnlLoading.Width) / 2, (pnlShow.Height - pnlLoading.Height) / 2);
                    }));
                }
                // Downloads to the cache path using the login's access token. The handlers are
                // removed before they are added, so each is attached exactly once.
                IDownloadFile downFile = FileController.Instance.GetDownloadFileInf(notice.NoticeDownUrl, pdfFile, Consts.MeberShip.LoginAccount.AccessToken);
                downFile.FileTranOver -= new FileTranOver(BiddingInfoFileTranOver);
                downFile.FileTransferException -= new FileTransferException(BiddingInfoFileTransferException);
                downFile.FileTranOver += new FileTranOver(BiddingInfoFileTranOver);
                downFile.FileTransferException += new FileTransferException(BiddingInfoFileTransferException);
                downFile.DownFile();
            }
        }

        /// <summary>
        /// Hides the download panel and logs the error. abort is left as the caller passed it.
        /// </summary>
        private void BiddingInfoFileTransferException(object sender, Exception exception, ref bool abort)
        {
            MethodInvoker method = new MethodInvoker(() =>
            {
                pnlLoading.Visible = false;
            });
            // As DownloadPdfFile: a window closed meanwhile (the project page opened again) or not made yet takes no Invoke.
            if (this.IsHandleCreated)
                Invoke(method);
            LogHelper.WriteLog("下载中标结果通知书PDF失败", exception);
        }

        /// <summary>
        /// Runs on the transfer's thread. The UI work is invoked; the service call after it runs on
        /// the transfer's thread once Invoke returns.
        /// </summary>
        private void BiddingInfoFileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            // The file is named after its notice, which may no longer be the one selected.
            string noticeId = Path.GetFileNameWithoutExtension(fileName);
            MethodInvoker method = new MethodInvoker(() =>
            {
                pnlLoading.Visible = false;
                // The file is shown only if the selection is still the notice it was named after.
                if (bidNoticeInfo != null && bidNoticeInfo.NoticeId == noticeId) ShowFile(fileName);
            });
            if (this.IsHandleCreated)
                Invoke(method);
            // Called for every finished download, whether or not its notice is still selected.
            Controller.BidNoticeInfoController.Instance.ReceiveTenderNotice(noticeId);
        }

        private void DownloadBiddingFile()
        {
            // The thread is a background thread, so it does not keep the process alive. It
            // receives bidNoticeInfo as it is when the thread starts, so later selections do not
            // change which notice it fetches.
            Thread th = new Thread(new ParameterizedThreadStart(DownloadPdfFile));
            th.IsBackground = true;
            th.Start(bidNoticeInfo);
        }

        /// <summary>
        /// 刷新中标公示名称列表的选中样式
        /// </summary>
        /// <param name="name"></param>
        private void RefreshBiddingNameStyle(string name)
        {
            // Handles a tab click. It clears the attachments and the preview first, so the chosen
            // notice's attachments and PDF take their place. Tabs are matched by Name, which is
            // the NoticeId.
            ResetListForm();   //清空附件和pnlPDFShow上显示的内容
            foreach (Control contrl in flpBiddingList.Controls)
            {
                CtrlBiddingName ct = contrl as CtrlBiddingName;
                if (ct != null)
                {
                    if (ct.Name == name)
                    {
                        ct.SetStyle(true);
                        this.currentBulletinId = ct.Name;
                        // Moving the chosen tab to index 0 makes it first in the strip, so it is
                        // visible even if it was in the overflow.
                        flpBiddingList.Controls.SetChildIndex(contrl, 0);
                        if (ct.Tag != null)
                        {
                            this.RefreshBiddingInfo(ct.Tag as WELRITEC.BidWinNoticeService.Model.BidNoticeInfo);
                        }
                    }
                    else
                    {
                        ct.SetStyle(false);
                    }
                }

            }
        }

        /// <summary>
        /// 重置中标公示详细
        /// </summary>
        private void ResetListForm()
        {
            // Detaches controls without disposing them. This includes the preview control, which
            // ShowFile adds back.
            flpAttachments.Controls.Clear();
            cmsAttachmentList.Items.Clear();
            pnlShow.Controls.Clear();
        }
        #endregion


        #region IBiddingDocumentDetails
        #region IBiddingDocumentDetails 成员

        /// <summary>
        /// 初始化(控件是否忙,标记是否初始化)
        /// </summary>
        public void Init(TenderProjectPacks tenderProjectPacks)
        {
            // Clears the view and shows the loading overlay before the null check, so a missing
            // project still leaves an empty page.
            ResetForm();
            if (tenderProjectPacks == null)
            {
                lang = "初始化失败，没有获取到项目信息";
                MessageBox.Show(Consts.GetLangHelperInstance().GetValueByKey("NoProjectInfo", ref lang));
                return;
            }
            this.tenderProjectPacks = tenderProjectPacks;
            // The pool thread only posts the work back with Invoke, so the whole load runs on the
            // UI thread after Init has returned to its caller.
            ThreadPool.QueueUserWorkItem(new WaitCallback((x) =>
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.InitBiddingInfo();
                    // Selects the first notice through the menu handler, which also starts its
                    // PDF.
                    if (cmsBiddingListMore.Items.Count > 0)
                    {
                        ToolStripItem item = cmsBiddingListMore.Items[0];
                        this.cmsBiddingListMore_ItemClicked(cmsBiddingListMore, new ToolStripItemClickedEventArgs(item));
                    }
                }));
            }));
        }

        /// <summary>
        /// 控件忙
        /// </summary>
        bool IProjectDetails.IsBusy
        {
            get
            {
                // Reports busy on every call.
                return true;
            }
        }

        /// <summary>
        /// 控件名称
        /// </summary>
        string IProjectDetails.PluginName
        {
            get
            {
                // The key this page is registered under as a project-details plugin.
                return "BidWinNotice";
            }
        }

        public event ReceviceMessageHandle ReceviceMessage;

        void IProjectDetails.RefreshData()
        {

        }

        void IProjectDetails.SendMessage(BroadcastMsgForPM msg)
        {

        }

        /// <summary>
        /// Passes msg to the ReceviceMessage subscribers. Does nothing when there are none.
        /// </summary>
        private void EnterBiddingDocumentDetails(BroadcastMsgForPM msg)
        {
            if (this.ReceviceMessage != null)
            {
                this.ReceviceMessage(msg);
            }
        }

        #endregion


        #endregion

        /// <summary>
        /// Navigation entry from the host. FrmMain_Load reads its name for the title.
        /// </summary>
        public ProjectDetailInfoNavi NaviInfo { get; set; }

        private void cbSelectAll_CheckedChanged(object sender, EventArgs e)
        {
        }

        #region 按钮点击事件

        private void lblAddToCart_Click(object sender, EventArgs e)
        {

        }

        private void lblPay_Click(object sender, EventArgs e)
        {
        }

        private void lblAttachmentMore_Click(object sender, EventArgs e)
        {
            // Opens the attachment overflow menu at the "..." label that was clicked.
            ContextMenuDecorate.PopContextMenu(sender as Control, this.cmsAttachmentList);
        }

        private void lblBiddingListMore_Click(object sender, EventArgs e)
        {
            // Both the "..." panel and its label are wired here, so sender may be either one; the
            // menu opens at whichever was clicked.
            ContextMenuDecorate.PopContextMenu(sender as Control, this.cmsBiddingListMore);
        }

        /// <summary>
        /// Does the same as RefreshBiddingNameStyle but matches by menu item Name. The view is
        /// cleared before the lookup, so an exception leaves it empty, and the exception is logged.
        /// </summary>
        private void cmsBiddingListMore_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            this.ResetListForm();
            ToolStripItem item = e.ClickedItem;
            if (item == null) { return; }
            try
            {
                foreach (var i in flpBiddingList.Controls)
                {
                    CtrlBiddingName ct = i as CtrlBiddingName;
                    if (ct != null)
                    {
                        if (ct.Name == item.Name)
                        {
                            ct.SetStyle(true);
                            this.currentBulletinId = ct.Name;
                            flpBiddingList.Controls.SetChildIndex(ct, 0);
                            this.RefreshBiddingInfo(ct.Tag as WELRITEC.BidWinNoticeService.Model.BidNoticeInfo);
                        }
                        else
                        {
                            ct.SetStyle(false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                LogHelper.WriteLog("切换中标候选人公示失败", ex);
            }
        }

        /// <summary>
        /// 控制控件的显示隐藏
        /// </summary>
        /// <param name="show"></param>
        private void SetPanelVisible(bool show)
        {
            pnlMain.Visible = show;
        }
        #endregion

        private void pnlBiddingDetailLeft_SizeChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Finds the label for the clicked item and moves it first. It then asks the controller for
        /// a local copy by file name, bulletin id and extension; an empty path means the file is
        /// not on disk yet.
        /// </summary>
        private void cmsAttachmentList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripItem item = e.ClickedItem;
            if (item == null) { return; }
            foreach (Control ctrl in flpAttachments.Controls)
            {
                if (ctrl.Name == item.Name)
                {
                    flpAttachments.Controls.SetChildIndex(ctrl, 0);
                    AttachmentFile file = ctrl.Tag as AttachmentFile;
                    if (string.IsNullOrEmpty(this.currentBulletinId))
                    {
                        // With no bulletin chosen yet, the first tab's NoticeId is used.
                        currentBulletinId = (flpBiddingList.Controls[0] as CtrlBiddingName).Name;
                    }
                    string fPath = BidNoticeInfoController.Instance.GetBidNoticeInfoFileById(file.Name, currentBulletinId, file.Ext);
                    if (string.IsNullOrEmpty(fPath))
                    {
                        if (tt1 == null)
                        {
                            tt1 = new ToolTip();
                        }
                        cil = ctrl;
                        FileController fc = new FileController();
                        fc.TransException -= this.AttachmentFileTransException;
                        fc.TransException += this.AttachmentFileTransException;
                        fc.TransOver -= this.AttachmentFileTransOver;
                        fc.TransOver += this.AttachmentFileTransOver;
                        // The local path is the attachment folder, then the bulletin id as a
                        // subfolder, then name.ext. For example, bulletin N1 and spec/pdf give
                        // "…N1\spec.pdf".
                        string localpath = ApplicationConsts.GetBiddingAttachmentFile() + currentBulletinId + "\\" + file.Name + "." + file.Ext;
                        fc.DownloadFile(localpath, file.DownloadUrl);
                    }
                    else
                    {
                        // PDFs open in the built-in preview. Other types are opened through the
                        // shell, and a failure shows a localized message and is logged.
                        if (Path.GetExtension(fPath).ToLower() == ".pdf")
                        {
                            ShowFile(fPath);
                        }
                        else
                        {
                            try
                            {
                                Process.Start(fPath);
                            }
                            catch (Exception ex)
                            {
                                lang = "打开附件失败!";
                                MessageBox.Show(this, Consts.GetLangHelperInstance().GetValueByKey("OpenAttachmentFailed", ref lang));
                                LogHelper.WriteLog("下载附件后打开失败", ex);
                            }
                        }
                    }
                    // Stops at the first label whose Name matches.
                    break;
                }
            }
        }

        /// <summary>
        /// Runs on the transfer's thread, so all UI work is invoked. It disposes the tooltip, then
        /// splits PDF and other files the same way as a file already on disk.
        /// </summary>
        private void AttachmentFileTransOver(object sender, string fileName, string url, ref object responseData)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                if (tt1 != null)
                {
                    tt1.Dispose();
                    tt1 = null;
                }
                if (Path.GetExtension(fileName).ToLower() == ".pdf")
                {
                    ShowFile(fileName);
                }
                else
                {
                    try
                    {
                        Process.Start(fileName);
                    }
                    catch (Exception ex)
                    {
                        lang = "打开附件失败!";
                        MessageBox.Show(this, Consts.GetLangHelperInstance().GetValueByKey("OpenAttachmentFailed", ref lang));
                        LogHelper.WriteLog("下载附件后打开失败", ex);
                    }
                }
            }));
        }

        /// <summary>
        /// Disposes the tooltip, then shows the localized failure text with the exception message
        /// in brackets on a new line, and logs the error.
        /// </summary>
        private void AttachmentFileTransException(object sender, Exception exception, ref bool abort)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                if (tt1 != null)
                {
                    tt1.Dispose();
                    tt1 = null;
                }
                lang = "文件下载失败，请重试！";
                MessageBox.Show(this, Consts.GetLangHelperInstance().GetValueByKey("DownloadFileFailed", ref lang) + Environment.NewLine + "(" + exception.Message + ")");
                LogHelper.WriteLog("中标候选人公示附件下载失败", exception);
            }));
        }

        private void ShowFile(string fPath)
        {
            // A missing file only hides the data overlay. _pdfFile and the export button keep
            // their earlier state.
            if (File.Exists(fPath))
            {
                if (PDFShow == null)
                {
                    // Created again here when the constructor could not create it.
                    PDFShow = new CtrlPDFPreview();
                }
                PDFShow.Dock = DockStyle.Fill;
                PDFShow.LoadPDFFile(fPath);
                _pdfFile = fPath;
                // Export becomes available only after a PDF has actually been loaded.
                lblExport.Enabled = true;
                pnlShow.Controls.Add(PDFShow);

            }
            pnlFormLoading.Visible = false;
        }

        private void pnlShow_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the three overlays centred in pnlShow. For example, 832×583 with a 200×100
            // panel gives (316, 241).
            pnlLoading.Location = new Point((pnlShow.Width - pnlLoading.Width) / 2, (pnlShow.Height - pnlLoading.Height) / 2);
            pnlNoData.Location = new Point((pnlShow.Width - pnlNoData.Width) / 2, (pnlShow.Height - pnlNoData.Height) / 2);
            pnlFormLoading.Location = new Point((pnlShow.Width - pnlFormLoading.Width) / 2, (pnlShow.Height - pnlFormLoading.Height) / 2);
        }

        private void flpBiddingList_MouseHover(object sender, EventArgs e)
        {
        }

        protected override void WndProc(ref Message m)
        {
            // Only messages sent to the form's own window are inspected. Every message, inspected
            // or not, then goes on to base.WndProc.
            if (m.HWnd == this.Handle)
            {
                if (m.Msg == WM_PARENTNOTIFY)
                {
                    if (pnlChangeList != null
                        && !pnlChangeList.RectangleToScreen(pnlChangeList.ClientRectangle).Contains(Control.MousePosition))
                    {
                    }
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Mono's Control.OnEnabledChanged repaints through Refresh(), which this form overrides to reload:
        /// while the enabled state changes (a modal box opens or closes anywhere) Refresh only repaints, as
        /// .NET does there.
        /// </summary>
        private bool enabledChanging = false;
        protected override void OnEnabledChanged(EventArgs e)
        {
            enabledChanging = true;
            try
            {
                // finally clears the flag even if the base handler throws, so later Refresh calls
                // still reload.
                base.OnEnabledChanged(e);
            }
            finally
            {
                enabledChanging = false;
            }
        }

        public override void Refresh()
        {
            // Outside an enabled change, Refresh reloads the whole page for the stored project.
            // The CtrlNetWarn retry also lands here.
            if (enabledChanging)
            {
                base.Refresh();
                return;
            }
            this.Init(this.tenderProjectPacks);
        }

        private void FrmMain_SizeChanged(object sender, EventArgs e)
        {
            // The info panel takes what the fee panel leaves. For example, 1131 − 300 = 831, and
            // with the fee panel at width 0 it takes the full 1131.
            pnlBiddingInfoRight.Width = this.panel1.Width - pnlBidWinningServiceFee.Width;
        }

        private void lblRefresh_Click(object sender, EventArgs e)
        {
            // Reloads the same project, the same way Refresh does.
            this.Init(this.tenderProjectPacks);
        }

        private void lblExport_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty path and a path whose file is gone both show the same "PDF not found"
                // message.
                if (!String.IsNullOrEmpty(_pdfFile))
                {
                    if (File.Exists(_pdfFile))
                    {
                        FolderBrowserDialog dialog = new FolderBrowserDialog();
                        lang = "选择导出路径";
                        string desc = Consts.GetLangHelperInstance().GetValueByKey("SelectOutputPath", ref lang);
                        dialog.Description = desc;
                        if (dialog.ShowDialog() == DialogResult.OK)
                        {
                            // Copies the file into the chosen folder as NoticeId.pdf and
                            // overwrites any file with that name.
                            File.Copy(_pdfFile, Path.Combine(dialog.SelectedPath, bidNoticeInfo.NoticeId + ".pdf"), true);
                            lang = "已经成功为您导出了";
                            lang1 = "，是否打开目录查看？";
                            // The success text is two localized fragments around the page title.
                            // Answering Yes opens the folder through the shell.
                            string text = Consts.GetLangHelperInstance().GetValueByKey("OutputForYouSucceeded", ref lang) + lblTitle.Text + Consts.GetLangHelperInstance().GetValueByKey("OpenItOrNot", ref lang1);
                            lang = "导出文件成功!";
                            string caption = Consts.GetLangHelperInstance().GetValueByKey("OutputFileSucceeded", ref lang);
                            if (MessageBox.Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                            {
                                Process.Start(dialog.SelectedPath);
                            }
                        }
                    }
                    else
                    {
                        lang = "PDF文件不存在!";
                        lang1 = "提示";
                        MessageBox.Show(this, Consts.GetLangHelperInstance().GetValueByKey("NotFoundPDF", ref lang), Consts.GetLangHelperInstance().GetValueByKey("Promote", ref lang1));
                    }
                }
                else
                {
                    lang = "PDF文件不存在!";
                    lang1 = "提示";
                    MessageBox.Show(this, Consts.GetLangHelperInstance().GetValueByKey("NotFoundPDF", ref lang), Consts.GetLangHelperInstance().GetValueByKey("Promote", ref lang1));
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a failed copy, is shown to the user with its exception
                // message and logged.
                lang1 = "提示";
                MessageBox.Show(this, ex.Message, Consts.GetLangHelperInstance().GetValueByKey("Promote", ref lang1));
                LogHelper.WriteLog("导出" + lblTitle.Text + "出现错误", ex);
            }
        }
        #region 多语言
        /// <summary>
        /// 初始化
        /// </summary>
        public void InitializeLanguage()
        {
            // Replaces the designer texts by key; each call passes the designer's own text as the
            // second argument. The title set here is replaced again by the navigation name in
            // FrmMain_Load.
            lblTitle.Text = Consts.GetLangHelperInstance().GetValueByKey("tongzhishu", "通知书");
            lblRefresh.Text = Consts.GetLangHelperInstance().GetValueByKey("shuaxin", "刷新");
            lblExport.Text = Consts.GetLangHelperInstance().GetValueByKey("daochu", "导出");
            lblBidWinningServiceFeeTitle.Text = Consts.GetLangHelperInstance().GetValueByKey("zhongbiaofuwufei", "中标服务费");
            lblNoData.Text = Consts.GetLangHelperInstance().GetValueByKey("meiyoushuju", "没有数据!");
            lblLoadingText.Text = Consts.GetLangHelperInstance().GetValueByKey("jiazaishujuzhong", "加载数据中...");
        }
        #endregion
    }
}
