namespace WELRITEC.Membership.Interface
{
    /// <summary>
    /// 客户端活动类型（上报用户活动时：On 01，Off 00，Login 02）
    /// </summary>
    public enum AppActivityType
    {
        /// <summary>
        /// 下线
        /// </summary>
        Off,

        /// <summary>
        /// 上线
        /// </summary>
        On,

        /// <summary>
        /// 登录
        /// </summary>
        Login
    }
}
