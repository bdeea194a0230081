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
        public BidCashDepositInfo _bidCashDepositInfo = null;
        public string _transferType = "";
        public bool isReturn = false;
        private string _upLoadStr = "";

        public FrmShowPayInfo()
        {
            InitializeComponent();
            Initializelanguage();
        }
        public event RefreshMainData refreshMainDataEvent;
        public delegate void RefreshMainData();


        /// <summary>
        /// Fills the dialog from one deposit record. A transferType of "01" labels the upload
        /// button for a guarantee letter, and any other non-empty value labels it for a voucher.
        /// Null or empty keeps the text set in Initializelanguage. A null record leaves every field
        /// at its designer default.
        /// </summary>
        public void Init(BidCashDepositInfo bidCashDepositInfo, string transferType = null)
        {
            _bidCashDepositInfo = bidCashDepositInfo;
            _transferType = transferType;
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
                    _upLoadStr = "";  //当类型不为两个时，切换为“上传凭证”按钮
                    btnSubmit.Text = Consts.GetLangHelperInstance().GetValueByKey("shangchuanpingzheng", "上传凭证");
                }
            }
            if (_bidCashDepositInfo != null)
            {

                lblPrice.Text = _bidCashDepositInfo.Price + Consts.PriceUnitStr(_bidCashDepositInfo.BidPriceUnit);

                decimal PriceAmount;
                // On a parse failure Init carries on: PriceAmount stays 0, so the capital-numeral
                // label below gets an empty string.
                if (!decimal.TryParse(_bidCashDepositInfo.Price, out PriceAmount))
                {
                    CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("huoqujiageshibaiqingchongshi", "获取价格失败，请重试！"), MessageBoxButtons.OK);
                    this.DialogResult = DialogResult.Cancel;
                }

                // The capital numerals are in yuan, so they show only for CNY or when no currency
                // is given.
                if (string.IsNullOrEmpty(_bidCashDepositInfo.CurrencyCode) || _bidCashDepositInfo.CurrencyCode.ToUpper() == "CNY")
                {
                    this.lblBigWrite.Visible = true;
                    this.lblStrBigWrite.Visible = true;
                }
                else
                {
                    this.lblBigWrite.Visible = false;
                    this.lblStrBigWrite.Visible = false;
                }

                lblBigWrite.Text = NumtoChinese(PriceAmount);

                // Start from the layout without the upload button; only a rejected payment ("00")
                // turns it back on below.
                SetIsOffLinePayStyle(false);
                switch (_bidCashDepositInfo.Status)
                {
                    case "00":
                        lblStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("shenhebohuigantanhao", "审核驳回！");
                        picStatus.Image = Resources.reject;
                        if (!string.IsNullOrEmpty(_bidCashDepositInfo.AuditReason))
                        {
                            lblStatusInfo.Text = _bidCashDepositInfo.AuditReason;
                        }
                        SetIsOffLinePayStyle(true);
                        break;
                    case "01":
                        lblStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("chenggongzhifu", "成功支付！");
                        picStatus.Image = Resources.yiQueRen;
                        if (!string.IsNullOrEmpty(_bidCashDepositInfo.PayTime))
                        {
                            lblStatusInfo.Text = _bidCashDepositInfo.PayTime + Consts.GetLangHelperInstance().GetValueByKey("zhifu", "支付");
                        }
                        break;
                    case "02":
                    case "03":
                    case "04":
                        lblStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("shenhezhonggantanhao", "审核中！");
                        picStatus.Image = Resources.daiQueRen32;
                        lblStatusInfo.Text = Consts.GetLangHelperInstance().GetValueByKey("shenheguochengzhongqingnaixindengdai", "审核过程中，请耐心等待");
                        break;
                    default:
                        break;
                }
                // With no second line, the icon moves up from y=29 to y=20, which centres it on
                // lblStatus (25 + 20/2 = 35, 20 + 32/2 = 36).
                if (string.IsNullOrEmpty(lblStatusInfo.Text))
                {
                    picStatus.Location = new Point(picStatus.Location.X, 20);
                }

                //Show ProjecyList or bondCert file
                switch (_bidCashDepositInfo.PayType)
                {
                    case "00":
                        pnlGuaranteeEdit.Visible = false;
                        pnlTermsTitle.Visible = false;
                        break;
                    // Guarantee payments hide the voucher tab and show the guarantee fields. The
                    // electronic-guarantee tab stays visible only in this branch, so
                    // lblTerms_Click can be reached only here.
                    case "01":
                        pnlProjectListTitle.Visible = false;
                        pnlGuaranteeEdit.Visible = true;

                        lblPriceTitleStr.Text = _bidCashDepositInfo.GuaranteePrice + Consts.PriceUnitStr(_bidCashDepositInfo.BidPriceUnit);
                        lblCurrencyStr.Text = _bidCashDepositInfo.Currency;
                        lblDateStr.Text = _bidCashDepositInfo.ValidStartTime;
                        // Shows a range only when an end date exists; otherwise it shows just the
                        // start.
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


                AddAttachementFiles();


                if (Consts.Instance.GetAppSettingsShowBondInfos())
                {
                    InitBondInfo(bidCashDepositInfo);
                }

                // 676 equals the designer's client height, which includes the voucher panel.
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
            }
        }

        /// <summary>
        /// Expects _bidCashDepositInfo to be non-null, and Init only calls this inside its null
        /// check. Bond certificate items get no close button, while guarantee items keep theirs.
        /// </summary>
        private void AddAttachementFiles()
        {
            if (_bidCashDepositInfo.AttachmentListBond != null && _bidCashDepositInfo.AttachmentListBond.Count > 0)   // "保函证书"
            {
                foreach (var item in _bidCashDepositInfo.AttachmentListBond)
                {
                    CtrlCertItem ctrl = new CtrlCertItem();
                    ctrl.HideClose();
                    ctrl.InitShow(item);
                    flpBondCert.Controls.Add(ctrl);
                    flpBondCert.VerticalScroll.Maximum = 0;
                    flpBondCert.AutoScrollPosition = new Point(flpBondCert.HorizontalScroll.Maximum, flpBondCert.VerticalScroll.Maximum);
                }
            }
            if (_bidCashDepositInfo.AttachmentListGuarantee != null && _bidCashDepositInfo.AttachmentListGuarantee.Count > 0) // "电子保函"
            {
                foreach (var item in _bidCashDepositInfo.AttachmentListGuarantee)
                {
                    CtrlCertItem ctrl = new CtrlCertItem();
                    ctrl.InitShow(item);
                    flpTerms.Controls.Add(ctrl);
                    flpTerms.VerticalScroll.Maximum = 0;
                    flpTerms.AutoScrollPosition = new Point(flpTerms.HorizontalScroll.Maximum, flpTerms.VerticalScroll.Maximum);
                }
            }
        }

        /// <summary>
        /// Together the buttons span 264–389 and 407–532, centred on 398 in the 796-wide panel. The
        /// close button alone at 336–461 keeps the same centre.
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
            // Math.Round without a mode rounds halves to even: 2.345 becomes 2.34, and 2.355
            // becomes 2.36.
            s = Math.Round(s, 2);//先将数字四舍五入
            string[] numSpell = new string[] { "零", "壹", "贰", "叁", "肆", "伍", "陆", "柒", "捌", "玖" };
            string[] priceDw = new string[] { "", "分", "角", "元", "拾", "佰", "仟", "万", "拾", "佰", "仟", "亿" };
            // dw and dw1 are paired by index and must keep the same length and order. Every
            // pattern is replaced by a shorter string, so the cleanup loop always ends.
            List<string> dw = new List<string>() {"零拾","零佰","零仟","零万","零亿", "亿万", "零元", "零零", "零角", "零分" };
            List<string> dw1 = new List<string>() { "零", "零", "零", "万", "亿", "亿", "元", "零", "", "" };
            string str = "";
            // 100 gives "壹佰元整", while 1005.5 gives "壹仟零伍元伍角" with no "整".
            string str1 = s % 1 == 0 ? "整" : "";//判断小数点后面是否是0，是不是整数
            string x = "";
            // After rounding, s * 100 is a whole number, so the cast drops nothing: 1005.50
            // becomes 100550. Expects a non-negative amount, since a negative d gives a negative d
            // % 10 as the index.
            long d = (long)(s * 100);
            int i = 1;
            while (d != 0)
            {
                x = numSpell[d % 10] + priceDw[i] + x;
                d /= 10;
                // Units run 分, 角, 元, 拾 up to 亿 at index 11, then wrap to index 4 so that digits
                // above 亿 reuse 拾, 佰, 仟, 万.
                i = i < 11 ? i + 1 : 4;
            }
            // The first listed pattern found wins, and the list is rescanned after every
            // replacement. For 1005.50 the raw "壹仟零佰零拾伍元伍角零分" goes through 零拾, 零佰, 零零 and 零分 to
            // reach "壹仟零伍元伍角".
            string key = dw.Where(tb => x.Contains(tb)).FirstOrDefault();//判断前面是否包含生成的大写数字的前两位                                 
            //key为空时，则退出循环，不为空则将零拾，零佰，零仟，零万这种替换为零，零，零，万这种
            while (key != null)
            {
                var index = dw.IndexOf(key);
                x = x.Replace(dw[index], dw1[index]);
                key = dw.Where(tb => x.Contains(tb)).FirstOrDefault();
            }
            // Zero never enters the digit loop, so it yields an empty string rather than "零元整".
            x = x == "" ? "" : str + x + str1;
            return x;

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void lblBondCert_Click(object sender, EventArgs e)
        {
            // The selected tab gets 14px bold blue and its underline panel, and the other tab
            // drops to 12px regular grey. Hiding pnlGuaranteeEdit leaves only the certificate
            // list.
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
            this.lblTerms.Font = new Font(lblTerms.Font.FontFamily, 14, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblTerms.ForeColor = Color.FromArgb(18, 67, 133);
            this.pnlDB2.Visible = true;
            this.pnlDB2.BringToFront();

            this.lblBondCert.Font = new Font(lblBondCert.Font.FontFamily, 12, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblBondCert.ForeColor = Color.FromArgb(51, 51, 51);
            this.pnlDB1.Visible = false;


            // The guarantee fields belong to this tab, so they come back with it.
            this.pnlGuaranteeEdit.Visible = true;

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

            // bondInfo takes the spot pnlCertFile had, and pnlCertFile moves down by the control's
            // height plus a 20px gap. The old location must be read before pnlCertFile is moved.
            bondInfo = new CtrlBondInfo();
            bondInfo.frmStatus = false;
            this.Height += bondInfo.Height + 20;
            this.Width += 89;   //将弹窗变宽
            bondInfo.BindDataSource = bidCashDepositInfo;
            pnlMain.Controls.Add(bondInfo);
            bondInfo.Location = new Point(pnlCertFile.Location.X, pnlCertFile.Location.Y);
            pnlCertFile.Location = new Point(pnlCertFile.Location.X, pnlCertFile.Location.Y + bondInfo.Height + 20); //+20是界面稍微宽一丝丝
        }

        CtrlBondInfo bondInfo;

        private void SetUpLoadSuccessedStyle()
        {
            // Closes this dialog first, then tells the owner to reload its data; the event may
            // have no subscribers.
            btnSubmit.Enabled = false;
            this.Close();
            refreshMainDataEvent?.Invoke();
        }

        private void BtnSubmit_Click(object sender, EventArgs e)
        {
            CtrlSubmitBidBond ctrl = new CtrlSubmitBidBond();
            // Removing before adding keeps the handler attached at most once.
            ctrl.setUploadSuccessedEvent -= SetUpLoadSuccessedStyle;
            ctrl.setUploadSuccessedEvent += SetUpLoadSuccessedStyle;
            ctrl.Init(_bidCashDepositInfo, _transferType);
            ctrl.ShowDialog(this);


        }

        /// <summary>
        /// btnSubmit's text here is only a default, which Init replaces for any non-empty
        /// transferType.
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
