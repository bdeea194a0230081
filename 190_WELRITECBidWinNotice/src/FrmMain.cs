/*
 * Shows the bid-winning notices for one project. Init, the refresh label or Refresh first clears
 * the form and shows the loading overlay. They then queue work that hops back onto the UI thread
 * through Invoke to fetch the notice list, build one name tab and one overflow-menu item per
 * notice, and select the first notice. Selecting a notice, by tab or by menu, clears the viewer,
 * stores the notice in bidNoticeInfo and starts a background thread. That thread either reuses a
 * cached PDF or downloads it. Both paths end in ShowFile, which loads the PDF into the shared
 * preview control, records _pdfFile and enables export; export copies that file into a folder the
 * user picks.
 */
using Comm.Controls.VCL;
using Comm.Library.Graphics;
using WELRITEC.AttachmentModels;
using WELRITEC.BaseLibrary;
using WELRITEC.BidWinNotice.Common;
using WELRITEC.BidWinNotice.Controller;
using WELRITEC.BidWinNotice.View.Controls;
using WELRITEC.CommonMessage;
using WELRITEC.FormBase;
using WELRITEC.FormBase.Controls;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ProjectService.Model;
using WELRITEC.BidWinNoticeService.Model;
using System;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WELRITEC.PDFSignatureLibrary;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.BidWinNotice.Properties;
using Comm.Library.Controls;
using Comm.Library.Log;

namespace WELRITEC.BidWinNotice
{
    public partial class FrmMain : Form, IProjectDetails
    {
        #region 类成员

        /// <summary>
        /// Only WM_PARENTNOTIFY (528, 0x0210) is compared against in WndProc; the mouse-button
        /// constants are public values of the form.
        /// </summary>
        public const int WM_PARENTNOTIFY = 528;
        public const int WM_LBUTTONDOWN = 0x0201;
        public const int WM_LBUTTONUP = 0x0202;
        public const int WM_RBUTTONDOWN = 0x0204;
        public const int WM_RBUTTONUP = 0x0205;

        /// <summary>
        /// The project last passed to Init. Refresh and the refresh label re-run Init with it, and
        /// InitBiddingInfo reads its TenderNoNumber to query the notices.
        /// </summary>
        private TenderProjectPacks tenderProjectPacks = null;
        private BidNoticeInfo bidNoticeInfo = null;
        /// <summary>
        /// 当前查看的Document的ID
        /// </summary>
        private string currentBulletinId = "";
        /// <summary>
        /// Path of the PDF now shown. It is cleared on each selection and set only by ShowFile.
        /// Export checks both that it is non-empty and that the file still exists.
        /// </summary>
        private string _pdfFile = "";
        /// <summary>
        /// 挂在鼠标上的ToolTip
        /// </summary>
        private ToolTip tt = null;

        //动态绑定消息通知列表
        private FlowLayoutPanel pnlChangeList = new FlowLayoutPanel();
        /// <summary>
        /// A single preview control is reused for every notice. It stays null if construction fails
        /// in the constructor, and ShowFile then creates it on first use.
        /// </summary>
        private CtrlPDFPreview PDFShow = null;
        private ToolTip tt1 = null;

        Control cil = null;

        #endregion

        public FrmMain()
        {
            InitializeComponent();

            // A failure to create the preview is only logged, so the form still opens without it.
            try
            {
                PDFShow = new CtrlPDFPreview();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("中标通知书——PDF控件初始化失败！" + ex.Message,ex);
            }
        }

        #region 初始化中标服务费

        /// <summary>
        /// Adds one fee control per call to the background panel. InitBiddingInfo disposes and
        /// clears that panel first, so fee controls from an earlier load do not pile up.
        /// </summary>
        private void InitializeBidWinningServiceFee(string PackName,string BalanceStatus, string NeedAmount,string AccountNo)
        {
            BidWinningServiceFeeCtrl ctrl = new BidWinningServiceFeeCtrl(PackName, BalanceStatus,NeedAmount,AccountNo);

            pnlBidWinningServiceFeeBackGround.Controls.Add(ctrl);
            ctrl.Dock = DockStyle.Top;
        }

