using System.Windows.Forms;

namespace Comm.Library.Controls
{
    /// <summary>
    /// 把控件放进容器并填满它
    /// </summary>
    public class ControlDockUtil
    {
        public static void DockFillTo(Control control, Control parent)
        {
            if (control == null || parent == null)
            {
                return;
            }
            if (control.Parent != parent)
            {
                parent.Controls.Add(control);
            }
            control.Dock = DockStyle.Fill;
            control.BringToFront();
        }
    }
}
