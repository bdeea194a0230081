/*
 * Wraps remote bidding-service endpoints as synchronous calls on the partial ProjectManageService
 * class, one method per endpoint. Every method follows the same path. It builds the endpoint URL
 * from a base URL read through SettingConfig.SystemConfigManager() and builds a parameter string.
 * That string is either a query-style string that carries the access token, or a JSON body with
 * the token passed as a separate argument to HttpWebRequestUtils.RequestString. The method then
 * logs the request, sends it, and reads the reply envelope through JsonResultPack. Boolean methods
 * report success, while object and list methods return a deserialized payload or null. The ref
 * errorMessage carries either the transport error or the service message back to the caller, and
 * the methods keep no shared fields.
 */
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.JsonHelper;
using WELRITEC.ProjectManageService.Model;
using System;
using System.Collections.Generic;

namespace WELRITEC.ProjectManageService
{
    using HttpWebRequestUtils = WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils;

    public partial class ProjectManageService : IProjectManageService
    {
        /// <summary>
        /// 移除投标人资格信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="qualificationId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool RemoveBidderQualificationByQualificationId(string accessToken, string qualificationId, ref string errorMessage)
        {
            // The base URL comes from the qualification-service setting, and the endpoint name is
            // appended with a leading slash.
            string url = SettingConfig.SystemConfigManager().GetBidderQualificationServiceUrl() + "/removeBidderQualificationByQualificationId";
            // Query-style parameters: the token and the qualification id travel together in one
            // string that starts with '&'. For example, token abc and id 42 give
            // "&accessToken=abc&id=42". Values are concatenated exactly as given, and a null value
            // simply contributes nothing after its '='.
            string parameters = "&accessToken=" + accessToken + "&id=" + qualificationId;
            // The logged text rebuilds only the id part, so the access token that sits inside
            // parameters does not appear in this log line.
            LogHelper.WriteLog(url + "&id=" + qualificationId);

            string result;
            string errorMsg;
            // This overload takes the token inside parameters. A false return means the request
            // itself failed; errorMsg then says why, and result is not read.
            if (HttpWebRequestUtils.RequestString(url, parameters, out result, out errorMsg))
            {
                try
                {
                    // The raw reply is logged before any parsing, so even a body that later fails
                    // to parse leaves a trace in the log.
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", result));
                    // Success is decided by the service envelope, not by the transport. A request
                    // that went through but carries a failing envelope still ends in false.
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // Even on success errorMessage is overwritten with the service message.
                        // Callers must test the return value, not an empty message, to detect
                        // success.
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
                        return true;
                    }
                    else
                    {
                        // Service-side failure: the envelope's message is both handed back to the
                        // caller and written to the log.
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
                        LogHelper.WriteLog(errorMessage);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception thrown while parsing the envelope ends here. errorMessage is
                    // not assigned on this path, so the caller sees false together with whatever
                    // text it passed in, and only the log holds the exception.
                    LogHelper.WriteLog("异常", ex);
                    return false;
                }
            }
            else
            {
                // Transport failure: the request error is copied into errorMessage, and this
                // method does not log it. This is the third of the three distinct failure paths.
                errorMessage = errorMsg;
                return false;
            }
        }

