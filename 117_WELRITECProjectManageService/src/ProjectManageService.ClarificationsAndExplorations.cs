/*
 * Wraps the remote clarification, change-bulletin and site-exploration services in synchronous
 * methods of the partial ProjectManageService class. Every method follows one pipeline: read a
 * base address from SettingConfig, append an endpoint path, build a request string, log it, and
 * send it through one of three HttpWebRequestUtils.RequestString overloads. The request string is
 * hand-concatenated JSON, a serialized DTO, an ampersand key=value string or a path segment,
 * depending on the method. The reply is then read with JsonResultPack and mapped to model objects,
 * a string or a bool. No state is kept between calls, and a failure shows up as a null or false
 * return together with the ref errorMessage.
 */
using System;
using System.Collections.Generic;

using WELRITEC.BaseLibrary;
using WELRITEC.JsonHelper;
using WELRITEC.ProjectManageService.Model;
using WELRITEC.HttpWebRequestUtils;
using Comm.Library;

namespace WELRITEC.ProjectManageService
{
    /// <summary>
    /// 项目管理比如:澄清公告，变更公告等
    /// </summary>
    public partial class ProjectManageService : IProjectManageService
    {
        #region 变更管理

        /// <summary>
        /// 查询变更公告列表
        /// </summary>
        /// <param name="accessToken">访问Token</param>
        /// <param name="tenderId">建设项目唯一标识</param>
        /// <param name="pageNo">页码</param>
        /// <param name="pageSize">每页显示记录数</param>
        /// <param name="totalCount">总记录数</param>
        /// <param name="errorMessage">失败返回原因</param>
        /// <returns></returns>
        public List<ListClarificationQuestionPagesVo> ListClarificationQuestionPages(string accessToken, string tenderId, int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            // The base address is fetched from configuration on every call rather than kept in a
            // field. The endpoint path is appended by plain concatenation, so the configured value
            // must not end with a slash, or the URL gets a doubled separator.
            string strServiceUrl = SettingConfig.SystemConfigManager().GetClarificationServiceUrl() + "/tenderClarificationQuestion/listClarificationQuestionPages";

            // The JSON body is built by concatenation. Example: tenderId T1, pageNo 2, pageSize 10
            // gives {"tenderId":"T1","pageNo":2,"pageSize":10}. The numbers go in unquoted and the
            // id goes in quoted but unescaped, so the body is valid JSON only while the id
            // contains no quote or backslash.
            string strParam = string.Empty;
            strParam += "{";
            strParam += "\"tenderId\":\"" + tenderId + "\",";
            strParam += "\"pageNo\":" + pageNo.ToString() + ",";
            strParam += "\"pageSize\":" + pageSize.ToString();
            strParam += "}";


            // The logged text joins the URL and the body with no separator between them. The
            // access token is part of neither, so it does not appear in this log line.
            LogHelper.WriteLog("查询变更公告列表服务地址：" + strServiceUrl + strParam);

            // totalCount is an out parameter, so it must be assigned before any return. It stays
            // empty after a transport failure, a not-OK reply or an exception, and only the
            // success branch replaces it.
            totalCount = string.Empty;
            string jsonResult;
            string errorInfo;
            // This overload takes the token as its own argument beside the JSON body. When it
            // reports failure, jsonResult is never read, and errorInfo becomes the caller's
            // errorMessage at the end of the method.
            if (WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils.RequestString(strServiceUrl, strParam, accessToken, out jsonResult, out errorInfo))
            {
                // Only parsing and mapping are guarded here. Building the URL and the body happens
                // outside the try, so any exception thrown there reaches the caller.
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", jsonResult));

                    // GetInstance is invoked once per field read instead of being held in a local.
                    // Every read goes back to the same jsonResult text.
                    if (JsonResultPack.GetInstance(jsonResult).RetIsOk())
                    {
                        // The service message is copied into errorMessage even on success. A
                        // non-empty errorMessage therefore does not mean failure; the returned
                        // list (non-null) is the signal.
                        errorMessage = JsonResultPack.GetInstance(jsonResult).Msg;
                        // The paged data object holds the rows under records and the overall count
                        // under total. records is deserialized into the list, while total is
                        // handed back as text and not parsed into a number.
                        string strData = JsonResultPack.GetInstance(jsonResult).GetDataKeyValue("records");
                        List<ListClarificationQuestionPagesVo> list = JsonResolveTool.Deserialize<List<ListClarificationQuestionPagesVo>>(strData);
                        totalCount = JsonResultPack.GetInstance(jsonResult).GetDataKeyValue("total");
                        return list;
                    }
                    // This is the case where the reply parsed but was not OK. The service message
                    // becomes the error text and is logged, and null is returned, the same value
                    // as for a transport failure or an exception.
                    errorMessage = JsonResultPack.GetInstance(jsonResult).Msg;
                    LogHelper.WriteLog(errorMessage);
                    return null;
                }
                catch (Exception ex)
                {
                    // On an exception, errorMessage keeps whatever it held at that moment. If
                    // RetIsOk or an earlier read threw, that is still the caller's value; if
                    // deserialization threw, it is the success message set just before.
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            // The transport layer's own error text is handed back unchanged when no usable reply
            // came back.
            errorMessage = errorInfo;
            return null;
        }
        #endregion


        #region 澄清管理

        /// <summary>
        /// 查询澄清列表
        /// </summary>
        /// <param name="accessToken">访问Token</param>
        /// <param name="tenderId">建设项目唯一标识</param>
        /// <param name="pageNo">页码</param>
        /// <param name="pageSize">每页显示记录数</param>
        /// <param name="totalCount">总记录数</param>
        /// <param name="errorMessage">失败返回原因</param>
        /// <returns></returns>
        public List<ListClarificationPagesVo> ListClarificationPages(string accessToken, string tenderId, int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            // The flow is the same as the change-bulletin list, but against the
            // tenderClarification endpoint. records maps to ListClarificationPagesVo, and total is
            // returned as text.
            string strServiceUrl = SettingConfig.SystemConfigManager().GetClarificationServiceUrl() + "/tenderClarification/listClarificationPages";

            string strParam = string.Empty;
            strParam += "{";
            // The body has the same shape as the other paged queries. Only tenderId is quoted, and
            // pageNo and pageSize are written as bare integers via ToString.
            strParam += "\"tenderId\":\"" + tenderId + "\",";
            strParam += "\"pageNo\":" + pageNo.ToString() + ",";
            strParam += "\"pageSize\":" + pageSize.ToString();
            strParam += "}";


            LogHelper.WriteLog("查询澄清列表服务地址：" + strServiceUrl + strParam);

            // totalCount is cleared up front so that every exit path leaves it assigned; only an
            // OK reply fills it.
            totalCount = string.Empty;
            string jsonResult;
            string errorInfo;
            if (WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils.RequestString(strServiceUrl, strParam, accessToken, out jsonResult, out errorInfo))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("查询澄清列表接口返回结果：{0}", jsonResult));

                    if (JsonResultPack.GetInstance(jsonResult).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(jsonResult).Msg;
                        string strData = JsonResultPack.GetInstance(jsonResult).GetDataKeyValue("records");
                        List<ListClarificationPagesVo> list = JsonResolveTool.Deserialize<List<ListClarificationPagesVo>>(strData);
                        // total is read after the records have been deserialized. If
                        // deserialization throws, totalCount stays empty and null is returned from
                        // the catch.
                        totalCount = JsonResultPack.GetInstance(jsonResult).GetDataKeyValue("total");
                        return list;
                    }
                    errorMessage = JsonResultPack.GetInstance(jsonResult).Msg;
                    LogHelper.WriteLog(errorMessage);
                    return null;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            errorMessage = errorInfo;
            return null;
        }


