/*
 * Holds process-wide static state for the winning-bid result module: a settable plugin host, a
 * bulletin-type dictionary, the logged-in member and a shared language helper. The enums name the
 * project info tip slots and the two bidding kinds. The controllers read the member from here to
 * get the account name and access token.
 */
using WELRITEC.AppFrame;
using WELRITEC.BaseLibrary;
using WELRITEC.Internationalized;
using WELRITEC.Membership;
using System.Collections.Generic;

namespace WELRITEC.WinBidResultPublic.Common
{
    public class Consts
    {
        #region ---属性

        /// <summary>
        /// Stays null until a caller assigns it.
        /// </summary>
        public static ISmartPluginContainer Host
        {
            get;
            set;
        }

        /// <summary>
        /// 获取登陆的用户
        /// </summary>
        public static IMemberShip MeberShip
        {
            get
            {
                // Not cached: each read calls GetIMemberShip again, so a caller's null check sees
                // the member at that moment.
                return Membership.Membership.GetIMemberShip();
            }
        }

        /// <summary>
        /// 字典类型
        /// </summary>
        public static Dictionary<string, string> DicBulletinType { get; set; }

        #endregion

        #region 枚举类型

        /// <summary>
        /// 项目展示栏
        /// </summary>
        public enum ProjectCountInfoTip
        {
            /// <summary>
            /// 今日开标项目
            /// </summary>
            TodayOpening = 0,

            /// <summary>
            /// 我邀请的项目
            /// </summary>
            MyInvite = 1,

            /// <summary>
            /// 我报名和参与的项目
            /// </summary>
            OnProcess = 2,

            /// <summary>
            /// 我收到的消息
            /// </summary>
            MyMessage = 3


        }

        /// <summary>
        /// 采招类型
        /// </summary>
        public enum BiddingType
        {
            /// <summary>
            /// 招标
            /// </summary>
            Tender,

            /// <summary>
            /// 采购
            /// </summary>
            Purchase
        }

        #endregion

        #region 变量

        private static LangHelper langHelper;

        /// <summary>
        /// Creates the helper on the first call with the fixed resource name, then returns that
        /// same instance on every later call.
        /// </summary>
        public static LangHelper GetLangHelperInstance()
        {
            string lang = SettingConfig.SystemConfigManager().GetLanguage();
            if (langHelper == null) langHelper = new LangHelper("WELRITEC.BiddingInfo");
            return langHelper;
        }

        #endregion
    }
}
