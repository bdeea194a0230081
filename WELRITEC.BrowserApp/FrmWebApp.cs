using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.BrowserApp
{
    /// <summary>
    /// Web应用插件的窗口（SmartPluginWebApp的主界面）：导航栏显示地址，下方的浏览器控件打开BaseUrl。
    /// 浏览器引擎不在本程序内：系统没有可用的WebBrowser引擎时，窗口只显示地址。
    /// </summary>
    public class FrmWebApp : Form
    {
        private readonly Panel pnlNaviBar = new Panel();
        private readonly Label lblUrl = new Label();
        private readonly WebBrowser webBrowser;

        public FrmWebApp()
        {
            Text = "";
            Size = new Size(1000, 700);
            pnlNaviBar.Dock = DockStyle.Top;
            pnlNaviBar.Height = 28;
            lblUrl.Dock = DockStyle.Fill;
            lblUrl.TextAlign = ContentAlignment.MiddleLeft;
            pnlNaviBar.Controls.Add(lblUrl);
            try
            {
                webBrowser = new WebBrowser { Dock = DockStyle.Fill, ScriptErrorsSuppressed = true };
                Controls.Add(webBrowser);
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("创建浏览器控件失败", ex);
            }
            Controls.Add(pnlNaviBar);
        }

        /// <summary>
        /// 应用地址
        /// </summary>
        public string BaseUrl { get; set; }

        /// <summary>
        /// 免登录用的账号
        /// </summary>
        public string Username { get; set; }

        /// <summary>
        /// 免登录用的密码
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 显示或隐藏导航栏
        /// </summary>
        public void SetNaviBarVisible(bool visible)
        {
            pnlNaviBar.Visible = visible;
        }

        /// <summary>
        /// 打开BaseUrl（可在其他线程调用）
        /// </summary>
        public void RefreshHtml()
        {
            if (IsHandleCreated && InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(RefreshHtml));
                return;
            }
            lblUrl.Text = BaseUrl;
            if (webBrowser != null && !string.IsNullOrEmpty(BaseUrl))
            {
                try
                {
                    webBrowser.Navigate(BaseUrl);
                }
                catch (Exception ex)
                {
                    Comm.Library.Log.LogHelper.WriteLog("打开页面失败:" + BaseUrl, ex);
                }
            }
        }
    }
}
