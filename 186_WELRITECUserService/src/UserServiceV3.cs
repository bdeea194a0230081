/*
 * Logs a user in against remote user-management and QR-code services, and handles logout, token
 * refresh, role switching, avatar download and upload, and a local history of accounts. Most login
 * paths build a form string from machine data (MAC id, OS platform and version, app version,
 * system type), optionally add MAC, hard disk and IP fields when configuration flags equal "01",
 * and pass it to the shared common service, which returns a LoginInfo. On success they copy
 * organization and token fields from LoginInfo onto its UserInfo, store that in LoginAccount, then
 * raise AfterLogin; the two password paths also rewrite the XML history file in the work path.
 * GetCompanyName, ChangeDefaultOrgOrRolRest and GetBindingSignInfo read LoginAccount or
 * LoginDetails, so they depend on an earlier login call having filled them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using WELRITEC.BaseLibrary;
using WELRITEC.CommonMessage;
using Newtonsoft.Json;
using System.Security.Cryptography;
using Comm.Net.HttpWebRequestV2;
using Comm.Net.Base;
using Comm.Library.XML;
using WELRITEC.BaseModel.User;
using WELRITEC.JsonHelper;
using WELRITEC.CommonService;
using Comm.Library.SystemUtils;
using Comm.Library.Log;
using System.IO;
using WELRITEC.UserService.Common;
using WELRITEC.UserService.Controller;
using WELRITEC.IPInfosModels;
using WELRITEC.Res;
using xmlRes = WELRITEC.Res.xmlRes;

namespace WELRITEC.UserService
{
    /// <summary>
    /// 用户服务V3：登录、扫码登录、CA登录、注销、头像；注册、反馈、发票等沿用上一版UserService
    /// </summary>
    public class UserServiceV3 : UserService, IUserService
    {
        /// <summary>
        /// The current account. Every successful login path replaces it, the QR "02" branches set
        /// it while still returning false, and LoginToTradingPlatform assigns it directly without
        /// any request.
        /// </summary>
        public UserInfo LoginAccount { get; set; }

        /// <summary>
        /// The full login response. Only the main Login overload assigns it, so after any other
        /// login path it keeps whatever an earlier Login stored, or stays null.
        /// ChangeDefaultOrgOrRolRest reads its role list.
        /// </summary>
        public LoginInfo LoginDetails { get; set; }

        /// <summary>
        /// One common-service instance per object, taken from the factory at construction. Every
        /// GetResultNoPage call goes through it and fills lInfo and messageInfo by reference.
        /// </summary>
        private CommonService.ICommonServiceNormal _commonServiceNormal 
                = CommonService.CommonServiceNormalFactory.GetCommonService();

        /// <summary>
        /// Convenience overload for a plain password login. It passes empty verification, SMS and
        /// token values, and the caller never sees the returned MessageInfo.
        /// </summary>
        public bool Login(string userName, string password, bool isRememberPassword, bool isAutoLogin, ref string lInfo)
        {
            // The configured user-manager base URL; the full overload appends the "login" method
            // path to it.
            string url = SettingConfig.SystemConfigManager().GetUserManagerUrl();
            MessageInfo messageInfo=null;
            // The local messageInfo is only a receiver for the out parameter; it is dropped after
            // the call.
            return Login(url,userName,password,"","",isRememberPassword,isAutoLogin,"","",ref lInfo, out messageInfo);
        }

        /// <summary>
        /// Main password login. The password is hashed unless it is already hashed, the client
        /// public IP is looked up for logging, and the form is posted through the common service.
        /// On success it fills LoginAccount and LoginDetails, raises AfterLogin and saves the
        /// account to the history file.
        /// </summary>
        public bool Login(string loginUrl, string userName, string password, string verifyCode, string verifyCodeUid, bool isRememberPassword, bool isAutoLogin, string smsVerificationCode, string verifyToken, ref string lInfo, out MessageInfo messageInfo)
        {
            // For example, a loginUrl of a service base becomes that base with "/login" appended,
            // as combined by URIUtils.
            string url = URIUtils.CombineUrlAndMethodPath(loginUrl, "login");
            //拼Post参数
            string passwordSquare = password;
            // A password starting with "enc:" is treated as an already-hashed value: for
            // "enc:abc123" only "abc123" is sent. Any other value is hashed with the user name.
            // StartsWith is called directly, so password must not be null.
            if (password.StartsWith("enc:"))
            {
                passwordSquare = password.Remove(0, 4);
            }
            else
            {
                // The hash takes both the user name and the password, so the same password gives
                // different values for different accounts.
                passwordSquare = ApplicationConsts.GetPasswordHash(userName, password);
            }

            // The MAC id serves as the terminal identifier in the form, separate from the optional
            // macAddress field below.
            string indentifyId = SystemInfo.GetMACId();
            // Platform and version are joined with no separator, e.g. "Win32NT" and "10.0.19045.0"
            // give "Win32NT10.0.19045.0".
            string system = Environment.OSVersion.Platform.ToString() + Environment.OSVersion.Version.ToString();
            string version = ApplicationConsts.GetLocalVersion();
            string terminalType = SystemInfo.GetSystemType();

            //登录获取ip地址
            IPInfos ipInfo = new IPInfos();
            string res = "";
            string desc = "";
            // Milliseconds since the Unix epoch in UTC, as text, e.g. 1700000000000. The same
            // value goes into the signature below, so both must come from this one variable.
            string timestrap = ((long)(DateTime.Now.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds).ToString();
            // The signature is computed by Consts from a configured settings value and the
            // timestamp. The string starts with "&" because it is sent as the whole POST body.
            string param = "&timestamp=" + timestrap + "&sign=" + Consts.Instance.GetMD5(Consts.Instance.GetMD5SettingsValue(), timestrap);
            try
            {
                // The IP lookup only feeds logging here. A transport failure, an empty Data field
                // or an exception is logged and the login continues.
                if (HttpWebRequestV2.RequestString(Consts.Instance.GetIpContentUrl(), param, "POST", out res, out desc))
                {
                    // The JSON envelope is parsed and only its Data field is used; an empty Data
                    // counts as a failed lookup.
                    string ipinfo = JsonResultPack.GetInstance(res).Data;
                    if (!string.IsNullOrEmpty(ipinfo))
                    {
                        // Deserialize may give null, which the finally block replaces.
                        ipInfo = JsonResolveTool.Deserialize<IPInfos>(ipinfo);
                    }
                    else
                    {
                        // Reached when the request succeeded but the envelope had no Data.
                        LogHelper.WriteLog("登录获取ip后解析失败2");
                    }
                }
                else
                {
                    LogHelper.WriteLog("登录获取ip地址信息失败,请求地址失败:" + Consts.Instance.GetIpContentUrl());
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("登录获取ip地址信息失败;", ex);
            }
            finally
            {
                // The finally block runs on every path, so the raw response and description are
                // logged even after an exception, and ipInfo is never null after it.
                LogHelper.WriteLog("登录获取ip:res=" + res + "desc=" + desc);
                // Replacing a null result keeps any later ipInfo?.Ip reads from depending on the
                // null-conditional operator alone.
                if (ipInfo == null)
                {
                    LogHelper.WriteLog("登录获取ip解析失败");
                    ipInfo = new IPInfos();
                }
            }
            // Placeholders {0} and {1} are used twice, so user name and hashed password are sent
            // both as mi/mp and as userName/password. randCode and randCodeId carry the picture
            // verification code and its id, and verifyCode carries the SMS code. An empty local
            // version is sent as "1".
            string units = string.Format("mi={0}&mp={1}&userName={0}&password={1}&indentifyId={2}&system={3}&terminalType={4}&version={5}&loginType=00&toolType=03&randCode={6}&randCodeId={7}&verifyCode={8}&verifyToken={9}", userName, passwordSquare, indentifyId, system, terminalType, version == "" ? "1" : version, verifyCode, verifyCodeUid, smsVerificationCode, verifyToken);
            
            // Each optional field is added only when its flag is exactly "01"; any other value,
            // including an empty one, leaves it out.
            if (Consts.Instance.GetIsNeedMacAddressFunction() == "01")
            {
                units += "&macAddress=" + CheckData(SystemInfo.GetMACId());
            }

            if (Consts.Instance.GetIsNeedHardDiskIdFunction() == "01")
            {
                units += "&harddiskId=" + CheckData(SystemInfo.GetMainHardDiskId());
            }
            // Unlike the MAC and disk fields, the IP part comes from IpControllers and is appended
            // as returned, with no "&" or key added here.
            if (Consts.Instance.GetIsNeedIpAddressFunction() == "01")
            {
                // The QR-code paths instead put ip and location from the lookup into the base
                // string; this path appends only what IpControllers supplies.
                units += IpControllers.Instance.GetIpInfo();
            }

            // A fresh MessageInfo is created before the call so the out parameter is assigned even
            // when the request fails.
            messageInfo = new MessageInfo();
            // A null result, or one without OrgInfo, is treated as failure; lInfo then holds
            // whatever message the common service wrote.
            LoginInfo loginInfo = _commonServiceNormal.GetResultNoPage<LoginInfo>(url, units, ref lInfo, ref messageInfo);

            // Success needs both LoginInfo and OrgInfo. UserInfo is then written to without a
            // check, so the server is expected to include it whenever OrgInfo is present.
            if (loginInfo != null && loginInfo.OrgInfo != null)
            {
                string projectManagerOrgName = SettingConfig.SystemConfigManager().GetAppSettingsProjectManagerModule();
                // With the project-manager module setting "02" the organization name comes from
                // Meifmena; any other value uses OrgName.
                if (projectManagerOrgName == "02")
                {
                    // Only the organization name depends on the setting; code, token and contact
                    // fields below are copied the same way in both cases.
                    loginInfo.UserInfo.OrganizationName = loginInfo.OrgInfo.Meifmena;
                }
                else
                {
                    loginInfo.UserInfo.OrganizationName = loginInfo.OrgInfo.OrgName;
                }
                loginInfo.UserInfo.OrgCode = loginInfo.OrgInfo.OrgCode;
                loginInfo.UserInfo.AccessToken = loginInfo.AccessToken;
                loginInfo.UserInfo.Linkname = loginInfo.OrgInfo.LinkName;
                loginInfo.UserInfo.Linktel = loginInfo.OrgInfo.LinkTel;
                loginInfo.UserInfo.EMail = loginInfo.OrgInfo.Email;
                loginInfo.UserInfo.Platform = loginInfo.OrgInfo.Platform;

                // Both properties are set before AfterLogin fires, so event handlers can read the
                // new account and full response.
                LoginAccount = loginInfo.UserInfo;
                LoginDetails = loginInfo;
                // AfterLogin runs before LoginAccountPassword is overwritten, so handlers see the
                // password field as the server returned it.
                DoAfterLogin();
                // SaveHistoryLoginUser copies LoginAccountPassword from this object, so this
                // assignment must come first for the hashed password to be stored.
                LoginAccount.LoginAccountPassword = passwordSquare;
                // History is written only after a successful login; failed attempts never touch
                // the file.
                SaveHistoryLoginUser(LoginAccount, isRememberPassword, isAutoLogin);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Trims the value and removes ASCII control characters 0x00–0x08, 0x0B–0x0C and 0x0E–0x1F,
        /// keeping tab, LF and CR inside the text. Null or empty input returns "". Example: "
        /// AB\x01CD " becomes "ABCD".
        /// </summary>
        private static string CheckData(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return "";
            }
            // The regex is built on every call; its three ranges skip 0x09, 0x0A and 0x0D.
            Regex extraStrFilter = new Regex("[\x00-\x08]|[\x0b-\x0c]|[\x0e-\x1f]");
            // Trim runs first, so whitespace at the ends goes away even when it is a tab or
            // newline that the regex keeps.
            str = extraStrFilter.Replace(str.Trim(), "");
            return str;
        }

        /// <summary>
        /// Returns the MD5 of key followed by timeStramp as 32 lowercase hex digits.
        /// </summary>
        private string GetMd5(string key, string timeStramp)
        {
            string strResult;//加密的字符串（小写）
            MD5CryptoServiceProvider MD5Hash = new MD5CryptoServiceProvider();
            byte[] HashBytes;
            try
            {
                // UTF-8 is tried first; GB2312 is used only if getting the bytes throws.
                HashBytes = Encoding.UTF8.GetBytes(key + timeStramp);
            }
            catch (Exception ex)
            {
                // The GB2312 encoding must be available at runtime, or this fallback throws in
                // turn.
                HashBytes = Encoding.GetEncoding("GB2312").GetBytes(key + timeStramp);
            }
            byte[] OutPutBytes = MD5Hash.ComputeHash(HashBytes);
            MD5Hash.Clear();
            strResult = BitConverter.ToString(OutPutBytes);
            // BitConverter gives "0A-1B-…"; removing dashes and lowercasing gives "0a1b…".
            strResult = strResult.Replace("-", "").ToLower();
            return strResult;
        }

        /// <summary>
        /// 用户登录(验证码)
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="password">密码</param>
        /// <param name="isRememberPassword">是否记住密码</param>
        /// <param name="isAutoLogin">是否自动登录</param>
        /// <param name="veriCode">验证码</param>
        /// <param name="veriId">验证码编号</param>
        /// <param name="lInfo">错误信息</param>
        /// <returns>是否登录成功</returns>
        public bool Login_VericationCode(string loginUrl, string userName, string password, bool isRememberPassword, bool isAutoLogin, string veriCode, string veriId, ref string lInfo, out MessageInfo messageInfo)
        {
            // Variant of the password login that posts a picture verification code and its id
            // under verificationCode and verificationId. It skips the IP lookup and optional
            // device fields, always takes OrgName as the organization name, and leaves
            // LoginDetails unchanged.
            string url = URIUtils.CombineUrlAndMethodPath(loginUrl, "login");
            //拼Post参数
            string passwordSquare = password;
            if (password.StartsWith("enc:"))
            {
                passwordSquare = password.Remove(0, 4);
            }
            else
            {
                passwordSquare = ApplicationConsts.GetPasswordHash(userName, password);
            }

            string indentifyId = SystemInfo.GetMACId();
            string system = Environment.OSVersion.Platform.ToString() + Environment.OSVersion.Version.ToString();
            string version = ApplicationConsts.GetLocalVersion();
            string terminalType = SystemInfo.GetSystemType();
            // This path sends toolType "02"; the other login requests send "03".
            string toolType = "02";
            // An empty local version is sent as "1", as in the main login.
            string units = string.Format("userName={0}&password={1}&indentifyId={2}&system={3}&terminalType={4}&version={5}&loginType=00&toolType={6}&verificationCode={7}&verificationId={8}", userName, passwordSquare, indentifyId, system, terminalType, version == "" ? "1" : version, toolType, veriCode, veriId);

            messageInfo = new MessageInfo();
            // The result is handled like the main login: null or no OrgInfo is failure.
            LoginInfo loginInfo = _commonServiceNormal.GetResultNoPage<LoginInfo>(url, units, ref lInfo, ref messageInfo);

            // On success the same event and history order applies: account set, AfterLogin raised,
            // password stored, history saved.
            if (loginInfo != null && loginInfo.OrgInfo != null)
            {
                loginInfo.UserInfo.OrganizationName = loginInfo.OrgInfo.OrgName;
                loginInfo.UserInfo.OrgCode = loginInfo.OrgInfo.OrgCode;
                loginInfo.UserInfo.AccessToken = loginInfo.AccessToken;

                LoginAccount = loginInfo.UserInfo;
                DoAfterLogin();
                LoginAccount.LoginAccountPassword = passwordSquare;
                SaveHistoryLoginUser(LoginAccount, isRememberPassword, isAutoLogin);
                return true;
            }
            return false;
        }

        public bool GetQRCodeZZHLLoginInfo(string TId, out string loginStatusCode, out string lInfo, out MessageInfo messageInfo)
        {
            // Polls the QR-code platform service for the state of the code with this TId. Only
            // status "01" with OrgInfo present completes the login and returns true.
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetQRCodePlatformServiceUrl(), "getQRCodeLoginInfo");
            string indentifyId = SystemInfo.GetMACId();
            string system = Environment.OSVersion.Platform.ToString() + Environment.OSVersion.Version.ToString();
            string version = ApplicationConsts.GetLocalVersion();
            string terminalType = SystemInfo.GetSystemType();

            //登录获取ip地址
            IPInfos ipInfo = new IPInfos();
            string res = "";
            string desc = "";
            string timestrap = ((long)(DateTime.Now.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds).ToString();
            string param = "&timestamp=" + timestrap + "&sign=" + Consts.Instance.GetMD5(Consts.Instance.GetMD5SettingsValue(), timestrap);
            try
            {
                if (HttpWebRequestV2.RequestString(Consts.Instance.GetIpContentUrl(), param, "POST", out res, out desc))
                {
                    string ipinfo = JsonResultPack.GetInstance(res).Data;
                    if (!string.IsNullOrEmpty(ipinfo))
                    {
                        ipInfo = JsonResolveTool.Deserialize<IPInfos>(ipinfo);
                    }
                    else
                    {
                        LogHelper.WriteLog("登录获取ip后解析失败2");
                    }
                }
                else
                {
                    LogHelper.WriteLog("登录获取ip地址信息失败,请求地址失败:" + Consts.Instance.GetIpContentUrl());
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("登录获取ip地址信息失败;", ex);
            }
            finally
            {
                LogHelper.WriteLog("登录获取ip:res=" + res + "desc=" + desc);
                if (ipInfo == null)
                {
                    LogHelper.WriteLog("登录获取ip解析失败");
                    ipInfo = new IPInfos();
                }
            }
            // The body starts with "&" and carries TId, device data, toolType "03" and the ip and
            // location from the lookup. If the lookup failed, these take whatever a new IPInfos
            // holds.
            string units = string.Format("&TId={0}&indentifyId={1}&system={2}&terminalType={3}&version={4}&toolType={5}&ip={6}&location={7}", TId, indentifyId, system, terminalType, version == "" ? "1" : version, "03", ipInfo?.Ip, ipInfo?.Location);

            if (Consts.Instance.GetIsNeedMacAddressFunction() == "01")
            {
                units += "&macAddress=" + CheckData(SystemInfo.GetMACId());
            }

            if (Consts.Instance.GetIsNeedHardDiskIdFunction() == "01")
            {
                units += "&harddiskId=" + CheckData(SystemInfo.GetMainHardDiskId());
            }
            // The out values are reset before the request so every return path below leaves them
            // assigned.
            lInfo = "";
            loginStatusCode = "";
            messageInfo = new MessageInfo();

            // When the result is null or lacks OrgInfo, loginStatusCode stays "" and the method
            // returns false.
            LoginInfo loginInfo = _commonServiceNormal.GetResultNoPage<LoginInfo>(url, units, ref lInfo, ref messageInfo);

            if (loginInfo != null && loginInfo.OrgInfo != null)
            {
                // The status code reaches the caller only when OrgInfo is present.
                loginStatusCode = loginInfo.LoginStatusCode;
                // "01": all token, transaction-code, status and contact fields are copied,
                // LoginAccount is set and AfterLogin is raised.
                if (loginInfo.LoginStatusCode == "01")
                {
                    loginInfo.UserInfo.OrganizationName = loginInfo.OrgInfo.OrgName;
                    loginInfo.UserInfo.OrgCode = loginInfo.OrgInfo.OrgCode;
                    loginInfo.UserInfo.AccessToken = loginInfo.AccessToken;
                    loginInfo.UserInfo.PersonalTransactionCode = loginInfo.PersonalTransactionCode;
                    loginInfo.UserInfo.UnifiedTransactionCode = loginInfo.UnifiedTransactionCode;
                    loginInfo.UserInfo.LoginStatusCode = loginInfo.LoginStatusCode;
                    loginInfo.UserInfo.Linkname = loginInfo.OrgInfo.LinkName;
                    loginInfo.UserInfo.Linktel = loginInfo.OrgInfo.LinkTel;
                    loginInfo.UserInfo.EMail = loginInfo.OrgInfo.Email;

                    LoginAccount = loginInfo.UserInfo;
                    DoAfterLogin();
                    return true;
                }
                else if (loginInfo.LoginStatusCode == "02")
                {
                    // "02": the same fields except contacts are copied and LoginAccount is
                    // replaced, but no event fires and false is returned. GetBindingSignInfo
                    // relies on LoginAccount being set here.
                    loginInfo.UserInfo.OrganizationName = loginInfo.OrgInfo.OrgName;
                    loginInfo.UserInfo.OrgCode = loginInfo.OrgInfo.OrgCode;
                    loginInfo.UserInfo.AccessToken = loginInfo.AccessToken;
                    loginInfo.UserInfo.PersonalTransactionCode = loginInfo.PersonalTransactionCode;
                    loginInfo.UserInfo.UnifiedTransactionCode = loginInfo.UnifiedTransactionCode;
                    loginInfo.UserInfo.LoginStatusCode = loginInfo.LoginStatusCode;
                    // LoginAccount now holds the "02" account even though the call reports false.
                    LoginAccount = loginInfo.UserInfo;
                    return false;
                }
                else
                {
                    // Any other status only marks the returned object; LoginAccount is unchanged.
                    loginInfo.UserInfo.LoginStatusCode = loginInfo.LoginStatusCode;
                    return false;
                }
            }
       
            return false;
        }

        public bool GetQRCodeLoginInfoV3(string TId, out string loginStatusCode, out string lInfo, out MessageInfo messageInfo)
        {
            // Same flow and status handling as GetQRCodeZZHLLoginInfo, but against the QR-code
            // base service URL.
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetQRCodeBaseServiceUrl(), "getQRCodeLoginInfo");
            string indentifyId = SystemInfo.GetMACId();
            string system = Environment.OSVersion.Platform.ToString() + Environment.OSVersion.Version.ToString();
            string version = ApplicationConsts.GetLocalVersion();
            string terminalType = SystemInfo.GetSystemType();

            //登录获取ip地址
            IPInfos ipInfo = new IPInfos();
            string res = "";
            string desc = "";
            string timestrap = ((long)(DateTime.Now.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds).ToString();
            string param = "&timestamp=" + timestrap + "&sign=" + Consts.Instance.GetMD5(Consts.Instance.GetMD5SettingsValue(), timestrap);
            try
            {
                if (HttpWebRequestV2.RequestString(Consts.Instance.GetIpContentUrl(), param, "POST", out res, out desc))
                {
                    string ipinfo = JsonResultPack.GetInstance(res).Data;
                    if (!string.IsNullOrEmpty(ipinfo))
                    {
                        ipInfo = JsonResolveTool.Deserialize<IPInfos>(ipinfo);
                    }
                    else
                    {
                        LogHelper.WriteLog("登录获取ip后解析失败2");
                    }
                }
                else
                {
                    LogHelper.WriteLog("登录获取ip地址信息失败,请求地址失败:" + Consts.Instance.GetIpContentUrl());
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("登录获取ip地址信息失败;", ex);
            }
            finally
            {
                LogHelper.WriteLog("登录获取ip:res=" + res + "desc=" + desc);
                if (ipInfo == null)
                {
                    LogHelper.WriteLog("登录获取ip解析失败");
                    ipInfo = new IPInfos();
                }
            }
            // Same body layout as the platform variant: TId, device data, toolType "03", ip and
            // location.
            string units = string.Format("&TId={0}&indentifyId={1}&system={2}&terminalType={3}&version={4}&toolType={5}&ip={6}&location={7}", TId, indentifyId, system, terminalType, version == "" ? "1" : version, "03", ipInfo?.Ip, ipInfo?.Location);

            if (Consts.Instance.GetIsNeedMacAddressFunction() == "01")
            {
                units += "&macAddress=" + CheckData(SystemInfo.GetMACId());
            }

            if (Consts.Instance.GetIsNeedHardDiskIdFunction() == "01")
            {
                units += "&harddiskId=" + CheckData(SystemInfo.GetMainHardDiskId());
            }
            lInfo = "";
            loginStatusCode = "";
            messageInfo = new MessageInfo();

            LoginInfo loginInfo = _commonServiceNormal.GetResultNoPage<LoginInfo>(url, units, ref lInfo, ref messageInfo);

            if (loginInfo != null && loginInfo.OrgInfo != null)
            {
                loginStatusCode = loginInfo.LoginStatusCode;
                if (loginInfo.LoginStatusCode == "01")
                {
                    loginInfo.UserInfo.OrganizationName = loginInfo.OrgInfo.OrgName;
                    loginInfo.UserInfo.OrgCode = loginInfo.OrgInfo.OrgCode;
                    loginInfo.UserInfo.AccessToken = loginInfo.AccessToken;
                    loginInfo.UserInfo.PersonalTransactionCode = loginInfo.PersonalTransactionCode;
                    loginInfo.UserInfo.UnifiedTransactionCode = loginInfo.UnifiedTransactionCode;
                    loginInfo.UserInfo.LoginStatusCode = loginInfo.LoginStatusCode;
                    loginInfo.UserInfo.Linkname = loginInfo.OrgInfo.LinkName;
                    loginInfo.UserInfo.Linktel = loginInfo.OrgInfo.LinkTel;
                    loginInfo.UserInfo.EMail = loginInfo.OrgInfo.Email;

                    LoginAccount = loginInfo.UserInfo;
                    DoAfterLogin();
                    return true;
                }
                else if (loginInfo.LoginStatusCode == "02")
                {
                    loginInfo.UserInfo.OrganizationName = loginInfo.OrgInfo.OrgName;
                    loginInfo.UserInfo.OrgCode = loginInfo.OrgInfo.OrgCode;
                    loginInfo.UserInfo.AccessToken = loginInfo.AccessToken;
                    loginInfo.UserInfo.PersonalTransactionCode = loginInfo.PersonalTransactionCode;
                    loginInfo.UserInfo.UnifiedTransactionCode = loginInfo.UnifiedTransactionCode;
                    loginInfo.UserInfo.LoginStatusCode = loginInfo.LoginStatusCode;
                    LoginAccount = loginInfo.UserInfo;
                    return false;
                }
                else
                {
                    loginInfo.UserInfo.LoginStatusCode = loginInfo.LoginStatusCode;
                    return false;
                }
            }

            return false;
        }

        public bool GetLoginUserInfo(string actionId, out string loginStatusCode, out string lInfo, out MessageInfo messageInfo)
        {
            // Same flow as the QR status query, keyed by actionId and posted to
            // "login/getLoginUserInfo" on the base service.
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetQRCodeBaseServiceUrl(), "login/getLoginUserInfo");
            string indentifyId = SystemInfo.GetMACId();
            string system = Environment.OSVersion.Platform.ToString() + Environment.OSVersion.Version.ToString();
            string version = ApplicationConsts.GetLocalVersion();
            string terminalType = SystemInfo.GetSystemType();

            //登录获取ip地址
            IPInfos ipInfo = new IPInfos();
            string res = "";
            string desc = "";
            string timestrap = ((long)(DateTime.Now.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds).ToString();
            string param = "&timestamp=" + timestrap + "&sign=" + Consts.Instance.GetMD5(Consts.Instance.GetMD5SettingsValue(), timestrap);
            try
            {
                if (HttpWebRequestV2.RequestString(Consts.Instance.GetIpContentUrl(), param, "POST", out res, out desc))
                {
                    string ipinfo = JsonResultPack.GetInstance(res).Data;
                    if (!string.IsNullOrEmpty(ipinfo))
                    {
                        ipInfo = JsonResolveTool.Deserialize<IPInfos>(ipinfo);
                    }
                    else
                    {
                        LogHelper.WriteLog("登录获取ip后解析失败2");
                    }
                }
                else
                {
                    LogHelper.WriteLog("登录获取ip地址信息失败,请求地址失败:" + Consts.Instance.GetIpContentUrl());
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("登录获取ip地址信息失败;", ex);
            }
            finally
            {
                LogHelper.WriteLog("登录获取ip:res=" + res + "desc=" + desc);
                if (ipInfo == null)
                {
                    LogHelper.WriteLog("登录获取ip解析失败");
                    ipInfo = new IPInfos();
                }
            }
            // Here actionId takes the place of TId; the rest of the body matches the QR variants.
            string units = string.Format("&actionId={0}&indentifyId={1}&system={2}&terminalType={3}&version={4}&toolType={5}&ip={6}&location={7}", actionId, indentifyId, system, terminalType, version == "" ? "1" : version, "03", ipInfo?.Ip, ipInfo?.Location);

            if (Consts.Instance.GetIsNeedMacAddressFunction() == "01")
            {
                units += "&macAddress=" + CheckData(SystemInfo.GetMACId());
            }

            if (Consts.Instance.GetIsNeedHardDiskIdFunction() == "01")
            {
                units += "&harddiskId=" + CheckData(SystemInfo.GetMainHardDiskId());
            }
            lInfo = "";
            loginStatusCode = "";
            messageInfo = new MessageInfo();

            LoginInfo loginInfo = _commonServiceNormal.GetResultNoPage<LoginInfo>(url, units, ref lInfo, ref messageInfo);

            if (loginInfo != null && loginInfo.OrgInfo != null)
            {
                loginStatusCode = loginInfo.LoginStatusCode;
                if (loginInfo.LoginStatusCode == "01")
                {
                    loginInfo.UserInfo.OrganizationName = loginInfo.OrgInfo.OrgName;
                    loginInfo.UserInfo.OrgCode = loginInfo.OrgInfo.OrgCode;
                    loginInfo.UserInfo.AccessToken = loginInfo.AccessToken;
                    loginInfo.UserInfo.PersonalTransactionCode = loginInfo.PersonalTransactionCode;
                    loginInfo.UserInfo.UnifiedTransactionCode = loginInfo.UnifiedTransactionCode;
                    loginInfo.UserInfo.LoginStatusCode = loginInfo.LoginStatusCode;
                    loginInfo.UserInfo.Linkname = loginInfo.OrgInfo.LinkName;
                    loginInfo.UserInfo.Linktel = loginInfo.OrgInfo.LinkTel;
                    loginInfo.UserInfo.EMail = loginInfo.OrgInfo.Email;

                    LoginAccount = loginInfo.UserInfo;
                    DoAfterLogin();
                    return true;
                }
                else if (loginInfo.LoginStatusCode == "02")
                {
                    loginInfo.UserInfo.OrganizationName = loginInfo.OrgInfo.OrgName;
                    loginInfo.UserInfo.OrgCode = loginInfo.OrgInfo.OrgCode;
                    loginInfo.UserInfo.AccessToken = loginInfo.AccessToken;
                    loginInfo.UserInfo.PersonalTransactionCode = loginInfo.PersonalTransactionCode;
                    loginInfo.UserInfo.UnifiedTransactionCode = loginInfo.UnifiedTransactionCode;
                    loginInfo.UserInfo.LoginStatusCode = loginInfo.LoginStatusCode;
                    LoginAccount = loginInfo.UserInfo;
                    return false;
                }
                else
                {
                    loginInfo.UserInfo.LoginStatusCode = loginInfo.LoginStatusCode;
                    return false;
                }
            }

            return false;
        }

        public bool ConnectUserInfo(string userName,string password, string TId, out string lInfo)
        {
            // Links a QR code (TId) to an account by name and password. It posts directly through
            // HttpWebRequestV2 rather than the common service, and on success fills LoginAccount
            // and raises AfterLogin without touching LoginDetails or the history file.
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetQRCodeBaseServiceUrl(), "connectUserInfo");
            //拼Post参数
            string passwordSquare = password;
            if (password.StartsWith("enc:"))
            {
                passwordSquare = password.Remove(0, 4);
            }
            else
            {
                passwordSquare = ApplicationConsts.GetPasswordHash(userName, password);
            }
            // The password goes through the same "enc:" rule as the login paths before it is added
            // to the body.
            string units = string.Format("&TId={0}&userName={1}&password={2}", TId, userName, passwordSquare);
            LogHelper.WriteLog("connectUserInfo loginUrl:" + url);
            string result, desc;
            // Three outcomes: transport failure puts desc in lInfo; a server error puts the
            // envelope message in lInfo; success deserializes Data into a LoginInfo.
            if (HttpWebRequestV2.RequestString(url, units, out result, out desc))
            {
                LogHelper.WriteLog("connectUserInfoResult:" + JsonResultPack.GetInstance(result).Msg);
                // The result string is parsed again by each GetInstance call; all of them read the
                // same response.
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    string userdata = JsonResultPack.GetInstance(result).Data;
                    // The deserialized object is used without a null check, so Data must contain
                    // UserInfo and OrgInfo when the envelope is OK.
                    LoginInfo loginInfo = JsonResolveTool.Deserialize<LoginInfo>(userdata);
                    loginInfo.UserInfo.OrganizationName = loginInfo.OrgInfo.OrgName;
                    loginInfo.UserInfo.OrgCode = loginInfo.OrgInfo.OrgCode;
                    loginInfo.UserInfo.AccessToken = loginInfo.AccessToken;
                    loginInfo.UserInfo.PersonalTransactionCode = loginInfo.PersonalTransactionCode;
                    loginInfo.UserInfo.UnifiedTransactionCode = loginInfo.UnifiedTransactionCode;
                    loginInfo.UserInfo.LoginStatusCode = loginInfo.LoginStatusCode;
                    // LoginAccount is replaced before AfterLogin so handlers see the linked
                    // account.
                    LoginAccount = loginInfo.UserInfo;
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    // AfterLogin fires after lInfo is set, so handlers run after the message is
                    // available to the caller.
                    DoAfterLogin();                    
                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(result);
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return false;
                }
            }
            else
            {
                // On transport failure lInfo carries the HTTP layer's description.
                lInfo = desc;
                return false;
            }            
        }

        public bool ZZHLConnectUserInfo(string userName, string password, string TId, out string lInfo)
        {
            // Same as ConnectUserInfo, but posted to the QR-code platform service URL.
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetQRCodePlatformServiceUrl(), "connectUserInfo");
            //拼Post参数
            string passwordSquare = password;
            if (password.StartsWith("enc:"))
            {
                passwordSquare = password.Remove(0, 4);
            }
            else
            {
                passwordSquare = ApplicationConsts.GetPasswordHash(userName, password);
            }
            string units = string.Format("&TId={0}&userName={1}&password={2}", TId, userName, passwordSquare);
            LogHelper.WriteLog("connectUserInfo loginUrl:" + url);
            string result, desc;
            if (HttpWebRequestV2.RequestString(url, units, out result, out desc))
            {
                LogHelper.WriteLog("connectUserInfoResult:" + JsonResultPack.GetInstance(result).Msg);
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    string userdata = JsonResultPack.GetInstance(result).Data;
                    LoginInfo loginInfo = JsonResolveTool.Deserialize<LoginInfo>(userdata);
                    loginInfo.UserInfo.OrganizationName = loginInfo.OrgInfo.OrgName;
                    loginInfo.UserInfo.OrgCode = loginInfo.OrgInfo.OrgCode;
                    loginInfo.UserInfo.AccessToken = loginInfo.AccessToken;
                    loginInfo.UserInfo.PersonalTransactionCode = loginInfo.PersonalTransactionCode;
                    loginInfo.UserInfo.UnifiedTransactionCode = loginInfo.UnifiedTransactionCode;
                    loginInfo.UserInfo.LoginStatusCode = loginInfo.LoginStatusCode;
                    LoginAccount = loginInfo.UserInfo;
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    DoAfterLogin();
                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(result);
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return false;
                }
            }
            else
            {
                lInfo = desc;
                return false;
            }
        }

        public bool BindUserInfo(string userName, string password, string actionId, out string lInfo)
        {
            // Same as ConnectUserInfo, keyed by actionId and posted to "login/bindUserInfo" on the
            // base service; the log lines reuse the connectUserInfo wording.
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetQRCodeBaseServiceUrl(), "login/bindUserInfo");
            //拼Post参数
            string passwordSquare = password;
            if (password.StartsWith("enc:"))
            {
                passwordSquare = password.Remove(0, 4);
            }
            else
            {
                passwordSquare = ApplicationConsts.GetPasswordHash(userName, password);
            }
            // Body keys are actionId, userName and the processed password.
            string units = string.Format("&actionId={0}&userName={1}&password={2}", actionId, userName, passwordSquare);
            LogHelper.WriteLog("connectUserInfo loginUrl:" + url);
            string result, desc;
            if (HttpWebRequestV2.RequestString(url, units, out result, out desc))
            {
                LogHelper.WriteLog("connectUserInfoResult:" + JsonResultPack.GetInstance(result).Msg);
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    string userdata = JsonResultPack.GetInstance(result).Data;
                    LoginInfo loginInfo = JsonResolveTool.Deserialize<LoginInfo>(userdata);
                    loginInfo.UserInfo.OrganizationName = loginInfo.OrgInfo.OrgName;
                    loginInfo.UserInfo.OrgCode = loginInfo.OrgInfo.OrgCode;
                    loginInfo.UserInfo.AccessToken = loginInfo.AccessToken;
                    loginInfo.UserInfo.PersonalTransactionCode = loginInfo.PersonalTransactionCode;
                    loginInfo.UserInfo.UnifiedTransactionCode = loginInfo.UnifiedTransactionCode;
                    loginInfo.UserInfo.LoginStatusCode = loginInfo.LoginStatusCode;
                    LoginAccount = loginInfo.UserInfo;
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    DoAfterLogin();
                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(result);
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return false;
                }
            }
            else
            {
                lInfo = desc;
                return false;
            }
        }

        public bool GetSignUserIdentityInfo(string userName, string password, string accessToken, string TId, out string signUserId, out string personName, out string lInfo)
        {
            // Asks the QR-code base service for the identity of whoever scanned TId, using
            // accessToken. True only when both signUserId and personName come back non-empty.
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetQRCodeBaseServiceUrl(), "getSignUserIdentityInfo");
            //拼Post参数
            string units = string.Format("&userName={0}&password={1}&accessToken={2}&TId={3}", "", "", accessToken,TId);
            LogHelper.WriteLog("获取身份认证状态getSignUserIdentityInfo:" + url);
            signUserId = "";
            personName = "";
            string result, desc;
            if (HttpWebRequestV2.RequestString(url, units, out result, out desc))
            {
                LogHelper.WriteLog("获取getSignUserIdentityInfo:" + result);
                lInfo = "";
                // Even when the envelope is OK, the data can still fail the key and empty checks
                // below, and lInfo is then overwritten with a fixed message.
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {                    
                    try
                    {
                        string info = JsonResultPack.GetInstance(result).Data;
                        // A Data value that does not deserialize to a string dictionary throws and
                        // is handled by the catch below.
                        var dic = JsonResolveTool.Deserialize<Dictionary<string, string>>(info);
                        lInfo = JsonResultPack.GetInstance(result).Msg;
                        // Both keys must be present. With one missing, the out values stay "" and
                        // false is returned.
                        if (dic.ContainsKey("signUserId") && dic.ContainsKey("personName"))
                        { 
                            signUserId = dic["signUserId"];
                            personName = dic["personName"];
                            // Both keys present but either value empty: the values are still
                            // written to the out parameters, yet the method returns false.
                            if (!string.IsNullOrEmpty(signUserId) && !string.IsNullOrEmpty(personName))
                            { 
                                return true;
                            }
                            else
                            {
                                lInfo = "获取扫码人信息数据不正确！";
                                return false;
                            }
                        }
                        else
                        {
                            lInfo = "获取扫码人信息数据不正确！";
                            return false;
                        }             
                    }
                    catch
                    {
                        // Any exception while reading the data gives a fixed message in place of
                        // the server message.
                        LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        LogHelper.WriteLog(result);
                        lInfo = "服务器返回的数据无法解析";
                        return false;
                    }
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(result);
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return false;
                }
            }
            // Reached on transport failure; lInfo becomes desc.
            lInfo = desc;
            return false;
        }

        public bool CALogin(string loginUrl, string caSerialNumber, string caType, string caSignedValue, string orgId, string supplierId, string exchangeCert, string randomNum, ref string lInfo, out MessageInfo messageInfo)
        {
            // CA-certificate login. randomNum is sent as signRandomNum, the same field name
            // GetCaLoginRandomNum reads, and loginType is "02" where password logins send "00".
            string url = URIUtils.CombineUrlAndMethodPath(loginUrl, "login");

            string indentifyId = SystemInfo.GetMACId();
            string system = Environment.OSVersion.Platform.ToString() + Environment.OSVersion.Version.ToString();
            string version = ApplicationConsts.GetLocalVersion();
            string terminalType = SystemInfo.GetSystemType();
            string toolType = "03";
            // orgId fills both orgId and orgCode, and supplierId is sent as crtCode. Twelve
            // indexed placeholders, 0 to 13 with orgId reused, must stay aligned with the argument
            // list.
            string post = string.Format("caSerialNumber={0}&caType={1}&caSignedValue={2}&system={3}&terminalType={4}&version={5}&orgId={6}&indentifyId={7}&orgCode={8}&crtCode={9}&exchangeCert={10}&toolType={11}&signRandomNum={12}&loginType={13}", caSerialNumber, caType, caSignedValue, system, terminalType, version == "" ? "1" : version, orgId, indentifyId, orgId, supplierId, exchangeCert, toolType, randomNum, "02");
            messageInfo = new MessageInfo();
            LoginInfo loginInfo = _commonServiceNormal.GetResultNoPage<LoginInfo>(url, post, ref lInfo, ref messageInfo);
            if (loginInfo != null && loginInfo.OrgInfo != null)
            {
                loginInfo.UserInfo.OrganizationName = loginInfo.OrgInfo.OrgName;
                loginInfo.UserInfo.OrgCode = loginInfo.OrgInfo.OrgCode;
                loginInfo.UserInfo.AccessToken = loginInfo.AccessToken;

                LoginAccount = loginInfo.UserInfo;
                DoAfterLogin();
                return true;
            }
            // A server message mentioning a missing CA signature value is reworded to say the CA
            // is bound to no user. lInfo must be non-null here, since Contains is called on it.
            if (lInfo.Contains("CA签名值不存在")) lInfo = lInfo.Replace("CA签名值不存在", "该CA没有绑定用户");
            return false;
        }

        public string GetCaLoginRandomNum(string loginUrl, out string lInfo, out MessageInfo messageInfo)
        {
            // Returns the signRandomNum issued by the server, or "" when the response lacks it or
            // it is null.
            string url = URIUtils.CombineUrlAndMethodPath(loginUrl, "getCaLoginRandomNum");
            string indentifyId = SystemInfo.GetMACId();
            string system = Environment.OSVersion.Platform.ToString() + Environment.OSVersion.Version.ToString();
            string version = ApplicationConsts.GetLocalVersion();
            string terminalType = SystemInfo.GetSystemType();
            string toolType = "03";
            // Only device data and toolType "03" are sent; no user data is needed to get the
            // random number.
            string units = string.Format("system={0}&terminalType={1}&version={2}&indentifyId={3}&toolType={4}", system, terminalType, version == "" ? "1" : version, indentifyId, toolType);
            lInfo = "";

            LogHelper.WriteLog(url + units);

            messageInfo = new MessageInfo();
            // The Data part is read as a loose dictionary, so signRandomNum can be any JSON type
            // and is turned into text with ToString.
            Dictionary<string, object> dic = _commonServiceNormal.GetResultNoPage<Dictionary<string, object>>(url, units, ref lInfo, ref messageInfo);
            if (dic != null && dic.ContainsKey("signRandomNum") && dic["signRandomNum"] != null)
                return dic["signRandomNum"].ToString();
            return "";
        }

        public bool LogoutRest(string accessToken, ref string lInfo)
        {
            // Ends the session for accessToken on the user-manager service. AfterLogout is raised
            // only when the server reports success.
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetUserManagerUrl(), "logoutRest");
            string units = string.Format("accessToken={0}", accessToken);
            LogHelper.WriteLog("logoutRest:" + url);
            string result, desc;
            if (HttpWebRequestV2.RequestString(url, units, out result, out desc))
            {
                LogHelper.WriteLog("logoutRest:" + result);
                // On a server-side failure only a log line is written; lInfo keeps its incoming
                // value.
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    // LoginAccount is not cleared here; handlers of AfterLogout see the account
                    // that was logged in.
                    DoAfterLogout();
                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：logoutRest失败");
                    return false;
                }
            }
            else
            {
                // Only transport failures report a reason to the caller.
                lInfo = desc;
                return false;
            }            
        }

        public bool SetUserActivity(string userName, string activityType)
        {
            // Posts an activity record for userName; the result is the server's success flag, and
            // false on transport failure.
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetUserManagerUrl(), "setUserActivity");
            string units = string.Format("userName={0}&activityType={1}", userName, activityType);
            string result, desc;
            if (HttpWebRequestV2.RequestString(url, units, out result, out desc))
            {
                LogHelper.WriteLog("setUserActivity:" + result);
                // The raw response is logged before the envelope is checked.
                return JsonResultPack.GetInstance(result).RetIsOk();
            }
            LogHelper.WriteLog("setUserActivity:" + desc);
            return false;
        }

        public System.Drawing.Image GetUserLogo(string userName, string password, string accessToken, ref string lInfo)
        {
            //拼Post参数
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetUserManagerUrl(), "getUserLogo");
            string units = string.Format("userName={0}&password={1}&accessToken={2}", userName, password, accessToken);
            // The parameters go in the query string, so the download is a GET with credentials in it.
            string fileNameAll = url + "?" + units;
            System.Drawing.Image imgHead = null;

            // A MemoryStream is passed by ref, so DownloadFile may replace it; the null check
            // below covers a replacement with null. The stream stays open because Image.FromStream
            // needs it for the image's lifetime.
            System.IO.Stream imageStream = new MemoryStream();
            // A failed download leaves imgHead null; lInfo is never written in this method.
            if (HttpFileTransferByNormal.DownloadFile(fileNameAll, ref imageStream))
            {
                if (imageStream != null)
                {
                    try
                    {
                        // The second argument turns on embedded colour management. Data that is
                        // not a valid image throws, which is logged and gives null.
                        imgHead = Image.FromStream(imageStream, true);
                    }
                    catch (Exception e)
                    {
                        LogHelper.WriteLog("获取用户头像失败:", e);
                        imgHead = null;
                    }
                }
            }
            return imgHead;
        }

        public bool SetUserLogo(string userName, string password, string accessToken, string fileName, ref string lInfo)
        {
            //拼Post参数
            string url = SettingConfig.SystemConfigManager().GetUploadUserLogoUrl();
            // Credentials and token are sent in the upload URL query.
            string units = string.Format("userName={0}&password={1}&accessToken={2}", userName, password, accessToken);
            string result = null;
            string desc = "";
            // The parameters are appended with no "?" or "&" inserted, so the configured upload
            // URL must already end with the separator.
            url = url + units;

            if (HttpFileTransferByNormal.UploadFile(url, fileName, ref result, ref desc))
            {//返回正确码
                // A transfer that succeeds still returns false when the envelope is not OK; lInfo
                // then holds the server message.
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(result);
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return false;
                }
            }
            else
            {
                lInfo = desc;
                return false;
            }
        }

        /*
         * 设置AccessToken为有效可用的
         */
        public bool SetTokenValid(string userName, string accessToken, ref string lInfo)
        {
            //拼Post参数
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetUserManagerUrl(), "setTokenValid");
            // Marks accessToken as usable for userName. On a server rejection false is returned
            // and lInfo is left unchanged.
            string units = string.Format("userName={0}&accessToken={1}", userName, accessToken);
            LogHelper.WriteLog("设置token有效:" + url);
            string result, desc;
            if (HttpWebRequestV2.RequestString(url, units, out result, out desc))
            {
                LogHelper.WriteLog("设置token有效:" + result);
                // Only the envelope result counts; the response body is logged before it is
                // checked.
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：设置token有效失败");
                    return false;
                }
            }
            else
            {
                // Transport failures put the HTTP description into lInfo.
                lInfo = desc;
                return false;
            }            
        }
        public bool SubmitFeedback(string usercode, string password, string content, string contact, ref string lInfo)
        {
            lInfo = "";
            return true;
        }
        public void AppActivityLog(string infoType,string ip, ref string lInfo)
        {
        }
        /// <summary>
        /// Raised by DoAfterLogin after the login paths have set LoginAccount.
        /// </summary>
        public event EventHandler AfterLogin = null;
        public event EventHandler AfterLogout = null;

        /// <summary>
        /// Raises AfterLogin with null sender and null event args, so handlers must read state from
        /// this service, not from the arguments.
        /// </summary>
        protected void DoAfterLogin()
        {
            if (this.AfterLogin != null)
            {
                // The null check avoids a call when no handler is attached.
                this.AfterLogin(null, null);
            }
        }

        /// <summary>
        /// Raises AfterLogout the same way, with null sender and args; only LogoutRest calls it.
        /// </summary>
        protected void DoAfterLogout()
        {
            if (this.AfterLogout != null)
            {
                this.AfterLogout(null, null);
            }
        }

        #region 用户登录成功记录方法 获取历史登录过账号列表 并保存账号的数据信息

        /// <summary>
        /// Reads the saved account list from the XML file in the work path. A missing file or a
        /// deserialization error gives an empty list, never an exception.
        /// </summary>
        public List<UserInfo> GetHistoryLoginUserList()
        {
            List<UserInfo> resultList = new List<UserInfo>();
            string filePath = SettingConfig.SystemConfigManager().GetWorkPath();
            // File path is work path + separator + the configured file name; SaveHistoryLoginUser
            // builds the same path.
            string fileName = filePath + Path.DirectorySeparatorChar + xmlRes.ProjectXmlInfo.UserListXml;
            // Before the first save there is no file, so an empty list is returned.
            if (!File.Exists(fileName))
            {
                return resultList;
            }

            // The root element name must match the one SaveHistoryLoginUser writes.
            try
            {
                resultList = XmlSerializerHelper.DeserializerFromFile<List<UserInfo>>(
                    fileName, xmlRes.ProjectXmlInfo.UserListXmlRootName);
            }
            catch (Exception e)
            {
                // A damaged file reads as empty, and the next save then overwrites it with a list
                // holding only the new account.
                resultList = new List<UserInfo>();
                LogHelper.WriteLog("异常", e);
            }

            return resultList;
        }

        /// <summary>
        /// 保存上次登录账号基本信息
        /// </summary>
        /// <param name="info">用户信息</param>
        /// <param name="isRememberPassword">是否记住密码</param>
        /// <param name="isAutoLogin">是否自动登录</param>
        public void SaveHistoryLoginUser(UserInfo info, bool isRememberPassword, bool isAutoLogin)
        {
            List<UserInfo> userList = null;
            // Only account name, password and account type are copied, so tokens and organization
            // data from the login are never written to the history file.
            UserInfo tmpInfo = new UserInfo();
            tmpInfo.LoginAccount = info.LoginAccount;
            tmpInfo.LoginAccountPassword = info.LoginAccountPassword;
            tmpInfo.LoginAccountType = info.LoginAccountType;
            string filePath = SettingConfig.SystemConfigManager().GetWorkPath();
            string fileName = filePath + Path.DirectorySeparatorChar.ToString() + xmlRes.ProjectXmlInfo.UserListXml;
            if (tmpInfo == null)
            {
                return;
            }
            try
            {
                // SaveHistoryLoginUser reads the current list first, then rewrites the whole file.
                userList = GetHistoryLoginUserList();
                if (userList == null)
                {
                    userList = new List<UserInfo>();
                }

                // Accounts match by exact, case-sensitive string equality of LoginAccount.
                UserInfo userInfo1 = userList.Find(delegate(UserInfo item)
                {
                    if (item.LoginAccount == tmpInfo.LoginAccount)
                    {//用户账号
                        return true;
                    }
                    return false;
                });
                if (userInfo1 != null)
                {
                    // The old entry is replaced by the three-field copy, so its earlier flags are
                    // dropped before the loop sets new ones.
                    userList[userList.IndexOf(userInfo1)] = tmpInfo;
                }
                else
                {
                    userList.Add(tmpInfo);
                }
                if (userList != null)
                {
                    // Exactly the matching account is marked as the last login and gets the new
                    // flags, and the new password only when it is remembered or used for auto
                    // login. All other entries are cleared of the last-login mark but
                    // keep their saved passwords and flags.
                    for (int i = 0; i < userList.Count; i++)
                    {
                        // Example: saved [A (last), B], login as B with remember true: B gets last
                        // "true", password kept, remember "true", auto "false"; A only gets last
                        // "false". A stored entry with a null LoginAccount throws here, is logged
                        // by the catch, and the file is not written.
                        if (userList[i].LoginAccount.Equals(tmpInfo.LoginAccount))
                        {
                            userList[i].IsLastLoginAccount = "true";
                            string accountPassword = "";
                            // With neither remember nor auto login the saved password is cleared
                            // for this account.
                            accountPassword = (isRememberPassword || isAutoLogin) ? tmpInfo.LoginAccountPassword : "";
                            userList[i].LoginAccountPassword = accountPassword;
                            if (isRememberPassword)
                            {
                                userList[i].IsRememberPassword = "true";
                            }
                            else
                            {
                                userList[i].IsRememberPassword = "false";
                            }
                            if (isAutoLogin)
                            {
                                userList[i].IsAutoLogin = "true";
                            }
                            else
                            {
                                userList[i].IsAutoLogin = "false";
                            }
                        }
                        else
                        {
                            // Other accounts lose only the last-login mark.
                            userList[i].IsLastLoginAccount = "false";
                        }
                    }
                }

                // The whole list is serialized back, replacing the file's earlier content.
                XmlSerializerHelper.SerializerToFile(userList, xmlRes.ProjectXmlInfo.UserListXmlRootName, fileName);
            }
            catch (Exception e)
            {
                // Failures in reading, matching or writing are logged only; the caller is not
                // told.
                LogHelper.WriteLog(e.Message, e);
            }
        }

        /// <summary>
        /// 获取登录验证码
        /// </summary>
        /// <returns></returns>
        public string GetLoginVerificationCodeImage(string loginUrl, out string verificationId, out string lInfo, out MessageInfo messageInfo)
        {
            // Fetches a picture verification code. It returns the base64 image text and gives its
            // id through verificationId; both are needed for Login_VericationCode.
            string url = URIUtils.CombineUrlAndMethodPath(loginUrl, "getLoginVerificationCodeImage");            
            lInfo = "";

            LogHelper.WriteLog(url);

            verificationId = "";
            messageInfo = new MessageInfo();
            // The request has an empty body; the Data part is read as a loose dictionary.
            Dictionary<string, object> dic = _commonServiceNormal.GetResultNoPage<Dictionary<string, object>>(url, "", ref lInfo, ref messageInfo);
            if (dic != null && dic.ContainsKey("verificationId") && dic["verificationId"] != null)
            {
                verificationId = dic["verificationId"].ToString();
                // An id that comes back empty ends the call with "", even if an image was sent.
                if (string.IsNullOrEmpty(verificationId))
                    return "";
            }
            else
            {
                return "";
            }
            // When the id is present but the image is missing, verificationId is filled while the
            // method returns "".
            if (dic != null && dic.ContainsKey("imageBase64") && dic["imageBase64"] != null)
                return dic["imageBase64"].ToString();
            else
                return "";
        }

        #endregion

        #region 招标管家（代理机构端）的登录
        /// <summary>
        /// 招标管家的账号登录：平台的login（同Login），sessionId为这次登录的访问令牌
        /// </summary>
        public bool LoginToRENTENO(string loginUrl, string userName, string password, bool isRememberPassword, bool isAutoLogin, ref string sessionId, ref string lInfo)
        {
            MessageInfo messageInfo;
            // Delegates to the main Login with no verification data, so history saving and
            // AfterLogin happen as there.
            if (!Login(loginUrl, userName, password, "", "", isRememberPassword, isAutoLogin, "", "", ref lInfo, out messageInfo))
                return false;
            // On success the session id is the new access token; on failure sessionId keeps its
            // incoming value.
            sessionId = LoginAccount.AccessToken;
            return true;
        }

        /// <summary>
        /// 取登录会话所属单位的名称（getCompanyName），记为当前账户的单位名称
        /// </summary>
        public bool GetCompanyName(string loginUrl, string sessionId, ref string lInfo)
        {
            string url = URIUtils.CombineUrlAndMethodPath(loginUrl, "getCompanyName");
            string result, desc;
            // The session id is sent as accessToken.
            if (!HttpWebRequestV2.RequestString(url, string.Format("accessToken={0}", sessionId), out result, out desc))
            {
                lInfo = desc;
                return false;
            }
            JsonResultPack pack = JsonResultPack.GetInstance(result);
            lInfo = pack.Msg;
            if (!pack.RetIsOk())
                return false;
            // LoginAccount must already be set by an earlier login, since the organization name is
            // written onto it.
            LoginAccount.OrganizationName = pack.GetDataKeyValue("orgName");
            return true;
        }

        /// <summary>
        /// 切换当前登录账户的默认单位与角色（changeDefaultOrgOrRolRest）；成功后记下当前角色编码
        /// </summary>
        public bool ChangeDefaultOrgOrRolRest(string accessToken, string userName, string password, string orgId, string roleId, ref string lInfo)
        {
            // Password and token go to the server unchanged; the "enc:" rule is not applied here.
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetUserManagerUrl(), "changeDefaultOrgOrRolRest");
            string units = string.Format("accessToken={0}&userName={1}&password={2}&orgId={3}&roleId={4}", accessToken, userName, password, orgId, roleId);
            string result, desc;
            if (!HttpWebRequestV2.RequestString(url, units, out result, out desc))
            {
                lInfo = desc;
                return false;
            }
            JsonResultPack pack = JsonResultPack.GetInstance(result);
            lInfo = pack.Msg;
            if (!pack.RetIsOk())
                return false;
            // The role code is updated only when LoginDetails and its role list exist, which after
            // the shown paths means the main Login ran.
            if (LoginDetails != null && LoginDetails.TRoleList != null)
            {
                // The role is matched by Id against the roleId just sent.
                TRole role = LoginDetails.TRoleList.Find(r => r.Id == roleId);
                // If no role has that Id, the current role code becomes null, not the old value.
                LoginDetails.CurrentRoleCode = role == null ? null : role.RoleCode;
            }
            return true;
        }

        /// <summary>
        /// 通知平台刷新访问令牌（refreshAccessToken），令牌失效时返回false
        /// </summary>
        public bool RefreshAccessToken(string accessToken, out string lInfo)
        {
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetUserManagerUrl(), "refreshAccessToken");
            string result;
            // On transport failure lInfo receives the HTTP description directly; otherwise it is
            // replaced by the envelope message below.
            if (!HttpWebRequestV2.RequestString(url, string.Format("accessToken={0}", accessToken), out result, out lInfo))
                return false;
            JsonResultPack pack = JsonResultPack.GetInstance(result);
            // The message is kept even on success, so lInfo is never left as the transport
            // description here.
            lInfo = pack.Msg;
            return pack.RetIsOk();
        }

        /// <summary>
        /// 扫码登录：扫码的账户信息（getQRCodeLoginInfo）；已扫码时返回true，已绑定账户的
        /// TradingPlatformAccessToken为其访问令牌，未绑定的为空
        /// </summary>
        public bool GetBindingSignInfo(string TId, ref UserInfo userInfo, ref string lInfo)
        {
            string loginStatusCode;
            MessageInfo messageInfo;
            // Uses the base-service QR query, which sets LoginAccount for statuses "01" and "02".
            bool isLogin = GetQRCodeLoginInfoV3(TId, out loginStatusCode, out lInfo, out messageInfo);
            // Status "" or any code other than "01"/"02" returns false and leaves userInfo
            // unchanged.
            if (loginStatusCode != "01" && loginStatusCode != "02")
                return false;
            // userInfo becomes the same object as LoginAccount, so the token copy below also
            // changes LoginAccount.
            userInfo = LoginAccount;
            // Example: "01" returns isLogin true and copies AccessToken into
            // TradingPlatformAccessToken; "02" returns true with that field left as it was.
            if (isLogin)
                userInfo.TradingPlatformAccessToken = userInfo.AccessToken;
            return true;
        }

        /// <summary>
        /// 以扫码所得的账户（带访问令牌）登录交易平台
        /// </summary>
        public bool LoginToTradingPlatform(UserInfo userInfo, ref string lInfo)
        {
            // A null account or an empty AccessToken is refused with a fixed message.
            if (userInfo == null || string.IsNullOrEmpty(userInfo.AccessToken))
            {
                lInfo = "未取得登录令牌";
                return false;
            }
            // No request is made and AfterLogin is not raised; the account is only set as current.
            LoginAccount = userInfo;
            return true;
        }

        /// <summary>
        /// 记下登录二维码的登录状态（setQrCodeLoginStatus）
        /// </summary>
        public bool SetQrCodeLoginStatus(string TId, string loginStatus, string loginTime, string caOrgType, string accessToken, ref string lInfo)
        {
            // Posts the given login status for the QR code TId to the base service; the result is
            // the server's success flag.
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetQRCodeBaseServiceUrl(), "setQrCodeLoginStatus");
            // All five values are sent as given, with loginTime and caOrgType passed through
            // unchanged.
            string units = string.Format("TId={0}&loginStatus={1}&loginTime={2}&caOrgType={3}&accessToken={4}", TId, loginStatus, loginTime, caOrgType, accessToken);
            string result, desc;
            if (!HttpWebRequestV2.RequestString(url, units, out result, out desc))
            {
                lInfo = desc;
                return false;
            }
            JsonResultPack pack = JsonResultPack.GetInstance(result);
            lInfo = pack.Msg;
            return pack.RetIsOk();
        }
        #endregion
    }
}
