/*
 * Displays one order as a WinForms card: a header with the order number and creation time, a
 * status badge, action links, the total amount, and a collapsible area of goods grouped into
 * CtrlShoppingCartGoodsGroup controls. The constructor measures the title text, picks which badge
 * and links to show from PayType and OrderStatus, and builds the goods groups. Cancelling runs on
 * background threads: a status query, a confirmation, then CancelOrder behind the loading overlay.
 * The "already paid" refresh hands its result through AlreadyPaid, _requsetResult and messageInfo
 * to a thread-pool worker that waits on _autoResetEvent. All UI changes go through
 * FormController.Instance.ControlInvoke.
 */
using WELRITEC.CommonMessage;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Controls;
using WELRITEC.FrmMessageBox;
using WELRITEC.ShoppingCarAndOrderService;
using WELRITEC.ShoppingCarAndOrderService.Model;
using WELRITEC.ShoppingCartAndOrderService;
using WELRITEC.ShoppingCartAndOrder.Controller;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;

namespace WELRITEC.ShoppingCartAndOrder.Controls
{
    public partial class CtrlOrderItem : UserControl
    {
        /// <summary>
        /// Raised by lblShowDetail_Click with the stored order, only when PayType is "01" and
        /// OrderStatus is OrderStatus_UnPay; the subscriber decides how payment continues.
        /// </summary>
        public delegate void ContinuePayEventHandler(OrderInfo orderInfo);
        public event ContinuePayEventHandler ContinuePay;
        /// <summary>
        /// A public delegate field rather than an event. AlreadyRefreshedData invokes it, with an
        /// empty string as sender, once a refresh confirms payment.
        /// </summary>
        public EventHandler RefData;
        private MessageInfo messageInfo;
        /// <summary>
        /// lblIsShowGoods_Click flips this flag. _goodsUIHight holds the summed height of the goods
        /// groups so that expanding the card can restore its full height.
        /// </summary>
        private bool _isShowGoods = true;
        private int _goodsUIHight = 0;
        private OrderInfo _orderInfo = null;
        /// <summary>
        /// Reset on each "already paid" click and set in the finally block of RefreshingPaidData,
        /// so the waiting worker in AlreadyRefreshedData wakes even when the query throws.
        /// </summary>
        AutoResetEvent _autoResetEvent = new AutoResetEvent(false);//线程间通讯
        /// <summary>
        /// Raw result text from QueryIsAlreadyPay. An empty value, or one that Convert.ToBoolean
        /// reads as false, routes to the failure UI.
        /// </summary>
        string _requsetResult = "";//获取订单数据
        /// <summary>
        /// Return value of QueryIsAlreadyPay. False sends AlreadyRefreshedData down the error path,
        /// which shows messageInfo.MessageDesc.
        /// </summary>
        private bool AlreadyPaid = false;
        /// <summary>
        /// Measured pixel width of the title text, used by pnlTop_SizeChanged as the widest the
        /// title label needs to be. newTitleWidth holds the width actually free in the header.
        /// </summary>
        private float width = 0f;
        private int newTitleWidth = 0;

        /// <summary>
        /// Builds the card for one order. The list of goods items must not be null for the amount
        /// line, because the price unit is read from its first element.
        /// </summary>
        public CtrlOrderItem(OrderInfo orderInfo)
        {
            InitializeComponent();

            // The tooltip text comes from the language helper, replacing the designer's fixed
            // tooltip setup for this label.
            this.toolTip1.SetToolTip(this.lblAlreadyPay, Consts.GetLangHelperInstance().GetValueByKey("lblAlreadyPay"));

            //绘制双缓冲
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);

            _orderInfo = orderInfo;
            // Produces "orderNo（ createTime ）" with full-width parentheses; the click handler
            // copies only OrderNo.
            var desc = orderInfo.OrderNo + "（ " + orderInfo.CreateTime + " ）";
            this.lblOrderNoAndCreateTime.Text = desc;

