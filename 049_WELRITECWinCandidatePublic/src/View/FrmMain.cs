/*
 * Shows, inside a host that loads it as a project-details plugin, the announcements of one tender
 * project: a tab strip of records, the chosen record's PDF, its attachments and, for one
 * announcement kind only, a deadline countdown and an objection panel. SendMessage picks the kind
 * from the message text, sets whether export is offered, and starts a background thread in
 * GetBulletinInfos that queries the list and builds the tabs and the matching overflow menu. The
 * first menu item is then clicked in code, so RefreshBiddingInfo shows a cached PDF or downloads
 * it on another thread and lays out attachment labels. Shared fields such as winType, _pdfFile,
 * _pdfUrl, currentBulletinId, filesPathList and exportCount carry state from these steps to the
 * download callbacks, which marshal back onto the form's thread. Init must have stored a project
 * before a load runs, because every query reads its TenderNoNumber.
 */
using Comm.Controls.VCL;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectService.Model;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.ProjectManagerCommonInfo.Common;
using WELRITEC.ProjectManagerCommonInfo.Model;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using Comm.Library.Controls;
using Comm.Library.FileTransferV3;
using WELRITEC.WinCandidatePublic.Common;
using WELRITEC.WinCandidatePublic.Controller;
using System.Threading;
using WELRITEC.AttachmentModels;
using System.Diagnostics;
using WELRITEC.BaseLibrary;
using WELRITEC.CountdownTime;
using WELRITEC.WinResultNoticeModels;
using Comm.Library.Graphics;
using Comm.Library.Log;
using WELRITEC.BiddingInfo.Controller;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Controls;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.FormBase;
using WELRITEC.CommonMessage;
using WELRITEC.PDFAndSign;
using WELRITEC.PDFSignatureLibrary;
using Consts = WELRITEC.WinCandidatePublic.Common.Consts;
using CtrlBiddingName = WELRITEC.BidWinNotice.View.Controls.CtrlBiddingName;
using FileController = WELRITEC.WinBidResultPublic.Controller.FileController;

namespace WELRITEC.WinCandidatePublic.View
{
    public partial class FrmMain : Form, IProjectDetails
    {
        /// <summary>
        /// Project stored by Init; its TenderNoNumber keys every list query, and it is handed on to
        /// the objection plugin controls through their own Init.
        /// </summary>
        TenderProjectPacks tenderProjectPacks = null;
        /// <summary>
        /// The loader thread; being static it is one field for every FrmMain, so SendMessage or
        /// Refresh on any instance aborts whatever load it points to before starting a new one.
        /// </summary>
        private static Thread thr;
        /// <summary>
        /// Window message identifiers compared in WndProc.
        /// </summary>
        public const int WM_PARENTNOTIFY = 0x210;

        //左键按下
        public const int WM_LBUTTONDOWN = 0x201;
        //左键弹起
        public const int WM_LBUTTONUP = 0x202;
        //右键按下
        public const int WM_RBUTTONDOWN = 0x204;
        //右键弹起
        public const int WM_RBUTTONUP = 0x205;

        //当前招标的报名表
        private	BulletinInfo _currentBulletinInfo = null;
        /// <summary>
        /// Notice record last selected; the PDF download callback reads its NoticeId and
        /// lblExport_Click counts its attachments, so it keeps the value of the last selection
        /// rather than being cleared on reload.
        /// </summary>
        private WinResultNotice _currentWinResultNotice = null;
        /// <summary>
        /// Name (record id) of the selected tab; it is the folder name for attachment downloads
        /// and, when still empty at attachment time, is taken from the first tab in the strip.
        /// </summary>
        string currentBulletinId = "";
        /// <summary>
        /// Local path of the selected record's PDF, built from its title; a non-empty value is what
        /// export treats as "a PDF is available", whether or not the file has arrived yet.
        /// </summary>
        string _pdfFile = "";
        /// <summary>
        /// Download URL for _pdfFile, read by the download thread when it starts.
        /// </summary>
        string _pdfUrl;
        private FlowLayoutPanel pnlChangeList = new FlowLayoutPanel();
        /// <summary>
        /// Tooltip for tab names, created on first hover; the attachment transfer callbacks dispose
        /// it and set it to null, so the next hover builds a fresh one.
        /// </summary>
        ToolTip tt = null;
        /// <summary>
        /// Filled by the non-notice queries; keeps its previous content when a notice kind is
        /// loaded.
        /// </summary>
        private List<BulletinInfo> _bulletinList = new List<BulletinInfo>();
        /// <summary>
        /// Filled by the notice queries; keeps its previous content when a non-notice kind is
        /// loaded.
        /// </summary>
        private List<WinResultNotice> _bidNoticeList = new List<WinResultNotice>();

        /// <summary>
        /// Kind code chosen by SendMessage; it selects the query, the export flag, the tab filter
        /// and whether countdown and objection panels are built.
        /// </summary>
        string winType = "00";

        /// <summary>
        /// Number of files a batch export waits for; the batch runs once filesPathList holds this
        /// many. Example: a PDF plus 3 notice attachments gives 4.
        /// </summary>
        int exportCount = 0;
        /// <summary>
        /// Paths gathered for a batch export, from local files at click time and from finished
        /// downloads in AttachmentFileTransOver.
        /// </summary>
        List<string> filesPathList = new List<string>();
        /// <summary>
        /// PDF viewer shared by every record; stays null if construction failed in the constructor,
        /// and ShowFile then creates it on first use.
        /// </summary>
        CtrlPDFPreview PDFShow = null;

        /// <summary>
        /// Host-supplied navigation entry; the setter only copies its display name into _titleStr,
        /// which becomes the header text and part of the no-data message, and the getter yields
        /// null.
        /// </summary>
        public WELRITEC.ProjectManagerV2Models.ProjectDetailInfoNavi NaviInfo
        {
            get { return null; }
            set
            {
                // A null entry leaves the earlier title in place.
                if (value != null)
                {
                    _titleStr = value.ProjectDetailInfoNaviName;
                }
            }
        }

        /// <summary>
        /// Header title text; set through NaviInfo and shown in FrmMain_Shown.
        /// </summary>
        private string _titleStr = "";

        public event ReceviceMessageHandle ReceviceMessage;

        /// <summary>
        /// Controls are built before LanguageInitialize because that method writes into the labels
        /// InitializeComponent creates.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();
            LanguageInitialize();
            try
            {
                // A failing viewer constructor is only logged here; ShowFile tries to create the
                // viewer again when a PDF must be shown.
                PDFShow = new CtrlPDFPreview();
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("中标候选人公示——PDF控件初始化失败！"+e.Message,e);
            }
        }

        /// <summary>
        /// 展示文件全称的tooltip
        /// </summary>
        private void ShowBiddingFullName(string name)
        {
            // Raised by a tab with the full name; the tooltip goes to whichever tab currently lies
            // under the cursor.
            if (flpBiddingList.Controls.Count > 0)
            {
                // Screen MousePosition is converted into each tab's client coordinates and tested
                // against its client rectangle, so only the tab under the cursor shows the name.
                foreach (Control ob in flpBiddingList.Controls)
                {
                    CtrlBiddingName switchBtn = ob as CtrlBiddingName;
                    if (switchBtn != null &&
                        switchBtn.ClientRectangle.Contains(switchBtn.PointToClient(MousePosition)))
                    {
                        // One tooltip instance is reused across hovers.
                        if (tt == null)
                        {
                            tt = new ToolTip();
                        }
                        // Placed 4 pixels right of and below the cursor inside the tab and hidden
                        // after 3000 milliseconds.
                        tt.Show(name, switchBtn, new Point(switchBtn.PointToClient(MousePosition).X + 4, switchBtn.PointToClient(MousePosition).Y + 4), 3000);
                    }
                }
            }
        }

        /// <summary>
        /// 初始化异议功能
        /// </summary>
        private void InitClarify()
        {
            try
            {
                // The whole rebuild of the objection area runs through
                // FormController.ControlInvoke on the form's thread.
                FormController.Instance.ControlInvoke(this, () =>
                  {
                      pnlRight.Visible = true;
                      // Controls are disposed from the last index down because disposing a child
                      // removes it from its parent's collection, which would shift the indexes of
                      // a forward loop; Clear then empties whatever remains.
                      for (int i = pnlClarifyList.Controls.Count - 1; i >= 0; i--)
                      {
                          pnlClarifyList.Controls[i].Dispose();
                      }
                      pnlClarifyList.Controls.Clear();
                      //加载扩展功能
                      ProjectDetailInfoNavi naviInfo = PluginsController.Instance.GetPlugin("ComplaintsObjection");
                      // The plugin's relative Path is resolved from the program folder (this
                      // assembly's own; not two levels up, under Plugins\\Win). A null plugin entry
                      // throws here, and the outer catch logs it.
                      string rootPath = Path.GetDirectoryName(this.GetType().Assembly.Location);
                      string dllPath = Path.Combine(rootPath, naviInfo.Path);
                      // Loads the class named by the plugin entry from the plugin DLL; a null
                      // result leaves the list area empty.
                      IProjectDetails clarify = ObjectionController.CreateOperation(dllPath, naviInfo.ClassType);
                      if(clarify!=null)
                      {
                          // Any message the list control raises opens the submit form through
                          // ipd_SubmitReceviceMessage.
                          clarify.ReceviceMessage += ipd_SubmitReceviceMessage;
                          // The plugin control receives the same project this form got in Init.
                          clarify.Init(tenderProjectPacks);
                          // Only a plugin that is also a Control is shown; otherwise it is created
                          // and initialised but not added.
                          Control crtl = clarify as Control;
                          if (crtl != null)
                          {
                              crtl.Dock = DockStyle.Fill;
                              pnlClarifyList.Controls.Add(crtl);
                              crtl.Visible = true;
                              crtl.BringToFront();
                          }
                      }

                      // The collapse toggle appears only once the right panel has been built.
                      pnlShowHide.Visible = true;
                  });
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招标公告-问题初始化失败", ex);
            }
        }

