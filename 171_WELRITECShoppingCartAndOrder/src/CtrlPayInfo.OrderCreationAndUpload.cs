/*
 * Turns the filled-in payment form into a server order and then drives the chosen payment path: a
 * bid deposit is charged directly, an online order opens a pay page in a browser plus a waiting
 * dialog, and an offline order either finishes at once or zips the attached vouchers and uploads
 * them. When the charging app setting is on, a created order is treated as paid straight away.
 * CreateOrder is the entry point and may run on a background STA thread, so its UI work goes
 * through FormController.Instance.ControlInvoke. The order number and id it stores in _newOrderNo
 * and orderId are shared with the upload event handlers, which submit or cancel that order when
 * the transfer ends or fails. The invoice picker handlers fill _invoice, whose InvoiceId
 * CreateOrder sends when invoice management is in use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.IO;

using System.Windows.Forms;
using Newtonsoft.Json;


using WELRITEC.ShoppingCarAndOrderService;
using WELRITEC.ShoppingCarAndOrderService.Model;
using WELRITEC.ProjectService;
using WELRITEC.FrmMessageBox;
using WELRITEC.CommonMessage;

using WELRITEC.ShoppingCartAndOrder.Controller;
using WELRITEC.ShoppingCartAndOrder.Model;
using WELRITEC.FormBase.Common;
using WELRITEC.ShoppingCartAndOrder.Controls;
using WELRITEC.AttachmentModels;
using WELRITEC.InvoiceService.Model;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using WELRITEC.ProjectManagerCommonInfo.Model;
using System.Diagnostics;
using WELRITEC.FormBase.Controls;
using WELRITEC.FormBase.Controls.ProvincesCities;
using Comm.Library.Log;
using WELRITEC.FormBase.Controller;
using WELRITEC.InvoiceManager.View;
using Comm.Library.FileTransferV3;
using Comm.Library.Zip;
using Comm.Library.XML;
using Comm.Library.SystemUtils;
using WELRITEC.Attachment;
using WELRITEC.ShoppingCartAndOrder.Views;

namespace WELRITEC.ShoppingCartAndOrder
{
    public partial class CtrlPayInfo : UserControl
    {
        /// <summary>
        /// 创建订单：1、上传销售协议
        ///           2、创建订单（判断是使用开票管理还是待开发票方式）
        ///           3、支付（线下支付：银行直转或上传凭证；线上支付：打开支付页面）
        /// </summary>
        private void CreateOrder()
        {
            // The loading overlay is shown first. The finally block re-enables the control and
            // hides the overlay on every exit, including the early return after a failed order and
            // any exception.
            try
            {
                // CreateOrder can be started on its own thread (see _frmLayer_GoContinuePay), so
                // the loading overlay is created through ControlInvoke rather than directly.
                FormController.Instance.ControlInvoke(this, () =>
                {
                    CtrlLoading.NewInstance(this).ShowLoading("正在生成订单...");
                });
                #region
                //不是继续支付，如果存在销售协议则先上传销售协议
                if (!IsContinuePay)
                {
                    // The sale agreement is handled only on a first payment, only when Consts
                    // reports one exists, and only for goods type "01". A continued payment skips
                    // this step.
                    if (Consts.Instance.HasSaleAgreement())
                    {
                        if (_goodsType == "01")
                        {
                            LoadHelper.ShowMsg(UploadSaleAgreement, null);
                        }
                    }
                }

                // Each cart line becomes an OrderGoodsInfo. The list is sent to the server as one
                // JSON string, so an empty cart produces "[]" rather than a null argument.
                List<OrderGoodsInfo> gl = new List<OrderGoodsInfo>();
                foreach (var s in _shoppingCartGoods)
                {
                    gl.Add(new OrderGoodsInfo(s));
                }
                var lst = JsonConvert.SerializeObject(gl);
                string invoiceType = "";
                string invoiceTitle = "";
                string invoiceAddress = "";
                // Invoice fields are gathered only when invoice management is needed. Otherwise
                // they stay empty, and the call further down sends empty strings in their place.
                if (!Consts.Instance.NeedNotInvoiceManager())
                {
                    if (rbZP.Checked)
                    {
                        invoiceType = Consts.InvoiceType_ZP;
                    }
                    else
                    {
                        invoiceType = Consts.InvoiceType_PP;
                    }
                    // If neither title radio button is checked, invoiceTitle stays empty and is
                    // sent that way.
                    if (rbIsPrivate.Checked) invoiceTitle = "01";
                    if (rbIsNotPrivate.Checked) invoiceTitle = "00";
                    // The address comes from the province/city picker as a single value and is
                    // passed unchanged as the invoice address.
                    invoiceAddress = ctrlProvincesCities1.GetAddressValue();
                }

                messageInfo = new MessageInfo();
                string webPayUrl = "";
                string payType = "";
                // pMode decides payType. Any value other than "01" or "02" leaves payType empty
                // for the create call.
                if (pMode == "01")
                {
                    payType = Consts.PayType_OnLine;
                }
                else if (pMode == "02")
                {
                    // Both branches set the offline pay type. The difference is that, outside pay
                    // mode "06", the current pay mode is replaced with a fresh PayModeInfo, so the
                    // PayMode, PayConfigId and PayWay sent below are whatever a new PayModeInfo
                    // holds.
                    if (_currentPayMode != null && _currentPayMode.PayMode == "06")
                    {
                        payType = Consts.PayType_OffLine;
                    }
                    else
                    {
                        payType = Consts.PayType_OffLine;
                        _currentPayMode = new PayModeInfo();
                    }
                }
                // A bid deposit is charged directly through PayBidGua, without creating an order.
                // A failed charge is reported and raises ServiceFeePayResult with false.
                if (_goodsType.Equals(Consts.BidDeposite))
                {
                    bool result = ChargingController.Instance.PayBidGua(_accountId, _stageIds, ref messageInfo);
                    if (result)
                    {
                        Consts.IsOperated = true;
                        FrmMessage.ShowModal("支付成功!");
                        this.ParentForm?.Close();
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(messageInfo.MessageDesc))
                        {
                            messageInfo.MessageDesc = "支付失败！";
                        }
                        CtrlNetWarn.NewInstance(this, messageInfo);
                        ServiceFeePayResult?.Invoke(false);
                    }
                                     
                }
                else
                {
                    // Three call shapes: with remittance details when voucher info is "01", with
                    // invoice data only, or with every invoice argument blank when invoice
                    // management is not needed.
                    NewCreateOrderInfo newCreateOrderInfo;
                    if (!Consts.Instance.NeedNotInvoiceManager())
                    {

                        if (Consts.Instance.HasVoucherInfo() == "01")
                        {
                            // The remittance date is sent as DateTime.ToString(), so its text
                            // follows the current culture's format. The amount is taken from the
                            // money control's MoneyXx value.
                            newCreateOrderInfo = newCreateOrderInfo = ShoppingCartController.GetMainController().CreateOrderOrContinuePay(tbxlink.Text.Trim(), tbxTel.Text.Trim(), _currentPayMode.PayMode, _invoice.InvoiceId, invoiceType, tbxContent.Text.Trim(), tbxPhone.Text.Trim(), invoiceAddress, tbxMail.Text.Trim(), lst, _newOrderNo, payType, invoiceTitle, _goodsType, _currentPayMode.PayConfigId, _currentPayMode.PayWay, ref messageInfo, tbxRemittanceUnit.Text.Trim(), tbxRemittanceAccount.Text.Trim(), tbxRemittanceUnitBank.Text.Trim(), dtpRemittanceDate.Value.ToString(), CtrlamountRemittanceAmount.MoneyXx.ToString());
                        }
                        else
                        {
                            newCreateOrderInfo = newCreateOrderInfo = ShoppingCartController.GetMainController().CreateOrderOrContinuePay(tbxlink.Text.Trim(), tbxTel.Text.Trim(), _currentPayMode.PayMode, _invoice.InvoiceId, invoiceType, tbxContent.Text.Trim(), tbxPhone.Text.Trim(), invoiceAddress, tbxMail.Text.Trim(), lst, _newOrderNo, payType, invoiceTitle, _goodsType, _currentPayMode.PayConfigId, _currentPayMode.PayWay, ref messageInfo);
                        }

                    }
                    else
                    {
                        newCreateOrderInfo = newCreateOrderInfo = ShoppingCartController.GetMainController().CreateOrderOrContinuePay(tbxlink.Text.Trim(), tbxTel.Text.Trim(), _currentPayMode.PayMode, "", "", "", "", "", "", lst, _newOrderNo, payType, "", _goodsType, _currentPayMode.PayConfigId, _currentPayMode.PayWay, ref messageInfo);
                    }


                    // A null result means no order exists. The server's message, or a default
                    // text, is shown and the method returns; the finally block still restores the
                    // UI.
                    if (newCreateOrderInfo == null)
                    {
                        if (string.IsNullOrEmpty(messageInfo.MessageDesc))
                        {
                            messageInfo.MessageDesc = "订单生成失败！";
                        }
                        FrmMessage.ShowModal(messageInfo.MessageDesc);
                        return;
                    }
                    // Records that an order was actually created for a payment that started in the
                    // shopping cart.
                    if (Consts.Instance.isShoppingCartToPayInfo)
                    {
                        Consts.Instance.isShoppingCartPayToCreateOrder = true;
                    }

                    // The server's order number and id overwrite the fields. _newOrderNo was also
                    // passed into the call, so a continued payment sends the existing number. The
                    // upload handlers later use both values to submit or cancel this order.
                    _newOrderNo = newCreateOrderInfo.orderNo;
                    orderId = newCreateOrderInfo.orderId;
                    string orderDescribe = newCreateOrderInfo.orderDescribe;
                    webPayUrl = newCreateOrderInfo.webPayUrl;
                    


                    // When the charging setting is on, none of the browser or voucher paths run.
                    // The created order is reported as paid in the else branch below.
                    if (!Consts.Instance.GetAppSettingsHasCharging())
                    {
                        if (pMode == "01")
                        {
                            // An empty order number means creation did not really succeed, even
                            // though the result object was not null.
                            if (!string.IsNullOrEmpty(_newOrderNo))
                            {
                                #region 打开浏览器
                                // The browser is launched on a thread-pool thread, so a slow
                                // Process.Start does not hold up the confirm dialog shown right
                                // after. The lambda captures webPayUrl and orderDescribe, which
                                // are locals and are not changed again.
                                System.Threading.ThreadPool.QueueUserWorkItem(s =>
                                {
                                    try
                                    {
                                        // The query string is appended directly to webPayUrl, so
                                        // the server's URL must already end in "?" or "&". The
                                        // order description is URL-encoded; the other values are
                                        // appended as they are.
                                        string url = webPayUrl + "payMode=" + _currentPayMode.PayMode + "&payWay=" + _currentPayMode.PayWay +

                                                               "&orderNo=" + _newOrderNo + "&orderId=" + orderId + "&orderDescribe=" + Uri.EscapeDataString(orderDescribe ?? "") +

                                                               "&payConfigId=" + _currentPayMode.PayConfigId + "&accessToken=" + Consts.MeberShip.LoginAccount.AccessToken + "&goodsType=" + _goodsType;




                                        // Launcher choice: Internet Explorer if the IE-only
                                        // setting is on. Otherwise the bundled CEF pay browser
                                        // under the startup path if CEF is enabled, falling back
                                        // to the system's default handler for the URL if that
                                        // start throws. Otherwise the default handler directly.
                                        if (Consts.Instance.GetAppSettingsJustIE())
                                        {
                                            Process.Start("iexplore.exe", url);
                                        }
                                        else
                                        {
                                            if (Consts.Instance.GetAppSettingsUseCef())
                                            {
                                                //尝试用cef加载
                                                try
                                                {
                                                    string NewOrdercefInit = Application.StartupPath + "\\utils\\welritec_plugins\\welritec_order_browser\\WELRITEC.Pay.Browser.Cf.exe";

                                                    Process.Start(NewOrdercefInit, url);
                                                }
                                                catch (Exception ex)
                                                {
                                                    Process.Start(url);

                                                    LogHelper.WriteLog("支付界面-使用cef失败", ex);
                                                }
                                            }
                                            else
                                            {
                                                Process.Start(url);
                                            }
                                        }



                                    }
                                    catch (System.ComponentModel.Win32Exception exProcesses)
                                    {
                                        // The failure message is marshalled back to the UI thread
                                        // because this code runs on a thread-pool thread.
                                        FormController.Instance.ControlInvoke(this, () =>
                                        {
                                            FrmMessage.ShowModal("打开默认浏览器失败：" + exProcesses.Message);
                                        });
                                        LogHelper.WriteLog("打开默认浏览器失败", exProcesses);
                                    }
                                });
                                #endregion

                                // The confirm dialog opens straight after the browser launch is
                                // queued; it does not wait for the browser to appear.
                                Consts.IsOperated = true;
                                ShowConfirmFrom(_newOrderNo);
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(messageInfo.MessageDesc))
                                {
                                    messageInfo.MessageDesc = "订单生成失败！" + messageInfo.MessageDesc;
                                }
                                CtrlNetWarn.NewInstance(this, messageInfo);
                            }
                        }
                        else if (pMode == "02")//线下支付
                        {
                            // Offline pay mode "06" needs no voucher upload. A valid order number
                            // leads directly to FrmPayFinish, and cancelling that dialog closes
                            // the parent form.
                            if (_currentPayMode != null && _currentPayMode.PayMode == "06")
                            {
                                if (!string.IsNullOrEmpty(_newOrderNo))
                                {
                                    Consts.IsOperated = true;
                                    FrmPayFinish frmPayFinish = new FrmPayFinish(_newOrderNo, _goodsType);
                                    frmPayFinish.ShowDialog(TopLevelControl);
                                    if (frmPayFinish.DialogResult == DialogResult.Cancel)
                                    {
                                        ParentForm.Close();
                                    }
                                }
                                else
                                {
                                    if (string.IsNullOrEmpty(messageInfo.MessageDesc))
                                    {
                                        messageInfo.MessageDesc = "订单生成失败！" + messageInfo.MessageDesc;
                                    }
                                    CtrlNetWarn.NewInstance(this, messageInfo);
                                }
                            }
                            else
                            {
                                // A voucher upload needs orderId because it becomes the uploaded
                                // file's FileRelationId. Without it, the server's message is shown
                                // and nothing is uploaded.
                                if (!string.IsNullOrEmpty(orderId))
                                {
                                    //上传凭证
                                    FormController.Instance.ControlInvoke(this, () =>
                                    {
                                        panelBidLoading.Visible = true;
                                        panelBidLoading.BringToFront();
                                        // Centres the loading panel inside panel4. For example,
                                        // panel4 at 800×600 and the panel at 200×100 gives a
                                        // location of (300, 250).
                                        panelBidLoading.Location = new Point((panel4.Width - panelBidLoading.Width) / 2, (panel4.Height - panelBidLoading.Height) / 2);
                                    });

                                    FormController.Instance.ControlInvoke(this, () =>
                                    {
                                        // Zipping runs inside the UI invoke because it reads the
                                        // voucher controls in flplBottomAttachmentList. A false
                                        // result stops the upload before any order update is made.
                                        if (!ZipFiles())
                                        {
                                            FrmMessage.ShowModal("上传文件失败！");
                                            LogHelper.WriteLog("支付窗体，上传文件失败，文件压缩失败");
                                        }
                                        else
                                        {
                                            LogHelper.WriteLog("支付窗体，上传文件路径：" + zipFilepath);
                                            IUploadFile fileUpload = null;
                                            UploadFileInfo uploadFileInfo = new UploadFileInfo();
                                            uploadFileInfo.AccessToken = Consts.MeberShip.LoginAccount.AccessToken;
                                            uploadFileInfo.UserName = Consts.MeberShip.LoginAccount.LoginAccount;
                                            uploadFileInfo.TenderNoNumber = Consts.Instance._tenderNoNumber;
                                            uploadFileInfo.UseStatus = "01";
                                            uploadFileInfo.FileRelationId = orderId;
                                            // The extension is sent without its dot. For the zip
                                            // built by ZipFiles this is "zip".
                                            uploadFileInfo.FileExt = Path.GetExtension(zipFilepath).Replace(".", "");
                                            uploadFileInfo.FullFileName = zipFilepath;
                                            #region 获取文件类型
                                            // The server file type depends on goods type: "04" and
                                            // "05" use the two fee constants, and every other
                                            // goods type uses "docfeePayFile".
                                            if (_goodsType == "04")
                                            {
                                                uploadFileInfo.FileType = Consts.WIN_SERVICE_FEE;
                                            }
                                            else if (_goodsType == "05")
                                            {
                                                uploadFileInfo.FileType = Consts.PAY_TRADING_FEE;
                                            }
                                            else
                                            {
                                                uploadFileInfo.FileType = "docfeePayFile";
                                            }

                                            #endregion
                                            //上传文件
                                            fileUpload = UploadFileController.Instance.UploadFiles(uploadFileInfo.AccessToken,
                                                uploadFileInfo.UserName, uploadFileInfo.TenderNoNumber, "", "", uploadFileInfo.FileRelationId, uploadFileInfo.FileType, uploadFileInfo.FileExt, uploadFileInfo.FullFileName);

                                            // All four handlers are attached before UploadFile
                                            // starts. They carry the rest of the flow: completion
                                            // submits the order, and a transfer exception cancels
                                            // it.
                                            fileUpload.FileTransferException += FileUpload_FileTransferException;
                                            fileUpload.FileTranOver += FileUpload_FileTranOver;
                                            fileUpload.OnTimeChanged += FileUpload_OnTimeChanged;
                                            fileUpload.ProgressChanged += uploadFile_ProgressChanged;
                                            fileUpload.UploadFile();
                                        }
                                    });

                                }
                                else
                                {
                                    if (string.IsNullOrEmpty(messageInfo.MessageDesc))
                                    {
                                        messageInfo.MessageDesc = "订单生成失败！" + messageInfo.MessageDesc;
                                    }
                                    CtrlNetWarn.NewInstance(this, messageInfo);
                                }
                            }
                        }
                    }
                    else
                    {
                        if (newCreateOrderInfo != null)
                        {
                            FrmMessage.ShowModal("支付成功！");
                            Consts.IsOperated = true;
                            ServiceFeePayResult?.Invoke(true);
                            this.ParentForm?.Close();
                        }
                        else
                        {
                            messageInfo.MessageDesc = "支付失败！" + messageInfo.MessageDesc;
                            CtrlNetWarn.NewInstance(this, messageInfo);
                            ServiceFeePayResult?.Invoke(false);
                        }
                    }
                }

                #endregion
            }
            catch (Exception ex)
            {
                // Any exception from order creation or from starting the upload is shown through
                // the UI thread, logged, and reported to ServiceFeePayResult as a failure.
                messageInfo.MessageDesc = "订单生成失败！" + ex.Message;
                FormController.Instance.ControlInvoke(this, () =>
                {
                    CtrlNetWarn.NewInstance(this, messageInfo);
                });
                LogHelper.WriteLog("订单生成失败", ex);
                ServiceFeePayResult?.Invoke(false);
            }
            finally
            {
                SetEnabled(true);
                FormController.Instance.ControlInvoke(this, () =>
                {
                    CtrlLoading.NewInstance(this).Hide();
                });
            }
        }
        /// <summary>
        /// 上传文件进度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="totalBytes"></param>
        /// <param name="transBytes"></param>
        /// <param name="progressPercentage"></param>
        /// <param name="speed"></param>
        private void uploadFile_ProgressChanged(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {

            // Convert.ToInt32 rounds the percentage to the nearest whole number. A value outside
            // the progress bar's range makes the Value setter throw, which is reported here as a
            // failed voucher upload and raises ServiceFeePayResult(false).
            FormController.Instance.ControlInvoke(this, () =>
            {
                try
                {
                    progressBar.Visible = true;
                    progressBar.Value = Convert.ToInt32(progressPercentage);
                }
                catch (Exception ex)
                {
                    FrmMessage.ShowModal("上传凭证失败！" + ex.Message);
                    LogHelper.WriteLog(ex.Message);
                    ServiceFeePayResult?.Invoke(false);
                }

            });

        }


        /// <summary>
        /// 剩余时间改变事件
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="totalBytes">总字节数</param>
        /// <param name="transBytes">已传字节数</param>
        /// <param name="speed">上传速度，字节数/每秒</param>
        private void FileUpload_OnTimeChanged(object sender, double totalBytes, double transBytes, double speed)
        {
            // Both sizes are formatted before the UI invoke, so only label updates run on the UI
            // thread.
            string size = FileUtil.GetFileSizeString((long)totalBytes);
            string speedStr = FileUtil.GetFileSizeString((long)speed);
            FormController.Instance.ControlInvoke(this, () =>
            {
                string str = string.Empty;
                str = "文件大小：";
                lblFileSize.Text = str + size;
                str = "上传速度：{0}/S";
                lblSpeed.Text = string.Format(str, speedStr);
                // Remaining time is shown only when speed is positive, which avoids dividing by
                // zero; otherwise the label keeps its last text. For example, 10485760 total
                // bytes, 5242880 sent and 1048576 bytes/s gives 5 seconds.
                if (speed > 0)
                {
                    double time = (totalBytes - transBytes) / speed;
                    // Transferred bytes can exceed the reported total, so a negative remainder is
                    // clamped to zero before formatting.
                    if (time < 0)
                    {
                        time = 0;
                    }
                    str = "剩余时间：";
                    lblRemainingTime.Text = str + ParseTimeSeconds(time);
                }
            });
        }


        /// <summary>
        /// 解析时间
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public string ParseTimeSeconds(double t)
        {
            string parseTime = "";
            // Splits seconds into the largest units that fit and truncates fractions. For example,
            // 90061 gives 1 day, 1 hour, 1 minute, 1 second, and 3725 gives 1 hour, 2 minutes, 5
            // seconds. Unit labels come from the language helper, with the Chinese texts as
            // fallbacks.
            if (t >= 24 * 60 * 60)
            {
                int d = (int)(t / (24 * 60 * 60));
                int h = (int)(t % (24 * 60 * 60) / (60 * 60));
                int m = (int)(t % (24 * 60 * 60) % (60 * 60) / 60);
                int s = (int)(t % (24 * 60 * 60) % (60 * 60) % 60);
                parseTime = d + Consts.GetLangHelperInstance().GetValueByKey("QueryClarifyForPM_Date", "天 ") + h + Consts.GetLangHelperInstance().GetValueByKey("CtrlSubmitClarify_hour", "小时 ") + m + Consts.GetLangHelperInstance().GetValueByKey("CtrlSubmitClarify_minute", "分") + s + Consts.GetLangHelperInstance().GetValueByKey("CtrlSubmitClarify_second", "秒 ");
            }
            else if (t >= 60 * 60)
            {
                int h = (int)(t / (60 * 60));
                int m = (int)(t % (60 * 60) / 60);
                int s = (int)(t % (60 * 60) % 60);
                parseTime = h + Consts.GetLangHelperInstance().GetValueByKey("QueryClarifyForPM_Hour", "小时 ") + m + Consts.GetLangHelperInstance().GetValueByKey("CtrlSubmitClarify_minute", "分 ") + s + Consts.GetLangHelperInstance().GetValueByKey("CtrlSubmitClarify_second", "秒 ");
            }
            else if (t >= 60)
            {
                int m = (int)(t / 60);
                int s = (int)(t % 60);
                parseTime = m + Consts.GetLangHelperInstance().GetValueByKey("QueryClarifyForPM_Minute", "分 ") + s + Consts.GetLangHelperInstance().GetValueByKey("CtrlSubmitClarify_second", "秒 ");
            }
            else
            {
                // Below one minute only whole seconds are shown, so 59.9 displays as 59.
                int s = (int)t;
                parseTime = s + Consts.GetLangHelperInstance().GetValueByKey("QueryClarifyForPM_Second", "秒 ");
            }

            return parseTime;
        }



        /// <summary>
        /// 文件上传成功完成事件
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="fileName">本地文件完整路径</param>
        /// <param name="url">上传文件的URL</param>
        /// <param name="responseData">返回对象</param>
        private void FileUpload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            try
            {

                FormController.Instance.ControlInvoke(this, () =>
                {
                    // Runs when the zip transfer completes. The order is submitted first, and its
                    // status is then read back; only status "00" counts as success.
                    progressBar.Value = 0;
                    panelBidLoading.Visible = false;
                    messageInfo = new MessageInfo();
                    bool result = ShoppingCartController.GetMainController().SubmitOderInfo(_newOrderNo, orderId, ref messageInfo);
                    if (result)
                    {

                        var status = ShoppingCartController.GetMainController().GetOrderStatusByOrderNo(_goodsType, _newOrderNo, ref messageInfo);

                        if (status == "00")
                        {
                            Consts.IsOperated = true;
                            LogHelper.WriteLog("上传凭操作成功" + messageInfo.MessageDesc);
                            FrmPayFinish frmPayFinish = new FrmPayFinish(_newOrderNo, _goodsType);
                            // Goods types "04" and "05" end with a success message and close the
                            // form, without showing FrmPayFinish.
                            if (_goodsType == "04" || _goodsType == "05")
                            {
                                Consts.IsOperated = true;
                                FrmMessage.ShowModal("支付成功!");
                                ParentForm?.Close();
                            }
                            else
                            {
                                // isOrNot chooses between showing FrmPayFinish over this form
                                // (closing the parent only on Cancel) and closing the parent
                                // first, then showing FrmPayFinish maximized.
                                if (isOrNot)
                                {
                                    frmPayFinish.ShowDialog(TopLevelControl);
                                    if (frmPayFinish.DialogResult == DialogResult.Cancel)
                                    {
                                        ParentForm.Close();
                                    }
                                }
                                else
                                {
                                    ParentForm.Close();
                                    frmPayFinish.WindowState = FormWindowState.Maximized;
                                    frmPayFinish.ShowDialog(TopLevelControl);
                                }
                            }

                        }
                        else
                        {
                            FrmMessage.ShowModal("凭证上传失败" + messageInfo.MessageDesc);
                            // Any status other than "00" after upload cancels the order, so a
                            // failed confirmation does not leave an open order behind.
                            bool cResult = ShoppingCartController.GetMainController().CancelPayOrder(_goodsType, _newOrderNo, ref messageInfo);
                            if (cResult)
                            {
                                Consts.IsOperated = true;
                                LogHelper.WriteLog("上传凭证失败--取消订单操作成功" + messageInfo.MessageDesc);
                            }
                        }

                    }
                    else
                    {
                        FrmMessage.ShowModal("凭证上传失败," + messageInfo.MessageDesc);
                        // A failed submit also cancels the order. Only a successful cancel is
                        // logged.
                        bool result1 = ShoppingCartController.GetMainController().CancelPayOrder(_goodsType, _newOrderNo, ref messageInfo);
                        if (result1)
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
                FrmMessage.ShowModal("上传凭证后确认失败！" + ex.Message);
            }
        }

        /// <summary>
        /// 文件传输异常事件
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="exception">引象的异常</param>
        /// <param name="abort">是否终止上传</param>
        private void FileUpload_FileTransferException(object sender, Exception exception, ref bool abort)
        {

            // On a transfer error the loading UI is reset and the order is cancelled before the
            // failure message is shown. The cancel result is only logged.
            FormController.Instance.ControlInvoke(this, () =>
            {
                panelBidLoading.Visible = false;
                progressBar.Value = 0;
                messageInfo = new MessageInfo();
                bool result = ShoppingCartController.GetMainController().CancelPayOrder(_goodsType, _newOrderNo, ref messageInfo);
                if (result)
                {
                    LogHelper.WriteLog("上传凭证失败--取消订单操作成功", exception);
                }
                else
                {
                    LogHelper.WriteLog("上传凭证失败--取消订单操作失败", exception);
                }
                FrmMessage.ShowModal("上传凭证失败");
            });
            // Setting abort tells the uploader to stop instead of retrying; it is assigned after
            // the UI work has been invoked.
            abort = true;
        }

        /// <summary>
        /// 压缩文件（压缩上传凭证）
        /// </summary>
        private bool ZipFiles()
        {
            try
            {
                // The list is cleared first so vouchers from an earlier attempt are not zipped
                // again.
                _attachmentFileList.Clear();

                string digestFilePath = Consts.TenderFeeVoucherFilePath;
                // Only CtrlVoucher controls are collected. Other controls in the attachment panel
                // are ignored.
                foreach (var c in flplBottomAttachmentList.Controls)
                {
                    if (c.GetType() == typeof(CtrlVoucher))
                    {
                        // Each voucher is copied under a new GUID name into the voucher folder.
                        // The destination is built by string concatenation, so
                        // TenderFeeVoucherFilePath must end with a path separator. The original
                        // file name and extension are kept in the index entry.
                        string fileName = Guid.NewGuid().ToString("N");
                        var attachment = c as CtrlVoucher;
                        string destFilePath = digestFilePath + fileName
                            + Path.GetExtension(attachment._att.FullFileName);
                        File.Copy(attachment._att.FullFileName, destFilePath, true);

                        CtrlAddAttachment ada = new CtrlAddAttachment();
                        AttachmentFile afl = new AttachmentFile();
                        afl.FullFileName = destFilePath;
                        afl.Name = Path.GetFileName(attachment._att.FullFileName);
                        afl.Ext = Path.GetExtension(attachment._att.FullFileName);
                        afl.Id = Path.GetFileNameWithoutExtension(destFilePath); ;
                        afl.FileType = "01";
                        afl.Status = "01";
                        if (!_attachmentFileList.Contains(afl))
                        {
                            _attachmentFileList.Add(afl);
                        }
                    }
                }
                // 生成XML文件
                string path2xmlfile = Path.Combine(digestFilePath, "AttachmentFileIndex.xml");
                // The index XML lists the voucher entries only; it is added to the zip list after
                // serialization, so it does not list itself. A failed write is reported but
                // zipping still continues.
                bool result = XmlSerializerHelper.SerializerToFile(_attachmentFileList,
                    "attachmentFileList", path2xmlfile);
                if (!result)
                {
                    FrmMessage.ShowModal("生成XML文件失败！");
                }
                LogHelper.WriteLog("上传文件XML路径：" + path2xmlfile);
                AttachmentFile xmlFile = new AttachmentFile();
                xmlFile.FullFileName = path2xmlfile;
                if (!_attachmentFileList.Contains(xmlFile))
                {
                    _attachmentFileList.Add(xmlFile);
                }


                string zipfileName = "payVacherFiles.zip";
                zipFilepath = Path.Combine(digestFilePath, zipfileName);
                // Any earlier payVacherFiles.zip is deleted so the new archive is not mixed with
                // an old one.
                if (File.Exists(zipFilepath))
                {
                    File.Delete(zipFilepath);
                }
                List<string> ls = new List<string>();
                foreach (var v in _attachmentFileList)
                {
                    ls.Add(v.FullFileName);
                }
                ZipFile zip = new ZipFile();
                // The archive holds every copied voucher plus the index XML. Its path stays in
                // zipFilepath for the upload step in CreateOrder.
                bool zipResult = zip.ZipFiles(ls, zipFilepath);
                return zipResult;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("支付控件，压缩附件失败", ex);
                FrmMessage.ShowModal("上传凭证失败！" + ex.Message);
            }
            // Reached only after an exception, which has already been logged and shown.
            return false;
        }

        /// <summary>
        /// 线上支付跳转信息展示面板
        /// </summary>
        private void ShowConfirmFrom(string orderNo)
        {
            // The background form is created once and reused, so later calls keep the order number
            // it was first built with.
            if (_frmPayBackground == null)
            {
                _frmPayBackground = new FrmBackground(orderNo, _goodsType);
            }
            // GoOrderCenter and GoContinuePay are accessed on the FrmBackground type. Removing the
            // handlers before adding them keeps exactly one subscription each, however many times
            // this method runs.
            FrmBackground.GoOrderCenter -= _frmLayer_GoOrderCenter;
            FrmBackground.GoContinuePay -= _frmLayer_GoContinuePay;
            FrmBackground.GoOrderCenter += _frmLayer_GoOrderCenter;
            FrmBackground.GoContinuePay += _frmLayer_GoContinuePay;

            _frmPayBackground.CompletePayment -= _frmLayer_CompletePayment;
            _frmPayBackground.CompletePayment += _frmLayer_CompletePayment;
            var dialogResult = _frmPayBackground.ShowDialog(this);
            // Yes leads to FrmPayFinish, where Cancel reports success and closes. No reports
            // failure and closes.
            if (dialogResult == DialogResult.Yes)
            {
                FrmPayFinish frmPayFinish = new FrmPayFinish(orderNo, _goodsType);
                frmPayFinish.ShowDialog(TopLevelControl);
                if (frmPayFinish.DialogResult == DialogResult.Cancel)
                {
                    Consts.IsOperated = true;
                    PlatformServicePayResult?.Invoke(true);
                    ParentForm.Close();
                }
            }
            else if (dialogResult == DialogResult.No)
            {
                FormController.Instance.ControlInvoke(this, () =>
                {
                    PlatformServicePayResult?.Invoke(false);
                    ParentForm.Close();
                });
            }
        }

        private void _frmLayer_CompletePayment(string buyStatus)
        {
            // Only buyStatus "01" is handled. Cancelling FrmPayFinish then moves on to the order
            // center.
            if (buyStatus == "01")//如果是支付成功
            {
                FrmPayFinish frmPayFinish = new FrmPayFinish(_newOrderNo, _goodsType);
                frmPayFinish.ShowDialog(TopLevelControl);
                if (frmPayFinish.DialogResult == DialogResult.Cancel)
                {
                    _frmLayer_GoOrderCenter();
                }
            }
        }

        /// <summary>
        /// 继续支付
        /// </summary>
        private void _frmLayer_GoContinuePay()
        {
            try
            {
                // Continuing payment closes the waiting form and runs CreateOrder again on a new
                // background thread, which reuses the stored _newOrderNo.
                _frmPayBackground.Close();

                Thread th = new Thread(new ThreadStart(CreateOrder));
                th.IsBackground = true;
                // The thread is set to STA because CreateOrder shows WinForms dialogs from it.
                // IsBackground lets the process exit even if this thread is still running.
                th.SetApartmentState(ApartmentState.STA);
                th.Start();

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("加载继续支付页面失败！" + ex.Message, ex);
                FrmMessage.ShowModal("加载结算页面失败！" + ex.Message);
            }
        }


        /// <summary>
        /// 跳转到订单中心
        /// </summary>
        private void _frmLayer_GoOrderCenter()
        {
            try
            {
                // Closes the waiting form and passes the goods type to GoMyOder subscribers, who
                // open the order center.
                _frmPayBackground.Close();
                GoMyOder?.Invoke(_goodsType);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("跳转到订单中心页面失败", ex);
            }
        }

        #region 开票操作选择发票

        private void lblChoiceInvoice_Click(object sender, EventArgs e)
        {
            FrmChoiceInvoice invoice = new FrmChoiceInvoice(Consts.MeberShip.MembershipAccountInfo);
            invoice.ChoiceInvoiceEvent += frmChoiceInvoice_ChoiceInvoiceEvent;
            // FeeType "01" is set on the picker only when the bid document invoice type loads and
            // equals "00".
            if (Consts.Instance.LoadBidDocumentInvoiceType()
                && Consts.Instance.BidDocumentInvoiceType == "00")
            {
                invoice.FeeType = "01";
            }
            invoice.ShowDialog(this);

        }

        /// <summary>
        /// 处理返回的发票信息
        /// </summary>
        /// <param name="invoiceInfo"></param>
        void frmChoiceInvoice_ChoiceInvoiceEvent(InvoiceInfo invoiceInfo)
        {
            // The chosen invoice is stored for CreateOrder, which sends its InvoiceId when invoice
            // management is in use.
            _invoice = invoiceInfo;

            // WriteTxtContent runs on a thread-pool thread, so the panel switch below does not
            // wait for it.
            ThreadPool.QueueUserWorkItem(x =>
            {
                WriteTxtContent();
            });

            // Either the new or the original invoice layout is shown. In both cases the
            // plain/special radio buttons are disabled, fixing the invoice type once an invoice is
            // chosen.
            if (Consts.Instance.NewInvoiceInfo())
            {
                pnlMain3.Visible = false;
                pnlNewInvoiceInfo.Visible = true;
                NewInvoiceUI(invoiceInfo);
                rbPP.Enabled = false;
                rbZP.Enabled = false;

            }
            else
            {

                pnlMain3.Visible = true;
                pnlNewInvoiceInfo.Visible = false;
                InitialInvoiceUI(invoiceInfo);
                rbPP.Enabled = false;
                rbZP.Enabled = false;
            }
        }

        #endregion
    }
}
