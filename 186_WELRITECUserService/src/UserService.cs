/*
 * Sends the client's account operations to a remote user-management service and keeps the
 * signed-in account. Each public method builds a URL from a configured base address plus a query
 * action, formats a parameter string, and sends it through RequestString, UploadFile or
 * DownloadFile. It then reads the JSON reply through JsonResultPack and copies the reply's Msg
 * into the caller's ref lInfo. A successful login stores the deserialized UserInfo in LoginAccount
 * and raises AfterLogin; a password login also records the account in loginUserList.xml under the
 * configured work path. GetHistoryLoginUserList and SaveHistoryLoginUser share that file: saving
 * reads the whole list, replaces or appends the current account, marks it as the last login and
 * writes the list back. Binding, registering and fetching an organization raise their own events
 * after the call.
 */
using System;
using System.Collections.Generic;
using WELRITEC.BaseLibrary;
using Comm.Library.SystemUtils;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.BaseModel.User;
using WELRITEC.JsonHelper;
using Comm.Library;
using System.IO;
using Comm.Library.XML;
using System.Drawing;

namespace WELRITEC.UserService
{
    /// <summary>
    /// Holds no connection state between calls: every method reads the configured URLs again, and
    /// only LoginAccount and OrgInfoList carry results from one call to the next.
    /// </summary>
    public class UserService
    {
        /// <summary>
        /// 登录操作
        /// </summary>
        public event EventHandler AfterLogin;

        /// <summary>
        /// 注销登录
        /// </summary>
        public event EventHandler AfterLogout;

        /// <summary>
        /// 绑定账户
        /// </summary>
        public event Action<string> AfterBindingOrg;

        /// <summary>
        /// 账户注册
        /// </summary>
        public event EventHandler AfterRegisterOrg;

        /// <summary>
        /// 获取企业账户信息
        /// </summary>
        public event EventHandler AfterGetOrgInfo;

        /// <summary>
        /// 登录用户
        /// </summary>
        private UserInfo _LoginAccount;
        /// <summary>
        /// Replaced by each successful login. The password overloads store the local password hash
        /// in it, plus the remember and auto-login flags as bool.ToString() text ("True"/"False").
        /// SaveHistoryLoginUser writes lowercase "true"/"false" into the history file instead.
        /// </summary>
        public UserInfo LoginAccount
        {
            get { return _LoginAccount; }
            set { _LoginAccount = value; }
        }

        /// <summary>
        /// 企业账户集合
        /// </summary>
        private List<OrgInfo> _OrgInfoList;
        /// <summary>
        /// GetOrgInfo replaces this with a new one-element list on success; no shown code adds to
        /// or clears it otherwise.
        /// </summary>
        public List<OrgInfo> OrgInfoList
        {
            get { return _OrgInfoList; }
            set { _OrgInfoList = value; }
        }

        /// <summary>
        /// 远程登录管理平台
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="password">密码</param>
        /// <param name="isRememberPassword">是否记住密码</param>
        /// <param name="isAutoLogin">是否自动登录</param>
        /// <returns>登录结果：true成功，false失败</returns>
        public bool LoginToRENTENO(string userName, string password, bool isRememberPassword, bool isAutoLogin,ref string lInfo)
        {
            // The operation is chosen by the query action after "?". The parameter string below
            // starts with "&" so it continues that query form.
            string url = SettingConfig.SystemConfigManager().GetUserManagerUrl() + "?login";
            string passwordHash = "";
            // A password starting with "enc:" is taken as an already-computed hash and sent
            // without the prefix: "enc:ABC" sends "ABC". Any other password is hashed from the
            // user name and password. A null password throws here, because StartsWith is called on
            // it.
            if (password.StartsWith(@"enc:"))
            {
                passwordHash = password.Remove(0, 4);
            }
            else
            {
                passwordHash = Application.GetPasswordHash(userName, password);
            }
            // Device fields sent with the login: the MAC-based id, and the OS platform and version
            // joined with no separator, for example "Win32NT" and "10.0.19045.0" become
            // "Win32NT10.0.19045.0".
            string indentifyId = SystemInfo.GetMACId();
            string system = Environment.OSVersion.Platform.ToString() + Environment.OSVersion.Version.ToString();
            string version = Application.GetLocalVersion();
            string toolType = SystemInfo.GetSystemType();// 设备登录，默认为登录电脑
            // Values are inserted without URL escaping, so an "&" or "=" inside a value splits it
            // into extra parameters. An empty local version is sent as "1".
            string param = string.Format("&userName={0}&password={1}&indentifyId={2}&system={3}&terminalType={4}&version={5}",
                userName, passwordHash, indentifyId, system, toolType, version == "" ? "1" : version);
            string retString;
            string exInfo;
            // RequestString returns false when the request itself fails. This overload then
            // reports a fixed message rather than exInfo, while the other login methods pass
            // exInfo through.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, param, out retString, out exInfo))
            {
                // JsonResultPack.GetInstance parses retString on each access. RetIsOk separates a
                // reply the server accepted from one it rejected, and both branches take their
                // message from Msg.
                if (JsonResultPack.GetInstance(retString).RetIsOk())
                {
                    UserInfo info = new UserInfo();
                    // In this overload the account JSON sits under the "userInfo" key of the data.
                    // The loginUrl overload deserializes the whole Data value instead.
                    string str = JsonResultPack.GetInstance(retString).GetDataKeyValue("userInfo");
                    info = JsonResolveTool.Deserialize<UserInfo>(str);
                    // The hash, not the typed password, is kept. That is the form the "enc:"
                    // branch above accepts, so a stored value can be sent back with the prefix.
                    info.LoginAccountPassword = passwordHash;
                    info.IsRememberPassword = isRememberPassword.ToString();
                    info.IsAutoLogin = isAutoLogin.ToString();
                    info.IsLastLoginAccount = "true";
                    LoginAccount = info;
                    lInfo = JsonResultPack.GetInstance(retString).Msg; 

                    // 触发事件
                    this.DoAfterLogin();

                    // 保存login的账户
                    SaveHistoryLoginUser(LoginAccount, isRememberPassword, isAutoLogin);
                    return true;
                }
                else
                {
                    // A rejected reply is logged in full, and its Msg goes to the caller.
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(retString);
                    lInfo = JsonResultPack.GetInstance(retString).Msg;
                    return false;
                }
            }
            else
            {
                lInfo = "服务器错误";
                return false;
            }
        }