        /// <summary>
        /// 查询评标澄清列表
        /// </summary>
        /// <param name="accessToken">访问Token</param>
        /// <param name="tenderId">建设项目唯一标识</param>
        /// <param name="pageNo">页码</param>
        /// <param name="pageSize">每页显示记录数</param>
        /// <param name="totalCount">总记录数</param>
        /// <param name="errorMessage">失败返回原因</param>
        /// <returns></returns>
        public List<ListClarificationPagesVo> ListBidClarificationPages(string accessToken, string tenderId, int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            // This differs from ListClarificationPages only in the endpoint path and the log text.
            // Both deserialize into ListClarificationPagesVo, so the same model receives the bid
            // clarification records.
            string strServiceUrl = SettingConfig.SystemConfigManager().GetClarificationServiceUrl() + "/tenderBidClarification/listBidClarificationPages";

            string strParam = string.Empty;
            strParam += "{";
            strParam += "\"tenderId\":\"" + tenderId + "\",";
            strParam += "\"pageNo\":" + pageNo.ToString() + ",";
            strParam += "\"pageSize\":" + pageSize.ToString();
            strParam += "}";


            LogHelper.WriteLog("查询评标澄清列表服务地址：" + strServiceUrl + strParam);

            totalCount = string.Empty;
            string jsonResult;
            string errorInfo;
            if (WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils.RequestString(strServiceUrl, strParam, accessToken, out jsonResult, out errorInfo))
            {
                try
                {
                    // The reply is logged under the same label that ListClarificationPages uses.
                    // Entries from the two methods are told apart only by the address line logged
                    // before each one.
                    LogHelper.WriteLog(string.Format("查询澄清列表接口返回结果：{0}", jsonResult));

                    if (JsonResultPack.GetInstance(jsonResult).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(jsonResult).Msg;
                        string strData = JsonResultPack.GetInstance(jsonResult).GetDataKeyValue("records");
                        List<ListClarificationPagesVo> list = JsonResolveTool.Deserialize<List<ListClarificationPagesVo>>(strData);
                        // As in the other paged lists, total is returned as the raw text of
                        // data.total.
                        totalCount = JsonResultPack.GetInstance(jsonResult).GetDataKeyValue("total");
                        return list;
                    }
                    errorMessage = JsonResultPack.GetInstance(jsonResult).Msg;
                    LogHelper.WriteLog(errorMessage);
                    return null;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            errorMessage = errorInfo;
            return null;
        }

        /// <summary>
        /// 保存回复投标人问题
        /// </summary>
        /// <param name="accessToken">访问Token</param>
        /// <param name="clarificationId">澄清(补疑)主键标识</param>
        /// <param name="questionDetailIdList">提问详情Id列表</param>
        /// <param name="questionIdList">问题Id列表</param>
        /// <param name="errorMessage">错误原因</param>
        /// <returns></returns>
        public bool SaveAnwserClarificationInfo(string accessToken, string clarificationId, List<string> questionDetailIdList, List<string> questionIdList, ref string errorMessage)
        {
            // Sends one clarification id together with two id arrays in a single JSON body, and
            // reports only success or failure.
            string strServiceUrl = SettingConfig.SystemConfigManager().GetClarificationServiceUrl() + "/tenderClarification/saveAnwserClarificationInfo";

            string strParam = string.Empty;
            strParam += "{";
            // The clarification id field ends with a comma. That comma is what separates it from
            // the first array, which is appended next.
            strParam += "\"clarificationId\":\"" + clarificationId + "\",";

            // Each id is written quoted and followed by a comma, then one trailing comma is
            // trimmed before the bracket closes. Example: d1 and d2 build "d1","d2", which trims
            // to "d1","d2". An empty list leaves the text ending in [, so nothing is trimmed and
            // [] results.
            strParam += "\"questionDetailIdList\":[";
            // Both lists must be non-null. This loop runs outside the try, so a null list throws
            // to the caller before any request is sent.
            foreach (string strId in questionDetailIdList)
            {
                strParam += "\"" + strId + "\",";
            }
            if (strParam.EndsWith(","))
                strParam = strParam.Substring(0, strParam.Length - 1);
            strParam += "],";

            // This trim cannot reach the ], written after the first array, because the text just
            // appended ends in [. Example: with q1 only, the body ends "questionIdList":["q1"]}.
            strParam += "\"questionIdList\":[";
            foreach (string strId in questionIdList)
            {
                strParam += "\"" + strId + "\",";
            }
            if (strParam.EndsWith(","))
                strParam = strParam.Substring(0, strParam.Length - 1);
            strParam += "]";
            strParam += "}";

            LogHelper.WriteLog("保存回复投标人问题服务地址：" + strServiceUrl + strParam);

            string jsonResult;
            string errorInfo;
            // The assembled body goes through the token-argument overload, and the token is not
            // part of the body.
            if (WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils.RequestString(strServiceUrl, strParam, accessToken, out jsonResult, out errorInfo))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("保存回复投标人问题返回结果：{0}", jsonResult));


                    if (JsonResultPack.GetInstance(jsonResult).RetIsOk())
                    {
                        // On success the service message is still written to errorMessage and true
                        // is returned. Nothing from the data part is read.
                        errorMessage = JsonResultPack.GetInstance(jsonResult).Msg;

                        return true;
                    }
                    else
                    {
                        // On a not-OK reply the message is both returned through errorMessage and
                        // logged, and false is returned.
                        errorMessage = JsonResultPack.GetInstance(jsonResult).Msg;
                        LogHelper.WriteLog(errorMessage);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // An exception while reading the reply gives false and leaves errorMessage as
                    // the caller passed it.
                    LogHelper.WriteLog("异常", ex);
                    return false;
                }
            }
            errorMessage = errorInfo;
            return false;
        }

