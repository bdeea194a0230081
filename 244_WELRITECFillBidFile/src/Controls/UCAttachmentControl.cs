using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WELRITEC.FillBidFile.Controls
{
    /// <summary>
    /// 附件列表中的一个附件：名称和删除
    /// </summary>
    public class UCAttachmentControl : UserControl
    {
        private readonly Label labName = new Label();
        private readonly LinkLabel linkDelete = new LinkLabel();

        /// <summary>
        /// 删除附件
        /// </summary>
        public event UCHorizontalAttachmentList.delAttachmentControl EventDeleteAtt;

        /// <summary>
        /// filePath：附件文件；canSave：文件可直接覆盖保存（Word 文件保存时另存）
        /// </summary>
        public UCAttachmentControl(string filePath, bool canSave)
        {
            CanSave = canSave;
            SourceFilePath = filePath;
            Size = new Size(190, 46);
            labName.AutoEllipsis = true;
            labName.Location = new Point(2, 14);
            labName.Size = new Size(140, 20);
            linkDelete.Text = "删除";
            linkDelete.AutoSize = true;
            linkDelete.Location = new Point(148, 14);
            linkDelete.LinkClicked += (s, e) => EventDeleteAtt?.Invoke(this);
            Controls.Add(labName);
            Controls.Add(linkDelete);
            FileName = Path.GetFileName(filePath);
        }

        /// <summary>
        /// 文件可直接覆盖保存
        /// </summary>
        public bool CanSave { get; private set; }

        /// <summary>
        /// 附件名称
        /// </summary>
        public string FileName
        {
            get { return labName.Text; }
            set { labName.Text = value; }
        }

        /// <summary>
        /// 相对路径|名称
        /// </summary>
        public string GuidPath { get; set; } = "";

        /// <summary>
        /// 附件文件
        /// </summary>
        public string SourceFilePath { get; set; }
    }
}
