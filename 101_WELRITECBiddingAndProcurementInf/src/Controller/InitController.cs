/*
 * Prepares the listing page: it reports whether an account is logged in, turns a total item count
 * into a page count at ten per page, and loads the bulletin-type and search-time options from
 * system settings into Consts. GetTimeList also stores Consts.TimeUnit, which
 * BiddingInfoController.GetSearchTime needs before it can compute a start time.
 */
using Comm.Library.Log;
using WELRITEC.BaseLibrary;
using WELRITEC.BiddingAndProcurementInfo.Common;
using WELRITEC.Membership;
using System;
using System.Collections.Generic;

namespace WELRITEC.BiddingAndProcurementInfo.Controller
{
    /// <summary>
    /// 页面初始化
    /// </summary>
    internal class InitController
    {
        private static InitController instance = null;
        private static readonly object _obj = new Object();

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
        /// 判断是否登录
        /// </summary>
        /// <returns></returns>
        public bool IsLogin()
        {
            // This is the same test BiddingInfoController.GetBulletinList applies before calling
            // the service.
            if (Consts.MeberShip != null && Consts.MeberShip.LoginAccount != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取页数
        /// </summary>
        internal int GetPageCount(string pi)
        {
            // Ten items per page, rounded up: "25" gives 2, then 3 because 25 % 10 = 5 > 0; "20"
            // gives 2 and "0" gives 0. A null string converts to 0, and a non-numeric one is
            // logged and the default 1 is returned.
            int count = 1;
            try
            {
                count = Convert.ToInt32(pi) / 10;
                if (Convert.ToInt32(pi) % 10 > 0)
                {
                    count = Convert.ToInt32(pi) / 10 + 1;
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("招采信息-获取分页页数失败",e);
            }
            return count;
        }

        /// <summary>
        /// 获取公告类型
        /// </summary>
        internal void GetBulletinTypeList()
        {
            // 获取公告类型
            string bulletinTypeoption = SettingConfig.SystemConfigManager().GetBulletinTypeOption();
            // Unlike BiddingInfoController.InitBulletinType, the first part becomes the key here:
            // "A|1" gives {"A":"1"}. A null or empty option keeps the previous dictionary.
            if (!string.IsNullOrEmpty(bulletinTypeoption))
            {
                string[] options = bulletinTypeoption.Split(new char[] { ',' });
                Consts.DicBulletinType = new Dictionary<string, string>();
                foreach (string option in options)
                {
                    string[] item = option.Split(new char[] { '|' });
                    if (item.Length == 2)
                    {
                        // Entries without exactly one '|' are skipped; a repeated key throws from
                        // Add, which this method does not catch.
                        Consts.DicBulletinType.Add(item[0], item[1]);
                    }
                }
            }
        }

        /// <summary>
        /// 获取时间
        /// </summary>
        internal void GetTimeList()
        {
            try
            {
                string option = SettingConfig.SystemConfigManager().GetSearchBulletinTypeOption();
                if (!string.IsNullOrEmpty(option))
                {
                    string[] options = option.Split(new char[] { ',' });
                    // Uses the same "key|value" format. An exception such as a repeated key is
                    // logged and leaves the dictionary holding the entries added before it.
                    Consts.DicTimeType = new Dictionary<string, string>();
                    foreach (string opt in options)
                    {
                        string[] item = opt.Split(new char[] { '|' });
                        if (item.Length == 2)
                        {
                            Consts.DicTimeType.Add(item[0], item[1]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招采信息-获取公告查询时间失败", ex);
            }
            //获取查询时间的单位
            Consts.TimeUnit = SettingConfig.SystemConfigManager().GetSearchBulletinUnit();
        }
    }
}
