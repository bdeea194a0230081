using System.Windows.Forms;
using WELRITEC.AppFrame;
using WELRITEC.ProjectManagerV2Models;

namespace WELRITEC.PlatFormPlugin
{
    /// <summary>
    /// A module hands a message for the host to its page (the home page passes it on to
    /// ISmartPluginContainer.SendBroadcast).
    /// </summary>
    public delegate void ReceviceMessageHandle(BroadcastMsg msg);

    /// <summary>
    /// A module of the home page (024's modules, 047, 261, 264): the home page creates it by
    /// reflection from the ClassType and Path of a navigation entry (PluginsController.GetPlugin),
    /// shows its MainControl under the entry's tab and, when the tab is chosen, sends it
    /// SendMessage (Flags "homepage") and RefreshData.
    /// </summary>
    public interface IPlatFormPlugin
    {
        /// <summary>
        /// 插件名称（与导航配置的 PluginName 对应）
        /// </summary>
        string PluginName { get; }

        /// <summary>
        /// 插件是否忙
        /// </summary>
        bool IsBusy { get; }

        /// <summary>
        /// 插件与客户端框架交互时的导航信息
        /// </summary>
        ProjectDetailInfoNavi NaviInfo { get; set; }

        /// <summary>
        /// 插件显示的控件
        /// </summary>
        Control MainControl { get; set; }

        /// <summary>
        /// 插件发给宿主的消息
        /// </summary>
        event ReceviceMessageHandle ReceviceMessage;

        void Init<T>(T tenderProjectPacks);

        void RefreshData();

        void SendMessage(BroadcastMsg msg);
    }
}
