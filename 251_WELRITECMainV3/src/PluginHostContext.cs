/*
 * Holds the state and notifications that the host shares with its plugins: login status, the
 * master account, a primary color, plugin lists read from SmartPluginLoader, and a small key/value
 * store. Plugins reach it through the static API instance, and the host raises its events (login,
 * plugin list, sub-menu, skin, broadcast) through the matching On* methods. It can also end the
 * bid-maker program, either by asking its window to close or by killing its process. The process
 * name it looks for comes from the file name of the first bid-maker plugin.
 */
using WELRITEC.AppFrame;
using WELRITEC.MainV3;
using WELRITEC.BaseModel.User;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
namespace WELRITEC.MainV3
{
    public class PluginHostContext : ISmartPluginContainer
    {

        #region public events

        public event EventHandler LoggedOn;
        /// <summary>
        /// Each On* raiser invokes its event only when at least one handler is subscribed, and
        /// passes this host as the sender.
        /// </summary>
        public void OnLoggedOn(EventArgs e)
        {
            if (LoggedOn != null)
            {
                LoggedOn(this, e);
            }
        }
        public event EventHandler LoggedOff;
        public void OnLoggedOff(EventArgs e)
        {
            if (LoggedOff != null)
            {
                LoggedOff(this, e);
            }
        }
        public event EventHandler PluginsChanged;
        public void OnPluginsChanged(EventArgs e)
        {
            if (PluginsChanged != null)
            {
                PluginsChanged(this, e);
            }
        }
        public event EventHandler PluginSubMenuChanged;
        public void OnPluginSubMenuChanged(EventArgs e)
        {
            if (PluginSubMenuChanged != null)
            {
                PluginSubMenuChanged(this, e);
            }
        }
        public event EventHandler SkinChange;
        public void OnSkinChange(EventArgs e)
        {
            if (SkinChange != null)
            {
                SkinChange(this, e);
            }
        }
        public event EventHandler LoginStatusChange;
        public void OnLoginStatusChange(EventArgs e)
        {
            if (LoginStatusChange != null)
            {
                LoginStatusChange(this, e);
            }
        }
        #endregion public events

        #region private fields

        /// <summary>
        /// Every accessor lowercases the key before using it, so "Foo" and "FOO" name the same
        /// entry. Stored values may be null.
        /// </summary>
        private Dictionary<string, object> cache = new Dictionary<string, object>();
        private UserInfo _accountInfo = null;
        /// <summary>
        /// Stays Unknown until someone assigns AccountStatus. This class never changes it on its
        /// own.
        /// </summary>
        private SmartPluginLoginStatus loggedStatus = SmartPluginLoginStatus.Unknown;
        private System.Drawing.Color _primaryColor;

        #endregion private fields

        #region ctor

        public PluginHostContext()
        {
        }

        #endregion ctor

        #region public Properties

        /// <summary>
        /// 竞价文件制作器实例集合
        /// </summary>
        public List<ISmartPlugin> BiddingMakerList
        {
            get
            {
                // Reads the loader's static list on every access, so changes made through
                // SmartPluginLoader show up here at once.
                return SmartPluginLoader.BiddingMakerPluginList;
            }
        }
        /// <summary>
        /// 投标文件制作器实例集合
        /// </summary>
        public List<ISmartPlugin> BidMakerList
        {
            get
            {
                return SmartPluginLoader.BidMakerPluginList;
            }
        }

        /// <summary>
        /// 报名器
        /// </summary>
        public List<ISmartPlugin> ApplyList
        {
            get { return SmartPluginLoader.ApplyPluginList; }
        }

        public SmartPluginLoginStatus AccountStatus
        {
            get
            {
                return loggedStatus;
            }
            set
            {
                loggedStatus = value;
            }
        }

        public UserInfo MasterAccountInfo
        {
            get { return _accountInfo; }
            set { _accountInfo = value; }
        }

        public Color PrimaryColor
        {
            get { return _primaryColor; }
            set { _primaryColor = value; }
        }
        #endregion public Properties

        #region public methods

        /// <summary>
        /// A shared instance in a static field. The constructor is public, and any other instance
        /// gets its own separate cache.
        /// </summary>
        public static PluginHostContext API = new PluginHostContext();

        /// <summary>
        /// Looks only at the first bid-maker plugin. "C:\\x\\Maker.exe" becomes the name "Maker",
        /// and every running process with that name is killed. Returns false if the list is empty
        /// or no process matches.
        /// </summary>
        public bool ExitBidMakerApp()
        {
            bool isClose = false;
            if (BidMakerList != null && BidMakerList.Count > 0)
            {
                ISmartPlugin iplugin = BidMakerList[0];
                string key = Path.GetFileNameWithoutExtension(iplugin.FileFullName);
                isClose = KillWinProcess(key);
            }
            return isClose;
        }

        /// <summary>
        /// Uses the same name lookup as ExitBidMakerApp, but sends a close request to each main
        /// window instead of killing the process. The program can still refuse or delay the
        /// request.
        /// </summary>
        public bool CloseBidMakerApp()
        {
            bool isClose = false;
            if (BidMakerList != null && BidMakerList.Count > 0)
            {
                ISmartPlugin iplugin = BidMakerList[0];
                string key = Path.GetFileNameWithoutExtension(iplugin.FileFullName);
                isClose = CloseWinProcess(key);
            }
            return isClose;
        }
        /// <summary>
        /// 关闭指定进程CloseMainWindow
        /// </summary>
        /// <param name="key">关键字</param>
        /// <returns>是否关闭成功</returns>
        private static bool CloseWinProcess(string key)
        { 
            bool isClose = false;
            // An empty array comes back when nothing matches, so the loop is skipped and the
            // method returns false.
            System.Diagnostics.Process[] Processes = System.Diagnostics.Process.GetProcessesByName(key);
            try
            {
                foreach (System.Diagnostics.Process process in Processes)
                {
                    if (!string.IsNullOrEmpty(key))
                    {
                        // CloseMainWindow sits to the left of ||, so it runs for every process
                        // even after an earlier one returned true. The result is true if any
                        // window accepted the request.
                        isClose = process.CloseMainWindow() || isClose;
                    } 
                }
            }
            finally
            {
                // Disposes every Process object, which releases its handle, even when a close or
                // kill call throws. The exception still propagates to the caller.
                foreach (System.Diagnostics.Process process in Processes)
                {
                    process.Dispose();
                }
            }
            return isClose;
        }

