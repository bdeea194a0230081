/*
 * Hosts the shopping cart, order list and payment screens as child forms inside this skinned
 * window's panels, each turned into a borderless, non-top-level form docked to fill its panel. The
 * two labels in the left navigation switch between pnlShopping and pnlOrder, rebuilding the chosen
 * child form each time and bringing its panel to the front. Events raised by the child forms drive
 * the payment flow: the cart opens FrmPayInfo and the order list opens FrmContinuePay over pnlMain
 * with the navigation hidden, and their events either return to the list or show FrmPayFinish. The
 * user and tender number are kept in the shared Consts, and the static RefData handler is called
 * when the window closes.
 */
using WELRITEC.ShoppingCarAndOrderService;
using WELRITEC.ShoppingCartAndOrderService;
using WELRITEC.UserService.Model.User;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.ShoppingCarAndOrderService.Model;

namespace WELRITEC.ShoppingCartAndOrderV2
{
    public partial class FrmMain : SkinForm.FormUI.FrmSkin
    {
        /// <summary>
        /// Current cart child form; LoadShoppingCarData disposes it and creates a new one each
        /// time.
        /// </summary>
        private FrmShoppingCart _frmShoppingCart;
        /// <summary>
        /// Current order child form; LoadOrderData disposes and replaces it the same way.
        /// </summary>
        private FrmOrder _frmOrder;
        /// <summary>
        /// Static, so one handler is shared by every FrmMain instance; FrmMain_FormClosed invokes
        /// it with an empty string as sender.
        /// </summary>
        public static EventHandler RefData = null;

