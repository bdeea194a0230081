/*
 * Reads the recentProjectMaxCount app setting once, on first use of the class, into a settable
 * limit that defaults to 5.
 */
using System.Configuration;

namespace WELRITEC.ProjectManagerCommonInfo
{
    public class RecentConsts
    {
        
        static RecentConsts()
        {
            int maxCount = 5;
            // A missing or non-numeric setting fails to parse and gives 5. Zero or negative
            // numbers parse and are kept.
            if (int.TryParse(ConfigurationManager.AppSettings.Get("recentProjectMaxCount"),out maxCount))
            {
                RecentProjectMaxCount = maxCount;
            }
            else
            {
                //默认5
                RecentProjectMaxCount = 5;
            }
        }

        /// <summary>
        /// 最大常用项目数量
        /// </summary>
        public static int RecentProjectMaxCount { get; set; }
    }
}
