namespace WELRITEC.SweepCodeServiceV4.Model
{
    /// <summary>
    /// 已扫码
    /// </summary>
    public enum IsScanedStatus
    {
        //未扫码
        UnScaned,
        //已扫码
        IsScaned,
        //取消扫码
        CancelScaned
    }
    /// <summary>
    /// 身份认证状态
    /// </summary>
    public enum AuthenticationStatus
    {
        /// <summary>
        /// 未认证
        /// </summary>
        UnAuthenticationStatus,
        /// <summary>
        /// 认证成功
        /// </summary>
        AuthenticationStatusSuccess,
        /// <summary>
        /// 认证失败
        /// </summary>
        AuthenticationStatusFail,
    }
}
