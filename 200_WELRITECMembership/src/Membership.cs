/*
 * Keeps the login state of the process in static fields and exposes it through an instance that
 * implements IMemberShip. One lazily created IUserService performs the logins. Its AfterLogin and
 * AfterLogout events copy its current account into the static UserInfo, which also sets
 * Application.UserName. Accounts logged in through the login window are cached per URL host in two
 * dictionaries: one is a lookup that lets repeat calls skip the window, the other keeps accounts
 * for later operations. Because all state is static, every Membership instance, including the one
 * from GetIMemberShip, sees the same accounts, and CancelLoginAccount empties both caches.
 */
using System;
using System.Collections.Generic;
using WELRITEC.BaseModel.User;
using WELRITEC.UserService;
using WELRITEC.BaseLibrary;
using CA.Interface;
using WELRITEC.BaseModel;

namespace WELRITEC.Membership
{
    /// <summary>
    /// 成员管理
    /// </summary>
    public class Membership : IMemberShip
    {
        /// <summary>
        /// Logs in through the provider without the window; the error text filled in through err is
        /// dropped, so callers only learn success or failure.
        /// </summary>
        public bool NoFormLogin(string userName, string password)
        {
            string err = "";
            return MembershipProvider.Login(userName, password, true, true, ref err);
        }

        /// <summary>
        /// Reads and writes the static UserInfo, which holds whatever the last provider event or
        /// setter stored, not necessarily the provider's current account; setting it also updates
        /// Application.UserName.
        /// </summary>
        public UserInfo MembershipAccountInfo
        {
            get
            {
                return UserInfo;
            }
            set
            {
                UserInfo = value;
            }
        }

        /// <summary>
        /// 取已登录账户信息，如果未登录，则先进行登录
        /// </summary>
        public UserInfo GetLoginedAccountInfoAutoLoginByWin(string loginUrl, string loginHint, LoginMode loginMode)
        {
            // Unless ControlIsPress returns true, a cached account for the URL's host is returned
            // without showing the window; when it returns true the cache is bypassed and the
            // window path runs. A null or relative URL makes new Uri throw.
            if (!Comm.Library.SystemUtils.Keyboard.ControlIsPress())
            {
                Uri uri = new Uri(loginUrl);
                if (HasLoginedAccountInfo(uri.Host))
                {
                    return _loginAccountInfos[uri.Host];
                }
            }
            if (LoginByUrlWithWin(loginUrl, loginHint, loginMode))
            {
                // On success the provider's current account is returned, which LoginByUrlWithWin
                // has also cached under the host when its flag stayed true.
                return _membershipProvider.LoginAccount;
            }
            return null;
        }

        public UserInfo LoginDefaultSaveAccount(string loginUrl, string loginHint, LoginMode loginMode)
        {
            // With no URL, both the URL and the hint come from configuration, so a caller's hint
            // is kept only when it also passes a URL.
            if (string.IsNullOrEmpty(loginUrl))
            {
                loginUrl = SettingConfig.SystemConfigManager().GetLoginServiceUrl();
                loginHint = string.Format("登录[{0}]", SettingConfig.SystemConfigManager().GetAppSettingsServiceName());
            }
            if (LoginDefaultSaveByUrlWithWin(loginUrl, loginHint, loginMode))
            {
                return _membershipProvider.LoginAccount;
            }
            return null;
        }
        public UserInfo LoginDefaultSaveAccount(string serverName, string loginUrl, string loginHint, LoginMode loginMode)
        {
            // Only the URL falls back to configuration here; the hint is rebuilt below in every
            // case.
            if (string.IsNullOrEmpty(loginUrl))
            {
                loginUrl = SettingConfig.SystemConfigManager().GetLoginServiceUrl();
                
            }
            // The hint is built from configuration and then replaced by the server-name text, so
            // the final window text always names serverName and the caller's loginHint is ignored.
            loginHint = string.Format("登录[{0}]", SettingConfig.SystemConfigManager().GetAppSettingsServiceName());
            loginHint = string.Format("登录到[{0}]服务器", serverName);
            if (LoginDefaultSaveByUrlWithWin(loginUrl, loginHint, loginMode))
            {
                return _membershipProvider.LoginAccount;
            }
            return null;
        }
     

        /// <summary>
        /// 账户信息
        /// </summary>
        public UserInfo LoginAccount
        {
            get
            {
                // Goes straight to the provider, creating it on first use, rather than to the
                // static UserInfo copy.
                return MembershipProvider.LoginAccount;
            }
            set
            {
                MembershipProvider.LoginAccount = value;
            }
        }

        public LoginInfo LoginDetails
        {
            get
            {
                // Forwards to the provider, creating it on first use.
                return MembershipProvider.LoginDetails;
            }
            set
            {
                MembershipProvider.LoginDetails = value;
            }
        }

        #region 当前账户信息

