/*
 * Wraps remote HTTP endpoints used by the project-manager side of bid opening,
 * bidder-representative entry, expert extraction, expert entry and related lookups, and turns each
 * call into a typed result. Every method follows the same path: it builds an endpoint URL from a
 * base address returned by SettingConfig.SystemConfigManager(), builds a request body as
 * hand-concatenated JSON, a form-style or query string, or a serialized object, logs it, and sends
 * it through HttpWebRequestUtils.RequestString. It then reads the reply with JsonResultPack and
 * JsonResolveTool. A transport failure, a rejection reported in the reply, and an exception while
 * reading the reply each end in a null or false return, and the first two pass their reason back
 * through the ref errorMessage parameter. The methods here keep no state of their own and call
 * none of each other, so they can be used in any order with the access token the caller supplies.
 */
using System;
using System.Collections.Generic;
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.BidOpeningService.Model;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.JsonHelper;
using Newtonsoft.Json;

namespace WELRITEC.BidOpeningService
{
    public partial class BidOpeningService : IBidOpeningService
    {



        #region 投标开标结果服务接口

        /// <summary>
        /// 项目经理端查询开标大厅开标详情结果列表
        /// </summary>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="tenderId">招标项目Id</param>
        /// <param name="stageId">阶段Id</param>
        /// <param name="errorMessage">返回错误原因</param>
        /// <returns>开标详情结果列表 </returns>
        public List<BidOpeningResultInfo> GetBidOpeningResultInfo(string accessToken, string tenderId, string stageId, ref string errorMessage)

        {
            // The endpoint is the opening-result service base address with the operation name
            // appended. The base is fetched from the configuration manager on every call rather
            // than cached here.
            string requestUrl = SettingConfig.SystemConfigManager().GetTenderOpeningResultServiceUrl() + "/getBidOpeningResultInfo";
            // The body is JSON text built by concatenation, with both ids quoted as strings. For
            // stageId "S1" and tenderId "T9" it reads {"stageId":"S1","tenderId":"T9"}. A null id
            // concatenates as an empty string and gives "stageId":"".
            string requestStr = "";
            requestStr += "{";
            requestStr += "\"stageId\":\"" + stageId + "\",";
            requestStr += "\"tenderId\":\"" + tenderId + "\"";
            requestStr += "}";

            // The log entry is the URL immediately followed by the body, with no separator. The
            // access token travels as its own argument below and is not part of this text.
            LogHelper.WriteLog(requestUrl + requestStr);

            string retResult, requestError;
            // This overload takes the token as a separate argument and reports success as a bool.
            // On success retResult holds the raw reply text; otherwise requestError holds the
            // transport failure reason.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl, requestStr, accessToken, out retResult, out requestError) == true)

            {
                // Everything that reads the reply sits inside the try, so malformed JSON or a
                // shape that does not match the model ends in the catch instead of propagating to
                // the caller.
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", retResult));

                    // A reply that arrived can still be a rejection. RetIsOk reads the status
                    // carried inside the reply to choose between the data branch and the rejection
                    // branch.
                    if (JsonResultPack.GetInstance(retResult).RetIsOk() == true)
                    {
                        // The whole Data payload is deserialized as the list, with no records key
                        // in between, so the reply's data must itself be an array of result rows.
                        var retData = JsonResultPack.GetInstance(retResult).Data;

                        List<BidOpeningResultInfo> queryResultList =
                            JsonResolveTool.Deserialize<List<BidOpeningResultInfo>>(retData);

                        // The service message is copied into errorMessage even on success. A
                        // non-empty errorMessage therefore does not mean failure here; callers
                        // should test the returned list for null.
                        errorMessage = JsonResultPack.GetInstance(retResult).Msg;

                        return queryResultList;

                    }
                    else
                    {
                        // Rejection: the service's own message becomes errorMessage and is logged,
                        // and null tells the caller that no list was produced.
                        errorMessage = JsonResultPack.GetInstance(retResult).Msg;

                        LogHelper.WriteLog(errorMessage);

                        return null;
                    }
                }
                catch (Exception ex)
                {
                    // The catch logs the exception but leaves errorMessage as the caller passed
                    // it. A null return with an unchanged message therefore points to a reply that
                    // could not be read, not to a rejection.
                    LogHelper.WriteLog("异常", ex);

                    return null;

                }
            }
            else
            {
                // Transport failure: the reason reported by RequestString is handed back, and no
                // reply parsing is attempted.
                errorMessage = requestError;
                return null;
            }
        }



