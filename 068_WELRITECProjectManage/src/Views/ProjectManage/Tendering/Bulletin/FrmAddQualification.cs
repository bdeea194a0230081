using System;
using System.Drawing;
using System.Windows.Forms;
using Comm.Library;
using WELRITEC.ProjectManageService.Model;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin
{
    /// <summary>
    /// 新增、编辑一条投标人资格要求：资质类型（平台的资质类型字典）与资格要求
    /// </summary>
    public class FrmAddQualification : Form
    {
        /// <summary>
        /// 填写的资格要求（确定后由调用方保存）
        /// </summary>
        public BidderQualification _bidderQualification;

        private ComboBox cbQualificationType;
        private TextBox txtQualificationRequirement;

        public FrmAddQualification(QualificationInitInfo qualificationInitInfo)
            : this(new BidderQualification(), qualificationInitInfo)
        {
        }

        public FrmAddQualification(BidderQualification bidderQualification, QualificationInitInfo qualificationInitInfo)
        {
            _bidderQualification = bidderQualification;
            Text = "资格要求";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(460, 220);
            Controls.Add(new Label { Text = "资质类型", AutoSize = true, Location = new Point(20, 23) });
            cbQualificationType = new ComboBox { Name = "cbQualificationType", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(110, 20), Size = new Size(320, 24) };
            cbQualificationType.DisplayMember = "Typename";
            cbQualificationType.ValueMember = "Typecode";
            if (qualificationInitInfo != null && qualificationInitInfo.TypeList != null)
                cbQualificationType.DataSource = qualificationInitInfo.TypeList;
            Controls.Add(cbQualificationType);
            Controls.Add(new Label { Text = "资格要求", AutoSize = true, Location = new Point(20, 63) });
            txtQualificationRequirement = new TextBox { Name = "txtQualificationRequirement", Multiline = true, Location = new Point(110, 60), Size = new Size(320, 100), Text = bidderQualification.QualificationRequirement };
            Controls.Add(txtQualificationRequirement);
            Button btnOK = new Button { Text = "确定", Location = new Point(260, 180) };
            btnOK.Click += btnOK_Click;
            Button btnCancel = new Button { Text = "取消", Location = new Point(350, 180), DialogResult = DialogResult.Cancel };
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            CancelButton = btnCancel;
            Load += (s, e) =>
            {
                if (!string.IsNullOrEmpty(_bidderQualification.QualificationType))
                    cbQualificationType.SelectedValue = _bidderQualification.QualificationType;
            };
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            TypeItem type = cbQualificationType.SelectedItem as TypeItem;
            if (type == null || string.IsNullOrEmpty(txtQualificationRequirement.Text.Trim()))
            {
                FrmMessage.Show("请选择资质类型并填写资格要求");
                return;
            }
            _bidderQualification.QualificationType = type.Typecode;
            _bidderQualification.QualificationName = type.Typename;
            _bidderQualification.QualificationRequirement = txtQualificationRequirement.Text.Trim();
            DialogResult = DialogResult.OK;
        }
    }
}
