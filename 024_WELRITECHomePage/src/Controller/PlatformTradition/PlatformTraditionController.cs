/*
 * Logs the client in to the platform's user manager service over HTTP and exposes the login
 * password hashing rule. A singleton holds a common service proxy made by ServiceProxyFactory in
 * its constructor. RequestPlatform prepares the password, hashing it through GetPasswordHash
 * unless it is marked with "enc:", builds a form-style body with the user name, OS description,
 * tool type and version, and posts it to the configured user manager URL. It returns true only
 * when the request goes through and the JSON reply reports success. GetData returns the default of
 * the requested type.
 */
using System;
using WELRITEC.ProjectService;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.HomePage.Interface;
using System.IO;
using Comm.Library.Log;
using System.Windows.Forms;
using Comm.Library.Security;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.JsonHelper;
using Newtonsoft.Json.Linq;

namespace WELRITEC.HomePage.Controller.PlatformTradition
{
    public class PlatformTraditionController:IPlatform
    {
        #region 单件实例
        private static readonly object _obj = new object();
        private static PlatformTraditionController instance = null;

        public static PlatformTraditionController Instance
        {
            get
            {
                // The null check is repeated inside the lock, so only one instance is built.
                if (instance == null)
                {
                    lock (_obj) { if (instance == null) instance = new PlatformTraditionController(); }
                }
                return instance;
            }
        }
        #endregion
        /// <summary>
        /// Service proxy created once, with the singleton, by ServiceProxyFactory.Create.
        /// </summary>
        private WELRITEC.CommonService.ICommonServiceNormal commonServiceNormal = null;

        private PlatformTraditionController()
        {
            commonServiceNormal = WELRITEC.ServiceProxy.ServiceProxyFactory.Create();
        }

        /// <summary>
        /// Returns null for reference types and zero or false for value types.
        /// </summary>
        public T GetData<T>()
        {
            return default(T);
        }


        public bool RequestPlatform()
        {
            // The configured user manager address gets a "?login" query appended.
            string loginUrl = SettingConfig.SystemConfigManager().GetUserManagerUrl() + "?login";
            string userPassword = "<PASSWORD>";
            string passwordHashStr = "";

            // 要判断密码是否是加hash过的，如果以"enc:"开始则不进行hash过，否则进行hash过
            if (userPassword.StartsWith("enc:"))
            {
                // Drops the four-character "enc:" marker and sends the rest as the already hashed
                // password.
                passwordHashStr = userPassword.Remove(0, 4);
            }
            else
            {
                passwordHashStr = GetPasswordHash("sample_user", userPassword);
            }

            string match = "";

            // Platform name and version number are joined with no separator.
            string system = System.Environment.OSVersion.Platform.ToString() + System.Environment.OSVersion.Version.ToString();
            string version = "234";
            string terminalType = "";
            String toolType = "TBGJ";
            // Fields are joined as name=value pairs; an empty version would be sent as "1".
            string loginPostDataStr = string.Format("&userName={0}&password={1}&indentifyId={2}&system={3}&terminalType={4}&version={5}&toolType={6}"
                , "sample_user", passwordHashStr, match, system, terminalType, (version == "") ? "1" : version, toolType);
            string reponseResult;
            string reponseHeaders;
            // A failed transport call returns false here without parsing any reply.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(loginUrl, loginPostDataStr, out reponseResult, out reponseHeaders))//用户名、密码校验
            {
                // Success needs both a completed request and a JSON result whose return status is
                // OK.
                if (JsonResultPack.GetInstance(reponseResult).RetIsOk())//用户名、密码校验
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }



        public static string GetPasswordHash(string userName, string password)
        {
            // The hash type comes from configuration, so the same password can produce different
            // strings under different settings.
            string getLoginHashType = SettingConfig.SystemConfigManager().GetAppSettingsPasswordHashType();

            string hash = string.Empty;
            switch (getLoginHashType)
            {
                // The SHA variants hash the password alone and pass the configured length, 40, 64,
                // 96 or 128, to StringCryptography.
                case "40-SHA":
                    {
                        hash = StringCryptography.StringToSHA(password, 40);
                        break;
                    }
                case "64-SHA":
                    {
                        hash = StringCryptography.StringToSHA(password, 64);
                        break;
                    }
                case "96-SHA":
                    {
                        hash = StringCryptography.StringToSHA(password, 96);
                        break;
                    }
                case "128-SHA":
                    {
                        hash = StringCryptography.StringToSHA(password, 128);
                        break;
                    }
                case "32-MD5":
                    {
                        // Unlike the SHA cases, MD5 covers the user name too: user "a" with
                        // password "p" hashes "a|p".
                        hash = StringCryptography.StringTo32MD5(userName + "|" + password);
                        break;
                    }
                case "None":
                    {
                        // "None" still alters the password: it is sent as Base64 of its UTF-8
                        // bytes.
                        hash = EncodingBase64.EncodeBase64("utf-8", password);
                        break;
                    }
                default:
                    {
                        // Any unrecognized or missing setting sends the password exactly as given.
                        hash = password;
                        break;
                    }
            }

            return hash;
        }
    }
}
