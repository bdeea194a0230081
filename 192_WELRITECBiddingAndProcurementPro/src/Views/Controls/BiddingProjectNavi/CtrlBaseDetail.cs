/*
 * Shows tender project packs as rows of a tree list with four columns (project name with tender
 * number, tender method, current process and a "查看详情" link) and serves as the base page for the
 * IMainNavigate host. Keyword search, page changes from ctrlPaging and picks from the time menu
 * each store their value in keyWords, currentPage or searchStartTime and then call Init. Overrides
 * read those values back through KeyWords, PageNo and StartTime. The base Init only clears pnlMain
 * and nothing here fills tlvList. Row clicks go to NaviBaseController, and counts and detail
 * requests go out through the ReceviceMessage event.
 */
using Comm.Controls.VCL;
using Comm.Library.Controls;
using Comm.Library.Log;
using WELRITEC.BiddingAndProcurementProject.Common;
using WELRITEC.BiddingAndProcurementProject.Controller;
using WELRITEC.BiddingAndProcurementProject.Controller.BiddingProjectNavi;
using WELRITEC.BiddingAndProcurementProject.Properties;
using WELRITEC.BiddingProject.BLL.Interface;
using WELRITEC.BiddingProject.BLL.Model;
using WELRITEC.BaseModel;
using WELRITEC.CommonMessage;
using WELRITEC.FormBase.Controller;
using FormController = WELRITEC.FormBase.Controller.FormController;
using WELRITEC.FormBase.Controls;
using WELRITEC.GlobalTimer;
using WELRITEC.Internationalized;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ProjectService.Model;
using ObjectListViewEx;
using System;
using System.Drawing;
using System.Windows.Forms;


namespace WELRITEC.BiddingAndProcurementProject.Views.Controls.BiddingProjectNavi
{
    public partial class CtrlBaseDetail : UserControl, IMainNavigate
    {
        #region 成员变量
        /// <summary>
        /// Columns are built after InitializeComponent because tlvList must exist first; the time
        /// menu and search box are set up last.
        /// </summary>
        public CtrlBaseDetail()
        {
            InitializeComponent();
            OLVColumn olvc = new OLVColumn("", "TenderName");
            OLVColumn olvc2 = new OLVColumn("", "TenderMethod");
            OLVColumn olvc3 = new OLVColumn("", "CurrentProcess");
            OLVColumn olvc4 = new OLVColumn("查看详情", "");
            tlvList.TreeColumnRenderer.IsShowGlyphs = false;
            tlvList.TreeColumnRenderer.IsShowLines = false;
            olvc.FillsFreeSpace = true;
            olvc.AspectGetter = (GetProjectNameWithTenderNo);
            olvc2.ForeColor = Color.FromArgb(102, 102, 102);
            olvc2.AspectGetter = (GetProcessDesc);
            olvc2.Width = 200;
            olvc2.ForeColor = Color.FromArgb(102, 102, 102);
            olvc3.AspectGetter = (GetProcessInfo);
            olvc3.Width = 1;
            olvc4.ForeColor = Color.FromArgb(18, 67, 133);
            olvc4.ImageGetter = (GetOperateImage);
            olvc4.AspectGetter = (GetOpearteText);
            olvc4.Name = "operate";
            olvc4.Width = 200;
            // The order here fixes column indexes 0 to 3, which tlvList_CellOver, RemoveColumn and
            // ReSetColumnWidth depend on. The process column is 1 pixel wide, and the name column
            // takes the width that is left.
            tlvList.Columns.AddRange(new ColumnHeader[] { olvc,olvc2, olvc3, olvc4 });
            // Removing each handler before adding it keeps exactly one subscription per pager
            // event.
            ctrlPaging.Prev -= new Action<int>(ShowPrevList);
            ctrlPaging.Prev += new Action<int>(ShowPrevList);
            ctrlPaging.Next -= new Action<int>(ShowNextList);
            ctrlPaging.Next += new Action<int>(ShowNextList);
            InitBiddingProjectTime();
            InitSearch();
        }

