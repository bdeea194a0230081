/*
 * Holds shared date format strings and converts a date string to text at minute precision.
 */
namespace Comm.Library
{
    /// <summary>
    /// 日期格式化常用格式定义
    /// </summary>
    public class DateTimeConvert
    {
        /// <summary>
        /// 精确到分
        /// </summary>
        public static string DateTimeFmtToMinutes = "yyyy-MM-dd HH:mm";

        /// <summary>
        /// 精确到秒
        /// </summary>
        public static string DateTimeFmtToSecond = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// 将传入的日期转换成格式化字符串
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static string ToMinutes(string dateTime)
        {
            // Null or empty input yields an empty string rather than a parse attempt.
            if (string.IsNullOrEmpty(dateTime))
                return "";

            System.DateTime result;
            // TryParse uses the current culture; a parsed value loses its seconds, so 08:30:45
            // becomes 08:30, while unparseable input is returned unchanged.
            if (System.DateTime.TryParse(dateTime, out result))
                return result.ToString("yyyy-MM-dd HH:mm");

            return dateTime;
        }
    }
}
