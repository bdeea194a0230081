using System;
using System.Windows.Forms;

namespace WELRITEC.BiddingTemplateMakerNew
{
    /// <summary>
    /// 保存确认：Title 为窗口标题，Message 为提示（默认问是否保存当前文件）；点“是”时 IsSaveFlag 为 true，点“否”或关闭时为 false。
    /// 模板工具的 Word 章节编辑关闭前与删除章节前用它确认。
    /// </summary>
    public class FrmSaveTemplateFile : Form
    {
        private readonly Label lblMessage = new Label();
        private readonly Button btnYes = new Button();
        private readonly Button btnNo = new Button();

        public bool IsSaveFlag { get; private set; }

        public string Title
        {
            get { return Text; }
            set { Text = value; }
        }

        public string Message
        {
            get { return lblMessage.Text; }
            set { lblMessage.Text = value; }
        }

        public FrmSaveTemplateFile()
        {
            Text = "提示";
            Width = 360;
            Height = 160;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            lblMessage.Name = "lblMessage";
            lblMessage.Text = "是否保存当前文件？";
            lblMessage.SetBounds(16, 18, 310, 40);
            btnYes.Name = "btnYes";
            btnYes.Text = "是";
            btnYes.SetBounds(150, 72, 80, 28);
            btnYes.Click += BtnYes_Click;
            btnNo.Name = "btnNo";
            btnNo.Text = "否";
            btnNo.SetBounds(246, 72, 80, 28);
            btnNo.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { lblMessage, btnYes, btnNo });
            AcceptButton = btnYes;
            CancelButton = btnNo;
        }

        private void BtnYes_Click(object sender, EventArgs e)
        {
            IsSaveFlag = true;
            Close();
        }
    }
}
