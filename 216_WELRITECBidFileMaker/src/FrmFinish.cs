using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WELRITEC.BaseModel;
using WELRITEC.BidFileMaker.Common;

namespace WELRITEC.BidFileMaker
{
    /// <summary>
    /// 完成：列出投标文件的各章节及其文件是否已生成（FrmMain 切换到“完成”时刷新，离开时保存索引）
    /// </summary>
    public class FrmFinish : Form
    {
        private readonly ListView lvFiles = new ListView();
        private readonly FrmMainControl frmMainControl = new FrmMainControl();

        /// <summary>
        /// 能否离开“完成”页
        /// </summary>
        public bool IsCanLeave = true;

        public FrmFinish()
        {
            this.Text = "完成";
            this.BackColor = Color.White;
            lvFiles.Name = "lvFiles";
            lvFiles.Dock = DockStyle.Fill;
            lvFiles.View = View.Details;
            lvFiles.FullRowSelect = true;
            lvFiles.Columns.Add("章节", 360);
            lvFiles.Columns.Add("文件", 300);
            lvFiles.Columns.Add("状态", 120);
            this.Controls.Add(lvFiles);
        }

        /// <summary>
        /// 刷新章节列表（投标文件、报价、清单）
        /// </summary>
        public void RefreshData()
        {
            lvFiles.Items.Clear();
            AddItems(Consts.BidFileInfoList);
            AddItems(Consts.BidPriceFileInfoList);
            AddItems(Consts.BillFileInfoList);
        }

        private void AddItems(System.Collections.Generic.List<BidFileIndexItem> items)
        {
            if (items == null) return;
            foreach (BidFileIndexItem item in items)
            {
                if (item == null || item.Type == "sort") continue;
                string fileName = item.FileName == null ? "" : item.FileName.ToString();
                // A chapter's file lies in the edit folder under its FileName or under its FileId (the price chapter's PDF).
                bool exists = !string.IsNullOrEmpty(fileName) && (File.Exists(Path.Combine(Consts.BidEditPath, fileName))
                    || File.Exists(Path.Combine(Consts.BidEditPath, item.FileId + Path.GetExtension(fileName))));
                ListViewItem lvi = new ListViewItem(item.Name == null ? "" : item.Name.ToString());
                lvi.SubItems.Add(fileName);
                lvi.SubItems.Add(exists ? "已生成" : "未生成");
                lvi.Tag = item;
                lvFiles.Items.Add(lvi);
            }
        }

        /// <summary>
        /// 保存投标文件索引
        /// </summary>
        public void SaveDoc()
        {
            frmMainControl.SaveBidFile();
        }
    }
}
