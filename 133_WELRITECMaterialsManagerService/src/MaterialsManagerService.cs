/*
 * Carries out the template-library operations as HTTP calls to remote services. Each method builds
 * a URL from a configured service address and serializes a request DTO or query string. It sends
 * that with the access token through RequestString, then reads the reply with JsonResultPack.
 * RetIsOk decides success, Msg is copied into errorMessage, and data fields are read by key. When
 * the HTTP exchange itself fails, the transport message in lInfo becomes errorMessage instead. The
 * class has no fields, so its methods share no state and need no call order.
 */
using System;
using System.Collections.Generic;
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.JsonHelper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WELRITEC.MaterialsManagerService
{
    public class MaterialsManagerService:IMaterialsManagerService
    {
        /// <summary>
        /// 根据范本类型或者名称获取范本列表
        /// </summary>
        public List<TemplateInfo> GetTemplateListByTypeOrName(string userName, string accessToken, string password, getTemplateLibraryListDto _getTemplateLibraryListDto, out string totalCount, ref string errorMessage)
        {
            LogHelper.WriteLog("进入 根据参数获取范本列表【接口】,开始获取requestUrl");
           
            string requestUrl = string.Empty;
            // The operation is chosen by the query-string suffix; the confirm, modify and delete
            // methods use the same template file service address with a different suffix.
            requestUrl = SettingConfig.SystemConfigManager().GetTempalteFileServiceUrl() + "?getTemplateLibraryList";
            LogHelper.WriteLog("进入 根据参数获取范本列表【接口】,获取requestUrl成功，【" + requestUrl + "】");
            // Copies the caller's filter and paging fields into a fresh DTO, taking UserName and
            // Password from the method parameters, so credentials set on the incoming DTO are not
            // sent.
            var requestParams = new getTemplateLibraryListDto()
            {
                EndTime = _getTemplateLibraryListDto.EndTime,
                IsOperation = _getTemplateLibraryListDto.IsOperation,
                OrderBy = _getTemplateLibraryListDto.OrderBy,
                PageNo = _getTemplateLibraryListDto.PageNo,
                PageSize = _getTemplateLibraryListDto.PageSize,
                StartTime = _getTemplateLibraryListDto.StartTime,
                TemplateName = _getTemplateLibraryListDto.TemplateName,
                TemplateType = _getTemplateLibraryListDto.TemplateType,
                UseStatus = _getTemplateLibraryListDto.UseStatus,
                ProfessionalCode = _getTemplateLibraryListDto.ProfessionalCode,
                ProfessionalName = _getTemplateLibraryListDto.ProfessionalName,
                AuditState = _getTemplateLibraryListDto.AuditState,

                UserName = userName,
                Password = password,
                TemplateId=_getTemplateLibraryListDto.TemplateId
            };
            string requestParamsJsonString = JsonResolveTool.Serialize(requestParams);
            LogHelper.WriteLog("根据参数获取范本列表:" + requestUrl);
            string jdataDetailResult;
            string lInfo;
            // Preset so that every path that returns null, including the catch, still leaves
            // totalCount as "0"; only the success branch replaces it.
            totalCount = "0";
            // The bool result separates a failed HTTP exchange, whose reason is in lInfo, from a
            // server reply in jdataDetailResult, whose own result flag is checked next.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl, requestParamsJsonString, accessToken, out jdataDetailResult, out lInfo))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("根据参数获取范本列表【方法执行结果】:") + jdataDetailResult);
                    // Only on an OK reply are "total" and "records" read from the data section;
                    // records is a JSON array that is deserialized into TemplateInfo items.
                    if (JsonResultPack.GetInstance(jdataDetailResult).RetIsOk())
                    {
                        totalCount = JsonResultPack.GetInstance(jdataDetailResult).GetDataKeyValue("total");

                        string json_Result = JsonResultPack.GetInstance(jdataDetailResult).GetDataKeyValue("records");

                        List<TemplateInfo> dataList = JsonResolveTool.Deserialize<List<TemplateInfo>>(json_Result);

                        errorMessage = JsonResultPack.GetInstance(jdataDetailResult).Msg;
                        return dataList;
                    }
                    // A non-OK reply stores the server's Msg, logs it and falls through to the
                    // final return null.
                    errorMessage = JsonResultPack.GetInstance(jdataDetailResult).Msg;
                    LogHelper.WriteLog(errorMessage);
                }
                catch (Exception ex)
                {
                    // Any exception while parsing or deserializing the reply ends here;
                    // errorMessage is a ref parameter and keeps whatever value the caller passed
                    // in.
                    LogHelper.WriteLog("异常", ex);

                    return null;
                }  
            }
            else
            {
                LogHelper.WriteLog(string.Format("通过Http发送请求失败【{0}】", lInfo));
                // Transport failure: the HTTP utility's message becomes the error text and the
                // method returns null.
                errorMessage = lInfo;
            }
            return null;
            
        }

        /// <summary>
        /// 确认上传范本压缩包是否完成（修改范本记录对应压缩包的上传状态）
        /// </summary>
        /// <param name="templateId"> 范本Id </param>
        /// <param name="sourceFileName"> 原文件名称 </param>
        /// <param name="fileRelationId"> 文件关联id </param>
        /// <param name="processToolInfo"> 流转信息 </param>
        /// <param name="errorMessage"> 错误提示信息 </param>
        public bool ConfirmTmplateLibraryResultComplete(string userName, string accessToken, string password, string templateId, string sourceFileName, string fileRelationId, processToolInitDto processToolInfo, out string errorMessage)
        {
            string requestUrl = SettingConfig.SystemConfigManager().GetTempalteFileServiceUrl() + "?confirmTmplateLibraryResultComplete";
            // UserName and Password come from the parameters; processToolInfo is sent in
            // processUserInfo alongside the file name and file relation id.
            confirmTmplateCompleteDto confirmTmplateDto = new confirmTmplateCompleteDto()
            {
                SourceFileName = sourceFileName,
                FileRelationId = fileRelationId,
                TemplateType = templateId,
                processUserInfo=processToolInfo,
                UserName = userName,
                Password = password
            };


            string requestParamsJsonString = JsonResolveTool.Serialize(confirmTmplateDto);
            LogHelper.WriteLog(string.Format("确认范本上传完成【{0}】:", sourceFileName) + requestUrl);
            string jdataDetailResult;
            string lInfo;
            // This method has no try/catch, so an exception thrown while serializing or reading
            // the reply propagates to the caller.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl, requestParamsJsonString, accessToken, out jdataDetailResult, out lInfo))
            {
                LogHelper.WriteLog(string.Format("确认范本上传完成接口返回结果：{0}", jdataDetailResult));

                if (JsonResultPack.GetInstance(jdataDetailResult).RetIsOk())
                {
                    
                    errorMessage = JsonResultPack.GetInstance(jdataDetailResult).Msg;
                    return true;
                }
                else
                {
                    LogHelper.WriteLog(string.Format(">>>当前进度：服务器返回错误"));
                    LogHelper.WriteLog(jdataDetailResult);
                    // On a non-OK reply the full raw response is logged before the server's Msg is
                    // returned as the error.
                    errorMessage = JsonResultPack.GetInstance(jdataDetailResult).Msg;

                    return false;
                }
            }
            // Reached only when RequestString returns false.
            errorMessage = lInfo;

            return false;
        }

        /// <summary>
        /// 修改范本状态
        /// </summary>
        /// <param name="userName"> 后台底层的用户（万能用户）</param>
        /// <param name="password"> 后台底层的万能账户的密码 </param>
        /// <param name="errorMessage"> 错误提示信息 </param>
        public bool ModifyTemplateStateById(string userName, string accessToken, string password, modifyTemplateStateByIdDto _modifyTemplateStateByIdDto, out string errorMessage)
        {
            string requestUrl = SettingConfig.SystemConfigManager().GetTempalteFileServiceUrl() + "?modifyTemplateStateById";
            // Only auditState, Remark, TemplateLibraryId and VersionNumber are taken from the
            // incoming DTO; credentials come from the parameters.
            var requestParams = new modifyTemplateStateByIdDto()
            {
                auditState = _modifyTemplateStateByIdDto.auditState,
                Remark = _modifyTemplateStateByIdDto.Remark,
                TemplateLibraryId = _modifyTemplateStateByIdDto.TemplateLibraryId,
                VersionNumber = _modifyTemplateStateByIdDto.VersionNumber,
                UserName = userName,
                Password = password
            };

            string requestParamsJsonString = JsonResolveTool.Serialize(requestParams);
            LogHelper.WriteLog(string.Format("修改范本状态【{0}】:", _modifyTemplateStateByIdDto.auditState) + requestUrl);
            string jdataDetailResult;
            string lInfo;
            // Same result handling as the confirm method: true with Msg on OK, false with Msg on a
            // server error, false with lInfo on a transport failure.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl, requestParamsJsonString, accessToken, out jdataDetailResult, out lInfo))
            {
                LogHelper.WriteLog(string.Format("修改范本状态【{0}方法执行结果】:", _modifyTemplateStateByIdDto.auditState) + jdataDetailResult);
                if (JsonResultPack.GetInstance(jdataDetailResult).RetIsOk())
                {
                    errorMessage = JsonResultPack.GetInstance(jdataDetailResult).Msg;
                    return true;
                }
                else
                {
                    LogHelper.WriteLog(string.Format(">>>当前进度：服务器返回错误"));
                    LogHelper.WriteLog(jdataDetailResult);
                    errorMessage = JsonResultPack.GetInstance(jdataDetailResult).Msg;

                    return false;
                }
            }
            errorMessage = lInfo;

            return false;
        }

        /// <summary>
        /// 删除范本
        /// </summary>
        public bool SubmitTemplateFileDeleteApply(string userName, string accessToken, string password, string templateId, out string errorMessage)
        {
            // Sends just the template id and credentials to the deleteTemplateLibraryById
            // operation; true means the server reported OK.
            string requestUrl = SettingConfig.SystemConfigManager().GetTempalteFileServiceUrl() + "?deleteTemplateLibraryById";
            var requestParams = new deleteTmplateDto()
            {
                TemplateLibraryId = templateId,
                UserName = userName,
                Password = password
            };

            string requestParamsJsonString = JsonResolveTool.Serialize(requestParams);
            LogHelper.WriteLog(string.Format("删除范本状态:", userName) + requestUrl);
            string jdataDetailResult;
            string lInfo;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl, requestParamsJsonString, accessToken, out jdataDetailResult, out lInfo))
            {
                LogHelper.WriteLog(string.Format("删除范本状态【方法执行结果】:", userName) + jdataDetailResult);
                // An exception from serializing or reading the reply is not caught here and
                // reaches the caller.
                if (JsonResultPack.GetInstance(jdataDetailResult).RetIsOk())
                {
                    errorMessage = JsonResultPack.GetInstance(jdataDetailResult).Msg;
                    return true;
                }
                else
                {
                    LogHelper.WriteLog(string.Format(">>>当前进度：服务器返回错误"));
                    LogHelper.WriteLog(jdataDetailResult);
                    errorMessage = JsonResultPack.GetInstance(jdataDetailResult).Msg;

                    return false;
                }
            }
            errorMessage = lInfo;

            return false;
        }

        /// <summary>
        /// 获取项目是否需要走审批流（01走审批,00不走审批）
        /// </summary>
        /// <returns> true为需要走审批流，false为不需要走审批流 </returns>
        public bool GetSystemConfigValueByConfigTypeForTemplateLib(string accessToken,ref string errorMessage)
        {
            try
            {
                // Uses the general service URL with a fixed path, not the template file service
                // address.
                string requestUrl = SettingConfig.SystemConfigManager().GetServiceUrl() + "common-tools/systemConfig/getSystemConfigValueByConfigType";
                string queryConfigType = "template-audit-config";
                // The parameters are a query string here rather than JSON, so the RequestString
                // overload with the extra bool argument is used.
                string requestParams = "?configType=" + queryConfigType;

                LogHelper.WriteLog("获取项目是否需要走审批流服务地址："+requestUrl + requestParams);
                string jdataDetailResult;
                string lInfo;
                if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl,requestParams,accessToken,true,out jdataDetailResult,out lInfo))
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}",jdataDetailResult));
                    if (JsonResultPack.GetInstance(jdataDetailResult).RetIsOk())
                    {
                        string resultData = JsonResultPack.GetInstance(jdataDetailResult).Data;
                        errorMessage = JsonResultPack.GetInstance(jdataDetailResult).Msg;
                        // Example: Data "01" gives true; "00", any other value or null gives
                        // false. errorMessage receives Msg in both cases.
                        return resultData == "01";
                        
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(jdataDetailResult).Msg;
                        // A server error also returns false, so the return value alone does not
                        // distinguish an error from the "00" case; callers must check
                        // errorMessage.
                        return false;
                    }
                }
                else
                {
                    errorMessage = lInfo;
                    return false;
                }
            }
            catch (Exception err)
            {
                LogHelper.WriteLog("获取工具流审核用户列表异常，",err);
                // The whole exception text, not just its message, is handed back as the error.
                errorMessage = err.ToString();
                return false;
            }
        }
        /// <summary>
        /// 获取工具流审核用户列表
        /// </summary>
        public List<ApproverInfo> GetToolTemplateLibraryByUserIdForTemplateLib(string accessToken, out string totalCount, out string processDefinitionKey, ref string errorMessage)
        {
            // Both out values are set first so that every null-returning path, including the
            // catch, has assigned them.
            totalCount = string.Empty;
            processDefinitionKey = string.Empty;
            try
            {
                string requestUrl = SettingConfig.SystemConfigManager().GetServiceUrl() + "common-tools/templateLibraryAudit/getToolTemplateLibraryByUserId";

                // Only page 1 with a page size of 50 is requested, with both filters empty.
                var requestParams = new GetToolUserDepartByUserIdsRoleIdsDto()
                {
                    FileQualificationType = "",
                    PageNo = "1",
                    PageSize = "50",
                    TenderNoNumber = ""
                };

                string requestParamsJsonString = JsonResolveTool.Serialize(requestParams);
                LogHelper.WriteLog("获取工具流审核用户列表服务地址："+requestUrl + requestParamsJsonString);
                string jdataDetailResult;
                string lInfo;
                if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(requestUrl, requestParamsJsonString, accessToken, out jdataDetailResult, out lInfo))
                {
                    LogHelper.WriteLog(string.Format("获取工具流审核用户列表接口返回结果：{0}", jdataDetailResult));

                    if (JsonResultPack.GetInstance(jdataDetailResult).RetIsOk())
                    {
                        // The data section holds a "user" object, deserialized into TUser, and a
                        // separate "processDefinitionKey" field.
                        string userData = JsonResultPack.GetInstance(jdataDetailResult).GetDataKeyValue("user");

                        TUser tempTemplteLibraryModel =JsonResolveTool.Deserialize<TUser>(userData);

                        var approverInfoList = tempTemplteLibraryModel.ApproverList;
                        errorMessage = JsonResultPack.GetInstance(jdataDetailResult).Msg;
                        // The count comes from TUser.Total rather than from the data section
                        // itself.
                        totalCount = tempTemplteLibraryModel.Total;
                        processDefinitionKey = JsonResultPack.GetInstance(jdataDetailResult).GetDataKeyValue("processDefinitionKey");
                        return approverInfoList;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(jdataDetailResult).Msg;

                        // A non-OK reply returns null with the server's Msg; totalCount and
                        // processDefinitionKey stay empty.
                        return null;
                    }
                }
                else
                {
                    errorMessage = lInfo;
                    return null;
                }
            }
            catch (Exception err)
            {
                // Unlike the config method, this catch leaves errorMessage as the caller passed
                // it; the exception goes only to the log.
                LogHelper.WriteLog("获取工具流审核用户列表异常，" + err.Message,err);
                return null;
            }
        }
        #region 其他
        /// <summary>
        /// 空方法
        /// </summary>
        public bool RefreshAccessToken(string accessToken, out string lInfo)
        {
            // No request is made: the token is not used, lInfo is empty and the result is true.
            lInfo = string.Empty;
            return true;
        }

        #endregion
    }
}
