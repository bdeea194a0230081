/*
 * Hosts the winning-candidate bulletin page of a project-details plugin. Init, which Refresh calls
 * again, clears the page and posts InitBiddingInfo to the UI thread; that method fetches the
 * bulletins for the project's tender number and builds one name control and one overflow-menu item
 * per bulletin, both named by BulletinId. Choosing a bulletin from either its name control or the
 * menu leads to RefreshBiddingInfo, which lists the attachments, starts the PDF fetch on a
 * background thread and fills the countdown panel. Download callbacks marshal panel changes back
 * through Invoke, and ShowFile places the one shared PDF preview into pnlShow. Attachment labels
 * and attachment menu items share the attachment Id as Name, so both routes end in
 * cmsAttachmentList_ItemClicked.
 */
using Comm.Controls.VCL;
using Comm.Library.Controls;
using Comm.Library.Log;
using WELRITEC.AttachmentModels;
using WELRITEC.BaseLibrary;
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using WELRITEC.CountdownTime;
using WELRITEC.FormBase.Controls;
using WELRITEC.Membership;
using WELRITEC.PDFSignatureLibrary;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ProjectService.Model;
using WELRITEC.ServiceProxy;
using WELRITEC.WinBidResultPublic.Common;
using WELRITEC.WinBidResultPublic.Controller;
using WELRITEC.WinBidResultService.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CtrlBiddingName = WELRITEC.BidWinNotice.View.Controls.CtrlBiddingName;

namespace WELRITEC.WinBidResultPublic.View
{
    public partial class FrmMain : Form, IProjectDetails
    {
        /// <summary>
        /// Raised by EnterBiddingDocumentDetails to pass a broadcast message on to whichever host
        /// has subscribed.
        /// </summary>
        public event ReceviceMessageHandle ReceviceMessage;
        /// <summary>
        /// 名字
        /// </summary>
        public string PluginName
        {
            // Fixed plugin identifier, the same string for every instance.
            get { return "WinBidResult"; }
        }

        /// <summary>
        /// Standard Windows message codes for parent notification and left or right button down and
        /// up; WndProc below passes every message straight to the base class.
        /// </summary>
        public const int WM_PARENTNOTIFY = 0x210;
        public const int WM_LBUTTONDOWN = 0x0201; // 左键按下
        public const int WM_LBUTTONUP = 0x0202;
        public const int WM_RBUTTONDOWN = 0x0204;
        public const int WM_RBUTTONUP = 0x0205;

        /// <summary>
        /// Project package passed to Init. InitBiddingInfo reads its TenderNoNumber, both complaint
        /// controls are initialised with it, and Refresh reuses it to rebuild the page.
        /// </summary>
        TenderProjectPacks tenderProjectPacks = null;

        /// <summary>
        /// Bulletin currently shown. RefreshBiddingInfo replaces it only when an id matches, so an
        /// unmatched id leaves the previous bulletin in place; DownloadPdfFile reads it from its
        /// worker thread.
        /// </summary>
        BulletinInfo bulletinInfo = null;

        /// <summary>
        /// Id of the selected bulletin. It is empty until the first selection, and in that case
        /// cmsAttachmentList_ItemClicked falls back to the first name control in the list.
        /// </summary>
        string currentBulletinId = "";

        /// <summary>
        /// Tooltip for full bulletin titles, created on the first hover and reused afterwards.
        /// </summary>
        ToolTip tt = null;
        private FlowLayoutPanel pnlChangeList = new FlowLayoutPanel();
        /// <summary>
        /// Result of the last GetBulletinList call, searched by RefreshBiddingInfo whenever a
        /// bulletin is selected.
        /// </summary>
        List<BulletinInfo> bulletinInfoList = null;
        /// <summary>
        /// Single PDF preview reused for the bulletin file and for attachments. It is null when
        /// construction failed, and then ShowFile creates it on demand.
        /// </summary>
        CtrlPDFPreview PDFShow = null;
        /// <summary>
        /// Submit-complaint control that InitSubmitQuestion re-adds when it is non-null; it is
        /// cleared when a submission completes.
        /// </summary>
        private Control _submitControl = null;

