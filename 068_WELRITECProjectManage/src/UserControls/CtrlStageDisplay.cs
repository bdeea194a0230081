using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.ProjectManage.UserControls
{
    /// <summary>
    /// 项目页的一个阶段（招标、投标、开标、评标、定标）：图标与标题画在阶段的背景图与背景色上；
    /// 单击引发 OnDisplayDriveInfo（只有已开始的阶段由项目页挂上）
    /// </summary>
    public class CtrlStageDisplay : UserControl
    {
        private readonly Label lblIcon = new Label();
        private readonly Label lblTitle = new Label();

        public MouseEventHandler OnDisplayDriveInfo;

        public CtrlStageDisplay()
        {
            Size = new Size(120, 35);
            BackgroundImageLayout = ImageLayout.Stretch;
            lblIcon.SetBounds(10, 9, 16, 16);
            lblIcon.BackColor = Color.Transparent;
            lblTitle.AutoSize = true;
            lblTitle.Location = new Point(32, 7);
            lblTitle.BackColor = Color.Transparent;
            lblTitle.Font = new Font("Microsoft YaHei", 14F, FontStyle.Regular, GraphicsUnit.Pixel, 134);
            Controls.Add(lblIcon);
            Controls.Add(lblTitle);
            foreach (Control c in new Control[] { this, lblIcon, lblTitle })
                c.MouseClick += (sender, e) =>
                {
                    if (e.Button == MouseButtons.Left && OnDisplayDriveInfo != null)
                        OnDisplayDriveInfo(this, e);
                };
        }

        public string _title
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }

        public Color _backColor
        {
            get { return BackColor; }
            set { BackColor = value; }
        }

        public Image _backgroundImage
        {
            get { return BackgroundImage; }
            set { BackgroundImage = value; }
        }

        public Color _fontColor
        {
            get { return lblTitle.ForeColor; }
            set { lblTitle.ForeColor = value; }
        }

        public Image _iconImage
        {
            get { return lblIcon.Image; }
            set { lblIcon.Image = value; }
        }

        public Cursor _cursor
        {
            get { return Cursor; }
            set { Cursor = lblIcon.Cursor = lblTitle.Cursor = value; }
        }
    }
}
