using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.ProjectManage.UserControls
{
    /// <summary>
    /// 项目登记向导步骤条的一步：项目页的阶段（CtrlStageDisplay：图标、标题、背景色）加上右侧连向下一步的
    /// 箭头（号角图）；单击引发 DisplayStageFormEvent（向导只给可进入的步骤挂上）
    /// </summary>
    public class CtrlStepDisplay : CtrlStageDisplay
    {
        private readonly Label lblHorn = new Label();

        public MouseEventHandler DisplayStageFormEvent;

        public bool IsSelected { get; set; }

        public CtrlStepDisplay()
        {
            lblHorn.Dock = DockStyle.Right;
            lblHorn.Width = 12;
            lblHorn.BackColor = Color.Transparent;
            Controls.Add(lblHorn);
            OnDisplayDriveInfo += (sender, e) => DisplayStageFormEvent?.Invoke(sender, e);
            lblHorn.MouseClick += (sender, e) =>
            {
                if (e.Button == MouseButtons.Left && DisplayStageFormEvent != null)
                    DisplayStageFormEvent(this, e);
            };
        }

        public Image _stepIconImage
        {
            get { return _iconImage; }
            set { _iconImage = value; }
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
