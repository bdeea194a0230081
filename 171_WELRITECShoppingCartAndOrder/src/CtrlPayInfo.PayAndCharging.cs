/*
 * Checks the payment form, works out whether the account balance covers each fee line, and then
 * either sends the user to top up or starts creating the order. lblPay_Click is the entry point.
 * It validates through JugeData and asks ChargingController for the balance. It then fills
 * _goodsTypes and _amounts with comma-joined "code-amount" entries for every fee line that is
 * short. If anything is short, the user can charge at once through CtrlTopUp_ChargingClicked or
 * open the ctrlTopUp panel through GotoCharging. When ctrlTopUp raises ChargingFinished,
 * lblPay_Click runs again, so the balance is checked once more before CreateOrder starts on its
 * own thread. SetEnabled locks the form while this runs, and each early exit unlocks it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.CommonMessage;
using WELRITEC.FrmMessageBox;
using WELRITEC.FormBase.Common;
using System.Threading;
using WELRITEC.ShoppingCartAndOrder.Model;
using WELRITEC.ShoppingCartAndOrder.Controller;
using WELRITEC.ProjectManagerV2Models;
using System.Diagnostics;
using WELRITEC.ProjectManagerCommonInfo;
using Comm.Library.Log;
using RegexUtility = WELRITEC.ProjectManagerCommonInfo.RegexUtility;
using FrmMessageType = WELRITEC.BaseLibrary.FrmMessageType;

namespace WELRITEC.ShoppingCartAndOrder

{
    public partial class CtrlPayInfo : UserControl
    {
        #region 方法

        /// <summary>
        /// Runs the checks in a fixed order and stops at the first failure: it shows one message
        /// and returns false. When isContinuePay is set, an empty required field gets a message
        /// telling the user to cancel the order in the order centre, and focus is not moved. Format
        /// errors, such as a phone number failing the regex, always focus the field.
        /// </summary>
        private bool JugeData()
        {
            if (string.IsNullOrEmpty(tbxlink.Text.Trim()))
            {
                if (isContinuePay)
                {
                    FrmMessage.ShowModal("联系人不能为空，请到订单中心取消此订单后再进行支付");
                    return false;
                }
                FrmMessage.ShowModal("联系人不能为空");
                tbxlink.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(tbxTel.Text.Trim()))
            {
                if (isContinuePay)
                {
                    FrmMessage.ShowModal("联系电话不能为空，请到订单中心取消此订单后再进行支付");
                    return false;
                }
                FrmMessage.ShowModal("联系电话不能为空");
                tbxTel.Focus();
                return false;
            }

            // The contact phone is trimmed before the regex check, so surrounding spaces do not
            // fail it.
            if (!RegexUtility.RgxPhoneNumber.TelAndPhoneNumber(tbxTel.Text.Trim()))
            {
                FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("FrmPayInfo_PhoneValid"));
                tbxTel.Focus();
                return false;
            }

            // The invoice fields are checked only when all three gates pass. NewInvoiceInfo must
            // be false. Either LoadBidDocumentInvoiceType returns false or BidDocumentInvoiceType
            // is not "00". NeedNotInvoiceManager must be false. Because of short-circuiting,
            // BidDocumentInvoiceType is read only after a successful load.
            if (!Consts.Instance.NewInvoiceInfo())
            {
                if (!Consts.Instance.LoadBidDocumentInvoiceType() || Consts.Instance.BidDocumentInvoiceType != "00")
                {
                    if (!Consts.Instance.NeedNotInvoiceManager())
                    {
                        if (string.IsNullOrEmpty(tbxMail.Text.Trim()))
                        {
                            if (isContinuePay)
                            {
                                FrmMessage.ShowModal("邮箱不能为空，请到订单中心取消此订单后再进行支付");
                                return false;
                            }
                            FrmMessage.ShowModal("邮箱不能为空！");
                            tbxMail.Focus();
                            return false;
                        }
                        if (!RegexUtility.RgxEmail.IsMatchEmail(tbxMail.Text.Trim()))
                        {
                            FrmMessage.ShowModal("邮箱格式不正确");
                            tbxMail.Focus();
                            return false;
                        }
                        if (string.IsNullOrEmpty(tbxContent.Text.Trim()))
                        {
                            if (isContinuePay)
                            {
                                FrmMessage.ShowModal("联系人不能为空，请到订单中心取消此订单后再进行支付");
                                return false;
                            }
                            FrmMessage.ShowModal("联系人不能为空");
                            tbxContent.Focus();
                            return false;
                        }
                        // The second phone is optional. The raw text is compared with "", so text
                        // made only of spaces still reaches the regex, which then checks an empty
                        // trimmed string.
                        if (tbxPhone.Text != "")
                        {
                            if (!RegexUtility.RgxPhoneNumber.TelAndPhoneNumber(tbxPhone.Text.Trim()))
                            {
                                FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("FrmPayInfo_PhoneValid1"));
                                tbxPhone.Focus();
                                return false;
                            }
                        }
                        // One of the two invoice radio buttons, rbPP or rbZP, must be chosen. This
                        // is the only check in this block that focuses nothing in either case.
                        if (!rbPP.Checked && !rbZP.Checked)
                        {
                            if (isContinuePay)
                            {
                                FrmMessage.ShowModal("发票类型为空，请到订单中心取消此订单后再进行支付");
                                return false;
                            }
                            FrmMessage.ShowModal("请选择发票类型");
                            return false;
                        }

                        // The mailing address is checked only when IsYCZJ is false and
                        // NeedNotMailingDetailedAddress does not return "01". No message is shown
                        // here when ctrlProvincesCities1.CheckData fails.
                        if (!Consts.Instance.IsYCZJ())
                        {
                            if (Consts.Instance.NeedNotMailingDetailedAddress() != "01")
                            {
                                if (!ctrlProvincesCities1.CheckData())
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }
            }

            //转账汇款信息判断验证
            if (pMode == "02")
            {
                // For pay mode "02", the remittance unit, account, bank, date and amount are
                // required only when HasVoucherInfo returns "01".
                if (Consts.Instance.HasVoucherInfo() == "01")
                {
                    if (string.IsNullOrEmpty(tbxRemittanceUnit.Text.Trim()))
                    {
                        FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("tbxRemittanceUnitNull", "汇款单位不能为空"));
                        tbxRemittanceUnit.Focus();
                        return false;
                    }
                    if (string.IsNullOrEmpty(tbxRemittanceAccount.Text.Trim()))
                    {
                        FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("tbxRemittanceAccountNull", "汇款账号不能为空"));
                        tbxRemittanceAccount.Focus();
                        return false;
                    }
                    if (string.IsNullOrEmpty(tbxRemittanceUnitBank.Text.Trim()))
                    {
                        FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("tbxRemittanceUnitBankNull", "汇款单位开户行不能为空"));
                        tbxRemittanceUnitBank.Focus();
                        return false;
                    }
                    // A date equal to the picker's MinDate counts as not chosen.
                    if (string.IsNullOrEmpty(dtpRemittanceDate.Value.ToString())|| dtpRemittanceDate.Value == dtpRemittanceDate.MinDate)
                    {
                        FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("dtpRemittanceDateNull", "请选择汇款时间"));
                        dtpRemittanceDate.Focus();
                        return false;
                    }
                    // A remittance amount of zero is rejected, so the user must enter a nonzero
                    // amount.
                    if (string.IsNullOrEmpty(CtrlamountRemittanceAmount.MoneyXx.ToString()) || CtrlamountRemittanceAmount.MoneyXx == 0)
                    {
                        FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("tbxRemittanceAmountNull", "汇款金额不能为零"));
                        CtrlamountRemittanceAmount.Focus();
                        return false;
                    }
                }
                // The voucher check is skipped when _currentPayMode is null or its PayMode is
                // "06". Otherwise flplBottomAttachmentList must hold at least two child controls.
                if (_currentPayMode != null &&_currentPayMode.PayMode != "06")
                {
                    if (flplBottomAttachmentList.Controls.Count < 2)
                    {
                        FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("UpLoadVoucher", "请上传凭证"));
                        lblAdd.Focus();
                        return false;
                    }
                }
            }

            // The private-enterprise choice is required only when GetMustPrivateEnterprise is on
            // and _goodsType is "00".
            if (Consts.Instance.GetMustPrivateEnterprise())
            {
                if (_goodsType == "00")
                {
                    if (!rbIsPrivate.Checked && !rbIsNotPrivate.Checked)
                    {
                        if (isContinuePay)
                        {
                            FrmMessage.ShowModal("民营企业未选择，请到订单中心取消此订单后再进行支付");
                            return false;
                        }
                        FrmMessage.ShowModal("请选择是否民营企业");
                        return false;
                    }
                }
            }

            // For _goodsType "01" when a sale agreement applies, canPayorder must already be true
            // before payment can go on.
            if (_goodsType == "01")
            {
                if (Consts.Instance.HasSaleAgreement())
                {
                    if (!canPayorder)
                    {
                        FrmMessage.ShowModal("请先同意并签章《产品及服务销售协议》");
                        return false;
                    }
                }
            }


            // This check runs apart from the invoice-field gates above. Whenever the invoice
            // manager is needed, a selected _invoice with both an id and a type is required.
            if (!Consts.Instance.NeedNotInvoiceManager())
            {
                if (_invoice == null || string.IsNullOrEmpty(_invoice.InvoiceId) || string.IsNullOrEmpty(_invoice.InvoiceType))
                {
                    FrmMessage.ShowModal("请选择有效的发票信息");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Attaches ctrlTopUp to this control once and docks it to fill. Each event handler is
        /// removed before it is added, so repeated calls do not stack the ChargingFinished or
        /// ChargingDisabled handlers. The panel is always re-initialised with the current pay mode
        /// and amount, then shown on top.
        /// </summary>
        private void GotoCharging(string goodsTypes, decimal amount, string feeAmount)
        {
            if (!this.Controls.Contains(ctrlTopUp))
            {
                ctrlTopUp.Dock = DockStyle.Fill;
                ctrlTopUp.Parent = this;
                ctrlTopUp.ChargingFinished -= Instance_ChargingFinished;
                ctrlTopUp.ChargingFinished += Instance_ChargingFinished;
                ctrlTopUp.ChargingDisabled -= Instance_ChargingDisabled;
                ctrlTopUp.ChargingDisabled += Instance_ChargingDisabled;
                ctrlTopUp.ChargingClicked += CtrlTopUp_ChargingClicked;
            }
            ctrlTopUp.Init(_currentPayMode, Convert.ToDecimal(amount));
            ctrlTopUp.Visible = true;
            ctrlTopUp.BringToFront();
        }

        /// <summary>
        /// Validates unless automaticBuyBidingDocument is set, serialises the cart goods to JSON
        /// and asks ChargingController to start a charge. It sends the _goodsTypes and _amounts
        /// strings built by lblPay_Click, so it must run after those are filled. _currentPayMode is
        /// dereferenced throughout, so it must be non-null here.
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
            messageInfo = new MessageInfo();
            List<OrderGoodsInfo> orderGoodsInfos = new List<OrderGoodsInfo>();
            foreach (var g in _shoppingCartGoods)
            {
                orderGoodsInfos.Add(new OrderGoodsInfo(g));
            }
            var goodsInfoListJson = Newtonsoft.Json.JsonConvert.SerializeObject(orderGoodsInfos);
            ChargingInfo chargingInfo;
            //充值
            if (Consts.Instance.NeedNotInvoiceManager())
            {
                chargingInfo = ChargingController.Instance.Charging(
                  tbxlink.Text.Trim(),
                  tbxTel.Text.Trim(),
                  _currentPayMode.PayMode,
                  "", "", "", "", "", "",
                  goodsInfoListJson,
                  _newOrderNo,
                   "01",
                   "",
                   _goodsTypes,
                   _currentPayMode.PayConfigId,
                   _currentPayMode.PayWay, _amounts,Consts.Instance._tenderNoNumber,
                  ref messageInfo);
            }
            else
            {
                // If rbZP is not checked, the type falls back to the ordinary invoice type, even
                // when rbPP is unchecked too. That can happen in automatic mode, where JugeData is
                // skipped.
                string invoiceType = "";
                if (rbZP.Checked)
                {
                    invoiceType = Consts.InvoiceType_ZP;   //专票
                }
                else
                {
                    invoiceType = Consts.InvoiceType_PP;  //普票
                }
                // This is "01" or "00" from the radio buttons, or an empty string when neither is
                // checked.
                string privateEnterprise = "";   //是否为民营企业
                if (rbIsPrivate.Checked) privateEnterprise = "01";
                if (rbIsNotPrivate.Checked) privateEnterprise = "00";
                  string mailingAddress = ctrlProvincesCities1.GetAddressValue();
                chargingInfo = ChargingController.Instance.Charging(
                  tbxlink.Text.Trim(),
                    tbxTel.Text.Trim(),
                  _currentPayMode.PayMode,
                  _invoice.InvoiceId,
                  invoiceType,
                    tbxContent.Text.Trim(),
                    tbxPhone.Text.Trim(),
                    mailingAddress,
                    tbxMail.Text.Trim(),
                  goodsInfoListJson,
                  _newOrderNo,
                   "01",
                   privateEnterprise,
                   _goodsTypes,
                   _currentPayMode.PayConfigId,
                   _currentPayMode.PayWay,
                   _amounts,
                   Consts.Instance._tenderNoNumber,
                  ref messageInfo);
            }

            // When the server returns a web pay URL, the access token and escaped pay-mode, order
            // and config fields are appended. Process.Start then opens the URL with the system's
            // default handler. Any other result unlocks the form and hides the top-up panel.
            if (chargingInfo != null && !string.IsNullOrEmpty(chargingInfo.WebPayUrl))
            {
                string url = chargingInfo.WebPayUrl + "&accessToken=" + Membership.Membership.GetIMemberShip().LoginAccount.AccessToken + "&payMode=" + Uri.EscapeDataString(_currentPayMode.PayMode ?? "") + "&payWay=" + Uri.EscapeDataString(_currentPayMode.PayWay ?? "") + "&orderNo=" + Uri.EscapeDataString(chargingInfo.OrderNo ?? "") + "&payConfigId=" + Uri.EscapeDataString(_currentPayMode.PayConfigId ?? "") + "&orderId=" + Uri.EscapeDataString(chargingInfo.OrderId ?? "") + "&orderDescribe=" + Uri.EscapeDataString(chargingInfo.OrderDescribe ?? "") + "&productId=" + Uri.EscapeDataString(chargingInfo.OrderId ?? "");
                Process.Start(url);
            }
            else
            {
                SetEnabled(true);
                CtrlTopUp.Instance.Hide();
            }
        }

        /// <summary>
        /// The top-up panel reports that charging is off, so the form is unlocked again.
        /// </summary>
        private void Instance_ChargingDisabled()
        {
            SetEnabled(true);
        }

        /// <summary>
        /// After a top-up, the pay click is replayed so the balance is fetched again and the
        /// shortfall is worked out afresh.
        /// </summary>
        public void Instance_ChargingFinished()
        {
            lblPay_Click(lblPay, new EventArgs());
        }

        /// <summary>
        /// Clears the accumulators first. Because ChargingFinished re-enters this method, stale
        /// entries would otherwise be appended to the next shortfall strings.
        /// </summary>
        private void lblPay_Click(object sender, EventArgs e)
        {
            try
            {
                _amounts = "";
                _goodsTypes = "";
                SetEnabled(false);
                // WriteTxtContent runs on a thread-pool thread at the same time as the validation
                // below.
                if (!Consts.Instance.NeedNotInvoiceManager())
                {
                    ThreadPool.QueueUserWorkItem(x => {
                        WriteTxtContent(); });
                }
                if (JugeData())
                {
                    // Pay mode "01" needs a chosen pay mode with both a PayConfigId and a PayMode.
                    if (pMode == "01" && (_currentPayMode == null || string.IsNullOrEmpty(_currentPayMode.PayConfigId) || string.IsNullOrEmpty(_currentPayMode.PayMode)))
                    {
                        FrmMessage.ShowModal("请选择支付方式！");
                        SetEnabled(true);
                        return;
                    }

                    // The balance is compared only when charging is enabled in the app settings.
                    // Otherwise the order is created straight away.
                    if (Consts.Instance.GetAppSettingsHasCharging())
                    {
                        decimal balanceResult = 0;
                        messageInfo = new MessageInfo();
                        string balanceStr = ChargingController.Instance.GetAmount(ref messageInfo);
                        // An empty balance string is treated as no balance, so each positive fee
                        // is fully short. For example, with _bidAmount 100, _serviceFeeAmount 0
                        // and _marginAmount 50, balanceStr becomes "00,02" and _amounts becomes
                        // "00-100,02-50".
                        if (string.IsNullOrEmpty(balanceStr))
                        {
                            balanceStr = "";
                            if (_bidAmount > 0)
                            {
                                balanceStr += "00";
                                _amounts += "00" + "-" + _bidAmount.ToString();
                            }

                            if (_serviceFeeAmount > 0)
                            {
                                if (!string.IsNullOrEmpty(balanceStr))
                                {
                                    balanceStr += ",";
                                    _amounts += ",";
                                }

                                balanceStr += "01";
                                _amounts = _amounts + "01" + "-" + _serviceFeeAmount.ToString();
                            }

                            if (_marginAmount > 0)
                            {
                                if (!string.IsNullOrEmpty(balanceStr))
                                {
                                    balanceStr += ",";
                                    _amounts += ",";
                                }

                                balanceStr += "02";
                                _amounts = _amounts + "02" + "-" + _marginAmount.ToString();
                            }

                            _goodsTypes = balanceStr;

                            // Yes charges directly in automatic mode or opens the top-up panel,
                            // and No unlocks the form. Either way the method returns, so no order
                            // is created on this pass.
                            if (System.Windows.Forms.DialogResult.Yes == FrmMessage.Show("余额不足,无法支付,是否立即充值?", "提示", FrmMessageType.YesNo))
                            {
                                if (automaticBuyBidingDocument)
                                {
                                    CtrlTopUp_ChargingClicked();
                                }
                                else
                                {
                                    GotoCharging(balanceStr, _goodsAmount, _amounts);
                                }
                            }
                            else
                            {
                                SetEnabled(true);
                            }
                            return;
                        }
                        else
                        {
                            // Each balance entry has the form "code-amount". An entry containing
                            // "--", such as a negative amount after the dash, stops the process
                            // with a message.
                            decimal lessMoney = 0;
                            string[] balances = balanceStr.Split(',');
                            foreach (var balance in balances)
                            {
                                if (balance.Contains("--"))
                                {
                                    FrmMessage.Show(Consts.GetLangHelperInstance().GetValueByKey("fushutishi", "生成订单失败，请检查中标服务费是否缴纳，如未缴纳请您及时充值！"), "提示", FrmMessageType.OK);
                                    SetEnabled(true);
                                    return;
                                }
                                if (balance.Split('-')[0] == "00")
                                {
                                    // The shortfall is the balance minus the fee. For example,
                                    // with "00-30" and _bidAmount 100, lessMoney is -70 and
                                    // "00-70" is appended. A balance that covers the fee adds
                                    // nothing.
                                    lessMoney = Convert.ToDecimal(balance.Split('-')[1]) - Convert.ToDecimal(_bidAmount);
                                    if (lessMoney < 0)
                                    {
                                        if (_bidAmount > 0)
                                        {
                                            _goodsTypes += "00";
                                            _amounts = _amounts + "00" + "-" + Math.Abs(lessMoney).ToString();
                                            balanceResult = lessMoney;
                                        }
                                    }
                                }
                                else if (balance.Split('-')[0] == "01")
                                {
                                    // The service-fee line works the same way, and a comma is
                                    // added first when an earlier entry exists. For example,
                                    // "01-20" against a fee of 50 gives "01-30".
                                    lessMoney = Convert.ToDecimal(balance.Split('-')[1]) - Convert.ToDecimal(_serviceFeeAmount);
                                    if (lessMoney < 0)
                                    {
                                        if (_serviceFeeAmount > 0)
                                        {
                                            if (!string.IsNullOrEmpty(_goodsTypes))
                                            {
                                                _goodsTypes += ",";
                                                _amounts += ",";
                                            }

                                            _goodsTypes += "01";
                                            _amounts = _amounts + "01" + "-" + Math.Abs(lessMoney).ToString();
                                        }
                                    }
                                }
                                else if (balance.Split('-')[0] == "02")
                                {
                                    // The margin line follows the same rule. For example, "02-0"
                                    // against a margin of 50 appends "02-50".
                                    lessMoney = Convert.ToDecimal(balance.Split('-')[1]) - Convert.ToDecimal(_marginAmount);
                                    if (lessMoney < 0)
                                    {
                                        if (_marginAmount > 0)
                                        {
                                            if (!string.IsNullOrEmpty(_goodsTypes))
                                            {
                                                _goodsTypes += ",";
                                                _amounts += ",";
                                            }

                                            _goodsTypes += "02";
                                            _amounts = _amounts + "02" + "-" + Math.Abs(lessMoney).ToString();
                                        }
                                    }
                                }

                            }
                            // If no line came up short, control falls through to order creation
                            // below.
                            if (!string.IsNullOrEmpty(_goodsTypes) && !string.IsNullOrEmpty(_amounts))
                            {
                                if (System.Windows.Forms.DialogResult.Yes == FrmMessage.Show("余额不足,无法支付,是否立即充值?", "提示", FrmMessageType.YesNo))
                                {
                                    if (automaticBuyBidingDocument)
                                    {
                                        CtrlTopUp_ChargingClicked();
                                    }
                                    else
                                    {
                                        GotoCharging(_goodsTypes, _goodsAmount, _amounts);
                                    }
                                }
                                else
                                {
                                    SetEnabled(true);
                                }
                                return;
                            }
                        }
                    }
                    // The contact name and phone are stored in the static Consts fields before
                    // CreateOrder starts.
                    Consts.link = tbxlink.Text;
                    Consts.tel = tbxTel.Text;
                    // CreateOrder runs on a background thread set to STA. Being a background
                    // thread, it does not keep the process alive, and the form stays disabled
                    // while it runs.
                    Thread thrSand = new Thread(CreateOrder);
                    thrSand.IsBackground = true;
                    thrSand.SetApartmentState(ApartmentState.STA);
                    thrSand.Start();
                }
                else
                {
                    SetEnabled(true);
                }
            }
            catch (Exception ex)
            {
                // Only exceptions thrown on this thread reach this handler. Failures inside
                // CreateOrder happen on its own thread.
                LogHelper.WriteLog("订单-生成订单失败" + ex.Message, ex);
                SetEnabled(true);
                FrmMessage.ShowModal("生成订单失败！");
            }
        }

        /// <summary>
        /// Enables or disables each direct child control except the one whose Name matches
        /// CtrlTopUp.Instance. That keeps the top-up panel usable while the rest of the form is
        /// locked.
        /// </summary>
        private void SetEnabled(bool v)
        {
            foreach (Control item in this.Controls)
            {
                if (item.Name == CtrlTopUp.Instance.Name)
                {

                }
                else
                    item.Enabled = v;
            }
        }
        /// <summary>
        /// Shows a progress message and broadcasts an upload request for the sale agreement to
        /// xsxyCtrl. It then blocks on CreatOrder.WaitOne until that handle is signalled, and only
        /// after that reads IsUploaded. When xsxyCtrl is null, nothing is sent and nothing waits.
        /// </summary>
        private void UploadSaleAgreement(MsgStatus Loadingmsg)
        {
            Loadingmsg.Message = "正在上传《产品及服务销售协议》...";
            BroadcastMsgForPM broadcastMsgForPM = new BroadcastMsgForPM();
            broadcastMsgForPM.Action = BroadcastMsgForPM.BroadcaseActionType.UploadProductAndServiceSaleAgreement;
            broadcastMsgForPM.SenderName = "Order";
            broadcastMsgForPM.Data = "Upload";
            if (xsxyCtrl != null)
            {
                xsxyCtrl.SendMessage(broadcastMsgForPM);
                CreatOrder.WaitOne();
                if (!IsUploaded)
                {
                    LogHelper.WriteLog("上传销售协议失败,创建订单失败");
                    MessageBox.Show(this, "上传销售协议失败，创建订单失败!");
                }
            }
        }
        #endregion
    }
}
