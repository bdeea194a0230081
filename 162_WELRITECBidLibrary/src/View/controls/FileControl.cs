using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WELRITEC.BidLibrary.View.controls
{
    /// <summary>
    /// 查看营业执照时的一张扫描件：图片（文件存在且是图片时）和文件名，铺满所在面板
    /// </summary>
    public class FileControl : UserControl
    {
        private readonly PictureBox pictureBoxImg = new PictureBox();
        private readonly Label lblFileName = new Label();

        public FileControl(string filePath, string fileName)
        {
            this.Dock = DockStyle.Fill;
            lblFileName.Dock = DockStyle.Bottom;
            lblFileName.TextAlign = ContentAlignment.MiddleCenter;
            lblFileName.Text = fileName;
            pictureBoxImg.Dock = DockStyle.Fill;
            pictureBoxImg.SizeMode = PictureBoxSizeMode.Zoom;
            if (File.Exists(filePath))
            {
                try
                {
                    using (Image img = Image.FromFile(filePath))
                    {
                        pictureBoxImg.Image = new Bitmap(img);
                    }
                }
                catch (System.Exception)
                {
                    //不是图片的附件只显示文件名
                }
            }
            this.Controls.Add(pictureBoxImg);
            this.Controls.Add(lblFileName);
        }
    }
}
