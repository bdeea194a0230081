/*
 * Shows one bid cash deposit record: the total price and its Chinese uppercase amount, the payment
 * status, optional remittance voucher details, guarantee details, and attachment lists under two
 * switchable tab headers. After construction, Init stores the deposit and transfer type in fields,
 * then sets sizes, visibility and texts from those values and from Consts switches.
 * BtnSubmit_Click later passes the same two fields to a CtrlSubmitBidBond dialog. When that dialog
 * reports a successful upload, SetUpLoadSuccessedStyle closes this form and raises
 * refreshMainDataEvent so the owner can reload its data.
 */
using WELRITEC.AttachmentModels;
using Comm.Controls.VCL;
using WELRITEC.FormBase.Controls;
using WELRITEC.BidBond.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.BidBondPayService.Model;
using SkinForm.FormUI;
using WELRITEC.BidBond.Properties;

namespace WELRITEC.BidBond.View.Controls
{
    public partial class FrmShowPayInfo : FrmSkin
    {
        /// <summary>
        /// Stays null until Init runs; AddAttachementFiles and BtnSubmit_Click read it, so both
        /// depend on Init having been called first.
        /// </summary>
        public BidCashDepositInfo _bidCashDepositInfo = null;
        /// <summary>
        /// Forwarded unchanged to CtrlSubmitBidBond; in Init, "01" and "02" select different upload
        /// captions.
        /// </summary>
        public string _transferType = "";
        public bool isReturn = false;
        private string _upLoadStr = "";

        /// <summary>
        /// Initializelanguage must run after InitializeComponent, because it overwrites the
        /// designer captions with localized text; in the other order the designer would reset them.
        /// </summary>
        public FrmShowPayInfo()
        {
            InitializeComponent();
            Initializelanguage();
        }
        /// <summary>
        /// Raised after a successful upload, once this form has already been closed.
        /// </summary>
        public event RefreshMainData refreshMainDataEvent;
        public delegate void RefreshMainData();


