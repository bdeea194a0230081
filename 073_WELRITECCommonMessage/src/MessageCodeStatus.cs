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
        True = 5,

        /// <summary>
        /// 错误
        /// </summary>
        Error = 6,

        /// <summary>
        /// 未知错误（客户端请求错误 commonweberror）
        /// </summary>
        UnknowError = 7,

        /// <summary>
        /// 连接服务失败
        /// </summary>
        ConnectServiceFail = 8,

        /// <summary>
        /// 客户端错误
        /// </summary>
        BaseClientError = 9,

        /// <summary>
        /// 网络连接异常
        /// </summary>
        MessageCodeNetWork = 10,

        /// <summary>
        /// 失败（服务返回400）
        /// </summary>
        Fail = 11,

        /// <summary>
        /// 客户端网络异常
        /// </summary>
        ClientNetworkExceptionCode = 12,

        /// <summary>
        /// 招标文件不存在（其说明由服务返回）
        /// </summary>
        BiddingDocumentIsNullError = 13
    }
}
