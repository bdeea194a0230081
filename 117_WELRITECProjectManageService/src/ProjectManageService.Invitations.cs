/*
 * Exposes remote invitation, tender-bulletin, bid-submission, bid-opening and bail endpoints as
 * synchronous methods of the partial project management service, each following the same request
 * cycle. A method takes a base address from SettingConfig, appends an endpoint path and builds a
 * request body in one of four ways: hand-assembled JSON, a serialized parameter object, JSON
 * supplied by the caller, or an ampersand-joined field string that carries the access token
 * itself. The body is logged, sent through HttpWebRequestUtils.RequestString, and the reply is
 * read through JsonResultPack, where RetIsOk picks the success branch and Data or a named data key
 * is deserialized with JsonResolveTool. Failure is reported by returning null, false or an empty
 * string, with the reason in the ref errorMessage. The methods share no fields, so each call
 * stands alone apart from configuration lookups.
 */
using Comm.Library;
using Newtonsoft.Json;
using WELRITEC.BaseLibrary;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.JsonHelper;
using WELRITEC.ProjectManageService.Model;
using System;
using System.Collections.Generic;

namespace WELRITEC.ProjectManageService
{
    /// <summary>
    /// 项目管理业务基础服务
    /// </summary>
    public partial class ProjectManageService : IProjectManageService
    {
        #region 招标邀请函

