/*
 * Calls a remote apply-info endpoint for five operations: checking whether an application is
 * allowed, submitting one, listing submitted applications by bulletin or by tender number, and
 * undoing one. Each method appends an action name to the configured base URL and builds an
 * ampersand-separated parameter string. It logs a copy with the password and token replaced by
 * asterisks, then sends the request through RequestString. JsonResultPack wraps the response text:
 * its RetIsOk decides success and its Msg supplies the server message. No state is kept between
 * calls, so the methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using WELRITEC.HttpWebRequestUtils;
using Comm.Library;
using WELRITEC.JsonHelper;
using WELRITEC.ApplyService.Model;
using WELRITEC.BaseLibrary;

namespace WELRITEC.ApplyService
{
    /// <summary>
    /// Internal, so outside code reaches it only through IApplyService, as ApplyServiceFactory does
    /// by looking up this exact full name; renaming or moving the class breaks that lookup.
    /// </summary>
    class ApplyService : IApplyService
    {

        /// <summary>
        /// 判断是否可以报名
        /// </summary>
        /// <param name="linfo">获取失败的原因</param>
        /// <returns>可以报名 true 否则 false</returns>
        public bool CheckCanApply(string userName, string accessToken, string password, String bulletinId, ref string linfo)
        {
            {
                // Returns true only when the request succeeds and the server reports OK. linfo is
                // written only when the server answers with a failure, so after a transport
                // failure it keeps whatever value the caller passed in.
                string url = SettingConfig.SystemConfigManager().GetApplyInfoUrl() + "?getApplyInfo";
                //改成不使用访问密匙
                string reqInfo = string.Format("&userCode={0}&password={1}&bulletinId={2}", userName, password, bulletinId);
                // The real password goes only into reqInfo; the logged copy replaces it with
                // asterisks.
                LogHelper.WriteLog(url + string.Format("&userCode={0}&password=******&bulletinId={1}", userName, bulletinId));
                string responseStr;
                string cookies;
                // RequestString reports transport success through its return value; cookies is
                // required by its signature but not read here.
                if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, reqInfo, out responseStr, out cookies))
                {
                    LogHelper.WriteLog(String.Format("接口返回结果：{0}", responseStr));
                    {
                        if (JsonResultPack.GetInstance(responseStr).RetIsOk())
                        {
                            return true;
                        }
                        else
                        {
                            // The response is parsed a second time to read the server's failure
                            // message into linfo.
                            linfo = JsonResultPack.GetInstance(responseStr).Msg;
                            return false;

                        }
                    }
                }
            }
            // Reached only when RequestString returns false.
            return false;
        }


        /// <summary>
        /// 提交报名信息
        /// </summary>
        public bool SubmitProjectApplyInfo(string userName, string accessToken, string password, string bulletinId, string signUpRelationId, string stageType, string packCodes, string linkman,
            string idCard, string mail, string phoneNum, string zipCode, string address, string bulletinType, string historyAttachmentFileIds, ref string lInfo)
        {
            // Success means RequestString returned true and RetIsOk held, and lInfo then gets the
            // server message. On a server failure lInfo gets Msg, or the raw response when Msg is
            // null or empty. On a transport failure lInfo is left unchanged.
            string url =
                SettingConfig.SystemConfigManager().GetApplyInfoUrl() + "?submitApplyInfo";
            // Every value except accessToken passes through Enc, so nulls become empty parameters
            // and reserved characters are percent-escaped; signUpRelationId is sent under the name
            // fileRelationId.
            string requestInfo = String.Format("&userName={0}&accessToken={1}&password={2}&bulletinId={3}&fileRelationId={4}&packCodes={5}"
                + "&linkman={6}&idCard={7}&mail={8}&phoneNum={9}&zipCode={10}&address={11}&bulletinType={12}&stageType={13}&historyAttachmentFileIds={14}",
                Enc(userName), accessToken, Enc(password), Enc(bulletinId), Enc(signUpRelationId), Enc(packCodes),
                Enc(linkman), Enc(idCard), Enc(mail), Enc(phoneNum), Enc(zipCode), Enc(address), Enc(bulletinType), Enc(stageType), Enc(historyAttachmentFileIds));
            // The log copy masks accessToken and password and writes the other values unescaped,
            // so it can differ from the text actually sent.
            LogHelper.WriteLog(url + String.Format("&userName={0}&accessToken=******&password=******&bulletinId={1}&fileRelationId={2}&packCodes={3}"
                + "&linkman={4}&idCard={5}&mail={6}&phoneNum={7}&zipCode={8}&address={9}&bulletinType={10}&stageType={11}&historyAttachmentFileIds={12}",
                userName, bulletinId, signUpRelationId, packCodes,
                linkman, idCard, mail, phoneNum, zipCode, address, bulletinType, stageType, historyAttachmentFileIds));
            string responseStr;
            string cookies;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, requestInfo, out responseStr, out cookies))
            {
                // Parsed once and reused for both the status check and the message.
                var pack = JsonResultPack.GetInstance(responseStr);
                if (pack.RetIsOk())
                {
                    lInfo = pack.Msg;
                    return true;
                }
                // Both the marker and the full response are logged before the message for lInfo is
                // chosen.
                LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                LogHelper.WriteLog(responseStr);
                if (!string.IsNullOrEmpty(pack.Msg)) lInfo = pack.Msg;
                else
                    lInfo = responseStr;
                return false;
            }
            return false;
        }

        /// <summary>
        /// Null becomes an empty string; other values go through Uri.EscapeDataString, so "a
        /// b&amp;c" becomes "a%20b%26c" and cannot split or add parameters.
        /// </summary>
        private static string Enc(string value)
        {
            return value == null ? string.Empty : Uri.EscapeDataString(value);
        }

        /// <summary>
        /// 获取已经提交的报名信息
        /// </summary>
        public List<ApplyInfo> GetApplyInfoListByBulletinId(string userName, string accessToken, string password, string bulletinId)
        {
            // Returns null when the request fails or reading the list throws. Returns an empty
            // list when the server reports failure or applyInfoList is null, and otherwise the
            // deserialized list.
            string url =
                SettingConfig.SystemConfigManager().GetApplyInfoUrl() + "?getApplyInfoListByBulletinId";
            string requestInfo = String.Format("&userName={0}&accessToken={1}&password={2}&bulletinId={3}", userName, accessToken, password, bulletinId);
            LogHelper.WriteLog(url + String.Format("&userName={0}&accessToken=******&password=******&bulletinId={1}", userName, bulletinId));
            string responseStr;
            string cookies;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, requestInfo, out responseStr, out cookies))
            {
                // Created up front so the non-OK path and a null list value both return an empty
                // list rather than null.
                List<ApplyInfo> retList = new List<ApplyInfo>();
                if (JsonResultPack.GetInstance(responseStr).RetIsOk())
                {
                    try
                    {
                        string applyInfoListStr =  JsonResultPack.GetInstance(responseStr).GetDataKeyValue("applyInfoList");
                        // A null applyInfoList value skips Deserialize and leaves retList empty.
                        if (applyInfoListStr != null)
                            retList = JsonResolveTool.Deserialize<List<ApplyInfo>>(applyInfoListStr);
                        return retList;
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("异常", ex);
                        // Callers must handle this null separately from the empty list returned
                        // for a server failure.
                        return null;
                    }
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(responseStr);
                }
                return retList;
            }
            return null;
        }

        /// <summary>
        /// Same result contract as GetApplyInfoListByBulletinId except for exceptions: a throw
        /// while reading or deserializing is swallowed without logging, and the empty list is
        /// returned instead of null.
        /// </summary>
        public List<ApplyInfo> GetApplyInfoListByTenderNoNumber(string userName, string accessToken, string password, string tenderNoNumber, string stageType, string stageId)
        {
            string url =
                SettingConfig.SystemConfigManager().GetApplyInfoUrl() + "?getApplyInfoListByTenderNoNumber";
            string requestInfo = String.Format("&userName={0}&accessToken={1}&password={2}&tenderNoNumber={3}&stageType={4}&stageId={5}", userName, accessToken, password, tenderNoNumber, stageType, stageId);
            LogHelper.WriteLog(url + String.Format("&userName={0}&accessToken=******&password=******&tenderNoNumber={1}&stageType={2}&stageId={3}", userName, tenderNoNumber, stageType, stageId));
            string responseStr;
            string cookies;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, requestInfo, out responseStr, out cookies))
            {
                List<ApplyInfo> retList = new List<ApplyInfo>();
                if (JsonResultPack.GetInstance(responseStr).RetIsOk())
                {
                    try
                    {
                        string applyInfoListStr = JsonResultPack.GetInstance(responseStr).GetDataKeyValue("applyInfoList");
                        // Unlike the bulletin variant, the value goes to Deserialize without a
                        // null check.
                        retList = JsonResolveTool.Deserialize<List<ApplyInfo>>(applyInfoListStr);
                        return retList;
                    }
                    catch
                    {
                    }
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(responseStr);
                }
                // Reached on a server failure or after the swallowed exception; either way retList
                // is still the empty list created above.
                return retList;
            }
            return null;
        }

        /// <summary>
        /// 撤销报名
        /// </summary>
        public bool UndoApplyInfo (string userName, string password, string applyCode)
        {
            // Returns true only when the request succeeds and RetIsOk holds. A server failure is
            // logged with the full response, while a transport failure returns false with no
            // logging here.
            string url =
                SettingConfig.SystemConfigManager().GetApplyInfoUrl() + "?pUndoApplyInfo";
            // Sends userCode rather than userName and no access token, the same parameter set
            // CheckCanApply uses.
            string requestInfo = String.Format("&userCode={0}&password={1}&applyCode={2}", userName, password,applyCode);
            LogHelper.WriteLog(url + String.Format("&userCode={0}&password=******&applyCode={1}", userName, applyCode));
            string responseStr;
            string cookies;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, requestInfo, out responseStr, out cookies))
            {
                if (JsonResultPack.GetInstance(responseStr).RetIsOk())
                {
                    return true;
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：服务器返回错误");
                    LogHelper.WriteLog(responseStr);
                }
                return false;
            }
            return false;
        }
    }
}
