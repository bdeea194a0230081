/*
 * Renders one pack row with a selection checkbox, name, price and a status tag, for either the
 * add-to-cart flow or the buy-now flow. Init stores the PackInfo, picks a style from its PayStatus
 * through the Init*State helpers, then hides the checkbox for free packs and writes name and price
 * text; Tag and _packInfo both hold the PackInfo. Callers read selection through CheckdState,
 * CheckdEnabled and CheckdVisible, and hear about user clicks through checkedChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.ShoppingCartAndOrderV2.Views
{
    public partial class CtrlPackItem : UserControl
    {
        public WELRITEC.ProjectService.Model.PackInfo _packInfo;

        public CtrlPackItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化包列表数据
        /// </summary>
        /// <param name="packInfo"></param>
        internal void Init(WELRITEC.ProjectService.Model.PackInfo packInfo,string addOrBuy)
        {
             // Any exception, for example Convert.ToDecimal failing on a non-numeric PackPrice, is
             // logged and swallowed, leaving the row styled only as far as it got before the
             // failure.
             try
             {
                 _packInfo = packInfo;
                 // Only the exact string "Add" selects the cart branch; any other value, including
                 // null, takes the buy-now branch.
                 if (addOrBuy == "Add")
                {
                    #region 加入购物车
                        // The three status checks are independent ifs, not else-ifs; here every
                        // matched status disables the checkbox and shows the status tag, while an
                        // unmatched status leaves the designer defaults of an enabled checkbox and
                        // a hidden tag.
                        if (packInfo.PayStatus == WELRITEC.ProjectManagerCommonInfo.Common.Explains.BinddingDocumentsTypeExplain.CartNotOrder)
                        {
                            InitEnabledStateAdd();
                        }
                        if (packInfo.PayStatus == WELRITEC.ProjectManagerCommonInfo.Common.Explains.BinddingDocumentsTypeExplain.PaySuccess)
                        {
                            InitEnabledStateAdd();
                            // Replaces the default tag text "已加入购物车", which the cart-not-ordered
                            // case keeps.
                            lblAddOver.Text = "已购买";
                        }
                        if (packInfo.PayStatus == WELRITEC.ProjectManagerCommonInfo.Common.Explains.BinddingDocumentsTypeExplain.OrderNotPay)
                        {
                            InitEnabledStateAdd();
                            lblAddOver.Text = "已生成订单";
                        }
                        // Runs after the status styling so a free pack overrides it: the checkbox
                        // stays checked but is hidden and disabled, and the status tag is hidden
                        // again. The || order means Convert.ToDecimal only sees non-empty strings.
                        if (packInfo.PackPrice == null || packInfo.PackPrice == "" || (Convert.ToDecimal(packInfo.PackPrice) == decimal.Zero))
                        {
                            cbSelect.Checked = true;
                            cbSelect.Enabled = false;
                            cbSelect.Visible = false;
                            pnlLeft.Width = 8;
                            pnlAddOver.Visible = false;
                        }
                        lblName.Text = packInfo.PackName;
                        // Normalizes the price on the caller's PackInfo itself: null, empty or any
                        // zero value such as "0.00" becomes "0", so the string test below shows 免费
                        // rather than ￥0.00元.
                        if (packInfo.PackPrice != null && packInfo.PackPrice != "")
                        {
                            if (Convert.ToDecimal(packInfo.PackPrice) == decimal.Zero)
                            {
                                packInfo.PackPrice = "0";
                            }
                        }
                        else
                        {
                            packInfo.PackPrice = "0";
                        }
                        if (packInfo.PackPrice == "0")
                        {
                            lblPrice.Text = "免费";
                        }
                        else
                        {
                            lblPrice.Text = "￥" + packInfo.PackPrice + "元";
                        }

                        // Tag holds the same PackInfo as _packInfo, including the normalized
                        // price.
                        this.Tag = packInfo;
                        #endregion 
                }
                else
                {
                    #region 立即购买
                    // Unlike the cart branch, a cart-but-not-ordered pack here is selectable and
                    // pre-checked, while paid and ordered packs are locked.
                    if (packInfo.PayStatus == WELRITEC.ProjectManagerCommonInfo.Common.Explains.BinddingDocumentsTypeExplain.CartNotOrder)
                    {
                        InitBuyState();
                    }
                    if (packInfo.PayStatus == WELRITEC.ProjectManagerCommonInfo.Common.Explains.BinddingDocumentsTypeExplain.PaySuccess)
                    {
                        InitBuyOverState();
                        lblAddOver.Text = "已购买";
                    }
                    if (packInfo.PayStatus == WELRITEC.ProjectManagerCommonInfo.Common.Explains.BinddingDocumentsTypeExplain.OrderNotPay)
                    {
                        InitEnabledStateBuy();
                        lblAddOver.Text = "已生成订单";
                    }
                    // Same free-pack override and price normalization as the cart branch.
                    if (packInfo.PackPrice == null || packInfo.PackPrice == "" || (Convert.ToDecimal(packInfo.PackPrice) == decimal.Zero))
                    {
                        cbSelect.Checked = true;
                        cbSelect.Enabled = false;
                        cbSelect.Visible = false;
                        pnlLeft.Width = 8;
                        pnlAddOver.Visible = false;
                    }
                    lblName.Text = packInfo.PackName;
                    if (packInfo.PackPrice != null && packInfo.PackPrice != "")
                    {
                        if (Convert.ToDecimal(packInfo.PackPrice) == decimal.Zero)
                        {
                            packInfo.PackPrice = "0";
                        }
                    }
                    else
                    {
                        packInfo.PackPrice = "0";
                    }
                    if (packInfo.PackPrice == "0")
                    {
                        lblPrice.Text = "免费";
                    }
                    else
                    {
                        lblPrice.Text = "￥" + packInfo.PackPrice + "元";
                    }

                    this.Tag = packInfo;
                    #endregion
                }
             }
             catch (Exception em)
             {
                 Comm.Library.Log.LogHelper.WriteLog(em.Message, em);
             }
        }
        /// <summary>
        /// 控件选择状态
        /// </summary>
        /// <param name="isCheck"></param>
        internal void CheckedItem(bool isCheck)
        {
            cbSelect.Checked = isCheck;
        }
        /// <summary>
        /// 立即购买已购买包样式
        /// </summary>
        internal void InitEnabledStateBuy()
        {
            // Locked style shared by this and the next two helpers: unchecked, disabled, hidden
            // checkbox, left column shrunk from 30 to 8 pixels, status tag shown and price greyed.
            cbSelect.Checked = false;
            cbSelect.Enabled = false;
            cbSelect.Visible = false;
            pnlLeft.Width = 8;
            pnlAddOver.Visible = true;
            lblPrice.ForeColor = Color.FromArgb(153, 153, 153);
        }
        /// <summary>
        /// 加入购物车已购买包样式
        /// </summary>
        internal void InitEnabledStateAdd()
        {
            cbSelect.Checked = false;
            cbSelect.Enabled = false;
            cbSelect.Visible = false;
            pnlLeft.Width = 8;
            pnlAddOver.Visible = true;
            lblPrice.ForeColor = Color.FromArgb(153, 153, 153);
        }
        /// <summary>
        /// 立即购买已付款均包样式
        /// </summary>
        internal void InitBuyOverState()
        {
            cbSelect.Checked = false;
            cbSelect.Enabled = false;
            cbSelect.Visible = false;
            pnlLeft.Width = 8;
            pnlAddOver.Visible = true;
            lblPrice.ForeColor = Color.FromArgb(153, 153, 153);
        }
        /// <summary>
        /// 立即购买初始化样式
        /// </summary>
        internal void InitBuyState()
        {
            // Makes the row selectable and pre-checked while still showing the status tag with its
            // default text.
            cbSelect.Checked = true;
            cbSelect.Enabled = true;
            cbSelect.Visible = true;
            pnlAddOver.Visible = true;
        }
        /// <summary>
        /// 是否被选择
        /// </summary>
        /// <returns></returns>
        public bool CheckdState()
        {
            return cbSelect.Checked;
        }
        /// <summary>
        /// 选择框是否启用
        /// </summary>
        /// <returns></returns>
        public bool CheckdEnabled()
        {
            return cbSelect.Enabled;
        }
        /// <summary>
        /// 是购选择框否可见
        /// </summary>
        /// <returns></returns>
        public bool CheckdVisible()
        {
            return cbSelect.Visible;
        }
        /// <summary>
        /// 监听点击事件
        /// </summary>
        public EventHandler checkedChanged;
        
        private void cbSelect_Click(object sender, EventArgs e)
        {
            // WinForms toggles a CheckBox's Checked value before raising Click, so a listener
            // reading CheckdState sees the new state; the row itself is passed as sender.
            if (this.checkedChanged != null)
            {
                this.checkedChanged(this, new EventArgs());
            }
        }
    }
}
