using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.ProjectManage.UserControls
{
    /// <summary>
    /// 分页条：共 RecordCount 条、当前页/总页数，首页、上一页、下一页、末页；翻页后 CurrentPageNumber 为新页码，
    /// 引发 EventTurnPage，由列表按 CurrentPageNumber、PageSize 重新查询并设下 RecordCount
    /// </summary>
    public class CtrlPage : UserControl
    {
        public delegate void TurnPage();

        /// <summary>
        /// 翻页
        /// </summary>
        public event TurnPage EventTurnPage;

        private readonly Label lblInfo = new Label();
        private int _recordCount;
        private int _pageSize = 10;
        private int _currentPageNumber = 1;

        public CtrlPage()
        {
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            lblInfo.AutoSize = true;
            lblInfo.Margin = new Padding(3, 7, 3, 0);
            panel.Controls.Add(lblInfo);
            foreach (string caption in new[] { "首页", "上一页", "下一页", "末页" })
            {
                LinkLabel link = new LinkLabel { Text = caption, AutoSize = true, Name = "lnk" + caption, Margin = new Padding(3, 7, 3, 0) };
                link.LinkClicked += Link_Clicked;
                panel.Controls.Add(link);
            }
            Controls.Add(panel);
            ShowInfo();
        }

        /// <summary>
        /// 总条数；设下后重新计算总页数
        /// </summary>
        public int RecordCount
        {
            get { return _recordCount; }
            set { _recordCount = Math.Max(0, value); ShowInfo(); }
        }

        /// <summary>
        /// 每页条数
        /// </summary>
        public int PageSize
        {
            get { return _pageSize; }
            set { _pageSize = Math.Max(1, value); ShowInfo(); }
        }

        /// <summary>
        /// 当前页码（从1起）
        /// </summary>
        public int CurrentPageNumber
        {
            get { return _currentPageNumber; }
            set { _currentPageNumber = Math.Max(1, value); ShowInfo(); }
        }

        /// <summary>
        /// 总页数
        /// </summary>
        public int PageCount
        {
            get { return (_recordCount + _pageSize - 1) / _pageSize; }
            set { }
        }

        private void ShowInfo()
        {
            lblInfo.Text = string.Format("共{0}条 {1}/{2}页", _recordCount, PageCount == 0 ? 0 : _currentPageNumber, PageCount);
        }

        private void Link_Clicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            int page = _currentPageNumber;
            switch (((Control)sender).Text)
            {
                case "首页": page = 1; break;
                case "上一页": page = _currentPageNumber - 1; break;
                case "下一页": page = _currentPageNumber + 1; break;
                case "末页": page = PageCount; break;
            }
            if (page < 1 || page > PageCount || page == _currentPageNumber)
                return;
            CurrentPageNumber = page;
            if (EventTurnPage != null)
                EventTurnPage();
        }
    }
}
