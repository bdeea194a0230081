/*
 * Describes a standalone executable to a smart-plugin host, which reads fixed identity values (id,
 * name, intro, executable name, launch mode) and settable metadata (path, type, version, app id)
 * from this object. Mount is the only member that acts: it stores the host container in the shared
 * Consts.HostApp and logs the host's master account. UnMount and both Launch overloads do nothing.
 * The LoginStatusChangedByPlugin event keeps its handlers in one delegate field that is updated
 * without locks.
 */
using System;
using System.Collections.Generic;
using WELRITEC.AppFrame;
using System.Windows.Forms;
using WELRITEC.Membership;
using System.Drawing;
using System.IO;
using System.Threading;
using WELRITEC.BiddingTemplateMakerNew;
using WELRITEC.BiddingTemplateMaker.Views;
using Comm.Library;
namespace WELRITEC.BiddingTemplateMaker
{
    /// <summary>
    /// 招标范本文件智能客户端组件
    /// </summary>
    public class IBiddingTemplateMakerSmartPlugin : ISmartPlugin
    {

        /// <summary>
        /// Mount stores the host and logs only while this flag is false.
        /// </summary>
        private bool isLaunch = false;

        /// <summary>
        /// Backing fields for the settable metadata, each starting as an empty string;
        /// GetPluginPath, GetPluginVersion and GetPluginAppId return the same values as Path,
        /// Version and AppId.
        /// </summary>
        private string pluginName = string.Empty;
        private string path = string.Empty;
        private string type = string.Empty;
        private string version = string.Empty;
        private string appId = string.Empty;

        /// <summary>
        /// 为了实现ISmartPlugin的 LoginStatusChangedByPlugin事件
        /// </summary>
        private EventHandler m_data;

        #region ISmartPlugin 成员

        public SmartPluginLaunchMode LaunchMode
        {
            get
            {
                // Standalone-program mode matches FileFullName naming an executable and
                // MainControl returning null.
                return SmartPluginLaunchMode.StandAlone_Program;
            }
        }

        /// <summary>
        /// 为了内嵌该插件另外定义的属性
        /// </summary>
        public bool IsEmbed
        {
            get

            {
                return false; 
            }
        }

        public string FileFullName
        {
            get 
            {
                // A bare file name with no directory part.
                return "WELRITEC.BiddingTemplateMaker.exe";
            }
        }

        public string PluginName { get { return pluginName; } set { pluginName = value; } }

        public Control MainControl { get { return null; } }

        public bool Mount(ISmartPluginContainer host, IMemberShip membership)
        {
           //记录宿主程序账号到静态变量里
            if (!isLaunch)
            {
                // Assigned even when host is null, which clears any host stored earlier.
                Consts.HostApp = host;
                if (host != null && host.MasterAccountInfo != null)
                {
                    LogHelper.WriteLog("mountAccountInfo:" + host.MasterAccountInfo.LoginAccount);
                }
            }
            // Reports success in every case, including a null host.
            return true;
        }

        public bool UnMount()
        {
            return true;
        }

        public void Launch()
        {
           //标准独立exe程序启动,不执行此方法
        }

        public void Launch<T>(T t)
        {
           //标准独立exe程序启动,不执行此方法
        }

        /// <summary>
        /// The id joins the assembly name with a fixed GUID, so every call returns the same string.
        /// </summary>
        public string GetPluginId()
        {
            //每个插件的id都应该是不同的
            return "WELRITEC.BiddingTemplateMaker{2C7C5158-CE02-4333-838D-5B20365D7F1C}";
        }

        public string GetPluginName()
        {
            //给插件命名
            return "招标范本文件制作";
        }

        public System.Drawing.Image GetPluginIcon()
        {
            //返回插件的图标
            return null;
        }

        public string GetPluginPath()
        {
            return path;
        }

        public string GetPluginIntro()
        {
            return "招标文件范本制作工具";
        }

        public string GetPluginVersion()
        {
            return version;
        }

        public string GetPluginAppId()
        {
            return appId;
        }

        public string Path
        {
            get { return path; }
            set { path = value; }
        }

        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        public string Version
        {
            get { return version; }
            set { version = value; }
        }
        public string AppId
        {
            get { return appId; }
            set { appId = value; }
        }

        public void ReceiveBroadcast(BroadcastMsg msg)
        {
            //接受宿主应用程序的广播
        }

        #endregion

        #region ISmartPlugin 成员

        /// <summary>
        /// 为了实现ISmartPlugin的 LoginStatusChangedByPlugin事件
        /// </summary>
        public event EventHandler LoginStatusChangedByPlugin
        {
            add
            {
                // Lock-free add: read the current delegate, build the combined one, and publish it
                // with CompareExchange only if the field still holds what was read; otherwise
                // CompareExchange returns the newer delegate and the loop retries from it.
                // Example: with A stored and B added, eResult is A+B and the loop ends once the
                // field goes from A to A+B.
                EventHandler eOld = this.m_data;
                EventHandler eNew;
                do
                {
                    eNew = eOld;
                    EventHandler eResult = (EventHandler)Delegate.Combine(eNew, value);
                    eOld = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.m_data, eResult, eNew);
                } while (eOld != eNew);
            }
            remove
            {
                EventHandler eOld = this.m_data;
                EventHandler eNew;
                do
                {
                    eNew = eOld;
                    // Delegate.Remove returns its first argument unchanged when value is not in
                    // the list, so removing an absent handler writes back the same delegate and
                    // the loop ends on the first pass.
                    EventHandler eResult = (EventHandler)Delegate.Remove(eNew, value);
                    eOld = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.m_data, eResult, eNew);
                } while (eOld != eNew);
            }
        }

        #endregion
    }
}
