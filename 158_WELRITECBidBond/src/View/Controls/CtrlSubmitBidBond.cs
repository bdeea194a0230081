/*
 * Borderless dialog that shows a bid-bond amount, lets the user upload either a payment voucher or
 * an electronic guarantee, and submits the chosen one. The owner calls Init with the deposit info;
 * Init fills the price labels and picks a tab from TransferTypes. Each tab click creates its
 * IBidBondType control once, by reflection, caches it in pnlContent and routes its messages to one
 * shared handler. btnSubmit_Click checks the input and calls Submit on the active item, and the
 * ReceviceMessage handler drives the progress panel and closes the form on success.
 * currentBidBondTransType and bidCashDepositInfo tie these steps together, and Load runs before
 * Shown, so the bond-info file path exists before CtrlBondInfo is built.
 */
using WELRITEC.BidBond.Common;
using static WELRITEC.BidBond.Common.Consts;
using WELRITEC.BidBond.interfaces;
using WELRITEC.BidBond.View.Controls;
using WELRITEC.BidBondPayService.Model;
using WELRITEC.CommonMessage;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Controls;
using WELRITEC.FrmMessageBox;
using WELRITEC.ProjectManagerCommonInfo.Common;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using WELRITEC.UploadFileControl.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

using Consts = WELRITEC.BidBond.Common.Consts;

namespace WELRITEC.BidBond.View.Controls
{
    /// <summary>
    /// 提交投标保证金
    /// </summary>
    public class CtrlSubmitBidBond : Form
    {

        #region 属性

        /// <summary>
        /// 当前的缴纳保证金方式
        /// </summary>
        private BidBondTransferType currentBidBondTransType;

        /// <summary>
        /// 保证金信息填写
        /// </summary>
        private CtrlBondInfo bondInfo;

        /// <summary>
        /// 保存保证金信息的文件的路径
        /// </summary>
        private string _bondInfoFilePath;

        #endregion

        #region 执行重绘用的方法

        /// <summary>
        /// Make Window Movable
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// SendMessage is used with WM_SYSCOMMAND to hand a mouse drag to the system, so the
        /// borderless form can be moved from its top panel.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd,
               int wMsg, int wParam, int lParam);
        /// <summary>
        /// SC_MOVE + HTCAPTION gives the syscommand value passed in lblTitle_MouseDown, which moves
        /// the window as if its caption were dragged.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;

        #endregion

        #region 重写

        /// <summary>
        /// Raised when the user closes with picClose and after a successful upload, so the owner
        /// can react even though the form ends itself.
        /// </summary>
        public event FrmClosed ClosedForm;
        #endregion

        #region 属性

        public delegate void FrmClosed();

        #endregion

        #region 成员变量

        /// <summary>
        /// 保证类型控件：银行保函
        /// </summary>
        CtrlBidBondCertItem bidBondCertItem = null;

        /// <summary>
        /// 保证类型控件：电子保函
        /// </summary>
        CtrlGuaranteeCertItem guaranteeCertItem = null;

        /// <summary>
        /// 投标保证类型的父类 400线银行保函
        /// </summary>
        interfaces.IBidBondType iBidBondCert = null;

        /// <summary>
        /// 投标保证类型的父类 400线电子保函
        /// </summary>
        interfaces.IBidBondType iGuaranteeCert = null;
        /// <summary>
        /// setUploadSuccessedEvent is raised only on an "uploadOver" message whose data is "01",
        /// after the success message and Close.
        /// </summary>
        public delegate void SetUploadSuccessedEvent();
        public event SetUploadSuccessedEvent setUploadSuccessedEvent = null;

        //保证金报价信息
        public BidCashDepositInfo bidCashDepositInfo = null;

        #endregion

        #region 构造方法

        /// <summary>
        /// Texts are set from the language helper right after the designer builds the controls, so
        /// Initializelanguage overwrites the designer's default captions.
        /// </summary>
        public CtrlSubmitBidBond()
        {
            InitializeComponent();
            Initializelanguage();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init(BidCashDepositInfo bcdi, string transferType)
        {
            // With no deposit info, the user is warned and the form closes without touching any
            // label or tab.
            if (bcdi == null)
            {
                CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("weihuoqudaofuwufeixinxi", "未获取到服务费信息！"), MessageBoxButtons.OK);
                Close();
            }
            else
            {
                // TryParse overwrites the -2 in both cases: the parsed value on success, zero on
                // failure.
                decimal dec = -2;
                if (!decimal.TryParse(bcdi.Price, out dec))
                {
                    // A price that does not parse sets DialogResult to Cancel, but the method
                    // still goes on and fills the labels with dec as zero.
                    CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("huoqujiageshibaiqingchongshi", "获取价格失败，请重试！"), MessageBoxButtons.OK);
                    this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                }
                // The tab handlers called at the end of this method pass bidCashDepositInfo to the
                // item's Init, so it must be set before the switch below.
                bidCashDepositInfo = bcdi;//由于记录文件开启了线程操作，会导致用到bidCashDepositInfo这个值是空，所以要尽早为此对象赋值。
                lblName.Text = bcdi.Title;
                lblPrice.Text = bcdi.Price + Consts.PriceUnitStr(bcdi.BidPriceUnit);
                // The Chinese capital-figure line is shown only for CNY or an empty currency code;
                // other currencies hide both the caption and the text.
                if (string.IsNullOrEmpty(bcdi.CurrencyCode) || bcdi.CurrencyCode.ToUpper() == "CNY")
                {
                    lblBigWrite.Text = NumtoChinese(dec);
                    this.lblBigWrite.Visible = true;
                    this.lblStrBigWrite.Visible = true;
                }
                else
                {
                    this.lblBigWrite.Visible = false;
                    this.lblStrBigWrite.Visible = false;
                }

                lblPriceUpper.Text = new Comm.Library.RMBConvert().RMBMoney(dec);
                // TransferTypes "01" shows only the electronic guarantee tab and opens it; any
                // other value shows only the voucher tab and opens that one.
                switch (bcdi.TransferTypes)
                {
                    case "01":
                        pnlTermsTitle.Visible = true;
                        pnlProjectListTitle.Visible = false;
                        lblGuaranteeCert_Click(lblTerms, new EventArgs());
                        break;
                    default://缴保证金
                        pnlTermsTitle.Visible = false;
                        pnlProjectListTitle.Visible = true;
                        lblBidBondCertTitle_Click(lblBondCert, new EventArgs());
                        break;
                }
            }
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// Setting DialogResult ends the modal dialog, which raises FormClosing.
        /// </summary>
        private void picClose_Click(object sender, EventArgs e)
        {
            // Ending the dialog runs FormClosing, which cancels the uploads. The owner learns
            // of it through ClosedForm.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            if (ClosedForm != null)
                ClosedForm();
        }

