/*
 * Wraps calls to a configured base web service for the server time, a dictionary tree list and
 * tool update version info. Each call builds a URL from the configured base service address, sends
 * it through an HTTP helper, checks the response pack with RetIsOk and deserializes its data part
 * with JsonResolveTool. The time lookups fall back to the local clock or to a public time website
 * when no parseable server time comes back. The list and version lookups return null instead.
 * Service errors are logged along with the raw response text.
 */
using System;
using System.Collections.Generic;
using System.Net;
using WELRITEC.HttpWebRequestUtils;
using System.IO;
using WELRITEC.JsonHelper;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseService.Model;
using Comm.Library.Log;
using Comm.Net.HttpWebRequestV2;
using Comm.Net.Base;
namespace WELRITEC.BaseService
{
    /// <summary>
    /// Holds no fields, so each method reads the base service address from SettingConfig on every
    /// call and works on its own.
    /// </summary>
    public class BaseServiceV2 : IBaseService
    {



        public DateTime GetServerTimeOrCTSCTime()
        {

            // The method name is joined as a path segment here, while the dictionary and version
            // calls append it after a "?".
            string strUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBaseServiceUrl(), "getTime");

            try
            {
                string resultString;
                string errorMsg;
                // No access token or parameters are sent, so an empty parameter string is passed.
                if (HttpWebRequestV2.RequestString(strUrl, "", out resultString, out errorMsg))
                {
                    if (JsonResultPack.GetInstance(resultString).RetIsOk())
                    {
                        string strData = JsonResultPack.GetInstance(resultString).Data;

                        // The pack's Data is itself JSON holding string pairs, and the time is
                        // read from its "time" key.
                        Dictionary<string, string> dctResp = JsonResolveTool.Deserialize<Dictionary<string, string>>(strData);
                        if (dctResp.ContainsKey("time"))
                        {
                            string strTime = dctResp["time"];

                            DateTime dtTime;

                            if (DateTime.TryParse(strTime, out dtTime))
                            {

                                return dtTime;
                            }
                        }
                    }
                    else
                    {
                        LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        LogHelper.WriteLog(resultString);
                    }
                }

            }
            catch (Exception e)
            {
                LogHelper.WriteLog(">>>当前进度：获取服务器时间错误" + e.StackTrace);
            }

            // Reached when the request fails, the pack is not OK, "time" is missing, the text will
            // not parse, or an exception was caught. This call sits outside the try block.
            return GetNTSCTime();
        }
        public DateTime GetServerTime(string accessToken)
        {
            string strUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBaseServiceUrl(), "getTime");

