/*
 * Shows a tender project's bid-opening groups as a strip of tabs, with the packs of the selected
 * group listed below. FrmMain_Shown clears the form and calls GetOpeningInfo. That method fetches
 * the groups on a thread-pool worker and builds one tab and one overflow-menu entry per group,
 * then selects the first group through ShowSelectItem and ShowItem. ShowItem fills the pack rows,
 * sets up one-click opening and starts the countdown. Every UI change from the worker goes through
 * FormController.ControlInvoke. The refresh label, a countdown reaching zero, host broadcasts,
 * OpenResultController's event and Refresh all end in lblRefresh_Click, which calls Init; the
 * inProcess flag keeps loads from overlapping.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Comm.Controls.VCL;
using Comm.Library.Controls;
using Comm.Library.Log;
using WELRITEC.CommonMessage;
using WELRITEC.CountdownTime;
using WELRITEC.CountdownTime.Controller;
using WELRITEC.FormBase;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Controls;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectManagerCommonInfo.Common;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ProjectService.Model;
using WELRITEC.RemoteBidOpening.Common;
using EnumOpenType = WELRITEC.RemoteBidOpening.Common.EnumOpenType;
using Consts = WELRITEC.RemoteBidOpening.Common.Consts;
using WELRITEC.RemoteBidOpening.Controller;
using WELRITEC.RemoteBidOpening.Model;
using WELRITEC.RemoteBidOpening.View.Controls;
using WELRITEC.RemoteBidOpening.Views.Controls;

namespace WELRITEC.RemoteBidOpening
{
    public partial class FrmMain : Form, IProjectDetails, ILoadControl, IProgramMessageTransfer
    {
        /// <summary>
        /// Tabs in the same order as openTypeWithPackListDicList and the cmsCategory items, so one
        /// index (a tab's currentIndex or a menu item's Tag) picks the same group in all three.
        /// </summary>
        private List<CtrlCategoryItem> categoryList = null;
        /// <summary>
        /// Groups from the latest load that have at least one pack; each entry also caches its row
        /// controls in ControlItemList so switching back to a group reuses them.
        /// </summary>
        private List<OpenTypeAndPackList> openTypeWithPackListDicList = null;
        private System.Threading.AutoResetEvent are = new System.Threading.AutoResetEvent(false);
        /// <summary>
        /// True from the moment a load is queued until its worker finishes; while it is set,
        /// GetOpeningInfo returns at once and Init does not reset the form.
        /// </summary>
        private bool inProcess = false;
        private CountdownTimeController ctc = null;
        /// <summary>
        /// The group currently listed; ShowSelectItem nulls it and ShowItem sets it, and
        /// lblOpenAll_Click reads it.
        /// </summary>
        private OpenTypeAndPackList packInfoList = null;
        private bool hasInit = false;
        private CtrlCategoryItem currentCategoryItem = null;
        /// <summary>
        /// Passed to ShowNoData, which hands it to CtrlNetWarn; ShowItem replaces it with one whose
        /// description is the no-data text.
        /// </summary>
        private MessageInfo messageInfo = new MessageInfo();

        public FrmMain()
        {
            InitializeComponent();
            Consts.StartPath = GetType().Assembly.Location;
            // Removing before adding leaves this instance subscribed once; a refresh event from
            // OpenResultController then goes through the same path as the refresh label.
            OpenResultController.Instance.refreshFormData -= ReceiveRefreshMsg;
            OpenResultController.Instance.refreshFormData += ReceiveRefreshMsg;
        }

        private void ResetForm()
        {
            // Runs on the UI thread and gives fresh lists, so every load starts with empty tabs,
            // menu and rows; AddCategoryItem relies on pnlTimes being empty here.
            FormController.Instance.ControlInvoke(this, () =>
            {
                currentCategoryItem = null;
                pnlContent.Visible = false;
                pnlNoData.Visible = false;
                categoryList = new List<CtrlCategoryItem>();
                openTypeWithPackListDicList = new List<OpenTypeAndPackList>();
                cmsCategory.Items.Clear();
                pnlTimes.Controls.Clear();
                pnlList.Controls.Clear();
            });
        }

        public void Init(ProjectService.Model.TenderProjectPacks tpp)
        {
            if (tpp == null)
            {
                // Without packs nothing can be loaded: the user is told, the form is cleared, and
                // the empty warning is shown.
                MessageBox.Show(this, "没有获取到项目信息,请重试！");
                ResetForm();
                messageInfo = new MessageInfo();
                ShowNoData(messageInfo);
            }
            else
            {
                // GetOpeningInfo and the refresh path read ProjectInfo.TenderProjectPacks, so both
                // copies must be set before any load.
                Consts.tenderProjectPacks = tpp;
                ProjectInfo.TenderProjectPacks = tpp;
                // Before the first load, Init only stores the packs; FrmMain_Shown performs that
                // first load and sets hasInit through GetOpeningInfo. A load still running is not
                // cleared under its feet: it shows the data it is fetching.
                if (hasInit && !inProcess)
                {
                    ResetForm();
                    try
                    {
                        GetOpeningInfo(ProjectInfo.TenderProjectPacks);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("远程开标-初始化失败", ex);
                    }
                }
            }
        }

        private void GetOpeningInfo(TenderProjectPacks tpp)
        {
            // inProcess is set on the calling thread before the worker is queued, so a second call
            // made during a load returns here.
            if (inProcess)
            {
                return;
            }
            inProcess = true;
            Loading();
            CtrlNetWarn.Clear(this);
            System.Threading.ThreadPool.QueueUserWorkItem(x =>
            {
                try
                {
                    var messageInfo = new MessageInfo();
                    // Fetches every open type, then drops groups whose PackInfos is null or empty;
                    // for groups with 3, 0 and null packs only the first is kept.
                    openTypeWithPackListDicList = CategoryController.Instance.GetCategoryList(tpp, ref messageInfo, EnumOpenType.All);
                    openTypeWithPackListDicList.RemoveAll(pl => pl.PackInfos == null || !(pl.PackInfos.Count > 0));
                }
                catch (Exception ex)
                {
                    // The local messageInfo exists only inside the try block, so this passes the
                    // form's field.
                    ShowNoData(messageInfo);
                    LogHelper.WriteLog("查询数据失败", ex);
                }
                try
                {
                    // An empty result, or a fetch that threw before assigning, shows the warning;
                    // the finally block still clears inProcess after this return.
                    if (openTypeWithPackListDicList == null || !(openTypeWithPackListDicList.Count > 0))
                    {
                        ShowNoData(messageInfo);
                        return;
                    }
                    FormController.Instance.ControlInvoke(this, () =>
                    {
                        pnlFormLoading.Visible = false;
                    });
                    var count = 0;
                    // Tabs and menu items are built in one UI-thread call, so count goes 0, 1, 2…
                    // in list order and serves as tab index, menu Tag and categoryList position.
                    FormController.Instance.ControlInvoke(this, () =>
                    {
                        foreach (var t in openTypeWithPackListDicList)
                        {
                            var cci = AddCategoryItem(t, count);
                            AddItemToCms(t, cci, count);
                            count++;
                        }
                    });
                    if (categoryList != null && categoryList.Count > 0)
                    {
                        FormController.Instance.ControlInvoke(this, () =>
                        {
                            // The "..." button appears only when the tabs need more width than the
                            // strip, e.g. 900 px of tabs in an 814 px strip.
                            if (pnlTimes.PreferredSize.Width > pnlTimes.Width)
                            {
                                pnlTimesMore.Visible = true;
                            }
                        });

                        // Called from the worker; ShowSelectItem and ShowItem marshal their own UI
                        // work.
                        ShowSelectItem(0, openTypeWithPackListDicList[0].OpenTitle);
                    }
                    FormController.Instance.ControlInvoke(this, () =>
                    {
                        pnlNoData.Visible = false;
                        pnlContent.Visible = true;
                    });
                }
                catch (Exception ex)
                {
                    ShowNoData(messageInfo);
                    LogHelper.WriteLog("远程开标-展示数据失败", ex);
                }
                finally
                {
                    inProcess = false;
                }
            });
            // Set as soon as the worker is queued, whatever the load's result, so later Init calls
            // reload.
            hasInit = true;
        }

        //显示无数据
        private void ShowNoData(MessageInfo messageInfo)
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                pnlContent.Visible = false;
                pnlFormLoading.Visible = false;
                CtrlNetWarn.NewInstance(this, messageInfo, true, null);
            });
        }

        //显示包件列表信息
        private void ShowPackInfoList()
        {
            // Creates the no-status view, hides every existing child of panelEx2 and docks the
            // view over the whole panel.
            var showStyle = Controller.ShowPackinfoStyleFactory.ShowPackinfoStyle(EnumShowStyle.NoStatus);
            showStyle.Init();
            var v = showStyle as Control;
            foreach (Control item in panelEx2.Controls)
            {
                item.Visible = false;
            }
            if (v != null)
            {
                v.Parent = panelEx2;
                v.Dock = DockStyle.Fill;
                v.Visible = true;
                v.BringToFront();
            }
        }

        //隐藏加载
        private void NoLoading()
        {
            // Switches the loading box to its retry state; it touches controls directly, so it
            // must run on the UI thread.
            picLoading.Image = null;
            lblLoadingText.Visible = false;
            lblRetry.Visible = true;
        }

        //显示加载
        private void Loading()
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                picLoading.Image = Properties.Resources.loading;
                lblLoadingText.Visible = true;
                lblRetry.Visible = false;
                pnlFormLoading.Visible = true;
                pnlFormLoading.BringToFront();
                pnlFormLoading.Refresh();
                // Centres the box on the form: a 868×585 form and a 205×48 box give (331, 268).
                pnlFormLoading.Location = new Point((this.Width - pnlFormLoading.Width) / 2, (this.Height - pnlFormLoading.Height) / 2);
            });
        }

        //增加开标时间
        private CtrlCategoryItem AddCategoryItem(OpenTypeAndPackList openTypeAndPackList, int count)
        {
            // Each tab carries its group's open type and packs, and its SelectItem event leads to
            // ShowSelectItem with the tab's index.
            var cci = new CtrlCategoryItem() { OpenType = openTypeAndPackList.OpenType, PackList = openTypeAndPackList.PackInfos };
            cci.OpenType = openTypeAndPackList.OpenType;
            cci.Name = openTypeAndPackList.OpenTitle;
            cci.currentIndex = count;
            cci.SelectItem -= ShowSelectItem;
            cci.SelectItem += ShowSelectItem;
            cci.OpenTime = openTypeAndPackList.OpenTime;
            // The caption is the title followed by the pack count in parentheses, e.g. a title
            // with 3 packs reads "Title(3)".
            cci.Init(openTypeAndPackList.OpenTitle, "(" + openTypeAndPackList.OpenPackCount + ")");
            if (pnlTimes.Controls == null || !(pnlTimes.Controls.Count > 0))
            {
                cci.Location = new Point(0, 0);
            }
            else
            {
                // Each tab sits 6 px right of the previous one: a tab at X 0, 120 wide, puts the
                // next at X 126. This indexes with count - 1, so pnlTimes must hold exactly count
                // tabs.
                cci.Location = new Point(pnlTimes.Controls[count - 1].Location.X + pnlTimes.Controls[count - 1].Width + 6, 0);
            }
            pnlTimes.Controls.Add(cci);
            return cci;
        }

        private void AddItemToCms(OpenTypeAndPackList openTypeAndPackList, CtrlCategoryItem cci, int count)
        {
            var tsmiCategory = new ToolStripMenuItem();
            tsmiCategory.Name = openTypeAndPackList.OpenTitle;
            tsmiCategory.Text = openTypeAndPackList.OpenTitle;

            // Appending here keeps categoryList in step with the menu items, whose Tag holds the
            // same index.
            categoryList.Add(cci);
            tsmiCategory.Tag = count;
            cmsCategory.Items.Add(tsmiCategory);
        }

        private void ShowSelectItem(int i, string openTitle)
        {
            CtrlNetWarn.Clear(this);
            packInfoList = null;
            FormController.Instance.ControlInvoke(this, () =>
            {
                // Clears the rows and removes the highlight from every tab, then highlights only
                // tab i.
                pnlList.Controls.Clear();
                foreach (var item in categoryList)
                {
                    item.SetLine(false);
                }
                // Scrolling to the last tab first moves the strip to its end, so the second call
                // brings tab i into view from there.
                pnlTimes.ScrollControlIntoView(pnlTimes.Controls[pnlTimes.Controls.Count - 1]);
                pnlTimes.ScrollControlIntoView(pnlTimes.Controls[i]);
                currentCategoryItem = categoryList[i];
                categoryList[i].SetLine(true);
                // Closes the parenthesis opened by the "( 开始时间:" label.
                lblOpenTime.Text = openTitle + " )";
            });
            try
            {
                ShowItem(openTitle);
                pnlNoData.Visible = false;
            }
            catch (Exception ex)
            {
                messageInfo = new MessageInfo();
                ShowNoData(messageInfo);
                LogHelper.WriteLog("远程开标-展示分类信息失败", ex);
            }
        }

        private void ShowItem(string openTitle)
        {
            messageInfo = new MessageInfo();
            messageInfo.MessageDesc = "没有数据!";
            // Groups are matched by title; if two share a title, the first one is shown.
            packInfoList = openTypeWithPackListDicList.Find(x => x.OpenTitle == openTitle);
            if (packInfoList == null)
            {
                ShowNoData(messageInfo);
                return;
            }

            if (packInfoList.ControlItemList != null && packInfoList.ControlItemList.Count > 0)
            {
                FormController.Instance.ControlInvoke(this, () =>
                {
                    // Cached rows are re-initialised against the pack at the same index. They are
                    // added last to first because of how Top-docked controls stack, which puts
                    // pack 0 at the top.
                    for (int i = packInfoList.ControlItemList.Count - 1; i >= 0; i--)
                    {
                        packInfoList.ControlItemList[i].Init(packInfoList.OpenType, packInfoList.PackInfos[i], packInfoList.OpenTime, packInfoList.openingDecryptionTime);
                        pnlList.Controls.Add(packInfoList.ControlItemList[i]);
                    }
                });
            }
            else
            {
                List<CtrlOpenItem> temp = new List<CtrlOpenItem>();
                FormController.Instance.ControlInvoke(this, () =>
                {
                    CtrlOpenItem cci;
                    foreach (var oneOpenInfo in packInfoList.PackInfos)
                    {
                        // First visit to this group: one row per pack, each able to raise
                        // EnterOpeningRoom, cached in ControlItemList for later visits.
                        cci = new CtrlOpenItem();
                        cci.EnterOpeningRoom += EnterOpeningRoom;
                        cci.Init(packInfoList.OpenType, oneOpenInfo, packInfoList.OpenTime, packInfoList.openingDecryptionTime);
                        cci.Dock = DockStyle.Top;
                        if (packInfoList.ControlItemList == null)
                        {
                            packInfoList.ControlItemList = new List<CtrlOpenItem>();
                        }
                        packInfoList.ControlItemList.Add(cci);
                        temp.Add(cci);
                    }
                    // Reversed for the same Top-docking order as the cached branch.
                    temp.Reverse(0, temp.Count);
                    pnlList.Controls.AddRange(temp.ToArray());

                });
            }

            FormController.Instance.ControlInvoke(this, () =>
            {
                // One-click opening stays disabled unless some row has an open control; with no
                // such row the button is hidden.
                pnlOneOpen.Enabled = false;
                pnlOneOpen.Visible = true;
                if (packInfoList.ControlItemList == null || !(packInfoList.ControlItemList.Count > 0))
                {
                    ShowNoData(messageInfo);
                }
                else
                {
                    if (packInfoList.ControlItemList.Find(openItem => openItem.HasOpenControl()) != null)
                    {
                        pnlOneOpen.Enabled = true;
                    }
                    else
                    {
                        pnlOneOpen.Visible = false;
                    }
                    pnlTimeInfo.Visible = true;
                    // Without an open time the countdown strip is hidden; with one the countdown
                    // is started.
                    if (string.IsNullOrEmpty(packInfoList.OpenTime))
                    {
                        pnlTimeInfo.Visible = false;
                    }
                    else
                        InitCountdownTime(packInfoList.OpenTime);
                }
            });
        }

        //进入开标室(可多包一包)
        private void EnterOpeningRoom(List<PackInfo> packInfoList, EnumOpenType openType)
        {
            // Single rows and one-click opening both pass their pack list and open type here, with
            // this form as owner.
            EnterOpeningRoomController.Instance.EnterOpeningRoom(this, packInfoList, openType);
        }

        //开标时间
        private void InitCountdownTime(string openTime)
        {
            try
            {
                var d = DateTime.MinValue;
                // An open time that does not parse leaves the countdown unstarted, with no
                // message.
                if (DateTime.TryParse(openTime, out d))
                {
                    // When the countdown reaches its time, ReachedCountdown reloads the form.
                    ctrlCountdown1.StartCountDown(d, this.GetType().FullName, true);
                    ctrlCountdown1.ReachTime = new Action<string>(ReachedCountdown);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("远程开标-初始化倒计时失败", ex);
            }
        }

        private void ReachedCountdown(string obj)
        {
            lblRefresh_Click(lblRefresh, new EventArgs());
        }

        private void lblAttachmentMore_Click(object sender, EventArgs e)
        {
            ContextMenuDecorate.PopContextMenu(pnlTimesMore, cmsCategory);
        }

        private void cmsCategory_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e != null && e.ClickedItem != null && !string.IsNullOrEmpty(e.ClickedItem.Name))
            {
                // The menu item's Tag is the group index and its Name is the title, matching what
                // AddItemToCms stored.
                ShowSelectItem(Convert.ToInt32(e.ClickedItem.Tag), e.ClickedItem.Name);
            }
        }

        #region IProjectDetails

        /// <summary>
        /// Always reports not busy to the host.
        /// </summary>
        public bool IsBusy => false;

        public string PluginName => "RemoteOpening";

        public event ReceviceMessageHandle ReceviceMessage;

        public event ReceviceTransferModelMessage ReceviceTransferModelMessage;

        public void RefreshData()
        {

        }

        public void SendMessage(BroadcastMsgForPM msg)
        {
            if (msg != null)
            {
                // A broadcast whose Data is "openingsuccess" or "completesubmitbidresult", in any
                // letter case, reloads the form; null Data is ignored.
                if (msg.Data?.ToLower() == "openingsuccess")
                {
                    lblRefresh_Click(lblRefresh, new EventArgs());
                }

                switch (msg.Data?.ToLower())
                {
                    case "completesubmitbidresult":
                        lblRefresh_Click(lblRefresh, new EventArgs());
                        break;
                }
            }
        }

        public ProjectDetailInfoNavi NaviInfo
        {
            get => null;
            // The getter always returns null; the setter retitles the form on the UI thread, and
            // label1_SizeChanged then moves the refresh label to follow.
            set
            {
                if (value != null)
                {
                    FormController.Instance.ControlInvoke(this, () =>
                    {
                        this.label1.Text = value.ProjectDetailInfoNaviName;
                    });
                }
            }
        }

        public string LoadControlName => "";
        #endregion

        private void FrmMain_Shown(object sender, EventArgs e)
        {
            ResetForm();
            try
            {
                // The tip text comes from the language key "lblMessage"; if it is empty, both the
                // tip bar and the help icon stay hidden.
                if (!string.IsNullOrEmpty(WELRITEC.RemoteBidOpening.Common.Consts.GetLangHelperInstance().GetValueByKey("lblMessage")))
                {
                    lblTipMessage.Text = Consts.GetLangHelperInstance().GetValueByKey("lblMessage");
                    pnlTip.Visible = true;
                    picMessage.Visible = true;
                }
                else
                {
                    pnlTip.Visible = false;
                    picMessage.Visible = false;
                }
                // The first load runs here, after ResetForm; it also sets hasInit, so later Init
                // calls reload.
                GetOpeningInfo(ProjectInfo.TenderProjectPacks);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("远程开标-初始化失败", ex);
            }
        }

        private void GetGlobalTime()
        {
        }

        //刷新
        private void lblRefresh_Click(object sender, EventArgs e)
        {
            // Asks the host for fresh pack info for this tender number, then reloads from
            // ProjectInfo.TenderProjectPacks as it stands once the handlers return. That field
            // must be set, since its TenderNoNumber is read.
            var broadcastMsgModel = new BroadcastMsgForPM();
            broadcastMsgModel.Data = "getnewtenderprojectpacksinfo";
            broadcastMsgModel.Extras = ProjectInfo.TenderProjectPacks.TenderNoNumber;
            if (ReceviceMessage != null)
                ReceviceMessage(broadcastMsgModel);
            Init(ProjectInfo.TenderProjectPacks);
        }

        private void panelEx3_SizeChanged(object sender, EventArgs e)
        {
            // Re-checks tab overflow on resize and re-centres the loading box (only while shown)
            // and the no-data panel.
            if (pnlTimes.PreferredSize.Width > pnlTimes.Width)
            {
                pnlTimesMore.Visible = true;
            }
            else
            {
                pnlTimesMore.Visible = false;
            }
            if (pnlFormLoading.Visible)
            {
                pnlFormLoading.Location = new Point((this.Width - pnlFormLoading.Width) / 2, (this.Height - pnlFormLoading.Height) / 2);
            }
            pnlNoData.Location = new Point((this.Width - pnlNoData.Width) / 2, (this.Height - pnlNoData.Height) / 2);
        }

        private void lblRetry_Click(object sender, EventArgs e)
        {
            Init(ProjectInfo.TenderProjectPacks);
        }

        private void lblOpenAll_Click(object sender, EventArgs e)
        {
            // One-click opening needs a group that is shown and has rows; the controller then
            // picks which of the group's packs to open.
            if (packInfoList != null && pnlList.Controls != null && pnlList.Controls.Count > 0)
            {
                var packInfos = EnterOpeningRoomController.Instance.GetPackInfosForOpen(packInfoList.PackInfos);
                if (packInfos == null || !(packInfos.Count > 0))
                {
                    MessageBox.Show(this, "没有需要参与开标的包件信息！");
                    return;
                }

                EnterOpeningRoom(packInfos, packInfoList.OpenType);
            }
            else
            {
                MessageBox.Show("没有包件！");
                LogHelper.WriteLog("没有需要一键开标的包件！");
            }
        }

        private void panelEx5_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the time bar 6 px narrower than its host, e.g. 868 gives 862.
            panelEx6.Width = panelEx5.Width - 6;
        }

        private void label1_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the refresh label 6 px right of the title: a title at X 3, 65 wide, puts it at
            // X 74.
            lblRefresh.Location = new Point(label1.Location.X + label1.Width + 6, lblRefresh.Location.Y);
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
                base.OnEnabledChanged(e);
            }
            finally
            {
                // Cleared in finally so a throwing base call does not leave Refresh stuck in
                // repaint-only mode.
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
            // Any other Refresh call, from the host or from code, reloads the whole form.
            lblRefresh_Click(lblRefresh, new EventArgs());
        }

        private void PicMessage_Click(object sender, EventArgs e)
        {
            // The help icon toggles the tip bar that FrmMain_Shown filled.
            pnlTip.Visible = !pnlTip.Visible;
        }

        private void PicCloseTip_Click(object sender, EventArgs e)
        {
            pnlTip.Visible = false;
        }

        public void Initialize<T>(T t)
        {
        }

        public void SendMessage(MessageTransferModel msgModel)
        {
        }

        public void ReceiveRefreshMsg()
        {
            // Handler for OpenResultController's refresh event, subscribed in the constructor.
            lblRefresh_Click(lblRefresh, new EventArgs());
        }
    }
}
