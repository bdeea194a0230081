using System;
using System.Windows.Forms;
using WELRITEC.BiddingProject.BLL.Model;
using WELRITEC.ProjectManagerV2Models;

namespace WELRITEC.BiddingProject.BLL.Interface {
    /// <summary>
    ///  接收消息事件
    /// </summary>
    /// <param name="msg"></param>
    public delegate void ReceviceMessageHandle(BroadcastMsgForPM msg);

    /// <summary>
    /// 隐藏等待
    /// </summary>
    public delegate void HideLoadingHandle();

    /// <summary>
    /// 主窗体导航代理类接口
    /// 实现此接口对象可作为主窗体导航对象
    /// </summary>
    public interface IMainNavigate {
       
        #region 事件

        /// <summary>
        /// 显示等待
        /// </summary>
        event Action<string> ShowLoading;

        /// <summary>
        /// 隐藏等待
        /// </summary>
        event HideLoadingHandle HideLoading;

        /// <summary>
        /// 接收消息事件
        /// </summary>
        event ReceviceMessageHandle ReceviceMessage;


        #endregion
       

        #region 属性

        /// <summary>
        /// 数量
        /// </summary>
        Int32 TenderCount {
            // Count shown for this navigation entry.
            get;
        }

        /// <summary>
        /// 导航挂接界面控件名称
        /// </summary>
        string PluginName {
            get;
            set;
        }

        /// <summary>
        /// 导航类型
        /// </summary>
        string Type {
            get;
        }

        /// <summary>
        /// Navigation entry, loaded from XML, that this plugin was created for.
        /// </summary>
        MainNavi NaviInfo {
            get;
            set;
        }

        /// <summary>
        /// 导航挂接界面控件
        /// </summary>
        Control MainControl {
            // Control placed in the main window's content area when this entry is selected.
            get;
        }

        #endregion
     

        #region 方法

        /// <summary>
        /// 初始化导航窗体
        /// </summary>
        void Init();

        /// <summary>
        /// 刷新导航窗体数据
        /// </summary>
        void RefreshData();

        /// <summary>
        /// 一些消息推送到当前的插件
        /// </summary>
        /// <param name="msg"></param>
        void SendMessage(BroadcastMsgForPM msg);

        #endregion
    }
}