        public FrmMain()
        {
            InitializeComponent();
            try
            {
                // Built inside try so that a failing preview control costs only the preview: the
                // form still opens, and ShowFile tries again when a file arrives.
                PDFShow = new CtrlPDFPreview();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("中标结果公示——PDF控件初始化失败！" + ex.Message, ex);
            }
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 初始化中标候选人公示信息
        /// </summary>
        private void InitBiddingInfo()
        {
            // Runs on the UI thread through Init's Invoke, so the service call below blocks the
            // window until it returns; any exception is only logged.
            try
            {
                // Removes a network warning left by an earlier failed load before the list is
                // rebuilt.
                CtrlNetWarn.Clear(this.pnlShow);
                pnlAttachments.Visible = false;
                pnlRight.Visible = false;
                pnlFormLoading.Visible = true;
                pnlFormLoading.BringToFront();
                //获取中标候选人公示列表
                MessageInfo messageInfo = new MessageInfo();
                // messageInfo is passed by reference so that, when the list comes back null or
                // empty, the reason can be handed to the network warning below.
                var resultList = WinBidResultPublicController.Instance.GetBulletinList(this.tenderProjectPacks.TenderNoNumber, ref messageInfo);
                bulletinInfoList = resultList;
                if (resultList != null && resultList.Count > 0)
                {
                    // Sums the widths of the name controls. For example, three 400-pixel names
                    // give 1200, which exceeds the 1077-pixel list and shows the '...' overflow
                    // button.
                    int height = 0;
                    pnlBiddingList.Visible = true;
                    foreach (var bulletin in resultList)
                    {
                        var item = new CtrlBiddingName();
                        // The BulletinId is the key shared by the name control and its menu item,
                        // which is how selection by either route finds the same bulletin.
                        item.Name = bulletin.BulletinId;
                        // Detaching before attaching keeps a handler from being registered twice
                        // on the same control.
                        item.ReturnName -= RefreshBiddingNameStyle;
                        item.ReturnName += RefreshBiddingNameStyle;
                        item.ShowFullName -= ShowBiddingFullName;
                        item.ShowFullName += ShowBiddingFullName;
                        item.Init(bulletin.Title);
                        this.flpBiddingList.Controls.Add(item);

                        // Every bulletin also goes into the overflow menu, so titles that do not
                        // fit in the visible list can still be chosen.
                        ToolStripMenuItem menuItem = new ToolStripMenuItem();
                        menuItem.Text = bulletin.Title;
                        menuItem.Name = bulletin.BulletinId;
                        height += item.Width;
                        cmsBiddingListMore.Items.Add(menuItem);
                    }
                    if (height > this.flpBiddingList.Width)
                    {
                        this.pnlBiddingListMore.Visible = true;
                    }
                    pnlLoading.Visible = false;
                    pnlNoData.Visible = false;
                    pnlAttachments.Visible = true;
                }
                else
                {
                    // Empty or failed fetch: every section is hidden and pnlShow is emptied before
                    // the warning is placed there, which also removes the loading and no-data
                    // panels that live in pnlShow.
                    pnlRight.Visible = false;
                    pnlAttachments.Visible = false;
                    pnlFormLoading.Visible = false;
                    pnlBiddingList.Visible = false;
                    pnlShow.Controls.Clear();
                    // Refresh is the retry callback; outside an enabled-state change it calls
                    // Init, which rebuilds the whole page.
                    CtrlNetWarn.NewInstance(this.pnlShow, messageInfo, Refresh);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("初始化中标候选人公示列表失败！", ex);
            }
        }
        /// <summary>
        /// Handler for a name control's ShowFullName event. It finds the name control under the
        /// mouse pointer and shows the given text there, 4 pixels right of and below the pointer,
        /// for 3 seconds.
        /// </summary>
        void ShowBiddingFullName(string name)
        {
            if (flpBiddingList.Controls.Count > 0)
            {
                foreach (var contrl in flpBiddingList.Controls)
                {
                    var item = contrl as CtrlBiddingName;
                    if (item.ClientRectangle.Contains(item.PointToClient(Control.MousePosition)))
                    {
                        if (tt == null)
                        {
                            tt = new ToolTip();
                        }
                        tt.Show(name, item, new Point(item.PointToClient(Control.MousePosition).X + 4, item.PointToClient(Control.MousePosition).Y + 4), 3000);
                    }
                }
            }
        }

        /// <summary>
        /// Empties the attachment and bulletin lists and both overflow menus, so a repeated Init
        /// does not duplicate entries.
        /// </summary>
        private void ResetForm()
        {
            //清除原有信息
            this.flpAttachments.Controls.Clear();
            this.flpBiddingList.Controls.Clear();
            this.cmsAttachmentList.Items.Clear();
            this.cmsBiddingListMore.Items.Clear();
            // The loading panel is shown here, before Init posts the list's build (which hides it).
            FormLoading();
        }
        /// <summary>
        /// 窗体加载等待方法
        /// </summary>
        private void FormLoading()
        {
            // Without a window handle Invoke would throw, so the panel is left unchanged until a
            // handle exists.
            if (this.IsHandleCreated)
            {
                // Invoke runs the lambda on the UI thread and waits for it, so this method can be
                // called from either thread.
                this.Invoke(new MethodInvoker(() =>
                {
                    this.pnlFormLoading.Visible = true;
                    // Brought in front of the PDF preview and the other panels in pnlShow. The
                    // position below centres it: pnlShow at 789 by 583 and this panel at 205 by 48
                    // give (292, 267), with integer division dropping the half pixel.
                    this.pnlFormLoading.BringToFront();
                    //获取当前显示区域的中心点
                    this.pnlFormLoading.Location = new Point((this.pnlShow.Width - this.pnlFormLoading.Width) / 2,
                        (this.pnlShow.Height - this.pnlFormLoading.Height) / 2);
                }));
            }
        }
        /// <summary>
        /// 刷新右侧中标详情
        /// </summary>
        /// <param name="bulletinId"></param>
        private void RefreshBiddingInfo(string bulletinId)
        {
            // Linear search in which the last bulletin with the id wins; with no match,
            // bulletinInfo keeps its earlier value.
            foreach (var bulletin1 in bulletinInfoList)
            {
                if (bulletin1.BulletinId == bulletinId)
                {
                    this.bulletinInfo = bulletin1;
                }
            }
            this.pnlAttachments.Visible = false;
            if (this.bulletinInfo != null)
            {
                if (this.bulletinInfo.AttachmentList != null && this.bulletinInfo.AttachmentList.Count > 0)
                {
                    // A count above 9 has two digits, so the title label is widened to 90 pixels
                    // before centring. In the 100 by 40 title panel with a 17-pixel label height,
                    // that places it at (5, 11).
                    if (this.bulletinInfo.AttachmentList.Count > 9)
                    {
                        this.lblAttachmentTitle.Size = new Size(90, this.lblAttachmentTitle.Height);
                    }
                    this.lblAttachmentTitle.Location = new Point((this.pnlAttachmentTitle.Width - this.lblAttachmentTitle.Width) / 2,
                        (this.pnlAttachmentTitle.Height - this.lblAttachmentTitle.Height) / 2);
                    this.lblAttachmentTitle.Text = string.Format("附件({0}个)", this.bulletinInfo.AttachmentList.Count.ToString());
                    foreach (var att in this.bulletinInfo.AttachmentList)
                    {
                        // Each attachment becomes a clickable label whose Name is the attachment
                        // Id and whose Tag holds the attachment itself, the same pair given to its
                        // menu item below.
                        var lblAtt = new Label();
                        lblAtt.ImageAlign = ContentAlignment.MiddleLeft;
                        lblAtt.TextAlign = ContentAlignment.MiddleRight;
                        lblAtt.Image = GetSystemIcon(Path.GetExtension(att.Name));
                        lblAtt.Cursor = Cursors.Hand;
                        // The name is measured in the form's font to size the label. A 120.4-pixel
                        // name with a 16-pixel icon gives 120.4 + 16 + 10 = 146.4, which is
                        // rounded to 146.
                        Graphics grs = lblAtt.CreateGraphics();
                        var size = grs.MeasureString(att.Name, this.Font);
                        lblAtt.AutoSize = false;
                        lblAtt.Text = att.Name;
                        lblAtt.Name = att.Id;
                        lblAtt.Tag = att;
                        lblAtt.Click -= ShowAttachment;
                        lblAtt.Click += ShowAttachment;
                        lblAtt.Width = Convert.ToInt32(size.Width + lblAtt.Image.Width + 10);
                        this.flpAttachments.Controls.Add(lblAtt);
                        // Centres the label vertically in the 40-pixel attachment bar; the flow
                        // panel keeps control of the horizontal position.
                        lblAtt.Location = new Point(lblAtt.Location.X, (this.pnlAttachments.Height - lblAtt.Height) / 2);
                        ToolStripMenuItem menuItem = new ToolStripMenuItem();
                        menuItem.Text = att.Name;
                        menuItem.Name = att.Id;
                        menuItem.Tag = att;
                        cmsAttachmentList.Items.Add(menuItem);
                    }
                }
                // The bulletin PDF is fetched off the UI thread, and the countdown below is filled
                // without waiting for it.
                if (!string.IsNullOrEmpty(this.bulletinInfo.BulletinFileUrl))
                {
                    DownloadBiddingFile();
                }
                else
                {
                    // If there is no download address, the bulletin is still selected and its
                    // countdown still shown; an earlier bulletin's PDF gives way to the no-data
                    // panel (and nothing is waited for).
                    LogHelper.WriteLog("没有获取到公告的下载地址");
                    this.pnlFormLoading.Visible = false;
                    this.pnlShow.Controls.Remove(this.PDFShow);
                    this.pnlNoData.Visible = true;
                    this.pnlNoData.BringToFront();
                }
                // Runs for every selected bulletin, whether or not it has a file.
                InitTime();
            }
        }
        #region 问题
        /// <summary>
        /// 初始化提出问题控件
        /// </summary>
        private void InitClarify()
        {
            // Loads the complaint list control by type name from the complaints executable beside
            // this assembly. Any message it raises rebuilds the submit panel through
            // InitSubmitQuestion.
            try
            {
                //获取执行文件路径
                // 032 is built into the program folder (this assembly's own), not under Plugins\toSuYiYi two levels up.
                string startPath = Path.GetDirectoryName(this.GetType().Assembly.Location);
                var pluginPath = Path.Combine(startPath, "WELRITEC.ComplaintsObjection.exe");
                var controlObject = ObjectionController.CreateOperation(pluginPath, "WELRITEC.ComplaintsObjection.Views.ComplaintForCandidate.CtrlComplaintList");
                // A null result leaves the list panel empty.
                if (controlObject != null)
                {
                    controlObject.ReceviceMessage += new WELRITEC.ProjectDetailsPlugin.ReceviceMessageHandle(ipd_SubmitReceviceMessage);
                    controlObject.Init(this.tenderProjectPacks);
                    // The returned object is used as a Control and docked to fill pnlClarifyList.
                    Control control = controlObject as Control;
                    control.Dock = DockStyle.Fill;
                    control.Parent = this.pnlClarifyList;
                    control.Visible = true;
                    control.BringToFront();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招标公告-问题初始化失败", ex);
            }
        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="msg"></param>
        void ipd_SubmitReceviceMessage(WELRITEC.ProjectManagerV2Models.BroadcastMsgForPM msg)
        {
            //刷新界面
            InitSubmitQuestion();
        }
        /// <summary>
        /// 初始化提交问题
        /// </summary>
        private void InitSubmitQuestion()
        {
            // Shows the submit panel in front of the list and empties it before a control is put
            // back.
            try
            {
                this.pnlAskQuestions.Visible = true;
                this.pnlAskQuestions.BringToFront();
                this.pnlAskQuestions.Controls.Clear();
                // With no kept control, a new one is loaded from the complaints executable;
                // otherwise the kept one is re-added.
                if (this._submitControl == null)
                {
                    //获取执行文件路径
                    string startPath = Path.GetDirectoryName(this.GetType().Assembly.Location);
                    var pluginPath = Path.Combine(startPath, "WELRITEC.ComplaintsObjection.exe");
                    var controlObject = ObjectionController.CreateOperation(pluginPath, "WELRITEC.ComplaintsObjection.Views.ComplaintForCandidate.CtrlSubmitComplaintForCandidate");
                    if (controlObject != null)
                    {
                        // Its message marks the submission as finished; see
                        // ipd_SubmitOverReceviceMessage.
                        controlObject.ReceviceMessage += new WELRITEC.ProjectDetailsPlugin.ReceviceMessageHandle(ipd_SubmitOverReceviceMessage);
                        controlObject.Init(this.tenderProjectPacks);
                        Control control = controlObject as Control;
                        control.Dock = DockStyle.Fill;
                        control.Parent = this.pnlAskQuestions;
                        control.Visible = true;
                        control.BringToFront();
                    }
                }
                else
                {
                    this.pnlAskQuestions.Controls.Add(this._submitControl);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招标公告-提出问题初始化失败", ex);
            }
        }
        /// <summary>
        /// 提交问题完成后刷新招标公告信息
        /// </summary>
        /// <param name="msg"></param>
        void ipd_SubmitOverReceviceMessage(WELRITEC.ProjectManagerV2Models.BroadcastMsgForPM msg)
        {
            //提交问题完成
            //刷新界面
            this._submitControl = null;
            // Rebuilds the attachments, PDF and countdown of the bulletin that is currently
            // selected.
            RefreshBiddingInfo(this.currentBulletinId);
        }
        #endregion
        /// <summary>
        /// 初始化时间信息
        /// </summary>
        private void InitTime()
        {
            // Cleared first because each selection adds its own row; a bulletin without an end
            // time leaves the panel empty.
            this.tlpCountdownTime.Controls.Clear();
            if (!string.IsNullOrEmpty(this.bulletinInfo.BulletinEndTime))
            {
                AddNormalTimeToCountDown("提出异议截止时间：", "距提出异议剩余：", this.bulletinInfo.BulletinEndTime, true);
            }
        }
        /// <summary>
        /// 普通时间
        /// </summary>
        private void AddNormalTimeToCountDown(string name, string descName, string time, bool showLine = true)
        {
            try
            {
                // Wrapper panel with a white, zero-width border that fills its table cell.
                var columnPanel = new PanelEx();
                columnPanel.BorderRenderStyle.LineColor = Color.White;
                columnPanel.BorderRenderStyle.LineWidth = 0;
                columnPanel.Dock = DockStyle.Fill;
                var ctrlItem = new CtrlTimeItem();
                var item = new CountdownTimeItem();
                // Made 14 pixels narrower than the table, so a table 340 pixels wide gives a
                // 326-pixel item.
                ctrlItem.Width = tlpCountdownTime.Width - 14;
                item.Name = name;
                item.DeadTime = time;
                item.Desc = descName;
                ctrlItem.Init(item, false);
                columnPanel.Controls.Add(ctrlItem);
                this.tlpCountdownTime.Controls.Add(columnPanel);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("中标候选人公示-添加倒计时失败", ex);
            }
        }

        /// <summary>
        /// 获取文件图片
        /// </summary>
        /// <param name="fileExtension"></param>
        /// <returns></returns>
        private Image GetSystemIcon(string fileExtension)
        {
            // Looks up the icon registered for the extension and converts it to a bitmap for a
            // label image. The extension includes its dot, as Path.GetExtension returns it.
            return Comm.Library.Graphics.FileIconUtil.GetIconForFileExtension(fileExtension, false, false).ToBitmap();
        }
        /// <summary>
        /// 显示文档附件内容
        /// </summary>
        private void ShowAttachment(object sender, EventArgs e)
        {
            // Only a Control sender can be matched, by its Name, to the attachment menu item with
            // the same Id.
            var attachment = sender as Control;
            if (attachment == null)
            {
                return;
            }
            foreach (ToolStripItem menuItem in this.cmsAttachmentList.Items)
            {
                if (menuItem.Name == attachment.Name)
                {
                    // Reusing the menu handler keeps label clicks and menu picks on one
                    // download-and-show path.
                    this.cmsAttachmentList_ItemClicked(this.cmsAttachmentList, new ToolStripItemClickedEventArgs(menuItem));
                    break;
                }
            }
        }
        /// <summary>
        /// 下载PDF文件
        /// </summary>
        /// <param name="obj"></param>
        private void DownloadPdfFile(object obj)
        {
            // Runs on the worker thread started by DownloadBiddingFile. The PDF is cached as the
            // BulletinId plus .pdf in the bulletin folder, so a second selection of the same
            // bulletin is shown without downloading.
            string pdfFolder = ApplicationConsts.GetBulletinPdfFilePath();
            string pdfFile = Path.Combine(pdfFolder, this.bulletinInfo.BulletinId + ".pdf");
            // An id containing '..' or separators could resolve outside the folder. Such a path is
            // refused and logged, and only the loading panel is hidden.
            if (!IsPathInFolder(pdfFolder, pdfFile))
            {
                LogHelper.WriteLog("公告文件路径无效：" + this.bulletinInfo.BulletinId);
                if (this.IsHandleCreated)
                {
                    this.Invoke(new MethodInvoker(() => this.pnlFormLoading.Visible = false));
                }
                return;
            }
            // A file left by an earlier download is shown directly on the UI thread.
            if (File.Exists(pdfFile))
            {
                if (this.IsHandleCreated)
                {
                    this.Invoke(new MethodInvoker(() => ShowFile(pdfFile)));
                }
                return;
            }
            // Swaps the general loading panel for the download panel, centred in pnlShow.
            if (this.IsHandleCreated)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.pnlFormLoading.Visible = false;
                    this.pnlLoading.Visible = true;
                    this.pnlLoading.BringToFront();
                    this.pnlLoading.Location = new Point((this.pnlShow.Width - this.pnlLoading.Width) / 2,
                        (this.pnlShow.Height - this.pnlLoading.Height) / 2);
                }));
            }
            //下载文件
            var fileTransfer = FileController.Instance.GetDownloadFileInf(this.bulletinInfo.BulletinFileUrl, pdfFile, Consts.MeberShip.LoginAccount.AccessToken);
            // Detaching first keeps each handler registered only once on the transfer object;
            // DownFile starts the transfer once both handlers are in place.
            fileTransfer.FileTranOver -= BiddingInfoFileTranOver;
            fileTransfer.FileTransferException -= BiddingInfoFileTransferException;
            fileTransfer.FileTranOver += BiddingInfoFileTranOver;
            fileTransfer.FileTransferException += BiddingInfoFileTransferException;
            fileTransfer.DownFile();
        }

        /// <summary>
        /// On a failed bulletin PDF download, only the download panel is hidden, so pnlShow keeps
        /// whatever it showed before, and the error is logged.
        /// </summary>
        private void BiddingInfoFileTransferException(object sender, Exception exception, ref bool abort)
        {
            MethodInvoker method = new MethodInvoker(() =>
            {
                    this.pnlLoading.Visible = false;
            });
            // Download callbacks may arrive on a worker thread, so panel changes are marshalled to
            // the UI thread; as DownloadPdfFile, a form without a window (a hidden tab's, or one closed meanwhile) takes no Invoke.
            if (this.IsHandleCreated)
                this.Invoke(method);
            LogHelper.WriteLog("下载中标候选人公示PDF失败", exception);
        }

        /// <summary>
        /// On a finished download, fileName is the local path, which ShowFile loads once the
        /// download panel is hidden.
        /// </summary>
        private void BiddingInfoFileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            MethodInvoker method = new MethodInvoker(() =>
            {
                this.pnlLoading.Visible = false;
                ShowFile(fileName);
            });
            if (this.IsHandleCreated)
                this.Invoke(method);
        }

