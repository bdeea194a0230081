/*
 * Shows one deposit record in a read-only dialog. Callers construct the form, which localizes the
 * fixed labels, then call Init before showing it. Init stores the record, sizes the form from
 * configuration flags and fills the status, amount, bank, guarantee and attachment areas from the
 * record's fields. The two tab labels switch between the deposit-voucher and guarantee attachment
 * lists. The submit button opens an upload dialog; when that reports success, this form closes and
 * raises refreshMainDataEvent so the caller can reload its list.
 */
using Comm.Library.Log;
using WELRITEC.AttachmentModels;
using WELRITEC.BidBond.Common;
using WELRITEC.BidBond.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WELRITEC.BidBond.View.Controls
{
    public partial class FrmShowPayInfozhny : SkinForm.FormUI.FrmSkin
    {
        /// <summary>
        /// InitializeComponent has to run first, because Initializelanguage writes into the labels
        /// and buttons it creates.
        /// </summary>
        public FrmShowPayInfozhny()
        {
            InitializeComponent();
            Initializelanguage();
        }

        /// <summary>
        /// Set by Init. AddAttachementFiles reads it, and BtnSubmit_Click passes it on to the
        /// upload dialog.
        /// </summary>
        public WELRITEC.BidBondPayService.Model.BidCashDepositInfo _bidCashDepositInfo = null;
        /// <summary>
        /// Set by Init and passed unchanged to the upload dialog, where it selects the kind of
        /// upload.
        /// </summary>
        public string _transferType = "";
        public bool isReturn = false;

        public delegate void RefreshMainData();
        /// <summary>
        /// Raised only from SetUpLoadSuccessedStyle, after this form has been closed, and only if
        /// someone has subscribed.
        /// </summary>
        public event RefreshMainData refreshMainDataEvent;
        /// <summary>
        /// 设置上传成功后的样式
        /// </summary>
        private void SetUpLoadSuccessedStyle()
        {
            // The form is closed right after this, so the button is disabled first. Subscribers
            // run once Close has returned.
            btnSubmit.Enabled = false;
            this.Close();
            if (refreshMainDataEvent != null)
            {
                refreshMainDataEvent();//刷新外层的列表
            }
        }
        /// <summary>
        /// transferType picks the submit button caption: "01" and "02" get their own captions and
        /// any other non-empty value gets the voucher caption. A null or empty value keeps the
        /// caption set by Initializelanguage. Any exception anywhere in Init is logged and
        /// swallowed, so the form can be left partly filled.
        /// </summary>
        public void Init(WELRITEC.BidBondPayService.Model.BidCashDepositInfo bidCashDepositInfo, string transferType = null)
        {
            try
            {
                _bidCashDepositInfo = bidCashDepositInfo;
                _transferType = transferType;
                if (!string.IsNullOrEmpty(_transferType))
                {
                    if (_transferType == "01")
                    {
                        // _upLoadStr gets the localized noun that matches the transfer type, next
                        // to the button caption.
                        _upLoadStr = Consts.GetLangHelperInstance().GetValueByKey("baohan", "保函");
                        btnSubmit.Text = Consts.GetLangHelperInstance().GetValueByKey("shangchuanbaohan", "上传保函");
                    }
                    else if (_transferType == "02")
                    {
                        _upLoadStr = Consts.GetLangHelperInstance().GetValueByKey("pingzheng", "凭证");
                        btnSubmit.Text = Consts.GetLangHelperInstance().GetValueByKey("shangchuanpingzheng", "上传凭证");
                    }
                    else
                    {
                        _upLoadStr = "";
                        btnSubmit.Text = Consts.GetLangHelperInstance().GetValueByKey("shangchuanpingzheng", "上传凭证");
                    }
                }

                // The two optional panels each set the form height. The bank-info block runs
                // second and keeps the taller height when the voucher panel is shown.
                if (Consts.Instance.GetIsShowPayVouchersInfo() == "01")
                {
                    this.Height = 676;
                    pnlVoucherInfo.Visible = true;
                    lblRemittanceUnit.Text = bidCashDepositInfo.SupplierName;
                    lblRemittanceDate.Text = bidCashDepositInfo.InDate;
                    // The raw Amount value is joined with the localized currency-unit suffix, with
                    // no number formatting.
                    lblRemittanceAmount.Text = bidCashDepositInfo.Amount + Consts.GetLangHelperInstance().GetValueByKey("yuan", " 元");
                    lblRemittanceAccount.Text = bidCashDepositInfo.PayerNo;
                    lblRemittanceUnitBank.Text = bidCashDepositInfo.PayerBankName;
                }
                else
                {
                    this.Height = 476;
                    pnlVoucherInfo.Visible = false;
                }

                if (Consts.Instance.IsNeedBankInfoFuction() == "01")
                {
                    this.Height = 676;
                    pnlVoucherPaymentInfo.Visible = true;
                    lblYHLSH.Text = bidCashDepositInfo.FlowNo;
                    lblYHZH.Text = bidCashDepositInfo.SupplierPayBankAcct;
                    lblYHZHMC.Text = bidCashDepositInfo.SupplierPayBankAcctName;
                }
                else
                {
                    this.Height = Consts.Instance.GetIsShowPayVouchersInfo() == "01" ? 676 : 476;
                    pnlVoucherPaymentInfo.Visible = false;
                }

                if (_bidCashDepositInfo != null)
                {
                    // In this mode the form collapses to 256 pixels and shows only the guarantee
                    // attachment strip. flpTerms is cleared here, and AddAttachementFiles refills
                    // it further down. Bond certificates still go into flpBondCert, which stays
                    // hidden.
                    if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "04" && _bidCashDepositInfo.TransferTypes.Contains("01"))
                    {
                        pnlVoucherInfo.Visible = false;
                        panelEx2.Visible = false;
                        pnlGuaranteeEdit.Visible = false;
                        pnlProjectListTitle.Visible = false;
                        this.Height = 256;
                        flpBondCert.Visible = false;
                        flpTerms.Visible = true;
                        flpTerms.Controls.Clear();
                        flpTerms.BringToFront();
                        // Passing false hides the submit button and centres Close, so this view
                        // cannot upload.
                        SetIsOffLinePayStyle(false);
                    }
                    else
                    {
                        // Price is shown as the raw string followed by the unit text PriceUnitStr
                        // gives for BidPriceUnit.
                        lblPrice.Text = _bidCashDepositInfo.Price + Consts.PriceUnitStr(_bidCashDepositInfo.BidPriceUnit);
                        decimal price;
                        // If Price does not parse, price stays 0 and NumtoChinese(0) returns "",
                        // so the uppercase label ends up empty after the warning.
                        if (!decimal.TryParse(_bidCashDepositInfo.Price, out price))
                        {
                            WELRITEC.FormBase.Controls.CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("huoqujiageshibaiqingchongshi", "获取价格失败，请重试！"), MessageBoxButtons.OK);
                            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                        }
                        // The uppercase amount is shown only when CurrencyCode is empty or equals
                        // CNY in any letter case. Any other currency hides both the label and its
                        // caption.
                        if (string.IsNullOrEmpty(_bidCashDepositInfo.CurrencyCode) || _bidCashDepositInfo.CurrencyCode.ToUpper() == "CNY")
                        {
                            lblBigWrite.Visible = true;
                            lblStrBigWrite.Visible = true;
                        }
                        else
                        {
                            lblBigWrite.Visible = false;
                            lblStrBigWrite.Visible = false;
                        }

                        // The conversion runs even when the label is hidden, so lblBigWrite always
                        // holds the uppercase form of the parsed price.
                        lblBigWrite.Text = NumtoChinese(price);
                        // The submit button starts out hidden for every status. Only the "00"
                        // branch below turns it back on.
                        SetIsOffLinePayStyle(false);
                        switch (_bidCashDepositInfo.Status)
                        {
                            case "01":
                                lblStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("chenggongzhifu", "成功支付！");
                                picStatus.Image = Resources.yiQueRen;
                                // Without a PayTime the info line stays empty, and the empty-text
                                // check below moves the icon.
                                if (!string.IsNullOrEmpty(_bidCashDepositInfo.PayTime))
                                {
                                    lblStatusInfo.Text = _bidCashDepositInfo.PayTime + Consts.GetLangHelperInstance().GetValueByKey("zhifu", "支付");
                                }
                                break;
                            case "00":
                                lblStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("shenhebohuigantanhao", "审核驳回！");
                                picStatus.Image = Resources.reject;
                                if (!string.IsNullOrEmpty(_bidCashDepositInfo.AuditReason))
                                {
                                    lblStatusInfo.Text = _bidCashDepositInfo.AuditReason;
                                }
                                // Only this status shows the submit button, in its side-by-side
                                // position next to Close.
                                SetIsOffLinePayStyle(true);
                                break;
                            case "02":
                            // Statuses "02", "03" and "04" share one icon and the same two
                            // messages. Any status not listed leaves both labels and the designer
                            // icon as they are.
                            case "03":
                            case "04":
                                lblStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("shenhezhonggantanhao", "审核中！");
                                picStatus.Image = Resources.daiQueRen32;
                                lblStatusInfo.Text = Consts.GetLangHelperInstance().GetValueByKey("shenheguochengzhongqingnaixindengdai", "审核过程中，请耐心等待");
                                break;
                            default:
                                break;
                        }

                        // With no second line of text, the icon moves from its designer Y of 29 up
                        // to 20, so it lines up with the single status line.
                        if (string.IsNullOrEmpty(lblStatusInfo.Text))
                        {
                            picStatus.Location = new Point(picStatus.Location.X, 20);
                        }
                        switch (_bidCashDepositInfo.PayType)
                        {
                            // PayType "00" keeps only the voucher tab header and hides the
                            // guarantee fields.
                            case "00":
                                pnlGuaranteeEdit.Visible = false;
                                pnlTermsTitle.Visible = false;
                                break;
                            case "01":
                                // PayType "01" hides the voucher tab header and fills the
                                // guarantee details. The validity label shows only the start time
                                // unless ValidEndTime is present, and then shows "start - end".
                                pnlProjectListTitle.Visible = false;
                                pnlGuaranteeEdit.Visible = true;
                                lblPriceTitleStr.Text = _bidCashDepositInfo.GuaranteePrice + Consts.PriceUnitStr(_bidCashDepositInfo.BidPriceUnit);
                                lblCurrencyStr.Text = _bidCashDepositInfo.Currency;
                                lblDateStr.Text = _bidCashDepositInfo.ValidStartTime;
                                if (!string.IsNullOrEmpty(_bidCashDepositInfo.ValidEndTime))
                                {
                                    lblDateStr.Text = _bidCashDepositInfo.ValidStartTime + " - " + _bidCashDepositInfo.ValidEndTime;
                                }
                                lblDanWeiStr.Text = _bidCashDepositInfo.IssueCompany;
                                break;
                            default:
                                // Any other PayType shows only the voucher tab header and hides
                                // the guarantee fields and the terms header.
                                pnlProjectListTitle.Visible = true;
                                pnlGuaranteeEdit.Visible = false;
                                pnlTermsTitle.Visible = false;
                                break;
                        }
                    }

                    // Runs for both layouts. Which attachment strip the user sees depends on the
                    // visibility set above.
                    AddAttachementFiles();
                    if (Consts.Instance.GetAppSettingsShowBondInfos())
                    {
                        // InitBondInfo grows the form, so it runs last, after every height
                        // assignment above. Otherwise its extra height would be overwritten.
                        InitBondInfo(bidCashDepositInfo);
                    }
                }
            }
            catch (Exception e)
            {
                Comm.Library.Log.LogHelper.WriteLog("初始化查看界面发生错误", e);
            }
        }
        /// <summary>
        /// Builds one display item per attachment in each list, with the close button hidden. Bond
        /// certificates go into flpBondCert and guarantee files into flpTerms. A null or empty list
        /// adds nothing. After each add, the strip's scroll position is set to the horizontal
        /// maximum with a vertical position of 0.
        /// </summary>
        private void AddAttachementFiles()
        {
            if (_bidCashDepositInfo.AttachmentListBond != null && _bidCashDepositInfo.AttachmentListBond.Count > 0)
            {
                foreach (AttachmentFile attachmentItem in _bidCashDepositInfo.AttachmentListBond)
                {
                    var ctrlCertItem = new CtrlCertItem();
                    ctrlCertItem.HideClose();
                    ctrlCertItem.InitShow(attachmentItem);
                    flpBondCert.Controls.Add(ctrlCertItem);
                    flpBondCert.VerticalScroll.Maximum = 0;
                    flpBondCert.AutoScrollPosition = new Point(flpBondCert.HorizontalScroll.Maximum, flpBondCert.VerticalScroll.Maximum);
                }
            }
            if (_bidCashDepositInfo.AttachmentListGuarantee != null && _bidCashDepositInfo.AttachmentListGuarantee.Count > 0)
            {
                foreach (AttachmentFile attachmentItem in _bidCashDepositInfo.AttachmentListGuarantee)
                {
                    var ctrlCertItem = new CtrlCertItem();
                    ctrlCertItem.InitShow(attachmentItem);
                    ctrlCertItem.HideClose();
                    flpTerms.Controls.Add(ctrlCertItem);
                    flpTerms.VerticalScroll.Maximum = 0;
                    flpTerms.AutoScrollPosition = new Point(flpTerms.HorizontalScroll.Maximum, flpTerms.VerticalScroll.Maximum);
                }
            }
        }

        /// <summary>
        /// 设置是否有线下支付时的样式
        /// </summary>
        /// <param name="hasOffLinePay">是否有线下支付</param>
        private void SetIsOffLinePayStyle(bool hasOffLinePay)
        {
            // true restores the designer layout, with Submit at X 264 and Close at X 407 side by
            // side. false moves Close to X 336 on its own and hides Submit.
            if (hasOffLinePay)
            {
                btnSubmit.Location = new Point(264, 12);
                btnCancel.Location = new Point(407, 12);
            }
            else
            {
                btnCancel.Location = new Point(336, 12);
            }
            btnSubmit.Visible = hasOffLinePay;
        }

        /// <summary>
        /// Converts an amount to Chinese uppercase money text. The amount is rounded to 2 decimals
        /// and read digit by digit, in fen, from the right. The raw text is then tidied with the
        /// replacement table. For example, 105.50 gives 10550, which builds 壹佰零拾伍元伍角零分. Replacing
        /// 零拾 with 零 and dropping 零分 leaves 壹佰零伍元伍角. Zero returns "".
        /// </summary>
        public string NumtoChinese(decimal s)
        {
            s = Math.Round(s, 2);
            string[] MyScale = { "零", "壹", "贰", "叁", "肆", "伍", "陆", "柒", "捌", "玖" };
            string[] MyBase = { "", "分", "角", "元", "拾", "佰", "仟", "万", "拾", "佰", "仟", "亿" };
            List<string> MyChar3 = new List<string>() { "零拾", "零佰", "零仟", "零万", "零亿", "亿万", "零元", "零零", "零角", "零分" };
            List<string> MyUnit3 = new List<string>() { "零", "零", "零", "万", "亿", "亿", "元", "零", "", "" };
            string STR = "";
            // The 整 suffix is added only for whole amounts. For example, 100 ends as 壹佰元整, while
            // 105.50 gets no suffix.
            string STR2 = (s % 1 == 0) ? "整" : "";
            string t = "";
            // Working in hundredths lets MyBase index 1 mean 分 and index 2 mean 角, so 元 falls on
            // index 3.
            long nNum = (long)(s * 100);
            int i = 1;

            while (nNum != 0)
            {
                t = MyScale[nNum % 10] + MyBase[i] + t;
                nNum = nNum / 10;
                // After 亿 at index 11 the unit index wraps to 4 (拾), so digits above 亿 reuse the
                // 拾/佰/仟/万 units.
                i = (i < 11) ? i + 1 : 4;
            }
            // The pattern searched for is always the first table entry still present in the text,
            // so the replacements run in table order. Each pass rescans from the start, because
            // one replacement can create a new match, as with 零零元 turning into 零元. The loop ends
            // once no pattern is left.
            string tn = MyChar3.Where(tb => t.Contains(tb)).FirstOrDefault();
            while (tn != null)
            {
                var j = MyChar3.IndexOf(tn);
                t = t.Replace(MyChar3[j], MyUnit3[j]);
                tn = MyChar3.Where(tb => t.Contains(tb)).FirstOrDefault();
            }
            // STR is always empty here, so the result is the cleaned text plus the optional 整, or
            // "" when no digits were produced.
            t = t == "" ? "" : STR + t + STR2;
            return t;
        }
        /// <summary>
        /// Each fixed label gets its text from the language helper, with the Chinese text as the
        /// fallback key value. The submit caption set here is the default, and Init replaces it
        /// when it is given a transfer type.
        /// </summary>
        private void Initializelanguage()
        {
            label12.Text = Consts.GetLangHelperInstance().GetValueByKey("gongji", "共计：");
            lblStrBigWrite.Text = Consts.GetLangHelperInstance().GetValueByKey("daxie", "大写：");
            lblBondCert.Text = Consts.GetLangHelperInstance().GetValueByKey("baozhengjinzhifupingzheng", "保证金支付凭证");
            lblTerms.Text = Consts.GetLangHelperInstance().GetValueByKey("dianzibaohan", "电子保函");
            lblPriceTitle.Text = Consts.GetLangHelperInstance().GetValueByKey("baohanjinemaohao", "保函金额：");
            label3.Text = Consts.GetLangHelperInstance().GetValueByKey("baohanyouxiaoqimaohao", "保函有效期：");
            lblCurrency.Text = Consts.GetLangHelperInstance().GetValueByKey("bizhongmaohao", "币种：");
            lblDanWei.Text = Consts.GetLangHelperInstance().GetValueByKey("baohanchujudanweimaohao", "保函出具单位：");
            btnSubmit.Text = Consts.GetLangHelperInstance().GetValueByKey("shangchuanpingzheng", "上传凭证");
            btnCancel.Text = Consts.GetLangHelperInstance().GetValueByKey("guanbi", "关闭");
        }
        #region 事件处理

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult lets a caller using ShowDialog tell a plain close from an
            // upload, which closes the form without setting a result.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Switches to the voucher tab: bold 14 px blue title and underline bar for this label,
        /// regular 12 px grey for the other. The guarantee fields are always hidden here, and
        /// flpBondCert is brought in front of flpTerms, which shares its docked area.
        /// </summary>
        private void lblBondCert_Click(object sender, EventArgs e)
        {
            lblBondCert.Font = new Font(lblBondCert.Font.FontFamily, 14.0f, FontStyle.Bold, GraphicsUnit.Pixel);
            lblBondCert.ForeColor = Color.FromArgb(18, 67, 133);
            pnlDB1.Visible = true;
            pnlDB1.BringToFront();

            lblTerms.Font = new Font(lblTerms.Font.FontFamily, 12.0f, FontStyle.Regular, GraphicsUnit.Pixel);
            lblTerms.ForeColor = Color.FromArgb(51, 51, 51);
            pnlDB2.Visible = false;
            pnlGuaranteeEdit.Visible = false;
            flpTerms.Visible = false;
            flpBondCert.Visible = true;
            flpBondCert.BringToFront();
        }

        private void lblTerms_Click(object sender, EventArgs e)
        {
            // The guarantee detail fields stay hidden under the same "04" flag that Init uses for
            // its collapsed layout, and are shown otherwise.
            if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "04")
            {
                pnlGuaranteeEdit.Visible = false;
            }
            else
            {
                pnlGuaranteeEdit.Visible = true;
            }

            // Mirrors lblBondCert_Click: this tab gets the bold blue title and underline bar, and
            // flpTerms is brought to the front.
            lblTerms.Font = new Font(lblTerms.Font.FontFamily, 14.0f, FontStyle.Bold, GraphicsUnit.Pixel);
            lblTerms.ForeColor = Color.FromArgb(18, 67, 133);
            pnlDB2.Visible = true;
            pnlDB2.BringToFront();

            lblBondCert.Font = new Font(lblBondCert.Font.FontFamily, 12.0f, FontStyle.Regular, GraphicsUnit.Pixel);
            lblBondCert.ForeColor = Color.FromArgb(51, 51, 51);
            pnlDB1.Visible = false;

            flpBondCert.Visible = false;
            flpTerms.Visible = true;
            flpTerms.BringToFront();
        }

        /// <summary>
        /// Adds the bond-info control to pnlMain and makes the form taller by its height plus a
        /// 20-pixel gap and 89 pixels wider. The control takes pnlCertFile's old position, and
        /// pnlCertFile moves below it.
        /// </summary>
        private void InitBondInfo(WELRITEC.BidBondPayService.Model.BidCashDepositInfo bidCashDepositInfo)
        {
            bondInfo = new CtrlBondInfo();
            bondInfo.frmStatus = false;
            this.Height += bondInfo.Height + 20;
            this.Width += 89;
            bondInfo.BindDataSource = bidCashDepositInfo;
            pnlMain.Controls.Add(bondInfo);
            // bondInfo has to be placed before pnlCertFile moves, because the next line computes
            // the new Y from bondInfo's position.
            bondInfo.Location = new Point(pnlCertFile.Location.X, pnlCertFile.Location.Y);
            pnlCertFile.Location = new Point(pnlCertFile.Location.X, bondInfo.Location.Y + bondInfo.Height + 20);
        }

        /// <summary>
        /// Set only by Init, from the transfer type.
        /// </summary>
        private string _upLoadStr = "";
        /// <summary>
        /// 提交凭证图片
        /// </summary>
        private void BtnSubmit_Click(object sender, EventArgs e)
        {
            CtrlSubmitBidBond comCert = new CtrlSubmitBidBond();
            // The handler is removed before it is added, so SetUpLoadSuccessedStyle is attached
            // once to this new dialog.
            comCert.setUploadSuccessedEvent -= new CtrlSubmitBidBond.SetUploadSuccessedEvent(SetUpLoadSuccessedStyle);
            comCert.setUploadSuccessedEvent += new CtrlSubmitBidBond.SetUploadSuccessedEvent(SetUpLoadSuccessedStyle);
            // The upload dialog gets the same record and transfer type this form was initialized
            // with.
            comCert.Init(_bidCashDepositInfo, _transferType);
            comCert.ShowDialog(this);
            // ShowDialog blocks until the upload dialog closes. Disposing it afterwards frees it
            // whether or not the upload succeeded.
            comCert.Dispose();
        }

        #endregion
    }
}
