/*
 * Wraps a set of remote service endpoints for tender projects, contracts, organizations,
 * materials, packages and price limits, each method making one request and turning the reply into
 * a plain value, list, object or success flag. Every method builds its address from a base URL
 * read from configuration plus a fixed path, builds its request text either as a hand-assembled
 * JSON object or as "&key=value" pairs, logs it and calls RequestString. When the transport
 * succeeds, JsonResultPack reads the reply: RetIsOk picks between reading data and reporting the
 * service message, and exceptions raised while parsing are logged and turned into the method's
 * failure value. The methods share no state, so they can be called in any order; the caller passes
 * errorMessage by ref, so it must hold a value before the call.
 */
using System;
using System.Collections.Generic;

using WELRITEC.JsonHelper;
using WELRITEC.BaseLibrary;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.ProjectManageService.Model;
using Comm.Library;

namespace WELRITEC.ProjectManageService
{
    /// <summary>
    /// 项目服务
    /// </summary>
    public partial class ProjectManageService : IProjectManageService
    {
        /// <summary>
        /// 调用接口获取自定义规则下一个编码
        /// </summary>
        /// <param name="accessToken">token</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns>编码</returns>
        public string GetTenderNoByRule(string accessToken,ref string errorMessage)
        {
            // The base address is read from configuration on each call, so a changed setting
            // applies to the next request; the path already begins with a slash, so a base ending
            // in one would give a doubled slash.
            string url = SettingConfig.SystemConfigManager().GetBiddingProjectServiceUrl() + "/getTenderNoByRule";
            // This endpoint takes no inputs, so an empty JSON object is sent; the token goes
            // through the separate accessToken argument, not inside this text.
            string parameters = "{}";
            // URL and request text are logged run together with no separator; the token is not
            // part of this text, so it is not written here.
            LogHelper.WriteLog(url + parameters);
            string responseResult, error;
            // RequestString returns false when the call itself fails and puts the reason in error;
            // only on true is responseResult read. This call and the configuration lookup sit
            // outside the try, so an exception thrown by either reaches the caller instead of
            // becoming "".
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameters, accessToken, out responseResult, out error))
            {
                try
                {

                    // The raw reply is logged before any parsing, so a reply that later fails to
                    // parse is still on record.
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", responseResult));
                    // The reply text goes through GetInstance again for each field read below,
                    // rather than being parsed once and kept in a local.
                    if (JsonResultPack.GetInstance(responseResult).RetIsOk())
                    {
                        // The number is read by key from the data part of the reply; the service
                        // message is copied to errorMessage even on success, so callers should
                        // judge success by a non-empty return, not by an empty errorMessage.
                        string tenderNo = JsonResultPack.GetInstance(responseResult).GetDataKeyValue("tenderNo");
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;

                        return tenderNo;

                    }
                    else
                    {
                        // A refusal from the service is reported twice: its message goes back
                        // through errorMessage and into the log.
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
                        LogHelper.WriteLog(errorMessage);

                        return "";
                    }
                }
                catch (Exception ex)
                {
                    // The exception is only logged; errorMessage is not assigned on this path, so
                    // it keeps whatever value the caller passed in, and "" is the only sign of
                    // failure.
                    LogHelper.WriteLog("异常", ex);

                    return "";
                }

            }
            else
            {
                // Transport failure: the request error replaces errorMessage and the reply is
                // never parsed.
                errorMessage = error;
                return "";
            }
        }

        /// <summary>
        /// 分页获取委托合同列表
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="contractNo"></param>
        /// <param name="contractName"></param>
        /// <param name="status"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount">总条数</param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<ConsignoContract> GetContractListByPage(string accessToken, string contractNo, string contractName, string status, int pageNo
            , int pageSize, out string totalCount, ref string errorMessage)
        {
            // Contracts use their own configured base address, separate from the one used for
            // tender numbering.
            string url = SettingConfig.SystemConfigManager().GetConsignoContractServiceUrl() + "/getContractByPage";
            string parameters = "";
            // The JSON is assembled by hand: text fields are quoted, paging numbers are not. With
            // contractNo "C01", contractName "", status "1", pageNo 1 and pageSize 10 the result
            // is {"contractNo":"C01","contractName":"","status":"1","pageNo":1,"pageSize":10}.
            parameters += "{";
            parameters += "\"contractNo\":\"" + contractNo + "\",";
            parameters += "\"contractName\":\"" + contractName + "\",";
            parameters += "\"status\":\"" + status + "\",";
            parameters += "\"pageNo\":" + pageNo.ToString() + ",";
            // pageSize is the last key, so it carries no trailing comma; adding a field after it
            // means moving the comma.
            parameters += "\"pageSize\":" + pageSize.ToString();
            parameters += "}";
            // An out parameter must be set on every return path, so it is set to "" before any
            // branch; every failure path then leaves it "".
            totalCount = "";

            LogHelper.WriteLog(url + parameters);
            string responseResult, requestError;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameters, accessToken, out responseResult, out requestError))
            {
                try
                {

                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", responseResult));
                    if (JsonResultPack.GetInstance(responseResult).RetIsOk())
                    {
                        // The page items arrive as a JSON string under the "records" key of the
                        // data part and are then deserialized into the model list.
                        string records = JsonResultPack.GetInstance(responseResult).GetDataKeyValue("records");
                        List<ConsignoContract> listContract = JsonResolveTool.Deserialize<List<ConsignoContract>>(records);
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
                        // The total is kept as the string the reply holds, not parsed into a
                        // number; it is only filled on success.
                        totalCount = JsonResultPack.GetInstance(responseResult).GetDataKeyValue("total");

                        return listContract;

                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
                        LogHelper.WriteLog(errorMessage);

                        // null is the failure value for list-returning methods, so callers must
                        // check for it before iterating.
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    // Covers parsing and deserialization errors; totalCount stays "" and
                    // errorMessage keeps its prior value.
                    LogHelper.WriteLog("异常", ex);

                    return null;
                }

            }
            else
            {
                // Transport failure leaves totalCount at "" from the assignment above.
                errorMessage = requestError;
                return null;
            }
        }

        /// <summary>
        /// 分页获取项目项目建设列表
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="projectNo"></param>
        /// <param name="projectName"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount">总条数</param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<BuildingProject> GetBuildingProjectListByPage(string accessToken, string projectNo,
            string projectName, int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            // Building projects come from their own configured base address.
            string url = SettingConfig.SystemConfigManager().GetBuildingProjectServiceUrl() + "/getBuildingProjectPages";
            string parameters = "";
            // Same hand-built shape as the contract query but without a status field; projectNo
            // "P1", projectName "" and page 2 of 20 give
            // {"projectNo":"P1","projectName":"","pageNo":2,"pageSize":20}.
            parameters += "{";
            parameters += "\"projectNo\":\"" + projectNo + "\",";
            parameters += "\"projectName\":\"" + projectName + "\",";
            parameters += "\"pageNo\":" + pageNo.ToString() + ",";
            parameters += "\"pageSize\":" + pageSize.ToString();
            parameters += "}";
            // Set before the request so the out parameter holds "" on every failure path.
            totalCount = "";

            LogHelper.WriteLog(url + parameters);
            string responseResult, requestError;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameters, accessToken, out responseResult, out requestError))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", responseResult));
                    if (JsonResultPack.GetInstance(responseResult).RetIsOk())
                    {
                        // Items are read from "records" and the total from "total", the same keys
                        // as the contract page.
                        string records = JsonResultPack.GetInstance(responseResult).GetDataKeyValue("records");
                        List<BuildingProject> listProject = JsonResolveTool.Deserialize<List<BuildingProject>>(records);
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
                        totalCount = JsonResultPack.GetInstance(responseResult).GetDataKeyValue("total");

                        return listProject;

                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
                        LogHelper.WriteLog(errorMessage);

                        return null;
                    }
                }
                catch (Exception ex)
                {
                    // Exception path: logged only, returns null with totalCount still "".
                    LogHelper.WriteLog("异常", ex);

                    return null;
                }


            }
            else
            {
                // The request error, not a service message, is what the caller sees here.
                errorMessage = requestError;
                return null;
            }

        }

        /// <summary>
        /// 根据角色名称获取组织列表
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="departRoleName"></param>
        /// <param name="orgCode"></param>
        /// <param name="orgName"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<BiddingOrganization> GetDepartListByDepartRoleName(string accessToken, string departRoleName,
            string orgCode, string orgName, int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {

            // Organizations are looked up through the role service address, not the project one.
            string url = SettingConfig.SystemConfigManager().GetRoleServiceUrl() + "/getDepartListByDepartRoleName";
            string parameters = "";
            parameters += "{";
            parameters += "\"departRoleName\":\"" + departRoleName + "\",";
            parameters += "\"orgCode\":\"" + orgCode + "\",";
            // The orgName argument is sent under the key "departName", so the service matches it
            // against that field.
            parameters += "\"departName\":\"" + orgName + "\",";
            parameters += "\"pageNo\":" + pageNo.ToString() + ",";
            parameters += "\"pageSize\":" + pageSize.ToString();
            parameters += "}";
            // Assigned up front so the out parameter is set on every return path.
            totalCount = "";

            LogHelper.WriteLog(url + parameters);
            string responseResult, requestError;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameters, accessToken, out responseResult, out requestError))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", responseResult));
                    if (JsonResultPack.GetInstance(responseResult).RetIsOk())
                    {
                        // Unlike the other paging methods, this reply's items are read from the
                        // "results" key, even though the local is named records; the total still
                        // comes from "total".
                        string records = JsonResultPack.GetInstance(responseResult).GetDataKeyValue("results");
                        List<BiddingOrganization> listOrg = JsonResolveTool.Deserialize<List<BiddingOrganization>>(records);
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
                        totalCount = JsonResultPack.GetInstance(responseResult).GetDataKeyValue("total");

                        return listOrg;

                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
                        LogHelper.WriteLog(errorMessage);

                        return null;
                    }
                }
                catch (Exception ex)
                {
                    // Exception while reading the reply: logged, null returned, errorMessage left
                    // as passed in.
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
        /// 保存投标项目基础信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="parameters"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public string SaveBaseTenderProjectInfo(string accessToken, string parameters, ref string errorMessage)
        {
            string url = SettingConfig.SystemConfigManager().GetBiddingProjectServiceUrl() + "/saveBaseTenderProjectInfo";
            // The caller supplies the complete request text already serialized, and it is
            // forwarded unchanged, so its format and escaping are the caller's responsibility.
            string parameter = parameters;
            // The whole caller-built text is logged along with the URL.
            LogHelper.WriteLog(url + parameter);
            string responseResult, requestError;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameter, accessToken, out responseResult, out requestError))
            {
                try
                {

                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", responseResult));
                    if (JsonResultPack.GetInstance(responseResult).RetIsOk())
                    {
                        // On success the saved project's id is read from the "tenderId" key; it is
                        // the handle later methods take as tenderId.
                        string tenderId = JsonResultPack.GetInstance(responseResult).GetDataKeyValue("tenderId");
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;

                        return tenderId;

                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
                        LogHelper.WriteLog(errorMessage);

                        // "" is the failure value for every failure path of this method, so a
                        // caller cannot tell a refusal from an exception by the return alone.
                        return "";
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);

                    return "";
                }
            }
            else
            {
                errorMessage = requestError;
                return "";
            }
        }

        /// <summary>
        /// 查询投标项目基础信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public TenderProjectInfo QueryBaseTenderProjectInfo(string accessToken, string tenderId, ref string errorMessage)
        {

            string url = SettingConfig.SystemConfigManager().GetBiddingProjectServiceUrl() + "/queryBaseTenderProjectInfo";
            // Query methods send "&key=value" pairs instead of JSON, each pair starting with "&";
            // tenderId "T1" and token "tok" give "&tenderId=T1&accessToken=tok".
            string parameters = string.Empty;
            parameters += "&tenderId=" + tenderId;
            // The token is placed inside the parameter string here, because the overload used
            // below takes no separate token argument.
            parameters += "&accessToken=" + accessToken;
            // The log line is rebuilt with only tenderId, so the token carried in parameters is
            // not written to the log.
            LogHelper.WriteLog(url + "&tenderId=" + tenderId);
            string responseResult, requestError;
            // Four-argument overload: there is no accessToken argument, so the token is only what
            // the parameter string carries.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameters, out responseResult, out requestError))
            {
                try
                {

                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", responseResult));
                    if (JsonResultPack.GetInstance(responseResult).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
                        // The whole data part, not a single key, is the project record and is
                        // deserialized as one object.
                        string tenderInfo = JsonResultPack.GetInstance(responseResult).Data;
                       TenderProjectInfo tenderProjectInfo = JsonResolveTool.Deserialize<TenderProjectInfo>(tenderInfo);

                        return tenderProjectInfo;

                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
                        LogHelper.WriteLog(errorMessage);

                       // null on refusal, exception or transport failure; only a successful reply
                       // yields an object.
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
        /// 保存投标项目部门设置
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="parameters"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool SaveTenderProjectDepartInfo(string accessToken, string parameters, ref string errorMessage)
        {
            // Department settings have their own configured base address.
            string url = SettingConfig.SystemConfigManager().GetBiddingProjectDepartServiceUrl() + "/saveTenderProjectDepartInfo";
            // Caller-built text, sent and logged exactly as given.
            string parameter = parameters;
            LogHelper.WriteLog(url + parameter);
            string responseResult, requestError;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameter, accessToken, out responseResult, out requestError))
            {
                try
                {

                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", responseResult));
                    if (JsonResultPack.GetInstance(responseResult).RetIsOk())
                    {
                        // Success returns only a flag; nothing from the data part is read, and
                        // errorMessage receives the service message.
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;

                        return true;

                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
                        LogHelper.WriteLog(errorMessage);

                        // false here means the service answered but refused; errorMessage holds
                        // its reason.
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);

                    // false from an exception comes with errorMessage unchanged, so it may still
                    // hold the caller's earlier text.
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
        /// 查询投标项目部门设置
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public TenderProjectDepartInfo QueryTenderProjectDepartInfo(string accessToken, string tenderId, ref string errorMessage)
        {
            // Reads from the same department base address that the save method above writes to.
            string url = SettingConfig.SystemConfigManager().GetBiddingProjectDepartServiceUrl() + "/queryTenderProjectDepartInfo";
            string parameters = string.Empty;
            // Same "&tenderId=...&accessToken=..." form as the project query; the token travels
            // inside this string.
            parameters += "&tenderId=" + tenderId;
            parameters += "&accessToken=" + accessToken;
            // Only tenderId is logged, keeping the token out of the log line.
            LogHelper.WriteLog(url + "&tenderId=" + tenderId);
            string responseResult, requestError;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameters, out responseResult, out requestError))
            {
                try
                {

                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", responseResult));
                    if (JsonResultPack.GetInstance(responseResult).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
                        string tenderInfo = JsonResultPack.GetInstance(responseResult).Data;
                        // The data part as a whole is deserialized into the department settings
                        // model.
                        TenderProjectDepartInfo tenderProjectDepartInfo = JsonResolveTool.Deserialize<TenderProjectDepartInfo>(tenderInfo);

                        return tenderProjectDepartInfo;

                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
                        LogHelper.WriteLog(errorMessage);

                        // null means failure; a successful reply always goes through the
                        // deserializer.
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
        /// 保存单个招标采购物料信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="parameters"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public string SaveSingleTenderMaterielInfo(string accessToken, string parameters, ref string errorMessage)
        {
            // Material calls share one configured base address.
            string url = SettingConfig.SystemConfigManager().GetTenderMaterialServiceUrl() + "/saveSingleTenderMaterielInfo";

            // The request text is the caller's, passed through and logged unchanged.
            string parameter = parameters;

            LogHelper.WriteLog(url + parameter);
            string responseResult, requestError;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameter, accessToken, out responseResult, out requestError))
            {
                try
                {

                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", responseResult));
                    if (JsonResultPack.GetInstance(responseResult).RetIsOk())
                    {
                        // The value comes from the "id" key of the data part, not from "tenderId",
                        // whatever the local is named.
                        string tenderId = JsonResultPack.GetInstance(responseResult).GetDataKeyValue("id");
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;

                        return tenderId;

                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
                        LogHelper.WriteLog(errorMessage);

                        // "" signals failure; success returns the id string read above.
                        return "";
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);

                    return "";
                }
            }
            else
            {
                errorMessage = requestError;
                return "";
            }
        }

        /// <summary>
        /// 保存招标采购物料信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="parameters"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool SaveTenderMaterielInfo(string accessToken, string parameters, ref string errorMessage)
        {
            // Saves through the same material base address as the single-item save, but returns no
            // id.
            string url = SettingConfig.SystemConfigManager().GetTenderMaterialServiceUrl() + "/saveTenderMaterielInfo";

            string parameter = parameters;

            LogHelper.WriteLog(url + parameter);
            string responseResult, requestError;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameter, accessToken, out responseResult, out requestError))
            {
                try
                {

                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", responseResult));
                    if (JsonResultPack.GetInstance(responseResult).RetIsOk())
                    {
                        // Only the flag and message are returned; any data in the reply is
                        // ignored.
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;

                        return true;

                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
                        LogHelper.WriteLog(errorMessage);

                        // A refusal yields false with the service message in errorMessage and in
                        // the log.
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
        /// 分页获取招标采购物料信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="parameters"></param>
        /// <param name="totalCount">总条数</param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<TenderMaterielInfo> ListTenderMateriePages(string accessToken, string parameters, out string totalCount, ref string errorMessage)
        {
            // Paged material listing; unlike the contract and project pages, its paging fields are
            // inside the caller's text.
            string url = SettingConfig.SystemConfigManager().GetTenderMaterialServiceUrl() + "/listTenderMateriePages";

            string parameter = parameters;
            // Set before the request so every failure path leaves the out parameter "".
            totalCount = "";

            LogHelper.WriteLog(url + parameter);
            string responseResult, requestError;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameter, accessToken, out responseResult, out requestError))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", responseResult));
                    if (JsonResultPack.GetInstance(responseResult).RetIsOk())
                    {
                        // Items from "records", total from "total", as in the other record-based
                        // pages.
                        string records = JsonResultPack.GetInstance(responseResult).GetDataKeyValue("records");
                        List<TenderMaterielInfo> listMateriel = JsonResolveTool.Deserialize<List<TenderMaterielInfo>>(records);
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
                        // totalCount is only filled here, after the list has deserialized without
                        // error.
                        totalCount = JsonResultPack.GetInstance(responseResult).GetDataKeyValue("total");

                        return listMateriel;

                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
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
        /// 获取招标采购物料信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="errorMessage"></param>
        /// <param name="tenderId">投标id</param>
        /// <param name="packId">包id</param>
        /// <returns></returns>
        public List<TenderMaterielInfo> ListTenderMaterie(string accessToken, string tenderId, string packId, ref string errorMessage)
        {
            // Unpaged material listing filtered by project and package.
            string url = SettingConfig.SystemConfigManager().GetTenderMaterialServiceUrl() + "/listTenderMaterie";
            string parameter = "";
            // Two quoted fields; tenderId "T1" and packId "" give {"tenderId":"T1","packId":""}.
            parameter += "{";
            parameter += "\"tenderId\":\"" + tenderId + "\",";
            parameter += "\"packId\":\"" + packId + "\"";
            parameter += "}";
            LogHelper.WriteLog(url + parameter);
            string responseResult, requestError;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameter, accessToken, out responseResult, out requestError))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", responseResult));
                    if (JsonResultPack.GetInstance(responseResult).RetIsOk())
                    {
                        // The data part itself is the list, so it is deserialized whole and no
                        // total is read.
                        string data = JsonResultPack.GetInstance(responseResult).Data;
                        List<TenderMaterielInfo> listMateriel = JsonResolveTool.Deserialize<List<TenderMaterielInfo>>(data);
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;

                        // The list is whatever the deserializer produced from the data part.
                        return listMateriel;

                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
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
        /// 单条删除物料信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="materialId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool RemoveTenderMaterielInfo(string accessToken, string materialId, ref string errorMessage)
        {
            // Deletion goes through the material base address.
            string url = SettingConfig.SystemConfigManager().GetTenderMaterialServiceUrl() + "/removeTenderMaterielInfo";
            string parameters = "";
            parameters += "{";
            parameters += "\"id\":\"" + materialId + "\"";
            parameters += "}";
            // This log line carries a label before the URL and JSON; the token is not in the text.
            LogHelper.WriteLog("单条删除物料信息服务地址：" + url + parameters);
            string responseResult, error;
            // Uses the token overload, passing the one-field JSON {"id":"..."}.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameters, accessToken, out responseResult, out error))
            {
                try
                {

                    // This method does not log the reply, unlike the others, so a successful
                    // delete leaves only the request line in the log.
                    if (JsonResultPack.GetInstance(responseResult).RetIsOk())
                    {
                        // errorMessage is not touched on success, so it keeps the caller's value.
                        return true;

                    }
                    else
                    {
                        // A refusal copies the service message and logs it.
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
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
                errorMessage = error;
                return false;
            }
        }

        /// <summary>
        /// 保存标包信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="parameters"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool SavePackageInfo(string accessToken, string parameters, ref string errorMessage)
        {
            // Packages use their own configured base address.
            string url = SettingConfig.SystemConfigManager().GetBiddingProjectPackageInfoServiceUrl() + "/savePackageInfo";

            // Caller-built text forwarded as is.
            string parameter = parameters;

            LogHelper.WriteLog(url + parameter);
            string responseResult, requestError;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameter, accessToken, out responseResult, out requestError))
            {
                try
                {

                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", responseResult));
                    if (JsonResultPack.GetInstance(responseResult).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;

                        // true once the service accepts; its message is passed back too.
                        return true;

                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
                        LogHelper.WriteLog(errorMessage);

                        return false;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);

                    // Exception path returns false without setting errorMessage.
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
        /// 删除标包信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="parameters"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool RemovePackage(string accessToken, string parameters, ref string errorMessage)
        {
            // Removal shares the package base address with saving and listing.
            string url = SettingConfig.SystemConfigManager().GetBiddingProjectPackageInfoServiceUrl() + "/removePackage";

            // The caller decides which package is removed through the text it builds.
            string parameter = parameters;

            LogHelper.WriteLog(url + parameter);
            string responseResult, requestError;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameter, accessToken, out responseResult, out requestError))
            {
                try
                {

                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", responseResult));
                    if (JsonResultPack.GetInstance(responseResult).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;

                        // true only when RetIsOk holds; a transport failure or exception gives
                        // false.
                        return true;

                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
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
        /// 获取标包列表
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<PackageInfo> GetPackageList(string accessToken, string tenderId, ref string errorMessage)
        {
            string url = SettingConfig.SystemConfigManager().GetBiddingProjectPackageInfoServiceUrl() + "/listPackage";
            // Built in one expression as "&tenderId=...&accessToken=...", the same form the other
            // query methods use.
            string parameters = "&tenderId=" + tenderId + "&accessToken=" + accessToken;
            // Logged without the token part.
            LogHelper.WriteLog(url + "&tenderId=" + tenderId);
            string responseResult, requestError;
            // Token-less overload; the token is carried in parameters.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameters, out responseResult, out requestError))
            {
                try
                {

                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", responseResult));
                    if (JsonResultPack.GetInstance(responseResult).RetIsOk())
                    {
                        string data = JsonResultPack.GetInstance(responseResult).Data;
                        // The data part is the whole list of packages for the project, with no
                        // paging.
                        List<PackageInfo> listPackage = JsonResolveTool.Deserialize<List<PackageInfo>>(data);
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;

                        return listPackage;

                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
                        LogHelper.WriteLog(errorMessage);

                        // null on refusal, exception or transport failure.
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
        /// 保存限价信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderId"></param>
        /// <param name="maxLimitedPrice"></param>
        /// <param name="isSetUpMaxLimitedPrice"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool SaveLimitedPriceInfo(string accessToken, string tenderId, string maxLimitedPrice
            , string isSetUpMaxLimitedPrice, ref string errorMessage)
        {
            // Price limits use their own configured base address.
            string url = SettingConfig.SystemConfigManager().GetLimitedPriceServiceUrl() + "/saveLimitedPriceInfo";
            string parameters = string.Empty;
            // All three values are sent as quoted strings, including the price; maxLimitedPrice
            // "1000" and isSetUpMaxLimitedPrice "1" give
            // {"tenderId":"T1","maxLimitedPrice":"1000","isSetUpMaxLimitedPrice":"1"}.
            parameters += "{";
            parameters += "\"tenderId\":\"" + tenderId + "\",";
            parameters += "\"maxLimitedPrice\":\"" + maxLimitedPrice + "\",";
            // Last field, so no trailing comma.
            parameters += "\"isSetUpMaxLimitedPrice\":\"" + isSetUpMaxLimitedPrice + "\"";
            parameters += "}";
            LogHelper.WriteLog(url + parameters);
            string responseResult, requestError;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameters, accessToken, out responseResult, out requestError))
            {
                try
                {

                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", responseResult));
                    if (JsonResultPack.GetInstance(responseResult).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;

                        // Success returns true with the service message; no data is read back.
                        return true;

                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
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
        /// 保存标包或者非标包
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderId"></param>
        /// <param name="isPack"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool SaveTenderProjectIsPack(string accessToken, string tenderId,string isPack, ref string errorMessage)
        {
            // The pack setting is stored through the project base address, not the package one.
            string url = SettingConfig.SystemConfigManager().GetBiddingProjectServiceUrl() + "/saveTenderProjectIsPack";
            // Three "&key=value" pairs with the token in the middle; tenderId "T1" and isPack "1"
            // give "&tenderId=T1&accessToken=tok&isPack=1".
            string parameter = "&tenderId=" + tenderId + "&accessToken=" + accessToken + "&isPack=" + isPack;
            // The log rebuilds the pairs without the token.
            LogHelper.WriteLog(url + "&tenderId=" + tenderId + "&isPack=" + isPack);
            string responseResult, requestError;
            // Token-less overload, as the token is inside the parameter string.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameter, out responseResult, out requestError))
            {
                try
                {

                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", responseResult));
                    if (JsonResultPack.GetInstance(responseResult).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;

                        // true means the service accepted the setting.
                        return true;

                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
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
        /// 查询项目标非标设置
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public string QueryTenderProjectIsPack(string accessToken, string tenderId, ref string errorMessage)
        {
            string url = SettingConfig.SystemConfigManager().GetBiddingProjectServiceUrl() + "/queryTenderProjectIsPack";
            // Same query form as the other tender lookups.
            string parameters = "&tenderId=" + tenderId + "&accessToken=" + accessToken;
            // Token left out of the log line.
            LogHelper.WriteLog(url + "&tenderId=" + tenderId);
            string responseResult, requestError;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameters, out responseResult, out requestError))
            {
                try
                {

                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", responseResult));
                    if (JsonResultPack.GetInstance(responseResult).RetIsOk())
                    {
                        // The setting is returned as the raw string under "isPack", without
                        // conversion to a flag.
                        string isPack = JsonResultPack.GetInstance(responseResult).GetDataKeyValue("isPack");
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;

                        return isPack;

                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
                        LogHelper.WriteLog(errorMessage);

                        // "" on a refusal; the same value is returned for an exception and a
                        // transport failure.
                        return "";
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);

                    return "";
                }
            }
            else
            {
                errorMessage = requestError;
                return "";
            }
        }

        /// <summary>
        /// 查询限价信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public PackageInfo QueryLimitedPriceInfo(string accessToken, string tenderId, ref string errorMessage)
        {
            // Reads from the same price base address the save method writes to.
            string url = SettingConfig.SystemConfigManager().GetLimitedPriceServiceUrl() + "/queryLimitedPriceInfo";
            string parameters = string.Empty;
            // One-field JSON {"tenderId":"..."} with the token passed separately.
            parameters += "{";
            parameters += "\"tenderId\":\"" + tenderId + "\"";
            parameters += "}";
            LogHelper.WriteLog(url + parameters);
            string responseResult, requestError;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameters, accessToken, out responseResult, out requestError))
            {
                try
                {

                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", responseResult));
                    if (JsonResultPack.GetInstance(responseResult).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
                        // A successful reply with no data gives an empty PackageInfo instead of
                        // null, so null from this method always means a failed request, refusal or
                        // exception.
                        if (JsonResultPack.GetInstance(responseResult).Data != null)
                        {
                            string limitedInfo = JsonResultPack.GetInstance(responseResult).Data;
                            // The price limit is deserialized into the PackageInfo model, the same
                            // type the package list uses.
                            PackageInfo limitedPriceInfo = JsonResolveTool.Deserialize<PackageInfo>(limitedInfo);
                            return limitedPriceInfo;
                        }
                        else
                            return new PackageInfo();

                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
                        LogHelper.WriteLog(errorMessage);

                        // null on refusal, with the message logged and returned.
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
                // Transport failure: the request error is passed back and null returned.
                errorMessage = requestError;
                return null;
            }
        }
    }
}
