namespace WELRITEC.Membership
{
    /// <summary>
    /// 登录账户的类型（记入UserInfo.LoginAccountType）
    /// </summary>
    public enum LoginAccountType
    {
        /// <summary>
        /// 供应商（交易平台账户）
        /// </summary>
        Supplier
    }
}
