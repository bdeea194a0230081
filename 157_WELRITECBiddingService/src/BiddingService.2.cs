/*
 * Wraps four remote calls of the bidding-file service. Each public method builds a query string of
 * percent-escaped values, sends it through HttpWebRequestUtils.RequestString and reads the reply
 * through JsonResultPack. A transport failure returns null or false with the transport's own
 * message. A reply whose result flag is not OK is logged with its raw JSON and returns null or
 * false with the server message. On success, the Data field is deserialized into a string
 * dictionary, or reduced to its download link for the download request. No state is kept between
 * calls.
 */
using System;
using System.Collections.Generic;
using WELRITEC.BaseLibrary;
using Comm.Library;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.JsonHelper;
using System.Diagnostics;

namespace WELRITEC.BiddingService
{
    /// <summary>
    /// 标书下载相关操作接口实现类
    /// </summary>
    public class BiddingService : IBiddingService
    {
        /// <summary>
        /// 根据项目编号获取项目基本信息
        /// </summary>
        /// <param name="userName">电子交易平台系统感兴趣或协助用户的用户名</param>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="password">用户密码</param>
        /// <param name="tenderNo">项目编号</param>
        /// <param name="packCodes">标段编码</param>
        /// <param name="stageType">阶段名称</param>
        /// <param name="stageIds">阶段</param>
        /// <param name="errorMessage">返回错误信息</param>
        /// <returns>项目基本信息</returns>
        public Dictionary<string, string> GetTenderProjectVarInfo(string userName, string accessToken, string password, string tenderNo, string packCodes, string stageType, string stageIds, string tenderNoNumber, out string errorMessage)
        {
            // Debug.Assert runs only in debug builds, so release builds still send empty or null
            // names to the server, where EscapeParam turns a null into an empty value.
            Debug.Assert(!String.IsNullOrEmpty(userName), "用户名不应该为空");
            Debug.Assert(!String.IsNullOrEmpty(password), "用户密码不应该为空");
            string strUrl = "";
            // The operation name is appended to the configured project service address after '?';
            // the parameter text is handed to RequestString separately.
            strUrl = SettingConfig.SystemConfigManager().GetProjectServiceUrl() + "?getTenderProjectVarInfo";
            // Values are escaped before they go into the query text, so a value holding '&' or '='
            // stays one parameter; the token stays raw, as the transport copies it into its header.
            // Every string.Format index must match its argument order.
            string strParams = "&userName={0}&accessToken={1}&password={2}&tenderNo={3}&packCodes={4}&stageType={5}&stageIds={6}&tenderNoNumber={7}";
            strParams = string.Format(strParams, EscapeParam(userName), accessToken, EscapeParam(password), EscapeParam(tenderNo), EscapeParam(packCodes), EscapeParam(stageType), EscapeParam(stageIds), EscapeParam(tenderNoNumber));
            // RequestString reports success through its return value; on false only errorMsg is
            // used below, on true only retJson.
            string retJson, errorMsg;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(strUrl, strParams, out retJson, out errorMsg))
            {
                // A reply that arrives but carries a non-OK result still counts as a failure; each
                // property read below takes a new JsonResultPack instance from the same reply
                // text.
                if (JsonResultPack.GetInstance(retJson).RetIsOk())
                {
                    string info = JsonResultPack.GetInstance(retJson).Data;
                    Dictionary<string, string> infoDic = JsonResolveTool.Deserialize<Dictionary<string, string>>(info);
                    // The server message is passed back even on success, so a non-empty
                    // errorMessage alone does not mean an error; only a null return marks failure.
                    errorMessage = JsonResultPack.GetInstance(retJson).Msg;
                    return infoDic;
                }
                else
                {
                    // Both a fixed progress line and the whole raw reply are written, so the log
                    // keeps the server's full error payload.
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(retJson);
                    errorMessage = JsonResultPack.GetInstance(retJson).Msg;
                    return null;
                }
            }
            else
            {
                // Transport failure: the message comes from RequestString, not from the server,
                // and nothing is logged here.
                errorMessage = errorMsg;
                return null;
            }
        }

