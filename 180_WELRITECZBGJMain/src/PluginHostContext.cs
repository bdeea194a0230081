/*
 * Acts as the host object that plugins talk to, exposed through the static API instance. It keeps
 * a string-keyed store of shared values whose keys are lowercased, so lookups ignore case. It also
 * holds the login status, master account and primary colour, and raises host events such as login,
 * logoff, plugin and sub-menu changes, skin and login-status changes through its On methods.
 * Plugin lists and lookup are delegated to SmartPluginLoader, whose PluginList is the set that
 * registration, existence checks and broadcasts all work on. The bid-maker helpers take a process
 * name from the first bid-maker plugin's file and then close or kill every process with that name.
 */
namespace WELRITEC.ZBGJMain
{
    using WELRITEC.AppFrame;
    using WELRITEC.BaseModel.User;
    using WELRITEC.Membership;
    using Comm.Library;
    using WELRITEC.ZBGJMain.Common.Consts;
    using System; 
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;

    /// <summary>
    /// 插件宿主上下文
    /// </summary>
    public class PluginHostContext : ISmartPluginContainer
    {
        /// <summary>
        /// 用户通用数据存储对象
        /// </summary>
        private Dictionary<string, object> cache = new Dictionary<string, object>();

        /// <summary>
        /// Created when the type is first used and shared by its callers; the implicit public
        /// constructor still allows other instances, each with its own cache and event subscribers.
        /// </summary>
        public static PluginHostContext API = new PluginHostContext();

        /// <summary>
        /// 账户信息实体
        /// </summary>
        private UserInfo _accountInfo = null;
        /// <summary>
        /// Starts as Offline until a caller sets AccountStatus.
        /// </summary>
        private SmartPluginLoginStatus loggedStatus = SmartPluginLoginStatus.Offline;
        private Color _primaryColor;

        /// <summary>
        /// 登录通知事件
        /// </summary>
        public event EventHandler LoggedOn;

        /// <summary>
        /// Raises LoggedOn synchronously on the calling thread and does nothing when there are no
        /// subscribers; the other On methods below follow the same pattern.
        /// </summary>
        public void OnLoggedOn(EventArgs e)
        {
            if (LoggedOn != null)
                LoggedOn(this, e);
        }

        /// <summary>
        /// 取消登录通知事件
        /// </summary>
        public event EventHandler LoggedOff;

        public void OnLoggedOff(EventArgs e)
        {
            if (LoggedOff != null)
                LoggedOff(this, e);
        }

        /// <summary>
        /// 插件变更事件
        /// </summary>
        public event EventHandler PluginsChanged;

        public void OnPluginsChanged(EventArgs e)
        {
            if (PluginsChanged != null)
                PluginsChanged(this, e);
        }

        /// <summary>
        /// 二级菜单变化事件
        /// </summary>
        public event EventHandler PluginSubMenuChanged;

        public void OnPluginSubMenuChanged(EventArgs e)
        {
            if (PluginSubMenuChanged != null)
                PluginSubMenuChanged(this, e);
        }

        /// <summary>
        /// 皮肤改变事件
        /// </summary>
        public event EventHandler SkinChange;

        public void OnSkinChange(EventArgs e)
        {
            if (SkinChange != null)
                SkinChange(this, e);
        }

        /// <summary>
        /// 账户登录状态变更事件
        /// </summary>
        public event EventHandler LoginStatusChange;

        public void OnLoginStatusChange(EventArgs e)
        {
            if (LoginStatusChange != null)
                LoginStatusChange(this, e);
        }

        #region 外部属性
        /// <summary>
        /// 取得招标文件制作插件列表
        /// </summary>
        public List<ISmartPlugin> BiddingMakerList
        {
            get { return SmartPluginLoader.BiddingMakerPluginList; }
        }

        /// <summary>
        /// 取得投标文件制作插件列表
        /// </summary>
        public List<ISmartPlugin> BidMakerList
        {
            get { return SmartPluginLoader.BidMakerPluginList; }
        }

        /// <summary>
        /// 取得报名插件列表
        /// </summary>
        public List<ISmartPlugin> ApplyList
        {
            get { return SmartPluginLoader.ApplyPluginList; }
        }

        /// <summary>
        /// 当前账户登录状态
        /// </summary>
        public SmartPluginLoginStatus AccountStatus
        {
            get { return this.loggedStatus; }
            set { this.loggedStatus = value; }
        }

