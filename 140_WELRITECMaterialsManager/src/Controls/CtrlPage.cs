using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.MaterialsManager.Controls
{
    /// <summary>
    /// 分页控件：首页、上一页、下一页、末页和页码；换页时触发 EventTurnPage。
    /// </summary>
    public class CtrlPage : System.Windows.Forms.UserControl
    {
        public delegate void TurnPage();
        public event TurnPage EventTurnPage;

        private readonly LinkLabel lnkFirst = new LinkLabel();
        private readonly LinkLabel lnkPrev = new LinkLabel();
        private readonly LinkLabel lnkNext = new LinkLabel();
        private readonly LinkLabel lnkLast = new LinkLabel();
        private readonly Label lblInfo = new Label();
        private int currentPageNumber = 1;
        private int pageCount;
        private int recordCount;

        public int PageSize { get; set; } = 20;

        public CtrlPage()
        {
            FlowLayoutPanel flow = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            lnkFirst.Text = "首页"; lnkPrev.Text = "上一页"; lnkNext.Text = "下一页"; lnkLast.Text = "末页";
            foreach (Control c in new Control[] { lblInfo, lnkFirst, lnkPrev, lnkNext, lnkLast })
            {
                c.AutoSize = true;
                c.Margin = new Padding(3, 2, 3, 0);
                flow.Controls.Add(c);
            }
            Controls.Add(flow);
            lnkFirst.LinkClicked += (s, e) => GoTo(1);
            lnkPrev.LinkClicked += (s, e) => GoTo(currentPageNumber - 1);
            lnkNext.LinkClicked += (s, e) => GoTo(currentPageNumber + 1);
            lnkLast.LinkClicked += (s, e) => GoTo(pageCount);
            RefreshInfo();
        }

        public int CurrentPageNumber
        {
            get { return currentPageNumber; }
            set { currentPageNumber = value; RefreshInfo(); }
        }

        public int PageCount
        {
            get { return pageCount; }
            set { pageCount = value; RefreshInfo(); }
        }

        public int RecordCount
        {
            get { return recordCount; }
            // The pages follow from the records (a caller may still set PageCount after).
            set { recordCount = value; pageCount = PageSize > 0 ? (value + PageSize - 1) / PageSize : 0; RefreshInfo(); }
        }

        private void GoTo(int page)
        {
            if (page < 1 || page > pageCount || page == currentPageNumber) return;
            CurrentPageNumber = page;
            EventTurnPage?.Invoke();
        }

        private void RefreshInfo()
        {
            lblInfo.Text = string.Format("共{0}条 第{1}/{2}页", recordCount, currentPageNumber, pageCount);
        }
    }
}