        /// <summary>
        /// 根据标段编号获取标段基本信息
        /// </summary>
        /// <param name="userName">电子交易平台系统感兴趣或协助用户的用户名</param>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="password">用户密码</param>
        /// <param name="tenderNoNumber">项目编号</param>
        /// <param name="timeStamp">时间戳</param>
        /// <param name="errorMessage">返回错误信息</param>
        /// <returns>标段基本信息</returns>
        public Dictionary<string, string> GetProcfileBizBytimeStamptenderId(string userName, string accessToken, string password, string tenderNoNumber,string timeStamp, out string errorMessage)
        {
            Debug.Assert(!String.IsNullOrEmpty(userName), "用户名不应该为空");
            Debug.Assert(!String.IsNullOrEmpty(password), "用户密码不应该为空");
            string strUrl = "";
            // Unlike the project lookup, this call goes to the bidding-file service address rather
            // than the project service address.
            strUrl = SettingConfig.SystemConfigManager().GetBiddingFileServiceUrl() + "?getProcfileBizBytimeStamptenderId";
            string strParams = "&userName={0}&accessToken={1}&password={2}&tenderNoNumber={3}&timeStamp={4}";
            // Five placeholders; timeStamp is escaped too, so a colon or a space in it is sent as
            // '%3A' or '%20'.
            strParams = string.Format(strParams, EscapeParam(userName), accessToken, EscapeParam(password), EscapeParam(tenderNoNumber), EscapeParam(timeStamp));
            string retJson, errorMsg;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(strUrl, strParams, out retJson, out errorMsg))
            {
                if (JsonResultPack.GetInstance(retJson).RetIsOk())
                {
                    string info = JsonResultPack.GetInstance(retJson).Data;
                    // Data has to be a flat JSON object whose values deserialize as strings.
                    Dictionary<string, string> procfileBiz = JsonResolveTool.Deserialize<Dictionary<string, string>>(info);
                    errorMessage = JsonResultPack.GetInstance(retJson).Msg;
                    return procfileBiz;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(retJson);
                    errorMessage = JsonResultPack.GetInstance(retJson).Msg;
                    return null;
                }
            }
            else
            {
                errorMessage = errorMsg;
                return null;
            }
        }

        /// <summary>
        /// 标书文件下载申请
        /// </summary>
        /// <param name="userName">电子交易平台系统感兴趣或协助用户的用户名</param>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="password">用户密码</param>
        /// <param name="tenderNo">项目编号</param>
        /// <param name="packCodes">标段编码</param>
        /// <param name="stageType">阶段名称</param>
        /// <param name="stageIds">阶段</param>
        /// <param name="accessType">操作类型：1按项目下载、2按标段下载</param>
        /// <param name="biddingFileDownloadUrl">返回标书包下载链接</param>
        /// <param name="errorMessage">返回错误信息</param>
        /// <returns>申请是否成功</returns>
        public bool GetBiddingFileApply(string userName, string accessToken, string password, string tenderNo, string packCodes, string stageType, string stageIds, string accessType, out string biddingFileDownloadUrl, string tenderNoNumber, out string errorMessage)
        {
            // The operation suffix is read from WebMethodConfig instead of a literal, so the
            // called method depends on that configuration; this method has no debug checks on its
            // user arguments.
            string strUrl = SettingConfig.SystemConfigManager().GetBiddingFileServiceUrl() + WebMethodConfig.GetInstance().GetBiddingFileApplyConfig();
            string strParams = "&userName={0}&accessToken={1}&password={2}&tenderNo={3}&packCodes={4}&stageType={5}&stageIds={6}&accessType={7}&tenderNoNumber={8}";
            // Nine placeholders, 0 to 8: accessType fills {7} and tenderNoNumber fills {8},
            // matching the template above.
            strParams = string.Format(strParams, EscapeParam(userName), accessToken, EscapeParam(password), EscapeParam(tenderNo), EscapeParam(packCodes), EscapeParam(stageType), EscapeParam(stageIds), EscapeParam(accessType), EscapeParam(tenderNoNumber));
            string retJson, errorMsg;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(strUrl, strParams, out retJson, out errorMsg))
            {
                
                if (JsonResultPack.GetInstance(retJson).RetIsOk())
                {
                    // Starts empty so that a successful reply without a 'downUrl' key still
                    // returns true with an empty link; callers must check the link as well as the
                    // result.
                    string downloadUrl = "";
                    string info = JsonResultPack.GetInstance(retJson).Data;
                    Dictionary<string, string> infoDic = JsonResolveTool.Deserialize<Dictionary<string, string>>(info);
                    // Only the 'downUrl' entry is read; any other keys in Data are dropped.
                    if (infoDic.ContainsKey("downUrl"))
                        downloadUrl = infoDic["downUrl"];
                    errorMessage = JsonResultPack.GetInstance(retJson).Msg;
                    biddingFileDownloadUrl = downloadUrl;
                    return true;
                }
                else
                {
                    errorMessage = JsonResultPack.GetInstance(retJson).Msg;
                    biddingFileDownloadUrl = "";
                    // Unlike the other methods, this log line carries the server message itself
                    // rather than a fixed text.
                    LogHelper.WriteLog(String.Format(">>>当前进度：{0}", errorMessage));
                    LogHelper.WriteLog(retJson);
                    return false;
                }
            }
            else
            {
                errorMessage = errorMsg;
                // Both out parameters must be assigned on every path; on each failure the link is
                // empty, not null.
                biddingFileDownloadUrl = "";
                return false;
            }
        }

        /// <summary>
        /// 设置 设置标书下载模式（完全下载或下载增量）
        /// </summary>
        /// <param name="userName">电子交易平台系统感兴趣或协助用户的用户名</param>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="password">用户密码</param>
        /// <param name="tenderNo">项目编号</param>
        /// <param name="packCodes">标段编码</param>
        /// <param name="stageType">阶段名称</param>
        /// <param name="stageIds">阶段</param>
        /// <param name="errorMessage">返回错误信息</param>
        /// <returns>设置是否成功</returns>
        public bool SubmitBiddingFileApply(string userName, string accessToken, string password, string tenderNo, string packCodes, string stageType, string stageIds, string mode, string tenderNoNumber, out string errorMessage)
        {
            // This call yields only success or failure; the reply's Data field is never read.
            string strUrl = SettingConfig.SystemConfigManager().GetBiddingFileServiceUrl() + "?submitBiddingFileApply";
            string strParams = "&userName={0}&accessToken={1}&password={2}&tenderNo={3}&packCodes={4}&stageType={5}&stageIds={6}&mode={7}&tenderNoNumber={8}";
            // mode fills {7}; it is escaped but otherwise unchecked, so its accepted values are
            // whatever the server defines.
            strParams = string.Format(strParams, EscapeParam(userName), accessToken, EscapeParam(password), EscapeParam(tenderNo), EscapeParam(packCodes), EscapeParam(stageType), EscapeParam(stageIds), EscapeParam(mode), EscapeParam(tenderNoNumber));
            string retJson, errorMsg;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(strUrl, strParams, out retJson, out errorMsg))
            {
                if (JsonResultPack.GetInstance(retJson).RetIsOk())
                {
                    errorMessage = JsonResultPack.GetInstance(retJson).Msg;
                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(retJson);
                    errorMessage = JsonResultPack.GetInstance(retJson).Msg;
                    return false;
                }
            }
            else
            {
                errorMessage = errorMsg;
                return false;
            }
        }

        /// <summary>
        /// Percent-encodes one query value with Uri.EscapeDataString, so 'A&amp;B=1' becomes
        /// 'A%26B%3D1'. A null maps to an empty string, so string.Format always gets a value.
        /// </summary>
        private static string EscapeParam(string value)
        {
            return value == null ? "" : Uri.EscapeDataString(value);
        }
    }
}
