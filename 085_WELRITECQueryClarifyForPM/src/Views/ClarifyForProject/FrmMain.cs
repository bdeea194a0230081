/*
 * Shows a project's clarification material as a page embedded in a host window, with three tabs:
 * the user's own questions, clarification addenda and bid-document clarifications. Init sets up
 * the shared state: the pack filter menu, the pager and the first page settings. In one config
 * mode it also hides every tab but the addenda and loads them at once. A tab switch, pack choice,
 * page change or refresh resets pageInfo as needed, then starts one background thread that fetches
 * a page through ObjectionClarifyController and hands the result back to pnlMainShowQuestions
 * through FormController.ControlInvoke. Only one worker runs at a time, because each start aborts
 * the previous one. The loading overlay is shown by FormLoading and hidden in each worker's
 * finally block, and the refresh flags make a worker notify the host once its reload ends.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Comm.Library.Controls;
using Comm.Library.Log;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.CommonMessage;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Controls;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectManagerCommonInfo.Common.Explains;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ProjectService.Model;
using WELRITEC.QueryClarifyForPM.Common;
using WELRITEC.QueryClarifyForPM.Controllers;
using FormController = WELRITEC.FormBase.Controller.FormController;
using WELRITEC.QueryClarifyForPM.Views.ClarifyForProject.BidDocumentsClarify;
using WELRITEC.QueryClarifyForPM.Views.ClarifyForProject.CtrlMyQuestions;
using WELRITEC.QueryClarifyService.Model;

namespace WELRITEC.QueryClarifyForPM.Views.ClarifyForProject
{
    /// <summary>
    /// 澄清疑问主界面
    /// </summary>
    public partial class FrmMain : Form, IProjectDetails
    {
        #region 私有变量区

        /// <summary>
        /// Project and pack list handed in by Init; its TenderNoNumber goes into every fetch, so a
        /// load while it is null throws inside the worker and ends in that worker's error dialog.
        /// </summary>
        private TenderProjectPacks tenderProjectPacks;
        private List<PackInfo> packInfoList;
        /// <summary>
        /// Active tab. Each worker sets it on its own first line, not the click handler, and
        /// Refresh, the pack menu and the tab guards use it to pick or skip a loader.
        /// </summary>
        private Consts.GetListType _UsedListType;

        /// <summary>
        /// Pack filter sent with every fetch; empty means all packs, otherwise it holds the chosen
        /// pack's StageId.
        /// </summary>
        private string _stageId = "";
        /// <summary>
        /// Paging request with string fields; it is passed by ref to the controller so the fetch
        /// can update it, and then handed to ctrlPaging1.Init.
        /// </summary>
        private PageInfo pageInfo = new PageInfo();
        /// <summary>
        /// Config value read in Init; when it equals "00" the page keeps only the addenda tab, as
        /// the comment in Init notes.
        /// </summary>
        private string getViewKey = "";
        /// <summary>
        /// Text restored to lblPackInfo on a tab switch: the all-packs wording, or the pack name
        /// when the project has exactly one pack. It restores only the label; _stageId keeps
        /// whatever pack was chosen.
        /// </summary>
        private string _strlblPackInfo = "";
        /// <summary>
        /// Keyword filter passed to every fetch; nothing in this class assigns it, so it stays at
        /// its initial value.
        /// </summary>
        private string _keyWord = "";
        /// <summary>
        /// The one background loader; every Init*DataList aborts it before replacing it, so at most
        /// one worker fills the list panel.
        /// </summary>
        private Thread threadInit = null;
        /// <summary>
        /// When set, the next addenda load raises SendMsgToHost from its finally block and clears
        /// the flag; other tabs' loads leave it untouched.
        /// </summary>
        private bool isRefreshClarifyData = false;
        /// <summary>
        /// Same as the addenda flag, but consumed only by the bid-clarification loader.
        /// </summary>
        private bool isRefreshBidClarify = false;
        /// <summary>
        /// One view reused for both the question list and the addenda list; each load re-Inits it
        /// with that page's data and re-adds it after the panel is cleared. ClearShownItems never
        /// disposes it, so the same instance lasts as long as the form.
        /// </summary>
        private CtrlQuestionView ctrlQuestion = new CtrlQuestionView() { Dock = DockStyle.Fill };

        #endregion

        #region 构造方法

        public FrmMain()
        {
            InitializeComponent();
        }

        #endregion

        #region 插件接口

        /// <summary>
        /// Entry point through IProjectDetails. The first load normally waits for FrmMain_Shown,
        /// which loads only when _UsedListType already equals GetQuestionList; in "00" mode this
        /// method starts the addenda load itself.
        /// </summary>
        void IProjectDetails.Init(TenderProjectPacks tenderProjectPacks)
        {
            try
            {
                // Read first, because both the single-pack branch and the view-only branch below
                // depend on it.
                getViewKey = SettingConfig.SystemConfigManager().GetClarificationForiShowQuestionAndBidUrl();
                this.tenderProjectPacks = tenderProjectPacks;
                // Also stored on the static Consts field, where it is shared beyond this instance.
                Consts._tenderProjectPacks = tenderProjectPacks;
                // A non-top-level form can be added to another control, which is how the page is
                // embedded.
                TopLevel = false;
                // Removing before adding keeps a repeated Init from attaching the handlers twice,
                // which would load every page change twice.
                ctrlPaging1.Prev -= ShowPrevList;
                ctrlPaging1.Prev += ShowPrevList;
                ctrlPaging1.Next -= ShowNextList;
                ctrlPaging1.Next += ShowNextList;
                // FormLoading does nothing until the window handle exists, so this shows the
                // overlay only when Init runs on a form already created.
                FormLoading();

                ToolStripMenuItem allPackItem = new ToolStripMenuItem();
                string packSelectKey = SettingConfig.SystemConfigManager().GetIsShowPackSelectUrl();
                // The config value picks the wording for the all-packs entry; both the label and
                // the restore text get the same string.
                if (packSelectKey == "00")
                {
                    lblPackInfo.Text = Consts.GetLangHelperInstance().GetValueByKey("suoyoubiaoduan", "所有标段");
                    _strlblPackInfo = Consts.GetLangHelperInstance().GetValueByKey("suoyoubiaoduan", "所有标段");
                }
                else
                {
                    lblPackInfo.Text = Consts.GetLangHelperInstance().GetValueByKey("suoyoubaojian", "所有包件");
                    _strlblPackInfo = Consts.GetLangHelperInstance().GetValueByKey("suoyoubaojian", "所有包件");
                }
                // A null Tag is how cmsAllPack_ItemClicked recognises this entry and clears
                // _stageId.
                allPackItem.Text = lblPackInfo.Text;
                allPackItem.Tag = null;
                // Clearing first keeps a repeated Init from piling up duplicate menu entries.
                if (cmsAllPack.Items.Count > 0)
                {
                    cmsAllPack.Items.Clear();
                }
                cmsAllPack.Items.Add(allPackItem);

                if (this.tenderProjectPacks != null && tenderProjectPacks.PackInfoList != null && tenderProjectPacks.PackInfoList.Count > 0)
                {
                    //只有一个标段时直接选中该标段
                    if (tenderProjectPacks.PackInfoList.Count == 1)
                    {
                        // With one pack the all-packs entry is dropped and that pack is
                        // preselected. For a single pack "A", the menu holds only "A", the label
                        // reads "A" and fetches use A's StageId. In "00" mode the pack bar is
                        // hidden too.
                        cmsAllPack.Items.Remove(allPackItem);
                        _strlblPackInfo = tenderProjectPacks.PackInfoList[0].PackName;
                        lblPackInfo.Text = tenderProjectPacks.PackInfoList[0].PackName;
                        _stageId = tenderProjectPacks.PackInfoList[0].StageId;
                        if (getViewKey == "00")
                        {
                            pnlPackAll.Visible = false;
                        }
                    }
                    // Each pack gets an entry that carries its PackInfo in Tag for the click
                    // handler.
                    foreach (PackInfo packInfo in tenderProjectPacks.PackInfoList)
                    {
                        ToolStripMenuItem packItem = new ToolStripMenuItem();
                        packItem.Text = packInfo.PackName;
                        packItem.Tag = packInfo;
                        cmsAllPack.Items.Add(packItem);
                    }
                }
                // Same remove-then-add pattern as the pager events, so one click triggers one
                // reload.
                cmsAllPack.ItemClicked -= cmsAllPack_ItemClicked;
                cmsAllPack.ItemClicked += cmsAllPack_ItemClicked;
                // Page 1 with 10 rows, set before any loader can run.
                InitPage();

                //只显示澄清补遗
                if (getViewKey == "00")
                {
                    // View-only mode: the pack bar, tab strip and ask button are hidden and the
                    // addenda tab moves to the leftmost slot.
                    pnlPackAll.Visible = false;
                    pnlExB3.Visible = false;
                    pnlExB1.Visible = false;
                    lblClarifySuspected.Font = new Font(lblClarifySuspected.Font.FontFamily, 14f, FontStyle.Regular, GraphicsUnit.Pixel);
                    lblClarifySuspected.ForeColor = Color.FromArgb(51, 51, 51);
                    pnlExB2.Visible = true;
                    pnlExB2.BringToFront();
                    lblPackInfo.Text = _strlblPackInfo;
                    pnlTitleGroupBackground.Visible = false;
                    pnlAskQ.Visible = false;
                    pnlFileClear.Visible = false;
                    pnlMyProblem.Visible = false;
                    pnlAnswer.Location = new Point(20, 1);
                    // Set here before the worker starts, so the SizeChanged padding rule and the
                    // tab-click guard already see the addenda list.
                    _UsedListType = Consts.GetListType.GetClarifyList;
                    SetClarifySuspected();
                    InitClarifyDataList();
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged; the user sees no message.
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// Raised by SendMsgToHost, which is called from worker threads, so subscribers run off the
        /// UI thread.
        /// </summary>
        public event ReceviceMessageHandle ReceviceMessage;

        /// <summary>
        /// Always reports busy.
        /// </summary>
        bool IProjectDetails.IsBusy
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The getter always returns null. The setter copies only the name into the title. If it
        /// runs before Load, LanguageInitialize replaces that text with the localized default
        /// title.
        /// </summary>
        public ProjectDetailInfoNavi NaviInfo
        {
            get
            {
                return null;
            }
            set
            {
                if (value != null)
                {
                    lblTitle.Text = value.ProjectDetailInfoNaviName;
                }
            }
        }

        public string PluginName
        {
            get
            {
                return "BidClarify";
            }
        }

        /// <summary>
        /// Does nothing; reloads go through Refresh, the refresh label or the pager.
        /// </summary>
        public void RefreshData()
        {
        }

        /// <summary>
        /// Dispatches on msg.Data; a null message or any other value is ignored.
        /// </summary>
        public void SendMessage(BroadcastMsgForPM msg)
        {
            if (msg != null)
            {
                switch (msg.Data)
                {
                    // Aborts the running loader so it stops touching controls. The aborted
                    // worker's catch block skips the error dialog for a ThreadAbortException.
                    case "Exit":
                        try
                        {
                            if (threadInit != null)
                            {
                                threadInit.Abort();
                            }
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog(ex.Message, ex);
                        }
                        break;
                    // Switches to the bid-clarification tab alone: hides the tab strip and ask
                    // button, moves that tab leftmost and retitles the page. It keeps the current
                    // page, because InitPage is not called. The overlay is hidden right away, and
                    // the worker's finally hides it again.
                    case "bidclarify":
                        LogHelper.WriteLog("开始加载投标文件澄清====》");
                        SetFileClarify();
                        lblPackInfo.Text = _strlblPackInfo;
                        pnlTitleGroupBackground.Visible = false;
                        lblTitle.Text = Consts.GetLangHelperInstance().GetValueByKey("toubiaowenjianchengqing", "投标文件澄清");
                        pnlAskQ.Visible = false;
                        pnlAnswer.Visible = false;
                        pnlMyProblem.Visible = false;
                        pnlFileClear.Location = new Point(20, 1);
                        InitBidClarifyDataList();
                        pnlFormLoading.Visible = false;
                        break;
                    // Brings back the pack bar, which the single-pack "00" mode hides.
                    case "myProject":
                        pnlPackAll.Visible = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Overridden so that Refresh reloads the active list at the current page instead of only
        /// repainting. CtrlNetWarn's retry action points here. While Enabled is changing it falls
        /// back to a plain repaint.
        /// </summary>
        public override void Refresh()
        {
            if (enabledChanging)
            {
                base.Refresh();
                return;
            }
            RefDataListWithPage();
        }

        /// <summary>
        /// True only for the duration of OnEnabledChanged; Refresh reads it to choose between
        /// repainting and reloading.
        /// </summary>
        private bool enabledChanging;

        /// <summary>
        /// Mono repaints a control whose Enabled changes through Refresh (Windows invalidates it): every modal dialog
        /// over the page (提出问题, a question's or a clarification's window), which disables it, reloaded the list and
        /// aborted the load under way. That repaint stays a repaint.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            // Reset in finally, so an exception from the base call cannot leave Refresh stuck in
            // repaint-only mode.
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

        #endregion

        #region 分页

        /// <summary>
        /// ctrlPaging1 passes the target page number; for example pageIndex 3 becomes CurrentPage
        /// "3" before the reload.
        /// </summary>
        private void ShowNextList(int pageIndex)
        {
            FormLoading();
            pageInfo.CurrentPage = pageIndex.ToString();
            RefDataListWithPage();
        }

        /// <summary>
        /// Same steps as ShowNextList; the page number comes from the pager either way.
        /// </summary>
        private void ShowPrevList(int pageIndex)
        {
            FormLoading();
            pageInfo.CurrentPage = pageIndex.ToString();
            RefDataListWithPage();
        }

        /// <summary>
        /// Right-aligns the pager 24 pixels in from pnlPage1's right edge. With the designer sizes,
        /// 300 - 256 - 24 gives X = 20.
        /// </summary>
        private void pageLocationChange()
        {
            ctrlPaging1.Location = new Point(pnlPage1.Width - ctrlPaging1.Width - 24, ctrlPaging1.Location.Y);
        }

        /// <summary>
        /// Called on every tab or pack change, so a new filter always starts at the first page.
        /// </summary>
        private void InitPage()
        {
            pageInfo.PageSize = "10";
            pageInfo.CurrentPage = "1";
        }

        #endregion

        #region 控件事件

        private void pnlMainShowQuestions_SizeChanged(object sender, EventArgs e)
        {
            // Centres the overlay in the list panel. With a 1160x658 panel and a 205x48 overlay,
            // integer division gives (477, 305).
            pnlFormLoading.Location = new Point((pnlMainShowQuestions.Width - pnlFormLoading.Width) / 2, (pnlMainShowQuestions.Height - pnlFormLoading.Height) / 2);
            // The right padding depends on the window state only for the question and addenda
            // lists (or the default value). The bid-clarification list keeps whatever padding was
            // set last.
            if (_UsedListType == default(Consts.GetListType) || _UsedListType == Consts.GetListType.GetClarifyList)
            {
                // For an embedded form, TopLevelControl is the host window, so the padding follows
                // the host's maximized state.
                Form topForm = this.TopLevelControl as Form;
                if (topForm != null && topForm.WindowState == FormWindowState.Maximized)
                {
                    pnlMainShowQuestions.Padding = new Padding(23, 0, 23, 0);
                }
                else
                {
                    pnlMainShowQuestions.Padding = new Padding(23, 0, 0, 0);
                }
            }
        }

        private void ctrlBidClarifyItem_ReceviceMessage(object sender, EventArgs e)
        {
            // An item's message reloads the active list at the current page, with the host
            // notification flag set.
            RefDataListWithoutPage();
        }

        /// <summary>
        /// Localizes the texts, then widens the tabs for English labels; ja-jp and zh-cn keep the
        /// designer sizes.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            LanguageInitialize();
            switch (Consts.GetLangHelperInstance().GetLanguageCurrentCode())
            {
                case "en-gb":
                    pnlAnswer.Width = 115;
                    lblClarifySuspected.Width = 110;
                    // Shifted right to clear the widened addenda tab: 120 + 115 = 235, leaving a
                    // 15 pixel gap before 250.
                    pnlFileClear.Location = new Point(250, pnlFileClear.Location.Y);
                    pnlFileClear.Width = 130;
                    lblFileClarifySuspected.Width = 125;
                    // lblTitle_SizeChanged also moves this label whenever the title resizes, so
                    // this position lasts only until the next title change.
                    lblRefresh.Location = new Point(164, lblRefresh.Location.Y);
                    lblRefresh.Width = 70;
                    break;
                case "ja-jp":
                    break;
                case "zh-cn":
                    break;
            }
        }

        private void UploadOverClick(object sender, EventArgs e)
        {
            // Only a sender whose ToString is "SubmitQuestion" triggers a reload; other upload
            // notifications are ignored.
            if (sender.ToString().Equals("SubmitQuestion"))
            {
                RefDataListWithoutPage();
            }
        }

        private void RefSubmitClick(object sender, EventArgs e)
        {
            // The flag is read only by the addenda loader, so if another tab is active it stays
            // set until the next addenda load finishes.
            isRefreshClarifyData = true;
            RefDataListWithoutPage();
        }

        private void BeginDownload(object ob, EventArgs args)
        {
            FormLoading();
        }

        /// <summary>
        /// Goes through ControlInvoke so the event can be raised from any thread.
        /// </summary>
        private void EndDownload(object ob, EventArgs args)
        {
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                pnlFormLoading.Visible = false;
                pnlFormLoading.SendToBack();
            }));
        }

        private void lblPackInfo_SizeChanged(object sender, EventArgs e)
        {
            // The arrow follows the label's right edge, and the ask button sits 8 pixels past the
            // arrow. With the label at X 31 and width 61, the arrow lands at 92 and the button at
            // 92 + 19 + 8 = 119.
            pib.Location = new Point(lblPackInfo.Location.X + lblPackInfo.Width, pib.Location.Y);
            pnlAskQ.Location = new Point(lblPackInfo.Location.X + lblPackInfo.Width + pib.Width + 8, pnlAskQ.Location.Y);
        }

        private void lblTitle_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the refresh label 6 pixels after the title, for example 12 + 69 + 6 = 87.
            lblRefresh.Location = new Point(lblTitle.Location.X + lblTitle.Width + 6, lblRefresh.Location.Y);
        }

        private void lblMyQuestion_Click(object sender, EventArgs e)
        {
            // A click on the active tab does nothing; a switch resets to page 1 and restores the
            // pack label text.
            if (_UsedListType != Consts.GetListType.GetQuestionList)
            {
                FormLoading();
                lblPackInfo.Text = _strlblPackInfo;
                InitPage();
                SetMyQuestions();
                InitQuestionsDataList();
            }
        }

        private void lblClarifySuspected_Click(object sender, EventArgs e)
        {
            // Leaving the questions tab hides the ask button, which only SetMyQuestions can show
            // again.
            if (_UsedListType != Consts.GetListType.GetClarifyList)
            {
                FormLoading();
                lblQuestions.Visible = false;
                pnlAskQ.Visible = false;
                lblPackInfo.Text = _strlblPackInfo;
                InitPage();
                SetClarifySuspected();
                InitClarifyDataList();
            }
        }

        private void lblFileClarifySuspected_Click(object sender, EventArgs e)
        {
            // Same switch steps as the addenda tab, ending in the bid-clarification loader.
            if (_UsedListType != Consts.GetListType.GetBidClarifyList)
            {
                FormLoading();
                lblQuestions.Visible = false;
                pnlAskQ.Visible = false;
                lblPackInfo.Text = _strlblPackInfo;
                InitPage();
                SetFileClarify();
                InitBidClarifyDataList();
            }
        }

        private void lblRefresh_Click(object sender, EventArgs e)
        {
            // Reloads the current page and asks the active clarification loader to notify the host
            // afterwards.
            RefDataListWithoutPage();
        }

        private void lblQuestions_Click(object sender, EventArgs e)
        {
            // The dialog opens only when the project has packs and none has passed its question
            // deadline.
            if (tenderProjectPacks != null && PacksStatus(tenderProjectPacks.PackInfoList))
            {
                FrmAskQuestions frmAskQuestions = new FrmAskQuestions(tenderProjectPacks);
                frmAskQuestions.UploadOver -= UploadOverClick;
                frmAskQuestions.UploadOver += UploadOverClick;
                // Showing the modal disables this form. OnEnabledChanged keeps that from reloading
                // the list; only UploadOverClick reloads after a submit.
                frmAskQuestions.ShowDialog();
                frmAskQuestions.Dispose();
            }
        }

        /// <summary>
        /// 检查各标段是否仍在提问时间内
        /// </summary>
        private bool PacksStatus(List<PackInfo> packInfos)
        {
            // No packs means nothing to ask about, so the dialog is refused without a message.
            if (packInfos == null || packInfos.Count <= 0)
            {
                return false;
            }

            MessageInfo messageInfo = new MessageInfo();
            StringBuilder expiredPacks = new StringBuilder();
            foreach (PackInfo packInfo in packInfos)
            {
                // Compared with the server clock, not the local one. A null end time converts to
                // DateTime.MinValue, so that pack counts as expired.
                if (Convert.ToDateTime(packInfo.SubmitQuestionsEndTime) < WELRITEC.GlobalTimer.GlobalTimer._ServerTime)
                {
                    expiredPacks.Append(packInfo.PackName);
                    // Names are joined with "、", and the trailing separator is cut below. Packs A
                    // and B give "A、B、", which becomes "A、B".
                    expiredPacks.Append("、");
                }
            }
            if (expiredPacks.Length > 0)
            {
                expiredPacks.Remove(expiredPacks.Length - 1, 1);
                messageInfo.MessageDesc = Consts.GetLangHelperInstance().GetValueByKey("biaoduan", "标段：") + expiredPacks.ToString() + Consts.GetLangHelperInstance().GetValueByKey("yiguotiwenshijian", "已过提问时间。");
                // One expired pack blocks asking for all packs, and the warning lists every
                // expired one.
                CtrlNetWarn.NewInstance(this, messageInfo, false, null);
                return false;
            }
            return true;
        }

        private void labPackInfo_Click(object sender, EventArgs e)
        {
            // Both the label and the arrow image are wired here; the menu pops up under whichever
            // control was clicked.
            ContextMenuDecorate.PopContextMenu(sender as Control, cmsAllPack);
        }

        private void cmsAllPack_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                ToolStripMenuItem clickedItem = (ToolStripMenuItem)e.ClickedItem;
                // A PackInfo tag selects that pack; a null tag is the all-packs entry, which
                // clears the filter.
                if (clickedItem.Tag != null)
                {
                    PackInfo packInfo = clickedItem.Tag as PackInfo;
                    if (packInfo != null)
                    {
                        lblPackInfo.Text = packInfo.PackName;
                        _stageId = packInfo.StageId;
                    }
                }
                else
                {
                    _stageId = "";
                    // Looked up by its own key, with the current restore text as the fallback.
                    lblPackInfo.Text = Consts.GetLangHelperInstance().GetValueByKey("FrmMain_lblPackInfo", _strlblPackInfo);
                }
                // A new filter always restarts at page 1 before the active tab's loader runs.
                InitPage();
                FormLoading();
                switch (_UsedListType)
                {
                    case Consts.GetListType.GetQuestionList:
                        InitQuestionsDataList();
                        break;
                    case Consts.GetListType.GetClarifyList:
                        InitClarifyDataList();
                        break;
                    case Consts.GetListType.GetBidClarifyList:
                        InitBidClarifyDataList();
                        break;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("澄清疑问——" + ex.Message, ex);
            }
        }

        private void FrmMain_Shown(object sender, EventArgs e)
        {
            // The overlay shows on every first display, but only the questions tab is loaded here.
            // Otherwise the overlay stays up until some loader's finally hides it.
            FormLoading();
            if (_UsedListType == Consts.GetListType.GetQuestionList)
            {
                SetMyQuestions();
                InitQuestionsDataList();
            }
        }

        #endregion

        #region 数据加载

        /// <summary>
        /// 通知宿主程序已进入澄清
        /// </summary>
        private void SendMsgToHost()
        {
            // Called from a worker's finally block, so the event fires on that background thread.
            // Extras asks the host to refresh the project manager only when the controller reports
            // that capability.
            BroadcastMsgForPM msg = new BroadcastMsgForPM();
            msg.SenderName = "QueryClarifyForPM";
            msg.Data = "enterClarify";
            if (ObjectionClarifyController.Instance.HasRefreshProjectInfoFunction())
            {
                msg.Extras = "refreshProjectManager";
            }
            else
            {
                msg.Extras = "";
            }
            msg.AccepterName = "welritec_projectmanager";
            ReceviceMessage?.Invoke(msg);
        }

        private void ClearShownItems()
        {
            // Only bid-clarification items are disposed; the shared ctrlQuestion and warning
            // controls are just detached.
            List<Control> removed = new List<Control>();
            foreach (Control control in pnlMainShowQuestions.Controls)
            {
                if (control is CtrlBidClarifyItem)
                {
                    removed.Add(control);
                }
            }
            pnlMainShowQuestions.Controls.Clear();
            if (removed.Count > 0)
            {
                // Disposal is deferred with BeginInvoke, so an item whose own event started the
                // reload is not disposed while that handler is still running.
                BeginInvoke(new MethodInvoker(() =>
                {
                    foreach (Control control in removed)
                    {
                        control.Dispose();
                    }
                }));
            }
        }

        /// <summary>
        /// Keeps the current page; only the host notification flags separate it from
        /// RefDataListWithoutPage.
        /// </summary>
        private void RefDataListWithPage()
        {
            FormLoading();
            ClearShownItems();
            switch (_UsedListType)
            {
                case Consts.GetListType.GetQuestionList:
                    InitQuestionsDataList();
                    break;
                case Consts.GetListType.GetClarifyList:
                    InitClarifyDataList();
                    break;
                case Consts.GetListType.GetBidClarifyList:
                    InitBidClarifyDataList();
                    break;
            }
        }

        /// <summary>
        /// Also keeps the current page; it sets the notification flag of the tab being reloaded.
        /// </summary>
        private void RefDataListWithoutPage()
        {
            FormLoading();
            ClearShownItems();
            switch (_UsedListType)
            {
                case Consts.GetListType.GetQuestionList:
                    InitQuestionsDataList();
                    break;
                case Consts.GetListType.GetClarifyList:
                    isRefreshClarifyData = true;
                    InitClarifyDataList();
                    break;
                case Consts.GetListType.GetBidClarifyList:
                    isRefreshBidClarify = true;
                    InitBidClarifyDataList();
                    break;
            }
        }

        private void InitQuestionsDataList()
        {
            try
            {
                // Aborting first means a slow earlier fetch cannot overwrite the new tab's list.
                if (threadInit != null)
                {
                    threadInit.Abort();
                }
                threadInit = new Thread(GetQuestionsData);
                // A background thread does not keep the process alive if the form closes
                // mid-fetch.
                threadInit.IsBackground = true;
                threadInit.Start();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        private void GetQuestionsData()
        {
            // Runs on the worker thread; every control access below goes through ControlInvoke.
            _UsedListType = Consts.GetListType.GetQuestionList;
            string errorMessage = "";
            MessageInfo messageInfo = new MessageInfo();
            try
            {
                try
                {
                    // The old list is cleared before the network call, so stale rows are not shown
                    // during the wait.
                    FormController.Instance.ControlInvoke(pnlMainShowQuestions, new MethodInvoker(() =>
                    {
                        pnlMainShowQuestions.Controls.Clear();
                    }));
                    // pageInfo comes back updated for the pager, and messageInfo may carry detail
                    // that is appended to the empty-list text.
                    List<Question> objectionList = ObjectionClarifyController.Instance.GetQuestionLists(tenderProjectPacks.TenderNoNumber, _stageId, _keyWord, pageInfo.PageSize, pageInfo.CurrentPage, ref pageInfo, ref errorMessage, ref messageInfo);
                    if (objectionList != null && objectionList.Count > 0)
                    {
                        // Sorted oldest first, but only within the fetched page.
                        objectionList.Sort((x, y) => x.CreateTime.CompareTo(y.CreateTime));
                        FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                        {
                            pnlPage1.Visible = true;
                            // Resetting hasInit makes the pager rebuild from the new pageInfo
                            // instead of keeping its old state.
                            ctrlPaging1.hasInit = false;
                            ctrlPaging1.Init(pageInfo);
                            pageLocationChange();
                            pnlMainShowQuestions.Controls.Clear();
                            ctrlQuestion._UsedListType = Consts.GetListType.GetQuestionList;
                            ctrlQuestion.Init(objectionList);
                            pnlMainShowQuestions.Controls.Add(ctrlQuestion);
                        }));
                    }
                    else
                    {
                        FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                        {
                            // An empty or null result shows a warning in the list panel whose
                            // retry action is Refresh, which reloads the same page.
                            messageInfo.MessageDesc = Consts.GetLangHelperInstance().GetValueByKey("meiyouwentixinxi", "没有问题信息！") + messageInfo.MessageDesc;
                            pnlPage1.Visible = false;
                            CtrlNetWarn.NewInstance(pnlMainShowQuestions, messageInfo, new Action(Refresh));
                        }));
                    }
                }
                catch (Exception ex)
                {
                    // Any failure, including an abort, is logged before the dialog check.
                    LogHelper.WriteLog("获取问题列表失败！" + ex.Message, ex);
                    // An aborted worker arrives here with a ThreadAbortException. The type check
                    // keeps a tab switch or page change from popping an error dialog.
                    if (!(ex is ThreadAbortException))
                    {
                        CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("huoquwentiliebiaoshibai", "获取问题列表失败！") + ex.Message, MessageBoxButtons.OK);
                    }
                }
            }
            finally
            {
                // Runs even on abort or error, so the overlay never outlives the worker that owns
                // it.
                FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                {
                    pnlFormLoading.Visible = false;
                }));
            }
        }

        private void InitClarifyDataList()
        {
            try
            {
                if (threadInit != null)
                {
                    threadInit.Abort();
                }
                threadInit = new Thread(GetClarifyData);
                threadInit.IsBackground = true;
                threadInit.Start();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        private void GetClarifyData()
        {
            // Set at the start of the worker, so the tab guards only see the switch once this
            // thread runs.
            _UsedListType = Consts.GetListType.GetClarifyList;
            string errorMessage = "";
            MessageInfo messageInfo = new MessageInfo();
            try
            {
                try
                {
                    FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                    {
                        pnlMainShowQuestions.Controls.Clear();
                        // The refresh label stays disabled until the finally block re-enables it,
                        // which keeps refreshes from stacking during an addenda load.
                        lblRefresh.Enabled = false;
                    }));
                    List<ClarifyAddendum> clarifyAddendumList = ObjectionClarifyController.Instance.GetClarifyAddendumLists(tenderProjectPacks.TenderNoNumber, _stageId, _keyWord, pageInfo.PageSize, pageInfo.CurrentPage, ref pageInfo, ref errorMessage, ref messageInfo);
                    if (clarifyAddendumList != null && clarifyAddendumList.Count > 0)
                    {
                        // Oldest first within the page, compared directly on CreateTime.
                        clarifyAddendumList.Sort((x, y) => x.CreateTime.CompareTo(y.CreateTime));
                        FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                        {
                            pnlPage1.Visible = true;
                            ctrlPaging1.hasInit = false;
                            ctrlPaging1.Init(pageInfo);
                            pageLocationChange();
                            pnlMainShowQuestions.Controls.Clear();
                            ctrlQuestion._UsedListType = Consts.GetListType.GetClarifyList;
                            ctrlQuestion.Init(clarifyAddendumList);
                            pnlMainShowQuestions.Controls.Add(ctrlQuestion);
                        }));
                    }
                    else
                    {
                        FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                        {
                            messageInfo.MessageDesc = Consts.GetLangHelperInstance().GetValueByKey("meiyouchengqingxinxi", "没有澄清信息！") + messageInfo.MessageDesc;
                            // The empty-list warning retries through Refresh, the same as the
                            // question list.
                            CtrlNetWarn.NewInstance(pnlMainShowQuestions, messageInfo, new Action(Refresh));
                            pnlPage1.Visible = false;
                        }));
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("获取澄清列表失败！" + ex.Message, ex);
                    if (!(ex is ThreadAbortException))
                    {
                        CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("huoquchengqingliebiaoshibai", "获取澄清列表失败！") + ex.Message, MessageBoxButtons.OK);
                    }
                }
            }
            finally
            {
                FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                {
                    pnlFormLoading.Visible = false;
                    lblRefresh.Enabled = true;
                }));
                // The host is notified after the UI update is queued. The flag is cleared first,
                // so a failed or aborted load still consumes the request.
                if (isRefreshClarifyData)
                {
                    isRefreshClarifyData = false;
                    SendMsgToHost();
                }
            }
        }

        private void InitBidClarifyDataList()
        {
            try
            {
                if (threadInit != null)
                {
                    threadInit.Abort();
                }
                threadInit = new Thread(GetBidClarifyData);
                threadInit.IsBackground = true;
                threadInit.Start();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        private void GetBidClarifyData()
        {
            // Marks the bid-clarification tab active from the worker thread.
            _UsedListType = Consts.GetListType.GetBidClarifyList;
            string errorMessage = "";
            MessageInfo messageInfo = new MessageInfo();
            try
            {
                try
                {
                    FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                    {
                        // Uses ClearShownItems instead of a plain Clear, so the previous page's
                        // item controls get disposed.
                        ClearShownItems();
                    }));
                    List<ClarifyLetter> clarifyLetterList = ObjectionClarifyController.Instance.GetBidClarifyLists(tenderProjectPacks.TenderNoNumber, _stageId, _keyWord, pageInfo.PageSize, pageInfo.CurrentPage, ref pageInfo, ref errorMessage, ref messageInfo);
                    if (clarifyLetterList != null && clarifyLetterList.Count > 0)
                    {
                        // CreateTime is passed through Convert.ToDateTime before comparing, so the
                        // sort is by date rather than by text.
                        clarifyLetterList.Sort((x, y) => Convert.ToDateTime(x.CreateTime).CompareTo(Convert.ToDateTime(y.CreateTime)));
                        FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                        {
                            pnlPage1.Visible = true;
                            ctrlPaging1.hasInit = false;
                            ctrlPaging1.Init(pageInfo);
                            pageLocationChange();
                            List<CtrlBidClarifyItem> clarifyItems = new List<CtrlBidClarifyItem>();
                            foreach (ClarifyLetter clarifyLetter in clarifyLetterList)
                            {
                                // Each letter becomes one docked item, and its message hooks back
                                // into a reload of the current page.
                                CtrlBidClarifyItem clarifyItem = new CtrlBidClarifyItem();
                                clarifyItem.ReceviceMessage += ctrlBidClarifyItem_ReceviceMessage;
                                clarifyItem.Dock = DockStyle.Top;
                                clarifyItem.Init(clarifyLetter);
                                clarifyItems.Add(clarifyItem);
                            }
                            // All items are added in one AddRange call instead of one Add per
                            // letter.
                            pnlMainShowQuestions.Controls.AddRange(clarifyItems.ToArray());
                        }));
                    }
                    else
                    {
                        FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                        {
                            messageInfo.MessageDesc = Consts.GetLangHelperInstance().GetValueByKey("meiyouchengqingwenjian", "没有澄清文件！") + messageInfo.MessageDesc;
                            CtrlNetWarn.NewInstance(pnlMainShowQuestions, messageInfo, new Action(Refresh));
                            pnlPage1.Visible = false;
                        }));
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("获取澄清文件列表失败！" + ex.Message, ex);
                    if (!(ex is ThreadAbortException))
                    {
                        CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("huoquchengqingwenjianliebiaoshibai", "获取澄清文件列表失败！") + ex.Message, MessageBoxButtons.OK);
                    }
                }
            }
            finally
            {
                FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                {
                    pnlFormLoading.Visible = false;
                }));
                // Same notification step as the addenda loader, driven by the bid-clarification
                // flag.
                if (isRefreshBidClarify)
                {
                    isRefreshBidClarify = false;
                    SendMsgToHost();
                }
            }
        }

        #endregion

        #region 界面状态

        private void SetMyQuestions()
        {
            // The ask button is hidden for qualification bid stages even when the app setting
            // would allow it.
            if (StageTypeExplain.IsQualifition && StageTypeExplain.StageTypeBid)
            {
                lblQuestions.Visible = false;
                pnlAskQ.Visible = false;
            }
            else if (ObjectionClarifyController.Instance.GetAppSettingsAskVisible())
            {
                lblQuestions.Visible = true;
                pnlAskQ.Visible = true;
            }
            else
            {
                lblQuestions.Visible = false;
                pnlAskQ.Visible = false;
            }
            // Active tab: bold text, highlight colour and a visible underline; the other two tabs
            // turn regular and grey with their underlines hidden.
            lblMyQuestion.Font = new Font(lblMyQuestion.Font.FontFamily, 14f, FontStyle.Bold, GraphicsUnit.Pixel);
            lblMyQuestion.ForeColor = Color.FromArgb(18, 67, 133);
            pnlExB1.Visible = true;
            pnlExB1.BringToFront();
            lblClarifySuspected.Font = new Font(lblClarifySuspected.Font.FontFamily, 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            lblClarifySuspected.ForeColor = Color.FromArgb(51, 51, 51);
            pnlExB2.Visible = false;
            pnlExB2.BringToFront();
            lblFileClarifySuspected.Font = new Font(lblFileClarifySuspected.Font.FontFamily, 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            lblFileClarifySuspected.ForeColor = Color.FromArgb(51, 51, 51);
            pnlExB3.Visible = false;
            pnlExB3.BringToFront();
        }

        /// <summary>
        /// Same pattern as SetMyQuestions, with the addenda tab active; it leaves the ask button's
        /// visibility alone.
        /// </summary>
        private void SetClarifySuspected()
        {
            lblClarifySuspected.Font = new Font(lblClarifySuspected.Font.FontFamily, 14f, FontStyle.Bold, GraphicsUnit.Pixel);
            lblClarifySuspected.ForeColor = Color.FromArgb(18, 67, 133);
            pnlExB2.Visible = true;
            pnlExB2.BringToFront();
            lblMyQuestion.Font = new Font(lblMyQuestion.Font.FontFamily, 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            lblMyQuestion.ForeColor = Color.FromArgb(51, 51, 51);
            pnlExB1.Visible = false;
            pnlExB1.BringToFront();
            lblFileClarifySuspected.Font = new Font(lblFileClarifySuspected.Font.FontFamily, 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            lblFileClarifySuspected.ForeColor = Color.FromArgb(51, 51, 51);
            pnlExB3.Visible = false;
            pnlExB3.BringToFront();
        }

        /// <summary>
        /// Same pattern, with the bid-clarification tab active.
        /// </summary>
        private void SetFileClarify()
        {
            lblFileClarifySuspected.Font = new Font(lblFileClarifySuspected.Font.FontFamily, 14f, FontStyle.Bold, GraphicsUnit.Pixel);
            lblFileClarifySuspected.ForeColor = Color.FromArgb(18, 67, 133);
            pnlExB3.Visible = true;
            pnlExB3.BringToFront();
            lblClarifySuspected.Font = new Font(lblClarifySuspected.Font.FontFamily, 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            lblClarifySuspected.ForeColor = Color.FromArgb(51, 51, 51);
            pnlExB2.Visible = false;
            pnlExB2.BringToFront();
            lblMyQuestion.Font = new Font(lblMyQuestion.Font.FontFamily, 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            lblMyQuestion.ForeColor = Color.FromArgb(51, 51, 51);
            pnlExB1.Visible = false;
            pnlExB1.BringToFront();
        }

        /// <summary>
        /// 显示加载中提示
        /// </summary>
        private void FormLoading()
        {
            // Before the handle exists ControlInvoke has nothing to marshal to, so early calls are
            // skipped. That is why Init's call can be a no-op.
            if (this.IsHandleCreated)
            {
                FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                {
                    pnlFormLoading.Visible = true;
                    pnlFormLoading.BringToFront();
                    // Centred in the outer list area, unlike the SizeChanged handler, which
                    // centres in the inner list panel. With 1160x731 this gives (477, 341), the
                    // designer position.
                    pnlFormLoading.Location = new Point((pnlMyQuestionsGround.Width - pnlFormLoading.Width) / 2, (pnlMyQuestionsGround.Height - pnlFormLoading.Height) / 2);
                }));
            }
        }

        private void LanguageInitialize()
        {
            // Each text looks up its key with the Chinese text as fallback.
            lblTitle.Text = Consts.GetLangHelperInstance().GetValueByKey("chengqingyiwen", "澄清疑问");
            lblRefresh.Text = Consts.GetLangHelperInstance().GetValueByKey("shuaxin", "刷新");
            lblMyQuestion.Text = Consts.GetLangHelperInstance().GetValueByKey("wodewenti", "我的问题");
            lblClarifySuspected.Text = Consts.GetLangHelperInstance().GetValueByKey("chengqingbuyi", "澄清补遗");
            lblFileClarifySuspected.Text = Consts.GetLangHelperInstance().GetValueByKey("toubiaowenjianchengqing", "投标文件澄清");
            // Always sets the all-sections wording, whatever Init chose; a later tab switch puts
            // back the text Init stored.
            lblPackInfo.Text = Consts.GetLangHelperInstance().GetValueByKey("suoyoubiaoduan", "所有标段");
            lblQuestions.Text = Consts.GetLangHelperInstance().GetValueByKey("tichuwenti", "提出问题");
            lblLoding.Text = Consts.GetLangHelperInstance().GetValueByKey("jiazaishujuzhong", "加载数据中...");
        }

        #endregion
    }
}
