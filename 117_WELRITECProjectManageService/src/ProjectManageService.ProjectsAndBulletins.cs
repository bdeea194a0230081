/*
 * Wraps remote HTTP services for tender projects, attachments, project packages, bulletins,
 * workflow approvers and bidder qualifications as synchronous methods. Each public method reads a
 * base address from SettingConfig and appends an endpoint path. It then builds a query string, a
 * parameter string that carries the token, or a JSON body assembled by hand. It logs the request
 * and sends it through one of the HttpWebRequestUtils.RequestString overloads. A response is
 * wrapped by JsonResultPack, and RetIsOk decides between deserializing Data (or a named key inside
 * it) into model objects and copying Msg into errorMessage. Failures come back as null, false or
 * an empty string, and the methods here read and write no fields.
 */
using System;
using System.Collections.Generic;
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.JsonHelper;
using WELRITEC.ProjectManageService.Model;

namespace WELRITEC.ProjectManageService
{
    using HttpWebRequestUtils = WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils;

    /// <summary>
    /// 招标项目服务实现类
    /// </summary>
    public partial class ProjectManageService : IProjectManageService
    {
        /// <summary>
        /// 将字符串转换为带引号的 JSON 字符串字面量
        /// </summary>
        private static string ToJsonStringLiteral(string value)
        {
            // JsonConvert.ToString wraps the value in double quotes and escapes quotes,
            // backslashes and control characters. A value such as a"b is therefore emitted as
            // "a\"b" and cannot break the JSON bodies assembled by hand below. Every string field
            // of those bodies goes through here, while integers such as pageNo are appended
            // unquoted.
            return global::Newtonsoft.Json.JsonConvert.ToString(value);
        }

        #region 上传文件查询服务
        /// <summary>
        /// 上传文件列表查询
        /// </summary>
        /// <param name="accessToken">accessToken</param>
        /// <param name="fileType">文件类型：OF（标书文件）、 QA（问题澄清发送文件）、 QB（问题澄清接收文件）、 AC（项目认领资料）</param>
        /// <param name="bizId">业务记录Id</param>
        /// <param name="errorMessage">输出错误信息</param>
        /// <returns>附件集合</returns>
        public List<Attachments> GetFileDetail(string accessToken, string bizId, string fileType, ref string errorMessage)
        {
            //调用路径：http://{nginx_attachment}/api/getFileDetail
            //请求方式：GET
            string url = SettingConfig.SystemConfigManager().GetAttachmentUrl() + "/getFileDetail";
            // The query string is built by plain concatenation. For example, fileType OF and bizId
            // 123 give ?fileType=OF&bizId=123. Values are inserted as they are, so the caller
            // supplies them ready for use in an address.
            string parameter = string.Empty;
            parameter += "?fileType=" + fileType;
            parameter += "&bizId=" + bizId;
            // The logged text is the full request address. The token is passed to RequestString as
            // a separate argument and does not appear in this text.
            LogHelper.WriteLog(url + parameter);
            string responseXml = "";
            string s;
            // This overload takes the token as its own argument and an empty string as the second
            // argument, so everything the service needs is in the address. A false return leads to
            // the else branch, which copies s into errorMessage.
            if (HttpWebRequestUtils.RequestString(url + parameter, "", accessToken, out responseXml, out s))
            {
                // The try covers only logging, parsing and deserialization. An exception here is
                // logged and turned into a null return, leaving errorMessage as the caller passed
                // it.
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", responseXml));
                    //获取节点名称返回结果
                    var jsonResultPack = JsonResultPack.GetInstance(responseXml);
                    // RetIsOk is the success test for the service's answer. A response that
                    // arrived but is not OK still leads to null.
                    if (jsonResultPack.RetIsOk())
                    {
                        var jsonGetDatas = jsonResultPack.Data;
                        // The whole Data payload is deserialized as a JSON array of attachments.
                        // On this path errorMessage is left untouched.
                        var jsonGet = JsonResolveTool.Deserialize<List<Attachments>>(jsonGetDatas);
                        return jsonGet;
                    }
                    else
                    {
                        // This branch and the transport branch both return null, and only
                        // errorMessage tells them apart. The catch branch also returns null but
                        // leaves errorMessage unchanged.
                        errorMessage = jsonResultPack.Msg;
                        LogHelper.WriteLog(errorMessage);
                        return null;
                    }
                }
                catch (Exception er)
                {
                    LogHelper.WriteLog("异常", er);
                    return null;
                }
            }
            else
            {
                // s is the message RequestString produced when it returned false.
                errorMessage = s;
                return null;
            }
        }

