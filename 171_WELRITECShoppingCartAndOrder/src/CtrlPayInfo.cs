/*
 * Loads one existing order and fills the payment screen with it as read-only: contact fields,
 * invoice panel, goods grouped by tender, a sale-agreement button and the payment-mode choices.
 * GetOrderDetail fetches the order through ShoppingCartController, then, inside
 * FormController.Instance.ControlInvoke, hands its parts to InitialInvoiceUI, LoadSaleAgreement,
 * InitializePayModeUI and InitializeGoodsUI, and their results decide SetBtnEnable. Payment icons
 * come from an XML template of PayModeNavi entries, and pi_Click later changes the selection.
 * Shared fields carry state between the steps: _goodsType must be set before LoadSaleAgreement
 * reads it, and _currentPayMode is recreated by InitializePayModeUI before pi_Click writes into
 * it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Comm.Library.Log;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Controls;
using WELRITEC.InvoiceService.Model;
using WELRITEC.ShoppingCarAndOrderService.Model;
using WELRITEC.ShoppingCartAndOrderService;
using WELRITEC.ShoppingCartAndOrder.Model;
using Comm.Library.XML;
using WELRITEC.ProjectService.Model;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ShoppingCartAndOrder.Controls;
using WELRITEC.FrmMessageBox;
using WELRITEC.CommonMessage;
using WELRITEC.UnityIOC.Main.Common;
using WELRITEC.UnityIOC.Main.Controller;

namespace WELRITEC.ShoppingCartAndOrder
{
    /// <summary>
    /// 支付界面
    /// </summary>
    public partial class CtrlPayInfo : UserControl
    {
        #region 获取订单详情
        /// <summary>
        /// 获取订单详情
        /// </summary>
        void GetOrderDetail()
        {
            // The back label and the loading overlay are set inside the same ControlInvoke wrapper
            // used for every control change here, while the order fetch further down runs outside
            // it.
            FormController.Instance.ControlInvoke(this, delegate
            {
                lblBackCart.Text = @"返回订单中心    ";
        
                    lblName.Location = new Point(100, 11);
                // The overlay shown here is hidden in the finally block, so it closes whether the
                // fetch succeeds, returns null or throws.
                CtrlLoading.NewInstance(this).ShowLoading("获取订单信息...");
            });

            try
            {

                // A fresh MessageInfo goes to the controller by ref so it can report a reason; if
                // the detail comes back null with an empty MessageDesc, a default text is used
                // instead.
                messageInfo = new MessageInfo();
                // The order's own GoodsType wins, then the first goods line's type; if both are
                // missing, _goodsType keeps its earlier value. Example: GoodsType "" with a list
                // whose first line has "01" gives "01".
                if (!string.IsNullOrEmpty(_orderInfo.GoodsType))
                {
                    _goodsType = _orderInfo.GoodsType;
                }
                else if (_orderInfo.ShoppingGoodsInfoList?.Count > 0)
                {
                    _goodsType = _orderInfo.ShoppingGoodsInfoList[0].GoodsType;
                }
                // The goods type and the order number together select the order detail; a null
                // result means it was not found.
                _orderDetail = ShoppingCartController.GetMainController().GetOrderDetail(_goodsType, _orderInfo.OrderNo, ref messageInfo);
                FormController.Instance.ControlInvoke(this, delegate
                   {
                       if (_orderDetail != null)
                       {
                           // _shoppingCartGoods is replaced only by a non-empty list; an empty or
                           // null list keeps the goods held before.
                           if (_orderDetail.ShoppingGoodsInfoList != null && _orderDetail.ShoppingGoodsInfoList.Count > 0)
                           {
                               _shoppingCartGoods = _orderDetail.ShoppingGoodsInfoList;
                           }
                           tbxlink.Text = _orderDetail.Linker;
                           tbxTel.Text = _orderDetail.LinkerTel;
                           lblPrice.Text = _orderDetail.OrderAmount;
                           // These three boxes are filled from the order, then InitialInvoiceUI
                           // overwrites them with the invoice's consignee phone, name and email.
                           tbxPhone.Text = _orderDetail.ConsigneeLinkerTel;
                           tbxContent.Text = _orderDetail.ConsigneeLinker;
                           tbxMail.Text = _orderDetail.Email;
                           // A null goods list counts as 0.
                           lblCount.Text = (_orderDetail.ShoppingGoodsInfoList?.Count ?? 0).ToString();
                           // _invoice keeps this same object so the invoice radio handlers write
                           // their InvoiceType into it.
                           _invoice = _orderDetail.InvoiceInfo;
                           InitialInvoiceUI(_orderDetail.InvoiceInfo);
                           // Runs after InitialInvoiceUI, so the order's consignee address
                           // replaces any invoice address that method may have set.
                           ctrlProvincesCities1.SetAddressValue(_orderDetail.ConsigneeAddress);
                           //加载销售协议

                           LoadSaleAgreement();
                           // Must come after InitialInvoiceUI, which enables rbPP and rbZP; this
                           // call disables them again along with the contact fields.
                           SetTextBoxNotUpdate();
                           // "00" checks the not-private button and any other non-empty value
                           // checks the private one; an empty value leaves both buttons as they
                           // were.
                           if (!string.IsNullOrEmpty(_orderDetail.IsPrivateEnterprise))
                           {
                               if (_orderDetail.IsPrivateEnterprise == "00")
                               {
                                   rbIsNotPrivate.Checked = true;
                                   rbIsPrivate.Checked = false;
                               }
                               else
                               {
                                   rbIsPrivate.Checked = true;
                                   rbIsNotPrivate.Checked = false;
                               }
                           }

                           
                           // A one-item list built from the order's own payment fields, so the
                           // pay-mode area shows only the mode stored on the order rather than a
                           // fetched list.
                           _payModeInfoList = new List<PayModeInfo>();
                           var vv = new PayModeInfo();
                           vv.PayType = _orderDetail.PayType;
                           vv.PayWay = _orderDetail.PayWay;
                           vv.PayMode = _orderDetail.PayMode;
                           vv.PayConfigId = _orderDetail.PayConfigId;
                           _newOrderNo = _orderDetail.OrderNo;
                           _payModeInfoList.Add(vv);
                           // InitializePayModeUI returns false when it finds no usable mode, and
                           // in several of those cases also closes the hosting form.
                           var result = InitializePayModeUI(_payModeInfoList);
                           if (result)
                           {
                               SetBtnEnable(true);
                           }
                           else
                           {
                               SetBtnEnable(false);
                           }
                           // This second SetBtnEnable call overrides the first, so the final
                           // button state requires both the pay-mode and goods results.
                           var result1 = InitializeGoodsUI(_orderDetail.ShoppingGoodsInfoList);
                           if (result && result1)
                           {
                               SetBtnEnable(true);
                           }
                           else
                           {
                               SetBtnEnable(false);
                           }

                           // Both invoice chooser labels are disabled so the invoice of an
                           // existing order cannot be changed.
                           lblChoiceInvoice2.Enabled = false;
                           lblChoiceInvoice.Enabled = false;
                       }
                       else
                       {
                           // Fallback text for a null detail when the controller gave no reason.
                           if (string.IsNullOrEmpty(messageInfo.MessageDesc))
                           {
                               messageInfo.MessageDesc = "未获取到订单信息！";
                           }
                            WELRITEC.FrmMessageBox.FrmMessage.ShowModal( messageInfo.MessageDesc);
                           LogHelper.WriteLog("结算界面——没有获取到订单信息！");
                           // "01" is the argument the handler receives whenever the order cannot
                           // be shown, also used by the catch below.
                           ReturnOrderOrShoppingCart?.Invoke("01");
                       }
                   });

            }
            catch (Exception ex)
            {
                // An exception from the fetch or from filling the screen is logged with its
                // message, shown, and leads back with the same "01" as a null detail.
                LogHelper.WriteLog("结算界面——没有获取到订单信息！" + ex.Message, ex);
                WELRITEC.FrmMessageBox.FrmMessage.ShowModal( "没有获取到订单信息!");
                ReturnOrderOrShoppingCart?.Invoke("01");
            }
            finally
            {
                // 关闭加载提示
                FormController.Instance.ControlInvoke(this, delegate
                   {
                       // Closes the overlay opened at the start of GetOrderDetail.
                       CtrlLoading.NewInstance(this).Hide();
                   });
            }
        }
        /// <summary>
        /// 加载销售协议：商品类型为 01 且配置了销售协议时，在支付按钮左侧显示协议按钮（新订单与已有订单）
        /// </summary>
        private void LoadSaleAgreement()
        {
            // With no sale agreement configured nothing happens, so any button added earlier stays
            // in place.
            if (Consts.Instance.HasSaleAgreement())
            {
                // Goods type "01" rebuilds the agreement button; "00" and every other type only
                // remove an existing one.
                if (_goodsType == "01")
                {

                    try
                    {

                        // The previous button is removed first so repeated loads do not stack
                        // several agreement buttons in panel10.
                        if (ctrlxsxy != null)
                        {
                            panel10.Controls.Remove(ctrlxsxy);
                        }
                        string pluginFoldPath = Path.GetDirectoryName(this.GetType().Assembly.Location);
                        // NewInstance lifetime gives a fresh plugin on each load, so the
                        // ReceviceMessage subscription below is made on the new object.
                        xsxyCtrl =
                            PluginsContainer.Resolve<IProjectDetailsT>("SalesAgreementbtn",
                                IOCConsts.LifeType.NewInstance);
                        // The plugin is used both as a Control for layout and through
                        // IProjectDetailsT for Init; if the cast fails, no button is added.
                        ctrlxsxy = xsxyCtrl as Control;
                        if (xsxyCtrl != null)
                        {
                            xsxyCtrl.ReceviceMessage += SaleAgreement_ReceviceMessage;
                        }
                        if (ctrlxsxy != null)
                        {
                            ctrlxsxy.Name = "SalesAgreementbtn";
                            // Places the button directly left of lbl1 at Y 6. Example: lbl1 at X
                            // 600 and a button 120 wide give X 480.
                            ctrlxsxy.Location = new Point(lbl1.Location.X - ctrlxsxy.Width, 6);
                            panel10.Controls.Add(ctrlxsxy);
                            SaleAgreementModel model = new SaleAgreementModel();
                            model.TenderNoNumber = "";
                            // Order number and goods type come from the fetched detail first, then
                            // from _orderInfo; each path reads the first goods line, so an empty
                            // list throws here and the catch only logs it, leaving Init uncalled.
                            if (_orderDetail != null)
                            {
                                model.OrderNo = _orderDetail.OrderNo;
                                model.GoodsType = _orderDetail.ShoppingGoodsInfoList[0].GoodsType;
                            }
                            else if (_orderInfo != null)
                            {
                                model.OrderNo = _orderInfo.OrderNo;
                                model.GoodsType = _orderInfo.ShoppingGoodsInfoList[0].GoodsType;

                            }
                            else
                            {
                                // 新订单（结算购物车或直接购买）：订单尚未生成
                                model.GoodsType = _goodsType;
                            }
                            model.StageIds = "";
                            xsxyCtrl.Init(model);
                            // Set only after the button is placed and Init returns without an
                            // exception.
                            canPayorder = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("初始化产品机服务销售协议失败", ex);
                    }
                }
                else if (_goodsType == "00")
                {
                    if (ctrlxsxy != null)
                    {
                        // Remove is guarded by Contains, so a button created earlier but already
                        // gone from panel10 causes no change.
                        if (panel10.Controls.Contains(ctrlxsxy))
                        {
                            panel10.Controls.Remove(ctrlxsxy);
                        }
                    }
                }
                else
                {
                    if (ctrlxsxy != null)
                    {
                        if (panel10.Controls.Contains(ctrlxsxy))
                        {
                            panel10.Controls.Remove(ctrlxsxy);
                        }
                    }
                }
            }
        }
        #endregion
        #region  支付方式选中事件
        /// <summary>
        /// 支付方式选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pi_Click(object sender, EventArgs e)
        {
            try
            {
                // The sender is an icon built in InitializePayModeUI; its parent is the wrapper
                // Panel, whose parent is the FlowLayoutPanel searched below.
                PictureBox pb = sender as PictureBox;
                if (pb != null)
                {
                    if (pb.Tag != null)
                    {
                        FlowLayoutPanel flp = pb.Parent.Parent as FlowLayoutPanel;
                        if (flp != null)
                        {
                            // Each child of the flow panel is cast to Panel and its first control
                            // is taken as the icon, matching the wrapper layout
                            // InitializePayModeUI builds.
                            foreach (Panel item2 in flp.Controls)
                            {
                                if (item2.Controls.Count > 0)
                                {
                                    PictureBox item = item2.Controls[0] as PictureBox;
                                    if (item != null)
                                    {
                                        PayModeNavi navi = item.Tag as PayModeNavi;
                                        // Icons are matched by Name: the clicked one gets its
                                        // selected image and its mode, way and PayConfigId go into
                                        // _currentPayMode; every other icon is reset to its
                                        // unselected image.
                                        if (item.Name == pb.Name)
                                        {
                                            pb.Image = navi.SelecteFuctionImage;
                                            _currentPayMode.PayMode = navi.PayMode;
                                            _currentPayMode.PayWay = navi.PayWay;
                                            // The wrapper panel's Tag holds the PayConfigId of the
                                            // PayModeInfo that produced this icon.
                                            _currentPayMode.PayConfigId = pb.Parent.Tag.ToString();
                                        }
                                        else
                                        {
                                            item.Image = navi.UnSelcteFuctionImage;
                                        }
                                    }

                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception while switching, such as a missing Tag, is shown and logged;
                // _currentPayMode may then be partly updated.
                WELRITEC.FrmMessageBox.FrmMessage.ShowModal( "获取支付方式失败！" + ex.Message);
                LogHelper.WriteLog("获取支付方式失败!没有获取到PayConfigId", ex);
            }
        }
        #endregion
        #region 初始化发票信息
        /// <summary>
        /// 初始化发票信息
        /// </summary>
        /// <param name="invoice"></param>
        private void InitialInvoiceUI(InvoiceInfo invoice)
        {
            // Switches to the detail layout: pnlInfo, the post-address panel and lblChoiceInvoice2
            // are shown, while lblChoiceInvoice and lblMore are hidden.
            lblChoiceInvoice.Visible = false;
            pnlInfo.Visible = true;
            lblChoiceInvoice2.Visible = true;
            lblMore.Visible = false;
            pnlPostAddress.Visible = true;
            tbxPhone.Text = invoice.ConsigneeMobilenum;
            tbxContent.Text = invoice.ConsigneeName;
            tbxMail.Text = invoice.ConsigneeEmail;
            lblTitle.Text = @"发票抬头：" + invoice.InvoiceTitle;
            // The tax label starts 12 px right of the title label, so its place depends on the
            // title's width.
            lblTaxNo.Location = new Point(lblTitle.Left + lblTitle.Width + 12, lblTaxNo.Location.Y);
            lblTaxNo.Text = @"纳税人识别号：" + invoice.TaxNo;
            // The panel is sized to whichever right edge is further. Example: tax label Left 300,
            // Width 200 (edge 500) against an lblZPInfo edge of 450 gives width 500 + 12 + 34 =
            // 546.
            if (lblTaxNo.Left + lblTaxNo.Width > lblZPInfo.Left + lblZPInfo.Width)
            {
                pnlInfo.Width = lblTaxNo.Left + lblTaxNo.Width + 12 + 34;
            }
            else
            {
                pnlInfo.Width = lblZPInfo.Left + lblZPInfo.Width + 13;
            }
            // lblMore sits 20 px past the panel's right side, taking the panel as starting at X
            // 16; with width 546 that is X 582, and lblChoiceInvoice2 follows 20 px after lblMore.
            lblMore.Location = new Point(16 + pnlInfo.Width + 20, lblMore.Location.Y);
            lblChoiceInvoice2.Location = new Point(lblMore.Location.X + lblMore.Width + 20, lblChoiceInvoice2.Location.Y);
            lblTitle2.Text = @"发票抬头：" + invoice.InvoiceTitle;
            lblTaxNo2.Text = @"纳税人识别号：" + invoice.TaxNo;

			// With this setting on, address and phone share one label; the phone label is hidden
			// and the account label moves into its place to close the gap.
			if (Consts.Instance.GetAppSettingsAddressPhone())
			{
				lblRegisteTel.Visible = false;
				lblAddress.Text = @"注册地址：" + invoice.TaxPayerAddr + invoice.TaxPayerTel;
				lblAccount.Location = new Point(lblRegisteTel.Location.X, lblRegisteTel.Location.Y);
			}
			else 
			{
				lblAddress.Text = @"注册地址：" + invoice.TaxPayerAddr;
				lblRegisteTel.Text = @"注册电话：" + invoice.TaxPayerTel;
			}

            lblBank.Text = @"开户银行：" + invoice.BankName;
            lblAccount.Text = @"银行账号：" + invoice.BankAccount;
            // The invoice's consignee address is shown only when this setting is on.
            if (Consts.Instance.GetAppSettingsIsBringOutAddress())
            {
                ctrlProvincesCities1.SetAddressValue(invoice.ConsigneeAddress);
            }
            // PP checks rbPP; ZP and ZPZZ both check rbZP; any other type unchecks rbZP and leaves
            // rbPP unchanged. Both buttons are enabled in every branch, and changing Checked
            // raises the handlers that write _invoice.InvoiceType.
            if (invoice.InvoiceType == Consts.InvoiceType_PP)
            {
                rbPP.Enabled = true;
                rbZP.Enabled = true;
                rbPP.Checked = true;
                rbZP.Checked = false;
                pnlPostAddress.Visible = true;
            }
            else if (invoice.InvoiceType == Consts.InvoiceType_ZP)
            {
                rbPP.Enabled = true;
                rbZP.Enabled = true;
                rbPP.Checked = false;
                rbZP.Checked = true;
                pnlPostAddress.Visible = true;
            }
            else if (invoice.InvoiceType == Consts.InvoiceType_ZPZZ)
            {
                rbPP.Enabled = true;
                rbZP.Enabled = true;
                rbPP.Checked = false;
                rbZP.Checked = true;
                pnlPostAddress.Visible = true;
            }
            else
            {
                rbPP.Enabled = true;
                rbZP.Enabled = true;
                rbZP.Checked = false;
                pnlPostAddress.Visible = true;
            }
        }
        #endregion
        #region 新建发票
        /// <summary>
        /// 新建发票
        /// </summary>
        /// <param name="invoice"></param>
        void NewInvoiceUI(InvoiceInfo invoice)
        {
            // Fills the third label set; the tax label is placed 36 px past the title's width
            // rather than relative to its Left.
            lblTitle3.Text = @"发票抬头：" + invoice.InvoiceTitle;
            lblTaxNo3.Location = new Point(lblTitle3.Width + 36, lblTaxNo3.Location.Y);
            lblTaxNo3.Text = @"纳税人识别号：" + invoice.TaxNo;
            lblTitle3.Text = @"发票抬头：" + invoice.InvoiceTitle;
            lblTaxNo3.Text = @"纳税人识别号：" + invoice.TaxNo;
			// Same address-and-phone merge as in InitialInvoiceUI, applied to the third label set.
			if (Consts.Instance.GetAppSettingsAddressPhone())
			{
				lblRegisteTel3.Visible = false;
				lblAddress3.Text = @"注册地址：" + invoice.TaxPayerAddr + invoice.TaxPayerTel;
				lblAccount3.Location = new Point(lblRegisteTel3.Location.X, lblRegisteTel3.Location.Y);
			}
			else
			{
				lblAddress3.Text = @"注册地址：" + invoice.TaxPayerAddr;
				lblRegisteTel3.Text = @"注册电话：" + invoice.TaxPayerTel;
			}
            lblBank3.Text = @"开户银行：" + invoice.BankName;
            lblAccount3.Text = @"银行账号：" + invoice.BankAccount;
            // A PP invoice locks both radio buttons with rbPP checked; any other type enables them
            // and checks rbZP.
            if (invoice.InvoiceType == Consts.InvoiceType_PP)
            {
                rbPP.Enabled = false;
                rbZP.Enabled = false;
                rbPP.Checked = true;
                rbZP.Checked = false;
                pnlPostAddress.Visible = true;
            }
            else
            {
                rbPP.Enabled = true;
                rbZP.Enabled = true;
                rbZP.Checked = true;
                pnlPostAddress.Visible = true;
            }
            // Width follows lblZPInfo's right edge plus 13; the height is kept.
            pnlInfo.Size = new Size(lblZPInfo.Location.X + lblZPInfo.Width+13,  pnlInfo.Height);
        }
        #endregion
        #region 设置文本框属性
        /// <summary>
        /// 设置文本框属性
        /// </summary>
        void SetTextBoxNotUpdate()
        {
            // Locks the contact, enterprise, invoice-type and address inputs of an existing order.
            FormController.Instance.ControlInvoke(this, delegate
            {
                rbIsNotPrivate.Enabled = false;
                rbIsPrivate.Enabled = false;
                tbxPhone.Enabled = false;
                tbxContent.Enabled = false;
                tbxMail.Enabled = false;
                tbxlink.Enabled = false;
                tbxTel.Enabled = false;
                rbPP.Enabled = false;
                rbZP.Enabled = false;
                ctrlProvincesCities1.Enabled = false;
            });
        }
        /// <summary>
        /// 设置文本框属性
        /// </summary>
        void SetTextBoxEnable()
        {
            // Unlike the lock above, rbPP and rbZP are not re-enabled here; their state is left to
            // the invoice methods.
            FormController.Instance.ControlInvoke(this, delegate
            {
                rbIsNotPrivate.Enabled = true;
                rbIsPrivate.Enabled = true;
                tbxPhone.Enabled = true;
                tbxContent.Enabled = true;
                tbxMail.Enabled = true;
                tbxlink.Enabled = true;
                tbxTel.Enabled = true;
                ctrlProvincesCities1.Enabled = true;
            });
        }
        #endregion
        #region 单位发票-增值税专票、普通发票
        /// <summary>
        /// 单位发票-增值税专票、普通发票
        /// 增值税专票
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbPP_CheckedChanged(object sender, EventArgs e)
        {
            // The partner handler is detached while rbZP is set, so that change does not run
            // rbZP_CheckedChanged, which would set rbPP back and write "01"; this keeps the pair
            // exclusive without a handler loop.
            rbZP.CheckedChanged -= new System.EventHandler(this.rbZP_CheckedChanged);
            rbZP.Checked = !rbPP.Checked;
            rbZP.CheckedChanged += new System.EventHandler(this.rbZP_CheckedChanged);
            // "00" is written only when rbPP became checked; an uncheck leaves the type as it was.
            if (rbPP.Checked)
            {
                _invoice.InvoiceType = "00";
            }
        }
        /// <summary>
        /// 单位发票-增值税专票、普通发票
        /// 普通发票
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbZP_CheckedChanged(object sender, EventArgs e)
        {
            // Same detach-set-reattach pattern as rbPP_CheckedChanged, keeping the two buttons
            // opposite without re-entering this handler.
            rbPP.CheckedChanged -= new System.EventHandler(this.rbPP_CheckedChanged);
            rbPP.Checked = !rbZP.Checked;
            rbPP.CheckedChanged += new System.EventHandler(this.rbPP_CheckedChanged);
            if (rbZP.Checked)
            {
                pnlPostAddress.Visible = true;
            }
            // Unlike rbPP's handler, "01" is written whether rbZP became checked or unchecked.
            _invoice.InvoiceType = "01";
        }
        #endregion
        #region 初始化商品列表
        /// <summary>
        /// 初始化商品列表
        /// </summary>
        private bool InitializeGoodsUI(List<ShoppingCartGoods> goodsList)
        {
            try
            {
                // A null or empty list draws nothing, keeps the existing rows and still returns
                // true.
                if (goodsList?.Count > 0)
                {
                    Dictionary<string, List<ShoppingCartGoods>> dic = new Dictionary<string, List<ShoppingCartGoods>>();
                    foreach (ShoppingCartGoods item in goodsList)
                    {

                        // Lines are grouped by TenderId so each tender gets one group control; a
                        // null TenderId makes the dictionary throw, and the catch turns that into
                        // false.
                        if (!dic.ContainsKey(item.TenderId))
                        {
                            var goods = new List<ShoppingCartGoods>();
                            goods.Add(item);
                            dic.Add(item.TenderId, goods);
                        }
                        else
                        {
                            dic[item.TenderId].Add(item);
                        }
                    }

                    FormController.Instance.ControlInvoke(this, delegate
                    {
                        // Earlier groups are cleared so a reload does not add rows twice.
                        pnlMain.Controls.Clear();
                        int height = 0;//行控件的总高度
                        foreach (string tenderId in dic.Keys)
                        {
                            CtrlShoppingCartGoodsGroup ui = new CtrlShoppingCartGoodsGroup(dic[tenderId],false);
                            ui.Dock = DockStyle.Top;
                            pnlMain.Controls.Add(ui);
                            height += ui.Height;
                        }

                        // When the groups are taller than pnlMain, the outer panel's minimum
                        // height grows to fit them. Example: three groups of 150 (450) against
                        // pnlMain 300 and panel9 60 give a minimum height of 520.
                        if (height> pnlMain.Height)
                        {
                            pnlMain4.MinimumSize = new Size(0, height + panel9.Height+10);
                        }

                    });
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                WELRITEC.FrmMessageBox.FrmMessage.ShowModal( "初始化商品信息失败！" + ex.Message);
                // A failure is shown and returned as false, which GetOrderDetail combines with the
                // pay-mode result before enabling the buttons.
                return false;
            }
        }
        #endregion
        #region 初始化支付方式列表
        /// <summary>
        /// 初始化支付方式列表
        /// </summary>
        private void GetPayModeListAndInitiaPayModeUI()
        {
            FormController.Instance.ControlInvoke(this, delegate
            {
                CtrlLoading.NewInstance(this).ShowLoading("正在获取支付方式...");
            });

            try
            {
                messageInfo = new MessageInfo();

                // The list depends on _stageIds and _goodsType, which must be set before this
                // call; the controller reports problems through messageInfo.
                _payModeInfoList = ShoppingCartController.GetMainController().GetPayModeInfoList(_stageIds, _goodsType, ref messageInfo);
                // 绑定支付方式
                bool initializePayModeUIResult = false;
                // The UI build runs inside ControlInvoke, and its result is passed out through a
                // captured local so SetBtnEnable can run afterwards.
                FormController.Instance.ControlInvoke(this, delegate
                {
                    initializePayModeUIResult = InitializePayModeUI(_payModeInfoList);
                });

                SetBtnEnable(initializePayModeUIResult);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("结算界面——获取支付类型失败！" + ex.Message, ex);
                FormController.Instance.ControlInvoke(this, delegate
                {
                    // Errors here show the network warning control instead of the modal message
                    // box used elsewhere.
                    WELRITEC.FormBase.Controls.CtrlNetWarn.MessageShow(this, "获取支付类型失败！", MessageBoxButtons.OK);
                });
            }
            finally
            {
                // 关闭加载提示
                FormController.Instance.ControlInvoke(this, delegate
                {
                    CtrlLoading.NewInstance(this).Hide();
                });
            }

        }
        /// <summary>
        /// 初始化支付方式列表
        /// </summary>
        /// <param name="payModeInfoList"></param>
        private bool InitializePayModeUI(List<PayModeInfo> payModeInfoList)
        {
            try
            {
                // Old icons are cleared first so a second call does not add duplicates.
                FormController.Instance.ControlInvoke(this, delegate {
                    flpShowPayMode.Controls.Clear();
                });

                // Rejects a null or empty list, or one where no entry has a PayMode and none has
                // PayType "02". Example: a single {PayType "01", PayMode ""} is rejected, while
                // {PayType "02", PayMode ""} passes. The hosting form is closed when there is one.
                if (payModeInfoList == null || payModeInfoList.Count == 0 || (payModeInfoList.Find(x => !string.IsNullOrEmpty(x.PayMode)) == null && payModeInfoList.Find(x => x.PayType == "02") == null))
                {
                    lblTip.Visible = true;
                    WELRITEC.FrmMessageBox.FrmMessage.ShowModal("未获取到支付方式！");
                    Parent?.FindForm()?.Close();
                    return false;
                }
                // A new object on each call discards any earlier selection; pi_Click and the
                // first-icon preselection below write into it.
                _currentPayMode = new PayModeInfo();
                // The setting is compared case-insensitively with "false" to hide the online
                // payment area.
                if (Consts.Instance.GetAppSettingsIsShowOnlinePayment().ToLower() == "false")//隐藏线上支付
                {
                    pnlMain2.Visible = false;
                }
                else
                {
                    pnlMain2.Visible = true;
                }
                this.panel12.Visible = true;
                // A PayType "02" entry takes priority over online modes; the first entry with
                // PayMode "06" becomes the current mode and hides both payment panels, otherwise
                // _currentPayMode stays empty. The result is true either way.
                var contractPayMode = payModeInfoList.Find(x => x.PayType == "02");
                if (contractPayMode != null)// 有合同统付
                {
                    foreach (var item in payModeInfoList)
                    {
                        if (!string.IsNullOrEmpty(item.PayMode) && item.PayMode == "06")
                        {
                            this.pnlMain2.Visible = false;
                            panel12.Visible = false;
                            _currentPayMode = item;
                            break;
                        }
                    }
                    SetReplysStyle();
                    return true;
                }

                var onlinePayMode = payModeInfoList.Find(x => x.PayType == "01");//有线上支付

                if (onlinePayMode != null)
                {
                    bool isFist = false;
                    SetOnLineStyle();
                    // The icon template sits under Template\ShoppingCart next to this assembly and
                    // is read with root name "pamentTypeNaviList".
                    var plugConfigFilePath = Path.Combine(Path.GetDirectoryName(this.GetType().Assembly.Location), "Template\\ShoppingCart\\paymentType.xml");
                    if (File.Exists(plugConfigFilePath))
                    {
                        var payModenavi = XmlSerializerHelper.DeserializerFromFile<List<PayModeNavi>>(plugConfigFilePath, "pamentTypeNaviList");

                        if (payModenavi?.Count > 0)
                        {
                            List<Panel> hmlList = new List<Panel>();
                            // For each pay mode, only the first template entry with the same
                            // PayMode is used, since the break below ends the inner search.
                            for (int i = 0; i < payModeInfoList.Count; i++)
                            {
                                foreach (var item in payModenavi)
                                {
                                    // With a NaviList, one icon per sub-entry, named by
                                    // PluginName; a later icon with the same PluginName replaces
                                    // the earlier one and moves to the end. Example: modes with
                                    // PayConfigId 1 and 2 both listing plugin X leave one X icon,
                                    // tagged 2.
                                    if (payModeInfoList[i].PayMode == item.PayMode)
                                    {
                                        if (item.NaviList?.Count > 0)
                                        {
                                            for (int j = 0; j < item.NaviList.Count; j++)
                                            {
                                                Panel panelEx = new Panel();
                                                panelEx.BorderStyle = System.Windows.Forms.BorderStyle.None;
                                                panelEx.AutoSize = true;
                                                PictureBox pic2 = new PictureBox();
                                                pic2.SizeMode = PictureBoxSizeMode.AutoSize;
                                                pic2.Name = item.NaviList[j].PluginName;
                                                pic2.Image = item.NaviList[j].UnSelcteFuctionImage;
                                                pic2.Tag = item.NaviList[j];
                                                panelEx.Name = item.NaviList[j].PluginName;
                                                panelEx.Tag = payModeInfoList[i].PayConfigId;
                                                if (hmlList.Find(x => x.Name == panelEx.Name) != null)
                                                {
                                                    hmlList.Remove(hmlList.Find(x => x.Name == panelEx.Name));
                                                }
                                                panelEx.Controls.Add(pic2);
                                                hmlList.Add(panelEx);
                                                pic2.Click += new System.EventHandler(this.pi_Click);
                                                pic2.Visible = true;
                                            }
                                        }
                                        else
                                        {
                                            // Without a NaviList, the template entry itself is the
                                            // icon; these panels keep an empty Name, so once one
                                            // unnamed panel is listed, later ones are not added.
                                            Panel panelEx = new Panel();
                                            panelEx.BorderStyle = System.Windows.Forms.BorderStyle.None;
                                            panelEx.AutoSize = true;
                                            PictureBox pic2 = new PictureBox();
                                            pic2.SizeMode = PictureBoxSizeMode.AutoSize;
                                            pic2.Image = item.UnSelcteFuctionImage;
                                            pic2.Tag = item;
                                            panelEx.Tag = payModeInfoList[i].PayConfigId;
                                            panelEx.Controls.Add(pic2);
                                            if (hmlList.Find(x => x.Name == panelEx.Name) == null)
                                            {
                                                hmlList.Add(panelEx);
                                                pic2.Click += new System.EventHandler(this.pi_Click);
                                                pic2.Visible = true;
                                            }
                                        }
                                        break;
                                    }
                                }
                            }
                            // The first panel is preselected: its selected image is shown and its
                            // mode, way and PayConfigId are copied into _currentPayMode before all
                            // panels are added. With no panels, a message is shown, the form
                            // closed and false returned.
                            if (hmlList.Count > 0)
                            {
                                isFist = true;
                                (hmlList[0].Controls[0] as PictureBox).Image = (hmlList[0].Controls[0].Tag as PayModeNavi).SelecteFuctionImage;
                                _currentPayMode.PayMode = (hmlList[0].Controls[0].Tag as PayModeNavi).PayMode;
                                _currentPayMode.PayWay = (hmlList[0].Controls[0].Tag as PayModeNavi).PayWay;
                                _currentPayMode.PayConfigId = hmlList[0].Tag.ToString();
                                flpShowPayMode.Controls.AddRange(hmlList.ToArray());
                                flpShowPayMode.VerticalScroll.Maximum = 0;
                                flpShowPayMode.AutoScrollPosition =new Point(flplBottomAttachmentList.HorizontalScroll.Maximum,flplBottomAttachmentList.VerticalScroll.Maximum);
                            }
                            else
                            {
                                WELRITEC.FrmMessageBox.FrmMessage.ShowModal("支付方式未配置，请重新安装管家后重试！");
                                LogHelper.WriteLog("订单中心——配置支付方式图片xml中未匹配此支付方式！");
                                Parent?.FindForm()?.Close();
                                return false;
                            }


                            if (hmlList.Count > 0)
                            {
                                isFist = true;
                                (hmlList[0].Controls[0] as PictureBox).Image = (hmlList[0].Controls[0].Tag as PayModeNavi).SelecteFuctionImage;
                                _currentPayMode.PayMode = (hmlList[0].Controls[0].Tag as PayModeNavi).PayMode;
                                _currentPayMode.PayWay = (hmlList[0].Controls[0].Tag as PayModeNavi).PayWay;
                                _currentPayMode.PayConfigId = hmlList[0].Tag.ToString();
                                flpShowPayMode.Controls.AddRange(hmlList.ToArray());
                                flpShowPayMode.VerticalScroll.Maximum = 0;
                                flpShowPayMode.AutoScrollPosition =   new Point(flplBottomAttachmentList.HorizontalScroll.Maximum,flplBottomAttachmentList.VerticalScroll.Maximum);
                                return true;
                            }
                            else
                            {
                                WELRITEC.FrmMessageBox.FrmMessage.ShowModal("支付方式未配置，请重新安装管家后重试！");
                                LogHelper.WriteLog("订单中心——配置支付方式图片xml中未匹配此支付方式！");
                                Parent?.FindForm()?.Close();
                            }
                        }
                        // Reached when the template yields no entries: true is returned with no
                        // icons shown and _currentPayMode left empty.
                        return true;
                    }
                    else
                    {
                         // A missing template file returns false without closing the form, unlike
                         // the other failure paths here.
                         WELRITEC.FrmMessageBox.FrmMessage.ShowModal("支付方式未配置，请重新安装管家后重试！");
                        LogHelper.WriteLog("订单中心——没有配置支付方式图片xml！");
                        return false;
                    }

                }
                else
                {
                    // Neither contract nor online modes: a PayType "06" entry shows lblTip as a
                    // text label inside the flow panel instead of icons.
                    var cc = payModeInfoList.Find(x => x.PayType == "06");
                    if (cc != null)//模块支付（资金池）
                    {
                        FormController.Instance.ControlInvoke(this, delegate {
                            lblTip.Visible = true;
                            // Centres the label vertically. Example: panelPayMode height 80 and
                            // label height 20 give Y 30.
                            lblTip.Location = new Point(20, (panelPayMode.Height - lblTip.Height) / 2);
                            lblTip.Text = "资金池支付";

                            flpShowPayMode.Controls.Add(lblTip);
                        });
                        return true;
                    }


                    WELRITEC.FrmMessageBox.FrmMessage.ShowModal("未获取到支付方式！");
                    LogHelper.WriteLog("订单中心——未获取到支付方式！");
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception while building the modes is shown with its message, logged and
                // returned as false.
                WELRITEC.FrmMessageBox.FrmMessage.ShowModal("未获取到支付方式！"+ex.Message);
                LogHelper.WriteLog("获取支付方式失败！", ex);
                return false;
            }
        }
        #endregion
    }
}