        /// <summary>
        /// For TenderNo "A1" and TenderName "Road" this gives "[A1]Road"; with an empty or null
        /// TenderNo it gives just "Road".
        /// </summary>
        private Object GetProjectNameWithTenderNo(object rowObject)
        {
            TenderProjectPacks tp = rowObject as TenderProjectPacks;
            if (String.IsNullOrEmpty(tp.TenderNo))
                return string.Format("{0}", tp.TenderName);
            else
                return string.Format("[{0}]{1}", tp.TenderNo, tp.TenderName);

        }
        /// <summary>
        /// Does nothing unless the host has subscribed. The VIEW_DETAIL message carries
        /// TenderNoNumber as Extras and "[no]name" as ObjectData. ProjectContext.StageType is set
        /// before sending, so the receiver already sees the stage.
        /// </summary>
        internal void EnterProjectDetail(TenderProjectPacks tenderProjectPacks)
        {
            if (ReceviceMessage != null)
            {
                BroadcastMsgForPM msg = new BroadcastMsgForPM();
                msg.AccepterName = "welritec_projectmanager";
                msg.SenderName = "welritec_homepage";
                msg.Data = "enterDetail";
                msg.Action = BroadcastMsgForPM.BroadcaseActionType.VIEW_DETAIL;
                msg.Extras = tenderProjectPacks.TenderNoNumber;
                msg.ObjectData = $"[{tenderProjectPacks.TenderNo}]{tenderProjectPacks.TenderName}";
                ProjectContext.StageType = tenderProjectPacks.QualificationMethod;
                ReceviceMessage(msg);
            }
        }

        private void InitSearch()
        {
            // Passes the current keyWords, so after lblRefresh_Click empties them the box is set
            // up with an empty term.
            ctrlSearch1.Init(200, keyWords);
            ctrlSearch1.SearchSomeThing -= new Action<string>(CtrlSearch1_SearchSomeThing);
            ctrlSearch1.SearchSomeThing += new Action<string>(CtrlSearch1_SearchSomeThing);
        }
        /// <summary>
        /// A new term marks the pager as not initialized, returns to page 1 and reloads through
        /// RefreshData, so the host also gets the loading events.
        /// </summary>
        private void CtrlSearch1_SearchSomeThing(string obj)
        {
            keyWords = obj;
            ctrlPaging.hasInit = false;
            currentPage = 1;
            RefreshData();
        }
        /// <summary>
        /// The pager's index becomes currentPage. PageNo's setter is empty here, so PageNo still
        /// reports currentPage. Init reloads without raising the loading events.
        /// </summary>
        private void ShowNextList(int pageIndex)
        {
            currentPage = pageIndex;
            PageNo = currentPage.ToString();
            Init();
        }

        /// <summary>
        /// Same steps as ShowNextList, for the previous page.
        /// </summary>
        private void ShowPrevList(int pageIndex)
        {
            currentPage = pageIndex;
            PageNo = currentPage.ToString();
            Init();
        }
        /// <summary>
        /// 当前页
        /// </summary>
        public virtual string PageNo
        {
            get
            {
                return currentPage.ToString();
            }
            set { }
        }
        /// <summary>
        /// 条数
        /// </summary>
        public virtual string PageSize
        {
            get
            {
                return "10";
            }
            set { }
        }

       
        /// <summary>
        /// Text for the process column, taken from CurrentProcess; it is an empty string when the
        /// row is not a TenderProjectPacks.
        /// </summary>
        private object GetProcessInfo(object rowObject)
        {
            TenderProjectPacks pro = rowObject as TenderProjectPacks;
            if (pro != null)
            {

                return TenderInfoController.Instance.GetCurrentProcessStr(pro.CurrentProcess);

            }
            else
                return "";
        }
        /// <summary>
        /// Text for the method column, taken from TenderMethodHD; it is empty for any other row
        /// type.
        /// </summary>
        public virtual object GetProcessDesc(object rowObject)
        {
            TenderProjectPacks pro = rowObject as TenderProjectPacks;
            if (pro != null)
            {

                return TenderInfoController.Instance.GetTenderMethodStr(pro.TenderMethodHD);

            }
            else
                return "";
        }

        /// <summary>
        /// The operate column shows the same label on every row.
        /// </summary>
        public virtual object GetOpearteText(object rowObject)
        {
            return "查看详情";
        }