        /// <summary>
        /// 当前账户信息
        /// </summary>
        private static UserInfo UserInfo
        {
            get
            {
                return _userInfo;
            }
            set
            {
                _userInfo = value;
                // A null account clears Application.UserName to an empty string instead of leaving
                // the previous name.
                if (_userInfo != null)
                {
                    BaseLibrary.Application.UserName = _userInfo.LoginAccount;
                }
                else
                {
                    Application.UserName = "";
                }
            }
        }

        #endregion

        #region 多账户信息

        /// <summary>
        /// 检查登录地址，是否已经登录了
        /// </summary>
        private static UserInfo HasLogin(string host)
        {
            // Returns null when the host has no cached account; a null host would make ContainsKey
            // throw.
            if (_loginAccountInfos.ContainsKey(host))
            {
                return _loginAccountInfos[host];
            }
            return null;
        }
        /// <summary>
        /// 取消身份信息
        /// </summary>
        public static bool CancelLoginAccount()
        {
            try
            {
                // Clears both host caches but leaves the provider's LoginAccount and the static
                // UserInfo as they are, so LoginAccount still reports the last account.
                if (_loginDefaultAccount.Keys.Count > 0)
                {
                    _loginDefaultAccount.Clear();
                }
                if (_loginAccountInfos.Keys.Count > 0)
                {
                    _loginAccountInfos.Clear();
                }
                return true;
            }
            catch (Exception ex)
            {

                Comm.Library.LogHelper.WriteLog("异常", ex);
                // Any exception is logged and reported as false rather than thrown.
                return false;
            }
        }
        /// <summary>
        /// 通过配置信息取已登录账户信息，如果未登录，则先进行登录
        /// </summary>        
        private static UserInfo GetLoginedAccountInfoLoginByConfigure(LoginMode loginMode)
        {
            // Uses the configured login service URL and service name. An empty URL returns null
            // before any Uri is built, and a cached account for that host is returned without
            // opening the window.
            string loginUrl = SettingConfig.SystemConfigManager().GetLoginServiceUrl();
            string loginHint = string.Format("登录[{0}]", SettingConfig.SystemConfigManager().GetAppSettingsServiceName());
            if (string.IsNullOrEmpty(loginUrl))
                return null;
            string hostName = new Uri(loginUrl).Host;
            UserInfo hasLoginUseInfo = HasLogin(hostName);
            if(hasLoginUseInfo != null)
            {
                return hasLoginUseInfo;
            }
            else if (LoginByUrlWithWin(loginUrl, loginHint, loginMode))
            {
                return _membershipProvider.LoginAccount;
            }
            return null;

        }
        /// <param name="loginUrl">登录服务地址</param>
        /// <param name="loginHint">登录提示</param>
        /// <param name="loginMode">登录模式</param>
        private static bool LoginByUrlWithWin(string loginUrl, string loginHint, LoginMode loginMode)
        {

            Uri uri = new Uri(loginUrl);
            string userName = null;
            // A previously cached account for this host supplies the user name passed to the
            // window; it stays null when the host has none.
            if (_loginAccountInfos.ContainsKey(uri.Host))
            {
                userName = _loginAccountInfos[uri.Host].LoginAccount;
            }
            // flag starts true and is passed by ref, so ExecLogin can change it; the account is
            // cached only when the login succeeds and flag is still true.
            bool flag = true;
            loginHint = loginHint ?? "";
            // A null hint is first turned into an empty string so one check covers both cases, and
            // it is then replaced by the configured service name.
            if (loginHint == "")
            {
                loginHint = SettingConfig.SystemConfigManager().GetAppSettingsServiceName();
            }

            bool hasLogin = FrmCommonLogin.ExecLogin(MembershipProvider, loginUrl, loginHint, userName, ref flag, loginMode);
            if (hasLogin && flag)
            {
                SaveLoginAccount(uri.Host);
            }
            // The result reports the login itself, so it can be true even when nothing was cached
            // because flag became false.
            return hasLogin;
        }
        /// <summary>
        /// 登录，保存账户到默认操作账户，即本地服务账户（转量产等）
        /// </summary>
        private static bool LoginDefaultSaveByUrlWithWin(string loginUrl, string loginHint, LoginMode loginMode)
        {

            Uri uri = new Uri(loginUrl);
            string userName = null;
            // The user name comes from the default account cache, not from the lookup cache used
            // by LoginByUrlWithWin.
            if (_loginDefaultAccount.ContainsKey(uri.Host))
            {
                userName = _loginDefaultAccount[uri.Host].LoginAccount;
            }
            // flag is passed to ExecLogin, but its value is not checked afterwards. A successful
            // login is stored only in the default cache, so this method does not make
            // HasLoginedAccountInfo true for the host.
            bool flag = false;
            bool hasLogin = FrmCommonLogin.ExecLogin(MembershipProvider, loginUrl, loginHint, userName, ref flag, loginMode);
            if (hasLogin)
            {
                SaveLoginAccountToDefault(uri.Host);
            }
            return hasLogin;
        }
        /// <summary>
        /// 是否已经取得登录账户信息
        /// </summary>
        public static bool HasLoginedAccountInfo(string host)
        {
            // An empty or null host returns false instead of reaching the dictionary.
            if (!string.IsNullOrEmpty(host))
                return _loginAccountInfos.ContainsKey(host);
            return false;
        }

