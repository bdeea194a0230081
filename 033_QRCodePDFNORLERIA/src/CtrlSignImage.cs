using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WELRITEC.QRCodePDFService.Model;

namespace QRCodePDF.NORLERIA
{
    /// <summary>
    /// 签章图片选项：印章图片和选择框（选择框的Tag为对应的签章图片信息）
    /// </summary>
    public class CtrlSignImage : UserControl
    {
        public CheckBox cbSignImage;
        private PictureBox picSignImage;

        public CtrlSignImage(SignImage signImage)
        {
            this.picSignImage = new PictureBox();
            this.cbSignImage = new CheckBox();
            this.picSignImage.Location = new Point(0, 0);
            this.picSignImage.Size = new Size(120, 120);
            this.picSignImage.SizeMode = PictureBoxSizeMode.Zoom;
            this.picSignImage.Image = ToImage(string.IsNullOrEmpty(signImage.SealImage) ? signImage.SignImageBase64Str : signImage.SealImage);
            this.picSignImage.Click += (sender, e) => this.cbSignImage.Checked = true;
            this.cbSignImage.AutoSize = true;
            this.cbSignImage.Location = new Point(52, 124);
            this.cbSignImage.Tag = signImage;
            this.Controls.Add(this.picSignImage);
            this.Controls.Add(this.cbSignImage);
            this.Size = new Size(120, 145);
            this.Margin = new Padding(8, 3, 8, 3);
        }

        /// <summary>
        /// Base64（可带“data:image/...;base64,”前缀）转图片，不是图片时为null
        /// </summary>
        private static Image ToImage(string base64Str)
        {
            if (string.IsNullOrEmpty(base64Str)) return null;
            try
            {
                using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(base64Str.Substring(base64Str.IndexOf(",") + 1))))
                {
                    return new Bitmap(Image.FromStream(ms));
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
