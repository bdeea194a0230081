using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.Communication.Model;

namespace WELRITEC.VideoConference
{
    /// <summary>
    /// 会议服务下发的会议列表（项目名称与主持人），在视频会议按钮下弹出
    /// </summary>
    public class FrmShowVideoConferenceV2 : Form
    {
        public FrmShowVideoConferenceV2(List<MeetingInfoZZ> meetingInfoList)
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.BackColor = Color.White;
            FlowLayoutPanel pnlList = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            foreach (MeetingInfoZZ meetingInfo in meetingInfoList)
                pnlList.Controls.Add(new Label { Text = meetingInfo.TenderProjectName + "  " + meetingInfo.HostUsrName, Width = 330, Height = 36, AutoEllipsis = true });
            Controls.Add(pnlList);
        }
    }
}
