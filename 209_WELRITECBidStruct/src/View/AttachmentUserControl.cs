/*
 * Previews one attachment record as a thumbnail with a title. The constructor only stores the
 * record, and Init must be called afterwards. Init picks a Word picture, the image file itself, or
 * the shell icon for the suffix. It then sets the title and makes a click open DownloadUrl through
 * Process.Start.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Comm.Library.Graphics;
using WELRITEC.BaseModel;
using WELRITEC.QualificationModels.StructBaseModel;
using AttachmentFileWithSign = LinQManage.Models.TEQAttachment;

namespace WELRITEC.Bid.Struct.View
{
    /// <summary>
    /// 附件查看
    /// </summary>
    public partial class AttachmentUserControl : UserControl
    {
        private AttachmentFileWithSign _attachmentFileWithSign;

        public AttachmentUserControl(AttachmentFileWithSign attachmentFileWithSign)
        {
            InitializeComponent();
            _attachmentFileWithSign = attachmentFileWithSign;
        }

        public void Init()
        {
            // The suffix must match exactly and case-sensitively, so ".DOCX" falls through to the
            // later branches.
            if (this._attachmentFileWithSign.FileSuffix .Equals(".docx") || this._attachmentFileWithSign.FileSuffix .Equals(".doc"))
            {
                attachpic.BackgroundImage = WELRITEC.Bid.Struct.Properties.Resources.showWord;
            }
            else if (IsImage(this._attachmentFileWithSign.FileSuffix))
            {
                // Copying into a new Bitmap and disposing the loaded Image releases the file,
                // which Image.FromFile keeps locked while the image is alive.
                using (Image image = Image.FromFile(this._attachmentFileWithSign.DownloadUrl))
                {
                    attachpic.BackgroundImage = new Bitmap(image);
                }
            }
            else
            {
                attachpic.BackgroundImage = FileIconUtil.GetIconForFileExtension(this._attachmentFileWithSign.FileSuffix, true, false).ToBitmap();
            }
            attachpic.Cursor = Cursors.Hand;
            // Each call to Init adds one more Click handler.
            attachpic.Click += new EventHandler(attachpic_Click);
            // For example, "report.docx" becomes "report".
            titlelb.Text = Path.GetFileNameWithoutExtension(_attachmentFileWithSign.FileName);
        }

        void attachpic_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(_attachmentFileWithSign.DownloadUrl);
        }

        //添加文件格式
        private bool IsImage(string fileSuffix)
        {
            bool matched = false;

            string[] extArr = new string[] { ".bmp", ".jpg", ".gif", ".tif", ".png" };
            foreach (string str in extArr)
            {
                // This is a substring test, so ".tiff" matches through ".tif", but ".jpeg" does
                // not match ".jpg" and upper-case suffixes never match.
                if (fileSuffix.Contains(str))
                {
                    matched = true;
                    break;
                }
            }
            return matched;
        }


    }
}
