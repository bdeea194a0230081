using System;
using System.Windows.Forms;

namespace TalreRex.Controls
{
    /// <summary>
    /// 扫码签章：点击二维码图片时发出 myClickImgDis（主窗体以此取登录用户的头像）
    /// </summary>
    public class UC_inter_QRSign : UserControl
    {
        public static event EventHandler myClickImgDis;

        public UC_inter_QRSign()
        {
            Name = "UC_inter_QRSign";
            PictureBox qr_pictureBox = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
            qr_pictureBox.Click += (s, e) =>
            {
                if (myClickImgDis != null)
                {
                    myClickImgDis(this, e);
                }
            };
            Controls.Add(qr_pictureBox);
        }
    }
}