        #endregion

        /// <summary>
        /// NaviInfo must be assigned before the form loads, because its title name is read here.
        /// The refresh label sits 12 px after the title and the export label 12 px after refresh,
        /// so a longer title pushes both right.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            panelEx1.Visible = false;
            lblTitle.Text = NaviInfo.ProjectDetailInfoNaviName;
            lblRefresh.Left = lblTitle.Right + 12;
            lblExport.Left = lblRefresh.Right + 12;
        }


        #region 初始化投标人子菜单

        /// <summary>
        /// Runs on the UI thread, inside the Invoke that Init queues. It clears the old network
        /// warning and old fee controls, asks the controller for the notices of this tender and
        /// stage, then builds the tab strip or shows a warning.
        /// </summary>
        private void InitBiddingInfo()
        {
            try
            {
                CtrlNetWarn.Clear(panel1);
                //清空之前生成的中标服务费控件
                foreach (Control c in pnlBidWinningServiceFeeBackGround.Controls.Cast<Control>().ToList()) c.Dispose();
                pnlBidWinningServiceFeeBackGround.Controls.Clear();

                pnlAttachments.Visible = false;

                MessageInfo objError = new MessageInfo();
                //中标通知书基本信息
                List<BidNoticeInfo> noticeinfo = BidNoticeInfoController.Instance.GetBidNoticeInfoList(tenderProjectPacks.TenderNoNumber, ProjectContext.StageType, ref objError);
                if (noticeinfo != null && noticeinfo.Count > 0)
                {

                    //决定是否显示中标服务费功能
                    if (noticeinfo.Find(x => !string.IsNullOrEmpty(x.PayStatus) ) != null)
                    {
                        if (Common.Consts.Instance.HasBidWinningServiceFeeFunction() == false)
                        {
                            pnlBidWinningServiceFee.Width = 0;
                            lblBidWinningServiceFeeTitle.Visible = false;
                            pnlBidWinningServiceFee.Visible = false;
                            pnlBiddingInfoRight.Dock = DockStyle.Fill;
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
                        pnlBiddingInfoRight.Dock = DockStyle.Fill;
                        pnlBidWinningServiceFee.Dock = DockStyle.None;
                    }
                    pnlBiddingList.Visible = true;
                    // Sum of all tab widths. flpBiddingList does not wrap, so when the sum exceeds
                    // its width the "..." panel is shown, and its menu lists every notice. For
                    // example, three 400 px tabs give 1200, which is more than 1077, so the button
                    // appears.
                    int WidthTotal = 0;


                    foreach (BidNoticeInfo bci in noticeinfo)
                    {
                        // The tab and the menu item both take NoticeId as their Name, which lets
                        // selection by either path find the same tab. Tag carries the
                        // BidNoticeInfo that selection later casts back.
                        CtrlBiddingName ctrlbn = new CtrlBiddingName();
                        ctrlbn.Tag = bci;
                        ctrlbn.Name = bci.NoticeId;
                        // Removing before adding keeps each handler attached exactly once to this
                        // tab.
                        ctrlbn.ReturnName -= RefreshBiddingNameStyle;
                        ctrlbn.ReturnName += RefreshBiddingNameStyle;
                        ctrlbn.ShowFullName -= ShowBiddingFullName;
                        ctrlbn.ShowFullName += ShowBiddingFullName;
                        ctrlbn.Init(bci.NoticeTitle);
                        WidthTotal += ctrlbn.Width;
                        flpBiddingList.Controls.Add(ctrlbn);

                        ToolStripMenuItem mi = new ToolStripMenuItem();
                        mi.Text = bci.NoticeTitle;
                        mi.Name = bci.NoticeId;
                        cmsBiddingListMore.Items.Add(mi);

                        //获取中标服务费
                        if (Common.Consts.Instance.hasBidWinningServiceFee == "01")
                        {
                            string needAmount = "";
                            InitializeBidWinningServiceFee(bci.PackName,bci.PayStatus, needAmount,bci.accountNo);
                        }

                    }

                    if (WidthTotal > flpBiddingList.Width)
                    {
                        pnlBiddingListMore.Visible = true;
                    }

                    pnlLoading.Visible = false;
                    pnlNoData.Visible = false;
                }
                else
                {
                    // Reached when the controller returns null or an empty list. It hides the
                    // tabs, attachments, fee column and loading overlay, and empties pnlShow.
                    // CtrlNetWarn then gets Refresh as its retry action, so retrying reruns Init.
                    pnlBidWinningServiceFee.Width = 0;
                    lblBidWinningServiceFeeTitle.Visible = false;
                    pnlBidWinningServiceFee.Visible = false;
                    pnlBiddingInfoRight.Dock = DockStyle.Fill;
                    pnlAttachments.Visible = false;
                    pnlFormLoading.Visible = false;
                    pnlBiddingList.Visible = false;
                    pnlShow.Controls.Clear();

                    if (string.IsNullOrEmpty(objError.MessageDesc)) objError.MessageDesc = "没有中标通知书！";
                    CtrlNetWarn.NewInstance(panel1, objError, Refresh);
                }
            }catch(Exception ex)
            {
                LogHelper.WriteLog("初始化中标通知书列表失败！", ex);
            }
        }

        /// <summary>
        /// 鼠标移到文件名显示完全
        /// </summary>
        private void ShowBiddingFullName(string name)
        {
            // Called by a tab's ShowFullName event. It finds the tab under the mouse and shows the
            // full name 4 px below and right of the cursor for 3000 ms. One ToolTip is created on
            // first use and reused after that.
            if (flpBiddingList.Controls.Count > 0)
            {
                foreach (Control ctrl in flpBiddingList.Controls)
                {
                    // Every child of flpBiddingList is expected to be a CtrlBiddingName, since
                    // InitBiddingInfo adds only those.
                    CtrlBiddingName ctrlbn = ctrl as CtrlBiddingName;
                    if (ctrlbn.ClientRectangle.Contains(ctrlbn.PointToClient(MousePosition)))
                    {
                        if (tt == null)
                        {
                            tt = new ToolTip();
                        }
                        tt.Show(name, ctrlbn, new Point(ctrlbn.PointToClient(MousePosition).X + 4, ctrlbn.PointToClient(MousePosition).Y + 4), 3000);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Clears the tabs and both menus before InitBiddingInfo refills them; without this, a
        /// refresh would duplicate every menu item. It ends by showing the loading overlay.
        /// </summary>
        private void ResetForm()
        {
            flpAttachments.Controls.Clear();
            foreach (Control c in flpBiddingList.Controls.Cast<Control>().ToList()) c.Dispose();
            flpBiddingList.Controls.Clear();
            cmsAttachmentList.Items.Clear();
            cmsBiddingListMore.Items.Clear();
            FormLoading();
        }

        #region FormLoading

        /// <summary>
        /// Goes through Invoke so callers on any thread can use it, and does nothing before the
        /// window handle exists. The overlay is centred in pnlShow: for 832×583 and an overlay of
        /// 205×48 it lands at (313, 267), with integer division dropping the halves.
        /// </summary>
        private void FormLoading()
        {
            if (IsHandleCreated)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    pnlFormLoading.Visible = true;

                    this.pnlFormLoading.BringToFront();
                    this.pnlFormLoading.Location = new Point((pnlShow.Width - pnlFormLoading.Width) / 2,
                (pnlShow.Height - pnlFormLoading.Height) / 2);
                }));
            }
        }

        #endregion

        #region 查看投标人Document

        /// <summary>
        /// Shared by both selection paths. A download starts only when the notice has a download
        /// URL, while ReceiveTenderNotice is sent for the notice either way. Exceptions are logged,
        /// not thrown.
        /// </summary>
        private void RefreshBiddingInfo(BidNoticeInfo bidNotice)
        {
            try
            {
                // Kept in a field because export reads the notice ID from it. It is handed to the
                // download thread when the download starts.
                bidNoticeInfo = bidNotice;
                // Clearing the path means export reports no file until ShowFile records the new
                // notice's PDF, instead of copying the previous one.
                _pdfFile = "";

                pnlAttachments.Visible = false;
                if (bidNoticeInfo != null)
                {
                    if (!string.IsNullOrEmpty(bidNoticeInfo.NoticeDownUrl))
                    {
                        DownloadBiddingFile();
                    }
                    else
                    {
                        LogHelper.WriteLog("没有获取到中标通知书的下载地址");
                    }
                    BidNoticeInfoController.Instance.ReceiveTenderNotice(bidNoticeInfo.NoticeId);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("查看中标结果出错", ex);
            }
        }

        #endregion

        #region 获取附件图标

        /// <summary>
        /// Turns the shell icon registered for a file extension into a Bitmap, without large-icon
        /// or link-overlay variants.
        /// </summary>
        private Image GetSystemIcon(string ext)
        {
            Icon icon = FileIconUtil.GetIconForFileExtension(ext, false, false);
            return icon.ToBitmap();
        }

        #endregion

        #region 显示附件鼠标点击

        /// <summary>
        /// Maps a clicked attachment control to the menu item with the same Name. It then routes
        /// through cmsAttachmentList_ItemClicked so clicks and menu picks share one path.
        /// </summary>
        private void ShowAttachment(object sender, EventArgs e)
        {
            Control ctrl = sender as Control;
            if (ctrl == null) return;

            foreach (ToolStripItem item in cmsAttachmentList.Items)
            {
                if (item.Name == ctrl.Name)
                {
                    this.cmsAttachmentList_ItemClicked(this.cmsAttachmentList,
                        new ToolStripItemClickedEventArgs(item));
                    break;
                }
            }
        }

        #endregion

        /// <summary>
        /// 点击下载附件Pdf文件
        /// </summary>
        private void DownloadPdfFile(object obj)
        {
            // Runs on the thread started by DownloadBiddingFile, with the notice captured at
            // start. The cache path is the bulletin PDF folder plus NoticeId and ".pdf"; for
            // example, NoticeId "A1" gives "<folder>\A1.pdf".
            BidNoticeInfo notice = (BidNoticeInfo)obj;
            string pdfFile = Path.Combine(ApplicationConsts.GetBulletinPdfFilePath(), notice.NoticeId + ".pdf");
            if (File.Exists(pdfFile))
            {
                if (IsHandleCreated)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        // Reference comparison with the current selection. A thread started for a
                        // notice the user has since left does not replace the newer notice's
                        // display.
                        if (notice == bidNoticeInfo) ShowFile(pdfFile);
                    }));
                }
            }
            else
            {
                if (IsHandleCreated)
                {
                    // When no cached file exists, the "loading" overlay swaps in for the
                    // "downloading" panel, centred the same way as in FormLoading.
                    this.Invoke(new MethodInvoker(() =>
                    {
                        pnlFormLoading.Visible = false;

                        pnlLoading.Visible = true;
                        this.pnlLoading.BringToFront();
                        this.pnlLoading.Location = new Point((pnlShow.Width - pnlLoading.Width) / 2,
                        (pnlShow.Height - pnlLoading.Height) / 2);
                    }));
                }

                // The cache path is passed as the transfer's target, together with the logged-in
                // account's access token.
                var fileTransfer = FileController.Instance.GetDownloadFileInf(notice.NoticeDownUrl, pdfFile, Common.Consts.MeberShip.LoginAccount.AccessToken);

                // Detaching before attaching keeps exactly one subscription of each handler on the
                // returned transfer object.
                fileTransfer.FileTranOver -= BiddingInfoFileTranOver;
                fileTransfer.FileTransferException -= BiddingInfoFileTransferException;
                fileTransfer.FileTranOver += BiddingInfoFileTranOver;
                fileTransfer.FileTransferException += BiddingInfoFileTransferException;
                fileTransfer.DownFile();
            }
        }

        /// <summary>
        /// Runs when the transfer fails: it hides the download panel on the UI thread and logs the
        /// error, leaving abort as it came in.
        /// </summary>
        private void BiddingInfoFileTransferException(object sender, Exception exception, ref bool abort)
        {
            MethodInvoker mi = new MethodInvoker(() =>
            {
                pnlLoading.Visible = false;
            });
            Invoke(mi);

            LogHelper.WriteLog("下载中标结果通知书PDF失败", exception);
        }

        /// <summary>
        /// On completion the download panel is hidden and the file named by the transfer is shown,
        /// both on the UI thread.
        /// </summary>
        private void BiddingInfoFileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            MethodInvoker mi = new MethodInvoker(() =>
            {
                pnlLoading.Visible = false;
                ShowFile(fileName);
            });
            Invoke(mi);
        }

        private void DownloadBiddingFile()
        {
            // A background thread does not keep the process alive when the application exits
            // mid-download.
            Thread thread = new Thread(new ParameterizedThreadStart(DownloadPdfFile));
            thread.IsBackground = true;
            thread.Start(bidNoticeInfo);
        }

        #region 投标人名称点击

        /// <summary>
        /// Handler for a tab's ReturnName event. It clears the viewer, highlights the tab whose
        /// Name matches and un-highlights the rest. The chosen tab moves to index 0 so it stays
        /// visible in the non-wrapping strip, and then its notice loads.
        /// </summary>
        private void RefreshBiddingNameStyle(string name)
        {
            ResetListForm();

            foreach (Control childControl in flpBiddingList.Controls)
            {
                CtrlBiddingName ctrlbn = childControl as CtrlBiddingName;
                if (ctrlbn != null)
                {
                    if (ctrlbn.Name == name)
                    {
                        ctrlbn.SetStyle(true);
                        currentBulletinId = ctrlbn.Name;
                        flpBiddingList.Controls.SetChildIndex(childControl, 0);
                        if (ctrlbn.Tag != null)
                        {
                            RefreshBiddingInfo((BidNoticeInfo)ctrlbn.Tag);
                        }
                    }
                    else
                    {
                        ctrlbn.SetStyle(false);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Controls.Clear detaches without disposing, so the shared PDFShow survives and ShowFile
        /// can add it back.
        /// </summary>
        private void ResetListForm()
        {
            flpAttachments.Controls.Clear();
            cmsAttachmentList.Items.Clear();
            pnlShow.Controls.Clear();
        }

        /// <summary>
        /// ResetForm runs first, even for a null project, which only shows a message box. Otherwise
        /// the work is queued to the thread pool and then marshalled back with Invoke, so
        /// InitBiddingInfo and the first selection both run on the UI thread.
        /// </summary>
        public void Init(TenderProjectPacks tenderProjectPacks)
        {
            ResetForm();
            if (tenderProjectPacks == null)
            {
                MessageBox.Show("初始化失败，没有获取到项目信息");
            }
            else
            {
                this.tenderProjectPacks = tenderProjectPacks;
                ThreadPool.QueueUserWorkItem(_ =>
                {
                    // As its FormLoading: a window closed meanwhile (or without one yet) takes no Invoke.
                    if (!this.IsHandleCreated) return;
                    this.Invoke(new MethodInvoker(() =>
                    {
                        InitBiddingInfo();
                        if (cmsBiddingListMore.Items.Count > 0)
                        {
                            // Menu items were added in list order, so index 0 is the first notice
                            // the controller returned; selecting it loads that notice's PDF.
                            ToolStripItem item = cmsBiddingListMore.Items[0];
                            cmsBiddingListMore_ItemClicked(cmsBiddingListMore,
                                          new ToolStripItemClickedEventArgs(item));
                        }
                    }));
                });
            }
        }

        #region IProjectDetails Members

        bool IProjectDetails.IsBusy
        {
            // Reports busy to the host every time, whatever the form is doing.
            get { return true; }
        }

        string IProjectDetails.PluginName
        {
            get { return "BidWinNotice"; }
        }

        public event ReceviceMessageHandle ReceviceMessage;

        void IProjectDetails.RefreshData()
        {
        }

        void IProjectDetails.SendMessage(BroadcastMsgForPM msg)
        {
        }

        private void EnterBiddingDocumentDetails(BroadcastMsgForPM msg)
        {
            // Raises ReceviceMessage with the message only when something has subscribed.
            if (ReceviceMessage != null) ReceviceMessage(msg);
        }
        #endregion

        /// <summary>
        /// 项目详情Navi控件
        /// </summary>
        public ProjectDetailInfoNavi NaviInfo { get; set; }

        private void cbSelectAll_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void lblAddToCart_Click(object sender, EventArgs e)
        {

        }

        private void lblPay_Click(object sender, EventArgs e)
        {

        }

        #region 附件选择

        private void lblAttachmentMore_Click(object sender, EventArgs e)
        {
            // Pops the attachment menu next to the clicked "..." label.
            ContextMenuDecorate.PopContextMenu(sender as Control, cmsAttachmentList);
        }

        #endregion

        #region 投标人列表选择
        private void lblBiddingListMore_Click(object sender, EventArgs e)
        {
            // The same handler is wired to both the "..." panel and its label, so a click on
            // either opens the notice menu.
            ContextMenuDecorate.PopContextMenu(sender as Control, cmsBiddingListMore);
        }

        private void cmsBiddingListMore_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Works like RefreshBiddingNameStyle, but matches tabs by the menu item's Name, which
            // is the NoticeId. Init also calls it to select the first notice; a failure while
            // switching is logged.
            ResetListForm();

            ToolStripItem item = e.ClickedItem;
            if (item == null) return;

            try
            {
                foreach (Control childControl in flpBiddingList.Controls)
                {
                    CtrlBiddingName ctrlbn = childControl as CtrlBiddingName;
                    if (ctrlbn != null)
                    {
                        if (ctrlbn.Name == item.Name)
                        {
                            ctrlbn.SetStyle(true);
                            currentBulletinId = ctrlbn.Name;
                            flpBiddingList.Controls.SetChildIndex(ctrlbn, 0);
                            RefreshBiddingInfo((BidNoticeInfo)ctrlbn.Tag);
                        }
                        else
                        {
                            ctrlbn.SetStyle(false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("切换中标候选人公示失败", ex);
            }
        }
        #endregion



        private void SetPanelVisible(bool show)
        {
            this.pnlMain.Visible = show;
        }

        private void pnlBiddingDetailLeft_SizeChanged(object sender, EventArgs e)
        {
        }

        #region 附件列表下拉框选择
        /// <summary>
        /// Moves the attachment control whose Name matches the picked item to the front of the
        /// non-wrapping attachment strip.
        /// </summary>
        private void cmsAttachmentList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripItem item = e.ClickedItem;
            if (item == null) return;

            foreach (Control control in flpAttachments.Controls)
            {
                if (control.Name == item.Name)
                {
                    flpAttachments.Controls.SetChildIndex(control, 0);
                    AttachmentFile file = control.Tag as AttachmentFile;

                    break;
                }
            }
        }

        private void AttachmentFileTransOver(object sender, string fileName, string url, ref object responseData)
        {
            // The tooltip is disposed on the UI thread, where it was created, and the field is
            // reset so the next ShowBiddingFullName builds a fresh one.
            Invoke(new MethodInvoker(() =>
            {
                if (tt != null)
                {
                    tt.Dispose();
                    tt = null;
                }
            }));

            ShowFile(fileName);
        }

        private void AttachmentFileTransException(object sender, Exception exception, ref bool abort)
        {
            Invoke(new MethodInvoker(() =>
            {
                if (tt != null)
                {
                    tt.Dispose();
                    tt = null;
                }
            }));

            // The failure text includes the exception message, and the error is also written to
            // the log.
            MessageBox.Show("文件下载失败，请重试！" + Environment.NewLine + "(" + exception.Message + ")");
            LogHelper.WriteLog("中标候选人公示附件下载失败", exception);
        }

        #endregion

        #region 投标文件展示
        /// <summary>
        /// Loads the preview only when the file exists, then records its path and enables export.
        /// The loading overlay is hidden whether or not the file was found.
        /// </summary>
        private void ShowFile(string fPath)
        {
            if (File.Exists(fPath.ToLower()))
            {
                if (PDFShow == null)
                {
                    PDFShow = new CtrlPDFPreview();
                }
                PDFShow.Dock = DockStyle.Fill;
                PDFShow.LoadPDFFile(fPath);
                _pdfFile = fPath;
                lblExport.Enabled = true;

                pnlShow.Controls.Add(PDFShow);
            }
            pnlFormLoading.Visible = false;
        }
        #endregion

        /// <summary>
        /// Re-centres all three overlays whenever pnlShow changes size, using the same
        /// half-difference formula as FormLoading.
        /// </summary>
        private void pnlShow_SizeChanged(object sender, EventArgs e)
        {
            this.pnlLoading.Location = new Point((pnlShow.Width - pnlLoading.Width) / 2,
                (pnlShow.Height - pnlLoading.Height) / 2);
            this.pnlNoData.Location = new Point((pnlShow.Width - pnlNoData.Width) / 2,
                (pnlShow.Height - pnlNoData.Height) / 2);
            this.pnlFormLoading.Location = new Point((pnlShow.Width - pnlFormLoading.Width) / 2,
                (pnlShow.Height - pnlFormLoading.Height) / 2);
        }

        private void flpBiddingList_MouseHover(object sender, EventArgs e)
        {

        }

        #region 消息拦截
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Only messages addressed to the form's own handle are inspected, and every message
            // still reaches base.WndProc.
            if (m.HWnd == base.Handle)
            {
                if (m.Msg == WM_PARENTNOTIFY)
                {
                    if (pnlChangeList != null && !pnlChangeList.RectangleToScreen(pnlChangeList.ClientRectangle).Contains(MousePosition))
                    {
                    }
                }
            }
            base.WndProc(ref m);
        }
        #endregion

        /// <summary>
        /// Unlike Control.Refresh, which repaints, this reloads the whole notice list through Init.
        /// CtrlNetWarn uses it as its retry action.
        /// </summary>
        public override void Refresh()
        {
            Init(tenderProjectPacks);
        }

        /// <summary>
        /// 窗体大小调整后调整中标服务费宽度
        /// </summary>
        private void FrmMain_SizeChanged(object sender, EventArgs e)
        {
            // Gives the left panel whatever the fee column does not take. For example, 1131 − 300
            // = 831 px, and when the fee column has width 0 the left panel takes the full width.
            pnlBiddingInfoRight.Width = panel1.Width - pnlBidWinningServiceFee.Width;
        }

        /// <summary>
        /// 刷新中标通知书信息
        /// </summary>
        private void lblRefresh_Click(object sender, EventArgs e)
        {
            // Reloads everything with the project already stored, which is the same path Refresh
            // takes.
            Init(tenderProjectPacks);
        }

        private void lblExport_Click(object sender, EventArgs e)
        {
            try
            {

                if (!string.IsNullOrEmpty(_pdfFile))
                {
                    if (File.Exists(_pdfFile))
                    {

                        FolderBrowserDialog fbd = new FolderBrowserDialog();
                        string fbInfo = "选择导出路径";
                        fbd.Description = fbInfo;
                        if (fbd.ShowDialog() == DialogResult.OK)
                        {
                            // The copy is named by the current notice's ID, and any file of that
                            // name in the chosen folder is overwritten. Once the copy succeeds the
                            // user may open the folder in the shell.
                            File.Copy(_pdfFile, Path.Combine(fbd.SelectedPath, bidNoticeInfo.NoticeId + ".pdf"), true);
                            string mesaageTxt = "已经成功为您导出了" + lblTitle.Text + "，是否打开目录查看？";
                            if (MessageBox.Show(mesaageTxt, "导出文件成功！", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                            {
                                Process.Start(fbd.SelectedPath);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, "PDF文件不存在！", "提示");
                    }
                }
                else
                {
                    MessageBox.Show(this, "PDF文件不存在！", "提示");
                }
            }
            catch (Exception ex)
            {
                // Any failure while picking the folder, copying or opening it is shown to the user
                // and logged with the export title.
                MessageBox.Show(this, ex.Message, "提示");
                LogHelper.WriteLog("导出" + lblTitle.Text + "出现错误", ex);
            }
        }
    }
}
