/*
 * Turns relative search ranges into absolute time strings counted back from the server time held
 * by GlobalTimer, and trims the seconds off time strings. One shared controller is reached through
 * Instance.
 */
using Comm.Library.Log;
using WELRITEC.GlobalTimer;
using System;

namespace WELRITEC.ProjectManagerCommonInfo.Controller
{
    /// <summary>
    /// Task #9942 需求优化：系统的时间设定。
    /// </summary>
    public class TimeChangeController
    {
        #region 单例模式

        /// <summary>
        /// Lock object used by Instance when it creates the shared controller.
        /// </summary>
        static readonly object _obj = new object();
        private static TimeChangeController instance = null;

        /// <summary>
        /// 获取实例
        /// </summary>
        public static TimeChangeController Instance
        {
            get
            {
                if (instance == null)
                {
                    #region LockInstance

                    lock (_obj)
                    {
                        instance = new TimeChangeController();
                    }
                    #endregion LockInstance
                }
                return instance;
            }
        }
        #endregion 单例模式

        private TimeChangeController()
        {

        }

        public string GetSearchTime(string item,string timeUnit)
        {
            // An item of "-1", after surrounding spaces are trimmed, gives an empty string and no
            // time is computed.
            if (item.Trim() == "-1")
            {
                return "";
            }
            else
            {
                try
                {
                    DateTime time;
                    // The unit is matched without regard to case: "d" subtracts days and "m"
                    // subtracts months from the server time. For example, item "7" with unit "D"
                    // gives the server time seven days earlier, formatted "yyyy-MM-dd HH:mm:ss".
                    switch (timeUnit.ToLower())
                    {
                        case "d":
                            time = WELRITEC.GlobalTimer.GlobalTimer._ServerTime;
                            time =time.AddDays(-Convert.ToInt32(item));                         
                            return time.ToString("yyyy-MM-dd HH:mm:ss");
                        case "m":
                            time = WELRITEC.GlobalTimer.GlobalTimer._ServerTime;
                             time = time.AddMonths(-Convert.ToInt32(item));
                            return time.ToString("yyyy-MM-dd HH:mm:ss");
                    }

                }
                catch(Exception ex)
                {
                    LogHelper.WriteLog("获取查询时间失败" , ex);
                }
                // Units other than "d" or "m", and items that fail to convert to a number (these
                // are logged), give an empty string.
                return "";
            }
        }
        /// <summary>
        /// 获取不要秒级的时间
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public string GetWithoutSecondTime(string name)
        {
            DateTime time;
            // Text that parses as a date and time is returned as "yyyy-MM-dd HH:mm", dropping the
            // seconds. Any other input, null included, is returned unchanged.
            if (DateTime.TryParse(name, out time))
            {
                return time.ToString("yyyy-MM-dd HH:mm");
            }
            else
                return name;
        }

    }
}
