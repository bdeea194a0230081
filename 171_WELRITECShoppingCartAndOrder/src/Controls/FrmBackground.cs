/*
 * Shows a dim, half-transparent, borderless, maximized backdrop and, once it is visible, opens
 * FrmConfirmLayer over it as a modal dialog for the given order. The backdrop passes the layer's
 * events outward: the two static Go* events go to its own static events, and CompletePayment goes
 * to its own instance event. It closes itself with DialogResult.Yes when the layer returns Yes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.ShoppingCartAndOrder.Controls
{
    public partial class FrmBackground : Form
    {
        public delegate void GoOrderCenterHandler();
        /// <summary>
        /// 返回我的订单
        /// </summary>
        public static event GoOrderCenterHandler GoOrderCenter;

        public delegate void GoContinuePayHandler();
        /// <summary>
        /// 跳转支付界面
        /// </summary>
        public static event GoContinuePayHandler GoContinuePay;

        public delegate void CompletePaymentHandler(string buyStatus);
        /// <summary>
        /// 完成支付
        /// </summary>
        public event CompletePaymentHandler CompletePayment;

        private string _orderNo = "";
        private string _goodsType = "";

        public FrmBackground()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only this constructor dims the form; the parameterless one keeps the designer colours
        /// and full opacity, with empty order values.
        /// </summary>
        public FrmBackground(string orderNo, string goodsType)
        {
            InitializeComponent();
            _orderNo = orderNo;
            _goodsType = goodsType;
            this.BackColor = Color.DimGray;
            this.Opacity = 0.5;
        }

        private void FrmBackground_Load(object sender, EventArgs e)
        {
        }

        private void FrmBackground_Shown(object sender, EventArgs e)
        {
            var frmConfirm = new FrmConfirmLayer(_orderNo, _goodsType);

            frmConfirm.Size = this.Size;
            frmConfirm.GoodsType = _goodsType; 
            // The layer's Go* events are static, so removing the handlers before adding them keeps
            // this form subscribed only once even if Shown fires again.
            FrmConfirmLayer.GoOrderCenter -= _frmLayer_GoOrderCenter;
            FrmConfirmLayer.GoContinuePay -= _frmLayer_GoContinuePay;
            FrmConfirmLayer.GoOrderCenter += _frmLayer_GoOrderCenter;
            FrmConfirmLayer.GoContinuePay += _frmLayer_GoContinuePay;
            frmConfirm.CompletePayment += _frmLayer_CompletePayment;
            // Blocks until the layer closes; the layer is disposed straight after, and any result
            // other than Yes leaves the backdrop open.
            var dialogResult = frmConfirm.ShowDialog(this);
            frmConfirm.Dispose();
            if (dialogResult == DialogResult.Yes)
            {
                this.DialogResult = DialogResult.Yes;
                this.Close();
            }
        }

        /// <summary>
        /// The layer raises its Go* events after it has closed, so this form leaves the static
        /// events only when it closes itself.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            FrmConfirmLayer.GoOrderCenter -= _frmLayer_GoOrderCenter;
            FrmConfirmLayer.GoContinuePay -= _frmLayer_GoContinuePay;
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Forwards buyStatus unchanged; with no subscriber the notice is dropped.
        /// </summary>
        private void _frmLayer_CompletePayment(string buyStatus)
        {
            if (CompletePayment != null)
            {
                CompletePayment(buyStatus);
            }
        }

        /// <summary>
        /// These handlers raise static events, so every listener of FrmBackground.GoContinuePay or
        /// GoOrderCenter hears them, not only the code that opened this form.
        /// </summary>
        private void _frmLayer_GoContinuePay()
        {
            if( GoContinuePay != null)
            {
                GoContinuePay();
            }
        }

        private void _frmLayer_GoOrderCenter()
        {
            if (GoOrderCenter != null)
            {
                GoOrderCenter();
            }
        }
    }
}
