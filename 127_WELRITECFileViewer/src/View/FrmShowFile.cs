/*
 * Displays an image in a resizable window, sized to its pixels and centred in the scrolling panel
 * wherever it fits.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.FileViewer.View
{
    public partial class FrmShowFile : Form
    {
        public FrmShowFile()
        {
            InitializeComponent();
        }

        /// <param name="filePath">文件地址</param>
        public FrmShowFile(string filePath)
        {
            InitializeComponent();
            this.filePath = filePath;
        }

        private string filePath = "";
        private void FrmShowFile_Load(object sender, EventArgs e)
        {
            pbFile.Image = System.Drawing.Image.FromFile(filePath);
            // Disposing the image when the form closes releases the file that Image.FromFile keeps
            // open.
            this.FormClosed += (s, args) => pbFile.Image.Dispose();
            pbFile.Visible = true;
            pbFile.Size = pbFile.Image.Size;
            SetLocation();
        }

        /// <summary>
        /// 设置位置
        /// </summary>
        private void SetLocation()
        {
            // Each axis is centred only where the image is smaller than the panel. An 800x450
            // panel and a 400x200 image give (200,125), while a 1000x200 image gives (0,125) and
            // scrolls horizontally.
            if (pbFile.Width < pnlMain.Width && pbFile.Height < pnlMain.Height)
            {
                pbFile.Location = new Point((pnlMain.Width - pbFile.Width) / 2, (pnlMain.Height - pbFile.Height) / 2);
            }
            else if (pbFile.Width < pnlMain.Width)
            {
                pbFile.Location = new Point((pnlMain.Width - pbFile.Width) / 2, 0);
            }
            else if (pbFile.Height < pnlMain.Height)
            {
                pbFile.Location = new Point(0, (pnlMain.Height - pbFile.Height) / 2);
            }
            else
            {
                pbFile.Location = new Point(0, 0);
            }
        }

        /// <summary>
        /// 文件显示页面大小改变的时候重新设置图片位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmShowFile_SizeChanged(object sender, EventArgs e)
        {
            // Re-centres after every resize, since the panel is docked to fill the form.
            SetLocation();
        }
    }
}
