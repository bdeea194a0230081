using System;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.AppFrame;
using WELRITEC.MessageCenter.Common;
using WELRITEC.Membership;

namespace WELRITEC.MessageCenter
{
    /// <summary>
    /// 消息中心插件（utils/Plugins.xml 中 appId 为 welritec_xxzhx）：主界面挂载它，点击消息图标时
    /// 把消息中心窗口嵌入主界面。
    /// </summary>
    public class ISmartPluginMessageCenter : ISmartPlugin
    {
        private FrmMain _frmMain;

        public string AppId { get; set; }

        public string PluginName { get; set; }

        public string Version { get; set; }

        public string Type { get; set; }

        public string Path { get; set; }

        public SmartPluginLaunchMode LaunchMode
        {
            get { return SmartPluginLaunchMode.LMEmbedControl; }
        }

        public bool IsEmbed
        {
            get { return true; }
        }

        public string FileFullName
        {
            get { return "WELRITEC.MessageCenter.dll"; }
        }

        /// <summary>
        /// The window is made on first use and kept, embedded without border.
        /// </summary>
        public Control MainControl
        {
            get
            {
                if (_frmMain == null || _frmMain.IsDisposed)
                {
                    _frmMain = new FrmMain();
                }
                return _frmMain;
            }
        }

        public event EventHandler LoginStatusChangedByPlugin;

        public bool Mount(ISmartPluginContainer host, IMemberShip membership)
        {
            Consts.HostApp = host;
            Consts.MembershipApp = membership;
            return true;
        }

        public bool UnMount()
        {
            return true;
        }

        /// <summary>
        /// 显示消息中心：第一次进入时加载消息
        /// </summary>
        public void Launch()
        {
            (MainControl as FrmMain).Init(false);
        }

        public void Launch<T>(T args)
        {
            Launch();
        }

        public string GetPluginName()
        {
            return Consts.PluginName;
        }

        public string GetPluginVersion()
        {
            return Version;
        }

        public string GetPluginPath()
        {
            return Path;
        }

        public Image GetPluginIcon()
        {
            return MessageTypeOperating.GetMessageTypeImage(EnumMessageType.All, false);
        }

        public string GetPluginIntro()
        {
            return Consts.PluginName;
        }

        /// <summary>
        /// 跳转到消息中心（jump）时、已打开的消息中心在登录后（action_loggedOn）回到全部消息的第一页重新加载
        /// </summary>
        public void ReceiveBroadcast(BroadcastMsg msg)
        {
            if (msg.Action == "jump")
            {
                (MainControl as FrmMain).Init(true);
            }
            else if (msg.Action == "action_loggedOn" && _frmMain != null && !_frmMain.IsDisposed)
            {
                _frmMain.Init(true);
            }
        }
    }
}
