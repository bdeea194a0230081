/*
 * Holds one meeting from the supplier meeting invitation list as plain string properties, each
 * backed by a private field with no checks or conversion. GetSupplierMeetingInvitation
 * deserializes the server's meetingInfoList into a list of these. The JsonProperty attributes pin
 * each JSON key to the camel-case name shown, so renaming a C# property does not change the wire
 * format.
 */
using Newtonsoft.Json;

namespace WELRITEC.VideoConference.Model
{
    /// <summary>
    /// 供应商视频会议邀请--会议信息
    /// </summary>
    public class MeetingInfo
    {
        private string meetingTitle;
        // 会议标题
        [JsonProperty("meetingTitle")]
        public string MeetingTitle
        {
            get { return meetingTitle; }
            set { meetingTitle = value; }
        }

        private string meetingServerAddress;
        //会议服务器地址
        [JsonProperty("meetingServerAddress")]
        public string MeetingServerAddress
        {
            get { return meetingServerAddress; }
            set { meetingServerAddress = value; }
        }


        /// <summary>
        /// Held as a string, not a number, so a caller needing a numeric port must parse it and
        /// handle a missing or non-numeric value itself.
        /// </summary>
        private string meetingClientServerPort;
        //会议客户端服务器端口
        [JsonProperty("meetingClientServerPort")]
        public string MeetingClientServerPort
        {
            get { return meetingClientServerPort; }
            set { meetingClientServerPort = value; }
        }

        private string meetingClientServerAddress;
        //会议客户端服务器地址
        [JsonProperty("meetingClientServerAddress")]
        public string MeetingClientServerAddress
        {
            get { return meetingClientServerAddress; }
            set { meetingClientServerAddress = value; }
        }

        private string videoMeetingType;
        //会议类型
        [JsonProperty("videoMeetingType")]
        public string VideoMeetingType
        {
            get { return videoMeetingType; }
            set { videoMeetingType = value; }
        }

        /// <summary>
        /// No date parsing happens here: the server's text is kept as it is, and an absent key
        /// leaves the field null.
        /// </summary>
        private string meetingStartTime;
        //会议开始时间
        [JsonProperty("meetingStartTime")]
        public string MeetingStartTime
        {
            get { return meetingStartTime; }
            set { meetingStartTime = value; }
        }

        private string openStatus;
        //会议状态
        [JsonProperty("openStatus")]
        public string OpenStatus
        {
            get { return openStatus; }
            set { openStatus = value; }
        }

        private string roomId;
        //会议房间号
        [JsonProperty("roomId")]
        public string RoomId
        {
            get { return roomId; }
            set { roomId = value; }
        }
        private string roomPassWord;
        //会议房间密码
        [JsonProperty("roomPassWord")]
        public string RoomPassWord
        {
            get { return roomPassWord; }
            set { roomPassWord = value; }
        }
    }
}