        /// <summary>
        /// 下载当前文档
        /// </summary>
        private void DownloadBiddingFile()
        {
            // A background thread does not keep the process alive at exit. DownloadPdfFile ignores
            // its argument and reads bulletinInfo when it runs.
            Thread thread = new Thread(new ParameterizedThreadStart(DownloadPdfFile));
            thread.IsBackground = true;
            thread.Start();
        }
        /// <summary>
        /// 刷新中标名称样式
        /// </summary>
        /// <param name="name"></param>
        private void RefreshBiddingNameStyle(string name)
        {
            // Same selection logic as cmsBiddingListMore_ItemClicked, raised by a name control's
            // ReturnName event with its bulletin id.
            ResetListForm();
            foreach (Control item in this.flpBiddingList.Controls)
            {
                var contrl = item as CtrlBiddingName;
                if (contrl != null)
                {
                    if (contrl.Name == name)
                    {
                        contrl.SetStyle(true);
                        // Stored before the reorder and refresh, so attachment clicks and the
                        // complaint refresh use this id.
                        this.currentBulletinId = contrl.Name;
                        //将选中文档移动到第一位
                        this.flpBiddingList.Controls.SetChildIndex(item, 0);
                        //更新当前文档内容
                        RefreshBiddingInfo(this.currentBulletinId);
                    }
                    else
                    {
                        contrl.SetStyle(false);
                    }
                }
            }
        }
        /// <summary>
        /// 重置表单信息
        /// </summary>
        private void ResetListForm()
        {
            // Clears only the attachments; the bulletin list and its menu stay.
            flpAttachments.Controls.Clear();
            cmsAttachmentList.Items.Clear();
        }

