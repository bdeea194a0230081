using System;
using WELRITEC.Membership;
using System.Windows.Forms;
using System.Drawing;

namespace WELRITEC.AppFrame
{
    /// <summary>
    /// Contract a host-loaded plugin implements; the host mounts it with a container and
    /// membership, and later unmounts it through the same instance.
    /// </summary>
    public interface ISmartPlugin
    {
        /// <summary>
        /// 插件注入方式
        /// </summary>
        SmartPluginLaunchMode LaunchMode { get; }

        /// <summary>
        /// 是不是嵌入插件
        /// </summary>
        bool IsEmbed { get; }

        /// <summary>
        /// 获取交易项目所在文件名
        /// </summary>
        string FileFullName { get; }

        /// <summary>
        /// 项目名称
        /// </summary>
        string PluginName { get; set; }

        /// <summary>
        /// 项目ID
        /// </summary>
        string AppId { get; set; }

        /// <summary>
        /// 系统版本信息
        /// </summary>
        string Version { get; set; }

        /// <summary>
        /// 类型说明
        /// </summary>
        string Type { get; set; }

        /// <summary>
        /// 插件加载路径
        /// </summary>
        string Path { get; set; }

        /// <summary>
        /// 插件窗体
        /// </summary>
        Control MainControl { get; }

        /// <summary>
        /// 加载插件
        /// </summary>
        /// <param name="host"></param>
        /// <param name="membership"></param>
        /// <returns></returns>
        bool Mount(ISmartPluginContainer host, IMemberShip membership);

        /// <summary>
        /// 卸载
        /// </summary>
        /// <returns></returns>
        bool UnMount();

        /// <summary>
        /// 加载启动
        /// </summary>
        void Launch();
        /// <summary>
        /// Generic overload lets the host pass launch arguments of any type; the shown contract
        /// sets no rule on which overload the host calls.
        /// </summary>
        void Launch<T>(T args);

        //显示
        string GetPluginName();             //PluginName
        /// <summary>
        /// Display getters for the host; the trailing comments name the value each one reports,
        /// such as Version for GetPluginVersion.
        /// </summary>
        string GetPluginVersion();          //Version
        string GetPluginPath();             //Path
        Image GetPluginIcon();              //Icon
        string GetPluginIntro();            //Intro

        /// <summary>
        /// 接受广播
        /// </summary>
        /// <param name="msg"></param>
        void ReceiveBroadcast(BroadcastMsg msg);

        /// <summary>
        /// 帐户状态恢复的时候，如果插件有自己的登录界面，需要用插件指示登录状态变化
        /// </summary>
        event EventHandler LoginStatusChangedByPlugin;
    }
}
