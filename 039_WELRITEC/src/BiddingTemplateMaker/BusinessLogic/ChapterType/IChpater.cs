/*
 * Abstract base for chapter states. NavigationControl calls MenuNavigationBeforeHandle on the
 * chapter being left and MenuNavigationHandle on the chapter being entered. Subclasses hand
 * loading work to RefreshDataHandle and report entry through UpdateCurrentStateHandle. Both
 * methods raise events, so how the work actually runs is up to the subscriber. Each raise first
 * checks for a subscriber; without one, nothing happens beyond showing the loading panel.
 */
using System.Collections.Generic;
using WELRITEC.Res;
using Comm.Controls.Asynchronous;
using WELRITEC.BiddingTemplateMaker.Controls;
using WELRITEC.BiddingTemplateMakerNew;

namespace WELRITEC.BiddingTemplateMaker.BusinessLogic.ChapterType
{
    public abstract class IChpater
    {
        public delegate void MethodDelegate();
        public event MethodDelegate GoToSelTemplateUI;
        public event MethodDelegate UpdateCurrentState;
        /// <summary>
        /// Signature of RefreshDataEvent: the work delegate, the loading message, the completion
        /// delegate and the isThread flag, all passed on unchanged.
        /// </summary>
        public delegate void MethodWithParamDelegate(AsynchLoader.DelegateThread delegateMethod, string message, MethodDelegate callBack,bool isThread);
        public event MethodWithParamDelegate RefreshDataEvent;
        /// <summary>
        /// The navigation controller that created this state; it gives access to the main form.
        /// </summary>
        protected NavigationControl Context { get; set; }

        protected Stack<string> at;
        /// <summary>
        /// 标签页名称
        /// </summary>
        private string tabName = string.Empty;
        /// <summary>
        /// Set by NavigationControl.Request before MenuNavigationHandle runs. An empty value means
        /// no tab was requested.
        /// </summary>
        public string TabName
        {
            get { return tabName; }
            set { tabName = value; }
        }
        /// <summary>
        /// 章节名称
        /// </summary>
        private string chapterName = string.Empty;
        /// <summary>
        /// Set by Request from the target item's title and used in the completion log messages.
        /// </summary>
        public string ChapterName
        {
            get { return chapterName; }
            set { chapterName = value; }
        }

        public IChpater(NavigationControl context)
        {
            Context = context;
        }

        /// <summary>
        /// 菜单点击事件
        /// </summary>
        /// <param name="navigationControl"></param>
        public abstract bool MenuNavigationBeforeHandle(NavigationUserControl navigationControl);

        /// <summary>
        /// 菜单点击事件
        /// </summary>
        /// <param name="navigationControl"></param>
        public abstract void MenuNavigationHandle(NavigationUserControl navigationControl);

        /// <summary>
        /// 显示消息
        /// </summary>
        public event ShowMessageDelegate ShowMessageEvent;
        /// <summary>
        /// 显示消息
        /// </summary>
        /// <param name="message">显示消息内容</param>
        public delegate void ShowMessageDelegate(string message, bool visible = true);

        /// <summary>
        /// Always asks for the message to be visible.
        /// </summary>
        public virtual void ShowMessageHandle(string message)
        {
            if (ShowMessageEvent != null)
            {
                ShowMessageEvent(message, true);
            }
        }

        /// <summary>
        /// 刷新当前状态的数据
        /// </summary>
        public virtual void RefreshDataHandle(AsynchLoader.DelegateThread delegateMethod, string message, MethodDelegate callBack, bool isThread)
        {
            // The loading panel is shown before the event is raised and is not hidden here;
            // subclasses hide it in CallBackHandle. With no subscriber, neither delegateMethod nor
            // callBack runs.
            Context.ApplicationMainForm.pnlLoading.Visible = true;
            Context.ApplicationMainForm.pnlLoading.BringToFront();
            if (RefreshDataEvent != null)
            {
                RefreshDataEvent(delegateMethod, message, callBack, isThread);
            }
        }

        /// <summary>
        /// 更新当前状态处理
        /// </summary>
        public virtual void UpdateCurrentStateHandle()
        {
            // Does nothing when no one subscribes to UpdateCurrentState.
            if (UpdateCurrentState != null)
            {
                UpdateCurrentState();
            }
        }
    }
}