        public FrmMain(UserInfo userInfo)
        {
            InitializeComponent();
            // Consts._userInfo is static, so a later FrmMain replaces the user for the whole
            // process.
            Consts._userInfo = userInfo;
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="tenderNoNumber"></param>
        public void Init(string tenderNoNumber)
        {
            // Stored on the shared Consts instance rather than on this form, so it outlives this
            // window.
            Consts.Instance._tenderNoNumber = tenderNoNumber;
        }

        public void LoadPayInfo(string orderNo)
        {
            frmContinuePay = new FrmContinuePay(orderNo);
            // Clearing pnlMain also removes pnlShopping, pnlOrder and pnlLeft from it, leaving the
            // pay form as its only child.
            pnlMain.Controls.Clear();
            // A Form must have TopLevel set to false before it can be added to another control's
            // Controls collection; WinForms throws otherwise.
            frmContinuePay.TopLevel = false;
            frmContinuePay.FormBorderStyle = FormBorderStyle.None;
            frmContinuePay.Dock = DockStyle.Fill;
            frmContinuePay.Show();

            // Set to false whenever a payment screen is shown here.
            ShoppingCartController.GetMainController().IsNeedRefreshShoppingCar = false;
            this.pnlMain.Controls.Add(frmContinuePay);
            frmContinuePay.BringToFront();
        }

        /// <summary>
        /// Same as the order-number overload, but the caller builds the FrmPayInfo; no ShowFinish
        /// or ShoppingCart handlers are attached here.
        /// </summary>
        public void LoadPayInfo(FrmPayInfo frmPayInfo)
        {
            pnlMain.Controls.Clear();
            frmPayInfo.TopLevel = false;
            frmPayInfo.FormBorderStyle = FormBorderStyle.None;
            frmPayInfo.Dock = DockStyle.Fill;
            frmPayInfo.Show();

            ShoppingCartController.GetMainController().IsNeedRefreshShoppingCar = false;
            this.pnlMain.Controls.Add(frmPayInfo);
            frmPayInfo.BringToFront();
        }


        public void LoadShoppingCarData()
        {
            if (_frmShoppingCart != null)
            {
                _frmShoppingCart.Dispose();
            }
            this.pnlShopping.Controls.Clear();
            _frmShoppingCart = new FrmShoppingCart();
            _frmShoppingCart.GoMyOder += new EventHandler(GoFrmPayInfo);
            _frmShoppingCart.TopLevel = false;
            _frmShoppingCart.FormBorderStyle = FormBorderStyle.None;
            _frmShoppingCart.Dock = DockStyle.Fill;
            _frmShoppingCart.Show();
            _frmShoppingCart.RefreashData();
            if (!this.pnlShopping.Controls.Contains(_frmShoppingCart))
            {
                this.pnlShopping.Controls.Add(_frmShoppingCart);
            }
            // pnlEx2 is the 4-pixel accent strip docked left of the cart label; showing it and
            // hiding pnlEx1 marks the cart as the selected entry.
            this.pnlEx2.Visible = true;
            this.pnlEx1.Visible = false;
            this.lblShoppingCar.BackColor = Color.FromArgb(237, 242, 246);
            this.lblShoppingCar.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblOrder.BackColor = Color.White;
            this.lblOrder.ForeColor = Color.FromArgb(18, 67, 133);
            // pnlShopping and pnlOrder are both fill-docked in pnlMain at the same place, so
            // z-order alone decides which one is visible.
            this.pnlShopping.BringToFront();
        }

        /// <summary>
        /// 去我的订单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GoFrmPayInfo(object sender, EventArgs e)
        {
            if (sender != null)
            {
                // The cart passes its selected goods as the sender; if the sender is not that list
                // type, as yields null and null is passed on.
                List<ShoppingCartGoods> lstShoppingCartGoods = sender as List<ShoppingCartGoods>;
                frmPayInfo = new FrmPayInfo(lstShoppingCartGoods);
                frmPayInfo.ShowFinish += new EventHandler(ShowFinishClick);
                frmPayInfo.ShoppingCart += new EventHandler(ShoppingCartClick);
                frmPayInfo.TopLevel = false;
                frmPayInfo.FormBorderStyle = FormBorderStyle.None;
                frmPayInfo.Dock = DockStyle.Fill;
                frmPayInfo.Show();

                ShoppingCartController.GetMainController().IsNeedRefreshShoppingCar = false;
                // Hiding the navigation lets the fill-docked pay form take the whole of pnlMain;
                // BringToFront puts it above both list panels.
                this.pnlLeft.Visible = false;
                this.pnlMain.Controls.Add(frmPayInfo);
                frmPayInfo.BringToFront();
            }
        }

        /// <summary>
        /// 返回购物车
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShoppingCartClick(object sender, EventArgs e)
        {
            // The pay form is closed before the cart is rebuilt so it does not stay over
            // pnlShopping in pnlMain.
            frmPayInfo.Close();
            this.pnlLeft.Visible = true;
            LoadShoppingCarData();
        }

        /// <summary>
        /// 去支付完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowFinishClick(object sender, EventArgs e)
        {
            if (sender != null)
            {
                // The sender's ToString is used as the order code.
                string strOrderCode = sender.ToString();
                FrmPayFinish frmPayFinish = new FrmPayFinish(strOrderCode);
               
                frmPayFinish.Dock = DockStyle.Fill;
                frmPayFinish.TopLevel = false;
                frmPayFinish.SetTopVisible(false);
                frmPayFinish.BringToFront();
                frmPayFinish.FormBorderStyle = FormBorderStyle.None;
                frmPayFinish.Show();
                // Clear only detaches the cart form; it is disposed at the next
                // LoadShoppingCarData.
                pnlShopping.Controls.Clear();
                this.pnlShopping.Controls.Add(frmPayFinish);
                // Lifting pnlShopping above frmPayInfo, which is still in pnlMain, makes the
                // finish screen visible; the navigation stays hidden.
                pnlShopping.BringToFront();
            }
        }

        /// <summary>
        /// 显示订单
        /// </summary>
        /// <param name="id"></param>
        /// <param name="type"></param>
        public void LoadOrderData(string id = "", string type = "")
        {
            if (_frmOrder != null)
            {
                _frmOrder.Dispose();
            }
            this.pnlOrder.Controls.Clear();
            _frmOrder = new FrmOrder();
            _frmOrder.ContinuePay += new EventHandler(ContinuePayClick);
            _frmOrder.TopLevel = false;
            _frmOrder.FormBorderStyle = FormBorderStyle.None;
            _frmOrder.Dock = DockStyle.Fill;
            _frmOrder.BringToFront();
            _frmOrder.Show();
            // Any empty or null id reloads with two empty strings, so type is ignored then:
            // LoadOrderData("", "x") calls RefreashData("", "").
            if (!string.IsNullOrEmpty(id))
            {
                _frmOrder.RefreashData(id, type);
            }
            else
            {
                _frmOrder.RefreashData("", "");
            }

            if (!this.pnlOrder.Controls.Contains(_frmOrder))
            {
                this.pnlOrder.Controls.Add(_frmOrder);
            }
            this.pnlEx2.Visible = false;
            // pnlEx1 is the accent strip beside the order label, so this marks the order entry as
            // selected.
            this.pnlEx1.Visible = true;
            this.lblOrder.BackColor = Color.FromArgb(242, 242, 242);
            this.lblOrder.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblShoppingCar.BackColor = Color.White;
            this.lblShoppingCar.ForeColor = Color.FromArgb(51, 51, 51);
            this.pnlOrder.BringToFront();
        }

        /// <summary>
        /// 继续支付
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ContinuePayClick(object sender, EventArgs e)
        {
            if (sender != null)
            {
                // The order list passes the chosen OrderInfo as the sender; a different type
                // becomes null.
                OrderInfo orderInfo = sender as OrderInfo;
                frmContinuePay = new FrmContinuePay(orderInfo);
                frmContinuePay.MyOrder += new EventHandler(MyOrderClick);
                frmContinuePay.ShowFinish += new EventHandler(ShowOrderFinishClick);
                frmContinuePay.TopLevel = false;
                frmContinuePay.FormBorderStyle = FormBorderStyle.None;
                frmContinuePay.Dock = DockStyle.Fill;
                frmContinuePay.Show();
                // As in GoFrmPayInfo, the continue-pay form covers pnlMain with the navigation
                // hidden.
                this.pnlLeft.Visible = false;
                this.pnlMain.Controls.Add(frmContinuePay);
                frmContinuePay.BringToFront();
            }
        }

        /// <summary>
        /// 返回我的订单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MyOrderClick(object sender, EventArgs e)
        {
            // The continue-pay form is closed first so that it does not stay in pnlMain behind the
            // rebuilt order list.
            frmContinuePay.Close();
            this.pnlLeft.Visible = true;
            // Rebuilds the order list with RefreashData("", ""), then selects the order entry and
            // brings pnlOrder forward.
            LoadOrderData("", "");
        }

        /// <summary>
        /// 支付完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowOrderFinishClick(object sender, EventArgs e)
        {
            if (sender != null)
            {
                // Mirrors ShowFinishClick, but puts the finish screen in pnlOrder, lifting it
                // above the continue-pay form.
                string strOrderCode = sender.ToString();
                FrmPayFinish frmPayFinish = new FrmPayFinish(strOrderCode);
                frmPayFinish.Dock = DockStyle.Fill;
                frmPayFinish.TopLevel = false;
                frmPayFinish.SetTopVisible(false);
                frmPayFinish.BringToFront();
                frmPayFinish.FormBorderStyle = FormBorderStyle.None;
                frmPayFinish.Show();
                pnlOrder.Controls.Clear();
                this.pnlOrder.Controls.Add(frmPayFinish);
                pnlOrder.BringToFront();
            }
        }

        /// <summary>
        /// 显示购物车
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblShoppingCar_Click(object sender, EventArgs e)
        {
            this.pnlEx2.Visible = true;
            this.pnlEx1.Visible = false;
            // LoadShoppingCarData sets these label colours again afterwards, so the cart label
            // ends up 237,242,246 rather than 242,242,242.
            this.lblShoppingCar.BackColor = Color.FromArgb(242, 242, 242);
            this.lblShoppingCar.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblOrder.BackColor = Color.White;
            this.lblOrder.ForeColor = Color.FromArgb(51, 51, 51);
            LoadShoppingCarData();
        }

        /// <summary>
        /// 显示订单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblOrder_Click(object sender, EventArgs e)
        {
            this.pnlEx2.Visible = false;
            this.pnlEx1.Visible = true;
            // LoadOrderData then sets the order label to 242,242,242 and both foregrounds to
            // 51,51,51, replacing these values.
            this.lblShoppingCar.BackColor = Color.White;
            this.lblOrder.BackColor = Color.FromArgb(237, 242, 246);
            LoadOrderData("", "");
        }

        private void pnlOrder_SizeChanged(object sender, EventArgs e)
        {
            // Runs on every resize: clears padding, sets the vertical scroll maximum to zero and
            // turns AutoScroll on again.
            this.pnlOrder.Padding = new Padding(0, 0, 0, 0);
            this.pnlOrder.VerticalScroll.Maximum = 0;
            this.pnlOrder.AutoScroll = true;
        }

        private Color _selectedColor = Color.FromArgb(18, 67, 133);
        private Color _unselectedColor = Color.FromArgb(237, 242, 246);
        private bool isBusy = false;

        /// <summary>
        /// Current pay form from GoFrmPayInfo; ShoppingCartClick closes it when returning to the
        /// cart.
        /// </summary>
        private FrmPayInfo frmPayInfo = null;
        /// <summary>
        /// Current continue-pay form from ContinuePayClick or LoadPayInfo; MyOrderClick closes it.
        /// </summary>
        private FrmContinuePay frmContinuePay = null;

        #region 默认窗体事件
        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing always reports Cancel before notifying RefData subscribers.
            this.DialogResult = DialogResult.Cancel;
            if (RefData != null)
            {
                RefData(string.Empty, new EventArgs());
            }
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            // Sets the size to its own current value, then maximizes; the designer's 1024×768
            // MinimumSize still applies when restored.
            this.Size = new System.Drawing.Size(this.Width, this.Height);
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        }

        private void FrmMain_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking only maximizes; it never restores a maximized window.
            if (this.WindowState != FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Maximized;
            } 
        }
        #endregion


    }
}
