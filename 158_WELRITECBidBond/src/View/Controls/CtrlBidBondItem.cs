/*
 * Builds one row of a bid-bond list and handles its clicks. Init stores the deposit record in
 * _bcdi and picks a style from two codes: the pay status (SetPayStatus) and the transfer types
 * (SetAccountInfo). Each style shows or hides the pay, voucher, guarantee, bank-flow and download
 * panels, and many style choices also depend on the mode code from
 * HasShowDifferentProjectLetterGuarantee. The styles write a code into the Tag of lblOper and
 * lblApplyGuaranteeCert, and the click handlers read that Tag, so Init must run before any click.
 * Clicks either raise events for the host page (ShowSubmitForm, ShowPayInfo, Pay,
 * LoadPayFrmStatus, RefBondList), call controllers, or open files and links. Unpaid rows run a
 * countdown through ctc, which the constructor stops when the row is disposed.
 */
using Comm.Controls.VCL;
using WELRITEC.BaseLibrary;
using WELRITEC.BidBond.Common;
using WELRITEC.BidBond.Controller;
using WELRITEC.BidBond.Model;
using WELRITEC.BidBond.Properties;
using WELRITEC.BidBondPayService.Model;
using WELRITEC.CommonMessage;
using WELRITEC.CountdownTime.Controller;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Controls;
using WELRITEC.FrmMessageBox;
using WELRITEC.GlobalTimer;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Management;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using WELRITEC.JsonHelper;
using WELRITEC.PDFAndSign;
using WELRITEC.ProjectService.Model;
using WELRITEC.UnityIOC.Main.Common;
using WELRITEC.UnityIOC.Main.Controller;
using Comm.Library.FileTransferV3;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectManagerV2Models;

namespace WELRITEC.BidBond.View.Controls
{
    public partial class CtrlBidBondItem : UserControl
    {
        #region 自定义委托事件
        /// <summary>
        /// 保证金赋值委托
        /// </summary>
        public delegate void ShowSubmitFormHandle(BidCashDepositInfo bcdi, string transferType);
        /// <summary>
        /// 保证金赋值委托
        /// </summary>
        public event ShowSubmitFormHandle ShowSubmitForm;
        /// <summary>
        /// 支付款委托
        /// </summary>
        public delegate void ShowPayInfoHandle(BidCashDepositInfo bcdi, bool isReturn = false, string transferType = null);
        /// <summary>
        /// 支付款委托事件
        /// </summary>
        public event ShowPayInfoHandle ShowPayInfo;
        /// <summary>
        /// 支付委托
        /// </summary>
        public event Action<string, string, string> Pay;
        /// <summary>
        /// 刷新保证金列表委托
        /// </summary>
        public delegate void RefBondListHandle();
        /// <summary>
        /// 刷新保证金列表委托事件
        /// </summary>
        public event RefBondListHandle RefBondList;
        /// <summary>
        /// 加载支付状态
        /// </summary>
        /// <param name="orderNo"></param>
        public delegate void LoadPayFrmStatusHandle(string orderNo, string payUrl);
        /// <summary>
        /// 加载支付状态
        /// </summary>
        public event LoadPayFrmStatusHandle LoadPayFrmStatus;
        #endregion
        /// <summary>
        /// 保证金显示对象
        /// </summary>
        public BidCashDepositInfo _bcdi;
        /// <summary>
        /// 支付信息对象
        /// </summary>
        private PaidCashDepositInfo paidCashDepositInfo = null;
        /// <summary>
        /// 下载凭证地址
        /// </summary>
        private string _downloadFilePath = "";
        /// <summary>
        /// 支付状态
        /// </summary>
        private bool payStatus = false;
        /// <summary>
        /// 消息对象
        /// </summary>
        private MessageInfo messageInfo;
        /// <summary>
        /// 该标段是否已经点击了OK
        /// </summary>
        private bool hasClickedOK = false;
        /// <summary>
        /// 临时账号
        /// </summary>
        private string temAccount = "";
        /// <summary>
        /// 倒计时控制器
        /// </summary>
        private CountdownTimeController ctc = null;
        private string _filePath = "";
        /// <summary>
        /// 提示框委托
        /// </summary>
        private Action<string> actionFrmTip;
        /// <summary>
        /// The bank-flow plugin's main form. lblBankFlow_Click takes it from the plugin,
        /// BankFlowInitCallBack shows it modally and then disposes it, and
        /// BankFlowPlugin_ReceviceMessage closes it by setting DialogResult after a flow has been
        /// linked.
        /// </summary>
        private Form pluginForm;
        /// <summary>
        /// Kept so that BankFlowInitCallBack can detach BankFlowPlugin_ReceviceMessage from the
        /// same plugin instance once its dialog returns.
        /// </summary>
        private IProjectDetailsT bankFlowPlugin;

