using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.QualificationModels.BidFileModel;

namespace WELRITEC.BidLibrary
{
    /// <summary>
    /// 从标书库引用文件：列出章节类型对应的标书库分类目录（工作目录\Qualifications\分类路径）中的文档，
    /// 选中后“引用”返回“-”加其在标书库（工作目录\Qualifications）下的相对路径（RefModel / RefFilePath），216 按此取文件。
    /// 216 的章节编辑器按类型名用反射创建它。
    /// </summary>
    public class Frmain : Form
    {
        private readonly ListView lvFiles = new ListView();
        private readonly Button btnRef = new Button();
        private readonly string chapterType;

        /// <summary>
        /// 标书库目录：各分类的记录（分类目录\分类.xml）和扫描件（分类目录\Images）在其下
        /// </summary>
        public static string strpath = WELRITEC.BaseHelper.BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath();

        public Frmain(string chapterType)
        {
            this.chapterType = chapterType;
            this.Text = "标书库";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(600, 420);
            lvFiles.Name = "lvFiles";
            lvFiles.Dock = DockStyle.Fill;
            lvFiles.View = System.Windows.Forms.View.Details;
            lvFiles.FullRowSelect = true;
            lvFiles.MultiSelect = false;
            lvFiles.Columns.Add("文件", 560);
            btnRef.Name = "btnRef";
            btnRef.Text = "引用";
            btnRef.Dock = DockStyle.Bottom;
            btnRef.Height = 36;
            btnRef.Click += btnRef_Click;
            this.Controls.Add(lvFiles);
            this.Controls.Add(btnRef);
            foreach (string file in GetLibraryFiles())
            {
                lvFiles.Items.Add(new ListViewItem(Path.GetFileName(file)) { Tag = file });
            }
        }

        /// <summary>
        /// 引用的文件路径
        /// </summary>
        public object RefModel { get; private set; }

        public string RefFilePath
        {
            get { return RefModel as string; }
        }

        /// <summary>
        /// 章节类型对应分类目录中的文档（.doc/.docx/.pdf）
        /// </summary>
        private List<string> GetLibraryFiles()
        {
            List<string> files = new List<string>();
            string libraryPath = Path.Combine(SettingConfig.SystemConfigManager().GetWorkPath(), "Qualifications");
            string categoryFile = Path.Combine(libraryPath, "BidFileCategory.xml");
            if (!File.Exists(categoryFile)) return files;
            List<BidFileCategory> categories = XmlSerializerHelper.DeserializerFromFile<List<BidFileCategory>>(categoryFile, "BidFileCategorys");
            BidFileCategory category = categories.FirstOrDefault(o => o.Type == chapterType);
            if (category == null || string.IsNullOrEmpty(category.FilePath)) return files;
            string folder = Path.Combine(libraryPath, category.FilePath);
            if (!Directory.Exists(folder)) return files;
            string[] extensions = { ".doc", ".docx", ".pdf" };
            files.AddRange(Directory.GetFiles(folder, "*", SearchOption.AllDirectories)
                .Where(f => extensions.Contains(Path.GetExtension(f).ToLower())));
            return files;
        }

        private void btnRef_Click(object sender, EventArgs e)
        {
            if (lvFiles.SelectedItems.Count == 0) return;
            string libraryPath = Path.Combine(SettingConfig.SystemConfigManager().GetWorkPath(), "Qualifications");
            RefModel = "-" + ((string)lvFiles.SelectedItems[0].Tag).Substring(libraryPath.Length + 1);
            this.DialogResult = DialogResult.OK;
        }
    }
}
