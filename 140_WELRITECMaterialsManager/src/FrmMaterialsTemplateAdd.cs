using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.FrmMessageBox;
using WELRITEC.MaterialsManager.Controllers;
using WELRITEC.MaterialsManager.Models;

namespace WELRITEC.MaterialsManager
{
    /// <summary>
    /// 新增素材（某一类型下）、修改本地素材的信息、复制平台范本为本地素材：名称（必填）、工程类别、专业类型、
    /// 版本号、说明，招标（资审、采购）文件另有“投标文件结构可见”。
    /// 新增、复制时确定后的信息在 _baseinfo（新的 guidID），修改时在 EditItem（传入素材的副本）。
    /// </summary>
    public class FrmMaterialsTemplateAdd : SkinForm.FormUI.FrmSkin
    {
        public AddFormBaseinfo _baseinfo = new AddFormBaseinfo();
        public TemplateCategoryItem EditItem = null;

        private readonly bool _isEdit;
        private readonly TextBox txtName = new TextBox();
        private readonly ComboBox cmbIndustryType = new ComboBox();
        private readonly ComboBox cmbProfessionalType = new ComboBox();
        private readonly TextBox txtVersion = new TextBox();
        private readonly TextBox txtDesc = new TextBox();
        private readonly CheckBox chkBiddingDocStruVisble = new CheckBox();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();
        private List<IndustryTypeItem> _industryTypes = new List<IndustryTypeItem>();
        private List<ProfessionalTypeItem> _professionalTypes = new List<ProfessionalTypeItem>();

        /// <summary>
        /// 修改本地素材的信息（isEdit 为真），或按素材的类型新增
        /// </summary>
        public FrmMaterialsTemplateAdd(bool isEdit, TemplateCategoryItem item)
        {
            _isEdit = isEdit;
            InitForm();
            if (isEdit)
            {
                EditItem = (TemplateCategoryItem)item.Clone();
                Text = "修改素材";
                txtName.Text = item.name;
                txtVersion.Text = item.versionID;
                txtDesc.Text = item.introduction;
                chkBiddingDocStruVisble.Checked = "true".Equals(item.isBiddingDocStruVisble, StringComparison.OrdinalIgnoreCase);
                SelectIndustry(item.industryCode);
                SelectProfessional(item.professionalCode);
                SetTemplateCategory(item.TemplateCode);
            }
            else
            {
                SetTemplateCategory(item.TemplateCode);
            }
        }

        /// <summary>
        /// 在类型（编码）下新增素材
        /// </summary>
        public FrmMaterialsTemplateAdd(bool isEdit, string templateTypeCode)
        {
            _isEdit = false;
            InitForm();
            SetTemplateCategory(templateTypeCode);
        }

        /// <summary>
        /// 把平台上的范本复制为本地素材
        /// </summary>
        public FrmMaterialsTemplateAdd(NetTemplateTempClass netRow)
        {
            _isEdit = false;
            InitForm();
            Text = "复制素材";
            txtName.Text = netRow.templateName;
            txtDesc.Text = string.Empty;
            SelectIndustry(netRow.industryType);
            SelectProfessional(netRow.professionalCode);
            List<TemplateCategory> types = MaterialsTemplateController.Manager.GetMaterialsTemplateTypeList();
            string typeId = (netRow.templateType ?? string.Empty).Replace("template_", "").Trim();
            TemplateCategory tc = types == null ? null : types.Find(c => c.id == typeId || c.code == netRow.templateType);
            if (tc != null)
            {
                SetTemplateCategory(tc.code);
            }
        }

