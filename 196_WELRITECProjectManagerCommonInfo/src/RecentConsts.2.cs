/*
 * Holds the recent-project limit, which the static constructor sets once from the
 * recentProjectMaxCount app setting before the property is first used, with 5 as the fallback.
 */
using System.Configuration;

namespace WELRITEC.ProjectManagerCommonInfo
{
    /// <summary>
    /// 最近项目常量类
    /// </summary>
    public class RecentConsts
    {
        static RecentConsts()
        {
            int maxCount = 5;
            if (int.TryParse(ConfigurationManager.AppSettings.Get("recentProjectMaxCount"), out maxCount))
            {
                RecentConsts.RecentProjectMaxCount = maxCount;
            }
            else
            {
                // A failed TryParse leaves maxCount at 0, so 5 is assigned again here; a missing
                // key or "abc" gives 5, but "0" parses and is kept.
                RecentConsts.RecentProjectMaxCount = 5;
            }
        }
        /// <summary>
        /// 最近项目最大数量
        /// </summary>
        public static int RecentProjectMaxCount { get; set; }
    }
}
