namespace WELRITEC.Membership.Common
{
    /// <summary>
    /// 平台类型（PlatFormInfo.PlatFormType的取值）
    /// </summary>
    public static class UserPlat
    {
        /// <summary>
        /// 服务器版：登录前校验本机与服务器的时间差
        /// </summary>
        public const string Server = "Server";
    }
}