        private void InitForm()
        {
            Text = "新增素材";
            ClientSize = new Size(480, 340);
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;

            _industryTypes = MaterialsTemplateController.Manager.GetMaterialsTemplateIndustryTypeList() ?? new List<IndustryTypeItem>();
            _professionalTypes = MaterialsTemplateController.Manager.GetMaterialsProfessionalTypeList() ?? new List<ProfessionalTypeItem>();

            Label lblName = new Label { Text = "素材名称：", Location = new Point(20, 48), AutoSize = true };
            txtName.Name = "txtName";
            txtName.Location = new Point(110, 45);
            txtName.Width = 340;
            Label lblIndustry = new Label { Text = "工程类别：", Location = new Point(20, 83), AutoSize = true };
            cmbIndustryType.Name = "cmbIndustryType";
            cmbIndustryType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbIndustryType.Location = new Point(110, 80);
            cmbIndustryType.Width = 200;
            cmbIndustryType.Items.Add(string.Empty);
            foreach (IndustryTypeItem industry in _industryTypes)
            {
                cmbIndustryType.Items.Add(industry.industry_name);
            }
            cmbIndustryType.SelectedIndex = 0;
            Label lblProfessional = new Label { Text = "专业类型：", Location = new Point(20, 118), AutoSize = true };
            cmbProfessionalType.Name = "cmbProfessionalType";
            cmbProfessionalType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbProfessionalType.Location = new Point(110, 115);
            cmbProfessionalType.Width = 200;
            cmbProfessionalType.Items.Add(string.Empty);
            foreach (ProfessionalTypeItem professional in _professionalTypes)
            {
                cmbProfessionalType.Items.Add(professional.purcatacategory_name);
            }
            cmbProfessionalType.SelectedIndex = 0;
            Label lblVersion = new Label { Text = "版本号：", Location = new Point(20, 153), AutoSize = true };
            txtVersion.Name = "txtVersion";
            txtVersion.Location = new Point(110, 150);
            txtVersion.Width = 100;
            txtVersion.Text = "1.0";
            Label lblDesc = new Label { Text = "说明：", Location = new Point(20, 188), AutoSize = true };
            txtDesc.Name = "txtDesc";
            txtDesc.Multiline = true;
            txtDesc.Location = new Point(110, 185);
            txtDesc.Size = new Size(340, 70);
            chkBiddingDocStruVisble.Name = "chkBiddingDocStruVisble";
            chkBiddingDocStruVisble.Text = "投标文件结构可见";
            chkBiddingDocStruVisble.Location = new Point(110, 262);
            chkBiddingDocStruVisble.AutoSize = true;
            chkBiddingDocStruVisble.Visible = false;
            btnOK.Name = "btnOK";
            btnOK.Text = "确定";
            btnOK.Location = new Point(280, 300);
            btnOK.Click += btnOK_Click;
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "取消";
            btnCancel.Location = new Point(375, 300);
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lblName, txtName, lblIndustry, cmbIndustryType, lblProfessional, cmbProfessionalType,
                lblVersion, txtVersion, lblDesc, txtDesc, chkBiddingDocStruVisble, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void SetTemplateCategory(string templateTypeCode)
        {
            List<TemplateCategory> types = MaterialsTemplateController.Manager.GetMaterialsTemplateTypeList();
            _baseinfo.TemplateCateg = types == null ? null : types.Find(c => c.code == templateTypeCode);
            if (_baseinfo.TemplateCateg != null)
            {
                string code = _baseinfo.TemplateCateg.code.ToLower();
                chkBiddingDocStruVisble.Visible = code == "biddingfile" || code == "prequalificationfile" || code == "procurementfile";
                if (!_isEdit)
                {
                    Text = "新增" + _baseinfo.TemplateCateg.Name;
                }
            }
        }

        private void SelectIndustry(string industryCode)
        {
            int index = _industryTypes.FindIndex(c => c.id == industryCode);
            cmbIndustryType.SelectedIndex = index + 1;
        }

        private void SelectProfessional(string professionalCode)
        {
            int index = _professionalTypes.FindIndex(c => c.id == professionalCode);
            cmbProfessionalType.SelectedIndex = index + 1;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string name = txtName.Text.Trim();
            if (string.IsNullOrEmpty(name))
            {
                FrmMessage.ShowModal("素材名称不能为空。");
                txtName.Focus();
                return;
            }
            IndustryTypeItem industry = cmbIndustryType.SelectedIndex > 0 ? _industryTypes[cmbIndustryType.SelectedIndex - 1] : null;
            ProfessionalTypeItem professional = cmbProfessionalType.SelectedIndex > 0 ? _professionalTypes[cmbProfessionalType.SelectedIndex - 1] : new ProfessionalTypeItem();
            string version = string.IsNullOrEmpty(txtVersion.Text.Trim()) ? "1.0" : txtVersion.Text.Trim();
            string struVisble = chkBiddingDocStruVisble.Visible ? (chkBiddingDocStruVisble.Checked ? "true" : "false") : string.Empty;
            if (_isEdit)
            {
                EditItem.name = name;
                EditItem.industryCode = industry == null ? string.Empty : industry.id;
                EditItem.industryName = industry == null ? string.Empty : industry.industry_name;
                EditItem.professionalCode = professional.id;
                EditItem.professionalName = professional.purcatacategory_name;
                EditItem.versionID = version;
                EditItem.introduction = txtDesc.Text.Trim();
                EditItem.isBiddingDocStruVisble = struVisble;
            }
            else
            {
                if (_baseinfo.TemplateCateg == null)
                {
                    FrmMessage.ShowModal("获取素材类型失败。");
                    return;
                }
                _baseinfo.guidID = Guid.NewGuid().ToString();
                _baseinfo.fileName = name;
                _baseinfo.templateType = _baseinfo.TemplateCateg.Name;
                _baseinfo.templateTypeCode = _baseinfo.TemplateCateg.code;
                _baseinfo.industryType = industry == null ? string.Empty : industry.industry_name;
                _baseinfo.industryTypeCode = industry == null ? string.Empty : industry.id;
                _baseinfo.professionalType = professional;
                _baseinfo.version = version;
                _baseinfo.desc = txtDesc.Text.Trim();
                _baseinfo.biddingDocStruVisble = struVisble;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
