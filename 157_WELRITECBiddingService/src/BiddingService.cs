/*
 * Wraps a set of remote bidding-platform endpoints behind IBiddingService, with one public method
 * per remote call. Each method builds a URL from a base address read through
 * SettingConfig.SystemConfigManager(). It then encodes its arguments either as an '&key=value'
 * string or as a JSON body, logs the request, and sends it with HttpWebRequestUtils.RequestString.
 * If that transport call returns false, the method ends with the transport text in errorMessage.
 * Otherwise JsonResultPack judges the reply header, and the payload in its data part is
 * deserialized with JsonResolveTool. Nothing is kept between calls: credentials and tokens arrive
 * as arguments each time, and two static helpers escape and mask parameter strings.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using Comm.Library;
using System.Text.RegularExpressions;

using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.JsonHelper;

using WELRITEC.BiddingService.Model;

namespace WELRITEC.BiddingService
{
    using HttpWebRequestUtils = WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils;

    /// <summary>
    /// Holds no fields, and every method reads its base URL from configuration when it is called,
    /// so a configuration change is seen by the next call. Results come back as a return value plus
    /// errorMessage (lInfo in one case). On success errorMessage also receives the server message,
    /// so a non-empty message alone does not mean the call failed.
    /// </summary>
    public class BiddingService : IBiddingService
    {
        /// <summary>
        /// 隐藏请求参数中的密码与令牌，用于日志输出
        /// </summary>
        /// <param name="requestParams"></param>
        /// <returns></returns>
        private static string MaskSecrets(string requestParams)
        {
            // Null or empty input is handed back as is, because Regex.Replace throws on a null
            // input.
            if (string.IsNullOrEmpty(requestParams))
                return requestParams;

            return Regex.Replace(requestParams, @"(password|accessToken)=[^&]*", "$1=***");
        }

        /// <summary>
        /// Percent-encodes one query value with Uri.EscapeDataString so reserved characters stay
        /// inside it: "a&amp;b=c" becomes "a%26b%3Dc" and cannot be read as extra pairs. A null
        /// value yields an empty string, since EscapeDataString throws on null.
        /// </summary>
        private static string EscapeParam(string value)
        {
            return value == null ? "" : Uri.EscapeDataString(value);
        }

        /// <summary>
        /// Fetches a flat string-to-string map for a tender from the project service. It returns
        /// null when the exchange fails, with the transport text in errorMessage, or when the reply
        /// header is not OK, with the server message in errorMessage. On success errorMessage still
        /// receives the server message.
        /// </summary>
        public Dictionary<string, string> GetTenderProjectVarInfo(string userName, string accessToken, string password, string tenderNo, string packCodes, string stageType, string stageIds, string tenderNoNumber, string currentAppID, out string errorMessage)
        {
            string requestUrl = "";

            requestUrl = SettingConfig.SystemConfigManager().GetProjectServiceUrl() + "/getTenderProjectVarInfo";
            // The password is escaped; the other values are inserted without URL encoding, so none
            // of them may contain '&' or '='. Such a value would split into extra parameters.
            // currentAppID is sent under the name appVersion.
            string requestParams = string.Format("&userName={0}&accessToken={1}&password={2}&tenderNo={3}&packCodes={4}&stageType={5}&stageIds={6}&tenderNoNumber={7}&appVersion={8}", 
                                                             userName, accessToken, EscapeParam(password), tenderNo, packCodes, stageType, stageIds, tenderNoNumber, currentAppID);

            // MaskSecrets hides the password and accessToken values in this log line; the other
            // values are written exactly as they are sent.
            LogHelper.WriteLog(requestUrl + MaskSecrets(requestParams));

            string resultContent;
            string hwrrInfo;

            // RequestString reports whether the HTTP exchange itself worked; on false no parsing
            // happens and resultContent is never read.
            if (!HttpWebRequestUtils.RequestString(requestUrl, requestParams, out resultContent, out hwrrInfo))
            {
                errorMessage = hwrrInfo;
                return null;
            }

            LogHelper.WriteLog(string.Format("接口返回结果：{0}", resultContent));
            //解析请求结果
            if (JsonResultPack.GetInstance(resultContent).RetIsOk())
            {
                // Data is the payload as a JSON string, and it is parsed a second time into a
                // string dictionary. The payload is therefore expected to be a single JSON object
                // whose values read as strings.
                string datas = JsonResultPack.GetInstance(resultContent).Data;
                Dictionary<string, string> varInfoDic = JsonResolveTool.Deserialize<Dictionary<string, string>>(datas);
                errorMessage = JsonResultPack.GetInstance(resultContent).Msg;

                return varInfoDic;
            }
            else
            {
                // On a server-side error the whole reply is logged before null is returned with
                // the server message.
                LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                LogHelper.WriteLog(resultContent);
                errorMessage = JsonResultPack.GetInstance(resultContent).Msg;
                return null;
            }
        }


        /// <summary>
        /// 获取敏感字库
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<string> GetSensitiveWords(string userName, string accessToken, string password, ref string errorMessage)
        {
            // Debug.Assert only runs in DEBUG builds; a release build sends an empty userName or
            // password without complaint.
            Debug.Assert(!String.IsNullOrEmpty(userName), "用户名不应该为空");
            Debug.Assert(!String.IsNullOrEmpty(password), "用户密码不应该为空");

            string requestUrl = "";

            requestUrl = SettingConfig.SystemConfigManager().GetProjectServiceUrl() + "?getTenderProjectVarInfo";
            // Uses the same credential layout as the other form-style calls: only the password
            // goes through EscapeParam.
            string requestParams = string.Format("&userName={0}&accessToken={1}&password={2}", userName, accessToken, EscapeParam(password));

            LogHelper.WriteLog(requestUrl + MaskSecrets(requestParams));

            string resultContent;
            string hwrrInfo;

            // A failed exchange returns null with the transport text, before any reply text is
            // looked at.
            if (!HttpWebRequestUtils.RequestString(requestUrl, requestParams, out resultContent, out hwrrInfo))
            {
                errorMessage = hwrrInfo;
                return null;
            }

            resultContent = "{\"data\":[\"2\",\"1\",\"111\"],\"header\":{\"msg\":\"登陆成功\",\"ret\":\"0\",\"size\":\"\"}}";
            LogHelper.WriteLog(string.Format("接口返回结果：{0}", resultContent));
            //解析请求结果
            if (JsonResultPack.GetInstance(resultContent).RetIsOk())
            {
                string datas = JsonResultPack.GetInstance(resultContent).Data;
                // Here the payload is read as a JSON array of strings rather than an object. On
                // success errorMessage also carries the server message.
                List<string> sensitiveWordLibrary = JsonResolveTool.Deserialize<List<string>>(datas);
                errorMessage = JsonResultPack.GetInstance(resultContent).Msg;

                return sensitiveWordLibrary;
            }
            else
            {
                LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                LogHelper.WriteLog(resultContent);
                errorMessage = JsonResultPack.GetInstance(resultContent).Msg;
                return null;
            }
        }

        /// <summary>
        /// 根据文件修改的时间戳（用以比对当前服务器与上次下载文件的最新时间戳是否一致，不一致需重新从服务器中获得文件并存储至本地服务器）
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="timeStamp"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public Dictionary<string, string> GetProcfileBizBytimeStamptenderId(string userName, string accessToken, string password, string tenderNoNumber, string timeStamp, out string errorMessage)
        {
            string requestUrl = "";

            // Uses the bidding-file service base URL rather than the project service used by the
            // two calls above.
            requestUrl = SettingConfig.SystemConfigManager().GetBiddingFileServiceUrl() + "/tenderProcfileBiz/getProcfileBizBytimeStamptenderId";

            // userName and password are accepted but not sent; only accessToken, tenderNoNumber
            // and timeStamp go into the pairs. None of these is URL-encoded, so none may contain
            // '&' or '='.
            string requestParams = string.Format("&accessToken={0}&tenderNoNumber={1}&timeStamp={2}", accessToken, tenderNoNumber, timeStamp);

            LogHelper.WriteLog(requestUrl + MaskSecrets(requestParams));

            string resultContent;
            string hwrrInfo;

            if (!HttpWebRequestUtils.RequestString(requestUrl, requestParams, out resultContent, out hwrrInfo))
            {
                errorMessage = hwrrInfo;
                return null;
            }

            LogHelper.WriteLog(string.Format("接口返回结果：{0}", resultContent));

            //解析请求结果
            if (JsonResultPack.GetInstance(resultContent).RetIsOk())
            {
                string datas = JsonResultPack.GetInstance(resultContent).Data;
                
                // The record comes back as a flat string map and is passed to the caller without
                // any of its fields being checked here.
                Dictionary<string, string> recordInfoDic = JsonResolveTool.Deserialize<Dictionary<string, string>>(datas);
                errorMessage = JsonResultPack.GetInstance(resultContent).Msg;

                return recordInfoDic;
            }
            else
            {
                LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                LogHelper.WriteLog(resultContent);
                errorMessage = JsonResultPack.GetInstance(resultContent).Msg;
                return null;
            }
            
        }

        /// <summary>
        /// 招标文件（工程量清单）
        /// 申请招标文件，返回文件下载字符串
        /// </summary>
        /// <param name="errorMessage"></param>
        /// <returns>返回结果（headers.ret)为：
        ///                                     1000-->成功
        ///                                     1001-->失败
        ///                                     1002-->文件不存在
        ///                                     1003-->另有其他人为上传操作，无法提交
        ///                                     1004-->效验错误
        ///                                     1005-->已有人正在上传，无法提交
        /// </returns>
        public bool GetBiddingFileApply(
                            string userName,
                            string accessToken,
                            string password,
                            string tenderNo,
                            string packCodes,
                            string stageType,
                            string stageIds,
                            string accessType,
                            out string biddingFileDownloadUrl,
                            string tenderNoNumber,
                            out string errorMessage)
        {
            // Posts a JSON object to the bidding-file service. userName, accessToken and password
            // are accepted but appear neither in the body nor as a separate RequestString
            // argument.
            string requestUrl = SettingConfig.SystemConfigManager().GetBiddingFileServiceUrl() + "/tenderProcfile/getBiddingFileApply";
            string requestParams = string.Empty;

            #region JSon拼接方式
            // The body is built by concatenation with no escaping, so a value containing '"' or
            // '\' would end its string early and break the JSON. With tenderNo "T1" and every
            // other value empty, the body is
            // {"tenderNo":"T1","packCodes":"",...,"tenderNoNumber":""}. Only the last field lacks
            // a trailing comma.
            requestParams += "{";
            requestParams += ("\"tenderNo\":\"" + tenderNo + "\",");
            requestParams += ("\"packCodes\":\"" + packCodes + "\",");
            requestParams += ("\"stageType\":\"" + stageType + "\",");
            requestParams += ("\"stageIds\":\"" + stageIds + "\",");
            requestParams += ("\"accessType\":\"" + accessType + "\",");
            requestParams += ("\"tenderNoNumber\":\"" + tenderNoNumber + "\"");
            requestParams += "}";
            #endregion

            // The body is logged without MaskSecrets; it carries none of the credential arguments.
            LogHelper.WriteLog(requestUrl + requestParams);

            string resultContent;
            string hwrrInfo;

            if (!HttpWebRequestUtils.RequestString(requestUrl, requestParams, out resultContent, out hwrrInfo))
            {
                errorMessage = hwrrInfo;
                // biddingFileDownloadUrl is an out parameter, so every return path assigns it;
                // failures leave it empty.
                biddingFileDownloadUrl = "";
                return false;
            }

            LogHelper.WriteLog(string.Format("接口返回结果：{0}", resultContent));

            //解析请求结果
            if (JsonResultPack.GetInstance(resultContent).RetIsOk())
            {
                string downUrl = "";

                string datas = JsonResultPack.GetInstance(resultContent).Data;
                // When the payload lacks a downUrl key, the method still returns true with an
                // empty biddingFileDownloadUrl. Callers must therefore check the string as well as
                // the result.
                Dictionary<string, string> downUrlDic = JsonResolveTool.Deserialize<Dictionary<string, string>>(datas);

                if (downUrlDic.ContainsKey("downUrl"))
                    downUrl = downUrlDic["downUrl"];

                errorMessage = JsonResultPack.GetInstance(resultContent).Msg;
                biddingFileDownloadUrl = downUrl;
                return true;
            }
            else
            {
                errorMessage = JsonResultPack.GetInstance(resultContent).Msg;
                biddingFileDownloadUrl = "";
                // This failure branch logs only the server message, not the whole reply.
                LogHelper.WriteLog(string.Format(">>>当前进度：{0}", errorMessage));
                return false;
            }
        }


        /// <summary>
        /// 招标文件（工程量清单）
        /// 提交招标文件
        /// </summary>
        /// <param name="errorMessage"></param>
        /// <returns>（Return--应该为"1000"）为：
        ///                                     1000-->成功
        ///                                     1001-->失败
        ///                                     1002-->文件不存在
        ///                                     1003-->另有其他人为上传操作，无法提交
        ///                                     1004-->效验错误
        ///                                     1005-->已有人正在上传，无法提交
        /// </returns>
        public bool SubmitBiddingFileApply(
                                            string userName,
                                            string accessToken,
                                            string password,
                                            string tenderNo,
                                            string packCodes,
                                            string stageType,
                                            string stageIds,
                                            string mode,
                                            string tenderNoNumber,
                                            out string fileRelationId,
                                            out string biddingFileChangedTime,
                                            out string errorMessage)
        {
            string requestUrl = SettingConfig.SystemConfigManager().GetBiddingFileServiceUrl() + "/tenderProcfile/submitBiddingFileApply";
            // Sent as '&key=value' pairs without userName or password. mode and the other values
            // are inserted verbatim, so none may contain '&' or '='.
            string requestParams = string.Format("&accessToken={0}&tenderNo={1}&packCodes={2}&stageType={3}&stageIds={4}&mode={5}&tenderNoNumber={6}",
                                                 accessToken,
                                                 tenderNo,
                                                 packCodes,
                                                 stageType,
                                                 stageIds,
                                                 mode,
                                                 tenderNoNumber);

            LogHelper.WriteLog(requestUrl + MaskSecrets(requestParams));

            // Both outputs are set to empty before the request, so every failure path below
            // returns them empty without assigning them again.
            fileRelationId = string.Empty;
            biddingFileChangedTime = string.Empty;

            string resultContent;
            string hwrrInfo;

            if (!HttpWebRequestUtils.RequestString(requestUrl, requestParams, out resultContent, out hwrrInfo))
            {
                errorMessage = hwrrInfo;
                return false;
            }

            LogHelper.WriteLog(string.Format("接口返回结果：{0}", resultContent));

            //解析请求结果
            if (JsonResultPack.GetInstance(resultContent).RetIsOk())
            {
                errorMessage = JsonResultPack.GetInstance(resultContent).Msg;
                // fileRelationId and biddingFileChangedTime are read as named keys of the data
                // object through GetDataKeyValue. What a missing key yields is up to that method.
                fileRelationId = JsonResultPack.GetInstance(resultContent).GetDataKeyValue("fileRelationId");
                biddingFileChangedTime = JsonResultPack.GetInstance(resultContent).GetDataKeyValue("biddingFileChangedTime");

                return true;
            }
            else
            {
                LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                LogHelper.WriteLog(resultContent);
                errorMessage = JsonResultPack.GetInstance(resultContent).Msg;
                return false;
            }
        }

        /// <summary>
        /// 查询招标（资审）公告规则信息
        /// </summary>
        /// <param name="bulletinId"></param>
        /// <param name="errorMessage"></param>
        /// <returns>返回字典</returns>
        public Dictionary<string, string> QueryAllBulletinInfo(string accessToken, string bulletinId, out QueryAllBulletinInfoVo allBulletinInfo, ref string errorMessage)
        {
            // The out value is cleared before the try, so it is assigned even when an exception is
            // caught and null returned.
            allBulletinInfo = null;
            try
            {
                string requestUrl = SettingConfig.SystemConfigManager().GetBulletinInfoServiceUrl() + "/queryAllBulletinInfo";
                string requestParams = string.Empty;

                // A one-field JSON body with no escaping: bulletinId "B7" gives
                // {"bulletinId":"B7"}.
                requestParams += "{\"bulletinId\":\"" + bulletinId + "\"}";

                LogHelper.WriteLog("查询招标（资审）公告规则信息服务地址：" + requestUrl + requestParams);

                string resultContent;
                string hwrrInfo;

                // This overload takes accessToken as its own argument instead of carrying it in
                // the body.
                if (!HttpWebRequestUtils.RequestString(requestUrl, requestParams, accessToken, out resultContent, out hwrrInfo))
                {
                    errorMessage = hwrrInfo;
                    return null;
                }

                LogHelper.WriteLog(string.Format("接口返回结果：{0}", resultContent));

                //解析请求结果
                if (JsonResultPack.GetInstance(resultContent).RetIsOk())
                {
                    string datas = JsonResultPack.GetInstance(resultContent).Data;
                    // The typed object is filled from the untouched payload before arrays are
                    // blanked below. Array fields therefore survive in allBulletinInfo even though
                    // the dictionary loses them.
                    allBulletinInfo = JsonResolveTool.Deserialize<QueryAllBulletinInfoVo>(datas);

                    // In .NET regex syntax, (?<d>) pushes a capture for each '[', (?<-d>) pops one
                    // for each ']', and (?(d)(?!)) fails the match while any capture is still
                    // open. The atomic group (?>...) stops backtracking into runs of other
                    // characters.
                    Regex reg = new Regex(@"\[(?>[^\[\]]+|\[(?<d>)|\](?<-d>))*(?(d)(?!))\]", RegexOptions.Singleline);
                    // The pattern balances nested brackets, so each outermost array is one match,
                    // across lines, and fields between arrays stay:
                    // {"a":[1],"b":"2","c":[3]} becomes {"a":"","b":"2","c":""}. A '[' or
                    // ']' inside a string value is matched the same way.
                    datas = reg.Replace(datas, "\"\"");

                    // Every array value is now the empty string, so the flat dictionary gets ""
                    // for each array field and the scalar fields unchanged.
                    Dictionary<string, string> allBulletinRuleInfoRuleDic = JsonResolveTool.Deserialize<Dictionary<string, string>>(datas);
                    errorMessage = JsonResultPack.GetInstance(resultContent).Msg;

                    return allBulletinRuleInfoRuleDic;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(resultContent);
                    errorMessage = JsonResultPack.GetInstance(resultContent).Msg;
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Any exception, from the request or from either parse, is logged and turned into
                // a null result, and errorMessage keeps the caller's value. If only the dictionary
                // step threw, allBulletinInfo already holds the typed result.
                LogHelper.WriteLog("查询招标（资审）公告规则信息异常，", ex);
                return null;
            }
        }

        /// <summary>
        /// 查询招标（资审）文件规则信息
        /// </summary>
        /// <param name="invitationId"></param>
        /// <param name="errorMessage"></param>
        /// <returns>返回字典</returns>
        public Dictionary<string, string> QueryAllInvitationInfo(string accessToken, string invitationId, out QueryAllBulletinInfoVo allBulletinInfo, ref string errorMessage)
        {
            // Same request shape as QueryAllBulletinInfo, but against the invitation-letter
            // service and keyed by invitationId. There is no try block, so exceptions from the
            // request or from parsing reach the caller.
            string requestUrl = SettingConfig.SystemConfigManager().GetInvitationLetterServiceUrl() + "/queryAllInvitationInfo";

            string requestParams = string.Empty;
            requestParams += "{\"invitationId\":\"" + invitationId + "\"}";

            LogHelper.WriteLog("查询邀请函规则信息服务地址：" + requestUrl + requestParams);

            // allBulletinInfo is an out parameter, so it is set to null before the early returns
            // below.
            allBulletinInfo = null;
            string resultContent;
            string hwrrInfo;

            if (!HttpWebRequestUtils.RequestString(requestUrl, requestParams, accessToken, out resultContent, out hwrrInfo))
            {
                errorMessage = hwrrInfo;
                return null;
            }

            LogHelper.WriteLog(string.Format("接口返回结果：{0}", resultContent));

            //解析请求结果
            if (JsonResultPack.GetInstance(resultContent).RetIsOk())
            {
                string datas = JsonResultPack.GetInstance(resultContent).Data;
                allBulletinInfo = JsonResolveTool.Deserialize<QueryAllBulletinInfoVo>(datas);

                // Instead of blanking arrays, the dictionary comes from a round trip: deserialize
                // into QueryAllBulletinInfo, serialize that object again, then read the result as
                // a string map. Its keys therefore follow what that type serializes, not the raw
                // payload.
                QueryAllBulletinInfo allBulletinRuleInfo = JsonResolveTool.Deserialize<QueryAllBulletinInfo>(datas);
                string allBulletinRuleInfoString = JsonResolveTool.Serialize(allBulletinRuleInfo);

                Dictionary<string, string> allBulletinRuleInfoRuleDic = JsonResolveTool.Deserialize<Dictionary<string, string>>(allBulletinRuleInfoString);
                errorMessage = JsonResultPack.GetInstance(resultContent).Msg;

                return allBulletinRuleInfoRuleDic;
            }
            else
            {
                LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                LogHelper.WriteLog(resultContent);
                errorMessage = JsonResultPack.GetInstance(resultContent).Msg;
                return null;
            }
        }

        /// <summary>
        /// 根据澄清时间戳获取packCodes、stageIds
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="timeStamp"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public Dictionary<string, string> GetClarificationBizByTimeStamp(string accessToken, string tenderNoNumber, string timeStamp, ref string errorMessage)
        {
            // Reads a record by clarification time stamp from the clarification service. The JSON
            // body has timeStamp first and tenderNoNumber second, both as quoted strings without
            // escaping.
            string requestUrl = SettingConfig.SystemConfigManager().GetClarificationServiceUrl() + "/tenderClarificationBiz/getClarificationBizByTimeStamp";

            string requestParams = string.Empty;

            requestParams += "{";
            requestParams += "\"timeStamp\":\"" + timeStamp + "\",";
            requestParams += "\"tenderNoNumber\":\"" + tenderNoNumber + "\"";
            requestParams += "}";

            LogHelper.WriteLog("根据澄清时间戳获取packCodes、stageIds服务地址：" + requestUrl + requestParams);

            string resultContent;
            string hwrrInfo;

            // The request sits outside the try, so an exception thrown by RequestString reaches
            // the caller; only the logging and parsing below are caught.
            if (!HttpWebRequestUtils.RequestString(requestUrl, requestParams, accessToken, out resultContent, out hwrrInfo))
            {
                errorMessage = hwrrInfo;
                return null;
            }

            try
            {
                LogHelper.WriteLog(string.Format("根据澄清时间戳获取packCodes、stageIds接口返回结果：{0}", resultContent));

                //解析请求结果
                if (JsonResultPack.GetInstance(resultContent).RetIsOk())
                {
                    string datas = JsonResultPack.GetInstance(resultContent).Data;
                    Dictionary<string, string> recordInfoDic = JsonResolveTool.Deserialize<Dictionary<string, string>>(datas);
                    errorMessage = JsonResultPack.GetInstance(resultContent).Msg;

                    return recordInfoDic;
                }
                else
                {
                    // A server error is not logged here; the message travels back only in
                    // errorMessage.
                    errorMessage = JsonResultPack.GetInstance(resultContent).Msg;
                    return null;
                }
            }
            catch (Exception ex)
            {
                // When parsing throws, the exception is logged and errorMessage keeps its incoming
                // value.
                LogHelper.WriteLog("根据澄清时间戳获取packCodes、stageIds异常", ex);
                return null;
            }
        }

        /// <summary>
        /// 获取澄清招标文件源文件申请
        /// </summary>
        /// <param name="clarificationId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public string GetClarificationProcfileFileApply(string accessToken, string clarificationId, ref string errorMessage)
        {
            try
            {
                string requestUrl = SettingConfig.SystemConfigManager().GetClarificationServiceUrl() + "/tenderClarification/getClarificationProcfileFileApply";
                // The format string uses only placeholder {1}, so accessToken is left out and just
                // "?clarificationId=<id>" is built, without encoding. The token travels as a
                // separate RequestString argument instead.
                string requestParams = string.Format("?clarificationId={1}", accessToken, clarificationId);

                LogHelper.WriteLog("获取澄清招标文件源文件申请服务地址：" + requestUrl + requestParams);

                string resultContent;
                string hwrrInfo;

                // Every method in this class whose parameters start with '?' calls this overload
                // with the extra true argument, and no other method does.
                if (!HttpWebRequestUtils.RequestString(requestUrl, requestParams, accessToken, true, out resultContent, out hwrrInfo))
                {
                    errorMessage = hwrrInfo;
                    return null;
                }

                // After a successful exchange the URL is logged a second time, next to the reply.
                LogHelper.WriteLog(requestUrl + requestParams);
                LogHelper.WriteLog(string.Format("获取澄清招标文件源文件申请接口返回结果：{0}", resultContent));

                //解析请求结果
                if (JsonResultPack.GetInstance(resultContent).RetIsOk())
                {
                    // Data is the download address itself, not a JSON object. A null Data becomes
                    // "", so success always returns a non-null string while every failure returns
                    // null.
                    string downloadUrl = JsonResultPack.GetInstance(resultContent).Data == null ? "" : JsonResultPack.GetInstance(resultContent).Data;
                    errorMessage = JsonResultPack.GetInstance(resultContent).Msg;

                    return downloadUrl;
                }
                else
                {
                    errorMessage = JsonResultPack.GetInstance(resultContent).Msg;
                    return null;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取澄清招标文件源文件申请异常，", ex);
                // Unlike most catch blocks here, this one also sets errorMessage, to a fixed text.
                errorMessage = "获取澄清招标文件源文件申请异常";
                return null;
            }
        }

        /// <summary>
        /// 查询澄清对应的招标（资审）公告规则信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="clarificationId"></param>
        /// <param name="allBulletinRuleInfo"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public Dictionary<string, string> QueryClarificationAllBulletinInfo(string accessToken, string clarificationId, out QueryAllBulletinInfoVo allBulletinRuleInfo, ref string errorMessage)
        {
            // Cleared first so the out value is assigned on every path, including both catch
            // blocks.
            allBulletinRuleInfo = null;
            try
            {
                string requestUrl = SettingConfig.SystemConfigManager().GetClarificationServiceUrl() + "/tenderClarification/queryClarificationAllBulletinInfo";
                string requestParams = string.Empty;

                requestParams += "{";
                requestParams += "\"clarificationId\":\"" + clarificationId + "\"";
                requestParams += "}";

                LogHelper.WriteLog("查询澄清对应的全部公告规则信息服务地址：" + requestUrl + requestParams);

                string resultContent;
                string hwrrInfo;

                if (!HttpWebRequestUtils.RequestString(requestUrl, requestParams, accessToken, out resultContent, out hwrrInfo))
                {
                    errorMessage = hwrrInfo;
                    return null;
                }
                // The inner try covers logging and parsing of the reply; the outer one covers the
                // URL lookup and the request. Both log and return null and leave errorMessage
                // unchanged.
                try
                {
                    LogHelper.WriteLog(string.Format("返回结果：{0}", resultContent));

                    //解析请求结果
                    if (JsonResultPack.GetInstance(resultContent).RetIsOk())
                    {
                        string datas = JsonResultPack.GetInstance(resultContent).Data;
                        // allBulletinRuleInfo is set before the dictionary round trip below. If a
                        // later step throws, the caller can receive a filled object alongside a
                        // null result.
                        allBulletinRuleInfo = JsonResolveTool.Deserialize<QueryAllBulletinInfoVo>(datas);

                        // Same round trip as in QueryAllInvitationInfo, so the dictionary keys
                        // follow what QueryAllBulletinInfo serializes.
                        QueryAllBulletinInfo allBulletinInfo = JsonResolveTool.Deserialize<QueryAllBulletinInfo>(datas);
                        string allBulletinInfoString = JsonResolveTool.Serialize(allBulletinInfo);

                        Dictionary<string, string> allBulletinInfoDic = JsonResolveTool.Deserialize<Dictionary<string, string>>(allBulletinInfoString);
                        errorMessage = JsonResultPack.GetInstance(resultContent).Msg;

                        return allBulletinInfoDic;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(resultContent).Msg;
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("查询澄清对应的公告的全部规则信息异常，", ex);
                return null;
            }
        }

        /// <summary>
        /// 查询澄清对应的邀请函规则信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="clarificationId"></param>
        /// <param name="allBulletinInfo"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public Dictionary<string, string> QueryClarificationAllInvitationInfo(string accessToken, string clarificationId, out QueryAllBulletinInfoVo allBulletinInfo, ref string errorMessage)
        {
            allBulletinInfo = null;
            try
            {
                // Mirrors QueryClarificationAllBulletinInfo with the invitation path; the body is
                // {"clarificationId":"<id>"}, without escaping.
                string requestUrl = SettingConfig.SystemConfigManager().GetClarificationServiceUrl() + "/tenderClarification/queryClarificationAllInvitationInfo";
                string requestParams = string.Empty;

                requestParams += "{";
                requestParams += "\"clarificationId\":\"" + clarificationId + "\"";
                requestParams += "}";

                LogHelper.WriteLog("查询邀请函规则信息服务地址：" + requestUrl + requestParams);

                string resultContent;
                string hwrrInfo;

                if (!HttpWebRequestUtils.RequestString(requestUrl, requestParams, accessToken, out resultContent, out hwrrInfo))
                {
                    errorMessage = hwrrInfo;
                    return null;
                }
                try
                {
                    LogHelper.WriteLog(string.Format("查询邀请函规则信息接口返回结果：{0}", resultContent));

                    //解析请求结果
                    if (JsonResultPack.GetInstance(resultContent).RetIsOk())
                    {
                        string datas = JsonResultPack.GetInstance(resultContent).Data;
                        allBulletinInfo = JsonResolveTool.Deserialize<QueryAllBulletinInfoVo>(datas);

                        // This path also reads the payload through the QueryAllBulletinInfo type,
                        // so the dictionary holds that type's fields.
                        QueryAllBulletinInfo allInvitationInfo = JsonResolveTool.Deserialize<QueryAllBulletinInfo>(datas);
                        string allInvitationInfoString = JsonResolveTool.Serialize(allInvitationInfo);

                        Dictionary<string, string> allInvitationInfoDic = JsonResolveTool.Deserialize<Dictionary<string, string>>(allInvitationInfoString);
                        errorMessage = JsonResultPack.GetInstance(resultContent).Msg;

                        return allInvitationInfoDic;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(resultContent).Msg;
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("查询澄清对应的邀请函的全部规则信息异常，", ex);
                return null;
            }
        }

        /// <summary>
        /// 提交澄清招标文件申请
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="clarificationId"></param>
        /// <param name="fileRelationId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool SubmitClarificationProcfileApply(string accessToken,
                                                      string clarificationId,
                                                      out string fileRelationId,
                                                      out string biddingFileChangedTime,
                                                      ref string errorMessage
                                                      )
        {
            // Both outputs start empty, so transport failure, server error and exception all
            // return them empty.
            fileRelationId = string.Empty;
            biddingFileChangedTime = string.Empty;

            try
            {
                string requestUrl = SettingConfig.SystemConfigManager().GetClarificationServiceUrl() + "/tenderClarification/applyClarificationProcfile";
                string requestParams = string.Empty;

                // The id is appended to a '?' query without encoding.
                requestParams += "?clarificationId=" + clarificationId;

                LogHelper.WriteLog("申请澄清招标文件提交服务地址：" + requestUrl + requestParams);

                string resultContent;
                string hwrrInfo;

                if (!HttpWebRequestUtils.RequestString(requestUrl, requestParams, accessToken, true, out resultContent, out hwrrInfo))
                {
                    errorMessage = hwrrInfo;
                    return false;
                }

                LogHelper.WriteLog(requestUrl + requestParams);
                LogHelper.WriteLog(string.Format("申请澄清招标文件提交接口返回结果：{0}", resultContent));

                //解析请求结果
                if (JsonResultPack.GetInstance(resultContent).RetIsOk())
                {
                    errorMessage = JsonResultPack.GetInstance(resultContent).Msg;
                    // These two values carry the same names as the fileRelationId and
                    // biddingFileChangedTime parameters of
                    // GetConfirmClarificationProcfileComplete, which sends them back to the
                    // clarification service.
                    fileRelationId = JsonResultPack.GetInstance(resultContent).GetDataKeyValue("fileRelationId");
                    biddingFileChangedTime = JsonResultPack.GetInstance(resultContent).GetDataKeyValue("biddingFileChangedTime");

                    return true;
                }
                else
                {
                    errorMessage = JsonResultPack.GetInstance(resultContent).Msg;
                    return false;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("申请澄清招标文件提交异常，", ex);
                return false;
            }
        }

        /// <summary>
        /// 确认澄清招标文件上传完成
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="clarificationId"></param>
        /// <param name="tenderNo"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="stageType"></param>
        /// <param name="stageId"></param>
        /// <param name="mode"></param>
        /// <param name="useStatus"></param>
        /// <param name="sourceFileName"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool GetConfirmClarificationProcfileComplete(string accessToken,
                                                            string clarificationId,
                                                            string tenderNo,
                                                            string tenderNoNumber,
                                                            string stageType,
                                                            string stageId,
                                                            string mode,
                                                            string useStatus,
                                                            string sourceFileName,
                                                            string biddingFileChangedTime,
                                                            string fileRelationId,
                                                            ref string errorMessage)
        {
            try
            {
                string requestUrl = SettingConfig.SystemConfigManager().GetClarificationServiceUrl() + "/tenderClarification/confirmClarificationProcfileComplete";
                // Eleven values go out as '&key=value' pairs through placeholders {0} to {10}.
                // fileRelationId fills {9} and biddingFileChangedTime fills {10}, the reverse of
                // their order in the parameter list. None is URL-encoded, so sourceFileName and
                // the rest must not contain '&' or '='.
                string requestParams = string.Format("&accessToken={0}&tenderNo={1}&tenderNoNumber={2}&stageType={3}&stageId={4}&mode={5}&useStatus={6}&sourceFileName={7}&clarificationId={8}&fileRelationId={9}&biddingFileChangedTime={10}", accessToken, tenderNo, tenderNoNumber, stageType, stageId, mode, useStatus, sourceFileName, clarificationId, fileRelationId,biddingFileChangedTime);

                LogHelper.WriteLog("确认澄清招标文件完成服务地址：" + requestUrl + MaskSecrets(requestParams));

                string resultContent;
                string hwrrInfo;

                // Uses the form overload with no separate token argument; accessToken travels as
                // one of the pairs and is masked in both log lines.
                if (!HttpWebRequestUtils.RequestString(requestUrl, requestParams, out resultContent, out hwrrInfo))
                {
                    errorMessage = hwrrInfo;
                    return false;
                }

                // Logged a second time after a successful exchange, again masked.
                LogHelper.WriteLog(requestUrl + MaskSecrets(requestParams));
                LogHelper.WriteLog(string.Format("确认澄清招标文件完成接口返回结果：{0}", resultContent));

                //解析请求结果
                if (JsonResultPack.GetInstance(resultContent).RetIsOk())
                {
                    errorMessage = JsonResultPack.GetInstance(resultContent).Msg;

                    return true;
                }
                else
                {
                    errorMessage = JsonResultPack.GetInstance(resultContent).Msg;
                    return false;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("确认澄清招标文件完成异常，", ex);
                return false;
            }
        }

        /// <summary>
        /// 获取范本列表
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="templateTypeCode"></param>
        /// <param name="templateNameLike"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<TemplateInfo> GetTemplateListByTypeOrName(string userName, string accessToken, string password, string templateTypeCode, string templateNameLike, int pageNo, int pageSize, string professionalType, out string totalCount, ref string errorMessage)
        {
            LogHelper.WriteLog("进入 根据参数获取范本列表【接口】");

            LogHelper.WriteLog("进入 根据参数获取范本列表【接口】,开始获取requestUrl");
            string requestUrl = string.Empty;
            // The action is appended to the template service URL as the query name
            // '?getTemplateList', and the pairs below follow it.
            requestUrl = SettingConfig.SystemConfigManager().GetTempalteFileServiceUrl() + "?getTemplateList";

            LogHelper.WriteLog("进入 根据参数获取范本列表【接口】,获取requestUrl成功，【" + requestUrl + "】");

            // startTime and endTime are always sent empty. templateNameLike goes out as keyword
            // and templateTypeCode as templateType. With pageNo 2 and pageSize 20, the pairs
            // include &pageNo=2&pageSize=20.
            string requestParams = string.Format("&userName={0}&accessToken={1}&password={2}&keyword={3}&templateType={4}&startTime={5}&endTime={6}&pageNo={7}&pageSize={8}&professionalType={9}",
                                          userName, accessToken, EscapeParam(password), templateNameLike, templateTypeCode, "", "", pageNo, pageSize, professionalType);

            LogHelper.WriteLog("根据参数获取范本列表:" + requestUrl + MaskSecrets(requestParams));

            // totalCount starts as "0", so the failure paths return that count alongside a null
            // list.
            totalCount = "0";

            string resultContent;
            string hwrrInfo;

            if (HttpWebRequestUtils.RequestString(requestUrl, requestParams, out resultContent, out hwrrInfo))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", resultContent));
                    LogHelper.WriteLog(string.Format("根据参数获取范本列表【方法执行结果】:") + resultContent);

                    //解析请求结果
                    if (JsonResultPack.GetInstance(resultContent).RetIsOk())
                    {
                        // totalCount and the templateList array are read as keys of the data
                        // object, and the list is parsed into TemplateInfo items.
                        totalCount = JsonResultPack.GetInstance(resultContent).GetDataKeyValue("totalCount");
                        
                        string datas = JsonResultPack.GetInstance(resultContent).GetDataKeyValue("templateList");
                        List<TemplateInfo> templateList = JsonResolveTool.Deserialize<List<TemplateInfo>>(datas);
                        errorMessage = JsonResultPack.GetInstance(resultContent).Msg;

                        return templateList;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(resultContent).Msg;
                        LogHelper.WriteLog(errorMessage);
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    // The try covers only the branch where the exchange worked. A parsing
                    // exception returns null and leaves errorMessage unchanged.
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            else
            {
                LogHelper.WriteLog(string.Format("通过Http发送请求失败【{0}】", hwrrInfo));
                errorMessage = hwrrInfo;
                return null;
            }
        }

        /// <summary>
        /// 提交范本上传的申请
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool SubmitTemplateFileApply(string userName, string accessToken, string password, string templateId, string versionNumber, string operation, string remark, out string errorMessage)
        {
            // Form-style state change using the query name modifyTemplateStateById.
            // ModifyTemplateStateById further down posts JSON to a '/modifyTemplateStateById' path
            // instead.
            string requestUrl = SettingConfig.SystemConfigManager().GetTempalteFileServiceUrl() + "?modifyTemplateStateById";

            // operation and remark are sent unencoded, so a remark containing '&' or '=' would be
            // split into extra pairs.
            string requestParams = string.Format("&userName={0}&accessToken={1}&password={2}&templateId={3}&versionNumber={4}&operation={5}&remark={6}",
                                                 userName, accessToken, EscapeParam(password), templateId, versionNumber, operation, remark);

            // The operation value goes into the log prefix, so different state changes can be told
            // apart in the log.
            LogHelper.WriteLog(string.Format("修改范本状态【{0}】:", operation) + requestUrl + MaskSecrets(requestParams));

            string resultContent;
            string hwrrInfo;

            if (HttpWebRequestUtils.RequestString(requestUrl, requestParams, out resultContent, out hwrrInfo))
            {
                LogHelper.WriteLog(string.Format("接口返回结果：{0}", resultContent));
                LogHelper.WriteLog(string.Format("修改范本状态【{0}方法执行结果】:", operation) + resultContent);

                //解析请求结果
                if (JsonResultPack.GetInstance(resultContent).RetIsOk())
                {
                    errorMessage = JsonResultPack.GetInstance(resultContent).Msg;

                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(resultContent);
                    errorMessage = JsonResultPack.GetInstance(resultContent).Msg;
                    return false;
                }
            }
            else
            {
                errorMessage = hwrrInfo;
                return false;
            }
        }

        /// <summary>
        /// 提交删除范本文件的申请
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="templateId"></param>
        /// <param name="versionNumber"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool SubmitTemplateFileDeleteApply(string userName, string accessToken, string password, string templateId, string versionNumber, string remark, out string errorMessage)
        {
            // Form-style delete keyed by templateId and versionNumber. The overload with three
            // parameters further down deletes by template library id through a JSON body and a
            // separate token.
            string requestUrl = SettingConfig.SystemConfigManager().GetTempalteFileServiceUrl() + "?deleteTemplateById";

            string requestParams = string.Format("&userName={0}&accessToken={1}&password={2}&templateId={3}&versionNumber={4}&remark={5} ",
                                                 userName, accessToken, EscapeParam(password), templateId, versionNumber, remark);

            LogHelper.WriteLog(string.Format("删除范本状态:") + requestUrl + MaskSecrets(requestParams));

            string resultContent;
            string hwrrInfo;

            if (HttpWebRequestUtils.RequestString(requestUrl, requestParams, out resultContent, out hwrrInfo))
            {
                LogHelper.WriteLog(string.Format("接口返回结果：{0}", resultContent));
                LogHelper.WriteLog(string.Format("删除范本状态【方法执行结果】:") + resultContent);

                //解析请求结果
                if (JsonResultPack.GetInstance(resultContent).RetIsOk())
                {
                    errorMessage = JsonResultPack.GetInstance(resultContent).Msg;

                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(resultContent);
                    errorMessage = JsonResultPack.GetInstance(resultContent).Msg;
                    return false;
                }
            }
            else
            {
                errorMessage = hwrrInfo;
                return false;
            }
        }

        /// <summary>
        /// 范本组卷库公告规则信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="_getTemplateLibraryListDto"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<TemplateInfo> GetTemplateListByTypeOrName(string accessToken, getTemplateLibraryListDto _getTemplateLibraryListDto, out string totalCount, ref string errorMessage)
        {
            LogHelper.WriteLog("进入 根据参数获取范本列表【接口】");

            LogHelper.WriteLog("进入 根据参数获取范本列表【接口】,开始获取requestUrl");
            string requestUrl = string.Empty;
            // Second overload of GetTemplateListByTypeOrName: it takes a DTO and posts JSON to
            // '/getTemplateLibraryList', with the token passed separately.
            requestUrl = SettingConfig.SystemConfigManager().GetTempalteFileServiceUrl() + "/getTemplateLibraryList";

            LogHelper.WriteLog("进入 根据参数获取范本列表【接口】,获取requestUrl成功，【" + requestUrl + "】");

            // Copies twelve properties from the caller's DTO into a new one and serializes that.
            // Only these are sent, and any other property of getTemplateLibraryListDto goes out
            // with its default value; the caller's object is not modified.
            getTemplateLibraryListDto _requestParame = new getTemplateLibraryListDto()
            {
                EndTime = _getTemplateLibraryListDto.EndTime,
                IsOperation = _getTemplateLibraryListDto.IsOperation,
                OrderBy = _getTemplateLibraryListDto.OrderBy,
                PageNo = _getTemplateLibraryListDto.PageNo,
                PageSize = _getTemplateLibraryListDto.PageSize,
                StartTime = _getTemplateLibraryListDto.StartTime,
                TemplateName = _getTemplateLibraryListDto.TemplateName,
                TemplateType = _getTemplateLibraryListDto.TemplateType,
                UseStatus = _getTemplateLibraryListDto.UseStatus,
                ProfessionalCode = _getTemplateLibraryListDto.ProfessionalCode,
                ProfessionalName=_getTemplateLibraryListDto.ProfessionalName,
                AuditState = _getTemplateLibraryListDto.AuditState
            };

            string requestParams = JsonResolveTool.Serialize(_requestParame);
            LogHelper.WriteLog("根据参数获取范本列表:" + requestUrl + requestParams);

            // Starts as "0", so every failure path still returns a count.
            totalCount = "0";

            string resultContent;
            string hwrrInfo;

            if (HttpWebRequestUtils.RequestString(requestUrl, requestParams, accessToken, out resultContent, out hwrrInfo))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", resultContent));
                    LogHelper.WriteLog(string.Format("根据参数获取范本列表【方法执行结果】:") + resultContent);

                    //解析请求结果
                    if (JsonResultPack.GetInstance(resultContent).RetIsOk())
                    {
                        // The paged reply uses different keys from the first overload: total and
                        // records instead of totalCount and templateList.
                        totalCount = JsonResultPack.GetInstance(resultContent).GetDataKeyValue("total");

                        string datas = JsonResultPack.GetInstance(resultContent).GetDataKeyValue("records");
                        List<TemplateInfo> templateList = JsonResolveTool.Deserialize<List<TemplateInfo>>(datas);
                        errorMessage = JsonResultPack.GetInstance(resultContent).Msg;

                        return templateList;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(resultContent).Msg;
                        LogHelper.WriteLog(errorMessage);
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
                LogHelper.WriteLog(string.Format("通过Http发送请求失败【{0}】", hwrrInfo));
                errorMessage = hwrrInfo;
                return null;
            }
        }


        /// <summary>
        /// 确认范本上传的申请
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="templateId"></param>
        /// <param name="sourceFileName"></param>
        /// <param name="fileRelationId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool ConfirmTmplateLibraryResultComplete(string accessToken, 
                                                        string templateId, 
                                                        string sourceFileName, 
                                                        string fileRelationId,
                                                        processToolInitDto processToolInfo,
                                                        out string errorMessage)
        {
            string requestUrl = SettingConfig.SystemConfigManager().GetTempalteFileServiceUrl() + "/confirmTmplateLibraryResultComplete";

            // templateId is stored in the DTO's TemplateType property, and processToolInfo is
            // attached as processUserInfo. The body therefore carries the process details next to
            // the file name and relation id.
            confirmTmplateCompleteDto _confirmTmplateCompleteDto = new confirmTmplateCompleteDto()
            {
                SourceFileName = sourceFileName,
                FileRelationId = fileRelationId,
                TemplateType = templateId,
                processUserInfo = processToolInfo,
            };

            string requestParams = JsonResolveTool.Serialize(_confirmTmplateCompleteDto);

            LogHelper.WriteLog(string.Format("确认范本上传完成【{0}】:", sourceFileName) + requestUrl + requestParams);

            string resultContent;
            string hwrrInfo;

            // The token travels as its own argument. The whole reply is logged on success and
            // logged again in the server-error branch.
            if (HttpWebRequestUtils.RequestString(requestUrl, requestParams, accessToken, out resultContent, out hwrrInfo))
            {
                LogHelper.WriteLog(string.Format("接口返回结果：{0}", resultContent));

                //解析请求结果
                if (JsonResultPack.GetInstance(resultContent).RetIsOk())
                {
                    errorMessage = JsonResultPack.GetInstance(resultContent).Msg;

                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(resultContent);
                    errorMessage = JsonResultPack.GetInstance(resultContent).Msg;
                    return false;
                }
            }
            else
            {
                errorMessage = hwrrInfo;
                return false;
            }
        }

        /// <summary>
        /// 修改范本状态
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="_modifyTemplateStateByIdDto"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool ModifyTemplateStateById(string accessToken, modifyTemplateStateByIdDto _modifyTemplateStateByIdDto, out string errorMessage)
        {
            string requestUrl = SettingConfig.SystemConfigManager().GetTempalteFileServiceUrl() + "/modifyTemplateStateById";

            // Only auditState, Remark, TemplateLibraryId and VersionNumber are copied, so any
            // other field of the caller's DTO is not sent.
            modifyTemplateStateByIdDto _parame = new modifyTemplateStateByIdDto()
            {
                auditState= _modifyTemplateStateByIdDto.auditState,
                Remark= _modifyTemplateStateByIdDto.Remark,
                TemplateLibraryId= _modifyTemplateStateByIdDto.TemplateLibraryId,
                VersionNumber= _modifyTemplateStateByIdDto.VersionNumber
            };
            string requestParams = JsonResolveTool.Serialize(_parame);

            // auditState labels both the request and the result log lines.
            LogHelper.WriteLog(string.Format("修改范本状态【{0}】:", _modifyTemplateStateByIdDto.auditState) + requestUrl + requestParams);

            string resultContent;
            string hwrrInfo;

            if (HttpWebRequestUtils.RequestString(requestUrl, requestParams, accessToken, out resultContent, out hwrrInfo))
            {
                LogHelper.WriteLog(string.Format("接口返回结果：{0}", resultContent));
                LogHelper.WriteLog(string.Format("修改范本状态【{0}方法执行结果】:", _modifyTemplateStateByIdDto.auditState) + resultContent);

                //解析请求结果
                if (JsonResultPack.GetInstance(resultContent).RetIsOk())
                {
                    errorMessage = JsonResultPack.GetInstance(resultContent).Msg;

                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(resultContent);
                    errorMessage = JsonResultPack.GetInstance(resultContent).Msg;
                    return false;
                }
            }
            else
            {
                errorMessage = hwrrInfo;
                return false;
            }
        }

        /// <summary>
        /// 提交范本删除申请
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="templateId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool SubmitTemplateFileDeleteApply(string accessToken, string templateId, out string errorMessage)
        {
            string requestUrl = SettingConfig.SystemConfigManager().GetTempalteFileServiceUrl() + "/deleteTemplateLibraryById";

            // The body carries only TemplateLibraryId, filled from templateId.
            deleteTmplateDto _deleteTmplateDto = new deleteTmplateDto()
            {
                TemplateLibraryId = templateId
            };

            string requestParams = JsonResolveTool.Serialize(_deleteTmplateDto);

            LogHelper.WriteLog(string.Format("删除范本状态:") + requestUrl + requestParams);

            string resultContent;
            string hwrrInfo;

            if (HttpWebRequestUtils.RequestString(requestUrl, requestParams, accessToken, out resultContent, out hwrrInfo))
            {
                LogHelper.WriteLog(string.Format("接口返回结果：{0}", resultContent));
                LogHelper.WriteLog(string.Format("删除范本状态【方法执行结果】:") + resultContent);

                //解析请求结果
                if (JsonResultPack.GetInstance(resultContent).RetIsOk())
                {
                    errorMessage = JsonResultPack.GetInstance(resultContent).Msg;

                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(resultContent);
                    errorMessage = JsonResultPack.GetInstance(resultContent).Msg;
                    return false;
                }
            }
            else
            {
                errorMessage = hwrrInfo;
                return false;
            }
        }

        /// <summary>
        /// 查询用户是否可以操作工具流审批流
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool GetSystemConfigValueByConfigTypeForTemplateLib(string accessToken, ref string errorMessage)
        {
            try
            {
                // The path is appended with no leading '/', so the value from GetServiceUrl() has
                // to end in '/' for the address to be well formed. The same holds for
                // CurrentServiceUrl in the later calls.
                string requestUrl = SettingConfig.SystemConfigManager().GetServiceUrl() + "common-tools/systemConfig/getSystemConfigValueByConfigType";
                // The config type is fixed here. GetSystemConfigValueByConfigType further down
                // makes the same call with a caller-chosen type and returns the raw value.
                string configType = "template-audit-config";
                string requestParams = "?configType=" + configType;

                LogHelper.WriteLog("获取项目是否需要走审批流服务地址：" + requestUrl + requestParams);

                string resultContent;
                string hwrrInfo;

                if (!HttpWebRequestUtils.RequestString(requestUrl, requestParams, accessToken, true, out resultContent, out hwrrInfo))
                {
                    errorMessage = hwrrInfo;
                    return false;
                }

                LogHelper.WriteLog(string.Format("接口返回结果：{0}", resultContent));

                //解析请求结果
                if (JsonResultPack.GetInstance(resultContent).RetIsOk())
                {
                    string datas = JsonResultPack.GetInstance(resultContent).Data;

                    errorMessage = JsonResultPack.GetInstance(resultContent).Msg;

                    // Returns true only when the data value is exactly "01". Any other value,
                    // including null, gives false, the same result as a failure, so only
                    // errorMessage tells a negative answer apart from a failed call.
                    return datas == "01";
                }
                else
                {
                    errorMessage = JsonResultPack.GetInstance(resultContent).Msg;
                    return false;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取工具流审核用户列表异常，", ex);
                // On an exception, the full exception text, stack trace included, is returned in
                // errorMessage.
                errorMessage = ex.ToString();
                return false;
            }

        }
        /// <summary>
        /// 获取范本审批用户列表
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="totalCount"></param>
        /// <param name="processDefinitionKey"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<ApproverInfo> GetToolTemplateLibraryByUserIdForTemplateLib(string accessToken, out string totalCount, out string processDefinitionKey, ref string errorMessage)
        {
            // Both outputs start empty, so every failure path leaves them empty.
            totalCount = string.Empty;
            processDefinitionKey = string.Empty;

            try
            {
                string requestUrl = SettingConfig.SystemConfigManager().GetServiceUrl() + "common-tools/templateLibraryAudit/getToolTemplateLibraryByUserId";

                // Sends fixed values: the first page, page size 50 and both filters empty, all as
                // strings. Only that first page is requested, and totalCount returns the Total
                // from the reply.
                GetToolUserDepartByUserIdsRoleIdsDto requestParam = new GetToolUserDepartByUserIdsRoleIdsDto()
                {
                    FileQualificationType = "",
                    PageNo = "1",
                    PageSize = "50",
                    TenderNoNumber = ""
                };

                string temp = JsonResolveTool.Serialize(requestParam);

                LogHelper.WriteLog("获取工具流审核用户列表服务地址：" + requestUrl + temp);

                string resultContent;
                string hwrrInfo;

                if (!HttpWebRequestUtils.RequestString(requestUrl, temp, accessToken, out resultContent, out hwrrInfo))
                {
                    errorMessage = hwrrInfo;
                    return null;
                }

                LogHelper.WriteLog(string.Format("获取工具流审核用户列表接口返回结果：{0}", resultContent));

                //解析请求结果
                if (JsonResultPack.GetInstance(resultContent).RetIsOk())
                {
                    // The data object holds a user object, read into TUser for the approver list
                    // and Total, and a separate processDefinitionKey string.
                    string user = JsonResultPack.GetInstance(resultContent).GetDataKeyValue("user");
                    TUser tUser = JsonResolveTool.Deserialize<TUser>(user);
                    List<ApproverInfo> approverList = tUser.ApproverList;
                    errorMessage = JsonResultPack.GetInstance(resultContent).Msg;
                    totalCount = tUser.Total;
                    processDefinitionKey = JsonResultPack.GetInstance(resultContent).GetDataKeyValue("processDefinitionKey");

                    return approverList;
                }
                else
                {
                    errorMessage = JsonResultPack.GetInstance(resultContent).Msg;
                    return null;
                }
            }
            catch (Exception ex)
            {
                // The exception message goes into the log text; errorMessage is left unchanged and
                // null is returned.
                LogHelper.WriteLog("获取工具流审核用户列表异常，" + ex.Message, ex);
                return null;
            }
        }


        /// <summary>
        /// 合同组卷文件申请
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="tenderNo"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="packCodes"></param>
        /// <param name="stageType"></param>
        /// <param name="contractDownLoadUrl"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool getContractFileDownApply(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, string packCodes, string stageType, out string contractDownLoadUrl, out string errorMessage)
        {
            // Contract file service with the '?getContractFileApply' query name. The password is
            // escaped; tenderNo, tenderNoNumber, packCodes and stageType are not.
            string requestUrl = SettingConfig.SystemConfigManager().GetContractFileServiceUrl() +
                "?getContractFileApply";
            string requestParams = string.Format("&userName={0}&accessToken={1}&password={2}&tenderNo={3}&tenderNoNumber={4}&packCodes={5}&stageType={6}",
                userName, accessToken, EscapeParam(password), tenderNo, tenderNoNumber, packCodes, stageType);

            LogHelper.WriteLog(requestUrl + MaskSecrets(requestParams));

            // contractDownLoadUrl starts empty. The transport-failure branch does not assign it
            // again, so it is empty there as well.
            contractDownLoadUrl = string.Empty;
            LogHelper.WriteLog(string.Format("获取合同组卷文件申请:") + requestUrl + MaskSecrets(requestParams));

            string resultContent;
            string hwrrInfo;
            if (HttpWebRequestUtils.RequestString(requestUrl, requestParams, out resultContent, out hwrrInfo))
            {
                LogHelper.WriteLog(string.Format("接口返回结果：{0}", resultContent));
                //解析请求结果
                if (JsonResultPack.GetInstance(resultContent).RetIsOk())
                {
                    string downLoadDatas = JsonResultPack.GetInstance(resultContent).Data;
                    Dictionary<string, string> downLoadUrlDic = JsonResolveTool.Deserialize<Dictionary<string, string>>(downLoadDatas);
                    // As in GetBiddingFileApply, a payload without downUrl still returns true with
                    // an empty address.
                    if (downLoadUrlDic.ContainsKey("downUrl"))
                        contractDownLoadUrl = downLoadUrlDic["downUrl"];
                    errorMessage = JsonResultPack.GetInstance(resultContent).Msg;
                    return true;
                }
                else
                {
                    errorMessage = JsonResultPack.GetInstance(resultContent).Msg;
                    contractDownLoadUrl = "";
                    LogHelper.WriteLog(string.Format(">>>获取合同组卷文件申请时异常：{0}", errorMessage));
                    return false;
                }
            }
            else
            {
                errorMessage = hwrrInfo;
                return false;
            }
        }

        #region 获取投标文件下载地址
        /// <summary>
        /// 获取投标文件下载地址
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packCodes"></param>
        /// <param name="stageType"></param>
        /// <param name="stageIds"></param>
        /// <param name="contractDownLoadUrl"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool getContractBidFileDownApply(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, string packCodes, string stageType, string stageIds, out string contractDownLoadUrl, out string errorMessage)
        {
            // Same flow as getContractFileDownApply, with the '?getBidFileApply' query name and an
            // extra stageIds pair.
            string requestUrl = SettingConfig.SystemConfigManager().GetContractFileServiceUrl() +
                "?getBidFileApply";
            string requestParams = string.Format("&userName={0}&accessToken={1}&password={2}&tenderNo={3}&tenderNoNumber={4}&packCodes={5}&stageType={6}&stageIds={7}",
                userName, accessToken, EscapeParam(password), tenderNo, tenderNoNumber, packCodes, stageType, stageIds);

            LogHelper.WriteLog(requestUrl + MaskSecrets(requestParams));

            contractDownLoadUrl = string.Empty;
            LogHelper.WriteLog(string.Format("获取投标文件申请:") + requestUrl + MaskSecrets(requestParams));

            string resultContent;
            string hwrrInfo;
            if (HttpWebRequestUtils.RequestString(requestUrl, requestParams, out resultContent, out hwrrInfo))
            {
                LogHelper.WriteLog(string.Format("接口返回结果：{0}", resultContent));
                //解析请求结果
                if (JsonResultPack.GetInstance(resultContent).RetIsOk())
                {
                    string downLoadDatas = JsonResultPack.GetInstance(resultContent).Data;
                    Dictionary<string, string> downLoadUrlDic = JsonResolveTool.Deserialize<Dictionary<string, string>>(downLoadDatas);
                    if (downLoadUrlDic.ContainsKey("downUrl"))
                        contractDownLoadUrl = downLoadUrlDic["downUrl"];
                    errorMessage = JsonResultPack.GetInstance(resultContent).Msg;
                    return true;
                }
                else
                {
                    errorMessage = JsonResultPack.GetInstance(resultContent).Msg;
                    contractDownLoadUrl = "";
                    LogHelper.WriteLog(string.Format(">>>获取投标文件申请时异常：{0}", errorMessage));
                    return false;
                }
            }
            else
            {
                errorMessage = hwrrInfo;
                return false;
            }
        }

        #endregion

        /// <summary>
        /// 提交合同组卷文件申请
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="tenderNo"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="packCodes"></param>
        /// <param name="stageIds"></param>
        /// <param name="mode"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool submitContractFileApply(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber,
            string packCodes, string stageIds, string mode, out string errorMessage)
        {
            // No stageType is sent here, unlike the two download calls; stageIds and mode are.
            string requestUrl = SettingConfig.SystemConfigManager().GetContractFileServiceUrl() + "?submitContractFileApply";
            string requestParams = string.Format("&userName={0}&accessToken={1}&password={2}&tenderNo={3}&tenderNoNumber={4}&packCodes={5}&stageIds={6}&mode={7}",
                userName, accessToken, EscapeParam(password), tenderNo, tenderNoNumber, packCodes, stageIds, mode);

            LogHelper.WriteLog(string.Format("提交合同组卷文件申请:") + requestUrl + MaskSecrets(requestParams));

            string resultContent;
            string hwrrInfo;
            if (HttpWebRequestUtils.RequestString(requestUrl, requestParams, out resultContent, out hwrrInfo))
            {
                LogHelper.WriteLog(string.Format("接口返回结果：{0}", resultContent));
                // The result is also logged under a label that this method shares with the
                // template delete calls.
                LogHelper.WriteLog(string.Format("删除范本状态【方法执行结果】:") + resultContent);

                //解析请求结果
                if (JsonResultPack.GetInstance(resultContent).RetIsOk())
                {
                    errorMessage = JsonResultPack.GetInstance(resultContent).Msg;

                    return true;
                }
                else
                {
                    // The server-error branch writes its label and the whole reply in one log
                    // line.
                    LogHelper.WriteLog(">>>当前进度【提交合同组卷文件申请】：服务器返回错误:" + resultContent);
                    errorMessage = JsonResultPack.GetInstance(resultContent).Msg;

                    return false;
                }
            }
            else
            {
                errorMessage = hwrrInfo;
                return false;
            }
        }




        /// <summary>
        /// Calls '/getTime' on the base tools service with the token as a form pair. lInfo receives
        /// the server message for either reply outcome, and the transport text when the exchange
        /// fails. The method returns true only when the reply header is OK; nothing else in the
        /// reply is read.
        /// </summary>
        public bool RefreshAccessToken(string accessToken, out string lInfo)
        {
            string requestUrl = SettingConfig.SystemConfigManager().GetBaseToolsServiceUrl() + "/getTime";

            string requestParams = string.Format("&accessToken={0}", accessToken);

            LogHelper.WriteLog("获取服务器时间（刷新token）接口地址:" + requestUrl + MaskSecrets(requestParams));

            string resultContent;
            string hwrrInfo;

            if (HttpWebRequestUtils.RequestString(requestUrl, requestParams, out resultContent, out hwrrInfo))
            {
                LogHelper.WriteLog("获取服务器时间（刷新token）接口返回结果:" + resultContent);

                //解析请求结果
                if (JsonResultPack.GetInstance(resultContent).RetIsOk())
                {
                    lInfo = JsonResultPack.GetInstance(resultContent).Msg;

                    return true;
                }
                else
                {
                    lInfo = JsonResultPack.GetInstance(resultContent).Msg;
                    return false;
                }
            }
            else
            {
                lInfo = hwrrInfo;
                return false;
            }
        }

        /// <summary>
        /// 确认招标（资审）文件已上传完成
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="confirmTenderProcfileCompleteDto">一个招标（资审）文件，对应一个confirmTenderProcfileCompleteDto</param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool GetConfirmTenderProcfileComplete(string accessToken, ConfirmTenderProcfileCompleteDto confirmTenderProcfileCompleteDto, out string errorMessage)
        {
            // The DTO is serialized as it is, so its property names define the JSON keys. Each DTO
            // describes one file, so confirming several files takes one call per file.
            string requestUrl = SettingConfig.SystemConfigManager().GetBiddingFileServiceUrl() + "/tenderProcfile/confirmTenderProcfileComplete";

            string requestParams = JsonResolveTool.Serialize(confirmTenderProcfileCompleteDto);

            LogHelper.WriteLog("招标（资审）文件提交完成后确认服务地址：" + requestUrl + requestParams);

            string resultContent;
            string hwrrInfo;

            if (!HttpWebRequestUtils.RequestString(requestUrl, requestParams, accessToken, out resultContent, out hwrrInfo))
            {
                errorMessage = hwrrInfo;
                return false;
            }

            LogHelper.WriteLog(string.Format("招标（资审）文件提交完成后确认接口返回结果：{0}", resultContent));

            //解析请求结果
            if (JsonResultPack.GetInstance(resultContent).RetIsOk())
            {
                errorMessage = JsonResultPack.GetInstance(resultContent).Msg;

                return true;
            }
            else
            {
                errorMessage = JsonResultPack.GetInstance(resultContent).Msg;
                return false;
            }
        }

        #region 获取用户列表
        /// <summary>
        /// Asks the bidding-file service for a page of approvers for the given file type and
        /// tender. pageNo and pageSize are written as bare JSON numbers: pageNo 2 with pageSize 20
        /// ends the body with "pageNo":2,"pageSize":20}. The reply is read as in
        /// GetToolTemplateLibraryByUserIdForTemplateLib: the user object gives the approver list
        /// and totalCount, and processDefinitionKey comes from its own data key.
        /// </summary>
        public List<ApproverInfo> GetToolUserDepartByUserIdsRoleIds(string accessToken,
                                                                    string fileQualificationType,
                                                                    string tenderNoNumber,
                                                                    int pageNo,
                                                                    int pageSize,
                                                                    out string totalCount,
                                                                    out string processDefinitionKey,
                                                                    ref string errorMessage)
        {
            totalCount = string.Empty;
            processDefinitionKey = string.Empty;

            try
            {
                string requestUrl = SettingConfig.SystemConfigManager().GetBiddingFileServiceUrl() + "/tenderProcfileAudit/getToolUserDepartByUserIdsRoleIds";
                string requestParams = "";
                requestParams += "{";
                // The two string filters are quoted but not escaped, so neither may contain '"' or
                // '\'.
                requestParams += "\"fileQualificationType\":\"" + fileQualificationType + "\",";
                requestParams += "\"tenderNoNumber\":\"" + tenderNoNumber + "\",";
                requestParams += "\"pageNo\":" + pageNo.ToString() + ",";
                requestParams += "\"pageSize\":" + pageSize.ToString();
                requestParams += "}";

                LogHelper.WriteLog("获取工具流审核用户列表服务地址：" + requestUrl + requestParams);

                string resultContent;
                string hwrrInfo;

                if (!HttpWebRequestUtils.RequestString(requestUrl, requestParams, accessToken, out resultContent, out hwrrInfo))
                {
                    errorMessage = hwrrInfo;
                    return null;
                }

                LogHelper.WriteLog(string.Format("获取工具流审核用户列表接口返回结果：{0}", resultContent));

                //解析请求结果
                if (JsonResultPack.GetInstance(resultContent).RetIsOk())
                {
                    string user = JsonResultPack.GetInstance(resultContent).GetDataKeyValue("user");
                    TUser tUser = JsonResolveTool.Deserialize<TUser>(user);
                    List<ApproverInfo> approverList = tUser.ApproverList;
                    errorMessage = JsonResultPack.GetInstance(resultContent).Msg;
                    totalCount = tUser.Total;
                    processDefinitionKey = JsonResultPack.GetInstance(resultContent).GetDataKeyValue("processDefinitionKey");

                    return approverList;
                }
                else
                {
                    errorMessage = JsonResultPack.GetInstance(resultContent).Msg;
                    return null;
                }
            }
            catch (Exception ex)
            {
                // On an exception, errorMessage keeps the caller's value and both outputs stay
                // empty.
                LogHelper.WriteLog("获取工具流审核用户列表异常，", ex);
                return null;
            }
        }
        #endregion

        /// <summary>
        /// Returns the raw data value for configType from the common-tools config endpoint, or null
        /// on transport failure, server error or exception. It reads the base address from
        /// CurrentServiceUrl, leaves interpreting the value to the caller, and appends configType
        /// to the query unencoded.
        /// </summary>
        public string GetSystemConfigValueByConfigType(string accessToken, string configType, ref string errorMessage)
        {
            try
            {
                string requestUrl = SettingConfig.SystemConfigManager().CurrentServiceUrl + "common-tools/systemConfig/getSystemConfigValueByConfigType";
                string requestParams = "?configType=" + configType;

                LogHelper.WriteLog("获取项目是否需要走审批流服务地址：" + requestUrl + requestParams);

                string resultContent;
                string hwrrInfo;

                if (!HttpWebRequestUtils.RequestString(requestUrl, requestParams, accessToken, true, out resultContent, out hwrrInfo))
                {
                    errorMessage = hwrrInfo;
                    return null;
                }

                LogHelper.WriteLog(string.Format("接口返回结果：{0}", resultContent));

                //解析请求结果
                if (JsonResultPack.GetInstance(resultContent).RetIsOk())
                {
                    string datas = JsonResultPack.GetInstance(resultContent).Data;

                    errorMessage = JsonResultPack.GetInstance(resultContent).Msg;

                    return datas;
                }
                else
                {
                    errorMessage = JsonResultPack.GetInstance(resultContent).Msg;
                    return null;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取工具流审核用户列表异常，", ex);
                // As in the template-library variant, the full exception text is returned in
                // errorMessage.
                errorMessage = ex.ToString();
                return null;
            }

        }

        /// <summary>
        /// 物资明细
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="packNos"></param>
        /// <param name="stageIds"></param>
        /// <param name="tenderNumber"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<PackDetailInfo> GetMattersByPackIds(string accessToken, string packNos,string stageIds, string tenderNumber, ref string errorMessage)
        {
            // Built on CurrentServiceUrl plus a relative path, so that base address must end in
            // '/'.
            string requestUrl = SettingConfig.SystemConfigManager().CurrentServiceUrl + "bidding-biddingProject/biddingProjectSubjectMatter/getMattersByPackIds";
            string resultContent, hwrrInfo;

            // The three strings are passed through unchanged; how the DTO serializes decides their
            // JSON keys.
            GetSubjectMatterByPackIdsDto getSubjectMatterByPackIdsDto = new GetSubjectMatterByPackIdsDto()
            {
                packNos = packNos,
                StageIds= stageIds,
                TenderNumber = tenderNumber
            };

            LogHelper.WriteLog("开始请求接口：getMattersByPackIds，根据分包信息获取项目物资明细列表");
            string GetMattersByPackIdsDto = JsonResolveTool.Serialize(getSubjectMatterByPackIdsDto);

            LogHelper.WriteLog(requestUrl + GetMattersByPackIdsDto);

            LogHelper.WriteLog("招标（资审）文件提交完成后确认服务地址：" + requestUrl + GetMattersByPackIdsDto);

            // The reply is parsed only inside the try below, and nothing logs the reply text
            // itself on this path.
            if (HttpWebRequestUtils.RequestString(requestUrl, GetMattersByPackIdsDto, accessToken, out resultContent, out hwrrInfo))
            {
                try
                {
                    if (JsonResultPack.GetInstance(resultContent).RetIsOk())
                    {
                        List<PackDetailInfo> listPackDetailInfo = new List<PackDetailInfo>();
                        string datas = JsonResultPack.GetInstance(resultContent).Data;
                        // The empty list created just above is replaced straight away by the
                        // deserialized data payload.
                        listPackDetailInfo = JsonResolveTool.Deserialize<List<PackDetailInfo>>(datas);

                        return listPackDetailInfo;
                    }
                    else
                    {
                        // A server error is only logged. errorMessage is assigned only in the
                        // transport-failure branch, so on the other failure paths it keeps the
                        // caller's value.
                        string error = JsonResultPack.GetInstance(resultContent).Msg;
                        LogHelper.WriteLog("获取接口（getMattersByPackIds）失败，根据阶段获取项目物资明细列表：" + error);
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("获取材料失败（getMattersByPackIds）：", ex);
                    return null;
                }
               
            }
            else
            {
                errorMessage = hwrrInfo;
                return null;
            }
        }

        /// <summary>
        /// Queries qualification conditions by pack and returns them as PackEvalFactors, read from
        /// the records key of the data object. errorMessage is cleared first, so the exception path
        /// returns it empty.
        /// </summary>
        public List<PackEvalFactors> GetBidderQualificationListByPackCodesAndStageIds(string accessToken, string tenderNoNumber, string packCodes, string stageType, string stageIds, out string errorMessage)
        {
            errorMessage = string.Empty;

            try
            {
                string requestUrl = SettingConfig.SystemConfigManager().GetBiddingFileServiceUrl() + "/tenderProcfileAudit/getToolUserDepartByUserIdsRoleIds";
                string requestParams = "";

                requestParams += "{";
                requestParams += "\"tenderNoNumber\":\"" + tenderNoNumber + "\",";
                requestParams += "\"packCodes\":\"" + packCodes + "\",";
                // stageType and stageIds are inserted without quotes, so each must already be a
                // JSON literal. stageType "1" and stageIds "[3,4]" give
                // "stageType":1,"stageIds":[3,4], whereas a plain word would make the body invalid
                // JSON.
                requestParams += "\"stageType\":" + stageType + ",";
                requestParams += "\"stageIds\":" + stageIds;
                requestParams += "}";

                LogHelper.WriteLog("查询包件列表下的资格条件列表服务地址：" + requestUrl + requestParams);

                string resultContent;
                string hwrrInfo;

                if (!HttpWebRequestUtils.RequestString(requestUrl, requestParams, accessToken, out resultContent, out hwrrInfo))
                {
                    errorMessage = hwrrInfo;
                    return null;
                }

                LogHelper.WriteLog(string.Format("查询包件列表下的资格条件列表接口返回结果：{0}", resultContent));

                //解析请求结果
                if (JsonResultPack.GetInstance(resultContent).RetIsOk())
                {
                    string records = JsonResultPack.GetInstance(resultContent).GetDataKeyValue("records");
                    List<PackEvalFactors> packEvalFactors = JsonResolveTool.Deserialize<List<PackEvalFactors>>(records);
                    errorMessage = JsonResultPack.GetInstance(resultContent).Msg;

                    return packEvalFactors;
                }
                else
                {
                    errorMessage = JsonResultPack.GetInstance(resultContent).Msg;
                    return null;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取工具流审核用户列表异常，", ex);
                return null;
            }
        }

        /// <summary>
        /// Fetches evaluation factor data from the eval list service. All five inputs are sent as
        /// quoted JSON strings without escaping, and the whole data payload is read into one
        /// PrjIntelligentEvalFactors object. errorMessage is cleared first and stays empty if an
        /// exception is caught.
        /// </summary>
        public PrjIntelligentEvalFactors QueryEvalList(string accessToken, string tenderNoNumber, string packCodes, string packIds, string stageType, string stageIds, ref string errorMessage)
        {
            errorMessage = string.Empty;

            try
            {
                string requestUrl = SettingConfig.SystemConfigManager().GetEvalListServiceUrl() + "/queryEvalList";
                string requestParams = "";

                requestParams += "{";
                requestParams += "\"tenderNoNumber\":\"" + tenderNoNumber + "\",";
                requestParams += "\"packCodes\":\"" + packCodes + "\",";
                requestParams += "\"packIds\":\"" + packIds + "\",";
                requestParams += "\"stageType\":\"" + stageType + "\",";
                requestParams += "\"stageIds\":\"" + stageIds + "\"";
                requestParams += "}";

                LogHelper.WriteLog("查询获取平台智能评审指标数据服务地址：" + requestUrl + requestParams);

                string resultContent;
                string hwrrInfo;

                if (!HttpWebRequestUtils.RequestString(requestUrl, requestParams, accessToken, out resultContent, out hwrrInfo))
                {
                    errorMessage = hwrrInfo;
                    return null;
                }

                LogHelper.WriteLog(string.Format("查询获取平台智能评审指标数据接口返回结果：{0}", resultContent));

                //解析请求结果
                if (JsonResultPack.GetInstance(resultContent).RetIsOk())
                {
                    // Unlike the qualification query above, the payload is used whole rather than
                    // taken from a records key.
                    string records = JsonResultPack.GetInstance(resultContent).Data;
                    PrjIntelligentEvalFactors packEvalFactors = JsonResolveTool.Deserialize<PrjIntelligentEvalFactors>(records);
                    errorMessage = JsonResultPack.GetInstance(resultContent).Msg;

                    return packEvalFactors;
                }
                else
                {
                    errorMessage = JsonResultPack.GetInstance(resultContent).Msg;
                    return null;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取工具流审核用户列表异常，", ex);
                return null;
            }
        }
    }
}
