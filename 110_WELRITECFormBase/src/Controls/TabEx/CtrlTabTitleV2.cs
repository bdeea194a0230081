using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.FormBase.Controls.TabEx
{
    /// <summary>
    /// CtrlTabTitleContainerV2 的一个标题：点击时显示下划线并返回标题名
    /// </summary>
    public class CtrlTabTitleV2 : UserControl
    {
        private static readonly Color SelectedColor = Color.FromArgb(18, 67, 133);
        private static readonly Color NormalColor = Color.FromArgb(51, 51, 51);

        private Label lblTitle;
        private Panel pnlLine;

        /// <summary>
        /// 点击时要求容器把下划线移到本标题
        /// </summary>
        public event Action<Control> ShowLineHandle;

        /// <summary>
        /// 点击时返回标题名
        /// </summary>
        public event Action<string> ReturnTabName;

        public CtrlTabTitleV2()
        {
            InitializeComponent();
        }

        public void Init(string tabName, bool isSelected)
        {
            this.lblTitle.Text = tabName;
            this.Width = this.lblTitle.PreferredWidth;
            ShowLine(isSelected);
        }

        public void ShowLine(bool isShow)
        {
            this.pnlLine.Visible = isShow;
            this.lblTitle.ForeColor = isShow ? SelectedColor : NormalColor;
        }

        private void lblTitle_Click(object sender, EventArgs e)
        {
            ShowLineHandle?.Invoke(this);
            ReturnTabName?.Invoke(this.lblTitle.Text);
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.pnlLine = new Panel();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Cursor = Cursors.Hand;
            this.lblTitle.Dock = DockStyle.Fill;
            this.lblTitle.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.lblTitle.Click += new EventHandler(this.lblTitle_Click);
            // 
            // pnlLine
            // 
            this.pnlLine.BackColor = SelectedColor;
            this.pnlLine.Dock = DockStyle.Bottom;
            this.pnlLine.Name = "pnlLine";
            this.pnlLine.Size = new Size(60, 2);
            this.pnlLine.Visible = false;
            // 
            // CtrlTabTitleV2
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.pnlLine);
            this.Name = "CtrlTabTitleV2";
            this.Size = new Size(60, 35);
            this.ResumeLayout(false);
        }
    }
}
