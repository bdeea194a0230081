using System.Collections.Generic;
using WELRITEC.VideoConference.Model;

namespace WELRITEC.VideoConferenceService
{
    /// <summary>
    /// 视频会议服务接口
    /// </summary>
    public interface IVideoConferenceService
    {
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
        List<MeetingInfo> GetSupplierMeetingInvitation(string userName, string password, string accessToken, string orgCode, string packCode, string stageId, string stageIds, string tenderNoNumber, ref string lInfo);

        #endregion
        /// <summary>
        ///  视频会议用户注册
        /// </summary>
        bool UserRegistration(string meetingServerAddress, string roomUserAccount, string roomUserName, out MessageRegistration messageRegistration, ref string lInfo);
    }
}
