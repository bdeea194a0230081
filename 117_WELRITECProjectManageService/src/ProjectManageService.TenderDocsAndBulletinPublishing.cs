/*
 * Wraps a group of remote tender-document, bail-price, purchase-record and bulletin endpoints as
 * synchronous calls that return a model, a list, a string or a success flag. Every method follows
 * the same path: it takes a base address from SettingConfig.SystemConfigManager() and appends an
 * endpoint path. It then builds a request body (hand-built JSON, a serialized model, a
 * caller-supplied string, or an "&key=value" string), logs it, and sends it through
 * HttpWebRequestUtils.RequestString. A response counts only when JsonResultPack reports RetIsOk,
 * and the payload is then read from Data or from the "records" and "total" keys of a paged result.
 * Failures come back as null or false, with the reason in the ref errorMessage when one is known.
 * None of the methods reads or writes instance state, so each call stands on its own.
 */
using WELRITEC.BaseLibrary;
using WELRITEC.HttpWebRequestUtils;
using System;
using WELRITEC.JsonHelper;
using WELRITEC.ProjectManageService.Model;
using System.Collections.Generic;
using Comm.Library;

namespace WELRITEC.ProjectManageService
{
    public partial class ProjectManageService : IProjectManageService
    {
        /// <summary>
        /// 查询澄清现场保证金
        /// </summary>
        public TenderBailPriceBasicInfo QueryTenderBailPriceInfo(string accessToken, string tenderId, string bizId, string bulletinType, string requestSource, ref string errorMessage)
        {
            // The body is JSON text built by concatenation, with each argument between double
            // quotes. For bizId "B1", bulletinType "1", requestSource "2" and tenderId "T9" it
            // becomes {"bizId":"B1","bulletinType":"1","requestSource":"2","tenderId":"T9"}. Every
            // field is sent as a JSON string, even one that holds a number.
            string url = SettingConfig.SystemConfigManager().GetTenderBailPriceInfoServiceUrl() + @"/queryTenderBailPriceInfo";
            string parameters = string.Empty;
            parameters += "{";
            parameters += "\"bizId\":\"" + bizId + "\",";
            parameters += "\"bulletinType\":\"" + bulletinType + "\",";
            parameters += "\"requestSource\":\"" + requestSource + "\",";
            parameters += "\"tenderId\":\"" + tenderId + "\"";
            parameters += "}";
            // The token is not part of parameters, so this log line records the URL followed
            // directly by the body, without the token.
            LogHelper.WriteLog(url+ parameters);
            string responseContent;
            string msg;
            // This overload takes the token as its own argument, separate from the body. When it
            // returns false, msg carries the reason and the else branch passes it on. An exception
            // thrown by RequestString itself is outside the try block below and reaches the
            // caller.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameters, accessToken, out responseContent, out msg))
            {
                // Only reading and deserializing the response is guarded. On an exception the
                // method logs it and returns null without assigning errorMessage, so the caller
                // keeps whatever value it passed in.
                try
                {
                    LogHelper.WriteLog(string.Format(@"接口返回结果：{0}", responseContent));
                    // RetIsOk separates a response that arrived but was refused by the service
                    // from a successful one. A transport failure never reaches this point.
                    if (JsonResultPack.GetInstance(responseContent).RetIsOk())
                    {
                        string jsonDataStr = JsonResultPack.GetInstance(responseContent).Data;
                        // Data holds the payload as JSON text, which is deserialized straight into
                        // the result model. The service's Msg is handed back through errorMessage
                        // even on success.
                        TenderBailPriceBasicInfo resultModel = JsonResolveTool.Deserialize<TenderBailPriceBasicInfo>(jsonDataStr);
                        errorMessage = JsonResultPack.GetInstance(responseContent).Msg;
                        return resultModel;
                    }
                    else
                    {
                        // A refusal: the service's Msg becomes errorMessage and is also logged,
                        // and the caller gets null.
                        errorMessage = JsonResultPack.GetInstance(responseContent).Msg;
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
                // Transport failure: the reason from RequestString replaces errorMessage. All
                // three failure paths return null, so a caller can tell them apart only through
                // errorMessage, and the exception path leaves it unchanged.
                errorMessage = msg;
                return null;
            }
        }

        /// <summary>
        /// 保存澄清文件制作、在线文件制作参数
        /// </summary>
        public Boolean SaveTenderBailPriceInfo(string accessToken, string parameters, ref string errorMessage)
        {
            // The base address comes from GetInvitationLetterServiceUrl, which differs from the
            // bail-price base used by QueryTenderBailPriceInfo. parameters is the caller's
            // ready-made body and is sent and logged exactly as given.
            string url = SettingConfig.SystemConfigManager().GetInvitationLetterServiceUrl() + @"/saveTenderBailPriceInfo";
            LogHelper.WriteLog(url + parameters);
            string responseContent;
            string msg;
            // The request and the result handling match the query above but end in a flag. The
            // method returns true only when the service answers OK, and false on a transport
            // failure, a non-OK answer or an exception while reading the response.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameters, accessToken, out responseContent, out msg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format(@"接口返回结果：{0}", responseContent));
                    if (JsonResultPack.GetInstance(responseContent).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(responseContent).Msg;
                        return true;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(responseContent).Msg;
                        LogHelper.WriteLog(errorMessage);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // On this path errorMessage keeps the value the caller passed in; only the
                    // exception is logged.
                    LogHelper.WriteLog("异常", ex);
                    return false;
                }
            }
            else
            {
                errorMessage = msg;
                return false;
            }
        }

        /// <summary>
        /// 保存招标文件制作参数（同时制作文件包）
        /// </summary>
        public string SaveTenderDocPackage(string accessToken, MakeBiddingFileParam makeBiddingFileParam, ref string errorMessage)
        {
            // The whole MakeBiddingFileParam model is serialized by JsonResolveTool, so the field
            // names and shape of the body follow that model rather than a hand-written template.
            string url = SettingConfig.SystemConfigManager().GetTenderProcfileServiceUrl() + @"/saveTenderDocPackage";
            string parameters = JsonResolveTool.Serialize(makeBiddingFileParam);
            LogHelper.WriteLog(url+parameters);
            string responseContent;
            string msg;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameters, accessToken, out responseContent, out msg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format(@"接口返回结果：{0}", responseContent));
                    if (JsonResultPack.GetInstance(responseContent).RetIsOk())
                    {
                        // Only the "openUrl" key inside the response data is read; the rest of the
                        // data is ignored. That string is returned as is, and null means the call
                        // failed.
                        string openUrl = JsonResultPack.GetInstance(responseContent).GetDataKeyValue("openUrl");
                        errorMessage = JsonResultPack.GetInstance(responseContent).Msg;
                        return openUrl;

                    }
                    else
                    {
                        // A refusal returns null with the service's Msg, just as a transport
                        // failure or an exception does, so a null result alone does not tell which
                        // happened.
                        errorMessage = JsonResultPack.GetInstance(responseContent).Msg;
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
                errorMessage = msg;
                return null;
            }
        }

