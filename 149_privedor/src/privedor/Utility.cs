/*
 * Static string helpers that keep no state. They read a whole file as text, convert between
 * timestamps and local time strings, split strings and check for empty arguments. Timestamps count
 * from 1970-01-01 moved into the machine's time zone, so results depend on that setting. Two small
 * classes bind the same native SKF_EnumDev export from two different native libraries.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using TorbeRio;

namespace privedor
{
    /// <summary>
    /// 时间转换
    /// string timeStamp="1546272000";
    /// Time2Date(timeStamp); //时间戳 => 时间
    /// Date2Time(时间); //时间 => 时间戳
    /// </summary>
    public class StringOperator
    {

        /// <summary>
        /// 读取所有文件
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string readFile(string path)
        {
            // FileMode.Open throws if the file is missing. The whole length is read into one
            // buffer and decoded with Encoding.Default, so the text depends on the runtime's
            // default code page.
            using (FileStream fs = new FileStream(path, FileMode.Open))
            {
                byte[] streamInitialized = new byte[fs.Length];

                fs.Read(streamInitialized, 0, streamInitialized.Length);
                return Encoding.Default.GetString(streamInitialized);
            }
        }


        /// <summary>
        /// 时间戳转为C#格式时间  
        /// yyyy-MM-dd hh:mm:ss
        /// </summary>
        /// <param name="timeStamp">时间戳</param>
        /// <returns>C#格式时间</returns>
        public static string Time2Date(string timeStamp)
        {
            if (timeStamp == null || timeStamp.Equals(""))
            {
                return "";
            }
            // Convert.ToUInt64 throws on non-digit or negative input.
            long lTime = (long)Convert.ToUInt64(timeStamp);
            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1)); // 当地时区
            DateTime dt;
            // Digit count picks the unit: 11 or more digits are milliseconds, fewer are seconds.
            // "1546272000" (10 digits) adds 1,546,272,000 seconds, while "1546272000000" (13
            // digits) adds the same span as milliseconds.
            if (timeStamp.Length >= 11)
            {

                dt = startTime.AddMilliseconds(lTime);
            }
            else
            {
                dt = startTime.AddSeconds(lTime);
            }
            return dt.ToString("yyyy-MM-dd hh:mm:ss");
        }
        /// <summary>
        /// 时间戳转为C#格式时间  
        /// yyyy-MM-dd hh:mm:ss
        /// </summary>
        /// <param name="timeStamp">时间戳</param>
        /// <returns>C#格式时间</returns>
        public static string Time2DateS(string timeStamp)
        {
            if (timeStamp == null || timeStamp.Equals(""))
            {
                return "";
            }
            // Same conversion and digit-count rule as Time2Date.
            long lTime = (long)Convert.ToUInt64(timeStamp);
            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1)); // 当地时区
            DateTime dt;
            if (timeStamp.Length >= 11)
            {
                dt = startTime.AddMilliseconds(lTime);
            }
            else
            {
                dt = startTime.AddSeconds(lTime);
            }
            return dt.ToString("yyyy-MM-dd hh:mm:ss");
        }
        /// <summary>
        /// DateTime ->时间戳
        /// </summary>
        /// <param name="time">时间</param>
        /// <returns>时间戳</returns>
        public static string Date2Time(string time)
        {
            if (time == null || time.Equals(""))
            {
                return "";
            }
            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1)); // 当地时区
            // Ticks are 100-nanosecond units, 10,000,000 per second, so 15,462,720,000,000,000
            // ticks past the epoch give 1,546,272,000.
            long t = (DateTime.Now.Ticks - startTime.Ticks) / 10000000;            //除10000000调整为10位
            return t.ToString();
        }

        /// <summary>
        /// 类似label.split(",")[1];
        /// </summary>
        /// <param name="y"></param>
        /// <param name="x"></param>
        /// <param name="isNoEmptys">是否验证数组中的值是空的验证</param>
        /// <returns></returns>
        public static string[] split(string y, string x, bool isNoEmptys)
        {
            // true keeps empty pieces and false removes them. "a,,b" split on "," gives a, empty,
            // b with true and a, b with false.
            StringSplitOptions split = StringSplitOptions.None;
            if (!isNoEmptys)
            {
                split = StringSplitOptions.RemoveEmptyEntries;
            }
            return y.Split(new string[] { x }, split);
        }

        /// <summary>
        /// 检验是否有为空的参数
        /// </summary>
        /// <param name="msgs">数组or多个参数</param>
        /// <returns>false有空的</returns>
        public static bool isNoEmpty(params string[] msgs)
        {
            // 外部传入
            bool ret = true;
            // Stops at the first null or empty string. An empty argument list returns true.
            foreach (string msg in msgs)
            {
                if (msg == null || "".Equals(msg))
                {
                    ret = false;
                    break;
                }
            }
            return ret;
        }
        public static string ChkJson(string str)
        {
            if (str.Contains("Code") && str.Contains("Message") && str.Contains("Result"))
            {
                return "";
            }
            else
            {
                return "";
            }
        }
    }
    /// <summary>
    /// Binds SKF_EnumDev under the managed name getKeyID. A missing DLL raises DllNotFoundException
    /// at the first call.
    /// </summary>
    class LongMaiKey
    {
        /// <summary>
        /// ref lets the native call both read and update pulSize.
        /// </summary>
        [DllImport(@"mtoken_gm3000.dll", EntryPoint = "SKF_EnumDev", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern uint getKeyID(bool bPresent, StringBuilder szNameList, ref uint pulSize);
    }
    /// <summary>
    /// Same binding as the class above, loaded from a different native library.
    /// </summary>
    class FeiTianKey
    {
        [DllImport(@"ngp11v211.dll", EntryPoint = "SKF_EnumDev", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern uint getKeyID(bool bPresent, StringBuilder szNameList, ref uint pulSize);
    }
}
