/*
 * Formats a count of seconds as a Chinese days/hours/minutes/seconds string with a trailing space,
 * starting at the largest nonzero unit.
 */
using System;

namespace Comm.Library
{
   public class ParseTimeSecondsToString
    {
        /// <summary>
        /// 时间数值解析成字符
        /// </summary>
        /// <param name="t">秒</param>
        /// <returns></returns>
       public static string ParseTimeSeconds(int t)
       {
           string p = "";
           // Example: 90061 is 86400 + 3600 + 60 + 1, giving "1天 1小时 1分 1秒 ". Smaller units still
           // show when they are zero: 3600 gives "1小时 0分 0秒 ".
           if (t >= 3600 * 24)
           {
               int d = Convert.ToInt16(t / (3600 * 24));
               int hour = Convert.ToInt16((t % (3600 * 24)) / 3600);
               int m = Convert.ToInt16((t % (3600 * 24) % 3600) / 60);
               int s = Convert.ToInt16(t % (3600 * 24) % 3600 % 60);
               p = d + "天 " + hour + "小时 " + m + "分 " + s + "秒 ";
           }
               else if (t >= 3600)
               {
                   int hour = Convert.ToInt16(t / 3600);
                   int m = Convert.ToInt16((t % 3600) / 60);
                   int s = Convert.ToInt16(t % 3600 % 60);
                   p = hour + "小时 " + m + "分 " + s + "秒 ";
               }
               else if (t >= 60)
               {
                   int m = Convert.ToInt16(t / 60);
                   int s = Convert.ToInt16(t % 60);
                   p = m + "分 " + s + "秒 ";
               }
               else
               {
                   // Negative input lands here, and values below -32768 make Convert.ToInt16 throw
                   // an OverflowException.
                   int s = Convert.ToInt16(t);
                   p = s + "秒 ";
               }
           return p;
       }
    }
}