            // The token is sent as a key=value pair in the body of a POST request.
            accessToken = "accessToken=" + accessToken;
            string resultString;
            string errorMsg;
            if (HttpWebRequestV2.RequestString(strUrl, accessToken, "POST", out resultString, out errorMsg))
            {
                try
                {
                    if (JsonResultPack.GetInstance(resultString).RetIsOk())
                    {
                        string strData = JsonResultPack.GetInstance(resultString).Data;

                        Dictionary<string, string> dctResp = JsonResolveTool.Deserialize<Dictionary<string, string>>(strData);
                        if (dctResp.ContainsKey("time"))
                        {
                            string strTime = dctResp["time"];

                            DateTime dtTime;

                            // TryParse reads the text with the current culture's date formats, so
                            // a server format it cannot read falls through to the local clock.
                            if (DateTime.TryParse(strTime, out dtTime))
                            {
                                LogHelper.WriteLog("服务器时间："+strTime);
                                return dtTime;
                            }
                            else
                            {
                                // Every failure branch returns the local clock, so a caller cannot
                                // tell from the returned value alone whether the server answered.
                                return DateTime.Now;
                            }
                        }
                        else
                        {
                            return DateTime.Now;
                        }
                    }
                    else
                    {
                        LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        LogHelper.WriteLog(resultString);
                        return DateTime.Now;
                    }
                }
                catch (Exception ee)
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误：" + ee.Message);
                    return DateTime.Now;
                }
            }
            // Reached when the HTTP request itself reports failure.
            return DateTime.Now;
        }
        /// <summary>
        /// 获取通用系统时间（不带登录令牌，按 BaseService 的方式请求）
        /// </summary>
        public DateTime GetServerTime()
        {
            // Delegates to BaseService, so the tokenless request format is defined there and not
            // in this class.
            return new BaseService().GetServerTime();
        }

        public DateTime GetNTSCTime()
        {
            string url = "http://www.ntsc.ac.cn";
            // Only the response headers are used, and the page body is never read.
            HttpWebRequest wr = (HttpWebRequest)HttpWebRequest.Create(url);
            // The using block disposes the response once the header has been read.
            using (WebResponse resp = wr.GetResponse())
            {
                WebHeaderCollection whc = resp.Headers;
                // Takes the time from the HTTP Date header the site sends.
                DateTime dt = DateTime.Parse(whc["Date"]);
                return dt;
            }
        }


        /// <summary>
        /// 获取字典树列表
        /// </summary>
        /// <param name="username"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="dictionaryType"></param>
        /// <param name="parentId"></param>
        /// <param name="level">-1=无层次限定 </param>
        /// <returns></returns>
        public List<Dictionary> GetDictionaryTreeListByType(string username, string accessToken, string password, string dictionaryType, string parentId, string level)
        {

            // The method name follows "?" and every parameter below starts with "&", so the two
            // join into one query-style string.
            string url = SettingConfig.SystemConfigManager().GetBaseServiceUrl() + "?" + "getDictionaryTreeListByType";

            // Null arguments become empty strings before escaping, so a null parentId is sent as
            // "parentId=". Per the level doc, a level of "-1" asks for no depth limit.
            string param = string.Format("&userName={0}&accessToken={1}&password={2}&dictionaryType={3}&parentId={4}&level={5}", Uri.EscapeDataString(username ?? ""), accessToken, Uri.EscapeDataString(password ?? ""), Uri.EscapeDataString(dictionaryType ?? ""), Uri.EscapeDataString(parentId ?? ""), Uri.EscapeDataString(level ?? ""));
            string resultString, errorMsg;

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, param, out resultString, out errorMsg))
            {
                {
                    if (JsonResultPack.GetInstance(resultString).RetIsOk())
                    {
                        List<Dictionary> dctContainer = new List<Dictionary>();
                        // Only the "dictionaryTreeList" entry of the pack's data is deserialized
                        // into the list.
                        string dctJsonString = JsonResultPack.GetInstance(resultString).GetDataKeyValue("dictionaryTreeList");
                        dctContainer = WELRITEC.JsonHelper.JsonResolveTool.Deserialize<List<Dictionary>>(dctJsonString);
                        return dctContainer;
                    }
                    else
                    {
                        LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        LogHelper.WriteLog(resultString);
                        return null;
                    }
                }
            }

            // A failed request also yields null, the same as a server error, so callers must check
            // for null.
            return null;

        }

        /// <summary>
        /// 获取工具版本信息
        /// </summary>
        /// <param name="version">服务器根据版本信息决定是否有新版本</param>
        /// <returns></returns>
        public VersionInfo GetToolUpdateVersionInfo(string version)
        {
            VersionInfo container = new VersionInfo();

            string url = SettingConfig.SystemConfigManager().GetBaseServiceUrl() + "?" + "getToolUpdateVersionInfo";
            LogHelper.WriteLog(url);
            // The tool type is a fixed literal in the query.
            string param = string.Format("&toolType={0}&version={1}", "TBGJwin", "");
            LogHelper.WriteLog(param);

            string resultString, errorMsg;

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, param, out resultString, out errorMsg))
            {
                try
                {
                    if (JsonResultPack.GetInstance(resultString).RetIsOk())
                    {
                        // Only the "versionInfo" entry of the data is deserialized.
                        string dctJsonString = JsonResultPack.GetInstance(resultString).GetDataKeyValue("versionInfo");
                        container = WELRITEC.JsonHelper.JsonResolveTool.Deserialize<VersionInfo>(dctJsonString);
                        return container;
                    }
                    else
                    {
                        LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                        LogHelper.WriteLog(resultString);
                        return null;
                    }
                }
                catch (Exception e)
                {
                    // Deserialization or pack errors are logged with the exception object and
                    // turned into a null result.
                    LogHelper.WriteLog("异常", e);
                    return null;

                }

            }

            return null;
        }

    }
}
