using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Comm.Library.Log;
using WELRITEC.BaseLibrary;
using WELRITEC.CommonMessage;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Controls;
using WELRITEC.ShoppingCarAndOrderService.Model;

namespace WELRITEC.ShoppingCartAndOrderV2.Controls
{
    /// <summary>
    /// 订单列表的每一项
    /// </summary>
    public partial class CtrlOrderItem : UserControl
    {
        /// <summary>
        /// 刷新数据
        /// </summary>
        public static EventHandler RefData;
        /// <summary>
        /// 继续支付
        /// </summary>
        public EventHandler ContinuePay;

        /// <summary>
        /// 是否显示商品（默认显示）
        /// </summary>
        private bool _isShowGoods = true;

        /// <summary>
        /// 商品的UI的高度
        /// </summary>
        private int _goodsUIHight = 0;
        /// <summary>
        /// 订单对象
        /// </summary>
        private OrderInfo _orderInfo = null;

        /// <summary>
        /// 唯一订单号字符大小
        /// </summary>
        private float width = 0;
        /// <summary>
        /// 原来的宽度大小
        /// </summary>
        private int oldWidth = 0;
        /// <summary>
        /// 新的标题字符大小
        /// </summary>
        private int newTitleWidth = 0;

        private Thread thread = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="orderInfo"></param>
        public CtrlOrderItem(OrderInfo orderInfo)
        {
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            // Header width captured after InitializeComponent, so it is the designer width (700).
            oldWidth = pnlTop.Width;
            _orderInfo = orderInfo;
            //设置订单号和生成时间
            string title = orderInfo.OrderNo + "（ " + orderInfo.CreateTime + " ）";
            lblOrderNoAndCreateTime.Text = title;
            //计算订单号和生成时间的字符大小
            using (Graphics g = this.lblOrderNoAndCreateTime.CreateGraphics())
            {
                // The measured pixel width of the full title is kept in width; pnlTop_SizeChanged
                // uses it as the widest the title label may grow.
                SizeF sizef = g.MeasureString(title, this.lblOrderNoAndCreateTime.Font);
                width = sizef.Width;
            }
            //创建总金额
            lblAmount.Text = "￥" + orderInfo.OrderAmount + "元";
            // The branches are tested in order, so a finished order shows the paid badge whatever
            // its PayType. A combination that matches none keeps all three badges hidden, as set
            // in the designer, and keeps the designer text on lblShowDetail.
            if(_orderInfo.OrderStatus==Consts.OrderStatus_Finish)
            {
                this.pnlPayOver.Visible = true;
                this.pnlPayOver.BringToFront();
                this.pnlCancelOver.Visible = false;
                this.pnlPayNot.Visible = false;
                lblShowDetail.Text = "查看详情";
            }
            else if (_orderInfo.PayType == "01" && _orderInfo.OrderStatus == Consts.OrderStatus_UnPay)
            {
                this.pnlPayOver.Visible = false;
                this.pnlCancelOver.Visible = false;
                this.pnlPayNot.Visible = true;
                this.pnlPayNot.BringToFront();
                lblShowDetail.Text = "继续支付";
                lblCancelOrder.Visible = true;
                lblAlreadyPay.Visible = SettingConfig.SystemConfigManager().GetIsShowAlreadyPay();
            }
            else if (_orderInfo.PayType == "01" && _orderInfo.OrderStatus == Consts.OrderStatus_Cancel)
            {
                this.pnlPayOver.Visible = false;
                this.pnlCancelOver.Visible = true;
                this.pnlCancelOver.BringToFront();
                this.pnlPayNot.Visible = false;
                lblShowDetail.Text = "查看详情";
                lblShowDetail.Visible = false;
                lblCancelOrder.Visible = false;
            }
            else if (_orderInfo.PayType == "02" && _orderInfo.OrderStatus == Consts.OrderStatus_UnPay)
            {
                this.pnlPayOver.Visible = false;
                this.pnlCancelOver.Visible = false;
                this.pnlPayNot.Visible = true;
                this.lblPayNot.Text = "审核中";
                this.pnlPayNot.BringToFront();
                lblShowDetail.Text = "查看详情";
                lblCancelOrder.Visible = false;
            }
            else if (_orderInfo.PayType == "02" && _orderInfo.OrderStatus == Consts.OrderStatus_Cancel)
            {
                // Widened to 70 so the four-character text "审核失败" fits the badge, which is 60 wide
                // by default.
                this.pnlCancelOver.Width = 70;
                this.pnlCancelOver.Visible = true;
                this.pnlCancelOver.BringToFront();
                lblCancelOver.Text = "审核失败";
                lblShowDetail.Text = "查看详情";
                lblShowDetail.Visible = true;
                lblCancelOrder.Visible = false;
            }
            // With no goods, Height stays at the designer value and _goodsUIHight stays 0, so
            // collapsing and then expanding leaves only the 40-pixel header.
            if(orderInfo.ShoppingGoodsInfoList!=null&&orderInfo.ShoppingGoodsInfoList.Count>0)
            {
                InitializeGoodsUI(orderInfo.ShoppingGoodsInfoList);
            }
        }

