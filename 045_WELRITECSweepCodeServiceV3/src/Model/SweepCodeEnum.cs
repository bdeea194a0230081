namespace WELRITEC.SweepCodeServiceV3.Model
{
    /// <summary>
    /// 是否需要扫码
    /// </summary>
    public enum IsScanedStatus
    {
        /// <summary>
        /// 未扫码
        /// </summary>
        UnScaned = 0,
        /// <summary>
        /// 已经扫码
        /// </summary>
        IsScaned = 1,
        /// <summary>
        /// 扫码超时
        /// </summary>
        CancelScaned = 2
    }

    /// <summary>
    /// 认证操作执行的状态
    /// </summary>
    public enum AuthenticationStatus
    {
        /// <summary>
        /// 未认证
        /// </summary>
        UnAuthenticationStatus = 0,
        /// <summary>
        /// 认证成功
        /// </summary>
        AuthenticationStatusSuccess = 1,
        /// <summary>
        /// 认证失败
        /// </summary>
        AuthenticationStatusFail = 2
    }
}
