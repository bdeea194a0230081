// file:	View\attachmentUserControl.cs
//
// summary:	Implements the attachment user control class
using System;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.QualificationModels.StructBaseModel;
using AttachmentFileWithSign = LinQManage.Models.TEQAttachment;
using WELRITEC.Bid.Struct.Properties;
using System.IO;

namespace WELRITEC.Bid.Struct.View
{
    /// <summary>   An attachment user control. </summary>
    public partial class attachmentUserControl : UserControl
    {
        AttachmentFileWithSign _attachmentFileWithSign; //附件属性



        /// <summary>   Initializes a new instance of the WELRITEC.Bid.Struct.View.attachmentUserControl class. </summary>
        ///
        /// <param name="attachmentFileWithSign">   The attachment file with sign. </param>
        public attachmentUserControl(AttachmentFileWithSign attachmentFileWithSign)
        {
            InitializeComponent();
            _attachmentFileWithSign = attachmentFileWithSign;
        }

        /// <summary>   实始化附件属性. </summary>
        public void Init()
        {
            string fileSuffix = _attachmentFileWithSign.FileSuffix;
            if (fileSuffix.Contains("docx") || fileSuffix.Contains("doc"))
                attachpic.BackgroundImage = Resources._647707_word_64;
            else {
                try
                {
                    using (Image img = Image.FromFile(_attachmentFileWithSign.DownloadUrl))
                    {
                        Bitmap bmp = new Bitmap(img);
                        attachpic.BackgroundImage = bmp;
                        attachpic.Disposed += (s, e) => bmp.Dispose();
                    }
                }
                catch (Exception)
                {
                    // 无法作为图片加载的附件不显示预览
                }
            }
            attachpic.Cursor = Cursors.Hand;
            attachpic.Click += attachpic_Click;
            titlelb.Text = Path.GetFileNameWithoutExtension(_attachmentFileWithSign.FileName);
        }

        /// <summary>   Attachpics click. </summary>
        ///
        /// <param name="sender">   Source of the event. </param>
        /// <param name="e">        Event information. </param>
        private void attachpic_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(_attachmentFileWithSign.DownloadUrl);
        }
    }
}