        /// <summary>
        /// The system needs the mouse capture released before it can take over the drag that
        /// SendMessage starts.
        /// </summary>
        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        /// <summary>
        /// 保证金上传
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // Controls are turned off for the whole check-and-submit sequence; every early return
            // and the finally block turn them back on.
            SetEnabled(false);
            string errorMsg = "";
            // CtrlBondInfo exists only when the bond-info setting made Shown create it; without it
            // this check is skipped.
            if (bondInfo != null && bondInfo.CheckValue(ref errorMsg) == false)
            {
                if (!string.IsNullOrEmpty(errorMsg))
                    CtrlNetWarn.NewInstance(this, new MessageInfo() { MessageDesc = errorMsg }, false, null);

                SetEnabled(true);
                return;
            }
            // This is the same setting that made Load show pnlVoucherInfo, so voucher fields are
            // checked and copied only when the user could see them.
            if (Consts.Instance.GetIsShowPayVouchersInfo() == "01")
            {
                if (!JugeData())
                {
                    SetEnabled(true);
                    return;
                }
                bidCashDepositInfo.SupplierName = tbxRemittanceUnit.Text.Trim();
                bidCashDepositInfo.PayerNo = tbxRemittanceAccount.Text.Trim();
                // The remittance date is stored as the picker value's default ToString text, in
                // the current culture.
                bidCashDepositInfo.InDate = dtpRemittanceDate.Value.ToString();
                bidCashDepositInfo.PayerBankName = tbxRemittanceUnitBank.Text.Trim();
                bidCashDepositInfo.Amount = CtrlamountRemittanceAmount.MoneyXx.ToString();
            }
            // TransferTypes "01" needs a guarantee file and any value other than "00" or "01"
            // needs a voucher file; "00" needs neither.
            if (bidCashDepositInfo.TransferTypes == "01")
            {
                if (guaranteeCertItem.GetAttachmentFileCount() == false)
                {
                    CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("qingxuanzeyaoshangchuandebaohan", "请选择要上传的保函！"), MessageBoxButtons.OK);
                    SetEnabled(true);
                    return;
                }

            }
            else if (bidCashDepositInfo.TransferTypes != "00" && bidCashDepositInfo.TransferTypes != "01")  // 缴保证金
            {
                if (bidBondCertItem.GetAttachmentFileCount() == false)
                {
                    CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("qingxuanzeyaoshangchuandepingzheng", "请选择要上传的凭证！"), MessageBoxButtons.OK);
                    SetEnabled(true);
                    return;
                }
            }

            try
            {
                // Refresh paints the progress panel at once, because Submit then runs on this UI
                // thread before the form can repaint.
                ShowUploadding();
                uploadLoading.Refresh();
                switch (currentBidBondTransType)
                {
                    case BidBondTransferType.Unkonwn:

                        break;
                    // For vouchers the bond-info values are handed to the item before Submit, and
                    // a background copy is written when the recover setting is "01".
                    case BidBondTransferType.Certificate:
                        if (iBidBondCert != null)
                        {

                            if (bondInfo != null)
                            {
                                iBidBondCert.BondInfos = bondInfo.GetParam();
                                if (Consts.Instance.GetIsRecoverSubmitInfo() == "01")
                                {
                                    // The thread writes the recovery file while Submit runs,
                                    // reading bondInfo.BindDataSource and _bondInfoFilePath from
                                    // this form.
                                    Thread t = new Thread(new ThreadStart(WriteTxtContent));
                                    t.IsBackground = true;
                                    t.Start();
                                }
                            }

                            // A false result re-enables the tabs and the submit button and
                            // returns; the finally block below still runs on that return.
                            bool is_true = iBidBondCert.Submit();
                            if (is_true == false)
                            {
                                SetFormEnabled(true);
                                return;
                            }
                        }
                        break;
                    // Cheque and EGuarantee have no submit path here, so with these types the
                    // click only validates and resets the controls.
                    case BidBondTransferType.Cheque:
                        break;
                    case BidBondTransferType.GuaranteeCertificate:
                        if (iGuaranteeCert != null)
                        {

                            bool is_true = iGuaranteeCert.Submit();
                            if (is_true == false)
                            {
                                SetFormEnabled(true);
                                return;
                            }
                        }
                        break;
                    case BidBondTransferType.EGuarantee:
                        break;
                    default:
                        break;
                }

            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("提交失败", ex);
                CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("tijiaoshibai", "提交失败! "), MessageBoxButtons.OK);
                SetEnabled(true);
                SetFormEnabled(true);
                uploadLoading.Visible = false;
            }
            finally
            {
                // This runs after every path, including a true Submit, so the loader is hidden and
                // the controls re-enabled once Submit returns; later progress comes through
                // ReceviceMessage.
                uploadLoading.Visible = false;
                SetEnabled(true);
            }
        }

        /// <summary>
        /// Walks the form's direct children and sets Enabled through
        /// FormController.Instance.ControlInvoke on this form; only a control named picClose is
        /// skipped.
        /// </summary>
        private void SetEnabled(bool enabled)
        {
            foreach (Control item in this.Controls)
            {
                if (item.Name == "picClose")
                    continue;

                FormController.Instance.ControlInvoke(this, delegate
                {
                    item.Enabled = enabled;
                });
            }
        }

        /// <summary>
        /// Checks the voucher fields in screen order and stops at the first gap, showing a modal
        /// message and focusing that field; true only when all five are filled.
        /// </summary>
        private bool JugeData()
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

            // A DateTime always has text, so the real test is MinDate, which Load sets as the "not
            // chosen" value.
            if (string.IsNullOrEmpty(dtpRemittanceDate.Value.ToString()) || dtpRemittanceDate.Value == dtpRemittanceDate.MinDate)
            {
                FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("dtpRemittanceDateNull", "请选择汇款时间"));
                dtpRemittanceDate.Focus();
                return false;
            }



            // Only an amount of exactly zero is refused here; the ToString test on a decimal never
            // finds an empty string.
            if (string.IsNullOrEmpty(CtrlamountRemittanceAmount.MoneyXx.ToString()) || CtrlamountRemittanceAmount.MoneyXx == decimal.Zero)
            {
                FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("tbxRemittanceAmountNull", "汇款金额不能为零"));
                CtrlamountRemittanceAmount.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Wired to the loader's Cancel event in ShowUploadding; the string argument is not read,
        /// only the active transfer type decides which item is cancelled.
        /// </summary>
        private void CancelUpload(string obj)
        {
            switch (currentBidBondTransType)
            {
                case BidBondTransferType.Unkonwn:

                    break;
                case BidBondTransferType.Certificate:
                    if (iBidBondCert != null)
                    {
                        bool is_true = iBidBondCert.Cancel();
                        uploadLoading.Visible = false;
                        SetFormEnabled(true);
                    }
                    break;
                case BidBondTransferType.Cheque:
                    break;
                case BidBondTransferType.GuaranteeCertificate:
                    if (iGuaranteeCert != null)
                    {
                        bool is_true = iGuaranteeCert.Cancel();
                        uploadLoading.Visible = false;
                        SetFormEnabled(true);
                    }
                    break;
                case BidBondTransferType.EGuarantee:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Removing the handler before adding it keeps one subscription, however many times the
        /// user submits.
        /// </summary>
        private void ShowUploadding()
        {
            FormController.Instance.ControlInvoke(this, delegate
            {
                uploadLoading.Cancel -= new Action<string>(CancelUpload);
                uploadLoading.Cancel += new Action<string>(CancelUpload);
                uploadLoading.Init();              
                uploadLoading.Visible = true;

                uploadLoading.BringToFront();              
                // The designer places the loader inside pnlContent; making the form its parent
                // lets it be centred over the whole form with form coordinates.
                uploadLoading.Parent = this;
                uploadLoading.Location = new Point((this.Width - uploadLoading.Width) / 2, (this.Height - uploadLoading.Height) / 2);
            });
        }

        /// <summary>
        /// Only the tab area (panelEx3) and the submit button are toggled, unlike SetEnabled, which
        /// covers the form's top-level controls.
        /// </summary>
        private void SetFormEnabled(bool v)
        {
            panelEx3.Enabled = v;
            btnSubmit.Enabled = v;
        }

        private void pnlCertList_VisibleChanged(object sender, EventArgs e)
        {

        }

        private void pnlTypeTitle_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shown comes after Load, so the bond-info control gets the file path that Load may have
        /// built; it is added only when the bond-info setting is true.
        /// </summary>
        private void CtrlSubmitBidBond_Shown(object sender, EventArgs e)
        {
            if (Consts.Instance.GetAppSettingsShowBondInfos() == true)
            {
                InitBondInfo(bidCashDepositInfo);
            }

        }

        /// <summary>
        /// Builds the Chinese capital-figure form of an amount by reading its cents digit by digit
        /// and then merging the zero runs; zero gives an empty string.
        /// </summary>
        public string NumtoChinese(decimal s)
        {
            s = Math.Round(s, 2);    //保留两位小数 
            // strNum holds digit glyphs by value and strDig holds unit glyphs by position, where
            // position 1 is cents, 3 is yuan and 11 is the hundred-million unit.
            string[] strNum = { "零", "壹", "贰", "叁", "肆", "伍", "陆", "柒", "捌", "玖" };
            string[] strDig = { "", "分", "角", "元", "拾", "佰", "仟", "万", "拾", "佰", "仟", "亿" };
            // The two lists are paired by index: each pattern in strEReplace is replaced by the
            // entry at the same index of strCReplace.
            List<string> strEReplace = new List<string>() { "零拾", "零佰", "零仟", "零万", "零亿", "亿万", "零元", "零零", "零角", "零分" };
            List<string> strCReplace = new List<string>() { "零", "零", "零", "万", "亿", "亿", "元", "零", "", "" };
            string strPrefix = "";  //是否为负数判断

            // After rounding to two places, a whole amount gets the trailing whole marker; 105
            // gets it, 105.50 does not.
            string strWhole = ((s % 1) == 0) ? "整" : "";
            string strResult = "";

            // Working in cents keeps the loop on integers: 105 becomes 10500.
            long buf = (Int64)(s * 100);
            int pos = 1;
            while (buf != 0)
            {
                //Num为个位数
                strResult = strNum[buf % 10] + strDig[pos] + strResult;
                buf = buf / 10;
                // After the hundred-million position the unit wraps back to position 4, so higher
                // digits reuse the ten, hundred, thousand and ten-thousand units.
                pos = (pos < 11) ? pos + 1 : 4;   //pos 1分 2角 3元 4 十 5 百 6 千 7 万 8 十万 9 百万 10 千万 11 亿
            }
            //匹配，并替换
            string strContent = strEReplace.Where(tb => strResult.Contains(tb)).FirstOrDefault();
            // Patterns are tried in list order and the search restarts after every replacement.
            // For 105 the raw text 壹佰零拾伍元零角零分 becomes 壹佰零伍元零角零分, then 壹佰零伍元零分, then 壹佰零伍元.
            while (strContent != null)
            {
                int index = strEReplace.IndexOf(strContent);
                strResult = strResult.Replace(strEReplace[index], strCReplace[index]);

                strContent = strEReplace.Where(tb => strResult.Contains(tb)).FirstOrDefault();
            }
            // An empty result stays empty, so an amount of zero gets no whole marker either.
            strResult = (strResult == "") ? "" : strPrefix + strResult + strWhole;
            return strResult;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        #endregion

        #region IBidBondType 的回调处理
        /// <summary>
        /// 调整保证种类-投标保证金-保证金
        /// </summary>
        private void lblBidBondCertTitle_Click(object sender, EventArgs e)
        {
            // The type is set first so that Submit and Cancel act on this item even if the control
            // already exists.
            currentBidBondTransType = BidBondTransferType.Certificate;
            SetProjectListStyle();
            if (guaranteeCertItem != null)
            {
                guaranteeCertItem.Visible = false;
            }
            // The voucher control is created only on the first click; later clicks just show it
            // again and bring it to the front.
            if (bidBondCertItem == null)
            {
                // The control is created by full type name from this assembly and must implement
                // IBidBondType; any other result leaves both fields null.
                iBidBondCert = System.Reflection.Assembly.GetExecutingAssembly().CreateInstance(@"WELRITEC.BidBond.View.Controls.CtrlBidBondCertItem") as interfaces.IBidBondType;
                if (iBidBondCert != null)
                {
                    bidBondCertItem = iBidBondCert as CtrlBidBondCertItem;
                    if (bidBondCertItem != null)
                    {
                        // The remove-then-add keeps exactly one message handler on this item.
                        iBidBondCert.ReceviceMessage -= IBidBondCert_ReceviceMessage;
                        iBidBondCert.ReceviceMessage += IBidBondCert_ReceviceMessage;
                        bidBondCertItem.Width = pnlContent.Width;
                        bidBondCertItem.Dock = DockStyle.Fill;
                        bidBondCertItem.Refresh();
                        pnlContent.Controls.Add(bidBondCertItem);
                        // The item's Init gets bidCashDepositInfo, which Init assigns before it
                        // calls this handler.
                        iBidBondCert.Init(bidCashDepositInfo);
                    }
                }
            }
            bidBondCertItem.Visible = true;
            bidBondCertItem.BringToFront();
        }

        /// <summary>
        /// 调整投标保证金种类样式
        /// </summary>
        private void SetProjectListStyle()
        {
            try
            {
                // The active tab is drawn 14px bold in the theme blue with its underline panel
                // shown; the other tab goes back to 12px regular grey.
                lblBondCert.Font = new Font(lblBondCert.Font.FontFamily, 14, FontStyle.Bold, GraphicsUnit.Pixel);
                lblBondCert.ForeColor = Color.FromArgb(18, 67, 133);
                pnlDB1.Visible = true;
                pnlDB1.BringToFront();

                lblTerms.Font = new Font(lblTerms.Font.FontFamily, 12, FontStyle.Regular, GraphicsUnit.Pixel);
                lblTerms.ForeColor = Color.FromArgb(51, 51, 51);
                pnlDB2.Visible = false;
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// Shared by both upload items. Each non-null message first hides the loader and then
        /// updates it from the action name.
        /// </summary>
        private void IBidBondCert_ReceviceMessage(AppFrame.BroadcastMsg msg)
        {
            if (msg != null)
            {
                uploadLoading.Visible = false;
                switch (msg.Action)
                {
                    case "fileSize":
                        uploadLoading.FileSize = msg.Data;
                        break;
                    case "speed":
                        uploadLoading.Speed = msg.Data;
                        break;
                    case "remainTime":
                        uploadLoading.RemainingTime = msg.Data;
                        break;
                    case "progress":
                        // The progress text must be an integer string, or Convert.ToInt32 throws.
                        uploadLoading.Progress = Convert.ToInt32(msg.Data);
                        break;
                    case "uploadOver":

                        // "01" means success: Close raises FormClosing, which calls Cancel on
                        // every created item, and only then are the success and closed events
                        // raised.
                        if (msg.Data == "01")
                        {
                            CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("tijiaochenggong", "提交成功！"), MessageBoxButtons.OK);
                            Close();

                            setUploadSuccessedEvent?.Invoke();

                            ClosedForm?.Invoke();
                           
                        }
                        else
                        {
                            CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("tijiaoshibai", "提交失败! "), MessageBoxButtons.OK);
                        }
                        // The tabs and submit button are re-enabled after success and failure
                        // alike.
                        SetFormEnabled(true);

                        break;
                    default:
                        break;
                }
            }
        }
        #endregion

        #region 保证金类型选择

        /// <summary>
        /// 调整缴纳保证金方式-银行保函-电子保函
        /// </summary>
        private void lblGuaranteeCert_Click(object sender, EventArgs e)
        {
            // Mirrors the voucher tab: set the type, restyle, hide the other item and create this
            // one once.
            currentBidBondTransType = BidBondTransferType.GuaranteeCertificate;
            SetTermsStyle();
            if (bidBondCertItem != null)
            {
                bidBondCertItem.Visible = false;
            }
            if (guaranteeCertItem == null)
            {
                iGuaranteeCert = System.Reflection.Assembly.GetExecutingAssembly().CreateInstance(@"WELRITEC.BidBond.View.Controls.CtrlGuaranteeCertItem") as IBidBondType;
                if (iGuaranteeCert != null)
                {
                    guaranteeCertItem = iGuaranteeCert as CtrlGuaranteeCertItem;
                    if (guaranteeCertItem != null)
                    {
                        // The null check above makes this block run once, so adding the handler
                        // without removing it first leaves one subscription.
                        iGuaranteeCert.ReceviceMessage += IBidBondCert_ReceviceMessage;
                        guaranteeCertItem.Width = pnlContent.Width;
                        guaranteeCertItem.Refresh();
                        pnlContent.Controls.Add(guaranteeCertItem);
                        iGuaranteeCert.Init(bidCashDepositInfo);
                    }
                }
            }
            guaranteeCertItem.Visible = true;
            guaranteeCertItem.BringToFront();
        }

        /// <summary>
        /// 设置缴保文件样式
        /// </summary>
        private void SetTermsStyle()
        {
            try
            {
                // Same highlight rule as SetProjectListStyle, applied the other way round.
                lblTerms.Font = new Font(lblTerms.Font.FontFamily, 14, FontStyle.Bold, GraphicsUnit.Pixel);
                lblTerms.ForeColor = Color.FromArgb(18, 67, 133);
                pnlDB2.Visible = true;
                pnlDB2.BringToFront();

                lblBondCert.Font = new Font(lblBondCert.Font.FontFamily, 12, FontStyle.Regular, GraphicsUnit.Pixel);
                lblBondCert.ForeColor = Color.FromArgb(51, 51, 51);
                pnlDB1.Visible = false;

            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// 样式统一
        /// </summary>
        private void SetTypeTitleStyle(bool v)
        {

        }

        /// <summary>
        /// Keeps the loader centred when InitBondInfo or Load changes the form size.
        /// </summary>
        private void CtrlSubmitBidBond_SizeChanged(object sender, EventArgs e)
        {
            if (uploadLoading != null)
            {
                uploadLoading.Location = new Point((this.Width - uploadLoading.Width) / 2, (this.Height - uploadLoading.Height) / 2);
            }
            #endregion
        }

        /// <summary>
        /// Both settings read here are read again in btnSubmit_Click, so the recovery file and
        /// voucher fields appear only when the setting is "01".
        /// </summary>
        private void CtrlSubmitBidBond_Load(object sender, EventArgs e)
        {
            if (Consts.Instance.GetIsRecoverSubmitInfo() == "01")
            {
                CreateBondInforPath();
            }
            if (Consts.Instance.GetIsShowPayVouchersInfo() == "01")
            {
                pnlVoucherInfo.Visible = true;
                // MinDate marks the date as not chosen; JugeData refuses it.
                dtpRemittanceDate.Value = dtpRemittanceDate.MinDate;
            }
            else
            {
                // With the voucher panel hidden the form shrinks to its designer minimum height.
                this.Height = 529;
            }
        }

        /// <summary>
        /// 创建保证金文件路径
        /// </summary>
        private void CreateBondInforPath()
        {
            // The folder is the local project path joined by plain concatenation with the tender
            // number, then a "tbbzj" subfolder.
            try
            {
                string vFolder = Consts.Instance.GetLocalProjectPath() + ProjectInfo.TenderProjectPacks.TenderNoNumber;
                string vFile = string.Format("{0}{1}", "tbbzj", Path.DirectorySeparatorChar);
                string vFullPath = Path.Combine(vFolder, vFile);
                // File.Exists is false for a directory path, so CreateDirectory runs every time;
                // it does nothing when the folder already exists.
                if (!File.Exists(vFullPath))
                {
                    Directory.CreateDirectory(vFullPath);
                }
                _bondInfoFilePath = Path.Combine(vFullPath, "bondInformationFile.xml");
                Comm.Library.Log.LogHelper.WriteLog("保证金信息文件路径：" + _bondInfoFilePath);
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog($"创建保证金信息文件路径失败", ex);
            }

        }

        /// <summary>
        /// 窗体关闭时取消上传
        /// </summary>
        private void CtrlSubmitBidBond_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (iBidBondCert != null)
            {
                iBidBondCert.Cancel();
            }
            if (iGuaranteeCert != null)
            {
                iGuaranteeCert.Cancel();
            }
        }

        /// <summary>
        /// Keeps the capital-figure caption 100px right of the price text and pulls the amount
        /// label 10px into the caption's width.
        /// </summary>
        private void lblPrice_SizeChanged(object sender, EventArgs e)
        {
            lblStrBigWrite.Location = new Point(lblPrice.Location.X + lblPrice.Width + 100, lblStrBigWrite.Location.Y);
            lblBigWrite.Location = new Point(lblStrBigWrite.Location.X + lblStrBigWrite.Width - 10, lblBigWrite.Location.Y);

        }

        /// <summary>
        /// 初始化保证金信息
        /// </summary>
        private void InitBondInfo(BidCashDepositInfo bcdi)
        {
            Panel pnlTemp = new Panel();
            bondInfo = new CtrlBondInfo();
            bondInfo.frmStatus = true;
            bondInfo._bondInfoFilePath = _bondInfoFilePath;
           
            pnlTemp.Height = bondInfo.Height;
            pnlTemp.Dock = DockStyle.Top;
            bondInfo.BindDataSource = bcdi;
            pnlTemp.Controls.Add(bondInfo);
            // The form grows by the control's height and by 89px in width, and moves up 90px so
            // the taller form stays on screen.
            this.Height += bondInfo.Height;
            this.Width += 89;
            this.Location = new Point(this.Location.X, this.Location.Y - 90);

            // Adding panelEx3, pnlTemp and panelEx2 in this order changes pnlMain's child order,
            // which decides how these Top-docked panels stack.
            pnlTemp.Controls.Remove(panelEx3);
            pnlTemp.Controls.Remove(panelEx2);
            pnlMain.Controls.Add(panelEx3);
            pnlMain.Controls.Add(pnlTemp);
            pnlMain.Controls.Add(panelEx2);

        }

        /// <summary>
        /// 提交投标保证金界面需要国际化的控件回写
        /// </summary>
        private void Initializelanguage()
        {
            lblTitle.Text = Consts.GetLangHelperInstance().GetValueByKey("toubiaobaozhengjin", "投标保证金");
            label12.Text = Consts.GetLangHelperInstance().GetValueByKey("gongji", "共计：");
            lblStrBigWrite.Text = Consts.GetLangHelperInstance().GetValueByKey("daxie", "大写：");
            lblBigWrite.Text = Consts.GetLangHelperInstance().GetValueByKey("zheng", "整");
            lblBondCert.Text = Consts.GetLangHelperInstance().GetValueByKey("baozhengjinzhifupingzheng", "保证金支付凭证");
            lblTerms.Text = Consts.GetLangHelperInstance().GetValueByKey("dianzibaohan", "电子保函");
            lblWaring1.Text = Consts.GetLangHelperInstance().GetValueByKey("wenjiandaxiao20mbyineijpgpnggeshidetupian", "1. 文件大小20MB以内，JPG/PNG格式的图片。");
            lblWarning2.Text = Consts.GetLangHelperInstance().GetValueByKey("wosipingzhengyanzhengxitongyuyinhangpingtaiduijie", "2. 我司凭证验证系统已与银行平台对接，请勿提供虚假凭证。");
            btnSubmit.Text = Consts.GetLangHelperInstance().GetValueByKey("tijiao", "提交");
            btnCancel.Text = Consts.GetLangHelperInstance().GetValueByKey("quxiao", "取消");
            lblAddCert.Text = Consts.GetLangHelperInstance().GetValueByKey("tianjiasaomiaojian", "添加扫描件");
        }

        /// <summary>
        /// Runs on the background thread started by btnSubmit_Click; any old file is deleted before
        /// the data is serialised under the root name "bondInfo".
        /// </summary>
        private void WriteTxtContent()
        {
            try
            {
                if (bondInfo.BindDataSource != null)
                {
                    if (File.Exists(_bondInfoFilePath))
                    {
                        File.Delete(_bondInfoFilePath);
                    }
                    Comm.Library.XML.XmlSerializerHelper.SerializerToFile(bondInfo.BindDataSource, "bondInfo", _bondInfoFilePath);
                }
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog($"记录保证金信息失败", ex);
            }
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Holds designer components that Dispose releases with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Comm.Controls.VCL.PanelEx pnlMain;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private Comm.Controls.VCL.PanelEx panelEx5;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private System.Windows.Forms.Label lblName;
        private Comm.Controls.VCL.PanelEx pnlTop;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.Label lblTitle;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.PictureBox picCert;
        private System.Windows.Forms.Label lblAddCert;
        private Comm.Controls.VCL.PanelEx panelEx6;
        private System.Windows.Forms.Label lblPriceUpper;
        private System.Windows.Forms.Label lblStrBigWrite;
        private System.Windows.Forms.Label label12;
        private Comm.Controls.VCL.PanelEx pnlContent;
        /// <summary>
        /// The designer puts this loader inside pnlContent; ShowUploadding moves it onto the form.
        /// </summary>
        private WELRITEC.UploadFileControl.Controls.CtrlUploadLoading uploadLoading;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.Label lblBigWrite;
        private System.Windows.Forms.Label lblWarning2;
        private System.Windows.Forms.Label lblWaring1;
        private Comm.Controls.VCL.LabelRound btnCancel;
        private Comm.Controls.VCL.LabelRound btnSubmit;
        protected internal Comm.Controls.VCL.PanelEx pnlTermsTitle;
        protected internal Comm.Controls.VCL.PanelEx pnlDB2;
        protected internal System.Windows.Forms.Label lblTerms;
        protected internal Comm.Controls.VCL.PanelEx pnlProjectListTitle;
        protected internal Comm.Controls.VCL.PanelEx pnlDB1;
        protected internal System.Windows.Forms.Label lblBondCert;
        private Comm.Controls.VCL.PanelEx pnlVoucherInfo;
        /// <summary>
        /// MoneyXx is the amount JugeData checks and btnSubmit_Click copies into the deposit info.
        /// </summary>
        private WELRITEC.ShoppingCartAndOrder.Controls.Control_Amount CtrlamountRemittanceAmount;
        private System.Windows.Forms.DateTimePicker dtpRemittanceDate;
        private System.Windows.Forms.TextBox tbxRemittanceUnitBank;
        private System.Windows.Forms.Label lblRemittanceUnitBank;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblRemittanceDate;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label lblRemittanceAmount;
        private System.Windows.Forms.TextBox tbxRemittanceAccount;
        private System.Windows.Forms.TextBox tbxRemittanceUnit;
        private System.Windows.Forms.Label lblVoucherTitle;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblRemittanceUnit;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lblRemittanceAccount;

        /// <summary>
        /// Disposes the designer components before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout; pnlMain, pnlVoucherInfo and the Top-docked panels are what
        /// Load and InitBondInfo later resize and reorder.
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle9 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle10 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle11 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle12 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle13 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlSubmitBidBond));
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.btnCancel = new Comm.Controls.VCL.LabelRound();
            this.btnSubmit = new Comm.Controls.VCL.LabelRound();
            this.lblWarning2 = new System.Windows.Forms.Label();
            this.lblWaring1 = new System.Windows.Forms.Label();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.picCert = new System.Windows.Forms.PictureBox();
            this.lblAddCert = new System.Windows.Forms.Label();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.pnlContent = new Comm.Controls.VCL.PanelEx();
            this.panelEx5 = new Comm.Controls.VCL.PanelEx();
            this.pnlTermsTitle = new Comm.Controls.VCL.PanelEx();
            this.pnlDB2 = new Comm.Controls.VCL.PanelEx();
            this.lblTerms = new System.Windows.Forms.Label();
            this.pnlProjectListTitle = new Comm.Controls.VCL.PanelEx();
            this.pnlDB1 = new Comm.Controls.VCL.PanelEx();
            this.lblBondCert = new System.Windows.Forms.Label();
            this.pnlVoucherInfo = new Comm.Controls.VCL.PanelEx();
            this.dtpRemittanceDate = new System.Windows.Forms.DateTimePicker();
            this.tbxRemittanceUnitBank = new System.Windows.Forms.TextBox();
            this.lblRemittanceUnitBank = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblRemittanceDate = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.lblRemittanceAmount = new System.Windows.Forms.Label();
            this.tbxRemittanceAccount = new System.Windows.Forms.TextBox();
            this.tbxRemittanceUnit = new System.Windows.Forms.TextBox();
            this.lblVoucherTitle = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblRemittanceUnit = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lblRemittanceAccount = new System.Windows.Forms.Label();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.panelEx6 = new Comm.Controls.VCL.PanelEx();
            this.lblPrice = new System.Windows.Forms.Label();
            this.lblPriceUpper = new System.Windows.Forms.Label();
            this.lblBigWrite = new System.Windows.Forms.Label();
            this.lblStrBigWrite = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.pnlTop = new Comm.Controls.VCL.PanelEx();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.uploadLoading = new WELRITEC.UploadFileControl.Controls.CtrlUploadLoading();
            this.CtrlamountRemittanceAmount = new WELRITEC.ShoppingCartAndOrder.Controls.Control_Amount();
            this.pnlMain.SuspendLayout();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCert)).BeginInit();
            this.panelEx3.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.panelEx5.SuspendLayout();
            this.pnlTermsTitle.SuspendLayout();
            this.pnlProjectListTitle.SuspendLayout();
            this.pnlVoucherInfo.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx6.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlMain.Controls.Add(this.btnCancel);
            this.pnlMain.Controls.Add(this.btnSubmit);
            this.pnlMain.Controls.Add(this.lblWarning2);
            this.pnlMain.Controls.Add(this.lblWaring1);
            this.pnlMain.Controls.Add(this.panelEx1);
            this.pnlMain.Controls.Add(this.panelEx3);
            this.pnlMain.Controls.Add(this.pnlVoucherInfo);
            this.pnlMain.Controls.Add(this.panelEx2);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 30);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(16, 0, 16, 1);
            this.pnlMain.Size = new System.Drawing.Size(809, 693);
            this.pnlMain.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            this.btnCancel.BorderColor = System.Drawing.Color.FromArgb(237, 242, 246);
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(387, 636);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Radius = 3;
            this.btnCancel.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.btnCancel.Size = new System.Drawing.Size(125, 34);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "取消";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSubmit.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.btnSubmit.BorderColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.btnSubmit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSubmit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnSubmit.ForeColor = System.Drawing.Color.White;
            this.btnSubmit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSubmit.Location = new System.Drawing.Point(256, 636);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Radius = 3;
            this.btnSubmit.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.btnSubmit.Size = new System.Drawing.Size(125, 34);
            this.btnSubmit.TabIndex = 8;
            this.btnSubmit.Text = "提交";
            this.btnSubmit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // lblWarning2
            // 
            this.lblWarning2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblWarning2.AutoSize = true;
            this.lblWarning2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblWarning2.ForeColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.lblWarning2.Location = new System.Drawing.Point(22, 591);
            this.lblWarning2.Name = "lblWarning2";
            this.lblWarning2.Size = new System.Drawing.Size(334, 17);
            this.lblWarning2.TabIndex = 7;
            this.lblWarning2.Text = "2. 我司凭证验证系统已与银行平台对接，请勿提供虚假凭证。";
            // 
            // lblWaring1
            // 
            this.lblWaring1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblWaring1.AutoSize = true;
            this.lblWaring1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblWaring1.ForeColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.lblWaring1.Location = new System.Drawing.Point(22, 565);
            this.lblWaring1.Name = "lblWaring1";
            this.lblWaring1.Size = new System.Drawing.Size(264, 17);
            this.lblWaring1.TabIndex = 7;
            this.lblWaring1.Text = "1. 文件大小20MB以内，JPG/PNG格式的图片。";
            // 
            // panelEx1
            // 
            this.panelEx1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx1.Controls.Add(this.picCert);
            this.panelEx1.Controls.Add(this.lblAddCert);
            this.panelEx1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelEx1.Location = new System.Drawing.Point(659, 633);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(125, 40);
            this.panelEx1.TabIndex = 2;
            this.panelEx1.Visible = false;
            // 
            // picCert
            // 
            this.picCert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.picCert.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picCert.Image = global::WELRITEC.BidBond.Properties.Resources.add;
            this.picCert.Location = new System.Drawing.Point(0, 0);
            this.picCert.Name = "picCert";
            this.picCert.Size = new System.Drawing.Size(35, 40);
            this.picCert.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picCert.TabIndex = 2;
            this.picCert.TabStop = false;
            // 
            // lblAddCert
            // 
            this.lblAddCert.AutoEllipsis = true;
            this.lblAddCert.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAddCert.Location = new System.Drawing.Point(32, 12);
            this.lblAddCert.Name = "lblAddCert";
            this.lblAddCert.Size = new System.Drawing.Size(72, 19);
            this.lblAddCert.TabIndex = 0;
            this.lblAddCert.Text = "添加扫描件";
            // 
            // panelEx3
            // 
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            tBorderRenderStyle3.LineDashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx3.Controls.Add(this.pnlContent);
            this.panelEx3.Controls.Add(this.panelEx5);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx3.Location = new System.Drawing.Point(16, 293);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx3.Size = new System.Drawing.Size(777, 248);
            this.panelEx3.TabIndex = 1;
            // 
            // pnlContent
            // 
            this.pnlContent.AutoSize = true;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.Red;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlContent.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlContent.Controls.Add(this.uploadLoading);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(1, 51);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlContent.Size = new System.Drawing.Size(775, 196);
            this.pnlContent.TabIndex = 6;
            // 
            // panelEx5
            // 
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.panelEx5.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx5.Controls.Add(this.pnlTermsTitle);
            this.panelEx5.Controls.Add(this.pnlProjectListTitle);
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx5.Location = new System.Drawing.Point(1, 1);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx5.Size = new System.Drawing.Size(775, 50);
            this.panelEx5.TabIndex = 0;
            // 
            // pnlTermsTitle
            // 
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.pnlTermsTitle.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlTermsTitle.Controls.Add(this.pnlDB2);
            this.pnlTermsTitle.Controls.Add(this.lblTerms);
            this.pnlTermsTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTermsTitle.Location = new System.Drawing.Point(126, 0);
            this.pnlTermsTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlTermsTitle.Name = "pnlTermsTitle";
            this.pnlTermsTitle.Size = new System.Drawing.Size(84, 49);
            this.pnlTermsTitle.TabIndex = 10;
            // 
            // pnlDB2
            // 
            tBorderRenderStyle7.LineColor = System.Drawing.Color.FromArgb(0, 91, 172);
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            this.pnlDB2.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlDB2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDB2.Location = new System.Drawing.Point(0, 47);
            this.pnlDB2.Name = "pnlDB2";
            this.pnlDB2.Size = new System.Drawing.Size(84, 2);
            this.pnlDB2.TabIndex = 2;
            // 
            // lblTerms
            // 
            this.lblTerms.AutoSize = true;
            this.lblTerms.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTerms.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTerms.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblTerms.Location = new System.Drawing.Point(10, 23);
            this.lblTerms.Name = "lblTerms";
            this.lblTerms.Size = new System.Drawing.Size(65, 19);
            this.lblTerms.TabIndex = 1;
            this.lblTerms.Text = "电子保函";
            this.lblTerms.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTerms.Click += new System.EventHandler(this.lblGuaranteeCert_Click);
            // 
            // pnlProjectListTitle
            // 
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowBottomLine = false;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.pnlProjectListTitle.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlProjectListTitle.Controls.Add(this.pnlDB1);
            this.pnlProjectListTitle.Controls.Add(this.lblBondCert);
            this.pnlProjectListTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlProjectListTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlProjectListTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlProjectListTitle.Name = "pnlProjectListTitle";
            this.pnlProjectListTitle.Size = new System.Drawing.Size(126, 49);
            this.pnlProjectListTitle.TabIndex = 9;
            // 
            // pnlDB1
            // 
            tBorderRenderStyle9.LineColor = System.Drawing.Color.FromArgb(0, 91, 172);
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            this.pnlDB1.BorderRenderStyle = tBorderRenderStyle9;
            this.pnlDB1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDB1.Location = new System.Drawing.Point(0, 47);
            this.pnlDB1.Name = "pnlDB1";
            this.pnlDB1.Size = new System.Drawing.Size(126, 2);
            this.pnlDB1.TabIndex = 2;
            // 
            // lblBondCert
            // 
            this.lblBondCert.AutoSize = true;
            this.lblBondCert.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBondCert.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblBondCert.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblBondCert.Location = new System.Drawing.Point(9, 23);
            this.lblBondCert.Name = "lblBondCert";
            this.lblBondCert.Size = new System.Drawing.Size(107, 19);
            this.lblBondCert.TabIndex = 1;
            this.lblBondCert.Text = "保证金支付凭证";
            this.lblBondCert.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBondCert.Click += new System.EventHandler(this.lblBidBondCertTitle_Click);
            // 
            // pnlVoucherInfo
            // 
            this.pnlVoucherInfo.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle10.LineColor = System.Drawing.Color.White;
            tBorderRenderStyle10.LineWidth = 1F;
            this.pnlVoucherInfo.BorderRenderStyle = tBorderRenderStyle10;
            this.pnlVoucherInfo.Controls.Add(this.tbxRemittanceUnitBank);
            this.pnlVoucherInfo.Controls.Add(this.CtrlamountRemittanceAmount);
            this.pnlVoucherInfo.Controls.Add(this.dtpRemittanceDate);
            this.pnlVoucherInfo.Controls.Add(this.lblRemittanceUnitBank);
            this.pnlVoucherInfo.Controls.Add(this.label27);
            this.pnlVoucherInfo.Controls.Add(this.label2);
            this.pnlVoucherInfo.Controls.Add(this.lblRemittanceDate);
            this.pnlVoucherInfo.Controls.Add(this.label22);
            this.pnlVoucherInfo.Controls.Add(this.lblRemittanceAmount);
            this.pnlVoucherInfo.Controls.Add(this.tbxRemittanceAccount);
            this.pnlVoucherInfo.Controls.Add(this.tbxRemittanceUnit);
            this.pnlVoucherInfo.Controls.Add(this.lblVoucherTitle);
            this.pnlVoucherInfo.Controls.Add(this.label9);
            this.pnlVoucherInfo.Controls.Add(this.lblRemittanceUnit);
            this.pnlVoucherInfo.Controls.Add(this.label17);
            this.pnlVoucherInfo.Controls.Add(this.lblRemittanceAccount);
            this.pnlVoucherInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlVoucherInfo.ForeColor = System.Drawing.Color.Black;
            this.pnlVoucherInfo.Location = new System.Drawing.Point(16, 99);
            this.pnlVoucherInfo.Margin = new System.Windows.Forms.Padding(0);
            this.pnlVoucherInfo.Name = "pnlVoucherInfo";
            this.pnlVoucherInfo.Size = new System.Drawing.Size(777, 194);
            this.pnlVoucherInfo.TabIndex = 173;
            this.pnlVoucherInfo.Visible = false;
            // 
            // dtpRemittanceDate
            // 
            this.dtpRemittanceDate.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dtpRemittanceDate.Location = new System.Drawing.Point(94, 91);
            this.dtpRemittanceDate.Name = "dtpRemittanceDate";
            this.dtpRemittanceDate.Size = new System.Drawing.Size(246, 26);
            this.dtpRemittanceDate.TabIndex = 65;
            this.dtpRemittanceDate.Value = new System.DateTime(2022, 10, 8, 14, 29, 56, 0);
            // 
            // tbxRemittanceUnitBank
            // 
            this.tbxRemittanceUnitBank.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbxRemittanceUnitBank.Location = new System.Drawing.Point(495, 91);
            this.tbxRemittanceUnitBank.MaxLength = 50;
            this.tbxRemittanceUnitBank.Name = "tbxRemittanceUnitBank";
            this.tbxRemittanceUnitBank.Size = new System.Drawing.Size(246, 26);
            this.tbxRemittanceUnitBank.TabIndex = 61;
            // 
            // lblRemittanceUnitBank
            // 
            this.lblRemittanceUnitBank.AutoSize = true;
            this.lblRemittanceUnitBank.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRemittanceUnitBank.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblRemittanceUnitBank.Location = new System.Drawing.Point(396, 96);
            this.lblRemittanceUnitBank.Name = "lblRemittanceUnitBank";
            this.lblRemittanceUnitBank.Size = new System.Drawing.Size(104, 17);
            this.lblRemittanceUnitBank.TabIndex = 64;
            this.lblRemittanceUnitBank.Text = "汇款单位开户行：";
            this.lblRemittanceUnitBank.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label27.ForeColor = System.Drawing.Color.Red;
            this.label27.Location = new System.Drawing.Point(387, 98);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(13, 16);
            this.label27.TabIndex = 63;
            this.label27.Text = "*";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(23, 147);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(13, 16);
            this.label2.TabIndex = 60;
            this.label2.Text = "*";
            // 
            // lblRemittanceDate
            // 
            this.lblRemittanceDate.AutoSize = true;
            this.lblRemittanceDate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRemittanceDate.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblRemittanceDate.Location = new System.Drawing.Point(32, 96);
            this.lblRemittanceDate.Name = "lblRemittanceDate";
            this.lblRemittanceDate.Size = new System.Drawing.Size(68, 17);
            this.lblRemittanceDate.TabIndex = 58;
            this.lblRemittanceDate.Text = "汇款时间：";
            this.lblRemittanceDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label22.ForeColor = System.Drawing.Color.Red;
            this.label22.Location = new System.Drawing.Point(23, 98);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(13, 16);
            this.label22.TabIndex = 57;
            this.label22.Text = "*";
            // 
            // lblRemittanceAmount
            // 
            this.lblRemittanceAmount.AutoSize = true;
            this.lblRemittanceAmount.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRemittanceAmount.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblRemittanceAmount.Location = new System.Drawing.Point(33, 145);
            this.lblRemittanceAmount.Name = "lblRemittanceAmount";
            this.lblRemittanceAmount.Size = new System.Drawing.Size(68, 17);
            this.lblRemittanceAmount.TabIndex = 59;
            this.lblRemittanceAmount.Text = "汇款金额：";
            this.lblRemittanceAmount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbxRemittanceAccount
            // 
            this.tbxRemittanceAccount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbxRemittanceAccount.Location = new System.Drawing.Point(495, 40);
            this.tbxRemittanceAccount.MaxLength = 30;
            this.tbxRemittanceAccount.Name = "tbxRemittanceAccount";
            this.tbxRemittanceAccount.Size = new System.Drawing.Size(246, 26);
            this.tbxRemittanceAccount.TabIndex = 2;
            // 
            // tbxRemittanceUnit
            // 
            this.tbxRemittanceUnit.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbxRemittanceUnit.Location = new System.Drawing.Point(94, 41);
            this.tbxRemittanceUnit.MaxLength = 80;
            this.tbxRemittanceUnit.Name = "tbxRemittanceUnit";
            this.tbxRemittanceUnit.Size = new System.Drawing.Size(246, 26);
            this.tbxRemittanceUnit.TabIndex = 1;
            // 
            // lblVoucherTitle
            // 
            this.lblVoucherTitle.AutoSize = true;
            this.lblVoucherTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblVoucherTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblVoucherTitle.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblVoucherTitle.Location = new System.Drawing.Point(8, 8);
            this.lblVoucherTitle.Name = "lblVoucherTitle";
            this.lblVoucherTitle.Size = new System.Drawing.Size(93, 19);
            this.lblVoucherTitle.TabIndex = 54;
            this.lblVoucherTitle.Text = "缴费凭证信息";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(423, 47);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(13, 16);
            this.label9.TabIndex = 53;
            this.label9.Text = "*";
            // 
            // lblRemittanceUnit
            // 
            this.lblRemittanceUnit.AutoSize = true;
            this.lblRemittanceUnit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRemittanceUnit.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblRemittanceUnit.Location = new System.Drawing.Point(32, 46);
            this.lblRemittanceUnit.Name = "lblRemittanceUnit";
            this.lblRemittanceUnit.Size = new System.Drawing.Size(68, 17);
            this.lblRemittanceUnit.TabIndex = 51;
            this.lblRemittanceUnit.Text = "汇款单位：";
            this.lblRemittanceUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label17.ForeColor = System.Drawing.Color.Red;
            this.label17.Location = new System.Drawing.Point(23, 48);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(13, 16);
            this.label17.TabIndex = 50;
            this.label17.Text = "*";
            // 
            // lblRemittanceAccount
            // 
            this.lblRemittanceAccount.AutoSize = true;
            this.lblRemittanceAccount.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRemittanceAccount.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblRemittanceAccount.Location = new System.Drawing.Point(432, 45);
            this.lblRemittanceAccount.Name = "lblRemittanceAccount";
            this.lblRemittanceAccount.Size = new System.Drawing.Size(68, 17);
            this.lblRemittanceAccount.TabIndex = 52;
            this.lblRemittanceAccount.Text = "汇款账号：";
            this.lblRemittanceAccount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelEx2
            // 
            tBorderRenderStyle11.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle11.LineWidth = 1F;
            tBorderRenderStyle11.ShowBottomLine = false;
            tBorderRenderStyle11.ShowLeftLine = false;
            tBorderRenderStyle11.ShowRightLine = false;
            tBorderRenderStyle11.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle11;
            this.panelEx2.Controls.Add(this.panelEx6);
            this.panelEx2.Controls.Add(this.lblName);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(16, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(777, 99);
            this.panelEx2.TabIndex = 0;
            // 
            // panelEx6
            // 
            this.panelEx6.BackColor = System.Drawing.Color.WhiteSmoke;
            tBorderRenderStyle12.LineWidth = 1F;
            tBorderRenderStyle12.ShowBottomLine = false;
            tBorderRenderStyle12.ShowLeftLine = false;
            tBorderRenderStyle12.ShowRightLine = false;
            tBorderRenderStyle12.ShowTopLine = false;
            this.panelEx6.BorderRenderStyle = tBorderRenderStyle12;
            this.panelEx6.Controls.Add(this.lblPrice);
            this.panelEx6.Controls.Add(this.lblPriceUpper);
            this.panelEx6.Controls.Add(this.lblBigWrite);
            this.panelEx6.Controls.Add(this.lblStrBigWrite);
            this.panelEx6.Controls.Add(this.label12);
            this.panelEx6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx6.Location = new System.Drawing.Point(0, 63);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Size = new System.Drawing.Size(777, 36);
            this.panelEx6.TabIndex = 5;
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPrice.ForeColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.lblPrice.Location = new System.Drawing.Point(54, 8);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(0, 20);
            this.lblPrice.TabIndex = 8;
            this.lblPrice.SizeChanged += new System.EventHandler(this.lblPrice_SizeChanged);
            // 
            // lblPriceUpper
            // 
            this.lblPriceUpper.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPriceUpper.AutoSize = true;
            this.lblPriceUpper.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPriceUpper.ForeColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.lblPriceUpper.Location = new System.Drawing.Point(-3, 37);
            this.lblPriceUpper.Name = "lblPriceUpper";
            this.lblPriceUpper.Size = new System.Drawing.Size(0, 20);
            this.lblPriceUpper.TabIndex = 7;
            // 
            // lblBigWrite
            // 
            this.lblBigWrite.AutoSize = true;
            this.lblBigWrite.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBigWrite.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblBigWrite.Location = new System.Drawing.Point(227, 8);
            this.lblBigWrite.Name = "lblBigWrite";
            this.lblBigWrite.Size = new System.Drawing.Size(23, 20);
            this.lblBigWrite.TabIndex = 6;
            this.lblBigWrite.Text = "整";
            // 
            // lblStrBigWrite
            // 
            this.lblStrBigWrite.AutoSize = true;
            this.lblStrBigWrite.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblStrBigWrite.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.lblStrBigWrite.Location = new System.Drawing.Point(180, 8);
            this.lblStrBigWrite.Name = "lblStrBigWrite";
            this.lblStrBigWrite.Size = new System.Drawing.Size(51, 20);
            this.lblStrBigWrite.TabIndex = 6;
            this.lblStrBigWrite.Text = "大写：";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label12.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.label12.Location = new System.Drawing.Point(13, 8);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(51, 20);
            this.label12.TabIndex = 3;
            this.label12.Text = "共计：";
            // 
            // lblName
            // 
            this.lblName.AutoEllipsis = true;
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblName.Location = new System.Drawing.Point(3, 26);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(769, 18);
            this.lblName.TabIndex = 4;
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            tBorderRenderStyle13.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle13.LineWidth = 1F;
            tBorderRenderStyle13.ShowBottomLine = false;
            this.pnlTop.BorderRenderStyle = tBorderRenderStyle13;
            this.pnlTop.Controls.Add(this.picClose);
            this.pnlTop.Controls.Add(this.lblTitle);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(809, 30);
            this.pnlTop.TabIndex = 1;
            this.pnlTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblTitle_MouseDown);
            // 
            // picClose
            // 
            this.picClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picClose.Image = global::WELRITEC.BidBond.Properties.Resources.close_01;
            this.picClose.Location = new System.Drawing.Point(778, 3);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(25, 24);
            this.picClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picClose.TabIndex = 1;
            this.picClose.TabStop = false;
            this.picClose.WaitOnLoad = true;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(3, 7);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(68, 17);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "投标保证金";
            this.lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblTitle_MouseDown);
            // 
            // uploadLoading
            // 
            this.uploadLoading.BackColor = System.Drawing.Color.White;
            this.uploadLoading.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.uploadLoading.Location = new System.Drawing.Point(76, 22);
            this.uploadLoading.Name = "uploadLoading";
            this.uploadLoading.Size = new System.Drawing.Size(547, 151);
            this.uploadLoading.TabIndex = 2;
            this.uploadLoading.Visible = false;
            // 
            // CtrlamountRemittanceAmount
            // 
            this.CtrlamountRemittanceAmount.BackColor = System.Drawing.Color.White;
            this.CtrlamountRemittanceAmount.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.CtrlamountRemittanceAmount.IsForbiddenEdit = false;
            this.CtrlamountRemittanceAmount.Location = new System.Drawing.Point(94, 141);
            this.CtrlamountRemittanceAmount.Margin = new System.Windows.Forms.Padding(4);
            this.CtrlamountRemittanceAmount.MinimumSize = new System.Drawing.Size(413, 51);
            this.CtrlamountRemittanceAmount.MoneyXx = new decimal(new int[] { 0, 0, 0, 0 });
            this.CtrlamountRemittanceAmount.Name = "CtrlamountRemittanceAmount";
            this.CtrlamountRemittanceAmount.Rate = 0;
            this.CtrlamountRemittanceAmount.Size = new System.Drawing.Size(686, 51);
            this.CtrlamountRemittanceAmount.TabIndex = 66;
            this.CtrlamountRemittanceAmount.Unit = "元";
            // 
            // CtrlSubmitBidBond
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(809, 723);
            this.ControlBox = false;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlTop);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(899, 746);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(809, 529);
            this.Name = "CtrlSubmitBidBond";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "保证金上传";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CtrlSubmitBidBond_FormClosing);
            this.Load += new System.EventHandler(this.CtrlSubmitBidBond_Load);
            this.Shown += new System.EventHandler(this.CtrlSubmitBidBond_Shown);
            this.SizeChanged += new System.EventHandler(this.CtrlSubmitBidBond_SizeChanged);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCert)).EndInit();
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            this.pnlContent.ResumeLayout(false);
            this.panelEx5.ResumeLayout(false);
            this.pnlTermsTitle.ResumeLayout(false);
            this.pnlTermsTitle.PerformLayout();
            this.pnlProjectListTitle.ResumeLayout(false);
            this.pnlProjectListTitle.PerformLayout();
            this.pnlVoucherInfo.ResumeLayout(false);
            this.pnlVoucherInfo.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.panelEx6.ResumeLayout(false);
            this.panelEx6.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }

}