        /// <summary>
        /// 获取澄清编辑信息
        /// </summary>
        /// <param name="accessToken">访问Token</param>
        /// <param name="clarificationId">澄清(补疑)主键标识</param>
        /// <param name="errorMessage">错误原因</param>
        /// <returns></returns>
        public ClarificationInfo GetEditClarificationInfo(string accessToken, string clarificationId, ref string errorMessage)
        {
            string strServiceUrl = SettingConfig.SystemConfigManager().GetClarificationServiceUrl() + "/tenderClarification/getEditClarificationInfo";

            // This request is an ampersand-prefixed key=value string carrying both the id and the
            // token, sent through the overload with no separate token argument. Example: id C9 and
            // token t give &clarificationId=C9&accessToken=t. Values are inserted without URL
            // encoding.
            string strParam = string.Format("&clarificationId={0}&accessToken={1}", clarificationId, accessToken);

            // The log rebuilds only the id part by hand instead of logging strParam, so the token
            // is not written to the log.
            LogHelper.WriteLog("获取澄清编辑信息服务地址：" + strServiceUrl + "&clarificationId=" + clarificationId);

            string jsonResult;
            string errorInfo;
            // This overload takes no token argument; the token reaches the service only inside
            // strParam.
            if (WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils.RequestString(strServiceUrl, strParam, out jsonResult, out errorInfo))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("获取澄清编辑信息接口返回结果：{0}", jsonResult));

