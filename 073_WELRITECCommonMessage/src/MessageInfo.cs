namespace WELRITEC.CommonMessage
{
    /// <summary>
    /// 消息实体类
    /// </summary>
    public class MessageInfo
    {
        /// <summary>
        /// 返回系数
        /// </summary>
        public string ReturnCode { set; get; }

        /// <summary>
        /// 消息类型
        /// </summary>
        public MessageCodeStatus MessageCode { set; get; }

        /// <summary>
        /// 返回值
        /// </summary>
        public string MessageDesc { set; get; }
    }
}
