/*
 * Shows the details of one order in a borderless dialog: order number and times, contact, payment
 * mode and amount, invoice data, and the purchased goods grouped into cards. The form is built
 * either from an order object, whose header and goods are drawn at once in the Load handler, or
 * from an order number alone. In both cases Load starts a background thread that fetches the full
 * detail from the shopping cart controller, and every control change from that thread goes through
 * FormController.Instance.ControlInvoke. The fetched detail picks a status layout, fills the pay
 * and invoice fields, and is reused later by the download and reorder buttons.
 */
using WELRITEC.AttachmentModels;
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Controls;
using WELRITEC.FrmMessageBox;
using WELRITEC.InvoiceManager;
using WELRITEC.InvoiceService.Model;
using WELRITEC.ProjectService;
using WELRITEC.ShoppingCartAndOrder.Controls;
using WELRITEC.ShoppingCartAndOrder.Model;
using WELRITEC.ShoppingCarAndOrderService.Model;
using WELRITEC.ShoppingCartAndOrderService;
using WELRITEC.UserService;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace WELRITEC.ShoppingCartAndOrder
{
    /// <summary>
    /// 订单信息详情展示页面
    /// </summary>
    public partial class FrmPayFinish : Form
    {
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        /// <summary>
        /// Wired to the top bar's MouseDown. The form has no border, so this releases the mouse
        /// capture and then sends a system message to the form's own window handle, handing the
        /// press on the bar to the window instead of leaving it with the panel.
        /// </summary>
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            FrmPayFinish.ReleaseCapture();
            FrmPayFinish.SendMessage(this.Handle, 274, 61458, 0);
        }

        #region 全局属性
        /// <summary>
        /// 支付对象
        /// </summary>
        List<ShoppingCartGoods> _shoppingCartGoods = null;
        /// <summary>
        /// 发票信息
        /// </summary>
        InvoiceInfo _invoice = null;
        /// <summary>
        /// 订单ID
        /// </summary>
        string _tenderId = "";
        /// <summary>
        /// 物品环节IDS
        /// </summary>
        string _stageIds = "";
        /// <summary>
        /// 物品类型
        /// </summary>
        string _goodsType = "";
        /// <summary>
        /// 支付模式
        /// </summary>
        List<PayModeInfo> _payModeInfoList = null;
        /// <summary>
        /// 当前支付模式
        /// </summary>
        PayModeInfo _currentPayMode = null;
        /// <summary>
        /// 是否按项目购买
        /// </summary>
        bool _isSellByProject = false;
        /// <summary>
        /// 物品总金额
        /// </summary>
        float _goodsAmount = 0.0f;
        /// <summary>
        /// 订单详情
        /// </summary>
        OrderDetail _orderDetail = null;
        /// <summary>
        /// 订单信息
        /// </summary>
        OrderInfo _orderInfo = null;
        /// <summary>
        /// 订单编号
        /// </summary>
        string _orderNo = null;

        /// <summary>
        /// 订单费用
        /// </summary>
        float _Poundage = 0.0f;
        /// <summary>
        /// 保存路径
        /// </summary>
        string saveAsFilePath = "";
        /// <summary>
        /// 下载文件路径
        /// </summary>
        string afPath = "";
        #endregion

        #region "属性函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="orderInfo"></param>
        public FrmPayFinish(OrderInfo orderInfo)
        {
            InitializeComponent();
            // Only the order object is stored here. Load takes the order number and goods type
            // from it before the detail fetch starts.
            _orderInfo = orderInfo;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="orderNo"></param>
        public FrmPayFinish(string orderNo)
        {
            InitializeComponent();
            // With this constructor _orderInfo stays null, so the header and goods list are filled
            // from the fetched detail instead of in Load.
            _orderNo = orderNo;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="orderNo">订单编号</param>
        /// <param name="goodsType">物品类型（查询订单详情时使用）</param>
        public FrmPayFinish(string orderNo, string goodsType) : this(orderNo)
        {
            // The goods type is passed to the detail query. When this overload is not used, it
            // stays as the field's initial empty string.
            _goodsType = goodsType;
        }
        #endregion

        #region "数据获取"
        /// <summary>
        /// 获取订单详情
        /// </summary>
        private void GetOrderDetail()
        {
            // Runs on the worker thread started in Load. The loading panel is shown through
            // ControlInvoke before the blocking service call, which keeps that call off the UI
            // thread.
            FormController.Instance.ControlInvoke(this, () =>
            {
                pnlLoading.Visible = true;
            });

            string errorinfo = "";
            MessageInfo messageInfo = new MessageInfo();
            // The service returns null on failure and reports the reason in messageInfo, which is
            // passed by ref. Its description is copied right away so the failure branch can reuse
            // it.
            _orderDetail = ShoppingCartController.GetMainController().GetOrderDetail(_goodsType, _orderNo, ref messageInfo);
            errorinfo = messageInfo.MessageDesc;

            FormController.Instance.ControlInvoke(this, () =>
            {


                if (_orderDetail != null)
                {
                    pnlLoading.Visible = false;

                    // When the form was built from an order object, Load has already drawn the
                    // header and goods. Repeating that here would add a second set of goods cards.
                    if (_orderInfo == null)
                    {
                        lblOrderNo.Text = "订单号：" + _orderDetail.OrderNo;
                        lblCreateTime.Text = _orderDetail.CreateTime;
                        InitializeGoodsUI(_orderDetail.ShoppingGoodsInfoList);
                    }
                    //根据订单状态显示支付信息
                    if (_orderDetail.PayType == "01" && _orderDetail.OrderStatus == "00")
                    {
                        // PayType 01 with status 00 or 01, and PayType 02 with status 00, 01 or
                        // 02, each pick a layout. Any other pair keeps the designer defaults,
                        // where the status text, warning, failure label and reorder button are all
                        // hidden.
                        OnLineNotPay();

                    }
                    else if (_orderDetail.PayType == "01" && _orderDetail.OrderStatus == "01")
                    {
                        OnLinePayed();
                    }
                    else if (_orderDetail.PayType == "02" && _orderDetail.OrderStatus == "00")
                    {
                        VacherNotPay();
                    }
                    else if (_orderDetail.PayType == "02" && _orderDetail.OrderStatus == "01")
                    {
                        VacherPayed();
                    }
                    else if (_orderDetail.PayType == "02" && _orderDetail.OrderStatus == "02")
                    {
                        lblWaringInfo.Text = _orderDetail.AuditNotPassReason;
                        // The text is set first so the auto-sized label has its new width before
                        // it is centred. For example, a panel width of 220 and a label width of
                        // 140 give X = 40.
                        lblWaringInfo.Location = new Point((pnlAddAttachment.Width - lblWaringInfo.Width) / 2, lblWaringInfo.Location.Y);
                        VacherPayFailed();
                    }

                    // PayModeReturn reads _orderDetail, so these fields are filled only on this
                    // non-null branch.
                    lblPayMode.Text = PayModeReturn();
                    lblContent.Text = _orderDetail.Linker;
                    lblContentTel.Text = _orderDetail.LinkerTel;
                    lblAmount.Text = "￥" + _orderDetail.OrderAmount + "元";
                    // Any status other than the finish constant swaps in the review icon and greys
                    // out a review caption on the second step. Otherwise the step keeps its
                    // designer caption and shows the paid icon.
                    if (_orderDetail.OrderStatus != Consts.OrderStatus_Finish)
                    {
                        pictureBox2.Image = WELRITEC.ShoppingCartAndOrder.Properties.Resources.ShenHe;
                        label10.Text = "审核中";
                        label10.Enabled = false;
                    }
                    else
                    {
                        pictureBox2.Image = WELRITEC.ShoppingCartAndOrder.Properties.Resources.pay;
                    }
                    lblPayTime.Text = _orderDetail.PayTime;
                    // This call needs _orderDetail to be set already, because the mail line reads
                    // its Email or ConsigneeAddress.
                    InitialInvoiceUI(_orderDetail.InvoiceInfo);
                }
                else
                {
                    // Network errors keep the controller's own message. Other failures get a
                    // prefix plus the saved description before the warning control is shown on
                    // this form.
                    if (messageInfo.MessageCode != MessageCodeStatus.NetError)
                    {
                        messageInfo.MessageDesc = "获取订单详情失败：" + errorinfo;
                    }
                    CtrlNetWarn.NewInstance(this, messageInfo, false);
                }
            });
        }
        #endregion

        #region "界面初始化"

        /// <summary>
        /// 线上未支付
        /// </summary>
        private void OnLineNotPay()
        {
            // Unpaid online order: the status text reads unpaid. The download button is greyed by
            // setting both its back and border colours, and it is disabled.
            lblVPayStatus.Visible = false;
            lblWaringInfo.Visible = false;
            lblAgin.Visible = false;
            lblPayMode.Visible = true;
            lblExamine.Text = "未付款";
            lblExamine.Visible = true;
            lblDowload.BackColor = Color.FromArgb(204, 204, 204);
            lblDowload.BorderColor = Color.FromArgb(204, 204, 204);
            lblDowload.Enabled = false;
        }

        /// <summary>
        /// 线上已支付
        /// </summary>
        private void OnLinePayed()
        {
            lblVPayStatus.Visible = false;
            lblWaringInfo.Visible = false;
            lblAgin.Visible = false;
            lblPayMode.Visible = true;
            lblPayMode.Text = PayModeReturn();
            lblExamine.Text = "完成";
            lblExamine.Visible = true;
        }

        /// <summary>
        /// 凭证支付未支付
        /// </summary>
        private void VacherNotPay()
        {
            lblVPayStatus.Visible = false;
            lblWaringInfo.Visible = false;
            lblAgin.Visible = false;
            lblPayMode.Visible = true;
            lblDowload.BackColor = Color.FromArgb(204, 204, 204);
            lblDowload.BorderColor = Color.FromArgb(204, 204, 204);
            lblDowload.Enabled = false;
            // Orange text marks a voucher that is still under review. The other layouts keep the
            // designer's green.
            lblExamine.ForeColor = Color.FromArgb(255, 102, 0);
            lblExamine.Text = "审核中";
            lblExamine.Visible = true;
        }

        /// <summary>
        /// 凭证支付已支付
        /// </summary>
        private void VacherPayed()
        {
            lblVPayStatus.Visible = false;
            lblWaringInfo.Visible = false;
            lblAgin.Visible = false;
            lblPayMode.Visible = true;
            lblExamine.Text = "完成";
            lblExamine.Visible = true;
            // This layout enables download explicitly. Its colours are left as set in the
            // designer.
            lblDowload.Enabled = true;
        }

        /// <summary>
        /// 凭证支付失败
        /// </summary>
        private void VacherPayFailed()
        {
            lblVPayStatus.Visible = true;
            // At run time the failure label is enlarged to 26 px regular, replacing the designer's
            // 18 px bold.
            lblVPayStatus.Font = new Font(lblVPayStatus.Font.FontFamily, 26, FontStyle.Regular, GraphicsUnit.Pixel);
            lblAgin.Visible = true;
            lblPayMode.Visible = true;
            lblDowload.BackColor = Color.FromArgb(204, 204, 204);
            lblDowload.BorderColor = Color.FromArgb(204, 204, 204);
            lblDowload.Enabled = false;
            lblExamine.Visible = false; ;
        }

        /// <summary>
        /// 支付方式
        /// </summary>
        /// <returns></returns>
        string PayModeReturn()
        {
            string paymode = "";
            // PayType 01 is online and is mapped by PayMode. Any other PayType returns the voucher
            // text, and an unknown PayMode returns an empty string. Mode 03 is split further by
            // PayWay: 0 and 1 have their own text, and anything else falls back to the third
            // option.
            if (_orderDetail.PayType == "01")
            {
                switch (_orderDetail.PayMode)
                {
                    case "00":
                        paymode = "在线支付-支付宝";
                        break;
                    case "01":
                        paymode = "在线支付-微信";
                        break;
                    case "02":
                        paymode = "在线支付-银联";
                        break;
                    case "03":
                        if (_orderDetail.PayWay == "0")
                        {
                            paymode = "在线支付-支付宝";
                        }
                        else if (_orderDetail.PayWay == "1")
                        {
                            paymode = "在线支付-微信";
                        }
                        else
                        {
                            paymode = "在线支付-银联";
                        }
                        break;
                    case "04":
                        paymode = "在线支付-中金";
                        break;
                    default:

                        break;
                }
            }
            else
            {
                paymode = "凭证支付";
            }
            return paymode;
        }
        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitializeGoodsUI(List<ShoppingCartGoods> goodsList)
        {
            // A null or empty list adds nothing, which leaves the goods area blank.
            if (goodsList != null && goodsList.Count > 0)
            {
                Dictionary<string, List<ShoppingCartGoods>> dic = new Dictionary<string, List<ShoppingCartGoods>>();
                //按招标文件ID分组
                foreach (ShoppingCartGoods goods in goodsList)
                {
                    // Goods are grouped by TenderId and GoodsType joined into one string. For
                    // example, TenderId T1 with GoodsType A gives the key T1A, so each
                    // tender-and-type pair gets one card.
                    if (!dic.ContainsKey(goods.TenderId + goods.GoodsType))
                    {
                        List<ShoppingCartGoods> templist = new List<ShoppingCartGoods>();
                        templist.Add(goods);
                        dic.Add(goods.TenderId + goods.GoodsType, templist);
                    }
                    else
                    {
                        dic[goods.TenderId + goods.GoodsType].Add(goods);
                    }
                }

                foreach (string key in dic.Keys)
                {
                    // Every card built here gets the false argument. Each card is 20 px narrower
                    // than the flow panel and docked to the top.
                    CtrlShoppingCartGoodsGroup ctrl = new CtrlShoppingCartGoodsGroup(dic[key], false);
                    ctrl.Width = flowLayoutPanelGroups.Width - 20;
                    ctrl.Dock = DockStyle.Top;
                    flowLayoutPanelGroups.Controls.Add(ctrl);
                }
            }
        }
        private void FrmPayInfo_Load(object sender, EventArgs e)
        {
            if (_orderInfo != null)
            {
                _orderNo = _orderInfo.OrderNo;
                // When the order has no goods type but does have goods, the first item's type is
                // used. A null list makes the ?. comparison false, which keeps the order's own
                // value.
                _goodsType = string.IsNullOrEmpty(_orderInfo.GoodsType) && _orderInfo.ShoppingGoodsInfoList?.Count > 0
                    ? _orderInfo.ShoppingGoodsInfoList[0].GoodsType : _orderInfo.GoodsType;
                lblOrderNo.Text = "订单号：" + _orderInfo.OrderNo;
                lblCreateTime.Text = _orderInfo.CreateTime;
                InitializeGoodsUI(_orderInfo.ShoppingGoodsInfoList);
            }
            // The fetch runs as a background thread. It keeps the UI responsive and does not keep
            // the process alive if the form closes while loading.
            Thread thread = new Thread(GetOrderDetail);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 初始化发票信息
        /// </summary>
        private void InitialInvoiceUI(InvoiceInfo invoice)
        {
            // Each field is written twice: once into the short line on the invoice row and once
            // into the hover popup pnlInvoce.
            lblTitle.Text = "发票抬头：" + invoice.InvoiceTitle;
            lblTaxNo.Text = "纳税人识别号：" + invoice.TaxNo;
            lblTitle2.Text = "发票抬头：" + invoice.InvoiceTitle;
            lblTaxNo2.Text = "纳税人识别号：" + invoice.TaxNo;
            lblAddress.Text = "注册地址：" + invoice.TaxPayerAddr;
            lblRegisteTel.Text = "注册电话：" + invoice.TaxPayerTel;
            lblBank.Text = "开户银行：" + invoice.BankName;
            lblAccount.Text = "银行账号：" + invoice.BankAccount;
            // The type constant decides the last popup line. The ordinary type shows the e-mail
            // address from the detail, and any other type shows the mailing address.
            if (invoice.InvoiceType == Consts.InvoiceType_PP)
            {
                lblInvoiceType.Text = "增值税普通发票";
                lblMailInfo.Text = "接收电子发票邮箱地址：" + _orderDetail.Email;
            }
            else
            {
                lblInvoiceType.Text = "增值税专用发票";
                lblMailInfo.Text = "发票邮寄地址：" + _orderDetail.ConsigneeAddress;
            }
        }
        #endregion

        #region "界面操作"
        private void picClose_Click(object sender, EventArgs e)
        {
            // Cancel marks a plain close, while the reorder button returns OK.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 是否显示顶部栏
        /// </summary>
        /// <param name="b"></param>
        internal void SetTopVisible(bool b)
        {
            // Hiding the top bar also hides the close picture and the drag area, since both belong
            // to it.
            pnlTop.Visible = b;
        }

        private void lblAgin_Click(object sender, EventArgs e)
        {
            // The reorder reuses the loaded _orderDetail: the order centre window shows its pay
            // screen again. The cart refresh flag is set afterwards.
            this.DialogResult = DialogResult.OK;
            this.Close();
            FrmMain.Instance.LoadFrmPayInfo(_orderDetail);
            FrmMain.Instance.Show();
            ShoppingCartController.GetMainController().IsNeedRefreshShoppingCar = true;
        }



        private void lblDowload_Click(object sender, EventArgs e)
        {
            FrmDownloadInvoice frm;
            try
            {
                frm = new FrmDownloadInvoice();
                frm.Init(_orderDetail);
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                // Failures while opening the download dialog are only written to the log. Nothing
                // is shown to the user.
                Comm.Library.Log.LogHelper.WriteLog(ex.Message, ex);
            }

        }

        private void lblOrderNo_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the copy button 3 px to the right of the auto-sized order number. For example,
            // X 20 and width 65 put it at 88.
            lblFuZhi.Location = new Point(lblOrderNo.Location.X + lblOrderNo.Width + 3, lblFuZhi.Location.Y);
        }

        private void lblInvoiceType_SizeChanged(object sender, EventArgs e)
        {
            // Places the download button 6 px after the invoice type text. With the designer's
            // empty label at X 104, it sits at 110.
            lblDowload.Location = new Point(lblInvoiceType.Location.X + lblInvoiceType.Width + 6, lblDowload.Location.Y);
        }

        private void lblFuZhi_Click(object sender, EventArgs e)
        {
            // The copy reads _orderNo, which is set before the background fetch starts, so it works
            // while the detail is loading or after the fetch failed. It does not read the header label.
            Clipboard.SetText(_orderNo);
            FrmMessage.Show("复制成功");
        }

        private void lblTaxNo_SizeChanged(object sender, EventArgs e)
        {
            // Moves the hover icon 3 px after the tax number text. For example, X 354 plus width
            // 80 gives 437.
            lblMore.Location = new Point(lblTaxNo.Location.X + lblTaxNo.Width + 3, lblMore.Location.Y);
        }

        private void lblMore_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the icon hides the popup again. The popup is a sibling of the docked
            // sections in pnlMain, so BringToFront on the enter path makes it draw above them when
            // it appears.
            pnlInvoce.Visible = false;
            pnlInvoce.BringToFront();
        }

        private void lblMore_MouseEnter(object sender, EventArgs e)
        {
            pnlInvoce.Visible = true;
            pnlInvoce.BringToFront();
        }

        #endregion

    }
}
