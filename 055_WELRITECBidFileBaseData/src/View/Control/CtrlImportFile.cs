using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.BidFileBaseData.View.Control
{
    /// <summary>
    /// 章节还没有文件时的导入区：点击时发出 OnEmptyClick，由编辑器导入文件
    /// </summary>
    public class CtrlImportFile : UserControl
    {
        private readonly Label lblImport = new Label();

        /// <summary>
        /// 点击导入区
        /// </summary>
        public event EventHandler<EventArgs> OnEmptyClick;

        public CtrlImportFile()
        {
            lblImport.Name = "lblImport";
            lblImport.Dock = DockStyle.Fill;
            lblImport.TextAlign = ContentAlignment.MiddleCenter;
            lblImport.ForeColor = Color.FromArgb(0, 122, 255);
            lblImport.Cursor = Cursors.Hand;
            lblImport.Text = "本章节还没有文件，点击此处导入文件";
            lblImport.Click += (s, e) => OnEmptyClick?.Invoke(this, e);
            Controls.Add(lblImport);
        }
    }
}
