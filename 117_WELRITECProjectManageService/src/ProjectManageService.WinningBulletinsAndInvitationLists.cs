/*
 * Wraps remote service calls for bulletins, candidate and winning notices, invitation letters,
 * department roles and project drive tasks, each as a synchronous method on the partial
 * ProjectManageService class. Every method follows the same path: read a base address from
 * SettingConfig.SystemConfigManager(), append an endpoint path, build the request payload by
 * string concatenation, log address and payload, then call HttpWebRequestUtils.RequestString. When
 * a reply arrives it is wrapped by JsonResultPack, whose RetIsOk chooses between deserializing the
 * data part with JsonResolveTool and reporting the server's Msg as a failure. Failures come back
 * through the ref errorMessage parameter together with a null or false return, and exceptions
 * raised while reading the reply are logged and swallowed. The methods keep no fields of their
 * own, so they can be called in any order.
 */
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.JsonHelper;
using WELRITEC.ProjectManageService.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace WELRITEC.ProjectManageService
{
    public partial class ProjectManageService : IProjectManageService
    {
        #region 上传cms
        /// <summary>
        /// 上传cms
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bulletinId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool UploadCms(string accessToken, string bulletinId, ref string errorMessage)
        {
            // Shares its base address with QueryAllBulletinInfo and QueryAllBulletinRuleInfo, so
            // changing GetBulletinInfoServiceUrl moves all three endpoints together.
            string url = SettingConfig.SystemConfigManager().GetBulletinInfoServiceUrl() + "/uploadCms";
            string param = string.Empty;
            param = param + "{";
            // JsonConvert.ToString wraps the id in double quotes and escapes quotes and
            // backslashes, which keeps the hand-built body valid JSON; an id of ab"c is written as
            // "ab\"c" in the payload.
            param = param + "\"bulletinId\":" + JsonConvert.ToString(bulletinId);
            param = param + "}";



            bulletinId = string.Empty;


            // The access token is passed to RequestString as its own argument, so it does not
            // appear in this log line.
            LogHelper.WriteLog(url + param);
            string retJson;
            string message;
            // A false return means the transport itself failed and retJson holds no usable reply;
            // a true return only means a reply body arrived, and RetIsOk below still decides
            // whether the operation succeeded.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, param, accessToken, out retJson, out message))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", retJson));
                    // Both branches copy the server's Msg into errorMessage, so callers can read a
                    // message even when the method returns true.
                    if (JsonResultPack.GetInstance(retJson).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(retJson).Msg;
                        return true;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(retJson).Msg;

                        LogHelper.WriteLog(errorMessage);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception while reading the reply lands here; errorMessage is not
                    // written on this path, so the caller keeps whatever value it passed in and
                    // gets only false.
                    LogHelper.WriteLog("异常", ex);
                    return false;
                }
            }
            else
            {
                // Transport failures report the request utility's own message instead of a server
                // Msg.
                errorMessage = message;

                return false;
            }
        }
        #endregion

        #region 中标候选人通知书相关接口

        /// <summary>
        /// 分页查询中标候选人通知书(生成的)
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bulletinTitle"></param>
        /// <param name="tenderName"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<ListTenderBulletinPagesVo> GetCandidateBulletinMadeListPages(string accessToken, string bulletinTitle, string tenderName, int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            // Candidate-notice queries use the GetCandidatebulletin base address; the made and
            // published variants differ only in endpoint path and in the row type they
            // deserialize.
            string url = SettingConfig.SystemConfigManager().GetCandidatebulletin() + "/getCandidateBulletinMadeListPages";

            string param = string.Empty;

            // For title "X", tenderName "Y", pageNo 2 and pageSize 10 the body becomes
            // {"title":"X","tenderName":"Y","pageNo":2,"pageSize":10}; the integers are appended
            // unquoted so the server receives JSON numbers.
            param = param + "{";
            param = param + "\"title\":" + JsonConvert.ToString(bulletinTitle) + ",";
            param = param + "\"tenderName\":" + JsonConvert.ToString(tenderName) + ",";
            param = param + "\"pageNo\":" + pageNo + ",";
            param = param + "\"pageSize\":" + pageSize;
            param = param + "}";
            // Set before the request so every failure path, including transport errors and caught
            // exceptions, hands back an empty string for the total.
            totalCount = string.Empty;


            LogHelper.WriteLog(url + param);
            string retJson;
            string message;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, param, accessToken, out retJson, out message))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", retJson));
                    if (JsonResultPack.GetInstance(retJson).RetIsOk())
                    {
                        // The paged reply nests the rows under data.records and the count under
                        // data.total; GetDataKeyValue pulls each sub-value out as text so it can
                        // be handled separately.
                        string strData = JsonResultPack.GetInstance(retJson).GetDataKeyValue("records");
                        List<ListTenderBulletinPagesVo> BaseTendersList = JsonResolveTool.Deserialize<List<ListTenderBulletinPagesVo>>(strData);

                        errorMessage = JsonResultPack.GetInstance(retJson).Msg;
                        // The total is read after the rows, so an exception while deserializing
                        // them leaves totalCount empty; it stays a string exactly as the server
                        // sent it and callers parse it themselves.
                        totalCount = JsonResultPack.GetInstance(retJson).GetDataKeyValue("total");

                        return BaseTendersList;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(retJson).Msg;

                        LogHelper.WriteLog(errorMessage);
                        // A null return here, as on the other failure paths, is how callers learn
                        // that no page was read; errorMessage then carries the reason.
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
                errorMessage = message;

                return null;
            }
        }

        /// <summary>
        /// 分页查询中标候选人通知书(已经发布的)
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bulletinTitle"></param>
        /// <param name="tenderName"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<ListTenderBulletinPublishPagesVo> GetPublishCandidateBulletinListPages(string accessToken, string bulletinTitle, string tenderName, int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            // Same base address as the made-list query; this endpoint returns published notices,
            // deserialized into ListTenderBulletinPublishPagesVo rows.
            string url = SettingConfig.SystemConfigManager().GetCandidatebulletin() + "/getPublishCandidateBulletinListPages";

            string param = string.Empty;

            param = param + "{";
            param = param + "\"title\":" + JsonConvert.ToString(bulletinTitle) + ",";
            param = param + "\"tenderName\":" + JsonConvert.ToString(tenderName) + ",";
            param = param + "\"pageNo\":" + pageNo + ",";
            param = param + "\"pageSize\":" + pageSize;
            param = param + "}";
            // As in the other paged queries, the total starts empty so every failure returns ""
            // for it.
            totalCount = string.Empty;


            LogHelper.WriteLog(url + param);
            string retJson;
            string message;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, param, accessToken, out retJson, out message))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", retJson));
                    if (JsonResultPack.GetInstance(retJson).RetIsOk())
                    {
                        string strData = JsonResultPack.GetInstance(retJson).GetDataKeyValue("records");
                        // The rows are bound to the publish-view model, so a field change in the
                        // server's records must be mirrored there.
                        List<ListTenderBulletinPublishPagesVo> BaseTendersList = JsonResolveTool.Deserialize<List<ListTenderBulletinPublishPagesVo>>(strData);

                        errorMessage = JsonResultPack.GetInstance(retJson).Msg;
                        // Read last, after the rows and the message, so any earlier exception
                        // leaves the empty total from above.
                        totalCount = JsonResultPack.GetInstance(retJson).GetDataKeyValue("total");

                        return BaseTendersList;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(retJson).Msg;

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
                errorMessage = message;

                return null;
            }
        }

        #endregion

        #region 中标通知书相关接口

        /// <summary>
        /// 分页查询中标通知书(生成的)
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bulletinTitle"></param>
        /// <param name="tenderName"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<ListTenderBulletinPagesVo> GetResultBulletinMadeListPages(string accessToken, string bulletinTitle, string tenderName, int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            // Winning-notice queries switch to the GetResultbulletin base address but keep the
            // payload shape and reply handling of the candidate-notice queries.
            string url = SettingConfig.SystemConfigManager().GetResultbulletin() + "/getResultBulletinMadeListPages";

            string param = string.Empty;

            param = param + "{";
            // An empty title or tender name is still sent, as "", so both filter keys are present
            // in every request body.
            param = param + "\"title\":" + JsonConvert.ToString(bulletinTitle) + ",";
            param = param + "\"tenderName\":" + JsonConvert.ToString(tenderName) + ",";
            param = param + "\"pageNo\":" + pageNo + ",";
            param = param + "\"pageSize\":" + pageSize;
            param = param + "}";
            totalCount = string.Empty;


            LogHelper.WriteLog(url + param);
            string retJson;
            string message;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, param, accessToken, out retJson, out message))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", retJson));
                    if (JsonResultPack.GetInstance(retJson).RetIsOk())
                    {
                        // Rows are read from data.records with the same made-list model used for
                        // candidate notices.
                        string strData = JsonResultPack.GetInstance(retJson).GetDataKeyValue("records");
                        List<ListTenderBulletinPagesVo> BaseTendersList = JsonResolveTool.Deserialize<List<ListTenderBulletinPagesVo>>(strData);

                        errorMessage = JsonResultPack.GetInstance(retJson).Msg;
                        totalCount = JsonResultPack.GetInstance(retJson).GetDataKeyValue("total");

                        return BaseTendersList;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(retJson).Msg;

                        LogHelper.WriteLog(errorMessage);
                        // Business failures log only the server's Msg; the full reply was already
                        // written to the log above.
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
                errorMessage = message;

                return null;
            }
        }

        /// <summary>
        /// 分页查询中标通知书(已经发布的)
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bulletinTitle"></param>
        /// <param name="tenderName"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<ListTenderBulletinPublishPagesVo> GetPublishResultBulletinListPage(string accessToken, string bulletinTitle, string tenderName, int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            // Published winning notices share the row model of published candidate notices,
            // ListTenderBulletinPublishPagesVo.
            string url = SettingConfig.SystemConfigManager().GetResultbulletin() + "/getPublishResultBulletinListPages";

            string param = string.Empty;

            param = param + "{";
            param = param + "\"title\":" + JsonConvert.ToString(bulletinTitle) + ",";
            param = param + "\"tenderName\":" + JsonConvert.ToString(tenderName) + ",";
            param = param + "\"pageNo\":" + pageNo + ",";
            param = param + "\"pageSize\":" + pageSize;
            param = param + "}";
            // Cleared first so transport errors, business failures and exceptions all return an
            // empty total.
            totalCount = string.Empty;


            LogHelper.WriteLog(url + param);
            string retJson;
            string message;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, param, accessToken, out retJson, out message))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", retJson));
                    if (JsonResultPack.GetInstance(retJson).RetIsOk())
                    {
                        string strData = JsonResultPack.GetInstance(retJson).GetDataKeyValue("records");
                        List<ListTenderBulletinPublishPagesVo> BaseTendersList = JsonResolveTool.Deserialize<List<ListTenderBulletinPublishPagesVo>>(strData);

                        errorMessage = JsonResultPack.GetInstance(retJson).Msg;
                        // Only reached when the rows deserialized without throwing, so a non-empty
                        // total always comes with a returned list.
                        totalCount = JsonResultPack.GetInstance(retJson).GetDataKeyValue("total");

                        return BaseTendersList;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(retJson).Msg;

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
                errorMessage = message;

                return null;
            }
        }

        #endregion

        #region 查询所有发布信息
        /// <summary>
        /// 查询所有发布信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bulletinId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public QueryAllBulletinInfoVo QueryAllBulletinInfo(string accessToken, string bulletinId, ref string errorMessage)
        {
            // Calls the same endpoint as QueryAllBulletinRuleInfo; this version returns the typed
            // object while that one turns it into a name-to-value map.
            string url = SettingConfig.SystemConfigManager().GetBulletinInfoServiceUrl() + "/queryAllBulletinInfo";
            string param = string.Empty;
            param = param + "{";
            param = param + "\"bulletinId\":" + JsonConvert.ToString(bulletinId);
            param = param + "}";

            LogHelper.WriteLog(url + param);
            string retJson;
            string message;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, param, accessToken, out retJson, out message))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", retJson));
                    if (JsonResultPack.GetInstance(retJson).RetIsOk())
                    {
                        // The whole data part is deserialized here, not a sub-key, because this
                        // reply carries one object rather than a page of rows.
                        string strData = JsonResultPack.GetInstance(retJson).Data;
                        QueryAllBulletinInfoVo queryAllBulletinInfoVo = JsonResolveTool.Deserialize<QueryAllBulletinInfoVo>(strData);


                        errorMessage = JsonResultPack.GetInstance(retJson).Msg;

                        // A null object can also come back on success if the data part itself
                        // deserializes to null; errorMessage then still holds the server's Msg.
                        return queryAllBulletinInfoVo;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(retJson).Msg;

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
                errorMessage = message;

                return null;
            }
        }

        /// <summary>
        /// 查询招标公告规则信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bulletinId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public Dictionary<string, string> QueryAllBulletinRuleInfo(string accessToken, string bulletinId, ref string errorMessage)
        {
            // Sends the same queryAllBulletinInfo request as QueryAllBulletinInfo; only the
            // post-processing and the log wording differ.
            string url = SettingConfig.SystemConfigManager().GetBulletinInfoServiceUrl() + "/queryAllBulletinInfo";
            string param = string.Empty;
            param = param + "{";
            param = param + "\"bulletinId\":" + JsonConvert.ToString(bulletinId);
            param = param + "}";

            // The prefix marks these log entries apart from QueryAllBulletinInfo, which writes the
            // same address and body without one.
            LogHelper.WriteLog("查询招标公告规则信息服务地址：" + url + param);
            string retJson;
            string message;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, param, accessToken, out retJson, out message))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("查询招标公告规则信息接口返回结果：{0}", retJson));
                    if (JsonResultPack.GetInstance(retJson).RetIsOk())
                    {
                        string strData = JsonResultPack.GetInstance(retJson).Data;
                        // The reply is first bound to QueryAllBulletinInfoVo and then serialized
                        // again, so the map's keys and values follow that model's serialized form
                        // rather than the raw reply text.
                        QueryAllBulletinInfoVo queryAllBulletinInfoVo = JsonResolveTool.Deserialize<QueryAllBulletinInfoVo>(strData);
                        string strReturnData = JsonResolveTool.Serialize(queryAllBulletinInfoVo);
                        // Converting into Dictionary<string, string> needs every serialized value
                        // to be readable as a string; if the conversion throws, the catch block
                        // turns it into a null return.
                        Dictionary<string, string> dicData = JsonResolveTool.Deserialize<Dictionary<string, string>>(strReturnData);


                        errorMessage = JsonResultPack.GetInstance(retJson).Msg;

                        return dicData;
                    }
                    else
                    {
                        // A business failure here only sets errorMessage and is not logged
                        // separately; the raw reply logged above is the only record of it.
                        errorMessage = JsonResultPack.GetInstance(retJson).Msg;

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
                errorMessage = message;

                return null;
            }
        }
        #endregion

        #region 内驱系统 根据标段包id获取标段信息

        /// <summary>
        /// 内驱系统 根据标段包id获取标段信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="packId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public ProjectDriveTask GetProjectDriveTask(string accessToken, string packId, ref string errorMessage)
        {


            // This lookup uses a different RequestString overload, with the extra true argument,
            // and its parameters form a query string instead of a JSON body.
            string url = SettingConfig.SystemConfigManager().GetProjectDriverServiceUrl() + "/getProjectDriveTask";
            string param = string.Empty;
            // packId is appended without URL encoding, so it must already be valid in a query
            // string; for packId P1 the logged address ends in /getProjectDriveTask?packId=P1.
            param = param + "?packId=" + packId;

            LogHelper.WriteLog(url + param);
            string retJson;
            string message;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, param, accessToken, true, out retJson, out message))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", retJson));
                    if (JsonResultPack.GetInstance(retJson).RetIsOk())
                    {
                        // The result is assembled from several keys of the data object: the main
                        // task list, the qualification method, a map of sub-task lists and, in one
                        // case, a second map.
                        ProjectDriveTask projectDriveTask = new ProjectDriveTask();
                        string strMain = JsonResultPack.GetInstance(retJson).GetDataKeyValue("mainBidtProjectDriverDriveProjectPackVoList");
                        projectDriveTask.MainPrjDriveInfoList = JsonResolveTool.Deserialize<List<MainBidtProjectDriverDriveProjectPackVo>>(strMain);
                        projectDriveTask.QualificationMethod = JsonResultPack.GetInstance(retJson).GetDataKeyValue("qualificationMethod");
                        // Only the exact value "00" enables the qualification map; any other
                        // value, including an empty one, skips every qualification step below.
                        bool isPrequalification = projectDriveTask.QualificationMethod == "00";
                        string subList = JsonResultPack.GetInstance(retJson).GetDataKeyValue("projectDriveListMap");
                        // The sub map is read twice: once into the typed SubDriveListMap, whose
                        // lists are overwritten below, and once into a plain dictionary keyed by
                        // main task id so each main entry can find its own sub-list.
                        projectDriveTask.SubPrjDriveInfoList = JsonResolveTool.Deserialize<SubDriveListMap>(subList);
                        Dictionary<string, object> subDic = JsonResolveTool.Deserialize<Dictionary<string, object>>(subList);
                        // Starts empty so the variable is never null when the qualification branch
                        // is skipped; it is only indexed under the same isPrequalification
                        // condition.
                        Dictionary<string, object> subDicQualify = new Dictionary<string, object>();
                        if (isPrequalification)
                        {
                            string subListQualification = JsonResultPack.GetInstance(retJson).GetDataKeyValue("qualificationProjectDriveMap");
                            projectDriveTask.QualificationProjectDriveMap = JsonResolveTool.Deserialize<SubDriveListMap>(subListQualification);
                            subDicQualify = JsonResolveTool.Deserialize<Dictionary<string, object>>(subListQualification);
                        }
                       
                        // Each main entry's MainId selects its sub-list and its TaskNo selects
                        // which property receives it; if two entries share a TaskNo, the later
                        // list overwrites the earlier one. A null main list throws here and the
                        // method returns null through the catch.
                        foreach (MainBidtProjectDriverDriveProjectPackVo main in projectDriveTask.MainPrjDriveInfoList)
                        {
                            // The indexer throws KeyNotFoundException when a MainId has no entry
                            // in the sub map, which the catch turns into a null result; the lookup
                            // runs before the switch, so even an unrecognised TaskNo needs a
                            // matching key.
                            string strSonList = subDic[main.MainId].ToString();
                            // Example: a main entry with TaskNo "03" and MainId M7 takes the list
                            // stored under M7 and places it in OpeningList; TaskNo values outside
                            // "01" to "05" place nothing.
                            switch (main.TaskNo)
                            {
                                case "01":
                                    projectDriveTask.SubPrjDriveInfoList.TenderList = JsonResolveTool.Deserialize<List<SonBidtProjectDriverDriveProjectPackVo>>(strSonList);
                                    break;
                                case "02":
                                    projectDriveTask.SubPrjDriveInfoList.BidList = JsonResolveTool.Deserialize<List<SonBidtProjectDriverDriveProjectPackVo>>(strSonList);
                                    break;
                                case "03":
                                    projectDriveTask.SubPrjDriveInfoList.OpeningList = JsonResolveTool.Deserialize<List<SonBidtProjectDriverDriveProjectPackVo>>(strSonList);
                                    break;
                                case "04":
                                    projectDriveTask.SubPrjDriveInfoList.EvaluationList = JsonResolveTool.Deserialize<List<SonBidtProjectDriverDriveProjectPackVo>>(strSonList);
                                    break;
                                case "05":
                                    projectDriveTask.SubPrjDriveInfoList.WinningList = JsonResolveTool.Deserialize<List<SonBidtProjectDriverDriveProjectPackVo>>(strSonList);
                                    break;
                                default:
                                    break;
                            }
                            if (isPrequalification)
                            {
                                // The qualification map must also hold every MainId from the main
                                // list, or this lookup throws and the whole call returns null.
                                string qualifySonStr = subDicQualify[main.MainId].ToString();
                                // Applies the same TaskNo-to-property mapping as the switch above,
                                // but fills QualificationProjectDriveMap.
                                switch (main.TaskNo)
                                {
                                    case "01":
                                        projectDriveTask.QualificationProjectDriveMap.TenderList = JsonResolveTool.Deserialize<List<SonBidtProjectDriverDriveProjectPackVo>>(qualifySonStr); break;
                                    case "02":
                                        projectDriveTask.QualificationProjectDriveMap.BidList = JsonResolveTool.Deserialize<List<SonBidtProjectDriverDriveProjectPackVo>>(qualifySonStr); break;
                                    case "03":
                                        projectDriveTask.QualificationProjectDriveMap.OpeningList = JsonResolveTool.Deserialize<List<SonBidtProjectDriverDriveProjectPackVo>>(qualifySonStr); break;
                                    case "04":
                                        projectDriveTask.QualificationProjectDriveMap.EvaluationList = JsonResolveTool.Deserialize<List<SonBidtProjectDriverDriveProjectPackVo>>(qualifySonStr); break;
                                    case "05":
                                        projectDriveTask.QualificationProjectDriveMap.WinningList = JsonResolveTool.Deserialize<List<SonBidtProjectDriverDriveProjectPackVo>>(qualifySonStr); break;
                                    default:
                                        break;
                                }
                            }
                        }

                        // errorMessage is written only after every list has been placed, so an
                        // exception during assembly leaves it as the caller passed it.
                        errorMessage = JsonResultPack.GetInstance(retJson).Msg;

                        return projectDriveTask;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(retJson).Msg;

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
                errorMessage = message;

                return null;
            }
        }
        #endregion

        #region 招标邀请函相关接口

        /// <summary>
        /// 根据招标公告id查询投标邀请函已经生成的数量
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="invitationType"></param>
        /// <param name="tenderId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public QueryTenderInvitationNumByTenderIdVo QueryTenderInvitationNumByTenderId(string accessToken, string invitationType, string tenderId, ref string errorMessage)
        {
            // Invitation-letter endpoints share GetInvitationLetterServiceUrl; this one and the
            // paged list send tenderId and invitationType in a JSON body.
            string url = SettingConfig.SystemConfigManager().GetInvitationLetterServiceUrl() + "/queryTenderInvitationNumByTenderId";
            string param = string.Empty;
            param = param + "{";
            // For tenderId T1 and invitationType 1 the body is
            // {"tenderId":"T1","invitationType":"1"}; the type is quoted because it arrives as a
            // string.
            param = param + "\"tenderId\":" + JsonConvert.ToString(tenderId) + ",";
            param = param + "\"invitationType\":" + JsonConvert.ToString(invitationType);
            param = param + "}";

            LogHelper.WriteLog(url + param);
            string retJson;
            string message;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, param, accessToken, out retJson, out message))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", retJson));
                    if (JsonResultPack.GetInstance(retJson).RetIsOk())
                    {
                        // Msg is copied before the data is parsed, so if deserialization throws,
                        // the caller still sees the server's message next to the null return.
                        errorMessage = JsonResultPack.GetInstance(retJson).Msg;
                        string strData = JsonResultPack.GetInstance(retJson).Data;
                        QueryTenderInvitationNumByTenderIdVo queryTenderInvitationNumByTenderIdVo = JsonResolveTool.Deserialize<QueryTenderInvitationNumByTenderIdVo>(strData);

                        return queryTenderInvitationNumByTenderIdVo;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(retJson).Msg;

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
                errorMessage = message;

                return null;
            }
        }

        /// <summary>
        /// 根据业务id分页查询已经通过招标下载的供应商列表
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="invitationType"></param>
        /// <param name="tenderId"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<ListTenderInvitationByTenderIdPagesVo> ListTenderInvitationByTenderIdPages(string accessToken, string invitationType, string tenderId, int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            // Sends the same filters as the count query above plus paging values, and reads rows
            // and total from the reply.
            string url = SettingConfig.SystemConfigManager().GetInvitationLetterServiceUrl() + "/listTenderInvitationByTenderIdPages";
            string param = string.Empty;
            param = param + "{";
            param = param + "\"tenderId\":" + JsonConvert.ToString(tenderId) + ",";
            param = param + "\"invitationType\":" + JsonConvert.ToString(invitationType) + ",";
            param = param + "\"pageNo\":" + pageNo + ",";
            param = param + "\"pageSize\":" + pageSize;
            param = param + "}";

            LogHelper.WriteLog(url + param);
            // Assigned after the log call but still before the request, so every return path sees
            // at least an empty string.
            totalCount = string.Empty;
            string retJson;
            string message;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, param, accessToken, out retJson, out message))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", retJson));
                    if (JsonResultPack.GetInstance(retJson).RetIsOk())
                    {
                        // Msg is again set first; total is read last and stays empty if the rows
                        // fail to deserialize.
                        errorMessage = JsonResultPack.GetInstance(retJson).Msg;
                        string strData = JsonResultPack.GetInstance(retJson).GetDataKeyValue("records");
                        List<ListTenderInvitationByTenderIdPagesVo> listTenderInvitationByTenderIdPagesVoList = JsonResolveTool.Deserialize<List<ListTenderInvitationByTenderIdPagesVo>>(strData);
                        totalCount = JsonResultPack.GetInstance(retJson).GetDataKeyValue("total");
                        return listTenderInvitationByTenderIdPagesVoList;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(retJson).Msg;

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
                errorMessage = message;

                return null;
            }
        }

        /// <summary>
        /// 根据邀请函id删除投标邀请函
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="invitationId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool RemoveInvitationIByInvitationId(string accessToken, string invitationId, ref string errorMessage)
        {
            // Uses the RequestString overload without a token argument; the token travels inside
            // the parameter string instead.
            string url = SettingConfig.SystemConfigManager().GetInvitationLetterServiceUrl() + "/removeInvitationIByInvitationId";
            string param = string.Empty;
            // The string starts with an ampersand and holds name=value pairs, with invitationId
            // added without URL encoding; for token K and id 5 it reads
            // &accessToken=K&invitationId=5.
            param = "&accessToken=" + accessToken;
            param = param + "&invitationId=" + invitationId;

            // The log line rebuilds the parameters with the id alone, so the accessToken pair is
            // not written to the log.
            LogHelper.WriteLog(url + "&invitationId=" + invitationId);
            string retJson = string.Empty;
            string message;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, param, out retJson, out message))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", retJson));
                    // True means the server accepted the removal by its own result code;
                    // errorMessage holds its Msg on both outcomes.
                    if (JsonResultPack.GetInstance(retJson).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(retJson).Msg;
                        return true;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(retJson).Msg;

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
                errorMessage = message;


                return false;
            }
        }
        #endregion

        #region 根据部门名称查询部门地域角色接口
        /// <summary>
        /// 根据部门名称查询部门地域角色接口
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="departName"></param>
        /// <param name="departRoleName"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<DepartRoleNameInfo> GetDepartListByDepartRoleName(string accessToken, string departName, string departRoleName, int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            // Role lookups use their own base address, GetRoleServiceUrl, with the same JSON
            // paging body as the bulletin queries.
            string url = SettingConfig.SystemConfigManager().GetRoleServiceUrl() + "/getDepartListByDepartRoleName";
            string param = string.Empty;
            param = param + "{";
            param = param + "\"departName\":" + JsonConvert.ToString(departName) + ",";
            param = param + "\"departRoleName\":" + JsonConvert.ToString(departRoleName) + ",";
            param = param + "\"pageNo\":" + pageNo + ",";
            param = param + "\"pageSize\":" + pageSize;
            param = param + "}";

            LogHelper.WriteLog(url + param);
            // Set before the request so transport and parsing failures still return an empty
            // total.
            totalCount = string.Empty;
            string retJson;
            string message;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, param, accessToken, out retJson, out message))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", retJson));
                    if (JsonResultPack.GetInstance(retJson).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(retJson).Msg;
                        // This service nests rows under data.results, not data.records as the
                        // bulletin and invitation pages do, so the key here must match this
                        // service's reply.
                        string strData = JsonResultPack.GetInstance(retJson).GetDataKeyValue("results");
                        List<DepartRoleNameInfo> listDepartList = JsonResolveTool.Deserialize<List<DepartRoleNameInfo>>(strData);
                        totalCount = JsonResultPack.GetInstance(retJson).GetDataKeyValue("total");
                        return listDepartList;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(retJson).Msg;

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
                errorMessage = message;

                return null;
            }
        }
        #endregion
        #region 根据邀请函和标段包ID查询投标邀请函详细
        /// <summary>
        /// 根据邀请函和标段包ID查询投标邀请函详细
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="invitationId"></param>
        /// <param name="stageId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<InvitationSupplierInfo> QueryInvitationSupplierList(string accessToken, string invitationId, string stageId, ref string errorMessage)
        {
            // Supplier lists come from GetInvitationSupplierServiceUrl and, like the removal call,
            // carry the token inside a query-style parameter string.
            string url = SettingConfig.SystemConfigManager().GetInvitationSupplierServiceUrl() + "/queryInvitationSupplierList";
            string param = string.Empty;
            // Every pair, including the first, begins with an ampersand, giving the same layout as
            // the removal call's parameters.
            param = param + "&accessToken=" + accessToken;
            param = param + "&invitationId=" + invitationId;
            param = param + "&stageId=" + stageId;

            // As in the removal call, the logged text leaves out the accessToken pair.
            LogHelper.WriteLog(url + "&invitationId=" + invitationId + "&stageId=" + stageId);
            string retJson;
            string message;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, param, out retJson, out message))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", retJson));
                    if (JsonResultPack.GetInstance(retJson).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(retJson).Msg;
                        // The data part is itself the supplier array, so it is deserialized
                        // straight into a list with no records or total keys and no paging.
                        string strData = JsonResultPack.GetInstance(retJson).Data;
                        List<InvitationSupplierInfo> listInvitationSupplierInfo = JsonResolveTool.Deserialize<List<InvitationSupplierInfo>>(strData);
                        return listInvitationSupplierInfo;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(retJson).Msg;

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
                errorMessage = message;

                return null;
            }
        }
        #endregion

        #region 查询投标邀请函基础信息
        /// <summary>
        /// 查询投标邀请函基础信息
        /// </summary>
        /// <param name="token"></param>
        /// <param name="tenderId"></param>
        /// <param name="invitationId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public BaseTenderBulletinInfo QueryBaseTenderInvitationInfo(string token, string tenderId, string invitationId, ref string errorMessage)
        {

            // The body always carries tenderId, and invitationId only when given.
            string url = SettingConfig.SystemConfigManager().GetInvitationLetterServiceUrl() + "/queryBaseTenderInvitationInfo";
            string param = string.Empty;
            param = param + "{";
            // When invitationId is null or empty its key is left out: tenderId T1 alone gives
            // {"tenderId":"T1"}, and invitation id I9 gives {"invitationId":"I9","tenderId":"T1"}.
            // The comma follows invitationId so tenderId, always present, closes the object.
            if (!string.IsNullOrEmpty(invitationId))
                param = param + "\"invitationId\":" + JsonConvert.ToString(invitationId) + ",";
            param = param + "\"tenderId\":" + JsonConvert.ToString(tenderId);
            param = param + "}";

            LogHelper.WriteLog(url + param);
            string retJson;
            string message;
            // The parameter named token fills the same position as accessToken in the other
            // JSON-body calls.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, param, token, out retJson, out message))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", retJson));
                    if (JsonResultPack.GetInstance(retJson).RetIsOk())
                    {
                        // On success errorMessage is not assigned here, so callers see the value
                        // they passed in, unlike the other methods that copy Msg on success.
                        string strData = JsonResultPack.GetInstance(retJson).Data;
                        BaseTenderBulletinInfo baseInfo = JsonResolveTool.Deserialize<BaseTenderBulletinInfo>(strData);

                        return baseInfo;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(retJson).Msg;

                        LogHelper.WriteLog(errorMessage);
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions return null without touching errorMessage, as in the other
                    // methods.
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            else
            {
                errorMessage = message;

                return null;
            }
        }

        #endregion

    }
}
