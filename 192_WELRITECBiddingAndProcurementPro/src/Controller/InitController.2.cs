/*
 * Login check and startup configuration for the bidding module, exposed through a single lazily
 * created instance. IsLogin, GetPageCount and GetTimeList share no state of their own. GetTimeList
 * reads the system configuration and fills the shared Consts.DicTimeType and Consts.TimeUnit
 * values, which other code reads later. Failures are logged and do not propagate, except where
 * noted.
 */
using Comm.Library.Log;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BiddingAndProcurementProject.Common.Consts;
using WELRITEC.BiddingProject.BLL.Model;
using WELRITEC.Membership;
using System;
using System.Collections.Generic;

namespace WELRITEC.BiddingAndProcurementProject.Controller
{
    class InitController
    {
        private static readonly object _obj = new object();
        private static InitController instance = null;
        /// <summary>
        /// Creates the one InitController on first access, taking the lock before constructing it.
        /// </summary>
        public static InitController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new InitController();
                    }
                }
                return instance;
            }
        }
        private InitController()
        {

        }
        /// <summary>
        /// Treats the user as logged in only when both the membership object and its login account
        /// are set.
        /// </summary>
        public bool IsLogin()
        {
            if (Consts.MeberShip == null ||
                Consts.MeberShip.LoginAccount == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Turns a total item count in string form into a page count at ten items per page,
        /// rounding up.
        /// </summary>
        internal int GetPageCount(string pi)
        {
            int page = 1;
            try
            {
                // For example, "23" gives 23 / 10 = 2. The remainder of 3 is above zero, so the
                // next step makes it 3. "20" stays 2, and a null string converts to 0 and gives 0.
                page = (Convert.ToInt32(pi) / 10);
                if (Convert.ToInt32(pi) % 10 > 0)
                {
                    page = (Convert.ToInt32(pi) / 10) + 1;
                }
            }
            catch (Exception ex)
            {
                // A non-numeric string ends here, and the method returns the starting value of 1.
                LogHelper.WriteLog("招采信息-获取分页页数失败", ex);
            }
            return page;
        }

        /// <summary>
        /// Parses a comma-separated list of "key|value" pairs from the configuration into the
        /// shared time-type dictionary, then reads the time unit.
        /// </summary>
        internal void GetTimeList()
        {
            try
            {
                String dicTime = SettingConfig.SystemConfigManager().GetSearchBulletinTypeOption();
                // An empty or missing setting leaves any earlier DicTimeType untouched.
                if (!string.IsNullOrEmpty(dicTime))
                {
                    string[] dic = dicTime.Split(',');

                    Consts.DicTimeType = new Dictionary<string, string>();
                    foreach (string item in dic)
                    {
                        string[] ditem = item.Split('|');
                        // Entries with no '|' or more than one are skipped silently.
                        if (ditem.Length == 2)
                        {
                           // A duplicate key makes Dictionary.Add throw, so the catch below leaves
                           // the dictionary holding only the pairs added before it.
                           Consts.DicTimeType.Add(ditem[0], ditem[1]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招采项目-获取在线项目查询时间失败", ex);
            }
            // This runs outside the try, so it happens even when parsing failed, and an exception
            // here reaches the caller.
            Consts.TimeUnit = SettingConfig.SystemConfigManager().GetSearchBulletinUnit();
        }
    }
}
