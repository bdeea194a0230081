/*
 * Wraps remote endpoints for invitation letters, sign-up contact data, supplier rosters, change
 * bulletins and workflow auditors as synchronous methods on the shared ProjectManageService
 * partial class. Each method builds an endpoint address from a base URL read through
 * SettingConfig. It then forms either a hand-built JSON body, sent through the RequestString
 * overload that takes the token separately, or an ampersand-joined string that carries accessToken
 * itself, sent through the overload without a token argument. The reply is parsed through
 * JsonResultPack: RetIsOk chooses the outcome, Msg goes into errorMessage, and the data part is
 * deserialized with JsonResolveTool. Failures surface as false or null rather than exceptions from
 * reply handling, and the methods share no fields, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using WELRITEC.ProjectManageService.Model;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.JsonHelper;
using Comm.Library;
using WELRITEC.BaseLibrary;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
namespace WELRITEC.ProjectManageService
{
    public partial class ProjectManageService : IProjectManageService
    {
        #region 3.0功能
        #region 修改招标的监督组织
        /// <summary>
        /// 保存监督组织名称
        /// </summary>
        /// <param name="accessToken">登录token</param>
        /// <param name="invitationId">标段Id</param>
        /// <param name="depName">监督组织名称</param>
        /// <param name="errorMessage">返回错误消息</param>
        /// <returns>True：设置成功，False：设置失败</returns>
        public bool SaveInvitationMonitorDepName(string accessToken, string invitationId, string depName, ref string errorMessage)
        {
            // The address is the invitation-letter service base from configuration with the
            // relative path appended exactly as written, so the result depends on how that
            // configured base ends.
            string urlPath = SettingConfig.SystemConfigManager().GetInvitationLetterServiceUrl() + "Expand/saveInvitationMonitorDepName";
            string parameters = string.Empty;
            // The JSON body is assembled by hand. JsonConvert.ToString wraps each value in double
            // quotes and escapes characters such as quotes and backslashes. For invitationId "A1"
            // and depName "Audit" the body becomes
            // {"invitationId":"A1","tenderMonitorDepName":"Audit"}.
            parameters += "{";
            parameters += "\"invitationId\":" + JsonConvert.ToString(invitationId) + ",";
            parameters += "\"tenderMonitorDepName\":" + JsonConvert.ToString(depName);
            parameters += "}";

            // The address and body are logged before sending so a failed call can be traced from
            // the log alone; the token is passed separately and is not part of this line.
            LogHelper.WriteLog(urlPath + parameters);

            string response = string.Empty;
            string exceptionMsg = string.Empty;
            // This overload receives the token as its own argument beside the JSON body. A false
            // result means the request itself failed, with the reason in exceptionMsg; true means
            // response holds the reply text to parse.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(urlPath, parameters, accessToken, out response, out exceptionMsg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", response));

                    // GetInstance parses the reply text anew on each call in this block. RetIsOk
                    // reads the service's own verdict from the envelope, which can still be a
                    // rejection after a transport-level success.
                    if (JsonResultPack.GetInstance(response).RetIsOk())
                    {
                        // errorMessage receives the server message on success as well, so a
                        // non-empty errorMessage does not mean failure; only the bool result
                        // signals the outcome.
                        errorMessage = JsonResultPack.GetInstance(response).Msg;
                        return true;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(response).Msg;
                        LogHelper.WriteLog(errorMessage);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // A reply that cannot be parsed ends here. errorMessage keeps whatever value
                    // the caller passed in, so only the false result and the log record show what
                    // went wrong.
                    LogHelper.WriteLog("异常", ex);
                    return false;
                }
            }
            else
            {
                // On transport failure the helper's text becomes the caller's message and no reply
                // parsing is attempted.
                errorMessage = exceptionMsg;
                return false;
            }
        }
        #endregion
        #region 提交报名 报名功能
        /// <summary>
        /// 获取报名联系信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="invitationId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public BulletinContactInfo QueryInvitationContactInformation(string accessToken, string invitationId, ref string errorMessage)
        {
            string urlPath = SettingConfig.SystemConfigManager().GetInvitationLetterServiceUrl() + "Expand/queryInvitationContactInformation";

            // Here the token travels inside the parameter string, not as a separate argument. For
            // accessToken "t" and invitationId "5" the string is "&accessToken=t&invitationId=5",
            // with both values joined as given.
            string parameters = "&accessToken=" + accessToken + "&invitationId=" + invitationId;

            // The log line rebuilds the parameters without accessToken, so the token is never
            // written to the log for this call.
            LogHelper.WriteLog(urlPath + "&invitationId=" + invitationId);

            string response = string.Empty;
            string exceptionMsg = string.Empty;
            // The overload without a token argument is used because the token is already embedded
            // in the parameter string built above.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(urlPath, parameters, out response, out exceptionMsg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", response));

                    if (JsonResultPack.GetInstance(response).RetIsOk())
                    {
                        // Data is the payload part of the envelope, deserialized as a whole into
                        // one BulletinContactInfo object.
                        string data = JsonResultPack.GetInstance(response).Data;
                        BulletinContactInfo info = JsonResolveTool.Deserialize<BulletinContactInfo>(data);
                        // The message is copied only after deserialization succeeds. If the
                        // payload cannot be turned into BulletinContactInfo, the catch returns
                        // null and errorMessage is left as the caller supplied it.
                        errorMessage = JsonResultPack.GetInstance(response).Msg;
                        return info;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(response).Msg;
                        LogHelper.WriteLog(errorMessage);
                        // Every failure path returns null, so callers must check for null before
                        // reading contact details.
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
                errorMessage = exceptionMsg;
                return null;
            }
        }

        /// <summary>
        /// 保存报名功能
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="parameters"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool SaveBulletinContactInformationInvitation(string accessToken, string parameters, ref string errorMessage)
        {
            // The body comes ready-made from the caller and is forwarded unchanged, so this method
            // performs no field checks; the endpoint alone judges its content.
            string urlPath = SettingConfig.SystemConfigManager().GetInvitationLetterServiceUrl() + "Expand/saveBulletinContactInformation";

            // The caller's body is logged verbatim after the address, which makes the exact
            // submitted form visible in the log.
            LogHelper.WriteLog(urlPath + parameters);

            string response = string.Empty;
            string exceptionMsg = string.Empty;
            // The JSON body and the separate token go through the same overload used by the other
            // save methods; only the returned bool and errorMessage report the outcome.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(urlPath, parameters, accessToken, out response, out exceptionMsg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", response));

                    if (JsonResultPack.GetInstance(response).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(response).Msg;
                        // Success is reported purely from the envelope flag; nothing from the data
                        // part is read back for a save.
                        return true;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(response).Msg;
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
                errorMessage = exceptionMsg;
                return false;
            }
        }

        /// <summary>
        /// 获邀请函的全部信息  获取投标规则使用
        /// </summary>
        /// <param name="accessToken">登录token</param>
        /// <param name="invitationId">招标Id</param>
        /// <param name="errorMessage">返回错误消息</param>
        /// <returns>报名信息</returns>
        public QueryAllBulletinInfoVo QueryAllInvitationInfo(string accessToken, string invitationId, ref string errorMessage)
        {
            // The same queryAllInvitationInfo path is called by QueryAllInvitationRuleInfo, which
            // reads the identical reply as a flat string dictionary instead of this typed object.
            string urlPath = SettingConfig.SystemConfigManager().GetInvitationLetterServiceUrl() + "/queryAllInvitationInfo";
            string parameters = string.Empty;
            parameters += "{";
            // Only invitationId is sent, quoted and escaped by JsonConvert.ToString. An id of "9"
            // gives the body {"invitationId":"9"}.
            parameters += "\"invitationId\":" + JsonConvert.ToString(invitationId);
            parameters += "}";

            LogHelper.WriteLog(urlPath + parameters);

            string response = string.Empty;
            string exceptionMsg = string.Empty;

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(urlPath, parameters, accessToken, out response, out exceptionMsg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", response));

                    if (JsonResultPack.GetInstance(response).RetIsOk())
                    {
                        string data = JsonResultPack.GetInstance(response).Data;
                        // The entire data part maps onto QueryAllBulletinInfoVo. A shape mismatch
                        // that makes the deserializer throw is caught below and yields null.
                        QueryAllBulletinInfoVo info = JsonResolveTool.Deserialize<QueryAllBulletinInfoVo>(data);
                        errorMessage = JsonResultPack.GetInstance(response).Msg;
                        return info;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(response).Msg;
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
                errorMessage = exceptionMsg;
                return null;
            }
        }

        /// <summary>
        ///获取报名提交规则
        /// </summary>
        /// <param name="accessToken">登录token</param>
        /// <param name="invitationId">邀请函Id</param>
        /// <param name="errorMessage">返回错误消息</param>
        /// <returns></returns>
        public Dictionary<string, string> QueryAllInvitationRuleInfo(string accessToken, string invitationId, ref string errorMessage)
        {
            // This shares its endpoint and request body with QueryAllInvitationInfo. Only the way
            // the reply's data part is read differs.
            string urlPath = SettingConfig.SystemConfigManager().GetInvitationLetterServiceUrl() + "/queryAllInvitationInfo";
            string parameters = string.Empty;
            parameters += "{";
            parameters += "\"invitationId\":" + JsonConvert.ToString(invitationId);
            parameters += "}";

            LogHelper.WriteLog(urlPath + parameters);

            string response = string.Empty;
            string exceptionMsg = string.Empty;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(urlPath, parameters, accessToken, out response, out exceptionMsg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", response));

                    if (JsonResultPack.GetInstance(response).RetIsOk())
                    {
                        string data = JsonResultPack.GetInstance(response).Data;
                        // Reading the data into Dictionary<string, string> gives callers key
                        // lookups instead of a typed object. A payload the deserializer cannot map
                        // this way lands in the catch and returns null.
                        Dictionary<string, string> info = JsonResolveTool.Deserialize<Dictionary<string, string>>(data);
                        errorMessage = JsonResultPack.GetInstance(response).Msg;
                        return info;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(response).Msg;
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
                errorMessage = exceptionMsg;
                return null;
            }
        }

        /// <summary>
        ///根据供应商表部门角色名获取他对应的供应商和部门
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="jsonParamater"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<DepartRoleNameInfo> GetDepartListByDepartRoleName(string accessToken, string jsonParamater, out string totalCount, ref string errorMessage)
        {
            // The address here is built from the role service base rather than the
            // invitation-letter one, so it follows a different configuration entry.
            string urlPath = SettingConfig.SystemConfigManager().GetRoleServiceUrl() + "/getDepartListByDepartRoleName";

            LogHelper.WriteLog(urlPath + jsonParamater);
            // totalCount is cleared first because an out parameter must be assigned on every path.
            // It stays empty unless the call succeeds and the total is read.
            totalCount = string.Empty;

            string response = string.Empty;
            string exceptionMsg = string.Empty;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(urlPath, jsonParamater, accessToken,
                out response, out exceptionMsg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", response));

                    if (JsonResultPack.GetInstance(response).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(response).Msg;
                        // The data object is paged: the list sits under the results key and the
                        // overall count under total, and each is read separately by key.
                        string results = JsonResultPack.GetInstance(response).GetDataKeyValue("results");
                        List<DepartRoleNameInfo> bulletinInfo = JsonResolveTool.Deserialize<List<DepartRoleNameInfo>>(results);
                        // totalCount is assigned only after the list deserializes. If
                        // deserialization throws, the caller gets null with totalCount still empty
                        // but errorMessage already holding the server message.
                        totalCount = JsonResultPack.GetInstance(response).GetDataKeyValue("total");
                        return bulletinInfo;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(response).Msg;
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
                errorMessage = exceptionMsg;
                return null;
            }
        }

        #endregion

        #region 供应商名单
        /// <summary>
        /// 项目经理--邀请名单--供应商保存(id为null新增，非空修改)
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="parameters"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool InvitationSupplierSave(string accessToken, string parameters, ref string errorMessage)
        {
            // The roster is saved through the invitation-letter service's Supplier path. Per the
            // summary, a null id in the body means insert and a set id means update; this method
            // forwards the body without checking either case.
            string urlPath = SettingConfig.SystemConfigManager().GetInvitationLetterServiceUrl() + "Supplier/invitationSupplierSave";

            string response = string.Empty;
            string exceptionMsg = string.Empty;

            LogHelper.WriteLog(urlPath + parameters);

            // The caller-built JSON is sent as-is with the separate token, the same way as the
            // other save calls in this class.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(urlPath, parameters, accessToken, out response, out exceptionMsg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", response));

                    if (JsonResultPack.GetInstance(response).RetIsOk())
                    {
                        // Like the other bool methods, success copies the server message into
                        // errorMessage, so the return value must be used to tell success from
                        // failure.
                        errorMessage = JsonResultPack.GetInstance(response).Msg;
                        return true;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(response).Msg;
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
                errorMessage = exceptionMsg;
                return false;
            }
        }
        #endregion

        #region 获和提交和查看报名标段
        /// <summary>
        /// 供应商--提交投标邀请函
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="invitationId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool SubmitTenderInvitation(string accessToken, string invitationId, ref string errorMessage)
        {
            // The relative path starts with a slash, unlike the Expand paths above, and is
            // appended to the same configured invitation-letter base without any adjustment.
            string urlPath = SettingConfig.SystemConfigManager().GetInvitationLetterServiceUrl() + "/submitTenderInvitation";

            string parameters = string.Empty;
            parameters += "{";
            // The body carries only the invitation id, e.g. {"invitationId":"7"} for "7"; the
            // token identifies the submitting supplier to the service.
            parameters += "\"invitationId\":" + JsonConvert.ToString(invitationId);
            parameters += "}";

            // The log entry is prefixed with a description so submission attempts can be found
            // apart from other calls to this service.
            LogHelper.WriteLog("提交邀请函接口地址及参数：" + urlPath + parameters);
            string response = string.Empty;
            string exceptionMsg = string.Empty;

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(urlPath, parameters, accessToken, out response, out exceptionMsg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", response));

                    // A true result means only that the service's envelope reported success; no
                    // data from the reply is checked or returned.
                    if (JsonResultPack.GetInstance(response).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(response).Msg;
                        return true;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(response).Msg;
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
                errorMessage = exceptionMsg;
                return false;
            }

        }

        /// <summary>
        /// 获取投标工作台标段
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="invitationId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public BidderTenderInvitationDetailedVo GetTenderInvitationDetailed(string accessToken, string invitationId, ref string errorMessage)
        {
            string urlPath = SettingConfig.SystemConfigManager().GetInvitationLetterServiceUrl() + "/getTenderInvitationDetailed";

            // The token is embedded in the ampersand-joined parameters for this query. For
            // invitationId "3" the string ends with "&invitationId=3".
            string parameters = "&accessToken=" + accessToken + "&invitationId=" + invitationId;

            // The logged string omits accessToken, mirroring the other query-string methods so
            // that tokens do not reach the log.
            LogHelper.WriteLog(urlPath + "&invitationId=" + invitationId);

            string response = string.Empty;
            string exceptionMsg = string.Empty;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(urlPath, parameters, out response, out exceptionMsg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", response));

                    if (JsonResultPack.GetInstance(response).RetIsOk())
                    {
                        // Here the message is copied before deserialization. If
                        // BidderTenderInvitationDetailedVo cannot be built, the caller gets null
                        // while errorMessage already holds the server's success message.
                        errorMessage = JsonResultPack.GetInstance(response).Msg;
                        string data = JsonResultPack.GetInstance(response).Data;
                        BidderTenderInvitationDetailedVo info = JsonResolveTool.Deserialize<BidderTenderInvitationDetailedVo>(data);
                        return info;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(response).Msg;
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
                errorMessage = exceptionMsg;
                return null;
            }
        }
        #endregion

        #region 追加供应商
        /// <summary>
        /// 项目经理--邀请名单--邀请已制作标段
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="invitationId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<PackSupplierInfo> ListInvitationSupplierRoster(string accessToken, string invitationId, ref string errorMessage)
        {
            // The roster is read from the invitation pack service base, a third configured address
            // used in this class.
            string urlPath = SettingConfig.SystemConfigManager().GetInvitationPackServiceUrl() + "/listInvitationSupplierRoster";

            string parameters = "&accessToken=" + accessToken + "&invitationId=" + invitationId;
            
            // The logged input carries a description prefix and leaves out the token.
            LogHelper.WriteLog("项目经理--邀请名单--邀请已制作标段入参：" + urlPath + "&invitationId=" + invitationId);

            string response = string.Empty;
            string exceptionMsg = string.Empty;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(urlPath, parameters, out response, out exceptionMsg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", response));

                    if (JsonResultPack.GetInstance(response).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(response).Msg;
                        string data = JsonResultPack.GetInstance(response).Data;
                        // The data part is expected to be a JSON array. Each element becomes one
                        // PackSupplierInfo entry in the returned list.
                        List<PackSupplierInfo> info = JsonResolveTool.Deserialize<List<PackSupplierInfo>>(data);
                        return info;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(response).Msg;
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
                errorMessage = exceptionMsg;
                return null;
            }
        }


        /// <summary>
        /// 项目经理--根据邀请函id 查询供应商明细
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="invitationId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<AddTenderInvitationSupplierDetailedVo> GetAddTenderInvitationSupplierDetailed(string accessToken, string invitationId, ref string errorMessage)
        {
            // Supplier details come from the invitation supplier service base, which
            // InvitationAppendSupplierSave below also uses.
            string urlPath = SettingConfig.SystemConfigManager().GetInvitationSupplierServiceUrl() + "/getAddTenderInvitationSupplierDetailed";

            // The token is again carried inside the parameter string, so the tokenless
            // RequestString overload is called below.
            string parameters = "&accessToken=" + accessToken + "&invitationId=" + invitationId;
            
            LogHelper.WriteLog("项目经理--根据邀请函id 查询供应商明细 入参：" + urlPath + "&invitationId=" + invitationId);

            string response = string.Empty;
            string exceptionMsg = string.Empty;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(urlPath, parameters, out response, out exceptionMsg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", response));

                    if (JsonResultPack.GetInstance(response).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(response).Msg;
                        string data = JsonResultPack.GetInstance(response).Data;
                        // The data array maps element by element onto
                        // AddTenderInvitationSupplierDetailedVo. Any deserialization error is
                        // caught and returns null, with errorMessage already set to the server
                        // message.
                        List<AddTenderInvitationSupplierDetailedVo> info = JsonResolveTool.Deserialize<List<AddTenderInvitationSupplierDetailedVo>>(data);
                        return info;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(response).Msg;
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
                errorMessage = exceptionMsg;
                return null;
            }
        }

        /// <summary>
        /// 项目经理--邀请名单--负责人提交追加供应商
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="parameters"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool InvitationAppendSupplierSave(string accessToken, string parameters, ref string errorMessage)
        {
            // Appended suppliers are saved through the invitation supplier service, not through
            // the Supplier path of the invitation-letter service that InvitationSupplierSave uses.
            string urlPath = SettingConfig.SystemConfigManager().GetInvitationSupplierServiceUrl() + "/invitationAppendSupplierSave";

            string response = string.Empty;
            string exceptionMsg = string.Empty;

            LogHelper.WriteLog(urlPath + parameters);

            // The caller-built JSON and the separate token are sent unchanged. The outcome depends
            // only on the transport result and the envelope's RetIsOk flag.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(urlPath, parameters, accessToken, out response, out exceptionMsg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", response));

                    if (JsonResultPack.GetInstance(response).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(response).Msg;
                        return true;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(response).Msg;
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
                errorMessage = exceptionMsg;
                return false;
            }
        }
        #endregion
        #region 变更公告
        /// <summary>
        /// 项目经理--查询出变更公告列表
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderId"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<ChangeBulletinListVo> GetChangeBulletinList(string accessToken, string tenderId, int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            // Change-bulletin calls share one configured base. The tenderChangeBulletin segment is
            // part of each relative path rather than part of that base.
            string urlPath = SettingConfig.SystemConfigManager().GetChangeBulletinServiceUrl() + "/tenderChangeBulletin/changeBulletinList";

            string parameters = string.Empty;
            // Paging values are written as bare JSON numbers, and the tender id is written as a
            // quoted string. For tenderId "T1", pageNo 2 and pageSize 10 the body is
            // {"tenderId":"T1","pageNo":2,"pageSize":10}.
            parameters += "{";
            parameters += "\"tenderId\":" + JsonConvert.ToString(tenderId) + ",";
            parameters += "\"pageNo\":" + pageNo.ToString() + ",";
            parameters += "\"pageSize\":" + pageSize.ToString();
            parameters += "}";

            LogHelper.WriteLog("查询变更公告列表服务地址：" + urlPath + parameters);
            // totalCount is cleared before the request so the out parameter has a value even when
            // the call fails.
            totalCount = string.Empty;

            string response = string.Empty;
            string exceptionMsg = string.Empty;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(urlPath, parameters, accessToken,
                out response, out exceptionMsg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", response));

                    if (JsonResultPack.GetInstance(response).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(response).Msg;
                        // This endpoint pages under records rather than results, which
                        // GetDepartListByDepartRoleName reads, so the key must match the service
                        // that is called.
                        string records = JsonResultPack.GetInstance(response).GetDataKeyValue("records");
                        List<ChangeBulletinListVo> changeBulletinInfo = JsonResolveTool.Deserialize<List<ChangeBulletinListVo>>(records);
                        // The total is read only after the list deserializes. A deserialization
                        // failure leaves totalCount empty.
                        totalCount = JsonResultPack.GetInstance(response).GetDataKeyValue("total");
                        return changeBulletinInfo;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(response).Msg;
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
                errorMessage = exceptionMsg;
                return null;
            }
        }

        /// <summary>
        /// 项目经理--删除变更公告信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="changeBulletinId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool DeleteChangeBulletin(string accessToken, string changeBulletinId, ref string errorMessage)
        {
            // Deletion goes through the change-bulletin service using a query-style parameter
            // string, not a JSON body.
            string urlPath = SettingConfig.SystemConfigManager().GetChangeBulletinServiceUrl() + "/tenderChangeBulletin/deleteChangeBulletin";

            string parameters = string.Empty;
            // For changeBulletinId "12" the string is "&accessToken=<token>&changeBulletinId=12".
            // Concatenation starts from the empty string declared above.
            parameters += "&accessToken=" + accessToken + "&changeBulletinId=" + changeBulletinId;
            
            // The log records the target id without the token, so deletions can be audited from
            // the log.
            LogHelper.WriteLog("删除变更公告服务地址：" + urlPath + "&changeBulletinId=" + changeBulletinId);
            string response = string.Empty;
            string exceptionMsg = string.Empty;

            // The tokenless overload is used because the token already sits in the parameter
            // string.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(urlPath, parameters, out response, out exceptionMsg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", response));

                    if (JsonResultPack.GetInstance(response).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(response).Msg;
                        // true means the service's envelope reported success; the method does not
                        // re-query to confirm the bulletin is gone.
                        return true;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(response).Msg;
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
                errorMessage = exceptionMsg;
                return false;
            }
        }

        /// <summary>
        /// 项目经理--查询出变更公告信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="changeBulletinId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public ChangeBulletinInfo GetChangeBulletinInfo(string accessToken, string changeBulletinId, ref string errorMessage)
        {
            string urlPath = SettingConfig.SystemConfigManager().GetChangeBulletinServiceUrl() + "/tenderChangeBulletin/getChangeBulletinInfo";
            // The bulletin id and the token travel together in the query-style string; nothing is
            // JSON-encoded for this read.
            string parameters = "&accessToken=" + accessToken + "&changeBulletinId=" + changeBulletinId;

            LogHelper.WriteLog("查询变更公告信息服务地址：" + urlPath + "&changeBulletinId=" + changeBulletinId);

            string response = string.Empty;
            string exceptionMsg = string.Empty;

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(urlPath, parameters, out response, out exceptionMsg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", response));

                    if (JsonResultPack.GetInstance(response).RetIsOk())
                    {
                        // errorMessage is set before deserializing into ChangeBulletinInfo. If
                        // that step throws, null is returned while the success message is kept.
                        errorMessage = JsonResultPack.GetInstance(response).Msg;
                        string data = JsonResultPack.GetInstance(response).Data;
                        ChangeBulletinInfo info = JsonResolveTool.Deserialize<ChangeBulletinInfo>(data);
                        return info;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(response).Msg;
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
                errorMessage = exceptionMsg;
                return null;
            }
        }

        /// <summary>
        /// 项目经理--添加变更公告信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="addChangeBulletinDto"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public string addChangeBulletin(string accessToken, ChangeBulletinInfo addChangeBulletinDto, ref string errorMessage)
        {
            string urlPath = SettingConfig.SystemConfigManager().GetChangeBulletinServiceUrl() + "/tenderChangeBulletin/addChangeBulletin";
            // The whole ChangeBulletinInfo object is serialized by JsonResolveTool to form the
            // body, so its serialized property names decide the field names the service receives.
            string parameters = JsonResolveTool.Serialize(addChangeBulletinDto);

            // The full serialized bulletin is logged with the address, so everything submitted in
            // the bulletin appears in the log.
            LogHelper.WriteLog("添加变更公告信息服务地址：" + urlPath + parameters);

            string response = string.Empty;
            string exceptionMsg = string.Empty;

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(urlPath, parameters, accessToken, out response, out exceptionMsg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", response));

                    if (JsonResultPack.GetInstance(response).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(response).Msg;
                        // The new bulletin's id is read from the changeBulletinId key of the data
                        // part and returned as the method result.
                        string changeBulletinId = JsonResultPack.GetInstance(response).GetDataKeyValue("changeBulletinId");
                        return changeBulletinId;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(response).Msg;
                        LogHelper.WriteLog(errorMessage);
                        // Every failure path returns null instead of an id, so callers must test
                        // for null before using the result, for example with SubmitChangeBulletin.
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
                errorMessage = exceptionMsg;
                return null;
            }
        }

        /// <summary>
        /// 项目经-提交变更公告理-查看审核用户信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="realName"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="nodeId"></param>
        /// <param name="processDefinitionId"></param>
        /// <param name="totalCount"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<AuditorInfo> GetUserDepartByUserIdsRoleIds(string accessToken, string realName, int pageNo, int pageSize, string nodeId, string processDefinitionId, out string totalCount, ref string errorMessage)
        {
            // Auditor lookup uses the workflow service base. It pairs a node and a process
            // definition with an optional name filter and paging.
            string urlPath = SettingConfig.SystemConfigManager().GetWorkflowServiceUrl() + "/getUserDepartByUserIdsRoleIds";

            string parameters = string.Empty;
            // Strings are quoted by JsonConvert.ToString and numbers are left bare. realName "Li",
            // nodeId "n1", processDefinitionId "p1", pageNo 1 and pageSize 20 give
            // {"realName":"Li","nodeId":"n1","processDefinitionId":"p1","pageNo":1,"pageSize":20}.
            parameters += "{";
            parameters += "\"realName\":" + JsonConvert.ToString(realName) + ",";
            parameters += "\"nodeId\":" + JsonConvert.ToString(nodeId) + ",";
            parameters += "\"processDefinitionId\":" + JsonConvert.ToString(processDefinitionId) + ",";
            parameters += "\"pageNo\":" + pageNo.ToString() + ",";
            parameters += "\"pageSize\":" + pageSize.ToString();
            parameters += "}";

            LogHelper.WriteLog("查询审核用户列表服务地址：" + urlPath + parameters);
            totalCount = string.Empty;

            string response = string.Empty;
            string exceptionMsg = string.Empty;

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(urlPath, parameters, accessToken, out response, out exceptionMsg))
            {
                try
                {
                    // The reply log carries its own prefix, unlike the generic one used by most
                    // methods here, so auditor queries are easy to find.
                    LogHelper.WriteLog(string.Format("查询审核用户列表接口返回结果：{0}", response));

                    if (JsonResultPack.GetInstance(response).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(response).Msg;
                        // Like the change-bulletin list, this reply pages under records and total.
                        // Each value is read separately from the data part.
                        string records = JsonResultPack.GetInstance(response).GetDataKeyValue("records");
                        List<AuditorInfo> tenders = JsonResolveTool.Deserialize<List<AuditorInfo>>(records);
                        // totalCount is filled only after the auditor list deserializes
                        // successfully; otherwise it stays empty.
                        totalCount = JsonResultPack.GetInstance(response).GetDataKeyValue("total");
                        return tenders;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(response).Msg;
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
                errorMessage = exceptionMsg;
                return null;
            }
        }

        /// <summary>
        /// 制作变更公告时，获取可变更的标段信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<PackInfo> GetChangeBulletinPackInfoByTenderId(string accessToken, string tenderId, ref string errorMessage)
        {
            // Changeable sections come from the bidding project service base rather than the
            // change-bulletin service, although they serve bulletin creation.
            string urlPath = SettingConfig.SystemConfigManager().GetBiddingProjectServiceUrl() + "/getChangeBulletinPackInfoByTenderId";

            string parameters = string.Empty;
            parameters += "{";
            // Only the tender id is sent. For "T1" the body is {"tenderId":"T1"}.
            parameters += "\"tenderId\":" + JsonConvert.ToString(tenderId);
            parameters += "}";

            LogHelper.WriteLog("制作变更公告时，获取可变更的标段信息的服务地址：" + urlPath + parameters);

            string response = string.Empty;
            string exceptionMsg = string.Empty;

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(urlPath, parameters, accessToken, out response, out exceptionMsg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("制作变更公告时，获取可变更的标段信息的接口返回结果：{0}", response));

                    if (JsonResultPack.GetInstance(response).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(response).Msg;
                        string data = JsonResultPack.GetInstance(response).Data;
                        // The data part is read as an array of PackInfo. An array that cannot be
                        // mapped ends in the catch with a null result.
                        List<PackInfo> info = JsonResolveTool.Deserialize<List<PackInfo>>(data);
                        return info;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(response).Msg;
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
                errorMessage = exceptionMsg;
                return null;
            }
        }

        /// <summary>
        /// 项目经理--提交变更公告
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="changeBulletinId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool SubmitChangeBulletin(string accessToken, string changeBulletinId, ref string errorMessage)
        {
            // Submission is a separate call from addChangeBulletin, so a bulletin must first exist
            // and its returned id must be passed here.
            string urlPath = SettingConfig.SystemConfigManager().GetChangeBulletinServiceUrl() + "/tenderChangeBulletin/submitChangeBulletin";

            // The token and the bulletin id are joined into one query-style string. For id "12"
            // the string ends with "&changeBulletinId=12".
            string parameters = "&accessToken=" + accessToken + "&changeBulletinId=" + changeBulletinId;

            LogHelper.WriteLog("变更公告提交服务地址：" + urlPath + "&changeBulletinId=" + changeBulletinId);
            string response = string.Empty;
            string exceptionMsg = string.Empty;

            // The tokenless overload is used since the token is inside the parameter string. A
            // transport failure copies exceptionMsg into errorMessage.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(urlPath, parameters, out response, out exceptionMsg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("变更公告提交接口返回结果：{0}", response));

                    if (JsonResultPack.GetInstance(response).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(response).Msg;
                        // Success is taken from the envelope alone. No data from the reply is
                        // read, and the message is passed back for display.
                        return true;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(response).Msg;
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
                errorMessage = exceptionMsg;
                return false;
            }
        }
        #endregion
        #endregion
    }
}
