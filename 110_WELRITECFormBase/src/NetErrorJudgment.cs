namespace WELRITEC.FormBase
{
    /// <summary>
    /// 按请求失败时的描述（HttpWebRequest 的异常信息）判断网络错误的种类
    /// </summary>
    public static class NetErrorJudgment
    {
        /// <summary>
        /// 服务器有应答的错误：状态码描述
        /// </summary>
        private static readonly string[] ServerErrorKeys = { "StatusCode", "状态码" };

        /// <summary>
        /// 请求没有到达服务器：连接、域名解析、超时
        /// </summary>
        private static readonly string[] LocalErrorKeys =
        {
            "无法连接", "未能解析", "超时", "Unable to connect", "could not be resolved", "timed out",
            "ConnectFailure", "NameResolutionFailure", "Timeout"
        };

        public static bool IsWebException(string message)
        {
            return ContainsAny(message, ServerErrorKeys) || IsLocalNetError(message);
        }

        public static bool IsLocalNetError(string message)
        {
            return ContainsAny(message, LocalErrorKeys);
        }

        private static bool ContainsAny(string message, string[] keys)
        {
            if (string.IsNullOrEmpty(message))
            {
                return false;
            }
            foreach (string key in keys)
            {
                if (message.IndexOf(key, System.StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
