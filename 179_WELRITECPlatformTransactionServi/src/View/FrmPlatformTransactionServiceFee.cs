/*
 * Shows a platform transaction service fee in figures and in Chinese capital numerals, lets the
 * user pick an invoice, checks the invoice fields and then asks the controller to pay. The caller
 * sets _bidNoticeInfo and calls InitializePrice and InitializeInvoiceInfo; picking an invoice in
 * FrmChoiceInvoice goes through the same single-invoice overload. The pay button runs CheckData, a
 * yes/no confirmation and SetContent, then hands Paying to the loading control and calls PayReady.
 * PayReady queues a thread-pool item that blocks on the shared AutoResetEvent until Paying signals
 * it, hides the loading control, and either opens the returned payment URL or shows the text in
 * messageInfo. When the user confirms the payment is done, the form closes and raises
 * refreshFrmMain.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Comm.Controls.VCL;
using Comm.Library.Log;
using WELRITEC.BidWinNoticeService.Model;
using WELRITEC.CommonMessage;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Controls.ProvincesCities;
using WELRITEC.FrmMessageBox;
using FrmMessageType = WELRITEC.BaseLibrary.FrmMessageType;
using RegexUtility = WELRITEC.ProjectManagerCommonInfo.RegexUtility;
using WELRITEC.InvoiceManager.View;
using WELRITEC.InvoiceService.Model;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.PlatformTransactionServiceFee.Common;
using WELRITEC.FormBase.Controls;
using WELRITEC.PlatformTransactionServiceFee.Controller;
using WELRITEC.PlatformTransactionServiceFee.Model;

namespace WELRITEC.PlatformTransactionServiceFee.View
{
	/// <summary>
	/// 开票信息
	/// </summary>
	public class FrmPlatformTransactionServiceFee : Form
    {
        /// <summary>
        /// 发票信息
        /// </summary>
        private InvoiceInfo _invoice;

        /// <summary>
        /// Created in InitialData and passed by ref to the pay call, so the controller can fill or
        /// replace it; PayReady reads its MessageDesc when no PayInfo comes back.
        /// </summary>
        private MessageInfo messageInfo;

        /// <summary>
        /// 支付时用的发票信息
        /// </summary>
        private InvoiceInfo ToPay_invoice;

        /// <summary>
        /// 支付平台交易服务费信息
        /// </summary>
        private PayInfo payInfo;

        /// <summary>
        /// 投标保证金用的通知书
        /// </summary>
        public BidNoticeInfo _bidNoticeInfo;

        /// <summary>
        /// Created unsignaled in InitialData; Paying resets it before the pay call and sets it in
        /// finally, and the worker queued by PayReady waits on it, so that worker only reads
        /// payInfo and messageInfo after the pay call has ended.
        /// </summary>
        private AutoResetEvent AutoResetEvent;

        /// <summary>
        /// 刷新数据
        /// </summary>
        public delegate void RefreshFrmMain();
        /// <summary>
        /// Raised only from LoadPayFrmStatus, after the user answers Yes to the "payment finished?"
        /// prompt and the form has been closed.
        /// </summary>
        public event RefreshFrmMain refreshFrmMain;

		public FrmPlatformTransactionServiceFee()
		{
			// Must run first, because the three calls after it read and write the controls it
			// creates.
			InitializeComponent();
            // Clears all invoice text boxes and resets the address picker, so the form opens empty
            // until an invoice is loaded.
            InitialCtrls();
            InitControlLanguage();
            // Creates the wait handle and the message object that the pay flow relies on; both
            // exist before any button can be clicked.
            InitialData();
		}

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region 拖动窗体
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        /// <summary>
        /// Attached to the top panel's MouseMove event in InitializeComponent; with FormBorderStyle
        /// set to None, this panel is the only place the window can be dragged from.
        /// </summary>
        private void pnlTop_MouseMove(object sender, MouseEventArgs e)
        {
            // Releasing the mouse capture first lets the message sent on the next line take over
            // the drag.
            ReleaseCapture();
            // Sends the window the system message this drag region relies on; it is sent on every
            // mouse move over the panel, not only while a button is held.
            SendMessage(Handle, 0x112, 0xF012, 0);
        }
        #endregion

        /// <summary>
        /// 选择发票
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblChoiceInvoice_Click(object sender, EventArgs e)
        {
            // The picker is built from the current membership account, so it only offers that
            // account's invoices.
            FrmChoiceInvoice frm = new FrmChoiceInvoice(Consts.MeberShip.MembershipAccountInfo);
            frm.ChoiceInvoiceEvent += new FrmChoiceInvoice.DeleChoiceInvoice(frmChoiceInvoice_ChoiceInvoiceEvent); 
            // ShowDialog blocks until the picker closes, so any ChoiceInvoiceEvent callback has
            // already run before Dispose is reached.
            frm.ShowDialog();//打开
            frm.Dispose();
        }

        private void frmChoiceInvoice_ChoiceInvoiceEvent(InvoiceInfo invoiceInfo)
        {
            try
            {
                // _invoice is assigned even when the picker returns null; CheckData then rejects
                // the null and asks the user to choose a valid invoice.
                _invoice = invoiceInfo;
                if (invoiceInfo == null)
                {
                    FrmMessage.ShowModal("发票信息为空");
                }
                else
                {
                    // Reuses the public single-invoice overload, which also sets the radio buttons
                    // and, where configured, the panel and form size.
                    InitializeInvoiceInfo(invoiceInfo);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取发票信息发生错误:", ex);
            }
        }

        /// <summary>
        /// Turns every editable input and both action buttons on or off together.
        /// </summary>
        private void SetEnable(bool enabled)
        {
            lblChoiceInvoice.Enabled = enabled;
            rbPP.Enabled = enabled;
            txtInvoiceHeader.Enabled = enabled;
            txtTaxIdentificationNumber.Enabled = enabled;
            txtMail.Enabled = enabled;
            txtPhone.Enabled = enabled;
            txtContent.Enabled = enabled;
            ctrlProvincesCities1.Enabled = enabled;
            txtDetailedAddress.Enabled = enabled;
            lblToPay.Enabled = enabled;
            lblCancel.Enabled = enabled;
        }

        /// <summary>
        /// 关联发票数据
        /// </summary>
        private void SetContent()
        {
            // A new object holds what is sent to the payment call: the id and type come from the
            // chosen invoice, and title, phone, address and email come from the trimmed text
            // boxes, so edits made in the form override the stored invoice.
            ToPay_invoice = new InvoiceInfo();
            ToPay_invoice.InvoiceId = _invoice.InvoiceId;
            ToPay_invoice.InvoiceType = _invoice.InvoiceType;
            ToPay_invoice.InvoiceTitle = txtInvoiceHeader.Text.Trim();
            ToPay_invoice.TaxPayerTel = txtPhone.Text.Trim();
            ToPay_invoice.TaxPayerAddr = txtDetailedAddress.Text.Trim();
            ToPay_invoice.ConsigneeEmail =  txtMail.Text.Trim();
        }

        /// <summary>
        /// 校验发票数据
        /// </summary>
        /// <returns></returns>
        private bool CheckData()
        {
            try
            {
                // Rejects a missing invoice and an invoice without an id or type before any
                // per-field check; this is also the only check for types other than "01".
                if (_invoice == null || string.IsNullOrEmpty(_invoice.InvoiceId) || string.IsNullOrEmpty(_invoice.InvoiceType))
                {
                    FrmMessage.ShowModal("请先选择有效的发票信息");
                    return false;
                }
                
                // Only type "01" needs the email, phone, contact, region and detailed address;
                // type "00" or any other value skips all of these checks.
                if(_invoice.InvoiceType == "01")
                {
                    // Checks run in screen order and stop at the first failure, which shows its
                    // message and moves focus to that field.
                    if (txtMail.Text.Trim().Length == 0)
                    {
                        FrmMessage. ShowModal("邮箱地址不能为空");
                        txtMail.Focus();
                        return false;
                    }
                    if (!RegexUtility.RgxEmail.IsMatchEmail(txtMail.Text.Trim()))
                    {
                        FrmMessage.ShowModal("邮箱格式不正确");
                        txtMail.Focus();
                        return false;
                    }
                    if(txtPhone.Text.Trim().Length == 0)
                    {
                        FrmMessage.ShowModal("联系电话不能为空");
                        txtPhone.Focus();
                        return false;
                    }
                    // Emptiness is tested on the trimmed text, but the format check receives the
                    // raw text, surrounding spaces included.
                    if (!RegexUtility.RgxPhoneNumber.TelAndPhoneNumber(txtPhone.Text))
                    {
                        FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("FrmPayInfo_PhoneValid"));
                        txtPhone.Focus();
                        return false;
                    }
                    if (txtContent.Text.Trim().Length == 0)
                    {
                        FrmMessage.ShowModal("联系人不能为空");
                        txtContent.Focus();
                        return false;
                    }
                    // The region picker validates itself; no focus is set here, only the message
                    // is shown.
                    if(!ctrlProvincesCities1.CheckData())
                    {
                        FrmMessage.ShowModal("邮寄地址不能为空");
                        return false;
                    }
                    if (txtDetailedAddress.Text.Trim().Length == 0)
                    {
                        FrmMessage.ShowModal("详细地址不能为空");
                        txtDetailedAddress.Focus();
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception during validation is logged and treated as invalid, so payment
                // does not start.
                LogHelper.WriteLog("校验发票信息发生错误:", ex);
                return false;
            }
        }

        /// <summary>
        /// 支付保证金
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblToPay_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CheckData())
                {
                    return;
                }

                // Choosing No on the confirmation leaves the form unchanged and makes no request.
                if (FrmMessage.Show("请确认填写信息是否正确？", "提示信息", FrmMessageType.YesNo).Equals(DialogResult.No))
                {
                    return;
                }

                // Must run before Paying, which reads every value it sends from ToPay_invoice.
                SetContent();

                // The pay call is handed to the loading control together with the status text
                // shown while it runs.
                CtrlLoading.NewInstance(this).ShowMsssage(() =>
                {
                    Paying();
                }, "正在支付平台交易服务费中...");

                // Starts the worker that waits for Paying to signal and then reports the result;
                // it gets the signal even when Paying throws, because Paying sets the event in
                // finally.
                PayReady();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("支付平台交易服务费发生错误:", ex);
            }
        }

        /// <summary>
        /// 支付平台交易服务费
        /// </summary>
        private void Paying()
        {
            try
            {
                // Clears any signal left over from an earlier attempt, so the worker cannot go
                // ahead before this call has finished.
                AutoResetEvent.Reset();
                // Reset to null first, so an exception thrown by the controller leaves payInfo
                // null and PayReady takes its failure branch.
                payInfo = null;
                // Sends the tender number from Consts, the invoice values copied by SetContent,
                // and the stage and notice ids of _bidNoticeInfo, which the caller must have set
                // beforehand.
                payInfo = BidNoticeInfoAndFeeController.Instance.PayPlatformTransactionServiceFee(
                    Consts.Instance._tenderProjectPacks.TenderNoNumber,
                    ToPay_invoice.InvoiceId,
                    ToPay_invoice.InvoiceType,
                    ToPay_invoice.InvoiceTitle,
                    ToPay_invoice.TaxPayerTel,
                    ToPay_invoice.TaxPayerAddr,
                    ToPay_invoice.ConsigneeEmail,
                    _bidNoticeInfo.stageId,
                    _bidNoticeInfo.NoticeId,
                    "05",
                    ref messageInfo);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("支付平台交易服务费发生错误:", ex);
            }
            finally
            {
                // Ensures the failure dialog always has some text, even when the controller set no
                // description or threw an exception.
                if (string.IsNullOrEmpty(messageInfo.MessageDesc))
                {
                    messageInfo.MessageDesc = "支付平台交易服务费发生错误!";
                }
                // Releases the single waiter in PayReady; because the event resets itself, a
                // second wait would block until the next payment attempt.
                AutoResetEvent.Set();
            }
        }

        #region 控件状态设置

        /// <summary>
        /// 清空发票信息，都赋空值
        /// </summary>
        private void ClearText()
        {
            txtInvoiceHeader.Clear();
            txtTaxIdentificationNumber.Clear();
            txtMail.Clear();
            txtPhone.Clear();
            txtContent.Clear();
            // The region picker is reset through its own Init instead of a text clear.
            ctrlProvincesCities1.Init();
            txtDetailedAddress.Clear();
        }

        /// <summary>
        /// 初始化控件状态
        /// </summary>
        private void InitialCtrls()
        {
            ClearText();
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitialData()
        {
            AutoResetEvent = new AutoResetEvent(false);
            // Holds the controller's message for the current payment.
            messageInfo = new MessageInfo();
        }

        #endregion
        #region 控件数据填充
        /// <summary>
        /// 添加金额
        /// </summary>
        /// <param name="price"></param>
        public void InitializePrice(string price)
        {
            try
            {
                if (!string.IsNullOrEmpty(price))
                {
                    // A price of "10.5" displays as "￥10.5 元" in figures and "壹拾元伍角" in capitals.
                    this.lblPrice.Text = '￥' + price + " 元";
                    // Convert.ToDecimal throws on text that is not a number; the catch below logs
                    // it, and by then the figures label has already been set.
                    this.lblBigWrite.Text = NumtoChinese(Convert.ToDecimal(price));
                }
                else
                {
                    FrmMessage.ShowModal("平台交易服务费金额为空");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("初始化平台交易服务费金额发生错误:", ex);
            }
        }

        /// <summary>
        /// 初始化发票信息
        /// </summary>
        /// <param name="invoiceInfolists"></param>
        public void InitializeInvoiceInfo(List<InvoiceInfo> invoiceInfolists)
        {
            try
            {
                if (invoiceInfolists != null)
                {
                    // Only the first element of the list is used; this overload fills the text
                    // boxes but does not set _invoice or the radio buttons, so CheckData still
                    // needs an invoice from the other overload or the picker.
                    txtInvoiceHeader.Text = invoiceInfolists[0].InvoiceTitle;
                    txtTaxIdentificationNumber.Text = invoiceInfolists[0].TaxNo;
                    txtMail.Text = invoiceInfolists[0].ConsigneeEmail;
                    txtPhone.Text = invoiceInfolists[0].ConsigneeMobilenum;
                    txtContent.Text = invoiceInfolists[0].ConsigneeName;
                    ctrlProvincesCities1.SetAddressValue(invoiceInfolists[0].ConsigneeAddress);
                    txtDetailedAddress.Text = invoiceInfolists[0].ConsigneeAddress;
                }
                else
                {
                    ClearText();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("初始化发票发生错误:", ex);
            }
        }

        /// <summary>
        /// 初始化发票信息
        /// </summary>
        /// <param name="invoiceInfo"></param>
        public void InitializeInvoiceInfo(InvoiceInfo invoiceInfo)
        {
            try
            {
                if (invoiceInfo != null)
                {
                    // The new object is replaced at once by the passed reference, so _invoice ends
                    // up being the caller's object.
                    _invoice = new InvoiceInfo();
                    _invoice = invoiceInfo;
                    txtInvoiceHeader.Text = invoiceInfo.InvoiceTitle;
                    txtTaxIdentificationNumber.Text = invoiceInfo.TaxNo;
                    txtMail.Text = invoiceInfo.ConsigneeEmail;
                    txtPhone.Text = invoiceInfo.ConsigneeMobilenum;
                    txtContent.Text = invoiceInfo.ConsigneeName;
                    ctrlProvincesCities1.SetAddressValue(invoiceInfo.ConsigneeAddress);
                    txtDetailedAddress.Text = invoiceInfo.ConsigneeAddress;

                    // The radio buttons only mirror the invoice type; both are disabled in the
                    // designer, so the user cannot change the type here.
                    if (invoiceInfo.InvoiceType == "00")
                    {
                        rbPP.Checked = true;
                        rbZP.Checked = false;
                    }
                    else if (invoiceInfo.InvoiceType == "01")
                    {
                        rbPP.Checked = false;
                        rbZP.Checked = true;
                    }
                    else
                    {
                        rbPP.Checked = false;
                        rbZP.Checked = false;
                    }

                    // The layout changes only when this setting returns true; otherwise the panel
                    // visibility and form size stay as they were.
                    if (Consts.Instance.IsNeedNotPayeeInformation())
                    {
                        if (invoiceInfo.InvoiceType == "00")
                        {
                            pnlZP.Visible = false;
                            // Type "00" hides the panel with the email, phone, contact and address
                            // fields and shrinks the form to fit without it.
                            Size = new Size(730, 370);
                        }
                        else if (invoiceInfo.InvoiceType == "01")
                        {
                            pnlZP.Visible = true;
                            // Restores the full layout (730 by 560, the designer's client size),
                            // with the contact and address panel shown.
                            Size = new Size(730, 560);
                        }
                        else
                        {
                            // An unknown type is treated like "01" and shows the full layout.
                            pnlZP.Visible = true;
                            Size = new Size(730, 560);
                        }
                    }
                }
                else
                {
                    ClearText();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("初始化发票发生错误:", ex);
            }
        }
        #endregion

        #region 金额大写转换
        /// <summary>
        /// 金额转换大写，阿拉伯数字转中文大写(数值型)
        /// </summary>
        /// <param name="s">小写金额(数值型)</param>
        /// <returns>大写</returns>
        public String NumtoChinese(decimal s)
        {
            // Math.Round uses banker's rounding by default, so 0.125 becomes 0.12 and 0.135
            // becomes 0.14.
            decimal dtemp = Math.Round(s, 2);

            var x = new[] { "零", "壹", "贰", "叁", "肆", "伍", "陆", "柒", "捌", "玖" };
            // Index 0 is never used because the loop starts at 1: position 1 is fen, 2 jiao, 3
            // yuan, then tens through thousands, wan, tens through thousands again, and 11 is yi.
            var rmb = new[] { "", "分", "角", "元", "拾", "佰", "仟", "万", "拾", "佰", "仟", "亿" };

            // The two lists are paired by position: each find string is replaced by the string at
            // the same index in listReplaceTo.
            var listReplaceFind = new List<string> { "零拾", "零佰", "零仟", "零万", "零亿", "亿万", "零元", "零零", "零角", "零分" };
            var listReplaceTo = new List<string> { "零", "零", "零", "万", "亿", "亿", "元", "零", "", "" };

            String prefix = "";

            // Whole amounts end with "整", for example 100 becomes "壹佰元整"; amounts with a
            // fractional part get no suffix.
            String postFix = dtemp % 1 == 0 ? "整" : "";
            String re = "";
            // Multiplying by 100 turns the rounded amount into whole fen, so 10.50 becomes 1050,
            // and the loop reads one digit per step from the lowest place.
            long d = (long)(dtemp * 100);
            int index = 1;
            while (d != 0)
            {
                // Every digit, zeros included, is written with its unit and added at the front;
                // 1050 gives "零分", then "伍角零分", then "零元伍角零分", and finally "壹拾零元伍角零分".
                re = x[d % 10] + rmb[index] + re;
                d = d / 10;
                // After the yi position (11) the units start again at tens (4), so digits above
                // one yi again take tens, hundreds and thousands.
                index = index < 11 ? index + 1 : 4;
            }


            // Each pass takes the first pattern in list order that still occurs and replaces all
            // of its occurrences; every pattern is two characters and every replacement at most
            // one, so the string gets shorter each pass and the loop ends.
            var indexFind = listReplaceFind.Where(tb => re.Contains(tb)).FirstOrDefault();
            while (indexFind != null)
            {
                int offset = listReplaceFind.IndexOf(indexFind);
                // For 100 the raw "壹佰零拾零元零角零分" becomes "壹佰零零元零角零分", then "壹佰零元零角零分", then
                // "壹佰元零角零分", and after the jiao and fen zeros are removed, "壹佰元".
                re = re.Replace(listReplaceFind[offset], listReplaceTo[offset]);
                indexFind = listReplaceFind.Where(tb => re.Contains(tb)).FirstOrDefault();
            }
            //如果小写金额为零元整的大写金额，则为空
            re = re == "" ? "" : (prefix + re + postFix);
            return re;

        }

        #endregion

        #region 支付平台交易服务费

        private void PayReady()
        {
            // Runs on a thread-pool thread so the wait below does not block the UI thread; UI work
            // after the wait goes through ControlInvoke with this form.
            ThreadPool.QueueUserWorkItem(x =>
            {
                // Blocks until Paying sets the event; the event is set in Paying's finally, so
                // this returns whether the pay call succeeded or threw.
                AutoResetEvent.WaitOne();
                try
                {
                    // The loading control is hidden before either outcome is shown.
                    CtrlLoading.NewInstance(this).Hide();

                    // A non-null PayInfo is the only success test; its WebPayUrl is opened and the
                    // order number is passed along.
                    if (payInfo != null)
                    {
                        LoadPayFrmStatus(payInfo.OrderNo, payInfo.WebPayUrl);
                    }
                    else
                    {
                        // The failure dialog is shown through ControlInvoke, and the same text is
                        // then written to the log.
                        FormController.Instance.ControlInvoke(this, () =>
                        {
                            FrmMessage.ShowModal("支付平台交易服务费失败：" + messageInfo.MessageDesc);
                        });
                        LogHelper.WriteLog("支付平台交易服务费失败：" + messageInfo.MessageDesc);
                    }
                }
                catch (Exception ex)
                {
                    FormController.Instance.ControlInvoke(this, () =>
                    {
                        // Obtains the loading control for this form again before showing the error
                        // text.
                        CtrlLoading.NewInstance(this);
                        FrmMessage.ShowModal("支付平台交易服务费发生错误："+ex.Message);
                    });
                    LogHelper.WriteLog("支付平台交易服务费发生错误", ex);
                }
            });
        }

        private void LoadPayFrmStatus(string orderNo, string payUrl)
        {
            try
            {
                // The browser launch and the follow-up prompt both run inside one ControlInvoke
                // call, so the prompt appears after the start request has been made.
                FormController.Instance.ControlInvoke(this, () =>
                {
                    // Starts the browser executable named here with the payment URL as its
                    // argument.
                    System.Diagnostics.Process.Start("iexplore.exe", payUrl);
                    // The form only learns of the outcome from this question; No leaves the form
                    // open so the user can try again.
                    if (FrmMessage.Show("是否完成支付？", "提示信息", FrmMessageType.YesNo).Equals(DialogResult.Yes))
                    {
                        // The form is closed before the refresh event is raised; with no
                        // subscriber, nothing else happens.
                        Close();
                        if (refreshFrmMain != null)
                        {
                            refreshFrmMain();
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                // A failure to start the browser is shown through ControlInvoke and then logged.
                FormController.Instance.ControlInvoke(this, () =>
                {
                    FrmMessage.ShowModal("用ie去支付平台交易服务费时发生错误："+ex.Message);
                });
                LogHelper.WriteLog("用ie去支付平台交易服务费时发生错误", ex);
            }
        }

        #endregion

        private void lblCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Attached in InitializeComponent but has no body, so checking this radio button has no
        /// effect here.
        /// </summary>
        private void rbPP_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Attached in InitializeComponent but has no body.
        /// </summary>
        private void rbZP_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Attached to the form's Load event but has no body; all setup happens in the constructor.
        /// </summary>
        private void FrmPay_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 初始化页面多语言
        /// </summary>
        private void InitControlLanguage()
        {
            try
            {
                // Each resource key is this prefix joined directly to the control name, for
                // example "FrmPlatformTransactionServiceFeelblToPay"; the second argument is used
                // as the text when the key cannot be resolved.
                string item = "FrmPlatformTransactionServiceFee";
                this.lblFormTitle.Text = WELRITEC.PlatformTransactionServiceFee.Common.Consts.GetLangHelperInstance().GetValueByKey(item + "lblFormTitle" , "平台交易服务费支付");//平台交易服务费支付
                this.label1.Text = WELRITEC.PlatformTransactionServiceFee.Common.Consts.GetLangHelperInstance().GetValueByKey(item + "label1" , "平台交易服务费金额");//平台交易服务费金额
                this.label12.Text = WELRITEC.PlatformTransactionServiceFee.Common.Consts.GetLangHelperInstance().GetValueByKey(item + "label12" , "共计：");//共计：
                this.lblStrBigWrite.Text = WELRITEC.PlatformTransactionServiceFee.Common.Consts.GetLangHelperInstance().GetValueByKey(item + "lblStrBigWrite" , "大写：");//大写：
                this.lblBondCert.Text = WELRITEC.PlatformTransactionServiceFee.Common.Consts.GetLangHelperInstance().GetValueByKey(item + "lblBondCert" , "开票信息");//开票信息
                this.label19.Text = WELRITEC.PlatformTransactionServiceFee.Common.Consts.GetLangHelperInstance().GetValueByKey(item + "label19" , "（用于接收电子增值税普通发票）");//（用于接收电子增值税普通发票）
                // The fallback text here is set at runtime and replaces the designer's text for
                // this label, whose Visible is false in the designer.
                this.lblInvoiceInfoTipContent.Text = WELRITEC.PlatformTransactionServiceFee.Common.Consts.GetLangHelperInstance().GetValueByKey(item + "lblInvoiceInfoTipContent" , "注：1. 选择专用发票可以开普通发票；专用发票为纸质发票，普通发票为电子发票。\r\n       2.电子发票将于开标时间后的第二天开始下载，15日后将不能生成电子发票。\r\n       3.如您变更发票信息，请到示例公司电子商务平台 > 会员中心 > 档案管理 > 公司信息变更处维护银行发票信息后再购买标书。");
                this.rbPP.Text = WELRITEC.PlatformTransactionServiceFee.Common.Consts.GetLangHelperInstance().GetValueByKey(item + "rbPP" , "增值税普通发票");//增值税普通发票
                this.rbZP.Text = WELRITEC.PlatformTransactionServiceFee.Common.Consts.GetLangHelperInstance().GetValueByKey(item + "rbZP" , "增值税专用发票（纸质）");//增值税专用发票（纸质）
                this.lblZPInfo.Text = WELRITEC.PlatformTransactionServiceFee.Common.Consts.GetLangHelperInstance().GetValueByKey(item + "lblZPInfo" , "提示：纸质发票将在付款后邮寄至指定地址");//提示：纸质发票将在付款后邮寄至指定地址
                this.lblTitle.Text = WELRITEC.PlatformTransactionServiceFee.Common.Consts.GetLangHelperInstance().GetValueByKey(item + "lblTitle" , "发票抬头：");//发票抬头：
                this.lblTaxNo.Text = WELRITEC.PlatformTransactionServiceFee.Common.Consts.GetLangHelperInstance().GetValueByKey(item + "lblTaxNo" , "纳税人识别号：");//纳税人识别号：
                this.lblEmail.Text = WELRITEC.PlatformTransactionServiceFee.Common.Consts.GetLangHelperInstance().GetValueByKey(item + "lblEmail" , "邮箱地址：");//邮箱地址：
                this.lblTelNumber.Text = WELRITEC.PlatformTransactionServiceFee.Common.Consts.GetLangHelperInstance().GetValueByKey(item + "lblTelNumber" , "联系电话：");//联系电话：
                this.lblContact.Text = WELRITEC.PlatformTransactionServiceFee.Common.Consts.GetLangHelperInstance().GetValueByKey(item + "lblContact" , "联系人：");//联系人：
                this.lblMailingAddress.Text = WELRITEC.PlatformTransactionServiceFee.Common.Consts.GetLangHelperInstance().GetValueByKey(item + "lblMailingAddress" , "邮寄地址：");//邮寄地址：
                this.lblDetailedAddress.Text = WELRITEC.PlatformTransactionServiceFee.Common.Consts.GetLangHelperInstance().GetValueByKey(item + "lblDetailedAddress" , "详细地址：");//详细地址：
                this.lblToPay.Text = WELRITEC.PlatformTransactionServiceFee.Common.Consts.GetLangHelperInstance().GetValueByKey(item + "lblToPay" , "去支付");//去支付
                this.lblCancel.Text = WELRITEC.PlatformTransactionServiceFee.Common.Consts.GetLangHelperInstance().GetValueByKey(item + "lblCancel" , "取消");//取消
                this.lblChoiceInvoice.Text = WELRITEC.PlatformTransactionServiceFee.Common.Consts.GetLangHelperInstance().GetValueByKey(item + "lblChoiceInvoice" , "选择发票");//选择发票
            }
            catch (Exception ex)
            {
                // A failure stops at the first control that throws, so the labels after it keep
                // their designer text.
                LogHelper.WriteLog("初始化多语言失败", ex);
            }
        }
		#region Windows 窗体设计器生成的代码

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Panel pnlClose;
        private System.Windows.Forms.Label lblFormTitle;
        private Comm.Controls.VCL.LabelRound lblChoiceInvoice;
        private System.Windows.Forms.Label lblInvoiceInfoTipContent;
        private System.Windows.Forms.Label lblMailingAddress;
        private System.Windows.Forms.Label label19;
        /// <summary>
        /// Disabled in the designer; CheckData checks it only for invoice type "01".
        /// </summary>
        private WELRITEC.FormBase.Controls.ProvincesCities.CtrlProvincesCities ctrlProvincesCities1;
        /// <summary>
        /// Checked by code for type "00" and disabled in the designer.
        /// </summary>
        private System.Windows.Forms.RadioButton rbPP;
        private Comm.Controls.VCL.LabelRound lblToPay;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblDetailedAddress;
        private Comm.Controls.VCL.LabelRound lblCancel;
        /// <summary>
        /// Checked by code for type "01" and disabled in the designer.
        /// </summary>
        private System.Windows.Forms.RadioButton rbZP;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblZPInfo;
        private System.Windows.Forms.Label lblTaxNo;
        private System.Windows.Forms.TextBox txtInvoiceHeader;
        private System.Windows.Forms.TextBox txtTaxIdentificationNumber;
        private System.Windows.Forms.Label lblContact;
        private System.Windows.Forms.Label lblTelNumber;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.TextBox txtContent;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.TextBox txtMail;
        private Comm.Controls.VCL.PanelEx pnlMain3;
        private Comm.Controls.VCL.PanelEx pnlPrice;
        /// <summary>
        /// Filled by InitializePrice with the amount in figures.
        /// </summary>
        private System.Windows.Forms.Label lblPrice;
        /// <summary>
        /// Filled by InitializePrice with the NumtoChinese result.
        /// </summary>
        private System.Windows.Forms.Label lblBigWrite;
        private System.Windows.Forms.Label lblStrBigWrite;
        private System.Windows.Forms.Label label12;
        protected internal System.Windows.Forms.Label lblBondCert;
        protected internal Comm.Controls.VCL.PanelEx panelEx1;
        protected internal System.Windows.Forms.Label label1;
        protected internal Comm.Controls.VCL.PanelEx pnlDB1;
        private System.Windows.Forms.Panel pnlTopHorizontalLine;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txtDetailedAddress;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label7;
        private Comm.Controls.VCL.PanelEx panelEx9;
        /// <summary>
        /// Holds the email, phone, contact, region and detailed address fields;
        /// InitializeInvoiceInfo hides it for type "00" when the payee setting applies.
        /// </summary>
        private Comm.Controls.VCL.PanelEx pnlZP;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

            /// <summary>
            /// 清理所有正在使用的资源。
            /// </summary>
            protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose, not when the object is
			// finalized; base.Dispose then runs in both cases.
			if( disposing )
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPlatformTransactionServiceFee));
			Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
			Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
			Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
			Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
			Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
			Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
			this.pnlTop = new System.Windows.Forms.Panel();
			this.pnlClose = new System.Windows.Forms.Panel();
			this.lblFormTitle = new System.Windows.Forms.Label();
			this.lblChoiceInvoice = new Comm.Controls.VCL.LabelRound();
			this.lblInvoiceInfoTipContent = new System.Windows.Forms.Label();
			this.lblMailingAddress = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.ctrlProvincesCities1 = new WELRITEC.FormBase.Controls.ProvincesCities.CtrlProvincesCities();
			this.rbPP = new System.Windows.Forms.RadioButton();
			this.lblToPay = new Comm.Controls.VCL.LabelRound();
			this.label2 = new System.Windows.Forms.Label();
			this.lblDetailedAddress = new System.Windows.Forms.Label();
			this.lblCancel = new Comm.Controls.VCL.LabelRound();
			this.rbZP = new System.Windows.Forms.RadioButton();
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblZPInfo = new System.Windows.Forms.Label();
			this.lblTaxNo = new System.Windows.Forms.Label();
			this.txtInvoiceHeader = new System.Windows.Forms.TextBox();
			this.txtTaxIdentificationNumber = new System.Windows.Forms.TextBox();
			this.lblContact = new System.Windows.Forms.Label();
			this.lblTelNumber = new System.Windows.Forms.Label();
			this.txtPhone = new System.Windows.Forms.TextBox();
			this.txtContent = new System.Windows.Forms.TextBox();
			this.lblEmail = new System.Windows.Forms.Label();
			this.txtMail = new System.Windows.Forms.TextBox();
			this.pnlMain3 = new Comm.Controls.VCL.PanelEx();
			this.label7 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.txtDetailedAddress = new System.Windows.Forms.TextBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.pnlTopHorizontalLine = new System.Windows.Forms.Panel();
			this.panelEx1 = new Comm.Controls.VCL.PanelEx();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.pnlDB1 = new Comm.Controls.VCL.PanelEx();
			this.lblBondCert = new System.Windows.Forms.Label();
			this.pnlPrice = new Comm.Controls.VCL.PanelEx();
			this.lblPrice = new System.Windows.Forms.Label();
			this.lblBigWrite = new System.Windows.Forms.Label();
			this.lblStrBigWrite = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.panelEx9 = new Comm.Controls.VCL.PanelEx();
			this.pnlZP = new Comm.Controls.VCL.PanelEx();
			this.pnlTop.SuspendLayout();
			this.pnlMain3.SuspendLayout();
			this.panelEx1.SuspendLayout();
			this.pnlPrice.SuspendLayout();
			this.panelEx9.SuspendLayout();
			this.pnlZP.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlTop
			// 
			this.pnlTop.BackColor = System.Drawing.Color.FromArgb(18,67,133);
			this.pnlTop.Controls.Add(this.pnlClose);
			this.pnlTop.Controls.Add(this.lblFormTitle);
			this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTop.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.pnlTop.Location = new System.Drawing.Point(0, 0);
			this.pnlTop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.pnlTop.Name = "pnlTop";
			this.pnlTop.Size = new System.Drawing.Size(730, 33);
			this.pnlTop.TabIndex = 175;
			this.pnlTop.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlTop_MouseMove);
			// 
			// pnlClose
			// 
            this.pnlClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlClose.BackgroundImage")));
			this.pnlClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlClose.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pnlClose.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.pnlClose.Location = new System.Drawing.Point(704, 8);
			this.pnlClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.pnlClose.Name = "pnlClose";
			this.pnlClose.Size = new System.Drawing.Size(16, 16);
			this.pnlClose.TabIndex = 2;
			this.pnlClose.Click += new System.EventHandler(this.pnlClose_Click);
			// 
			// lblFormTitle
			// 
			this.lblFormTitle.AutoSize = true;
			this.lblFormTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.lblFormTitle.ForeColor = System.Drawing.Color.Transparent;
			this.lblFormTitle.Location = new System.Drawing.Point(7, 8);
			this.lblFormTitle.Name = "lblFormTitle";
			this.lblFormTitle.Size = new System.Drawing.Size(116, 17);
			this.lblFormTitle.TabIndex = 1;
			this.lblFormTitle.Text = "平台交易服务费支付";
			// 
			// lblChoiceInvoice
			// 
			this.lblChoiceInvoice.BorderColor = System.Drawing.Color.DarkGray;
			this.lblChoiceInvoice.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblChoiceInvoice.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.lblChoiceInvoice.ForeColor = System.Drawing.Color.FromArgb(58,58,58);
			this.lblChoiceInvoice.Image = ((System.Drawing.Image)(resources.GetObject("lblChoiceInvoice.Image")));
			this.lblChoiceInvoice.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblChoiceInvoice.Location = new System.Drawing.Point(18, 165);
			this.lblChoiceInvoice.Margin = new System.Windows.Forms.Padding(10, 12, 20, 0);
			this.lblChoiceInvoice.Name = "lblChoiceInvoice";
			this.lblChoiceInvoice.Radius = 0;
			this.lblChoiceInvoice.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
			this.lblChoiceInvoice.Size = new System.Drawing.Size(76, 30);
			this.lblChoiceInvoice.TabIndex = 4;
			this.lblChoiceInvoice.Text = "选择发票";
			this.lblChoiceInvoice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblChoiceInvoice.Click += new System.EventHandler(this.lblChoiceInvoice_Click);
			// 
			// lblInvoiceInfoTipContent
			// 
			this.lblInvoiceInfoTipContent.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.lblInvoiceInfoTipContent.ForeColor = System.Drawing.Color.Red;
			this.lblInvoiceInfoTipContent.Location = new System.Drawing.Point(507, 159);
			this.lblInvoiceInfoTipContent.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblInvoiceInfoTipContent.Name = "lblInvoiceInfoTipContent";
			this.lblInvoiceInfoTipContent.Size = new System.Drawing.Size(166, 41);
			this.lblInvoiceInfoTipContent.TabIndex = 124;
			this.lblInvoiceInfoTipContent.Text = "注：1. 选择专用发票可以开普通发票；专用发票为纸质发票，普通发票为电子发票。\r\n       2. 电子发票将于开标时间后的第二天开始下载，15日后将不能生成电子发票。\r\n       3. 如您变更发票信息，请到示例公司电子商务平台 > 会员中心 > 档案管理 > 公司信息变更处维护银行发票信息后再购买标书。\r\n\r\n";
			this.lblInvoiceInfoTipContent.Visible = false;
			// 
			// lblMailingAddress
			// 
			this.lblMailingAddress.AutoSize = true;
			this.lblMailingAddress.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.lblMailingAddress.ForeColor = System.Drawing.Color.FromArgb(58,58,58);
			this.lblMailingAddress.Location = new System.Drawing.Point(7, 98);
			this.lblMailingAddress.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblMailingAddress.Name = "lblMailingAddress";
			this.lblMailingAddress.Size = new System.Drawing.Size(68, 17);
			this.lblMailingAddress.TabIndex = 140;
			this.lblMailingAddress.Text = "邮寄地址：";
			this.lblMailingAddress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.label19.ForeColor = System.Drawing.Color.Red;
			this.label19.Location = new System.Drawing.Point(286, 166);
			this.label19.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(188, 17);
			this.label19.TabIndex = 128;
			this.label19.Text = "（用于接收电子增值税普通发票）";
			this.label19.Visible = false;
			// 
			// ctrlProvincesCities1
			// 
			this.ctrlProvincesCities1.Enabled = false;
			this.ctrlProvincesCities1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.ctrlProvincesCities1.ForeColor = System.Drawing.Color.FromArgb(51,51,51);
			this.ctrlProvincesCities1.Location = new System.Drawing.Point(72, 91);
			this.ctrlProvincesCities1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.ctrlProvincesCities1.Name = "ctrlProvincesCities1";
			this.ctrlProvincesCities1.Size = new System.Drawing.Size(378, 30);
			this.ctrlProvincesCities1.TabIndex = 11;
			// 
			// rbPP
			// 
			this.rbPP.AutoSize = true;
			this.rbPP.Enabled = false;
			this.rbPP.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.rbPP.ForeColor = System.Drawing.Color.FromArgb(58,58,58);
			this.rbPP.Location = new System.Drawing.Point(18, 210);
			this.rbPP.Name = "rbPP";
			this.rbPP.Size = new System.Drawing.Size(110, 21);
			this.rbPP.TabIndex = 5;
			this.rbPP.TabStop = true;
			this.rbPP.Text = "增值税普通发票";
			this.rbPP.UseVisualStyleBackColor = true;
			this.rbPP.CheckedChanged += new System.EventHandler(this.rbPP_CheckedChanged);
			// 
			// lblToPay
			// 
            this.lblToPay.BackColor = System.Drawing.Color.FromArgb(8, 67, 133);
			this.lblToPay.BorderColor = System.Drawing.Color.DarkGray;
			this.lblToPay.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblToPay.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.lblToPay.ForeColor = System.Drawing.Color.White;
			this.lblToPay.Location = new System.Drawing.Point(240, 3);
			this.lblToPay.Margin = new System.Windows.Forms.Padding(10, 12, 20, 0);
			this.lblToPay.Name = "lblToPay";
			this.lblToPay.Radius = 0;
			this.lblToPay.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
			this.lblToPay.Size = new System.Drawing.Size(100, 30);
			this.lblToPay.TabIndex = 13;
			this.lblToPay.Text = "去支付";
			this.lblToPay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblToPay.Click += new System.EventHandler(this.lblToPay_Click);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.label2.ForeColor = System.Drawing.Color.Red;
			this.label2.Location = new System.Drawing.Point(-1, 101);
			this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(10, 10);
			this.label2.TabIndex = 173;
			this.label2.Text = "*";
			// 
			// lblDetailedAddress
			// 
			this.lblDetailedAddress.AutoSize = true;
			this.lblDetailedAddress.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.lblDetailedAddress.ForeColor = System.Drawing.Color.FromArgb(58,58,58);
			this.lblDetailedAddress.Location = new System.Drawing.Point(7, 142);
			this.lblDetailedAddress.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblDetailedAddress.Name = "lblDetailedAddress";
			this.lblDetailedAddress.Size = new System.Drawing.Size(68, 17);
			this.lblDetailedAddress.TabIndex = 172;
			this.lblDetailedAddress.Text = "详细地址：";
			this.lblDetailedAddress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblCancel
			// 
			this.lblCancel.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
			this.lblCancel.BorderColor = System.Drawing.Color.DarkGray;
			this.lblCancel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblCancel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.lblCancel.ForeColor = System.Drawing.Color.FromArgb(58,58,58);
			this.lblCancel.Location = new System.Drawing.Point(351, 3);
			this.lblCancel.Margin = new System.Windows.Forms.Padding(10, 12, 20, 0);
			this.lblCancel.Name = "lblCancel";
			this.lblCancel.Radius = 0;
			this.lblCancel.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
			this.lblCancel.Size = new System.Drawing.Size(100, 30);
			this.lblCancel.TabIndex = 14;
			this.lblCancel.Text = "取消";
			this.lblCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblCancel.Click += new System.EventHandler(this.lblCancel_Click);
			// 
			// rbZP
			// 
			this.rbZP.AutoSize = true;
			this.rbZP.Enabled = false;
			this.rbZP.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.rbZP.ForeColor = System.Drawing.Color.FromArgb(58,58,58);
			this.rbZP.Location = new System.Drawing.Point(190, 210);
			this.rbZP.Name = "rbZP";
			this.rbZP.Size = new System.Drawing.Size(158, 21);
			this.rbZP.TabIndex = 6;
			this.rbZP.TabStop = true;
			this.rbZP.Text = "增值税专用发票（纸质）";
			this.rbZP.UseVisualStyleBackColor = true;
			this.rbZP.CheckedChanged += new System.EventHandler(this.rbZP_CheckedChanged);
			// 
			// lblTitle
			// 
			this.lblTitle.AutoEllipsis = true;
			this.lblTitle.AutoSize = true;
			this.lblTitle.BackColor = System.Drawing.Color.White;
			this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(58,58,58);
			this.lblTitle.Location = new System.Drawing.Point(17, 251);
			this.lblTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(68, 17);
			this.lblTitle.TabIndex = 147;
			this.lblTitle.Text = "发票抬头：";
			// 
			// lblZPInfo
			// 
			this.lblZPInfo.AutoSize = true;
			this.lblZPInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.lblZPInfo.ForeColor = System.Drawing.Color.Red;
			this.lblZPInfo.Location = new System.Drawing.Point(347, 212);
			this.lblZPInfo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblZPInfo.Name = "lblZPInfo";
			this.lblZPInfo.Size = new System.Drawing.Size(236, 17);
			this.lblZPInfo.TabIndex = 173;
			this.lblZPInfo.Text = "提示：纸质发票将在付款后邮寄至指定地址";
			// 
			// lblTaxNo
			// 
			this.lblTaxNo.AutoEllipsis = true;
			this.lblTaxNo.AutoSize = true;
			this.lblTaxNo.BackColor = System.Drawing.Color.White;
			this.lblTaxNo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.lblTaxNo.ForeColor = System.Drawing.Color.FromArgb(58,58,58);
			this.lblTaxNo.Location = new System.Drawing.Point(363, 251);
			this.lblTaxNo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblTaxNo.Name = "lblTaxNo";
			this.lblTaxNo.Size = new System.Drawing.Size(92, 17);
			this.lblTaxNo.TabIndex = 148;
			this.lblTaxNo.Text = "纳税人识别号：";
			// 
			// txtInvoiceHeader
			// 
			this.txtInvoiceHeader.Enabled = false;
			this.txtInvoiceHeader.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.txtInvoiceHeader.Location = new System.Drawing.Point(85, 246);
			this.txtInvoiceHeader.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.txtInvoiceHeader.MaxLength = 50;
			this.txtInvoiceHeader.Name = "txtInvoiceHeader";
			this.txtInvoiceHeader.Size = new System.Drawing.Size(243, 26);
			this.txtInvoiceHeader.TabIndex = 6;
			// 
			// txtTaxIdentificationNumber
			// 
			this.txtTaxIdentificationNumber.Enabled = false;
			this.txtTaxIdentificationNumber.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.txtTaxIdentificationNumber.Location = new System.Drawing.Point(460, 246);
			this.txtTaxIdentificationNumber.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.txtTaxIdentificationNumber.MaxLength = 50;
			this.txtTaxIdentificationNumber.Name = "txtTaxIdentificationNumber";
			this.txtTaxIdentificationNumber.Size = new System.Drawing.Size(243, 26);
			this.txtTaxIdentificationNumber.TabIndex = 7;
			// 
			// lblContact
			// 
			this.lblContact.AutoSize = true;
			this.lblContact.BackColor = System.Drawing.Color.White;
			this.lblContact.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.lblContact.ForeColor = System.Drawing.Color.FromArgb(58,58,58);
			this.lblContact.Location = new System.Drawing.Point(19, 54);
			this.lblContact.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblContact.Name = "lblContact";
			this.lblContact.Size = new System.Drawing.Size(56, 17);
			this.lblContact.TabIndex = 185;
			this.lblContact.Text = "联系人：";
			this.lblContact.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblTelNumber
			// 
			this.lblTelNumber.AutoSize = true;
			this.lblTelNumber.BackColor = System.Drawing.Color.White;
			this.lblTelNumber.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.lblTelNumber.ForeColor = System.Drawing.Color.FromArgb(58,58,58);
			this.lblTelNumber.Location = new System.Drawing.Point(377, 11);
			this.lblTelNumber.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblTelNumber.Name = "lblTelNumber";
			this.lblTelNumber.Size = new System.Drawing.Size(68, 17);
			this.lblTelNumber.TabIndex = 184;
			this.lblTelNumber.Text = "联系电话：";
			this.lblTelNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtPhone
			// 
			this.txtPhone.Enabled = false;
			this.txtPhone.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.txtPhone.Location = new System.Drawing.Point(450, 6);
			this.txtPhone.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.txtPhone.MaxLength = 100;
			this.txtPhone.Name = "txtPhone";
			this.txtPhone.Size = new System.Drawing.Size(243, 26);
			this.txtPhone.TabIndex = 9;
			// 
			// txtContent
			// 
			this.txtContent.Enabled = false;
			this.txtContent.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.txtContent.Location = new System.Drawing.Point(75, 49);
			this.txtContent.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.txtContent.MaxLength = 100;
			this.txtContent.Name = "txtContent";
			this.txtContent.Size = new System.Drawing.Size(243, 26);
			this.txtContent.TabIndex = 10;
			// 
			// lblEmail
			// 
			this.lblEmail.AutoSize = true;
			this.lblEmail.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.lblEmail.ForeColor = System.Drawing.Color.FromArgb(58,58,58);
			this.lblEmail.Location = new System.Drawing.Point(8, 10);
			this.lblEmail.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblEmail.Name = "lblEmail";
			this.lblEmail.Size = new System.Drawing.Size(68, 17);
			this.lblEmail.TabIndex = 181;
			this.lblEmail.Text = "邮箱地址：";
			// 
			// txtMail
			// 
			this.txtMail.Enabled = false;
			this.txtMail.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.txtMail.Location = new System.Drawing.Point(75, 5);
			this.txtMail.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.txtMail.MaxLength = 50;
			this.txtMail.Name = "txtMail";
			this.txtMail.Size = new System.Drawing.Size(243, 26);
			this.txtMail.TabIndex = 8;
			// 
			// pnlMain3
			// 
			this.pnlMain3.BackColor = System.Drawing.Color.White;
			tBorderRenderStyle1.LineWidth = 1F;
			this.pnlMain3.BorderRenderStyle = tBorderRenderStyle1;
			this.pnlMain3.Controls.Add(this.lblTaxNo);
			this.pnlMain3.Controls.Add(this.pnlZP);
			this.pnlMain3.Controls.Add(this.panelEx9);
			this.pnlMain3.Controls.Add(this.panel2);
			this.pnlMain3.Controls.Add(this.pnlTopHorizontalLine);
			this.pnlMain3.Controls.Add(this.panelEx1);
			this.pnlMain3.Controls.Add(this.rbPP);
			this.pnlMain3.Controls.Add(this.label1);
			this.pnlMain3.Controls.Add(this.pnlDB1);
			this.pnlMain3.Controls.Add(this.lblBondCert);
			this.pnlMain3.Controls.Add(this.pnlPrice);
			this.pnlMain3.Controls.Add(this.lblTitle);
			this.pnlMain3.Controls.Add(this.label19);
			this.pnlMain3.Controls.Add(this.txtInvoiceHeader);
			this.pnlMain3.Controls.Add(this.lblInvoiceInfoTipContent);
			this.pnlMain3.Controls.Add(this.txtTaxIdentificationNumber);
			this.pnlMain3.Controls.Add(this.rbZP);
			this.pnlMain3.Controls.Add(this.lblChoiceInvoice);
			this.pnlMain3.Controls.Add(this.lblZPInfo);
			this.pnlMain3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMain3.ForeColor = System.Drawing.Color.Black;
			this.pnlMain3.Location = new System.Drawing.Point(0, 33);
			this.pnlMain3.Margin = new System.Windows.Forms.Padding(0);
			this.pnlMain3.Name = "pnlMain3";
			this.pnlMain3.Padding = new System.Windows.Forms.Padding(20);
			this.pnlMain3.Size = new System.Drawing.Size(730, 527);
			this.pnlMain3.TabIndex = 169;
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.label7.ForeColor = System.Drawing.Color.Red;
			this.label7.Location = new System.Drawing.Point(366, 13);
			this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(10, 10);
			this.label7.TabIndex = 198;
			this.label7.Text = "*";
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.label5.ForeColor = System.Drawing.Color.Red;
			this.label5.Location = new System.Drawing.Point(-1, 145);
			this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(10, 10);
			this.label5.TabIndex = 196;
			this.label5.Text = "*";
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.label4.ForeColor = System.Drawing.Color.Red;
			this.label4.Location = new System.Drawing.Point(11, 57);
			this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(10, 10);
			this.label4.TabIndex = 195;
			this.label4.Text = "*";
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.label3.ForeColor = System.Drawing.Color.Red;
			this.label3.Location = new System.Drawing.Point(-1, 13);
			this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(10, 10);
			this.label3.TabIndex = 194;
			this.label3.Text = "*";
			// 
			// txtDetailedAddress
			// 
			this.txtDetailedAddress.Enabled = false;
			this.txtDetailedAddress.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.txtDetailedAddress.Location = new System.Drawing.Point(75, 137);
			this.txtDetailedAddress.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.txtDetailedAddress.MaxLength = 100;
			this.txtDetailedAddress.Name = "txtDetailedAddress";
			this.txtDetailedAddress.Size = new System.Drawing.Size(618, 26);
			this.txtDetailedAddress.TabIndex = 12;
			// 
			// panel2
			// 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panel2.BackColor = System.Drawing.Color.FromArgb(204,204,204);
			this.panel2.Location = new System.Drawing.Point(12, 48);
			this.panel2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(706, 1);
			this.panel2.TabIndex = 192;
			// 
			// pnlTopHorizontalLine
			// 
            this.pnlTopHorizontalLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlTopHorizontalLine.BackColor = System.Drawing.Color.FromArgb(204,204,204);
			this.pnlTopHorizontalLine.Location = new System.Drawing.Point(12, 148);
			this.pnlTopHorizontalLine.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.pnlTopHorizontalLine.Name = "pnlTopHorizontalLine";
			this.pnlTopHorizontalLine.Size = new System.Drawing.Size(706, 1);
			this.pnlTopHorizontalLine.TabIndex = 191;
			// 
			// panelEx1
			// 
			tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(0,91,172);
			tBorderRenderStyle2.LineWidth = 1F;
			tBorderRenderStyle2.ShowLeftLine = false;
			tBorderRenderStyle2.ShowRightLine = false;
			this.panelEx1.BorderRenderStyle = tBorderRenderStyle2;
			this.panelEx1.Controls.Add(this.panel1);
			this.panelEx1.Location = new System.Drawing.Point(12, 46);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Size = new System.Drawing.Size(138, 2);
			this.panelEx1.TabIndex = 190;
			// 
			// panel1
			// 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.BackColor = System.Drawing.Color.FromArgb(204,204,204);
			this.panel1.Location = new System.Drawing.Point(0, 2);
			this.panel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(696, 10);
			this.panel1.TabIndex = 192;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.FromArgb(18,67,133);
			this.label1.Location = new System.Drawing.Point(12, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(135, 19);
			this.label1.TabIndex = 189;
			this.label1.Text = "平台交易服务费金额";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pnlDB1
			// 
			tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(0,91,172);
			tBorderRenderStyle3.LineWidth = 1F;
			tBorderRenderStyle3.ShowLeftLine = false;
			tBorderRenderStyle3.ShowRightLine = false;
			this.pnlDB1.BorderRenderStyle = tBorderRenderStyle3;
			this.pnlDB1.Location = new System.Drawing.Point(12, 146);
			this.pnlDB1.Name = "pnlDB1";
			this.pnlDB1.Size = new System.Drawing.Size(64, 2);
			this.pnlDB1.TabIndex = 188;
			// 
			// lblBondCert
			// 
			this.lblBondCert.AutoSize = true;
			this.lblBondCert.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblBondCert.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.lblBondCert.ForeColor = System.Drawing.Color.FromArgb(18,67,133);
			this.lblBondCert.Location = new System.Drawing.Point(12, 120);
			this.lblBondCert.Name = "lblBondCert";
			this.lblBondCert.Size = new System.Drawing.Size(65, 19);
			this.lblBondCert.TabIndex = 187;
			this.lblBondCert.Text = "开票信息";
			this.lblBondCert.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pnlPrice
			// 
			this.pnlPrice.BackColor = System.Drawing.Color.WhiteSmoke;
			tBorderRenderStyle4.LineWidth = 1F;
			tBorderRenderStyle4.ShowBottomLine = false;
			tBorderRenderStyle4.ShowLeftLine = false;
			tBorderRenderStyle4.ShowRightLine = false;
			tBorderRenderStyle4.ShowTopLine = false;
			this.pnlPrice.BorderRenderStyle = tBorderRenderStyle4;
			this.pnlPrice.Controls.Add(this.lblPrice);
			this.pnlPrice.Controls.Add(this.lblBigWrite);
			this.pnlPrice.Controls.Add(this.lblStrBigWrite);
			this.pnlPrice.Controls.Add(this.label12);
			this.pnlPrice.Location = new System.Drawing.Point(10, 66);
			this.pnlPrice.Name = "pnlPrice";
			this.pnlPrice.Size = new System.Drawing.Size(708, 40);
			this.pnlPrice.TabIndex = 186;
			// 
			// lblPrice
			// 
			this.lblPrice.AutoSize = true;
			this.lblPrice.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.lblPrice.ForeColor = System.Drawing.Color.FromArgb(255,102,0);
			this.lblPrice.Location = new System.Drawing.Point(57, 10);
			this.lblPrice.Name = "lblPrice";
			this.lblPrice.Size = new System.Drawing.Size(0, 20);
			this.lblPrice.TabIndex = 12;
			// 
			// lblBigWrite
			// 
			this.lblBigWrite.AutoSize = true;
			this.lblBigWrite.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.lblBigWrite.ForeColor = System.Drawing.Color.FromArgb(51,51,51);
			this.lblBigWrite.Location = new System.Drawing.Point(220, 10);
			this.lblBigWrite.Name = "lblBigWrite";
			this.lblBigWrite.Size = new System.Drawing.Size(0, 20);
			this.lblBigWrite.TabIndex = 10;
			// 
			// lblStrBigWrite
			// 
			this.lblStrBigWrite.AutoSize = true;
			this.lblStrBigWrite.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.lblStrBigWrite.ForeColor = System.Drawing.Color.FromArgb(153,153,153);
			this.lblStrBigWrite.Location = new System.Drawing.Point(173, 10);
			this.lblStrBigWrite.Name = "lblStrBigWrite";
			this.lblStrBigWrite.Size = new System.Drawing.Size(51, 20);
			this.lblStrBigWrite.TabIndex = 11;
			this.lblStrBigWrite.Text = "大写：";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.label12.ForeColor = System.Drawing.Color.FromArgb(153,153,153);
			this.label12.Location = new System.Drawing.Point(16, 10);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(51, 20);
			this.label12.TabIndex = 9;
			this.label12.Text = "共计：";
			// 
			// panelEx9
			// 
			this.panelEx9.BackColor = System.Drawing.Color.White;
			tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(238,238,238);
			tBorderRenderStyle5.LineWidth = 1F;
			tBorderRenderStyle5.ShowBottomLine = false;
			tBorderRenderStyle5.ShowLeftLine = false;
			tBorderRenderStyle5.ShowRightLine = false;
			tBorderRenderStyle5.ShowTopLine = false;
			this.panelEx9.BorderRenderStyle = tBorderRenderStyle5;
			this.panelEx9.Controls.Add(this.lblCancel);
			this.panelEx9.Controls.Add(this.lblToPay);
			this.panelEx9.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelEx9.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.panelEx9.Location = new System.Drawing.Point(20, 471);
			this.panelEx9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.panelEx9.Name = "panelEx9";
			this.panelEx9.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
			this.panelEx9.Size = new System.Drawing.Size(690, 36);
			this.panelEx9.TabIndex = 199;
			// 
			// pnlZP
			// 
			this.pnlZP.BackColor = System.Drawing.Color.White;
			tBorderRenderStyle6.LineColor = System.Drawing.Color.FromArgb(238,238,238);
			tBorderRenderStyle6.LineWidth = 1F;
			tBorderRenderStyle6.ShowBottomLine = false;
			tBorderRenderStyle6.ShowLeftLine = false;
			tBorderRenderStyle6.ShowRightLine = false;
			tBorderRenderStyle6.ShowTopLine = false;
			this.pnlZP.BorderRenderStyle = tBorderRenderStyle6;
			this.pnlZP.Controls.Add(this.lblMailingAddress);
			this.pnlZP.Controls.Add(this.label7);
			this.pnlZP.Controls.Add(this.ctrlProvincesCities1);
			this.pnlZP.Controls.Add(this.label5);
			this.pnlZP.Controls.Add(this.label4);
			this.pnlZP.Controls.Add(this.label2);
			this.pnlZP.Controls.Add(this.label3);
			this.pnlZP.Controls.Add(this.lblDetailedAddress);
			this.pnlZP.Controls.Add(this.txtDetailedAddress);
			this.pnlZP.Controls.Add(this.lblContact);
			this.pnlZP.Controls.Add(this.lblTelNumber);
			this.pnlZP.Controls.Add(this.txtPhone);
			this.pnlZP.Controls.Add(this.txtMail);
			this.pnlZP.Controls.Add(this.txtContent);
			this.pnlZP.Controls.Add(this.lblEmail);
			this.pnlZP.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.pnlZP.Location = new System.Drawing.Point(10, 283);
			this.pnlZP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.pnlZP.Name = "pnlZP";
			this.pnlZP.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
			this.pnlZP.Size = new System.Drawing.Size(708, 171);
			this.pnlZP.TabIndex = 200;
			// 
			// FrmPlatformTransactionServiceFee
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(730, 560);
			this.ControlBox = false;
			this.Controls.Add(this.pnlMain3);
			this.Controls.Add(this.pnlTop);
			this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmPlatformTransactionServiceFee";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "平台交易服务费支付";
			this.Load += new System.EventHandler(this.FrmPay_Load);
			this.pnlTop.ResumeLayout(false);
			this.pnlTop.PerformLayout();
			this.pnlMain3.ResumeLayout(false);
			this.pnlMain3.PerformLayout();
			this.panelEx1.ResumeLayout(false);
			this.pnlPrice.ResumeLayout(false);
			this.pnlPrice.PerformLayout();
			this.panelEx9.ResumeLayout(false);
			this.pnlZP.ResumeLayout(false);
			this.pnlZP.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
