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
            this.SetPicAndText(fileName);
        }

        public void SetPicAndText(string fileName)
        {
            try
            {
                string ext = System.IO.Path.GetExtension(fileName).ToUpper();
                if (ext == ".PDF")
                {
                    System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(Resources.pdf);//加载背景图片
                    panelPic.BackgroundImage = bitmap;
                    picDel.Tag = fileName;
                    lblPicName.Text = System.IO.Path.GetFileName(fileName);
                }
                else if (ext == ".PNG" || ext == ".JPG" || ext == ".GIF" || ext == ".JPEG" || ext == ".BMP")
                {
                    System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(fileName);//加载背景图片
                    panelPic.BackgroundImage = bitmap;
                    picDel.Tag = fileName;
                    lblPicName.Text = System.IO.Path.GetFileName(fileName);
                }
             
            }
            catch (Exception)
            {
                MessageBox.Show("支付凭证上传失败！", "提示");
            }
        }
    }
}
