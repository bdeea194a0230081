using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BidFileMaker.Common;

namespace WELRITEC.BidFileMaker
{
    /// <summary>
    /// 查看附录文件：企业资质各章节的附录文件列表，双击用关联程序打开（同“在外部打开”）
    /// </summary>
    public class FrmLookAppendixFile : Form
    {
        private readonly ListView lvAppendix = new ListView();

        public FrmLookAppendixFile(List<AppendixFiles> listAppendix)
        {
            this.BackColor = Color.White;
            lvAppendix.Name = "lvAppendix";
            lvAppendix.Dock = DockStyle.Fill;
            lvAppendix.View = View.Details;
            lvAppendix.FullRowSelect = true;
            lvAppendix.Columns.Add("附录文件", 400);
            lvAppendix.Columns.Add("章节类型", 200);
            lvAppendix.DoubleClick += lvAppendix_DoubleClick;
            this.Controls.Add(lvAppendix);
            if (listAppendix == null) return;
            foreach (AppendixFiles file in listAppendix)
            {
                ListViewItem item = new ListViewItem(file.FileName ?? "");
                item.SubItems.Add(file.ChapterType ?? "");
                item.Tag = file;
                lvAppendix.Items.Add(item);
            }
        }

        private void lvAppendix_DoubleClick(object sender, EventArgs e)
        {
            if (lvAppendix.SelectedItems.Count == 0) return;
            AppendixFiles file = (AppendixFiles)lvAppendix.SelectedItems[0].Tag;
            string path = Path.Combine(Consts.BidEditPath, file.FilePath ?? "");
            if (File.Exists(path))
            {
                System.Diagnostics.Process.Start(path);
            }
        }
    }
}
