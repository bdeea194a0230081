/*
 * Drives the payment step of an order: checking the form, working out any account-balance
 * shortfall per fee type, and either starting a top-up payment in a browser or creating the order
 * on a background thread. lblPay_Click is the entry point; it resets the shared _amounts and
 * _goodsTypes strings, fills them with comma-separated "code-amount" shortfalls, and hands them to
 * CtrlTopUp_ChargingClicked or GotoCharging when the user agrees to top up. After a top-up,
 * Instance_ChargingFinished runs lblPay_Click again, so the balance is checked once more before an
 * order is created. SetEnabled locks the form while work is pending and unlocks it on each early
 * exit, leaving the top-up panel usable.
 */
using WELRITEC.BiddingProject.BLL;
using WELRITEC.CommonMessage;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ShoppingCartAndOrderService;
using WELRITEC.FormBase.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;

using Comm.Library.Log;
using System.Diagnostics;
using System.Threading;
using WELRITEC.Membership;
using WELRITEC.ShoppingCartAndOrder.Model;
using WELRITEC.FormBase.Controls.ProvincesCities;
using WELRITEC.CommonService;
using WELRITEC.ShoppingCarAndOrderService.Model;
using WELRITEC.FrmMessageBox;
using WELRITEC.InvoiceService.Model;
using WELRITEC.ProjectDetailsPlugin;

