/*
 * Shows the user's orders one page at a time. GetOrderData starts a background thread that fetches
 * the orders with GetOrderList and builds one CtrlOrderItem per order in pnlMain, doing every
 * control change through FormController.Instance.ControlInvoke. The filters the query reads are
 * the text boxes, the date pickers, _orderType, _goodsType, keyWords and pageInfo. The click
 * handlers reset some of these with InitPage, InitSearch or InitHithSerch and then call
 * GetOrderData. Init must run first to set the goods type. Refresh is overridden to reload the
 * list, except while Enabled is changing.
 */
using Comm.Library.Controls;
using Comm.Library.Log;
using WELRITEC.BaseModel;
using WELRITEC.CommonMessage;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Controls;
using WELRITEC.FormBase.Controls.Paging;
using WELRITEC.FrmMessageBox;
using WELRITEC.ShoppingCarAndOrderService;
using WELRITEC.ShoppingCarAndOrderService.Model;
using WELRITEC.ShoppingCartAndOrder.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace WELRITEC.ShoppingCartAndOrder
{
    public partial class CtrlOrder : UserControl
    {
        /// <summary>
        /// Signature for passing on an order whose payment the user wants to continue.
        /// </summary>
        public delegate void ContinuePayEventHandler(OrderInfo orderInfo);

        /// <summary>
        /// Static, so subscribers need no reference to the instance; ContinuePayClick raises it
        /// whenever any order row raises its own ContinuePay.
        /// </summary>
        public static event ContinuePayEventHandler ContinuePay;
        /// <summary>
        /// Result of the last query; reversed in place before its rows are built.
        /// </summary>
        private List<OrderInfo> _orderList = null;
        /// <summary>
        /// Negative month offset of the chosen date range, starting at -6 to match _startTime;
        /// miDateRange_Click compares against it to skip reloading when the same range is picked
        /// again.
        /// </summary>
        private int _beforeMonth = -6;
        /// <summary>
        /// Start of the chosen range as a short date string; the query reads tbxStartTime.Text
        /// rather than this field, so miDateRange_Click copies it into the picker.
        /// </summary>
        private string _startTime = DateTime.Now.AddMonths(-6).ToShortDateString();
        private string _endTime = "";
        /// <summary>
        /// Order type codes passed to GetOrderList; lblNaviOrder_Click stores one of them in
        /// _orderType.
        /// </summary>
        public string OrderType_All = "00";
        public string OrderType_UnPay = "02";
        public string OrderType_Finish = "01";
        /// <summary>
        /// Keyword from ctrlSearch1; only lblRefresh_Click clears it, and InitSearch puts it back
        /// into the search box.
        /// </summary>
        private string keyWords = "";
        /// <summary>
        /// Paging request, passed by ref so the service may replace it with its own; InitPage
        /// resets it to page 1 with 5 rows.
        /// </summary>
        private PageInfo pageInfo = null;
        private string _goodsType = "";// 00：标书 01：服务费
        private string _orderType = "00";// 订单查询方式 , 全部订单：00 已支付 01 从支付 02 
        /// <summary>
        /// Outcome of the last query; its text is shown by ShowEmpty when no orders come back.
        /// </summary>
        private MessageInfo messageInfo = null;

        private static readonly object _obj = new object();
        private static CtrlOrder instance = null;
        /// <summary>
        /// Creates the shared instance on first access, inside a lock on _obj.
        /// </summary>
        public static CtrlOrder Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new CtrlOrder();
                    }
                }
                return instance;
            }
        }
        /// <summary>
        /// Each handler is removed before it is added, so it is attached only once; the style flags
        /// turn on double-buffered painting.
        /// </summary>
        public CtrlOrder()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
            this.ctrlPaging1.Prev -= new Action<int>(this.ShowPrevList);
            this.ctrlPaging1.Prev += new Action<int>(this.ShowPrevList);
            this.ctrlPaging1.Next -= new Action<int>(ShowNextList);
            this.ctrlPaging1.Next += new Action<int>(ShowNextList);
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }



        /// <summary>
        /// Thread of the running load; GetOrderData aborts it before starting another, so only the
        /// newest query fills the list.
        /// </summary>
        Thread th = null;
        /// <summary>
        /// Last row created; assigned inside the UI-thread lambda that builds each row.
        /// </summary>
        private CtrlOrderItem item = null;
        /// <summary>
        /// Background threads do not keep the process alive after the UI closes.
        /// </summary>
        public void GetOrderData()
        {
            if (th != null && th.IsAlive)
            {
                th.Abort();
            }
            th = new Thread(GetMyOrderList);
            th.IsBackground = true;
            th.Start();

        }

        //加载订单列表
        private void GetMyOrderList()
        {
            try
            {
                // Clears the old rows and shows the loading overlay on the UI thread before the
                // blocking call; the overlay text depends on the goods type.
                FormController.Instance.ControlInvoke(this, () =>
                {
                    this.pnlMain.Controls.Clear();
                    if (this._goodsType.Equals(Consts.BidServiceFee))
                    {
                        CtrlLoading.NewInstance(this).ShowLoading("加载服务费订单列表中...");
                    }
                    else
                    {
                        CtrlLoading.NewInstance(this).ShowLoading("加载标书费订单列表中...");
                    }
                });

                messageInfo = new MessageInfo();
                // Blocking call on the worker thread; pageInfo and messageInfo are passed by ref,
                // so the service can replace them, for example with the total count or error text.
                _orderList = ShoppingCartController.GetMainController().GetOrderList(this.tbxOrderNo.Text.Trim(), this.tbxTenderNo.Text.Trim(), this.tbxTenderName.Text.Trim(), _orderType, _goodsType, this.tbxStartTime.Text.Trim(), this.tbxEndTime.Text.Trim(), keyWords, ref pageInfo, ref messageInfo);
                FormController.Instance.ControlInvoke(this, () =>
                {
                    // The paging control is rebuilt from the pageInfo the service returned.
                    this.ctrlPaging1.Init(pageInfo);
                });
                if (_orderList != null && _orderList?.Count > 0)
                {
                    List<CtrlOrderItem> ctrlOI = new List<CtrlOrderItem>();
                    // WinForms docks Top controls starting from the last one in the collection,
                    // placing each above the ones docked after it. For orders A, B, C the list
                    // becomes C, B, A, so A is added last and appears at the top in the service's
                    // order.
                    _orderList.Reverse();
                    foreach (OrderInfo order in _orderList)
                    {
                        // Rows are controls, so each is created on the UI thread; both of its
                        // events are re-hooked to this control.
                        FormController.Instance.ControlInvoke(this, () =>
                        {
                            item = new CtrlOrderItem(order);
                            this.item.ContinuePay -= new CtrlOrderItem.ContinuePayEventHandler(this.ContinuePayClick);
                            this.item.ContinuePay += new CtrlOrderItem.ContinuePayEventHandler(this.ContinuePayClick);
                            this.item.RefData -= lblRefresh_Click;
                            this.item.RefData += lblRefresh_Click;
                            this.item.Dock = DockStyle.Top;
                            ctrlOI.Add(item);
                        });
                    }

                    FormController.Instance.ControlInvoke(this, () =>
                    {
                        // Adds all rows in one call rather than one layout per row.
                        this.pnlMain.Controls.AddRange(ctrlOI.ToArray());
                        this.ctrlPaging1.Visible = true;
                        this.pnlMain.Refresh();
                    });


                    // A successful load removes any empty-list or network warning.
                    this.ShowEmpty(false, messageInfo);
                }
                else
                {
                    // Default text when the service returned no message.
                    if (string.IsNullOrEmpty(messageInfo.MessageDesc))
                    {
                        messageInfo.MessageDesc = "没有订单信息！";
                    }
                    this.ShowEmpty(true, messageInfo);
                    FormController.Instance.ControlInvoke(this, () =>
                    {
                        this.ctrlPaging1.Visible = false;
                        this.pnlInquiryCanSerch.Visible = false;
                    });
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("订单中心——获取订单列表失败！" + e.Message, e);
                // The ThreadAbortException raised by GetOrderData's Abort is only logged; any
                // other failure also shows a modal box.
                if (!(e is ThreadAbortException))
                {
                    FrmMessage.ShowModal("获取订单列表失败！");
                }
            }
            finally
            {
                // Runs on success, failure and abort alike, so the loading overlay never stays on
                // screen (none when the order centre closed meanwhile).
                CtrlLoading.NewInstance(this)?.Hide();
            }
        }


        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="goodsType"></param>
        public void Init(string goodsType)
        {
            // Sets the goods type for every later query, then clears the rows, the date filters,
            // the keyword box and the paging.
            _goodsType = goodsType;
            this.pnlMain.Controls.Clear();
            InitDateTimePic();
            InitSearch();
            InitPage();
            // The tip is shown only when OrderTipFunctionByGoodsType is true and ShowTipGoodsType
            // is "00"; if the first is true and the type differs, the tip's visibility stays as it
            // was.
            if (Consts.Instance.OrderTipFunctionByGoodsType())
            {
                if (Consts.Instance.ShowTipGoodsType=="00")
                {
                    lblTip.Text = Consts.GetLangHelperInstance().GetValueByKey("lblOrderTip", "如您已付款成功，但支付状态未改变，请点击“我已付款”按钮，刷新支付状态。");
                    pnlTip.Visible = true;
                    picQuestion.Visible = true;
                }
            }
            else
            {
                pnlTip.Visible = false;
                picQuestion.Visible = false;
            }
            // Removes any warning left from a previous goods type.
            CtrlNetWarn.Clear(this);
        }

        /// <summary>
        /// A custom format of a single space makes both pickers look blank; the ValueChanged
        /// handlers restore the date format once a day is picked.
        /// </summary>
        private void InitDateTimePic()
        {
            this.tbxStartTime.Format = DateTimePickerFormat.Custom;
            this.tbxStartTime.CustomFormat = " ";
            this.tbxStartTime.Checked = false;

            this.tbxEndTime.Format = DateTimePickerFormat.Custom;
            this.tbxEndTime.CustomFormat = " ";
            this.tbxEndTime.Checked = false;
        }


        /// <summary>
        /// Restores the visible format and makes the end picker's earliest date the picked start,
        /// so the range can't be reversed.
        /// </summary>
        private void tbxStartTime_ValueChanged(object sender, EventArgs e)
        {
            tbxStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            tbxStartTime.CustomFormat = "yyyy-MM-dd";
            if (!string.IsNullOrEmpty(this.tbxStartTime.Text))
            {
                this.tbxEndTime.MinDate = DateTime.Parse(this.tbxStartTime.Text);
            }
        }

        /// <summary>
        /// Mirror of the start handler: the picked end becomes the start picker's latest date.
        /// </summary>
        private void tbxEndTime_ValueChanged(object sender, EventArgs e)
        {
            tbxEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            tbxEndTime.CustomFormat = "yyyy-MM-dd";
            if (!string.IsNullOrEmpty(this.tbxEndTime.Text))
            {
                this.tbxStartTime.MaxDate = DateTime.Parse(this.tbxEndTime.Text);
            }
        }

        /// <summary>
        /// The page index from the paging control is stored as text and the list reloads with the
        /// other filters unchanged.
        /// </summary>
        private void ShowNextList(int pageIndex)
        {
            this.pageInfo.CurrentPage = pageIndex.ToString(); ;
            this.GetOrderData();
        }

        private void ShowPrevList(int pageIndex)
        {
            this.pageInfo.CurrentPage = pageIndex.ToString(); ;
            this.GetOrderData();
        }



        /// <summary>
        /// Runs on the UI thread; the warning gets this.Refresh as its retry action, which resets
        /// the paging and filters and reloads.
        /// </summary>
        private void ShowEmpty(bool isShow, MessageInfo messageInfo)
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                if (isShow)
                {
                    CtrlNetWarn.NewInstance(this, messageInfo, this.Refresh);
                }
                else
                {
                    CtrlNetWarn.Clear(this);
                }
            });


        }

        /// <summary>
        /// 选择时间段
        /// </summary>
        private void lblDateRange_Click(object sender, EventArgs e)
        {
            // Opens the range menu at the label.
            ContextMenuDecorate.PopContextMenu(sender as Control, this.cmsOfDateRange);
        }

        private void miDateRange_Click(object sender, EventArgs e)
        {
            var obj = sender as ToolStripMenuItem;

            SizeF size;
            using (Graphics g = lblDateRange.CreateGraphics())
                size = g.MeasureString(obj.Text, lblDateRange.Font);
            // Width fits the new text plus image and padding, for example 80 px of text, a 16 px
            // image and 10 + 10 padding give 116.
            lblDateRange.Width = (int)size.Width + lblDateRange.Image.Size.Width + lblDateRange.Padding.Left + lblDateRange.Padding.Right;
            lblDateRange.Text = obj.Text;
            int nBeforeMonth = 0;
            // Tag is the month count; "0" (all orders) leaves _beforeMonth and the start date
            // unchanged but still reloads.
            int.TryParse(obj.Tag.ToString(), out nBeforeMonth);
            if (nBeforeMonth > 0)
            {
                // Picking the range already in use returns before any reload.
                if (this._beforeMonth == -nBeforeMonth)
                    return;
                this._beforeMonth = -nBeforeMonth;
                // Tag "3" gives _beforeMonth -3 and a start three months before today.
                this._startTime = DateTime.Now.AddMonths(this._beforeMonth).ToShortDateString();
                // The query reads the start picker, so the range's start date is put there.
                this.tbxStartTime.Value = DateTime.Parse(this._startTime);
            }
            lblDateRange.Focus();
            // The next query starts on the first page, without the previous page state.
            InitPage();
            GetOrderData();
        }
        /// <summary>
        /// Builds a fresh first page whose Total is the menu item's tag, with a page size of 5,
        /// then reloads.
        /// </summary>
        private void pageCount_Click(object sender, EventArgs e)
        {
            var obj = sender as ToolStripMenuItem;
            pageInfo = new PageInfo();
            pageInfo.Total = obj.Tag.ToString();
            pageInfo.PageSize = "5";
            pageInfo.CurrentPage = "1";
            this.GetOrderData();
        }
        /// <summary>
        /// Passes the order on to the static event when anyone subscribed.
        /// </summary>
        private void ContinuePayClick(OrderInfo orderInfo)
        {
            if (ContinuePay != null)
            {
                ContinuePay(orderInfo);
            }
        }

        private void lblNaviOrder_Click(object sender, EventArgs e)
        {
            var lb = sender as Label;
            // The paging control is marked for re-init even when the sender is not a Label.
            ctrlPaging1.hasInit = false;
            if (lb == null) return;
            InitDateTimePic();
            InitSearch();
            InitPage();
            // Each branch switches only when the tab changes; clicking the current tab keeps its
            // state but still reloads with reset filters. The chosen tab turns blue, the others
            // grey, and the blue line moves under it (x 8, 88 or 175).
            if (lb.Name == "lblNaviAllOrder" && _orderType != this.OrderType_All)
            {
                _orderType = this.OrderType_All;
                this.lblNaviAllOrder.ForeColor = Color.FromArgb(18, 67, 133);
                this.lblNoPayOrder.ForeColor = Color.FromArgb(58, 58, 58);
                this.lblFinishOrder.ForeColor = Color.FromArgb(58, 58, 58);
                this.pnlBlueLine.Location = new Point(8, 37);
            }
            else if (lb.Name == "lblNoPayOrder" && _orderType != this.OrderType_UnPay)
            {
                _orderType = this.OrderType_UnPay;
                this.lblNoPayOrder.ForeColor = Color.FromArgb(18, 67, 133);
                this.lblNaviAllOrder.ForeColor = Color.FromArgb(58, 58, 58);
                this.lblFinishOrder.ForeColor = Color.FromArgb(58, 58, 58);
                this.pnlBlueLine.Location = new Point(88, 37);
            }
            else if (lb.Name == "lblFinishOrder" && _orderType != this.OrderType_Finish)
            {
                _orderType = this.OrderType_Finish;
                this.lblFinishOrder.ForeColor = Color.FromArgb(18, 67, 133);
                this.lblNaviAllOrder.ForeColor = Color.FromArgb(58, 58, 58);
                this.lblNoPayOrder.ForeColor = Color.FromArgb(58, 58, 58);
                this.pnlBlueLine.Location = new Point(175, 37);
            }
            this.GetOrderData();
        }

        private void fpnlOrderList_SizeChanged(object sender, EventArgs e)
        {
        }

        private void FrmOrder_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the advanced search panel inside the control. At width 800, 546 + 327 = 873 >
            // 800, so x becomes 800 - 327 - 3 = 470; when wider again the panel goes back to (546,
            // 73), and at an exact fit it stays.
            if (this.Width < this.pnlInquiryCanSerch.Location.X + this.pnlInquiryCanSerch.Width)
            {

                this.pnlInquiryCanSerch.Location = new Point(this.Width - pnlInquiryCanSerch.Width - 3, this.pnlInquiryCanSerch.Location.Y);
            }
            else if (this.Width > this.pnlInquiryCanSerch.Location.X + this.pnlInquiryCanSerch.Width)
            {
                this.pnlInquiryCanSerch.Location = new Point(546, 73);
            }
        }

        private void panel6_Paint(object sender, PaintEventArgs e)
        {

        }

        public override void Refresh()
        {
            // During OnEnabledChanged only the base repaint runs.
            if (enabledChanging)
            {
                base.Refresh();
                return;
            }
            // Any other Refresh clears paging, keyword box and advanced filters, then reloads.
            InitPage();
            InitSearch();
            InitHithSerch();
            GetOrderData();
        }

        /// <summary>
        /// True only while base.OnEnabledChanged runs.
        /// </summary>
        private bool enabledChanging;

        /// <summary>
        /// Mono repaints a control whose Enabled changes through Refresh (Windows invalidates it): a modal box over
        /// the order centre (取消订单's confirmation), which disables it, reloaded the list and took away the row
        /// whose cancel then went on. That repaint stays a repaint.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            // The finally block clears the flag even if the base handler throws, so later
            // refreshes reload again.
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
        /// The advanced fields are kept, so the query filters by them; only paging and the keyword
        /// box are reset.
        /// </summary>
        private void lblSerch_Click(object sender, EventArgs e)
        {
            InitPage();
            InitSearch();
            GetOrderData();
        }

        /// <summary>
        /// A second click closes the panel and clears its fields.
        /// </summary>
        private void lblSerio_Click(object sender, EventArgs e)
        {
            if (this.pnlInquiryCanSerch.Visible)
            {
                InitHithSerch();
            }
            else
            {
                this.pnlInquiryCanSerch.Visible = true;
                this.pnlInquiryCanSerch.BringToFront();
            }
        }

        private void lblCencel_Click(object sender, EventArgs e)
        {
            InitHithSerch();
        }

        /// <summary>
        /// Hides the advanced panel and empties its fields and pickers, so later queries no longer
        /// filter by them.
        /// </summary>
        private void InitHithSerch()
        {
            this.pnlInquiryCanSerch.Visible = false;
            this.tbxOrderNo.Text = "";
            this.tbxTenderName.Text = "";
            this.tbxTenderNo.Text = "";
            InitDateTimePic();
        }

        /// <summary>
        /// hasInit false makes the paging control rebuild on its next Init.
        /// </summary>
        private void InitPage()
        {
            pageInfo = new PageInfo();
            pageInfo.PageSize = "5";
            pageInfo.CurrentPage = "1";
            ctrlPaging1.hasInit = false;
        }

        /// <summary>
        /// Puts the current keyword back in the box; removing before adding keeps one handler
        /// across repeated calls.
        /// </summary>
        private void InitSearch()
        {
            ctrlSearch1.Init(200, keyWords);
            this.ctrlSearch1.SearchSomeThing -= CtrlSearch1_SearchSomeThing;
            this.ctrlSearch1.SearchSomeThing += CtrlSearch1_SearchSomeThing;
        }

        /// <summary>
        /// A keyword search starts at page 1 and drops the advanced filters.
        /// </summary>
        private void CtrlSearch1_SearchSomeThing(string obj)
        {
            keyWords = obj;
            InitPage();
            InitHithSerch();
            GetOrderData();
        }

        /// <summary>
        /// Clears every filter, including the keyword, then reloads.
        /// </summary>
        private void lblRefresh_Click(object sender, EventArgs e)
        {
            keyWords = "";
            InitPage();
            InitSearch();
            InitHithSerch();
            GetOrderData();
        }
        protected override void WndProc(ref Message m)
        {

            // Only messages for this control's own window are checked.
            if (m.HWnd == this.Handle)
            {
                if (m.Msg == Consts.WM_PARENTNOTIFY)
                {
                    var area = this.pnlInquiryCanSerch.RectangleToScreen(this.pnlInquiryCanSerch.ClientRectangle);
                    var serio = this.lblSerio.RectangleToScreen(this.lblSerio.ClientRectangle);

                    // A Consts.WM_PARENTNOTIFY message arriving while the mouse is outside both
                    // the panel and lblSerio closes the panel and clears its fields; lblSerio is
                    // excluded so its own click can toggle the panel.
                    if (!area.Contains(System.Windows.Forms.Control.MousePosition)&& !serio.Contains(System.Windows.Forms.Control.MousePosition))
                    {
                        InitHithSerch();
                    }
                } 
            }
            base.WndProc(ref m);
        }
 

        private void ctrlPaging1_SizeChanged(object sender, EventArgs e)
        {
            // Right-aligns the paging control 3 px from the edge: a 300 px panel and a 256 px
            // control give x = 41.
            ctrlPaging1.Location = new Point((pnlPage.Width - ctrlPaging1.Width - 3), ctrlPaging1.Location.Y);
        }

        private void PicQuestion_Click(object sender, EventArgs e)
        {
            // The question icon shows or hides the tip bar.
            pnlTip.Visible =!pnlTip.Visible;
        }

        private void PicCloseTip_Click(object sender, EventArgs e)
        {
            pnlTip.Visible = false;
        }
    }
}