        /// <summary>
        /// 项目经理-接口-09-查询开标结果详细
        /// </summary>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="openStageType">开标类型 (0:不限 1:第一步分标段开标 2:一阶段开标 3:一阶段确认价格开标 4:二阶段开标 5:二阶段确认价格开标)</param>
        /// <param name="stageId">阶段Id</param>
        /// <param name="errorMessage">返回错误原因</param>
        /// <returns>开标详情结果列表 </returns>
        public BidOpeningDetailInfo GetBidOpeningDetailInfo(string accessToken, string openStageType, string stageId, ref string errorMessage)
        {
            // Same opening-result base as the list query above, with a different operation name
            // appended.
            string requestUrl = SettingConfig.SystemConfigManager().GetTenderOpeningResultServiceUrl() + "/getBidOpeningDetailInfo";

            // openStageType is sent as a quoted string, not a JSON number, even though its
            // documented values are digits. For example, stageId "S1" with type "4" gives
            // {"stageId":"S1","openStageType":"4"}.
            string requestStr = "";
            requestStr += "{";
            requestStr += "\"stageId\":\"" + stageId + "\",";
            requestStr += "\"openStageType\":\"" + openStageType + "\"";
            requestStr += "}";

            LogHelper.WriteLog(requestUrl + requestStr);

            string retResult, requestError;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl, requestStr, accessToken, out retResult, out requestError) == true)

            {
                try
                {
                    // Unlike the list query above, the raw reply is not logged before it is
                    // checked. Only a rejection message or an exception reaches the log from this
                    // method.
                    if (JsonResultPack.GetInstance(retResult).RetIsOk() == true)
                    {
                        // Data is deserialized as a single detail object, not a list, so the
                        // service must return one object for the stage.
                        var retData = JsonResultPack.GetInstance(retResult).Data;

                        BidOpeningDetailInfo queryResultInfo =
                            JsonResolveTool.Deserialize<BidOpeningDetailInfo>(retData);

                        // On success the service message still overwrites errorMessage, so the
                        // returned object, not the message, is what signals success.
                        errorMessage = JsonResultPack.GetInstance(retResult).Msg;

                        return queryResultInfo;

                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(retResult).Msg;

                        LogHelper.WriteLog(errorMessage);

                        return null;
                    }
                }
                catch (Exception ex)
                {
                    // The exception is logged and null returned; errorMessage keeps whatever value
                    // the caller passed in.
                    LogHelper.WriteLog("异常", ex);

                    return null;

                }
            }
            else
            {
                // Transport failure skips all reply handling and returns the request error text.
                errorMessage = requestError;
                return null;
            }

        }

        /// <summary>
        /// 项目经理端特定查询开标详情结果列表
        /// </summary>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="openStageType">开标类型（0:不限 1:第一步分标段开标 2:一阶段开标 3:一阶段确认价格开标  4:二阶段开标  5:二阶段确认价格开标）</param>
        /// <param name="stageId">阶段Id</param>
        /// <param name="errorMessage">返回错误原因</param>
        /// <returns>开标详情结果列表 </returns>          
        public List<QueryBidOpeningResultOfConfirmSupplierVo> GetConfirmBidOpeningResultInfo(string accessToken, string openStageType, string stageId, ref string errorMessage)
        {
            // Reuses the opening-result base and appends the confirm-result operation.
            string requestUrl = SettingConfig.SystemConfigManager().GetTenderOpeningResultServiceUrl() + "/getConfirmBidOpeningResultInfo";
            // The body has the same shape as the detail query: stageId and openStageType, both
            // quoted. With "S1" and "5" it reads {"stageId":"S1","openStageType":"5"}.
            string requestStr = "";
            requestStr += "{";
            requestStr += "\"stageId\":\"" + stageId + "\",";
            requestStr += "\"openStageType\":\"" + openStageType + "\"";
            requestStr += "}";

            // The log entry adds a descriptive prefix before the URL and body so it can be told
            // apart from the other opening-result calls.
            LogHelper.WriteLog("查询项目（标段）确认开标接口服务地址：" + requestUrl + requestStr);
            string retResult, requestError;

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl, requestStr, accessToken, out retResult, out requestError) == true)

            {
                try
                {
                    // The reply is read without first being logged, so on success nothing about
                    // its content is recorded.
                    if (JsonResultPack.GetInstance(retResult).RetIsOk() == true)
                    {
                        // The list of confirm-supplier rows is deserialized straight from Data.
                        var retData = JsonResultPack.GetInstance(retResult).Data;

                        List<QueryBidOpeningResultOfConfirmSupplierVo> queryResultList =
                            JsonResolveTool.Deserialize<List<QueryBidOpeningResultOfConfirmSupplierVo>>(retData);

                        // errorMessage receives the service message on both the success and
                        // rejection branches.
                        errorMessage = JsonResultPack.GetInstance(retResult).Msg;

                        return queryResultList;

                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(retResult).Msg;

                        LogHelper.WriteLog(errorMessage);

                        return null;
                    }
                }
                catch (Exception ex)
                {
                    // Parsing failures return null with errorMessage untouched.
                    LogHelper.WriteLog("异常", ex);

                    return null;

                }
            }
            else
            {
                // Request-level failure: the transport reason replaces errorMessage.
                errorMessage = requestError;
                return null;
            }
        }

        #endregion



        #region 【项目经理端接口文档】招标人代表信息录入模块接口文档-QC:080595

        #region 1.根据packId获取招标人列表信息
        /// <summary>
        /// 接口分组：招标人代表信息录入模块（接口文档编号-002）
        /// 说明：根据packId获取packId下招标人列表信息
        /// </summary>
        /// <param name="accessToken">访问令牌口令</param>
        /// <param name="packId">包件Id </param>
        /// <param name="pageNo">page=1;//当前页</param>
        /// <param name="pageSize"> rows=15; //每页显示记录数</param>
        /// <param name="totalCount">总记录数</param>
        /// <param name="errorMessage">返回错误原因</param>
        /// <returns>招标人列表信息 </returns>
        public List<QueryRepresentsByPackIdVo> QueryRepresentsByPackId(string accessToken, string packId, int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            // Representative queries use the intensive-evaluation service base, not the
            // opening-result base used above.
            string requestUrl = SettingConfig.SystemConfigManager().GetIntensiveevaluationServiceUrl() + "/tenderIntensiveevalRepresent/queryRepresentsByPackId";

            // pageNo and pageSize are inserted unquoted as JSON numbers, while packId is quoted.
            // packId "P7", page 2 and size 15 give {"packId":"P7","pageNo":2,"pageSize":15}.
            string requestStr = "";
            requestStr += "{";
            requestStr += "\"packId\":\"" + packId + "\",";
            requestStr += "\"pageNo\":" + pageNo.ToString() + ",";
            requestStr += "\"pageSize\":" + pageSize.ToString() + "";
            requestStr += "}";

            // totalCount is an out parameter, so it must be assigned before any return. Setting it
            // empty up front means every failure branch returns with an empty count.
            totalCount = string.Empty;

            LogHelper.WriteLog("根据packId获取招标人列表信息服务地址：" + requestUrl + requestStr);
            string retResult, requestError;

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl, requestStr, accessToken, out retResult, out requestError) == true)

            {
                try
                {

                    // The raw reply is logged in full before its status is checked.
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", retResult));

                    if (JsonResultPack.GetInstance(retResult).RetIsOk() == true)
                    {
                        // A paged reply keeps its rows under the records key of Data. Only that
                        // part is deserialized, and GetDataKeyValue hands it back as text for the
                        // deserializer.
                        string retData = JsonResultPack.GetInstance(retResult).GetDataKeyValue("records");

                        List<QueryRepresentsByPackIdVo> queryRepresentsByPackIdVoList =
                            JsonResolveTool.Deserialize<List<QueryRepresentsByPackIdVo>>(retData);

                        // The service message is copied to errorMessage on success as well.
                        errorMessage = JsonResultPack.GetInstance(retResult).Msg;
                        // The total is returned as the raw text of Data's total key, not parsed
                        // into a number. A caller that needs a count must convert it.
                        totalCount = JsonResultPack.GetInstance(retResult).GetDataKeyValue("total");
                        return queryRepresentsByPackIdVoList;

                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(retResult).Msg;

                        LogHelper.WriteLog(errorMessage);

                        return null;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception while reading the reply returns null, and totalCount keeps the
                    // empty value set before the request.
                    LogHelper.WriteLog("异常", ex);

                    return null;

                }
            }
            else
            {
                // Transport failure: totalCount stays empty and the request error is returned.
                errorMessage = requestError;
                return null;
            }
        }
        #endregion

        #region 3.删除单条招标人代表信息
        /// <summary>
        /// *接口分组：招标人代表信息录入模块（接口文档编号-005）
        /// 说明：删除单条招标人代表信息
        /// </summary>
        /// <param name="accessToken">访问令牌口令</param>
        /// <param name="representId">招标人代表ID</param>
        /// <param name="errorMessage">返回错误原因</param>
        /// <returns></returns>
        public bool DeleteRepresentInfoBypackIdAndRepresentId(string accessToken, string representId, ref string errorMessage)
        {
            // Intensive-evaluation base with the representative controller path and the delete
            // operation.
            string requestUrl = SettingConfig.SystemConfigManager().GetIntensiveevaluationServiceUrl() + "/tenderIntensiveevalRepresent/deleteRepresentInfoBypackIdAndRepresentId";

            // This endpoint takes form-style parameters rather than JSON. The token itself travels
            // inside the parameter string, giving "&accessToken=<token>&representId=<id>", and the
            // matching overload below has no separate token argument.
            string requestStr = "&accessToken=" + accessToken + "&representId=" + representId;


            // The log line rebuilds only the representId part instead of logging requestStr, so
            // the token embedded in requestStr does not appear in the log.
            LogHelper.WriteLog("删除单条招标人代表信息服务地址：" + requestUrl + "&representId=" + representId);
            string retResult, requestError;

            // The four-argument overload sends the parameter string as given; the token is not
            // passed separately here because it is already inside requestStr.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl, requestStr, out retResult, out requestError) == true)

            {
                try
                {

                    // The raw reply is logged before its status is checked.
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", retResult));

                    // A delete returns no data, so success is decided by RetIsOk alone, and true
                    // is returned once the service message has been copied out.
                    if (JsonResultPack.GetInstance(retResult).RetIsOk() == true)
                    {
                        errorMessage = JsonResultPack.GetInstance(retResult).Msg;
                        return true;
                    }
                    else
                    {
                        // Rejection returns false with the service message, which is also logged.
                        errorMessage = JsonResultPack.GetInstance(retResult).Msg;

                        LogHelper.WriteLog(errorMessage);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // An exception while reading the reply returns false and leaves errorMessage
                    // unchanged.
                    LogHelper.WriteLog("异常", ex);

                    return false;

                }
            }
            else
            {
                // Transport failure returns false with the request error.
                errorMessage = requestError;
                return false;
            }
        }
        #endregion

        #region 4.查询招标人代表列表
        /// <summary>
        /// *接口分组：招标人代表信息录入模块（接口文档编号-006）
        /// 说明：查询招标人代表列表
        /// </summary>
        /// <param name="accessToken">访问令牌口令</param>
        /// <param name="stageId">二阶段Id</param>
        /// <param name="name">招标人姓名</param>
        /// <param name="workCompany">工作单位</param>
        /// <param name="technicalTitle">技术职称</param>
        /// <param name="pageNo">当前页</param>
        /// <param name="pageSize"> 每页显示记录数</param>
        /// <param name="totalNumber">总记录数</param>
        /// <param name="errorMessage">返回错误原因</param>
        /// <returns>招标人列表信息 </returns>
        public List<BidtIntensiveevalTenderRepresentEntityVo> QueryRepresentsPages(string accessToken, string stageId, string name, string workCompany, string technicalTitle, int pageNo, int pageSize, out string totalNumber, ref string errorMessage)
        {
            // Intensive-evaluation base with the paged representative query operation.
            string requestUrl = SettingConfig.SystemConfigManager().GetIntensiveevaluationServiceUrl() + "/tenderIntensiveevalRepresent/queryRepresentsPages";

            // All four filters are always sent as quoted strings, even when unused. A null filter
            // becomes "", so name null with workCompany "W" gives "name":"","workCompany":"W". The
            // paging numbers follow unquoted.
            string requestStr = "";
            requestStr += "{";
            requestStr += "\"stageId\":\"" + stageId + "\",";
            requestStr += "\"name\":\"" + name + "\",";
            requestStr += "\"workCompany\":\"" + workCompany + "\",";
            requestStr += "\"technicalTitle\":\"" + technicalTitle + "\",";
            requestStr += "\"pageNo\":" + pageNo.ToString() + ",";
            requestStr += "\"pageSize\":" + pageSize.ToString() + "";
            requestStr += "}";
            // The out total is cleared before the request so every early return leaves it empty
            // rather than unassigned.
            totalNumber = string.Empty;

            LogHelper.WriteLog("查询招标人代表列表的服务地址：" + requestUrl + requestStr);
            string retResult, requestError;

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl, requestStr, accessToken, out retResult, out requestError) == true)

            {
                try
                {
                    // The raw reply is logged before its status is checked, as in the other
                    // representative calls.
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", retResult));
                    if (JsonResultPack.GetInstance(retResult).RetIsOk() == true)
                    {
                        // Rows are read from the records key of Data, as in the other paged
                        // queries that use records.
                        string retData = JsonResultPack.GetInstance(retResult).GetDataKeyValue("records");

                        List<BidtIntensiveevalTenderRepresentEntityVo> bidtIntensiveevalTenderRepresentEntityVoList =
                            JsonResolveTool.Deserialize<List<BidtIntensiveevalTenderRepresentEntityVo>>(retData);

                        errorMessage = JsonResultPack.GetInstance(retResult).Msg;
                        // The total comes back as text from Data's total key; no numeric parsing
                        // happens here.
                        totalNumber = JsonResultPack.GetInstance(retResult).GetDataKeyValue("total");
                        return bidtIntensiveevalTenderRepresentEntityVoList;

                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(retResult).Msg;

                        LogHelper.WriteLog(errorMessage);

                        return null;
                    }
                }
                catch (Exception ex)
                {
                    // Parsing failure returns null; totalNumber stays empty and errorMessage
                    // unchanged.
                    LogHelper.WriteLog("异常", ex);

                    return null;

                }
            }
            else
            {
                // Transport failure returns null with the request error.
                errorMessage = requestError;
                return null;
            }
        }
        #endregion

        #region  5.保存或修改招标人代表
        /// <summary>
        /// *接口分组：招标人代表信息录入模块（接口文档编号-008）
        /// 说明：保存或修改招标人代表
        /// </summary>
        /// <param name="accessToken">访问令牌口令</param>
        /// <param name="representEntityList">招标人集合</param>
        /// <param name="errorMessage">返回错误原因</param>
        /// <returns></returns>
        public bool SaveOrUpdateRepresentInfo(string accessToken, List<BidtIntensiveevalTenderRepresentEntityDto> representEntityList, ref string errorMessage)
        {
            // Same representative controller, save-or-update operation.
            string requestUrl = SettingConfig.SystemConfigManager().GetIntensiveevaluationServiceUrl() + "/tenderIntensiveevalRepresent/saveOrUpdateRepresentInfo";

            // The serialized list forms the whole request body, with no wrapping object or extra
            // keys. The list is not checked for null or emptiness before it is sent.
            string requestStr = JsonResolveTool.Serialize(representEntityList);


            LogHelper.WriteLog("删除单条招标人代表信息服务地址：" + requestUrl + requestStr);
            string retResult, requestError;

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl, requestStr, accessToken, out retResult, out requestError) == true)

            {
                try
                {

                    // The raw reply is logged before the status check.
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", retResult));

                    // Only the reply status matters: true after copying the service message, with
                    // no data read back.
                    if (JsonResultPack.GetInstance(retResult).RetIsOk() == true)
                    {
                        errorMessage = JsonResultPack.GetInstance(retResult).Msg;
                        return true;
                    }
                    else
                    {
                        // Rejection returns false with the service message, which is also logged.
                        errorMessage = JsonResultPack.GetInstance(retResult).Msg;

                        LogHelper.WriteLog(errorMessage);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // An exception while reading the reply returns false and leaves errorMessage
                    // unchanged.
                    LogHelper.WriteLog("异常", ex);
                    return false;

                }
            }
            else
            {
                // Transport failure returns false with the request error.
                errorMessage = requestError;
                return false;
            }
        }
        #endregion

        #endregion

        #region 【项目经理端接口文档】专家抽取模块接口文档-QC:080595

        #region 6.获取评委会目前状态
        /// <summary>
        /// *接口分组：专家抽取模块（接口文档编号-010）
        /// 说明：获取评委会目前状态
        /// </summary>
        /// <param name="accessToken">访问令牌口令</param>/// <param name="stageId">二阶段Id</param>
        /// <param name="judgesStatus">评委会工作目前状态（1正在工作,0未工作）</param>
        /// <param name="errorMessage">返回错误原因</param>
        /// <returns></returns>
        public bool QueryJuryStatusByStageId(string accessToken, string stageId, out string judgesStatus, ref string errorMessage)
        {
            // Jury status lives under the jury-information controller of the intensive-evaluation
            // base.
            string requestUrl = SettingConfig.SystemConfigManager().GetIntensiveevaluationServiceUrl() + "/tenderIntensiveevalJuryInformation/queryJuryStatusByStageId";

            // Like the representative delete, the token is embedded in the form-style parameter
            // string, e.g. "&accessToken=<token>&stageId=S2", and sent with the overload that
            // takes no token argument.
            string requestStr = "&accessToken=" + accessToken + "&stageId=" + stageId;
            // judgesStatus stays null on every failure path. Only the success branch assigns it,
            // from the reply.
            judgesStatus = null;

            // The logged text rebuilds only the stageId part, leaving out the token carried in
            // requestStr.
            LogHelper.WriteLog("获取评委会目前状态服务地址：" + requestUrl + "&stageId=" + stageId);
            string retResult, requestError;

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl, requestStr, out retResult, out requestError) == true)

            {
                try
                {

                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", retResult));

                    // A reply that is not OK returns false before judgesStatus is touched.
                    if (JsonResultPack.GetInstance(retResult).RetIsOk() == true)
                    {
                        errorMessage = JsonResultPack.GetInstance(retResult).Msg;
                        // The status is the raw text of Data's judgesStatus key. This method
                        // neither converts nor validates it.
                        judgesStatus = JsonResultPack.GetInstance(retResult).GetDataKeyValue("judgesStatus");
                        return true;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(retResult).Msg;

                        LogHelper.WriteLog(errorMessage);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // An exception while reading returns false; judgesStatus stays null and
                    // errorMessage is unchanged.
                    LogHelper.WriteLog("异常", ex);

                    return false;

                }
            }
            else
            {
                // Transport failure returns false, with judgesStatus still null.
                errorMessage = requestError;
                return false;
            }
        }
        #endregion

        #region 7.查看评委会相关信息（评委会信息回显）

        /// <summary>
        /// *接口分组：专家抽取模块（接口文档编号-011）
        /// 说明：查看评委会相关信息（评委会信息回显）
        /// </summary>
        /// <param name="accessToken">访问令牌口令</param>
        /// <param name="stageId">二阶段id</param>
        /// <param name="errorMessage">返回错误原因</param>
        /// <returns></returns>
        public QueryJuryInformationByIdVo QueryJuryInformationById(string accessToken, string stageId, ref string errorMessage)
        {
            // Jury-information controller, lookup operation keyed by the stage.
            string requestUrl = SettingConfig.SystemConfigManager().GetIntensiveevaluationServiceUrl() + "/tenderIntensiveevalJuryInformation/queryJuryInformationById";

            // Single-key JSON body: stageId "S2" gives {"stageId":"S2"}.
            string requestStr = "";
            requestStr += "{";
            requestStr += "\"stageId\":\"" + stageId + "\"";
            requestStr += "}";

            LogHelper.WriteLog("查看评委会相关信息（评委会信息回显）的服务地址：" + requestUrl + requestStr);
            string retResult, requestError;

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl, requestStr, accessToken, out retResult, out requestError) == true)

            {
                try
                {
                    // The raw reply is logged before its status is checked.
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", retResult));
                    if (JsonResultPack.GetInstance(retResult).RetIsOk() == true)
                    {
                        // Data is deserialized whole into one jury-information object.
                        string retData = JsonResultPack.GetInstance(retResult).Data;

                        QueryJuryInformationByIdVo queryJuryInformationByIdVo =
                            JsonResolveTool.Deserialize<QueryJuryInformationByIdVo>(retData);

                        // The service message is copied to errorMessage on success too.
                        errorMessage = JsonResultPack.GetInstance(retResult).Msg;

                        return queryJuryInformationByIdVo;

                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(retResult).Msg;

                        LogHelper.WriteLog(errorMessage);

                        return null;
                    }
                }
                catch (Exception ex)
                {
                    // Parsing failure returns null without changing errorMessage.
                    LogHelper.WriteLog("异常", ex);

                    return null;

                }
            }
            else
            {
                // Transport failure returns null with the request error.
                errorMessage = requestError;
                return null;
            }
        }

        #endregion

        #region 8.查看抽取结果信息

        /// <summary>
        /// *接口分组：专家抽取模块（接口文档编号-12）
        /// 说明：查看抽取结果信息
        /// </summary>
        /// <param name="accessToken">访问令牌口令</param>
        /// <param name="stageId">二阶段id</param>
        /// <param name="pageNo">page=1;//当前页</param>
        /// <param name="pageSize">rows=15; //每页显示记录数</param>
        /// <param name="totalNumber">总记录数</param>
        /// <param name="errorMessage">返回错误原因</param>
        /// <returns></returns>
        public List<BidtIntensiveevalTenderIntensiveevalExpertEntityVo> QueryExtractResultListByJuryId(string accessToken, string stageId, int pageNo, int pageSize, out string totalNumber, ref string errorMessage)
        {
            // Extraction results come from the expert-extract-result controller of the
            // intensive-evaluation base.
            string requestUrl = SettingConfig.SystemConfigManager().GetIntensiveevaluationServiceUrl() + "/tenderIntensiveevalExpertExtractResult/queryExtractResultListByJuryId";

            // stageId is quoted and the paging values are not: stageId "S2", page 1, size 15 give
            // {"stageId":"S2","pageNo":1,"pageSize":15}.
            string requestStr = "";
            requestStr += "{";
            requestStr += "\"stageId\":\"" + stageId + "\",";
            requestStr += "\"pageNo\":" + pageNo.ToString() + ",";
            requestStr += "\"pageSize\":" + pageSize.ToString() + "";
            requestStr += "}";
            // The out total is cleared up front so it is assigned on every return path.
            totalNumber = string.Empty;

            LogHelper.WriteLog("查看查看抽取结果信息的服务地址：" + requestUrl + requestStr);
            string retResult, requestError;

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl, requestStr, accessToken, out retResult, out requestError) == true)

            {
                try
                {
                    // The raw reply is logged before the status check.
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", retResult));
                    if (JsonResultPack.GetInstance(retResult).RetIsOk() == true)
                    {
                        string retData = JsonResultPack.GetInstance(retResult).Data;

                        List<BidtIntensiveevalTenderIntensiveevalExpertEntityVo> BidtIntensiveevalTenderIntensiveevalExpertEntityVoList =
                           JsonResolveTool.Deserialize<List<BidtIntensiveevalTenderIntensiveevalExpertEntityVo>>(retData);

                        // errorMessage receives the service message on success as well.
                        errorMessage = JsonResultPack.GetInstance(retResult).Msg;
                        totalNumber = JsonResultPack.GetInstance(retResult).GetDataKeyValue("total");//总记录数
                        return BidtIntensiveevalTenderIntensiveevalExpertEntityVoList;

                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(retResult).Msg;

                        LogHelper.WriteLog(errorMessage);

                        return null;
                    }
                }
                catch (Exception ex)
                {
                    // An exception while reading returns null; totalNumber stays empty.
                    LogHelper.WriteLog("异常", ex);

                    return null;

                }
            }
            else
            {
                // Transport failure returns null with the request error.
                errorMessage = requestError;
                return null;
            }
        }
        #endregion

        #region 9.专家抽取文件下载
        /// <summary>
        /// *接口分组：专家抽取模块（接口文档编号-13）
        /// 说明：专家抽取文件下载
        /// </summary>
        /// <param name="accessToken">访问令牌口令</param>
        /// <param name="bizId">归属主体Id</param>    
        /// <param name="errorMessage">返回错误原因</param>
        /// <returns>文件地址</returns>
        public List<Attachments> GetFileDetail(string accessToken, string bizId, string fileType, ref string errorMessage)
        {
            // File details come from the attachment service base, a different configured address
            // from the evaluation services.
            string requestUrl = SettingConfig.SystemConfigManager().GetAttachmentUrl() + "/getFileDetail";

            //传参列表
            string requestStr = string.Empty;
            // Parameters are formatted as a query string that begins with "?". fileType "2" and
            // bizId "B1" give "?fileType=2&bizId=B1". Values are appended as given.
            requestStr = requestStr + "?fileType=" + fileType;
            requestStr = requestStr + "&bizId=" + bizId;

            // URL and query string are logged together, which here reads as one full address.
            LogHelper.WriteLog(requestUrl + requestStr);
            string retResult, requestError;

            // This overload takes an extra true argument. Throughout this file it is the one used
            // wherever the parameters are a "?" query string rather than a JSON body.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl, requestStr, accessToken, true, out retResult, out requestError) == true)

            {
                try
                {
                    // The raw reply is logged before its status is checked.
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", retResult));

                    if (JsonResultPack.GetInstance(retResult).RetIsOk() == true)
                    {
                        // Data is deserialized as a list of attachments. On success errorMessage
                        // is left exactly as the caller passed it.
                        var retData = JsonResultPack.GetInstance(retResult).Data;

                        List<Attachments> attachmentsList =
                           JsonResolveTool.Deserialize<List<Attachments>>(retData);

                        return attachmentsList;

                    }
                    else
                    {
                        // Rejection returns null with the service message, which is also logged.
                        errorMessage = JsonResultPack.GetInstance(retResult).Msg;

                        LogHelper.WriteLog(errorMessage);

                        return null;
                    }
                }
                catch (Exception ex)
                {
                    // Parsing failures return null and do not touch errorMessage.
                    LogHelper.WriteLog("异常", ex);

                    return null;

                }
            }
            else
            {
                // Transport failure returns null with the request error.
                errorMessage = requestError;
                return null;
            }
        }

        #endregion

        #endregion

        #region 【项目经理端接口文档】项目经理端专家调整模块接口统计文档-QC:080595

        #region 09.查询按批次分组统计方案列表
        /// <summary>
        /// *接口分组：1.1.9抽取结果查询模块（接口文档编号-9）
        /// 说明：项目经理端-查询按批次分组统计方案列表
        /// </summary>
        /// <param name="accessToken">访问令牌口令</param>
        /// <param name="groupId">抽取方案Id</param>
        /// <param name="stageId">二阶段Id</param>
        /// <param name="pageNo">当前页</param>
        /// <param name="pageSize">每页多少条</param>
        /// <param name="totalNumber">总记录数</param>
        /// <param name="errorMessage">返回错误原因</param>
        /// <returns></returns>
        public List<QueryPlanListByBatchNumberPagesVo> QueryPlanListByBatchNumberPages(string accessToken,
            string groupId, string stageId, int pageNo, int pageSize, out string totalNumber, ref string errorMessage)
        {
            // Grouping statistics come from their own controller under the intensive-evaluation
            // base.
            string requestUrl = SettingConfig.SystemConfigManager().GetIntensiveevaluationServiceUrl() + "/tenderIntensiveevalGroupingstatistics/queryPlanListByBatchNumberPages";

            // Both ids are quoted and the paging values are numbers. groupId "G1", stageId "S2",
            // page 1 and size 10 give {"groupId":"G1","stageId":"S2","pageNo":1,"pageSize":10}.
            string requestStr = string.Empty;
            requestStr += "{";
            requestStr += "\"groupId\":\"" + groupId + "\",";
            requestStr += "\"stageId\":\"" + stageId + "\",";
            requestStr += "\"pageNo\":" + pageNo.ToString() + ",";
            requestStr += "\"pageSize\":" + pageSize.ToString() + "";
            requestStr += "}";
            // Cleared first so the out total is empty on every failure path.
            totalNumber = string.Empty;

            LogHelper.WriteLog(requestUrl + requestStr);

            string retResult, requestError;

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl, requestStr, accessToken, out retResult, out requestError) == true)

            {
                try
                {
                    // The raw reply is logged before the status check.
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", retResult));

                    if (JsonResultPack.GetInstance(retResult).RetIsOk() == true)
                    {
                        // Rows are read from the records key of Data.
                        var retData = JsonResultPack.GetInstance(retResult).GetDataKeyValue("records");

                        List<QueryPlanListByBatchNumberPagesVo> queryPlanListByBatchNumberPagesVoList =
                           JsonResolveTool.Deserialize<List<QueryPlanListByBatchNumberPagesVo>>(retData);

                        // The total is taken as text from Data's total key. Unlike several methods
                        // above, success does not write errorMessage, so the caller's value stays
                        // unchanged.
                        totalNumber = JsonResultPack.GetInstance(retResult).GetDataKeyValue("total");

                        return queryPlanListByBatchNumberPagesVoList;

                    }
                    else
                    {
                        // Rejection returns null with the service message, which is also logged.
                        errorMessage = JsonResultPack.GetInstance(retResult).Msg;

                        LogHelper.WriteLog(errorMessage);

                        return null;
                    }
                }
                catch (Exception ex)
                {
                    // An exception while reading returns null; totalNumber stays empty and
                    // errorMessage unchanged.
                    LogHelper.WriteLog("异常", ex);

                    return null;

                }
            }
            else
            {
                // Transport failure returns null with the request error.
                errorMessage = requestError;
                return null;
            }
        }
        #endregion

        #region 20-1.查询抽取情况列表
        /// <summary>
        /// *接口分组：算法流程（接口文档编号-20-1）
        /// 说明：查询抽取情况列表
        /// </summary>
        /// <param name="accessToken">访问令牌口令</param>
        /// <param name="stageId">二阶段Id</param>
        /// <param name="pageNo">当前页</param>
        /// <param name="pageSize">每页显示记录数</param>
        /// <param name="totalNumber">总记录数</param>
        /// <param name="errorMessage">返回错误原因</param>
        /// <returns>抽取情况列表 </returns>
        public List<ExtractConditionEntityVo> QueryExtractConditionBybatchNumber(string accessToken, string stageId, int pageNo, int pageSize, out string totalNumber, ref string errorMessage)
        {
            // Extraction conditions are served by the extract-condition controller of the
            // intensive-evaluation base.
            string requestUrl = SettingConfig.SystemConfigManager().GetIntensiveevaluationServiceUrl() + "/tenderIntensiveevalExpertExtractCondition/queryExtractConditionBybatchNumber";

            // The body carries the stage and paging values only, e.g.
            // {"stageId":"S2","pageNo":1,"pageSize":20}.
            string requestStr = string.Empty;
            requestStr += "{";
            requestStr += "\"stageId\":\"" + stageId + "\",";
            requestStr += "\"pageNo\":" + pageNo.ToString() + ",";
            requestStr += "\"pageSize\":" + pageSize.ToString() + "";
            requestStr += "}";
            // The out total starts empty so every return leaves it assigned.
            totalNumber = string.Empty;

            LogHelper.WriteLog("查询抽取情况列表服务地址：" + requestUrl + requestStr);

            string retResult, requestError;

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl, requestStr, accessToken, out retResult, out requestError) == true)

            {
                try
                {
                    // The raw reply is logged before the status check.
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", retResult));

                    if (JsonResultPack.GetInstance(retResult).RetIsOk() == true)
                    {
                        // Rows come from the records key of Data.
                        string retData = JsonResultPack.GetInstance(retResult).GetDataKeyValue("records");

                        List<ExtractConditionEntityVo> ExtractConditionEntityVoList =
                            JsonResolveTool.Deserialize<List<ExtractConditionEntityVo>>(retData);

                        // The total is raw text; success leaves errorMessage untouched.
                        totalNumber = JsonResultPack.GetInstance(retResult).GetDataKeyValue("total");

                        return ExtractConditionEntityVoList;

                    }
                    else
                    {
                        // Rejection returns null with the service message, which is also logged.
                        errorMessage = JsonResultPack.GetInstance(retResult).Msg;

                        LogHelper.WriteLog(errorMessage);


                        return null;
                    }
                }
                catch (Exception ex)
                {
                    // An exception while reading returns null; totalNumber stays empty.
                    LogHelper.WriteLog("异常", ex);

                    return null;

                }
            }
            else
            {
                // Transport failure returns null with the request error.
                errorMessage = requestError;
                return null;
            }
        }
        #endregion



        #region 21-1. 查询屏蔽列表
        /// <summary>
        /// *接口分组：算法流程（接口文档编号-21-1）
        /// 说明：查询屏蔽列表
        /// </summary>
        /// <param name="accessToken">访问令牌口令</param>
        /// <param name="stageId">二阶段Id</param>
        /// <param name="pageNo">当前页</param>
        /// <param name="pageSize">每页显示记录数</param>
        /// <param name="totalNumber">总记录数</param>
        /// <param name="errorMessage">返回错误原因</param>
        /// <returns>屏蔽列表 </returns>
        public List<AvoidCompanEntityVo> QueryExtractCompanyListByJuryId(string accessToken, string stageId, int pageNo, int pageSize, out string totalNumber, ref string errorMessage)
        {
            // The avoided-company list is served by its own controller under the
            // intensive-evaluation base.
            string requestUrl = SettingConfig.SystemConfigManager().GetIntensiveevaluationServiceUrl() + "/tenderIntensiveevalExpertExtractAvoidCompan/queryExtractCompanyListByJuryId";

            // Same body shape as the condition query: quoted stageId followed by numeric paging
            // values.
            string requestStr = string.Empty;
            requestStr += "{";
            requestStr += "\"stageId\":\"" + stageId + "\",";
            requestStr += "\"pageNo\":" + pageNo.ToString() + ",";
            requestStr += "\"pageSize\":" + pageSize.ToString() + "";

            requestStr += "}";
            // Cleared first so the out total is always assigned.
            totalNumber = string.Empty;

            LogHelper.WriteLog("查询屏蔽列表服务地址：" + requestUrl + requestStr);
            string retResult, requestError;

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl, requestStr, accessToken, out retResult, out requestError) == true)

            {
                try
                {
                    // The raw reply is logged before the status check.
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", retResult));

                    if (JsonResultPack.GetInstance(retResult).RetIsOk() == true)
                    {
                        // Rows come from the records key of Data.
                        string retData = JsonResultPack.GetInstance(retResult).GetDataKeyValue("records");

                        List<AvoidCompanEntityVo> AvoidCompanEntityVoList =
                            JsonResolveTool.Deserialize<List<AvoidCompanEntityVo>>(retData);

                        // The total is raw text from Data; success does not write errorMessage.
                        totalNumber = JsonResultPack.GetInstance(retResult).GetDataKeyValue("total");

                        return AvoidCompanEntityVoList;

                    }
                    else
                    {
                        // Rejection returns null with the service message, which is also logged.
                        errorMessage = JsonResultPack.GetInstance(retResult).Msg;

                        LogHelper.WriteLog(errorMessage);


                        return null;
                    }
                }
                catch (Exception ex)
                {
                    // An exception while reading returns null; totalNumber stays empty.
                    LogHelper.WriteLog("异常", ex);

                    return null;

                }
            }
            else
            {
                // Transport failure returns null with the request error.
                errorMessage = requestError;
                return null;
            }
        }


        #endregion

        #region 22.查询系统配置信息
        /// <summary>
        /// *接口分组：算法流程（接口文档编号-22）
        /// 说明：查询系统配置信息
        /// </summary>
        /// <param name="accessToken">访问令牌口令</param>
        /// <param name="configType">系统配置类型:字典配置 SYSTEM_CONFIG_TYPE</param>
        /// <param name="errorMessage">返回错误原因</param>
        /// <returns>系统配置信息列表 </returns>
        public List<CommonToolsSystemConfigListVo> GetSystemConfigByConfigType(string accessToken, string configType, ref string errorMessage)
        {
            // Built on the general service base from GetServiceUrl, with the common-tools path
            // appended as shown.
            string requestUrl = SettingConfig.SystemConfigManager().GetServiceUrl() + "common-tools/systemConfig/getSystemConfigByConfigType";

            // A single query parameter: configType "X" gives "?configType=X".
            string requestStr = "?configType=" + configType;

            LogHelper.WriteLog("查询系统配置信息服务地址：" + requestUrl + requestStr);
            string retResult, requestError;

            // Query-string call, so the overload with the extra true argument is used.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl, requestStr, accessToken, true, out retResult, out requestError) == true)

            {
                try
                {
                    // No raw-reply logging here; the status is checked directly.
                    if (JsonResultPack.GetInstance(retResult).RetIsOk() == true)
                    {
                        // Data is deserialized as a list of configuration entries. On success
                        // errorMessage is not written.
                        var retData = JsonResultPack.GetInstance(retResult).Data;

                        List<CommonToolsSystemConfigListVo> commonToolsSystemConfigListVoList =
                           JsonResolveTool.Deserialize<List<CommonToolsSystemConfigListVo>>(retData);

                        return commonToolsSystemConfigListVoList;

                    }
                    else
                    {
                        // Rejection returns null with the service message, which is also logged.
                        errorMessage = JsonResultPack.GetInstance(retResult).Msg;

                        LogHelper.WriteLog(errorMessage);

                        return null;
                    }
                }
                catch (Exception ex)
                {
                    // An exception while reading returns null and leaves errorMessage unchanged.
                    LogHelper.WriteLog("异常", ex);

                    return null;

                }
            }
            else
            {
                // Transport failure returns null with the request error.
                errorMessage = requestError;
                return null;
            }

        }
        #endregion

        #endregion

        #region 【专家信息录入模块接口】-【接口服务编号】QC:080595 【任务单编号】TD-2017-12-0092

        #region 1.根据阶段id获取专家信息列表

        /// <summary>
        /// 接口分组：专家信息录入模块（接口文档编号-1.1.8）
        /// 说明：项目经理端-根据阶段id获取专家信息列表，专家指采购人自行邀请的评标专家人员
        /// </summary>
        /// <param name="accessToken">访问令牌口令</param>
        /// <param name="stageId">阶段Id </param>
        /// <param name="pageNo">当前第几页</param>
        /// <param name="pageSize">每页显示记录数</param>
        /// <param name="totalCount">总记录数</param>
        /// <param name="errorMessage">返回错误原因</param>
        /// <returns>专家信息列表 </returns>
        public List<QueryExpertListByStageIdVo> QueryExpertListByStageId(string accessToken, string stageId, int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            // Expert entry uses the general service base with the bidding-evaluation path, unlike
            // the representative and jury methods, which use the intensive-evaluation base.
            string requestUrl = SettingConfig.SystemConfigManager().GetServiceUrl() + "/bidding-evaluation/evaluation/tenderIntensiveevalExpert/queryExpertListByStageId";

            // Quoted stageId plus numeric paging values, e.g.
            // {"stageId":"S3","pageNo":2,"pageSize":15}.
            string requestStr = string.Empty;
            requestStr += "{";
            requestStr += "\"stageId\":\"" + stageId + "\",";
            requestStr += "\"pageNo\":" + pageNo.ToString() + ",";
            requestStr += "\"pageSize\":" + pageSize.ToString() + "";
            requestStr += "}";

            // The out total is cleared so every path leaves it assigned, empty on failure.
            totalCount = string.Empty;

            LogHelper.WriteLog("根据阶段id获取专家信息列表服务地址：" + requestUrl + requestStr);
            string retResult, requestError;

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl, requestStr, accessToken, out retResult, out requestError) == true)

            {
                try
                {
                    // The reply is checked without being logged first.
                    if (JsonResultPack.GetInstance(retResult).RetIsOk() == true)
                    {
                        // Rows come from the records key of Data.
                        string retData = JsonResultPack.GetInstance(retResult).GetDataKeyValue("records");

                        List<QueryExpertListByStageIdVo> queryExpertListByStageIdVoList = JsonResolveTool.Deserialize<List<QueryExpertListByStageIdVo>>(retData);

                        // The total is returned as text; success leaves errorMessage unchanged.
                        totalCount = JsonResultPack.GetInstance(retResult).GetDataKeyValue("total");
                        return queryExpertListByStageIdVoList;

                    }
                    else
                    {
                        // Rejection returns null with the service message, which is also logged.
                        errorMessage = JsonResultPack.GetInstance(retResult).Msg;

                        LogHelper.WriteLog(errorMessage);

                        return null;
                    }
                }
                catch (Exception ex)
                {
                    // An exception while reading returns null; totalCount stays empty.
                    LogHelper.WriteLog("异常", ex);

                    return null;

                }
            }
            else
            {
                // Transport failure returns null with the request error.
                errorMessage = requestError;
                return null;
            }
        }
        #endregion

        #region 2.获取专家信息
        /// <summary>
        /// 接口分组：专家信息录入模块（接口文档编号-1.1.19）
        /// 说明：项目经理端-获取专家信息
        /// </summary>
        /// <param name="accessToken">访问令牌口令</param>
        /// <param name="tenderId">招标项目Id</param>
        /// <param name="packId">二批公告标段标识，该参数可空</param>
        /// <param name="stageId">二阶段Id，该参数可空</param>
        /// <param name="errorMessage">返回错误原因</param>
        /// <returns>是否成功 </returns>
        public bool GetResultsOfExtractingExpert(string accessToken, string tenderId, string stageType, string packId, string stageId, ref string errorMessage)
        {
            // Same expert controller, operation that fetches expert extraction results.
            string requestUrl = SettingConfig.SystemConfigManager().GetServiceUrl() + "/bidding-evaluation/evaluation/tenderIntensiveevalExpert/getResultsOfExtractingExpert";

            // All four values are sent as quoted strings in the order stageId, tenderId, packId,
            // stageType. A null packId or stageId becomes "", e.g. "packId":"".
            string requestStr = string.Empty;
            requestStr += "{";
            requestStr += "\"stageId\":\"" + stageId + "\",";
            requestStr += "\"tenderId\":\"" + tenderId + "\",";
            requestStr += "\"packId\":\"" + packId + "\",";
            requestStr += "\"stageType\":\"" + stageType + "\"";
            requestStr += "}";

            LogHelper.WriteLog("专家录入模块-获取专家服务地址：" + requestUrl + requestStr);
            string retResult, requestError;

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl, requestStr, accessToken, out retResult, out requestError) == true)

            {
                try
                {
                    // Only the reply status is used. Any Data in the reply is ignored, and
                    // errorMessage is not written on success.
                    if (JsonResultPack.GetInstance(retResult).RetIsOk() == true)
                    {
                        return true;

                    }
                    else
                    {
                        // Rejection returns false with the service message, which is also logged.
                        errorMessage = JsonResultPack.GetInstance(retResult).Msg;

                        LogHelper.WriteLog(errorMessage);

                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // An exception while reading returns false and leaves errorMessage unchanged.
                    LogHelper.WriteLog("异常", ex);

                    return false;

                }
            }
            else
            {
                // Transport failure returns false with the request error.
                errorMessage = requestError;
                return false;
            }
        }
        #endregion

        #region 3.单条删除专家信息
        /// <summary>
        /// 接口分组：专家信息录入模块（接口文档编号-1.1.9）
        /// 说明：项目经理端-单条删除专家信息
        /// </summary>
        /// <param name="accessToken">访问令牌口令</param>
        /// <param name="expertPackId">专家标段ID</param>
        /// <param name="errorMessage">返回错误原因</param>
        /// <returns></returns>
        public bool DeleteExpertInfo(string accessToken, string expertPackId, ref string errorMessage)
        {
            // Expert controller, single delete operation.
            string requestUrl = SettingConfig.SystemConfigManager().GetServiceUrl() + "/bidding-evaluation/evaluation/tenderIntensiveevalExpert/deleteExpertInfo";

            // Unlike the representative delete above, the id goes in a "?" query string and the
            // token is passed separately, so the log line can show requestStr in full.
            string requestStr = "?expertPackId=" + expertPackId;


            LogHelper.WriteLog("单条删除专家信息服务地址：" + requestUrl + requestStr);
            string retResult, requestError;

            // Query-string call, so the overload with the extra true argument is used.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl, requestStr, accessToken, true, out retResult, out requestError) == true)

            {
                try
                {
                    // A delete has no data to read; the reply status alone decides the result.
                    if (JsonResultPack.GetInstance(retResult).RetIsOk() == true)
                    {
                        return true;
                    }
                    else
                    {
                        // Rejection returns false with the service message, which is also logged.
                        errorMessage = JsonResultPack.GetInstance(retResult).Msg;
                        LogHelper.WriteLog(errorMessage);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // An exception while reading returns false and leaves errorMessage unchanged.
                    LogHelper.WriteLog("单条删除专家信息异常", ex);
                    return false;
                }
            }
            else
            {
                // Transport failure returns false with the request error.
                errorMessage = requestError;
                return false;
            }
        }

        #endregion

        #region 4.保存专家信息
        /// <summary>
        /// 接口分组：专家信息录入模块（接口文档编号-1.1.80）
        /// 说明：项目经理端-保存专家信息
        /// </summary>
        /// <param name="accessToken">访问令牌口令</param>
        /// <param name="expertInfo">专家集合 </param>
        /// <param name="errorMessage">返回错误原因</param>
        /// <returns></returns>
        public bool SaveExpertInfo(string accessToken, QueryExpertListByStageIdVo expertInfo, ref string errorMessage)
        {
            // Expert controller, save operation.
            string requestUrl = SettingConfig.SystemConfigManager().GetServiceUrl() + "/bidding-evaluation/evaluation/tenderIntensiveevalExpert/saveExpertInfo";

            // The single expert object is serialized as the entire body, so its property names as
            // produced by JsonResolveTool are the keys the service receives.
            string requestStr = JsonResolveTool.Serialize(expertInfo);

            LogHelper.WriteLog("保存专家信息服务地址：" + requestUrl + requestStr);
            string retResult, requestError;

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl, requestStr, accessToken, out retResult, out requestError) == true)

            {
                try
                {
                    // Success is decided by the reply status alone, and nothing is read back.
                    if (JsonResultPack.GetInstance(retResult).RetIsOk() == true)
                    {
                        return true;
                    }
                    else
                    {
                        // Rejection returns false with the service message, which is also logged.
                        errorMessage = JsonResultPack.GetInstance(retResult).Msg;
                        LogHelper.WriteLog(errorMessage);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // An exception while reading returns false and leaves errorMessage unchanged.
                    LogHelper.WriteLog("保存专家信息异常", ex);
                    return false;
                }
            }
            else
            {
                // Transport failure returns false with the request error.
                errorMessage = requestError;
                return false;
            }
        }
        #endregion

        #region 5.根据阶段id修改专家状态

        /// <summary>
        /// 接口分组：专家信息录入模块（接口文档编号-1.1.81）
        /// 说明：项目经理端-根据阶段id修改专家状态
        /// </summary>
        /// <param name="accessToken">访问令牌口令</param>
        /// <param name="stageId">阶段Id </param>
        /// <param name="useStatus">专家状态(1:启用2:关闭) </param>
        /// <param name="errorMessage">返回错误原因</param>
        /// <returns></returns>
        public bool UpdateExpertUseStatus(string accessToken, string stageId, string useStatus, ref string errorMessage)
        {
            // Expert controller, operation that sets the use status for every expert under a
            // stage.
            string requestUrl = SettingConfig.SystemConfigManager().GetServiceUrl() + "/bidding-evaluation/evaluation/tenderIntensiveevalExpert/updateExpertUseStatus";

            // useStatus is sent quoted as given. stageId "S3" with status "2" gives
            // {"stageId":"S3","useStatus":"2"}, and the value is not checked against the
            // documented codes before sending.
            string requestStr = string.Empty;
            requestStr += "{";
            requestStr += "\"stageId\":\"" + stageId + "\",";
            requestStr += "\"useStatus\":\"" + useStatus + "\"";
            requestStr += "}";


            LogHelper.WriteLog("根据阶段id修改专家状态服务地址：" + requestUrl + requestStr);
            string retResult, requestError;

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl, requestStr, accessToken, out retResult, out requestError) == true)

            {
                try
                {
                    // Only the reply status matters; true carries no data.
                    if (JsonResultPack.GetInstance(retResult).RetIsOk() == true)
                    {
                        return true;
                    }
                    else
                    {
                        // Rejection returns false with the service message, which is also logged.
                        errorMessage = JsonResultPack.GetInstance(retResult).Msg;
                        LogHelper.WriteLog(errorMessage);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // An exception while reading returns false and leaves errorMessage unchanged.
                    LogHelper.WriteLog("修改专家状态异常", ex);
                    return false;
                }
            }
            else
            {
                // Transport failure returns false with the request error.
                errorMessage = requestError;
                return false;
            }
        }
        #endregion
        #endregion

        #region 【公共接口】【接口服务编号】QC:080595 【任务单编号】TD-2017-12-0092

        #region 项目经理-获取今日开标项目标段列表

        /// <summary>
        /// 接口分组：算法流程接口文档列表（接口文档编号-402）
        /// 说明：项目经理端-获取今日开标项目标段列表
        /// </summary>
        /// <param name="accessToken">访问令牌口令</param>
        /// <param name="tenderPackagePagesDto">结果集 </param>
        /// <param name="errorMessage">返回错误原因</param>
        /// <returns></returns>
        public List<ListOpeningTenderPackagePagesVo> listOpeningTenderPackagePages(string accessToken, ListOpeningTenderPackagePagesDto tenderPackagePagesDto, out string totalCount, ref string errorMessage)
        {
            // Served by the bid service path on the general base, not by the opening-result base.
            string requestUrl = SettingConfig.SystemConfigManager().GetServiceUrl() + "/bidding-bid/bid/tenderBid/listOpeningTenderPackagePages";

            // The filter DTO is serialized whole as the body, so paging and filter values come
            // from its properties rather than separate arguments.
            string requestStr = JsonResolveTool.Serialize(tenderPackagePagesDto);

            // totalCount starts empty so every return path leaves it assigned.
            totalCount = string.Empty;

            LogHelper.WriteLog("项目经理-获取今日开标项目标段列表服务地址：" + requestUrl + requestStr);
            string retResult, requestError;

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl, requestStr, accessToken, out retResult, out requestError) == true)

            {
                try
                {
                    // The reply is checked without being logged first.
                    if (JsonResultPack.GetInstance(retResult).RetIsOk() == true)
                    {
                        // Rows come from the records key of Data.
                        string retData = JsonResultPack.GetInstance(retResult).GetDataKeyValue("records");

                        List<ListOpeningTenderPackagePagesVo> listOpeningTenderPackagePagesVo = JsonResolveTool.Deserialize<List<ListOpeningTenderPackagePagesVo>>(retData);

                        // The total is text from Data's total key; success does not write
                        // errorMessage.
                        totalCount = JsonResultPack.GetInstance(retResult).GetDataKeyValue("total");

                        return listOpeningTenderPackagePagesVo;

                    }
                    else
                    {
                        // Rejection returns null with the service message, which is also logged.
                        errorMessage = JsonResultPack.GetInstance(retResult).Msg;
                        LogHelper.WriteLog(errorMessage);
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    // An exception while reading returns null; totalCount stays empty.
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            else
            {
                // Transport failure returns null with the request error.
                errorMessage = requestError;
                return null;
            }
        }
        #endregion

        #endregion

        #region 【开标大厅任务管理接口】-【接口服务编号】QC:080595 【任务单编号】TD-2017-11-0047

        #region 2.项目经理-根据阶段id集合和开标类型获取有效投标人家次和不满足三家有效投标人标段数

        /// <summary>
        /// 说明：项目经理-根据阶段id集合和开标类型获取有效投标人家次和不满足三家有效投标人标段数
        /// </summary>
        /// <param name="accessToken">访问令牌口令</param>
        /// <param name="bidDocumentDecryptionMethod">投标文件解密方式（0:全部投标人(网上递交投标文件投标人和网下送达书面投标文件投标人)解密 1:网上递交投标文件投标人解密  2:网下送达书面投标文件投标人解密）</param>
        /// <param name="openBidStartTime">开标开始时间(格式yyyy-MM-dd HH:mm:ss)</param>
        /// <param name="openStageType">开标类型(0:不限 1:第一步分标段开标  2:一阶段开标  3:一阶段确认价格开标  4:二阶段开标  5:二阶段确认价格开标)</param>
        /// <param name="stageIds">阶段id集合（多个阶段Id用英文逗号拼接  例子：001,002）</param>
        /// <param name="validBidderNumber">有效投标人家次（整个项目下符合该条件有效投标人家次数）</param>
        /// <param name="discontentThreeBidderPackageNumber">不满足三家有效投标人标段数（如果是开标类型是：4.二阶段开标_1.解密通过的投标人的限制，就查询二阶段解密通过的投标人个数；如果为0，则代表全部标段满足《三家投标人》要求；如果大于0，则代表有标段不满足有效投标人<三家>）</param>
        /// <param name="errorMessage">返回错误原因</param>
        public bool GetValidBidderSumNumberByStageIds(string accessToken, string bidDocumentDecryptionMethod, string openBidStartTime, string openStageType, string stageIds, out int validBidderNumber, out int discontentThreeBidderPackageNumber, ref string errorMessage)
        {
            // Bid service path on the general base, with the operation that counts valid bidders
            // across several stages.
            string requestUrl = SettingConfig.SystemConfigManager().GetServiceUrl() + "/bidding-bid/bid/tenderBid/getValidBidderSumNumberByStageIds";

            // All four values are quoted strings, and stageIds is passed as one comma-joined
            // string, not a JSON array. Method "1", time "2018-01-02 09:00:00", type "2" and ids
            // "001,002" give {"bidDocumentDecryptionMethod":"1","openBidStartTime":"2018-01-02
            // 09:00:00","stageIds":"001,002","openStageType":"2"}.
            string requestStr = string.Empty;
            requestStr += "{";
            requestStr += "\"bidDocumentDecryptionMethod\":\"" + bidDocumentDecryptionMethod + "\",";
            requestStr += "\"openBidStartTime\":\"" + openBidStartTime + "\",";
            requestStr += "\"stageIds\":\"" + stageIds + "\",";
            requestStr += "\"openStageType\":\"" + openStageType + "\"";
            requestStr += "}";

            // Both counts start at 0 and stay 0 on every failure path. Because 0 is also a
            // meaningful reply value, callers must check the bool result before trusting either
            // count.
            validBidderNumber = 0;

            discontentThreeBidderPackageNumber = 0;

            LogHelper.WriteLog("项目经理-根据阶段id集合和开标类型获取有效投标人家次和不满足三家有效投标人标段数的服务地址：" + requestUrl + requestStr);
            string retResult, requestError;

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl, requestStr, accessToken, out retResult, out requestError) == true)

            {
                try
                {
                    // The reply is checked without being logged first.
                    if (JsonResultPack.GetInstance(retResult).RetIsOk() == true)
                    {
                        string retData = JsonResultPack.GetInstance(retResult).Data;

                        // Data is read into one object whose two properties are copied into the
                        // out parameters. If the deserializer yields null, the property access
                        // throws inside the try, and the catch returns false with both counts
                        // still 0.
                        GetValidBidderSumNumberByStageIdsVo getValidBidderSumNumberVO = JsonResolveTool.Deserialize<GetValidBidderSumNumberByStageIdsVo>(retData);

                        validBidderNumber = getValidBidderSumNumberVO.ValidBidderNumber;

                        discontentThreeBidderPackageNumber = getValidBidderSumNumberVO.DiscontentThreeBidderPackageNumber;

                        return true;

                    }
                    else
                    {
                        // Rejection returns false with the service message, which is also logged;
                        // both counts stay 0.
                        errorMessage = JsonResultPack.GetInstance(retResult).Msg;

                        LogHelper.WriteLog(errorMessage);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions, including the null case above, are logged with a method-specific
                    // message and return false.
                    LogHelper.WriteLog("项目经理-根据阶段id集合和开标类型获取有效投标人家次和不满足三家有效投标人标段数异常", ex);
                    return false;
                }
            }
            else
            {
                // Transport failure returns false with the request error; both counts stay 0.
                errorMessage = requestError;
                return false;
            }
        }
        #endregion

        #region 8.获取服务器时间

        /// <summary>
        /// 接口名称：获取服务器时间
        /// </summary>
        /// <returns></returns>
        public bool GetServerTime(string accessToken, out string serverTime, ref string errorMessage)
        {
            // The time comes from the base-tools service address.
            string requestUrl = SettingConfig.SystemConfigManager().GetBaseToolsServiceUrl() + "/getTime";

            // The body is empty, but the token overload is still used, so the call carries the
            // caller's token.
            string requestStr = string.Empty;

            // serverTime starts empty so every failure path returns with an empty string.
            serverTime = string.Empty;

            LogHelper.WriteLog("获取服务器时间服务地址：" + requestUrl + requestStr);
            string retResult, requestError;

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl, requestStr, accessToken, out retResult, out requestError) == true)

            {
                try
                {
                    // The reply is checked without being logged first.
                    if (JsonResultPack.GetInstance(retResult).RetIsOk() == true)
                    {
                        // The time is returned as the raw text of Data's time key. No date parsing
                        // happens here, so its format is whatever the service sends.
                        serverTime = JsonResultPack.GetInstance(retResult).GetDataKeyValue("time");
                        return true;
                    }
                    else
                    {
                        // Rejection returns false with the service message, which is also logged.
                        errorMessage = JsonResultPack.GetInstance(retResult).Msg;
                        LogHelper.WriteLog(errorMessage);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // An exception while reading returns false; serverTime stays empty.
                    LogHelper.WriteLog("获取服务器时间异常", ex);
                    return false;
                }
            }
            else
            {
                // Transport failure returns false with the request error; serverTime stays empty.
                errorMessage = requestError;
                return false;
            }
        }

        #endregion

        #region 9.项目经理-获取开标大厅未开启的并且满足三家投标人标段集合
        /// <summary>
        /// 说明：项目经理-获取开标大厅未开启的并且满足三家投标人标段集合
        /// </summary>
        /// <param name="accessToken">访问令牌口令</param>
        /// <param name="bidDocumentDecryptionMethod">投标文件解密方式（0:全部投标人(网上递交投标文件投标人和网下送达书面投标文件投标人)解密 1:网上递交投标文件投标人解密  2:网下送达书面投标文件投标人解密）</param>
        /// <param name="openBidStartTime">开标开始时间(格式yyyy-MM-dd HH:mm:ss)</param>
        /// <param name="openStageType">开标类型(0:不限 1:第一步分标段开标  2:一阶段开标  3:一阶段确认价格开标  4:二阶段开标  5:二阶段确认价格开标)</param>
        /// <param name="stageIds">阶段id集合（多个阶段Id用英文逗号拼接  例子：001,002）</param>
        /// <param name="errorMessage">返回错误原因</param>
        public GetNotOpeningAndSatisfyThreeBidderStageIdsVo GetNotOpeningAndSatisfyThreeBidderStageIds(string accessToken, string bidDocumentDecryptionMethod, string openBidStartTime, string openStageType, string stageIds, ref string errorMessage)
        {
            // Opening-result path on the general base, not the opening-result base address used by
            // the first methods in the file.
            string requestUrl = SettingConfig.SystemConfigManager().GetServiceUrl() + "/bidding-open/open/tenderOpeningResult/getNotOpeningAndSatisfyThreeBidderStageIds";

            // Same four quoted keys as the valid-bidder count query, with stageIds again a single
            // comma-joined string.
            string requestStr = string.Empty;
            requestStr += "{";
            requestStr += "\"bidDocumentDecryptionMethod\":\"" + bidDocumentDecryptionMethod + "\",";
            requestStr += "\"openBidStartTime\":\"" + openBidStartTime + "\",";
            requestStr += "\"stageIds\":\"" + stageIds + "\",";
            requestStr += "\"openStageType\":\"" + openStageType + "\"";
            requestStr += "}";

            LogHelper.WriteLog("项目经理-获取开标大厅未开启的并且满足三家投标人标段集合服务地址：" + requestUrl + requestStr);
            string retResult, requestError;

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl, requestStr, accessToken, out retResult, out requestError) == true)

            {
                try
                {
                    // The reply is checked without being logged first.
                    if (JsonResultPack.GetInstance(retResult).RetIsOk() == true)
                    {
                        // Data is deserialized into one result object and returned as is. A null
                        // from the deserializer passes straight through as a null return with
                        // errorMessage unchanged.
                        string retData = JsonResultPack.GetInstance(retResult).Data;

                        GetNotOpeningAndSatisfyThreeBidderStageIdsVo getNotOpeningAndSatisfyThreeBidderStageIdsVO = JsonResolveTool.Deserialize<GetNotOpeningAndSatisfyThreeBidderStageIdsVo>(retData);

                        return getNotOpeningAndSatisfyThreeBidderStageIdsVO;

                    }
                    else
                    {
                        // Rejection returns null with the service message, which is also logged.
                        errorMessage = JsonResultPack.GetInstance(retResult).Msg;

                        LogHelper.WriteLog(errorMessage);
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    // An exception while reading returns null and leaves errorMessage unchanged.
                    LogHelper.WriteLog("获取开标大厅未开启的并且满足三家投标人标段集合异常", ex);
                    return null;
                }
            }
            else
            {
                // Transport failure returns null with the request error.
                errorMessage = requestError;
                return null;
            }

        }

        #endregion

        #region 10.项目经理-获取开启的标段分标段列表集合

        /// <summary>
        /// 说明：项目经理-开启的标段集合
        /// </summary>
        /// <returns>开启的标段分标段列表集合</returns>
        public List<ListStartOpeningTenderPackagePagesVo> ListStartOpeningTenderPackagePages(string accessToken, string isStartOpeningDecryptStatus, string bidDocumentDecryptionMethod, string openBidStartTime, string openStageType, string stageIds, ref string errorMessage)
        {
            // Same opening-result path on the general base, operation that lists started packages.
            string requestUrl = SettingConfig.SystemConfigManager().GetServiceUrl() + "/bidding-open/open/tenderOpeningResult/listStartOpeningTenderPackagePages";

            // isStartOpeningDecryptStatus is added in front of the four keys used by the two
            // previous methods, and every value is quoted.
            string requestStr = string.Empty;
            requestStr += "{";
            requestStr += "\"isStartOpeningDecryptStatus\":\"" + isStartOpeningDecryptStatus + "\",";
            requestStr += "\"bidDocumentDecryptionMethod\":\"" + bidDocumentDecryptionMethod + "\",";
            requestStr += "\"openBidStartTime\":\"" + openBidStartTime + "\",";
            requestStr += "\"stageIds\":\"" + stageIds + "\",";
            requestStr += "\"openStageType\":\"" + openStageType + "\"";
            requestStr += "}";

            LogHelper.WriteLog("项目经理-获取开标大厅未开启的并且满足三家投标人标段集合服务地址：" + requestUrl + requestStr);
            string retResult, requestError;

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl, requestStr, accessToken, out retResult, out requestError) == true)

            {
                try
                {
                    if (JsonResultPack.GetInstance(retResult).RetIsOk() == true)
                    {
                        string retData = JsonResultPack.GetInstance(retResult).Data;

                        ListStartOpeningTenderPackagePagesVo listStartOpeningTenderPackagePagesVo = JsonResolveTool.Deserialize<ListStartOpeningTenderPackagePagesVo>(retData);

                        return null;
                    }
                    else
                    {
                        // Rejection returns null with the service message, which is also logged.
                        errorMessage = JsonResultPack.GetInstance(retResult).Msg;

                        LogHelper.WriteLog(errorMessage);

                        return null;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("获取开标大厅未开启的并且满足三家投标人标段集合异常", ex);
                    return null;
                }
            }
            else
            {
                // Transport failure returns null with the request error.
                errorMessage = requestError;
                return null;
            }
        }
        #endregion

        #endregion

        #region 【错误日志查询】【接口服务编号】QC:140826 【任务单编号】TD-2017-11-0433

        #region 4.获取供应商评标结果主键的集合

        /// <summary>
        /// 接口分组：算法流程接口文档-04
        /// 说明：获取供应商评标结果主键的集合
        /// </summary>
        /// <param name="accessToken">访问令牌口令</param>
        /// <param name="stageId">阶段Id </param>
        /// <param name="errorMessage">返回错误原因</param>
        /// <returns>供应商评标结果主键的集合 </returns>
        public List<string> GetEvaluationFiles(string accessToken, string stageId, ref string errorMessage)
        {
            // Evaluation files come from the evaluation service base address.
            string requestUrl = SettingConfig.SystemConfigManager().GetEvaluationServiceUrl() + "/getEvaluationFiles";

            // A single query parameter: stageId "S4" gives "?stageId=S4".
            string requestStr = "?stageId=" + stageId;

            LogHelper.WriteLog("获取供应商评标结果主键的集合的服务地址：" + requestUrl + requestStr);
            string retResult, requestError;

            // Query-string call, so the overload with the extra true argument is used.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl, requestStr, accessToken, true, out retResult, out requestError) == true)

            {
                try
                {
                    // The raw reply is logged before its status is checked.
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", retResult));

                    if (JsonResultPack.GetInstance(retResult).RetIsOk() == true)
                    {
                        // Data must be an array of plain strings; it is deserialized into a list
                        // of keys with no model type in between.
                        var retData = JsonResultPack.GetInstance(retResult).Data;

                        List<string> listEvaluationFiles = JsonResolveTool.Deserialize<List<string>>(retData);

                        // The service message is copied to errorMessage on success too.
                        errorMessage = JsonResultPack.GetInstance(retResult).Msg;

                        return listEvaluationFiles;

                    }
                    else
                    {
                        // Rejection returns null with the service message, which is also logged.
                        errorMessage = JsonResultPack.GetInstance(retResult).Msg;

                        LogHelper.WriteLog(errorMessage);

                        return null;
                    }
                }
                catch (Exception ex)
                {
                    // An exception while reading returns null and leaves errorMessage unchanged.
                    LogHelper.WriteLog("异常", ex);

                    return null;

                }
            }
            else
            {
                // Transport failure returns null with the request error.
                errorMessage = requestError;
                return null;
            }
        }
        #endregion

        #endregion
    }
}
