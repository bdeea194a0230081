namespace WELRITEC.Membership.AuthenticationMethod
{
    /// <summary>
    /// 验证身份（扫码，isIncludeCA 时也可用CA证书）：FrmSelectAuthenticationMethodV3 的登录用户、默认标题。
    /// </summary>
    public class FrmSelectAuthenticationMethod : FrmSelectAuthenticationMethodV3
    {
        public FrmSelectAuthenticationMethod(bool isIncludeCA)
            : base(isIncludeCA, true, "")
        {
        }
    }
}
