using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WELRITEC.FillBidFile.Controls
{
    /// <summary>
    /// 图片：单击选择图片文件。FilePath 为所选（或编辑目录中已有）的文件，
    /// GuidPath 为保存后的相对路径和名称（files\guid.扩展名|名称）
    /// </summary>
    public class UCImageEdit : UserControl
    {
        private readonly PictureBox picImage = new PictureBox();
        private readonly Label labAdd = new Label();
        private string filePath = "";

        public UCImageEdit()
        {
            Size = new Size(185, 115);
            Cursor = Cursors.Hand;
            picImage.Dock = DockStyle.Fill;
            picImage.SizeMode = PictureBoxSizeMode.Zoom;
            picImage.BorderStyle = BorderStyle.FixedSingle;
            picImage.BackgroundImageLayout = ImageLayout.Zoom;
            picImage.Click += picImage_Click;
            labAdd.Dock = DockStyle.Bottom;
            labAdd.TextAlign = ContentAlignment.MiddleCenter;
            labAdd.Click += picImage_Click;
            Controls.Add(picImage);
            Controls.Add(labAdd);
            AddLabText = "点击添加图片";
        }

        /// <summary>
        /// 提示文字
        /// </summary>
        public string AddLabText
        {
            get { return labAdd.Text; }
            set { labAdd.Text = value; labAdd.Visible = !string.IsNullOrEmpty(value); }
        }

        /// <summary>
        /// 没有图片时的背景
        /// </summary>
        public Image EmptyBackGroundImage
        {
            get { return picImage.BackgroundImage; }
            set { picImage.BackgroundImage = value; }
        }

        /// <summary>
        /// 图片名称
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// 相对路径|名称
        /// </summary>
        public string GuidPath { get; set; } = "";

        /// <summary>
        /// 图片文件
        /// </summary>
        public string FilePath
        {
            get { return filePath; }
            set
            {
                filePath = value ?? "";
                if (picImage.Image != null)
                {
                    picImage.Image.Dispose();
                    picImage.Image = null;
                }
                if (filePath.Length > 0 && File.Exists(filePath))
                {
                    // 读入内存，文件不被占用（保存时会移动）
                    using (MemoryStream stream = new MemoryStream(File.ReadAllBytes(filePath)))
                    {
                        picImage.Image = new Bitmap(Image.FromStream(stream));
                    }
                }
            }
        }

        private void picImage_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = "请选择图片";
                dialog.Filter = "图片文件(*.jpg;*.jpeg;*.png;*.bmp)|*.jpg;*.jpeg;*.png;*.bmp";
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                FileName = Path.GetFileNameWithoutExtension(dialog.FileName);
                GuidPath = "files\\" + Guid.NewGuid().ToString("N") + Path.GetExtension(dialog.FileName) + "|" + FileName;
                FilePath = dialog.FileName;
            }
        }
    }

    /// <summary>
    /// 身份证的一面
    /// </summary>
    public class UCIDCardImageEdit : UCImageEdit
    {
    }
}
