using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WELRITEC.ProjectManage.UserControls
{
    /// <summary>
    /// 一个附件：文件名（单击打开本地文件）与删除按钮（IsShowRemoveButton），删除引发 delAttachmentEvent；
    /// Tag 为本地文件路径，FileId 为平台上的文件 Id
    /// </summary>
    public class CtrlAttachmentUp : UserControl
    {
        private readonly LinkLabel llbFileName = new LinkLabel();
        private readonly Label lblRemove = new Label();

        public event EventHandler delAttachmentEvent;

        public string FileId { get; set; }

        public CtrlAttachmentUp(string filePath)
            : this(filePath, Path.GetFileName(filePath))
        {
        }

        /// <summary>
        /// 附件显示为 displayName（181 的附件以原文件名显示，存为另一个文件名）
        /// </summary>
        public CtrlAttachmentUp(string filePath, string displayName)
        {
            Tag = filePath;
            Size = new Size(300, 26);
            llbFileName.AutoSize = true;
            llbFileName.Location = new Point(4, 4);
            llbFileName.Text = displayName;
            llbFileName.LinkClicked += (sender, e) =>
            {
                if (File.Exists(filePath))
                    Process.Start(filePath);
            };
            lblRemove.Text = "删除";
            lblRemove.AutoSize = true;
            lblRemove.ForeColor = Color.FromArgb(224, 45, 45);
            lblRemove.Cursor = Cursors.Hand;
            lblRemove.Location = new Point(250, 4);
            lblRemove.Click += (sender, e) =>
            {
                if (delAttachmentEvent != null)
                    delAttachmentEvent(this, EventArgs.Empty);
            };
            Controls.Add(llbFileName);
            Controls.Add(lblRemove);
        }

        public bool IsShowRemoveButton
        {
            get { return lblRemove.Visible; }
            set { lblRemove.Visible = value; }
        }
    }
}
