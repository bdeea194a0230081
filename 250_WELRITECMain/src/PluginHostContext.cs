/*
 * Holds the state that the host shares with its plugins: login, plugin, sub-menu and skin events,
 * a case-insensitive object cache, the current account, login status and primary color, and access
 * to the plugin lists kept by SmartPluginLoader. The On* methods raise their event for any
 * subscribers. Plugin membership and broadcasts work on SmartPluginLoader.PluginList, or go out
 * through BroadcaseEvent when a message has no addressee. A shared instance is exposed through the
 * static API field. The constructor sets nothing, so every value starts at its default until
 * assigned.
 */
using System;
using System.Collections.Generic;
using WELRITEC.AppFrame;
using System.Drawing;
using WELRITEC.BaseModel.User;

namespace WELRITEC.Main
{
    /// <summary>
    /// 插件执行环境上下文类，用来共享跨插件资源，比如事件总线、缓存etc
    /// </summary>
    public class PluginHostContext : ISmartPluginContainer
    {
        public event EventHandler LoggedOn;
        /// <summary>
        /// Each On* method checks for subscribers first, so raising an event that nobody subscribed
        /// to does nothing instead of throwing.
        /// </summary>
        public void OnLoggedOn(EventArgs e)
        {
            if (LoggedOn != null)
                LoggedOn(this, e);
        }

        public event EventHandler LoggedOff;
        public void OnLoggedOff(EventArgs e)
        {
            if (LoggedOff != null)
                LoggedOff(this, e);
        }

        public event EventHandler PluginsChanged;
        public void OnPluginsChanged(EventArgs e)
        {
            if (PluginsChanged != null)
                PluginsChanged(this, e);
        }

        public event EventHandler PluginSubMenuChanged;
        public void OnPluginSubMenuChanged(EventArgs e)
        {
            if (PluginSubMenuChanged != null)
                PluginSubMenuChanged(this, e);
        }

        public event EventHandler SkinChange;
        public void OnSkinChange(EventArgs e)
        {
            if (SkinChange != null)
                SkinChange(this, e);
        }

        public event EventHandler LoginStatusChange;
        public void OnLoginStatusChange(EventArgs e)
        {
            if (LoginStatusChange != null)
                LoginStatusChange(this, e);
        }

        /// <summary>
        /// These properties read SmartPluginLoader's static members, so every PluginHostContext
        /// instance reports the same lists.
        /// </summary>
        public List<ISmartPlugin> BiddingMakerList
        {
            get
            {
                return SmartPluginLoader.BiddingMakerPluginList;
            }
        }

        public List<ISmartPlugin> BidMakerList
        {
            get
            {
                return SmartPluginLoader.BidMakerPluginList;
            }
        }

        public List<ISmartPlugin> ApplyList
        {
            get
            {
                return SmartPluginLoader.ApplyPluginList;
            }
        }

        /// <summary>
        /// Starts at the type's default value until the host assigns AccountStatus.
        /// </summary>
        private SmartPluginLoginStatus loggedStatus = default(SmartPluginLoginStatus);

        public SmartPluginLoginStatus AccountStatus
        {
            get { return loggedStatus; }
            set { loggedStatus = value; }
        }


       private UserInfo _accountInfo=null;

        /// <summary>
        /// 主账户信息
        /// </summary>
        public UserInfo MasterAccountInfo
        {
            get { return _accountInfo; }
            set { _accountInfo = value; }
        }
        private Color _primaryColor;
        public Color PrimaryColor
        {
            get { return _primaryColor; }
            set { _primaryColor = value; }
        }

        public PluginHostContext()
        { }


        /// <summary>
        /// Only the first BidMaker plugin is used. Its file name without the extension becomes the
        /// process name, e.g. "C:\apps\Maker.exe" gives "Maker". The result is false when the list
        /// is null or empty.
        /// </summary>
        public bool ExitBidMakerApp()
        {
            bool isSucc = false;
            if (BidMakerList != null && BidMakerList.Count > 0)
            {
                var app = BidMakerList[0];
                var appName = System.IO.Path.GetFileNameWithoutExtension(app.FileFullName);
                isSucc = KillWinProcess(appName);                
            }
            return isSucc;
        }

        /// <summary>
        /// Builds the process name the same way as ExitBidMakerApp, but asks the process to close
        /// its main window instead of killing it, so the application may still prompt or refuse.
        /// </summary>
        public bool CloseBidMakerApp()
        {
            bool isSucc = false;
            if (BidMakerList != null && BidMakerList.Count > 0)
            {
                var app = BidMakerList[0];
                var appName = System.IO.Path.GetFileNameWithoutExtension(app.FileFullName);
                isSucc = CloseWinProcess(appName);
            }
            return isSucc;
        }

        /// <summary>
        /// 关闭进程
        /// </summary>
        static bool CloseWinProcess(string key)
        {
            bool isSucc = false;
            // Every process with that name gets a close request and is disposed by the using
            // block. The returned value is only the last process's CloseMainWindow result, and it
            // is false when no process matches.
            var ps = System.Diagnostics.Process.GetProcessesByName(key);
            foreach (var p in ps)
            using (p)
            {
                if (!string.IsNullOrEmpty(key))
                {
                    isSucc = p.CloseMainWindow();
                }
            }
            return isSucc;
        }