            //测量“订单编号”Label宽度占比
            SizeF sizeF;
            // Measures with the label's own font so that width matches what the label will draw.
            // The using block disposes the Graphics object.
            using (Graphics g = this.lblOrderNoAndCreateTime.CreateGraphics())
            {
                sizeF = g.MeasureString(desc, this.lblOrderNoAndCreateTime.Font);
            }
            width = sizeF.Width;

            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                // The amount is followed by the unit string that Consts.BidPriceUnitStr derives
                // from the first goods item's BidPriceUnit.
                this.lblAmount.Text = orderInfo.OrderAmount + Consts.BidPriceUnitStr(orderInfo.ShoppingGoodsInfoList[0].BidPriceUnit);

                // OrderStatus_Finish is tested first, so it wins for any PayType. Combinations not
                // covered below keep the designer defaults: every badge, the cancel link and the
                // already-paid link are hidden, and "view detail" is shown.
                if (this._orderInfo.OrderStatus == Consts.OrderStatus_Finish)
                {
                    this.pnlPayOver.Visible = true;
                    this.pnlCancelOver.Visible = false;
                    this.pnlPayNot.Visible = false;
                    this.lblShowDetail.Text = Consts.GetLangHelperInstance().GetValueByKey("watchDetail", "查看详情");// "查看详情";
                }
                else if (this._orderInfo.PayType == "01"
                      && this._orderInfo.OrderStatus == Consts.OrderStatus_UnPay)
                {
                    this.pnlPayOver.Visible = false;
                    this.pnlCancelOver.Visible = false;
                    this.pnlPayNot.Visible = true;
                    this.lblShowDetail.Text = Consts.GetLangHelperInstance().GetValueByKey("continuePay", "继续支付");// "继续支付";

                    this.lblCancelOrder.Visible = true;

                    // The already-paid link only appears if the system configuration enables it.
                    lblAlreadyPay.Visible = SettingConfig.SystemConfigManager().GetIsShowAlreadyPay();
                }
                else if (this._orderInfo.PayType == "01"
                      && this._orderInfo.OrderStatus == Consts.OrderStatus_Cancel)
                {
                    this.pnlPayOver.Visible = false;
                    this.pnlCancelOver.Visible = true;
                    this.pnlPayNot.Visible = false;
                    this.lblShowDetail.Text = Consts.GetLangHelperInstance().GetValueByKey("watchDetail", "查看详情");// "查看详情";

                    // The detail link is hidden here, matching lblShowDetail_Click, which returns
                    // without action for this same case.
                    this.lblShowDetail.Visible = false;
                    this.lblCancelOrder.Visible = false;
                    this.lblAlreadyPay.Visible = false;
                }

