/*
 * Calls the base service URL from the system settings, adding a query verb such as ?getTime, and
 * reads the JSON result envelope that comes back. From it the code produces a time, a VersionInfo,
 * or a Dictionary tree list. RequestString's true return decides whether there is anything to
 * parse at all. RetIsOk then separates data from server errors, which are logged with the raw
 * response. The two parameterless time getters differ only in their fallback: one uses
 * GetNTSCTime, the other the local clock.
 */
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseService.Model;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.JsonHelper;
using System;
using System.Collections.Generic;
using System.Net;

namespace WELRITEC.BaseService
{
    /// <summary>
    /// Has no fields and keeps no state, so each call reads the base URL from the current settings.
    /// </summary>
    public class BaseService : IBaseService
    {


        /// <summary>
        /// 获取通用系统时间
        /// 如果通用系统时间为空返回NTSC的服务器时间
        /// </summary>
        /// <returns></returns>
        public DateTime GetServerTimeOrCTSCTime()
        {
            string url = SettingConfig.SystemConfigManager().GetBaseServiceUrl() + "?getTime";
            try
            {
                
                string responseData, result;
                // A false return means the transport failed, and control skips straight to the
                // fallback below.
                if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, "", out responseData, out result))
                {
                    if (JsonResultPack.GetInstance(responseData).RetIsOk())
                    {
                        string data = JsonResultPack.GetInstance(responseData).Data;
                        Dictionary<string, string> dict = JsonResolveTool.Deserialize<Dictionary<string, string>>(data);
                        // A missing time key, or a value TryParse rejects such as "n/a", also
                        // falls through to the GetNTSCTime fallback.
                        if (dict.ContainsKey("time"))
                        {
                            string stime = dict["time"];
                            DateTime dtime;
                            if (DateTime.TryParse(stime, out dtime))
                            {
                                return dtime;
                            }
                        }
                    }
                    else
                    {
                        LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        LogHelper.WriteLog(responseData);
                    }
                }
            }
            catch (Exception)
            {
                // Any exception from the request or the JSON parsing is logged without its details
                // and ends in the same fallback.
                LogHelper.WriteLog(">>>当前进度：获取服务器时间错误");
            }
            // This call sits outside the try, so if that site also fails, its exception reaches
            // the caller.
            return GetNTSCTime();
        }
        /// <summary>
        /// 获取通用系统时间
        /// </summary>
        /// <returns></returns>
        public DateTime GetServerTime()
        {
            string url = SettingConfig.SystemConfigManager().GetBaseServiceUrl() + "?getTime";
            string responseData, result;

            // There is no try block here, so exceptions from the request or parsing propagate.
            // Every other failure (transport false, error envelope, missing key, unparsable time)
            // returns the local DateTime.Now.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, "", out responseData, out result))
            {
                if (JsonResultPack.GetInstance(responseData).RetIsOk())
                {
                    string data = JsonResultPack.GetInstance(responseData).Data;
                    Dictionary<string, string> dict = JsonResolveTool.Deserialize<Dictionary<string, string>>(data);
                    if (dict.ContainsKey("time"))
                    {
                        string stime = dict["time"];
                        DateTime dtime;
                        if (DateTime.TryParse(stime, out dtime))
                        {
                            return dtime;
                        }
                        else
                            return DateTime.Now;
                    }
                    else
                        return DateTime.Now;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(responseData);
                    return DateTime.Now;
                }
            }
            else
                return DateTime.Now;
        }

        /// <summary>
        /// 获取通用系统时间（带登录令牌，按 BaseServiceV2 的方式请求）
        /// </summary>
        public DateTime GetServerTime(string accessToken)
        {
            // Creates a new BaseServiceV2 on each call; none of this class's parsing applies to
            // this overload.
            return new BaseServiceV2().GetServerTime(accessToken);
        }

        public DateTime GetNTSCTime()
        {
            string Url = "http://www.ntsc.ac.cn";
            // Only the response headers are read, never the body; the using block disposes the
            // response.
            var Respone = (HttpWebRequest)WebRequest.Create(Url);
            using (var response = Respone.GetResponse())
            {
                WebHeaderCollection headers = response.Headers;
                // If the Date header is absent, Parse receives null and throws
                // ArgumentNullException; a malformed value throws FormatException.
                DateTime d = DateTime.Parse(headers["Date"]);
                return d;
            }
        }

        /// <summary>
        /// 获取最新的工具版本信息
        /// </summary>
        /// <param name="version">当前版本号</param>
        /// <returns></returns>
        public VersionInfo GetToolUpdateVersionInfo(string version)
        {
            VersionInfo versionInfo = new VersionInfo();

            var reqUrl = SettingConfig.SystemConfigManager().GetBaseServiceUrl() + "?getToolUpdateVersionInfo";
            LogHelper.WriteLog(reqUrl);
            // The logged parameter string is exactly "&toolType=TBGJwin&version=".
            var requestParam = string.Format("&toolType={0}&version={1}", "TBGJwin", "");
            LogHelper.WriteLog(requestParam);
            string responseData, result;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(reqUrl, requestParam, out responseData, out result))
            {
                try
                {
                    // Only the versionInfo key of the data is deserialized. A failed request, an
                    // error envelope, or any parsing exception all return null, so callers must
                    // null-check.
                    if (JsonResultPack.GetInstance(responseData).RetIsOk())
                    {
                        string jsondata = JsonResultPack.GetInstance(responseData).GetDataKeyValue("versionInfo");

                        versionInfo = JsonResolveTool.Deserialize<VersionInfo>(jsondata);
                        return versionInfo;
                    }
                    else
                    {
                        LogHelper.WriteLog(@">>>当前进度：服务器返回错误");
                        LogHelper.WriteLog(responseData);
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            return null;
        }


        public List<Dictionary> GetDictionaryTreeListByType(string username, string accessToken, string password, string dictionaryType, string parentId, string level)
        {

            var reqUrl = SettingConfig.SystemConfigManager().GetBaseServiceUrl() + "?getDictionaryTreeListByType";

            // The arguments are inserted in this order, each one URL-encoded but the token, which
            // the transport also copies into its header.
            var requestParam = string.Format("&userName={0}&accessToken={1}&password={2}&dictionaryType={3}&parentId={4}&level={5}", Uri.EscapeDataString(username ?? ""), accessToken, Uri.EscapeDataString(password ?? ""), Uri.EscapeDataString(dictionaryType ?? ""), Uri.EscapeDataString(parentId ?? ""), Uri.EscapeDataString(level ?? ""));

            string responseData, result;
            // For username "a b" and a null level, the string contains "userName=a%20b" and ends
            // with "&level=", because null arguments are sent as empty text.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(reqUrl, requestParam, out responseData, out result))
            {
                // There is no try here, so parsing exceptions propagate; null is returned both for
                // a failed request and for an error envelope.
                if (JsonResultPack.GetInstance(responseData).RetIsOk())
                {
                    var listDictionaryTreeList = new List<Dictionary>();

                    // The result is whatever the dictionaryTreeList key deserializes to, and it
                    // replaces the empty list created above.
                    string jsondata = JsonResultPack.GetInstance(responseData).GetDataKeyValue("dictionaryTreeList");

                    listDictionaryTreeList = JsonResolveTool.Deserialize<List<Dictionary>>(jsondata);

                    return listDictionaryTreeList;
                }
                else
                {
                    LogHelper.WriteLog(@">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(responseData);
                    return null;
                }
            }
            return null;
        }
    }
}
