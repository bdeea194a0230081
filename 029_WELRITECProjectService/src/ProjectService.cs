/*
 * Wraps each remote project-service operation in a method that builds an ampersand-led parameter
 * string with string.Format and sends it with RequestString to a base URL from SettingConfig, with
 * the operation name appended after '?'. The JSON reply is then read through JsonResultPack. Each
 * method returns by the same scheme. A transport failure gives null or false, with the transport
 * error in the ref message. A reply whose RetIsOk is false gives null, "1", string.Empty or false,
 * with the platform's Msg. A good reply yields either an object deserialized from one data key or
 * a status. The later methods share this path through the private Request and DataOf helpers
 * instead of repeating it inline. No state is kept between calls, and HideSecrets masks password
 * and accessToken before request parameters are written to the log.
 */
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.ProjectService.Model;
using WELRITEC.Res;
using Comm.Library;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using WELRITEC.JsonHelper;
using Newtonsoft.Json;
using WELRITEC.HttpWebRequestUtils;

namespace WELRITEC.ProjectService
{
    /// <summary>
    /// Has no fields, so the public methods are independent and can be called in any order. The
    /// credentials userName, accessToken and password are passed again on every call and sent with
    /// every request.
    /// </summary>
    public class ProjectService : IProjectService
    {
        /// <summary>
        /// Replaces the value of each password= and accessToken= pair, up to the next &amp;, with
        /// *** so a parameter string can be logged. For example
        /// "&amp;userName=u&amp;accessToken=t1&amp;password=p" becomes
        /// "&amp;userName=u&amp;accessToken=***&amp;password=***". The match is case-sensitive, and
        /// it is applied to para only, never to the reply text.
        /// </summary>
        private static string HideSecrets(string para)
        {
            return Regex.Replace(para, "(password|accessToken)=[^&]*", "$1=***");
        }

        /// <summary>
        /// URL-escapes one value with Uri.EscapeDataString so characters such as &amp;, = and space
        /// cannot split or extend the query. For example "a&amp;b c" becomes "a%26b%20c". A null
        /// value stays null, and string.Format then writes it as an empty value after the key.
        /// </summary>
        private static string Enc(string value)
        {
            return value == null ? null : Uri.EscapeDataString(value);
        }

        /// <summary>
        /// Fetches the packs of the given stages and returns the list found under the data key
        /// packInfoList; on a good reply errorMessage also receives the platform Msg. Null comes
        /// back in three cases: a transport failure (errorMessage holds the transport error), a
        /// not-ok reply (errorMessage holds Msg, which is also logged), or an exception while
        /// reading the reply (errorMessage keeps the value the caller passed in).
        /// </summary>
        public List<PackInfo> GetPackListByStageID(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, string packCode, string stageId, string accessType, ref string errorMessage)
        {
            string url = SettingConfig.SystemConfigManager().GetProjectServiceUrl() + "?getPackListByStageIds";
            // The placeholders follow the argument positions, not the query order. {4} is
            // tenderNoNumber and sits last, while packCodes and stageIds take {5} and {6}. So any
            // edit must match the indexes against the string.Format call, not against the order of
            // keys. All values are inserted unescaped.
            const string paras = "&userName={0}&accessToken={1}&password={2}&tenderNo={3}&packCodes={5}&stageIds={6}&accessType={7}&tenderNoNumber={4}";
            string para = string.Format(paras, userName, accessToken, password, tenderNo, tenderNoNumber, packCode, stageId, accessType);
            string rs, errorMsg;
            List<PackInfo> packInfo;
            // The reply text rs is parsed only when RequestString reports success; a false result
            // skips parsing and hands back errorMsg.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, para, out rs, out errorMsg))
            {
                try
                {
                    // Anything thrown while reading or deserializing the reply is caught below and
                    // turned into a null return. This method does not log the request itself.
                    if (JsonResultPack.GetInstance(rs).RetIsOk())
                    {
                        // The packInfoList entry of the reply's data is taken as text and
                        // deserialized on its own, so the shape of the result is governed by
                        // PackInfo.
                        string packInfoList = JsonResultPack.GetInstance(rs).GetDataKeyValue("packInfoList");
                        packInfo = JsonResolveTool.Deserialize<List<PackInfo>>(packInfoList);
                        errorMessage = JsonResultPack.GetInstance(rs).Msg;
                        return packInfo;
                    }
                    else
                    {
                        errorMessage = JsonResultPack.GetInstance(rs).Msg;
                        LogHelper.WriteLog(errorMessage);
                        return null;
                    }
                }
                catch (Exception e)
                {
                    // errorMessage is not assigned in this branch, so the caller cannot tell a
                    // parse failure from its own earlier message except through the log.
                    LogHelper.WriteLog("异常", e);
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
        /// Returns one page of the user's projects, filtered by date range and keyword, from the
        /// data key tenderProjectList. startNumber and pageSize are passed through as text. On a
        /// good reply lInfo is left untouched; only the failure branches write it.
        /// </summary>
        public List<TenderProject> GetMyProjectList(string username, string accessToken, string password, string fromDate, string toDate, string keyword, string startNumber, string pageSize, ref string lInfo)
        {
            string url = SettingConfig.SystemConfigManager().GetProjectServiceUrl() + "?getMyProjectList";
            const string paras = "&userName={0}&accessToken={1}&password={2}&fromDate={3}&toDate={4}&keyword={5}&startNumber={6}&pageSize={7}";
            // Only keyword goes through Enc, since it is free text: "a&b" is sent as "a%26b"
            // instead of cutting the query at the &. The other values go in verbatim, so they must
            // not contain & or =.
            string para = string.Format(paras, username, accessToken, password, fromDate, toDate, Enc(keyword), startNumber, pageSize);
            string rs;
            string errorMsg;
            List<TenderProject> tenderProjectList;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, para, out rs, out errorMsg))
            {
                // Both log lines run only after the transport succeeded, so a failed send leaves
                // no request trace here. The reply rs is logged as received, since HideSecrets
                // works on para alone.
                LogHelper.WriteLog("获取项目列表请求参数：getMyProjectList：" + url + HideSecrets(para));
                LogHelper.WriteLog("获取项目列表返回数据：getMyProjectList：" + rs);
                try
                {
                    // JsonResultPack.GetInstance is called again for each field that is read;
                    // every call receives the same rs.
                    if (JsonResultPack.GetInstance(rs).RetIsOk())
                    {
                        string TenderProjectList = JsonResultPack.GetInstance(rs).GetDataKeyValue("tenderProjectList");
                        tenderProjectList = JsonResolveTool.Deserialize<List<TenderProject>>(TenderProjectList);
                        return tenderProjectList;
                    }
                    else
                    {
                        // Not-ok reply: the platform's Msg becomes lInfo and is logged before null
                        // is returned.
                        lInfo = JsonResultPack.GetInstance(rs).Msg;
                        LogHelper.WriteLog(lInfo);
                        return null;
                    }
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("异常", e);
                    return null;
                }
            }
            else
            {
                lInfo = errorMsg;
                return null;
            }
        }

        /// <summary>
        /// Loads one project with its packs for a stage type from the data key tenderProjectInfo.
        /// On a good reply lInfo also receives the platform Msg.
        /// </summary>
        public TenderProjectPacks GetProjectInfoByCode(string tenderNo, string tenderNoNumber, string stageType, string userName, string accessToken, string password, ref string lInfo)
        {
            string url = SettingConfig.SystemConfigManager().GetProjectServiceUrl() + "?getProjectInfoByCode";
            // {2} (stageType) comes second and {1} (tenderNoNumber) comes last, matching argument
            // positions rather than query order. For example tenderNo "T1" and tenderNoNumber "2"
            // produce "&tenderNo=T1&stageType=…&tenderNoNumber=2".
            const string paras = "&tenderNo={0}&stageType={2}&userName={3}&accessToken={4}&password={5}&tenderNoNumber={1}";
            string para = string.Format(paras, tenderNo, tenderNoNumber, stageType, userName, accessToken, password);
            string rs;
            string errorMsg;
            TenderProjectPacks tenderProjectInfo;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, para, out rs, out errorMsg))
            {
                // The parameter string is logged with password and accessToken masked, next to the
                // full reply. Both lines run only when the transport succeeded.
                LogHelper.WriteLog("获取项目详情请求参数：getProjectInfoByCode：" + url + HideSecrets(para));
                LogHelper.WriteLog("获取项目详情返回数据：getProjectInfoByCode：" + rs);
                try
                {
                    if (JsonResultPack.GetInstance(rs).RetIsOk())
                    {
                        string TenderProjectInfo = JsonResultPack.GetInstance(rs).GetDataKeyValue("tenderProjectInfo");
                        tenderProjectInfo = JsonResolveTool.Deserialize<TenderProjectPacks>(TenderProjectInfo);
                        // Unlike GetMyProjectList, this method writes Msg into lInfo on success
                        // too, so a non-empty lInfo does not by itself signal failure.
                        lInfo = JsonResultPack.GetInstance(rs).Msg;
                        return tenderProjectInfo;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(rs).Msg;
                        LogHelper.WriteLog(lInfo);
                        return null;
                    }
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("异常", e);
                    return null;
                }
            }
            else
            {
                lInfo = errorMsg;
                return null;
            }
        }