        /// <summary>
        /// 主账户实体
        /// </summary>
        public UserInfo MasterAccountInfo
        {
            get { return this._accountInfo; }
            set { this._accountInfo = value; }
        }

        public Color PrimaryColor
        {
            get { return this._primaryColor; }
            set { this._primaryColor = value; }
        }
        #endregion

        #region 外部方法
        /// <summary>
        /// 结束标书制作程序进程
        /// </summary>
        public bool ExitBidMakerApp()
        {
            bool isSucceed = false;
            // Only the first bid-maker plugin is used; with a null or empty list nothing is
            // touched and false is returned.
            if (this.BidMakerList != null && this.BidMakerList.Count > 0)
            {
                ISmartPlugin biddingEntry = this.BidMakerList[0];
                // 取得程序进程名称
                string pName = Path.GetFileNameWithoutExtension(biddingEntry.FileFullName);
                // Kills the process outright, unlike CloseBidMakerApp, which asks it to close its
                // main window.
                isSucceed = KillWinProcess(pName);
            }
            return isSucceed;
        }

        /// <summary>
        /// 关闭标书制作程序
        /// </summary>
        public bool CloseBidMakerApp()
        {
            bool isSucceed = false;
            if (this.BidMakerList != null && this.BidMakerList.Count > 0)
            {
                ISmartPlugin biddingEntry = this.BidMakerList[0];
                // 取得程序进程名称
                string pName = Path.GetFileNameWithoutExtension(biddingEntry.FileFullName);
                isSucceed = CloseWinProcess(pName);
            }
            return isSucceed;
        }

        /// <summary>
        /// 关闭程序
        /// </summary>
        /// <param name="key"></param>
        private static bool CloseWinProcess(string key)
        {
            bool isSucceed = false;
            // GetProcessesByName takes the bare name, e.g. a FileFullName ending in BidMaker.exe
            // gives BidMaker; every match is handled, and the using block disposes each Process
            // object.
            Process[] objProcesses = System.Diagnostics.Process.GetProcessesByName(key);
            foreach (Process pProcess in objProcesses)
            using (pProcess)
            {
                if (!string.IsNullOrEmpty(key))
                {
                    // CloseMainWindow only posts a close request and returns true when it could be
                    // sent. Because each iteration overwrites isSucceed, the method reports the
                    // outcome for the last process enumerated, or false when none was found.
                    isSucceed = pProcess.CloseMainWindow();
                }
            }

            return isSucceed;
        }

        /// <summary>
        /// 杀死程序进程
        /// </summary>
        /// <param name="key"></param>
        private static bool KillWinProcess(string key)
        {
            bool isSucceed = false;
            Process[] objProcesses = System.Diagnostics.Process.GetProcessesByName(key);
            foreach (Process pProcess in objProcesses)
            using (pProcess)
            {
                if (!string.IsNullOrEmpty(key))
                {
                    // Kill ends the process without letting it save, and any exception it throws
                    // reaches the caller; isSucceed becomes true once a process is killed.
                    pProcess.Kill();
                    isSucceed = true;
                }
            }

            return isSucceed;
        }
        #endregion

        #region 方法
        public bool ContainsKey(string key)
        {
            // Keys are lowercased on every read and write, so "UserName" and "username" name the
            // same entry; a null key throws at ToLower.
            string realKey = key.ToLower();

            return this.cache.ContainsKey(realKey);
        }

        /// <summary>
        /// 添加键值对
        /// </summary>
        /// <param name="key">键</param>
        /// <param name="item">值</param>
        public bool Add(string key, object item)
        {
            bool isSucceed = false;
            string realKey = key.ToLower();
            // Duplicate keys are rejected rather than overwritten: a second Add with the same key
            // returns false and keeps the first value.
            if (!this.cache.ContainsKey(realKey))
            {
                this.cache.Add(realKey, item);
                isSucceed = true;
            }

            return isSucceed;
        }

        /// <summary>
        /// 获取键值
        /// </summary>
        /// <param name="key"></param>
        public object GetItem(string key)
        {
            string realKey = key.ToLower();

            // A missing key and a key stored with a null value both give null here.
            if (!this.cache.ContainsKey(realKey))
                return null;
            else
            {
                object value = this.cache[realKey];

                return value;
            }
        }

        /// <summary>
        /// 获取String键值
        /// </summary>
        /// <param name="key"></param>
        public string GetString(string key)
        {
            string realKey = key.ToLower();

            // Returns an empty string for a missing key or a null value; any other value goes
            // through its ToString, e.g. a stored int 5 gives "5".
            if (!this.cache.ContainsKey(realKey))
                return "";
            else
            {
                object value = this.cache[realKey];
                if (value == null)
                    value = "";
                return value.ToString();
            }
        }

