/*
 * Acts as a client for remote project, bid and supplier services. Each public method builds an
 * endpoint URL from a configured base address, formats its arguments into a query string that
 * starts with '&', sends it through a request helper and unpacks the JSON envelope that comes
 * back. A request must first succeed at transport level, and then the envelope's RetIsOk must hold
 * before a named data key, or the whole Data string, is deserialized into model types. Failures
 * are reported through a ref string that receives either the transport message or the envelope's
 * Msg. The return value signals the outcome as null, an empty list, false or a status string,
 * depending on the method. MaskSecrets is shared by the methods that log their request parameters,
 * so password and accessToken values are replaced before those lines are written.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Comm.Library;
using Comm.Library.Log;
using WELRITEC.ProjectService.Model;
using WELRITEC.JsonHelper;
using Comm.Net.HttpWebRequestV2;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.BaseModel;
using Comm.Net.Base;
using WELRITEC.BaseLibrary;
using LogHelper = Comm.Library.Log.LogHelper;

namespace WELRITEC.ProjectService
{
    /// <summary>
    /// Extends ProjectService and implements IProjectService. GetProjectRoundInfoList is the only
    /// member that forwards to the base implementation; every other method talks to the services
    /// directly.
    /// </summary>
    public class ProjectServiceV2 : ProjectService, IProjectService
    {
        /// <summary>
        /// 系统配置（服务地址）
        /// </summary>
        private static SettingConfig SystemConfigManager => SettingConfig.SystemConfigManager();

        /// <summary>
        /// Replaces the value of every password or accessToken query parameter with three asterisks
        /// and keeps the name and leading ampersand through group 1. For example,
        /// "&amp;userName=a&amp;password=xyz&amp;tenderNo=1" becomes
        /// "&amp;userName=a&amp;password=***&amp;tenderNo=1". A value ends at the next '&amp;' or
        /// at the end of the string, so an empty value also becomes ***. Matching is case-sensitive
        /// and needs the leading '&amp;'. Every parameter string in this class supplies that
        /// '&amp;', because each format string starts with one.
        /// </summary>
        private static string MaskSecrets(string parameters)
        {
            // Null or empty input is returned as it is, because Regex.Replace throws on a null
            // input.
            if (string.IsNullOrEmpty(parameters)) return parameters;
            return Regex.Replace(parameters, "(&(?:password|accessToken)=)[^&]*", "$1***");
        }

        /// <summary>
        /// Escapes a single query value; null becomes an empty string.
        /// </summary>
        private static string UrlValue(string value)
        {
            // Uri.EscapeDataString percent-encodes reserved characters, so an '&' or '=' inside a
            // value cannot split it into extra parameters. For example, "A&B" becomes "A%26B".
            return value == null ? string.Empty : Uri.EscapeDataString(value);
        }

        /// <summary>
        /// Queries getPackListByStageIds for the packs of a tender. On success it returns the
        /// deserialized packInfoList and puts the envelope Msg in errorMessage. On a rejection or a
        /// transport failure it returns null, with errorMessage set to the server Msg or the
        /// transport message. Values are inserted into the query unescaped.
        /// </summary>
        public List<PackInfo> GetPackListByStageID(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, string packCode, string stageId, string accessType, ref string errorMessage)
        {
            string strUrl = "", strParams = "";
            strUrl = URIUtils.CombineUrlAndMethodPath(SystemConfigManager.GetProjectServiceUrl(), "getPackListByStageIds");
            // The placeholders are not in argument order. packCode fills packCodes ({5}), stageId
            // fills stageIds ({6}), and tenderNoNumber ({4}) is written last, so the query ends
            // "...&accessType=X&tenderNoNumber=Y". Changing the argument list means renumbering
            // these indexes.
            strParams = string.Format("&userName={0}&accessToken={1}&password={2}&tenderNo={3}&packCodes={5}&stageIds={6}&accessType={7}&tenderNoNumber={4}", userName, accessToken, password, tenderNo, tenderNoNumber, packCode, stageId, accessType);
            // When this returns false, only strMsg is used and strJson is never parsed.
            if (HttpWebRequestV2.RequestString(strUrl, strParams, out string strJson, out string strMsg))
            {
                try
                {
                    // GetInstance is called again for every field read below, rather than once per
                    // response.
                    if (JsonResultPack.GetInstance(strJson).RetIsOk())
                    {
                        string strPackList = JsonResultPack.GetInstance(strJson).GetDataKeyValue("packInfoList");
                        List<PackInfo> list = JsonResolveTool.Deserialize<List<PackInfo>>(strPackList);
                        // Msg is copied on success too, so callers can show the server's message
                        // either way.
                        errorMessage = JsonResultPack.GetInstance(strJson).Msg;
                        return list;
                    }
                    else
                    {
                        // For a rejection, the server's Msg becomes the error text and is also
                        // logged.
                        errorMessage = JsonResultPack.GetInstance(strJson).Msg;
                        LogHelper.WriteLog(errorMessage);
                        return null;
                    }
                }
                catch (Exception e)
                {
                    // Any exception from parsing or deserialization is logged and turned into
                    // null. In that case errorMessage keeps its value from before the call.
                    LogHelper.WriteLog("异常", e);
                    return null;
                }
            }
            else
            {
                // A transport failure hands the request helper's message straight to the caller
                // without logging it.
                errorMessage = strMsg;
                return null;
            }
        }

        /// <summary>
        /// Fetches the tenderProjectInfo object for a tender and stage through
        /// getProjectInfoByCode. It follows the same null-on-failure pattern as
        /// GetPackListByStageID, with lInfo in place of errorMessage.
        /// </summary>
        public TenderProjectPacks GetProjectInfoByCode(string tenderNo, string tenderNoNumber, string stageType, string userName, string accessToken, string password, ref string lInfo)
        {
            string strUrl = "", strParams = "";
            strUrl = URIUtils.CombineUrlAndMethodPath(SystemConfigManager.GetProjectServiceUrl(), "getProjectInfoByCode");
            // tenderNoNumber is argument {1} but is placed at the end of the query, while
            // stageType ({2}) follows tenderNo directly.
            strParams = string.Format("&tenderNo={0}&stageType={2}&userName={3}&accessToken={4}&password={5}&tenderNoNumber={1}", tenderNo, tenderNoNumber, stageType, userName, accessToken, password);
            if (HttpWebRequestV2.RequestString(strUrl, strParams, out string strJson, out string strMsg))
            {
                // Logging happens only after a transport success. The request line masks
                // credentials, but the response body on the next line is logged as received.
                LogHelper.WriteLog("获取项目详情请求参数：getProjectInfoByCode：" + strUrl + MaskSecrets(strParams));
                LogHelper.WriteLog("获取项目详情返回数据：getProjectInfoByCode：" + strJson);

                try
                {
                    if (JsonResultPack.GetInstance(strJson).RetIsOk())
                    {
                        // The payload sits under the tenderProjectInfo key of the data section and
                        // is a single object, not a list.
                        string strProjectInfo = JsonResultPack.GetInstance(strJson).GetDataKeyValue("tenderProjectInfo");
                        TenderProjectPacks list = JsonResolveTool.Deserialize<TenderProjectPacks>(strProjectInfo);
                        lInfo = JsonResultPack.GetInstance(strJson).Msg;
                        return list;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(strJson).Msg;
                        LogHelper.WriteLog(lInfo);
                        return null;
                    }
                }
                catch (Exception e)
                {
                    // An exception leaves lInfo unchanged, so the caller cannot tell it apart from
                    // a call that never set a message.
                    LogHelper.WriteLog("异常", e);
                    return null;
                }
            }
            else
            {
                lInfo = strMsg;
                return null;
            }
        }

        /// <summary>
        /// 获取供应商开标项目列表
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="accessToken">用户Token，为空时将使用用户名和密码进行验证</param>
        /// <param name="password">密码，为空时使用Token进行验证</param>
        /// <param name="startTime">开标起始时间，必须在endTime以前</param>
        /// <param name="endTime">开标结束时间</param>
        /// <param name="lInfo">返回信息</param>
        /// <returns>开标项目列表</returns>
        public List<BidOpeningTenderInfo> GetSupplierBidOpeningProjectList(string username, string accessToken, string password, string startTime, string endTime, ref string lInfo)
        {
            // Unlike the neighbouring methods, the success path does not assign lInfo, so the
            // caller's value survives. Failures set lInfo to the server Msg or to the transport
            // message.
            string strUrl = "", strParams = "";
            strUrl = URIUtils.CombineUrlAndMethodPath(SystemConfigManager.GetProjectServiceUrl(), "getSupplierBidOpeningProjectList");
            // The code does not check that startTime precedes endTime; both are sent as given.
            strParams = string.Format("&userName={0}&accessToken={1}&password={2}&startTime={3}&endTime={4}", username, accessToken, password, startTime, endTime);
            if (HttpWebRequestV2.RequestString(strUrl, strParams, out string strJson, out string strMsg))
            {
                try
                {
                    if (JsonResultPack.GetInstance(strJson).RetIsOk())
                    {
                        List<BidOpeningTenderInfo> list = new List<BidOpeningTenderInfo>();
                        string strList = JsonResultPack.GetInstance(strJson).GetDataKeyValue("bidOpeningTenderInfoList");
                        // The empty list created above is replaced by the deserialized result, so
                        // the method returns whatever Deserialize yields for
                        // bidOpeningTenderInfoList.
                        list = JsonResolveTool.Deserialize<List<BidOpeningTenderInfo>>(strList);
                        return list;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(strJson).Msg;
                        // The log line names the endpoint so that a rejection can be traced to
                        // this call.
                        LogHelper.WriteLog("获取开标项目列表（getSupplierBidOpeningProjectList）：" + lInfo);
                        return null;
                    }
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("获取开标项目列表（getSupplierBidOpeningProjectList）：" , e);
                    return null;
                }
            }
            else
            {
                lInfo = strMsg;
                return null;
            }
        }

        /// <summary>
        /// Reads bidSubjectInfoList for a tender. From this method through
        /// GetMyBidOpeningProjectList, URLs are built by appending '?' and the method name to the
        /// base address instead of using CombineUrlAndMethodPath, and requests go through
        /// HttpWebRequestUtils rather than HttpWebRequestV2.
        /// </summary>
        public List<SubjectInfosWithPackCode> GetBidSubjectInfoList(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, ref string lInfo)
        {
            string strUrl = "", strParams = "";
            // When the URL and parameters are concatenated, as the logged request lines do, the
            // method name becomes the first query item, for example
            // "base?getBidSubjectInfoList&userName=u".
            strUrl = SystemConfigManager.GetProjectServiceUrl() + "?getBidSubjectInfoList";
            strParams = string.Format("&userName={0}&accessToken={1}&password={2}&tenderNo={3}&tenderNoNumber={4}", userName, accessToken, password, tenderNo, tenderNoNumber);
            // Fully qualified because, from inside WELRITEC.ProjectService, the bare name
            // HttpWebRequestUtils resolves to the namespace WELRITEC.HttpWebRequestUtils rather
            // than to the class.
            if (WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils.RequestString(strUrl, strParams, out string strJson, out string strMsg))
            {
                try
                {
                    if (JsonResultPack.GetInstance(strJson).RetIsOk())
                    {
                        string strPackList = JsonResultPack.GetInstance(strJson).GetDataKeyValue("bidSubjectInfoList");
                        List<SubjectInfosWithPackCode> list = JsonResolveTool.Deserialize<List<SubjectInfosWithPackCode>>(strPackList);
                        // On success lInfo is set to the server's Msg, which may be empty.
                        lInfo = JsonResultPack.GetInstance(strJson).Msg;
                        return list;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(strJson).Msg;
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
                lInfo = strMsg;
                return null;
            }
        }

        /// <summary>
        /// Submits an objection with contact details and an attachment ID. Returns true only when
        /// transport succeeds and RetIsOk holds; every other path returns false. In that case lInfo
        /// holds the transport message or the server Msg. After a parsing exception it holds the
        /// transport message that RequestString wrote.
        /// </summary>
        public bool CreatBidOpeningObjection(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, string packCodes, string objectionTitle, string objectionContent, string linker, string linkerTel, string linkerEMail,
            string objectionAttachmentID, ref string lInfo)
        {
            string strUrl = "", strParams = "";
            strUrl = SystemConfigManager.GetProjectServiceUrl() + "?CreatBidOpeningObjection";
            // Every value except accessToken is escaped through UrlValue, so free text such as the
            // title or content cannot break the query, and null arguments become empty values. The
            // other methods in this class insert their values unescaped.
            strParams = string.Format("&userName={0}&accessToken={1}&password={2}&tenderNo={3}&tenderNoNumber={4}&packCodes={5}&objectionTitle={6}&objectionContent={7}&linker={8}&linkerTel={9}&linkerEMail={10}&objectionAttachmentID={11}",
                UrlValue(userName), accessToken, UrlValue(password), UrlValue(tenderNo), UrlValue(tenderNoNumber), UrlValue(packCodes), UrlValue(objectionTitle), UrlValue(objectionContent), UrlValue(linker), UrlValue(linkerTel), UrlValue(linkerEMail), UrlValue(objectionAttachmentID));

            // lInfo is reset here and then passed to RequestString as its out message, so after
            // the call it holds the transport message directly rather than through a local.
            lInfo = "";
            // The request is logged before sending, with password and accessToken masked. Masking
            // works on the escaped string because escaping has already turned any '&' inside a
            // value into %26, leaving the real separators intact.
            LogHelper.WriteLog("向招标方发起开标异议:" + strUrl + MaskSecrets(strParams));

            if (WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils.RequestString(strUrl, strParams, out string strJson, out lInfo))
            {
                try
                {
                    // Only an OK envelope returns early; no data is read from a successful
                    // response.
                    if (JsonResultPack.GetInstance(strJson).RetIsOk())
                    {
                        return true;
                    }
                    else
                    {
                        // On rejection the raw body is logged and lInfo is overwritten with the
                        // server Msg. Control then falls through to the final return false.
                        LogHelper.WriteLog(strJson);
                        lInfo = JsonResultPack.GetInstance(strJson).Msg;
                    }
                }
                catch (Exception e)
                {
                    // The exception is logged and false is returned; lInfo keeps the transport
                    // message.
                    LogHelper.WriteLog("向招标方发起开标异议", e);
                    return false;
                }
            }
            // Reached after a failed transport call or after a rejected envelope.
            return false;
        }

        /// <summary>
        /// Lists the objections raised by suppliers for one pack. The request is logged before
        /// sending; on success the full response and the Msg are logged before the list is
        /// returned.
        /// </summary>
        public List<BidOpeningObjectionInfo> GetBidOpeningObjectionList(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, string packCode, ref string lInfo)
        {
            string strUrl = "", strParams = "";
            strUrl = SystemConfigManager.GetProjectServiceUrl() + "?GetBidOpeningObjectionList";
            strParams = string.Format("&userName={0}&accessToken={1}&password={2}&tenderNo={3}&tenderNoNumber={4}&packCode={5}",
               userName, accessToken, password, tenderNo, tenderNoNumber , packCode);
            // The URL and masked parameters are wrapped in brackets so that leading or trailing
            // spaces show up in the log.
            LogHelper.WriteLog("发送请求：[" + strUrl + MaskSecrets(strParams) + "]");

            if (WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils.RequestString(strUrl, strParams, out string strJson, out string strMsg))
            {
                try
                {
                    if (JsonResultPack.GetInstance(strJson).RetIsOk())
                    {
                         string bidOpeningObjectionList = JsonResultPack.GetInstance(strJson).GetDataKeyValue("bidOpeningObjectionList");

                        // A missing or empty bidOpeningObjectionList gives whatever Deserialize
                        // returns for that input; the code does not replace it with an empty list.
                        List<BidOpeningObjectionInfo> list= JsonResolveTool.Deserialize<List<BidOpeningObjectionInfo>>(bidOpeningObjectionList);
                        LogHelper.WriteLog("获取当前项目所有供货商发起的开标异议列表：GetBidOpeningObjectionList：" + strJson);
                        lInfo = JsonResultPack.GetInstance(strJson).Msg;
                        LogHelper.WriteLog(lInfo);
                        return list;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(strJson).Msg;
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
                // A transport failure is not logged here, unlike a rejection.
                lInfo = strMsg;
                return null;
            }
        }

        /// <summary>
        /// Asks the service to let the supplier raise an objection on a pack. It follows
        /// CreatBidOpeningObjection's flow and returns true only when RetIsOk holds.
        /// </summary>
        public bool ApplyBidOpeningObjection(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, string packCode, ref string lInfo)
        {
            string strUrl = "", strParams = "";
            strUrl = SystemConfigManager.GetProjectServiceUrl() + "?ApplyBidOpeningObjection";
            // lInfo is passed as a seventh format argument but has no placeholder, so
            // string.Format ignores it; only {0} to {5} appear in the query.
            strParams = string.Format("&userName={0}&accessToken={1}&password={2}&tenderNo={3}&tenderNoNumber={4}&packCode={5}",
                userName, accessToken, password, tenderNo, tenderNoNumber, packCode, lInfo);
            lInfo = "";
            LogHelper.WriteLog("供应商申请发起开标异议:" + strUrl + MaskSecrets(strParams));

            // As in CreatBidOpeningObjection, the transport message is written straight into
            // lInfo.
            if (WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils.RequestString(strUrl, strParams, out string strJson, out lInfo))
            {
                try
                {
                    if (JsonResultPack.GetInstance(strJson).RetIsOk())
                    {
                        return true;
                    }
                    else
                    {
                        LogHelper.WriteLog(strJson);
                        // A rejection replaces the transport message with the server Msg before
                        // falling through to return false.
                        lInfo = JsonResultPack.GetInstance(strJson).Msg;
                    }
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
        /// 获取（单一来源）磋商得文件列表
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="tenderNo"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="stageType"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<TenderTurnNegoInfo> GetTenderTurnNegoInfoList(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, string stageType, ref string lInfo)
        {
            // Fetches the negotiation file list for a tender stage. The masked request is logged
            // first; on success the raw body is logged before tenderTurnNegoInfoList is
            // deserialized.
            string strUrl = "", strParams = "";
            strUrl = SystemConfigManager.GetProjectServiceUrl() + "?getTenderTurnNegoInfoList";
            strParams = string.Format("&userName={0}&accessToken={1}&password={2}&tenderNo={3}&tenderNoNumber={4}&stageType={5}",
                userName, accessToken, password, tenderNo, tenderNoNumber, stageType);
            LogHelper.WriteLog("getTenderTurnNegoInfoList:" + strUrl + MaskSecrets(strParams));

            if (WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils.RequestString(strUrl, strParams, out string strJson, out string strMsg))
            {
                try
                {
                    if (JsonResultPack.GetInstance(strJson).RetIsOk())
                    {
                        // The raw body is logged only when the envelope is OK; a rejection logs
                        // just the Msg.
                        LogHelper.WriteLog("返回数据：" + strJson);
                        string strPackList = JsonResultPack.GetInstance(strJson).GetDataKeyValue("tenderTurnNegoInfoList");
                        List<TenderTurnNegoInfo> list = JsonResolveTool.Deserialize<List<TenderTurnNegoInfo>>(strPackList);

                        lInfo = JsonResultPack.GetInstance(strJson).Msg;
                        return list;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(strJson).Msg;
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
                lInfo = strMsg;
                return null;
            }
        }

        /// <summary>
        /// Sends the supplier's responseStatus for a negotiation round. Returns "0" when the
        /// envelope is OK, "1" when the server rejects it, and null on a transport failure or a
        /// parsing exception. lInfo carries the Msg in the first two cases and the transport
        /// message on a transport failure, and is left unchanged after an exception.
        /// </summary>
        public string ResponseTenderTurnNego(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, string packCode, string stageId, string responseStatus, ref string lInfo)
        {
            string strUrl = "", strParams = "";
            strUrl = SystemConfigManager.GetProjectServiceUrl() + "?responseTenderTurnNego";
            strParams = string.Format("&userName={0}&accessToken={1}&password={2}&tenderNo={3}&tenderNoNumber={4}&packCode={5}&stageId={6}&responseStatus={7}",
                userName, accessToken, password, tenderNo, tenderNoNumber, packCode, stageId, responseStatus);
            // The masked request is logged before sending, so a failed call still leaves a trace.
            LogHelper.WriteLog("responseTenderTurnNego:" + strUrl + MaskSecrets(strParams));

            if (WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils.RequestString(strUrl, strParams, out string strJson, out string strMsg))
            {
                try
                {
                    if (JsonResultPack.GetInstance(strJson).RetIsOk())
                    {
                        lInfo = JsonResultPack.GetInstance(strJson).Msg;
                        // The status is returned as the text "0" rather than a bool, so callers
                        // compare strings.
                        return "0";
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(strJson).Msg;
                        LogHelper.WriteLog(lInfo);
                        return "1";
                    }
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("异常", e);
                    // null is distinct from "1": it means the response was never interpreted.
                    return null;
                }
            }
            else
            {
                lInfo = strMsg;
                return null;
            }
        }

        /// <summary>
        /// Reads packVirtualAccountPayInfoList for a tender stage and bulletin and returns null on
        /// any failure. Nothing is logged on success or on a transport failure.
        /// </summary>
        public List<PackVirtualAccountPayInfo> GetVirtualAccountPayInfo(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, string stageType, string bulletinId, ref string lInfo)
        {
            string strUrl = "", strParams = "";
            strUrl = SystemConfigManager.GetProjectServiceUrl() + "?getVirtualAccountPayInfo";
            strParams = string.Format("&userName={0}&accessToken={1}&password={2}&tenderNo={3}&tenderNoNumber={4}&stageType={5}&bulletinId={6}",
                userName, accessToken, password, tenderNo, tenderNoNumber, stageType, bulletinId);

            if (WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils.RequestString(strUrl, strParams, out string strJson, out string strMsg))
            {
                try
                {
                    if (JsonResultPack.GetInstance(strJson).RetIsOk())
                    {
                        string strJsonResult = JsonResultPack.GetInstance(strJson).GetDataKeyValue("packVirtualAccountPayInfoList");
                        List<PackVirtualAccountPayInfo> list = JsonResolveTool.Deserialize<List<PackVirtualAccountPayInfo>>(strJsonResult);
                        lInfo = JsonResultPack.GetInstance(strJson).Msg;
                        return list;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(strJson).Msg;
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
                lInfo = strMsg;
                return null;
            }
        }

        /// <summary>
        /// Withdraws the supplier from a pack at a given stage. It uses the same "0", "1" and null
        /// results as ResponseTenderTurnNego, and does not log the request.
        /// </summary>
        public string GiveUpBid(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, string packCode, string stageType, string stageId, ref string lInfo)
        {
            string strUrl = "", strParams = "";
            strUrl = SystemConfigManager.GetProjectServiceUrl() + "?giveUpBid";
            strParams = string.Format("&userName={0}&accessToken={1}&password={2}&tenderNo={3}&tenderNoNumber={4}&packCode={5}&stageType={6}&stageId={7}",
                 userName, accessToken, password, tenderNo, tenderNoNumber, packCode, stageType, stageId);

            if (WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils.RequestString(strUrl, strParams, out string strJson, out string strMsg))
            {
                try
                {
                    if (JsonResultPack.GetInstance(strJson).RetIsOk())
                    {
                        lInfo = JsonResultPack.GetInstance(strJson).Msg;
                        return "0";
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(strJson).Msg;
                        LogHelper.WriteLog(lInfo);
                        // "1" marks a server-side refusal, with the reason in lInfo.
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
                lInfo = strMsg;
                return null;
            }
        }

        /// <summary>
        /// Returns the giveUpFileDownURL value on success, string.Empty when the server rejects the
        /// request, and null on a transport failure or an exception, so callers can tell the three
        /// cases apart. lInfo is left untouched on success.
        /// </summary>
        public string GetGiveUpBidFile(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, string packCode, string stageType, string stageId, ref string lInfo)
        {
            string strUrl = "", strParams = "";
            strUrl = SystemConfigManager.GetProjectServiceUrl() + "?getGiveUpBidFile";
            strParams = string.Format("&userName={0}&accessToken={1}&password={2}&tenderNo={3}&tenderNoNumber={4}&packCode={5}&stageType={6}&stageId={7}",
                 userName, accessToken, password, tenderNo, tenderNoNumber, packCode, stageType, stageId);

            if (WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils.RequestString(strUrl, strParams, out string strJson, out string strMsg))
            {
                try
                {
                    if (JsonResultPack.GetInstance(strJson).RetIsOk())
                    {
                        // The download address is returned as the raw string from the data
                        // section; it is not parsed or checked.
                        string url = JsonResultPack.GetInstance(strJson).GetDataKeyValue("giveUpFileDownURL");
                        return url;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(strJson).Msg;
                        LogHelper.WriteLog(lInfo);
                        // An empty string, not null, signals a rejection in this method.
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
                lInfo = strMsg;
                return null;
            }
        }

        /// <summary>
        /// Sends an invoice application for a virtual account. Results are "0", "1" or null, as in
        /// GiveUpBid.
        /// </summary>
        public string VirtualAccountInvoiceApply(string userName, string accessToken, string password,
            string virtualAccount, string invoiceId, string invoiceType, string invoiceTitle, string invoiceTax, string invoiceReceiveMode, string invoiceCompanyAddr, string telephone,
            string invoiceBank, string invoiceBankAccount, string email, string mailingAddress, string contacts, string contactTelephone, string invoiceTransferAccountsType, string invoiceAuthFileId, ref string lInfo)
        {
            string strUrl = "", strParams = "";
            strUrl = SystemConfigManager.GetProjectServiceUrl() + "?virtualAccountInvoiceApply";
            // The placeholder order differs from the parameter list. invoiceType is {4} and
            // invoiceId is {5} even though invoiceId is declared first, and invoiceReceiveMode
            // ({16}) is sent near the end. The argument list in this call is already arranged to
            // match the indexes, so edit both together.
            strParams = string.Format("&userName={0}&accessToken={1}&password={2}&virtualAccount={3}&invoiceType={4}&invoiceId={5}&invoiceTitle={6}&invoiceTax={7}&invoiceCompanyAddr={8}&telephone={9}&invoiceBank={10}&invoiceBankAccount={11}&email={12}&mailingAddress={13}&contacts={14}&contactTelephone={15}&invoiceReceiveMode={16}&invoiceTransferAccountsType={17}&invoiceAuthFileId={18}",
                 userName, accessToken, password, virtualAccount, invoiceType, invoiceId, invoiceTitle, invoiceTax, invoiceCompanyAddr, telephone,
            invoiceBank, invoiceBankAccount, email, mailingAddress, contacts, contactTelephone, invoiceReceiveMode, invoiceTransferAccountsType, invoiceAuthFileId);

            if (WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils.RequestString(strUrl, strParams, out string strJson, out string strMsg))
            {
                try
                {
                    if (JsonResultPack.GetInstance(strJson).RetIsOk())
                    {
                        lInfo = JsonResultPack.GetInstance(strJson).Msg;
                        return "0";
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(strJson).Msg;
                        // Only the Msg is logged on rejection; the invoice details are not.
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
                lInfo = strMsg;
                return null;
            }
        }


        public List<ProjectRoundInfo> GetProjectRoundInfoList(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, ref string lInfo)
        {
            // base is required: an unqualified call here would resolve to this method itself and
            // recurse.
            return base.GetProjectRoundInfoList(userName, accessToken, password, tenderNo, tenderNoNumber, ref lInfo);
        }

        /// <summary>
        /// 获取当前进度
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="lInfo"></param>
        /// <param name="resStr"></param>
        /// <returns></returns>
        public bool GetOngoingProj(string userName, string password, string accessToken, ref string lInfo, ref string resStr)
        {
            // Asks getMyUnderwayProjectCount for the user's ongoing projects and returns the raw
            // Data string in resStr without deserializing it. There is no try/catch, so a parsing
            // exception reaches the caller. The parameter order is userName, password,
            // accessToken, unlike most methods here.
            string strUrl = SystemConfigManager.GetProjectServiceUrl() + "?getMyUnderwayProjectCount";
            string strParams = string.Format("&userName={0}&password={1}&accessToken={2}", userName, password, accessToken);

            if (WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils.RequestString(strUrl, strParams, out string strJson, out string strMsg))
            {
                if (JsonResultPack.GetInstance(strJson).RetIsOk())
                {
                    // resStr is written only on success; on failure it keeps the caller's value.
                    resStr = JsonResultPack.GetInstance(strJson).Data;
                    lInfo = JsonResultPack.GetInstance(strJson).Msg;
                    return true;
                }
                else
                {
                    // A rejection logs a marker line followed by the full body, then reports the
                    // Msg.
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(strJson);
                    lInfo = JsonResultPack.GetInstance(strJson).Msg;
                    return false;
                }
            }
            else
            {
                lInfo = strMsg;
                return false;
            }
        }

        /// <summary>
        /// 获取待开标项目
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="fromDate"></param>
        /// <param name="toDate"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<TenderProjectPacks> GetMyBidOpeningProjectList(string userName, string password, string accessToken, string fromDate, string toDate, ref string lInfo)
        {
            // Throws when the caller passes a null lInfo, although lInfo is only ever assigned
            // later in the method. Every failure path below returns an empty list rather than
            // null. There is no try/catch, so a parsing exception propagates.
            if (lInfo == null) throw new ArgumentNullException("lInfo");
            string strUrl = SystemConfigManager.GetProjectServiceUrl() + "?getMyBidOpeningProjectList";
            string strParams = string.Format("&userName={0}&password={1}&accessToken={2}&fromDate={3}&toDate={4}", userName, password, accessToken, fromDate, toDate);

            if (WELRITEC.HttpWebRequestUtils.HttpWebRequestUtils.RequestString(strUrl, strParams, out string strJson, out string strMsg))
            {
                if (JsonResultPack.GetInstance(strJson).RetIsOk())
                {
                    // The data key is spelled TenderProjectPacks with a capital T, unlike the
                    // lowerCamel keys used elsewhere.
                    string tenderProjectPacks = JsonResultPack.GetInstance(strJson).GetDataKeyValue("TenderProjectPacks");
                    List<TenderProjectPacks> tenderInfig = JsonResolveTool.Deserialize<List<TenderProjectPacks>>(tenderProjectPacks);
                    lInfo = JsonResultPack.GetInstance(strJson).Msg;
                    // The request line is logged only on this success path, after the response has
                    // been parsed.
                    LogHelper.WriteLog("获取项目轮次信息列表Url:" + strUrl + MaskSecrets(strParams));
                    return tenderInfig;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(strJson);
                    lInfo = JsonResultPack.GetInstance(strJson).Msg;
                    // A rejection gives a fresh empty list, so callers can iterate without a null
                    // check but must read lInfo to notice the failure.
                    List<TenderProjectPacks> list = new List<TenderProjectPacks>();
                    return list;
                }
            }
            else
            {
                lInfo = strMsg;
                List<TenderProjectPacks> list = new List<TenderProjectPacks>();
                return list;
            }
        }

        /// <summary>
        /// 获取项目数量
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public Dictionary<string, string> GetMyProjectsCount(string userName, string accessToken, string password, ref string lInfo)
        {
            // Unlike the other methods, this one targets the bid service URL, calls
            // getSupplierStatisticsInfo and sends through HttpWebRequestV2. It has no try/catch,
            // so a parsing exception reaches the caller.
            string strUrl = "";

            strUrl = Comm.Net.Base.URIUtils.CombineUrlAndMethodPath(SystemConfigManager.GetBidServiceUrl(), "getSupplierStatisticsInfo");

            string strParams = string.Format("&userName={0}&password={1}&accessToken={2}", userName, password, accessToken);
            // The start line includes a timestamp; the URL and masked parameters are also logged
            // separately on the next two lines.
            LogHelper.WriteLog("开始调用获取开标状态方法：" + (DateTime.Now.ToString()) + Environment.NewLine + "请求字符串:" + strUrl + MaskSecrets(strParams));
            LogHelper.WriteLog("获取各项目数量方法GetMyProjectsCount-请求Url：" + strUrl);
            LogHelper.WriteLog("获取各项目数量方法GetMyProjectsCount-请求参数：" + MaskSecrets(strParams));
            if (HttpWebRequestV2.RequestString(strUrl, strParams, out string strJson, out string strMsg))
            {
                LogHelper.WriteLog("获取各项目数量方法GetMyProjectsCount-返回结果：" + strJson);
                LogHelper.WriteLog("结束调用获取开标状态方法请求成功");
                // strMsg is appended to the body so that any transport note returned with a
                // successful call is kept.
                LogHelper.WriteLog(strJson + strMsg);
                if (JsonResultPack.GetInstance(strJson).RetIsOk())
                {
                    // Data itself is the JSON object here. It is deserialized into string pairs,
                    // so every count arrives as text.
                    string projectsCount = JsonResultPack.GetInstance(strJson).Data;

                    Dictionary<string, string> dic = JsonResolveTool.Deserialize<Dictionary<string, string>>(projectsCount);
                    lInfo = JsonResultPack.GetInstance(strJson).Msg;

                    // Missing keys are only logged, and the dictionary is returned as received, so
                    // callers must check for todayOpening, myInvite, onProcess and myMessage
                    // themselves. A null result from Deserialize skips these checks and is
                    // returned as null.
                    if (dic != null)
                    {
                        if (!dic.ContainsKey("todayOpening"))
                            LogHelper.WriteLog("服务器没有返回今日开标项目数！");
                        if (!dic.ContainsKey("myInvite"))
                            LogHelper.WriteLog("服务器没有返回我的邀请项目数！");
                        if (!dic.ContainsKey("onProcess"))
                            LogHelper.WriteLog("服务器没有返回进行中项目数！");
                        if (!dic.ContainsKey("myMessage"))
                            LogHelper.WriteLog("服务器没有返回我的消息！");
                    }


                    return dic;
                }
                else
                {
                    lInfo = JsonResultPack.GetInstance(strJson).Msg;
                    LogHelper.WriteLog("获取各项目数量方法GetMyProjectsCount-请求失败：" + lInfo);
                    return null;
                }
            }
            else
            {
                // The failure line carries a timestamp to pair with the start line logged above.
                LogHelper.WriteLog("结束调用获取各项目数量方法请求失败：" + (DateTime.Now.ToString()));
                lInfo = strMsg;
                return null;
            }
        }

        /// <summary>
        /// 根据流水号获取项目信息
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken">访问token</param>
        /// <param name="tenderNoNumber">流水号</param>
        /// <param name="stageType"></param>
        /// <param name="lInfo">错误提示</param>
        /// <returns></returns>
        public TenderProjectPacks GetProjectInfoByTenderNoNumber(string userName, string accessToken,string tenderNoNumber, string stageType ,ref string lInfo)
        {
            // Looks up a project by its serial number. Only userName and accessToken are sent as
            // credentials; no password is passed. Unlike GetProjectInfoByCode, the whole Data
            // value is deserialized rather than a named key.
            string strUrl = "", strParams = "";
            strUrl = Comm.Net.Base.URIUtils.CombineUrlAndMethodPath(SystemConfigManager.GetProjectServiceUrl(), "getProjectBaseInfoByTenderNoNumber");

            strParams = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}&stageType={3}", userName, accessToken, tenderNoNumber, stageType);
            LogHelper.WriteLog("根据流水号获取项目信息GetProjectInfoByTenderNoNumber-请求Url：" + strUrl);
            LogHelper.WriteLog("根据流水号获取项目信息GetProjectInfoByTenderNoNumber-请求参数：" + MaskSecrets(strParams));
            if (HttpWebRequestV2.RequestString(strUrl, strParams, out string strJson, out string strMsg))
            {
                // The response is logged before parsing, so a body that fails to deserialize is
                // still recorded.
                LogHelper.WriteLog("根据流水号获取项目信息GetProjectInfoByTenderNoNumber-返回结果：" + strJson);
                try
                {
                    if (JsonResultPack.GetInstance(strJson).RetIsOk())
                    {
                        string strProjectInfo = JsonResultPack.GetInstance(strJson).Data;
                        TenderProjectPacks projectInfo = JsonResolveTool.Deserialize<TenderProjectPacks>(strProjectInfo);
                        lInfo = JsonResultPack.GetInstance(strJson).Msg;
                        return projectInfo;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(strJson).Msg;
                        LogHelper.WriteLog("根据流水号获取项目信息GetProjectInfoByTenderNoNumber-请求失败：" + lInfo);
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
                lInfo = strMsg;
                return null;
            }
        }




        /// <summary>
        /// 获取投标人参与项目列表
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken">访问token</param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="keyWords"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="pageInfo"></param>
        /// <param name="lInfo">错误提示</param>
        /// <returns></returns>
        public List<TenderProjectPacks> GetSupplierProjectList(string userName, string accessToken, string pageNo, string pageSize,
            string keyWords, string startTime, string endTime, 
            ref PageInfo pageInfo ,ref string lInfo)
        {
            // Pages through the supplier's projects using the supplier-join-project URL. keyWords
            // is sent under the name keyword, and pageNo and pageSize are passed as the caller's
            // strings. On success the list comes from the records key and pageInfo is filled in.
            // On a rejection or a transport failure pageInfo is left as passed and null is
            // returned.
            string strUrl = "", strParams = "";
            strUrl = URIUtils.CombineUrlAndMethodPath(SystemConfigManager.GetSupplierJoinProjectUrl(), "getSupplierProjectList");
            strParams = string.Format("&userName={0}&accessToken={1}&pageNo={2}&pageSize={3}&keyword={4}&startTime={5}&endTime={6}",
                userName, accessToken, pageNo, pageSize, keyWords, startTime, endTime);
            LogHelper.WriteLog("获取投标人参与项目列表getSupplierProjectList-请求Url：" + strUrl);
            LogHelper.WriteLog("获取投标人参与项目列表getSupplierProjectList-请求参数：" + MaskSecrets(strParams));
            if (HttpWebRequestV2.RequestString(strUrl, strParams, out string strJson, out string strMsg))
            {
                LogHelper.WriteLog("获取投标人参与项目列表getSupplierProjectList-返回结果：" + strJson);
                try
                {
                    if (JsonResultPack.GetInstance(strJson).RetIsOk())
                    {
                        // Although the variable is named for categories, it holds the records
                        // array of project packs.
                        string strCategoryList = JsonResultPack.GetInstance(strJson).GetDataKeyValue("records");
                        List<TenderProjectPacks> list = JsonResolveTool.Deserialize<List<TenderProjectPacks>>(strCategoryList);

                        lInfo = JsonResultPack.GetInstance(strJson).Msg;
                        // pageInfo is updated only after the list has deserialized. Each field is
                        // read as the string GetDataKeyValue returns for total, size, current and
                        // pages. If one of these reads throws, the catch returns null with
                        // pageInfo partly filled.
                        pageInfo.Total = JsonResultPack.GetInstance(strJson).GetDataKeyValue("total");
                        pageInfo.PageSize = JsonResultPack.GetInstance(strJson).GetDataKeyValue("size");
                        pageInfo.CurrentPage = JsonResultPack.GetInstance(strJson).GetDataKeyValue("current");
                        pageInfo.Pages = JsonResultPack.GetInstance(strJson).GetDataKeyValue("pages");
                        return list;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(strJson).Msg;
                        // A rejection is logged with the endpoint name so that it can be matched
                        // to the request lines above.
                        LogHelper.WriteLog("获取投标人参与项目列表getSupplierProjectList-请求失败：" + lInfo);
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
                lInfo = strMsg;
                return null;
            }
        }
    }
}