        /// <summary>
        /// 远程登录
        /// </summary>
        /// <param name="loginUrl">用户登录地址</param>
        /// <param name="userName">用户名</param>
        /// <param name="password">密码</param>
        /// <param name="isRememberPassword">是否记住密码</param>
        /// <param name="isAutoLogin">是否自动登录</param>
        /// <returns>登录结果：true成功，false失败</returns>
        public bool LoginToRENTENO(string loginUrl, string userName, string password, bool isRememberPassword, bool isAutoLogin, ref string lInfo)
        {
            // Here the base address comes from the caller and the configured user class name is
            // appended: loginUrl "X/" with class name "Y" gives "X/Y?login".
            string url = loginUrl + SettingConfig.SystemConfigManager().GetUserClassName() + "?login";
            string passwordHash = "";
            if (password.StartsWith(@"enc:"))
            {   
                passwordHash = password.Remove(0, 4);
            }
            else
            {
                passwordHash = Application.GetPasswordHash(userName, password);
            }
            string indentifyId = SystemInfo.GetMACId();
            string system = Environment.OSVersion.Platform.ToString() + Environment.OSVersion.Version.ToString();
            string version = Application.GetLocalVersion();
            string toolType = SystemInfo.GetSystemType();// 设备登录，默认为登录电脑
            string param = string.Format("&userName={0}&password={1}&indentifyId={2}&system={3}&terminalType={4}&version={5}",
                userName, passwordHash, indentifyId, system, toolType, version == "" ? "1" : version);
            string retString;
            string exInfo;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, param, out retString, out exInfo))
            {
                if (JsonResultPack.GetInstance(retString).RetIsOk())
                {
                    // Unlike the overload above, the account JSON is the whole Data value, not a
                    // keyed entry inside it.
                    string jsonStr = JsonResultPack.GetInstance(retString).Data;
                    UserInfo info = JsonResolveTool.Deserialize<UserInfo>(jsonStr);
                    info.LoginAccountPassword = passwordHash;
                    info.IsRememberPassword = isRememberPassword.ToString();
                    info.IsAutoLogin = isAutoLogin.ToString();
                    info.IsLastLoginAccount = "true";
                    LoginAccount = info;
                    lInfo = JsonResultPack.GetInstance(retString).Msg; 

                    // 触发事件
                    this.DoAfterLogin();

                    // 保存login的账户
                    SaveHistoryLoginUser(LoginAccount, isRememberPassword, isAutoLogin);
                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(retString);
                    lInfo = JsonResultPack.GetInstance(retString).Msg;
                    return false;
                }
            }
            else
            {
                // On a transport failure the caller gets the request helper's error text.
                lInfo = exInfo;
                return false;
            }
        }

        /// <summary>
        /// CA远程登录
        /// </summary>
        /// <param name="loginUrl">用户登录地址</param>
        /// <param name="caSerialNumber">CA序列号</param>
        /// <param name="caType">CA类型</param>
        /// <param name="caSignedValue">CA签名值</param>
        /// <returns>登录结果：true成功，false失败</returns>
        public bool CALoginToRENTENO(string loginUrl, string caSerialNumber, string caType, string caSignedValue, ref string lInfo)
        {
            // Certificate login sends the CA serial number, type and signed value with the same
            // device fields. It sends no password, so no hash is computed.
            string url = loginUrl + SettingConfig.SystemConfigManager().GetUserClassName() + "?caLogin";
            string indentifyId = SystemInfo.GetMACId();
            string system = Environment.OSVersion.Platform.ToString() + Environment.OSVersion.Version.ToString();
            string version = Application.GetLocalVersion();
            string toolType = SystemInfo.GetSystemType();// 设备登录，默认为登录电脑
            string param = string.Format("&caSerialNumber={0}&caType={1}&caSignedValue={2}&indentifyId={3}&system={4}&terminalType={5}&version={6}",
                caSerialNumber, caType, caSignedValue, indentifyId, system, toolType, version == "" ? "1" : version);
            string retString;
            string exInfo;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, param, out retString, out exInfo))
            {
                if (JsonResultPack.GetInstance(retString).RetIsOk())
                {
                    string jsonStr = JsonResultPack.GetInstance(retString).Data;
                    UserInfo info = JsonResolveTool.Deserialize<UserInfo>(jsonStr);
                    // Only the last-login flag is set. The password and remember/auto-login fields
                    // stay as deserialized, and this path never writes to the history file.
                    info.IsLastLoginAccount = "true";
                    LoginAccount = info;
                    lInfo = JsonResultPack.GetInstance(retString).Msg;

                    // 触发事件
                    this.DoAfterLogin(); 
                    
                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(retString);
                    lInfo = JsonResultPack.GetInstance(retString).Msg;
                    return false;
                }
            }
            else
            {
                lInfo = exInfo;
                return false;
            }
        }

        /// <summary>
        /// 账户注册
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="linker">联系人</param>
        /// <param name="iDCodeNo">身份证号</param>
        /// <param name="email">邮箱</param>
        /// <param name="telphone">电话</param>
        /// <param name="checkCode">验证码</param>
        /// <param name="password">密码</param>
        /// <returns>注册结果：true成功，false失败</returns>
        public bool RegistToRENTENO(string userName, string linker, string iDCodeNo, string email, string telphone, string checkCode, string password, ref string lInfo)
        {
            // Registration sends the password exactly as given, without the hash used by login.
            // The device type goes under the key toolType, whereas login uses terminalType.
            string url = SettingConfig.SystemConfigManager().GetUserManagerUrl() + "?register";
            string toolType = SystemInfo.GetSystemType();// 设备注册，默认为注册电脑
            string param = string.Format("&userName={0}&linker={1}&iDCodeNo={2}&email={3}&telphone={4}&checkCode={5}&password={6}&toolType={7}", 
                userName, linker, iDCodeNo, email, telphone, checkCode, password, toolType);
            string retString;
            string exInfo;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, param, out retString, out exInfo))
            {
                if (JsonResultPack.GetInstance(retString).RetIsOk())
                {
                    // Success changes no state here and raises no event; only the server message
                    // is returned.
                    lInfo = JsonResultPack.GetInstance(retString).Msg;
                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(retString);
                    lInfo = JsonResultPack.GetInstance(retString).Msg;
                    return false;
                }
            }
            else
            {
                lInfo = exInfo;
                return false;
            }
        }
         
        /// <summary>
        /// 获取手机验证码
        /// </summary>
        /// <param name="phoneNumber">用户手机号码</param>
        /// <returns></returns>
        public bool GetCheckCodeToRENTENO(string phoneNumber,ref string lInfo)
        {
            // Requests a verification code for the phone number. The result is only the success
            // flag and the server message.
            string url = SettingConfig.SystemConfigManager().GetUserManagerUrl() + "?getPhoneCheckCode";
            string param = string.Format("&phoneNumber={0}", phoneNumber);
            string retString;
            string exInfo;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, param, out retString, out exInfo))
            {
                if (JsonResultPack.GetInstance(retString).RetIsOk())
                {
                    lInfo = JsonResultPack.GetInstance(retString).Msg;
                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(retString);
                    lInfo = JsonResultPack.GetInstance(retString).Msg;
                    return false;
                }
            }
            else
            {
                lInfo = exInfo;
                return false;
            }
        }

        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="usercode">用户名</param>
        /// <param name="password">原密码</param>
        /// <param name="newPassword">新密码</param>
        /// <param name="lInfo"></param>
        /// <returns>修改结果：true成功，false失败</returns>
        public bool ChangePassWordToRENTENO(string usercode, string password, string newPassword, ref string lInfo)
        {
            string url = SettingConfig.SystemConfigManager().GetUserManagerUrl() + "?changePassword";
            string passwordHash = "";
            // Only the current password is hashed, and always, even if it starts with "enc:". The
            // new password is sent as given.
            passwordHash = Application.GetPasswordHash(usercode, password);
            string param = string.Format("&userName={0}&password={1}&newPassword={2}", usercode, passwordHash, newPassword);
            string retString;
            string exInfo;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, param, out retString, out exInfo))
            {
                if (JsonResultPack.GetInstance(retString).RetIsOk())
                {
                    lInfo = JsonResultPack.GetInstance(retString).Msg;
                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(retString);
                    lInfo = JsonResultPack.GetInstance(retString).Msg;
                    return false;
                }
            }
            else
            {
                lInfo = exInfo;
                return false;
            }
        }

        /// <summary>
        /// 获取用户头像
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="password">用户密码</param>
        /// <param name="accessToken">标识</param>
        /// <returns>用户头像</returns>
        public Image GetUserLogo(string userName, string password, string accessToken, ref string lInfo)
        {
            // 1.构建URL
            string url = SettingConfig.SystemConfigManager().GetUserManagerUrl() + "?getUserLogo";
            // 2.构建参数
            string param = string.Format("&userName={0}&password={1}&accessToken={2}", userName, password, accessToken);
            // DownloadFile receives the action and parameters joined into one address, for example
            // "...?getUserLogo&userName=a&password=b&accessToken=c". This method never assigns
            // lInfo.
            string tmpStr = url + param;
            // 3.发送请求
            Image img = null;
            // The stream is passed by ref, so DownloadFile may replace it. That is why it is
            // checked for null before decoding.
            Stream fStream = new MemoryStream();
            if (HttpWebRequestUtils.HttpWebRequestUtils.DownloadFile(tmpStr, ref fStream))
            {
                if (fStream != null)
                {
                    try
                    {
                        // Image.FromStream with embedded colour management on. The stream is left
                        // open here, which Image.FromStream needs for as long as the image is in
                        // use.
                        img = Image.FromStream(fStream, true);
                    }
                    catch (Exception ex)
                    {
                        // A decoding error is logged and gives null, which is the same result as a
                        // failed download, so the caller cannot tell the two apart.
                        LogHelper.WriteLog("获取用户头像失败:", ex);
                        img = null;
                    }
                }
            }
            // Returns null unless both the download and the decoding succeeded.
            return img;
        }

        /// <summary>
        /// 设置用户头像
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="password">用户密码</param>
        /// <param name="accessToken">标识</param>
        /// <param name="fileName">头像文件</param>
        /// <returns></returns>
        public bool SetUserLogo(string userName, string password, string accessToken, string fileName, ref string lInfo)
        {
            // 1.构建URL
            string url = SettingConfig.SystemConfigManager().GetUploadUserLogoUrl();
            // The upload URL has no query action of its own, so the parameters start with "?"
            // rather than "&".
            string param = String.Format("?userName={0}&password={1}&accessToken={2}", userName, password, accessToken);
            string retString;
            string exInfo = "";
            url = url + param;
            // UploadFile sends the file at fileName to the assembled URL. Its JSON reply is then
            // judged with the same RetIsOk and Msg checks as the other calls.
            if (HttpWebRequestUtils.HttpWebRequestUtils.UploadFile(url, fileName, out retString, out exInfo))
            {
                if (JsonResultPack.GetInstance(retString).RetIsOk())
                {
                    lInfo = JsonResultPack.GetInstance(retString).Msg;
                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(retString);
                    lInfo = JsonResultPack.GetInstance(retString).Msg;
                    return false;
                }
            }
            else
            {
                lInfo = exInfo;
                return false;
            }
        }

        #region 触发事件
        /// <summary>
        /// 触发AfterLogin事件
        /// </summary>
        public void DoAfterLogin()
        {
            // Every raiser checks for subscribers first, so a call with no handlers does nothing.
            // Handlers get a null sender and null event args, so they must not read either.
            if (AfterLogin != null)
            {
                AfterLogin(null, null);
            }
        }

        /// <summary>
        /// 触发AfterLogout事件
        /// </summary>
        public void DoAfterLogout()
        {
            if (AfterLogout != null)
            {
                AfterLogout(null, null);
            }
        }

        /// <summary>
        /// 触发AfterBindingOrg事件
        /// </summary>
        public void DoAfterBindingOrg(string str)
        {
            // Passes the raw server reply text to the handlers unchanged.
            if (AfterBindingOrg != null)
            {
                AfterBindingOrg(str);
            }
        }

        /// <summary>
        /// 触发AfterRegisterOrg事件
        /// </summary>
        public void DoAfterRegisterOrg()
        {
            if (AfterRegisterOrg != null)
            {
                AfterRegisterOrg(null, null);
            }
        }

        /// <summary>
        /// 触发AfterGetOrgInfo事件
        /// </summary>
        public void DoAfterGetOrgInfo()
        {
            if (AfterGetOrgInfo != null)
            {
                AfterGetOrgInfo(null, null);
            }
        }
        #endregion

        /// <summary>
        /// 获取登陆过的用户列表
        /// </summary>
        /// <returns></returns>
        public List<UserInfo> GetHistoryLoginUserList()
        {
            // Starts empty, so a missing history file gives an empty list rather than null.
            List<UserInfo> list = new List<UserInfo>();

            // 1载入login文件
            string workPath = SettingConfig.SystemConfigManager().GetWorkPath();
            // The same path is rebuilt in SaveHistoryLoginUser; both must keep the file name and
            // root element in step.
            string historyLoginUserFile = workPath + Path.DirectorySeparatorChar + "loginUserList.xml";
            if (File.Exists(historyLoginUserFile))
            {
                try
                {
                    // The XML root element is "loginUserList". SaveHistoryLoginUser writes with
                    // the same name, so the two stay readable by each other.
                    list = XmlSerializerHelper.DeserializerFromFile<List<UserInfo>>(historyLoginUserFile, "loginUserList");
                }
                catch (Exception ex)
                {
                    // A file that fails to deserialize is logged and treated as an empty history.
                    // The next save then overwrites it.
                    list = new List<UserInfo>();
                    LogHelper.WriteLog("异常", ex);
                }
            }
            return list;
        }

        /// <summary>
        /// 保存登陆过的用户列表
        /// </summary>
        /// <returns></returns>
        public void SaveHistoryLoginUser(UserInfo info, bool isRememberPassword, bool isAutoLogin)
        {
            // The copy keeps only the account name, password hash and account type, so no other
            // server fields reach the history file.
            List<UserInfo> userInfoList = null;
            UserInfo tmpInfo = new UserInfo();
            tmpInfo.LoginAccount = info.LoginAccount;
            tmpInfo.LoginAccountPassword = info.LoginAccountPassword;
            tmpInfo.LoginAccountType = info.LoginAccountType;

            // 1获取login文件
            string workPath = SettingConfig.SystemConfigManager().GetWorkPath();
            string historyLoginUserFile = workPath + Path.DirectorySeparatorChar + "loginUserList.xml";

            if (tmpInfo == null)
            {
                return;
            }
            else
            {
                try
                {
                    // 1.获取登陆列表
                    userInfoList = GetHistoryLoginUserList();
                    if (userInfoList == null)
                    {
                        userInfoList = new List<UserInfo>();
                    }

                    // 2.判断是否存在
                    UserInfo findItem = userInfoList.Find(item =>
                    {
                        if (item.LoginAccount == tmpInfo.LoginAccount)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    });
                    if (findItem != null)
                    {
                        // 2.1更新登陆账号信息
                        userInfoList[userInfoList.IndexOf(findItem)] = tmpInfo;
                    }
                    else
                    {
                        // 2.2添加登陆账号信息
                        userInfoList.Add(tmpInfo);
                    }

                    // 3.更新最后登陆标志
                    if (userInfoList != null)
                    {
                        // Exactly the entries whose LoginAccount equals the current account get
                        // "true" as last login, and all others get "false". An entry with a null
                        // LoginAccount makes Equals throw.
                        for (int i = 0; i < userInfoList.Count; i++)
                        {
                            if (userInfoList[i].LoginAccount.Equals(tmpInfo.LoginAccount))
                            {
                                // 3.1更新账户信息为最后登陆账户
                                userInfoList[i].IsLastLoginAccount = "true";

                                // 3.2设置密码
                                string passwordHash ="";
                                // The hash is kept only when remembering the password or logging
                                // in automatically; otherwise an empty string is stored. For
                                // example, remember false and auto true keeps the hash, with
                                // IsRememberPassword "false" and IsAutoLogin "true".
                                if (isRememberPassword || isAutoLogin)
                                {
                                    passwordHash = tmpInfo.LoginAccountPassword;
                                }
                                userInfoList[i].LoginAccountPassword = passwordHash;

                                // 3.3设置是否记住密码
                                if (isRememberPassword)
                                {
                                    userInfoList[i].IsRememberPassword = "true";
                                }
                                else
                                {
                                    userInfoList[i].IsRememberPassword = "false";
                                }

                                // 3.4设置是否自动登陆
                                if (isAutoLogin)
                                {
                                    userInfoList[i].IsAutoLogin = "true";
                                }
                                else
                                {
                                    userInfoList[i].IsAutoLogin = "false";
                                }
                            }
                            else
                            {
                                userInfoList[i].IsLastLoginAccount = "false";
                            }
                        }
                    }
                    // 写入login文件
                    XmlSerializerHelper.SerializerToFile<List<UserInfo>>(userInfoList, "loginUserList", historyLoginUserFile);
                }
                catch (Exception ex)
                {
                    // Rethrows to the caller; LoginToRENTENO does not catch it.
                    throw ex;
                }
            }
        }

        /// <summary>
        /// 意见反馈
        /// </summary>
        /// <param name="usercode"></param>
        /// <param name="password"></param>
        /// <param name="content"></param>
        /// <param name="contact"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool SubmitFeedbackToRENTENO(string usercode, string password, string content,string contact, ref string lInfo)
        {
            // This call puts the operation in the parameters (method=pSubmitFeedback) rather than
            // after "?". Each value is escaped with Uri.EscapeDataString, and null becomes an
            // empty string: content "a&b" is sent as "a%26b".
            string url = SettingConfig.SystemConfigManager().GetUserManagerUrl();
            string param = string.Format("method=pSubmitFeedback&userCode={0}&password={1}&content={2}&contact={3}",
                Uri.EscapeDataString(usercode ?? ""), Uri.EscapeDataString(password ?? ""), Uri.EscapeDataString(content ?? ""), Uri.EscapeDataString(contact ?? ""));
            string retString;
            string exInfo;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, param, out retString, out exInfo))
            {
                if (JsonResultPack.GetInstance(retString).RetIsOk())
                {
                    lInfo = JsonResultPack.GetInstance(retString).Msg;
                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(retString);
                    lInfo = JsonResultPack.GetInstance(retString).Msg;
                    return false;
                }
            }
            else
            {
                lInfo = exInfo;
                return false;
            }
        }

        /// <summary>
        /// 更新app活动日志
        /// </summary>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public void AppActivityLog(string infoType, string ip, ref string lInfo)
        {
            // Returns nothing. On a transport failure lInfo is left as the caller passed it, and a
            // rejected reply is only logged.
            string url = SettingConfig.SystemConfigManager().GetUserManagerUrl() + "?appActivityLog";
            string indentifyId = SystemInfo.GetMACId();
            string system = Environment.OSVersion.Platform.ToString() + Environment.OSVersion.Version.ToString();
            string version = Application.GetLocalVersion();
            string toolType = SystemInfo.GetSystemType();// 设备登录，默认为登录电脑
            string param = string.Format("&infoType={0}&ip={1}&indentifyId={2}&system={3}&terminalType={4}&version={5}",
                infoType, ip, indentifyId, system, toolType, version == "" ? "1" : version);
            string retString;
            string exInfo;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, param, out retString, out exInfo))
            {
                if (JsonResultPack.GetInstance(retString).RetIsOk())
                {
                    lInfo = JsonResultPack.GetInstance(retString).Msg;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(retString);
                    lInfo = JsonResultPack.GetInstance(retString).Msg;
                }
            }
        }

        /// <summary>
        /// 检查是否开通投保功能
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public Dictionary<string, string> HasBidGuaranteeOpen(string userName, string password, string accessToken, ref string lInfo)
        {
            // On success returns the Data object deserialized as string pairs; any failure returns
            // null, with the reason in lInfo.
            string url = SettingConfig.SystemConfigManager().GetUserManagerUrl() + "?hasBidGuaranteeOpen";
            string param = string.Format("&userName={0}&password={1}&accessToken={2}", userName, password,accessToken);
            string retString;
            string exInfo;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, param, out retString, out exInfo))
            {
                if (JsonResultPack.GetInstance(retString).RetIsOk())
                {
                    string jsonStr = JsonResultPack.GetInstance(retString).Data;
                    Dictionary<string, string> dic = JsonResolveTool.Deserialize<Dictionary<string, string>>(jsonStr);
                    lInfo = JsonResultPack.GetInstance(retString).Msg;
                    return dic;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(retString);
                    lInfo = JsonResultPack.GetInstance(retString).Msg;
                    return null;
                }
            }
            else
            {
                lInfo = exInfo;
                return null;
            }
        }

        /// <summary>
        /// 获取我公司开具的发票集合：只有供应商角色才有
        /// </summary>
        /// <param name="username"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<InvoiceInfo> GetSupplierInvoiceInfoList(string username, string accessToken, string password, ref string lInfo)
        {
            // Uses the general service base address, not the user-manager one, with a fixed
            // "cnoticeInfoHS.do?getInvoiceList" path.
            string url = SettingConfig.SystemConfigManager().GetServiceUrl() + "cnoticeInfoHS.do?getInvoiceList";
            string param = string.Format("&userName={0}&accessToken={1}&password={2}", username, accessToken, password);
            string retString;
            string exInfo;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, param, out retString, out exInfo))
            {
                try
                {
                    // The try block turns any parsing or deserialization exception into null after
                    // logging. On success lInfo is not assigned.
                    if (JsonResultPack.GetInstance(retString).RetIsOk())
                    {
                        List<InvoiceInfo> info = new List<InvoiceInfo>();
                        // The invoice array is read from the "tBInvoiceList" key inside the data.
                        string str = JsonResultPack.GetInstance(retString).GetDataKeyValue("tBInvoiceList");
                        info = JsonResolveTool.Deserialize<List<InvoiceInfo>>(str);
                        return info;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(retString).Msg;
                        LogHelper.WriteLog(lInfo);
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }


            }
            else
            {
                lInfo = exInfo;
                return null;
            }
        }
        
        /// <summary>
        /// 检查CA申请授权码的合法性
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="cAApplyAuthCode"></param>
        /// <returns>1：合法，2：非法，3：超过最大使用次数，4：超过附件授权码的有效时间</returns>
        public string CheckCAApplyAuthCodeValidity(string userName, string accessToken, string password, string cAApplyAuthCode)
        {
            // Returns the server's "result" value as text. Every other outcome returns null:
            // transport failure, a rejected reply, or a reply without "result" (which is logged).
            string url = SettingConfig.SystemConfigManager().GetUserManagerUrl() + "?checkCAApplyAuthCodeValidity";
            string param = string.Format("&userName={0}&password={1}&accessToken={2}&cAApplyAuthCode={3}", userName, password, accessToken, cAApplyAuthCode);
            string retString;
            string exInfo;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, param, out retString, out exInfo))
            {
                if (JsonResultPack.GetInstance(retString).RetIsOk())
                {
                    string jsonStr = JsonResultPack.GetInstance(retString).Data;
                    Dictionary<string, string> dic = JsonResolveTool.Deserialize<Dictionary<string, string>>(jsonStr);
                    if (dic.ContainsKey("result"))
                    {
                        return dic["result"];
                    }
                    else
                    {
                        LogHelper.WriteLog(retString);
                    }
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(retString);
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// 绑定登录的企业账户和当前使用客户端
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="accessToken">标识</param>
        /// <param name="password">密码</param>
        /// <param name="orgCodeType">证件类型</param>
        /// <param name="orgCodeTypeName">证件类型名称</param>
        /// <param name="orgCode">组织机构代码</param>
        /// <param name="clientCode">当前登录客户端</param>
        /// <returns>登录结果：true成功，false失败</returns>
        public bool BindingOrgToRENTENO(string userName, string accessToken, string password, string orgCodeType, string orgCodeTypeName, string orgCode, string clientCode, ref string lInfo)
        {
            // Uses the "?getClientCheckCode" action. The device fields computed just below are not
            // part of the parameter string.
            string url = SettingConfig.SystemConfigManager().GetUserManagerUrl() + "?getClientCheckCode";
            string indentifyId = SystemInfo.GetMACId();
            string system = Environment.OSVersion.Platform.ToString() + Environment.OSVersion.Version.ToString();
            string version = Application.GetLocalVersion();
            string toolType = SystemInfo.GetSystemType();// 设备登录，默认为登录电脑
            string param = string.Format("&userName={0}&accessToken={1}&password={2}&orgCodeType={3}&orgCodeTypeName={4}&orgCode={5}&clientCode={6}",
                userName, accessToken, password, orgCodeType, orgCodeTypeName, orgCode, clientCode);
            string retString;
            string exInfo;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, param, out retString, out exInfo))
            {
                // The handlers get the raw reply before RetIsOk is checked, so they see rejected
                // replies as well as accepted ones.
                DoAfterBindingOrg(retString);
                if (JsonResultPack.GetInstance(retString).RetIsOk())
                {
                    string jsonStr = JsonResultPack.GetInstance(retString).Data;
                    lInfo = JsonResultPack.GetInstance(retString).Msg;
                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(retString);
                    lInfo = JsonResultPack.GetInstance(retString).Msg;
                    return false;
                }
            }
            else
            {
                lInfo = exInfo;
                return false;
            }
        }

        /// <summary>
        /// 企业账户注册
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="accessToken">标识</param>
        /// <param name="password">密码</param>
        /// <param name="orgCodeType">证件类型</param>
        /// <param name="orgCodeTypeName">证件类型名称</param>
        /// <param name="orgCode">组织机构代码</param>
        /// <param name="orgName">组织机构名称</param>
        /// <param name="legalName">企业法人</param>
        /// <param name="linker">联系人</param>
        /// <param name="linkTel">联系人电话</param>
        /// <param name="telPhone">联系电话</param>
        /// <param name="email">电子邮箱地址</param>
        /// <param name="weChatNumber">微信号</param>
        /// <param name="toolType">注册设备类型</param>
        /// <returns>注册结果：true成功，false失败</returns>
        public bool RegisterOrg(string userName, string accessToken, string password, string orgCodeType, string orgCodeTypeName, string orgCode, string orgName, string legalName, string linker, string linkTel, string telPhone, string email, string weChatNumber, string toolType, ref string lInfo)
        {
            string url = SettingConfig.SystemConfigManager().GetUserManagerUrl() + "?registerOrg";
            // The caller's toolType argument is overwritten with the local system type, so the
            // value passed in never reaches the server.
            toolType = SystemInfo.GetSystemType();// 设备登录，默认为登录电脑
            string indentifyId = SystemInfo.GetMACId();
            string system = Environment.OSVersion.Platform.ToString() + Environment.OSVersion.Version.ToString();
            string version = Application.GetLocalVersion();
            string toolType_ = SystemInfo.GetSystemType();// 设备登录，默认为登录电脑
            string param = string.Format("&userName={0}&accessToken={1}&password={2}&orgCodeType={3}&orgCodeTypeName={4}&orgCode={5}&orgName={6}&legalName={7}&linker={8}&linkTel={9}&telphone={10}&email={11}&weChatNumber={12}&toolType={13}",
                userName, accessToken, password, orgCodeType, orgCodeTypeName, orgCode, orgName, legalName, linker, linkTel, telPhone, email, weChatNumber, toolType);
            string retString;
            string exInfo;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, param, out retString, out exInfo))
            {
                if (JsonResultPack.GetInstance(retString).RetIsOk())
                {
                    string jsonStr = JsonResultPack.GetInstance(retString).Data;
                    lInfo = JsonResultPack.GetInstance(retString).Msg;
                    // 触发事件
                    this.DoAfterRegisterOrg();

                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(retString);
                    lInfo = JsonResultPack.GetInstance(retString).Msg;
                    return false;
                }
            }
            else
            {
                lInfo = exInfo;
                return false;
            }
        }

        /// <summary>
        /// 获取企业账户信息
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="password">密码</param>
        /// <param name="orgType">企业类型</param>
        /// <param name="searchOrgName">查询的组织机构名称</param>
        /// <param name="searchOrgCode">查询的组织机构代码</param>
        /// <param name="pageSize">每页条数</param>
        /// <param name="pageNo">页码</param>
        /// <returns>获取结果：true成功，false失败</returns>
        public bool GetOrgInfo(string userName, string password, string orgType, string searchOrgName, string searchOrgCode, string pageSize, string pageNo,ref string lInfo)
        {
            string url = SettingConfig.SystemConfigManager().GetUserManagerUrl() + "?registerOrg";
            string passwordHash = "";
            // Same "enc:" rule as login: a prefixed value is sent as a hash, anything else is
            // hashed from user name and password.
            if (password.StartsWith(@"enc:"))
            {
                passwordHash = password.Remove(0, 4);
            }
            else
            {
                passwordHash = Application.GetPasswordHash(userName, password);
            }
            string indentifyId = SystemInfo.GetMACId();
            string system = Environment.OSVersion.Platform.ToString() + Environment.OSVersion.Version.ToString();
            string version = Application.GetLocalVersion();
            string toolType = SystemInfo.GetSystemType();// 设备登录，默认为登录电脑
            string param = string.Format("&userName={0}&password={1}&orgType={2}&serarchOrgName={3}&serarchOrgCode={4}&pageSize={5}&pageNo={6}",
                userName, passwordHash, orgType, searchOrgName, searchOrgCode, pageSize, pageNo);
            string retString;
            string exInfo;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, param, out retString, out exInfo))
            {
                if (JsonResultPack.GetInstance(retString).RetIsOk())
                {
                    string jsonStr = JsonResultPack.GetInstance(retString).Data;
                    // The data is read as a single OrgInfo and wrapped in a one-element list that
                    // replaces OrgInfoList. AfterGetOrgInfo handlers can read it there.
                    OrgInfo accountInfo = JsonResolveTool.Deserialize<OrgInfo>(jsonStr);
                    OrgInfoList = new List<OrgInfo> { accountInfo };
                    lInfo = JsonResultPack.GetInstance(retString).Msg;

                    // 触发事件
                    this.DoAfterGetOrgInfo();

                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(retString);
                    lInfo = JsonResultPack.GetInstance(retString).Msg;
                    return false;
                }
            }
            else
            {
                lInfo = exInfo;
                return false;
            }
        }
    }
}
