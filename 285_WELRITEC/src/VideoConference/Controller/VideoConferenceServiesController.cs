/*
 * Fetches the supplier meeting invitation list from the video conference web service. The endpoint
 * is the URL configured in Setting.config joined with getSupplierMeetingInvitation. The query
 * sends the current login account name and access token with the tender number and stage ids. The
 * request goes through a service proxy that the constructor creates, and callers share a single
 * instance.
 */
using System;
using System.Collections.Generic;
using WELRITEC.ServiceProxy;
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using Comm.Library.Log;
using WELRITEC.Communication;
using WELRITEC.Communication.Model;
using WELRITEC.VideoConference.Model;

namespace WELRITEC.VideoConference.Controller
{
    public class VideoConferenceServiesController
    {
        /// <summary>
        /// Created once per instance; through the singleton, all callers share one proxy.
        /// </summary>
        ICommonServiceNormal commonServiceNormal = null;
        public VideoConferenceServiesController()
        {
            commonServiceNormal = ServiceProxyFactory.Create();
        }


        private static readonly object _obj = new object();
        private static VideoConferenceServiesController instance = null;

        /// <summary>
        /// Same unsynchronised first check as the config singleton; the instance is created once
        /// under the lock.
        /// </summary>
        public static VideoConferenceServiesController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new VideoConferenceServiesController();
                        }
                    }
                }
                return instance;
            }
        }
        public void add(List<MeetingInfo> meetingInfos) { 
        
        }


        /// <summary>
        /// 获取会议邀请列表数据
        /// </summary>
        /// <returns></returns>
        public List<MeetingInfo> GetVideoConferenceLists(ref MessageInfo messageInfo,String tenderNoNumber, String stageIds)
        {
            try
            {
                string errorMsg = "";
                // Each call reloads Setting.config, and a missing service or path entry throws
                // into the catch below.
                string ws = Comm.Net.Base.URIUtils.CombineUrlAndMethodPath(
                    ConfigReadAndWriteController.Instance.GetVideoConferenceUrl(), "getSupplierMeetingInvitation");
                string parameter = string.Format(
                "&userName={0}&accessToken={1}&tenderNoNumber={2}&stageIds={3}", WELRITEC.Membership.Membership.GetIMemberShip().LoginAccount.LoginAccount,
                WELRITEC.Membership.Membership.GetIMemberShip().LoginAccount.AccessToken, tenderNoNumber, stageIds);
                // messageInfo is passed by ref to the proxy, so the caller sees whatever status
                // the proxy call sets.
                List<MeetingInfo> meetingInfoList = commonServiceNormal.GetResultNoPage<List<MeetingInfo>>(ws, parameter, ref errorMsg, ref messageInfo);
                return meetingInfoList;
            }
            catch (Exception ex)
            {
                // Any failure is logged and gives null, so callers must handle a null list as well
                // as messageInfo.
                LogHelper.WriteLog("获取接口getSupplierMeetingInvitation数据发生错误", ex);
                return null;
            }
        }
    }
}
