/*
 * Wraps the remote template-library and approval endpoints. Each public method builds a URL from a
 * configured base address, turns a request object into text (JSON for most calls, a query string
 * for two), sends it through HttpWebRequestUtils.RequestString, and reads the reply through
 * JsonResultPack's RetIsOk, Msg, Data and GetDataKeyValue. A false return from RequestString means
 * no usable reply, and its errMsg goes to the caller; a reply that fails RetIsOk passes the
 * server's Msg instead. The DTO classes fix the wire field names through JsonProperty, and
 * TemplateInfo and OperationInfoList also carry XmlElement names. The service class holds no
 * fields, so its methods share no state and need no call order.
 */
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.JsonHelper;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.MaterialsManagerService
{
    using HttpWebRequestUtils = WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils;
    /// <summary>
    /// Each method reads its base address from SettingConfig.SystemConfigManager() on every call,
    /// so a change to configuration takes effect on the next request without rebuilding this
    /// object.
    /// </summary>
    public class MaterialsManagerMicroService : IMaterialsManagerService
    {
        /// <summary>
        /// 根据参数获取范本列表
        /// </summary>
        /// <param name="_getTemplateLibraryListDto">查询参数</param>
        /// <returns>范本信息集合</returns>
        public List<TemplateInfo> GetTemplateListByTypeOrName(string userName, string accessToken, string password, getTemplateLibraryListDto _getTemplateLibraryListDto, out string totalCount, ref string errorMessage)
        {
            LogHelper.WriteLog("进入 根据参数获取范本列表【接口】");
            LogHelper.WriteLog("进入 根据参数获取范本列表【接口】,开始获取requestUrl");

            //组装请求地址
            string requestUrl = string.Empty;
            // The path begins with a slash, so the value from GetTempalteFileServiceUrl is joined
            // as a base with no trailing slash; compare GetServiceUrl below, whose relative paths
            // start without one.
            requestUrl = SettingConfig.SystemConfigManager().GetTempalteFileServiceUrl() + "/getTemplateLibraryList";

            LogHelper.WriteLog("进入 根据参数获取范本列表【接口】,获取requestUrl成功，【" + requestUrl + "】");

            // Twelve query fields are copied into a fresh object. TemplateId and the inherited
            // UserName and Password stay unset here. A null _getTemplateLibraryListDto throws a
            // NullReferenceException at this point, before any request is sent and outside the try
            // block.
            getTemplateLibraryListDto requestParam = new getTemplateLibraryListDto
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
                AuditState = _getTemplateLibraryListDto.AuditState
            };

            //打包POST数据，转换为JSON格式
            string sPostData = JsonResolveTool.Serialize(requestParam);

            // URL and JSON body are logged back to back with no separator, so the body starts
            // right after the path in the log text.
            LogHelper.WriteLog("根据参数获取范本列表:" + requestUrl + sPostData);

            // The out parameter must be assigned on every return path, so it is set to "0" before
            // the request; every failure path below leaves it at "0".
            totalCount = "0";

            // The boolean result tells a failed transport apart from a reply that arrived. Only in
            // the true branch is responseResult parsed; otherwise errMsg carries the reason.
            if (HttpWebRequestUtils.RequestString(requestUrl, sPostData, accessToken, out string responseResult, out string errMsg))
            {
                // The try covers only the parsing of the reply, so a malformed body or a records
                // value that will not deserialize is logged and turned into a null result rather
                // than thrown.
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", responseResult));
                    LogHelper.WriteLog(string.Format("根据参数获取范本列表【方法执行结果】:")
                                             + responseResult);

                    //返回成功
                    if (JsonResultPack.GetInstance(responseResult).RetIsOk())
                    {
                        // The total comes back as the string form of the data object's "total"
                        // key, not a number. For example, a data object of
                        // {"total":42,"records":[...]} gives totalCount "42".
                        totalCount = JsonResultPack.GetInstance(responseResult).GetDataKeyValue("total");

                        // The "records" value is taken out as JSON text and then deserialized on
                        // its own, so its item names must match the JsonProperty names on
                        // TemplateInfo, including the nested operationInfoList and
                        // historyVersionsList.
                        string sData = JsonResultPack.GetInstance(responseResult).GetDataKeyValue("records");

                        var _templateInfoList = JsonResolveTool.Deserialize<List<TemplateInfo>>(sData);

                        // On success errorMessage still receives the server's Msg, so callers
                        // should judge success by a non-null list, not by an empty message.
                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
                        return _templateInfoList;
                    }

                    //返回失败
                    errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
                    LogHelper.WriteLog(errorMessage);

                    // Null is returned for a rejected reply, a transport failure and a parsing
                    // exception alike; only errorMessage and the log tell them apart.
                    return null;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    // errorMessage is a ref parameter and is not assigned here, so after an
                    // exception it still holds whatever text the caller passed in.
                    return null;
                }
            }
            else
            {
                LogHelper.WriteLog($"通过Http发送请求失败【{errMsg}】");
                // The transport error text from RequestString is handed back unchanged, and
                // totalCount stays "0".
                errorMessage = errMsg;
                return null;
            }
        }

		/// <summary>
		/// 确认范本上传完成
		/// </summary>
		/// <returns>True成功   False失败</returns>
		public bool ConfirmTmplateLibraryResultComplete(string userName, string accessToken, string password, string templateId, string sourceFileName, string fileRelationId,processToolInitDto processToolInfo, out string errorMessage)
        {
            //组装请求地址
            string requestUrl = SettingConfig.SystemConfigManager().GetTempalteFileServiceUrl() + "/confirmTmplateLibraryResultComplete";
            //构建POST数据
            confirmTmplateCompleteDto requestParam = new confirmTmplateCompleteDto
            {
                SourceFileName = sourceFileName,
                FileRelationId = fileRelationId,
                TemplateType=templateId,
                processUserInfo=processToolInfo
            };

            //打包POST数据，转换为JSON格式
            string sPostData = JsonResolveTool.Serialize(requestParam);
            // The request above sends the templateId argument in the templateType field and nests
            // processToolInfo under the "processToolInitDto" key; UserName and Password from
            // BaseModelDto are not set.
            LogHelper.WriteLog($"确认范本上传完成【{sourceFileName}】:" + requestUrl + sPostData);

            // Unlike the list query, this method has no try block, so an exception thrown while
            // parsing the reply reaches the caller instead of becoming a false result.
            if (HttpWebRequestUtils.RequestString(requestUrl, sPostData, accessToken, out string responseResult, out string errMsg))
            {
                LogHelper.WriteLog(string.Format("接口返回结果：{0}", responseResult));
                // True is returned only when RetIsOk holds; errorMessage is taken from the
                // server's Msg on both branches, so it may be non-empty even on success.
                if (JsonResultPack.GetInstance(responseResult).RetIsOk())
                {
					errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
					return true;
                }
                else
                {
					// On rejection the whole raw reply is logged after the marker line, which is
					// the only record of any detail beyond Msg.
					LogHelper.WriteLog(">>>当前进度：服务器返回错误");
					LogHelper.WriteLog(responseResult);
					errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
					return false;
                }
            }
            else
            {
                errorMessage = errMsg;
                return false;
            }
        }

		/// <summary>
		/// 根据范本id修改状态
		/// </summary>
		/// <returns>True成功   False失败</returns>
		public bool ModifyTemplateStateById(string userName, string accessToken, string password, modifyTemplateStateByIdDto _modifyTemplateStateByIdDto, out string errorMessage)
		{
			//组装请求地址
			string requestUrl = SettingConfig.SystemConfigManager().GetTempalteFileServiceUrl() + "/modifyTemplateStateById";
			//构建POST数据
			modifyTemplateStateByIdDto requestParam = new modifyTemplateStateByIdDto
			{
				auditState = _modifyTemplateStateByIdDto.auditState,
				Remark = _modifyTemplateStateByIdDto.Remark,
				TemplateLibraryId = _modifyTemplateStateByIdDto.TemplateLibraryId,
				VersionNumber = _modifyTemplateStateByIdDto.VersionNumber
			};

			//打包POST数据，转换为JSON格式
			string sPostData = JsonResolveTool.Serialize(requestParam);
			// The log line embeds the requested auditState so successive state changes for the
			// same template can be told apart; modifyTemplateStateByIdDto documents 1, 3 and -1 as
			// the audit states.
			LogHelper.WriteLog($"修改范本状态【{_modifyTemplateStateByIdDto.auditState}】:" + requestUrl + sPostData);

			// Only four fields are copied into the request object above: auditState, Remark,
			// TemplateLibraryId and VersionNumber. The outcome rules match
			// ConfirmTmplateLibraryResultComplete: true only on RetIsOk, with the server Msg in
			// errorMessage either way.
			if (HttpWebRequestUtils.RequestString(requestUrl, sPostData, accessToken, out string responseResult, out string errMsg))
			{
				LogHelper.WriteLog(string.Format("接口返回结果：{0}", responseResult));

				LogHelper.WriteLog(string.Format($"修改范本状态【{_modifyTemplateStateByIdDto.auditState}方法执行结果】:")
										 + responseResult);

				if (JsonResultPack.GetInstance(responseResult).RetIsOk())
				{
					errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
					return true;
				}
				else
				{
					LogHelper.WriteLog(">>>当前进度：服务器返回错误");
					LogHelper.WriteLog(responseResult);
					errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
					return false;
				}
			}
			else
			{
				errorMessage = errMsg;
				return false;
			}
		}

		/// <summary>
		/// 提交文件删除申请
		/// </summary>
		/// <returns>True成功   False失败</returns>
		public bool SubmitTemplateFileDeleteApply(string userName, string accessToken, string password, string templateId, out string errorMessage)
		{
			//组装请求地址
			string requestUrl = SettingConfig.SystemConfigManager().GetTempalteFileServiceUrl() + "/deleteTemplateLibraryById";
			//构建POST数据
			deleteTmplateDto requestParam = new deleteTmplateDto
			{
				TemplateLibraryId = templateId
			};

			//打包POST数据，转换为JSON格式
			string sPostData = JsonResolveTool.Serialize(requestParam);
			// The body carries only templateLibraryId; the call goes to the
			// deleteTemplateLibraryById path, and its result follows the same true-only-on-RetIsOk
			// rule as the two methods above.
			LogHelper.WriteLog($"删除范本状态:" + requestUrl + sPostData);

			// No try block here either, so exceptions raised while parsing the reply propagate to
			// the caller.
			if (HttpWebRequestUtils.RequestString(requestUrl, sPostData, accessToken, out string responseResult, out string errMsg))
			{
				LogHelper.WriteLog(string.Format("接口返回结果：{0}", responseResult));

				LogHelper.WriteLog(string.Format($"删除范本状态【方法执行结果】:")
										 + responseResult);

				if (JsonResultPack.GetInstance(responseResult).RetIsOk())
				{
					errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
					return true;
				}
				else
				{
					LogHelper.WriteLog(">>>当前进度：服务器返回错误");
					LogHelper.WriteLog(responseResult);
					errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
					return false;
				}
			}
			else
			{
				errorMessage = errMsg;
				return false;
			}
		}

		/// <summary>
		/// 通过配置类型查用户配置值
		/// </summary>
		/// <returns>True成功   False失败</returns>
		public bool GetSystemConfigValueByConfigTypeForTemplateLib(string accessToken, ref string errorMessage)
		{
			try
			{
				// GetServiceUrl is joined directly with a path that has no leading slash, so that
				// configured base must already end with a slash.
				string requestUrl = SettingConfig.SystemConfigManager().GetServiceUrl() + "common-tools/systemConfig/getSystemConfigValueByConfigType";

				string configType = "template-audit-config";

				// The data here is a query string starting with "?", not JSON, because this
				// endpoint takes its single configType argument from the URL.
				string sPostData = "?configType=" + configType;

				LogHelper.WriteLog($"获取项目是否需要走审批流服务地址：{requestUrl}{sPostData}");

				// This call uses a different RequestString overload, with an extra true argument
				// between the token and the out parameters, to fit the query-string data built
				// above.
				if (HttpWebRequestUtils.RequestString(requestUrl, sPostData, accessToken, true, out string responseResult, out string errMsg))
				{
					LogHelper.WriteLog(string.Format("接口返回结果：{0}", responseResult));

					if (JsonResultPack.GetInstance(responseResult).RetIsOk())
					{
						var data = JsonResultPack.GetInstance(responseResult).Data;
						errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
						// The result is an exact, case-sensitive string comparison: true only when
						// Data equals "01". Any other value, including null, gives false, which is
						// the same return as a rejected reply, so errorMessage is needed to tell
						// them apart.
						return data == "01";
					}
					else
					{
						errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
						return false;
					}
				}
				else
				{
					errorMessage = errMsg;
					return false;
				}
			}
			catch (Exception ex)
			{
				LogHelper.WriteLog($"获取工具流审核用户列表异常，", ex);
				// Unlike the other catch blocks, this one copies the full exception text, stack
				// trace included, into errorMessage for the caller.
				errorMessage = ex.ToString();
				return false;
			}
		}

		/// <summary>
		/// 根据userid字符串查询
		/// </summary>
		public List<ApproverInfo> GetToolTemplateLibraryByUserIdForTemplateLib(string accessToken, out string totalCount, out string processDefinitionKey, ref string errorMessage)
		{
			// Both out parameters are set before the try so that every path, the catch included,
			// leaves them assigned; each failure returns them as empty strings.
			totalCount = string.Empty;
			processDefinitionKey = string.Empty;
			try
			{
				//组装请求地址
				string requestUrl = SettingConfig.SystemConfigManager().GetServiceUrl() + "common-tools/templateLibraryAudit/getToolTemplateLibraryByUserId";
				// The request is fixed, not caller-driven. It asks for page "1" with "50" rows and
				// empty filters, so at most one page is requested, and totalCount can exceed the
				// number of approvers returned.
				GetToolUserDepartByUserIdsRoleIdsDto requestParam = new GetToolUserDepartByUserIdsRoleIdsDto();
				requestParam.FileQualificationType = "";
				requestParam.PageNo = "1";
				requestParam.PageSize = "50";
				requestParam.TenderNoNumber = "";

				//打包POST数据，转换为JSON格式
				string sPostData = JsonResolveTool.Serialize(requestParam);
				LogHelper.WriteLog($"获取工具流审核用户列表服务地址：{requestUrl}" + sPostData);

				if (HttpWebRequestUtils.RequestString(requestUrl, sPostData, accessToken, out string responseResult, out string errMsg))
				{
					LogHelper.WriteLog(string.Format("获取工具流审核用户列表接口返回结果：{0}", responseResult));

                    if (JsonResultPack.GetInstance(responseResult).RetIsOk())
                    {
						// The data object holds the approver page under "user" as a nested object
						// with "records" and "total", which TUser maps through its JsonProperty
						// names.
						var data = JsonResultPack.GetInstance(responseResult).GetDataKeyValue("user");

                        TUser dataObj = JsonResolveTool.Deserialize<TUser>(data);

						// If dataObj comes back null, this member access throws, and the catch
						// below turns that into a null result.
						var resultData = dataObj.ApproverList;

                        errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
						// Total is copied only on success; for example, a "user" object with total
						// "120" and fifty records yields a 50-item list and totalCount "120".
						totalCount = dataObj.Total;
						// processDefinitionKey is read from the top level of the data object,
						// beside "user", not from inside the approver page.
						processDefinitionKey= JsonResultPack.GetInstance(responseResult).GetDataKeyValue("processDefinitionKey");
						return resultData;
                    }
                    else
                    {
						errorMessage = JsonResultPack.GetInstance(responseResult).Msg;
						return null;
                    }
				}
				else
				{
					errorMessage = errMsg;
					return null;
				}
			}
			catch (Exception ex)
			{
				LogHelper.WriteLog("获取工具流审核用户列表异常，" + ex.Message, ex);
				// After an exception the method returns null while totalCount and
				// processDefinitionKey stay empty and errorMessage keeps the caller's value, since
				// it is passed by ref and not assigned here.
				return null;
			}
		}

		/// <summary>
		/// 刷新AccessToken
		/// </summary>
		public bool RefreshAccessToken(string accessToken, out string lInfo)
		{
			//总的请求地址
			string requestUrl = SettingConfig.SystemConfigManager().GetBaseToolsServiceUrl() + "/getTime";
			// The token travels in the data as an "&accessToken=" fragment, not as the separate
			// token argument the other methods pass.
			string posdata = $"&accessToken={accessToken}";
			// The token is masked as *** in the log line; any edit to this message should keep the
			// real value out of the log.
			LogHelper.WriteLog($"获取服务器时间（刷新token）接口地址:{requestUrl}&accessToken=***");
			// This overload takes no token argument, which matches the token being carried inside
			// posdata above.
			if (HttpWebRequestUtils.RequestString(requestUrl, posdata, out string responseResult, out string errMsg))
			{
				LogHelper.WriteLog($"获取服务器时间（刷新token）接口返回结果:{responseResult}");
				if (JsonResultPack.GetInstance(responseResult).RetIsOk())
				{
					// Only Msg is returned through lInfo; the reply's data, the server time the
					// endpoint name points to, is never read, so the call matters only for its
					// success flag.
					lInfo = JsonResultPack.GetInstance(responseResult).Msg;
					return true;
				}
				else
				{
					lInfo = JsonResultPack.GetInstance(responseResult).Msg;
					return false;
				}
			}
			else
			{
				// A transport failure hands back the RequestString error text through lInfo, so
				// lInfo holds either the server message or the transport error, never both.
				lInfo = errMsg;
				return false;
			}

		}
	}

	/// <summary>
	/// 审批人信息
	/// </summary>
	public class ApproverInfo
	{
		/// <summary>
		/// 审批人id
		/// </summary>
		[JsonProperty("userId")]
		public string UserId { get; set; }

		/// <summary>
		/// 审批人名
		/// </summary>
		[JsonProperty("realName")]
		public string RealName { get; set; }

		/// <summary>
		/// 手机号
		/// </summary>
		[JsonProperty("mobilePhone")]
		public string MobilePhone { get; set; }

		/// <summary>
		/// 部门名
		/// </summary>
		[JsonProperty("departName")]
		public string DepartName { get; set; }

		/// <summary>
		/// 组织code
		/// </summary>
		[JsonProperty("orgCode")]
		public string OrgCode { get; set; }
	}

	/// <summary>
	/// 审批人集合
	/// </summary>
	public class TUser
	{
		/// <summary>
		/// 审批人集合
		/// </summary>
		[JsonProperty("records")]
		public List<ApproverInfo> ApproverList { get; set; }

		/// <summary>
		/// 条数
		/// </summary>
		[JsonProperty("total")]
		public string Total { get; set; }
	}

	/// <summary>
	/// 获取用户信息实体:
	/// </summary>
	public class GetToolUserDepartByUserIdsRoleIdsDto
	{
		/// <summary>
		/// 文件资质类型:   01：监理单位；02：财务审计单位；03：跟踪审计单位；04：工程造价咨询企业 05：招标代理公司（范本默认01）
		/// </summary>
		[JsonProperty("fileQualificationType")]
		public string FileQualificationType { get; set; }

		/// <summary>
		/// 当前页
		/// </summary>
		[JsonProperty("pageNo")]
		public string PageNo { get; set; }

		/// <summary>
		/// 每页的最大条数
		/// </summary>
		[JsonProperty("pageSize")]
		public string PageSize { get; set; }

		/// <summary>
		/// 招标文件编号
		/// </summary>
		[JsonProperty("tenderNoNumber")]
		public string TenderNoNumber { get; set; }
	}

	/// <summary>
	/// 确认范本上传完成参数
	/// </summary>
	public class confirmTmplateCompleteDto : BaseModelDto
    {
        /// <summary>
        /// 存放文件名称
        /// </summary>
        [JsonProperty("sourceFileName")]
        public string SourceFileName { get; set; }

        /// <summary>
        /// 存放文件关联表ID
        /// </summary>
        [JsonProperty("fileRelationId")]
        public string FileRelationId { get; set; }

        /// <summary>
        /// 范本类型
        /// </summary>
        [JsonProperty("templateType")]
        public string TemplateType { get; set; }

		/// <summary>
		/// 工具流参数
		/// </summary>
		[JsonProperty("processToolInitDto")]
		public processToolInitDto processUserInfo { get; set; }
	}

	/// <summary>
	/// 工具流参数
	/// </summary>
	public class processToolInitDto
	{
		/// <summary>
		/// 审批人名
		/// </summary>
		[JsonProperty("auditUserNames")]
		public string auditUserNames { get; set; }

		/// <summary>
		/// 流程定义key
		/// </summary>
		[JsonProperty("processDefinitionKey")]
		public string processDefinitionKey { get; set; }

		/// <summary>
		/// 用户id
		/// </summary>
		[JsonProperty("userId")]
		public string userId { get; set; }
	}
    

	/// <summary>
	/// 删除范本参数
	/// </summary>
	public class deleteTmplateDto : BaseModelDto
	{
		/// <summary>
		/// 范本id
		/// </summary>
		[JsonProperty("templateLibraryId")]
		public string TemplateLibraryId { get; set; }
	}

	/// <summary>
	/// 修改范本状态参数
	/// </summary>
	public class modifyTemplateStateByIdDto : BaseModelDto
	{
		/// <summary>
		/// 范本审核状态  1待审核  3审核通过  -1审核失败
		/// </summary>
		[JsonProperty("auditState")]
		public string auditState { get; set; }

		/// <summary>
		/// 备注
		/// </summary>
		[JsonProperty("remark")]
		public string Remark { get; set; }

		/// <summary>
		/// 范本id
		/// </summary>
		[JsonProperty("templateLibraryId")]
		public string TemplateLibraryId { get; set; }

		/// <summary>
		/// 版本号
		/// </summary>
		[JsonProperty("versionNumber")]
		public string VersionNumber { get; set; }
		
	}

	/// <summary>
	/// 模型基类
	/// </summary>
	public class BaseModelDto
	{
		/// <summary>
		/// 获取或设置用户名
		/// </summary>
		[JsonProperty("userName")]
		public string UserName { get; set; }

		/// <summary>
		/// 获取或设置密码
		/// </summary>
		[JsonProperty("password")]
		public string Password { get; set; }
	}

	/// <summary>
	/// 获取范本列表参数
	/// </summary>
	public class getTemplateLibraryListDto : BaseModelDto
	{
		/// <summary>
		/// 结束时间
		/// </summary>
		[JsonProperty("endTime")]
		public string EndTime { get; set; }

		/// <summary>
		/// 是否查看操作人员信息
		/// </summary>
		[JsonProperty("isOperation")]
		public string IsOperation { get; set; }

		/// <summary>
		/// 排序方式
		/// </summary>
		[JsonProperty("orderBy")]
		public string OrderBy { get; set; }

		/// <summary>
		/// 当前页
		/// </summary>
		[JsonProperty("pageNo")]
		public int PageNo { get; set; }

		/// <summary>
		/// 每页的最大条数
		/// </summary>
		[JsonProperty("pageSize")]
		public int PageSize { get; set; }

		/// <summary>
		/// 开始时间
		/// </summary>
		[JsonProperty("startTime")]
		public string StartTime { get; set; }

		/// <summary>
		/// 范本名称
		/// </summary>
		[JsonProperty("templateName")]
		public string TemplateName { get; set; }

		/// <summary>
		/// 范本类型
		/// </summary>
		[JsonProperty("templateType")]
		public string TemplateType { get; set; }

		/// <summary>
		/// 启用状态
		/// </summary>
		[JsonProperty("useStatus")]
		public string UseStatus { get; set; }

		/// <summary>
		/// 全见范本专业编码
		/// </summary>
		[JsonProperty("professionalCode")]
		public string ProfessionalCode { get; set; }

		/// <summary>
		/// 全见范本专业名称
		/// </summary>
		[JsonProperty("professionalName")]
		public string ProfessionalName { get; set; }

		/// <summary>
		/// 范本审核状态 
		/// </summary>
		[JsonProperty("auditState")]
		public string AuditState { get; set; }

		/// <summary>
		/// 范本ID
		/// </summary>
		[JsonProperty("templateId")]
		public string TemplateId { get; set; }
	}

	/// <summary>
	/// 范本信息
	/// </summary>
	[XmlType("templateInfo")]
	public class TemplateInfo : ICloneable
	{
		/// <summary>
		/// 克隆
		/// </summary>
		public object Clone()
		{
			// MemberwiseClone copies each property reference. The strings are immutable, but
			// operationInfoList and HistoryVersionsList stay the same List objects in both copies,
			// so adding to or removing from a list through the clone also changes the original.
			TemplateInfo clone = (TemplateInfo)this.MemberwiseClone();
			return clone;
		}
		/// <summary>
		/// 范本id
		/// </summary>
		[XmlElement("templateId")]
		[JsonProperty("templateId")]
		public string templateId { get; set; }
		/// <summary>
		/// 范本名称
		/// </summary>
		[XmlElement("templateName")]
		[JsonProperty("templateName")]
		public string templateName { get; set; }
		/// <summary>
		/// 范本类型
		/// </summary>
		[XmlElement("templateType")]
		[JsonProperty("templateType")]
		public string templateType { get; set; }
		/// <summary>
		/// 专业编码
		/// </summary>
		[XmlElement("professionalCode")]
		[JsonProperty("professionalCode")]
		public string professionalCode { get; set; }
		/// <summary>
		/// 专业名称
		/// </summary>
		[XmlElement("professionalName")]
		[JsonProperty("professionalName")]
		public string professionalName { get; set; }
		/// <summary>
		/// 全见专业编码
		/// </summary>
		[XmlElement("templateProfessionalCode")]
		[JsonProperty("templateProfessionalCode")]
		public string templateProfessionalCode { get; set; }
		/// <summary>
		/// 全见专业名称
		/// </summary>
		[XmlElement("templateProfessionalName")]
		[JsonProperty("templateProfessionalName")]
		public string templateProfessionalName { get; set; }
		/// <summary>
		/// 行业类型编码
		/// </summary>
		[XmlElement("industryType")]
		[JsonProperty("industryType")]
		public string industryType { get; set; }
		/// <summary>
		/// 行业类型名称
		/// </summary>
		[XmlElement("industryName")]
		[JsonProperty("industryName")]
		public string industryName { get; set; }
		/// <summary>
		/// 版本号
		/// </summary>
		[XmlElement("versionNumber")]
		[JsonProperty("versionNumber")]
		public string versionNumber { get; set; }
		/// <summary>
		/// 范本提交人
		/// </summary>
		[XmlElement("templateSubmitter")]
		[JsonProperty("templateSubmitter")]
		public string templateSubmitter { get; set; }
		/// <summary>
		/// 范本审核状态
		/// </summary>
		[XmlElement("auditState")]
		[JsonProperty("auditState")]
		public string auditState { get; set; }
		/// <summary>
		/// 审核意见
		/// </summary>
		[XmlElement("auditOpinion")]
		[JsonProperty("auditOpinion")]
		public string auditOpinion { get; set; }
		/// <summary>
		/// 备注
		/// </summary>
		[XmlElement("remark")]
		[JsonProperty("remark")]
		public string remark { get; set; }
		/// <summary>
		/// 下载url路径
		/// </summary>
		[XmlElement("templateDownUrl")]
		[JsonProperty("templateDownUrl")]
		public string templateDownUrl { get; set; }
		/// <summary>
		/// 操作人员信息
		/// </summary>
		[XmlElement("operationInfoList")]
		[JsonProperty("operationInfoList")]
		public List<OperationInfoList> operationInfoList { get; set; }

		/// <summary>
		/// 历史版本信息
		/// </summary>
		[XmlElement("historyVersionsList")]
		[JsonProperty("historyVersionsList")]
		public List<TemplateInfo> HistoryVersionsList { get; set; }
	}

	/// <summary>
	/// 操作人员信息
	/// </summary>
	[XmlType("OperationInfoList")]
	public class OperationInfoList : ICloneable
	{
		/// <summary>
		/// 克隆
		/// </summary>
		public object Clone()
		{
			// Every property of this class is a string, so this shallow copy behaves as an
			// independent copy: setting a property on the clone leaves the original unchanged.
			OperationInfoList clone = (OperationInfoList)this.MemberwiseClone();
			return clone;
		}
		/// <summary>
		/// 操作时间
		/// </summary>
		[XmlElement("modificationTime")]
		[JsonProperty("modificationTime")]
		public string modificationTime { get; set; }
		/// <summary>
		/// 操作人
		/// </summary>
		[XmlElement("templateSubmitter")]
		[JsonProperty("templateSubmitter")]
		public string templateSubmitter { get; set; }
		/// <summary>
		/// 操作内容
		/// </summary>
		[XmlElement("modificationContent")]
		[JsonProperty("modificationContent")]
		public string modificationContent { get; set; }

		/// <summary>
		/// 版本号
		/// </summary>
		[XmlElement("versionNumber")]
		[JsonProperty("versionNumber")]
		public string versionNumber { get; set; }
	}
}