        /// <summary>
        /// Builds the designer layout, then replaces the designer captions with language-table
        /// text. The guarantee tip text also comes from the language table, with the second
        /// argument used as the fallback when the key is missing.
        /// </summary>
        public CtrlBidBondItem()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it writes to labels created there. Several
            // style methods later overwrite these captions again, so the values set here only stay
            // for rows whose styles leave a label alone.
            InitializeLanguage();
            lblGuaranteeTip.Text = Consts.GetLangHelperInstance().GetValueByKey("qinglianxikefu", "如需办理请联系13800000000");
            // The countdown ticks on a timer thread into this row: it ends with the row (it ticked on for good
            // after the page closed, invoking on a window whose thread was gone).
            this.Disposed += (s, e) => ctc?.StopCountDown();
        }
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="bd"></param>
        public void Init(BidCashDepositInfo bd)
        {
            // A null record leaves the row in its designer state, including the designer's status
            // text and hidden panels. _bcdi also stays null, so SetTime returns at once for this
            // row.
            if (bd == null)
            {
                return;
            }
            // The setting is compared as text, ignoring case: only "true" turns it on. The price
            // panel is widened from its designer width of 100 to 125 so that the balance label
            // fits under the price.
            if (Consts.Instance.GetIsBailPriceMsg().ToLower() == "true")
            {
                lblBailPriceMsg.Visible = true;
                pnlPrice.Width = 125;
            }
            // Must be set before any style method runs, because SetMessageVisible,
            // SetLablTransferText, SetHasPayStyle, GetTransStr and SetTime all read _bcdi rather
            // than the bd parameter.
            _bcdi = bd;

            FormController.Instance.ControlInvoke(this, () =>
            {
                lblName.Text = bd.Title;
            });
            // 0采用 1浮动 2固定3不需要金额
            if (_bcdi.BailPriceInBiddingFile == "01"
                || (decimal.TryParse(bd.Price, out decimal price) && price > 0))
            {

                // The payable branch is taken when the amount is given in the bidding file ("01")
                // or when Price parses to a decimal above zero. For example, Price "5000" takes
                // this branch, while "0", "", null or "abc" with any other BailPriceInBiddingFile
                // value falls to SetFreeStyle.
                FormController.Instance.ControlInvoke(this, () =>
                {
                    // When the amount is only given in the bidding file, there is no figure to
                    // show. The price label is hidden and lblAccountGenerate carries that message
                    // instead, and SetMessageVisible keeps lblAccountGenerate visible for the same
                    // case.
                    if (_bcdi.BailPriceInBiddingFile == "01")
                    {
                        lblAccountGenerate.Visible = true;
                        lblAccountGenerate.Text = Consts.GetLangHelperInstance().GetValueByKey("baozhengjinjiaonajine", "保证金缴纳金额见招标文件");
                        lblPrice.Visible = false;
                    }
                    else
                    {
                        // The unit text comes from Consts.PriceUnitStr for BidPriceUnit. The
                        // balance label uses +=, so its designer caption stays in front of
                        // BailPriceMsg.
                        lblPrice.Text = bd.Price + Consts.PriceUnitStr(bd.BidPriceUnit);
                        lblBailPriceMsg.Text += bd.BailPriceMsg;
                    }
                });
                // The folder is <project data path>\<TenderNoNumber>\<deposit Id>\. The trailing
                // backslash makes it a folder path, so the Path.Combine below puts the file name
                // inside it.
                _downloadFilePath = System.IO.Path.Combine(WELRITEC.BaseLibrary.Application.GetApplicationProjectDataPath(),
                    Consts.TenderProjectPacks.TenderNoNumber + "\\"
                    + _bcdi.Id + "\\");
                if (_bcdi.AttachmentFile != null && !string.IsNullOrEmpty(_bcdi.AttachmentFile.Id))
                {
                    // The local file name is the attachment Id plus its extension. For example, Id
                    // "a1" and Ext "pdf" give ...\<TenderNoNumber>\<Id>\a1.pdf.
                    string attachmentPath = System.IO.Path.Combine(_downloadFilePath, _bcdi.AttachmentFile.Id + "." + _bcdi.AttachmentFile.Ext);
                    // Two checks run: the folder must lie under the project data root, and the
                    // file must lie inside that folder. Only when both hold does _downloadFilePath
                    // become the file path. Otherwise it stays the folder path, and File.Exists
                    // returns false for a folder in SetHasPayStyle and lblDowlaodOper_Click.
                    if (IsInsideFolder(WELRITEC.BaseLibrary.Application.GetApplicationProjectDataPath(), _downloadFilePath) && IsInsideFolder(_downloadFilePath, attachmentPath))
                    {
                        _downloadFilePath = attachmentPath;
                    }
                    else
                    {
                        Comm.Library.Log.LogHelper.WriteLog($"回执或凭证文件名无效：{_bcdi.AttachmentFile.Id}.{_bcdi.AttachmentFile.Ext}");
                    }
                }
                else
                {
                    // There is no attachment record. The log text is chosen by PayType, and any
                    // code other than "03" or "04" logs only the folder path with an empty prefix.
                    string log = "";
                    if (_bcdi.PayType == "03")
                    {
                        log = "保证金回执文件不存在";
                    }
                    else if (_bcdi.PayType == "04")
                    {
                        log = "保证金凭证文件不存在";
                    }
                    Comm.Library.Log.LogHelper.WriteLog(log + "回执或凭证文件目录：" + _downloadFilePath);
                }

                // Status styling runs before SetAccountInfo because SetAccountInfo writes some of
                // the same panel visibilities (pnlCert, pnlGuaranteeCert, the account lines)
                // according to the transfer types.
                SetPayStatus(bd.Status, bd.TransferTypes, bd.BidCashDepositPayStatus);
                SetAccountInfo(bd);

                // Only payable rows get the prompt. Showing it fires lblPrompt_SizeChanged, which
                // sizes panelEx1 to the text.
                if (Consts.Instance.GetIsShowBondPrompt())
                {
                    lblPrompt.Visible = true;
                    lblPrompt.Text = Consts.GetLangHelperInstance().GetValueByKey("bidBondPrompt", "收款账号仅对当前标段有效");
                }
            }
            else
            {
                // Reached for rows whose Price is not a positive number and whose amount is not in
                // the bidding file.
                SetFreeStyle();
            }
            //部分地区不能申请保函
            if (Consts.Instance.GetAppSettingsLetterGuarantee())
            {
                // Runs after both branches, so it overrides whatever the style methods set for
                // this panel. The hide also raises pnlGuaranteeCert_VisibleChanged, which writes
                // the panel's visibility from configuration again.
                pnlGuaranteeCert.Visible = false;
            }
        }
        /// <summary>
        /// Tells whether path lies strictly inside folder. Both are resolved to full paths, so ".."
        /// segments are collapsed before the comparison. An empty or null folder means the current
        /// directory.
        /// </summary>
        private static bool IsInsideFolder(string folder, string path)
        {
            // The trailing separator stops a sibling folder with a longer name from matching. For
            // example, the root "C:\data\" does not prefix "C:\database\x".
            string root = System.IO.Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder).TrimEnd('\\', '/') + System.IO.Path.DirectorySeparatorChar;
            string full = System.IO.Path.GetFullPath(path);
            // The prefix test ignores case, and the length test rejects the folder itself. For
            // example, folder "C:\p" with path "C:\p\..\q\f" resolves to "C:\q\f", which does not
            // start with "C:\p\", so the result is false.
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase) && full.Length > root.Length;
        }

        /// <summary>
        /// 保证金支付状态
        /// </summary>
        /// <param name="status"></param>
        /// <param name="transferTypes"></param>
        /// <param name="bidCashDepositPayStatus"></param>
        private void SetPayStatus(string status, string transferTypes, string bidCashDepositPayStatus)
        {
            // Any other code, including null, matches no case and leaves the row unstyled. Of the
            // styles here, only the "00" route, through SetNotPayStyle, calls SetTime; the others
            // set their own time labels where they need them.
            switch (bidCashDepositPayStatus)
            {
                case "00"://未支付
                    SetNotPayStyle(transferTypes, status);
                    break;
                case "01"://已支付
                    SetHasPayStyle();
                    break;
                case "02"://已退付
                    SetPayBackStyle();
                    break;
                // Codes "03" and "04" share the layout of refunded rows. They differ only in the
                // status caption, which tells refunding apart from waiting for refund.
                case "03":
                    SetRefundingStyle();
                    break;
                case "04":
                    SetWaitToRefundStyle();
                    break;
                case "05"://欠款
                    SetArrearsStyle();
                    break;
            }
        }

        /// <summary>
        /// 设置不接受支付保函请求
        /// </summary>
        private void SetNotPayLetterGuaranteeStyle()
        {
            // Unpaid style for rows that offer the guarantee transfer type: grey status, guarantee
            // panel shown, and a button caption and width that depend on the mode code. The
            // default width is 72.
            FormController.Instance.ControlInvoke(this, () =>
            {
                lblPayStatus.Text = "未支付";
                lblPayStatus.BackColor = Color.FromArgb(241, 241, 241);
                lblPayStatus.BorderColor = Color.FromArgb(241, 241, 241);
                lblPayStatus.ForeColor = Color.FromArgb(120, 120, 120);
                pnlGuaranteeCert.Visible = true;
                lblApplyGuaranteeCert.Width = 72;
                // The mode is read from configuration again on every comparison. Each branch picks
                // a caption that fits its width.
                if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "01"
                    || Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "02")
                {
                    lblApplyGuaranteeCert.Text = Consts.GetLangHelperInstance().GetValueByKey("lblApplyGuaranteeCert", "电子保函");
                    if (lblApplyGuaranteeCert.Text.Contains("申请"))
                    {
                        // Captions that contain "申请" are longer, so the label is widened to 98 to
                        // keep the text from being cut.
                        lblApplyGuaranteeCert.Width = 98;
                    }
                }
                else if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "03")
                {
                    lblApplyGuaranteeCert.Text = Consts.GetLangHelperInstance().GetValueByKey("lblApplyGuaranteeCert", "保证金保险");
                    lblApplyGuaranteeCert.Width = 86;
                }
                else if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "04")
                {
                    lblApplyGuaranteeCert.Text = Consts.GetLangHelperInstance().GetValueByKey("lblApplyGuaranteeCert", "申请保函");
                    // Tag "00" makes lblApplyGuaranteeCert_Click, in mode "04", open
                    // FrmChoseGuarantee instead of starting a guarantee return.
                    lblApplyGuaranteeCert.Tag = "00";
                }
                lblApplyGuaranteeCert.Visible = true;
                // Collapses the account lines, because a guarantee needs no receiving account.
                SetMessageVisible();
            });
        }
        /// <summary>
        /// 设置该保证金不接受线下支付
        /// </summary>
        private void SetNotPayStyle(string transferTypes, string status)
        {
            // transferTypes is a comma list such as "00,01". Each Contains test applies that
            // type's style in this order, and later styles overwrite shared labels such as
            // lblPayStatus. For "00,01" the guarantee style runs first and the online style then
            // sets the status caption again.
            if (!string.IsNullOrEmpty(transferTypes))
            {
                SetLablTransferText(transferTypes);
                if (transferTypes.Contains("01"))
                {
                    SetNotPayLetterGuaranteeStyle();
                }
                if (transferTypes.Contains("00"))
                {
                    SetOnlineNotPayStyle();
                }
                if (transferTypes.Contains("03"))
                {
                    SetSerialNumberNotPayStyle();
                }
                if (transferTypes.Contains("04"))
                {
                    SetICBankOnlineStyle();
                }
                if (transferTypes.Contains("06"))
                {
                    SetMoneyPoolStyle();
                }
                // Besides "02", this branch runs whenever text is left after removing "00", "03"
                // and "06". For example, "01" leaves "01", and "00,03" leaves ",", so both take
                // it. A single "00", "03" or "06" leaves "" and skips it.
                if (transferTypes.Contains("02")
                    || !string.IsNullOrEmpty(transferTypes.Replace("00", "").Replace("03", "").Replace("06", "")))
                {
                    FormController.Instance.ControlInvoke(this, () =>
                    {
                        ShowGuarantee();
                        // status is the review code of the submitted payment. Codes 00–02 share
                        // one pattern: a coloured status badge, the countdown panel, and lblOper
                        // Tag "01", so a click on it raises ShowPayInfo instead of ShowSubmitForm.
                        switch (status)
                        {
                            case "00"://审核驳回
                                SetMessageVisible();
                                lblPayStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("shenhebohui", "审核驳回");
                                lblPayStatus.BackColor = Color.Red;
                                lblPayStatus.BorderColor = Color.Red;
                                lblPayStatus.ForeColor = Color.White;
                                pnlTime.Visible = true;
                                lblOper.Text = Consts.GetLangHelperInstance().GetValueByKey("zhifuxinxi", "支付信息");
                                lblOper.Tag = "01";
                                // Mode "03" keeps the insurance caption on the guarantee button.
                                // Other modes turn it into a pay-info button with Tag "01".
                                if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "03")
                                {
                                    lblApplyGuaranteeCert.Text = Consts.GetLangHelperInstance().GetValueByKey("lblApplyGuaranteeCert", "保证金保险");
                                    lblApplyGuaranteeCert.Width = 86;
                                }
                                else
                                {
                                    lblApplyGuaranteeCert.Text = Consts.GetLangHelperInstance().GetValueByKey("zhifuxinxi", "支付信息");
                                    lblApplyGuaranteeCert.Tag = "01";
                                }
                                break;
                            case "01"://审核通过
                                SetMessageVisible();
                                lblPayStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("shenhetongguo", "审核通过");
                                lblPayStatus.BackColor = Color.FromArgb(73, 172, 30);
                                lblPayStatus.BorderColor = Color.FromArgb(73, 172, 30);
                                lblPayStatus.ForeColor = Color.White;
                                pnlTime.Visible = true;
                                lblOper.Text = Consts.GetLangHelperInstance().GetValueByKey("zhifuxinxi", "支付信息");
                                lblOper.Tag = "01";
                                if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "03")
                                {
                                    lblApplyGuaranteeCert.Text = Consts.GetLangHelperInstance().GetValueByKey("lblApplyGuaranteeCert", "保证金保险");
                                    lblApplyGuaranteeCert.Width = 86;
                                }
                                else
                                {
                                    lblApplyGuaranteeCert.Text = Consts.GetLangHelperInstance().GetValueByKey("zhifuxinxi", "支付信息");
                                    lblApplyGuaranteeCert.Tag = "01";
                                }
                                break;
                            case "02"://审核中
                                SetMessageVisible();
                                lblPayStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("shenhezhong", "审核中");
                                lblPayStatus.BackColor = Color.FromArgb(255, 102, 0);
                                lblPayStatus.BorderColor = Color.FromArgb(255, 102, 0);
                                lblPayStatus.ForeColor = Color.White;
                                pnlTime.Visible = true;
                                lblOper.Text = Consts.GetLangHelperInstance().GetValueByKey("zhifuxinxi", "支付信息");
                                lblOper.Tag = "01";
                                if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "03")
                                {
                                    lblApplyGuaranteeCert.Text = Consts.GetLangHelperInstance().GetValueByKey("lblApplyGuaranteeCert", "保证金保险");
                                    lblApplyGuaranteeCert.Width = 86;
                                }
                                else
                                {
                                    lblApplyGuaranteeCert.Text = Consts.GetLangHelperInstance().GetValueByKey("zhifuxinxi", "支付信息");
                                    lblApplyGuaranteeCert.Tag = "01";
                                }
                                break;
                            case "03"://已支付
                                // The receipt link is offered only when the server supplied a
                                // download URL. Without one the bank-flow panel is hidden
                                // completely.
                                if (_bcdi.AttachmentFile != null && !string.IsNullOrEmpty(_bcdi.AttachmentFile.DownloadUrl))
                                {
                                    pnlBankFlow.Visible = true;
                                    lbLookBankFlow.Visible = true;
                                }
                                else
                                {
                                    pnlBankFlow.Visible = false;
                                }
                                break;
                            default:
                                // Any other review code, including null, resets both Tags to "00".
                                // A click then opens the submit form for a new payment.
                                StatusNotPayStyle();
                                break;
                        }
                    });
                }
            }
            else
            {
                // Without transfer types there is nothing to pay with, so only the plain unpaid
                // badge is shown and the transfer-type column is hidden.
                FormController.Instance.ControlInvoke(this, () =>
                {
                    StatusNotPayStyle();
                    pnlTransferType.Visible = false;
                });
            }
            // Runs on every route through this method. For unpaid rows it starts the countdown and
            // shows the deadline.
            SetTime();
        }
        /// <summary>
        /// 显示保函
        /// </summary>
        private void ShowGuarantee()
        {
            // The guarantee panel is forced visible only for mode "05". Other modes keep the
            // visibility that earlier styles chose.
            if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "05")
            {
                pnlGuaranteeCert.Visible = true;
            }
        }
        /// <summary>
        /// 设置该保证金已支付
        /// </summary>
        private void SetHasPayStyle()
        {
            // Styles a paid row by PayType. PayType is a single code or a pair of codes in either
            // order, so each pair has two case labels. The last line replaces the transfer-type
            // caption with GetTransStr for every branch.
            FormController.Instance.ControlInvoke(this, () =>
            {
                switch (_bcdi.PayType)
                {
                    case "00"://线上余额
                        // Mode "03" gives paid online rows the insurance layout: the name fills
                        // the content panel, the guarantee button shows the insurance caption, the
                        // pay time is shown when known, and the pay panel shows the cash caption.
                        if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "03")
                        {
                            pnlGuaranteeCert.Visible = true;
                            panelName.Dock = DockStyle.Fill;
                            lblName.Dock = DockStyle.Fill;
                            lblName.TextAlign = ContentAlignment.MiddleLeft;
                            lblApplyGuaranteeCert.Text = Consts.GetLangHelperInstance().GetValueByKey("lblApplyGuaranteeCert", "保证金保险");
                            lblApplyGuaranteeCert.Width = 86;
                            if (!string.IsNullOrEmpty(_bcdi.PayTime))
                            {
                                lblPayTime.Text = Consts.GetLangHelperInstance().GetValueByKey("zhifushijian", "支付时间：") + _bcdi.PayTime;
                                pnlPayTime.Visible = true;
                            }
                            lblPayStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("weizhifu", "已支付");
                            if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "03")
                            {
                                pnlPay.Visible = true;
                                pnlPay.Width = 100;
                                lblPay.Text = Consts.GetLangHelperInstance().GetValueByKey("baozhengjinxianjin", "保证金现金");
                                lblPay.Width = 88;
                                lblPay.TextAlign = ContentAlignment.MiddleRight;
                            }
                        }
                        else
                        {
                            // In the other modes, a paid online-balance row has nothing left to
                            // pay, so the pay button panel is hidden.
                            pnlPay.Visible = false;
                        }
                        break;
                    case "01"://保函
                        // In mode "04" a paid guarantee gets SetGuaranteePaidStyle, whose Tag "01"
                        // turns the guarantee button into a return action.
                        if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "04")
                        {
                            pnlGuaranteeCert.Visible = true;
                            SetGuaranteePaidStyle();
                        }
                        else
                        {
                            lblBailPriceMsg.Visible = false;
                            // Chooses between the guarantee button and the voucher button
                            // according to which type is offered and which one was used to pay.
                            // Modes "01" and "02" hide both.
                            if (_bcdi.TransferTypes.Contains("01")
                                && _bcdi.PayType == "01")
                            {
                                if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "01"
                                    || Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "02")
                                {
                                    pnlGuaranteeCert.Visible = false;
                                    pnlCert.Visible = false;
                                }
                                else
                                {
                                    pnlGuaranteeCert.Visible = true;
                                    pnlCert.Visible = false;
                                }
                            }
                            else if (_bcdi.TransferTypes.Contains("02")
                                && _bcdi.PayType == "02")
                            {
                                pnlCert.Visible = true;
                                pnlGuaranteeCert.Visible = false;
                            }
                            // Sets the green status badge and Tag "01" on both buttons, and writes
                            // pnlCert.Visible from the mode alone. Mode "03" below then applies
                            // its own panel layout.
                            SetOffLinePayStyle();
                            if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "03")
                            {
                                pnlCert.Visible = false;
                                pnlPay.Visible = false;
                                pnlGuaranteeCert.Visible = true;
                                panelName.Dock = DockStyle.Fill;
                                lblName.Dock = DockStyle.Fill;
                                lblName.TextAlign = ContentAlignment.MiddleLeft;
                                lblApplyGuaranteeCert.Text = Consts.GetLangHelperInstance().GetValueByKey("lblApplyGuaranteeCert", "保证金保险");
                                lblApplyGuaranteeCert.Width = 86;
                                if (!string.IsNullOrEmpty(_bcdi.PayTime))
                                {
                                    lblPayTime.Text = Consts.GetLangHelperInstance().GetValueByKey("zhifushijian", "支付时间：") + _bcdi.PayTime;
                                    pnlPayTime.Visible = true;
                                }
                                lblPayStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("weizhifu", "已购买");
                            }
                        }
                        break;
                    case "02"://凭证
                        lblBailPriceMsg.Visible = false;
                        if (_bcdi.TransferTypes.Contains("01")
                        && _bcdi.PayType == "01")
                        {
                            if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "01"
                                    || Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "02")
                            {
                                pnlGuaranteeCert.Visible = false;
                                pnlCert.Visible = false;
                            }
                            else
                            {
                                pnlGuaranteeCert.Visible = true;
                                pnlCert.Visible = false;
                            }
                        }
                        else if (_bcdi.TransferTypes.Contains("02")
                        && _bcdi.PayType == "02")
                        {
                            pnlCert.Visible = true;
                            pnlGuaranteeCert.Visible = false;
                        }
                        // Same order as the guarantee case: panel choice, then SetOffLinePayStyle,
                        // then the mode "03" layout.
                        SetOffLinePayStyle();
                        if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "03")
                        {
                            pnlGuaranteeCert.Visible = true;
                            panelName.Dock = DockStyle.Fill;
                            lblName.Dock = DockStyle.Fill;
                            lblName.TextAlign = ContentAlignment.MiddleLeft;
                            lblApplyGuaranteeCert.Text = Consts.GetLangHelperInstance().GetValueByKey("lblApplyGuaranteeCert", "保证金保险");
                            lblApplyGuaranteeCert.Width = 86;
                            if (!string.IsNullOrEmpty(_bcdi.PayTime))
                            {
                                lblPayTime.Text = Consts.GetLangHelperInstance().GetValueByKey("zhifushijian", "支付时间：") + _bcdi.PayTime;
                                pnlPayTime.Visible = true;
                            }
                            lblPayStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("weizhifu", "已购买");
                        }
                        break;
                    case "03"://流水
                        // A row paid by linked bank flow can only view its receipt, and only when
                        // a download URL exists.
                        if (_bcdi.AttachmentFile != null && !string.IsNullOrEmpty(_bcdi.AttachmentFile.DownloadUrl))
                        {
                            pnlBankFlow.Visible = true;
                            lbLookBankFlow.Visible = true;
                        }
                        else
                        {
                            pnlBankFlow.Visible = false;
                        }
                        break;
                    case "04"://工行在线
                        //下载过凭证
                        if (File.Exists(_downloadFilePath))
                        {
                            // A file already present at the resolved path switches the button to
                            // the view icon and caption. lblDowlaodOper_Click then opens the file
                            // instead of downloading it again.
                            lblDowlaodOper.Image = Resources.look;
                            lblDowlaodOper.Text = Consts.GetLangHelperInstance().GetValueByKey("chakanpingzheng", "查看凭证");
                        }
                        lblOnline.Visible = false;
                        lblDowlaodOper.Visible = true;
                        pnlOnline.Visible = true;
                        // GetTransStr returns the same key for "04" at the end of this method, so
                        // the caption set here and the final one match.
                        lblTransferType.Text = Consts.GetLangHelperInstance().GetValueByKey("gonghangzaixian", "工行在线");
                        break;
                    case "06"://资金池支付
                        // Pool payments have no voucher, guarantee, countdown or pay action, so
                        // all of them are hidden and the balance label is shown.
                        pnlCert.Visible = false;
                        pnlGuaranteeCert.Visible = false;
                        pnlTime.Visible = false;
                        pnlPay.Visible = false;
                        lblPay.Visible = false;
                        lblBailPriceMsg.Visible = true;
                        SetMessageVisible();
                        break;
                    case "00,01"://保证金线上余额与保函
                    case "01,00":
                        lblBailPriceMsg.Visible = false;
                        // Pairs of online balance and guarantee get the offline layout. In mode
                        // "03" both the cash button and the insurance button are shown, each at
                        // its widened size.
                        SetOffLinePayStyle();
                        if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "03")
                        {
                            pnlCert.Visible = false;
                            pnlPay.Visible = true;
                            pnlPay.Width = 100;
                            lblPay.Text = Consts.GetLangHelperInstance().GetValueByKey("baozhengjinxianjin", "保证金现金");
                            lblPay.Width = 88;
                            lblPay.TextAlign = ContentAlignment.MiddleRight;
                            pnlGuaranteeCert.Visible = true;
                            panelName.Dock = DockStyle.Fill;
                            lblName.Dock = DockStyle.Fill;
                            lblName.TextAlign = ContentAlignment.MiddleLeft;
                            lblApplyGuaranteeCert.Text = Consts.GetLangHelperInstance().GetValueByKey("lblApplyGuaranteeCert", "保证金保险");
                            lblApplyGuaranteeCert.Width = 86;
                            if (!string.IsNullOrEmpty(_bcdi.PayTime))
                            {
                                lblPayTime.Text = Consts.GetLangHelperInstance().GetValueByKey("zhifushijian", "支付时间：") + _bcdi.PayTime;
                                pnlPayTime.Visible = true;
                            }
                            lblPayStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("weizhifu", "已购买");
                        }
                        break;
                    case "02,01"://保证金保函与凭证
                    case "01,02":
                        lblBailPriceMsg.Visible = false;
                        // Pairs of guarantee and voucher show both the voucher and the insurance
                        // buttons in mode "03".
                        SetOffLinePayStyle();
                        if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "03")
                        {
                            pnlCert.Visible = true;
                            pnlGuaranteeCert.Visible = true;
                            panelName.Dock = DockStyle.Fill;
                            lblName.Dock = DockStyle.Fill;
                            lblName.TextAlign = ContentAlignment.MiddleLeft;
                            lblApplyGuaranteeCert.Text = Consts.GetLangHelperInstance().GetValueByKey("lblApplyGuaranteeCert", "保证金保险");
                            lblApplyGuaranteeCert.Width = 86;
                            if (!string.IsNullOrEmpty(_bcdi.PayTime))
                            {
                                lblPayTime.Text = Consts.GetLangHelperInstance().GetValueByKey("zhifushijian", "支付时间：") + _bcdi.PayTime;
                                pnlPayTime.Visible = true;
                            }
                            lblPayStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("weizhifu", "已购买");
                        }
                        break;
                    default:
                        // An unlisted PayType resets both Tags to "00" and warns the user that the
                        // pay method does not match the project.
                        lblPayStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("weizhifu", "未支付");
                        lblPayStatus.BackColor = Color.FromArgb(241, 241, 241);
                        lblPayStatus.BorderColor = Color.FromArgb(241, 241, 241);
                        lblPayStatus.ForeColor = Color.FromArgb(120, 120, 120);
                        lblOper.Tag = "00";
                        lblApplyGuaranteeCert.Tag = "00";
                        CtrlNetWarn.MessageShow(
                         this,
                         Consts.GetLangHelperInstance().GetValueByKey("zhifufangshiyuxiangmuxinxibupipei", "支付方式与项目信息不匹配，请联系客服人员！"),
                         MessageBoxButtons.OK
                        );
                        break;
                }
                lblTransferType.Text = GetTransStr();
            });
        }

        /// <summary>
        /// 设置该保证金已收款样式
        /// </summary>
        private void SetGuaranteePaidStyle()
        {
            // Paid-guarantee style. The status is green, the pay panel shows guarantee info at
            // width 84, and the guarantee button becomes a return with Tag "01". In mode "04",
            // lblPay_Click answers with ShowPayInfo(_bcdi, false, "01") and
            // lblApplyGuaranteeCert_Click asks to return the guarantee.
            FormController.Instance.ControlInvoke(this, () =>
            {

                if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "04")
                {
                    lblPayStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("applying", "已支付");
                    // The invoice button appears only in mode "04". Its click opens
                    // _bcdi.ElgOrderUrl.
                    pnlDownLoadGuaranteeCertInvoice.Visible = true;
                    lblDownLoadGuaranteeCertInvoice.Text = Consts.GetLangHelperInstance().GetValueByKey("baohankaipiao", "保函开票");
                }
                else
                {
                    lblPayStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("applying", "已申请");
                }
                lblPayStatus.BackColor = Color.FromArgb(73, 172, 30);
                lblPayStatus.BorderColor = Color.FromArgb(73, 172, 30);
                lblPayStatus.ForeColor = Color.White;
                pnlPay.Visible = true;
                pnlPay.Width = 84;
                lblPay.Text = Consts.GetLangHelperInstance().GetValueByKey("zhifuxinxi", "保函信息");
                lblPay.Width = 72;
                lblPay.TextAlign = ContentAlignment.MiddleRight;
                lblApplyGuaranteeCert.Text = Consts.GetLangHelperInstance().GetValueByKey("tuihuibaohan", "退回保函");
                lblApplyGuaranteeCert.Tag = "01";
                SetMessageVisible();
            });
        }

        /// <summary>
        /// 已退付
        /// </summary>
        private void SetPayBackStyle()
        {
            // Refunded style. Tag "02" on both buttons makes lblOper_Click raise ShowPayInfo with
            // isReturn true, so the host shows the refund view.
            FormController.Instance.ControlInvoke(this, () =>
            {
                lblPayStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("payBack", "已退付");
                lblPayStatus.BackColor = Color.FromArgb(73, 172, 30);
                lblPayStatus.BorderColor = Color.FromArgb(73, 172, 30);
                lblPayStatus.ForeColor = Color.White;
                lblOper.Text = Consts.GetLangHelperInstance().GetValueByKey("zhifuxinxi", "支付信息");
                lblOper.Tag = "02";
                lblApplyGuaranteeCert.Text = Consts.GetLangHelperInstance().GetValueByKey("zhifuxinxi", "支付信息");
                lblApplyGuaranteeCert.Tag = "02";
                SetMessageVisible();
            });
        }
        /// <summary>
        /// 退款中
        /// </summary>
        private void SetRefundingStyle()
        {
            // Refunding style. It has the same green badge and Tag "02" routing as the refunded
            // style, with a different caption.
            FormController.Instance.ControlInvoke(this, () =>
            {
                lblPayStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("refunding", "退款中");
                lblPayStatus.BackColor = Color.FromArgb(73, 172, 30);
                lblPayStatus.BorderColor = Color.FromArgb(73, 172, 30);
                lblPayStatus.ForeColor = Color.White;
                lblOper.Text = Consts.GetLangHelperInstance().GetValueByKey("zhifuxinxi", "支付信息");
                lblOper.Tag = "02";
                lblApplyGuaranteeCert.Text = Consts.GetLangHelperInstance().GetValueByKey("zhifuxinxi", "支付信息");
                lblApplyGuaranteeCert.Tag = "02";
                SetMessageVisible();
            });
        }
        /// <summary>
        /// 待退款
        /// </summary>
        private void SetWaitToRefundStyle()
        {
            // Waiting-for-refund style. It uses the same Tag "02" routing, so a click opens the
            // refund view of the pay info.
            FormController.Instance.ControlInvoke(this, () =>
            {
                lblPayStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("waitToRefund", "待退款");
                lblPayStatus.BackColor = Color.FromArgb(73, 172, 30);
                lblPayStatus.BorderColor = Color.FromArgb(73, 172, 30);
                lblPayStatus.ForeColor = Color.White;
                lblOper.Text = Consts.GetLangHelperInstance().GetValueByKey("zhifuxinxi", "支付信息");
                lblOper.Tag = "02";
                lblApplyGuaranteeCert.Text = Consts.GetLangHelperInstance().GetValueByKey("zhifuxinxi", "支付信息");
                lblApplyGuaranteeCert.Tag = "02";
                SetMessageVisible();
            });
        }
        /// <summary>
        /// 欠款
        /// </summary>
        private void SetArrearsStyle()
        {
            // Arrears style. It has a pale background and red text, and Tag "02" routing like the
            // refund styles.
            FormController.Instance.ControlInvoke(this, () =>
            {
                lblPayStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("arrears", "欠款");
                lblPayStatus.BackColor = Color.FromArgb(254, 254, 239);
                lblPayStatus.BorderColor = Color.FromArgb(254, 254, 239);
                lblPayStatus.ForeColor = Color.Red;
                lblOper.Text = Consts.GetLangHelperInstance().GetValueByKey("zhifuxinxi", "支付信息");
                lblOper.Tag = "02";
                lblApplyGuaranteeCert.Text = Consts.GetLangHelperInstance().GetValueByKey("zhifuxinxi", "支付信息");
                lblApplyGuaranteeCert.Tag = "02";
                SetMessageVisible();
            });
        }
        /// <summary>
        /// 设置支付方式标签
        /// </summary>
        /// <param name="transferTypes"></param>
        private void SetLablTransferText(string transferTypes)
        {
            // Builds the caption of the transfer-type column from the comma list. Each known code
            // adds its label followed by a full-width comma, and the trailing comma is trimmed.
            // For example, "00,03" gives "<online name>，关联流水".
            FormController.Instance.ControlInvoke(this, () =>
            {
                string[] arrTransferTypes = transferTypes.Split(',');
                StringBuilder sbTransferTypes = new StringBuilder();
                foreach (string strTransferType in arrTransferTypes)
                {
                    switch (strTransferType)
                    {
                        case "00"://线上支付
                            if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "03")
                            {
                                // The online name comes from settings, except in mode "03", which
                                // shows the cash caption instead.
                                sbTransferTypes.Append("保证金现金，");
                            }
                            else
                            {
                                sbTransferTypes.Append(Consts.Instance.GetAppSettingsOnlinName() + "，");
                            }
                            break;
                        case "01"://保函
                            if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "03")
                            {
                                sbTransferTypes.Append("保证金保险，");
                            }
                            else if(Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "01")
                            {
                                sbTransferTypes.Append("投标保函，");
                            }
                            else
                            {
                                sbTransferTypes.Append("保函，");
                            }
                            break;
                        case "02"://凭证
                            // Outside mode "03", code "02" adds nothing to the caption.
                            if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "03")
                            {
                                sbTransferTypes.Append("保证金凭证，");
                            }
                            break;
                        case "03"://关联流水
                            sbTransferTypes.Append("关联流水，");
                            break;
                        case "04"://工行在线
                            sbTransferTypes.Append("工行在线，");
                            break;
                        case "06":
                            // When the pool is hidden for this row, nothing is added to the
                            // caption. Instead a red tip explains that only a guarantee is
                            // accepted.
                            var isHide = false;
                            if (!string.IsNullOrEmpty(_bcdi.IsHiddenCapitalPool))
                            {
                                isHide = string.Equals("true", _bcdi.IsHiddenCapitalPool.ToLower());
                            }
                            if (isHide)
                            {
                                lblTransferTypeTip.Visible = true;
                                // Puts the tip 2 pixels under the transfer-type label, using its
                                // current height. With the designer height of 17 at Y 39, the tip
                                // goes to Y 58.
                                lblTransferTypeTip.Location = new Point(lblTransferType.Location.X, lblTransferType.Location.Y + lblTransferType.Height + 2);
                                lblTransferTypeTip.Text = Consts.GetLangHelperInstance().GetValueByKey("benbiaoduanzhizhichitoubiaobaohan", "本标段只支持投标保函");
                            }
                            else
                            {
                                sbTransferTypes.Append("资金池支付，");
                            }
                            break;
                        default:
                            // Unknown codes add the voucher label only once, however many unknown
                            // codes the list holds.
                            if (!sbTransferTypes.ToString().Contains("保证金凭证"))
                            {
                                sbTransferTypes.Append("保证金凭证，");
                            }
                            break;
                    }
                }
                // Trims only the full-width comma; ASCII commas in language-table text stay.
                // Setting the text resizes the auto-sized label, which fires
                // lblTransferType_SizeChanged and widens the column.
                lblTransferType.Text = sbTransferTypes.ToString().TrimEnd('，');
            });
        }

        /// <summary>
        /// 设置为免费项目样式
        /// </summary>
        private void SetFreeStyle()
        {
            // Free style for rows with no amount. The transfer-type and price columns are hidden.
            // The account details are shown, with the taller layout, only when the configuration
            // returns "01".
            FormController.Instance.ControlInvoke(this, () =>
            {
                lblPayStatus.BackColor = Color.White;
                lblPayStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("mianfei", "免费");
                lblPayStatus.ForeColor = Color.FromArgb(102, 102, 102);
                lblPayStatus.BorderColor = Color.FromArgb(225, 225, 225);
                pnlTransferType.Visible = false;
                pnlPrice.Visible = false;
                if (Consts.Instance.IsBidBondFreeShowAccountInfo() != "01")
                {
                    SetMessageVisible();
                    SetBidAcountStyle(false);//设置账号填充面板样式
                }
                else
                {
                    SetBidAcountStyle(true);//设置账号填充面板样式
                    SetAccountInfo(_bcdi);//设置账户显示信息等
                }
            });
        }
        /// <summary>
        /// 设置线上支付未支付样式
        /// </summary>
        private void SetOnlineNotPayStyle()
        {
            // Online unpaid style. The countdown is always shown. The pay button depends on
            // configuration: charging keeps the default caption at 85/72 wide, mode "03" uses the
            // wider cash caption, and otherwise the panel is hidden.
            FormController.Instance.ControlInvoke(this, () =>
            {
                lblPayStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("weizhifu", "未支付");
                lblPayStatus.BackColor = Color.FromArgb(241, 241, 241);
                lblPayStatus.BorderColor = Color.FromArgb(241, 241, 241);
                lblPayStatus.ForeColor = Color.FromArgb(120, 120, 120);
                pnlTime.Visible = true;

                if (Consts.Instance.GetAppSettingsHasCharging())
                {
                    pnlPay.Visible = true;
                    pnlPay.Width = 85;
                    lblPay.Width = 72;
                }
                else
                {
                    if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "03")
                    {
                        pnlPay.Visible = true;
                        pnlPay.Width = 100;
                        lblPay.Text = Consts.GetLangHelperInstance().GetValueByKey("baozhengjinxianjin", "保证金现金");
                        lblPay.Width = 88;
                        lblPay.TextAlign = ContentAlignment.MiddleRight;
                    }
                    else
                    {
                        pnlPay.Visible = false;
                    }
                }
            });
        }
        /// <summary>
        /// 未支付样式
        /// </summary>
        private void StatusNotPayStyle()
        {
            // Grey unpaid badge. Both Tags become "00", so the next click on either button raises
            // ShowSubmitForm for a new payment, after the deadline check.
            FormController.Instance.ControlInvoke(this, () =>
            {
                lblPayStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("weizhifu", "未支付");
                lblPayStatus.BackColor = Color.FromArgb(241, 241, 241);
                lblPayStatus.BorderColor = Color.FromArgb(241, 241, 241);
                lblPayStatus.ForeColor = Color.FromArgb(120, 120, 120);
                lblOper.Tag = "00";
                lblApplyGuaranteeCert.Tag = "00";
            });
        }
        /// <summary>
        /// 资金池
        /// </summary>
        private void SetMoneyPoolStyle()
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                // IsHiddenCapitalPool is text and is compared to "true" ignoring case. Null or
                // empty counts as not hidden.
                var isHide = false;
                if (!string.IsNullOrEmpty(_bcdi.IsHiddenCapitalPool))
                {
                    isHide = string.Equals("true", _bcdi.IsHiddenCapitalPool.ToLower());
                }
                if (isHide)
                {
                    pnlPay.Visible = false;
                }
                else
                {
                    lblPayStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("weizhifu", "未支付");
                    lblPayStatus.BackColor = Color.FromArgb(241, 241, 241);
                    lblPayStatus.BorderColor = Color.FromArgb(241, 241, 241);
                    lblPayStatus.ForeColor = Color.FromArgb(120, 120, 120);
                    pnlPay.Visible = true;
                }
                SetMessageVisible();
            });
        }
        /// <summary>
        /// 设置账标签是否可见
        /// </summary>
        private void SetMessageVisible()
        {
            // Collapses the account lines and lets the name fill the content panel, centred
            // vertically. When the amount is given in the bidding file, the name instead sits at
            // the top in a 35-pixel band and lblAccountGenerate stays visible to carry that
            // message.
            FormController.Instance.ControlInvoke(this, () =>
            {
                lblAccountGenerate.Visible = false;
                panelAccountInfo.Visible = false;
                panelAccountName.Visible = false;
                panelBankName.Visible = false;
                panelName.Dock = DockStyle.Fill;
                lblName.Dock = DockStyle.Fill;
                lblName.TextAlign = ContentAlignment.MiddleLeft;
                //金额浮动
                if (_bcdi.BailPriceInBiddingFile == "01")
                {
                    panelName.Height = 35;
                    panelName.Dock = DockStyle.Top;
                    lblName.Dock = DockStyle.Bottom;
                    lblName.TextAlign = ContentAlignment.BottomLeft;
                    lblAccountGenerate.Visible = true;
                }
            });
        }
        /// <summary>
        /// 设置线下支付样式
        /// </summary>
        private void SetOffLinePayStyle()
        {
            // Offline or paid style. The status is green, the countdown is hidden, and both
            // buttons get Tag "01", so clicks show the submitted pay info. The voucher panel
            // depends only on the mode.
            FormController.Instance.ControlInvoke(this, () =>
            {
                SetMessageVisible();
                if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "01"
                    || Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "02")
                {
                    pnlCert.Visible = false;
                    lblPayStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("shenhetongguo", "已申请");
                    lblPayStatus.Text = "已申请";
                }
                else
                {
                    pnlCert.Visible = true;
                    lblPayStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("shenhetongguo", "审核通过");
                    lblPayStatus.Text = "审核通过";
                }
                pnlTime.Visible = false;
                lblPayStatus.BackColor = Color.FromArgb(73, 172, 30);
                lblPayStatus.BorderColor = Color.FromArgb(73, 172, 30);
                lblPayStatus.ForeColor = Color.White;
                lblOper.Text = Consts.GetLangHelperInstance().GetValueByKey("zhifuxinxi", "支付信息");
                lblOper.Tag = "01";
                lblApplyGuaranteeCert.Text = Consts.GetLangHelperInstance().GetValueByKey("zhifuxinxi", "支付信息");
                lblApplyGuaranteeCert.Tag = "01";
            });
        }
        /// <summary>
        /// 关联流水未支付样式
        /// </summary>
        private void SetSerialNumberNotPayStyle()
        {
            // Unpaid style for the linked-bank-flow type. The bank-flow panel appears, and its
            // link button raises lblBankFlow_Click.
            FormController.Instance.ControlInvoke(this, () =>
            {
                lblPayStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("weizhifu", "未支付");
                lblPayStatus.BackColor = Color.FromArgb(241, 241, 241);
                lblPayStatus.BorderColor = Color.FromArgb(241, 241, 241);
                lblPayStatus.ForeColor = Color.FromArgb(120, 120, 120);
                pnlBankFlow.Visible = true;
            });
        }
        /// <summary>
        /// 设置工行在线样式
        /// </summary>
        private void SetICBankOnlineStyle()
        {
            // Unpaid style for the bank-online type. The online panel holds the pay button, and
            // lblOnline_Click creates the order.
            FormController.Instance.ControlInvoke(this, () =>
            {
                lblPayStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("weizhifu", "未支付");
                lblPayStatus.BackColor = Color.FromArgb(241, 241, 241);
                lblPayStatus.BorderColor = Color.FromArgb(241, 241, 241);
                lblPayStatus.ForeColor = Color.FromArgb(120, 120, 120);
                pnlOnline.Visible = true;
            });
        }

        /// <summary>
        /// Refreshes the time column for the current status. "01" shows the pay time, "00" restarts
        /// the countdown and deadline, and "02" fetches the refund time from the server. Other
        /// statuses change nothing.
        /// </summary>
        public void SetTime()
        {
            if (_bcdi == null)
            {
                return;
            }
            if (_bcdi.BidCashDepositPayStatus == "01")
            {
                FormController.Instance.ControlInvoke(this, () =>
                {
                    if (!string.IsNullOrEmpty(_bcdi.PayTime))
                    {
                        lblPayTime.Text = Consts.GetLangHelperInstance().GetValueByKey("zhifushijian", "支付时间：") + _bcdi.PayTime;
                        pnlPayTime.Visible = true;
                        lblTransferType.Text = GetTransStr();
                    }
                });
            }
            //未支付时计时
            else if (_bcdi.BidCashDepositPayStatus == "00")
            {
                FormController.Instance.ControlInvoke(this, () =>
                {
                    // Stops any earlier controller first, so that calling SetTime again does not
                    // leave two countdowns writing into the same row. The constructor's Disposed
                    // handler stops whichever controller is current.
                    ctc?.StopCountDown();
                    ctc = new CountdownTimeController();
                    ctc.CountdownTime += AddCountdownTime;
                    // Convert.ToDateTime throws on text it cannot parse and gives
                    // DateTime.MinValue for null. The exception is not caught here, so it
                    // propagates to the caller.
                    var endTime = Convert.ToDateTime(_bcdi.EndTime);
                    ctc.StartCountDown(endTime, 1000);
                    // 'g' is the general short date and time pattern, and [0] takes its first form
                    // in the current culture.
                    lblDeadLine.Text = Consts.GetLangHelperInstance().GetValueByKey("jiezhi", "截止：") + Convert.ToDateTime(_bcdi.EndTime).GetDateTimeFormats('g')[0].ToString();

                    pnlTime.Visible = true;
                });
            }
            else if (_bcdi.BidCashDepositPayStatus == "02")
            {
                FormController.Instance.ControlInvoke(this, () =>
                {
                    if (_bcdi != null)
                    {
                        string mes = "";
                        // Makes a server call on every SetTime for refunded rows. The message
                        // returned through mes is not shown.
                        paidCashDepositInfo = GetBidBondPayInfoController.Instance.GetPayInfo(_bcdi.Id, ref mes);
                    }
                    if (!string.IsNullOrEmpty(paidCashDepositInfo.RefundTime))
                    {
                        lblPayTime.Text = Consts.GetLangHelperInstance().GetValueByKey("tuifushijian", "退付时间：") + paidCashDepositInfo.RefundTime;
                        pnlPayTime.Visible = true;
                        lblTransferType.Text = GetTransStr();
                    }
                });
            }
        }

        /// <summary>
        /// Maps PayType to the caption shown after payment. Null, empty and unlisted codes give "".
        /// So does "02" outside mode "03", because that branch has no other return.
        /// </summary>
        private string GetTransStr()
        {
            if (!string.IsNullOrEmpty(_bcdi.PayType))
            {
                if (_bcdi.PayType == "00")
                {
                    if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "03")
                    {
                        return Consts.GetLangHelperInstance().GetValueByKey("baozhengjinxianjin", "保证金现金");
                    }
                    else
                    {
                        return Consts.Instance.GetAppSettingsOnlinName();
                    }
                }
                else if (_bcdi.PayType == "01")
                {
                    if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "03")
                    {
                        return Consts.GetLangHelperInstance().GetValueByKey("baoxian", "保证金保险");
                    }
                    else if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "01")
                    {
                        return Consts.GetLangHelperInstance().GetValueByKey("baohan", "投标保函");
                    }
                    else
                    {
                        return Consts.GetLangHelperInstance().GetValueByKey("baohan", "保函");
                    }
                }
                else if (_bcdi.PayType == "02")
                {
                    if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "03")
                    {
                        return Consts.GetLangHelperInstance().GetValueByKey("pingzheng", "保证金凭证");
                    }
                }
                else if (_bcdi.PayType == "03")
                {
                    // The bank-flow caption carries the linked serial number Hstseqnum.
                    return Consts.GetLangHelperInstance().GetValueByKey("yiguanlianliushuihao", "已关联流水号:") + _bcdi.Hstseqnum;
                }
                else if (_bcdi.PayType == "04")
                {
                    return Consts.GetLangHelperInstance().GetValueByKey("gonghangzaixian", "工行在线");
                }
                else if (_bcdi.PayType == "06")
                {
                    return Consts.GetLangHelperInstance().GetValueByKey("zijinchizhifu", "资金池支付");
                }
                /*保证金余额线上支付与保函类型1*/
                else if (_bcdi.PayType == "00,01"
                    || _bcdi.PayType == "01,00")
                {
                    // Pair codes join two captions. The separating comma is part of the first
                    // caption's fallback text, so with a language-table value the separator is
                    // whatever that value holds.
                    return Consts.GetLangHelperInstance().GetValueByKey("baoxian", "保证金保险,")
                        + Consts.GetLangHelperInstance().GetValueByKey("baozhengjinxianjin", "保证金现金");
                }
                /*保证金保函与凭证类型2*/
                else if (_bcdi.PayType == "02,01"
                    || _bcdi.PayType == "01,02")
                {
                    return Consts.GetLangHelperInstance().GetValueByKey("baoxian", "保证金保险,")
                        + Consts.GetLangHelperInstance().GetValueByKey("baozhengjinpingzheng", "保证金凭证");
                }
            }
            return "";
        }

        /// <summary>
        /// 处理时间
        /// </summary>
        /// <param name="ts"></param>
        private void AddCountdownTime(TimeSpan ts)
        {
            // Receives the remaining time from CountdownTimeController on each tick and hands it
            // to cdPay to draw.
            cdPay.Init(ts);
        }

        /// <summary>
        /// 设置账户信息
        /// </summary>
        /// <param name="bd"></param>
        private void SetAccountInfo(BidCashDepositInfo bd)
        {
            // Fills or hides the account lines according to the exact TransferTypes value. Only
            // the single codes "00", "03", "04" and "06" have their own branches. A list such as
            // "00,01" falls to the last branch, which decides by review status and Contains tests.
            FormController.Instance.ControlInvoke(this, () =>
            {
                // 保证金线上余额支付
                if (bd.TransferTypes == "00")
                {
                    // When the service-fee pool setting is on, no account lines are shown for
                    // online-balance rows.
                    if (Consts.Instance.GetAppSettingsServiceFeePool())
                    {
                        SetMessageVisible();
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(bd.Account))
                        {
                            // Mode "03" keeps the account hidden at first, and lblPay_Click
                            // toggles it. The other modes show account, name and bank at once.
                            if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "03")
                            {
                                pnlAccountInfo.Visible = false;
                                panelAccountInfo.Visible = false;
                                panelAccountName.Visible = false;
                                panelBankName.Visible = false;
                                pnlBankLineNumber.Visible = false;
                                panelName.Dock = DockStyle.Fill;
                                lblName.Dock = DockStyle.Fill;
                                lblName.TextAlign = ContentAlignment.MiddleLeft;
                                panelName.Height = 35;
                            }
                            else
                            {
                                pnlAccountInfo.Visible = true;
                                panelAccountInfo.Visible = true;
                                panelAccountName.Visible = true;
                                panelBankName.Visible = true;
                            }

                            // Masking keeps the first and last characters and replaces the rest
                            // with stars, so the length stays the same. For example, a
                            // 10-character account "6222001234" gives begin 1 and len 9, the loop
                            // adds 7 stars to the first one, and the result is "6********4".
                            if (Consts.Instance.HasBidBondShowEncryptionAccountInfo() == "01")
                            {
                                int begin = 1;
                                int len = bd.Account.Length - 1;
                                string star = "*";
                                for (int i = begin + 1; i < len; i++)
                                {
                                    star += "*";
                                }
                                // The masked form is kept in temAccount. After the user confirms
                                // the tip, ShowTip writes the full account into the label.
                                temAccount = bd.Account.Substring(0, begin) + star + bd.Account.Substring(len);
                                lblAccountInfo.Text = Consts.GetLangHelperInstance().GetValueByKey("baozhengjinzhanghao", "保证金帐号：") + temAccount;
                                lblBankName.Text = Consts.GetLangHelperInstance().GetValueByKey("kaihuhang", "开   户   行：") + bd.BankName;
                                lblAccountName.Text = Consts.GetLangHelperInstance().GetValueByKey("huming", "户         名：") + bd.AccountName;
                            }
                            else
                            {
                                lblAccountInfo.Text = Consts.GetLangHelperInstance().GetValueByKey("baozhengjinzhanghao", "保证金帐号：") + bd.Account;
                                lblBankName.Text = Consts.GetLangHelperInstance().GetValueByKey("kaihuhang", "开   户   行：") + bd.BankName;
                                lblAccountName.Text = Consts.GetLangHelperInstance().GetValueByKey("huming", "户         名：") + bd.AccountName;
                            }
                        }
                        else
                        {
                            // There is no account yet. Outside mode "03" the "being generated"
                            // message is shown, and the account lines are collapsed in every mode.
                            if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "03")
                            {
                                lblAccountGenerate.Visible = false;
                                pnlBankLineNumber.Visible = false;
                                panelName.Dock = DockStyle.Fill;
                                lblName.Dock = DockStyle.Fill;
                                lblName.TextAlign = ContentAlignment.MiddleLeft;
                                panelName.Height = 35;
                            }
                            else
                            {
                                lblAccountGenerate.Visible = true;
                            }

                            lblAccountGenerate.Text = Consts.GetLangHelperInstance().GetValueByKey("baozhengjinzhanghaozhengzaishengchengzhong", "保证金帐号正在生成中，请稍后再来查看");
                            panelName.Height = 35;
                            pnlAccountInfo.Visible = false;
                            panelAccountInfo.Visible = false;
                            panelAccountName.Visible = false;
                            panelBankName.Visible = false;
                        }
                    }
                }
                else if (bd.TransferTypes == "03")//关联流水
                {
                    SetMessageVisible();
                }
                else if (bd.TransferTypes == "04")//工行在线
                {
                    // Bank-online rows. When the setting allows it and the account name is known,
                    // four receiving lines are shown, including the bank line number, in the
                    // 115-pixel layout; otherwise the lines collapse into the 95-pixel layout.
                    if (_bcdi.BidCashDepositPayStatus == "00")//未支付
                    {
                        if (Consts.Instance.GetIsShowBondAccount() && !string.IsNullOrEmpty(bd.AccountName))
                        {
                            lblAccountName.Text = Consts.GetLangHelperInstance().GetValueByKey("shoukuanfangmingcheng", "收款方名称：") + bd.AccountName;
                            lblAccountInfo.Text = Consts.GetLangHelperInstance().GetValueByKey("shoukuanfangkahao", "收款方卡号：") + bd.Account;
                            lblBankName.Text = Consts.GetLangHelperInstance().GetValueByKey("kaihuhangmingcheng", "开户行名称：") + bd.BankName;
                            lblBankLineNumber.Text = Consts.GetLangHelperInstance().GetValueByKey("kaihuhanghanghao", "开户行行号：") + bd.BankLineNumber;
                            SetBidAcountStyle(true);
                        }
                        else
                        {
                            SetMessageVisible();
                            SetBidAcountStyle(false);
                        }
                    }
                    else
                    {
                        if (Consts.Instance.GetIsShowBondAccount() && !string.IsNullOrEmpty(bd.AccountName))
                        {
                            lblAccountName.Text = Consts.GetLangHelperInstance().GetValueByKey("shoukuanfangmingcheng", "收款方名称：") + bd.AccountName;
                            lblAccountInfo.Text = Consts.GetLangHelperInstance().GetValueByKey("shoukuanfangkahao", "收款方卡号：") + bd.Account;
                            lblBankName.Text = Consts.GetLangHelperInstance().GetValueByKey("kaihuhangmingcheng", "开户行名称：") + bd.BankName;
                            lblBankLineNumber.Text = Consts.GetLangHelperInstance().GetValueByKey("kaihuhanghanghao", "开户行行号：") + bd.BankLineNumber;
                            SetBidAcountStyle(true);
                        }
                        else
                        {
                            // For paid bank-online rows without the full account view, only the
                            // non-empty fields are shown. The order number reuses the bank-name
                            // line.
                            if (!string.IsNullOrEmpty(bd.Account))
                            {
                                lblAccountInfo.Text = Consts.GetLangHelperInstance().GetValueByKey("baozhengjinzhanghao", "保证金帐号：") + bd.Account;
                                panelAccountInfo.Visible = true;
                            }
                            if (!string.IsNullOrEmpty(bd.AccountName))
                            {
                                lblAccountName.Text = Consts.GetLangHelperInstance().GetValueByKey("huming", "户         名：") + bd.AccountName;
                                panelAccountName.Visible = true;
                            }

                            if (!string.IsNullOrEmpty(bd.OrderNo))
                            {
                                lblBankName.Text = Consts.GetLangHelperInstance().GetValueByKey("dingdanhao", "订   单   号：") + bd.OrderNo;
                                panelBankName.Visible = true;
                            }
                            SetBidAcountStyle(false);
                        }
                    }
                }
                else if (bd.TransferTypes == "06")
                {
                    SetMessageVisible();
                }
                else
                {
                    // Remaining transfer types. What is shown depends on the review status: "01"
                    // or "02" means a payment was submitted, and anything else, including null, is
                    // handled as not yet submitted.
                    lblAccountGenerate.Visible = true;
                    if (!string.IsNullOrEmpty(bd.Status))
                    {
                        if (!(bd.Status.Equals("01")
                        || bd.Status.Equals("02")))
                        {

                            // When both voucher and guarantee are offered, the message says no
                            // sub-account is needed. In mode "03" the voucher button then follows
                            // PayType.
                            if (bd.TransferTypes.Contains("02")//凭证或保函只显示保证金凭证或保函标签
                             && bd.TransferTypes.Contains("01"))
                            {
                                lblAccountGenerate.Text = Consts.GetLangHelperInstance().GetValueByKey("pingzhengzhifushibuxuyaobaozhengjinzizhanghao", "凭证支付时不需要保证金子账号");
                                if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "03")
                                {
                                    if (bd.PayType == "01")
                                    {
                                        pnlCert.Visible = false;
                                    }
                                    else if (bd.PayType == "02")
                                    {
                                        pnlCert.Visible = true;
                                    }
                                    else
                                    {
                                        pnlCert.Visible = true;
                                    }
                                }
                                else
                                {
                                    pnlCert.Visible = true;
                                }
                                //金额见招标文件
                                if (_bcdi.BailPriceInBiddingFile == "01")
                                {
                                    lblAccountGenerate.Visible = true;
                                    lblAccountGenerate.Text = Consts.GetLangHelperInstance().GetValueByKey("pingzhengzhifushibuxuyaobaozhengjinzizhanghao", "凭证支付时不需要保证金子账号；") + Consts.GetLangHelperInstance().GetValueByKey("baozhengjinjiaonajine", "保证金缴纳金额见招标文件");
                                    // Removes every tooltip on the row, including the copy hints
                                    // on the account labels, so the longer combined message has no
                                    // stale tooltip over it.
                                    toolTip1.RemoveAll();
                                }
                                pnlGuaranteeCert.Visible = true;
                            }
                            else if (bd.TransferTypes.Contains("01"))
                            {
                                // Mode "04" collapses the message for guarantee-only rows. Other
                                // modes show the "no sub-account needed for a guarantee" text.
                                if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "04")
                                {
                                    SetMessageVisible();
                                }
                                else
                                {
                                    lblAccountGenerate.Text = Consts.GetLangHelperInstance().GetValueByKey("baohanzhifushibuxuyaobaozhengjinzizhanghao", "保函支付时不需要保证金子账号");
                                }
                            }
                            else if (bd.TransferTypes.Contains("02"))
                            {
                                // With the always-show-cert-upload setting, voucher-only rows show
                                // the upload button together with the bond account details instead
                                // of the message.
                                if (Consts.Instance.GetAppSettingIsAlwaysShowCertUpload())
                                {
                                    pnlCert.Visible = true;
                                    lblAccountGenerate.Visible = false;
                                    //显示保证金账户信息
                                    lblAccountInfo.Text = Consts.GetLangHelperInstance().GetValueByKey("baozhengjinzhanghao", "保证金帐号：") + bd.Account;
                                    lblBankName.Text = Consts.GetLangHelperInstance().GetValueByKey("kaihuhang", "开   户   行：") + bd.BankName;
                                    lblAccountName.Text = Consts.GetLangHelperInstance().GetValueByKey("huming", "户         名：") + bd.AccountName;
                                }
                                else
                                {
                                    lblAccountGenerate.Text = Consts.GetLangHelperInstance().GetValueByKey("pingzhengzhifushibuxuyaobaozhengjinzizhanghao", "凭证支付时不需要保证金子账号");
                                    //金额见招标文件
                                    if (_bcdi.BailPriceInBiddingFile == "01")
                                    {
                                        lblAccountGenerate.Visible = true;
                                        lblAccountGenerate.Text = Consts.GetLangHelperInstance().GetValueByKey("pingzhengzhifushibuxuyaobaozhengjinzizhanghao", "凭证支付时不需要保证金子账号；") + Consts.GetLangHelperInstance().GetValueByKey("baozhengjinjiaonajine", "保证金缴纳金额见招标文件");
                                        toolTip1.RemoveAll();
                                    }
                                    // The offline-transaction setting hides both the upload button
                                    // and the status column for voucher-only rows.
                                    if (Consts.Instance.GetIsOfflineTransaction())
                                    {
                                        pnlCert.Visible = false;
                                        pnlPayStatus.Visible = false;
                                    }
                                    else
                                    {
                                        pnlCert.Visible = true;
                                    }
                                }
                            }
                        }
                        else if (bd.Status.Equals("01")
                            || bd.Status.Equals("02"))
                        {

                            // Once a payment is submitted, the button matching the method used is
                            // shown: guarantee when PayType contains "01", otherwise voucher when
                            // it contains "02".
                            if (bd.PayType.Contains("01"))
                            {
                                pnlGuaranteeCert.Visible = true;
                                pnlCert.Visible = false;
                            }
                            else if (bd.PayType.Contains("02"))
                            {
                                pnlCert.Visible = true;
                                pnlGuaranteeCert.Visible = false;
                            }
                            // In mode "03" a mixed guarantee and voucher payment shows both
                            // buttons. The guarantee button then follows whether "01" is offered.
                            if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "03")
                            {
                                if ((bd.PayType == "02,01")
                                   || (bd.PayType == "01,02"))
                                {
                                    if (bd.Status.Equals("01")
                                        || bd.Status.Equals("02"))
                                    {
                                        //保证金凭证按钮显示
                                        pnlCert.Visible = true;
                                    }
                                }
                                if (bd.TransferTypes.Contains("01"))
                                {
                                    pnlGuaranteeCert.Visible = true;
                                }
                                else
                                {
                                    pnlGuaranteeCert.Visible = false;
                                }
                            }

                        }
                    }
                    // Final message visibility for this branch. Mode "03" never shows the message.
                    // The other modes show it unless the always-show-cert-upload setting keeps the
                    // account lines instead.
                    if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "03")
                    {
                        lblAccountGenerate.Visible = false;
                    }
                    else
                    {
                        if (!Consts.Instance.GetAppSettingIsAlwaysShowCertUpload())
                        {
                            lblAccountGenerate.Visible = true;
                        }
                    }

                    // Without that setting the account lines are collapsed, and the name band
                    // shrinks to 35 pixels.
                    if (!Consts.Instance.GetAppSettingIsAlwaysShowCertUpload())
                    {
                        pnlAccountInfo.Visible = false;
                        panelName.Height = 35;
                        panelAccountInfo.Visible = false;
                        panelAccountName.Visible = false;
                        panelBankName.Visible = false;
                    }
                }
            });
            FormController.Instance.ControlInvoke(this, () =>
            {
                // Places the copy label 12 pixels to the right of the account label's current
                // width, on the same row.
                lblCopy.Location = new Point(lblAccountInfo.Location.X + lblAccountInfo.Width + 12, lblCopy.Location.Y);
            });
        }
        /// <summary>
        /// 设置账号填充面板样式
        /// </summary>
        /// <param name="isShow"></param>
        private void SetBidAcountStyle(bool isShow)
        {
            // Switches between the tall layout (height 115) used when account lines are shown and
            // the short one (95). Each column's items move 10 pixels down in the tall layout so
            // they stay centred. Unlike the other style methods, it writes the controls directly.
            if (isShow)
            {
                this.Height = 115;
                lblPayStatus.Location = new Point(12, 45);
                lblPayTime.Location = new Point(4, 49);
                lblPrice.Location = new Point(6, 49);
                lblTransferType.Location = new Point(3, 49);
                label8.Location = new Point(4, 26);
                cdPay.Location = new Point(0, 45);
                lblDeadLine.Location = new Point(4, 72);
                lblOnline.Location = new Point(6, 49);
                lblDowlaodOper.Location = new Point(6, 49);
            }
            else
            {
                this.Height = 95;
                lblPayStatus.Location = new Point(12, 35);
                lblPayTime.Location = new Point(4, 39);
                lblPrice.Location = new Point(6, 39);
                lblTransferType.Location = new Point(3, 39);
                label8.Location = new Point(4, 16);
                cdPay.Location = new Point(0, 35);
                lblDeadLine.Location = new Point(4, 62);
                lblOnline.Location = new Point(6, 39);
                lblDowlaodOper.Location = new Point(6, 39);
            }
        }
        /// <summary>
        /// Voucher or pay-info button. With the effective-bond setting "01", the bidding file must
        /// be bought (when the pack has a price, PayStatus must be "03") and marked downloaded
        /// before anything else happens.
        /// </summary>
        private void lblOper_Click(object sender, EventArgs e)
        {
            //开启必须购买标书标识
            if (Consts.Instance.GetIsBondEffective() == "01")
            {
                var packInfo = Consts.TenderProjectPacks.PackInfoList.Find(x => x.StageId == _bcdi.StageId);
                if (!string.IsNullOrEmpty(packInfo.PackPrice)
                    && packInfo.PayStatus != "03")
                {
                    CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("qingxiangoumaibiaoshubingchayuebiaoshu", "请先购买标书，并查阅标书！"), MessageBoxButtons.OK);
                    return;
                }
                if (_bcdi.HasDownloadedBiddingDocument != "01")
                {
                    if (Consts.Instance.GetIsShowPayVouchersInfo() == "01")
                    {
                        CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("qingxiangoumaibiaoshubingchayuebiaoshu", "请先购买标书，并查阅标书！"), MessageBoxButtons.OK);
                    }
                    else
                    {
                        CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("toubiaobaozhengjin", "请查阅标书！"), MessageBoxButtons.OK);
                    }
                    return;
                }
            }
            // Mode "03" also requires a deposit Id before any action.
            if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "03")
            {
                if (string.IsNullOrEmpty(_bcdi.Id))
                {
                    CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("qingxiangoumaibiaoshu", "请先购买标书！"), MessageBoxButtons.OK);
                    return;
                }
            }
            // The Tag set by the style methods picks the action. "00" opens the submit form, "01"
            // shows the submitted pay info, and "02" shows the refund view. Any other Tag does
            // nothing.
            switch (lblOper.Tag.ToString())
            {
                //线下支付，开启保证金上传
                case "00":
                    if (ShowSubmitForm != null)
                    {
                        // The deadline check uses the local clock (DateTime.Now), and only runs
                        // when a host has subscribed to ShowSubmitForm.
                        if (!(Convert.ToDateTime(_bcdi.EndTime).CompareTo(DateTime.Now) > 0))
                        {
                            CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("yiguojiaonajiezhishijianwufajiaonabaozhengjin", "已过缴纳截止时间，无法缴纳保证金！"), MessageBoxButtons.OK);
                            return;
                        }
                    }
                    // The transfer type sent with the event is "01" when the sender is the
                    // guarantee label and "02" otherwise.
                    if (sender is Label sLabel)
                    {
                        if (sLabel.Name == lblApplyGuaranteeCert.Name)
                        {
                            ShowSubmitForm?.Invoke(_bcdi, "01");
                        }
                        else
                        {
                            ShowSubmitForm?.Invoke(_bcdi, "02");
                        }
                    }
                   
                    break;
                //开启支付信息展示
                case "01":
                    if (ShowPayInfo != null)
                    {
                        if (sender is Label label)
                        {
                            if (label.Name == lblApplyGuaranteeCert.Name)
                            {
                                ShowPayInfo.Invoke(_bcdi, false, "01");
                            }
                            else
                            {
                                ShowPayInfo.Invoke(_bcdi, false, "02");
                            }
                        }

                    }
                    break;
                case "02":
                    if (ShowPayInfo != null)
                    {
                        ShowPayInfo.Invoke(_bcdi, true);
                    }
                    break;
            }
        }

        /// <summary>
        /// Called by FrmMsgTip with the user's choice. Only "01" (confirm) counts: it marks the row
        /// as confirmed for its lifetime and puts the full account into the label. Null, empty and
        /// other codes are ignored.
        /// </summary>
        private void ShowTip(string actionCode)
        {
            if (string.IsNullOrEmpty(actionCode))
            {
                return;
            }
            //确定
            if (actionCode == "01")
            {
                hasClickedOK = true;
                lblAccountInfo.Text = Consts.GetLangHelperInstance().GetValueByKey("baozhengjinzhanghao", "保证金帐号：") + _bcdi.Account;
            }
        }

        /// <summary>
        /// Shared click handler of the four account labels; it copies their texts as four lines. In
        /// masked mode for online-balance rows, the first click instead shows the agreement tip,
        /// and copying starts only after ShowTip has recorded the confirmation.
        /// </summary>
        private void lblAccountInfo_Click(object sender, EventArgs e)
        {
            if (Consts.Instance.HasBidBondShowEncryptionAccountInfo() == "01"
                && _bcdi != null
                && _bcdi.TransferTypes == "00")
            {
                if (hasClickedOK)
                {
                    // Copies all four labels joined by CRLF, including the bank line number label
                    // even when it is empty.
                    Clipboard.SetText(lblAccountInfo.Text + "\r\n" + lblBankName.Text + "\r\n" + lblAccountName.Text + "\r\n" + lblBankLineNumber.Text);
                    CtrlNetWarn.MessageShow(
                        this, Consts.GetLangHelperInstance().GetValueByKey("fuzhichenggonggantonghao", "复制成功！"),
                        MessageBoxButtons.OK);
                }
                else
                {
                    string tipinfo = " 我单位已了解本项目关于投标（响应）保证金及中标（成交）服务费的要求，同意在中标或成交后，由招标代理机构将保证金转为服务费。";
                    // The tip text is looked up with the text passed by ref, which holds the
                    // fallback; the result is what is shown.
                    string res = Consts.GetLangHelperInstance().GetValueByKey(
                        "liaojiebaozhengjinxuqiu", ref tipinfo);
                    // Created once and reused, so every tip shown by this row calls back into the
                    // same ShowTip.
                    if (actionFrmTip == null)
                    {
                        actionFrmTip = ShowTip;
                    }
                    FrmMsgTip.ShowTip(this.ParentForm, res, actionFrmTip, false, true);
                    temAccount = "";
                }
            }
            else
            {
                Clipboard.SetText(lblAccountInfo.Text + "\r\n" + lblBankName.Text + "\r\n" + lblAccountName.Text + "\r\n" + lblBankLineNumber.Text);
                CtrlNetWarn.MessageShow(
                    this, Consts.GetLangHelperInstance().GetValueByKey("fuzhichenggonggantonghao", "复制成功！"),
                    MessageBoxButtons.OK);
            }

        }

        /// <summary>
        /// Pay button. Every mode except "04" needs a deposit Id. The deadline is checked against
        /// the server time, except in mode "03" and for paid mode "04" rows, which may still act
        /// after the deadline.
        /// </summary>
        private void lblPay_Click(object sender, EventArgs e)
        {
            if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() != "04")
            {
                if (string.IsNullOrEmpty(_bcdi.Id))
                {
                    CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("qingxiangoumaibiaoshu", "请先购买标书！"), MessageBoxButtons.OK);
                    return;
                }
            }
            if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() != "03")
            {
                if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "04"
                    && _bcdi.BidCashDepositPayStatus == "01")
                {
                    //保函能退款
                }
                else
                {
                    if (!(Convert.ToDateTime(_bcdi.EndTime).CompareTo(GlobalTimer.GlobalTimer._ServerTime) > 0))
                    {
                        CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("yiguojiaonajiezhishijianwufajiaonabaozhengjin", "已过缴纳截止时间，无法缴纳保证金！"), MessageBoxButtons.OK);
                        return;
                    }
                }
            }
            // In mode "03" the button toggles the account details on and off. When any of name,
            // account or bank is missing, the user is asked to refresh instead.
            if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "03")
            {
                if (string.IsNullOrEmpty(_bcdi.AccountName) || string.IsNullOrEmpty(_bcdi.Account) || string.IsNullOrEmpty(_bcdi.BankName))
                {
                    CtrlNetWarn.MessageShow(
                        this,
                        Consts.GetLangHelperInstance().GetValueByKey("qingdianjishuaxinshengchengzizhanghao", "请点击刷新按钮尝试，如刷新多次子账号未生成，请联系项目经理，手动生成子账号。"),
                        MessageBoxButtons.OK);
                }
                else
                {
                    if (panelAccountInfo.Visible)
                    {
                        panelAccountName.Visible = false;
                        panelAccountInfo.Visible = false;
                        panelBankName.Visible = false;
                        panelName.Height = 35;
                        panelName.Dock = DockStyle.Fill;
                        lblName.Dock = DockStyle.Fill;
                        lblName.TextAlign = ContentAlignment.MiddleLeft;
                    }
                    else
                    {
                        panelName.Visible = true;
                        panelName.Height = 35;
                        panelName.Dock = DockStyle.Top;
                        lblName.Dock = DockStyle.Bottom;
                        panelAccountName.Visible = true;
                        panelAccountInfo.Visible = true;
                        panelBankName.Visible = true;
                        lblAccountInfo.Text = Consts.GetLangHelperInstance().GetValueByKey("baozhengjinzhanghao", "保证金帐号：") + _bcdi.Account;
                        lblBankName.Text = Consts.GetLangHelperInstance().GetValueByKey("kaihuhang", "开   户   行：") + _bcdi.BankName;
                        lblAccountName.Text = Consts.GetLangHelperInstance().GetValueByKey("huming", "户         名：") + _bcdi.AccountName;
                    }
                }


            }
            else if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "04")
            {
                // Mode "04" shows the guarantee info with transfer type "01".
                ShowPayInfo.Invoke(_bcdi, false, "01");
            }
            else
            {
                // Other modes hand the price, deposit Id and stage Id to the host, which performs
                // the payment.
                Pay?.Invoke(_bcdi.Price, _bcdi.Id, _bcdi.StageId);
            }
        }

        private void CtrlBidBondItem_SizeChanged(object sender, EventArgs e)
        {
            // Centres the name band vertically in the content panel. For example, with a content
            // height of 114 and a band of 35, the top is (114-35)/2 = 39.
            panelName.Location = new Point(0, (pnlContent.Height - panelName.Height) / 2);
        }

        /// <summary>
        /// Called by the plugin when AsyncInit completes. On success it hides the loading mask and
        /// shows the plugin form modally. On failure it shows the plugin's message. It returns true
        /// in both cases.
        /// </summary>
        private bool BankFlowInitCallBack(Order.BankFlow.Models.BankFlowInfo bankFlowInfo)
        {
            if (bankFlowInfo.Result)
            {
                FormController.Instance.ControlInvoke(this, () =>
                {
                    CtrlLoading.NewInstance(this).Hide();
                    pluginForm.ShowDialog(this);
                    // The plugin is the process's one (171's bank-flow payment uses it too): its choices reach this row
                    // only while the row shows it, and its window, ended, goes (the plugin makes a new one).
                    bankFlowPlugin.ReceviceMessage -= BankFlowPlugin_ReceviceMessage;
                    pluginForm.Dispose();
                });
            }
            else
            {
                FormController.Instance.ControlInvoke(this, () =>
                {
                    CtrlLoading.NewInstance(this).Hide();
                    CtrlNetWarn.MessageShow(this, bankFlowInfo.MessageDesc, MessageBoxButtons.OK);
                });
            }
            return true;
        }
        private void lblBankFlow_Click(object sender, EventArgs e)
        {
            // The loading mask is queued through the thread pool and ControlInvoke, so the plugin
            // lookup below does not wait for the mask to appear.
            try
            {
                ThreadPool.QueueUserWorkItem(o =>
                {
                    FormController.Instance.ControlInvoke(this, () =>
                    {
                        CtrlLoading.NewInstance(this).ShowLoading(Consts.GetLangHelperInstance().GetValueByKey("jiazailiushuishujuzhong", "加载流水数据中..."));
                    });
                });
                // The plugin is resolved by the key "BackFlow" as a singleton, so every row shares
                // the same instance and main form.
                IProjectDetailsT plugin = PluginsContainer.Resolve<WELRITEC.ProjectDetailsPlugin.IProjectDetailsT>("BackFlow", IOCConsts.LifeType.Singleton);
                if (plugin != null)
                {
                    pluginForm = plugin.MainForm;
                    bankFlowPlugin = plugin;
                    // The request carries the stage Id and goods type "02".
                    Order.BankFlow.Models.BankFlowInfo bankFlowInfo = new Order.BankFlow.Models.BankFlowInfo();
                    bankFlowInfo.StageId = _bcdi.StageId;
                    bankFlowInfo.GoodsType = "02";
                    WELRITEC.ProjectDetailsPlugin.PluginCallback<Order.BankFlow.Models.BankFlowInfo>.InitCallback initCallback = BankFlowInitCallBack;
                    // Removing before adding keeps exactly one subscription from this row when the
                    // user clicks more than once.
                    plugin.ReceviceMessage -= BankFlowPlugin_ReceviceMessage;
                    plugin.ReceviceMessage += BankFlowPlugin_ReceviceMessage;
                    plugin.AsyncInit<Order.BankFlow.Models.BankFlowInfo, Order.BankFlow.Models.BankFlowInfo>(bankFlowInfo, initCallback);
                }
                else
                {
                    CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("jiazailiushuichuangtishibai", "加载流水窗体失败！"), MessageBoxButtons.OK);
                    CtrlLoading.NewInstance(this).Hide();
                    Comm.Library.Log.LogHelper.WriteLog("流水-反射流水插件失败");
                }
            }
            catch (Exception ex)
            {
                // Any exception while resolving or starting the plugin is logged, reported to the
                // user, and the loading mask is hidden.
                CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("jiazailiushuichuangtishibai", "加载流水窗体失败！"), MessageBoxButtons.OK);
                Comm.Library.Log.LogHelper.WriteLog("流水-反射流水插件失败2", ex);
                CtrlLoading.NewInstance(this).Hide();
            }
        }

        private void BankFlowPlugin_ReceviceMessage(BroadcastMsgForPM msg)
        {
            // Only the "selectFinish" message is handled; it carries the bank entry the user
            // picked in ObjectData. Any other message, or a pick that does not cast to the bill
            // type, does nothing.
            switch (msg.Data)
            {
                case "selectFinish":
                    {
                        var storeBill = msg.ObjectData as WELRITEC.Order.BankFlow.Models.BidtFeeBankEntryDailyBill;
                        if (storeBill != null)
                        {
                            // A fresh MessageInfo collects the server's reply for the failure
                            // message below.
                            messageInfo = new MessageInfo();
                            ShoppingCartAndOrder.Model.BankFlowConfirm b = new ShoppingCartAndOrder.Model.BankFlowConfirm();
                            b.TenderId = Consts.TenderProjectPacks.TenderId;
                            b.PackId = _bcdi.PackId;
                            b.StageId = _bcdi.StageId;
                            b.IsSellByProject = "00";
                            // The confirm object is serialized and "]}" is appended. This text is
                            // the post body that RelationBankFlow receives with the bill Id and
                            // goods type.
                            var strPostBody = JsonResolveTool.Serialize(b) + "]}";
                            var r = BankFlowController.Instance.RelationBankFlow("", storeBill.Id, storeBill.GoodType, strPostBody, ref messageInfo);
                            if (r)
                            {
                                // Told on this row before the reload takes it away (shown after, the box had no row to stand on).
                                CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("guanlianliushuichenggong", "关联流水成功！"), MessageBoxButtons.OK);
                                // Ends the dialog (under Mono, Hide ends it and leaves the windows it disabled so).
                                pluginForm.DialogResult = DialogResult.OK;
                                // Reloads the list after the dialog has been told to close, so the
                                // new link status is shown.
                                RefBondList?.Invoke();
                            }
                            else
                            {
                                CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("guanlianliushuishibai", "关联流水失败！") + messageInfo.MessageDesc, MessageBoxButtons.OK);
                            }
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// 查看-选择工行支付
        /// </summary>
        private void lblOnline_Click(object sender, EventArgs e)
        {
            // Bank-online pay. The user must first confirm the note on the temporary account. A
            // pay order of type "04" is then created, and its order number and web pay URL go to
            // the host through LoadPayFrmStatus.
            try
            {
                var t = FrmMessage.Show(Consts.GetLangHelperInstance().GetValueByKey("shengchengdeshoukuanzhanghaoweiweiyilinshizhanghao", "生成的收款账号为唯一临时账号，仅用于本项目投标保证金缴纳使用，请从贵公司基本账户汇出！"),
                    Consts.GetLangHelperInstance().GetValueByKey("tishixinxi", "提示信息"), FrmMessageType.YesNo);
                if (!t.Equals(DialogResult.Yes))
                {
                    return;
                }
                MessageInfo messageInfo = new MessageInfo();
                PayInfo payInfo = SubmitCertController.Instance.CreateBailFeePayOrder(_bcdi.StageId, _bcdi.Id, "04", ref messageInfo);
                if (payInfo != null)
                {
                    // The deadline is checked against the server time only after the order has
                    // been created. Past the deadline the order is not passed on.
                    if (!(Convert.ToDateTime(_bcdi.EndTime).CompareTo(GlobalTimer.GlobalTimer._ServerTime) > 0))
                    {
                        CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("yiguojiaonajiezhishijianwufajiaonabaozhengjin", "已过缴纳截止时间，无法缴纳保证金！") + messageInfo.MessageDesc, MessageBoxButtons.OK);
                        return;
                    }
                    LoadPayFrmStatus?.Invoke(payInfo.OrderNo, payInfo.WebPayUrl);
                }
                else
                {
                    CtrlNetWarn.MessageShow(this,
                        Consts.GetLangHelperInstance().GetValueByKey("zhifushibai", "支付失败！")
                        + messageInfo.MessageDesc, MessageBoxButtons.OK);
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and shown as a pay failure with its message.
                Comm.Library.Log.LogHelper.WriteLog(ex.Message, ex);
                CtrlNetWarn.MessageShow(this,
                        Consts.GetLangHelperInstance().GetValueByKey("zhifushibai", "支付失败！")
                        + ex.Message, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// 下载凭证
        /// </summary>
        private void lblDowlaodOper_Click(object sender, EventArgs e)
        {
            // Shared by the download button and the receipt link. It needs a download URL. A file
            // already at the resolved path is opened, PDF in FrmShowPDF and anything else through
            // the shell. Otherwise the folder is created and the download starts with the login
            // token.
            try
            {
                if (_bcdi.AttachmentFile == null || string.IsNullOrEmpty(_bcdi.AttachmentFile.DownloadUrl))
                {
                    CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("meiyouhuoqudaopingzhengxiazaidizhi", "没有获取到凭证下载地址！"), MessageBoxButtons.OK);
                }
                else
                {
                    if (File.Exists(_downloadFilePath))
                    {
                        if (Path.GetExtension(_downloadFilePath).ToLower() == ".pdf")
                        {
                            FormController.Instance.ControlInvoke(this, () =>
                            {

                                FrmShowPDF frmShowPDF = new FrmShowPDF(_downloadFilePath);
                                frmShowPDF.ShowDialog(ParentForm);
                            });
                        }
                        else
                        {
                            Process.Start(_downloadFilePath);
                        }
                    }
                    else
                    {
                        //目标目录不存在则创建
                        if (!Directory.Exists(Path.GetDirectoryName(_downloadFilePath)))
                        {
                            Directory.CreateDirectory(Path.GetDirectoryName(_downloadFilePath));
                        }
                        var text = "";
                        // The loading caption depends on PayType: "03" for a receipt, "04" for a
                        // voucher, and a general caption for others.
                        if (_bcdi.PayType.Equals("03"))
                        {
                            text = Consts.GetLangHelperInstance().GetValueByKey(
                            "zhengzaixiazaihuizhi", "正在下载回执...");
                        }
                        else if (_bcdi.PayType.Equals("04"))
                        {
                            text = Consts.GetLangHelperInstance().GetValueByKey(
                            "zhengzaixiazaipingzheng", "正在下载凭证...");
                        }
                        else
                        {
                            text = Consts.GetLangHelperInstance().GetValueByKey(
                            "zhengzaixiazai", "正在下载...");
                        }
                        CtrlLoading.NewInstance(this).ShowLoading(text);
                        //下载文件
                        IDownloadFile downFile = BidBondController.Instance.GetDownloadFileInf(_bcdi.AttachmentFile.DownloadUrl, _downloadFilePath, Consts.MemberShip.LoginAccount.AccessToken);
                        // Detaching before attaching keeps one handler of each kind on the
                        // download object.
                        downFile.FileTranOver -= BiddingInfoFileTranOver;
                        downFile.FileTransferException -= BiddingInfoFileTransferException;
                        downFile.FileTranOver += BiddingInfoFileTranOver;
                        downFile.FileTransferException += BiddingInfoFileTransferException;
                        // Completion and failure arrive through FileTranOver and
                        // FileTransferException, not through this call's return.
                        downFile.DownFile();
                    }
                }
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("保证金下载凭证——" + ex.Message, ex);
                CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("xiazaishibai", "下载失败！") + ex.Message, MessageBoxButtons.OK);
            }
            finally
            {
                // The mask hidden here belongs to ParentForm, while the download's own handlers
                // hide the mask created for this row.
                CtrlLoading.NewInstance(ParentForm).Hide();
            }
        }

        /// <summary>
        /// 保证金凭证下载完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="fileFullName">下载文件的保存路径</param>
        /// <param name="responseData">保留字段 不做使用</param>
        private void BiddingInfoFileTranOver(object sender, string fileFullName, string url, ref object responseData)
        {
            // Raised when the download finishes. It opens the saved file like a file that already
            // existed, then hides the loading mask and reloads the list, so the rebuilt row sees
            // the file and offers to view it.
            try
            {
                if (Path.GetExtension(fileFullName).ToLower() == ".pdf")
                {
                    FormController.Instance.ControlInvoke(this, () =>
                    {

                        FrmShowPDF frmShowPDF = new FrmShowPDF(fileFullName);
                        frmShowPDF.ShowDialog(ParentForm);
                    });
                }
                else
                {
                    Process.Start(fileFullName);
                }
            }
            catch (Exception ex)
            {
                // Failures to open the file are shown on the row and logged.
                FormController.Instance.ControlInvoke(this, () =>
                {
                    CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("baozhengjinpingzhengxiazaishibai", "保证金凭证下载失败！") + ex.Message, MessageBoxButtons.OK);
                });
                Comm.Library.Log.LogHelper.WriteLog("保证金凭证复制到目标目录失败！" + ex.Message, ex);
            }
            finally
            {
                FormController.Instance.ControlInvoke(this, () =>
                {
                    CtrlLoading.NewInstance(this).Hide();
                    RefBondList?.Invoke();
                });
            }
        }
        /// <summary>
        /// 下载异常
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="exception"></param>
        /// <param name="abort"></param>
        private void BiddingInfoFileTransferException(object sender, Exception exception, ref bool abort)
        {
            // Hides the loading mask and shows the error. Setting abort tells the transfer to
            // stop.
            FormController.Instance.ControlInvoke(this, () =>
            {
                CtrlLoading.NewInstance(this).Hide();
                CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("baozhengjinpingzhengxiazaishibai", "保证金凭证下载失败！") + exception.Message, MessageBoxButtons.OK);
            });
            abort = true;
        }

        private void lblTransferType_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the column 6 pixels wider than its auto-sized label. For example, a 120-pixel
            // label gives a 126-pixel column.
            pnlTransferType.Width = lblTransferType.Width + 6;
        }
        /// <summary>
        /// 保函操作
        /// </summary>
        private void lblApplyGuaranteeCert_Click(object sender, EventArgs e)
        {
            // Guarantee button. Mode "05" only opens a fixed web page. Outside mode "04" a deposit
            // Id is required. Outside mode "03" the deadline is checked against the server time.
            try
            {
                //浙江众保登入网页
                if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "05")
                {
                    try
                    {
                        Process.Start("https://jg.zbins.com/nmg/user/#/policyVerify-sx");
                    }
                    catch (Exception ex)
                    {
                        Comm.Library.Log.LogHelper.WriteLog("保函-打开浏览器失败", ex);
                    }
                    return;
                }
                if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() != "04")
                {
                    if (string.IsNullOrEmpty(_bcdi.Id))
                    {
                        CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("PleaseBugBidingFile", "请先购买标书！"), MessageBoxButtons.OK);
                        return;
                    }
                }
                if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() != "03")
                {
                    if (!(Convert.ToDateTime(_bcdi.EndTime).CompareTo(GlobalTimer.GlobalTimer._ServerTime) > 0))
                    {

                        CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("yiguojiaonajiezhishijianwufajiaonabaozhengjin1", "已过缴纳截止时间，无法申请保函！"), MessageBoxButtons.OK);
                        return;
                    }
                }
                // Modes "01" and "02" ask the server to apply and differ only in the controller
                // method and its arguments. Status "01" means the guarantee is already applied, so
                // the list is reloaded. Otherwise the returned platform address is opened with
                // "?token=" and the access token appended.
                if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "01")
                {
                    messageInfo = new MessageInfo();
                    string guaranteePayStatus = "";
                    string platformAddress = "";
                    if (SubmitCertController.Instance.ApplyLetterGuarantee(Consts.TenderProjectPacks.TenderId, _bcdi.PackId, ref guaranteePayStatus, ref platformAddress, ref messageInfo))
                    {
                        if (guaranteePayStatus == "01")
                        {
                            FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("ApplyGuaranteeSucceed", "保函已申请成功！"));
                            RefBondList?.Invoke();
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(platformAddress))
                            {
                                Comm.Library.Log.LogHelper.WriteLog("保函申请url为空guaranteePayStatus=" + guaranteePayStatus + "platformAddress=" + platformAddress);
                                FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("GuaranteeUrlEmpty", "保函申请url为空！"));
                                return;
                            }
                            // With the use-browser setting, useBrowserType picks how the address
                            // opens: "00" through the shell's default handler, "01" and "02"
                            // through a named browser executable, and "03" by the system version.
                            if (Consts.Instance.GetAppSettingsUseBrowser())
                            {
                                if (Consts.Instance.useBrowserType == "00")
                                {
                                    Process.Start(platformAddress + "?token=" + Consts.MemberShip.LoginAccount.AccessToken);
                                }
                                if (Consts.Instance.useBrowserType == "01")
                                {
                                    Process.Start("iexplore.exe", platformAddress + "?token=" + Consts.MemberShip.LoginAccount.AccessToken);
                                }
                                else if (Consts.Instance.useBrowserType == "02")
                                {
                                    Process.Start("msedge", platformAddress + "?token=" + Consts.MemberShip.LoginAccount.AccessToken);
                                }
                                else if (Consts.Instance.useBrowserType == "03")
                                {
                                    // Reads the system version over WMI. A version starting with
                                    // 6.1 or 6.2 goes to one browser executable and 10.0 to the
                                    // other, and only the first returned object is checked.
                                    ManagementObjectCollection os = new ManagementObjectSearcher("SELECT * FROM Win32_OperatingSystem").Get();
                                    foreach (ManagementObject obj in os)
                                    {
                                        var version = obj.GetPropertyValue("Version");
                                        if (version.ToString().StartsWith("6.1"))
                                        {
                                            Comm.Library.Log.LogHelper.WriteLog("操作系统： Windows 7");
                                            Process.Start("iexplore.exe", platformAddress + "?token=" + Consts.MemberShip.LoginAccount.AccessToken);
                                        }
                                        else if (version.ToString().StartsWith("6.2"))
                                        {
                                            Comm.Library.Log.LogHelper.WriteLog("操作系统： Windows 8/8.1");
                                            Process.Start("iexplore.exe", platformAddress + "?token=" + Consts.MemberShip.LoginAccount.AccessToken);
                                        }
                                        else if (version.ToString().StartsWith("10.0"))
                                        {
                                            Comm.Library.Log.LogHelper.WriteLog("操作系统： Windows 10或11");
                                            Process.Start("msedge", platformAddress + "?token=" + Consts.MemberShip.LoginAccount.AccessToken);
                                        }
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                Process.Start("msedge", platformAddress + "?token=" + Consts.MemberShip.LoginAccount.AccessToken);
                            }
                        }
                    }
                    else
                    {
                        Comm.Library.Log.LogHelper.WriteLog("保函申请失败！" + messageInfo.MessageDesc);
                        FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("GuaranteeUrlEmpty", "保函申请失败：")
                            + messageInfo.MessageDesc);
                    }
                }
                //江苏保函
                else if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "02")
                {
                    messageInfo = new MessageInfo();
                    string guaranteePayStatus = "";
                    string platformAddress = "";
                    if (SubmitCertController.Instance.ApplyLetterGuaranteeJC(Consts.TenderProjectPacks.TenderId, _bcdi.PackId, _bcdi.StageId, _bcdi.Id, ref guaranteePayStatus, ref platformAddress, ref messageInfo))
                    {
                        if (guaranteePayStatus == "01")
                        {
                            FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("ApplyGuaranteeSucceed", "保函已申请成功！"));
                            RefBondList?.Invoke();
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(platformAddress))
                            {
                                Comm.Library.Log.LogHelper.WriteLog("保函申请url为空guaranteePayStatus=" + guaranteePayStatus + "platformAddress=" + platformAddress);
                                FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("GuaranteeUrlEmpty", "保函申请url为空！"));
                                return;
                            }
                            if (Consts.Instance.GetAppSettingsUseBrowser())
                            {
                                if (Consts.Instance.useBrowserType == "00")
                                {
                                    Process.Start(platformAddress + "?token=" + Consts.MemberShip.LoginAccount.AccessToken);
                                }
                                if (Consts.Instance.useBrowserType == "01")
                                {
                                    Process.Start("iexplore.exe", platformAddress + "?token=" + Consts.MemberShip.LoginAccount.AccessToken);
                                }
                                else if (Consts.Instance.useBrowserType == "02")
                                {
                                    Process.Start("msedge", platformAddress + "?token=" + Consts.MemberShip.LoginAccount.AccessToken);
                                }
                                else if (Consts.Instance.useBrowserType == "03")
                                {
                                    ManagementObjectCollection os = new ManagementObjectSearcher("SELECT * FROM Win32_OperatingSystem").Get();
                                    foreach (ManagementObject obj in os)
                                    {
                                        var version = obj.GetPropertyValue("Version");
                                        if (version.ToString().StartsWith("6.1"))
                                        {
                                            Comm.Library.Log.LogHelper.WriteLog("操作系统： Windows 7");
                                            Process.Start("iexplore.exe", platformAddress + "?token=" + Consts.MemberShip.LoginAccount.AccessToken);
                                        }
                                        else if (version.ToString().StartsWith("6.2"))
                                        {
                                            Comm.Library.Log.LogHelper.WriteLog("操作系统： Windows 8/8.1");
                                            Process.Start("iexplore.exe", platformAddress + "?token=" + Consts.MemberShip.LoginAccount.AccessToken);
                                        }
                                        else if (version.ToString().StartsWith("10.0"))
                                        {
                                            Comm.Library.Log.LogHelper.WriteLog("操作系统： Windows 10或11");
                                            Process.Start("msedge", platformAddress + "?token=" + Consts.MemberShip.LoginAccount.AccessToken);
                                        }
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                Process.Start("msedge", platformAddress + "?token=" + Consts.MemberShip.LoginAccount.AccessToken);
                            }
                        }
                    }
                    else
                    {
                        Comm.Library.Log.LogHelper.WriteLog("保函申请失败！" + messageInfo.MessageDesc);
                        FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("GuaranteeUrlEmpty", "保函申请失败：")
                            + messageInfo.MessageDesc);
                    }
                }
                //河南保险
                else if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "03")
                {
                    // This mode asks the server for an insurance URL by tender and pack number and
                    // opens it through the shell. An empty URL or a failed call is logged and
                    // shown.
                    try
                    {
                        messageInfo = new MessageInfo();
                        string url = "";
                        if (SubmitCertController.Instance.ApplyLetterGuaranteeHN(
                           Consts.TenderProjectPacks.TenderNo, _bcdi.PackNo, ref url, ref messageInfo))
                        {
                            if (string.IsNullOrEmpty(url))
                            {
                                Comm.Library.Log.LogHelper.WriteLog("保险申请url为空");
                                FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("GuaranteeUrlEmpty", "保险申请url为空！"));
                                return;
                            }
                            Process.Start(url);
                        }
                        else
                        {
                            Comm.Library.Log.LogHelper.WriteLog("保险申请失败！" + messageInfo.MessageDesc);
                            FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("GuaranteeUrlEmpty", "保险申请失败：")
                                + messageInfo.MessageDesc);
                        }

                    }
                    catch (Exception ex)
                    {
                        Comm.Library.Log.LogHelper.WriteLog("保险申请发生错误！", ex);
                        FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("GuaranteeUrlEmpty", "保险申请失败：")
                            + ex.Message);
                    }
                }
                else if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "04")
                {
                    // In mode "04" the Tag set by the styles picks the action. "00" opens
                    // FrmChoseGuarantee, which refreshes the list when it reports a change. "01"
                    // asks for confirmation and opens the returned guarantee-return URL.
                    if (lblApplyGuaranteeCert.Tag.ToString() == "00")
                    {
                        FrmChoseGuarantee frmGuarantee = new FrmChoseGuarantee(_bcdi);
                        frmGuarantee.refreshMainDataEvent -= RefreshMainFrm;
                        frmGuarantee.refreshMainDataEvent += RefreshMainFrm;
                        frmGuarantee.ShowDialog(this);
                    }
                    else if (lblApplyGuaranteeCert.Tag.ToString() == "01")
                    {
                        try
                        {
                            var result = CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("shifouyaotuibao", "是否要退回保函？"), MessageBoxButtons.YesNo);
                            if (DialogResult.Yes == result)
                            {
                                messageInfo = new MessageInfo();
                                string url = "";
                                if (SubmitCertController.Instance.ApplyReturnLetterGuaranteeZN(
                                   Consts.TenderProjectPacks.TenderId, _bcdi.PackId, _bcdi.StageId, ref url, ref messageInfo))
                                {
                                    if (!string.IsNullOrEmpty(url))
                                    {
                                        Process.Start(url);
                                    }
                                    else
                                    {
                                        FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("GuaranteeUrlEmpty", "保函申请退回地址为空")
                                            + messageInfo.MessageDesc);
                                    }
                                }
                                else
                                {
                                    Comm.Library.Log.LogHelper.WriteLog("保函申请退回失败！" + messageInfo.MessageDesc);
                                    FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("GuaranteeUrlEmpty", "保函申请退回失败：")
                                        + messageInfo.MessageDesc);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Comm.Library.Log.LogHelper.WriteLog("保函申请退回发生错误！", ex);
                            FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("GuaranteeUrlEmpty", "保函申请退回失败：")
                              + ex.Message);
                        }
                    }
                }
                else
                {
                    // The menu is built only once, on the first click, with three entries. Each
                    // entry keeps its link from the language table in Tag. Later clicks just pop
                    // the existing menu next to the label.
                    if (cmsUrl.Items == null || cmsUrl.Items.Count == 0)
                    {
                        ToolStripMenuItem tsi = new ToolStripMenuItem();
                        tsi.AutoSize = false;
                        tsi.Size = new System.Drawing.Size(172, 25);
                        tsi.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlBidBondItem_lblApplyGuaranteeCert_1", "思创&坤舜");
                        tsi.Tag = Consts.GetLangHelperInstance().GetValueByKey("CtrlBidBondItem_lblApplyGuaranteeCert_2", "http://shanxi.toubiao51.com/");
                        tsi.Click += StripMenuItem_Click;
                        cmsUrl.Items.Add(tsi);
                        ToolStripMenuItem tsi1 = new ToolStripMenuItem();
                        tsi1.AutoSize = false;
                        tsi1.Size = new System.Drawing.Size(172, 25);
                        tsi1.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlBidBondItem_lblApplyGuaranteeCert_3", "德利伟");
                        tsi1.Tag = Consts.GetLangHelperInstance().GetValueByKey("CtrlBidBondItem_lblApplyGuaranteeCert_4", "www.shanxidlw.com");
                        tsi1.Click += StripMenuItem_Click;
                        cmsUrl.Items.Add(tsi1);
                        ToolStripMenuItem tsi2 = new ToolStripMenuItem();
                        tsi2.AutoSize = false;
                        tsi2.Size = new System.Drawing.Size(172, 25);
                        tsi2.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlBidBondItem_lblApplyGuaranteeCert_5", "众保网");
                        tsi2.Tag = Consts.GetLangHelperInstance().GetValueByKey("CtrlBidBondItem_lblApplyGuaranteeCert_6", "www.zbins.com");
                        tsi2.Click += StripMenuItem_Click;
                        cmsUrl.Items.Add(tsi2);
                    }
                    Comm.Library.Controls.ContextMenuDecorate.PopContextMenu(sender as Control, cmsUrl);
                }
            }
            catch (Exception ex)
            {
                // Any exception left over from the branches above is logged and shown with its
                // message.
                Comm.Library.Log.LogHelper.WriteLog("保函申请发生错误：", ex);
                FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("GuaranteeUrlEmpty", "保函申请发生错误：")
                    + ex.Message);
            }
        }

        /// <summary>
        /// Passes the guarantee dialog's refresh request on to the host as RefBondList.
        /// </summary>
        private void RefreshMainFrm()
        {
            RefBondList?.Invoke();
        }
        /// <summary>
        /// 打开银行链接
        /// </summary>
        private void StripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the link kept in the clicked entry's Tag through the shell. A null Tag
                // does nothing. A link that cannot be opened is reported and logged.
                if (sender is ToolStripMenuItem si)
                {
                    if (si != null && si.Tag != null)
                    {
                        Process.Start(si.Tag.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                CtrlNetWarn.MessageShow(this,
                    Consts.GetLangHelperInstance().GetValueByKey("wufadakailianjie", "无法打开链接！"), MessageBoxButtons.OK);
                Comm.Library.Log.LogHelper.WriteLog("打开保证金保函链接" + ex.Message + "出错", ex);

            }
        }

        private void LblName_Click(object sender, EventArgs e)
        {
            // Copies the deposit title from the name label and confirms the copy.
            Clipboard.SetText(lblName.Text);
            CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("fuzhichenggonggantonghao", "复制成功！"), MessageBoxButtons.OK);
        }

        private void InitializeLanguage()
        {
            // Localized captions for the buttons and the countdown heading. Style methods change
            // several of them later, according to status and mode.
            label8.Text = Consts.GetLangHelperInstance().GetValueByKey("jiaonashengyu", "缴纳剩余：");
            lblDowlaodOper.Text = Consts.GetLangHelperInstance().GetValueByKey("xiazaipingzheng", "下载凭证");
            lbLookBankFlow.Text = Consts.GetLangHelperInstance().GetValueByKey("chakanhuizhi", "查看回执");
            lblPay.Text = Consts.GetLangHelperInstance().GetValueByKey("zhifu", "支付");
            lblOper.Text = Consts.GetLangHelperInstance().GetValueByKey("shangchuanpingzheng", "上传凭证");
            lblApplyGuaranteeCert.Text = Consts.GetLangHelperInstance().GetValueByKey("dianzibaohan", "电子保函");
        }

        private void lblPrompt_SizeChanged(object sender, EventArgs e)
        {
            // Sizes the prompt column 6 pixels wider than its auto-sized label, the same way as
            // the transfer-type column.
            panelEx1.Width = lblPrompt.Width + 6;
        }

        private void lblDownLoadGuaranteeCertInvoice_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the guarantee invoice link through the shell. Failures are shown on the
                // row and logged.
                Process.Start(_bcdi.ElgOrderUrl);
            }
            catch (Exception ex)
            {
                FormController.Instance.ControlInvoke(this, () =>
                {
                    CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("baozhengjinbaohankaipiaoshibai", "保证金保函开票失败！") + ex.Message, MessageBoxButtons.OK);
                });
                Comm.Library.Log.LogHelper.WriteLog("保证金保函开票失败！" + ex.Message, ex);
            }
        }
        private void pnlGuaranteeCert_VisibleChanged(object sender, EventArgs e)
        {
            // When the panel is hidden, its visibility is written again from the letter-guarantee
            // setting, and SendToBack changes its place in the docking order of the right-docked
            // columns.
            if (!pnlGuaranteeCert.Visible)
            {
                this.pnlGuaranteeCert.Visible = Consts.Instance.GetAppSettingsLetterGuarantee();
                this.pnlGuaranteeCert.SendToBack();
            }
            else
            {
                // When the panel is shown, mode "05" shows the tip text. Mode "01" with the
                // premium function "01" shows the premium in blue instead.
                if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "05")
                {
                    lblGuaranteeTip.Visible = true;
                }
                else if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "01" && Consts.Instance.HasPreminuFuction() == "01")
                {
                    //显示费率信息
                    lblGuaranteeTip.AutoSize = true;
                    // Centres the premium label under the guarantee button, 2 pixels below it. For
                    // example, a 107-pixel panel and a 60-pixel label give X = (107-60)/2 = 23.
                    lblGuaranteeTip.Location = new Point((pnlGuaranteeCert.Width - lblGuaranteeTip.Width) / 2, lblApplyGuaranteeCert.Location.Y + lblApplyGuaranteeCert.Height + 2);
                    lblGuaranteeTip.Visible = true;
                    lblGuaranteeTip.ForeColor = Color.FromArgb(18, 67, 133);
                    lblGuaranteeTip.Text = "(" + Consts.GetLangHelperInstance().GetValueByKey("baofei", "保费") + _bcdi.Premium + Consts.GetLangHelperInstance().GetValueByKey("baofeidanwei", "元") + ")";
                }
            }
        }
        private void lblGuaranteeTip_Click(object sender, EventArgs e)
        {
            // Copies the tip text exactly as it is shown, including the brackets when it holds the
            // premium.
            Clipboard.SetText(lblGuaranteeTip.Text);
        }
    }
}
