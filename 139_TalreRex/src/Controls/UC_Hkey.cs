using System;
using System.Drawing;
using System.Windows.Forms;
using Pridevio.Entities;
using TalreRex.Forms;

namespace TalreRex.Controls
{
    /// <summary>登录按钮的事件（钥匙已登录）</summary>
    public delegate void Delegate_Logined(object sender, EventArgs e);

    /// <summary>
    /// 我的钥匙：电子钥匙已插入，未登录。“登录”输入 PIN 码（Device_Login），登录成功后发出 Delegate_Login
    /// </summary>
    public class UC_Hkey : UserControl
    {
        public event Delegate_Logined Delegate_Login;

        public UC_Hkey()
        {
            Name = "UC_Hkey";
            Dock = DockStyle.Fill;
            Font = new Font("微软雅黑", 11F);
            Label key_label = new Label { Text = "电子钥匙已插入：" + PridevioEUkey.KeyId, Location = new Point(40, 40), AutoSize = true };
            Label cert_label = new Label { Text = "证书：" + (PridevioEUkey.Cert == null ? "" : PridevioEUkey.Cert.CertDN), Location = new Point(40, 80), Size = new Size(780, 60) };
            Button login_button = new Button { Text = "登录", Location = new Point(40, 150), Size = new Size(120, 36) };
            login_button.Click += Login_button_Click;
            Controls.AddRange(new Control[] { key_label, cert_label, login_button });
        }

        private void Login_button_Click(object sender, EventArgs e)
        {
            using (Device_Login dl = new Device_Login())
            {
                if (dl.ShowDialog() == DialogResult.OK && Delegate_Login != null)
                {
                    Delegate_Login(this, EventArgs.Empty);
                }
            }
        }
    }
}