        public virtual string KeyWords
        {
            get
            {
                return keyWords;
            }
        }
        /// <summary>
        /// Filled only by cmsTime_Click through GetSearchTime; it is empty when the filter means
        /// "all".
        /// </summary>
        public virtual string StartTime
        {
            get
            {
                return searchStartTime;
            }
        }
        public virtual string EndTime
        {
            get
            {
                return endTime;
            }
        }
        #endregion

        #region IMainNavigate 成员
        /// <summary>
        /// One flag shows or hides both the time label and the search box, but the getter only
        /// reports lblTime.
        /// </summary>
        public virtual bool ShowSearchCondition
        {
            get
            {

                return lblTime.Visible;
            }
            set
            {
                lblTime.Visible = value;
                ctrlSearch1.Visible = value;
            }
        }
        public virtual bool ShowModuleRefresh
        {
            get
            {
                return lblRefresh.Visible;
            }
            set
            {
                lblRefresh.Visible = value;

            }
        }
        public virtual bool ShowPaging
        {
            get
            {
                return ctrlPaging.Visible;
            }
            set
            {
                ctrlPaging.Visible = value;
            }
        }

        public event Action<String> ShowLoading;

        public event HideLoadingHandle HideLoading;

        /// <summary>
        /// The base version only clears the warning from pnlMain; overrides are expected to do the
        /// loading.
        /// </summary>
        public virtual void Init()
        {
            CtrlNetWarn.Clear(pnlMain);
        }
        /// <summary>
        /// 刷行数据
        /// </summary>
        public virtual void RefreshData()
        {
            ShowLoad("加载中...");
            Init();
            HideLoad();
        }
        /// <summary>
        /// Raises the event only when someone has subscribed; the same holds for HideLoad.
        /// </summary>
        protected void ShowLoad(string message)
        {
            if (ShowLoading != null)
                ShowLoading(message);
        }
        protected void HideLoad()
        {
            if (HideLoading != null)
                HideLoading();

        }
        /// <summary>
        /// 导航信息
        /// </summary>
        public MainNavi NaviInfo
        {
            get
            {
                return null;
            }
            set
            {
                if (value != null)
                {
                    lblName.Text = value.NaviName;
                }
            }
        }
        public event ReceviceMessageHandle ReceviceMessage;
        /// <summary>
        /// 招标公告总数
        /// </summary>
        public virtual int TenderCount
        {
            get
            {
                return 0;
            }
        }
        public void SendMessage(BroadcastMsgForPM msg)
        {

        }
        public virtual string PluginName
        {
            get
            {
                return "";
            }
            set
            {
            }
        }
        public string Type
        {
            get
            {
                return "";
            }
        }

        public virtual Control MainControl
        {
            get { return this; }
        }
        #endregion

        #region 成员方法
        /// <summary>
        /// Hands the page totals to the pager; it is meant to be called after a page of data has
        /// been fetched.
        /// </summary>
        protected void InitPaging(PageInfo pageInfo)
        {

            ctrlPaging.Init(pageInfo);
        }

        /// <summary>
        /// A full reset: it clears the keyword, sets the search box up again and reloads. Refresh
        /// also routes here.
        /// </summary>
        private void lblRefresh_Click(object sender, EventArgs e)
        {
            keyWords = "";
            InitSearch();
            RefreshData();

        }

        /// <summary>
        /// Holds the last clicked row, which EnterProject and its overrides act on.
        /// </summary>
        protected TenderProjectPacks tenderProjectPacks = null;
        /// <summary>
        /// A click on any cell opens the selected row; a click that leaves no TenderProjectPacks
        /// selected is ignored.
        /// </summary>
        private void tlvList_CellClick(object sender, CellClickEventArgs e)
        {
            tenderProjectPacks = tlvList.SelectedObject as TenderProjectPacks;
            if (tenderProjectPacks == null)
                return;

            EnterProject();
        }

