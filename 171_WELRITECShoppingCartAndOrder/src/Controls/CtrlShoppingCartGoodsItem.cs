/*
 * Shows one shopping-cart goods entry as a row of panels: a check box, an invalid badge, a
 * goods-type badge, a pay-type badge, the title, the end time, the price and a delete link. The
 * three-argument constructor stores the goods and then calls InitiaLizeUI. InitiaLizeUI sets the
 * label texts and turns panels on or off using the goods fields and Consts settings. Deleting a
 * row asks the user to confirm, then passes the goods and this row to the
 * CtrlShoppingCartGoodsGroup two parents up. Callers read the check state and change enabled state
 * through FormController's ControlInvoke.
 */
using WELRITEC.ShoppingCartAndOrderService;
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.FormBase.Controller;
using WELRITEC.FrmMessageBox;
using Comm.Library.Log;
using LogHelper = Comm.Library.Log.LogHelper;
using FrmMessageType = WELRITEC.BaseLibrary.FrmMessageType;
using Comm.Library;
using WELRITEC.JsonHelper;

namespace WELRITEC.ShoppingCartAndOrder.Controls
{
    public partial class CtrlShoppingCartGoodsItem : UserControl
    {
        /// <summary>
        /// Static, so one handler assigned here is shared by every row instance rather than held
        /// per row.
        /// </summary>
        public static EventHandler RefData;

        public static EventHandler RefData2;

        /// <summary>
        /// Set by both goods constructors and left null by the default one; lblDel_Click passes it
        /// to the group's DelGoods.
        /// </summary>
        public ShoppingCartGoods _goods = null;

        Control control;


        /// <summary>
        /// 是否线下支付
        /// </summary>
        private bool isXXZF = false;

        /// <summary>
        /// 默认构造
        /// </summary>
        public CtrlShoppingCartGoodsItem()
        {
            // No goods is bound here, so the labels keep the designer's sample texts.
            InitializeComponent();
        }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="goods"></param>
        public CtrlShoppingCartGoodsItem(ShoppingCartGoods goods)
        {
            // Stores the goods but does not call InitiaLizeUI, so the labels keep their designer
            // texts until other code changes them.
            InitializeComponent();
            _goods = goods;
        }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="goods">商品</param>
        /// <param name="isEffictive">是否有效</param>
        /// <param name="isCanOperating">是否可操作 影响到删除，和复选框是否可用 true 可用，false 不可用</param>
        public CtrlShoppingCartGoodsItem(ShoppingCartGoods goods, bool isEffictive, bool isCanOperating)
        {
            InitializeComponent();
            _goods = goods;
            // Tag holds the same goods object, so a container can reach it through the control
            // alone.
            this.Tag = goods;
            // Hidden before InitiaLizeUI runs, and InitiaLizeUI only ever hides cbGoodsItem and
            // pnlDel, never shows them, so this choice holds.
            if (!isCanOperating)
            {
                cbGoodsItem.Visible = false;
                pnlDel.Visible = false;
            }
            InitiaLizeUI(goods, isEffictive);
        }

