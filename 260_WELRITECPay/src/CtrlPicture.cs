/*
 * Shows a thumbnail and file name for a chosen file, using a stock PDF picture for PDFs and the
 * image itself for common image types. The control owns its background image and disposes it on
 * replacement and on disposal; the delete icon carries the file path in its Tag for the owner.
 */
using WELRITEC.Pay.Properties;
using System;
using System.Windows.Forms;

namespace WELRITEC.Pay
{
    public partial class CtrlPicture : UserControl
    {
        public CtrlPicture(string fileName)
        {
            InitializeComponent();
            this.Disposed += (s, e) => { if (panelPic.BackgroundImage != null) panelPic.BackgroundImage.Dispose(); };
            this.SetPicAndText(fileName);
        }

        private void ReplaceBackgroundImage(System.Drawing.Image image)
        {
            System.Drawing.Image old = panelPic.BackgroundImage;
            panelPic.BackgroundImage = image;
            // The old image is disposed only after it is detached, and only if it differs from the
            // new one.
            if (old != null && old != image) old.Dispose();
        }

        public void SetPicAndText(string fileName)
        {
            try
            {
                // Upper-casing makes the extension match case-insensitive; any other extension
                // leaves the control unchanged.
                string ext = System.IO.Path.GetExtension(fileName).ToUpper();
                if (ext == ".PDF")
                {
                    System.Drawing.Bitmap bitmap;
                    using (System.Drawing.Image src = Resources.pdf) bitmap = new System.Drawing.Bitmap(src);//加载背景图片
                    ReplaceBackgroundImage(bitmap);
                    picDel.Tag = fileName;
                    lblPicName.Text = System.IO.Path.GetFileName(fileName);
                }
                else if (ext == ".PNG" || ext == ".JPG" || ext == ".GIF" || ext == ".JPEG" || ext == ".BMP")
                {
                    System.Drawing.Bitmap bitmap;
                    // Copying into a new Bitmap and disposing the one loaded from disk releases
                    // the lock GDI+ keeps on the source file.
                    using (System.Drawing.Bitmap src = new System.Drawing.Bitmap(fileName)) bitmap = new System.Drawing.Bitmap(src);//加载背景图片
                    ReplaceBackgroundImage(bitmap);
                    picDel.Tag = fileName;
                    lblPicName.Text = System.IO.Path.GetFileName(fileName);
                }
             
            }
            catch (Exception)
            {
                // Any load failure, such as an unreadable image, only shows a message.
                MessageBox.Show("支付凭证上传失败！", "提示");
            }
        }
    }
}
