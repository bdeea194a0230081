/*
 * Shows one attached file as a row: its shell icon for the extension, its file name and a
 * localized delete label. Clicking the icon or the name opens the file through the shell with
 * Process.Start. Clicking delete only raises delAttachmentEvent with this control as sender, so
 * the host decides what to remove. InitializeUI fills the row and then sizes it around the width
 * the name label auto-sized to. The path lives in both Tag and _fullFileName, and it stays null
 * until InitializeUI runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using WELRITEC.ApplyV2.Common;
namespace WELRITEC.ApplyV2.Controls
{
    public partial class CtrlAttachmentUp : UserControl
    {
        /// <summary>
        /// Raised only by the delete label, with this control as sender. The file and the control
        /// stay untouched unless a subscriber acts.
        /// </summary>
        public event EventHandler delAttachmentEvent;

        /// <summary>
        /// Path used by the open handler; InitializeUI sets it, so the parameterless constructor
        /// leaves it null.
        /// </summary>
        private string _fullFileName = null;
        //删除附件
        private string del = "删除";
        /// <summary>
        /// Only stored and returned through FileSize; nothing else in this class reads or writes
        /// it.
        /// </summary>
        private string fileSize = null;//大小
        public CtrlAttachmentUp()
        {
            InitializeComponent();

        }
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="fullFileName">文件完整路径</param>
        public CtrlAttachmentUp(string fullFileName)
        {
            InitializeComponent();

            _fullFileName = fullFileName;
            InitializeUI(fullFileName);
        }
        /// <summary>        
        /// 初始化控件
        /// </summary>
        /// <param name="fullFileName">文件完整路径</param>
        public void InitializeUI(string fullFileName)
        {
            //删除
            Consts.GetLangHelperInstance().GetValueByKey("CtrlAttachmentDown_del", ref del);
            // del goes to the lookup by ref, so the lookup can replace the initial text before it
            // reaches the label.
            this.lblDel.Text = del;

            //文件名
            string fileName = System.IO.Path.GetFileName(fullFileName);
            //扩展名
            string extension = System.IO.Path.GetExtension(fileName);
            //文件类型图标
            this.pictureBoxIcon.Image = Comm.Library.Graphics.FileIconUtil.GetIconForFileExtension(extension, false, false).ToBitmap();
            //附件名称
            this.lblAnnexName.Text = fileName;
            // Moves the delete label to the name label's right edge, overlapping it by 6 pixels,
            // e.g. X 28 + width 93 - 6 = 115.
            this.lblDel.Location = new Point(this.lblAnnexName.Location.X + this.lblAnnexName.Width - 6, this.lblDel.Location.Y);
            // Grows the row with the name label. Its AutoSize width is capped at 195 by its
            // MaximumSize, so this reaches at most 195 + 57 = 252.
            this.Width = this.lblAnnexName.Width + 57;
            this.Height = this.lblAnnexName.Height + 15;
            // Tag exposes the path to any holder of the control; _fullFileName is the copy the
            // click handler reads.
            this.Tag = fullFileName;
            _fullFileName = fullFileName;
        }
        public string FileSize
        {
            get { return fileSize; }
            set { fileSize = value; }
        }
        private void lblAnnexName_MouseEnter(object sender, EventArgs e)
        {
            //鼠标移动至附件名称上时，获取附件全名，提示全称
            toolTip1.SetToolTip(this.lblAnnexName, lblAnnexName.Text);
        }
        /// <summary>
        /// 删除附件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblDel_Click(object sender, EventArgs e)
        {
            // With no subscribers the click does nothing.
            if (this.delAttachmentEvent != null)
            {
                this.delAttachmentEvent(this, e);
            }
        }
        /// <summary>
        /// 打开文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBoxIcon_Click(object sender, EventArgs e)
        {
            // Also bound to the name label's click. With the parameterless constructor and no
            // InitializeUI call the path is null and Process.Start throws.
            Process.Start(_fullFileName);
        }
    }
}
