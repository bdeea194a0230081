using WELRITEC.Membership;

namespace WELRITEC.Apply.Common
{
    /// <summary>
    /// 当前登录账号的用户名与访问令牌（报名请求的 userName、accessToken）
    /// </summary>
    public static class MembershipConst
    {
        public static string UserName
        {
            get { return Membership.Membership.GetIMemberShip().LoginAccount.LoginAccount; }
        }

        public static string TokenID
        {
            get { return Membership.Membership.GetIMemberShip().LoginAccount.AccessToken; }
        }
    }
}
