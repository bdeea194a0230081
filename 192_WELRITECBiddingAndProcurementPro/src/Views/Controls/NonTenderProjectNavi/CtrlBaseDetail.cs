/*
 * A WinForms list control that shows non-tender project packs in a virtual tree list and lets the
 * user search by keyword, pick a time range, page, refresh and open a project. Every reload goes
 * through the virtual Init; the base version only clears a network warning, so subclasses override
 * it to fetch rows and read KeyWords, StartTime, EndTime, PageNo and PageSize. The search box,
 * time menu and pager each update the shared state, and the keyword and time changes also reset
 * paging, before calling Init. Loading, no-data and count changes are raised to the host through
 * the ShowLoading, HideLoading and ReceviceMessage events.
 */
using System;
using System.Windows.Forms;
using WELRITEC.BiddingProject.BLL.Interface;
using WELRITEC.BiddingProject.BLL.Model;
using WELRITEC.ProjectManager.NonTender.Models;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using WELRITEC.CommonMessage;
using System.Collections.Generic;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.FormBase.Controller;
using FormController = WELRITEC.FormBase.Controller.FormController;
using WELRITEC.BiddingAndProcurementProject.Controller.BiddingProjectNavi;
using System.Drawing;
using WELRITEC.BaseModel;
using WELRITEC.FormBase.Controls;
using WELRITEC.FormBase.Controls.Paging;
using WELRITEC.BiddingAndProcurementProject.Common;
using WELRITEC.BiddingAndProcurementProject.Interface;
using WELRITEC.BiddingAndProcurementProject.Controller;
using Comm.Library.Log;
using WELRITEC.GlobalTimer;
using ObjectListViewEx;
using WELRITEC.BiddingAndProcurementProject.Controller.NonTenderBiddingProjectNavi;
using Comm.Library.Controls;

namespace WELRITEC.BiddingAndProcurementProject.Views.Controls.NonTenderProjectNavi
{
    public partial class CtrlBaseDetail : UserControl, IMainNavigate
    {
        /// <summary>
        /// Static, so one keyword is shared by every CtrlBaseDetail instance; a search in one
        /// control changes what KeyWords returns in all of them.
        /// </summary>
        static string strKeyWord = "";
        #region 属性
        /// <summary>
        /// 搜索的时间段
        /// </summary>
        private string searchStartTime = "";

        /// <summary>
        /// 查询的结束时间
        /// </summary>
        private string searchEndTime = WELRITEC.GlobalTimer.GlobalTimer._ServerTime.ToString();

        /// <summary>
        /// Holds the row last clicked in the list; set by tlvList_CellClick before EnterNonProject
        /// is called.
        /// </summary>
        protected NonTenderTenderProjectPacks tenderProjectPacks = null;

        /// <summary>
        /// 页码
        /// </summary>
        private int currentPage = 1;

        /// <summary>
        /// 关键词
        /// </summary>
        private string keyWords = "";
        /// <summary>
        /// 开始时间
        /// </summary>
        private string startTime = "";
        /// <summary>
        /// 结束时间
        /// </summary>
        private string endTime = "";

        virtual public string PageNo
        {
            // Reports the page that the pager, search and time menu last set; paging starts at 1.
            get { return currentPage.ToString(); }
            set { }
        }

        virtual public string PageSize
        {
            get
            {
                // Fixed page size; subclasses may override it.
                return "10";
            }
            set { }
        }

        private object GetProcessInfo(object rowObject)
        {
            // Rows that are not NonTenderTenderProjectPacks get an empty cell.
            NonTenderTenderProjectPacks tenderData = rowObject as NonTenderTenderProjectPacks;
            if (null != tenderData)
            {
                return TenderInfoController.Instance.GetCurrentProcessStr(tenderData.CurrentProcess);
            }
            return "";
        }
        #endregion

        public CtrlBaseDetail()
        {
            InitializeComponent();
            // Rows are drawn flat: tree glyphs and connecting lines are turned off.
            tlvList.TreeColumnRenderer.IsShowGlyphs = false;
            tlvList.TreeColumnRenderer.IsShowLines = false;

            OLVColumn colName = new OLVColumn("", "TenderName");
            colName.FillsFreeSpace = true;

            OLVColumn colMethod = new OLVColumn("", "TenderMethod");
            colMethod.AspectGetter = GetProcessDesc;
            colMethod.Width = 200;

            OLVColumn colProcess = new OLVColumn("", "CurrentProcess");
            colProcess.AspectGetter = GetProcessInfo;
            colProcess.Width = 1;

            // Column order matters: tlvList_CellOver treats index 0 as the name cell and index 3
            // as this operate cell.
            OLVColumn colOperate = new OLVColumn("查看详情", "");
            colOperate.ImageGetter = GetOperateImage;
            colOperate.AspectGetter = GetOpearteText;
            colOperate.Name = "operate";
            colOperate.Width = 200;

            tlvList.Columns.AddRange(new ColumnHeader[] { colName, colMethod, colProcess, colOperate });

            // Removing each handler before adding it keeps one subscription, so a page change
            // fires Init once.
            ctrlPaging.Prev -= ShowPrevList;
            ctrlPaging.Prev += ShowPrevList;
            ctrlPaging.Next -= ShowNextList;
            ctrlPaging.Next += ShowNextList;

            // Builds the time menu before the search box is set up with the current static
            // keyword.
            InitBiddingProjectTime();
            InitSearch();
        }

