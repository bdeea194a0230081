/*
 * Calls remote HTTP services for site-exploration records, construction projects, tender-project
 * users and workflow task lists, and returns typed results to callers of ProjectManageService.
 * Each method reads a base URL from SettingConfig.SystemConfigManager() and builds its request as
 * a JSON body, a path segment or a query string. The JSON body is either assembled by hand or
 * serialized from a DTO. The request is sent through one of the HttpWebRequestUtils.RequestString
 * overloads, and a successful response is wrapped by JsonResultPack. RetIsOk then decides between
 * deserializing Data (or the "records" and "total" keys inside Data for paged lists) and copying
 * Msg into errorMessage. None of these methods read or write fields of the class, so they can be
 * called in any order and independently of each other.
 */
using System;
using System.Collections.Generic;
using WELRITEC.BaseLibrary;
using WELRITEC.JsonHelper;
using WELRITEC.HttpWebRequestUtils;
using Newtonsoft.Json;
using Comm.Library;
using WELRITEC.ProjectManageService.Model;

namespace WELRITEC.ProjectManageService
{
    public partial class ProjectManageService:IProjectManageService
    {

        /// <summary>
        ///  获取投标人踏勘信息
        /// </summary>
        /// <param name="noticeId">踏勘公告id</param>
        /// <param name="stageIds">项目阶段ids</param>
        /// <param name="errorMessage"></param>
        /// <returns>List<SupplierExplorationInfo></returns>
        /// <param name="accessToken">访问令牌</param>
        public List<SupplierExplorationInfo> GetSupplierExplorationInfo(string accessToken, String noticeId, string stageIds, ref string errorMessage)
        {

            // The endpoint is the configured exploration service base plus a fixed path. The
            // request body is a JSON object assembled by string concatenation rather than by
            // JsonResolveTool.
            string Bstr_Url = SettingConfig.SystemConfigManager().GetExplorationServiceUrl() + "/getSupplierExplorationInfo";
            string s_Values = string.Empty;
            // Both keys are always written. For stageIds "s1" and noticeId "n1" the body becomes
            // {"stageIds":"s1","noticeId":"n1"}. A null argument concatenates as an empty string,
            // so it is sent as "".
            s_Values += "{";
            s_Values += "\"stageIds\":\"" + stageIds + "\",";
            s_Values += "\"noticeId\":\"" + noticeId + "\"";
            s_Values += "}";

            // The log entry joins the URL and the JSON body with no separator between them.
            LogHelper.WriteLog("获取投标人踏勘信息服务地址：" + Bstr_Url + s_Values);

            string retString;
            string errstr;
            // This overload takes the token as its own argument. A true return is treated as
            // having response text in retString, and a false return as a failure described by
            // errstr.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(Bstr_Url, s_Values, accessToken, out retString, out errstr))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("获取投标人踏勘信息服务接口返回结果：{0}", retString));
                    // RetIsOk on the wrapped response decides between the data path and the
                    // server-error path. Anything thrown while wrapping or deserializing falls to
                    // the catch below.
                    if (JsonResultPack.GetInstance(retString).RetIsOk())
                    {
                        // Msg is copied before deserialization. If Deserialize then throws, the
                        // caller gets null but errorMessage already holds the server's message.
                        errorMessage = JsonResultPack.GetInstance(retString).Msg;
                        string jsonList = JsonResultPack.GetInstance(retString).Data;
                        // Data is treated as a JSON array of SupplierExplorationInfo, and the
                        // resulting list is returned unchanged to the caller.
                        List<SupplierExplorationInfo> dropLst = JsonResolveTool.Deserialize < List<SupplierExplorationInfo>>(jsonList);
                        return dropLst;
                    }

                    // The server answered but reported failure. Its message reaches the caller and
                    // the log, and the method returns null.
                    errorMessage = JsonResultPack.GetInstance(retString).Msg;
                    LogHelper.WriteLog(errorMessage);
                    return null;

                }
                catch (Exception e)
                {
                    // The exception is only logged; errorMessage is not assigned here. Because it
                    // is a ref parameter, the caller keeps whatever value it held before, or the
                    // Msg set just before a failing deserialize.
                    LogHelper.WriteLog("异常", e);
                    return null;
                }
            }

