using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.Membership
{
    /// <summary>
    /// 修改当前登录账户的密码：原密码、新密码与确认；两次新密码须相同。修改成功返回DialogResult.OK
    /// </summary>
    public class FrmModifyPwdToRENTENO : Form
    {
        private readonly IMemberShip _membership;
        private readonly TextBox tbOldPassword = new TextBox();
        private readonly TextBox tbNewPassword = new TextBox();
        private readonly TextBox tbConfirmPassword = new TextBox();
        private readonly Label lblError = new Label();

        public FrmModifyPwdToRENTENO(IMemberShip membership)
        {
            _membership = membership;
            Text = "修改密码";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(360, 210);
            string[] captions = { "原密码", "新密码", "确认新密码" };
            TextBox[] boxes = { tbOldPassword, tbNewPassword, tbConfirmPassword };
            for (int i = 0; i < boxes.Length; i++)
            {
                Controls.Add(new Label { Text = captions[i], Bounds = new Rectangle(20, 23 + i * 34, 85, 20) });
                boxes[i].SetBounds(110, 20 + i * 34, 225, 24);
                boxes[i].UseSystemPasswordChar = true;
                Controls.Add(boxes[i]);
            }
            lblError.SetBounds(20, 125, 320, 36);
            lblError.ForeColor = Color.Red;
            Button btnOk = new Button { Text = "确定", Bounds = new Rectangle(170, 170, 80, 28) };
            btnOk.Click += BtnOk_Click;
            Button btnCancel = new Button { Text = "取消", Bounds = new Rectangle(255, 170, 80, 28), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { lblError, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            if (tbOldPassword.Text.Length == 0 || tbNewPassword.Text.Length == 0)
            {
                lblError.Text = "请输入原密码和新密码";
                return;
            }
            if (tbNewPassword.Text != tbConfirmPassword.Text)
            {
                lblError.Text = "两次输入的新密码不一致";
                return;
            }
            string lInfo = "";
            if (Membership.MembershipProvider.ChangePassWordToRENTENO(_membership.LoginAccount.LoginAccount, tbOldPassword.Text, tbNewPassword.Text, ref lInfo))
            {
                DialogResult = DialogResult.OK;
                return;
            }
            lblError.Text = lInfo;
        }
    }
}
