/*
 * Shared helpers for the file transfer library: reading switches from the XML config file beside
 * the assembly, formatting byte counts, speeds and remaining time for display, copying an access
 * token from a URL into a request header, and escaping URL text. Every config switch goes through
 * GetAppSettingFileName and GetAppSettingsKeyValue, and each read loads the whole file again. The
 * IsFormDataUpload setting is read once in the static constructor, IsNewVersion and
 * UrlDoubleHttpEscape keep their value after the first read, and IsHttp12Version and
 * HttpEscapeType re-read the file on every call. When the file is missing, each switch falls back
 * to its own default.
 */
using System;
using System.Collections.Generic;

namespace Comm.Library.FileTransferV3
{
    using System.Xml;
    using System.Net;
    using System.Net.NetworkInformation;
    using System.IO;
    using Comm.Library.Log;

    public class CommonFunctions
    {
        /// <summary>
        /// Cache for UrlDoubleHttpEscape; it stays null until the config file is first read or the
        /// setter assigns a value, and after that the file is not consulted again.
        /// </summary>
        private static bool? _IsUrlDoubleHttpEscape = null;

        /// <summary>
        /// string _IsFormDataUpload 上传方式 
        /// </summary>
        private static string _IsFormDataUpload = "None";

        /// <summary>
        /// Runs once per application domain before the class is first used, so a later change to
        /// IsFormDataUpload in the config file is not seen by this process.
        /// </summary>
        static CommonFunctions()
        {
            //读取配置文件
            string fileName = GetAppSettingFileName();
            if (File.Exists(fileName))   //文件存在
            {
                XmlDocument xmlDocument = new XmlDocument();
                // Clearing the resolver stops the loader from fetching any external DTD or entity
                // that the config file refers to.
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(fileName);
       
                // 是否有且是filedatastream的上传方式
                _IsFormDataUpload = GetAppSettingsKeyValue(xmlDocument, "IsFormDataUpload");
                LogHelper.WriteLog("fileTrans is Type:" + _IsFormDataUpload);
            }
        }


        public static Exception CreateServerException(string message)
        {
            Exception serverException = new Exception(message);
            // Tags the exception in its Data dictionary, so a catcher can tell a server-reported
            // error from a local one by the "ServerException" key.
            serverException.Data.Add("ServerException", "Y");
            return serverException;
        }

        public static string GetSpeed(double totalSpeed)
        {
            // Picks the largest unit the value reaches and rounds to two decimals. For example,
            // 1536000 / 1048576 = 1.4648 gives "1.46M/S", 2048 gives "2K/S", and 500 stays "500
            // B/S" with no rounding.
            if (totalSpeed >= 1048576)      //M
            {
                return (Math.Round(totalSpeed / 1048576, 2)).ToString() + "M/S";
            }
            else if (totalSpeed >= 1024)    //K
            {
                return (Math.Round(totalSpeed / 1024, 2)).ToString() + "K/S";
            }
            else
            {
                return totalSpeed.ToString() + " B/S";
            }

        }

        public static string GetFileSize(double fileSize)
        {
            // 1024 * 1024 * 1024 is 1073741824, which still fits in an int. For example,
            // 1610612736 bytes gives "1.5G" and 5242880 gives "5M"; values under 1024 are printed
            // as given, with a space before "B".
            if (fileSize >= 1024 * 1024 * 1024)      //G
            {
                return (Math.Round(fileSize / (1024 * 1024 * 1024), 2)).ToString() + "G";
            }
            else if (fileSize >= 1048576)      //M
            {
                return (Math.Round(fileSize / 1048576, 2)).ToString() + "M";
            }
            else if (fileSize >= 1024)    //K
            {
                return (Math.Round(fileSize / 1024, 2)).ToString() + "K";
            }
            else
            {
                return fileSize.ToString() + " B";
            }

        }

        public static string GetRemainingTime(double totalSpeed, double totalLength, double totalDownloadedLength)
        {
            // A zero speed would divide to infinity, so it is answered with "0" instead of a time.
            if (totalSpeed != 0)
            {

                // Seconds left = bytes remaining / bytes per second; for example, (10485760 -
                // 5242880) / 1048576 = 5, which TimeSpan shows as "00:00:05". The cast to int
                // drops any fraction of a second.
                double t = ((totalLength - totalDownloadedLength) / totalSpeed);
                TimeSpan ts = new TimeSpan(0, 0, (int)t);
                return ts.ToString();
            }
            else
                return "0";
        }



