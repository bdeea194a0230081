using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LinQManage.Models;
using WELRITEC.BidQualification.Common;

namespace WELRITEC.BidQualification.View
{
    /// <summary>
    /// 资格卡片上的一个证明文件：图片显示缩略图，其他文件显示文件名；双击打开文件。
    /// 文件在编辑目录下（引用时 BLLBase 把 DownloadUrl 改为 files\文件名）。
    /// </summary>
    public class AttachmentUserControl : UserControl
    {
        private readonly TEQAttachment attachment;
        public readonly PictureBox attachpic = new PictureBox();
        private readonly Label name = new Label();

        public string FileId { get; set; }

        public AttachmentUserControl(TEQAttachment attachment) : this(attachment, 100)
        {
        }

        public AttachmentUserControl(TEQAttachment attachment, int width)
        {
            this.attachment = attachment;
            Size = new Size(width, width + 20);
            attachpic.Dock = DockStyle.Fill;
            attachpic.BackgroundImageLayout = ImageLayout.Zoom;
            name.Dock = DockStyle.Bottom;
            name.Height = 20;
            name.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(attachpic);
            Controls.Add(name);
            attachpic.DoubleClick += OpenFile;
            name.DoubleClick += OpenFile;
        }

        private string FullPath
        {
            get
            {
                string url = attachment.DownloadUrl ?? string.Empty;
                return Path.IsPathRooted(url) ? url : Path.Combine(BidQualificationConsts.BidEditPath ?? string.Empty, url);
            }
        }

        public void Init()
        {
            name.Text = string.IsNullOrEmpty(attachment.FileName) ? attachment.FullFileName : attachment.FileName;
            string path = FullPath;
            string ext = Path.GetExtension(path).ToLower();
            if (File.Exists(path) && (ext == ".jpg" || ext == ".jpeg" || ext == ".png" || ext == ".bmp" || ext == ".gif"))
            {
                using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    attachpic.BackgroundImage = new Bitmap(Image.FromStream(fs));
                }
            }
        }

        private void OpenFile(object sender, EventArgs e)
        {
            if (File.Exists(FullPath))
            {
                Process.Start(FullPath);
            }
        }
    }
}