        /// <summary>
        /// 初始化UI
        /// </summary>
        /// <param name="goods"></param>
        private void InitiaLizeUI(ShoppingCartGoods goods, bool isEffective)
        {
            try
            {
                // The goods type picks the badge text, and an unknown type hides the whole badge
                // panel. A bid service fee can turn the badge back on further down.
                if (goods.GoodsType == Consts.BidDocFeeType)
                {
                    this.lblGoodsType.Text = "招标文件";
                }
                else if (goods.GoodsType == Consts.BidServiceFee)
                {
                    // The same BidServiceFee type gets one of two labels, chosen by the string
                    // that HasItemTypes returns.
                    if (Consts.Instance.HasItemTypes() == "01")
                    {
                        this.lblGoodsType.Text = "平台使用费";
                    }
                    else
                    {
                        this.lblGoodsType.Text = "投标服务费";
                    }
                }
                else if (goods.GoodsType == Consts.BidDeposite)
                {
                    this.lblGoodsType.Text = "投标保证金";

                }
                else if (goods.GoodsType == Consts.PlatformServiceCharge)
                {
                    this.lblGoodsType.Text = "平台服务费";
                }
                else if (goods.GoodsType == Consts.BidWinningServiceFee)
                {
                    this.lblGoodsType.Text = "中标服务费";
                }
                else if (goods.GoodsType == Consts.TransactionServiceFee)
                {
                    this.lblGoodsType.Text = "交易服务费";
                }
                else
                {
                    this.pnlGoodsType.Visible = false;
                }
                //投标服务费按次收费
                if (Consts.Instance.GetAppSettingsHasCharging() && goods.GoodsType == Consts.BidServiceFee)
                {
                    // In per-charge mode a bid service fee always uses the tender number and name
                    // as its title, hides the end time, and forces both badges visible. The
                    // pay-type block below can still hide the pay-type badge.
                    lblTitle.Text = "[ " + goods.TenderNo + " ]" + goods.TenderName;
                    lblPrice.Text = goods.price+" "+ Consts.BidPriceUnitStr(goods.BidPriceUnit);
                    pnlGoodsType.Visible = true;
                    pnlPayType.Visible = true;
                    pnlEndTime.Visible = false;
                }
                else
                {

                    // With a null list, `?.Count` gives null and `null > 0` is false, so the
                    // tender title is used. Otherwise the first pack's number and name win.
                    if (goods.PackInfoList?.Count > 0)
                    {
                        lblTitle.Text = "[ "+ goods.PackInfoList[0].PackNo + " ]" + goods.PackInfoList[0].PackName;

                    }
                    else
                    {
                        lblTitle.Text = "[ " + goods.TenderNo + " ]" + goods.TenderName;
                    }

                    // Sell-by-project goods (not platform service charge, and HasItemTypes not
                    // "01") hide price, end time, delete and both badges, leaving only the title
                    // and check box.
                    if (goods.IsSellByProject==Consts.SellByProjectType&&goods.GoodsType != Consts.PlatformServiceCharge && Consts.Instance.HasItemTypes() != "01")
                    {
                        this.pnlPrice.Visible = false;
                        this.pnlEndTime.Visible = false;
                        this.pnlDel.Visible = false;
                        this.pnlGoodsType.Visible = false;
                        this.pnlPayType.Visible = false;
                    }
                    else
                    {
                        // The price text is the raw price, a space, and the unit text from
                        // BidPriceUnitStr, e.g. 300 followed by that unit string.
                        lblPrice.Text = goods.price+ " " + Consts.BidPriceUnitStr(goods.BidPriceUnit);
                        this.pnlPrice.Visible = true;
                        // Winning and transaction service fees never show an end time. Other types
                        // show it only when sellEndTime is filled.
                        if (goods.GoodsType != Consts.BidWinningServiceFee && goods.GoodsType != Consts.TransactionServiceFee)
                        {
                            if (!string.IsNullOrEmpty(goods.sellEndTime))
                            {
                                // The time is cut to minutes by DateTimeConvert and has "截止"
                                // appended. An empty value hides the panel instead of showing the
                                // suffix alone.
                                string strTime = DateTimeConvert.ToMinutes(goods.sellEndTime) + "截止";
                                lblEndTime.Text = strTime;
                            }
                            else
                            {
                                pnlEndTime.Visible = false;
                            }
                            pnlPrice.Visible = true;
                            this.pnlPrice.Visible = true;
                        }
                        else
                        {
                            pnlEndTime.Visible = false;
                        }
                    }
                }

                // When PayForm is "00", every item falls to "关联流水" whatever its PayType. The
                // online and offline checks come first only for other PayForm values.
                if (goods.PayType != null && goods.PayType.Equals(Consts.PayType_OnLine) && Consts.Instance.PayForm() != "00")
                {
                    this.lblLine.Text = "在线支付";
                }
                else if (goods.PayType != null && goods.PayType.Equals(Consts.PayType_OffLine) && Consts.Instance.PayForm() != "00")
                {
                    this.lblLine.Text = "凭证支付";
                    // Offline payment recolors the badge's fill and border together so the rounded
                    // label stays one color.
                    this.lblLine.BackColor = Color.FromArgb(18, 67, 133);
                    this.lblLine.BorderColor = Color.FromArgb(18, 67, 133);
                }
                else if (Consts.Instance.PayForm() == "00")
                {
                    this.lblLine.Text = "关联流水";
                }
                else if (goods.PayType != null && goods.PayType.Equals("06"))
                {
                    this.lblLine.Text = "资金池支付";
                    // The "06" text is longer, so the panel grows from its designer width of 60 to
                    // 73.
                    this.pnlPayType.Width = 73;
                }
                else
                {
                    // No matching pay type hides the badge panel, which also overrides the forced
                    // show in the per-charge branch.
                    this.pnlPayType.Visible = false;
                }

                if (goods.GoodsType != Consts.BidWinningServiceFee || goods.GoodsType != Consts.TransactionServiceFee)
                {
                    // An invalid item shows the 失效 badge, loses its check box and is drawn in
                    // gray.
                    if (!isEffective)
                    {
                        this.pnlSX.Visible = true;
                        this.cbGoodsItem.Visible = false;
                        this.lblTitle.ForeColor = Color.Gray;
                        this.lblPrice.ForeColor = Color.Gray;
                        this.lblEndTime.ForeColor = Color.Gray;
                        this.lblGoodsType.BackColor = Color.FromArgb(224, 224, 224);
                        this.lblGoodsType.BorderColor = Color.FromArgb(224, 224, 224);
                        this.lblGoodsType.ForeColor = Color.Gray;
                    }
                }
                else
                {
                    this.pnlSX.Visible = false;
                }
            }
            catch (Exception ee)
            {
                // The error is logged and shown modally. Whatever was set before the exception
                // stays, so the row can be partly filled.
                LogHelper.WriteLog("订单中心——商品信息列表初始化失败！" + ee.Message, ee);
                FrmMessage.ShowModal("商品信息列表初始化失败" + ee.Message);
            }
        }

