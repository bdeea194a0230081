 

namespace WELRITEC.Message
{
    public class MessageInfo
    {
        /// <summary>
        /// 消息代码为具体业务相关，自己定义；
        /// 其中1、 为网络状态异常，需要重新加载连接；
        ///        2、 消息代码是int 且在 0-1的与数据库消息表消息代码区分开
        /// </summary>
        public MessageCodeStatus MessageCode { get; set; }

        /// <summary>
        /// 消息描述为具体消息描述，如果为 MessageCodeStatus.Other 有效，其他消息消息描述为数据库消息表消息描述
        /// </summary>
        public string MessageDesc { get; set; }
    }

    /// <summary>
    /// Keep these values at 0 and 1, so they never overlap the database message codes.
    /// </summary>
    public enum MessageCodeStatus
    {
        NetError = 0,   
        Other = 1,       
    }
}
