/*
 * Keeps the signed-in user's access token in use by making a small authenticated call to the
 * server. A singleton holds a base-service client that is obtained in its private constructor.
 * SetTokenValid takes a single object argument, the shape used by thread-pool and timer callbacks.
 * When a login account with a non-empty access token exists, it requests the server time with that
 * token and logs before and after.
 */
using WELRITEC.Membership;
using WELRITEC.BaseService;
using Comm.Library.Log;

namespace WELRITEC.MainV3.Controller
{
    class TokenInfoController
    {

        /// <summary>
        /// 对象
        /// </summary>
        private static readonly object _obj = new object();
        /// <summary>
        /// 单例对象
        /// </summary>
        private static TokenInfoController instance=null;

        

        /// <summary>
        /// 获取单例对象
        /// </summary>
        public static TokenInfoController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new TokenInfoController();
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// 通用接口
        /// </summary>
        private IBaseService baseService = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        private TokenInfoController()
        {
            baseService = BaseServiceFactory.GetBaseService();
        }

        /// <summary>
        /// 执行线程 
        /// </summary>
        /// <param name="o"></param>
        internal void SetTokenValid(object o)
        {
            LogHelper.WriteLog("保持token有效开始1");
            // A null account or an empty token skips the server call, and only the outer start and
            // end log lines are written.
            if (Membership.Membership.GetIMemberShip().LoginAccount != null && !string.IsNullOrEmpty(Membership.Membership.GetIMemberShip().LoginAccount.AccessToken))
            {
                LogHelper.WriteLog("保持token有效开始2");
                // The call is made so the token is presented to the server; the returned time is
                // not kept.
                baseService.GetServerTime(Membership.Membership.GetIMemberShip().LoginAccount.AccessToken);
                LogHelper.WriteLog("保持token有效结束1");
            }
            LogHelper.WriteLog("保持token有效结束2");
        }


    }
}