        /// <summary>
        /// 邀请供应商确定服务
        /// </summary>
        /// <param name="accessToken">当前登入用户</param>
        /// <param name="invitationId">邀请函ID</param>
        /// <param name="strSupplierInfoList">供应商列表</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        public bool InvitationSupplierSave(string accessToken, string invitationId, string strSupplierInfoList, ref string errorMessage)
        {
            // The body is sent to the supplier-list endpoint of the invitation supplier service.
            // The token travels as a separate argument, not in the JSON.
            string url = SettingConfig.SystemConfigManager().GetInvitationSupplierServiceUrl() + "/queryInvitationSupplierList";
            string parameters = string.Empty;
            parameters += "{";
            // JsonConvert.ToString wraps the value in double quotes and escapes it. This keeps the
            // hand-built JSON well formed when an id contains quotes or backslashes.
            parameters += "\"invitationId\":" + JsonConvert.ToString(invitationId) + ",";
            // The supplier list is quoted as a JSON string value, not inserted as a nested array.
            // For example, an input of [{"a":1}] is sent as "[{\"a\":1}]", so the receiving side
            // must accept the list in string form.
            parameters += "\"invitationSupplierInfoDtos\":" + JsonConvert.ToString(strSupplierInfoList);
            parameters += "}";
            // The URL and body are logged together before the call. The access token is not in
            // parameters here, so it does not reach this log line.
            LogHelper.WriteLog(url + parameters);
            string queryString = string.Empty;
            string strError = string.Empty;
            // RequestString reports transport success through its return value and puts the raw
            // reply in queryString or the transport error in strError. Only one of them is meant
            // to be used, depending on rs.
            var rs = HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameters, accessToken, out queryString, out strError);
            // A true rs means only that an HTTP reply arrived. Whether the business call succeeded
            // is decided next by RetIsOk on the reply body.
            if (rs)
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", queryString));
                    // The reply is wrapped again with JsonResultPack.GetInstance at each access.
                    // Every branch below reads from the same queryString.
                    if (JsonResultPack.GetInstance(queryString).RetIsOk())
                    {
                        // The server message is returned even on success, so a caller that shows
                        // errorMessage may display a confirmation text instead of an error.
                        errorMessage = JsonResultPack.GetInstance(queryString).Msg;
                        return true;
                    }
                    errorMessage = JsonResultPack.GetInstance(queryString).Msg;
                    LogHelper.WriteLog(errorMessage);
                    return false;
                }
                catch (Exception ex)
                {
                    // Exceptions raised while reading the reply are logged and turned into false.
                    // errorMessage is not assigned here, so the caller keeps whatever value it
                    // passed in.
                    LogHelper.WriteLog("异常", ex);
                    return false;
                }
            }
            // This point is reached only when the request itself failed. The transport error text
            // becomes the caller's message.
            errorMessage = strError;
            return false;
        }

        /// <summary>
        /// 列表查询已保存招标邀请函分页接口
        /// </summary>
        /// <param name="accessToken">当前登入用户</param>
        /// <param name="invitationType">邀请函类型</param>
        /// <param name="title">邀请函名称</param>
        /// <param name="tenderName">项目名称</param>
        /// <param name="pageNo">当前页</param>
        /// <param name="pageSize">每页条数</param>
        /// <param name="totalCount">总条数</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        public List<ListTenderInvitationPagesVo> ListTenderInvitationPages(string accessToken, string invitationType, string title, string tenderName
            , int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            // Builds a paged list request. Filter strings are sent quoted, while page number and
            // size are sent as bare JSON numbers.
            string url = SettingConfig.SystemConfigManager().GetInvitationLetterServiceUrl() + "/listTenderInvitationPages";
            string parameters = string.Empty;
            parameters += "{";
            parameters += "\"invitationType\":" + JsonConvert.ToString(invitationType) + ",";
            parameters += "\"title\":" + JsonConvert.ToString(title) + ",";
            parameters += "\"tenderName\":" + JsonConvert.ToString(tenderName) + ",";
            // Integer concatenation emits a JSON number, for example pageNo 2 and pageSize 20 give
            // "pageNo":2,"pageSize":20. Because pageSize is the last field, it carries no trailing
            // comma.
            parameters += "\"pageNo\":" + pageNo + ",";
            parameters += "\"pageSize\":" + pageSize;
            parameters += "}";
            // The out parameter is set before any branch because C# requires it on every return
            // path. It stays empty on every failure, including a failed request or an exception.
            totalCount = string.Empty;
            LogHelper.WriteLog(url + parameters);
            string queryString = string.Empty;
            string strError = string.Empty;
            var rs = HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameters, accessToken, out queryString, out strError);
            if (rs)
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", queryString));
                    if (JsonResultPack.GetInstance(queryString).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(queryString).Msg;
                        // The page rows are taken from the "records" key inside the response data,
                        // not from the whole data object.
                        string strJson = JsonResultPack.GetInstance(queryString).GetDataKeyValue("records");
                        List<ListTenderInvitationPagesVo> resultInfo = JsonResolveTool.Deserialize<List<ListTenderInvitationPagesVo>>(strJson);
                        // The total is read only after the rows have deserialized, so an exception
                        // during row parsing leaves totalCount empty. The count is passed back as
                        // text, not as a number.
                        totalCount = JsonResultPack.GetInstance(queryString).GetDataKeyValue("total");
                        return resultInfo;
                    }
                    errorMessage = JsonResultPack.GetInstance(queryString).Msg;
                    LogHelper.WriteLog(errorMessage);
                    return null;
                }
                catch (Exception ex)
                {
                    // Parsing errors yield null like a business failure, but errorMessage is left
                    // unchanged, so callers should not rely on it to tell these cases apart.
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            // The transport error is copied out and null is returned. totalCount remains the empty
            // string set earlier.
            errorMessage = strError;
            return null;
        }

        /// <summary>
        /// 保存招标邀请函概要业务信息 （针对基本信息页面）
        /// </summary>
        /// <param name="accessToken">当前登入用户</param>
        /// <param name="invitationId">邀请函id</param>
        /// <param name="invitationType">邀请函类型</param>
        /// <param name="projectMoney">项目金额</param>
        /// <param name="tenderId">项目id 必填</param>
        /// <param name="title">标题</param>
        /// <param name="invitationIdNew">邀请函id</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        public bool SaveBaseTenderInvitationInfo(string accessToken, string invitationId, string invitationType, string projectMoney, string tenderId, string title
            , out string invitationIdNew, ref string errorMessage)
        {
            // Assigned first so the out value is defined on all paths. It stays empty unless the
            // server reports success.
            invitationIdNew = string.Empty;
            string url = SettingConfig.SystemConfigManager().GetInvitationLetterServiceUrl() + "/saveBaseTenderInvitationInfo";
            string parameters = string.Empty;
            parameters += "{";
            // invitationId is left out completely when empty, so a call without it creates a
            // record and a call with it targets an existing one on the server side. Because it is
            // the first field and always ends with a comma, the JSON stays valid either way. For
            // example, with an empty id the body starts {"invitationType":...
            if (!string.IsNullOrEmpty(invitationId))
                parameters += "\"invitationId\":" + JsonConvert.ToString(invitationId) + ",";
            parameters += "\"invitationType\":" + JsonConvert.ToString(invitationType) + ",";
            // The project amount is sent as a quoted string exactly as given, with no numeric
            // parsing or formatting applied here.
            parameters += "\"projectMoney\":" + JsonConvert.ToString(projectMoney) + ",";
            parameters += "\"tenderId\":" + JsonConvert.ToString(tenderId) + ",";
            parameters += "\"title\":" + JsonConvert.ToString(title);
            parameters += "}";
            LogHelper.WriteLog(url + parameters);
            string queryString = string.Empty;
            string strError = string.Empty;
            var rs = HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameters, accessToken, out queryString, out strError);
            if (rs)
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", queryString));
                    if (JsonResultPack.GetInstance(queryString).RetIsOk())
                    {
                        string strJson = JsonResultPack.GetInstance(queryString).Data;
                        // The id of the saved invitation is read from the "id" key of the response
                        // data and returned through invitationIdNew.
                        invitationIdNew = JsonResultPack.GetInstance(queryString).GetDataKeyValue("id");
                        // On success errorMessage is not assigned, unlike the methods that copy
                        // Msg, so it keeps the caller's value.
                        return true;
                    }
                    errorMessage = JsonResultPack.GetInstance(queryString).Msg;
                    LogHelper.WriteLog(errorMessage);
                    return false;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return false;
                }
            }
            // A failed request returns false with an empty invitationIdNew and the transport error
            // text.
            errorMessage = strError;
            return false;
        }

        /// <summary>
        /// 查询招标邀请函扩展业务信息接口
        /// </summary>
        /// <param name="accessToken">当前登入用户</param>
        /// <param name="invitationId">邀请函id</param>
        /// <param name="invitationType">邀请函类型</param>
        /// <param name="tenderId">项目id</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        public BulletinExpandInfoVo QueryTenderInvitationExpandInfo(string accessToken, string invitationId, string invitationType, string tenderId, ref string errorMessage)
        {
            // The path is appended with no leading slash, so the address is the configured base
            // text directly followed by "Expand/...". The same applies to the other Expand
            // endpoints below.
            string url = SettingConfig.SystemConfigManager().GetInvitationLetterServiceUrl() + "Expand/queryTenderInvitationExpandInfo";
            string parameters = string.Empty;
            parameters += "{";
            // This uses the same optional-first-field rule as the base save. An empty invitationId
            // is simply left out of the JSON, and the remaining fields keep it valid.
            if (!string.IsNullOrEmpty(invitationId))
                parameters += "\"invitationId\":" + JsonConvert.ToString(invitationId) + ",";
            parameters += "\"invitationType\":" + JsonConvert.ToString(invitationType) + ",";
            parameters += "\"tenderId\":" + JsonConvert.ToString(tenderId);
            parameters += "}";
            LogHelper.WriteLog(url + parameters);
            string queryString = string.Empty;
            string strError = string.Empty;
            var rs = HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameters, accessToken, out queryString, out strError);
            if (rs)
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", queryString));
                    if (JsonResultPack.GetInstance(queryString).RetIsOk())
                    {
                        string strJson = JsonResultPack.GetInstance(queryString).Data;
                        // The whole Data payload is deserialized into BulletinExpandInfoVo. On
                        // success errorMessage is not assigned.
                        BulletinExpandInfoVo bulletinInfoResult = JsonResolveTool.Deserialize<BulletinExpandInfoVo>(strJson);
                        return bulletinInfoResult;
                    }
                    errorMessage = JsonResultPack.GetInstance(queryString).Msg;
                    LogHelper.WriteLog(errorMessage);
                    return null;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            // Request failure returns null with the transport error. Business and parse failures
            // return null as well, so null alone does not show which stage failed.
            errorMessage = strError;
            return null;
        }

        #endregion

        #region 招标公告

        /// <summary>
        /// 查询未制作邀请函的标段列表服务
        /// </summary>   
        /// <param name="accessToken">当前登入用户</param> 
        /// <param name="paramater">查询参数</param>
        /// <param name="errorMessage">错误信息</param>        
        public List<PackageInfo> ListUnmarkedInvitationPackage(string accessToken, ListUnmarkedInvitationPackageParamater paramater, ref string errorMessage)
        {
            #region
            // Uses the invitation package service address, not the invitation letter address used
            // by most methods here.
            string url = SettingConfig.SystemConfigManager().GetInvitationPackServiceUrl() + "/listUnmarkedInvitationPackage";
            //实际发送的请求数据
            string parameters = string.Empty;
            // The parameter object is serialized whole by JsonResolveTool instead of field by
            // field. Which fields appear and how nulls are written therefore depend on that
            // serializer and the properties of ListUnmarkedInvitationPackageParamater.
            parameters = JsonResolveTool.Serialize(paramater);

            // The log line has a descriptive prefix but otherwise logs the full URL and body like
            // the other methods.
            LogHelper.WriteLog("查询未制作邀请函的标段列表服务地址：" + url + parameters);
            string queryString = string.Empty;
            string strError = string.Empty;

            var rs = HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameters, accessToken, out queryString, out strError);
            if (rs)
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", queryString));

                    if (JsonResultPack.GetInstance(queryString).RetIsOk())
                    {
                        string strJson = JsonResultPack.GetInstance(queryString).Data;

                        // The Data payload is expected to be a JSON array of packages. On success
                        // errorMessage is not assigned.
                        List<PackageInfo> resultInfo = JsonResolveTool.Deserialize<List<PackageInfo>>(strJson);

                        return resultInfo;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(queryString).Msg;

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
                // The explicit else branches give the same outcomes as the early-return style used
                // elsewhere: null, with the transport error in errorMessage.
                errorMessage = strError;
                return null;
            }
            #endregion
        }

        /// <summary>
        /// 保存招标公告的扩展业务信息服务
        /// </summary>
        /// <param name="accessToken">当前登入用户</param>
        /// <param name="parameters">拼接json参数</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        public bool SaveTenderInvitationExpandInfo(string accessToken, string parameters, ref string errorMessage)
        {
            // The body is caller-assembled JSON passed through unchanged. Its correctness and
            // field names are the caller's responsibility, since nothing here checks or reshapes
            // it.
            string url = SettingConfig.SystemConfigManager().GetInvitationLetterServiceUrl() + "Expand/saveTenderInvitationExpandInfo";
            // The caller-supplied body is logged whole, so anything placed in it by the caller
            // appears in the log.
            LogHelper.WriteLog(url + parameters);
            string queryString = string.Empty;
            string strError = string.Empty;
            // The token is passed separately from the caller's JSON, so the caller must not embed
            // it in parameters.
            var rs = HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameters, accessToken, out queryString, out strError);
            if (rs)
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", queryString));
                    if (JsonResultPack.GetInstance(queryString).RetIsOk())
                    {
                        // Success returns true and also hands back the server message, matching
                        // the other save methods that take raw JSON.
                        errorMessage = JsonResultPack.GetInstance(queryString).Msg;
                        return true;
                    }
                    errorMessage = JsonResultPack.GetInstance(queryString).Msg;
                    LogHelper.WriteLog(errorMessage);
                    return false;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return false;
                }
            }
            errorMessage = strError;
            return false;
        }

        /// <summary>
        /// 查询招标公告标书费、代理费等信息
        /// </summary>
        /// <param name="accessToken">当前登入用户</param>
        /// <param name="bizId">业务Id invitationId</param>
        /// <param name="invitationType">业务类型：BID_BULLETIN、DESIGN_BULLETIN、CHANGE_BULLETIN</param>
        /// <param name="tenderId">项目id</param>
        /// <param name="requestSource">业务主体：非多次报名PDF</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        public QueryTenderDocumentPriceInfoVoModel QueryTenderDocumentPriceInfoInvitation(string accessToken, string bizId
            , string invitationType, string tenderId, string requestSource, ref string errorMessage)
        {
            // Queries fee information such as tender document and agency fees. The business id is
            // sent under the key bizId, and the documented values are invitation ids.
            string url = SettingConfig.SystemConfigManager().GetInvitationLetterServiceUrl() + "/queryTenderDocumentPriceInfo";
            string parameters = string.Empty;
            parameters += "{";
            // Field order in the body follows the parameter order bizId, invitationType, tenderId,
            // requestSource. The keys are named, so the order here does not affect a JSON reader.
            parameters += "\"bizId\":" + JsonConvert.ToString(bizId) + ",";
            parameters += "\"invitationType\":" + JsonConvert.ToString(invitationType) + ",";
            parameters += "\"tenderId\":" + JsonConvert.ToString(tenderId) + ",";
            parameters += "\"requestSource\":" + JsonConvert.ToString(requestSource);
            parameters += "}";
            LogHelper.WriteLog(url + parameters);
            string queryString = string.Empty;
            string strError = string.Empty;
            var rs = HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameters, accessToken, out queryString, out strError);
            if (rs)
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", queryString));
                    if (JsonResultPack.GetInstance(queryString).RetIsOk())
                    {
                        string strJson = JsonResultPack.GetInstance(queryString).Data;
                        // Data is deserialized into QueryTenderDocumentPriceInfoVoModel. On
                        // success errorMessage is not assigned.
                        QueryTenderDocumentPriceInfoVoModel model = JsonResolveTool.Deserialize<QueryTenderDocumentPriceInfoVoModel>(strJson);
                        return model;
                    }
                    errorMessage = JsonResultPack.GetInstance(queryString).Msg;
                    LogHelper.WriteLog(errorMessage);
                    return null;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            errorMessage = strError;
            return null;
        }

        /// <summary>
        /// 保存招标公告标书费、代理费等信息
        /// </summary>
        /// <param name="accessToken">当前登入用户</param>
        /// <param name="parameters">参数</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        public bool SaveTenderDocumentPriceInfoinvitation(string accessToken, string parameters, ref string errorMessage)
        {
            //保存招标公告标书费、代理费等信息
            string url = SettingConfig.SystemConfigManager().GetInvitationLetterServiceUrl() + "/saveTenderDocumentPriceInfo";
            // The caller's JSON is logged and sent unchanged to the fee save endpoint of the
            // invitation letter service.
            LogHelper.WriteLog(url + parameters);
            string queryString = string.Empty;
            string strError = string.Empty;
            // The request, reply handling and return values follow the other raw-JSON saves: true
            // with Msg on success, false otherwise.
            var rs = HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameters, accessToken, out queryString, out strError);
            if (rs)
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", queryString));
                    if (JsonResultPack.GetInstance(queryString).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(queryString).Msg;
                        return true;
                    }
                    errorMessage = JsonResultPack.GetInstance(queryString).Msg;
                    LogHelper.WriteLog(errorMessage);
                    return false;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return false;
                }
            }
            errorMessage = strError;
            return false;
        }
        #endregion

        #region 投标邀请函
        /// <summary>
        /// 列表查询投标资质的招标公告中的标段列表接口
        /// </summary>
        /// <param name="accessToken">当前登入用户</param>
        /// <param name="invitationId">邀请函id</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        public List<PackageInfo> ListQualificationPackageInvitation(string accessToken, string invitationId, ref string errorMessage)
        {
            // This endpoint is called with the overload that takes no separate token, so the token
            // is carried inside the parameter string.
            string url = SettingConfig.SystemConfigManager().GetInvitationLetterServiceUrl() + "/listQualificationPackage";
            // The parameter string starts with '&' and joins raw values with no escaping, so ids
            // must already be in a form that can be sent as they are.
            string parameters = "&accessToken=" + accessToken + "&invitationId=" + invitationId;
            // Only the id part is logged, so the access token inside parameters does not reach the
            // log.
            LogHelper.WriteLog(url + "&invitationId=" + invitationId);
            string queryString = string.Empty;
            string strError = string.Empty;
            // This RequestString overload receives the field string in place of a JSON body and
            // token argument. The outcome is still reported through rs, queryString and strError.
            var rs = HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameters, out queryString, out strError);
            if (rs)
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", queryString));
                    if (JsonResultPack.GetInstance(queryString).RetIsOk())
                    {
                        // The Data payload is parsed as a list of packages, and Msg is copied out
                        // on success as well.
                        string strJson = JsonResultPack.GetInstance(queryString).Data;
                        List<PackageInfo> resultInfo = JsonResolveTool.Deserialize<List<PackageInfo>>(strJson);
                        errorMessage = JsonResultPack.GetInstance(queryString).Msg;
                        return resultInfo;
                    }
                    errorMessage = JsonResultPack.GetInstance(queryString).Msg;
                    LogHelper.WriteLog(errorMessage);
                    return null;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            errorMessage = strError;
            return null;
        }

        /// <summary>
        /// 列表查询资质管理接口
        /// </summary>
        /// <param name="accessToken">当前登入用户</param>
        /// <param name="invitationId">邀请函id</param>
        /// <param name="packId">标段id</param>
        /// <param name="stageId">环节id</param>
        /// <param name="tenderId">项目id</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        public List<BidderQualification> ListBidderQualificationInvitation(string accessToken, string invitationId, string packId, string stageId, string tenderId, ref string errorMessage)
        {
            // Four identifiers are sent as quoted JSON strings. Empty values are still included,
            // unlike the optional invitationId in the save and expand methods.
            string url = SettingConfig.SystemConfigManager().GetInvitationLetterServiceUrl() + "/listBidderQualification";
            string parameters = "";
            parameters += "{";
            // The trailing commas follow every field except tenderId, which closes the object.
            parameters += "\"invitationId\":" + JsonConvert.ToString(invitationId) + ",";
            parameters += "\"packId\":" + JsonConvert.ToString(packId) + ",";
            parameters += "\"stageId\":" + JsonConvert.ToString(stageId) + ",";
            parameters += "\"tenderId\":" + JsonConvert.ToString(tenderId);
            parameters += "}";
            LogHelper.WriteLog(url + parameters);
            string queryString = string.Empty;
            string strError = string.Empty;
            var rs = HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameters, accessToken, out queryString, out strError);
            if (rs)
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", queryString));
                    if (JsonResultPack.GetInstance(queryString).RetIsOk())
                    {
                        string strJson = JsonResultPack.GetInstance(queryString).Data;
                        // Data is parsed into a list of BidderQualification entries. Msg is copied
                        // to errorMessage after parsing, so a parse exception leaves it unchanged.
                        List<BidderQualification> resultInfo = JsonResolveTool.Deserialize<List<BidderQualification>>(strJson);

                        errorMessage = JsonResultPack.GetInstance(queryString).Msg;
                        return resultInfo;
                    }
                    errorMessage = JsonResultPack.GetInstance(queryString).Msg;
                    LogHelper.WriteLog(errorMessage);
                    return null;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            errorMessage = strError;
            return null;
        }

        #endregion

        #region 投标邀请函递交方式
        /// <summary>
        /// 投标邀请函递交方式初始化
        /// </summary>
        /// <param name="accessToken">当前登入用户</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        public BidDocumentSubmitChannelInitInfo GetBidDocumentSubmitChannelInitInfoInvitation(string accessToken, ref string errorMessage)
        {
            // Fetches initial options for the submission channel. The call needs only the token,
            // so the body is an empty string.
            string url = SettingConfig.SystemConfigManager().GetInvitationLetterServiceUrl() + "/getBidDocumentSubmitChannelInitInfo";
            // An empty body is passed to the JSON overload. The log line below therefore shows the
            // URL alone.
            string parameters = "";
            LogHelper.WriteLog(url + parameters);
            string queryString = string.Empty;
            string strError = string.Empty;
            var rs = HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameters, accessToken, out queryString, out strError);
            if (rs)
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", queryString));
                    if (JsonResultPack.GetInstance(queryString).RetIsOk())
                    {
                        string strJson = JsonResultPack.GetInstance(queryString).Data;
                        // The result is one BidDocumentSubmitChannelInitInfo object built from
                        // Data, not a list.
                        BidDocumentSubmitChannelInitInfo resultInfo = JsonResolveTool.Deserialize<BidDocumentSubmitChannelInitInfo>(strJson);
                        errorMessage = JsonResultPack.GetInstance(queryString).Msg;
                        return resultInfo;
                    }
                    errorMessage = JsonResultPack.GetInstance(queryString).Msg;
                    LogHelper.WriteLog(errorMessage);
                    return null;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            errorMessage = strError;
            return null;
        }

        /// <summary>
        /// 查询投标递交方式 以及投标文件递交截止时间和开标日期、时间
        /// </summary>
        /// <param name="accessToken">当前登入用户</param>
        /// <param name="invitationId">邀请函id</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        public BidFileSubmitInfo QueryBidFileSubmitInfoInvitation(string accessToken, string invitationId, ref string errorMessage)
        {
            // Reads submission mode, deadline and opening date and time for one invitation using
            // the token-in-parameters style.
            string url = SettingConfig.SystemConfigManager().GetInvitationLetterServiceUrl() + "/queryBidFileSubmitInfo";
            // The invitation id is sent under the key bizId, not invitationId, as this endpoint
            // expects.
            string parameters = "&accessToken=" + accessToken + "&bizId=" + invitationId;
            // Only the bizId part is logged, which keeps the token out of the log.
            LogHelper.WriteLog(url + "&bizId=" + invitationId);
            string queryString = string.Empty;
            string strError = string.Empty;
            var rs = HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameters, out queryString, out strError);
            if (rs)
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", queryString));
                    if (JsonResultPack.GetInstance(queryString).RetIsOk())
                    {
                        string strJson = JsonResultPack.GetInstance(queryString).Data;
                        // Data is deserialized into a single BidFileSubmitInfo. Msg is copied out
                        // only after parsing completes.
                        BidFileSubmitInfo resultInfo = JsonResolveTool.Deserialize<BidFileSubmitInfo>(strJson);

                        errorMessage = JsonResultPack.GetInstance(queryString).Msg;
                        return resultInfo;
                    }
                    errorMessage = JsonResultPack.GetInstance(queryString).Msg;
                    LogHelper.WriteLog(errorMessage);
                    return null;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            errorMessage = strError;
            return null;
        }

        /// <summary>
        /// 保存投标方式和投标文件递交截止时间和开标日期、时间
        /// </summary>
        /// <param name="accessToken">当前登入用户</param>
        /// <param name="bidFileSubmitInfoJson">保存类型对象</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        public bool SaveBidFileSubmitInfoInvitation(string accessToken, string bidFileSubmitInfoJson, ref string errorMessage)
        {
            // Saves the submission settings read by QueryBidFileSubmitInfoInvitation, taking a
            // complete JSON body from the caller.
            string url = SettingConfig.SystemConfigManager().GetInvitationLetterServiceUrl() + "/saveBidFileSubmitInfo";
            // The caller's JSON is used as the request body unchanged.
            string parameters = bidFileSubmitInfoJson;
            LogHelper.WriteLog(url + parameters);
            string queryString = string.Empty;
            string strError = string.Empty;
            var rs = HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameters, accessToken, out queryString, out strError);
            if (rs)
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", queryString));
                    if (JsonResultPack.GetInstance(queryString).RetIsOk())
                    {
                        // True with the server message on success. A rejection returns false with
                        // Msg, and a parse exception returns false without touching errorMessage.
                        errorMessage = JsonResultPack.GetInstance(queryString).Msg;
                        return true;
                    }
                    errorMessage = JsonResultPack.GetInstance(queryString).Msg;
                    LogHelper.WriteLog(errorMessage);
                    return false;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return false;
                }
            }
            errorMessage = strError;
            return false;
        }
        #endregion

        #region
        /// <summary>
        /// 查询邀请函开标初始化信息
        /// </summary>
        /// <param name="accessToken">当前登入用户</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        public BulletinOpenInitInfo GetInvitationOpenInitInfo(string accessToken, ref string errorMessage)
        {
            // Requests bid-opening initialization data with an empty body, sending the token as a
            // separate argument.
            string url = SettingConfig.SystemConfigManager().GetInvitationLetterServiceUrl() + "/getInvitationOpenInitInfo";
            // The body is empty here, so the request and its log line carry nothing beyond the
            // URL.
            string parameters = string.Empty;
            LogHelper.WriteLog(url + parameters);
            string queryString = string.Empty;
            string strError = string.Empty;
            var rs = HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameters, accessToken, out queryString, out strError);
            if (rs)
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", queryString));
                    if (JsonResultPack.GetInstance(queryString).RetIsOk())
                    {
                        string strJson = JsonResultPack.GetInstance(queryString).Data;
                        // The reply's Data is mapped onto BulletinOpenInitInfo, and Msg is
                        // returned alongside it.
                        BulletinOpenInitInfo resultInfo = JsonResolveTool.Deserialize<BulletinOpenInitInfo>(strJson);
                        errorMessage = JsonResultPack.GetInstance(queryString).Msg;
                        return resultInfo;
                    }
                    errorMessage = JsonResultPack.GetInstance(queryString).Msg;
                    LogHelper.WriteLog(errorMessage);
                    return null;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            // Transport failure is the only case where strError reaches the caller. Every other
            // failure uses the server message or leaves errorMessage as it was.
            errorMessage = strError; 
            return null;
        }
        #endregion

        #region 开标一览表

        /// <summary>
        /// 查询开标一览表递交方式
        /// </summary>
        /// <param name="accessToken">当前登入用户</param>
        /// <param name="bizId">业务主键（招标公告开标阶段，对应bulletinId）</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        public BidDocumentSubmitChannel QueryBidDocumentSubmitChannelInvitation(string accessToken, string bizId, ref string errorMessage)
        {
            // Queries the submission channel of the opening summary table for one business id,
            // using the token-in-parameters style.
            string url = SettingConfig.SystemConfigManager().GetInvitationLetterServiceUrl() + "/queryBidDocumentSubmitChannel";
            // The bizId is appended as is after the token field, in the same format as the other
            // ampersand-joined requests.
            string parameters = "&accessToken=" + accessToken + "&bizId=" + bizId;
            // The log rebuilds only the bizId field so the token embedded in parameters is not
            // written out.
            LogHelper.WriteLog(url + "&bizId=" + bizId);
            string queryString = string.Empty;
            string strError = string.Empty;
            var rs = HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameters, out queryString, out strError);
            if (rs)
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", queryString));
                    if (JsonResultPack.GetInstance(queryString).RetIsOk())
                    {
                        string strJson = JsonResultPack.GetInstance(queryString).Data;
                        // Data becomes one BidDocumentSubmitChannel object, and Msg is copied on
                        // success.
                        BidDocumentSubmitChannel resultInfo = JsonResolveTool.Deserialize<BidDocumentSubmitChannel>(strJson);
                        errorMessage = JsonResultPack.GetInstance(queryString).Msg;
                        return resultInfo;
                    }
                    errorMessage = JsonResultPack.GetInstance(queryString).Msg;
                    LogHelper.WriteLog(errorMessage);
                    return null;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            errorMessage = strError; 
            return null;
        }
        #endregion

        #region 开标公告
        /// <summary>
        /// 查询开标开标公告信息接口
        /// </summary>
        /// <param name="accessToken">当前登入用户</param>
        /// <param name="bizId">invitationId:代表预发布BULLETIN_ID</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        public BulletinOpenInfo QueryBulletinOpenInfoInvitation(string accessToken, string bizId, ref string errorMessage)
        {
            // Reads bid-opening announcement information for a bizId through the
            // token-in-parameters overload.
            string url = SettingConfig.SystemConfigManager().GetInvitationLetterServiceUrl() + "/queryBulletinOpenInfo";
            // The token and bizId are joined into one ampersand string with no escaping, so bizId
            // must contain no characters that would break the field list.
            string parameters = "&accessToken=" + accessToken + "&bizId=" + bizId;
            LogHelper.WriteLog(url + "&bizId=" + bizId);
            string queryString = string.Empty;
            string strError = string.Empty;
            var rs = HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameters, out queryString, out strError);
            if (rs)
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", queryString));
                    if (JsonResultPack.GetInstance(queryString).RetIsOk())
                    {
                        string strJson = JsonResultPack.GetInstance(queryString).Data;
                        // Data is deserialized into BulletinOpenInfo. Null is returned on
                        // rejection, parse exception or transport failure.
                        BulletinOpenInfo resultInfo = JsonResolveTool.Deserialize<BulletinOpenInfo>(strJson);
                        errorMessage = JsonResultPack.GetInstance(queryString).Msg;
                        return resultInfo;
                    }
                    errorMessage = JsonResultPack.GetInstance(queryString).Msg;
                    LogHelper.WriteLog(errorMessage);
                    return null;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            errorMessage = strError; 
            return null;
        }

        /// <summary>
        /// 保存开标公告业务信息
        /// </summary>
        /// <param name="accessToken">当前登入用户</param>
        /// <param name="InvitationOpenInfoJson">保存类型</param>        
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        public bool SaveInvitationOpenInfo(string accessToken, string InvitationOpenInfoJson, ref string errorMessage)
        {
            // Saves the opening announcement from caller-built JSON, the save counterpart of
            // QueryBulletinOpenInfoInvitation.
            string url = SettingConfig.SystemConfigManager().GetInvitationLetterServiceUrl() + "/saveInvitationOpenInfo";
            // The supplied JSON is passed through unchanged as the request body.
            string parameters = InvitationOpenInfoJson;
            LogHelper.WriteLog(url + parameters);
            string queryString = string.Empty;
            string strError = string.Empty;
            var rs = HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameters, accessToken, out queryString, out strError);
            if (rs)
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", queryString));
                    if (JsonResultPack.GetInstance(queryString).RetIsOk())
                    {
                        // True with the server message. The false paths match the other raw-JSON
                        // save methods.
                        errorMessage = JsonResultPack.GetInstance(queryString).Msg;
                        return true;
                    }
                    errorMessage = JsonResultPack.GetInstance(queryString).Msg;
                    LogHelper.WriteLog(errorMessage);
                    return false;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return false;
                }
            }
            errorMessage = strError; 
            return false;
        }
        #endregion

        #region 保证金信息
        /// <summary>
        /// 查询投标保证金
        /// </summary>
        /// <param name="accessToken">当前登入用户</param>
        /// <param name="tenderId">项目id</param>
        /// <param name="bizId">业务Id invitationId</param>
        /// <param name="invitationType">业务类型：BID_BULLETIN、DESIGN_BULLETIN、CHANGE_BULLETIN</param>
        /// <param name="requestSource">业务主体：非多次报名PDF</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        public TenderBailPriceBasicInfo QueryTenderBailPriceInfoInvitation(string accessToken, string tenderId, string bizId, string invitationType, string requestSource, ref string errorMessage)
        {
            // Queries bid bail for one business id. The signature order tenderId, bizId,
            // invitationType, requestSource differs from QueryTenderDocumentPriceInfoInvitation,
            // so positional string arguments must not be copied between the two calls.
            string url = SettingConfig.SystemConfigManager().GetInvitationLetterServiceUrl() + "/queryTenderBailPriceInfo";
            string parameters = string.Empty;
            parameters += "{";
            // The body fields are written in bizId, invitationType, requestSource, tenderId order.
            // This differs from the signature order, but the keys are named, so the server sees
            // the same values.
            parameters += "\"bizId\":" + JsonConvert.ToString(bizId) + ",";
            parameters += "\"invitationType\":" + JsonConvert.ToString(invitationType) + ",";
            parameters += "\"requestSource\":" + JsonConvert.ToString(requestSource) + ",";
            parameters += "\"tenderId\":" + JsonConvert.ToString(tenderId);
            parameters += "}";
            LogHelper.WriteLog(url + parameters);
            string queryString = string.Empty;
            string strError = string.Empty;
            var rs = HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameters, accessToken, out queryString, out strError);
            if (rs)
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", queryString));
                    if (JsonResultPack.GetInstance(queryString).RetIsOk())
                    {
                        string strJson = JsonResultPack.GetInstance(queryString).Data;
                        // Data is deserialized into TenderBailPriceBasicInfo, and Msg is returned
                        // together with it.
                        TenderBailPriceBasicInfo resultInfo = JsonResolveTool.Deserialize<TenderBailPriceBasicInfo>(strJson);

                        errorMessage = JsonResultPack.GetInstance(queryString).Msg;
                        return resultInfo;
                    }
                    errorMessage = JsonResultPack.GetInstance(queryString).Msg;
                    LogHelper.WriteLog(errorMessage);
                    return null;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            errorMessage = strError;
            return null;
        }

        /// <summary>
        /// 保存投标保证信息
        /// </summary>
        /// <param name="accessToken">当前登录用户</param>
        /// <param name="parameters">参数</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        public bool SaveTenderBailPriceInfoInvitation(string accessToken, string parameters, ref string errorMessage)
        {
            // Saves bail information from caller-built JSON sent unchanged to the bail save
            // endpoint.
            string url = SettingConfig.SystemConfigManager().GetInvitationLetterServiceUrl() + "/saveTenderBailPriceInfo";
            // The full caller-supplied body is logged before sending.
            LogHelper.WriteLog(url + parameters);
            string queryString = string.Empty;
            string strError = string.Empty;
            var rs = HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameters, accessToken, out queryString, out strError);
            if (rs)
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", queryString));
                    if (JsonResultPack.GetInstance(queryString).RetIsOk())
                    {
                        // True with Msg on success. Rejection returns false with Msg, and a reply
                        // that cannot be read returns false with errorMessage unchanged.
                        errorMessage = JsonResultPack.GetInstance(queryString).Msg;
                        return true;
                    }
                    errorMessage = JsonResultPack.GetInstance(queryString).Msg;
                    LogHelper.WriteLog(errorMessage);
                    return false;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return false;
                }
            }
            errorMessage = strError;
            return false;
        }
        #endregion

        #region 邀请函公告查询
        /// <summary>
        /// 查询邀请函公告的监督部门信息
        /// </summary>
        /// <param name="accessToken">当前登入用户</param>
        /// <param name="invitationId">业务id：邀请函id</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        public string QueryInvitationMonitorDepName(string accessToken, string invitationId, ref string errorMessage)
        {
            // Uses the Expand path joined with no slash, together with the token-in-parameters
            // style, unlike the other Expand calls, which send JSON with a separate token.
            string url = SettingConfig.SystemConfigManager().GetInvitationLetterServiceUrl() + "Expand/queryInvitationMonitorDepName";
            // The invitation id is sent under the key invitationId here, not bizId.
            string parameters = "&accessToken=" + accessToken + "&invitationId=" + invitationId;
            LogHelper.WriteLog(url + "&invitationId=" + invitationId);
            string queryString = string.Empty;
            string strError = string.Empty;
            var rs = HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameters, out queryString, out strError);
            if (rs)
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", queryString));
                    if (JsonResultPack.GetInstance(queryString).RetIsOk())
                    {
                        // Only the single data key "tenderMonitorDepName" is read, and its text
                        // value is returned directly without deserializing a model.
                        string strJson = JsonResultPack.GetInstance(queryString).GetDataKeyValue("tenderMonitorDepName");
                        errorMessage = JsonResultPack.GetInstance(queryString).Msg;
                        return strJson;
                    }
                    errorMessage = JsonResultPack.GetInstance(queryString).Msg;
                    LogHelper.WriteLog(errorMessage);
                    // Rejection returns an empty string, not null. An empty result can also mean
                    // the name itself was empty, so errorMessage is needed to tell the cases
                    // apart.
                    return "";
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    // A reply that cannot be read also yields an empty string, and errorMessage is
                    // not assigned on this path.
                    return "";
                }
            }
            errorMessage = strError; 
            // Transport failure returns an empty string with the transport error, matching the
            // other two failure paths of this method.
            return "";
        }
        #endregion
    }
}
