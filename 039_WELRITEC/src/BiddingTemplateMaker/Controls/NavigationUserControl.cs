using System.Drawing;
using System.Windows.Forms;
using WELRITEC.BiddingTemplateMaker.Model;

namespace WELRITEC.BiddingTemplateMaker.Controls
{
    /// <summary>
    /// 导航菜单项：一个章节（图标与标题），左侧色条、背景与文字颜色随选中状态改变；点击图标或标题即点击本项
    /// </summary>
    public class NavigationUserControl : UserControl
    {
        private static readonly Color DefaultBackColor = Color.FromArgb(234, 240, 248);

        private Panel pnlLeft;
        private Panel pnlBody;
        private Label lblTitle;
        public PictureBox picChapter;

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool isSelected;

        public NavigationUserControl() : this(null)
        {
        }

        public NavigationUserControl(ChapterItem chapterItem)
        {
            InitializeComponent();
            ChapterInfo = chapterItem;
            if (chapterItem != null)
            {
                Id = chapterItem.id;
                name = chapterItem.Name;
                Title = string.IsNullOrEmpty(chapterItem.Title) ? chapterItem.Name : chapterItem.Title;
                FilePath = chapterItem.FilePath;
            }
        }

        private void InitializeComponent()
        {
            this.pnlLeft = new Panel();
            this.pnlBody = new Panel();
            this.picChapter = new PictureBox();
            this.lblTitle = new Label();
            this.pnlBody.SuspendLayout();
            this.SuspendLayout();
            this.pnlLeft.Dock = DockStyle.Left;
            this.pnlLeft.Width = 4;
            this.pnlLeft.BackColor = DefaultBackColor;
            this.picChapter.Location = new Point(10, 8);
            this.picChapter.Size = new Size(24, 24);
            this.picChapter.SizeMode = PictureBoxSizeMode.Zoom;
            this.picChapter.BackColor = DefaultBackColor;
            this.lblTitle.AutoSize = false;
            this.lblTitle.Location = new Point(40, 0);
            this.lblTitle.Size = new Size(156, 40);
            this.lblTitle.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.lblTitle.ForeColor = Color.Black;
            this.lblTitle.BackColor = DefaultBackColor;
            this.pnlBody.Dock = DockStyle.Fill;
            this.pnlBody.BackColor = DefaultBackColor;
            this.pnlBody.Controls.Add(this.picChapter);
            this.pnlBody.Controls.Add(this.lblTitle);
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.pnlLeft);
            this.Size = new Size(200, 40);
            this.Cursor = Cursors.Hand;
            this.pnlBody.ResumeLayout(false);
            this.ResumeLayout(false);
            // 点击图标、标题或背景都作为点击本导航项
            this.pnlLeft.MouseClick += ChildMouseClick;
            this.pnlBody.MouseClick += ChildMouseClick;
            this.picChapter.MouseClick += ChildMouseClick;
            this.lblTitle.MouseClick += ChildMouseClick;
        }

        private void ChildMouseClick(object sender, MouseEventArgs e)
        {
            OnMouseClick(e);
        }

        /// <summary>
        /// 章节信息
        /// </summary>
        public ChapterItem ChapterInfo { get; set; }

        /// <summary>
        /// 章节编号
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 章节名称
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// 章节文件（相对编辑目录）
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// 显示的标题
        /// </summary>
        public string Title
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }

        public Image Image
        {
            get { return picChapter.Image; }
            set { picChapter.Image = value; }
        }

        public Color LabelForeColor
        {
            get { return lblTitle.ForeColor; }
            set { lblTitle.ForeColor = value; }
        }

        public Color LabelBackColor
        {
            get { return lblTitle.BackColor; }
            set { lblTitle.BackColor = value; }
        }

        public Color PanelBackColor
        {
            get { return pnlBody.BackColor; }
            set { pnlBody.BackColor = value; }
        }

        public Color PanelLeftColor
        {
            get { return pnlLeft.BackColor; }
            set { pnlLeft.BackColor = value; }
        }

        /// <summary>
        /// 设置选中（true）或未选中（false）的背景与文字颜色
        /// </summary>
        public void SetBackGroundColor(bool selected)
        {
            isSelected = selected;
            Color back = selected ? WELRITEC.Res.GlobalColors.NaviActiveBackColor : DefaultBackColor;
            LabelForeColor = selected ? WELRITEC.Res.GlobalColors.NaviActiveForeColor : Color.Black;
            LabelBackColor = back;
            PanelBackColor = back;
            PanelLeftColor = back;
            picChapter.BackColor = back;
            Refresh();
        }
    }
}
