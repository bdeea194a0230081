using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WELRITEC.BidLibrary.View.controls
{
    /// <summary>
    /// 附件控件：显示一个附件（图片显示缩略图，其他文件显示文件名），点击浏览，“×”移除
    /// </summary>
    public class Ctrl_FinanceAccessory : UserControl
    {
        public delegate void delFinanceAccessoryControl(Ctrl_FinanceAccessory attachmentControl);

        /// <summary>
        /// 移除附件事件
        /// </summary>
        public event delFinanceAccessoryControl EventFinanceAccessoryControl;

        /// <summary>
        /// 附件在资质库中的存放路径
        /// </summary>
        public string guidPath;
        /// <summary>
        /// 附件的源文件路径
        /// </summary>
        public string sourcefilepath;
        /// <summary>
        /// 附件显示名
        /// </summary>
        public string filename;
        /// <summary>
        /// 附件Id（云端）
        /// </summary>
        public string fileId;
        /// <summary>
        /// 是否已上传：N 未上传
        /// </summary>
        public string upload = "N";

        private readonly PictureBox pictureBoxImg = new PictureBox();
        private readonly Label lblImgName = new Label();
        private readonly Label lblDelete = new Label();

        public Ctrl_FinanceAccessory(string guidPath, string sourceFilePath)
            : this(guidPath, sourceFilePath, Path.GetFileName(sourceFilePath))
        {
        }

        public Ctrl_FinanceAccessory(string guidPath, string sourceFilePath, string fileShowName, string fileId, string upload)
            : this(guidPath, sourceFilePath, fileShowName)
        {
            this.fileId = fileId;
            this.upload = string.IsNullOrEmpty(upload) ? "N" : upload;
        }

        public Ctrl_FinanceAccessory(string guidPath, string sourceFilePath, string fileShowName)
        {
            this.guidPath = guidPath;
            this.sourcefilepath = sourceFilePath;
            this.filename = fileShowName;
            Size = new Size(100, 72);
            Margin = new Padding(5);
            BackColor = Color.White;
            pictureBoxImg.SetBounds(5, 3, 78, 48);
            pictureBoxImg.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxImg.BorderStyle = BorderStyle.FixedSingle;
            pictureBoxImg.Cursor = Cursors.Hand;
            pictureBoxImg.Click += (s, e) => new PictureBrowseFrm(File.Exists(sourceFilePath) ? sourceFilePath : guidPath, filename).ShowDialog(FindForm());
            lblImgName.SetBounds(0, 52, 100, 18);
            lblImgName.AutoEllipsis = true;
            lblImgName.TextAlign = ContentAlignment.MiddleCenter;
            lblImgName.Text = fileShowName;
            lblDelete.SetBounds(84, 0, 16, 16);
            lblDelete.Text = "×";
            lblDelete.ForeColor = Color.Red;
            lblDelete.Cursor = Cursors.Hand;
            lblDelete.Click += (s, e) => EventFinanceAccessoryControl?.Invoke(this);
            Controls.Add(lblDelete);
            Controls.Add(pictureBoxImg);
            Controls.Add(lblImgName);
            string showPath = File.Exists(sourceFilePath) ? sourceFilePath : guidPath;
            try
            {
                // 读入内存再显示，文件不被占用
                using (var stream = new MemoryStream(File.ReadAllBytes(showPath)))
                {
                    pictureBoxImg.Image = new Bitmap(Image.FromStream(stream));
                }
            }
            catch (Exception)
            {
                pictureBoxImg.Image = null;
            }
        }

        /// <summary>
        /// 是否隐藏删除按钮
        /// </summary>
        public bool IsNotShowDelete
        {
            get { return !lblDelete.Visible; }
            set { lblDelete.Visible = !value; }
        }

        /// <summary>
        /// 释放图片
        /// </summary>
        public void Disposeimg()
        {
            if (pictureBoxImg.Image != null)
            {
                pictureBoxImg.Image.Dispose();
                pictureBoxImg.Image = null;
            }
        }
    }
}
