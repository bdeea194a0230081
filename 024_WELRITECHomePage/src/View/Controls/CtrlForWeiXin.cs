using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.HomePage.View.Controls
{
    /// <summary>
    /// 微信客服窗口：打开平台配置的微信客服地址
    /// </summary>
    public class CtrlForWeiXin : Form
    {
        private readonly WebBrowser webBrowser;

        public CtrlForWeiXin(string url)
        {
            this.Text = "微信客服";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(420, 520);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            webBrowser = new WebBrowser { Dock = DockStyle.Fill, ScriptErrorsSuppressed = true };
            this.Controls.Add(webBrowser);
            if (!string.IsNullOrEmpty(url))
            {
                webBrowser.Navigate(url);
            }
        }
    }
}