        /// <summary>
        /// 保存当前已登录服务地址账户(同时保存到默认操作账户)
        /// </summary>
        private static void SaveLoginAccount(string host)
        {
            // Both caches get the provider's current account under the same host, replacing any
            // earlier account, so a later LoginDefaultSaveByUrlWithWin for that host prefills this
            // user.
            if (_loginAccountInfos.ContainsKey(host))
            {
                _loginAccountInfos[host] = _membershipProvider.LoginAccount;
            }
            else
            {
                _loginAccountInfos.Add(host, _membershipProvider.LoginAccount);
            }
            if (_loginDefaultAccount.ContainsKey(host))
            {
                _loginDefaultAccount[host] = _membershipProvider.LoginAccount;
            }
            else
            {
                _loginDefaultAccount.Add(host, _membershipProvider.LoginAccount);
            }

        }
        /// <summary>
        /// 保存账户到默认操作账户，即本地服务账户（转量产等）
        /// </summary>
        private static void SaveLoginAccountToDefault(string host)
        {
            // Adds or replaces only the default cache entry for the host.
            if (_loginDefaultAccount.ContainsKey(host))
            {
                _loginDefaultAccount[host] = _membershipProvider.LoginAccount;
            }
            else
            {
                _loginDefaultAccount.Add(host, _membershipProvider.LoginAccount);
            }
        }
        #endregion

        #region Login member

        /// <summary>
        /// 成员登陆提供程序
        /// </summary>
        public static IUserService MembershipProvider
        {
            get
            {
                // The provider is created once, and both event handlers are attached only at
                // creation, so each handler is registered a single time.
                if (_membershipProvider == null)
                {
                    _membershipProvider = UserServiceFactory.GetUserService();
                    _membershipProvider.AfterLogin += new EventHandler(_membershipProvider_AfterLogin);
                    _membershipProvider.AfterLogout += new EventHandler(_membershipProvider_AfterLogout);
                }
                return _membershipProvider;
            }
        }

        private static void _membershipProvider_AfterLogout(object sender, EventArgs e)
        {
            // Copies the provider's account after logout; when it is null, Application.UserName
            // becomes empty.
            UserInfo = _membershipProvider.LoginAccount;
        }

        private static void _membershipProvider_AfterLogin(object sender, EventArgs e)
        {
            UserInfo = _membershipProvider.LoginAccount;
            // After any provider login, the account is also stored in the default cache under the
            // host of the configured user manager URL, whatever URL was used to log in. An empty
            // or relative configured URL makes new Uri throw inside the event.
            string respurl = SettingConfig.SystemConfigManager().GetUserManagerUrl();
            Uri uri = new Uri(respurl);
            SaveLoginAccountToDefault(uri.Host);
        }
        #endregion

        #region IMemberShip 成员

        public bool MainLoginToRENTENO(IntPtr handle,DisplayModel displayModel)
        {
            // Passes false for allowAutoLogin.
            return MainLoginToRENTENO(handle, displayModel, false);
        }

        public bool MainCALoginToRENTENO(IntPtr handle, DisplayModel displayModel)
        {
            // Delegates to FrmLogin.ExecCALogin; this method itself does not update the host
            // caches.
            return FrmLogin.ExecCALogin(handle, displayModel);
        }

        public bool MainLoginToRENTENO(IntPtr handle, DisplayModel displayModel, bool allowAutoLogin)
        {
            return FrmLogin.ExecLogin(handle, displayModel, allowAutoLogin);
        }

        public static IMemberShip GetIMemberShip()
        {
            // Creates one shared instance on the first call and returns it afterwards; instances
            // made with new share the same static state anyway.
            if (_memberShip == null)
            {
                _memberShip = new Membership();
            }
            return _memberShip;
        }
        #endregion

        #region 成员变量

        /// <summary>
        /// 登陆成员提供程序
        /// </summary>
        static IUserService _membershipProvider = null;
        /// <summary>
        /// 当前登录账户信息
        /// </summary>      
        public static UserInfo _userInfo = null;


        /// <summary>
        /// 已登录账户信息
        /// </summary>        
        static Dictionary<string, UserInfo> _loginAccountInfos = new Dictionary<string, UserInfo>();
        /// <summary>
        ///登录过，并需要保存的账户，用于其他或过程操作。
        /// </summary>       
        static Dictionary<string, UserInfo> _loginDefaultAccount =
            new Dictionary<string, UserInfo>();


        /// <summary>
        /// Instance handed out by GetIMemberShip; it is null until the first call.
        /// </summary>
        static Membership _memberShip = null;
        #endregion

    }
}
