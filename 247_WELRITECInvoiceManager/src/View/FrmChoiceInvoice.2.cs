/*
 * Shows a page of invoice records from an InvoiceController in a list and edits one record in
 * either a VAT layout (pnlInvoiceInfo) or a plain layout (pnlInvoiceInfo2), plus a shared
 * recipient section. The shared state is _InvoiceController.CurrentInvoice, which most methods
 * replace or rewrite. Selecting a row makes it current and switches to ReadOnly, and
 * DataBindCurrentInvoice pushes it into the text boxes. Switching tabs or confirming copies the
 * boxes back through CurrentInvoiceToWindow. DataVerification gates the confirm step, after which
 * the record goes to the list and to the controller and the form closes. The Mode setter and
 * Manage decide which panels and toolbar labels are visible.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.CommonService.Log;
using WELRITEC.InvoiceManager.Controller;
using WELRITEC.FormBase.Helper;
using WELRITEC.CommonService.Service;
using WELRITEC.FormBase.Helper.Enum;
using WELRITEC.Internationalized;
using WELRITEC.FormBase.Controls;
using WELRITEC.InvoiceManager.Model;
using WELRITEC.UserService.Core;
using WELRITEC.BasicAccount.Model;
using WELRITEC.FormBase.Helper.Model;
using WELRITEC.FormBase;
using WELRITEC.Membership.Code;

namespace WELRITEC.InvoiceManager.View
{
    public partial class FrmChoiceInvoice : Form
    {
        #region 属性

        /// <summary>
        /// 发票管理窗体业务控制器
        /// </summary>
        private readonly InvoiceController _InvoiceController;
        /// <summary>
        /// 当前选择的发票
        /// </summary>
        public InvoiceM SelectedInvoice { get; set; }
        #endregion
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="invoiceController">发票业务控制器</param>
        public FrmChoiceInvoice(InvoiceController invoiceController)
        {
            // Controls must exist before any of the member setup below touches them.
            InitializeComponent();
            // The controller is held for the form's lifetime; its CurrentInvoice, InvoiceList and
            // InvoiceCount are read and replaced throughout.
            _InvoiceController = invoiceController;

            // 设置列表列名
            InitListColumn();

            // Both paging events do the same full reload of the current page from the controller.
            ctrlPaging1.PageSizeChanged += ctrlPaging_PageSizeChanged;
            ctrlPaging1.PageIndexChanged += ctrlPaging_PageIndexChanged;
        }

        #endregion
        // 点击确认按钮
        private void lblChoose_Click(object sender, EventArgs e)
        {
            // The confirm label does not pick the selected row; it opens a blank Add entry through
            // jumpAdd.
            jumpAdd();
        }

        /// <summary>
        /// Cancel returns DialogResult.No, which is different from closing through picClose or
        /// lblReply.
        /// </summary>
        private void lblCencel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        /// <summary>
        /// Saves the edited entry: it validates, copies the form into CurrentInvoice, updates the
        /// list, hands the record to the controller, then closes.
        /// </summary>
        private void lblReply_Click(object sender, EventArgs e)
        {
            // Validation shows its own message box and focuses the offending field, so a failure
            // here just stops.
            if (!DataVerification())
            {
                return;
            }
            // Without this copy, CurrentInvoice would still hold the values it had when it was
            // last bound, not what the user typed.
            CurrentInvoiceToWindow();
            // Replacing RowObject keeps the edited row in place; the selected index must be valid,
            // or the add branch runs instead.
            if (this.Mode == Controller.Mode.Update && olvInvoiceList.SelectedIndex >= 0)
            {
                olvInvoiceList.GetItem(olvInvoiceList.SelectedIndex).RowObject = _InvoiceController.CurrentInvoice;
            }
            // The entry is added as a new row when no existing row is being edited.
            else
            {
                olvInvoiceList.AddObject(_InvoiceController.CurrentInvoice);
            }
            // The caller reads the chosen record from SelectedInvoice because DialogResult is left
            // unset here, so a modal caller sees Cancel, as with the close icon.
            SelectedInvoice = _InvoiceController.CurrentInvoice;
            // The controller's Add is called in both Add and Update mode.
            _InvoiceController.Add(_InvoiceController.CurrentInvoice);

            this.Close();
        }
        /// <summary>
        /// Centres the confirm and cancel buttons around the panel's midpoint with a 20px gap; for
        /// example, width 972 puts reply at 486-100-10=376 and cancel at 496.
        /// </summary>
        private void panelEx9_SizeChanged(object sender, EventArgs e)
        {
            this.lblReply.Location = new Point((this.panelEx9.Width / 2) - this.lblReply.Width - 10, this.lblReply.Location.Y);
            this.lblCencel.Location = new Point((this.panelEx9.Width / 2) + 10, this.lblCencel.Location.Y);
        }
        /// <summary>
        /// 数据验证
        /// </summary>
        private bool DataVerification()
        {
            // The layout is chosen by lblChoose.Text, which ResizePanelInvoicContent sets to this
            // value for the Special type. VAT entries need all six company fields; plain entries
            // need only the name in tbxEnterpriseName2.
            if (lblChoose.Text == "增值税发票")
            {
                if (this.tbxEnterpriseName.Text.Trim() == "")
                {
                    this.tbxEnterpriseName.Focus();
                    new FrmMessageBox(I18N.GetString("企业名称不能为空")).ShowDialog();
                    return false;
                }
                if (this.tbxBusinessAddress.Text.Trim() == "")
                {
                    this.tbxBusinessAddress.Focus();
                    new FrmMessageBox(I18N.GetString("单位地址不能为空")).ShowDialog();
                    return false;
                }
                if (this.tbxRegisteredTelephone.Text.Trim() == "")
                {
                    this.tbxRegisteredTelephone.Focus();
                    new FrmMessageBox(I18N.GetString("注册电话不能为空")).ShowDialog();
                    return false;
                }
                if (this.tbxInvoiceNumber.Text.Trim() == "")
                {
                    this.tbxInvoiceNumber.Focus();
                    new FrmMessageBox(I18N.GetString("发票号不能为空")).ShowDialog();
                    return false;
                }
                if (this.tbxBank.Text.Trim() == "")
                {
                    this.tbxBank.Focus();
                    new FrmMessageBox(I18N.GetString("开户银行不能为空")).ShowDialog();
                    return false;
                }
                if (this.tbxBankAccount.Text.Trim() == "")
                {
                    this.tbxBankAccount.Focus();
                    new FrmMessageBox(I18N.GetString("银行账号不能为空")).ShowDialog();
                    return false;
                }
            }
            else if (this.tbxEnterpriseName2.Text.Trim() == "")
            {
                this.tbxEnterpriseName2.Focus();
                new FrmMessageBox(I18N.GetString("企业名称不能为空")).ShowDialog();
                return false;
            }

            // The email check runs for both layouts; IsValidEmail only runs once the trimmed text
            // is non-empty.
            if (this.tbxEmail.Text.Trim() == "")
            {
                this.tbxEmail.Focus();
                new FrmMessageBox(I18N.GetString("收票人邮箱不能为空")).ShowDialog();
                return false;
            }
            else if (!this.tbxEmail.Text.IsValidEmail())
            {
                this.tbxEmail.Focus();
                new FrmMessageBox(I18N.GetString("收票人邮箱格式不正确")).ShowDialog();
                return false;
            }

            // "请选择" is the placeholder entry of the region combo boxes, so a placeholder province
            // counts as no address.
            if (this.ctrlProvincesCities1.ProvinceName == "请选择")
            {
                this.ctrlProvincesCities1.ProvinceNameComboBox.Focus();
                new FrmMessageBox(I18N.GetString("收票人地址不能为空")).ShowDialog();
                return false;
            }
            // A placeholder city is accepted only when the city text equals the province text; any
            // other case is rejected like an empty province.
            if (this.ctrlProvincesCities1.CityName == "请选择")
            {
                //今后如选择省份直辖市，则默认设置的市级地区与省级相同，如上海 市皇冠设置上海
                if (this.ctrlProvincesCities1.CityName31.Length == this.ctrlProvincesCities1.ProvinceName31.Length && this.ctrlProvincesCities1.CityName31 == this.ctrlProvincesCities1.ProvinceName31)
                {
                    //正常，设置直辖市
                }
                else
                {
                    this.ctrlProvincesCities1.ProvinceNameComboBox.Focus();
                    new FrmMessageBox(I18N.GetString("收票人地址不能为空")).ShowDialog();
                    return false;
                }
            }

            // A placeholder county is accepted when the control reports NoCounty for the chosen
            // city.
            if (this.ctrlProvincesCities1.SYS_CountyName == "请选择" && !this.ctrlProvincesCities1.NoCounty)
            {
                this.ctrlProvincesCities1.ProvinceNameComboBox.Focus();
                new FrmMessageBox(I18N.GetString("收票人地址不能为空")).ShowDialog();
                return false;
            }
            else
            {
                // The address is written into CurrentInvoice during validation, before the contact
                // and phone checks, so these values stay on the model even if a later check fails.
                // Convert.ToInt32 turns a null SelectedValue into 0.
                _InvoiceController.CurrentInvoice.ConsigneeProvince = Convert.ToInt32(this.ctrlProvincesCities1.ProvinceNameComboBox.SelectedValue);
                // Placeholder texts are stored as empty strings rather than the literal
                // placeholder.
                _InvoiceController.CurrentInvoice.ConsigneeProvinceText = this.ctrlProvincesCities1.ProvinceName31 == "请选择" ? "" : this.ctrlProvincesCities1.ProvinceName31;
                _InvoiceController.CurrentInvoice.ConsigneeCity = Convert.ToInt32(this.ctrlProvincesCities1.CITYNameComboBox.SelectedValue);
                _InvoiceController.CurrentInvoice.ConsigneeCityText = this.ctrlProvincesCities1.CityName31 == "请选择" ? "" : this.ctrlProvincesCities1.CityName31;
                _InvoiceController.CurrentInvoice.ConsigneeCounty = Convert.ToInt32(this.ctrlProvincesCities1.CountyNameComboBox.SelectedValue);
                _InvoiceController.CurrentInvoice.ConsigneeCountyText = this.ctrlProvincesCities1.CountyNameComboBox.Text == "请选择" ? "" : this.ctrlProvincesCities1.CountyNameComboBox.Text;
            }
            if (this.tbxContact.Text.Trim() == "")
            {
                this.tbxContact.Focus();
                new FrmMessageBox(I18N.GetString("收票人不能为空")).ShowDialog();
                return false;
            }

            if (this.tbxPhone.Text.Trim() == "")
            {
                this.tbxPhone.Focus();
                new FrmMessageBox(I18N.GetString("收票人联系电话不能为空")).ShowDialog();
                return false;
            }

            // Reaching here means every required field for the chosen layout and the recipient
            // section is filled.
            return true;
        }
        private void picClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Shared by every input box: it swallows ASCII and full-width parentheses and '*', and
        /// lets all other keys through.
        /// </summary>
        private void tbx_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '(' || e.KeyChar == ')' || e.KeyChar == '（' || e.KeyChar == '）' || e.KeyChar == '*')
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Load shows the controller's preloaded list, lets Manage set the toolbar and bound
        /// record, then styles lblChoose for the mode.
        /// </summary>
        private void FrmChoiceInvoice_Load(object sender, EventArgs e)
        {
            if(_InvoiceController.InvoiceInfo!=null)
            {
                Invoice  =_InvoiceController.InvoiceInfo;
            }
            Manage();
            SetModeBtn();
            // This runs last, so the form opens on the VAT tab even if Manage switched to the
            // plain tab for a Public record.
            ResizePanelInvoicPrivate();

        }
        /// <summary>
        /// 设置模式按钮
        /// </summary>
        private void SetModeBtn()
        {
            // In ReadOnly mode lblChoose is drawn white-on-white and the filled btnChoose is
            // shown. Both buttons route to lblChoose_Click.
            if (_mode == Controller.Mode.ReadOnly)
            {
                this.lblChoose.BorderColor = Color.White;
                this.lblChoose.ForeColor = ProjectRes.TitleForeColor;
                this.lblChoose.BackColor = Color.White;
                this.btnChoose.Visible = true;
            }
            else
            {
                this.lblChoose.BorderColor = ProjectRes.ControlBackColor;
                this.lblChoose.ForeColor = Color.White;
                this.lblChoose.BackColor = ProjectRes.ControlBackColor;
                this.btnChoose.Visible = false;
            }
        }
        /// <summary>
        /// Places the two tab headers side by side around the centre line; for example, width 1022
        /// puts Special at 511 and Commercial at 511-99-1=411.
        /// </summary>
        private void pnlTitleGroupBackground_SizeChanged(object sender, EventArgs e)
        {
            this.pnlSpecialInvoice.Left = this.pnlTitleGroupBackground.Width / 2;
            this.pnlCommercialInvoice.Left = (this.pnlTitleGroupBackground.Width / 2) - this.pnlCommercialInvoice.Width - 1;

        }

        /// <summary>
        /// 顶部菜单初始化
        /// </summary>
        private void pnlAUDtop_SizeChanged(object sender, EventArgs e)
        {
            // Centres the title and whichever notice labels are visible as one block. With all
            // three at their designed widths (224, 128, 452) and width 1022, the title's left is
            // 511-804/2=109.
            if (this.linkLabPlatName.Visible == true && this.lblMaintainAddress.Visible == true)
            {
                this.lblMessgeTitle.Left = (this.pnlAUDtop.Width / 2) - ((this.lblMessgeTitle.Width + this.linkLabPlatName.Width + this.lblMaintainAddress.Width) / 2);
            }
            else if (this.linkLabPlatName.Visible == true)
            {
                this.lblMessgeTitle.Left = (this.pnlAUDtop.Width / 2) - ((this.lblMessgeTitle.Width + this.linkLabPlatName.Width) / 2);
            }
            else if (this.lblMaintainAddress.Visible == true)
            {
                this.lblMessgeTitle.Left = (this.pnlAUDtop.Width / 2) - ((this.lblMessgeTitle.Width + this.lblMaintainAddress.Width) / 2);
            }
        }

        /// <summary>
        /// Chains the notice labels after the title whenever the title resizes.
        /// </summary>
        private void lblMessgeTitle_SizeChanged(object sender, EventArgs e)
        {
            this.linkLabPlatName.Left = this.lblMessgeTitle.Location.X + this.lblMessgeTitle.Width;
            if (this.linkLabPlatName.Visible == false)
            {
                this.linkLabPlatName.Left = this.lblMessgeTitle.Location.X + this.linkLabPlatName.Width - 10;
            }
            else
            {
                // When the title text mentions maintaining invoice info, the link is hidden and
                // the plain notice label takes its place right after the title.
                if (lblMessgeTitle.Text.Contains("维护发票信息"))
                {
                    this.linkLabPlatName.Visible = false;
                    this.lblMaintainAddress.Left = this.lblMessgeTitle.Location.X + this.lblMessgeTitle.Width;
                    this.lblMaintainAddress.Visible = true;

                }
                else
                {
                    // Otherwise the notice follows the link, so the order is title, link, notice.
                    this.lblMaintainAddress.Left = this.linkLabPlatName.Location.X + this.linkLabPlatName.Width;
                }

            }
        }

        /// <summary>
        /// 设置列表列名
        /// </summary>
        private void InitListColumn()
        {
            // Only the consignee email column is hidden; the other seven are shown.
            colInvoiceTitle.IsVisible = true;
            colInvoiceTypeStr.IsVisible = true;
            colTaxNo.IsVisible = true;
            colConsigneeEmail.IsVisible = false;
            colTaxPayerAddr.IsVisible = true;
            TaxPayerTel.IsVisible = true;
            colbankName.IsVisible = true;
            colBankAccount.IsVisible = true;
        }

        /// <summary>
        /// 隐藏/显示发票面包屑菜单-特殊
        /// </summary>
        private void ResizePanelInvoicPrivate()
        {
            // Selects the VAT tab: its underline shows, its header turns blue and the other turns
            // grey. The shared content switch then also copies the form into CurrentInvoice.
            pnlExB2.Visible = true;
            pnlExB1.Visible = false;
            lblSpecialInvoice.ForeColor = Color.FromArgb(18, 67, 133);
            lblCommercialInvoice.ForeColor = Color.FromArgb(51, 51, 51);
            ResizePanelInvoicContent(Membership.Code.InvoiceSource.Special);
        }

        /// <summary>
        /// 隐藏/显示发票面包屑菜单-普通
        /// </summary>
        private void ResizePanelInvoicPublic()
        {
            // Mirror of ResizePanelInvoicPrivate for the plain tab.
            pnlExB2.Visible = false;
            pnlExB1.Visible = true;
            lblSpecialInvoice.ForeColor = Color.FromArgb(51, 51, 51);
            lblCommercialInvoice.ForeColor = Color.FromArgb(18, 67, 133);
            ResizePanelInvoicContent(Membership.Code.InvoiceSource.Public);
        }

        //根据票据类别切换显示
        private void ResizePanelInvoicContent(Membership.Code.InvoiceSource invoiceSource)
        {
            // Sets which detail panel shows, the lblChoose text that DataVerification branches on,
            // and the record's InvoiceType. Any other InvoiceSource value changes nothing but
            // still reaches the copy below.
            switch (invoiceSource)
            {
                //普通发票
                case Membership.Code.InvoiceSource.Public:

                    this.lblReply.Text = "确定";
                    pnlInvoiceInfo.Visible = false;
                    pnlInvoiceInfo2.Visible = true;

                    lblChoose.Text = "普通发票";
                    _InvoiceController.CurrentInvoice.InvoiceType = Membership.Code.InvoiceSource.Public;
                    break;
                //特殊发票
                case Membership.Code.InvoiceSource.Special:
                    this.lblReply.Text = "确定";
                    pnlInvoiceInfo.Visible = true;
                    pnlInvoiceInfo2.Visible = false;

                    lblChoose.Text = "增值税发票";
                    _InvoiceController.CurrentInvoice.InvoiceType = Membership.Code.InvoiceSource.Special;
                    break;
            }
            // Each tab switch writes the current box contents into CurrentInvoice, so the model
            // always follows the visible form.
            CurrentInvoiceToWindow();
        }

        /// <summary>
        /// 窗体上的信息更新到当前发票信息类
        /// </summary>
        private void CurrentInvoiceToWindow()
        {
            // Both layouts write the same six properties; the VAT box group is written second, so
            // its values are the ones kept.
            _InvoiceController.CurrentInvoice.InvoiceTitle = tbxEnterpriseName2.Text;
            _InvoiceController.CurrentInvoice.TaxNo = tbxInvoiceNumber2.Text;
            _InvoiceController.CurrentInvoice.TaxPayerAddr = tbxBusinessAddress2.Text;
            _InvoiceController.CurrentInvoice.TaxPayerTel = tbxRegisteredTelephone2.Text;
            _InvoiceController.CurrentInvoice.BankName = tbxBank2.Text;
            _InvoiceController.CurrentInvoice.BankAccount = tbxBankAccount2.Text;

            _InvoiceController.CurrentInvoice.InvoiceTitle = tbxEnterpriseName.Text;
            _InvoiceController.CurrentInvoice.TaxNo = tbxInvoiceNumber.Text;
            _InvoiceController.CurrentInvoice.TaxPayerAddr = tbxBusinessAddress.Text;
            _InvoiceController.CurrentInvoice.TaxPayerTel = tbxRegisteredTelephone.Text;
            _InvoiceController.CurrentInvoice.BankName = tbxBank.Text;
            _InvoiceController.CurrentInvoice.BankAccount = tbxBankAccount.Text;

            _InvoiceController.CurrentInvoice.ConsigneeEmail = tbxEmail.Text;
            // The address string joins province, city and county names with tbxPhone's text
            // appended.
            _InvoiceController.CurrentInvoice.ConsigneeAddr = this.ctrlProvincesCities1.ProvinceName31 + this.ctrlProvincesCities1.CityName31 + this.ctrlProvincesCities1.SYS_CountyName + this.tbxPhone.Text;
            // A combo item that is not a ProvinceInfo (or no selection) stores 0; the city and
            // county lines below follow the same rule.
            _InvoiceController.CurrentInvoice.ConsigneeProvince = ctrlProvincesCities1.ProvinceNameComboBox.SelectedItem as ProvinceInfo == null ? 0 : (ctrlProvincesCities1.ProvinceNameComboBox.SelectedItem as ProvinceInfo).ProvinceID;
            _InvoiceController.CurrentInvoice.ConsigneeCity = ctrlProvincesCities1.CITYNameComboBox.SelectedItem as CityInfo == null ? 0 : (ctrlProvincesCities1.CITYNameComboBox.SelectedItem as CityInfo).CityID;
            _InvoiceController.CurrentInvoice.ConsigneeCounty = ctrlProvincesCities1.CountyNameComboBox.SelectedItem as CountyInfo == null ? 0 : (ctrlProvincesCities1.CountyNameComboBox.SelectedItem as CountyInfo).CountyID;
            _InvoiceController.CurrentInvoice.ConsigneeAddrDetail = this.ctrlProvincesCities1.ProvinceName31 == "请选择" ? "" : this.ctrlProvincesCities1.ProvinceName31;
            _InvoiceController.CurrentInvoice.ConsigneeName = tbxContact.Text;
            _InvoiceController.CurrentInvoice.ConsigneePhone = tbxPhone.Text;
            // The taxpayer name always mirrors the title just written.
            _InvoiceController.CurrentInvoice.TaxPayerName = _InvoiceController.CurrentInvoice.InvoiceTitle;
        }

        private void lblSpecialInvoice_Click(object sender, EventArgs e)
        {
            ResizePanelInvoicPrivate();
        }
        private void lblCommercialInvoice_Click(object sender, EventArgs e)
        {
            ResizePanelInvoicPublic();
        }
        void ctrlPaging_PageIndexChanged(object sender, EventArgs e)
        {
            ReLoadInvoiceList();
        }
        void ctrlPaging_PageSizeChanged(object sender, EventArgs e)
        {
            ReLoadInvoiceList();
        }

        /// <summary>
        /// In AUD mode closing reports DialogResult.No like cancel; in any other mode the form
        /// closes without setting a result.
        /// </summary>
        private void picFormClose_Click(object sender, EventArgs e)
        {
            if (this._mode == Controller.Mode.AUD)
            {
                this.DialogResult = DialogResult.No;
                this.Close();
                return;
            }
            else
            {
                this.Close();
            }

        }

        /// <summary>
        /// Starts a new entry. Setting Mode to Add replaces CurrentInvoice again with its own new
        /// Special record, so the BankID of 1 set afterwards lands on that second instance.
        /// </summary>
        private void lblAdd_Click(object sender, EventArgs e)
        {
            _InvoiceController.CurrentInvoice = new InvoiceM(Membership.Code.InvoiceSource.Special);
            DataBindCurrentInvoice(_InvoiceController.CurrentInvoice);
            this.Mode = Controller.Mode.Add;
            _InvoiceController.CurrentInvoice.BankID = 1;
        }

        /// <summary>
        /// Update mode loads the selected row into the editor through the Mode setter.
        /// </summary>
        private void lblUpdate_Click(object sender, EventArgs e)
        {
            this.Mode = Controller.Mode.Update;
        }

        private void lblDelete_Click(object sender, System.EventArgs e)
        {
            // Nothing happens unless the user confirms with Yes.
            if (new FrmMessageBox("是否删除所选的发票", MessageBoxButtons.YesNo).ShowDialog() == DialogResult.Yes)
            {
                object selectedObject = olvInvoiceList.SelectedObject;
                if (selectedObject != null)
                {
                    InvoiceM invoiceDelete = selectedObject as InvoiceM;
                    // Only InvoiceM rows with BankID above 0 go to the controller for deletion;
                    // the list is still refreshed either way.
                    if (invoiceDelete != null && invoiceDelete.BankID > 0)
                    {
                        // On a form shown with ShowDialog, setting DialogResult ends the modal
                        // loop once this handler returns.
                        this.DialogResult = DialogResult.No;
                        _InvoiceController.DeleteInvoice(invoiceDelete);
                    }
                    // Manage runs first with the old list, then ReLoadInvoiceList fetches the page
                    // again and calls Manage once more.
                    Manage();
                    ReLoadInvoiceList();
                    return;
                }
                else
                {
                    new FrmMessageBox("请选择要删除的记录").ShowDialog();
                }
            }
        }

        /// <summary>
        /// 管理列表状态:点击列表行；点击新增；点击修改；点击删除；修改成功；修改失败；
        /// </summary>
        private void Manage()
        {
            // The first block toggles the no-data panel and the edit/delete labels; Add stays
            // visible in both branches.
            if (olvInvoiceList.SelectedObject == null || _InvoiceController.InvoiceList.Count == 0)
            {
                pnlNoData.Visible = true;
                pnlInvoiceInfo.Visible = false;
                this.lblAdd.Visible = true;
                this.lblUpdate.Visible = false;
                this.lblDelete.Visible = false;
            }
            else
            {
                pnlNoData.Visible = false;
                this.lblAdd.Visible = true;
                this.lblUpdate.Visible = true;
                this.lblDelete.Visible = true;
            }
            if (_InvoiceController.InvoiceList.Count == 0)
            {
                pnlInvoiceInfo.Visible = false;
            }
            // Rebinds the current record and opens the tab that matches its InvoiceType; each tab
            // switch also writes the form back into CurrentInvoice.
            if (_InvoiceController.CurrentInvoice != null)
            {
                DataBindCurrentInvoice(_InvoiceController.CurrentInvoice);

                if (_InvoiceController.CurrentInvoice.InvoiceType == Membership.Code.InvoiceSource.Public)
                {
                    ResizePanelInvoicPublic();
                }
                else
                {
                    ResizePanelInvoicPrivate();
                }
            }
            // With an empty list, a non-null current record is swapped for a blank Special one. A
            // null one stays null, and DataBindCurrentInvoice skips null.
            if (_InvoiceController.InvoiceList.Count == 0)
            {
                if (_InvoiceController.CurrentInvoice != null)
                {

                    _InvoiceController.CurrentInvoice = new InvoiceM(Membership.Code.InvoiceSource.Special);
                }
                DataBindCurrentInvoice(_InvoiceController.CurrentInvoice);
                this.lblUpdate.Visible = false;
                this.lblDelete.Visible = false;
                if (this.olvInvoiceList.SelectedObject == null)
                {
                    this.pnlInvoiceAUD.Visible = false;
                }
            }
        }

        #region 发票信息

        private void olvInvoiceList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any change of list selection, including a cleared one, runs the logic below.
            CreateInvoiceList();
        }
        /// <summary>
        /// A selected InvoiceM becomes CurrentInvoice and switches the form to ReadOnly, which
        /// hides the editor panel. Only when no row resolves does it update the no-data panel.
        /// </summary>
        public void CreateInvoiceList()
        {
            object selectedObject = olvInvoiceList.SelectedObject;
            if (selectedObject != null)
            {
                InvoiceM invoiceDelete = selectedObject as InvoiceM;
                if (invoiceDelete != null)
                {
                    _InvoiceController.CurrentInvoice = invoiceDelete;
                    this.Mode = Controller.Mode.ReadOnly;
                    return;
                }
            }
            // SelectedIndex is -1 when nothing is selected, which also shows the no-data panel.
            if (_InvoiceController.InvoiceList.Count == 0 || olvInvoiceList.SelectedIndex == -1)
            {
                pnlNoData.Visible = true;
                pnlInvoiceInfo.Visible = false;
            }
            else
            {
                pnlNoData.Visible = false;
            }
        }
        /// <summary>
        /// A double-click with a row selected goes the same way as the confirm label, which opens a
        /// blank Add entry.
        /// </summary>
        private void olvInvoiceList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (olvInvoiceList.SelectedObject != null)
            {
                this.lblChoose_Click(null, null);
            }
        }
        /// <summary>
        /// 设置列属性
        /// </summary>
        /// <param name="style">列头样式</param>
        private void SetColumnAttribute(ObjectListViewEx.HeaderFormatStyle style)
        {
            // Every column is made read-only so the list cannot edit records in place.
            colInvoiceTitle.IsEditable = false;
            colInvoiceTypeStr.IsEditable = false;
            colTaxNo.IsEditable = false;
            colConsigneeEmail.IsEditable = false;
            colTaxPayerAddr.IsEditable = false;
            TaxPayerTel.IsEditable = false;
            colbankName.IsEditable = false;
            colBankAccount.IsEditable = false;

            // 列头实现自绘制功能
            this.olvInvoiceList.HeaderUsesThemes = true;
            this.olvInvoiceList.HeaderFormatStyle = style;
        }

        #endregion

        #region 发票信息业务

        /// <summary>
        /// 切换地市代码
        /// </summary>
        private void ctrlProvincesCities1_AddressSelected(object sender, EventArgs e)
        {
            // Without a selected province there is nothing to look up, so the county list is left
            // as it was.
            if (ctrlProvincesCities1.ProvinceNameComboBox.SelectedItem == null)
            {
                return;
            }
            // Both combo items are cast directly, so the items must be ProvinceInfo and CityInfo
            // (or a null city).
            _InvoiceController.CurrentInvoice.CountyEntitySelectionList = GetCountyByProvinceAndCity((ProvinceInfo)ctrlProvincesCities1.ProvinceNameComboBox.SelectedItem, (CityInfo)ctrlProvincesCities1.CITYNameComboBox.SelectedItem);
            if (_InvoiceController.CurrentInvoice.CountyEntitySelectionList.Count > 0)
            {
                // The first entry is dropped only when a real city (index above 0) is chosen.
                if (ctrlProvincesCities1.CITYNameComboBox.SelectedIndex > 0)
                {
                    //当存在时，第一个选项才是请选择,不然就是市辖区
                    _InvoiceController.CurrentInvoice.CountyEntitySelectionList.RemoveAt(0);
                }
                // The county names are derived from the list after that trim, so they always match
                // it.
                _InvoiceController.CurrentInvoice.SYS_CountyNames = _InvoiceController.CurrentInvoice.CountyEntitySelectionList.GetColumn(Membership.Code.RegionColumn.CountyName.ToString());
            }
        }

        /// <summary>
        /// 发票列表数据绑定
        /// </summary>
        private void ReLoadInvoiceList()
        {
            // Fetches one page using the pager's current size and index; the controller keeps the
            // total in InvoiceCount.
            Invoice = _InvoiceController.GetInvoiceList(ctrlPaging1.PageSize, ctrlPaging1.PageIndex);

            //配置初始化
            pnlNoData.Visible = Invoice.Count == 0;

            ctrlPaging1.CurrentPage = ctrlPaging1.PageIndex;
            ctrlPaging1.TotalCount = _InvoiceController.InvoiceCount;
            // The current record is reset before Manage, so Manage binds a blank Special entry
            // rather than a record from the previous page.
            _InvoiceController.CurrentInvoice = new InvoiceM(Membership.Code.InvoiceSource.Special);
            DataBindCurrentInvoice(_InvoiceController.CurrentInvoice);
            Manage();
            // Selecting row 0 lets the list's SelectedIndexChanged handler make that row current
            // in ReadOnly mode.
            if (Invoice.Count > 0)
            {
                InvoiceSelectedIndex = 0;
            }
        }
        /// <summary>
        /// Makes invc the current record and fills both layouts' boxes from the same properties, so
        /// switching tabs keeps the values. A null invc leaves everything unchanged.
        /// </summary>
        private void DataBindCurrentInvoice(InvoiceM invc)
        {
            if (invc == null)
            {
                return;
            }
            _InvoiceController.CurrentInvoice = invc;
            tbxEnterpriseName.Text = invc.InvoiceTitle;
            tbxInvoiceNumber.Text = invc.TaxNo;
            tbxBusinessAddress.Text = invc.TaxPayerAddr;
            tbxRegisteredTelephone.Text = invc.TaxPayerTel;
            tbxBank.Text = invc.BankName;
            tbxBankAccount.Text = invc.BankAccount;

            tbxEnterpriseName2.Text = invc.InvoiceTitle;
            tbxInvoiceNumber2.Text = invc.TaxNo;
            tbxBusinessAddress2.Text = invc.TaxPayerAddr;
            tbxRegisteredTelephone2.Text = invc.TaxPayerTel;
            tbxBank2.Text = invc.BankName;
            tbxBankAccount2.Text = invc.BankAccount;

            tbxContact.Text = invc.ConsigneeName;
            tbxEmail.Text = invc.ConsigneeEmail;
            tbxPhone.Text = invc.ConsigneePhone;
            // The region combos are set by id, which cascade in the province control; unknown ids
            // leave the controller's own behaviour to decide.
            ctrlProvincesCities1.ProvinceNameComboBox.SelectedValue = invc.ConsigneeProvince;
            ctrlProvincesCities1.CITYNameComboBox.SelectedValue = invc.ConsigneeCity;
            ctrlProvincesCities1.CountyNameComboBox.SelectedValue = invc.ConsigneeCounty;

        }

        /// <summary>
        /// 发票列表和当前发票是否有发票信息
        /// </summary>
        /// <returns>无：false</returns>
        private bool IsInvoiceList()
        {
            // Checks the rows actually held by the list control, not the controller's InvoiceList.
            return olvInvoiceList.GetItemCount() > 0 && _InvoiceController.CurrentInvoice != null;
        }
        #endregion

        /// <summary>
        /// 当前显示的发票信息
        /// </summary>
        public List<InvoiceM> Invoice
        {
            // Each read builds a new List from the control's objects; the cast fails if the
            // control holds anything other than InvoiceM.
            get
            {
                return olvInvoiceList.GetObjects().Cast<InvoiceM>().ToList();
            }
            set
            {
                // Replaces every row in the list control with the given records.
                olvInvoiceList.SetObjects(value);

            }
        }
        /// <summary>
        /// 发票列表序号
        /// </summary>
        public int InvoiceSelectedIndex
        {
            // Passes straight through to the list control; -1 means no selection.
            get
            {
                return olvInvoiceList.SelectedIndex;
            }
            set
            {
                olvInvoiceList.SelectedIndex = value;
            }
        }

        /// <summary>
        /// 状态机
        /// </summary>
        Controller.Mode _mode;
        /// <summary>
        /// 状态机
        /// </summary>
        public Controller.Mode Mode
        {
            // Setting Mode applies the matching panel layout at once. Values other than ReadOnly,
            // Add and Update (such as AUD) are stored but change no controls.
            get { return _mode; }
            set
            {
                _mode = value;

                switch (_mode)
                {
                    // 只读状态
                    case Controller.Mode.ReadOnly:
                        // Read-only only hides the editor panel; the list and toolbar stay as
                        // Manage left them.
                        this.pnlInvoiceAUD.Visible = false;
                        break;

                    // 新增状态
                    case Controller.Mode.Add:
                        {
                            this.pnlNoData.Visible = false;
                            this.pnlInvoiceAUD.Visible = true;
                            linkLabPlatName.Visible = false;

                            lblMaintainAddress.Visible = false;
                            lblMessgeTitle.Text = I18N.GetString("开票信息");

                            // The list is disabled while editing so a row click cannot replace
                            // CurrentInvoice mid-edit.
                            this.olvInvoiceList.Enabled = false;
                            lblReply.Text = I18N.GetString("确定");
                            lblCencel.Text = I18N.GetString("取消");
                            // With no saved records yet, the cancel button is hidden so the user
                            // has to finish the first entry.
                            if (_InvoiceController.InvoiceList.Count == 0)
                            {
                                lblCencel.Visible = false;
                            }
                            // Both detail panels are hidden here, then ResizePanelInvoicPrivate
                            // shows the VAT one.
                            pnlInvoiceInfo.Visible = false;
                            pnlInvoiceInfo2.Visible = false;
                            panelEx9.Visible = true;

                            // Each entry into Add mode starts from a new Special record, whatever
                            // CurrentInvoice held before.
                            _InvoiceController.CurrentInvoice = new InvoiceM(Membership.Code.InvoiceSource.Special);
                            this.olvInvoiceList.Enabled = false;
                            ResizePanelInvoicPrivate();
                            DataBindCurrentInvoice(_InvoiceController.CurrentInvoice);
                            break;
                        }
                    // 修改状态
                    case Controller.Mode.Update:
                        {
                            this.pnlNoData.Visible = false;
                            this.pnlInvoiceAUD.Visible = true;
                            linkLabPlatName.Visible = false;

                            lblMaintainAddress.Visible = false;
                            lblMessgeTitle.Text = I18N.GetString("开票信息");

                            this.olvInvoiceList.Enabled = false;
                            lblReply.Text = I18N.GetString("确定");
                            lblCencel.Text = I18N.GetString("取消");
                            panelEx9.Visible = true;

                            pnlInvoiceInfo.Enabled = true;

                            // With no selection the cast yields null; binding then does nothing
                            // and the tab is left unchanged.
                            _InvoiceController.CurrentInvoice = (InvoiceM)olvInvoiceList.GetSelectedObject();
                            DataBindCurrentInvoice(_InvoiceController.CurrentInvoice);
                            if (_InvoiceController.CurrentInvoice != null)
                            {
                                // Opens the tab matching the stored type, which also writes the
                                // freshly bound boxes back into the record.
                                if (_InvoiceController.CurrentInvoice.InvoiceType == Membership.Code.InvoiceSource.Public)
                                {
                                    this.lblReply.Text = I18N.GetString("确定");
                                    ResizePanelInvoicPublic();
                                }
                                else
                                {
                                    this.lblReply.Text = I18N.GetString("确定");
                                    ResizePanelInvoicPrivate();
                                }
                            }
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Shows the editor and starts a new record. lblAdd_Click then replaces it twice more
        /// (there and in the Add setter), so only the last instance remains.
        /// </summary>
        void jumpAdd()
        {
            this.pnlInvoiceAUD.Visible = true;
            _InvoiceController.CurrentInvoice = new InvoiceM(Membership.Code.InvoiceSource.Special);
            this.lblAdd_Click(null, null);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// Builds the fixed 1024x650 borderless layout and wires the click, size, key and text
        /// handlers used above. List columns bind to InvoiceM by AspectName; the type column, for
        /// example, reads InvoiceTypeStr2.
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle14 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle15 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle16 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle17 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle18 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle19 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmChoiceInvoice));
            this.panelEx10 = new Comm.Controls.VCL.PanelEx();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.panelContent = new System.Windows.Forms.Panel();
            this.pnlNoData = new Comm.Controls.VCL.PanelEx();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.label33 = new System.Windows.Forms.Label();
            this.olvInvoiceList = new ObjectListViewEx.ObjectListView();
            this.colInvoiceTitle = new ObjectListViewEx.OLVColumn();
            this.headerFormatStyle2 = new ObjectListViewEx.HeaderFormatStyle();
            this.colInvoiceTypeStr = new ObjectListViewEx.OLVColumn();
            this.colConsigneeEmail = new ObjectListViewEx.OLVColumn();
            this.colTaxNo = new ObjectListViewEx.OLVColumn();
            this.colTaxPayerAddr = new ObjectListViewEx.OLVColumn();
            this.TaxPayerTel = new ObjectListViewEx.OLVColumn();
            this.colbankName = new ObjectListViewEx.OLVColumn();
            this.colBankAccount = new ObjectListViewEx.OLVColumn();
            this.pnlAUDtop = new Comm.Controls.VCL.PanelEx();
            this.picInfo = new System.Windows.Forms.PictureBox();
            this.lblMessgeTitle = new System.Windows.Forms.Label();
            this.btnChoose = new Comm.Controls.VCL.LabelRound();
            this.lblChoose = new Comm.Controls.VCL.LabelRound();
            this.linkLabPlatName = new System.Windows.Forms.LinkLabel();
            this.lblMaintainAddress = new System.Windows.Forms.Label();
            this.pnlExB3 = new Comm.Controls.VCL.PanelEx();
            this.lblDelete = new System.Windows.Forms.Label();
            this.lblUpdate = new System.Windows.Forms.Label();
            this.lblAdd = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ctrlPaging1 = new WELRITEC.FormBase.Controls.Paging.CtrlPaging();
            this.pnlInvoiceAUD = new System.Windows.Forms.Panel();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.panelEx9 = new Comm.Controls.VCL.PanelEx();
            this.lblCencel = new Comm.Controls.VCL.LabelRound();
            this.lblReply = new Comm.Controls.VCL.LabelRound();
            this.pnlTicketInfo = new Comm.Controls.VCL.PanelEx();
            this.label25 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.labtbxContact = new System.Windows.Forms.Label();
            this.labtbxPhone = new System.Windows.Forms.Label();
            this.labtbxEmail = new System.Windows.Forms.Label();
            this.tbxPhone = new System.Windows.Forms.TextBox();
            this.tbxEmail = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.tbxContact = new System.Windows.Forms.TextBox();
            this.ctrlProvincesCities1 = new WELRITEC.FormBase.Controls.ProvincesCities.CtrlProvincesCities();
            this.panelEx6 = new Comm.Controls.VCL.PanelEx();
            this.panelEx7 = new Comm.Controls.VCL.PanelEx();
            this.label15 = new System.Windows.Forms.Label();
            this.pnlInvoiceInfo2 = new Comm.Controls.VCL.PanelEx();
            this.label6 = new System.Windows.Forms.Label();
            this.labtbxInvoiceNumber2 = new System.Windows.Forms.Label();
            this.labtbxBankAccount2 = new System.Windows.Forms.Label();
            this.labtbxBank2 = new System.Windows.Forms.Label();
            this.labtbxRegisteredTelephone2 = new System.Windows.Forms.Label();
            this.labtbxBusinessAddress2 = new System.Windows.Forms.Label();
            this.labtbxEnterpriseName2 = new System.Windows.Forms.Label();
            this.tbxRegisteredTelephone2 = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.tbxBusinessAddress2 = new System.Windows.Forms.TextBox();
            this.tbxBank2 = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.tbxBankAccount2 = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.tbxInvoiceNumber2 = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.tbxEnterpriseName2 = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.pnlInvoiceInfo = new Comm.Controls.VCL.PanelEx();
            this.tbxInvoiceNumber = new System.Windows.Forms.TextBox();
            this.labtbxInvoiceNumber = new System.Windows.Forms.Label();
            this.labtbxBankAccount = new System.Windows.Forms.Label();
            this.labtbxBank = new System.Windows.Forms.Label();
            this.labtbxRegisteredTelephone = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.labtbxBusinessAddress = new System.Windows.Forms.Label();
            this.labtbxEnterpriseName = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lbltel = new System.Windows.Forms.Label();
            this.tbxRegisteredTelephone = new System.Windows.Forms.TextBox();
            this.tbxEnterpriseName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbxBusinessAddress = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbxBank = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.lblLinkStart = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.tbxBankAccount = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlTitleGroupBackground = new Comm.Controls.VCL.PanelEx();
            this.pnlSpecialInvoice = new Comm.Controls.VCL.PanelEx();
            this.pnlExB2 = new Comm.Controls.VCL.PanelEx();
            this.lblSpecialInvoice = new System.Windows.Forms.Label();
            this.pnlCommercialInvoice = new Comm.Controls.VCL.PanelEx();
            this.pnlExB1 = new Comm.Controls.VCL.PanelEx();
            this.lblCommercialInvoice = new System.Windows.Forms.Label();
            this.PanTop = new System.Windows.Forms.Panel();
            this.panelEx5 = new Comm.Controls.VCL.PanelEx();
            this.picFormClose = new System.Windows.Forms.PictureBox();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.LabUserAccount = new System.Windows.Forms.Label();
            this.LabTitle = new System.Windows.Forms.Label();
            this.panelEx10.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.panelContent.SuspendLayout();
            this.pnlNoData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvInvoiceList)).BeginInit();
            this.pnlAUDtop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInfo)).BeginInit();
            this.panel7.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlInvoiceAUD.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.panelEx9.SuspendLayout();
            this.pnlTicketInfo.SuspendLayout();
            this.panelEx6.SuspendLayout();
            this.pnlInvoiceInfo2.SuspendLayout();
            this.pnlInvoiceInfo.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.pnlTitleGroupBackground.SuspendLayout();
            this.pnlSpecialInvoice.SuspendLayout();
            this.pnlCommercialInvoice.SuspendLayout();
            this.PanTop.SuspendLayout();
            this.panelEx5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFormClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx10
            // 
            this.panelEx10.AutoScroll = true;
            this.panelEx10.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineWidth = 1F;
            this.panelEx10.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelEx10.Controls.Add(this.pnlMain);
            this.panelEx10.Controls.Add(this.pnlInvoiceAUD);
            this.panelEx10.Controls.Add(this.PanTop);
            this.panelEx10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx10.Location = new System.Drawing.Point(0, 0);
            this.panelEx10.Name = "panelEx10";
            this.panelEx10.Size = new System.Drawing.Size(1024, 650);
            this.panelEx10.TabIndex = 2;
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.panelContent);
            this.pnlMain.Controls.Add(this.pnlAUDtop);
            this.pnlMain.Controls.Add(this.panel7);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 30);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1022, 618);
            this.pnlMain.TabIndex = 1;
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.pnlNoData);
            this.panelContent.Controls.Add(this.olvInvoiceList);
            this.panelContent.Location = new System.Drawing.Point(0, 40);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(1022, 508);
            this.panelContent.TabIndex = 9;
            // 
            // pnlNoData
            // 
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlNoData.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlNoData.Controls.Add(this.pictureBox4);
            this.pnlNoData.Controls.Add(this.label33);
            this.pnlNoData.Location = new System.Drawing.Point(411, 100);
            this.pnlNoData.Name = "pnlNoData";
            this.pnlNoData.Size = new System.Drawing.Size(200, 117);
            this.pnlNoData.TabIndex = 107;
            this.pnlNoData.Visible = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::WELRITEC.InvoiceManager.Properties.Resources.nodata;
            this.pictureBox4.Location = new System.Drawing.Point(66, 3);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(68, 68);
            this.pictureBox4.TabIndex = 1;
            this.pictureBox4.TabStop = false;
            // 
            // label33
            // 
            this.label33.AutoEllipsis = true;
            this.label33.Location = new System.Drawing.Point(72, 81);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(71, 17);
            this.label33.TabIndex = 0;
            this.label33.Text = "没有数据!";
            // 
            // olvInvoiceList
            // 
            this.olvInvoiceList.AllColumns.Add(this.colInvoiceTitle);
            this.olvInvoiceList.AllColumns.Add(this.colInvoiceTypeStr);
            this.olvInvoiceList.AllColumns.Add(this.colTaxNo);
            this.olvInvoiceList.AllColumns.Add(this.colConsigneeEmail);
            this.olvInvoiceList.AllColumns.Add(this.colTaxPayerAddr);
            this.olvInvoiceList.AllColumns.Add(this.TaxPayerTel);
            this.olvInvoiceList.AllColumns.Add(this.colbankName);
            this.olvInvoiceList.AllColumns.Add(this.colBankAccount);
            this.olvInvoiceList.AllowSelectNullItem = false;
            this.olvInvoiceList.AlternateRowBackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.olvInvoiceList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvInvoiceList.CellEditUseWholeCell = false;
            this.olvInvoiceList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colInvoiceTitle,
            this.colInvoiceTypeStr,
            this.colTaxNo,
            this.colConsigneeEmail,
            this.colTaxPayerAddr,
            this.TaxPayerTel,
            this.colbankName,
            this.colBankAccount});
            this.olvInvoiceList.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvInvoiceList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvInvoiceList.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvInvoiceList.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olvInvoiceList.FullRowSelect = true;
            this.olvInvoiceList.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.olvInvoiceList.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.olvInvoiceList.HeaderFormatStyle = this.headerFormatStyle2;
            this.olvInvoiceList.HeaderMaximumHeight = 30;
            this.olvInvoiceList.HeaderMinimumHeight = 30;
            this.olvInvoiceList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvInvoiceList.HideSelection = false;
            this.olvInvoiceList.Location = new System.Drawing.Point(0, 0);
            this.olvInvoiceList.MultiSelect = false;
            this.olvInvoiceList.Name = "olvInvoiceList";
            this.olvInvoiceList.RowHeight = 30;
            this.olvInvoiceList.SelectedBackColor = System.Drawing.Color.FromArgb(238, 242, 243);
            this.olvInvoiceList.ShowGroups = false;
            this.olvInvoiceList.ShowItemToolTips = true;
            this.olvInvoiceList.Size = new System.Drawing.Size(1022, 508);
            this.olvInvoiceList.TabIndex = 84;
            this.olvInvoiceList.UseAlternatingBackColors = true;
            this.olvInvoiceList.UseCompatibleStateImageBehavior = false;
            this.olvInvoiceList.View = System.Windows.Forms.View.Details;
            this.olvInvoiceList.SelectedIndexChanged += new System.EventHandler(this.olvInvoiceList_SelectedIndexChanged);
            this.olvInvoiceList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.olvInvoiceList_MouseDoubleClick);
            // 
            // colInvoiceTitle
            // 
            this.colInvoiceTitle.AspectName = "InvoiceTitle";
            this.colInvoiceTitle.FillsFreeSpace = true;
            this.colInvoiceTitle.ForeColor = System.Drawing.Color.Empty;
            this.colInvoiceTitle.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.colInvoiceTitle.HeaderForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.colInvoiceTitle.HeaderFormatStyle = this.headerFormatStyle2;
            this.colInvoiceTitle.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colInvoiceTitle.MinimumWidth = 180;
            this.colInvoiceTitle.Text = "发票抬头";
            this.colInvoiceTitle.Width = 180;
            // 
            // headerFormatStyle2
            // 
            headerStateStyle1.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            headerStateStyle1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            headerStateStyle1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.headerFormatStyle2.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            headerStateStyle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            headerStateStyle2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            headerStateStyle2.FrameColor = System.Drawing.Color.Red;
            headerStateStyle2.FrameWidth = 0.25F;
            this.headerFormatStyle2.Normal = headerStateStyle2;
            headerStateStyle3.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            headerStateStyle3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            headerStateStyle3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.headerFormatStyle2.Pressed = headerStateStyle3;
            // 
            // colInvoiceTypeStr
            // 
            this.colInvoiceTypeStr.AspectName = "InvoiceTypeStr2";
            this.colInvoiceTypeStr.ForeColor = System.Drawing.Color.Empty;
            this.colInvoiceTypeStr.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.colInvoiceTypeStr.HeaderForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.colInvoiceTypeStr.HeaderFormatStyle = this.headerFormatStyle2;
            this.colInvoiceTypeStr.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colInvoiceTypeStr.MinimumWidth = 100;
            this.colInvoiceTypeStr.Text = "发票类型";
            this.colInvoiceTypeStr.Width = 120;
            // 
            // colTaxNo
            // 
            this.colTaxNo.AspectName = "TaxNo";
            this.colTaxNo.ForeColor = System.Drawing.Color.Empty;
            this.colTaxNo.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.colTaxNo.HeaderForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.colTaxNo.HeaderFormatStyle = this.headerFormatStyle2;
            this.colTaxNo.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colTaxNo.MinimumWidth = 60;
            this.colTaxNo.Text = "税号";
            this.colTaxNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colTaxNo.Width = 161;
            // 
            // colConsigneeEmail
            // 
            this.colConsigneeEmail.AspectName = "ConsigneeEmail";
            this.colConsigneeEmail.ForeColor = System.Drawing.Color.Empty;
            this.colConsigneeEmail.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.colConsigneeEmail.HeaderForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.colConsigneeEmail.HeaderFormatStyle = this.headerFormatStyle2;
            this.colConsigneeEmail.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colConsigneeEmail.MinimumWidth = 60;
            this.colConsigneeEmail.Text = "邮箱地址";
            this.colConsigneeEmail.IsVisible = false;
            this.colConsigneeEmail.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colConsigneeEmail.Width = 161;
            // 
            // colTaxPayerAddr
            // 
            this.colTaxPayerAddr.AspectName = "TaxPayerAddr";
            this.colTaxPayerAddr.ForeColor = System.Drawing.Color.Empty;
            this.colTaxPayerAddr.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.colTaxPayerAddr.HeaderForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.colTaxPayerAddr.HeaderFormatStyle = this.headerFormatStyle2;
            this.colTaxPayerAddr.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colTaxPayerAddr.MinimumWidth = 80;
            this.colTaxPayerAddr.Text = "地址";
            this.colTaxPayerAddr.Width = 201;
            // 
            // TaxPayerTel
            // 
            this.TaxPayerTel.AspectName = "TaxPayerTel";
            this.TaxPayerTel.ForeColor = System.Drawing.Color.Empty;
            this.TaxPayerTel.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.TaxPayerTel.HeaderForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.TaxPayerTel.HeaderFormatStyle = this.headerFormatStyle2;
            this.TaxPayerTel.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TaxPayerTel.MinimumWidth = 60;
            this.TaxPayerTel.Text = "电话";
            this.TaxPayerTel.Width = 124;
            // 
            // colbankName
            // 
            this.colbankName.AspectName = "BankName";
            this.colbankName.ForeColor = System.Drawing.Color.Empty;
            this.colbankName.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.colbankName.HeaderForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.colbankName.HeaderFormatStyle = this.headerFormatStyle2;
            this.colbankName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colbankName.MinimumWidth = 60;
            this.colbankName.Text = "开户行";
            this.colbankName.Width = 175;
            // 
            // colBankAccount
            // 
            this.colBankAccount.AspectName = "BankAccount";
            this.colBankAccount.ForeColor = System.Drawing.Color.Empty;
            this.colBankAccount.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.colBankAccount.HeaderForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.colBankAccount.HeaderFormatStyle = this.headerFormatStyle2;
            this.colBankAccount.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colBankAccount.MinimumWidth = 60;
            this.colBankAccount.Text = "银行账号";
            this.colBankAccount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colBankAccount.Width = 180;
            // 
            // pnlAUDtop
            // 
            this.pnlAUDtop.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlAUDtop.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlAUDtop.Controls.Add(this.picInfo);
            this.pnlAUDtop.Controls.Add(this.lblMessgeTitle);
            this.pnlAUDtop.Controls.Add(this.btnChoose);
            this.pnlAUDtop.Controls.Add(this.lblChoose);
            this.pnlAUDtop.Controls.Add(this.linkLabPlatName);
            this.pnlAUDtop.Controls.Add(this.lblMaintainAddress);
            this.pnlAUDtop.Controls.Add(this.pnlExB3);
            this.pnlAUDtop.Controls.Add(this.lblDelete);
            this.pnlAUDtop.Controls.Add(this.lblUpdate);
            this.pnlAUDtop.Controls.Add(this.lblAdd);
            this.pnlAUDtop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAUDtop.Location = new System.Drawing.Point(0, 0);
            this.pnlAUDtop.Name = "pnlAUDtop";
            this.pnlAUDtop.Padding = new System.Windows.Forms.Padding(1);
            this.pnlAUDtop.Size = new System.Drawing.Size(1022, 40);
            this.pnlAUDtop.TabIndex = 85;
            this.pnlAUDtop.SizeChanged += new System.EventHandler(this.pnlAUDtop_SizeChanged);
            // 
            // picInfo
            // 
            this.picInfo.Image = global::WELRITEC.InvoiceManager.Properties.Resources.info;
            this.picInfo.Location = new System.Drawing.Point(190, 7);
            this.picInfo.Name = "picInfo";
            this.picInfo.Size = new System.Drawing.Size(24, 24);
            this.picInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picInfo.TabIndex = 1;
            this.picInfo.TabStop = false;
            // 
            // lblMessgeTitle
            // 
            this.lblMessgeTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMessgeTitle.AutoSize = true;
            this.lblMessgeTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMessgeTitle.ForeColor = System.Drawing.Color.FromArgb(245, 146, 39);
            this.lblMessgeTitle.Location = new System.Drawing.Point(217, 12);
            this.lblMessgeTitle.Name = "lblMessgeTitle";
            this.lblMessgeTitle.Size = new System.Drawing.Size(224, 17);
            this.lblMessgeTitle.TabIndex = 89;
            this.lblMessgeTitle.Text = "尊敬的投标人：如需维护发票信息，请到\r\n";
            this.lblMessgeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMessgeTitle.SizeChanged += new System.EventHandler(this.lblMessgeTitle_SizeChanged);
            // 
            // btnChoose
            // 
            this.btnChoose.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.btnChoose.BorderColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.btnChoose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChoose.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnChoose.ForeColor = System.Drawing.Color.White;
            this.btnChoose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnChoose.Location = new System.Drawing.Point(12, 5);
            this.btnChoose.Margin = new System.Windows.Forms.Padding(0);
            this.btnChoose.Name = "btnChoose";
            this.btnChoose.Radius = 0;
            this.btnChoose.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.btnChoose.Size = new System.Drawing.Size(100, 30);
            this.btnChoose.TabIndex = 165;
            this.btnChoose.Text = "选  择";
            this.btnChoose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnChoose.Visible = false;
            this.btnChoose.Click += new System.EventHandler(this.lblChoose_Click);
            // 
            // lblChoose
            // 
            this.lblChoose.BorderColor = System.Drawing.Color.White;
            this.lblChoose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblChoose.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblChoose.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblChoose.Image = global::WELRITEC.InvoiceManager.Properties.Resources.right;
            this.lblChoose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblChoose.Location = new System.Drawing.Point(197, 11);
            this.lblChoose.Margin = new System.Windows.Forms.Padding(10, 12, 20, 0);
            this.lblChoose.Name = "lblChoose";
            this.lblChoose.Radius = 0;
            this.lblChoose.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblChoose.Size = new System.Drawing.Size(50, 18);
            this.lblChoose.TabIndex = 165;
            this.lblChoose.Text = "选择";
            this.lblChoose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblChoose.Click += new System.EventHandler(this.lblChoose_Click);
            // 
            // linkLabPlatName
            // 
            this.linkLabPlatName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabPlatName.AutoSize = true;
            this.linkLabPlatName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.linkLabPlatName.Location = new System.Drawing.Point(441, 12);
            this.linkLabPlatName.Name = "linkLabPlatName";
            this.linkLabPlatName.Size = new System.Drawing.Size(128, 17);
            this.linkLabPlatName.TabIndex = 89;
            this.linkLabPlatName.TabStop = true;
            this.linkLabPlatName.Text = "示例企业采购网站";
            this.linkLabPlatName.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabPlatName_LinkClicked);
            // 
            // lblMaintainAddress
            // 
            this.lblMaintainAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMaintainAddress.AutoSize = true;
            this.lblMaintainAddress.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMaintainAddress.ForeColor = System.Drawing.Color.FromArgb(245, 146, 39);
            this.lblMaintainAddress.Location = new System.Drawing.Point(566, 12);
            this.lblMaintainAddress.Name = "lblMaintainAddress";
            this.lblMaintainAddress.Size = new System.Drawing.Size(452, 17);
            this.lblMaintainAddress.TabIndex = 88;
            this.lblMaintainAddress.Text = "会员中心银行信息处维护，因发票信息有误后期导致的开票问题由投标人自行承担。";
            this.lblMaintainAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlExB3
            // 
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlExB3.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlExB3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlExB3.Location = new System.Drawing.Point(187, 11);
            this.pnlExB3.Name = "pnlExB3";
            this.pnlExB3.Size = new System.Drawing.Size(2, 18);
            this.pnlExB3.TabIndex = 2;
            // 
            // lblDelete
            // 
            this.lblDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDelete.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDelete.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblDelete.Image = global::WELRITEC.InvoiceManager.Properties.Resources.delete;
            this.lblDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDelete.Location = new System.Drawing.Point(131, 11);
            this.lblDelete.Name = "lblDelete";
            this.lblDelete.Size = new System.Drawing.Size(50, 18);
            this.lblDelete.TabIndex = 2;
            this.lblDelete.Text = "删除";
            this.lblDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDelete.Click += new System.EventHandler(this.lblDelete_Click);
            // 
            // lblUpdate
            // 
            this.lblUpdate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUpdate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUpdate.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblUpdate.Image = global::WELRITEC.InvoiceManager.Properties.Resources.edit;
            this.lblUpdate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUpdate.Location = new System.Drawing.Point(71, 11);
            this.lblUpdate.Name = "lblUpdate";
            this.lblUpdate.Size = new System.Drawing.Size(50, 18);
            this.lblUpdate.TabIndex = 2;
            this.lblUpdate.Text = "编辑";
            this.lblUpdate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblUpdate.Click += new System.EventHandler(this.lblUpdate_Click);
            // 
            // lblAdd
            // 
            this.lblAdd.BackColor = System.Drawing.Color.White;
            this.lblAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAdd.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAdd.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblAdd.Image = global::WELRITEC.InvoiceManager.Properties.Resources.add;
            this.lblAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAdd.Location = new System.Drawing.Point(11, 11);
            this.lblAdd.Name = "lblAdd";
            this.lblAdd.Size = new System.Drawing.Size(50, 18);
            this.lblAdd.TabIndex = 2;
            this.lblAdd.Text = "新增";
            this.lblAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAdd.Click += new System.EventHandler(this.lblAdd_Click);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.panel1);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel7.Location = new System.Drawing.Point(0, 588);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(1022, 30);
            this.panel7.TabIndex = 8;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ctrlPaging1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(722, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(300, 30);
            this.panel1.TabIndex = 9;
            // 
            // ctrlPaging1
            // 
            this.ctrlPaging1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ctrlPaging1.BackColor = System.Drawing.Color.White;
            this.ctrlPaging1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlPaging1.Location = new System.Drawing.Point(37, 3);
            this.ctrlPaging1.Name = "ctrlPaging1";
            this.ctrlPaging1.Size = new System.Drawing.Size(256, 25);
            this.ctrlPaging1.TabIndex = 0;
            // 
            // pnlInvoiceAUD
            // 
            this.pnlInvoiceAUD.BackColor = System.Drawing.Color.White;
            this.pnlInvoiceAUD.Controls.Add(this.panelEx4);
            this.pnlInvoiceAUD.Controls.Add(this.pnlTitleGroupBackground);
            this.pnlInvoiceAUD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInvoiceAUD.Location = new System.Drawing.Point(0, 30);
            this.pnlInvoiceAUD.Name = "pnlInvoiceAUD";
            this.pnlInvoiceAUD.Size = new System.Drawing.Size(1022, 618);
            this.pnlInvoiceAUD.TabIndex = 10;
            // 
            // panelEx4
            // 
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx4.Controls.Add(this.panelEx9);
            this.panelEx4.Controls.Add(this.pnlTicketInfo);
            this.panelEx4.Controls.Add(this.panelEx6);
            this.panelEx4.Controls.Add(this.pnlInvoiceInfo2);
            this.panelEx4.Controls.Add(this.pnlInvoiceInfo);
            this.panelEx4.Controls.Add(this.panelEx2);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx4.Location = new System.Drawing.Point(0, 40);
            this.panelEx4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Padding = new System.Windows.Forms.Padding(25, 10, 25, 10);
            this.panelEx4.Size = new System.Drawing.Size(1022, 578);
            this.panelEx4.TabIndex = 106;
            // 
            // panelEx9
            // 
            this.panelEx9.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle6.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.panelEx9.BorderRenderStyle = tBorderRenderStyle6;
            this.panelEx9.Controls.Add(this.lblCencel);
            this.panelEx9.Controls.Add(this.lblReply);
            this.panelEx9.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx9.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx9.Location = new System.Drawing.Point(25, 532);
            this.panelEx9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx9.Name = "panelEx9";
            this.panelEx9.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx9.Size = new System.Drawing.Size(972, 36);
            this.panelEx9.TabIndex = 122;
            this.panelEx9.SizeChanged += new System.EventHandler(this.panelEx9_SizeChanged);
            // 
            // lblCencel
            // 
            this.lblCencel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblCencel.BackColor = System.Drawing.Color.White;
            this.lblCencel.BorderColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblCencel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCencel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblCencel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblCencel.Location = new System.Drawing.Point(330, 2);
            this.lblCencel.Name = "lblCencel";
            this.lblCencel.Radius = 0;
            this.lblCencel.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblCencel.Size = new System.Drawing.Size(100, 30);
            this.lblCencel.TabIndex = 21;
            this.lblCencel.Text = "取消";
            this.lblCencel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCencel.Click += new System.EventHandler(this.lblCencel_Click);
            // 
            // lblReply
            // 
            this.lblReply.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblReply.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblReply.BorderColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblReply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblReply.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblReply.ForeColor = System.Drawing.Color.White;
            this.lblReply.Location = new System.Drawing.Point(222, 2);
            this.lblReply.Name = "lblReply";
            this.lblReply.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.None;
            this.lblReply.Size = new System.Drawing.Size(100, 30);
            this.lblReply.TabIndex = 20;
            this.lblReply.Text = "确定";
            this.lblReply.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblReply.Click += new System.EventHandler(this.lblReply_Click);
            // 
            // pnlTicketInfo
            // 
            tBorderRenderStyle7.LineColor = System.Drawing.Color.FromArgb(228, 228, 228);
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.pnlTicketInfo.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlTicketInfo.Controls.Add(this.label25);
            this.pnlTicketInfo.Controls.Add(this.label16);
            this.pnlTicketInfo.Controls.Add(this.labtbxContact);
            this.pnlTicketInfo.Controls.Add(this.labtbxPhone);
            this.pnlTicketInfo.Controls.Add(this.labtbxEmail);
            this.pnlTicketInfo.Controls.Add(this.tbxPhone);
            this.pnlTicketInfo.Controls.Add(this.tbxEmail);
            this.pnlTicketInfo.Controls.Add(this.label17);
            this.pnlTicketInfo.Controls.Add(this.label18);
            this.pnlTicketInfo.Controls.Add(this.label20);
            this.pnlTicketInfo.Controls.Add(this.label22);
            this.pnlTicketInfo.Controls.Add(this.label7);
            this.pnlTicketInfo.Controls.Add(this.label5);
            this.pnlTicketInfo.Controls.Add(this.label23);
            this.pnlTicketInfo.Controls.Add(this.label26);
            this.pnlTicketInfo.Controls.Add(this.tbxContact);
            this.pnlTicketInfo.Controls.Add(this.ctrlProvincesCities1);
            this.pnlTicketInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTicketInfo.Location = new System.Drawing.Point(25, 486);
            this.pnlTicketInfo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlTicketInfo.Name = "pnlTicketInfo";
            this.pnlTicketInfo.Size = new System.Drawing.Size(972, 172);
            this.pnlTicketInfo.TabIndex = 118;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label25.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.label25.Location = new System.Drawing.Point(32, 58);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(68, 17);
            this.label25.TabIndex = 107;
            this.label25.Text = "邮寄地址：";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label16.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.label16.Location = new System.Drawing.Point(32, 17);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(68, 17);
            this.label16.TabIndex = 107;
            this.label16.Text = "联系邮箱：";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labtbxContact
            // 
            this.labtbxContact.AutoSize = true;
            this.labtbxContact.BackColor = System.Drawing.Color.Transparent;
            this.labtbxContact.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labtbxContact.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.labtbxContact.Location = new System.Drawing.Point(295, 141);
            this.labtbxContact.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labtbxContact.Name = "labtbxContact";
            this.labtbxContact.Size = new System.Drawing.Size(30, 16);
            this.labtbxContact.TabIndex = 116;
            this.labtbxContact.Text = "0/30";
            this.labtbxContact.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labtbxPhone
            // 
            this.labtbxPhone.AutoSize = true;
            this.labtbxPhone.BackColor = System.Drawing.Color.Transparent;
            this.labtbxPhone.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labtbxPhone.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.labtbxPhone.Location = new System.Drawing.Point(576, 141);
            this.labtbxPhone.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labtbxPhone.Name = "labtbxPhone";
            this.labtbxPhone.Size = new System.Drawing.Size(30, 16);
            this.labtbxPhone.TabIndex = 116;
            this.labtbxPhone.Text = "0/20";
            this.labtbxPhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labtbxEmail
            // 
            this.labtbxEmail.AutoSize = true;
            this.labtbxEmail.BackColor = System.Drawing.Color.Transparent;
            this.labtbxEmail.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labtbxEmail.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.labtbxEmail.Location = new System.Drawing.Point(576, 18);
            this.labtbxEmail.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labtbxEmail.Name = "labtbxEmail";
            this.labtbxEmail.Size = new System.Drawing.Size(30, 16);
            this.labtbxEmail.TabIndex = 116;
            this.labtbxEmail.Text = "0/30";
            this.labtbxEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxPhone
            // 
            this.tbxPhone.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbxPhone.Location = new System.Drawing.Point(416, 134);
            this.tbxPhone.MaxLength = 20;
            this.tbxPhone.Multiline = true;
            this.tbxPhone.Name = "tbxPhone";
            this.tbxPhone.Size = new System.Drawing.Size(155, 26);
            this.tbxPhone.TabIndex = 16;
            this.tbxPhone.TextChanged += new System.EventHandler(this.tbxEnterpriseName_TextChanged);
            this.tbxPhone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbx_KeyPress);
            // 
            // tbxEmail
            // 
            this.tbxEmail.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbxEmail.Location = new System.Drawing.Point(106, 11);
            this.tbxEmail.MaxLength = 30;
            this.tbxEmail.Multiline = true;
            this.tbxEmail.Name = "tbxEmail";
            this.tbxEmail.Size = new System.Drawing.Size(465, 26);
            this.tbxEmail.TabIndex = 13;
            this.tbxEmail.TextChanged += new System.EventHandler(this.tbxEnterpriseName_TextChanged);
            this.tbxEmail.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbx_KeyPress);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label17.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.label17.Location = new System.Drawing.Point(343, 140);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(68, 17);
            this.label17.TabIndex = 113;
            this.label17.Text = "联系电话：";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label18.ForeColor = System.Drawing.Color.Red;
            this.label18.Location = new System.Drawing.Point(334, 141);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(13, 16);
            this.label18.TabIndex = 114;
            this.label18.Text = "*";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label20.ForeColor = System.Drawing.Color.Red;
            this.label20.Location = new System.Drawing.Point(24, 18);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(13, 16);
            this.label20.TabIndex = 108;
            this.label20.Text = "*";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label22.ForeColor = System.Drawing.Color.Red;
            this.label22.Location = new System.Drawing.Point(24, 59);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(13, 16);
            this.label22.TabIndex = 108;
            this.label22.Text = "*";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.label7.Location = new System.Drawing.Point(32, 99);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 17);
            this.label7.TabIndex = 110;
            this.label7.Text = "详细地址：";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(24, 100);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(13, 16);
            this.label5.TabIndex = 111;
            this.label5.Text = "*";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label23.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.label23.Location = new System.Drawing.Point(44, 140);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(56, 17);
            this.label23.TabIndex = 110;
            this.label23.Text = "联系人：";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label26.ForeColor = System.Drawing.Color.Red;
            this.label26.Location = new System.Drawing.Point(36, 141);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(13, 16);
            this.label26.TabIndex = 111;
            this.label26.Text = "*";
            // 
            // tbxContact
            // 
            this.tbxContact.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbxContact.Location = new System.Drawing.Point(106, 134);
            this.tbxContact.MaxLength = 30;
            this.tbxContact.Multiline = true;
            this.tbxContact.Name = "tbxContact";
            this.tbxContact.Size = new System.Drawing.Size(185, 26);
            this.tbxContact.TabIndex = 15;
            this.tbxContact.TextChanged += new System.EventHandler(this.tbxEnterpriseName_TextChanged);
            this.tbxContact.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbx_KeyPress);
            // 
            // ctrlProvincesCities1
            // 
            this.ctrlProvincesCities1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlProvincesCities1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ctrlProvincesCities1.Location = new System.Drawing.Point(103, 49);
            this.ctrlProvincesCities1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctrlProvincesCities1.Name = "ctrlProvincesCities1";
            this.ctrlProvincesCities1.Size = new System.Drawing.Size(672, 78);
            this.ctrlProvincesCities1.TabIndex = 117;
            // 
            // panelEx6
            // 
            tBorderRenderStyle8.LineColor = System.Drawing.Color.FromArgb(228, 228, 228);
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.panelEx6.BorderRenderStyle = tBorderRenderStyle8;
            this.panelEx6.Controls.Add(this.panelEx7);
            this.panelEx6.Controls.Add(this.label15);
            this.panelEx6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx6.Location = new System.Drawing.Point(25, 460);
            this.panelEx6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Size = new System.Drawing.Size(972, 26);
            this.panelEx6.TabIndex = 117;
            // 
            // panelEx7
            // 
            this.panelEx7.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            tBorderRenderStyle9.LineColor = System.Drawing.Color.FromArgb(18, 67, 133);
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowBottomLine = false;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.panelEx7.BorderRenderStyle = tBorderRenderStyle9;
            this.panelEx7.Location = new System.Drawing.Point(0, 3);
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.Size = new System.Drawing.Size(2, 20);
            this.panelEx7.TabIndex = 2;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label15.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label15.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label15.Location = new System.Drawing.Point(13, 5);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(68, 17);
            this.label15.TabIndex = 1;
            this.label15.Text = "收票人信息";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlInvoiceInfo2
            // 
            tBorderRenderStyle10.LineColor = System.Drawing.Color.FromArgb(228, 228, 228);
            tBorderRenderStyle10.LineWidth = 1F;
            tBorderRenderStyle10.ShowBottomLine = false;
            tBorderRenderStyle10.ShowLeftLine = false;
            tBorderRenderStyle10.ShowRightLine = false;
            tBorderRenderStyle10.ShowTopLine = false;
            this.pnlInvoiceInfo2.BorderRenderStyle = tBorderRenderStyle10;
            this.pnlInvoiceInfo2.Controls.Add(this.label6);
            this.pnlInvoiceInfo2.Controls.Add(this.labtbxInvoiceNumber2);
            this.pnlInvoiceInfo2.Controls.Add(this.labtbxBankAccount2);
            this.pnlInvoiceInfo2.Controls.Add(this.labtbxBank2);
            this.pnlInvoiceInfo2.Controls.Add(this.labtbxRegisteredTelephone2);
            this.pnlInvoiceInfo2.Controls.Add(this.labtbxBusinessAddress2);
            this.pnlInvoiceInfo2.Controls.Add(this.labtbxEnterpriseName2);
            this.pnlInvoiceInfo2.Controls.Add(this.tbxRegisteredTelephone2);
            this.pnlInvoiceInfo2.Controls.Add(this.label32);
            this.pnlInvoiceInfo2.Controls.Add(this.tbxBusinessAddress2);
            this.pnlInvoiceInfo2.Controls.Add(this.tbxBank2);
            this.pnlInvoiceInfo2.Controls.Add(this.label35);
            this.pnlInvoiceInfo2.Controls.Add(this.label38);
            this.pnlInvoiceInfo2.Controls.Add(this.tbxBankAccount2);
            this.pnlInvoiceInfo2.Controls.Add(this.label40);
            this.pnlInvoiceInfo2.Controls.Add(this.label41);
            this.pnlInvoiceInfo2.Controls.Add(this.tbxInvoiceNumber2);
            this.pnlInvoiceInfo2.Controls.Add(this.label21);
            this.pnlInvoiceInfo2.Controls.Add(this.tbxEnterpriseName2);
            this.pnlInvoiceInfo2.Controls.Add(this.label29);
            this.pnlInvoiceInfo2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlInvoiceInfo2.Location = new System.Drawing.Point(25, 250);
            this.pnlInvoiceInfo2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlInvoiceInfo2.Name = "pnlInvoiceInfo2";
            this.pnlInvoiceInfo2.Size = new System.Drawing.Size(972, 210);
            this.pnlInvoiceInfo2.TabIndex = 120;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.label6.Location = new System.Drawing.Point(32, 58);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 17);
            this.label6.TabIndex = 120;
            this.label6.Text = "单位地址：";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labtbxInvoiceNumber2
            // 
            this.labtbxInvoiceNumber2.AutoSize = true;
            this.labtbxInvoiceNumber2.BackColor = System.Drawing.Color.Transparent;
            this.labtbxInvoiceNumber2.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labtbxInvoiceNumber2.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.labtbxInvoiceNumber2.Location = new System.Drawing.Point(296, 100);
            this.labtbxInvoiceNumber2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labtbxInvoiceNumber2.Name = "labtbxInvoiceNumber2";
            this.labtbxInvoiceNumber2.Size = new System.Drawing.Size(30, 16);
            this.labtbxInvoiceNumber2.TabIndex = 116;
            this.labtbxInvoiceNumber2.Text = "0/30";
            this.labtbxInvoiceNumber2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labtbxBankAccount2
            // 
            this.labtbxBankAccount2.AutoSize = true;
            this.labtbxBankAccount2.BackColor = System.Drawing.Color.Transparent;
            this.labtbxBankAccount2.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labtbxBankAccount2.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.labtbxBankAccount2.Location = new System.Drawing.Point(576, 179);
            this.labtbxBankAccount2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labtbxBankAccount2.Name = "labtbxBankAccount2";
            this.labtbxBankAccount2.Size = new System.Drawing.Size(30, 16);
            this.labtbxBankAccount2.TabIndex = 116;
            this.labtbxBankAccount2.Text = "0/30";
            this.labtbxBankAccount2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labtbxBank2
            // 
            this.labtbxBank2.AutoSize = true;
            this.labtbxBank2.BackColor = System.Drawing.Color.Transparent;
            this.labtbxBank2.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labtbxBank2.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.labtbxBank2.Location = new System.Drawing.Point(576, 141);
            this.labtbxBank2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labtbxBank2.Name = "labtbxBank2";
            this.labtbxBank2.Size = new System.Drawing.Size(30, 16);
            this.labtbxBank2.TabIndex = 116;
            this.labtbxBank2.Text = "0/30";
            this.labtbxBank2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labtbxRegisteredTelephone2
            // 
            this.labtbxRegisteredTelephone2.AutoSize = true;
            this.labtbxRegisteredTelephone2.BackColor = System.Drawing.Color.Transparent;
            this.labtbxRegisteredTelephone2.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labtbxRegisteredTelephone2.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.labtbxRegisteredTelephone2.Location = new System.Drawing.Point(576, 100);
            this.labtbxRegisteredTelephone2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labtbxRegisteredTelephone2.Name = "labtbxRegisteredTelephone2";
            this.labtbxRegisteredTelephone2.Size = new System.Drawing.Size(30, 16);
            this.labtbxRegisteredTelephone2.TabIndex = 116;
            this.labtbxRegisteredTelephone2.Text = "0/20";
            this.labtbxRegisteredTelephone2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labtbxBusinessAddress2
            // 
            this.labtbxBusinessAddress2.AutoSize = true;
            this.labtbxBusinessAddress2.BackColor = System.Drawing.Color.Transparent;
            this.labtbxBusinessAddress2.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labtbxBusinessAddress2.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.labtbxBusinessAddress2.Location = new System.Drawing.Point(576, 59);
            this.labtbxBusinessAddress2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labtbxBusinessAddress2.Name = "labtbxBusinessAddress2";
            this.labtbxBusinessAddress2.Size = new System.Drawing.Size(30, 16);
            this.labtbxBusinessAddress2.TabIndex = 116;
            this.labtbxBusinessAddress2.Text = "0/50";
            this.labtbxBusinessAddress2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labtbxEnterpriseName2
            // 
            this.labtbxEnterpriseName2.AutoSize = true;
            this.labtbxEnterpriseName2.BackColor = System.Drawing.Color.Transparent;
            this.labtbxEnterpriseName2.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labtbxEnterpriseName2.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.labtbxEnterpriseName2.Location = new System.Drawing.Point(576, 18);
            this.labtbxEnterpriseName2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labtbxEnterpriseName2.Name = "labtbxEnterpriseName2";
            this.labtbxEnterpriseName2.Size = new System.Drawing.Size(30, 16);
            this.labtbxEnterpriseName2.TabIndex = 116;
            this.labtbxEnterpriseName2.Text = "0/40";
            this.labtbxEnterpriseName2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxRegisteredTelephone2
            // 
            this.tbxRegisteredTelephone2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbxRegisteredTelephone2.Location = new System.Drawing.Point(416, 93);
            this.tbxRegisteredTelephone2.MaxLength = 20;
            this.tbxRegisteredTelephone2.Multiline = true;
            this.tbxRegisteredTelephone2.Name = "tbxRegisteredTelephone2";
            this.tbxRegisteredTelephone2.Size = new System.Drawing.Size(155, 26);
            this.tbxRegisteredTelephone2.TabIndex = 10;
            this.tbxRegisteredTelephone2.TextChanged += new System.EventHandler(this.tbxEnterpriseName_TextChanged);
            this.tbxRegisteredTelephone2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbx_KeyPress);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label32.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.label32.Location = new System.Drawing.Point(343, 99);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(68, 17);
            this.label32.TabIndex = 128;
            this.label32.Text = "注册电话：";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbxBusinessAddress2
            // 
            this.tbxBusinessAddress2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbxBusinessAddress2.Location = new System.Drawing.Point(106, 52);
            this.tbxBusinessAddress2.MaxLength = 50;
            this.tbxBusinessAddress2.Multiline = true;
            this.tbxBusinessAddress2.Name = "tbxBusinessAddress2";
            this.tbxBusinessAddress2.Size = new System.Drawing.Size(465, 26);
            this.tbxBusinessAddress2.TabIndex = 8;
            this.tbxBusinessAddress2.TextChanged += new System.EventHandler(this.tbxEnterpriseName_TextChanged);
            this.tbxBusinessAddress2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbx_KeyPress);
            // 
            // tbxBank2
            // 
            this.tbxBank2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbxBank2.Location = new System.Drawing.Point(106, 134);
            this.tbxBank2.MaxLength = 30;
            this.tbxBank2.Multiline = true;
            this.tbxBank2.Name = "tbxBank2";
            this.tbxBank2.Size = new System.Drawing.Size(465, 26);
            this.tbxBank2.TabIndex = 11;
            this.tbxBank2.TextChanged += new System.EventHandler(this.tbxEnterpriseName_TextChanged);
            this.tbxBank2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbx_KeyPress);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label35.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.label35.Location = new System.Drawing.Point(32, 181);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(68, 17);
            this.label35.TabIndex = 124;
            this.label35.Text = "银行账号：";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label38.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.label38.Location = new System.Drawing.Point(8, 99);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(92, 17);
            this.label38.TabIndex = 125;
            this.label38.Text = "纳税人识别号：";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbxBankAccount2
            // 
            this.tbxBankAccount2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbxBankAccount2.Location = new System.Drawing.Point(106, 175);
            this.tbxBankAccount2.MaxLength = 30;
            this.tbxBankAccount2.Multiline = true;
            this.tbxBankAccount2.Name = "tbxBankAccount2";
            this.tbxBankAccount2.Size = new System.Drawing.Size(465, 26);
            this.tbxBankAccount2.TabIndex = 12;
            this.tbxBankAccount2.TextChanged += new System.EventHandler(this.tbxEnterpriseName_TextChanged);
            this.tbxBankAccount2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbx_KeyPress);
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label40.ForeColor = System.Drawing.Color.Red;
            this.label40.Location = new System.Drawing.Point(0, 100);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(13, 16);
            this.label40.TabIndex = 127;
            this.label40.Text = "*";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label41.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.label41.Location = new System.Drawing.Point(32, 140);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(68, 17);
            this.label41.TabIndex = 121;
            this.label41.Text = "开户银行：";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbxInvoiceNumber2
            // 
            this.tbxInvoiceNumber2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbxInvoiceNumber2.Location = new System.Drawing.Point(106, 93);
            this.tbxInvoiceNumber2.MaxLength = 30;
            this.tbxInvoiceNumber2.Multiline = true;
            this.tbxInvoiceNumber2.Name = "tbxInvoiceNumber2";
            this.tbxInvoiceNumber2.Size = new System.Drawing.Size(185, 26);
            this.tbxInvoiceNumber2.TabIndex = 9;
            this.tbxInvoiceNumber2.TextChanged += new System.EventHandler(this.tbxEnterpriseName_TextChanged);
            this.tbxInvoiceNumber2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbx_KeyPress);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label21.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.label21.Location = new System.Drawing.Point(32, 17);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(68, 17);
            this.label21.TabIndex = 107;
            this.label21.Text = "单位名称：";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbxEnterpriseName2
            // 
            this.tbxEnterpriseName2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbxEnterpriseName2.Location = new System.Drawing.Point(106, 11);
            this.tbxEnterpriseName2.MaxLength = 40;
            this.tbxEnterpriseName2.Multiline = true;
            this.tbxEnterpriseName2.Name = "tbxEnterpriseName2";
            this.tbxEnterpriseName2.Size = new System.Drawing.Size(465, 26);
            this.tbxEnterpriseName2.TabIndex = 7;
            this.tbxEnterpriseName2.TextChanged += new System.EventHandler(this.tbxEnterpriseName_TextChanged);
            this.tbxEnterpriseName2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbx_KeyPress);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label29.ForeColor = System.Drawing.Color.Red;
            this.label29.Location = new System.Drawing.Point(24, 18);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(13, 16);
            this.label29.TabIndex = 108;
            this.label29.Text = "*";
            // 
            // pnlInvoiceInfo
            // 
            tBorderRenderStyle11.LineColor = System.Drawing.Color.FromArgb(228, 228, 228);
            tBorderRenderStyle11.LineWidth = 1F;
            tBorderRenderStyle11.ShowBottomLine = false;
            tBorderRenderStyle11.ShowLeftLine = false;
            tBorderRenderStyle11.ShowRightLine = false;
            tBorderRenderStyle11.ShowTopLine = false;
            this.pnlInvoiceInfo.BorderRenderStyle = tBorderRenderStyle11;
            this.pnlInvoiceInfo.Controls.Add(this.tbxInvoiceNumber);
            this.pnlInvoiceInfo.Controls.Add(this.labtbxInvoiceNumber);
            this.pnlInvoiceInfo.Controls.Add(this.labtbxBankAccount);
            this.pnlInvoiceInfo.Controls.Add(this.labtbxBank);
            this.pnlInvoiceInfo.Controls.Add(this.labtbxRegisteredTelephone);
            this.pnlInvoiceInfo.Controls.Add(this.label36);
            this.pnlInvoiceInfo.Controls.Add(this.labtbxBusinessAddress);
            this.pnlInvoiceInfo.Controls.Add(this.labtbxEnterpriseName);
            this.pnlInvoiceInfo.Controls.Add(this.label12);
            this.pnlInvoiceInfo.Controls.Add(this.label10);
            this.pnlInvoiceInfo.Controls.Add(this.lbltel);
            this.pnlInvoiceInfo.Controls.Add(this.tbxRegisteredTelephone);
            this.pnlInvoiceInfo.Controls.Add(this.tbxEnterpriseName);
            this.pnlInvoiceInfo.Controls.Add(this.label4);
            this.pnlInvoiceInfo.Controls.Add(this.tbxBusinessAddress);
            this.pnlInvoiceInfo.Controls.Add(this.label8);
            this.pnlInvoiceInfo.Controls.Add(this.tbxBank);
            this.pnlInvoiceInfo.Controls.Add(this.label14);
            this.pnlInvoiceInfo.Controls.Add(this.lblLinkStart);
            this.pnlInvoiceInfo.Controls.Add(this.label13);
            this.pnlInvoiceInfo.Controls.Add(this.label9);
            this.pnlInvoiceInfo.Controls.Add(this.label2);
            this.pnlInvoiceInfo.Controls.Add(this.label11);
            this.pnlInvoiceInfo.Controls.Add(this.tbxBankAccount);
            this.pnlInvoiceInfo.Controls.Add(this.label3);
            this.pnlInvoiceInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlInvoiceInfo.Location = new System.Drawing.Point(25, 40);
            this.pnlInvoiceInfo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlInvoiceInfo.Name = "pnlInvoiceInfo";
            this.pnlInvoiceInfo.Size = new System.Drawing.Size(972, 210);
            this.pnlInvoiceInfo.TabIndex = 116;
            // 
            // tbxInvoiceNumber
            // 
            this.tbxInvoiceNumber.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbxInvoiceNumber.Location = new System.Drawing.Point(106, 93);
            this.tbxInvoiceNumber.MaxLength = 30;
            this.tbxInvoiceNumber.Multiline = true;
            this.tbxInvoiceNumber.Name = "tbxInvoiceNumber";
            this.tbxInvoiceNumber.Size = new System.Drawing.Size(185, 26);
            this.tbxInvoiceNumber.TabIndex = 3;
            this.tbxInvoiceNumber.TextChanged += new System.EventHandler(this.tbxEnterpriseName_TextChanged);
            this.tbxInvoiceNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbx_KeyPress);
            // 
            // labtbxInvoiceNumber
            // 
            this.labtbxInvoiceNumber.AutoSize = true;
            this.labtbxInvoiceNumber.BackColor = System.Drawing.Color.Transparent;
            this.labtbxInvoiceNumber.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labtbxInvoiceNumber.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.labtbxInvoiceNumber.Location = new System.Drawing.Point(296, 100);
            this.labtbxInvoiceNumber.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labtbxInvoiceNumber.Name = "labtbxInvoiceNumber";
            this.labtbxInvoiceNumber.Size = new System.Drawing.Size(30, 16);
            this.labtbxInvoiceNumber.TabIndex = 116;
            this.labtbxInvoiceNumber.Text = "0/30";
            this.labtbxInvoiceNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labtbxBankAccount
            // 
            this.labtbxBankAccount.AutoSize = true;
            this.labtbxBankAccount.BackColor = System.Drawing.Color.Transparent;
            this.labtbxBankAccount.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labtbxBankAccount.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.labtbxBankAccount.Location = new System.Drawing.Point(576, 179);
            this.labtbxBankAccount.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labtbxBankAccount.Name = "labtbxBankAccount";
            this.labtbxBankAccount.Size = new System.Drawing.Size(30, 16);
            this.labtbxBankAccount.TabIndex = 116;
            this.labtbxBankAccount.Text = "0/30";
            this.labtbxBankAccount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labtbxBank
            // 
            this.labtbxBank.AutoSize = true;
            this.labtbxBank.BackColor = System.Drawing.Color.Transparent;
            this.labtbxBank.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labtbxBank.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.labtbxBank.Location = new System.Drawing.Point(576, 141);
            this.labtbxBank.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labtbxBank.Name = "labtbxBank";
            this.labtbxBank.Size = new System.Drawing.Size(30, 16);
            this.labtbxBank.TabIndex = 116;
            this.labtbxBank.Text = "0/30";
            this.labtbxBank.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labtbxRegisteredTelephone
            // 
            this.labtbxRegisteredTelephone.AutoSize = true;
            this.labtbxRegisteredTelephone.BackColor = System.Drawing.Color.Transparent;
            this.labtbxRegisteredTelephone.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labtbxRegisteredTelephone.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.labtbxRegisteredTelephone.Location = new System.Drawing.Point(576, 100);
            this.labtbxRegisteredTelephone.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labtbxRegisteredTelephone.Name = "labtbxRegisteredTelephone";
            this.labtbxRegisteredTelephone.Size = new System.Drawing.Size(30, 16);
            this.labtbxRegisteredTelephone.TabIndex = 116;
            this.labtbxRegisteredTelephone.Text = "0/20";
            this.labtbxRegisteredTelephone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.BackColor = System.Drawing.Color.Transparent;
            this.label36.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label36.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.label36.Location = new System.Drawing.Point(578, 100);
            this.label36.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(30, 16);
            this.label36.TabIndex = 116;
            this.label36.Text = "0/30";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labtbxBusinessAddress
            // 
            this.labtbxBusinessAddress.AutoSize = true;
            this.labtbxBusinessAddress.BackColor = System.Drawing.Color.Transparent;
            this.labtbxBusinessAddress.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labtbxBusinessAddress.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.labtbxBusinessAddress.Location = new System.Drawing.Point(576, 59);
            this.labtbxBusinessAddress.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labtbxBusinessAddress.Name = "labtbxBusinessAddress";
            this.labtbxBusinessAddress.Size = new System.Drawing.Size(30, 16);
            this.labtbxBusinessAddress.TabIndex = 116;
            this.labtbxBusinessAddress.Text = "0/50";
            this.labtbxBusinessAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labtbxEnterpriseName
            // 
            this.labtbxEnterpriseName.AutoSize = true;
            this.labtbxEnterpriseName.BackColor = System.Drawing.Color.Transparent;
            this.labtbxEnterpriseName.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labtbxEnterpriseName.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.labtbxEnterpriseName.Location = new System.Drawing.Point(576, 18);
            this.labtbxEnterpriseName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labtbxEnterpriseName.Name = "labtbxEnterpriseName";
            this.labtbxEnterpriseName.Size = new System.Drawing.Size(30, 16);
            this.labtbxEnterpriseName.TabIndex = 115;
            this.labtbxEnterpriseName.Text = "0/40";
            this.labtbxEnterpriseName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label12.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.label12.Location = new System.Drawing.Point(32, 140);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(68, 17);
            this.label12.TabIndex = 107;
            this.label12.Text = "开户银行：";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.label10.Location = new System.Drawing.Point(32, 58);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(68, 17);
            this.label10.TabIndex = 107;
            this.label10.Text = "单位地址：";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbltel
            // 
            this.lbltel.AutoSize = true;
            this.lbltel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbltel.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lbltel.Location = new System.Drawing.Point(32, 17);
            this.lbltel.Name = "lbltel";
            this.lbltel.Size = new System.Drawing.Size(68, 17);
            this.lbltel.TabIndex = 107;
            this.lbltel.Text = "单位名称：";
            this.lbltel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbxRegisteredTelephone
            // 
            this.tbxRegisteredTelephone.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbxRegisteredTelephone.Location = new System.Drawing.Point(416, 93);
            this.tbxRegisteredTelephone.MaxLength = 20;
            this.tbxRegisteredTelephone.Multiline = true;
            this.tbxRegisteredTelephone.Name = "tbxRegisteredTelephone";
            this.tbxRegisteredTelephone.Size = new System.Drawing.Size(155, 26);
            this.tbxRegisteredTelephone.TabIndex = 4;
            this.tbxRegisteredTelephone.TextChanged += new System.EventHandler(this.tbxEnterpriseName_TextChanged);
            this.tbxRegisteredTelephone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbx_KeyPress);
            // 
            // tbxEnterpriseName
            // 
            this.tbxEnterpriseName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbxEnterpriseName.Location = new System.Drawing.Point(106, 11);
            this.tbxEnterpriseName.MaxLength = 40;
            this.tbxEnterpriseName.Multiline = true;
            this.tbxEnterpriseName.Name = "tbxEnterpriseName";
            this.tbxEnterpriseName.Size = new System.Drawing.Size(465, 26);
            this.tbxEnterpriseName.TabIndex = 1;
            this.tbxEnterpriseName.TextChanged += new System.EventHandler(this.tbxEnterpriseName_TextChanged);
            this.tbxEnterpriseName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbx_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.label4.Location = new System.Drawing.Point(342, 99);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 17);
            this.label4.TabIndex = 113;
            this.label4.Text = "注册电话：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbxBusinessAddress
            // 
            this.tbxBusinessAddress.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbxBusinessAddress.Location = new System.Drawing.Point(106, 52);
            this.tbxBusinessAddress.MaxLength = 50;
            this.tbxBusinessAddress.Multiline = true;
            this.tbxBusinessAddress.Name = "tbxBusinessAddress";
            this.tbxBusinessAddress.Size = new System.Drawing.Size(465, 26);
            this.tbxBusinessAddress.TabIndex = 2;
            this.tbxBusinessAddress.TextChanged += new System.EventHandler(this.tbxEnterpriseName_TextChanged);
            this.tbxBusinessAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbx_KeyPress);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(334, 100);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(13, 16);
            this.label8.TabIndex = 114;
            this.label8.Text = "*";
            // 
            // tbxBank
            // 
            this.tbxBank.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbxBank.Location = new System.Drawing.Point(106, 134);
            this.tbxBank.MaxLength = 30;
            this.tbxBank.Multiline = true;
            this.tbxBank.Name = "tbxBank";
            this.tbxBank.Size = new System.Drawing.Size(465, 26);
            this.tbxBank.TabIndex = 5;
            this.tbxBank.TextChanged += new System.EventHandler(this.tbxEnterpriseName_TextChanged);
            this.tbxBank.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbx_KeyPress);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label14.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.label14.Location = new System.Drawing.Point(32, 181);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(68, 17);
            this.label14.TabIndex = 110;
            this.label14.Text = "银行账号：";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLinkStart
            // 
            this.lblLinkStart.AutoSize = true;
            this.lblLinkStart.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLinkStart.ForeColor = System.Drawing.Color.Red;
            this.lblLinkStart.Location = new System.Drawing.Point(24, 18);
            this.lblLinkStart.Name = "lblLinkStart";
            this.lblLinkStart.Size = new System.Drawing.Size(13, 16);
            this.lblLinkStart.TabIndex = 108;
            this.lblLinkStart.Text = "*";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label13.ForeColor = System.Drawing.Color.Red;
            this.label13.Location = new System.Drawing.Point(24, 182);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(13, 16);
            this.label13.TabIndex = 111;
            this.label13.Text = "*";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(24, 59);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(13, 16);
            this.label9.TabIndex = 108;
            this.label9.Text = "*";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.label2.Location = new System.Drawing.Point(8, 99);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 17);
            this.label2.TabIndex = 110;
            this.label2.Text = "纳税人识别号：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(24, 141);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(13, 16);
            this.label11.TabIndex = 108;
            this.label11.Text = "*";
            // 
            // tbxBankAccount
            // 
            this.tbxBankAccount.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbxBankAccount.Location = new System.Drawing.Point(106, 175);
            this.tbxBankAccount.MaxLength = 30;
            this.tbxBankAccount.Multiline = true;
            this.tbxBankAccount.Name = "tbxBankAccount";
            this.tbxBankAccount.Size = new System.Drawing.Size(465, 26);
            this.tbxBankAccount.TabIndex = 6;
            this.tbxBankAccount.TextChanged += new System.EventHandler(this.tbxEnterpriseName_TextChanged);
            this.tbxBankAccount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbx_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(0, 100);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(13, 16);
            this.label3.TabIndex = 111;
            this.label3.Text = "*";
            // 
            // panelEx2
            // 
            tBorderRenderStyle12.LineColor = System.Drawing.Color.FromArgb(228, 228, 228);
            tBorderRenderStyle12.LineWidth = 1F;
            tBorderRenderStyle12.ShowLeftLine = false;
            tBorderRenderStyle12.ShowRightLine = false;
            tBorderRenderStyle12.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle12;
            this.panelEx2.Controls.Add(this.panelEx3);
            this.panelEx2.Controls.Add(this.label1);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(25, 10);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(972, 30);
            this.panelEx2.TabIndex = 105;
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            tBorderRenderStyle13.LineColor = System.Drawing.Color.FromArgb(18, 67, 133);
            tBorderRenderStyle13.LineWidth = 1F;
            tBorderRenderStyle13.ShowBottomLine = false;
            tBorderRenderStyle13.ShowLeftLine = false;
            tBorderRenderStyle13.ShowRightLine = false;
            tBorderRenderStyle13.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle13;
            this.panelEx3.Location = new System.Drawing.Point(0, 5);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(2, 20);
            this.panelEx3.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label1.Location = new System.Drawing.Point(13, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "开票信息";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlTitleGroupBackground
            // 
            this.pnlTitleGroupBackground.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle14.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            tBorderRenderStyle14.LineWidth = 1F;
            tBorderRenderStyle14.ShowLeftLine = false;
            tBorderRenderStyle14.ShowRightLine = false;
            tBorderRenderStyle14.ShowTopLine = false;
            this.pnlTitleGroupBackground.BorderRenderStyle = tBorderRenderStyle14;
            this.pnlTitleGroupBackground.Controls.Add(this.pnlSpecialInvoice);
            this.pnlTitleGroupBackground.Controls.Add(this.pnlCommercialInvoice);
            this.pnlTitleGroupBackground.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitleGroupBackground.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlTitleGroupBackground.Location = new System.Drawing.Point(0, 0);
            this.pnlTitleGroupBackground.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlTitleGroupBackground.Name = "pnlTitleGroupBackground";
            this.pnlTitleGroupBackground.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlTitleGroupBackground.Size = new System.Drawing.Size(1022, 40);
            this.pnlTitleGroupBackground.TabIndex = 104;
            this.pnlTitleGroupBackground.SizeChanged += new System.EventHandler(this.pnlTitleGroupBackground_SizeChanged);
            // 
            // pnlSpecialInvoice
            // 
            tBorderRenderStyle15.LineWidth = 1F;
            tBorderRenderStyle15.ShowBottomLine = false;
            tBorderRenderStyle15.ShowLeftLine = false;
            tBorderRenderStyle15.ShowRightLine = false;
            tBorderRenderStyle15.ShowTopLine = false;
            this.pnlSpecialInvoice.BorderRenderStyle = tBorderRenderStyle15;
            this.pnlSpecialInvoice.Controls.Add(this.pnlExB2);
            this.pnlSpecialInvoice.Controls.Add(this.lblSpecialInvoice);
            this.pnlSpecialInvoice.Location = new System.Drawing.Point(514, 0);
            this.pnlSpecialInvoice.Margin = new System.Windows.Forms.Padding(23, 4, 3, 4);
            this.pnlSpecialInvoice.Name = "pnlSpecialInvoice";
            this.pnlSpecialInvoice.Size = new System.Drawing.Size(99, 39);
            this.pnlSpecialInvoice.TabIndex = 5;
            // 
            // pnlExB2
            // 
            tBorderRenderStyle16.LineColor = System.Drawing.Color.FromArgb(0, 91, 172);
            tBorderRenderStyle16.LineWidth = 1F;
            tBorderRenderStyle16.ShowLeftLine = false;
            tBorderRenderStyle16.ShowRightLine = false;
            this.pnlExB2.BorderRenderStyle = tBorderRenderStyle16;
            this.pnlExB2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlExB2.Location = new System.Drawing.Point(0, 37);
            this.pnlExB2.Name = "pnlExB2";
            this.pnlExB2.Size = new System.Drawing.Size(99, 2);
            this.pnlExB2.TabIndex = 2;
            this.pnlExB2.Visible = false;
            // 
            // lblSpecialInvoice
            // 
            this.lblSpecialInvoice.AutoSize = true;
            this.lblSpecialInvoice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSpecialInvoice.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblSpecialInvoice.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblSpecialInvoice.Location = new System.Drawing.Point(10, 10);
            this.lblSpecialInvoice.Name = "lblSpecialInvoice";
            this.lblSpecialInvoice.Size = new System.Drawing.Size(79, 19);
            this.lblSpecialInvoice.TabIndex = 1;
            this.lblSpecialInvoice.Text = "增值税发票";
            this.lblSpecialInvoice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSpecialInvoice.Click += new System.EventHandler(this.lblSpecialInvoice_Click);
            // 
            // pnlCommercialInvoice
            // 
            tBorderRenderStyle17.LineWidth = 1F;
            tBorderRenderStyle17.ShowBottomLine = false;
            tBorderRenderStyle17.ShowLeftLine = false;
            tBorderRenderStyle17.ShowRightLine = false;
            tBorderRenderStyle17.ShowTopLine = false;
            this.pnlCommercialInvoice.BorderRenderStyle = tBorderRenderStyle17;
            this.pnlCommercialInvoice.Controls.Add(this.pnlExB1);
            this.pnlCommercialInvoice.Controls.Add(this.lblCommercialInvoice);
            this.pnlCommercialInvoice.Location = new System.Drawing.Point(409, 0);
            this.pnlCommercialInvoice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlCommercialInvoice.Name = "pnlCommercialInvoice";
            this.pnlCommercialInvoice.Size = new System.Drawing.Size(99, 39);
            this.pnlCommercialInvoice.TabIndex = 4;
            // 
            // pnlExB1
            // 
            tBorderRenderStyle18.LineColor = System.Drawing.Color.FromArgb(0, 91, 172);
            tBorderRenderStyle18.LineWidth = 1F;
            tBorderRenderStyle18.ShowLeftLine = false;
            tBorderRenderStyle18.ShowRightLine = false;
            this.pnlExB1.BorderRenderStyle = tBorderRenderStyle18;
            this.pnlExB1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlExB1.Location = new System.Drawing.Point(0, 37);
            this.pnlExB1.Name = "pnlExB1";
            this.pnlExB1.Size = new System.Drawing.Size(99, 2);
            this.pnlExB1.TabIndex = 2;
            this.pnlExB1.Visible = false;
            // 
            // lblCommercialInvoice
            // 
            this.lblCommercialInvoice.AutoSize = true;
            this.lblCommercialInvoice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCommercialInvoice.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblCommercialInvoice.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblCommercialInvoice.Location = new System.Drawing.Point(17, 10);
            this.lblCommercialInvoice.Name = "lblCommercialInvoice";
            this.lblCommercialInvoice.Size = new System.Drawing.Size(65, 19);
            this.lblCommercialInvoice.TabIndex = 1;
            this.lblCommercialInvoice.Text = "普通发票";
            this.lblCommercialInvoice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCommercialInvoice.Click += new System.EventHandler(this.lblCommercialInvoice_Click);
            // 
            // PanTop
            // 
            this.PanTop.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.PanTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PanTop.Controls.Add(this.panelEx5);
            this.PanTop.Controls.Add(this.LabUserAccount);
            this.PanTop.Controls.Add(this.LabTitle);
            this.PanTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanTop.Location = new System.Drawing.Point(0, 0);
            this.PanTop.Name = "PanTop";
            this.PanTop.Size = new System.Drawing.Size(1022, 30);
            this.PanTop.TabIndex = 0;
            this.PanTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PanTop_MouseDown);
            // 
            // panelEx5
            // 
            tBorderRenderStyle19.LineWidth = 1F;
            tBorderRenderStyle19.ShowBottomLine = false;
            tBorderRenderStyle19.ShowLeftLine = false;
            tBorderRenderStyle19.ShowRightLine = false;
            tBorderRenderStyle19.ShowTopLine = false;
            this.panelEx5.BorderRenderStyle = tBorderRenderStyle19;
            this.panelEx5.Controls.Add(this.picFormClose);
            this.panelEx5.Controls.Add(this.picClose);
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelEx5.Location = new System.Drawing.Point(944, 0);
            this.panelEx5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new System.Drawing.Size(78, 30);
            this.panelEx5.TabIndex = 7;
            // 
            // picFormClose
            // 
            this.picFormClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picFormClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picFormClose.Image = ((System.Drawing.Image)(resources.GetObject("picFormClose.Image")));
            this.picFormClose.Location = new System.Drawing.Point(49, 3);
            this.picFormClose.Name = "picFormClose";
            this.picFormClose.Size = new System.Drawing.Size(25, 24);
            this.picFormClose.TabIndex = 7;
            this.picFormClose.TabStop = false;
            this.picFormClose.Click += new System.EventHandler(this.picFormClose_Click);
            // 
            // picClose
            // 
            this.picClose.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picClose.Image = ((System.Drawing.Image)(resources.GetObject("picClose.Image")));
            this.picClose.Location = new System.Drawing.Point(50, -65);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(25, 24);
            this.picClose.TabIndex = 6;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // LabUserAccount
            // 
            this.LabUserAccount.AutoSize = true;
            this.LabUserAccount.BackColor = System.Drawing.Color.Transparent;
            this.LabUserAccount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabUserAccount.ForeColor = System.Drawing.Color.White;
            this.LabUserAccount.Location = new System.Drawing.Point(72, 32);
            this.LabUserAccount.Name = "LabUserAccount";
            this.LabUserAccount.Size = new System.Drawing.Size(0, 20);
            this.LabUserAccount.TabIndex = 2;
            // 
            // LabTitle
            // 
            this.LabTitle.AutoSize = true;
            this.LabTitle.BackColor = System.Drawing.Color.Transparent;
            this.LabTitle.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabTitle.ForeColor = System.Drawing.Color.White;
            this.LabTitle.Location = new System.Drawing.Point(6, 5);
            this.LabTitle.Name = "LabTitle";
            this.LabTitle.Size = new System.Drawing.Size(61, 19);
            this.LabTitle.TabIndex = 0;
            this.LabTitle.Text = "发票信息";
            // 
            // FrmChoiceInvoice
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1024, 650);
            this.Controls.Add(this.panelEx10);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1024, 650);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1024, 650);
            this.Name = "FrmChoiceInvoice";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "发票信息";
            this.Load += new System.EventHandler(this.FrmChoiceInvoice_Load);
            this.panelEx10.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.panelContent.ResumeLayout(false);
            this.pnlNoData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvInvoiceList)).EndInit();
            this.pnlAUDtop.ResumeLayout(false);
            this.pnlAUDtop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInfo)).EndInit();
            this.panel7.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlInvoiceAUD.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            this.panelEx9.ResumeLayout(false);
            this.pnlTicketInfo.ResumeLayout(false);
            this.pnlTicketInfo.PerformLayout();
            this.panelEx6.ResumeLayout(false);
            this.panelEx6.PerformLayout();
            this.pnlInvoiceInfo2.ResumeLayout(false);
            this.pnlInvoiceInfo2.PerformLayout();
            this.pnlInvoiceInfo.ResumeLayout(false);
            this.pnlInvoiceInfo.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.pnlTitleGroupBackground.ResumeLayout(false);
            this.pnlSpecialInvoice.ResumeLayout(false);
            this.pnlSpecialInvoice.PerformLayout();
            this.pnlCommercialInvoice.ResumeLayout(false);
            this.pnlCommercialInvoice.PerformLayout();
            this.PanTop.ResumeLayout(false);
            this.PanTop.PerformLayout();
            this.panelEx5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picFormClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
