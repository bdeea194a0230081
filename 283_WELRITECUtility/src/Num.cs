/*
 * Turns a duration in seconds into Chinese text of days, hours, minutes and seconds, rounded to
 * whole seconds, leaving out leading units that are zero and ending with a space.
 */
using System;

namespace WELRITEC.Utility
{
    public class Num
    {
        /// <summary>
        /// 转换响应时间 
        /// </summary>
        /// <param name="t">秒</param>
        /// <returns></returns>
        public static string ParseTimeSeconds(double t)
        {
            string rs = "";
            int secs, mins, hours, days;
            t = Math.Round(t);
            // A day is 86400 seconds; each branch strips the larger units with % before dividing
            // by the next smaller one.
            if (t >= 86400)
            {
                days = Convert.ToInt16(Math.Floor(t / 86400));
                hours = Convert.ToInt16(Math.Floor(t % 86400 / 3600));
                mins = Convert.ToInt16(Math.Floor(t % 86400 % 3600 / 60));
                // The input is rounded to whole seconds first, so 59.6 carries into the minute; e.g. 90061 gives "1天
                // 1小时 1分 1秒 ".
                secs = Convert.ToInt16(t % 86400 % 3600 % 60);
                rs = days.ToString() + "天 " + hours.ToString() + "小时 " + mins.ToString() + "分 " + secs.ToString() + "秒 ";
            }
            else if (t >= 3600)
            {
                // For 3725, 3725/3600 floors to 1 hour and 3725%3600=125 gives 2 minutes and 5
                // seconds, so the result is "1小时 2分 5秒 ".
                hours = Convert.ToInt16(Math.Floor(t / 3600));
                mins = Convert.ToInt16(Math.Floor(t % 3600 / 60));
                secs = Convert.ToInt16(t % 3600 % 60);
                rs = hours.ToString() + "小时 " + mins.ToString() + "分 " + secs.ToString() + "秒 ";
            }
            else if (t >= 60)
            {
                mins = Convert.ToInt16(Math.Floor(t / 60));
                secs = Convert.ToInt16(t % 60);
                rs = mins.ToString() + "分 " + secs.ToString() + "秒 ";
            }
            else
            {
                // Negative input also lands here, so -5 gives "-5秒 ".
                secs = Convert.ToInt16(t);
                rs = secs.ToString() + "秒 ";
            }
            return rs;
        }
    }
}
