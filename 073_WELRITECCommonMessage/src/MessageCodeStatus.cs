namespace WELRITEC.CommonMessage
{
    /// <summary>
    /// 消息类型
    /// </summary>
    public enum MessageCodeStatus
    {
        /// <summary>
        /// 未知
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// 其他
        /// </summary>
        Other = 1,

        /// <summary>
        /// 网络异常
        /// </summary>
        NetError = 2,

        /// <summary>
        /// 无数据
        /// </summary>
        NoData = 3,

        /// <summary>
        /// 否
        /// </summary>
        False = 4,

        /// <summary>
        /// 是
        /// </summary>
        True = 5
    }
}
