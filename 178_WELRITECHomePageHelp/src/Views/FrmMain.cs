using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Comm.Library.Log;
using WELRITEC.HomePageHelp.Common;
using WELRITEC.HomePageHelp.Controller;
using WELRITEC.HomePageHelp.Model;

namespace WELRITEC.HomePageHelp.Views
{
    /// <summary>
    /// 帮助中心：左侧为 Config\MainFormNavi.xml 的帮助分类，右侧显示所选分类的帮助页面
    /// （HelpHtmlFiles\&lt;Config\HtmlFiles.config 中该分类的目录&gt;\&lt;分类的 pluginPath&gt;）。
    /// </summary>
    public class FrmMain : Form
    {
        private ListBox lstCategory;
        private Label lblTitle;
        private WebBrowser wbHelp;
        private List<MainNavi> categories = new List<MainNavi>();
        /// <summary>
        /// 当前显示的帮助页面文件（没有页面时为 null）
        /// </summary>
        private string helpFile = null;

        public FrmMain()
        {
            if (string.IsNullOrEmpty(Consts.StartupPath))
            {
                // The plugin's folder under the program's utils folder, as the project manager's.
                Consts.StartupPath = Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), "utils", "welritec_help");
            }
            this.Text = "帮助中心";
            this.BackColor = Color.White;
            this.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lstCategory = new ListBox { Name = "lstCategory", Dock = DockStyle.Left, Width = 200, BorderStyle = BorderStyle.None,
                IntegralHeight = false, ItemHeight = 36, DrawMode = DrawMode.OwnerDrawFixed, BackColor = Color.FromArgb(242, 242, 242) };
            this.lblTitle = new Label { Name = "lblTitle", Dock = DockStyle.Top, Height = 40, Padding = new Padding(16, 0, 0, 0),
                TextAlign = ContentAlignment.MiddleLeft, Font = new Font("微软雅黑", 16F, FontStyle.Bold, GraphicsUnit.Pixel) };
            this.wbHelp = new WebBrowser { Name = "wbHelp", Dock = DockStyle.Fill };
            this.Controls.Add(this.wbHelp);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lstCategory);
            this.lstCategory.DrawItem += new DrawItemEventHandler(this.lstCategory_DrawItem);
            this.lstCategory.SelectedIndexChanged += new EventHandler(this.lstCategory_SelectedIndexChanged);
            LoadCategories();
        }

        private void LoadCategories()
        {
            try
            {
                categories = MainNavigateController.GetCategoryList() ?? new List<MainNavi>();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("帮助中心-读取帮助分类失败", ex);
                categories = new List<MainNavi>();
            }
            this.lstCategory.Items.Clear();
            foreach (MainNavi navi in categories)
            {
                this.lstCategory.Items.Add(navi.NaviName);
            }
            if (categories.Count > 0)
            {
                this.lstCategory.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 打开指定分类（首页的帮助入口传入分类编号，如"01"）的帮助页面；未知的编号打开第一个分类
        /// </summary>
        public void Init(string helpType)
        {
            int index = categories.FindIndex(x => x.NaviId == helpType);
            if (index < 0 && categories.Count > 0)
            {
                index = 0;
            }
            if (index >= 0)
            {
                this.lstCategory.SelectedIndex = index;
            }
        }

        /// <summary>
        /// 登录后重新打开当前的帮助页面
        /// </summary>
        public void RefreshFormAfterLogin()
        {
            if (helpFile != null)
            {
                this.wbHelp.Navigate(new Uri(helpFile));
            }
        }

        private void lstCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lstCategory.SelectedIndex >= 0)
            {
                ShowHelp(categories[this.lstCategory.SelectedIndex]);
            }
            this.lstCategory.Invalidate();
        }

        private void ShowHelp(MainNavi navi)
        {
            this.lblTitle.Text = navi.NaviName;
            try
            {
                string path = Consts.Instance.GetHelpHtmlFilePath(Consts.GetHelpRootPath(navi.NaviId), navi.PluginPath);
                helpFile = File.Exists(path) ? path : null;
                if (helpFile != null)
                {
                    this.wbHelp.Navigate(new Uri(helpFile));
                }
                else
                {
                    this.wbHelp.DocumentText = "<html><body>暂无帮助内容</body></html>";
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("帮助中心-打开帮助页面失败", ex);
            }
        }

        private void lstCategory_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
                return;
            bool selected = e.Index == this.lstCategory.SelectedIndex;
            using (Brush back = new SolidBrush(selected ? Color.FromArgb(0, 153, 255) : this.lstCategory.BackColor))
            {
                e.Graphics.FillRectangle(back, e.Bounds);
            }
            TextRenderer.DrawText(e.Graphics, this.lstCategory.Items[e.Index].ToString(), this.lstCategory.Font, e.Bounds,
                selected ? Color.White : Color.FromArgb(51, 51, 51), TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.LeftAndRightPadding);
        }
    }
}
