using Comm.Library.AsposeHelper;
using Comm.Library.Log;
using Comm.Library.SystemUtils;
using Comm.Library.XML;
using Comm.Library.Zip;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Controls;
using WELRITEC.FormBase.Controls.ProvincesCities;
using WELRITEC.FrmMessageBox;
using WELRITEC.Internationalized;
using WELRITEC.InvoiceManager.Vo;
using WELRITEC.InvoiceService.Model;
using WELRITEC.Order.BankFlow.Models;
using WELRITEC.ProjectDetailsPlugin.Service;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using WELRITEC.ProjectService.Dto;
using WELRITEC.ProjectService.Model.Tenders;
using WELRITEC.QueryBlacklist;
using WELRITEC.ServiceProxy;
using WELRITEC.ServiceProxy.Model;
using WELRITEC.ShoppingCartAndOrder.Controller;
using WELRITEC.ShoppingCartAndOrder.Model;
using WELRITEC.ShoppingCartAndOrder.Service;
using WELRITEC.ShoppingCarAndOrderService;
using WELRITEC.ShoppingCarAndOrderService.Model;
using WELRITEC.ShoppingCarAndOrderService.Service;
using WELRITEC.ShoppingCarAndOrderService.Servicereceipt;
using WELRITEC.ShoppingCartAndOrderService;
using WELRITEC.UserService;
using WELRITEC.UserService.Model;
using WELRITEC.UserService.Service;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Management;
using System.Threading;
using System.Windows.Forms;

namespace WELRITEC.ShoppingCartAndOrder
{
    public partial class CtrlPayInfo : UserControl
    {
        #region 方法