        /// <summary>
        /// 杀死进程
        /// </summary>
        static bool KillWinProcess(string key)
        {
            bool isSucc = false;
            // Returns true once any matching process has been killed, and false when no process
            // has that name.
            var ps = System.Diagnostics.Process.GetProcessesByName(key);
            foreach (var p in ps)
            using (p)
            {
                if (!string.IsNullOrEmpty(key))
                {
                    p.Kill();
                    isSucc = true;
                }
            }
            return isSucc;
        }

        /// <summary>
        /// Every accessor lowercases the key with ToLower, so "UserId" and "userid" address the
        /// same entry. A null key throws a NullReferenceException at ToLower.
        /// </summary>
        private Dictionary<string, object> cache = new Dictionary<string, object>();

        public bool ContainsKey(string key)
        {
            string key1 = key.ToLower();
            return cache.ContainsKey(key1);
        }

        /// <summary>
        /// Never overwrites: when the key already exists, it keeps the old value and returns false.
        /// </summary>
        public bool Add(string key, object item)
        {
            bool flag = false;
            string key1 = key.ToLower();
            if (!cache.ContainsKey(key1))
            {
                cache.Add(key1, item);
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// Returns null both for a missing key and for a stored null, so ContainsKey is needed to
        /// tell these apart.
        /// </summary>
        public object GetItem(string key)
        {
            string key1 = key.ToLower();
            if (!cache.ContainsKey(key1)) return null;
            object item = cache[key1];
            return item;
        }

        /// <summary>
        /// A missing key and a stored null both become an empty string. Otherwise it returns the
        /// stored object's ToString.
        /// </summary>
        public string GetString(string key)
        {
            string key1 = key.ToLower();
            if (!cache.ContainsKey(key1)) return "";
            object item = cache[key1];
            if (item == null) item = "";
            return item.ToString();
        }

        public bool Remove(string key)
        {
            string key1 = key.ToLower();
            return cache.Remove(key1);
        }

        /// <summary>
        /// Raises PluginSubMenuChanged and always reports true.
        /// </summary>
        public bool RefreshSubMenu(string key)
        {
            OnPluginSubMenuChanged(new EventArgs());
            return true;
        }


        /// <summary>
        /// Appends to SmartPluginLoader.PluginList without a duplicate check. Unlike the string
        /// overload, it does not raise PluginsChanged. A null argument throws, and otherwise it
        /// always returns true.
        /// </summary>
        public bool AddPlugin(ISmartPlugin pluginObjec)
        {
            if (pluginObjec == null)
            {
                throw new ArgumentNullException();
            }
            bool flag = false;
            SmartPluginLoader.PluginList.Add(pluginObjec);
            flag = true;
            return flag;
        }


        public bool AddPlugin(string pluginId)
        {
            if (pluginId == null)
            {
                throw new ArgumentNullException();
            }
            bool flag = false;
            // Resolves the id through SmartPluginLoader.GetPlugin, appends whatever that returns,
            // then notifies PluginsChanged subscribers.
            ISmartPlugin plugin = SmartPluginLoader.GetPlugin(pluginId);
            SmartPluginLoader.PluginList.Add(plugin);
            flag = true;
            OnPluginsChanged(new EventArgs());
            return flag;
        }

        public bool IsExistPlugin(string pluginId)
        {
            if (pluginId == null)
            {
                throw new ArgumentNullException();
            }
            bool flag = false;
            ISmartPlugin plugin = SmartPluginLoader.GetPlugin(pluginId);
            // Checks each loaded plugin in turn and stops at the first match.
            foreach (ISmartPlugin plugin1 in SmartPluginLoader.PluginList)
            {
                Type type = plugin1.GetType();
                // A plugin counts as present when its type's full name equals the type part of
                // pluginId, e.g. "A.B.Plugin, A".
                if (pluginId.Split(',')[0].Trim().Equals(type.FullName))
                {
                    flag = true;
                    break;
                }
            }
            return flag;
        }

        public event System.EventHandler<BroadcastEventArgs> BroadcaseEvent;

        public void OnBroadcased(BroadcastEventArgs e)
        {
            // The sender passed is null, while the other events pass this context.
            if (BroadcaseEvent != null)
                BroadcaseEvent(null, e);
        }

        /// <summary>
        /// An AccepterName of "all", in any case and with surrounding spaces ignored, reaches every
        /// plugin in PluginList. Any other non-blank name reaches only the first plugin with a
        /// matching AppId. A null or blank name goes to BroadcaseEvent subscribers instead.
        /// </summary>
        public void SendBroadcast(BroadcastMsg msg)
        {
            if (msg.AccepterName != null && !msg.AccepterName.Trim().Equals(string.Empty))
            {
                if (msg.AccepterName.ToLower().Trim().Equals("all"))
                {
                    foreach (ISmartPlugin plugin in SmartPluginLoader.PluginList)
                    {
                        plugin.ReceiveBroadcast(msg);
                    }
                }
                else
                {
                    foreach (ISmartPlugin plugin in SmartPluginLoader.PluginList)
                    {
                        // This comparison trims the name but keeps case, while "all" above is
                        // matched after ToLower.
                        if (msg.AccepterName.Trim().Equals(plugin.AppId))
                        {
                            plugin.ReceiveBroadcast(msg);
                            break;
                        }
                    }
                }
            }
            else
            {
                BroadcastEventArgs e = new BroadcastEventArgs(msg);
                this.OnBroadcased(e);
            }
        }


        /// <summary>
        /// Shared instance, created when the class is first used.
        /// </summary>
        public static PluginHostContext API = new PluginHostContext();
    }
}