namespace WELRITEC.ShoppingCartAndOrder
{
    public partial class CtrlPayInfo : UserControl
    {
        /// <summary>
        /// Sends a top-up request for the current cart and opens the returned payment page. The
        /// form is validated first unless automaticBuyBidingDocument is set. It reads _goodsTypes
        /// and _amounts, so lblPay_Click must fill them before this runs.
        /// </summary>
        private void CtrlTopUp_ChargingClicked()
        {
            if (!automaticBuyBidingDocument)
            {
                if (!JugeData())
                {
                    return;
                }
            }
            // Replaced here so the out argument of Charging fills a fresh object rather than a
            // message left over from an earlier call.
            messageInfo = new MessageInfo();
            // Every cart item is wrapped in Model.OrderGoodsInfo and the list is sent to the
            // charging service as a single JSON string.
            List<Model.OrderGoodsInfo> orderGoodsList = new List<Model.OrderGoodsInfo>();
            foreach (ShoppingCartGoods good in _shoppingCartGoods)
            {
                orderGoodsList.Add(new Model.OrderGoodsInfo(good));
            }
            string orderGoodsJSON = JsonConvert.SerializeObject(orderGoodsList);

            Model.ChargingInfo result;
            // When invoices are not managed, all six invoice arguments and the private flag go out
            // as empty strings. Otherwise they are read from the invoice controls.
            if (Consts.Instance.NeedNotInvoiceManager())
            {
                result = Controller.ChargingController.Instance.Charging(tbxlink.Text.Trim(), tbxTel.Text.Trim(), _currentPayMode.PayMode, "", "", "", "", "", "", orderGoodsJSON, _newOrderNo, "01", "",
                    _goodsTypes, _currentPayMode.PayConfigId, _currentPayMode.PayWay, _amounts, Consts.Instance._tenderNoNumber, out messageInfo);
            }
            else
            {
                string invoiceType = string.Empty;
                // Only the ZP and PP invoice types exist here: any state other than rbZP checked
                // sends the PP type.
                if (rbZP.Checked)
                {
                    invoiceType = Consts.InvoiceType_ZP;
                }
                else
                {
                    invoiceType = Consts.InvoiceType_PP;
                }
                // "01" when rbIsPrivate is checked, "00" when rbIsNotPrivate is checked, and an
                // empty string when neither is checked.
                string isPrivate = "";
                if (rbIsPrivate.Checked)
                    isPrivate = "01";
                if (rbIsNotPrivate.Checked)
                    isPrivate = "00";
                //收发票地址
                string reci_addr = ctrlProvincesCities1.GetAddressValue();

                result = Controller.ChargingController.Instance.Charging(tbxlink.Text.Trim(), tbxTel.Text.Trim(), _currentPayMode.PayMode, _invoice.InvoiceId, invoiceType, tbxContent.Text.Trim(), tbxPhone.Text.Trim(), reci_addr, tbxMail.Text.Trim(), orderGoodsJSON, _newOrderNo, "01", isPrivate,
                    _goodsTypes, _currentPayMode.PayConfigId, _currentPayMode.PayWay, _amounts, Consts.Instance._tenderNoNumber, out messageInfo);
            }

            // Without a payment URL, whether the result is null or its URL is empty, the else
            // branch below runs: the service message is shown and the form is reset.
            if (result != null && !string.IsNullOrEmpty(result.WebPayUrl))
            {
                // The order description is URL-encoded; the other query values are codes appended
                // as they are.
                string url =result.WebPayUrl + "&accessToken=" + Membership.Membership.GetIMemberShip().LoginAccount.AccessToken
                    + "&payMode=" + _currentPayMode.PayMode
                    + "&payWay=" + _currentPayMode.PayWay
                    + "&orderNo=" + result.OrderNo
                    + "&payConfigId=" + _currentPayMode.PayConfigId
                    + "&orderId=" + result.OrderId
                    + "&orderDescribe=" + Uri.EscapeDataString(result.OrderDescribe ?? "")
                    + "&productId=" + result.OrderId
                    + "&orgCode=" + result.OrgCode;
                // Blocks the calling thread for two seconds before the payment page is launched.
                Thread.Sleep(2000);
                // The URL goes to the bundled payment browser under the application's utils
                // folder, or, if the app setting says not to use it, straight to the shell.
                if (Consts.Instance.GetAppSettingsUseCef())
                {
                    //使用cef
                    try
                    {
                        string filePath = Application.StartupPath + "\\utils\\welritec_plugins\\welritec_order_browser\\WELRITEC.Pay.Browser.Cf.exe";
                        Process.Start(filePath, url);
                    }
                    catch (Exception ep)
                    {
                        // If the bundled browser cannot be started, for example because the exe is
                        // missing, the URL goes to the shell's default handler instead and the
                        // failure is logged. An exception from this fallback call is not caught
                        // here.
                        Process.Start(url);
                        LogHelper.WriteLog("支付界面-使用cef失败", ep);
                    }
                }
                else
                {
                    Process.Start(url);
                }

            }
            else
            {
                // An empty or missing message shows no dialog, but the form is still re-enabled
                // and the top-up panel hidden.
                if (messageInfo != null && !string.IsNullOrEmpty(messageInfo.MessageDesc))
                {
                    FrmMessage.ShowModal(messageInfo.MessageDesc);
                }
                SetEnabled(true);
                CtrlTopUp.Instance.Hide();
            }
        }

        /// <summary>
        /// Handler for a top-up that did not go ahead: it only unlocks the form again.
        /// </summary>
        private void Instance_ChargingDisabled()
        {
            SetEnabled(true);
        }

        /// <summary>
        /// Runs after a top-up completes. It replays the pay click so the balance is checked again
        /// and, if it now covers every fee, the order is created.
        /// </summary>
        public void Instance_ChargingFinished()
        {
            lblPay_Click(lblPay, new EventArgs());
        }  

