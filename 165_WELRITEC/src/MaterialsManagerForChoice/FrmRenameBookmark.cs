using System;
using System.Drawing;
using System.Windows.Forms;
using FrmMessage = WELRITEC.FrmMessageBox.FrmMessage;

namespace WELRITEC.MaterialsManagerForChoice
{
    /// <summary>
    /// 重命名书签（表格、空白书签的显示名称）：FrmForWordNewEdit 的“重命名”打开它，确定后读 BookmarkName
    /// </summary>
    public class FrmRenameBookmark : Form
    {
        private readonly TextBox txtName = new TextBox();

        /// <summary>
        /// 新名称
        /// </summary>
        public string BookmarkName
        {
            get { return txtName.Text.Trim(); }
        }

        public FrmRenameBookmark(string name)
        {
            Text = "重命名";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(320, 90);
            Label lblName = new Label { Text = "名称：", Location = new Point(12, 17), AutoSize = true };
            txtName.Name = "txtName";
            txtName.Text = name;
            txtName.Location = new Point(60, 14);
            txtName.Width = 245;
            Button btnOK = new Button { Name = "btnOK", Text = "确定", Location = new Point(148, 52) };
            Button btnCancel = new Button { Name = "btnCancel", Text = "取消", Location = new Point(230, 52), DialogResult = DialogResult.Cancel };
            btnOK.Click += BtnOK_Click;
            Controls.AddRange(new Control[] { lblName, txtName, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(BookmarkName))
            {
                FrmMessage.Show("名称不能为空");
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
