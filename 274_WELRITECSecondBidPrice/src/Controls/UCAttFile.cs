/*
 * A WinForms tile for one bid attachment that shows its file name and works on the PDF at EditPath
 * + FileId + ".pdf". Clicking the icon opens that file with Process.Start. Clicking the close icon
 * asks for confirmation, deletes the file and raises EventAttachmentControl so the owner can drop
 * the tile.
 */
using Comm.Library;
using WELRITEC.BaseModel;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WELRITEC.SecondBidPrice.Controls
{
    public class UCAttFile : UserControl
    {
        public BidFileIndexItem file = new BidFileIndexItem();
        /// <summary>
        /// The prefix is joined to FileId with no separator, so it must end with one: "D:\\att\\"
        /// and FileId "7" give "D:\\att\\7.pdf".
        /// </summary>
        string EditPath = "";
        public delegate void delAttachmentControl(UCAttFile attachmentControl);
        /// <summary>
        /// Raised only after a file was actually deleted, with this tile as argument.
        /// </summary>
        public event delAttachmentControl EventAttachmentControl;

        private PictureBox picDelete;
        private Label labFileName;
        private PictureBox picFile;
        private IContainer components = null;

        /// <summary>
        /// picDelete starts visible despite this false default, until the setter is used.
        /// </summary>
        private bool isShowDelete = false;
        public bool IsShowDelete
        {
            get { return isShowDelete; }
            set
            {
                isShowDelete = value;
                picDelete.Visible = isShowDelete;
            }
        }

        public UCAttFile(BidFileIndexItem attFile, string editPath)
        {
            // Must run first, because labFileName is null until it is created here.
            InitializeComponent();
            file = attFile;
            labFileName.Text = attFile.FileName;
            EditPath = editPath;
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("您确定要删除该报价附件吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                try
                {
                    // If the file is already gone, nothing happens and no event is raised.
                    if (File.Exists(EditPath + file.FileId + ".pdf"))
                    {
                        File.Delete(EditPath + file.FileId + ".pdf");

                        if (EventAttachmentControl != null)
                        {
                            EventAttachmentControl(this);
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("删除报价附件时出错", ex);
                    MessageBox.Show("删除文件异常");
                }
            }
        }

        private void picFile_Click(object sender, EventArgs e)
        {
            if (File.Exists(EditPath + file.FileId + ".pdf"))
            {
                // Starts the PDF with Process.Start on its full path.
                System.Diagnostics.Process.Start(EditPath + file.FileId + ".pdf");
            }
            else
            {
                MessageBox.Show("文件不存在", "提示");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UCAttFile));
            labFileName = new Label();
            picDelete = new PictureBox();
            picFile = new PictureBox();
            ((ISupportInitialize)picDelete).BeginInit();
            ((ISupportInitialize)picFile).BeginInit();
            SuspendLayout();
            // 
            // labFileName
            // 
            labFileName.AutoEllipsis = true;
            labFileName.Location = new Point(-2, 85);
            labFileName.Name = "labFileName";
            labFileName.Size = new Size(76, 21);
            labFileName.TabIndex = 11;
            labFileName.Text = "文件名称";
            labFileName.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // picDelete
            // 
            picDelete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            picDelete.BackgroundImage = WELRITEC.SecondBidPrice.Properties.Resources.close;
            picDelete.BackgroundImageLayout = ImageLayout.Zoom;
            picDelete.Cursor = Cursors.Hand;
            picDelete.Location = new Point(58, 2);
            picDelete.Margin = new Padding(3, 4, 3, 4);
            picDelete.Name = "picDelete";
            picDelete.Size = new Size(15, 15);
            picDelete.SizeMode = PictureBoxSizeMode.Zoom;
            picDelete.TabIndex = 10;
            picDelete.TabStop = false;
            picDelete.Click += pictureBox1_Click;
            // 
            // picFile
            // 
            picFile.BackgroundImage = (Image)resources.GetObject("picFile.BackgroundImage");
            picFile.BackgroundImageLayout = ImageLayout.Zoom;
            picFile.Location = new Point(0, 0);
            picFile.Name = "picFile";
            picFile.Size = new Size(74, 82);
            picFile.TabIndex = 12;
            picFile.TabStop = false;
            picFile.Click += picFile_Click;
            // 
            // UCAttFile
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            Controls.Add(picDelete);
            Controls.Add(picFile);
            Controls.Add(labFileName);
            Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            Name = "UCAttFile";
            Size = new Size(76, 107);
            ((ISupportInitialize)picDelete).EndInit();
            ((ISupportInitialize)picFile).EndInit();
            ResumeLayout(false);
        }
    }
}
