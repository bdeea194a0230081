namespace WELRITEC.MessageCenterService.Model
{
    public class MessageInfo
    {        
        /// <summary>
        /// 消息编码
        /// </summary>
        public string MessageCode { get; set; }
        /// <summary>
        /// 消息类型
        /// </summary>
        public string MessageType { get; set; }
        /// <summary>
        /// 消息阅读状态
        /// </summary>
        public string ReadStatus { get; set; }
        /// <summary>
        /// 是否已读
        /// </summary>
        public bool HasRead { get { return ReadStatus == "02" ? true : false; } }
        /// <summary>
        /// 消息发送时间(格式：yyyy-MM-dd HH:mm:ss)
        /// </summary>
        public string SendTime { get; set; }
        /// <summary>
        /// 消息标题
        /// </summary>
        public string MessageTitle { get; set; }                
        /// <summary>
        /// 消息内容
        /// </summary>
        public string Content { get; set; }
    }
}