        /// <summary>
        /// 初始化商品的UI
        /// </summary>
        /// <param name="goodsList">商品列表</param>
        private void InitializeGoodsUI(List<ShoppingCartAndOrderService.ShoppingCartGoods> goodsList)
        {
            // Cleared first so a rebuild never stacks new groups on top of old ones.
            this.pnlMain.Controls.Clear();
            if (goodsList!=null&&goodsList.Count>0)
            {
                Dictionary<string, List<ShoppingCartAndOrderService.ShoppingCartGoods>> dicGoodsList = new Dictionary<string, List<ShoppingCartAndOrderService.ShoppingCartGoods>>();
                foreach (ShoppingCartAndOrderService.ShoppingCartGoods goods in goodsList)
                {
                    // For finished orders IsEffective is blanked on the goods objects themselves,
                    // so the change is also seen through orderInfo's own list.
                    if(_orderInfo.OrderStatus==Consts.OrderStatus_Finish)
                    {
                        goods.IsEffective = "";
                    }
                    // Goods are grouped by the string TenderId + GoodsType; for example "T1" with
                    // "A" and another "T1" with "A" both go into the group keyed "T1A".
                    if(!dicGoodsList.ContainsKey(goods.TenderId+goods.GoodsType))
                    {
                         List<ShoppingCartAndOrderService.ShoppingCartGoods> goodsTempList=new List<ShoppingCartAndOrderService.ShoppingCartGoods>();
                         goodsTempList.Add(goods);
                         dicGoodsList.Add(goods.TenderId + goods.GoodsType, goodsTempList);
                    }
                    else
                    {
                         dicGoodsList[goods.TenderId + goods.GoodsType].Add(goods);
                    }
                }
                _goodsUIHight = 0;

                List<CtrlShoppingCartGoodsGroup> ctrlShoppingCartGoodsGroupList = new List<CtrlShoppingCartGoodsGroup>();
                foreach (string key in dicGoodsList.Keys)
                {
                    CtrlShoppingCartGoodsGroup ctrlShoppingCartGoodsGroup = new CtrlShoppingCartGoodsGroup(dicGoodsList[key], false);
                    // Every group is docked to the top; WinForms docks in reverse z-order, so
                    // after AddRange the last group in the list ends up at the top of pnlMain.
                    ctrlShoppingCartGoodsGroup.Dock = DockStyle.Top;
                    ctrlShoppingCartGoodsGroupList.Add(ctrlShoppingCartGoodsGroup);
                    _goodsUIHight = _goodsUIHight + ctrlShoppingCartGoodsGroup.Height;
                }
                this.pnlMain.Controls.AddRange(ctrlShoppingCartGoodsGroupList.ToArray());
                // Row height is the header plus every group; for example a 40-pixel header with
                // groups of 60 and 80 gives 180.
                this.Height = pnlTop.Height + _goodsUIHight;
            }
            
        }

        /// <summary>
        /// 是否显示商品
        /// </summary>
        private void lblIsShowGoods_Click(object sender, EventArgs e)
        {
            // Collapsing keeps _goodsUIHight, so expanding restores the same height without
            // rebuilding the groups.
            if (_isShowGoods)
            {
                _isShowGoods = false;
                lblIsShowGoods.Image = global::WELRITEC.ShoppingCartAndOrderV2.Properties.Resources.right;
                this.Height = pnlTop.Height;
            }
            else
            {
                _isShowGoods = true;
                lblIsShowGoods.Image = global::WELRITEC.ShoppingCartAndOrderV2.Properties.Resources.down;
                this.Height = pnlTop.Height + _goodsUIHight;
            }
        }

