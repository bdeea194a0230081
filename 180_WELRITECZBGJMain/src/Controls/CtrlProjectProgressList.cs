using System.Windows.Forms;

namespace WELRITEC.ZBGJMain.Controls
{
    /// <summary>
    /// 首页的项目进度列表：首页（FrmHomePage）只声明它，不创建它
    /// </summary>
    public class CtrlProjectProgressList : UserControl
    {
    }
}