        /// <summary>
        /// 保存投标人资格信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bidderQualificationListJson"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool SaveBidderQualificationInfo(string accessToken, string bidderQualificationListJson, ref string errorMessage)
        {
            // Saves a list of bidder qualifications. The caller supplies the complete JSON body,
            // and this method forwards it without inspecting or validating it.
            string url = SettingConfig.SystemConfigManager().GetBidderQualificationServiceUrl() + "/saveBidderQualificationInfo";
            string parameters = bidderQualificationListJson;
            // Unlike the query-style methods, the whole body is logged. The token is not part of
            // the body because it travels as its own argument.
            LogHelper.WriteLog(url + parameters);

            string result;
            string errorMsg;
            // Four-argument overload: the JSON body and the token are passed separately, and the
            // result and error come back through the out parameters as before.
            if (HttpWebRequestUtils.RequestString(url, parameters, accessToken, out result, out errorMsg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", result));
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // The result mapping matches RemoveBidderQualificationByQualificationId.
                        // Success returns true with the service message. A failing envelope
                        // returns false and logs the message. An exception returns false with
                        // errorMessage untouched, and a transport failure returns false with the
                        // request error.
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
                        return true;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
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
                errorMessage = errorMsg;
                return false;
            }
        }

        /// <summary>
        /// 保存单条投标人资格信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bidderQualificationJson"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool SaveSingleBidderQualificationInfo(string accessToken, string bidderQualificationJson, ref string errorMessage)
        {
            // Single-record counterpart of SaveBidderQualificationInfo. Only the endpoint name
            // differs, and bidderQualificationJson is sent as the body unchanged.
            string url = SettingConfig.SystemConfigManager().GetBidderQualificationServiceUrl() + "/saveSingleBidderQualificationInfo";
            string parameters = bidderQualificationJson;
            LogHelper.WriteLog(url + parameters);

            string result;
            string errorMsg;
            // Same separate-token overload as the list save; the body is whatever JSON the caller
            // built.
            if (HttpWebRequestUtils.RequestString(url, parameters, accessToken, out result, out errorMsg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", result));
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // As in the other save methods, the service message is returned even when
                        // the save succeeds.
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
                        return true;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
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
                errorMessage = errorMsg;
                return false;
            }
        }

        /// <summary>
        /// 查询资格文件包列表
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bulletinId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<PackageInfo> ListQualificationPackage(string accessToken, string bulletinId, ref string errorMessage)
        {
            // Reader returning a list of packages for one bulletin. Null is the only failure
            // signal, and the cause has to be read from errorMessage.
            string url = SettingConfig.SystemConfigManager().GetBidderQualificationServiceUrl() + "/listQualificationPackage";
            // Parameters follow the query style, e.g. "&accessToken=abc&bulletinId=B1".
            string parameters = "&accessToken=" + accessToken + "&bulletinId=" + bulletinId;
            // The log line carries only the bulletin id, not the token.
            LogHelper.WriteLog(url + "&bulletinId=" + bulletinId);

            string result;
            string errorMsg;
            if (HttpWebRequestUtils.RequestString(url, parameters, out result, out errorMsg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", result));
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // Data holds the envelope's payload as JSON text. It is deserialized
                        // inside the try, so a payload that does not fit List<PackageInfo> ends in
                        // the catch and a null return.
                        string data = JsonResultPack.GetInstance(result).Data;
                        List<PackageInfo> list = JsonResolveTool.Deserialize<List<PackageInfo>>(data);
                        // The message is assigned only after deserialization, so a throwing
                        // deserialization leaves the caller's errorMessage as it was.
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
                        return list;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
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
                errorMessage = errorMsg;
                return null;
            }
        }

        /// <summary>
        /// 查询投标申请人资格审查表初始化信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public QualificationInitInfo GetTenderQualificationInitInfo(string accessToken, ref string errorMessage)
        {
            // Takes no business id: the token alone selects the initialization data.
            string url = SettingConfig.SystemConfigManager().GetBidderQualificationServiceUrl() + "/getTenderQualificationInitInfo";
            string parameters = "&accessToken=" + accessToken;
            // Only the URL is logged, since the parameter string holds nothing except the token.
            LogHelper.WriteLog(url);

            string result;
            string errorMsg;
            if (HttpWebRequestUtils.RequestString(url, parameters, out result, out errorMsg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", result));
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // Unlike the other readers here, only the qualificationType entry inside
                        // the payload is deserialized. QualificationInitInfo therefore has to
                        // match the shape of that entry, not the whole data object.
                        string data = JsonResultPack.GetInstance(result).GetDataKeyValue("qualificationType");
                        QualificationInitInfo info = JsonResolveTool.Deserialize<QualificationInitInfo>(data);
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
                        return info;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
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
                errorMessage = errorMsg;
                return null;
            }
        }

        /// <summary>
        /// 查询投标人资格审查表模板
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<BidderQualification> ListQuoteBidderQualificationTemplate(string accessToken, ref string errorMessage)
        {
            // This is the only method here that reads the qualification-template base URL. The
            // rest of the flow matches ListQualificationPackage, minus the bulletin id.
            string url = SettingConfig.SystemConfigManager().GetTenderQualificationTemplaterServiceUrl() + "/listQuoteBidderQualificationTemplate";
            string parameters = "&accessToken=" + accessToken;
            // Only the URL is logged; the parameters hold just the token.
            LogHelper.WriteLog(url);

            string result;
            string errorMsg;
            if (HttpWebRequestUtils.RequestString(url, parameters, out result, out errorMsg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", result));
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        string data = JsonResultPack.GetInstance(result).Data;
                        // The payload is read as a list of BidderQualification templates; a
                        // mismatch is caught and becomes null.
                        List<BidderQualification> list = JsonResolveTool.Deserialize<List<BidderQualification>>(data);
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
                        return list;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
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
                errorMessage = errorMsg;
                return null;
            }
        }

        /// <summary>
        /// 查询标记公告包列表
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bulletinId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<PackageInfo> ListMarkedBulletinPackage(string accessToken, string bulletinId, ref string errorMessage)
        {
            // Same query-style request as ListQualificationPackage, with the same bulletinId key,
            // but sent to the bulletin-pack service base URL.
            string url = SettingConfig.SystemConfigManager().GetTenderBulletinPackServiceUrl() + "/listMarkedBulletinPackage";
            string parameters = "&accessToken=" + accessToken + "&bulletinId=" + bulletinId;
            LogHelper.WriteLog(url + "&bulletinId=" + bulletinId);

            string result;
            string errorMsg;
            if (HttpWebRequestUtils.RequestString(url, parameters, out result, out errorMsg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", result));
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // Marked packages are deserialized into the same PackageInfo type used by
                        // the other package readers.
                        string data = JsonResultPack.GetInstance(result).Data;
                        List<PackageInfo> list = JsonResolveTool.Deserialize<List<PackageInfo>>(data);
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
                        return list;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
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
                errorMessage = errorMsg;
                return null;
            }
        }

        /// <summary>
        /// 复制投标人资格审查表
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="packageInfo"></param>
        /// <param name="packageInfoList"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool CopyBidderQualification(string accessToken, PackageInfo packageInfo, List<PackageInfo> packageInfoList, ref string errorMessage)
        {
            // Builds the JSON body by hand. The source package's packId and stageId go at the top
            // level, and the target packages go into a packageStage array.
            string url = SettingConfig.SystemConfigManager().GetBidderQualificationServiceUrl() + "/copyBidderQualification";
            string packageStage = "";
            // A null packageInfoList throws NullReferenceException here, outside the try. That
            // exception reaches the caller instead of becoming a false return.
            foreach (PackageInfo item in packageInfoList)
            {
                // Each item is written followed by a comma, and the trim below removes the last
                // one. For targets (P1, S1) and (P2, S2), the loop yields
                // {"packId":"P1","stageId":"S1"},{"packId":"P2","stageId":"S2"}, followed by one
                // extra comma.
                packageStage += "{";
                packageStage += "\"packId\":\"" + item.PackId + "\",";
                packageStage += "\"stageId\":\"" + item.StageId + "\"";
                packageStage += "},";
            }
            // The check covers the empty list. With no items packageStage stays empty, nothing is
            // removed, and the body ends with "packageStage":[].
            if (packageStage.EndsWith(","))
            {
                packageStage = packageStage.Remove(packageStage.Length - 1);
            }
            string parameters = "";
            parameters += "{";
            // A null packageInfo also throws here, before any request is sent and outside the try.
            parameters += "\"packId\":\"" + packageInfo.PackId + "\",";
            parameters += "\"stageId\":\"" + packageInfo.StageId + "\",";
            // Final shape, e.g. source (P0, S0) with one target (P1, S1):
            // {"packId":"P0","stageId":"S0","packageStage":[{"packId":"P1","stageId":"S1"}]}.
            parameters += "\"packageStage\":[" + packageStage + "]}";
            LogHelper.WriteLog(url + parameters);

            string result;
            string errorMsg;
            // The hand-built body goes out with the token as a separate argument; the result
            // mapping after this point matches the other boolean methods.
            if (HttpWebRequestUtils.RequestString(url, parameters, accessToken, out result, out errorMsg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", result));
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
                        return true;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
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
                errorMessage = errorMsg;
                return false;
            }
        }

        /// <summary>
        /// 保存采购文件扩展信息
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool SaveTenderBulletinExpandInfo(string accessToken, string parameters, ref string errorMessage)
        {
            // parameters is the caller's ready-made JSON body and is passed on unchanged. This
            // method adds only the endpoint and the token.
            string url = SettingConfig.SystemConfigManager().GetBulletinExpandInfoServiceUrl() + "/saveTenderBulletinExpandInfo";
            LogHelper.WriteLog(url + parameters);

            string result;
            string errorMsg;
            if (HttpWebRequestUtils.RequestString(url, parameters, accessToken, out result, out errorMsg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", result));
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // True comes back with the service message in errorMessage, as in the
                        // other save methods.
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
                        return true;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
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
                errorMessage = errorMsg;
                return false;
            }
        }

        /// <summary>
        /// 查询采购文件扩展信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bulletinId"></param>
        /// <param name="bulletinType"></param>
        /// <param name="tenderId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public BulletinExpandInfoVo QueryTenderBulletinExpandInfo(string accessToken, string bulletinId, string bulletinType, string tenderId, ref string errorMessage)
        {
            // Builds a small JSON body by hand in which bulletinId is optional, while bulletinType
            // and tenderId are always sent.
            string url = SettingConfig.SystemConfigManager().GetBulletinExpandInfoServiceUrl() + "/queryTenderBulletinExpandInfo";
            string parameters = string.Empty;
            parameters += "{";
            // When bulletinId is null or empty, the key is left out rather than sent as an empty
            // string. Its trailing comma still yields valid JSON because bulletinType always
            // follows. Example: bulletinId "", bulletinType "1", tenderId "T9" gives
            // {"bulletinType":"1","tenderId":"T9"}.
            if (!string.IsNullOrEmpty(bulletinId))
                parameters += "\"bulletinId\":\"" + bulletinId + "\",";
            // A null bulletinType or tenderId concatenates as an empty string, so the key is still
            // sent, with the value "".
            parameters += "\"bulletinType\":\"" + bulletinType + "\",";
            parameters += "\"tenderId\":\"" + tenderId + "\"";
            parameters += "}";
            LogHelper.WriteLog(url + parameters);

            string result;
            string errorMsg;
            if (HttpWebRequestUtils.RequestString(url, parameters, accessToken, out result, out errorMsg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", result));
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // On success errorMessage is not assigned, unlike most readers here, so
                        // the caller's earlier text survives a successful call.
                        string data = JsonResultPack.GetInstance(result).Data;
                        BulletinExpandInfoVo info = JsonResolveTool.Deserialize<BulletinExpandInfoVo>(data);
                        return info;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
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
                errorMessage = errorMsg;
                return null;
            }
        }

        /// <summary>
        /// 获取标包对应物料信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<PackCorrespondMaterielInfo> ListPackageMaterielInfo(string accessToken, string tenderId, ref string errorMessage)
        {
            // The path is appended without a leading slash. The resulting URL is only well formed
            // when this configured base URL ends with a separator.
            string url = SettingConfig.SystemConfigManager().GetBiddingProjectServiceUrl() + "SubjectMatter/listPackageMaterielInfo";
            string parameters = string.Empty;
            parameters += "{";
            // tenderId is the only key; a null value still produces "tenderId":"".
            parameters += "\"tenderId\":\"" + tenderId + "\"";
            parameters += "}";
            LogHelper.WriteLog(url + parameters);

            string result;
            string errorMsg;
            if (HttpWebRequestUtils.RequestString(url, parameters, accessToken, out result, out errorMsg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", result));
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // The payload is read as a list of package-to-materiel entries. As in
                        // QueryTenderBulletinExpandInfo, errorMessage is left alone on success.
                        string data = JsonResultPack.GetInstance(result).Data;
                        List<PackCorrespondMaterielInfo> list = JsonResolveTool.Deserialize<List<PackCorrespondMaterielInfo>>(data);
                        return list;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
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
                errorMessage = errorMsg;
                return null;
            }
        }

        /// <summary>
        /// 查询未标记公告包列表
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="paramater"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<PackageInfo> ListUnmarkedBulletinPackage(string accessToken, ListUnmarkedBulletinPackageParamater paramater, ref string errorMessage)
        {
            // The sub-path "Pack/..." also has no leading slash, so the bulletin-info base URL has
            // to end with a separator.
            string url = SettingConfig.SystemConfigManager().GetBulletinInfoServiceUrl() + "Pack/listUnmarkedBulletinPackage";
            string parameters = string.Empty;
            // The body comes from serializing the parameter object with JsonResolveTool, so that
            // type's properties and their serialization decide the JSON keys sent.
            parameters = JsonResolveTool.Serialize(paramater);
            LogHelper.WriteLog(url + parameters);

            string result;
            string errorMsg;
            if (HttpWebRequestUtils.RequestString(url, parameters, accessToken, out result, out errorMsg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", result));
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // Success again returns the list without touching errorMessage. Only
                        // failure paths write to it.
                        string data = JsonResultPack.GetInstance(result).Data;
                        List<PackageInfo> list = JsonResolveTool.Deserialize<List<PackageInfo>>(data);
                        return list;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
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
                errorMessage = errorMsg;
                return null;
            }
        }

        /// <summary>
        /// 获取公告定时开标初始化信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public BulletinOpenInitInfo GetBulletinOpenInitInfo(string accessToken, ref string errorMessage)
        {
            // Sends an empty body: the token, passed separately, is the only input to this
            // tender-stage rule endpoint.
            string url = SettingConfig.SystemConfigManager().GetTenderStageBizRuleServiceUrl() + "/getBulletinOpenInitInfo";
            string parameters = string.Empty;
            LogHelper.WriteLog(url + parameters);

            string result;
            string errorMsg;
            if (HttpWebRequestUtils.RequestString(url, parameters, accessToken, out result, out errorMsg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", result));
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // The whole payload is deserialized into BulletinOpenInitInfo, and the
                        // service message is returned alongside it.
                        string data = JsonResultPack.GetInstance(result).Data;
                        BulletinOpenInitInfo info = JsonResolveTool.Deserialize<BulletinOpenInitInfo>(data);
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
                        return info;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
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
                errorMessage = errorMsg;
                return null;
            }
        }

        /// <summary>
        /// 查询投标文件提交渠道信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bulletinId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public BidDocumentSubmitChannel QueryBidDocumentSubmitChannel(string accessToken, string bulletinId, ref string errorMessage)
        {
            // This method and the other query-style tender-stage rule readers send the bulletin id
            // under the key bizId, not bulletinId. Example: "&accessToken=abc&bizId=B1".
            string url = SettingConfig.SystemConfigManager().GetTenderStageBizRuleServiceUrl() + "/queryBidDocumentSubmitChannel";
            string parameters = "&accessToken=" + accessToken + "&bizId=" + bulletinId;
            // Only the bizId part is logged, leaving the token out of the log line.
            LogHelper.WriteLog(url + "&bizId=" + bulletinId);

            string result;
            string errorMsg;
            if (HttpWebRequestUtils.RequestString(url, parameters, out result, out errorMsg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", result));
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // The payload becomes a BidDocumentSubmitChannel. A malformed payload is
                        // caught and yields null with errorMessage unchanged.
                        string data = JsonResultPack.GetInstance(result).Data;
                        BidDocumentSubmitChannel info = JsonResolveTool.Deserialize<BidDocumentSubmitChannel>(data);
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
                        return info;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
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
                errorMessage = errorMsg;
                return null;
            }
        }

        /// <summary>
        /// 查询公告定时开标信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bulletinId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public BulletinOpenInfo QueryBulletinOpenInfo(string accessToken, string bulletinId, ref string errorMessage)
        {
            // Same request shape as QueryBidDocumentSubmitChannel. Only the endpoint and the
            // result type differ.
            string url = SettingConfig.SystemConfigManager().GetTenderStageBizRuleServiceUrl() + "/queryBulletinOpenInfo";
            string parameters = "&accessToken=" + accessToken + "&bizId=" + bulletinId;
            LogHelper.WriteLog(url + "&bizId=" + bulletinId);

            string result;
            string errorMsg;
            if (HttpWebRequestUtils.RequestString(url, parameters, out result, out errorMsg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", result));
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // The opening information is deserialized from the full payload, not from
                        // a single key as in GetTenderQualificationInitInfo.
                        string data = JsonResultPack.GetInstance(result).Data;
                        BulletinOpenInfo info = JsonResolveTool.Deserialize<BulletinOpenInfo>(data);
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
                        return info;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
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
                errorMessage = errorMsg;
                return null;
            }
        }

        /// <summary>
        /// 保存公告定时开标信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bulletinOpenInfoJson"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool SaveBulletinOpenInfo(string accessToken, string bulletinOpenInfoJson, ref string errorMessage)
        {
            // Counterpart of QueryBulletinOpenInfo. The caller's JSON is sent as the body, with
            // the token passed separately.
            string url = SettingConfig.SystemConfigManager().GetTenderStageBizRuleServiceUrl() + "/saveBulletinOpenInfo";
            string parameters = bulletinOpenInfoJson;
            LogHelper.WriteLog(url + parameters);

            string result;
            string errorMsg;
            if (HttpWebRequestUtils.RequestString(url, parameters, accessToken, out result, out errorMsg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", result));
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // True carries the service message back, so an informational text may be
                        // present even on success.
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
                        return true;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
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
                errorMessage = errorMsg;
                return false;
            }
        }

        /// <summary>
        /// 查询文件提交渠道配置初始化信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public BidDocumentSubmitChannelInitInfo GetBidDocumentSubmitChannelInitInfo(string accessToken, ref string errorMessage)
        {
            // Like GetBulletinOpenInitInfo, the body is empty and the token is passed as its own
            // argument.
            string url = SettingConfig.SystemConfigManager().GetTenderStageBizRuleServiceUrl() + "/getBidDocumentSubmitChannelInitInfo";
            string parameters = "";
            LogHelper.WriteLog(url + parameters);

            string result;
            string errorMsg;
            if (HttpWebRequestUtils.RequestString(url, parameters, accessToken, out result, out errorMsg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", result));
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // The payload is deserialized into BidDocumentSubmitChannelInitInfo, and
                        // any failure here returns null without changing errorMessage.
                        string data = JsonResultPack.GetInstance(result).Data;
                        BidDocumentSubmitChannelInitInfo info = JsonResolveTool.Deserialize<BidDocumentSubmitChannelInitInfo>(data);
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
                        return info;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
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
                errorMessage = errorMsg;
                return null;
            }
        }

        /// <summary>
        /// 查询投标文件递交信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bulletinId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public BidFileSubmitInfo QueryBidFileSubmitInfo(string accessToken, string bulletinId, ref string errorMessage)
        {
            // Query-style reader on the tender-stage rule service, again keyed by bizId.
            string url = SettingConfig.SystemConfigManager().GetTenderStageBizRuleServiceUrl() + "/queryBidFileSubmitInfo";
            string parameters = "&accessToken=" + accessToken + "&bizId=" + bulletinId;
            LogHelper.WriteLog(url + "&bizId=" + bulletinId);

            string result;
            string errorMsg;
            if (HttpWebRequestUtils.RequestString(url, parameters, out result, out errorMsg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", result));
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        string data = JsonResultPack.GetInstance(result).Data;
                        // The submit information is deserialized from the whole payload, and the
                        // message is assigned only after that succeeds.
                        BidFileSubmitInfo info = JsonResolveTool.Deserialize<BidFileSubmitInfo>(data);
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
                        return info;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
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
                errorMessage = errorMsg;
                return null;
            }
        }

        /// <summary>
        /// 保存投标文件递交信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bidFileSubmitInfoJson"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool SaveBidFileSubmitInfo(string accessToken, string bidFileSubmitInfoJson, ref string errorMessage)
        {
            // Saves submit information by forwarding the caller's JSON body unchanged, together
            // with the token.
            string url = SettingConfig.SystemConfigManager().GetTenderStageBizRuleServiceUrl() + "/saveBidFileSubmitInfo";
            string parameters = bidFileSubmitInfoJson;
            LogHelper.WriteLog(url + parameters);

            string result;
            string errorMsg;
            if (HttpWebRequestUtils.RequestString(url, parameters, accessToken, out result, out errorMsg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", result));
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // The boolean result follows the same four-way mapping as the other save
                        // methods.
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
                        return true;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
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
                errorMessage = errorMsg;
                return false;
            }
        }

        /// <summary>
        /// 查询公告联系信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="bulletinId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public BulletinContactInfo QueryBulletinContactInformation(string accessToken, string bulletinId, ref string errorMessage)
        {
            // Back on the expand-info service. This query-style call uses the key bulletinId
            // rather than bizId.
            string url = SettingConfig.SystemConfigManager().GetBulletinExpandInfoServiceUrl() + "/queryBulletinContactInformation";
            string parameters = "&accessToken=" + accessToken + "&bulletinId=" + bulletinId;
            // The log line again leaves out the token and keeps only the bulletin id.
            LogHelper.WriteLog(url + "&bulletinId=" + bulletinId);

            string result;
            string errorMsg;
            if (HttpWebRequestUtils.RequestString(url, parameters, out result, out errorMsg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", result));
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        string data = JsonResultPack.GetInstance(result).Data;
                        // Contact details are read from the whole payload into
                        // BulletinContactInfo.
                        BulletinContactInfo info = JsonResolveTool.Deserialize<BulletinContactInfo>(data);
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
                        return info;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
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
                errorMessage = errorMsg;
                return null;
            }
        }

        /// <summary>
        /// 保存公告联系信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="parameters"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool SaveBulletinContactInformation(string accessToken, string parameters, ref string errorMessage)
        {
            // parameters is the caller's JSON body and is logged in full. The token is kept out of
            // it and sent separately.
            string url = SettingConfig.SystemConfigManager().GetBulletinExpandInfoServiceUrl() + "/saveBulletinContactInformation";
            LogHelper.WriteLog(url + parameters);

            string result;
            string errorMsg;
            if (HttpWebRequestUtils.RequestString(url, parameters, accessToken, out result, out errorMsg))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", result));
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // As with the other saves, success still overwrites errorMessage with the
                        // service message.
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
                        return true;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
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
                errorMessage = errorMsg;
                return false;
            }
        }
    }
}