                    if (JsonResultPack.GetInstance(jsonResult).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(jsonResult).Msg;
                        // The whole data element, not a key inside it, is deserialized into one
                        // ClarificationInfo.
                        string strData = JsonResultPack.GetInstance(jsonResult).Data;
                        ClarificationInfo info = JsonResolveTool.Deserialize<ClarificationInfo>(strData);

                        return info;
                    }
                    else
                    {
                        // A not-OK reply yields null, and the service message is both returned and
                        // logged.
                        errorMessage = JsonResultPack.GetInstance(jsonResult).Msg;
                        LogHelper.WriteLog(errorMessage);
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    // An exception in parsing or deserialization yields null. errorMessage may
                    // already hold the success message if deserialization was the step that threw.
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            errorMessage = errorInfo;
            return null;
        }

        /// <summary>
        /// 删除澄清（补疑）
        /// </summary>
        /// <param name="accessToken">访问Token</param>
        /// <param name="clarificationId">澄清(补疑)主键标识</param>
        /// <param name="errorMessage">错误原因</param>
        /// <returns></returns>
        public bool RemoveClarificationInfo(string accessToken, string clarificationId, ref string errorMessage)
        {
            string strServiceUrl = SettingConfig.SystemConfigManager().GetClarificationServiceUrl() + "/tenderClarification/removeClarificationInfo";

            string strParam = string.Empty;
            // Same key=value form as GetEditClarificationInfo, with the token first. Example:
            // &accessToken=t&clarificationId=C9.
            strParam += "&accessToken=" + accessToken + "&clarificationId=" + clarificationId;


            // As above, the logged text shows only the id and leaves out the token.
            LogHelper.WriteLog("删除澄清公告服务地址：" + strServiceUrl + "&clarificationId=" + clarificationId);

            string jsonResult;
            string errorInfo;
            if (WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils.RequestString(strServiceUrl, strParam, out jsonResult, out errorInfo))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", jsonResult));


                    if (JsonResultPack.GetInstance(jsonResult).RetIsOk())
                    {
                        // An OK reply yields true plus the service message; every other outcome
                        // yields false.
                        errorMessage = JsonResultPack.GetInstance(jsonResult).Msg;

                        return true;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(jsonResult).Msg;
                        LogHelper.WriteLog(errorMessage);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return false;
                }
            }
            errorMessage = errorInfo;
            return false;
        }

        /// <summary>
        /// 获取澄清(补疑)可以制作的标段信息
        /// </summary>
        /// <param name="accessToken">访问Token</param>
        /// <param name="tenderId">建设项目唯一标识</param>
        /// <param name="packIdList">标段Id列表</param>
        /// <param name="errorMessage">错误原因</param>
        /// <returns></returns>
        public List<ClarificationPackInfoVo> GetClarificationPackInfo(string accessToken, string tenderId, List<string> packIdList, ref string errorMessage)
        {
            string strServiceUrl = SettingConfig.SystemConfigManager().GetClarificationServiceUrl() + "/tenderClarificationPack/getClarificationPackInfo";

            // The body comes from serializing a DTO instead of concatenation, so JsonResolveTool
            // writes the pack id list as an array. The property names sent are whatever that
            // serializer produces for ClarificationPackInfoDto.
            ClarificationPackInfoDto info = new ClarificationPackInfoDto();
            info.TenderId = tenderId;
            info.PackIdList = packIdList;
            // The DTO is built fresh for each call; packIdList is passed by reference into it and
            // not copied by this code.
            string strParam = JsonResolveTool.Serialize(info);


            LogHelper.WriteLog("获取澄清可以制作的标段信息服务地址：" + strServiceUrl + strParam);

            string jsonResult;
            string errorInfo;
            if (WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils.RequestString(strServiceUrl, strParam, accessToken, out jsonResult, out errorInfo))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("获取澄清可以制作的标段信息接口返回结果：{0}", jsonResult));

                    if (JsonResultPack.GetInstance(jsonResult).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(jsonResult).Msg;
                        // The data element as a whole is deserialized into the list. An empty
                        // packIdList is still sent, and the reply decides the result.
                        string strData = JsonResultPack.GetInstance(jsonResult).Data;
                        List<ClarificationPackInfoVo> list = JsonResolveTool.Deserialize<List<ClarificationPackInfoVo>>(strData);

                        return list;
                    }
                    else
                    {
                        // A not-OK reply yields null plus the logged service message.
                        errorMessage = JsonResultPack.GetInstance(jsonResult).Msg;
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
            errorMessage = errorInfo;
            return null;
        }

