/*
 * Wraps remote tender-management endpoints as synchronous calls: stage time rules, monthly opening
 * plans, the current user's menu, consignment contracts, objections, fee-document purchases and
 * purchase-method exceptions. Each method builds a URL from a base address read through
 * SettingConfig.SystemConfigManager() and adds a JSON body or a query string. It sends the request
 * with the caller's access token through HttpWebRequestUtils.RequestString and unpacks the reply
 * through JsonResultPack. The methods share no fields, and each one reports back three ways: a
 * return value, the ref errorMessage, and LogHelper lines. The return value is null or false when
 * the request fails, the envelope is not OK, or a caught exception occurs. Paged queries also read
 * the records and total keys of the reply data and pass the total back as text through an out
 * parameter.
 */
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.JsonHelper;
using WELRITEC.ProjectManageService.Model;
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WELRITEC.ProjectManageService
{
    using HttpWebRequestUtils = WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils;

    public partial class ProjectManageService : IProjectManageService
    {
        /// <summary>
        /// Percent-encodes one value for use in a query string. A null value becomes an empty
        /// value, because Uri.EscapeDataString throws on null. For example, "a b&amp;c" becomes
        /// "a%20b%26c", so an ampersand inside an id cannot start a new parameter.
        /// </summary>
        private static string EncodeQueryValue(string value)
        {
            return value == null ? string.Empty : Uri.EscapeDataString(value);
        }

        /// <summary>
        /// 根据阶段id集合获取时间规则信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="stageIdList"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<SelectStageTimeRuleInfoByStageIdVo> GetSelectStageTimeRuleInfoByStageIdList(string accessToken, List<string> stageIdList, ref string errorMessage)
        {
            // This outer try also covers building the URL and the body. A null stageIdList makes
            // the foreach throw. That exception lands in the final catch, which returns null and
            // leaves errorMessage as the caller passed it.
            try
            {
                string url = SettingConfig.SystemConfigManager().GetTenderStageTimeRuleServiceUrl() + "/selectStageTimeRuleInfoByStageId";
                // Builds the body by hand in the form {"stageId":[...]}. For ["s1","s2"] the loop
                // produces {"stageId":["s1","s2"]}.
                string param = string.Empty;
                param += "{";
                param += "\"stageId\":";
                param += "[";
                foreach (var item in stageIdList)
                {
                    // JsonConvert.ToString wraps each id in double quotes and escapes any quotes
                    // or backslashes inside it, so an id cannot break the JSON structure of the
                    // body.
                    param += JsonConvert.ToString(item);
                    param += ",";
                }
                // Removes the comma after the last id. With an empty list the text ends in "[", so
                // nothing is removed and the body becomes {"stageId":[]}, which is still valid
                // JSON.
                if (param.EndsWith(","))
                    param = param.Remove(param.Length - 1);
                param += "]";
                param += "}";

                // Writes the URL and the body to the log with no separator between them, so the
                // body appears directly after the endpoint path.
                LogHelper.WriteLog("查询时间规则信息地址：" + url + param);
                // RequestString returns false when the request itself fails, and requestError then
                // becomes the caller's errorMessage. When it returns true, appURLResponse holds
                // the raw reply text, which is handled below.
                if (HttpWebRequestUtils.RequestString(url, param, accessToken, out string appURLResponse, out string requestError))
                {
                    try
                    {
                        LogHelper.WriteLog(string.Format("接口返回结果：{0}", appURLResponse));
                        // The envelope's status is checked before Data is touched. Each later step
                        // calls GetInstance again on the same response text rather than keeping
                        // one parsed object.
                        if (JsonResultPack.GetInstance(appURLResponse).RetIsOk())
                        {
                            string data = JsonResultPack.GetInstance(appURLResponse).Data;
                            // If Data is not a JSON list of this element type, the deserializer's
                            // exception goes to the inner catch. Null is then returned, and
                            // errorMessage is not yet set from Msg at that point.
                            var retObj = JsonResolveTool.Deserialize<List<SelectStageTimeRuleInfoByStageIdVo>>(data);
                            // On success errorMessage is still overwritten with the envelope's
                            // Msg. The return value, not errorMessage, tells the caller whether
                            // the call worked.
                            errorMessage = JsonResultPack.GetInstance(appURLResponse).Msg;
                            return retObj;
                        }
                        else
                        {
                            // A non-OK envelope copies its Msg into errorMessage and also logs it
                            // before null is returned.
                            errorMessage = JsonResultPack.GetInstance(appURLResponse).Msg;
                            LogHelper.WriteLog(errorMessage);
                            return null;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors while reading the envelope or deserializing are logged under a
                        // generic label. Null is returned and errorMessage is not updated here.
                        LogHelper.WriteLog("异常", ex);
                        return null;
                    }
                }
                else
                {
                    // Transport failure: the text from RequestString replaces errorMessage, and no
                    // response body is read or logged.
                    errorMessage = requestError;
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the response handling, such as reading configuration or
                // building the body. errorMessage stays as the caller passed it.
                LogHelper.WriteLog("查询时间规则信息接口接口异常，", ex);
                return null;
            }
        }

        /// <summary>
        /// 获取指定月份的开标计划列表。
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="currentDate"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<GetCertainMonthOpeningListVo> GetCertainMonthOpeningList(string accessToken, string currentDate, ref string errorMessage)
        {
            try
            {
                // Uses the same tender-stage time-rule base URL as
                // GetSelectStageTimeRuleInfoByStageIdList, but a different endpoint.
                string url = SettingConfig.SystemConfigManager().GetTenderStageTimeRuleServiceUrl() + "/getCertainMonthOpeningList";
                string param = string.Empty;
                param += "{";
                // currentDate is sent as a quoted, escaped JSON string exactly as given. No
                // parsing or format check happens here, so any format rule is enforced only by the
                // remote side.
                param += "\"currentDate\":" + JsonConvert.ToString(currentDate);
                param += "}";
                LogHelper.WriteLog("查询指定月份开标列表服务地址：" + url + param);

                // Request and reply handling follow the time-rule query above. A transport failure
                // copies requestError, a non-OK envelope copies Msg, and caught exceptions return
                // null.
                if (HttpWebRequestUtils.RequestString(url, param, accessToken, out string appURLResponse, out string requestError))
                {
                    try
                    {
                        LogHelper.WriteLog(string.Format("接口返回结果：{0}", appURLResponse));
                        if (JsonResultPack.GetInstance(appURLResponse).RetIsOk())
                        {
                            string data = JsonResultPack.GetInstance(appURLResponse).Data;
                            // Data is expected to be a JSON array of opening-plan items. A reply
                            // that is not an array ends in the inner catch and a null result.
                            var retObj = JsonResolveTool.Deserialize<List<GetCertainMonthOpeningListVo>>(data);
                            errorMessage = JsonResultPack.GetInstance(appURLResponse).Msg;
                            return retObj;
                        }
                        else
                        {
                            errorMessage = JsonResultPack.GetInstance(appURLResponse).Msg;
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
                    errorMessage = requestError;
                    return null;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("查询指定月份开标列表接口异常，", ex);
                return null;
            }
        }

        /// <summary>
        /// 查询当前用户的功能菜单列表
        /// </summary>
        /// <param name="accessToken"></param>
        /// <returns></returns>
        public List<ModuleItem> GetMenu(string accessToken, ref string errorMessage)
        {
            try
            {
                // Reads from the user-manager base URL, not the tender-stage one used by the two
                // methods above.
                string url = SettingConfig.SystemConfigManager().GetUserManagerUrl() + "/getMenu";
                // The body is empty, so the access token is the only input the caller supplies.
                // The menu returned therefore depends on the token alone.
                string param = string.Empty;
                LogHelper.WriteLog("查询当前用户的功能菜单列表服务地址：" + url + param);
                if (HttpWebRequestUtils.RequestString(url, param, accessToken, out string appURLResponse, out string requestError))
                {
                    try
                    {
                        LogHelper.WriteLog(string.Format("接口返回结果：{0}", appURLResponse));
                        if (JsonResultPack.GetInstance(appURLResponse).RetIsOk())
                        {
                            string data = JsonResultPack.GetInstance(appURLResponse).Data;
                            // Data is deserialized straight into ModuleItem objects. Paging is not
                            // used, so the whole list arrives in one reply.
                            var retObj = JsonResolveTool.Deserialize<List<ModuleItem>>(data);
                            errorMessage = JsonResultPack.GetInstance(appURLResponse).Msg;
                            return retObj;
                        }
                        else
                        {
                            errorMessage = JsonResultPack.GetInstance(appURLResponse).Msg;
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
                    errorMessage = requestError;
                    return null;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("查询当前用户的功能菜单列表接口异常，", ex);
                return null;
            }
        }

        /// <summary>
        /// 查询委托合同列表
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="contract"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<PretenderingConsignContractPageVo> GetContractByPage(string accessToken, PretenderingConsignContractPageDto contract, out string totalCount, ref string errorMessage)
        {
            // Unlike the three methods above, this one has no outer try. An exception from reading
            // configuration or serializing contract reaches the caller instead of becoming a null
            // return.
            string url = SettingConfig.SystemConfigManager().GetConsignoContractServiceUrl() + "/getContractByPage";
            // The whole DTO is serialized as the body, so every field
            // PretenderingConsignContractPageDto carries is sent as it stands.
            string param = JsonResolveTool.Serialize(contract);
            LogHelper.WriteLog("查询委托合同列表服务地址：" + url + param);
            // totalCount is an out parameter, so it must be assigned on every path. An empty
            // string is what the caller sees on any failure, including when deserializing records
            // throws before the total is read.
            totalCount = string.Empty;
            if (HttpWebRequestUtils.RequestString(url, param, accessToken, out string appURLResponse, out string requestError))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", appURLResponse));
                    if (JsonResultPack.GetInstance(appURLResponse).RetIsOk())
                    {
                        // errorMessage is set before deserializing here. On a deserialization
                        // error it therefore already holds Msg, unlike in the non-paged queries
                        // above.
                        errorMessage = JsonResultPack.GetInstance(appURLResponse).Msg;
                        // The Data object is treated as a page: records holds the rows and total
                        // holds the overall count. Both are read with GetDataKeyValue rather than
                        // through Data.
                        string data = JsonResultPack.GetInstance(appURLResponse).GetDataKeyValue("records");
                        var retObj = JsonResolveTool.Deserialize<List<PretenderingConsignContractPageVo>>(data);
                        // The total is passed back as unparsed text. A caller that needs a number
                        // must convert it and handle an empty string.
                        totalCount = JsonResultPack.GetInstance(appURLResponse).GetDataKeyValue("total");
                        return retObj;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(appURLResponse).Msg;
                        LogHelper.WriteLog(errorMessage);
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("查询委托合同列表异常", ex);
                    return null;
                }
            }
            else
            {
                errorMessage = requestError;
                return null;
            }

        }

        /// <summary>
        /// 保存委托合同信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="consignContract"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool SaveContract(string accessToken, PretenderingConsignContractDto consignContract, ref string errorMessage)
        {
            // The path segment is /saveConstract as written. Changing it to match the method name
            // would address a different URL.
            string url = SettingConfig.SystemConfigManager().GetConsignoContractServiceUrl() + "/saveConstract";
            string param = JsonResolveTool.Serialize(consignContract);
            LogHelper.WriteLog("保存委托合同信息服务地址：" + url + param);
            if (HttpWebRequestUtils.RequestString(url, param, accessToken, out string appURLResponse, out string requestError))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", appURLResponse));
                    // Success is decided only by RetIsOk. Data is ignored, so the caller gets back
                    // no id or copy of the saved contract.
                    if (JsonResultPack.GetInstance(appURLResponse).RetIsOk())
                    {
                        // On success errorMessage holds the envelope's Msg even though the return
                        // is true.
                        errorMessage = JsonResultPack.GetInstance(appURLResponse).Msg;
                        return true;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(appURLResponse).Msg;
                        LogHelper.WriteLog(errorMessage);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("保存委托合同信息异常", ex);
                    return false;
                }
            }
            else
            {
                errorMessage = requestError;
                return false;
            }
        }

        /// <summary>
        /// 查询委托合同信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="contractId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public PretenderingConsignContractDto GetContract(string accessToken, string contractId, ref string errorMessage)
        {
            string url = SettingConfig.SystemConfigManager().GetConsignoContractServiceUrl() + "/getContract";
            // contractId goes into a query string, encoded by EncodeQueryValue. For example, "a
            // b&c" becomes ?contractId=a%20b%26c, and a null id becomes ?contractId= with an empty
            // value.
            string param = "?contractId=" + EncodeQueryValue(contractId);
            LogHelper.WriteLog("查询委托合同信息服务地址：" + url + param);
            // This overload takes an extra true flag and receives the query string as its second
            // argument, with the URL passed without it. DeleteExpectionInfo and
            // GetExceptionByExceptionId instead append the query to the URL and pass an empty
            // second argument to the overload without the flag.
            if (HttpWebRequestUtils.RequestString(url, param, accessToken, true, out string appURLResponse, out string requestError))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", appURLResponse));
                    if (JsonResultPack.GetInstance(appURLResponse).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(appURLResponse).Msg;
                        string data = JsonResultPack.GetInstance(appURLResponse).Data;
                        // The result has the same DTO type that SaveContract accepts, so a fetched
                        // contract can be changed and passed back to SaveContract.
                        var retObj = JsonResolveTool.Deserialize<PretenderingConsignContractDto>(data);
                        return retObj;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(appURLResponse).Msg;
                        LogHelper.WriteLog(errorMessage);
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("查询委托合同信息异常", ex);
                    return null;
                }
            }
            else
            {
                errorMessage = requestError;
                return null;
            }
        }

        /// <summary>
        /// 删除委托合同信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="contractId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool DeleteConstractById(string accessToken, string contractId, ref string errorMessage)
        {
            string url = SettingConfig.SystemConfigManager().GetConsignoContractServiceUrl() + "/deleteConstractById";
            // Builds the query the same way as GetContract and sends it through the same flagged
            // overload.
            string param = "?contractId=" + EncodeQueryValue(contractId);
            LogHelper.WriteLog("删除委托合同信息服务地址：" + url + param);
            if (HttpWebRequestUtils.RequestString(url, param, accessToken, true, out string appURLResponse, out string requestError))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", appURLResponse));
                    // Only RetIsOk decides the result. Data is ignored, and errorMessage receives
                    // Msg on both the success and failure branches.
                    if (JsonResultPack.GetInstance(appURLResponse).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(appURLResponse).Msg;
                        return true;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(appURLResponse).Msg;
                        LogHelper.WriteLog(errorMessage);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("删除委托合同信息异常", ex);
                    return false;
                }
            }
            else
            {
                errorMessage = requestError;
                return false;
            }
        }

        /// <summary>
        /// 查询委托合同是否已关联招标项目
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="contractId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public string GetRelevanceTenderProjectStatus(string accessToken, string contractId, ref string errorMessage)
        {
            string url = SettingConfig.SystemConfigManager().GetConsignoContractServiceUrl() + "/getRelevanceTenderProjectStatusVo";
            // Unlike GetContract, this endpoint takes contractId in a JSON body, for example
            // {"contractId":"c1"}, sent through the overload without the flag.
            string param = "{\"contractId\":" + JsonConvert.ToString(contractId) + "}";
            LogHelper.WriteLog("查询委托合同是否已关联招标项目服务地址：" + url + param);
            if (HttpWebRequestUtils.RequestString(url, param, accessToken, out string appURLResponse, out string requestError))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", appURLResponse));
                    if (JsonResultPack.GetInstance(appURLResponse).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(appURLResponse).Msg;
                        // Returns the raw text of data.isRelevanceTenderProject with no
                        // conversion. Null means the call failed, and any status value comes back
                        // exactly as the server wrote it.
                        string data = JsonResultPack.GetInstance(appURLResponse).GetDataKeyValue("isRelevanceTenderProject");
                        return data;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(appURLResponse).Msg;
                        LogHelper.WriteLog(errorMessage);
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("查询委托合同是否已关联招标项目异常", ex);
                    return null;
                }
            }
            else
            {
                errorMessage = requestError;
                return null;
            }
        }

        /// <summary>
        /// 查询委托合同关联的招标项目列表
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="contractId"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<GetEntrustContractTenderProjectListVo> GetEntrustContentTenderProjectList(string accessToken, string contractId, int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            string url = SettingConfig.SystemConfigManager().GetConsignoContractServiceUrl() + "/getEntrustContentTenderProjectList";
            string param = string.Empty;
            param += "{";
            // pageNo and pageSize are written as bare JSON numbers. For contractId "c1", page 2
            // and size 10, the body is {"contractId":"c1","pageNo":2,"pageSize":10}. No range
            // check is made, so zero or negative values reach the server unchanged.
            param += "\"contractId\":" + JsonConvert.ToString(contractId) + ",";
            param += "\"pageNo\":" + pageNo + ",";
            param += "\"pageSize\":" + pageSize;
            param += "}";

            LogHelper.WriteLog("查询委托合同关联的招标项目列表服务地址：" + url + param);
            // An empty total is the value seen on every failure path, assigned before the request
            // so the out parameter is always set.
            totalCount = string.Empty;
            if (HttpWebRequestUtils.RequestString(url, param, accessToken, out string appURLResponse, out string requestError))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", appURLResponse));
                    if (JsonResultPack.GetInstance(appURLResponse).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(appURLResponse).Msg;
                        // The reply data is a page object: rows come from records and the count
                        // from total, just as in GetContractByPage.
                        string data = JsonResultPack.GetInstance(appURLResponse).GetDataKeyValue("records");
                        var retObj = JsonResolveTool.Deserialize<List<GetEntrustContractTenderProjectListVo>>(data);
                        totalCount = JsonResultPack.GetInstance(appURLResponse).GetDataKeyValue("total");
                        return retObj;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(appURLResponse).Msg;
                        LogHelper.WriteLog(errorMessage);
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("查询委托合同关联的招标项目列表异常", ex);
                    return null;
                }
            }
            else
            {
                errorMessage = requestError;
                return null;
            }


        }

        /// <summary>
        /// 使委托合同废弃或失效
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="contractId"></param>
        /// <param name="operationType"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool DiscardOrInvalidContract(string accessToken, string contractId, string operationType, ref string errorMessage)
        {
            string url = SettingConfig.SystemConfigManager().GetConsignoContractServiceUrl() + "/discardOrInvalidContract";
            // Each value is encoded on its own. A contractId of "1&operationType=x" is sent as
            // 1%26operationType%3Dx and cannot override the real operationType parameter.
            string param = "?contractId=" + EncodeQueryValue(contractId) + "&operationType=" + EncodeQueryValue(operationType);
            LogHelper.WriteLog("使委托合同废弃或失效服务地址：" + url + param);
            // Uses the flagged overload with the query as the second argument, like GetContract
            // and DeleteConstractById.
            if (HttpWebRequestUtils.RequestString(url, param, accessToken, true, out string appURLResponse, out string requestError))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", appURLResponse));
                    if (JsonResultPack.GetInstance(appURLResponse).RetIsOk())
                    {
                        // Only the envelope status decides the bool result. errorMessage is still
                        // set to Msg on success.
                        errorMessage = JsonResultPack.GetInstance(appURLResponse).Msg;
                        return true;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(appURLResponse).Msg;
                        LogHelper.WriteLog(errorMessage);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("使委托合同废弃或失效异常", ex);
                    return false;
                }
            }
            else
            {
                errorMessage = requestError;
                return false;
            }
        }

        /// <summary>
        /// 查询异议投诉列表
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="tenderName"></param>
        /// <param name="objectionMode"></param>
        /// <param name="supplierName"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<ListManagerRaiseObjectionPagesVo> ListManagerRaiseObjectionPages(string accessToken, string tenderNo, string tenderName, string objectionMode, string supplierName, int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            // The path adds a /tenderObjection controller segment to the clarification base URL.
            string url = SettingConfig.SystemConfigManager().GetClarificationServiceUrl() + "/tenderObjection/listManagerRaiseObjectionPages";
            string param = string.Empty;
            // All four text filters are included in every body whatever their values. No field is
            // left out for null or empty input, and each is quoted and escaped by
            // JsonConvert.ToString.
            param += "{";
            param += "\"tenderNo\":" + JsonConvert.ToString(tenderNo) + ",";
            param += "\"tenderName\":" + JsonConvert.ToString(tenderName) + ",";
            param += "\"objectionMode\":" + JsonConvert.ToString(objectionMode) + ",";
            param += "\"supplierName\":" + JsonConvert.ToString(supplierName) + ",";
            param += "\"pageNo\":" + pageNo + ",";
            param += "\"pageSize\":" + pageSize;
            param += "}";

            LogHelper.WriteLog("查询异议投诉列表服务地址：" + url + param);
            totalCount = string.Empty;
            if (HttpWebRequestUtils.RequestString(url, param, accessToken, out string appURLResponse, out string requestError))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", appURLResponse));
                    if (JsonResultPack.GetInstance(appURLResponse).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(appURLResponse).Msg;
                        // Rows come from records and the count from total, with the same page
                        // handling as the other paged queries in this class.
                        string data = JsonResultPack.GetInstance(appURLResponse).GetDataKeyValue("records");
                        var retObj = JsonResolveTool.Deserialize<List<ListManagerRaiseObjectionPagesVo>>(data);
                        totalCount = JsonResultPack.GetInstance(appURLResponse).GetDataKeyValue("total");
                        return retObj;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(appURLResponse).Msg;
                        LogHelper.WriteLog(errorMessage);
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("查询异议投诉列表异常", ex);
                    return null;
                }
            }
            else
            {
                errorMessage = requestError;
                return null;
            }


        }

        /// <summary>
        /// 查询风险控制部提出的异议投诉列表
        /// </summary>
        /// <param name="tenderNo"></param>
        /// <param name="tenderName"></param>
        /// <param name="objectionMode"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<ListRiskDepartObjectionPagesVo> ListRiskDepartObjectionPages(string accessToken, string tenderNo, string tenderName, string objectionMode, string createUser, int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            // Has the same body shape as ListManagerRaiseObjectionPages, but posts createUser in
            // place of supplierName to the listRiskDepartObjectionPages endpoint.
            string url = SettingConfig.SystemConfigManager().GetClarificationServiceUrl() + "/tenderObjection/listRiskDepartObjectionPages";
            string param = string.Empty;
            param += "{";
            param += "\"tenderNo\":" + JsonConvert.ToString(tenderNo) + ",";
            param += "\"tenderName\":" + JsonConvert.ToString(tenderName) + ",";
            param += "\"objectionMode\":" + JsonConvert.ToString(objectionMode) + ",";
            param += "\"createUser\":" + JsonConvert.ToString(createUser) + ",";
            param += "\"pageNo\":" + pageNo + ",";
            param += "\"pageSize\":" + pageSize;
            param += "}";

            LogHelper.WriteLog("查询风险控制部提出的异议投诉列表服务地址：" + url + param);
            // totalCount is reset to an empty string before the request, so it is empty on every
            // failure path.
            totalCount = string.Empty;
            if (HttpWebRequestUtils.RequestString(url, param, accessToken, out string appURLResponse, out string requestError))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", appURLResponse));
                    if (JsonResultPack.GetInstance(appURLResponse).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(appURLResponse).Msg;
                        string data = JsonResultPack.GetInstance(appURLResponse).GetDataKeyValue("records");
                        var retObj = JsonResolveTool.Deserialize<List<ListRiskDepartObjectionPagesVo>>(data);
                        totalCount = JsonResultPack.GetInstance(appURLResponse).GetDataKeyValue("total");
                        return retObj;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(appURLResponse).Msg;
                        LogHelper.WriteLog(errorMessage);
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("查询风险控制部提出的异议投诉列表异常", ex);
                    return null;
                }
            }
            else
            {
                errorMessage = requestError;
                return null;
            }
        }

        /// <summary>
        /// 查询所有收费文件的购买信息列表
        /// </summary>
        /// <param name="tenderNo"></param>
        /// <param name="managerName"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<QueryAllChargingFileListVo> QueryAllChargingFileList(string accessToken, string tenderNo, string managerName, string department, int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            // Uses the clarification base URL with the tenderFeeDocController path. The filters
            // are tenderNo, managerName and department, plus paging.
            string url = SettingConfig.SystemConfigManager().GetClarificationServiceUrl() + "/tenderFeeDocController/queryAllChargingFileList";
            string param = string.Empty;
            param += "{";
            param += "\"tenderNo\":" + JsonConvert.ToString(tenderNo) + ",";
            param += "\"managerName\":" + JsonConvert.ToString(managerName) + ",";
            param += "\"department\":" + JsonConvert.ToString(department) + ",";
            param += "\"pageNo\":" + pageNo + ",";
            param += "\"pageSize\":" + pageSize;
            param += "}";

            LogHelper.WriteLog("查询所有收费文件的购买信息列表的服务地址：" + url + param);
            // As in the other paged queries, an empty totalCount together with a null result marks
            // a failed call.
            totalCount = string.Empty;
            if (HttpWebRequestUtils.RequestString(url, param, accessToken, out string appURLResponse, out string requestError))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", appURLResponse));
                    if (JsonResultPack.GetInstance(appURLResponse).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(appURLResponse).Msg;
                        string data = JsonResultPack.GetInstance(appURLResponse).GetDataKeyValue("records");
                        var retObj = JsonResolveTool.Deserialize<List<QueryAllChargingFileListVo>>(data);
                        totalCount = JsonResultPack.GetInstance(appURLResponse).GetDataKeyValue("total");
                        return retObj;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(appURLResponse).Msg;
                        LogHelper.WriteLog(errorMessage);
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("查询所有收费文件的购买信息列表异常", ex);
                    return null;
                }
            }
            else
            {
                errorMessage = requestError;
                return null;
            }

            
        }

        /// <summary>
        /// 查询变更采购方式列表
        /// </summary>
        /// <param name="tenderId"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<GetExceptionListVo> GetExceptionList(string accessToken, string tenderId, int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            // Reads from the change-bulletin base URL under the /exception path, which the
            // remaining methods of this class share.
            string url = SettingConfig.SystemConfigManager().GetChangeBulletinServiceUrl() + "/exception/getExceptionList";
            string param = string.Empty;
            param += "{";
            param += "\"tenderId\":" + JsonConvert.ToString(tenderId) + ",";
            param += "\"pageNo\":" + pageNo + ",";
            param += "\"pageSize\":" + pageSize;
            param += "}";

            LogHelper.WriteLog("查询变更采购方式列表服务地址：" + url + param);
            totalCount = string.Empty;
            if (HttpWebRequestUtils.RequestString(url, param, accessToken, out string appURLResponse, out string requestError))
            {
                try
                {
                    // Unlike the methods above, the raw response is not logged here. Only a non-OK
                    // message or a caught exception reaches the log.
                    if (JsonResultPack.GetInstance(appURLResponse).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(appURLResponse).Msg;
                        // The reply data is read as a records/total page, matching the other paged
                        // queries.
                        string data = JsonResultPack.GetInstance(appURLResponse).GetDataKeyValue("records");
                        var retObj = JsonResolveTool.Deserialize<List<GetExceptionListVo>>(data);
                        totalCount = JsonResultPack.GetInstance(appURLResponse).GetDataKeyValue("total");
                        return retObj;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(appURLResponse).Msg;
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
                errorMessage = requestError;
                return null;
            }

        }

        /// <summary>
        /// 查询制作变更采购方式时未制作的标段列表
        /// </summary>
        /// <param name="tenderId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<PackInfo> GetExpectionChoicePackageInfo(string accessToken, string tenderId, string stageIds, ref string errorMessage)
        {
            string url = SettingConfig.SystemConfigManager().GetChangeBulletinServiceUrl() + "/exception/getExpectionChoicePackageInfo";
            string param = string.Empty;
            param += "{";
            param += "\"tenderId\":" + JsonConvert.ToString(tenderId) + ",";
            // stageIds is a single string sent as a JSON string, not as an array as in
            // GetSelectStageTimeRuleInfoByStageIdList. Any separator between several ids must
            // already be part of that string.
            param += "\"stageIds\":" + JsonConvert.ToString(stageIds);
            param += "}";

            LogHelper.WriteLog("查询制作变更采购方式时未制作的标段列表服务地址：" + url + param);
            if (HttpWebRequestUtils.RequestString(url, param, accessToken, out string appURLResponse, out string requestError))
            {
                try
                {
                    if (JsonResultPack.GetInstance(appURLResponse).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(appURLResponse).Msg;
                        // Data here is a plain list rather than a records/total page, so it is
                        // deserialized directly.
                        string data = JsonResultPack.GetInstance(appURLResponse).Data;
                        var retObj = JsonResolveTool.Deserialize<List<PackInfo>>(data);
                        return retObj;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(appURLResponse).Msg;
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
                errorMessage = requestError;
                return null;
            }
        }

        /// <summary>
        /// 删除单条变更采购方式
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="exceptionId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool DeleteExpectionInfo(string accessToken, string exceptionId, ref string errorMessage)
        {
            string url = SettingConfig.SystemConfigManager().GetChangeBulletinServiceUrl() + "/exception/deleteExpectionInfo";
            // exceptionId is percent-encoded before it goes into the query, so reserved characters
            // cannot change the request path or parameters.
            string param = "?exceptionId=" + EncodeQueryValue(exceptionId);

            LogHelper.WriteLog("删除单条变更采购方式服务地址：" + url + param);
            // Here the query string is appended to the URL and the second argument is empty, using
            // the overload without the flag.
            if (HttpWebRequestUtils.RequestString(url + param, "", accessToken, out string appURLResponse, out string requestError))
            {
                try
                {
                    if (JsonResultPack.GetInstance(appURLResponse).RetIsOk())
                    {
                        // On success errorMessage is not touched, so it keeps whatever value the
                        // caller passed in.
                        return true;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(appURLResponse).Msg;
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
                errorMessage = requestError;
                return false;
            }
        }

        /// <summary>
        /// 根据异常id 获取异常变更详情
        /// </summary>
        /// <param name="exceptionId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public GetExceptionPackByExceptionIdListVo GetExceptionByExceptionId(string accessToken, string exceptionId, ref string errorMessage)
        {
            string url = SettingConfig.SystemConfigManager().GetChangeBulletinServiceUrl() + "/exception/getExceptionByExceptionId";
            // The query is built the same way as in DeleteExpectionInfo, and is likewise appended
            // to the URL with an empty second argument.
            string param = "?exceptionId=" + EncodeQueryValue(exceptionId);

            LogHelper.WriteLog("根据异常id 获取异常变更详情服务地址：" + url + param);
            if (HttpWebRequestUtils.RequestString(url + param, "", accessToken, out string appURLResponse, out string requestError))
            {
                try
                {
                    if (JsonResultPack.GetInstance(appURLResponse).RetIsOk())
                    {
                        // Data is a single object, deserialized into one detail value.
                        // errorMessage is left unchanged on success.
                        string data = JsonResultPack.GetInstance(appURLResponse).Data;
                        var retObj = JsonResolveTool.Deserialize<GetExceptionPackByExceptionIdListVo>(data);
                        return retObj;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(appURLResponse).Msg;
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
                errorMessage = requestError;
                return null;
            }
        }

        /// <summary>
        /// 保存/提交异常变更信息
        /// </summary>
        /// <param name="saveExceptionDto"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public string SaveException(string accessToken, SaveExceptionDto saveExceptionDto, ref string errorMessage)
        {
            string url = SettingConfig.SystemConfigManager().GetChangeBulletinServiceUrl() + "/exception/saveException";
            string param = string.Empty;
            // The empty starting value is replaced at once by the serialized DTO, so the whole
            // SaveExceptionDto forms the body.
            param = JsonResolveTool.Serialize(saveExceptionDto);

            LogHelper.WriteLog("保存/提交异常变更信息服务地址：" + url + param);
            if (HttpWebRequestUtils.RequestString(url, param, accessToken, out string appURLResponse, out string requestError))
            {
                try
                {
                    if (JsonResultPack.GetInstance(appURLResponse).RetIsOk())
                    {
                        // Returns the Data text as it is, without deserializing it. errorMessage
                        // stays unchanged on success, and every failure path returns null.
                        return JsonResultPack.GetInstance(appURLResponse).Data;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(appURLResponse).Msg;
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
                errorMessage = requestError;
                return null;
            }
        }
    }
}
