using System;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.FrmMessageBox;
using WELRITEC.MaterialsManager.Models;

namespace WELRITEC.MaterialsManager
{
    /// <summary>
    /// 审核平台上待审核的范本：范本的名称、类型、版本、提交人，审核结果（通过 01、不通过 03）和意见（不通过时必填），
    /// “预览”交给素材库界面（OnPreviewTemplateContent）。确定后结果在 _appResult。
    /// </summary>
    public class FrmExamineTemplate : SkinForm.FormUI.FrmSkin
    {
        public approvelResultInfo _appResult = new approvelResultInfo();
        /// <summary>
        /// 预览时范本解压所在目录（预览由素材库界面做）
        /// </summary>
        public string _unzippedFilePath = string.Empty;
        public event EventHandler OnPreviewTemplateContent;

        private readonly RadioButton rdoPass = new RadioButton();
        private readonly RadioButton rdoNotPass = new RadioButton();
        private readonly TextBox txtRemark = new TextBox();
        private readonly Button btnPreview = new Button();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        public FrmExamineTemplate(NetTemplateTempClass row, TemplateCategory templateCategory)
        {
            Text = "范本审核";
            ClientSize = new Size(480, 330);
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;

            Label lblInfo = new Label
            {
                Location = new Point(20, 45),
                Size = new Size(440, 80),
                Text = string.Format("范本名称：{0}\r\n范本类型：{1}\r\n版本号：{2}\r\n提交人：{3}", row.templateName,
                    templateCategory == null ? row.templateType : templateCategory.Name, row.versionNumber, row.templateSubmitter)
            };
            rdoPass.Name = "rdoPass";
            rdoPass.Text = "审核通过";
            rdoPass.Location = new Point(20, 130);
            rdoPass.AutoSize = true;
            rdoPass.Checked = true;
            rdoNotPass.Name = "rdoNotPass";
            rdoNotPass.Text = "审核不通过";
            rdoNotPass.Location = new Point(140, 130);
            rdoNotPass.AutoSize = true;
            Label lblRemark = new Label { Text = "审核意见：", Location = new Point(20, 165), AutoSize = true };
            txtRemark.Name = "txtRemark";
            txtRemark.Multiline = true;
            txtRemark.Location = new Point(20, 188);
            txtRemark.Size = new Size(440, 90);
            btnPreview.Name = "btnPreview";
            btnPreview.Text = "预览";
            btnPreview.Location = new Point(20, 290);
            btnPreview.Click += (sender, e) =>
            {
                EventHandler preview = OnPreviewTemplateContent;
                if (preview != null)
                {
                    preview(this, EventArgs.Empty);
                }
            };
            btnOK.Name = "btnOK";
            btnOK.Text = "确定";
            btnOK.Location = new Point(280, 290);
            btnOK.Click += btnOK_Click;
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "取消";
            btnCancel.Location = new Point(375, 290);
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lblInfo, rdoPass, rdoNotPass, lblRemark, txtRemark, btnPreview, btnOK, btnCancel });
            CancelButton = btnCancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string remark = txtRemark.Text.Trim();
            if (rdoNotPass.Checked && string.IsNullOrEmpty(remark))
            {
                FrmMessage.ShowModal("审核不通过时请填写审核意见。");
                txtRemark.Focus();
                return;
            }
            _appResult.approvalResult = rdoPass.Checked ? "01" : "03";
            _appResult.approvalRemark = string.IsNullOrEmpty(remark) ? (rdoPass.Checked ? "审核通过" : remark) : remark;
            DialogResult = DialogResult.OK;
        }
    }
}
