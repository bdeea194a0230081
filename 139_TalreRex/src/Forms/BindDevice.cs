using System.Drawing;
using System.Windows.Forms;
using Pridevio.Entities;
using TalreRex.Utils;

namespace TalreRex.Forms
{
    /// <summary>
    /// 绑定硬件设备：插着的电子钥匙和它在业务平台上是否已绑定到本单位（MainForm_Utils.ChkBindStatus）
    /// </summary>
    public class BindDevice : Form
    {
        public BindDevice()
        {
            string keyId = PridevioEUkey.KeyId;
            string status;
            if (string.IsNullOrEmpty(keyId))
            {
                status = "未检测到电子钥匙，请插入电子钥匙后再绑定";
            }
            else
            {
                string code = MainForm_Utils.ChkBindStatus();
                status = code == "0" ? "电子钥匙已绑定" : "电子钥匙未绑定（" + code + "）";
            }
            Label key_label = new Label { Text = "电子钥匙：" + keyId, Location = new Point(20, 20), AutoSize = true };
            Label status_label = new Label { Text = status, Location = new Point(20, 50), Size = new Size(300, 40) };
            Button close_button = new Button { Text = "关闭", Location = new Point(240, 100), Size = new Size(80, 28), DialogResult = DialogResult.OK };
            Controls.AddRange(new Control[] { key_label, status_label, close_button });
            AcceptButton = close_button;
            Text = "绑定硬件设备";
            Font = new Font("微软雅黑", 9F);
            ClientSize = new Size(340, 140);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