        /// <summary>
        /// Lists the supplier's bid-opening projects between startTime and endTime from the data
        /// key bidOpeningTenderInfoList. The time values are sent unescaped, and on success lInfo
        /// is left unchanged.
        /// </summary>
        public List<BidOpeningTenderInfo> GetSupplierBidOpeningProjectList(string username, string accessToken, string password, string startTime, string endTime, ref string lInfo)
        {

            string url = SettingConfig.SystemConfigManager().GetProjectServiceUrl() + "?getSupplierBidOpeningProjectList";
            const string paras = "&userName={0}&accessToken={1}&password={2}&startTime={3}&endTime={4}";
            string para = string.Format(paras, username, accessToken, password, startTime, endTime);
            string rs, errorMsg;
            List<BidOpeningTenderInfo> BidOpenTenderInfo;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, para, out rs, out errorMsg))
            {
                try
                {
                    if (JsonResultPack.GetInstance(rs).RetIsOk())
                    {
                        BidOpenTenderInfo = new List<BidOpeningTenderInfo>();
                        string tbidOpeningTenderInfoList = JsonResultPack.GetInstance(rs).GetDataKeyValue("bidOpeningTenderInfoList");
                        BidOpenTenderInfo = JsonResolveTool.Deserialize<List<BidOpeningTenderInfo>>(tbidOpeningTenderInfoList);
                        return BidOpenTenderInfo;
                    }
                    {
                        // This block is reached only when RetIsOk is false, because the ok branch
                        // above always returns. It records Msg in lInfo and logs it under the
                        // method name.
                        lInfo = JsonResultPack.GetInstance(rs).Msg;
                        LogHelper.WriteLog("获取开标项目列表（getSupplierBidOpeningProjectList）：" + lInfo);
                        return null;
                    }
                }
                catch (Exception e)
                {
                    // The exception is logged under the method name rather than the generic label,
                    // and lInfo is not touched.
                    LogHelper.WriteLog("获取开标项目列表（getSupplierBidOpeningProjectList）：", e);
                    return null;
                }
            }
            else
            {
                lInfo = errorMsg;
                return null;
            }
        }

        /// <summary>
        /// Returns the subject items of a whole tender, with no pack or stage filter, from the data
        /// key bidSubjectInfoList. The seven-parameter overload further down calls the same
        /// operation with packCodes and stageIds added, through Request and DataOf.
        /// </summary>
        public List<SubjectInfosWithPackCode> GetBidSubjectInfoList(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, ref string lInfo)
        {
            string url = SettingConfig.SystemConfigManager().GetProjectServiceUrl() + "?getBidSubjectInfoList";
            const string paras = "&userName={0}&accessToken={1}&password={2}&tenderNo={3}&tenderNoNumber={4}";
            string para = string.Format(paras, userName, accessToken, password, tenderNo, tenderNoNumber);
            string rs, errorMsg;
            List<SubjectInfosWithPackCode> BidSubjectInfos;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, para, out rs, out errorMsg))
            {
                try
                {
                    if (JsonResultPack.GetInstance(rs).RetIsOk())
                    {
                        string bidSubjectInfoList = JsonResultPack.GetInstance(rs).GetDataKeyValue("bidSubjectInfoList");
                        BidSubjectInfos = JsonResolveTool.Deserialize<List<SubjectInfosWithPackCode>>(bidSubjectInfoList);
                        // On a good reply lInfo carries the platform Msg alongside the returned
                        // list.
                        lInfo = JsonResultPack.GetInstance(rs).Msg;
                        return BidSubjectInfos;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(rs).Msg;
                        LogHelper.WriteLog(lInfo);
                        return null;
                    }
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("异常", e);
                    return null;
                }
            }
            else
            {
                lInfo = errorMsg;
                return null;
            }


        }


        /// <summary>
        /// Returns the objections and questions for one pack and stage from the data key
        /// tenderObjectionList. lInfo is set to the platform Msg and logged on both ok and not-ok
        /// replies.
        /// </summary>
        public List<Objection> GetObjectionList(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, string packCode, string StageId, ref string lInfo)
        {
            string url = SettingConfig.SystemConfigManager().GetProjectServiceUrl() + "?getObjectionList";
            const string paras = "&userName={0}&accessToken={1}&password={2}&tenderNo={3}&tenderNoNumber={4}&packCode={5}&stageId={6}";
            string para = string.Format(paras, userName, accessToken, password, tenderNo, tenderNoNumber, packCode, StageId);
            string rs, errorMsg;
            List<Objection> tenderObjectionList;
            // The masked request is logged before sending, so even a transport failure leaves a
            // record of what was asked.
            LogHelper.WriteLog("发送请求：[" + url + HideSecrets(para) + "]");
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, para, out rs, out errorMsg))
            {
                try
                {
                    if (JsonResultPack.GetInstance(rs).RetIsOk())
                    {
                        string tenderObjectionStr = JsonResultPack.GetInstance(rs).GetDataKeyValue("tenderObjectionList");
                        tenderObjectionList = JsonResolveTool.Deserialize<List<Objection>>(tenderObjectionStr);
                        // The raw reply is logged only after deserialization succeeds; if
                        // Deserialize throws, the catch logs the exception instead.
                        LogHelper.WriteLog("获取投标人提问信息返回数据：getObjectionList：" + rs);
                        lInfo = JsonResultPack.GetInstance(rs).Msg;
                        LogHelper.WriteLog(lInfo);
                        return tenderObjectionList;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(rs).Msg;
                        LogHelper.WriteLog(lInfo);
                        return null;
                    }
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("异常", e);
                    return null;
                }
            }
            else
            {
                lInfo = errorMsg;
                return null;
            }
        }

        /// <summary>
        /// Follows the same sequence as GetObjectionList: log the masked request, send, then on an
        /// ok reply deserialize the data key tenderClarifyList into Clarify items and log the
        /// reply.
        /// </summary>
        public List<Clarify> GetClarifyList(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, string packCode, string stageId, ref string lInfo)
        {
            string url = SettingConfig.SystemConfigManager().GetProjectServiceUrl() + "?getClarifyList";

            const string paras = "&userName={0}&accessToken={1}&password={2}&tenderNo={3}&tenderNoNumber={4}&packCode={5}&stageId={6}";
            string para = string.Format(paras, userName, accessToken, password, tenderNo, tenderNoNumber, packCode, stageId);
            string rs, errorMsg;
            List<Clarify> tenderClarifyList;
            LogHelper.WriteLog("发送请求：[" + url + HideSecrets(para) + "]");
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, para, out rs, out errorMsg))
            {
                try
                {
                    if (JsonResultPack.GetInstance(rs).RetIsOk())
                    {
                        string TenderClarifyList = JsonResultPack.GetInstance(rs).GetDataKeyValue("tenderClarifyList");
                        tenderClarifyList = JsonResolveTool.Deserialize<List<Clarify>>(TenderClarifyList);
                        LogHelper.WriteLog("获取招标代理机构澄清列表返回数据：getClarifyList：" + rs);
                        // Msg is stored and logged even on success, so the log shows the
                        // platform's text for every answered call.
                        lInfo = JsonResultPack.GetInstance(rs).Msg;
                        LogHelper.WriteLog(lInfo);
                        return tenderClarifyList;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(rs).Msg;
                        LogHelper.WriteLog(lInfo);
                        return null;
                    }
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("异常", e);
                    return null;
                }

            }
            else
            {
                lInfo = errorMsg;
                return null;
            }
        }

        /// <summary>
        /// Submits a new objection or clarification request with an optional attachment and returns
        /// the created record from the data key tenderObjection. It returns null on any failure,
        /// with the same lInfo rules as the list methods.
        /// </summary>
        public Objection CreatObjection(string userName, string accessToken, string password, string tenderNoNumber, string packCode, string StageId, string objectionTitle, string objectionContent, string objectionType, string questionType, string objectionAttachName, string objectionAttachID, ref string lInfo)
        {
            string url = SettingConfig.SystemConfigManager().GetProjectServiceUrl() + "?creatObjection";
            const string paras = "&userName={0}&accessToken={1}&password={2}&tenderNoNumber={3}&packCode={4}&objectionTitle={5}&objectionContent={6}&objectionType={7}&objectionAttachName={8}&objectionAttachID={9}&questionType={10}&stageId={11}";
            // Every value except accessToken goes through Enc because titles and content are free
            // text; objectionTitle "A & B" is sent as "A%20%26%20B". Escaped values contain no raw
            // &, so HideSecrets still masks the whole password value. The argument order here
            // differs from the signature (StageId comes last, as {11}).
            string para = string.Format(paras, Enc(userName), accessToken, Enc(password), Enc(tenderNoNumber), Enc(packCode), Enc(objectionTitle), Enc(objectionContent), Enc(objectionType), Enc(objectionAttachName), Enc(objectionAttachID), Enc(questionType), Enc(StageId));
            string rs, errorMsg;
            Objection tenderObjection;
            LogHelper.WriteLog("发送请求：[" + url + HideSecrets(para) + "]");
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, para, out rs, out errorMsg))
            {
                try
                {
                    if (JsonResultPack.GetInstance(rs).RetIsOk())
                    {
                        // The reply carries a single object rather than a list under data, so
                        // Deserialize targets Objection directly.
                        string tenderObjectionStr = JsonResultPack.GetInstance(rs).GetDataKeyValue("tenderObjection");
                        tenderObjection = JsonResolveTool.Deserialize<Objection>(tenderObjectionStr);
                        LogHelper.WriteLog("投标人发起异议/澄清要求返回数据：creatObjection：" + rs);
                        lInfo = JsonResultPack.GetInstance(rs).Msg;
                        LogHelper.WriteLog(lInfo);
                        return tenderObjection;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(rs).Msg;
                        LogHelper.WriteLog(lInfo);
                        return null;
                    }
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("异常", e);
                    return null;
                }
            }
            else
            {
                lInfo = errorMsg;
                return null;
            }
        }

        /// <summary>
        /// Marks the clarification with the given id as read. It returns "0" when the platform
        /// accepts and "1" when it replies not ok; lInfo receives Msg in both cases. It returns
        /// null when the transport fails (lInfo holds the transport error) or when reading the
        /// reply throws (lInfo is unchanged).
        /// </summary>
        public string SetClarifyReadStatus(string userName, string accessToken, string password, string id, ref string lInfo)
        {
            string url = SettingConfig.SystemConfigManager().GetProjectServiceUrl() + "?setClarifyReadStatus";
            const string paras = "&userName={0}&accessToken={1}&password={2}&id={3}";
            string para = string.Format(paras, userName, accessToken, password, id);
            string rs;
            string errorMsg;
            LogHelper.WriteLog("发送请求：[" + url + HideSecrets(para) + "]");
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, para, out rs, out errorMsg))
            {
                try
                {
                    // No data is read from the reply; only RetIsOk decides between "0" and "1".
                    if (JsonResultPack.GetInstance(rs).RetIsOk())
                    {
                        lInfo = JsonResultPack.GetInstance(rs).Msg;
                        LogHelper.WriteLog("设置澄清查看状态：creatObjection：" + rs);
                        LogHelper.WriteLog(lInfo);
                        return "0";
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(rs).Msg;
                        LogHelper.WriteLog(lInfo);
                        return "1";
                    }
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("异常", e);
                    return null;
                }
            }
            else
            {
                lInfo = errorMsg;
                return null;
            }
        }

        /// <summary>
        /// Marks an objection or question reply, identified by code and clarificationType, as read.
        /// It uses the same "0", "1" or null result scheme and the same lInfo handling as
        /// SetClarifyReadStatus.
        /// </summary>
        public string SetClarifyQuestionReadStatus(string userName, string accessToken, string password, string code, string clarificationType, ref string lInfo)
        {
            string url = SettingConfig.SystemConfigManager().GetProjectServiceUrl() + "?setClarifyQuestionReadStatus";
            const string paras = "&userName={0}&accessToken={1}&password={2}&code={3}&clarificationType={4}";
            string para = string.Format(paras, userName, accessToken, password, code, clarificationType);
            string rs;
            string errorMsg;
            LogHelper.WriteLog("发送请求：[" + url + HideSecrets(para) + "]");
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, para, out rs, out errorMsg))
            {
                try
                {
                    // Callers compare the returned string, so "0" must stay the accepted value and
                    // "1" the rejected one.
                    if (JsonResultPack.GetInstance(rs).RetIsOk())
                    {
                        lInfo = JsonResultPack.GetInstance(rs).Msg;
                        LogHelper.WriteLog("设置异议或问题回复查看状态：setClarifyQuestionReadStatus：" + rs);
                        LogHelper.WriteLog(lInfo);
                        return "0";
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(rs).Msg;
                        LogHelper.WriteLog(lInfo);
                        return "1";
                    }
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("异常", e);
                    return null;
                }
            }
            else
            {
                lInfo = errorMsg;
                return null;
            }
        }

        /// <summary>
        /// Sends a receipt file, referenced by receiptFileID and receiptType, for the clarification
        /// with the given id. It returns "0" if accepted, "1" if rejected, or null on a transport
        /// failure or an exception.
        /// </summary>
        public string SentClarifyReceipt(string userName, string accessToken, string password, string id, string receiptFileID, string receiptType, ref string lInfo)
        {
            string url = SettingConfig.SystemConfigManager().GetProjectServiceUrl() + "?sentClarifyReceipt";
            const string paras = "&userName={0}&accessToken={1}&password={2}&id={3}&receiptFileID={4}&receiptType={5}";
            string para = string.Format(paras, userName, accessToken, password, id, receiptFileID, receiptType);
            string rs;
            string errorMsg;
            LogHelper.WriteLog("发送请求：[" + url + HideSecrets(para) + "]");
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, para, out rs, out errorMsg))
            {
                try
                {
                    // The reply is logged before Msg, so both the raw response and the platform
                    // message appear in the log on success.
                    if (JsonResultPack.GetInstance(rs).RetIsOk())
                    {
                        lInfo = JsonResultPack.GetInstance(rs).Msg;
                        LogHelper.WriteLog("发送回执返回数据：sentClarifyReceipt：" + rs);
                        LogHelper.WriteLog(lInfo);
                        return "0";
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(rs).Msg;
                        LogHelper.WriteLog(lInfo);
                        return "1";
                    }
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("异常", e);
                    return null;
                }
            }
            else
            {
                lInfo = errorMsg;
                return null;
            }
        }

        /// <summary>
        /// Reads the data key tenderBidClarifyInfoList into the clarification requests for one pack
        /// and stage. Request and reply logging work as in GetObjectionList.
        /// </summary>
        public List<TenderBidClarifyInfo> GetClarifyReqList(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, string packCode, string stageId, ref string lInfo)
        {
            string url = SettingConfig.SystemConfigManager().GetProjectServiceUrl() + "?getClarifyReqList";
            const string paras = "&userName={0}&accessToken={1}&password={2}&tenderNo={3}&tenderNoNumber={4}&packCode={5}&stageId={6}";
            string para = string.Format(paras, userName, accessToken, password, tenderNo, tenderNoNumber, packCode, stageId);
            string rs, errorMsg;
            List<TenderBidClarifyInfo> tenderBidClarifyInfoList;
            LogHelper.WriteLog("发送请求：[" + url + HideSecrets(para) + "]");
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, para, out rs, out errorMsg))
            {
                try
                {
                    // A not-ok reply and a thrown exception both give null; only lInfo and the log
                    // tell them apart.
                    if (JsonResultPack.GetInstance(rs).RetIsOk())
                    {
                        string TenderBidClarifyInfoList = JsonResultPack.GetInstance(rs).GetDataKeyValue("tenderBidClarifyInfoList");
                        tenderBidClarifyInfoList = JsonResolveTool.Deserialize<List<TenderBidClarifyInfo>>(TenderBidClarifyInfoList);
                        LogHelper.WriteLog("获取当前项目所有投标文件澄清要求列表：getClarifyReqList：" + rs);
                        lInfo = JsonResultPack.GetInstance(rs).Msg;
                        LogHelper.WriteLog(lInfo);
                        return tenderBidClarifyInfoList;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(rs).Msg;
                        LogHelper.WriteLog(lInfo);
                        return null;
                    }
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("异常", e);
                    return null;
                }
            }
            else
            {
                lInfo = errorMsg;
                return null;
            }
        }

        /// <summary>
        /// Sends the reply attachment reference receiptFileID for the clarification request with
        /// the given id. It returns "0", "1" or null, like the other status calls.
        /// </summary>
        public string SentBidClarifyFile(string userName, string accessToken, string password, string id, string receiptFileID, ref string lInfo)
        {
            string url = SettingConfig.SystemConfigManager().GetProjectServiceUrl() + "?sentBidClarifyFile";
            const string paras = "&userName={0}&accessToken={1}&password={2}&id={3}&receiptFileID={4}";
            string para = string.Format(paras, userName, accessToken, password, id, receiptFileID);
            string rs;
            string errorMsg;
            LogHelper.WriteLog("发送请求：[" + url + HideSecrets(para) + "]");
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, para, out rs, out errorMsg))
            {
                try
                {
                    // On acceptance the raw reply and Msg are logged and "0" is returned; the data
                    // part of the reply is not inspected.
                    if (JsonResultPack.GetInstance(rs).RetIsOk())
                    {
                        lInfo = JsonResultPack.GetInstance(rs).Msg;
                        LogHelper.WriteLog("发送投标文件澄清回复附件：sentBidClarifyFile：" + rs);
                        LogHelper.WriteLog(lInfo);
                        return "0";
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(rs).Msg;
                        LogHelper.WriteLog(lInfo);
                        return "1";
                    }
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("异常", e);
                    return null;
                }
            }
            else
            {
                lInfo = errorMsg;
                return null;
            }
        }

        /// <summary>
        /// Raises a bid-opening objection with contact details and an attachment id. It returns
        /// true only when the reply is ok; every other outcome returns false.
        /// </summary>
        public bool CreatBidOpeningObjection(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, string packCodes, string objectionTitle, string objectionContent, string linker, string linkerTel, string linkerEMail, string objectionAttachmentID, ref string lInfo)
        {
            string url = SettingConfig.SystemConfigManager().GetProjectServiceUrl() + "?CreatBidOpeningObjection";
            const string paras = "&userName={0}&accessToken={1}&password={2}&tenderNo={3}&tenderNoNumber={4}&packCodes={5}&objectionTitle={6}&objectionContent={7}&linker={8}&linkerTel={9}&linkerEMail={10}&objectionAttachmentID={11}";
            string para = string.Format(paras, Enc(userName), accessToken, Enc(password), Enc(tenderNo), Enc(tenderNoNumber), Enc(packCodes),
                Enc(objectionTitle), Enc(objectionContent), Enc(linker), Enc(linkerTel), Enc(linkerEMail), Enc(objectionAttachmentID));
            string json;
            // lInfo is cleared first and is then written by RequestString through its out
            // parameter. On an ok reply it therefore holds whatever RequestString put there; on a
            // not-ok reply it is replaced by Msg.
            lInfo = "";

            LogHelper.WriteLog("向招标方发起开标异议:" + url + HideSecrets(para));
            // lInfo is passed directly as the out error parameter. A transport failure therefore
            // needs no branch of its own: control falls to the final return false with the error
            // already in lInfo.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, para, out json, out lInfo))
            {
                try
                {
                    if (JsonResultPack.GetInstance(json).RetIsOk())
                    {
                        return true;
                    }
                    // Not-ok path: the raw reply is logged, Msg is copied into lInfo, and control
                    // falls through to return false.
                    LogHelper.WriteLog(json);
                    lInfo = JsonResultPack.GetInstance(json).Msg;
                }
                catch (Exception e)
                {
                    // A parse failure also returns false; lInfo keeps the text RequestString left
                    // in it.
                    LogHelper.WriteLog("向招标方发起开标异议", e);
                    return false;
                }
            }
            // Reached both on transport failure and on a not-ok reply; the two cases differ only
            // in the text left in lInfo.
            return false;
        }

        /// <summary>
        /// Returns the bid-opening objections that suppliers raised for one pack, from the data key
        /// bidOpeningObjectionList. lInfo receives Msg on both ok and not-ok replies.
        /// </summary>
        public List<BidOpeningObjectionInfo> GetBidOpeningObjectionList(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, string packCode, ref string lInfo)
        {
            string url = SettingConfig.SystemConfigManager().GetProjectServiceUrl() + "?GetBidOpeningObjectionList";
            const string paras = "&userName={0}&accessToken={1}&password={2}&tenderNo={3}&tenderNoNumber={4}&packCode={5}";
            string para = string.Format(paras, userName, accessToken, password, tenderNo, tenderNoNumber, packCode);
            string rs, errorMsg;
            List<BidOpeningObjectionInfo> bidOpeningObjectionList;
            LogHelper.WriteLog("发送请求：[" + url + HideSecrets(para) + "]");
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, para, out rs, out errorMsg))
            {
                try
                {
                    // Only an ok reply is deserialized; the list is read under
                    // bidOpeningObjectionList even though the local variable carries a different
                    // name.
                    if (JsonResultPack.GetInstance(rs).RetIsOk())
                    {
                        string TenderClarifyList = JsonResultPack.GetInstance(rs).GetDataKeyValue("bidOpeningObjectionList");
                        bidOpeningObjectionList = JsonResolveTool.Deserialize<List<BidOpeningObjectionInfo>>(TenderClarifyList);
                        LogHelper.WriteLog("获取当前项目所有供货商发起的开标异议列表：GetBidOpeningObjectionList：" + rs);
                        lInfo = JsonResultPack.GetInstance(rs).Msg;
                        LogHelper.WriteLog(lInfo);
                        return bidOpeningObjectionList;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(rs).Msg;
                        LogHelper.WriteLog(lInfo);
                        return null;
                    }
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("获取当前项目所有供货商发起的开标异议列表异常", e);
                    return null;
                }
            }
            else
            {
                lInfo = errorMsg;
                return null;
            }
        }

        /// <summary>
        /// Asks the platform whether a bid-opening objection may be raised on a pack. The
        /// true/false result and the lInfo handling match CreatBidOpeningObjection, but here every
        /// value is sent unescaped.
        /// </summary>
        public bool ApplyBidOpeningObjection(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, string packCode, ref string lInfo)
        {
            string url = SettingConfig.SystemConfigManager().GetProjectServiceUrl() + "?ApplyBidOpeningObjection";
            const string paras = "&userName={0}&accessToken={1}&password={2}&tenderNo={3}&tenderNoNumber={4}&packCode={5}";
            string para = string.Format(paras, userName, accessToken, password, tenderNo, tenderNoNumber, packCode, lInfo);
            string json;
            lInfo = "";

            LogHelper.WriteLog("供应商申请发起开标异议:" + url + HideSecrets(para));
            // As in CreatBidOpeningObjection, lInfo doubles as the transport error output, so a
            // failed send ends at the final return false.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, para, out json, out lInfo))
            {
                try
                {
                    if (JsonResultPack.GetInstance(json).RetIsOk())
                    {
                        return true;
                    }

                    // The full reply is logged before its Msg replaces lInfo.
                    LogHelper.WriteLog(json);
                    lInfo = JsonResultPack.GetInstance(json).Msg;
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("供应商申请发起开标异议", e);
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the negotiation-round information for a tender and stage type from the data key
        /// tenderTurnNegoInfoList. The request is logged before sending, and the reply only when it
        /// is ok.
        /// </summary>
        public List<TenderTurnNegoInfo> GetTenderTurnNegoInfoList(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, string stageType, ref string lInfo)
        {
            string url = SettingConfig.SystemConfigManager().GetProjectServiceUrl() + "?getTenderTurnNegoInfoList";

            const string paras = "&userName={0}&accessToken={1}&password={2}&tenderNo={3}&tenderNoNumber={4}&stageType={5}";
            string para = string.Format(paras, userName, accessToken, password, tenderNo, tenderNoNumber, stageType);
            string rs, errorMsg;
            List<TenderTurnNegoInfo> tenderTurnNegoInfoList;
            LogHelper.WriteLog("getTenderTurnNegoInfoList:" + url + HideSecrets(para));
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, para, out rs, out errorMsg))
            {
                try
                {
                    // The reply is logged before deserialization, so a reply that fails to parse
                    // still appears in the log ahead of the exception entry.
                    if (JsonResultPack.GetInstance(rs).RetIsOk())
                    {
                        LogHelper.WriteLog("返回数据：" + rs);
                        string tenderClarifyList = JsonResultPack.GetInstance(rs).GetDataKeyValue("tenderTurnNegoInfoList");
                        tenderTurnNegoInfoList = JsonResolveTool.Deserialize<List<TenderTurnNegoInfo>>(tenderClarifyList);
                        lInfo = JsonResultPack.GetInstance(rs).Msg;
                        return tenderTurnNegoInfoList;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(rs).Msg;
                        LogHelper.WriteLog(lInfo);
                        return null;
                    }
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("异常", e);
                    return null;
                }

            }
            else
            {
                lInfo = errorMsg;
                return null;
            }
        }

        /// <summary>
        /// Sends the supplier's responseStatus for a negotiation round on one pack and stage. It
        /// returns "0" if accepted, "1" if rejected, or null on a transport failure or an
        /// exception, with lInfo following the usual rules.
        /// </summary>
        public string ResponseTenderTurnNego(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, string packCode, string stageId, string responseStatus, ref string lInfo)
        {
            string url = SettingConfig.SystemConfigManager().GetProjectServiceUrl() + "?responseTenderTurnNego";
            const string paras = "&userName={0}&accessToken={1}&password={2}&tenderNo={3}&tenderNoNumber={4}&packCode={5}&stageId={6}&responseStatus={7}";
            string para = string.Format(paras, userName, accessToken, password, tenderNo, tenderNoNumber, packCode, stageId, responseStatus);
            string rs;
            string errorMsg;
            LogHelper.WriteLog("responseTenderTurnNego:" + url + HideSecrets(para));
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, para, out rs, out errorMsg))
            {
                try
                {
                    // An accepted response is not logged; only rejections and exceptions reach the
                    // log.
                    if (JsonResultPack.GetInstance(rs).RetIsOk())
                    {
                        lInfo = JsonResultPack.GetInstance(rs).Msg;
                        return "0";
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(rs).Msg;
                        LogHelper.WriteLog(lInfo);
                        return "1";
                    }
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("异常", e);
                    return null;
                }
            }
            else
            {
                lInfo = errorMsg;
                return null;
            }
        }

        /// <summary>
        /// Returns the per-pack virtual account payment details for a stage type and bulletin, from
        /// the data key packVirtualAccountPayInfoList. Nothing is logged unless the reply is not ok
        /// or parsing throws.
        /// </summary>
        public List<PackVirtualAccountPayInfo> GetVirtualAccountPayInfo(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, string stageType, string bulletinId, ref string lInfo)
        {
            string url = SettingConfig.SystemConfigManager().GetProjectServiceUrl() + "?getVirtualAccountPayInfo";
            const string paras = "&userName={0}&accessToken={1}&password={2}&tenderNo={3}&tenderNoNumber={4}&stageType={5}&bulletinId={6}";
            string para = string.Format(paras, userName, accessToken, password, tenderNo, tenderNoNumber, stageType, bulletinId);
            string rs, errorMsg;
            List<PackVirtualAccountPayInfo> packVirtualAccountPayInfo;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, para, out rs, out errorMsg))
            {
                try
                {
                    if (JsonResultPack.GetInstance(rs).RetIsOk())
                    {
                        string packVirtualAccountPayInfoList = JsonResultPack.GetInstance(rs).GetDataKeyValue("packVirtualAccountPayInfoList");
                        packVirtualAccountPayInfo = JsonResolveTool.Deserialize<List<PackVirtualAccountPayInfo>>(packVirtualAccountPayInfoList);
                        // On success lInfo receives the platform Msg along with the returned list.
                        lInfo = JsonResultPack.GetInstance(rs).Msg;
                        return packVirtualAccountPayInfo;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(rs).Msg;
                        LogHelper.WriteLog(lInfo);
                        return null;
                    }
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("异常", e);
                    return null;
                }
            }
            else
            {
                lInfo = errorMsg;
                return null;
            }
        }

        /// <summary>
        /// Withdraws from bidding on one pack and stage. It returns "0" or "1" according to
        /// RetIsOk, or null on a transport failure or an exception; the request itself is not
        /// logged.
        /// </summary>
        public string GiveUpBid(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber,
                           string packCode, string stageType, string stageId, ref string lInfo)
        {
            string url = SettingConfig.SystemConfigManager().GetProjectServiceUrl() + "?giveUpBid";
            const string paras = "&userName={0}&accessToken={1}&password={2}&tenderNo={3}&tenderNoNumber={4}&packCode={5}&stageType={6}&stageId={7}";
            string para = string.Format(paras, userName, accessToken, password, tenderNo, tenderNoNumber, packCode,
                                        stageType, stageId);
            string rs, errorMsg;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, para, out rs, out errorMsg))
            {
                try
                {
                    // stageType and stageId are both sent, so the caller must supply values that
                    // refer to the same stage.
                    if (JsonResultPack.GetInstance(rs).RetIsOk())
                    {
                        lInfo = JsonResultPack.GetInstance(rs).Msg;
                        return "0";
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(rs).Msg;
                        LogHelper.WriteLog(lInfo);
                        return "1";
                    }
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("异常", e);
                    return null;
                }
            }
            else
            {

                lInfo = errorMsg;
                return null;
            }
        }

        /// <summary>
        /// Returns the download URL found under the data key giveUpFileDownURL. The three outcomes
        /// differ by value. An ok reply gives the URL and leaves lInfo untouched. A rejection gives
        /// string.Empty with lInfo set to Msg. A transport failure or an exception gives null.
        /// Callers need to check for both empty and null.
        /// </summary>
        public string GetGiveUpBidFile(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, string packCode, string stageType, string stageId, ref string lInfo)
        {
            string url = SettingConfig.SystemConfigManager().GetProjectServiceUrl() + "?getGiveUpBidFile";
            const string paras = "&userName={0}&accessToken={1}&password={2}&tenderNo={3}&tenderNoNumber={4}&packCode={5}&stageType={6}&stageId={7}";
            string para = string.Format(paras, userName, accessToken, password, tenderNo, tenderNoNumber, packCode,
                                        stageType, stageId);
            string rs, errorMsg;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, para, out rs, out errorMsg))
            {
                try
                {
                    if (JsonResultPack.GetInstance(rs).RetIsOk())
                    {
                        // The value under giveUpFileDownURL is returned as the raw text
                        // GetDataKeyValue gives, without deserialization.
                        string result = JsonResultPack.GetInstance(rs).GetDataKeyValue("giveUpFileDownURL");
                        return result;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(rs).Msg;
                        LogHelper.WriteLog(lInfo);
                        return string.Empty;
                    }
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("异常", e);
                    return null;
                }
            }
            else
            {

                lInfo = errorMsg;
                return null;
            }
        }

        /// <summary>
        /// Submits an invoice request for a virtual account, with billing and mailing details. It
        /// returns "0" if accepted, "1" if rejected, or null on a transport failure or an
        /// exception.
        /// </summary>
        public string VirtualAccountInvoiceApply(string userName, string accessToken, string password, string virtualAccount, string invoiceId, string invoiceType, string invoiceTitle,
                                                    string invoiceTax, string invoiceReceiveMode, string invoiceCompanyAddr, string telephone, string invoiceBank,
                                                    string invoiceBankAccount, string email, string mailingAddress, string contacts, string contactTelephone,
                                                    string invoiceTransferAccountsType, string invoiceAuthFileId, ref string lInfo)
        {
            string url = SettingConfig.SystemConfigManager().GetProjectServiceUrl() + "?virtualAccountInvoiceApply";
            // The argument order in string.Format differs from the method signature (invoiceType
            // comes before invoiceId, and invoiceReceiveMode follows contactTelephone) so that
            // each index lines up with its same-named key. Reordering one list without the other
            // sends values under the wrong keys. All values, including e-mail and addresses, are
            // inserted unescaped.
            const string paras = "&userName={0}&accessToken={1}&password={2}&virtualAccount={3}&invoiceType={4}&invoiceId={5}&invoiceTitle={6}&invoiceTax={7}&invoiceCompanyAddr={8}&telephone={9}&invoiceBank={10}&invoiceBankAccount={11}&email={12}&mailingAddress={13}&contacts={14}&contactTelephone={15}&invoiceReceiveMode={16}&invoiceTransferAccountsType={17}&invoiceAuthFileId={18}";
            string para = string.Format(paras, userName, accessToken, password, virtualAccount, invoiceType, invoiceId, invoiceTitle,
                                                    invoiceTax, invoiceCompanyAddr, telephone, invoiceBank,
                                                    invoiceBankAccount, email, mailingAddress, contacts, contactTelephone, invoiceReceiveMode,
                                                    invoiceTransferAccountsType, invoiceAuthFileId);
            string rs, errorMsg;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, para, out rs, out errorMsg))
            {
                try
                {
                    // Only RetIsOk decides the result; no data is read back from an accepted
                    // request.
                    if (JsonResultPack.GetInstance(rs).RetIsOk())
                    {
                        lInfo = JsonResultPack.GetInstance(rs).Msg;
                        return "0";
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(rs).Msg;
                        LogHelper.WriteLog(lInfo);
                        return "1";
                    }
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("异常", e);
                    return null;
                }
            }
            else
            {
                lInfo = errorMsg;
                return null;
            }
        }

        /// <summary>
        /// 多轮报价项目的轮次（第一项为当前轮）
        /// </summary>
        public List<ProjectRoundInfo> GetProjectRoundInfoList(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, ref string lInfo)
        {
            // The list comes from the data key projectRoundInfoList through Request and DataOf. A
            // null result means a transport failure or a not-ok reply (both explained in lInfo),
            // or a parse failure (lInfo left as passed).
            const string paras = "&userName={0}&accessToken={1}&password={2}&tenderNo={3}&tenderNoNumber={4}";
            return DataOf<List<ProjectRoundInfo>>(Request(SettingConfig.SystemConfigManager().GetProjectServiceUrl(), "getProjectRoundInfoList",
                string.Format(paras, userName, accessToken, password, tenderNo, tenderNoNumber), ref lInfo), "projectRoundInfoList");
        }

        /// <summary>
        /// 根据阶段获取标书信息（标的物）列表，可按分标编号、阶段ID过滤
        /// </summary>
        public List<SubjectInfosWithPackCode> GetBidSubjectInfoList(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, string packCode, string stageId, ref string lInfo)
        {
            // Sends the plural keys packCodes and stageIds, filled from the single packCode and
            // stageId arguments. The five-parameter overload sends neither key, so the server
            // receives the same operation name with or without the filter.
            const string paras = "&userName={0}&accessToken={1}&password={2}&tenderNo={3}&tenderNoNumber={4}&packCodes={5}&stageIds={6}";
            return DataOf<List<SubjectInfosWithPackCode>>(Request(SettingConfig.SystemConfigManager().GetProjectServiceUrl(), "getBidSubjectInfoList",
                string.Format(paras, userName, accessToken, password, tenderNo, tenderNoNumber, packCode, stageId), ref lInfo), "bidSubjectInfoList");
        }

        /// <summary>
        /// 根据stageids获取需要数字认证的信息
        /// </summary>
        public List<PackDetailInfo> GetPackDetailsByStageids(string username, string accessToken, string password, string tenderNo, string packCodes, string stageIds, string tenderNoNumber, ref string lInfo)
        {
            // The keys are written in the order tenderNo, packCodes, stageIds, tenderNoNumber,
            // matching the argument positions; the list is read from the data key
            // packDetailInfoList.
            const string paras = "&userName={0}&accessToken={1}&password={2}&tenderNo={3}&packCodes={4}&stageIds={5}&tenderNoNumber={6}";
            return DataOf<List<PackDetailInfo>>(Request(SettingConfig.SystemConfigManager().GetProjectServiceUrl(), "getPackDetailsByStageids",
                string.Format(paras, username, accessToken, password, tenderNo, packCodes, stageIds, tenderNoNumber), ref lInfo), "packDetailInfoList");
        }

        /// <summary>
        /// 归档标前文件
        /// </summary>
        public bool ProjectArchive(string username, string accessToken, string password, string tenderNo, string tenderNoNumber, ref string lInfo)
        {
            // Uses the archive service URL rather than the project service URL. The result is true
            // only when Request returns a reply with RetIsOk set; the data in that reply is not
            // read.
            const string paras = "&userName={0}&accessToken={1}&password={2}&tenderNo={3}&tenderNoNumber={4}";
            return Request(SettingConfig.SystemConfigManager().GetProjectArchiveServiceUrl(), "projectArchive",
                string.Format(paras, username, accessToken, password, tenderNo, tenderNoNumber), ref lInfo) != null;
        }

        /// <summary>
        /// 归档标前文件--投标文件制作工具同步历史归档数据
        /// </summary>
        public ProjectArchiveFileInfo GetProjectFileArchiveInfoList(string username, string accessToken, string password, string tenderNo, string tenderId, string packId, string packCode, string tenderNoNumber, ref string lInfo)
        {
            // Also targets the archive service, and reads a single ProjectArchiveFileInfo object,
            // not a list, from the data key projectArchiveFileInfo.
            const string paras = "&userName={0}&accessToken={1}&password={2}&tenderNo={3}&tenderId={4}&packId={5}&packCode={6}&tenderNoNumber={7}";
            return DataOf<ProjectArchiveFileInfo>(Request(SettingConfig.SystemConfigManager().GetProjectArchiveServiceUrl(), "getProjectFileArchiveInfoList",
                string.Format(paras, username, accessToken, password, tenderNo, tenderId, packId, packCode, tenderNoNumber), ref lInfo), "projectArchiveFileInfo");
        }

        /// <summary>
        /// 归档标前文件--客户端用户领取历史归档数据（id多个用逗号分开）
        /// </summary>
        public bool ArchiveProjectFile(string username, string accessToken, string password, string tenderNo, string tenderId, string packId, string packCode, string id, string tenderNoNumber, ref string lInfo)
        {
            // The id string is sent as one unescaped value. The method returns true only on an ok
            // reply from the archive service, and false for a transport failure or a not-ok reply
            // alike.
            const string paras = "&userName={0}&accessToken={1}&password={2}&tenderNo={3}&tenderId={4}&packId={5}&packCode={6}&id={7}&tenderNoNumber={8}";
            return Request(SettingConfig.SystemConfigManager().GetProjectArchiveServiceUrl(), "archiveProjectFile",
                string.Format(paras, username, accessToken, password, tenderNo, tenderId, packId, packCode, id, tenderNoNumber), ref lInfo) != null;
        }

        /// <summary>
        /// 请求 url?method：成功时返回平台的应答（data 由调用方取），失败时返回 null 并在 lInfo 中给出原因
        /// </summary>
        private static JsonResultPack Request(string serviceUrl, string method, string para, ref string lInfo)
        {
            // The method name becomes the query marker. With method "projectArchive" the URL ends
            // in "?projectArchive", and para, which begins with &, supplies the named values that
            // follow it.
            string url = serviceUrl + "?" + method;
            string rs, errorMsg;
            // On a transport failure nothing is logged, and lInfo takes RequestString's error
            // text.
            if (!HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, para, out rs, out errorMsg))
            {
                lInfo = errorMsg;
                return null;
            }
            // The masked request is logged under the method name, and only after a successful
            // send.
            LogHelper.WriteLog(method + "：" + url + HideSecrets(para));
            // Unlike the inline methods, no try/catch wraps this parsing, so anything thrown by
            // GetInstance or RetIsOk reaches the caller.
            JsonResultPack pack = JsonResultPack.GetInstance(rs);
            if (pack.RetIsOk())
                return pack;
            // A not-ok reply returns null. DataOf turns that into a null result, and the bool
            // wrappers compare it to get false.
            lInfo = pack.Msg;
            LogHelper.WriteLog(method + "：" + lInfo);
            return null;
        }

        /// <summary>
        /// data 中 dataKey 的内容转为对象；应答为 null 或内容格式错误时返回 null
        /// </summary>
        private static T DataOf<T>(JsonResultPack pack, string dataKey) where T : class
        {
            // The class constraint on T allows null to be returned for both the failure and the
            // missing-reply cases.
            try
            {
                // pack is null whenever Request failed. That case is checked first, so the message
                // Request already put in lInfo stands and only a real reply is deserialized.
                return pack == null ? null : JsonResolveTool.Deserialize<T>(pack.GetDataKeyValue(dataKey));
            }
            catch (Exception e)
            {
                // Exceptions from GetDataKeyValue or Deserialize are logged with the data key and
                // turned into null. lInfo is not set here, and Request does not write it on an ok
                // reply, so the caller sees null with lInfo unchanged.
                LogHelper.WriteLog(dataKey + "：", e);
                return null;
            }
        }
    }

}
