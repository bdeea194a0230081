using System.Drawing;
using System.Windows.Forms;
using WELRITEC.ZBGJMain.Controls;

namespace WELRITEC.ZBGJMain.Views
{
    /// <summary>
    /// 工具箱（导航窗口的 Navi_ToolCenter）：Tools.xml 的全部工具
    /// </summary>
    public class FrmToolCenter : Form
    {
        public FrmToolCenter()
        {
            FormBorderStyle = FormBorderStyle.None;
            BackColor = Color.White;
            Controls.Add(new CtrlToolList { Dock = DockStyle.Fill });
        }
    }
}