        /// <summary>
        /// 创建新的订单
        /// </summary>
        private void CreateOrder()
        {
            try
            {
                //如果是首次支付，需要上传销售协议
                if (!isContinuePay)
                {
                    // The sale agreement goes up only on a first payment (not a continued one),
                    // only when the setting enables it, and only for goods type "01". Any failure
                    // stops order creation before anything is sent.
                    if (Consts.Instance.HasSaleAgreement())
                    {
                        if (_goodsType == "01")
                        {
                            FormController.Instance.ControlInvoke(this, () =>
                            {
                                CtrlLoading.NewInstance(this).ShowLoading("正在上传...");
                            });

                            System.Threading.ThreadPool.QueueUserWorkItem(x =>
                            {
                                UploadSaleAgreement();
                            });
                            // Block this thread until UploadSaleAgreement signals CreatOrder on
                            // the pool thread. IsUploaded is read only after the wait, so the
                            // worker must set it before it signals, or a stale value is read here.
                            CreatOrder.WaitOne();

                            if (!IsUploaded)
                            {
                                Comm.Library.Log.LogHelper.WriteLog("上传销售协议失败,创建订单失败");
                                MessageBox.Show(this, Consts.GetLangHelperInstance().GetValueByKey("shangchuanxiaoshouxieyishibaichuangjiandingdanshibai", "上传销售协议失败，创建订单失败!"));
                                return;
                            }
                        }
                    }
                }
                FormController.Instance.ControlInvoke(this, () =>
                {
                    if (_currentPayMode != null && _currentPayMode.PayMode == "10")
                    {
                        CtrlLoading.NewInstance(frmSendVerificationCode).ShowLoading("正在生成订单...");
                    }
                    else
                    {
                        CtrlLoading.NewInstance(this).ShowLoading("正在生成订单...");
                    }
                });

                List<OrderGoodsInfo> orderGoodsInfoList = new List<OrderGoodsInfo>();
                foreach (var item in _shoppingCartGoods)
                {
                    orderGoodsInfoList.Add(new OrderGoodsInfo(item));
                }

                string strOrderGoodsInfoList = JsonConvert.SerializeObject(orderGoodsInfoList);
                string strInvoiceType = "";//发票类型
                string strIsPrivate = ""; //对公对私标识
                // Reset so an address from an earlier attempt is never sent when invoice
                // management is off.
                strAddress = string.Empty;
                if (!Consts.Instance.NeedNotInvoiceManager()) //是否需要发票管理功能
                {
                    if (Consts.Instance.IsFreeSwitchInvoiceType())//如果交易平台费用支持切换发票类型  
                    {
                        strAddress = ctrlProvincesCities2.GetAddressValue();
                        if (rbZhuanPiaoZT.Checked) strInvoiceType = Consts.InvoiceType_ZP;
                        else strInvoiceType = Consts.InvoiceType_PP;
                    }
                    else
                    {
                        strAddress = ctrlProvincesCities1.GetAddressValue();
                        if (rbZP.Checked) strInvoiceType = Consts.InvoiceType_ZP;
                        else strInvoiceType = Consts.InvoiceType_PP;
                    }

                    // If neither radio button is checked, the flag stays empty and is sent that
                    // way.
                    if (rbIsPrivate.Checked) strIsPrivate = "01";
                    if (rbIsNotPrivate.Checked) strIsPrivate = "00";
                }

                messageInfo = new MessageInfo();

                string strWebPayUrl = "";

                //pMode  01:线上支付 02:线下支付

                string strPayType = ""; //支付类型
                if (pMode == "01") strPayType = Consts.PayType_OnLine;
                else if (pMode == "02")
                {
                    if (_currentPayMode != null && _currentPayMode.PayMode == "06")
                    {
                        strPayType = Consts.PayType_OffLine;
                    }
                    else
                    {
                        strPayType = Consts.PayType_OffLine;
                        // Offline payment without mode "06" gets an empty PayModeInfo, so the
                        // later reads of _currentPayMode.PayMode, PayConfigId and PayWay have an
                        // object to read from.
                        _currentPayMode = new WELRITEC.ShoppingCarAndOrderService.Model.PayModeInfo();
                    }
                }

                // Bid deposit does not create an order. It is paid directly through PayBidGua, and
                // nothing further happens when that returns false.
                if (_goodsType == Consts.BidDeposite)
                {
                    bool isSubmit = ChargingController.Instance.PayBidGua(_accountId, _stageIds, ref messageInfo);
                    if (isSubmit)
                    {
                        Consts.IsOperated = true;
                        FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("zhifuchenggong", "支付成功!"));
                        ParentForm?.Close();
                    }
                }
                else
                {
                    // The branches are tried in order, and the first matching setting decides
                    // which request shape is sent. Voucher info takes precedence over corporate
                    // transfer, and both take precedence over the free-document and
                    // switchable-invoice paths.
                    NewCreateOrderInfo newOrderInfo = null;
                    if (!Consts.Instance.NeedNotInvoiceManager()) //是否需要发票管理功能
                    {
                        if (Consts.Instance.HasVoucherInfo() == "01")
                        {
                            newOrderInfo = ShoppingCartController.GetMainController().CreateOrderOrContinuePay(tbxlink.Text.Trim(), tbxTel.Text.Trim(),
                                _currentPayMode.PayMode, _invoice.InvoiceId, strInvoiceType, tbxContent.Text.Trim(), tbxPhone.Text.Trim(), strAddress, tbxMail.Text.Trim(), strOrderGoodsInfoList, _newOrderNo,
                                strPayType, strIsPrivate, _goodsType, _currentPayMode.PayConfigId, _currentPayMode.PayWay, ref messageInfo, tbxRemittanceUnit.Text.Trim(), tbxRemittanceAccount.Text.Trim(), tbxRemittanceUnitBank.Text.Trim(),
                                dtpRemittanceDate.Value.ToString("yyyy-MM-dd HH:mm:ss"), CtrlamountRemittanceAmount.MoneyXx.ToString(), lblPrice.Text.Trim(), "", pkChoseListStr);
                        }
                        else if (Consts.Instance.NeedCorporateTransferPayMode() == "01")
                        {
                            newOrderInfo = newOrderInfo = ShoppingCartController.GetMainController().CreateOrderOrContinuePay(tbxlink.Text.Trim(), tbxTel.Text.Trim(),
                                _currentPayMode.PayMode, _invoice.InvoiceId, strInvoiceType, tbxContent.Text.Trim(), tbxPhone.Text.Trim(), strAddress, tbxMail.Text.Trim(), strOrderGoodsInfoList, _newOrderNo,
                                strPayType, strIsPrivate, _goodsType, _currentPayMode.PayConfigId, _currentPayMode.PayWay, ref messageInfo,"","","","","","", _verificationCode);
                        }
                        else if (Consts.Instance.freeDocumentHN == "01")
                        {
                            // This path sends an empty pay mode, pay config and pay way, so
                            // _currentPayMode is not read here.
                            newOrderInfo = newOrderInfo = ShoppingCartController.GetMainController().CreateOrderOrContinuePay(tbxlink.Text.Trim(), tbxTel.Text.Trim(),
                                "", _invoice.InvoiceId, strInvoiceType, tbxContent.Text.Trim(), tbxPhone.Text.Trim(), strAddress, tbxMail.Text.Trim(), strOrderGoodsInfoList, _newOrderNo,
                                strPayType, strIsPrivate, _goodsType, "", "", ref messageInfo);
                        }
                        else if (Consts.Instance.IsFreeSwitchInvoiceType())//如果交易平台费用支持切换发票类型
                        {
                            if (Consts.Instance.IsNeedPayTimeInfoFuction() == "01")
                            {
                                newOrderInfo = ShoppingCartController.GetMainController().CreateOrderOrContinuePayZT(tbxlink.Text.Trim(), tbxTel.Text.Trim(),
                                    _invoice.InvoiceId, strInvoiceType, _invoice.InvoiceTitle, _invoice.TaxNo, txtContactZT.Text.Trim(), txtPhoneZT.Text.Trim(), strAddress, txtMailZT.Text.Trim(), strOrderGoodsInfoList, _newOrderNo,
                                    strPayType, _goodsType, ref messageInfo, dtpPayTime.Value.ToString("yyyy-MM-dd HH:mm:ss"));
                            }
                            else 
                            {
                                newOrderInfo = ShoppingCartController.GetMainController().CreateOrderOrContinuePayZT(tbxlink.Text.Trim(), tbxTel.Text.Trim(),
                                    _invoice.InvoiceId, strInvoiceType, _invoice.InvoiceTitle, _invoice.TaxNo, txtContactZT.Text.Trim(), txtPhoneZT.Text.Trim(), strAddress, txtMailZT.Text.Trim(), strOrderGoodsInfoList, _newOrderNo,
                                    strPayType, _goodsType, ref messageInfo, null);
                            }
                        }
                        else
                        {
                            newOrderInfo = ShoppingCartController.GetMainController().CreateOrderOrContinuePay(tbxlink.Text.Trim(), tbxTel.Text.Trim(),
                                _currentPayMode.PayMode, _invoice.InvoiceId, strInvoiceType, tbxContent.Text.Trim(), tbxPhone.Text.Trim(), strAddress, tbxMail.Text.Trim(), strOrderGoodsInfoList, _newOrderNo,
                                strPayType, strIsPrivate, _goodsType, _currentPayMode.PayConfigId, _currentPayMode.PayWay, ref messageInfo);
                        }
                    }
                    else
                    {
                        //没有发票管理功能
                        newOrderInfo = ShoppingCartController.GetMainController().CreateOrderOrContinuePay(tbxlink.Text.Trim(), tbxTel.Text.Trim(),
                                _currentPayMode.PayMode, "", "", "", "", "", "", strOrderGoodsInfoList, _newOrderNo,
                                strPayType, "", _goodsType, _currentPayMode.PayConfigId, _currentPayMode.PayWay, ref messageInfo);
                    }
                    // Null means the order was not created. The default text is used only when the
                    // service returned no description of its own.
                    if (newOrderInfo == null)
                    {
                        // 返回数据为空表示订单生成失败！
                        if (string.IsNullOrEmpty(messageInfo.MessageDesc))
                        {
                            messageInfo.MessageDesc = Consts.GetLangHelperInstance().GetValueByKey("dingdanshengchengshibai", "订单生成失败！");
                        }
                        FrmMessage.ShowModal(messageInfo.MessageDesc);
                        return;
                    }
                    if (Consts.Instance.isShoppingCartToPayInfo)
                        Consts.Instance.isShoppingCartPayToCreateOrder = true;
                    // _newOrderNo was passed in as the order to continue, and it is replaced by
                    // the number the service returns. The later upload, submit and cancel calls
                    // all use this value.
                    _newOrderNo = newOrderInfo.orderNo;
                    orderId = newOrderInfo.orderId;
                    string strOrderDescriyibe = newOrderInfo.orderDescribe;
                    strWebPayUrl = newOrderInfo.webPayUrl;

                    // When the charging setting is on, a non-null order counts as paid straight
                    // away, and no browser or upload step follows.
                    if (!Consts.Instance.GetAppSettingsHasCharging())
                    {
                        if (pMode == "01")
                        {
                            if (_currentPayMode.PayMode == "10")
                            {
                                FrmMessage.ShowModal("订单创建成功！");
                                frmSendVerificationCode?.Close();
                                Consts.IsOperated = true;
                                //供其他地方使用
                                ServiceFeePayResult?.Invoke(true);
                                FrmPayFinish frmPayFinish = new FrmPayFinish(_newOrderNo, _goodsType);
                                frmPayFinish.ShowDialog(this.TopLevelControl);
                                if (frmPayFinish.DialogResult == DialogResult.Cancel)
                                {
                                    this.ParentForm.Close();
                                }
                            }
                            else if (_currentPayMode.PayMode == "11")
                            {
                                FrmMessage.ShowModal("订单创建成功！");
                                Consts.IsOperated = true;
                                //供其他地方使用
                                ServiceFeePayResult?.Invoke(true);
                                FrmPayFinish frmPayFinish = new FrmPayFinish(_newOrderNo, _goodsType);
                                frmPayFinish.ShowDialog(this.TopLevelControl);
                                if (frmPayFinish.DialogResult == DialogResult.Cancel)
                                {
                                    this.ParentForm.Close();
                                }
                            }
                            else
                            {
                                if (!String.IsNullOrEmpty(_newOrderNo))
                                {
                                    try
                                    {
                                        string url = null;
                                        if (!string.IsNullOrEmpty(newOrderInfo.AliPayHtml))
                                        {
                                            // The payment HTML is written under a folder per
                                            // stage. DelHtml clears it first so an earlier order's
                                            // page is not left behind.
                                            string path = System.IO.Path.Combine(ApplicationConsts.GetApplicationProjectDataPath(), _stageIds);
                                            DelHtml(path);
                                            var filePath = CreateHtmlFile(path, _newOrderNo, newOrderInfo.AliPayHtml);
                                            // An empty path ends the method here. The finally
                                            // block still re-enables the controls and hides the
                                            // loading overlay.
                                            if (string.IsNullOrEmpty(filePath))
                                            {
                                                FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("chuangjianzhifuhtmllianjieshibai", "创建支付html链接失败"));
                                                return;
                                            }
                                            url = filePath;
                                        }
                                        else
                                        {
                                            // strWebPayUrl is used as a prefix, so it must already
                                            // end in a query separator for "payMode=" to start a
                                            // parameter. The values are appended as they are.
                                            url = strWebPayUrl + "payMode="
                                                 + _currentPayMode.PayMode + "&payWay="
                                                 + _currentPayMode.PayWay + "&orderNo="
                                                 + _newOrderNo + "&orderId="
                                                 + orderId + "&orderDescribe="
                                                 + strOrderDescriyibe + "&payConfigId="
                                                 + _currentPayMode.PayConfigId + "&accessToken="
                                                 + Consts.MeberShip.LoginAccount.AccessToken + "&goodsType="
                                                 + _goodsType;
                                        }
                                        if (Consts.Instance.GetAppSettingsUseBrowser())
                                        {
                                            // "00" is tested with a separate if, so after it opens
                                            // the default handler, the else-if chain below still
                                            // runs and matches none of its cases.
                                            if (Consts.Instance.useBrowserType == "00")
                                            {
                                                Process.Start(url);
                                            }
                                          
                                            if (Consts.Instance.useBrowserType == "01")
                                            {
                                                Process.Start("iexplore.exe", url);
                                            }
                                            else if (Consts.Instance.useBrowserType == "02")
                                            {
                                                Process.Start("msedge", url);
                                            }
                                            else if (Consts.Instance.useBrowserType == "03")
                                            {


                                                // Mode "03" picks the browser from the OS version:
                                                // 6.1 and 6.2 open Internet Explorer, and 10.0 opens
                                                // Edge. Any other version opens nothing.
                                                var searcher = new ManagementObjectSearcher("SELECT * FROM Win32_OperatingSystem");
                                                foreach (ManagementObject os in searcher.Get())
                                                {
                                                    //version属性
                                                    // Win7系统 version: 6.1, Win8/8.1系统 version: 6.2, Win10系统 version: 10.x,win11：10.x
                                                    var version = os.GetPropertyValue("Version");
                                                    if (version.ToString().StartsWith("6.1"))
                                                    {
                                                        Comm.Library.Log.LogHelper.WriteLog("操作系统： Windows 7");
                                                        Process.Start("iexplore.exe", url);
                                                    }
                                                    else if (version.ToString().StartsWith("6.2"))
                                                    {
                                                        Comm.Library.Log.LogHelper.WriteLog("操作系统： Windows 8/8.1");
                                                        Process.Start("iexplore.exe", url);
                                                    }
                                                    else if (version.ToString().StartsWith("10.0"))
                                                    {
                                                        Comm.Library.Log.LogHelper.WriteLog("操作系统： Windows 10或11");
                                                        Process.Start("msedge", url);

                                                    }
                                                    // Only the first OS object returned is used.
                                                    break;
                                                }
                                           
                                               
                                            }
                                        }
                                        else
                                        {
                                            if (Consts.Instance.GetAppSettingsUseCef())
                                            {

                                                try
                                                {
                                                    // The embedded viewer executable is resolved
                                                    // relative to the application's startup folder.
                                                    string proName = Application.StartupPath + "\\utils\\welritec_plugins\\welritec_order_browser\\WELRITEC.Pay.Browser.Cf.exe";
                                                    Process.Start(proName, url);
                                                }
                                                catch (Exception ex)
                                                {
                                                    // If the viewer cannot start, the URL is handed to
                                                    // the default handler instead, so the user still
                                                    // reaches the payment page.
                                                    Process.Start(url);
                                                    Comm.Library.Log.LogHelper.WriteLog("支付界面-使用cef失败", ex);
                                                }

                                            }
                                            else
                                            {
                                                Process.Start(url);
                                            }
                                        }

                                    }
                                    catch (Win32Exception exProcesses)
                                    {
                                        FormController.Instance.ControlInvoke(this, () =>
                                        {
                                            FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("dakaimorenliulanqishibai", "打开默认浏览器失败：") + exProcesses.Message);
                                        });

                                        Comm.Library.Log.LogHelper.WriteLog("打开默认浏览器失败", exProcesses);
                                    }
                                    catch (Exception ex)
                                    {
                                        FormController.Instance.ControlInvoke(this, () =>
                                        {
                                            FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("dakaimorenliulanqishibai", "打开默认浏览器失败：") + ex.Message);
                                        });

                                        Comm.Library.Log.LogHelper.WriteLog("打开默认浏览器失败", ex);
                                    }
                                    // This runs even when opening the browser failed, because both
                                    // catch blocks swallow the error. The confirm form is shown
                                    // for every created online order.
                                    Consts.IsOperated = true;

                                    ShowConfirmFrom(_newOrderNo);
                                }
                                else
                                {
                                    //订单生成失败！
                                    if (string.IsNullOrEmpty(messageInfo.MessageDesc))
                                    {
                                        messageInfo.MessageDesc = Consts.GetLangHelperInstance().GetValueByKey("dingdanshengchengshibai", "订单生成失败！") + messageInfo.MessageDesc;
                                    }
                                    // This branch sits inside the check that _newOrderNo is not
                                    // empty, so it is reached only when the service returned an
                                    // order object without a number.
                                    CtrlNetWarn.NewInstance(this, messageInfo, false);
                                }
                            }
                        }
                        else if (pMode == "02")
                        {
                            // Mode "06" is offline but needs no voucher upload, so it goes
                            // straight to the finish form.
                            if (_currentPayMode != null && _currentPayMode.PayMode == "06")
                            {
                                if (!String.IsNullOrEmpty(_newOrderNo))
                                {
                                    Consts.IsOperated = true;
                                    FrmPayFinish frmPayFinish = new FrmPayFinish(_newOrderNo, _goodsType);
                                    frmPayFinish.ShowDialog(this.TopLevelControl);
                                    if (frmPayFinish.DialogResult == DialogResult.Cancel)
                                    {
                                        this.ParentForm.Close();
                                    }
                                }
                                else
                                {
                                    //订单生成失败！
                                    if (string.IsNullOrEmpty(messageInfo.MessageDesc))
                                    {
                                        messageInfo.MessageDesc = Consts.GetLangHelperInstance().GetValueByKey("dingdanshengchengshibai", "订单生成失败！") + messageInfo.MessageDesc;
                                    }
                                    CtrlNetWarn.NewInstance(this, messageInfo, false);
                                }
                            }
                            else
                            {
                                // The voucher upload is keyed by orderId, not by the order number,
                                // so it is started only when an id came back.
                                if (!String.IsNullOrEmpty(orderId))
                                {
                                    FormController.Instance.ControlInvoke(this, () =>
                                    {
                                        panelBidLoading.Visible = true;
                                        panelBidLoading.BringToFront();
                                        // Centre the progress panel inside panel4.
                                        panelBidLoading.Location = new Point((panel4.Width - panelBidLoading.Width) / 2, (panel4.Height - panelBidLoading.Height) / 2);
                                    });
                                    // Zipping, upload setup and the start of the upload are
                                    // marshalled through ControlInvoke, so they run on the thread
                                    // that ControlInvoke targets for this control.
                                    FormController.Instance.ControlInvoke(this, () =>
                                    {
                                        if (!ZipFiles())
                                        {
                                            FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("shangchuanwenjianshibai", "上传文件失败！"));
                                            LogHelper.WriteLog("支付窗体，上传文件失败，文件压缩失败");
                                        }
                                        else
                                        {
                                            LogHelper.WriteLog("支付窗体，上传文件路径：" + zipFilepath);
                                            Comm.Library.FileTransferV3.IUploadFile uploadFile = null;
                                            string orderType = "docfeePayFile";
                                            // The upload category depends on goods type. "04" uses
                                            // WinningServiceFeePayFile when that setting is "01"
                                            // and WIN_SERVICE_FEE otherwise, "05" uses
                                            // PAY_TRADING_FEE, and everything else keeps
                                            // "docfeePayFile".
                                            if (Consts.Instance.WinningServiceFeePayFileType() == "01" && _goodsType == "04")
                                            {
                                                orderType = Consts.WinningServiceFeePayFile;
                                            }
                                            else if (_goodsType == "04")
                                            {
                                                orderType = Consts.WIN_SERVICE_FEE;
                                            }
                                            else if (_goodsType == "05")
                                            {
                                                orderType = Consts.PAY_TRADING_FEE;
                                            }
                                            // The extension is passed without its dot, so
                                            // "voucher.zip" is sent as "zip".
                                            uploadFile = UploadFileController.Instance.UploadFiles(Consts.MeberShip.LoginAccount.AccessToken, Consts.MeberShip.LoginAccount.LoginAccount, Consts.Instance._tenderNoNumber, "", "", orderId, orderType, System.IO.Path.GetExtension(zipFilepath).Replace(".", ""), zipFilepath);
                                            uploadFile.FileTransferException += new Comm.Library.FileTransferV3.FileTransferException(FileUpload_FileTransferException);
                                            uploadFile.FileTranOver += FileUpload_FileTranOver; //文件上传结束后执行的自定义代码并将响应数据ResponseData作为参数传递出来
                                            uploadFile.OnTimeChanged += new Comm.Library.FileTransferV3.OnTimeChangedEventHandler(FileUpload_OnTimeChanged);
                                            uploadFile.ProgressChanged += new Comm.Library.FileTransferV3.ProgressChangedEventHandler(uploadFile_ProgressChanged);
                                            // The outcome is handled in the callbacks attached
                                            // above. Success submits the order, and a transfer
                                            // error cancels it.
                                            uploadFile.UploadFile();
                                        }
                                    });
                                }
                                else
                                {
                                    //订单生成失败！
                                    if (string.IsNullOrEmpty(messageInfo.MessageDesc))
                                    {
                                        messageInfo.MessageDesc = Consts.GetLangHelperInstance().GetValueByKey("dingdanshengchengshibai", "订单生成失败！") + messageInfo.MessageDesc;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A pay mode other than "01" or "02" is handled only when
                            // freeDocumentHN is "01". Otherwise the order is created and nothing
                            // else happens.
                            if (Consts.Instance.freeDocumentHN == "01")
                            {
                                FrmMessage.ShowModal("订单创建成功！");
                                Consts.IsOperated = true;
                                //供其他地方使用
                                ServiceFeePayResult?.Invoke(true);
                                FrmPayFinish frmPayFinish = new FrmPayFinish(_newOrderNo, _goodsType);
                                frmPayFinish.ShowDialog(this.TopLevelControl);
                                if (frmPayFinish.DialogResult == DialogResult.Cancel)
                                {
                                    this.ParentForm.Close();
                                }
                            }

                        }
                    }
                    else
                    {
                        if (newOrderInfo != null)
                        {
                            FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("zhifuchenggong", "支付成功！"));
                            Consts.IsOperated = true;
                            //供其他地方使用
                            ServiceFeePayResult?.Invoke(true);
                            ParentForm?.Close();
                        }
                        else
                        {
                            messageInfo.MessageDesc = Consts.GetLangHelperInstance().GetValueByKey("zhifushibai", "支付失败！") + messageInfo.MessageDesc;
                            CtrlNetWarn.NewInstance(this, messageInfo, false);
                            ServiceFeePayResult?.Invoke(false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                messageInfo.MessageDesc = Consts.GetLangHelperInstance().GetValueByKey("dingdanshengchengshibai", "订单生成失败！") + ex.Message;
                FormController.Instance.ControlInvoke(this, () =>
                {
                    CtrlNetWarn.NewInstance(this, messageInfo, false);

                });
                Comm.Library.Log.LogHelper.WriteLog("订单生成失败", ex);
                ServiceFeePayResult?.Invoke(false);
            }
            finally
            {
                // This always runs, including after the early returns. It hides the loading
                // overlay on the same target chosen when it was shown, which is the
                // verification-code form for pay mode "10".
                SetEnabled(true);

                FormController.Instance.ControlInvoke(this, () =>
                {
                    if (_currentPayMode?.PayMode == "10")
                    {
                        CtrlLoading.NewInstance(frmSendVerificationCode).Hide();
                    }
                    else
                    {
                        CtrlLoading.NewInstance(this).Hide();
                    }
                });
            }
        }
        /// <summary>
        /// Shows upload progress. The percentage is rounded to an int for the bar, and any error
        /// while setting it, such as a value out of the bar's range, is reported as a failed
        /// voucher upload.
        /// </summary>
        private void uploadFile_ProgressChanged(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                try
                {
                    progressBar.Visible = true;
                    progressBar.Value = Convert.ToInt32(progressPercentage);
                }
                catch (Exception ex)
                {
                    FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("shangchuanpingzhengshibai", "上传凭证失败！") + ex.Message);
                    LogHelper.WriteLog(ex.Message);
                    ServiceFeePayResult?.Invoke(false);
                }

            });
        }
        /// <summary>
        /// Updates the file size, speed and remaining-time labels. Sizes are cast to long, so
        /// fractional bytes are dropped.
        /// </summary>
        private void FileUpload_OnTimeChanged(object sender, double totalBytes, double transBytes, double speed)
        {
            string size = FileUtil.GetFileSizeString((long)totalBytes);
            string speedStr = FileUtil.GetFileSizeString((long)speed);
            FormController.Instance.ControlInvoke(this, () =>
            {
                string fileSzieStr = Consts.GetLangHelperInstance().GetValueByKey("wenjiandaxiao", "文件大小：");
                lblFileSize.Text = fileSzieStr + size;
                fileSzieStr = Consts.GetLangHelperInstance().GetValueByKey("shangchuansudu", "上传速度：{0}/S");
                lblSpeed.Text = string.Format(fileSzieStr, speedStr);
                // The remaining time is computed only while the speed is positive, which avoids
                // dividing by zero. For example, 10,000,000 total bytes, 4,000,000 sent and
                // 200,000 bytes per second give 30 seconds.
                if (speed > 0)
                {
                    double remainingTime = (totalBytes - transBytes) / speed;
                    // Clamp to zero when the transferred count exceeds the total.
                    if (remainingTime < 0)
                    {
                        remainingTime = 0;
                    }
                    fileSzieStr = Consts.GetLangHelperInstance().GetValueByKey("shengyushijian", "剩余时间：");
                    lblRemainingTime.Text = fileSzieStr + ParseTimeSeconds(remainingTime);
                }
            });
        }
        /// <summary>
        /// Formats a number of seconds with localised unit words, dropping the fraction. For
        /// example, 90061 gives 1 day 1 hour 1 minute 1 second, and 125 gives 2 minutes 5 seconds.
        /// </summary>
        public string ParseTimeSeconds(double t)
        {
            string strTime = "";
            if (t >= 86400) // 超过一天
            {
                // Each part is converted with Convert.ToInt16, so a part above 32767 throws
                // OverflowException.
                int _day = Convert.ToInt16(Math.Floor(t / 86400));
                int _hour = Convert.ToInt16(Math.Floor((t % 86400) / 3600));
                int _minute = Convert.ToInt16(Math.Floor((t % 86400 % 3600) / 60));
                int _second = Convert.ToInt16(Math.Floor(t % 86400 % 3600 % 60));
                strTime = _day.ToString() + Consts.GetLangHelperInstance().GetValueByKey("QueryClarifyForPM_Date", "天 ") + _hour.ToString() + Consts.GetLangHelperInstance().GetValueByKey("CtrlSubmitClarify_hour", "小时 ") + _minute.ToString() +
                    Consts.GetLangHelperInstance().GetValueByKey("CtrlSubmitClarify_minute", "分") + _second.ToString() + Consts.GetLangHelperInstance().GetValueByKey("CtrlSubmitClarify_second", "秒 ");
            }
            else if (t >= 3600) // 超过一小时
            {
                int _hour = Convert.ToInt16(Math.Floor(t / 3600));
                int _minute = Convert.ToInt16(Math.Floor((t % 3600) / 60));
                int _second = Convert.ToInt16(Math.Floor(t % 3600 % 60));
                strTime = _hour.ToString() + Consts.GetLangHelperInstance().GetValueByKey("QueryClarifyForPM_Hour", "小时 ") + _minute.ToString() +
                    Consts.GetLangHelperInstance().GetValueByKey("CtrlSubmitClarify_minute", "分 ") + _second.ToString() + Consts.GetLangHelperInstance().GetValueByKey("CtrlSubmitClarify_second", "秒 ");
            }
            else if (t >= 60) // 超过一分钟
            {
                int _minute = Convert.ToInt16(Math.Floor(t / 60));
                int _second = Convert.ToInt16(Math.Floor(t % 60));
                strTime = _minute.ToString() + Consts.GetLangHelperInstance().GetValueByKey("QueryClarifyForPM_Minute", "分 ") + _second.ToString() + Consts.GetLangHelperInstance().GetValueByKey("CtrlSubmitClarify_second", "秒 ");

            }
            else
            {
                // Values below 60, including negative ones, are floored and shown as seconds only.
                int _second = Convert.ToInt16(Math.Floor(t));
                strTime = _second.ToString() + Consts.GetLangHelperInstance().GetValueByKey("QueryClarifyForPM_Second", "秒 ");
            }
            return strTime;
        }
        /// <summary>
        /// Runs when the voucher upload finishes. It submits the order, then reads its status back,
        /// and only status "00" counts as success. Any other outcome shows the failure and cancels
        /// the order.
        /// </summary>
        private void FileUpload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            try
            {
                FormController.Instance.ControlInvoke(this, () =>
                {
                    progressBar.Value = 0;
                    panelBidLoading.Visible = false;
                    messageInfo = new MessageInfo();
                    // messageInfo is replaced first, so the descriptions shown below come from
                    // these calls and not from order creation.
                    bool isSubmit = ShoppingCartController.GetMainController().SubmitOderInfo(_newOrderNo, orderId, ref messageInfo);
                    if (isSubmit)
                    {
                        string status = ShoppingCartController.GetMainController().GetOrderStatusByOrderNo(_goodsType, _newOrderNo, ref messageInfo);
                        if (status == "00")
                        {
                            Consts.IsOperated = true;
                            LogHelper.WriteLog("上传凭操作成功" + messageInfo.MessageDesc);
                            // Goods types "04" and "05" end with a success message instead of the
                            // finish form.
                            if (_goodsType == "04" || _goodsType == "05")
                            {
                                Consts.IsOperated = true;
                                FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("zhifuchenggong", "支付成功!"));
                                ParentForm?.Close();
                            }
                            else
                            {
                                FrmPayFinish frmPayFinish = new FrmPayFinish(_newOrderNo, _goodsType);
                                if (isOrNot)
                                {
                                    frmPayFinish.ShowDialog(this.TopLevelControl);
                                    if (frmPayFinish.DialogResult == DialogResult.Cancel)
                                    {
                                        this.ParentForm.Close();
                                    }
                                }
                                else
                                {
                                    // When isOrNot is false, the parent form is closed before the
                                    // finish form is shown maximized over the top-level control.
                                    this.ParentForm.Close();
                                    frmPayFinish.WindowState = FormWindowState.Maximized;
                                    frmPayFinish.ShowDialog(this.TopLevelControl);
                                }
                            }
                        }
                        else
                        {
                            FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("pingzhengshangchuanshibai", "凭证上传失败") + messageInfo.MessageDesc);
                            // A submitted order whose status is not "00" is cancelled, and
                            // IsOperated is set only if the cancel succeeds.
                            bool isCanlePay = ShoppingCartController.GetMainController().CancelPayOrder(_goodsType, _newOrderNo, ref messageInfo);
                            if (isCanlePay)
                            {
                                Consts.IsOperated = true;
                                LogHelper.WriteLog("上传凭证失败--取消订单操作成功" + messageInfo.MessageDesc);
                            }
                        }
                    }
                    else
                    {
                        FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("pingzhengshangchuanshibai", "凭证上传失败") + messageInfo.MessageDesc);
                        bool isCanlePay = ShoppingCartController.GetMainController().CancelPayOrder(_goodsType, _newOrderNo, ref messageInfo);
                        if (isCanlePay)
                        {
                            LogHelper.WriteLog("上传凭证失败--取消订单操作成功" + messageInfo.MessageDesc);

                        }
                    }
                });
            }
            catch (Exception ex)
            {
                FormController.Instance.ControlInvoke(this, () =>
                {
                    panelBidLoading.Visible = false;
                });
                LogHelper.WriteLog("支付窗体，上传凭证后确认失败：", ex);
                FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("shangchuanpingzhenghouquerenshibai", "上传凭证后确认失败！") + ex.Message);
            }


        }
        /// <summary>
        /// On a transfer error, the order created for this upload is cancelled and the user is
        /// told. Cancel failures are only logged.
        /// </summary>
        private void FileUpload_FileTransferException(object sender, Exception exception, ref bool abort)
        {

            FormController.Instance.ControlInvoke(this, () =>
            {
                panelBidLoading.Visible = false;
                progressBar.Value = 0;
                messageInfo = new MessageInfo();
                bool isCanlePay = ShoppingCartController.GetMainController().CancelPayOrder(_goodsType, _newOrderNo, ref messageInfo);
                if (isCanlePay)
                {
                    LogHelper.WriteLog("上传凭证失败--取消订单操作成功", exception);

                }
                else
                {
                    LogHelper.WriteLog("上传凭证失败--取消订单操作失败", exception);

                }
                FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("shangchuanpingzhengshibai", "上传凭证失败！"));
            });
            // Setting abort tells the uploader to stop the transfer instead of continuing after
            // the error.
            abort = true;
        }



        #endregion
    }


}