        /// <summary>
        /// 批量删除
        /// </summary>
        public Boolean RemoveTenderdocByProcfileId(string accessToken, string procfileId, ref string errorMessage)
        {
            string url = SettingConfig.SystemConfigManager().GetTenderProcfileServiceUrl() + @"/removeTenderdocByProcfileId";
            // This endpoint takes a form-style string instead of JSON, and the token travels
            // inside it. For procfileId "P1" the string is "&accessToken=" followed by the token
            // and then "&procfileId=P1", and it starts with an ampersand.
            string parameters = "&accessToken=" + accessToken + "&procfileId=" + procfileId;
            // The log line rebuilds only the procfileId part, so the token carried in parameters
            // is kept out of the log.
            LogHelper.WriteLog(url + "&procfileId=" + procfileId);
            string responseContent;
            string msg;
            // The overload without a separate token argument is used here because the token is
            // already inside parameters.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameters, out responseContent, out msg))
            {
                try
                {
					LogHelper.WriteLog(string.Format(@"接口返回结果：{0}", responseContent));
                    if (JsonResultPack.GetInstance(responseContent).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(responseContent).Msg;
                        return true;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(responseContent).Msg;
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
            else
            {
                errorMessage = msg;
                return false;
            }
        }

        /// <summary>
        /// 文件制作记录
        /// </summary>
        public List<TenderDocDownloadInfo> ListTenderDocDownloadPages(string accessToken, string isOperation, string orderBy, string procfileId, int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            string url = SettingConfig.SystemConfigManager().GetTenderProcfileDownloadServiceUrl() + @"/listTenderDocDownloadPages";
            // totalCount is assigned before any branch, so the out parameter is set on every
            // return path. It stays empty unless the service answers OK.
            totalCount = "";
            string parameters = string.Empty;
            parameters += "{";
            parameters += "\"isOperation\":\"" + isOperation + "\",";
            parameters += "\"orderBy\":\"" + orderBy + "\",";
            parameters += "\"procfileId\":\"" + procfileId + "\",";
            // Paging values go into the body as JSON strings: pageNo 2 and pageSize 10 give
            // "pageNo":"2","pageSize":"10". QueryTenderRecordDetailList and the two bulletin lists
            // send these same fields as bare numbers.
            parameters += "\"pageNo\":\"" + pageNo.ToString() + "\",";
            parameters += "\"pageSize\":\"" + pageSize.ToString() + "\"";
            parameters += "}";
            LogHelper.WriteLog(url + parameters);
            string responseContent;
            string msg;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameters, accessToken, out responseContent, out msg))
            {
                try
                {
					LogHelper.WriteLog(string.Format(@"接口返回结果：{0}", responseContent));
                    if (JsonResultPack.GetInstance(responseContent).RetIsOk())
                    {
                        // A paged answer nests its rows under "records" and the overall count
                        // under "total" inside the data. The rows are deserialized into the list,
                        // and "total" is passed back as text without being parsed into a number.
                        string jsonDataStr = JsonResultPack.GetInstance(responseContent).GetDataKeyValue("records");
                        List<TenderDocDownloadInfo> resultList = JsonResolveTool.Deserialize<List<TenderDocDownloadInfo>>(jsonDataStr);
                        errorMessage = JsonResultPack.GetInstance(responseContent).Msg;
                        totalCount = JsonResultPack.GetInstance(responseContent).GetDataKeyValue("total");
                        return resultList;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(responseContent).Msg;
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
                errorMessage = msg;
                return null;
            }
        }

        /// <summary>
        /// 查询招标项目下阶段信息
        /// </summary>
        /// <param name="stageIds">阶段列表</param>
        /// <param name="tenderId">招标项目ID</param>
        public List<TenderRecord> QueryTenderRecordList(string accessToken, string stageIds, string tenderId, ref string errorMessage)
        {
            // stageIds goes into the body as a single JSON string value, not as an array. tenderId
            // is written first and stageIds second.
            string url = SettingConfig.SystemConfigManager().GetTenderRecordServiceUrl() + @"/queryTenderRecordList";
            string parameters = "";
            parameters += "{";
            parameters += "\"tenderId\":\"" + tenderId + "\",";
            parameters += "\"stageIds\":\"" + stageIds + "\"";
            parameters += "}";
            LogHelper.WriteLog(url + parameters);
            string responseContent;
            string msg;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameters, accessToken, out responseContent, out msg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format(@"接口返回结果：{0}", responseContent));
                    if (JsonResultPack.GetInstance(responseContent).RetIsOk())
                    {
                        // Unlike the paged queries, the whole Data payload is the list itself, so
                        // no "records" or "total" key is read and there is no count to return.
                        string jsonDataStr = JsonResultPack.GetInstance(responseContent).Data;
                        List<TenderRecord> resultList = JsonResolveTool.Deserialize<List<TenderRecord>>(jsonDataStr);
                        errorMessage = JsonResultPack.GetInstance(responseContent).Msg;
                        return resultList;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(responseContent).Msg;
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
                errorMessage = msg;
                return null;
            }
        }

        /// <summary>
        /// 查询文件购买详情
        /// </summary>
        /// <param name="stageId">交易平台阶段ID</param>
        /// <param name="supplierId">供应商ID</param>
        public QueryDocumentDetailVo QueryTenderRecordDetail(string accessToken, string stageId, string supplierId, ref string errorMessage)
        {
            // The body has two string fields, stageId and supplierId, both sent to the
            // tender-record service that the list queries use.
            string url = SettingConfig.SystemConfigManager().GetTenderRecordServiceUrl() + @"/queryTenderRecordDetail";
            string parameters = "";
            parameters += "{";
            parameters += "\"stageId\":\"" + stageId + "\",";
            parameters += "\"supplierId\":\"" + supplierId + "\"";
            parameters += "}";
            LogHelper.WriteLog("文件购买详情服务地址：" + url + parameters);
            string responseContent;
            string msg;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameters, accessToken, out responseContent, out msg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format(@"文件购买详情接口返回结果：{0}", responseContent));
                    if (JsonResultPack.GetInstance(responseContent).RetIsOk())
                    {
                        string jsonDataStr = JsonResultPack.GetInstance(responseContent).Data;
                        // The data payload is deserialized into one QueryDocumentDetailVo. The log
                        // lines in this method carry their own prefix text, which sets them apart
                        // from the other methods' entries.
                        QueryDocumentDetailVo resultModel = JsonResolveTool.Deserialize<QueryDocumentDetailVo>(jsonDataStr);
                        errorMessage = JsonResultPack.GetInstance(responseContent).Msg;
                        return resultModel;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(responseContent).Msg;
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
                errorMessage = msg;
                return null;
            }
        }

        /// <summary>
        /// 查询招标项目已审批通过的文件购买信息
        /// </summary>
        public List<TenderRecordDetail> QueryTenderRecordDetailList(string accessToken, int pageNo, int pageSize, string stageIds, string tenderId, out string totalCount, ref string errorMessage)
        {
            string url = SettingConfig.SystemConfigManager().GetTenderRecordServiceUrl() + @"/queryTenderRecordDetailList";
            string parameters = "";
            parameters += "{";
            // pageNo and pageSize go in as bare JSON numbers, for example
            // "pageNo":1,"pageSize":20, while tenderId and stageIds stay quoted strings.
            parameters += "\"pageNo\":" + pageNo.ToString() + ",";
            parameters += "\"pageSize\":" + pageSize.ToString() + ",";
            parameters += "\"tenderId\":\"" + tenderId + "\",";
            parameters += "\"stageIds\":\"" + stageIds + "\"";
            parameters += "}";
            // totalCount is assigned here, before the request, so it has a value on every exit. It
            // is overwritten only on an OK answer.
            totalCount = string.Empty;

            LogHelper.WriteLog(url + parameters);
            string responseContent;
            string msg;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameters, accessToken, out responseContent, out msg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format(@"接口返回结果：{0}", responseContent));
                    if (JsonResultPack.GetInstance(responseContent).RetIsOk())
                    {
                        // The rows come from "records" and the count from "total", the same paged
                        // layout that ListTenderDocDownloadPages reads.
                        string jsonDataStr = JsonResultPack.GetInstance(responseContent).GetDataKeyValue("records");
                        List<TenderRecordDetail> resultList = JsonResolveTool.Deserialize<List<TenderRecordDetail>>(jsonDataStr);
                        errorMessage = JsonResultPack.GetInstance(responseContent).Msg;
                        totalCount = JsonResultPack.GetInstance(responseContent).GetDataKeyValue("total");
                        return resultList;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(responseContent).Msg;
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
                errorMessage = msg;
                return null;
            }
        }

