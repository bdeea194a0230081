using System.Drawing;
using System.Windows.Forms;
using WELRITEC.ZBGJMain.Model;

namespace WELRITEC.ZBGJMain.Controls
{
    /// <summary>
    /// 导航窗口顶部的一个导航项（Navigations.xml 的一项）：标题；选中（_isSelected）时白底蓝字，否则透明底白字；
    /// 单击引发 NavigationItemMouseClick
    /// </summary>
    public class CtrlNavigation : UserControl
    {
        private readonly Label lblTitle = new Label();

        public bool _isSelected;

        /// <summary>
        /// 单击导航项
        /// </summary>
        public event MouseEventHandler NavigationItemMouseClick;

        public CtrlNavigation(Module module)
        {
            Size = new Size(110, 80);
            lblTitle.Dock = DockStyle.Fill;
            lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            lblTitle.Font = new Font("Microsoft YaHei", 16F, FontStyle.Regular, GraphicsUnit.Pixel, 134);
            lblTitle.Text = module.Title;
            lblTitle.Cursor = Cursors.Hand;
            Controls.Add(lblTitle);
            lblTitle.MouseClick += (sender, e) =>
            {
                if (e.Button == MouseButtons.Left && NavigationItemMouseClick != null)
                    NavigationItemMouseClick(this, e);
            };
            ResetControlStyle();
        }

        public void SetControlStyle()
        {
            BackColor = Color.White;
            lblTitle.ForeColor = Color.FromArgb(83, 133, 188);
        }

        public void ResetControlStyle()
        {
            BackColor = Color.Transparent;
            lblTitle.ForeColor = Color.White;
        }
    }
}