        #region 获取详情特定字段的值
        virtual public object GetProcessDesc(object rowObject)
        {
            NonTenderTenderProjectPacks tenderData = rowObject as NonTenderTenderProjectPacks;
            if (null != tenderData)
            {
                // Unlike GetProcessInfo, this getter is virtual, so subclasses can replace the
                // method text.
                return TenderInfoController.Instance.GetTenderMethodStr(tenderData.TenderMethod);
            }
            return "";
        }

        virtual public object GetOpearteText(object rowObject)
        {
            return "进入项目";
        }

        virtual public string KeyWords
        {
            // Returns the static keyword shared by all instances.
            get { return strKeyWord; }
        }

        virtual public string StartTime
        {
            get { return startTime; }
        }

        virtual public string EndTime
        {
            get { return endTime; }
        }

        virtual public bool ShowSearchCondition
        {
            // The getter reads only lblTime, while the setter shows or hides both the time label
            // and the search box.
            get { return lblTime.Visible; }
            set
            {
                this.lblTime.Visible = value;
                this.ctrlSearch1.Visible = value;
            }
        }

        virtual public bool ShowModuleRefresh
        {
            get { return lblRefresh.Visible; }
            set { this.lblRefresh.Visible = value; }
        }

        virtual public bool ShowPaging
        {
            get { return ctrlPaging.Visible; }
            set { this.ctrlPaging.Visible = value; }
        }

        #endregion
        #region 业务逻辑事件
        public event Action<string> ShowLoading;

        public event HideLoadingHandle HideLoading;
        #endregion

        /// <summary>
        /// 显示数据
        /// </summary>
        virtual public void Init()
        {
            // Subclasses override this to load data and usually call the base first so an old
            // network warning is removed from pnlMain.
            CtrlNetWarn.Clear(pnlMain);
        }

        virtual public void RefreshData()
        {
            // Runs synchronously: the host is asked to show loading, Init runs, then loading is
            // hidden, even if Init starts work that finishes later.
            ShowLoad("加载中...");
            //初始化数据
            Init();
            HideLoad();
        }

        /// <summary>
        /// 显示加载
        /// </summary>
        protected void ShowLoad(string message)
        {
            // Both raisers do nothing when no host has subscribed.
            if (ShowLoading != null) ShowLoading(message);
        }

        /// <summary>
        /// 取消加载
        /// </summary>
        protected void HideLoad()
        {
            if (HideLoading != null)
            {
                HideLoading();
            }
        }

        #region 初始化

        public MainNavi NaviInfo
        {
            // The getter always returns null; the setter only copies the navigation name into the
            // header label and ignores null.
            get { return null; }
            set
            {
                if (value != null)
                {
                    lblName.Text = value.NaviName;

                }
            }
        }

        #region 广播消息
        public event ReceviceMessageHandle ReceviceMessage;

        virtual public int TenderCount
        {
            // Base count is 0; subclasses override it.
            get { return 0; }
        }

        public void SendMessage(BroadcastMsgForPM msg)
        {

        }

        virtual public string PluginName
        {
            get { return ""; }
            set { }
        }

        public string Type { get { return ""; } }

        virtual public Control MainControl
        {
            // The host embeds this control itself.
            get { return this; }
        }
        #endregion

        protected void InitPaging(PageInfo pageInfo)
        {
            ctrlPaging.Init(pageInfo);
        }
        /// <summary>
        /// Wired to both refresh labels and called by Refresh: it clears the instance and static
        /// keywords and the search box, then reloads. The current page and time range are kept.
        /// </summary>
        private void lblRefresh_Click(object sender, EventArgs e)
        {
            keyWords = "";
            strKeyWord = "";
            InitSearch();
            RefreshData();
        }

        private void tlvList_CellClick(object sender, CellClickEventArgs e)
        {
            // Reads the selected row rather than the clicked cell, so a click on any column opens
            // the project.
            tenderProjectPacks = tlvList.SelectedObject as NonTenderTenderProjectPacks
                ;
            if (tenderProjectPacks == null)
            {
                return;
            }
            else
            {
                EnterNonProject(tenderProjectPacks);
            }
        }

