/*
 * A form that shows one image at its natural size in a scrolling panel. It loads the image from
 * the path given to the constructor when the form loads. The picture is centred along each axis
 * where it is smaller than the panel, and the position is worked out again on every resize.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.FileViewer.View
{
    public partial class FrmShowFile : Form
    {
        private string filePath="";

        public FrmShowFile()
        {
            InitializeComponent(); 
        }
        public FrmShowFile(string filePath)
        {
            InitializeComponent();
            this.filePath = filePath; 
        }
        private void FrmShowFile_Load(object sender, EventArgs e)
        {
            this.pbFile.Image = Image.FromFile(this.filePath);
            this.pbFile.Visible = true;
            // The box takes the image's own size, so the panel's scroll bars appear when the image
            // is larger than the panel.
            pbFile.Size = pbFile.Image.Size;//根据图片大小设置Pictrurebox的大小
            SetLocation();
        }

        private void SetLocation()
        {
            // With an 800x450 panel, a 400x200 image is placed at (200,125); a 1000x200 image is
            // wider than the panel and goes to (0,125).
            if (pbFile.Width < pnlMain.Width && pbFile.Height < pnlMain.Height)
            {
                pbFile.Location = new System.Drawing.Point((pnlMain.Width - pbFile.Width) / 2, (pnlMain.Height - pbFile.Height) / 2);
            }
            else if (pbFile.Width < pnlMain.Width)
            {
                pbFile.Location = new System.Drawing.Point((pnlMain.Width - pbFile.Width) / 2, 0);
            }
            else if (pbFile.Height < pnlMain.Height)
            {
                pbFile.Location = new System.Drawing.Point(0, (pnlMain.Height - pbFile.Height) / 2);
            }
            else
            {
                pbFile.Location = new System.Drawing.Point(0, 0);
            }
        }

        /// <summary>
        /// Resizing the form resizes the docked panel, so the centring is worked out again.
        /// </summary>
        private void FrmShowFile_SizeChanged(object sender, EventArgs e)
        {
            SetLocation();
        }
    }
}
