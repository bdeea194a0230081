using System.Drawing;
using System.Windows.Forms;
using Comm.Controls.VCL;
using WELRITEC.Membership;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManage.UserControls;

namespace WELRITEC.ProjectManage.Views
{
    /// <summary>
    /// 项目管理主窗体：左侧菜单导航（CtrlNavigations，菜单取自 Config\ModuleNavigation.xml 与平台的菜单权限），
    /// 右侧为所选菜单项的页面。项目页（FrmProject）换下它嵌在 Constants.panelEx 中，返回时重新建一个。
    /// </summary>
    public class FrmProjectMain : Form
    {
        private readonly PanelEx pnlNavigation = new PanelEx();
        private readonly PanelEx pnlContent = new PanelEx();

        /// <summary>
        /// 招标管家进入项目管理：记下登录的账户与项目页的容器，按进入方式（我的待办、从首页进入项目管理）选中菜单
        /// </summary>
        /// <param name="membership">登录的账户</param>
        /// <param name="panel">项目管理与项目页的容器</param>
        /// <param name="isDisplayMyTodoListForm">是否打开我的待办</param>
        /// <param name="isEnterFromHomePage">是否从首页进入项目管理</param>
        public FrmProjectMain(IMemberShip membership, PanelEx panel, bool isDisplayMyTodoListForm, bool isEnterFromHomePage)
        {
            Constants.MembershipApp = membership;
            Constants.panelEx = panel;
            Constants.IsDisplayMyTodoListForm = isDisplayMyTodoListForm;
            Constants.IsEnterFromHomePage = isEnterFromHomePage;
            Initialize(true);
        }

        /// <summary>
        /// 返回项目管理（从项目页返回）
        /// </summary>
        /// <param name="isDirect">是否直接加载所选菜单；否则转到项目管理</param>
        public FrmProjectMain(bool isDirect)
        {
            Initialize(isDirect);
        }

        private void Initialize(bool isDirect)
        {
            FormBorderStyle = FormBorderStyle.None;
            BackColor = Color.White;
            Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, 134);
            pnlNavigation.Dock = DockStyle.Left;
            pnlNavigation.Width = 200;
            pnlNavigation.Name = "pnlNavigation";
            pnlContent.Dock = DockStyle.Fill;
            pnlContent.Name = "pnlContent";
            Controls.Add(pnlContent);
            Controls.Add(pnlNavigation);
            CtrlNavigations navigations = new CtrlNavigations(pnlContent, isDirect);
            navigations.Dock = DockStyle.Fill;
            pnlNavigation.Controls.Add(navigations);
        }
    }
}
