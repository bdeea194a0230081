using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.ProjectManage.UserControls
{
    /// <summary>
    /// 项目登记向导步骤条的一步：步骤图标与标题画在背景色上，右侧的箭头（号角图）连向下一步；
    /// 单击引发 DisplayStageFormEvent（向导只给可进入的步骤挂上）
    /// </summary>
    public class CtrlStepDisplay : UserControl
    {
        private readonly Label lblIcon = new Label();
        private readonly Label lblTitle = new Label();
        private readonly Label lblHorn = new Label();

        public MouseEventHandler DisplayStageFormEvent;

        public bool IsSelected { get; set; }

        public CtrlStepDisplay()
        {
            Size = new Size(155, 35);
            lblIcon.SetBounds(8, 9, 18, 18);
            lblIcon.BackColor = Color.Transparent;
            lblTitle.AutoSize = true;
            lblTitle.Location = new Point(30, 8);
            lblTitle.BackColor = Color.Transparent;
            lblHorn.Dock = DockStyle.Right;
            lblHorn.Width = 12;
            lblHorn.BackColor = Color.Transparent;
            Controls.Add(lblIcon);
            Controls.Add(lblTitle);
            Controls.Add(lblHorn);
            foreach (Control c in new Control[] { this, lblIcon, lblTitle, lblHorn })
                c.MouseClick += (sender, e) =>
                {
                    if (e.Button == MouseButtons.Left && DisplayStageFormEvent != null)
                        DisplayStageFormEvent(this, e);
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

        public Color _fontColor
        {
            get { return lblTitle.ForeColor; }
            set { lblTitle.ForeColor = value; }
        }

        public Image _stepIconImage
        {
            get { return lblIcon.Image; }
            set { lblIcon.Image = value; }
        }

        public bool _hornVisible
        {
            get { return lblHorn.Visible; }
            set { lblHorn.Visible = value; }
        }

        public Image _HornIconImage
        {
            get { return lblHorn.Image; }
            set { lblHorn.Image = value; }
        }
    }
}
