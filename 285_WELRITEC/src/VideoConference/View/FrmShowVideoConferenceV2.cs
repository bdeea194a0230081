using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.Communication.Model;

namespace WELRITEC.VideoConference
{
    /// <summary>
    /// 会议服务下发的会议列表（项目名称与主持人），在视频会议按钮下弹出
    /// </summary>
    public class FrmShowVideoConferenceV2 : FrmShowVideoConference
    {
        public FrmShowVideoConferenceV2(List<MeetingInfoZZ> meetingInfoList)
            : base(meetingInfoList.ConvertAll<Control>(meetingInfo => new Label { Text = meetingInfo.TenderProjectName + "  " + meetingInfo.HostUsrName, Width = 330, Height = 36, AutoEllipsis = true }))
        {
        }
    }
}