                else if (this._orderInfo.PayType == "02"
                      && this._orderInfo.OrderStatus == Consts.OrderStatus_UnPay)
                {
                    this.pnlPayOver.Visible = false;
                    this.pnlCancelOver.Visible = false;
                    this.pnlPayNot.Visible = true;
                    // PayMode "06" gets one badge text and every other mode another; both keys
                    // have Chinese fallbacks.
                    if (this._orderInfo.PayMode == "06")
                    {
                        this.lblPayNot.Text = Consts.GetLangHelperInstance().GetValueByKey("weifukuan", "未付款");// "未付款";
                    }
                    else
                    {
                        this.lblPayNot.Text = Consts.GetLangHelperInstance().GetValueByKey("shenhezhong", "审核中");// "审核中";
                    }
                    this.lblShowDetail.Text = Consts.GetLangHelperInstance().GetValueByKey("watchDetail", "查看详情");// "查看详情";

                    this.lblCancelOrder.Visible = false;
                }
                else if (this._orderInfo.PayType == "02"
                      && this._orderInfo.OrderStatus == Consts.OrderStatus_Cancel)
                {
                    // The badge is widened for its longer text and the label is then centred. For
                    // example, a 70 px panel with a 58 px label gives x = (70 − 58) / 2 = 6.
                    this.panelEx2.Width = 72;

                    this.pnlCancelOver.Width = 70;
                    this.pnlCancelOver.Visible = true;
                    this.pnlPayOver.Visible = false;
                    this.pnlPayNot.Visible = false;
                    this.lblCancelOver.Text = Consts.GetLangHelperInstance().GetValueByKey("shenheshibai", "审核失败"); //"审核失败";
                    this.lblCancelOver.Location = new Point((this.pnlCancelOver.Width - this.lblCancelOver.Width) / 2, this.lblCancelOver.Location.Y);
                    this.lblShowDetail.Text = Consts.GetLangHelperInstance().GetValueByKey("watchDetail", "查看详情");// "查看详情";

                    this.lblShowDetail.Visible = true;
                    this.lblCancelOrder.Visible = false;

                }
            }));


            // When there are no goods, pnlMain stays empty and the control keeps its designer
            // height of 169.
            if (orderInfo.ShoppingGoodsInfoList != null
                && orderInfo.ShoppingGoodsInfoList.Count > 0)
            {
                FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                {
                    this.InitializeGoodsUI(orderInfo.ShoppingGoodsInfoList);
                }));

            }
        }

        /// <summary>
        /// 初始化列表
        /// </summary>
        /// <param name="goodsList"></param>
        private void InitializeGoodsUI(List<ShoppingCartGoods> goodsList)
        {
            // Clears pnlMain, groups the items, creates one group control per key, then adds them
            // all and sets the card height. Any exception is logged and shown in a modal box, and
            // pnlMain may be left cleared.
            try
            {
                FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                {
                    this.pnlMain.Controls.Clear();
                }));


                if (goodsList != null && goodsList.Count > 0)
                {

                    //取得其中的标段
                    Dictionary<string, List<ShoppingCartGoods>> shoppingCartGoodsDic = new Dictionary<string, List<ShoppingCartGoods>>();
                    // Items are grouped by the concatenated string TenderId + GoodsType; items
                    // sharing both land in the same group.
                    foreach (var item in goodsList)
                    {
                        // For finished orders IsEffective is blanked on the item objects
                        // themselves, which are the ones held in _orderInfo.
                        if (this._orderInfo.OrderStatus == Consts.OrderStatus_Finish)
                        {
                            item.IsEffective = "";
                        }

                        if (!shoppingCartGoodsDic.ContainsKey((item.TenderId + item.GoodsType)))
                        {
                            var tempGoodsList = new List<ShoppingCartGoods>();
                            tempGoodsList.Add(item);
                            shoppingCartGoodsDic.Add((item.TenderId + item.GoodsType), tempGoodsList);
                        }
                        else
                        {
                            shoppingCartGoodsDic[(item.TenderId + item.GoodsType)].Add(item);
                        }
                    }

                    // Resets the total before summing. For example, groups 80 and 120 px high give
                    // 200, and the card becomes 40 (pnlTop) + 200 = 240 px.
                    this._goodsUIHight = 0;
                    List<CtrlShoppingCartGoodsGroup> ctrlSCG = new List<CtrlShoppingCartGoodsGroup>();
                    foreach (string key in shoppingCartGoodsDic.Keys)
                    {
                        CtrlShoppingCartGoodsGroup csc = new CtrlShoppingCartGoodsGroup(shoppingCartGoodsDic[key], false);
                        csc.Dock = DockStyle.Top;
                        ctrlSCG.Add(csc);

                        this._goodsUIHight = this._goodsUIHight + csc.Height;
                    }

                    FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                    {
                        this.pnlMain.Controls.AddRange(ctrlSCG.ToArray());
                        // The whole list is added in one AddRange call on the UI thread, and the
                        // height is set so that pnlMain, docked Fill, shows all the groups.
                        this.Height = this.pnlTop.Height + this._goodsUIHight;
                    }));

                }
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("界面初始化失败" + ex.Message, ex);
                FrmMessage.ShowModal("界面初始化失败" + ex.Message);
            }
        }



        /// <summary>
        /// Collapsing sets the height to pnlTop's height, leaving no room for the Fill-docked
        /// pnlMain. Expanding uses the total stored by InitializeGoodsUI, so it is 40 + 0 if no
        /// goods were built.
        /// </summary>
        private void lblIsShowGoods_Click(object sender, EventArgs e)
        {
            if (_isShowGoods)
            {
                FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                {
                    this._isShowGoods = false;
                    this.lblIsShowGoods.Image = global::WELRITEC.ShoppingCartAndOrder.Properties.Resources.right;
                    this.Height = this.pnlTop.Height;
                }));

            }
            else
            {
                FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                {
                    this._isShowGoods = true;
                    this.lblIsShowGoods.Image = global::WELRITEC.ShoppingCartAndOrder.Properties.Resources.down;
                    this.Height = this.pnlTop.Height + this._goodsUIHight;
                }));
            }
        }
        /// <summary>
        /// 转到继续支付
        /// 或查看详情 并转到支付完成页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblShowDetail_Click(object sender, EventArgs e)
        {
            // Uses the same test as the constructor's "continue pay" branch, so the link's action
            // matches the text it was given there.
            if (this._orderInfo.PayType == "01"
             && this._orderInfo.OrderStatus == Consts.OrderStatus_UnPay)
            {

                ContinuePay?.Invoke(this._orderInfo);

            }
            else
            {
                if (this._orderInfo.PayType == "01"
                 && this._orderInfo.OrderStatus == Consts.OrderStatus_Cancel)
                {
                    // Cancelled orders of pay type "01" do nothing; the constructor also hides the
                    // link in this case.
                    return;
                }
                // Every other case opens FrmPayFinish modally, owned by this control's top-level
                // form.
                FrmPayFinish frmPayFinish = new FrmPayFinish(this._orderInfo);
                frmPayFinish.ShowDialog(TopLevelControl);
            }
        }

        private void lblCancelOrder_Click(object sender, EventArgs e)
        {
            // The status query runs on a background thread so the network call does not block the
            // UI thread.
            Thread thCancel = new Thread(GetPayStatus);
            thCancel.IsBackground = true;
            thCancel.Start();
        }

        private void GetPayStatus()
        {
            try
            {
                // Goods type comes from the first item, or is empty when the list is null.
                string goodsType = _orderInfo.ShoppingGoodsInfoList == null
                                 ? "" : _orderInfo.ShoppingGoodsInfoList[0].GoodsType;
                this.messageInfo = new MessageInfo();
                string orderStatus = ShoppingCartController.GetMainController().GetOrderStatusByOrderNo(goodsType, this._orderInfo.OrderNo, ref this.messageInfo);


                // Only status "00" leads to cancellation, and only after a Yes answer. "01" and
                // any other value, including an empty one, just show a message.
                switch (orderStatus)
                {
                    case "00":
                        var dia = FrmMessage.Show("确定取消订单吗？", "取消", FrmMessageType.YesNo);
                        if (dia == DialogResult.Yes)
                        {
                            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                            {
                                // Both links are disabled before the cancel thread starts so a
                                // second request cannot begin. CancelOrder re-enables them only on
                                // failure.
                                this.lblShowDetail.Enabled = false;
                                this.lblCancelOrder.Enabled = false;
                            }));

                            Thread th = new Thread(CancelOrder);
                            th.IsBackground = true;
                            th.Start();
                        }
                        break;
                    case "01":
                        FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                        {
                            FrmMessage.ShowModal("您已支付成功，不能取消订单！");
                        }));
                        break;
                    default:
                        FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                        {
                            FrmMessage.ShowModal("未查询到此订单的状态，不能取消订单！");
                        }));
                        break;
                }


            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog(ex.Message, ex);
                FrmMessage.ShowModal("取消订单失败" + ex.Message);
            }
        }

        /// <summary>
        /// 取消订单
        /// </summary>
        private void CancelOrder()
        {
            try
            {
                // The overlay is shown first; the finally block hides it on success, failure and
                // exception alike.
                this.ShowLoading("正在取消订单");
                this.messageInfo = new MessageInfo();
                // CancelPayOrder returns success as a bool and fills messageInfo through the ref
                // parameter.
                bool ret = ShoppingCartController.GetMainController()
                                     .CancelPayOrder(_orderInfo.ShoppingGoodsInfoList == null
                                                   ? "" : _orderInfo.ShoppingGoodsInfoList[0].GoodsType, 
                            this._orderInfo.OrderNo, ref this.messageInfo);
                FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                {
                    if (ret)
                    {
                        FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                        {
                            this.pnlPayOver.Visible = false;
                            this.pnlPayNot.Visible = false;
                            this.pnlCancelOver.Visible = true;
                            // On success the card switches to the cancelled badge and hides every
                            // link, the same state the constructor builds for a cancelled "01"
                            // order. It also sets the shared Consts.IsOperated flag.
                            this.lblShowDetail.Text = "查看详情";
                            this.lblShowDetail.Visible = false;
                            this.lblCancelOrder.Visible = false;
                            this.lblAlreadyPay.Visible = false;
                            Consts.IsOperated = true;
                        }));
                    }
                    else
                    {
                        FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                        {
                            // A fallback text is supplied when the service left MessageDesc empty,
                            // so CtrlNetWarn always has something to show.
                            if (string.IsNullOrEmpty(this.messageInfo.MessageDesc))
                            {
                                this.messageInfo.MessageDesc = "取消订单失败";
                            }
                            CtrlNetWarn.NewInstance(this, this.messageInfo);

                            this.lblShowDetail.Enabled = true;
                            this.lblCancelOrder.Enabled = true;
                        }));
                    }
                }));
            }
            catch (Exception ex)
            {
                FrmMessage.ShowModal("取消订单失败!" + ex.Message);
                Comm.Library.Log.LogHelper.WriteLog(ex.Message, ex);
            }
            finally
            {
                this.HideLoading();
            }
        }
        /// <summary>
        /// 订单控件大小变化--订单编号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlTop_SizeChanged(object sender, EventArgs e)
        {
            // Free width is panelEx1 minus label1, both floating panels and an 18 px margin. With
            // designer sizes: 519 − 65 − 75 − 206 − 18 = 155. Text measured at 140 fits, so the
            // label gets 146 (140 + 6). Text measured at 200 is capped at 155 and AutoEllipsis
            // trims it.
            this.newTitleWidth = this.panelEx1.Width - this.label1.Width - this.panelEx2.Width - this.panelEx3.Width - 18;
            if (this.newTitleWidth > this.width)
            {
                this.lblOrderNoAndCreateTime.Width = Convert.ToInt32(this.width + 6f);
            }
            else
            {
                this.lblOrderNoAndCreateTime.Width = this.newTitleWidth;
            }

            // With the already-paid link hidden, "view detail" is moved to the left edge of its
            // panel.
            if (!this.lblAlreadyPay.Visible)
            {
                this.lblShowDetail.Location = new Point(0, this.lblShowDetail.Location.Y);
            }
        }


        /// <summary>
        /// The event is reset before the refresh starts so that an old signal cannot release the
        /// new worker early. CtrlLoading runs RefreshingPaidData, and AlreadyRefreshedData queues
        /// the worker that waits for its result.
        /// </summary>
        private void lblAlreadyPay_Click(object sender, EventArgs e)
        {
            this._autoResetEvent.Reset();

            CtrlLoading.NewInstance(this).ShowMsssage(this.RefreshingPaidData, "正在刷新该订单支付状态中...");

            this.AlreadyRefreshedData();
        }

        private void RefreshingPaidData()
        {
            //处理操作控件
            try
            {
                // The links are disabled and the already-paid link hidden while the query runs. On
                // failure, SetAlreadyFailUI restores them.
                lblShowDetail.Enabled = false;
                lblCancelOrder.Enabled = false;
                lblAlreadyPay.Visible = false;
                this.messageInfo = new MessageInfo();
                // Writes three shared fields (AlreadyPaid, messageInfo, _requsetResult) that the
                // waiting worker reads only after the Set in finally.
                AlreadyPaid = AlreadyPayController.Instance.QueryIsAlreadyPay(this._orderInfo.OrderNo, this.messageInfo, out this._requsetResult);
            }
            catch (Exception ex)
            {
                // An exception counts as a failed query with an empty result.
                Comm.Library.Log.LogHelper.WriteLog("请求我已付款接口getPayStateInfo数据发生错误", ex);
                AlreadyPaid = false;
                this._requsetResult = "";
            }
            finally
            {
                _autoResetEvent.Set();
            }
        }

        /// <summary>
        /// 显示对应状态
        /// </summary>
        private void AlreadyRefreshedData()
        {
            // The worker blocks in WaitOne until RefreshingPaidData finishes, so the UI is updated
            // only after the fields are written.
            ThreadPool.QueueUserWorkItem((x) =>
            {
                _autoResetEvent.WaitOne();
                try
                {
                    // There are three outcomes. A false AlreadyPaid shows the failure UI plus a
                    // message and logs the code. A result that parses as true marks the order
                    // paid. An empty or false result only restores the failure UI. Text that
                    // Convert.ToBoolean cannot parse throws into the catch below.
                    if (!AlreadyPaid)
                    {
                        this.SetAlreadyFailUI();
                        if (string.IsNullOrEmpty(this.messageInfo.MessageDesc))
                        {
                            this.messageInfo.MessageDesc = "点击我已付款发生错误，请重试！";
                        }
  
                        FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                        {
                            FrmMessage.ShowModal(this.messageInfo.MessageDesc);
                        }));
                        Comm.Library.Log.LogHelper.WriteLog("点击我已付款刷新订单号为：" + this._orderInfo.OrderNo + "的订单发生错误：" + this.messageInfo.MessageCode.ToString());
                    }
                    else
                    {                                             
                        if (!string.IsNullOrEmpty(this._requsetResult))
                        {
                            if (Convert.ToBoolean(this._requsetResult))
                            {
                                FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                                {
                                    lblShowDetail.Enabled = true;
                                    lblShowDetail.Text = "查看详情";
                                    lblShowDetail.Visible = true;
                                    // The detail link moves to x = 0 because the already-paid link
                                    // beside it is now hidden.
                                    lblShowDetail.Location = new Point(0, lblShowDetail.Location.Y);
                                    lblCancelOrder.Visible = false;
                                    lblAlreadyPay.Visible = false; //隐藏我已支付标签

                                    this.pnlPayOver.Visible = true;
                                    this.pnlCancelOver.Visible = false;
                                    this.pnlPayNot.Visible = false;

                                    // Tells the owner that payment was confirmed.
                                    this.RefData?.Invoke("", new System.EventArgs());
                                }
                                ));
                            }
                            else
                            {
                                SetAlreadyFailUI();
                            }
                        }
                        else
                        {
                            SetAlreadyFailUI();
                        }
                    }
                }
                catch (Exception ex)
                {
                    Comm.Library.Log.LogHelper.WriteLog("请求我已付款接口getPayStateInfo后设置状态发生错误", ex);
                    SetAlreadyFailUI();
                    FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                    {
                        FrmMessage.ShowModal("点击我已付款发生错误" + ex.Message);
                    }));
                }
            });
        }

        //显示loading
        private void ShowLoading(string v)
        {
            // Refresh repaints the new text immediately, before the overlay becomes visible.
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                this.lblLoading.Text = v;
                this.lblLoading.Refresh();
                this.pnlLoading.Visible = true;
            }));
           
        }

        //隐藏loading
        private void HideLoading()
        {
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                this.pnlLoading.Visible = false;
            }));
        }
        /// <summary>
        /// 设置我已支付失败时，操作界面显示
        /// </summary>
        private void SetAlreadyFailUI()
        {
            //获取数据失败
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                lblShowDetail.Enabled = true;
                lblCancelOrder.Enabled = true;
                // Restores the links, and the already-paid link's visibility is again taken from
                // configuration.
                lblAlreadyPay.Visible = SettingConfig.SystemConfigManager().GetIsShowAlreadyPay();
            }));
        }

        private void lblOrderNoAndCreateTime_SizeChanged(object sender, EventArgs e)
        {
            // Chains the badge panel and the link panel after the title label with 6 px gaps. For
            // example, a label at x 74 with width 146 puts panelEx2 at 226, and a 75 px panelEx2
            // puts panelEx3 at 307.
            this.panelEx2.Location = new Point((this.lblOrderNoAndCreateTime.Location.X + this.lblOrderNoAndCreateTime.Width + 6), this.panelEx2.Location.Y);
            this.panelEx3.Location = new Point((this.panelEx2.Location.X + this.panelEx2.Width + 6), this.panelEx3.Location.Y);
        }

        private void lblAmount_SizeChanged(object sender, EventArgs e)
        {
        }

        private void lblOrderNoAndCreateTime_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the order number is copied, not the creation time shown with it. A failure
                // is logged and reported in a modal box.
                Clipboard.SetText(this._orderInfo.OrderNo);
                FrmMessage.Show("复制成功");
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("订单中心--复制订单号失败！", ex);
                FrmMessage.ShowModal("复制订单号失败！" + ex.Message);
            }
        }
    }
}