        /// <summary>
        /// 查看订单详情
        /// </summary>
        private void lblShowDetail_Click(object sender, EventArgs e)
        {
            // Uses the same PayType and status tests as the constructor. In the "继续支付" state it
            // raises ContinuePay with the order as sender. The cancelled "01" case does nothing,
            // and that label is hidden in that state. Every other state opens FrmPayFinish as a
            // modal dialog owned by the top-level window.
            if (_orderInfo.PayType == "01" && _orderInfo.OrderStatus == Consts.OrderStatus_UnPay)
            {
                if (ContinuePay != null)
                {
                    ContinuePay(_orderInfo, new EventArgs());
                }
            }
            else if (_orderInfo.PayType == "01" && _orderInfo.OrderStatus == Consts.OrderStatus_Cancel)
            {
            }
            else
            {
                FrmPayFinish frmPayFinish = new FrmPayFinish(_orderInfo);
                frmPayFinish.ShowDialog(this.TopLevelControl);
            }
        }

        /// <summary>
        /// 取消订单
        /// </summary>
        private void lblCancelOrder_Click(object sender, EventArgs e)
        {
            MessageInfo message = new MessageInfo();
            // The current status is queried on the UI thread before cancelling. A MessageDesc
            // equal to "01" takes the paid path: the list is refreshed and the user is told
            // cancelling failed.
            ShoppingCartAndOrderV2.Controller.ShoppingCartController.GetMainController().GetOrderStatusByOrderNo(_orderInfo.OrderNo ,ref message);
            if(message.MessageDesc != "01")
            {
                // Both action labels stay disabled while the cancel thread runs; CancelOrder
                // re-enables them only when the cancel fails.
                this.lblShowDetail.Enabled = false;
                this.lblCancelOrder.Enabled = false;
                Thread t = new Thread(CancelOrder);
                // A background thread does not keep the process alive if the window closes
                // mid-request.
                t.IsBackground = true;
                t.Start();
            }
            else
            {
                if (RefData != null)
                {
                    RefData("", new EventArgs());//刷新订单列表
                }
                MessageBox.Show(this, "您已支付成功，取消订单失败！", "消息");
            }
        }