        /// <summary>
        /// 初始化界面数据
        /// </summary>
        /// <param name="bidCashDepositInfo"></param>
        /// <param name="transferType">传递其他类型，则只展示保证金金额</param>
        public void Init(BidCashDepositInfo bidCashDepositInfo, string transferType = null)
        {
            // Any exception thrown here is logged and swallowed, so the form can still be shown
            // half filled.
            try
            {
                _bidCashDepositInfo = bidCashDepositInfo;
                _transferType = transferType;
                // A null or empty transfer type skips this block, so the button keeps the caption
                // set by Initializelanguage.
                if (!string.IsNullOrEmpty(_transferType))
                {
                    if (_transferType == "01")
                    {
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

                // The remittance panel is shown and filled only when the setting returns "01";
                // otherwise it is hidden and the form shrinks from 676 to 476 pixels high.
                if (Consts.Instance.GetIsShowPayVouchersInfo() == "01")
                {
                    this.Height = 676;
                    pnlVoucherInfo.Visible = true;
                    lblRemittanceUnit.Text = bidCashDepositInfo.SupplierName;
                    lblRemittanceDate.Text = bidCashDepositInfo.InDate;
                    // The amount is shown as stored, with the localized currency word appended.
                    lblRemittanceAmount.Text = bidCashDepositInfo.Amount + Consts.GetLangHelperInstance().GetValueByKey("yuan", " 元");
                    lblRemittanceAccount.Text = bidCashDepositInfo.PayerNo;
                    lblRemittanceUnitBank.Text = bidCashDepositInfo.PayerBankName;
                }
                else
                {
                    this.Height = 476;
                    pnlVoucherInfo.Visible = false;
                }

                if (_bidCashDepositInfo != null)
                {
                    //判断 无保函时 保证金中不显示保函
                    //显示为保函时 保证金中不显示保单
                    if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "04" && _bidCashDepositInfo.TransferTypes.Contains("01"))
                    {
                        pnlVoucherInfo.Visible = false;
                        panelEx2.Visible = false;
                        pnlGuaranteeEdit.Visible = false;
                        pnlProjectListTitle.Visible = false;
                        this.Height=256;
                        flpBondCert.Visible = false;
                        flpTerms.Visible = true;
                        flpTerms.Controls.Clear();
                        flpTerms.BringToFront();

                        // Hides the upload button and centres the close button.
                        this.SetIsOffLinePayStyle(false);
                    }
                    else
                    {
                        // The price is shown as stored, followed by a unit string built from
                        // BidPriceUnit.
                        lblPrice.Text = _bidCashDepositInfo.Price + Consts.PriceUnitStr(_bidCashDepositInfo.BidPriceUnit);

                        decimal dePrice;
                        // If parsing fails, a warning is shown and DialogResult is set, but Init
                        // carries on with dePrice at 0, for which NumtoChinese returns an empty
                        // string.
                        if (!decimal.TryParse(_bidCashDepositInfo.Price, out dePrice))
                        {
                            CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("huoqujiageshibaiqingchongshi", "获取价格失败，请重试！"), MessageBoxButtons.OK);
                            DialogResult = DialogResult.Cancel;
                        }

                        // The uppercase amount is shown only for an empty currency code or "CNY"
                        // (the comparison ignores case). Its text is still computed below in every
                        // case.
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
                        lblBigWrite.Text = NumtoChinese(dePrice);

                        //默认 隐藏上传按钮

                        SetIsOffLinePayStyle(false);

                        // All status branches start from a hidden upload button. Only "00", the
                        // rejected case, shows it again. Unknown statuses leave the status labels
                        // empty.
                        switch (_bidCashDepositInfo.Status)
                        {
                            case "00":
                                lblStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("shenhebohuigantanhao", "审核驳回！");
                                picStatus.Image = Properties.Resources.reject;
                                if (!string.IsNullOrEmpty(_bidCashDepositInfo.AuditReason))
                                {
                                    lblStatusInfo.Text = _bidCashDepositInfo.AuditReason;
                                }

                                SetIsOffLinePayStyle(true);

                                break;
                            case "01":
                                lblStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("chenggongzhifu", "成功支付！");
                                picStatus.Image = Properties.Resources.yiQueRen;
                                if (!string.IsNullOrEmpty(_bidCashDepositInfo.PayTime))
                                {
                                    lblStatusInfo.Text = _bidCashDepositInfo.PayTime + Consts.GetLangHelperInstance().GetValueByKey("zhifu", "支付");
                                }
                                break;
                            case "02":
                            case "03":
                            case "04":
                                lblStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("shenhezhonggantanhao", "审核中！");
                                picStatus.Image = Properties.Resources.daiQueRen32;
                                lblStatusInfo.Text = Consts.GetLangHelperInstance().GetValueByKey("shenheguochengzhongqingnaixindengdai", "审核过程中，请耐心等待");
                                break;
                            default:
                                break;
                        }

                        // With no second status line, the icon moves up from y 29 (its designer
                        // position) to y 20, so it lines up with the single remaining title.
                        if (string.IsNullOrEmpty(lblStatusInfo.Text))
                        {
                            picStatus.Location = new Point(picStatus.Location.X, 20);
                        }
                    
                        // PayType "00" hides the guarantee details and their tab. "01" hides the
                        // payment voucher tab and fills the guarantee fields. Any other value
                        // shows only the voucher tab.
                        switch (_bidCashDepositInfo.PayType)
                        {
                            case "00":
                                pnlGuaranteeEdit.Visible = false;
                                pnlTermsTitle.Visible = false;
                                break;
                            case "01":
                                pnlProjectListTitle.Visible = false;
                                pnlGuaranteeEdit.Visible = true;
                                lblPriceTitleStr.Text = _bidCashDepositInfo.GuaranteePrice + Consts.PriceUnitStr(_bidCashDepositInfo.BidPriceUnit);
                                lblCurrencyStr.Text = _bidCashDepositInfo.Currency;
                                lblDateStr.Text = _bidCashDepositInfo.ValidStartTime;
                                // With an end time, the date label shows "start - end"; otherwise
                                // it shows the start time alone.
                                if (!string.IsNullOrEmpty(_bidCashDepositInfo.ValidEndTime))
                                {
                                    lblDateStr.Text = _bidCashDepositInfo.ValidStartTime + " - " + _bidCashDepositInfo.ValidEndTime;
                                }
                                lblDanWeiStr.Text = _bidCashDepositInfo.IssueCompany;
                                break;
                            default:
                                pnlProjectListTitle.Visible = true;
                                pnlGuaranteeEdit.Visible = false;
                                pnlTermsTitle.Visible = false;
                                break;
                        }
                    }
                    //初始化上传图片

                    AddAttachementFiles();

                    // When this setting is on, a bond info block is added on top, which also
                    // enlarges the form.
                    if (Consts.Instance.GetAppSettingsShowBondInfos())
                    {
                        //初始化弹窗项目信息
                        InitBondInfo(bidCashDepositInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed.
                Comm.Library.Log.LogHelper.WriteLog("初始化查看界面发生错误",ex);
            }
        }

        //附件列表
        private void AddAttachementFiles()
        {
            // Each bond attachment becomes a read-only CtrlCertItem (close button hidden) in
            // flpBondCert, and each guarantee attachment goes into flpTerms. Null or empty lists
            // add nothing.
            if (_bidCashDepositInfo.AttachmentListBond != null && _bidCashDepositInfo.AttachmentListBond.Count > 0)
            {
                foreach (AttachmentFile file in _bidCashDepositInfo.AttachmentListBond)
                {
                    var ctrlCertItem = new CtrlCertItem();
                    ctrlCertItem.HideClose();
                    ctrlCertItem.InitShow(file);
                    flpBondCert.Controls.Add(ctrlCertItem);
                    // After each add, the panel is scrolled to its horizontal end with the
                    // vertical position at 0.
                    flpBondCert.VerticalScroll.Maximum = 0;
                    flpBondCert.AutoScrollPosition = new Point(flpBondCert.HorizontalScroll.Maximum, flpBondCert.VerticalScroll.Maximum);

                }
            }
            if (_bidCashDepositInfo.AttachmentListGuarantee != null && _bidCashDepositInfo.AttachmentListGuarantee.Count > 0)
            {
                foreach (AttachmentFile file in _bidCashDepositInfo.AttachmentListGuarantee)
                {
                    var ctrlCertItem = new CtrlCertItem();
                    ctrlCertItem.InitShow(file);
                    ctrlCertItem.HideClose();
                    flpTerms.Controls.Add(ctrlCertItem);
                    flpTerms.VerticalScroll.Maximum = 0;
                    flpTerms.AutoScrollPosition = new Point(flpTerms.HorizontalScroll.Maximum, flpTerms.VerticalScroll.Maximum);

                }
            }
        }

        /// <summary>
        /// Upload visible: the buttons sit at 264 and 407, so the pair spans 264 to 532, centred on
        /// 398, half of the 796-pixel panel. Upload hidden: cancel moves to 336, which is (796 -
        /// 125) / 2 rounded, so it sits centred alone.
        /// </summary>
        private void SetIsOffLinePayStyle(bool hasOffLinePay)
        {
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
        /// 将数字金额转换为人民币大写
        ///<param name="s"> 数字</param>  
        //  <returns>人民币大写</returns>  
        /// </summary>  
        public string NumtoChinese(decimal s)
        {
            // Works in whole cents: 1005.00 becomes d = 100500. Each digit, read from the lowest,
            // is paired with a unit from priceDw starting at index 1 (分). The amount must be
            // non-negative: a negative d gives negative remainders, which are not valid numSpell
            // indexes. An amount too large for a long makes the cast throw OverflowException.
            s = Math.Round(s, 2);//先将数字四舍五入
            string[] numSpell = new string[] { "零", "壹", "贰", "叁", "肆", "伍", "陆", "柒", "捌", "玖" };
            string[] priceDw = new string[] { "", "分", "角", "元", "拾", "佰", "仟", "万", "拾", "佰", "仟", "亿" };
            List<string> dw = new List<string>() {"零拾","零佰","零仟","零万","零亿", "亿万", "零元", "零零", "零角", "零分" };
            List<string> dw1 = new List<string>() { "零", "零", "零", "万", "亿", "亿", "元", "零", "", "" };
            string str = "";
            // "整" is appended only when there is no fractional part after rounding.
            string str1 = s % 1 == 0 ? "整" : "";//判断小数点后面是否是0，是不是整数
            string x = "";
            long d = (long)(s * 100);
            int i = 1;
            while (d != 0)
            {
                x = numSpell[d % 10] + priceDw[i] + x;
                d /= 10;
                // After 亿 (index 11), the unit index wraps back to 4 (拾), so larger digits get 拾,
                // 佰 and so on again.
                i = i < 11 ? i + 1 : 4;
            }
            // Trace for 1005.00: the loop builds 壹仟零佰零拾伍元零角零分. Replacing the first pair found in
            // dw order gives, in turn, 零拾→零, 零佰→零, 零零→零, 零角→"" and 零分→"", leaving 壹仟零伍元. The check
            // above then appends 整.
            string key = dw.Where(tb => x.Contains(tb)).FirstOrDefault();//判断前面是否包含生成的大写数字的前两位                                 
            //key为空时，则退出循环，不为空则将零拾，零佰，零仟，零万这种替换为零，零，零，万这种
            while (key != null)
            {
                var index = dw.IndexOf(key);
                x = x.Replace(dw[index], dw1[index]);
                key = dw.Where(tb => x.Contains(tb)).FirstOrDefault();
            }
            // An input of 0 leaves x empty, so the result is an empty string with no 整.
            x = x == "" ? "" : str + x + str1;
            return x;

        }

        /// <summary>
        /// Sets Cancel first, so a caller using ShowDialog sees that result after the close.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Switches to the voucher tab: its title becomes bold 14 px with a visible underline
        /// panel, the other title goes regular 12 px grey, and the guarantee details and flpTerms
        /// are hidden.
        /// </summary>
        private void lblBondCert_Click(object sender, EventArgs e)
        {
            this.lblBondCert.Font = new Font(lblBondCert.Font.FontFamily, 14, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblBondCert.ForeColor = Color.FromArgb(18, 67, 133);

            this.pnlDB1.Visible = true;
            this.pnlDB1.BringToFront();

            this.lblTerms.Font = new Font(lblTerms.Font.FontFamily, 12, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblTerms.ForeColor = Color.FromArgb(51, 51, 51);
            this.pnlDB2.Visible = false;

            this.pnlGuaranteeEdit.Visible = false;
            flpTerms.Visible = false;
            flpBondCert.Visible = true;
            flpBondCert.BringToFront();
        }

        private void lblTerms_Click(object sender, EventArgs e)
        {
            // Mirror of lblBondCert_Click. The guarantee detail panel stays hidden in mode "04",
            // matching how Init lays out that mode.
            if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "04")
            {
                pnlGuaranteeEdit.Visible = false;
            }
            else
            {
                pnlGuaranteeEdit.Visible = true;
            }
            lblTerms.Font = new Font(lblTerms.Font.FontFamily, 14f, FontStyle.Bold, GraphicsUnit.Pixel);
            lblTerms.ForeColor = Color.FromArgb(18, 67, 133);
            pnlDB2.Visible = true;
            pnlDB2.BringToFront();

            lblBondCert.Font = new Font(lblBondCert.Font.FontFamily, 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            lblBondCert.ForeColor = Color.FromArgb(51, 51, 51);
            pnlDB1.Visible = false;

            flpBondCert.Visible = false;
            flpTerms.Visible = true;
            flpTerms.BringToFront();
        }

        /// <summary>
        /// 添加保证金信息页面
        /// </summary>
        /// <param name="bidCashDepositInfo"></param>
        private void InitBondInfo(BidCashDepositInfo bidCashDepositInfo)
        {

            // The bond block takes pnlCertFile's old position, and pnlCertFile moves down by the
            // block's height plus 20. The form grows by the same amount and by 89 pixels in width.
            // Each call adds a new block.
            bondInfo = new CtrlBondInfo();
            bondInfo.frmStatus = false;
            this.Height += bondInfo.Height + 20;
            this.Width += 89;   //将弹窗变宽
            bondInfo.BindDataSource = bidCashDepositInfo;
            pnlMain.Controls.Add(bondInfo);
            bondInfo.Location = new Point(pnlCertFile.Location.X, pnlCertFile.Location.Y);
            pnlCertFile.Location = new Point(pnlCertFile.Location.X, pnlCertFile.Location.Y + bondInfo.Height + 20); //+20是界面稍微宽一丝丝
        }

        /// <summary>
        /// Set only by InitBondInfo.
        /// </summary>
        CtrlBondInfo bondInfo;

        /// <summary>
        /// Runs from the upload dialog's event. It disables the button and closes this form before
        /// notifying the owner through refreshMainDataEvent.
        /// </summary>
        private void SetUpLoadSuccessedStyle()
        {
            btnSubmit.Enabled = false;
            this.Close();
            refreshMainDataEvent?.Invoke();
        }

        private void BtnSubmit_Click(object sender, EventArgs e)
        {
            // Removing the handler before adding it leaves exactly one subscription. The dialog is
            // modal and is disposed here once it closes.
            CtrlSubmitBidBond ctrl = new CtrlSubmitBidBond();
            ctrl.setUploadSuccessedEvent -= SetUpLoadSuccessedStyle;
            ctrl.setUploadSuccessedEvent += SetUpLoadSuccessedStyle;
            ctrl.Init(_bidCashDepositInfo, _transferType);
            ctrl.ShowDialog(this);
            ctrl.Dispose();


        }

        /// <summary>
        /// Each caption is looked up by key, with the designer's Chinese text passed as the second
        /// argument.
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
    }
}
