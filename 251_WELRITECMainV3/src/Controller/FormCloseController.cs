/*
 * Decides whether the main window may close and logs the current user out of the user service.
 * CloseForm returns false while a process named WELRITEC.DeliveryBidFileV3 or
 * WELRITEC.BidFileMakingTool is running, and it sets mes to a label for the blocking tool. The
 * delivery tool is checked first, so when both run only its label is reported. LoginRest sends a
 * logout with the access token held in Consts.MembershipApp. The single instance gets its
 * IUserService once, in the constructor.
 */
using WELRITEC.MainV3.Common;
using WELRITEC.UserService;
using System.Diagnostics;
using System.Windows.Forms;

namespace WELRITEC.MainV3.Controller
{
    class FormCloseController {
        #region Singleton
        //在第一次引用CSingleton类的任何成员时创建instance 喊懒汉 
        //instance属性是一个静态加锁只读属性
        private static readonly object _obj = new object();
        public static FormCloseController Instance {
            get {
                if (instance == null) {
                    lock (_obj) {
                        instance = new FormCloseController();
                    }
                }
                return instance;
            }
        }

        private static FormCloseController instance = null;
        #endregion
        /// <summary>
        /// Shared by every LoginRest call; taken from UserServiceFactory when the single instance
        /// is built.
        /// </summary>
        IUserService userService = null;
        #region
        private FormCloseController() {
            userService = UserServiceFactory.GetUserService();
        }
        /// <summary>
        /// When true is returned, mes keeps whatever value the caller passed in.
        /// </summary>
        internal bool CloseForm(ref string mes)
        {
            if (HasDeliveryTool(ref mes))
            {
                return false;
            }
            else if (HasBidMakerTool(ref mes))
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// 判断是否还有未关闭的文件投递工具
        /// </summary>
        /// <param name="mes"></param>
        /// <returns></returns>
        private static bool HasDeliveryTool(ref string mes)
        {
            var signalProcess = Process.GetProcessesByName("WELRITEC.DeliveryBidFileV3");
            if (signalProcess.Length != 0)
            {
                mes = "投标工具";
                return true;
            }
            return false;
        }

        private bool HasBidMakerTool(ref string mes)
        {
            var signalProcess = Process.GetProcessesByName("WELRITEC.BidFileMakingTool");
            if (signalProcess.Length!=0) {
                mes = "投标文件制作工具";
                return true;
            }
            return false;
        }

        internal bool LoginRest()
        {
            string msg = "";
            // 退出
            var result = true;
            // With no membership or no logged-in account there is nothing to log out, so result
            // stays true. Otherwise the service's answer is returned, and the message it writes
            // into msg is discarded.
            if (Consts.MembershipApp != null && Consts.MembershipApp.LoginAccount != null)
                result = userService.LogoutRest(Consts.MembershipApp.LoginAccount.AccessToken, ref msg);

            return result;
        }

        #endregion
    }
}
