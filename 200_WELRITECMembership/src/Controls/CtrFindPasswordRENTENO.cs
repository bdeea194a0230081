using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.Membership.Controls
{
    /// <summary>
    /// 找回密码页：返回登录时通知登录窗体
    /// </summary>
    public class CtrFindPasswordRENTENO : UserControl
    {
        /// <summary>
        /// 返回登录事件
        /// </summary>
        public event EventHandler BackToLoginEvent;

        private Label lblTitle;
        private LinkLabel lnklblBackToLogin;

        public CtrFindPasswordRENTENO()
        {
            lblTitle = new Label();
            lblTitle.AutoSize = true;
            lblTitle.Location = new Point(30, 30);
            lblTitle.Text = "找回密码";
            lnklblBackToLogin = new LinkLabel();
            lnklblBackToLogin.AutoSize = true;
            lnklblBackToLogin.Location = new Point(30, 70);
            lnklblBackToLogin.Text = "返回登录";
            lnklblBackToLogin.LinkClicked += lnklblBackToLogin_LinkClicked;
            Controls.Add(lblTitle);
            Controls.Add(lnklblBackToLogin);
        }

        private void lnklblBackToLogin_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            BackToLoginEvent?.Invoke(this, EventArgs.Empty);
        }
    }
}
