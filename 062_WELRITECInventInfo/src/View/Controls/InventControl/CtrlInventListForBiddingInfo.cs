/*
 * Shows a paged list of invitations in a list view, one row per InventsInfo record, with a
 * time-range menu, a keyword search box, a pager and a refresh label that all funnel into
 * InitNoticeList. The shared query state is currentPage, searchStartTime, searchEndTime and the
 * static keyWords; each handler changes some of it, resets the pager and page, then reloads. A
 * load pairs OnGetData, which queries InventInfoController and stores pi, messageInfo and
 * bulletinList under loadLock before releasing loadSignal, with OnDataReady, which waits on a pool
 * thread and then builds BiddingDesc rows on the UI thread through ControlInvoke. Clicking a row
 * sends an "enterDetail" broadcast through Consts.Host, which SendMessage assigns when it receives
 * "MainPluginInfo".
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.InventInfo.Common;
using WELRITEC.InventInfo.Controller;
using WELRITEC.ProjectManagerCommonInfo.Model;
using WELRITEC.FormBase.Controller;
using WELRITEC.BaseModel;
using WELRITEC.FormBase.Common;
using WELRITEC.FormBase.Controls;
using WELRITEC.CommonMessage;
using Comm.Library.Log;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using Comm.Library.Controls;
using WELRITEC.InventService.Model;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.AppFrame;
using ObjectListViewEx;
using System.Threading;
using WELRITEC.ProjectService.Model;
using WELRITEC.ProjectManagerV2Models;

namespace WELRITEC.InventInfo.View.Controls.InventControl
{
    /// <summary>
    /// 邀请函
    /// </summary>
    public partial class CtrlInventListForBiddingInfo : Form, IProjectDetails
    {
        /// <summary>
        /// 是否初始化完成
        /// </summary>
        private bool isInit = false;
        /// <summary>
        /// One-based page number, sent to the query as a string; reset to 1 whenever the filter or
        /// keyword changes.
        /// </summary>
        private int currentPage = 1;
        private string searchStartTime = "";
        private string searchEndTime = "";

        /// <summary>
        /// Latest load result. OnGetData writes these three together and OnDataReady reads them
        /// together, both under loadLock, so a reader never sees a page info from one load with a
        /// list from another.
        /// </summary>
        private PageInfo pi = null;
        private MessageInfo messageInfo = null;
        private List<InventsInfo> bulletinList = null;

        /// <summary>
        /// Starts at zero, so Wait in OnDataReady blocks until OnGetData has released once for that
        /// load.
        /// </summary>
        private SemaphoreSlim loadSignal = new SemaphoreSlim(0);
        private readonly object loadLock = new object();

        public CtrlInventListForBiddingInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once: isInit turns true only in the finally of the first UI update, so calls before
        /// that first display completes still run the full setup. The tpp argument is not read.
        /// </summary>
        public void Init(TenderProjectPacks tpp)
        {
            if (isInit)
            {
                return;
            }

            //是否显示
            ctrlPaging.Visible = false;
            // Removing before adding keeps a single subscription, so a repeated Init does not make
            // one pager click load twice.
            ctrlPaging.Prev -= ShowPrevList;
            ctrlPaging.Prev += ShowPrevList;
            ctrlPaging.Next -= ShowNextList;
            ctrlPaging.Next += ShowNextList;
            // Column getters are attached before the first load so the rows set by OnDataReady
            // render through them.
            SetupColumn();
            InitNoticeList();
            searchStartTime = "";
            searchEndTime = "";
            InitBulletinTime();
            InitSearch();
        }

        /// <summary>
        /// Pushes the current keyword into the search box, so after lblRefresh_Click clears
        /// keyWords the box shows it empty too; the unsubscribe-then-subscribe keeps one handler.
        /// </summary>
        private void InitSearch()
        {
            ctrlSearch1.Init(200, keyWords);
            ctrlSearch1.SearchSomeThing -= CtrlSearch1_SearchSomeThing;
            ctrlSearch1.SearchSomeThing += CtrlSearch1_SearchSomeThing;
        }

        /// <summary>
        /// A new keyword restarts from page 1 and clears ctrlPaging.hasInit before reloading, the
        /// same reset used by the time menu and refresh label.
        /// </summary>
        private void CtrlSearch1_SearchSomeThing(string obj)
        {
            keyWords = obj;
            ctrlPaging.hasInit = false;
            currentPage = 1;
            InitNoticeList();
        }

        /// <summary>
        /// Static, so every instance of this control shares one keyword and it survives repeated
        /// Init calls.
        /// </summary>
        private static String keyWords = "";

        private void InitBulletinTime()
        {
            // Cleared first so a repeated call does not append a second set of items.
            cmsTime.Items.Clear();
            try
            {
                //获取时间
                InitController.Instance.GetTimeList();
                //初始化时间列表
                if (Consts.DicTimeType != null && Consts.DicTimeType.Count > 0)
                {
                    // Each key of Consts.DicTimeType becomes one menu item; GetTimeList is called
                    // first, before this dictionary is read. On an exception the menu keeps
                    // whatever items were added before it.
                    foreach (string key in Consts.DicTimeType.Keys)
                    {

                        ToolStripMenuItem item = new ToolStripMenuItem();
                        item.AutoSize = false;
                        item.Size = new System.Drawing.Size(172, 25);
                        item.Text = key;
                        item.Click += new EventHandler(cmsTime_Click);
                        cmsTime.Items.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招采信息-邀请函初始化查询时间列表失败", ex);
            }
        }

        /// <summary>
        /// Ignored until a login account exists.
        /// </summary>
        private void cmsTime_Click(object sender, EventArgs e)
        {
            if (Consts.MeberShip == null || Consts.MeberShip.LoginAccount == null)
                return;
            ToolStripMenuItem item = sender as ToolStripMenuItem;

            //列宽
            System.Drawing.SizeF size;
            // The label is resized to fit the chosen text plus its image: for a measured text
            // width of 60.4, a 16-pixel image and no padding, Width = 60 + 16 + 0 + 0 + 6 = 82,
            // which in turn moves the search box through lblTime_SizeChanged.
            using (System.Drawing.Graphics graphics = lblTime.CreateGraphics())
            {
                size = graphics.MeasureString(item.Text.Trim(), lblTime.Font);
            }
            lblTime.Width = (int)(size.Width) + lblTime.Image.Size.Width + lblTime.Padding.Left + lblTime.Padding.Right + 6;


            lblTime.Text = item.Text;

            string key = lblTime.Text;
            // The label text is the lookup key; a key not in the dictionary clears the start time.
            // searchEndTime is not changed here.
            if (Consts.DicTimeType.ContainsKey(key))
            {
                searchStartTime = TimeChangeController.Instance.GetSearchTime(Consts.DicTimeType[key], Consts.TimeUnit);
            }
            else
            {
                searchStartTime = "";
            }
            ctrlPaging.hasInit = false;
            currentPage = 1;
            InitNoticeList();
        }

        /// <summary>
        /// The pager passes the target page index; both directions just store it and reload with
        /// the current filters.
        /// </summary>
        private void ShowNextList(int pageIndex)
        {
            currentPage = pageIndex;
            InitNoticeList();
        }

        private void ShowPrevList(int pageIndex)
        {
            currentPage = pageIndex;
            InitNoticeList();
        }

        /// <summary>
        /// AspectGetter on olvColumn2 replaces its designer AspectName "Title", and the operation
        /// column gets a constant text and an image per row.
        /// </summary>
        private void SetupColumn()
        {
            this.olvColType.AspectGetter = this.GetBulletinType;
            this.olvColOperat.ImageGetter = this.GetOperImage;
            this.olvColOperat.AspectGetter = this.GetOperText;
            this.olvColumn2.AspectGetter = this.GetValidText;
            this.olvColumn2.ImageGetter = this.GetValidImage;
        }

        /// <summary>
        /// Returns the title for BiddingDesc rows and an empty string for null or any other type.
        /// </summary>
        private object GetValidText(object rowObject)
        {
            if (rowObject != null)
            {
                BiddingDesc obj = rowObject as BiddingDesc;
                if (obj != null)
                {
                    return obj.Title;
                }
            }
            return "";
        }

        /// <summary>
        /// Expired rows (NotValid) get the notValid image beside the title; valid rows and
        /// non-BiddingDesc objects get no image.
        /// </summary>
        private object GetValidImage(object rowObject)
        {
            BiddingDesc obj = rowObject as BiddingDesc;
            if (obj != null)
            {
                try
                {
                    if (obj.NotValid)
                    {
                        return this.imageList1.Images["notValid.png"];
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("邀请函-设置无效失败", ex);
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the title prefixed with a marker for expired rows, the plain title otherwise,
        /// and an empty string when the row is not a BiddingDesc.
        /// </summary>
        private object GetValid(object rowObject)
        {
            BiddingDesc obj = rowObject as BiddingDesc;
            if (obj != null)
            {
                try
                {
                    if (obj.NotValid)
                    {
                        return " 失效-" + obj.Title;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("邀请函-设置无效失败", ex);
                }
            }
            return obj == null ? "" : obj.Title;
        }

        /// <summary>
        /// Same text for every row, whatever the row object.
        /// </summary>
        private object GetOperText(object rowObject)
        {
            return "查看详情";
        }

        /// <summary>
        /// Every non-null row gets the enter image; a lookup failure is logged and yields no image.
        /// </summary>
        private object GetOperImage(Object rowObject)
        {
            if (rowObject != null)
            {
                try
                {
                    return this.imgOper.Images["enter.png"];
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("招标信息-设置操作图片失败", ex);
                }

            }
            return null;
        }

        /// <summary>
        /// Turns the row's BulletinType into display text through BiddingInfoController.
        /// </summary>
        private object GetBulletinType(object rowObject)
        {
            if (rowObject != null)
            {
                BiddingDesc obj = rowObject as BiddingDesc;
                if (obj != null)
                {
                    return BiddingInfoController.Instance.GetBulletinTypeStr(obj.BulletinType);
                }
            }
            return "";
        }

        /// <summary>
        /// Reloads with the current page, time filter and keyword; nothing is reset here.
        /// </summary>
        public void RefreshData()
        {
            InitNoticeList();
        }

        /// <summary>
        /// 初始化公告列表
        /// </summary>
        private void InitNoticeList()
        {
            // Each call queues exactly one waiter and one Release, so the two calls must stay paired.
            LoadHelper.ShowMsg(OnGetData, null);
            OnDataReady();
        }

        /// <summary>
        /// Fresh PageInfo and MessageInfo objects mean one load's values never carry into the next.
        /// When the query throws, loadedList stays null, which sends OnDataReady into its
        /// empty-result branch.
        /// </summary>
        private void OnGetData(MsgStatus obj)
        {
            PageInfo loadedPi = new PageInfo();
            MessageInfo loadedMessageInfo = new MessageInfo();
            List<InventsInfo> loadedList = null;
            try
            {
                //根据条件查询结果列表
                loadedList = InventInfoController.Instance.GetInvitationList("10", currentPage.ToString(), searchStartTime, searchEndTime, keyWords, "01", ref loadedPi, ref   loadedMessageInfo);
                // An empty description gets a default so the warning shown for an empty list
                // always carries text.
                if (String.IsNullOrEmpty(loadedMessageInfo.MessageDesc))
                {
                    loadedMessageInfo.MessageDesc = "没有邀请函!";
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招采信息-获取邀请函列表失败", ex);
            }
            finally
            {
                lock (loadLock)
                {
                    pi = loadedPi;
                    messageInfo = loadedMessageInfo;
                    bulletinList = loadedList;
                }
                // Released in finally so the waiter in OnDataReady is released even when the query
                // throws; otherwise that pool thread would wait forever.
                loadSignal.Release();
            }
        }

        private void OnDataReady()
        {
            // Runs on a pool thread so the UI thread never blocks on the wait; the list is touched
            // only inside ControlInvoke. The semaphore counts every release, so each wait is
            // matched whether OnGetData releases before or after this wait starts.
            System.Threading.ThreadPool.QueueUserWorkItem(x =>
            {
                loadSignal.Wait();
                PageInfo shownPi;
                MessageInfo shownMessage;
                List<InventsInfo> shownList;
                lock (loadLock)
                {
                    shownPi = pi;
                    shownMessage = messageInfo;
                    shownList = bulletinList;
                }
                FormController.Instance.ControlInvoke(this, () =>
                {
                    try
                    {
                        fastOlvBiddingList.Visible = false;
                        CtrlNetWarn.Clear(this);
                        if (shownList != null && shownList.Count > 0)
                        {
                            ctrlPaging.Visible = true;
                            ctrlPaging.Init(shownPi);
                            // Re-places the pager against the right edge now that it is visible
                            // and initialised.
                            FrmMain_SizeChanged(this, new EventArgs());
                            // Each InventsInfo maps to one BiddingDesc: Desc holds the buyer label
                            // and buyer name, Info holds the confirm-end-time caption and value on
                            // two lines, and TenderNoNumber and QualificationMethod are kept for
                            // the row click broadcast.
                            List<BiddingDesc> objects = new List<BiddingDesc>();
                            foreach (InventsInfo item in shownList)
                            {
                                BiddingDesc desc = new BiddingDesc();
                                desc.Title = item.Title;
                                desc.TenderNo = item.PackNos;
                                desc.TenderName = item.TenderName;
                                desc.Desc = "  " + BiddingInfoController.Instance.GetBuyers("01") + ":    " + item.ProjectBuyersName;
                                desc.Info = "接受邀请截止时间" + ":" + Environment.NewLine + item.ConfirmEndTime;
                                desc.EndTime = item.ConfirmEndTime;
                                desc.TenderNoNumber = item.TenderNoNumber;
                                desc.QualificationMethod = item.QualificationMethod;
                                // A row expires when its confirm end time parses and is at or
                                // before the global server time: an end time of 10:00 against a
                                // server time of 10:00 is already expired. An end time that fails
                                // to parse leaves NotValid false.
                                DateTime dt = DateTime.MinValue;
                                if (DateTime.TryParse(desc.EndTime, out dt))
                                {
                                    if (dt.CompareTo(WELRITEC.GlobalTimer.GlobalTimer._ServerTime) <= 0)
                                    {
                                        desc.NotValid = true;
                                    }
                                }
                                objects.Add(desc);
                            }
                            // The list is hidden while rows are replaced and shown again
                            // afterwards; this Refresh is the list view's own repaint, not this
                            // form's Refresh override.
                            fastOlvBiddingList.SetObjects(objects);
                            fastOlvBiddingList.Visible = true;
                            fastOlvBiddingList.Refresh();
                            fastOlvBiddingList.Focus();
                        }
                        else
                        {
                            // Null or empty results hide the pager and show a warning whose retry
                            // callback is this form's Refresh, which reloads the data.
                            ctrlPaging.Visible = false;
                            shownMessage.MessageDesc = "没有邀请函信息！" + shownMessage.MessageDesc;
                            CtrlNetWarn.NewInstance(this, shownMessage, Refresh);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure while building rows shows the same warning as an empty result,
                        // then logs.
                        shownMessage.MessageDesc = "没有邀请函信息！" + shownMessage.MessageDesc;
                        CtrlNetWarn.NewInstance(this, shownMessage, Refresh);
                        LogHelper.WriteLog("招采信息-展示邀请函列表失败", ex);
                    }
                    finally
                    {
                        // Set in finally so Init becomes a no-op after the first display, whether
                        // it showed rows, a warning or an error.
                        isInit = true;
                    }
                });
            });
        }

        /// <summary>
        /// Acts only on the selected row and only when logged in; the broadcast goes to the host
        /// container for the project manager to open the detail view.
        /// </summary>
        private void fastOlvBiddingList_CellClick(object sender, CellClickEventArgs e)
        {
            if (fastOlvBiddingList.SelectedObject == null)
            {
                return;
            }
            BiddingDesc node = fastOlvBiddingList.SelectedObject as BiddingDesc;


            if (InitController.Instance.IsLogin())
            {
                BroadcastMsg msg = new BroadcastMsg();
                msg.AccepterName = "welritec_projectmanager";
                msg.SenderName = "welritec_biddingandprocurementinfo";
                msg.Data = "welritec_projectmanager|项目管理";
                // Extras carries TenderNoNumber, Flags the qualification method, and ObjectData
                // the tender number in brackets followed by the tender name.
                msg.Extras = node.TenderNoNumber;
                msg.Flags = node.QualificationMethod;
                msg.Action = "enterDetail";
                msg.ObjectData = "[" + node.TenderNo + "]" + node.TenderName;
                Consts.Host.SendBroadcast(msg);
            }
        }

        /// <summary>
        /// Restarts from page 1 with the keyword cleared in both the field and the search box; the
        /// selected time filter is kept.
        /// </summary>
        private void lblRefresh_Click(object sender, EventArgs e)
        {
            ctrlPaging.hasInit = false;
            currentPage = 1;
            keyWords = "";
            InitSearch();
            RefreshData();
        }

        private void lblSearchTime_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 登录成功刷新界面
        /// </summary>
        internal void RefreshFormAfterLogin()
        {
            try
            {

                // Only after a login does this run Init; Init's own isInit check makes later calls
                // no-ops once the first display is done.
                if (!InitController.Instance.IsLogin())
                {
                    return;
                }

                Init(null);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招采信息-登录成功后刷新界面失败!", ex);
            }
        }

        /// <summary>
        /// Columns 0 (title) and 3 (operation) show a hand cursor; others show the default. The
        /// cursor is assigned only when it differs, avoiding a reassignment on every mouse move.
        /// </summary>
        private void fastOlvBiddingList_CellOver(object sender, CellOverEventArgs e)
        {
            if (e == null || e.Item == null)
            {
                return;
            }
            if (e.ColumnIndex == 0 || e.ColumnIndex == 3)
            {
                if (fastOlvBiddingList.Cursor != Cursors.Hand)
                {
                    fastOlvBiddingList.Cursor = Cursors.Hand;
                }
            }
            else if (fastOlvBiddingList.Cursor != Cursors.Default)
            {
                fastOlvBiddingList.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Keeps the search box 6 pixels right of the time label: with lblTime at X 80 and width 82
        /// the box moves to X 168.
        /// </summary>
        private void lblTime_SizeChanged(object sender, EventArgs e)
        {
            ctrlSearch1.Location = new System.Drawing.Point(lblTime.Width + lblTime.Location.X + 6, ctrlSearch1.Location.Y);
        }

        /// <summary>
        /// The time menu opens only when logged in, matching the guard in cmsTime_Click.
        /// </summary>
        private void lblTime_Click(object sender, EventArgs e)
        {
            if (!InitController.Instance.IsLogin())
                return;
            ContextMenuDecorate.PopContextMenu(sender as Control, cmsTime);
        }

        /// <summary>
        /// Pins the pager 24 pixels from the right edge of its panel: a panel width of 1019 and
        /// pager width of 252 give X 743.
        /// </summary>
        private void FrmMain_SizeChanged(object sender, EventArgs e)
        {
            ctrlPaging.Location = new System.Drawing.Point(panelEx4.Width - ctrlPaging.Width - 24, ctrlPaging.Location.Y);
        }

        /// <summary>
        /// The first display of the form triggers the login-gated setup and first load.
        /// </summary>
        private void FrmMain_Shown(object sender, EventArgs e)
        {
            RefreshFormAfterLogin();
        }

        #region IProjectDetails 成员


        public event ReceviceMessageHandle ReceviceMessage;

        /// <summary>
        /// Fixed plugin name reported through IProjectDetails.
        /// </summary>
        public string PluginName
        {
            get { return "InventForBidding"; }
        }

        /// <summary>
        /// Always reports not busy.
        /// </summary>
        public bool IsBusy
        {
            get { return false; }
        }

        /// <summary>
        /// Only a message whose Data is "MainPluginInfo" is used; its ObjectData becomes
        /// Consts.Host, which the row click needs to send its broadcast. Other messages and null
        /// are ignored.
        /// </summary>
        public void SendMessage(WELRITEC.ProjectManagerV2Models.BroadcastMsgForPM msg)
        {
            if (msg != null)
            {
                if (msg.Data == "MainPluginInfo")  //传递主插件
                {
                    WELRITEC.InventInfo.Common.Consts.Host = msg.ObjectData as ISmartPluginContainer;
                }
            }
        }

        /// <summary>
        /// Returns a new empty navigation object on each read; assigned values are discarded.
        /// </summary>
        public WELRITEC.ProjectManagerV2Models.ProjectDetailInfoNavi NaviInfo
        {
            get
            {
                return new WELRITEC.ProjectManagerV2Models.ProjectDetailInfoNavi();
            }
            set
            {
            }
        }

        #endregion

        /// <summary>
        /// descTaskRender and hotItemStyle1 are single objects shared by every row, so their
        /// colours are reset at the start of each row; otherwise the grey of one expired row would
        /// carry into the valid rows formatted after it. Expired rows then switch the item,
        /// renderer and hover colours to grey.
        /// </summary>
        private void fastOlvBiddingList_FormatRow(object sender, FormatRowEventArgs e)
        {
            this.descTaskRender.TitleColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.descTaskRender.DescriptionColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.hotItemStyle1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            BiddingDesc node = e.Model as BiddingDesc;
            if (node == null)
            {
                return;
            }
            if (node.NotValid)
            {
                e.Item.ForeColor = System.Drawing.Color.Gray;
                this.descTaskRender.TitleColor = System.Drawing.Color.Gray;
                this.descTaskRender.DescriptionColor = System.Drawing.Color.Gray;
                e.Item.SelectedForeColor = System.Drawing.Color.Gray;
                this.hotItemStyle1.ForeColor = System.Drawing.Color.Gray;
            }
        }

        /// <summary>
        /// Overrides Control.Refresh so a refresh, including the retry from the warning control,
        /// reloads the data.
        /// </summary>
        public override void Refresh()
        {
            RefreshData();
        }

        /// <summary>
        /// Columns 1 (type), 2 (info) and 3 (operation) get a 12-pixel regular font in the list's
        /// font family; the operation column gets its own colour, separate from the one shared by
        /// the type and info columns.
        /// </summary>
        private void fastOlvBiddingList_FormatCell(object sender, FormatCellEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                e.SubItem.Font = new System.Drawing.Font(this.fastOlvBiddingList.Font.Name, 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
                e.SubItem.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            }
            if (e.ColumnIndex == 2)
            {
                e.SubItem.Font = new System.Drawing.Font(this.fastOlvBiddingList.Font.Name, 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
                e.SubItem.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            }
            if (e.ColumnIndex == 3)
            {
                e.SubItem.Font = new System.Drawing.Font(this.fastOlvBiddingList.Font.Name, 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
                e.SubItem.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            }
        }
    }
}
