/*
 * Builds a two-level navigation menu and opens the form for the chosen entry.
 * GetModuleNavigationInfo loads ModuleNavigation.xml into _moduleList and keeps the top-level
 * entries as _parentModuleList. One of the two build methods then filters those entries against
 * the permission menu returned by GetMenu. For each header (CtrlNavigation) it appends to pnlMain
 * a FlowLayoutPanel of CtrlNavigationItem children, and both carry the parent Id as Tag.
 * ShowModuleList expands and collapses those panels, while ShowModuleInfo and OpenModuleForm embed
 * the chosen form into _pnlContent. The three _last* fields hold the current header, item and open
 * panel, and every handler reads and updates them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Comm.Controls.VCL;
using Comm.Library;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManage.Model;
using WELRITEC.ProjectManage.Views;
using WELRITEC.ProjectManageService.Model;
using ModuleItem = WELRITEC.ProjectManageService.Model.ModuleItem;

using WELRITEC.FrmMessageBox;
namespace WELRITEC.ProjectManage.UserControls
{
    /// <summary>
    /// 菜单导航列表
    /// </summary>
    public class CtrlNavigations : UserControl
    {
        /// <summary>
        /// Panel that OpenModuleForm embeds every module form into.
        /// </summary>
        private PanelEx _pnlContent;

        /// <summary>
        /// Header whose panel is currently open; stays null if the build preselected no header.
        /// </summary>
        private CtrlNavigation _lastCtrlNavigation;

        /// <summary>
        /// Receives controls in pairs, each header followed directly by its item panel, so the
        /// header order matches the order of the filtered module list.
        /// </summary>
        private FlowLayoutPanel pnlMain;

        /// <summary>
        /// 功能模块导航配置集
        /// </summary>
        public ModuleList _moduleList = new ModuleList();

        /// <summary>
        /// 功能模块导航对象集合
        /// </summary>     
        private List<ModuleItem> _parentModuleList = new List<ModuleItem>();

        /// <summary>
        /// 功能模块导航容器
        /// </summary>        
        private FlowLayoutPanel _lastModuleContainer = new FlowLayoutPanel();


        /// <summary>
        /// Starts as a detached placeholder so that ShowModuleInfo and SetNavigationStyle can call
        /// SetUnSelectedStyle before any real item has been selected.
        /// </summary>
        private CtrlNavigationItem _lastCtrlNavigationItem = new CtrlNavigationItem();

        /// <summary>
        /// 招投标项目管理菜单导航ID
        /// </summary>
        private string Navi_BiddingProject = "Navi_BiddingProject";

        /// <summary>
        /// 招投标项目管理，项目管理菜单项ID
        /// </summary>
        private string Navi_BiddingProject_ProjectManage = "Navi_BiddingProject_ProjectManage";

        /// <summary>
        /// 待办任务菜单导航ID
        /// </summary>
        private string Navi_MyTodoList = "Navi_MyTodoList";

        /// <summary>
        /// 待办任务管理菜单项ID
        /// </summary>
        private string Navi_TodoList = "Navi_TodoList";

        private IContainer components = null;

        /// <summary>
        /// 菜单导航列表
        /// </summary>
        /// <param name="panel">切换显示的窗体容器</param>
        /// <param name="isDirect">是否直接加载；若否则转过渡页面</param>
        public CtrlNavigations(PanelEx panel, bool isDirect)
        {
            // Must run first: the build methods below add controls to pnlMain, which only exists
            // after this call.
            InitializeComponent();
            _pnlContent = panel;
            // Also published through Constants so that code outside this control can reach the
            // same content panel.
            Constants.pnlContent = panel;

            //获取导航列表信息
            GetModuleNavigationInfo();

            // The direct build chooses the preselected entry from the Constants flags; the
            // transitional build always preselects the bidding-project header and its
            // project-manage item.
            if (isDirect)
            {
                //初始化模块
                InitializeModules();
            }
            else
            {
                InitializeModulesTransitional();
            }
        }      

        /// <summary>
        /// 初始化模块
        /// </summary>
        private void InitializeModules()
        {
            // Any exception is only logged, so the controls added before the failure stay in the
            // menu.
            try
            {
                //获取当前用户具有权限的菜单列表
                string msg = string.Empty;
                // A null result means the query failed, with the reason written into msg; an empty
                // list is treated below as "no filtering".
                List<ModuleItem> moduleItem = FrmMainControl.Manager.GetMenu(ref msg);
                List<ModuleItem> modules = new List<ModuleItem>();
                // Falls back to every top-level entry from the XML.
                if (moduleItem == null)
                {
                    LogHelper.WriteLog("查询当前用户的功能菜单异常，" + msg);
                    modules = _parentModuleList;
                }
                else
                {
                    //根据接口返回的结果集过滤应显示的菜单
                    if (moduleItem.Count > 0)
                    {
                        foreach (ModuleItem module in moduleItem)
                        {
                            // A server entry is kept only if an XML top-level entry has the same
                            // Code and Title. The result follows the server's order, and a
                            // duplicated server entry adds the same parent twice.
                            var parent = _parentModuleList.FirstOrDefault(x => x.Code == module.Code && x.Title == module.Title);
                            if (parent != null)
                            {
                                modules.Add(parent);
                            }
                        }
                    }
                    else
                    {
                        // An empty permission list shows every XML header rather than none.
                        modules = _parentModuleList;
                    }
                }

                // Created only to read the default item height, which sizes each item panel.
                CtrlNavigationItem item = new CtrlNavigationItem();
                int height = item.Height;
                for (int i = 0; i < modules.Count; i++)
                {
                    //加载功能模块
                    ModuleItem parent = modules[i];
                    var ctrlNavigation = new CtrlNavigation(parent.Title);

                    if (Constants.IsDisplayMyTodoListForm)
                    {
                        if (parent.Id == Navi_TodoList)
                        {
                            //点击【待办任务管理菜单】
                            ctrlNavigation.SetSelectedBackColor();
                            ctrlNavigation._isClickedFlag = true;
                            ctrlNavigation._isSelectedFlag = true;
                            _lastCtrlNavigation = ctrlNavigation;
                        }
                    }
                    else if (Constants.IsEnterFromHomePage)
                    {
                        if (parent.Id == Navi_BiddingProject)
                        {
                            //点击【招投标项目管理】
                            ctrlNavigation.SetSelectedBackColor();
                            ctrlNavigation._isClickedFlag = true;
                            ctrlNavigation._isSelectedFlag = true;
                            _lastCtrlNavigation = ctrlNavigation;
                        }
                    }
                    else
                    {
                        if (i == 0)
                        {
                            ctrlNavigation.SetSelectedBackColor();
                            ctrlNavigation._isClickedFlag = true;
                            ctrlNavigation._isSelectedFlag = true;
                            _lastCtrlNavigation = ctrlNavigation;
                        }
                    }

                    // The parent Id in Tag is what ShowModuleList uses to find this header's panel
                    // and what ShowModuleInfo compares against an item's ParentId.
                    ctrlNavigation.Tag = parent.Id;
                    ctrlNavigation.Event_ShowModuleList += ShowModuleList;
                    pnlMain.Controls.Add(ctrlNavigation);

                    //加载功能模块菜单项
                    ModuleItem currentMenuItem= moduleItem == null ? null : moduleItem.FirstOrDefault(x => x.Code == parent.Code && x.Title == parent.Title);
                    List<ModuleItem> currentModle = currentMenuItem != null ? currentMenuItem.Children : _moduleList.moduleList.FindAll(x => x.ParentId == parent.Id);
                    List<ModuleItem> moduleItems = new List<ModuleItem>();
                    //根据接口返回的结果集过滤应显示的菜单
                    foreach (ModuleItem module in currentModle)
                    {
                        // Each code is resolved back to the XML entry under this parent, so title
                        // and form data always come from the XML. Example: server children with
                        // codes A and B, but only A in the XML under this parent, gives one item.
                        var item1 = _moduleList.moduleList.FirstOrDefault(x => x.ParentId == parent.Id && x.Code == module.Code );
                        if (item1 != null)
                        {
                            moduleItems.Add(item1);
                        }
                    }
               
                  

                    //包装模块菜单项
                    FlowLayoutPanel pnlItems = new FlowLayoutPanel();
                    pnlItems.Padding = new Padding(0, 0, 0, 0);
                    pnlItems.Margin = new Padding(0, 0, 0, 0);
                    pnlItems.Tag = parent.Id;
                    pnlItems.FlowDirection = FlowDirection.TopDown;
                    // Height is item count times item height, e.g. 3 items × 40 px = 120 px; an
                    // empty panel gets height 0.
                    pnlItems.Size = new Size(Width, (moduleItems.Count * height));
                    pnlMain.Controls.Add(pnlItems);

                    for (int j = 0; j < moduleItems.Count; j++)
                    {
                        //加载功能模块菜单项
                        ModuleItem childModuleItem = moduleItems[j];
                        var ctrlNavigationItem = new CtrlNavigationItem(childModuleItem.Title);

                        if (Constants.IsDisplayMyTodoListForm)
                        {
                            if (childModuleItem.Id == Navi_MyTodoList)
                            {
                                //点击【待办任务管理菜单】
                                ctrlNavigationItem.SetSelectedStyle();
                                ctrlNavigationItem._isSelectedFlag = true;

                                // Embeds the preselected form during construction, before the
                                // control is shown.
                                OpenModuleForm(childModuleItem); //弹出窗体

                                //记录点击的菜单项、菜单容器
                                _lastCtrlNavigationItem = ctrlNavigationItem;
                                _lastModuleContainer = pnlItems;
                            }
                        }
                        else if (Constants.IsEnterFromHomePage)
                        {
                            if (childModuleItem.Id == Navi_BiddingProject_ProjectManage)
                            {
                                //点击【招投标项目管理】
                                ctrlNavigationItem.SetSelectedStyle();
                                ctrlNavigationItem._isSelectedFlag = true;

                                OpenModuleForm(childModuleItem); //弹出窗体

                                //记录点击的菜单项、菜单容器
                                _lastCtrlNavigationItem = ctrlNavigationItem;
                                _lastModuleContainer = pnlItems;
                            }
                        }
                        else
                        {
                            if (i == 0 && j == 0)
                            {
                                ctrlNavigationItem.SetSelectedStyle();
                                ctrlNavigationItem._isSelectedFlag = true;

                                OpenModuleForm(childModuleItem); //弹出窗体

                                //记录点击的菜单项、菜单容器
                                _lastCtrlNavigationItem = ctrlNavigationItem;
                                _lastModuleContainer = pnlItems;
                            }
                        }

                        // The XML ModuleItem is stored here, and ShowModuleInfo reads it back on
                        // click.
                        ctrlNavigationItem.Tag = childModuleItem;
                        ctrlNavigationItem.ShowModuleInfoEvent += ShowModuleInfo;
                        pnlItems.Controls.Add(ctrlNavigationItem);
                    }

                    // Only the preselected header's panel starts visible; the same rule as the
                    // header selection above.
                    if (Constants.IsDisplayMyTodoListForm)
                    {
                        pnlItems.Visible = parent.Id == Navi_TodoList;
                    }
                    else if (Constants.IsEnterFromHomePage)
                    {
                        pnlItems.Visible = parent.Id == Navi_BiddingProject;
                    }
                    else
                    {
                        pnlItems.Visible = i == 0 ? true : false;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.ToString());
            }
        }

        /// <summary>
        /// Same filtering and layout as InitializeModules, but the Constants flags are ignored:
        /// only the Navi_BiddingProject header and its Navi_BiddingProject_ProjectManage item are
        /// preselected.
        /// </summary>
        private void InitializeModulesTransitional()
        {
            try
            {
                //获取当前用户具有权限的菜单列表
                string msg = string.Empty;
                List<ModuleItem> moduleItem = FrmMainControl.Manager.GetMenu(ref msg);
                List<ModuleItem> modules = new List<ModuleItem>();
                if (moduleItem == null)
                {
                    LogHelper.WriteLog("查询当前用户的功能菜单异常，" + msg);
                    modules = _parentModuleList;
                }
                else
                {
                    //根据接口返回的结果集过滤应显示的菜单
                    if (moduleItem.Count > 0)
                    {
                        foreach (ModuleItem module in moduleItem)
                        {
                            var parent =
                                _parentModuleList.FirstOrDefault(x => x.Code == module.Code && x.Title == module.Title);
                            if (parent != null)
                            {
                                modules.Add(parent);
                            }
                        }
                    }
                    else
                    {
                        modules = _parentModuleList;
                    }
                }

                CtrlNavigationItem item = new CtrlNavigationItem();
                int height = item.Height;
                for (int i = 0; i < modules.Count; i++)
                {
                    // Records whether this header was preselected, which decides whether its item
                    // panel starts visible.
                    bool flag = false;

                    //加载功能模块
                    ModuleItem parent = modules[i];
                    var ctrlNavigation = new CtrlNavigation(parent.Title);

                    if (parent.Id == Navi_BiddingProject)
                    {
                        //点击【招投标项目管理】
                        ctrlNavigation.SetSelectedBackColor();
                        ctrlNavigation._isClickedFlag = true;
                        ctrlNavigation._isSelectedFlag = true;
                        _lastCtrlNavigation = ctrlNavigation;
                        //记录点击的是【招投标项目管理】或者【我的待办任务】菜单项
                        flag = true;
                    }

                    ctrlNavigation.Tag = parent.Id;
                    ctrlNavigation.Event_ShowModuleList += ShowModuleList;
                    pnlMain.Controls.Add(ctrlNavigation);

                    //加载功能模块菜单项
                    var item1 = moduleItem == null ? null : moduleItem.FirstOrDefault(x => x.Code == parent.Code && x.Title == parent.Title);
                    List<ModuleItem> modlist = item1 != null ? item1.Children : _moduleList.moduleList.FindAll(x => x.ParentId == parent.Id);
                    List<ModuleItem> moduleItems = new List<ModuleItem>();
                    //根据接口返回的结果集过滤应显示的菜单
                    foreach (ModuleItem module in modlist)
                    {
                        var item2 = _moduleList.moduleList.FirstOrDefault(x => x.ParentId == parent.Id && x.Code == module.Code);
                        if (item2 != null)
                        {
                            moduleItems.Add(item2);
                        }
                    }
              

                    //包装模块菜单项
                    FlowLayoutPanel pnlItems = new FlowLayoutPanel();
                    pnlItems.Padding = new Padding(0, 0, 0, 0);
                    pnlItems.Margin = new Padding(0, 0, 0, 0);
                    pnlItems.Tag = parent.Id;
                    pnlItems.FlowDirection = FlowDirection.TopDown;
                    pnlItems.Size = new Size(Width, (moduleItems.Count * height));
                    pnlMain.Controls.Add(pnlItems);
                    for (int j = 0; j < moduleItems.Count; j++)
                    {
                        //加载功能模块菜单项
                        ModuleItem childModuleItem = moduleItems[j];

                        var ctrlNavigationItem = new CtrlNavigationItem(childModuleItem.Title);

                        // Only the project-manage item is selected, and its form is opened, during
                        // the build.
                        if (childModuleItem.ParentId == parent.Id &&
                            childModuleItem.Id == Navi_BiddingProject_ProjectManage)
                        {
                            //点击【招投标项目管理】
                            ctrlNavigationItem.SetSelectedStyle();
                            ctrlNavigationItem._isSelectedFlag = true;

                            OpenModuleForm(childModuleItem); //弹出窗体

                            //记录点击的菜单项、菜单容器
                            _lastCtrlNavigationItem = ctrlNavigationItem;
                            _lastModuleContainer = pnlItems;
                        }

                        ctrlNavigationItem.Tag = childModuleItem;
                        ctrlNavigationItem.ShowModuleInfoEvent += ShowModuleInfo;
                        pnlItems.Controls.Add(ctrlNavigationItem);
                    }

                    pnlItems.Visible = flag;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.ToString());
            }
        }

        /// <summary>
        /// 返回项目列表窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReturnProjectListForm(object sender, EventArgs e)
        {
            // Embeds a new project list form into Constants.panelEx instead of this control's
            // _pnlContent.
            FrmProjectMain frmProjectMain = new FrmProjectMain(true);           
            FrmMainControl.Manager.EmbedControl(frmProjectMain, Constants.panelEx);
        }

        /// <summary>
        /// 打开（折叠）模块明细项列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowModuleList(object sender, MouseEventArgs e)
        {
            // A click on a different header hides the previously open panel, marks the new header
            // as clicked and shows the panel whose Tag equals its Id. A click on the same header
            // toggles its panel. The initial _lastModuleContainer is a panel never added to
            // pnlMain, so hiding it changes nothing on screen.
            try
            {
                CtrlNavigation clickedCtrlNavigation = sender as CtrlNavigation;
                string currentTag = clickedCtrlNavigation.Tag.ToString();
                // When no header was preselected, lastTag is null, so the first click always takes
                // the "different header" branch.
                string lastTag = _lastCtrlNavigation == null ? null : _lastCtrlNavigation.Tag.ToString();
                if (lastTag != currentTag)
                {
                    _lastModuleContainer.Visible = false; //折叠上次选择列表项
                    if (_lastCtrlNavigation != null)
                    {
                        _lastCtrlNavigation._isClickedFlag = false;
                        _lastCtrlNavigation.ToggleIcon();
                    }

                    clickedCtrlNavigation._isClickedFlag = true;
                    clickedCtrlNavigation.ToggleIcon();
                    foreach (Control control in pnlMain.Controls)
                    {
                        // Stops at the first panel with a matching Tag; a duplicated parent id
                        // would always resolve to its first panel.
                        if (control is FlowLayoutPanel && control.Tag.ToString() == currentTag)
                        {
                            control.Visible = true; //打开点击的模块项明细
                            _lastModuleContainer = control as FlowLayoutPanel;
                            break;
                        }
                    }

                    _lastCtrlNavigation = clickedCtrlNavigation;
                }
                else
                {
                    // The clicked flag drives both the icon and the panel's visibility, so they
                    // flip together.
                    _lastCtrlNavigation._isClickedFlag = !_lastCtrlNavigation._isClickedFlag;
                    _lastCtrlNavigation.ToggleIcon();
                    _lastModuleContainer.Visible = _lastCtrlNavigation._isClickedFlag;
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("打开（折叠）模块明细项列表异常，", ex);
            }
        }


        /// <summary>
        /// 加载模块导航信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowModuleInfo(object sender, MouseEventArgs e)
        {
            // Moves the selection highlight to the clicked item and its header, then opens the
            // item's form. This relies on _lastCtrlNavigation being the header whose panel is
            // open, since it is re-highlighted after other headers are cleared.
            try
            {
                CtrlNavigationItem clickedCtrlNavigationItem = sender as CtrlNavigationItem;

                ModuleItem module = clickedCtrlNavigationItem.Tag as ModuleItem;

                //重置父组件
                foreach (Control control in pnlMain.Controls)
                {
                    if (control is CtrlNavigation)
                    {
                        CtrlNavigation ctrlNavigation = control as CtrlNavigation;
                        // Clears only the first selected header that is not the item's parent; the
                        // loop assumes at most one other header is highlighted.
                        if (ctrlNavigation.Tag.ToString() != module.ParentId && ctrlNavigation._isSelectedFlag)
                        {
                            ctrlNavigation.SetUnSelectedBackColor();
                            ctrlNavigation._isSelectedFlag = false;
                            break;
                        }
                    }
                }
                if (!_lastCtrlNavigation._isSelectedFlag)
                {
                    _lastCtrlNavigation.SetSelectedBackColor();
                    _lastCtrlNavigation._isSelectedFlag = true;
                }

                //重置菜单项
                _lastCtrlNavigationItem.SetUnSelectedStyle();
                // The previous item's flag stays true only when the same item (same Tag reference)
                // is clicked again; otherwise it is cleared.
                _lastCtrlNavigationItem._isSelectedFlag =
                    _lastCtrlNavigationItem.Tag == clickedCtrlNavigationItem.Tag;

                // The clicked item becomes the one reset on the next click or by
                // SetNavigationStyle.
                _lastCtrlNavigationItem = clickedCtrlNavigationItem;

                //显示菜单项对应的模块
                OpenModuleForm(module);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.ToString());
            }
        }

        /// <summary>
        /// 打开对应模块项窗体
        /// </summary>
        private void OpenModuleForm(object mod)
        {
            // Builds constructor arguments, then embeds the form. The project-list ids pass "01"
            // or "02", and a non-empty BulletinType overrides either. The project-manage id
            // creates FrmBiddingProjectManage directly; every other id is created by GetInstance
            // from ProjectNameSpace and ProjectName. Failures are shown in a message box, not
            // logged.
            try
            {
                ModuleItem module = mod as ModuleItem;

                object[] param = null;
                if (module.Id == "Navi_BiddingProject_ProjectList")
                {
                   param=new object[] { "01" };
                }
                else if (module.Id == "Navi_BiddingProject_QualificationExamProjectList")
                {
                    param = new object[] { "02" };
                }

                // Takes precedence over the "01"/"02" values set just above.
                if (!string.IsNullOrEmpty(module.BulletinType))
                {
                    param= new object[] { module.BulletinType };
                }

                Form frm;
                if (module.Id == Navi_BiddingProject_ProjectManage)
                {
                    FrmBiddingProjectManage frmBiddingProjectManage = new FrmBiddingProjectManage();
                     // Lets the embedded form move the left-side selection to the approval item.
                     frmBiddingProjectManage.SetNavigationStyle += SetNavigationStyle;
                    FrmMainControl.Manager.EmbedControl(frmBiddingProjectManage, _pnlContent);
                }
                else
                {
                     frm = FrmMainControl.Manager.GetInstance<Form>(module.ProjectNameSpace, module.ProjectName, param);
                    FrmMainControl.Manager.EmbedControl(frm, _pnlContent);
                }
            }
            catch (Exception ex)
            {
                FrmMessage.Show("打开窗体失败，原因：" + ex);
            }
        }

        /// <summary>
        /// 设置左侧导航样式（从项目登记页面过渡而来）
        /// </summary>
        private void SetNavigationStyle()
        {
            // Unselects the current item, then selects the Navi_BiddingProject_ProjectApproval
            // item among its siblings in the same panel. If the current item is the detached
            // placeholder, the parent panel is null; the exception is swallowed and nothing is
            // selected.
            try
            {
                //重置菜单项
                _lastCtrlNavigationItem.SetUnSelectedStyle();
                FlowLayoutPanel container = _lastCtrlNavigationItem.Parent as FlowLayoutPanel;
                foreach (CtrlNavigationItem item in container.Controls)
                {
                    ModuleItem module = item.Tag as ModuleItem;
                    if (module.Id == "Navi_BiddingProject_ProjectApproval")
                    {
                        item.SetSelectedStyle();
                        item._isSelectedFlag = true;
                        _lastCtrlNavigationItem = item;
                        break;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 获取模块导航信息
        /// </summary>
        private void GetModuleNavigationInfo()
        {
            try
            {
                // The XML file is read from the application's resource configuration folder.
                string path = Path.Combine(WELRITEC.BaseLibrary.Application.GetApplicationResConfigPath(), "ModuleNavigation.xml");
                _moduleList = XmlSerializerHelper.DeserializerFromFile<ModuleList>(path, ModuleList.XmlRootName);
                // Entries with an empty ParentId are the headers, ordered by Index; every other
                // entry is a child, linked to its header by ParentId.
                _parentModuleList =
                    _moduleList.moduleList.FindAll(x => x.ParentId == "")
                        .OrderBy(I => I.Index)
                        .ToList();
            }
            catch (Exception ex)
            {
                // On failure both lists keep their initial empty-constructed values, so the build
                // has no XML entries to match.
                LogHelper.WriteLog("获取导航列表失败，原因：" + ex);
            }
        }

        /// <summary>
        /// Disposes the designer container only when disposing and only if it was created.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: pnlMain fills the control and stacks its children top-down with no
        /// margin.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMain = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(243, 379);
            this.pnlMain.TabIndex = 0;
            // 
            // CtrlNavigations
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CtrlNavigations";
            this.Size = new System.Drawing.Size(243, 379);
            this.ResumeLayout(false);
        }

    }
}