        /// <summary>
        /// 查询招标制作的文件信息
        /// </summary>
        /// <param name="accessToken">通过鉴权后得到的token值</param>
        /// <param name="procfileId">文件包ID</param>
        public TenderDocInfo QueryTenderDocInfo(string accessToken, string procfileId, ref string errorMessage)
        {
            string url = SettingConfig.SystemConfigManager().GetTenderProcfileServiceUrl() + @"/queryTenderDocInfo";
            // Like RemoveTenderdocByProcfileId, this sends a form-style string that carries the
            // token, so the request goes through the overload without a token argument.
            string parameters = "&accessToken=" + accessToken + "&procfileId=" + procfileId;
            // The logged text holds only the procfileId part, so the token stays out of the log.
            LogHelper.WriteLog(url + "&procfileId=" + procfileId);
            string responseContent;
            string msg;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameters, out responseContent, out msg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format(@"接口返回结果：{0}", responseContent));
                    if (JsonResultPack.GetInstance(responseContent).RetIsOk())
                    {
                        string jsonDataStr = JsonResultPack.GetInstance(responseContent).Data;
                        // The whole Data payload is deserialized into one TenderDocInfo, and Msg
                        // is returned alongside it.
                        TenderDocInfo resultModel = JsonResolveTool.Deserialize<TenderDocInfo>(jsonDataStr);
                        errorMessage = JsonResultPack.GetInstance(responseContent).Msg;
                        return resultModel;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(responseContent).Msg;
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
                errorMessage = msg;
                return null;
            }
        }

