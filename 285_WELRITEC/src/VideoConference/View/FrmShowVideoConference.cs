using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.VideoConference.Model;

namespace WELRITEC.VideoConference
{
    /// <summary>
    /// 视频会议按钮下弹出的会议列表：每场会议一行（行控件由项目管理插件给出，即其 VideoItem，可进入会议）
    /// </summary>
    public class FrmShowVideoConference : Form
    {
        /// <summary>
        /// 一场会议的行控件
        /// </summary>
        public static Func<MeetingInfo, Control> CreateItem { get; set; }

        public FrmShowVideoConference(List<MeetingInfo> meetingInfoList)
            : this(meetingInfoList.ConvertAll(meetingInfo => CreateItem != null ? CreateItem(meetingInfo) : new Label { Text = meetingInfo.MeetingTitle, Width = 330 }))
        {
        }

        /// <summary>
        /// 弹出的列表，每行一个控件
        /// </summary>
        protected FrmShowVideoConference(List<Control> items)
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.BackColor = Color.White;
            FlowLayoutPanel pnlList = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            pnlList.Controls.AddRange(items.ToArray());
            Controls.Add(pnlList);
        }
    }
}
