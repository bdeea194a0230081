/*
 * Declares a login contract: implementations sign in by name and password without a form, by
 * Windows credentials, by a saved account or through a window handle, and expose the resulting
 * UserInfo and LoginInfo as settable properties.
 */
using System;

using WELRITEC.BaseModel;
using WELRITEC.BaseModel.User;

namespace WELRITEC.Membership
{
    public interface IMemberShip
    {
        UserInfo MembershipAccountInfo { get; set; }

        bool NoFormLogin(string userName, string password);

        UserInfo GetLoginedAccountInfoAutoLoginByWin(string loginUrl, string loginHint,
                                                     LoginMode loginMode);

        UserInfo LoginDefaultSaveAccount(string loginUrl, string loginHint, LoginMode loginMode);
        /// <summary>
        /// Overload that also takes a server name before the login URL.
        /// </summary>
        UserInfo LoginDefaultSaveAccount(string serverName, string loginUrl, string loginHint, LoginMode loginMode);
        
        UserInfo LoginAccount { get; set; }

        /// <summary>
        /// 登录详情（用户、单位与角色列表）
        /// </summary>
        LoginInfo LoginDetails { get; set; }

        bool MainLoginToRENTENO(IntPtr handle, DisplayModel displayModel);
        bool MainCALoginToRENTENO(IntPtr handle, DisplayModel displayModel);
        /// <summary>
        /// Overload adding a flag that says whether automatic login may be used.
        /// </summary>
        bool MainLoginToRENTENO(IntPtr handle, DisplayModel displayModel, bool allowAutoLogin);
    }
}
