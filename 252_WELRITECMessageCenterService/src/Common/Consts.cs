/*
 * Holds process-wide static state: the membership object, fetched afresh on each read, and the
 * plugin host, which stays null until some caller assigns it.
 */
using WELRITEC.AppFrame;
using WELRITEC.Membership;

namespace WELRITEC.MessageCenterService.Common
{
    /// <summary>
    /// 成员变量类，设计成静态变量放在此类里
    /// </summary>
    public class Consts
    {
        /// <summary>
        /// memberShip 全局集合
        /// </summary>
        public static IMemberShip MemerShip
        {
            get { return Membership.Membership.GetIMemberShip(); }
        }
        /// <summary>
        /// 宿主进程
        /// </summary>
        public static ISmartPluginContainer Host
        {
            get;
            set;
        }
    }
}