        /// <summary>
        /// 获取澄清补疑工具启动参数
        /// </summary>
        /// <param name="accessToken">访问Token</param>
        /// <param name="clarificationId">澄清(补疑)主键标识</param>
        /// <param name="errorMessage">异常信息</param>
        /// <returns>启动参数Url，null表示异常</returns>
        public string GetOpenToolsUrlClarification(string accessToken, string clarificationId, ref string errorMessage)
        {
            // Both locals start empty and are overwritten straight away; only the assigned values
            // below matter.
            string strServiceUrl = string.Empty;
            string strParam = string.Empty;

            strServiceUrl = SettingConfig.SystemConfigManager().GetClarificationServiceUrl() + "/tenderClarification/getOpenToolsUrl";
            // The token and the id travel in one key=value string, the same as in
            // RemoveClarificationInfo.
            strParam = "&accessToken=" + accessToken + "&clarificationId=" + clarificationId;

            LogHelper.WriteLog("获取澄清补疑工具启动参数服务地址：" + strServiceUrl + "&clarificationId=" + clarificationId);

            string jsonResult;
            string errorInfo;
            // This is the no-token-argument overload again, so the token reaches the service only
            // inside strParam.
            if (WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils.RequestString(strServiceUrl, strParam, out jsonResult, out errorInfo))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", jsonResult));


                    if (JsonResultPack.GetInstance(jsonResult).RetIsOk())
                    {
                        // On success the data element is returned verbatim as the launch string,
                        // and errorMessage is not written. The caller's prior value therefore
                        // survives a successful call.
                        return JsonResultPack.GetInstance(jsonResult).Data;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(jsonResult).Msg;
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
            errorMessage = errorInfo;
            return null;
        }

        /// <summary>
        /// 获取变更公告工具启动参数
        /// </summary>
        /// <param name="accessToken">访问Token</param>
        /// <param name="clarificationId">变更公告主键标识</param>
        /// <param name="errorMessage">异常信息</param>
        /// <returns>启动参数Url，null表示异常</returns>
        public string GetOpenToolsUrlChange(string accessToken, string clarificationId, ref string errorMessage)
        {
            string strServiceUrl = string.Empty;
            string strParam = string.Empty;

            // This uses the change-bulletin base address, not the clarification one. The parameter
            // named clarificationId is sent under the key changeBulletinId, so callers pass a
            // change bulletin id here.
            strServiceUrl = SettingConfig.SystemConfigManager().GetChangeBulletinServiceUrl() + "/tenderChangeBulletin/getOpenToolsUrl";
            strParam = "&accessToken=" + accessToken + "&changeBulletinId=" + clarificationId;

            // The log shows the changeBulletinId pair but not the token.
            LogHelper.WriteLog("获取变更公告工具启动参数服务地址：" + strServiceUrl + "&changeBulletinId=" + clarificationId);

            string jsonResult;
            string errorInfo;
            if (WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils.RequestString(strServiceUrl, strParam, out jsonResult, out errorInfo))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", jsonResult));


                    if (JsonResultPack.GetInstance(jsonResult).RetIsOk())
                    {
                        // The flow mirrors GetOpenToolsUrlClarification: data is returned as-is,
                        // and errorMessage is written only on failure.
                        return JsonResultPack.GetInstance(jsonResult).Data;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(jsonResult).Msg;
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
            errorMessage = errorInfo;
            return null;        
        }

        /// <summary>
        /// 获取澄清补疑状态地址
        /// </summary>
        /// <param name="accessToken">访问Token</param>
        /// <param name="clarificationId">澄清(补疑)主键标识</param>
        /// <param name="errorMessage">异常信息</param>
        /// <returns></returns>
        public string QueryClarificationAuditStatus(string accessToken, string clarificationId, ref string errorMessage)
        {
            string strServiceUrl = string.Empty;
            string strParam = string.Empty;

            // The id is posted as a one-field JSON body, with the token passed as its own
            // argument.
            strServiceUrl = SettingConfig.SystemConfigManager().GetClarificationServiceUrl() + "/tenderClarification/getOpenToolsUrl";
            strParam = "";
            strParam += "{";
            // Example: id C9 gives {"clarificationId":"C9"}. The id is placed inside quotes
            // without escaping.
            strParam += "\"clarificationId\":\"" + clarificationId + "\"";
            strParam += "}";


            LogHelper.WriteLog("获取澄清补疑状态地址：" + strServiceUrl + strParam);

            string jsonResult;
            string errorInfo;
            if (WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils.RequestString(strServiceUrl, strParam, accessToken, out jsonResult, out errorInfo))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", jsonResult));


                    if (JsonResultPack.GetInstance(jsonResult).RetIsOk())
                    {
                        // Only the auditStatus key of the data part is returned, as text. null
                        // marks every failure, and errorMessage is left alone on success.
                        return JsonResultPack.GetInstance(jsonResult).GetDataKeyValue("auditStatus");
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(jsonResult).Msg;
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
            errorMessage = errorInfo;
            return null;  
        }


        /// <summary>
        /// 新增时获取澄清版本
        /// </summary>
        /// <param name="accessToken">访问Token</param>
        /// <param name="tenderId">建设项目唯一标识</param>
        /// <param name="errorMessage">异常信息</param>
        /// <returns>版本号，null表示异常</returns>
        public string GetClarificationVesionNumber(string accessToken, string tenderId, ref string errorMessage)
        {
            string strServiceUrl = SettingConfig.SystemConfigManager().GetClarificationServiceUrl() + "/tenderClarification/getClarificationVesionNumber";

            string strParam = string.Empty;
            // Example: tenderId T1 gives the body {"tenderId":"T1"}.
            strParam += "{";
            strParam += "\"tenderId\":\"" + tenderId + "\"";
            strParam += "}";


            LogHelper.WriteLog("新增时获取澄清版本服务地址：" + strServiceUrl + strParam);

            string jsonResult;
            string errorInfo;
            if (WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils.RequestString(strServiceUrl, strParam, accessToken, out jsonResult, out errorInfo))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("新增时获取澄清版本接口返回结果：{0}", jsonResult));

                    if (JsonResultPack.GetInstance(jsonResult).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(jsonResult).Msg;
                        // The version number is returned as the raw text of data.versionNumber,
                        // with no numeric parsing, and the success message also lands in
                        // errorMessage.
                        string strData = JsonResultPack.GetInstance(jsonResult).GetDataKeyValue("versionNumber");
                        return strData;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(jsonResult).Msg;
                        LogHelper.WriteLog(errorMessage);
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception while reading the reply gives null, the same value as a
                    // service or transport failure.
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            errorMessage = errorInfo;
            return null;
        }

        /// <summary>
        /// 保存澄清(补疑)信息
        /// </summary>
        /// <param name="accessToken">访问Token</param>
        /// <param name="clarificationInfo">保存澄清(补疑)信息参数</param>
        /// <param name="clarificationId">澄清(补疑)主键标识</param>
        /// <param name="openUrl">保存成功后返回的打开系统Url</param>
        /// <param name="errorMessage">错误原因</param>
        /// <returns></returns>
        public bool SaveClarificationInfo(string accessToken, SaveClarificationInfoDto clarificationInfo, out string clarificationId, out string openUrl, ref string errorMessage)
        {
            string strServiceUrl = SettingConfig.SystemConfigManager().GetClarificationServiceUrl() + "/tenderClarification/saveClarificationInfo";

            // The whole DTO is serialized as the body, so the service receives exactly the fields
            // JsonResolveTool writes for SaveClarificationInfoDto.
            string strParam = JsonResolveTool.Serialize(clarificationInfo);

            // Both out values start empty so that every return path leaves them assigned. They are
            // filled only on an OK reply.
            clarificationId = string.Empty;
            openUrl = string.Empty;
            // The full serialized DTO is logged, so everything the DTO holds appears in the log.
            LogHelper.WriteLog("保存澄清(补疑)信息服务地址：" + strServiceUrl + strParam);

            string jsonResult;
            string errorInfo;
            if (WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils.RequestString(strServiceUrl, strParam, accessToken, out jsonResult, out errorInfo))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("保存澄清(补疑)信息接口返回结果：{0}", jsonResult));

                    if (JsonResultPack.GetInstance(jsonResult).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(jsonResult).Msg;
                        // Both values are read as text from the data part, and the method returns
                        // true regardless of what they contain.
                        clarificationId = JsonResultPack.GetInstance(jsonResult).GetDataKeyValue("clarificationId");
                        openUrl = JsonResultPack.GetInstance(jsonResult).GetDataKeyValue("openUrl");
                        return true;
                    }
                    else
                    {
                        // A not-OK reply is not logged at this point; only the response line
                        // logged above records it.
                        errorMessage = JsonResultPack.GetInstance(jsonResult).Msg;
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return false;
                }
            }
            errorMessage = errorInfo;
            return false;
        }

        /// <summary>
        /// 提交澄清(补疑)信息
        /// </summary>
        /// <param name="accessToken">访问Token</param>
        /// <param name="clarificationId">澄清(补疑)主键标识</param>
        /// <param name="errorMessage">错误原因</param>
        /// <returns></returns>
        public bool SubmitClarificationInfo(string accessToken, string clarificationId, ref string errorMessage)
        {
            string strServiceUrl = SettingConfig.SystemConfigManager().GetClarificationServiceUrl() + "/tenderClarification/submitClarificationInfo";

            // Example: id C9 gives {"clarificationId":"C9"}, sent with the token as a separate
            // argument.
            string strParam =  "";
            strParam += "{";
            strParam += "\"clarificationId\":\"" + clarificationId + "\"";
            strParam += "}";


            LogHelper.WriteLog("提交澄清信息服务地址：" + strServiceUrl + strParam);

            string jsonResult;
            string errorInfo;
            if (WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils.RequestString(strServiceUrl, strParam, accessToken, out jsonResult, out errorInfo))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("提交澄清信息接口返回结果：{0}", jsonResult));

                    if (JsonResultPack.GetInstance(jsonResult).RetIsOk())
                    {
                        // Success is reported through the return value only. The data part is
                        // ignored, and the service message goes to errorMessage.
                        errorMessage = JsonResultPack.GetInstance(jsonResult).Msg;

                        return true;
                    }
                    else
                    {
                        // On a not-OK reply false is returned with the service message, and
                        // nothing extra is logged.
                        errorMessage = JsonResultPack.GetInstance(jsonResult).Msg;
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return false;
                }
            }
            errorMessage = errorInfo;
            return false;
        }

        /// <summary>
        /// 查看评标澄清回复机构列表
        /// </summary>
        /// <param name="accessToken">访问Token</param>
        /// <param name="bidClarificationId">评标澄清主键标识</param>
        /// <param name="errorMessage">错误原因</param>
        /// <returns></returns>
        public List<ListClarificationReplyVo> GetBidClarificationSupplierInfo(string accessToken, string bidClarificationId, ref string errorMessage)
        {
            string strServiceUrl = SettingConfig.SystemConfigManager().GetClarificationServiceUrl() + "/tenderBidClarificationSupplier/getBidClarificationSupplierInfo";

            // strParam carries only the token as a key=value pair, and the token is also passed as
            // the overload's own argument.
            string strParam = "&accessToken=" + accessToken;

            // The id goes into the URL itself as a query string. Example: id B7 makes the URL end
            // in /getBidClarificationSupplierInfo?bidClarificationId=B7. The log below shows only
            // this URL, not strParam.
            strServiceUrl += "?bidClarificationId=" + bidClarificationId;

            LogHelper.WriteLog("查看评标澄清回复机构列表服务地址：" + strServiceUrl);

            string jsonResult;
            string errorInfo;
            if (WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils.RequestString(strServiceUrl, strParam, accessToken, out jsonResult, out errorInfo))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("查看评标澄清回复机构列表接口返回结果：{0}", jsonResult));
                    if (JsonResultPack.GetInstance(jsonResult).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(jsonResult).Msg;
                        string strData = JsonResultPack.GetInstance(jsonResult).Data;
                        // The data element as a whole is deserialized into the list of reply
                        // records.
                        List<ListClarificationReplyVo> listInfo = JsonResolveTool.Deserialize<List<ListClarificationReplyVo>>(strData);
                        return listInfo;
                    }
                    // A not-OK reply returns null with the service message and, unlike the paged
                    // lists, does not log it.
                    errorMessage = JsonResultPack.GetInstance(jsonResult).Msg;
                    return null;

                }
                catch (Exception ex)
                {
                    // string.Format with no arguments just returns the text unchanged. The catch
                    // logs this fixed message together with the exception.
                    LogHelper.WriteLog(string.Format("调用查看评标澄清回复机构列表接口异常"), ex);
                    return null;
                }
            }
            errorMessage = errorInfo;
            return null;
        }

        #endregion

        #region 回执管理
        /// <summary>
        /// 查看回执机构列表
        /// </summary>
        /// <param name="accessToken">访问Token</param>
        /// <param name="clarificationId">澄清(补疑)主键标识</param>
        /// <param name="errorMessage">错误原因</param>
        /// <returns></returns>
        public List<ListClarificationReceiptVo> ListClarificationReceipt(string accessToken, string clarificationId, ref string errorMessage)
        {
            string strServiceUrl = SettingConfig.SystemConfigManager().GetClarificationServiceUrl() + "/tenderClarificationReceipt/listClarificationReceipt";

            string strParam = string.Empty;
            strParam += "{";
            // Example: id C9 gives {"clarificationId":"C9"} as the body.
            strParam += "\"clarificationId\":\"" + clarificationId + "\"";
            strParam += "}";


            LogHelper.WriteLog("查看回执机构列表服务地址：" + strServiceUrl + strParam);

            string jsonResult;
            string errorInfo;
            if (WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils.RequestString(strServiceUrl, strParam, accessToken, out jsonResult, out errorInfo))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("查看回执机构列表接口返回结果：{0}", jsonResult));
                    if (JsonResultPack.GetInstance(jsonResult).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(jsonResult).Msg;
                        // The receipt list is not paged: the entire data element is the array,
                        // with no records and total split.
                        string strData = JsonResultPack.GetInstance(jsonResult).Data;
                        List<ListClarificationReceiptVo> listInfo = JsonResolveTool.Deserialize<List<ListClarificationReceiptVo>>(strData);
                        return listInfo;
                    }
                    errorMessage = JsonResultPack.GetInstance(jsonResult).Msg;
                    return null;

                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(string.Format("调用查看回执机构列表接口异常"), ex);
                    return null;
                }
            }
            errorMessage = errorInfo;
            return null;
        }

        #endregion

        #region 踏勘管理
        /// <summary>
        /// 查询踏勘列表
        /// </summary>
        /// <param name="accessToken">访问Token</param>
        /// <param name="tenderId">建设项目唯一标识</param>
        /// <param name="pageNo">页码</param>
        /// <param name="pageSize">每页显示记录数</param>
        /// <param name="totalCount">总记录数</param>
        /// <param name="errorMessage">错误原因</param>
        /// <returns></returns>
        public List<ListTenderExplorationPagesVo> ListTenderExplorationPages(string accessToken, string tenderId, int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            // The exploration base address is used, and the path is appended directly without a
            // controller segment. The body and paging handling match the clarification list
            // methods.
            string strServiceUrl = SettingConfig.SystemConfigManager().GetExplorationServiceUrl() + "/listTenderExplorationPages";

            string strParam = string.Empty;
            strParam += "{";
            strParam += "\"tenderId\":\"" + tenderId + "\",";
            strParam += "\"pageNo\":" + pageNo.ToString() + ",";
            strParam += "\"pageSize\":" + pageSize.ToString();
            strParam += "}";


            LogHelper.WriteLog("查询踏勘列表服务地址：" + strServiceUrl + strParam);

            // As in the other paged lists, totalCount stays empty unless the reply is OK.
            totalCount = string.Empty;
            string jsonResult;
            string errorInfo;
            if (WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils.RequestString(strServiceUrl, strParam, accessToken, out jsonResult, out errorInfo))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("查询踏勘列表服务接口返回结果：{0}", jsonResult));

                    if (JsonResultPack.GetInstance(jsonResult).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(jsonResult).Msg;
                        string strData = JsonResultPack.GetInstance(jsonResult).GetDataKeyValue("records");
                        List<ListTenderExplorationPagesVo> list = JsonResolveTool.Deserialize<List<ListTenderExplorationPagesVo>>(strData);
                        // The count is returned as the text of data.total, alongside the
                        // deserialized records.
                        totalCount = JsonResultPack.GetInstance(jsonResult).GetDataKeyValue("total");
                        return list;
                    }
                    errorMessage = JsonResultPack.GetInstance(jsonResult).Msg;
                    LogHelper.WriteLog(errorMessage);
                    return null;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            errorMessage = errorInfo;
            return null;
        }

        /// <summary>
        /// 删除踏勘
        /// </summary>
        /// <param name="accessToken">访问Token</param>
        /// <param name="id">踏勘Id</param>
        /// <param name="errorMessage">接口调用异常提示</param>
        /// <returns></returns>
        public bool RemoveExplorationById(string accessToken, string id, ref string errorMessage)
        {
            string strServiceUrl = SettingConfig.SystemConfigManager().GetExplorationServiceUrl() + "/removeExplorationById";
            // The id is sent as a path suffix rather than a body. Example: id 42 gives strParam
            // /42, and the log shows the base plus /removeExplorationById/42.
            string strParam = "/" + id;
            LogHelper.WriteLog("删除踏勘服务地址：" + strServiceUrl + strParam);

            string jsonResult;
            string errorInfo;
            // The extra true argument selects a different RequestString overload than the other
            // calls here; the token is passed separately.
            if (WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils.RequestString(strServiceUrl, strParam, accessToken, true, out jsonResult, out errorInfo))
            {
                try
                {
                    // The reply is not logged here, and on success errorMessage keeps the caller's
                    // value. Only a not-OK reply or a transport failure writes it.
                    if (JsonResultPack.GetInstance(jsonResult).RetIsOk())
                    {
                        return true;
                    }
                    errorMessage = JsonResultPack.GetInstance(jsonResult).Msg;
                    LogHelper.WriteLog(errorMessage);
                    return false;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return false;
                }
            }
            errorMessage = errorInfo;
            return false;
        }

        /// <summary>
        /// 查询招标文件未制作标段
        /// </summary>
        /// <param name="accessToken">访问Token</param>
        /// <param name="tenderId">建设项目唯一标识</param>
        /// <param name="fileQualificationType">标段资格类型</param>
        /// <param name="packIds">踏勘所选的标段Id，单个字符串，分号“;”分割</param>
        /// <param name="errorMessage">失败返回原因</param>
        /// <returns></returns>
        public List<UnmarkedExplorationPackageListVo> GetUnmarkedExplorationPackageList(string accessToken, string tenderId, string fileQualificationType, string packIds, ref string errorMessage)
        {
            string strServiceUrl = SettingConfig.SystemConfigManager().GetExplorationServiceUrl() + "/getUnmarkedExplorationPackageList";

            string strParam = string.Empty;
            // packIds is one string and is written as a JSON string, not an array. Example: p1;p2
            // becomes "packIds":"p1;p2", and no splitting on the semicolons happens on this side.
            strParam += "{";
            strParam += "\"tenderId\":\"" + tenderId + "\",";
            // fileQualificationType is also sent quoted, as text, whatever its content.
            strParam += "\"fileQualificationType\":\"" + fileQualificationType + "\",";
            strParam += "\"packIds\":\"" + packIds + "\"";
            strParam += "}";


            LogHelper.WriteLog("查询招标文件未制作标段服务地址：" + strServiceUrl + strParam);

            string jsonResult;
            string errorInfo;
            if (WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils.RequestString(strServiceUrl, strParam, accessToken, out jsonResult, out errorInfo))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("查询招标文件未制作标段服务接口返回结果：{0}", jsonResult));

                    if (JsonResultPack.GetInstance(jsonResult).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(jsonResult).Msg;
                        // The data element as a whole is deserialized into the list of packages
                        // not yet made.
                        string strData = JsonResultPack.GetInstance(jsonResult).Data;
                        List<UnmarkedExplorationPackageListVo> list = JsonResolveTool.Deserialize<List<UnmarkedExplorationPackageListVo>>(strData);
                        return list;
                    }
                    errorMessage = JsonResultPack.GetInstance(jsonResult).Msg;
                    LogHelper.WriteLog(errorMessage);
                    return null;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            // A transport failure returns null with the transport error text, as in every list
            // method in this class.
            errorMessage = errorInfo;
            return null;
        }

        #endregion
    }

}
