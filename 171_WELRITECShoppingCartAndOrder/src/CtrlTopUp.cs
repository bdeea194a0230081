using System;
using System.Windows.Forms;
using WELRITEC.ShoppingCarAndOrderService.Model;

namespace WELRITEC.ShoppingCartAndOrder
{
    /// <summary>
    /// 充值界面：资金池余额不足时盖在支付界面之上，显示需充值的金额。
    /// “去充值”打开充值页面（ChargingClicked），“已完成充值”重新支付（ChargingFinished），“取消”返回支付界面（ChargingDisabled）。
    /// </summary>
    public partial class CtrlTopUp : UserControl
    {
        public delegate void ChargingHandle();

        /// <summary>
        /// 已完成充值
        /// </summary>
        public event ChargingHandle ChargingFinished;

        /// <summary>
        /// 取消充值
        /// </summary>
        public event ChargingHandle ChargingDisabled;

        /// <summary>
        /// 去充值
        /// </summary>
        public event ChargingHandle ChargingClicked;

        private static readonly object _obj = new object();
        private static CtrlTopUp instance = null;

        /// <summary>
        /// 充值界面的唯一实例
        /// </summary>
        public static CtrlTopUp Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new CtrlTopUp();
                    }
                }
                return instance;
            }
        }

        private CtrlTopUp()
        {
            InitializeComponent();
            this.Visible = false;
        }

        /// <summary>
        /// 显示需充值的金额和充值使用的支付方式
        /// </summary>
        public void Init(PayModeInfo payMode, decimal amount)
        {
            lblAmount.Text = amount.ToString("0.00") + Consts.BidPriceUnitStr("");
            lblPayMode.Text = payMode == null ? "" : payMode.PayModeDesc;
        }

        private void lblCharging_Click(object sender, EventArgs e)
        {
            ChargingClicked?.Invoke();
        }

        private void lblFinish_Click(object sender, EventArgs e)
        {
            this.Hide();
            ChargingFinished?.Invoke();
        }

        private void lblCancel_Click(object sender, EventArgs e)
        {
            this.Hide();
            ChargingDisabled?.Invoke();
        }
    }
}
