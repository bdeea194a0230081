using WELRITEC.AttachmentModels;
using WELRITEC.BidBond.Common;
using WELRITEC.BidBondPayService.Model;
using WELRITEC.FormBase.Controls;
using SkinForm.FormUI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using Comm.Library.Log;

namespace WELRITEC.BidBond.View.Controls
{
    public partial class FrmShowPayInfo : FrmSkin
    {
        #region 变量
        CtrlBondInfo bondInfo;
        public BidCashDepositInfo _bidCashDepositInfo = null;
        public string _transferType = "";
        public bool isReturn = false;
        string _upLoadStr = "";

        /// <summary>
        /// 初始化界面数据
        /// </summary>
        /// <param name="bidCashDepositInfo"></param>
        /// <param name="transferType">传递其他类型，则只展示保证金金额</param>
        public void Init(BidCashDepositInfo bidCashDepositInfo, string transferType = null)
        {
            try
            {
                _bidCashDepositInfo = bidCashDepositInfo;
                _transferType = transferType;
                // Runs after the constructor's Initializelanguage, so for "01" and "02" this
                // overrides the default button caption. A null or empty type keeps the caption set
                // there.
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

                // The form height follows the voucher panel: 676 with the remittance block shown
                // and 476 without it.
                if (Consts.Instance.GetIsShowPayVouchersInfo() == "01")
                {
                    this.Height = 676;
                    pnlVoucherInfo.Visible = true;
                    lblRemittanceUnit.Text = bidCashDepositInfo.SupplierName;
                    lblRemittanceDate.Text = bidCashDepositInfo.InDate;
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
                        // Clearing happens before AddAttachementFiles below, which then fills
                        // flpTerms with the guarantee files.
                        flpTerms.Controls.Clear();
                        flpTerms.BringToFront();

                        this.SetIsOffLinePayStyle(false);
                    }
                    else
                    {
                        lblPrice.Text = _bidCashDepositInfo.Price + Consts.PriceUnitStr(_bidCashDepositInfo.BidPriceUnit);

                        decimal dePrice;
                        // When parsing fails, dePrice stays 0, so the amount in words below comes
                        // out empty.
                        if (!decimal.TryParse(_bidCashDepositInfo.Price, out dePrice))
                        {
                            CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("huoqujiageshibaiqingchongshi", "获取价格失败，请重试！"), MessageBoxButtons.OK);
                            DialogResult = DialogResult.Cancel;
                        }

                        // The amount in Chinese capital numerals is shown only for CNY or a
                        // missing currency code. The text is still computed for other currencies.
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

                        switch (_bidCashDepositInfo.Status)
                        {
                            case "00":
                                lblStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("shenhebohuigantanhao", "审核驳回！");
                                picStatus.Image = Properties.Resources.reject;
                                if (!string.IsNullOrEmpty(_bidCashDepositInfo.AuditReason))
                                {
                                    lblStatusInfo.Text = _bidCashDepositInfo.AuditReason;
                                }

                                // Showing the button here places it and the close button side by
                                // side. Without it the close button stays centred alone.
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

                        // With no second status line, the icon moves to y=20 so it sits level with
                        // the single status line.
                        if (string.IsNullOrEmpty(lblStatusInfo.Text))
                        {
                            picStatus.Location = new Point(picStatus.Location.X, 20);
                        }
                    
                        // PayType "01" shows the guarantee details and hides the voucher tab. "00"
                        // shows only the voucher tab. Any other value shows the voucher tab
                        // without the guarantee details.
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
                                if (!string.IsNullOrEmpty(_bidCashDepositInfo.ValidEndTime))
                                {
                                    // The validity text is the start time alone unless an end time
                                    // exists. Then it becomes "start - end".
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

                    // The project-info control is added only when the app setting enables it.
                    if (Consts.Instance.GetAppSettingsShowBondInfos())
                    {
                        //初始化弹窗项目信息
                        InitBondInfo(bidCashDepositInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure during setup is only logged. The dialog still opens with whatever
                // was filled in before the error.
                Comm.Library.Log.LogHelper.WriteLog("初始化查看界面发生错误",ex);
            }
        }

        //附件列表
        private void AddAttachementFiles()
        {
            if (_bidCashDepositInfo.AttachmentListBond != null && _bidCashDepositInfo.AttachmentListBond.Count > 0)
            {
                foreach (AttachmentFile file in _bidCashDepositInfo.AttachmentListBond)
                {
                    var ctrlCertItem = new CtrlCertItem();
                    ctrlCertItem.HideClose();
                    ctrlCertItem.InitShow(file);
                    flpBondCert.Controls.Add(ctrlCertItem);
                    // Resetting the maximum and scroll position after each add keeps the flow
                    // panel scrolled to its start as items are appended.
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
        //根据是否使用线下支付方式改变样式
        private void SetIsOffLinePayStyle(bool hasOffLinePay)
        {
            if (hasOffLinePay)
            {
                //线下支付中可上传凭证样式
                btnSubmit.Location = new Point(264, 12);
                btnCancel.Location = new Point(407, 12);
            }
            else
            {
                btnCancel.Location = new Point(336, 12);

            }
            btnSubmit.Visible = hasOffLinePay;
        }
        #endregion
        #region 方法
        /// <summary>
        /// 小写转大写
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public string NumtoChinese(decimal s)
        {
            // Math.Round defaults to banker's rounding, so a half cent goes to the even cent:
            // 0.125 becomes 0.12 and 0.135 becomes 0.14.
            s = Math.Round(s, 2);
            string[] CN = { "零", "壹", "贰", "叁", "肆", "伍", "陆", "柒", "捌", "玖" };
            string[] UNIT = { "", "分", "角", "元", "拾", "佰", "仟", "万", "拾", "佰", "仟", "亿" };
            List<string> CHSZero = new List<string>() { "零拾", "零佰", "零仟", "零万", "零亿", "亿万", "零元", "零零", "零角", "零分" };
            List<string> CHSZeroO = new List<string>() { "零", "零", "零", "万", "亿", "亿", "元", "零", "", "" };
            string RMBSymbol = "";
            // 整 is appended only when the rounded amount has no fractional part, e.g. 1200 gives
            // 壹仟贰佰元整.
            string CHSZint = s % 1 == 0 ? "整" : "";
            string HandlerChs = "";
            // Works in whole cents so each loop step takes one digit from the right. The first
            // digit pairs with 分, the second with 角, the third with 元.
            long cc = (long)(s * 100);
            Int32 index = 1;
            while (cc != 0)
            {
                HandlerChs = CN[cc % 10] + UNIT[index] + HandlerChs;
                // After 亿 (index 11) the unit index wraps back to 4 (拾), so digits above 亿 reuse
                // the 拾/佰/仟/万 names.
                cc /= 10; index = index < 11 ? ++index : 4;
            }
            // Each pass takes the first pattern in CHSZero order that still occurs and replaces
            // every occurrence of it, repeating until none is left. Example: 1005.50 first builds
            // 壹仟零佰零拾零元伍角零分. The passes collapse the zero runs to 壹仟元伍角, with no 整 because the
            // amount has cents.
            string str = CHSZero.Where(tb => HandlerChs.Contains(tb)).FirstOrDefault();
            while (str != null)
            {
                int indexA = CHSZero.IndexOf(str);
                HandlerChs = HandlerChs.Replace(CHSZero[indexA], CHSZeroO[indexA]);
                str = CHSZero.Where(tb => HandlerChs.Contains(tb)).FirstOrDefault();
            }
            // A zero amount never enters the digit loop, so it returns an empty string rather than
            // 零元整.
            HandlerChs = HandlerChs == "" ? "" : RMBSymbol + HandlerChs + CHSZint;
            return HandlerChs;
        }
        #endregion
        #region 点击事件
        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Switches to the voucher tab: bold, blue title and underline for it, regular and grey for
        /// the other tab, and the guarantee details hidden.
        /// </summary>
        private void lblBondCert_Click(object sender, EventArgs e)
        {
            lblBondCert.Font = new Font(lblBondCert.Font.FontFamily, 14f, FontStyle.Bold, GraphicsUnit.Pixel);
            lblBondCert.ForeColor = Color.FromArgb(18, 67, 133);
            pnlDB1.Visible = true;
            pnlDB1.BringToFront();

            lblTerms.Font = new Font(lblTerms.Font.FontFamily, 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            lblTerms.ForeColor = Color.FromArgb(51, 51, 51);
            pnlDB2.Visible = false;
            pnlGuaranteeEdit.Visible = false;

            flpTerms.Visible = false;
            flpBondCert.Visible = true;
            flpBondCert.BringToFront();
        }

        /// <summary>
        /// Switches to the guarantee tab. Guarantee details stay hidden under setting "04",
        /// matching the layout chosen in Init.
        /// </summary>
        private void lblTerms_Click(object sender, EventArgs e)
        {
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
        /// 创建一个项目信息
        /// </summary>
        /// <param name="bidCashDepositInfo"></param>
        private void InitBondInfo(BidCashDepositInfo bidCashDepositInfo)
        {
            bondInfo = new CtrlBondInfo();
            bondInfo.frmStatus = false;
            bondInfo.BindDataSource = bidCashDepositInfo;

            pnlMain.Controls.Add(bondInfo);
        }

        public delegate void RefreshMainData();
        public event RefreshMainData refreshMainDataEvent;

        //判断上传成功
        private void SetUpLoadSuccessedStyle()
        {
            btnSubmit.Enabled = false;
            Close();

            refreshMainDataEvent?.Invoke();
        }
        /// <summary>
        /// 上传凭证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSubmit_Click(object sender, EventArgs e)
        {
            var submitBidBond = new CtrlSubmitBidBond();
            //判断是不是成功，关闭自己界面，通知上层界面刷新
            submitBidBond.setUploadSuccessedEvent -= SetUpLoadSuccessedStyle;
            submitBidBond.setUploadSuccessedEvent += SetUpLoadSuccessedStyle;
            // The upload dialog gets the same record and transfer type this dialog was opened
            // with. It is shown modally over this form.
            submitBidBond.Init(_bidCashDepositInfo, _transferType);
            submitBidBond.ShowDialog(this);
        }

        #endregion

        /// <summary>
        /// 初始化多语言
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

        /// <summary>
        /// Captions are translated here. Init may later replace the upload button caption according
        /// to the transfer type.
        /// </summary>
        public FrmShowPayInfo()
        {
            InitializeComponent();
            Initializelanguage();
        }
    }
}
