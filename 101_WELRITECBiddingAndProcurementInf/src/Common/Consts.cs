/*
 * Holds the plugin's shared static state: the host container set when the plugin mounts, the
 * current membership, and the bulletin-type and search-time dictionaries plus the time unit. The
 * controllers fill these from system settings and read them back.
 */
using WELRITEC.AppFrame;
using WELRITEC.Membership;
using System.Collections.Generic;

namespace WELRITEC.BiddingAndProcurementInfo.Common
{
    public class Consts
    {
        /// <summary>
        /// Set by the plugin's Mount and null until then; the skin-change handler reads its
        /// PrimaryColor.
        /// </summary>
        public static ISmartPluginContainer Host { get; set; }

        /// <summary>
        /// 全局静态变量, 用于获取用户Model数据
        /// </summary>
        public static IMemberShip MeberShip
        {
            get
            {
                // Fetched anew on every read, so callers see whatever membership the framework
                // holds at that moment.
                return Membership.Membership.GetIMemberShip();
            }
        }

        /// <summary>
        /// 公告类型
        /// </summary>
        public static Dictionary<string, string> DicBulletinType { get; set; }

        /// <summary>
        /// 查询时间
        /// </summary>
        public static Dictionary<string, string> DicTimeType { get; set; }

        /// <summary>
        /// 查询时间的单位
        /// </summary>
        public static string TimeUnit { get; set; }

        //招标类型枚举
        public enum BiddingType
        { 
           Tender,//招标
           Purchase,//采购
           Invent//邀请函
        }

        /// <summary>
        /// 按钮的类型，招标、招标文件
        /// </summary>
        public enum EnumMoreInfo
        {
            //招标
            Tender,
            //招标文件
            BiddingDocument
        }
    }
}
