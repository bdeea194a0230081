using System;
using System.IO;
using System.Windows.Forms;
using WELRITEC.BiddingTemplateMaker.Model;

namespace WELRITEC.BiddingTemplateMaker
{
    /// <summary>
    /// 新建章节 / 修改章节：章节名称必填。新建的章节是自定义章节（name userDefinedChapter_&lt;id&gt;，Word 文件 Chapters\&lt;id&gt;.docx，
    /// 框架以 ChapteruserDefinedChapter 打开）；修改只改名称。取消时 isCancelFlag 为 true，新建的 chapter 无 id。
    /// </summary>
    public class FrmAddNavigation : Form
    {
        private readonly TextBox txtTitle = new TextBox();
        private readonly Button btnOk = new Button();
        private readonly Button btnCancel = new Button();
        private readonly string _templateTypeCode;

        public ChapterItem chapter;

        public bool isCancelFlag = true;

        public FrmAddNavigation(string startUpPath, string templateTypeCode, ChapterItem chapterItem)
        {
            _templateTypeCode = templateTypeCode;
            chapter = chapterItem ?? new ChapterItem();
            Text = string.IsNullOrEmpty(chapter.id) ? "新建章节" : "修改章节";
            Width = 360;
            Height = 150;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            Controls.Add(new Label { Text = "章节名称", Left = 12, Top = 18, Width = 70 });
            txtTitle.Name = "txtTitle";
            txtTitle.SetBounds(86, 14, 240, 24);
            txtTitle.Text = chapter.Title;
            btnOk.Name = "btnOk";
            btnOk.Text = "确定";
            btnOk.SetBounds(150, 60, 80, 28);
            btnOk.Click += BtnOk_Click;
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "取消";
            btnCancel.SetBounds(246, 60, 80, 28);
            btnCancel.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { txtTitle, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            string title = txtTitle.Text.Trim();
            if (string.IsNullOrEmpty(title))
            {
                MessageBox.Show("章节名称不能为空。");
                return;
            }
            if (string.IsNullOrEmpty(chapter.id))
            {
                string id = Guid.NewGuid().ToString("N");
                chapter = new ChapterItem
                {
                    id = id,
                    Name = "userDefinedChapter_" + id,
                    ChapterType = "docx",
                    FilePath = Path.Combine("Chapters", id + ".docx"),
                    Level = "1",
                    ParentId = id,
                    RelChapterType = _templateTypeCode
                };
            }
            else
            {
                chapter = (ChapterItem)chapter.Clone();
            }
            chapter.Title = title;
            isCancelFlag = false;
            Close();
        }
    }
}
