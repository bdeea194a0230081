/*
 * Holds process-wide static state for the plugin: the host container, the membership service, the
 * current user's phone and ID, subscription and VIP details, and the list of bulletin source
 * sites. It also keeps a fixed table that maps each bulletin type's display name to a two-digit
 * code. Every property is a plain get and set over a private static field, with no checks, so the
 * last write wins for all readers. ctrlBulletinItem reads BulletinSourceInfoList when it is built,
 * so that list must be filled before items are created to show source logos.
 */
using System.Collections.Generic;
using WELRITEC.AppFrame;
using WELRITEC.Membership;
using WELRITEC.ToolService.Model;

namespace WELRITEC.BiddingInfoV2
{
    /// <summary>
    /// The DicBulletinType table maps names to codes, so finding a name from a code needs a scan of
    /// its values.
    /// </summary>
    public class Consts
    {
        /// <summary>
        /// 独立启动标识，FORM1中首次加载
        /// </summary>
        public static bool IsIndependentStart = false;
        /// <summary>
        /// 公告类型
        /// </summary>
        public static Dictionary<string, string> DicBulletinType = new Dictionary<string, string> { 
            { "招标公告","01"}, 
            { "资格预审公告","21"}, 
            { "延期公告","22"}, 
            { "结果公示","05"}, 
            { "结果公告","06"}, 
            { "废标公告","08"}, 
            { "标评报告","09"}, 
            { "询价公告","10"}, 
            { "变更公告","11"}, 
            { "竞价公告","12"}, 
            { "竞价结果公告","13" },
        };
        /// <summary>
        /// 主容器
        /// </summary>
        private static ISmartPluginContainer host;
        /// <summary>
        /// 会员管理
        /// </summary>
        private static IMemberShip  memberShip;
        /// <summary>
        /// 当前登录用户联系电话
        /// </summary>
        private static string _UserTelephoneNum;
        /// <summary>
        /// 用户ID
        /// </summary>
        private static string userId;
        /// <summary>
        /// 订阅信息
        /// </summary>
        private static SubscribeInfo userSubscribeInfo;
        /// <summary>
        /// VIP信息
        /// </summary>
        private static UserVipInfo userVipInfo;
        /// <summary>
        /// 公告来源网站列表
        /// </summary>
        private static List<BulletinSourceInfo> bulletinSourceInfoList;

        /// <summary>
        /// Stays null until something assigns it, and there is no lazy creation.
        /// </summary>
        public static ISmartPluginContainer Host
        {
            get { return Consts.host; }
            set { Consts.host = value; }
        }

        /// <summary>
        /// Only reads and writes the memberShip field; the property name's spelling must be used as
        /// it stands by callers.
        /// </summary>
        public static IMemberShip MeberShip
        {
            get { return Consts.memberShip; }
            set { Consts.memberShip = value; }
        }

        /// <summary>
        /// Kept separately from the saved login record in Authentication, so setting one does not
        /// update the other.
        /// </summary>
        public static string UserTelephoneNum
        {
            get { return Consts._UserTelephoneNum; }
            set { Consts._UserTelephoneNum = value; }
        }

        public static string UserId
        {
            get { return Consts.userId; }
            set { Consts.userId = value; }
        }

        /// <summary>
        /// Replacing this swaps the whole object, and readers holding the old reference keep seeing
        /// it.
        /// </summary>
        public static SubscribeInfo UserSubscribeInfo
        {
            get { return userSubscribeInfo; }
            set { userSubscribeInfo = value; }
        }

        public static UserVipInfo UserVipInfo
        {
            get { return userVipInfo; }
            set { userVipInfo = value; }
        }

        /// <summary>
        /// May be null; ctrlBulletinItem checks for null and an empty list before it loops.
        /// </summary>
        public static List<BulletinSourceInfo> BulletinSourceInfoList
        {
            get { return bulletinSourceInfoList; }
            set { bulletinSourceInfoList = value; }
        }


    }
}
