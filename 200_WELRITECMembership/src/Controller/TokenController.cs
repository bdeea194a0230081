/*
 * Marks the current session's token as valid through the user service obtained in the constructor.
 * It sends the login account name and access token of the logged-in account. A single shared
 * instance is exposed through Instance.
 */
using System;
using WELRITEC.UserService;

namespace WELRITEC.Membership.Controller
{
    internal class TokenController
    {
        private static readonly object _obj = new object();
        private static TokenController instance = null;
        private static IUserService userService = null;

        public static TokenController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new TokenController();
                    }
                }

                return instance;
            }
        }

        private TokenController()
        {
            userService = UserServiceFactory.GetUserService();
        }

        /// <summary>
        /// 设置Token位有效
        /// </summary>
        /// <returns></returns>
        public bool SetTokenValid()
        {
            String mes="";
            
            // Requires a logged-in account: LoginAccount is read without a null check. Any message
            // the service writes into mes is discarded, and only the boolean is returned.
            return userService.SetTokenValid(Membership.GetIMemberShip().LoginAccount.LoginAccount, Membership.GetIMemberShip().LoginAccount.AccessToken, ref mes);
        }
    }
}
