/*
 * Lets a user pick one of their saved invoice headers from a paged list and hand it to the caller,
 * and add, edit or delete those headers in an inline editor. RefData starts a background thread
 * that runs InitialList, and the results are shown through FormController.ControlInvoke. The
 * selected row is tracked in _currentInvoice, which btnSureInvoice passes to ChoiceInvoiceEvent.
 * The editor panel pnlInvoiceAUD replaces pnlMain; the two tab handlers set invoiceType and which
 * field panel shows, while updateOrdelete records add or edit mode. lblReply_Click validates
 * through CheckData, copies the active tab's boxes into an InvoiceInfo, saves it and reloads, with
 * many visibility, sizing and enable rules read from Consts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Comm.Controls;
using System.Threading;
using Comm.Library.Log;
using Comm.Controls.VCL;
using WELRITEC.FormBase.Controller;
using System.Collections.Generic;
using System.Linq;
using WELRITEC.BaseModel;
using WELRITEC.BasicAccount.Model;
using WELRITEC.CommonMessage;
using WELRITEC.ProjectManagerCommonInfo.RegexUtility;
using UserInfo = WELRITEC.BaseModel.User.UserInfo;
using WELRITEC.FormBase;
using WELRITEC.InvoiceManager.Common;
using WELRITEC.InvoiceService.Model;
using WELRITEC.InvoiceManager.Controller;
using WELRITEC.FormBase.Controller;
using WELRITEC.FrmMessageBox;
using System.Reflection;
using WELRITEC.InvoiceService.Model;

namespace WELRITEC.InvoiceManager.View
{
    /// <summary>
    /// 选择发票界面
    /// </summary>
    public partial class FrmChoiceInvoice : Form
    {
        /// <summary>
        /// 选定发票
        /// </summary>
        public delegate void DeleChoiceInvoice(InvoiceInfo invoiceInfo);

        /// <summary>
        /// 选定发票后通知调用方
        /// </summary>
        public event DeleChoiceInvoice ChoiceInvoiceEvent;

        /// <summary>
        /// 费用类型（01：招标文件费，按配置只开指定类型的发票）
        /// </summary>
        public string FeeType { get; set; }

        /// <summary>
        /// 列表中选中的发票
        /// </summary>
        private InvoiceInfo _currentInvoice;

        /// <summary>
        /// 编辑状态 00：新增 01：修改
        /// </summary>
        private string updateOrdelete = "00";

        /// <summary>
        /// 发票类型 00：普通发票 01：增值税专用发票
        /// </summary>
        private string invoiceType = "00";

        /// <summary>
        /// The account given to the constructor; InitUser is the only place in this form that reads
        /// it.
        /// </summary>
        private readonly UserInfo _userInfo;
        /// <summary>
        /// 1-based page number sent to GetUserInvoiceList; the paging callbacks overwrite it before
        /// each reload.
        /// </summary>
        private int _pageNo = 1;
        /// <summary>
        /// Rows per page, kept as a string because the list call takes string arguments.
        /// </summary>
        private const string PageSize = "10";

        public FrmChoiceInvoice(UserInfo userInfo)
        {
            InitializeComponent();
            // The address picker is initialised here and again each time the editor opens, so it
            // starts empty.
            ctrlProvincesCities1.Init();
            _userInfo = userInfo;
            // Both paging buttons share one handler: it stores the page the control reports and
            // reloads, so the next fetch asks for that page.
            ctrlPaging1.Prev = ctrlPaging1.Next = page => { _pageNo = page; RefData(); };
            // The first fetch runs on Load rather than in the constructor, so the form is being
            // shown by the time the background fetch updates its controls.
            Load += (sender, e) => RefData();
        }

        /// <summary>
        /// 记下当前用户（发票服务的账户）
        /// </summary>
        public void InitUser()
        {
            // Writes into static Consts state, so the account is seen by every later reader of
            // Consts.userInfo, not just this form.
            Consts.userInfo = _userInfo;
        }

        /// <summary>
        /// 取当前页的发票列表（后台线程），再在界面线程显示
        /// </summary>
        private void InitialList()
        {
            // pageInfo and lInfo are filled by reference: pageInfo drives the paging control and
            // lInfo carries the service's text when no list comes back.
            PageInfo pageInfo = new PageInfo();
            string lInfo = "";
            // Runs on the worker thread started by RefData, so this blocking service call does not
            // freeze the window.
            List<InvoiceInfo> list = InvoiceController.Instance.GetUserInvoiceList("", _pageNo.ToString(), PageSize, "", ref pageInfo, ref lInfo);
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                // The selection is dropped because the rows are replaced; without this, choosing
                // or deleting could act on a record no longer shown.
                _currentInvoice = null;
                // A null list shows an empty grid instead of passing null to SetObjects.
                olvInvoiceList.SetObjects(list ?? new List<InvoiceInfo>());
                ctrlPaging1.Init(pageInfo);
                // The message appears only when no list came back and the service supplied text;
                // an empty but returned page shows nothing.
                if (list == null && !string.IsNullOrEmpty(lInfo))
                {
                    FrmMessage.ShowModal(lInfo);
                }
            }));
        }

        private void olvInvoiceList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedObject is null when nothing is selected and the as-cast yields null for any
            // other object, so _currentInvoice is either an InvoiceInfo or null.
            _currentInvoice = olvInvoiceList.SelectedObject as InvoiceInfo;
        }

        /// <summary>
        /// 把选中的发票交给调用方并关闭
        /// </summary>
        private void btnSureInvoice()
        {
            // Guards the event so subscribers never receive null.
            if (_currentInvoice == null)
            {
                FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("choiceSureInvoice", "请选择发票。"));
                return;
            }
            // Subscribers run before the form closes; with no subscriber, only the OK result
            // reports that a choice was made.
            ChoiceInvoiceEvent?.Invoke(_currentInvoice);
            // A ShowDialog caller sees OK; Close then ends the form also when it was shown
            // modelessly.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void lblAdd_Click(object sender, EventArgs e)
        {
            // "00" makes lblReply_Click create a new record, since it copies InvoiceId only in
            // mode "01".
            updateOrdelete = "00";
            // Clears the fields of both tabs and the receiver section, so values from a previous
            // edit cannot be saved into the new record.
            foreach (TextBox tbx in new[] { tbxEnterpriseName, tbxInvoiceNumber, tbxBusinessAddress, tbxRegisteredTelephone, tbxBank, tbxBankAccount,
                tbxEnterpriseName2, tbxInvoiceNumber2, tbxBusinessAddress2, tbxRegisteredTelephone2, tbxBank2, tbxBankAccount2, tbxContact, tbxPhone, tbxEmail })
            {
                tbx.Text = "";
            }
            ctrlProvincesCities1.Init();
            pnlMain.Visible = false;
            pnlInvoiceAUD.Visible = true;
            // The ordinary tab opens when ordinary invoices are required or special VAT invoices
            // are switched off, otherwise the special tab. The tab handler runs after the
            // clearing, so its auto-load can refill the special-invoice company fields.
            if (Consts.Instance.NeedCommercialInvoice() || !Consts.Instance.GetAppSettingsVATSpecial())
            {
                lblCommercialInvoice_Click(lblCommercialInvoice, EventArgs.Empty);
            }
            else
            {
                lblSpecialInvoice_Click(lblSpecialInvoice, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Returns to the list without saving; field contents remain until lblAdd clears them or
        /// lblUpdate overwrites them.
        /// </summary>
        private void lblCencel_Click(object sender, EventArgs e)
        {
            pnlInvoiceAUD.Visible = false;
            pnlMain.Visible = true;
        }

        /// <summary>
        /// 检查正在编辑的发票；不通过时提示原因并返回 false
        /// </summary>
        private bool CheckData()
        {
            // Validation targets the active tab: "01" reads the special-invoice boxes, anything
            // else the ordinary ones ending in 2.
            bool special = invoiceType == "01";
            TextBox name = special ? tbxEnterpriseName : tbxEnterpriseName2;
            TextBox taxNo = special ? tbxInvoiceNumber : tbxInvoiceNumber2;
            string message = null;
            // Checks run in order and the first failing one supplies the only message, e.g. with
            // name and tax number both empty only the name message appears.
            if (name.Text.Trim() == "")
            {
                message = Consts.GetLangHelperInstance().GetValueByKey("enterpriseNameEmpty", "单位名称不能为空。");
            }
            else if (taxNo.Text.Trim() == "")
            {
                message = Consts.GetLangHelperInstance().GetValueByKey("invoiceNumberEmpty", "纳税人识别号不能为空。");
            }
            else if (special && new[] { tbxBusinessAddress, tbxRegisteredTelephone, tbxBank, tbxBankAccount }.Any(t => t.Text.Trim() == ""))
            {
                message = Consts.GetLangHelperInstance().GetValueByKey("specialInvoiceEmpty", "增值税专用发票的注册地址、注册电话、开户银行和银行账号不能为空。");
            }
            else if (Consts.Instance.IsCheckInvoiceNumber() && !CheckInvoiceNumberLength(taxNo, Consts.Instance.InvoiceNumberLengthControl(), out message))
            {
            }
            else if (Consts.Instance.IsCheckInvoiceNumber() && !string.IsNullOrEmpty(Consts.Instance.InvoiceNumberRegular())
                && !System.Text.RegularExpressions.Regex.IsMatch(taxNo.Text.Trim(), Consts.Instance.InvoiceNumberRegular()))
            {
                // Both tax-number checks apply only while IsCheckInvoiceNumber is on; the length
                // check fills message through its out parameter, which is why its branch has an
                // empty body, and the pattern check is skipped when no pattern is configured.
                message = Consts.GetLangHelperInstance().GetValueByKey("invoiceNumberFormat", "纳税人识别号格式不正确。");
            }
            else if (Consts.Instance.IsCheckTakerMustFillIn() && (tbxContact.Text.Trim() == "" || tbxPhone.Text.Trim() == ""))
            {
                // Receiver name and phone are required only when IsCheckTakerMustFillIn is on.
                message = Consts.GetLangHelperInstance().GetValueByKey("takerEmpty", "收票人和联系电话不能为空。");
            }
            else if (Consts.Instance.IsCheckTakerFormat() && tbxPhone.Text.Trim() != "" && !RgxPhoneNumber.TelAndPhoneNumber(tbxPhone.Text.Trim()))
            {
                // The format checks skip empty values, so a blank phone or email passes when it is
                // not required.
                message = Consts.GetLangHelperInstance().GetValueByKey("takerPhoneFormat", "联系电话格式不正确。");
            }
            else if (Consts.Instance.IsCheckTakerFormat() && tbxEmail.Text.Trim() != "" && !RgxEmail.IsMatchEmail(tbxEmail.Text.Trim()))
            {
                message = Consts.GetLangHelperInstance().GetValueByKey("takerEmailFormat", "电子邮箱格式不正确。");
            }
            if (message == null)
            {
                // Once the field checks pass, the address picker's own check decides, but only
                // while the receiver panel is visible; the tab handlers hide that panel for
                // ordinary invoices under IsNeedNotPayeeInformation.
                return !pnlTicketInfo.Visible || ctrlProvincesCities1.CheckData();
            }
            // The reason is shown here, so callers such as lblReply_Click just stop on false.
            FrmMessage.ShowModal(message);
            return false;
        }

        /// <summary>
        /// 用平台上的单位信息填写增值税专用发票的单位名称、税号和开户行
        /// </summary>
        private void AutoLoadInvoiceData()
        {
            MessageInfo messageInfo = new MessageInfo();
            // Fetches the organisation's account record through the invoice controller;
            // messageInfo is filled by reference.
            WELRITEC.BasicAccount.Model.BasicAccount account = InvoiceController.Instance.GetAutoInvioceInfo(ref messageInfo);
            // A null account leaves the fields untouched, so the user can still type them where
            // they are enabled.
            if (account == null)
            {
                return;
            }
            // Only the special-invoice boxes are filled, even when called from the ordinary tab
            // handler; address and telephone are left to the user.
            tbxEnterpriseName.Text = account.OrgName;
            tbxInvoiceNumber.Text = account.OrgCode;
            tbxBank.Text = account.BankDeposit;
            tbxBankAccount.Text = account.BankAccount;
        }

        private void lblUpdate_Click(object sender, EventArgs e)
        {
            //修改发票信息
            if (olvInvoiceList.SelectedItem != null)
            {
                // With IsIndependentAddForm the edit happens in a separate FrmAddInvoice dialog
                // seeded with _currentInvoice, and the list reloads only if that dialog returns
                // OK.
                if (Consts.Instance.IsIndependentAddForm())
                {
                    FrmAddInvoice frmAddInvoice = new FrmAddInvoice("00");
                    frmAddInvoice.initData(_currentInvoice);
                    DialogResult dr = frmAddInvoice.ShowDialog();
                    if (dr == DialogResult.OK)
                    {
                        //成功以后刷新界面
                        RefData();
                    }
                }
                else
                {
                    // "01" makes lblReply_Click reuse the selected record's InvoiceId, so saving
                    // updates it instead of adding one.
                    updateOrdelete = "01";
                    // Equal minimum and maximum sizes fix the window at 700×580 while editing.
                    MaximumSize = new Size(700, 580);
                    MinimumSize = new Size(700, 580);
                    Size = new Size(700, 580);
                    // Without ordinary invoices only the special tab is shown and centred; without
                    // special VAT invoices only the ordinary tab; when both are allowed the
                    // record's own InvoiceType picks the tab.
                    if (!Consts.Instance.NeedCommercialInvoice())
                    {
                        pnlCommercialInvoice.Visible = false;
                        // Centring uses integer division: a 400-pixel background and a 127-pixel
                        // tab give X = (400 − 127) / 2 = 136.
                        pnlSpecialInvoice.Location = new Point((pnlTitleGroupBackground.Width - pnlSpecialInvoice.Width) / 2, pnlSpecialInvoice.Location.Y);
                        lblSpecialInvoice_Click(lblSpecialInvoice, new EventArgs());
                    }
                    else if (!Consts.Instance.GetAppSettingsVATSpecial())
                    {
                        pnlSpecialInvoice.Visible = false;
                        pnlCommercialInvoice.Location = new Point((pnlTitleGroupBackground.Width - pnlCommercialInvoice.Width) / 2, pnlCommercialInvoice.Location.Y);
                        lblCommercialInvoice_Click(lblCommercialInvoice, new EventArgs());
                    }
                    else
                    {
                        if (_currentInvoice.InvoiceType == "01")
                        {
                            lblSpecialInvoice_Click(lblSpecialInvoice, new EventArgs());
                        }
                        else
                        {
                            lblCommercialInvoice_Click(lblCommercialInvoice, new EventArgs());
                        }
                    }
                    pnlInvoiceAUD.Visible = true;
                    pnlMain.Visible = false;
                    // The special and the ordinary boxes both get the record's values, so
                    // switching tabs during the edit keeps the data, and whichever tab is saved
                    // sends it back.
                    tbxEnterpriseName.Text = _currentInvoice.DepartName;
                    tbxBusinessAddress.Text = _currentInvoice.TaxPayerAddr;
                    tbxInvoiceNumber.Text = _currentInvoice.TaxNo;
                    tbxRegisteredTelephone.Text = _currentInvoice.TaxPayerTel;
                    tbxBank.Text = _currentInvoice.BankName;
                    tbxBankAccount.Text = _currentInvoice.BankAccount;
                    tbxEnterpriseName2.Text = _currentInvoice.DepartName;
                    tbxInvoiceNumber2.Text = _currentInvoice.TaxNo;
                    tbxEmail.Text = _currentInvoice.ConsigneeEmail;
                    // The picker is reset before the stored address is applied, so nothing from a
                    // previous edit remains.
                    ctrlProvincesCities1.Init();
                    ctrlProvincesCities1.SetAddressValue(_currentInvoice.ConsigneeAddress);
                    tbxContact.Text = _currentInvoice.ConsigneeName;
                    tbxPhone.Text = _currentInvoice.ConsigneeMobilenum;
                    tbxEnterpriseName2.Text = _currentInvoice.DepartName;
                    tbxBusinessAddress2.Text = _currentInvoice.TaxPayerAddr;
                    tbxInvoiceNumber2.Text = _currentInvoice.TaxNo;
                    tbxRegisteredTelephone2.Text = _currentInvoice.TaxPayerTel;
                    tbxBank2.Text = _currentInvoice.BankName;
                    tbxBankAccount2.Text = _currentInvoice.BankAccount;
                    // Only the value "01" makes the special-invoice company fields editable; any
                    // other value, null included, locks them.
                    if (Consts.Instance.IsInvoiceInfoCanEdit() != "01")
                    {
                        tbxEnterpriseName.Enabled = false;
                        tbxInvoiceNumber.Enabled = false;
                        tbxBank.Enabled = false;
                        tbxBankAccount.Enabled = false;
                        tbxBusinessAddress.Enabled = false;
                        tbxRegisteredTelephone.Enabled = false;
                    }
                    else
                    {
                        tbxEnterpriseName.Enabled = true;
                        tbxInvoiceNumber.Enabled = true;
                        tbxBank.Enabled = true;
                        tbxBankAccount.Enabled = true;
                        tbxBusinessAddress.Enabled = true;
                        tbxRegisteredTelephone.Enabled = true;
                    }
                }
            }
            else
            {
                string message = Consts.GetLangHelperInstance().GetValueByKey("choiceChangeInvoice", "请选择您要修改的发票。");
                FrmMessage.ShowModal(message);
            }
        }


        private void lblDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (olvInvoiceList.SelectedItem != null)
                {
                    string mes = Consts.GetLangHelperInstance().GetValueByKey("deleteInvoice", "确定删除吗？");
                    // Any result other than OK, including closing the box, leaves the record in
                    // place.
                    DialogResult result = MessageBox.Show(mes, "消息", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (result == DialogResult.OK)
                    {
                        if (_currentInvoice != null)
                        {
                            string exMessage = "";
                            // Deletion is by InvoiceId; exMessage receives the service text that
                            // is shown on failure.
                            bool reuslt = InvoiceController.Instance.DeleteInvoiceInfo(_currentInvoice.InvoiceId, ref exMessage);
                            if (reuslt)
                            {
                                // hasInit on the paging control is cleared after a successful
                                // change, here and in lblReply_Click, before the list is fetched
                                // again.
                                ctrlPaging1.hasInit = false;
                                string mesOK = Consts.GetLangHelperInstance().GetValueByKey("deleteInvoiceOK", "删除成功!");
                                FrmMessage.Show(mesOK);
                            }
                            else
                            {
                                MessageBox.Show(this, exMessage, "消息");
                            }
                            // On success or failure the editor panel is closed and the list
                            // reloads, which also clears _currentInvoice.
                            lblCencel_Click(lblCencel, new EventArgs());
                            RefData();
                        }
                    }
                }
                else
                {
                    string mes = Consts.GetLangHelperInstance().GetValueByKey("choiceInvoice", "请选择您要删除的发票");
                    FrmMessage.ShowModal(mes);
                }
            }
            catch (Exception ex)
            {
                // An exception from the confirmation, the service call or starting the reload
                // lands here; the user sees only the generic text and the details go to the log.
                string mes = Consts.GetLangHelperInstance().GetValueByKey("deleteInvoiceFail", "删除失败!");
                MessageBox.Show(this, mes, "消息");
                LogHelper.WriteLog("删除发票失败" + ex.Message, ex);
            }
        }
        private void RefData()
        {
            // Each call starts a new background thread running InitialList; IsBackground keeps it
            // from holding the process open after the window closes. Calls close together run in
            // parallel, and the last to finish decides what the list shows.
            Thread thread = new Thread(new ThreadStart(InitialList));
            thread.IsBackground = true;
            thread.Start();
        }

        private void lblChoose_Click(object sender, EventArgs e)
        {
            btnSureInvoice();
        }

        private void lblCommercialInvoice_Click(object sender, EventArgs e)
        {
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                // The selected tab is drawn bold at 14 pixels with its marker panel pnlExB1 shown;
                // the other tab is drawn regular with its marker hidden.
                lblCommercialInvoice.Font = new Font(lblCommercialInvoice.Font.FontFamily, 14, FontStyle.Bold, GraphicsUnit.Pixel);
                lblCommercialInvoice.ForeColor = Color.FromArgb(18, 67, 133);
                pnlExB1.Visible = true;
                pnlExB1.BringToFront();

                lblSpecialInvoice.Font = new Font(lblSpecialInvoice.Font.FontFamily, 14, FontStyle.Regular, GraphicsUnit.Pixel);
                lblSpecialInvoice.ForeColor = Color.FromArgb(18, 67, 133);
                pnlExB2.Visible = false;
                pnlExB2.BringToFront();

                // "00" is what CheckData and lblReply_Click read to use the ordinary boxes ending
                // in 2.
                invoiceType = "00";
                pnlInvoiceInfo.Visible = false;
                pnlTicketInfo.Visible = true;
                pnlInvoiceInfo2.Visible = true;
                // With invoiceType just set to "00", this setting hides the receiver panel and
                // fixes the form at 700×368, and CheckData then skips the address check.
                if (Consts.Instance.IsNeedNotPayeeInformation())
                {
                    if (invoiceType == "00")
                    {
                        pnlTicketInfo.Visible = false;
                        MinimumSize = new Size(700, 368);
                        MaximumSize = new Size(700, 368);
                        Size = new Size(700, 368);
                    }
                    else
                    {
                        MinimumSize = new Size(700, 650);
                        MaximumSize = new Size(700, 650);
                        Size = new Size(700, 580);
                        pnlTicketInfo.Visible = true;
                    }
                }
                // Auto-load locks and fills the special-invoice boxes even though this tab shows
                // the ordinary panel; those values are used if the user switches to the special
                // tab.
                if (Consts.Instance.IsAutoLoadInvoiceInfo() == "01")
                {
                    tbxEnterpriseName.Enabled = false;
                    tbxInvoiceNumber.Enabled = false;
                    tbxBank.Enabled = false;
                    tbxBankAccount.Enabled = false;
                    AutoLoadInvoiceData();
                }
                // Locks the six ordinary fields; this handler does not fill them, so they keep
                // what lblAdd or lblUpdate put there.
                if (Consts.Instance.IsCommercialnvoiceAotoFillIn() == "01")
                {
                    tbxEnterpriseName2.Enabled = false;
                    tbxInvoiceNumber2.Enabled = false;
                    tbxBank2.Enabled = false;
                    tbxBankAccount2.Enabled = false;
                    tbxRegisteredTelephone2.Enabled = false;
                    tbxBusinessAddress2.Enabled = false;
                }
                // For fee type "01", a bid-document type of "00" hides the special tab and centres
                // the ordinary tab alone.
                if (FeeType == "01")
                {
                    if (Consts.Instance.LoadBidDocumentInvoiceType())
                    {
                        if (Consts.Instance.BidDocumentInvoiceType == "00")
                        {
                            pnlSpecialInvoice.Visible = false;
                            pnlCommercialInvoice.Location = new Point((pnlTitleGroupBackground.Width - pnlCommercialInvoice.Width) / 2, pnlCommercialInvoice.Location.Y);
                        }
                    }
                }
            
            }));

        }

        private void lblSpecialInvoice_Click(object sender, EventArgs e)
        {
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                lblSpecialInvoice.Font = new Font(lblReply.Font.FontFamily, 14, FontStyle.Bold, GraphicsUnit.Pixel);
                lblSpecialInvoice.ForeColor = Color.FromArgb(18, 67, 133);
                pnlExB2.Visible = true;
                pnlExB2.BringToFront();

                lblCommercialInvoice.Font = new Font(lblCommercialInvoice.Font.FontFamily, 14, FontStyle.Regular, GraphicsUnit.Pixel);
                lblCommercialInvoice.ForeColor = Color.FromArgb(18, 67, 133);
                pnlExB1.Visible = false;
                pnlExB1.BringToFront();

                // "01" switches CheckData and lblReply_Click to the special-invoice boxes.
                invoiceType = "01";
                pnlInvoiceInfo2.Visible = false;
                pnlInvoiceInfo.Visible = true;
                pnlTicketInfo.Visible = true;
                // For special invoices this setting keeps the receiver panel and bounds the form
                // at 700×580, but unlike the ordinary tab it does not set Size.
                if (Consts.Instance.IsNeedNotPayeeInformation())
                {
                    if (invoiceType == "00")
                    {
                        pnlTicketInfo.Visible = false;
                        MinimumSize = new Size(700, 368);
                        MaximumSize = new Size(700, 368);
                    }
                    else
                    {
                        MinimumSize = new Size(700, 580);
                        MaximumSize = new Size(700, 580);
                        pnlTicketInfo.Visible = true;
                    }
                }
                // Auto-load runs again on every tab switch, so it overwrites any edits in the four
                // special-invoice company fields.
                if (Consts.Instance.IsAutoLoadInvoiceInfo() == "01")
                {
                    tbxEnterpriseName.Enabled = false;
                    tbxInvoiceNumber.Enabled = false;
                    tbxBank.Enabled = false;
                    tbxBankAccount.Enabled = false;
                    AutoLoadInvoiceData();
                }
                if (Consts.Instance.IsCommercialnvoiceAotoFillIn() == "01")
                {
                    tbxEnterpriseName2.Enabled = false;
                    tbxInvoiceNumber2.Enabled = false;
                    tbxBank2.Enabled = false;
                    tbxBankAccount2.Enabled = false;
                    tbxRegisteredTelephone2.Enabled = false;
                    tbxBusinessAddress2.Enabled = false;
                }
                if (FeeType == "01")
                {
                    // With fee type "01" and bid-document type "00", the special tab is hidden
                    // here, and the ordinary tab is centred alone and selected.
                    if (Consts.Instance.LoadBidDocumentInvoiceType())
                    {
                        if (Consts.Instance.BidDocumentInvoiceType == "00")
                        {
                            pnlSpecialInvoice.Visible = false;
                            pnlCommercialInvoice.Location = new Point((pnlTitleGroupBackground.Width - pnlCommercialInvoice.Width) / 2, pnlCommercialInvoice.Location.Y);
                            lblCommercialInvoice_Click(lblCommercialInvoice, new EventArgs());
                        }
                    }
                }
            }));
        }

        private void pnlTitleGroupBackground_SizeChanged(object sender, EventArgs e)
        {
            // With IsNeedValueAddedTaxInvoice the ordinary tab is set to 127 pixels, centred alone
            // and selected, so every resize of the background reselects the ordinary tab.
            if (Consts.Instance.IsNeedValueAddedTaxInvoice())
            {
                pnlCommercialInvoice.Width = 127;
                pnlCommercialInvoice.Location = new Point((pnlTitleGroupBackground.Size.Width - pnlCommercialInvoice.Size.Width) / 2, pnlCommercialInvoice.Location.Y);
                lblCommercialInvoice_Click(lblCommercialInvoice, new EventArgs());
            }
            else
            {
                // Centres the pair as one block with an 8-pixel gap: background 400 and two
                // 127-pixel tabs give (400 − 127 − 127 − 8) / 2 = 69.
                pnlCommercialInvoice.Location = new Point((pnlTitleGroupBackground.Size.Width - pnlCommercialInvoice.Size.Width - pnlSpecialInvoice.Size.Width - 8) / 2, pnlCommercialInvoice.Location.Y);
            }
            // The special tab follows the ordinary one in the pair layout, e.g. 69 + 127 + 8 =
            // 204, and takes the ordinary tab's Y.
            pnlSpecialInvoice.Location = new Point((pnlTitleGroupBackground.Size.Width - pnlCommercialInvoice.Size.Width - pnlSpecialInvoice.Size.Width - 8) / 2 + pnlCommercialInvoice.Size.Width + 8, pnlCommercialInvoice.Location.Y);
        }
        /// <summary>
        /// 这些按钮有时需要居中，这样当lbl位置改变以后就无法居中了，所以在此处调整居中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panelEx9_SizeChanged(object sender, EventArgs e)
        {
            // Same pair centring for the two buttons: panel 300 and widths 80 give X = (300 − 80 −
            // 80 − 8) / 2 = 66, and the cancel button lands at 66 + 80 + 8 = 154.
            lblReply.Location = new Point((panelEx9.Size.Width - lblReply.Size.Width - lblCencel.Size.Width - 8) / 2, lblReply.Location.Y);
            lblCencel.Location = new Point(lblReply.Location.X + lblReply.Width + 8, lblCencel.Location.Y);
        }

        private void lblReply_Click(object sender, EventArgs e)
        {
            // CheckData has already shown the reason on failure.
            if (!CheckData())
            {
                return;
            }
            InvoiceInfo invoiceInfo = new InvoiceInfo();
            // The active tab decides which company boxes feed the record; receiver name, phone,
            // email and address come from the shared section in both cases.
            if (invoiceType == "00")
            {
                invoiceInfo.DepartName = tbxEnterpriseName2.Text.Trim();
                invoiceInfo.TaxNo = tbxInvoiceNumber2.Text.Trim();
                invoiceInfo.ConsigneeMobilenum = tbxPhone.Text.Trim();
                invoiceInfo.ConsigneeEmail = tbxEmail.Text.Trim();
                invoiceInfo.TaxPayerAddr = tbxBusinessAddress2.Text.Trim();
                invoiceInfo.TaxPayerTel = tbxRegisteredTelephone2.Text.Trim();
                invoiceInfo.BankName = tbxBank2.Text.Trim();
                invoiceInfo.BankAccount = tbxBankAccount2.Text.Trim();
                invoiceInfo.ConsigneeName = tbxContact.Text.Trim();
                invoiceInfo.ConsigneeAddress = ctrlProvincesCities1.GetAddressValue();
            }
            else
            {
                invoiceInfo.DepartName = tbxEnterpriseName.Text.Trim();
                invoiceInfo.TaxNo = tbxInvoiceNumber.Text.Trim();
                invoiceInfo.ConsigneeMobilenum = tbxPhone.Text.Trim();
                invoiceInfo.ConsigneeEmail = tbxEmail.Text.Trim();
                invoiceInfo.TaxPayerAddr = tbxBusinessAddress.Text.Trim();
                invoiceInfo.TaxPayerTel = tbxRegisteredTelephone.Text.Trim();
                invoiceInfo.BankName = tbxBank.Text.Trim();
                invoiceInfo.BankAccount = tbxBankAccount.Text.Trim();
                invoiceInfo.ConsigneeName = tbxContact.Text.Trim();
                invoiceInfo.ConsigneeAddress = ctrlProvincesCities1.GetAddressValue();
            }
            invoiceInfo.InvoiceType = invoiceType.Trim();
            if (updateOrdelete == "01")
            {
                // Only edit mode carries the selected record's id; in add mode InvoiceId is left
                // unset.
                invoiceInfo.InvoiceId = _currentInvoice.InvoiceId;
            }
            string exMessage = "";
            bool result = InvoiceController.Instance.AddOrUpdateInvoiceInfo(invoiceInfo, ref exMessage);
            if (result)
            {
                ctrlPaging1.hasInit = false;
                if (updateOrdelete == "00")
                {
                    string mesOK = Consts.GetLangHelperInstance().GetValueByKey("saveInvoiceOK", "保存成功");
                    FrmMessage.ShowModal(mesOK);
                }
                else
                {
                    string mesOK = Consts.GetLangHelperInstance().GetValueByKey("changeInvoiceOK", "修改成功");
                    FrmMessage.ShowModal(mesOK);
                }
            }
            else
            {
                string mesOk = Consts.GetLangHelperInstance().GetValueByKey("saveInvoiceFail", "保存失败!");
                // The service text is appended straight after the localised failure prefix.
                FrmMessage.ShowModal(mesOk + exMessage);
            }
            // Both outcomes close the editor and reload the list.
            lblCencel_Click(lblCencel, new EventArgs());
            RefData();
        }
        /// <summary>
        /// 检验发票号的长度
        /// </summary>
        /// <param name="ckTxtbox"></param>
        /// <returns></returns>
        private bool CheckInvoiceNumberLength(TextBox ckTxtbox, string Controledlength, out string msg)
        {
            try
            {
                // The setting holds two lengths as "a|b" in either order; after parsing and the
                // optional swap, MaxInvoiceNumberLength holds the smaller and
                // MinInvoiceNumberLength the larger.
                string[] controlLengthString = Controledlength.Split(new char[] { '|' });
                int MinInvoiceNumberLength, MaxInvoiceNumberLength, IntTemp;
                // A part that is not a number returns the configuration message; a setting without
                // '|' throws on index 1 and lands in the catch, which returns the exception text.
                if (int.TryParse(controlLengthString[0], out MaxInvoiceNumberLength) && int.TryParse(controlLengthString[1], out MinInvoiceNumberLength))
                {
                    // Trace of "20|15": Max = 20 and Min = 15; 15 > 20 is false, so they swap to
                    // Max = 15 and Min = 20. For "15|20" the values stay as parsed.
                    if (MinInvoiceNumberLength > MaxInvoiceNumberLength)
                    { }
                    else
                    {
                        IntTemp = MaxInvoiceNumberLength;
                        MaxInvoiceNumberLength = MinInvoiceNumberLength;
                        MinInvoiceNumberLength = IntTemp;
                    }
                }
                else
                {
                    string mes6 = Consts.GetLangHelperInstance().GetValueByKey("InvoiceLengthCheckError", "录入长度校验错误（配置文件丢失）");
                    msg = mes6;
                    return false;
                }
                // Both bounds are inclusive: with 15 and 20, lengths 15 through 20 pass.
                // TextLength counts the box text as typed, without trimming.
                if (ckTxtbox.TextLength >= MaxInvoiceNumberLength && ckTxtbox.TextLength <= MinInvoiceNumberLength)
                {
                    msg = "";
                    return true;
                }
                else
                {
                    string mes1 = Consts.GetLangHelperInstance().GetValueByKey("InvoiceLengthLimit1", "长度应介于");
                    string mes2 = Consts.GetLangHelperInstance().GetValueByKey("InvoiceLengthLimit2", "之间。");
                    // The message lists the lower bound first, e.g. 长度应介于15-20之间。
                    msg = mes1 + MaxInvoiceNumberLength + "-" + MinInvoiceNumberLength + mes2;
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any other exception also fails the check, with its text used as the shown
                // reason.
                msg = ex.Message;
                LogHelper.WriteLog("转换长度出现错误", ex);
                return false;
            }
        }
    }
}
