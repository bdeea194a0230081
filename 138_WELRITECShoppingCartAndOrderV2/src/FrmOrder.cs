/*
 * Shows the user's orders as a paged list in a form, filtered by order type and a start date.
 * Every reload goes through AsynGetMyOrderList, which clears the item controls from pnlMain, takes
 * a new request version and starts a background thread. On that thread GetMyOrderList fetches
 * orders using the shared pageInfo, _orderType, _startTime and _endTime, then marshals back
 * through FormController.Instance.ControlInvoke to rebuild the items, the paging control and the
 * empty-state warning. The version counter lets only the newest request fill the panel.
 * ContinuePay clicks from item controls, and matches found by RefreashData, are passed on to the
 * form's ContinuePay handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Comm.Controls.VCL;
using Comm.Library;
using Comm.Library.Controls;
using WELRITEC.BaseModel;
using WELRITEC.CommonMessage;
using WELRITEC.FormBase.Controls;
using WELRITEC.FormBase.Controls.Paging;
using WELRITEC.FormBase.Controller;
using WELRITEC.ShoppingCarAndOrderService.Model;
using WELRITEC.ShoppingCartAndOrderV2.Controls;

namespace WELRITEC.ShoppingCartAndOrderV2
{
    public class FrmOrder : Form
    {
        [DllImport("user32.dll", EntryPoint = "ShowScrollBar")]
        public static extern bool ShowScrollBar(IntPtr hWnd, int wBar, bool bShow);

        List<OrderInfo> _orderList;
        /// <summary>
        /// _beforeMonth holds a negative month offset, for example -6 for six months back, so it
        /// can be passed straight to AddMonths.
        /// </summary>
        private int _pageNo, _pageSize, _beforeMonth;
        private string _startTime, _endTime;
        private int _totalCount, _totalPage;
        /// <summary>
        /// Shared between the UI thread and the worker thread. Null means the next fetch starts at
        /// page 1 with 5 orders per page.
        /// </summary>
        private PageInfo pageInfo;
        /// <summary>
        /// Serializes the worker threads so only one fetch runs at a time.
        /// </summary>
        private readonly object _listLock = new object();
        /// <summary>
        /// _requestVersion rises by one per reload request. _runningVersion passes the version of
        /// the thread holding the lock into GetMyOrderList.
        /// </summary>
        private int _requestVersion, _runningVersion;

        public string OrderType_All = "00";
        public string OrderType_UnPay = "02";
        public string OrderType_Finish = "01";
        /// <summary>
        /// Starts as the all-orders code, matching the blue highlight that lblNaviAllOrder gets at
        /// design time.
        /// </summary>
        string _orderType = "00";
        /// <summary>
        /// A public delegate field rather than an event, so outside code can also replace or clear
        /// it. It is raised only through ContinuePayClick.
        /// </summary>
        public EventHandler ContinuePay;

        public FrmOrder()
        {
            _orderList = null;
            _pageNo = 1;
            _pageSize = 5;
            _beforeMonth = -6;
            // The default range of six months back matches the menu item tagged "6" and the
            // label's initial text.
            _startTime = DateTime.Now.AddMonths(-6).ToShortDateString();
            _endTime = "";
            _totalCount = 0;
            _totalPage = 0;

            InitializeComponent();
            // Removing each handler before adding it keeps exactly one subscription per paging
            // event.
            ctrlPaging1.Prev -= ShowPrevList;
            ctrlPaging1.Prev += ShowPrevList;
            ctrlPaging1.Next -= ShowNextList;
            ctrlPaging1.Next += ShowNextList;
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
        }


        /// <summary>
        /// Both paging handlers store the requested page index as a string, the format PageInfo
        /// uses, and then reload.
        /// </summary>
        void ShowNextList(int pageIndex)
        {
            this.pageInfo.CurrentPage = pageIndex.ToString();
            AsynGetMyOrderList();
        }
        void ShowPrevList(int pageIndex)
        {
            this.pageInfo.CurrentPage = pageIndex.ToString();
            AsynGetMyOrderList();
        }

        /// <summary>
        /// 刷新数据界面
        /// </summary>
        /// <param name="id">之前的id</param>
        /// <param name="type">00 为项目招标付款后，01 为项目设计费支付后</param>
        public void RefreashData(string id = "", string type = "")
        {
            // Resetting pageInfo here makes both the lookup fetch and the reload start at page 1
            // with 5 per page.
            this.pageInfo = null;
            // With an empty id only the plain reload at the end runs.
            if (!string.IsNullOrEmpty(id))
            {
                FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                {//提示 正在加载数据
                    pnlLoading.Visible = true;
                    CtrlNetWarn.Clear(this);
                }));

                if (this.pageInfo == null)
                {
                    this.pageInfo = new PageInfo();
                    this.pageInfo.PageSize = "5";
                    this.pageInfo.CurrentPage = "1";
                }
                string totalCount = "";
                MessageInfo messageInfo = new MessageInfo();
                // This fetch runs on the calling thread to find the matching order; pnlMain is
                // rebuilt below.
                _orderList = ShoppingCartController.GetMainController()
                     .GetOrderList(_orderType, _startTime, _endTime, ref this.pageInfo, ref totalCount, ref messageInfo);
                // A null list skips the lookup.
                if (_orderList != null && type == "00")//项目招标付款后，跳转回来执行
                {
                    // Picks the first order that has a goods entry whose TenderId equals id. The
                    // order object itself becomes the sender of ContinuePay.
                    var it = _orderList.Find(x => x.ShoppingGoodsInfoList.Find(y => y.TenderId == id) != null);
                    if(it != null)
                        this.ContinuePayClick(it, new EventArgs());
                }
                else if (_orderList != null && type == "01")//项目设计费支付后，跳转回来执行
                {
                    // Looks one level deeper than the tender case, matching id against the StageId
                    // of each goods entry's pack list.
                    var it = _orderList.Find(x => x.ShoppingGoodsInfoList.Find(y => y.PackInfoList.Find(z => z.StageId == id) != null) != null);
                    if (it != null)
                        this.ContinuePayClick(it, new EventArgs());
                }
            }
            // When an id was given, this reload reuses the pageInfo left by the synchronous fetch
            // above.
            AsynGetMyOrderList();
        }
        /// <summary>
        /// Must run on the UI thread, because it changes pnlMain.Controls directly.
        /// </summary>
        void AsynGetMyOrderList()
        {
            for (int i = this.pnlMain.Controls.Count - 1; i >= 0; i--)
            {
                var old = this.pnlMain.Controls[i] as CtrlOrderItem;
                if (old != null)
                {
                    // Unhooks each item before disposing it, so the form keeps no handler links to
                    // disposed items.
                    old.ContinuePay -= ContinuePayClick;
                    old.Dispose();
                }
            }
            this.pnlMain.Controls.Clear();
            // Example: if requests 3 and 4 both wait behind the lock held by request 2, request 3
            // finds the counter at 4 and returns without fetching.
            int version = System.Threading.Interlocked.Increment(ref _requestVersion);
            System.Threading.Thread th = new System.Threading.Thread(() =>
            {
                lock (_listLock)
                {
                    if (version != System.Threading.Thread.VolatileRead(ref _requestVersion)) return;
                    _runningVersion = version;
                    GetMyOrderList();
                }
            });
            // A background thread does not keep the process alive after the form closes.
            th.IsBackground = true;
            th.Start();
        }
        /// <summary>
        /// Runs on the worker thread while holding _listLock. Only the two ControlInvoke blocks
        /// touch controls.
        /// </summary>
        void GetMyOrderList()
        {
            // The version is captured before the slow fetch so the UI step can tell whether a
            // newer request has arrived since.
            int version = _runningVersion;
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {//提示 正在加载数据
                pnlLoading.Visible = true;
                CtrlNetWarn.Clear(this);
            }));
            if (this.pageInfo == null)
            {
                this.pageInfo = new PageInfo();
                this.pageInfo.PageSize = "5";
                this.pageInfo.CurrentPage = "1";
            }
            string totalCount = "";
            MessageInfo messageInfo = new MessageInfo();
            _orderList = ShoppingCartController.GetMainController()
                .GetOrderList(_orderType, _startTime,_endTime, ref this.pageInfo, ref totalCount,ref messageInfo);

            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                // A result that a newer request has overtaken is dropped here, before any control
                // changes.
                if (version != _requestVersion) return;
                ctrlPaging1.Init(this.pageInfo);

                //隐藏 正在加载数据
                pnlLoading.Visible = false;

                // A null list (failed fetch) and an empty list both lead to the warning built from
                // messageInfo.
                if (this._orderList != null && this._orderList.Count > 0)
                {
                    List<CtrlOrderItem> ls = new List<CtrlOrderItem>();

                    //设置页码居中
                    this.ctrlPaging1.Location = new Point((this.pnlPage.Width - this.ctrlPaging1.Width) / 2, this.ctrlPaging1.Location.Y);

                    //倒转_orderList，使最新订单在前面
                    _orderList.Reverse();

                    CtrlOrderItem item;
                    foreach (var it in _orderList)
                    {
                        item = new CtrlOrderItem(it);
                        item.Dock = DockStyle.Top;
                        // This subscription is removed again when AsynGetMyOrderList clears the
                        // panel.
                        item.ContinuePay += ContinuePayClick;
                        ls.Add(item);
                    }
                    this.pnlMain.Controls.AddRange(ls.ToArray());
                    ShowEmpty(false, messageInfo);
                }
                else
                {
                    ShowEmpty(true, messageInfo);
                }


            }));
        }

        /// <summary>
        /// The sender is either a CtrlOrderItem or, when called from RefreashData, an OrderInfo.
        /// Nothing happens if no handler is set.
        /// </summary>
        void ContinuePayClick(object sender, EventArgs e)
        {
            if (ContinuePay != null)
            {
                ContinuePay(sender, e);
            }
        }
        /// <summary>
        /// Passes Refresh to the warning, and Refresh reloads the list through RefreashData.
        /// </summary>
        void ShowEmpty(bool isShow, MessageInfo messageInfo)
        {
            if (isShow)
            {
                CtrlNetWarn.NewInstance(this,messageInfo,Refresh);
            }
            else
            {
                //删除原来的
                CtrlNetWarn.Clear(this);
            }
        }

        /// <summary>
        /// One handler serves all three tab labels and picks the branch by the label's Name.
        /// Clicking the tab that is already active reloads nothing, though hasInit is still reset.
        /// The active tab turns blue, the others grey, and the blue line moves under it.
        /// </summary>
        void lblNaviOrder_Click(object sender, EventArgs e)
        {
            Label sdr = sender as Label;
            ctrlPaging1.hasInit = false;
            if (sdr.Name == "lblNaviAllOrder" && this._orderType != OrderType_All)
            {
                this._orderType = OrderType_All;
                lblNaviAllOrder.ForeColor = Color.FromArgb(18, 67, 133);
                lblNoPayOrder.ForeColor = Color.FromArgb(58, 58, 58);
                lblFinishOrder.ForeColor = Color.FromArgb(58, 58, 58);
                pnlBlueLine.Location = new Point(8, 37);
                this.pageInfo = null;
                AsynGetMyOrderList();
            }
            else if (sdr.Name == "lblNoPayOrder" && this._orderType != OrderType_UnPay)
            {
                this._orderType = OrderType_UnPay;
                lblNoPayOrder.ForeColor = Color.FromArgb(18, 67, 133);
                lblNaviAllOrder.ForeColor = Color.FromArgb(58, 58, 58);
                lblFinishOrder.ForeColor = Color.FromArgb(58, 58, 58);
                pnlBlueLine.Location = new Point(88, 37);
                this.pageInfo = null;
                AsynGetMyOrderList();
            }
            else if (sdr.Name == "lblFinishOrder" && this._orderType != OrderType_Finish)
            {
                this._orderType = OrderType_Finish;
                lblFinishOrder.ForeColor = Color.FromArgb(18, 67, 133);
                lblNaviAllOrder.ForeColor = Color.FromArgb(58, 58, 58);
                lblNoPayOrder.ForeColor = Color.FromArgb(58, 58, 58);
                pnlBlueLine.Location = new Point(175, 37);
                this.pageInfo = null;
                AsynGetMyOrderList();
            }
        }

        void lblDateRange_Click(object sender, EventArgs e)
        {
            ContextMenuDecorate.PopContextMenu(sender as Control, this.cmsOfDateRange);
        }

        void lblPerPageCount_Click(object sender, EventArgs e)
        {
            ContextMenuDecorate.PopContextMenu(sender as Control, this.cmsPageCount);
        }


        /// <summary>
        /// Widens the label to the measured text width plus image width and padding. The Tag holds
        /// a month count. Example: tag "3" sets _beforeMonth to -3 and the start date to three
        /// months ago. Choosing the range already in effect returns before any reload. A tag that
        /// does not parse to a positive number leaves _startTime as it is but still reloads.
        /// </summary>
        void miDateRange_Click(object sender, EventArgs e)
        {
            var item = sender as ToolStripMenuItem;
            SizeF size;
            using (Graphics g = this.lblDateRange.CreateGraphics())
            {
                size = g.MeasureString(item.Text, this.lblDateRange.Font);
            }
            this.lblDateRange.Width = (int)size.Width + this.lblDateRange.Image.Size.Width 
                + this.lblDateRange.Padding.Left + this.lblDateRange.Padding.Right;
            this.lblDateRange.Text = item.Text;
            int beforeMonth = 0;
            int.TryParse(item.Tag.ToString(), out beforeMonth);
            if (beforeMonth > 0)
            {
                if (this._beforeMonth == -(beforeMonth)) return;
                this._beforeMonth = -(beforeMonth);
                this._startTime = DateTime.Now.AddMonths(this._beforeMonth).ToShortDateString();
            }
            this.lblDateRange.Focus();
            this.pageInfo = null;
            AsynGetMyOrderList();
        }

        /// <summary>
        /// Builds a fresh PageInfo at page 1 with the size taken from the Tag. Any later tab or
        /// date change sets pageInfo back to null, which returns the list to 5 per page.
        /// </summary>
        void pageCount_Click(object sender, EventArgs e)
        {
            var item = sender as ToolStripMenuItem;
            this.pageInfo = new PageInfo();
            this.pageInfo.Total = item.Tag.ToString();
            this.pageInfo.PageSize = item.Tag.ToString();
            this.pageInfo.CurrentPage = "1";
            AsynGetMyOrderList();
        }

        private void fpnlOrderList_SizeChanged(object sender, EventArgs e)
        {
        }

        private void FrmOrder_SizeChanged(object sender, EventArgs e)
        {
        }

        private void FrmOrder_Load(object sender, EventArgs e)
        {
            
        }

        private void panel6_Paint(object sender, PaintEventArgs e)
        {

            
        }

        /// <summary>
        /// Replaces Control.Refresh with a data reload and no lookup. The base repaint is not
        /// called.
        /// </summary>
        public override void Refresh()
        {
            RefreashData("", "");
        }

        /// <summary>
        /// Disposes the components container, which owns the context menus and the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the click handlers. The date menu Tags hold month counts and
        /// the page-size Tags hold page sizes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmOrder));
            TBorderRenderStyle tBorderRenderStyle1 = new TBorderRenderStyle();
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.panel2 = new Panel();
            this.lblDateRange = new Label();
            this.pnlBlueLine = new Panel();
            this.lblFinishOrder = new Label();
            this.lblNoPayOrder = new Label();
            this.lblNaviAllOrder = new Label();
            this.panel4 = new Panel();
            this.pnlLoading = new Panel();
            this.label4 = new Label();
            this.fpnlOrderList = new FlowLayoutPanel();
            this.cmsOfDateRange = new ContextMenuStrip(this.components);
            this.miDateRange = new ToolStripMenuItem();
            this.toolStripMenuItem14 = new ToolStripMenuItem();
            this.toolStripMenuItem15 = new ToolStripMenuItem();
            this.toolStripMenuItem16 = new ToolStripMenuItem();
            this.toolStripMenuItem17 = new ToolStripMenuItem();
            this.cmsPageCount = new ContextMenuStrip(this.components);
            this.tsm5 = new ToolStripMenuItem();
            this.tsm10 = new ToolStripMenuItem();
            this.tms20 = new ToolStripMenuItem();
            this.tsm30 = new ToolStripMenuItem();
            this.timer1 = new Timer(this.components);
            this.pnlMain = new PanelEx();
            this.pnlPage = new Panel();
            this.panel3 = new Panel();
            this.ctrlPaging1 = new CtrlPaging();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlLoading.SuspendLayout();
            this.cmsOfDateRange.SuspendLayout();
            this.cmsPageCount.SuspendLayout();
            this.pnlPage.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(237, 242, 246);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Margin = new Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1005, 40);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.label1.ForeColor = Color.FromArgb(52, 52, 52);
            this.label1.Location = new Point(17, 13);
            this.label1.Name = "label1";
            this.label1.Size = new Size(56, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "我的订单";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblDateRange);
            this.panel2.Controls.Add(this.pnlBlueLine);
            this.panel2.Controls.Add(this.lblFinishOrder);
            this.panel2.Controls.Add(this.lblNoPayOrder);
            this.panel2.Controls.Add(this.lblNaviAllOrder);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 40);
            this.panel2.Margin = new Padding(3, 4, 3, 4);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new Padding(0, 0, 10, 0);
            this.panel2.Size = new Size(1005, 40);
            this.panel2.TabIndex = 1;
            // 
            // lblDateRange
            // 
            this.lblDateRange.Cursor = Cursors.Hand;
            this.lblDateRange.Dock = DockStyle.Right;
            this.lblDateRange.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblDateRange.Image = (Image)resources.GetObject("lblDateRange.Image");
            this.lblDateRange.ImageAlign = ContentAlignment.MiddleRight;
            this.lblDateRange.Location = new Point(871, 0);
            this.lblDateRange.Name = "lblDateRange";
            this.lblDateRange.Padding = new Padding(10, 0, 10, 0);
            this.lblDateRange.Size = new Size(124, 39);
            this.lblDateRange.TabIndex = 50;
            this.lblDateRange.Text = "近半年的订单";
            this.lblDateRange.TextAlign = ContentAlignment.MiddleLeft;
            this.lblDateRange.Click += new EventHandler(this.lblDateRange_Click);
            // 
            // pnlBlueLine
            // 
            this.pnlBlueLine.BackColor = Color.FromArgb(18, 67, 133);
            this.pnlBlueLine.Location = new Point(8, 37);
            this.pnlBlueLine.Name = "pnlBlueLine";
            this.pnlBlueLine.Size = new Size(70, 2);
            this.pnlBlueLine.TabIndex = 2;
            // 
            // lblFinishOrder
            // 
            this.lblFinishOrder.AutoSize = true;
            this.lblFinishOrder.Cursor = Cursors.Hand;
            this.lblFinishOrder.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblFinishOrder.ForeColor = Color.FromArgb(52, 52, 52);
            this.lblFinishOrder.Location = new Point(177, 12);
            this.lblFinishOrder.Name = "lblFinishOrder";
            this.lblFinishOrder.Size = new Size(68, 17);
            this.lblFinishOrder.TabIndex = 1;
            this.lblFinishOrder.Text = "已支付订单";
            this.lblFinishOrder.Click += new EventHandler(this.lblNaviOrder_Click);
            // 
            // lblNoPayOrder
            // 
            this.lblNoPayOrder.AutoSize = true;
            this.lblNoPayOrder.Cursor = Cursors.Hand;
            this.lblNoPayOrder.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblNoPayOrder.ForeColor = Color.FromArgb(52, 52, 52);
            this.lblNoPayOrder.Location = new Point(91, 12);
            this.lblNoPayOrder.Name = "lblNoPayOrder";
            this.lblNoPayOrder.Size = new Size(68, 17);
            this.lblNoPayOrder.TabIndex = 1;
            this.lblNoPayOrder.Text = "未支付订单";
            this.lblNoPayOrder.Click += new EventHandler(this.lblNaviOrder_Click);
            // 
            // lblNaviAllOrder
            // 
            this.lblNaviAllOrder.AutoSize = true;
            this.lblNaviAllOrder.Cursor = Cursors.Hand;
            this.lblNaviAllOrder.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblNaviAllOrder.ForeColor = Color.FromArgb(18, 67, 133);
            this.lblNaviAllOrder.Location = new Point(17, 12);
            this.lblNaviAllOrder.Name = "lblNaviAllOrder";
            this.lblNaviAllOrder.Size = new Size(56, 17);
            this.lblNaviAllOrder.TabIndex = 1;
            this.lblNaviAllOrder.Text = "全部订单";
            this.lblNaviAllOrder.Click += new EventHandler(this.lblNaviOrder_Click);
            // 
            // panel4
            // 
            this.panel4.BackColor = Color.Silver;
            this.panel4.Dock = DockStyle.Bottom;
            this.panel4.Location = new Point(0, 39);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(995, 1);
            this.panel4.TabIndex = 0;
            // 
            // pnlLoading
            // 
            this.pnlLoading.Anchor = AnchorStyles.None;
            this.pnlLoading.BackColor = Color.DimGray;
            this.pnlLoading.Controls.Add(this.label4);
            this.pnlLoading.Location = new Point(312, 248);
            this.pnlLoading.Name = "pnlLoading";
            this.pnlLoading.Size = new Size(380, 100);
            this.pnlLoading.TabIndex = 4;
            this.pnlLoading.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label4.ForeColor = Color.White;
            this.label4.Location = new Point(105, 41);
            this.label4.Name = "label4";
            this.label4.Size = new Size(158, 20);
            this.label4.TabIndex = 0;
            this.label4.Text = "正在获取订单相关信息...";
            // 
            // fpnlOrderList
            // 
            this.fpnlOrderList.AutoScroll = true;
            this.fpnlOrderList.FlowDirection = FlowDirection.TopDown;
            this.fpnlOrderList.Location = new Point(0, 542);
            this.fpnlOrderList.Name = "fpnlOrderList";
            this.fpnlOrderList.Padding = new Padding(10, 0, 10, 0);
            this.fpnlOrderList.Size = new Size(1005, 16);
            this.fpnlOrderList.TabIndex = 6;
            this.fpnlOrderList.Visible = false;
            this.fpnlOrderList.SizeChanged += new EventHandler(this.fpnlOrderList_SizeChanged);
            // 
            // cmsOfDateRange
            // 
            this.cmsOfDateRange.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.cmsOfDateRange.ImageScalingSize = new Size(20, 20);
            this.cmsOfDateRange.Items.AddRange(new ToolStripItem[] {
            this.miDateRange,
            this.toolStripMenuItem14,
            this.toolStripMenuItem15,
            this.toolStripMenuItem16,
            this.toolStripMenuItem17});
            this.cmsOfDateRange.Name = "cmsOfDateRange";
            this.cmsOfDateRange.Size = new Size(156, 129);
            // 
            // miDateRange
            // 
            this.miDateRange.AutoSize = false;
            this.miDateRange.Name = "miDateRange";
            this.miDateRange.Size = new Size(172, 25);
            this.miDateRange.Tag = "0";
            this.miDateRange.Text = "所有订单";
            this.miDateRange.Click += new EventHandler(this.miDateRange_Click);
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.AutoSize = false;
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new Size(172, 25);
            this.toolStripMenuItem14.Tag = "1";
            this.toolStripMenuItem14.Text = "近1个月的订单";
            this.toolStripMenuItem14.Click += new EventHandler(this.miDateRange_Click);
            // 
            // toolStripMenuItem15
            // 
            this.toolStripMenuItem15.AutoSize = false;
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            this.toolStripMenuItem15.Size = new Size(172, 25);
            this.toolStripMenuItem15.Tag = "3";
            this.toolStripMenuItem15.Text = "近3个月的订单";
            this.toolStripMenuItem15.Click += new EventHandler(this.miDateRange_Click);
            // 
            // toolStripMenuItem16
            // 
            this.toolStripMenuItem16.AutoSize = false;
            this.toolStripMenuItem16.Name = "toolStripMenuItem16";
            this.toolStripMenuItem16.Size = new Size(172, 25);
            this.toolStripMenuItem16.Tag = "6";
            this.toolStripMenuItem16.Text = "近半年的订单";
            this.toolStripMenuItem16.Click += new EventHandler(this.miDateRange_Click);
            // 
            // toolStripMenuItem17
            // 
            this.toolStripMenuItem17.AutoSize = false;
            this.toolStripMenuItem17.Name = "toolStripMenuItem17";
            this.toolStripMenuItem17.Size = new Size(172, 25);
            this.toolStripMenuItem17.Tag = "12";
            this.toolStripMenuItem17.Text = "近一年的订单";
            this.toolStripMenuItem17.Click += new EventHandler(this.miDateRange_Click);
            // 
            // cmsPageCount
            // 
            this.cmsPageCount.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.cmsPageCount.ImageScalingSize = new Size(20, 20);
            this.cmsPageCount.Items.AddRange(new ToolStripItem[] {
            this.tsm5,
            this.tsm10,
            this.tms20,
            this.tsm30});
            this.cmsPageCount.Name = "cmsOfDateRange";
            this.cmsPageCount.Size = new Size(135, 104);
            // 
            // tsm5
            // 
            this.tsm5.AutoSize = false;
            this.tsm5.Name = "tsm5";
            this.tsm5.Size = new Size(172, 25);
            this.tsm5.Tag = "5";
            this.tsm5.Text = "每页 5 条";
            this.tsm5.Click += new EventHandler(this.pageCount_Click);
            // 
            // tsm10
            // 
            this.tsm10.AutoSize = false;
            this.tsm10.Name = "tsm10";
            this.tsm10.Size = new Size(172, 25);
            this.tsm10.Tag = "10";
            this.tsm10.Text = "每页 10 条";
            this.tsm10.Click += new EventHandler(this.pageCount_Click);
            // 
            // tms20
            // 
            this.tms20.AutoSize = false;
            this.tms20.Name = "tms20";
            this.tms20.Size = new Size(172, 25);
            this.tms20.Tag = "20";
            this.tms20.Text = "每页 20 条";
            this.tms20.Click += new EventHandler(this.pageCount_Click);
            // 
            // tsm30
            // 
            this.tsm30.AutoSize = false;
            this.tsm30.Name = "tsm30";
            this.tsm30.Size = new Size(172, 25);
            this.tsm30.Tag = "30";
            this.tsm30.Text = "每页 30 条";
            this.tsm30.Click += new EventHandler(this.pageCount_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.AutoScroll = true;
            tBorderRenderStyle1.LineColor = Color.FromArgb(224, 224, 224);
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new Point(0, 80);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new Padding(20, 0, 20, 0);
            this.pnlMain.Size = new Size(1005, 486);
            this.pnlMain.TabIndex = 165;
            // 
            // pnlPage
            // 
            this.pnlPage.BackColor = Color.White;
            this.pnlPage.Controls.Add(this.ctrlPaging1);
            this.pnlPage.Dock = DockStyle.Right;
            this.pnlPage.Location = new Point(705, 0);
            this.pnlPage.Margin = new Padding(3, 4, 3, 4);
            this.pnlPage.Name = "pnlPage";
            this.pnlPage.Size = new Size(300, 30);
            this.pnlPage.TabIndex = 3;
            this.pnlPage.Paint += new PaintEventHandler(this.panel6_Paint);
            // 
            // panel3
            // 
            this.panel3.BackColor = Color.White;
            this.panel3.Controls.Add(this.pnlPage);
            this.panel3.Dock = DockStyle.Bottom;
            this.panel3.Location = new Point(0, 566);
            this.panel3.Margin = new Padding(3, 4, 3, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(1005, 30);
            this.panel3.TabIndex = 2;
            // 
            // ctrlPaging1
            // 
            this.ctrlPaging1.BackColor = Color.White;
            this.ctrlPaging1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.ctrlPaging1.Location = new Point(145, 3);
            this.ctrlPaging1.Name = "ctrlPaging1";
            this.ctrlPaging1.Size = new Size(256, 25);
            this.ctrlPaging1.TabIndex = 4;
            // 
            // FrmOrder
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1005, 596);
            this.Controls.Add(this.pnlLoading);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.fpnlOrderList);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "FrmOrder";
            this.Text = "订单";
            this.Load += new EventHandler(this.FrmOrder_Load);
            this.SizeChanged += new EventHandler(this.FrmOrder_SizeChanged);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnlLoading.ResumeLayout(false);
            this.pnlLoading.PerformLayout();
            this.cmsOfDateRange.ResumeLayout(false);
            this.cmsPageCount.ResumeLayout(false);
            this.pnlPage.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private IContainer components = null;
        private Panel panel1;
        private Label label1;
        private Panel panel2;
        private Panel pnlLoading;
        private Label label4;
        private FlowLayoutPanel fpnlOrderList;
        private Panel panel4;
        private Label lblFinishOrder;
        private Label lblNoPayOrder;
        private Label lblNaviAllOrder;
        private Panel pnlBlueLine;
        private Label lblDateRange;
        private ContextMenuStrip cmsOfDateRange;
        private ToolStripMenuItem miDateRange;
        private ToolStripMenuItem toolStripMenuItem14;
        private ToolStripMenuItem toolStripMenuItem15;
        private ToolStripMenuItem toolStripMenuItem16;
        private ToolStripMenuItem toolStripMenuItem17;
        private ContextMenuStrip cmsPageCount;
        private ToolStripMenuItem tsm5;
        private ToolStripMenuItem tsm10;
        private ToolStripMenuItem tms20;
        private ToolStripMenuItem tsm30;
        private Timer timer1;
        private PanelEx pnlMain;
        private CtrlPaging ctrlPaging1;
        private Panel pnlPage;
        private Panel panel3;
    }

}
