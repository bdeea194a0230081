/*
 * Shows one attachment as a small tile with an image or file icon, a file name label with a
 * balloon tooltip, and a delete picture. One constructor takes an image and a path. The other
 * takes a stored "[$]"-separated string of path and display name. Clicking the delete picture
 * raises EventAttachmentControl with the tile itself and then disposes the shown image.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WELRITEC.Bid.Struct.View
{
    /// <summary>
    /// 附件上传显示
    /// </summary>
    public partial class AttachmentControl : UserControl
    {
        public delegate void delAttachmentControl(AttachmentControl attachmentControl);
        private delAttachmentControl dy;
        /// <summary>
        /// The add and remove accessors store handlers in dy, so the click handler can test dy for
        /// null and invoke it directly.
        /// </summary>
        public event delAttachmentControl EventAttachmentControl
        {
            add
            {
                dy += value;
            }
            remove
            {
                dy -= value;
            }
        }
        /// <summary>
        /// filename holds only the displayed name and sourcefilepath holds the full path. guidpath
        /// is set only by the string-based constructor.
        /// </summary>
        public string filename;
        public string guidpath;
        public string sourcefilepath;
        public AttachmentControl(Image img, string fileName)
        {
            this.InitializeComponent();
            // With no image, the file's associated shell icon is shown instead, so fileName must
            // name an existing file. ToBitmap makes a bitmap that stays valid after the using
            // block disposes the Icon.
            if (img == null)
            {
                lblImgName.Text = Path.GetFileName(fileName);
                this.filename = lblImgName.Text;
                this.sourcefilepath = fileName;
                using (Icon icon = Icon.ExtractAssociatedIcon(fileName)) pictureBoxImg.Image = icon.ToBitmap();
            }
            else
            {
                lblImgName.Text = Path.GetFileName(fileName);
                pictureBoxImg.BackgroundImage = null;
                pictureBoxImg.Image = img;
                this.filename = Path.GetFileName(fileName);
                this.sourcefilepath = fileName;

            }
            toolTip1.IsBalloon = true;
            toolTip1.SetToolTip(lblImgName, lblImgName.Text);
        }

        public AttachmentControl(string strpath, bool Isimg)
        {
            this.InitializeComponent();
            // For example, "files\a.png[$]Report.png" gives vs[0] "files\a.png", which is loaded
            // and stored, and vs[1] "Report.png", which is shown. An input with fewer than two
            // non-empty parts makes vs[1] throw.
            string[] vs = strpath.Split(new string[] { "[$]" }, StringSplitOptions.RemoveEmptyEntries);
            this.guidpath = vs[0];
            if (Isimg == true)
            {
                pictureBoxImg.BackgroundImage = null;
                pictureBoxImg.Image = Image.FromFile(vs[0]);
                Image.FromFile(vs[0]).Dispose();
                lblImgName.Text = vs[1];
                this.filename = lblImgName.Text;
                this.sourcefilepath = vs[0];
            }
            else
            {
                lblImgName.Text = vs[1];
                this.filename = vs[1];
                using (Icon icon = Icon.ExtractAssociatedIcon(vs[0])) pictureBoxImg.Image = icon.ToBitmap();
                this.sourcefilepath = vs[0];
            }

            toolTip1.IsBalloon = true;
            toolTip1.SetToolTip(lblImgName, lblImgName.Text);
        }

        /// <summary>
        /// The click does nothing when no one has subscribed. Handlers run before the image is
        /// disposed, so they can still read the tile.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            if (dy != null)
            {
                dy.Invoke(this);
                if (pictureBoxImg.Image != null)
                {
                    pictureBoxImg.Image.Dispose();
                }
            }
        }

        /// <summary>
        /// Lets the owner release the displayed image when it removes the tile without a delete
        /// click.
        /// </summary>
        public void Disposeimg()
        {
            if (pictureBoxImg.Image != null)
            {
                pictureBoxImg.Image.Dispose();
            }
        }




    }
}
