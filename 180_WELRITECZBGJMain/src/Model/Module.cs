using WELRITEC.ProjectManageService.Model;

namespace WELRITEC.ZBGJMain.Model
{
    /// <summary>
    /// 招标管家导航窗口（FrmMaster）顶部的一个导航项，读自 Config\Navigations.xml（根节点 Modules）：
    /// id（Navi_HomePage、Navi_ProjectManage、Navi_ToolCenter、Navi_Help）与标题，同项目管理菜单的 ModuleItem
    /// </summary>
    public class Module : ModuleItem
    {
    }
}