        /// <summary>
        /// Runs on the worker thread started by lblCancelOrder_Click; each control access is
        /// wrapped in ControlInvoke.
        /// </summary>
        private void CancelOrder()
        {
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                lblLoading.Text = "正在取消订单";
                pnlLoading.Visible = true;
            }));

            string message = "";
            MessageInfo messageInfo = new MessageInfo();
            // This blocking service call is kept off the UI thread; flag, message and messageInfo
            // are read afterwards inside the marshalled lambda.
            bool flag = ShoppingCartAndOrderV2.Controller.ShoppingCartController.GetMainController().CancelPayOrder(_orderInfo.OrderNo, ref  message, ref  messageInfo);
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {                
                pnlLoading.Visible = false;
                if (flag)
                {
                    // A successful cancel switches the row to the cancelled look and hides every
                    // action.
                    this.pnlCancelOver.Visible = true;
                    this.pnlCancelOver.BringToFront();
                    lblShowDetail.Text = "查看详情";
                    lblShowDetail.Visible = false;
                    lblCancelOrder.Visible = false;
                    lblAlreadyPay.Visible = false;
                }
                else
                {
                    //如果不是网络异常，提示
                    if (messageInfo.MessageCode != WELRITEC.CommonMessage.MessageCodeStatus.NET_EXCEPTION)
                    {
                        messageInfo.MessageDesc = "取消订单失败：" + message;
                    }
                    CtrlNetWarn.NewInstance(this, messageInfo, false);
                    this.lblShowDetail.Enabled = true;
                    this.lblCancelOrder.Enabled = true;
                }
                // RefData is raised after both success and failure. It is static, so every
                // subscriber hears about cancellations from any row.
                if (RefData != null)
                {
                    RefData("", new EventArgs());//刷新订单列表
                }
            }));
        }

        private void pnlTop_SizeChanged(object sender, EventArgs e)
        {
            // Space left for the title is panelEx1 minus label1, the badge panel, the action panel
            // and an 18-pixel margin; with designer sizes 519 − 65 − 61 − 206 − 18 = 169.
            newTitleWidth = this.panelEx1.Width - this.label1.Width - panelEx2.Width - panelEx3.Width - 18;
            // The label is sized to the measured text when it fits, otherwise to the space left;
            // for example a measured width of 150 gives 156 and one of 200 gives 169, with
            // AutoEllipsis cutting the text.
            if (newTitleWidth > width)
            {
                // Convert.ToInt32 rounds the float to the nearest whole number rather than
                // truncating it.
                lblOrderNoAndCreateTime.Width = Convert.ToInt32(width + 6);//这个6是每个字之间的缝隙
            }
            else
            {
                lblOrderNoAndCreateTime.Width = newTitleWidth;
            }

            if (!this.lblAlreadyPay.Visible)//不显示我已付款的时候
            {
                this.lblShowDetail.Location = new Point(0, this.lblShowDetail.Location.Y);//取消之前的位置，避免出现位置错位
            }
        }

        private void lblAlreadyPay_Click(object sender, EventArgs e)
        {
            this.lblShowDetail.Enabled = false;
            this.lblCancelOrder.Enabled = false;
            this.picAlreadyLoading.Visible = true;
            this.lblAlreadyPay.Visible = false;
            this.picAlreadyLoading.BringToFront();
            // With designer sizes, X = 0 + (65 − 30) / 2 = 17 by integer division, and Y = (40 −
            // 30) / 2 = 5.
            this.picAlreadyLoading.Location = new Point(this.lblAlreadyPay.Location.X + (this.lblAlreadyPay.Width - this.picAlreadyLoading.Width) / 2, (this.pnlTop.Height - this.picAlreadyLoading.Height) / 2);
            thread = new Thread(new ThreadStart(()=>
            {
                try
                {
                    MessageInfo messageInfo = new MessageInfo();
                    // The query runs off the UI thread; a false result and a thrown exception both
                    // end in SetAlreadyFailUI.
                    bool isAlreadyPay = Controller.AlreadyPayController.Instance.QueryIsAlreadyPay(_orderInfo.OrderNo, messageInfo);
                    if (isAlreadyPay)
                    {
                        FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                        {
                            
                            // Marking the in-memory order as finished makes later lblShowDetail
                            // clicks open FrmPayFinish instead of raising ContinuePay.
                            _orderInfo.OrderStatus = Consts.OrderStatus_Finish;
                            this.lblShowDetail.Text = "查看详情";
                            this.lblShowDetail.Enabled = true;
                            this.lblShowDetail.Visible=true;
                            this.lblShowDetail.Location = new Point(0, this.lblShowDetail.Location.Y);
                            this.lblCancelOrder.Visible = false;
                            this.lblAlreadyPay.Visible = false;
                            this.pnlPayOver.Visible = true;
                            this.pnlPayOver.BringToFront();
                        }));
                    }
                    else
                    {
                        SetAlreadyFailUI();
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("主动查询订单支付状态失败", ex);
                    SetAlreadyFailUI();
                }
                finally
                {
                    // The spinner is hidden whether the query succeeded, returned false or threw.
                    FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                    {
                        this.picAlreadyLoading.Visible = false;
                    }));
                }
            }));
            thread.IsBackground = true;
            thread.Start();
        }

        //查询支付状态失败时的界面设置
        private void SetAlreadyFailUI()
        {
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                this.lblShowDetail.Enabled = true;
                this.lblCancelOrder.Enabled = true;
                this.picAlreadyLoading.Visible = false;
                this.lblAlreadyPay.Visible = SettingConfig.SystemConfigManager().GetIsShowAlreadyPay();
            }));
        }

        private void lblOrderNoAndCreateTime_SizeChanged(object sender, EventArgs e)
        {
            // The badge sits 6 pixels after the title and the actions 6 pixels after the badge;
            // with designer values the title at 74 and 159 wide puts panelEx2 at 239 and panelEx3
            // at 239 + 61 + 6 = 306.
            this.panelEx2.Location = new Point(this.lblOrderNoAndCreateTime.Location.X + this.lblOrderNoAndCreateTime.Width + 6, this.panelEx2.Location.Y);
            this.panelEx3.Location = new Point(this.panelEx2.Location.X + this.panelEx2.Width + 6, this.panelEx3.Location.Y);
            //除了label1其他的panel位置
        }

        /// <summary>
        /// Hooked to lblAmount.SizeChanged in the designer; its body is empty.
        /// </summary>
        private void lblAmount_SizeChanged(object sender, EventArgs e)
        {
        }
    }

}
