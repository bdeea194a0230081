/*
 * Wraps the supplier-side calls of a remote bid-opening service. Each public method builds a
 * query-style parameter string, sends it with HttpWebRequestV2.RequestString to a method path
 * joined onto a configured service URL, and reads the JSON reply through JsonResultPack. All
 * methods except GetBidOpeningNoticeList use GetBidSupplierOpeningServiceUrl as the base. A failed
 * transfer puts the request's message into lInfo. A reply whose ret is not OK is logged with
 * identifying fields, and its Msg goes to lInfo. An OK reply becomes a list, an object, a single
 * string or a success flag through JsonResolveTool; the class keeps no fields, so calls share no
 * state.
 */
using System;
using System.Collections.Generic;
using WELRITEC.JsonHelper;
using Newtonsoft.Json.Linq;
using Comm.Net.Base;
using WELRITEC.BidOpeningServiceV3.Model;
using WELRITEC.AttachmentModels;
using Comm.Net.HttpWebRequestV2;
using Comm.Library.Log;

namespace WELRITEC.BidOpeningServiceV3
{
    /// <summary>
    /// 供应商开标
    /// </summary>
    public class BidOpeningServiceV2 : IBidOpeningService
    {
        /// <summary>
        /// 获取开标状态信息列表
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packCodes"></param>
        /// <param name="stageType"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="stageIds"></param>
        /// <param name="openStageType"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<BidOpeningStatusInfo> GetBidOpeningStatusInfoList(string userName, string password, string accessToken, string tenderNo, string packCodes, string stageType, string tenderNoNumber,
            string stageIds, string openStageType, ref string lInfo)
        {
            // Asks getPacksBidOpeningStatus for the opening state of several packs in one call.
            // packCodes and stageIds each travel as one string, so any separator between codes is
            // whatever the caller put into them.
            string url = URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetBidSupplierOpeningServiceUrl(), "getPacksBidOpeningStatus");
            // Values are dropped into the template by position. With userName u and tenderNo T the
            // string starts "userName=u&accessToken=" followed by the token and "&tenderNo=T". The
            // key order has to stay aligned with the argument order.
            string strParam = string.Format("userName={0}&accessToken={1}&tenderNo={2}&packCodes={3}&stageType={4}&tenderNoNumber={5}&stageIds={6}&openStageType={7}"
                    , userName, accessToken, tenderNo, packCodes, stageType, tenderNoNumber, stageIds, openStageType);
            string result, sMsg;
            // RequestString reports only whether the transfer worked. On false the reason is in
            // sMsg; on true the server's answer is in result, which may still carry an error ret.
            if (HttpWebRequestV2.RequestString(url, strParam, out result, out sMsg))
            {
                // The raw reply is logged before its ret is checked, so server-side errors also
                // leave their full text in the log.
                LogHelper.WriteLog(result);
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    string packBidOpeningStatusInfoList = JsonResultPack.GetInstance(result).GetDataKeyValue("packBidOpeningStatusInfoList");
                    // An OK reply with the packBidOpeningStatusInfoList entry missing or empty
                    // returns null without writing lInfo. The caller then gets the same null as on
                    // failure, with lInfo still holding its input value.
                    if (string.IsNullOrEmpty(packBidOpeningStatusInfoList)) return null;
                    //解析数据
                    List<BidOpeningStatusInfo> list = JsonResolveTool.Deserialize<List<BidOpeningStatusInfo>>(packBidOpeningStatusInfoList);
                    // On success the server's Msg is handed back beside the list, so the caller
                    // can show it.
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return list;
                }
                else
                {
                    // Only a fixed label is logged here; the reply itself was already written
                    // above.
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误(：getPacksBidOpeningStatus)");
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return null;
                }
            }
            else
            {
                // Only this method appends a fixed code in parentheses to the transport message.
                // An sMsg of "timeout" becomes "timeout(-10065)". Other methods pass sMsg through
                // unchanged.
                lInfo = string.Format("{0}({1})", sMsg, "-10065");
                return null;
            }
        }
        /// <summary>
        /// 进入开标室
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="stageType"></param>
        /// <param name="stageIds"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="openStageType"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<PackBidOpeningRoomInfo> EnterBidOpening(string userName, string password, string accessToken, string tenderNo, string stageType, string stageIds, string tenderNoNumber, string openStageType, ref string lInfo)
        {
            // Calls enterBidOpening for a whole tender stage. The request has no packCode, and the
            // reply is read as a list with one room entry per pack.
            string url = URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetBidSupplierOpeningServiceUrl(), "enterBidOpening");
            string strParam = string.Format("userName={0}&accessToken={1}&tenderNo={2}&stageType={3}&stageIds={4}&tenderNoNumber={5}&openStageType={6}"
                    , userName, accessToken, tenderNo, stageType, stageIds, tenderNoNumber, openStageType);
            LogHelper.WriteLog(url);
            // The parameter string goes to the log only after HideToken has replaced the token
            // text with ***. The URL line above holds no token, so it is written as is.
            LogHelper.WriteLog(HideToken(strParam, accessToken));
            // The start line and the two end lines carry DateTime.Now in the current culture's
            // format, which lets the log show how long the request took.
            LogHelper.WriteLog("开始调用进入开标室方法：" + DateTime.Now.ToString());
            string result, sMsg;
            // The URL and parameters are built and logged before the call, so even a hanging
            // request leaves a trace of what was sent.
            if (HttpWebRequestV2.RequestString(url, strParam, out result, out sMsg))
            {
                LogHelper.WriteLog("结束调用进入开标室方法请求成功：" + DateTime.Now.ToString());
                LogHelper.WriteLog("结果:" + result);
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    // Unlike GetBidOpeningStatusInfoList, there is no empty check before
                    // deserializing. The value GetDataKeyValue gives for
                    // packBidOpeningRoomInfoList goes straight to JsonResolveTool.
                    string packBidOpeningRoomInfolist = JsonResultPack.GetInstance(result).GetDataKeyValue("packBidOpeningRoomInfoList");
                    //解析数据
                    List<PackBidOpeningRoomInfo> list = JsonResolveTool.Deserialize<List<PackBidOpeningRoomInfo>>(packBidOpeningRoomInfolist);
                    // lInfo is set after the list is built, so the server Msg is available to the
                    // caller together with the rooms.
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return list;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误（进入开标室：enterBidOpening）");
                    // User and tender are written in front of the raw reply so the error line can
                    // be matched to the request that caused it.
                    string Msg = string.Format("{0} {1} ", userName, tenderNo);
                    LogHelper.WriteLog(Msg + result);
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return null;
                }
            }
            else
            {
                LogHelper.WriteLog("结束调用进入开标室方法请求失败：" + DateTime.Now.ToString());
                // The transport message is passed on as is, without the code suffix used by
                // GetBidOpeningStatusInfoList.
                lInfo = sMsg;
                return null;
            }
        }
        /// <summary>
        /// 申请开标
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packCode"></param>
        /// <param name="stageType"></param>
        /// <param name="stageId"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="openStageType"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool BidOpeningApply(string userName, string password, string accessToken, string tenderNo, string packCode, string stageType, string stageId, string tenderNoNumber, string openStageType, ref string lInfo, out bool allowBidOpening)
        {
            // Requests bidOpeningApply for a single pack. The bool result and the out flag mean
            // different things. The return tells whether a reply with a ret code arrived.
            // allowBidOpening tells whether that ret was OK.
            string url = URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetBidSupplierOpeningServiceUrl(), "bidOpeningApply");
            string strParam = string.Format("userName={0}&accessToken={1}&tenderNo={2}&packCode={3}&stageType={4}&stageId={5}&tenderNoNumber={6}&openStageType={7}"
                    , userName, accessToken, tenderNo, packCode, stageType, stageId, tenderNoNumber, openStageType);
            // The out flag is cleared first so every path, including the early returns, leaves it
            // assigned and false unless the server says OK.
            allowBidOpening = false;
            string result, sMsg;
            if (HttpWebRequestV2.RequestString(url, strParam, out result, out sMsg))
            {
                // The reply is parsed once into pack for the ret checks. Msg is still read through
                // fresh GetInstance calls below.
                JsonResultPack pack = JsonResultPack.GetInstance(result);

                // A reply whose ret is empty is treated like a failed transfer. false is returned
                // and lInfo keeps the caller's value.
                if (string.IsNullOrEmpty(pack.Ret)) return false;
                if (pack.RetIsOk())
                {
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    // This is the only line that grants the opening. A refusal by the server skips
                    // it and still reaches return true, with allowBidOpening false and the refusal
                    // text in lInfo.
                    allowBidOpening = true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误（申请开标：bidOpeningApply）");
                    string Msg = string.Format("{0} {1} {2} ", userName, tenderNo, packCode);
                    LogHelper.WriteLog(Msg + result);
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                }
                // Reaching here means the server answered with some ret code, OK or not. A caller
                // must check allowBidOpening to know which.
                return true;
            }
            else
            {
                // On a failed transfer, allowBidOpening stays false from the initial assignment
                // and lInfo carries the transport message.
                lInfo = sMsg;
                return false;
            }
        }

        /// <summary>
        /// 获取开标状态
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packCode"></param>
        /// <param name="stageType"></param>
        /// <param name="stageId"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public Dictionary<string, string> GetBidOpeningStatus(string userName, string password, string accessToken, string tenderNo, string packCode, string stageType, string stageId, string tenderNoNumber, string openStageType, ref string lInfo)
        {
            string url = "";
            // Calls getSupplierBidOpeningStatus for one pack. The whole data section of the reply
            // comes back as a string-to-string dictionary rather than a typed object.
            url = URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetBidSupplierOpeningServiceUrl(), "getSupplierBidOpeningStatus");
            string strParam = string.Format("userName={0}&accessToken={1}&tenderNo={2}&packCode={3}&stageType={4}&stageId={5}&tenderNoNumber={6}&openStageType={7}"
                    , userName, accessToken, tenderNo, packCode, stageType, stageId, tenderNoNumber, openStageType);
            // The start time is logged so the end line below can show how long the call took.
            LogHelper.WriteLog("开始调用获取开标状态方法：" + DateTime.Now.ToString());
            string result, sMsg;
            if (HttpWebRequestV2.RequestString(url, strParam, out result, out sMsg))
            {
                LogHelper.WriteLog("结束调用获取开标状态方法请求成功");
                // result and sMsg are written together on one line whenever the transfer succeeds,
                // before the ret is checked.
                LogHelper.WriteLog(result + sMsg);
                string Msg = string.Format("{0} {1} {2} ", userName, tenderNo, packCode);
                // The identifying fields are logged for every successful transfer, whatever the
                // ret code turns out to be.
                LogHelper.WriteLog(Msg);
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    // Data is the reply's data section as text. It is deserialized as flat string
                    // pairs, so nested objects under any key would have to be strings to fit.
                    string ResItem = JsonResultPack.GetInstance(result).Data;
                    //解析数据
                    Dictionary<string, string> dic = JsonResolveTool.Deserialize<Dictionary<string, string>>(ResItem);
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    // The four key checks below only write log lines. A missing key does not
                    // change the result, and the dictionary is returned as received. Callers
                    // should test with ContainsKey or TryGetValue before reading any of these
                    // keys, because the indexer throws on a missing one.
                    if (dic != null)
                    {
                        if (!dic.ContainsKey("bidOpeningStatus"))
                        {
                            LogHelper.WriteLog("服务器没有返回项目流程状态！");
                        }
                        if (!dic.ContainsKey("confirmResultType"))
                        {
                            LogHelper.WriteLog("服务器没有返回确认开标结果类型！");
                        }
                        if (!dic.ContainsKey("isSubmiteConfirmResultFile"))
                        {
                            LogHelper.WriteLog("服务器没有返回是否提交过确认/质疑文件！");
                        }
                        if (!dic.ContainsKey("supplierbidOpeningStatus"))
                        {
                            LogHelper.WriteLog("服务器没有返回正在开标还是已开标！");
                        }
                    }
                    // When dic is null, the key checks are skipped and null is returned with lInfo
                    // already holding the server Msg. From the return value alone this looks like
                    // a failure.
                    return dic;
                }
                else
                {
                    // A non-OK reply is not logged in this method beyond the lines written above;
                    // only its Msg is passed back.
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return null;
                }
            }
            else
            {
                // Only the transport-failure path logs an end time. The success path logs without
                // one.
                LogHelper.WriteLog("结束调用获取开标状态方法请求失败：" + DateTime.Now.ToString());
                lInfo = sMsg;
                return null;
            }
        }

        /// <summary>
        /// 开标签到
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packCode"></param>
        /// <param name="stageType"></param>
        /// <param name="stageId"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="organizationName"></param>
        /// <param name="legalAgent"></param>
        /// <param name="telephoneNumber"></param>
        /// <param name="post"></param>
        /// <param name="remark"></param>
        /// <param name="caType"></param>
        /// <param name="openStageType"></param>
        /// <param name="email"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool BidOpeningSign(string userName, string password, string accessToken, string tenderNo, string packCode, string stageType, string stageId, string tenderNoNumber, string organizationName, string legalAgent, string telephoneNumber, string post, string remark, string caType, string openStageType, string email, ref string lInfo)
        {

            // Sends a sign-in for a single pack to bidOpeningSign. Besides the usual pack fields,
            // it carries the signer's organisation, legal agent, phone, post, remark, CA type and
            // email.
            string url = URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetBidSupplierOpeningServiceUrl(), "bidOpeningSign");
            // Index {14} appears twice, so the email value is sent under both Email and email. For
            // an email of x, the tail reads "&Email=x&email=x".
            string strParam = string.Format("userName={0}&accessToken={1}&tenderNo={2}&packCode={3}&stageType={4}&stageId={5}&tenderNoNumber={6}"
                    + "&organizationName={7}&legalAgent={8}&telephoneNumber={9}&post={10}&remark={11}&caType={12}&openStageType={13}&Email={14}&email={14}"
                    , userName, accessToken, tenderNo, packCode, stageType, stageId, tenderNoNumber, organizationName, legalAgent, telephoneNumber, post, remark, caType, openStageType, email);

            string result, sMsg;
            // Nothing is logged before or after a successful transfer here, only on a server
            // error.
            if (HttpWebRequestV2.RequestString(url, strParam, out result, out sMsg))
            {
                // true means the server accepted the sign-in. false covers both a refusal and a
                // failed transfer, which can be told apart only by the lInfo text.
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误(开标签到：bidOpeningSign)");
                    // User, tender and pack go in front of the raw reply in the error log.
                    string Msg = string.Format("{0} {1} {2} ", userName, tenderNo, packCode);
                    LogHelper.WriteLog(Msg + result);
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return false;
                }
            }
            else
            {
                lInfo = sMsg;
                return false;
            }
        }



        /// <summary>
        /// 批量开标签到
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packCodes"></param>
        /// <param name="stageType"></param>
        /// <param name="stageIds"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="organizationName"></param>
        /// <param name="legalAgent"></param>
        /// <param name="telephoneNumber"></param>
        /// <param name="post"></param>
        /// <param name="remark"></param>
        /// <param name="caType"></param>
        /// <param name="openStageType"></param>
        /// <param name="email"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool BatchBidOpeningSign(string userName, string password, string accessToken, string tenderNo, string packCodes, string stageType, string stageIds, string tenderNoNumber, string organizationName, string legalAgent, string telephoneNumber, string post, string remark, string caType, string openStageType, string email, ref string lInfo)
        {
            // Signs in for several packs in one request to bidOpeningBatchPacksSign. packCodes and
            // stageIds replace the single packCode and stageId of BidOpeningSign; the signer
            // fields are the same.
            string url = URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetBidSupplierOpeningServiceUrl(), "bidOpeningBatchPacksSign");
            // As in BidOpeningSign, {14} is used twice so email is sent under both key spellings.
            string strParam = string.Format("userName={0}&accessToken={1}&tenderNo={2}&packCodes={3}&stageType={4}&stageIds={5}&tenderNoNumber={6}&organizationName={7}"
                + "&legalAgent={8}&telephoneNumber={9}&post={10}&remark={11}&caType={12}&openStageType={13}&Email={14}&email={14}"
                    , userName, accessToken, tenderNo, packCodes, stageType, stageIds, tenderNoNumber, organizationName, legalAgent, telephoneNumber, post, remark, caType, openStageType, email);
            string result, sMsg;
            if (HttpWebRequestV2.RequestString(url, strParam, out result, out sMsg))
            {
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    // Success writes one log line with the URL, the masked parameter string and
                    // the raw reply. Failures below log the reply without the request.
                    LogHelper.WriteLog(">>>当前进度：批量签到完成 ------请求签到url:" + url + HideToken(strParam, accessToken) + "----------服务器的签到返回字符串：" + result);
                    return true;
                }
                else
                {
                    // This error log reuses the bidOpeningSign label, so a log search for that
                    // label matches both single and batch sign-ins.
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误(开标签到：bidOpeningSign)");
                    // No pack code goes into this log line because the batch covers several packs.
                    string Msg = string.Format("{0} {1}", userName, tenderNo);
                    LogHelper.WriteLog(Msg + result);
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return false;
                }
            }
            else
            {
                // A failed transfer returns false with the transport message. The request is not
                // logged on this path.
                lInfo = sMsg;
                return false;
            }
        }



        /// <summary>
        /// 上传批量到预签到文件
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="stageType"></param>
        /// <param name="stageIds"></param>
        /// <param name="openStageType"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public string ApplyBidOpeningBatchPacksSignFile(string userName,string accessToken,string tenderNoNumber,  string stageType, string stageIds,string openStageType, ref string lInfo)
        {
            // Asks applyBidOpeningBatchPacksSignFile for a file relation id. The stages are named
            // through tenderNoNumber and stageIds, and the request has no tenderNo and no pack
            // codes.
            string url = URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetBidSupplierOpeningServiceUrl(), "applyBidOpeningBatchPacksSignFile");
            string strParam = string.Format("userName={0}&accessToken={1}&tenderNoNumber={2}&stageType={3}&stageIds={4}&openStageType={5}"
                , userName, accessToken, tenderNoNumber, stageType, stageIds, openStageType);

            // The masked request is logged before sending, so the log shows what was asked even if
            // the transfer fails.
            LogHelper.WriteLog(">>>当前进度：申请上传签到信息url:" + url + HideToken(strParam, accessToken));
            string result, sMsg;
            if (HttpWebRequestV2.RequestString(url, strParam, out result, out sMsg))
            {
               // The raw reply is logged for every successful transfer, before the ret check.
               LogHelper.WriteLog(">>>当前进度：申请上传签到附件----------服务器的签到返回字符串：" + result);
               if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    lInfo = JsonResultPack.GetInstance(result).Msg;

                    // The data section is read as a flat dictionary of strings, and only its
                    // fileRelationId entry is used.
                    string dataInfo = JsonResultPack.GetInstance(result).Data;
                    Dictionary<string, string> dic = JsonResolveTool.Deserialize<Dictionary<string, string>>(dataInfo);
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    // When the data lacks fileRelationId, "" is returned and lInfo keeps the
                    // server message.
                    if (dic.ContainsKey("fileRelationId"))
                        return dic["fileRelationId"];
                    return "";
                }
                else
                {
                    // On a server error the raw reply is logged on its own line and the empty
                    // string is returned, the same result as a missing id.
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误(开标签到上传附件申请：applyBidOpeningBatchPacksSignFile)");
                    LogHelper.WriteLog(result);
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return "";
                }
            }

            // Reached after a transport failure. An empty string is the "no id" result in every case.
            lInfo = sMsg;
            return "";
        }

        /// <summary>
        /// 批量开标签到
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packCodes"></param>
        /// <param name="stageType"></param>
        /// <param name="stageIds"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="organizationName"></param>
        /// <param name="legalAgent"></param>
        /// <param name="telephoneNumber"></param>
        /// <param name="post"></param>
        /// <param name="remark"></param>
        /// <param name="caType"></param>
        /// <param name="openStageType"></param>
        /// <param name="email"></param>
        /// <param name="projectLeader"></param>
        /// <param name="projectLeaderTel"></param>
        /// <param name="emailAddress"></param>
        /// <param name="workCompanyname"></param>
        /// <param name="fileRelationId"></param>
        /// <param name="fileName"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool BatchBidOpeningSign(string userName, string password, string accessToken, string tenderNo, string packCodes, string stageType, string stageIds, string tenderNoNumber, string organizationName,
            string legalAgent, string telephoneNumber, string post, string remark, string caType, string openStageType, string email, string projectLeader, string projectLeaderTel, string emailAddress, string workCompanyname
            , string fileRelationId,string fileName, ref string lInfo)
        {
            // This overload posts to the same bidOpeningBatchPacksSign path as the shorter one. It
            // adds project leader, leader phone, email address, company name, and an attachment's
            // fileRelationId and fileName. fileRelationId is also the key that
            // ApplyBidOpeningBatchPacksSignFile reads from its reply.
            string url = URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetBidSupplierOpeningServiceUrl(), "bidOpeningBatchPacksSign");

            // Indices run from 0 to 20, with 14 used twice, giving 22 key=value pairs. email and
            // emailAddress are separate arguments sent under different keys. Adding a field means
            // adding both the key and an argument at the matching index.
            string strParam = string.Format("userName={0}&accessToken={1}&tenderNo={2}&packCodes={3}&stageType={4}&stageIds={5}&tenderNoNumber={6}&organizationName={7}"
                   + "&legalAgent={8}&telephoneNumber={9}&post={10}&remark={11}&caType={12}&openStageType={13}&Email={14}&email={14}&projectLeader={15}&projectLeaderTel={16}&emailAddress={17}&workCompanyname={18}&fileRelationId={19}&fileName={20}"
                       , userName, accessToken, tenderNo, packCodes, stageType, stageIds, tenderNoNumber, organizationName, legalAgent, telephoneNumber, post, remark, caType, openStageType, email, projectLeader, projectLeaderTel, emailAddress, workCompanyname
            , fileRelationId, fileName);
            string result, sMsg;
            if (HttpWebRequestV2.RequestString(url, strParam, out result, out sMsg)) 
            {
                // This line is written for every successful transfer, before the ret check. It
                // therefore appears even when the server then rejects the sign-in, despite its
                // wording.
                LogHelper.WriteLog(">>>当前进度：批量签到完成 ------请求签到url:" + url + HideToken(strParam, accessToken));
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    // On an OK reply the request and the reply are logged together, so the same
                    // request is logged twice for an accepted sign-in.
                    LogHelper.WriteLog(">>>当前进度：批量签到完成 ------请求签到url:" + url + HideToken(strParam, accessToken) + "----------服务器的签到返回字符串：" + result);
                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误(开标签到：bidOpeningSign)");
                    // As in the shorter overload, the error line holds user and tender but no
                    // pack, since several packs are involved.
                    string Msg = string.Format("{0} {1}", userName, tenderNo);
                    LogHelper.WriteLog(Msg + result);
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return false;
                }
            }
            else
            {
                lInfo = sMsg;
                return false;
            }
        }

        /// <summary>
        /// 获取签到信息
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packCode"></param>
        /// <param name="stageType"></param>
        /// <param name="stageId"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public BidOpeningSignInfo GetBidOpeningSignInfo(string userName, string password, string accessToken, string tenderNo, string packCode, string stageType
            , string stageId, string tenderNoNumber, string openStageType, ref string lInfo)
        {
            // Reads the sign-in record for one pack from getBidOpeningSignInfo. The
            // bidOpeningSignInfo entry of the reply data is mapped to a single BidOpeningSignInfo
            // object.
            string url = URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetBidSupplierOpeningServiceUrl(), "getBidOpeningSignInfo");
            string strParam = string.Format("userName={0}&accessToken={1}&tenderNo={2}&packCode={3}&stageType={4}&stageId={5}&tenderNoNumber={6}&openStageType={7}"
                    , userName, accessToken, tenderNo, packCode, stageType, stageId, tenderNoNumber, openStageType);
            string result, sMsg;
            if (HttpWebRequestV2.RequestString(url, strParam, out result, out sMsg))
            {
                // The reply is logged before the ret check on every successful transfer.
                LogHelper.WriteLog(">>>当前进度：(获取签到信息：getBidOpeningSignInfo)结果" + result);
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    string resValue = JsonResultPack.GetInstance(result).GetDataKeyValue("bidOpeningSignInfo");
                    // An OK reply with a missing or empty bidOpeningSignInfo returns null with
                    // lInfo untouched. From the return value alone, this is indistinguishable from
                    // a failure.
                    if (string.IsNullOrEmpty(resValue))
                        return null;
                    BidOpeningSignInfo BidOpeningSignInfo = JsonResolveTool.Deserialize<BidOpeningSignInfo>(resValue);
                    // lInfo takes the server Msg only once an object has been built.
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return BidOpeningSignInfo;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误(获取签到信息：getBidOpeningSignInfo)");
                    string Msg = string.Format("{0} {1} {2} ", userName, tenderNo, packCode);
                    LogHelper.WriteLog(Msg + result);
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return null;
                }
            }
            else
            {
                lInfo = sMsg;
                return null;
            }
        }

        /// <summary>
        /// 获取投标信封
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packCode"></param>
        /// <param name="stageType"></param>
        /// <param name="stageId"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<BidEnvelope> GetBidEnvelope(string userName, string password, string accessToken, string tenderNo, string packCode, string stageType, string stageId, string tenderNoNumber, string openStageType, string bidType, ref string lInfo)
        {
            string url = "";
            // Lists the bid envelopes of one pack through getBidEnvelope. bidType is sent after
            // openStageType as one more field, passed as given.
            url = URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetBidSupplierOpeningServiceUrl(), "getBidEnvelope");
            string strParam = string.Format("userName={0}&accessToken={1}&tenderNo={2}&packCode={3}&stageType={4}&stageId={5}&tenderNoNumber={6}&openStageType={7}&bidType={8}"
                    , userName, accessToken, tenderNo, packCode, stageType, stageId, tenderNoNumber, openStageType, bidType);

            string result, sMsg;
            if (HttpWebRequestV2.RequestString(url, strParam, out result, out sMsg))
            {
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    string bidEnvelopeList = JsonResultPack.GetInstance(result).GetDataKeyValue("bidEnvelopeList");
                    // A missing or empty bidEnvelopeList gives null before lInfo is written, the
                    // same pattern as in GetBidOpeningStatusInfoList.
                    if (string.IsNullOrEmpty(bidEnvelopeList)) return null;
                    //解析数据
                    List<BidEnvelope> list = JsonResolveTool.Deserialize<List<BidEnvelope>>(bidEnvelopeList);
                    // The server Msg is passed back only when a list was produced.
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return list;
                }
                else
                {
                    // The error log names the path and then writes user, tender and pack in front
                    // of the raw reply.
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误(获取投标信封：getBidEnvelope)");
                    string Msg = string.Format("{0} {1} {2} ", userName, tenderNo, packCode);
                    LogHelper.WriteLog(Msg + result);
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return null;
                }
            }
            else
            {
                lInfo = sMsg;
                return null;
            }
        }
        /// <summary>
        /// 提交开标信封
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packCode"></param>
        /// <param name="stageType"></param>
        /// <param name="stageId"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="bidOpeningEnvelope"></param>
        /// <param name="openStageType"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool SubmmitBidOpeningEnvelope(string userName, string password, string accessToken, string tenderNo, string packCode, string stageType, string stageId, string tenderNoNumber, string bidOpeningEnvelope, string openStageType, string bidType, ref string lInfo)
        {
            // Posts one envelope's content for a pack to submmitBidOpeningEnvelope. The path comes
            // from this literal, not from the method name, so renaming the method does not change
            // what is called.
            string url = URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetBidSupplierOpeningServiceUrl(), "submmitBidOpeningEnvelope");
            // The envelope content is inserted as passed in: HttpWebRequestV2 escapes the whole
            // parameter string, '+' included.
            string strParam = string.Format("userName={0}&accessToken={1}&tenderNo={2}&packCode={3}&stageType={4}&stageId={5}&tenderNoNumber={6}&bidOpeningEnvelope={7}&openStageType={8}&bidType={9}"
                    , userName, accessToken, tenderNo, packCode, stageType, stageId, tenderNoNumber, bidOpeningEnvelope, openStageType, bidType);

            string result, sMsg;
            // No request or reply is logged unless the server answers with an error.
            if (HttpWebRequestV2.RequestString(url, strParam, out result, out sMsg))
            {
                // The result is a plain accept flag. The server Msg goes to lInfo on both
                // acceptance and refusal.
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误(提交开标信封：submmitBidOpeningEnvelope)");
                    string Msg = string.Format("{0} {1} {2} ", userName, tenderNo, packCode);
                    LogHelper.WriteLog(Msg + result);
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return false;
                }
            }
            else
            {
                // A failed transfer returns false with sMsg, the same as a refusal from the
                // caller's point of view.
                lInfo = sMsg;
                return false;
            }
        }

        /// <summary>
        /// 开标消息投标人获取
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packCode"></param>
        /// <param name="stageType"></param>
        /// <param name="stageId"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="lastTime"></param>
        /// <param name="openStageType"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<BidOpeningNoticeInfo> GetBidOpeningNoticeList(string userName, string password, string accessToken, string tenderNo, string packCode, string stageType, string stageId, string tenderNoNumber, string lastTime, string openStageType, ref string lInfo)
        {
            // This is the only method whose base URL comes from GetBidOpeningNoticeServiceUrl
            // instead of the supplier opening service URL, so the two can be configured
            // separately. lastTime is passed through as given; the method neither parses nor
            // compares it.
            string url = URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetBidOpeningNoticeServiceUrl(), "getBidOpeningNoticeList");
            string strParam = string.Format("userName={0}&accessToken={1}&tenderNo={2}&packCode={3}&stageType={4}&stageId={5}&tenderNoNumber={6}&lastTime={7}&openStageType={8}"
                    , userName, accessToken, tenderNo, packCode, stageType, stageId, tenderNoNumber, lastTime, openStageType);

            string result, sMsg;
            // The notice request is not logged, so only server errors leave a trace here.
            if (HttpWebRequestV2.RequestString(url, strParam, out result, out sMsg))
            {
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    string bidOpeningNoticeInfoList = JsonResultPack.GetInstance(result).GetDataKeyValue("bidOpeningNoticeInfoList");
                    // Unlike the other list readers, an OK reply with a missing or empty
                    // bidOpeningNoticeInfoList gives an empty list instead of null. This lets a
                    // caller tell an empty OK reply apart from the null of a failed call.
                    if (string.IsNullOrEmpty(bidOpeningNoticeInfoList)) return new List<BidOpeningNoticeInfo>();
                    //解析数据
                    List<BidOpeningNoticeInfo> list = JsonResolveTool.Deserialize<List<BidOpeningNoticeInfo>>(bidOpeningNoticeInfoList);
                    // lInfo is set only after deserializing. The empty-list path above returns
                    // with lInfo untouched.
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return list;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误(获取开标消息：getBidOpeningNoticeList)");
                    string Msg = string.Format("{0} {1} {2} ", userName, tenderNo, packCode);
                    LogHelper.WriteLog(Msg + result);
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return null;
                }
            }
            else
            {
                lInfo = sMsg;
                return null;
            }
        }

        /// <summary>
        /// 招标信封解密失败通知
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packCode"></param>
        /// <param name="stageType"></param>
        /// <param name="stageId"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="failureCause"></param>
        /// <param name="openStageType"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool DecryptEnvelopeFailure(string userName, string password, string accessToken, string tenderNo, string packCode, string stageType, string stageId, string tenderNoNumber, string failureCause, string openStageType, ref string lInfo)
        {

            // Reports to decryptEnvelopeFailure that a pack's envelope could not be decrypted.
            // failureCause is sent as given.
            string url = URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetBidSupplierOpeningServiceUrl(), "decryptEnvelopeFailure");
            string strParam = string.Format("userName={0}&accessToken={1}&tenderNo={2}&packCode={3}&stageType={4}&stageId={5}&tenderNoNumber={6}&failureCause={7}&openStageType={8}"
                    , userName, accessToken, tenderNo, packCode, stageType, stageId, tenderNoNumber, failureCause, openStageType);

            string result, sMsg;
            if (HttpWebRequestV2.RequestString(url, strParam, out result, out sMsg))
            {
                // The flag is true only for an OK reply. The server Msg is copied to lInfo on both
                // outcomes.
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return true;
                }
                else
                {
                    // The error log uses the path name decryptEnvelopeFailure so entries can be
                    // found by endpoint.
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误(招标信封解密失败通知：decryptEnvelopeFailure)");
                    string Msg = string.Format("{0} {1} {2} ", userName, tenderNo, packCode);
                    LogHelper.WriteLog(Msg + result);
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return false;
                }
            }
            else
            {
                lInfo = sMsg;
                return false;
            }
        }

        /// <summary>
        /// 退出开标室
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packCode"></param>
        /// <param name="stageType"></param>
        /// <param name="stageId"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="openStageType"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool ExitOpenRoom(string userName, string password, string accessToken, string tenderNo, string packCode, string stageType, string stageId, string tenderNoNumber, string openStageType, ref string lInfo)
        {
            // Tells exitOpenRoom that the user leaves the room for one pack. Unlike
            // EnterBidOpening, it names a single packCode and stageId.
            string url = URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetBidSupplierOpeningServiceUrl(), "exitOpenRoom");
            // This parameter string begins with '&'. The same form is used in
            // GetBidOpeningDecryptTime and in the last three request methods.
            string strParam = string.Format("&userName={0}&accessToken={1}&tenderNo={2}&packCode={3}&stageType={4}&stageId={5}&tenderNoNumber={6}&openStageType={7}"
                    , userName, accessToken, tenderNo, packCode, stageType, stageId, tenderNoNumber, openStageType);

            string result, sMsg;
            if (HttpWebRequestV2.RequestString(url, strParam, out result, out sMsg))
            {
                // Success and refusal are both reported through the return value, with the server
                // Msg in lInfo.
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误(退出开标室：exitOpenRoom)");
                    string Msg = string.Format("{0} {1} {2} ", userName, tenderNo, packCode);
                    LogHelper.WriteLog(Msg + result);
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return false;
                }
            }
            else
            {
                lInfo = sMsg;
                return false;
            }
        }




        /// <summary>
        /// 获取项目信封文件信息列表
        /// </summary>
        /// <param name="userName">用户标识</param>
        /// <param name="accessToken">accessToken</param>
        /// <param name="tenderNoNumber">标识：项目编号|项目名称</param>
        /// <param name="stageId">标段编号</param>
        /// <param name="stageType">标段类型</param>
        /// <param name="openStageType">开标阶段类型</param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public BidOpeningFileBaseInfoList GetBidOpeningFileInfo(string userName, string password, string accessToken, string tenderNo, string packCode, string stageType, string stageId, string tenderNoNumber, string openStageType, ref string lInfo)
        {
            // Builds a BidOpeningFileBaseInfoList from two entries of the reply data:
            // bidOpeningTime becomes OpenFileDecryptTime, and fileInfoList becomes OpenFileList.
            string url = URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetBidSupplierOpeningServiceUrl(), "getBidOpeningFileInfo");
            string strParam = string.Format("userName={0}&accessToken={1}&tenderNo={2}&packCode={3}&stageType={4}&stageId={5}&tenderNoNumber={6}&openStageType={7}"
                    , userName, accessToken, tenderNo, packCode, stageType, stageId, tenderNoNumber, openStageType);
            // The try covers the request and both deserializations. A parse failure is logged,
            // its message is put in lInfo, and the method returns null.
            try
            {
                string result, sMsg;
                if (HttpWebRequestV2.RequestString(url, strParam, out result, out sMsg))
                {
                    // The reply is logged in full before the ret is checked.
                    LogHelper.WriteLog("投标人解密相关信息：" + result);
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // The entity exists only for an OK reply. On success lInfo is not written,
                        // so it keeps whatever the caller passed in.
                        BidOpeningFileBaseInfoList entity = new BidOpeningFileBaseInfoList();

                        // The time is stored as the raw string from the reply, with no parsing or
                        // format check.
                        string bidOpeningTime = JsonResultPack.GetInstance(result).GetDataKeyValue("bidOpeningTime");
                        //开标时间！
                        entity.OpenFileDecryptTime = bidOpeningTime;

                        // fileInfoList is deserialized without an empty check. Anything
                        // JsonResolveTool throws is handled by the catch below.
                        string strBidOpeningFileList = JsonResultPack.GetInstance(result).GetDataKeyValue("fileInfoList");
                        //文件列表！
                        entity.OpenFileList = JsonResolveTool.Deserialize<List<BidOpeningFileBaseInfo>>(strBidOpeningFileList);
                        return entity;
                    }
                    else
                    {
                        LogHelper.WriteLog(">>>当前进度：服务器返回错误(获取开标信息：getBidOpeningFileInfo)");
                        string Msg = string.Format("{0} {1} {2} ", userName, tenderNo, packCode);
                        LogHelper.WriteLog(Msg + result);
                        // A server error returns null from inside the try, before the shared
                        // return at the end.
                        lInfo = JsonResultPack.GetInstance(result).Msg;
                        return null;
                    }
                }
                else
                {
                    // After a failed transfer, control falls through to the final return null,
                    // with sMsg in lInfo.
                    lInfo = sMsg;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                // lInfo gets the exception message, so the caller sees parse errors in the same
                // slot as server messages.
                lInfo = ex.Message;
            }
            return null;
        }

        /// <summary>
        /// 获取开标一览表
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packCode"></param>
        /// <param name="stageType"></param>
        /// <param name="stageId"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="openStageType"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public string GetSupplierBidPrice(string userName, string password, string accessToken, string tenderNo, string packCode, string stageType, string stageId, string tenderNoNumber, string openStageType, ref string lInfo)
        {
            string url = "";
            // Reads the supplier's price table from getSupplierBidPriceXML. The reply data holds
            // it as a string under supplierBidPrice, which is returned without parsing.
            url = URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetBidSupplierOpeningServiceUrl(), "getSupplierBidPriceXML");
            string strParam = string.Format("userName={0}&accessToken={1}&tenderNo={2}&packCode={3}&stageType={4}&stageId={5}&tenderNoNumber={6}&openStageType={7}"
                    , userName, accessToken, tenderNo, packCode, stageType, stageId, tenderNoNumber, openStageType);

            string result, sMsg;
            if (HttpWebRequestV2.RequestString(url, strParam, out result, out sMsg))
            {
                // Data is read as flat string pairs, so the table must arrive as one string value
                // rather than a nested object.
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    string ResItem = JsonResultPack.GetInstance(result).Data;
                    //解析数据
                    Dictionary<string, string> dic = JsonResolveTool.Deserialize<Dictionary<string, string>>(ResItem);
                    // lInfo first takes the server Msg. If supplierBidPrice is missing, it is
                    // overwritten with a fixed message plus user, tender and pack.
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    if (dic.ContainsKey("supplierBidPrice")) return dic["supplierBidPrice"];
                    else
                    {
                        // For user u, tender T and pack P the suffix is "u T P ", with the
                        // trailing space the format string adds.
                        string Msg = string.Format("{0} {1} {2} ", userName, tenderNo, packCode);
                        lInfo = "服务器返回获取开标一览表XML文件格式不正确！" + Msg;
                        return null;
                    }
                }
                else
                {
                    // The error log uses the method name getSupplierBidPrice, while the request
                    // path above is getSupplierBidPriceXML.
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误(获取开标一览表XML文件：getSupplierBidPrice)");
                    string Msg = string.Format("{0} {1} {2} ", userName, tenderNo, packCode);
                    LogHelper.WriteLog(Msg + result);
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return null;
                }
            }
            else
            {
                lInfo = sMsg;
                return null;
            }
        }

        /// <summary>
        /// 获取开标一览表总表数据
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packCode"></param>
        /// <param name="stageType"></param>
        /// <param name="stageId"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="openStageType"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public string GetAllSupplierBidPriceList(string userName, string password, string accessToken, string tenderNo, string packCode, string stageType, string stageId, string tenderNoNumber, string openStageType, ref string lInfo)
        {
            string url = "";
            // Same shape as GetSupplierBidPrice, but it returns the allSupplierBidPriceList entry
            // of the reply data as one unparsed string.
            url = URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetBidSupplierOpeningServiceUrl(), "getAllSupplierBidPriceList");
            string strParam = string.Format("userName={0}&accessToken={1}&tenderNo={2}&packCode={3}&stageType={4}&stageId={5}&tenderNoNumber={6}&openStageType={7}"
                    , userName, accessToken, tenderNo, packCode, stageType, stageId, tenderNoNumber, openStageType);

            string result, sMsg;
            if (HttpWebRequestV2.RequestString(url, strParam, out result, out sMsg))
            {
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    string ResItem = JsonResultPack.GetInstance(result).Data;
                    //解析数据
                    Dictionary<string, string> dic = JsonResolveTool.Deserialize<Dictionary<string, string>>(ResItem);
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    // A missing key turns an OK reply into null with a fixed message in lInfo. The
                    // server Msg set just before is lost in that case.
                    if (dic.ContainsKey("allSupplierBidPriceList")) return dic["allSupplierBidPriceList"];
                    else
                    {
                        string Msg = string.Format("{0} {1} {2} ", userName, tenderNo, packCode);
                        lInfo = "服务器返回获取开标一览表总表数据格式不正确！" + Msg;
                        return null;
                    }
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误(获取开标一览表总表数据：getAllSupplierBidPriceList)");
                    string Msg = string.Format("{0} {1} {2} ", userName, tenderNo, packCode);
                    LogHelper.WriteLog(Msg + result);
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return null;
                }
            }
            else
            {
                lInfo = sMsg;
                return null;
            }
        }

        /// <summary>
        /// 确认/提交开标结果
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packCode"></param>
        /// <param name="stageType"></param>
        /// <param name="stageId"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="resultType"></param>
        /// <param name="openStageType"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool SubmitBidOpeningResult(string userName, string password, string accessToken, string tenderNo, string packCode, string stageType, string stageId, string tenderNoNumber, string resultType, string openStageType, ref string lInfo)
        {
            // Sends a pack's confirmation or objection to submitBidOpeningResult. resultType
            // carries the choice and is passed as given, with no check of its value here.
            string url = URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetBidSupplierOpeningServiceUrl(), "submitBidOpeningResult");
            string strParam = string.Format("userName={0}&accessToken={1}&tenderNo={2}&packCode={3}&stageType={4}&stageId={5}&tenderNoNumber={6}&resultType={7}&openStageType={8}"
                    , userName, accessToken, tenderNo, packCode, stageType, stageId, tenderNoNumber, resultType, openStageType);

            string result, sMsg;
            if (HttpWebRequestV2.RequestString(url, strParam, out result, out sMsg))
            {
                // A true return means the server accepted the submission; both outcomes copy the
                // server Msg into lInfo.
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误(确认或质疑开标结果：submitBidOpeningResult)");
                    string Msg = string.Format("{0} {1} {2} ", userName, tenderNo, packCode);
                    LogHelper.WriteLog(Msg + result);
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return false;
                }
            }
            else
            {
                lInfo = sMsg;
                return false;
            }
        }

        /// <summary>
        /// 获取供应商开标文件
        /// </summary>
        /// <param name="userName">授权用户代码标识（投标人账号）</param>
        /// <param name="password">密码</param>
        /// <param name="accessToken">accessToken</param>
        /// <param name="tenderNo">项目唯一标识</param>
        /// <param name="packCode">标段(包)标识</param>
        /// <param name="stageType">标段类型</param>
        /// <param name="stageId">标段编号</param>
        /// <param name="tenderNoNumber">项目编号</param>
        /// <param name="fileFrom">获取文件类型</param>
        /// <param name="lInfo"></param>
        /// <returns>返回文件的下载地址</returns>
        public string GetSupplierBidOpeningFileUrl(string userName, string password, string accessToken, string tenderNo, string packCode, string stageType, string stageId, string tenderNoNumber, string fileFrom, string openStageType, ref string lInfo)
        {
            string url = "";
            // Asks getSupplierBidOpeningFile for the download address of one kind of file named by
            // fileFrom, and returns the downUrl entry. No file is downloaded here.
            url = URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetBidSupplierOpeningServiceUrl(), "getSupplierBidOpeningFile");
            string strParam = string.Format("userName={0}&accessToken={1}&tenderNo={2}&packCode={3}&stageType={4}&stageId={5}&tenderNoNumber={6}&fileFrom={7}&openStageType={8}"
                    , userName, accessToken, tenderNo, packCode, stageType, stageId, tenderNoNumber, fileFrom, openStageType);

            string result, sMsg;
            if (HttpWebRequestV2.RequestString(url, strParam, out result, out sMsg))
            {
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    string ResItem = JsonResultPack.GetInstance(result).Data;
                    //解析数据
                    Dictionary<string, string> dic = JsonResolveTool.Deserialize<Dictionary<string, string>>(ResItem);
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    // A reply without downUrl gives null, and lInfo is replaced by a fixed message
                    // followed by user, tender and pack.
                    if (dic.ContainsKey("downUrl")) return dic["downUrl"];
                    else
                    {
                        string Msg = string.Format("{0} {1} {2} ", userName, tenderNo, packCode);
                        lInfo = "服务器返回下载文件地址的url的数据格式不正确！" + Msg;
                        return null;
                    }
                }
                else
                {
                    // fileFrom is added to the error log because the path alone does not show
                    // which file kind was requested.
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误(获取开标相关文件：getSupplierBidOpeningFile)  文件类型：" + fileFrom);
                    string Msg = string.Format("{0} {1} {2} ", userName, tenderNo, packCode);
                    LogHelper.WriteLog(Msg + result);
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return null;
                }
            }
            else
            {
                lInfo = sMsg;
                return null;
            }
        }

        /// <summary>
        /// 获取开标一览表确认文件模板下载地址
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packCode"></param>
        /// <param name="stageType"></param>
        /// <param name="stageId"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public string GetBidOpeningConfirmPdfTemplate(string userName, string password, string accessToken, string tenderNo, string packCode, string stageType, string stageId, string tenderNoNumber, string openStageType, ref string lInfo)
        {
            string url = "";
            // Returns downUrl from getBidOpeningConfirmPdfTemplate. Unlike
            // GetSupplierBidOpeningFileUrl, there is no fileFrom, and its missing-key message has
            // no user, tender or pack.
            url = URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetBidSupplierOpeningServiceUrl(), "getBidOpeningConfirmPdfTemplate");
            string strParam = string.Format("userName={0}&accessToken={1}&tenderNo={2}&packCode={3}&stageType={4}&stageId={5}&tenderNoNumber={6}&openStageType={7}"
                    , userName, accessToken, tenderNo, packCode, stageType, stageId, tenderNoNumber, openStageType);

            string result, sMsg;
            if (HttpWebRequestV2.RequestString(url, strParam, out result, out sMsg))
            {
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    string ResItem = JsonResultPack.GetInstance(result).Data;
                    //解析数据
                    Dictionary<string, string> dic = JsonResolveTool.Deserialize<Dictionary<string, string>>(ResItem);
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    if (dic.ContainsKey("downUrl")) return dic["downUrl"];
                    else
                    {

                        // This fixed message replaces the server Msg set just before. null tells
                        // the caller there is no address to fetch.
                        lInfo = "获取开标一览表确认文件模板下载地址的url的数据格式不正确！";
                        return null;
                    }
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误(获取开标一览表确认文件模板下载地址：getBidOpeningConfirmPdfTemplate)");
                    string Msg = string.Format("{0} {1} {2} ", userName, tenderNo, packCode);
                    LogHelper.WriteLog(Msg + result);
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return null;
                }
            }
            else
            {
                lInfo = sMsg;
                return null;
            }
        }

        /// <summary>
        /// Posts applyBidOpenGuarantee for one pack and reduces the reply to an accept flag, with
        /// the server Msg in lInfo either way.
        /// </summary>
        public bool ApplyBidOpenGuarantee(string userName, string password, string accessToken, string tenderNo, string packCode, string stageType, string stageId, string tenderNoNumber, string openStageType, ref string lInfo)
        {
            string url = URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetBidSupplierOpeningServiceUrl(), "applyBidOpenGuarantee");
            string strParam = string.Format("userName={0}&accessToken={1}&tenderNo={2}&packCode={3}&stageType={4}&stageId={5}&tenderNoNumber={6}&openStageType={7}"
                    , userName, accessToken, tenderNo, packCode, stageType, stageId, tenderNoNumber, openStageType);

            string result, sMsg;
            if (HttpWebRequestV2.RequestString(url, strParam, out result, out sMsg))
            {
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return true;
                }
                else
                {
                    // The error log here has only a progress label, not the server-error wording
                    // used elsewhere. The raw reply follows on the next line.
                    LogHelper.WriteLog(">>>当前进度：申请开标保障 ");
                    string Msg = string.Format("{0} {1} {2} ", userName, tenderNo, packCode);
                    LogHelper.WriteLog(Msg + result);
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return false;
                }
            }
            else
            {
                // A failed transfer returns false with the transport message, the same as a server
                // refusal.
                lInfo = sMsg;
                return false;
            }
        }

        /// <summary>
        /// 供应商插拔CA状态提示
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packCode"></param>
        /// <param name="stageType"></param>
        /// <param name="stageId"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="openStageType"></param>
        /// <param name="caStatus"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool SubmitCAInOutStatus(string userName, string password, string accessToken, string tenderNo, string packCode, string stageType, string stageId, string tenderNoNumber, string openStageType, string caStatus, ref string lInfo)
        {
            // Reports the CA state for one pack to submitCAInOutStatus. caStatus is the last field
            // and is passed as given; this method does not check its value.
            string url = URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetBidSupplierOpeningServiceUrl(), "submitCAInOutStatus");
            string strParam = string.Format("userName={0}&accessToken={1}&tenderNo={2}&packCode={3}&stageType={4}&stageId={5}&tenderNoNumber={6}&openStageType={7}&caStatus={8}"
                    , userName, accessToken, tenderNo, packCode, stageType, stageId, tenderNoNumber, openStageType, caStatus);

            string result, sMsg;
            if (HttpWebRequestV2.RequestString(url, strParam, out result, out sMsg))
            {
                // The result is an accept flag. The server Msg goes to lInfo on both outcomes.
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return true;
                }
                else
                {
                    // The error log holds a label and then user, tender and pack with the raw
                    // reply.
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误(提交投标人插拔CA状态)");
                    string Msg = string.Format("{0} {1} {2} ", userName, tenderNo, packCode);
                    LogHelper.WriteLog(Msg + result);
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return false;
                }
            }
            else
            {
                lInfo = sMsg;
                return false;
            }
        }



        /// <summary>
        /// 获取开标解密时间
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packCode"></param>
        /// <param name="stageType"></param>
        /// <param name="stageId"></param>
        /// <param name="tenderNoNumber"></param>
        /// <returns></returns>
        public string GetBidOpeningDecryptTime(string userName, string password, string accessToken, string tenderNo, string packCode, string stageType, string stageId, string tenderNoNumber,
           string openStageType, ref string lInfo)
        {
            // Reads decryptTime from the data of getBidOpeningDecryptTime and returns it as a raw
            // string.
            string url = URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetBidSupplierOpeningServiceUrl(), "getBidOpeningDecryptTime");
            string strParam = string.Format("&userName={0}&accessToken={1}&tenderNo={2}&packCode={3}&stageType={4}&stageId={5}&tenderNoNumber={6}&openStageType={7}"
                    , userName, accessToken, tenderNo, packCode, stageType, stageId, tenderNoNumber, openStageType);

            string result, sMsg;
            if (HttpWebRequestV2.RequestString(url, strParam, out result, out sMsg))
            {
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    // On an OK reply lInfo is not written in this branch.
                    string ResItem = JsonResultPack.GetInstance(result).Data;
                    //解析数据
                    Dictionary<string, string> dic = JsonResolveTool.Deserialize<Dictionary<string, string>>(ResItem);
                    // A missing decryptTime gives null just as a server error does. The caller can
                    // tell these apart only by whether lInfo changed.
                    if (dic.ContainsKey("decryptTime")) return dic["decryptTime"];
                    else return null;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误(获取解密时间：getBidOpeningDecryptTime)");
                    string Msg = string.Format("{0} {1} {2} ", userName, tenderNo, packCode);
                    LogHelper.WriteLog(Msg + result);
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return null;
                }
            }
            else
            {
                lInfo = sMsg;
                return null;
            }
        }

        /// <summary>
        /// 获取投标人开标状态信息
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="stageType"></param>
        /// <param name="stageId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<BidderPackBidOpeningStatus> GetBidderBidOpeningInfo(string userName, string password, string accessToken, string tenderNo, string stageType, string stageId, string tenderNoNumber, ref string lInfo)
        {
            // Fetches the bidder's per-pack opening states for a stage from
            // getBidderBidOpeningInfo. Like EnterBidOpening, it sends no packCode.
            string url = URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetBidSupplierOpeningServiceUrl(), "getBidderBidOpeningInfo");
            string strParam = string.Format("userName={0}&accessToken={1}&tenderNo={2}&stageType={3}&stageId={4}&tenderNoNumber={5}"
                    , userName, accessToken, tenderNo, stageType, stageId, tenderNoNumber);
            // The URL and the masked parameter string are logged together before sending.
            LogHelper.WriteLog("发送请求：" + url + HideToken(strParam, accessToken));
            string result, sMsg;
            if (HttpWebRequestV2.RequestString(url, strParam, out result, out sMsg))
            {
                // The reply is logged on every successful transfer, before its ret is checked.
                LogHelper.WriteLog("返回数据：" + result);
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    // There is no empty check and no lInfo update on success; the deserialized
                    // list is returned as is.
                    string bidderPackBidOpeningStatusList = JsonResultPack.GetInstance(result).GetDataKeyValue("bidderPackBidOpeningStatusList");
                    //解析数据
                    List<BidderPackBidOpeningStatus> list = JsonResolveTool.Deserialize<List<BidderPackBidOpeningStatus>>(bidderPackBidOpeningStatusList);
                    return list;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误(投标人开标状态信息：getBidderBidOpeningInfo)");
                    // User and tender only, since the request covers a whole stage.
                    string Msg = string.Format("{0} {1}", userName, tenderNo);
                    LogHelper.WriteLog(Msg + result);
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return null;
                }
            }
            else
            {
                lInfo = sMsg;
                return null;
            }
        }

        /// <summary>
        /// 提交开标结果确认文件
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packCode"></param>
        /// <param name="stageType"></param>
        /// <param name="stageId"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="openStageType"></param>
        /// <param name="version"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool ApplySubmitConfirmResultFile(string userName, string password, string accessToken, string tenderNo, string packCode, string stageType, string stageId, string tenderNoNumber, string openStageType, string version, ref string lInfo)
        {

            // Calls applySubmitConfirmResultFile for one pack with a version value passed as
            // given. The return follows BidOpeningApply: true for any reply with a ret code, false
            // for an empty ret or a failed transfer.
            string url = URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetBidSupplierOpeningServiceUrl(), "applySubmitConfirmResultFile");
            string strParam = string.Format("userName={0}&accessToken={1}&tenderNo={2}&packCode={3}&stageType={4}&stageId={5}&tenderNoNumber={6}&openStageType={7}&version={8}"
                    , userName, accessToken, tenderNo, packCode, stageType, stageId, tenderNoNumber, openStageType, version);

            // The URL and masked parameters are logged before sending, and the raw reply after.
            LogHelper.WriteLog("ApplySubmitConfirmResultFile的Url：" + url + HideToken(strParam, accessToken));
            string result, sMsg;
            if (HttpWebRequestV2.RequestString(url, strParam, out result, out sMsg))
            {
                LogHelper.WriteLog("ApplySubmitConfirmResultFile的result：" + result);
                JsonResultPack pack = JsonResultPack.GetInstance(result);

                // With an empty ret, false is returned before lInfo is written.
                if (string.IsNullOrEmpty(pack.Ret)) return false;
                if (pack.RetIsOk())
                {
                    // The OK branch only copies Msg. No reply data is read here, unlike
                    // ApplyBidOpenResult, which reads fileRelationId from the same path.
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误(申请提交项目（包）开标结果确认文件：applySubmitConfirmResultFile)");
                    string Msg = string.Format("{0} {1} {2} ", userName, tenderNo, packCode);
                    LogHelper.WriteLog(Msg + result);
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                }
                // true does not mean the server accepted. A refusal also ends here, with its Msg
                // in lInfo, and the method gives no other signal to tell the two apart.
                return true;

            }
            else
            {
                lInfo = sMsg;
                return false;
            }
        }

        /// <summary>
        /// 获取当前项目（包）开标结果确认相关文件地址
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packCode"></param>
        /// <param name="stageType"></param>
        /// <param name="stageId"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="fileFrom"></param>
        /// <param name="openStageType"></param>
        /// <param name="confirmTime"></param>
        /// <param name="version"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public string GetConfirmBidOpeningResultInfo(string userName, string password, string accessToken, string tenderNo, string packCode, string stageType, string stageId, string tenderNoNumber, string fileFrom, string openStageType, out string confirmTime, out string version, ref string lInfo)
        {
            // Reads confirmation details for one pack from getConfirmBidOpeningResultInfo. The
            // download address is the return value; confirmTime and version come back as out
            // values.
            string url = URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetBidSupplierOpeningServiceUrl(), "getConfirmBidOpeningResultInfo");
            // fileFrom is placed last in the query, after openStageType, although it comes before
            // openStageType in the parameter list.
            string strParam = string.Format("userName={0}&accessToken={1}&tenderNo={2}&packCode={3}&stageType={4}&stageId={5}&tenderNoNumber={6}&openStageType={7}&fileFrom={8}"
                    , userName, accessToken, tenderNo, packCode, stageType, stageId, tenderNoNumber, openStageType, fileFrom);
            LogHelper.WriteLog("GetConfirmBidOpeningResultInfo的Url：" + url + HideToken(strParam, accessToken));
            // Both out values start as empty strings so every return path leaves them assigned.
            // They stay empty on any failure.
            confirmTime = "";
            version = "";
            string result, sMsg;
            if (HttpWebRequestV2.RequestString(url, strParam, out result, out sMsg))
            {
                LogHelper.WriteLog("GetConfirmBidOpeningResultInfo的result：" + result);
                // lInfo is not written on an OK reply, even when null is returned for a missing
                // downUrl.
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    string ResItem = JsonResultPack.GetInstance(result).Data;
                    //解析数据
                    Dictionary<string, string> dic = JsonResolveTool.Deserialize<Dictionary<string, string>>(ResItem);
                    // A missing confirmTime leaves the empty string set before the request.
                    if (dic.ContainsKey("confirmTime")) confirmTime = dic["confirmTime"];
                    // The value under "version" is handed back through the out parameter. When the
                    // data holds downUrl, that is returned. If downUrl is absent the method returns
                    // null while confirmTime and version may already be filled.
                    if (dic.ContainsKey("version")) version = dic["version"];
                    if (dic.ContainsKey("downUrl")) return dic["downUrl"];

                    return null;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误(获取项目（包）确认开标结果时间：getBidOpeningResultTime)");
                    string Msg = string.Format("{0} {1} {2} ", userName, tenderNo, packCode);
                    LogHelper.WriteLog(Msg + result);
                    // Only a non-OK reply or a failed transfer puts a message into lInfo in this
                    // method.
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return null;
                }
            }
            else
            {
                lInfo = sMsg;
                return null;
            }
        }

        /// <summary>
        /// 获取最高限价
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packCode"></param>
        /// <param name="stageType"></param>
        /// <param name="stageId"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public string GetMaxLimitPrice(string userName, string password, string accessToken, string tenderNo, string packCode, string stageType, string stageId, string tenderNoNumber, ref string lInfo)
        {
            string url = "";
            // Reads maxLimitPrice from getMaxLimitPrice as a string. Unlike most calls here, no
            // openStageType is sent.
            url = URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetBidSupplierOpeningServiceUrl(), "getMaxLimitPrice");
            string strParam = string.Format("userName={0}&accessToken={1}&tenderNo={2}&packCode={3}&stageType={4}&stageId={5}&tenderNoNumber={6}"
                    , userName, accessToken, tenderNo, packCode, stageType, stageId, tenderNoNumber);

            string result, sMsg;
            if (HttpWebRequestV2.RequestString(url, strParam, out result, out sMsg))
            {
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    string ResItem = JsonResultPack.GetInstance(result).Data;
                    //解析数据
                    Dictionary<string, string> dic = JsonResolveTool.Deserialize<Dictionary<string, string>>(ResItem);
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    // The value is returned as text; no number parsing happens here.
                    if (dic.ContainsKey("maxLimitPrice")) return dic["maxLimitPrice"];
                    else
                    {
                        // A missing key gives a message with user, tender and pack in one Format
                        // call. For u, T and P it ends "u T P" with no trailing space.
                        lInfo = string.Format("服务器返回最高限价数据格式不正确！{0} {1} {2}", userName, tenderNo, packCode);
                        return null;
                    }
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误(获取最高限价：getMaxLimitPrice)");
                    string Msg = string.Format("{0} {1} {2} ", userName, tenderNo, packCode);
                    LogHelper.WriteLog(Msg + result);
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return null;
                }
            }
            else
            {
                lInfo = sMsg;
                return null;
            }
        }

        /// <summary>
        /// 获取投标人确认开标结果信息【供证券模块使用】
        /// </summary>
        /// <param name="userName">授权用户代码标识（投标人账号）</param>
        /// <param name="accessToken">accessToken</param>
        /// <param name="tenderNoNumber">项目唯一标识</param>
        /// <param name="stageId">标段(包)ID</param>
        /// <param name="stageType">标段类型</param>
        /// <param name="openStageType">开标阶段类型</param>
        /// <param name="fileFrom">获取文件类型</param>
        /// <param name="confirmEndTime">确认截至时间：yyyy-MM-dd HH:mm:ss</param>
        /// <param name="downUrl">开标结果文件的下载地址</param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool GetBidOpenResultInfo(string userName, string accessToken, string tenderNoNumber, string stageId, string stageType, string openStageType, string fileFrom, ref string confirmEndTime, ref string downUrl, ref string lInfo)
        {
            // Calls the same getConfirmBidOpeningResultInfo path as
            // GetConfirmBidOpeningResultInfo. It names the stage only by tenderNoNumber, stageId,
            // stageType and openStageType, and fills ref values instead of out ones.
            string url = URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetBidSupplierOpeningServiceUrl(), "getConfirmBidOpeningResultInfo");
            string strParam = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}&stageId={3}&stageType={4}&openStageType={5}&fileFrom={6}"
                    , userName, accessToken, tenderNoNumber, stageId, stageType, openStageType, fileFrom);
            // Only the URL is logged, not the parameter string, so HideToken is not used here.
            LogHelper.WriteLog("获取确认开标结果信息-请求Url：" + url);
            string result, sMsg;
            if (HttpWebRequestV2.RequestString(url, strParam, out result, out sMsg))
            {
                LogHelper.WriteLog("获取确认开标结果信息-返回结果：" + result);
                // The try covers the reply parsing. An exception is logged and false is returned,
                // with lInfo left as the caller passed it.
                try
                {
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {

                        string ResItem = JsonResultPack.GetInstance(result).Data;
                        //解析数据
                        Dictionary<string, string> dic = JsonResolveTool.Deserialize<Dictionary<string, string>>(ResItem);
                        // downUrl and confirmEndTime are ref, so a key missing from the reply
                        // keeps the caller's earlier value instead of clearing it. The server's
                        // confirmTime key fills confirmEndTime.
                        if (dic.ContainsKey("downUrl")) downUrl = dic["downUrl"];
                        if (dic.ContainsKey("confirmTime")) confirmEndTime = dic["confirmTime"];

                        LogHelper.WriteLog("获取确认开标结果信息：" + result);
                        lInfo = JsonResultPack.GetInstance(result).Msg;
                        LogHelper.WriteLog(lInfo);
                        // true means an OK reply, whether or not either key was present.
                        return true;
                    }
                    else
                    {
                        // A non-OK reply writes its Msg to lInfo and to the log, then returns
                        // false.
                        lInfo = JsonResultPack.GetInstance(result).Msg;
                        LogHelper.WriteLog(lInfo);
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
                lInfo = sMsg;
                return false;
            }
        }

        /// <summary>
        /// 获取开标结果信封/申请上传开标结果信封（用于检测是否提交过确认开标结果文件）
        /// </summary>
        /// <param name="userName">授权用户代码标识（投标人账号）</param>
        /// <param name="accessToken">accessToken</param>
        /// <param name="tenderNoNumber">项目唯一标识</param>
        /// <param name="stageId">标段(包)ID</param>
        /// <param name="stageType">标段类型</param>
        /// <param name="fileRelationId">提交文件标识：（提交时不为空）</param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool ApplyBidOpenResult(string userName, string accessToken, string tenderNoNumber, string stageId, string stageType, ref string fileRelationId, ref string lInfo)
        {
            // Calls applySubmitConfirmResultFile, the same path as ApplySubmitConfirmResultFile,
            // but with only the stage fields. It returns the reply's fileRelationId through a ref
            // parameter.
            string url = URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetBidSupplierOpeningServiceUrl(), "applySubmitConfirmResultFile");
            string strParam = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}&stageId={3}&stageType={4}"
                    , userName, accessToken, tenderNoNumber, stageId, stageType);
            // As in GetBidOpenResultInfo, only the URL is logged, so the token never reaches the
            // log here.
            LogHelper.WriteLog("申请提交确认开标结果信息的fileRelationId-请求Url：" + url);
            string result, sMsg;
            if (HttpWebRequestV2.RequestString(url, strParam, out result, out sMsg))
            {
                LogHelper.WriteLog("申请提交确认开标结果信息的fileRelationId-返回结果：" + result);
                try
                {
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {

                        string ResItem = JsonResultPack.GetInstance(result).Data;
                        //解析数据
                        Dictionary<string, string> dic = JsonResolveTool.Deserialize<Dictionary<string, string>>(ResItem);
                        // fileRelationId is replaced only when the key exists. A value passed in
                        // by the caller survives a reply that lacks the key, while the method
                        // still returns true.
                        if (dic.ContainsKey("fileRelationId")) fileRelationId = dic["fileRelationId"];

                        LogHelper.WriteLog("申请提交确认开标结果信息的fileRelationId：" + result);
                        lInfo = JsonResultPack.GetInstance(result).Msg;
                        LogHelper.WriteLog(lInfo);
                        // Success depends only on the ret code, not on whether an id was found.
                        return true;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(result).Msg;
                        LogHelper.WriteLog(lInfo);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // An exception leaves lInfo unchanged, so the caller sees false with whatever
                    // text lInfo held before.
                    LogHelper.WriteLog("异常", ex);
                    return false;
                }
            }
            else
            {
                lInfo = sMsg;
                return false;
            }
        }

        /// <summary>
        /// 提交开标结果确认文件（提交开标一览表的签字确认文件）
        /// </summary>
        /// <param name="userName">授权用户代码标识（投标人账号）</param>
        /// <param name="accessToken">accessToken</param>
        /// <param name="tenderNoNumber">项目编号</param>
        /// <param name="stageId">标段(包)ID</param>
        /// <param name="stageType">标段类型</param>
        /// <param name="fileRelationId">提交文件标识：上传文件后返回的标识值</param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool SubmitBidOpenResult(string userName, string accessToken, string tenderNoNumber, string stageId, string stageType, string fileRelationId, ref string lInfo)
        {
            // Posts a fileRelationId to confirmSubmitConfirmResultFile, under the key
            // ApplyBidOpenResult reads from its reply. It returns true only on an OK reply.
            string url = URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetBidSupplierOpeningServiceUrl(), "confirmSubmitConfirmResultFile");
            string strParam = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}&stageId={3}&stageType={4}&fileRelationId={5}"
                    , userName, accessToken, tenderNoNumber, stageId, stageType, fileRelationId);
            LogHelper.WriteLog("保存开标一览表签章确认文件-请求Url：" + url);
            string result, sMsg;
            if (HttpWebRequestV2.RequestString(url, strParam, out result, out sMsg))
            {
                // The reply is logged on every successful transfer, before the try parses it.
                LogHelper.WriteLog("保存开标一览表签章确认文件-返回结果：" + result);
                try
                {
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        string ResItem = JsonResultPack.GetInstance(result).Data;
                        //解析数据
                        fileRelationId = ResItem;
                        LogHelper.WriteLog("保存开标一览表签章确认文件：" + result);
                        lInfo = JsonResultPack.GetInstance(result).Msg;
                        LogHelper.WriteLog(lInfo);
                        return true;
                    }
                    else
                    {
                        // A non-OK reply writes its Msg to lInfo and to the log.
                        lInfo = JsonResultPack.GetInstance(result).Msg;
                        LogHelper.WriteLog(lInfo);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // As in the two methods above, the exception is logged but not copied into
                    // lInfo.
                    LogHelper.WriteLog("异常", ex);
                    return false;
                }
            }
            else
            {
                lInfo = sMsg;
                return false;
            }
        }

        /// <summary>
        /// 日志中隐藏accessToken
        /// </summary>
        /// <param name="param"></param>
        /// <param name="accessToken"></param>
        /// <returns></returns>
        private static string HideToken(string param, string accessToken)
        {
            // The guard returns param unchanged when either string is null or empty. There is
            // nothing to mask without a token, and String.Replace throws on an empty old value.
            if (string.IsNullOrEmpty(param) || string.IsNullOrEmpty(accessToken)) return param;
            // Every occurrence of the token is replaced, not only the accessToken= field. With
            // token abc, "userName=u&accessToken=abc" becomes "userName=u&accessToken=***"; any
            // other value containing abc would be masked too.
            return param.Replace(accessToken, "***");
        }
    }
}