        /// <summary>
        /// 删除键
        /// </summary>
        /// <param name="key">键</param>
        public bool Remove(string key)
        {
            string realKey = key.ToLower();
            // Returns false when the lowercased key was not present.
            return this.cache.Remove(realKey);
        }

        /// <summary>
        /// 刷新插件二级菜单
        /// </summary>
        /// <param name="key">插件Type完整名称</param>
        public bool RefreshSubMenu(string key)
        {
            // Raises PluginSubMenuChanged and then returns true.
            this.OnPluginSubMenuChanged(new EventArgs());
            return true;
        }
        #endregion

        #region ISmartPluginContainer成员

        /// <summary>
        /// 添加插件
        /// </summary>
        /// <param name="pluginObjec">插件程序入口</param>
        public bool AddPlugin(ISmartPlugin pluginObjec)
        {

            // Rejects null, then appends the plugin even if it is already in PluginList; unlike
            // the string overload, this overload raises no PluginsChanged event.
            if (pluginObjec == null)
            {
                throw new ArgumentNullException();
            }
            bool isSucceed = false;
            SmartPluginLoader.PluginList.Add(pluginObjec);
            isSucceed = true;
            return isSucceed;

        }

        /// <summary>
        /// 添加插件
        /// </summary>
        /// <param name="pluginId">插件程序集ID</param>
        public bool AddPlugin(string pluginId)
        {
            if (pluginId == null)
            {
                throw new ArgumentNullException();
            }
            bool isSucceed = false;
            // The loader resolves the id to a plugin entry, which is appended to PluginList before
            // subscribers are notified through PluginsChanged.
            ISmartPlugin entry = SmartPluginLoader.GetPlugin(pluginId);

            SmartPluginLoader.PluginList.Add(entry);
            isSucceed = true;
            this.OnPluginsChanged(new EventArgs());
            return isSucceed;
        }

        /// <summary>
        /// 判断插件是否存在
        /// </summary>
        /// <param name="pluginId">插件程序集ID</param>
        public bool IsExistPlugin(string pluginId)
        {
            if (pluginId == null)
            {
                throw new ArgumentNullException();
            }
            bool isSucceed = false;
            ISmartPlugin entry = SmartPluginLoader.GetPlugin(pluginId);
            // Stops at the first loaded plugin whose type matches and returns false when none
            // does.
            foreach (ISmartPlugin item in SmartPluginLoader.PluginList)
            {
                Type c = item.GetType();
                // The type part of the pluginId is compared: a pluginId such as "A.B.Plugin, A" matches a loaded
                // plugin of type A.B.Plugin.
                if (pluginId.Split(',')[0].Trim().Equals(c.FullName))
                {
                    isSucceed = true;
                    break;
                }
            }
            return isSucceed;
        }

        /// <summary>
        /// 发送全局广播时触发此事件
        /// </summary>
        public event EventHandler<BroadcastEventArgs> BroadcaseEvent;

        /// <summary>
        /// Raises BroadcaseEvent with a null sender, so handlers must take everything they need
        /// from the event args.
        /// </summary>
        public void OnBroadcased(BroadcastEventArgs e)
        {
            if (this.BroadcaseEvent != null)
                this.BroadcaseEvent(null, e);
        }

        public void SendBroadcast(BroadcastMsg msg)
        {
            // A missing or blank AccepterName means the message is meant for the host, so it goes
            // out through BroadcaseEvent as a BroadcastEventArgs instead of to plugins.
            if (msg.AccepterName != null && !msg.AccepterName.Trim().Equals(string.Empty))
            {
                // "all" is matched after trimming and lowercasing, so " ALL " also reaches every
                // loaded plugin.
                if (msg.AccepterName.ToLower().Trim().Equals("all"))
                {
                    foreach (ISmartPlugin item in SmartPluginLoader.PluginList)
                    {
                        item.ReceiveBroadcast(msg);
                    }
                }
                else
                {
                    foreach (ISmartPlugin item in SmartPluginLoader.PluginList)
                    {
                        // Any other name must equal a plugin's AppId exactly, case-sensitive, with
                        // only the name trimmed; only the first matching plugin receives the
                        // message.
                        if (msg.AccepterName.Trim().Equals(item.AppId))
                        {
                            item.ReceiveBroadcast(msg);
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

        #endregion
    }
}