        /// <summary>
        /// 进入非招采项目
        /// </summary>
        virtual public void EnterNonProject(NonTenderTenderProjectPacks tenderProjectPacks)
        {
            // The project is entered first and then saved as a recent project for the non-tender
            // platform.
            NonTenderNaviOfRecentController.Instance.EnterProject(tenderProjectPacks);
            // 进入的项目记入最近项目（CtrlRecent 所列）
            NaviBaseController.Instance.SaveProjectInfo(tenderProjectPacks, WELRITEC.BaseLibrary.Common.PlatFormInfo.PlatFormTypes.NonTender);
        }

        /// <summary>
        /// 获取操作图片
        /// </summary>
        /// <param name="rowObject"></param>
        /// <returns></returns>
        virtual public object GetOperateImage(object rowObject)
        {
            // The image comes from imgList, which the designer fills with the "enter.png" key.
            return imgList.Images["enter.png"];
        }

        private void tlvList_CellOver(object sender, CellOverEventArgs e)
        {
            // The cursor is the hand only over the name and operate cells of a row.
            if (e == null || e.Item == null)
            {
                tlvList.Cursor = Cursors.Default;
                return;
            }

            // The cursor is set only when it differs, so moving across the same cells does not
            // reassign it again and again.
            if (e.ColumnIndex == 0 || e.ColumnIndex == 3)
            {
                if (tlvList.Cursor != Cursors.Hand)
                {
                    tlvList.Cursor = Cursors.Hand;
                }
            }
            else
            {
                tlvList.Cursor = Cursors.Default;
            }
        }

        #endregion

        /// <summary>
        /// 显示无数据
        /// </summary>
        internal void ShowNoData(string categoryEName, MessageInfo messageInfo)
        {
            // ControlInvoke runs the delegate for this control, so ShowNoData can be called from a
            // background load.
            FormController.Instance.ControlInvoke(this, delegate ()
            {
                pnlFormLoading.Visible = false;
                // The warning's retry action is this control's Refresh override, which clears the
                // keyword and reloads.
                CtrlNetWarn.NewInstance(pnlMain, messageInfo, Refresh);
                // A new PageInfo is sent so the host gets that object's Total for this category.
                RefreshCount(new PageInfo(), categoryEName);
            });
        }

        private void CtrlBaseDetail_SizeChanged(object sender, EventArgs e)
        {
            // Centres the no-data panel; for a 1049x468 control and a 200x117 panel it lands at
            // (424, 175), since integer division drops the half pixel.
            pnlNoData.Location = new Point((this.Width - pnlNoData.Width) / 2,
                (this.Height - pnlNoData.Height) / 2);
            // Keeps the pager 24 px from the right of the search bar: 1049 - 256 - 24 gives x =
            // 769.
            ctrlPaging.Location = new Point(pnlSearch.Width - ctrlPaging.Width - 24, ctrlPaging.Location.Y);
        }

        /// <summary>
        /// 隐藏无数据
        /// </summary>
        internal void HideNoData()
        {
            FormController.Instance.ControlInvoke(this, delegate ()
            {
                pnlMain.Visible = true;
                pnlNoData.Visible = false;
                // The layout is redone by hand because showing the panels does not raise
                // SizeChanged.
                CtrlBaseDetail_SizeChanged(this, new EventArgs());
            });
        }

        internal void RefreshCount(PageInfo pageInfo, string categoryEName)
        {
            // Nothing is sent when no host listens; the message carries the category name and the
            // total row count.
            if (ReceviceMessage != null)
            {
                BroadcastMsgForPM msg = new BroadcastMsgForPM();
                msg.SenderName = categoryEName;
                msg.Data = pageInfo.Total;
                ReceviceMessage(msg);
            }
        }