        /// <summary>
        /// 提出异议触发事件
        /// </summary>
        private void ipd_SubmitReceviceMessage(BroadcastMsgForPM msg)
        {
            // The message content is not read; every message from the objection list opens the
            // submit form.
            InitSubmitComplaint();
        }

        /// <summary>
        /// Submit form created once and reused; later openings re-add the same instance instead of
        /// loading the plugin again.
        /// </summary>
        Control _submitControl = null;
        /// <summary>
        /// 初始化提出问题功能
        /// </summary>
        private void InitSubmitComplaint()
        {
            try
            {
                // First opening loads the plugin and builds the form; the else branch reuses the
                // cached control.
                if (_submitControl == null)
                {
                    ProjectDetailInfoNavi naviInfo = PluginsController.Instance.GetPlugin("ComplaintsObjection");
                    string rootPath = Path.GetDirectoryName(this.GetType().Assembly.Location);
                    string dllPath = Path.Combine(rootPath, naviInfo.Path);
                    // The plugin's entry names its list (CtrlComplaintList); the form to raise one is its
                    // CtrlSubmitComplaintForCandidate, as 288 asks for it.
                    IProjectDetails clarify = ObjectionController.CreateOperation(dllPath, "WELRITEC.ComplaintsObjection.Views.ComplaintForCandidate.CtrlSubmitComplaintForCandidate");
                    // A null result leaves _submitControl null, so the next opening tries the load
                    // again.
                    if (clarify != null)
                    {
                        // Completion of a submission reports success and rebuilds the objection
                        // list.
                        clarify.ReceviceMessage += ipd_SubmitOverReceviceMessage;
                        clarify.Init(tenderProjectPacks);
                        _submitControl = clarify as Control;
                        _submitControl.Dock = DockStyle.Fill;
                        pnlRight.Controls.Add(_submitControl);
                        _submitControl.Visible = true;

                        // The header with the back button is shown and the countdown hidden, so
                        // the submit form alone fills the right panel.
                        panelSubmitQuestion.Visible = true;
                        pnlTime.Visible = false;

                        _submitControl.BringToFront();
                    }
                }
                else
                {
                    // Reuse path: the countdown is hidden and the cached form is docked again and
                    // brought above the objection list.
                    pnlTime.Visible = false;
                    pnlRight.Controls.Add(_submitControl);
                    _submitControl.Dock = DockStyle.Fill;
                    _submitControl.Visible = true;
                    _submitControl.BringToFront();
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("招标公告-提出问题初始化失败", e);
            }
        }
        
        /// <summary>
        /// Scratch strings shared by every language lookup; each is passed by ref as the default
        /// text, so each lookup assigns them right before the call.
        /// </summary>
        private string lang = "";
        private string lang1 = "";
        /// <summary>
        /// 提交成功提示
        /// </summary>
        private void ipd_SubmitOverReceviceMessage(BroadcastMsgForPM msg)
        {
            // Defaults are set again here because earlier lookups left other text in these shared
            // fields.
            lang = "提交成功";
            lang1 = "信息";
            MessageBox.Show(this, Consts.GetLangHelperInstance().GetValueByKey("SubmitSuccessed",ref lang), Consts.GetLangHelperInstance().GetValueByKey("Message",ref lang1));
            // After a successful submission the objection list is rebuilt, which disposes the old
            // list controls and loads the plugin list again.
            InitClarify();
        }

        /// <summary>
        /// 初始化倒计时
        /// </summary>
        private void InitTime()
        {
            // The table has one data row, so clearing first keeps exactly one countdown for the
            // newly selected record.
            tlpCountdownTime.Controls.Clear();
            // A record without an end time leaves the countdown area empty.
            if (!string.IsNullOrEmpty(_currentBulletinInfo.BulletinEndTime))
            {
                lang = "提出异议截止时间：";
                lang1 = "距提出异议剩余：";
                AddNormalTimeToCountDown(Consts.GetLangHelperInstance().GetValueByKey("DeadlineObjection",ref lang), Consts.GetLangHelperInstance().GetValueByKey("jutichuyiyishengyu",ref lang1),
                                         _currentBulletinInfo.BulletinEndTime);
            }
        }

       /// <summary>
        /// 向tableLayoutPanel添加倒计时
        /// </summary>
        /// <param name="name"></param>
        /// <param name="descName"></param>
        /// <param name="time"></param>
        /// <param name="showLine"></param>
        private void AddNormalTimeToCountDown(string name, string descName, string time, bool showLine = true)
        {
            try
            {
                // Borderless wrapper filling the table cell that holds the countdown item.
                PanelEx pbk = new PanelEx();
                pbk.BorderRenderStyle.LineColor = Color.White;
                pbk.BorderRenderStyle.LineWidth = 0;
                pbk.Dock = DockStyle.Fill;

                // The countdown item is narrowed by 14 pixels from the table width; with the
                // designer width of 340 it is 326 wide.
                CtrlTimeItem newControl = new CtrlTimeItem();
                CountdownTimeItem newItem;
                newControl.Width = tlpCountdownTime.Width - 14;
                newItem = new CountdownTimeItem();
                newItem.Name = name;
                newItem.DeadTime = time;
                newItem.Desc = descName;
                newControl.Init(newItem, false);
                pbk.Controls.Add(newControl);
                tlpCountdownTime.Controls.Add(pbk);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("中标候选人公示-添加倒计时失败", e);
            }
           
        }

        /// <summary>
        /// Makes a title usable as a file name by replacing each character
        /// Path.GetInvalidFileNameChars lists with an underscore, e.g. "a/b" becomes "a_b"; null or
        /// empty input comes back as it was.
        /// </summary>
        private static string ToFileName(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return name;
            }
            // The set of invalid characters depends on the platform the process runs on.
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c, '_');
            }
            return name;
        }

        /// <summary>
        /// Extension such as ".pdf" in, system icon for that file type out as a bitmap, used beside
        /// each attachment name.
        /// </summary>
        private Image GetSystemIcon(string p)
        {
            return FileIconUtil.GetIconForFileExtension(p, false, false).ToBitmap();
        }

        /// <summary>
        /// Label click handler: finds the menu item whose Name equals the label's Name (the
        /// attachment Id) and runs the menu handler with it, so labels and the "..." menu share one
        /// open/download path; with duplicate Ids the first match wins.
        /// </summary>
        private void ShowAttachment(object sender, EventArgs e)
        {
            Control ctrl = sender as Control;
            if (ctrl == null)
            {
                return;
            }

            // Only the first matching item is handled because of the break.
            foreach (ToolStripItem item in cmsAttachmentList.Items)
            {
                if (item.Name == ctrl.Name)
                {
                    cmsAttachmentList_ItemClicked(cmsAttachmentList, new ToolStripItemClickedEventArgs(item));
                    break;
                }
            }
        }
        /// <summary>
        /// 变化标题的样式
        /// </summary>
        /// <param name="name"></param>
        private void RefreshBiddingNameStyle(string name)
        {
            // Tab click path: shows the form-wide loading box and clears the attachment labels and
            // PDF area before the chosen record loads.
            ShowFormLoading();
            FormController.Instance.ControlInvoke(this, () =>
                {
                    flpAttachments.Controls.Clear();
                    pnlShow.Controls.Clear();
                });

            // Highlights the tab whose Name matches and unhighlights the rest; unlike the menu
            // path, the chosen tab keeps its position in the strip.
            foreach (Control ct in flpBiddingList.Controls)
            {
                CtrlBiddingName ctrl = ct as CtrlBiddingName;
                if (ctrl != null)
                {
                    // currentBulletinId changes only on a match, so an unknown name keeps the
                    // previous id.
                    if (ctrl.Name == name)
                    {
                        ctrl.SetStyle(true);
                        currentBulletinId = ctrl.Name;
                        #region 刷新详情
                        if (ctrl.Tag != null)
                        {
                            RefreshBiddingInfo(ctrl.Tag);
                        }
                        #endregion
                    }
                    else
                    {
                        ctrl.SetStyle(false);
                    }
                }
            }
        }

        #region 接口参数

        /// <summary>
        /// Fixed plugin identifier reported to the host.
        /// </summary>
        public string PluginName
        {
            get { return "WinCandidatePublic"; }
        }

        /// <summary>
        /// Stores the project used by every later load; a null project shows a message and keeps
        /// whatever project was stored before.
        /// </summary>
        public void Init(WELRITEC.ProjectService.Model.TenderProjectPacks tenderProjectPacks)
        {
            if (tenderProjectPacks == null)
            {
                MessageBox.Show(Consts.GetLangHelperInstance().GetValueByKey("chushihuashibaimeiyouhuoqudaoxiangmuxinxi", "初始化失败，没有获取到项目信息"));
                return;
            }
            this.tenderProjectPacks = tenderProjectPacks;
        }

        public bool IsBusy
        {
            get { return true; }
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        public void RefreshData()
        {
        }

        /// <summary>
        /// Host message entry: null, empty or "exit" (any letter case) data is ignored; other data
        /// picks the kind, and unknown text keeps the previous winType but still reloads.
        /// </summary>
        public void SendMessage(BroadcastMsgForPM msg)
        {
            if (msg == null || string.IsNullOrEmpty(msg.Data))
                return;
            if (msg.Data.ToLower().Equals("exit"))
            {
                return;
            }

            // Example: data "BidWinNotice" sets the notice kind, so IniExport then checks the
            // notice export flag and the loader queries the notice list.
            switch (msg.Data)
            {
                case "WinCandidatePublic":
                    winType = Consts.WinTypeCndidate;
                    break;
                case "WinBidResult":
                    winType = Consts.WinTypeBidResult;
                    break;
                case "BidWinNotice":
                    winType = Consts.WinTypeNotice;
                    break;
                case "BidResultNotification":
                    winType = Consts.WinTypeBidResultNotice;
                    break;
            }
            // Export visibility is set on the caller's thread before the load starts.
            IniExport(winType);
            if (thr != null)
            {
                // Aborting raises ThreadAbortException inside GetBulletinInfos. It is caught on
                // its own there, so the aborted load neither logs nor shows the network warning
                // panel.
                thr.Abort();
            }
            // A background thread does not keep the process alive when the main window closes.
            thr = new Thread(GetBulletinInfos);
            thr.IsBackground = true;
            thr.Start();
        }

        #endregion

        /// <summary>
        /// Empties the tab strip, the attachment labels and both menus so a new load starts from
        /// nothing.
        /// </summary>
        private void ResetForm()
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                flpAttachments.Controls.Clear();
                flpBiddingList.Controls.Clear();
                cmsAttachmentList.Items.Clear();
                cmsBiddingListMore.Items.Clear();
            });
        }

        /// <summary>
        /// Puts the title into the header and lays the refresh and export labels after it, 12
        /// pixels apart; with a title ending at x=112, refresh moves to 124 and, being 54 wide,
        /// export to 190.
        /// </summary>
        private void FrmMain_Shown(object sender, EventArgs e)
        {
            panelEx1.Visible = true;
            #region 表头相关处理
            lblTitle.Text = _titleStr;
            // lblTitle is AutoSize, so its Right depends on the title text measured by the time
            // the form is shown.
            lblRefresh.Left = lblTitle.Right + 12;
            lblExport.Left = lblRefresh.Right + 12;
            #endregion
        }

        /// <summary>
        /// 用来判断是否能显示到处按钮及判断导出类型
        /// </summary>
        private void IniExport(string winType)
        {
            // Each known kind code reads its own export flag and only the value "01" shows the
            // export label; any other code hides it, and a failing flag lookup is logged with the
            // visibility left as it was.
            try
            {
                if (winType=="00")
                {
                    if (Consts.Instance.HasWinCandidatePublicExportFunction() == "01")
                    {
                        lblExport.Visible = true;
                    }
                    else
                    {
                        lblExport.Visible = false;
                    }
                }
                else if (winType == "01")
                {
                    if (Consts.Instance.HasWinBidResultPublicExportFunction() == "01")
                    {
                        lblExport.Visible = true;
                    }
                    else
                    {
                        lblExport.Visible = false;
                    }
                }
                else if (winType == "02")
                {
                    if (Consts.Instance.HasBidWinNoticeExportFunction() == "01")
                    {
                        lblExport.Visible = true;
                    }
                    else
                    {
                        lblExport.Visible = false;
                    }
                }
                else if (winType == "03")
                {
                    if (Consts.Instance.HasBidResultNotificationExportFunction() == "01")
                    {
                        lblExport.Visible = true;
                    }
                    else
                    {
                        lblExport.Visible = false;
                    }
                }
                else
                {
                    lblExport.Visible = false;
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("初始化导出功能出现错误", e);
            }
          
        }

        /// <summary>
        /// Loader run on the background thread: it resets the view on the form's thread, queries
        /// the list for the current kind and hands the result to SetBulletinTitles, which builds
        /// tabs from this same thread.
        /// </summary>
        private void GetBulletinInfos()
        {
            // Filled through ref by the queries and passed on to the warning or no-data view, so
            // that view can show what the query reported.
            MessageInfo messageInfo = new MessageInfo();
            try
            {
                // Reset runs before the query so stale tabs, warnings, attachments and the right
                // panel disappear while loading.
                FormController.Instance.ControlInvoke(this, () =>
                {
                    ResetForm();
                    CtrlNetWarn.Clear(pnlShow);
                    pnlAttachments.Visible = false;
                    pnlRight.Visible = false;
                });
                //获取公告列表
                if (winType.Equals(Consts.WinTypeCndidate))
                {
                    // Only one list field is reassigned per kind; SetBulletinTitles reads the list
                    // that matches winType.
                    _bulletinList = WinCandidateInfoController.Instance.GetBulletinList(tenderProjectPacks.TenderNoNumber,ref messageInfo);    
                }
                else if (winType.Equals(Consts.WinTypeBidResult))
                {
                    _bulletinList = WinCandidateInfoController.Instance.GetBidResultBulletinList(tenderProjectPacks.TenderNoNumber, ref messageInfo);     
                }
                else if (winType.Equals(Consts.WinTypeNotice) || winType.Equals(Consts.WinTypeBidResultNotice))
                {
                    // Notice kinds also pass the current stage type to the query.
                    _bidNoticeList = WinCandidateInfoController.Instance.GetBidNoticeInfoList(tenderProjectPacks.TenderNoNumber,
                                                                                               ProjectContext.StageType,
                                                                                               ref messageInfo);  
                }

                // Runs on this worker thread; SetBulletinTitles marshals its own control changes.
                SetBulletinTitles(messageInfo);
                
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                // Any other failure replaces the PDF area with a warning whose retry action is
                // Refresh, and hides the collapse toggle.
                FormController.Instance.ControlInvoke(this, () =>
                {
                    CtrlNetWarn.NewInstance(pnlShow, messageInfo,Refresh);
                    LogHelper.WriteLog("初始化定标信息失败！", ex);
                    pnlShowHide.Visible = false;
                });
            }
        }

        /// <summary>
        /// Shows or hides the tab strip; hiding it also switches the detail area to the no-data
        /// view.
        /// </summary>
        private void IsShowPnlBiddingList(bool status, MessageInfo messageInfo)
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                pnlBiddingList.Visible = status;
            });
            if (status)
            {

            }
            else
                IsShowNotData(messageInfo);
        }

        /// <summary>
        /// 显示无数据的panel
        /// </summary>
        private void IsShowNotData(MessageInfo messageInfo)
        {
            // Hides every detail part and builds the message from the "none" text, the header
            // title and the "information" text; with the default texts and a title T it reads "暂无"
            // + T + "信息".
            FormController.Instance.ControlInvoke(this, () =>
           {
               pnlRight.Visible = false;
               pnlAttachments.Visible = false;
               pnlFormLoading.Visible = false;
               pnlBiddingList.Visible = false;
               pnlShowHide.Visible = false;
               pnlShow.Controls.Clear();
               lang = "暂无";
               lang1 = "信息";
               // The query's description is overwritten, so the no-data view shows this text
               // instead of the query message.
               messageInfo.MessageDesc = Consts.GetLangHelperInstance().GetValueByKey("lblNo", ref lang)+_titleStr +Consts.GetLangHelperInstance().GetValueByKey("Message",ref lang1);
               CtrlNetWarn.NewInstance(pnlShow, messageInfo, Refresh);
           });
        }

        /// <summary>
        /// 设置招标报名的在flopanel中展示
        /// </summary>
        /// <param name="messageInfo"></param>
        private void SetBulletinTitles(MessageInfo messageInfo)
        {
            // Which list is filled depends on winType, so only that list is checked. The no-data
            // view appears when it is null or empty.
            bool isNoticeType = winType.Equals(Consts.WinTypeNotice) || winType.Equals(Consts.WinTypeBidResultNotice);
            // Example: a notice kind with an empty _bidNoticeList goes to the no-data view even if
            // _bulletinList still holds records from an earlier load.
            if ((!isNoticeType && (_bulletinList == null || _bulletinList.Count == 0)) || (isNoticeType && (_bidNoticeList == null || _bidNoticeList.Count == 0)))
            {
                IsShowNotData(messageInfo);
                return;
            }

            // With the separate-notice flag "01", notice records are split by NoticeType: "00"
            // records feed the result-notification kind and every other type counts for the notice
            // kind; the strip appears only when the current kind has records.
            if ((winType.Equals(Consts.WinTypeNotice) || winType.Equals(Consts.WinTypeBidResultNotice)) && Consts.Instance.HasIsNoticeSeparate() == "01")
            {
                bool isShow = false;
                List<WinResultNotice> winResultNoticeList = new List<WinResultNotice>();
                List<WinResultNotice> bidResultNoiceList = new List<WinResultNotice>();
                // Records with a NoticeType other than "00" or "01" count towards showing the
                // strip here.
                foreach (WinResultNotice wr in _bidNoticeList)
                {
                    if (wr.NoticeType == "00")
                    {
                        bidResultNoiceList.Add(wr);
                    }
                    else
                    {
                        winResultNoticeList.Add(wr);
                    }
                }

                // If the current kind has no records of its own type, the strip stays hidden and
                // the no-data view has been shown.
                if (winType.Equals(Consts.WinTypeNotice) && winResultNoticeList.Count > 0)
                {
                    isShow = true;
                }
                else if (winType.Equals(Consts.WinTypeBidResultNotice) && bidResultNoiceList.Count > 0)
                {
                    isShow = true;
                }

                IsShowPnlBiddingList(isShow, messageInfo);
                if (!isShow)
                {
                    return;
                }
            }
            else
            {
                IsShowPnlBiddingList(true, messageInfo);
            }

            // Sum of tab widths, compared with the strip width below to decide whether the "..."
            // overflow button appears.
            int wCount = 0;
            if (winType.Equals(Consts.WinTypeNotice) || winType.Equals(Consts.WinTypeBidResultNotice))
            {
                // The same NoticeType filter chooses which records become tabs: "00" for result
                // notifications, "01" for notices, all records when the flag is off.
                foreach (WinResultNotice wr in _bidNoticeList)
                {
                    if (Consts.Instance.HasIsNoticeSeparate() == "01")
                    {
                        if (winType.Equals(Consts.WinTypeBidResultNotice))
                        {
                            if (wr.NoticeType == "00")
                            {
                                InitCtrlBiddingName(wr, wr.NoticeTitle, wr.NoticeId, ref wCount);
                            }
                        }
                        else
                        {
                            if (wr.NoticeType == "01")
                            {
                                InitCtrlBiddingName(wr, wr.NoticeTitle, wr.NoticeId, ref wCount);
                            }
                        }
                    }
                    else
                    {
                        InitCtrlBiddingName(wr, wr.NoticeTitle, wr.NoticeId, ref wCount);
                    }
                }

            }
            else
            {
                foreach (BulletinInfo bo in _bulletinList)
                {
                    InitCtrlBiddingName(bo, bo.Title, bo.BulletinId, ref wCount);
                }
            }
            // Example: tabs totalling 900 pixels in a 737-pixel strip show the "..." button; the
            // first menu item is then clicked in code, which loads that record's detail.
            FormController.Instance.ControlInvoke(this, (() =>
                                       {
                                           if (wCount > flpBiddingList.Width)
                                           {
                                               pnlBiddingListMore.Visible = true;
                                           }
                                           // The menu is filled in the same order as the tabs, so
                                           // item 0 is the first record of the filtered list.
                                           if (cmsBiddingListMore.Items.Count > 0)
                                           {
                                               ToolStripItem item = cmsBiddingListMore.Items[0];
                                               cmsBiddingListMore_ItemClicked(cmsBiddingListMore, new ToolStripItemClickedEventArgs(item));
                                           }
                                           pnlLoading.Visible = false;
                                           pnlAttachments.Visible = true;
                                       }));
        }

        /// <summary>
        /// Builds one tab and one menu item for a record: the tab's Name is the record id, its Tag
        /// the record, and both entries share that id so either can select the record.
        /// </summary>
        private void InitCtrlBiddingName(object obj,string title, string id,ref int wCount)
        {
            CtrlBiddingName cbn = new CtrlBiddingName();
            cbn.Tag = obj;
            cbn.Name = id;
            // Removing before adding keeps one subscription per handler.
            cbn.ReturnName -= RefreshBiddingNameStyle;
            cbn.ReturnName += RefreshBiddingNameStyle;
            cbn.ShowFullName -= ShowBiddingFullName;
            cbn.ShowFullName += ShowBiddingFullName;
            cbn.Init(title);
            // The tab's width is read after Init(title) and added to the running total for the
            // overflow check.
            wCount = wCount + cbn.Width;

            // The tab object is created on the calling (loader) thread; only adding it to the
            // strip and creating the menu item run through ControlInvoke.
            FormController.Instance.ControlInvoke(this, (() =>
                                                              {
                                                                  flpBiddingList.Controls.Add(cbn);
                                                                  ToolStripMenuItem tms = new ToolStripMenuItem();
                                                                  tms.Text = title;
                                                                  tms.Name = id;
                                                                  cmsBiddingListMore.Items.Add(tms);
                                                              }));
        }

        /// <summary>
        /// Menu selection path, also used for the first record after a load: shows loading, clears
        /// attachments and PDF area, highlights the matching tab and loads its detail.
        /// </summary>
        private void cmsBiddingListMore_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ShowFormLoading();
            FormController.Instance.ControlInvoke(this, () =>
                                                            {
                                                                flpAttachments.Controls.Clear();
                                                                pnlShow.Controls.Clear();
                                                            });

            // A null item returns with the loading box still shown and the detail area already
            // cleared.
            ToolStripItem item = e.ClickedItem;
            if (item == null)
                return;

            try
            {
                foreach (Control ct in flpBiddingList.Controls)
                {
                    CtrlBiddingName ctrl = ct as CtrlBiddingName;
                    if (ctrl != null)
                    {
                        if (ctrl.Name == item.Name)
                        {
                            ctrl.SetStyle(true);
                            currentBulletinId = ctrl.Name;
                            // Moving the chosen tab to index 0 lays it out first in the strip, so
                            // a record picked from the overflow menu becomes visible.
                            flpBiddingList.Controls.SetChildIndex(ctrl, 0);

                            #region 此处刷新详情按钮
                            if (ctrl.Tag != null)
                            {
                                RefreshBiddingInfo(ctrl.Tag);
                            }
                            #endregion
                        }
                        else
                        {
                            ctrl.SetStyle(false);
                        }
                    }
                }
            }
            catch (Exception emm)
            {
                // A failure while switching hides the loading box and is logged; the rest of the
                // tabs keep their last style.
                HideFormLoading();
                LogHelper.WriteLog("切换中标候选人公示失败", emm);
            }
        }

        /// <summary>
        /// 点击招标相关信息菜单中的一个事件后刷新详情信息
        /// </summary>
        /// <param name="obj"></param>
        private void RefreshBiddingInfo(object obj)
        {
            // The record's exact runtime type decides the branch; a derived type matches neither,
            // leaving the previous record and _pdfFile in place.
            if (obj.GetType().Equals(typeof (BulletinInfo)))
            {
                _currentBulletinInfo = obj as BulletinInfo;
                // The PDF path comes from the title, e.g. title "a/b" gives "a_b.pdf" in the
                // bulletin PDF folder; records with the same title share one cached file.
                _pdfFile = Path.Combine(ApplicationConsts.GetBulletinPdfFilePath(),
                                           ToFileName(_currentBulletinInfo.Title) + ".pdf");
                LogHelper.WriteLog("下载PDF保存路径："+_pdfFile);
            }
            else if (obj.GetType().Equals(typeof(WinResultNotice)))
            {
                _currentWinResultNotice = obj as WinResultNotice;
                _pdfFile = Path.Combine(ApplicationConsts.GetBulletinPdfFilePath(),
                                           ToFileName(_currentWinResultNotice.NoticeTitle) + ".pdf");
                LogHelper.WriteLog("下载PDF保存路径：" + _pdfFile);
            }
            //先判断本地是否已有pdf文件
            if (File.Exists(_pdfFile))
            {
                // A PDF already on disk is shown at once without downloading.
                ShowFile(_pdfFile);
                HideFormLoading();
            }
            else//如果没有则下载
            {
                // The download box replaces the form-wide loading box while the file arrives.
                ShowPdfLoading();
                // _pdfUrl is cleared first and assigned only when the current item has a non-empty
                // URL, so no earlier item's URL is used when DownloadBiddingFile runs.
                _pdfUrl = null;
                if (winType.Equals(Consts.WinTypeNotice) || winType.Equals(Consts.WinTypeBidResultNotice))
                {
                    if (_currentWinResultNotice != null &&
                    !string.IsNullOrEmpty(_currentWinResultNotice.NoticeDownUrl))
                    {
                        _pdfUrl = _currentWinResultNotice.NoticeDownUrl;
                    }
                }
                else
                {
                    if (_currentBulletinInfo != null &&
                    !string.IsNullOrEmpty(_currentBulletinInfo.BulletinFileUrl))
                    {
                        _pdfUrl = _currentBulletinInfo.BulletinFileUrl;
                    }
                }
                // The thread reads _pdfUrl and _pdfFile from the fields, so both are assigned
                // before this call.
                DownloadBiddingFile();
            }

            


            #region 刷新附件
            // Menu items are rebuilt for the new record; the labels were cleared by the caller.
            cmsAttachmentList.Items.Clear();
            if (obj.GetType().Equals(typeof(BulletinInfo)))
            {
                _currentBulletinInfo = obj as BulletinInfo;
                if (_currentBulletinInfo.AttachmentList != null &&
                    _currentBulletinInfo.AttachmentList.Count > 0)
                {
                    //显示附件
                    pnlAttachments.Visible = true;
                    // More than 9 attachments means a two-digit count, so the title label widens
                    // from 80 to 90 pixels; centred in the 100-pixel title panel it sits at x=5.
                    if (_currentBulletinInfo.AttachmentList.Count > 9)
                    {
                        lblAttachmentTitle.Size = new Size(90, lblAttachmentTitle.Height);
                    }
                    // Centring uses integer division, e.g. (100 - 80) / 2 = 10 and (40 - 17) / 2 =
                    // 11.
                    lblAttachmentTitle.Location =
                        new Point((pnlAttachmentTitle.Width - lblAttachmentTitle.Width)/2,
                                  (pnlAttachmentTitle.Height - lblAttachmentTitle.Height)/2);
                    lang = "附件({0}个)";
                    lblAttachmentTitle.Text = string.Format(Consts.GetLangHelperInstance().GetValueByKey("lblAttachmentTitle", ref lang), _currentBulletinInfo.AttachmentList.Count.ToString());
                    foreach (AttachmentFile af in _currentBulletinInfo.AttachmentList)
                    {

                        // One clickable label per attachment, with the file-type icon left and the
                        // name right.
                        Label lbl = new Label();
                        lbl.ImageAlign = ContentAlignment.MiddleLeft;
                        lbl.TextAlign = ContentAlignment.MiddleRight;
                        // Path.GetExtension keeps the leading dot, e.g. ".docx", which is what the
                        // icon lookup receives.
                        lbl.Image = GetSystemIcon(Path.GetExtension(af.Name));
                        lbl.Cursor = Cursors.Hand;
                        // The name is measured with the form's font so the label can be sized to
                        // fit it.
                        Graphics g2 = lbl.CreateGraphics();
                        SizeF siz = g2.MeasureString(af.Name, this.Font);
                        lbl.AutoSize = false;
                        lbl.Text = af.Name;

                        lbl.Name = af.Id;
                        lbl.Tag = af;
                        lbl.Click -= ShowAttachment;
                        lbl.Click += ShowAttachment;
                        // Width is text plus icon plus 10 pixels, rounded by Convert.ToInt32; a
                        // 120.4-pixel name with a 16-pixel icon gives 146.
                        lbl.Width = Convert.ToInt32(siz.Width + lbl.Image.Width + 10);
                        g2.Dispose();
                        flpAttachments.Controls.Add(lbl);

                        // Vertical offset for a 40-pixel panel: a 23-pixel label gives (40 - 23) /
                        // 2 = 8.
                        lbl.Location = new Point(lbl.Location.X, (pnlAttachments.Height - lbl.Height) / 2);

                        #region 顺带着把附件列表生成了
                        // The menu item copies the label's Name and Tag, so the label click and
                        // the "..." menu reach the same attachment through
                        // cmsAttachmentList_ItemClicked.
                        ToolStripMenuItem tsmi = new ToolStripMenuItem();
                        tsmi.Text = af.Name;
                        tsmi.Name = af.Id;
                        tsmi.Tag = af;
                        cmsAttachmentList.Items.Add(tsmi);
                        #endregion
                    }
                }

            }else if (obj.GetType().Equals(typeof (WinResultNotice)))
            {
                // Same attachment layout for notice records, reading the notice's attachment list.
                _currentWinResultNotice = obj as WinResultNotice;
                if (_currentWinResultNotice.AttachmentList != null &&
                    _currentWinResultNotice.AttachmentList.Count > 0)
                {
                    //显示附件
                    pnlAttachments.Visible = true;
                    // Same widening for two-digit counts as for bulletin records.
                    if (_currentWinResultNotice.AttachmentList.Count > 9)
                    {
                        lblAttachmentTitle.Size = new Size(90, lblAttachmentTitle.Height);
                    }
                    lblAttachmentTitle.Location =
                        new Point((pnlAttachmentTitle.Width - lblAttachmentTitle.Width)/2,
                                  (pnlAttachmentTitle.Height - lblAttachmentTitle.Height)/2);
                    lang = "附件({0}个)";
                    lblAttachmentTitle.Text = string.Format(Consts.GetLangHelperInstance().GetValueByKey("lblAttachmentTitle", ref lang),_currentWinResultNotice.AttachmentList.Count.ToString());
                    foreach (AttachmentFile af in _currentWinResultNotice.AttachmentList)
                    {

                        Label lbl = new Label();
                        lbl.ImageAlign = ContentAlignment.MiddleLeft;
                        lbl.TextAlign = ContentAlignment.MiddleRight;
                        lbl.Image = GetSystemIcon(Path.GetExtension(af.Name));
                        lbl.Cursor = Cursors.Hand;
                        Graphics g2 = lbl.CreateGraphics();
                        SizeF siz = g2.MeasureString(af.Name, this.Font);
                        lbl.AutoSize = false;
                        lbl.Text = af.Name;

                        lbl.Name = af.Id;
                        lbl.Tag = af;
                        lbl.Click -= ShowAttachment;
                        lbl.Click += ShowAttachment;
                        lbl.Width = Convert.ToInt32(siz.Width + lbl.Image.Width + 10);
                        g2.Dispose();
                        flpAttachments.Controls.Add(lbl);

                        lbl.Location = new Point(lbl.Location.X, (pnlAttachments.Height - lbl.Height) / 2);

                        #region 顺带着把附件列表生成了
                        ToolStripMenuItem tsmi = new ToolStripMenuItem();
                        tsmi.Text = af.Name;
                        tsmi.Name = af.Id;
                        tsmi.Tag = af;
                        cmsAttachmentList.Items.Add(tsmi);
                        #endregion
                    }
                }
            }


            #endregion

            // Countdown and objection panels are built only for the candidate kind, after the PDF
            // and attachments are under way.
            if (winType.Equals(Consts.WinTypeCndidate))
            {
                #region 刷新倒计时,提出异议和问题列表
                InitTime();
                InitClarify();
                #endregion
            }
        }

        /// <summary>
        /// 异步下载PDF
        /// </summary>
        private void DownloadBiddingFile()
        {
            // Each call starts its own background thread; earlier PDF downloads are not stopped.
            Thread thr = new Thread(DownloadPdfFile);
            thr.IsBackground = true;
            thr.Start();
        }

        private void DownloadPdfFile(object obj)
        {
            try
            {
                // The download is built from the current URL, target path and the logged-in
                // account's access token.
                IDownloadFile downFileInfo = FileController.Instance.GetDownloadFileInf(_pdfUrl, _pdfFile,
                                                                                      Consts.MeberShip.LoginAccount.AccessToken);
                // Removing before adding keeps one subscription each on the returned download
                // object.
                downFileInfo.FileTranOver -= BiddingInfoFileTranOver;
                downFileInfo.FileTransferException -= BiddingInfoFileTransferException;
                downFileInfo.FileTranOver += BiddingInfoFileTranOver;
                downFileInfo.FileTransferException += BiddingInfoFileTransferException;
                LogHelper.WriteLog("定标——开始下载文件...");
                // Completion and failure are reported through the two handlers attached above.
                downFileInfo.DownFile();
            }
            catch (Exception ex)
            {
                HidePdfLoading();
                LogHelper.WriteLog("定标——下载PDF失败"+ex.Message, ex);
            }
        }

        private void BiddingInfoFileTransferException(object sender, Exception exception, ref bool abort)
        {
            // A form without a window (a hidden tab's, or one closed meanwhile) takes no Invoke.
            if (this.IsHandleCreated)
                this.Invoke(new MethodInvoker(HidePdfLoading));
            // The abort flag passed by ref is left as the transfer set it.
            LogHelper.WriteLog("定标——下载PDF失败", exception);
        }

        /// <summary>
        /// Completion callback: on the form's thread it hides the download box and shows the saved
        /// file.
        /// </summary>
        private void BiddingInfoFileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            LogHelper.WriteLog("定标——下载PDF已完成...");
            if (this.IsHandleCreated)
                this.Invoke(new MethodInvoker(() =>
                {
                    HidePdfLoading();
                    ShowFile(fileName);
                }));
            // Only the notice kind reports receipt, using the notice selected at completion time.
            if (winType.Equals(Consts.WinTypeNotice))
            {
                WinCandidateInfoController.Instance.ReceiveTenderNotice(_currentWinResultNotice.NoticeId);
            }
        }

        /// <summary>
        /// Swaps the form-wide loading box for the download box and centres it in the PDF area.
        /// </summary>
        private void ShowPdfLoading()
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                pnlFormLoading.Visible = false;
                pnlLoading.Visible = true;
                pnlLoading.BringToFront();
                // With the designer sizes, (789 - 200) / 2 = 294 and (543 - 100) / 2 = 221,
                // integer division dropping the half pixel.
                pnlLoading.Location = new Point((pnlShow.Width - pnlLoading.Width) / 2, (pnlShow.Height - pnlLoading.Height) / 2);
            });

        }

        /// <summary>
        /// Hides only the download box; the form-wide loading box is left as it is.
        /// </summary>
        private void HidePdfLoading()
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                pnlLoading.Visible = false;
            });
        }

        /// <summary>
        /// Swaps the download box for the form-wide loading box and centres it in the PDF area.
        /// </summary>
        private void ShowFormLoading()
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                pnlFormLoading.Visible = true;
                pnlLoading.Visible = false;
                pnlFormLoading.BringToFront();
                // With the designer sizes, (789 - 205) / 2 = 292 and (543 - 48) / 2 = 247.
                pnlFormLoading.Location = new Point((pnlShow.Width - pnlFormLoading.Width) / 2, (pnlShow.Height - pnlFormLoading.Height) / 2);
            });

        }

        /// <summary>
        /// Hides only the form-wide loading box.
        /// </summary>
        private void HideFormLoading()
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                pnlFormLoading.Visible = false;
            });
        }

        /// <summary>
        /// 附件相关管理开始
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblAttachmentMore_Click(object sender, EventArgs e)
        {
            // Pops the attachment menu at the "..." label.
            ContextMenuDecorate.PopContextMenu(sender as Control, cmsAttachmentList);
        }

        /// <summary>
        /// Wired to both the "..." panel and its label, so a click anywhere in that area opens the
        /// tab menu.
        /// </summary>
        private void lblBiddingListMore_Click(object sender, EventArgs e)
        {
            ContextMenuDecorate.PopContextMenu(sender as Control, cmsBiddingListMore);
        }

        /// <summary>
        /// Name of the attachment last clicked or exported; the download callback uses it in its
        /// success text because it receives only a path.
        /// </summary>
        string attachmentName = "";
        /// <summary>
        /// Attachment selection: finds the label for the item, looks for a local copy by name,
        /// record id and extension, downloads it when missing, and otherwise exports or opens it at
        /// once.
        /// </summary>
        private void cmsAttachmentList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripItem item = e.ClickedItem;
            if (item == null)
                return;
            foreach (Control ct in flpAttachments.Controls)
            {
                if (ct.Name == item.Name)
                {
                    // The chosen label is moved to the front of the attachment row.
                    flpAttachments.Controls.SetChildIndex(ct, 0);
                    AttachmentFile af = ct.Tag as AttachmentFile;
                    if (string.IsNullOrEmpty(currentBulletinId))
                    {
                        // Before any tab has set an id, the first tab in the strip supplies it.
                        currentBulletinId = (flpBiddingList.Controls[0] as CtrlBiddingName).Name;
                    }
                    if (af != null)
                    {
                        attachmentName = af.Name;
                        // An empty path means no local copy; a non-empty one is exported or opened
                        // straight away.
                        string attachFilePath = WinCandidateInfoController.Instance.GetBulletinFileById(af.Name, currentBulletinId,
                                                                                          af.Ext);
                        #region 下载附件后打开
                        //文件不存在时需要先下载
                        if (string.IsNullOrEmpty(attachFilePath))
                        {
                            if (tt1 == null)
                            {
                                tt1 = new ToolTip();
                            }
                            cil = ct;
                            // A new controller per download; its finish and failure events lead to
                            // AttachmentFileTransOver and AttachmentFileTransException.
                            FileController fc = new FileController();
                            fc.TransException -= AttachmentFileTransException;
                            fc.TransException += AttachmentFileTransException;

                            fc.TransOver -= AttachmentFileTransOver;
                            fc.TransOver += AttachmentFileTransOver;
                            // Target is attachment root + record id + "\" + name + "." +
                            // extension, e.g. "B1\a_b.pdf" for name "a/b" and extension "pdf"; the
                            // extension is joined after an added dot.
                            string filePath = ApplicationConsts.GetBiddingAttachmentFile() +
                                              currentBulletinId + "\\" +
                                              ToFileName(af.Name) + "." +
                                              ToFileName(af.Ext);
                            fc.DownloadFile(filePath, af.DownloadUrl);
                        }
                        else
                        {
                            // Export flag "01" copies the file through ExportController and offers
                            // its folder; otherwise PDFs open in FrmShowPDF and other files
                            // through the shell.
                            if (Consts.Instance.HasAttachmentsExportFunction() == "01")
                            {
                                string json;
                                string resultFileFolder;
                                // A false result with empty json shows no message.
                                if (!ExportController.Instance.ExportFile(attachFilePath, out json, out resultFileFolder, null))
                                {
                                    if (!string.IsNullOrEmpty(json))
                                    {
                                        lang = "导出文件发生错误";
                                        lang1 = "提示";
                                        MessageBox.Show(this, Consts.GetLangHelperInstance().GetValueByKey("OutputFileFailed",ref lang), Consts.GetLangHelperInstance().GetValueByKey("Promote",ref lang1));
                                        LogHelper.WriteLog(json);
                                    }
                                }
                                else
                                {
                                    lang = "已经成功为您导出了";
                                    lang1 = "，是否打开目录查看？";
                                    string content = Consts.GetLangHelperInstance().GetValueByKey("OutputForYouSucceeded",ref lang) + af.Name + Consts.GetLangHelperInstance().GetValueByKey("OpenItOrNot",ref lang1);
                                    lang = "导出文件成功!";
                                    string title = Consts.GetLangHelperInstance().GetValueByKey("OutputFileSucceeded",ref lang);
                                    // Answering Yes opens the export folder; a failure to open it
                                    // is shown and logged.
                                    if (MessageBox.Show(content, title, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) ==
                                        DialogResult.Yes)
                                    {
                                        try
                                        {
                                            Process.Start(resultFileFolder);
                                            LogHelper.WriteLog("导出文件成功路径为：" + resultFileFolder);
                                        }
                                        catch (Exception exx)
                                        {
                                            lang = "打开附件目录失败!";
                                            MessageBox.Show(this, Consts.GetLangHelperInstance().GetValueByKey("OpenAttachmentFailed",ref lang));
                                            LogHelper.WriteLog("打开附件目录失败", exx);
                                        }
                                    }
                                    try
                                    {
                                        // The exported copy is then opened from the export folder
                                        // whatever the answer was.
                                        Process.Start(Path.Combine(resultFileFolder, Path.GetFileName(attachFilePath)));
                                        LogHelper.WriteLog("附件打开失败");
                                    }
                                    catch (Exception ex)
                                    {
                                        lang = "打开附件失败!";
                                        MessageBox.Show(this, Consts.GetLangHelperInstance().GetValueByKey("OpenAttachmentFailed",ref lang));
                                        LogHelper.WriteLog("附件打开失败", ex);
                                    }
                                }
                            }
                            else
                            {
                                // Extension comparison is lower-cased, so ".PDF" also opens in the
                                // built-in viewer.
                                if (Path.GetExtension(attachFilePath).ToLower() == ".pdf")
                                {
                                    // Shown modally with the parent form as owner.
                                    FrmShowPDF ff = new FrmShowPDF(attachFilePath);
                                    ff.ShowDialog(ParentForm);
                                }
                                else
                                {
                                    try
                                    {
                                        Process.Start(attachFilePath);
                                    }
                                    catch (Exception ex)
                                    {
                                        lang = "打开附件失败!";
                                        MessageBox.Show(this, Consts.GetLangHelperInstance().GetValueByKey("OpenAttachmentFailed",ref lang));
                                        LogHelper.WriteLog("下载附件后打开失败", ex);
                                    }
                                }
                            }
                        }
                        #endregion
                    }
                    break;
                }
            }
        }
        ToolTip tt1 = null;

        Control cil = null;

        void AttachmentFileTransOver(object sender, string fileName, string url, ref object responseData)
        {
            // Download finished: the work is marshalled to the form's thread with Invoke, which
            // blocks the transfer's thread until the delegate, message boxes included, returns.
            System.Windows.Forms.MethodInvoker md =new MethodInvoker(delegate
              {
                  if (tt != null)
                  {
                      tt.Dispose();
                      tt = null;
                  }
                  // The flag value "01" with fewer collected paths than exportCount means the file
                  // belongs to a batch export started by lblExport_Click. Otherwise it is a single
                  // attachment to export or open.
                  if (Consts.Instance.HasIsExportCarryAttachment() != "01" || filesPathList.Count >= exportCount)
                  {
                      // Single-file path, identical to the branch used when the attachment was
                      // already local.
                      if (Consts.Instance.HasAttachmentsExportFunction() == "01")
                      {
                          string json;
                          string resultFileFolder;
                          if (!ExportController.Instance.ExportFile(fileName, out json, out resultFileFolder, null))
                          {
                              if (!string.IsNullOrEmpty(json))
                              {
                                  lang = "导出文件发生错误";
                                  lang1 = "提示";
                                  MessageBox.Show(this, Consts.GetLangHelperInstance().GetValueByKey("OutputFileFailed",ref lang), Consts.GetLangHelperInstance().GetValueByKey("Promote",ref lang1));
                                  LogHelper.WriteLog(json);
                              }
                          }
                          else
                          {
                              lang = "已经成功为您导出了";
                              lang1 = "，是否打开目录查看？";
                              // The message names attachmentName, which was set when the
                              // attachment was clicked or queued for export.
                              string content = Consts.GetLangHelperInstance().GetValueByKey("OutputForYouSucceeded",ref lang) + attachmentName +Consts.GetLangHelperInstance().GetValueByKey("OpenItOrNot",ref lang1);
                              lang = "导出文件成功!";
                              string title = Consts.GetLangHelperInstance().GetValueByKey("OutputFileSucceeded",ref lang);
                              if (MessageBox.Show(content, title, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) ==
                                  DialogResult.Yes)
                              {
                                  try
                                  {
                                      Process.Start(resultFileFolder);
                                      LogHelper.WriteLog("导出文件成功路径为：" + resultFileFolder);
                                  }
                                  catch (Exception exx)
                                  {
                                      lang = "打开附件失败!";
                                      MessageBox.Show(this, Consts.GetLangHelperInstance().GetValueByKey("OpenAttachmentFailed",ref lang));
                                      LogHelper.WriteLog("下载附件后打开失败", exx);
                                  }
                              }
                              try
                              {
                                  // The exported copy is opened from the export folder after the
                                  // folder prompt.
                                  Process.Start(Path.Combine(resultFileFolder, Path.GetFileName(fileName)));
                                  LogHelper.WriteLog("附件打开失败");
                              }
                              catch (Exception ex)
                              {
                                  lang = "打开附件失败!";
                                  MessageBox.Show(this, Consts.GetLangHelperInstance().GetValueByKey("OpenAttachmentFailed",ref lang));
                                  LogHelper.WriteLog("附件打开失败",ex);
                              }
                          }
                      }
                      else
                      {
                          // Without the export flag the file is opened directly, PDFs in
                          // FrmShowPDF.
                          if (Path.GetExtension(fileName).ToLower() == ".pdf")
                          {
                              FrmShowPDF ff = new FrmShowPDF(fileName);
                              ff.ShowDialog(ParentForm);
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
                                  MessageBox.Show(this, Consts.GetLangHelperInstance().GetValueByKey("OpenAttachmentFailed",ref lang));
                                  LogHelper.WriteLog("下载附件后打开失败", ex);
                              }
                          }
                      }
                  }
                  else
                  {
                      // Batch path: the finished file joins the list; reaching exportCount ends
                      // the wait. Example: 4 expected, PDF and one local file added at click, two
                      // downloads make it 4.
                      filesPathList.Add(fileName);
                      if (filesPathList.Count == exportCount)
                      {
                          // Already on the form's thread; loading is hidden, controls re-enabled
                          // and every collected file exported together.
                          FormController.Instance.ControlInvoke(this, () =>
                             {
                                 pnlLoading.Visible = false;
                                 SetEnabled(true);
                                 ExportFiles();
                             });
                         
                      }
                  }
              });
            this.Invoke(md);
        }

        /// <summary>
        /// Download failed: hides the tooltip and loading box on the form's thread, names the file
        /// in a message and, in batch mode, stops waiting for it.
        /// </summary>
        private void AttachmentFileTransException(object sender, Exception exception, ref bool abort)
        {
            try
            {
                this.Invoke(new MethodInvoker(delegate
                    {
                        if (tt != null)
                        {
                            tt.Dispose();
                            tt = null;
                        }
                        pnlLoading.Visible = false;
                    }));

                // The sender is cast to DownloadTask; any other sender leaves the name null and
                // the message starts with the failure text.
                DownloadTask dt = sender as DownloadTask;
                string filename = null;
                if (dt != null)
                {
                    // Name from the save path, e.g. "...\B1\a_b.pdf.temp" → "a_b.pdf.temp" →
                    // "a_b.pdf" → "a_b".
                    int index = dt.SaveFileName.LastIndexOf("\\");
                    filename = dt.SaveFileName.Remove(0, index + 1);
                    filename = filename.Replace(".temp", "");
                    index = filename.LastIndexOf(".");
                    filename = filename.Remove(index, filename.Length - index);
                }
                lang = "文件下载失败，请重试！";
                // The message box is opened from this callback's thread with the form as owner.
                MessageBox.Show(this, filename + Consts.GetLangHelperInstance().GetValueByKey("DownloadFileFailed",ref lang) + Environment.NewLine + "(" + exception.Message + ")");
                LogHelper.WriteLog("中标候选人公示附件下载失败", exception);
                // In batch mode the failed file is no longer awaited: 4 expected with 3 collected
                // drops to 3, which equals the count, so the export runs with what arrived.
                if (Consts.Instance.HasIsExportCarryAttachment() == "01")
                {
                    bool exportReady = false;
                    this.Invoke(new MethodInvoker(delegate
                    {
                        // The count is changed and compared on the form's thread, the same thread
                        // that adds downloaded paths, so the two do not interleave.
                        exportCount--;
                        exportReady = filesPathList.Count == exportCount;
                    }));
                    if (exportReady)
                    {
                        FormController.Instance.ControlInvoke(this, () =>
                        {
                            pnlLoading.Visible = false;
                            SetEnabled(true);
                            ExportFiles();
                        });

                    }
                }
            }
            catch (Exception)
            {
                // If anything above throws, a generic failure text without the file name is shown
                // and the loading box and controls are restored.
                lang = "文件下载失败，请重试！";
                MessageBox.Show(this, Consts.GetLangHelperInstance().GetValueByKey("DownloadFileFailed",ref lang) + Environment.NewLine + "(" + exception.Message + ")");
                LogHelper.WriteLog("中标候选人公示附件下载失败", exception);
                FormController.Instance.ControlInvoke(this, () =>
                {
                    pnlLoading.Visible = false;
                    SetEnabled(true);
                });
            }

        }
        #region 显示文件

        /// <summary>
        /// 显示指定路径的文件
        /// </summary>
        /// <param name="fPath"></param>
        private void ShowFile(string fPath)
        {
            // The path as given: lower-cased it names no file where file names keep their case (Mono on Linux).
            if (File.Exists(fPath))
            {
                // Runs only when the file exists; the viewer is created if needed, export is
                // enabled and the same viewer instance is reloaded and placed in the PDF area.
                FormController.Instance.ControlInvoke(this, () =>
                {
                    if (PDFShow == null)
                    {
                        PDFShow = new CtrlPDFPreview();
                    }
                    lblExport.Enabled = true;
                    PDFShow.Dock = DockStyle.Fill;
                    PDFShow.LoadPDFFile(fPath);
                    // Adding a control already in the collection keeps a single viewer child.
                    pnlShow.Controls.Add(PDFShow);
                });
            }
        }
        #endregion

        /// <summary>
        /// Keeps both loading boxes centred in the PDF area when it resizes.
        /// </summary>
        private void pnlShow_SizeChanged(object sender, EventArgs e)
        {
            pnlLoading.Location = new Point((pnlShow.Width - pnlLoading.Width) / 2, (pnlShow.Height - pnlLoading.Height) / 2);
            pnlFormLoading.Location = new Point((pnlShow.Width - pnlFormLoading.Width) / 2, (pnlShow.Height - pnlFormLoading.Height) / 2);
        }

        private void flpBiddingList_MouseHover(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only messages addressed to this form's own window are examined; every case ends in
        /// break, so all messages go on to base.WndProc unchanged.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if (m.HWnd == this.Handle)
            {
                switch (m.Msg)
                {
                    case WM_PARENTNOTIFY:
                        {
                            if (pnlChangeList != null &&
                                !pnlChangeList.RectangleToScreen(pnlChangeList.ClientRectangle).Contains(MousePosition))
                            {
                            }
                        }
                        break;
                    case WM_LBUTTONDOWN:
                        break;
                    case WM_LBUTTONUP:
                        break;
                    case WM_RBUTTONDOWN:
                        break;
                    case WM_RBUTTONUP:
                        break;
                    default:
                        break;
                }
            }

            //对消息进行处理后 调用基类的WndProc函数将其余工作返回系统来处理
            base.WndProc(ref m);
        }

        #region 异议相关

        /// <summary>
        /// Rebuilds the objection list from the plugin.
        /// </summary>
        private void lblObjection_Click(object sender, EventArgs e)
        {
            InitClarify();
        }

        /// <summary>
        /// Back from the submit form: the form and the back label are hidden and the countdown
        /// shown again.
        /// </summary>
        private void lblBack_Click(object sender, EventArgs e)
        {
            lblBack.Visible = false;
            _submitControl.Visible = false;
            pnlTime.Visible = true;
        }

        #endregion

        /// <summary>
        /// Mono's Control.OnEnabledChanged repaints through Refresh(), which this form overrides to reload:
        /// while the enabled state changes (a modal box opens or closes anywhere) Refresh only repaints, as
        /// .NET does there.
        /// </summary>
        private bool enabledChanging = false;
        /// <summary>
        /// The flag is raised only for the duration of the base call, and finally clears it even if
        /// the base call throws.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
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

        /// <summary>
        /// Reload entry used by the refresh label and as the retry action of the warning and
        /// no-data views; during an enabled-state change it only repaints.
        /// </summary>
        public override void Refresh()
        {
            if (enabledChanging)
            {
                base.Refresh();
                return;
            }
            // Any running load is aborted first, then a fresh background load starts.
            if (thr != null)
            {
                thr.Abort();
            }
            thr = new Thread(GetBulletinInfos);
            thr.IsBackground = true;
            thr.Start();
        }

        #region 右边部分的显示和隐藏
        /// <summary>
        /// Toggles the right panel between 1 pixel (collapsed) and 340, swaps the icon and re-glues
        /// the toggle to the panel's left edge; expanded at x=791 with a 27-wide toggle gives x=763
        /// and y=(584 - 50) / 2 = 267.
        /// </summary>
        private void lblShowHide_Click(object sender, EventArgs e)
        {
            // A width of 1 counts as collapsed; docked right in the 1131-pixel detail panel it
            // starts at 1130, so the toggle moves to 1102.
            if (pnlRight.Width > 1)
            {
                pnlRight.Width = 1;
                lblShowHide.Image = Properties.Resources.backsecond2;
            }
            else
            {
                pnlRight.Width = 340;
                lblShowHide.Image = Properties.Resources.zhedie;
            }
            pnlShowHide.Location = new Point(pnlRight.Location.X - pnlShowHide.Width - 1, (pnlRight.Height - pnlShowHide.Height) / 2);

        }

        /// <summary>
        /// Hover widens the toggle to 57 pixels and shows "collapse" or "expand" text for the
        /// current state; the SizeChanged handler moves it so it grows leftwards, e.g. to 791 - 57
        /// - 1 = 733.
        /// </summary>
        private void lblShowHide_MouseEnter(object sender, EventArgs e)
        {
            if (pnlRight.Width > 1)
            {
                lblShowHide.Image = Properties.Resources.zhedie;
                lblShowHide.Text = Consts.GetLangHelperInstance().GetValueByKey("shouqi", "收起 ");
            }
            else
            {
                lblShowHide.Image = Properties.Resources.backsecond2;
                lblShowHide.Text = Consts.GetLangHelperInstance().GetValueByKey("zhankai", "展开 ");
            }
            pnlShowHide.Width = 57;
        }

        /// <summary>
        /// Leaving the toggle clears its text and shrinks it back to 27 pixels.
        /// </summary>
        private void lblShowHide_MouseLeave(object sender, EventArgs e)
        {
            lblShowHide.Text = "";
            pnlShowHide.Width = 27;
        }

        /// <summary>
        /// Keeps the toggle 1 pixel left of the right panel and vertically centred on it whenever
        /// the toggle's size changes.
        /// </summary>
        private void pnlShowHide_SizeChanged(object sender, EventArgs e)
        {
            pnlShowHide.Location = new Point(pnlRight.Location.X - pnlShowHide.Width - 1, (pnlRight.Height - pnlShowHide.Height) / 2);
        }
        #endregion
        /// <summary>
        /// Same placement whenever the right panel's size changes, e.g. after collapse or expand.
        /// </summary>
        private void pnlRight_SizeChanged(object sender, EventArgs e)
        {
            pnlShowHide.Location = new Point(pnlRight.Location.X - pnlShowHide.Width - 1, (pnlRight.Height - pnlShowHide.Height) / 2);
        }

        /// <summary>
        /// Export: with the carry-attachment flag "01" the PDF and every notice attachment are
        /// gathered, downloading missing ones, and exported together; otherwise only the PDF is
        /// exported.
        /// </summary>
        private void lblExport_Click(object sender, EventArgs e)
        {
            try
            {
                if (Consts.Instance.HasIsExportCarryAttachment() == "01")    //导出定标信息是否携带附件
                {
                    // A non-empty _pdfFile only means a path was built for the current record, not
                    // that the file is on disk.
                    if (!string.IsNullOrEmpty(_pdfFile) || (_currentWinResultNotice != null && _currentWinResultNotice.AttachmentList.Count > 0))
                    {
                        // Refresh, export and attachment labels stop responding until the batch
                        // ends.
                        SetEnabled(false);
                        filesPathList = new List<string>();
                        exportCount = 0;
                        if (!string.IsNullOrEmpty(_pdfFile))
                        {
                            // The PDF counts as one file; notice attachments add to it, e.g. 1 + 3
                            // = 4. Attachments of bulletin records are not counted here.
                            exportCount = 1;
                        }
                        if (_currentWinResultNotice != null)
                        {
                            if (_currentWinResultNotice.AttachmentList.Count > 0)
                            {
                                exportCount += _currentWinResultNotice.AttachmentList.Count;
                            }
                        }
                        FormController.Instance.ControlInvoke(this, () =>
                        {
                            lblLoading.Text = "文件导出中，请稍后...";
                            pnlLoading.Visible = true;
                        });
                        if (!string.IsNullOrEmpty(_pdfFile))
                        {
                            filesPathList.Add(_pdfFile);
                            // With only the PDF expected, the export runs at once and the method
                            // returns.
                            if (filesPathList.Count == exportCount)
                            {
                                pnlLoading.Visible = false;
                                SetEnabled(true);
                                ExportFiles();
                                return;
                            }
                        }
                        if (_currentWinResultNotice != null)
                        {
                            if (_currentWinResultNotice.AttachmentList.Count > 0)
                            {
                                foreach (AttachmentFile af in _currentWinResultNotice.AttachmentList)
                                {
                                    if (string.IsNullOrEmpty(currentBulletinId))
                                    {
                                        // Before any tab has set an id, the first tab in the strip
                                        // supplies it.
                                        currentBulletinId = (flpBiddingList.Controls[0] as CtrlBiddingName).Name;
                                    }
                                    attachmentName = af.Name;
                                    string attachFilePath = WinCandidateInfoController.Instance.GetBulletinFileById(af.Name, currentBulletinId, af.Ext);
                                    // Missing attachments are downloaded and reach filesPathList
                                    // through AttachmentFileTransOver.
                                    if (string.IsNullOrEmpty(attachFilePath))
                                    {
                                        FileController fc = new FileController();
                                        fc.TransException -= AttachmentFileTransException;
                                        fc.TransException += AttachmentFileTransException;

                                        fc.TransOver -= AttachmentFileTransOver;
                                        fc.TransOver += AttachmentFileTransOver;
                                        string filePath = ApplicationConsts.GetBiddingAttachmentFile() +
                                                          currentBulletinId + "\\" +
                                                          ToFileName(af.Name) + "." +
                                                          ToFileName(af.Ext);
                                        fc.DownloadFile(filePath, af.DownloadUrl);
                                    }
                                    else
                                    {
                                        filesPathList.Add(attachFilePath);
                                        // If every attachment was already local, the last one
                                        // added triggers the export inside this loop.
                                        if (filesPathList.Count == exportCount)
                                        {
                                            pnlLoading.Visible = false;
                                            SetEnabled(true);
                                            ExportFiles();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Single export of the PDF path; an empty path shows the "PDF not found"
                    // message instead.
                    if (!string.IsNullOrEmpty(_pdfFile))
                    {
                        string json;
                        string resultFileFolder;
                        if (!ExportController.Instance.ExportFile(_pdfFile, out json, out resultFileFolder, null))
                        {
                            if (!string.IsNullOrEmpty(json))
                            {
                                lang = "导出文件发生错误";
                                lang1 = "提示";
                                MessageBox.Show(this,Consts.GetLangHelperInstance().GetValueByKey("OutputFileFailed",ref lang),Consts.GetLangHelperInstance().GetValueByKey("Promote",ref lang1));
                                LogHelper.WriteLog(json);
                            }
                        }
                        else
                        {
                            lang = "已经成功为您导出了";
                            lang1 = "，是否打开目录查看？";
                            // The success text names the header title rather than the file.
                            string content = Consts.GetLangHelperInstance().GetValueByKey("OutputForYouSucceeded",ref lang) + lblTitle.Text + Consts.GetLangHelperInstance().GetValueByKey("OpenItOrNot",ref lang1);
                            lang = "导出文件成功!";
                            string title = Consts.GetLangHelperInstance().GetValueByKey("OutputFileSucceeded",ref lang);
                            if (MessageBox.Show(content, title, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) ==
                                DialogResult.Yes)
                            {
                                Process.Start(resultFileFolder);
                                LogHelper.WriteLog("导出文件成功路径为：" + resultFileFolder);
                            }
                        }
                    }
                    else
                    {
                        lang = "PDF文件不存在!";
                        lang1 = "提示";
                        MessageBox.Show(this, Consts.GetLangHelperInstance().GetValueByKey("NotFoundPDF",ref lang), Consts.GetLangHelperInstance().GetValueByKey("Promote",ref lang1));
                        LogHelper.WriteLog("PDF文件不存在！");
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure re-enables the controls and shows the exception message.
                SetEnabled(true);
                lang1 = "提示";
                MessageBox.Show(this, ex.Message, Consts.GetLangHelperInstance().GetValueByKey("Promote",ref lang1));
                LogHelper.WriteLog("导出" + _titleStr + "出现错误", ex);

            }

        }

        /// <summary>
        /// Reload through the overridden Refresh.
        /// </summary>
        private void lblRefresh_Click(object sender, EventArgs e)
        {
            Refresh();
        }

        #region 国际化
        /// <summary>
        /// Reads each label's text by language key, falling back to the Chinese default written
        /// beside it.
        /// </summary>
        public void LanguageInitialize()
        {
            lblRefresh.Text = Consts.GetLangHelperInstance().GetValueByKey("shuaxin","刷新");
            lblExport.Text = Consts.GetLangHelperInstance().GetValueByKey("daochu","导出");
            lblBack.Text = Consts.GetLangHelperInstance().GetValueByKey("fanhui","返回");
            labelRound1.Text = Consts.GetLangHelperInstance().GetValueByKey("tichuyiyi","提出异议");
            lblObjection.Text = Consts.GetLangHelperInstance().GetValueByKey("yiyi","异议");
        }

        /// <summary>
        /// Exports every collected path in one call with an empty second argument; an empty list
        /// does nothing, and a false result with empty json shows no message.
        /// </summary>
        void ExportFiles()
        {
            if (filesPathList.Count > 0)
            {
                string[] filesPath = filesPathList.ToArray();
                string json = null;
                string resultFileFolder = null;
                if (ExportController.Instance.ExportFiles(filesPath, "", out json, out resultFileFolder, (List<string>)null))
                {
                    if (MessageBox.Show("已经成功为您导出了文件是否打开目录查看？", Consts.GetLangHelperInstance().GetValueByKey("OutputFileSucceeded",ref lang), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) ==
                  DialogResult.Yes)
                    {
                        Process.Start(resultFileFolder);
                        LogHelper.WriteLog("导出文件成功路径为：" + resultFileFolder);
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(json))
                    {
                        MessageBox.Show("导出文件失败：" + json);
                        LogHelper.WriteLog("导出文件失败：" + json);
                    }
                }
            }
        }

        /// <summary>
        /// Turns refresh, export and every attachment label off or on together around a batch
        /// export.
        /// </summary>
        void SetEnabled(bool enabled)
        {
            lblRefresh.Enabled = enabled;
            lblExport.Enabled = enabled;
            foreach (Control ct in flpAttachments.Controls)
            {
                ct.Enabled = enabled;
            }
        }
        #endregion
    }
}
