/*
 * Builds the home page by embedding four user controls into designer panels: a to-do list, an
 * approval list (the same type constructed with false), a tool list and a help-centre control. The
 * two public navigation delegates are hooked into the list controls on Load. RefreshForm reloads
 * both lists, and resizing keeps the to-do panel at half the left column's height.
 */
using WELRITEC.BaseLibrary;
using WELRITEC.BaseService;
using WELRITEC.ZBGJMain.Controls;
using WELRITEC.PublicBiddingInfoService;
using System;
using System.Windows.Forms;


namespace WELRITEC.ZBGJMain.Views
{
    public partial class FrmHomePage : Form
    {
        public CtrlTaskToDoList _taskToDoList = null;
        /// <summary>
        /// Second CtrlTaskToDoList instance, constructed with false and embedded in the approval
        /// panel.
        /// </summary>
        public CtrlTaskToDoList _ctrlTaskToDoList = null;
        public CtrlProjectProgressList _itemProgressList = null;


        /// <summary>
        /// These are plain delegate fields, not events. Their current values are combined into the
        /// child subscriptions during Load, so the owner must assign them before the form loads.
        /// Later reassignments do not reach the lists.
        /// </summary>
        public EventHandler OnEnterProjectManageForm = null;
        public EventHandler OnEnterTaskTodoForm = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmHomePage()
        {
            InitializeComponent();

            InitializeControls();
        }
        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitializeControls()
        {
            //待办事项
            _taskToDoList = new CtrlTaskToDoList(true);
            MainFrmControl.Manager.EmbedControl(_taskToDoList, this.pnlTaskToDoList);

            //项目审批
            _ctrlTaskToDoList = new CtrlTaskToDoList(false);
            MainFrmControl.Manager.EmbedControl(_ctrlTaskToDoList, this.pnlApprovalList);

            //常用工具
            CtrlToolList ctrlToolList = new CtrlToolList();
            MainFrmControl.Manager.EmbedControl(ctrlToolList, this.pnlToolCenter);

            //帮助中心
            CtrlHelpCenter ctrlCenter = new CtrlHelpCenter();
            MainFrmControl.Manager.EmbedControl(ctrlCenter, this.pnlHelpCenter);
        }

        private void FrmHomePage_Load(object sender, EventArgs e)
        {
            // If the delegate is still null at this point, += subscribes nothing.
            _taskToDoList.OnEnterProjectManageForm += OnEnterProjectManageForm; //待办项目进入的事件
            _ctrlTaskToDoList.OnEnterTaskTodoForm += OnEnterTaskTodoForm;
        }


        /// <summary>
        /// 刷新界面
        /// </summary>
        public void RefreshForm()
        {
            _taskToDoList.RefreshData();    //刷新待办任务
            _ctrlTaskToDoList.RefreshData();    //刷新我的审批
        }

        private void Frm_SizeChanged(object sender, EventArgs e)
        {
            // The approval panel is docked Fill and takes the rest. For example, a 700-pixel left
            // column gives 350 pixels to each panel.
            this.pnlTaskToDoList.Height = this.pnlLeft.Height / 2;
        }
    }
}
