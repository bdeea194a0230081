/*
 * Calls two HTTP endpoints, turns their JSON replies into model objects and reports error text
 * through the ref lInfo parameter. GetSupplierMeetingInvitation reads its base URL from
 * configuration, sends supplier and purchase-package filters, unwraps the result envelope and
 * returns the meetingInfoList, or null on failure. UserRegistration sends to a caller-given
 * meeting server, checks the reply's Code and parses its Message into a MessageRegistration. Both
 * log the request and the raw reply, and both pass user values through Enc first.
 */
using WELRITEC.BaseLibrary;
using Comm.Library;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.JsonHelper;
using System;
using System.Collections.Generic;
using WELRITEC.VideoConference.Model;
using Newtonsoft.Json.Linq;

namespace WELRITEC.VideoConferenceService
{
    /// <summary>
    /// 视频会议服务接口
    /// </summary>
    public class VideoConferenceService : IVideoConferenceService
    {
        #region IVideoConferenceService 接口实现


        #region 查询当前有效的会议列表信息接口

        ///<summary>
        ///根据当前供应商信息查询出当前供应商的有效会议列表(按采购包查询出没有进行过的所有会议列表)
        ///</summary>
        ///<param name="userName">登录名（必须传） </param>
        ///<param name="password">密码（必须传） </param>
        /// <param name="accessToken">令牌accessToken(必须传) </param>
        /// <param name="orgCode">供应商编码（必须传） </param>
        /// <param name="packCode">采购包编码（packCode和IDs不能同时为空，但可以同时存在）</param>
        /// <param name="stageId">采购环节编码</param>
        /// <param name="stageIds">采购环节编码List,中间以逗号隔开,例如:138791138,138276462</param>
        /// <param name="tenderNoNumber">采购包编号</param>
        ///<returns>
        /// 成功则直接返回有效会议列表(如果查询失败则返回null,会议列表为空则返回Count为0的会议列表);
        ///</returns>
        public List<MeetingInfo> GetSupplierMeetingInvitation(string userName, string password, string accessToken, string orgCode, string packCode, string stageId, string stageIds, string tenderNoNumber, ref string lInfo)
        {
            var urlbase = SettingConfig.SystemConfigManager().GetVideoConferenceUrl() + "?getSupplierMeetingInvitation";
            // Every parameter begins with "&" so that the list follows the query marker already in
            // the base URL.
            var url = "&userName={0}&password={1}&accessToken={2}&orgCode={3}&packCode={4}&stageId={5}&stageIds={6}&tenderNoNumber={7}";

            // Values are URL encoded before insertion, so characters such as "&", "=" or spaces
            // stay inside their own parameter. The token is sent as issued: the request helper
            // also copies it from here into the X-AUTH-TOKEN header.
            string urlParams = string.Format(url, Enc(userName), Enc(password), accessToken, Enc(orgCode), Enc(packCode), Enc(stageId), Enc(stageIds), Enc(tenderNoNumber));
            // The logged URL uses the raw values with password and token masked, so it differs
            // from the encoded parameters actually sent.
            LogHelper.WriteLog("获取视频会议邀请列表Url:" + urlbase + string.Format(url, userName, "******", "******", orgCode, packCode, stageId, stageIds, tenderNoNumber));
            string sRequestDataBack = "";

            // On a transport failure this returns null at once, with lInfo as set by the request
            // helper.
            if (!HttpWebRequestUtils.HttpWebRequestUtils.RequestString(urlbase, urlParams, out sRequestDataBack, out lInfo))
            {
                return null;
            }
            LogHelper.WriteLog("获取视频会议邀请列表result:" + sRequestDataBack);
            try
            {

                // A reply that the envelope marks as not successful also gives null, and its Msg
                // text is copied to lInfo.
                if (!JsonResultPack.GetInstance(sRequestDataBack).RetIsOk())
                {
                    LogHelper.WriteLog(sRequestDataBack);
                    lInfo = JsonResultPack.GetInstance(sRequestDataBack).Msg;
                    return null;
                }
                string data = JsonResultPack.GetInstance(sRequestDataBack).GetDataKeyValue("meetingInfoList");

                var ServerMessage = JsonResolveTool.Deserialize<List<MeetingInfo>>(data);
                lInfo = lInfo;
                return ServerMessage;

            }
            catch (Exception ex)
            {
                // Any parse error in the envelope or the list is logged and becomes null, so
                // callers see either a list or null.
                LogHelper.WriteLog("获取视频会议邀请列表", ex);
                return null;
            }
        }
        #endregion
        #region   视频会议用户注册
        #region 注册用户接口
        /// <summary>
        ///  视频会议用户注册
        /// </summary>
        public bool UserRegistration(string meetingServerAddress,string roomUserAccount, string roomUserName, out MessageRegistration messageRegistration, ref string lInfo)
        {
            var urlbase = meetingServerAddress + "?Action=CreateCatRoomUser";
            var url = "&UserId={0}&classifyId={1}&roomUserAccount={2}&roomUserName={3}";

            // The UserId and classifyId values are fixed; only the account and the display name
            // come from the caller.
            string urlParams = string.Format(url, "46", "18", Enc(roomUserAccount), Enc(roomUserName));
            LogHelper.WriteLog("视频会议注册Url:" + urlbase + urlParams);
            string sRequestDataBack = "";
            // An out parameter must be set on every path, so it is set here before the early
            // return on transport failure.
            messageRegistration = new MessageRegistration();

            if (!HttpWebRequestUtils.HttpWebRequestUtils.RequestString(urlbase, urlParams, out sRequestDataBack, out lInfo))
            {
                return false;
            }
            LogHelper.WriteLog("视频会议注册result:" + sRequestDataBack);
            try
            {
                // An empty reply skips all checks and drops to the final return false.
                if (!string.IsNullOrEmpty(sRequestDataBack))
                {
                    var userDic = JsonResolveTool.Deserialize<Dictionary<string, object>>(sRequestDataBack);
                    string codeKey = "Code";
                    if (userDic.ContainsKey(codeKey))
                    {
                        if (userDic[codeKey] != null)
                        {
                            // The code is compared by its text form, so the value must print
                            // exactly as 200.
                            if (userDic[codeKey].ToString() == "200")
                            {
                                string datakey = "Message";
                                // If Code is 200 but there is no Message key, or Code is null, no
                                // branch returns, and the method ends with false and the empty
                                // object.
                                if (userDic.ContainsKey(datakey))
                                {
                                    if (userDic[datakey] != null)
                                    {
                                        // The Message value is turned back into text and parsed
                                        // again, so it must print as a JSON object.
                                        messageRegistration = JsonResolveTool.Deserialize<MessageRegistration>(userDic["Message"].ToString());
                                        return true;
                                    }
                                    else
                                    {
                                        lInfo = "视频会议注册失败";
                                        messageRegistration = null;
                                        return false;
                                    }
                                }
                            }
                            else
                            {
                                // If the Message key is missing, this lookup throws, and the catch
                                // reports the generic failure text instead.
                                lInfo = userDic["Message"].ToString();
                                messageRegistration = null;
                                return false;
                            }
                        }
                    }
                    else
                    {
                        lInfo = "视频会议注册失败";
                        messageRegistration = null;
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                lInfo = "视频会议注册失败";
                messageRegistration = null;
                LogHelper.WriteLog("视频会议注册", ex);
                return false;
            }

            lInfo = lInfo;
            return false;
        }

        /// <summary>
        /// Percent-encodes a query value: "a b&amp;c" becomes "a%20b%26c". Null stays null, and
        /// string.Format writes it as an empty value.
        /// </summary>
        private static string Enc(string value)
        {
            return value == null ? null : Uri.EscapeDataString(value);
        }
        #endregion

        #endregion



        #endregion
    }
}