        private void lblTime_Click(object sender, EventArgs e)
        {
            // The time menu opens only for a logged-in user.
            if (!InitController.Instance.IsLogin())
            {
                return;
            }
            ContextMenuDecorate.PopContextMenu(sender as Control, cmsTime);
        }
        /// <summary>
        /// 获取项目列表时间范围
        /// </summary>
        private void InitBiddingProjectTime()
        {
            cmsTime.Items.Clear();
            try
            {
                // Once GetTimeList has run, Consts.DicTimeType is read; each key becomes one
                // 172x25 menu item and its value is later passed to GetSearchTime.
                InitController.Instance.GetTimeList();
                if (Consts.DicTimeType != null && Consts.DicTimeType.Count > 0)
                {
                    foreach (string content in Consts.DicTimeType.Keys)
                    {
                        ToolStripMenuItem tsmTime = new ToolStripMenuItem();
                        tsmTime.AutoSize = false;
                        tsmTime.Size = new Size(172, 25);
                        tsmTime.Text = content;
                        tsmTime.Click += cmsTime_Click;
                        cmsTime.Items.Add(tsmTime);
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the error is logged and the menu keeps whatever items were added
                // before it.
                Comm.Library.Log.LogHelper.WriteLog("招采信息-初始化查询时间列表失败", ex);
            }
        }
        /// <summary>
        /// 时间查询选项点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmsTime_Click(object sender, EventArgs e)
        {
            // Clicks are ignored unless a member with a login account is present.
            if (Consts.MeberShip == null || Consts.MeberShip.LoginAccount == null) return;
            ToolStripMenuItem menu = sender as ToolStripMenuItem;
            SizeF strSize;
            using (Graphics g = lblTime.CreateGraphics())
            {
                strSize = g.MeasureString(menu.Text.Trim(), lblTime.Font);
            }
            // Widens the label to fit the text plus the arrow image, padding and 6 px; a 40 px
            // text with a 12 px image and no padding gives 58.
            lblTime.Width = (int)strSize.Width + lblTime.Image.Size.Width + lblTime.Padding.Left + lblTime.Padding.Right + 6;
            lblTime.Text = menu.Text;
            string content = lblTime.Text;
            // A label text that is not a key in DicTimeType clears the start time, meaning no
            // lower bound.
            if (Consts.DicTimeType.ContainsKey(content))
            {
                searchStartTime = GetSearchTime(Consts.DicTimeType[content]);
            }
            else
            {
                searchStartTime = "";
            }
            startTime = searchStartTime;
            // A new time range resets the pager and goes back to page 1 before reloading through
            // Init, without the loading events.
            ctrlPaging.hasInit = false;
            currentPage = 1;
            Init();
        }
        /// <summary>
        /// 根据查询条件获取开始时间
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        internal string GetSearchTime(string item)
        {
            // "-1" means no start limit and returns an empty string; a null item throws here,
            // outside the try.
            if (item.Trim() == "-1")
            {
                return "";
            }
            else
            {
                try
                {
                    // The unit is matched without regard to case: with item "6", "m" gives six
                    // months before server time and "d" six days, formatted yyyy-MM-dd HH:mm:ss.
                    switch (Consts.TimeUnit.ToLower())
                    {
                        case "d":
                            return WELRITEC.GlobalTimer.GlobalTimer._ServerTime.AddDays(-Convert.ToInt32(item)).ToString("yyyy-MM-dd HH:mm:ss");
                        case "m":
                            return WELRITEC.GlobalTimer.GlobalTimer._ServerTime.AddMonths(-Convert.ToInt32(item)).ToString("yyyy-MM-dd HH:mm:ss");
                        default: break;
                    }
                }
                catch (Exception ex)
                {
                    // A non-numeric item makes Convert.ToInt32 throw; it is logged and, like an
                    // unknown unit, gives an empty start time.
                    Comm.Library.Log.LogHelper.WriteLog("获取查询时间失败", ex);
                }
                return "";
            }
        }


        /// <summary>
        /// Mono's Control.OnEnabledChanged repaints through Refresh(): while the enabled state changes (a modal
        /// box opens or closes anywhere) Refresh only repaints, as .NET does there.
        /// </summary>
        private bool enabledChanging = false;
        protected override void OnEnabledChanged(EventArgs e)
        {
            // The flag is cleared in finally so an exception in the base handler cannot leave
            // Refresh stuck in paint-only mode.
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
            // Outside an enabled-state change, Refresh does a full reload with the keyword cleared
            // instead of just repainting.
            lblRefresh_Click(lblRefresh, new EventArgs());
        }

        private void InitSearch()
        {
            // The box is set up with 200 and the shared static keyword; the handler is removed
            // first so it runs once per search.
            ctrlSearch1.Init(200, strKeyWord);
            this.ctrlSearch1.SearchSomeThing -= CtrlSearch1_SearchSomeThing;
            this.ctrlSearch1.SearchSomeThing += CtrlSearch1_SearchSomeThing;
        }

        private void CtrlSearch1_SearchSomeThing(string obj)
        {
            // The keyword goes into the static field, reaches every instance, and resets the pager
            // to page 1 before reloading.
            strKeyWord = obj;
            ctrlPaging.hasInit = false;
            currentPage = 1;
            // Unlike paging and time changes, a search reloads through RefreshData, so the host
            // also sees the loading events.
            RefreshData();
        }

        private void ShowNextList(int pageIndex)
        {
            // The pager passes the target page index; Init then loads that page without raising
            // the loading events.
            currentPage = pageIndex;
            PageNo = currentPage.ToString();
            Init();
        }

        private void ShowPrevList(int pageIndex)
        {
            // Works the same way as ShowNextList; only the pager event that calls it is different.
            currentPage = pageIndex;
            PageNo = currentPage.ToString();
            Init();
        }
    }
}
