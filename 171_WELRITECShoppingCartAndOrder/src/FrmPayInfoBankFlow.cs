using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Comm.Library.Log;
using Newtonsoft.Json;
using WELRITEC.CommonMessage;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Controls;
using WELRITEC.FrmMessageBox;
using WELRITEC.InvoiceManager.View;
using WELRITEC.InvoiceService.Model;
using WELRITEC.Order.BankFlow.Models;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ShoppingCartAndOrder.Controller;
using WELRITEC.ShoppingCartAndOrder.Controls;
using WELRITEC.ShoppingCartAndOrder.Model;
using WELRITEC.ShoppingCartAndOrderService;
using WELRITEC.UnityIOC.Main.Common;
using WELRITEC.UnityIOC.Main.Controller;

namespace WELRITEC.ShoppingCartAndOrder
{
    /// <summary>
    /// 关联流水付款（配置 PayForm 为 "00" 时的支付界面）：显示商品与应付金额，填写联系人、选择发票，
    /// 再在银行流水插件（“BackFlow”）中选择与金额相符的到账流水，关联后生成订单。
    /// </summary>
    public partial class FrmPayInfoBankFlow : Form
    {
        public delegate void GoMyOrderHandle(string goodsType);
        public delegate void ReturnOrderOrShoppingCartHandle(string shoppingCartOrder);

        /// <summary>
        /// 跳转我的订单（参数为商品类型）
        /// </summary>
        public event GoMyOrderHandle GoMyOder;

        /// <summary>
        /// 返回购物车（"00"），其它值关闭订单中心
        /// </summary>
        public event ReturnOrderOrShoppingCartHandle ReturnOrderOrShoppingCart;

        private static readonly object _obj = new object();
        private static FrmPayInfoBankFlow instance = null;