        /// <summary>
        /// 查询招标文件列表
        /// </summary>
        public List<TenderDoc> ListTenderdocPages(string accessToken, string tenderName, string tenderNo, string title, string fileQualificationType, int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            // Four text filters and two paging values go to the list endpoint. The method name's
            // casing differs from the "/listTenderDocPages" path, and the path is what the request
            // uses.
            string url = SettingConfig.SystemConfigManager().GetTenderProcfileServiceUrl() + @"/listTenderDocPages";
            // totalCount starts empty so the out parameter is assigned on every return path.
            totalCount = "";
            string parameters = string.Empty;
            parameters += "{";
            parameters += "\"tenderName\":\"" + tenderName + "\",";
            parameters += "\"tenderNo\":\"" + tenderNo + "\",";
            parameters += "\"title\":\"" + title + "\",";
            parameters += "\"fileQualificationType\":\"" + fileQualificationType + "\",";
            // Paging values are quoted here, so pageNo 1 becomes "pageNo":"1". The last field has
            // no trailing comma, which keeps the JSON well formed.
            parameters += "\"pageNo\":\"" + pageNo.ToString() + "\",";
            parameters += "\"pageSize\":\"" + pageSize.ToString() + "\"";
            parameters += "}";
            LogHelper.WriteLog(url+parameters);
            string responseContent;
            string msg;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameters, accessToken, out responseContent, out msg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format(@"接口返回结果：{0}", responseContent));
                    if (JsonResultPack.GetInstance(responseContent).RetIsOk())
                    {
                        // The rows come from "records" and the count from "total" inside the data;
                        // "total" is handed back as text.
                        string jsonDataStr = JsonResultPack.GetInstance(responseContent).GetDataKeyValue("records");
                        List<TenderDoc> resultList = JsonResolveTool.Deserialize<List<TenderDoc>>(jsonDataStr);
                        errorMessage = JsonResultPack.GetInstance(responseContent).Msg;
                        totalCount = JsonResultPack.GetInstance(responseContent).GetDataKeyValue("total");
                        return resultList;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(responseContent).Msg;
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
                errorMessage = msg;
                return null;
            }
        }

        /// <summary>
        /// 查询未加盖电子印章的招标文件列表
        /// </summary>
		public List<TenderDocPackage> ListUnmarkedTenderdocPackage(string accessToken, string fileQualificationType, string requestSource, string tenderId, ref string errorMessage)
        {
            // The base address comes from GetTenderProcfilePackServiceUrl. The body carries
            // fileQualificationType, requestSource and tenderId as JSON strings.
            string url = SettingConfig.SystemConfigManager().GetTenderProcfilePackServiceUrl() + @"/listUnmarkedTenderDocPackage";
            string parameters = string.Empty;
            parameters += "{";
            parameters += "\"fileQualificationType\":\"" + fileQualificationType + "\",";
            parameters += "\"requestSource\":\"" + requestSource + "\",";
            parameters += "\"tenderId\":\"" + tenderId + "\"";
            parameters += "}";
            LogHelper.WriteLog(url+parameters);
            string responseContent;
            string msg;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameters, accessToken, out responseContent, out msg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format(@"接口返回结果：{0}", responseContent));
                    if (JsonResultPack.GetInstance(responseContent).RetIsOk())
                    {
                        // The whole Data payload is the list of packages; there are no paging keys
                        // and no count.
                        string jsonDataStr = JsonResultPack.GetInstance(responseContent).Data;
						List<TenderDocPackage> resultList = JsonResolveTool.Deserialize<List<TenderDocPackage>>(jsonDataStr);
                        errorMessage = JsonResultPack.GetInstance(responseContent).Msg;
                        return resultList;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(responseContent).Msg;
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
                errorMessage = msg;
                return null;
            }
        }

        /// <summary>
        /// 查询已经加了电子印章的文件
        /// </summary>
		public List<TenderDocPackage> ListMarkedTenderdocPackage(string accessToken, string fileQualificationType, string tenderId, ref string errorMessage)
        {
			// This is the same as the unmarked-package query but calls the marked-package endpoint
			// and sends no requestSource field. tenderId is the last field, so it has no trailing
			// comma.
			string url = SettingConfig.SystemConfigManager().GetTenderProcfilePackServiceUrl() + @"/listMarkedTenderDocPackage";
            string parameters = string.Empty;
            parameters += "{";
            parameters += "\"fileQualificationType\":\"" + fileQualificationType + "\",";
            parameters += "\"tenderId\":\"" + tenderId + "\"";
            parameters += "}";
            LogHelper.WriteLog(url+parameters);
            string responseContent;
            string msg;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameters, accessToken, out responseContent, out msg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format(@"接口返回结果：{0}", responseContent));
                    if (JsonResultPack.GetInstance(responseContent).RetIsOk())
                    {
                        string jsonDataStr = JsonResultPack.GetInstance(responseContent).Data;
						// The Data payload is deserialized into the same TenderDocPackage list
						// type that the unmarked query uses.
						List<TenderDocPackage> resultList = JsonResolveTool.Deserialize<List<TenderDocPackage>>(jsonDataStr);
                        errorMessage = JsonResultPack.GetInstance(responseContent).Msg;
                        return resultList;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(responseContent).Msg;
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
                errorMessage = msg;
                return null;
            }
        }

        /// <summary>
        /// 招标文件基本信息
        /// </summary>
        public QueryTenderDocumentPriceInfoVoModel QueryTenderDocumentPriceInfo(string accessToken, string bizId, string bulletinType, string tenderId, string requestSource, ref string errorMessage)
        {
            // The endpoint path ends in "?", and the JSON body is still passed separately as the
            // parameters argument of RequestString.
            string url = SettingConfig.SystemConfigManager().GetTenderDocumentPriceInfoServiceUrl() + @"/queryTenderDocumentPriceInfo?";
            string parameters = string.Empty;
            parameters += "{";
            parameters += "\"bizId\":\"" + bizId + "\",";
            parameters += "\"bulletinType\":\"" + bulletinType + "\",";
            parameters += "\"tenderId\":\"" + tenderId + "\",";
            parameters += "\"requestSource\":\"" + requestSource + "\"";
            parameters += "}";
            LogHelper.WriteLog(url+parameters);
            string responseContent;
            string msg;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameters, accessToken, out responseContent, out msg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format(@"接口返回结果：{0}", responseContent));
                    if (JsonResultPack.GetInstance(responseContent).RetIsOk())
                    {
                        string jsonDataStr = JsonResultPack.GetInstance(responseContent).Data;
                        // On success errorMessage is not assigned, so the caller's earlier value
                        // survives; only the failure paths set it.
                        QueryTenderDocumentPriceInfoVoModel resultModel = JsonResolveTool.Deserialize<QueryTenderDocumentPriceInfoVoModel>(jsonDataStr);
                        return resultModel;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(responseContent).Msg;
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
                errorMessage = msg;
                return null;
            }
        }

        /// <summary>
        /// 保存服务费、工本费盖章费
        /// </summary>
        public Boolean SaveTenderDocumentPriceInfo(string accessToken, string parameters, ref string errorMessage)
        {
            // This uses the same base address as QueryTenderDocumentPriceInfo. The caller supplies
            // the complete body, and it is sent and logged exactly as given.
            string url = SettingConfig.SystemConfigManager().GetTenderDocumentPriceInfoServiceUrl() + @"/saveTenderDocumentPriceInfo";
            LogHelper.WriteLog(url+parameters);
            string responseContent;
            string msg;
            // The method returns true only for an OK answer. A refusal or a transport failure sets
            // errorMessage and returns false, and an exception while reading the response returns
            // false with errorMessage unchanged.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameters, accessToken, out responseContent, out msg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format(@"接口返回结果：{0}", responseContent));
                    if (JsonResultPack.GetInstance(responseContent).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(responseContent).Msg;
                        return true;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(responseContent).Msg;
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
            else
            {
                errorMessage = msg;
                return false;
            }
        }

        /// <summary>
        /// 查询公告列表
        /// </summary>
        public List<ListTenderBulletinPagesVo> ListTenderBulletinPages(string accessToken, string bulletinType, string bulletinTitle, string tenderName, int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            string url = SettingConfig.SystemConfigManager().GetBulletinInfoServiceUrl() + @"/listTenderBulletinPages";
            string parameters = string.Empty;
            parameters += "{";
            parameters += "\"bulletinType\":\"" + bulletinType + "\",";
            // The bulletinTitle argument is written under the JSON key "title", not under its own
            // name.
            parameters += "\"title\":\"" + bulletinTitle + "\",";
            parameters += "\"tenderName\":\"" + tenderName + "\",";
            // pageNo and pageSize are bare JSON numbers, and pageSize is the last field, so no
            // comma follows it. For example, pageNo 1 and pageSize 15 end the body with
            // "pageNo":1,"pageSize":15}.
            parameters += "\"pageNo\":" + pageNo.ToString() + ",";
            parameters += "\"pageSize\":" + pageSize.ToString();
            parameters += "}";
            // totalCount is assigned before the request so every exit leaves it set. Only an OK
            // answer replaces it with the "total" text.
            totalCount = string.Empty;
            LogHelper.WriteLog(url+parameters);
            string responseContent;
            string msg;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameters, accessToken, out responseContent, out msg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format(@"接口返回结果：{0}", responseContent));
                    if (JsonResultPack.GetInstance(responseContent).RetIsOk())
                    {
                        // Rows are read from "records" and deserialized into
                        // ListTenderBulletinPagesVo items.
                        string jsonDataStr = JsonResultPack.GetInstance(responseContent).GetDataKeyValue("records");
                        List<ListTenderBulletinPagesVo> resultList = JsonResolveTool.Deserialize<List<ListTenderBulletinPagesVo>>(jsonDataStr);
                        errorMessage = JsonResultPack.GetInstance(responseContent).Msg;
                        totalCount = JsonResultPack.GetInstance(responseContent).GetDataKeyValue("total");
                        return resultList;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(responseContent).Msg;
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
                errorMessage = msg;
                return null;
            }
        }

        /// <summary>
        /// 发布公告列表
        /// </summary>
        public List<ListTenderBulletinPublishPagesVo> ListTenderBulletinPublishPages(string accessToken, string bulletinType, string bulletinTitle, string tenderName, int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            // This builds the same body as ListTenderBulletinPages, with bulletinTitle sent as
            // "title" and bare numeric paging. It calls the publish-list endpoint instead and
            // deserializes rows into ListTenderBulletinPublishPagesVo.
            string url = SettingConfig.SystemConfigManager().GetBulletinInfoServiceUrl() + @"/listTenderBulletinPublishPages";
            string parameters = string.Empty;
            parameters += "{";
            parameters += "\"bulletinType\":\"" + bulletinType + "\",";
            parameters += "\"title\":\"" + bulletinTitle + "\",";
            parameters += "\"tenderName\":\"" + tenderName + "\",";
            parameters += "\"pageNo\":" + pageNo.ToString() + ",";
            parameters += "\"pageSize\":" + pageSize.ToString();
            parameters += "}";
            // The out parameter is set up front so it is assigned on every return path.
            totalCount = string.Empty;
            LogHelper.WriteLog(url+parameters);
            string responseContent;
            string msg;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameters, accessToken, out responseContent, out msg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format(@"接口返回结果：{0}", responseContent));
                    if (JsonResultPack.GetInstance(responseContent).RetIsOk())
                    {
                        string jsonDataStr = JsonResultPack.GetInstance(responseContent).GetDataKeyValue("records");
                        List<ListTenderBulletinPublishPagesVo> resultList = JsonResolveTool.Deserialize<List<ListTenderBulletinPublishPagesVo>>(jsonDataStr);
                        errorMessage = JsonResultPack.GetInstance(responseContent).Msg;
                        totalCount = JsonResultPack.GetInstance(responseContent).GetDataKeyValue("total");
                        return resultList;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(responseContent).Msg;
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
                errorMessage = msg;
                return null;
            }
        }

        /// <summary>
        /// 获取公告文件制作工具启动参数
        /// </summary>
        public string GetOpenToolsUrl(string accessToken, Boolean isBulletin, string bulletinId, ref string errorMessage)
        {
            string url = string.Empty;
            string parameters = string.Empty;
            string logParameters = string.Empty;
            // isBulletin picks both the base address and the name of the ID field. true selects
            // the bulletin service with "bulletinId", and false selects the invitation-letter
            // service with "invitationId", each carrying the same bulletinId value. For false and
            // "X7" the string ends in "&invitationId=X7".
            if (isBulletin)
            {
                url = SettingConfig.SystemConfigManager().GetBulletinInfoServiceUrl() + @"/getOpenToolsUrl";
                parameters = "&accessToken=" + accessToken + "&bulletinId=" + bulletinId;
                // logParameters repeats only the ID part, so the token written into parameters
                // does not reach the log.
                logParameters = "&bulletinId=" + bulletinId;
            }
            else
            {
                url = SettingConfig.SystemConfigManager().GetInvitationLetterServiceUrl() + @"/getOpenToolsUrl";
                parameters = "&accessToken=" + accessToken + "&invitationId=" + bulletinId;
                logParameters = "&invitationId=" + bulletinId;
            }
            LogHelper.WriteLog("获取公告文件制作工具启动参数服务地址：" + url + logParameters);
            string responseContent;
            string msg;
            // The overload without a token argument is used because the token is already inside
            // parameters.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameters, out responseContent, out msg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format(@"接口返回结果：{0}", responseContent));
                    if (JsonResultPack.GetInstance(responseContent).RetIsOk())
                    {
                        // The Data payload is returned as raw text without deserialization, and
                        // errorMessage is not assigned on this success path.
                        return JsonResultPack.GetInstance(responseContent).Data;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(responseContent).Msg;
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
                errorMessage = msg;
                return null;
            }
        }

        /// <summary>
        /// SubmitTenderBulletin
        /// </summary>
        public Boolean SubmitTenderBulletin(string accessToken, string bulletinId, ref string errorMessage)
        {
            // The body holds only bulletinId, for example {"bulletinId":"B42"}. The result is a
            // flag, and the service's Msg comes back through errorMessage on both an OK answer and
            // a refusal.
            string url = SettingConfig.SystemConfigManager().GetBulletinInfoServiceUrl() + @"/submitTenderBulletin";
            string parameters = string.Empty;
            parameters += "{";
            parameters += "\"bulletinId\":\"" + bulletinId + "\"";
            parameters += "}";
            LogHelper.WriteLog(url+parameters);
            string responseContent;
            string msg;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameters, accessToken, out responseContent, out msg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format(@"接口返回结果：{0}", responseContent));
                    if (JsonResultPack.GetInstance(responseContent).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(responseContent).Msg;
                        return true;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(responseContent).Msg;
                        LogHelper.WriteLog(errorMessage);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // An exception while reading the response is logged and reported as false,
                    // with errorMessage left as the caller passed it.
                    LogHelper.WriteLog("异常", ex);
                    return false;
                }
            }
            else
            {
                errorMessage = msg;
                return false;
            }
        }
    }
}
