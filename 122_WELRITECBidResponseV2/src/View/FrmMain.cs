/*
 * Shows the bid-response page. It loads a tender's packs, fetches each pack's bid status from the
 * server and shows one CtrlContainer block per pack and opening type, ten to a page, with filters
 * for bid status and opening type. Loading starts in Init(), which the Shown event, the refresh
 * label, a warning's retry and the payment callback all reach. Init() builds the opening-type
 * list, then hands off through two AutoResetEvents: OnDataData fetches status, a pool worker in
 * OnGetData merges it and builds the blocks, and only then is OnGetNoFinishBidPack's worker
 * released. Blocks live in the static Consts.PackItemList and are found by StageId plus BidStage,
 * so host messages, payment callbacks and block events all update the same controls, marshalled
 * through FormController.Instance.ControlInvoke.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Comm.Controls.VCL;
using Comm.Library.Log;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BidResponseV2.Common;
using Consts = WELRITEC.BidResponseV2.Common.Consts;
using WELRITEC.BidResponseV2.Controller;
using WELRITEC.BidResponseV2.Model;
using WELRITEC.BidResponseV2.View.Controls;
using WELRITEC.CommonMessage;
using WELRITEC.FormBase.ChoosePackPay;
using WELRITEC.FormBase.Common;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Controls;
using WELRITEC.FrmMessageBox;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ProjectService.Model;

using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.FileTransferModels;
using WELRITEC.Membership;
using WELRITEC.ShoppingCartAndOrder;

namespace WELRITEC.BidResponseV2.View
{
    public partial class FrmMain : Form, IProjectDetails
    {
        /// <summary>
        /// Message a parent window receives when a child window is created, destroyed or clicked;
        /// WndProc uses it to close the pop-up lists on a click outside them.
        /// </summary>
        public const int WM_PARENTNOTIFY = 528;
        public const int WM_LBUTTONDOWN = 513;
        public const int WM_LBUTTONUP = 514;
        public const int WM_RBUTTONDOWN = 516;
        public const int WM_RBUTTONUP = 517;

        /// <summary>
        /// Bid-status filter passed to FilterPacksController; the three filter labels compare
        /// against it so that picking the current choice again does nothing.
        /// </summary>
        private Consts.BidStatus _currentBidStatusSelect = Consts.BidStatus.All;

        /// <summary>
        /// /三种打开方式
        /// </summary>/
        private EnumOpenType currentSelectOpenType = EnumOpenType.ManualOpening;

        /// <summary>
        /// One entry per opening type, filled by InitTwoOpening and read by the OnGetData worker;
        /// it stays null until Init() has run once.
        /// </summary>
        List<TwoOpeningInfo> twoOpeningInfos = null;

        /// <summary>
        /// True from the start of OnDataData until OnGetData's finally block, so a new
        /// Init(TenderProjectPacks) call during a load is ignored.
        /// </summary>
        private bool isIniting = false;



        /// <summary>
        /// Filled by the status fetch in OnDataData and read by the OnGetData worker for the
        /// no-data text; OnDataData's finally block guarantees its MessageDesc is never empty.
        /// </summary>
        MessageInfo messageInfo;

        /// <summary>
        /// Server status per pack, written by OnDataData and read by OnGetData only after
        /// AutoResetEvent is signalled, which orders the two threads.
        /// </summary>
        List<PackInfo> bidStatusList;//投标状态

        /// <summary>
        /// Text GetPackStatus shows when a page has no blocks; SelectPacks replaces it with one
        /// that fits the current filter.
        /// </summary>
        private string filterMessage = "展示包件失败!";


        /// <summary>
        /// Result of the two-opening check in InitTwoOpening; it decides whether one or two opening
        /// types are loaded.
        /// </summary>
        private bool showTwoOpening = false;

        /// <summary>
        /// Builds the designer layout and resets the shared block list, then wires paging and sets
        /// up the optional top and bottom notices from language keys.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();
            // The block list is static, so each new form starts from an empty list and drops
            // blocks kept by an earlier instance.
            Consts.PackItemList = new List<CtrlContainer>();

            // Removing the handlers before adding them leaves exactly one subscription each,
            // however often this runs.
            ctrlPaging.Prev -= GetPackStatusLoad;
            ctrlPaging.Next -= GetPackStatusLoad;
            ctrlPaging.Prev += GetPackStatusLoad;
            ctrlPaging.Next += GetPackStatusLoad;

            _currentBidStatusSelect = Consts.BidStatus.All;

            // The designer's watcher gets its folder here: the local project path.
            fswBidStatus.Path = TenderInfoController.Instance.GetLocalProjectPath();
       
            // The bottom notice panel appears only when the tip feature is on and its flag is
            // "01"; otherwise both the panel and its table stay hidden.
            if (Consts.Instance.BottomTipFunction() && Consts.Instance.hasBottomTip == "01")
            {
                pnlMessage.Visible = true;
                tableLayoutPanel1.Visible = true;

                lblTitle.Text = Consts.GetLangHelperInstance().GetValueByKey("lblTitleMessage");
                lblFirst.Text = Consts.GetLangHelperInstance().GetValueByKey("lblFirstMessage");
                lblSecond.Text = Consts.GetLangHelperInstance().GetValueByKey("lblSecondMessage");
                lblThird.Text = Consts.GetLangHelperInstance().GetValueByKey("lblThirdMessage");
                lblFourth.Text = Consts.GetLangHelperInstance().GetValueByKey("lblFourthMessage");
                lblFifth.Text = Consts.GetLangHelperInstance().GetValueByKey("lblFifthMessage");
            }
            else
            {
                tableLayoutPanel1.Visible = false;
                pnlMessage.Visible = false;
            }
            // When the top hint is enabled and the pay-fee label is hidden, the hint moves into
            // that label's place instead of leaving a gap.
            if (Consts.Instance.GetAppSettinghasTopTip())
            {
                lblHint.Text = Consts.GetLangHelperInstance().GetValueByKey("lblTopMessage");
                lblHint.Visible = true;

                if (!lblPayBidFee.Visible)
                {
                    lblHint.Location = lblPayBidFee.Location;
                }
            }
        }

        /// <summary>
        /// Clears download tracking and hides the list, paging, tab strip and filter pop-up before
        /// blocks are rebuilt.
        /// </summary>
        private void ResetForm()
        {
            // With no downloading packs IsBusy turns false, so the opening-type tabs respond
            // again.
            BiddingDocumentDownloadController.Instance.DownloadingPacks.Clear();
            FormController.Instance.ControlInvoke(this, () =>
            {
                pnlMain.Visible = false;
                pnlPaging.Visible = false;
                pnlTopInfo.Visible = false;
                pnlFilterList.Visible = false;
                // Form width minus 20 is the same width SetPnlMainWidthWhileVerticalScroll uses
                // when no vertical scroll bar shows.
                pnlMain.Width = this.Width - 20;
             });
        }

        /// <summary>
        /// Set by OnDataData once status is fetched, even after a failure; the OnGetData worker
        /// waits on it.
        /// </summary>
        private AutoResetEvent AutoResetEvent = new System.Threading.AutoResetEvent(false);
        /// <summary>
        /// Set by the OnGetData worker after the blocks and first page are built;
        /// OnGetNoFinishBidPack's worker waits on it.
        /// </summary>
        private AutoResetEvent AutoResetEventGetNotFinishBid = new System.Threading.AutoResetEvent(false);
        /// <summary>
        /// Starts one load: resets both events, hands the status fetch to the loading control, then
        /// queues two workers that block until their event is set.
        /// </summary>
        private void InitBidList()
        {

            // Resetting clears any signal left by an earlier load, so the new workers cannot run
            // on stale data.
            AutoResetEvent.Reset();
            AutoResetEventGetNotFinishBid.Reset();

            // The loading control shows its wait text and is given OnDataData, whose finally block
            // releases the OnGetData worker.
            CtrlLoading.NewInstance(this).ShowMsssage(OnDataData, "加载包件信息中...");

            OnGetData();

            OnGetNoFinishBidPack();

        }

        /// <summary>
        /// 获取未投标的包件
        /// </summary>
        private void OnGetNoFinishBidPack()
        {
            // The worker waits until OnGetData has built the blocks, then collects each block not
            // marked Bid that has at least one chapter with CanWithdrawBid, stopping at the first
            // such chapter of a block.
            System.Threading.ThreadPool.QueueUserWorkItem(xs =>
            {
                AutoResetEventGetNotFinishBid.WaitOne();

                List<CtrlContainer> temp = new List<CtrlContainer>();

                //固定完成的句柄
                foreach (CtrlContainer ctrl in Consts.PackItemList)
                {
                    if (ctrl.BidStatus != Consts.BidStatus.Bid)
                    {
                        foreach (CtrlChapterItem chapterItem in ctrl.ctrlChapterItems)
                        {
                            //判断是否可以撤标
                            if (chapterItem.CanWithdrawBid)
                            {
                                temp.Add(ctrl);
                                break;
                            }
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Fetches the supplier's tender status list for the current tender number and stage type
        /// into the shared fields.
        /// </summary>
        private void OnDataData()
        {
            try
            {
                // Set here and cleared only in OnGetData's finally block, so the whole two-thread
                // load counts as initialising.
                isIniting = true;
                messageInfo = new MessageInfo();
                bidStatusList = TenderController.Instance.GetSupplierTenderInfoList(Consts.Instance.tenderProjectPacks.TenderNoNumber, WELRITEC.ProjectManagerCommonInfo.ProjectContext.StageType, ref messageInfo);
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog("投标响应-获取投标状态失败", ex);
            }
            finally
            {
                // A failed or empty fetch can leave no description; a default text ensures the
                // warning shown by OnGetData is never blank.
                if (string.IsNullOrEmpty(messageInfo.MessageDesc))
                {
                    messageInfo.MessageDesc = "获取投标状态失败";
                }

                // Always signalled, even after an exception, so the OnGetData worker never waits
                // forever; with a null list it then shows the warning.
                AutoResetEvent.Set();
            }
        }

        /// <summary>
        /// Queues the worker that turns fetched status into blocks; it runs only after OnDataData
        /// has signalled AutoResetEvent.
        /// </summary>
        private void OnGetData()
        {
            System.Threading.ThreadPool.QueueUserWorkItem(xs =>
                {
                    try
                    {
                        AutoResetEvent.WaitOne();

                        // Hides the old view first so half-built pages do not show while blocks
                        // are created.
                        ResetForm();

                        // A null or empty status list means nothing can be shown: the message from
                        // the fetch is displayed as a warning with a retry link and logged.
                        if (bidStatusList == null || bidStatusList.Count <= 0)
                        {
                            ShowNoData(messageInfo.MessageDesc);
                            LogHelper.WriteLog(messageInfo.MessageDesc);
                            return;
                        }
                        CtrlLoading.NewInstance(this).ShowLoading("加载数据中...");
                        // Walks the opening types from last to first; for each pack, fields come
                        // from the server entry with the same StageId, a pack with no match keeps
                        // its values, and its block is built on the UI thread.
                        for (int i = twoOpeningInfos.Count - 1; i >= 0; i--)
                        {
                            foreach (var item in twoOpeningInfos[i].PackInfos)
                            {
                                var temp = bidStatusList.Find(x => x.StageId == item.StageId);

                                if (temp != null)
                                {
                                    item.DocumentHasChange = temp.DocumentHasChange;
                                    item.DocumentVersion = temp.DocumentVersion;
                                    item.BidStatus = temp.BidStatus;
                                    item.BidFileList = temp.BidFileList;
                                    item.HasPayBidServiceFee = temp.HasPayBidServiceFee;
                                    item.IsSaleBidServicefee = temp.IsSaleBidServicefee;
                                    item.BidServiceFeePayType = temp.BidServiceFeePayType;
                                    item.IsOfflineProcess = temp.IsOfflineProcess;
                                }
                                InstanceOnShowItemInfo(item, twoOpeningInfos[i].BidStage);

                               
                            }
                        }

                        FormController.Instance.ControlInvoke(this, () =>
                        {
                            // The guide is shown once, on the first CtrlContainer found in
                            // pnlMain, and only while GuideController reports it has not yet been
                            // shown.
                            bool hasShow = GuideController.Instance.HasShowGuide();
                            if (!hasShow)
                            {
                                foreach (var item in pnlMain.Controls)
                                {
                                    CtrlContainer ctrlContainer = item as CtrlContainer;
                                    if (ctrlContainer != null)
                                    {
                                        ctrlContainer.ShowGuide();
                                        break;
                                    }
                                }
                            }


                            // Page 1 is shown before paging is set up; InitPage then hides the
                            // paging bar again when there are ten packs or fewer.
                            GetPackStatus(1);

                            // Paging here counts every pack of the tender, whatever the current
                            // filter.
                            InitPage(Consts.Instance.tenderProjectPacks.PackInfoList.Count);



                            SetControlVisible(true);
                        });
                        // Reached only after the UI work above succeeds; it releases the
                        // OnGetNoFinishBidPack worker.
                        AutoResetEventGetNotFinishBid.Set();

                    }
                    catch (System.Exception ex)
                    {
                        // Any failure while building blocks replaces the list with a warning whose
                        // retry calls Init().
                        ShowNoData("初始化失败!");
                        LogHelper.WriteLog("投标响应-获取投标状态数据失败", ex);
                    }
                    finally
                    {
                        // Runs on success and failure alike, so later Init calls are accepted
                        // again and the list width fits the scroll bar state.
                        isIniting = false;
                        SetPnlMainWidthWhileVerticalScroll();

                        // None when the page closed meanwhile (the project page reloads its modules).
                        CtrlLoading.NewInstance(this)?.Hide();
                    }
                });
        }

        /// <summary>
        /// 设置网络警告控件显示后的版面显示情况
        /// </summary>
        /// <param name="visible"></param>
        private void SetControlVisible(bool visible, string expertControlName = "")
        {
            // Shows or hides every child of the content panel except the network warning, the
            // paging bar, the bottom notice and the named exception; the paging bar and notice
            // keep the visibility set elsewhere.
            foreach (Control item in pnlContent.Controls)
            {
                // With the default empty name, a child whose Name is empty is skipped as well.
                if (item.Name == expertControlName || item.Name == "CtrlNetWarn" || item.Name == "pnlPaging")
                    continue;
                if (item.Name == "pnlMessage")
                    continue;
                item.Visible = visible;
            }
        }

        /// <summary>
        /// Shows paging only above ten items and works out the page count by rounding up; for 23
        /// items, 23 / 10 = 2 with remainder 3, so there are 3 pages.
        /// </summary>
        private void InitPage(int count)
        {
            try
            {
                // The opening-type tab strip follows the two-opening state on every call, even
                // when paging is hidden.
                pnlTwoOpening.Visible = TwoOpeningController.Instance.HasTwoOpening();
                if (count > 10)
                {
                    pnlPaging.Visible = true;
                }
                else
                {
                    // At ten items or fewer, everything fits on one page, so the paging bar is
                    // hidden and the control is not re-initialised.
                    pnlPaging.Visible = false;
                    return;
                }
                // Clearing hasInit before Init lets the paging control rebuild itself for the new
                // total.
                ctrlPaging.hasInit = false;

                //设置实际的分页信息
                Consts.pages = count / 10;
                if (count % 10 > 0)
                {
                    Consts.pages++;
                }

                // The paging control takes its values as strings, with a fixed page size of ten.
                PageInfo pageInfo = new PageInfo();
                pageInfo.CurrentPage = "1";
                pageInfo.PageSize = "10";
                pageInfo.Pages = Consts.pages.ToString();
                pageInfo.Total = count.ToString();

                ctrlPaging.Init(pageInfo);

                //变更位置，靠右
                ctrlPaging.Location = new Point(pnlPaging.Width - ctrlPaging.Width - 24, ctrlPaging.Location.Y);
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog("投标响应-初始化分页控件失败", ex);
            }
        }

        /// <summary>
        /// Handler for the paging control's Prev and Next events; it shows the requested page.
        /// </summary>
        private void GetPackStatusLoad(int page)
        {
            GetPackStatus(page);
        }

        /// <summary>
        /// Blocks of the page on show, as returned by FilterPacksController for the current opening
        /// type and filter.
        /// </summary>
        List<CtrlContainer> pageContainers = new List<CtrlContainer>();
        /// <summary>
        /// Hides every block in pnlMain, asks the filter controller for the blocks of the given
        /// page, then adds the missing ones or shows the kept ones again.
        /// </summary>
        private void GetPackStatus(int page)
        {
            try
            {
                // Blocks from other pages, filters or opening types stay in pnlMain but hidden, so
                // switching back reuses them instead of creating them again.
                foreach (var item in pnlMain.Controls)
                {
                    Control control = item as Control;
                    control.Visible = false;
                }

                pageContainers = new List<CtrlContainer>();
                // ManualOpening asks for bid stage "00" and FullyElectronic for "01";
                // HalfElectronic leaves the list empty, which leads to the no-data warning.
                switch (currentSelectOpenType)
                {
                    case EnumOpenType.ManualOpening:
                        SetOpeningStyle(EnumOpenType.ManualOpening);
                        pageContainers = FilterPacksController.Instance.GetFilterPacks(page, "00", _currentBidStatusSelect);
                        break;
                    case EnumOpenType.HalfElectronic:
                        break;
                    case EnumOpenType.FullyElectronic:
                        SetOpeningStyle(EnumOpenType.FullyElectronic);
                        pageContainers = FilterPacksController.Instance.GetFilterPacks(page, "01", _currentBidStatusSelect);
                        break;
                }





                // An empty or null page shows filterMessage in place of the list.
                if (pageContainers == null || pageContainers.Count <= 0)
                {
                    ShowNoData(filterMessage);
                    return;
                }

                pnlPaging.Visible = true;


                // A page counts as shown before when its first block is already a child of
                // pnlMain.
                var pageShownBefore = true;
                if (!pnlMain.Controls.ContainsKey(pageContainers[0].Name))
                {
                    pageShownBefore = false;
                    // With DockStyle.Top, the control added last docks at the top, so a new page
                    // is added in reverse to keep the filter order from top to bottom.
                    pageContainers.Reverse();
                }

                foreach (CtrlContainer ctrl in pageContainers)
                {
                    // Blocks are keyed by Name (StageId plus bid stage), so a kept block is only
                    // made visible, never added twice.
                    if (!pnlMain.Controls.ContainsKey(ctrl.Name))
                    {
                        pnlMain.Controls.Add(ctrl);
                    }
                    else
                    {
                        if (!pnlMain.Controls[ctrl.Name].Visible)
                        {
                            pnlMain.Controls[ctrl.Name].Visible = true;
                        }
                    }
                }
                if (!pageShownBefore)
                {
                    // After the reversal, the last item is the page's first block, now at the top;
                    // only that one is opened, and only on the page's first showing.
                    pageContainers[pageContainers.Count - 1].SetOpen();
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog("投标响应-过滤包件失败", ex);
            }
        }

        /// <summary>
        /// 显示无内容时的图片
        /// </summary>
        /// <param name="mes"></param>
        private void ShowNoData(string mes)
        {
            // Runs on the UI thread: keeps the title bar, hides the list, paging and tab strip,
            // and puts a warning with a retry link into the content panel.
            FormController.Instance.ControlInvoke(this, () =>
            {
                pnlTitle.Visible = true;
                // The retry link calls Init(), which repeats the whole load.
                CtrlNetWarn.NewInstance(pnlContent, mes, true, Init);

                pnlPaging.Visible = false;
                pnlMain.Visible = false;
                pnlTopInfo.Visible = false;
            });
        }

        /// <summary>
        /// Blocks are controls, so building them is marshalled to the UI thread from the OnGetData
        /// worker.
        /// </summary>
        private void InstanceOnShowItemInfo(PackInfo packInfo, string bidStage)
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                ResponseItem(packInfo, bidStage);
            });
        }

        /// <summary>
        /// Finds the block for a pack and bid stage in the shared list, creates it if needed, and
        /// then loads the pack into it.
        /// </summary>
        private void ResponseItem(PackInfo packInfo, string bidStage)
        {
            // Find returns the first block with this StageId; it is reused only when that block
            // has the same bid stage, otherwise a new one is made.
            CtrlContainer container = Consts.PackItemList.Find(x => x.StageId == packInfo.StageId);

            //如果为空，或者标段不相同
            if ((container == null) || (container != null && container.BidStage != bidStage))
            {
                container = new CtrlContainer();
                // The name joins StageId and bid stage, so StageId "S1" at stage "01" gives
                // "S101"; GetPackStatus uses it as the key in pnlMain.Controls.
                container.Name = packInfo.StageId + bidStage;
                // Events are wired only when a block is created, so a reused block is never
                // subscribed twice.
                container.PayBidService += CtrlContainer_PayBidService;
                container.ShowDetails += Container_ShowDetails;
                container.ReceviceMessage += container_ReceviceMessage;
                container.RefreshMessage += Container_RefreshMessage;
                container.BidStage = bidStage;
                container.packInfo = packInfo;
                container.StageId = packInfo.StageId;
                container.Margin = new Padding(10, 10, 10, 0);
                container.Dock = DockStyle.Top;
                // Blocks go into the static list that the filter controller and the bid, withdraw
                // and refresh code all read.
                Consts.PackItemList.Add(container);
            }
            // A kept block looks again: the bidding document may have been downloaded since.
            container.BiddingDocumentPath = EnterBidFileMakerController.Instance.GetBiddingFilePath(Consts.Instance.tenderProjectPacks.TenderNoNumber, packInfo.StageId);
            // Init runs on new and reused blocks alike, so a reused block takes in the latest
            // server status.
            container.Init(packInfo);
        }
        /// <summary>
        /// Puts a detail control from a block over the whole form: it is docked to fill, added last
        /// and brought to the front.
        /// </summary>
        private void Container_ShowDetails(Control control)
        {
            FormController.Instance.ControlInvoke(this,
                                                  () =>
                                                      {
                                                          // Removing an existing instance first means the Add
                                                          // below places it once, at the end of the
                                                          // collection.
                                                          if (this.Controls.Contains(control))
                                                              this.Controls.Remove(control);
                                                          control.Dock = DockStyle.Fill;
                                                          this.Controls.Add(control);
                                                          control.Visible = true;
                                                          //控件设置为可见且置于顶层
                                                          control.BringToFront();
                                                      });
        }



        /// <summary>
        /// Passes a block's message on to the host through this form's ReceviceMessage event, when
        /// anyone subscribes.
        /// </summary>
        private void container_ReceviceMessage(BroadcastMsgForPM msg)
        {
            if (ReceviceMessage != null)
            {
                ReceviceMessage(msg);
            }
        }

        /// <summary>
        /// Changes the window style for this form's handle whenever it is created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Sets WS_EX_COMPOSITED so Windows paints the form and all its children
                // double-buffered, which cuts flicker while many blocks change at once.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Host entry point: it only stores the project's packs and clears download tracking;
        /// loading starts later, in Init(), from Shown, refresh or retry.
        /// </summary>
        public void Init(TenderProjectPacks tenderProjectPacks)
        {
            // A call during a load is ignored, so the packs the workers are reading do not change
            // under them.
            if (isIniting)
                return;
            // Null packs show a message box, a log line and the no-data warning, and nothing is
            // stored.
            if (tenderProjectPacks == null)
            {
                MessageBox.Show(this, "项目信息为空！初始化投标响应失败!");
                LogHelper.WriteLog("项目信息为空！初始化投标响应失败!");

                ShowNoData("项目信息为空！初始化投标响应失败!");
                return;
            }
       
         
            Consts.Instance.tenderProjectPacks = tenderProjectPacks;
            BiddingDocumentDownloadController.Instance.DownloadingPacks.Clear();
        }


        #region 投标界面通讯

        /// <summary>
        /// Busy while any bidding document is downloading; the opening-type tabs check it so that
        /// the list is not rebuilt during a download.
        /// </summary>
        public bool IsBusy
        {
            get
            {
                return BiddingDocumentDownloadController.Instance.DownloadingPacks.Count > 0;
            }
        }


        /// <summary>
        /// Fixed name by which this module reports itself to the host.
        /// </summary>
        public string PluginName
        {
            get
            {
                return "BidReponseV2";
            }
        }

        /// <summary>
        /// Raised toward the host for block messages and for the path-too-long request from Init().
        /// </summary>
        public event ReceviceMessageHandle ReceviceMessage;


        public void RefreshData()
        {

        }


        /// <summary>
        /// Handles host broadcasts by their Data text; any exception, such as a malformed Extras
        /// string, is caught and logged, so the host never sees it.
        /// </summary>
        public void SendMessage(BroadcastMsgForPM msg)
        {
            try
            {
                if (msg != null)
                {
                    switch (msg.Data)
                    {
                        case "bidsuccess"://投标成功刷新本地数据
                            LogHelper.WriteLog("投标响应-刷新投标后界面1");
                            // "bidsuccess" carries Extras as "bidStage,stageId"; without a comma
                            // the whole text is the bid stage and the stage id is empty.
                            if (msg.Extras.Contains(","))
                            {
                                LogHelper.WriteLog("投标响应-刷新投标后界面2");
                                RefreshChapterBidStatus(msg.Extras.Split(new char[] { ',' })[0], msg.Extras.Split(new char[] { ',' })[1]);
                                LogHelper.WriteLog("投标响应-刷新投标后界面12");
                            }
                            else
                            {
                                LogHelper.WriteLog("投标响应-刷新投标后界面1");
                                RefreshChapterBidStatus(msg.Extras, "");
                                LogHelper.WriteLog("投标响应-刷新投标后界面13");
                            }
                            break;



                        case "encryptBidFileFinish"://加密完成
                            LogHelper.WriteLog("投标响应-加密后接受到的参数"+msg.Extras);

                            // Extras holds markers; for
                            // "stageId:S1,chapterType:TechchapterTypeEnd,bidStage:01" this gives
                            // stageId "S1", chapterType "Tech" and bidStage "01"; a missing marker
                            // throws and lands in the outer catch.
                            string stageId = msg.Extras.Split(new string[] { "stageId:" }, StringSplitOptions.None)[1].Split(new char[] { ',' })[0];
                            string chapterType = msg.Extras.Split(new string[] { "chapterType:" }, StringSplitOptions.None)[1].Split(new string[] { "chapterTypeEnd," }, StringSplitOptions.None)[0];
                            string bidStage = msg.Extras.Split(new string[] { "bidStage:" }, StringSplitOptions.None)[1];

                            RefreshBidFileEncryptStatus(stageId, chapterType, bidStage);

                            break;

                        case "Exit"://退出
                            try
                            {
                                // On exit, every open bidding-document download is stopped and the
                                // shared download list is emptied; a failure here is logged
                                // without stopping the rest.
                                foreach (WELRITEC.ProjectManagerCommonInfo.View.Controls.CtrlDownloadBiddingFile item in Consts.DownloadList.Values)
                                {
                                    item.CloseDownload();
                                }
                                Consts.DownloadList.Clear();
                            }
                            catch (System.Exception ex)
                            {
                                LogHelper.WriteLog("投标响应-退出项目时停止招标文件下载失败", ex);
                            }

                            break;
                        case "finishtransfer":

                            // A finished transfer counts only once the bid is confirmed; then a
                            // bid-success message goes out and the chapter's block is marked Bid.
                            if (BidController.Instance.ComfirmBid(msg))
                            {
                                TransferItem item = msg.ObjectData as TransferItem;

                                // Bid stage "00" is used when the message carries no TransferItem.
                                string cbidStage = "00";
                                if (item != null)
                                {
                                    cbidStage = item.BidStage;
                                }
                                //发送消息去刷新提示信息
                                BidController.Instance.SendMessageBidSuccess(cbidStage);

                                RefreshPackBidStatus(item.StageId, cbidStage, item.ChapterType, Consts.BidStatus.Bid);
                            }
                            else
                            {
                                MessageBox.Show(this, "确认投标失败,请重试!");
                                LogHelper.WriteLog("投标响应-确认投标失败");
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog("投标响应-接收消息后刷新状态失败", ex);
            }
        }

        /// <summary>
        /// /刷新标段的投撤标按钮
        /// </summary>
        /// <param name="stageId"></param>
        /// <param name="bidStatus"></param>
        private void RefreshPackBidStatus(string stageId, string bidStage, string chapterType, Consts.BidStatus bidStatus)
        {
            try
            {
                // Lookup uses both StageId and bid stage, because a pack can have one block per
                // opening type.
                CtrlContainer ctrlContainer = Consts.PackItemList.Find(x => x.StageId == stageId && x.BidStage == bidStage);

                if (ctrlContainer != null)
                {
                    ctrlContainer.RefreshPackBidStatus(chapterType, bidStatus);
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog("投标响应-投撤标后刷新状态失败", ex);
            }
        }

        /// <summary>
        /// The getter always returns null; setting a value changes the title label on the UI
        /// thread.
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
                    FormController.Instance.ControlInvoke(this, () =>
                    {
                        // The title label auto-sizes, so a new name fires label1_SizeChanged,
                        // which moves the refresh label after it.
                        label1.Text = value.ProjectDetailInfoNaviName;
                    });
                }
            }
        }
        #endregion

        #region 事件
        /// <summary>
        /// 窗体显示时，投标标中所有标段需重新获取其最新招标文件，获取未加密状态及总体投标状态。
        /// 此过程中，如果发生更新或错误，需提示用户并更新显示的数据项的对应状态。
        /// 正在获取过程中，界面应提供必要的等待提示。
        /// </summary>
        private void Init()
        {
            // Checks the work-path length, clears old warnings, shows the help icon when a tip
            // file is configured, and starts loading through InitTwoOpening.
            try
            {
                // A configured limit of zero turns the length check off.
                if (SettingConfig.SystemConfigManager().GetAppSettingWorkPathLength() != 0)
                {
                    string fileId = "c57f30a7048e47ba829c8adab97d039a";//防止频繁调用此方法所以写死，随便填一个32位的字符串
                    //路径最大长度检验
                    string path = ProjectManagerCommonInfo.Controller.BiddingDocumentDownloadController.Instance.GetBiddingFilePath(Consts.Instance.tenderProjectPacks.TenderNoNumber, fileId, fileId);
                    // The path a bidding document would get under the work folder is measured; if
                    // it is longer than the limit, loading does not start.
                    if (path.Length > SettingConfig.SystemConfigManager().GetAppSettingWorkPathLength())
                    {
                        if (DialogResult.Yes == MessageBox.Show(this, Consts.GetLangHelperInstance().GetValueByKey("gongzuolujingguochang", "您选择路径过长，导致无法投标，是否立即修改？（建议直接选择D盘）"), Consts.GetLangHelperInstance().GetValueByKey("tishi", "提示"), MessageBoxButtons.YesNo))
                        {
                            BroadcastMsgForPM msg = new BroadcastMsgForPM();
                            msg.Data = "PathTooLong";
                            // Answering Yes asks the host, through a "PathTooLong" message, to let
                            // the user choose another work path.
                            ReceviceMessage(msg);
                        }
                        // The method returns whatever the answer, so no load runs with a path that
                        // is too long.
                        return;
                    }
                }

                // Page count is reset before the new load sets it again through InitPage.
                Consts.pages = 0;
                FormController.Instance.ControlInvoke(this, () =>
                {
                    // Old warnings are removed from the content panel and the tab strip is hidden
                    // until InitPage decides whether it is needed.
                    CtrlNetWarn.Clear(pnlContent);
                    pnlTwoOpening.Visible = false;

                    if (!string.IsNullOrEmpty(Consts.Instance.BidAndUnbidTipFilePath))
                    {
                        picHelp.Visible = true;
                    }
                });


                InitTwoOpening();
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog("投标响应-初始化失败", ex);
            }
        }

        /// <summary>
        /// Fills twoOpeningInfos with one entry per opening type in use and starts the bid-list
        /// load, or shows a warning when none was added.
        /// </summary>
        private void InitTwoOpening()
        {
            twoOpeningInfos = new List<TwoOpeningInfo>();



            // With two-stage opening, manual and fully electronic entries are both added, in that
            // order; otherwise only the manual one is.
            showTwoOpening = InitFormItemController.Instance.GetTwoOpeningInfo(Consts.Instance.tenderProjectPacks);
            if (showTwoOpening)
            {
                InitFormItemController.Instance.AddOpeningType(Consts.Instance.tenderProjectPacks,
                    twoOpeningInfos, EnumOpenType.ManualOpening);

                InitFormItemController.Instance.AddOpeningType(Consts.Instance.tenderProjectPacks,
                    twoOpeningInfos, EnumOpenType.FullyElectronic);
            }
            else
            {
                FormController.Instance.ControlInvoke(this, () =>
                {
                    // With one opening type, the list is placed right below the top info and
                    // paging areas.
                    pnlMain.Location = new Point(0, pnlTopInfo.Location.Y + pnlTopInfo.Height + pnlPaging.Height);
                });
                InitFormItemController.Instance.AddOpeningType(Consts.Instance.tenderProjectPacks,
                twoOpeningInfos, EnumOpenType.ManualOpening);

            }

            // No entries means there is nothing to show; the warning's retry repeats Init().
            if (twoOpeningInfos.Count <= 0)
            {
                CtrlNetWarn.NewInstance(pnlContent, new MessageInfo() { MessageDesc = "展示分包信息失败" }, Init);
                return;
            }

            InitBidList();

        }

        /// <summary>
        /// While the filter pop-up is open, it stays just under the filter button as the list
        /// resizes.
        /// </summary>
        private void pnlMain_SizeChanged(object sender, EventArgs e)
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                if (pnlFilterList.Visible)
                {

                    // The pop-up sits 1 pixel below the filter button's bottom edge.
                    pnlFilterList.Location = new Point(pnlFilter.Location.X,
                                                       pnlFilter.Location.Y + pnlFilter.Height + 1);

                    if (!string.IsNullOrEmpty(Consts.Instance.BidAndUnbidTipFilePath))
                    {
                        // The help icon goes 6 pixels in from the title bar's right edge.
                        picHelp.Location = new Point(pnlTitle.Width - 6 - picHelp.Width, 0);
                    }
                }
            });
        }

        /// <summary>
        /// Keeps the filter button and paging control on the right; at width 1144 the 65-wide
        /// filter button goes to X 1144 - 65 - 12 = 1067, Y 6.
        /// </summary>
        private void FrmMain_SizeChanged(object sender, EventArgs e)
        {
            SetPnlMainWidthWhileVerticalScroll();
            FormController.Instance.ControlInvoke(this, () =>
            {
                pnlFilter.Location = new Point(this.Width - pnlFilter.Width - 12, 6);


                //变更位置，靠右
                ctrlPaging.Location = new Point(pnlPaging.Width - ctrlPaging.Width - 24, ctrlPaging.Location.Y);
            });
        }

        /// <summary>
        /// The list takes the full form width while its vertical scroll bar shows and 20 pixels
        /// less when it does not; the checks avoid setting an unchanged width.
        /// </summary>
        private void SetPnlMainWidthWhileVerticalScroll()
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                if (pnlMain.VerticalScroll.Visible)
                {
                    if (pnlMain.Width != this.Width)
                        pnlMain.Width = this.Width;
                }
                else
                {
                    if (pnlMain.Width != this.Width - 20)
                        pnlMain.Width = this.Width - 20;

                }
            });
        }
        /// <summary>
        /// 窗体点击下拉框后，窗体焦点切换，如果鼠标按下的位置此时不在控件中，则下拉菜单消失
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Only messages for the form's own window are checked; a child click sends
            // WM_PARENTNOTIFY here, and every message then goes on to the base handler.
            if (m.HWnd == this.Handle)
            {
                if (m.Msg == WM_PARENTNOTIFY)
                {
                    if (pnlFilterList != null)
                    {
                        // A click outside the filter pop-up's screen rectangle closes it.
                        if (!pnlFilterList.RectangleToScreen(pnlFilterList.DisplayRectangle).Contains(Control.MousePosition))
                        {
                            pnlFilterList.Visible = false;
                        }
                    }

                    // The same rule closes the pay-fee chooser when a click lands outside it.
                    if (ctrlPackBackground != null && ctrlPackBackground.Visible)
                    {
                        if (!ctrlPackBackground.RectangleToScreen(ctrlPackBackground.DisplayRectangle).Contains(Control.MousePosition))
                        {
                            ctrlPackBackground.Visible = false;
                        }
                    }
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// 切换为已投标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblBid_Click(object sender, EventArgs e)
        {
            // Switches to the bid filter unless it is already chosen, closes the pop-up, updates
            // the button text and rebuilds the list from page 1.
            if (_currentBidStatusSelect == Consts.BidStatus.Bid)
                return;
            FormController.Instance.ControlInvoke(this, () =>
            {
                _currentBidStatusSelect = Consts.BidStatus.Bid;
                SetControlVisible(false);
                pnlFilterList.Visible = false;
                lblFilter.Text = "已投标";
                CtrlNetWarn.Clear(pnlContent);

                SelectPacks();
            });
        }

        /// <summary>
        /// 切换为未投标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblNoBid_Click(object sender, EventArgs e)
        {
            // Same steps as lblBid_Click for the not-bid filter.
            if (_currentBidStatusSelect == Consts.BidStatus.NotBid)
                return;
            FormController.Instance.ControlInvoke(this, () =>
            {
                _currentBidStatusSelect = Consts.BidStatus.NotBid;
                SetControlVisible(false);
                pnlFilterList.Visible = false;
                lblFilter.Text = "未投标";
                CtrlNetWarn.Clear(pnlContent);

                SelectPacks();
            });
        }

        /// <summary>
        /// 切换为全部
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblAll_Click(object sender, EventArgs e)
        {
            // Same steps as lblBid_Click for the all filter.
            if (_currentBidStatusSelect == Consts.BidStatus.All)
                return;
            FormController.Instance.ControlInvoke(this, () =>
            {
                _currentBidStatusSelect = Consts.BidStatus.All;
                SetControlVisible(false);
                pnlFilterList.Visible = false;
                lblFilter.Text = "全部";
                CtrlNetWarn.Clear(pnlContent);

                SelectPacks();
            });
        }

        /// <summary>
        /// 切换为未投标，已投标，全部
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbToggle_Click(object sender, EventArgs e)
        {
            // Also wired to the filter text label; it opens the pop-up under the button and brings
            // it above the list.
            FormController.Instance.ControlInvoke(this, () =>
            {
                pnlFilterList.Visible = true;
                pnlFilterList.Location = new Point(pnlFilter.Location.X,
                                                   pnlFilter.Location.Y + pnlFilter.Height + 1);
                pnlFilterList.BringToFront();
            });
        }

        /// <summary>
        /// 切换选项的鼠标指针变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblNoBid_MouseEnter(object sender, EventArgs e)
        {
            // Shared by the three filter labels: the hovered one is highlighted, and MouseLeave
            // resets it to white.
            Control lbl = sender as Control;
            lbl.BackColor = Color.FromArgb(237, 242, 246);
        }

        /// <summary>
        /// 切换选项的鼠标指针变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblNoBid_MouseLeave(object sender, EventArgs e)
        {
            Control lbl = sender as Control;
            lbl.BackColor = Color.White;
        }

        /// <summary>
        /// Pay-fee pack chooser, created anew for each pay request; WndProc hides it on an outside
        /// click and ChoosePacksOver disposes it.
        /// </summary>
        private CtrlPackBackground ctrlPackBackground;

        /// <summary>
        /// Switches to the manual-opening tab, unless downloads are running, and rebuilds the list.
        /// </summary>
        private void lblFirstStageWithPrice_Click(object sender, EventArgs e)
        {
            if (IsBusy)
                return;
            currentSelectOpenType = EnumOpenType.ManualOpening;

            CtrlNetWarn.Clear(pnlContent);
            SetControlVisible(false);
            SelectPacks();
        }

        /// <summary>
        /// Switches to the fully-electronic tab, unless downloads are running, and rebuilds the
        /// list.
        /// </summary>
        private void lblSecondStage_Click(object sender, EventArgs e)
        {
            if (IsBusy)
                return;
            currentSelectOpenType = EnumOpenType.FullyElectronic;

            CtrlNetWarn.Clear(pnlContent);
            SetControlVisible(false);
            SelectPacks();
        }

        /// <summary>
        /// On the UI thread, picks the empty-page text for the filter, shows page 1, resets paging
        /// for the opening type and shows the content again.
        /// </summary>
        private void SelectPacks()
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                // This default stays for the WithdrawBid and UnKnown filters.
                filterMessage = "展示包件信息失败!";
                switch (_currentBidStatusSelect)
                {
                    case Consts.BidStatus.All:
                        filterMessage = "没有筛选到包件!";
                        break;
                    case Consts.BidStatus.Bid:
                        filterMessage = "没有已投标的包件!";
                        break;
                    case Consts.BidStatus.NotBid:
                        filterMessage = "包件都已投标!";
                        break;
                    case Consts.BidStatus.WithdrawBid:
                        break;
                    case Consts.BidStatus.UnKnown:
                        break;
                }

                GetPackStatus(1);

                int count = 0;
                // Paging counts all packs of the tender for the manual tab and the blocks with bid
                // stage "01" for the fully-electronic tab; HalfElectronic leaves the count at 0,
                // which hides paging.
                switch (currentSelectOpenType)
                {
                    case EnumOpenType.ManualOpening:
                        count = Consts.Instance.tenderProjectPacks.PackInfoList.Count;
                        break;
                    case EnumOpenType.HalfElectronic:
                        break;
                    case EnumOpenType.FullyElectronic:
                        List<CtrlContainer> list = new List<CtrlContainer>();
                        list = Consts.PackItemList.FindAll(x => x.BidStage == "01");
                        if (list != null && list.Count > 0)
                        {
                            if (list != null && list.Count > 0)
                            {
                                count = list.Count;
                            }
                        }
                        break;
                }
                InitPage(count);

                SetControlVisible(true);
                SetPnlMainWidthWhileVerticalScroll();
            });
        }

        /// <summary>
        /// Clears both tabs, then colours the chosen tab's label and shows its underline panel; any
        /// other type leaves both tabs plain.
        /// </summary>
        private void SetOpeningStyle(EnumOpenType enumOpenType)
        {
            lblFirstStageWithPrice.ForeColor = System.Drawing.Color.Black;
            lblSecondStage.ForeColor = System.Drawing.Color.Black;
            panelEx2.Visible = false;
            panelEx3.Visible = false;
            switch (enumOpenType)
            {
                case EnumOpenType.ManualOpening:
                    lblFirstStageWithPrice.ForeColor = Color.FromArgb(18, 67, 133);
                    panelEx2.Visible = true;
                    break;
                case EnumOpenType.FullyElectronic:
                    lblSecondStage.ForeColor = Color.FromArgb(18, 67, 133);
                    panelEx3.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Refuses to reload while bidding documents download, since ResetForm would clear their
        /// tracking; otherwise it runs Init().
        /// </summary>
        private void lblRefresh_Click(object sender, EventArgs e)
        {
            if (BiddingDocumentDownloadController.Instance.DownloadingPacks.Count > 0)
            {
                DialogResult result = MessageBox.Show(this, "正在下载招标文件中！", "提示");
                if (result == DialogResult.Yes)
                {
                }
            }
            else
            {
                Init();
            }
        }

        /// <summary>
        /// The packs must be stored through Init(TenderProjectPacks) before the form is shown, or
        /// only a message box appears and nothing loads.
        /// </summary>
        private void FrmMain_Shown(object sender, EventArgs e)
        {
            if (Consts.Instance.tenderProjectPacks == null)
            {
                MessageBox.Show(this, "项目信息为空！初始化投标响应失败!");
                LogHelper.WriteLog("项目信息为空！初始化投标响应失败!");
                return;
            }
            Init();
        }

        /// <summary>
        /// Finds the block for the stage and bid stage on the UI thread and refreshes the
        /// encryption state of the given chapter type.
        /// </summary>
        private void RefreshBidFileEncryptStatus(string stageId, string chapterType, string bidStage)
        {
            try
            {
                FormController.Instance.ControlInvoke(this, () =>
                 {
                     CtrlContainer ctrlContainer = Consts.PackItemList.Find(x => x.StageId == stageId && x.BidStage == bidStage);

                     if (ctrlContainer != null)
                     {
                         ctrlContainer.RefreshBidFileEncryptStatus(chapterType);
                     }
                 });


            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog("投标响应-加密后刷新状态失败", ex);
            }
        }

        /// <summary>
        /// Keeps the refresh label 6 pixels after the title; a title at X 12 and 65 wide puts it at
        /// X 83.
        /// </summary>
        private void label1_SizeChanged(object sender, EventArgs e)
        {
            lblRefresh.Location = new System.Drawing.Point(label1.Location.X + label1.Width + 6,
                                                            lblRefresh.Location.Y);
        }

        /// <summary>
        /// Pay type "01" sends every pack straight to payment; any other type opens a chooser of
        /// unpaid packs with the clicked one pre-checked.
        /// </summary>
        private void CtrlContainer_PayBidService(PackInfo packInfo, Control c)
        {
            try
            {
                if (packInfo.BidServiceFeePayType == "01")
                {
                    ChoosePacksOver(Consts.Instance.tenderProjectPacks.PackInfoList);
                }
                else
                {
                    List<PackInfo> temp = new List<PackInfo>();
                    temp.Add(packInfo);
                    TenderProjectPacks packages = new TenderProjectPacks();
                    packages.PackInfoList = new List<PackInfo>();
                    // Only packs whose IsPayBidServiceFee is false are offered, and each gets a
                    // visible, cleared checkbox first.
                    packages.PackInfoList.AddRange(Consts.Instance.tenderProjectPacks.PackInfoList.FindAll(x => x.IsPayBidServiceFee == false));
                    foreach (var item in packages.PackInfoList)
                    {
                        item.ChoosePackIsShowCheckBox = true;
                        item.ChoosePackCheckBoxState = false;
                        // The clicked pack is matched with List.Contains and starts checked.
                        if (temp.Contains(item))
                        {
                            item.ChoosePackCheckBoxState = true;
                        }
                    }
                    ctrlPackBackground = new CtrlPackBackground();

                    ctrlPackBackground.ChooseClick -= ChoosePacksOver;
                    ctrlPackBackground.ChooseClick += ChoosePacksOver;
                    ctrlPackBackground.Init(packages.PackInfoList, FormBaseConsts.ButtonText.ToPayBidServiceFee, false);
                    ctrlPackBackground.SetPackChecked(temp);
                    // Vertical place next to the clicked block: with its Y 300 and a 40-high title
                    // bar, 300 + 40 + 65 = 405, plus the tab strip height when it shows.
                    var scrollTop = this.HorizontalScroll.Value + c.Location.Y + pnlTitle.Height + 65;
                    if (pnlTwoOpening.Visible)
                    {
                        scrollTop += pnlTwoOpening.Height;
                    }

                    var point = scrollTop + ctrlPackBackground.Height;
                    // If the chooser would end below the list, it moves up so its bottom meets the
                    // list's bottom; at list height 299 and chooser height 200 this gives Y 99.
                    if (point > pnlMain.Height)
                    {
                        scrollTop = pnlMain.Height - ctrlPackBackground.Height;
                    }
                    // The chooser sits 20 pixels in from the form's right edge.
                    ctrlPackBackground.Location = new Point(this.Width - ctrlPackBackground.Width - 20, scrollTop);

                    // The chooser is parented to the form, so it floats above the list rather than
                    // scrolling with it.
                    if (ctrlPackBackground.Parent != this)
                    {
                        ctrlPackBackground.ChooseClick -= ChoosePacksOver;
                        ctrlPackBackground.ChooseClick += ChoosePacksOver;
                        ctrlPackBackground.Parent = this;
                    }
                    ctrlPackBackground.Visible = true;
                    ctrlPackBackground.BringToFront();
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog("支付服务费失败", ex);
            }
        }

        /// <summary>
        /// Joins the chosen StageIds with commas and opens the payment window for them; an empty or
        /// null choice does nothing.
        /// </summary>
        private void ChoosePacksOver(List<PackInfo> packInfos)
        {
            try
            {
                if (packInfos == null || packInfos.Count <= 0)
                {
                    return;
                }
                StringBuilder stringBuilder = new StringBuilder("");
                string payType = "00";
                // A pack of pay type "01" ends the list: for A and B of type "00" followed by C of
                // type "01", the text is "A,B,C" and the pay type becomes "01"; if the first pack
                // is of type "01", only its id is sent.
                foreach (PackInfo items in packInfos)
                {
                    if (payType == "00")
                    {
                        if (items.BidServiceFeePayType == "01")
                        {
                            payType = "01";
                            stringBuilder.Append(items.StageId);
                            break;
                        }
                    }
                    stringBuilder.Append(items.StageId);
                    stringBuilder.Append(",");
                }
                if (stringBuilder.ToString() != "")
                {
                    // Removes a trailing comma only when one is left, so "A,B," becomes "A,B" and
                    // "A,B,C" stays unchanged.
                    stringBuilder = stringBuilder.Replace(",", "", stringBuilder.Length - 1, 1);

                    // Unsubscribing first keeps one payment callback however many times payment is
                    // opened.
                    Consts.ShoppingCartOrder.CallbackMessage -= Instance_CallbackMessage;
                    Consts.ShoppingCartOrder.CallbackMessage += Instance_CallbackMessage;
                    Consts.ShoppingCartOrder.LoadPayInfoFrm(Consts.Instance.tenderProjectPacks.TenderNoNumber, Consts.Instance.tenderProjectPacks.TenderId, stringBuilder.ToString(), payType, "01", "WELRITEC.BidResponseV2", "", "");
                    ctrlPackBackground.Visible = false;
                    ctrlPackBackground.Dispose();
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog("投标响应-选择包件去支付失败", ex);
            }
        }

        /// <summary>
        /// The payment window reports the calling module's name; when it names this module, the
        /// page reloads as if refresh were clicked.
        /// </summary>
        private void Instance_CallbackMessage(string appName)
        {
            if (!string.IsNullOrEmpty(appName) && appName.Contains("WELRITEC.BidResponseV2"))
            {
                lblRefresh_Click(lblRefresh, new EventArgs());
            }
        }

        private void BuyOver()
        {
            try
            {
                MessageInfo messageInfo = new MessageInfo();
                var temp = TenderController.Instance.GetSupplierTenderInfoList(Consts.Instance.tenderProjectPacks.TenderNoNumber, WELRITEC.ProjectManagerCommonInfo.ProjectContext.StageType, ref messageInfo);

                if (temp != null && temp.Count > 0)
                {
                    foreach (PackInfo item in Consts.Instance.tenderProjectPacks.PackInfoList)
                    {
                        var pack = temp.Find(x => x.StageId == item.StageId);
                        if (pack != null)
                        {
                            item.HasPayBidServiceFee = pack.HasPayBidServiceFee;
                        }
                    }


                    if (Consts.Instance.tenderProjectPacks.PackInfoList.Find(x => x.BidServiceFeePayType == "01") != null)
                    {
                        foreach (CtrlContainer item in Consts.PackItemList)
                        {
                            item.packInfo.HasPayBidServiceFee = temp.Find(x => x.StageId == item.packInfo.StageId).HasPayBidServiceFee;
                            item.SetIsPayBidServiceFee(item.packInfo.IsPayBidServiceFee);

                        }
                    }
                    else
                    {
                        List<CtrlContainer> ctrls = Consts.PackItemList.FindAll(x => ctrlPackBackground.GetCurrentPagePacks().Find(y => y.StageId == x.StageId) != null);


                        foreach (CtrlContainer item in ctrls)
                        {
                            item.packInfo.HasPayBidServiceFee = temp.Find(x => x.StageId == item.packInfo.StageId).HasPayBidServiceFee;
                            item.SetIsPayBidServiceFee(item.packInfo.IsPayBidServiceFee);
                        }
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(messageInfo.MessageDesc))
                    {
                        messageInfo.MessageDesc = "没有获取到包件信息!";
                    }
                    LogHelper.WriteLog("投标响应-" + messageInfo.MessageDesc);
                }
                ctrlPackBackground.Visible = false;
                ctrlPackBackground.Parent.Controls.Remove(ctrlPackBackground);
                if (ctrlPackBackground != null)
                {
                    ctrlPackBackground.Dispose();
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog("投标响应-支付完投标服务费刷新状态失败", ex);
            }
        }

        /// <summary>
        /// 一键投标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblBidAll_Click(object sender, EventArgs e)
        {
            // Bids every chapter that reports CanBid across all blocks in the shared list, after
            // the pre-checks and a Yes from the user.
            try
            {
                if (!PreOneBid())
                    return;
                List<CtrlChapterItem> chapterItems = new List<CtrlChapterItem>();
                foreach (CtrlContainer item in Consts.PackItemList)
                {
                    foreach (CtrlChapterItem packChapterItem in item.ctrlChapterItems)
                    {
                        if (packChapterItem.CanBid)
                        {
                            chapterItems.Add(packChapterItem);
                        }
                    }
                }
                if (chapterItems.Count <= 0)
                {
                    MessageBox.Show(this, "当前页没有需要投标的标段", "提示");
                    return;
                }

                // Nothing is sent unless the user answers Yes.
                if (DialogResult.Yes != MessageBox.Show(this, "将会投递已加密并且支付过投标服务费的章节进行投标,是否继续?", "提示", MessageBoxButtons.YesNo))
                {
                    return;
                }

                foreach (CtrlChapterItem packChapterItem in chapterItems)
                {
                    packChapterItem.Bid();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(this, "投标失败,请重试!");
                LogHelper.WriteLog("投标响应-一键投标失败", ex);
            }
        }



        /// <summary>
        /// Pre-checks for a one-click bid: the file-maker program must not be open, the network
        /// must be up and the user must pass identity checks.
        /// </summary>
        private bool PreOneBid()
        {
            Process process = null;
            // When the file-maker program is running, its window is brought forward and the bid
            // stops.
            if (BidController.Instance.HasProcessIsUse(Consts.BidFileMakerName, ref process))
            {
                //置顶，在任务栏显示
                BidController.Instance.BringWindowToFront(process);
                return false;
            }

            //是否连接internet
            //是否连接intranet
            if (!BidController.Instance.CheckIsNetWorking())
            {
                FormController.Instance.ControlInvoke(this, () =>
                {
                    MessageBox.Show(this, "需要连接网络才能进行此操作，请连接网络后重试！", "提示", MessageBoxButtons.OK);
                });
                return false;
            }


            // A CA certificate is required unless the setting disallows CA for service-certificate
            // decryption and the first pack's decryption method is "01".
            bool needCA = true;

            if (!SettingConfig.SystemConfigManager().GetAppSettingsIsAllowUseCAOnServiceCertDec())
            {
                if (Consts.Instance.tenderProjectPacks.PackInfoList[0].BidDocumentDecryptionMethod == "01")
                {
                    needCA = false;
                }
            }

            // Set when the user cancels the identity check, in which case the failure message is
            // not shown.
            bool cancel;
            if (!UserAuthentication.CoerceUserAuthentication(this, Consts.MemerShip.LoginAccount.LoginAccount, Consts.MemerShip.LoginAccount.AccessToken, Consts.MemerShip.LoginAccount.OrgCode, Consts.MemerShip.LoginAccount.OrganizationName, needCA, out cancel, "投标需要验证您的身份"))
            {
                if (!cancel)
                {
                    FormController.Instance.ControlInvoke(this, () =>
                    {
                        MessageBox.Show(this, "未通过身份验证！", "提示");
                    });
                    LogHelper.WriteLog("验证身份不通过");
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// 一键撤标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblOneKeyWithdrawBid_Click(object sender, EventArgs e)
        {
            try
            {
                if (!PreOneWithdrawBid())
                    return;
                List<CtrlChapterItem> chapterItems = new List<CtrlChapterItem>();
                foreach (CtrlContainer item in Consts.PackItemList)
                {
                    foreach (CtrlChapterItem packChapterItem in item.ctrlChapterItems)
                    {
                        if (packChapterItem.CanWithdrawBid)
                        {
                            chapterItems.Add(packChapterItem);
                        }
                    }
                }

                if (chapterItems.Count <= 0)
                {
                    MessageBox.Show(this, "没有需要撤标的包件!");
                }

                foreach (CtrlChapterItem packChapterItem in chapterItems)
                {
                    packChapterItem.BatchWithdrawBid();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(this, "一键撤标失败,请重试!");
                LogHelper.WriteLog("投标响应-一键撤标失败", ex);
            }
        }

        private bool PreOneWithdrawBid()
        {

            return false;
        }
        private void lblWatch_Click(object sender, EventArgs e)
        {
            cmsNotFinishBid.Items.Clear();
            List<CtrlContainer> temp = new List<CtrlContainer>();

            //固定完成的句柄
            foreach (CtrlContainer ctrl in Consts.PackItemList)
            {
                if (ctrl.BidStatus != Consts.BidStatus.Bid)
                {
                    foreach (CtrlChapterItem chapterItem in ctrl.ctrlChapterItems)
                    {
                        //判断是否可以撤标
                        if (chapterItem.CanWithdrawBid)
                        {
                            temp.Add(ctrl);
                            break;
                        }
                    }
                }
            }

            if (temp.Count > 0)
            {
                foreach (CtrlContainer ctrl in temp)
                {
                    ToolStripMenuItem item = new ToolStripMenuItem();
                    item.Name = ctrl.packInfo.StageId;
                    item.Text = ctrl.packInfo.PackNameWithCode;
                    item.Tag = ctrl;
                    item.Click += NotFinishBidClick;

                    cmsNotFinishBid.Items.Add(item);
                }
            }
        }

        private void NotFinishBidClick(object sender, EventArgs e)
        {
            CtrlContainer ct = ((ToolStripMenuItem)sender).Tag as CtrlContainer;

            if (ct != null)
            {
                ct.SetBackColorNotBid();


                pnlMain.ScrollControlIntoView(ct);
            }
        }

        /// <summary>
        /// Sets the help icon's tooltip text when the mouse rests on it.
        /// </summary>
        private void pictureBox1_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(picHelp, "投标与未投标指引");
        }

        private void picHelp_Click(object sender, EventArgs e)
        {
            // Opens the bid and no-bid guide as a modal dialog over this form.
            FrmNoBidTip.Instance.ShowDialog(this);
        }
        #endregion

        private void fswBidStatus_Changed(object sender, FileSystemEventArgs e)
        {

        }

        /// <summary>
        /// 刷新投撤标状态
        /// </summary>
        /// <param name="stageId"></param>
        public void RefreshChapterBidStatus(string bidStage, string stageId)
        {
            // Fetches fresh status on the calling thread, then on the UI thread updates every
            // pack's file list and one block's bid state, and may list the chapters still unbid.
            try
            {
                LogHelper.WriteLog("投标响应-刷新投标后界面3");
                Consts.BidStatus bidStatus = Consts.BidStatus.UnKnown;
                MessageInfo messageInfo = new MessageInfo();
                // This local list shadows the field of the same name, so this refresh does not
                // touch the status kept from the load.
                var bidStatusList = TenderController.Instance.GetSupplierTenderInfoList(Consts.Instance.tenderProjectPacks.TenderNoNumber, WELRITEC.ProjectManagerCommonInfo.ProjectContext.StageType, ref messageInfo);
                
                if (bidStatusList != null && bidStatusList.Count > 0)
                {
                    LogHelper.WriteLog("投标响应-刷新投标后界面4");
                    FormController.Instance.ControlInvoke(this,
                        () =>
                        {
                            // Each shared pack whose StageId comes back gets the server's file
                            // list; packs missing from the reply are only logged.
                            for (int i = 0; i < Consts.Instance.tenderProjectPacks.PackInfoList.Count; i++)
                            {

                                var pack = bidStatusList.Find(x => x.StageId == Consts.Instance.tenderProjectPacks.PackInfoList[i].StageId);

                                if (pack!=null)
                                {
                                    LogHelper.WriteLog("投标响应-刷新投标后界面600" + i);
                                    Consts.Instance.tenderProjectPacks.PackInfoList[i].BidFileList = pack.BidFileList;
                                }
                                else
                                {
                                    LogHelper.WriteLog("投标响应-刷新投标后界面700" + i);
                                }
                            }

                            //获取待刷新的CtrlContainer
                            CtrlContainer ctrlContainer = Consts.PackItemList.Find(x => x.StageId == stageId && x.BidStage == bidStage);
                            if (ctrlContainer != null)
                            {
                                LogHelper.WriteLog("投标响应-刷新投标后界面8");
                                // The block's own PackInfo gets the file list too, before the
                                // pack's status for this bid stage is worked out from it.
                                ctrlContainer.packInfo.BidFileList = bidStatusList.Find(x => x.StageId == stageId).BidFileList;
                                bidStatus = InitFormItemController.Instance.GetPackBidStatus(ctrlContainer.packInfo, bidStage);
                                ctrlContainer.RefreshBidStatus(bidStatus);

                                // Non-empty when some chapters of the block are not yet bid.
                                string temp = BidController.Instance.GetNotBidChapter(ctrlContainer.ctrlChapterItems);

                                //显示指定章节未投标的情况
                                if (!string.IsNullOrEmpty(temp) && Consts.Instance.GetAppSettingIsNotShowBidComplete())
                                {
                                    LogHelper.WriteLog("投标响应-刷新投标后界面9");
                                    // The tip quotes the pack name and code, then the language
                                    // text, then the chapters still to bid.
                                    temp = "\"" + ctrlContainer.packInfo.PackNameWithCode + "\"" + Consts.GetLangHelperInstance().GetValueByKey("bidCompleteTip", "此标段或此阶段的所有部分都投递完成才算参与成功！还需投递以下部分：") + BidController.Instance.GetNotBidChapter(ctrlContainer.ctrlChapterItems);

                                    // The tip's callback records the user's choice to stop seeing
                                    // it.
                                    FrmMsgTip.ShowTip(this, temp, () => BidController.Instance.SetNotShowBidCompleteTip(), Consts.Instance.GetAppSettingIsNotShowBidComplete());
                                }
                                else
                                {
                                    LogHelper.WriteLog("投标响应-刷新投标后界面10");
                                }
                            }
                            else
                            {
                                LogHelper.WriteLog("投标响应-刷新投标后界面11");
                            }
                        });
                }
                else
                {
                    LogHelper.WriteLog("投标响应-刷新投标后界面5");

                }


            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog("投标响应-投撤标后刷新状态失败", ex);
            }
        }

        /// <summary>
        /// 带变更的交互事件
        /// </summary>
        /// <param name="bidStage"></param>
        /// <param name="stageId"></param>
        private void Container_RefreshMessage(string bidStage, string stageId)
        {
            // Handles a block's refresh request the same way as a bid-success message.
            RefreshChapterBidStatus(bidStage, stageId);
        }
    }
}