        public static void SetTokenHeader(HttpWebRequest httpWebRequest, string url)
        {
            // The header is added only when the URL carries a non-empty accessToken value;
            // otherwise the request is left unchanged.
            string token = GetTokenFrmUrl(url);
            if (!string.IsNullOrEmpty(token))
            {
                httpWebRequest.Headers.Add("X-AUTH-TOKEN", token);
            }
        }

        public static void SetTokenHeader(WebClient webClient, string url)
        {
            string token = GetTokenFrmUrl(url);
            if (!string.IsNullOrEmpty(token))
            {
                webClient.Headers.Add("X-AUTH-TOKEN", token);
            }
        }


        public static string GetTokenFrmUrl(string url)
        {
            string strToken = "accessToken=";

            int iStart = url.IndexOf(strToken);

            if (iStart > -1)
            {
                url = url.Remove(0, iStart + strToken.Length);

                iStart = url.IndexOf("&");

                if (iStart > -1)
                {
                    url = url.Substring(0, iStart);
                }

                return url;
            }
            else
                return "";

        }


        public static string GetAppSettingFileName()
        {
            // The config path is this assembly's path with ".config" appended, e.g.
            // "C:\app\Comm.dll" becomes "C:\app\Comm.dll.config".
            return typeof(CommonFunctions).Assembly.Location + ".config";
        }



        public static string GetAppSettingsKeyValue(XmlDocument xmlDocument, string key)
        {
            string result = "";
            // Looks for the add element under configuration/appSettings whose key attribute
            // matches; the key is placed into the XPath text as given. It returns "" when no such
            // element exists.
            XmlNode xmlNode = xmlDocument.SelectSingleNode("/configuration/appSettings/add[@key='" + key + "']");
            if (xmlNode != null)
            {
                result = xmlNode.Attributes["value"].Value;
            }
            return result;
        }

        internal static void HeaderAddIp(System.Net.HttpWebRequest webRequest, string url)
        {
        }

        /// <summary>
        /// Unlike IsNewVersion, the result is not cached, so the file is loaded and logged on every
        /// call. It is true only when the value equals "true" ignoring case; a missing file or key
        /// gives false.
        /// </summary>
        internal bool IsHttp12Version()
        {
            //读取配置文件
            bool isnewversion = false;
            string fileName = GetAppSettingFileName();

            if (File.Exists(fileName))   //文件存在
            {
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(fileName);

                string value = GetAppSettingsKeyValue(xmlDocument, "IsHttp12Version");
                isnewversion = !string.IsNullOrEmpty(value) && value.Equals("true", StringComparison.CurrentCultureIgnoreCase);
                LogHelper.WriteLog("fileTrans is Http12Version:" + isnewversion.ToString());
            }
            return isnewversion;
        }

        #region 是否是新版本
        /// <summary>
        /// Reading goes through IsNewVersion, so the config file is consulted on the first read.
        /// Assigning fills the cache and overrides the file for this instance.
        /// </summary>
        public bool FileTransIsNewVersion
        {
            get
            {
                return IsNewVersion();
            }
            set
            {
                _IsNewVersion = value;
            }
        }
        /// <summary>
        /// Per-instance cache; null means the config file has not been read yet for this object.
        /// </summary>
        private bool? _IsNewVersion = null;
        public bool IsNewVersion()
        {
            if (!_IsNewVersion.HasValue)
            {
                //读取配置文件
                string fileName = GetAppSettingFileName();

                if (File.Exists(fileName))   //文件存在
                {
                    XmlDocument xmlDocument = new XmlDocument();
                    xmlDocument.XmlResolver = null;
                    xmlDocument.Load(fileName);
                    string value = GetAppSettingsKeyValue(xmlDocument, "IsNewVersion");
                    _IsNewVersion = !string.IsNullOrEmpty(value) && value.Equals("true", StringComparison.CurrentCultureIgnoreCase);
                    LogHelper.WriteLog("fileTrans is new version:" + _IsNewVersion.ToString());
                }
                else
                {
                    _IsNewVersion = false;
                }
            }
            return _IsNewVersion == true;
        }

        /// <summary>
        /// Same pattern as FileTransIsNewVersion, but static, so the setter changes the value for
        /// every caller in the process.
        /// </summary>
        public static bool IsUrlDoubleHttpEscape
        {
            get
            {
                return UrlDoubleHttpEscape();
            }
            set
            {
                _IsUrlDoubleHttpEscape = value;
            }
        }

