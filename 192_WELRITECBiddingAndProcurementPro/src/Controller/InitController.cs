/*
 * Holds start-up helpers for the bidding plugin: a login check on the shared membership in Consts,
 * a page count for ten-item pages, and loading of the search time options and time unit from the
 * system config into Consts. The single instance is reached through Instance. The methods keep no
 * state of their own and write their results to Consts.
 */
using System;
using WELRITEC.BiddingAndProcurementProject.Common;
using Comm.Net.Base;
using Comm.Library.Log;
using WELRITEC.Res;
using WELRITEC.ProjectManagerV2Models;
using Comm.Net;
using System.Collections.Generic;
using WELRITEC.BiddingProject.BLL.Model;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.BiddingAndProcurementProject.Controller.Main;
namespace WELRITEC.BiddingAndProcurementProject.Controller
{
    internal class InitController
    {
        #region 实例
        private InitController()
        {
        }
        private static readonly object _obj = new object();
        private static InitController instance = null;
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
        #endregion
        /// <summary>
        /// 是否登录
        /// </summary>
        /// <returns></returns>
        public bool IsLogin()
        {
            if (Consts.MeberShip != null && Consts.MeberShip.LoginAccount != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Turns a total item count given as text into a number of ten-item pages, rounding up:
        /// "25" gives 25 / 10 = 2, and the remainder 5 adds a page, so 3. A null string converts to
        /// 0 and gives 0. Text that is not a whole number throws, is logged, and leaves the default
        /// of 1.
        /// </summary>
        internal int GetPageCount(string pi)
        {
            int PageCount = 1;
            try
            {
                //计算总页数
                PageCount = Convert.ToInt32(pi) / 10;
                if (Convert.ToInt32(pi) % 10 > 0)
                {
                    PageCount = Convert.ToInt32(pi) / 10 + 1;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招采信息-获取分页页数失败", ex);
            }
            return PageCount;
        }

        internal void GetTimeList()
        {
            try
            {
                string s = SettingConfig.SystemConfigManager().GetSearchBulletinTypeOption();
                if (!string.IsNullOrEmpty(s))
                {
                    // The option string is a comma-separated list of key|value pairs, and pieces
                    // that do not split into exactly two parts are skipped. The dictionary is
                    // replaced only when the string is non-empty. A duplicate key throws inside
                    // the loop; that is logged and keeps the pairs added so far.
                    string[] times = s.Split(',');
                    Consts.DicTimeType = new Dictionary<string, string>();
                    foreach (string time in times)
                    {
                        string[] t = time.Split('|');
                        if (t.Length == 2)
                        {
                            Consts.DicTimeType.Add(t[0], t[1]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招采项目-获取在线项目查询时间失败", ex);
            }
            // This is outside the try, so the time unit is still read when the option list fails
            // to load.
            Consts.TimeUnit = SettingConfig.SystemConfigManager().GetSearchBulletinUnit();
        }





    }
}