        /// <summary>
        /// 删除商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblDel_Click(object sender, EventArgs e)
        {
            // Only a Cancel result stops the deletion. Any other dialog result goes on to
            // DelGoods.
            if (FrmMessage.Show("确定要删除 '" + this.lblTitle.Text + "' 吗？", FrmMessageType.YesNo) == DialogResult.Cancel)
            {
                return;
            }
            // Relies on the row sitting in a container placed directly inside a
            // CtrlShoppingCartGoodsGroup, which removes both the goods and this row.
            CtrlShoppingCartGoodsGroup groups = this.Parent.Parent as CtrlShoppingCartGoodsGroup;
            groups.DelGoods(_goods, this);
        }
 


        /// <summary>
        /// 返回该商品是否选中
        /// </summary>
        /// <returns></returns>
        public bool GetCheckValue()
        {
            // Reports Checked even when the check box is hidden or disabled, so callers may need
            // GetEnabledValue as well.
            return this.cbGoodsItem.Checked;
        }
        /// <summary>
        /// 返回复选框是否可用
        /// </summary>
        /// <returns></returns>
        public bool GetEnabledValue()
        {
            return this.cbGoodsItem.Enabled;
        }
        /// <summary>
        /// 设置复选框是否可用
        /// </summary>
        /// <param name="b"></param>
        public void SetCheckEnabled(bool b)
        {
            // Goes through FormController.Instance.ControlInvoke with this control, the same path
            // SetItemEnabled uses.
            FormController.Instance.ControlInvoke(this, () =>
            {
                this.cbGoodsItem.Enabled = b;
            });
        }

        /// <summary>
        /// 设置该控件是否整体可用
        /// </summary>
        /// <param name="b"></param>
        public void SetItemEnabled(bool b)
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                // Disabling the UserControl also disables all of its children, including the check
                // box and the delete link.
                this.Enabled = b;
            });
        }

        private void lblItem_MouseHover(object sender, EventArgs e)
        {
        }
    }
}
