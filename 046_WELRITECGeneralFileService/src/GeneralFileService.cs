using System;
using System.Collections.Generic;
using WELRITEC.GeneralFileService.Model;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.JsonHelper;
using Comm.Library;
using WELRITEC.BaseLibrary;
using System.Diagnostics;

namespace WELRITEC.GeneralFileService
{
    /// <summary>
    /// The methods share no instance state, so one instance can serve any sequence of calls. Each
    /// method reads its base URL from configuration when it runs instead of storing it.
    /// </summary>
    public class GeneralFileService : IGeneralFileService
    {
        /// <summary>
        ///     日志输出前隐藏参数中的访问令牌和密码
        /// </summary>
        private static string MaskSecrets(string parameter)
        {
            // Null and empty input come back unchanged, so any parameter string can be passed in
            // before logging.
            if (string.IsNullOrEmpty(parameter))
                return parameter;
            // The pattern has no anchor or case flag, so it matches the exact keys accessToken and
            // password wherever they occur and replaces everything up to the next ampersand.
            // Example: "&userName=u&accessToken=abc&password=p1&tenderNo=T" becomes
            // "&userName=u&accessToken=***&password=***&tenderNo=T". A key that merely ends in one
            // of these names, such as "xaccessToken=1", is masked as well.
            return System.Text.RegularExpressions.Regex.Replace(parameter, @"(accessToken|password)=[^&]*", "$1=***");
        }