        /// <summary>
        /// 进入标书详情
        /// </summary>
        private void EnterBiddingDocumentDetails(BroadcastMsgForPM msg)
        {
            // Raised only when at least one handler is subscribed.
            if (this.ReceviceMessage != null)
            {
                this.ReceviceMessage(msg);
            }
        }
        public bool IsBusy
        {
            // Always reports busy.
            get { return true; }
        }


        public void Init(TenderProjectPacks tenderProjectPacks)
        {
            // The reset runs before the null check, so a null package still clears the page and
            // shows the loading panel behind the message box.
            ResetForm();
            if (tenderProjectPacks == null)
            {
                MessageBox.Show("初始化失败，没有获取到项目信息");
                return;
            }
            this.tenderProjectPacks = tenderProjectPacks;
            // The work item only posts back to the UI thread, which lets Init return before the
            // list is fetched; Invoke then holds the pool thread until building is done.
            System.Threading.ThreadPool.QueueUserWorkItem(new WaitCallback(x =>
            {
                // As FormLoading: a window closed meanwhile (or without one yet) takes no Invoke.
                if (!this.IsHandleCreated) return;
                this.Invoke(new MethodInvoker(() =>
                {
                    InitBiddingInfo();
                    // Clicking the first menu item opens the first bulletin as if the user had
                    // chosen it.
                    if (cmsBiddingListMore.Items.Count > 0)
                    {
                        var itemLb = cmsBiddingListMore.Items[0];
                        cmsBiddingListMore_ItemClicked(cmsBiddingListMore, new ToolStripItemClickedEventArgs(itemLb));
                    }
                }));
            }));
        }
        public void RefreshData()
        {
        }

