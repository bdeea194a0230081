using System;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.BaseModel;

namespace WELRITEC.FormBase.Controls.Paging
{
    /// <summary>
    /// 翻页控件：显示“第n/m页”和上一页、下一页，翻页时把新页码交给 Prev / Next
    /// </summary>
    public class CtrlPaging : UserControl
    {
        public Action<int> Prev;
        public Action<int> Next;

        /// <summary>
        /// Init 只生效一次；换查询条件时置为 false 后重新 Init
        /// </summary>
        public bool hasInit = false;

        private int pageCount = 0;
        private int currentPage = 0;

        private Label lblPageInfo;
        private Label lblPrev;
        private Label lblNext;

        public CtrlPaging()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 页数取 Pages，没有时由 Total 和 PageSize 算出；当前页取 CurrentPage，没有时为 1
        /// </summary>
        public void Init(PageInfo pageInfo)
        {
            if (hasInit || pageInfo == null)
            {
                return;
            }

            int pages, total, pageSize;
            if (!int.TryParse(pageInfo.Pages, out pages) || pages <= 0)
            {
                int.TryParse(pageInfo.Total, out total);
                int.TryParse(pageInfo.PageSize, out pageSize);
                pages = pageSize > 0 ? (total + pageSize - 1) / pageSize : 0;
            }
            if (pages <= 0)
            {
                return;
            }

            this.pageCount = pages;
            if (!int.TryParse(pageInfo.CurrentPage, out currentPage) || currentPage < 1)
            {
                currentPage = 1;
            }
            currentPage = Math.Min(currentPage, pageCount);
            ShowPage();

            lblPrev.Visible = pageCount > 1;
            lblNext.Visible = pageCount > 1;
            lblPrev.Location = new Point(lblPageInfo.Location.X + lblPageInfo.Width + 12, lblPrev.Location.Y);
            lblNext.Location = new Point(lblPrev.Location.X + lblPrev.Width + 12, lblNext.Location.Y);
            this.Width = (pageCount > 1 ? lblNext.Location.X + lblNext.Width : lblPageInfo.Location.X + lblPageInfo.Width) + 12;

            hasInit = true;
        }

        private void ShowPage()
        {
            lblPageInfo.Text = string.Format("第{0}/{1}页", currentPage, pageCount);
            lblPrev.Enabled = currentPage > 1;
            lblNext.Enabled = currentPage < pageCount;
        }

        private void lblPrev_Click(object sender, EventArgs e)
        {
            if (Prev == null || currentPage <= 1)
            {
                return;
            }
            currentPage--;
            ShowPage();
            Prev(currentPage);
        }

        private void lblNext_Click(object sender, EventArgs e)
        {
            if (Next == null || currentPage >= pageCount)
            {
                return;
            }
            currentPage++;
            ShowPage();
            Next(currentPage);
        }

        private void InitializeComponent()
        {
            this.lblPageInfo = new Label();
            this.lblPrev = new Label();
            this.lblNext = new Label();
            this.SuspendLayout();
            // 
            // lblPageInfo
            // 
            this.lblPageInfo.AutoSize = true;
            this.lblPageInfo.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblPageInfo.Location = new Point(3, 4);
            this.lblPageInfo.Name = "lblPageInfo";
            this.lblPageInfo.Text = "第1/1页";
            // 
            // lblPrev
            // 
            this.lblPrev.AutoSize = true;
            this.lblPrev.Cursor = Cursors.Hand;
            this.lblPrev.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblPrev.Location = new Point(125, 4);
            this.lblPrev.Name = "lblPrev";
            this.lblPrev.Text = "上一页";
            this.lblPrev.Click += new EventHandler(this.lblPrev_Click);
            // 
            // lblNext
            // 
            this.lblNext.AutoSize = true;
            this.lblNext.Cursor = Cursors.Hand;
            this.lblNext.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblNext.Location = new Point(175, 4);
            this.lblNext.Name = "lblNext";
            this.lblNext.Text = "下一页";
            this.lblNext.Click += new EventHandler(this.lblNext_Click);
            // 
            // CtrlPaging
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.Controls.Add(this.lblNext);
            this.Controls.Add(this.lblPrev);
            this.Controls.Add(this.lblPageInfo);
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Name = "CtrlPaging";
            this.Size = new Size(256, 25);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