        /// <summary>
        /// 关联流水付款界面的唯一实例
        /// </summary>
        public static FrmPayInfoBankFlow Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new FrmPayInfoBankFlow();
                    }
                }
                return instance;
            }
        }

        private string _tenderId = "";
        private string _stageIds = "";
        private string _goodsType = "";
        private bool _isShoppingCart = false;
        private double _amount = 0;
        private List<ShoppingCartGoods> _goods = null;
        private InvoiceInfo _invoice = null;
        private IProjectDetailsT _bankFlowPlugin = null;

        private FrmPayInfoBankFlow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 购物车结算（isShoppingCart）或直接购买项目标段的商品
        /// </summary>
        public void Init(string tenderId, string stageIds, string goodsType, bool isShoppingCart)
        {
            _tenderId = tenderId;
            _stageIds = stageIds;
            _goodsType = goodsType;
            _isShoppingCart = isShoppingCart;
            _goods = null;
            _invoice = null;
            _amount = 0;
            FormController.Instance.ControlInvoke(this, () =>
            {
                pnlGoods.Controls.Clear();
                lblAmount.Text = "0";
                lblInvoice.Text = "";
                lblBack.Text = isShoppingCart ? "返回购物车" : "返回";
                pnlInvoice.Visible = !Consts.Instance.NeedNotInvoiceManager();
            });
        }

        /// <summary>
        /// 购物车中勾选的商品
        /// </summary>
        public void SetUiForShoppingCart(List<ShoppingCartGoods> shoppingCartGoods)
        {
            _goods = shoppingCartGoods;
        }

        /// <summary>
        /// 在后台读取商品（直接购买时）并显示商品与应付金额
        /// </summary>
        public void GetGoodsData()
        {
            Thread thread = new Thread(LoadGoods);
            thread.IsBackground = true;
            thread.Start();
        }

        private void LoadGoods()
        {
            try
            {
                MessageInfo messageInfo = new MessageInfo();
                if (_goods == null)
                {
                    _goods = ShoppingCartController.GetMainController().GetProjectGoodsInfoList(_tenderId, _stageIds, _goodsType, ref messageInfo);
                }
                if (_goods == null || _goods.Count == 0)
                {
                    FormController.Instance.ControlInvoke(this, () =>
                    {
                        CtrlNetWarn.NewInstance(this, string.IsNullOrEmpty(messageInfo.MessageDesc) ? "未获取到商品信息！" : messageInfo.MessageDesc);
                    });
                    return;
                }
                if (string.IsNullOrEmpty(_goodsType))
                {
                    _goodsType = _goods[0].GoodsType;
                }
                string stageIds = _stageIds;
                _amount = GoodsController.Instance.ComputeAmount(_goods, ref stageIds);
                _stageIds = stageIds;
                FormController.Instance.ControlInvoke(this, () =>
                {
                    List<CtrlShoppingCartGoodsGroup> groups = _goods.GroupBy(g => g.TenderId + g.GoodsType)
                        .Select(g => new CtrlShoppingCartGoodsGroup(g.ToList(), false)).ToList();
                    groups.ForEach(g => g.Dock = DockStyle.Top);
                    groups.Reverse();
                    pnlGoods.Controls.AddRange(groups.ToArray());
                    lblAmount.Text = _amount + " " + Consts.BidPriceUnitStr(_goods[0].BidPriceUnit);
                });
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("关联流水付款——加载商品失败", ex);
            }
        }

        private void lblChoiceInvoice_Click(object sender, EventArgs e)
        {
            FrmChoiceInvoice frmChoiceInvoice = new FrmChoiceInvoice(Consts.MeberShip.MembershipAccountInfo);
            frmChoiceInvoice.ChoiceInvoiceEvent += invoice =>
            {
                _invoice = invoice;
                lblInvoice.Text = "发票抬头：" + invoice.InvoiceTitle + "    纳税人识别号：" + invoice.TaxNo;
            };
            frmChoiceInvoice.ShowDialog(this);
        }

        /// <summary>
        /// 关联流水：打开银行流水插件，列出与应付金额相符的到账流水
        /// </summary>
        private void lblBankFlow_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tbxLinker.Text.Trim()) || string.IsNullOrEmpty(tbxLinkerTel.Text.Trim()))
            {
                FrmMessage.ShowModal("联系人和联系电话不能为空");
                return;
            }
            if (!Consts.Instance.NeedNotInvoiceManager() && _invoice == null)
            {
                FrmMessage.ShowModal("请选择有效的发票信息");
                return;
            }
            if (_goods == null || _goods.Count == 0)
            {
                FrmMessage.ShowModal("未获取到商品信息！");
                return;
            }
            _bankFlowPlugin = PluginsContainer.Resolve<IProjectDetailsT>("BackFlow", IOCConsts.LifeType.Singleton);
            if (_bankFlowPlugin == null)
            {
                LogHelper.WriteLog("关联流水付款——没有流水插件BackFlow");
                FrmMessage.ShowModal("加载流水窗体失败！");
                return;
            }
            BankFlowInfo bankFlowInfo = new BankFlowInfo();
            bankFlowInfo.Amount = _amount.ToString();
            bankFlowInfo.GoodsType = _goodsType;
            bankFlowInfo.StageId = _stageIds;
            _bankFlowPlugin.ReceviceMessage -= BankFlowPlugin_ReceviceMessage;
            _bankFlowPlugin.ReceviceMessage += BankFlowPlugin_ReceviceMessage;
            _bankFlowPlugin.AsyncInit<BankFlowInfo, BankFlowInfo>(bankFlowInfo, BankFlowInitCallBack);
        }

        private bool BankFlowInitCallBack(BankFlowInfo bankFlowInfo)
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                if (bankFlowInfo.Result)
                {
                    _bankFlowPlugin.MainForm.ShowDialog(this);
                    // The plugin is the process's one (158's bid bond relates its flows through it too): its choices
                    // reach this form only while this form shows it, and its window, ended, goes (the plugin makes
                    // a new one for the next caller).
                    _bankFlowPlugin.ReceviceMessage -= BankFlowPlugin_ReceviceMessage;
                    _bankFlowPlugin.MainForm.Dispose();
                }
                else
                {
                    FrmMessage.ShowModal(bankFlowInfo.MessageDesc);
                }
            });
            return true;
        }

        /// <summary>
        /// 流水插件确认了选中的流水（"selectFinish"）：把流水关联到本次购买的商品
        /// </summary>
        private void BankFlowPlugin_ReceviceMessage(BroadcastMsgForPM msg)
        {
            BidtFeeBankEntryDailyBill bill = msg.ObjectData as BidtFeeBankEntryDailyBill;
            if (msg.Data != "selectFinish" || bill == null)
            {
                return;
            }
            MessageInfo messageInfo = new MessageInfo();
            // The request's body ends with the goods: the list closes it (as 158's callers pass it).
            string goodsList = JsonConvert.SerializeObject(_goods.Select(g => new OrderGoodsInfo(g)).ToList()) + "}";
            bool result = BankFlowController.Instance.RelationBankFlow(_invoice == null ? "" : _invoice.InvoiceId, bill.Id, _goodsType, goodsList,
                tbxLinker.Text.Trim(), tbxLinkerTel.Text.Trim(), ref messageInfo, Consts.Instance.IsNeedPayDocumentPrice);
            if (result)
            {
                Consts.IsOperated = true;
                // Ends the dialog (shown with ShowDialog): the windows it disabled are enabled again.
                _bankFlowPlugin.MainForm.DialogResult = DialogResult.OK;
                FrmMessage.ShowModal("关联流水成功！");
                Hide();
                GoMyOder?.Invoke(_goodsType);
            }
            else
            {
                FrmMessage.ShowModal("关联流水失败！" + messageInfo.MessageDesc);
            }
        }

        private void lblBack_Click(object sender, EventArgs e)
        {
            Hide();
            ReturnOrderOrShoppingCart?.Invoke(_isShoppingCart ? "00" : "");
        }
    }
}
