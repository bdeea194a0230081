/*
 * Answers simple questions about the session and loads the bulletin search time options from
 * system settings into shared Consts values. GetTimeList parses the option string into
 * Consts.DicTimeType, then stores the time unit. IsLogin and IsSameStageType only compare against
 * state held in Consts and ProjectContext.
 */
using System;
using System.Collections.Generic;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.BaseLibrary;
using WELRITEC.Membership;
using Comm.Library.Log;
using WELRITEC.InventInfo.Common;

namespace WELRITEC.InventInfo.Controller
{
    class InitController
    {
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

        private InitController()
        {

        }

        /// <summary>
        /// 是否投该标段
        /// </summary>
        /// <returns></returns>
        internal bool IsSameStageType(string currentStageType)
        {
            // Plain string equality with ProjectContext.StageType, so two nulls count as the same.
            if (currentStageType == ProjectContext.StageType)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取时间类型列表
        /// </summary>
        internal void GetTimeList()
        {
            try
            {
                string bulletinTimeType = SettingConfig.SystemConfigManager().GetSearchBulletinTypeOption();
                // An empty or null setting leaves DicTimeType as it was.
                if (!string.IsNullOrEmpty(bulletinTimeType))
                {
                    // The setting is a comma-separated list of key|label pairs. For example,
                    // "a|A,b|B,c,d|D|x" gives two entries and skips "c" and "d|D|x". A repeated
                    // key makes Add throw; this is logged, and the dictionary keeps the entries
                    // added before it.
                    string[] timeTypeArray = bulletinTimeType.Split(',');

                    Consts.DicTimeType = new Dictionary<string, string>();
                    foreach (string timeType in timeTypeArray)
                    {
                        string[] timeTypell = timeType.Split('|');
                        if (timeTypell.Length == 2)
                        {
                            Consts.DicTimeType.Add(timeTypell[0], timeTypell[1]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招采信息-获取公告查询时间失败", ex);
            }

            // The unit is read outside the try, so it is stored even when parsing fails, and an
            // exception here reaches the caller.
            Consts.TimeUnit = SettingConfig.SystemConfigManager().GetSearchBulletinUnit();
        }

        /// <summary>
        /// 用户是否登录
        /// </summary>
        /// <returns></returns>
        public bool IsLogin()
        {
            // Being logged in means both the membership object and its login account are present;
            // the token is not checked.
            if (Consts.MeberShip != null && Consts.MeberShip.LoginAccount != null)
            {
                return true;
            }
            return false;
        }
    }
}