            // The transport itself failed, so the caller receives the error text from
            // RequestString instead of a server message.
            errorMessage = errstr;
            return null;

        }


        /// <summary>
        /// 保存中标候选人S
        /// </summary>
        /// <param name="saveExplorationDto">保存投标人数据</param>
        /// <param name="errorMessage"></param>
        /// <returns>返回踏勘的id</returns>
        /// <param name="accessToken">访问令牌</param>
        public String SaveWinningBidder(string accessToken, SaveExplorationDto saveExplorationDto, ref string errorMessage)
        {
           

            // Posts to the exploration service's saveWinningBidder endpoint. On success the
            // returned string is the Data field of the response, which the doc comment describes
            // as the exploration id.
            string Bstr_Url = SettingConfig.SystemConfigManager().GetExplorationServiceUrl() + "/saveWinningBidder";
            // The DTO is serialized whole by JsonResolveTool, so its property names decide the
            // JSON keys the service receives.
            string s_Values = JsonResolveTool.Serialize(saveExplorationDto);

            LogHelper.WriteLog("存储踏勘服务地址：" + Bstr_Url + s_Values);

            string retString;
            string errstr;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(Bstr_Url, s_Values,accessToken, out retString, out errstr))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("存储踏勘服务接口返回结果：{0}", retString));
                    if (JsonResultPack.GetInstance(retString).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(retString).Msg;
                        // Data is returned as a raw string with no deserialization, so the caller
                        // parses it if needed.
                        return JsonResultPack.GetInstance(retString).Data;
                       
                    }

                    errorMessage = JsonResultPack.GetInstance(retString).Msg;
                    LogHelper.WriteLog(errorMessage);
                    // On a server-reported failure the method returns null, the same value as a
                    // transport failure or an exception. Callers must read errorMessage to tell
                    // these cases apart.
                    return null;

                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("异常", e);
                    return null;
                }
            }

            errorMessage = errstr;
            return null;
        }


        /// <summary>
        ///  根据踏勘id获取踏勘记录数据
        /// </summary>
        /// <param name="noticeId">踏勘id</param>
        /// <param name="errorMessage"></param>
        /// <returns>返回踏勘数据</returns>
        /// <param name="accessToken">访问令牌</param>
        public BidtExplorationTenderExplorationNoticeVo GetTenderExplorationById(string accessToken,string noticeId, ref string errorMessage)
        {

            // The notice id travels in the URL path rather than in a body. For noticeId "42" the
            // request goes to .../getTenderExplorationById/42.
            string Bstr_Url = SettingConfig.SystemConfigManager().GetExplorationServiceUrl() + "/getTenderExplorationById/" + noticeId;
            // The body is empty because all input is in the path.
            string s_Values = string.Empty;

            LogHelper.WriteLog("根据踏勘id获取踏勘记录数据服务地址：" + Bstr_Url );

            string retString;
            string errstr;
            // This overload carries an extra true argument, which the other exploration calls do
            // not pass. DeleteTenderProjectUser below uses the same form.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(Bstr_Url, s_Values, accessToken,true,out retString, out errstr))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("根据踏勘id获取踏勘记录数据接口返回结果：{0}", retString));
                    if (JsonResultPack.GetInstance(retString).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(retString).Msg;
                        string jsonList = JsonResultPack.GetInstance(retString).Data;
                        // Data is deserialized as a single notice object, not a list, so the
                        // caller receives one BidtExplorationTenderExplorationNoticeVo or null.
                        BidtExplorationTenderExplorationNoticeVo explorationTenderExploration = JsonResolveTool.Deserialize < BidtExplorationTenderExplorationNoticeVo > (jsonList);
                        return explorationTenderExploration;
                    }

                    errorMessage = JsonResultPack.GetInstance(retString).Msg;
                    LogHelper.WriteLog(errorMessage);
                    return null;

                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("异常", e);
                    return null;
                }
            }

            errorMessage = errstr;
            return null;

        }


        /// <summary>
        /// 保存踏勘起始时间和内容
        /// </summary>
        /// <param name="saveExplorationInfoDto">保存踏勘起始时间和内容对象</param>
        /// <param name="errorMessage"></param>
        /// <returns>true:保存成功,false:保存失败</returns>
        /// <param name="accessToken">访问令牌</param>
        public bool SaveExplorationInfo(string accessToken, SaveExplorationInfoDto saveExplorationInfoDto, ref string errorMessage)
        {


            // Saves exploration start time and content. Unlike its neighbours, this method logs
            // only the URL, not the serialized body.
            string Bstr_Url = SettingConfig.SystemConfigManager().GetExplorationServiceUrl() + "/saveExplorationInfo";
            string s_Values = JsonResolveTool.Serialize(saveExplorationInfoDto);

            LogHelper.WriteLog("保存踏勘起始时间和内容服务地址：" + Bstr_Url);

            string retString;
            string errstr;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(Bstr_Url, s_Values, accessToken, out retString, out errstr))
            {
                try
                {

                    // The response is not written to the log on either branch. Only the failure
                    // message is logged.
                    if (JsonResultPack.GetInstance(retString).RetIsOk())
                    {
                       
                        // On success errorMessage is left as the caller passed it. The true return
                        // is the only signal of success.
                        return true;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(retString).Msg;
                        // The log line prefixes the server message so this failure can be told
                        // apart from the generic exception entries.
                        LogHelper.WriteLog("保存踏勘起始时间和内容异常" + errorMessage);
                        return false;
                    }

                }
                catch (Exception e)
                {
                    // Exceptions return false without touching errorMessage, so a caller may see
                    // false with an unchanged or empty message.
                    LogHelper.WriteLog("保存踏勘起始时间和内容异常", e);
                    return false;
                }
            }

            errorMessage = errstr;
            return false;

        }


        /**
            * 获取建设项目分页列表
            * @param accessToken 访问令牌
            * @param approvalNo 项目批准文号
            * @param projectNo 项目编号
            * @param projectName 项目名称
            * @param createUser 创建人id
            * @param auditStatus 审核状态【TBC_BUILDING_PROJECT_AUDIT_STATUS】
            * @param useStatus 启用状态【TBC_BUILDING_PROJECT_USE_STATUS】
            * @returns 建设项目分页列表
            */
        /// <summary>
        /// 获取建设项目分页列表
        /// </summary>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="approvalNo">项目批准文号</param>
        /// <param name="projectNo">项目编号</param>
        /// <param name="projectName">项目名称</param>
        /// <param name="createUser">创建人id</param>
        /// <param name="auditStatus">审核状态【TBC_BUILDING_PROJECT_AUDIT_STATUS】</param>
        /// <param name="useStatus">启用状态【TBC_BUILDING_PROJECT_USE_STATUS】</param>
        /// <param name="pageNo">显示页码</param>
        /// <param name="pageSize">每页显示条数</param>
        /// <param name="errorMessage"></param>
        /// <returns>List<ConstructionProjectMain></returns>
        public List<ConstructionProjectMain> GetBuildingProjectPages(string accessToken, string approvalNo, string projectNo, string projectName, string createUser, string auditStatus, string useStatus, int pageNo, int pageSize,out string totalCount, ref string errorMessage)
        {
            // Paged query against the construction project service. The filters and paging values
            // go in a JSON body, and the total row count comes back through the out parameter.
            string Bstr_Url = SettingConfig.SystemConfigManager().GetConstructionProjectServiceUrl() + "/getBuildingProjectPages";

            string s_Values = string.Empty;

            // Each optional filter is written only when it is non-empty, and each ends with a
            // comma. The always-present pageNo and pageSize keys then close the object, so the
            // JSON stays valid whichever filters are omitted.
            s_Values += "{";
            if (!String.IsNullOrEmpty(approvalNo))
                s_Values += "\"approvalNo\":\"" + approvalNo + "\",";
            if(!String.IsNullOrEmpty(projectNo))
                s_Values += "\"projectNo\":\"" + projectNo + "\",";
            if (!String.IsNullOrEmpty(projectName))
                s_Values += "\"projectName\":\"" + projectName + "\",";
            if (!String.IsNullOrEmpty(createUser))
                s_Values += "\"createUser\":\"" + createUser + "\",";
            if (!String.IsNullOrEmpty(auditStatus))
                s_Values += "\"auditStatus\":\"" + auditStatus + "\",";
            if (!String.IsNullOrEmpty(useStatus))
                s_Values += "\"useStatus\":\"" + useStatus + "\",";
            // The page fields are written as unquoted numbers. With approvalNo "A1", every other
            // filter empty, pageNo 1 and pageSize 10, the body is
            // {"approvalNo":"A1","pageNo":1,"pageSize":10}.
            s_Values += "\"pageNo\":" + pageNo.ToString() + ",";
            s_Values += "\"pageSize\":" + pageSize.ToString();
            s_Values += "}";


            LogHelper.WriteLog("查询踏勘列表服务地址：" + Bstr_Url + s_Values);
            // The out parameter must be assigned before any return. Setting it to empty here means
            // every failure path reports an empty total.
            totalCount = string.Empty;
            string retString;
            string errstr;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(Bstr_Url, s_Values, accessToken, out retString, out errstr))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("查询踏勘列表服务接口返回结果：{0}", retString));
                    if (JsonResultPack.GetInstance(retString).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(retString).Msg;
                        // A paged response nests its rows under "records" and the row count under
                        // "total" inside Data, so GetDataKeyValue reads each one separately.
                        string jsonList = JsonResultPack.GetInstance(retString).GetDataKeyValue("records");

                        List<ConstructionProjectMain> constProjectMain = JsonResolveTool.Deserialize<List<ConstructionProjectMain>>(jsonList);
                        // The total is passed back as the raw string from the response and is not
                        // parsed into a number here.
                        totalCount = JsonResultPack.GetInstance(retString).GetDataKeyValue("total");
                        return constProjectMain;
                    }

                    errorMessage = JsonResultPack.GetInstance(retString).Msg;
                    LogHelper.WriteLog(errorMessage);
                    return null;
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("异常", e);
                    return null;
                }
            }

            errorMessage = errstr;
            return null;

        } 

        /// <summary>
        /// 初始化建设项目多级码表类型
        /// </summary>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="gropCode">项目类型码</param>
        /// <param name="errorMessage"></param>
        /// <returns>行业分类集</returns>
        public ProjectClassificationIndustry InitMultiStageTypeGroup(string accessToken,string gropCode, ref string errorMessage)
        {

            // The path is appended directly to the base-tools URL without a leading slash, unlike
            // the construction and exploration endpoints in this file.
            string Bstr_Url = SettingConfig.SystemConfigManager().GetBaseToolsServiceUrl() + "TypeGroup/typegroup/initMultiStageTypeGroup";

            // This endpoint uses the four-argument RequestString overload. The token goes into the
            // request value as an "&accessToken=" pair instead of a separate argument.
            string s_Values = "&accessToken=" + accessToken;

            // The group code becomes a query parameter. For gropCode "X" the URL ends with
            // initMultiStageTypeGroup?groupCode=X.
            Bstr_Url += "?groupCode=" + gropCode;
            LogHelper.WriteLog(Bstr_Url);
            string retString;
            string errstr;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(Bstr_Url, s_Values, out retString, out errstr))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", retString));
                    if (JsonResultPack.GetInstance(retString).RetIsOk())
                    {
                       
                        string jsonList = JsonResultPack.GetInstance(retString).Data;
                        // Data holds a single ProjectClassificationIndustry object. Msg is copied
                        // only after deserialization succeeds, so a deserialize exception leaves
                        // errorMessage unchanged.
                        ProjectClassificationIndustry groupObj = JsonResolveTool.Deserialize<ProjectClassificationIndustry>(jsonList);
                        errorMessage = JsonResultPack.GetInstance(retString).Msg;
                        return groupObj;
                    }

                    errorMessage = JsonResultPack.GetInstance(retString).Msg;
                    LogHelper.WriteLog(errorMessage);
                    return null;
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("异常", e);
                    return null;
                }
            }

            errorMessage = errstr;
            return null;

        }

        /// <summary>
        /// 通过ID查询建设项目信息
        /// </summary>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="id">建设项目ID</param>
        /// <param name="errorMessage"></param>
        /// <returns>建设项目信息</returns>
        public ConstructionProject GetBuildingProjectById(string accessToken, string id, ref string errorMessage)
        {

            // The trailing slash lets the id be appended directly below. For id "7" the request
            // goes to .../getBuildingProjectById/7.
            string Bstr_Url = SettingConfig.SystemConfigManager().GetConstructionProjectServiceUrl() + "/getBuildingProjectById/";

            // The token goes in the value string through the four-argument overload, the same
            // pattern as InitMultiStageTypeGroup.
            string s_Values = "&accessToken=" + accessToken;


            Bstr_Url += id;
            LogHelper.WriteLog(Bstr_Url);
            string retString;
            string errstr;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(Bstr_Url, s_Values, out retString, out errstr))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", retString));
                    if (JsonResultPack.GetInstance(retString).RetIsOk())
                    {

                        string jsonList = JsonResultPack.GetInstance(retString).Data;
                        // Data is deserialized into one ConstructionProject, and Msg is copied
                        // only after that step succeeds.
                        ConstructionProject consentity = JsonResolveTool.Deserialize<ConstructionProject>(jsonList);
                        errorMessage = JsonResultPack.GetInstance(retString).Msg;
                        return consentity;
                    }

                    errorMessage = JsonResultPack.GetInstance(retString).Msg;
                    LogHelper.WriteLog(errorMessage);
                    return null;
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("异常", e);
                    return null;
                }
            }

            errorMessage = errstr;
            return null;

        }

        /// <summary>
        ///  保存建设项目
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="parameters"></param>
        /// <param name="prjNo"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool SaveBuildingProject(string accessToken,string parameters, ref string prjNo, ref string errorMessage)
        {

            string Bstr_Url = SettingConfig.SystemConfigManager().GetConstructionProjectServiceUrl() + "/saveBuildingProject";

            // The caller supplies the complete request body as a ready-made string, so this method
            // neither builds nor checks the JSON.
            string s_Values = parameters;
            
            LogHelper.WriteLog(Bstr_Url +s_Values);
            string retString;
            string errstr;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(Bstr_Url, s_Values, accessToken, out retString, out errstr))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", retString));
                    if (JsonResultPack.GetInstance(retString).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(retString).Msg;
                        // On success Data is handed back through prjNo, which the name suggests is
                        // a project number. The method itself returns only true.
                        prjNo = JsonResultPack.GetInstance(retString).Data;
                        return true;
                    }

                    errorMessage = JsonResultPack.GetInstance(retString).Msg;
                    // prjNo is overwritten from Data on a server-reported failure as well. After a
                    // false return it may hold whatever the service put in Data.
                    prjNo = JsonResultPack.GetInstance(retString).Data;
                    LogHelper.WriteLog(errorMessage);
                    return false;
                }
                catch (Exception e)
                {
                    // When an exception occurs or the transport fails, prjNo keeps the value the
                    // caller passed in.
                    LogHelper.WriteLog("异常", e);
                    return false;
                }
            }

            errorMessage = errstr;
            return false;
        }


        /// <summary>
        /// 通过Id删除建设项目
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="id"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool RemoveBuildingProjectById(string accessToken,string id, ref string errorMessage)
        {

            // Deletion by id uses the same path-plus-id layout and four-argument overload as
            // GetBuildingProjectById.
            string Bstr_Url = SettingConfig.SystemConfigManager().GetConstructionProjectServiceUrl() + "/removeBuildingProjectById/";

            string s_Values = "&accessToken=" + accessToken;


            Bstr_Url += id;
            LogHelper.WriteLog(Bstr_Url);
            string retString;
            string errstr;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(Bstr_Url, s_Values, out retString, out errstr))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", retString));
                    if (JsonResultPack.GetInstance(retString).RetIsOk())
                    {
                        // A successful delete leaves errorMessage untouched and returns true.
                        return true;
                    }

                    errorMessage = JsonResultPack.GetInstance(retString).Msg;
                    LogHelper.WriteLog(errorMessage);
                    return false;
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("异常", e);
                    return false;
                }
            }

            errorMessage = errstr;
            return false;
        }

        /// <summary>
        /// Lists tender projects linked to one construction project, one page at a time. All
        /// inputs, including the total argument, are sent as URL query parameters, and the server's
        /// own total is returned through totalCount.
        /// </summary>
        public List<TenderProjectInfo> GetBuildingProjectTenderProjectList(string accessToken, string constructionProjectId, int total, int pageNo, int pageSize, out String totalCount, ref string errorMessage)
        {

            string Bstr_Url = SettingConfig.SystemConfigManager().GetConstructionProjectServiceUrl() + "/getBuildingProjectTenderProjectList";
            // The token is placed in the value string as an "&accessToken=" pair and is also
            // passed as the separate token argument of the overload used below.
            string s_Values = "&accessToken=" + accessToken;

            // For constructionProjectId "P1", total 0, pageNo 2 and pageSize 20, the URL ends with
            // ?constructionProjectId=P1&pageNo=2&pageSize=20&total=0.
            Bstr_Url += "?constructionProjectId=" + constructionProjectId;
            Bstr_Url += "&pageNo=" + pageNo.ToString();
            Bstr_Url += "&pageSize=" + pageSize.ToString();
		    Bstr_Url += "&total=" + total.ToString();

            LogHelper.WriteLog("查询建设项目关联招标项目列表服务地址：" + Bstr_Url);
            // totalCount is assigned before any return, as an out parameter requires, so every
            // failure path reports an empty total.
            totalCount = string.Empty;
            string retString;
            string errstr;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(Bstr_Url, s_Values, accessToken, out retString, out errstr))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("查询建设项目关联招标项目列表接口返回结果：{0}", retString));
                    if (JsonResultPack.GetInstance(retString).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(retString).Msg;
                        // As in GetBuildingProjectPages, the rows come from the "records" key and
                        // the count from the "total" key inside Data.
                        string jsonList = JsonResultPack.GetInstance(retString).GetDataKeyValue("records");

                        List<TenderProjectInfo> tenderProjectInfos = JsonResolveTool.Deserialize<List<TenderProjectInfo>>(jsonList);
                        totalCount = JsonResultPack.GetInstance(retString).GetDataKeyValue("total");
                        return tenderProjectInfos;
                    }

                    errorMessage = JsonResultPack.GetInstance(retString).Msg;
                    LogHelper.WriteLog(errorMessage);
                    return null;
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("异常", e);
                    return null;
                }
            }

            errorMessage = errstr;
            return null;

        }

        /// <summary>
        /// 获取项目公章接口
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public Dictionary<string, string> GetGeneralFileVarInfo(string accessToken, string tenderNoNumber, ref string errorMessage)
        {
            // A single outer try wraps URL lookup, request and response handling. Every exception
            // in this method is logged with the same organisation-query prefix and returns null.
            try
            {
                string Bstr_Url = "";

                // Despite its summary, this method queries the bidding project service's
                // getTenderProjectInfos endpoint, keyed by tenderNoNumber.
                Bstr_Url = SettingConfig.SystemConfigManager().GetBiddingProjectServiceUrl() + "/getTenderProjectInfos";

                string s_Values = string.Empty;

                // The body carries the single key tenderNoNumber. A null argument is sent as "".
                s_Values += "{";
                s_Values += "\"tenderNoNumber\":\"" + tenderNoNumber + "\"";
                s_Values += "}";
               

                string retString;
                string errstr;
                if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(Bstr_Url, s_Values,accessToken, out retString, out errstr))
                {
                    // URL and body are logged only after the request succeeds, so a failed
                    // transport leaves no request entry in the log.
                    LogHelper.WriteLog(Bstr_Url + s_Values);
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", retString));
                    if (JsonResultPack.GetInstance(retString).RetIsOk())
                    {
                        
                        string jsonList = JsonResultPack.GetInstance(retString).Data;
                        // Data is read as a flat JSON object of string values into a
                        // string-to-string dictionary. Nested objects or non-string values there
                        // would make deserialization throw into the outer catch.
                        Dictionary<string, string> consentity = JsonResolveTool.Deserialize<Dictionary<string, string>>(jsonList);
                        errorMessage = JsonResultPack.GetInstance(retString).Msg;
                        return consentity;
                    }
                    // On a server-reported failure the whole raw response is logged after a
                    // progress marker, and then Msg is copied.
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(retString);
                    errorMessage = JsonResultPack.GetInstance(retString).Msg;
                    return null;
                }
                // Transport failure gives null with the transport error text.
                errorMessage = errstr;
                return null;

            }
            catch (Exception e)
            {
                LogHelper.WriteLog("查询机构信息异常，", e);
                return null;
            }
        }

        /// <summary>
        /// 项目查看用户列表
        /// </summary>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="tenderId">招标项目ID</param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<ListTenderProjectUserListVo> ListTenderProjectUserList(string accessToken, string tenderId, ref string errorMessage)
        {
            // Two try blocks are used. The inner one catches failures while reading the response;
            // the outer one catches failures while building the URL or sending the request, and
            // logs them with a message naming the user-list call.
            try
            {
                string Bstr_Url = SettingConfig.SystemConfigManager().GetBiddingProjectUserServiceUrl() + "/listTenderProjectUserList";
                string s_Values = string.Empty;
                s_Values += "{";
                // The body is {"tenderId":"..."} with the id inserted as given.
                s_Values += "\"tenderId\":\"" + tenderId + "\"";
                s_Values += "}";
                LogHelper.WriteLog("项目查看用户列表服务地址：" + Bstr_Url+s_Values);
                string retString;
                string errstr;
                if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(Bstr_Url, s_Values, accessToken, out retString, out errstr))
                {
                    try
                    {
                        LogHelper.WriteLog(string.Format("接口返回结果：{0}", retString));
                        if (JsonResultPack.GetInstance(retString).RetIsOk())
                        {
                            string jsonList = JsonResultPack.GetInstance(retString).Data;
                            // Data is a JSON array of user rows. Msg is copied only after
                            // deserialization succeeds.
                            List<ListTenderProjectUserListVo> consentity = JsonResolveTool.Deserialize<List<ListTenderProjectUserListVo>>(jsonList);
                            errorMessage = JsonResultPack.GetInstance(retString).Msg;
                            return consentity;
                        }

                        errorMessage = JsonResultPack.GetInstance(retString).Msg;
                        LogHelper.WriteLog(errorMessage);
                        return null;

                    }
                    catch (Exception e)
                    {
                        LogHelper.WriteLog("异常", e);
                        return null;
                    }

                }
              
                // Reached only when RequestString returns false. The caller then receives the
                // transport error text and null.
                errorMessage = errstr;
                return null;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("调用项目查看用户列表接口异常，", e);
                return null;
            }

        }
    /// <summary>
    /// 查看项目可分配用户列表
    /// </summary>
    /// <param name="accessToken">访问令牌</param>
    /// <param name="distributionUserListDto">查询条件</param>
    /// <param name="errorMessage"></param>
    /// <returns></returns>
       public List<ListDistributionUserListVo> ListDistributionUserList(string accessToken, ListDistributionUserListDto distributionUserListDto, ref string errorMessage)
        {
            try
            {
                // The project-user service lists users who can be assigned to a project. The
                // filter DTO is serialized whole as the request body.
                string Bstr_Url = SettingConfig.SystemConfigManager().GetBiddingProjectUserServiceUrl() + "/listDistributionUserList";
                string s_Values =JsonResolveTool.Serialize(distributionUserListDto);
                LogHelper.WriteLog("查看项目可分配用户列表服务地址：" + Bstr_Url +s_Values);
                string retString;
                string errstr;
                if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(Bstr_Url, s_Values, accessToken, out retString, out errstr))
                {
                    try
                    {
                        LogHelper.WriteLog(string.Format("接口返回结果：{0}", retString));
                        if (JsonResultPack.GetInstance(retString).RetIsOk())
                        {
                            string jsonList = JsonResultPack.GetInstance(retString).Data;
                            // Data is deserialized as a list of ListDistributionUserListVo. A
                            // deserialize failure returns null through the inner catch and leaves
                            // errorMessage as it was.
                            List<ListDistributionUserListVo> consentity = JsonResolveTool.Deserialize<List<ListDistributionUserListVo>>(jsonList);
                            errorMessage = JsonResultPack.GetInstance(retString).Msg;
                            return consentity;
                        }

                        errorMessage = JsonResultPack.GetInstance(retString).Msg;
                        LogHelper.WriteLog(errorMessage);
                        return null;

                    }
                    catch (Exception e)
                    {
                        LogHelper.WriteLog("异常", e);
                        return null;
                    }

                }
              
                errorMessage = errstr;
                return null;
            }
            catch (Exception e)
            {
                // Exceptions raised before or during the request, such as a failure inside
                // SettingConfig or serialization, end here rather than in the inner catch.
                LogHelper.WriteLog("调用查看项目可分配用户列表接口异常，", e);
                return null;
            }

        }
    /// <summary>
    /// 保存项目用户信息
    /// </summary>
    /// <param name="accessToken">访问令牌</param>
    /// <param name="saveTenderProjectUser">请求参数</param>
    /// <param name="errorMessage"></param>
    /// <returns></returns>
       public bool SaveTenderProjectUser(string accessToken, SaveTenderProjectUserDto saveTenderProjectUser, ref string errorMessage)
        {
            try
            {
                // Saves a project user by posting the serialized SaveTenderProjectUserDto. The
                // method reports only success or failure, with the service message in
                // errorMessage.
                string Bstr_Url = SettingConfig.SystemConfigManager().GetBiddingProjectUserServiceUrl() + "/saveTenderProjectUser";
                string s_Values = JsonResolveTool.Serialize(saveTenderProjectUser);
                LogHelper.WriteLog("新增用户信息服务地址：" + Bstr_Url +s_Values);
                string retString;
                string errstr;
                if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(Bstr_Url, s_Values, accessToken, out retString, out errstr))
                {
                    try
                    {
                        LogHelper.WriteLog(string.Format("接口返回结果：{0}", retString));
                        if (JsonResultPack.GetInstance(retString).RetIsOk())
                        {
                           
                            // On success the server's Msg is still copied, so errorMessage can
                            // carry a confirmation text alongside true.
                            errorMessage = JsonResultPack.GetInstance(retString).Msg;
                            return true;
                        }

                        errorMessage = JsonResultPack.GetInstance(retString).Msg;
                        LogHelper.WriteLog(errorMessage);
                        return false;

                    }
                    catch (Exception e)
                    {
                        // The inner catch covers response handling. False is returned without
                        // changing errorMessage.
                        LogHelper.WriteLog("异常", e);
                        return false;
                    }

                }
                
                errorMessage = errstr;
                return false;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("调用新增用户信息接口异常，", e);
                return false;
            }

        }

    /// <summary>
    /// 删除项目用户信息
    /// </summary>
    /// <param name="accessToken">访问令牌</param>
    /// <param name="tenderProjectUserId">项目用户信息ID</param>
    /// <param name="errorMessage"></param>
    /// <returns></returns>
       public bool DeleteTenderProjectUser(string accessToken, String tenderProjectUserId, ref string errorMessage)
        {
            try
            {
                // Deletes one project user. The id is not sent as JSON but as a query-string
                // fragment held in the value argument.
                string Bstr_Url = SettingConfig.SystemConfigManager().GetBiddingProjectUserServiceUrl() + "/deleteTenderProjectUser";
                // For tenderProjectUserId "9" the value is "?tenderProjectUserId=9". It is passed
                // to the same flagged overload that GetTenderExplorationById calls with an empty
                // value.
                string s_Values = "?tenderProjectUserId="+tenderProjectUserId;
                LogHelper.WriteLog("删除项目用户信息服务地址：" + Bstr_Url +s_Values);
                string retString;
                string errstr;
                if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(Bstr_Url, s_Values, accessToken,true, out retString, out errstr))
                {
                    try
                    {
                        LogHelper.WriteLog(string.Format("接口返回结果：{0}", retString));
                        if (JsonResultPack.GetInstance(retString).RetIsOk())
                        {
                            
                            // As with the save call, success copies Msg so the caller can show the
                            // service's text.
                            errorMessage = JsonResultPack.GetInstance(retString).Msg;
                            return true;
                        }

                        errorMessage = JsonResultPack.GetInstance(retString).Msg;
                        LogHelper.WriteLog(errorMessage);
                        return false;

                    }
                    catch (Exception e)
                    {
                        LogHelper.WriteLog("异常", e);
                        return false;
                    }

                }

                errorMessage = errstr;
                return false;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("调用删除项目用户信息接口异常，", e);
                return false;
            }

        }

    /// <summary>
    /// 分配项目用户信息
    /// </summary>
    /// <param name="accessToken">访问令牌</param>
    /// <param name="distributionTenderProjectUser">请求参数</param>
    /// <param name="errorMessage"></param>
    /// <returns></returns>
       public bool DistributionTenderProjectUser(string accessToken, DistributionTenderProjectUserDto distributionTenderProjectUser, ref string errorMessage)
        {
            try
            {
                // Assigns users to a project by posting the serialized
                // DistributionTenderProjectUserDto to the project-user service.
                string Bstr_Url = SettingConfig.SystemConfigManager().GetBiddingProjectUserServiceUrl() + "/distributionTenderProjectUser";
                string s_Values= JsonResolveTool.Serialize(distributionTenderProjectUser);
                LogHelper.WriteLog("分配项目用户信息服务地址：" + Bstr_Url +s_Values);
                string retString;
                string errstr;
                if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(Bstr_Url, s_Values, accessToken, out retString, out errstr))
                {
                    try
                    {
                        LogHelper.WriteLog(string.Format("接口返回结果：{0}", retString));
                        if (JsonResultPack.GetInstance(retString).RetIsOk())
                        {
                           
                            // The boolean result mirrors RetIsOk, and Msg is copied on both
                            // outcomes of the server check.
                            errorMessage = JsonResultPack.GetInstance(retString).Msg;
                            return true;
                        }

                        errorMessage = JsonResultPack.GetInstance(retString).Msg;
                        LogHelper.WriteLog(errorMessage);
                        return false;

                    }
                    catch (Exception e)
                    {
                        LogHelper.WriteLog("异常", e);
                        return false;
                    }

                }

                errorMessage = errstr;
                return false;
            }
            catch (Exception e)
            {
                // Outer-level exceptions are logged with their own message, so the log shows
                // whether the failure happened before or after the response arrived.
                LogHelper.WriteLog("调用分配项目用户信息接口异常，", e);
                return false;
            }

        }

       /// <summary>
       /// 查询当前项目的待办任务
       /// </summary>
       /// <param name="accessToken"></param>
       /// <param name="tenderNo"></param>
       /// <param name="tenderName"></param>
       /// <param name="processName"></param>
       /// <param name="pageNo"></param>
       /// <param name="pageSize"></param>
       /// <param name="totalCount"></param>
       /// <param name="errorMessage"></param>
       /// <returns></returns>
       public List<RuTask> GetBidTodoList(string accessToken, string tenderNo, string tenderName,string processName, int pageNo, int pageSize, out String totalCount, ref string errorMessage)
       {
           // totalCount is set before the try so that the outer catch, which returns directly,
           // still leaves the out parameter assigned.
           totalCount = string.Empty;
           try
           {
               // The workflow endpoint is built from the system configuration host. The path has
               // no leading slash, and "common-workclow" is used as written.
               string Bstr_Url = SettingConfig.SystemConfigManager().GetSysConfigurationServiceHost() + "common-workclow/act/ruTask/bid-todo-list";
               string s_Values = string.Empty;
               // All three text filters are always written, even when empty or null, and the
               // paging values follow as numbers. For tenderNo "T1", empty name and process,
               // pageNo 1 and pageSize 10, the body is
               // {"tenderNo":"T1","tenderName":"","processName":"","pageNo":1,"pageSize":10}.
               s_Values += "{";
               s_Values += "\"tenderNo\":\"" + tenderNo + "\",";
               s_Values += "\"tenderName\":\"" + tenderName + "\",";
               s_Values += "\"processName\":\"" + processName + "\",";
			   s_Values += "\"pageNo\":" + pageNo.ToString() + ",";
			   s_Values += "\"pageSize\":" + pageSize.ToString();
               s_Values += "}";
               LogHelper.WriteLog("查询待办任务列表服务地址：" + Bstr_Url + s_Values);
               string retString;
               string errstr;
               if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(Bstr_Url, s_Values, accessToken, out retString, out errstr))
               {
                   try
                   {
                       LogHelper.WriteLog(string.Format("接口返回结果：{0}", retString));
                       if (JsonResultPack.GetInstance(retString).RetIsOk())
                       {
                           // The page rows come from "records" and the count from "total", the
                           // same paged layout the construction project list uses.
                           string jsonList = JsonResultPack.GetInstance(retString).GetDataKeyValue("records");
                           List<RuTask> consentity = JsonResolveTool.Deserialize<List<RuTask>>(jsonList);
                           errorMessage = JsonResultPack.GetInstance(retString).Msg;
                           // totalCount is filled only after the rows deserialize successfully. A
                           // deserialize exception therefore leaves it empty.
                           totalCount = JsonResultPack.GetInstance(retString).GetDataKeyValue("total");
                           return consentity;
                       }

                       errorMessage = JsonResultPack.GetInstance(retString).Msg;
                       LogHelper.WriteLog(errorMessage);
                       return null;

                   }
                   catch (Exception e)
                   {
                       LogHelper.WriteLog("异常", e);
                       return null;
                   }

               }

               errorMessage = errstr;
               return null;
           }
           catch (Exception e)
           {
               LogHelper.WriteLog("查询待办任务列表接口异常，", e);
               return null;
           }
       }

       /// <summary>
       /// Lists completed tasks for a tender, one page at a time. It mirrors GetBidTodoList but
       /// calls the hiRuTask bid-done-list path and sends no processName filter.
       /// </summary>
       public List<RuTask> GetBidDoneList(string accessToken, string tenderNo, string tenderName, int pageNo, int pageSize, out String totalCount, ref string errorMessage)
       {
           // Assigned first for the same reason as in GetBidTodoList: every return path, including
           // the outer catch, must leave the out parameter set.
           totalCount = string.Empty;
            try
            {
                string Bstr_Url = SettingConfig.SystemConfigManager().GetSysConfigurationServiceHost() + "common-workclow/act/hiRuTask/bid-done-list";
                string s_Values = string.Empty;
                // The body has tenderNo, tenderName, pageNo and pageSize. With tenderNo "T1",
                // tenderName null, pageNo 3 and pageSize 5 it becomes
                // {"tenderNo":"T1","tenderName":"","pageNo":3,"pageSize":5}.
                s_Values += "{";
                s_Values += "\"tenderNo\":\"" + tenderNo + "\",";
                s_Values += "\"tenderName\":\"" + tenderName + "\",";
		        s_Values += "\"pageNo\":" + pageNo.ToString() + ",";
		        s_Values += "\"pageSize\":" + pageSize.ToString();
                s_Values += "}";
                LogHelper.WriteLog("查询完结事务列表服务地址：" + Bstr_Url + s_Values);
                string retString;
                string errstr;
                if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(Bstr_Url, s_Values, accessToken, out retString, out errstr))
                {
                    try
                    {
                        LogHelper.WriteLog(string.Format("接口返回结果：{0}", retString));
                        if (JsonResultPack.GetInstance(retString).RetIsOk())
                        {
                            string jsonList = JsonResultPack.GetInstance(retString).GetDataKeyValue("records");
                            // Completed tasks are deserialized into the same RuTask type the to-do
                            // list uses, so both lists share one row model.
                            List<RuTask> consentity = JsonResolveTool.Deserialize<List<RuTask>>(jsonList);
                            errorMessage = JsonResultPack.GetInstance(retString).Msg;
                            totalCount = JsonResultPack.GetInstance(retString).GetDataKeyValue("total");
                            return consentity;
                        }

                        errorMessage = JsonResultPack.GetInstance(retString).Msg;
                        LogHelper.WriteLog(errorMessage);
                        return null;

                    }
                    catch (Exception e)
                    {
                        LogHelper.WriteLog("异常", e);
                        return null;
                    }

                }

                // On transport failure errorMessage takes the transport error text, and totalCount
                // stays empty from its initial assignment.
                errorMessage = errstr;
                return null;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("查询完结任务列表接口异常，", e);
                return null;
            }
       }
    }
}
