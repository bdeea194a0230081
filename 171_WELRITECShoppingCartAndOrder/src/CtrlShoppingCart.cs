using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Comm.Library.Log;
using WELRITEC.CommonMessage;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Controls;
using WELRITEC.FrmMessageBox;
using WELRITEC.ShoppingCartAndOrder.Controls;
using WELRITEC.ShoppingCartAndOrderService;

namespace WELRITEC.ShoppingCartAndOrder
{
    /// <summary>
    /// 我的购物车：按项目和商品类型分组列出购物车商品，勾选后结算（LoadFrmPay 把勾选的商品交给支付界面）。
    /// </summary>
    public partial class CtrlShoppingCart : UserControl
    {
        public delegate void LoadFrmPayHandle(List<ShoppingCartGoods> shoppingCartGoods);

        /// <summary>
        /// 结算勾选的商品
        /// </summary>
        public event LoadFrmPayHandle LoadFrmPay;

        private static readonly object _obj = new object();
        private static CtrlShoppingCart instance = null;

        /// <summary>
        /// 购物车界面的唯一实例
        /// </summary>
        public static CtrlShoppingCart Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new CtrlShoppingCart();
                    }
                }
                return instance;
            }
        }

        private Thread _loadThread = null;

        private CtrlShoppingCart()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
            // A group deleted goods: the selection and the total change.
            CtrlShoppingCartGoodsGroup.RefData += () => FormController.Instance.ControlBeginInvoke(this, ShowSelected);
        }

        /// <summary>
        /// 清空列表和勾选
        /// </summary>
        public void Init()
        {
            pnlMain.Controls.Clear();
            cbAll.CheckedChanged -= cbAll_CheckedChanged;
            cbAll.Checked = false;
            cbAll.CheckedChanged += cbAll_CheckedChanged;
            // Only one project may be settled at a time with this setting, so there is no select-all.
            cbAll.Visible = Consts.Instance.NeedOnlySupportOneProjectDocFeesPay() != "01";
            CtrlNetWarn.Clear(this);
            ShowSelected();
        }

        /// <summary>
        /// 在后台读取购物车商品并显示
        /// </summary>
        public void GetShoppingData()
        {
            if (_loadThread != null && _loadThread.IsAlive)
            {
                return;
            }
            _loadThread = new Thread(LoadGoods);
            _loadThread.IsBackground = true;
            _loadThread.Start();
        }

        private void LoadGoods()
        {
            try
            {
                FormController.Instance.ControlInvoke(this, () =>
                {
                    CtrlLoading.NewInstance(this).ShowLoading("加载购物车商品中...");
                });
                MessageInfo messageInfo = new MessageInfo();
                List<ShoppingCartGoods> goodsList = ShoppingCartController.GetMainController().GetShoppingCartGoods(ref messageInfo);
                FormController.Instance.ControlInvoke(this, () =>
                {
                    pnlMain.Controls.Clear();
                    CtrlNetWarn.Clear(this);
                    if (goodsList == null || goodsList.Count == 0)
                    {
                        if (string.IsNullOrEmpty(messageInfo.MessageDesc))
                        {
                            messageInfo.MessageDesc = "购物车中没有商品！";
                        }
                        CtrlNetWarn.NewInstance(this, messageInfo, GetShoppingData);
                    }
                    else
                    {
                        // One group per tender and goods type, in the order the service lists them.
                        List<CtrlShoppingCartGoodsGroup> groups = new List<CtrlShoppingCartGoodsGroup>();
                        foreach (var goodsOfGroup in goodsList.GroupBy(x => x.TenderId + x.GoodsType))
                        {
                            CtrlShoppingCartGoodsGroup group = new CtrlShoppingCartGoodsGroup(goodsOfGroup.ToList());
                            group.Dock = DockStyle.Top;
                            group.ShoppingCartGoodsCheckedChangeEvent += b => ShowSelected();
                            group.HasChecked += Group_HasChecked;
                            group.NotHasChecked += Group_NotHasChecked;
                            groups.Add(group);
                        }
                        // Top-docked controls added last end up highest.
                        groups.Reverse();
                        pnlMain.Controls.AddRange(groups.ToArray());
                    }
                    ShowSelected();
                });
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("订单中心——加载购物车商品失败！" + ex.Message, ex);
            }
            finally
            {
                FormController.Instance.ControlInvoke(this, () =>
                {
                    CtrlLoading.NewInstance(this).Hide();
                });
            }
        }

        private IEnumerable<CtrlShoppingCartGoodsGroup> Groups
        {
            get { return pnlMain.Controls.OfType<CtrlShoppingCartGoodsGroup>(); }
        }

        /// <summary>
        /// 勾选的有效商品
        /// </summary>
        private List<ShoppingCartGoods> GetCheckedGoods()
        {
            return Groups.Reverse()
                .SelectMany(g => g.pnlMain.Controls.OfType<CtrlShoppingCartGoodsItem>().Reverse())
                .Where(item => item.GetCheckValue() && item._goods.IsEffectiveBoolen)
                .Select(item => item._goods).ToList();
        }

        /// <summary>
        /// 显示勾选的商品数和合计金额
        /// </summary>
        private void ShowSelected()
        {
            List<ShoppingCartGoods> goods = GetCheckedGoods();
            decimal sum = 0;
            foreach (ShoppingCartGoods g in goods)
            {
                decimal price;
                if (decimal.TryParse(g.price, out price))
                {
                    sum += price;
                }
            }
            lblSelected.Text = string.Format("已选商品 {0} 件，合计：{1} {2}", goods.Count, sum,
                Consts.BidPriceUnitStr(goods.Count > 0 ? goods[0].BidPriceUnit : ""));
            lblSettle.Enabled = goods.Count > 0;
        }

        /// <summary>
        /// 只能结算一个项目时，勾选一个项目的商品后其它项目不可勾选
        /// </summary>
        private void Group_HasChecked(CtrlShoppingCartGoodsGroup group, CtrlShoppingCartGoodsItem item)
        {
            if (Consts.Instance.NeedOnlySupportOneProjectDocFeesPay() != "01")
            {
                return;
            }
            foreach (CtrlShoppingCartGoodsGroup other in Groups.Where(g => g != group))
            {
                other.ChangeItemCheckedStatus(false);
                other.SetCheckEnabled(false);
            }
        }

        private void Group_NotHasChecked()
        {
            if (Consts.Instance.NeedOnlySupportOneProjectDocFeesPay() != "01" || GetCheckedGoods().Count > 0)
            {
                return;
            }
            foreach (CtrlShoppingCartGoodsGroup group in Groups)
            {
                group.ChangeItemCheckedStatus(true);
                group.SetCheckEnabled(true);
            }
        }

        private void cbAll_CheckedChanged(object sender, EventArgs e)
        {
            foreach (CtrlShoppingCartGoodsGroup group in Groups)
            {
                group.ChangeAllChecked(cbAll.Checked);
            }
            ShowSelected();
        }

        /// <summary>
        /// 清除失效商品
        /// </summary>
        private void lblDelInvalid_Click(object sender, EventArgs e)
        {
            MessageInfo messageInfo = new MessageInfo();
            if (ShoppingCartController.GetMainController().DeleteShoppingCartInvalidGoods(ref messageInfo))
            {
                Consts.IsOperated = true;
                GetShoppingData();
            }
            else
            {
                FrmMessage.ShowModal("清除失效商品失败！" + messageInfo.MessageDesc);
            }
        }

        /// <summary>
        /// 去结算
        /// </summary>
        private void lblSettle_Click(object sender, EventArgs e)
        {
            List<ShoppingCartGoods> goods = GetCheckedGoods();
            if (goods.Count == 0)
            {
                FrmMessage.ShowModal("请选择要结算的商品！");
                return;
            }
            LoadFrmPay?.Invoke(goods);
        }
    }
}
