using System.Windows.Forms;

namespace Comm.Library.Controls
{
    /// <summary>
    /// 把控件（窗体作为非顶层控件）填充停靠到容器中。
    /// </summary>
    public static class ControlDockUtil
    {
        /// <summary>
        /// 把 control 加入 parent 并填满它；窗体改为非顶层、无边框并显示
        /// </summary>
        public static void DockFillTo(Control control, Control parent)
        {
            if (control == null || parent == null)
            {
                return;
            }
            Form form = control as Form;
            if (form != null)
            {
                form.TopLevel = false;
                form.FormBorderStyle = FormBorderStyle.None;
            }
            control.Dock = DockStyle.Fill;
            if (control.Parent != parent)
            {
                parent.Controls.Add(control);
            }
            control.BringToFront();
            if (form != null)
                form.Show();
        }
    }
}
