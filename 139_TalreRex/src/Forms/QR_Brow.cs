// Stand-in for the WeChat sign-in page (a sign-in service, not rebuilt): the dialog says that scanning
// to sign in is not available here, and the signed-in user (OAuth.L_AuthUser) stays as it was.
using System.Drawing;
using System.Windows.Forms;
using TalreRex.BLL;

namespace TalreRex.Forms
{
    /// <summary>
    /// 微信扫码登录（替身：这里没有微信登录服务）
    /// </summary>
    internal class QR_Brow : Form
    {
        public QR_Brow(Login_APP app)
        {
            Label tip_label = new Label { Text = "微信扫码登录不可用", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
            Button close_button = new Button { Text = "关闭", Dock = DockStyle.Bottom, Height = 30, DialogResult = DialogResult.Cancel };
            Controls.Add(tip_label);
            Controls.Add(close_button);
            CancelButton = close_button;
            Text = "微信登录";
            Font = new Font("微软雅黑", 9F);
            ClientSize = new Size(300, 140);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
