/*
 * Shows bidding bulletins one page at a time, filtered by bulletin type, a time range and a search
 * keyword. Filter changes, paging clicks, refresh and the form's first Shown all end in
 * InitNoticeList. InitNoticeList hands OnGetData to LoadHelper, which fills the shared fields
 * bulletinList, pi and commonMessage and then sets autoResetEvent. OnDataReady queues a
 * thread-pool worker that waits on that event, then rebuilds the list or a warning through
 * FormController.ControlInvoke. Clicking a row broadcasts an "enterDetail" message to the
 * project-manager plugin. keyWords is static, so every instance shares the last keyword.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Threading;
using Comm.Library.Controls;
using WELRITEC.FormBase.Common;
using Comm.Library.Log;
using WELRITEC.BaseLibrary.Common;
using WELRITEC.BiddingAndProcurementInfo.Model;
using WELRITEC.BiddingAndProcurementInfo.Common;
using WELRITEC.BaseModel;
using WELRITEC.BiddingInfoService.Model;
using WELRITEC.CommonMessage;
using ObjectListViewEx;
using WELRITEC.FormBase.Controller;
using WELRITEC.BiddingAndProcurementInfo.Controller;
using WELRITEC.FormBase.Controls;
using WELRITEC.AppFrame;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.ProjectService.Model;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.BaseLibrary;
using Comm.Controls.VCL;

namespace WELRITEC.BiddingAndProcurementInfo.View.Controls
{
    /// <summary>
    /// 招投标模块列表
    /// </summary>
    public partial class FrmBiddingList : Form, IProjectDetails
    {
        #region 全局变量
        /// <summary>
        /// 是否已经进行过查询操作
        /// true:已查询
        /// false:未查询
        /// </summary>
        private bool isInit = false;
        /// <summary>
        /// 当前页码
        /// </summary>
        private int currentPage = 1;
        /// <summary>
        /// 搜索关键字
        /// </summary>
        private static string keyWords = "";
        /// <summary>
        /// 公告类型
        /// </summary>
        string bulletinType = "";
        /// <summary>
        /// 搜索开始时间
        /// </summary>
        string searchStartTime = "";
        /// <summary>
        /// 搜索开结束时间
        /// </summary>
        string searchEndTime = "";
        /// <summary>
        /// 获取服务端消息
        /// </summary>
        MessageInfo commonMessage = null;
        /// <summary>
        /// 招标列表
        /// </summary>
        List<BulletinInfo> bulletinList = null;
        /// <summary>
        /// 进度控制事件处理
        /// </summary>
        AutoResetEvent autoResetEvent = new AutoResetEvent(false);
        /// <summary>
        /// 分页信息
        /// </summary>
        PageInfo pi = null;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmBiddingList()
        {
            // InitializeComponent must run first, because every line below uses the controls it
            // creates.
            InitializeComponent();
            // Removing each handler before adding it leaves exactly one subscription. Removing a
            // handler that is not attached does nothing.
            ctrlPaging.Prev -= ShowPrevList;
            ctrlPaging.Prev += ShowPrevList;
            ctrlPaging.Next -= ShowNextList;
            ctrlPaging.Next += ShowNextList;
            LogHelper.WriteLog("招采信息-搜索框绑定事件1");
            ctrlSearch1.SearchSomeThing += CtrlSearch1_SearchSomeThing;
            LogHelper.WriteLog("招采信息-搜索框绑定事件2");
            // The column getters are fixed here, so GetIsShowBidStatus is read once, when the form
            // is built.
            SetupColumn();
        }
        #endregion

        #region  公用方法
        /// <summary>
        /// 初始化
        /// </summary>
        public void Init()
        {
            // isInit is set only in the finally of OnDataReady's worker. After the first load has
            // been shown, even an empty one, later calls to Init return here.
            if (isInit)
            {
                LogHelper.WriteLog("招标信息，已初始化退出");
                return;
            }
            ctrlPaging.Visible = false;
            // The type menu is rebuilt before bulletinType is set. Its Items.Clear also removes
            // the designer's fixed menu items, so only entries from Consts.DicBulletinType remain.
            InitBulletinTypeList();
            // "01" matches lblType's designer text 招标公告 and that item's designer Tag.
            bulletinType = "01";
            searchStartTime = "";
            searchEndTime = "";
            //初始化时间查询列表
            InitBulletinTime();
            //初始化搜索框
            InitSearch();
            //初始化招标列表
            InitNoticeList();
        }

        /// <summary>
        /// 初始搜索框
        /// </summary>
        private void InitSearch()
        {
            // keyWords is static and Init does not reset it, so the box starts with whatever
            // keyword any instance searched last.
            ctrlSearch1.Init(200, keyWords);
        }
        #endregion

        #region 控件事件
        /// <summary>
        /// 响应搜索
        /// </summary>
        /// <param name="obj"></param>
        private void CtrlSearch1_SearchSomeThing(string obj)
        {
            // A new keyword restarts at page 1. Clearing ctrlPaging.hasInit marks the paging
            // control for a fresh set-up; paging clicks leave that flag alone.
            keyWords = obj;
            ctrlPaging.hasInit = false;
            currentPage = 1;
            InitNoticeList();
        }

        #region 表格
        /// <summary>
        /// 列设置
        /// </summary>
        private void SetupColumn()
        {
            // Rows are BiddingDesc objects. The type column shows text derived from the row's
            // BulletinType code, not the raw code.
            olvColType.AspectGetter = GetBulletinType;
            olvColOperat.ImageGetter = GetOperImage;//操作按钮获取图片方式
            olvColOperat.AspectGetter = GetOperText; //操作按钮文本拉去方式
            // Without this setting, the title column shows no bid-status image at all.
            if (BiddingInfoController.Instance.GetIsShowBidStatus())
            {
                olvColumn2.ImageGetter = GetBigStatus; //投标、未投标
            }
        }
        #endregion

        #region 查询组件
        #region 查询时间列表
        /// <summary>
        /// 初始化查询时间列表
        /// </summary>
        private void InitBulletinTime()
        {
            cmsTime.Items.Clear();
            try
            {
                // GetTimeList is expected to fill Consts.DicTimeType. If it is null or empty,
                // cmsTime stays empty. A throw is only logged.
                InitController.Instance.GetTimeList();

                if (Consts.DicTimeType != null && Consts.DicTimeType.Count > 0)
                {
                    foreach (string s in Consts.DicTimeType.Keys)
                    {
                        // Each item's Text is the dictionary key, and cmsTime_Click looks the key
                        // up again through that text.
                        ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
                        toolStripMenuItem.AutoSize = false;
                        toolStripMenuItem.Size = new Size(172, 25);
                        toolStripMenuItem.Text = s;
                        toolStripMenuItem.Click += cmsTime_Click;
                        cmsTime.Items.Add(toolStripMenuItem);
                    }

                }
            }
            catch (System.Exception e)
            {
                LogHelper.WriteLog("招采信息-初始化查询时间列表失败", e);
            }
        }
        /// <summary>
        /// 时间查询类型点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmsTime_Click(object sender, EventArgs e)
        {
            // Without a logged-in account the click does nothing: the label and filter stay as
            // they were.
            if (Consts.MeberShip == null || Consts.MeberShip.LoginAccount == null)
                return;
            //设置切换图标的位置
            ToolStripMenuItem selItem = sender as ToolStripMenuItem;
            SizeF s;
            using (Graphics g = lblTime.CreateGraphics())
                s = g.MeasureString(selItem.Text.Trim(), lblTime.Font);
            // The label is sized to its text plus its arrow image, padding and 6 px. For example,
            // 56.3 px of text and a 12 px image with zero padding give 56 + 12 + 0 + 0 + 6 = 74.
            // That size change fires lblTime_SizeChanged, which moves the labels after it.
            lblTime.Width = (int)s.Width + this.lblTime.Image.Size.Width + this.lblTime.Padding.Left + this.lblTime.Padding.Right+6;
            lblTime.Text = selItem.Text;
            string departmentName = lblTime.Text;
            // The label text is the key into DicTimeType. A text that is not a key clears the
            // start time. searchEndTime is not changed here.
            if (Consts.DicTimeType.ContainsKey(departmentName))
            {
                searchStartTime = BiddingInfoController.Instance.GetSearchTime(Consts.DicTimeType[departmentName]);
            }
            else
            {
                //表示无限制
                searchStartTime = "";
            }
            // Like a new keyword, a new time range restarts at page 1 with the paging control
            // marked for set-up.
            ctrlPaging.hasInit = false;
            currentPage = 1;
            InitNoticeList();
        }
        #endregion 查询时间列表 结束

        #region 查询公告类型列表
        /// <summary>
        /// 初始化公告类型列表
        /// </summary>
        private void InitBulletinTypeList()
        {
            cmsOfBulletinType.Items.Clear();
            try
            {
                // GetBulletinTypeList is expected to fill Consts.DicBulletinType, which maps menu
                // text to the code sent to the server.
                InitController.Instance.GetBulletinTypeList();

                if (Consts.DicBulletinType != null && Consts.DicBulletinType.Count > 0)
                {
                    foreach (string s in Consts.DicBulletinType.Keys)
                    {
                        ToolStripMenuItem toolStripMenuItem2 = new ToolStripMenuItem();
                        toolStripMenuItem2.AutoSize = false;
                        toolStripMenuItem2.Size = new Size(172, 25);
                        toolStripMenuItem2.Text = s;
                        // The code rides on the item's Tag and is read back by
                        // cmsBulletinType_Click.
                        toolStripMenuItem2.Tag = Consts.DicBulletinType[s];
                        toolStripMenuItem2.Click += cmsBulletinType_Click;
                        cmsOfBulletinType.Items.Add(toolStripMenuItem2);
                    }

                }
            }
            catch (System.Exception e)
            {
                LogHelper.WriteLog("招采信息-初始化公告类型列表失败", e);
            }
        }
        /// <summary>
        /// 公告类型查询点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmsBulletinType_Click(object sender, EventArgs e)
        {
            if (Consts.MeberShip == null || Consts.MeberShip.LoginAccount == null)
                return;
            //设置切换图标的位置
            ToolStripMenuItem selItem = sender as ToolStripMenuItem;
            SizeF s;
            using (Graphics g = lblType.CreateGraphics())
                s = g.MeasureString(selItem.Text.Trim(), lblType.Font);
            // Same sizing rule as the time label: text width + image + padding + 6 px. The resize
            // fires lblType_SizeChanged.
            lblType.Width = (int)s.Width + this.lblType.Image.Size.Width + this.lblType.Padding.Left + this.lblType.Padding.Right + 6;
            lblType.Text = selItem.Text;
            // An item with no Tag changes the label text but leaves the previous bulletinType in
            // force.
            if (selItem.Tag != null)
            {
                bulletinType = selItem.Tag.ToString();
            }
            ctrlPaging.hasInit = false;
            currentPage = 1;
            InitNoticeList();
        }
        #endregion 查询公告类型列表 结束

        #region 设置控件位置
        private void lblType_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the search box 6 px right of the type label. With the designer values 166 + 80
            // + 6 = 252, which is ctrlSearch1's designer X.
            ctrlSearch1.Location = new System.Drawing.Point(this.lblType.Width + this.lblType.Location.X + 6, ctrlSearch1.Location.Y);
        }

        private void lblTime_SizeChanged(object sender, EventArgs e)
        {
            // Chains the layout: type label after the time label, then search after the type
            // label. Designer values give 80 + 80 + 6 = 166, then 166 + 80 + 6 = 252. This uses
            // lblType's bounds whether or not lblType is visible.
            lblType.Location = new System.Drawing.Point(this.lblTime.Width + this.lblTime.Location.X + 6, lblType.Location.Y);
            ctrlSearch1.Location = new System.Drawing.Point(this.lblType.Width + this.lblType.Location.X + 6, ctrlSearch1.Location.Y);

        }

        #endregion 设置控件位置 结束
        #endregion 查询组件 结束

        #endregion 控件事件 结束

        #region 分类表格
        /// <summary>
        /// 刷新列表事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblRefresh_Click(object sender, EventArgs e)
        {
            // Same page-1 reset as the filter handlers, done before the filters are cleared below.
            ctrlPaging.hasInit = false;
            currentPage = 1;
            // Refresh clears every filter and resets the type to 招标公告 ("01", as Init), the labels to their
            // designer text and width. It reloads the current query state, from page 1.
            keyWords = "";
            bulletinType = "01";
            searchStartTime = "";
            searchEndTime = "";
            // The time and type labels go back to their designer text and width.
            lblTime.Text = "近一个月";
            // If the width really changes, lblTime_SizeChanged moves lblType back to 166. Setting
            // lblType's width then moves the search box to 252.
            lblTime.Width = 80;
            lblType.Text = "招标公告";
            lblType.Width = 80;
            // Gives the search box the now-empty keyword, with the same arguments as InitSearch.
            ctrlSearch1.Init(200, keyWords);
            RefreshData();
        }

        #endregion 分类表格 结束
        #region 招标信息列表
        /// <summary>
        /// 登陆成功后刷新界面
        /// </summary>
        internal void RefreshFormAfterLogin()
        {
            try
            {
                // With no logged-in account this returns silently, and nothing is loaded.
                if (Consts.MeberShip == null || Consts.MeberShip.LoginAccount == null)
                {
                    return;
                }
                // Init runs at most once per instance, as guarded by isInit.
                Init();
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog("招采信息-登录成功后刷新界面失败!", ex);
            }
        }

        #region 鼠标事件
        #region 鼠标悬停事件
        /// <summary>
        /// 鼠标进入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fastOlvBiddingList_CellOver(object sender, CellOverEventArgs e)
        {
            if (e == null || e.Item == null)
            {
                return;
            }
            // The hand cursor is set only for these two column positions. Nothing shown here sets
            // it back.
            if (e.ColumnIndex == 0 || e.ColumnIndex == 3)
            {
                if (fastOlvBiddingList.Cursor != Cursors.Hand)
                {
                    fastOlvBiddingList.Cursor = Cursors.Hand;
                }
            }
        }
        #endregion

        #region 鼠标单击事件
        private void fastOlvBiddingList_CellClick(object sender, CellClickEventArgs e)
        {
            // Returns when no row is selected, so clicks on empty space send nothing.
            if (fastOlvBiddingList.SelectedObject == null) return;  //行数据为空时，退出方法
            

            pnlBidding.Visible = true;

            BiddingDesc selObj = fastOlvBiddingList.SelectedObject as BiddingDesc;

            // A click with no logged-in account only shows pnlBidding and broadcasts nothing.
            if (Consts.MeberShip != null && Consts.MeberShip.LoginAccount != null)
            {
                 BroadcastMsg broadcastMsg = new BroadcastMsg();
                broadcastMsg.AccepterName = "welritec_projectmanager";//接收者 的 插件名字
                broadcastMsg.SenderName = "welritec_biddingandprocurementinfo";//发送者 的 插件名字
                broadcastMsg.Data = PlatFormInfo.PlatFormTypeAppId + "|项目管理";//数据可序列化成 字符串 传递

                //点击项目名称后，让项目管理菜单获得焦点，项目管理主界面展示后，触发后续动作，进入招采管理，展示招采信息
                broadcastMsg.Extras = selObj.TenderNoNumber;
                broadcastMsg.ObjectData = selObj;//传递对象 本插件传递这个参数无效
                // The ProjectContext values are set before SendBroadcast, so they are in place
                // when the message leaves.
                ProjectContext.BulletinType = selObj.BulletinType;
                ProjectContext.StageType = selObj.QualificationMethod;

                // The receiver keys on this Action text, together with AccepterName.
                broadcastMsg.Action = "enterDetail";

                Consts.Host.SendBroadcast(broadcastMsg);
            }

        }
        /// <summary>
        /// 公告类型点击事件（弹出公告类型菜单）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblType_Click(object sender, EventArgs e)
        {
            // Unlike the time label, the type menu opens only when InitController reports a login.
            if (InitController.Instance.IsLogin())
            {
                ContextMenuDecorate.PopContextMenu(sender as Control, cmsOfBulletinType);
            }
        }

        private void lblTime_Click(object sender, EventArgs e)
        {

        }

        #endregion

        #endregion


        #endregion 招标信息列表 结束

        #region 格式化表格
        /// <summary>
        /// 窗体大小改变事件（用于调整分页控件位置）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMain_SizeChanged(object sender, EventArgs e)
        {
            // Right-aligns the paging control 24 px from panelEx4's right edge. For example, 1020
            // - 252 - 24 = 744. OnDataReady also calls this after ctrlPaging.Init, which may
            // change the control's width.
            this.ctrlPaging.Location = new Point(this.panelEx4.Width - ctrlPaging.Width - 24, ctrlPaging.Location.Y);
        }

        /// <summary>
        /// 展示窗体后加载登录后开始加载数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMain_Shown(object sender, EventArgs e)
        {
            // When bulletin types are hidden, the search box takes lblType's designer X of 166.
            if (!BiddingInfoController.Instance.GetIsShowBulletinType())
            {
                lblType.Visible = false;
                ctrlSearch1.Location = new System.Drawing.Point(166, ctrlSearch1.Location.Y);
            }

            // Loading starts only here, after the form is shown and only if someone is logged in.
            RefreshFormAfterLogin();

        }
        /// <summary>
        /// 格式化Cell(标题、描述文本格式)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fastOlvBiddingList_FormatCell(object sender, FormatCellEventArgs e)
        {
            // Indexes are positions in the list view's Columns collection. Columns 1 and 2 get a
            // 12 px grey font, and column 3 gets the same blue as the tree renderers' marker
            // colour.
            if (e.ColumnIndex == 1)
            {
                // A new Font object is created on every format call, for each formatted cell.
                e.SubItem.Font = new Font(fastOlvBiddingList.Font.Name, 12F, FontStyle.Regular, GraphicsUnit.Pixel);
                e.SubItem.ForeColor = Color.FromArgb(102, 102, 102);

            }
            if (e.ColumnIndex == 2)
            {
                e.SubItem.Font = new Font(fastOlvBiddingList.Font.Name, 12F, FontStyle.Regular, GraphicsUnit.Pixel);
                e.SubItem.ForeColor = Color.FromArgb(102, 102, 102);
            }
            if (e.ColumnIndex == 3)
            {
                e.SubItem.Font = new Font(fastOlvBiddingList.Font.Name, 12F, FontStyle.Regular, GraphicsUnit.Pixel);
                e.SubItem.ForeColor = Color.FromArgb(18, 67, 133);
            }
        }

        #endregion 格式化表格 结束

        #region 私有方法
        /// <summary>
        /// 下一页
        /// </summary>
        /// <param name="pageIndex"></param>
        private void ShowNextList(int pageIndex)
        {
            // The paging control supplies the target page. The filters and ctrlPaging.hasInit stay
            // as they are.
            currentPage = pageIndex;
            InitNoticeList();
        }

        /// <summary>
        /// 上一页
        /// </summary>
        /// <param name="pageIndex"></param>
        private void ShowPrevList(int pageIndex)
        {
            currentPage = pageIndex;
            InitNoticeList();
        }

        /// <summary>
        /// 获取操作列显示文本
        /// </summary>
        private string GetOperText(object rowObject)
        {
            if (rowObject != null)
            {
                BiddingDesc obj = rowObject as BiddingDesc;
                if (obj != null)
                {
                    // This returns the row's own EnterProject text, which may be null. The "查看详情"
                    // fallback is used only when the row is not a BiddingDesc.
                    return obj.EnterProject;
                }
            }
            return "查看详情";
        }
        /// <summary>
        /// 获取招标列表上"投标、未投标状态图标
        /// </summary>
        /// <param name="rowObject"></param>
        /// <returns></returns>
        private object GetBigStatus(object rowObject)
        {
            object objImage = null;
            if (rowObject != null)
            {
                BiddingDesc obj = rowObject as BiddingDesc;
                if (obj != null)
                {
                    try
                    {
                        // Only the exact code "01" gets Bid.png. Any other value, null included,
                        // gets NotBid.png. A row that is not a BiddingDesc gets no image.
                        if (obj.BidStatus == "01")
                        {
                            objImage = imageList1.Images["Bid.png"];
                        }
                        else
                        {
                            objImage = imageList1.Images["NotBid.png"];
                        }
                    }
                    catch (Exception e)
                    {
                        LogHelper.WriteLog("招标信息-设置投标、未投标图片失败", e);
                    }
                }
            }
            return objImage;
        }
        /// <summary>
        /// 获取操作列显示图片
        /// </summary>
        /// <param name="rowObject"></param>
        /// <returns></returns>
        private object GetOperImage(object rowObject)
        {
            object objImage = null;
            if (rowObject != null)
            {
                try
                {
                    // Every non-null row gets the same enter.png image.
                    objImage = imgOper.Images["enter.png"];
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("招标信息-设置操作图片失败", e);
                }
            }
            return objImage;
        }

        /// <summary>
        /// 显示的招采类型
        /// </summary>
        /// <param name="rowObject"></param>
        /// <returns></returns>
        private object GetBulletinType(object rowObject)
        {
            if (rowObject != null)
            {
                BiddingDesc obj = rowObject as BiddingDesc;
                if (obj != null)
                {
                    // The fully qualified name picks the ProjectManagerCommonInfo controller, not
                    // the BiddingInfoController imported from this plugin's Controller namespace.
                    return WELRITEC.ProjectManagerCommonInfo.Controller.BiddingInfoController.Instance.GetBulletinTypeStr(obj.BulletinType);
                }
            }
            return "";
        }
        #endregion

        #region 分类刷新
        /// <summary>
        /// 刷新数据
        /// </summary>
        public void RefreshData()
        {
            // Reloads with whatever filters and page are current. Nothing is reset here.
            InitNoticeList();
        }

        #endregion

        #region 列表装填数据
        /// <summary>
        /// 初始化招标信息公告列表
        /// </summary>
        private void InitNoticeList()
        {
            // OnGetData sets autoResetEvent in its finally, and that Set releases the worker
            // queued by OnDataReady.
            LoadHelper.ShowMsg(OnGetData, null);
            OnDataReady();
        }
        /// <summary>
        /// 从服务端获取数据
        /// </summary>
        /// <param name="obj"></param>
        private void OnGetData(MsgStatus obj)
        {
            try
            {
                // This text is set on LoadHelper's status object for the loading message.
                obj.Message = "加载招标信息中...";
                // pi and commonMessage are new for each load and are filled through ref. The page
                // size is always "10", and the page and size are passed as strings.
                pi = new PageInfo();
                commonMessage = new MessageInfo();
                bulletinList = BiddingInfoController.Instance.GetBulletinList(bulletinType, "10", currentPage.ToString(), keyWords, searchStartTime, searchEndTime, ref pi, ref commonMessage);
                // An empty server message is replaced with "no bidding info", which CtrlNetWarn
                // shows when the list comes back empty.
                if (string.IsNullOrEmpty(commonMessage.MessageDesc))
                {
                    commonMessage.MessageDesc = "没有招标信息!";
                }

            }
            catch (Exception e)
            {
                // If the call throws, bulletinList keeps whatever the previous load left in it,
                // while pi is already a fresh PageInfo.
                LogHelper.WriteLog("招标信息-获取招采信息失败", e);
            }
            finally
            {
                // Set runs in finally, so the waiting worker is released even when the fetch
                // fails.
                autoResetEvent.Set();
            }
        }
        /// <summary>
        /// 获取数据后展示列表
        /// </summary>
        private void OnDataReady()
        {
            ThreadPool.QueueUserWorkItem(s =>
            {
                // An AutoResetEvent lets one waiter through for each Set, so each load's Set
                // releases one worker.
                autoResetEvent.WaitOne();
                try
                {
                    // Control updates go through ControlInvoke because this code runs on a
                    // thread-pool thread.
                    FormController.Instance.ControlInvoke(this, () =>
                    {
                        CtrlNetWarn.Clear(this);
                        // The list and pager are hidden first, so an empty result leaves only the
                        // warning visible.
                        fastOlvBiddingList.Visible = false;
                        ctrlPaging.Visible = false;
                        if (bulletinList != null && bulletinList.Count > 0)
                        {
                            ctrlPaging.Visible = true;
                            // pi comes from the same server call as bulletinList and sets up the
                            // pager.
                            ctrlPaging.Init(pi);
                            FrmMain_SizeChanged(this, new EventArgs());
                            List<BiddingDesc> listBiddingDesc = new List<BiddingDesc>();
                            foreach (BulletinInfo bulletin in bulletinList)
                            {
                                BiddingDesc biddingDesc = new BiddingDesc();
                                biddingDesc.Title = bulletin.Title;
                                biddingDesc.BulletinType = bulletin.BulletinType;
                                biddingDesc.TenderNo = bulletin.TenderNo;
                                biddingDesc.TenderName = bulletin.TenderName;
                                // Desc reads two spaces, the buyer label for this bulletin type, a
                                // colon and four spaces, then the buyer name. descTaskRender draws
                                // it under the title.
                                biddingDesc.Desc = "  " + WELRITEC.ProjectManagerCommonInfo.Controller.BiddingInfoController.Instance.GetBuyers(bulletin.BulletinType) + ":    " + bulletin.ProjectBuyersName;
                                // The fixed label and the deadline are split by a newline, so
                                // olvColInfo, which word-wraps, shows them on two lines.
                                biddingDesc.Info = string.Format("{0}{1}{2}", "招标文件获取截止时间:", Environment.NewLine, bulletin.TenderDocumentReceiveEndTime);
                                biddingDesc.TenderNoNumber = bulletin.TenderNoNumber;
                                biddingDesc.QualificationMethod = bulletin.QualificationMethod;
                                biddingDesc.BidStatus = bulletin.BidStatus;
                                listBiddingDesc.Add(biddingDesc);
                            }
                            fastOlvBiddingList.SetObjects(listBiddingDesc);
                            fastOlvBiddingList.Visible = true;
                            panelEx1.BringToFront();
                            pnlBidding.Visible = true;
                            pnlBidding.BringToFront();
                        }
                        else
                        {
                            // Refresh is the retry callback. Outside an enabled-state change it
                            // resets every filter and reloads, as the refresh label does.
                            CtrlNetWarn.NewInstance(this, commonMessage, Refresh);
                        }
                    });

                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("招标信息，获取完数据后展示失败", e);

                }

                finally
                {
                    // isInit is set here even when showing failed or the list was empty, so Init
                    // will not load again.
                    isInit = true;
                }
            });

        }
        #endregion

        #region IProjectDetails成员
        /// <summary>
        /// 模块名称
        /// </summary>
        public string PluginName { get { return "BiddingInfo"; } }

        /// <summary>
        /// 模块状态
        /// </summary>
        public bool IsBusy { get { return false; } }

        /// <summary>
        /// 接收消息事件
        /// </summary>
        public event ReceviceMessageHandle ReceviceMessage;
        /// <summary>
        /// 导航信息
        /// </summary>
        public ProjectDetailInfoNavi NaviInfo
        {
            // NaviInfo always reads null, and the setter discards its value.
            get { return null; }
            set { }
        }

        /// <summary>
        /// 列表大小改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fastOlvBiddingList_SizeChanged(object sender, EventArgs e)
        {
            // Uses the row descTaskRender holds at that moment. When it holds none, the designer
            // spacing of 14 is restored.
            BiddingDesc biddingDesc = descTaskRender.RowObject as BiddingDesc;
            if (biddingDesc != null)
            {
                Graphics g = fastOlvBiddingList.CreateGraphics();
                SizeF s = g.MeasureString(biddingDesc.Desc, this.descTaskRender.DescriptionFont);
                // When the description is wider than the title column, the title-to-description
                // gap shrinks from 14 to 8.
                if (olvColumn2.Width < s.Width)
                {
                    descTaskRender.TitleDescriptionSpace = 8;
                }
                else
                {
                    descTaskRender.TitleDescriptionSpace = 14;

                }
            }
            else
            {
                descTaskRender.TitleDescriptionSpace = 14;
            }
        }

        /// <summary>
        /// 开始加载招标列表 主入口方法
        /// </summary>
        /// <param name="tenderProjectPacks"></param>
        public void Init(TenderProjectPacks tenderProjectPacks)
        {
            // The argument is not used. This reloads with the current filters and, unlike Init(),
            // ignores isInit.
            InitNoticeList();

        }




        /// <summary>
        /// 模块发送消息
        /// </summary>
        /// <param name="msg"></param>
        public void SendMessage(BroadcastMsgForPM msg)
        {
           
        }
        /// <summary>
        /// 刷新
        /// </summary>
        /// <summary>
        /// Mono's Control.OnEnabledChanged repaints through Refresh(), which this form overrides to
        /// reset and reload: while the enabled state changes (a modal box such as the loading box
        /// opens or closes) Refresh only repaints, as .NET does there.
        /// </summary>
        private bool enabledChanging = false;
        protected override void OnEnabledChanged(EventArgs e)
        {
            enabledChanging = true;
            try
            {
                // The finally clears the flag even if the base handler throws, so a later Refresh
                // is not stuck in repaint-only mode.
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
            // Here Refresh is a full reset to page 1 with no filters, the same as clicking the
            // refresh label.
            lblRefresh_Click(lblRefresh, new EventArgs());
        }
        #endregion

        #region 招投标项目名称展示及列表检索


        /// <summary>
        /// 输出列信息日志
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void lblName_Click(object sender, EventArgs e)
        {
            try
            {
                // Reads column 3 by index. With fewer columns the catch below logs the failure.
                LogHelper.WriteLog("招标信息列数量:"+fastOlvBiddingList.Columns.Count.ToString());
                LogHelper.WriteLog("招标信息列数量-:" + fastOlvBiddingList.Columns[3].Text.ToString());
                LogHelper.WriteLog("招标信息列数量==:" + fastOlvBiddingList.Columns[3].Width.ToString());
                LogHelper.WriteLog("招标信息列数量===:" + fastOlvBiddingList.Columns[3].ListView.Bounds.ToString());

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招标信息展示列信息失败:", ex);
            }

        }

        #endregion

        /// <summary>
        /// Opens the time menu without a login check; cmsTime_Click checks the login itself.
        /// </summary>
        private void lblTime_Click(object sender, MouseEventArgs e)
        {
            ContextMenuDecorate.PopContextMenu(sender as Control, cmsTime);
        }

        #region 表格提示
        private void fastOlvBiddingList_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {
            try
            {
                // Measures the text of the row's first sub-item against the width of the first
                // column.
                string strShowMes = e.Item.SubItems[0].Text;
                float iWidth;
                using (Graphics g = fastOlvBiddingList.CreateGraphics())
                {
                    iWidth = g.MeasureString(strShowMes, this.fastOlvBiddingList.Font).Width;
                }
                // The tooltip is set only when the text is wider than the column. Otherwise it is
                // cleared and hidden, so a tip from an earlier row does not stay.
                if (iWidth > e.Item.ListView.Columns[0].Width)
                {
                    ttInfo.SetToolTip(e.Item.ListView, strShowMes);
                }
                else
                {
                    ttInfo.SetToolTip(e.Item.ListView, "");
                    ttInfo.Hide(this.fastOlvBiddingList);
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog("招采信息-显示完全名失败", ex);
            }
        }

        #endregion
    }
}
