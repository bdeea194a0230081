using System;
using System.Drawing;
using System.Windows.Forms;
using Pridevio.Cores;
using Pridevio.Entities;

namespace TalreRex.Controls
{
    /// <summary>退出登录按钮的事件</summary>
    public delegate void Delegate_ExitInter(object sender, EventArgs e);

    /// <summary>
    /// 我的钥匙：电子钥匙已登录。“钥匙信息”打开钥匙的硬件信息（dev，钥匙拔出时关闭），“退出登录”注销钥匙并发出 Delegate_Exit
    /// </summary>
    public class UC_LogInter : UserControl
    {
        /// <summary>打开着的钥匙信息窗口</summary>
        internal static Form dev;

        public event Delegate_ExitInter Delegate_Exit;

        public UC_LogInter()
        {
            Name = "UC_LogInter";
            Dock = DockStyle.Fill;
            Font = new Font("微软雅黑", 11F);
            Label key_label = new Label { Text = "电子钥匙已登录：" + PridevioEUkey.KeyId, Location = new Point(40, 40), AutoSize = true };
            Label cert_label = new Label { Text = "证书：" + (PridevioEUkey.Cert == null ? "" : PridevioEUkey.Cert.CertDN), Location = new Point(40, 80), Size = new Size(780, 60) };
            Button info_button = new Button { Text = "钥匙信息", Location = new Point(40, 150), Size = new Size(120, 36) };
            Button exit_button = new Button { Text = "退出登录", Location = new Point(180, 150), Size = new Size(120, 36) };
            info_button.Click += Info_button_Click;
            exit_button.Click += Exit_button_Click;
            Controls.AddRange(new Control[] { key_label, cert_label, info_button, exit_button });
        }

        private void Info_button_Click(object sender, EventArgs e)
        {
            if (dev != null && !dev.IsDisposed)
            {
                dev.Activate();
                return;
            }
            string info;
            try
            {
                info = new PriveDor.BLL.UTC_InterFace().GetKeyHWInfos("{}");
            }
            catch (Exception ex)
            {
                info = ex.Message;
            }
            dev = new Form { Text = "钥匙信息", ClientSize = new Size(480, 240), StartPosition = FormStartPosition.CenterScreen };
            dev.Controls.Add(new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical, Text = info });
            dev.Show();
        }

        private void Exit_button_Click(object sender, EventArgs e)
        {
            try
            {
                PRIDEVIOKey.LogoutKey();
            }
            catch (Exception ex)
            {
                Globals.logger.Error("注销钥匙：" + ex);
            }
            PridevioEUkey.KeyPin = "";
            if (Delegate_Exit != null)
            {
                Delegate_Exit(this, EventArgs.Empty);
            }
        }
    }
}