        /// <summary>
        /// Main pay action. It validates, computes the shortfall per fee type, and then asks for a
        /// top-up, shows a verification-code dialog or starts order creation. Every path that stops
        /// early calls SetEnabled(true), while the paths that start order creation or show the
        /// dialog leave the form disabled here. Any exception, including a malformed amount entry,
        /// lands in the catch below.
        /// </summary>
        private void lblPay_Click(object sender, EventArgs e)
        {
            try
            {
                // Cleared on each click so that shortfalls from an earlier attempt are not
                // appended a second time.
                _amounts = "";
                _goodsTypes = "";
                SetEnabled(false);
                // hasCheckData lets a caller skip JugeData when the data has already been checked.
                if (hasCheckData || JugeData())
                {
                    if (!Consts.Instance.NeedNotInvoiceManager())
                    {
                        WriteTxtContent();
                    }

                    // Pay mode "01" requires a selected pay mode with both PayConfigId and PayMode
                    // set.
                    if (pMode == "01")
                    {
                        if (_currentPayMode == null || string.IsNullOrEmpty(_currentPayMode.PayConfigId)
                            || string.IsNullOrEmpty(_currentPayMode.PayMode))
                        {
                            FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("qingxuanzezhifufangshi", "请选择支付方式！"));
                            SetEnabled(true);
                            return;
                        }
                    }

                    // The balance check runs only when the charging feature is enabled in the app
                    // settings; otherwise the code goes straight to order creation.
                    if (Consts.Instance.GetAppSettingsHasCharging())
                    {
                        decimal balance = 0;
                        messageInfo = new MessageInfo();
                        // Returns balances as comma-separated "code-amount" entries, where 00 is
                        // the bid amount, 01 the service fee and 02 the margin.
                        string amountListStr = Controller.ChargingController.Instance.GetAmount(out messageInfo);
                        // An empty balance string means nothing is available, so the whole of each
                        // positive fee is a shortfall. Example: bid 100, service fee 0, margin 50
                        // gives _goodsTypes "00,02" and _amounts "00-100,02-50".
                        if (string.IsNullOrEmpty(amountListStr))
                        {//这里开始生成账户余额
                            string gt = "";
                            if (_bidAmount > 0)
                            {
                                gt += "00";
                                _amounts += "00-" + _bidAmount.ToString();
                            }
                            if (_serviceFeeAmount > 0)
                            {
                                // A comma goes in only when something is already present, so the
                                // lists never start with a separator.
                                if (!string.IsNullOrEmpty(gt))
                                {
                                    gt += ",";
                                    _amounts += ",";
                                }
                                gt += "01";
                                _amounts += "01-" + _serviceFeeAmount.ToString();
                            }
                            if (_marginAmount > 0)
                            {
                                if (!string.IsNullOrEmpty(gt))
                                {
                                    gt += ",";
                                    _amounts += ",";
                                }
                                gt += "02";
                                _amounts += "02-" + _marginAmount.ToString();
                            }
                            _goodsTypes = gt;

                            // Yes starts a top-up: directly when automaticBuyBidingDocument is
                            // set, or else through GotoCharging with the goods amount. No unlocks
                            // the form. Either way the click ends here.
                            if (DialogResult.Yes == FrmMessage.Show(Consts.GetLangHelperInstance().GetValueByKey("yuebuzuwufazhifushifoulijichongzhi", "余额不足,无法支付,是否立即充值?"),
                                                   Consts.GetLangHelperInstance().GetValueByKey("tishi", "提示"), FrmMessageType.YesNo))
                            {
                                if (automaticBuyBidingDocument)
                                {
                                    CtrlTopUp_ChargingClicked();
                                }
                                else
                                {
                                    GotoCharging(_goodsAmount);
                                }
                            }
                            else
                            {
                                 SetEnabled(true);
                            }
                            return;
                        }
                        decimal lastAmount = 0;
                        string[] amountList = amountListStr.Split(new char[] { ',' });
                        foreach (string am in amountList)
                        {
                            // Any entry containing "--" stops the click with a message about the
                            // winning-bid service fee and unlocks the form.
                            if (am.Contains("--"))
                            { //如果有投标方包含--的情况则停止交易
                                FrmMessage.Show(Consts.GetLangHelperInstance().GetValueByKey("shengchengdingdanshibaiqingjianchazhongbiaofuwufei", "生成订单失败，请检查中标服务费是否缴纳，如未缴纳请您及时充值！"), Consts.GetLangHelperInstance().GetValueByKey("tishi", "提示"), FrmMessageType.OK);
                                SetEnabled(true);
                                return;
                            }
                            // Each entry is split on '-': part 0 is the fee code and part 1 is the
                            // balance. An entry without a '-' or with a non-numeric amount throws
                            // and lands in the catch block.
                            if (am.Split(new char[] { '-' })[0] == "00")
                            {
                                // Balance minus the amount needed. Example: "00-30" with a bid
                                // amount of 100 gives -70, so "00-70" is appended. A balance of
                                // 100 or more gives nothing.
                                lastAmount = Convert.ToDecimal(am.Split(new char[] { '-' })[1]) - Convert.ToDecimal(_bidAmount);
                                if (lastAmount < 0)
                                {
                                    if (_bidAmount > 0)
                                    {
                                        _goodsTypes += "00";
                                        _amounts += "00-" + Math.Abs(lastAmount).ToString();
                                        balance = lastAmount;
                                    }
                                }
                            }
                            else if (am.Split(new char[] { '-' })[0] == "01")
                            {
                                // Same calculation for the service fee. A separator is added when
                                // a shortfall is already listed.
                                lastAmount = Convert.ToDecimal(am.Split(new char[] { '-' })[1]) - Convert.ToDecimal(_serviceFeeAmount);
                                if (lastAmount < 0)
                                {
                                    if (_serviceFeeAmount > 0)
                                    {
                                        if (!string.IsNullOrEmpty(_goodsTypes))
                                        {
                                            _goodsTypes += ",";
                                            _amounts += ",";
                                        }
                                        _goodsTypes += "01";
                                        _amounts += "01-" + Math.Abs(lastAmount).ToString();
                                    }
                                }
                            }
                            else if (am.Split(new char[] { '-' })[0] == "02")
                            {
                                // Same calculation for the margin. Example: "02-20" with a margin
                                // of 50 appends "02-30".
                                lastAmount = Convert.ToDecimal(am.Split(new char[] { '-' })[1]) - Convert.ToDecimal(_marginAmount);
                                if (lastAmount < 0)
                                {
                                    if (_marginAmount > 0)
                                    {
                                        if (!string.IsNullOrEmpty(_goodsTypes))
                                        {
                                            _goodsTypes += ",";
                                            _amounts += ",";
                                        }
                                        _goodsTypes += "02";
                                        _amounts += "02-" + Math.Abs(lastAmount).ToString();
                                    }
                                }
                            }

                        }
                        // At least one shortfall was found, so the same top-up prompt as above is
                        // shown, and the click ends whatever the answer.
                        if (!string.IsNullOrEmpty(_goodsTypes) && !string.IsNullOrEmpty(_amounts))
                        {
                            if (DialogResult.Yes == FrmMessage.Show(Consts.GetLangHelperInstance().GetValueByKey("yuebuzuwufazhifushifoulijichongzhi", "余额不足,无法支付,是否立即充值?"),
                                                 Consts.GetLangHelperInstance().GetValueByKey("tishi", "提示"), FrmMessageType.YesNo))
                            {
                                if (automaticBuyBidingDocument)
                                {
                                    CtrlTopUp_ChargingClicked();
                                }
                                else
                                {
                                    GotoCharging(_goodsAmount);
                                }
                            }
                            else
                            {
                                SetEnabled(true);
                            }
                            return;
                        }
                    }


                    // The contact name and phone are copied into static fields on Consts, where
                    // other code can read them after this point.
                    Consts.link = tbxlink.Text;
                    Consts.tel = tbxTel.Text;

                    // Pay mode "10" goes through a verification-code dialog that calls
                    // VirtualAccountToCreateOreder. Removing the handler before adding it keeps it
                    // from being registered twice on the dialog.
                    if (_currentPayMode != null && _currentPayMode.PayMode == "10")
                    {
                        frmSendVerificationCode = new FrmSendVerificationCode(tbxTel.Text, lblPrice.Text + lblUnit.Text);
                        frmSendVerificationCode.gotoCreateVirtualAccount -= new FrmSendVerificationCode.GotoCreateVirtualAccount(VirtualAccountToCreateOreder);
                        frmSendVerificationCode.gotoCreateVirtualAccount += new FrmSendVerificationCode.GotoCreateVirtualAccount(VirtualAccountToCreateOreder);
                        frmSendVerificationCode.ShowDialog(this);
                    }
                    else
                    {
                        // When voucher info is required, the price label is compared, as doubles,
                        // with the remittance amount entered by the user. If they match, the order
                        // is created straight away; if not, the user must confirm first.
                        if (Consts.Instance.HasVoucherInfo() == "01") //新政府采购商城需求：电子采购平台-缴纳标书费后上传凭证信息
                        {
                            if (Convert.ToDouble(lblPrice.Text.Trim()) == Convert.ToDouble(CtrlamountRemittanceAmount.MoneyXx.ToString()))
                            { //同一个费用生成订单
                                // CreateOrder runs on a background thread so it does not keep the
                                // process alive on exit. The thread uses a single-threaded
                                // apartment, as Windows Forms and COM objects created on it
                                // require.
                                System.Threading.Thread createOrderThread = new System.Threading.Thread(CreateOrder);
                                createOrderThread.IsBackground = true;
                                createOrderThread.SetApartmentState(System.Threading.ApartmentState.STA);
                                createOrderThread.Start();
                            }
                            else
                            {//提示费用不一致
                                if (DialogResult.Yes == CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("DifferentFee", "填写的缴纳金额与标书费金额不一致，请确认是否提交？") + Environment.NewLine, MessageBoxButtons.YesNo))
                                {
                                    //按用户的意思生成订单
                                    System.Threading.Thread createOrderThread = new System.Threading.Thread(CreateOrder);
                                    createOrderThread.IsBackground = true;
                                    createOrderThread.SetApartmentState(System.Threading.ApartmentState.STA);
                                    createOrderThread.Start();
                                }
                                else
                                {
                                    // Declining the confirmation unlocks the form and creates no
                                    // order.
                                    SetEnabled(true);
                                    return;
                                }
                            }


                        }
                        else
                        {
                            System.Threading.Thread createOrderThread = new System.Threading.Thread(CreateOrder);
                            createOrderThread.IsBackground = true;
                            createOrderThread.SetApartmentState(System.Threading.ApartmentState.STA);
                            createOrderThread.Start();
                        }
                    }
                }
                else
                {
                    SetEnabled(true);
                }

            }
            catch (Exception ep)
            {
                // The exception message goes into the log text, while the user only sees the
                // generic order-failed message.
                LogHelper.WriteLog("订单-生成订单失败" + ep.Message, ep);
                SetEnabled(true);
                FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("shengchengdingdanshibai", "生成订单失败！"));
                return;
            }
        }

        /// <summary>
        /// Sets Enabled on each direct child of this control except the one whose Name matches
        /// CtrlTopUp.Instance.Name, so the top-up panel stays usable while the rest of the form is
        /// locked. Nested controls follow their parent's state.
        /// </summary>
        private void SetEnabled(bool v)
        {
            foreach (Control ctr in this.Controls)
            {
                if (ctr.Name == CtrlTopUp.Instance.Name)
                {
                    continue;
                }
                else
                    ctr.Enabled = v;
            }
        }
        /// <summary>
        /// Asks the sale-agreement control to start an upload by sending it a ClickButton broadcast
        /// from sender "Order" with data "Upload". Nothing is sent when xsxyCtrl is null.
        /// </summary>
        private void UploadSaleAgreement()
        {
            BroadcastMsgForPM msgInfo = new BroadcastMsgForPM();
            msgInfo.Action = BroadcastMsgForPM.BroadcaseActionType.ClickButton;
            msgInfo.SenderName = "Order";
            msgInfo.Data = "Upload";
            if (xsxyCtrl != null)
            {
                xsxyCtrl.SendMessage(msgInfo);
            }
        }
    }
}
