/*
 * Client calls for the termination (stopbidding) and re-tender (rebidding) workflows. Each method
 * builds an endpoint URL from a configured service base and sends either a hand-built JSON body,
 * or a query string with an empty body, through RequestString with the caller's access token. The
 * reply is unwrapped through JsonResultPack. All methods share one result contract: a transport
 * failure copies the transport message into errorMessage, and a not-OK reply copies the server Msg
 * and logs it. An exception while parsing is logged and leaves errorMessage untouched; all three
 * cases return null, or false for the bool methods.
 */
using System;
using System.Collections.Generic;
using Comm.Library;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.JsonHelper;
using WELRITEC.ProjectManageService.Model;

using WELRITEC.BaseLibrary;

namespace WELRITEC.ProjectManageService
{
    public partial class ProjectManageService : IProjectManageService
    {
        /// <summary>
        /// 查询终止招标公告列表
        /// </summary>
        /// <returns>招标的实体列表</returns>
        public List<GetStopbiddingBulletinListVo> GetStopbiddingBulletinList(string accessToken, string tenderId, int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            // Paged query body is assembled by concatenation: tenderId sits between quotes while
            // pageNo and pageSize go in as bare numbers. Tender T1, page 2, size 10 gives
            // {"tenderId":"T1","pageNo":2,"pageSize":10}.
            string url = SettingConfig.SystemConfigManager().GetChangeBulletinServiceUrl() + "/stopbiddingRecord/getStopbiddingBulletinList";
            string param = string.Empty;
            param += "{";
            param += "\"tenderId\":\"" + tenderId + "\",";
            param += "\"pageNo\":" + pageNo.ToString() + ",";
            param += "\"pageSize\":" + pageSize.ToString();
            param += "}";
            LogHelper.WriteLog("查询终止招标公告列表服务地址：" + url + param);
            // Cleared before the request so every failure path, including an exception thrown
            // while deserializing, hands back an empty totalCount.
            totalCount = string.Empty;
            // The return value reports transport success only. The response text and the transport
            // message arrive through the out variables, and msg is what the caller sees when the
            // call itself fails.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, param, accessToken, out string responseResult, out string msg))
            {
                try
                {
                    // A transport success can still carry a business failure, so RetIsOk decides
                    // between reading data and reporting Msg.
                    if (JsonResultPack.GetInstance(responseResult).RetIsOk())
                    {
                        // Msg is copied even on success, so errorMessage may hold the server's
                        // success text afterwards; the returned list, not errorMessage, tells
                        // success from failure.
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
                        // Only the records array inside data becomes the list. total is read
                        // separately from the same data object and returned as text, for example
                        // "37", without being parsed to a number.
                        string busiDataJsonString = JsonResultPack.GetInstance(responseResult).GetDataKeyValue("records");
                        List<GetStopbiddingBulletinListVo> list = JsonResolveTool.Deserialize<List<GetStopbiddingBulletinListVo>>(busiDataJsonString);
                        totalCount = JsonResultPack.GetInstance(responseResult).GetDataKeyValue("total");
                        return list;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
                        LogHelper.WriteLog(errorMessage);
                    }
                    // Reached only after a not-OK reply, which has already set errorMessage.
                    return null;
                }
                catch (Exception ex)
                {
                    // Parsing and deserializing failures end here with errorMessage still holding
                    // whatever the caller passed in. A caller that starts with an empty string
                    // therefore gets null with no message.
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            else
            {
                // Transport failure: nothing from the server is parsed, and msg from RequestString
                // becomes the error.
                errorMessage = msg;
                return null;
            }
        }

        /// <summary>
        /// 删除单条终止公告记录
        /// </summary>
        /// <returns>成功与否</returns>
        public bool DeleteStopbiddingInfo(string accessToken, string stopbiddingBulletinId, ref string errorMessage)
        {
            // The ID travels in the query string as given, with an empty body. Bulletin ID B1
            // produces .../stopbiddingRecord/deleteStopbiddingInfo?stopbiddingBulletinId=B1.
            string url = SettingConfig.SystemConfigManager().GetChangeBulletinServiceUrl() + "/stopbiddingRecord/deleteStopbiddingInfo";
            string param = "?stopbiddingBulletinId=" + stopbiddingBulletinId;
            LogHelper.WriteLog("删除单条终止公告记录服务地址：" + url + param);
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url + param, "", accessToken, out string responseResult, out string msg))
            {
                try
                {
                    // Only the success flag matters: any data in the reply is ignored and
                    // errorMessage is left unchanged on success.
                    if (JsonResultPack.GetInstance(responseResult).RetIsOk())
                    {
                        return true;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
                        LogHelper.WriteLog(errorMessage);
                    }
                    return false;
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
        /// 终止公告信息查询
        /// </summary>
        /// <returns>终止记录实体</returns>
        public GetStopbiddingRecordInfoVo GetStopbiddingRecordInfo(string accessToken, string stopbiddingBulletinId, ref string errorMessage)
        {
            // Same query-string request shape as the delete call, but the whole data object of the
            // reply is deserialized into one GetStopbiddingRecordInfoVo.
            string url = SettingConfig.SystemConfigManager().GetChangeBulletinServiceUrl() + "/stopbiddingRecord/getStopbiddingRecordInfo";
            string param = "?stopbiddingBulletinId=" + stopbiddingBulletinId;
            LogHelper.WriteLog("终止公告信息查询服务地址：" + url + param);
            // A not-OK reply and an exception both end in null, and only the not-OK path writes a
            // message into errorMessage.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url + param, "", accessToken, out string responseResult, out string msg))
            {
                try
                {
                    if (JsonResultPack.GetInstance(responseResult).RetIsOk())
                    {
                        // Data is the raw JSON text of the data member, handed to JsonResolveTool
                        // for typing.
                        string busiDataJsonString = JsonResultPack.GetInstance(responseResult).Data;
                        return JsonResolveTool.Deserialize<GetStopbiddingRecordInfoVo>(busiDataJsonString);
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
                        LogHelper.WriteLog(errorMessage);
                    }
                    return null;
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
        /// 保存终止招标记录信息
        /// </summary>
        /// <returns></returns>
        public string SaveStopbiddingRecord(string accessToken, SaveStopbiddingRecordDto saveStopbiddingRecordDto, ref string errorMessage)
        {
            // The DTO is serialized whole and sent as the body, so its JSON property names decide
            // what the service receives. The serialized content is also written to the log with
            // the URL.
            string url = SettingConfig.SystemConfigManager().GetChangeBulletinServiceUrl() + "/stopbiddingRecord/saveStopbiddingRecord";
            string param = JsonResolveTool.Serialize(saveStopbiddingRecordDto);
            LogHelper.WriteLog("保存终止招标记录信息服务地址：" + url + param);
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, param, accessToken, out string responseResult, out string msg))
            {
                try
                {
                    if (JsonResultPack.GetInstance(responseResult).RetIsOk())
                    {
                        // Returns data as raw text rather than a typed object; the caller parses
                        // it if it needs more than the string.
                        return JsonResultPack.GetInstance(responseResult).Data;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
                        LogHelper.WriteLog(errorMessage);
                    }
                    return null;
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
        /// 获取终止公告标段信息
        /// </summary>
        /// <returns></returns>
        public List<PackInfo> GetStopbiddingChoicePackageInfo(string accessToken, string tenderId, string stageIds, ref string errorMessage)
        {
            // Unlike the paged queries, no request is logged. stageIds is sent as a single JSON
            // string value rather than an array, so any list of stages must already be formatted
            // into that string by the caller.
            string url = SettingConfig.SystemConfigManager().GetChangeBulletinServiceUrl() + "/stopbiddingRecord/getStopbiddingChoicePackageInfo";
            string param = string.Empty;
            param += "{";
            param += "\"tenderId\":\"" + tenderId + "\",";
            param += "\"stageIds\":\"" + stageIds + "\"";
            param += "}";
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, param, accessToken, out string responseResult, out string msg))
            {
                try
                {
                    if (JsonResultPack.GetInstance(responseResult).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
                        string busiDataJsonString = JsonResultPack.GetInstance(responseResult).Data;
                        // The entire data member is the package array here, with no records/total
                        // wrapper, so no paging applies.
                        List<PackInfo> list = JsonResolveTool.Deserialize<List<PackInfo>>(busiDataJsonString);
                        return list;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
                        LogHelper.WriteLog(errorMessage);
                    }
                    return null;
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
        /// 获取终止公告id 【同时判断是否可以推送公告给门户】
        /// </summary>
        /// <returns></returns>
        public string GetStopbiddingBulletinId(string accessToken, string stopbiddingRecordId, ref string errorMessage)
        {
            // Calls makeStopbiddingBulletin with a record ID and reads back a bulletin ID. That
            // bulletin ID is the form that the delete, info and submit stopbidding methods take as
            // their parameter.
            string url = SettingConfig.SystemConfigManager().GetChangeBulletinServiceUrl() + "/stopbiddingRecord/makeStopbiddingBulletin";
            string param = "?stopbiddingRecordId=" + stopbiddingRecordId;
            // The record ID is logged with the URL before sending, so a failure can be matched to
            // its request.
            LogHelper.WriteLog("获取终止公告id服务地址：" + url + param);
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url + param, "", accessToken, out string responseResult, out string msg))
            {
                try
                {
                    if (JsonResultPack.GetInstance(responseResult).RetIsOk())
                    {
                        // Only the stopbiddingBulletinId key of data is returned; anything else
                        // the service sends in data is dropped here.
                        return JsonResultPack.GetInstance(responseResult).GetDataKeyValue("stopbiddingBulletinId");
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
                        LogHelper.WriteLog(errorMessage);
                    }
                    return null;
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
        /// 提交单条终止公告记录
        /// </summary>
        /// <returns>成功与否</returns>
        public bool submitStopbiddingBulletin(string accessToken, string stopbiddingBulletinId, ref string errorMessage)
        {
            // Submission mirrors the delete call: query-string ID, empty body, and a bool taken
            // from RetIsOk alone.
            string url = SettingConfig.SystemConfigManager().GetChangeBulletinServiceUrl() + "/stopbiddingRecord/sumitStopbiddingBulletin";
            string param = "?stopbiddingBulletinid=" + stopbiddingBulletinId;
            LogHelper.WriteLog("提交单条终止公告记录服务地址：" + url + param);
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url + param, "", accessToken, out string responseResult, out string msg))
            {
                try
                {
                    if (JsonResultPack.GetInstance(responseResult).RetIsOk())
                    {
                        // No data is read back, so a submission reports only whether the service
                        // accepted it.
                        return true;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
                        LogHelper.WriteLog(errorMessage);
                    }
                    return false;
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
        /// 查询重新招标记录列表
        /// </summary>
        /// <returns>招标的实体列表</returns>
        public List<GetRebiddingRecordListVo> GetRebiddingRecordList(string accessToken, string tenderId, int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            // Rebidding counterpart of GetStopbiddingBulletinList under /rebiddingRecord. It uses
            // the same body shape, the same records/total unpacking and the same rule that
            // totalCount starts empty.
            string url = SettingConfig.SystemConfigManager().GetChangeBulletinServiceUrl() + "/rebiddingRecord/getRebiddingRecordList";
            string param = string.Empty;
            param += "{";
            param += "\"tenderId\":\"" + tenderId + "\",";
            param += "\"pageNo\":" + pageNo.ToString() + ",";
            param += "\"pageSize\":" + pageSize.ToString();
            param += "}";
            LogHelper.WriteLog("查询重新招标记录列表服务地址：" + url + param);
            totalCount = string.Empty;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, param, accessToken, out string responseResult, out string msg))
            {
                try
                {
                    if (JsonResultPack.GetInstance(responseResult).RetIsOk())
                    {
                        // As in the stopbidding list, the server Msg overwrites errorMessage on
                        // success too.
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
                        string busiDataJsonString = JsonResultPack.GetInstance(responseResult).GetDataKeyValue("records");
                        List<GetRebiddingRecordListVo> list = JsonResolveTool.Deserialize<List<GetRebiddingRecordListVo>>(busiDataJsonString);
                        totalCount = JsonResultPack.GetInstance(responseResult).GetDataKeyValue("total");
                        return list;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
                        LogHelper.WriteLog(errorMessage);
                    }
                    return null;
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
        /// 删除单条重新招标记录
        /// </summary>
        /// <returns>成功与否</returns>
        public bool DeleteRebiddingRecordByRebiddingRecordId(string accessToken, string rebiddingRecordId, ref string errorMessage)
        {
            // Takes a rebidding record ID rather than a bulletin ID; success is judged by RetIsOk
            // only, and errorMessage changes only on failure.
            string url = SettingConfig.SystemConfigManager().GetChangeBulletinServiceUrl() + "/rebiddingRecord/deleteRebiddingRecordByRebiddingRecordId";
            string param = "?rebiddingRecordId=" + rebiddingRecordId;
            LogHelper.WriteLog("删除单条重新招标记录服务地址：" + url + param);
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url + param, "", accessToken, out string responseResult, out string msg))
            {
                try
                {
                    if (JsonResultPack.GetInstance(responseResult).RetIsOk())
                    {
                        return true;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
                        LogHelper.WriteLog(errorMessage);
                    }
                    return false;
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
        /// 重新招标信息查询
        /// </summary>
        /// <returns>重新招标记录实体</returns>
        public GetRebiddingRecordInfoByRebiddingRecordIdVo GetRebiddingRecordInfoByRebiddingRecordId(string accessToken, string rebiddingRecordId, ref string errorMessage)
        {
            // Deserializes the full data object into one record view for the given rebidding
            // record ID; a not-OK reply or unreadable JSON yields null.
            string url = SettingConfig.SystemConfigManager().GetChangeBulletinServiceUrl() + "/rebiddingRecord/getRebiddingRecordInfoByRebiddingRecordId";
            string param = "?rebiddingRecordId=" + rebiddingRecordId;
            LogHelper.WriteLog("重新招标信息查询服务地址：" + url + param);
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url + param, "", accessToken, out string responseResult, out string msg))
            {
                try
                {
                    if (JsonResultPack.GetInstance(responseResult).RetIsOk())
                    {
                        string busiDataJsonString = JsonResultPack.GetInstance(responseResult).Data;
                        return JsonResolveTool.Deserialize<GetRebiddingRecordInfoByRebiddingRecordIdVo>(busiDataJsonString);
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
                        LogHelper.WriteLog(errorMessage);
                    }
                    return null;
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
        /// 获取重新招标标段信息
        /// </summary>
        /// <returns></returns>
        public List<PackInfo> GetRebiddingRecordPackInfo(string accessToken, string tenderId, string stageIds, string rebiddingRecordId, ref string errorMessage)
        {
            // Adds rebiddingRecordId between tenderId and stageIds: tender T1, record R1 and
            // stageIds S1 give {"tenderId":"T1","rebiddingRecordId":"R1","stageIds":"S1"}. No
            // request log is written.
            string url = SettingConfig.SystemConfigManager().GetChangeBulletinServiceUrl() + "/rebiddingRecord/getRebiddingRecordPackInfo";
            string param = string.Empty;
            param += "{";
            param += "\"tenderId\":\"" + tenderId + "\",";
            param += "\"rebiddingRecordId\":\"" + rebiddingRecordId + "\",";
            param += "\"stageIds\":\"" + stageIds + "\"";
            param += "}";
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, param, accessToken, out string responseResult, out string msg))
            {
                try
                {
                    if (JsonResultPack.GetInstance(responseResult).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
                        string busiDataJsonString = JsonResultPack.GetInstance(responseResult).Data;
                        List<PackInfo> list = JsonResolveTool.Deserialize<List<PackInfo>>(busiDataJsonString);
                        // Like the stopbidding package query, the whole data member is the list,
                        // and the server Msg has already been copied into errorMessage.
                        return list;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
                        LogHelper.WriteLog(errorMessage);
                    }
                    return null;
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
        /// 保存重新招标记录信息
        /// </summary>
        /// <returns></returns>
        public string SaveRebiddingRecord(string accessToken, SaveRebiddingRecordDto saveRebiddingRecordDto, ref string errorMessage)
        {
            // Mirrors SaveStopbiddingRecord: the DTO is serialized, logged with the URL, and data
            // comes back as raw text.
            string url = SettingConfig.SystemConfigManager().GetChangeBulletinServiceUrl() + "/rebiddingRecord/saveRebiddingRecord";
            string param = JsonResolveTool.Serialize(saveRebiddingRecordDto);
            LogHelper.WriteLog("保存重新招标记录信息服务地址：" + url + param);
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, param, accessToken, out string responseResult, out string msg))
            {
                try
                {
                    if (JsonResultPack.GetInstance(responseResult).RetIsOk())
                    {
                        return JsonResultPack.GetInstance(responseResult).Data;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
                        LogHelper.WriteLog(errorMessage);
                    }
                    return null;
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
        /// Fetches package information for the given stages by sending ?stageIds=... in the query
        /// string with an empty body. The whole data member is read as a list of
        /// RebiddingRecordPackInfo, and nothing is logged before sending.
        /// </summary>
        public List<RebiddingRecordPackInfo> GetRebiddingRecordBuyerNumberList(string accessToken, string stageIds, ref string errorMessage)
        {
            string url = SettingConfig.SystemConfigManager().GetChangeBulletinServiceUrl() + "/rebiddingRecord/getRebiddingRecordBuyerNumberList";
            string param = "?stageIds=" + stageIds;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url + param, "", accessToken, out string responseResult, out string msg))
            {
                try
                {
                    if (JsonResultPack.GetInstance(responseResult).RetIsOk())
                    {
                        // errorMessage receives the server Msg on success as well.
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
                        string busiDataJsonString = JsonResultPack.GetInstance(responseResult).Data;
                        List<RebiddingRecordPackInfo> list = JsonResolveTool.Deserialize<List<RebiddingRecordPackInfo>>(busiDataJsonString);
                        return list;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
                        LogHelper.WriteLog(errorMessage);
                    }
                    // Reached only after a not-OK reply, whose Msg is already in errorMessage and
                    // the log.
                    return null;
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
        /// 重新招标标准要求继续使用的供应商
        /// </summary>
        /// <param name="stageId"></param>
        /// <returns></returns>
        public List<RebiddingSupplierInfo> GetContinueToUseSupplier(string accessToken, string departName, string supplierIds, string stageId, int pageNo,
            int pageSize, out string totalCount, ref string errorMessage)
        {
            // Uses the tender-record service base instead of the change-bulletin base that every
            // other method in this file uses, and adds no /rebiddingRecord segment.
            string url = SettingConfig.SystemConfigManager().GetTenderRecordServiceUrl() + "/getContinueToUseSupplier";
            string param = string.Empty;
            param += "{";
            // With departName D, supplierIds A, stageId S1, pageNo 1 and pageSize 20 the body is
            // {"departName":"D","supplierIds":"A","stageId":"S1","pageNo":1,"pageSize":20}.
            param += "\"departName\":" + Newtonsoft.Json.JsonConvert.ToString(departName) + ",";
            // JsonConvert.ToString above supplies the quotes and escaping for departName.
            // supplierIds and stageId are placed between literal quotes exactly as given.
            param += "\"supplierIds\":\"" + supplierIds + "\",";
            param += "\"stageId\":\"" + stageId + "\",";
            param += "\"pageNo\":" + pageNo.ToString() + ",";
            param += "\"pageSize\":" + pageSize.ToString();
            param += "}";
            // Set empty before sending so each failure path returns an empty totalCount.
            totalCount = string.Empty;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, param, accessToken, out string responseResult, out string msg))
            {
                try
                {
                    if (JsonResultPack.GetInstance(responseResult).RetIsOk())
                    {
                        // Paged like the record lists, with records becoming the list and total
                        // the count. Unlike those lists, errorMessage is left untouched on
                        // success.
                        string busiDataJsonString = JsonResultPack.GetInstance(responseResult).GetDataKeyValue("records");
                        List<RebiddingSupplierInfo> list = JsonResolveTool.Deserialize<List<RebiddingSupplierInfo>>(busiDataJsonString);
                        totalCount = JsonResultPack.GetInstance(responseResult).GetDataKeyValue("total");
                        return list;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
                        LogHelper.WriteLog(errorMessage);
                    }
                    return null;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            else
            {
                // Transport failure: msg from RequestString becomes the error and no total is
                // reported.
                errorMessage = msg;
                return null;
            }
        }
    }
}