        public void SendMessage(BroadcastMsgForPM msg)
        {
        }

        private void cbSelectAll_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void lblAddToCart_Click(object sender, EventArgs e)
        {
        }

        private void lblPay_Click(object sender, EventArgs e)
        {
        }

        private void lblAttachmentMore_Click(object sender, EventArgs e)
        {
            // Pops the attachment menu at the '...' label, listing every attachment of the current
            // bulletin.
            ContextMenuDecorate.PopContextMenu(sender as Control, cmsAttachmentList);
        }

        private void lblBiddingListMore_Click(object sender, EventArgs e)
        {
            // Wired to both the '...' label and its panel, so either one opens the bulletin menu.
            ContextMenuDecorate.PopContextMenu(sender as Control, cmsBiddingListMore);
        }
        /// <summary>
        /// 切换中标候选人公示
        /// </summary>
        private void cmsBiddingListMore_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Attachments are cleared before the item is checked, so even a null item leaves the
            // attachment list empty.
            ResetListForm();
            var item = e.ClickedItem;
            if (item == null)
            {
                return;
            }
            try
            {
                foreach (Control control in this.flpBiddingList.Controls)
                {
                    var contrl = control as CtrlBiddingName;
                    if (contrl != null)
                    {
                        // The names match because both the control and the menu item carry the
                        // BulletinId.
                        if (contrl.Name == item.Name)
                        {
                            contrl.SetStyle(true);
                            this.currentBulletinId = contrl.Name;
                            //将选中文档移动到第一位
                            this.flpBiddingList.Controls.SetChildIndex(contrl, 0);
                            //更新当前文档内容
                            RefreshBiddingInfo(contrl.Name);
                        }
                        else
                        {
                            contrl.SetStyle(false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("切换中标候选人公示失败", ex);
            }
        }
        private void SetPanelVisible(bool show)
        {
            // Hides or shows the whole page at once.
            this.pnlMain.Visible = show;
        }

        private void pnlBiddingDetailLeft_SizeChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Finds the label by attachment Id and moves it to the front. It then shows a local copy
        /// found by the controller, or else downloads the attachment into the bulletin's attachment
        /// folder.
        /// </summary>
        private void cmsAttachmentList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            var item = e.ClickedItem;
            if (item == null)
            {
                return;
            }
            foreach (Control control in this.flpAttachments.Controls)
            {
                if (control.Name == item.Name)
                {
                    this.flpAttachments.Controls.SetChildIndex(control, 0);
                    //下载并查看文件
                    var att = control.Tag as AttachmentFile;
                    if (string.IsNullOrEmpty(this.currentBulletinId))
                    {
                        // Falls back to the first name control, which is the first bulletin when
                        // nothing has been selected yet.
                        this.currentBulletinId = ((CtrlBiddingName)flpBiddingList.Controls[0]).Name;
                    }
                    // An empty result means no local copy is available, so the file is downloaded.
                    string path = WinBidResultPublicController.Instance.GetBulletinFileById(att.Name, this.currentBulletinId, att.DownloadUrl);
                    if (string.IsNullOrEmpty(path))
                    {
                        string attachmentRoot = ApplicationConsts.GetBiddingAttachmentFile();
                        // The path is built by concatenation: the root, then the bulletin id with
                        // no separator added between them, then a backslash and the attachment
                        // name.
                        string bulletinFolder = attachmentRoot + this.currentBulletinId;
                        string filePath = bulletinFolder + "\\" + att.Name;
                        // Both steps are checked, the id against the root and the name against the
                        // bulletin folder, so neither part can lead outside the attachment root; a
                        // failing check only logs and ends the click.
                        if (!IsPathInFolder(attachmentRoot, bulletinFolder) || !IsPathInFolder(bulletinFolder, filePath))
                        {
                            LogHelper.WriteLog("中标候选人公示附件路径无效：" + att.Name);
                            break;
                        }
                        if (tt1 == null)
                        {
                            tt1 = new ToolTip();
                        }
                        // cil keeps the label that the download tooltip belongs to.
                        cil = control;
                        tt1.ShowAlways = true;
                        // ShowAlways keeps the tooltip visible while the form is inactive; both
                        // transfer callbacks dispose it.
                        tt1.Show("下载中...", control);
                        // A new FileController per download, so the handlers attached here belong
                        // to this transfer only.
                        FileController ctrl = new FileController();
                        ctrl.TransException -= AttachmentFileTransException;
                        ctrl.TransException += AttachmentFileTransException;
                        ctrl.TransOver -= AttachmentFileTransOver;
                        ctrl.TransOver += AttachmentFileTransOver;
                        ctrl.DownloadFile(filePath, att.DownloadUrl);
                    }
                    else
                    {
                        ShowFile(path);
                    }
                    break;
                }
            }
        }
        /// <summary>
        /// Compares absolute paths case-insensitively. The folder gets a trailing separator so that
        /// C:\A does not match C:\AB\x, and C:\A\..\B\x.pdf resolves to C:\B\x.pdf and fails; an
        /// empty argument stands for the current directory.
        /// </summary>
        private static bool IsPathInFolder(string folder, string path)
        {
            string root = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            string full = Path.GetFullPath(string.IsNullOrEmpty(path) ? "." : path);
            // The folder itself counts as inside: the path C:\A resolves to C:\A, and adding a
            // separator gives the root C:\A\.
            if (!full.EndsWith(Path.DirectorySeparatorChar.ToString()) && string.Equals(full + Path.DirectorySeparatorChar, root, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
        /// <summary>
        /// Download tooltip for attachments; only one exists at a time, and it is disposed when the
        /// transfer ends either way.
        /// </summary>
        private ToolTip tt1 = null;
        Control cil = null;
        private void AttachmentFileTransOver(object sender, string fileName, string url, ref object responseData)
        {
            // Disposes the tooltip on the UI thread before the downloaded file is shown.
            this.Invoke(new MethodInvoker(() =>
               {
                   if (tt1 != null)
                   {
                       tt1.Dispose();
                       tt1 = null;
                   }
               }));
            ShowFile(fileName);
        }

        private void AttachmentFileTransException(object sender, Exception exception, ref bool abort)
        {
            // Disposes the tooltip, then tells the user the download failed, showing the exception
            // text, and logs the error.
            this.Invoke(new MethodInvoker(() =>
               {
                   if (tt1 != null)
                   {
                       tt1.Dispose();
                       tt1 = null;
                   }
               }));
            MessageBox.Show("文件下载失败，请重试！" + Environment.NewLine + "(" + exception.Message + ")");
            LogHelper.WriteLog("中标候选人公示附件下载失败", exception);
        }
        private void ShowFile(string fPath)
        {
            // Only an existing file is loaded, and a missing file leaves pnlShow unchanged; the
            // general loading panel is hidden in every case.
            if (File.Exists(fPath))
            {
                if (this.PDFShow == null)
                {
                    this.PDFShow = new CtrlPDFPreview();
                }
                this.PDFShow.Dock = DockStyle.Fill;
                this.PDFShow.LoadPDFFile(fPath);
                this.pnlShow.Controls.Add(PDFShow);
                this.pnlNoData.Visible = false;
            }
            this.pnlFormLoading.Visible = false;
        }

        private void pnlShow_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the three overlay panels centred when pnlShow resizes: a 200 by 100 panel in
            // 789 by 583 sits at (294, 241).
            this.pnlLoading.Location = new Point((this.pnlShow.Width - this.pnlLoading.Width) / 2,
                        (this.pnlShow.Height - this.pnlLoading.Height) / 2);
            this.pnlNoData.Location = new Point((this.pnlShow.Width - this.pnlNoData.Width) / 2,
                        (this.pnlShow.Height - this.pnlNoData.Height) / 2);
            this.pnlFormLoading.Location = new Point((this.pnlShow.Width - this.pnlFormLoading.Width) / 2,
                    (this.pnlShow.Height - this.pnlFormLoading.Height) / 2);
        }

        private void flpBiddingList_MouseHover(object sender, EventArgs e)
        {

        }

        protected override void WndProc(ref Message m)
        {
            // Passes every message to the base implementation unchanged.
            base.WndProc(ref m);
        }
        #region IProjectDetails 成员

        public ProjectManagerV2Models.ProjectDetailInfoNavi NaviInfo
        {
            // Navigation info is not used by this page: the getter returns null and the setter
            // discards the value.
            get
            {
                return null;
            }
            set
            {
            }
        }

        #endregion
        /// <summary>
        /// Mono's Control.OnEnabledChanged repaints through Refresh(), and a modal box over the page changes the
        /// enabled state twice at once (the window's, then this form's own): while the enabled state changes,
        /// Refresh only repaints, as .NET does there, so the list is built once.
        /// </summary>
        private bool enabledChanging = false;
        protected override void OnEnabledChanged(EventArgs e)
        {
            // Set only for the duration of the base call; finally clears it even when the base
            // call throws, so later Refresh calls rebuild again.
            enabledChanging = true;
            try
            {
                base.OnEnabledChanged(e);
            }
            finally
            {
                enabledChanging = false;
            }
        }

        public override void Refresh()
        {
            if (enabledChanging)
            {
                base.Refresh();
                return;
            }
            // Outside an enabled-state change, Refresh reloads the page from the stored project
            // package; this is also the retry path of the network warning.
            Init(this.tenderProjectPacks);
        }
    }
}
