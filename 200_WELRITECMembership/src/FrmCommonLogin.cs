using System;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.BaseModel;
using WELRITEC.CommonMessage;
using WELRITEC.UserService;

namespace WELRITEC.Membership
{
    /// <summary>
    /// 登录到指定服务地址的窗口（插件取登录账户时弹出）：账号、密码，用给定的成员提供程序登录
    /// </summary>
    public class FrmCommonLogin : Form
    {
        private readonly IUserService _provider;
        private readonly string _loginUrl;
        private readonly Label lblHint = new Label();
        private readonly TextBox tbUserName = new TextBox();
        private readonly TextBox tbPassword = new TextBox();
        private readonly CheckBox cbRemember = new CheckBox();
        private readonly Label lblError = new Label();
        private readonly Button btnLogin = new Button();
        private readonly Button btnCancel = new Button();

        private FrmCommonLogin(IUserService provider, string loginUrl, string loginHint, string userName, bool remember)
        {
            _provider = provider;
            _loginUrl = loginUrl;
            Text = "登录";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(360, 210);
            lblHint.SetBounds(20, 15, 320, 20);
            lblHint.Text = loginHint;
            Label lblUser = new Label { Text = "账号", Bounds = new Rectangle(20, 48, 60, 20) };
            Label lblPwd = new Label { Text = "密码", Bounds = new Rectangle(20, 80, 60, 20) };
            tbUserName.SetBounds(85, 45, 250, 24);
            tbUserName.Text = userName ?? "";
            tbPassword.SetBounds(85, 77, 250, 24);
            tbPassword.UseSystemPasswordChar = true;
            cbRemember.SetBounds(85, 106, 250, 22);
            cbRemember.Text = "记住账户";
            cbRemember.Checked = remember;
            lblError.SetBounds(20, 132, 320, 34);
            lblError.ForeColor = Color.Red;
            btnLogin.SetBounds(170, 170, 80, 28);
            btnLogin.Text = "登录";
            btnLogin.Click += BtnLogin_Click;
            btnCancel.SetBounds(255, 170, 80, 28);
            btnCancel.Text = "取消";
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lblHint, lblUser, lblPwd, tbUserName, tbPassword, cbRemember, lblError, btnLogin, btnCancel });
            AcceptButton = btnLogin;
            CancelButton = btnCancel;
        }

        private void BtnLogin_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tbUserName.Text.Trim()) || string.IsNullOrEmpty(tbPassword.Text))
            {
                lblError.Text = "请输入账号和密码";
                return;
            }
            string info = "";
            MessageInfo messageInfo;
            if (_provider.Login(_loginUrl, tbUserName.Text.Trim(), tbPassword.Text, "", "", false, false, "", "", ref info, out messageInfo))
            {
                DialogResult = DialogResult.OK;
                return;
            }
            lblError.Text = string.IsNullOrEmpty(info) && messageInfo != null ? messageInfo.MessageDesc : info;
        }

        /// <summary>
        /// 弹出登录窗口，登录成功返回true；flag传入并带回"记住账户"的选择
        /// </summary>
        public static bool ExecLogin(IUserService provider, string loginUrl, string loginHint, string userName, ref bool flag, LoginMode loginMode)
        {
            using (FrmCommonLogin frm = new FrmCommonLogin(provider, loginUrl, loginHint, userName, flag))
            {
                bool ok = frm.ShowDialog() == DialogResult.OK;
                flag = frm.cbRemember.Checked;
                return ok;
            }
        }
    }
}
