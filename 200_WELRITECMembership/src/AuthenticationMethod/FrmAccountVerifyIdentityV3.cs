using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.Membership.AuthenticationMethod
{
    /// <summary>
    /// 扫码登录的账户验证：扫码者尚未绑定账户时，输入平台账号和密码，把这次扫码（TId）绑定到该账户并登录。
    /// 绑定成功返回DialogResult.Yes。
    /// </summary>
    public class FrmAccountVerifyIdentityV3 : Form
    {
        private readonly string _TId;
        private readonly TextBox tbUserName = new TextBox();
        private readonly TextBox tbPassword = new TextBox();
        private readonly Label lblError = new Label();
        private readonly Button btnOk = new Button();
        private readonly Button btnCancel = new Button();

        public FrmAccountVerifyIdentityV3(string TId, string name)
        {
            _TId = TId;
            Text = "账户验证";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(360, 200);
            Label lblHint = new Label { Text = string.Format("{0}：请输入要绑定的平台账户", name), Bounds = new Rectangle(20, 15, 320, 20) };
            Label lblUser = new Label { Text = "账号", Bounds = new Rectangle(20, 48, 60, 20) };
            Label lblPwd = new Label { Text = "密码", Bounds = new Rectangle(20, 80, 60, 20) };
            tbUserName.SetBounds(85, 45, 250, 24);
            tbPassword.SetBounds(85, 77, 250, 24);
            tbPassword.UseSystemPasswordChar = true;
            lblError.SetBounds(20, 110, 320, 40);
            lblError.ForeColor = Color.Red;
            btnOk.SetBounds(170, 160, 80, 28);
            btnOk.Text = "确定";
            btnOk.Click += BtnOk_Click;
            btnCancel.SetBounds(255, 160, 80, 28);
            btnCancel.Text = "取消";
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lblHint, lblUser, lblPwd, tbUserName, tbPassword, lblError, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tbUserName.Text.Trim()) || string.IsNullOrEmpty(tbPassword.Text))
            {
                lblError.Text = "请输入账号和密码";
                return;
            }
            string lInfo;
            if (Membership.MembershipProvider.ConnectUserInfo(tbUserName.Text.Trim(), tbPassword.Text, _TId, out lInfo))
            {
                DialogResult = DialogResult.Yes;
                return;
            }
            lblError.Text = lInfo;
        }
    }
}