        /// <summary>
        ///     获取项目变量信息
        /// </summary>
        /// <param name="userName">操作者用户名</param>
        /// <param name="accessToken">操作者访问令牌</param>
        /// <param name="password">操作者账户密码</param>
        /// <param name="tenderNo">标段编号</param>
        /// <returns>项目变量字典</returns>
        public Dictionary<string, string> GetGeneralFileVarInfo(string userName, string accessToken, string password,
            string tenderNo, string packCodes, string stageType, string stageIds, string tenderNoNumber,
            string generalFileType, string relationID, out string errorMessage)
        {
            // Debug.Assert is only compiled into debug builds, so a release build sends an empty
            // or null userName to the service without any check here.
            Debug.Assert(!string.IsNullOrEmpty(userName), "用户名不应该为空");

            var url = "";
            #region 发送请求

            // The endpoint path is added to GetGeneralFileServiceUrl() with a leading slash, so
            // the configured base is expected to have no trailing path separator of its own.
            url = SettingConfig.SystemConfigManager().GetGeneralFileServiceUrl() + @"/getGeneralFileVarInfo";

            // The string starts with an ampersand and uses ten positional placeholders in argument
            // order. The access token and password travel inside this form string instead of as a
            // separate argument. Values are joined as given, with no escaping, so each must
            // already be in the form the service accepts.
            var parameter =
                string.Format(
                    "&userName={0}&accessToken={1}&password={2}&tenderNo={3}&packCodes={4}&stageType={5}&stageIds={6}&tenderNoNumber={7}&generalFileType={8}&relationID={9}",
                    userName, accessToken, password, tenderNo,
                    packCodes, stageType, stageIds, tenderNoNumber, generalFileType, relationID);
            string result;
            string errorM;
            // This RequestString overload takes no separate token argument; it returns true only
            // when the HTTP exchange itself succeeded. Whether the service accepted the request is
            // decided later by RetIsOk on the reply text.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameter, out result, out errorM))
            {
                // The request line is logged only after a successful exchange and only through
                // MaskSecrets, so the raw token and password from the form string never reach the
                // log here.
                LogHelper.WriteLog(url + MaskSecrets(parameter));
                LogHelper.WriteLog(string.Format("接口返回结果：{0}", result));

                #region 解析返回结果，获取项目变量字典

                // RetIsOk on the parsed reply decides between the data path and the service-error
                // path. Each later field is read through another GetInstance call on the same
                // reply string.
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    string varInfos = JsonResultPack.GetInstance(result).Data;

                    // Data is itself a JSON object string; it is turned into a flat
                    // string-to-string dictionary of project variables that is returned as is.
                    var varInfo = JsonResolveTool.Deserialize<Dictionary<string, string>>(varInfos);
                    // Msg is copied even on success, so errorMessage can carry an informational
                    // text when the method returns a dictionary.
                    errorMessage = JsonResultPack.GetInstance(result).Msg;
                    return varInfo;
                }
                else
                {
                    // On a service-side error the raw reply is logged in full next to the progress
                    // marker, and the caller gets null plus the service Msg.
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(result);
                    errorMessage = JsonResultPack.GetInstance(result).Msg;
                    return null;
                }

                #endregion
            }
            else
            {
                // A transport failure leaves the reply unparsed; errorMessage becomes the
                // transport error text from RequestString and the method returns null.
                errorMessage = errorM;
                return null;
            }
            #endregion
        }
        /// <summary>
        /// 获取工具流审批列表公用接口
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="packCodes"></param>
        /// <param name="stageIds"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="generalFileType"></param>
        /// <param name="relationID"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public Dictionary<string,string> GetCommonProjectInfos(string accessToken,string packCodes,string stageIds,string tenderNoNumber,string generalFileType,string relationID,out string errorMessage)
        {
            string url = "";
            // CurrentServiceUrl is joined to a path that has no leading slash, so the configured
            // value must already end with a slash for the address to be well formed.
            url = SettingConfig.SystemConfigManager().CurrentServiceUrl + @"common-tools/tools/base/getCommonProjectInfos";
            // The DTO maps packCodes to packNos, tenderNoNumber to TenderNumber and relationID to
            // BizId; the same DTO type is reused by GetMattersByPackIds and
            // GetMattersByContractIds.
            GetSubjectMatterByPackIdsDto getSubjectMatterByPackIdsDto = new GetSubjectMatterByPackIdsDto();
            getSubjectMatterByPackIdsDto.packNos = packCodes;
            getSubjectMatterByPackIdsDto.StageIds = stageIds;
            getSubjectMatterByPackIdsDto.TenderNumber = tenderNoNumber;
            getSubjectMatterByPackIdsDto.BizId = relationID;
            getSubjectMatterByPackIdsDto.GeneralFileType = generalFileType;
            LogHelper.WriteLog("开始请求接口：getMattersByPackIds，根据分包信息获取项目物资明细列表");
            // The body is JSON produced from the DTO, and the access token is not part of it,
            // which is why the later log line writes it without masking.
            string parameter = JsonResolveTool.Serialize(getSubjectMatterByPackIdsDto);
            string result, errorM;
            // This overload carries the access token as its own argument, separate from the JSON
            // body.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameter, accessToken, out result, out errorM))
            {
                LogHelper.WriteLog(url + parameter);
                LogHelper.WriteLog(string.Format("接口返回结果：{0}", result));
                // The success and failure paths here mirror GetGeneralFileVarInfo: a string
                // dictionary from Data on success, null plus the service Msg otherwise.
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    string varInfos = JsonResultPack.GetInstance(result).Data;

                    var varInfo = JsonResolveTool.Deserialize<Dictionary<string, string>>(varInfos);
                    errorMessage = JsonResultPack.GetInstance(result).Msg;
                    return varInfo;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(result);
                    errorMessage = JsonResultPack.GetInstance(result).Msg;
                    return null;
                }
            }
            else
            {
                // The transport error text is passed through unchanged when the HTTP exchange
                // fails.
                errorMessage = errorM;
                return null;
            }
        }

        /// <summary>
        ///     申请下载项目变量相关附件
        /// </summary>
        /// <param name="userName">操作者用户名</param>
        /// <param name="accessToken">操作者访问令牌</param>
        /// <param name="password">操作者账户密码</param>
        /// <param name="tenderNo">标段编号</param>
        /// <param name="packCodes">分包编号列表，逗号分隔</param>
        /// <param name="stageType">阶段类型</param>
        /// <param name="stageIds">阶段ID列表，逗号分隔</param>
        /// <param name="biddingFileDownloadUrl">标书文件下载路径</param>
        /// <returns>处理结果</returns>
        public bool GetBiddingFileApply(string userName, string accessToken, string password, string tenderNo,
            string packCodes, string stageType,
            string stageIds, string accessType, out string biddingFileDownloadUrl, string tenderNoNumber,
            string generalFileType, out string errorMessage)
        {
            #region 发送请求

            // The same general file base URL as GetGeneralFileVarInfo, with a different endpoint.
            var url = SettingConfig.SystemConfigManager().GetGeneralFileServiceUrl() + @"/getGeneralFileApply";

            // Example: tenderNo "T1", packCodes "P1,P2", stageIds "S1" and accessType "A" produce
            // "...&tenderNo=T1&packCodes=P1,P2&stageIds=S1&accessType=A&tenderNoNumber=...".
            // Comma-separated lists are sent as one value each.
            var parameter =
                string.Format(
                    "&userName={0}&accessToken={1}&password={2}&tenderNo={3}&packCodes={4}&stageType={5}&stageIds={6}&accessType={7}&tenderNoNumber={8}&generalFileType={9}",
                    userName, accessToken, password,
                    tenderNo, packCodes, stageType, stageIds, accessType, tenderNoNumber, generalFileType);
            string result;
            string errorM;
            // The token-less overload is used because the token is already inside the form string.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameter, out result, out errorM))
            {
                LogHelper.WriteLog(url + MaskSecrets(parameter));
                LogHelper.WriteLog(string.Format("接口返回结果：{0}", result));

                #region 解析返回结果，获取标书文件下载路径

                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    // The default of an empty string means that a successful reply without a
                    // downUrl key still returns true, with biddingFileDownloadUrl set to "".
                    string downloadUrl = "";
                    string varInfos = JsonResultPack.GetInstance(result).Data;

                    var varInfo = JsonResolveTool.Deserialize<Dictionary<string, string>>(varInfos);
                    // Only the downUrl key is read from the data dictionary; any other keys in it
                    // are discarded.
                    if (varInfo.ContainsKey("downUrl"))
                        downloadUrl = varInfo["downUrl"];
                    // The service Msg is copied on success too, together with the path that was
                    // found.
                    errorMessage = JsonResultPack.GetInstance(result).Msg;
                    biddingFileDownloadUrl = downloadUrl;
                    return true;
                }
                // A service-side error returns false and sets the download path to "", so the out
                // value is never null on this path.
                LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                LogHelper.WriteLog(result);
                errorMessage = JsonResultPack.GetInstance(result).Msg;
                biddingFileDownloadUrl = "";
                return false;

                #endregion
            }
            // A transport failure also sets the path to "" so that both out parameters are
            // assigned on every return.
            errorMessage = errorM;
            biddingFileDownloadUrl = "";
            return false;

            #endregion
        }

        /// <summary>
        /// 根据阶段获取工商配置信息列表
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="tenderNo"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="packCodes"></param>
        /// <param name="stageIds"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<PackSupplierInfo> GetPackSupplierListByStageID(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, string packCodes, string stageIds,string accessType,string generalFileType, ref string errorMessage)
        {
            #region 发送请求

            // The endpoint takes plural stage ids, and the form string below sends them as a
            // single stageIds value.
            var url = SettingConfig.SystemConfigManager().GetGeneralFileServiceUrl() + @"/getPackSupplierListByStageIds";

            // The placeholder indices are not in string order: argument 4 (tenderNoNumber) is
            // written after accessType. Example: ("u","t","p","T1","N1","P1","S1","A","G") gives
            // "&userName=u&accessToken=t&password=p&tenderNo=T1&packCodes=P1&stageIds=S1&accessType=A&tenderNoNumber=N1&generalFileType=G".
            var parameter =
                string.Format(
                    "&userName={0}&accessToken={1}&password={2}&tenderNo={3}&packCodes={5}&stageIds={6}&accessType={7}&tenderNoNumber={4}&generalFileType={8}",
                    userName, accessToken, password, tenderNo, tenderNoNumber, packCodes, stageIds,accessType,generalFileType);
            string result;
            string errorM;
            // The HTTP call sits outside the try block, so only logging, reply parsing and
            // deserialization are covered by the catch below.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameter, out result, out errorM))
            {
                try
                {
                    LogHelper.WriteLog(url + MaskSecrets(parameter));
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", result));
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // GetDataKeyValue reads the packSupplierList key inside Data, not Data as
                        // a whole, so the list must be nested under that key in the reply.
                        string varInfos = JsonResultPack.GetInstance(result).GetDataKeyValue("packSupplierList");

                        // Each element of that JSON array becomes a PackSupplierInfo; the list is
                        // returned exactly as deserialized.
                        var varInfo = JsonResolveTool.Deserialize<List<PackSupplierInfo>>(varInfos);
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
                        return varInfo;
                    }
                    // A service-side error stores the service Msg and also logs it before
                    // returning null.
                    errorMessage = JsonResultPack.GetInstance(result).Msg;
                    LogHelper.WriteLog(errorMessage);
                    return null;
                }
                catch (Exception ex)
                {
                    // Because errorMessage is a ref parameter, an exception leaves it holding
                    // whatever the caller passed in; only the log records the exception.
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            // On transport failure the caller's errorMessage is overwritten with the request error
            // text.
            errorMessage = errorM;
            return null;

            #endregion
        }

        /// <summary>
        /// 获取分包中标通知书列表
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="tenderNo"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="packCode"></param>
        /// <param name="stageId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<PackFeeNoticeInfo> GetPackFeeNoticeListByStageID(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, string packCode, string stageId, string accessType, string generalFileType, ref string errorMessage)
        {
            #region 发送请求

            // Same parameter layout as GetPackSupplierListByStageID; the single packCode and
            // stageId arguments fill the plural packCodes and stageIds keys.
            var url = SettingConfig.SystemConfigManager().GetGeneralFileServiceUrl() + @"/getPackFeeNoticeListByStageIds";

            // Placeholder order matches the supplier call: index 4 (tenderNoNumber) appears near
            // the end of the string.
            var parameter =
                string.Format(
                    "&userName={0}&accessToken={1}&password={2}&tenderNo={3}&packCodes={5}&stageIds={6}&accessType={7}&tenderNoNumber={4}&generalFileType={8}",
                    userName, accessToken, password, tenderNo, tenderNoNumber, packCode, stageId, accessType, generalFileType);
            // This method logs the masked request before sending it, so the line appears even when
            // the transport fails.
            LogHelper.WriteLog(url + MaskSecrets(parameter));
            string result;
            string errorM;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameter, out result, out errorM))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", result));
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // The notice list is read from the packNoticeInfoList key inside Data.
                        string varInfos = JsonResultPack.GetInstance(result).GetDataKeyValue("packNoticeInfoList");

                        // The JSON array becomes a list of PackFeeNoticeInfo items, which is
                        // returned unchanged.
                        var varInfo = JsonResolveTool.Deserialize<List<PackFeeNoticeInfo>>(varInfos);
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
                        return varInfo;
                    }
                    errorMessage = JsonResultPack.GetInstance(result).Msg;
                    LogHelper.WriteLog(errorMessage);
                    return null;
                }
                catch (Exception ex)
                {
                    // As in the supplier call, an exception leaves the caller's errorMessage in
                    // place and returns null.
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            errorMessage = errorM;
            return null;

            #endregion
        }

        /// <summary>
        ///     供资格预审处使用根据 时间戳获取招标文件上稞
        ///     阶段ID、包号列表
        /// </summary>
        public Dictionary<string, string> GetProcfileBizBytimeStamptenderId(
           string userName, string accessToken, string password, string tenderNoNumber, string timeStamp, out string errorMessage)
        {
            // Debug-only check; release builds do not stop an empty userName.
            Debug.Assert(!string.IsNullOrEmpty(userName), "用户名不应该为空");

            var url = "";
            #region 发送请求

            // The endpoint takes a relation id and returns package codes and stage ids.
            url = SettingConfig.SystemConfigManager().GetGeneralFileServiceUrl() + @"/getPackCodesAndStageIdsByRelationID";

            // The timeStamp argument is sent under the key relationID. Example: timeStamp "1700"
            // yields "&userName=u&accessToken=t&password=p&relationID=1700".
            var parameter =
                string.Format("&userName={0}&accessToken={1}&password={2}&relationID={3}",
                    userName, accessToken, password, timeStamp);
            // Logged before the request, through MaskSecrets, so the token and password are hidden
            // in this line.
            LogHelper.WriteLog(url + MaskSecrets(parameter));
            string result;
            string errorM;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameter, out result, out errorM))
            {
                LogHelper.WriteLog(string.Format("接口返回结果：{0}", result));

                #region 解析返回结果，获取项目变量字典

                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    string varInfos = JsonResultPack.GetInstance(result).Data;

                    // Data is read as a flat string dictionary, in the same way as in
                    // GetGeneralFileVarInfo.
                    var varInfo = JsonResolveTool.Deserialize<Dictionary<string, string>>(varInfos);
                    errorMessage = JsonResultPack.GetInstance(result).Msg;
                    return varInfo;
                }
                LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                LogHelper.WriteLog(result);
                errorMessage = JsonResultPack.GetInstance(result).Msg;
                return null;

                #endregion
            }
            // A transport failure hands back the error text from RequestString unchanged.
            errorMessage = errorM;
            return null;
            #endregion
        }

        #region 候选人公示

        /// <summary>
        ///     根据候选人公示时间戳，获取制作候选人公示的packCodes、stageIds
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> GetCandidateBulletinBizByTimeStamp(string accessToken,
            string tenderNoNumber, string timeStamp, out string errorMessage)
        {
            // The candidate bulletin base URL from configuration is shared by every method in this
            // region and by the second GetPackSupplierListByStageID overload.
            string url = SettingConfig.SystemConfigManager().GetCandidatebulletin() + @"/getCandidateBulletinBizByTimeStamp";
            string strData = string.Empty;

            // The JSON is built by hand. Example: tenderNoNumber "N1" and timeStamp "T9" give
            // {"tenderNoNumber":"N1","timeStamp":"T9"}.
            strData += "{";
            strData += "\"tenderNoNumber\":\"" + tenderNoNumber + "\",";
            strData += "\"timeStamp\":\"" + timeStamp + "\"";
            strData += "}";

            // The body holds no token, so the full address and body are logged before sending.
            LogHelper.WriteLog("根据时间戳，获取制作候选人公示的packCodes、stageIds的服务地址：" + url + strData);

            string result;
            string errorM;

            // The token travels as a separate argument of this overload, not inside the JSON body.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, strData, accessToken, out result, out errorM))
            {
                LogHelper.WriteLog(string.Format("根据时间戳，获取制作候选人公示的packCodes、stageIds的接口返回结果：{0}", result));

                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    string strResult = JsonResultPack.GetInstance(result).Data;

                    // The reply's Data is expected to be a flat object whose values are strings,
                    // such as the package codes and stage ids.
                    var resultInfo = JsonResolveTool.Deserialize<Dictionary<string, string>>(strResult);
                    errorMessage = JsonResultPack.GetInstance(result).Msg;
                    return resultInfo;
                }
                // A service-side error returns null with the service Msg and, unlike the general
                // file calls, logs nothing more.
                errorMessage = JsonResultPack.GetInstance(result).Msg;
                return null;
            }
            errorMessage = errorM;
            return null;
        }

        /// <summary>
        ///     申请候选人公示
        /// </summary>
        public bool GetApplyCandidateBulletin(string accessToken, string stageIds,
            string tenderNoNumber, out string fileRelationId, out string errorMessage)
        {
            string url = SettingConfig.SystemConfigManager().GetCandidatebulletin() + @"/applyCandidateBulletin";

            // The form string is built by concatenation in the order tenderNoNumber, accessToken,
            // stageIds. Example: "&tenderNoNumber=N1&accessToken=t&stageIds=S1,S2".
            var parameter = string.Empty;
            parameter += "&tenderNoNumber=" + tenderNoNumber;
            parameter += "&accessToken=" + accessToken;
            parameter += "&stageIds=" + stageIds;
            // fileRelationId is set first so that it is assigned on every return; only the success
            // branch replaces it.
            fileRelationId = string.Empty;

            string result;
            string errorM;

            // The token-less overload is used; the token is inside the form string and is masked
            // when logged.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameter, out result, out errorM))
            {
                LogHelper.WriteLog(url + MaskSecrets(parameter));
                LogHelper.WriteLog(string.Format("接口返回结果：{0}", result));

                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    errorMessage = JsonResultPack.GetInstance(result).Msg;
                    // Data is taken as the file relation id itself, and
                    // GetConfirmCandidateBulletinComplete later sends it back as FileRelationId.
                    fileRelationId = JsonResultPack.GetInstance(result).Data;
                    return true;
                }
                // On a service-side error the raw reply is logged and false is returned with the
                // service Msg.
                LogHelper.WriteLog(result);
                errorMessage = JsonResultPack.GetInstance(result).Msg;
                return false;
            }
            // On transport failure fileRelationId stays the empty string set above.
            errorMessage = errorM;
            return false;
        }

        /// <summary>
        ///     候选人公示申请成功提交后，需要确认完成操作
        /// </summary>
        /// <returns></returns>
        public bool GetConfirmCandidateBulletinComplete(string accessToken, string tenderNo,
            string tenderNoNumber, string stageType, string stageIds, string mode, string useStatus,
            string sourceFileName, string fileRelationId, ProcessToolInitDto processToolInitDto,
            out string errorMessage)
        {
            string url = SettingConfig.SystemConfigManager().GetCandidatebulletin() + @"/confirmCandidateBulletinComplete";

            // The plural stageIds argument is stored in the singular StageId property, so a
            // comma-separated list is sent as one string.
            var confirmBulletinDto = new ConfirmBulletinCompleteDto
            {
                Mode = mode,
                SourceFileName = sourceFileName,
                StageId = stageIds,
                StageType = stageType,
                TenderNo = tenderNo,
                TenderNoNumber = tenderNoNumber,
                UseStatus = useStatus,
                FileRelationId = fileRelationId,
                ProcessToolInit = processToolInitDto
            };
            // The DTO, including the nested ProcessToolInit object, is serialized to a JSON body,
            // and that body is logged in full.
            string strData = JsonResolveTool.Serialize(confirmBulletinDto);
            LogHelper.WriteLog("确认候选人公示完成参数：" + strData);
            string result;
            string errorM;

            // The token is sent as a separate argument, not in the body.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, strData, accessToken, out result, out errorM))
            {
                LogHelper.WriteLog(url + strData);
                LogHelper.WriteLog(string.Format("接口返回结果：{0}", result));

                // The call only reports success or failure; no data is read from the reply apart
                // from Msg.
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    errorMessage = JsonResultPack.GetInstance(result).Msg;
                    return true;
                }
                LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                LogHelper.WriteLog(result);
                errorMessage = JsonResultPack.GetInstance(result).Msg;
                return false;
            }
            // The transport error text is passed through when the exchange fails.
            errorMessage = errorM;
            return false;
        }

        /// <summary>
        ///     获取候选人公示源文件申请服务
        /// </summary>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="stageIds">阶段Ids</param>
        /// <returns>路径</returns>
        public string GetCandidateBulletinFileApply(string accessToken, string stageIds, out string errorMessage)
        {
            // The try covers the whole method, including configuration lookup and string building,
            // so any exception returns null with a fixed message.
            try
            {
                string url = SettingConfig.SystemConfigManager().GetCandidatebulletin() + @"/getCandidateBulletinFileApply";

                // Example: token "t" and stageIds "S1" give "&accessToken=t&stageIds=S1".
                var parameter = string.Format("&accessToken={0}&stageIds={1}", accessToken, stageIds);
                string result;
                string errorM;

                if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameter, out result, out errorM))
                {
                    LogHelper.WriteLog(url + MaskSecrets(parameter));
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", result));
                    // Success returns a string path, and every failure returns null, so callers
                    // must test for null, not for emptiness, to detect failure.
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // A null Data is turned into "", so a successful call never returns null,
                        // even when the service sends no path.
                        string downLoadUrl = JsonResultPack.GetInstance(result).Data == null
                            ? ""
                            : JsonResultPack.GetInstance(result).Data;
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
                        return downLoadUrl;
                    }
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(result);
                    errorMessage = JsonResultPack.GetInstance(result).Msg;
                    // A service-side error returns null after the raw reply has been logged.
                    return null;
                }
                errorMessage = errorM;
                return null;
            }
            catch (Exception ex)
            {
                // The exception goes to the log, and the caller receives a fixed message, not the
                // exception text.
                LogHelper.WriteLog("获取候选人公示源文件申请异常，", ex);
                errorMessage = "获取候选人公示源文件申请异常";
                return null;
            }
        }

        /// <summary>
        ///     获取候选人公示工具流审核用户列表
        /// </summary>
        /// <returns>用户列表</returns>
        public List<ApproverInfo> GetToolCandidateBulletinByUserId(string accessToken, string fileQualificationType,
            string tenderNoNumber, int pageNo, int pageSize, out string totalCount, out string processDefinitionKey, ref string errorMessage)
        {
            // Both out values are set to empty before the try, so they are assigned even if an
            // exception is thrown before the reply is read.
            totalCount = string.Empty;
            processDefinitionKey = string.Empty;
            try
            {
                // Approver lists for candidate bulletins use the same candidate bulletin base URL.
                string url = SettingConfig.SystemConfigManager().GetCandidatebulletin() + @"/getToolCandidateBulletinByUserId";

                string strData = string.Empty;

                // pageNo and pageSize go into the JSON unquoted, as numbers, while the other two
                // values are quoted strings. Example: ("F","N1",1,20) gives
                // {"fileQualificationType":"F","tenderNoNumber":"N1","pageNo":1,"pageSize":20}.
                strData += "{";
                strData += "\"fileQualificationType\":\"" + fileQualificationType + "\",";
                strData += "\"tenderNoNumber\":\"" + tenderNoNumber + "\",";
                strData += "\"pageNo\":" + pageNo + ",";
                strData += "\"pageSize\":" + pageSize;
                strData += "}";

                LogHelper.WriteLog("获取候选人公示工具流审核用户列表服务地址：" + url + strData);

                string result;
                string errorM;
                // The token is sent separately; the JSON body is logged before sending because it
                // holds no token.
                if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, strData, accessToken, out result, out errorM))
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", result));

                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // The user key inside Data holds a nested object that is deserialized as
                        // TUser, not a bare array.
                        string userListJson = JsonResultPack.GetInstance(result).GetDataKeyValue("user");

                        var userList = JsonResolveTool.Deserialize<TUser>(userListJson);
                        // Only the ApproverList inside TUser is returned; the total comes from the
                        // same object.
                        var approvalResultList = userList.ApproverList;
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
                        // Total is a string, copied as is into totalCount; no numeric parsing
                        // happens here.
                        totalCount = userList.Total;

                        // processDefinitionKey is a separate key inside Data, next to user, read
                        // through another GetInstance call.
                        processDefinitionKey = JsonResultPack.GetInstance(result).GetDataKeyValue("processDefinitionKey");

                        return approvalResultList;
                    }
                    // A service-side error keeps the empty out values and returns null with the
                    // service Msg.
                    errorMessage = JsonResultPack.GetInstance(result).Msg;
                    return null;
                }
                errorMessage = errorM;
                return null;
            }
            catch (Exception ex)
            {
                // The catch does not touch errorMessage, so the caller's value remains; totalCount
                // may already be set if the exception came after it.
                LogHelper.WriteLog("获取候选人公示工具流审核用户列表异常，", ex);
                return null;
            }
        }
        #endregion

        #region 中标结果公示

        /// <summary>
        ///     根据时间戳，获取制作中标结果公示的packCodes、stageIds
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> GetResultBulletinBizByTimeStamp(string accessToken,
            string tenderNoNumber, string timeStamp, out string errorMessage)
        {
            string url = "";
            // The result bulletin base URL from configuration is shared by every method in this
            // region.
            url = SettingConfig.SystemConfigManager().GetResultbulletin() + @"/getResultBulletinBizByTimeStamp";
            string strData = string.Empty;

            // Same hand-built JSON shape as the candidate bulletin lookup:
            // {"tenderNoNumber":"N1","timeStamp":"T9"}.
            strData += "{";
            strData += "\"tenderNoNumber\":\"" + tenderNoNumber + "\",";
            strData += "\"timeStamp\":\"" + timeStamp + "\"";
            strData += "}";

            LogHelper.WriteLog("根据时间戳，获取制作中标结果公示的服务地址：" + url + strData);

            string result;
            string errorM;

            // The token is a separate argument, so the body logged above holds no secret.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, strData, accessToken, out result, out errorM))
            {
                LogHelper.WriteLog(string.Format("根据时间戳，获取制作中标结果公示的接口返回结果：{0}", result));

                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    string strResult = JsonResultPack.GetInstance(result).Data;

                    // Data is read as a flat string dictionary holding the package codes and stage
                    // ids.
                    var resultInfo = JsonResolveTool.Deserialize<Dictionary<string, string>>(strResult);
                    errorMessage = JsonResultPack.GetInstance(result).Msg;
                    return resultInfo;
                }
                // The service Msg goes back to the caller, and no further log line is written on
                // this path.
                errorMessage = JsonResultPack.GetInstance(result).Msg;
                return null;
            }
            // A transport failure passes the request error text through.
            errorMessage = errorM;
            return null;
        }

        /// <summary>
        ///     申请中标结果公示
        /// </summary>
        public bool GetApplyWinBidResultBulletin(string accessToken, string stageIds,
            string tenderNoNumber, out string fileRelationId, out string errorMessage)
        {
            string url = SettingConfig.SystemConfigManager().GetResultbulletin() + @"/applyWinBidResultBulletin";

            // Form order is tenderNoNumber, accessToken, stageIds, the same as for the candidate
            // bulletin apply call.
            var parameter = string.Empty;
            parameter += "&tenderNoNumber=" + tenderNoNumber;
            parameter += "&accessToken=" + accessToken;
            parameter += "&stageIds=" + stageIds;
            // fileRelationId is assigned first so that every return path leaves it set.
            fileRelationId = string.Empty;

            // The masked request is logged before sending, so it is recorded even if the transport
            // fails.
            LogHelper.WriteLog("申请中标结果公示提交服务地址：" + url + MaskSecrets(parameter));
            string result;
            string errorM;

            // The token-less overload is used because the token is inside the form string.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameter, out result, out errorM))
            {
                LogHelper.WriteLog(string.Format("申请中标结果公示提交接口返回结果：{0}", result));

                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    errorMessage = JsonResultPack.GetInstance(result).Msg;
                    // Data is the file relation id that GetConfirmResultBulletinComplete later
                    // sends back.
                    fileRelationId = JsonResultPack.GetInstance(result).Data;
                    return true;
                }
                // A failed apply returns false with the empty fileRelationId.
                errorMessage = JsonResultPack.GetInstance(result).Msg;
                return false;
            }
            errorMessage = errorM;
            return false;
        }

        /// <summary>
        ///     中标结果公示申请成功提交后，需要确认完成操作
        /// </summary>
        /// <returns></returns>
        public bool GetConfirmResultBulletinComplete(string accessToken, string tenderNo,
            string tenderNoNumber, string stageType, string stageIds, string mode, string useStatus,
            string sourceFileName, string fileRelationId, ProcessToolInitDto processToolInitDto,
            out string errorMessage)
        {
            string url = SettingConfig.SystemConfigManager().GetResultbulletin() + @"/confirmResultBulletinComplete";

            // The same ConfirmBulletinCompleteDto as the candidate bulletin confirmation; the
            // plural stageIds go into StageId as one string.
            var confirmBulletinDto = new ConfirmBulletinCompleteDto
            {
                Mode = mode,
                SourceFileName = sourceFileName,
                StageId = stageIds,
                StageType = stageType,
                TenderNo = tenderNo,
                TenderNoNumber = tenderNoNumber,
                UseStatus = useStatus,
                FileRelationId = fileRelationId,
                ProcessToolInit = processToolInitDto
            };
            // The serialized DTO is logged with the address before the request is sent.
            string strData = JsonResolveTool.Serialize(confirmBulletinDto);
            LogHelper.WriteLog("确认中标结果公示完成服务地址：" + url + strData);
            string result;
            string errorM;

            // The token is a separate argument and is not part of the logged body.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, strData, accessToken, out result, out errorM))
            {
                LogHelper.WriteLog(string.Format("确认中标结果公示完成接口返回结果：{0}", result));

                // Success is decided only by RetIsOk; the reply carries no data the method uses.
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    errorMessage = JsonResultPack.GetInstance(result).Msg;
                    return true;
                }
                // The service Msg explains a rejected confirmation to the caller.
                errorMessage = JsonResultPack.GetInstance(result).Msg;
                return false;
            }
            errorMessage = errorM;
            return false;
        }

        /// <summary>
        ///     获取中标结果公示源文件申请服务
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="stageIds">阶段Ids</param>
        /// <returns></returns>
        public string GetWinBidResultBulletinFileApply(string accessToken, string stageIds, out string errorMessage)
        {
            // The whole body is inside the try, so a configuration or formatting exception also
            // yields null with a fixed message.
            try
            {
                string url = SettingConfig.SystemConfigManager().GetResultbulletin() + @"/getWinBidResultBulletinFileApply";
                // Example: token "t" and stageIds "S1,S2" give "&accessToken=t&stageIds=S1,S2".
                var parameter = string.Format("&accessToken={0}&stageIds={1}", accessToken, stageIds);

                // Logged through MaskSecrets before sending, so the token is hidden.
                LogHelper.WriteLog("获取候选人公示源文件申请服务地址："+ url + MaskSecrets(parameter));
                string result;
                string errorM;

                if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameter, out result, out errorM))
                {
                    LogHelper.WriteLog(string.Format("获取候选人公示源文件申请接口返回结果：{0}", result));
                    // A success always yields a non-null string, and failures yield null.
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // A null Data becomes "", which keeps success distinguishable from the
                        // null failure value.
                        string downLoadUrl = JsonResultPack.GetInstance(result).Data == null
                            ? ""
                            : JsonResultPack.GetInstance(result).Data;
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
                        return downLoadUrl;
                    }
                    // A service-side error returns null with the service Msg, without logging the
                    // raw reply.
                    errorMessage = JsonResultPack.GetInstance(result).Msg;
                    return null;
                }
                errorMessage = errorM;
                return null;
            }
            catch (Exception ex)
            {
                // The exception is logged, and the caller receives a fixed message, not its text.
                LogHelper.WriteLog("获取中标结果公示源文件申请异常，", ex);
                errorMessage = "获取中标结果公示源文件申请异常";
                return null;
            }
        }

        /// <summary>
        ///     获取中标结果公示工具流审核用户列表
        /// </summary>
        /// <returns>用户列表</returns>
        public List<ApproverInfo> GetToolResultBulletinByUserId(string accessToken, string fileQualificationType,
            string tenderNoNumber, int pageNo, int pageSize, out string totalCount, out string processDefinitionKey, ref string errorMessage)
        {
            // The outs are preset to empty so they are assigned on the exception path too.
            totalCount = string.Empty;
            processDefinitionKey = string.Empty;
            try
            {
                // The result bulletin approver list uses the result bulletin base URL.
                string url = SettingConfig.SystemConfigManager().GetResultbulletin() + @"/getToolResultBulletinByUserId";

                string strData = string.Empty;

                // Numbers go in unquoted. Example: pageNo 2, pageSize 10 give
                // ..."pageNo":2,"pageSize":10}.
                strData += "{";
                strData += "\"fileQualificationType\":\"" + fileQualificationType + "\",";
                strData += "\"tenderNoNumber\":\"" + tenderNoNumber + "\",";
                strData += "\"pageNo\":" + pageNo + ",";
                strData += "\"pageSize\":" + pageSize;
                strData += "}";

                LogHelper.WriteLog("获取中标结果公示工具流审核用户列表服务地址：" + url + strData);

                string result;
                string errorM;
                // The token is passed separately from the JSON body.
                if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, strData, accessToken, out result, out errorM))
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", result));
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // The approvers are read from the user key as a TUser object, then its
                        // ApproverList is returned.
                        string userListJson = JsonResultPack.GetInstance(result).GetDataKeyValue("user");

                        var userList = JsonResolveTool.Deserialize<TUser>(userListJson);
                        var approvalResultList = userList.ApproverList;
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
                        totalCount = userList.Total;

                        // processDefinitionKey comes from its own key inside Data, alongside user.
                        processDefinitionKey = JsonResultPack.GetInstance(result).GetDataKeyValue("processDefinitionKey");

                        return approvalResultList;
                    }
                    errorMessage = JsonResultPack.GetInstance(result).Msg;
                    return null;
                }
                errorMessage = errorM;
                return null;
            }
            catch (Exception ex)
            {
                // errorMessage is left as the caller passed it when an exception occurs.
                LogHelper.WriteLog("获取中标结果公示工具流审核用户列表异常，", ex);
                return null;
            }
        }
        #endregion

        #region 中标通知书&结果通知书

        /// <summary>
        ///     申请中标（结果通知书）
        /// </summary>
        public bool GetApplyResultNotice(string accessToken, string stageId,
            string tenderNoNumber, string noticeType, string noticeId, out string fileRelationId,
            out string errorMessage)
        {
            // The result notice base URL from configuration serves the result notice and
            // notice-approver calls.
            string url = SettingConfig.SystemConfigManager().GetResultNoticeServiceUrl() + @"/applyResultNotice";
            var parameter = string.Empty;
            // Form order is tenderNoNumber, accessToken, stageId, noticeType, noticeId. Example:
            // "&tenderNoNumber=N1&accessToken=t&stageId=S1&noticeType=K&noticeId=I".
            parameter += "&tenderNoNumber=" + tenderNoNumber;
            parameter += "&accessToken=" + accessToken;
            parameter += "&stageId=" + stageId;
            parameter += "&noticeType=" + noticeType;
            parameter += "&noticeId=" + noticeId;
            // fileRelationId is preset so that it is assigned on every path.
            fileRelationId = string.Empty;

            string result;
            string errorM;

            // The token-less overload is used because the token is in the form string.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameter, out result, out errorM))
            {
                // Logged after a successful exchange only, with the token masked.
                LogHelper.WriteLog(url + MaskSecrets(parameter));
                LogHelper.WriteLog(string.Format("接口返回结果：{0}", result));

                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    errorMessage = JsonResultPack.GetInstance(result).Msg;
                    // Data is the file relation id that GetConfirmResultNoticeComplete later sends
                    // back.
                    fileRelationId = JsonResultPack.GetInstance(result).Data;
                    return true;
                }
                // On a service-side error the raw reply is logged, and false is returned with the
                // service Msg.
                LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                LogHelper.WriteLog(result);
                errorMessage = JsonResultPack.GetInstance(result).Msg;
                return false;
            }
            errorMessage = errorM;
            return false;
        }

        /// <summary>
        ///     确认中标（结果通知书）文件上传完成操作
        /// </summary>
        /// <returns></returns>
        public bool GetConfirmResultNoticeComplete(string accessToken, string tenderNo,
            string tenderNoNumber, string stageType, string stageIds, string mode, string useStatus,
            string sourceFileName, string noticeType, string noticeId, string fileRelationId,
            ProcessToolInitDto processToolInitDto, out string errorMessage)
        {
            string url = SettingConfig.SystemConfigManager().GetResultNoticeServiceUrl() + @"/confirmResultNoticeComplete";

            // ConfirmResultNoticeCompleteDto adds NoticeType and NoticeId to the fields used by
            // the bulletin confirmations; the plural stageIds go into StageId.
            var confirmBulletinDto = new ConfirmResultNoticeCompleteDto
            {
                Mode = mode,
                SourceFileName = sourceFileName,
                StageId = stageIds,
                StageType = stageType,
                TenderNo = tenderNo,
                TenderNoNumber = tenderNoNumber,
                UseStatus = useStatus,
                ProcessToolInit = processToolInitDto,
                NoticeType = noticeType,
                NoticeId = noticeId,
                FileRelationId = fileRelationId
            };
            // The serialized body, including the nested ProcessToolInit object, is logged before
            // sending.
            string strData = JsonResolveTool.Serialize(confirmBulletinDto);
            LogHelper.WriteLog("确认中标结果公示完成参数：" + strData);
            string result;
            string errorM;

            // The token travels as its own argument, not inside the JSON body.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, strData, accessToken, out result, out errorM))
            {
                LogHelper.WriteLog(url + strData);
                LogHelper.WriteLog(string.Format("接口返回结果：{0}", result));

                // Success is only the RetIsOk flag; no reply data is read apart from Msg.
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    errorMessage = JsonResultPack.GetInstance(result).Msg;
                    return true;
                }
                LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                LogHelper.WriteLog(result);
                errorMessage = JsonResultPack.GetInstance(result).Msg;
                return false;
            }
            // A transport failure returns false with the request error text.
            errorMessage = errorM;
            return false;
        }
        /// <summary>
        ///     获取中标（结果通知书）源文件申请服务
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="stageId">阶段Ids</param>
        /// <returns>文件申请路径</returns>
        public string GetResultNoticeFileApply(string accessToken, string stageId, string noticeType, string noticeId, out string errorMessage)
        {
            // The try covers the whole method, so any exception becomes null with a fixed message.
            try
            {
                string url = SettingConfig.SystemConfigManager().GetResultNoticeServiceUrl() + @"/getResultNoticeFileApply";
                // Example: ("t","S1","K","I") gives
                // "&accessToken=t&stageId=S1&noticeType=K&noticeId=I".
                var parameter = string.Format("&accessToken={0}&stageId={1}&noticeType={2}&noticeId={3}",
                    accessToken, stageId, noticeType, noticeId);

                string result;
                string errorM;

                // The token-less overload is used because the token is inside the form string.
                if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameter, out result, out errorM))
                {
                    LogHelper.WriteLog(url + MaskSecrets(parameter));
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", result));
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // A null Data becomes "", so a successful call always returns a string and
                        // failures alone return null.
                        string downLoadUrl = JsonResultPack.GetInstance(result).Data == null
                            ? ""
                            : JsonResultPack.GetInstance(result).Data;
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
                        return downLoadUrl;
                    }
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(result);
                    errorMessage = JsonResultPack.GetInstance(result).Msg;
                    // A service-side error logs the raw reply and returns null with the service
                    // Msg.
                    return null;
                }
                errorMessage = errorM;
                return null;
            }
            catch (Exception ex)
            {
                // The exception goes to the log, and the caller gets a fixed message.
                LogHelper.WriteLog("获取中标结果公示源文件申请异常，", ex);
                errorMessage = "获取中标结果公示源文件申请异常";
                return null;
            }
        }

        /// <summary>
        ///     获取中标（结果通知书）工具流审核用户列表
        /// </summary>
        /// <returns>用户列表</returns>
        public List<ApproverInfo> GetToolResultNoticeByUserId(string accessToken, string fileQualificationType,
            string tenderNoNumber, int pageNo, int pageSize, out string totalCount, out string processDefinitionKey, ref string errorMessage)
        {
            // Out values start empty and keep that value unless the success path replaces them.
            totalCount = string.Empty;
            processDefinitionKey = string.Empty;
            try
            {
                // Result notice approvers use the result notice base URL.
                string url = SettingConfig.SystemConfigManager().GetResultNoticeServiceUrl() + @"/getToolResultNoticeByUserId";

                string strData = string.Empty;

                // Same four-field JSON as the other approver lists, with pageNo and pageSize as
                // bare numbers.
                strData += "{";
                strData += "\"fileQualificationType\":\"" + fileQualificationType + "\",";
                strData += "\"tenderNoNumber\":\"" + tenderNoNumber + "\",";
                strData += "\"pageNo\":" + pageNo + ",";
                strData += "\"pageSize\":" + pageSize;
                strData += "}";

                LogHelper.WriteLog("获取中标（结果）通知书工具流审核用户列表服务地址：" + url + strData);

                string result;
                string errorM;
                // The token is sent separately from the body.
                if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, strData, accessToken, out result, out errorM))
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", result));

                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // user is read as a TUser object; its ApproverList is returned and its
                        // Total fills totalCount.
                        string userListJson = JsonResultPack.GetInstance(result).GetDataKeyValue("user");

                        var userList = JsonResolveTool.Deserialize<TUser>(userListJson);
                        var approvalResultList = userList.ApproverList;
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
                        totalCount = userList.Total;

                        processDefinitionKey = JsonResultPack.GetInstance(result).GetDataKeyValue("processDefinitionKey");

                        return approvalResultList;
                    }
                    errorMessage = JsonResultPack.GetInstance(result).Msg;
                    return null;
                }
                errorMessage = errorM;
                return null;
            }
            catch (Exception ex)
            {
                // The catch leaves the caller's errorMessage unchanged and returns null.
                LogHelper.WriteLog("获取中标（结果）通知书工具流审核用户列表异常，", ex);
                return null;
            }
        }

        /// <summary>
        ///     申请资格预审合格通知书（资格预审结果通知书）
        /// </summary>
        public bool GetApplyZsNotice(string accessToken, string stageId,
            string tenderNoNumber, string noticeType, out string fileRelationId, out string errorMessage)
        {
            // The pre-tender notice base URL from configuration serves this notice region and the
            // prequalification supplier call.
            string url = SettingConfig.SystemConfigManager().GetPreTenderNoticeServiceUrl() + @"/applyZsNotice";
            var parameter = string.Empty;
            // Form order is tenderNoNumber, accessToken, stageId, noticeType; unlike
            // GetApplyResultNotice there is no noticeId.
            parameter += "&tenderNoNumber=" + tenderNoNumber;
            parameter += "&accessToken=" + accessToken;
            parameter += "&stageId=" + stageId;
            parameter += "&noticeType=" + noticeType;
            // fileRelationId is preset so that it is assigned on every return.
            fileRelationId = string.Empty;

            string result;
            string errorM;

            // The token-less overload is used; the token is inside the form string and is masked
            // when logged.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameter, out result, out errorM))
            {
                LogHelper.WriteLog("申请资格预审合格通知书（资格预审结果通知书）提交：" + url + MaskSecrets(parameter));
                LogHelper.WriteLog(string.Format("接口返回结果：{0}", result));

                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    errorMessage = JsonResultPack.GetInstance(result).Msg;
                    // Data is the file relation id that GetConfirmZsNoticeComplete later sends
                    // back.
                    fileRelationId = JsonResultPack.GetInstance(result).Data;
                    return true;
                }
                // A service-side error logs the raw reply and returns false.
                LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                LogHelper.WriteLog(result);
                errorMessage = JsonResultPack.GetInstance(result).Msg;
                return false;
            }
            // A transport failure returns false with the request error text and the empty
            // fileRelationId.
            errorMessage = errorM;
            return false;
        }
        /// <summary>
        ///     确认资格预审合格通知书（资格预审结果通知书）文件上传完成操作
        /// </summary>
        /// <returns></returns>
        public bool GetConfirmZsNoticeComplete(string accessToken, string tenderNo,
            string tenderNoNumber, string stageType, string stageIds, string mode, string useStatus,
            string sourceFileName, string noticeType, string fileRelationId,
            ProcessToolInitDto processToolInitDto, out string errorMessage)
        {
            string url = SettingConfig.SystemConfigManager().GetPreTenderNoticeServiceUrl() + @"/confirmZsNoticeComplete";

            // The result notice DTO is reused with NoticeId left unset, since this call receives
            // no notice id; the plural stageIds go into StageId.
            var confirmBulletinDto = new ConfirmResultNoticeCompleteDto
            {
                Mode = mode,
                SourceFileName = sourceFileName,
                StageId = stageIds,
                StageType = stageType,
                TenderNo = tenderNo,
                TenderNoNumber = tenderNoNumber,
                UseStatus = useStatus,
                ProcessToolInit = processToolInitDto,
                NoticeType = noticeType,
                FileRelationId = fileRelationId
            };
            // The serialized body is logged before sending.
            string strData = JsonResolveTool.Serialize(confirmBulletinDto);
            LogHelper.WriteLog("资格预审合格通知书（资格预审结果通知书）：" + strData);
            string result;
            string errorM;

            // The token travels as a separate argument.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, strData, accessToken, out result, out errorM))
            {
                LogHelper.WriteLog(url + strData);
                LogHelper.WriteLog(string.Format("接口返回结果：{0}", result));

                // Only the RetIsOk flag and Msg are read from the reply.
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    errorMessage = JsonResultPack.GetInstance(result).Msg;
                    return true;
                }
                LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                LogHelper.WriteLog(result);
                errorMessage = JsonResultPack.GetInstance(result).Msg;
                return false;
            }
            // The transport error text is passed through on failure.
            errorMessage = errorM;
            return false;
        }
        /// <summary>
        ///     获取资格预审合格通知书（资格预审结果通知书）源文件申请服务
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="stageId">阶段Ids</param>
        /// <returns>文件申请路径</returns>
        public string GetZsNoticeFileApply(string accessToken, string stageId, string noticeType, out string errorMessage)
        {
            // The try encloses every step, so any exception returns null with a fixed message.
            try
            {
                string url = SettingConfig.SystemConfigManager().GetPreTenderNoticeServiceUrl() + @"/getZsNoticeFileApply";
                // Example: ("t","S1","K") gives "&accessToken=t&stageId=S1&noticeType=K".
                var parameter = string.Format("&accessToken={0}&stageId={1}&noticeType={2}", accessToken, stageId, noticeType);

                string result;
                string errorM;

                // The token-less overload is used because the token is inside the form string.
                if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameter, out result, out errorM))
                {
                    LogHelper.WriteLog("获取资格预审合格通知书（资格预审结果通知书）源文件申请："+url + MaskSecrets(parameter));
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", result));
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // A null Data is turned into "", so success always returns a string.
                        string downLoadUrl = JsonResultPack.GetInstance(result).Data == null
                            ? ""
                            : JsonResultPack.GetInstance(result).Data;
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
                        return downLoadUrl;
                    }
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(result);
                    // A service-side error logs the raw reply and returns null with the service
                    // Msg.
                    errorMessage = JsonResultPack.GetInstance(result).Msg;
                    return null;
                }
                errorMessage = errorM;
                return null;
            }
            catch (Exception ex)
            {
                // The caller receives a fixed message, and the exception goes to the log.
                LogHelper.WriteLog("获取中标结果公示源文件申请异常，", ex);
                errorMessage = "获取中标结果公示源文件申请异常";
                return null;
            }
        }

        /// <summary>
        ///     获取资格预审供应商
        /// </summary>
        /// <returns></returns>
        public List<PackSupplierInfo> GetPrequalificationPackSupplierListByStageID(string accessToken,
            string tenderNoNumber, string stageId, ref string errorMessage)
        {

            // This supplier lookup uses the pre-tender notice base URL and a single stageId,
            // unlike the general file supplier call.
            string url = SettingConfig.SystemConfigManager().GetPreTenderNoticeServiceUrl() + @"/getPackSupplierListByStageId";
            #region 发送请求
            // Example JSON: tenderNoNumber "N1" and stageId "S1" give
            // {"tenderNoNumber":"N1","stageId":"S1"}.
            string strData = string.Empty;

            strData += "{";
            strData += "\"tenderNoNumber\":\"" + tenderNoNumber + "\",";
            strData += "\"stageId\":\"" + stageId + "\"";
            strData += "}";

            string result;
            string errorM;
            // The token is sent separately; the try below covers only the handling of the reply.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, strData, accessToken, out result, out errorM))
            {
                try
                {
                    LogHelper.WriteLog(url + strData);
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", result));
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // Here the supplier array is Data itself, not a key inside Data as in the
                        // general file supplier call.
                        string packSupplierListJson = JsonResultPack.GetInstance(result).Data;

                        // Each array element becomes a PackSupplierInfo, and the list is returned
                        // as deserialized.
                        var packSupplierList = JsonResolveTool.Deserialize<List<PackSupplierInfo>>(packSupplierListJson);
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
                        return packSupplierList;
                    }
                    // A service-side error sets and logs the service Msg, then returns null.
                    errorMessage = JsonResultPack.GetInstance(result).Msg;
                    LogHelper.WriteLog(errorMessage);
                    return null;
                }
                catch (Exception ex)
                {
                    // The caller's errorMessage is left in place when an exception occurs.
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            // A transport failure overwrites errorMessage with the request error text.
            errorMessage = errorM;
            return null;

            #endregion
        }
        /// <summary>
        ///     获取资格预审合格通知书（资格预审结果通知书）工具流审核用户列表
        /// </summary>
        /// <returns>用户列表</returns>
        public List<ApproverInfo> GetToolZsNoticeByUserId(string accessToken, string fileQualificationType,
            string tenderNoNumber, int pageNo, int pageSize, out string totalCount, out string processDefinitionKey, ref string errorMessage)
        {
            // Outs are preset so that the exception path leaves them assigned.
            totalCount = string.Empty;
            processDefinitionKey = string.Empty;
            try
            {
                // Approvers for this notice use the pre-tender notice base URL.
                string url = SettingConfig.SystemConfigManager().GetPreTenderNoticeServiceUrl() + @"/getToolZsNoticeByUserId";

                string strData = string.Empty;

                // The JSON shape matches the other approver lists, with unquoted numeric paging
                // fields.
                strData += "{";
                strData += "\"fileQualificationType\":\"" + fileQualificationType + "\",";
                strData += "\"tenderNoNumber\":\"" + tenderNoNumber + "\",";
                strData += "\"pageNo\":" + pageNo + ",";
                strData += "\"pageSize\":" + pageSize;
                strData += "}";

                LogHelper.WriteLog("获取资审合格（结果）通知书工具流审核用户列表服务地址：" + url + strData);

                string result;
                string errorM;
                // The token is a separate argument.
                if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, strData, accessToken, out result, out errorM))
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", result));

                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // The approvers come from the user key, read as a TUser; Total and
                        // processDefinitionKey are filled from the same reply.
                        string userListJson = JsonResultPack.GetInstance(result).GetDataKeyValue("user");

                        var userList = JsonResolveTool.Deserialize<TUser>(userListJson);
                        var approvalResultList = userList.ApproverList;
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
                        totalCount = userList.Total;

                        processDefinitionKey = JsonResultPack.GetInstance(result).GetDataKeyValue("processDefinitionKey");
                        return approvalResultList;
                    }
                    errorMessage = JsonResultPack.GetInstance(result).Msg;
                    return null;
                }
                errorMessage = errorM;
                return null;
            }
            catch (Exception ex)
            {
                // errorMessage stays as passed in when an exception is caught.
                LogHelper.WriteLog("获取资审合格（结果）通知书工具流审核用户列表异常，", ex);
                return null;
            }
        }
        #endregion

        #region 招标（资格预审）公告

        /// <summary>
        ///     查询招标公告规则信息
        /// </summary>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="bulletinId">公告ID</param>
        /// <param name="allBulletinRuleInfo">查询到的资格预审公告规则</param>
        /// <param name="errorMessage">错误消息</param>
        /// <returns></returns>
        public Dictionary<string, string> QueryAllBulletinInfo(string accessToken, string bulletinId,
            out QueryAllBulletinInfoVo allBulletinRuleInfo, ref string errorMessage)
        {
            // The bulletin info base URL from configuration serves rule queries, apply, confirm
            // and file-apply calls for bulletins.
            var url = SettingConfig.SystemConfigManager().GetBulletinInfoServiceUrl() + @"/queryAllBulletinInfo";

            var jsonData = string.Empty;

            // Example JSON: bulletinId "B1" gives {"bulletinId":"B1"}.
            jsonData += "{";
            jsonData += "\"bulletinId\":\"" + bulletinId + "\"";
            jsonData += "}";

            LogHelper.WriteLog("查询招标公告规则信息服务地址：" + url + jsonData);
            // The out value is set to null first, so any failure path leaves it null.
            allBulletinRuleInfo = null;

            string response;
            string lErrorMessage;
            // The token is a separate argument; the try below only covers reply handling.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, jsonData, accessToken, out response,
                out lErrorMessage))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("查询招标公告规则信息接口返回结果：{0}", response));

                    if (JsonResultPack.GetInstance(response).RetIsOk())
                    {
                        // Data holds the full rule object, which may contain arrays, and it is
                        // parsed three ways below.
                        var jsonResult = JsonResultPack.GetInstance(response).Data;

                        // The typed rule object is handed back through the out parameter,
                        // independent of the flattened dictionary.
                        allBulletinRuleInfo = JsonResolveTool.Deserialize<QueryAllBulletinInfoVo>(jsonResult);

                        var allBulletinRuleInfoNew = JsonResolveTool.Deserialize<QueryAllBulletinInfo>(jsonResult);

                        // The pattern balances nested brackets, so each outermost array is one
                        // match, across line breaks, and keys between arrays stay. Example:
                        // {"a":"1","l":[1],"b":"2","m":[3]} becomes {"a":"1","l":"","b":"2","m":""}.
                        // A '[' or ']' inside a string value also counts as a bracket.
                        var regex = new System.Text.RegularExpressions.Regex(@"\[(?>[^\[\]]+|\[(?<d>)|\](?<-d>))*(?(d)(?!))\]",
                            System.Text.RegularExpressions.RegexOptions.Singleline);

                        jsonResult = regex.Replace(jsonResult, @"""""");

                        // After the arrays are flattened, the reply can be read into the
                        // string-valued dictionary; every former array key now maps to an empty
                        // string.
                        var resultDic = JsonResolveTool.Deserialize<Dictionary<string, string>>(jsonResult);

                        // Msg is copied on success too, together with the dictionary.
                        errorMessage = JsonResultPack.GetInstance(response).Msg;
                        return resultDic;
                    }
                    errorMessage = JsonResultPack.GetInstance(response).Msg;
                    return null;
                }
                catch (Exception ex)
                {
                    // The caller's errorMessage is kept when an exception occurs; the out
                    // parameter holds whatever was assigned before the exception.
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            // A transport failure sets errorMessage to the request error text and returns null
            // with the out value still null.
            errorMessage = lErrorMessage;
            return null;
        }

        /// <summary>
        ///     根据时间戳生成的招标（资格预审）公告数据获取前置参数packCodes、stageIds
        /// </summary>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="timeStamp">招标公告时间戳</param>
        /// <param name="tenderNoNumber">标段编号数字部分</param>
        /// <param name="errorMessage">错误消息</param>
        /// <returns></returns>
        public Dictionary<string, string> GetBulletinBizByParams(string accessToken, string timeStamp,
            string tenderNoNumber, ref string errorMessage)
        {
            // A separate bulletin-biz base URL from configuration serves the timestamp lookup.
            string aUrl = SettingConfig.SystemConfigManager().GetBulletinBizInfoServiceUrl() + @"/getBulletinBizByTimeStamp";

            var jsonData = string.Empty;

            // Unlike the candidate bulletin lookup, timeStamp comes first. Example:
            // {"timeStamp":"T9","tenderNoNumber":"N1"}.
            jsonData += "{";
            jsonData += "\"timeStamp\":\"" + timeStamp + "\",";
            jsonData += "\"tenderNoNumber\":\"" + tenderNoNumber + "\"";
            jsonData += "}";

            LogHelper.WriteLog("根据招标公告时间戳获取packCodes、stageIds服务地址：" + aUrl + jsonData);

            string response;
            string lErrorMessage;
            // The token is passed separately from the body.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(aUrl, jsonData, accessToken, out response,
                out lErrorMessage))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("根据招标公告时间戳获取packCodes、stageIds接口返回结果：{0}", response));

                    if (JsonResultPack.GetInstance(response).RetIsOk())
                    {
                        var result = JsonResultPack.GetInstance(response).Data;

                        // Data is read as a flat string dictionary of the packCodes and stageIds
                        // values.
                        var resultDic = JsonResolveTool.Deserialize<Dictionary<string, string>>(result);
                        errorMessage = JsonResultPack.GetInstance(response).Msg;

                        return resultDic;
                    }

                    errorMessage = JsonResultPack.GetInstance(response).Msg;
                    return null;
                }
                catch (Exception ex)
                {
                    // An exception is logged, and the caller's errorMessage is kept.
                    LogHelper.WriteLog("根据招标公告时间戳获取packCodes、stageIds异常", ex);
                    return null;
                }
            }

            errorMessage = lErrorMessage;
            return null;
        }

        /// <summary>
        ///     获取项目变量信息
        /// </summary>
        /// <param name="accessToken">操作者访问令牌</param>
        /// <param name="tenderNoNumber">标段编号数字部分</param>
        /// <param name="errorMessage">错误消息</param>
        /// <returns>项目变量字典</returns>
        public Dictionary<string, string> GetGeneralFileVarInfo(string accessToken, string tenderNoNumber, out string errorMessage)
        {
            var url = "";
            #region 发送请求

            // This overload reads project variables from the bidding project service with a JSON
            // body, unlike the form-string overload above.
            url = SettingConfig.SystemConfigManager().GetBiddingProjectServiceUrl()
            + @"/getTenderProjectInfos";

            var parameter = string.Empty;
            // Example JSON: {"tenderNoNumber":"N1"}.
            parameter += "{";
            parameter += "\"tenderNoNumber\":\"" + tenderNoNumber + "\"";
            parameter += "}";

            string result;
            string errorM;
            // The token travels as its own argument of the request.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameter, accessToken, out result, out errorM))
            {
                // The body holds no token, so it is logged as is after a successful exchange.
                LogHelper.WriteLog(url + parameter);
                LogHelper.WriteLog(string.Format("接口返回结果：{0}", result));

                #region 解析返回结果，获取项目变量字典

                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    string varInfos = JsonResultPack.GetInstance(result).Data;

                    // Data becomes a string dictionary of project variables, the same result shape
                    // as the other overload.
                    var varInfo = JsonResolveTool.Deserialize<Dictionary<string, string>>(varInfos);
                    errorMessage = JsonResultPack.GetInstance(result).Msg;
                    return varInfo;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(result);
                    errorMessage = JsonResultPack.GetInstance(result).Msg;
                    return null;
                }

                #endregion
            }
            else
            {
                // The request error text is passed through on transport failure.
                errorMessage = errorM;
                return null;
            }
            #endregion
        }
        /// <summary>
        /// 根据阶段ID获取生危险性分部分项级别为危大的供应商信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="stageIds">分包对应阶段的Ids</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        public List<PackSupplierInfo> GetPackSupplierListByStageID(string accessToken,
            string tenderNoNumber, string stageIds, ref string errorMessage)
        {

            // This supplier overload calls the candidate bulletin service with a JSON body and no
            // user name or password.
            string url = SettingConfig.SystemConfigManager().GetCandidatebulletin() + @"/getPackSupplierListByStageIds";
            #region 发送请求
            string strData = string.Empty;

            // Example JSON: {"tenderNoNumber":"N1","stageIds":"S1,S2"}; the stage ids go as one
            // string.
            strData += "{";
            strData += "\"tenderNoNumber\":\"" + tenderNoNumber + "\",";
            strData += "\"stageIds\":\"" + stageIds + "\"";
            strData += "}";

            string result;
            string errorM;
            // Only the handling of the reply is inside the try; a transport failure goes straight
            // to the code after the if.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, strData, accessToken, out result, out errorM))
            {
                try
                {
                    LogHelper.WriteLog(url + strData);
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", result));
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // The list is Data itself, not a key inside Data as in the form-based
                        // overload.
                        string packSupplierListJson = JsonResultPack.GetInstance(result).Data;

                        var packSupplierList = JsonResolveTool.Deserialize<List<PackSupplierInfo>>(packSupplierListJson);
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
                        return packSupplierList;
                    }
                    // A service-side error records and logs the service Msg, then returns null.
                    errorMessage = JsonResultPack.GetInstance(result).Msg;
                    LogHelper.WriteLog(errorMessage);
                    return null;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            errorMessage = errorM;
            return null;

            #endregion
        }
        /// <summary>
        ///     申请招标公告
        /// </summary>
        public bool GetApplyBulletin(string accessToken, string tenderNoNumber, string stageIds,
            out string fileRelationId, out string errorMessage)
        {
            // Applying for a bulletin uses the bulletin info base URL.
            string url = SettingConfig.SystemConfigManager().GetBulletinInfoServiceUrl() + @"/applyBulletin";

            var parameter = string.Empty;
            // Here accessToken comes first. Example:
            // "&accessToken=t&tenderNoNumber=N1&stageIds=S1".
            parameter += "&accessToken=" + accessToken;
            parameter += "&tenderNoNumber=" + tenderNoNumber;
            parameter += "&stageIds=" + stageIds;
            // The masked request is logged once before sending and again after a successful
            // exchange.
            LogHelper.WriteLog("申请招标公告提交服务地址：" + url + MaskSecrets(parameter));
            fileRelationId = string.Empty;

            string result;
            string errorM;


            // The token-less overload is used because the token is in the form string.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameter, out result, out errorM))
            {
                LogHelper.WriteLog(url + MaskSecrets(parameter));
                LogHelper.WriteLog(string.Format("申请招标公告提交接口返回结果：{0}", result));

                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    errorMessage = JsonResultPack.GetInstance(result).Msg;
                    // Data is the file relation id for GetConfirmBulletinComplete.
                    fileRelationId = JsonResultPack.GetInstance(result).Data;
                    return true;
                }
                // A service-side error returns false, and fileRelationId stays empty.
                errorMessage = JsonResultPack.GetInstance(result).Msg;
                return false;
            }
            errorMessage = errorM;
            return false;
        }

        /// <summary>
        ///     招标（资格预审）公告提交完成后，需要确认完成操作
        /// </summary>
        /// <returns></returns>
        public bool GetConfirmBulletinComplete(string accessToken, string tenderNo, string tenderNoNumber,
            string stageType, string stageIds, string mode, string useStatus, string sourceFileName,
            string fileRelationId, ProcessToolInitDto processToolInit, out string errorMessage)
        {
            string url = SettingConfig.SystemConfigManager().GetBulletinInfoServiceUrl() + @"/confirmBulletinComplete";

            // The same DTO as the candidate and result bulletin confirmations; plural stageIds go
            // into StageId.
            var confirmBulletinDto = new ConfirmBulletinCompleteDto
            {
                Mode = mode,
                SourceFileName = sourceFileName,
                StageId = stageIds,
                StageType = stageType,
                TenderNo = tenderNo,
                TenderNoNumber = tenderNoNumber,
                UseStatus = useStatus,
                FileRelationId = fileRelationId,
                ProcessToolInit = processToolInit
            };
            // The body is logged before sending and again after a successful exchange.
            string strData = JsonResolveTool.Serialize(confirmBulletinDto);
            LogHelper.WriteLog("确认招标公告上传完成服务地址：" + url + strData);

            string result;
            string errorM;


            // The token is sent separately from the body.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, strData, accessToken, out result, out errorM))
            {
                LogHelper.WriteLog(url + strData);
                LogHelper.WriteLog(string.Format("确认招标公告上传完成接口返回结果：{0}", result));

                // Only the RetIsOk flag and Msg matter for this call.
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    errorMessage = JsonResultPack.GetInstance(result).Msg;
                    return true;
                }
                errorMessage = JsonResultPack.GetInstance(result).Msg;
                return false;
            }
            errorMessage = errorM;
            return false;
        }

        /// <summary>
        ///     获取招标公告源文件申请服务
        /// </summary>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="stageIds">阶段Ids</param>
        /// <returns>文件申请路径</returns>
        public string GetBulletinFileApply(string accessToken, string stageIds, out string errorMessage)
        {
            try
            {
                // The try covers everything, so any exception yields null with a fixed message.
                string url = SettingConfig.SystemConfigManager().GetBulletinInfoServiceUrl() + @"/getBulletinFileApply";

                // Example: "&accessToken=t&stageIds=S1".
                var parameter = string.Format("&accessToken={0}&stageIds={1}",
                 accessToken, stageIds);
                LogHelper.WriteLog("获取招标公告源文件申请服务地址：" + url + MaskSecrets(parameter));

                string result;
                string errorM;

                // The token-less overload is used; the token is masked in both log lines.
                if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameter, out result, out errorM))
                {
                    LogHelper.WriteLog(url + MaskSecrets(parameter));
                    LogHelper.WriteLog(string.Format("获取招标公告源文件申请接口返回结果：{0}", result));
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // A null Data is turned into "", so only failures return null.
                        string downLoadUrl = JsonResultPack.GetInstance(result).Data == null
                            ? ""
                            : JsonResultPack.GetInstance(result).Data;
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
                        return downLoadUrl;
                    }
                    // A service-side error returns null with the service Msg.
                    errorMessage = JsonResultPack.GetInstance(result).Msg;
                    return null;
                }
                errorMessage = errorM;
                return null;
            }
            catch (Exception ex)
            {
                // The caller receives a fixed message, and the exception is logged.
                LogHelper.WriteLog("获取招标公告源文件申请异常，", ex);
                errorMessage = "获取招标公告源文件申请异常";
                return null;
            }
        }

        /// <summary>
        ///     访问公用接口的SystemConfigController下的getSystemConfigValueByConfigType方法，获取项目是否需要走审批流
        /// </summary>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="configType">配置类型</param>
        /// <param name="errorMessage">错误消息</param>
        /// <returns></returns>
        public bool GetSystemConfigValueByConfigType(string accessToken, string configType, ref string errorMessage)
        {
            try
            {
                // CurrentServiceUrl is joined to a path with no leading slash, so the configured
                // value must end with a slash.
                string url = SettingConfig.SystemConfigManager().CurrentServiceUrl + "common-tools/systemConfig/getSystemConfigValueByConfigType";

                // The data starts with a question mark, unlike the ampersand-led form strings and
                // JSON bodies elsewhere in this class.
                string strData = "?configType=" + configType;

                LogHelper.WriteLog("获取项目是否需要走审批流服务地址：" + url + strData);

                string result;
                string errorM;

                // This overload takes a boolean flag set to true, as RefreshAccessToken also does;
                // the data here is a query fragment, not JSON.
                if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, strData, accessToken, true, out result, out errorM))
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", result));

                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // Data is compared as a raw string, with no deserialization.
                        var configValue = JsonResultPack.GetInstance(result).Data;

                        errorMessage = JsonResultPack.GetInstance(result).Msg;
                        // The result is true only when Data is exactly "01". Any other value, a
                        // null Data, a service error, a transport failure or an exception gives
                        // false, so false alone does not tell the caller which case occurred.
                        return configValue == "01";
                    }
                    // A service-side error returns false with the service Msg.
                    errorMessage = JsonResultPack.GetInstance(result).Msg;
                    return false;
                }

                errorMessage = errorM;
                return false;
            }
            catch (Exception ex)
            {
                // This catch also sets errorMessage, to the full exception text, unlike the
                // ref-based catches that leave it alone.
                LogHelper.WriteLog("获取工具流审核用户列表异常，", ex);
                errorMessage = ex.ToString();
                return false;
            }
        }

        /// <summary>
        ///     获取工具流审核用户列表
        /// </summary>
        /// <returns>用户列表</returns>
        public List<ApproverInfo> GetToolbulletinByUserId(string accessToken, string fileQualificationType,
            string tenderNoNumber, int pageNo, int pageSize, out string totalCount, out string processDefinitionKey, ref string errorMessage)
        {
            // Outs are preset so that they are assigned even if an exception is thrown.
            totalCount = string.Empty;
            processDefinitionKey = string.Empty;
            try
            {
                // The path is joined to CurrentServiceUrl without a leading slash, so that base
                // must end with a slash.
                string url = SettingConfig.SystemConfigManager().CurrentServiceUrl + @"bidding-bidBulletin/bulletin/tenderBulletinAudit/getToolbulletinByUserId";

                string strData = string.Empty;

                // The same four-field JSON as the other approver lists, with paging values as bare
                // numbers.
                strData += "{";
                strData += "\"fileQualificationType\":\"" + fileQualificationType + "\",";
                strData += "\"tenderNoNumber\":\"" + tenderNoNumber + "\",";
                strData += "\"pageNo\":" + pageNo + ",";
                strData += "\"pageSize\":" + pageSize;
                strData += "}";

                LogHelper.WriteLog("获取招标/资审公告工具流审核用户列表服务地址：" + url + strData);

                string result;
                string errorM;

                // The token is a separate argument, and the logged body holds no secret.
                if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, strData, accessToken, out result, out errorM))
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", result));

                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // The approvers come from the user key as a TUser; Total and
                        // processDefinitionKey are copied from the same reply.
                        string userListJson = JsonResultPack.GetInstance(result).GetDataKeyValue("user");

                        var userList = JsonResolveTool.Deserialize<TUser>(userListJson);
                        var approvalResultList = userList.ApproverList;
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
                        totalCount = userList.Total;

                        processDefinitionKey = JsonResultPack.GetInstance(result).GetDataKeyValue("processDefinitionKey");

                        return approvalResultList;
                    }
                    errorMessage = JsonResultPack.GetInstance(result).Msg;
                    return null;
                }

                errorMessage = errorM;
                return null;
            }
            catch (Exception ex)
            {
                // The caller's errorMessage is left in place when an exception occurs.
                LogHelper.WriteLog("获取招标/资审公告工具流审核用户列表异常，", ex);
                return null;
            }
        }
        /// <summary>
        /// Sends one authenticated request and reports only whether the service accepted it; lInfo
        /// carries the service Msg or the transport error.
        /// </summary>
        public bool RefreshAccessToken(string accessToken,out string lInfo)
        {
            // The getTime endpoint of the base tools service is the target.
            var aUrl = SettingConfig.SystemConfigManager().GetBaseToolsServiceUrl() + @"/getTime";
            // The body is empty; only the token, passed as a separate argument, is sent.
            var aJson = string.Empty;

            LogHelper.WriteLog("获取服务器时间（刷新token）接口地址:" + aUrl + aJson);

            string response;
            string errorMessage;

            // The same boolean-flag overload as GetSystemConfigValueByConfigType, with the flag
            // set to true.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(aUrl, aJson,accessToken,true, out response, out errorMessage))
            {
                LogHelper.WriteLog("获取服务器时间（刷新token）接口返回结果:" + response);
                // Success is just the RetIsOk flag; the time value in Data is not read.
                if (JsonResultPack.GetInstance(response).RetIsOk())
                {
                    // lInfo receives Msg on both the success and the service-error paths.
                    lInfo = JsonResultPack.GetInstance(response).Msg;
                    return true;
                }
                lInfo = JsonResultPack.GetInstance(response).Msg;
                return false;
            }
            else
            {
                // A transport failure puts the request error text into lInfo.
                lInfo = errorMessage;
                return false;
            }
        }
        #endregion

        #region 邀请函

        /// <summary>
        ///     查询邀请函规则信息
        /// </summary>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="invitationId">邀请函ID</param>
        /// <param name="allBulletinRuleInfo">查询到的资格预审公告规则</param>
        /// <param name="errorMessage">错误消息</param>
        /// <returns></returns>
        public Dictionary<string, string> QueryAllInvitationInfo(string accessToken, string invitationId, out QueryAllBulletinInfoVo allBulletinRuleInfo, ref string errorMessage)
        {
            // The invitation letter base URL from configuration serves rule queries, apply,
            // confirm and file-apply calls for invitations.
            var url = SettingConfig.SystemConfigManager().GetInvitationLetterServiceUrl() + @"/queryAllInvitationInfo";

            var jsonData = string.Empty;

            // Example JSON: {"invitationId":"I1"}.
            jsonData += "{";
            jsonData += "\"invitationId\":\"" + invitationId + "\"";
            jsonData += "}";

            LogHelper.WriteLog("查询邀请函规则信息服务地址：" + url + jsonData);
            // The out value starts as null, so every failure path leaves it null.
            allBulletinRuleInfo = null;

            string response;
            string lErrorMessage;
            // The token is a separate argument; only reply handling is inside the try.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, jsonData, accessToken, out response, out lErrorMessage))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("查询邀请函规则信息接口返回结果：{0}", response));

                    if (JsonResultPack.GetInstance(response).RetIsOk())
                    {
                        var jsonResult = JsonResultPack.GetInstance(response).Data;

                        // The same rule-info type as the bulletin query is used for the out value,
                        // so invitation replies must share its shape.
                        allBulletinRuleInfo = JsonResolveTool.Deserialize<QueryAllBulletinInfoVo>(jsonResult);

                        // Deserializing into QueryAllBulletinInfo keeps only the members that type
                        // declares, dropping other keys from the reply.
                        var allBulletinRuleInfoNew = JsonResolveTool.Deserialize<QueryAllBulletinInfo>(jsonResult);


                        // Serializing the typed object back produces a JSON string limited to
                        // those members, in place of the regex flattening used for bulletins.
                        var serializeString = JsonResolveTool.Serialize(allBulletinRuleInfoNew);

                        // That re-serialized JSON is read into the string dictionary, so the
                        // returned keys are the serialized member names of QueryAllBulletinInfo.
                        var resultDic = JsonResolveTool.Deserialize<Dictionary<string, string>>(serializeString);

                        errorMessage = JsonResultPack.GetInstance(response).Msg;
                        return resultDic;
                    }
                    errorMessage = JsonResultPack.GetInstance(response).Msg;
                    return null;
                }
                catch (Exception ex)
                {
                    // An exception leaves the caller's errorMessage unchanged; the out value keeps
                    // whatever was assigned before it.
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            errorMessage = lErrorMessage;
            return null;
        }

        /// <summary>
        ///     根据时间戳生成的邀请函数据获取前置参数packCodes、stageIds
        /// </summary>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="timeStamp">邀请函时间戳</param>
        /// <param name="tenderNoNumber">标段编号数字部分</param>
        /// <param name="errorMessage">错误消息</param>
        /// <returns></returns>
        public Dictionary<string, string> GetInvitationBizByTimeStamp(string accessToken, string timeStamp, string tenderNoNumber, ref string errorMessage)
        {
            // The invitation biz base URL from configuration serves the timestamp lookup.
            string aUrl = SettingConfig.SystemConfigManager().GetInvitationLetterBizServiceUrl() + @"/getInvitationBizByTimeStamp";

            var jsonData = string.Empty;

            // Example JSON: {"timeStamp":"T9","tenderNoNumber":"N1"}.
            jsonData += "{";
            jsonData += "\"timeStamp\":\"" + timeStamp + "\",";
            jsonData += "\"tenderNoNumber\":\"" + tenderNoNumber + "\"";
            jsonData += "}";

            LogHelper.WriteLog("根据邀请函时间戳获取packCodes、stageIds服务地址：" + aUrl + jsonData);

            string response;
            string lErrorMessage;
            // The token is sent separately, and the body is logged before sending.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(aUrl, jsonData, accessToken, out response, out lErrorMessage))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("根据邀请函时间戳获取packCodes、stageIds接口返回结果：{0}", response));

                    if (JsonResultPack.GetInstance(response).RetIsOk())
                    {
                        var result = JsonResultPack.GetInstance(response).Data;

                        // Data becomes a flat string dictionary of packCodes and stageIds.
                        var resultDic = JsonResolveTool.Deserialize<Dictionary<string, string>>(result);
                        errorMessage = JsonResultPack.GetInstance(response).Msg;
                        return resultDic;
                    }
                    errorMessage = JsonResultPack.GetInstance(response).Msg;
                    return null;
                }
                catch (Exception ex)
                {
                    // The exception is logged, and the caller's errorMessage is kept.
                    LogHelper.WriteLog("根据邀请函时间戳获取packCodes、stageIds异常", ex);
                    return null;
                }
            }
            errorMessage = lErrorMessage;
            return null;
        }

        /// <summary>
        ///     申请邀请函
        /// </summary>
        public bool GetApplyInvitation(string accessToken, string tenderNoNumber, string stageIds,
            out string fileRelationId, out string errorMessage)
        {
            string url = SettingConfig.SystemConfigManager().GetInvitationLetterServiceUrl() + @"/applyInvitation";

            // Form order is accessToken, tenderNoNumber, stageIds, the same as for the bulletin
            // apply call.
            var parameter = string.Empty;
            parameter += "&accessToken=" + accessToken;
            parameter += "&tenderNoNumber=" + tenderNoNumber;
            parameter += "&stageIds=" + stageIds;
            // Logged masked before sending and again after a successful exchange.
            LogHelper.WriteLog("申请邀请函提交服务地址：" + url + MaskSecrets(parameter));
            fileRelationId = string.Empty;

            string result;
            string errorM;

            // The token-less overload is used because the token is in the form string.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameter, out result, out errorM))
            {
                LogHelper.WriteLog(url + MaskSecrets(parameter));
                LogHelper.WriteLog(string.Format("申请邀请函提交接口返回结果：{0}", result));

                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    errorMessage = JsonResultPack.GetInstance(result).Msg;
                    // Data is the file relation id later sent by GetConfirmInvitationComplete.
                    fileRelationId = JsonResultPack.GetInstance(result).Data;
                    return true;
                }
                // A service-side error returns false, and fileRelationId stays empty.
                errorMessage = JsonResultPack.GetInstance(result).Msg;
                return false;
            }
            errorMessage = errorM;
            return false;
        }

        /// <summary>
        ///     邀请函提交完成后，需要确认完成操作
        /// </summary>
        /// <returns></returns>
        public bool GetConfirmInvitationComplete(string accessToken, string tenderNo, string tenderNoNumber,
            string stageType, string stageId, string mode, string useStatus, string sourceFileName,
            string fileRelationId, ProcessToolInitDto processToolInitDto, out string errorMessage)
        {
            string url = SettingConfig.SystemConfigManager().GetInvitationLetterServiceUrl() + @"/confirmInvitationComplete";

            // ConfirmInvitationCompleteDto carries a singular stageId argument, unlike the
            // bulletin confirmations that store plural stageIds in StageId.
            var confirmBulletinDto = new ConfirmInvitationCompleteDto
            {
                Mode = mode,
                SourceFileName = sourceFileName,
                StageId = stageId,
                StageType = stageType,
                TenderNo = tenderNo,
                TenderNoNumber = tenderNoNumber,
                UseStatus = useStatus,
                ProcessToolInit = processToolInitDto,
                FileRelationId = fileRelationId
            };
            // The serialized body is logged before the request and again after a successful
            // exchange.
            string strData = JsonResolveTool.Serialize(confirmBulletinDto);
            LogHelper.WriteLog("确认邀请函上传完成服务地址：" + url + strData);

            string result;
            string errorM;

            // The token travels as its own argument.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, strData, accessToken, out result, out errorM))
            {
                LogHelper.WriteLog(url + strData);
                LogHelper.WriteLog(string.Format("确认邀请函上传完成接口返回结果：{0}", result));

                // Only the RetIsOk flag and Msg are read from the reply.
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    errorMessage = JsonResultPack.GetInstance(result).Msg;
                    return true;
                }
                errorMessage = JsonResultPack.GetInstance(result).Msg;
                return false;
            }
            errorMessage = errorM;
            return false;
        }

        /// <summary>
        ///     获取邀请函源文件申请服务
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="stageIds">阶段Ids</param>
        /// <returns>路径</returns>
        public string GetInvitationFileApply(string accessToken, string stageIds, out string errorMessage)
        {
            try
            {
                // The whole method is inside the try, so any exception gives null with a fixed
                // message.
                string url = SettingConfig.SystemConfigManager().GetInvitationLetterServiceUrl() + @"/getInvitationFileApply";
                // Example: "&accessToken=t&stageIds=S1".
                var parameter = string.Format("&accessToken={0}&stageIds={1}",
                 accessToken, stageIds);

                LogHelper.WriteLog("获取邀请函源文件申请服务地址：" + url + MaskSecrets(parameter));

                string result;
                string errorM;

                // The token-less overload is used; both log lines mask the token.
                if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameter, out result, out errorM))
                {
                    LogHelper.WriteLog(url + MaskSecrets(parameter));
                    LogHelper.WriteLog(string.Format("获取邀请函源文件申请接口返回结果：{0}", result));
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // A null Data is turned into "", so success always returns a string.
                        string downLoadUrl = JsonResultPack.GetInstance(result).Data == null
                            ? ""
                            : JsonResultPack.GetInstance(result).Data;
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
                        return downLoadUrl;
                    }
                    // A service-side error returns null with the service Msg.
                    errorMessage = JsonResultPack.GetInstance(result).Msg;
                    return null;
                }
                errorMessage = errorM;
                return null;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取邀请函源文件申请异常，", ex);
                errorMessage = "获取邀请函源文件申请异常";
                return null;
            }
        }

        /// <summary>
        ///     获取邀请函工具流审核用户列表
        /// </summary>
        /// <returns>用户列表</returns>
        public List<ApproverInfo> GetToolInvitationByUserId(string accessToken, string fileQualificationType,
            string tenderNoNumber, int pageNo, int pageSize, out string totalCount, out string processDefinitionKey, ref string errorMessage)
        {
            // Outs are preset so that they are assigned on the exception path as well.
            totalCount = string.Empty;
            processDefinitionKey = string.Empty;
            try
            {
                // The path has no leading slash and is joined directly to CurrentServiceUrl.
                string url = SettingConfig.SystemConfigManager().CurrentServiceUrl + @"bidding-invitation/invitation/tenderInvitationAudit/getToolInvitationByUserId";

                string strData = string.Empty;

                // Same four-field JSON as the other approver lists, with unquoted paging numbers.
                strData += "{";
                strData += "\"fileQualificationType\":\"" + fileQualificationType + "\",";
                strData += "\"tenderNoNumber\":\"" + tenderNoNumber + "\",";
                strData += "\"pageNo\":" + pageNo + ",";
                strData += "\"pageSize\":" + pageSize;
                strData += "}";

                LogHelper.WriteLog("获取邀请函工具流审核用户列表服务地址：" + url + strData);

                string result;
                string errorM;

                // The token is passed separately, and the body is logged before sending.
                if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, strData, accessToken, out result, out errorM))
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", result));

                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // user is read as a TUser; its ApproverList is returned, and its Total
                        // fills totalCount.
                        string userListJson = JsonResultPack.GetInstance(result).GetDataKeyValue("user");

                        var userList = JsonResolveTool.Deserialize<TUser>(userListJson);
                        var approvalResultList = userList.ApproverList;
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
                        totalCount = userList.Total;

                        processDefinitionKey = JsonResultPack.GetInstance(result).GetDataKeyValue("processDefinitionKey");

                        return approvalResultList;
                    }
                    errorMessage = JsonResultPack.GetInstance(result).Msg;
                    return null;
                }
                errorMessage = errorM;
                return null;
            }
            catch (Exception ex)
            {
                // errorMessage keeps the caller's value when an exception occurs.
                LogHelper.WriteLog("获取邀请函工具流审核用户列表异常，", ex);
                return null;
            }
        }
        #endregion

        #region 变更公告

        /// <summary>
        ///     P_60011	变更公告流程-第二接口：获取变更公告工具流中招标经理审核环节需要的变量接口
        /// </summary>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="changeBulletinId">变更公告ID</param>
        /// <param name="errorMessage">错误消息</param>
        /// <returns></returns>
        public Dictionary<string, string> GetChangeBulletinInfoOfBiddingManager(string accessToken,
            string changeBulletinId, ref string errorMessage)
        {
            // The change bulletin base URL from configuration serves the variable query, apply,
            // confirm and file-apply calls for change bulletins.
            var url = SettingConfig.SystemConfigManager().GetChangeBulletinServiceUrl() + @"/getChangeBulletinInfoOfBiddingManager";

            var jsonData = string.Empty;

            // Example JSON: {"changeBulletinId":"C1"}.
            jsonData += "{";
            jsonData += "\"changeBulletinId\":\"" + changeBulletinId + "\"";
            jsonData += "}";

            LogHelper.WriteLog("查询变更公告规则信息服务地址：" + url + jsonData);

            string response;
            string lErrorMessage;
            // The token is sent as a separate argument.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, jsonData, accessToken, out response, out lErrorMessage))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("查询变更公告规则信息接口返回结果：{0}", response));

                    if (JsonResultPack.GetInstance(response).RetIsOk())
                    {
                        var jsonResult = JsonResultPack.GetInstance(response).Data;
                        // The reply is first read into the typed change bulletin object, so keys
                        // that type does not declare are dropped.
                        var allBulletinRuleInfoNew =
                            JsonResolveTool.Deserialize<ChangeBulletinInfoOfBiddingManagerVo>(jsonResult);

                        // Serializing the typed object back gives JSON limited to its members.
                        var serializeString = JsonResolveTool.Serialize(allBulletinRuleInfoNew);

                        // The returned dictionary's keys are therefore the serialized member names
                        // of ChangeBulletinInfoOfBiddingManagerVo.
                        var resultDic = JsonResolveTool.Deserialize<Dictionary<string, string>>(serializeString);

                        errorMessage = JsonResultPack.GetInstance(response).Msg;
                        return resultDic;
                    }
                    errorMessage = JsonResultPack.GetInstance(response).Msg;
                    return null;
                }
                catch (Exception ex)
                {
                    // The caller's errorMessage is kept when an exception is caught.
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            errorMessage = lErrorMessage;
            return null;
        }

        /// <summary>
        ///     根据时间戳生成的变更公告数据获取前置参数packCodes、stageIds
        /// </summary>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="timeStamp">变更公告时间戳</param>
        /// <param name="tenderNoNumber">标段编号数字部分</param>
        /// <param name="errorMessage">错误消息</param>
        /// <returns></returns>
        public Dictionary<string, string> GetChangeBulletinBizByTimeStamp(string accessToken,
            string timeStamp, string tenderNoNumber, ref string errorMessage)
        {
            // A separate change bulletin biz base URL from configuration serves the timestamp
            // lookup.
            string aUrl = SettingConfig.SystemConfigManager().GetChangeBulletinBizServiceUrl() + @"/getChangeBulletinBizByTimeStamp";

            var jsonData = string.Empty;

            // Example JSON: {"timeStamp":"T9","tenderNoNumber":"N1"}.
            jsonData += "{";
            jsonData += "\"timeStamp\":\"" + timeStamp + "\",";
            jsonData += "\"tenderNoNumber\":\"" + tenderNoNumber + "\"";
            jsonData += "}";

            LogHelper.WriteLog("根据变更公告时间戳获取packCodes、stageIds服务地址：" + aUrl + jsonData);

            string response;
            string lErrorMessage;
            // The token is passed separately from the body.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(aUrl, jsonData, accessToken, out response, out lErrorMessage))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("根据变更公告时间戳获取packCodes、stageIds接口返回结果：{0}", response));

                    if (JsonResultPack.GetInstance(response).RetIsOk())
                    {
                        var result = JsonResultPack.GetInstance(response).Data;

                        // Data becomes a flat string dictionary of the packCodes and stageIds
                        // values.
                        var resultDic = JsonResolveTool.Deserialize<Dictionary<string, string>>(result);
                        errorMessage = JsonResultPack.GetInstance(response).Msg;
                        return resultDic;
                    }
                    errorMessage = JsonResultPack.GetInstance(response).Msg;
                    return null;
                }
                catch (Exception ex)
                {
                    // The exception is logged, and errorMessage keeps the caller's value.
                    LogHelper.WriteLog("根据变更公告时间戳获取packCodes、stageIds异常", ex);
                    return null;
                }
            }
            errorMessage = lErrorMessage;
            return null;
        }

        /// <summary>
        ///     申请变更公告
        /// </summary>
        public bool GetApplyChangeBulletin(string accessToken, string changeBulletinId,
            out string fileRelationId, out string errorMessage)
        {
            string url = SettingConfig.SystemConfigManager().GetChangeBulletinServiceUrl() + @"/applyChangeBulletin";

            // Only the token and the change bulletin id are sent. Example:
            // "&accessToken=t&changeBulletinId=C1".
            var parameter = string.Empty;
            parameter += "&accessToken=" + accessToken;
            parameter += "&changeBulletinId=" + changeBulletinId;
            // The masked request is logged before sending and again after a successful exchange.
            LogHelper.WriteLog("申请变更公告提交服务地址：" + url + MaskSecrets(parameter));
            fileRelationId = string.Empty;

            string result;
            string errorM;

            // The token-less overload is used because the token is inside the form string.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameter, out result, out errorM))
            {
                LogHelper.WriteLog(url + MaskSecrets(parameter));
                LogHelper.WriteLog(string.Format("申请变更公告提交接口返回结果：{0}", result));

                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    errorMessage = JsonResultPack.GetInstance(result).Msg;
                    // Data is the file relation id that GetConfirmChangeBulletinComplete later
                    // sends back.
                    fileRelationId = JsonResultPack.GetInstance(result).Data;
                    return true;
                }
                // A service-side error returns false, and fileRelationId stays empty.
                errorMessage = JsonResultPack.GetInstance(result).Msg;
                return false;
            }
            errorMessage = errorM;
            return false;
        }
        /// <summary>
        ///     变更公告提交完成后，需要确认完成操作
        /// </summary>
        /// <returns></returns>
        public bool GetConfirmChangeBulletinComplete(string accessToken, string changeBulletinId,
            string tenderNo, string tenderNoNumber, string stageType, string stageId, string mode,
            string useStatus, string sourceFileName, string fileRelationId,
            ProcessToolInitDto processToolInitDto, out string errorMessage)
        {
            string url = SettingConfig.SystemConfigManager().GetChangeBulletinServiceUrl() + @"/confirmChangeBulletinComplete";

            // ConfirmChangeBulletinCompleteDto adds ChangeBulletinId to the usual confirm fields,
            // so the server receives both the id and the relation id.
            var confirmBulletinDto = new ConfirmChangeBulletinCompleteDto
            {
                Mode = mode,
                SourceFileName = sourceFileName,
                StageId = stageId,
                StageType = stageType,
                TenderNo = tenderNo,
                TenderNoNumber = tenderNoNumber,
                UseStatus = useStatus,
                ProcessToolInit = processToolInitDto,
                FileRelationId = fileRelationId,
                ChangeBulletinId = changeBulletinId
            };
            // The serialized body is logged before the request and again after a successful
            // exchange.
            string strData = JsonResolveTool.Serialize(confirmBulletinDto);
            LogHelper.WriteLog("确认变更公告上传完成服务地址：" + url + strData);
            string result;
            string errorM;

            // The token travels as its own argument.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, strData, accessToken, out result, out errorM))
            {
                LogHelper.WriteLog(url + strData);
                LogHelper.WriteLog(string.Format("确认变更公告上传完成接口返回结果：{0}", result));

                // Success depends only on RetIsOk; Msg is returned in both branches.
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    errorMessage = JsonResultPack.GetInstance(result).Msg;
                    return true;
                }
                errorMessage = JsonResultPack.GetInstance(result).Msg;
                return false;
            }
            errorMessage = errorM;
            return false;
        }

        /// <summary>
        ///     获取变更公告源文件申请服务
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="changeBulletinId">变更公告ID</param>
        /// <returns>路径</returns>
        public string GetChangeBulletinFileApply(string accessToken, string changeBulletinId, out string errorMessage)
        {
            // The try covers the whole method, so any exception returns null with a fixed message.
            try
            {
                string url = SettingConfig.SystemConfigManager().GetChangeBulletinServiceUrl() + @"/getChangeBulletinFileApply";
                // Example: "&accessToken=t&changeBulletinId=C1"; the file is requested by change
                // bulletin id, not by stage ids.
                var parameter = string.Format("&accessToken={0}&changeBulletinId={1}",
                accessToken, changeBulletinId);

                LogHelper.WriteLog("获取变更公告源文件申请服务地址：" + url + MaskSecrets(parameter));

                string result;
                string errorM;

                // The token-less overload is used, and both log lines mask the token.
                if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameter, out result, out errorM))
                {
                    LogHelper.WriteLog(url + MaskSecrets(parameter));
                    LogHelper.WriteLog(string.Format("获取变更公告源文件申请接口返回结果：{0}", result));
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // A null Data becomes "", so only failures produce null.
                        string downLoadUrl = JsonResultPack.GetInstance(result).Data == null
                            ? ""
                            : JsonResultPack.GetInstance(result).Data;
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
                        return downLoadUrl;
                    }
                    // A service-side error returns null with the service Msg.
                    errorMessage = JsonResultPack.GetInstance(result).Msg;
                    return null;
                }
                errorMessage = errorM;
                return null;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取变更公告源文件申请异常，", ex);
                errorMessage = "获取变更公告源文件申请异常";
                return null;
            }
        }

        /// <summary>
        ///     获取变更公告工具流审核用户列表
        /// </summary>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="fileQualificationType"></param>
        /// <param name="tenderNoNumber">标段编号的数字部分</param>
        /// <param name="pageNo">页码</param>
        /// <param name="pageSize">每页条数</param>
        /// <param name="totalCount">此次查询返回总数</param>
        /// <param name="processDefinitionKey">工具流定义Key</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns>审批结果列表，相当于那些审阅人</returns>
        public List<ApproverInfo> GetToolChangeBulletinByUserId(string accessToken, string fileQualificationType,
            string tenderNoNumber, int pageNo, int pageSize, out string totalCount, out string processDefinitionKey, ref string errorMessage)
        {
            // Both outs start empty and keep that value unless the success path replaces them.
            totalCount = string.Empty;
            processDefinitionKey = string.Empty;
            try
            {
                // The path is joined to CurrentServiceUrl without a leading slash.
                string url = SettingConfig.SystemConfigManager().CurrentServiceUrl + @"bidding-changebulletin/changebulletin/tenderChangeBulletinAudit/getToolChangeBulletinByUserId";

                string strData = string.Empty;

                // The same four-field JSON as the other approver lists, with pageNo and pageSize
                // unquoted.
                strData += "{";
                strData += "\"fileQualificationType\":\"" + fileQualificationType + "\",";
                strData += "\"tenderNoNumber\":\"" + tenderNoNumber + "\",";
                strData += "\"pageNo\":" + pageNo + ",";
                strData += "\"pageSize\":" + pageSize;
                strData += "}";

                LogHelper.WriteLog("获取变更公告工具流审核用户列表服务地址：" + url + strData);

                string result;
                string errorM;

                // The token is a separate argument; the body is logged before sending.
                if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, strData, accessToken, out result, out errorM))
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", result));

                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // The approvers come from the user key as a TUser; Total and
                        // processDefinitionKey come from the same reply.
                        string userListJson = JsonResultPack.GetInstance(result).GetDataKeyValue("user");

                        var userList = JsonResolveTool.Deserialize<TUser>(userListJson);
                        var approvalResultList = userList.ApproverList;
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
                        totalCount = userList.Total;

                        processDefinitionKey = JsonResultPack.GetInstance(result).GetDataKeyValue("processDefinitionKey");

                        return approvalResultList;
                    }

                    errorMessage = JsonResultPack.GetInstance(result).Msg;
                    return null;
                }
                errorMessage = errorM;
                return null;
            }
            catch (Exception ex)
            {
                // errorMessage is left as the caller passed it when an exception is caught.
                LogHelper.WriteLog("获取变更公告工具流审核用户列表异常，", ex);
                return null;
            }
        }
        #endregion

        #region 澄清公告

        /// <summary>
        ///     P_70011	澄清公告流程-第二接口：获取澄清公告工具流中招标经理审核环节需要的变量接口
        /// </summary>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="clarificationId">澄清公告ID</param>
        /// <param name="errorMessage">错误消息</param>
        /// <returns></returns>
        public Dictionary<string, string> GetAllClarificationInfo(string accessToken,
            string clarificationId, ref string errorMessage)
        {
            // The clarification base URL is shared by every clarification call, and each call adds
            // its own controller segment to the path.
            var url = SettingConfig.SystemConfigManager().GetClarificationServiceUrl() + @"/tenderClarification/getAllClarificationInfo";

            var jsonData = string.Empty;

            // Example JSON: {"clarificationId":"K1"}.
            jsonData += "{";
            jsonData += "\"clarificationId\":\"" + clarificationId + "\"";
            jsonData += "}";

            LogHelper.WriteLog("查询澄清规则信息服务地址：" + url + jsonData);

            string response;
            string lErrorMessage;
            // The token is sent separately; only reply handling is inside the try.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, jsonData, accessToken, out response, out lErrorMessage))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("查询澄清规则信息接口返回结果：{0}", response));

                    if (JsonResultPack.GetInstance(response).RetIsOk())
                    {
                        // Data may contain arrays, which the pattern below replaces before the
                        // dictionary is read.
                        var jsonResult = JsonResultPack.GetInstance(response).Data;

                        // This is the same bracket-balancing pattern used for bulletin rule info:
                        // each outermost array becomes a single "" value.
                        var regex = new System.Text.RegularExpressions.Regex(@"\[(?>[^\[\]]+|\[(?<d>)|\](?<-d>))*(?(d)(?!))\]",
                            System.Text.RegularExpressions.RegexOptions.Singleline);

                        jsonResult = regex.Replace(jsonResult, @"""""");

                        // After flattening, every former array key maps to an empty string in the
                        // returned dictionary; other values keep their text.
                        var resultDic = JsonResolveTool.Deserialize<Dictionary<string, string>>(jsonResult);

                        errorMessage = JsonResultPack.GetInstance(response).Msg;
                        return resultDic;
                    }
                    errorMessage = JsonResultPack.GetInstance(response).Msg;
                    return null;
                }
                catch (Exception ex)
                {
                    // The caller's errorMessage stays in place when an exception occurs.
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            errorMessage = lErrorMessage;
            return null;
        }

        /// <summary>
        ///     根据时间戳生成的澄清公告数据获取前置参数packCodes、stageIds
        /// </summary>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="timeStamp">澄清公告时间戳</param>
        /// <param name="tenderNoNumber">标段编号数字部分</param>
        /// <param name="errorMessage">错误消息</param>
        /// <returns></returns>
        public Dictionary<string, string> GetClarificationBizByTimeStamp(string accessToken,
            string timeStamp, string tenderNoNumber, ref string errorMessage)
        {
            // The timestamp lookup uses the same clarification base URL as the other calls, under
            // a different controller segment.
            string aUrl = SettingConfig.SystemConfigManager().GetClarificationServiceUrl() + @"/tenderClarificationBiz/getClarificationBizByTimeStamp";

            var jsonData = string.Empty;

            // Example JSON: {"timeStamp":"T9","tenderNoNumber":"N1"}.
            jsonData += "{";
            jsonData += "\"timeStamp\":\"" + timeStamp + "\",";
            jsonData += "\"tenderNoNumber\":\"" + tenderNoNumber + "\"";
            jsonData += "}";

            LogHelper.WriteLog("根据澄清时间戳获取packCodes、stageIds服务地址：" + aUrl + jsonData);

            string response;
            string lErrorMessage;
            // The token is passed separately from the body.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(aUrl, jsonData, accessToken, out response, out lErrorMessage))
            {
                try
                {
                    LogHelper.WriteLog(string.Format("根据澄清时间戳获取packCodes、stageIds接口返回结果：{0}", response));

                    if (JsonResultPack.GetInstance(response).RetIsOk())
                    {
                        var result = JsonResultPack.GetInstance(response).Data;

                        // Data becomes a flat string dictionary of the packCodes and stageIds
                        // values.
                        var resultDic = JsonResolveTool.Deserialize<Dictionary<string, string>>(result);
                        errorMessage = JsonResultPack.GetInstance(response).Msg;
                        return resultDic;
                    }
                    errorMessage = JsonResultPack.GetInstance(response).Msg;
                    return null;
                }
                catch (Exception ex)
                {
                    // The exception is logged, and errorMessage keeps the caller's value.
                    LogHelper.WriteLog("根据澄清时间戳获取packCodes、stageIds异常", ex);
                    return null;
                }
            }
            errorMessage = lErrorMessage;
            return null;
        }

        /// <summary>
        ///     申请澄清
        /// </summary>
        public bool GetApplyAddendumClarification(string accessToken, string clarificationId,
            out string fileRelationId, out string errorMessage)
        {
            string url = SettingConfig.SystemConfigManager().GetClarificationServiceUrl() + @"/tenderClarification/applyAddendumClarification";

            // Only the token and the clarification id are sent. Example:
            // "&accessToken=t&clarificationId=K1".
            var parameter = string.Empty;
            parameter += "&accessToken=" + accessToken;
            parameter += "&clarificationId=" + clarificationId;
            // The masked request is logged before sending and again after a successful exchange.
            LogHelper.WriteLog("申请澄清提交服务地址：" + url + MaskSecrets(parameter));
            fileRelationId = string.Empty;

            string result;
            string errorM;

            // The token-less overload is used because the token is in the form string.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameter, out result, out errorM))
            {
                LogHelper.WriteLog(url + MaskSecrets(parameter));
                LogHelper.WriteLog(string.Format("申请澄清提交接口返回结果：{0}", result));

                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    errorMessage = JsonResultPack.GetInstance(result).Msg;
                    // Data is the file relation id that GetConfirmAddendumClarificationComplete
                    // later sends back.
                    fileRelationId = JsonResultPack.GetInstance(result).Data;
                    return true;
                }
                // A service-side error returns false, and fileRelationId stays empty.
                errorMessage = JsonResultPack.GetInstance(result).Msg;
                return false;
            }
            errorMessage = errorM;
            return false;
        }

        /// <summary>
        ///     澄清提交完成后，需要确认完成操作
        /// </summary>
        /// <returns></returns>
        public bool GetConfirmAddendumClarificationComplete(string accessToken, string clarificationId, string tenderNo,
            string tenderNoNumber, string stageType, string stageId, string mode, string useStatus, string sourceFileName,
            string fileRelationId, ProcessToolInitDto processToolInitDto, out string errorMessage)
        {
            string url = SettingConfig.SystemConfigManager().GetClarificationServiceUrl() + @"/tenderClarification/confirmAddendumClarificationComplete";

            // ConfirmAddendumClarificationCompleteDto adds ClarificationId to the usual confirm
            // fields.
            var confirmBulletinDto = new ConfirmAddendumClarificationCompleteDto
            {
                Mode = mode,
                SourceFileName = sourceFileName,
                StageId = stageId,
                StageType = stageType,
                TenderNo = tenderNo,
                TenderNoNumber = tenderNoNumber,
                UseStatus = useStatus,
                ProcessToolInit = processToolInitDto,
                FileRelationId = fileRelationId,
                ClarificationId = clarificationId
            };
            // The body is logged before the request and again after a successful exchange.
            string strData = JsonResolveTool.Serialize(confirmBulletinDto);
            LogHelper.WriteLog("确认澄清上传完成服务地址：" + url + strData);

            string result;
            string errorM;

            // The token travels as its own argument.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, strData, accessToken, out result, out errorM))
            {
                LogHelper.WriteLog(url + strData);
                LogHelper.WriteLog(string.Format("确认澄清上传完成接口返回结果：{0}", result));

                // Only RetIsOk and Msg are read from the reply.
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    errorMessage = JsonResultPack.GetInstance(result).Msg;
                    return true;
                }
                errorMessage = JsonResultPack.GetInstance(result).Msg;
                return false;
            }
            errorMessage = errorM;
            return false;
        }

        /// <summary>
        ///     获取澄清源文件申请服务
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="clarificationId">澄清ID</param>
        /// <returns>路径</returns>
        public string GetClarificationFileApply(string accessToken, string clarificationId, out string errorMessage)
        {
            // The whole method is inside the try, so any exception returns null with a fixed
            // message.
            try
            {
                string url = SettingConfig.SystemConfigManager().GetClarificationServiceUrl() + @"/tenderClarification/getClarificationFileApply";
                // Example: "&accessToken=t&clarificationId=K1".
                var parameter = string.Format("&accessToken={0}&clarificationId={1}",
                accessToken, clarificationId);

                LogHelper.WriteLog("获取澄清源文件申请服务地址：" + url + MaskSecrets(parameter));

                string result;
                string errorM;

                // The token-less overload is used, and both log lines mask the token.
                if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameter, out result, out errorM))
                {
                    LogHelper.WriteLog(url + MaskSecrets(parameter));
                    LogHelper.WriteLog(string.Format("获取澄清源文件申请接口返回结果：{0}", result));
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // A null Data is turned into "", so success always returns a string.
                        string downLoadUrl = JsonResultPack.GetInstance(result).Data == null
                            ? ""
                            : JsonResultPack.GetInstance(result).Data;
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
                        return downLoadUrl;
                    }
                    // A service-side error returns null with the service Msg.
                    errorMessage = JsonResultPack.GetInstance(result).Msg;
                    return null;
                }
                errorMessage = errorM;
                return null;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取澄清源文件申请异常，", ex);
                errorMessage = "获取澄清源文件申请异常";
                return null;
            }
        }

        /// <summary>
        ///     获取澄清工具流审核用户列表
        /// </summary>
        /// <returns>用户列表</returns>
        public List<ApproverInfo> GetToolClarificationByUserId(string accessToken, string fileQualificationType,
            string tenderNoNumber, int pageNo, int pageSize, out string totalCount, out string processDefinitionKey, ref string errorMessage)
        {
            // Outs are preset so that they are assigned on every path.
            totalCount = string.Empty;
            processDefinitionKey = string.Empty;
            try
            {
                // The path is joined to CurrentServiceUrl without a leading slash.
                string url = SettingConfig.SystemConfigManager().CurrentServiceUrl + @"bidding-clarification/clarification/tenderClarificationAudit/getToolClarificationByUserId";

                string strData = string.Empty;

                // The same four-field JSON as the other approver lists, with numeric paging values
                // unquoted.
                strData += "{";
                strData += "\"fileQualificationType\":\"" + fileQualificationType + "\",";
                strData += "\"tenderNoNumber\":\"" + tenderNoNumber + "\",";
                strData += "\"pageNo\":" + pageNo + ",";
                strData += "\"pageSize\":" + pageSize;
                strData += "}";

                LogHelper.WriteLog("获取澄清工具流审核用户列表服务地址：" + url + strData);

                string result;
                string errorM;

                // The token is a separate argument; the body is logged before sending.
                if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, strData, accessToken, out result, out errorM))
                {
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", result));

                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // user is read as a TUser; its ApproverList is returned, and its Total
                        // fills totalCount.
                        string userListJson = JsonResultPack.GetInstance(result).GetDataKeyValue("user");

                        var userList = JsonResolveTool.Deserialize<TUser>(userListJson);
                        var approvalResultList = userList.ApproverList;
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
                        totalCount = userList.Total;

                        processDefinitionKey = JsonResultPack.GetInstance(result).GetDataKeyValue("processDefinitionKey");

                        return approvalResultList;
                    }
                    errorMessage = JsonResultPack.GetInstance(result).Msg;
                    return null;
                }
                errorMessage = errorM;
                return null;
            }
            catch (Exception ex)
            {
                // errorMessage keeps the caller's value when an exception occurs.
                LogHelper.WriteLog("获取澄清工具流审核用户列表异常，", ex);
                return null;
            }
        }

        #endregion

        #region 合同
        /// <summary>
        ///     申请合同
        /// </summary>
        public bool GetApplyContractFile(string accessToken, string tenderNoNumber, string stageIds,
            out string fileRelationId, out string errorMessage)
        {
            // The contract file base URL from configuration serves the apply and confirm calls for
            // contracts.
            string url = SettingConfig.SystemConfigManager().GetContractFileUrl() + @"/tenderContract/applyContract";

            // Form order is accessToken, tenderNoNumber, stageIds. Example:
            // "&accessToken=t&tenderNoNumber=N1&stageIds=S1".
            var parameter = string.Empty;
            parameter += "&accessToken=" + accessToken;
            parameter += "&tenderNoNumber=" + tenderNoNumber;
            parameter += "&stageIds=" + stageIds;
            // Logged masked before sending and again after a successful exchange.
            LogHelper.WriteLog("申请合同提交服务地址：" + url + MaskSecrets(parameter));
            fileRelationId = string.Empty;

            string result;
            string errorM;
            // The token-less overload is used because the token is inside the form string.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parameter, out result, out errorM))
            {
                LogHelper.WriteLog(url + MaskSecrets(parameter));
                LogHelper.WriteLog(string.Format("申请澄清提交接口返回结果：{0}", result));

                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    errorMessage = JsonResultPack.GetInstance(result).Msg;
                    // Data is the file relation id that GetConfirmContractComplete later sends
                    // back.
                    fileRelationId = JsonResultPack.GetInstance(result).Data;
                    return true;
                }
                // A service-side error returns false, and fileRelationId stays empty.
                errorMessage = JsonResultPack.GetInstance(result).Msg;
                return false;
            }
            errorMessage = errorM;
            return false;
        }
        /// <summary>
        ///     合同提交完成后，需要确认完成操作
        /// </summary>
        /// <returns></returns>
        public bool GetConfirmContractComplete(string accessToken, string relationID,string tenderNo,
            string tenderNoNumber, string stageType, string stageIds, string mode, string useStatus, string sourceFileName,
            string fileRelationId, out string errorMessage)
        {
            string url = SettingConfig.SystemConfigManager().GetContractFileUrl() + @"/tenderContract/confirmContractComplete";

            // ConfirmContractCompleteDto stores relationID as BizId; this confirm call takes no
            // ProcessToolInitDto, unlike the bulletin and notice confirmations.
            var confirmBulletinDto = new ConfirmContractCompleteDto
            {
                Mode = mode,
                SourceFileName = sourceFileName,
                StageId = stageIds,
                StageType = stageType,
                TenderNo = tenderNo,
                TenderNoNumber = tenderNoNumber,
                UseStatus = useStatus,
                FileRelationId = fileRelationId,
                BizId = relationID
            };
            // The serialized body is logged before the request and again after a successful
            // exchange.
            string strData = JsonResolveTool.Serialize(confirmBulletinDto);
            LogHelper.WriteLog("确认合同上传完成服务地址：" + url + strData);
            string result;
            string errorM;

            // The token travels as its own argument.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, strData, accessToken, out result, out errorM))
            {
                LogHelper.WriteLog(url + strData);
                LogHelper.WriteLog(string.Format("确认合同上传完成接口返回结果：{0}", result));

                // Only RetIsOk and Msg are read from the reply.
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    errorMessage = JsonResultPack.GetInstance(result).Msg;
                    return true;
                }
                errorMessage = JsonResultPack.GetInstance(result).Msg;
                return false;
            }
            errorMessage = errorM;
            return false;
        }
        #endregion

        #region 公用接口
 
        /// <summary>
        /// 查询公告素材列表
        /// </summary>
        /// <param name="accessToken">访问令牌</param>
        /// <param name="professionalCode">归属专业编码</param>
        /// <param name="templateType">模板类型</param>
        /// <param name="pageNo">页码</param>
        /// <param name="pageSize">每页条数</param>
        /// <param name="totalCount">总数量</param>
        /// <param name="errorMessage">错误消息</param>
        /// <returns></returns>
        public List<GetTemplateLibraryListVo> GetTemplateLibraryList(string accessToken, string professionalCode,
            string templateType, int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            // totalCount starts empty, so it is assigned even when an exception is caught.
            totalCount = string.Empty;
            // The outer try catches failures in configuration lookup and request serialization;
            // the inner try covers reply handling.
            try
            {
                // The template file base URL from configuration is the target.
                string url = SettingConfig.SystemConfigManager().GetTempalteFileServiceUrl()
                    + @"/getTemplateLibraryList";
                // UseStatus and AuditState are fixed to "01" on every call, so callers cannot
                // choose those filters; only the paging, professional code and template type vary.
                var dto = new GetTemplateLibraryListDto
                {
                    PageNo = pageNo,
                    PageSize = pageSize,
                    ProfessionalCode = professionalCode,
                    TemplateType = templateType,
                    UseStatus = "01",
                    AuditState = "01"
                };

                // The DTO is serialized to JSON and logged before sending; the token is not part
                // of it.
                var strData = JsonResolveTool.Serialize(dto);
                LogHelper.WriteLog("查询公告素材列表：" + url + strData);

                string result;
                string errorMsg;
                // The token is a separate argument of this overload.
                if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, strData, accessToken, out result, out errorMsg))
                {
                    try
                    {
                        LogHelper.WriteLog(string.Format("接口返回结果：{0}", result));
                        if (JsonResultPack.GetInstance(result).RetIsOk())
                        {
                            // total and records are separate keys inside Data; total is copied as
                            // a string with no numeric parsing.
                            totalCount = JsonResultPack.GetInstance(result).GetDataKeyValue("total");
                            // records holds the JSON array of template entries for the requested
                            // page.
                            string resultInfo = JsonResultPack.GetInstance(result).GetDataKeyValue("records");

                            // Each record becomes a GetTemplateLibraryListVo, and the list is
                            // returned as deserialized.
                            List<GetTemplateLibraryListVo> resultInfoInfo =
                                JsonResolveTool.Deserialize<List<GetTemplateLibraryListVo>>(resultInfo);
                            errorMessage = JsonResultPack.GetInstance(result).Msg;
                            return resultInfoInfo;
                        }
                        // A service-side error sets and logs the service Msg, then returns null.
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
                        LogHelper.WriteLog(errorMessage);
                        return null;
                    }
                    catch (Exception ex)
                    {
                        // An exception while handling the reply leaves the caller's errorMessage
                        // unchanged.
                        LogHelper.WriteLog("异常", ex);
                        return null;
                    }
                }
                // A transport failure is logged here, unlike most other methods, before the error
                // text is handed back.
                LogHelper.WriteLog(string.Format("通过Http发送请求失败【{0}】", errorMsg));
                errorMessage = errorMsg;
                return null;
            }
            catch (Exception ex)
            {
                // An outer exception also leaves errorMessage unchanged and totalCount empty.
                LogHelper.WriteLog("查询公告素材列表异常，", ex);
                return null;
            }
        }
      
        /// <summary>
        /// 根据阶段分包编号当前登录用户，获取物资明细列表
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="packNos">使用逗号分隔的package</param>
        /// <param name="stageIds"></param>
        /// <param name="tenderNumber"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<PackDetailInfo> GetMattersByPackIds(string accessToken, string packNos, string stageIds, string tenderNumber,
            ref string errorMessage)
        {
            // The path is joined to CurrentServiceUrl without a leading slash, so that base must
            // end with a slash.
            var url = SettingConfig.SystemConfigManager().CurrentServiceUrl + @"bidding-biddingProject/biddingProjectSubjectMatter/getMattersByPackIds";
            string result;
            string errorM;
            // Only packNos, StageIds and TenderNumber are set; BizId and GeneralFileType stay at
            // their defaults, unlike GetMattersByContractIds.
            var tmpObj = new GetSubjectMatterByPackIdsDto { packNos = packNos, StageIds = stageIds, TenderNumber = tenderNumber };
            LogHelper.WriteLog("开始请求接口：getMattersByPackIds，根据分包信息获取项目物资明细列表");
            // The body is JSON from the DTO and is logged twice before the request.
            string postdata = JsonResolveTool.Serialize(tmpObj);
            LogHelper.WriteLog(url + postdata);
            LogHelper.WriteLog("招标（资审）文件提交完成后确认服务地址：" + url + postdata);

            // The token is sent separately from the body; the result text is not logged in this
            // method.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postdata, accessToken, out result, out errorM))
            {
                try
                {
                    // On success no Msg is copied, so errorMessage keeps the caller's value.
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // The empty list created here is replaced by the deserialized result, so a
                        // null from deserialization is returned as null.
                        List<PackDetailInfo> pDetailInfo = new List<PackDetailInfo>();
                        string subjectMatterListString = JsonResultPack.GetInstance(result).Data;

                        // Data itself is the JSON array of detail items.
                        pDetailInfo = JsonResolveTool.Deserialize<List<PackDetailInfo>>(subjectMatterListString);
                        return pDetailInfo;
                    }
                    // A service-side error is only logged with the service Msg; errorMessage is
                    // not changed, so the caller sees null with its own text.
                    LogHelper.WriteLog("获取接口（getMattersByPackIds）失败，根据阶段获取项目物资明细列表：" + JsonResultPack.GetInstance(result).Msg);
                    return null;
                }
                catch (Exception ex)
                {
                    // An exception is logged, and null is returned with errorMessage unchanged.
                    LogHelper.WriteLog("获取材料失败（getMattersByPackIds）：", ex);
                    return null;
                }
            }
            // Only a transport failure writes errorMessage in this method.
            errorMessage = errorM;
            return null;
        }
        /// <summary>
        /// 根据阶段分包编号当前登录用户，获取物资明细列表
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="packNos">使用逗号分隔的package</param>
        /// <param name="stageIds"></param>
        /// <param name="tenderNumber"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public List<PackDetailInfo> GetMattersByContractIds(string accessToken, string packNos, string stageIds, string tenderNumber,string relationId,string generalFileType,
            ref string errorMessage)
        {
            // The contract calibration path is joined to CurrentServiceUrl without a leading
            // slash.
            var url = SettingConfig.SystemConfigManager().CurrentServiceUrl + @"bidding-calibration/contract/tenderContract/getMattersByContractIds";
            string result;
            string errorM;
            // Unlike GetMattersByPackIds, BizId and GeneralFileType are filled from relationId and
            // generalFileType.
            var tmpObj = new GetSubjectMatterByPackIdsDto { packNos = packNos, StageIds = stageIds, TenderNumber = tenderNumber ,BizId=relationId,GeneralFileType=generalFileType };
            LogHelper.WriteLog("开始请求接口：getMattersByPackIds，根据分包信息获取项目物资明细列表");
            // The body is JSON from the DTO and is logged twice before sending.
            string postdata = JsonResolveTool.Serialize(tmpObj);
            LogHelper.WriteLog(url + postdata);
            LogHelper.WriteLog("招标（资审）文件提交完成后确认服务地址：" + url + postdata);

            // The token travels separately; the reply text is not logged.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postdata, accessToken, out result, out errorM))
            {
                try
                {
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        List<PackDetailInfo> pDetailInfo = new List<PackDetailInfo>();
                        string subjectMatterListString = JsonResultPack.GetInstance(result).Data;

                        // Data itself is the JSON array of detail items, and a null result from
                        // deserialization is returned as null.
                        pDetailInfo = JsonResolveTool.Deserialize<List<PackDetailInfo>>(subjectMatterListString);
                        return pDetailInfo;
                    }
                    // A service-side error logs the service Msg but leaves errorMessage as the
                    // caller passed it.
                    LogHelper.WriteLog("获取接口（getMattersByPackIds）失败，根据阶段获取项目物资明细列表：" + JsonResultPack.GetInstance(result).Msg);
                    return null;
                }
                catch (Exception ex)
                {
                    // Exceptions are logged, and null is returned with errorMessage unchanged.
                    LogHelper.WriteLog("获取材料失败（getMattersByPackIds）：", ex);
                    return null;
                }
            }

            // Only a transport failure overwrites errorMessage.
            errorMessage = errorM;
            return null;
        }

        /// <summary>
        /// 开标结果相关附件  开始下载
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="stageId"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public BidOpeningDetailInfo GetBidOpeningInfo(string accessToken, string stageId
            , ref string errorMessage)
        {           
            // The tender opening result base URL from configuration is the target.
            string url = SettingConfig.SystemConfigManager().GetTenderOpeningResultServiceUrl() + @"/getBidOpeningInfo";
            var strData = "";
            // Example JSON: {"stageId":"S1"}.
            strData += "{";
            strData += "\"stageId\":\"" + stageId + "\"";
            strData += "}";
            // The address and body are logged before sending; the token is not in the body.
            LogHelper.WriteLog(url + strData);
            string result;
            string errorM;
            // The token is a separate argument; only reply handling is inside the try.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, strData, accessToken, out result,
                out errorM))
            {
                try
                {
                 
                    LogHelper.WriteLog(string.Format("接口返回结果：{0}", result));
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        string resultInfo = JsonResultPack.GetInstance(result).Data;
                        // Data is read as a single BidOpeningDetailInfo object, not a list.
                        BidOpeningDetailInfo resultInfoInfo = JsonResolveTool.Deserialize<BidOpeningDetailInfo>(resultInfo);
                        errorMessage = JsonResultPack.GetInstance(result).Msg;
                        return resultInfoInfo;
                    }
                    // A service-side error sets and logs the service Msg, then returns null.
                    errorMessage = JsonResultPack.GetInstance(result).Msg;
                    LogHelper.WriteLog(errorMessage);
                    return null;
                }
                catch (Exception ex)
                {
                    // The exception is logged, and the caller's errorMessage is kept.
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            // A transport failure hands back the request error text with a null result.
            errorMessage = errorM;
            return null;           
                     
        }

        #endregion
    }
}