        /// <summary>
        /// 删除指定id 的附件
        /// </summary>
        /// <param name="accessToken">accessToken</param>
        /// <param name="fileId">附件Id</param>
        /// <param name="fileType">文件类型</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns>true：成功</returns>
        public bool DelFile(string accessToken, string fileId, string fileType, ref string errorMessage)
        {
            //调用路径：http://{nginx_attachment}/api/delFile
            //请求方式：Get
            string url = SettingConfig.SystemConfigManager().GetAttachmentUrl() + "/delFile?";
            // The parameter string has no leading ?, because the address built above already ends
            // with one. fileId F1 and fileType OF give delFile?fileId=F1&fileType=OF.
            string parameter = string.Empty;
            parameter += "fileId=" + fileId;
            parameter += "&fileType=" + fileType;
            // From here url holds the complete address. The request below sends url alone, with an
            // empty second argument.
            url += parameter;
            LogHelper.WriteLog(url + parameter);
            string responseXml = "";
            string s;
            // This uses the same token-as-argument overload as GetFileDetail. Whether the deletion
            // succeeded is decided by RetIsOk, not by the transport result.
            if (HttpWebRequestUtils.RequestString(url, "", accessToken, out responseXml, out s))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", responseXml));
                    //获取节点名称返回结果
                    var jsonResultPack = JsonResultPack.GetInstance(responseXml);
                    if (jsonResultPack.RetIsOk())
                    {
                        // Only the success path logs the id. errorMessage is not touched on
                        // success.
                        LogHelper.WriteLog("删除文件成功，fileId:" + fileId);
                        return true;
                    }
                    else
                    {
                        // Three outcomes map to false: a service rejection (errorMessage gets
                        // Msg), an exception while parsing (errorMessage unchanged) and a
                        // transport failure (errorMessage gets s).
                        errorMessage = jsonResultPack.Msg;
                        LogHelper.WriteLog(errorMessage);
                        return false;
                    }
                }
                catch (Exception er)
                {
                    LogHelper.WriteLog("异常", er);
                    return false;
                }
            }
            else
            {
                errorMessage = s;
                return false;
            }
        }
        #endregion

        #region 查询招标项目列表信息
        /// <summary>
        /// 查询招标项目列表信息
        /// </summary>
        /// <param name="accessToken">accessToken</param>
        /// <param name="tenderNo">编号</param>
        /// <param name="tenderName">项目名称</param>
        /// <param name="tenderMethod">标段方式</param>
        /// <param name="qualificationMethod">资格审查方式</param>
        /// <param name="auditStatus">审核状态</param>
        /// <param name="createBeginTime">创建时间起始</param>
        /// <param name="createEndTime">创建时间截至</param>
        /// <param name="pageNo">当前页码默认(1)</param>
        /// <param name="pageSize">每页展示条数默认(10)</param>
        /// <param name="totalCount">总记录数【出參】</param>
        /// <param name="errorMessage">错误信息【出參】</param>
        /// <returns>招标项目集合</returns>
        public List<TenderProjectInfo> ListTenderProjectPages(string accessToken, string tenderNo, string tenderName, string tenderMethod, string qualificationMethod, string auditStatus, string createBeginTime, string createEndTime, int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            //调用路径：http://{nginx_biddingproject}/api/listTenderProjectPages
            //请求方式：Post
            //参数格式:范例例子
            //{
            //    "tenderNo": "TP2017-11-057",
            //    "tenderName": "测试",
            //    "tenderMethod": "20004004", 
            //    "qualificationMethod": "20004001",
            //    "auditStatus": "30005004",
            //    "createBeginTime":"2017-11-08 0:00:00",
            //    "createEndTime":"2017-11-08 23:59:59",
            //    "pageNo": 1,
            //    "pageSize": 10
            //}
            string url = SettingConfig.SystemConfigManager().GetBiddingProjectServiceUrl() + "/listTenderProjectPages";
            // The body is assembled by hand in a fixed field order. Every string field is quoted
            // through ToJsonStringLiteral, and only the last field lacks a trailing comma, so
            // adding a field after pageSize means moving that comma.
            string parameter = string.Empty;
            parameter += "{";
            parameter += "\"tenderNo\":" + ToJsonStringLiteral(tenderNo) + ",";
            parameter += "\"tenderName\":" + ToJsonStringLiteral(tenderName) + ",";
            parameter += "\"tenderMethod\":" + ToJsonStringLiteral(tenderMethod) + ",";
            parameter += "\"qualificationMethod\":" + ToJsonStringLiteral(qualificationMethod) + ",";
            parameter += "\"auditStatus\":" + ToJsonStringLiteral(auditStatus) + ",";
            parameter += "\"createBeginTime\":" + ToJsonStringLiteral(createBeginTime) + ",";
            parameter += "\"createEndTime\":" + ToJsonStringLiteral(createEndTime) + ",";
            // pageNo and pageSize are written as unquoted JSON numbers. For example, pageNo 2 and
            // pageSize 10 end the body with "pageNo":2,"pageSize":10}.
            parameter += "\"pageNo\":" + pageNo.ToString() + ",";
            parameter += "\"pageSize\":" + pageSize.ToString();
            parameter += "}";
            // The body is logged after the address. The token travels as a separate argument and
            // is not in this text.
            LogHelper.WriteLog(url + parameter);
            // totalCount is assigned before any return, so the out parameter is set on every path.
            // Callers get an empty string whenever no list is produced.
            totalCount = "";
            string responseXml = "";
            string s;
            // Here the JSON body is the second argument, unlike the query-string calls that pass
            // an empty one.
            if (HttpWebRequestUtils.RequestString(url, parameter, accessToken, out responseXml, out s))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", responseXml));
                    //获取节点名称返回结果
                    var jsonResultPack = JsonResultPack.GetInstance(responseXml);
                    if (jsonResultPack.RetIsOk())
                    {
                        // On success, Data is an object rather than a list. Its records key holds
                        // the rows of the requested page, and its total key holds the overall
                        // count.
                        var jsonGetDatas = jsonResultPack.GetDataKeyValue("records");
                        var jsonGet = JsonResolveTool.Deserialize<List<TenderProjectInfo>>(jsonGetDatas);
                        // errorMessage receives Msg even on success, so a non-empty errorMessage
                        // does not by itself mean failure.
                        errorMessage = jsonResultPack.Msg;
                        // total is returned as the raw string from the response and is not parsed.
                        // For example, a response with total 37 and pageSize 10 yields "37" here
                        // and at most ten records.
                        totalCount = jsonResultPack.GetDataKeyValue("total");
                        return jsonGet;
                    }
                    else
                    {
                        errorMessage = jsonResultPack.Msg;
                        LogHelper.WriteLog(errorMessage);
                        return null;
                    }
                }
                catch (Exception er)
                {
                    LogHelper.WriteLog("异常", er);
                    return null;
                }
            }
            else
            {
                errorMessage = s;
                return null;
            }
        }
        #endregion

        #region 查询认领招标项目列表信息
        /// <summary>
        /// 查询认领招标项目列表信息
        /// </summary>
        /// <param name="accessToken">accessToken</param>
        /// <param name="tenderNo">编号</param>
        /// <param name="tenderName">项目名称</param>
        /// <param name="tenderMethod">标段方式</param>
        /// <param name="qualificationMethod">资格审查方式</param>
        /// <param name="auditStatus">审核状态</param>
        /// <param name="createBeginTime">创建时间起始</param>
        /// <param name="createEndTime">创建时间截至</param>
        /// <param name="pageNo">当前页码默认(1)</param>
        /// <param name="pageSize">每页展示条数默认(10)</param>
        /// <param name="totalCount">总记录数【出參】</param>
        /// <param name="errorMessage">错误信息【出參】</param>
        /// <returns>认领招标项目集合</returns>
        public List<ClaimProjectInfo> ListClaimProjectPages(string accessToken, string tenderNo, string tenderName, string tenderMethod, string qualificationMethod, string auditStatus, string createBeginTime, string createEndTime, int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            //调用路径：http://{nginx_biddingproject}/api/listClaimProjectPages
            //请求方式：Post
            //参数格式:范例例子
            //{
            //    "tenderNo": "TP2017-11-057",
            //    "tenderName": "测试",
            //    "tenderMethod": "20004004", 
            //    "qualificationMethod": "20004001",
            //    "auditStatus": "30005004",
            //    "createBeginTime":"2017-11-08 0:00:00",
            //    "createEndTime":"2017-11-08 23:59:59",
            //    "pageNo": 1,
            //    "pageSize": 10
            //}
            var url = SettingConfig.SystemConfigManager().GetBiddingProjectServiceUrl() + "/listClaimProjectPages";
            // The body layout and field order match ListTenderProjectPages, but it is sent to the
            // claim endpoint. The two methods differ only in endpoint, log text and the model type
            // of the records.
            var parameter = string.Empty;
            parameter += "{";
            parameter += "\"tenderNo\":" + ToJsonStringLiteral(tenderNo) + ",";
            parameter += "\"tenderName\":" + ToJsonStringLiteral(tenderName) + ",";
            parameter += "\"tenderMethod\":" + ToJsonStringLiteral(tenderMethod) + ",";
            parameter += "\"qualificationMethod\":" + ToJsonStringLiteral(qualificationMethod) + ",";
            parameter += "\"auditStatus\":" + ToJsonStringLiteral(auditStatus) + ",";
            parameter += "\"createBeginTime\":" + ToJsonStringLiteral(createBeginTime) + ",";
            parameter += "\"createEndTime\":" + ToJsonStringLiteral(createEndTime) + ",";
            parameter += "\"pageNo\":" + pageNo.ToString() + ",";
            parameter += "\"pageSize\":" + pageSize.ToString();
            parameter += "}";
            LogHelper.WriteLog("查询项目经理认领项目列表服务地址：" + url + parameter);
            // Set before any return, so the out parameter is an empty string on every failure
            // path.
            totalCount = "";
            string responseXml = "";
            string s;
            if (HttpWebRequestUtils.RequestString(url, parameter, accessToken, out responseXml, out s))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", responseXml));
                    //获取节点名称返回结果
                    var jsonResultPack = JsonResultPack.GetInstance(responseXml);
                    if (jsonResultPack.RetIsOk())
                    {
                        // records and total are read from Data the same way as in
                        // ListTenderProjectPages, here into ClaimProjectInfo.
                        var jsonGetDatas = jsonResultPack.GetDataKeyValue("records");
                        var jsonGet = JsonResolveTool.Deserialize<List<ClaimProjectInfo>>(jsonGetDatas);
                        errorMessage = jsonResultPack.Msg;
                        totalCount = jsonResultPack.GetDataKeyValue("total");
                        return jsonGet;
                    }
                    else
                    {
                        errorMessage = jsonResultPack.Msg;
                        LogHelper.WriteLog(errorMessage);
                        return null;
                    }
                }
                catch (Exception er)
                {
                    // The exception is logged with its own text. The method still returns null and
                    // leaves errorMessage unchanged.
                    LogHelper.WriteLog("查询认领项目信息异常", er);
                    return null;
                }
            }
            else
            {
                errorMessage = s;
                return null;
            }
        }
        #endregion

        #region 标段信息管理

        #region 删除标段信息(逻辑删除)
        /// <summary>
        /// 删除标段信息(逻辑删除)
        /// </summary>
        /// <param name="accessToken">accessToken</param>
        /// <param name="tenderId">招标公告Id</param>
        /// <param name="packId">标段Id</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns>true：成功</returns>
        public bool RemoveProjectPackage(string accessToken, string tenderId, string packId, ref string errorMessage)
        {
            //调用路径：http://{nginx_biddingpackageinfo}/api/removeProjectPackage
            //请求方式：Post
            var url = SettingConfig.SystemConfigManager().GetBiddingProjectPackageInfoServiceUrl() + "/removeProjectPackage";
            // The token is not passed as a separate argument here; it is embedded in the parameter
            // string, which starts with &. For tenderId T1 and packId P1 the string is
            // &tenderId=T1, then &accessToken= followed by the token, then &packId=P1.
            string parameter = "&tenderId=" + tenderId + "&accessToken=" + accessToken + "&packId=" + packId;

            // Before logging, the &accessToken= segment is removed, leaving only tenderId and
            // packId in the logged text. This works because the replaced text is built from the
            // same token value used above.
            LogHelper.WriteLog(url + parameter.Replace("&accessToken=" + accessToken, string.Empty));
            string responseXml = "";
            string s;
            // This four-argument overload has no token parameter, so the token reaches the service
            // only inside the parameter string.
            if (HttpWebRequestUtils.RequestString(url, parameter, out responseXml, out s))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", responseXml));
                    //获取节点名称返回结果
                    var jsonResultPack = JsonResultPack.GetInstance(responseXml);
                    if (jsonResultPack.RetIsOk())
                    {
                        // Msg is copied on success as well as on failure.
                        errorMessage = jsonResultPack.Msg;
                        return true;
                    }
                    errorMessage = jsonResultPack.Msg;
                    LogHelper.WriteLog(errorMessage);
                    return false;
                }
                catch (Exception er)
                {
                    LogHelper.WriteLog("异常", er);
                    return false;
                }
            }
            // Reached only when RequestString returned false, because every branch inside the if
            // returns.
            errorMessage = s;
            return false;
        }
        #endregion

        #endregion

        #region 保存招标项目信息
        /// <summary>
        /// 保存招标项目信息
        /// </summary>
        /// <param name="accessToken">accessToken</param>
        /// <param name="submitTenderProjectDto">保存招标项目信息实体</param>
        /// <param name="errorMessage">输出错误信息</param>
        /// <returns>true：成功</returns>
        public bool SubmitTenderProjectInfo(string accessToken, SubmitTenderProjectDto submitTenderProjectDto, ref string errorMessage)
        {
            //调用路径：http://{nginx_biddingproject}/api/submitTenderProjectInfo
            //请求方式：Post
            var url = SettingConfig.SystemConfigManager().GetBiddingProjectServiceUrl() + "/submitTenderProjectInfo";
            
            // Unlike the bodies assembled by hand, this body is the JsonResolveTool serialization
            // of the whole DTO. Field names and formatting therefore follow that serializer and
            // the DTO's shape.
            var parameter = JsonResolveTool.Serialize(submitTenderProjectDto);

            // The serialized DTO is logged in full, together with the address.
            LogHelper.WriteLog(url + parameter);
            string responseXml = "";
            string s;
            // The token goes as its own argument and the serialized DTO goes as the body.
            if (HttpWebRequestUtils.RequestString(url, parameter, accessToken, out responseXml, out s))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", responseXml));
                    //获取节点名称返回结果
                    var jsonResultPack = JsonResultPack.GetInstance(responseXml);
                    if (jsonResultPack.RetIsOk())
                    {
                        // The result is only true or false; nothing from Data is returned, and Msg
                        // is copied in both cases.
                        errorMessage = jsonResultPack.Msg;
                        return true;
                    }
                    errorMessage = jsonResultPack.Msg;
                    LogHelper.WriteLog(errorMessage);
                    return false;
                }
                catch (Exception er)
                {
                    LogHelper.WriteLog("异常", er);
                    return false;
                }
            }
            // Transport failure: errorMessage takes the RequestString message and the method
            // returns false.
            errorMessage = s;
            return false;
        }
        #endregion

        #region 获取审批流审核用户列表
        /// <summary>
        /// 获取审批流审核用户列表
        /// </summary>
        /// <param name="accessToken">accessToken</param>
        /// <param name="nodeId">节点Id</param>
        /// <param name="processDefinitionKey">流程定义Key</param>
        /// <param name="departName">部门名称</param>
        /// <param name="realName">用户姓名</param>
        /// <param name="pageNo">当前页码默认(1)</param>
        /// <param name="pageSize">每页展示条数默认(10)</param>
        /// <param name="totalCount">总记录数【出参】</param>
        /// <param name="errorMessage">错误信息【出参】</param>
        /// <returns>审核用户列表</returns>
        public List<ApproverInfo> GetUserDepartByUserIdsRoleId(string accessToken, string nodeId, string processDefinitionKey, string departName, string realName, int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            // totalCount is set before the try so it is assigned on every path, including the
            // catch, as C# requires for an out parameter.
            totalCount = string.Empty;
            // Unlike most methods here, the try wraps the whole body. An exception while reading
            // configuration, building the body or sending the request is logged and becomes a null
            // return, with errorMessage unchanged.
            try
            {
                // The address comes from the workflow service setting rather than the bidding
                // project one.
                var url = SettingConfig.SystemConfigManager().GetWorkflowServiceUrl() + "/getUserDepartByUserIdsRoleIds";
                string parameter = string.Empty;
                parameter += "{";
                // Four string filters are quoted through ToJsonStringLiteral. pageNo and pageSize
                // are then appended as numbers, the last without a trailing comma.
                parameter += "\"nodeId\":" + ToJsonStringLiteral(nodeId) + ",";
                parameter += "\"processDefinitionKey\":" + ToJsonStringLiteral(processDefinitionKey) + ",";
                parameter += "\"departName\":" + ToJsonStringLiteral(departName) + ",";
                parameter += "\"realName\":" + ToJsonStringLiteral(realName) + ",";
                parameter += "\"pageNo\":" + pageNo.ToString() + ",";
                parameter += "\"pageSize\":" + pageSize.ToString();
                parameter += "}";
                LogHelper.WriteLog("获取招标项目审核用户列表服务地址：" + url + parameter);
                // responseXml is not initialized here because the out argument of RequestString
                // assigns it.
                string responseXml;
                string s;
                if (HttpWebRequestUtils.RequestString(url, parameter, accessToken, out responseXml, out s))
                {
                    LogHelper.WriteLog(string.Format("获取招标项目审核用户列表接口返回结果：{0}", responseXml));
                    var jsonResultPack = JsonResultPack.GetInstance(responseXml);
                    // Success is judged by RetIsOk on the parsed response, as elsewhere in this
                    // class.
                    if (jsonResultPack.RetIsOk())
                    {
                        // records from Data becomes the list of ApproverInfo, and total is
                        // returned as a string through totalCount.
                        var jsonGetDatas = jsonResultPack.GetDataKeyValue("records");
                        List<ApproverInfo> jsonGetDatas1 = JsonResolveTool.Deserialize<List<ApproverInfo>>(jsonGetDatas);
                        errorMessage = jsonResultPack.Msg;
                        totalCount = jsonResultPack.GetDataKeyValue("total");
                        return jsonGetDatas1;
                    }
                    // A service rejection returns null with Msg in errorMessage. Unlike most other
                    // methods here, it is not logged.
                    errorMessage = jsonResultPack.Msg;
                    return null;
                }
                // Transport failure: errorMessage takes the RequestString message and totalCount
                // stays empty.
                errorMessage = s;
                return null;
            }
            catch (Exception er)
            {
                LogHelper.WriteLog("获取招标项目审核用户列表异常，", er);
                return null;
            }
        }
        #endregion

        #region 根据流程定义Key获取节点名称获取节点名称
        /// <summary>
        /// 根据流程定义Key获取节点名称获取节点名称
        /// </summary>
        /// <param name="accessToken">accessToken</param>
        /// <param name="processDefinitionKey">流程定义Key</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns>节点名称</returns>
        public string GetNodeNameByProcessDefinitionKey(string accessToken, string processDefinitionKey, ref string errorMessage)
        {
            try
            {
                var url = SettingConfig.SystemConfigManager().GetWorkflowServiceUrl() + "/getNodeNameByProcessDefinitionKey";
                // The key goes into a query string that starts with ?, for example
                // ?processDefinitionKey=K1. It is passed as the parameter argument rather than
                // appended to url.
                string parameter = "?processDefinitionKey=" + processDefinitionKey;
                LogHelper.WriteLog("获取审批流节点名称服务地址：" + url + parameter);
                string responseXml;
                string s;
                // This call uses the overload with an extra true argument before the out
                // parameters; no other call in this file passes it.
                if (HttpWebRequestUtils.RequestString(url, parameter, accessToken, true, out responseXml, out s))
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", responseXml));
                    //获取节点名称返回结果
                    var jsonResultPack = JsonResultPack.GetInstance(responseXml);
                    if (jsonResultPack.RetIsOk())
                    {
                        // Data is deserialized as a list of GetNodeNameDto, and at most one
                        // element is used.
                        var jsonGetDatas = jsonResultPack.Data;
                        var jsonGetDatas1 = JsonResolveTool.Deserialize<List<GetNodeNameDto>>(jsonGetDatas);
                        errorMessage = jsonResultPack.Msg;
                        // A null or empty list gives null even though RetIsOk was true and
                        // errorMessage already holds Msg. For a list of two items, the NodeId of
                        // the first is returned and the second is ignored.
                        if (jsonGetDatas1 != null && jsonGetDatas1.Count > 0)
                            return jsonGetDatas1[0].NodeId;
                        return null;

                    }
                    // A service rejection returns null with Msg and is not logged.
                    errorMessage = jsonResultPack.Msg;
                    return null;
                }
                errorMessage = s;
                return null;
            }
            catch (Exception er)
            {
                // Because the try wraps everything, any exception yields null with errorMessage
                // unchanged.
                LogHelper.WriteLog("获取审批流节点名称异常，", er);
                return null;
            }
        }
        #endregion

        #region 分类管理

        #region 招标项目分类查询
        /// <summary>
        /// 招标项目分类查询
        /// </summary>
        /// <param name="accessToken">accessToken</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns>招标项目分类集合</returns>
        public List<ProjectClassification> QueryTenderProjectClassification(string accessToken, ref string errorMessage)
        {
            //调用路径：http://{nginx_biddingproject}/api/queryTenderProjectClassification
            //请求方式：Get
            string url = SettingConfig.SystemConfigManager().GetBiddingProjectServiceUrl() + "/queryTenderProjectClassification";
            // The parameter string consists only of the token segment, which is how the
            // four-argument overload receives the token.
            string parameter = "&accessToken=" + accessToken;
            // Removing the token segment leaves an empty string, so only the address is logged.
            LogHelper.WriteLog(url + parameter.Replace("&accessToken=" + accessToken, string.Empty));
            string responseXml = "";
            string s;
            // There is no other query data, so the request depends only on the address and the
            // token segment.
            if (HttpWebRequestUtils.RequestString(url, parameter, out responseXml, out s))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", responseXml));
                    //获取节点名称返回结果
                    var jsonResultPack = JsonResultPack.GetInstance(responseXml);
                    if (jsonResultPack.RetIsOk())
                    {
                        var jsonGetDatas = jsonResultPack.Data;
                        // Data is deserialized as a JSON array of ProjectClassification, and Msg
                        // is copied on success.
                        var jsonGet = JsonResolveTool.Deserialize<List<ProjectClassification>>(jsonGetDatas);
                        errorMessage = jsonResultPack.Msg;
                        return jsonGet;
                    }
                    else
                    {
                        // A service rejection returns null with Msg and logs it.
                        errorMessage = jsonResultPack.Msg;
                        LogHelper.WriteLog(errorMessage);
                        return null;
                    }
                }
                catch (Exception er)
                {
                    LogHelper.WriteLog("异常", er);
                    return null;
                }
            }
            else
            {
                // Transport failure: errorMessage takes the RequestString message.
                errorMessage = s;
                return null;
            }
        }
        #endregion

        #region 查询项目管理初始信息查询返回下拉选项
        /// <summary>
        /// 查询项目管理初始信息查询返回下拉选项
        /// </summary>
        /// <param name="accessToken">accessToken</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns>查询返回下拉选项model</returns>
        public Types QueryTenderProjectInitInfo(string accessToken, ref string errorMessage)
        {
            //调用路径：http://{nginx_biddingproject}/api/queryTenderProjectInitInfo
            //请求方式：Get
            var url = SettingConfig.SystemConfigManager().GetBiddingProjectServiceUrl() + "/queryTenderProjectInitInfo";
            // This follows the same token-in-parameter pattern as
            // QueryTenderProjectClassification, and the log line below again shows only the
            // address.
            var parameter = "&accessToken=" + accessToken;
            LogHelper.WriteLog(url + parameter.Replace("&accessToken=" + accessToken, string.Empty));
            string responseXml = "";
            string s;
            if (HttpWebRequestUtils.RequestString(url, parameter, out responseXml, out s))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", responseXml));
                    //获取节点名称返回结果
                    var jsonResultPack = JsonResultPack.GetInstance(responseXml);
                    if (jsonResultPack.RetIsOk())
                    {
                        var jsonGetDatas = jsonResultPack.Data;
                        // Data is deserialized as a single Types object rather than a list.
                        var jsonGet = JsonResolveTool.Deserialize<Types>(jsonGetDatas);
                        errorMessage = jsonResultPack.Msg;
                        return jsonGet;
                    }
                    else
                    {
                        // On rejection, null is returned with Msg in errorMessage.
                        errorMessage = jsonResultPack.Msg;
                        LogHelper.WriteLog(errorMessage);
                        return null;
                    }
                }
                catch (Exception er)
                {
                    LogHelper.WriteLog("异常", er);
                    return null;
                }
            }
            else
            {
                errorMessage = s;
                return null;
            }
        }
        #endregion
        #endregion

        #region 招标公告管理

        #region 分页查询招标公告列表
        /// <summary>
        /// 分页查询招标公告列表
        /// </summary>
        /// <param name="accessToken">accessToken</param>
        /// <param name="tenderId">招标项目ID</param>
        /// <param name="bulletinType">轮数(1：第一轮，2：第二轮，3：第三轮)</param>
        /// <param name="pageNo">当前页码默认(1)</param>
        /// <param name="pageSize">每条条数默认(10)</param>
        /// <param name="totalCount">总记录数【出參】</param>
        /// <param name="errorMessage">错误信息【出參】</param>
        /// <returns>分页查询招标公告列表集合</returns>
        public List<ListTenderBulletinByTenderIdPagesVo> listTenderBulletinByTenderIdPages(string accessToken, string tenderId, string bulletinType, int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            //调用路径：http://{nginx_tenderbulletin}/api/listTenderBulletinByTenderIdPages
            //请求方式：POST
            //参数格式:范例例子
            //{
            //    "tenderId": "TP2017-11-057",
            //    "bulletinType": "1",
            //    "pageNo": 1,
            //    "pageSize": 10
            //}
            var url = SettingConfig.SystemConfigManager().GetBulletinInfoServiceUrl() + "/listTenderBulletinByTenderIdPages";
            // The body holds tenderId and bulletinType as quoted strings, then pageNo and pageSize
            // as numbers. bulletinType is therefore sent as "1", not as the number 1.
            var parameter = string.Empty;
            parameter += "{";
            parameter += "\"tenderId\":" + ToJsonStringLiteral(tenderId) + ",";
            parameter += "\"bulletinType\":" + ToJsonStringLiteral(bulletinType) + ",";
            parameter += "\"pageNo\":" + pageNo.ToString() + ",";
            parameter += "\"pageSize\":" + pageSize.ToString();
            parameter += "}";
            // Set before the request so that every null return leaves totalCount empty.
            totalCount = string.Empty;
            // The token is a separate argument and does not appear in the logged body.
            LogHelper.WriteLog(url + parameter);
            string responseXml = "";
            string s;
            if (HttpWebRequestUtils.RequestString(url, parameter, accessToken, out responseXml, out s))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", responseXml));
                    //获取节点名称返回结果
                    var jsonResultPack = JsonResultPack.GetInstance(responseXml);
                    if (jsonResultPack.RetIsOk())
                    {
                        // records holds the page of bulletins and is deserialized into
                        // ListTenderBulletinByTenderIdPagesVo items.
                        var jsonGetDatas = jsonResultPack.GetDataKeyValue("records");
                        var jsonGet = JsonResolveTool.Deserialize<List<ListTenderBulletinByTenderIdPagesVo>>(jsonGetDatas);
                        errorMessage = jsonResultPack.Msg;
                        // total is passed back as the raw string from Data, and Msg is already in
                        // errorMessage.
                        totalCount = jsonResultPack.GetDataKeyValue("total");
                        return jsonGet;
                    }
                    else
                    {
                        // A rejection returns null with Msg; totalCount stays empty.
                        errorMessage = jsonResultPack.Msg;
                        LogHelper.WriteLog(errorMessage);
                        return null;
                    }
                }
                catch (Exception er)
                {
                    LogHelper.WriteLog("异常", er);
                    return null;
                }
            }
            else
            {
                errorMessage = s;
                return null;
            }
        }
        #endregion

        #region 获取指定招标项目Id的公告数量
        /// <summary>
        /// 获取指定招标项目Id的公告数量
        /// </summary>
        /// <param name="accessToken">accessToken</param>
        /// <param name="tenderId">招标项目Id</param>
        /// <param name="bulletinType">轮数(1：第一轮，2：第二轮，3：第三轮)</param>
        /// <param name="errorMessage">错误信息【出參】</param>
        /// <returns>公告数量信息</returns>
        public QueryTenderBulletinNumByTenderIdVo QueryTenderBulletinNumByTenderId(string accessToken, string tenderId, string bulletinType, ref string errorMessage)
        {
            //调用路径：http://{nginx_tenderbulletin}/api/queryTenderBulletinNumByTenderId
            //请求方式：POST
            //参数格式:范例例子
            //{
            //    "tenderId": "TP2017-11-057",
            //    "bulletinType": "1"
            //}
            var url = SettingConfig.SystemConfigManager().GetBulletinInfoServiceUrl() + "/queryTenderBulletinNumByTenderId";
            // The two-field body has a comma only after tenderId, for example
            // {"tenderId":"T1","bulletinType":"1"}.
            string parameter = string.Empty;
            parameter += "{";
            parameter += "\"tenderId\":" + ToJsonStringLiteral(tenderId) + ",";
            parameter += "\"bulletinType\":" + ToJsonStringLiteral(bulletinType);
            parameter += "}";
            LogHelper.WriteLog(url + parameter);
            string responseXml = "";
            string s;
            if (HttpWebRequestUtils.RequestString(url, parameter, accessToken, out responseXml, out s))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", responseXml));
                    var jsonResultPack = JsonResultPack.GetInstance(responseXml);
                    if (jsonResultPack.RetIsOk())
                    {
                        // Msg is copied before deserializing, so errorMessage is already set even
                        // if deserialization throws and the catch returns null.
                        errorMessage = jsonResultPack.Msg;
                        var jsonGetDatas = jsonResultPack.Data;
                        // Data is a single object, deserialized into
                        // QueryTenderBulletinNumByTenderIdVo.
                        var jsonGet = JsonResolveTool.Deserialize<QueryTenderBulletinNumByTenderIdVo>(jsonGetDatas);
                        return jsonGet;
                    }
                    // A rejection returns null with Msg and logs it.
                    errorMessage = jsonResultPack.Msg;
                    LogHelper.WriteLog(errorMessage);
                    return null;
                }
                catch (Exception er)
                {
                    LogHelper.WriteLog("异常", er);
                    return null;
                }
            }
            else
            {
                errorMessage = s;
                return null;
            }
        }
        #endregion

        #region 根据招标公告Id删除招标公告信息(逻辑删除)
        /// <summary>
        /// 根据招标公告Id删除招标公告信息(逻辑删除)
        /// </summary>
        /// <param name="accessToken">accessToken</param>
        /// <param name="bulletinId">招标公告Id</param>
        /// <param name="errorMessage">错误信息【出參】</param>
        /// <returns>true：成功</returns>
        public bool RemoveBulletinByBulletinId(string accessToken, string bulletinId, ref string errorMessage)
        {
            //调用路径：http://{nginx_tenderbulletin}/api/removeBulletinByBulletinId
            //请求方式：Post
            string url = SettingConfig.SystemConfigManager().GetBulletinInfoServiceUrl() + "/removeBulletinByBulletinId";
            // The token and bulletinId are carried in the parameter string, with the token segment
            // first: &accessToken= and the token, then &bulletinId= and the id.
            string parameter = "&accessToken=" + accessToken + "&bulletinId=" + bulletinId;
            bulletinId = string.Empty;
            // Removing the token segment leaves only the &bulletinId= part after the address in
            // the log.
            LogHelper.WriteLog(url + parameter.Replace("&accessToken=" + accessToken, string.Empty));
            string responseXml = "";
            string s;
            // This four-argument overload has no token parameter, so the token reaches the service
            // only inside the parameter string.
            if (HttpWebRequestUtils.RequestString(url, parameter, out responseXml, out s))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", responseXml));
                    var jsonResultPack = JsonResultPack.GetInstance(responseXml);
                    if (jsonResultPack.RetIsOk())
                    {
                        // On success Msg is copied and true is returned; nothing from Data is
                        // read.
                        errorMessage = jsonResultPack.Msg;
                        return true;
                    }
                    errorMessage = jsonResultPack.Msg;
                    LogHelper.WriteLog(errorMessage);
                    return false;
                }
                catch (Exception er)
                {
                    LogHelper.WriteLog("异常", er);
                    return false;
                }
            }
            else
            {
                // Transport failure: errorMessage takes the RequestString message and the method
                // returns false.
                errorMessage = s;
                return false;
            }
        }
        #endregion

        #region 根据招标公告id和招标项目Id查询招标公告信息
        /// <summary>
        /// 根据招标公告id和招标项目Id查询招标公告信息
        /// </summary>
        /// <param name="accessToken">accessToken</param>
        /// <param name="tenderId">招标项目Id</param>
        /// <param name="bulletinId">招标公告Id</param>
        /// <param name="errorMessage">错误信息【出參】</param>
        /// <returns>招标公告信息</returns>
        public BaseTenderBulletinInfo BaseTenderBulletinInfo(string accessToken, string tenderId, string bulletinId, ref string errorMessage)
        {
            //调用路径：http://{nginx_tenderbulletin}/api/queryBaseTenderBulletinInfo
            //请求方式：POST
            //参数格式:范例例子
            //{
            //    "tenderId": "BulletinVoP40PHRNglSV3WJQDj-115",
            //    "bulletinId": "BulletinVoP40PHRNglSV3WJQDj-115"
            //}
            var url = SettingConfig.SystemConfigManager().GetBulletinInfoServiceUrl() + "/queryBaseTenderBulletinInfo";
            string parameter = string.Empty;
            parameter += "{";
            // bulletinId is optional. When it is null or empty the field is left out, and the body
            // holds only tenderId, for example {"tenderId":"T1"}. With bulletinId B1 the body
            // becomes {"bulletinId":"B1","tenderId":"T1"}. The comma is written together with
            // bulletinId, so tenderId can always close the object.
            if (!string.IsNullOrEmpty(bulletinId))
                parameter += "\"bulletinId\":" + ToJsonStringLiteral(bulletinId) + ",";
            parameter += "\"tenderId\":" + ToJsonStringLiteral(tenderId);
            parameter += "}";
            LogHelper.WriteLog(url + parameter);
            string responseXml = "";
            string s;
            // The token is sent as its own argument, with the JSON body as the second argument.
            if (HttpWebRequestUtils.RequestString(url, parameter, accessToken, out responseXml, out s))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", responseXml));
                    //获取节点名称返回结果
                    var jsonResultPack = JsonResultPack.GetInstance(responseXml);
                    if (jsonResultPack.RetIsOk())
                    {
                        var jsonGetDatas = jsonResultPack.Data;
                        // Data is one object, deserialized into BaseTenderBulletinInfo. On success
                        // errorMessage is not changed.
                        var jsonGet = JsonResolveTool.Deserialize<BaseTenderBulletinInfo>(jsonGetDatas);
                        return jsonGet;
                    }
                    else
                    {
                        // A rejection returns null with Msg and logs it.
                        errorMessage = jsonResultPack.Msg;
                        LogHelper.WriteLog(errorMessage);
                        return null;
                    }
                }
                catch (Exception er)
                {
                    LogHelper.WriteLog("异常", er);
                    return null;
                }
            }
            else
            {
                // Transport failure: errorMessage takes the RequestString message.
                errorMessage = s;
                return null;
            }
        }
        #endregion

        #region 保存招标公告
        /// <summary>
        /// 保存招标公告
        /// </summary>
        /// <param name="accessToken">accessToken</param>
        /// <param name="bulletinId">招标公告Id</param>
        /// <param name="bulletinType">轮数(1：第一轮，2：第二轮，3：第三轮)</param>
        /// <param name="projectMoney">工程量总价</param>
        /// <param name="tenderId">招标项目Id</param>
        /// <param name="title">标题</param>
        /// <param name="bulletinIdNew">返回公告Id</param>
        /// <param name="errorMessage">错误信息【出參】</param>
        /// <returns>true：成功,bulletinIdNew:返回公告Id</returns>
        public bool SaveBaseTenderBulletinInfo(string accessToken, string bulletinId, string bulletinType, string projectMoney,
            string tenderId, string title, out string bulletinIdNew, ref string errorMessage)
        {
            // bulletinIdNew is set to empty first so the out parameter is assigned on every
            // failure path; only a successful response replaces it.
            bulletinIdNew = string.Empty;
            //调用路径：http://{nginx_tenderbulletin}/api/saveBaseTenderBulletinInfo
            //请求方式：Post
            //参数格式:范例例子
            //{
            //	"bulletinId": "",
            //	"bulletinType": "1",
            //	"projectMoney": "60000.00",
            //	"tenderId": "TP2017-11-057",
            //	"title": "测试标题"
            //}
            var url = SettingConfig.SystemConfigManager().GetBulletinInfoServiceUrl() + "/saveBaseTenderBulletinInfo";
            string parameter = string.Empty;
            parameter += "{";
            // An empty bulletinId leaves the field out, which is how a save without an existing id
            // is sent. A non-empty id is written first, together with its comma.
            if (!string.IsNullOrEmpty(bulletinId))
                parameter += "\"bulletinId\":" + ToJsonStringLiteral(bulletinId) + ",";
            parameter += "\"bulletinType\":" + ToJsonStringLiteral(bulletinType) + ",";
            // projectMoney is sent as a quoted string such as "60000.00", not as a JSON number, so
            // its format is exactly what the caller passed.
            parameter += "\"projectMoney\":" + ToJsonStringLiteral(projectMoney) + ",";
            parameter += "\"tenderId\":" + ToJsonStringLiteral(tenderId) + ",";
            // title is the last field and has no trailing comma; a new field added after it needs
            // one here.
            parameter += "\"title\":" + ToJsonStringLiteral(title);
            parameter += "}";
            LogHelper.WriteLog(url + parameter);
            string responseXml = "";
            string s;
            if (HttpWebRequestUtils.RequestString(url, parameter, accessToken, out responseXml, out s))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", responseXml));
                    //获取节点名称返回结果
                    var jsonResultPack = JsonResultPack.GetInstance(responseXml);
                    if (jsonResultPack.RetIsOk())
                    {
                        var jsonGetDatas = jsonResultPack.Data;
                        // The id of the saved bulletin is read from the id key of Data.
                        // errorMessage is not updated on success.
                        bulletinIdNew = jsonResultPack.GetDataKeyValue("id");
                        return true;
                    }
                    // On rejection, bulletinIdNew stays empty and errorMessage takes Msg.
                    errorMessage = jsonResultPack.Msg;
                    LogHelper.WriteLog(errorMessage);
                    return false;
                }
                catch (Exception er)
                {
                    LogHelper.WriteLog("异常", er);
                    return false;
                }
            }
            else
            {
                errorMessage = s;
                return false;
            }
        }
        #endregion

        #region 根据招标公告Id获取招标公告监督人
        /// <summary>
        /// 根据招标公告Id获取招标公告监督人
        /// </summary>
        /// <param name="accessToken">accessToken</param>
        /// <param name="bulletinId">招标公告Id</param>
        /// <param name="errorMessage">错误信息【出參】</param>
        /// <returns>监督人名称</returns>
        public string QueryBulletinMonitorDepName(string accessToken, string bulletinId, ref string errorMessage)
        {
            //调用路径：http://{nginx_bulletinexpandinfo}/api/queryBulletinMonitorDepName
            //请求方式：Post
            string url = SettingConfig.SystemConfigManager().GetBulletinExpandInfoServiceUrl() + "/queryBulletinMonitorDepName";
            // The token and bulletinId are both carried in the parameter string, and the token
            // segment is removed again for the log line below.
            string parameter = "&accessToken=" + accessToken + "&bulletinId=" + bulletinId;
            LogHelper.WriteLog(url + parameter.Replace("&accessToken=" + accessToken, string.Empty));
            string responseXml = "";
            string s;
            if (HttpWebRequestUtils.RequestString(url, parameter, out responseXml, out s))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", responseXml));
                    var jsonResultPack = JsonResultPack.GetInstance(responseXml);
                    if (jsonResultPack.RetIsOk())
                    {
                        // Only the tenderMonitorDepName key of Data is read and returned, as a
                        // string.
                        string tenderMonitorDepName = jsonResultPack.GetDataKeyValue("tenderMonitorDepName");
                        errorMessage = jsonResultPack.Msg;
                        return tenderMonitorDepName;
                    }
                    errorMessage = jsonResultPack.Msg;
                    LogHelper.WriteLog(errorMessage);
                    // Failure returns an empty string rather than null. errorMessage is the way to
                    // tell a failure from an empty name, except after an exception, which leaves
                    // errorMessage unchanged.
                    return "";
                }
                catch (Exception er)
                {
                    LogHelper.WriteLog("异常", er);
                    return "";
                }
            }
            // Transport failure: errorMessage takes the RequestString message and the result is an
            // empty string.
            errorMessage = s;
            return "";
        }
        #endregion

        #region 根据招标公告Id保存监督人名称
        /// <summary>
        /// 根据招标公告Id保存监督人名称
        /// </summary>
        /// <param name="accessToken">accessToken</param>
        /// <param name="bulletinId">招标公告Id</param>
        /// <param name="depName">监督人名称</param>
        /// <param name="errorMessage">错误信息【出參】</param>
        /// <returns>true：成功</returns>
        public bool SaveBulletinMonitorDepName(string accessToken, string bulletinId, string depName, ref string errorMessage)
        {
            //调用路径：http://{nginx_bulletinexpandinfo}/api/saveBullecinMonitorDepName
            //请求方式：Post
            //参数格式:范例例子
            //{
            //	"bulletinId": "BulletinVoP40PHRNglSV3WJQDj-115",
            //	"tenderMonitorDepName": "测试"
            //}
            var url = SettingConfig.SystemConfigManager().GetBulletinExpandInfoServiceUrl() + "/saveBullecinMonitorDepName";
            // The JSON field tenderMonitorDepName is filled from depName, and bulletinId comes
            // first with the only comma.
            string parameter = string.Empty;
            parameter += "{";
            parameter += "\"bulletinId\":" + ToJsonStringLiteral(bulletinId) + ",";
            parameter += "\"tenderMonitorDepName\":" + ToJsonStringLiteral(depName);
            parameter += "}";
            LogHelper.WriteLog(url + parameter);
            string responseXml = "";
            string s;
            // The token is sent as its own argument, with the two-field body as the second
            // argument.
            if (HttpWebRequestUtils.RequestString(url, parameter, accessToken, out responseXml, out s))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", responseXml));
                    //获取节点名称返回结果
                    var jsonResultPack = JsonResultPack.GetInstance(responseXml);
                    if (jsonResultPack.RetIsOk())
                    {
                        // The result is only true or false; Msg is copied on success too.
                        errorMessage = jsonResultPack.Msg;
                        return true;
                    }
                    errorMessage = jsonResultPack.Msg;
                    LogHelper.WriteLog(errorMessage);
                    return false;
                }
                catch (Exception er)
                {
                    LogHelper.WriteLog("异常", er);
                    return false;
                }
            }
            // Reached only when RequestString returned false.
            errorMessage = s;
            return false;
        }
        #endregion

        #endregion

        #region 资格预审管理

        #region 资格预审申请文件实体
        /// <summary>
        /// 资格预审申请文件实体
        /// </summary>
        /// <param name="accessToken">accessToken</param>
        /// <param name="bulletinId">招标公告Id</param>
        /// <param name="packId">公告编ID</param>
        /// <param name="stageId">阶段ID(20008002暂时写死（资格预审申请保存），20008003(资格预审查询)，20008004(资本自审核保存)，20008005（资格预审查询）)</param>
        /// <param name="tenderId">招标项目Id</param>
        /// <param name="errorMessage">错误信息【出參】</param>
        /// <returns>资格预审申请文件实体</returns>
        public List<BidderQualification> ListBidderQualification(string accessToken, string bulletinId, string packId, string stageId, string tenderId, ref string errorMessage)
        {
            //调用路径：http://{nginx_bidderqualification}/api/listBidderQualification
            //请求方式：Post
            //参数格式:范例例子
            //{
            //    "bulletinId": "BulletinVoP40PHRNglSV3WJQDj-115",
            //    "packId": "",
            //    "stageId": 20008002, //(20008002暂时写死（资格预审申请保存），20008003(资格预审查询)，20008004(资本自审核保存)，20008005（资格预审查询）)
            //    "tenderId": "BulletinVoP40PHRNglSV3WJQDj-115"
            //}
            var url = SettingConfig.SystemConfigManager().GetBidderQualificationServiceUrl() + "/listBidderQualification";
            // All four fields, including packId and stageId, are quoted through
            // ToJsonStringLiteral. stageId therefore goes out as a JSON string, and an empty
            // packId as "".
            string parameter = "";
            parameter += "{";
            parameter += "\"bulletinId\":" + ToJsonStringLiteral(bulletinId) + ",";
            parameter += "\"packId\":" + ToJsonStringLiteral(packId) + ",";
            parameter += "\"stageId\":" + ToJsonStringLiteral(stageId) + ",";
            parameter += "\"tenderId\":" + ToJsonStringLiteral(tenderId);
            parameter += "}";
            // The logged text is the address followed by the body, and the token is not part of
            // it.
            LogHelper.WriteLog(url + parameter);
            string responseXml = "";
            string s;
            // The token is a separate argument here, as in the other calls that send JSON bodies.
            if (HttpWebRequestUtils.RequestString(url, parameter, accessToken, out responseXml, out s))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", responseXml));
                    //获取节点名称返回结果
                    var jsonResultPack = JsonResultPack.GetInstance(responseXml);
                    if (jsonResultPack.RetIsOk())
                    {
                        var jsonGetDatas = jsonResultPack.Data;
                        // Data is deserialized as a JSON array of BidderQualification, and Msg is
                        // copied on success.
                        var jsonGet = JsonResolveTool.Deserialize<List<BidderQualification>>(jsonGetDatas);
                        errorMessage = jsonResultPack.Msg;
                        return jsonGet;
                    }
                    else
                    {
                        // A rejection returns null with Msg and logs it.
                        errorMessage = jsonResultPack.Msg;
                        LogHelper.WriteLog(errorMessage);
                        return null;
                    }
                }
                catch (Exception er)
                {
                    LogHelper.WriteLog("异常", er);
                    // An exception while parsing gives null with errorMessage unchanged.
                    return null;
                }
            }
            else
            {
                // Transport failure: errorMessage takes the RequestString message and the method
                // returns null.
                errorMessage = s;
                return null;
            }
        }
        #endregion

        #endregion
    }
}