        public virtual void EnterProject()
        {

            NaviBaseController.Instance.EnterProject(tenderProjectPacks);
        }
        public virtual object GetOperateImage(object rowObject)
        {
            return imgList.Images["enter.png"];
        }
        /// <summary>
        /// The cursor goes back to default on every move. It becomes a hand only over an item in
        /// column 0 (name) or column 3 (operate).
        /// </summary>
        public virtual void tlvList_CellOver(object sender, CellOverEventArgs e)
        {
            tlvList.Cursor = (Cursors.Default);
            if (e == null || e.Item == null)
                return;

            if (e.ColumnIndex == 0 || e.ColumnIndex == 3)
            {
                if (tlvList.Cursor != Cursors.Hand)
                {
                    tlvList.Cursor = (Cursors.Hand);
                }
            }
        }
        /// <summary>
        /// 显示没有数据
        /// </summary>
        internal void ShowNoData(string categoryEName, MessageInfo messageInfo)
        {
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                pnlFormLoading.Visible = false;
                CtrlNetWarn.NewInstance(pnlMain, messageInfo, new Action(Refresh));
                RefreshCount(new PageInfo(), categoryEName);
            }));
        }

        /// <summary>
        /// Centers pnlNoData and keeps the pager 24 px from the right edge of pnlSearch. At width
        /// 1049 this gives x=(1049-200)/2=424 for the panel and 1049-256-24=769 for the pager.
        /// </summary>
        private void CtrlBaseDetail_SizeChanged(object sender, EventArgs e)
        {
            pnlNoData.Location = new Point((this.Width - pnlNoData.Width) / 2, (this.Height - pnlNoData.Height) / 2);
            ctrlPaging.Location = new Point(pnlSearch.Width - ctrlPaging.Width - 24, ctrlPaging.Location.Y);
        }

        /// <summary>
        /// Shows the list again, hides the empty-state panel and centers the layout again through
        /// the size handler.
        /// </summary>
        internal void HideNoData()
        {
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                pnlMain.Visible = true;
                pnlNoData.Visible = false;
                CtrlBaseDetail_SizeChanged(this, new EventArgs());
            }));
        }

        /// <summary>
        ///  项目统计
        /// </summary>
        internal void RefreshCount(PageInfo pageInfo, string categoryEName)
        {
            if (ReceviceMessage != null)
            {
                BroadcastMsgForPM msg = new BroadcastMsgForPM();
                msg.SenderName = categoryEName;
                msg.Data = pageInfo.Total;
                msg.Action = BroadcastMsgForPM.BroadcaseActionType.REFRESH_COUNT;
                ReceviceMessage(msg);

            }
        }
        #endregion
        #region 查询时间维度

        /// <summary>
        /// The time menu opens only for a logged-in user, and is placed relative to the clicked
        /// label.
        /// </summary>
        private void lblTime_Click(object sender, EventArgs e)
        {
            if (!InitController.Instance.IsLogin())
                return;
            ContextMenuDecorate.PopContextMenu(sender as Control, cmsTime);
        }
        /// <summary>
        /// 加载数据字典
        /// </summary>
        private void InitBiddingProjectTime()
        {
            // The menu is cleared first so that repeated calls do not duplicate items. Each key of
            // Consts.DicTimeType becomes one 172x25 item. An exception is logged and leaves only
            // the items added before it.
            cmsTime.Items.Clear();
            try
            {
                InitController.Instance.GetTimeList();
                if (Consts.DicTimeType != null && Consts.DicTimeType.Count > 0)
                {
                    foreach (string item in Consts.DicTimeType.Keys)
                    {
                        ToolStripMenuItem tsmitem = new ToolStripMenuItem();
                        tsmitem.AutoSize = false;
                        tsmitem.Size = new Size(172, 25);
                        tsmitem.Text = item;
                        tsmitem.Click += cmsTime_Click;
                        this.cmsTime.Items.Add(tsmitem);                        
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招采信息-初始化查询时间列表失败", ex);
            }
        }
        private void cmsTime_Click(object sender, EventArgs e)
        {
            // Picks are ignored while no login account is set.
            if (Consts.MeberShip == null || Consts.MeberShip.LoginAccount == null)
                return;
            ToolStripMenuItem menuItem = sender as ToolStripMenuItem;


            SizeF sz;
            using (Graphics g = lblTime.CreateGraphics())
                sz = g.MeasureString(menuItem.Text.Trim(), lblTime.Font);
            // The label is widened to fit its new text, plus the arrow image, the padding and 6
            // extra pixels, so the arrow stays to the right of the text.
            lblTime.Width = (int)sz.Width + lblTime.Image.Size.Width + lblTime.Padding.Left + lblTime.Padding.Right + 6;

            lblTime.Text = menuItem.Text;
            string searchedTime = lblTime.Text;
            // The menu text is the dictionary key, and its value goes through GetSearchTime. A
            // missing key gives an empty start time.
            if (Consts.DicTimeType.ContainsKey(searchedTime))
            {
                searchStartTime = this.GetSearchTime(Consts.DicTimeType[searchedTime]);
            }
            else
            {
                searchStartTime = "";
            }
            // A new time range starts again from page 1 with the pager not initialized.
            ctrlPaging.hasInit = false;
            currentPage = 1;
            Init();
        }        
        /// <summary>
        /// 获得查询时间
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        internal string GetSearchTime(string item)
        {
            //全部
            if (item.Trim() == "-1")
            {
                return "";
            }
            try
            {
                // The unit comes from Consts.TimeUnit, compared without regard to case. With "d"
                // and item "30" the result is server time minus 30 days, formatted as yyyy-MM-dd
                // HH:mm:ss. Any other unit, a non-numeric item or a null unit ends with an empty
                // string; the two failures are logged first.
                switch (Consts.TimeUnit.ToLower())
                {
                    case "d":
                        return GlobalTimer.GlobalTimer._ServerTime.AddDays(-Convert.ToInt32(item)).ToString("yyyy-MM-dd HH:mm:ss");
                    case "m":
                        return GlobalTimer.GlobalTimer._ServerTime.AddMonths(-Convert.ToInt32(item)).ToString("yyyy-MM-dd HH:mm:ss");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取查询时间失败", ex);
            }
            return "";
        }
        #endregion
        /// <summary>
        /// Mono's Control.OnEnabledChanged repaints through Refresh(), which this control overrides to reload:
        /// while the enabled state changes (a modal box opens or closes anywhere) Refresh only repaints, as
        /// .NET does there.
        /// </summary>
        private bool enabledChanging = false;
        /// <summary>
        /// The flag is set only while the base handler runs, and finally clears it even if that
        /// handler throws.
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
        /// 刷新
        /// </summary>
        public override void Refresh()
        {
            // When no enabled change is under way, Refresh does the same full reset as the refresh
            // label. ShowNoData's warning also calls it.
            if (enabledChanging)
            {
                base.Refresh();
                return;
            }
            lblRefresh_Click(lblRefresh, new EventArgs());
        }
        /// <summary>
        /// 开始时间
        /// </summary>
        private string searchStartTime = "";
        /// <summary>
        ///关键字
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
        /// <summary>
        /// 结束时间
        /// </summary>
        private string searchEndTime = WELRITEC.GlobalTimer.GlobalTimer._ServerTime.ToString();
        /// <summary>
        /// 当前页面
        /// </summary>
        private int currentPage = 1;


        /// <summary>
        /// An empty hook wired to FormatCell, for overrides to style cells; UseCellFormatEvents is
        /// on in the designer.
        /// </summary>
        internal virtual void tlvList_FormatCell(object sender, FormatCellEventArgs e)
        {
        }

        /// <summary>
        /// An empty hook wired to FormatRow, for overrides to style whole rows.
        /// </summary>
        internal virtual void tlvList_FormatRow(object sender, FormatRowEventArgs e)
        {

        }

        /// <summary>
        /// Removing a column shifts the indexes of later columns, which changes the 0 and 3 used in
        /// tlvList_CellOver.
        /// </summary>
        internal virtual void RemoveColumn(int i)
        {
            tlvList.Columns.RemoveAt(i);

        }

        /// <summary>
        /// Sets the width by index, so it must be called with the indexes as they stand after any
        /// RemoveColumn.
        /// </summary>
        internal void ReSetColumnWidth(int i, int v)
        {

            tlvList.Columns[i].Width = v;

        }

        /// <summary>
        /// 获取所有列名称
        /// </summary>
        /// <returns></returns>
        internal virtual System.Collections.Generic.List<OLVColumn> GetOLVColumns()
        {
            // Returns the list's AllColumns collection as it is.
            return tlvList.AllColumns;
        }
    }
}
