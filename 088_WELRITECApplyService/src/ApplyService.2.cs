/*
 * Wraps the remote apply-info endpoints behind IApplyService. Each public method joins the
 * configured base address with a query action name, formats its arguments into a parameter string
 * that starts with an ampersand, and sends both through HttpWebRequestUtils.RequestString. The
 * reply is read through JsonResultPack. When RequestString returns false, the method returns false
 * or null at once. When the ret check fails, the raw reply is logged and the outcome goes back
 * through a ref string or an empty list. ApplyServiceFactory lets callers obtain the internal
 * ApplyService by reflection, and the service holds no fields, so no client-side call order is
 * imposed.
 */
using System;
using System.Collections.Generic;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.ApplyService.Model;
using WELRITEC.JsonHelper;
using WELRITEC.BiddingInfoService.Model;
using Comm.Library;
namespace WELRITEC.ApplyService
{
    /// <summary>
    /// Public factory that hands out the apply service only through its interface type.
    /// </summary>
    public class ApplyServiceFactory
    {
        public static IApplyService GetApplyService()
        {
            // The type is looked up by its full name string in the executing assembly, so renaming
            // or moving ApplyService breaks this only at run time. If no type matches,
            // CreateInstance yields null and the cast passes that null on to the caller.
            return (IApplyService)System.Reflection.Assembly.GetExecutingAssembly().CreateInstance("WELRITEC.ApplyService.ApplyService");
        }
    }

