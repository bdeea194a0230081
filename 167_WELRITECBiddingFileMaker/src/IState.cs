/*
 * Base for the navigation step states. Each subclass implements a leave check,
 * MenuNavigationBeforeHandle, whose false result stops the move, and an enter action,
 * MenuNavigationHandle. Each also holds the IProjectControl whose labels and panels it changes.
 * Three events let outside code react; each Handle method raises its event only when a handler is
 * attached, so with none it does nothing.
 */
namespace WELRITEC.BiddingFileMaker
{
    /// <summary>
    /// 抽象状态类，并提供事件供子类实现
    /// </summary>
    public abstract class IState
    {
        public delegate void MethodDelegate();

        protected IProjectControl Context { get; set; }

        public IState(IProjectControl context)
        {
            this.Context = context;
        }

        /// <summary>
        /// 菜单项改变之前切换接口，保存设置
        /// </summary>
        /// <returns>是否能跳到下一步</returns>
        public abstract bool MenuNavigationBeforeHandle();

        /// <summary>
        /// 菜单导航切换
        /// </summary>
        public abstract void MenuNavigationHandle();

        /// <summary>
        /// 调到选择模板界面
        /// </summary>
        public event MethodDelegate GoToSelTemplateUI;

        /// <summary>
        /// 保存工程信息
        /// </summary>
        public event MethodDelegate SaveProjectInfomationData;

        /// <summary>
        /// 跟新当前状态类
        /// </summary>
        public event MethodDelegate UpdateCurrentState;

        /// <summary>
        /// 调到选择模板界面
        /// </summary>
        public virtual void GoToSelTemplateUIHandle()
        {
            if (GoToSelTemplateUI != null)
            {
                GoToSelTemplateUI();
            }
        }

        /// <summary>
        /// 保存工程信息
        /// </summary>
        public virtual void SaveProjectInfomationDataHandle()
        {
            if (SaveProjectInfomationData != null)
            {
                SaveProjectInfomationData();
            }

        }

        /// <summary>
        /// 跟新当前状态类
        /// </summary>
        public virtual void UpdateCurrentStateHandle()
        {
            // The step states raise this at the end of an allowed leave, after they have dimmed
            // their nav item.
            if (UpdateCurrentState != null)
            {
                UpdateCurrentState();
            }

        }

    }
}