        /// <summary>
        /// 杀死指定进程
        /// </summary>
        /// <param name="key">关键字</param>
        /// <returns></returns>
        private static bool KillWinProcess(string key)
        {
            bool isClose = false;
            System.Diagnostics.Process[] Processes = System.Diagnostics.Process.GetProcessesByName(key);
            try
            {
                foreach (System.Diagnostics.Process process in Processes)
                {
                    if (!string.IsNullOrEmpty(key))
                    {
                        process.Kill();
                        // Set after each successful Kill. If Kill throws, the method exits through
                        // the finally block and returns nothing.
                        isClose = true;
                    }
                }
            }
            finally
            {
                foreach (System.Diagnostics.Process process in Processes)
                {
                    process.Dispose();
                }
            }
            return isClose;
        }
        public bool ContainsKey(string key)
        {
            // Calling ToLower on a null key throws NullReferenceException. The same holds for all
            // cache accessors.
            string k = key.ToLower();
            return cache.ContainsKey(k);
        }

        public bool Add(string key, object item)
        {
            bool isAdded = false;
            string k = key.ToLower();

            // An existing key is never overwritten and the method returns false. To replace a
            // value, call Remove first and then Add.
            if (!cache.ContainsKey(k))
            {
                cache.Add(k, item);
                isAdded = true;
            }
            return isAdded;
        }

        public object GetItem(string key)
        {
            string k = key.ToLower();
            if (!cache.ContainsKey(k))
                return null;

            object item = cache[k];
            return item;
        }

        public string GetString(string key)
        {
            string k = key.ToLower();
            // A missing key and a stored null both come back as "". Any other value is returned
            // through its ToString.
            if (!cache.ContainsKey(k))
                return "";

            object item = cache[k];
            if (item == null)
                item = "";

            return item.ToString();
        }

        public bool Remove(string key)
        {
            string k = key.ToLower();
            // Returns false when the lowercased key is not present.
            return cache.Remove(k);
        }

        public bool RefreshSubMenu(string key)
        {
            // The key argument is ignored. Any call raises PluginSubMenuChanged and returns true.
            OnPluginSubMenuChanged(new EventArgs());
            return true;
        }

        public bool AddPlugin(WELRITEC.AppFrame.ISmartPlugin pluginObjec)
        {
            if (pluginObjec == null)
            {
                throw new ArgumentNullException();
            }
            bool isAdded = false;
            // Appends without a duplicate check and does not raise PluginsChanged, unlike the
            // overload that takes an id.
            SmartPluginLoader.PluginList.Add(pluginObjec);
            isAdded = true;
            return isAdded;
        }

        public bool AddPlugin(string pluginId)
        {
            if (pluginId == null)
            {
                throw new ArgumentNullException();
            }
            bool isAdded = false;
            // The loader resolves the id, and whatever it returns is appended to PluginList before
            // PluginsChanged is raised.
            WELRITEC.AppFrame.ISmartPlugin plugin = SmartPluginLoader.GetPlugin(pluginId);
            SmartPluginLoader.PluginList.Add(plugin);
            isAdded = true;
            OnPluginsChanged(new EventArgs());
            return isAdded;
        }

        public bool IsExistPlugin(string pluginId)
        {
            if (pluginId == null)
            {
                throw new ArgumentNullException();
            }
            bool isHave = false;
            WELRITEC.AppFrame.ISmartPlugin plugin = SmartPluginLoader.GetPlugin(pluginId);
            // Walks PluginList and stops at the first type whose full name matches. An empty list
            // gives false.
            foreach (WELRITEC.AppFrame.ISmartPlugin ps in SmartPluginLoader.PluginList)
            {
                var type = ps.GetType();
                // Matches when the type part of the given id, e.g. "A.B.Plugin, A", equals a loaded
                // plugin's full type name.
                if (pluginId.Split(',')[0].Trim().Equals(type.FullName))
                {
                    isHave = true;
                    break;
                }
            }
            return isHave;
        }
        #endregion public methods

        #region Broadcast

        public event EventHandler<BroadcastEventArgs> BroadcaseEvent;
        public void OnBroadcased(BroadcastEventArgs e)
        {
            if (BroadcaseEvent != null)
            {
                // Unlike the other events, this one passes null as the sender, so handlers must
                // get everything they need from the BroadcastEventArgs.
                BroadcaseEvent(null, e);
            }
        }
        /// <summary>
        /// 主程序发送通知
        /// </summary>
        /// <param name="msg"></param>
        public void SendBroadcast(BroadcastMsg msg)
        {
            // Wraps the message in event arguments and raises BroadcaseEvent through OnBroadcased.
            // Nothing is sent when no handler is subscribed.
            BroadcastEventArgs args = new BroadcastEventArgs(msg);
            OnBroadcased(args);
        }
        #endregion Broadcast
    }
}
