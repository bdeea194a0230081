namespace TalreRex.Entities
{
    /// <summary>
    /// 网页发给监听的请求：{"function":"GetKeyHWInfos","value":{...},"token":"..."}；
    /// Value 为接口参数（JSON），Token 为需要校验的请求（VerifyMap）的令牌（value 的 MD5）
    /// </summary>
    internal class ReqData
    {
        public string Function { get; set; }

        public object Value { get; set; }

        public string Token { get; set; }
    }

    /// <summary>
    /// 报给业务平台的使用统计
    /// </summary>
    internal class DataStatis
    {
        /// <summary>统计类型</summary>
        internal enum Statisticstype
        {
            Signature = 1
        }
    }
}