    /// <summary>
    /// 业务数据（立项数据，投标数据等）服务
    /// </summary>
    class ApplyService : IApplyService
    {
        /// <summary>
        /// 询问是否允许报名
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="bulletinId"></param>
        /// <param name="linfo"></param>
        /// <returns></returns>
        public bool CheckCanApply(string userName, string accessToken, string password, string bulletinId, ref string linfo)
        {
            //接口地址
            string url = SettingConfig.SystemConfigManager().GetApplyInfoUrl() + "?getApplyInfo";
            //传入参数
            string parms = string.Format("&userCode={0}&password={1}&bulletinId={2}", userName, password, bulletinId);

            //服务器返回json串
            string resultJson;
            string msg;

            //对接口进行调用，获取对应数据
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parms, out resultJson, out msg))
            {
                // The result here rests on RetIsOk alone; nothing from the data section of the
                // reply is read, so true reflects only the server's ret check for this user and
                // bulletin.
                if (JsonResultPack.GetInstance(resultJson).RetIsOk())
                {
                    //ret=0表示请求成功，需要进一步获取是否允许报名
                    return true;
                }
                else
                {
                    // linfo is written only on this branch, with the server's Msg; on success the
                    // caller's value stays as it was.
                    linfo= JsonResultPack.GetInstance(resultJson).Msg;
                    return false;
                }
            }
            else
            {
                // A failed request also returns false but leaves linfo unchanged, so callers
                // comparing linfo before and after can tell a transport failure from a server
                // refusal.
                return false;
            }
        }

        /// <summary>
        /// Null becomes an empty string and anything else is percent-encoded, so "a&amp;b c" is
        /// sent as "a%26b%20c" and cannot split into an extra parameter or cut its own value short.
        /// </summary>
        private static string Enc(string v)
        {
            return v == null ? "" : Uri.EscapeDataString(v);
        }

        /// <summary>
        /// Posts to the same submitApplyInfo action as SubmitProjectApplyInfo, adding
        /// historyComboFileIds and nonSubjectOrgCodes to the fields. It returns true with lInfo set
        /// to the server Msg when ret is ok. On a server error lInfo gets Msg, or the raw reply if
        /// Msg is blank. On a transport failure it returns false and lInfo is left untouched.
        /// </summary>
        public bool SubmitProjectComboApplyInfo(string userName, string accessToken, string password,
            string bulletinId, string signUpRelationId, string stageType, string packCodes, string stageIds, string linkman, string idCard,
            string mail, string phoneNum, string zipCode, string address, string bulletinType
            , string historyAttachmentFileIds, string historyComboFileIds, string nonSubjectOrgCodes
            , ref string lInfo, string telephone = "")
        {
            //接口地址
            string url = SettingConfig.SystemConfigManager().GetApplyInfoUrl() + "?submitApplyInfo";

            // Placeholder 16 appears twice, so the encoded historyComboFileIds value goes out
            // under both historyComboFileId and historyComboFileIds. signUpRelationId is sent
            // under the key fileRelationId.
            string parms = "&userName={0}&accessToken={1}&password={2}&bulletinId={3}&fileRelationId={4}&packCodes={5}&linkman={6}&idCard={7}" +
                "&mail={8}&phoneNum={9}&zipCode={10}&address={11}&bulletinType={12}&stageType={13}&historyAttachmentFileIds={14}&stageIds={15}" +
                "&historyComboFileId={16}&historyComboFileIds={16}&nonSubjectOrgCodes={17}&telephone={18}";
            // Arguments are positional: the nth value fills {n}, so a new field needs its own
            // index and an argument in that slot. An index beyond the 19 supplied arguments makes
            // string.Format throw FormatException. A telephone left at its default "" still yields
            // an empty telephone= pair.
            parms = string.Format(parms, Enc(userName), accessToken, Enc(password), Enc(bulletinId), Enc(signUpRelationId), Enc(packCodes), Enc(linkman)
                , Enc(idCard), Enc(mail), Enc(phoneNum), Enc(zipCode), Enc(address), Enc(bulletinType), Enc(stageType), Enc(historyAttachmentFileIds), Enc(stageIds), Enc(historyComboFileIds),
                 Enc(nonSubjectOrgCodes), Enc(telephone));
            //服务器返回json串
            string resultJson;
            string msg;

            //对接口进行调用，获取对应数据
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parms, out resultJson, out msg))
            {
                //将获取到的实体data字段，解析为一个对象
                JsonResultPack jsonResultPack = JsonResultPack.GetInstance(resultJson);

                // RetIsOk is the only success test; the data section of the reply is not read by
                // this method.
                if (jsonResultPack.RetIsOk())
                {
                    // On success lInfo carries the server's message, overwriting whatever the
                    // caller passed in by ref.
                    lInfo = jsonResultPack.Msg;
                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(resultJson);
                    // Msg is preferred, with the whole JSON reply as the fallback, so a blank Msg
                    // does not leave lInfo empty unless the reply itself is empty.
                    if (!string.IsNullOrEmpty(jsonResultPack.Msg))
                        lInfo = jsonResultPack.Msg;
                    else
                        lInfo = resultJson;
                    return false;
                }

            }
            else
            {
                // Transport failure returns false with lInfo unchanged and nothing logged here.
                return false;
            }
        }
        /// <summary>
        /// 提交报名信息
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="signUpRelationId">报名附件的relationid</param>
        /// <param name="password"></param>
        /// <param name="linkman"></param>
        /// <param name="idCard"></param>
        /// <param name="mail"></param>
        /// <param name="phoneNum"></param>
        /// <param name="zipCode"></param>
        /// <param name="address"></param>
        /// <param name="bulletinId"></param>
        /// <param name="historyAttachmentFileIds">历史附件id</param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool SubmitProjectApplyInfo(string userName, string accessToken, string password,
            string bulletinId, string signUpRelationId, string stageType, string packCodes, string stageIds, string linkman, string idCard,
            string mail, string phoneNum, string zipCode, string address, string bulletinType
            , string historyAttachmentFileIds
            , ref string lInfo, string telephone = "")
        {
            //接口地址
            string url = SettingConfig.SystemConfigManager().GetApplyInfoUrl() + "?submitApplyInfo";

            // Seventeen fields numbered 0 to 16: the combo variant's list without
            // historyComboFileIds and nonSubjectOrgCodes, with telephone moved down to index 16.
            string parms = "&userName={0}&accessToken={1}&password={2}&bulletinId={3}&fileRelationId={4}&packCodes={5}&linkman={6}&idCard={7}" +
                "&mail={8}&phoneNum={9}&zipCode={10}&address={11}&bulletinType={12}&stageType={13}&historyAttachmentFileIds={14}&stageIds={15}&telephone={16}";
            // Order must match the placeholders. For example, signUpRelationId is argument 4 and
            // so fills fileRelationId={4}, and stageIds is argument 15 even though stageType,
            // argument 13, comes earlier in the method signature.
            parms = string.Format(parms, Enc(userName), accessToken, Enc(password), Enc(bulletinId), Enc(signUpRelationId), Enc(packCodes), Enc(linkman)
                , Enc(idCard), Enc(mail), Enc(phoneNum), Enc(zipCode), Enc(address), Enc(bulletinType), Enc(stageType), Enc(historyAttachmentFileIds), Enc(stageIds), Enc(telephone));
            //服务器返回json串
            string resultJson;
            string msg;

            //对接口进行调用，获取对应数据
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parms, out resultJson, out msg))
            {
                //将获取到的实体data字段，解析为一个对象
                JsonResultPack jsonResultPack = JsonResultPack.GetInstance(resultJson);

                if (jsonResultPack.RetIsOk())
                {
                    lInfo = jsonResultPack.Msg;
                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(resultJson);

                    // Same fallback as the combo submit: Msg if it is non-blank, otherwise the
                    // whole reply text.
                    if (!string.IsNullOrEmpty(jsonResultPack.Msg))
                        lInfo = jsonResultPack.Msg;
                    else
                        lInfo = resultJson;
                    return false;
                }

            }
            else
            {
                // No reply was obtained, so the ref message keeps the caller's value.
                return false;
            }
        }

        /// <summary>
        /// 根据公告编号获取当前公告项目报名列表
        /// </summary>
        /// <param name="bulletinId"></param>
        /// <param name="retResult">返回结果0，成功，非0表示有错误，返回调用结果说明</param>
        /// <returns></returns>
        public List<ApplyInfo> GetApplyInfoListByBulletinId(string userName, string accessToken, string password, string bulletinId, ref string retResult)
        {
            //接口地址
            string url = SettingConfig.SystemConfigManager().GetApplyInfoUrl() + "?getApplyInfoListByBulletinId";

            string parms = "&userName={0}&accessToken={1}&password={2}&bulletinId={3}";
            parms = string.Format(parms, userName, accessToken, password, bulletinId);
            //服务器返回json串
            string resultJson;
            string msg;

            //对接口进行调用，获取对应数据
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parms, out resultJson, out msg))
            {
                // Created before the ret check so the server-error branch can hand back an empty
                // list rather than null.
                List<ApplyInfo> applyInfoList = new List<ApplyInfo>();

                //将获取到的实体data字段，解析为一个对象
                if (JsonResultPack.GetInstance(resultJson).RetIsOk())
                {
                    //返回正确
                    try
                    {
                        // Only the applyInfoList key of the data section is read. When it is
                        // absent (null), parsing is skipped and the empty list from above is
                        // returned.
                        string applyInfoListStr = JsonResultPack.GetInstance(resultJson).GetDataKeyValue("applyInfoList");
                        if (applyInfoListStr != null)
                            applyInfoList = JsonResolveTool.Deserialize<List<ApplyInfo>>(applyInfoListStr);

                        return applyInfoList;
                    }
                    catch (Exception ex)
                    { LogHelper.WriteLog("异常", ex); return null; }

                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(resultJson);
                    // retResult is written only here, with the server's Ret code; success and
                    // transport failure leave it as the caller set it.
                    retResult = JsonResultPack.GetInstance(resultJson).Ret;
                    return applyInfoList;
                }

            }
            else
            {
                // null marks a request that got no reply; a parse exception in the try above also
                // yields null, while a server error yields an empty list.
                return null;
            }
        }

        /// <summary>
        /// 根据投标公告编号  获取报名列表 for kc 
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="tenderNoNumber"></param>
        /// <returns></returns>
        public List<ApplyInfo> GetApplyInfoListByTenderNoNumber(string userName, string accessToken, string password, string tenderNoNumber, string stageType, string stageId)
        {
            //接口地址
            string url = SettingConfig.SystemConfigManager().GetApplyInfoUrl() + "?getApplyInfoListByTenderNoNumber";

            // This method has no ref result. A server error returns an empty list; a transport
            // failure or a failed parse returns null.
            string parms = "&userName={0}&accessToken={1}&password={2}&tenderNoNumber={3}&stageType={4}&stageId={5}";

            // Six fields, with the arguments in the same order as indices 0 to 5: tenderNoNumber
            // fills {3}, stageType {4} and stageId {5}.
            parms = string.Format(parms, userName, accessToken, password, tenderNoNumber, stageType, stageId);
            //服务器返回json串
            string resultJson;
            string msg;

            //对接口进行调用，获取对应数据
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parms, out resultJson, out msg))
            {
                List<ApplyInfo> applyInfoList = new List<ApplyInfo>();

                //将获取到的实体data字段，解析为一个对象
                if (JsonResultPack.GetInstance(resultJson).RetIsOk())
                {
                    //返回正确
                    try
                    {
                        // Reads the applyInfoList key, the same key the bulletin lookup uses, so
                        // both methods produce the same ApplyInfo shape.
                        string applyInfoListStr = JsonResultPack.GetInstance(resultJson).GetDataKeyValue("applyInfoList");

                        // Unlike the bulletin variant, the data string goes to Deserialize without
                        // a null check; any exception is logged and null is returned.
                        applyInfoList = JsonResolveTool.Deserialize<List<ApplyInfo>>(applyInfoListStr);

                        return applyInfoList;
                    }
                    catch (Exception ex)
                    { LogHelper.WriteLog("异常", ex); return null; }

                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(resultJson);
                }

                // Reached only after a failed ret check, since the success path returns inside the
                // try block.
                return applyInfoList;
            }
            else
                return null;
        }

        /// <summary>
        /// 撤消报名
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="applyCode"></param>
        /// <returns></returns>
        public bool UndoApplyInfo(string userName, string password, string applyCode)
        {
            //接口地址
            string url = SettingConfig.SystemConfigManager().GetApplyInfoUrl() + "?pUndoApplyInfo";

            //传入参数
            string parms = string.Format("&userCode={0}&password={1}&applyCode={2}", userName, password, applyCode);

            //服务器返回json串
            string resultJson;
            string msg;

            //对接口进行调用，获取对应数据
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parms, out resultJson, out msg))
            {

                //将获取到的实体data字段，解析为一个对象
                if (JsonResultPack.GetInstance(resultJson).RetIsOk())
                {
                    // The pUndoApplyInfo action takes userCode rather than userName and no access
                    // token; success is decided by RetIsOk alone, with no data read.
                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(resultJson);
                    // A server refusal is logged with the raw reply, but its reason is not handed
                    // back, because this method has no ref output.
                    return false;
                }

            }
            else
            {
                // Transport failure gives the same false as a refusal, with no log line from this
                // method.
                return false;
            }
        }

        /// <summary>
        /// 报名接口
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="bulletinId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool AnonymousParticipation(string userName, string accessToken, string password,
            string bulletinId, ref string lInfo)
        {
            //接口地址
            string url = SettingConfig.SystemConfigManager().GetApplyInfoUrl() + "?anonymousParticipation";

            // Same four-field shape as the bulletin list lookup, sent to the
            // anonymousParticipation action.
            string parms = "&userName={0}&accessToken={1}&password={2}&bulletinId={3}";
            parms = string.Format(parms, userName, accessToken, password, bulletinId);
            //服务器返回json串
            string resultJson;
            string msg;

            //对接口进行调用，获取对应数据
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parms, out resultJson, out msg))
            {
                //将获取到的实体data字段，解析为一个对象
                JsonResultPack jsonResultPack = JsonResultPack.GetInstance(resultJson);

                if (jsonResultPack.RetIsOk())
                {
                    // lInfo receives the server message on success as well as on failure.
                    lInfo = jsonResultPack.Msg;
                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(resultJson);
                    // Msg first, raw reply if Msg is blank, as in the submit methods.
                    if (!string.IsNullOrEmpty(jsonResultPack.Msg))
                        lInfo = jsonResultPack.Msg;
                    else
                        lInfo = resultJson;
                    return false;
                }

            }
            else
            {
                // Transport failure leaves lInfo as the caller passed it.
                return false;
            }
        }
        /// <summary>
        /// 获取联合体信息
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="OrgName">组织包含的关键字</param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<OrgBaseInfo> GetComboOrgCodeByOrgName(string userName, string accessToken, string password, string OrgName, ref string lInfo)
        {
            //接口地址
            string url = SettingConfig.SystemConfigManager().GetApplyInfoUrl() + "?getComboOrgCodeByOrgName";

            // The query key is spelled OrgName with a capital O, unlike the camel-case keys
            // elsewhere in this class.
            string parms = "&userName={0}&accessToken={1}&password={2}&OrgName={3}";
            parms = string.Format(parms, userName, accessToken, password, OrgName);
            //服务器返回json串
            string resultJson;
            string msg;

            //对接口进行调用，获取对应数据

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parms, out resultJson, out msg))
            {
                // lInfo is never written in this method. Callers get an empty list on a server
                // error and null on a transport failure or parse failure.
                List<OrgBaseInfo> ComboOrgCodeBaseInfoList = new List<OrgBaseInfo>();

                //将获取到的实体data字段，解析为一个对象
                if (JsonResultPack.GetInstance(resultJson).RetIsOk())
                {
                    //返回正确                    
                    try
                    {
                        // The list comes from the orgBaseInfoList key of the data section, the
                        // same name ApplyInfo maps onto its OrgBaseInfoList property.
                        string departmentListStr = JsonResultPack.GetInstance(resultJson).GetDataKeyValue("orgBaseInfoList");

                        ComboOrgCodeBaseInfoList = JsonResolveTool.Deserialize<List<OrgBaseInfo>>(departmentListStr);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("异常", ex);
                        return null;
                    }
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(resultJson);
                }

                // Returned both on success and after a server error; in the second case it is
                // still the empty list created above.
                return ComboOrgCodeBaseInfoList;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取报名缴费信息
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="bulletinId">公告id</param>
        /// <param name="lInfo">返回结果0，成功，非0表示有错误，返回调用结果说明</param>
        /// <returns></returns>
        public List<ApplyAndPayInfo> GetApplyPayInfoListByBulletinId(string userName, string accessToken, string password, string bulletinId, ref string lInfo)
        {
            // Logs the bulletin id before any request, so the log shows which bulletin a later
            // failure belongs to.
            LogHelper.WriteLog(">>>当前进度：公告id " + bulletinId);
            //接口地址
            string url = SettingConfig.SystemConfigManager().GetApplyInfoUrl() + "?getApplyPayInfoListByBulletinId";

            string parms = "&userName={0}&accessToken={1}&password={2}&bulletinId={3}";
            // The same template is formatted twice: once with accessToken and password replaced by
            // *** for the log, and once with the real values for the request.
            string logParms = string.Format(parms, userName, "***", "***", bulletinId);
            parms = string.Format(parms, userName, accessToken, password, bulletinId);

            LogHelper.WriteLog(">>>当前进度：请求参数");
            // The logged line is the action URL followed by the masked parameters, for example
            // ...?getApplyPayInfoListByBulletinId&userName=u&accessToken=***&password=***&bulletinId=b.
            LogHelper.WriteLog(url + logParms);

            //服务器返回json串
            string resultJson;
            string msg;

            //对接口进行调用，获取对应数据
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parms, out resultJson, out msg))
            {
                LogHelper.WriteLog(">>>当前进度：请求接口返回");
                // The full reply is logged on every request that returns, before the ret check, so
                // a server error appears twice in the log.
                LogHelper.WriteLog(resultJson);

                List<ApplyAndPayInfo> applyAndPayInfoList = new List<ApplyAndPayInfo>();

                //将获取到的实体data字段，解析为一个对象
                if (JsonResultPack.GetInstance(resultJson).RetIsOk())
                {
                    //返回正确
                    try
                    {
                        string applyAndPayInfoListStr = JsonResultPack.GetInstance(resultJson).GetDataKeyValue("applyAndPayInfoList");
                        // A missing applyAndPayInfoList key leaves the empty list in place instead
                        // of parsing.
                        if (applyAndPayInfoListStr != null)
                            applyAndPayInfoList = JsonResolveTool.Deserialize<List<ApplyAndPayInfo>>(applyAndPayInfoListStr);

                        return applyAndPayInfoList;
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("异常", ex);
                        return null;
                    }
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(resultJson);
                    // lInfo receives the Ret code here, not Msg, and stays unchanged on success or
                    // transport failure.
                    lInfo = JsonResultPack.GetInstance(resultJson).Ret;
                    return applyAndPayInfoList;
                }
            }
            else
            {
                // null means no reply, while an empty list means the server refused; a parse
                // exception also returns null.
                return null;
            }

        }

        /// <summary>
        /// 提交缴费报名
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="bulletinId"></param>
        /// <param name="packCodes"></param>
        /// <param name="linkerName"></param>
        /// <param name="linkerID"></param>
        /// <param name="linkerCellPhone"></param>
        /// <param name="linkerMailBoxUrl"></param>
        /// <param name="linkerTelephone"></param>
        /// <param name="linkerFax"></param>
        /// <param name="payDateTime"></param>
        /// <param name="payType"></param>
        /// <param name="payMan"></param>
        /// <param name="invoiceType"></param>
        /// <param name="companyName"></param>
        /// <param name="invoiceTitle">发票抬头</param>
        /// <param name="taxpayerId"></param>
        /// <param name="openingBank"></param>
        /// <param name="openingBankAccount"></param>
        /// <param name="compayAddress"></param>
        /// <param name="compayTelephone"></param>
        /// <param name="invoiceGetType"></param>
        /// <param name="mailInvoiceLinker"></param>
        /// <param name="mailInvoicePhone"></param>
        /// <param name="mailAddress"></param>
        /// <param name="mailDetailAddress"></param>
        /// <param name="fileRelationId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool SubmitApplyAndPayInfo(string userName, string accessToken, string password, string bulletinId, string packCodes, string linkerName, string linkerID, string linkerCellPhone, string linkerMailBoxUrl, string linkerTelephone, string linkerFax, string payDateTime, string payType, string payMan, string invoiceType, string companyName, string invoiceTitle, string taxpayerId, string openingBank, string openingBankAccount, string compayAddress, string compayTelephone, string invoiceGetType, string mailInvoiceLinker, string mailInvoicePhone, string mailAddress, string mailDetailAddress, string fileRelationId, ref string lInfo)
        {
            //接口地址
            string url = SettingConfig.SystemConfigManager().GetApplyInfoUrl() + "?submitApplyAndPayInfo";

            // Twenty-eight fields numbered 0 to 27. The argument compayAddress is sent under the
            // key companyAddress, while compayTelephone keeps that spelling as its key, so keys
            // follow this template, not the parameter names.
            string parms = "&userName={0}&accessToken={1}&password={2}&bulletinId={3}&packCodes={4}&linkerName={5}&linkerID={6}&linkerCellPhone={7}&" +
                "linkerMailBoxUrl={8}&linkerTelephone={9}&linkerFax={10}&payDateTime={11}&payType={12}&payMan={13}&invoiceType={14}&companyName={15}&" +
                "invoiceTitle={16}&taxpayerId={17}&openingBank={18}&openingBankAccount={19}&companyAddress={20}&compayTelephone={21}&invoiceGetType={22}&" +
                "mailInvoiceLinker={23}&mailInvoicePhone={24}&mailAddress={25}&mailDetailAddress={26}&fileRelationId={27}";
            // The log copy masks accessToken and password with *** and uses the raw, unencoded
            // values so the log stays readable; the request copy below passes most values through
            // Enc.
            string logParms = string.Format(parms, userName, "***", "***", bulletinId, packCodes, linkerName, linkerID, linkerCellPhone, linkerMailBoxUrl,
                                    linkerTelephone, linkerFax, payDateTime, payType, payMan, invoiceType, companyName, invoiceTitle, taxpayerId, openingBank,
                                    openingBankAccount, compayAddress, compayTelephone, invoiceGetType, mailInvoiceLinker, mailInvoicePhone, mailAddress,
                                    mailDetailAddress, fileRelationId);
            // Positions must line up with the template: argument 20, compayAddress, fills
            // companyAddress={20}, and argument 27, fileRelationId, fills the last slot.
            parms = string.Format(parms, Enc(userName), accessToken, Enc(password), Enc(bulletinId), Enc(packCodes), Enc(linkerName), Enc(linkerID), Enc(linkerCellPhone), Enc(linkerMailBoxUrl),
                                    Enc(linkerTelephone), Enc(linkerFax), Enc(payDateTime), Enc(payType), Enc(payMan), Enc(invoiceType), Enc(companyName), Enc(invoiceTitle), Enc(taxpayerId), Enc(openingBank),
                                    Enc(openingBankAccount), Enc(compayAddress), Enc(compayTelephone), Enc(invoiceGetType), Enc(mailInvoiceLinker), Enc(mailInvoicePhone), Enc(mailAddress),
                                    Enc(mailDetailAddress), Enc(fileRelationId));

            LogHelper.WriteLog(">>>当前进度：请求参数");
            // Only the masked parameters are logged here, without the action URL.
            LogHelper.WriteLog(logParms);

            //服务器返回json串
            string resultJson;
            string msg;

            //对接口进行调用，获取对应数据
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, parms, out resultJson, out msg))
            {
                LogHelper.WriteLog(">>>当前进度：请求接口返回");
                LogHelper.WriteLog(resultJson);
                //将获取到的实体data字段，解析为一个对象
                JsonResultPack jsonResultPack = JsonResultPack.GetInstance(resultJson);

                if (jsonResultPack.RetIsOk())
                {
                    // On success lInfo holds the server message, replacing the caller's value.
                    lInfo = jsonResultPack.Msg;
                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(resultJson);
                    // Msg if it is non-blank, otherwise the whole reply, so the caller gets some
                    // text to show on a refusal.
                    if (!string.IsNullOrEmpty(jsonResultPack.Msg))
                        lInfo = jsonResultPack.Msg;
                    else
                        lInfo = resultJson;
                    return false;
                }

            }
            else
            {
                // Transport failure returns false without touching lInfo.
                return false;
            }
        }
    }
}
