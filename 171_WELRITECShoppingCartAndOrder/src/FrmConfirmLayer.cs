using System;
using System.Drawing;
using System.Windows.Forms;
using Comm.Library.Log;
using WELRITEC.CommonMessage;

namespace WELRITEC.ShoppingCartAndOrder
{
    /// <summary>
    /// 在线支付确认层：支付页面在浏览器中打开后，盖在半透明背景（FrmBackground）之上。
    /// “已完成支付”向平台查询订单状态，已支付时以 Yes 关闭；未支付时留在本层并提示。
    /// “支付遇到问题”重新打开支付页面（GoContinuePay），“返回订单中心”转到订单列表（GoOrderCenter），两者随后关闭本层；关闭按钮以 No 关闭。
    /// </summary>
    public partial class FrmConfirmLayer : Form
    {
        public delegate void GoOrderCenterHandler();

        /// <summary>
        /// 返回我的订单
        /// </summary>
        public static event GoOrderCenterHandler GoOrderCenter;

        public delegate void GoContinuePayHandler();

        /// <summary>
        /// 重新打开支付页面
        /// </summary>
        public static event GoContinuePayHandler GoContinuePay;

        public delegate void CompletePaymentHandler(string buyStatus);

        /// <summary>
        /// 完成支付（buyStatus 为订单状态，01 为已支付）
        /// </summary>
        public event CompletePaymentHandler CompletePayment;

        private string _orderNo = "";

        /// <summary>
        /// 订单的商品类型（查询订单状态时使用）
        /// </summary>
        public string GoodsType { get; set; }

        public FrmConfirmLayer()
        {
            InitializeComponent();
        }

        public FrmConfirmLayer(string orderNo, string goodsType)
        {
            InitializeComponent();
            _orderNo = orderNo;
            GoodsType = goodsType;
            lblOrderNo.Text = "订单号：" + orderNo;
        }

        private void FrmConfirmLayer_Resize(object sender, EventArgs e)
        {
            pnlBox.Location = new Point((this.ClientSize.Width - pnlBox.Width) / 2, (this.ClientSize.Height - pnlBox.Height) / 2);
        }

        /// <summary>
        /// 已完成支付：以平台的订单状态为准
        /// </summary>
        private void lblFinish_Click(object sender, EventArgs e)
        {
            try
            {
                MessageInfo messageInfo = new MessageInfo();
                string status = ShoppingCartController.GetMainController().GetOrderStatusByOrderNo(GoodsType, _orderNo, ref messageInfo);
                if (status == Consts.OrderStatus_Finish)
                {
                    Consts.IsOperated = true;
                    this.DialogResult = DialogResult.Yes;
                    this.Close();
                }
                else
                {
                    lblState.Text = string.IsNullOrEmpty(status) && !string.IsNullOrEmpty(messageInfo.MessageDesc)
                        ? "查询支付状态失败：" + messageInfo.MessageDesc
                        : "尚未查询到支付成功，请在支付页面完成支付后再确认。";
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("订单中心——查询支付状态失败", ex);
                lblState.Text = "查询支付状态失败：" + ex.Message;
            }
        }

        private void lblProblem_Click(object sender, EventArgs e)
        {
            CloseThen(() => GoContinuePay?.Invoke());
        }

        private void lblOrderCenter_Click(object sender, EventArgs e)
        {
            CloseThen(() => GoOrderCenter?.Invoke());
        }

        /// <summary>
        /// Closes this layer, then raises the event. The handlers close the backdrop that owns the layer,
        /// which (under Mono) ignores Close while this modal layer disables it: with an owner, the event
        /// is raised on the owner's thread once the layer is gone.
        /// </summary>
        private void CloseThen(Action raise)
        {
            this.Close();
            if (Owner != null && Owner.IsHandleCreated)
            {
                Owner.BeginInvoke(raise);
            }
            else
            {
                raise();
            }
        }

        private void picClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            this.Close();
        }
    }
}
