/*
 * Drives chapter navigation in the main form as a state machine over IChpater objects.
 * CurrentState, TargetState and both navigation items must be set before Request runs. Request
 * then calls the current state's leave handler and, if that returns true, the target state's entry
 * handler, passing along a requested tab name. GetCurrentInformationType maps a navigation item to
 * its state: it builds a Chapter class name from the item's name, creates that class by reflection
 * and caches one instance per item name.
 */
using System;
using System.Collections.Generic;
using WELRITEC.BiddingTemplateMaker.BusinessLogic.ChapterType;
using WELRITEC.BiddingTemplateMaker.Controls;
using WELRITEC.Res;
using Comm.Library;
using WELRITEC.BaseLibrary;
using System.Reflection;
using WELRITEC.BiddingTemplateMakerNew;
using FrmMessage = WELRITEC.FrmMessageBox.FrmMessage;
namespace WELRITEC.BiddingTemplateMaker.BusinessLogic
{
    public class NavigationControl
    {
        private IChpater currentState;
        private IChpater targetState;
        private FrmFrame _applicationMainForm;
        /// <summary>
        /// False while Request is running, true otherwise.
        /// </summary>
        public bool IsCanLeave
        {
            get
            {
                return isCanLeave;
            }
        }
        public IChpater CurrentState
        {
            get { return currentState; }
            set { currentState = value; }
        }
        public IChpater TargetState
        {
            get { return targetState; }
            set { targetState = value; }
        }
        public FrmFrame ApplicationMainForm
        {
            get
            {
                return _applicationMainForm;
            }
        }

        public NavigationUserControl CurrentNavigationItem { get; set; }
        public NavigationUserControl TargetNavigationItem { get; set; }
        private string TabName { get; set; }
        private bool isCanLeave = true;
        /// <summary>
        /// Cache of states keyed by the navigation item's full name, filled by
        /// GetCurrentInformationType.
        /// </summary>
        public Dictionary<string, IChpater> stateDictionary = new Dictionary<string, IChpater>();
        #region 构造函数

        public NavigationControl(FrmFrame frmFrame)
        {
            _applicationMainForm = frmFrame;
        }

        #endregion

        /// <summary>
        /// 设置Tab页名
        /// </summary>
        /// <param name="tabName"></param>
        public void SeteTabName(string tabName)
        {
            // Stored for the next Request only; Request clears it after reading it.
            TabName = tabName;
        }

        /// <summary>
        /// 请求加载数据
        /// </summary>
        public virtual void Request(string tabName = "")
        {
            try
            {
                // Reset to true in finally, including on the early returns below.
                isCanLeave = false;
                if (CurrentNavigationItem == null)
                {
                    LogHelper.WriteLog("当前状态：未初始化实例。");
                    return;
                }
                if (TargetNavigationItem == null)
                {
                    LogHelper.WriteLog("目标状态：未初始化实例。");
                    return;
                }
                // Missing states end the request without a log entry.
                if (CurrentState == null)
                {
                    return;
                }
                if (TargetState == null)
                {
                    return;
                }
                if (TargetNavigationItem.ChapterInfo != null)
                {
                    TargetState.ChapterName = TargetNavigationItem.ChapterInfo.Title;
                }
                // An explicit argument wins over the stored name. For example, after
                // SeteTabName("SpecialContract"), Request() passes "SpecialContract", but a second
                // Request() passes an empty name.
                string requestedTab = !string.IsNullOrEmpty(tabName) ? tabName : TabName;
                TabName = string.Empty;
                if (!string.IsNullOrEmpty(requestedTab))
                {
                    TargetState.TabName = requestedTab;
                }
                else
                {
                    TargetState.TabName = string.Empty;
                }
                ApplicationMainForm.SetPanelVisibility(false, true);
                // The leave handler runs first so the current chapter can save before the target
                // replaces the content panel. A false result stops the target from being entered.
                bool isDo = CurrentState.MenuNavigationBeforeHandle(CurrentNavigationItem);
                if (isDo)
                {
                    // Request itself does not move TargetState into CurrentState.
                    TargetState.MenuNavigationHandle(TargetNavigationItem);
                }
            }
            catch (Exception e)
            {
                // Exceptions from either handler end up here and are shown in a message box,
                // including those the chapters log and rethrow.
                FrmMessage.Show(e.Message);
            }
            finally
            {
                isCanLeave = true;
                if (ApplicationMainForm != null)
                {
                    // Re-enabled after every request, whatever the outcome.
                    ApplicationMainForm.pnlNavigation.Enabled = true;
                }
            }

        }
        /// <summary>
        /// 跳转到具体标签页请求加载数据
        /// </summary>
        public void JumpTargetTabRequest()
        {
            // Re-enters the target with no leave handler, no isCanLeave change and no exception
            // handling. It uses the TabName the target kept from the last Request.
            if (TargetState != null)
                TargetState.MenuNavigationHandle(TargetNavigationItem);
        }





        /// <summary>
        /// 获取导航项之后面跟的UI。通过导航项的定义，得知后面的UI实例为IChpater子类
        /// </summary>
        /// <param name="navigationControl"></param>
        /// <returns></returns>
        public IChpater GetCurrentInformationType(NavigationUserControl navigationControl)
        {
            try
            {
                // A null name makes this lookup throw, which leads to the ChapterDefault fallback
                // below.
                if (stateDictionary.ContainsKey(navigationControl.name))
                {
                    return stateDictionary[navigationControl.name];
                }

                string assemblyName = typeof(NavigationControl).Assembly.GetName().Name;

                string aimName = navigationControl.name;
                // The search starts at index 1, so a leading underscore is kept. For example,
                // "Contract_2" finds '_' at index 8, aimName becomes "Contract", and the type is
                // ChapterContract in the IChpater namespace.
                if (navigationControl.name.IndexOfAny(new char[] { '_' }, 1) > 0)
                {
                    aimName = navigationControl.name.Substring(0, navigationControl.name.IndexOfAny(new char[] { '_' }, 1));
                }
                string typeName = string.Format("{0}.Chapter{1}", typeof(IChpater).Namespace, aimName);

                object[] parameters = new object[] { this };
                // Case-sensitive lookup in this assembly that calls the constructor taking this
                // NavigationControl. A null result means no such type exists.
                var state = (IChpater)Assembly.Load(assemblyName).CreateInstance(typeName, false, BindingFlags.Default, null, parameters, null, null);
                if (state == null)
                {
                    // Names with no matching Chapter class get the file-editor state.
                    state = new ChapteruserDefinedChapter(this);
                }
                // Cached under the full name, so "Contract_1" and "Contract_2" get separate
                // ChapterContract instances.
                stateDictionary.Add(navigationControl.name, state);
                return state;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message);
                // The fallback is not cached, so the next call for the same item tries reflection
                // again.
                return new ChapterDefault(this);
            }
        }


    }


}
