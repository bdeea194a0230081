using System.Drawing;
using System.Windows.Forms;

namespace BookMarkManager
{
    /// <summary>
    /// 书签名称：插入表格书签、填空书签或重命名时输入
    /// </summary>
    public class FrmSetBookmarkType : Form
    {
        private readonly TextBox txtName = new TextBox();

        public FrmSetBookmarkType()
        {
            Text = "书签名称";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(320, 100);

            Label lblName = new Label { Text = "名称：", Location = new Point(12, 18), AutoSize = true };
            txtName.Location = new Point(60, 15);
            txtName.Width = 245;
            Button btnOK = new Button { Text = "确定", Location = new Point(149, 60), DialogResult = DialogResult.OK };
            Button btnCancel = new Button { Text = "取消", Location = new Point(230, 60), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new System.Windows.Forms.Control[] { lblName, txtName, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// 输入的书签名称
        /// </summary>
        public string BookmarkName
        {
            get { return txtName.Text.Trim(); }
        }
    }
}
