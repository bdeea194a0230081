using System;
using WELRITEC.ProjectManagerV2Models;
using System.Windows.Forms;

namespace WELRITEC.ProjectManager.Interface
{
    /// <summary>
    /// Handler for messages a navigation plugin raises toward the project manager.
    /// </summary>
    public delegate void ReceviceMessageHandle(BroadcastMsgForPM msg);
    public interface IMainNavigate
    {
        event ReceviceMessageHandle ReceviceMessage;

        /// <summary>
        /// 初始化界面
        /// </summary>
        void Init();

        /// <summary>
        /// 刷新界面数据
        /// </summary>
        void RefreshData();

        /// <summary>
        /// 项目节点数
        /// </summary>
        int TenderCount { get; }

        /// <summary>
        /// 向导航插件发送消息
        /// </summary>
        /// <param name="msg"></param>
        void SendMessage(BroadcastMsgForPM msg);

        /// <summary>
        /// 导航名称
        /// </summary>
        string PluginName { get; set; }

        /// <summary>
        /// 导航类型
        /// </summary>
        string Type { get; }

        /// <summary>
        /// 控件
        /// </summary>
        Control MainControl { get; }
    }
}