        public static bool UrlDoubleHttpEscape()
        {
            if (!_IsUrlDoubleHttpEscape.HasValue)
            {
                //读取配置文件
                string fileName = GetAppSettingFileName();

                if (File.Exists(fileName))   //文件存在
                {
                    XmlDocument xmlDocument = new XmlDocument();
                    xmlDocument.XmlResolver = null;
                    xmlDocument.Load(fileName);
                    string value = GetAppSettingsKeyValue(xmlDocument, "DoubleHttpEscape");
                    // The default is the opposite of IsNewVersion: an absent or empty key, or a
                    // missing file, counts as true. Only a non-empty value other than "true" turns
                    // it off.
                    _IsUrlDoubleHttpEscape = string.IsNullOrEmpty(value) || value.Equals("true", StringComparison.CurrentCultureIgnoreCase);
                    LogHelper.WriteLog("DoubleHttpEscape:" + _IsUrlDoubleHttpEscape.ToString());
                }
                else
                {
                    _IsUrlDoubleHttpEscape = true;
                }

            }

            return _IsUrlDoubleHttpEscape == true;
        }

        public static string HttpEscapeType()
        {
            // "EscapeUriString" applies only when the file is missing. If the file exists without
            // the HttpUriEscape key, the result is "", which GetHttpEscape handles like "None".
            string _result = "EscapeUriString";
            //读取配置文件
            string fileName = GetAppSettingFileName();

            if (File.Exists(fileName))   //文件存在
            {
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(fileName);
                _result = GetAppSettingsKeyValue(xmlDocument, "HttpUriEscape");
                LogHelper.WriteLog("HttpEscapeType:" + _result);
            }

            return _result;
        }

        public static string GetHttpEscape(string stringToEscape)
        {
            string _httpUriEscapeType = HttpEscapeType();
            string _httpEscapeString = string.Empty;
            // Input is escaped in pieces of 32766 characters and the results are joined. For
            // example, 70000 characters gives 70000 / 32766 = 2 full pieces (0–32765 and
            // 32766–65531) plus a 4468-character tail; when the length is an exact multiple, the
            // tail is empty and adds nothing.
            int intLength = 32766;


            switch (_httpUriEscapeType)
            {
                case "EscapeUriString":
                    if (stringToEscape.Length < intLength)
                    {
                        _httpEscapeString = Uri.EscapeUriString(stringToEscape);
                    }
                    else
                    {
                        int tmpTime = stringToEscape.Length / intLength;

                        for (int i = 0; i < tmpTime; i++)
                        {
                            string tmpSpring = stringToEscape.Substring(i * intLength, intLength);
                            _httpEscapeString += Uri.EscapeUriString(tmpSpring);
                        }

                        string tmpSubString = stringToEscape.Substring(tmpTime * intLength, stringToEscape.Length - tmpTime * intLength);
                        _httpEscapeString += Uri.EscapeUriString(tmpSubString);
                    }
                    // EscapeUriString leaves "+" unescaped, so it is replaced by %2B here to keep
                    // it a literal plus; the EscapeDataString branch already encodes "+" itself.
                    _httpEscapeString = _httpEscapeString.Replace("+", "%2B");
                    break;
                case "EscapeDataString":
                    if (stringToEscape.Length < intLength)
                    {
                        _httpEscapeString = Uri.EscapeDataString(stringToEscape);
                    }
                    else
                    {
                        int tmpTime = stringToEscape.Length / intLength;

                        for (int i = 0; i < tmpTime; i++)
                        {
                            string tmpSpring = stringToEscape.Substring(i * intLength, intLength);
                            _httpEscapeString += Uri.EscapeDataString(tmpSpring);
                        }

                        string tmpSubString = stringToEscape.Substring(tmpTime * intLength, stringToEscape.Length - tmpTime * intLength);
                        _httpEscapeString += Uri.EscapeDataString(tmpSubString);
                    }
                    break;
                // "None" and any unknown type, including the "" from a missing key, pass the text
                // through unescaped apart from the "+" replacement.
                case "None":
                    _httpEscapeString = stringToEscape;
                    _httpEscapeString = _httpEscapeString.Replace("+", "%2B");
                    break;
                default:
                    _httpEscapeString = stringToEscape;
                    _httpEscapeString = _httpEscapeString.Replace("+", "%2B");
                    break;
            }

            return _httpEscapeString;
        }

        // 上传方式是否要HttpWebRequest 或者是FileDataStream的方式
        public static bool IsFormDataUpload()
        {
            // True only for the exact setting "01"; "None", "" or any other value gives false.
            return !String.IsNullOrEmpty(_IsFormDataUpload) && _IsFormDataUpload.Equals("01", StringComparison.CurrentCultureIgnoreCase);
        }

        #endregion 是否是新版本
    }
}
