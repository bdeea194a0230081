using System;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.FrmMessageBox;
using WELRITEC.QualificationCondition.Model;

namespace WELRITEC.QualificationCondition.Views
{
    /// <summary>
    /// 新增、修改一条资格条件：内容（必填，最多340字，与从excel导入的检查相同）和资格类型。
    /// 确定时写回传入的条件项。
    /// </summary>
    public class FrmEditQualificationCondition : SkinForm.FormUI.FrmSkin
    {
        private readonly QualificationConditionItem _item;
        private readonly bool _isMaterial;
        private readonly TextBox txtContent = new TextBox();
        private readonly ComboBox cmbQualificationType = new ComboBox();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        public FrmEditQualificationCondition(QualificationConditionItem item, bool isMaterial)
        {
            _item = item;
            _isMaterial = isMaterial;
            Text = string.IsNullOrEmpty(item.Content) ? "新增资格条件" : "修改资格条件";
            ClientSize = new Size(480, 260);
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;

            Label lblContent = new Label { Text = "资格条件内容：", Location = new Point(20, 45), AutoSize = true };
            txtContent.Name = "txtContent";
            txtContent.Multiline = true;
            txtContent.ScrollBars = ScrollBars.Vertical;
            txtContent.Location = new Point(20, 70);
            txtContent.Size = new Size(440, 100);
            txtContent.Text = item.Content;
            Label lblType = new Label { Text = "资格类型：", Location = new Point(20, 185), AutoSize = true };
            cmbQualificationType.Name = "cmbQualificationType";
            cmbQualificationType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbQualificationType.Location = new Point(100, 181);
            cmbQualificationType.Width = 160;
            cmbQualificationType.Items.AddRange(new object[] { "通用资格条件", "专用资格条件" });
            cmbQualificationType.SelectedIndex = item.QualificationType == "00" ? 0 : 1;
            btnOK.Name = "btnOK";
            btnOK.Text = "确定";
            btnOK.Location = new Point(280, 220);
            btnOK.Click += btnOK_Click;
            btnCancel.Text = "取消";
            btnCancel.Location = new Point(380, 220);
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lblContent, txtContent, lblType, cmbQualificationType, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string content = txtContent.Text.Trim();
            if (string.IsNullOrEmpty(content))
            {
                FrmMessage.ShowModal("资格条件内容不能为空。");
                txtContent.Focus();
                return;
            }
            if (content.Length > 340)
            {
                FrmMessage.ShowModal("资格条件内容长度超过了340个字。");
                txtContent.Focus();
                return;
            }
            _item.Content = content;
            _item.QualificationType = cmbQualificationType.SelectedIndex == 0 ? "00" : "01";
            DialogResult = DialogResult.OK;
        }
    }
}
