/*
 * Shared helpers for the file transfer classes. They turn byte counts and rates into short display
 * strings, take an accessToken value out of a URL and send it as an X-AUTH-TOKEN header, and
 * percent-escape URLs. They also read switches from an XML config file that sits beside this
 * assembly, with ".config" appended to its path. The two boolean switches are read on first use
 * and cached, and their public setters can replace the cached value; the form-upload switch is
 * read once by the static constructor.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Web;
using Comm.Library.Log;
using System.Xml;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Reflection;
using System.Windows.Forms;

namespace Comm.Library.FileTransferV3
{
    /// <summary>
    /// 文件传输通用方法类
    /// </summary>
    public class CommonFunctions
    {
        /// <summary>
        /// Runs once, after the field initializer has set _IsFormDataUpload to "None". That value
        /// stays when no config file exists, and a missing key turns it into an empty string;
        /// either way IsFormDataUpload then reports false.
        /// </summary>
        static CommonFunctions()
        {
            string strFile = GetAppSettingFileName();
            if (File.Exists(strFile))
            {
                XmlDocument xml = new XmlDocument();
                xml.Load(strFile);
                _IsFormDataUpload = GetAppSettingsKeyValue(xml, "IsFormDataUpload");
                LogHelper.WriteLog("fileTrans is Type:" + _IsFormDataUpload);
            }
            else return;


        }
        /// <summary>
        /// 生成服务器返回异常
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public static Exception CreateServerException(string message)
        {
            // The ServerException entry is the marker that DownloadTask.DoFileTransferException
            // checks to stop at once instead of counting a retry.
            Exception exception = new Exception(message);
            exception.Data.Add("ServerException", "Y");
            return exception;
        }
        /// <summary>
        /// 获取文件传输速度描述
        /// </summary>
        /// <param name="totalSpeed">传输速度(BS)</param>
        /// <returns></returns>
        public static string GetSpeed(double totalSpeed)
        {
            // Picks the largest unit the rate reaches and rounds to two decimals, so 2621440 gives
            // 2.5M/S; below 1024 the raw number is printed before " B/S".
            if (totalSpeed >= 1048576)
            {
                return Math.Round(totalSpeed / 1048576, 2) + "M/S";
            }
            else if (totalSpeed >= 1024)
            {
                return Math.Round(totalSpeed / 1024, 2) + "K/S";
            }
            else
            {
                return totalSpeed + " B/S";
            }
        }
        /// <summary>
        /// 获取文件大小描述
        /// </summary>
        /// <param name="fileSize"></param>
        /// <returns></returns>
        public static string GetFileSize(double fileSize)
        {
            // Same scheme as GetSpeed with one more unit: 1536 gives 1.5K, 1073741824 gives 1G,
            // and values under 1024 keep their digits followed by " B".
            if (fileSize >= 1073741824)
            {
                return Math.Round(fileSize / 1073741824, 2) + "G";
            }
            else if (fileSize >= 1048576)
            {
                return Math.Round(fileSize / 1048576, 2) + "M";
            }
            else if (fileSize >= 1024)
            {
                return Math.Round(fileSize / 1024, 2) + "K";
            }
            else
            {
                return fileSize + " B";
            }
        }
        /// <summary>
        /// 获取剩余时间描述
        /// </summary>
        /// <param name="totalSpeed">传输速度（B/S）</param>
        /// <param name="totalLength">总长度</param>
        /// <param name="totalDownloadedLength">已传输长度</param>
        /// <returns>剩余时间</returns>
        public static string GetRemainingTime(double totalSpeed, double totalLength, double totalDownloadedLength)
        {
            // A zero rate would divide by zero, so it returns "0" instead.
            if (totalSpeed != 0)
            {
                // Remaining bytes over bytes per second, truncated to whole seconds: 10240 total,
                // 0 done and 1024 per second give 10 seconds, which TimeSpan prints as 00:00:10.
                double sec = (double)(totalLength - totalDownloadedLength) / totalSpeed;
                TimeSpan ts = new TimeSpan(0, 0, (int)sec);
                return ts.ToString();
            }
            return "0";
        }

        /// <summary>
        /// Adds the header only when the URL carries a non-empty accessToken value; otherwise the
        /// request is left unchanged.
        /// </summary>
        public static void SetTokenHeader(HttpWebRequest httpWebRequest, string url)
        {
            string token = GetTokenFrmUrl(url);
            if (!string.IsNullOrEmpty(token))
            {
                httpWebRequest.Headers.Add("X-AUTH-TOKEN", token);
            }
        }

        /// <summary>
        /// WebClient counterpart of the overload above, with the same rule.
        /// </summary>
        public static void SetTokenHeader(WebClient webClient, string url)
        {
            string token = GetTokenFrmUrl(url);
            if (!string.IsNullOrEmpty(token))
            {
                webClient.Headers.Add("X-AUTH-TOKEN", token);
            }
        }
        /// <summary>
        /// Returns the text after the first "accessToken=" up to the next '&amp;' or the end of the
        /// string; for example, "a?x=1&amp;accessToken=abc&amp;y=2" gives "abc". Without the marker
        /// it returns an empty string, and the match is case-sensitive.
        /// </summary>
        public static string GetTokenFrmUrl(string url)
        {
            string tdName = "accessToken=";
            int iPos = url.IndexOf(tdName);
            if (iPos > -1)
            {
                url = url.Remove(0, iPos + tdName.Length);
                iPos = url.IndexOf("&");
                if (iPos > -1)
                {
                    url = url.Substring(0, iPos);
                }
                return url;
            }
            else return "";
        }
        public static string GetAppSettingFileName()
        {
            // Location is the full path of the loaded assembly file, so the result is that path
            // with ".config" appended.
            return Assembly.GetAssembly(typeof(CommonFunctions)).Location + ".config";
        }
        public static string GetAppSettingsKeyValue(XmlDocument xmlDocument, string key)
        {
            string value = "";
            // Finds the first appSettings add element whose key attribute equals the key exactly;
            // when there is none, the empty default comes back and callers treat it as not set.
            XmlNode xmlNode = xmlDocument.SelectSingleNode("/configuration/appSettings/add[@key='" + key + "']");
            if (xmlNode != null)
            {
                value = xmlNode.Attributes["value"].Value;
            }
            return value;
        }
        /// <summary>
        /// Cached IsNewVersion result; null means the config file has not been read yet.
        /// </summary>
        private bool? _IsNewVersion = null;
        /// <summary>
        /// 是否新版本
        /// </summary>
        public bool FileTransIsNewVersion
        {
            get { return IsNewVersion(); }
            set { _IsNewVersion = value; }
        }
        /// <summary>
        /// Only the value "true", in any case, turns this on; a missing file, a missing key or any
        /// other value gives false. The result is logged when the file is read.
        /// </summary>
        public bool IsNewVersion()
        {
            if (!_IsNewVersion.HasValue)
            {
                string strFile = GetAppSettingFileName();
                if (File.Exists(strFile))
                {
                    XmlDocument xml = new XmlDocument();
                    xml.Load(strFile);
                    string value = GetAppSettingsKeyValue(xml, "IsNewVersion");
                    _IsNewVersion = !string.IsNullOrEmpty(value) && value.Equals("true", StringComparison.CurrentCultureIgnoreCase);
                    LogHelper.WriteLog("fileTrans is new version:" + _IsNewVersion);
                }
                else
                {
                    _IsNewVersion = false;
                }
            }
            return _IsNewVersion.HasValue && _IsNewVersion == true;
        }
        private static bool? _IsUrlDoubleHttpEscape = null;
        /// <summary>
        /// 上传地址是否为二次编码
        /// </summary>
        public static bool IsUrlDoubleHttpEscape
        {
            get { return UrlDoubleHttpEscape(); }
            set { _IsUrlDoubleHttpEscape = value; }
        }
        /// <summary>
        /// Unlike IsNewVersion, this is on by default: a missing config file or an empty key gives
        /// true, and only a value other than "true" turns it off. The cache is static and shared by
        /// all callers.
        /// </summary>
        public static bool UrlDoubleHttpEscape()
        {
            if (!_IsUrlDoubleHttpEscape.HasValue)
            {
                string strFile = GetAppSettingFileName();
                if (File.Exists(strFile))
                {
                    XmlDocument xml = new XmlDocument();
                    xml.Load(strFile);
                    string value = GetAppSettingsKeyValue(xml, "DoubleHttpEscape");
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
        public static string GetHttpEscape(string stringToEscape)
        {
            string s = "EscapeUriString";
            string outString = string.Empty;
            int maxlen = 32766;
            switch (s)
            {
                case "EscapeUriString"://.net 4.0可用 Uri.EscapeUriString
                    // Text shorter than maxlen is escaped in one call. Longer text is cut into
                    // maxlen-sized pieces plus a remainder, and each part is escaped separately
                    // and joined. For 70000 characters that is two pieces of 32766 and a remainder
                    // of 4468; a length of exactly 32766 gives one piece and an empty remainder.
                    if (stringToEscape.Length < maxlen)
                    {
                        outString = Uri.EscapeUriString(stringToEscape);
                    }
                    else
                    {
                        int iCount = stringToEscape.Length / maxlen;
                        for (int i = 0; i < iCount; i++)
                        {
                            string subS = stringToEscape.Substring(i * maxlen, maxlen);
                            outString += Uri.EscapeUriString(subS);
                        }
                        string s2 = stringToEscape.Substring(iCount * maxlen, stringToEscape.Length - iCount * maxlen);
                        outString += Uri.EscapeUriString(s2);
                    }
                    // Uri.EscapeUriString leaves '+' as it is, so plus signs are rewritten to %2B
                    // afterwards.
                    outString = outString.Replace("+", "%2B");
                    break;
                case "EscapeDataString"://.net 3.5 Uri.EscapeDataString
                    if (stringToEscape.Length < maxlen)
                    {
                        outString = Uri.EscapeDataString(stringToEscape);
                    }
                    else
                    {
                        int iCount = stringToEscape.Length / maxlen;
                        for (int i = 0; i < iCount; i++)
                        {
                            string subS = stringToEscape.Substring(i * maxlen, maxlen);
                            outString += Uri.EscapeDataString(subS);
                        }
                        string s2 = stringToEscape.Substring(iCount * maxlen, stringToEscape.Length - iCount * maxlen);
                        outString += Uri.EscapeDataString(s2);
                    }
                    break;
                case "None":
                    outString = stringToEscape;
                    outString = outString.Replace("+", "%2B");
                    break;
                default:
                    outString = stringToEscape;
                    outString = outString.Replace("+", "%2B");
                    break;
            }
            return outString;
        }
        private static string _IsFormDataUpload = "None";
        /// <summary>
        /// 是否以form表单提交
        /// </summary>
        /// <returns></returns>
        public static bool IsFormDataUpload()
        {
            // Only "01", compared ignoring case, selects form-data upload; "None", an empty string
            // and anything else give false.
            return !string.IsNullOrEmpty(_IsFormDataUpload) && _IsFormDataUpload.Equals("01", StringComparison.CurrentCultureIgnoreCase);
        }
    }
}
