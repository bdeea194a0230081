/*
 * Shows a paged list of orders that a host drives through IMainNavigate. Init fills the
 * tender-method list from a setting, resets the search inputs and pager, and loads the 待接单 tab.
 * Each load runs RefreshOrderData on a new background thread. That thread copies the paging state,
 * calls OrderManagementController.GetOrderInfoList with the keyword and advanced-search filters,
 * filters rows by OrderStatus for the selected tab, and hands the result back to the UI through
 * FormController.ControlInvoke. threadInit holds the newest load, and only that thread may write
 * pageInfo, _orderInfoList and the list. Tabs, refresh, search box, pager and the search button
 * change pageInfo or keyWords and start a new load.
 */
using WELRITEC.BaseModel;
using WELRITEC.BiddingProject.BLL;
using WELRITEC.BiddingProject.BLL.Interface;
using WELRITEC.BiddingProject.BLL.Model;
using WELRITEC.CommonMessage;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Controls;
using WELRITEC.ProcurementOrderManagement.Controller;
using WELRITEC.ProcurementOrderManagement.Controls;
using WELRITEC.ProcurementOrderManagement.Properties;
using WELRITEC.ProcurementOrderManagement.View;
using WELRITEC.ProjectManager.NonTender.Models;
using WELRITEC.ProjectManagerV2Models;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace WELRITEC.ProcurementOrderManagement.View
{
    /// <summary>
    /// 销售订单
    /// </summary>
    public partial class FrmOrderManagement : Form, IMainNavigate
    {
        #region 变量定义
        /// <summary>
        /// 订单明细
        /// </summary>
        private OrderInfo _orderInfo = null;

        /// <summary>
        /// 订单列表
        /// </summary>
        private List<OrderInfo> _orderInfoList = null;

        /// <summary>
        /// 分页参数
        /// </summary>
        private PageInfo pageInfo = new PageInfo();

        /// <summary>
        /// Selects the tab filter in RefreshOrderData. "00" keeps only rows whose OrderStatus is
        /// "04", and any other value keeps every row that is not "04". GetNoIdentifiedData sets
        /// "00" and GetIdentifiedData sets "01".
        /// </summary>
        private string _orderState = "00";

        /// <summary>
        /// Static, so every instance of this form shares one keyword. The search box writes it, and
        /// refresh, tab switches and the search button clear it. RefreshOrderData uses it only when
        /// the order-name box is blank.
        /// </summary>
        private static string keyWords = "";

        /// <summary>
        /// Always the thread of the load started last. RefreshOrderData compares itself with this
        /// to drop stale results, and the "Exit" message aborts it.
        /// </summary>
        private Thread threadInit = null;
        #endregion

        #region 初始化
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmOrderManagement()
        {
            InitializeComponent();
        }
        #region 接口实现
        /// <summary>
        /// 列表数
        /// </summary>
        public int TenderCount => 0;

        /// <summary>
        /// 插件名称
        /// </summary>
        public string PluginName { get => "OrderInfo"; set { } }

        /// <summary>
        /// 插件菜单类型
        /// </summary>
        public string Type => "";

        /// <summary>
        /// The getter always returns null and the setter discards its value.
        /// </summary>
        public MainNavi NaviInfo { get => null; set { } }

        public Control MainControl => this;

        /// <summary>
        /// 加载数据中
        /// </summary>
        public event Action<string> ShowLoading;

        /// <summary>
        /// 隐藏加载中
        /// </summary>
        public event HideLoadingHandle HideLoading;

        /// <summary>
        /// 接收消息
        /// </summary>
        public event ReceviceMessageHandle ReceviceMessage;
        #endregion
        #region 加载
        /// <summary>
        /// 加载
        /// </summary>
        public void Init()
        {
            // Removing each handler before adding it keeps one subscription when Init runs more
            // than once, so one pager click starts only one load.
            ctrlPaging.Prev -= ShowPrevList;
            ctrlPaging.Prev += ShowPrevList;
            ctrlPaging.Next -= ShowNextList;
            ctrlPaging.Next += ShowNextList;
            tbxTenderMethod.Items.Clear();
            Dictionary<string, string> dics = new Dictionary<string, string>();
            // Expected as comma-separated "key|value" pairs. For example "a|A,b|B" gives two
            // items, and a piece such as "c" or "d|e|f" is skipped because it does not split into
            // exactly two parts. A repeated key makes Dictionary.Add throw.
            string result = OrderManagementController.Instance.GetAppSettingsTenderMethod();
            //如果结果不为空，将结果解析
            if (!string.IsNullOrEmpty(result))
            {
                //String的Split分割字符串功能：以","隔开的字符串，以此为标志分割成数组形式
                string[] results = result.Split(',');
                foreach (var rest in results)
                {
                    var restkeys1 = rest.Split(new char[] { '|' });
                    if (restkeys1.Length == 2)
                    {
                        //添加到字典中
                        dics.Add(restkeys1[0], restkeys1[1]);
                    }
                }
            }
            //先添加采购方式选项
            if (dics != null && dics.Count > 0)
            {
                // Items go into the combo box in dictionary enumeration order. Each ComboBoxItem
                // carries the key that RefreshOrderData later sends as the tender method.
                foreach (var item in dics)
                {
                    ComboBoxItem comboBoxItem = new ComboBoxItem(item.Key, item.Value.ToString());                    
                    tbxTenderMethod.Items.Add(comboBoxItem);
                }
            }
            // Must run after the combo box is filled, because InitHithSerch selects index 0 only
            // when items exist.
            InitHithSerch();
            InitPage();
            InitSearch();
            SetOperation();

            // Starts the first load on the 待接单 tab, which sets _orderState to "00".
            GetNoIdentifiedData();
        }

        /// <summary>
        /// 刷新
        /// </summary>
        public void RefreshData()
        {
            // Unlike lblRefresh_Click, this does not call InitSearch, so ctrlSearch1 keeps
            // whatever text it showed while the stored keyword is cleared.
            keyWords = "";
            InitPage();
            InitDataList();
        }

        public void SendMessage(BroadcastMsgForPM msg)
        {

            if (msg!=null)
            {
                switch (msg.Data)
                {
                    // "Exit" is the only message handled; any other msg.Data, and a null msg, do
                    // nothing.
                    case "Exit":
                        if (threadInit != null)
                        {
                            // Only the newest load thread is aborted. An older, superseded thread
                            // that is still running is not referenced here.
                            threadInit.Abort();
                        }
                     
                            break;

                        

                }
            }
        }

        private void FrmOrderManagement_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 设置操作按钮
        /// </summary>
        private void SetOperation()
        {
            // Registers a single entry under 1, and the getter below returns 1 for every row, so
            // every row of the last column shows the same 查看 icon and text.
            FlagRendererEx fl = new FlagRendererEx();
            fl.Add(1, Resources.look, "查看");
            olvOperation.Renderer = fl;
            olvOperation.AspectGetter = x => 1;
        }

        private void ResetForm()
        {
            // Empties the list, puts back describedTaskRenderer1 as the row renderer and clears
            // ctrlPaging.hasInit, so the next ctrlPaging.Init starts fresh.
            OlvOrderList.ClearObjects();
            OlvOrderList.ItemRenderer = describedTaskRenderer1;
            ctrlPaging.hasInit = false;
        }

        /// <summary>
        /// 初始化界面数据
        /// </summary>
        private void InitDataList()
        {
            // Each call makes a new thread and overwrites threadInit, which marks any earlier load
            // as stale. IsBackground keeps a running load from holding the process open.
            threadInit = new Thread(RefreshOrderData);
            threadInit.IsBackground = true;
            threadInit.Start();
        }

        private void InitPage()
        {
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                // Page size and current page are strings because PageInfo and GetOrderInfoList
                // take them as text. They are reset to 10 rows on page 1.
                pageInfo.PageSize = "10";
                pageInfo.CurrentPage = "1";
            }));
          
        }
        #endregion

        #region 模糊查询
        /// <summary>
        /// 初始化高级查询条件
        /// </summary>
        private void InitHithSerch()
        {
            pnlSerch.Visible = false;
            pnlSerch.SendToBack();
            tbxOrderNo.Text = "";
            tbxAgentName.Text = "";
            tbxDepartName.Text = "";
            // Blanks the remaining inputs. The order-name box matters most here, because any text
            // in it overrides keyWords in RefreshOrderData.
            tbxEndTime.Text = "";
            tbxMoneyLow.Text = "";
            tbxMoneyMax.Text = "";
            tbxOrderName.Text = "";
            // Index 0 is selected only when Init has filled tbxTenderMethod before calling
            // InitHithSerch.
            if (tbxTenderMethod.Items.Count > 0)
            {
                tbxTenderMethod.SelectedIndex = 0;
            }
            // Clears both date filters so a cancelled or fresh advanced search sends no date
            // range.
            InitDateTimePic();
        }

        private void InitDateTimePic()
        {
            tbxStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            // A one-space custom format shows the picker empty. Its Text is then whitespace, which
            // Trim in RefreshOrderData turns into an empty date filter.
            tbxStartTime.CustomFormat = " ";
            tbxStartTime.Checked = false;
            tbxEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            tbxEndTime.CustomFormat = " ";
            tbxEndTime.Checked = false;
        }
        #endregion

        #region 数据加载事件
        /// <summary>
        /// 下翻订单
        /// </summary>
        /// <param name="pageIndex"></param>
        private void ShowNextList(int pageIndex)
        {
            // The pager passes the target page index, which is stored as text before a new load
            // reads it.
            pageInfo.CurrentPage = pageIndex.ToString();
            InitDataList();
        }

        /// <summary>
        /// 上翻订单
        /// </summary>
        /// <param name="pageIndex"></param>
        private void ShowPrevList(int pageIndex)
        {
            pageInfo.CurrentPage = pageIndex.ToString();
            InitDataList();
        }

        private void RefreshOrderData()
        {
            // Captured so the UI callbacks below can check whether this thread is still
            // threadInit.
            Thread current = Thread.CurrentThread;
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                CtrlNetWarn.Clear(pnlShowMain);
                OlvOrderList.Visible = true;
                // Raised on the UI thread before the request. The finally block pairs it with
                // HideLoading even when the request throws.
                ShowLoading("加载数据中...");
            }));

            try
            {
                MessageInfo messageInfo = new MessageInfo();
                // This load's own paging info, so a load still running cannot change the page
                // that a newer one asks for.
                PageInfo page = new PageInfo();
                page.PageSize = pageInfo.PageSize;
                page.CurrentPage = pageInfo.CurrentPage;
                //采购方式
                string tendermethod = tbxTenderMethod.SelectedItem == null ? "" : ((ComboBoxItem)tbxTenderMethod.SelectedItem).Key.ToString();
                // The key "all" from the tender-method setting means no tender-method filter.
                if (tendermethod.Equals("all"))
                {
                    tendermethod = "";
                }
                // Text in the order-name box overrides the search-box keyword. For example, with
                // keyWords "pump" and the box "valve", the query uses "valve".
                string qkeyWords = "";
                if (string.IsNullOrEmpty(tbxOrderName.Text.Trim()))
                {
                    qkeyWords = keyWords;
                }
                else
                {
                    qkeyWords = tbxOrderName.Text.Trim();
                }
                // page is passed by ref and refreshed by the controller, and ctrlPaging.Init reads
                // it below. Every filter box is trimmed, so a blank box arrives as an empty string.
                List<OrderInfo> orderInfoList = OrderManagementController.Instance.GetOrderInfoList(page.PageSize, page.CurrentPage,
                    tbxMoneyLow.Text.Trim(), tbxMoneyMax.Text.Trim(), tbxStartTime.Text.Trim(), tbxEndTime.Text.Trim(), tbxOrderNo.Text.Trim(), qkeyWords,
                    tbxDepartName.Text.Trim(), tbxAgentName.Text.Trim(), tendermethod, ref page, ref messageInfo);

                //订单未认领
                if (_orderState == "00")
                {
                    // The filter runs on the page the controller returned, so a displayed page can
                    // hold fewer rows than PageSize.
                    orderInfoList = orderInfoList.FindAll(x => x.OrderStatus == "04");
                }
                else
                {
                    //订单已认领
                    orderInfoList = orderInfoList.FindAll(x => x.OrderStatus != "04");
                }

                FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                {
                    // Only the load started last shows its result.
                    if (current != threadInit)
                    {
                        return;
                    }
                    // The page copy refreshed by the controller becomes the form's paging state
                    // only for the newest load, so ctrlPaging.Init shows its totals.
                    pageInfo = page;
                    _orderInfoList = orderInfoList;
                    // A null or empty result hides the pager and shows the "没有订单!" warning, with
                    // InitDataList as its retry.
                    if (_orderInfoList != null && _orderInfoList.Count > 0)
                    {
                        ctrlPaging.Visible = true;
                        ctrlPaging.Init(pageInfo);
                        OlvOrderList.SetObjects(_orderInfoList);
                    }
                    else
                    {
                        ctrlPaging.Visible = false;
                        messageInfo.MessageDesc = "没有订单!";
                        CtrlNetWarn.NewInstance(pnlShowMain, messageInfo, InitDataList);
                        if (pnlSerch.Visible)
                        {
                            pnlSerch.BringToFront();
                        }
                    }
                }));
            }
            catch (Exception ex)
            {
                FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                {
                    if (current != threadInit)
                    {
                        return;
                    }
                    OlvOrderList.Visible = false;
                    MessageInfo messageInfo = new MessageInfo();
                    messageInfo.MessageDesc = "获取数据失败";
                    CtrlNetWarn.NewInstance(pnlShowMain, messageInfo, InitDataList);
                    if (pnlSerch.Visible)
                    {
                        pnlSerch.BringToFront();
                    }
                }));
                // Logged for every failed load, including a stale one whose UI update was skipped.
                Comm.Library.Log.LogHelper.WriteLog("初始化订单列表失败！", ex);
            }
            finally
            {
                FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                {
                    // Raised for every load, stale or not, so each earlier ShowLoading gets its
                    // matching HideLoading.
                    HideLoading();
                }));
            }
        }
        #endregion

        /// <summary>
        /// 初始化搜索框架
        /// </summary>
        private void InitSearch()
        {
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                // Shows the current keyWords in the box, which is empty after refresh, tab
                // switches and the search button.
                this.ctrlSearch1.Init(200, keyWords);
            }));
            // The remove-then-add pattern keeps one handler however often InitSearch runs.
            this.ctrlSearch1.SearchSomeThing -= CtrlSearch1_SearchSomeThing;
            this.ctrlSearch1.SearchSomeThing += CtrlSearch1_SearchSomeThing;
        }

        /// <summary>
        /// 搜索框点击搜索事件处理方法
        /// </summary>
        /// <param name="obj"></param>
        private void CtrlSearch1_SearchSomeThing(string obj)
        {

            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                // Stores the keyword and goes back to page 1 on the UI thread before the new load
                // reads them.
                keyWords = obj;
                pageInfo.CurrentPage = "1";
            }));
          
            InitDataList();
        }

        #region 切换加载或没有数据框
        /// <summary>
        /// 显示加载提示图层
        /// </summary>
        private void ShowFormLoding()
        {
            if (this.IsHandleCreated)
            {
                FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                {
                    pnlLoading.Visible = true;
                    pnlLoading.BringToFront();
                    // Centres the loading panel in pnlShowMain. At 1200×627 and a 205×48 panel,
                    // integer division gives (995/2, 579/2) = (497, 289).
                    pnlLoading.Location = new Point((pnlShowMain.Width - pnlLoading.Width) / 2, (pnlShowMain.Height - pnlLoading.Height) / 2);
                }));
            }
        }

        /// <summary>
        /// 显示没有数据图层
        /// </summary>
        private void ShowFormNoData()
        {
            if (this.IsHandleCreated)
            {
                FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                {
                    pnlNoData.Visible = true;
                    pnlNoData.BringToFront();
                    // Same centring for the empty-data panel. At 1200×627 and 200×100 the panel
                    // lands at (500, 263).
                    pnlNoData.Location = new Point((pnlShowMain.Width - pnlNoData.Width) / 2, (pnlShowMain.Height - pnlNoData.Height) / 2);
                }));
            }
        }
        #endregion
        #endregion

        #region 刷新
        /// <summary>
        /// 刷新列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblRefresh_Click(object sender, EventArgs e)
        {
            // Clears the keyword, resets to page 1, and re-inits the search box so it shows empty
            // before reloading. The advanced-search fields are left as they are.
            keyWords = "";
            InitPage();
            InitSearch();
            InitDataList();
        }
        #endregion

        #region 接单切换事件
        /// <summary>
        /// 点击待接单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblNoIdentified_Click(object sender, EventArgs e)
        {
            // Switching tabs clears the keyword and paging, so the other tab always opens at page
            // 1 with no keyword. The advanced-search fields still apply.
            keyWords = "";
            InitPage();
            InitSearch();
            GetNoIdentifiedData();
        }

        /// <summary>
        /// 点击已接单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblIdentifiedOver_Click(object sender, EventArgs e)
        {
            keyWords = "";
            InitPage();
            InitSearch();
            GetIdentifiedData();
        }

        private void GetNoIdentifiedData()
        {
            try
            {
                FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                {
                    // The selected tab label turns bold and shows its underline panel, and the
                    // other turns regular and hides its underline.
                    lblNoIdentified.Font = new Font(lblNoIdentified.Font.FontFamily, 14, FontStyle.Bold, GraphicsUnit.Pixel);
                    lblNoIdentified.ForeColor = Color.FromArgb(18, 67, 133);
                    pnlExB1.Visible = true;
                    pnlExB1.BringToFront();
                    lblIdentifiedOver.Font = new Font(lblIdentifiedOver.Font.FontFamily, 14, FontStyle.Regular, GraphicsUnit.Pixel);
                    lblIdentifiedOver.ForeColor = Color.FromArgb(18, 67, 133);
                    pnlExB2.Visible = false;
                    _orderState = "00";
                }));
                // Runs after the UI callback has set _orderState to "00", so the new thread reads
                // the right filter.
                InitDataList();
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog(ex.Message, ex);
            }
        }

        private void GetIdentifiedData()
        {
            try
            {
                // Same styling as GetNoIdentifiedData with the roles swapped, done directly on the
                // calling thread instead of through ControlInvoke.
                lblIdentifiedOver.Font = new Font(lblIdentifiedOver.Font.FontFamily, 14, FontStyle.Bold, GraphicsUnit.Pixel);
                lblIdentifiedOver.ForeColor = Color.FromArgb(18, 67, 133);
                pnlExB2.Visible = true;
                pnlExB2.BringToFront();
                lblNoIdentified.Font = new Font(lblNoIdentified.Font.FontFamily, 14, FontStyle.Regular, GraphicsUnit.Pixel);
                lblNoIdentified.ForeColor = Color.FromArgb(18, 67, 133);
                pnlExB1.Visible = false;
                // Any value other than "00" selects the rows whose OrderStatus is not "04".
                _orderState = "01";
                InitDataList();
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog(ex.Message, ex);
            }
        }
        #endregion

        #region 订单字段设置
        /// <summary>
        /// 渲染订单信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OlvOrderList_FormatRow(object sender, ObjectListViewEx.FormatRowEventArgs e)
        {
        }

        /// <summary>
        /// 单笔订单悬浮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OlvOrderList_CellOver(object sender, ObjectListViewEx.CellOverEventArgs e)
        {
            if (e.Item == null)
            {
                return;
            }

            // item is not used below; only the column index decides the cursor.
            OrderInfo item = e.Item.RowObject as OrderInfo;
            //操作列
            if (e.ColumnIndex == OlvOrderList.Columns.Count - 1)
            {
                //手型
                OlvOrderList.Cursor = Cursors.Hand;
            }
            else
            {
                OlvOrderList.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region 订单详情事件
        /// <summary>
		/// 单笔订单 列点击事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OlvOrderList_CellClick(object sender, ObjectListViewEx.CellClickEventArgs e)
        {
            if (e.Item == null)
            {
                return;
            }
            // The row object is passed to CtrlOrderDetail as is. A row that is not an OrderInfo
            // arrives as null.
            OrderInfo item = e.Item.RowObject as OrderInfo;
            //操作 
            if (e.ColumnIndex == OlvOrderList.Columns.Count - 1)
            {
                //跳转订单详情页
                CtrlOrderDetail ctrl = new CtrlOrderDetail(item);
                // BackToOrder only shows and raises pnlBackGroud again. The detail control stays
                // in Controls and sits behind it.
                ctrl.BackToOrder += CtrlOrderDetail_BackToOrder;
                ctrl.Dock = DockStyle.Fill;
                ctrl.BringToFront();
                this.Controls.Add(ctrl);
                // Hiding the list background leaves the docked detail control as the visible
                // content.
                pnlBackGroud.Visible = false;
            }
        }

        /// <summary>
        /// 返回订单列表页
        /// </summary>
        private void CtrlOrderDetail_BackToOrder()
        {
            // BringToFront puts the list back above the detail control that was added on top of
            // it.
            pnlBackGroud.Visible = true;
            pnlBackGroud.BringToFront();
        }
        #endregion

        #region 高级查询
        /// <summary>
        /// 高级按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblSerio_Click(object sender, EventArgs e)
        {
            // Shown over the list. RefreshOrderData brings it to the front again when it puts up a
            // warning.
            pnlSerch.Visible = true;
            pnlSerch.BringToFront();
        }

        /// <summary>
        /// 取消搜索按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblCencel_Click(object sender, EventArgs e)
        {
            // Cancel only resets and hides the panel. It does not reload, so the current list
            // stays until the next load.
            InitHithSerch();
        }

        /// <summary>
        /// 点击搜索按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblSerch_Click(object sender, EventArgs e)
        {
            // The advanced search ignores the search-box keyword: keyWords is cleared and the box
            // is re-inited empty. The order-name field can still supply a keyword.
            keyWords = "";
            InitPage();
            InitSearch();
            InitDataList();

        }
        #endregion

        #region 订单明细筛选按钮渲染
        /// <summary>
        /// 明细不同状态名称渲染
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OlvOrderList_FormatCell(object sender, ObjectListViewEx.FormatCellEventArgs e)
        {
            // Colours only the operation column's text to match the tab labels' blue.
            if (e.ColumnIndex == olvOperation.Index)
            {
                e.SubItem.ForeColor = Color.FromArgb(18, 67, 133);
            }
        }
        #endregion

        #region 分页
        private void ctrlPaging_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the pager right-aligned with a 3-pixel margin whenever its width changes. In
            // the 1200-wide top panel a 263-wide pager goes to x = 1200 − 263 − 3 = 934.
            ctrlPaging.Location = new Point(ctrlPaging.Parent.Width - ctrlPaging.Width - 3, ctrlPaging.Location.Y);
        }
        #endregion

        #region 高级查询日期筛选
        private void tbxStartTime_ValueChanged(object sender, EventArgs e)
        {
            // Picking a date first brings back the visible format, so this picker's Text is no
            // longer blank for the check below.
            tbxStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            tbxStartTime.CustomFormat = "yyyy-MM-dd";
            if (!string.IsNullOrWhiteSpace(tbxStartTime.Text) && !string.IsNullOrWhiteSpace(tbxEndTime.Text))
            {
                // Checked only when both pickers show a date. An end on or before the start, such
                // as both on the same day with the same time, blanks the start again and warns.
                if (tbxEndTime.Value <= tbxStartTime.Value)
                {
                    tbxStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
                    tbxStartTime.CustomFormat = " ";
                    tbxStartTime.Checked = false;
                    MessageBox.Show(this, "开始时间要小于结束时间！", "消息");
                }
            }
        }

        private void tbxEndTime_ValueChanged(object sender, EventArgs e)
        {
            // Mirrors the start picker: the changed picker shows its date before the range check.
            tbxEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            tbxEndTime.CustomFormat = "yyyy-MM-dd";
            if (!string.IsNullOrWhiteSpace(tbxStartTime.Text) && !string.IsNullOrWhiteSpace(tbxEndTime.Text))
            {
                // When the range is invalid, the end picker is the one blanked, because it is the
                // value just changed.
                if (tbxEndTime.Value <= tbxStartTime.Value)
                {
                    tbxEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
                    tbxEndTime.CustomFormat = " ";
                    tbxEndTime.Checked = false;
                    MessageBox.Show(this, "结束时间要大于开始时间！", "消息");
                }
            }
        }
        #endregion
    }
}
